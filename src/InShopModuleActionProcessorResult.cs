/*
 * Carries the outcome of a module action back to its caller: success flag, page identifier,
 * redirect data, layout flags, template paths, an optional next action to chain, errors, a system
 * message, and a ResultData hashtable of extra values. Google analytics values are kept as a
 * nested string dictionary inside ResultData under one key. canCache decides from the page
 * identifier and template paths whether the output may be cached. CopyTo transfers most state
 * field by field into another instance. Subclasses add an async repeat switch and a next async
 * action that names a target ID.
 */
using System;
using System.Resources;
using System.Collections;
using System.Collections.Generic;
using System.Web;


namespace Quaretix.InShop.Modules
{
	/// <summary>
	/// Summary description for InShopModuleActionProcessorResult.
	/// </summary>
	public class InShopModuleActionProcessorResult : IInShopModuleActionProcessorResult
  {
    /// <summary>
    /// Key in ResultData under which SetGoogleData keeps its dictionary.
    /// </summary>
    public const string GOOGLE_RESULTDATA = "GA_KEY";

    #region google GA pro jednorazové eventy
    /// <summary>
    /// The nested dictionary is fetched or created on first use. If the key holds any other kind of
    /// object, the as cast yields null and a new dictionary replaces it. Setting an existing key
    /// overwrites its value.
    /// </summary>
    public void SetGoogleData(string key, string value)
    {
      Dictionary<String, String> gdata = null;
      if (_ResultData.ContainsKey(GOOGLE_RESULTDATA))
      {
        gdata = _ResultData[GOOGLE_RESULTDATA] as Dictionary<string,string>;
      }
      if (gdata == null)
      {
        gdata = new Dictionary<string, string>();
        _ResultData[GOOGLE_RESULTDATA] = gdata;
      }
      gdata[key] = value;
    }

    public Dictionary<String, String> GetGoogleData()
    {
      // The Hashtable indexer gives null for a missing key, so this returns null until
      // SetGoogleData has been called.
      return _ResultData[GOOGLE_RESULTDATA] as Dictionary<String, String>;
    }

    #endregion

    private bool result;


    private string pageIdentifier;
    private bool redirected = false;
    private string redirectUrl = String.Empty;
    private bool returnNotChanged = false;
    /// <summary>
    /// Layout is considered included unless a constructor or setter turns it off.
    /// </summary>
    private bool _LayoutIncluded = true;
    private InShopNextAction nextAction = null;
    /// <summary>
    /// Stays null until the TemplatesPath getter creates it, or until a constructor or setter
    /// assigns it.
    /// </summary>
    private Hashtable templatesPath = null;
    private string error;
    private object _SystemMessage;
    private string _SystemMessageCode;
    public Hashtable ResultData
    {
      get
      {
        return _ResultData;
      }
    }
    /// <summary>
    /// ResultData exposes this table without a setter; CopyTo shares the same object with the
    /// target.
    /// </summary>
    private Hashtable _ResultData = new Hashtable();
    public bool ShowMainActionResult = false;
    private string _PageIdentifierSubType = String.Empty;
    private Error _ActionError = null;

    /// <summary>
    /// Vypne pouziti layout parametru, pomoci kterych je mozno vylredit layout
    /// tohle nastavuje action, ne modul
    /// </summary>
    public bool _LayoutDisabledByParameter = false;

    public InShopModuleActionProcessorResult()
		{}

		public InShopModuleActionProcessorResult(bool result, string pageIdentifier)
		{
			this.result = result;
			this.pageIdentifier = pageIdentifier;
		}

		public InShopModuleActionProcessorResult(bool result, string pageIdentifier,bool layInclude)
		{
			this.result = result;
			this.pageIdentifier = pageIdentifier;
			_LayoutIncluded = layInclude;
		}

		public InShopModuleActionProcessorResult(bool result, string pageIdentifier,string nextActName, InShopModuleParametersTable param)
		{
			this.result = result;
			this.pageIdentifier = pageIdentifier;
			// The next action is built from the given name and parameter table.
			nextAction = new InShopNextAction(nextActName, param);
		}

		public InShopModuleActionProcessorResult(bool result,string pageIdentifier, Hashtable tempPath)
		{
			this.result = result;
			this.pageIdentifier = pageIdentifier;
			templatesPath = tempPath;
		}

		/// <summary>
		/// if true, returns JSON response with result value
		/// </summary>
		public bool ReturnJSON { get; set; }

		/// <summary>
		/// received result from the executed action
		/// </summary>
		public bool Result
		{
			get{ return result;}
			set{result = value;}
		}

		/// <summary>
		/// required page identifier by the action
		/// </summary>
		public string PageIdentifier
		{
			get{return pageIdentifier;}
			set{pageIdentifier = value;}
		}

		public bool Redirected
		{
			get{return redirected;}
			set{redirected = value;}
		}

		public string RedirectUrl
		{
			get{return redirectUrl;}
			set{redirectUrl = value;}
		}

        public string RedirectReason { get; set; }

		public bool ReturnNotChanged
		{
			get{return returnNotChanged;}
			set{returnNotChanged = value;}
		}


		public bool LayoutIncluded
		{
			get { return _LayoutIncluded; }
			set { _LayoutIncluded = value; }
		}

		public bool LayoutDisabledByParameter
		{
			get { return _LayoutDisabledByParameter; }
			set { _LayoutDisabledByParameter = value; }
		}

