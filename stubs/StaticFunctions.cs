// Stand-in for the shop platform's StaticFunctions: the conversions the module library calls.
using System;
using System.Globalization;

namespace Quaretix.InShop
{
  public static class StaticFunctions
  {
    /// <summary>
    /// The value converted to T; defaultValue when the value is missing or not valid for T.
    /// </summary>
    public static T ConvertTo<T>(object value, T defaultValue)
    {
      if (value == null)
        return defaultValue;
      try
      {
        object converted = ConvertToSystemType(value, typeof(T));
        if (typeof(T).IsEnum && !Enum.IsDefined(typeof(T), converted))
          return defaultValue;
        return (T)converted;
      }
      catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is InvalidCastException || ex is OverflowException)
      {
        return defaultValue;
      }
    }

    /// <summary>
    /// Index of value in array, ignoring case; -1 when it is not there.
    /// </summary>
    public static int IndexInArray(string[] array, string value)
    {
      return Array.FindIndex(array, item => String.Equals(item, value, StringComparison.CurrentCultureIgnoreCase));
    }

    /// <summary>
    /// The value converted to type, such as "5" to int; nullable and enum types too, an empty
    /// text giving null for a nullable type.
    /// </summary>
    public static object ConvertToSystemType(object value, Type type)
    {
      if (value == null || type.IsInstanceOfType(value))
        return value;
      Type target = Nullable.GetUnderlyingType(type) ?? type;
      if (target != type && value as string == String.Empty)
        return null;
      if (target.IsEnum)
        return Enum.Parse(target, value.ToString(), true);
      return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
    }
  }
}
