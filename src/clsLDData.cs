using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LDProgrammer
{
    /// <summary>
    /// One ladder logic. Nodes keep it as a BinaryFormatter image.
    /// </summary>
    [Serializable]
    public class clsLDData
    {
        public string Name = "";
        public DateTime created_date;
        public DateTime build_date;
        public int logic_size;
        public string writer_name = "";
        public List<lien_parmeter> Logic_param = new List<lien_parmeter>();
        public string[] Comment_T = new string[64];
        public string[] Comment_C = new string[64];
        public string[] Comment_PC = new string[16];
    }

    /// <summary>
    /// One rung; index 9 is the output.
    /// </summary>
    [Serializable]
    public class lien_parmeter
    {
        public block_parm[] lien_parm = new block_parm[10];

        public lien_parmeter()
        {
            for (int i = 0; i < lien_parm.Length; i++)
            {
                lien_parm[i] = new block_parm();
            }
        }
    }

    [Serializable]
    public class block_parm
    {
        public clsItemList.Func mode;
        public string label = "";
        public string label2 = "";
    }

    /// <summary>
    /// Lets a logic backup read from a node build only the types of a logic; any other type in
    /// the image stops the reading.
    /// </summary>
    public class clsLDDataBinder : SerializationBinder
    {
        static readonly Type[] types = { typeof(clsLDData), typeof(List<lien_parmeter>), typeof(lien_parmeter), typeof(lien_parmeter[]),
            typeof(block_parm), typeof(block_parm[]), typeof(clsItemList.Func) };

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (Array.IndexOf(types, type) < 0)
            {
                throw new SerializationException("Not a logic type: " + typeName);
            }
            return type;
        }
    }
}
