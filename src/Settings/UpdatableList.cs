using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Quaretix.InShop.Modules;
using Quaretix.InShop.Utils;
using Quaretix.InShop.Misc.Exceptions;

namespace Quaretix.InShop.Modules.Settings
{
    /// <summary>
    /// Umožňuje vložit do seznamu prvků UpdatableList další atributy prvku. Konkrétní prvek je uložen v atributu
    /// Item. Editační operace mohou být zakázány vlastnostmi ReadOnly nebo DeleteDisabled  
    /// </summary>
    public class ListItemHolder<T> : IListItemHolder
    {
        public bool ReadOnly { get; set; }
        public bool DeleteDisabled { get; set; }

        public object Item { get; set; }

        public object DefaultItem{ get; set; }

        /// <summary>
        /// Item and DefaultItem are stored as object, so the type parameter only constrains the
        /// constructor.
        /// </summary>
        public ListItemHolder(T item, T defaultItem, bool readOnly, bool deleteDisabled)
        {
            Item = item;
            DefaultItem = defaultItem;
            ReadOnly = readOnly;
            DeleteDisabled = deleteDisabled;
        }
    }



    /// <summary>
    /// Seznam prvků IEnumerable, který je možné aktualizovat i s předáním příslušného DataItemu.
    /// </summary>
    public class UpdatableList : IUpdatableList
    {

        public class ListSetting
        {
            public System.EventHandler<ItemEventArgs> OnItemAdding;
            public System.EventHandler<ItemEventArgs> OnItemAdded;
            public System.EventHandler<ItemEventArgs> OnItemDeleted;
            public System.EventHandler<ItemEventArgs> OnItemUpdated;


            /// <summary>
            /// Every operation is allowed by default; ReadOnly overrides them all and makes
            /// UpdateBy a no-op.
            /// </summary>
            public bool CanAdd { get; set; } = true;
            public bool CanRemove { get; set; } = true;
            public bool CanEdit { get; set; } = true;
            public bool ReadOnly { get; set; } = false;

            /// <summary>
            /// Pole s názvy properties, které tvoří primární klíč. Hodnoty primárního klíče se u existujících prvků neaktualizují.
            /// </summary>
            public string[] PrimaryKeys = new string[0];