		public InShopNextAction NextAction
		{
			get{return nextAction;}
			set{nextAction = value;}
		}

		public Hashtable TemplatesPath
		{
			get
			{ 
				// The getter never returns null; reading it allocates an empty table if none
				// exists yet.
				if (templatesPath == null) templatesPath = new Hashtable();
				return templatesPath;
			}
			set{templatesPath = value;}
		}

		/// <summary>
		///deprecated - use ActionError instead
		///</summary> 
		public string Error
		{
			get{return error;}
			set{error = value;}
		}

		/// <summary>
		///when it's present i
		///</summary> 
		public object SystemMessage
		{
			get{return _SystemMessage;}
			set{_SystemMessage = value;}
		}

    public string SystemMessageCode
    {
      get { return _SystemMessageCode;}
      set{_SystemMessageCode = value;}
    }

    /// <summary>
    /// subtype specifikace vystupu page identifier, nepouziva se v page identifier!!!
    /// </summary>
    public string PageIdentifierSubType
    {
      get { return _PageIdentifierSubType; }
      set { _PageIdentifierSubType = value; }
    }

    public Error ActionError
    {
      get { return _ActionError; }
      set { _ActionError = value; }
    }

    public bool ExecutedSynchronously { get; set; }
    public bool ExecutedAsynchronously { get; set; }

    /// <summary>
    /// Check if proper page identifier is set
    /// </summary>
    /// <param name="PageIdent">page identifier to check</param>
    /// <returns>True if page identifier matches</returns>
    public bool HasPageIdentifier(string PageIdent)
		{
			// The match ignores case, so "StaticPage" matches "staticpage". A null page identifier
			// never matches.
			if (pageIdentifier != null)
				return pageIdentifier.Equals(PageIdent, StringComparison.OrdinalIgnoreCase);
			else
				return false;
		}

		/// <summary>
		/// False, if the action should not cache the davor true if true
		/// </summary>
		/// <returns>False, if cache should be prohibited</returns>
		public bool canCache()
		{
			// A layout disabled by parameter always blocks caching.
			if (_LayoutDisabledByParameter) return false;

			// Caching is refused only when PageIdentifier is exactly "staticpage" (here the
			// comparison is case-sensitive), both "mainbar" and "MAINBAR" entries are missing or
			// contain "404", and the CSS entry is missing or contains "404". For example,
			// staticpage with no mainbar gives false, but adding CSS "site.css" gives true.
			return !(PageIdentifier == "staticpage" && TemplatesPath != null
				  && ((TemplatesPath["mainbar"] == null 
						||  TemplatesPath["mainbar"].ToString().Contains("404")) 
					   && (TemplatesPath["MAINBAR"] == null || 
									TemplatesPath["MAINBAR"].ToString().Contains("404"))
				   && !(TemplatesPath[Misc.GlobalConstants.TemplatePosition.CSS] != null &&
				      !TemplatesPath[Misc.GlobalConstants.TemplatePosition.CSS].ToString().Contains("404"))));
		}

    /// <summary>
    /// References are shared, not cloned: ResultData, the template table, the next action and the
    /// error object become the same instances in the target. SystemMessageCode, RedirectReason,
    /// ShowMainActionResult and the execution flags are not copied.
    /// </summary>
    public void CopyTo(InShopModuleActionProcessorResult target )
    {
      target._ActionError = _ActionError;
      target._LayoutDisabledByParameter = _LayoutDisabledByParameter;
      target._LayoutIncluded = _LayoutIncluded;
      target._PageIdentifierSubType = _PageIdentifierSubType;
      target._ResultData = _ResultData;
      target._SystemMessage = _SystemMessage;
      target.error = error;
      target.nextAction = nextAction;
      target.pageIdentifier = pageIdentifier;
      target.redirected = redirected;
      target.redirectUrl = redirectUrl;
      target.result = result;
      target.ReturnJSON = ReturnJSON;
      target.returnNotChanged = returnNotChanged;
      target.templatesPath = templatesPath;
    }
  }

  public class InShopModuleAsyncActionProcessorResult : InShopModuleActionProcessorResult
  {
    #region properties
    /// <summary>
    /// Public field that defaults to false.
    /// </summary>
    public bool RepeatDisabled = false;

    #endregion
  }

  /// <summary>
  /// Summary description for InShopNextAsyncAction.
  /// </summary>
  public class InShopNextAsyncAction : InShopNextAction
  {
    public String TargetID{ get; private set; }

    public InShopNextAsyncAction(string actionName, string targetID,
      InShopModuleParametersTable parameters)
      : base(actionName, parameters)
    {
      // TargetID is settable only through this constructor.
      TargetID =targetID;
    }
  }

  /// <summary>
  /// Summary description for InShopNextAction.
  /// </summary>
  public class InShopNextAction
	{
		public string NextActionName
		{
			get{return nextActionName;}
			set{nextActionName = value;}
		}


		public InShopModuleParametersTable Parameters
		{
			get{return parameters;}
			set{parameters = value;}
		}

		/// <summary>
		/// A new next action has an empty name and no parameters.
		/// </summary>
		private string nextActionName = string.Empty;
		private InShopModuleParametersTable parameters = null;

		public InShopNextAction()
		{
		}

		public InShopNextAction(string actName, InShopModuleParametersTable pars)
		{
			nextActionName = actName;
			parameters = pars;
		}
	}
}
