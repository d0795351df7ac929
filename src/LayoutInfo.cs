using System;
using System.Collections;
using Quaretix.InShop.Misc.CultureSupport;

namespace Quaretix.InShop.Modules
{
  /// <summary>
  /// Summary description for LayoutInfo.
  /// </summary>
  public class LayoutInfo
  {
    #region private

    private string _originalSchemaPath;
    private string _schemaPath;
    private Hashtable _templatesPath;
    private bool redirected = false;
    private string redirectUrl = String.Empty;
    #endregion

    /// <summary>
    /// SchemaPath starts empty, but OriginalSchemaPath stays null.
    /// </summary>
    public LayoutInfo()
    {
      _schemaPath = "";
      _templatesPath = new Hashtable();
    }

    #region properties

    public string OriginalSchemaPath
    {
      get { return _originalSchemaPath; }
      set { _originalSchemaPath = value; }
    }

    public string SchemaPath
    {
      get { return _schemaPath; }
      set { _schemaPath = value; }
    }

    public Hashtable TemplatesPath
    {
      get { return _templatesPath; }
      set { _templatesPath = value; }
    }

    public bool Redirected
    {
      get { return redirected; }
      set { redirected = value; }
    }

    public string RedirectUrl
    {
      get { return redirectUrl; }
      set { redirectUrl = value; }
    }

    /// <summary>
    /// Gets a value URI used in HTTP redirect by IHttpResult.Redirect() - actually its not
    /// full featured redirect, just status code set in response
    /// </summary>
    /// <seealso cref="IHttpResult.Redirect"/>
    public string RedirectStatus { get; set; }

    /// <summary>
    /// Restriced stav - vraci se zpet pokud se nic nezmenilo a cache drzela obsah
    /// </summary>
    public bool ReturnNotChanged { get; set; }

    /// <summary>
    /// Specifies that returned value is already stripped of static templates
    /// </summary>
    public bool LayoutIncluded { get; set; }

    /// <summary>
    /// if true, returns JSON response with result value
    /// </summary>
    public bool ReturnJSON { get; set; }

    #region details o akci 
    /// <summary>
    /// Vysledek akce, ktera spustila layout
    /// </summary>
    public BriefActionResult ActionResult { get; set; }
    #endregion

    public string RedirectReason { get; set; }

    #endregion

    /// <summary>
    /// Copy from LayoutInfo
    /// </summary>
    /// <param name="LI"></param>
    public void Copy(LayoutInfo LI)
    {
      // Copies the schema path, the template entries and the redirect flag and URL.
      // OriginalSchemaPath, RedirectStatus, ReturnNotChanged, LayoutIncluded, ReturnJSON,
      // ActionResult and RedirectReason keep the target's values.
      this._schemaPath = LI._schemaPath;
      // A new table, so later additions or removals do not reach the source; the values themselves
      // are shared.
      this._templatesPath = new Hashtable();
      foreach (DictionaryEntry entry in LI._templatesPath)
      {
        this._templatesPath.Add(entry.Key, entry.Value);
      }
      this.redirected = LI.redirected;
      this.redirectUrl = LI.redirectUrl;
    }

    #region public methods

    /// <summary>
    /// Keys are stored upper-cased, so "mainbar" and a MainBar enum both land on "MAINBAR". Direct
    /// TemplatesPath access must use upper-case keys.
    /// </summary>
    public void UpdateTemplateByUsageType(object usage, string path)
    {
      string key = usage.ToString().ToUpper();
      if (TemplatesPath.Contains(key)) TemplatesPath[key] = path;
      else
        TemplatesPath.Add(key, path);
    }

    /// <summary>
    /// Checks if the tempate already has been set
    /// </summary>
    /// <param name="key">The key that the template is registered with</param>
    /// <returns>True if the template already is filled</returns>
    public Boolean ContainsTemplate(object key)
    {
      // True even when the stored value is null.
      return TemplatesPath.Contains(key.ToString().ToUpper());
    }

    /// <summary>
    /// Get a template path for a specific template target
    /// </summary>
    /// <param name="position">The key that the template is registered with</param>
    /// <returns>The template path</returns>
    public string GetTemplatePathByPosition(object position)
    {
      // A missing key yields an empty string, since Convert.ToString returns empty for null. Null
      // comes back only when the table is null or empty.
      if (TemplatesPath != null && TemplatesPath.Count > 0)
        return Convert.ToString(TemplatesPath[position.ToString().ToUpper()]);
      else
        return null;
    }

    /// <summary>
    /// Returns the first template in the template paths
    /// </summary>
    /// <returns>A template path, if any, else null</returns>
    public string GetFirstTemplatePath()
    {
      if (TemplatesPath != null && TemplatesPath.Count > 0)
      {
        // Hashtable enumeration order is unspecified, so "first" means whichever eligible key
        // comes up first, not the first inserted. The result is upper-cased.
        foreach (object key in TemplatesPath.Keys)
        {
          // MAINBAR_ORIG and API never count. If only these exist, the method returns null.
          if (key.ToString() != "MAINBAR_ORIG" && key.ToString() != "API")
            return Convert.ToString(TemplatesPath[key]).ToUpper();
        }
      }
      return null;
    }
    #endregion
  }
}
