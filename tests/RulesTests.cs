/*
 * Checks that the engine keeps each returned value in order and turns each throw into an error
 * entry plus an Error-level log record, and that a typed rule called through its untyped interface
 * passes strings and null through but rejects other types.
 */
using System;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Testing;
using Xunit;

namespace Melmedex.Artemis.Rules.Core.Tests;

public class RulesTests
{
    private class Function : IUnaryFunction<int, int>
    {
        private readonly Func<int, int> _body;
        public Function(string id, Func<int, int> body) { Id = id; _body = body; }
        public string Id { get; }
        public int Invoke(int arg) => _body(arg);
    }

    private class LengthRule : IRule<string, int?>
    {
        /// <summary>
        /// The null-conditional makes null yield null instead of throwing, which the null assertion
        /// relies on.
        /// </summary>
        public int? Run(string data) => data?.Length;
    }

    [Fact]
    public void EngineKeepsResultsAndRecordsEachThrowAsLoggedError()
    {
        var thrown = new InvalidOperationException("boom");
        var failing = new Function("failing", _ => throw thrown);
        var logger = new FakeLogger<CoreRuleEngine>();
        ICoreRuleEngine engine = new CoreRuleEngine(logger);

        // From 5, add gives 6, failing throws and double still runs, giving 10.
        var (results, errors) = engine.Run(new[] { new Function("add", x => x + 1), failing, new Function("double", x => x * 2) }, 5);

        Assert.Equal(new[] { 6, 10 }, results);
        var error = Assert.Single(errors);
        Assert.Same(failing, error.Item);
        Assert.Same(thrown, error.Exception);
        var record = Assert.Single(logger.Collector.GetSnapshot());
        Assert.Equal(LogLevel.Error, record.Level);
        Assert.Same(thrown, record.Exception);
        Assert.Contains("Function: failing", record.Message);
    }

    [Fact]
    public void TypedRuleRunsThroughUntypedInterface()
    {
        IRule<int?> rule = new LengthRule();

        Assert.Equal(3, rule.Run("abc"));
        Assert.Null(rule.Run(null));
        // 42 is not a string, so the untyped call fails with a cast error.
        Assert.Throws<InvalidCastException>(() => rule.Run(42));
    }
}
