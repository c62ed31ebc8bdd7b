using System;

namespace Tab2Sql
{
    /// <summary>
    /// Type guessing for Tab2Sql's DataTypes. The guessing itself stands in DorbeRen.DTypes, whose
    /// DataTypes enum has the same members in the same order.
    /// </summary>
    public static class DTypes
    {
        public static DataTypes GuessMyType(string colValue)
        {
            return (DataTypes)DorbeRen.DTypes.GuessMyType(colValue);
        }

        public static DataTypes chooseDataType(DataTypes old1, DataTypes new1)
        {
            return (DataTypes)DorbeRen.DTypes.chooseDataType((DorbeRen.DataTypes)old1, (DorbeRen.DataTypes)new1);
        }

        public static DorbeRen.DataTypes translateDTypes(DataTypes dataType)
        {
            return (DorbeRen.DataTypes)dataType;
        }

        /// <summary>
        /// The column type of the typed table that holds values of this kind.
        /// </summary>
        public static Type translateSqlType(DataTypes dataType)
        {
            switch (dataType)
            {
                case DataTypes.datetime:
                    return typeof(DateTime);
                case DataTypes.integer:
                    return typeof(int);
                case DataTypes.bigint:
                    return typeof(long);
                case DataTypes.numeric:
                case DataTypes.numericScientific:
                case DataTypes.percentage:
                    return typeof(decimal);
                default:
                    return typeof(string);
            }
        }
    }
}
