/*
 * Looks up geolocation data for an IP address by calling a web service that replies in XML, and
 * returns the reply's fields as a name-to-text dictionary. Loopback addresses and the "Reserved"
 * marker are sent without an address, so the service locates the caller's own connection instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml.Linq;

namespace VelvoRia.Core.WebVentas.Utils
{
    public class FreeGeoIPHelper
    {
        private const string API_URL = "http://freegeoip.net/xml/";
        private const string LOCALHOST_IPV4 = "127.0.0.1";
        private const string LOCALHOST_IPV6 = "::1";
        private const string RESERVED_IP = "Reserved";

        public static Dictionary<string, string> GetGeoIPInformation(string ipAddress)
        {
            var ipInfoValues = new Dictionary<string, string>();

            try
            {
                WebRequest webRequest;
                // Local or reserved input has no address worth sending, so the bare service URL is
                // requested.
                if (ipAddress == LOCALHOST_IPV4 || ipAddress == LOCALHOST_IPV6 || ipAddress == RESERVED_IP)
                {
                    webRequest = WebRequest.Create(API_URL);
                }
                else
                {
                    webRequest = WebRequest.Create(API_URL + ipAddress);
                }

                var webResponse = webRequest.GetResponse();

                using (var sr = new StreamReader(webResponse.GetResponseStream()))
                {
                    var xml = new XDocument();
                    xml = XDocument.Parse(sr.ReadToEnd());

                    // Each child of the root becomes one entry keyed by its local name; a repeated
                    // name keeps the last value seen.
                    foreach (var element in xml.Root.Elements())
                    {
                        if (!ipInfoValues.ContainsKey(element.Name.LocalName))
                        {
                            ipInfoValues.Add(element.Name.LocalName, element.Value);
                        }
                        else
                        {
                            ipInfoValues[element.Name.LocalName] = element.Value;
                        }
                    }
                }

            }
            catch (Exception)
            {
            }

            // Any failure in the request or parsing is swallowed, leaving an empty or partly
            // filled dictionary. A "CountryCode" of "RD" triggers another lookup without an
            // address, and that result is returned instead.
            if (ipInfoValues.ContainsKey("CountryCode") && ipInfoValues["CountryCode"] == "RD")
            {
                return GetGeoIPInformation(RESERVED_IP);
            }

            return ipInfoValues;
        }
    }
}
