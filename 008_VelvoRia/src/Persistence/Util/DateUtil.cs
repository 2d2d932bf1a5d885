using System;
using System.Data.SqlClient;
using System.Globalization;

namespace VelvoRia.Persistence.Util {
    /// <summary>
    /// Builds date and time literals for the engine named by Configuration.SqlRepositoryType:
    /// "SQLServer" or "Access", "Oracle" or "OracleMS", and "MySQL".
    /// </summary>
    public class DateUtil {
        /// <summary>
        /// Esta constante determina cuál es la fecha más baja que puede contener un Date en HIGHER.
        /// Todos los controles de check están sincronizados con esta fecha. 
        /// </summary>
        public static readonly DateTime MinValue = new DateTime(1901, 1, 1);
        
        /// <summary>
        /// Esta constante determina cual es la fecha que el motor de GeneXus interpreta como
        /// Null Value. 
        /// Es muy relevante para el motor de Midlet, ya que nos interesa mantener el 
        /// comportamiento exacto de GeneXus. 
        /// </summary>
        public static readonly DateTime NullValueGenexus = new DateTime(1,1,1,0,0,0);

        /// <summary>
        /// Este campo es para determinar la hora mínima de un TimeSpan.
        /// Como .Net no soporta nulos en cuanto a horas (e incluso la hora mínima es 00:00:00),
        /// he decidido decidir -1 milisegundo como hora mínima. 
        /// De cara a imprimir es relativamente importante, ya que la impresora la devolverá como
        /// un null.
        /// </summary>
        public static readonly TimeSpan TimeMinValue = TimeSpan.FromMilliseconds(-1);

        public const int HOUR_ITEM = 0;
        public const int MIN_ITEM = 1;

        /// <summary>
        /// Order to parse using ToDate method
        /// </summary>
        public const int DDMMYYYY = 0;
        public const int MMDDYYYY = 1;
        public const int YYYYMMDD = 2;

        /// <summary>
        /// Reads a date written as three numbers separated by '/', '-' or '.', in the order given
        /// (DDMMYYYY, MMDDYYYY or YYYYMMDD). "01/01/0001" gives the empty date.
        /// </summary>
        public static DateTime parseDate(String date, int order)
        {
            return VelvoRia.Utils.DateUtil.parseDate(date, order);
        }

        /// <summary>
        /// As parseDate, followed by an optional time "HH:MM[:SS]".
        /// </summary>
        public static DateTime parseCompleteDate(String date, int order)
        {
            return VelvoRia.Utils.DateUtil.parseCompleteDate(date, order);
        }

        /// <summary>As parseCompleteDate with the day first.</summary>
        public static DateTime parseCompleteDate(String date)
        {
            return parseCompleteDate(date, DDMMYYYY);
        }

        /// <summary>
        /// Esta función pasa una fecha a su representación para SQL
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static String getDateRepresentation(DateTime date)
        {
            // Day and month are padded to two digits, but the year is not, so year 5 is written as
            // "5". Day 5 of month 3 gives '03/05/…' for SQL Server and Access,
            // to_date('05/03/…','dd/mm/YYYY') for Oracle, and '…-03-05' for MySQL. Any other
            // SqlRepositoryType returns an empty string.
            String day; String month; String year;
            String rebuiltDate = string.Empty;
            day = date.Day.ToString();
            month = date.Month.ToString();
            year = date.Year.ToString();

            if (day.Length == 1)
            {
                day = "0" + day;
            }
            if (month.Length == 1)
            {
                month = "0" + month;
            }
            switch (Config.Configuration.SqlRepositoryType)
            {
                case "SQLServer":
                case "Access":
                    rebuiltDate = "'" + month + "/" + day + "/" + year + "'";
                    break;
                case "Oracle":
                case "OracleMS":
                    rebuiltDate = "to_date('" + day + "/" + month + "/" + year + "','dd/mm/YYYY')";
                    break;
                case "MySQL":
                    rebuiltDate = "'" + year + "-" + month + "-" + day + "'";
                    break;
            }
            return rebuiltDate;
        }


        /// <summary>
        /// Esta función pasa una fecha a su representación para SQL
        /// con formato DD/MM/YYYY HH24:MI:SS
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static String getCompleteDateRepresentation(DateTime date)
        {
            // As getDateRepresentation, with hour, minute and second also padded to two digits and
            // in 24-hour form. Milliseconds are dropped. An unlisted engine gives an empty string.
            String day, month, year, hour, minute, second;
            String formattedDate = string.Empty;

            day = date.Day.ToString();
            month = date.Month.ToString();
            year = date.Year.ToString();
            hour = date.Hour.ToString();
            minute = date.Minute.ToString();
            second = date.Second.ToString();
 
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
            switch (Config.Configuration.SqlRepositoryType)
            {
                case "SQLServer":
                case "Access":
                    formattedDate = "'" + month + "/" + day + "/" + year + " " + hour + ":" + minute + ":" + second + "'";
                    break;
                case "Oracle":
                case "OracleMS":
                    formattedDate = "to_date('" + day + "/" + month + "/" + year + " " + hour + ":" + minute + ":" + second + "','dd/mm/YYYY HH24:MI:SS')";
                    break;
                case "MySQL":
                    formattedDate = "'" + year + "-" + month + "-" + day + " " + hour + ":" + minute + ":" + second + "'";
                    break;
            }
            return formattedDate;
        }

