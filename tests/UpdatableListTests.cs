/*
 * Tests UpdatableList, which updates a list of objects from data items of property names and
 * values. Items are matched by primary key: matched ones are edited, unmatched data adds items,
 * and items with no data are deleted, each step raising an event. Row is the item type, Item and
 * Data build the input, and LabelProxy writes a Label that Row lacks. ByID gives a setting keyed
 * on Id whose adding hook supplies each new Row.
 */
using System.Collections.Generic;
using System.Linq;
using Quaretix.InShop.Misc.Exceptions;
using Quaretix.InShop.Modules.Settings;
using Xunit;

namespace Modules.Tests
{
  public class UpdatableListTests
  {
    public class Row
    {
      public int Id { get; set; }
      public string Name { get; set; }
      public int Size { get; set; }
      public Dictionary<string, object> Options { get; set; }
      public List<Row> Children { get; set; }
      /// <summary>
      /// Parts has no setter, so nested data for it cannot be assigned, which the nested-list test
      /// relies on.
      /// </summary>
      public List<Row> Parts { get; } = new List<Row>();
    }

    class Pair : IObjectProperty
    {
      public Pair(string property, object value)
      {
        Property = property;
        Value = value;
      }

      public string Property { get; private set; }
      public object Value { get; private set; }
      /// <summary>
      /// DefaultValue is null for every pair, so only Property and Value matter here.
      /// </summary>
      public object DefaultValue { get { return null; } }
    }

    class LabelProxy : IWritePropertyProxy
    {
      public string PropertyName { get { return "Label"; } }

      /// <summary>
      /// Writing into Name lets a test see that the proxy was used, and returning true reports the
      /// value as set.
      /// </summary>
      public bool SetValueFor(object target, object value)
      {
        ((Row)target).Name = "label " + value;
        return true;
      }
    }

    /// <summary>
    /// One data item from property names and values, in turn.
    /// </summary>
    static IEnumerable<IObjectProperty> Item(params object[] namesAndValues)
    {
      // Names sit at even positions with their values right after, so Item("Id", 1, "Name", "uno")
      // yields Id=1 and Name=uno.
      for (int i = 0; i < namesAndValues.Length; i += 2)
        yield return new Pair((string)namesAndValues[i], namesAndValues[i + 1]);
    }

    static List<IEnumerable<IObjectProperty>> Data(params IEnumerable<IObjectProperty>[] items)
    {
      return items.ToList();
    }

    static UpdatableList.ListSetting ByID()
    {
      // Each added data item gets a fresh Row from this hook, and the list then fills it from the
      // data.
      return new UpdatableList.ListSetting { PrimaryKeys = new[] { "Id" }, OnItemAdding = (sender, args) => args.Item = new Row() };
    }

    [Fact]
    public void UpdateChangesAddsAndDeletesItems()
    {
      Row kept = new Row { Id = 1, Name = "one" };
      List<string> events = new List<string>();
      UpdatableList list = new UpdatableList(new[] { kept, new Row { Id = 2, Name = "two" } }, ByID());
      list.OnItemUpdated += (sender, args) => events.Add("updated " + ((Row)args.Item).Id);
      list.OnItemAdded += (sender, args) => events.Add("added " + ((Row)args.Item).Id);
      list.OnItemDeleted += (sender, args) => events.Add("deleted " + ((Row)args.Item).Id);

      // Property names match ignoring case, as id and name show. Id 1 is found and edited, Id 3 is
      // new, and Id 2 has no data.
      Assert.True(list.UpdateBy(Data(Item("id", 1, "name", "uno"), Item("Id", 3, "Name", "three"))));

      Assert.Equal("uno", kept.Name);
      // The kept Row object itself is edited, and the new item follows it.
      Assert.Equal(new[] { "1 uno", "3 three" }, list.Items.Cast<Row>().Select(row => row.Id + " " + row.Name));
      // Here the events come as update, then add, then delete.
      Assert.Equal(new[] { "updated 1", "added 3", "deleted 2" }, events);
    }

    [Fact]
    public void SettingsRestrictTheUpdate()
    {
      List<IEnumerable<IObjectProperty>> data = Data(Item("Id", 1, "Name", "uno"), Item("Id", 3, "Name", "three"));

      UpdatableList.ListSetting readOnly = ByID();
      readOnly.ReadOnly = true;
      Row row = new Row { Id = 1, Name = "one" };
      UpdatableList list = new UpdatableList(new[] { row, new Row { Id = 2 } }, readOnly);
      // A read-only list changes nothing and reports false.
      Assert.False(list.UpdateBy(data));
      Assert.Equal("one", row.Name);
      Assert.Equal(2, list.Items.Cast<Row>().Count());

      UpdatableList.ListSetting fixedRows = ByID();
      fixedRows.CanEdit = false;
      fixedRows.CanAdd = false;
      fixedRows.CanRemove = false;
      list = new UpdatableList(new[] { row, new Row { Id = 2 } }, fixedRows);
      // With edit, add and remove all off, nothing changes either and the item order stays.
      Assert.False(list.UpdateBy(data));
      Assert.Equal("one", row.Name);
      Assert.Equal(new[] { 1, 2 }, list.Items.Cast<Row>().Select(item => item.Id));

      fixedRows.CanRemove = true;
      list = new UpdatableList(new[] { row, new Row { Id = 2 } }, fixedRows);
      // Allowing only removal drops Id 2, leaves Id 1's name and does not add Id 3; the result is
      // true because an item was removed.
      Assert.True(list.UpdateBy(data));
      Assert.Equal(new[] { row }, list.Items);

      // Read-only property names match ignoring case, so listing name protects Name.
      list = new UpdatableList(new[] { row }, ByID()) { ReadOnlyProperties = new List<string> { "name" } };
      Assert.False(list.UpdateBy(Data(Item("Id", 1, "Name", "uno"))));
      Assert.Equal("one", row.Name);
    }

