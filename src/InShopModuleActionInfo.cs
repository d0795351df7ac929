/*
 * Describes an action that a module exposes: its name, its description and a list of parameter
 * descriptors. Each parameter descriptor gives a name, a description, a default value and a
 * required flag. The DefaultValue setter accepts only eight exact primitive, string and date types
 * and throws EInShopModuleWrongParamTypeException for any other type.
 */
using System;
using System.Collections.Generic;

namespace Quaretix.InShop.Modules
{
  /// <summary>
  /// Informaions about action in module
  /// </summary>
  public class InShopModuleActionInfo : IInShopModuleActionInfo
  {
    private string actionName;
    private string actionDescription;
    private List<InShopModuleActionInfoParam> actionParameters;

    public InShopModuleActionInfo()
    {
      // Both constructors create an empty parameter list, so ActionParameters is non-null until a
      // caller assigns something else.
      actionParameters = new List<InShopModuleActionInfoParam>();
    }

    public InShopModuleActionInfo(string actionName, string actionDescription)
    {
      actionParameters = new List<InShopModuleActionInfoParam>();
      this.actionName = actionName;
      this.actionDescription = actionDescription;
    }
    /// <summary>
    /// Name of the tag
    /// </summary>
    public string ActionName
    {
      get { return actionName; }
      set { actionName = value; }
    }
    /// <summary>
    /// Details of the tag
    /// </summary>
    public string ActionDescription
    {
      get { return actionDescription; }
      set { actionDescription = value; }
    }
    /// <summary>
    /// Parameters of the tag
    /// </summary>
    public List<InShopModuleActionInfoParam> ActionParameters
    {
      get { return actionParameters; }
      set { actionParameters = value; }
    }
  }

  /// <summary>
  /// Information about parameter in the moduel action
  /// </summary>
  public class InShopModuleActionInfoParam : IInShopModuleActionInfoParam
  {
    private string paramName;
    private string paramDescription;
    private object defaultValue;
    private bool required;

    public InShopModuleActionInfoParam() { }

    /// <summary>
    /// This constructor stores defaultValue directly, without the type check done by the
    /// DefaultValue setter.
    /// </summary>
    public InShopModuleActionInfoParam(string paramName, string paramDescription, object defaultValue, bool required)
    {
      this.paramName = paramName;
      this.paramDescription = paramDescription;
      this.defaultValue = defaultValue;
      this.required = required;
    }

    public string ParamName
    {
      get { return paramName; }
      set { paramName = value; }
    }

    public string ParamDescription
    {
      get { return paramDescription; }
      set { paramDescription = value; }
    }

    public object DefaultValue
    {
      get { return defaultValue; }
      set
      {
        // The match is on the exact runtime type. For example, 5 (Int32) and "x" are accepted,
        // while 5m (Decimal) or a byte are rejected with EInShopModuleWrongParamTypeException. A
        // null value makes GetType throw NullReferenceException before any comparison.
        if (value.GetType() == Type.GetType("System.String") ||
            value.GetType() == Type.GetType("System.Int16") ||
            value.GetType() == Type.GetType("System.Int32") ||
            value.GetType() == Type.GetType("System.Int64") ||
            value.GetType() == Type.GetType("System.Boolean") ||
            value.GetType() == Type.GetType("System.Single") ||
            value.GetType() == Type.GetType("System.Double") ||
            value.GetType() == Type.GetType("System.DateTime"))
        {
          defaultValue = value;
        }
        else
        {
          throw new EInShopModuleWrongParamTypeException();
        }
      }
    }

    public bool Required
    {
      get { return required; }
      set { required = value; }
    }
  }

}
