/*
 * Builds the firmware update window and holds the helpers that turn read data into display
 * changes. The constructor creates all controls through InitializeComponent, then overrides file
 * names and delays from FirmWare.ini. ConvReadDataDisplay reads a string in two-character tokens
 * and hands station numbers to _adrDisp. _adrDisp lights one label of the 32-by-8 address grid
 * made by CreateAddressLabel, plus label32 for any value from 1 to 255. RemakeDataDisplay and
 * RemakeDataUpdate reshape byte buffers into arrays of values, and UpdateGatewayAddressCombo
 * refills the gateway list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmFirmwareUpdate : Form
    {
        #region "Local Enum&Public Variable"
        /// <summary>
        /// RemakeDataUpdate casts raw bytes to this type, so the numbers matter. Only 1 keeps a
        /// pair; 0, 2 or any byte above 2, which has no name, ends the scan.
        /// </summary>
        public enum NETWORK_STATUS
        {
            DISCONNECT = 0,
            CONNECT_UPDATE = 1,
            CONNECT_NO_UPDATE = 2
        };

        /// <summary>
        /// Numbering starts at 1, so the default value of this type, 0, matches no member.
        /// </summary>
        public enum UPDATE_DEVICE
        {
            UPDATE_CONTROL = 1,
            UPDATE_MOTOR = 2
        }

        public delegate void DeleChangeNetStatus(NETWORK_STATUS netStat);
        public event DeleChangeNetStatus ChangeNetStatHandle;

        public delegate void StatusChangeHandler();
        public event StatusChangeHandler StatusChanged;

        public delegate void DeleUpdateSendResult(bool result);
        public event DeleUpdateSendResult UpdateSendResultHandler;

        /// <summary>
        /// Stays null unless FirmWare.ini has a CON line. The text after '=' is kept exactly, so
        /// "CON=" stores an empty string and spaces are not trimmed.
        /// </summary>
        private string FileNameCtr = null;
        /// <summary>
        /// Set the same way from an MTR line; when a key repeats, the last line wins.
        /// </summary>
        private string FileNameMtr = null;

        /// <summary>
        /// Replaced by the START value from FirmWare.ini; for example, START=10 gives 10.
        /// </summary>
        private int StartDelay = 2;
        /// <summary>
        /// Replaced by the SEND value in the same way, and stays 5 when the line is absent or the
        /// file cannot be read.
        /// </summary>
        private int SendDelay = 5;

        /// <summary>
        /// Send Data Size
        /// </summary>
        private const int DIV_SIZE = 128;

        /// <summary>
        /// Data Header Size
        /// </summary>
        private const int HEADER_SIZE = 4;

        /// <summary>
        /// Data CheckSum Size
        /// </summary>
        private const int CKSUM_SIZE = 4;

        /// <summary>
        /// firmware maximum size
        /// </summary>
        private const int MAX_BIN_SIZE = 200 * 1024;

        /// <summary>
        /// Send buffer size
        /// </summary>
        private const int BUF_SIZE = (DIV_SIZE + HEADER_SIZE + CKSUM_SIZE);

        #endregion
        /// <summary>
        /// InitializeComponent runs first because it creates every control field. The settings read
        /// afterward change only the file name and delay fields, so the form is complete even when
        /// reading fails.
        /// </summary>
        public frmFirmwareUpdate(String devType)
        {
            InitializeComponent();

            // The file is looked up relative to the current working directory. If it is missing,
            // both file names stay null and the delays stay at 2 and 5 seconds.
            FileInfo fi = new FileInfo("FirmWare.ini");
            if (fi.Exists)
            {
                try
                {
                    // The ini file is decoded as Shift_JIS, so the file names in it must be in
                    // that encoding.
                    Encoding enc = Encoding.GetEncoding("shift_jis");
                    // The using covers the whole loop, so the reader is closed both when Peek
                    // reports the end and when an exception jumps to the catch.
                    using (StreamReader sr = new StreamReader(fi.FullName, enc))
                    while (sr.Peek() >= 0)
                    {
                        // ReadLine drops the line ending but nothing is trimmed. "CON = a.bin" has
                        // the key "CON " and is skipped, while "CON= a.bin" stores " a.bin".
                        String line = sr.ReadLine();
                        // Lines starting with ';' are comments. A line is used only if it splits
                        // on '=' into exactly two parts, so a value containing '=' is ignored.
                        if (line.Length > 0 && line[0] != ';')
                        {
                            // Split keeps empty parts, so "SEND=" yields two parts and passes an
                            // empty string to int.Parse, which throws and ends reading.
                            String[] key_value = line.Split(new[]{'='});
                            if (key_value.Length == 2)
                            {
                                // Keys are matched case-sensitively. CON and MTR set the file
                                // names, and START and SEND set the delays in seconds. Unknown
                                // keys are skipped.
                                switch (key_value[0])
                                {
                                    case "CON":
                                        FileNameCtr = key_value[1];
                                        break;

                                    case "MTR":
                                        FileNameMtr = key_value[1];
                                        break;

                                    case "START":
                                        // A non-numeric value throws here. The catch below ends
                                        // reading, so lines after it are not applied and the
                                        // defaults or earlier values stay.
                                        StartDelay = int.Parse(key_value[1]);
                                        break;

                                    case "SEND":
                                        SendDelay = int.Parse(key_value[1]);
                                        break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the message goes to the console. Fields set before the failure keep
                    // their new values, and no error reaches the caller.
                    Console.WriteLine(ex.Message);
                }
            }
        }

        #region "Local Function"

        /// <summary>
        /// Read data buffer
        /// </summary>
        private const int READ_BUFFER_SIZE = 32;

        /// <summary>
        /// Static, so a single 32-byte array is shared by every instance of the form.
        /// </summary>
        private static byte[] readData = new byte[READ_BUFFER_SIZE];

        /// <summary>
        /// Convert Data display
        /// </summary>
        /// <param name="data">Read data</param>
        /// <param name="len">Read data length</param>
        private void ConvReadDataDisplay(string data, int len)
        {
            // Only the length check uses len; the string itself is parsed until it is empty.
            if (len <= 0)
            {
                return;
            }

            // Tokens are always two characters, so data needs an even length: a single leftover
            // character makes Substring(0, 2) throw ArgumentOutOfRangeException.
            String strData = data;

            // The reply is consumed two characters at a time. "H1" and "H2" switch groupBox1's
            // color, and "20" to "99" light that station in the grid. Any other token stops
            // processing, and the rest of the string is dropped.
            do
            {
                // For example, "H125ZZ30" sets groupBox1 to Lime, then lights station 25 (label33
                // and label32), then logs "ZZ" and drops "30" unread.
                switch (strData.Substring(0, 2))
                {
                    case "H1":
                        groupBox1.BackColor = Color.Lime;
                        strData = strData.Substring(2);
                        break;

                    case "H2":
                        // SystemColors.Control undoes the Lime set by an earlier "H1", so the two
                        // tokens switch one indicator back and forth.
                        groupBox1.BackColor = SystemColors.Control;
                        strData = strData.Substring(2);
                        break;

                    // "00" to "19" are not listed, so they fall to default and end parsing like
                    // any other unknown token.
                    case "20":
                    case "21":
                    case "22":
                    case "23":
                    case "24":
                    case "25":
                    case "26":
                    case "27":
                    case "28":
                    case "29":
                    case "30":
                    case "31":
                    case "32":
                    case "33":
                    case "34":
                    case "35":
                    case "36":
                    case "37":
                    case "38":
                    case "39":
                    case "40":
                    case "41":
                    case "42":
                    case "43":
                    case "44":
                    case "45":
                    case "46":
                    case "47":
                    case "48":
                    case "49":
                    case "50":
                    case "51":
                    case "52":
                    case "53":
                    case "54":
                    case "55":
                    case "56":
                    case "57":
                    case "58":
                    case "59":
                    case "60":
                    case "61":
                    case "62":
                    case "63":
                    case "64":
                    case "65":
                    case "66":
                    case "67":
                    case "68":
                    case "69":
                    case "70":
                    case "71":
                    case "72":
                    case "73":
                    case "74":
                    case "75":
                    case "76":
                    case "77":
                    case "78":
                    case "79":
                    case "80":
                    case "81":
                    case "82":
                    case "83":
                    case "84":
                    case "85":
                    case "86":
                    case "87":
                    case "88":
                    case "89":
                    case "90":
                    case "91":
                    case "92":
                    case "93":
                    case "94":
                    case "95":
                    case "96":
                    case "97":
                    case "98":
                    case "99":
                        // Only two-digit tokens 20 to 99 reach _adrDisp from here, so the
                        // Convert.ToInt32 in it always gets a numeric string on this path.
                        _adrDisp(strData.Substring(0, 2), Color.Lime);
                        strData = strData.Substring(2);
                        break;

                    default:
                        /* not process */
                        Console.WriteLine("ChangeNetworkDisplay:" + strData.Substring(0, 2));
                        // Clearing the string ends the do-while after this pass.
                        strData = "";
                        break;
                }
            } while (strData.Length > 0);
        }

        /// <summary>
        /// Byte 0 sets the result length, and zeros fill any slots the copy does not reach:
        /// {3,10,20,30,0} gives {10,20,30}, and {3,10,0,0} gives {10,0,0}. The input must hold at
        /// least one byte.
        /// </summary>
        private byte[] RemakeDataDisplay(byte[] byData)
        {
            // Byte 0 is taken as the element count. The bytes after it are copied until a zero
            // byte or the end of the input, whichever comes first.
            int count = byData[0];
            byte[] byNew = new byte[count];

            // loop starts at 1 to step over the count byte, so newcnt stays one behind it.
            for (int loop = 1, newcnt = 0; (loop < byData.Length) && (byData[loop] != 0); loop++, newcnt++)
            {
                byNew[newcnt] = byData[loop];
            }

            return byNew;
        }

        /// <summary>
        /// Returns the value bytes of the leading run of update pairs. The scratch buffer is as
        /// long as the input, so it always has room for the at most Length/2 values.
        /// </summary>
        private byte[] RemakeDataUpdate(byte[] byData)
        {
            int count = byData.Length;
            byte[] byWork;
            byte[] byNew = new byte[count];

            for ( int newcnt = 0; newcnt < count; newcnt++)
            {
                byNew[newcnt] = 0;
            }

            for (int loop = 0, newcnt = 0; loop < byData.Length; loop++, newcnt++)
            {
                // The input is read as (status, value) byte pairs. Only CONNECT_UPDATE pairs are
                // collected, and the first pair with any other status ends the scan. For example,
                // {1,5,1,7,0,...} returns {5,7}.
                switch ((NETWORK_STATUS) byData[loop])
                {
                    case NETWORK_STATUS.CONNECT_UPDATE:
                        // This stops after half of the input length worth of values, which is the
                        // most pairs the buffer can hold.
                        if ((byData.Length / 2) == newcnt)
                        {
                            // unmet
                            byWork = new byte[newcnt];
                            for (int loopCnt = 0; loopCnt < newcnt; loopCnt++)
                            {
                                byWork[loopCnt] = byNew[loopCnt];
                            }

                            return byWork;
                        }
                        // This advances to the value byte of the pair. A zero value ends the list
                        // just like a non-update status does.
                        if (byData[++loop] == 0)
                        {
                            // unmet
                            byWork = new byte[newcnt];
                            for (int loopCnt = 0; loopCnt < newcnt; loopCnt++)
                            {
                                byWork[loopCnt] = byNew[loopCnt];
                            }

                            return byWork;
                        }
                        // The value goes to the next free slot. The loop++ in the for header then
                        // moves from this value byte to the next status byte, so each pass
                        // consumes two bytes.
                        byNew[newcnt] = byData[loop];
                        break;

                    // The collected prefix is copied out so the caller gets an array exactly as
                    // long as the number of values found.
                    default:
                        // unmet
                        byWork = new byte[newcnt];
                        for (int loopCnt = 0; loopCnt < newcnt; loopCnt++)
                        {
                            byWork[loopCnt] = byNew[loopCnt];
                        }

                        return byWork;
                }
            }

            // Reached only for an empty input, or an even-length input whose pairs are all updates
            // with non-zero values. The full scratch buffer is then returned, so {1,5,1,7} gives
            // {5,7,0,0}.
            return byNew;
        }

        #endregion

        #region "EventHandler"

        #endregion

        /// <summary>
        /// IP Address Display
        /// </summary>
        /// <param name="data">Address data</param>
        /// <param name="color">Color of display label</param>
        private void _adrDisp(string data, Color color)
        {
            // Spaces are removed before parsing, and an all-space or empty value returns without
            // touching any label.
            data = data.Replace(" ", "");
            if (data == "") return;

            // Convert.ToInt32 reads decimal text: "007" gives 7, and "-5" gives -5, which matches
            // no case. Non-numeric text throws FormatException to the caller.
            int loop = Convert.ToInt32(data);

            // Every accepted value 1 to 255 also colors label32. Each band of 24 addresses maps to
            // labels offset by 8 from the address: 1-24 to label1-24, 25-48 to label33-56, and so
            // on up to 217-240 to label225-248.
            switch (loop)
            {
                // For example, 20 lands here and colors label20 and label32.
                case int n when (n >= 1 && n <= 24):
                    label32.BackColor = color;
                    switch (loop)
                    {
                        case 1: label1.BackColor = color; break;
                        case 2: label2.BackColor = color; break;
                        case 3: label3.BackColor = color; break;
                        case 4: label4.BackColor = color; break;
                        case 5: label5.BackColor = color; break;
                        case 6: label6.BackColor = color; break;
                        case 7: label7.BackColor = color; break;
                        case 8: label8.BackColor = color; break;
                        case 9: label9.BackColor = color; break;
                        case 10: label10.BackColor = color; break;
                        case 11: label11.BackColor = color; break;
                        case 12: label12.BackColor = color; break;
                        case 13: label13.BackColor = color; break;
                        case 14: label14.BackColor = color; break;
                        case 15: label15.BackColor = color; break;
                        case 16: label16.BackColor = color; break;
                        case 17: label17.BackColor = color; break;
                        case 18: label18.BackColor = color; break;
                        case 19: label19.BackColor = color; break;
                        case 20: label20.BackColor = color; break;
                        case 21: label21.BackColor = color; break;
                        case 22: label22.BackColor = color; break;
                        case 23: label23.BackColor = color; break;
                        case 24: label24.BackColor = color; break;
                    }
                    break;
                case int n when (n >= 25 && n <= 48):
                    {
                        label32.BackColor = color;
                        switch (loop)
                        {
                            case 25: label33.BackColor = color; break;
                            case 26: label34.BackColor = color; break;
                            case 27: label35.BackColor = color; break;
                            case 28: label36.BackColor = color; break;
                            case 29: label37.BackColor = color; break;
                            case 30: label38.BackColor = color; break;
                            case 31: label39.BackColor = color; break;
                            case 32: label40.BackColor = color; break;
                            case 33: label41.BackColor = color; break;
                            case 34: label42.BackColor = color; break;
                            case 35: label43.BackColor = color; break;
                            case 36: label44.BackColor = color; break;
                            case 37: label45.BackColor = color; break;
                            case 38: label46.BackColor = color; break;
                            case 39: label47.BackColor = color; break;
                            case 40: label48.BackColor = color; break;
                            case 41: label49.BackColor = color; break;
                            case 42: label50.BackColor = color; break;
                            case 43: label51.BackColor = color; break;
                            case 44: label52.BackColor = color; break;
                            case 45: label53.BackColor = color; break;
                            case 46: label54.BackColor = color; break;
                            case 47: label55.BackColor = color; break;
                            case 48: label56.BackColor = color; break;
                        }

                        break;
                    }
                // For example, 60 lands here and colors label68 and label32.
                case int n when (n >= 49 && n <= 72):
                    {
                        label32.BackColor = color;
                        switch (loop)
                        {
                            case 49: label57.BackColor = color; break;
                            case 50: label58.BackColor = color; break;
                            case 51: label59.BackColor = color; break;
                            case 52: label60.BackColor = color; break;
                            case 53: label61.BackColor = color; break;
                            case 54: label62.BackColor = color; break;
                            case 55: label63.BackColor = color; break;
                            case 56: label64.BackColor = color; break;
                            case 57: label65.BackColor = color; break;
                            case 58: label66.BackColor = color; break;
                            case 59: label67.BackColor = color; break;
                            case 60: label68.BackColor = color; break;
                            case 61: label69.BackColor = color; break;
                            case 62: label70.BackColor = color; break;
                            case 63: label71.BackColor = color; break;
                            case 64: label72.BackColor = color; break;
                            case 65: label73.BackColor = color; break;
                            case 66: label74.BackColor = color; break;
                            case 67: label75.BackColor = color; break;
                            case 68: label76.BackColor = color; break;
                            case 69: label77.BackColor = color; break;
                            case 70: label78.BackColor = color; break;
                            case 71: label79.BackColor = color; break;
                            case 72: label80.BackColor = color; break;
                        }

                        break;
                    }
                case int n when (n >= 73 && n <= 96):
                    {
                        label32.BackColor = color;

                        switch (loop)
                        {
                            case 73: label81.BackColor = color; break;
                            case 74: label82.BackColor = color; break;
                            case 75: label83.BackColor = color; break;
                            case 76: label84.BackColor = color; break;
                            case 77: label85.BackColor = color; break;
                            case 78: label86.BackColor = color; break;
                            case 79: label87.BackColor = color; break;
                            case 80: label88.BackColor = color; break;
                            case 81: label89.BackColor = color; break;
                            case 82: label90.BackColor = color; break;
                            case 83: label91.BackColor = color; break;
                            case 84: label92.BackColor = color; break;
                            case 85: label93.BackColor = color; break;
                            case 86: label94.BackColor = color; break;
                            case 87: label95.BackColor = color; break;
                            case 88: label96.BackColor = color; break;
                            case 89: label97.BackColor = color; break;
                            case 90: label98.BackColor = color; break;
                            case 91: label99.BackColor = color; break;
                            case 92: label100.BackColor = color; break;
                            case 93: label101.BackColor = color; break;
                            case 94: label102.BackColor = color; break;
                            case 95: label103.BackColor = color; break;
                            case 96: label104.BackColor = color; break;
                        }

                        break;
                    }
                case int n when (n >= 97 && n <= 120):
                    {
                        label32.BackColor = color;

                        switch (loop)
                        {
                            case 97: label105.BackColor = color; break;
                            case 98: label106.BackColor = color; break;
                            case 99: label107.BackColor = color; break;
                            case 100: label108.BackColor = color; break;
                            case 101: label109.BackColor = color; break;
                            case 102: label110.BackColor = color; break;
                            case 103: label111.BackColor = color; break;
                            case 104: label112.BackColor = color; break;
                            case 105: label113.BackColor = color; break;
                            case 106: label114.BackColor = color; break;
                            case 107: label115.BackColor = color; break;
                            case 108: label116.BackColor = color; break;
                            case 109: label117.BackColor = color; break;
                            case 110: label118.BackColor = color; break;
                            case 111: label119.BackColor = color; break;
                            case 112: label120.BackColor = color; break;
                            case 113: label121.BackColor = color; break;
                            case 114: label122.BackColor = color; break;
                            case 115: label123.BackColor = color; break;
                            case 116: label124.BackColor = color; break;
                            case 117: label125.BackColor = color; break;
                            case 118: label126.BackColor = color; break;
                            case 119: label127.BackColor = color; break;
                            case 120: label128.BackColor = color; break;
                        }

                        break;
                    }
                case int n when (n >= 121 && n <= 144):
                    {
                        label32.BackColor = color;
                        switch (loop)
                        {
                            case 121: label129.BackColor = color; break;
                            case 122: label130.BackColor = color; break;
                            case 123: label131.BackColor = color; break;
                            case 124: label132.BackColor = color; break;
                            case 125: label133.BackColor = color; break;
                            case 126: label134.BackColor = color; break;
                            case 127: label135.BackColor = color; break;
                            case 128: label136.BackColor = color; break;
                            case 129: label137.BackColor = color; break;
                            case 130: label138.BackColor = color; break;
                            case 131: label139.BackColor = color; break;
                            case 132: label140.BackColor = color; break;
                            case 133: label141.BackColor = color; break;
                            case 134: label142.BackColor = color; break;
                            case 135: label143.BackColor = color; break;
                            case 136: label144.BackColor = color; break;
                            case 137: label145.BackColor = color; break;
                            case 138: label146.BackColor = color; break;
                            case 139: label147.BackColor = color; break;
                            case 140: label148.BackColor = color; break;
                            case 141: label149.BackColor = color; break;
                            case 142: label150.BackColor = color; break;
                            case 143: label151.BackColor = color; break;
                            case 144: label152.BackColor = color; break;
                        }

                        break;
                    }
                case int n when (n >= 145 && n <= 168):
                    {
                        label32.BackColor = color;
                        switch (loop)
                        {
                            case 145: label153.BackColor = color; break;
                            case 146: label154.BackColor = color; break;
                            case 147: label155.BackColor = color; break;
                            case 148: label156.BackColor = color; break;
                            case 149: label157.BackColor = color; break;
                            case 150: label158.BackColor = color; break;
                            case 151: label159.BackColor = color; break;
                            case 152: label160.BackColor = color; break;
                            case 153: label161.BackColor = color; break;
                            case 154: label162.BackColor = color; break;
                            case 155: label163.BackColor = color; break;
                            case 156: label164.BackColor = color; break;
                            case 157: label165.BackColor = color; break;
                            case 158: label166.BackColor = color; break;
                            case 159: label167.BackColor = color; break;
                            case 160: label168.BackColor = color; break;
                            case 161: label169.BackColor = color; break;
                            case 162: label170.BackColor = color; break;
                            case 163: label171.BackColor = color; break;
                            case 164: label172.BackColor = color; break;
                            case 165: label173.BackColor = color; break;
                            case 166: label174.BackColor = color; break;
                            case 167: label175.BackColor = color; break;
                            case 168: label176.BackColor = color; break;
                        }

                        break;
                    }
                case int n when (n >= 169 && n <= 192):
                    {
                        label32.BackColor = color;
                        switch (loop)
                        {
                            case 169: label177.BackColor = color; break;
                            case 170: label178.BackColor = color; break;
                            case 171: label179.BackColor = color; break;
                            case 172: label180.BackColor = color; break;
                            case 173: label181.BackColor = color; break;
                            case 174: label182.BackColor = color; break;
                            case 175: label183.BackColor = color; break;
                            case 176: label184.BackColor = color; break;
                            case 177: label185.BackColor = color; break;
                            case 178: label186.BackColor = color; break;
                            case 179: label187.BackColor = color; break;
                            case 180: label188.BackColor = color; break;
                            case 181: label189.BackColor = color; break;
                            case 182: label190.BackColor = color; break;
                            case 183: label191.BackColor = color; break;
                            case 184: label192.BackColor = color; break;
                            case 185: label193.BackColor = color; break;
                            case 186: label194.BackColor = color; break;
                            case 187: label195.BackColor = color; break;
                            case 188: label196.BackColor = color; break;
                            case 189: label197.BackColor = color; break;
                            case 190: label198.BackColor = color; break;
                            case 191: label199.BackColor = color; break;
                            case 192: label200.BackColor = color; break;
                        }

                        break;
                    }
                case int n when (n >= 193 && n <= 216):
                    {
                        label32.BackColor = color;
                        switch (loop)
                        {
                            case 193: label201.BackColor = color; break;
                            case 194: label202.BackColor = color; break;
                            case 195: label203.BackColor = color; break;
                            case 196: label204.BackColor = color; break;
                            case 197: label205.BackColor = color; break;
                            case 198: label206.BackColor = color; break;
                            case 199: label207.BackColor = color; break;
                            case 200: label208.BackColor = color; break;
                            case 201: label209.BackColor = color; break;
                            case 202: label210.BackColor = color; break;
                            case 203: label211.BackColor = color; break;
                            case 204: label212.BackColor = color; break;
                            case 205: label213.BackColor = color; break;
                            case 206: label214.BackColor = color; break;
                            case 207: label215.BackColor = color; break;
                            case 208: label216.BackColor = color; break;
                            case 209: label217.BackColor = color; break;
                            case 210: label218.BackColor = color; break;
                            case 211: label219.BackColor = color; break;
                            case 212: label220.BackColor = color; break;
                            case 213: label221.BackColor = color; break;
                            case 214: label222.BackColor = color; break;
                            case 215: label223.BackColor = color; break;
                            case 216: label224.BackColor = color; break;
                        }

                        break;
                    }
                case int n when (n >= 217 && n <= 240):
                    {
                        label32.BackColor = color;
                        switch (loop)
                        {
                            case 217: label225.BackColor = color; break;
                            case 218: label226.BackColor = color; break;
                            case 219: label227.BackColor = color; break;
                            case 220: label228.BackColor = color; break;
                            case 221: label229.BackColor = color; break;
                            case 222: label230.BackColor = color; break;
                            case 223: label231.BackColor = color; break;
                            case 224: label232.BackColor = color; break;
                            case 225: label233.BackColor = color; break;
                            case 226: label234.BackColor = color; break;
                            case 227: label235.BackColor = color; break;
                            case 228: label236.BackColor = color; break;
                            case 229: label237.BackColor = color; break;
                            case 230: label238.BackColor = color; break;
                            case 231: label239.BackColor = color; break;
                            case 232: label240.BackColor = color; break;
                            case 233: label241.BackColor = color; break;
                            case 234: label242.BackColor = color; break;
                            case 235: label243.BackColor = color; break;
                            case 236: label244.BackColor = color; break;
                            case 237: label245.BackColor = color; break;
                            case 238: label246.BackColor = color; break;
                            case 239: label247.BackColor = color; break;
                            case 240: label248.BackColor = color; break;
                        }

                        break;
                    }
                // In this band, 241-247 map to label249-255, while both 248 and 249 map to
                // label256. Values 250 to 254 only color label32.
                case int n when (n >= 241 && n <= 254):
                    {
                        label32.BackColor = color;
                        switch (loop)
                        {
                            case 241: label249.BackColor = color; break;
                            case 242: label250.BackColor = color; break;
                            case 243: label251.BackColor = color; break;
                            case 244: label252.BackColor = color; break;
                            case 245: label253.BackColor = color; break;
                            case 246: label254.BackColor = color; break;
                            case 247: label255.BackColor = color; break;
                            case 248: label256.BackColor = color; break;
                            case 249: label256.BackColor = color; break;
                        }
                        break;
                    }
                // 255 has no own cell; only label32 changes. Values below 1 or above 255 change
                // nothing.
                case 255:
                    {
                        label32.BackColor = color;
                        break;
                    }
                default:
                    /* not process */
                    break;

            }
        }
        
        /// <summary>
        /// Sorted is cleared before AddRange, so the items keep the caller's order. An empty array
        /// leaves the combo cleared with no selection. Enabled keeps its old value in that case,
        /// since this method only ever sets it to true.
        /// </summary>
        private void UpdateGatewayAddressCombo(string[] gatewayAddresses)
        {
            // The list is not replaced while the drop-down is open, so the items do not change
            // under the user. The first item is selected only when the new list is non-empty.
            if (!cmbox_GatewayIpAddress.DroppedDown)
            {
                cmbox_GatewayIpAddress.Items.Clear();

                cmbox_GatewayIpAddress.Sorted = false;
                cmbox_GatewayIpAddress.Items.AddRange(gatewayAddresses);
                cmbox_GatewayIpAddress.Refresh();

                if (cmbox_GatewayIpAddress.Items.Count > 0)
                {
                    cmbox_GatewayIpAddress.SelectedIndex = 0;
                    cmbox_GatewayIpAddress.Enabled = true;
                }
            }
        }

        #region "Designer"

        /// <summary>
        /// Create a station address label and add it to the network status group
        /// </summary>
        /// <param name="name">Control name</param>
        /// <param name="x">Left position</param>
        /// <param name="y">Top position</param>
        /// <param name="text">Displayed address</param>
        /// <returns>Created label</returns>
        private Label CreateAddressLabel(string name, int x, int y, string text)
        {
            // Each cell is 31 by 22 pixels, matching the roughly 31-pixel column step and 21 to
            // 22-pixel row step used by InitializeComponent, so neighboring cells touch. All cells
            // start DarkGray and share TabIndex 21.
            Label label = new Label();
            label.BackColor = Color.DarkGray;
            label.BorderStyle = BorderStyle.FixedSingle;
            label.Font = new Font("Times New Roman", 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label.Location = new Point(x, y);
            label.Margin = new Padding(1, 0, 1, 0);
            label.Name = name;
            label.Size = new Size(31, 22);
            label.TabIndex = 21;
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleCenter;
            // All address cells share this Click handler and are added to groupBox2. A cell
            // created here needs no further step to appear in the grid.
            label.Click += new EventHandler(label254_Click);
            // groupBox2 must already exist when this runs, which is why InitializeComponent
            // constructs it before the first call.
            groupBox2.Controls.Add(label);
            // The caller stores the result in a field, and _adrDisp reaches the cell only through
            // that field.
            return label;
        }

        /// <summary>
        /// Create a legend color label
        /// </summary>
        /// <param name="label">Target label</param>
        /// <param name="name">Control name</param>
        /// <param name="backColor">Legend color</param>
        /// <param name="x">Left position</param>
        private void SetupLegendColor(Label label, string name, Color backColor, int x)
        {
            // The caller supplies a label it has already constructed and added to panel1. This
            // method sets only its appearance and places it at y 10 with no text.
            label.BackColor = backColor;
            label.BorderStyle = BorderStyle.FixedSingle;
            label.Font = new Font("Proxy 1", 6.75f);
            label.Location = new Point(x, 10);
            label.Margin = new Padding(1, 0, 1, 0);
            label.Name = name;
            label.Size = new Size(33, 22);
            label.TabIndex = 21;
            label.TextAlign = ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Create a legend comment label
        /// </summary>
        /// <param name="label">Target label</param>
        /// <param name="name">Control name</param>
        /// <param name="x">Left position</param>
        /// <param name="width">Width</param>
        /// <param name="text">Comment text</param>
        private void SetupLegendComment(Label label, string name, int x, int width, string text)
        {
            // With AutoSize on, the label resizes to fit its text, so width acts only as a
            // starting value.
            label.AutoSize = true;
            label.Location = new Point(x, 16);
            label.Margin = new Padding(4, 0, 4, 0);
            label.Name = name;
            label.Size = new Size(width, 15);
            label.TabIndex = 22;
            label.Text = text;
        }

        /// <summary>
        /// Every control is constructed before any is configured, because CreateAddressLabel adds
        /// to groupBox2 and the Setup helpers fill labels that must already exist. The address grid
        /// has 32 columns from x 23 to 983 and 8 rows from y 60 to 209. A cell's text is row * 32 +
        /// column + 1, counting from zero, whatever its name, so x 487, y 60 (column 15, row 0)
        /// shows "16". The slot at x 983, y 209 has no label, and label254 ("255") is hidden.
        /// groupBox2 to groupBox4 and both Update buttons start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            progressBar1 = new ProgressBar();
            groupBox2 = new GroupBox();
            panel1 = new Panel();
            label_color3_comment = new Label();
            label_color1 = new Label();
            label_color2_comment = new Label();
            label_color3 = new Label();
            label_color1_comment = new Label();
            label_color2 = new Label();
            label5 = new Label();
            comboBox_iplist = new ComboBox();
            groupBox1 = new GroupBox();
            cmbox_GatewayIpAddress = new ComboBox();
            btn_Discovery = new Button();
            btn_Close = new Button();
            groupBox3 = new GroupBox();
            button_nxp_uppdate = new Button();
            button_nxp_file = new Button();
            textBox_nxp = new TextBox();
            groupBox4 = new GroupBox();
            button_r8_file = new Button();
            button_r8_update = new Button();
            textBox_r8 = new TextBox();
            openFileDialog1 = new OpenFileDialog();
            backgroundWorker1 = new BackgroundWorker();
            groupBox2.SuspendLayout();
            panel1.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            SuspendLayout();

            // progressBar1
            progressBar1.Location = new Point(68, 462);
            progressBar1.Margin = new Padding(4);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(853, 29);
            progressBar1.TabIndex = 20;

            // groupBox2 : network status grid
            groupBox2.Controls.Add(panel1);
            label254 = CreateAddressLabel("label254", 952, 209, "255");
            label254.Visible = false;
            label5.AutoSize = true;
            label5.Location = new Point(32, 30);
            label5.Margin = new Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new Size(106, 15);
            label5.TabIndex = 2;
            label5.Text = "Select Network";
            groupBox2.Controls.Add(label5);
            label256 = CreateAddressLabel("label256", 735, 209, "248");
            label224 = CreateAddressLabel("label224", 735, 188, "216");
            label192 = CreateAddressLabel("label192", 735, 166, "184");
            label160 = CreateAddressLabel("label160", 735, 145, "152");
            label128 = CreateAddressLabel("label128", 735, 124, "120");
            label96 = CreateAddressLabel("label96", 735, 102, "88");
            label64 = CreateAddressLabel("label64", 735, 81, "56");
            label32 = CreateAddressLabel("label32", 735, 60, "24");
            comboBox_iplist.FormattingEnabled = true;
            comboBox_iplist.Location = new Point(160, 25);
            comboBox_iplist.Margin = new Padding(4);
            comboBox_iplist.Name = "comboBox_iplist";
            comboBox_iplist.Size = new Size(160, 23);
            comboBox_iplist.TabIndex = 1;
            comboBox_iplist.SelectedIndexChanged += new EventHandler(comboBox_iplist_SelectedIndexChanged);
            comboBox_iplist.Enter += new EventHandler(cmbox_GatewayIpAddress_Enter);
            comboBox_iplist.Leave += new EventHandler(cmbox_GatewayIpAddress_Leave);
            groupBox2.Controls.Add(comboBox_iplist);
            label255 = CreateAddressLabel("label255", 487, 209, "240");
            label223 = CreateAddressLabel("label223", 487, 188, "208");
            label191 = CreateAddressLabel("label191", 487, 166, "176");
            label159 = CreateAddressLabel("label159", 487, 145, "144");
            label127 = CreateAddressLabel("label127", 487, 124, "112");
            label95 = CreateAddressLabel("label95", 487, 102, "80");
            label63 = CreateAddressLabel("label63", 487, 81, "48");
            label17 = CreateAddressLabel("label17", 487, 60, "16");
            label222 = CreateAddressLabel("label222", 952, 188, "223");
            label190 = CreateAddressLabel("label190", 952, 166, "191");
            label158 = CreateAddressLabel("label158", 952, 145, "159");
            label126 = CreateAddressLabel("label126", 952, 124, "127");
            label94 = CreateAddressLabel("label94", 952, 102, "95");
            label62 = CreateAddressLabel("label62", 952, 81, "63");
            label31 = CreateAddressLabel("label31", 952, 60, "31");
            label253 = CreateAddressLabel("label253", 239, 209, "232");
            label221 = CreateAddressLabel("label221", 239, 188, "200");
            label189 = CreateAddressLabel("label189", 239, 166, "168");
            label157 = CreateAddressLabel("label157", 239, 145, "136");
            label125 = CreateAddressLabel("label125", 239, 124, "104");
            label93 = CreateAddressLabel("label93", 239, 102, "72");
            label61 = CreateAddressLabel("label61", 239, 81, "40");
            label9 = CreateAddressLabel("label9", 239, 60, "8");
            label252 = CreateAddressLabel("label252", 704, 209, "247");
            label220 = CreateAddressLabel("label220", 704, 188, "215");
            label188 = CreateAddressLabel("label188", 704, 166, "183");
            label156 = CreateAddressLabel("label156", 704, 145, "151");
            label124 = CreateAddressLabel("label124", 704, 124, "119");
            label92 = CreateAddressLabel("label92", 704, 102, "87");
            label60 = CreateAddressLabel("label60", 704, 81, "55");
            label30 = CreateAddressLabel("label30", 704, 60, "23");
            label251 = CreateAddressLabel("label251", 456, 209, "239");
            label219 = CreateAddressLabel("label219", 456, 188, "207");
            label187 = CreateAddressLabel("label187", 456, 166, "175");
            label155 = CreateAddressLabel("label155", 456, 145, "143");
            label123 = CreateAddressLabel("label123", 456, 124, "111");
            label91 = CreateAddressLabel("label91", 456, 102, "79");
            label59 = CreateAddressLabel("label59", 456, 81, "47");
            label16 = CreateAddressLabel("label16", 456, 60, "15");
            label250 = CreateAddressLabel("label250", 921, 209, "254");
            label218 = CreateAddressLabel("label218", 921, 188, "222");
            label218.Margin = new Padding(0);
            label186 = CreateAddressLabel("label186", 921, 166, "190");
            label154 = CreateAddressLabel("label154", 921, 145, "158");
            label122 = CreateAddressLabel("label122", 921, 124, "126");
            label90 = CreateAddressLabel("label90", 921, 102, "94");
            label58 = CreateAddressLabel("label58", 921, 81, "62");
            label29 = CreateAddressLabel("label29", 921, 60, "30");
            label249 = CreateAddressLabel("label249", 208, 209, "231");
            label217 = CreateAddressLabel("label217", 208, 188, "199");
            label185 = CreateAddressLabel("label185", 208, 166, "167");
            label153 = CreateAddressLabel("label153", 208, 145, "135");
            label121 = CreateAddressLabel("label121", 208, 124, "103");
            label89 = CreateAddressLabel("label89", 208, 102, "71");
            label57 = CreateAddressLabel("label57", 208, 81, "39");
            label8 = CreateAddressLabel("label8", 208, 60, "7");
            label248 = CreateAddressLabel("label248", 673, 209, "246");
            label216 = CreateAddressLabel("label216", 673, 188, "214");
            label184 = CreateAddressLabel("label184", 673, 166, "182");
            label152 = CreateAddressLabel("label152", 673, 145, "150");
            label120 = CreateAddressLabel("label120", 673, 124, "118");
            label88 = CreateAddressLabel("label88", 673, 102, "86");
            label56 = CreateAddressLabel("label56", 673, 81, "54");
            label28 = CreateAddressLabel("label28", 673, 60, "22");
            label247 = CreateAddressLabel("label247", 425, 209, "238");
            label215 = CreateAddressLabel("label215", 425, 188, "206");
            label183 = CreateAddressLabel("label183", 425, 166, "174");
            label151 = CreateAddressLabel("label151", 425, 145, "142");
            label119 = CreateAddressLabel("label119", 425, 124, "110");
            label87 = CreateAddressLabel("label87", 425, 102, "78");
            label55 = CreateAddressLabel("label55", 425, 81, "46");
            label15 = CreateAddressLabel("label15", 425, 60, "14");
            label246 = CreateAddressLabel("label246", 890, 209, "253");
            label214 = CreateAddressLabel("label214", 890, 188, "221");
            label182 = CreateAddressLabel("label182", 890, 166, "189");
            label150 = CreateAddressLabel("label150", 890, 145, "157");
            label118 = CreateAddressLabel("label118", 890, 124, "125");
            label86 = CreateAddressLabel("label86", 890, 102, "93");
            label54 = CreateAddressLabel("label54", 890, 81, "61");
            label27 = CreateAddressLabel("label27", 890, 60, "29");
            label245 = CreateAddressLabel("label245", 177, 209, "230");
            label213 = CreateAddressLabel("label213", 177, 188, "198");
            label181 = CreateAddressLabel("label181", 177, 166, "166");
            label149 = CreateAddressLabel("label149", 177, 145, "134");
            label117 = CreateAddressLabel("label117", 177, 124, "102");
            label85 = CreateAddressLabel("label85", 177, 102, "70");
            label53 = CreateAddressLabel("label53", 177, 81, "38");
            label7 = CreateAddressLabel("label7", 177, 60, "6");
            label244 = CreateAddressLabel("label244", 642, 209, "245");
            label212 = CreateAddressLabel("label212", 642, 188, "213");
            label180 = CreateAddressLabel("label180", 642, 166, "181");
            label148 = CreateAddressLabel("label148", 642, 145, "149");
            label116 = CreateAddressLabel("label116", 642, 124, "117");
            label84 = CreateAddressLabel("label84", 642, 102, "85");
            label52 = CreateAddressLabel("label52", 642, 81, "53");
            label26 = CreateAddressLabel("label26", 642, 60, "21");
            label243 = CreateAddressLabel("label243", 394, 209, "237");
            label211 = CreateAddressLabel("label211", 394, 188, "205");
            label179 = CreateAddressLabel("label179", 394, 166, "173");
            label147 = CreateAddressLabel("label147", 394, 145, "141");
            label115 = CreateAddressLabel("label115", 394, 124, "109");
            label83 = CreateAddressLabel("label83", 394, 102, "77");
            label51 = CreateAddressLabel("label51", 394, 81, "45");
            label14 = CreateAddressLabel("label14", 394, 60, "13");
            label242 = CreateAddressLabel("label242", 859, 209, "252");
            label210 = CreateAddressLabel("label210", 859, 188, "220");
            label178 = CreateAddressLabel("label178", 859, 166, "188");
            label146 = CreateAddressLabel("label146", 859, 145, "156");
            label114 = CreateAddressLabel("label114", 859, 124, "124");
            label82 = CreateAddressLabel("label82", 859, 102, "92");
            label50 = CreateAddressLabel("label50", 859, 81, "60");
            label25 = CreateAddressLabel("label25", 859, 60, "28");
            label241 = CreateAddressLabel("label241", 146, 209, "229");
            label209 = CreateAddressLabel("label209", 146, 188, "197");
            label177 = CreateAddressLabel("label177", 146, 166, "165");
            label145 = CreateAddressLabel("label145", 146, 145, "133");
            label113 = CreateAddressLabel("label113", 146, 124, "101");
            label81 = CreateAddressLabel("label81", 146, 102, "69");
            label49 = CreateAddressLabel("label49", 146, 81, "37");
            label6 = CreateAddressLabel("label6", 146, 60, "5");
            label240 = CreateAddressLabel("label240", 611, 209, "244");
            label208 = CreateAddressLabel("label208", 611, 188, "212");
            label176 = CreateAddressLabel("label176", 611, 166, "180");
            label144 = CreateAddressLabel("label144", 611, 145, "148");
            label112 = CreateAddressLabel("label112", 611, 124, "116");
            label80 = CreateAddressLabel("label80", 611, 102, "84");
            label48 = CreateAddressLabel("label48", 611, 81, "52");
            label24 = CreateAddressLabel("label24", 611, 60, "20");
            label239 = CreateAddressLabel("label239", 363, 209, "236");
            label207 = CreateAddressLabel("label207", 363, 188, "204");
            label175 = CreateAddressLabel("label175", 363, 166, "172");
            label143 = CreateAddressLabel("label143", 363, 145, "140");
            label111 = CreateAddressLabel("label111", 363, 124, "108");
            label79 = CreateAddressLabel("label79", 363, 102, "76");
            label47 = CreateAddressLabel("label47", 363, 81, "44");
            label13 = CreateAddressLabel("label13", 363, 60, "12");
            label238 = CreateAddressLabel("label238", 828, 209, "251");
            label206 = CreateAddressLabel("label206", 828, 188, "219");
            label174 = CreateAddressLabel("label174", 828, 166, "187");
            label142 = CreateAddressLabel("label142", 828, 145, "155");
            label110 = CreateAddressLabel("label110", 828, 124, "123");
            label78 = CreateAddressLabel("label78", 828, 102, "91");
            label46 = CreateAddressLabel("label46", 828, 81, "59");
            label23 = CreateAddressLabel("label23", 828, 60, "27");
            label237 = CreateAddressLabel("label237", 115, 209, "228");
            label205 = CreateAddressLabel("label205", 115, 188, "196");
            label173 = CreateAddressLabel("label173", 115, 166, "164");
            label141 = CreateAddressLabel("label141", 115, 145, "132");
            label109 = CreateAddressLabel("label109", 115, 124, "100");
            label77 = CreateAddressLabel("label77", 115, 102, "68");
            label45 = CreateAddressLabel("label45", 115, 81, "36");
            label4 = CreateAddressLabel("label4", 115, 60, "4");
            label236 = CreateAddressLabel("label236", 580, 209, "243");
            label204 = CreateAddressLabel("label204", 580, 188, "211");
            label172 = CreateAddressLabel("label172", 580, 166, "179");
            label140 = CreateAddressLabel("label140", 580, 145, "147");
            label108 = CreateAddressLabel("label108", 580, 124, "115");
            label76 = CreateAddressLabel("label76", 580, 102, "83");
            label44 = CreateAddressLabel("label44", 580, 81, "51");
            label22 = CreateAddressLabel("label22", 580, 60, "19");
            label235 = CreateAddressLabel("label235", 332, 209, "235");
            label203 = CreateAddressLabel("label203", 332, 188, "203");
            label171 = CreateAddressLabel("label171", 332, 166, "171");
            label139 = CreateAddressLabel("label139", 332, 145, "139");
            label107 = CreateAddressLabel("label107", 332, 124, "107");
            label75 = CreateAddressLabel("label75", 332, 102, "75");
            label43 = CreateAddressLabel("label43", 332, 81, "43");
            label12 = CreateAddressLabel("label12", 332, 60, "11");
            label234 = CreateAddressLabel("label234", 797, 209, "250");
            label202 = CreateAddressLabel("label202", 797, 188, "218");
            label170 = CreateAddressLabel("label170", 797, 166, "186");
            label138 = CreateAddressLabel("label138", 797, 145, "154");
            label106 = CreateAddressLabel("label106", 797, 124, "122");
            label74 = CreateAddressLabel("label74", 797, 102, "90");
            label42 = CreateAddressLabel("label42", 797, 81, "58");
            label21 = CreateAddressLabel("label21", 797, 60, "26");
            label233 = CreateAddressLabel("label233", 84, 209, "227");
            label201 = CreateAddressLabel("label201", 84, 188, "195");
            label169 = CreateAddressLabel("label169", 84, 166, "163");
            label137 = CreateAddressLabel("label137", 84, 145, "131");
            label105 = CreateAddressLabel("label105", 84, 124, "99");
            label73 = CreateAddressLabel("label73", 84, 102, "67");
            label41 = CreateAddressLabel("label41", 84, 81, "35");
            label3 = CreateAddressLabel("label3", 84, 60, "3");
            label232 = CreateAddressLabel("label232", 549, 209, "242");
            label200 = CreateAddressLabel("label200", 549, 188, "210");
            label168 = CreateAddressLabel("label168", 549, 166, "178");
            label136 = CreateAddressLabel("label136", 549, 145, "146");
            label104 = CreateAddressLabel("label104", 549, 124, "114");
            label72 = CreateAddressLabel("label72", 549, 102, "82");
            label40 = CreateAddressLabel("label40", 549, 81, "50");
            label20 = CreateAddressLabel("label20", 549, 60, "18");
            label231 = CreateAddressLabel("label231", 301, 209, "234");
            label199 = CreateAddressLabel("label199", 301, 188, "202");
            label167 = CreateAddressLabel("label167", 301, 166, "170");
            label135 = CreateAddressLabel("label135", 301, 145, "138");
            label103 = CreateAddressLabel("label103", 301, 124, "106");
            label71 = CreateAddressLabel("label71", 301, 102, "74");
            label39 = CreateAddressLabel("label39", 301, 81, "42");
            label11 = CreateAddressLabel("label11", 301, 60, "10");
            label230 = CreateAddressLabel("label230", 766, 209, "249");
            label198 = CreateAddressLabel("label198", 766, 188, "217");
            label166 = CreateAddressLabel("label166", 766, 166, "185");
            label134 = CreateAddressLabel("label134", 766, 145, "153");
            label102 = CreateAddressLabel("label102", 766, 124, "121");
            label70 = CreateAddressLabel("label70", 766, 102, "89");
            label38 = CreateAddressLabel("label38", 766, 81, "57");
            label19 = CreateAddressLabel("label19", 766, 60, "25");
            label229 = CreateAddressLabel("label229", 53, 209, "226");
            label197 = CreateAddressLabel("label197", 53, 188, "194");
            label165 = CreateAddressLabel("label165", 53, 166, "162");
            label133 = CreateAddressLabel("label133", 53, 145, "130");
            label101 = CreateAddressLabel("label101", 53, 124, "98");
            label69 = CreateAddressLabel("label69", 53, 102, "66");
            label37 = CreateAddressLabel("label37", 53, 81, "34");
            label2 = CreateAddressLabel("label2", 53, 60, "2");
            label228 = CreateAddressLabel("label228", 518, 209, "241");
            label196 = CreateAddressLabel("label196", 518, 188, "209");
            label164 = CreateAddressLabel("label164", 518, 166, "177");
            label132 = CreateAddressLabel("label132", 518, 145, "145");
            label100 = CreateAddressLabel("label100", 518, 124, "113");
            label68 = CreateAddressLabel("label68", 518, 102, "81");
            label36 = CreateAddressLabel("label36", 518, 81, "49");
            label18 = CreateAddressLabel("label18", 518, 60, "17");
            label227 = CreateAddressLabel("label227", 270, 209, "233");
            label195 = CreateAddressLabel("label195", 270, 188, "201");
            label163 = CreateAddressLabel("label163", 270, 166, "169");
            label131 = CreateAddressLabel("label131", 270, 145, "137");
            label99 = CreateAddressLabel("label99", 270, 124, "105");
            label67 = CreateAddressLabel("label67", 270, 102, "73");
            label35 = CreateAddressLabel("label35", 270, 81, "41");
            label10 = CreateAddressLabel("label10", 270, 60, "9");
            label226 = CreateAddressLabel("label226", 23, 209, "225");
            label194 = CreateAddressLabel("label194", 23, 188, "193");
            label162 = CreateAddressLabel("label162", 23, 166, "161");
            label130 = CreateAddressLabel("label130", 23, 145, "129");
            label98 = CreateAddressLabel("label98", 23, 124, "97");
            label66 = CreateAddressLabel("label66", 23, 102, "65");
            label34 = CreateAddressLabel("label34", 23, 81, "33");
            label1 = CreateAddressLabel("label1", 23, 60, "1");
            label225 = CreateAddressLabel("label225", 983, 188, "224");
            label193 = CreateAddressLabel("label193", 983, 166, "192");
            label161 = CreateAddressLabel("label161", 983, 145, "160");
            label129 = CreateAddressLabel("label129", 983, 124, "128");
            label97 = CreateAddressLabel("label97", 983, 102, "96");
            label65 = CreateAddressLabel("label65", 983, 81, "64");
            label33 = CreateAddressLabel("label33", 983, 60, "32");
            groupBox2.Enabled = false;
            groupBox2.Location = new Point(36, 202);
            groupBox2.Margin = new Padding(4);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(4);
            groupBox2.Size = new Size(1035, 250);
            groupBox2.TabIndex = 19;
            groupBox2.TabStop = false;
            groupBox2.Text = "Network Status";

            // panel1 : color legend
            panel1.Controls.Add(label_color3_comment);
            panel1.Controls.Add(label_color1);
            panel1.Controls.Add(label_color2_comment);
            panel1.Controls.Add(label_color3);
            panel1.Controls.Add(label_color1_comment);
            panel1.Controls.Add(label_color2);
            panel1.Location = new Point(437, 16);
            panel1.Margin = new Padding(4);
            panel1.Name = "panel1";
            panel1.Size = new Size(580, 40);
            panel1.TabIndex = 22;
            SetupLegendComment(label_color3_comment, "label_color3_comment", 459, 80, "Disconnect");
            SetupLegendColor(label_color1, "label_color1", Color.CornflowerBlue, 11);
            SetupLegendComment(label_color2_comment, "label_color2_comment", 245, 144, "Connect (No Update)");
            SetupLegendColor(label_color3, "label_color3", Color.DarkGray, 416);
            SetupLegendComment(label_color1_comment, "label_color1_comment", 51, 121, "Connect (Update)");
            SetupLegendColor(label_color2, "label_color2", SystemColors.Window, 203);

            // groupBox1
            groupBox1.Controls.Add(cmbox_GatewayIpAddress);
            groupBox1.Controls.Add(btn_Discovery);
            groupBox1.Location = new Point(32, 30);
            groupBox1.Margin = new Padding(4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(4);
            groupBox1.Size = new Size(220, 140);
            groupBox1.TabIndex = 18;
            groupBox1.TabStop = false;
            groupBox1.Text = "IP Address";

            // cmbox_GatewayIpAddress
            cmbox_GatewayIpAddress.FormattingEnabled = true;
            cmbox_GatewayIpAddress.Location = new Point(32, 40);
            cmbox_GatewayIpAddress.Margin = new Padding(4);
            cmbox_GatewayIpAddress.Name = "cmbox_GatewayIpAddress";
            cmbox_GatewayIpAddress.Size = new Size(160, 23);
            cmbox_GatewayIpAddress.TabIndex = 3;
            cmbox_GatewayIpAddress.Enter += new EventHandler(cmbox_GatewayIpAddress_Enter);
            cmbox_GatewayIpAddress.Leave += new EventHandler(cmbox_GatewayIpAddress_Leave);

            // btn_Discovery
            btn_Discovery.Location = new Point(53, 90);
            btn_Discovery.Margin = new Padding(4);
            btn_Discovery.Name = "btn_Discovery";
            btn_Discovery.Size = new Size(117, 30);
            btn_Discovery.TabIndex = 6;
            btn_Discovery.Text = "Discovery";
            btn_Discovery.UseVisualStyleBackColor = true;
            btn_Discovery.Click += new EventHandler(btn_Discovery_Click);

            // btn_Close
            btn_Close.DialogResult = DialogResult.Cancel;
            btn_Close.Location = new Point(964, 462);
            btn_Close.Margin = new Padding(4);
            btn_Close.Name = "btn_Close";
            btn_Close.Size = new Size(100, 29);
            btn_Close.TabIndex = 17;
            btn_Close.Text = "Close";
            btn_Close.UseVisualStyleBackColor = true;
            btn_Close.Click += new EventHandler(btn_Close_Click);

            // groupBox3
            groupBox3.Controls.Add(button_nxp_uppdate);
            groupBox3.Controls.Add(button_nxp_file);
            groupBox3.Controls.Add(textBox_nxp);
            groupBox3.Enabled = false;
            groupBox3.Location = new Point(267, 20);
            groupBox3.Margin = new Padding(4);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new Padding(4);
            groupBox3.Size = new Size(651, 80);
            groupBox3.TabIndex = 21;
            groupBox3.TabStop = false;
            groupBox3.Text = "Control Firmware";

            // button_nxp_uppdate
            button_nxp_uppdate.Enabled = false;
            button_nxp_uppdate.Location = new Point(533, 20);
            button_nxp_uppdate.Margin = new Padding(4);
            button_nxp_uppdate.Name = "button_nxp_uppdate";
            button_nxp_uppdate.Size = new Size(100, 40);
            button_nxp_uppdate.TabIndex = 2;
            button_nxp_uppdate.Text = "Update";
            button_nxp_uppdate.UseVisualStyleBackColor = true;
            button_nxp_uppdate.Click += new EventHandler(button_nxp_uppdate_Click);

            // button_nxp_file
            button_nxp_file.Location = new Point(469, 28);
            button_nxp_file.Margin = new Padding(4);
            button_nxp_file.Name = "button_nxp_file";
            button_nxp_file.Size = new Size(32, 29);
            button_nxp_file.TabIndex = 1;
            button_nxp_file.Text = "-";
            button_nxp_file.UseVisualStyleBackColor = true;
            button_nxp_file.Click += new EventHandler(button_nxp_file_Click);

            // textBox_nxp
            textBox_nxp.BackColor = SystemColors.Window;
            textBox_nxp.Location = new Point(21, 31);
            textBox_nxp.Margin = new Padding(4);
            textBox_nxp.Name = "textBox_nxp";
            textBox_nxp.ReadOnly = true;
            textBox_nxp.Size = new Size(436, 22);
            textBox_nxp.TabIndex = 0;

            // groupBox4
            groupBox4.Controls.Add(button_r8_file);
            groupBox4.Controls.Add(button_r8_update);
            groupBox4.Controls.Add(textBox_r8);
            groupBox4.Enabled = false;
            groupBox4.Location = new Point(267, 110);
            groupBox4.Margin = new Padding(4);
            groupBox4.Name = "groupBox4";
            groupBox4.Padding = new Padding(4);
            groupBox4.Size = new Size(651, 80);
            groupBox4.TabIndex = 21;
            groupBox4.TabStop = false;
            groupBox4.Text = "Motor Firmware";

            // button_r8_file
            button_r8_file.Location = new Point(469, 28);
            button_r8_file.Margin = new Padding(4);
            button_r8_file.Name = "button_r8_file";
            button_r8_file.Size = new Size(32, 29);
            button_r8_file.TabIndex = 1;
            button_r8_file.Text = "-";
            button_r8_file.UseVisualStyleBackColor = true;
            button_r8_file.Click += new EventHandler(button_r8_file_Click);

            // button_r8_update
            button_r8_update.Enabled = false;
            button_r8_update.Location = new Point(533, 20);
            button_r8_update.Margin = new Padding(4);
            button_r8_update.Name = "button_r8_update";
            button_r8_update.Size = new Size(100, 40);
            button_r8_update.TabIndex = 2;
            button_r8_update.Text = "Update";
            button_r8_update.UseVisualStyleBackColor = true;
            button_r8_update.Click += new EventHandler(button_r8_update_Click);

            // textBox_r8
            textBox_r8.BackColor = SystemColors.Window;
            textBox_r8.Location = new Point(21, 31);
            textBox_r8.Margin = new Padding(4);
            textBox_r8.Name = "textBox_r8";
            textBox_r8.ReadOnly = true;
            textBox_r8.Size = new Size(436, 22);
            textBox_r8.TabIndex = 0;

            // openFileDialog1
            openFileDialog1.Filter = "bin file|*.bin";

            // backgroundWorker1
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);

            // frmFirmwareUpdate
            AutoScaleDimensions = new SizeF(8f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1096, 514);
            Controls.Add(groupBox4);
            Controls.Add(groupBox3);
            Controls.Add(progressBar1);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(btn_Close);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Margin = new Padding(4);
            Name = "frmFirmwareUpdate";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Firmware Update";
            FormClosing += new FormClosingEventHandler(frmFirmwareUpdate_FormClosing);
            FormClosed += new FormClosedEventHandler(frmFirmwareUpdate_FormClosed);
            Load += new EventHandler(frmFirmwareUpdate_Load);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
