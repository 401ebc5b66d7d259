using System;

namespace LDProgrammer
{
    public class Monitorclass
    {
        public static bool ping(string ip) { return false; }
        public static bool ping_once(string ip) { return false; }
    }
}
