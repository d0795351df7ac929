/*
 * Wraps a tag caching choice. The parameterless constructor picks can_cache, and the other stores
 * the given option.
 */
namespace Quaretix.InShop.Modules
{
  public class TagCachingOption : ITagCachingOption
  {
    public TagCachingOption(EnumTagCachingOption option)
    {
      Option = option;
    }
    public TagCachingOption()
    {
      Option = EnumTagCachingOption.can_cache;
    }
    public EnumTagCachingOption Option
    {
      get;
      set;
    }
  }
}
