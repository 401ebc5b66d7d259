using System;
using System.Collections.Generic;

namespace LDProgrammer
{
    public class clsNodeProperty
    {
        public Dictionary<string, clsItem> param = new Dictionary<string, clsItem>();
        public string IP_Address = "";
        public string Network_Address = "";
        public string LogicName = "";
        public string Logic_Name_Old = "";
        public int IBE_Serise;
        public int IBE_Serise_Old;

        public clsNodeProperty(int ibe_series)
        {
            IBE_Serise = ibe_series;
        }
    }
}
