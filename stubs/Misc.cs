// Stand-in for the shop platform's Misc parts (cache, configuration, logging, constants, exceptions, settings): only what the module library uses.
using System;
using System.Collections.Generic;

namespace Quaretix.InShop.Misc.Cache
{
  /// <summary>
  /// A bool read and changed under a lock.
  /// </summary>
  public class LockBool
  {
    private readonly object _lock = new object();
    private bool _value;

    public LockBool(bool value)
    {
      _value = value;
    }

    public bool Bool
    {
      get { lock (_lock) return _value; }
    }

    public void Change(bool value)
    {
      lock (_lock) _value = value;
    }
  }

  public class CacheManager
  {
  }
}

namespace Quaretix.InShop.Misc.Configuration
{
  public class ConfigManager
  {
  }
}

namespace Quaretix.InShop.Misc.Logging
{
  public class LogObject
  {
  }

  public interface ILogger
  {
  }
}

namespace Quaretix.InShop.Misc.GlobalConstants
{
  public enum TemplatePosition
  {
    CSS
  }
}

namespace Quaretix.InShop.Misc.Exceptions
{
  public class EPropertyMissing : Exception
  {
    public EPropertyMissing(string message) : base(message)
    {
    }
  }
}

namespace Quaretix.InShop.Misc.CultureSupport
{
  // Nothing of it is used; a namespace is seen by other assemblies only through a type in it.
  internal class NamespaceMarker
  {
  }
}

namespace Quaretix.InShop.Misc.General
{
  /// <summary>
  /// One section of the shop's global settings: values by part and property name.
  /// </summary>
  public class GlobalSettSection
  {
    private readonly Dictionary<string, string> _values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    public GlobalSettSection(string name)
    {
      Name = name;
    }

    public string Name { get; private set; }

    public void SetValue(string section, string property, string value)
    {
      _values[section + "/" + property] = value;
    }

    /// <summary>
    /// The value, or null when the section has none.
    /// </summary>
    public string FindValue(string section, string property)
    {
      string value;
      return _values.TryGetValue(section + "/" + property, out value) ? value : null;
    }
  }
}
