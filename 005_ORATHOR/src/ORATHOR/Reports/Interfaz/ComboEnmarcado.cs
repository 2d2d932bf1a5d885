/*
 * Lets a PropertyGrid edit an Enumerados.Enmarcado value through a closed drop-down of display
 * texts. The constructor fills a table from each framing value to its text. GetStandardValues
 * hands the texts to the grid, ConvertFrom searches the table for the chosen text and returns its
 * enum value, and ConvertTo turns an enum value into its text. Unmatched text is logged and read
 * as NoEnmarcar.
 */
using System;
using System.Collections;
using GeneradorInformes.LogicaNegocio;
using System.Windows.Forms;
using BrariTor;

namespace Orathor.Reports.Interfaz
{
    public class ComboEnmarcado : System.ComponentModel.StringConverter
    {
        #region Variables miembro

        /// <summary>
        /// Enum value as key, display text as value; filled once by the constructor and then only
        /// read.
        /// </summary>
        Hashtable objHashtableValoresActuales;

        #endregion

        public ComboEnmarcado()
        {
            ArrayList arrayListEnmarcado = Enumerados.GetArrayListEnmarcado();
            objHashtableValoresActuales = new Hashtable();
            // Hashtable.Add throws ArgumentException on a duplicate key, so the source list must
            // not repeat a framing value.
            foreach (Enumerados.Enmarcado enmarcado in arrayListEnmarcado)
            {
                objHashtableValoresActuales.Add(enmarcado, Enumerados.ToString(enmarcado, true));
            }
        }

        public override System.Boolean GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        public override System.Boolean GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
        {
            // True restricts the grid to the offered texts instead of free input.
            return true;
        }

        public override System.ComponentModel.TypeConverter.StandardValuesCollection
        GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Passes the texts, not the enum keys; the order is the Hashtable's, not the list's.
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
                // Exact, case-sensitive comparison with the stored text; a null value never
                // matches.
                if (iDictionaryEnumerator.Value.Equals(value))
                {
                    return iDictionaryEnumerator.Key;
                }
            }
            Log.LogFormateado(new string[] { "Error al recoger una propiedad de Enmarcado desde el PropertyGrid", "Valor:" + value });
            // Fallback for unmatched text: no frame, after logging the bad value.
            return Enumerados.Enmarcado.NoEnmarcar;
        }

        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
        {
            // Only the enum type is reported as a target, although ConvertTo returns a string for
            // it.
            if (destinationType.Equals(typeof(Enumerados.Enmarcado)))
                return true;
            else
                return false;
        }

        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Chosen by the runtime type of value, not destinationType; anything else goes to
            // StringConverter's own conversion.
            if (value.GetType().Equals(typeof(Enumerados.Enmarcado)))
                return Enumerados.ToString((Enumerados.Enmarcado)value, true);
            else
                return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
