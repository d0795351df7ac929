// Stand-in for the shop platform's business layer: BusinessCore keeps the global setting sections its caller gives it; the other types are only named by the module library's signatures.
using System;
using System.Collections.Generic;
using Quaretix.InShop.Misc.General;

namespace Quaretix.InShop.BusinessLayer
{
  public class BusinessCore
  {
    private readonly Dictionary<string, GlobalSettSection> _sections = new Dictionary<string, GlobalSettSection>(StringComparer.OrdinalIgnoreCase);

    public void AddGlobalSettSection(GlobalSettSection section)
    {
      _sections[section.Name] = section;
    }

    /// <summary>
    /// The section of that name, or null when there is none.
    /// </summary>
    public GlobalSettSection GetGlobalSettSection(string name)
    {
      GlobalSettSection section;
      return _sections.TryGetValue(name, out section) ? section : null;
    }
  }

  public class Account { }
  public class Address { }
  public class Product { }
  public class SelectedProduct { }
  public class Level { }
  public class BasicCollection { }
  public class BaseBusinessObject { }
  public class Property { }
  public class LayoutFilters { }
  public class Session { }
  public class CurrencyRateInfo { }
  public class ExternalResourceCollection { }
  public class InputQuality { }
  public interface ICartItem { }
  public interface ISObjectBase { }
  public enum EnumLevelType { }
  public enum EnumTaxIDVerificationState { }
  public enum EnumTaxPayerVerificationLevel { }
}

namespace Quaretix.InShop.BusinessLayer.ExternalResource
{
  public enum EnumResourceType { }
  public enum EnumUsageType { }
}
