namespace Quaretix.InShop.Modules
{
  public interface IInShopCollection
  {
  }

  /// <summary>
  /// Item that gives its property values by name itself.
  /// </summary>
  public interface IInShopItem
  {
    object GetValue(string propertyName);
  }
}
