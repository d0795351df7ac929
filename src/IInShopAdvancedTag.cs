namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// Processable advanced tag
    /// </summary>
    public interface IInShopAdvancedTag
    {
        /// <summary>
        /// Describes the tag's name, group and parameters.
        /// </summary>
        InShopAdvancedTagInfo GetAdvancedTagInfo();
    }
}
