/*
 * Action processor result that also reports, in the public CheckPassed field, whether a check
 * succeeded.
 */
using Quaretix.InShop.BasicInterfaces;
using Quaretix.InShop.Misc.Exceptions;
using Quaretix.InShop.Utils;

namespace Quaretix.InShop.Modules
{
    public class InShopModuleCheckActionProcessorResult : InShopModuleActionProcessorResult
    {
        public bool CheckPassed;
    }
}
