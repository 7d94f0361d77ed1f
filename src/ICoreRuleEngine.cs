/*
 * Contract for running many functions on one argument, returning results and errors apart.
 */
using System.Collections.Generic;

namespace Melmedex.Artemis.Rules.Core
{
    public interface ICoreRuleEngine
    {
        (IEnumerable<R> Results, IEnumerable<Error> Errors) Run<T, R>(IEnumerable<IUnaryFunction<T, R>> functions, T arg);
    }
}
