/*
 * Checks how an action result carries its data and how BriefActionResult flattens it. The tests
 * cover the next action, per-key Google data, case-insensitive page identifiers and the caching
 * rule for static pages. They also cover CopyTo sharing ResultData and the fallback order for
 * error text and message code. Each test builds its own results, so no state is shared.
 */
using System;
using System.Text;
using Quaretix.InShop.Misc.GlobalConstants;
using Quaretix.InShop.Modules;
using Xunit;

namespace Modules.Tests
{
  public class ActionResultTests
  {
    [Fact]
    public void ConstructorWithNextActionNameBuildsTheNextAction()
    {
      InShopModuleParametersTable parameters = new InShopModuleParametersTable { ["id"] = 5 };
      InShopModuleActionProcessorResult result = new InShopModuleActionProcessorResult(true, "detail", "ShowCart", parameters);

      Assert.True(result.Result);
      Assert.Equal("ShowCart", result.NextAction.NextActionName);
      // Assert.Same shows the table is kept by reference, so later changes to parameters are seen
      // through the next action.
      Assert.Same(parameters, result.NextAction.Parameters);
    }

    [Fact]
    public void GoogleDataKeepsTheLaterValueOfAKey()
    {
      InShopModuleActionProcessorResult result = new InShopModuleActionProcessorResult();
      // Before any SetGoogleData the data is null rather than an empty collection.
      Assert.Null(result.GetGoogleData());

      result.SetGoogleData("event", "first");
      result.SetGoogleData("event", "second");

      // Two sets on one key leave a single entry holding the later value.
      Assert.Equal("second", Assert.Single(result.GetGoogleData()).Value);
    }

    [Fact]
    public void HasPageIdentifierIgnoresCase()
    {
      Assert.True(new InShopModuleActionProcessorResult(true, "StaticPage").HasPageIdentifier("staticPAGE"));
      Assert.False(new InShopModuleActionProcessorResult(true, "StaticPage").HasPageIdentifier("detail"));
      // A null identifier gives false rather than an exception.
      Assert.False(new InShopModuleActionProcessorResult().HasPageIdentifier(null));
    }

    [Fact]
    public void StaticPageIsCachedOnlyWithAUsableMainBarOrCssTemplate()
    {
      InShopModuleActionProcessorResult result = new InShopModuleActionProcessorResult(true, "staticpage");
      // With no templates at all a static page is not cacheable.
      Assert.False(result.canCache());

      // The mainbar key is set in two spellings, and with both of them and the CSS position
      // pointing at 404 pages, caching is refused.
      result.TemplatesPath["mainbar"] = "/404.htm";
      result.TemplatesPath["MAINBAR"] = "/err404.htm";
      result.TemplatesPath[TemplatePosition.CSS] = "/404.css";
      Assert.False(result.canCache());

      // A usable CSS template is enough, even while both mainbar entries still point at 404 pages.
      result.TemplatesPath[TemplatePosition.CSS] = "/shop.css";
      Assert.True(result.canCache());

      result.TemplatesPath[TemplatePosition.CSS] = null;
      // With CSS cleared, a usable lower-case mainbar entry alone makes the page cacheable.
      result.TemplatesPath["mainbar"] = "/mainbar.htm";
      Assert.True(result.canCache());

      result.TemplatesPath["mainbar"] = null;
      // The upper-case key is checked too, so either spelling of mainbar can allow caching.
      result.TemplatesPath["MAINBAR"] = "/mainbar.htm";
      Assert.True(result.canCache());

      result.LayoutDisabledByParameter = true;
      // Disabling layout by parameter overrides a usable template.
      Assert.False(result.canCache());
    }

    [Fact]
    public void CopyToSharesResultData()
    {
      InShopModuleActionProcessorResult source = new InShopModuleActionProcessorResult(true, "detail");
      InShopModuleActionProcessorResult target = new InShopModuleActionProcessorResult();

      source.CopyTo(target);
      // ResultData is changed after CopyTo and the target sees it, so CopyTo shares the table
      // instead of copying it.
      source.ResultData["answer"] = 42;

      Assert.Equal(42, target.ResultData["answer"]);
      Assert.Equal("detail", target.PageIdentifier);
    }

    [Fact]
    public void BriefResultErrorFallsBackToUserMessageThenToTheException()
    {
      InShopModuleActionProcessorResult result = new InShopModuleActionProcessorResult(false, "cart")
      {
        Error = "legacy",
        ActionError = new Error { UserMessage = "user", LastException = new InvalidOperationException("boom") }
      };
      // Error, when set, wins over ActionError.
      Assert.Equal("legacy", new BriefActionResult(result).Error);

      result.Error = null;
      Assert.Equal("user", new BriefActionResult(result).Error);

      result.ActionError.UserMessage = "";
      // An empty UserMessage counts as missing, so the exception's message is used.
      Assert.Equal("boom", new BriefActionResult(result).Error);
    }

    [Fact]
    public void BriefResultFlattensTheMessageAndFallsBackToTheExceptionTypeName()
    {
      InShopModuleActionProcessorResult result = new InShopModuleActionProcessorResult
      {
        SystemMessage = new StringBuilder("saved"),
        ActionError = new Error { LastException = new InvalidOperationException() }
      };
      BriefActionResult brief = new BriefActionResult(result);
      Assert.Equal("saved", brief.SystemMessage);
      // With no SystemMessageCode set, the code falls back to the exception's type name without
      // its namespace.
      Assert.Equal("InvalidOperationException", brief.SystemMessageCode);

      result.SystemMessageCode = "SAVED";
      Assert.Equal("SAVED", new BriefActionResult(result).SystemMessageCode);
    }
  }
}
