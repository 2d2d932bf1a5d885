// Stand-in for the Salesforce partner web reference (TelraZo.salesforce): the types and members
// SalesForceHelper calls. Salesforce cannot be reached from this installation, so every call to
// the service fails with a WebException, as a client without network access would.
using System.Net;

namespace TelraZo.salesforce
{
	public class SforceService
	{
		public int Timeout { get; set; }
		public string Url { get; set; } = "https://login.salesforce.com/services/Soap/c/23.0";
		public SessionHeader SessionHeaderValue { get; set; }
		public QueryOptions QueryOptionsValue { get; set; }

		private static WebException Unreachable()
		{
			return new WebException("Salesforce is not reachable from this installation", WebExceptionStatus.ConnectFailure);
		}

		public LoginResult login(string username, string password) { throw Unreachable(); }
		public void logout() { throw Unreachable(); }
		public QueryResult query(string queryString) { throw Unreachable(); }
		public QueryResult queryMore(string queryLocator) { throw Unreachable(); }
		public SaveResult[] create(sObject[] sObjects) { throw Unreachable(); }
		public SaveResult[] update(sObject[] sObjects) { throw Unreachable(); }
	}

	public class LoginResult
	{
		public bool passwordExpired;
		public string serverUrl;
		public string sessionId;
	}

	public class SessionHeader
	{
		public string sessionId;
	}

	public class QueryOptions
	{
		public int batchSize;
		public bool batchSizeSpecified;
	}

	public class QueryResult
	{
		public bool done;
		public string queryLocator;
		public sObject[] records;
		public int size;
	}

	public class SaveResult
	{
		public string id;
		public bool success;
	}

	public class sObject
	{
		public string Id;
	}

	public class Account : sObject
	{
		public string BillingCity;
		public string BillingCountry;
		public string BillingPostalCode;
		public string BillingState;
		public string BillingStreet;
		public string Fax;
		public string Phone;
		public string Name;
		public string Website;
		public string Type;
	}
}
