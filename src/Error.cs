using System;

namespace Melmedex.Artemis.Rules.Core
{
    /// <summary>
    /// A generic error class for all validators and transforms.
    /// </summary>
    /// <param name="Item">The rule or function that raised the error.</param>
    /// <param name="Exception">An exception containing an error message and information for debugging.</param>
    public record Error(IIdentifiable Item, Exception Exception);
}
