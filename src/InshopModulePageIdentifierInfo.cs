/*
 * Describes a page identifier that a module exposes: its name, its description, whether it is the
 * default identifier, and an optional keyword. The three-argument constructor sets the keyword to
 * an empty string, while the full constructor takes it as given.
 */
using System;

namespace Quaretix.InShop.Modules
{
  /// <summary>
  /// Details informations about moduel page ideitifier
  /// </summary>
  public class InshopModulePageIdentifierInfo : IInShopModulePageIdentifierInfo
  {
    private string pageIdentName;
    private string pageIdentDescription;
    private bool isDefault;
    private string keyword;

    /// <summary>
    /// Every field is left at its type default here, so Keyword is null rather than empty.
    /// </summary>
    public InshopModulePageIdentifierInfo()
    {
    }

    public InshopModulePageIdentifierInfo(string pageIdentName, string pageIdentDescription, bool isDefault)
    {
      this.pageIdentName = pageIdentName;
      this.pageIdentDescription = pageIdentDescription;
      this.isDefault = isDefault;
      this.keyword = String.Empty;
    }

    public InshopModulePageIdentifierInfo(string pageIdentName, string pageIdentDescription, bool isDefault, string keyword)
    {
      this.pageIdentName = pageIdentName;
      this.pageIdentDescription = pageIdentDescription;
      this.isDefault = isDefault;
      // The keyword is stored as passed, so it may be null.
      this.keyword = keyword;
    }

    public string PageIdentName
    {
      get { return pageIdentName; }
      set { pageIdentName = value; }
    }

    public string PageIdentDescription
    {
      get { return pageIdentDescription; }
      set { pageIdentDescription = value; }
    }

    public bool IsDefault
    {
      get { return isDefault; }
      set { isDefault = value; }
    }

    public string Keyword
    {
      get { return keyword; }
      set { keyword = value; }
    }
  }
}
