/*
 * Settable metadata for one module action, with its name, description and a list of
 * InShopModuleActionInfoParam describing the parameters it accepts.
 */
using System.Collections.Generic;

namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// Processable module action info
    /// </summary>
    public interface IInShopModuleActionInfo
    {
        string ActionName
        {
            get;
            set;
        }

        string ActionDescription
        {
            get;
            set;
        }

        List<InShopModuleActionInfoParam> ActionParameters
        {
            get;
            set;
        }
    }
}
