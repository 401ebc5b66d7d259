using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xunit;

namespace LDProgrammer.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Byte count and first key of each block, walking param as backgroundWorker1_DoWork and
        /// button_Read1p_Click do.
        /// </summary>
        static int[] Block_Sizes(clsNodeProperty node, out string[] first)
        {
            var size = new int[3];
            first = new string[3];
            int last = 0;
            foreach (var kv in node.param)
            {
                clsItem item = kv.Value;
                int block = item.OD <= 11 ? 0 : item.OD == 30 ? 1 : (0x10 <= item.OD && item.OD <= 0x13) ? 2 : -1;
                Assert.True(block >= last, kv.Key + " comes after a later block");
                Assert.Equal(item.OD.ToString("00") + "-" + item.SubIndex.ToString("00"), kv.Key);
                Assert.Contains(item.Length, new[] { 1, 2, 4 });
                if (first[block] == null) first[block] = kv.Key;
                size[block] += item.Length;
                last = block;
            }
            return size;
        }

        [Fact]
        public void Param_Is_In_Device_Order_And_Block3_Is_288_Bytes()
        {
            for (int series = 1; series <= 3; series++)
            {
                var node = new clsNodeProperty(series);
                string[] first;
                int[] size = Block_Sizes(node, out first);
                Assert.Equal(new[] { "01-01", "30-01", "16-01" }, first);
                Assert.Equal(288, size[2]);           // the read path wants 4 + 288 = 292
                Assert.Equal(4 * 73, 4 + size[2]);
                Assert.Equal(201, size[0]);
                Assert.Equal(43, size[1]);
                Assert.Equal((ulong)series, node.param["30-32"].value);
            }
        }

        [Fact]
        public void Every_Key_The_Dialogs_Use_Exists()
        {
            var keys = new List<string>();
            Action<int, int, int> range = (od, from, to) => { for (int s = from; s <= to; s++) keys.Add(od.ToString("00") + "-" + s.ToString("00")); };
            range(1, 1, 4); range(2, 1, 2); range(2, 21, 22); range(3, 1, 7); range(3, 21, 27);
            range(4, 1, 16); range(4, 21, 36);
            foreach (int od in new[] { 5, 6, 7 }) { range(od, 1, 1); range(od, 21, 21); }
            range(8, 1, 2); range(8, 21, 22); range(9, 1, 4); range(9, 21, 24); range(10, 1, 2); range(11, 1, 21);
            range(16, 1, 64); range(17, 1, 64); range(18, 1, 16); range(19, 1, 2);
            range(30, 1, 6); range(30, 21, 26); range(30, 30, 32);
            var node = new clsNodeProperty(1);
            Assert.All(keys, k => Assert.True(node.param.ContainsKey(k), k));
        }

        /// <summary>
        /// The defaults fit the dialog: every combo of frmProperty.Init shows its stored value, the
        /// speeds pass Error_Check's limits and the thermal set is not below its release.
        /// </summary>
        [Fact]
        public void Defaults_Fit_The_Combos_And_Error_Check()
        {
            var node = new clsNodeProperty(1);
            var combos = new List<Tuple<int, int, clsItemList.Type>>();
            foreach (int b in new[] { 0, 20 })
            {
                combos.Add(Tuple.Create(2, 1 + b, clsItemList.Type.dark_light));
                combos.Add(Tuple.Create(2, 2 + b, clsItemList.Type.dark_light));
                var motor = new[] { clsItemList.Type.MotorType, clsItemList.Type.Direction, clsItemList.Type.Enable_Disable,
                    clsItemList.Type.Gear, clsItemList.Type.EMBrake, clsItemList.Type.Brake, clsItemList.Type.Motor_port_type };
                for (int i = 0; i < 7; i++) combos.Add(Tuple.Create(3, 1 + i + b, motor[i]));
                combos.Add(Tuple.Create(5, 1 + b, clsItemList.Type.MotorLockTime));
                combos.Add(Tuple.Create(6, 1 + b, clsItemList.Type.ServoCurrentLimit));
                combos.Add(Tuple.Create(7, 1 + b, clsItemList.Type.CurrentLimit));
                combos.Add(Tuple.Create(8, 1 + b, clsItemList.Type.PCBDetection));
                combos.Add(Tuple.Create(8, 2 + b, clsItemList.Type.PCBRelease));
            }
            var selected = new Dictionary<string, int>();
            foreach (var c in combos)
            {
                string key = c.Item1.ToString("00") + "-" + c.Item2.ToString("00");
                var cmb = new excombobox(c.Item1, c.Item2, 1, c.Item3, new Size(80, 20));
                Assert.True(cmb.Set_item((int)node.param[key].value), key);
                Assert.Equal(node.param[key].value, cmb.Get_Value());
                selected[key] = cmb.SelectedIndex;
            }
            Assert.Equal(0UL, node.param["03-03"].value);
            foreach (string k in new[] { "09-01", "09-02", "09-03", "09-04", "09-21", "09-22", "09-23", "09-24" })
                Assert.InRange(node.param[k].value, 600UL, 6000UL);
            Assert.True(selected["08-01"] >= selected["08-02"]);
            Assert.True(selected["08-21"] >= selected["08-22"]);
        }
    }
}
