using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using Quaretix.InShop.BusinessLayer;
using Quaretix.InShop.Misc.Cache;
using Quaretix.InShop.Misc.Configuration;
using Quaretix.InShop.Misc.Logging;
using Quaretix.InShop.Misc.GlobalConstants;
using Quaretix.InShop.Utils;
using System.Web.UI.WebControls;
using System.Reflection;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web.UI.HtmlControls;
using System.Web.Hosting;
using System.Linq;
using Quaretix.InShop.BasicInterfaces;
using System.Threading.Tasks;

namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// IBaseShopManager interface
    /// </summary>
    public interface IBaseShopManager
    {
        /// <summary>
        /// Property Page
        /// allows to get and set Page object
        /// </summary>
        Page Page
        { get; set; }
        /// <summary>
        /// Property CacheManager
        /// allows to read CacheManager object
        /// </summary>
        CacheManager CacheManager
        { get; }
        /// <summary>
        /// Property BusinessCore
        /// allows to read BusinessCore instance
        /// </summary>
        BusinessCore BusinessCore
        { get; }
        /// <summary>
        /// Property ConfigManager
        /// allows to read ConfigManager instance
        /// </summary>
        ConfigManager ConfigManager
        { get; }
        /// <summary>
        /// Property LogObject
        /// allows to read LogObject instance
        /// </summary>
        LogObject LogObject
        { get; }
        /// <summary>
        /// Property PageCache
        /// allows to set/get PageCache object
        /// </summary>
        Hashtable PageCache
        { get; set; }
        /// <summary>
        /// Property ActualSelectedProduct
        /// allows to set/retrieve actual selected product
        /// </summary>
        SelectedProduct ActualSelectedProduct
        { get; set; }
        /// <summary>
        /// Property CurrentProductItem
        /// allows to set/retrieve product item
        /// </summary>
        SelectedProduct CurrentProductItem
        { get; set; }
        /// <summary>
        /// Property ActualDetailedProduct
        /// allows to set/retrieve detailled selected product
        /// </summary>
        SelectedProduct ActualDetailedProduct
        { get; set; }
        /// <summary>
        /// Property CurrentControl
        /// allows to set/retrieve current control
        /// </summary>
        Control CurrentControl
        { get; set; }
        /// <summary>
        /// Property Server
        /// allows to set/retrieve server object
        /// </summary>
        HttpServerUtility Server
        { get; set; }
        /// <summary>
        /// Property RootLevelID
        /// allows to set/retrieve Root level id
        /// </summary>
        int RootLevelID
        { get; set; }
        /// <summary>
        /// Property ActualDepartmentID
        /// allows to set/retrieve actual department id
        /// </summary>
        int ActualDepartmentID
        { get; set; }
        /// <summary>
        /// Property ActualCategorizationID
        /// allows to set/retrieve actual categorization id
        /// </summary>
        int ActualCategorizationID
        { get; set; }        
        /// <summary>
        /// Property ActualLevelID
        /// allows to read actual level id
        /// </summary>
        int ActualLevelID
        { get; }
        /// <summary>
        /// Method SetActualLevelID
        /// sets actual level id 
        /// </summary>
        /// <param name="LevelID">level id parameter</param>
        void SetActualLevelID(int LevelID);
        /// <summary>
        /// Property DefaultLevelID
        /// allows to read default level id
        /// </summary>
        int DefaultLevelID
        { get; }
        /// <summary>
        /// Property ProductListLevelID
        /// allows to read/write product list level id
        /// </summary>
        int ProductListLevelID
        { get; set; }
        /// <summary>
        /// Property ActualProductID
        /// allows to set/retrieve actual product id
        /// </summary>
        int	ActualProductID
        { get; set; }
        /// <summary>
        /// Property ActualLanguageID
        /// allows to set/retrieve actual language id
        /// </summary>
        int ActualLanguageID
        { get; set; }
        /// <summary>
        /// Property ActualManufacturerID
        /// allows to set/retrieve actual manufacturer id
        /// </summary>
        int ActualManufacturerID
        { get; set; }
        /// <summary>
        /// Property ActualSupplierID
        /// allows to set/retrieve actual supplier id
        /// </summary>
        int ActualSupplierID
        { get; set; }
        /// <summary>
        /// Property ActualCurrencyID
        /// allows to set/retrieve actual currency id
        /// </summary>
        int ActualCurrencyID
        { get; set; }
        /// <summary>
        /// Property ActualTargetCountryID
        /// allows to set/retrieve actual target country id
        /// </summary>
        int ActualTargetCountryID
        { get; set; }
        /// <summary>
        /// Property DefaultTargetCountryID
        /// allows to set/retrieve default target country id
        /// </summary>
        int DefaultTargetCountryID
        { get; set; }
        /// <summary>
        /// Property ActualProductIndex
        /// allows to set/retrieve actual product index
        /// </summary>
        int ActualProductIndex
        { get; set; }
        /// <summary>
        /// Property ActualCollectionItemsCount
        /// allows to read actual collection items' count
        /// </summary>
        int ActualCollectionItemsCount
        { get; }
        /// <summary>
        /// Property ActualCollectionUsedQuery
        /// allows to read the query used for actual collection
        /// </summary>
        string ActualCollectionUsedQuery
        { get; }

        /// <summary>
        /// Property ActualCollectionTime
        /// allows to get a time of retrieving actual collection
        /// </summary>
        TimeSpan ActualCollectionTime
        { get; }
        /// <summary>
        /// Property ActualCollectionItemIndex
        /// allows to set/retrieve actual collection item index
        /// </summary>
        int ActualCollectionItemIndex
        { get; set; }
        /// <summary>
        /// Property ActualCollectionItemIndexOnPage
        /// allows to read actual collection item index on actual page
        /// </summary>
        int ActualCollectionItemIndexOnPage
        { get; }
        /// <summary>
        /// Property ActualCollectionPageCount
        /// allows to read actual collection pages' count
        /// </summary>
        int ActualCollectionPageCount
        { get; }
        /// <summary>
        /// Property ActualCollectionPageSize
        /// allows to read actual collection size of page
        /// </summary>
        int ActualCollectionPageSize
        { get; }
        /// <summary>
        /// Property ActualCollectionPageIndex
        /// allows to read actual collection page index
        /// </summary>
        int ActualCollectionPageIndex
        { get; }
        /// <summary>
        /// Property CountItemsOnPage
        /// allows to set/retrieve count of items on page
        /// </summary>
        int CountItemsOnPage
        { get; set; }
        /// <summary>
        /// Property ProductListPageIndex
        /// allows to set/retrieve page index for product list
        /// </summary>
        int ProductListPageIndex
        { get; set; }
        /// <summary>
        /// Property ProductDetailPageIndex
        /// allows to set/retrieve page index for product detail
        /// </summary>
        int ProductDetailPageIndex
        { get; set; }
        /// <summary>
        /// Property ActualTemplateSetDirectory
        /// allows to set/retrieve directory of actual template set
        /// </summary>
        string ActualTemplateSetDirectory
        { get; set; }
        /// <summary>
        /// Companion to ActualTemplateSetDirectory; GetTemplatePath has an overload taking a
        /// template set variant next to the directory, so a variant is part of how template paths
        /// are resolved.
        /// </summary>
        string ActualTemplateSetVariant
        { get; set; }
        /// <summary>
        /// Version of the actual template set, kept beside its directory and variant;
        /// IsTemplateSetTest reports when a test version was requested.
        /// </summary>
        string ActualTemplateSetVersion
        { get; set; }
        /// <summary>
        /// Property ActualTemplateSetID
        /// allows to set/retrieve ID of actual template set
        /// </summary>
        int ActualTemplateSetID
        { get; set; }
        /// <summary>
        /// Property ActualPageIdentifier
        /// allows to set/retrieve actual page identifier
        /// </summary>
        string ActualPageIdentifier
        { get; set; }
        /// <summary>
        /// Property LastPageIdentifier
        /// allows to set/retrieve last page identifier
        /// </summary>
        string LastPageIdentifier
        { get; set; }
        /// <summary>
        /// Property ActualSkinID
        /// allows to set/retrieve actual skin id
        /// </summary>
        int ActualSkinID
        { get; set; }
        /// <summary>
        /// Property ActualProductListDisplayType
        /// allows to set/retrieve actual product list display type
        /// </summary>
        string ActualProductListDisplayType
        { get; set; }
        /// <summary>
        /// Property SearchPhrase
        /// allows to set/retrieve search phrase for showed products
        /// </summary>
        string SearchPhrase
        { get; set; }
        /// <summary>
        /// Property IsTextSearch
        /// allows to read real text search status
        /// </summary>
        bool IsTextSearch
        { get; }
        /// <summary>
        /// Property IsAdvancedSearch
        /// allows to read real advanced search status
        /// </summary>
        bool IsAdvancedSearch
        { get; }
        /// <summary>
        /// Property CurrentAction
        /// allows to set/retrieve last finished action
        /// </summary>
        string CurrectAction
        { get; set; }
        /// <summary>
        /// Property IsAnonymousUser
        /// allows to read if the user (account) is anonymous
        /// </summary>
        bool IsAnonymousUser
        { get; }
        /// <summary>
        /// Property CollectionIDList
        /// allows to set/retrieve an arraylist with IDs for retrieving collection of selected products
        /// </summary>
        ArrayList CollectionIDList
        { get; set; }
        /// <summary>
        /// Property FullTimeFilters
        /// allows to set/retrieve an actual full time search filter
        /// </summary>
        LayoutFilters FullTimeFilters
        { get; set; }
        /// <summary>
        /// Property AppliedFilters
        /// allows to set/retrieve an actual applied search filter
        /// </summary>
        LayoutFilters AppliedFilters
        { get; set; }
        /// <summary>
        /// Property SearchFilters
        /// allows to set/retrieve an actual search filter
        /// </summary>
        LayoutFilters SearchFilters
        { get; set; }
        /// <summary>
        /// Property NextAction
        /// allows to set/retrieve next process action
        /// </summary>
        InShopNextAction NextAction
        { get; set; }
        /// <summary>
        /// Property ErrorList
        /// allows to read error list object
        /// </summary>
        ErrorList ErrorList
        { get; }
        /// <summary>
        /// Property TagErrorList
        /// allows to read tag error list object
        /// </summary>
        ErrorList TagErrorList
        { get; }
        /// <summary>
        /// Property SkinsTable
        /// allows to set/retrieve skins table
        /// </summary>
        Hashtable SkinsTable
        { get; set; }
        /// <summary>
        /// Property IsLocalHost
        /// allows to read IsLocalHost flag - if server is localhost or 127.0.0.1
        /// </summary>
        bool IsLocalHost
        { get; }
        /// <summary>
        /// Property SelectedLevel
        /// allows to read selected level
        /// </summary>
        Level SelectedLevel
        { get; }
        /// <summary>
        /// Property SelectedDepartment
        /// allows to read selected department
        /// </summary>
        Level SelectedDepartment
        { get; }
        /// <summary>
        /// Property SelectedCategorization
        /// allows to read selected categorization
        /// </summary>
        Level SelectedCategorization
        { get; }
        /// <summary>
        /// Property ClientIPAddress
        /// allows to read an IP address of the Client
        /// </summary>
        string ClientIPAddress
        { get; }
        /// <summary>
        /// Property ActualOrdering
        /// allows to read the actual ordering property
        /// </summary>
        string ActualOrdering
        { get; }
        /// <summary>
        /// Property ActualOrderingType 
        /// allows to read the actual ordering type (asc|desc)
        /// </summary>
        string ActualOrderingType
        { get; }
        /// <summary>
        /// Property SystemMessage 
        /// allows to set/store the actual message
        /// </summary>
        object SystemMessage
        { get; set; }
        /// <summary>
        /// Property SystemMessageConsts 
        /// allows to set/store the system message constants
        /// </summary>
        Hashtable SystemMessageConsts
        { get; set; }
        /// <summary>
        /// Property ActionError 
        /// allows to set/store the last action error
        /// </summary>
        Error ActionError
        { get; set; }
        /// <summary>
        /// Method GetLastError
        /// gets last set error
        /// </summary>
        /// <returns>last set error</returns>
        Error GetLastError();
        /// <summary>
        /// Property ActualProfileID 
        /// allows to set/store the actual profile ID
        /// </summary>
        int ActualProfileID
        { get; set; }
        /// <summary>
        /// Property LastMainTemplate 
        /// allows to set/store the last template name used for rendering a page
        /// </summary>
        string LastMainTemplate
        { get; set; }
        /// <summary>
        /// Property BasicSearchQueryForListing 
        /// allows to get the query when inSearch module finished its process
        /// </summary>
        Hashtable BasicSearchQueryForListing
        { get; }
        /// <summary>
        /// Property BasicSearchQueryForListingAsString 
        /// allows to get the query when inSearch module finished its process
        /// </summary>
        string BasicSearchQueryForListingAsString
        { get; }
        /// <summary>
        /// Property OrderingQueryStringAsString 
        /// allows to get the ordering criteria query when inSearch/List module finished its process
        /// </summary>
        string OrderingQueryStringAsString
        { get; }
        /// <summary>
        /// Property OrderingTypeQueryStringAsString 
        /// allows to get the ordering type query when inSearch/List module finished its process
        /// </summary>
        string OrderingTypeQueryStringAsString
        { get; }
        /// <summary>
        /// Property OrderingQueryString 
        /// allows to set/get the ordering criteria query
        /// </summary>
        Hashtable OrderingQueryString
        { get; set; }
        /// <summary>
        /// Property OrderingTypeQueryString 
        /// allows to set/get the ordering type query
        /// </summary>
        Hashtable OrderingTypeQueryString
        { get; set; }
        /// <summary>
        /// Property LoginProtector 
        /// defines if an account is in black list
        /// </summary>
        IInShopLoginProtector LoginProtector
        { get; set; }
        /// <summary>
        /// When true, URLs produced for the page are expected to be absolute rather than relative.
        /// </summary>
        bool AbsoluteUrlsRequired
        { get; set; }
        /// <summary>
        /// Campaign in effect for the current request, stored as a plain string.
        /// </summary>
        string ActualCampaign
        { get; set; }
        /// <summary>
        /// Mail address identifier held as shop state; it is an int id, not the address text.
        /// </summary>
        int IDMailAddress
        { get; set; }
        /// <summary>
        /// Read-only: tells whether the current request started a new session, so per-session
        /// initialisation can run once.
        /// </summary>
        bool IsNewSession
        { get; }
        /// <summary>
        /// Method GetParameters
        /// prepares parameter table for tag from http parameters
        /// </summary>
        /// <param name="Request">http request</param>
        InShopModuleParametersTable GetParameters(HttpRequest Request);
        /// <summary>
        /// Method GetCollectionByType
        /// prepares collection according to specified type
        /// </summary>
        /// <param name="type">type of collection</param>
        IInShopCollection GetCollectionByType(Type type);
        /// <summary>
        /// Method GetCollectionByType
        /// prepares collection according to specified type
        /// </summary>
        /// <param name="type">type of collection</param>
        /// <param name="withInheritedTypes">if true the type can be an inherited type</param>
        IInShopCollection GetCollectionByType(Type type, bool withInheritedTypes);
        /// <summary>
        /// Property ActualCollection 
        /// allows to read the collection of the actual page
        /// </summary>        
        IInShopCollection ActualCollection { get; }
        /// <summary>
        /// Method UpdatePageCache
        /// updates a value to page cache        
        /// </summary>
        /// <param name="key">page value id in cache</param>
        /// <param name="value">page cache value</param>
        void UpdatePageCache(object key, object value);
        /// <summary>
        /// Method RemovePageCache
        /// removes a value from page cache
        /// </summary>
        /// <param name="key">page value id in cache</param>
        void RemovePageCache(object key);
        /// <summary>
        /// Method UpdateActualSelectedProduct
        /// updates actual selected product
        /// </summary>
        /// <param name="selProduct"></param>
        void UpdateActualSelectedProduct(SelectedProduct selProduct);
        /// <summary>
        /// Method GetTextValue
        /// gets text property value
        /// </summary>
        /// <param name="textID">the default text id</param>
        string GetTextValue(string textID);
        /// <summary>
        /// Method CollectionContains
        /// checks if item is in collection
        /// </summary>
        /// <param name="collection">a collection</param>
        /// <param name="item">an item</param>
        bool CollectionContains(IInShopCollection collection, IInShopItem item);
        /// <summary>
        /// Method FillDataBoundControl
        /// fills the data bound control (radiobuttonlist, checkbox) with the options from table
        /// </summary>
        /// <param name="name">name of the bound control</param>
        /// <param name="boundControl">bound control</param>
        /// <param name="table">the options</param>
        void FillDataBoundControl(string name, ListControl boundControl, InshopSelectTable table);
        /// <summary>
        /// Method FillDataBoundControl
        /// fills the data bound control (radiobuttonlist, checkbox) with the options from table
        /// </summary>
        /// <param name="name">name of the bound control</param>
        /// <param name="boundControl">bound control</param>
        /// <param name="table">the options</param>
        void FillDataBoundControl(string name, ListControl boundControl, InshopSelectTable table, bool FirstItemSelectEnabled);

        /// <summary>
        /// Method UpdateSessionParams
        /// saves session persistent values to persistent layer <see cref="Session"/>
        /// </summary>
        /// <param name="session">a Session</param>        
        void UpdateSessionParams(Session session);

        /// <summary>
        /// Method GetParser
        /// gets an implementation of IInshopParser
        /// </summary>
        /// <param name="infrastructure">whole shop context</param>
        IInshopParser GetParser(InShopModuleInfrastructure infrastructure);

        /// <summary>
        /// Looks a collection up by a string key, unlike GetCollectionByType, which selects by
        /// type.
        /// </summary>
        IInShopCollection GetCollectionByKey(string Key);

#region Advanced tags
        /// <summary>
        /// Returns the identity of the current collection; ProcessTag takes such an identity as
        /// parentIdentity so nested tags can refer to their enclosing collection.
        /// </summary>
        string GetCollectionIdentity();
        /// <summary>
        /// Same as the overload above, but for the collection belonging to the named tag.
        /// </summary>
        string GetCollectionIdentity(string tagName);
        /// <summary>
        /// Check this before ProcessTag; it reports whether any registered processor handles the
        /// tag name.
        /// </summary>
        bool IsProcessableTag(string tagName);
        /// <summary>
        /// Processes a tag with no parent context; use the three-argument overload for tags nested
        /// inside a collection.
        /// </summary>
        object ProcessTag(string tagName, InShopModuleParametersTable parameters);
        /// <summary>
        /// parentIdentity comes from GetCollectionIdentity, which binds the tag to its enclosing
        /// collection.
        /// </summary>
        object ProcessTag(string parentIdentity, string tagName, InShopModuleParametersTable parameters);
#endregion
        /// <summary>
        /// Method LevelFirstTimeVisited
        /// checks if the level was already visited
        /// </summary>
        /// <param name="IDLevel">level id</param>
        bool LevelFirstTimeVisited(int IDLevel);
        /// <summary>
        /// Method UpdateVisitedLevels
        /// updates visited levels
        /// </summary>
        /// <param name="IDLevel">level id</param>
        void UpdateVisitedLevels(int IDLevel);
        /// <summary>
        /// Method GetParentForActualLevel
        /// gets the parent level of given type for actual level
        /// </summary>
        /// <param name="levelType">type of level</param>
        Level GetParentForActualLevel(EnumLevelType levelType);
        /// <summary>
        /// Method CreateObject
        /// creates a system object by name using reflection
        /// if an error occurs the method save the last error to Error property and if it is in debug mode it throws the error exception
        /// </summary>
        /// <param name="FullTypeName">full type name including namespace</param>
        /// <returns></returns>
        object CreateObject(string FullTypeName);
        /// <summary>
        /// Method AssignPropsFromParams
        /// assigns properties from input parameters to an object
        /// </summary>
        /// <param name="obj">assigned object</param>
        /// <param name="objPrefix">parameters' prefix of assigned properties</param>
        /// <param name="parameters">input parameters</param>
        void AssignPropsFromParams(object obj, string objPrefix, InShopModuleParametersTable parameters);
        /// <summary>
        /// Method AssignPropsToParams
        /// assigns properties from object to parameters
        /// </summary>
        /// <param name="parameters">input parameters</param>        
        /// <param name="obj">assigned object</param>
        /// <param name="objPrefix">parameters' prefix of assigned properties</param>
        /// <param name="withChildObjects">if is true it assigns properties in the child objects (recursive)</param>
        void AssignPropsToParams(object obj, string objPrefix, InShopModuleParametersTable parameters, bool withChildObjects);
        /// <summary>
        /// Method AssignPropsToParams
        /// assigns properties from object to parameters
        /// </summary>
        /// <param name="parameters">input parameters</param>                
        /// <param name="obj">from business object</param>
        /// <param name="objPrefix">parameters' prefix of assigned properties</param>
        /// <param name="properties">a list of properties only which need to assign</param>
        void AssignPropsToParams(BaseBusinessObject obj, string objPrefix, InShopModuleParametersTable parameters, string[] properties);

        /// <summary>
        /// Method RemoveFromCache
        /// removes data from cache
        /// if an error occurs the method save the last error to Error property and if it is in debug mode it throws the error exception
        /// </summary>
        /// <param name="DataType">data type</param>
        /// <param name="HashCode">specific data identity</param>
        void RemoveFromCache(Type DataType, int HashCode);
        /// <summary>
        /// Method LoadDataFromCache
        /// loads data from cache
        /// if an error occurs the method save the last error to Error property and if it is in debug mode it throws the error exception
        /// </summary>
        /// <param name="DataType">data type</param>
        /// <param name="HashCode">specific data identity</param>
        /// <returns>loaded data</returns>
        object LoadDataFromCache(Type DataType, int HashCode);
        /// <summary>
        /// Method LoadDataFromCache
        /// loads data from cache
        /// if an error occurs the method save the last error to Error property and if it is in debug mode it throws the error exception
        /// </summary>
        /// <param name="DataType">data type</param>
        /// <param name="HashCode">specific data identity</param>
        /// <param name="IDUser">Profile ID</param>
        /// <returns>loaded data</returns>
        object LoadDataFromCache(Type DataType, int HashCode, int IDUser);
        /// <summary>
        /// Method LoadDataFromCache
        /// loads data from cache
        /// if an error occurs the method save the last error to Error property and if it is in debug mode it throws the error exception
        /// </summary>
        /// <param name="DataType">data type</param>
        /// <param name="HashCode">specific data identity</param>
        /// <param name="IDUser">Profile ID</param>
        /// <param name="LangID">Language ID</param>
        /// <returns>loaded data</returns>
        object LoadDataFromCache(Type DataType, int HashCode, int IDUser, int LangID);
        /// <summary>
        /// Method SaveDataToCache
        /// saves data to cache
        /// if an error occurs the method save the last error to Error property and if it is in debug mode it throws the error exception
        /// </summary>
        /// <param name="HashCode">specific data identity</param>
        /// <param name="Data">saved data</param>
        void SaveDataToCache(int HashCode, object Data);
        /// <summary>
        /// Method SaveDataToCache
        /// saves data to cache
        /// if an error occurs the method save the last error to Error property and if it is in debug mode it throws the error exception
        /// </summary>
        /// <param name="HashCode">specific data identity</param>
        /// <param name="Data">saved data</param>
        /// <param name="UserID">Profile ID</param>
        void SaveDataToCache(int HashCode, object Data, int UserID);
        /// <summary>
        /// Method SaveDataToCache
        /// saves data to cache
        /// if an error occurs the method save the last error to Error property and if it is in debug mode it throws the error exception
        /// </summary>
        /// <param name="HashCode">specific data identity</param>
        /// <param name="Data">saved data</param>
        /// <param name="UserID">Profile ID</param>
        /// <param name="LangID">Language ID</param>
        void SaveDataToCache(int HashCode, object Data, int UserID, int LangID);
        /// <summary>
        /// Method SaveDataToCache
        /// saves data to cache
        /// if an error occurs the method save the last error to Error property and if it is in debug mode it throws the error exception
        /// </summary>
        /// <param name="HashCode">specific data identity</param>
        /// <param name="Data">saved data</param>
        /// <param name="IDUser">Profile ID</param>
        /// <param name="LangID">Language ID</param>
        /// <param name="validTime"></param>
        void SaveDataToCache(int HashCode, object Data, int IDUser, int LangID, TimeSpan validTime);
        /// <summary>
        /// Method SaveDataToCache
        /// saves data to cache
        /// if an error occurs the method save the last error to Error property and if it is in debug mode it throws the error exception
        /// </summary>
        /// <param name="HashCode">specific data identity</param>
        /// <param name="Data">saved data</param>
        /// <param name="IDUser">Profile ID</param>
        /// <param name="LangID">Language ID</param>
        /// <param name="priority">cache priority</param>
        /// <param name="validTime"></param>
        void SaveDataToCache(int HashCode, object Data, int IDUser, int LangID, int priority, TimeSpan validTime);
        /// <summary>
        /// Method SaveDataToSession
        /// saves data to session
        /// </summary>
        /// <param name="name">name of saved data</param>
        /// <param name="value">saved data</param>
        void SaveDataToSession(string name, object value);
        /// <summary>
        /// Method LoadDataFromSession
        /// loads data from session
        /// </summary>
        /// <param name="name">name of saved data</param>
        object LoadDataFromSession(string name);
        /// <summary>
        /// Method LoadAllDataFromSessionWithKeyPrefix
        /// loads all data from session with same key prefix
        /// </summary>
        /// <param name="prefix">key prefix to be compared</param>
        object LoadAllDataFromSessionWithKeyPrefix(string prefix);
        /// <summary>
        /// Method RemoveDataFromSession
        /// removes data from session
        /// if an error occurs the method save the last error to Error property and if it is in debug mode it throws the error exception
        /// </summary>
        /// <param name="name">name of saved data</param>
        void RemoveDataFromSession(string name);
        /// <summary>
        /// Method RemoveAllDataFromSessionWithKeyPrefix
        /// removes all data from session with key prefix
        /// </summary>
        void RemoveAllDataFromSessionWithKeyPrefix(string prefix);

        /// <summary>
        /// Method SaveDataToPageCache
        /// saves data to cache
        /// if an error occurs the method save the last error to Error property and if it is in debug mode it throws the error exception
        /// </summary>
        /// <param name="key">name of saved data</param>
        /// <param name="value">saved data</param>
        void SaveDataToPageCache(object key, object value);
        /// <summary>
        /// Method LoadDataFromPageCache
        /// loads data from cache
        /// if an error occurs the method save the last error to Error property and if it is in debug mode it throws the error exception
        /// </summary>
        /// <param name="name">name of saved data</param>
        object LoadDataFromPageCache(string name);
        /// <summary>
        /// Method LoadParamFromPageCache
        /// loads data by parameter from cache
        /// </summary>
        /// <param name="key">cache key</param>
        /// <returns>loaded data</returns>
        object LoadParamFromPageCache(string key);
        /// <summary>
        /// Method RegisterModule
        /// registers module which is defined in moduleFileName and registers IDs defined in this module to PageCache
        /// </summary>
        /// <param name="moduleFileName">module's dll file name</param>
        bool RegisterModule(string moduleFileName);
        /// <summary>
        /// Method RemoveParamFromPageCache
        /// removes data by parameter from cache
        /// </summary>
        /// <param name="key">cache key</param>
        void RemoveParamFromPageCache(string key);
        /// <summary>
        /// Method IsDataInPageCache
        /// checks if there is data in page cache
        /// </summary>
        /// <param name="name">name of cache key</param>
        /// <returns>true if there is data</returns>
        bool IsDataInPageCache(string name);

#region Module Action Processor methods
        /// <summary>
        /// Method GetActionProcessor
        /// return the instance of the action processor
        /// </summary>
        /// <param name="actionName">action name</param>
        /// <returns>appropriate IShopModuleActionProcessor or null</returns>
        IInShopModuleActionProcessor GetActionProcessor(string actionName);
        /// <summary>
        /// Method ProcessAction
        /// returns ShopModuleActionProcessorResult as a result of action processing
        /// </summary>
        /// <param name="actionName">action name</param>
        /// <param name="parameters">input parameters for action</param>
        /// <returns>ShopModuleActionProcessorResult with result of processed action</returns>
        InShopModuleActionProcessorResult ProcessAction(string actionName, InShopModuleParametersTable parameters);

        /// <summary>
        /// Executes a specific action asynchronously
        /// </summary>
        /// <param name="actionName">Action name</param>
        /// <param name="parameters">Input parameters for action</param>
        /// <returns></returns>
        Task<InShopModuleActionProcessorResult> ProcessActionAsync(string actionName, InShopModuleParametersTable parameters, ILogger logger, IAbortableAction abortableAction);

        /// <summary>
        /// Method ProcessPrivateAction
        /// returns ShopModuleActionProcessorResult as a result of action processing which was done in ShopManager
        /// this method is used for manager's blocks
        /// </summary>
        /// <param name="actionName">action name</param>
        /// <param name="parameters">input parameters for action</param>
        /// <returns>ShopModuleActionProcessorResult with result of processed action</returns>
        InShopModuleActionProcessorResult ProcessPrivateAction(string actionName, InShopModuleParametersTable parameters);
        /// <summary>
        /// Method ProcessAction
        /// adds the possibility to define if after process should be save an error or not
        /// </summary>
        /// <param name="actionName">action name</param>
        /// <param name="parameters">input parameters for action</param>
        /// <param name="IgnoreSetLastError">if it is true last error will not be saved</param>
        InShopModuleActionProcessorResult ProcessAction(string actionName, InShopModuleParametersTable parameters, bool IgnoreSetLastError);
#endregion
        /// <summary>
        /// Method SetFullTimeFilters
        /// sets or creates full time search filters
        /// </summary>
        /// <param name="profile">a profile</param>
        void SetFullTimeFilters(object profile);
        /// <summary>
        /// Method ApplyFullTimeFilters
        /// applies full time search filters on a collection
        /// </summary>  
        /// <param name="collection">a collection which want to filter</param>
        void ApplyFullTimeFilters(BasicCollection collection);
        /// <summary>
        /// Method SetSearchFilters
        /// sets or creates search filters
        /// </summary>
        /// <param name="searchTable">search table - if null is given it reuses existing filters if there are some</param>
        void SetSearchFilters(InshopSearchTable searchTable);
        /// <summary>
        /// Sets search filters from an ordering list only; searchTable is left as in the
        /// single-table overload.
        /// </summary>
        void SetSearchFilters(ArrayList orderingList);
        /// <summary>
        /// Sets search filters from both a search table and an ordering list in one call.
        /// </summary>
        void SetSearchFilters(InshopSearchTable searchTable, ArrayList orderingList);
        /// <summary>
        /// paramSearchTable carries the parameter (property) search constraints, kept apart from
        /// searchTable; ApplySearchFilters can switch each on or off separately.
        /// </summary>
        void SetSearchFilters(InshopSearchTable searchTable, InshopSearchTable paramSearchTable, ArrayList orderingList);
        /// <summary>
        /// Method ApplySearchFilters
        /// applies search filters on a collection
        /// </summary>        
        /// <param name="collection">a collection which want to filter</param>
        void ApplySearchFilters(BasicCollection collection);
        /// <summary>
        /// Method ApplySearchFilters
        /// applies search filters on a collection
        /// </summary>        
        /// <param name="collection">a collection which want to filter</param>
        /// <param name="withConstraints">if applied search constraints filter should be applied</param>
        /// <param name="withParamConstraints">if param search constraints filter should be applied</param>
        /// <param name="onlyConstraints">constraints which should be used from applied search</param>
        /// <param name="omitConstraints">constraints which should be omitted from applied search</param>
        void ApplySearchFilters(BasicCollection collection, bool withConstraints, bool withParamConstraints, string[] onlyConstraints, string[] omitConstraints);
        /// <summary>
        /// Method SetAppliedFilters
        /// sets or creates applied search filters
        /// </summary>
        /// <param name="searchTable">search table - if null is given it reuses existing filters if there are some</param>
        void SetAppliedFilters(InshopSearchTable searchTable, ArrayList orderingList);
        /// <summary>
        /// Applied-filter overload taking only a search table; see the two-argument overload for
        /// the null rule.
        /// </summary>
        void SetAppliedFilters(InshopSearchTable searchTable);
        /// <summary>
        /// Applied-filter overload taking only an ordering list.
        /// </summary>
        void SetAppliedFilters(ArrayList orderingList);

        /// <summary>
        /// Method ApplyAppliedFilters
        /// applies applied search filters on a collection
        /// </summary>        
        /// <param name="collection">a collection which want to filter</param>
        void ApplyAppliedFilters(BasicCollection collection);

        /// <summary>
        /// Applies every filter kind to the collection in one pass; SetDefaultOrdering decides
        /// whether a default ordering is imposed.
        /// </summary>
        void ApplyAllFilters(BasicCollection collection, bool SetDefaultOrdering);

        /// <summary>
        /// Returns a level id as an int; see ActualLevelID and DefaultLevelID for the stored
        /// values.
        /// </summary>
        int GetLevelID();

        /// <summary>
        /// Method ConvertToSystemType
        /// converts property from profile to necessary type
        /// </summary>
        /// <param name="propertyValue">property value to convert</param>
        /// <param name="propertyType">converting type</param>
        /// <returns>converted property in propertyType</returns>
        object ConvertToSystemType(object propertyValue, Type propertyType);

        /// <summary>
        /// Method SetLastError
        /// adds last exception to errors
        /// </summary>
        /// <param name="lastException">exception</param>
        void SetLastError(Exception lastException);
        /// <summary>
        /// Overload that records an already built Error instead of wrapping an Exception.
        /// </summary>
        void SetLastError(Error error);

        /// <summary>
        /// error is passed by ref, so the caller's Error variable may be replaced, not only
        /// changed; userArrayItem adds context to the entry.
        /// </summary>
        void UpdateLastError(ref Error error, Exception exc, string userArrayItem);
        /// <summary>
        /// Like the overload above, but the context is a key/value pair from a table.
        /// </summary>
        void UpdateLastError(ref Error error, Exception exc, object tableKey, object tableValue);

        /// <summary>
        /// Errors raised while processing tags go to TagErrorList, kept apart from ErrorList.
        /// </summary>
        void SetLastTagError(Exception ex);

        /// <summary>
        /// GetTemplate
        /// It returns template by given name
        /// </summary>
        /// <param name="PageIdentifierName">
        /// Name of page idenfier
        /// </param>
        /// <param name="TemplateUsageTypeName">
        /// Name of template usage type
        /// </param>
        /// <returns>
        /// template
        /// </returns>
        object GetTemplate(string PageIdentifierName, string TemplateUsageTypeName);

        /// <summary>
        /// Resolves a template path relative to the given template set directory; TemplatePosition
        /// selects which slot is meant.
        /// </summary>
        string GetTemplatePath(string TemplatePath, Quaretix.InShop.Misc.GlobalConstants.TemplatePosition TemplatePosition, string TemplateSetDirectory);
        /// <summary>
        /// Adds a template set variant to the lookup; see ActualTemplateSetVariant.
        /// </summary>
        string GetTemplatePath(string TemplatePath, Quaretix.InShop.Misc.GlobalConstants.TemplatePosition TemplatePosition, string TemplateSetDirectory, string TemplateSetVariant);

        /// <summary>
        /// GetConfig
        /// gets configuration from web.config configuration file
        /// <section name="InShopConfigSection" type="Quaretix.InShop.Misc.Configuration.ConfigurationHandler,ConfigManager" />
        /// </summary>
        /// <param name="config">config name and identifier
        /// like "InShop/Module/module/Config1"
        /// </param>
        /// <returns>object of loaded configuration item
        /// or null if error occurred</returns>
        object GetConfig(string config);
        /// <summary>
        /// GetConfigValue
        /// gets value of configuration property from web.config configuration file in InShopConfigSection
        /// </summary>
        /// <param name="config">config name and identifier
        /// like "InShop/Module/module/Config1"
        /// </param>
        /// <param name="property">name of configuration property, for example: property1</param>
        /// <returns>object - value of variable named in property
        /// from configuration section
        /// or null if error occurred
        /// </returns>
        object GetConfigValue(string config, string property);

        /// <summary>
        /// GetConfigValue
        /// gets value of configuration property from web.config configuration file in InShopConfigSection
        /// </summary>
        /// <param name="config">object instance of cached configuration
        /// fetched via GetConfig
        /// </param>
        /// <param name="property">name of configuration property, for example: property1</param>
        /// <returns>object - value of variable named in property
        /// from configuration section
        /// or null if error occurred
        /// </returns>
        object GetConfigValue(object config, string property);

        /// <summary>
        /// Overrided Method GetConfigValue
        /// it extracts the value of a property from the first not empty config
        /// </summary>
        /// <param name="configs">a list of configs</param>
        /// <param name="property">the requested property</param>        
        /// <returns></returns>
        object GetConfigValue(List<object> configs, string property);

        /// <summary>
        /// GetConfigValue
        /// gets value of configuration property from web.config configuration file in InShopConfigSection
        /// </summary>
        /// <param name="config">config name and identifier
        /// like "InShop/Module/module/Config1"
        /// </param>
        /// <param name="property">name of configuration property, for example: property1</param>
        /// <param name="type">data type of requested property
        /// if value from config is of other type it'll be converted
        /// if fails to convert, DefaultValue will be returned
        /// </param>
        /// <param name="DefaultValue">default value if error
        /// with configuration or error of conversion to requested type
        /// will return default value</param>
        /// <returns>object - value of configuration property
        /// as type or defaultValue
        /// </returns>
        object GetConfigValue(string config, string property, Type type, object DefaultValue);

        /// <summary>
        /// GetConfigValue
        /// gets value of configuration property from web.config configuration file in InShopConfigSection
        /// </summary>
        /// <param name="config">config name and identifier
        /// like "InShop/Module/module/Config1"
        /// </param>
        /// <param name="property">name of configuration property, for example: property1</param>
        /// <param name="DefaultValue">default value if error
        /// with configuration or error of conversion to requested type
        /// will return default value</param>
        /// <returns>value of configuration property
        /// as type or defaultValue
        /// </returns>
        bool GetConfigValue(string config, string property, bool DefaultValue);

        /// <summary>
        /// GetConfigValue
        /// gets value of configuration property from web.config configuration file in InShopConfigSection
        /// </summary>
        /// <param name="config">config name and identifier
        /// like "InShop/Module/module/Config1"
        /// </param>
        /// <param name="property">name of configuration property, for example: property1</param>
        /// <param name="DefaultValue">default value if error
        /// with configuration or error of conversion to requested type
        /// will return default value</param>
        /// <returns>value of configuration property
        /// as type or defaultValue
        /// </returns>
        string GetConfigValue(string config, string property, string DefaultValue);

        /// <summary>
        /// GetConfigValue
        /// gets value of configuration property from web.config configuration file in InShopConfigSection
        /// </summary>
        /// <param name="config">config name and identifier
        /// like "InShop/Module/module/Config1"
        /// </param>
        /// <param name="property">name of configuration property, for example: property1</param>
        /// <param name="DefaultValue">default value if error
        /// with configuration or error of conversion to requested type
        /// will return default value</param>
        /// <returns>value of configuration property
        /// as type or defaultValue
        /// </returns>
        int GetConfigValue(string config, string property, int DefaultValue);



        /// <summary>
        /// Joins the list into one string separated by delim.
        /// </summary>
        string ListToString(List<string> list, string delim);

        /// <summary>
        /// Method CheckEntriesValidity
        /// controls validity of fields from strConfig
        /// </summary>
        /// <param name="strConfig">configuration with field names</param>
        /// <param name="regType">registration type</param>
        /// <param name="parameters">input parameters where are fields validated</param>
        Error CheckEntriesValidity(string strConfig, string regType, InShopModuleParametersTable parameters);

        /// <summary>
        /// Method CheckEntriesValidity
        /// controls validity of fields from strConfig
        /// </summary>
        /// <param name="strConfig">configuration with field names</param>
        /// <param name="regType">registration type</param>
        /// <param name="parameters">input parameters where are fields validated</param>
        /// <param name="onlyExisting">what fields validate: true - only alredy defined, false - all specified</param>
        Error CheckEntriesValidity(string strConfig, string regType, InShopModuleParametersTable parameters, bool onlyExisting);

        /// <summary>
        /// Method CheckEntriesValidity
        /// controls validity of fields from strConfig
        /// </summary>
        /// <param name="strConfig">configuration with field names</param>
        /// <param name="regType">registration type</param>
        /// <param name="parameters">input parameters where are fields validated</param>
        /// <param name="onlyExisting">what fields validate: true - only alredy defined, false - all specified</param>
        /// <param name="onlyPrefixes">what fields validate only, the rest is ommited</param>
        /// <param name="omitPrefixes">what fields should be ommited </param>
        Error CheckEntriesValidity(string strConfig, string regType, InShopModuleParametersTable parameters, bool onlyExisting, string[] onlyPrefixes, string[] omitPrefixes);

        /// <summary>
        /// Method CheckAddressValidity
        /// controls validity of address fields from config
        /// </summary>
        /// <param name="config">configuration with field names</param>
        /// <param name="regType">registration type</param>
        /// <param name="addressType">address type</param>
        /// <param name="address">validated address</param>
        Error CheckAddressValidity(string config, string regType, string addressType, Address address);

        /// <summary>
        /// Method CheckAddressEmailValidity
        /// controls validity of address e-mail fields from config
        /// </summary>
        /// <param name="config">configuration with field names</param>
        /// <param name="regType">registration type</param>
        /// <param name="addressType">address type</param>
        /// <param name="address">validated address</param>
        Error CheckAddressEmailValidity(string config, string regType, string addressType, Address address);

        /// <summary>
        /// Method CheckFieldValidity
        /// checks validity of field
        /// </summary>
        /// <param name="fieldName">field name controled for validity</param>
        /// <param name="parameters">input parameters where is field validated</param>
        Error CheckFieldValidity(InShopModuleParametersTable parameters, string fieldName);
        /// <summary>
        /// Method CheckFieldValidity
        /// checks validity of field
        /// </summary>
        /// <param name="fieldName">field name</param>
        /// <param name="fieldValue">field value</param>
        Error CheckFieldValidity(string fieldName, string fieldValue);

        /// <summary>
        /// Method CheckEntriesEmailValidity
        /// controls validity of fields from strConfig
        /// </summary>
        /// <param name="strConfig">configuration with field names</param>
        /// <param name="regType">registration type</param>
        /// <param name="parameters">input parameters where are fields validated</param>
        /// <param name="onlyExisting">what fields validate: true - only alredy defined, false - all specified</param>
        Error CheckEntriesEmailValidity(string strConfig, string regType, InShopModuleParametersTable parameters, bool onlyExisting, string[] onlyPrefixes);

        /// <summary>
        /// Tells whether the current registration is complete; GetMissingRegistrationFields lists
        /// what is still missing.
        /// </summary>
        bool IsRegistrationFinished();

        /// <summary>
        /// Returns list of missing fields  what are required for registration
        /// </summary>
        /// <returns>list of missing fields</returns>
        List<string> GetMissingRegistrationFields();

        /// <summary>
        /// Returns enumeration of fields what are required on registration
        /// </summary>
        /// <returns>enumaration of fields required on registration</returns>
        IEnumerable<string> GetRequiredRegistrationFields();

        /// <summary>
        /// Replaces the value under key in page cache; see also SaveDataToPageCache and
        /// UpdatePageCache.
        /// </summary>
        void UpdateParamInPageCache(string key, object value);

        /// <summary>
        /// Writes value into log file
        /// </summary>
        /// <param name="value"></param>
        void LogToFile(object value);
        /// <summary>
        /// Writes exception into the system log
        /// </summary>
        /// <param name="ex"></param>
        void LogToEventLog(Exception ex);
        /// <summary>
        /// Determines if tag is precompilable and if so, returns its type
        /// </summary>
        /// <param name="tagName"></param>
        /// <param name="precompType"></param>
        /// <returns></returns>
        bool CheckTagPreCompilableType(string tagName, out InShopModulePrecompilableType precompType);

        /// <summary>
        /// True while tags are being precompiled; tag code can test it to act differently than
        /// during a normal render.
        /// </summary>
        bool Precompilling { get; set; }

        /// <summary>
        /// Result of the current tag precompilation, read and written together with Precompilling.
        /// </summary>
        InShopTagPrecompilationResult TagPrecompilationResult { get; set; }

        /// <summary>
        /// Sets a new value to a specified property in its parent object.
        /// </summary>
        /// <param name="parentObj"></param>
        /// <param name="name"></param>
        /// <param name="propertyObj"></param>
        void SetPropertyValue(object parentObj, string name, object propertyObj);

        /// <summary>
        /// Extracts the parameter table from a tag object.
        /// </summary>
        InShopModuleParametersTable GetTagParams(object tagObject);

        /// <summary>
        /// Determines it schema one is setted
        /// </summary>
        /// <returns></returns>
        bool IsOneSchema();

        /// <summary>
        /// Method LogToDB
        /// Saves the data to the database log table
        /// </summary>
        /// <param name="obj">data to log</param>
        void LogToDB(object obj);

        /// <summary>
        /// Method LogToDB
        /// Saves the data to the database log table
        /// </summary>
        /// <param name="message">logged message</param>
        /// <param name="description">logged description</param>
        void LogToDB(string message, string description);

        /// <summary>
        /// Module given by numeric id; severity is an int whose scale is set by the implementation.
        /// </summary>
        void LogError(Exception ex, int severity, int idmodule, string action);
        /// <summary>
        /// Same as above, but the module is given by name.
        /// </summary>
        void LogError(Exception ex, int severity, string moduleName, string action);

        /// <summary>
        /// Renders a template file to a string.
        /// </summary>
        string RenderFromTemplate(string TemplatePath);
        /// <summary>
        /// asTxt is nullable: null leaves the choice of text or markup rendering to the
        /// implementation.
        /// </summary>
        string RenderFromTemplate(string TemplatePath, bool? asTxt);
        /// <summary>
        /// Renders template markup held in a string rather than a file.
        /// </summary>
        string RenderFromString(string InputString);
        /// <summary>
        /// asText is a plain bool here, unlike the nullable asTxt of RenderFromTemplate.
        /// </summary>
        string RenderFromString(string InputString, bool asText);

        /// <summary>
        /// Try-pattern: returns false instead of failing when the key is missing; valuetype is the
        /// expected stored type.
        /// </summary>
        bool TryLoadViewState(string key, Type valuetype, out object value);
        /// <summary>
        /// Non-try form of TryLoadViewState.
        /// </summary>
        object LoadViewState(string key, Type valuetype);
        /// <summary>
        /// Stored values must be serialisable by Web Forms view state.
        /// </summary>
        void SaveViewState(string key, object value);
        /// <summary>
        /// The prefix is part of how the key is matched on removal.
        /// </summary>
        void RemoveFromViewState(string key, string prefix);

        /// <summary>
        /// Method CheckValidity
        /// Checks validity of input parameters for all controled shop fields        
        /// </summary>
        /// <param name="parameters">input parameters</param>
        Error CheckValidity(InShopModuleParametersTable parameters);

        /// <summary>
        /// Builds a detailed error text from an Error.
        /// </summary>
        string GetDetailError(Error error);

        /// <summary>
        /// Pushes the language into BusinessCore so later business calls use it.
        /// </summary>
        void SetActiveLanguageToBusinessCore(int IDLanguage);
        /// <summary>
        /// updateCart chooses whether the cart is also updated for the new language.
        /// </summary>
        void SetActiveLanguageToBusinessCore(int IDLanguage, bool updateCart);

        /// <summary>
        /// Pushes the actual skin into BusinessCore; takes no argument, so ActualSkinID should be
        /// set first.
        /// </summary>
        void SetActiveSkinToBusinessCore();
        /// <summary>
        /// Overrided Method GetConfigValue
        /// it extracts the value of a property from the first not empty config with exception of using ignoreValue
        /// </summary>
        /// <param name="configs">a list of configs</param>
        /// <param name="property">the requested property</param>
        /// <param name="ignoreValue">the value which should not be used</param>
        /// <returns></returns>
        object GetConfigValue(List<object> configs, string property, string ignoreValue);

        /// <summary>
        /// Applies parameter (property) search constraints to the collection.
        /// </summary>
        void ApplyParamSearch(BasicCollection collection);
        /// <summary>
        /// exceptProperty is left out, e.g. so a property's own filter does not narrow its own
        /// option list.
        /// </summary>
        void ApplyParamSearch(BasicCollection collection, Property exceptProperty);

        /// <summary>
        /// Tells whether a parameter search is active.
        /// </summary>
        bool IsParamSearch();
        /// <summary>
        /// As above, but exceptProperty is ignored when deciding.
        /// </summary>
        bool IsParamSearch(Property exceptProperty);

        /// <summary>
        /// The event is sent to processors implementing the interface of this name; the result has
        /// the same shape as an action result.
        /// </summary>
        InShopModuleActionProcessorResult ProcessEvent(string InterfaceName, object Sender, string EventName, InshopEventArgs EventArgs);
        /// <summary>
        /// Same as above with the interface given as a Type.
        /// </summary>
        InShopModuleActionProcessorResult ProcessEvent(Type Interface, object Sender, string EventName, InshopEventArgs EventArgs);

        /// <summary>
        /// Set once the response expiry has been written, so it is not written twice.
        /// </summary>
        bool ResponseExpirySet { get; set; }

        /// <summary>
        /// Returns an Error for missing required fields among the given names.
        /// </summary>
        Error CheckObligedEntries(string[] fields, InShopModuleParametersTable parameters);

        /// <summary>
        /// Returns if the module has been registered via RegisterModule()
        /// </summary>
        /// <param name="moduleName"></param>
        /// <returns></returns>
        bool ModuleIsActivated(string moduleName);

        /// <summary>
        /// Statistics parameters as name/value pairs; GetStatsParamsAsString is the string form.
        /// </summary>
        Dictionary<string, string> GetStatsParams();

        /// <summary>
        /// String form of GetStatsParams.
        /// </summary>
        string GetStatsParamsAsString();

        /// <summary>
        /// Checks the current search profile if a particular constraint is used
        /// </summary>
        /// <param name="constraint">the constraint name</param>
        /// <param name="Value">the constraint value</param>
        /// <param name="valueCheck">if to check the value to</param>
        /// <returns></returns>
        bool IsAppledConstraint(string constraint, object Value, bool valueCheck);

        /// <summary>
        /// Sets the query returned by BasicSearchQueryForListing, from a generic dictionary.
        /// </summary>
        void AssignBasicSearchQueryForListing(System.Collections.Generic.Dictionary<string, string> list);
        /// <summary>
        /// Hashtable form of the overload above.
        /// </summary>
        void AssignBasicSearchQueryForListing(Hashtable list);

        /// <summary>
        /// Restores BasicSearchQueryForListing from the session.
        /// </summary>
        void LoadBasicSearchQueryForListingFromSession();
        
        /// <summary>
        /// Tells whether key is present in page cache.
        /// </summary>
        bool IsPageCache(object key);
        /// <summary>
        /// This property defines the current settings for showing products from sub levels.
        /// </summary>
        bool? ShowProductsFromSubLevels { get; set; }

        /// <summary>
        /// Tells whether the client's cached copy may still be used.
        /// </summary>
        bool IsClientCacheValid();

        /// <summary>
        /// forAll widens the invalidation beyond the current client.
        /// </summary>
        void InvalidateClientCache(bool forAll);

        /// <summary>
        /// Context used for caching tag output; see IInShopPrecompilableTag for which tags can be
        /// cached.
        /// </summary>
        ITagCachingContext TagCachingContext { get; set; }

        /// <summary>
        /// Product ids only, not product objects.
        /// </summary>
        List<int> LastViewedProducts { get; }

        /// <summary>
        /// When true, inShop is executed in develop mode.
        /// </summary>
        bool IsDevelopMode { get; }

        /// <summary>
        /// When true, the designer mode is enabled.
        /// </summary>
        bool IsDesignerMode { get; set; }

        /// <summary>
        /// When true, inShop is executed in time debugging mode.
        /// </summary>
        bool IsTimeDebug { get; }

        /// <summary>
        /// Gets default value for a parameter.
        /// </summary>
        /// <param name="tagName"></param>
        /// <returns></returns>
        string GetTagDefaultParameter(string tagName);

        /// <summary>
        /// Processes value according to expected type and default value.
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="paramName"></param>
        /// <param name="type"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        object EvalParameterValue(InShopModuleParametersTable parameters, string paramName, Type type, object defaultValue);

        /// <summary>
        /// Gets TagParameter.ParsingType str representation.
        /// </summary>
        /// <param name="tagName"></param>
        /// <param name="paramName"></param>
        /// <returns></returns>
        ParseType GetTagParameterParsingType(string tagName, string paramName);

        /// <summary>
        /// Logs time spent to log.
        /// Reports an error if corresponding Log entry has not been invoked.
        /// </summary>
        /// <param name="name"></param>
        void TimeLogStop(string name);

        /// <summary>
        /// Logs the beginning of execution.
        /// </summary>
        /// <param name="name"></param>
        void TimeLogStart(string name);

        /// <summary>
        /// Returns a micromodule configuration element for the requested type of micromodule processor.
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        object GetMicromoduleConfiguration(string Name);
        /// <summary>
        /// Returns true if the specified type of micromodule processor should be loaded.
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        bool IsMicromoduleEnabled(string Name);

        /// <summary>
        /// Returns true if the specified micromodule configuration if the micromodule is active (enabled).
        /// </summary>
        /// <param name="MicromoduleConfiguration"></param>
        /// <returns></returns>
        bool IsMicromoduleEnabled(object MicromoduleConfiguration);

        /// <summary>
        /// Executes RunProcessRequestSimpleContext() on the micromodule provided with the configuration.
        /// </summary>
        /// <param name="MicromoduleConfiguration"></param>
        /// <param name="UrlIn"></param>
        /// <param name="UrlOut"></param>
        /// <returns></returns>
        bool RunMicromoduleProcessRequestSimpleContext(object MicromoduleConfiguration, string UrlIn, out string UrlOut);
        /// <summary>
        /// Checks the restriction and returns true when ok to proceed.
        /// </summary>
        /// <param name="restrictionName"></param>
        bool CheckRestriction(string restrictionName);
        /// <summary>
        /// returns the configuration element for the restriction.
        /// </summary>
        /// <param name="restrictionName"></param>
        object GetRestriction(string restrictionName);


        /// <summary>
        /// when true, json response is expected
        /// </summary>
        bool JSONResult { get; set; }

        /// <summary>
        /// True while post-processing runs after the main processing.
        /// </summary>
        bool IsPostProcessing { get; set; }

        /// <summary>
        /// Gets user iso 3166-1 alpha-2 country code by ip address.
        /// </summary>
        /// <returns></returns>
        string CountryByIPAddress { get; }

        /// <summary>
        /// Records a tax id check result; IsTaxIDVerified reads it back for the same tax id and
        /// country code.
        /// </summary>
        void SetTaxPayerVerification(string taxID, string countryCode, EnumTaxPayerVerificationLevel verifiedOnLevel, EnumTaxIDVerificationState state);

        /// <summary>
        /// Returns true if given tax id is verified.
        /// If result is true, the state will be set to a corresponding value.
        /// If false, the state is to be disregarded
        /// </summary>
        /// <param name="taxID"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        bool IsTaxIDVerified(string taxID, string countryCode, out EnumTaxIDVerificationState state);

        /// <summary>
        /// Performs a shop system check
        /// </summary>
        /// <param name="checkIdent"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        ISystemCheckRunResult PerformSystemCheck(string checkIdent, InShopModuleParametersTable parameters);

        /// <summary>
        /// Executes a specific system check.
        /// This is identical to the overloaded one, but it allows you also to specify whether the check is planned or not.
        /// </summary>
        /// <param name="checkIdent"></param>
        /// <param name="isPlanned"></param>
        /// <param name="IDScheduledTaskRun"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        ISystemCheckRunResult PerformSystemCheck(string checkIdent, bool isPlanned, int IDScheduledTaskRun, InShopModuleParametersTable parameters);

        /// <summary>
        /// Runs all system checks that or setup to run with the specified frequency.
        /// </summary>
        /// <param name="Freq">SystemCheckFrequency.Freq constant of the frequency to be used</param>
        /// <param name="isPlanned"></param>
        /// <returns></returns>
        IList<ISystemCheckRunResult> PerformSystemChecks(int Freq, bool isPlanned, int IDScheduledTaskRun, InShopModuleParametersTable parameters);

        /// <summary>
        /// Property is needed during the registration to send a parametrized e-mail at once (without a payment)
        /// </summary>
        int DefaultDeliveryID { get; set; }
        /// <summary>
        /// Property is needed during the registration to send a parametrized e-mail at once (without a payment)
        /// </summary>
        int DefaultPaymentID { get; set; }
        /// <summary>
        /// Property is needed to generate formatted order 
        /// </summary>
        string MainCartSessionID { get; set; }

        /// <summary>
        /// Retrieves login user identifier with respect to used login nickname.
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        string GetAccountLoginUserID(Account account);


        /// <summary>
        /// domains may hold more than one domain; tells whether the current domain is one of them.
        /// </summary>
        bool isDomain(string domains);

        /// <summary>
        /// Key of the combined property being processed; goes with CombinedPropertyCount.
        /// </summary>
        string CombinedPropertyKey { get; set; }

        /// <summary>
        /// Gets count of combined properties. This is set during processing of combined props.
        /// </summary>
        int CombinedPropertyCount { get; set; }

        /// <summary>
        /// Set when a page is rendered as a preview.
        /// </summary>
        bool IsPreviewMode { get; set; }

        /// <summary>
        /// If true, "InsoFeLayoutByDomain" will be checked within a cookie whether it contains a layout template subfolder to use with each template set instance.
        /// </summary>
        bool DebugLayoutByDomain { get; }

        /// <summary>
        /// Gets the ID of entity a new entity would receive.
        /// </summary>
        int NewItemDefinition { get; }

        /// <summary>
        /// Clears cached template paths, so a later lookup resolves again from disk.
        /// </summary>
        void ClearTemplatePathCache();

        /// <summary>
        /// p names a cache part; true means that part is not cached.
        /// </summary>
        bool IsCachePartDisabled(string p);

        /// <summary>
        /// Tells whether the request was made by an ajax call.
        /// </summary>
        bool IsAjaxRequest { get; }

        /// <summary>
        /// Returns if test version of template (set) was requested via InsoFeVer cookie or query parameter
        /// </summary>
        bool IsTemplateSetTest { get; set; }

        /// <summary>
        /// Allows or disallows inline script embedding on webpage - defaults from web.config inShop section.
        /// </summary>
        bool IsInlineScriptDisabled { get; }

        /// <summary>
        /// Indicates nonce attribute is required instead of external link.
        /// </summary>
        bool IsNonceAttributeRequired { get; }

        /// <summary>
        /// Indicates the CSP check is enabled.
        /// </summary>
        bool IsCSPCheckEnabled { get; }

        /// <summary>
        /// Allows inline scripts or links with javascripts to be mapped to ajax actions.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="action"></param>
        /// <param name="actionParams"></param>
        void RegisterFormActionButton(WebControl control, string action, string actionParams);
        /// <summary>
        /// HtmlControl overload of the method above.
        /// </summary>
        void RegisterFormActionButton(HtmlControl control, string action, string actionParams);

        /// <summary>
        /// Attaches a JavaScript handler to a control event; with inline scripts disabled it is a
        /// way to register handlers without inline attributes.
        /// </summary>
        void RegisterControlJSEvent(Control control, string eventName, string eventHandler);

        /// <summary>
        /// If nonce attribute is required by configuration, this property returns a CSPNonce string to use it in an attribute, which should otherwise be empty.
        /// If nonce is not required, the property returns an empty string.
        /// </summary>
        string CSPNonce { get; }

        /// <summary>
        /// Gets the processed physical path for given template path
        /// </summary>
        /// <param name="physicalPath"></param>
        /// <returns></returns>
        string GetProcessedPhysicalPath(string physicalPath);

        /// <summary>
        /// Returns the physical path to the template file for the corresponding template part virtual path
        /// The considered skin is the currently used. Fallback to default is performed if eligible file is not found.
        /// </summary>
        /// <param name="templatePath"></param>
        /// <param name="exists"></param>
        /// <param name="lastModified"></param>
        /// <returns></returns>
        string GetPhysTemplatePath(string templatePath, out bool exists, out DateTime lastModified);

        /// <summary>
        /// Reports that the processed physical template file is missing.
        /// </summary>
        void ReportProcessedPhysTemplatePathMissing(string templatePath);

        /// <summary>
        /// Registers the use of a domain in generated page.
        /// </summary>
        void RegisterUsedDomain();

        /// <summary>
        /// Registers an explicit domain; the no-argument overload registers the current one.
        /// </summary>
        void RegisterUsedDomain(string domain);

        /// <summary>
        /// Gets the ID of a level root forced programatically in desinger mode.
        /// </summary>
        int? ForcedLevelRootID { get; }

        /// <summary>
        /// Indicates the actual session is executed from within an inShop webadmin session (impersonalization)
        /// </summary>
        bool IsWebAdminSession { get; }

        /// <summary>
        /// Gets webadmin language to be used for rendering templates.
        /// Only relevant with IsWebAdminSession set.
        /// </summary>
        string WebAdminLangCode { get; }

        /// <summary>
        /// Considers ForcedLevelRootID property which might be set programatically.
        /// </summary>
        Level GetLevelRoot();

        /// <summary>
        /// Value from web.config, or defValue when it is missing or cannot be converted; overloads
        /// differ only by type.
        /// </summary>
        bool GetWebConfigValue(string name, bool defValue);
        /// <summary>
        /// Double form of GetWebConfigValue.
        /// </summary>
        double GetWebConfigValue(string name, double defValue);
        /// <summary>
        /// Int form of GetWebConfigValue.
        /// </summary>
        int GetWebConfigValue(string name, int defValue);
        /// <summary>
        /// String form of GetWebConfigValue.
        /// </summary>
        string GetWebConfigValue(string name, string defValue);

        /// <summary>
        /// Maps a virtual path to a physical path.
        /// </summary>
        string GetMapPathString(string virtualPath);

        /// <summary>
        /// Reads one named value of cart data.
        /// </summary>
        string GetCartData(string name);

        /// <summary>
        /// Returns the domain of the current request.
        /// </summary>
        string getCurrentDomain();

        /// <summary>
        /// Returns all cart data entries whose names start with prefix.
        /// </summary>
        Dictionary<string, string> GetCartDataSet(string prefix);

        /// <summary>
        /// validForDays is nullable: null leaves the validity to the implementation.
        /// </summary>
        void SetCartData(string name, string value, int? validForDays);
        /// <summary>
        /// save chooses whether the change is stored now.
        /// </summary>
        void SetCartData(string name, string value, int? validForDays, bool save);

        /// <summary>
        /// Temporary data: validity is in whole minutes and required, unlike the day-based
        /// SetCartData.
        /// </summary>
        void SetTempCartData(string name, string value, int validForMinutes);
        /// <summary>
        /// Adds the save switch to the temporary overload.
        /// </summary>
        void SetTempCartData(string name, string value, int validForMinutes, bool save);

        /// <summary>
        /// Writes a set of entries under prefix.
        /// </summary>
        void SetCartData(string prefix, Dictionary<string, string> data, int? validForDays);

        /// <summary>
        /// Adds the save switch to the prefixed set overload.
        /// </summary>
        void SetCartData(string prefix, Dictionary<string, string> data, int? validForDays, bool save);

        /// <summary>
        /// clearExisting removes entries under the prefix first, so the given set replaces them.
        /// </summary>
        void SetCartData(string prefix, Dictionary<string, string> data, int? validForDays, bool save, bool clearExisting);

        /// <summary>
        /// Temporary set overload with validity in minutes.
        /// </summary>
        void SetTempCartData(string prefix, Dictionary<string, string> data, int validForMinutes);

        /// <summary>
        /// Adds the save switch to the temporary set overload.
        /// </summary>
        void SetTempCartData(string prefix, Dictionary<string, string> data, int validForMinutes, bool save);

        /// <summary>
        /// clearExisting works as in the day-based overload.
        /// </summary>
        void SetTempCartData(string prefix, Dictionary<string, string> data, int validForMinutes, bool save, bool clearExisting);


        /// <summary>
        /// Creates a new action item which can be immediately used during action execution.
        /// </summary>
        /// <param name="actionName"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        AsyncActionRegistration RegisterAsyncAction(string actionName, string source);

        /// <summary>
        /// By calling this method, the action is completed and actual time is saved to the item.
        /// </summary>
        /// <param name="registration"></param>
        void UnregisterAsyncAction(AsyncActionRegistration registration);

        /// <summary>
        /// Retrieves all action registrations
        /// </summary>
        /// <returns></returns>
        List<AsyncActionRegistration> GetAsyncActionRegistrations();

        /// <summary>
        /// Processors should poll this in long loops and stop once it turns true.
        /// </summary>
        bool IsAsyncActionAbortRequested(IAbortableAction registration);
        /// <summary>
        /// Same check by action name.
        /// </summary>
        bool IsAsyncActionAbortRequested(string actionName);
        /// <summary>
        /// Requests an abort; the action stops only when it checks IsAsyncActionAbortRequested.
        /// </summary>
        void AbortAsyncAction(IAbortableAction registration);
        /// <summary>
        /// Abort request by action name.
        /// </summary>
        void AbortAsyncAction(string actionName);

        /// <summary>
        /// Returns the domain last recorded by RegisterUsedDomain.
        /// </summary>
        string GetLastUsedDomain();

        /// <summary>
        /// When false, the temp product reservation members are not expected to be used.
        /// </summary>
        bool TempProductReservationsEnabled { get; }

        /// <summary>
        /// Gets or sets the current CSP header.
        /// </summary>
        string CSPHeader { get; set; }

        /// <summary>
        /// Test CSP header kept beside CSPHeader, so a policy can be tried before it is enforced.
        /// </summary>
        string TestCSPHeader { get; set; }

        /// <summary>
        /// Style attributes registered under the active CSP.
        /// </summary>
        List<string> RegisteredActiveStyleAttrs { get; set; }
        /// <summary>
        /// Style attributes registered under the test CSP.
        /// </summary>
        List<string> RegisteredTestStyleAttrs { get; set; }

        /// <summary>
        /// Returns amount of reserved temp reserved products.
        /// </summary>
        /// <param name="IDProduct"></param>
        /// <returns></returns>
        double GetTempProductReservationsAmount(int IDProduct);

        /// <summary>
        /// Returns true if temporal product reservation is required based current shop settings
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        bool IsTempProductReservationRequired(Product product);
        /// <summary>
        /// Returns true if temporal product reservation is required based current shop settings
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        bool IsTempProductReservationRequired(SelectedProduct product);

        /// <summary>
        /// Returns true if given item has valid product reservation
        /// </summary>
        /// <param name="cartItem"></param>
        /// <returns></returns>
        bool HasValidTempProductReservation(ICartItem cartItem);

        /// <summary>
        /// Returns datetime until product reservation is valid.
        /// If value returned is null, then reservation does'nt exist.
        /// </summary>
        /// <param name="cartItem"></param>
        /// <returns></returns>
        DateTime? GetTempProductReservationValidTo(ICartItem cartItem);

        /// <summary>
        /// Creates a wrapper for database transaction for temporal product
        /// reservation Add, Update, Remove actions.
        /// </summary>
        /// <returns></returns>
        IProductReservationTransaction CreateNewProductReservationTransaction();

        /// <summary>
        /// Adds new temp product reservation for specified cart item using shop settings 
        /// for validity period and product removal on reservation expiration.
        /// </summary>
        /// <param name="cartItem"></param>
        void AddTempProductReservation(ICartItem cartItem);

        /// <summary>
        /// Adds new temp product reservation for specified cart item using given
        /// validity period and product removal on reservation expiration.
        /// </summary>
        /// <param name="cartItem"></param>
        /// <param name="validity"></param>
        /// <param name="removeFromCart"></param>
        void AddTempProductReservation(ICartItem cartItem, TimeSpan validity, bool removeFromCart);

        /// <summary>
        /// Removes temp product reservations for given cart items.
        /// </summary>
        /// <param name="cartItems"></param>
        /// <param name="removeFromDB"></param>
        void RemoveTempProductReservations(List<ICartItem> cartItems, bool removeFromDB);

        /// <summary>
        /// Prepares add temp product reservation in given transaction.
        /// This method does not execute the changes.
        /// Method saves the changes to transaction object and invokes Process
        /// method after all changes are prepared.
        /// </summary>
        /// <param name="cartItem"></param>
        /// <param name="transaction"></param>
        void PrepareAddTempProductReservation(ICartItem cartItem, IProductReservationTransaction transaction);
        /// <summary>
        /// Prepares add temp product reservation in given transaction.
        /// This method does not execute the changes.
        /// Method saves the changes to transaction object and invokes Process
        /// method after all changes are prepared.
        /// </summary>
        /// <param name="cartItem"></param>
        /// <param name="validity"></param>
        /// <param name="removeFromCart"></param>
        /// <param name="transaction"></param>
        void PrepareAddTempProductReservation(ICartItem cartItem, TimeSpan validity, bool removeFromCart, IProductReservationTransaction transaction);

        /// <summary>
        /// Prepares update temp product reservation in given transaction.
        /// This method does not execute the changes.
        /// Method saves the changes to transaction object and invokes Process
        /// method after all changes are prepared.
        /// </summary>
        /// <param name="cartItem"></param>
        /// <param name="transaction"></param>
        void PrepareUpdateTempProductReservation(ICartItem cartItem, IProductReservationTransaction transaction);

        /// <summary>
        /// Prepares remove temp product reservation in given transaction.
        /// This method does not execute the changes.
        /// Method saves the changes to transaction object and invokes Process
        /// method after all changes are prepared.
        /// </summary>
        /// <param name="cartItems"></param>
        /// <param name="removeFromDB"></param>
        /// <param name="transaction"></param>
        void PrepareRemoveTempProductReservations(List<ICartItem> cartItems, bool removeFromDB, IProductReservationTransaction transaction);

        /// <summary>
        /// Prepares remove temp product reservation in given transaction.
        /// This method does not execute the changes.
        /// Method saves the changes to transaction object and invokes Process
        /// method after all changes are prepared.
        /// </summary>
        /// <param name="cartItem"></param>
        /// <param name="removeFromDB"></param>
        /// <param name="transaction"></param>
        void PrepareRemoveTempProductReservation(ICartItem cartItem, bool removeFromDB, IProductReservationTransaction transaction);

        /// <summary>
        /// Analyzes input quality of given parameters - URL or templates.
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        InputQuality CheckInputQuality(InShopModuleParametersTable parameters);

        /// <summary>
        /// The target is given as an object; initialDelaySeconds delays the first run.
        /// </summary>
        void InvokeAsyncAction(string asyncActionName, ISObjectBase target, InShopModuleParametersTable parameters, int initialDelaySeconds, string caller, ILogger logger);
        /// <summary>
        /// The target is given by numeric id.
        /// </summary>
        void InvokeAsyncAction(string asyncActionName, long targetID, InShopModuleParametersTable parameters, int initialDelaySeconds, string caller, ILogger logger);
        /// <summary>
        /// The target is given by string UID.
        /// </summary>
        void InvokeAsyncAction(string asyncActionName, string targetUID, InShopModuleParametersTable parameters, int initialDelaySeconds, string caller, ILogger logger);

        /// <summary>
        /// Options for analysing external resources.
        /// </summary>
        AnalyzeExternalResourcesOptions GetAnalyzeExternalResourcesOptions();
        /// <summary>
        /// Check options depend on the content type.
        /// </summary>
        CSPContentCheckOptions GetCSPContentCheckOptions(string contentType);

        /// <summary>
        /// Updates the external resources a template uses, measured against the full collection and
        /// the policy.
        /// </summary>
        ExternalResourceUsagesUpdateResult UpdateExternalResourcesForTemplate(string templateVirtualPath, List<LinkedResource> externalResources, ExternalResourceCollection allExternalResources, IDirContentSecurityPolicy policy);
        /// <summary>
        /// Async form of the method above.
        /// </summary>
        Task<ExternalResourceUsagesUpdateResult> UpdateExternalResourcesForTemplateAsync(string templateVirtualPath, List<LinkedResource> externalResources, ExternalResourceCollection allExternalResources, IDirContentSecurityPolicy policy);
    }
}
