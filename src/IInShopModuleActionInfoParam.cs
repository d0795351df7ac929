/*
 * Settable metadata for one action parameter: its name, its description, a default value of any
 * type and a flag telling whether the parameter is required.
 */
using System;

namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// Action parameter info
    /// </summary>
    public interface IInShopModuleActionInfoParam
    {
        string ParamName
        {
            get;
            set;
        }

        string ParamDescription
        {
            get;
            set;
        }

        object DefaultValue
        {
            get;
            set;
        }

        bool Required
        {
            get;
            set;
        }
    }
}
