/*
 * Assembly-internal contract describing one advanced tag parameter by name and description, with
 * its possible values kept as a list of InShopAdvancedTagParamValueInfo.
 */
using System.Collections.Generic;

namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// Advanced tag parameter info
    /// </summary>
    internal interface IInShopAdvancedTagParamInfo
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

        List<InShopAdvancedTagParamValueInfo> ParamValues
        {
            get;
            set;
        }
    }
}
