using System.Collections;

namespace Quaretix.InShop.Modules
{
  /// <summary>
  /// Parameters of an action, tag or event, by name.
  /// </summary>
  public class InShopModuleParametersTable : Hashtable
  {
  }

  public class InshopSearchTable
  {
  }

  public class InshopSelectTable
  {
  }
}
