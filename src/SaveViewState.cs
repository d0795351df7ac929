/*
 * Property attribute with a Save flag, which the parameterless constructor leaves at false.
 */
using System;

namespace Quaretix.InShop.Modules
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SaveViewState : Attribute
    {
        public bool Save;

        public SaveViewState(bool save)
        {
            this.Save = save;
        }

        public SaveViewState()
        {
        }
    }
}
