using System.Collections.Generic;

namespace Quaretix.InShop.Modules
{
  /// <summary>
  /// Information about advanced tag
  /// </summary>
  public class InShopAdvancedTagInfo : IInShopAdvancedTagInfo
  {
    public string TagName { get; set; }
    public string TagDescription { get; set; }
    public int TagGroupID { get; set; }
    public List<InShopAdvancedTagParamInfo> TagParams { get; set; } = new List<InShopAdvancedTagParamInfo>();
  }

  /// <summary>
  /// Parameter of advanced tag
  /// </summary>
  public class InShopAdvancedTagParamInfo : IInShopAdvancedTagParamInfo
  {
    public string ParamName { get; set; }
    public string ParamDescription { get; set; }
    public List<InShopAdvancedTagParamValueInfo> ParamValues { get; set; } = new List<InShopAdvancedTagParamValueInfo>();
  }

  /// <summary>
  /// Default value of advanced tag parameter for one profile
  /// </summary>
  public class InShopAdvancedTagParamValueInfo : IInShopAdvancedTagParamValueInfo
  {
    public object DefaultValue { get; set; }
    public int ProfileID { get; set; }
  }
}