    [Fact]
    public void UnknownPropertiesGoThroughProxiesElseRaise()
    {
      Row row = new Row { Id = 1 };
      UpdatableList list = new UpdatableList(new[] { row }, ByID()) { ProxyProperties = new List<IWritePropertyProxy> { new LabelProxy() } };

      // Label is not a Row property, so the value goes through the proxy whose name matches
      // ignoring case.
      Assert.True(list.UpdateBy(Data(Item("Id", 1, "label", "x"))));
      Assert.Equal("label x", row.Name);
      // An unknown property with no proxy raises EPropertyMissing.
      Assert.Throws<EPropertyMissing>(() => list.UpdateBy(Data(Item("Id", 1, "Colour", "red"))));
      // So does a data item lacking the primary key.
      Assert.Throws<EPropertyMissing>(() => list.UpdateBy(Data(Item("Name", "no key"))));
    }

    [Fact]
    public void ValuesAreComparedAfterConversion()
    {
      Row row = new Row { Id = 1, Size = 5, Options = new Dictionary<string, object> { { "color", "red" } } };
      UpdatableList list = new UpdatableList(new[] { row }, ByID());

      // The text 5 converts to the current 5, so nothing changes and the result is false.
      Assert.False(list.UpdateBy(Data(Item("Id", 1, "Size", "5"))));
      // Dictionary values given as key-value pairs are compared per key, with COLOR finding color,
      // so red against red is no change.
      Assert.False(list.UpdateBy(Data(Item("Id", 1, "Options", new[] { new KeyValuePair<string, object>("COLOR", "red") }))));

      // Changed values are written converted: 6 as an int, and blue into the existing color key.
      Assert.True(list.UpdateBy(Data(Item("Id", 1, "Size", "6", "Options", new[] { new KeyValuePair<string, object>("COLOR", "blue") }))));
      Assert.Equal(6, row.Size);
      Assert.Equal("blue", row.Options["color"]);

      // Keys are compared as values are: a key sent as text finds its item, an item without a key matches no set key.
      Assert.False(list.UpdateBy(Data(Item("Id", "1", "Size", "6"))));
      // The text key 1 matched the int Id, so nothing was added or deleted.
      Assert.Equal(new[] { row }, list.Items);
      list = new UpdatableList(new[] { new Row { Id = 2 } }, new UpdatableList.ListSetting { PrimaryKeys = new[] { "Name" } });
      Assert.True(list.UpdateBy(Data(Item("Name", "two"))));
      // The old item is deleted and nothing is added, this setting having no adding hook.
      Assert.Empty(list.Items);
    }

    [Fact]
    public void NestedListsAndHeldItemsAreUpdated()
    {
      Row child = new Row { Id = 7, Name = "old" };
      Row parent = new Row { Id = 1, Children = new List<Row> { child } };
      UpdatableList.ListSetting setting = ByID();
      setting.ChildrenListSetting["children"] = ByID();
      UpdatableList list = new UpdatableList(new[] { new ListItemHolder<Row>(parent, null, false, false) }, setting);

      // Items hands back the held Row, not its holder.
      Assert.Equal(new[] { parent }, list.Items);
      // The Children property finds the setting stored as children, and the nested data edits the
      // existing child in place.
      Assert.True(list.UpdateBy(Data(Item("Id", 1, "Children", Data(Item("Id", 7, "Name", "new"))))));
      Assert.Equal("new", child.Name);

      // With no child setting a nested list goes to the plain value path, where a property without a setter is left.
      Assert.False(list.UpdateBy(Data(Item("Id", 1, "Parts", Data(Item("Id", 8))))));

      // A read-only holder's item is not edited, a delete-disabled one is not deleted.
      Row fixedRow = new Row { Id = 2, Name = "two" };
      // The third argument makes fixedRow read-only, and the fourth keeps parent from deletion
      // although it gets no data.
      list = new UpdatableList(new[] { new ListItemHolder<Row>(parent, null, false, true), new ListItemHolder<Row>(fixedRow, null, true, false) }, ByID());
      // The edit is refused, so nothing changes and the result is false.
      Assert.False(list.UpdateBy(Data(Item("Id", 2, "Name", "zwei"))));
      Assert.Equal("two", fixedRow.Name);
      Assert.Equal(new[] { parent, fixedRow }, list.Items);
    }
  }
}
