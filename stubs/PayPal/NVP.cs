// Stand-in for the NVP part of PayPal's SDK (com.paypal.sdk): NVPCodec encodes and decodes the
// name=value&... text of the NVP API, and NVPCallerServices posts a request, with the profile's
// credentials, to the NVP endpoint of the profile's environment and returns the reply text.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using com.paypal.sdk.profiles;

namespace com.paypal.sdk.util
{
	public class NVPCodec : NameValueCollection
	{
		public string Encode()
		{
			StringBuilder sb = new StringBuilder();
			foreach (string key in AllKeys)
			{
				if (sb.Length > 0) sb.Append('&');
				sb.Append(HttpUtility.UrlEncode(key)).Append('=').Append(HttpUtility.UrlEncode(this[key] ?? ""));
			}
			return sb.ToString();
		}

		public void Decode(string nvpstring)
		{
			Clear();
			if (string.IsNullOrEmpty(nvpstring)) return;
			foreach (string pair in nvpstring.Split('&'))
			{
				int i = pair.IndexOf('=');
				if (i < 0) continue;
				Add(HttpUtility.UrlDecode(pair.Substring(0, i)), HttpUtility.UrlDecode(pair.Substring(i + 1)));
			}
		}
	}
}

namespace com.paypal.sdk.exceptions
{
	public class PayPalException : Exception
	{
		public PayPalException(string message, Exception inner) : base(message, inner) { }
	}
}

namespace com.paypal.sdk.profiles
{
	public interface IAPIProfile
	{
		string APIUsername { get; set; }
		string APIPassword { get; set; }
		string APISignature { get; set; }
		string Environment { get; set; }
	}

	public class SignatureAPIProfile : IAPIProfile
	{
		public string APIUsername { get; set; }
		public string APIPassword { get; set; }
		public string APISignature { get; set; }
		public string Environment { get; set; }
	}

	public class ProfileFactory
	{
		public static IAPIProfile createSignatureAPIProfile()
		{
			return new SignatureAPIProfile();
		}
	}
}

namespace com.paypal.sdk.services
{
	using com.paypal.sdk.exceptions;
	using com.paypal.sdk.util;

	public class NVPCallerServices
	{
		public IAPIProfile APIProfile { get; set; }

		/// <summary>Posts the request with the profile's credentials and returns PayPal's reply.</summary>
		public string Call(string requestnvp)
		{
			NVPCodec credentials = new NVPCodec();
			credentials["USER"] = APIProfile.APIUsername;
			credentials["PWD"] = APIProfile.APIPassword;
			credentials["SIGNATURE"] = APIProfile.APISignature;
			string url = string.Equals(APIProfile.Environment, "live", StringComparison.OrdinalIgnoreCase)
				? "https://api-3t.paypal.com/nvp" : "https://api-3t.sandbox.paypal.com/nvp";
			try
			{
				using (WebClient client = new WebClient())
				{
					client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
					return client.UploadString(url, requestnvp + "&" + credentials.Encode());
				}
			}
			catch (WebException e)
			{
				throw new PayPalException(e.Message, e);
			}
		}
	}
}
