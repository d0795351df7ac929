namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// Advanced tag parameter value info
    /// </summary>
    internal interface IInShopAdvancedTagParamValueInfo
    {
        /// <summary>
        /// Default value of the parameter.
        /// </summary>
        object DefaultValue
        {
            get;
            set;
        }

        /// <summary>
        /// Profile that this default applies to.
        /// </summary>
        int ProfileID
        {
            get;
            set;
        }
    }
}
