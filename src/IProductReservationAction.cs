using Quaretix.InShop.BusinessLayer;

namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// Interface for General Reservations Actions
    /// </summary>
    public interface IProductReservationAction
    {
        /// <summary>
        /// Changes database article reserves.
        /// </summary>
        /// <param name="shopManager"></param>
        void ProcessDB(IBaseShopManager shopManager);

        /// <summary>
        /// Updates the collections in memory only.
        /// </summary>
        /// <param name="shopManager"></param>
        void ProcessMem(IBaseShopManager shopManager);

        /// <summary>
        /// Rolllback the ProcessMem.
        /// </summary>
        /// <param name="shopManager"></param>
        void RollbackMem(IBaseShopManager shopManager);


        /// <summary>
        /// Cancel the action.
        /// </summary>
        void Cancel();
    }
}
