/*
 * Posts a request naming an object, a method and an argument to a "BusinessCall" endpoint as XML.
 * The public call wraps the three values in a BusinessCall data contract and serializes it to
 * memory. RestSave then re-encodes that as UTF-8, POSTs it to the base URL plus "BusinessCall",
 * and closes the reply without reading it. No result reaches the caller; a failing status shows up
 * only as the WebException thrown by GetResponse.
 */
using System;
using System.Text;
using System.Net;
using System.Runtime.Serialization;
using System.IO;
using VelvoRia.Utils;

namespace Zalvovex.WcfBusinessLogicClientAccess
{
    public class ServiceClientBusinessCall
    {
        #region Atributos privados

        /// <summary>
        /// Stays "" when the constructor is given "" or " ". Then new Uri("BusinessCall") throws
        /// UriFormatException, because a relative string is not accepted by that constructor.
        /// </summary>
        private string url = "";

        #endregion
        #region Constructores

        private ServiceClientBusinessCall()
        { }

        public ServiceClientBusinessCall(string sApiUrlBusinessCall)
            : this()
        {
            // Only "" and a single space are skipped; other blank strings such as two spaces are
            // kept and get a "/" appended. A null argument passes this test and throws
            // NullReferenceException at EndsWith.
            if (sApiUrlBusinessCall!="" && sApiUrlBusinessCall !=" ")
            {
                if (!sApiUrlBusinessCall.EndsWith("/"))
                    url = sApiUrlBusinessCall + "/";
                else
                    url = sApiUrlBusinessCall;
            }
        }
        #endregion

        #region Métodos privados

        private BusinessResult RestDelete(string sParametros)
        {
            Uri serviceUri = new Uri(url + sParametros);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(serviceUri);
            request.Method = "DELETE";
            HttpWebResponse respuesta = (HttpWebResponse)request.GetResponse();

            DataContractSerializer serializer = new DataContractSerializer(typeof(BusinessResult));
            BusinessResult oBusinessResult = (BusinessResult)serializer.ReadObject(respuesta.GetResponseStream());
            respuesta.Close();

            return oBusinessResult;
        }

        /// <summary>
        /// Returns the response still open; the caller must close it.
        /// </summary>
        private HttpWebResponse RestRead(string sParametros)
        {
            Uri serviceUri = new Uri(url + sParametros);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(serviceUri);

            request.Method = "GET";
            HttpWebResponse respuesta = (HttpWebResponse)request.GetResponse();

            return respuesta;
        }
        
        private void RestSave(string sParametros, MemoryStream memoryStreamXml)
        {
                      // Convertir el XML en cadena de Bytes:            
            UTF8Encoding encoding = new UTF8Encoding();
            string sXml = "";
            // Rewinds past what WriteObject wrote, otherwise the posted body would be empty.
            memoryStreamXml.Seek(0, SeekOrigin.Begin);
            sXml = (new StreamReader(memoryStreamXml)).ReadToEnd();
            byte[] bufferXml = encoding.GetBytes(sXml);


            Uri serviceUri = new Uri(url + sParametros);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(serviceUri);

            request.Method = "POST";
            request.ContentType = "application/xml";
            // Must match the bytes written and be set before GetRequestStream.
            request.ContentLength = bufferXml.Length;
            Stream streamDatos = request.GetRequestStream();

            // Enviar los datos en la petición de inserción:
            streamDatos.Write(bufferXml, 0, bufferXml.Length);
            streamDatos.Close();

            // The response is requested only so the call completes; its body is not read and
            // nothing is returned. Closing it frees the connection for the next call.
            HttpWebResponse respuesta = (HttpWebResponse)request.GetResponse();
            respuesta.Close();
            
        }
        #endregion

        #region Implementación 

        /// <summary>
        /// Blocks until the server replies; GetResponse throws WebException on an error status,
        /// which is the only failure signal the caller gets.
        /// </summary>
        public void BusinessCall(string objectName, string methodName, object oObject)
        {
             string sParametros = "BusinessCall";
            

            MemoryStream memoryStream = new MemoryStream();

            // Serializar el objeto BusinessCall:
            DataContractSerializer serializer = new DataContractSerializer(typeof(BusinessCall));
            // objectName and methodName are sent as plain strings; oObject is written by the same
            // serializer as the contract's Other member.
            BusinessCall oBusinessCall2 = new BusinessCall();
            oBusinessCall2.Object = objectName;
            oBusinessCall2.Method = methodName;
            oBusinessCall2.Other = oObject;

            serializer.WriteObject(memoryStream, oBusinessCall2);
            RestSave(sParametros, memoryStream);
           
        }

        #endregion
    }
}
