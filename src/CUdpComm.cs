using System;
using System.Net;

namespace LDProgrammer
{
    public class CUdpComm
    {
        public enum NMT { Stop, Reset }
        public enum Enum_UdpType { Discovery_3 }
        public void Close() { }
        public static void Send_Network_Message(NMT nmt, IPAddress destination, string local_ip) { }
    }
}
