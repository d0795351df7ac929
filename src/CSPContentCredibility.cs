/*
 * Holds credibility levels per content source. Product and level texts default to LOW, custom
 * pages and configuration to MEDIUM, and templates to FULL. The constructor can override only
 * product texts, level texts and custom pages from the CONTENTCREDIBILITY entries of the
 * CSPSETTING global section.
 */
using Quaretix.InShop.BusinessLayer;
using Quaretix.InShop.Misc.General;

namespace Quaretix.InShop.Modules
{
  public class CSPContentCredibility
  {
		public EnumContentCredibility ProductDescriptions = EnumContentCredibility.LOW;
    public EnumContentCredibility LevelDescriptions = EnumContentCredibility.LOW;
    public EnumContentCredibility CustomPages = EnumContentCredibility.MEDIUM;
    public EnumContentCredibility Templates = EnumContentCredibility.FULL;
    public EnumContentCredibility Configuration = EnumContentCredibility.MEDIUM;

    public CSPContentCredibility(BusinessCore core)
    {
      GlobalSettSection sett = core.GetGlobalSettSection("CSPSETTING");
      // Without the settings section, every level keeps its default.
      if (sett == null)
        return;

      string section = "CONTENTCREDIBILITY";
      // The current default is passed as the second argument of each conversion.
      ProductDescriptions = StaticFunctions.ConvertTo<EnumContentCredibility>(sett.FindValue(section, "ProductTexts"), ProductDescriptions);
      LevelDescriptions = StaticFunctions.ConvertTo<EnumContentCredibility>(sett.FindValue(section, "LevelTexts"), LevelDescriptions);
      CustomPages = StaticFunctions.ConvertTo<EnumContentCredibility>(sett.FindValue(section, "CustomPages"), CustomPages);
    }
  }
}
