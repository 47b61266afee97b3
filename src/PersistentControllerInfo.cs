using System;
using System.Collections.Generic;

namespace WPFPageSwitch
{
    /// <summary>
    /// What the program remembers of a controller across projects (ReadWrite persists it).
    /// </summary>
    public class PersistentControllerInfo
    {
        internal static Dictionary<uint, PersistentControllerInfo> dictionary = new Dictionary<uint, PersistentControllerInfo>();

        public String Name { get; set; }

        public uint ProductID { get; set; }

        public static PersistentControllerInfo FromID(uint id)
        {
            if (!dictionary.ContainsKey(id))
                dictionary.Add(id, new PersistentControllerInfo());

            return dictionary[id];
        }
    }
}
