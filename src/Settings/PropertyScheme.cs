/*
 * Holds the name of one configured property; ObjectPropertyScheme extends it with child
 * properties.
 */
using Quaretix.InShop.Utils.JSON;
using Quaretix.InShop.Utils;

namespace Quaretix.InShop.Modules.Settings
{
    /// <summary>
    /// Property configuration
    /// </summary>
    public class PropertyScheme
    {
        public string PropertyName { get; set; }
    }
}
