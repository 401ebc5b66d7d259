using System;
using System.Collections.Generic;

namespace LDProgrammer
{
    public class clsItemList
    {
        public enum Type { dark_light, MotorType, Direction, Enable_Disable, Gear, EMBrake, Brake, Motor_port_type, MotorLockTime, ServoCurrentLimit, CurrentLimit, PCBDetection, PCBRelease }
        public enum Func { FB }
    }
}
