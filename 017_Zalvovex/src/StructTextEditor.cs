/*
 * Wraps one of seven editor controls together with a database field name, a type tag and a
 * database connection, so that form code can read and write any of them through one shape. Each
 * constructor stores exactly one editor and leaves the other editor fields null. The tag in sTipo
 * then picks which editor Text, Value and SetValue touch. The tag passed in must match the
 * editor's kind, or those methods dereference a null field.
 */
using System;
using WelriTor;
using Zalvovex.BasesDatos;
using System.Windows.Forms;

public class StructTextEditor
{
    /// <summary>
    /// Only the editor whose kind matches sTipo is assigned. The fields for the other kinds stay
    /// null.
    /// </summary>
    ZalvovexTextEditor objZalvovexTextEditor = null;
    ZalvovexCurrencyEditor objZalvovexCurrencyEditor = null;
    ZalvovexNumericEditor objZalvovexNumericEditor = null;
    ZalvovexComboEditor objZalvovexComboEditor = null;
    ZalvovexDateTimeEditor objZalvovexDateTimeEditor = null;
    ZalvovexCheckEditor objZalvovexCheckEditor = null;
    ZalvovexMaskedEdit objZalvovexMaskEditor = null;
    string sCampoBD;
    BBDD objBBDD;
    /// <summary>
    /// Compared against "TextEditor", "CurrencyEditor", "NumericEditor", "ComboEditor",
    /// "DateTimeEditor", "CheckEditor" and "MaskEdit". Any other value makes Text and Value show a
    /// message box and return "Error".
    /// </summary>
    string sTipo;
    /// <summary>
    /// A type name that Value passes to Type.GetType for text editors and compares for check
    /// editors. Only the text, check and mask constructors set it, so it is null otherwise.
    /// </summary>
    string sTipoText;

    public StructTextEditor(ZalvovexTextEditor objZalvovexTextEditorIN, string sCampoIN, string sTipoIN, string sTipoTextIN,BBDD objBBDDConexion)
    {
        sCampoBD = sCampoIN;
        objZalvovexTextEditor = objZalvovexTextEditorIN;
        sTipo = sTipoIN;
        sTipoText = sTipoTextIN;
        objBBDD = objBBDDConexion;
    }

    /// <summary>
    /// No sTipoText parameter, so TipoText returns null for this kind.
    /// </summary>
    public StructTextEditor(ZalvovexCurrencyEditor objZalvovexCurrencyEditorIN, string sCampoIN, string sTipoIN,BBDD objBBDDConexion)
    {
        sCampoBD = sCampoIN;
        objZalvovexCurrencyEditor = objZalvovexCurrencyEditorIN;
        sTipo = sTipoIN;
        objBBDD = objBBDDConexion;
    }

    public StructTextEditor(ZalvovexNumericEditor objZalvovexNumericEditorIN, string sCampoIN, string sTipoIN,BBDD objBBDDConexion)
    {
        sCampoBD = sCampoIN;
        objZalvovexNumericEditor = objZalvovexNumericEditorIN;
        sTipo = sTipoIN;
        objBBDD = objBBDDConexion;
    }

    public StructTextEditor(ZalvovexComboEditor objZalvovexComboEditorIN, string sCampoIN, string sTipoIN,BBDD objBBDDConexion)
    {
        sCampoBD = sCampoIN;
        objZalvovexComboEditor = objZalvovexComboEditorIN;
        sTipo = sTipoIN;
        objBBDD = objBBDDConexion;
    }

    public StructTextEditor(WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorIN, string sCampoIN, string sTipoIN,BBDD objBBDDConexion)
    {
        sCampoBD = sCampoIN;
        objZalvovexDateTimeEditor = objZalvovexDateTimeEditorIN;
        sTipo = sTipoIN;
        objBBDD = objBBDDConexion;
    }

    public StructTextEditor(ZalvovexCheckEditor objZalvovexCheckEditorIN, string sCampoIN, string sTipoIN, string sTipoTextIN,BBDD objBBDDConexion)
    {
        sCampoBD = sCampoIN;
        objZalvovexCheckEditor = objZalvovexCheckEditorIN;
        sTipo = sTipoIN;
        sTipoText = sTipoTextIN;
        objBBDD = objBBDDConexion;
        
    }

    public StructTextEditor(ZalvovexMaskedEdit objZalvovexMaskEditorIN , string sCampoIN, string sTipoIN, string sTipoTextIN, BBDD objBBDDConexion)        
    {
        sCampoBD = sCampoIN;
        objZalvovexMaskEditor = objZalvovexMaskEditorIN;
        sTipo = sTipoIN;
        sTipoText = sTipoTextIN;
        objBBDD = objBBDDConexion;           
    }

    public string CampoBD()
    {
        return sCampoBD;
    }

    public string Tipo()
    {
        return sTipo;
    }

    public string TipoText()
    {
        return sTipoText;
    }