            /// <summary>
            /// Nastavení vnořených seznamů podle názvu vlastnosti.
            /// </summary>
            public Dictionary<string, ListSetting> ChildrenListSetting = new Dictionary<string, ListSetting>(StringComparer.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Události změn seznamu
        /// </summary>
        public event EventHandler<ItemEventArgs> OnItemAdding;
        public event EventHandler<ItemEventArgs> OnItemAdded;
        public event EventHandler<ItemEventArgs> OnItemDeleted;
        public event EventHandler<ItemEventArgs> OnItemUpdated;

        List<object> _items;
        List<object> _readOnlyItems = new List<object>();
        List<object> _deleteDisabledItems = new List<object>();
        ListSetting _setting;

        public List<IWritePropertyProxy> ProxyProperties { get; set; }
        public List<string> ReadOnlyProperties { get; set; }
        /// <summary>
        /// Kostruktor seznam prvků s informacemi o DataItem.
        /// </summary>
        /// <param name="list">Seznamu prvků tohoto seznamu</param>
        /// <param name="setting">Nastavení seznamu. Pokud není zadáno, použije se výchozí nastavení.</param>
        public UpdatableList(System.Collections.IEnumerable list, ListSetting setting)
        {
            // A null setting gives the defaults: no primary key, everything allowed, no handlers.
            _setting = setting;
            if (_setting == null)
                _setting = new ListSetting();

            if ( _setting.OnItemAdding != null)
                OnItemAdding += _setting.OnItemAdding;
            if (_setting.OnItemAdded != null)
                OnItemAdded += _setting.OnItemAdded;
            if (_setting.OnItemDeleted != null)
                OnItemDeleted += _setting.OnItemDeleted;
            if (_setting.OnItemUpdated != null)
                OnItemUpdated += _setting.OnItemUpdated;

            _items = new List<object>();
            // Holders are unwrapped so the list always works on the bare items; their ReadOnly and
            // DeleteDisabled flags are kept beside them.
            foreach (object obj in list)
            {
                if (obj is IListItemHolder)
                {
                    IListItemHolder holder = obj as IListItemHolder;
                    _items.Add(holder.Item);
                    if (holder.ReadOnly)
                        _readOnlyItems.Add(holder.Item);
                    if (holder.DeleteDisabled)
                        _deleteDisabledItems.Add(holder.Item);
                }
                else
                    _items.Add(obj);
            }
        }

        public System.Collections.IEnumerable Items
        {
            get
            {
                return _items;
            }
        }

        /// <summary>
        /// Metoda provede aktualizaci seznamu z dat z datového pole. V seznamu jsou prvky nalezeny, pokud se primární klíč
        /// nalezeného prvku a prvku dat se shoduje. Pokud dvojice dat s hledaným PK nebyla nalezena, je přidán nový prvek.
        /// Pokud je v aktualizovaném seznamu více prvků se stejným primárním klíčem jako je ten z aktualizačního seznamu,
        /// je uplatněn na první z nalezených.
        /// </summary>
        public bool UpdateBy(List<IEnumerable<IObjectProperty>>  dataItems )
        {
            // Read-only lists report no change and leave items and events untouched.
            if (_setting.ReadOnly)
                return false;

            bool hasChanged = false;
            // Starts with every existing item that may be deleted; each match is taken out, so
            // whatever is left was missing from the data and gets deleted.
            List<object> itemsToDelete = _items.FindAll(item => !_deleteDisabledItems.Contains(item));

            foreach (IEnumerable<IObjectProperty> dataItem in dataItems)
            {
                bool itemChange = false;

                // With no primary keys every item matches, so each data item maps to the first
                // list item.
                object foundItem = FindByPrimaryKey(dataItem);

                if (foundItem != null)
                {
                    // The item is removed from the delete set even when editing is disabled, so a
                    // matched item is never deleted.
                    itemsToDelete.Remove(foundItem);
                    if (_setting.CanEdit && !_readOnlyItems.Contains(foundItem))
                    {
                        itemChange = UpdateObjectWith(false, foundItem, dataItem);
                        if (itemChange)
                        {
                            ItemEventArgs args = new ItemEventArgs();
                            args.Item = foundItem;
                            if (OnItemUpdated != null)
                                OnItemUpdated(this, args);
                        }
                    }
                }
                else
                {
                    // Adding needs a subscribed OnItemAdding handler, since that handler supplies
                    // the new object through args.Item; without one, unmatched data is silently
                    // skipped.
                    if (OnItemAdding != null && _setting.CanAdd)
                    {
                        // Vyvolání události pro pořízení nového odpovídajícího prvku ze seznamu dat
                        ItemEventArgs args = new ItemEventArgs();
                        OnItemAdding(this, args);
                        object newItem =  args.Item;

                        // aktualizace atributů daty
                        _items.Add(newItem);
                        // The adding flag lets key and read-only properties be written too, since
                        // a new object has no values yet.
                        UpdateObjectWith(true, newItem, dataItem);

                        if (OnItemAdded != null)
                        {
                            // The same args object is passed, so OnItemAdded sees the filled-in
                            // item.
                            OnItemAdded(this, args);
                        }
                        itemChange = true;
                    }
                }
                if (itemChange)
                    hasChanged = true;

            }
            // Prvky, které nebyly v datech nalezeny, se smažou
            if (itemsToDelete.Count > 0 && _setting.CanRemove)
            {
                foreach (object item in itemsToDelete)
                {
                    _items.Remove(item);

                    ItemEventArgs args = new ItemEventArgs();
                    args.Item = item;
                    if (OnItemDeleted != null)
                        OnItemDeleted(this, args);
                }
                hasChanged = true;
            }
            return hasChanged;
        }


        /// <summary>
        /// Vyhledá v aktuálně editovaném seznamu prvků ten, který má PK stejný s PK v datové části dataItemu
        /// Jakmile nalezne takový prvek, vyhledávaní končí
        /// </summary>
        private object FindByPrimaryKey(IEnumerable<IObjectProperty> dataItem)
        {
            // Items are searched in order and the first match wins, so duplicate keys always
            // resolve to the earliest item.
            foreach (object item in _items)
            {
                if (EqualsPrimaryKey(item, dataItem))
                {
                    return item;
                }
            }
            return null;
        }


        /// <summary>
        /// Aktualizuj hodnoty parametru dataItem.
        /// </summary>
        /// <param name="adding">Zda se jedná o přídání nového prvku. Pak jsou aktualizovány i hodnoty primárního klíče.</param>
        /// <param name="targetObject">Aktualizovaný objekt.</param>
        /// <param name="dataItem">Data objektu. Jednotlivé hodnoty dat jsou aplikovány na vlastnost targetObjektu.</param>
        /// <returns>Vraci zda objekt byl modifikován</returns>
        private bool UpdateObjectWith(bool adding, object targetObject, IEnumerable<IObjectProperty> dataItem)
        {
            bool hasChanged = false;

            foreach (IObjectProperty pair in dataItem)
            {
                // On existing items, key and read-only properties are skipped, so a key never
                // changes after matching.
                if (adding || (!IsInPrimaryKey(pair.Property) && !IsReadOnlyProperty(pair.Property)))
                {
                    bool updated = SetPropertyValue(targetObject, pair.Property, pair.Value);
                    if (updated)
                        hasChanged = true;
                }
            }

            return hasChanged;
        }


        private bool IsInPrimaryKey(string propertyName)
        {
            int index = StaticFunctions.IndexInArray(_setting.PrimaryKeys, propertyName);
            return (index != -1);
        }

        private bool IsReadOnlyProperty(string propertyName)
        {
            if (ReadOnlyProperties == null)
                return false;
            return ReadOnlyProperties.Exists(item => String.Equals(item, propertyName, StringComparison.CurrentCultureIgnoreCase));
        }


        /// <summary>
        /// Zjisti zda prvek item je ten ktery je popsan primarnim klicem dataItem. Primarni klic je tvoren hodnotami atributu jejichz nazev je v parametru:
        /// primaryKeys.
        /// </summary>
        private bool EqualsPrimaryKey(object item, IEnumerable<IObjectProperty> dataItem)
        {
            if (item == null)
                return false;

            Dictionary<string, object> pkValues = new Dictionary<string, object>();
            //1. Nejprve si soustřed dvojice [název primárního atributu ; hodnota právě atributu v parametru dataItem
            foreach (string pkName in _setting.PrimaryKeys)
            {
                // Key names match without regard to case; every key must be present in the data or
                // EPropertyMissing is thrown.
                IObjectProperty pair = dataItem.ToList().Find( prop => String.Equals(prop.Property , pkName, StringComparison.CurrentCultureIgnoreCase));
                if (pair == null)
                    throw new EPropertyMissing (string.Format("PrimaryKey property '{0}' not found in DataItem",pkName));

                // A key name listed twice in PrimaryKeys makes Add throw.
                pkValues.Add(pkName, pair.Value);
            }

            // 2. pak projdi atributů primárního klíče predminety z pole items. Jakmile se nějaký neshoduje s paramatetrem dat, okamžitě končí
            foreach (string pkName in pkValues.Keys)
            {
                object pkItemValue =  GetPropertyValue(item, pkName);

                // Compared as values are, so a null key on the item matches only a null or empty
                // one, and int 5 matches string "5".
                if (!isEqualValue(pkItemValue, pkValues[pkName]))
                    return false;
            }
            return true;
        }


                 
        /// <summary>
        /// Zjištění hodnoty attributu.
        /// </summary>
        /// <param name="someObject">Objekt jehož vlastnost hledáme.</param>
        /// <param name="propertyName">Název vlastnosti, jejíž hodnota je hledána.</param>
        /// <returns>Hodnota hledané vlastnosti</returns>
        static object GetPropertyValue(object someObject, string propertyName)
        {
            // Items that supply their own lookup skip reflection, and a missing property is then
            // their own concern.
            if (someObject is IInShopItem)
            {
                return (someObject as IInShopItem).GetValue(propertyName);
            }
            
            Type someObjectType = someObject.GetType();

            PropertyInfo propertyInfo = someObjectType
            .GetProperty(propertyName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);

            if (propertyInfo != null)
            {
                return propertyInfo.GetValue(someObject);
            }

            throw new EPropertyMissing (String.Format("Objekt {0} nemá požadovanou vlastnost '{1}'.", someObjectType.Name, propertyName));
        }

        

        bool SetPropertyValue(object someObject, string propertyName, object value)
        {
                bool hasChanged = false;

                Type someObjectType = someObject.GetType();

                PropertyInfo propertyInfo = someObjectType.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);

                if (propertyInfo != null)
                {
                    // = hodnotou je opakující se položka, aktualizuje se vnořený seznam
                    if (IsDataList(value))
                    {
                        if ( IsCollectionType(propertyInfo.PropertyType) )
                        {
                            // Without a registered child setting the value is set as a plain
                            // value below.
                            ListSetting setting;
                            _setting.ChildrenListSetting.TryGetValue(propertyName, out setting);

                            if (setting != null)
                            {
                                UpdatableList childList = new UpdatableList(propertyInfo.GetValue(someObject) as System.Collections.IEnumerable, setting);
                                // The child list wraps the current collection, so changes land
                                // only where that collection is the same object the property
                                // returns.
                                return childList.UpdateBy(value as List<IEnumerable<IObjectProperty>>);
                            }
                        }
                    }

                    // = nastavuje se obyčejnou hodnotu (tedy nikoliv kolekci)
                    if (propertyInfo.CanWrite)
                    {
                        object oldValue = propertyInfo.GetValue(someObject);
                        object newValue = value;

                        // Option lists are compared as case-insensitive dictionaries, and the new
                        // value is stored as a Dictionary, so the property must accept one.
                        if (typeof(IEnumerable<KeyValuePair<string, object>>).IsAssignableFrom(propertyInfo.PropertyType))
                        {
                            Dictionary<string, object> newValueDict = optionsListToDictionary(value as IEnumerable<KeyValuePair<string, object>>);
                            Dictionary<string, object> oldValueDict = optionsListToDictionary(oldValue as IEnumerable<KeyValuePair<string, object>>);

                            newValue = newValueDict;
                            hasChanged = !isEqualOptionsList(oldValueDict, newValueDict);
                        }
                        else
                        {
                            newValue = StaticFunctions.ConvertToSystemType(value, propertyInfo.PropertyType);

                            // Equality is tested after conversion, so "5" written to an int
                            // property holding 5 counts as no change.
                            hasChanged = !isEqualValue(oldValue, newValue);
                        }


                        if (hasChanged)
                        {
                            try
                            {
                                // Written only on a real change, so unchanged values never touch
                                // the setter.
                                propertyInfo.SetValue(someObject, newValue );
                            }
                            catch (Exception ex)
                            {

                                // The rethrow keeps only the message; the original exception and
                                // its stack are lost.
                                throw new Exception(string.Format("Error assigning value of property: {0}. Message: {1}", propertyInfo.Name, ex.Message));
                            }
                        }

                        return hasChanged;
                    }
                }
                else
                {
                    // Names with no matching public property can be written through a proxy;
                    // without one EPropertyMissing is thrown.
                    if (ProxyProperties != null)
                    {
                        IWritePropertyProxy setValueProxy = ProxyProperties.Find(item => String.Equals(item.PropertyName, propertyName, StringComparison.CurrentCultureIgnoreCase));
                        if (setValueProxy != null)
                        {
                            return setValueProxy.SetValueFor( someObject, value);
                        }
                    }

                    throw new EPropertyMissing(String.Format("Objekt {0} nemá požadovanou vlastnost '{1}' .", someObjectType.Name, propertyName));
                }

                // Reached only for a property without a setter, which reports no change.
                return hasChanged;
        }


