using System;
using System.Collections.Generic;


namespace BrariTor
{
    /// <summary>
    /// Clase que cambia una cadena de texto de un cierto modo, especificado por el "Modo"
    /// </summary>
    public abstract class Modificator
    {
        public Dictionary<string, string> Parameters
        {
            get
            {
                return _parameters;
            }
        }

        protected Dictionary<string, string> _parameters = new Dictionary<string,string>();
        /// <summary>
        /// Subclasses rewrite Value in place through ref. Apart from DEFAULT, they throw
        /// NullReferenceException on a null Value.
        /// </summary>
        public abstract void Apply(ref string Value, params string[] Parameters);       
    }

    /// <summary>
    /// Cambia saltos de línea "\n" a <br>
    /// </summary>
    internal class NL2BR : Modificator
    {
        public override void Apply(ref string Value, params string[] Parameters)
        {
            // Only "\n" is replaced, so "a\r\nb" becomes "a\r<br>b".
            Value = Value.Replace("\n", "<br>");
        }
    }

    /// <summary>
    /// Icncluye los HTML-Entitites
    /// </summary>
    internal class HTMLENCODE : Modificator
    {
        public override void Apply(ref string Value, params string[] Parameters)
        {
            // "&" must be encoded first; done later, it would turn "&lt;" into "&amp;lt;".
            Value = Value.Replace("&", "&amp;");
            Value = Value.Replace("<", "&lt;");
            Value = Value.Replace(">", "&gt;");
        }
    }

    /// <summary>
    /// Convierte el texto en mayusculas
    /// </summary>
    internal class UPPER : Modificator
    {
        public override void Apply(ref string Value, params string[] Parameters)
        {
            // ToUpper and ToLower use the current culture, so results can differ between machine
            // locales.
            Value = Value.ToUpper();
        }
    }

    /// <summary>
    /// Convierte el texto en minusculas
    /// </summary>
    internal class LOWER : Modificator
    {
        public override void Apply(ref string Value, params string[] Parameters)
        {
            Value = Value.ToLower();
        }
    }

    /// <summary>
    /// Elimina espacios al principio y al final del texto
    /// </summary>
    internal class TRIM : Modificator
    {
        public override void Apply(ref string Value, params string[] Parameters)
        {
            // Trim, TrimEnd and TrimStart remove all whitespace, including tabs and line breaks,
            // not only spaces.
            Value = Value.Trim();
        }
    }

    /// <summary>
    /// Elimina espacios al final del texto
    /// </summary>
    internal class TRIMEND : Modificator
    {
        public override void Apply(ref string Value, params string[] Parameters)
        {
            Value = Value.TrimEnd();
        }
    }

    /// <summary>
    /// Elimina espacios al principio del texto
    /// </summary>
    internal class TRIMSTART : Modificator
    {
        public override void Apply(ref string Value, params string[] Parameters)
        {
            Value = Value.TrimStart();
        }
    }
    
    /// <summary>
    /// Si un texto esta vacio, lo rellena con el valor del parametro
    /// </summary>
    internal class DEFAULT : Modificator
    {
        public override void Apply(ref string Value, params string[] Parameters)
        {
            // Null or whitespace-only text becomes Parameters[0]. With no parameter given, this
            // throws IndexOutOfRangeException, but only when the text is empty.
            if (Value == null || Value.Trim() == string.Empty)
            {
                Value = Parameters[0];
            }
        }
    }

}
