/*
 * Talks to the GetResponse JSON-RPC API through a single endpoint. Each public method builds a
 * request object with jsonrpc "2.0", id 1, a method name and a params array whose first element is
 * the API key. It serializes that object with JavaScriptSerializer, POSTs it and reads the whole
 * reply. Names are turned into ids before the main request, through GetCampaignId (name to
 * campaign id) and GetContactId (email to contact id), so one public call can make up to three
 * HTTP requests. The only shared state is the process-wide ServicePointManager.Expect100Continue
 * flag, which every method switches off before sending.
 */
using Google.GData.Client;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web.Script.Serialization;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Web.UI;
using System.Net.Sockets;
using System.Net.Mail;

namespace VelvoRia.Core.WebVentas.Utils
{
    /// <summary>
    /// Has only static methods and one constant, so calls keep no state between them and can be
    /// made in any order.
    /// </summary>
    public class GetResponseHelper
    {
        /// <summary>
        /// Every request goes to this one URL; the operation is chosen by the "method" member of
        /// the JSON body, not by the path.
        /// </summary>
        private const string API_URL = "https://api2.getresponse.com";

        /// <summary>
        /// Obtiene el identificador de una campaña
        /// </summary>
        /// <param name="apiKey">Clave del API de GetResponse</param>
        /// <param name="campaign">Nombre de la campaña</param>
        public static string GetCampaignId(string apiKey, string campaign)
        {
            // Returns the id of the campaign whose name equals the given one. The query serializes
            // as
            // {"jsonrpc":"2.0","id":1,"method":"get_campaigns","params":[apiKey,{"name":{"EQUALS":campaign}}]}.
            // The @ in @params only escapes the C# keyword, so the JSON member is named params.
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            object campaignQuery = new
            {
                jsonrpc = "2.0",
                id = 1,
                method = "get_campaigns",
                 @params = new object[]
				{
					apiKey,
					new
					{
						name = new { EQUALS = campaign}
					}
				}
            };

            // This is a static setting for the whole process: with it off, the body goes out with
            // the headers instead of waiting for a 100-Continue reply. Each method sets it again,
            // so no call has to run first.
            System.Net.ServicePointManager.Expect100Continue = false;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(API_URL);
            request.Method = "POST";
            byte[] byteArray = Encoding.UTF8.GetBytes(serializer.Serialize(campaignQuery));
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(byteArray, 0, byteArray.Length);
            requestStream.Close();
            // GetResponse throws WebException for error status codes and network failures, and
            // nothing here catches it, so such failures reach the caller.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream responseStream = response.GetResponseStream();
            StreamReader reader = new StreamReader(responseStream);
            string result = reader.ReadToEnd();
            reader.Close();
            responseStream.Close();
            response.Close();

            // The reply must be an object with a result member, or the indexer throws
            // KeyNotFoundException. Result is an object keyed by campaign id. With several entries
            // the loop keeps the last key enumerated; an empty result, or one that is not an
            // object, leaves key null.
            Dictionary<String, Object> responseDict = serializer.DeserializeObject(result) as Dictionary<String, Object>;
            Dictionary<String, Object> resultDict = responseDict["result"] as Dictionary<String, Object>;
            string key = null;
            if (resultDict != null)
            {
                foreach (String k in resultDict.Keys)
                {
                    key = k;
                }
            }
            return key;
        }

        /// <summary>
        /// Obtiene el identificador de un contacto
        /// </summary>
        /// <param name="apiKey">Clave del API de GetResponse</param>
        /// <param name="email">Email del contacto</param>
        /// <param name="campaign">Nombre de la campaña (puede ser null)</param>
        public static string GetContactId(string apiKey, string email, string campaign)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // A null or empty campaign skips the lookup. A campaign name that matches nothing also
            // yields a null id, and in both cases the search below is by email alone across all
            // campaigns.
            string campaignId = !string.IsNullOrEmpty(campaign) ? GetCampaignId(apiKey, campaign) : null;
            // Params take one of two shapes: with a campaign id the filter adds campaigns:[id],
            // otherwise only the email EQUALS condition is sent.
            object contactQuery = new
            {
                jsonrpc = "2.0",
                id = 1,
                method = "get_contacts",
                @params = !string.IsNullOrEmpty(campaignId) ? new object[] {
                    apiKey,
                    new
                    {
                        email = new { EQUALS = email },
                        campaigns = new object[] { campaignId }
                    }
                } : new object[] {
                    apiKey,
                    new
                    {
                        email = new { EQUALS = email }
                    }
                }
            };

