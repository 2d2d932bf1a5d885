/*
 * Lets a PropertyGrid edit a bool through a fixed drop-down of yes/no texts taken from
 * Enumerados.SiNo. The constructor maps each SiNo value to its display text. The grid lists those
 * texts, ConvertFrom finds the chosen text and returns a bool through Enumerados.ToBool, and
 * ConvertTo turns either a SiNo or a bool back into text. Text with no match is logged and read as
 * false.
 */
using System;
using GeneradorInformes.LogicaNegocio;
using System.Collections;
using System.Windows.Forms;
using BrariTor;

namespace Orathor.Reports.Interfaz
{
    public class ComboBool : System.ComponentModel.StringConverter
    {
        #region Variables miembro

        /// <summary>
        /// Key is the SiNo value and value its display text; built once in the constructor and only
        /// read afterwards.
        /// </summary>
        Hashtable objHashtableValoresActuales;

        #endregion

        public ComboBool()
        {
            ArrayList arrayListSiNo = Enumerados.GetArrayListSiNo();
            objHashtableValoresActuales = new Hashtable();
            // Hashtable.Add throws ArgumentException on a repeated key, so the SiNo list must not
            // repeat a value.
            foreach (Enumerados.SiNo si in arrayListSiNo)
            {
                objHashtableValoresActuales.Add(si, Enumerados.ToString(si, true));
            }
        }

        public override System.Boolean GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        public override System.Boolean GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
        {
            // True makes the drop-down closed, so the grid expects one of the yes/no texts.
            return true;
        }

        public override System.ComponentModel.TypeConverter.StandardValuesCollection
        GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Gives the grid the texts, not the SiNo keys; their order is the Hashtable's, not the
            // list's.
            return new System.ComponentModel.TypeConverter.StandardValuesCollection(objHashtableValoresActuales.Values);
        }

        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType.Equals(typeof(string)))
                return true;
            else
                return false;
        }

        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            System.Collections.IDictionaryEnumerator iDictionaryEnumerator = objHashtableValoresActuales.GetEnumerator();
            while (iDictionaryEnumerator.MoveNext())
            {
                // Exact, case-sensitive string match; a null value never matches.
                if (iDictionaryEnumerator.Value.Equals(value))
                {
                    // Returns a bool, not the SiNo key, so the edited property receives a Boolean.
                    return Enumerados.ToBool((Enumerados.SiNo)iDictionaryEnumerator.Key);
                }
            }
            Log.LogFormateado(new string[] { "Error al recoger una propiedad Booleana desde el PropertyGrid", "Valor:" + value });
            // Unmatched text is read as No, after being logged.
            return false;
        }

        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
        {
            // Reports true for both SiNo and Boolean, the two value types ConvertTo handles.
            if (destinationType.Equals(typeof(Enumerados.SiNo)) || destinationType.Equals(typeof(Boolean)))
                return true;
            else
                return false;
        }

        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // The branch follows the runtime type of value, not destinationType.
            if (value.GetType().Equals(typeof(Enumerados.SiNo)))
                return Enumerados.ToString((Enumerados.SiNo)value, true);
            else if (value.GetType().Equals(typeof(Boolean)))
            {
                Boolean b = (Boolean)value;
                // A bool is shown through SiNo: true gives the text of Si and false the text of
                // No, so both input types display the same pair of texts.
                if (b)
                    return Enumerados.ToString(Enumerados.SiNo.Si, true);
                else
                    return Enumerados.ToString(Enumerados.SiNo.No, true);
            }
            else
                return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
