// Stand-in for an IB-E node: its firmware download state (commands 0x40-0x45 of src/clstcp_com.cs).
// Mode 1 is the control firmware, mode 2 the motor firmware. The node takes, in this order:
// download mode, remove, info (size and byte sum), blocks 1, 2, ... of 512 bytes (the last one
// holds the rest), complete, update; anything out of order, of another mode or of another size is
// NG. Update needs the ladder program stopped (NMT Stop); a motor update sets 24-13 from the
// eight characters after "Ver_" in the image (hexadecimal).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace IbeDevice
{
    public partial class IbeNode
    {
        public const int FirmwareBlock = 512;

        /// <summary>Download mode: 0 none, 1 control, 2 motor.</summary>
        public byte FirmwareMode;
        /// <summary>Installed firmware images by mode, set by Binary_Update.</summary>
        public readonly Dictionary<int, byte[]> Firmwares = new Dictionary<int, byte[]>();

        bool firmware_removed;
        byte[] firmware_image;      // announced by Send_Binary_Info
        uint firmware_sum;
        int firmware_received;
        int firmware_block_no;
        bool firmware_complete;

        /// <summary>
        /// Handles one firmware command (0x40-0x4F); returns the reply data, or null for NG.
        /// </summary>
        byte[] Firmware(byte command, byte[] data)
        {
            byte[] none = new byte[0];
            if (data.Length < 1 || (data[0] != 1 && data[0] != 2))
            {
                return null;
            }
            byte mode = data[0];
            if (command == 0x40)        // Change_Firmware_Mode
            {
                Firmware_Reset();
                FirmwareMode = mode;
                return none;
            }
            if (mode != FirmwareMode)
            {
                return null;
            }
            switch (command)
            {
                case 0x41:      // Remove_Firmware_Data
                    Firmware_Reset();
                    FirmwareMode = mode;
                    firmware_removed = true;
                    return none;
                case 0x42:      // Send_Binary_Info [mode][size:4][sum:4]
                    if (!firmware_removed || data.Length != 9) return null;
                    firmware_image = new byte[Value(data, 1, 4)];
                    firmware_sum = (uint)Value(data, 5, 4);
                    firmware_received = 0;
                    firmware_block_no = 0;
                    firmware_complete = false;
                    return none;
                case 0x43:      // Write_Binary_Data [mode][block no:2][bytes]
                    {
                        if (firmware_image == null || firmware_complete || data.Length < 3) return null;
                        int block_no = (int)Value(data, 1, 2);
                        int size = data.Length - 3;
                        if (block_no != firmware_block_no + 1 || size == 0
                            || size != Math.Min(FirmwareBlock, firmware_image.Length - firmware_received)) return null;
                        Array.Copy(data, 3, firmware_image, firmware_received, size);
                        firmware_received += size;
                        firmware_block_no = block_no;
                        return none;
                    }
                case 0x44:      // Binary_Send_Complete
                    {
                        if (firmware_image == null || firmware_received != firmware_image.Length) return null;
                        uint sum = 0;
                        foreach (byte b in firmware_image) sum += b;
                        if (sum != firmware_sum) return null;
                        firmware_complete = true;
                        return none;
                    }
                case 0x45:      // Binary_Update
                    if (!firmware_complete || !Stopped) return null;
                    Firmwares[mode] = firmware_image;
                    if (mode == 2)
                    {
                        string image = Encoding.ASCII.GetString(firmware_image);
                        int at = image.IndexOf("Ver_", StringComparison.Ordinal);
                        if (at >= 0 && at + 12 <= image.Length
                            && uint.TryParse(image.Substring(at + 4, 8), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint version))
                        {
                            Params[(24, 13)] = version;
                        }
                    }
                    Firmware_Reset();
                    return none;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Leaves download mode (also what a restart does).
        /// </summary>
        void Firmware_Reset()
        {
            FirmwareMode = 0;
            firmware_removed = false;
            firmware_image = null;
            firmware_complete = false;
        }
    }
}
