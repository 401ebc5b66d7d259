using System;
using System.Configuration;
using System.Net.Sockets;
using System.Text;

namespace LDProgrammer
{
    /// <summary>
    /// One TCP connection to an IB-E node (its IP address, port = App.config setting DevicePort).
    ///
    /// Wire format: every request and every reply is one frame,
    ///   [command:1][status:1][length:2, big-endian][data:length]
    /// The request's status byte is 0. The reply repeats the command; status 0 is OK, anything else
    /// NG (the reply then carries no data). Multi-byte values in data are big-endian.
    /// Strings are UTF-8; a time is DateTime.Ticks as 8 bytes.
    ///
    /// Commands (request data -> reply data):
    ///   0x01 Read_Parameter_All      [block:1] -> the block's bytes (NG when never written);
    ///                                the method returns the whole reply frame, header included
    ///   0x02 Write_Parameter_All     [block:1][bytes] -> none (block 1, 2, or 7 = what block 3 reads)
    ///   0x03 Reset                   none -> none
    ///   0x10 Read_Parameter_Single   [od:1][sub:1][size:1] -> [value:size]
    ///   0x11 Write_Parameter_Single  [od:1][sub:1][size:1][value:size] -> none
    ///   0x20 Read_Header_Information  none -> [build time:8][logic name]
    ///   0x21 Write_Header_Information [build time:8][logic name] -> none
    ///   0x22 Read_Zip_Information    none -> [time:8][size:4][backup name]
    ///   0x23 Write_Zip_Information   [time:8][size:4][backup name] -> none
    ///   0x24 Read_Zip                [index:2] -> bytes index*506 .. (at most 506; NG past the end)
    ///   0x25 Write_Zip               [index:2][bytes] -> none (stored at index*506; index 0 starts anew)
    ///   0x30 Read_MAC_Address        none -> [mac:6]
    /// Commands 0x40-0x4F are the firmware download commands (mode 1 control, 2 motor firmware),
    /// sent in this order, each -> none:
    ///   0x40 Change_Firmware_Mode    [mode:1]
    ///   0x41 Remove_Firmware_Data    [mode:1]
    ///   0x42 Send_Binary_Info        [mode:1][size:4][sum of all bytes:4]
    ///   0x43 Write_Binary_Data       [mode:1][block no:2, from 1][512 bytes; the last block the rest]
    ///   0x44 Binary_Send_Complete    [mode:1]
    ///   0x45 Binary_Update           [mode:1]
    /// </summary>
    public class clstcp_com
    {
        /// <summary>Backup chunk size of Read_Zip / Write_Zip.</summary>
        public const int ZIP_BLOCK = 506;
        private const int TIMEOUT = 3000;

        private string ip_address;
        private TcpClient client;
        private NetworkStream stream;

        public clstcp_com(string ip)
        {
            ip_address = ip;
        }

        /// <summary>
        /// 接続（失敗時 false）
        /// </summary>
        public bool Connect()
        {
            Closed();
            try
            {
                int port = int.Parse(ConfigurationManager.AppSettings["DevicePort"]);
                client = new TcpClient();
                IAsyncResult ar = client.BeginConnect(ip_address, port, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(TIMEOUT) || !client.Connected)
                {
                    Closed();
                    return false;
                }
                client.EndConnect(ar);
                client.NoDelay = true;
                stream = client.GetStream();
                stream.ReadTimeout = TIMEOUT;
                stream.WriteTimeout = TIMEOUT;
                return true;
            }
            catch
            {
                Closed();
                return false;
            }
        }

