/*
 * Describes a tag that a module exposes: name, description, tag type, precompilable type and a
 * list of parameter descriptors. Each parameter descriptor gives a name, a description, a default
 * value and a required flag. The DefaultValue setter accepts only eight exact primitive, string
 * and date types and throws EInShopModuleWrongParamTypeException for anything else. Every
 * constructor of the tag info creates an empty parameter list.
 */
using System;
using System.Collections.Generic;

namespace Quaretix.InShop.Modules
{

	/// <summary>
	/// Information about tag in moduel
	/// </summary>
	public class InShopModuleTagInfo : IInShopModuleTagInfo
	{
		private string tagName;
		private string tagDescription;
		private List<InShopModuleTagInfoParam> tagParameters;
		private InShopModuleTagType tagType;
		private InShopModulePrecompilableType precompilableType;

		public InShopModuleTagInfo()
		{
			// precompilableType is left at its enum's zero value here, while the three-argument
			// constructor sets NotPrecompilable explicitly.
			tagParameters = new List<InShopModuleTagInfoParam>();
		}

		public InShopModuleTagInfo(string tagName, string tagDescription, InShopModuleTagType tagType)
		{
			tagParameters = new List<InShopModuleTagInfoParam>();
			this.tagName = tagName;
			this.tagDescription = tagDescription;
			this.tagType = tagType;
			// Without an explicit choice, the tag is marked as not precompilable.
			this.precompilableType = InShopModulePrecompilableType.NotPrecompilable;
		}

		public InShopModuleTagInfo(string tagName, string tagDescription, InShopModuleTagType tagType, InShopModulePrecompilableType precompType)
		{
			tagParameters = new List<InShopModuleTagInfoParam>();
			this.tagName = tagName;
			this.tagDescription = tagDescription;
			this.tagType = tagType;
			this.precompilableType = precompType;
		}

		public string TagName
		{
			get {return tagName;}
			set {tagName = value;}
		}

		public string TagDescription
		{
			get {return tagDescription;}
			set {tagDescription = value;}
		}

		public List<InShopModuleTagInfoParam> TagParameters
		{
			get {return tagParameters;}
			set {tagParameters = value;}
		}

		public InShopModuleTagType TagType
		{
			get {return tagType;}
			set {tagType = value;}
		}

		public InShopModulePrecompilableType PrecompilableType
		{
			get { return precompilableType; }
			set { precompilableType = value; }
		}
	}

	/// <summary>
	/// Parameter of tag in module
	/// </summary>
  public class InShopModuleTagInfoParam : IInShopModuleTagInfoParam
  {
    private string paramName;
    private string paramDescription;
    private object defaultValue;
    private bool required;

    public InShopModuleTagInfoParam() { }

    /// <summary>
    /// Values given here skip the type check performed by the DefaultValue setter.
    /// </summary>
    public InShopModuleTagInfoParam(string paramName, string paramDescription, object defaultValue, bool required)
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
        // Only the exact runtime types listed are accepted. For example, a DateTime passes, while
        // a decimal or an enum value throws EInShopModuleWrongParamTypeException. A null value
        // throws NullReferenceException from GetType instead.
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
