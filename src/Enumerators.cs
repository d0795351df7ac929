namespace Quaretix.InShop.Modules
{
    public enum EnumListStyle
    {
        RADIO,//0
        CHECK//1
    }

    /// <summary>
    /// The values are powers of two apart from can_cache = 0, so options can be combined as flags;
    /// 0 cannot be tested with a bit mask.
    /// </summary>
    public enum EnumTagCachingOption
    {
        /// <summary>
        /// Tag samotný a jeho podtagy se bez jakékoliv vazby na objekt (kategorie, produkt) cachuje
        /// </summary>
        can_cache = 0,
        can_cache_in_productlist = 2,
        can_cache_in_levellist = 4,
        can_cache_in_manufacturerlist = 8,    

        disable_cache = 128
     
    
    };

    public enum EnumVariableTypeForCachingContext : int
    {
        /// <summary>
        /// Uživatelská proměnná
        /// </summary>
        uservariable,
        /// <summary>
        /// Parametr šablony
        /// </summary>
        templateparameter,
        currentstate,
        form
    };

    /// <summary>
    /// Frekvence systémové kontroly
    /// </summary>
    public enum EnumSystemCheckFrequencyType
    {
        /// <summary>
        /// Každou hodinu
        /// </summary>
        HOURLY,

        /// <summary>
        /// Každý den
        /// </summary>
        DAILY,

        /// <summary>
        /// Každý týden
        /// </summary>
        WEEKLY

    }

    /// <summary>
    /// The ordering matters: a higher value means more trusted content, from NO at 0 to FULL at 3.
    /// </summary>
    public enum EnumContentCredibility:int
    {
        /// <summary>
        /// Vlastní obsah je zcela nevěrohodný pokud se na stránku může vložit libovolný obsah od libovolného návštěvníka.
        /// </summary>
        NO = 0,
        
        /// <summary>
        /// Obsah je spíše nevěrohodný. Nelze však vyloučit, že by se na stránku mohl dostat nevěrohodný obsah.
        /// </summary>
        LOW =  1,

        /// <summary>
        /// Pokud je obsah důvěryhodný
        /// </summary>
        MEDIUM =  2,

        /// <summary>
        /// Úplná důvěryhodnost
        /// </summary>
        FULL =  3
    }

    /// <summary>
    /// Úroveň bezpečnosti obsahu stránky (Content Security Policy)
    /// </summary>
    public enum EnumCSPLevel : int
    {
        /// <summary>
        /// Levels rise in strictness with the number, so comparing values gives stricter-than
        /// checks.
        /// </summary>
        DISABLED = 0,
        LOWEST = 1,
        LOW = 2,
        BASIC = 3,
        STANDARD = 4,
        STRICT = 5,
        MAXIMAL = 6
    }

}
