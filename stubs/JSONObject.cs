// Stand-in for the shop platform's JSON object: parsing is handed on to the framework's JavaScriptSerializer.
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace Quaretix.InShop.Utils.JSON
{
  /// <summary>
  /// A JSON object: nested objects come out as JSONObject, arrays as object[].
  /// </summary>
  public class JSONObject
  {
    private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

    public JSONObject(string json)
      : this((Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(json))
    {
    }

    private JSONObject(Dictionary<string, object> values)
    {
      foreach (KeyValuePair<string, object> pair in values)
        _values.Add(pair.Key, Wrap(pair.Value));
    }

    public List<string> Keys
    {
      get { return new List<string>(_values.Keys); }
    }

    public bool Contains(string key)
    {
      return _values.ContainsKey(key);
    }

    public object GetValue(string key)
    {
      object value;
      return _values.TryGetValue(key, out value) ? value : null;
    }

    private static object Wrap(object value)
    {
      if (value is Dictionary<string, object>)
        return new JSONObject((Dictionary<string, object>)value);
      if (value is object[])
        return Array.ConvertAll((object[])value, Wrap);
      return value;
    }
  }
}
