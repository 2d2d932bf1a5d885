/*
 * Converts between BC3 price-base text files and three database tables, in both directions: price
 * bases, elements and element relations. Import first reads the whole file into a hashtable keyed
 * by record type and code. It then walks the tree from the root C record to build rows in an
 * in-memory DataSet, and finally inserts those rows in one transaction. Export reads one stored
 * price base back and writes its V, K, C, D and T records. Both directions share one FileStream
 * field and the lookup tables the constructor loads, and import IDs come from one counter seeded
 * above the highest ID in all three tables.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Globalization;
using BrariTor;
using GarlaVan;
using Zalvovex.BasesDatos;
using General = BrariTor;

namespace VelvoRia.SQLOrathor.EstructuraLogica.BC3
{
/// <summary>
/// One instance keeps the indexed file, the in-memory rows and the ID counter between calls, so an
/// import runs its steps on the same instance. CargarFicheroMemoria must run before
/// CargarEstructurasIntermedias, which needs the hashtable and the root code. That must finish
/// before CargarBaseDatos, which inserts the rows by the price-base code it assigned. Header data
/// from bObtenerDatosBasePrecio has to be set before CargarEstructurasIntermedias, because the
/// price-base row is built from it there.
/// </summary>
public class BasePrecio {
    //DATOS PRIVADOS
    private String sArchivoBC3;
    /// <summary>
    /// Connection passed to the constructor; it serves the lookup queries, the ID seed and the
    /// import transaction.
    /// </summary>
    private BBDD objBBDD;
    /// <summary>
    /// Maps unit code to unit name, filled once from net12unidades; read only when export writes C
    /// records.
    /// </summary>
    private Hashtable objHashtableUnidades;
    /// <summary>
    /// Maps element-type name to its code, so the code can ask for types by the literal names it
    /// uses, such as PARTIDA or FAMILIA.
    /// </summary>
    private Hashtable objHashtableCodigosBasesTiposElementos;
    /// <summary>
    /// Precision handed to the decimal conversion of prices; the constructor sets it to 3.
    /// </summary>
    private int iPrecisionDecimales;
    // DATOS DEL REGISTRO INICIAL(V)
    private String sCodigoRaiz;
    // DATOS DEL REGISTRO DE BASES DE PRECIOS.
    private long lCodigoBasePrecio;
    /// <summary>
    /// Held to at most 30 characters by SetUsuario and stamped on every imported row.
    /// </summary>
    private String sUsuario;
    /// <summary>
    /// Import timestamp (a DateTime despite the prefix) set once in CargarEstructurasIntermedias
    /// and written to the Fecha column of every row.
    /// </summary>
    private DateTime sFecha;
    private String sCodigoIdentificadorBasePrecio;
    private String sBasePrecio;
    private String sDescripcionBasePrecio;
    /// <summary>
    /// Shared by both directions: opened for reading in CargarFicheroMemoria or created in
    /// ExportarBasePrecios, and closed by CerrarFichero in each path.
    /// </summary>
    private FileStream objFileStreamBC3;
    // CARGA EN MEMORIA DE DATOS DE ENTRADA
    private Hashtable objHashtableBC3;
    /// <summary>
    /// Last internal ID handed out; one counter serves price-base, element and relation IDs, so IDs
    /// never repeat within a run.
    /// </summary>
    private long lSiguienteNumeroInterno; 
    private long lSiguienteNumero;
    /// <summary>
    /// Set once the root code has been taken from a C record ending in "##"; after that, later C
    /// records are not checked.
    /// </summary>
    private Boolean bDatosInicialesGuardados;
    /// <summary>
    /// Working rows to insert, held in three tables that ConstruirDataSetBasePrecio adds.
    /// </summary>
    private DataSet objDataSetBasePrecio;
    private DataTable objDataTableBasesPrecios;
    private DataTable objDataTableBasesElementos;
    private DataTable objDataTableBasesRelaciones;
    /// <summary>
    /// Last row created or found, reused from call to call rather than kept per row.
    /// </summary>
    private DataRow objDataRowBasesPrecios;
    private DataRow objDataRowBasesElementos;
    private DataRow objDataRowBasesRelaciones;
    
    //DATOS PUBLICOS
    public BasePrecio(BBDD paConexionBBDD) {
        // The connection must be stored before the setters below, because three of them query the
        // database; the counters, lookups and header fields start fresh for each instance.
        objBBDD = new BBDD();
        objBBDD = paConexionBBDD;
        SetPrecisionDecimales(3);
        SetSiguienteNumero();
        SetSiguienteNumeroInterno();
        SetUnidades();
        SetCodigosBasesTiposElementos();
        SetDatosInicialesGuardados(false);
        objDataSetBasePrecio = new DataSet();
        SetCodigoRaiz("");
        SetCodigoBasePrecio(0);
        SetUsuario("");
    }
    
    /// <summary>
    /// Rebuilds the unit lookup from net12unidades. The column names are written in different case
    /// than the SQL, which works because DataRow name lookup falls back to a case-insensitive
    /// match. A repeated unit code would make Hashtable.Add throw out of the constructor.
    /// </summary>
    private void SetUnidades() {
        long lCodigoUnidad;
        String sUnidad;
        String sSQLUnidades = "SELECT codigo_unidad, unidad FROM net12unidades";
        DataTable dtUnidades = new DataTable();
        objHashtableUnidades = new Hashtable();
        objHashtableUnidades.Clear();
        objBBDD.CargarDataTable(dtUnidades,sSQLUnidades,"UNIDADES");
        foreach (DataRow objDataRow in dtUnidades.Rows) {
            lCodigoUnidad = Convert.ToInt64(objDataRow["Codigo_Unidad"]);
            sUnidad = Convert.ToString(objDataRow["Unidad"]);
            objHashtableUnidades.Add(lCodigoUnidad,sUnidad);
        }
    }
    
    /// <summary>
    /// Returns the unit name for a code, or an empty string when the code is not in the table,
    /// since Convert.ToString of null gives "".
    /// </summary>
    private String GetUnidad(long paCodigoUnidad) {
        string sUnidad = Convert.ToString(objHashtableUnidades[paCodigoUnidad]);
        return sUnidad;
    }
    
    /// <summary>
    /// Same pattern as SetUnidades, but keyed by type name so the import and export code can ask
    /// for a type code by name.
    /// </summary>
    private void SetCodigosBasesTiposElementos() {
        long lCodigoBaseTipoElemento;
        String sBaseTipoElemento;
        String sSQLBasesTiposElementos = "SELECT codigo_base_tipo_elemento, base_tipo_elemento FROM net12basestiposelementos";
        DataTable dtBasesTiposElementos = new DataTable();
        objHashtableCodigosBasesTiposElementos = new Hashtable();
        objHashtableCodigosBasesTiposElementos.Clear();
        objBBDD.CargarDataTable(dtBasesTiposElementos, sSQLBasesTiposElementos,"CODIGOSBASESTIPOSELEMENTOS");
        foreach (DataRow objDataRow in dtBasesTiposElementos.Rows) {
            lCodigoBaseTipoElemento = Convert.ToInt64(objDataRow["Codigo_Base_Tipo_Elemento"]);
            sBaseTipoElemento = Convert.ToString(objDataRow["Base_Tipo_Elemento"]);
            objHashtableCodigosBasesTiposElementos.Add(sBaseTipoElemento, lCodigoBaseTipoElemento);
        }
    }
    
    /// <summary>
    /// An unknown name gives 0, because the Hashtable returns null and Convert.ToInt64 of null is
    /// 0.
    /// </summary>
    private long GetCodigoBaseTipoElemento(String paBaseTipoElemento) {
        long lCodigoBaseTipoElemento = Convert.ToInt64(objHashtableCodigosBasesTiposElementos[paBaseTipoElemento]);
        return lCodigoBaseTipoElemento;
    }
    
    private void SetPrecisionDecimales(int paPrecision) {
        iPrecisionDecimales = paPrecision;
    }
    
    private int GetPrecisionDecimales() {
        return iPrecisionDecimales;
    }

    private void SetArchivoBC3(String paNombreArchivo) {
        sArchivoBC3 = paNombreArchivo;
    }
    
    public String GetArchivoBC3() {
        return sArchivoBC3;
    }
    
    private void SetCodigoRaiz(String paCodigoRaiz) {
        sCodigoRaiz = paCodigoRaiz;
    }
    
    public String GetCodigoRaiz() {
        return sCodigoRaiz;
    }
    
    private void SetCodigoBasePrecio(long paCodigoBasePrecio) {
        lCodigoBasePrecio = paCodigoBasePrecio;
    }
    
    private long GetCodigoBasePrecio() {
        return lCodigoBasePrecio;
    }
    
    private void SetCodigoIdentificadorBasePrecio(String paCodigoIdentificadorBasePrecio) {
        sCodigoIdentificadorBasePrecio = paCodigoIdentificadorBasePrecio;
    }
    
    private String GetCodigoIdentificadorBasePrecio() {
        return sCodigoIdentificadorBasePrecio;
    }
    
    private void SetBasePrecio(String paBasePrecio) {
        sBasePrecio = paBasePrecio;
    }
    
    private String GetBasePrecio() {
        return sBasePrecio;
    }
    
    private void SetDescripcionBasePrecio(String paDescripcionBasePrecio) {
        sDescripcionBasePrecio = paDescripcionBasePrecio;
    }
    
    private String GetDescripcionBasePrecio() {
        return sDescripcionBasePrecio;
    }

    /// <summary>
    /// Keeps at most 30 characters: a 45-character login becomes its first 30, while 29 or fewer
    /// are stored unchanged.
    /// </summary>
    private void SetUsuario(String paUsuario) {
        String sUsuario = paUsuario;
        if(sUsuario.Length > 29) {
            sUsuario = sUsuario.Substring(0,30);
        }
        this.sUsuario = sUsuario;
    }
    
    private String GetUsuario() {
        return sUsuario;
    }
    
    private void SetFecha(DateTime paFecha) {
        sFecha = paFecha;
    }
    
    private DateTime GetFecha() {
        return sFecha;
    }
   
    private void SetDatosInicialesGuardados(Boolean paValorVerdad) {
        bDatosInicialesGuardados = paValorVerdad;
    }
    
    private Boolean GetDatosInicialesGuardados() {
        return bDatosInicialesGuardados;
    }
    
    /// <summary>
    /// Seeds the shared counter with the largest existing ID across the three target tables, never
    /// below 0. For maxima of 10, 42 and 7 the counter starts at 42, so the first
    /// GetSiguienteNumeroInterno returns 43.
    /// </summary>
    private void SetSiguienteNumeroInterno() {
        string sSQLMaxNumeroInterno1;
        string sSQLMaxNumeroInterno2;
        string sSQLMaxNumeroInterno3;
        long lMaxNumeroInterno1;
        long lMaxNumeroInterno2;
        long lMaxNumeroInterno3;
        long lMaxNumeroInterno;
        sSQLMaxNumeroInterno1 = "SELECT MAX(codigo_base_precio) FROM net12basesprecios";
        sSQLMaxNumeroInterno2 = "SELECT MAX(codigo_base_elemento) FROM net12baseselementos";
        sSQLMaxNumeroInterno3 = "SELECT MAX(codigo_base_relacion_elemento) FROM NET12BASESRELACIONESELEMENTOS";
        lMaxNumeroInterno1 = objBBDD.ExecuteInt64(sSQLMaxNumeroInterno1);
        lMaxNumeroInterno2 = objBBDD.ExecuteInt64(sSQLMaxNumeroInterno2);
        lMaxNumeroInterno3 = objBBDD.ExecuteInt64(sSQLMaxNumeroInterno3);
        lMaxNumeroInterno = 0;
        if (lMaxNumeroInterno1 > lMaxNumeroInterno) {
            lMaxNumeroInterno = lMaxNumeroInterno1;
        }
        if (lMaxNumeroInterno2 > lMaxNumeroInterno) {
            lMaxNumeroInterno = lMaxNumeroInterno2;
        }
        if (lMaxNumeroInterno3 > lMaxNumeroInterno) {
            lMaxNumeroInterno = lMaxNumeroInterno3;
        }
        lSiguienteNumeroInterno = lMaxNumeroInterno;
    }
        
    /// <summary>
    /// Pre-increments, so each call returns an ID one above the previous one; the ID is used up
    /// even if the row that takes it later fails to add.
    /// </summary>
    private long GetSiguienteNumeroInterno() {
        lSiguienteNumeroInterno += 1;
        return lSiguienteNumeroInterno;
    }
        
    private void SetSiguienteNumero() {
        lSiguienteNumero = 0;
    }
        
    /// <summary>
    /// Returns 1, 2, 3 and so on from a counter that SetSiguienteNumero resets to 0; the table and
    /// field arguments do not affect the result.
    /// </summary>
    private long GetSiguienteNumero(String paTabla, String paCampo) {
        lSiguienteNumero += 1;
        return lSiguienteNumero;
    }
    
    /// <summary>
    /// Turns a compact date of 2, 4, 6 or 8 digits into a DateTime: year only, month and year, day
    /// month year, or day month and four-digit year. Two-digit years of 80 or more map to 19xx and
    /// lower ones to 20xx, so 15 gives 2015 and 85 gives 1985.
    /// </summary>
    private DateTime ConvertirFecha(String sFechaAntigua) {
        DateTime objDate;
        int iDia = 0;
        int iMes = 0;
        int iAnyo = 0;
        try {
            // An odd length gets a leading zero, so "515" becomes "0515" and is read as month 5 of
            // year 2015, day 1.
            if ((sFechaAntigua.Length % 2) != 0) {
                sFechaAntigua = "0" + sFechaAntigua;
            }
            switch (sFechaAntigua.Length) {
                case 2: //AA
                    iAnyo = Convert.ToInt32(sFechaAntigua);
                    if (iAnyo >= 80) {
                        iAnyo = iAnyo + 1900;
                    } else {
                        iAnyo = iAnyo + 2000;
                    }
                    iDia = 1;
                    iMes = 1;
                    break;
                case 4: //MMAA
                    iMes = Convert.ToInt32(sFechaAntigua.Substring(0,2));
                    iAnyo = Convert.ToInt32(sFechaAntigua.Substring(2,2));
                    iDia = 1;
                    if (iAnyo >= 80) {
                        iAnyo = iAnyo + 1900;
                    } else {
                        iAnyo = iAnyo + 2000;
                    }
                    break;
                case 6: //DDMMAA
                    iDia = Convert.ToInt32(sFechaAntigua.Substring(0,2));
                    iMes = Convert.ToInt32(sFechaAntigua.Substring(2,2));
                    iAnyo = Convert.ToInt32(sFechaAntigua.Substring(4,2));
                    if (iAnyo >= 80) {
                        iAnyo = iAnyo + 1900;
                    } else {
                        iAnyo = iAnyo + 2000;
                    }
                    break;
                case 8: //DDMMAAAA
                    iDia = Convert.ToInt32(sFechaAntigua.Substring(0,2));
                    iMes = Convert.ToInt32(sFechaAntigua.Substring(2,2));
                    iAnyo = Convert.ToInt32(sFechaAntigua.Substring(4,4));
                    break;
                // Any other length ends up in the catch below, and so do non-digit text and
                // impossible values such as month 13.
                default:
                    throw new ZalvovexExceptionOld("");
            }
            // The 6- and 8-digit forms can carry a 00 day or month, which is lifted to 1: "000085"
            // gives year 1985, month 1, day 1.
            if (iDia == 0) {
                iDia = 1;
            }
            if (iMes == 0) {
                iMes = 1;
            }
            objDate = new DateTime(iAnyo, iMes, iDia);
            return objDate;
        } catch (Exception Ex) {
            Log.LogException(Ex,"Error al convertir la fecha " + sFechaAntigua);
            // Failures are logged and return year 1, month 1, day 1 instead of throwing, so a bad
            // date never stops the import.
            return new DateTime(1,1,1);
        }
    }
    
    /// <summary>
    /// Shows a message box and logs when the file is missing, so callers only need to check the
    /// boolean.
    /// </summary>
    private Boolean bExistirFichero(String paFichero) {
        Boolean bExiste = true;
        if (File.Exists(paFichero) == false) {
            MessageBox.Show("No se ha podido encontrar el fichero '" + paFichero + "'","Fichero no encontrado");
            Log.LogFormateado("No se encontró el fichero " + paFichero,"No se inició el proceso de lectura");
            bExiste = false;
        }
        return bExiste;
    }

    private void AbrirFicheroLectura(String paNombreFichero) {
        objFileStreamBC3 = new FileStream(paNombreFichero, FileMode.Open);
    }
    
    private void CerrarFichero() {
        objFileStreamBC3.Close();
    }
    
    private void CrearHashtableBC3() {
        objHashtableBC3 = new Hashtable();
    }
    
    private void LimpiarHashtableBC3() {
        objHashtableBC3.Clear();
    }
    
    /// <summary>
    /// Takes the root code from a C code ending in "##" and strips the suffix, so "OBRA##" gives
    /// "OBRA". Codes of two characters or fewer, or codes without the suffix, leave the flag unset,
    /// so later C records are still tried.
    /// </summary>
    private void GuardarDatosIniciales(String sInformacion) {
        if (sInformacion.Length > 2) {
            if (sInformacion.Substring(sInformacion.Length - 2, 2).Equals("##")) {
                sCodigoRaiz = sInformacion.Substring(0,sInformacion.Length - 2);
                SetDatosInicialesGuardados(true);
            }
        }
    }
    
    /// <summary>
    /// Only records the name returned by GetArchivoBC3; CargarFicheroMemoria takes its own path
    /// argument.
    /// </summary>
    public void sObtenerNombreFichero(String paFichero) {
        String sFichero = paFichero;
        SetArchivoBC3(sFichero);
    }
    
    /// <summary>
    /// Stores the header data for the price-base row. An empty identifier or an empty name clears
    /// all three fields and returns false, while the description is optional. CargarBasePrecio
    /// reads these fields later, and sBuscarResumen falls back to the identifier.
    /// </summary>
    public Boolean bObtenerDatosBasePrecio(String paCodigoIdentificadorBasePrecio,String paBasePrecio,String paDescripcionBasePrecio) {
        Boolean bHayDatos = false;
        if (paCodigoIdentificadorBasePrecio.Equals("")) {
            sCodigoIdentificadorBasePrecio = "";
            sBasePrecio = "";
            sDescripcionBasePrecio = "";
            return bHayDatos;
        }
        if (paBasePrecio.Equals("")) {
            sCodigoIdentificadorBasePrecio = "";
            sBasePrecio = "";
            sDescripcionBasePrecio = "";
            return bHayDatos;
        }
        sCodigoIdentificadorBasePrecio = paCodigoIdentificadorBasePrecio;
        sBasePrecio = paBasePrecio;
        if (paDescripcionBasePrecio.Equals("")) {
            sDescripcionBasePrecio = "";
        } else {
            sDescripcionBasePrecio = paDescripcionBasePrecio;
        }
        bHayDatos = true;
        return bHayDatos;
    }

    /// <summary>
    /// Reads the file byte by byte, widening each byte to a char. ReadByte returns -1 at end of
    /// file, and the cast turns that into 65535, the sentinel both loops test for. The first byte
    /// is read and dropped before the loop, on the expectation that it is the '~' opening the first
    /// record; each record then runs up to the next '~'.
    /// </summary>
    private void LeerRegistrosFichero() {
        String sLineaFichero;
        char cCaracter;
        String[] sCadenaPartida;
        cCaracter = (char)objFileStreamBC3.ReadByte();
        while (cCaracter != (Char)65535) {
            sLineaFichero = "";
            cCaracter = (char)objFileStreamBC3.ReadByte();
            // CR, LF and tab are dropped anywhere in a record, so a record may span several lines
            // of the file.
            while ((cCaracter != '~') && (cCaracter != (char)65535)) {
                switch(cCaracter) {
                    case '\n':
                        break;
                    case '\r':
                        break;
                    case '\t':
                        break;
                    default:
                        sLineaFichero = sLineaFichero + cCaracter;
                        break;
                }
                cCaracter = (char)objFileStreamBC3.ReadByte();
            }
            // The key is built from the first two fields, so "C|ABC#|m|..." is stored under
            // "C|ABC#".
            sCadenaPartida = sLineaFichero.Split('|');
            // A duplicate key makes Add throw, and so does text with no '|' (such as the empty
            // text after a trailing '~'), which fails on index 1. Both cases are logged and
            // skipped, keeping the first record seen for a key.
            try {
                objHashtableBC3.Add(sCadenaPartida[0] + "|" + sCadenaPartida[1],sLineaFichero);
                // Only C records are tried as root candidates, and only until one is accepted.
                if (sCadenaPartida[0].Equals("C") && (!GetDatosInicialesGuardados())) {
                    GuardarDatosIniciales(sCadenaPartida[1]);
                }
            } catch {
                Log.LogFormateado("Especificación inválida en la medición con código '" + sLineaFichero + "' ya que existe otra medición con dicho código");
            }
        }
    }
    
    /// <summary>
    /// Opens, indexes and closes the file in one call. The hashtable is replaced on each call, so
    /// loading a second file discards the first. When the file is missing, the method returns false
    /// without reading.
    /// </summary>
    public Boolean CargarFicheroMemoria(String paFichero) {
        String sFichero = paFichero;
        Boolean bCargado = false;
        if (bExistirFichero(sFichero) == false) {
            bCargado = false;
            Log.LogFormateado("Fichero especificado inexistente");
        } else {
            AbrirFicheroLectura(sFichero);
            CrearHashtableBC3();
            LimpiarHashtableBC3();
            LeerRegistrosFichero();
            CerrarFichero();
            bCargado = true;
        }
        return bCargado;
    }
    
    // ESTE ES EL PROCESO FUERTECITO.
    public void CargarEstructurasIntermedias() {
        // Stamps one time and the current Windows user name on every row of this import. The order
        // matters: the price-base row takes the first ID and sets the code every later row copies.
        // All elements are added before any relation, so that lBuscarCodigoBaseElemento can find
        // them, and the root relation's ID becomes the parent of the first level. The tables are
        // added to the instance's DataSet here, so a second call on the same instance throws on
        // the duplicate table name.
        DateTime Hoy = System.DateTime.Now;
        SetFecha(Hoy);
        String sUsuario = Environment.UserName;
        SetUsuario(sUsuario);
        ConstruirDataSetBasePrecio();
        // Cargar Base Precio
        CargarBasePrecio();
        // Proceso para cargar BC
        ProcesarElemento(GetCodigoRaiz());
        // Cargar Relación Raiz
        long lBaseRelacionElementoPadre = CargarRelacionRaiz();
        // Proceso para cargar BD
        ProcesarRelaciones(sCodigoRaiz,lBaseRelacionElementoPadre);
    }

    /// <summary>
    /// Walks the D records depth-first from a code and adds one relation row for each child
    /// occurrence. The row's parent is the relation ID passed in, not an element ID, so an element
    /// listed under two parents gets one element row but two relation rows, each with its own
    /// subtree. A code without a D record ends the recursion.
    /// </summary>
    private void ProcesarRelaciones(String paCodigoElemento,long paCodigoBaseRelacionPadre) {
        String sCodigoElemento = paCodigoElemento;
        long lCodigoBaseRelacionPadre = paCodigoBaseRelacionPadre;
        String sLineaFichero = "";
        
        // Búsqueda Línea D
        sLineaFichero = sBuscarLinea("D|" + sCodigoElemento);
        // D records are looked up under the plain code, then with '#', then with '##', matching
        // how ProcesarElemento finds C and T records.
        if (sLineaFichero.Equals("")) {
            sLineaFichero = sBuscarLinea("D|" + sCodigoElemento + "#");
            if (sLineaFichero.Equals("")) {
                sLineaFichero = sBuscarLinea("D|" + sCodigoElemento + "##");
            }
        }

        if (!sLineaFichero.Equals("")) {
            string sRelaciones = "";
            int iNumeroElementos = 0;
            // Field 2 of a D record is a backslash-separated list of child, factor and rendimiento
            // triples.
            sRelaciones = sLineaFichero.Split('|')[2];
            sRelaciones = CorregirRegistroRelaciones(sRelaciones);
            string[] sElementos = sRelaciones.Split('\\');
            iNumeroElementos = sElementos.Length;
            // After CorregirRegistroRelaciones the list ends in '\', so splitting gives 3n+1 parts
            // with an empty last one. For example, "A\2\1\B\\3\" splits into 7 parts, and (7-1)/3
            // gives 2 children.
            int iNumeroRelaciones = (iNumeroElementos - 1) / 3;
            int i;
            long lBaseRelacionElemento;
            String sCodigoElementoHijo;
            String sFactorHijo;
            decimal dFactor;
            String sRendimientoHijo;
            decimal dRendimiento;
            long lCodigoBaseElemento = 0;
            
            for (i = 0;i < iNumeroRelaciones;i++) {
                lBaseRelacionElemento = GetSiguienteNumeroInterno();
                sCodigoElementoHijo = sElementos[i * 3];
                sFactorHijo = sElementos[i * 3 + 1];
                // An empty factor or rendimiento counts as 1, so the triple "B", "", "3" gives
                // factor 1 and rendimiento 3.
                if (sFactorHijo.Equals("")) {
                    dFactor = 1;
                } else {
                    dFactor = Convert.ToDecimal(sFactorHijo);
                }
                sRendimientoHijo = sElementos[i * 3 + 2];
                if (sRendimientoHijo.Equals("")) {
                    dRendimiento = 1;
                } else {
                    dRendimiento = Convert.ToDecimal(sRendimientoHijo);
                }
                // The element ID comes from the row ProcesarElemento added, found by code through
                // the table's primary key.
                lCodigoBaseElemento = lBuscarCodigoBaseElemento(sCodigoElementoHijo);
                CargarRelacion(lBaseRelacionElemento, lCodigoBaseRelacionPadre, lCodigoBaseElemento, dFactor, dRendimiento);
                // Recursion passes this relation's ID as the parent for the grandchildren.
                ProcesarRelaciones(sCodigoElementoHijo, lBaseRelacionElemento);
            }
        }
         
    }
    
    /// <summary>
    /// Appends a trailing backslash when it is missing, so the triple count in both callers comes
    /// out right; "A\2\1" becomes "A\2\1\". Empty text stays empty and splits into one part, which
    /// gives zero triples.
    /// </summary>
    private String CorregirRegistroRelaciones(String paRelaciones) {
        String sRelaciones;
        String sRelacionesCorregidas;
        sRelaciones = paRelaciones;
        if (sRelaciones.Equals("")) {
            sRelacionesCorregidas = sRelaciones;
        } else {
            String sUltimoCaracter = sRelaciones.Substring((sRelaciones.Length - 1),1);
            if (sUltimoCaracter.Equals("\\")) {
                sRelacionesCorregidas = sRelaciones;
            } else {
                sRelacionesCorregidas = sRelaciones + "\\";
            }
        }
        return sRelacionesCorregidas;
    }
    
    /// <summary>
    /// Adds one element row for a code and then recurses into every child listed in its D record,
    /// so elements enter the table depth-first from the root. Each call takes a new ID before
    /// adding the row. A code reached again under another parent collides on the
    /// Codigo_Identificador primary key, so CargarElemento logs the failure and the first row
    /// stays.
    /// </summary>
    private void ProcesarElemento(String paCodigoElemento) {
        string sLineaFichero = "";
        string sDescripcion = "";
        string sRelaciones = "";
        long lCodigoBaseElemento;
        String sCodigoElemento = paCodigoElemento;
        // The C, T and D records are each tried under the plain code, then with '#' and then with
        // '##' appended.
        sLineaFichero = sBuscarLinea("C|" + sCodigoElemento);
        if (sLineaFichero.Equals("")) {
            sLineaFichero = sBuscarLinea("C|" + sCodigoElemento + "#");
            if (sLineaFichero.Equals("")) {
                sLineaFichero = sBuscarLinea("C|" + sCodigoElemento + "##");
            }
        }
        // The ID is taken here even when the add later fails on the key.
        lCodigoBaseElemento = GetSiguienteNumeroInterno();
        long lUnidad = lBuscarUnidad(sLineaFichero);
        string sResumen = sBuscarResumen(sLineaFichero);
        decimal dPrecio = dBuscarPrecio(sLineaFichero);
        DateTime dtFechaPrecio = dBuscarFechaPrecio(sLineaFichero);
        int iTipoConcepto = iBuscarTipoConcepto(sLineaFichero);
        // The T record supplies the long description; when it is absent, sBuscarDescripcion uses
        // the summary instead.
        sLineaFichero = sBuscarLinea("T|" + sCodigoElemento);
        if (sLineaFichero.Equals("")) {
            sLineaFichero = sBuscarLinea("T|" + sCodigoElemento + "#");
            if (sLineaFichero.Equals("")) {
                sLineaFichero = sBuscarLinea("T|" + sCodigoElemento + "##");
            }
        }
        sDescripcion = sBuscarDescripcion(sLineaFichero,sResumen);
        long lCodigoBaseTipoElemento;
        lCodigoBaseTipoElemento = lBuscarTipoElemento(sCodigoElemento);
        
        // Cargar Elemento
        CargarElemento(lCodigoBaseElemento, sCodigoElemento, lUnidad, sResumen, dPrecio, dtFechaPrecio, iTipoConcepto, sDescripcion, lCodigoBaseTipoElemento);

        // Búsqueda Línea D
        sLineaFichero = sBuscarLinea("D|" + sCodigoElemento);
        if (sLineaFichero.Equals("")) {
            sLineaFichero = sBuscarLinea("D|" + sCodigoElemento + "#");
            if (sLineaFichero.Equals("")) {
                sLineaFichero = sBuscarLinea("D|" + sCodigoElemento + "##");
            }
        }

        if (!sLineaFichero.Equals("")) {
            sRelaciones = sLineaFichero.Split('|')[2];
            sRelaciones = CorregirRegistroRelaciones(sRelaciones);
            string sElemento = "";
            int iNumElementos = 0;
            string[] sElementos = sRelaciones.Split('\\');
            iNumElementos = sElementos.Length;
            int i;
            // Same triple count as in ProcesarRelaciones; only the child codes are needed here,
            // because factors are read there.
            int iNumElementosHijos = (iNumElementos - 1) / 3;
            for (i = 0;i < iNumElementosHijos;i++) {
                sElemento = sElementos[i * 3];
                ProcesarElemento(sElemento);
            }
        }
    }
    
    /// <summary>
    /// Chooses the element type from which records exist, checking in this order. A C record under
    /// code plus "##" means BASEPRECIO, and one under code plus "#" means FAMILIA. A D record under
    /// the plain code means DESCOMPUESTO. Otherwise the C type field decides: PARTIDA for 0,
    /// UNITARIO for anything else. Because the checks run in that order, a root that also has
    /// children is still BASEPRECIO.
    /// </summary>
    private long lBuscarTipoElemento(String paCodigoElemento) {
        long lCodigoTipoElemento = 0;
        string sLineaFichero = "";
        String sCodigoElemento = paCodigoElemento;
        sLineaFichero = sBuscarLinea("C|" + sCodigoElemento + "##");
        if (sLineaFichero.Equals("")) {
            sLineaFichero = sBuscarLinea("C|" + sCodigoElemento + "#");
            if (sLineaFichero.Equals("")) {
                sLineaFichero = sBuscarLinea("D|" + sCodigoElemento);
                if (sLineaFichero.Equals("")) {
                    string sLinea = sBuscarLinea("C|" + sCodigoElemento);
                    if (iBuscarTipoConcepto(sLinea).ToString().Equals("0")) {
                        lCodigoTipoElemento = GetCodigoBaseTipoElemento("PARTIDA");
                    } else {
                        lCodigoTipoElemento = GetCodigoBaseTipoElemento("UNITARIO");
                    }
                } else {
                    lCodigoTipoElemento = GetCodigoBaseTipoElemento("DESCOMPUESTO");
                }
            } else {
                lCodigoTipoElemento = GetCodigoBaseTipoElemento("FAMILIA");
            }
        } else {
            lCodigoTipoElemento = GetCodigoBaseTipoElemento("BASEPRECIO");
        }
        return lCodigoTipoElemento;
    }
    
    /// <summary>
    /// Reads field 6 of a C record, laid out as C|code|unit|summary|price|date|type. An empty field
    /// maps to 0, "0" to "3" map to 0 to 3, and any other text becomes 0 and is logged.
    /// </summary>
    private int iBuscarTipoConcepto(String paLinea) {
        int iTipoConcepto = 0;
        String sTipoConcepto = paLinea.Split('|')[6];
        if (sTipoConcepto.Equals("")) {
            iTipoConcepto = 0;
        } else if (sTipoConcepto.Equals("0")) {
            iTipoConcepto = 0;
        } else if (sTipoConcepto.Equals("1")) {
            iTipoConcepto = 1;
        } else if (sTipoConcepto.Equals("2")) {
            iTipoConcepto = 2;
        } else if (sTipoConcepto.Equals("3")) {
            iTipoConcepto = 3;
        } else {
            iTipoConcepto = 0;
            Log.LogFormateado("Tipo en Registro C Inválido. Se asigna valor 0");
        }
        return iTipoConcepto;
    }
    
    /// <summary>
    /// Takes field 2 of the T record, cut to 4000 characters; an empty result, or no T record at
    /// all, falls back to the summary.
    /// </summary>
    private String sBuscarDescripcion(String paLinea,String paResumen) {
        String sDescripcion = "";
        if (!paLinea.Equals("")) {
            sDescripcion = paLinea.Split('|')[2];
            if (sDescripcion.Length > 4000) {
                sDescripcion = sDescripcion.Substring(0,4000);
            }
        }
        
        if (sDescripcion.Equals("")) 
            sDescripcion = paResumen;
        return sDescripcion;
    }
    
    /// <summary>
    /// Field 5 of the C record may hold several dates separated by '\', and only the first one is
    /// used. An empty value takes the connection's null-date value from NuloFecha; anything else
    /// goes through ConvertirFecha, whose failures give year 1.
    /// </summary>
    private DateTime dBuscarFechaPrecio(String paLinea) {
        string[] sCadenaPartida1;
        string sCadenaPartida2;
        string[] sCadenaPartida3;
        sCadenaPartida1 = paLinea.Split('|');
        sCadenaPartida2 = sCadenaPartida1[5];
        sCadenaPartida3 = sCadenaPartida2.Split('\\');
        sCadenaPartida2 = sCadenaPartida3[0];
        DateTime dtFechaPrecio;
        if (sCadenaPartida2 == "") {
            dtFechaPrecio = objBBDD.SQL.NuloFecha();
        } else {
            dtFechaPrecio = ConvertirFecha(sCadenaPartida2);
        }
        return dtFechaPrecio;
    }
    
    /// <summary>
    /// The price is the first '\'-separated value in field 4, so "12.50\13.00" gives "12.50",
    /// converted with the precision set in the constructor.
    /// </summary>
    private decimal dBuscarPrecio(String paLinea) {
        decimal dPrecio = 0;
        string[] sCadenaPartida1;
        string sCadenaPartida2;
        string[] sCadenaPartida3;
        sCadenaPartida1 = paLinea.Split('|');
        sCadenaPartida2 = sCadenaPartida1[4];
        sCadenaPartida3 = sCadenaPartida2.Split('\\');
        dPrecio = General.General.ConvertirADecimalIncluidosNulos(sCadenaPartida3[0], GetPrecisionDecimales());
        return dPrecio;
    }
    
    /// <summary>
    /// The summary is field 3 upper-cased, falling back to the price-base identifier when empty and
    /// cut to 255 characters.
    /// </summary>
    private String sBuscarResumen(String paLinea) {
        string sResumen = "";
        string[] sCadenaPartida;
        sCadenaPartida = paLinea.Split('|');
        sResumen = sCadenaPartida[3].ToUpper();
        if (sResumen.Equals("")) sResumen = GetCodigoIdentificadorBasePrecio();
        if (sResumen.Length > 255) sResumen = sResumen.Substring(0,255);
        
        return sResumen;
    }
    
    /// <summary>
    /// Maps field 2 of the C record, upper-cased, to a unit code: M gives 100, M2 gives 200 and M3
    /// gives 300. An empty unit or any other text gives 99999, so "m2" maps to 200 and "kg" to
    /// 99999.
    /// </summary>
    private long lBuscarUnidad(String paLinea) {
        string sUnidad = "";
        string[] sCadenaPartida;
        long lUnidad;
        sCadenaPartida = paLinea.Split('|');
        sUnidad = sCadenaPartida[2].ToUpper();
        if (sUnidad.Length == 0) {
            lUnidad = 99999;
        } else if (sUnidad.Equals("M")) {
            lUnidad = 100;
        } else if (sUnidad.Equals("M2")) {
            lUnidad = 200;
        } else if (sUnidad.Equals("M3")) {
            lUnidad = 300;
        } else {
            lUnidad = 99999;
        }
        return lUnidad;
    }
    
    /// <summary>
    /// Returns the stored record text, or an empty string when the key is absent; every caller
    /// tests for that with Equals("").
    /// </summary>
    private String sBuscarLinea(String paClaveBusqueda) {
        String sClave = "";
        sClave = Convert.ToString(objHashtableBC3[paClaveBusqueda]);
        return sClave;
    }
    
    /// <summary>
    /// Finds the element row by code through the primary key on Codigo_Identificador, leaving it in
    /// the shared objDataRowBasesElementos field. An empty ID value is logged and gives 0.
    /// </summary>
    private long lBuscarCodigoBaseElemento(String paCodigoElemento) {
        String sCodigoElemento = paCodigoElemento;
        objDataRowBasesElementos = objDataTableBasesElementos.Rows.Find(sCodigoElemento);
        string sCodigoBaseElemento = Convert.ToString(objDataRowBasesElementos["Codigo_Base_Elemento"]);
        long lCodigoBaseElemento;
        if (sCodigoBaseElemento.Equals("")) {
            lCodigoBaseElemento = 0;
            Log.LogFormateado("FIND NO FUNCIONO: BASE ELEMENTO");
        } else {
            lCodigoBaseElemento = Convert.ToInt64(sCodigoBaseElemento);
        }
        return lCodigoBaseElemento;
        
    }
    
    /// <summary>
    /// Adds the relation that hangs the root element under parent 0, with factor and rendimiento of
    /// 1, and returns its ID. On export, EscribirRegistrosD looks for this parent-0 row to find
    /// where the D records start.
    /// </summary>
    private long CargarRelacionRaiz() {
        long lCodigoBaseRelacionElemento = GetSiguienteNumeroInterno();
        String sCodigoRaiz = GetCodigoRaiz();
        long lCodigoBaseElemento = lBuscarCodigoBaseElemento(sCodigoRaiz);
        CargarRelacion(lCodigoBaseRelacionElemento, 0, lCodigoBaseElemento, 1, 1);
        return lCodigoBaseRelacionElemento;
    }
    
    /// <summary>
    /// Adds one relation row stamped with the current price-base code, time and user. Any exception
    /// is logged and the row skipped, so the import carries on.
    /// </summary>
    private void CargarRelacion(long paCodigoBaseRelacionElemento, long paCodigoBaseRelacionPadre, long paCodigoBaseElemento, decimal paFactor, decimal paRendimiento) {
        long lCodigoBaseRelacionElemento = paCodigoBaseRelacionElemento; 
        long lCodigoBaseRelacionPadre = paCodigoBaseRelacionPadre;
        long lCodigoBaseElemento = paCodigoBaseElemento;
        decimal dFactor = paFactor;
        decimal dRendimiento = paRendimiento;
        try {
            objDataRowBasesRelaciones = objDataSetBasePrecio.Tables["Bases_Relacion_Elementos"].NewRow();
            objDataRowBasesRelaciones["Codigo_Base_Relacion_Elemento"] = lCodigoBaseRelacionElemento;
            objDataRowBasesRelaciones["Codigo_Base_Relacion_Padre"] = lCodigoBaseRelacionPadre;
            objDataRowBasesRelaciones["Codigo_Base_Elemento"] = lCodigoBaseElemento;
            objDataRowBasesRelaciones["Factor"] = dFactor;
            objDataRowBasesRelaciones["Rendimiento"] = dRendimiento;
            objDataRowBasesRelaciones["Codigo_Base_Precio"] = GetCodigoBasePrecio();
            objDataRowBasesRelaciones["Fecha"] = GetFecha();
            objDataRowBasesRelaciones["Usuario"] = GetUsuario();
            objDataTableBasesRelaciones.Rows.Add(objDataRowBasesRelaciones);
        } catch (Exception ex) {
            Log.LogException(ex, "Error en la carga del elemento");
        }
    }
    
    
    /// <summary>
    /// Adds one element row, with paBaseElemento holding the summary. A duplicate
    /// Codigo_Identificador violates the primary key and is logged rather than stopping the import.
    /// </summary>
    private void CargarElemento(long paCodigoBaseElemento, String paCodigoIdentificador, long paUnidad, String paBaseElemento, decimal paPrecio, DateTime paFechaPrecio, int paTipoConcepto, String paDescripcion,long paCodigoBaseTipoElemento) {
        long lCodigoBaseElemento = paCodigoBaseElemento;
        String sCodigoIdentificador = paCodigoIdentificador;
        long lUnidad = paUnidad;
        String sBaseElemento = paBaseElemento;
        decimal dPrecio = paPrecio;
        DateTime dtFechaPrecio = paFechaPrecio;
        int iTipoConcepto = paTipoConcepto;
        String sDescripcion = paDescripcion;
        long lCodigoBaseTipoElemento = paCodigoBaseTipoElemento;

        try {
            objDataRowBasesElementos = objDataSetBasePrecio.Tables["Bases_Elementos"].NewRow();
            objDataRowBasesElementos["Codigo_Base_Elemento"] = lCodigoBaseElemento;
            objDataRowBasesElementos["Codigo_Identificador"] = sCodigoIdentificador;
            objDataRowBasesElementos["Codigo_Unidad"] = lUnidad;
            objDataRowBasesElementos["Base_Elemento"] = sBaseElemento;
            objDataRowBasesElementos["Precio"] = dPrecio;
            objDataRowBasesElementos["Fecha_Precio"] = dtFechaPrecio;
            objDataRowBasesElementos["TipoConcepto"] = iTipoConcepto;
            objDataRowBasesElementos["Descripcion"] = sDescripcion;
            objDataRowBasesElementos["Codigo_Base_Precio"] = GetCodigoBasePrecio();
            objDataRowBasesElementos["Codigo_Base_Tipo_Elemento"] = lCodigoBaseTipoElemento;
            objDataRowBasesElementos["Fecha"] = GetFecha();
            objDataRowBasesElementos["Usuario"] = GetUsuario();
            objDataTableBasesElementos.Rows.Add(objDataRowBasesElementos);
        } catch (Exception ex) {
            Log.LogException(ex, "Error en la carga del elemento");
        }
    }
    
    /// <summary>
    /// Takes the next internal ID as the price-base code and stores it before building the row.
    /// Every element and relation row copies this value, and CargarBaseDatos inserts by it.
    /// </summary>
    private void CargarBasePrecio() {
        long lCodigoBasePrecio = GetSiguienteNumeroInterno();
        SetCodigoBasePrecio(lCodigoBasePrecio);
        try {
            objDataRowBasesPrecios = objDataSetBasePrecio.Tables["Bases_Precios"].NewRow();
            objDataRowBasesPrecios["Codigo_Base_Precio"] = GetCodigoBasePrecio();
            objDataRowBasesPrecios["Codigo_Identificador"] = GetCodigoIdentificadorBasePrecio();
            objDataRowBasesPrecios["Base_Precio"] = GetBasePrecio();
            objDataRowBasesPrecios["Descripcion"] = GetDescripcionBasePrecio();
            objDataRowBasesPrecios["Fecha"] = GetFecha();
            objDataRowBasesPrecios["Usuario"] = GetUsuario();
            objDataTableBasesPrecios.Rows.Add(objDataRowBasesPrecios);
        } catch (Exception ex) {
            Log.LogException(ex, "Error en la carga del cabezal de la base de precios");
        }
    }
    
    /// <summary>
    /// Builds the three in-memory tables, whose columns match the INSERT statements. Only two
    /// tables get primary keys: the price-base table by its code, for Rows.Find in
    /// bInsertarBasePrecios, and the element table by identifier, for lBuscarCodigoBaseElemento.
    /// The relation table has none, so a shared element can appear in many relation rows.
    /// </summary>
    private void ConstruirDataSetBasePrecio() {
        //Dataset tables
        objDataSetBasePrecio.Tables.Add("Bases_Precios");
        objDataSetBasePrecio.Tables["Bases_Precios"].Columns.Add("Codigo_Base_Precio", typeof(long));
        objDataSetBasePrecio.Tables["Bases_Precios"].Columns.Add("Codigo_Identificador", typeof(String));
        objDataSetBasePrecio.Tables["Bases_Precios"].Columns.Add("Base_Precio", typeof(String));
        objDataSetBasePrecio.Tables["Bases_Precios"].Columns.Add("Descripcion", typeof(String));
        objDataSetBasePrecio.Tables["Bases_Precios"].Columns.Add("Fecha", typeof(DateTime));
        objDataSetBasePrecio.Tables["Bases_Precios"].Columns.Add("Usuario", typeof(String));

        objDataSetBasePrecio.Tables.Add("Bases_Elementos");
        objDataSetBasePrecio.Tables["Bases_Elementos"].Columns.Add("Codigo_Base_Elemento", typeof(long));
        objDataSetBasePrecio.Tables["Bases_Elementos"].Columns.Add("Codigo_Identificador", typeof(String));
        objDataSetBasePrecio.Tables["Bases_Elementos"].Columns.Add("Codigo_Unidad", typeof(long));
        objDataSetBasePrecio.Tables["Bases_Elementos"].Columns.Add("Base_Elemento", typeof(String));
        objDataSetBasePrecio.Tables["Bases_Elementos"].Columns.Add("Precio", typeof(decimal));
        objDataSetBasePrecio.Tables["Bases_Elementos"].Columns.Add("Fecha_Precio", typeof(DateTime));
        objDataSetBasePrecio.Tables["Bases_Elementos"].Columns.Add("TipoConcepto", typeof(int));
        objDataSetBasePrecio.Tables["Bases_Elementos"].Columns.Add("Descripcion", typeof(String));
        objDataSetBasePrecio.Tables["Bases_Elementos"].Columns.Add("Codigo_Base_Precio", typeof(long));
        objDataSetBasePrecio.Tables["Bases_Elementos"].Columns.Add("Codigo_Base_Tipo_Elemento", typeof(long));
        objDataSetBasePrecio.Tables["Bases_Elementos"].Columns.Add("Fecha", typeof(DateTime));
        objDataSetBasePrecio.Tables["Bases_Elementos"].Columns.Add("Usuario", typeof(String));
        
        objDataSetBasePrecio.Tables.Add("Bases_Relacion_Elementos");
        objDataSetBasePrecio.Tables["Bases_Relacion_Elementos"].Columns.Add("Codigo_Base_Relacion_Elemento", typeof(long));
        objDataSetBasePrecio.Tables["Bases_Relacion_Elementos"].Columns.Add("Codigo_Base_Relacion_Padre", typeof(long));
        objDataSetBasePrecio.Tables["Bases_Relacion_Elementos"].Columns.Add("Codigo_Base_Elemento", typeof(long));
        objDataSetBasePrecio.Tables["Bases_Relacion_Elementos"].Columns.Add("Factor", typeof(decimal));
        objDataSetBasePrecio.Tables["Bases_Relacion_Elementos"].Columns.Add("Rendimiento", typeof(decimal));
        objDataSetBasePrecio.Tables["Bases_Relacion_Elementos"].Columns.Add("Codigo_Base_Precio", typeof(long));
        objDataSetBasePrecio.Tables["Bases_Relacion_Elementos"].Columns.Add("Fecha", typeof(DateTime));
        objDataSetBasePrecio.Tables["Bases_Relacion_Elementos"].Columns.Add("Usuario", typeof(String));
        
        //Definiciones
        objDataTableBasesPrecios = objDataSetBasePrecio.Tables["Bases_Precios"];
        objDataTableBasesElementos = objDataSetBasePrecio.Tables["Bases_Elementos"];
        objDataTableBasesRelaciones = objDataSetBasePrecio.Tables["Bases_Relacion_Elementos"];
        
        //Indices.
        DataColumn[] DClavePrimaria1 = new DataColumn[1];
        DClavePrimaria1[0] = objDataTableBasesPrecios.Columns["Codigo_Base_Precio"];
        objDataTableBasesPrecios.PrimaryKey = DClavePrimaria1;
        DataColumn[] DClavePrimaria2 = new DataColumn[1];
        DClavePrimaria2[0] = objDataTableBasesElementos.Columns["Codigo_Identificador"];
        objDataTableBasesElementos.PrimaryKey = DClavePrimaria2;
    }
    
    /// <summary>
    /// Inserts, one statement each, every relation row whose price-base code matches, using the
    /// connection passed in. Values are formatted by that connection's SQL helper. The method
    /// returns true once the loop finishes, and a failing statement throws out to CargarBaseDatos.
    /// </summary>
    private Boolean bInsertarBaseRelaciones(long paCodigoBasePrecio,BBDD objTransaccion) {
        long lCodigoBaseRelacionElemento, lCodigoBaseRelacionPadre, lCodigoBaseElemento, lCodigoBasePrecioAInsertar;
        decimal dFactor = 0, dRendimiento = 0;
        string sSQLNonQuery;
        long lCodigoBasePrecioSolicitado;
        DateTime dtFecha; 
        string sUsuario;
        lCodigoBasePrecioSolicitado = paCodigoBasePrecio;
        Boolean bInsertado = false;
        
        BBDD objBBDD;
        objBBDD = objTransaccion;
        SQL objSQL;
        objSQL = objBBDD.SQL;
        
        foreach (DataRow objDataRowBasesRelacionesAInsertar in objDataTableBasesRelaciones.Rows) {
            lCodigoBasePrecioAInsertar = Convert.ToInt64(objDataRowBasesRelacionesAInsertar["Codigo_Base_Precio"]);
            if (lCodigoBasePrecioSolicitado == lCodigoBasePrecioAInsertar) {
                lCodigoBaseRelacionElemento = Convert.ToInt64(objDataRowBasesRelacionesAInsertar["Codigo_Base_Relacion_Elemento"]);
                lCodigoBaseRelacionPadre = Convert.ToInt64(objDataRowBasesRelacionesAInsertar["Codigo_Base_Relacion_Padre"]);
                lCodigoBaseElemento = Convert.ToInt64(objDataRowBasesRelacionesAInsertar["Codigo_Base_Elemento"]);
                dFactor = Convert.ToDecimal(objDataRowBasesRelacionesAInsertar["Factor"]);
                dRendimiento = Convert.ToDecimal(objDataRowBasesRelacionesAInsertar["Rendimiento"]);
                dtFecha = Convert.ToDateTime(objDataRowBasesRelacionesAInsertar["Fecha"]);
                sUsuario = Convert.ToString(objDataRowBasesRelacionesAInsertar["Usuario"]);
                sSQLNonQuery = "INSERT INTO NET12BASESRELACIONESELEMENTOS ";
                sSQLNonQuery += "( CODIGO_BASE_RELACION_ELEMENTO, CODIGO_BASE_RELACION_PADRE, CODIGO_BASE_ELEMENTO, FACTOR, RENDIMIENTO, CODIGO_BASE_PRECIO, FECHA, USUARIO )";
                sSQLNonQuery += " VALUES ( ";
                sSQLNonQuery += objSQL.TratarNumeroNonQuery(lCodigoBaseRelacionElemento) + ", ";
                sSQLNonQuery += objSQL.TratarNumeroNonQuery(lCodigoBaseRelacionPadre) + ", ";
                sSQLNonQuery += objSQL.TratarNumeroNonQuery(lCodigoBaseElemento) + ", ";
                sSQLNonQuery += objSQL.TratarNumeroNonQuery(dFactor) + ", ";
                sSQLNonQuery += objSQL.TratarNumeroNonQuery(dRendimiento) + ", ";
                sSQLNonQuery += objSQL.TratarNumeroNonQuery(lCodigoBasePrecioSolicitado) + ", ";
                sSQLNonQuery += objSQL.TratarFecha(dtFecha) + ", ";
                sSQLNonQuery += objSQL.TratarCadena(sUsuario) + " )";
                objBBDD.ExecuteNonQuery(sSQLNonQuery);
            }
        }
        bInsertado = true;
        return bInsertado;
    }
    
    /// <summary>
    /// Follows the same pattern for element rows; the type code is read through an int conversion
    /// before formatting.
    /// </summary>
    private Boolean bInsertarBaseElementos(long paCodigoBasePrecio,BBDD objTransaccion) {
        long lCodigoBaseElemento, lUnidad, lCodigoBasePrecioAInsertar;
        string sCodigoIdentificador, sBaseElemento, sDescripcion;
        decimal dPrecio;
        DateTime dtFechaPrecio;
        int iTipoConcepto; 
        long lCodigoBasePrecio = paCodigoBasePrecio;
        int iCodigoBaseTipoElemento;
        DateTime dtFecha;
        string sUsuario;
        Boolean bInsertado = false;

        BBDD objBBDD;
        objBBDD = objTransaccion;
        SQL objSQL;
        objSQL = objBBDD.SQL;

        string sSQLNonQuery;
        foreach (DataRow objDataRowBaseElementosAInsertar in objDataTableBasesElementos.Rows) {
            lCodigoBasePrecioAInsertar = Convert.ToInt64(objDataRowBaseElementosAInsertar["Codigo_Base_Precio"]);
            if (lCodigoBasePrecio == lCodigoBasePrecioAInsertar) {
                lCodigoBaseElemento = Convert.ToInt64(objDataRowBaseElementosAInsertar["Codigo_Base_Elemento"]);
                sCodigoIdentificador = Convert.ToString(objDataRowBaseElementosAInsertar["Codigo_Identificador"]);
                lUnidad = Convert.ToInt64(objDataRowBaseElementosAInsertar["Codigo_Unidad"]);
                sBaseElemento = Convert.ToString(objDataRowBaseElementosAInsertar["Base_Elemento"]);
                dPrecio = Convert.ToDecimal(objDataRowBaseElementosAInsertar["Precio"]);
                dtFechaPrecio = Convert.ToDateTime(objDataRowBaseElementosAInsertar["Fecha_Precio"]);
                iTipoConcepto = Convert.ToInt32(objDataRowBaseElementosAInsertar["TipoConcepto"]);
                sDescripcion = Convert.ToString(objDataRowBaseElementosAInsertar["Descripcion"]);
                iCodigoBaseTipoElemento = Convert.ToInt32(objDataRowBaseElementosAInsertar["Codigo_Base_Tipo_Elemento"]);
                dtFecha = Convert.ToDateTime(objDataRowBaseElementosAInsertar["Fecha"]);
                sUsuario = Convert.ToString(objDataRowBaseElementosAInsertar["Usuario"]);
                sSQLNonQuery = "INSERT INTO NET12BASESELEMENTOS ";
                sSQLNonQuery += "( CODIGO_BASE_ELEMENTO, CODIGO_IDENTIFICADOR, CODIGO_UNIDAD, BASE_ELEMENTO, PRECIO, FECHA_PRECIO, TIPO_CONCEPTO, DESCRIPCION,CODIGO_BASE_PRECIO, CODIGO_BASE_TIPO_ELEMENTO, FECHA, USUARIO )";
                sSQLNonQuery += " VALUES ( ";
                sSQLNonQuery += objSQL.TratarNumeroNonQuery(lCodigoBaseElemento) + ", ";
                sSQLNonQuery += objSQL.TratarCadena(sCodigoIdentificador) + ", ";
                sSQLNonQuery += objSQL.TratarNumeroNonQuery(lUnidad) + ", ";
                sSQLNonQuery += objSQL.TratarCadena(sBaseElemento) + ", ";
                sSQLNonQuery += objSQL.TratarNumeroNonQuery(dPrecio) + ", ";
                sSQLNonQuery += objSQL.TratarFecha(dtFechaPrecio) + ", ";
                sSQLNonQuery += objSQL.TratarNumeroNonQuery(iTipoConcepto) + ", ";
                sSQLNonQuery += objSQL.TratarCadena(sDescripcion) + ", ";
                sSQLNonQuery += objSQL.TratarNumeroNonQuery(lCodigoBasePrecio) + ", ";
                sSQLNonQuery += objSQL.TratarNumeroNonQuery(iCodigoBaseTipoElemento) + ", ";
                sSQLNonQuery += objSQL.TratarFecha(dtFecha) + ", ";
                sSQLNonQuery += objSQL.TratarCadena(sUsuario) + " )";
                objBBDD.ExecuteNonQuery(sSQLNonQuery);
            }
        }
        bInsertado = true;
        return bInsertado;
    }
    
    /// <summary>
    /// Inserts the single header row, found through the primary key on Codigo_Base_Precio.
    /// </summary>
    private Boolean bInsertarBasePrecios(long paCodigoBasePrecio, BBDD objTransaccion) {
        long lCodigoBasePrecio;
        String sCodigoIdentificador;
        String sBasePrecio;
        String sDescripcion;
        DateTime dtFecha;
        String sUsuario;
        lCodigoBasePrecio = paCodigoBasePrecio;
        Boolean bInsertado = false;
        
        BBDD objBBDD;
        objBBDD = objTransaccion;
        
        SQL objSQL;
        objSQL = objBBDD.SQL;
        
        objDataRowBasesPrecios = objDataTableBasesPrecios.Rows.Find(lCodigoBasePrecio);
        sCodigoIdentificador = Convert.ToString(objDataRowBasesPrecios["Codigo_Identificador"]);
        sBasePrecio = Convert.ToString(objDataRowBasesPrecios["Base_Precio"]);
        sDescripcion = Convert.ToString(objDataRowBasesPrecios["Descripcion"]);
        dtFecha = Convert.ToDateTime(objDataRowBasesPrecios["Fecha"]);
        sUsuario = Convert.ToString(objDataRowBasesPrecios["Usuario"]);
        string sSQLNonQuery;
        sSQLNonQuery = "INSERT INTO NET12BASESPRECIOS ( CODIGO_BASE_PRECIO, CODIGO_IDENTIFICADOR, BASE_PRECIO, DESCRIPCION, FECHA, USUARIO )";
        sSQLNonQuery += " VALUES ( ";
        sSQLNonQuery += objSQL.TratarNumeroNonQuery(lCodigoBasePrecio) + ", ";
        sSQLNonQuery += objSQL.TratarCadena(sCodigoIdentificador) + ", ";
        sSQLNonQuery += objSQL.TratarCadena(sBasePrecio) + ", ";
        sSQLNonQuery += objSQL.TratarCadena(sDescripcion) + ", ";
        sSQLNonQuery += objSQL.TratarFecha(dtFecha) + ", ";
        sSQLNonQuery += objSQL.TratarCadena(sUsuario) + " )";
        objBBDD.ExecuteNonQuery(sSQLNonQuery);
        bInsertado = true;
        return bInsertado;
    }
    
    /// <summary>
    /// Inserts header, elements and relations in that order inside one transaction on the instance
    /// connection, committing only after all three. Each helper returns true whenever it finishes,
    /// so in practice a rollback comes from the catch, which rolls back and logs any exception a
    /// statement throws.
    /// </summary>
    public void CargarBaseDatos() {
        Boolean bInsertadoBasePrecios;
        Boolean bInsertadoBaseElementos;
        Boolean bInsertadoBaseRelaciones;
            try {
                objBBDD.beginTransaction();
                //Base de Precios y Elementos
                long lCodigoBasePrecio = GetCodigoBasePrecio();
                bInsertadoBasePrecios = bInsertarBasePrecios(lCodigoBasePrecio, objBBDD);
                if (bInsertadoBasePrecios) {
                    bInsertadoBaseElementos = bInsertarBaseElementos(lCodigoBasePrecio, objBBDD);
                    if (bInsertadoBaseElementos) {
                        bInsertadoBaseRelaciones = bInsertarBaseRelaciones(lCodigoBasePrecio, objBBDD);
                        if (bInsertadoBaseRelaciones) {
                            objBBDD.commitTransaction();
                            Log.LogFormateado("Carga Total exitosa en Base de Datos");
                        } else {
                            objBBDD.rollbackTransaction();
                            Log.LogFormateado("Rollback: Fallo en Insertar Relaciones");
                        }
                    } else {
                        objBBDD.rollbackTransaction();
                        Log.LogFormateado("Rollback: Fallo en Insertar Elementos");
                    }
                } else {
                    objBBDD.rollbackTransaction();
                    Log.LogFormateado("Rollback: Fallo en Insertar Base Precio");
                }
            } catch (Exception ex) {
                objBBDD.rollbackTransaction();
                Log.LogException(ex);
            }
    }
    
    
    /// <summary>
    /// Writes one stored price base to a new file. The code is saved first so the queries can read
    /// it. If the file already exists it is left untouched and nothing is written. Records go out
    /// in the order V, K, C, D, T before the stream is closed. Data comes from the connection
    /// passed in, while unit and type names come from the lookups loaded by the constructor.
    /// </summary>
    public void ExportarBasePrecios(BBDD paobjBBDD, long paCodigoBasePrecio, String paFicheroExportacion) {
        String sFichero;
        BBDD objBBDD;
        long lCodigoBasePrecio;
        DataSet objDataSetExportar;
        sFichero = paFicheroExportacion;
        lCodigoBasePrecio = paCodigoBasePrecio;
        objBBDD = paobjBBDD;
        SetCodigoBasePrecio(lCodigoBasePrecio);
        if (bNoExistirFichero(sFichero)) {
            AbrirFicheroEscritura(sFichero);
            objDataSetExportar = CargarDatos(objBBDD);
            EscribirRegistros(objBBDD,objDataSetExportar);
            CerrarFichero();
        }
    }
    
    /// <summary>
    /// Uses a fixed record order; D records are read by direct queries rather than from the
    /// DataSet.
    /// </summary>
    private void EscribirRegistros(BBDD paobjBBDD,DataSet paobjDataSetExportar) {
        BBDD objBBDD = paobjBBDD;
        DataTable objDataTableRegistrosBC = paobjDataSetExportar.Tables["REGISTROV"];
        DataTable objDataTableRegistrosC = paobjDataSetExportar.Tables["REGISTROSC"];
        DataTable objDataTableRegistrosT = paobjDataSetExportar.Tables["REGISTROST"];
        
        EscribirRegistroV(objDataTableRegistrosBC);
        EscribirRegistroK();
        EscribirRegistrosC(objDataTableRegistrosC);
        EscribirRegistrosD(objBBDD);
        EscribirRegistrosT(objDataTableRegistrosT);
    }
    
    /// <summary>
    /// Writes the V header line, using today's date as a two-digit day, a two-digit month and a
    /// four-digit year, zero-padded. The fields are the price-base name, a format marker with the
    /// date after a backslash, a program name, two empty subfields, a charset label and the
    /// description. If no row exists, the error is logged and no V line is written.
    /// </summary>
    private void EscribirRegistroV(DataTable paobjDataTableRegistroV) {
        String sTipo;
        String sBasePrecio;
        String sTexto1;
        String sFecha;
        String sProgramaOrigen;
        String sTexto2;
        String sTexto3;
        String sPropiedadIntelectual;
        String sDescripcion;
        DataRow objDataRow;
        String sDia, sMes, sAnyo;
        sTexto1 = "FIEBDC-3/2004";
        sTexto2 = "VELVORIA";
        sTexto3 = "";
        String sTexto4 = "";
        sPropiedadIntelectual = "ANSI";
        
        DateTime Hoy;
        Hoy = DateTime.Now;
        int Dia;
        Dia = Hoy.Day;
        sDia = Dia.ToString();
        if (sDia.Length == 1) {
            sDia = "0" + sDia;
        }
        
        DateTime Mes;
        Mes = DateTime.Now;
        int M;
        M = Mes.Month;
        sMes = M.ToString();
        if (sMes.Length == 1) {
            sMes = "0" + sMes;
        }
        sAnyo = DateTime.Now.Year.ToString();
        
        sFecha = sDia + sMes + sAnyo;
        
        try {
            objDataRow = paobjDataTableRegistroV.Rows[0];
            sBasePrecio = Convert.ToString(objDataRow["BASE_PRECIO"]);
            sDescripcion = Convert.ToString(objDataRow["DESCRIPCION"]);
            String sRegistro;
            sRegistro = "~V|";
            sRegistro += sBasePrecio + "|";
            sRegistro += sTexto1 + "\\";
            sRegistro += sFecha + "|";
            sRegistro += sTexto2 + "|";
            sRegistro += sTexto3 + "\\";
            sRegistro += sTexto4 + "|";
            sRegistro += sPropiedadIntelectual + "|";
            sRegistro += sDescripcion + "|";
            EscribirFicheroLinea(sRegistro);
        } catch {
            Log.LogFormateado("No existe el registro V");
        }
    }
    
    /// <summary>
    /// Writes a fixed K line whose content does not depend on the data.
    /// </summary>
    private void EscribirRegistroK() {
        string sRegistro = "~K|0\\2\\2\\3\\2\\2\\2\\2\\EUR\\|3\\0\\0\\0\\16\\|2\\2\\0\\-6\\3\\-6\\2\\2\\2\\-6\\2\\2\\EUR\\||";
        EscribirFicheroLinea(sRegistro);
    }
    /// <summary>
    /// Writes one C line per element. Each line has the code with '#' or '##' added by type, the
    /// unit name and the summary. Then come the price and the price date, each followed by '\', and
    /// finally the concept type. The date is formatted ddMMyyyy with the invariant culture. Decimal
    /// and DateTime ToString never return empty text, so the else branches are the ones taken.
    /// </summary>
    private void EscribirRegistrosC(DataTable paobjDataTableRegistrosC) {
        String sRegistro = "";
        String sCodigoIdentificador = "";
        long lCodigoBaseTipoElemento, lUnidad;
        String sUnidad = "";
        String sBaseElemento = "";
        String sPrecio = "";
        String sFechaPrecio = "";
        String sTipoConcepto = "";
        foreach (DataRow objDataRow in paobjDataTableRegistrosC.Rows) {
            sCodigoIdentificador = Convert.ToString(objDataRow["Codigo_Identificador"]);
            lCodigoBaseTipoElemento = Convert.ToInt64(objDataRow["Codigo_Base_Tipo_Elemento"]);
            sCodigoIdentificador = sCompletarIdentificadorFamilias(lCodigoBaseTipoElemento,sCodigoIdentificador);
            lUnidad = Convert.ToInt64(objDataRow["Codigo_Unidad"]);
            sUnidad = GetUnidad(lUnidad);
            sBaseElemento = Convert.ToString(objDataRow["Base_Elemento"]);
            sPrecio = Convert.ToDecimal(objDataRow["Precio"]).ToString();
            sFechaPrecio = Convert.ToDateTime(objDataRow["Fecha_Precio"]).ToString("ddMMyyyy", CultureInfo.InvariantCulture);
            // Column names here are those of the query in CargarDatos, not of the import DataSet.
            sTipoConcepto = Convert.ToInt32(objDataRow["Tipo_Concepto"]).ToString();
            sRegistro = "~C|" + sCodigoIdentificador + "|";
            sRegistro += sUnidad + "|";
            sRegistro += sBaseElemento + "|";
            if (sPrecio.Equals("")) {
                sRegistro += "|";
            } else {
                sRegistro += sPrecio + "\\|";
            }
            if (sFechaPrecio.Equals("")) {
                sRegistro += "|";
            } else {
                sRegistro += sFechaPrecio + "\\|";
            }
            sRegistro += sTipoConcepto + "|";
            EscribirFicheroLinea(sRegistro);
        }
    }
    
    /// <summary>
    /// Appends '##' for BASEPRECIO elements and '#' for FAMILIA ones, so a stored "OBRA" of type
    /// BASEPRECIO is written as "OBRA##". Other types are returned unchanged.
    /// </summary>
    private String sCompletarIdentificadorFamilias(long paCodigoBaseTipoElemento, String paCodigoIdentificador) {
        long lCodigoBaseTipoElemento = paCodigoBaseTipoElemento;
        long lCodigoBaseTipoElementoBasePrecio = GetCodigoBaseTipoElemento("BASEPRECIO");
        long lCodigoBaseTipoElementoFamilia = GetCodigoBaseTipoElemento("FAMILIA");
        String sCodigoIdentificador = paCodigoIdentificador;
        if (lCodigoBaseTipoElemento == lCodigoBaseTipoElementoBasePrecio) sCodigoIdentificador += "##";
        if (lCodigoBaseTipoElemento == lCodigoBaseTipoElementoFamilia) sCodigoIdentificador += "#";
        return sCodigoIdentificador;
    }
    
    /// <summary>
    /// Finds the root relation, the one with parent 0 for this price base, and starts the recursive
    /// D output from it. Any error, including a missing root row, is logged and no D lines are
    /// written.
    /// </summary>
    private void EscribirRegistrosD(BBDD paobjBBDD) {
        BBDD objBBDD = paobjBBDD;
        String sSQLElementoRaiz = "SELECT codigo_identificador, codigo_base_relacion_elemento FROM net12baseselementos e, NET12BASESRELACIONESELEMENTOS re WHERE  re.codigo_base_relacion_padre = 0 AND re.codigo_base_elemento = e.codigo_base_elemento AND re.codigo_base_precio = " + GetCodigoBasePrecio().ToString();
        String sCodigoIdentificadorPadre;
        long lBaseRelacionElemento;
        DataTable dtRaiz = new DataTable();
        try {
            objBBDD.CargarDataTable(dtRaiz,sSQLElementoRaiz,"REGISTROINICIALD");
            DataRow objDataRowRaiz = dtRaiz.Rows[0];
            sCodigoIdentificadorPadre = Convert.ToString(objDataRowRaiz["CODIGO_IDENTIFICADOR"]);
            lBaseRelacionElemento = Convert.ToInt64(objDataRowRaiz["CODIGO_BASE_RELACION_ELEMENTO"]);
            EscribirRegistrosHijosD(objBBDD,sCodigoIdentificadorPadre,lBaseRelacionElemento);
        } catch (Exception ex) {
            Log.LogFormateado("Error en Paso Base de Descompuestos");
            Log.LogException(ex," ¿ Error Detectado ?");
        }
    }
    
    /// <summary>
    /// Writes one D line for the children of a relation, each child as code\factor\rendimiento\
    /// using the decimals' text. Children that are not unit elements are recursed into before this
    /// parent's line is written, so deeper D lines come earlier in the file. If A has factor 2 and
    /// rendimiento 1 and B has 1 and 3, the line is ~D|P|A\2\1\B\1\3\|. A relation with no children
    /// writes nothing.
    /// </summary>
    private void EscribirRegistrosHijosD(BBDD paobjBBDD, String paCodigoIdentificadorPadre, long paCodigoBaseRelacionElemento) {
        BBDD objBBDD = paobjBBDD;
        long lCodigoBaseRelacionElemento = paCodigoBaseRelacionElemento;
        string sCodigoIdentificadorPadre = paCodigoIdentificadorPadre;
        String sCodigoIdentificador;
        String sFactor;
        String sRendimiento, sRegistro = "";
        long lCodigoBaseTipoElemento = 0;
        long lContador = 0;
        string sSQLElementosHijos = "SELECT eh.codigo_identificador, re.factor, re.rendimiento, eh.codigo_base_tipo_elemento, re.codigo_base_relacion_elemento FROM NET12BASESRELACIONESELEMENTOS re, net12baseselementos eh WHERE re.codigo_base_elemento = eh.codigo_base_elemento AND re.codigo_base_relacion_padre = " + lCodigoBaseRelacionElemento.ToString();
        DataTable dtElementosHijos = new DataTable();
        objBBDD.CargarDataTable(dtElementosHijos,sSQLElementosHijos,"RELACIONES");
        foreach (DataRow drElementosHijos in dtElementosHijos.Rows) {
            sCodigoIdentificador = Convert.ToString(drElementosHijos["Codigo_Identificador"]);
            sFactor = Convert.ToDecimal(drElementosHijos["Factor"]).ToString();
            sRendimiento = Convert.ToDecimal(drElementosHijos["Rendimiento"]).ToString();
            // The variable that held the parent's relation ID is overwritten with the child's,
            // which is the value the recursion needs; the query has already used the parent's.
            lCodigoBaseRelacionElemento = Convert.ToInt64(drElementosHijos["Codigo_Base_Relacion_Elemento"]);
            lCodigoBaseTipoElemento = Convert.ToInt64(drElementosHijos["Codigo_Base_Tipo_Elemento"]);
            // The first child opens the line with the parent code; later children only append
            // their triples.
            if (lContador == 0) {
                sRegistro = "~D|";
                sRegistro += sCodigoIdentificadorPadre + "|";
                sRegistro += sCodigoIdentificador + "\\";
                sRegistro += sFactor + "\\";
                sRegistro += sRendimiento + "\\";
                ++lContador;
            } else {
                sRegistro += sCodigoIdentificador + "\\";
                sRegistro += sFactor + "\\";
                sRegistro += sRendimiento + "\\";
            }
            if (!bEsUnitario(lCodigoBaseTipoElemento)) {
                EscribirRegistrosHijosD(objBBDD,sCodigoIdentificador,lCodigoBaseRelacionElemento);
            }
        }
        if (!sRegistro.Equals("")) {
            sRegistro += "|";
            EscribirFicheroLinea(sRegistro);
        }
    }
    
    /// <summary>
    /// Compares against the UNITARIO code from the lookup; unit elements are not searched for
    /// children.
    /// </summary>
    private Boolean bEsUnitario(long paCodigoBaseTipoElemento) {
        Boolean bUnitario = false;
        if (paCodigoBaseTipoElemento == GetCodigoBaseTipoElemento("UNITARIO")) bUnitario = true;
        return bUnitario;
    }
    
    /// <summary>
    /// Writes one T line per element with a non-empty description; the query already drops NULLs,
    /// and this check skips empty text.
    /// </summary>
    private void EscribirRegistrosT(DataTable paobjDataTableRegistrosT) {
        String sRegistro = "";
        String sCodigoIdentificador = "";
        String sDescripcion = "";
        foreach (DataRow drT in paobjDataTableRegistrosT.Rows) {
            sCodigoIdentificador = Convert.ToString(drT["Codigo_Identificador"]);
            sDescripcion = Convert.ToString(drT["Descripcion"]);
            if (!sDescripcion.Equals("")) {
                sRegistro = "~T|" + sCodigoIdentificador.ToString() + "|" + sDescripcion.ToString() + "|";
                EscribirFicheroLinea(sRegistro);
            }
        }
    }
    
    /// <summary>
    /// Loads the three result sets the writers need, each filtered by the stored price-base code.
    /// EscribirRegistros reads the tables by the names passed here: REGISTROV, REGISTROSC and
    /// REGISTROST.
    /// </summary>
    private DataSet CargarDatos(BBDD objBBDD) {
        long lCodigoBasePrecio = GetCodigoBasePrecio();
        DataSet objDataSet = new DataSet();
        string sSQLRegistroV = 
        "SELECT Base_Precio, Descripcion " + 
        "FROM Net12BasesPrecios " + 
        "WHERE Codigo_Base_Precio = " + lCodigoBasePrecio.ToString();
        
        
        string sSQLRegistrosC = 
        "SELECT Codigo_Identificador, Base_Elemento, Precio, Fecha_Precio, Tipo_Concepto, Codigo_Unidad, Codigo_Base_Tipo_Elemento " +  
        "FROM Net12BasesElementos " + 
        "WHERE Codigo_Base_Precio = " + lCodigoBasePrecio.ToString();
        
        
        string sSQLRegistrosT = 
        "SELECT Codigo_Identificador, Descripcion " + 
        "FROM Net12BasesElementos " + 
        "WHERE descripcion IS NOT NULL " + 
        "AND Codigo_Base_Precio = " + lCodigoBasePrecio.ToString();
        
        DataTable dtRegistroBC = new DataTable();
        objBBDD.CargarDataTable(dtRegistroBC,sSQLRegistroV,"REGISTROV");
        DataTable dtRegistrosC = new DataTable();
        objBBDD.CargarDataTable(dtRegistrosC,sSQLRegistrosC,"REGISTROSC");
        DataTable dtRegistrosT = new DataTable();
        objBBDD.CargarDataTable(dtRegistrosT,sSQLRegistrosT,"REGISTROST");
        
        objDataSet.Tables.Add(dtRegistroBC);
        objDataSet.Tables.Add(dtRegistrosC);
        objDataSet.Tables.Add(dtRegistrosT);
        
        return objDataSet;
        
    }
    
    /// <summary>
    /// FileMode.Create would replace an existing file, but ExportarBasePrecios only calls this
    /// after bNoExistirFichero confirms the path is free.
    /// </summary>
    private void AbrirFicheroEscritura(String paNombreFichero) {
        objFileStreamBC3 = new FileStream(paNombreFichero, FileMode.Create);
    }

    /// <summary>
    /// Appends CRLF and writes each char as its low byte, the reverse of the byte-to-char widening
    /// in LeerRegistrosFichero.
    /// </summary>
    private void EscribirFicheroLinea(String paLinea) {
        String sLinea = paLinea;
        char cCaracter;
        byte bCaracterAByte;
        sLinea += "\r\n";
        char[] cCadena = sLinea.ToCharArray();
        int iTamagnoLinea = cCadena.Length;
        for (int i = 0; i < iTamagnoLinea; i++) {
            cCaracter = cCadena[i];
            bCaracterAByte = (byte)cCaracter;
            objFileStreamBC3.WriteByte(bCaracterAByte);
        }
    }
    
    /// <summary>
    /// Returns true when the path is free; an existing file triggers a message box and a log entry
    /// and returns false.
    /// </summary>
    private Boolean bNoExistirFichero(String paFichero) {
        Boolean bNoExiste = true;
        if (File.Exists(paFichero) == true) {
            MessageBox.Show("No se ha podido crear el fichero '" + paFichero + "'","Fichero ya existente");
            Log.LogFormateado("No se creó el fichero " + paFichero, "No se inició el proceso de escritura");
            bNoExiste = false;
        }
        return bNoExiste;
    }
    
    
}
}
