using System.Web.UI;
using System.Web.UI.WebControls;

namespace Quaretix.InShop.Modules
{
  /// <summary>
  /// Generic literal container for net.ria templates
  /// </summary>
  public class Container : WebControl, INamingContainer, IIncludedTemplate
  {
    private string _templatePath;

    public Container()
    {
    }

    /// <summary>
    /// Assigns the page up front, before the control joins any control tree.
    /// </summary>
    public Container(Page page)
    {
      this.Page = page;
    }

    #region IIncludedTemplate Members

    /// <summary>
    /// Begin and end tags are suppressed, so only the child content renders, without WebControl's
    /// default span wrapper.
    /// </summary>
    public override void RenderBeginTag(HtmlTextWriter writer)
    {
    }

    public override void RenderEndTag(HtmlTextWriter writer)
    {
    }

    /// <summary>
    /// Only stored here; nothing in this class reads the path.
    /// </summary>
    public string TemplatePath
    {
      get
      {
        return _templatePath;
      }
      set
      {
        _templatePath = value;
      }
    }
    #endregion
  }

  /// <summary>
  /// Generic literal container for net.ria templates
  /// </summary>
  public class LiteralContainer : Literal, IIncludedTemplate
  {
    private string _templatePath;

    /// <summary>
    /// Gets or sets path to template
    /// </summary>
    public string TemplatePath
    {
      get
      {
        return _templatePath;
      }
      set
      {
        _templatePath = value;
      }
    }

    public LiteralContainer() : base()
    {
    }

  }

}
