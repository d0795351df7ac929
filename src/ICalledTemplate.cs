using System.Web.UI;

namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// Template called with parameters, extending the included template.
    /// </summary>
    public interface ICalledTemplate : IIncludedTemplate
    {        
        /// <summary>
        /// Gets a list of parameters defined with taginsParam when calling inShop
        /// </summary>
        AttributeCollection CurrentParameters { get; }


        /// <summary>
        /// Parameters of the calling (parent) template.
        /// </summary>
        AttributeCollection ParentParameters { get; }
    }
}
