using System;
using System.Collections.Generic;

namespace LDProgrammer
{
    /// <summary>
    /// One IB-E node: its addresses, its logic and its parameters.
    /// param is keyed "II-SS" (two-digit decimal OD and sub-index, e.g. "16-01") and enumerates in
    /// the device's order, which is the order the parameter blocks carry the values big-endian:
    ///   block 1 (OD 1-11)           : 01 error clear, 02 sensors, 03 motor, 04 acc/dec, 05-08
    ///                                 lock time, currents, PCB thermal, 09 rpm, 10 mode, 11 IPs
    ///   block 2 (OD 30, from 30-01)  : gear, diameter, speeds, multicast, acc mode, series
    ///   block 3 (OD 16-19, from 16-01, written as block 7): 64 timers x 2, 64 counters x 1,
    ///                                 16 pulse counters x 4, 8 words x 4 = 288 bytes
    /// </summary>
    public class clsNodeProperty
    {
        public Dictionary<string, clsItem> param = new Dictionary<string, clsItem>();
        public string IP_Address = "";
        public string Network_Address = "";
        public string LogicName = "";
        public string Logic_Name_Old = "";
        public int IBE_Series;
        public int IBE_Series_Old;

        public clsNodeProperty(int ibe_series)
        {
            IBE_Series = ibe_series;
            IBE_Series_Old = ibe_series;

            //---------- block 1 ----------
            // エラー解除方法 (jam, thermal, lock, disconnected)
            Add_Range(1, 1, 4, 1, 0);
            // センサ設定 / センサアラーム設定 (A: 1,2  B: 21,22)
            Add_Range(2, 1, 2, 1, 0);
            Add_Range(2, 21, 2, 1, 0);
            // モータ種別, 回転方向, 補完, ギア段数, メカブレーキ, ブレーキ, モータポート
            ulong[] motor = { 1, 0, 0, 2, 0, 0, 0 };   // FE, CW, Disable, 2-stage, Disable, Servo brake, Motor
            for (int i = 0; i < 7; i++)
            {
                Add(3, 1 + i, 1, motor[i]);
            }
            for (int i = 0; i < 7; i++)
            {
                Add(3, 21 + i, 1, motor[i]);
            }
            // 加減速 (index of the ramp list; 2..4 / 22..24 etc. follow from the first of each 4)
            Add_Range(4, 1, 16, 2, 5);
            Add_Range(4, 21, 16, 2, 5);
            // ロック時間, サーボブレーキ電流, モータ電流制限, 基板温度 (設定 / 解除)
            Add(5, 1, 1, 10);
            Add(5, 21, 1, 10);
            Add(6, 1, 1, 8);
            Add(6, 21, 1, 8);
            Add(7, 1, 1, 16);
            Add(7, 21, 1, 16);
            Add(8, 1, 1, 90);
            Add(8, 2, 1, 80);
            Add(8, 21, 1, 90);
            Add(8, 22, 1, 80);
            // モータ回転数 speed 1-4 [rpm]
            Add_Range(9, 1, 4, 2, 3000);
            Add_Range(9, 21, 4, 2, 3000);
            // マスターIP, モード (0 master, 1 slave, 2 PLC)
            Add(10, 1, 4, 0);
            Add(10, 2, 1, 0);
            // 11-01..07 correspondent, 11-08..14 transmit, 11-15..21 slaves
            Add_Range(11, 1, 21, 4, 0);

            //---------- block 2 ----------
            // ギア比 x100, 径 x10 [mm], 速度 1-4
            Add(30, 1, 2, 1264);
            Add(30, 2, 2, 500);
            Add_Range(30, 3, 4, 4, 3728);
            Add(30, 21, 2, 1264);
            Add(30, 22, 2, 500);
            Add_Range(30, 23, 4, 4, 3728);
            // マルチキャスト, 加減速モード (bit0 A CW .. bit3 B CCW), IBEシリーズ
            Add(30, 30, 1, 0);
            Add(30, 31, 1, 0);
            Add(30, 32, 1, (ulong)ibe_series);

            //---------- block 3 ----------
            // タイマ設定値 (index into the 10 ms / 100 ms lists)
            Add_Range(16, 1, 64, 2, 0);
            // カウンタ設定値 (0-255)
            Add_Range(17, 1, 64, 1, 0);
            // パルスカウンタ設定値 (0-65535)
            Add_Range(18, 1, 16, 4, 0);
            // 19-01 Auto IP, 19-02 Remote IN3, 19-03..08 reserved
            Add_Range(19, 1, 8, 4, 0);
        }

        void Add(int od, int sub, int length, ulong value)
        {
            param.Add(od.ToString("00") + "-" + sub.ToString("00"), new clsItem(od, sub, length, value));
        }

        void Add_Range(int od, int first_sub, int count, int length, ulong value)
        {
            for (int i = 0; i < count; i++)
            {
                Add(od, first_sub + i, length, value);
            }
        }
    }
}
