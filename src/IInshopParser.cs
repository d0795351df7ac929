using Quaretix.InShop.BusinessLayer;

namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// This interface defines a parser and it's used for searching over a collection
    /// </summary>
    public interface IInshopParser
    {
        /// <summary>
        /// Method Evaluate
        /// evaluates an logic expression
        /// </summary>
        object Evaluate(object Expression);

        /// <summary>
        /// Method Evaluate
        /// evaluates an logic expression
        /// </summary>
        object Evaluate(object operand1, object operand2, object objOperator);

        /// <summary>
        /// Method Parse
        /// parses an expression
        /// </summary>
        /// <param name="expression"></param>
        object Parse(object expression);

        /// <summary>
        /// Method Parse
        /// parses an expression
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="parseType"></param>
        object Parse(object expression, ParseType parseType);

        /// <summary>
        /// Method Parse
        /// parses an expression
        /// </summary>
        object Parse(object expression, SearchType searchType);

        /// <summary>
        /// Cache chooses whether the parse result is cached.
        /// </summary>
        object Parse(object expression, SearchType searchType, bool Cache);
    }
}
