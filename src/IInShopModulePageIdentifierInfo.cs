/*
 * Settable metadata for one page identifier a module handles, with a name, a description and a
 * flag marking it as the default.
 */
namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// Processable module page identifier info
    /// </summary>
    public interface IInShopModulePageIdentifierInfo
    {
        string PageIdentName
        {
            get;
            set;
        }

        string PageIdentDescription
        {
            get;
            set;
        }

        bool IsDefault
        {
            get;
            set;
        }
    }
}
