/*
 * Settable metadata for one module tag, with its name, its description and a list of
 * InShopModuleTagInfoParam describing the tag's parameters.
 */
using System.Collections.Generic;

namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// Processable module tag info
    /// </summary>
    public interface IInShopModuleTagInfo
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

        List<InShopModuleTagInfoParam> TagParameters
        {
            get;
            set;
        }
    }
}