            System.Net.ServicePointManager.Expect100Continue = false;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(API_URL);
            request.Method = "POST";
            byte[] byteArray = Encoding.UTF8.GetBytes(serializer.Serialize(contactQuery));
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(byteArray, 0, byteArray.Length);
            requestStream.Close();
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream responseStream = response.GetResponseStream();
            StreamReader reader = new StreamReader(responseStream);
            string delete = reader.ReadToEnd();
            reader.Close();
            responseStream.Close();
            response.Close();

            // Parsed like GetCampaignId: the contact id is the last key of result, or null when
            // result is empty.
            Dictionary<String, Object> responseContact = serializer.DeserializeObject(delete) as Dictionary<String, Object>;
            Dictionary<String, Object> resultKeys = responseContact["result"] as Dictionary<String, Object>;
            string contactId = null;
            foreach (String k in resultKeys.Keys)
            {
                contactId = k;
            }
            return contactId;
        }

        /// <summary>
        /// Añade un contacto a una campaña
        /// </summary>
        /// <param name="apiKey">Clave del API de GetResponse</param>
        /// <param name="campaign">Nombre de la campaña</param>
        /// <param name="name">Nombre del contacto</param>
        /// <param name="email">Email del contacto</param>
        /// <param name="cycleDay">Día del ciclo (o -1 si se comienza normalmente)</param>
        /// <param name="customList">Lista de los campos personalizados</param>
        /// <param name="ipAddress">Dirección IP del contacto</param>
        public static void AddContactToCampaign(string apiKey, string campaign, string name, string email, int cycleDay, List<string[]> customList, string ipAddress)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // An unknown campaign name makes the method return before any add_contact request is
            // sent, with no error.
            string campaignId = GetCampaignId(apiKey, campaign);

            if (string.IsNullOrEmpty(campaignId))
                return;

            // A Hashtable is used instead of an anonymous type so that members can be added only
            // when they have a value. Name is left out when empty, ip when local, and customs when
            // the list is null or empty.
            Hashtable conParams = new Hashtable();
            conParams[("campaign")] = campaignId;
            if (!string.IsNullOrEmpty(name))
                conParams[("name")] = name;
            conParams[("email")] = email;
            // Any cycleDay of 0 or more is sent as given; a negative value
            // leaves cycle_day out.
            if (cycleDay >= 0)
                conParams["cycle_day"] = cycleDay.ToString();
            // IsLocalIpAddress returns true, false or null, and only false passes this test. So ip
            // is sent for a non-local address, and left out both for local addresses and when the
            // lookup throws, because null compares unequal to false.
            if (IsLocalIpAddress(ipAddress) == false)
                conParams["ip"] = ipAddress;
            if (customList != null && customList.Count > 0)
            {
                List<Hashtable> customs = new List<Hashtable>();
                // Each entry needs at least two strings: index 0 becomes the field name and index
                // 1 its content. For example, {"size","L"} becomes {"name":"size","content":"L"}.
                foreach (string[] custom in customList)
                {
                    Hashtable customHashTable = new Hashtable();
                    customHashTable["name"] = custom[0];
                    customHashTable["content"] = custom[1];
                    customs.Add(customHashTable);
                }
                conParams["customs"] = customs.ToArray();
            }

            // Serializes as
            // {"jsonrpc":"2.0","id":1,"method":"add_contact","params":[apiKey,{...}]}. Hashtable
            // key order in the output is not fixed, which does not matter for a JSON object.
            Hashtable contactQuery = new Hashtable();
            contactQuery["jsonrpc"] = "2.0";
            contactQuery["id"] = 1;
            contactQuery["method"] = "add_contact";
            object[] par = { apiKey, conParams };
            contactQuery["params"] = par;
            
