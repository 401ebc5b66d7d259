using System;
using System.Net;
using System.Net.Sockets;

namespace LDProgrammer
{
    /// <summary>
    /// UDP messages to IB-E nodes on port 40002.
    ///
    /// Discovery: the PC broadcasts the 4-byte probe FF FF FF FF; each node answers with a 20-byte
    /// datagram from its own address (frmFirmwareUpdate.UdpConnect listens for them).
    /// Network management (NMT): a 2-byte datagram [command][node], node 0 = every node.
    ///   0x02 Stop (the ladder program stops), 0x81 Reset (the node restarts).
    /// </summary>
    public class CUdpComm
    {
        public const int Port = 40002;

        public enum NMT { Stop, Reset }
        public enum Enum_UdpType { Discovery_3 }

        /// <summary>
        /// An instance holds no socket of its own (each message opens and closes its own), so
        /// there is nothing left open to release.
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// Sends one NMT datagram from local_ip (an ephemeral port) to destination:40002.
        /// </summary>
        public static void Send_Network_Message(NMT nmt, IPAddress destination, string local_ip)
        {
            byte[] data = { (byte)(nmt == NMT.Stop ? 0x02 : 0x81), 0x00 };
            try
            {
                using (UdpClient udpClient = new UdpClient(new IPEndPoint(IPAddress.Parse(local_ip), 0)))
                {
                    udpClient.EnableBroadcast = true;
                    udpClient.Send(data, data.Length, new IPEndPoint(destination, Port));
                }
            }
            catch
            {
            }
        }
    }
}
