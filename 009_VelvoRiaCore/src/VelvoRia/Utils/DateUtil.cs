/*
 * Collects static date and time helpers: zero-padded text forms chosen by a format code, a check
 * for dates used as null, time-of-day comparison, a 1-to-7 day-of-week number, hh:mm text for time
 * spans, conversion of decimal days or hours to a TimeSpan, and setting the Windows local clock
 * through a kernel32 call. DateUtilExtensions forwards to the day/month/year form.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace VelvoRia.Utils
{
    public partial class DateUtil
    {
        public const int HOUR_ITEM = 0;
        public const int MIN_ITEM = 1;

        /// <summary>
        /// These are the format codes for the representation methods; there is no code 3.
        /// getDateRepresentation accepts all four, while getCompleteDateRepresentation accepts only
        /// DDMMYYYY and MMDDYYYY.
        /// </summary>
        public const int DDMMYYYY = 0;
        public const int MMDDYYYY = 1;
        public const int YYYYMMDD = 2;
        public const int MMDD = 4;

        public const string FECHA_DMYYYY_CON_BARRA = "DD/MM/YYYY";
        public const string FECHA_DMYYYY_CON_GUION = "DD-MM-YYYY";

        public static readonly DateTime MinValue = new DateTime(1901, 1, 1, 0, 0, 0);
        public static readonly DateTime MaxValue = DateTime.MaxValue;
        /// <summary>
        /// A span of minus one millisecond stands for no time; the short and long time
        /// representations print "NULL" for exactly this value.
        /// </summary>
        public static readonly TimeSpan TimeMinValue = TimeSpan.FromMilliseconds(-1d);
        public static readonly DateTime NullValueGenexus = new DateTime(1, 1, 1, 0, 0, 0);

        /// <summary>
        /// Field order matches the Win32 SYSTEMTIME layout of eight 16-bit fields, which
        /// SetLocalTime reads by position, so the fields must not be reordered.
        /// </summary>
        public struct SystemTime
        {
            public short wYear;
            public short wMonth;
            public short wDayOfWeek;
            public short wDay;
            public short wHour;
            public short wMinute;
            public short wSecond;
            public short wMilliseconds;
        }

        [DllImport("kernel32.dll", EntryPoint = "SetLocalTime", SetLastError = true)]
        public static extern int SetLocalTime(ref SystemTime lpSystemTime);

        /// <summary>
        /// Returns true for the first of January of year 1, 100 or 1753, whatever the time of day.
        /// Year 1900 and MinValue's 1901, for example, count as real dates.
        /// </summary>
        public static bool IsNulo(DateTime dFecha)
        {
            return (dFecha.Day == 1 && dFecha.Month == 1 && (dFecha.Year == 100 || dFecha.Year == 1 || dFecha.Year == 1753))
                || dFecha.Equals(DBNull.Value);
        }

        public static string getDateRepresentation(DateTime date, int format)
        {
            string day = date.Day.ToString();
            string month = date.Month.ToString();
            // The year is padded to four digits, so year 1 becomes "0001"; day and month get a
            // leading zero below.
            string year = date.Year.ToString().PadLeft(4, '0');

            if (day.Length == 1)
            {
                day = "0" + day;
            }
            if (month.Length == 1)
            {
                month = "0" + month;
            }

            // Day 5, month 3 and year 987 give "05/03/0987" for DDMMYYYY and "03/05" for MMDD; an
            // unknown code returns an empty string.
            switch (format)
            {
                case MMDD:
                    return month + "/" + day;
                case DDMMYYYY:
                    return day + "/" + month + "/" + year;
                case MMDDYYYY:
                    return month + "/" + day + "/" + year;
                case YYYYMMDD:
                    return year + "/" + month + "/" + day;
                default:
                    return "";
            }
        }

        public static string getCompleteDateRepresentation(DateTime date, int format)
        {
            string day = date.Day.ToString();
            string month = date.Month.ToString();
            string year = date.Year.ToString();
            string hour = date.Hour.ToString();
            string minute = date.Minute.ToString();
            string second = date.Second.ToString();

            if (day.Length == 1)
            {
                day = "0" + day;
            }
            if (month.Length == 1)
            {
                month = "0" + month;
            }
            if (hour.Length == 1)
            {
                hour = "0" + hour;
            }
            if (minute.Length == 1)
            {
                minute = "0" + minute;
            }
            if (second.Length == 1)
            {
                second = "0" + second;
            }

            // Year 1 or 1900 yields an empty string for any format, which is a different set from
            // the years IsNulo treats as null; here the year is not padded.
            if (date.Year == 1 || date.Year == 1900)
            {
                return "";
            }

            switch (format)
            {
                case DDMMYYYY:
                    return day + "/" + month + "/" + year + " " + hour + ":" + minute + ":" + second;
                case MMDDYYYY:
                    return month + "/" + day + "/" + year + " " + hour + ":" + minute + ":" + second;
                default:
                    return "";
            }
        }

        public static string getTimeRepresentation(DateTime date)
        {
            string hour = date.Hour.ToString();
            if (hour.Length == 1)
            {
                hour = "0" + hour;
            }
            string minute = date.Minute.ToString();
            if (minute.Length == 1)
            {
                minute = "0" + minute;
            }
            string second = date.Second.ToString();
            if (second.Length == 1)
            {
                second = "0" + second;
            }
            return hour + ":" + minute + ":" + second;
        }

        /// <summary>
        /// Throws a plain Exception if either text fails isValidTime; otherwise the sign of the
        /// result orders the two parsed times.
        /// </summary>
        public static int compareTime(string time1, string time2)
        {
            if (!isValidTime(time1) || !isValidTime(time2))
            {
                throw new Exception("There are invalid formats");
            }
            DateTime dateTime1 = parseTime(time1);
            DateTime dateTime2 = parseTime(time2);
            return dateTime1.CompareTo(dateTime2);
        }

        public static int getDayOfWeek(DateTime dateTime)
        {
            // Numbers Sunday as 1 through Saturday as 7, which is the DayOfWeek value plus one.
            switch (dateTime.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return 1;
                case DayOfWeek.Monday:
                    return 2;
                case DayOfWeek.Tuesday:
                    return 3;
                case DayOfWeek.Wednesday:
                    return 4;
                case DayOfWeek.Thursday:
                    return 5;
                case DayOfWeek.Friday:
                    return 6;
                case DayOfWeek.Saturday:
                    return 7;
                default:
                    throw new Exception("Error in day of week");
            }
        }

        public static string getShortTimeRepresentation(TimeSpan time)
        {
            if (time.Equals(TimeMinValue))
            {
                return "NULL";
            }
            // Hours come from TotalHours, truncated and capped at 99, so days fold into hours: 30
            // h 5 min gives "30:05", and 150 h gives "99:" plus the minutes.
            string hours = Math.Min((int)time.TotalHours, 99).ToString("00");
            return hours + ":" + time.Minutes.ToString("00");
        }

        public static string getLongTimeRepresentation(TimeSpan time)
        {
            if (time.Equals(TimeMinValue))
            {
                return "NULL";
            }
            return getShortTimeRepresentation(time) + ":" + time.Seconds.ToString("00");
        }

        public static TimeSpan getTimeSpanFromDays(decimal days)
        {
            // For example, 1.5 days become 36 hours, then 129600 seconds.
            return getTimeSpanFromHours(days * 24m);
        }

        public static TimeSpan getTimeSpanFromHours(decimal hours)
        {
            // Fractional seconds are floored away: 0.0001 hours is 0.36 seconds and gives a zero
            // span.
            int seconds = (int)Math.Floor((double)(hours * 60m * 60m));
            return new TimeSpan(0, 0, seconds);
        }

        public static bool setSystemDateTime(DateTime dateTime)
        {
            SystemTime systemTime = default(SystemTime);
            // Milliseconds are set to zero, so the sub-second part of dateTime is dropped. The
            // method returns false on a zero return from SetLocalTime, as when the process lacks
            // the right to change the clock, or on any exception, such as the DLL being
            // unavailable.
            try
            {
                systemTime.wYear = (short)dateTime.Year;
                systemTime.wMonth = (short)dateTime.Month;
                systemTime.wDayOfWeek = (short)dateTime.DayOfWeek;
                systemTime.wDay = (short)dateTime.Day;
                systemTime.wHour = (short)dateTime.Hour;
                systemTime.wMinute = (short)dateTime.Minute;
                systemTime.wSecond = (short)dateTime.Second;
                systemTime.wMilliseconds = 0;
                if (SetLocalTime(ref systemTime) == 0)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>FormPagoFaseIV writes due dates as date.getDateRepresentation(): the day/month/year form.</summary>
    public static class DateUtilExtensions
    {
        /// <summary>
        /// Day and month get two digits and the year four, separated by slashes.
        /// </summary>
        public static string getDateRepresentation(this DateTime date)
        {
            return DateUtil.getDateRepresentation(date, DateUtil.DDMMYYYY);
        }
    }
}
