using System;
using System.Web;

namespace Quaretix.InShop.Modules
{
    public interface ISystemChecker
    {
        ISystemCheckRunResult PerformCheck(InShopModuleParametersTable parameters);
    }

    public interface ISystemCheckRunResult
    {
        int IDSystemCheck { get; }
        string CheckIdent { get; }
        bool IsPlanned { get; }
        int IDScheduledTaskrun { get; }
        DateTime StartDate { get; }
        DateTime EndDate { get; }
        /// <summary>
        /// A result of zero or more counts as success; negative values mark a failed check, with
        /// details in Error.
        /// </summary>
        int Result { get; } //< result of the check. >=0 ok 
        string Error { get; } //< Error message
        string Message { get; } //< Message from the result for the administrator
    }

    /// <summary>
    /// Collects reservation actions and applies them together; Commit needs the shop manager while
    /// Cancel does not.
    /// </summary>
    public interface IProductReservationTransaction
    {
        /// <summary>
        /// Lets callers skip Commit when nothing was added.
        /// </summary>
        bool HasActions { get; }
        void Commit(IBaseShopManager shopManager);
        void Cancel();
        void Add(IProductReservationAction action);
    }

    public enum InShopModuleTagType
    {
        Process,
        Collection
    }

    public enum InShopModulePrecompilableType
    {
        /// <summary>
        /// Values are bit-style (0, 1, 2, 4), so code that tests this type should compare flags
        /// rather than assume consecutive numbering.
        /// </summary>
        NotPrecompilable = 0, // compiles value to text and produces output area or response.write immediately
        Processable = 1,    // if there is need to produce output, processes output to produce text for output area or response.write
        NeedToRender = 2,     // if there is need it renders output area. If output area exists, renders it a fills the output area by rendered html.
        /// <summary>
        /// Takes the next free bit after NeedToRender, so it can be combined with the other flags
        /// without overlap.
        /// </summary>
        ProcessableConditionally = 4
    }

    [Obsolete]
    public enum ParseType
    {
        /// <summary>
        /// plné vyhodnocení jako Expression
        /// </summary>
        EXPRESSION = 0,
        /// <summary>
        /// bez vyhodnocení jako čisté textové
        /// </summary>
        TEXT = 1,
        /// <summary>
        /// nastavení jako parametru prvku
        /// </summary>
        SHOPTAG = 2,
        /// <summary>
        /// speciální stav pro vložení
        /// </summary>
        HTML = 3,
        /// <summary>
        /// Reguler expression text
        /// </summary>
        REGTEXT = 4,
        /// <summary>
        /// HTML text for Header Area
        /// </summary>
        HTMLHEAD = 5
    }

    [Obsolete]
    public enum SearchType
    {
        SEARCHPHRASE = 0,
        ALLWORDS = 1,
        EXACTPHRASE = 2,
        ATLEASTWORD = 3,
        NOTWORDS = 4,
        PREFIX = 5,
        PROXIMITY = 6,
        GENERATION = 7,
        GENERATION_THESAURUS = 8,
        LIKE = 9,
        EQUAL = 10,
        SIMPLEPHRASE = 11,
        ATLEASTWORDWITHSTART = 12,
        ALLWORDSWITHSTART = 13,
        ATLEASTWORDFORCONTAINS = 14,
        ALLWORDSFORCONTAINS = 15
    }

    /// <summary>
    /// Default (-1) means no explicit choice was made, so callers must resolve it to a real value
    /// before treating it as a bool.
    /// </summary>
    public enum InShopBoolean
    {
        /// <summary>
        /// Kept distinct from False so an unset value can fall back to an inherited or configured
        /// setting.
        /// </summary>
        Default = -1,
        False = 0,
        True = 1
    }

    public interface IUserTextContainer
    {
        string UserTextID { get; set; }
    }

    public interface ITagCachingOption
    {
        EnumTagCachingOption Option { get; }
    }
    public interface ITagCachingContext
    {     
        void AddTemplatePath(string templatePath);

        void SetTagCachingOption(string tagName, ITagCachingOption value);

        void SetTagCachingValidity(DateTime validTo);

        bool IsCachingPossible { get; }

        /// <summary>
        /// Null while no validity limit has been set through SetTagCachingValidity.
        /// </summary>
        DateTime? ValidTo { get; }

        void SetVariable(string varName, EnumVariableTypeForCachingContext varType);

        void ReadVariable(string varName, object value, EnumVariableTypeForCachingContext varType);

        /// <summary>
        /// Returns the names of variables of the given kind that were registered through
        /// SetVariable but never given a value through ReadVariable.
        /// </summary>
        string[] GetUnsetVariables(EnumVariableTypeForCachingContext varType);

        string GetInitialVariableValue(string varName, EnumVariableTypeForCachingContext varType);

        /// <summary>
        /// When set, the cached output still holds unevaluated variables and must be processed
        /// again before it is sent.
        /// </summary>
        bool PostProcessingRequired { get; set; }

        void AddUnevaluatedVariable(string name);

        bool IsUnevaluatedVariable(string name);

        int AuxID1 { get; set; }

        int AuxID2 { get; set; }
    }

    public interface IPropertyListProvider
    {
        System.Reflection.PropertyInfo[] getProperties();
    }
}
