/*
 * Contract for running a named module action asynchronously, with its parameters, a logger and an
 * abort handle, and returning the action's processor result.
 */
using Quaretix.InShop.BasicInterfaces;

namespace Quaretix.InShop.Modules
{
    public interface IAsyncActionProcessor
    {
        System.Threading.Tasks.Task<InShopModuleActionProcessorResult> ProcessActionAsync(string actionName, InShopModuleParametersTable parameters, Quaretix.InShop.Misc.Logging.ILogger logger, Quaretix.InShop.BasicInterfaces.IAbortableAction abortableAction);
    }
}