        static bool isEqualValue(object v1, object v2)
        {
            if (v1 == null && v2 == null)
                return true;
            // Null and "" count as equal, so clearing a value that is already empty is not a
            // change.
            if (IsEmptyString(v1) && IsEmptyString(v2))
                return true;
            if (v1 == null && v2 != null)
                return false;
            if (v2 == null && v1 != null)
                return false;

            // When one side is a string, the other side is compared by its ToString, so 5 and "5"
            // are equal.
            if (v1 is string)
                return String.Equals(v1 as string, v2.ToString());
            if (v2 is string)
                return String.Equals(v2 as string, v1.ToString());
            return v1.Equals(v2);
        }

        static bool IsEmptyString(object v)
        {
            if (v == null)
                return true;
            if (v is string && (v as string) == String.Empty)
                return true;
            return false;
        }


        /// <summary>
        /// Lists are equal when both hold the same keys, without regard to case, and equal values
        /// under isEqualValue.
        /// </summary>
        static bool isEqualOptionsList(Dictionary<string, object> dict1, Dictionary<string, object> dict2)
        {
            if (dict1.Count != dict2.Count)
                return false;

            // Nejprve porovnat dvojice zda v dict1 a dict2 mají soubor stejných klíčů
            foreach (string key in dict1.Keys)
            {
                if (!dict2.ContainsKey(key))
                    return false;
            }

            foreach (string key in dict1.Keys)
            {
                object v1 = dict1[key];
                object v2 = dict2[key];

                if (!isEqualValue(v1, v2))
                    return false;
            }

            return true;
        }

