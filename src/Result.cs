using System;
using System.Collections.Generic;

namespace LDProgrammer
{
    public enum Result { Non, OK, NG, Downloading }

    public delegate void ThreadMethodDelegate(int port);

    /// <summary>
    /// Nodes found by discovery: network address -> host numbers.
    /// </summary>
    public static class CNetworkState
    {
        public static SortedList<string, List<int>> node_list = new SortedList<string, List<int>>();
    }
}
