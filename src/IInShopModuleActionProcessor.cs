using System.Collections.Generic;

namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// IInShopModuleActionProcessor interface
    /// defines functions which ProcessAction must contains
    /// this is for User modules
    /// </summary>
    public interface IInShopModuleActionProcessor
    {

        /// <summary>
        /// Method RegisterActionProcessor
        /// indicates that module is registered or not
        /// if it returns false the module isn't registered
        /// </summary>
        bool RegisterActionProcessor();
        /// <summary>
        /// Method Initialize
        /// initializes module and maps relative object to it
        /// </summary>
        bool Initialize(InShopModuleInfrastructure infrastructure);
        /// <summary>
        /// Method ProcessAction
        /// returns ShopModuleActionProcessorResult as a result of action processing
        /// </summary>
        /// <param name="actionName">action name</param>
        /// <param name="parameters">tag parameters</param>
        /// <returns>ShopModuleActionProcessorResult with result of processed action</returns>
        InShopModuleActionProcessorResult ProcessAction(string actionName, InShopModuleParametersTable parameters);
        /// <summary>
        /// Method GetSupportedActions
        /// return list of action names which can module proccess
        /// </summary>
        List<InShopModuleActionInfo> GetSupportedActions();

        /// <summary>
        /// Method GetSupportedPageIdentifiers
        /// return list of page identifiers which can module proccess
        /// </summary>
        List<InshopModulePageIdentifierInfo> GetSupportedPageIdentifiers();
    }
}
