/*
 * Downloads a currency conversion from a web calculator page and pulls the numeric result out of
 * the returned text, reporting any failure as -1 instead of throwing.
 */
using System;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;

namespace VelvoRia.Utils
{
    public static class ExchangeRateHelper
    {
        public static decimal GetExchangeRate(string fromCurrency, string toCurrency)
        {
            WebClient web = new WebClient();
            string searchUrl;
            string html;
            decimal rate = 0;

            try
            {
                searchUrl = String.Format("http://www.google.com/ig/calculator?hl=en&q=1{0}=?{1}",
                                          fromCurrency,
                                          toCurrency);
                html = web.DownloadString(searchUrl);
                html = Regex.Replace(html, @"\s", "");

                Regex reg = new Regex("rhs:\"[.,0123456789]*");
                Match match = reg.Match(html);

                // Parsed with en-US culture, so the dot is the decimal separator whatever the
                // machine's culture is. An empty match makes the conversion throw, which sends
                // control to the catch.
                rate = Convert.ToDecimal(Regex.Replace(match.Value, "rhs:\"", ""), CultureInfo.CreateSpecificCulture("en-US"));
            }
            catch
            {
                // -1 is the failure signal for the caller.
                rate = -1;
            }
            return rate;
        }
    }
}
