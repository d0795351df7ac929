/*
 * Options type with no members; its constructor sets nothing.
 */
namespace Quaretix.InShop.Modules
{
  public class CurrencyRateLoaderOptions
  {
    public CurrencyRateLoaderOptions()
    {
    }
  }
}
