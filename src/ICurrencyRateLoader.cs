using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Quaretix.InShop.BusinessLayer;
using Quaretix.InShop.Misc.Logging;

namespace Quaretix.InShop.Modules {
    /// <summary>
    /// Pluggable source of currency rates; implementations are told apart by Name.
    /// </summary>
    public interface ICurrencyRateLoader {

        /// <summary>
        /// gets name of the currency rate loader
        /// </summary>
        string Name { get; }

        /// <summary>
        /// performs currency rates loading from the service
        /// </summary>
        /// <returns></returns>
        IList<CurrencyRateInfo> LoadCurrencies();

        /// <summary>
        /// performs currency rates loading from the service
        /// </summary>
        /// <param name="options"></param>
        /// <returns></returns>
        IList<CurrencyRateInfo> LoadCurrencies(CurrencyRateLoaderOptions options);

        /// <summary>
        /// asynchronously performs currency rates loading from the service
        /// </summary>
        /// <returns></returns>
        Task<IList<CurrencyRateInfo>> LoadCurrenciesAsync(ILogger logger);

        /// <summary>
        /// asynchronously performs currency rates loading from the service
        /// </summary>
        /// <param name="options"></param>
        /// <returns></returns>
        Task<IList<CurrencyRateInfo>> LoadCurrenciesAsync(CurrencyRateLoaderOptions options, ILogger logger);

    }
}
