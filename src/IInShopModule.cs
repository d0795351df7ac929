namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// IInShopModule interface
    /// </summary>
    public interface IInShopModule
    {
        /// <summary>
        /// Gets a name of the module.
        /// </summary>
        /// <returns></returns>
        string GetModuleName();
        /// <summary>
        /// Gets module description
        /// </summary>
        /// <returns></returns>
        string GetModuleDescription();
        /// <summary>
        /// Gets the module author
        /// </summary>
        /// <returns></returns>
        string GetAuthor();
        /// <summary>
        /// Gets s the module company
        /// </summary>
        /// <returns></returns>
        string GetCompany();
        /// <summary>
        /// Gets the module copyright
        /// </summary>
        /// <returns></returns>
        string GetCopyright();
        /// <summary>
        /// Gets the major version of the module
        /// </summary>
        /// <returns></returns>
        int GetMajorVersion();
        /// <summary>
        /// Gets the minor version of the module
        /// </summary>
        /// <returns></returns>
        int GetMinorVersion();
        /// <summary>
        /// Gets the module activation key corresponding to the verison which has been requested to module through the inShop instance
        /// </summary>
        /// <returns></returns>
        string GetActivationKey();
    }
}
