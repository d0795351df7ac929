/*
 * Settable metadata for one tag parameter: its name, its description, a default value typed as
 * object, and whether callers must supply it.
 */
namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// Tag parameter info
    /// </summary>
    public interface IInShopModuleTagInfoParam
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
