/*
 * Builds ObjectScheme instances from JSON property lists and reads CSPContentCredibility from a
 * global settings section held by a BusinessCore. Each test builds its own inputs.
 */
using System;
using Quaretix.InShop.BusinessLayer;
using Quaretix.InShop.Misc.General;
using Quaretix.InShop.Modules;
using Quaretix.InShop.Modules.Settings;
using Quaretix.InShop.Utils.JSON;
using Xunit;

namespace Modules.Tests
{
  public class SettingsTests
  {
    [Fact]
    public void SchemeReadsLeafAndNestedProperties()
    {
      // A string item is a leaf property; an object item with one key is a nested property whose
      // value holds its own properties list.
      ObjectScheme scheme = new ObjectScheme(new JSONObject("{\"properties\": [\"name\", {\"address\": {\"properties\": [\"city\"]}}]}"));

      Assert.Equal("name", scheme[0].PropertyName);
      ObjectPropertyScheme address = Assert.IsType<ObjectPropertyScheme>(scheme[1]);
      Assert.Equal("address", address.PropertyName);
      Assert.Equal("city", Assert.Single(address.Properties).PropertyName);
    }

    [Fact]
    public void SchemeWithoutPropertiesIsEmptyAndAnItemWithTwoKeysIsRejected()
    {
      // JSON without a properties key gives an empty scheme rather than an error.
      Assert.Empty(new ObjectScheme(new JSONObject("{\"name\": \"shop\"}")));
      // An object item with two keys is refused with FormatException.
      Assert.Throws<FormatException>(() => new ObjectScheme(new JSONObject("{\"properties\": [{\"a\": {}, \"b\": {}}]}")));
    }

    [Fact]
    public void ContentCredibilityIsReadFromTheCspSettingSection()
    {
      GlobalSettSection section = new GlobalSettSection("CSPSETTING");
      // Values go under the CONTENTCREDIBILITY part of the CSPSETTING section, where the
      // credibility reader looks them up.
      section.SetValue("CONTENTCREDIBILITY", "ProductTexts", "FULL");
      section.SetValue("CONTENTCREDIBILITY", "LevelTexts", "TRUSTED");
      BusinessCore core = new BusinessCore();
      core.AddGlobalSettSection(section);

      CSPContentCredibility credibility = new CSPContentCredibility(core);

      Assert.Equal(EnumContentCredibility.FULL, credibility.ProductDescriptions);
      // The expected values show that a stored text does not always become the enum member of the
      // same name.
      Assert.Equal(EnumContentCredibility.LOW, credibility.LevelDescriptions);
      Assert.Equal(EnumContentCredibility.MEDIUM, credibility.CustomPages);
      // Each unset area has its own default, MEDIUM for CustomPages and LOW for
      // ProductDescriptions even with no section at all.
      Assert.Equal(EnumContentCredibility.LOW, new CSPContentCredibility(new BusinessCore()).ProductDescriptions);
    }
  }
}
