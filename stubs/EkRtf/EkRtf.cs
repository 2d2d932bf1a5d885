// Stand-in for the EkRtf report engine (a renderer; the real library is not served anywhere).
// It keeps the members BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos calls: the template
// (InFile) is written to OutFile with each variable's value put where the template names it as
// ##Name##, the marker the program's own Word templates use. Tables are kept but not laid out.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace EkRtfReport
{
    /// <summary>The data tables handed to the report, each under the name the template uses.</summary>
    public class ReportDataCollection
    {
        private readonly Dictionary<string, DataTable> tablas = new Dictionary<string, DataTable>();

        public void Add(DataTable objDataTable, string sNombre)
        {
            tablas[sNombre] = objDataTable;
        }

        public int Count
        {
            get { return tablas.Count; }
        }

        internal void Clear()
        {
            tablas.Clear();
        }
    }

    public class EkRtf : IDisposable
    {
        private readonly Dictionary<string, string> variables = new Dictionary<string, string>();
        private readonly ReportDataCollection reportData = new ReportDataCollection();

        public string InFile { get; set; }
        public string OutFile { get; set; }

        public ReportDataCollection ReportData
        {
            get { return reportData; }
        }

        public void CreateVar(string sNombre, bool bValor)
        {
            variables[sNombre] = bValor ? "Sí" : "No";
        }

        public void CreateVar(string sNombre, DateTime dtValor, bool bSoloFecha)
        {
            variables[sNombre] = bSoloFecha ? dtValor.ToString("d", CultureInfo.CurrentCulture) : dtValor.ToString(CultureInfo.CurrentCulture);
        }

        public void CreateVar(string sNombre, double dValor)
        {
            variables[sNombre] = dValor.ToString(CultureInfo.CurrentCulture);
        }

        public void CreateVar(string sNombre, string sValor)
        {
            variables[sNombre] = sValor ?? string.Empty;
        }

        /// <summary>Writes OutFile from InFile with the variables in place.</summary>
        public void Execute()
        {
            if (string.IsNullOrEmpty(InFile) || string.IsNullOrEmpty(OutFile))
                throw new InvalidOperationException("InFile and OutFile must be set before Execute.");
            // RTF is 7-bit text; Latin-1 keeps every byte of the template as it is.
            Encoding latin1 = Encoding.GetEncoding(28591);
            StringBuilder sb = new StringBuilder(File.ReadAllText(InFile, latin1));
            foreach (KeyValuePair<string, string> variable in variables)
                sb.Replace("##" + variable.Key + "##", EscaparRtf(variable.Value));
            File.WriteAllText(OutFile, sb.ToString(), latin1);
        }

        /// <summary>Writes OutFile and opens it with the program the system gives to its type.</summary>
        public void ExecuteOpen()
        {
            Execute();
            try { System.Diagnostics.Process.Start(OutFile); }
            catch (System.ComponentModel.Win32Exception) { } // no program here opens the type: the document stays written, unopened
        }

        public void FreeTemplate()
        {
            variables.Clear();
            reportData.Clear();
        }

        public void Dispose()
        {
            FreeTemplate();
        }

        private static string EscaparRtf(string sTexto)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in sTexto)
            {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == '\n') sb.Append("\\par ");
                else if (c == '\r') continue;
                else if (c > 127) sb.Append("\\u").Append((int)(short)c).Append('?');
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
