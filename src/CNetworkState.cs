using System;
using System.Collections.Generic;

namespace LDProgrammer
{
    /// <summary>
    /// Nodes found by discovery: network address -> host numbers.
    /// </summary>
    public static class CNetworkState
    {
        public static SortedList<string, List<int>> node_list = new SortedList<string, List<int>>();
    }
}
