using System;
using System.Collections.Generic;

namespace LDProgrammer
{
    /// <summary>
    /// The data every dialog shares: the networks with their nodes, and the logics.
    /// </summary>
    public class clsshare
    {
        /// <summary>
        /// network address -> node ID -> node
        /// </summary>
        public Dictionary<string, SortedDictionary<int, clsNodeProperty>> network_list = new Dictionary<string, SortedDictionary<int, clsNodeProperty>>();
        /// <summary>
        /// logic name -> logic
        /// </summary>
        public Dictionary<string, clsLDData> ld_list = new Dictionary<string, clsLDData>();
        /// <summary>
        /// 0 = per minute, 1 = per second, 2 = rpm
        /// </summary>
        public int Speed_Select_Mode;
        /// <summary>
        /// Also keep a backup of the logic on the node when a logic is downloaded.
        /// </summary>
        public bool backup_flag;
    }
}
