using System;
using System.Globalization;

namespace VelvoRia.Utils
{
    /// <summary>
    /// The rest of DateUtil: reading the "HH:mm:ss" (or "HH:mm") text that getTimeRepresentation
    /// writes, for compareTime.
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
    }
}
