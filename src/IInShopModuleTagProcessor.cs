using System.Collections.Generic;

namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// IInShopModuleTagProcessor interface
    /// defines functions which ProcessTag must contains
    /// this is for User modules
    /// </summary>
    public interface IInShopModuleTagProcessor
    {

        /// <summary>
        /// Method RegisterTagProcessor
        /// indicates that module is registered or not
        /// if it returns false the module isn't registered
        /// </summary>
        bool RegisterTagProcessor();
        /// <summary>
        /// Method Initialize
        /// initializes module and maps relative object to it
        /// </summary>
        bool Initialize(InShopModuleInfrastructure infrastructure);
        /// <summary>
        /// Method ProcessTag
        /// returns result of tag processing
        /// </summary>
        /// <param name="tagName">tag name</param>
        /// <param name="parameters">tag parameters</param>
        /// <returns>result of processed tag</returns>
        object ProcessTag(string tagName, InShopModuleParametersTable parameters);

        /// <summary>
        /// Method ProcessTag
        /// returns result of tag processing
        /// </summary>
        /// <param name="parentIdentity">identity of a parent tag</param>
        /// <param name="tagName">tag name</param>
        /// <param name="parameters">tag parameters</param>
        /// <returns>result of processed tag</returns>
        object ProcessTag(string parentIdentity, string tagName, InShopModuleParametersTable parameters);

        /// <summary>
        /// Sometimes it is just posible to found out a collection
        /// Advances inShop tags
        /// </summary>
        /// <param name="tagName"></param>
        /// <returns></returns>
        IInShopCollection GetCollection(string tagName, InShopModuleParametersTable parameters);

        /// <summary>
        /// Sometimes it is just posible to found out a collection
        /// Advances inShop tags
        /// </summary>
        /// <param name="tagName"></param>
        /// <param name="Identity"></param>
        /// <returns></returns>
        IInShopCollection GetCollection(string tagName, string Identity, InShopModuleParametersTable parameters);

        /// <summary>
        /// Method GetSupportedTags
        /// return list of tags which can module proccess
        /// </summary>
        List<InShopModuleTagInfo> GetSupportedTags();
    }
}