        /// <summary>
        /// esta función pasa una fecha a su representacion para SQL en formato 
        /// HH24:MI:SS
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static String getTimeRepresentation(DateTime date) {
            // Returns bare "HH:MM:SS" with no quotes and no engine-specific form.
            String hour, minute, second;
            hour = date.Hour.ToString();
            if (hour.Length == 1) {
                hour = "0" + hour;
            }
            minute = date.Minute.ToString();
            if (minute.Length == 1) {
                minute = "0" + minute;
            }
            second = date.Second.ToString();
            if (second.Length == 1)
            {
                second = "0" + second;
            }
            return hour + ":" + minute + ":" + second;
        }

        /// <summary>
        /// Función que permite convertir un TimeSpan a un HH:mm
        /// </summary>
        /// <param name="time">el TimeSpan que queremos convertir.</param>
        /// <returns>la hora fomateada en HH:mm</returns>
        public static String getShortTimeRepresentation(TimeSpan time) {
            // Si es null lo dejamos NULL. 
            if (time.Equals(TimeMinValue)) {
                return "NULL";
            }

            // Hours come from TotalHours, so whole days roll into the hour count. For example, 1
            // day, 2 hours and 5 minutes gives "26:05". The count is capped at 99, so 100 hours or
            // more prints "99".
            string hours = Math.Min(Math.Floor(time.TotalHours), 99).ToString("00");
            return hours + ":" + time.Minutes.ToString("00");
            
        }

        /// <summary>
        /// Función que permite convertir un TimeSpan a un HH:mm:ss
        /// </summary>
        /// <param name="time">el TimeSpan que queremos convertir.</param>
        /// <returns>la hora fomateada en HH:mm:ss</returns>
        public static String getLongTimeRepresentation(TimeSpan time) {
            // Si es null lo dejamos NULL. 
            if (time.Equals(TimeMinValue)) {
                return "NULL";
            }
            // Seconds are the component value (0–59), added after the HH:MM form.
            return getShortTimeRepresentation(time) + ":" + time.Seconds.ToString("00");
        }

        /// <summary>
        /// esta función devuelve el mínimo valor adecuado, es
        /// decir, nos da la fecha igual a este pero en horas minutos
        /// y segundos su valor mínimo.
        /// </summary>
        /// <param name="value">la fecha a convertir.</param>
        /// <returns>fecha convertida.</returns>
        public static DateTime getDateTimeFrom(DateTime value) {
            DateTime retValue = value;
            // Only hours, minutes and seconds are cleared. Milliseconds in value are kept.
            retValue = retValue.AddHours(-1 * retValue.Hour);
            retValue = retValue.AddMinutes(-1 * retValue.Minute);
            retValue = retValue.AddSeconds(-1 * retValue.Second);
            return retValue;
        }

        /// <summary>
        /// esta función devuelve el máximo valor adecuado, es
        /// decir, nos da la fecha igual a este pero en horas minutos
        /// y segundos su valor máximo.
        /// </summary>
        /// <param name="value">la fecha a convertir.</param>
        /// <returns>fecha convertida.</returns>
        public static DateTime getDateTimeTo(DateTime value) {
            DateTime retValue = value;
            // Moves to 23:59:59 of the same day, keeping any milliseconds. For example, 10:15:30
            // becomes 23:59:59.
            retValue = retValue.AddHours(23 - retValue.Hour);
            retValue = retValue.AddMinutes(59 - retValue.Minute);
            retValue = retValue.AddSeconds(59 - retValue.Second);
            return retValue;
        }

        public static String getDateTimeStamp(DateTime date)
        {
            String day, month, year;
            
            day = date.Day.ToString();
            month = date.Month.ToString();
            year = date.Year.ToString();
            if (day.Length == 1)
            {
                day = "0" + day;
            }
            if (month.Length == 1)
            {
                month = "0" + month;
            }

            // Only Oracle keeps the time of day here. SQL Server, Access and MySQL get the date
            // alone.
            if (Config.Configuration.SqlRepositoryType.Equals("SQLServer") || Config.Configuration.SqlRepositoryType.Equals("Access"))
            {
                return "'" + month + "/" + day + "/" + year + "'";
            }
            else if ( Config.Configuration.SqlRepositoryType.Equals("Oracle") || Config.Configuration.SqlRepositoryType.Equals("OracleMS") )
            {
                // InvariantCulture keeps "/" and ":" as written, whatever the thread culture.
                return "TO_TIMESTAMP('" + date.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "', 'dd/mm/YYYY HH24:MI:SS')";
            }
            else
            {
                // Any engine not named above gets the MySQL form.
                return "'" + year + "-" + month + "-" + day + "'";
            }
        }

        /// <summary>
        /// Devuelve '0000-00-00 00:00:00' si es MySQL; si no es MySQL
        /// devuelve la fecha mínima representada como string.
        /// </summary>
        /// <returns></returns>
        public static string getZeroDateToString() {
            string value = string.Empty;
            switch (Config.Configuration.SqlRepositoryType) {
                case "MySQL":
                    value = "'0000-00-00 00:00:00'";
                    break;
                default:
                    // DateTime.MinValue has year 1, which is not padded. SQL Server therefore gets
                    // '01/01/1 00:00:00'.
                    value = DateUtil.getCompleteDateRepresentation(DateTime.MinValue);
                    break;
            }
            return value;
        }
    }
}
