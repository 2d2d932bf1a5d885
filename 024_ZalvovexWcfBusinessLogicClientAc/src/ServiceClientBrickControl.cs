/*
 * Sends account get, delete and save requests to a REST API over HTTP and reads the XML replies
 * with DataContractSerializer. Each public method builds a relative path and query string that
 * carries the API key, then hands it to a private helper for GET, DELETE or POST. The helper
 * prefixes the base URL fixed in the constructor. Save first serializes the account to XML in
 * memory, and the helper re-encodes that as UTF-8 for the request body.
 */
using System;
using System.Text;
using VelvoRia.Core.CRM;
using BrariTor;
using BusinessResult = VelvoRia.Utils.BusinessResult;
using VelvoRia.Utils;
using System.Net;
using System.IO;
using System.Security.Policy;
using System.Runtime.Serialization;


namespace Zalvovex.WcfBusinessLogicClientAccess
{
    public class ServiceClientBrickControl
    {
        #region Atributos privados

        private string url = "";

        #endregion
        #region Constructores

        private ServiceClientBrickControl()
        { }

        /// <summary>
        /// The argument must not be null, since EndsWith is called on it.
        /// </summary>
        public ServiceClientBrickControl(string sUrlApiBrickControl)
            : this()
        {
            url = sUrlApiBrickControl;

            // Añadir "/" al final de la Url de la API (si no se ha introducido).
            if (!url.EndsWith("/"))
            {
                url = url + "/";
            }
        }
        #endregion

        #region Métodos privados

        /// <summary>
        /// GetResponse throws WebException for error status codes, so only successful replies reach
        /// the deserializer, which expects a BusinessResult XML body.
        /// </summary>
        private BusinessResult RestDelete(string sParametros)
        {
            Uri serviceUri = new Uri(url + sParametros);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(serviceUri);
            request.Method = "DELETE";
            HttpWebResponse respuesta = (HttpWebResponse)request.GetResponse();

            DataContractSerializer serializer = new DataContractSerializer(typeof(BusinessResult));
            BusinessResult oBusinessResult = (BusinessResult)serializer.ReadObject(respuesta.GetResponseStream());
            // Closing the response frees its connection; unclosed, the third call to the host waits for one.
            respuesta.Close();

            return oBusinessResult;
        }

        /// <summary>
        /// Returns the response still open; the caller reads its stream and must close it to free
        /// the connection.
        /// </summary>
        private HttpWebResponse RestRead(string sParametros)
        {
            // Only the part before '?' is logged, so the query string with the API key stays out
            // of the log.
            Log.LogFormateado("ServiceClientBrickControl->RestRead --> url+sParametros = " + url + sParametros.Split('?')[0]);
            Uri serviceUri = new Uri(url + sParametros);
               HttpWebRequest request = (HttpWebRequest)WebRequest.Create(serviceUri);

			request.Method = "GET";
			HttpWebResponse respuesta = (HttpWebResponse)request.GetResponse();

			return respuesta;
        }

        private BusinessResult RestSave(string sParametros, MemoryStream memoryStreamXml)
        {

            // Convertir el XML en cadena de Bytes:            
            UTF8Encoding encoding = new UTF8Encoding();
            string sXml = "";
            // WriteObject leaves the position at the end of the stream; without rewinding,
            // ReadToEnd would return an empty string and an empty body would be posted.
            memoryStreamXml.Seek(0, SeekOrigin.Begin);
            sXml = (new StreamReader(memoryStreamXml)).ReadToEnd();
            byte[] bufferXml = encoding.GetBytes(sXml);


            Uri serviceUri = new Uri(url + sParametros);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(serviceUri);

            request.Method = "POST";
            request.ContentType = "application/xml";
            // Must equal the byte count written below and be set before GetRequestStream is
            // called.
            request.ContentLength = bufferXml.Length;
            Stream streamDatos = request.GetRequestStream();

            // Enviar los datos en la petición de inserción:
            streamDatos.Write(bufferXml, 0, bufferXml.Length);
            // Closing the request stream ends the body; the reply is only requested after it.
            streamDatos.Close();

            HttpWebResponse respuesta = (HttpWebResponse)request.GetResponse();
            BusinessResult oBusinessResult;
            DataContractSerializer serializer = new DataContractSerializer(typeof(BusinessResult));
            oBusinessResult = (BusinessResult)serializer.ReadObject(respuesta.GetResponseStream());
            respuesta.Close();

            return oBusinessResult;
        }
        #endregion

        #region Métodos públicos

        /// <summary>
        /// GETs one account by id and deserializes the reply as a BusinessReadResult wrapping
        /// CrmCuentas.
        /// </summary>
        public BusinessReadResult<CrmCuentas> AccountsGet (string sAccountId, string sApiKey)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(BusinessReadResult<CrmCuentas>));

            string sParametros = "Accounts/get?accountId=" + sAccountId + "&apikey=" + sApiKey;
            HttpWebResponse respuesta = RestRead(sParametros);
            Stream stream = respuesta.GetResponseStream();


            // The stream is read fully before the response is closed, because closing it discards
            // the body.
            object oBusinessReadResult = serializer.ReadObject(stream);
            respuesta.Close();
            BusinessReadResult<CrmCuentas> oCrmCuentas = (BusinessReadResult<CrmCuentas>)oBusinessReadResult;
            return oCrmCuentas;
        }


        #endregion


        /// <summary>
        /// Sends a DELETE for the account id and returns the server's BusinessResult.
        /// </summary>
        public BusinessResult AccountsDelete (string sAccountId, string sApiKey)
        {
            string sParametros = "Accounts/delete?accountId=" + sAccountId + "&apiKey=" + sApiKey;
            return RestDelete(sParametros);
        }

        /// <summary>
        /// Serializes the account as a CrmCuentas data contract and POSTs it to "Accounts/save".
        /// </summary>
        public BusinessResult AccountsSave(CrmCuentas cuenta, string sApiKey)
        {
            string sParametros = "Accounts/save?apiKey=" + sApiKey ;


            MemoryStream memoryStream = new MemoryStream();

            // Serializar el objeto CrmCuentas:
            DataContractSerializer serializer = new DataContractSerializer(typeof(CrmCuentas));
            serializer.WriteObject(memoryStream, cuenta);
            return RestSave(sParametros, memoryStream);
        }
    }
}
