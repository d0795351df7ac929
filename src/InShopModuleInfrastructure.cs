namespace Quaretix.InShop.Modules
{
  /// <summary>
  /// Handed by the shop to a module's Initialize.
  /// </summary>
  public class InShopModuleInfrastructure
  {
  }
}
