// Stand-in for ADOX's Catalog (a COM library for Access files that has no Jet engine here): Create
// makes the file named by the connection string's Data Source, empty, so the code around it runs.
using System.IO;
using System.Text.RegularExpressions;

namespace ADOX
{
	public interface Catalog
	{
		object Create(string ConnectString);
	}

	public class CatalogClass : Catalog
	{
		public object Create(string ConnectString)
		{
			string sFichero = Regex.Match(ConnectString, @"Data Source\s*=\s*([^;]+)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
			File.Create(sFichero).Dispose();
			return null;
		}
	}
}
