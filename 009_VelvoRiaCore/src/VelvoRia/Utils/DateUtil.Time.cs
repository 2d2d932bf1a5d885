using System;
using System.Globalization;

namespace VelvoRia.Utils
{
    /// <summary>
    /// The rest of DateUtil: reading the "HH:mm:ss" (or "HH:mm") text that getTimeRepresentation
    /// writes, for compareTime, and the dates that getDateRepresentation and
    /// getCompleteDateRepresentation write.
    /// </summary>
    public partial class DateUtil
    {
        private static readonly string[] TimeFormats = { "H:m:s", "H:m" };

        public static bool isValidTime(string time)
        {
            DateTime parsed;
            return time != null && DateTime.TryParseExact(time.Trim(), TimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed);
        }

        public static DateTime parseTime(string time)
        {
            return DateTime.ParseExact(time.Trim(), TimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }
    
        /// <summary>
        /// Reads a date written as three numbers separated by '/', '-' or '.', in the order given
        /// (DDMMYYYY, MMDDYYYY or YYYYMMDD); a time after it is ignored. "01/01/0001" gives the
        /// empty date.
        /// </summary>
        public static DateTime parseDate(string date, int order)
        {
            return parseCompleteDate(date.Trim().Split(' ')[0], order);
        }

        /// <summary>
        /// As parseDate, followed by an optional time "HH:MM[:SS]".
        /// </summary>
        public static DateTime parseCompleteDate(string date, int order)
        {
            string[] parts = date.Trim().Split(new char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            string[] d = parts[0].Split('/', '-', '.');
            int day, month, year;
            switch (order)
            {
                case MMDDYYYY: month = int.Parse(d[0]); day = int.Parse(d[1]); year = int.Parse(d[2]); break;
                case YYYYMMDD: year = int.Parse(d[0]); month = int.Parse(d[1]); day = int.Parse(d[2]); break;
                default: day = int.Parse(d[0]); month = int.Parse(d[1]); year = int.Parse(d[2]); break;
            }
            int hour = 0, minute = 0, second = 0;
            if (parts.Length > 1)
            {
                string[] t = parts[1].Split(':');
                hour = int.Parse(t[0]);
                minute = t.Length > 1 ? int.Parse(t[1]) : 0;
                second = t.Length > 2 ? int.Parse(t[2]) : 0;
            }
            return new DateTime(year, month, day, hour, minute, second);
        }
    }
}
