using System;

namespace Melmedex.Artemis.Rules.Core
{
    /// <summary>
    /// A generic interface for validators and transforms.
    /// </summary>
    /// <typeparam name="TResult">Result of applying the validator or transform. For instance, a Boolean or an enumerable of messages.</typeparam>
    public interface IRule<out TResult>
    {
        TResult Run(object data);
    }

    /// <summary>
    /// T is limited to reference types so the object overload can cast back to T.
    /// </summary>
    public interface IRule<in T, out TResult> : IRule<TResult> where T : class
    {
        TResult Run(T data);
        TResult IRule<TResult>.Run(object data)
        {
            // The cast throws InvalidCastException when data is not a T; a null data passes
            // through as null.
            return Run((T)data);
        }
    }
}
