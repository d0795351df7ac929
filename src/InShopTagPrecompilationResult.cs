/*
 * Single flag marking a tag as precompilable; it defaults to false.
 */
using Quaretix.InShop.Misc.CultureSupport;

namespace Quaretix.InShop.Modules
{
  public class InShopTagPrecompilationResult
  {
    public bool IsPrecompilable = false;
  }
}
