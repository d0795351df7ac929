/*
 * Property attribute naming a ParseType for the property; the parameterless constructor leaves it
 * at ParseType.TEXT.
 */
using System;

namespace Quaretix.InShop.Modules
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ParsingTypeAttribute : Attribute
    {
        public ParseType ParseType = ParseType.TEXT;


        public ParsingTypeAttribute(ParseType parsetype)
        {
                 this.ParseType = parsetype;
        }

        public ParsingTypeAttribute()
        {
        }
    }
}
