/*
 * Two statement styles: a standard statement or a multi-row insert.
 */
namespace DorbeRen
{
    public enum SqlStatementType
    {
        Standard,
        MultiInsert
    }

    
}
