// Stand-in for the EkRtf report engine (a renderer; the real library is not served anywhere).
// It keeps the members BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos calls: the template
// (InFile) is written to OutFile with each variable's value put where the template names it as
// ##Name##, the marker the program's own Word templates use. A table's fields are named as
// ##Alias.Column## (the alias ReportData.Add gives it, as the program's field lists \A.Codigo\ show):
// the template line holding them (a paragraph or a table row) is written once per data row.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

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

        internal bool TryGetValue(string sNombre, out DataTable objDataTable)
        {
            return tablas.TryGetValue(sNombre, out objDataTable);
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

        /// <summary>Writes OutFile from InFile with the variables in place and each table's line repeated per row.</summary>
        public void Execute()
        {
            if (string.IsNullOrEmpty(InFile) || string.IsNullOrEmpty(OutFile))
                throw new InvalidOperationException("InFile and OutFile must be set before Execute.");
            // RTF is 7-bit text; Latin-1 keeps every byte of the template as it is.
            Encoding latin1 = Encoding.GetEncoding(28591);
            StringBuilder sb = new StringBuilder(File.ReadAllText(InFile, latin1));
            foreach (KeyValuePair<string, string> variable in variables)
                sb.Replace("##" + variable.Key + "##", EscaparRtf(variable.Value));
            StringBuilder sbSalida = new StringBuilder();
            foreach (string sLinea in Regex.Split(sb.ToString(), "(?<=\n)"))
            {
                string sAlias = null;
                DataTable objTabla = null;
                foreach (Match m in CampoDeTabla.Matches(sLinea))
                    if (reportData.TryGetValue(m.Groups[1].Value, out objTabla)) { sAlias = m.Groups[1].Value; break; }
                if (objTabla == null) { sbSalida.Append(sLinea); continue; }
                foreach (DataRow objFila in objTabla.Rows)
                    sbSalida.Append(CampoDeTabla.Replace(sLinea, m => m.Groups[1].Value != sAlias ? m.Value
                        : objTabla.Columns.Contains(m.Groups[2].Value) ? EscaparRtf(Convert.ToString(objFila[m.Groups[2].Value], CultureInfo.CurrentCulture)) : string.Empty));
            }
            File.WriteAllText(OutFile, sbSalida.ToString(), latin1);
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

        private static readonly Regex CampoDeTabla = new Regex("##(\\w+)\\.([^#]+)##");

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
