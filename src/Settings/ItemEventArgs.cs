using System;
using Quaretix.InShop.Utils.JSON;
using Quaretix.InShop.Utils;

namespace Quaretix.InShop.Modules.Settings
{
    /// <summary>
    /// UpdatableList sets only Item; ObjectPath and ParentObject stay null unless other code fills
    /// them. An OnItemAdding handler must put the new object into Item.
    /// </summary>
    public class ItemEventArgs : EventArgs
    {
        /// <summary>
        /// Relativní cesta k prvku
        /// </summary>
        public string ObjectPath;

        /// <summary>
        /// Nadřazený element, kterým je opakující se prvek
        /// </summary>
        public object ParentObject;

        /// <summary>
        /// Zvolený prvek
        /// </summary>
        public object Item;

    }
}
