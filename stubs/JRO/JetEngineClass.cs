// Stand-in for JRO's JetEngine (a COM library for Access files that has no Jet engine here):
// CompactDatabase writes the destination file as a plain copy of the source, uncompacted.
using System.IO;
using System.Text.RegularExpressions;

namespace JRO
{
	public class JetEngineClass
	{
		public void CompactDatabase(string SourceConnection, string Destconnection)
		{
			File.Copy(Fichero(SourceConnection), Fichero(Destconnection));
		}

		private static string Fichero(string sConexion)
		{
			return Regex.Match(sConexion, @"Data Source\s*=\s*([^;]+)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
		}
	}
}
