using System;

namespace LDProgrammer
{
    /// <summary>
    /// One TCP connection to an IB-E node (its IP address, port = App.config setting DevicePort).
    ///
    /// Wire format: every request and every reply is one frame,
    ///   [command:1][status:1][length:2, big-endian][data:length]
    /// The request's status byte is 0. The reply repeats the command; status 0 is OK, anything else
    /// NG (the reply then carries no data). Multi-byte values in data are big-endian.
    ///
    /// Commands 0x40-0x4F are the firmware download commands:
    ///   0x40 Change_Firmware_Mode, 0x41 Remove_Firmware_Data, 0x42 Send_Binary_Info,
    ///   0x43 Write_Binary_Data, 0x44 Binary_Send_Complete, 0x45 Binary_Update.
    /// </summary>
    public class clstcp_com
    {
        public clstcp_com(string ip) { }
        public bool Connect() { return false; }
        public bool Closed() { return true; }
        public byte[] Read_Parameter_All(int block) { return null; }
        public bool Write_Parameter_All(int block, byte[] data) { return false; }
        public void Reset() { }
        public bool Read_Parameter_Single(int od, ushort sub, int size, out ulong value) { value = 0; return false; }
        public bool Write_Parameter_Single(int od, int sub, int size, ulong value) { return false; }
        public bool Read_Heder_Information(out string logic_name, out DateTime build_time) { logic_name = ""; build_time = DateTime.MinValue; return false; }
        public bool Read_MAC_Address(out byte[] mac) { mac = null; return false; }
        public bool Read_Zip_Information(out string name, out DateTime time, out int size) { name = ""; time = DateTime.MinValue; size = 0; return false; }
        public byte[] Read_Zip(short index) { return null; }
        public bool Write_Heder_Information(string logic_name, DateTime build_time) { return false; }
        public bool Write_Zip_Information(string name, DateTime time, int size) { return false; }
        public bool Write_Zip(short index, byte[] data) { return false; }
        public bool Change_Firmware_Mode(byte mode) { return false; }
        public bool Remove_Firmware_Data(byte mode) { return false; }
        public bool Send_Binary_Info(byte mode, byte[] data) { return false; }
        public bool Write_Binary_Data(byte mode, byte[] data, int block_no) { return false; }
        public bool Binary_Send_Complete(byte mode) { return false; }
        public bool Binary_Update(byte mode) { return false; }
    }
}
