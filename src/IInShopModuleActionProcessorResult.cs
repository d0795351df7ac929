namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// IShopActionResult interface
    /// It is a collection of properties, method etc to define result of user action
    /// </summary>
    public interface IInShopModuleActionProcessorResult
    {
        /// <summary>
        /// Property Result
        /// allows to set/get result of user action
        /// </summary>
        bool Result { get; set; }
        /// <summary>
        /// Property PageIdentifier
        /// allows to set/get page identifier of page which will be used
        /// </summary>
        string PageIdentifier { get; set; }
        /// <summary>
        /// Property Redirected
        /// allows to set/get flag which indicates direct redirect to defined URL
        /// </summary>
        bool Redirected { get; set; }
        /// <summary>
        /// Property RedirectUrl
        /// allows to set/get redirect url for direct redirection
        /// </summary>
        string RedirectUrl { get; set; }        
        /// <summary>
        /// Property NextAction
        /// allows to set/get next process action
        /// </summary>
        InShopNextAction NextAction { get; set; }        
    }
}
