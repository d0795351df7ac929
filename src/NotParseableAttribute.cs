/*
 * Property attribute with a ParsingNotEnabled flag, which stays false unless the one-argument
 * constructor sets it.
 */
using System;

namespace Quaretix.InShop.Modules
{
    [AttributeUsage(AttributeTargets.Property)]    
    public class NotParseableAttribute : Attribute
    {
        public bool ParsingNotEnabled = false;
        
        public NotParseableAttribute(bool parsingNotEnabled)
        {
                this.ParsingNotEnabled = parsingNotEnabled;
        }


        public NotParseableAttribute()
        {

        }
    }
}