        /// <summary>
        /// 切断（Connect で再接続できる）
        /// </summary>
        public bool Closed()
        {
            try
            {
                if (client != null)
                {
                    client.Close();
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                client = null;
                stream = null;
            }
        }

        /// <summary>
        /// 1フレーム送信し応答フレームを受信する。応答全体（ヘッダ4バイト＋データ）を返す。NG・失敗時 null
        /// </summary>
        private byte[] Request(byte command, byte[] data)
        {
            if (stream == null)
            {
                return null;
            }
            try
            {
                byte[] frame = new byte[4 + data.Length];
                frame[0] = command;
                frame[2] = (byte)(data.Length >> 8);
                frame[3] = (byte)data.Length;
                Array.Copy(data, 0, frame, 4, data.Length);
                stream.Write(frame, 0, frame.Length);

                byte[] head = Receive(4);
                if (head == null || head[0] != command)
                {
                    Closed();
                    return null;
                }
                int length = (head[2] << 8) | head[3];
                byte[] body = Receive(length);
                if (body == null)
                {
                    Closed();
                    return null;
                }
                if (head[1] != 0)
                {
                    return null;
                }
                byte[] reply = new byte[4 + length];
                Array.Copy(head, reply, 4);
                Array.Copy(body, 0, reply, 4, length);
                return reply;
            }
            catch
            {
                Closed();
                return null;
            }
        }

        private byte[] Receive(int length)
        {
            byte[] buf = new byte[length];
            int pos = 0;
            while (pos < length)
            {
                int n = stream.Read(buf, pos, length - pos);
                if (n <= 0)
                {
                    return null;
                }
                pos += n;
            }
            return buf;
        }

        /// <summary>応答のデータ部（OK でなければ null）</summary>
        private byte[] Command(byte command, byte[] data)
        {
            byte[] reply = Request(command, data);
            if (reply == null)
            {
                return null;
            }
            byte[] body = new byte[reply.Length - 4];
            Array.Copy(reply, 4, body, 0, body.Length);
            return body;
        }

        private static byte[] Join(params byte[][] parts)
        {
            int length = 0;
            foreach (byte[] p in parts) length += p.Length;
            byte[] all = new byte[length];
            int pos = 0;
            foreach (byte[] p in parts)
            {
                Array.Copy(p, 0, all, pos, p.Length);
                pos += p.Length;
            }
            return all;
        }

        private static byte[] ToBytes(ulong value, int size)
        {
            byte[] b = new byte[size];
            for (int i = size - 1; i >= 0; i--)
            {
                b[i] = (byte)value;
                value >>= 8;
            }
            return b;
        }

        private static ulong ToValue(byte[] b, int pos, int size)
        {
            ulong value = 0;
            for (int i = 0; i < size; i++)
            {
                value = (value << 8) | b[pos + i];
            }
            return value;
        }

        /// <summary>
        /// パラメータブロック読出し：ヘッダ4バイト＋データ。失敗時 null
        /// </summary>
        public byte[] Read_Parameter_All(int block)
        {
            return Request(0x01, new byte[] { (byte)block });
        }

        /// <summary>
        /// パラメータブロック書込み（ブロック7はブロック3として読み出される）
        /// </summary>
        public bool Write_Parameter_All(int block, byte[] data)
        {
            return Command(0x02, Join(new byte[] { (byte)block }, data)) != null;
        }

        public void Reset()
        {
            Command(0x03, new byte[0]);
        }

        public bool Read_Parameter_Single(int od, ushort sub, int size, out ulong value)
        {
            value = 0;
            byte[] body = Command(0x10, new byte[] { (byte)od, (byte)sub, (byte)size });
            if (body == null || body.Length != size)
            {
                return false;
            }
            value = ToValue(body, 0, size);
            return true;
        }

        public bool Write_Parameter_Single(int od, int sub, int size, ulong value)
        {
            return Command(0x11, Join(new byte[] { (byte)od, (byte)sub, (byte)size }, ToBytes(value, size))) != null;
        }

        /// <summary>
        /// ノードのロジック名とビルド日時
        /// </summary>
        public bool Read_Header_Information(out string logic_name, out DateTime build_time)
        {
            logic_name = "";
            build_time = DateTime.MinValue;
            byte[] body = Command(0x20, new byte[0]);
            if (body == null || body.Length < 8)
            {
                return false;
            }
            build_time = new DateTime((long)ToValue(body, 0, 8));
            logic_name = Encoding.UTF8.GetString(body, 8, body.Length - 8);
            return true;
        }

        public bool Write_Header_Information(string logic_name, DateTime build_time)
        {
            return Command(0x21, Join(ToBytes((ulong)build_time.Ticks, 8), Encoding.UTF8.GetBytes(logic_name))) != null;
        }

        public bool Read_MAC_Address(out byte[] mac)
        {
            mac = Command(0x30, new byte[0]);
            return mac != null;
        }

        /// <summary>
        /// ロジックバックアップ（zip）の名前・日時・サイズ
        /// </summary>
        public bool Read_Zip_Information(out string name, out DateTime time, out int size)
        {
            name = "";
            time = DateTime.MinValue;
            size = 0;
            byte[] body = Command(0x22, new byte[0]);
            if (body == null || body.Length < 12)
            {
                return false;
            }
            time = new DateTime((long)ToValue(body, 0, 8));
            size = (int)ToValue(body, 8, 4);
            name = Encoding.UTF8.GetString(body, 12, body.Length - 12);
            return true;
        }

        public bool Write_Zip_Information(string name, DateTime time, int size)
        {
            return Command(0x23, Join(ToBytes((ulong)time.Ticks, 8), ToBytes((ulong)size, 4), Encoding.UTF8.GetBytes(name))) != null;
        }

        /// <summary>
        /// バックアップの index 番目の 506 バイト。失敗時 null
        /// </summary>
        public byte[] Read_Zip(short index)
        {
            return Command(0x24, ToBytes((ulong)(ushort)index, 2));
        }

        public bool Write_Zip(short index, byte[] data)
        {
            return Command(0x25, Join(ToBytes((ulong)(ushort)index, 2), data)) != null;
        }

        /// <summary>
        /// ファームウェアダウンロードモードへ（mode 1 制御, 2 モータ）
        /// </summary>
        public bool Change_Firmware_Mode(byte mode)
        {
            return Command(0x40, new byte[] { mode }) != null;
        }

        public bool Remove_Firmware_Data(byte mode)
        {
            return Command(0x41, new byte[] { mode }) != null;
        }

        /// <summary>
        /// ダウンロード準備情報：ファームウェア全体のサイズとバイト和
        /// </summary>
        public bool Send_Binary_Info(byte mode, byte[] data)
        {
            uint sum = 0;
            foreach (byte b in data)
            {
                sum += b;
            }
            return Command(0x42, Join(new byte[] { mode }, ToBytes((ulong)data.Length, 4), ToBytes(sum, 4))) != null;
        }

        /// <summary>
        /// ファームウェアデータ（block_no は 1 から、512 バイトずつ）
        /// </summary>
        public bool Write_Binary_Data(byte mode, byte[] data, int block_no)
        {
            return Command(0x43, Join(new byte[] { mode }, ToBytes((ulong)block_no, 2), data)) != null;
        }

        public bool Binary_Send_Complete(byte mode)
        {
            return Command(0x44, new byte[] { mode }) != null;
        }

        /// <summary>
        /// 受信したファームウェアで更新
        /// </summary>
        public bool Binary_Update(byte mode)
        {
            return Command(0x45, new byte[] { mode }) != null;
        }
    }
}
