// Stand-in for the BusinessCall / BrickControl REST API called by 024 (Zalvovex.WcfBusinessLogicClientAccess); the real
// server is not part of the project. It listens on the URL it is given (the API URL of the program's settings, on
// localhost), keeps in memory the objects it is sent and answers in the DataContract XML (namespace "Core") the client reads:
//   POST   <url>BusinessCall                          BusinessCall {Object, Method, Other}: Save stores Other, Delete removes it
//   POST   <url>Accounts/save?apiKey=K                 CRMAccount, stored; answers a BusinessResult whose PrimaryKey is AccountId
//   GET    <url>Accounts/get?accountId=N&apikey=K      BusinessReadResult with that account in Objects
//   DELETE <url>Accounts/delete?accountId=N&apiKey=K   BusinessResult
// An object's key is its element "<Object>Id" (Account: AccountId); a key of 0 or none gets the next free number.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace BusinessCallServer
{
    public class ApiServer : IDisposable
    {
        private static readonly XNamespace Core = "Core";
        private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        private readonly HttpListener listener = new HttpListener();
        /// <summary>Stored objects by object name ("Account") and key.</summary>
        private readonly Dictionary<string, SortedDictionary<long, XElement>> objects = new Dictionary<string, SortedDictionary<long, XElement>>();

        public ApiServer(string url)
        {
            listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
        }

        public static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : "http://localhost:8080/";
            ApiServer server = new ApiServer(url);
            server.Start();
            Console.WriteLine("BusinessCall/BrickControl API en " + url);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try
                {
                    Answer(context.Request, context.Response);
                }
                catch (Exception exception)
                {
                    Write(context.Response, 500, Result(false, null, 0, exception.Message));
                }
            }
        }

        private void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath;
            string id = request.QueryString["accountId"];
            if (request.HttpMethod == "POST" && path.EndsWith("/BusinessCall"))
            {
                XElement call = XElement.Load(request.InputStream);
                string objectName = (string)call.Element(Core + "Object");
                string method = (string)call.Element(Core + "Method");
                XElement other = call.Element(Core + "Other");
                XAttribute type = other == null ? null : other.Attribute(Xsi + "type");
                if (type == null)
                {
                    Write(response, 400, Result(false, null, 0, "BusinessCall sin objeto"));
                    return;
                }
                // Stored under its data contract name ("CRMAccount"), as the object is read back.
                // The namespace prefixes declared on the call and on Other stay declared on the stored object.
                IEnumerable<XAttribute> prefixes = call.Attributes().Concat(other.Attributes()).Where(a => a.IsNamespaceDeclaration)
                    .GroupBy(a => a.Name).Select(g => g.Last());
                XElement stored = new XElement(Core + type.Value.Split(':').Last(), prefixes,
                    other.Attributes().Where(a => a != type && !a.IsNamespaceDeclaration), other.Nodes());
                if (method == "Save")
                    Write(response, 200, Save(objectName, stored));
                else if (method == "Delete")
                    Write(response, 200, Delete(objectName, (string)stored.Element(Core + (objectName + "Id"))));
                else
                    Write(response, 400, Result(false, null, 0, "Método no admitido: " + method));
            }
            else if (request.HttpMethod == "POST" && path.EndsWith("/Accounts/save"))
                Write(response, 200, Save("Account", XElement.Load(request.InputStream)));
            else if (request.HttpMethod == "GET" && path.EndsWith("/Accounts/get"))
                Write(response, 200, Read("Account", id));
            else if (request.HttpMethod == "DELETE" && path.EndsWith("/Accounts/delete"))
                Write(response, 200, Delete("Account", id));
            else
                Write(response, 404, Result(false, null, 0, "No existe " + request.HttpMethod + " " + path));
        }

        private SortedDictionary<long, XElement> Store(string objectName)
        {
            lock (objects)
            {
                if (!objects.ContainsKey(objectName)) objects[objectName] = new SortedDictionary<long, XElement>();
                return objects[objectName];
            }
        }

        private XElement Save(string objectName, XElement obj)
        {
            string keyName = objectName + "Id";
            SortedDictionary<long, XElement> store = Store(objectName);
            lock (store)
            {
                XElement keyElement = obj.Element(Core + keyName);
                long key;
                if (keyElement == null || !long.TryParse(keyElement.Value, out key) || key <= 0)
                {
                    key = store.Count == 0 ? 1 : store.Keys.Last() + 1;
                    if (keyElement == null) obj.AddFirst(keyElement = new XElement(Core + keyName));
                    keyElement.Value = key.ToString();
                }
                store[key] = obj;
                return Result(true, keyName, key, null);
            }
        }

        private XElement Read(string objectName, string id)
        {
            SortedDictionary<long, XElement> store = Store(objectName);
            lock (store)
            {
                long key;
                XElement obj = long.TryParse(id, out key) && store.ContainsKey(key) ? store[key] : null;
                return new XElement(Core + "BusinessReadResult",
                    new XElement(Core + "Count", obj == null ? 0 : 1),
                    new XElement(Core + "Objects", obj),
                    new XElement(Core + "IsSuccess", obj != null),
                    new XElement(Core + "BusinessErrors", obj == null ? Error("No existe " + objectName + " " + id) : null));
            }
        }

        private XElement Delete(string objectName, string id)
        {
            SortedDictionary<long, XElement> store = Store(objectName);
            lock (store)
            {
                long key;
                bool removed = long.TryParse(id, out key) && store.Remove(key);
                return Result(removed, removed ? objectName + "Id" : null, key, removed ? null : "No existe " + objectName + " " + id);
            }
        }

        private static XElement Result(bool success, string keyName, long key, string error)
        {
            return new XElement(Core + "BusinessResult",
                new XElement(Core + "PrimaryKey", keyName == null ? null :
                    new XElement(Core + "FieldValuePair", new XElement(Core + "Name", keyName), new XElement(Core + "Value", key))),
                new XElement(Core + "IsSuccess", success),
                new XElement(Core + "BusinessErrors", error == null ? null : Error(error)));
        }

        private static XElement Error(string message)
        {
            return new XElement(Core + "BusinessError",
                new XElement(Core + "Code", "CANNOT_COMPLETE_OPERATION"),
                new XElement(Core + "Message", message),
                new XElement(Core + "UIMessage", message),
                new XElement(Core + "Fields"),
                new XElement(Core + "Tier", "DATA"));
        }

        private static void Write(HttpListenerResponse response, int status, XElement body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body.ToString(SaveOptions.DisableFormatting));
            response.StatusCode = status;
            response.ContentType = "application/xml; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
