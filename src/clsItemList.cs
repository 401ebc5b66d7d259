using System;
using System.Collections.Generic;

namespace LDProgrammer
{
    /// <summary>
    /// The choices of each setting combo: the text shown and the value the node stores.
    /// Every list holds all the texts a combo can ever show; the ones marked as added are not in
    /// the combo at first and are inserted by frmProperty when the motor type or series needs them.
    /// </summary>
    public class clsItemList
    {
        public enum Type { dark_light, MotorType, Direction, Enable_Disable, Gear, EMBrake, Brake, Motor_port_type, MotorLockTime, ServoCurrentLimit, CurrentLimit, PCBDetection, PCBRelease }
        /// <summary>
        /// Function of a ladder block; NOP is an empty block.
        /// </summary>
        public enum Func { NOP, FB }

        public class Item
        {
            public string Text;
            public ulong Value;
            /// <summary>
            /// Not in the combo at first (added by the dialog when it applies).
            /// </summary>
            public bool Added;
            public Item(string text, ulong value, bool added)
            {
                Text = text;
                Value = value;
                Added = added;
            }
        }

        static Dictionary<Type, List<Item>> list_table;

        /// <summary>
        /// Every text of the type with its value, in list order.
        /// </summary>
        public static List<Item> Get_List(Type type)
        {
            if (list_table == null)
            {
                list_table = Make_Table();
            }
            return list_table[type];
        }

        static Dictionary<Type, List<Item>> Make_Table()
        {
            var table = new Dictionary<Type, List<Item>>();
            table[Type.dark_light] = Make("Dark ON", "Light ON");
            // FE/FS/FP are the IBE-01/04 types, FH/KT the 04FT ones; the dialog removes the
            // types the chosen series does not have.
            table[Type.MotorType] = Make("Not Used", "FE", "FS", "FP", "FH", "KT", "Other");
            table[Type.Direction] = Make("CW", "CCW");
            table[Type.Enable_Disable] = Make("Disable", "Enable");
            table[Type.EMBrake] = Make("Disable", "Enable");
            table[Type.Brake] = Make("Servo brake", "Short brake", "Free");
            table[Type.Motor_port_type] = Make("Motor", "I/O");

            // ギア段数: 1-stage(7.5) is added for FE, the fixed ratios for KT.
            table[Type.Gear] = new List<Item> {
                new Item("1-stage", 1, false), new Item("2-stage", 2, false), new Item("3-stage", 3, false),
                new Item("1-stage(7.5)", 4, true), new Item("1-stage(3.0)", 5, true),
                new Item("2-stage(9.0)", 6, true), new Item("3-stage(27.0)", 7, true) };

            // ロック時間 [x0.1 s]: KT takes the first, the other types the second.
            table[Type.MotorLockTime] = new List<Item> { new Item("0.5sec", 5, false), new Item("1.0sec", 10, false) };

            // 電流値 [x0.25 A]: 0.50A-4.00A; 4.25A-7.00A are added for the 04FT series.
            var current = new List<Item>();
            for (int q = 2; q <= 28; q++)
            {
                current.Add(new Item((q * 0.25).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "A", (ulong)q, q > 16));
            }
            table[Type.CurrentLimit] = current;
            table[Type.ServoCurrentLimit] = current.FindAll(x => !x.Added);

            // 基板温度 [deg C]: alarm set and clear list the same temperatures in the same order,
            // because the dialog compares their positions.
            var temp = new List<Item>();
            for (int t = 60; t <= 100; t += 5)
            {
                temp.Add(new Item(t.ToString() + "°C", (ulong)t, false));
            }
            table[Type.PCBDetection] = temp;
            table[Type.PCBRelease] = temp;
            return table;
        }

        /// <summary>
        /// Texts numbered from 0.
        /// </summary>
        static List<Item> Make(params string[] texts)
        {
            var list = new List<Item>();
            for (int i = 0; i < texts.Length; i++)
            {
                list.Add(new Item(texts[i], (ulong)i, false));
            }
            return list;
        }
    }
}
