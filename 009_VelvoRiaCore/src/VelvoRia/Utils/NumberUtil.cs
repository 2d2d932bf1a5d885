using System;
using System.Globalization;

namespace VelvoRia.Utils
{
    /// <summary>
    /// Numbers written into SQL text and checked from user input. toString always uses the
    /// invariant culture (point as decimal separator) so the statements read the same on any
    /// regional setting; nullableToString writes NULL for the 0 that stands for "no reference".
    /// </summary>
    public static class NumberUtil
    {
        public static string toString(int number)
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }

        public static string toString(long number)
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }

        public static string toString(decimal number)
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }

        public static string toString(double number)
        {
            return number.ToString("R", CultureInfo.InvariantCulture);
        }

        public static string nullableToString(long number)
        {
            return number == 0 ? "NULL" : toString(number);
        }

        /// <summary>An amount as shown to the user: current culture, two decimals.</summary>
        public static string toStringShow(decimal number)
        {
            return number.ToString("N2", CultureInfo.CurrentCulture);
        }

        public static bool isIntegerNumber(string text)
        {
            int number;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out number);
        }

        public static bool isLongNumber(string text)
        {
            long number;
            return long.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out number);
        }
    }
}
