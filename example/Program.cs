/*
 * Runs two string functions and a number check over each command-line argument, printing each
 * result, each function failure with its id and message, and whether the argument parses as a
 * double. One engine, built with a console logger, is reused for every argument.
 */
using System;
using Melmedex.Artemis.Rules.Core;
using Microsoft.Extensions.Logging;

using (var loggerFactory = LoggerFactory.Create(builder => builder.AddConsole()))
{
    ICoreRuleEngine engine = new CoreRuleEngine(loggerFactory.CreateLogger<CoreRuleEngine>());
    IUnaryFunction<string, string>[] functions = { new Upper(), new FirstChar() };
    IRule<bool> isNumber = new IsNumber();
    foreach (var arg in args)
    {
        Console.WriteLine($"'{arg}':");
        // For "abc" the results are "ABC" then "a"; an empty argument makes FirstChar throw on
        // arg[0], which comes back in errors rather than ending the loop.
        var (results, errors) = engine.Run(functions, arg);
        foreach (var result in results)
            Console.WriteLine($"  result: {result}");
        foreach (var error in errors)
            Console.WriteLine($"  error: {error.Item.Id}: {error.Exception.Message}");
        // Held as IRule<bool>, the rule takes the argument untyped and IsNumber receives it as a
        // string.
        Console.WriteLine($"  is a number: {isNumber.Run(arg)}");
    }
}

class Upper : IUnaryFunction<string, string>
{
    public string Id => "upper";
    public string Invoke(string arg) => arg.ToUpperInvariant();
}

class FirstChar : IUnaryFunction<string, string>
{
    public string Id => "first-char";
    public string Invoke(string arg) => arg[0].ToString();
}

class IsNumber : IRule<string, bool>
{
    /// <summary>
    /// Only success is reported; the parsed value is discarded, so "12" gives true and "abc" false.
    /// </summary>
    public bool Run(string data) => double.TryParse(data, out _);
}
