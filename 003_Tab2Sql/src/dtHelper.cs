/*
 * Scans every row of a DataTable of string cells and records two things per column: the length of
 * the longest non-empty value, and a type built by merging the type guessed for each such value.
 */
using System;
using System.Linq;
using System.Data;
namespace Tab2Sql
{
   public class dtHelper
    {


       public DataTypes[] ColTypes;
       public int[] LongestLines;

       public dtHelper(DataTable dt)
       {

           // With a null table, both arrays stay null.
           if (dt == null)
               return;

           ColTypes = new DataTypes[dt.Columns.Count];
           LongestLines = new int[dt.Columns.Count];

           int i = 0;
           foreach (DataRow dr in dt.Rows)
           {
               for (int c = 0; c < dt.Columns.Count; c++)
               {
                   // Starting values are set while reading the first row. With no rows, lengths
                   // stay 0 and types stay at the enum's default value.
                   if (i == 0)
                   {
                       LongestLines[c] = 0;
                       ColTypes[c] = DataTypes.unknown;
                   }
                   // Null and empty cells are skipped, so they affect neither the length nor the
                   // type.
                   if (dr.Field<string>(c) != null && dr.Field<string>(c)!= string.Empty) {

                       LongestLines[c] = Math.Max(  dr.Field<string>(c).Length, LongestLines[c] );
                       ColTypes[c] = DTypes.chooseDataType(ColTypes[c],DTypes.GuessMyType( dr.Field<string>(c)));
                       
                   }
               }
               i++;
           }

       }

    }
}
