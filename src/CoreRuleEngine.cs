/*
 * Runs each supplied unary function against one shared argument and collects the return values and
 * any caught exceptions in two separate lists. A function that throws is logged and recorded as an
 * Error, so it does not stop the remaining functions.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;

namespace Melmedex.Artemis.Rules.Core
{
    public class CoreRuleEngine : ICoreRuleEngine
    {
        private readonly ILogger<CoreRuleEngine> _logger;
        public CoreRuleEngine(ILogger<CoreRuleEngine> logger)
        {
            _logger = logger;
        }
        public (IEnumerable<R> Results, IEnumerable<Error> Errors) Run<T, R>(IEnumerable<IUnaryFunction<T, R>> functions, T arg)
        {
            List<R> results = new();
            List<Error> errors = new();
            foreach (var function in functions)
            {
                try
                {
                    results.Add(function.Invoke(arg));
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, $"Exception when executing func '{function.GetType().Name}: {function.Id}'.");
                    errors.Add(new Error(function, ex));
                }
            }
            // Results keep the order of the functions that succeeded, and either list may be
            // empty.
            return (results, errors);
        }
    }
}
