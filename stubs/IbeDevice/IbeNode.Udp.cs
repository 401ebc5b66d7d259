// Stand-in for an IB-E node: its UDP side on port 40002 (see src/CUdpComm.cs).
// The node listens for broadcasts to 255.255.255.255:40002; several nodes (and processes) share
// that port through SO_REUSEADDR, each node on a socket of its own, so each gets every broadcast.
// The discovery probe (FF FF FF FF) gets a 20-byte answer sent from the node's own address:
//   [ip:4][mac:6][24-01:2][24-02:2][serial 23-08:4][24-03:1][24-04:1]
// NMT [command][node] (node 0 = every node): 0x02 Stop stops the ladder program; 0x81 Reset
// restarts the node (the ladder runs again, download mode is left, Resets counts it).
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace IbeDevice
{
    public partial class IbeNode
    {
        public const int UdpPort = 40002;

        /// <summary>True from NMT Stop until NMT Reset: the ladder program does not run.</summary>
        public bool Stopped;

        UdpClient udp;

        void StartUdp()
        {
            udp = new UdpClient();
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.Client.Bind(new IPEndPoint(IPAddress.Broadcast, UdpPort));
            new Thread(UdpReceive) { IsBackground = true }.Start();
        }

        void UdpReceive()
        {
            IPAddress own = IPAddress.Parse(Address);
            byte node_id = own.GetAddressBytes()[3];
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try
                {
                    data = udp.Receive(ref from);
                }
                catch
                {
                    return;     // stopped
                }
                if (data.Length == 4 && data.All(b => b == 0xFF))
                {
                    byte[] answer;
                    lock (this)
                    {
                        answer = Concat(own.GetAddressBytes(), Mac, Bytes(Params[(24, 1)], 2), Bytes(Params[(24, 2)], 2),
                            Bytes(Params[(23, 8)], 4), Bytes(Params[(24, 3)], 1), Bytes(Params[(24, 4)], 1));
                    }
                    try
                    {
                        using (UdpClient reply = new UdpClient(new IPEndPoint(own, 0)))
                        {
                            reply.Send(answer, answer.Length, from);
                        }
                    }
                    catch (SocketException)
                    {
                    }
                }
                else if (data.Length == 2 && (data[1] == 0 || data[1] == node_id))
                {
                    lock (this)
                    {
                        if (data[0] == 0x02)
                        {
                            Stopped = true;
                        }
                        else if (data[0] == 0x81)
                        {
                            Stopped = false;
                            Firmware_Reset();
                            Resets++;
                        }
                    }
                }
            }
        }
    }
}
