namespace Melmedex.Artemis.Rules.Core;

/// <summary>
/// Identifies a unary function whose execution can produce a single result, or throw 
/// exceptions if one or more rules fail.
/// </summary>
/// <typeparam name="T">The type of the parameter of the unary function. Generally, 
/// it should be the name of the state the rule acts on.</typeparam>
/// <typeparam name="R">The type of the result.</typeparam>
public interface IUnaryFunction<in T, out R> : IIdentifiable
{
    /// <summary>
    /// Exceptions thrown here are caught by the engine and recorded as an Error tied to this
    /// function.
    /// </summary>
    R Invoke(T arg);
}