            System.Net.ServicePointManager.Expect100Continue = false;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(API_URL);
            request.Method = "POST";
            byte[] byteArray = Encoding.UTF8.GetBytes(serializer.Serialize(contactQuery));
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(byteArray, 0, byteArray.Length);
            requestStream.Close();
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream responseStream = response.GetResponseStream();
            StreamReader reader = new StreamReader(responseStream);
            string contact = reader.ReadToEnd();
            reader.Close();
            responseStream.Close();
            response.Close();
        }

        /// <summary>
        /// Mueve un contacto a otra campaña
        /// </summary>
        /// <param name="apiKey">Clave del API de GetResponse</param>
        /// <param name="campaign">Campaña destino</param>
        /// <param name="email">Email del contacto</param>
        public static void MoveContactToCampaign(string apiKey, string campaign, string email)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // The campaign is looked up by name. The contact is looked up by email with a null
            // campaign, so it is found in whichever campaign holds it now.
            string campaignId = GetCampaignId(apiKey, campaign);
            string contactId = GetContactId(apiKey, email, null);
            object contactQuery = new
            {
                jsonrpc = "2.0",
                id = 1,
                method = "move_contact",
                @params = new object[]
				{
					apiKey,
					new
					{
                        contact = contactId,
                        campaign = campaignId
					}
				}
            };

            System.Net.ServicePointManager.Expect100Continue = false;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(API_URL);
            request.Method = "POST";
            byte[] byteArray = Encoding.UTF8.GetBytes(serializer.Serialize(contactQuery));
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(byteArray, 0, byteArray.Length);
            requestStream.Close();
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream responseStream = response.GetResponseStream();
            StreamReader reader = new StreamReader(responseStream);
            string delete = reader.ReadToEnd();
            reader.Close();
            responseStream.Close();
            response.Close();
        }

        /// <summary>
        /// Establece el ciclo del contacto
        /// </summary>
        /// <param name="apiKey">Clave del API de GetResponse</param>
        /// <param name="email">Email del contacto</param>
        /// <param name="campaign">Campaña</param>
        /// <param name="cycleDay">Día a establecer en el ciclo (o -1 si se comienza normalmente)</param>
        public static void SetContactCycle(string apiKey, string email, string campaign, int cycleDay)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // The contact is searched within the named campaign, or across all campaigns when
            // campaign is empty. cycleDay is sent as a string, e.g. 5 becomes "5". Unlike
            // AddContactToCampaign, a negative value is not dropped here, so -1 goes out as "-1".
            string contactId = GetContactId(apiKey, email, campaign);
            object contactQuery = new
            {
                jsonrpc = "2.0",
                id = 1,
                method = "set_contact_cycle",
                @params = new object[]
				{
					apiKey,
					new
					{
						contact = contactId,
                        cycle_day = cycleDay.ToString()
					}
				}
            };

            System.Net.ServicePointManager.Expect100Continue = false;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(API_URL);
            request.Method = "POST";
            byte[] byteArray = Encoding.UTF8.GetBytes(serializer.Serialize(contactQuery));
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(byteArray, 0, byteArray.Length);
            requestStream.Close();
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream responseStream = response.GetResponseStream();
            StreamReader reader = new StreamReader(responseStream);
            string delete = reader.ReadToEnd();
            reader.Close();
            responseStream.Close();
            response.Close();
        }

        /// <summary>
        /// Looks up the contact in the campaign and, only when one is found, sends
        /// set_contact_customs with one {name, content} object per customList entry. An unknown
        /// contact returns without a request.
        /// </summary>
        public static void SetContactCustoms(string apiKey, string email, string campaign, List<string[]> customList)
        {
            string contactId = GetContactId(apiKey, email, campaign);
            if (!string.IsNullOrEmpty(contactId))
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                Hashtable contactQuery = new Hashtable();
                contactQuery.Add("jsonrpc", "2.0");
                contactQuery.Add("id", 1);
                contactQuery.Add("method", "set_contact_customs");
                List<Hashtable> customs = new List<Hashtable>();
                // customList is read without a null test, so callers must pass a list, and each
                // entry needs two elements as in AddContactToCampaign. An empty list sends an
                // empty customs array.
                foreach (string[] custom in customList)
                {
                    Hashtable customHashTable = new Hashtable();
                    customHashTable.Add("name", custom[0]);
                    customHashTable.Add("content", custom[1]);
                    customs.Add(customHashTable);
                }

                Hashtable param1 = new Hashtable();
                param1.Add("contact", contactId);
                param1.Add("customs", customs.ToArray());

                object[] param2 = { apiKey, param1 };

                contactQuery.Add("params", param2);

                System.Net.ServicePointManager.Expect100Continue = false;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(API_URL);
                request.Method = "POST";
                byte[] byteArray = Encoding.UTF8.GetBytes(serializer.Serialize(contactQuery));
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(byteArray, 0, byteArray.Length);
                requestStream.Close();
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(responseStream);
                string result = reader.ReadToEnd();
                reader.Close();
                responseStream.Close();
                response.Close();
            }
        }

        /// <summary>
        /// Comprueba si un contacto está contenido en una campaña
        /// </summary>
        /// <param name="apiKey">Clave del API de GetResponse</param>
        /// <param name="email">Email del contacto</param>
        /// <param name="campaign">Nombre de la campaña</param>
        public static bool ExistsContactInCampaign(string apiKey, string email, string campaign)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // An unknown campaign answers false without asking for contacts.
            string campaignId = GetCampaignId(apiKey, campaign);
            if (string.IsNullOrEmpty(campaignId))
                return false;
            object contactQuery = new
            {
                jsonrpc = "2.0",
                id = 1,
                method = "get_contacts",
                @params = new object[] {
                    apiKey, new {
                        email = new { EQUALS = email },
                        campaigns = new object[] { campaignId }
                    }
                }
            };

            System.Net.ServicePointManager.Expect100Continue = false;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(API_URL);
            request.Method = "POST";
            byte[] byteArray = Encoding.UTF8.GetBytes(serializer.Serialize(contactQuery));
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(byteArray, 0, byteArray.Length);
            requestStream.Close();
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream responseStream = response.GetResponseStream();
            StreamReader reader = new StreamReader(responseStream);
            string delete = reader.ReadToEnd();
            reader.Close();
            responseStream.Close();
            response.Close();

            // Returns true when the get_contacts result, filtered by email and campaign id, has at
            // least one non-empty key, which means the email is in that campaign.
            Dictionary<String, Object> contactDictionary = serializer.DeserializeObject(delete) as Dictionary<String, Object>;
            Dictionary<String, Object> contactKeys = contactDictionary["result"] as Dictionary<String, Object>;
            string contactId = null;
            foreach (String k in contactKeys.Keys)
            {
                contactId = k;
            }
            return !string.IsNullOrEmpty(contactId);
        }

        /// <summary>
        /// Detecta si un equipo es local o no
        /// </summary>
        /// <param name="host">dirección IP o alguna de las direcciones IP del equipo</param>
        private static bool? IsLocalIpAddress(string host)
        {
            try { // get host IP addresses
                IPAddress[] hostIPs = Dns.GetHostAddresses(host);
                // get local IP addresses
                IPAddress[] localIPs = Dns.GetHostAddresses(Dns.GetHostName());

                // test if any host IP equals to any local IP or to localhost
                foreach (IPAddress hostIP in hostIPs)
                {
                    // is localhost
                    if (IPAddress.IsLoopback(hostIP))
                        return true;
                    // is local address
                    foreach (IPAddress localIP in localIPs)
                    {
                        // Comparing with this machine's own addresses makes a caller on the same
                        // host count as local even when it does not use loopback.
                        if (hostIP.Equals(localIP))
                            return true;
                    }
                }
            }
            catch
            {
                // Any exception, such as a null host or one that cannot be resolved, yields null
                // rather than false.
                return null;
            }
            // Reached when no address matched, including when the host resolved to no addresses at
            // all.
            return false;
        }
    }
}