        static Dictionary<string, object> optionsListToDictionary(IEnumerable<KeyValuePair<string, object>> optionsList)
        {
            // Keys that differ only in case collide, and Add throws on such a duplicate.
            Dictionary<string, object> result = new Dictionary<string, object>(StringComparer.CurrentCultureIgnoreCase);
            if (optionsList != null)
            {
                foreach (KeyValuePair<string, object> item in optionsList)
                    result.Add(item.Key, item.Value);
            }
            return result;
        }

        static bool IsDataList(object value)
        {
            if (value is IEnumerable<IEnumerable<IObjectProperty>>)
                return true;
            return false;
        }

        /// <summary>
        /// Strings count as scalars even though they enumerate characters.
        /// </summary>
        static bool IsCollectionType(Type type)
        {
            if (type == typeof(string))
            {
                return false;
            }

            if (type.IsArray)
            {
                return IsNonTrivial(type.GetElementType());
            }

            // The first IEnumerable<T> interface found decides the element type.
            Type ienumerable = type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            if (ienumerable != null)
            {
                Type element = ienumerable.GetGenericArguments()[0];
                return IsNonTrivial(element);
            }

            return false;
        }

        static bool IsNonTrivial(Type type)
        {
            // Only collections of class elements count, so nested lists of ints or strings are set
            // as plain values.
            if (type == typeof(string) || type == typeof(DateTime) || type.IsPrimitive || type.IsEnum)
                return false;

            return type.IsClass;
        }
    }
}
