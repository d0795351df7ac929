namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// Interface for precompilable tags, so inShop can determine, they can be cached...
    /// All tags not implementing this interface will not be cached
    /// </summary>
    public interface IInShopPrecompilableTag
    {
        /// <summary>
        /// Checks the tag's properties before precompiling.
        /// </summary>
        void CheckProperties();

        /// <summary>
        /// Assigns parameters to the tag.
        /// </summary>
        void AssignParams();

        /// <summary>
        /// Returns the precompiled result that may be cached.
        /// </summary>
        object Precompile(IBaseShopManager shopManager, InShopModuleParametersTable parameters);
    }
}
