using System;
using System.Collections.Generic;
using System.IO;

namespace VelvoRia.Utils
{
    /// <summary>
    /// Fills a text template (an e-mail body) read from a file: every ##Name## is replaced by the
    /// value given for Name; names with no value are left as written.
    /// </summary>
    public class TemplateParser
    {
        private readonly string rutaPlantilla;
        private readonly Dictionary<string, string> valores;

        public TemplateParser(string rutaPlantilla, Dictionary<string, string> valores)
        {
            this.rutaPlantilla = rutaPlantilla;
            this.valores = valores;
        }

        public string Parse()
        {
            string texto = File.ReadAllText(rutaPlantilla);
            foreach (KeyValuePair<string, string> valor in valores)
            {
                texto = texto.Replace("##" + valor.Key + "##", valor.Value);
            }
            return texto;
        }
    }
}
