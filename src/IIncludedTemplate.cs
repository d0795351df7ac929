namespace Quaretix.InShop.Modules {
    /// <summary>
    /// Template brought in by an include tag.
    /// </summary>
    public interface IIncludedTemplate {

        /// <summary>
        /// full file path for template file which was included with inShopInclude tag
        /// </summary>
        string TemplatePath { set; get; }
    }
}
