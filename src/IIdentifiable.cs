/*
 * Supplies the Id that the engine writes into its error log messages.
 */
namespace Melmedex.Artemis.Rules.Core
{
    public interface IIdentifiable
    {
        string Id { get; }
    }
}
