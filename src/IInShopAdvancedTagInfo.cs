/*
 * Holds settable descriptive metadata for one advanced tag, grouping it by a numeric ID and
 * carrying its parameter descriptions as a list of InShopAdvancedTagParamInfo.
 */
using System.Collections.Generic;

namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// Advanced tag info
    /// </summary>
    public interface IInShopAdvancedTagInfo
    {
        string TagName
        {
            get;
            set;
        }

        string TagDescription
        {
            get;
            set;
        }

        int TagGroupID
        {
            get;
            set;
        }

        List<InShopAdvancedTagParamInfo> TagParams
        {
            get;
            set;
        }
    }
}
