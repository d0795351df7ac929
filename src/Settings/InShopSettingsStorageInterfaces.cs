/*
 * Declares the contracts for shop settings storage. A provider is set up through Init with a shop
 * manager and a client setting. It then hands out one ISettingStorage for each section,
 * subsection, property and scheme, and has a separate SaveChanges call. A storage gets and sets a
 * single value. For list properties it also gives an updatable list that takes groups of property
 * values and raises item events.
 */
using System;
using System.Collections.Generic;

namespace Quaretix.InShop.Modules.Settings
{
  #region Basic interfaces

  public interface IInshopSettingStorageProvider
  {
    bool Init(IBaseShopManager shopManager, IClientSetting clientSetting);

    ISettingStorage GetStorage(string section, string subsection, string property, ObjectScheme scheme);

    void SaveChanges();
  }

  public interface IClientSetting
  {
    string LangCode { get; }
  }

  public interface ISettingStorage
  {
    string SectionName { get; }

    string SubSectionName { get; }

    string PropertyName { get; }

    object GetValue();

    object GetDefaultValue(object defaultValue);

    string GetValueType(string defaultType);

    bool SetValue(object value);

    bool IsListProperty { get; }

    IPropertyCalculator PropertyCalculator { get; }

    object CreateNewListItem (string settingPath, object parentObject);

    IUpdatableList GetUpdatableList();
  }

  public interface IUpdatableList
  {
    List<string> ReadOnlyProperties { get; set; }

    List<IWritePropertyProxy> ProxyProperties { get; set; }

    /// <summary>
    /// Each inner sequence is one group of IObjectProperty entries, each with a name, a value and a
    /// default.
    /// </summary>
    bool UpdateBy(List<IEnumerable<IObjectProperty>> list);


    event EventHandler<ItemEventArgs> OnItemAdding;

    event EventHandler<ItemEventArgs> OnItemAdded;

    event EventHandler<ItemEventArgs> OnItemDeleted;

    event EventHandler<ItemEventArgs> OnItemUpdated;
  }

  public interface IListItemHolder
  {
    bool ReadOnly { get; }

    bool DeleteDisabled { get; }

    object Item { get; }

    object DefaultItem { get; }
  }

  public interface IPropertyCalculator
  {
    object CalculateObjectProperty(object Item, string path, string property);
  }

  public interface IObjectProperty
  {
    string Property { get; }

    object Value { get; }

    object DefaultValue { get; }
  }

  public interface IWritePropertyProxy
  {
    string PropertyName { get; }

    /// <summary>
    /// The proxy writes to whichever target object it is given, so one proxy can serve many list
    /// items.
    /// </summary>
    bool SetValueFor (object TargetObject, object value);
  }

  #endregion

}
