// Stand-in for an IB-E node: its firmware download state.
namespace IbeDevice
{
    public partial class IbeNode
    {
        /// <summary>
        /// Handles one firmware command (0x40-0x4F); returns the reply data, or null for NG.
        /// </summary>
        byte[] Firmware(byte command, byte[] data)
        {
            return null;
        }
    }
}
