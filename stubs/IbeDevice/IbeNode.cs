// Stand-in for an IB-E node (a device, not rebuilt): see README.md.
// One node on one loopback address, all in memory; it speaks the frame that the top of
// src/clstcp_com.cs documents: [command:1][status:1][length:2, big-endian][data:length].
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace IbeDevice
{
    public partial class IbeNode
    {
        /// <summary>Backup chunk size of Read_Zip / Write_Zip.</summary>
        public const int ZipBlock = 506;

        public readonly string Address;
        public readonly int Port;

        // State; lock the node while changing it from outside.
        /// <summary>Parameter blocks 1, 2 and 3 (written as block 7); absent = never written.</summary>
        public readonly Dictionary<int, byte[]> Blocks = new Dictionary<int, byte[]>();
        /// <summary>Single parameters by (OD, sub-index).</summary>
        public readonly Dictionary<(int od, int sub), ulong> Params = new Dictionary<(int, int), ulong>();
        public byte[] Mac;
        public string LogicName = "";
        public DateTime BuildTime = DateTime.MinValue;
        public string BackupName = "";
        public DateTime BackupTime = DateTime.MinValue;
        public int BackupSize;
        public byte[] Backup = new byte[0];
        /// <summary>Number of Reset commands taken.</summary>
        public int Resets;

        TcpListener listener;

        public IbeNode(string address, int port)
        {
            Address = address;
            Port = port;
            byte last = IPAddress.Parse(address).GetAddressBytes()[3];
            Mac = new byte[] { 0x02, 0x00, 0x5E, 0x10, 0x00, last };
            Params[(20, 2)] = 15000;        // remaining life A: 15000 = 100 %
            Params[(20, 3)] = 0;
            Params[(20, 22)] = 15000;       // remaining life B
            Params[(20, 23)] = 0;
            Params[(23, 8)] = 0x15000000u + last;   // serial
            Params[(24, 1)] = 0x0A05;       // firmware version (upper)
            Params[(24, 2)] = 0x0102;       // firmware version (lower)
            Params[(24, 3)] = 0x85;         // DIP switch
            Params[(24, 4)] = 0x03;         // rotary switch
            for (int sub = 11; sub <= 14; sub++) Params[(24, sub)] = 0;
        }

        /// <summary>
        /// Holds a logic backup (the zip's bytes) under name and time, and runs that logic.
        /// </summary>
        public void LoadBackup(byte[] zip, string name, DateTime time)
        {
            lock (this)
            {
                Backup = zip;
                BackupSize = zip.Length;
                BackupName = LogicName = name;
                BackupTime = BuildTime = time;
            }
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Parse(Address), Port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            StartUdp();
        }

        public void Stop()
        {
            listener.Stop();
            udp.Close();
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch
                {
                    return;     // stopped
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    while (true)
                    {
                        byte[] head = Receive(stream, 4);
                        if (head == null) return;
                        byte[] data = Receive(stream, (head[2] << 8) | head[3]);
                        if (data == null) return;
                        byte[] reply;
                        lock (this)
                        {
                            reply = Dispatch(head[0], data);
                        }
                        byte[] frame = new byte[4 + (reply?.Length ?? 0)];
                        frame[0] = head[0];
                        frame[1] = (byte)(reply == null ? 1 : 0);
                        if (reply != null)
                        {
                            frame[2] = (byte)(reply.Length >> 8);
                            frame[3] = (byte)reply.Length;
                            reply.CopyTo(frame, 4);
                        }
                        stream.Write(frame, 0, frame.Length);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        static byte[] Receive(Stream stream, int length)
        {
            byte[] buf = new byte[length];
            for (int pos = 0; pos < length;)
            {
                int n = stream.Read(buf, pos, length - pos);
                if (n <= 0) return null;
                pos += n;
            }
            return buf;
        }

        static ulong Value(byte[] b, int pos, int size)
        {
            ulong value = 0;
            for (int i = 0; i < size; i++) value = (value << 8) | b[pos + i];
            return value;
        }

        static byte[] Bytes(ulong value, int size)
        {
            byte[] b = new byte[size];
            for (int i = size - 1; i >= 0; i--, value >>= 8) b[i] = (byte)value;
            return b;
        }

        static byte[] Concat(params byte[][] parts)
        {
            var all = new List<byte>();
            foreach (byte[] p in parts) all.AddRange(p);
            return all.ToArray();
        }

        static byte[] Rest(byte[] data, int from)
        {
            byte[] rest = new byte[data.Length - from];
            Array.Copy(data, from, rest, 0, rest.Length);
            return rest;
        }

        /// <summary>
        /// Handles one request; returns the reply data, or null for NG.
        /// </summary>
        byte[] Dispatch(byte command, byte[] data)
        {
            if (command >= 0x40 && command <= 0x4F)
            {
                return Firmware(command, data);
            }
            byte[] none = new byte[0];
            switch (command)
            {
                case 0x01:      // Read_Parameter_All
                    return data.Length == 1 && Blocks.TryGetValue(data[0], out byte[] block) ? block : null;
                case 0x02:      // Write_Parameter_All: 1, 2, and 7 = what block 3 reads
                    if (data.Length < 1 || (data[0] != 1 && data[0] != 2 && data[0] != 7)) return null;
                    Blocks[data[0] == 7 ? 3 : data[0]] = Rest(data, 1);
                    return none;
                case 0x03:      // Reset
                    Resets++;
                    return none;
                case 0x10:      // Read_Parameter_Single
                    if (data.Length != 3 || data[2] < 1 || data[2] > 8) return null;
                    return Params.TryGetValue((data[0], data[1]), out ulong value) ? Bytes(value, data[2]) : null;
                case 0x11:      // Write_Parameter_Single
                    if (data.Length < 3 || data[2] < 1 || data[2] > 8 || data.Length != 3 + data[2]) return null;
                    Params[(data[0], data[1])] = Value(data, 3, data[2]);
                    return none;
                case 0x20:      // Read_Header_Information
                    return Concat(Bytes((ulong)BuildTime.Ticks, 8), Encoding.UTF8.GetBytes(LogicName));
                case 0x21:      // Write_Header_Information
                    if (data.Length < 8) return null;
                    BuildTime = new DateTime((long)Value(data, 0, 8));
                    LogicName = Encoding.UTF8.GetString(data, 8, data.Length - 8);
                    return none;
                case 0x22:      // Read_Zip_Information
                    return Concat(Bytes((ulong)BackupTime.Ticks, 8), Bytes((ulong)BackupSize, 4), Encoding.UTF8.GetBytes(BackupName));
                case 0x23:      // Write_Zip_Information
                    if (data.Length < 12) return null;
                    BackupTime = new DateTime((long)Value(data, 0, 8));
                    BackupSize = (int)Value(data, 8, 4);
                    BackupName = Encoding.UTF8.GetString(data, 12, data.Length - 12);
                    return none;
                case 0x24:      // Read_Zip
                    {
                        if (data.Length != 2) return null;
                        int from = (int)Value(data, 0, 2) * ZipBlock;
                        int end = Math.Min(BackupSize, Backup.Length);
                        if (from >= end) return null;
                        byte[] chunk = new byte[Math.Min(ZipBlock, end - from)];
                        Array.Copy(Backup, from, chunk, 0, chunk.Length);
                        return chunk;
                    }
                case 0x25:      // Write_Zip: index 0 starts a new backup
                    {
                        if (data.Length < 2 || data.Length > 2 + ZipBlock) return null;
                        int index = (int)Value(data, 0, 2);
                        byte[] old = index == 0 ? new byte[0] : Backup;
                        if (index * ZipBlock > old.Length) return null;
                        byte[] backup = new byte[Math.Max(old.Length, index * ZipBlock + data.Length - 2)];
                        old.CopyTo(backup, 0);
                        Array.Copy(data, 2, backup, index * ZipBlock, data.Length - 2);
                        Backup = backup;
                        return none;
                    }
                case 0x30:      // Read_MAC_Address
                    return Mac;
                default:
                    return null;
            }
        }
    }
}
