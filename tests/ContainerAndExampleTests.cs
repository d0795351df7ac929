/*
 * Renders the two container controls into a string to check that they emit only their content. It
 * also runs the example program's Main twice with console output captured, which checks the
 * greeting module end to end.
 */
using System;
using System.IO;
using System.Web.UI;
using Quaretix.InShop.Modules;
using Xunit;

namespace Modules.Tests
{
  public class ContainerAndExampleTests
  {
    static string Render(Control control)
    {
      StringWriter writer = new StringWriter();
      // Rendering through an HtmlTextWriter over a StringWriter lets the test compare exactly the
      // markup produced.
      control.RenderControl(new HtmlTextWriter(writer));
      return writer.ToString();
    }

    [Fact]
    public void ContainersRenderOnlyTheirContent()
    {
      Container container = new Container();
      container.Controls.Add(new LiteralControl("<b>price</b>"));

      Assert.Equal("<b>price</b>", Render(container));
      Assert.Equal("text", Render(new LiteralContainer { Text = "text" }));
    }

    [Fact]
    public void ShopRunsTheModulesActionWithParameters()
    {
      StringWriter output = new StringWriter();
      TextWriter console = Console.Out;
      // Main writes to the console, so output is redirected here and restored in finally even when
      // an assertion inside fails.
      Console.SetOut(output);
      try
      {
        Assert.Equal(0, Example.Program.Main(new[] { "name=World" }));
        // The second run has no name argument and gives the failed result, yet Main still returns
        // 0. Both runs write to the same writer, which the checks below search.
        Assert.Equal(0, Example.Program.Main(new string[0]));
      }
      finally
      {
        Console.SetOut(console);
      }

      Assert.Contains("Action Greet: Greets by name (1 parameter(s))", output.ToString());
      Assert.Contains("ResultData[greeting]: Hello, World!", output.ToString());
      Assert.Contains("Result: False", output.ToString());
      Assert.Contains("SystemMessageCode: EInShopModuleActionMissingRequiredParameter", output.ToString());
    }
  }
}
