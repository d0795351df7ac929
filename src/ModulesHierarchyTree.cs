using System;



namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// Po jeho aktivaci jsou moduly spuštěny podle jasně definovaného
    /// pořadí. Prioritu modulů určuje atribut třídy ModulePriority. Čím
    /// je číslo v tomto atributu menší a modul je tedy spouštěn dříve.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ModulePriorityAttribute : Attribute
    {
        /// <summary>
        /// Smaller numbers run first; the setter is private so the value is fixed once the
        /// attribute is applied.
        /// </summary>
        public int Priority
        {
            get;
            private set;
        }

        public ModulePriorityAttribute(int priority)
        {
            this.Priority = priority;
        }
    }

    /// <summary>
    /// Atribut udává prioritu metody. Čím menší priorita, tím dřív je tato
    /// metoda vyvolána. To je užitečné v případě, kdy je pro nějaký modul
    /// důležité mít výsledky vyhodnocení jiného modulu už k dispozici.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class EventPriorityAttribute : Attribute
    {
        /// <summary>
        /// Smaller numbers are called first, so a handler can rely on results from handlers with
        /// lower numbers.
        /// </summary>
        public int Priority
        {
            get;
            private set;
        }

        public EventPriorityAttribute(int priority)
        {
            this.Priority = priority;
        }
    }
}
