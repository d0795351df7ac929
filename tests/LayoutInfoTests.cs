/*
 * Checks LayoutInfo's template table. Positions are stored under upper-cased keys, so an update in
 * another case replaces the earlier one, and lookups ignore case. The first-template lookup skips
 * some positions, and Copy gives the copy its own table along with the schema path and redirect
 * URL.
 */
using Quaretix.InShop.Modules;
using Xunit;

namespace Modules.Tests
{
  public class LayoutInfoTests
  {
    [Fact]
    public void TemplatesAreKeptUnderUpperCasedKeys()
    {
      LayoutInfo layout = new LayoutInfo();
      Assert.Null(layout.GetTemplatePathByPosition("mainbar"));

      layout.UpdateTemplateByUsageType("mainbar", "/first.htm");
      layout.UpdateTemplateByUsageType("MainBar", "/second.htm");

      // Both updates land on the single MAINBAR key, while the path keeps the case it was given.
      Assert.Equal("/second.htm", Assert.Single(layout.TemplatesPath.Values));
      Assert.Equal("/second.htm", layout.TemplatesPath["MAINBAR"]);
      Assert.Equal("/second.htm", layout.GetTemplatePathByPosition("Mainbar"));
      // Once the table has entries an absent position gives an empty string, unlike the null from
      // an empty table.
      Assert.Equal("", layout.GetTemplatePathByPosition("footer"));
    }

    [Fact]
    public void FirstTemplatePassesOverMainbarOrigAndApi()
    {
      LayoutInfo layout = new LayoutInfo();
      layout.UpdateTemplateByUsageType("mainbar_orig", "/orig.htm");
      layout.UpdateTemplateByUsageType("api", "/api.htm");
      // mainbar_orig and api are passed over, so with only those the first template is null.
      Assert.Null(layout.GetFirstTemplatePath());

      layout.UpdateTemplateByUsageType("footer", "/foot.htm");
      // The first template comes back upper-cased, unlike a path read by position.
      Assert.Equal("/FOOT.HTM", layout.GetFirstTemplatePath());
    }

    [Fact]
    public void CopyGivesAnIndependentTable()
    {
      LayoutInfo source = new LayoutInfo { SchemaPath = "/schema.xml", RedirectUrl = "/next" };
      source.UpdateTemplateByUsageType("footer", "/foot.htm");
      LayoutInfo copy = new LayoutInfo();

      copy.Copy(source);
      // Changes on either side after Copy do not reach the other.
      source.UpdateTemplateByUsageType("header", "/head.htm");
      copy.UpdateTemplateByUsageType("footer", "/other.htm");

      Assert.Equal("/foot.htm", source.GetTemplatePathByPosition("footer"));
      Assert.False(copy.ContainsTemplate("header"));
      Assert.Equal("/schema.xml", copy.SchemaPath);
      Assert.Equal("/next", copy.RedirectUrl);
    }
  }
}
