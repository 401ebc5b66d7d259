// Stand-in for IB-E nodes (a device, not rebuilt): see README.md.
// Plays one IB-E node for each loopback address on its command line, all in memory, until killed.
//   IbeDevice.exe [--port N] [--set OD-SUB=VALUE]... [--backup FILE.zip] 127.0.0.x...
// --port   the nodes' TCP port (the program's DevicePort setting; 50000 when not given)
// --set    a start value of a single parameter on every node, e.g. --set 24-01=0x0A05 --set 20-02=7500
// --backup every node starts holding this zip as its logic backup (and running that logic), named
//          after the file (without .zip), with the file's time
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace IbeDevice
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = 50000;
            string backup = null;
            var set = new Dictionary<(int, int), ulong>();
            var addresses = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port":
                        port = int.Parse(args[++i]);
                        break;
                    case "--backup":
                        backup = args[++i];
                        break;
                    case "--set":
                        string[] kv = args[++i].Split('=');
                        string[] key = kv[0].Split('-');
                        ulong value = kv[1].StartsWith("0x") ? ulong.Parse(kv[1].Substring(2), NumberStyles.HexNumber) : ulong.Parse(kv[1]);
                        set[(int.Parse(key[0]), int.Parse(key[1]))] = value;
                        break;
                    default:
                        addresses.Add(args[i]);
                        break;
                }
            }
            foreach (string address in addresses)
            {
                var node = new IbeNode(address, port);
                foreach (var kv in set) node.Params[kv.Key] = kv.Value;
                if (backup != null)
                {
                    node.LoadBackup(File.ReadAllBytes(backup), Path.GetFileNameWithoutExtension(backup), File.GetLastWriteTime(backup));
                }
                node.Start();
                Console.WriteLine("IB-E node " + node.Address + ":" + port);
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
