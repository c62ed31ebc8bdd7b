/*
 * Column types are declared in widening order; chooseDataType keeps the later-declared one.
 */
namespace DorbeRen
{
    public enum DataTypes
    {
        unknown,
        NULL,
        datetime,
        integer, 
        bigint,
        numeric,
        numericScientific,
        percentage,
        varchar
    }
}
