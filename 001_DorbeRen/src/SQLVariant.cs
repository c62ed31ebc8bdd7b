/*
 * Six SQL dialects as enum values numbered from zero in declared order.
 */
namespace DorbeRen
{
    public enum SQLVariant
    {
        TSql,
        Sqlite,
        Informix,
        ANSI,
        SqlAnywhere,
        MSAccess
    }

  
}
