/*
 * Three modes for column names: unchanged, quoted only, or standard.
 */
namespace DorbeRen
{
    public enum HandlingOfColumnNames
    {
        NoChanges,
        JustAddQuotes,
        Standard
    }
}
