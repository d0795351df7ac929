namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// Event processor: an action processor that also has to register for events.
    /// </summary>
    public interface IInshopEventProcessor : IInShopModuleActionProcessor
    {
        /// <summary>
        /// Gets a meaning description - not very long.
        /// </summary>
        /// <returns></returns>
        string GetDescription();

        /// <summary>
        /// Returns whether the event processor is enabled.
        /// </summary>
        /// <returns></returns>
        bool IsEnabled();

        /// <summary>
        /// Event registration, kept apart from RegisterActionProcessor.
        /// </summary>
        bool RegisterEventProcessor();
    }
}
