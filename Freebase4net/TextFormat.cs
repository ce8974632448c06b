/*
 * ServicesHelpers lowercases the name, so Plain is sent as plain.
 */
namespace Freebase4net
{
    public enum TextFormat
    {
        Raw,
        Plain,
        Html
    }
}
