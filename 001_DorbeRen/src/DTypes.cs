/*
 * Classifies text values by type. Each Is* predicate tests one form. GuessMyType chains them into
 * a DataTypes result for one column value, and later checks override earlier ones: the numeric
 * analysis runs first, then the date patterns, then the percentage test. chooseDataType merges two
 * guesses by enum order, so folding it over the guesses for many values keeps the widest one.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorbeRen
{
    public static class DTypes
    {
        public static bool IsNumeric(this object ObjectToTest)
        {

                 
            if (ObjectToTest == null) { return false; }
            double result;
            // NumberStyles.Any with the current culture accepts group separators, currency
            // symbols, parentheses, exponents and trailing signs. For example, "(100)" and "100-"
            // both count as numeric.
            return double.TryParse(ObjectToTest.ToString().Trim(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out result);
  
        }

        public static bool IsInteger(double d)
        {
            bool test = false;
            // IEEERemainder subtracts the nearest multiple, rounding to even on ties. For 2.5 it
            // gives 2.5 - 2 = 0.5, so the result is false; 3.0 gives 0, so true. NaN and
            // infinities give NaN, so false.
            double result = Math.IEEERemainder(d, 1);
            if (result == 0)
            {
                test = true;
            }
            else
            {
                test = false;
            }
            return test;
        }


        public static bool IsStringPercentage(string theValue)
        {
            // The % may appear anywhere. "50%" passes, while "%" alone fails because the empty
            // remainder is not numeric. A null value throws.
            if (theValue.Contains("%") && IsNumeric(theValue.Replace("%", string.Empty)))
            {
                return true;
            }
            return false;
        }

        public static bool IsStringDecimal(this string theValue)
        {
            // Rejecting letters first excludes forms such as currency codes or exponents before
            // Convert.ToDecimal parses with the current culture.
            for (int i = 0; i < theValue.Length; i++)
            {
                if (char.IsLetter(theValue[i]))
                {
                    return false;
                }
            }
            try
            {
                Convert.ToDecimal(theValue);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsStringInteger(string theValue)
        {
            try
            {
                // Values outside the Int32 range throw OverflowException and give false.
                // Convert.ToInt32 turns a null string into 0, so null gives true.
                Convert.ToInt32(theValue);
                return true;
            }
            catch
            {
                return false;
            }
        }


        public static bool IsDate(string input)


        {
            bool retVal = false;
            // Slashes and dots are turned into dashes first, so every pattern only needs to handle
            // dash separators.
            input = input.Replace('/', '-');
            input = input.Replace('.', '-');
            // This pattern is unanchored and matches a date-time anywhere in the text; its last
            // group catches fractional seconds after the dot has become a dash.
            string dateTimePattern = "(\\d+)-(\\d+)-(\\d+) (\\d+):(\\d+):(\\d+)-(\\d+)";

            // Each field is range-checked alone. Days must have two digits, months may have one,
            // and years run 1000 to 2999. Day 31 is accepted with any month, and a single-digit
            // day fails every pattern.
            string dayMonthYear = @"^([3][0-1]|[2][0-9]|[1][0-9]|[0][1-9])-([1][0-2]|[0][1-9]|[1-9])-([1][0-9]{3}|[2][0-9]{3})$";//"dd-MM-yyyy"
            string monthDayYear = @"^([1][0-2]|[0][1-9]|[1-9])-([3][0-1]|[2][0-9]|[1][0-9]|[0][1-9])-([1][0-9]{3}|[2][0-9]{3})$";            
            string yearMonthDay = @"^([1][0-9]{3}|[2][0-9]{3})-([1][0-2]|[0][1-9]|[1-9])-([3][0-1]|[2][0-9]|[1][0-9]|[0][1-9])$";            
            string yearDayMonth = @"^([1][0-9]{3}|[2][0-9]{3})-([3][0-1]|[2][0-9]|[1][0-9]|[0][1-9])-([1][0-2]|[0][1-9]|[1-9])$";
            
                    
            retVal=isMatch(input,dateTimePattern);
           if(retVal==false){retVal=isMatch(input,dayMonthYear);}
           if(retVal==false){retVal=isMatch(input,monthDayYear);}
           if(retVal==false){retVal=isMatch(input,yearMonthDay);}
           if(retVal==false){retVal=isMatch(input,yearDayMonth);}              
          
            return retVal;
        }

        static bool isMatch(string input, string pattern)
        {
             Match match = Regex.Match(input, pattern);
            if (match.Success)
            {

                // Each successful match is also printed to the console.
                Console.WriteLine(match);
                return true;
            }
            return false;
        }
        public static DataTypes GuessMyType(string colValue)
        {
            DataTypes outType = DataTypes.unknown;
            if (IsNumeric(colValue))
            {
                // Leading zeros mark an identifier-like value, such as "007", which stays varchar.
                // "0" and "000" become empty after removing zeros, so they go on to the numeric
                // checks.
                if (colValue.StartsWith("0") && !colValue.Contains(".") && colValue.Trim().Replace("0", string.Empty).Length > 0)//a number with leading zeros should be stored as varchar
                {
                    outType = DataTypes.varchar;
                }
                else if (!colValue.Trim().StartsWith("-") && colValue.Trim().TrimEnd('-').Contains("-"))
                {
                    outType = DataTypes.varchar;

                }
                else if (colValue.Trim().StartsWith("-"))
                {
                    long numberOfDashes = colValue.Replace("-", string.Empty).Length + 1;
                    long raw = colValue.Length;

                }
                if (outType == DataTypes.unknown)
                {
                    colValue = DText.CleanNumeric(colValue, true);


                    double colVal = 0;
                    if (colValue.EndsWith("-"))
                    {
                        //this adjusts for accounting/debit formats - an account debit of 100 will be (100.00) or 100.00- or 100-
                        colValue = colValue.Replace("-", string.Empty);
                    }

                    if (colValue.ToLower().Contains("e"))
                    {

                        System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
                        provider.NumberDecimalSeparator = ".";

                        colVal = double.Parse(colValue, System.Globalization.NumberStyles.Float, provider);
                    }
                    else
                    {
                        colVal = Convert.ToDouble(colValue);
                    }

                    // A whole value such as "1e3" counts as an integer, but "12.0" becomes numeric
                    // because of its '.'. The bound is symmetric at 2147483647, so -2147483648
                    // becomes bigint.
                    if (IsInteger(colVal) && !colValue.Contains("."))
                    {
                        if (colVal > 2147483647 || colVal < (-2147483647))
                        {
                            outType = DataTypes.bigint;
                        }
                        else
                        {
                            outType = DataTypes.integer;
                        }
                    }
                    else
                    {
                        outType = DataTypes.numeric; //this is used for a decimal if the value has a decimal point (float shouldnt be used)
                    }
                }
            }
            else
            {
                outType = colValue.Trim().Length == 0 ? DataTypes.NULL : DataTypes.varchar;
            }
            {
                // The date and percentage checks run after the numeric analysis and override it,
                // so the percentage check has the final word. In the numeric branch they test the
                // cleaned value.
                if (IsDate(colValue))
                {
                    outType = DataTypes.datetime;
                }
            }
            if (IsStringPercentage(colValue))
            {
                outType = DataTypes.percentage;
            }

            return outType;
        }


        public static DataTypes chooseDataType(DataTypes old1, DataTypes new1)
        {
            DataTypes outType = DataTypes.unknown;
            // Larger enum values win, so DataTypes' declaration order is the widening order.
            // integer and bigint give bigint, and anything combined with varchar gives varchar.
            if (old1 > new1)
            {
                outType = old1;
            }
            else
            {
                outType = new1;
            }
            return outType;
        }
    }
}
