namespace Quaretix.InShop.Modules.StatLog
{
    /// <summary>
    /// rozhrani použité ve správci logu modulu StatLog
    /// </summary>
    public interface IStatLogger
    {
        void LogAction(string action, LogActionInfo info);

        string GetCountryCodeByIP(string ipAddress);

        /// <summary>
        /// Identifies the visit that logged actions belong to.
        /// </summary>
        long IDVisit { get; }
    }
}
