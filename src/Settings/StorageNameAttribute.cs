/*
 * Attribute carrying a storage name string in its public Name field.
 */
using System;

namespace Quaretix.InShop.Modules.Settings
{
    public class StorageNameAttribute : Attribute
    {
        public string Name;
        public StorageNameAttribute(string name)
        {
            this.Name = name;
        }

    }
}
