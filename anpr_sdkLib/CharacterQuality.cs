/*
 * Six quality levels, numbered 0 for Wildcard up to 5 for Absolute.
 */
namespace anpr_sdkLib
{
    public enum CharacterQuality
    {
        Wildcard,
        NotDefined,
        Draft,
        Risky,
        Optimistic,
        Absolute
    }
}
