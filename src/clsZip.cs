using System;

namespace LDProgrammer
{
    public class clsZip
    {
        public static bool Decompression(string zip, string file, string password) { return false; }
    }
}