    /// <summary>
    /// Returns a trimmed string form of the editor's content. The date case is formatted by the
    /// connection's SQL helper and is not trimmed.
    /// </summary>
    public string Text()
    {
        if (sTipo == "TextEditor") return objZalvovexTextEditor.Text.Trim();
        if (sTipo == "CurrencyEditor") return System.Convert.ToString(objZalvovexCurrencyEditor.Value).Trim();
        if (sTipo == "NumericEditor") return System.Convert.ToString(objZalvovexNumericEditor.Value).Trim();
        if (sTipo == "ComboEditor")
        {
            // Both an unset value and DBNull give an empty string before any conversion.
            if (objZalvovexComboEditor.Value == null) return "";
            if (objZalvovexComboEditor.Value == System.DBNull.Value) return "";
            return System.Convert.ToString(objZalvovexComboEditor.Value).Trim();
        }
        if (sTipo == "DateTimeEditor") return objBBDD.SQL.TratarFecha(objZalvovexDateTimeEditor.DateTime);
        if (sTipo == "CheckEditor")
        {
            // The check editor's text comes from its Tag, not from its checked state.
            if (objZalvovexCheckEditor.Tag == null) return "";
            if (objZalvovexCheckEditor.Tag == DBNull.Value) return "";
            return Convert.ToString(objZalvovexCheckEditor.Tag).Trim();
        }
        // Mask editors are read through Tag here, while Value reads their Value property.
        if (sTipo=="MaskEdit") return Convert.ToString(objZalvovexMaskEditor.Tag).Trim();
        MessageBox.Show("Error: StructEditor sin Tipo"); 
        return "Error";
    }

    /// <summary>
    /// Only text, numeric and mask editors are written. For every other tag, nothing happens and no
    /// message is shown.
    /// </summary>
    public void SetValue(object sValor)
    {
        if (sTipo == "TextEditor") objZalvovexTextEditor.Text = Convert.ToString(sValor); 
        if (sTipo == "NumericEditor") objZalvovexNumericEditor.Value = sValor;
        if (sTipo == "MaskEdit") objZalvovexMaskEditor.Value = sValor;
    }

    public object Value()
    {
        if (sTipo == "TextEditor")
        {
            // Empty text maps to DBNull. The text is not trimmed before conversion. For example,
            // with "System.Int32", "12" gives a boxed 12, while "abc" or an unresolvable type name
            // throws and is caught below, giving DBNull.
            if (objZalvovexTextEditor.Text == "") return DBNull.Value;
            try
            {
                return Convert.ChangeType(objZalvovexTextEditor.Text, Type.GetType(sTipoText));
            }
            catch
            {
                return DBNull.Value;
            }
        }
        // The currency value is returned as is, with no null-to-DBNull mapping.
        if (sTipo == "CurrencyEditor") return objZalvovexCurrencyEditor.Value;
        // A null numeric value becomes DBNull so it can be stored directly as a database null.
        if (sTipo == "NumericEditor") return objZalvovexNumericEditor.Value ?? DBNull.Value;
        if (sTipo == "ComboEditor")
        {
            if (objZalvovexComboEditor.Value == null) return DBNull.Value;
            // The literal text "No seleccionado" counts as no selection and maps to DBNull.
            if (Convert.ToString(objZalvovexComboEditor.Value) == "No seleccionado") return DBNull.Value;
            return objZalvovexComboEditor.Value;
        }
        if (sTipo == "MaskEdit") return objZalvovexMaskEditor.Value;
        if (sTipo == "DateTimeEditor")
        {
            DateTime dtFecha = objZalvovexDateTimeEditor.DateTime;
            // Only the calendar day is compared, so any time on that day maps to DBNull. The
            // comparison runs on a string formatted with the invariant culture's date separator.
            if (dtFecha.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) == "01/01/1753") return DBNull.Value;
            return dtFecha;
        }
        if (sTipo == "CheckEditor")
        {
            // A null or DBNull Tag maps to DBNull. Otherwise the Tag is converted by sTipoText, so
            // a Tag of "1" with "System.Int32" gives 1.
            if (objZalvovexCheckEditor.Tag == DBNull.Value) return DBNull.Value;
            if (objZalvovexCheckEditor.Tag == null) return DBNull.Value;

            if (sTipoText == "System.Int32") return Convert.ToInt32(objZalvovexCheckEditor.Tag);
            if (sTipoText == "System.String") return Convert.ToString(objZalvovexCheckEditor.Tag);
            // An unrecognised sTipoText shows a message and returns the string "Error" rather than
            // throwing.
            MessageBox.Show("Error: Tipo dato erroneo en CheckEditor"); 
            return "Error";

        }
        // Callers receive the string "Error" as the value, not DBNull, when the tag is unknown.
        MessageBox.Show("Error: StructEditor sin Tipo"); 
        return "Error";
    }

    /// <summary>
    /// Each accessor returns the stored editor, or null when the instance was built for another
    /// kind.
    /// </summary>
    public ZalvovexTextEditor TextEditor()
    {
        return objZalvovexTextEditor;
    }

    public ZalvovexCurrencyEditor CurrencyEditor()
    {
        return objZalvovexCurrencyEditor;
    }

    public ZalvovexNumericEditor NumericEditor()
    {
        return objZalvovexNumericEditor;
    }

    public ZalvovexComboEditor ComboEditor()
    {
        return objZalvovexComboEditor;
    }

    public ZalvovexDateTimeEditor DateTimeEditor()
    {
        return objZalvovexDateTimeEditor;
    }

    public ZalvovexCheckEditor CheckEditor()
    {
        return objZalvovexCheckEditor;
    }

    public ZalvovexMaskedEdit MaskEditor()
    {
        return objZalvovexMaskEditor;
    }
}
