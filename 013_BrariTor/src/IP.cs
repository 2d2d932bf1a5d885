using System.Net;
using Microsoft.Win32;
using ICSharpCode.SharpZipLib.Zip;

namespace BrariTor
{
	/// <summary>
	/// Summary description for IP.
	/// </summary>
	public class IP
	{
		// Método para retornar la IP local
		public static string GetIPLocal()
		{
			string sIP ="";
			IPAddress ip = Dns.Resolve(Dns.GetHostName()).AddressList[0];
			byte[] adress = ip.GetAddressBytes();
            for (int i = 0; i < adress.Length; i++)
			{
				sIP=sIP+adress[i];
				if(i!=(adress.Length-1))
				{
					sIP=sIP+".";
				}		
			}
			return sIP;
		}
	}
}
