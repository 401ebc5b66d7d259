using System;

namespace LDProgrammer
{
    /// <summary>
    /// One parameter of a node: object dictionary index, sub-index, size on the wire and value.
    /// </summary>
    public class clsItem
    {
        public int OD;
        public int SubIndex;
        /// <summary>
        /// Bytes on the wire: 1, 2 or 4.
        /// </summary>
        public int Length;
        public ulong value;
        public ulong old_value;

        public clsItem(int od, int subindex, int length, ulong _value)
        {
            OD = od;
            SubIndex = subindex;
            Length = length;
            value = _value;
            old_value = _value;
        }
    }
}
