/*
 * Reads a BC3 budget file into an in-memory DataSet and writes such a DataSet into database
 * tables. LeerFichero first loads every '~'-delimited record into objHashtable under the key
 * 'TYPE|CODE' and notes the version record and the code ending in '##'. It then walks down from
 * that work code through the 'D' records: chapters recurse through their subchapters, items load
 * their measurements and their components, and percentage items are queued and priced only after
 * every chapter has been read. EscrituraBC3Presupuestos and EscrituraBC3BDD take the resulting
 * tables and insert rows through objTransaccion, checking for an existing row before most inserts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using GarlaVan;
using VelvoRia.SQLOrathor.EstructuraLogica;
using ORATHOR.Comunicacion;
using BrariTor;
using ORATHOR;



namespace ORATHOR.ModuloPresupuestosObra
{

    
    /// <summary>
    /// Esta clase realiza la lectura de un archivo .bc3
    /// </summary>
    public class LogicaBC3
    {
        #region Variables Privadas

        #region Tabla hash de registros

        //TIPO|COD como clave
        Hashtable objHashtable = new Hashtable();

        #endregion

        #region DataSet

        //DataSet
        DataSet objDataSetObra;

        //DataRows
        DataRow objDataRowObra;
        /// <summary>
        /// Shared slot for the chapter row being filled. CargarInformacionCapitulo replaces it for
        /// every subchapter and then puts the subchapter's own row back. So after each recursive
        /// call it points at the row whose PrecioCapitulo is read next, and any new use of this
        /// field inside the recursion must keep that hand-back.
        /// </summary>
        DataRow objDataRowCapitulo;
        /// <summary>
        /// Row of the chapter-level item currently being loaded. The chapter loop creates it and
        /// passes the same object into CargarInformacionDescompuesto as objDataRowDescompActual,
        /// which adds it to the Descompuestos table.
        /// </summary>
        DataRow objDataRowDescompuesto;


        #endregion

        /// <summary>
        /// Holds the single backslash that separates sub-fields inside a BC3 field, as in
        /// CODE\FACTOR\RENDIMIENTO\, PRICE\... or FORMAT\DATE. Every Split on acCharSeparador[0]
        /// and the counting in Obtener_Registros depend on this being the backslash set in the
        /// constructor.
        /// </summary>
        char[] acCharSeparador;

        //Ha habido algún error en la lectura?
        public bool bErrorLectura;

        //Nombre del fichero que se está leyendo; lo usaremos para los mensajes.
        private string sNombreFichero;


        #region Variables de control de codigos de capítulos

        //Nos indica el nivel en la que estamos
        int iNivelCapitulo;

        //Obtiene la información de cada nivel.
        int[] aInfoNiveles = new int[5];

        char[] aSeparadorNiveles = new char[1];

        //Obra en formato bc3
        string sCodObraBC3 = "";

        //Versión del bc3 (versión de obra)
        string sVersionBC3 = "";

        //Contador de capítulos cuando se importa a una BBDD
        int iContadorCapitulos;

        #endregion

        #region Variables Propiedades

        //Obra
        private string sCodigoObra;

        //Presupuesto
        private string sCodigoPresupuesto;

        //Guardaremos los datos iniciales
        private bool bDatosInicialesGuardados = false;

        // BBDD: Indica si la lectura se importa a una BBDD
        bool bBBDD;

        // BBDD: Código de la BBDD a la que se corresponde el archivo bc3
        string sCodBBDD;

        //Fecha de la Medición para la certificación
        string sFechaMedCert;

        //Número de la medición de certificación
        string sNumCert;

        //Fecha de Medición para la producción
        string sFechaMedProd;

        // Variable para Costos / Ventas
        char cCostosVentas;
        #endregion

        //Listado con la lista de porcentajes de la obra
        System.Collections.ArrayList objArrayListPorcentajes = new System.Collections.ArrayList();
        
        //Número de decimales con los que se tratan los importes de la obra.
        private int iNumDecimales = 3;

        /// <summary>
        /// Connection on which every count query and insert of the export methods runs, and which
        /// DestruirPresupuesto passes on; the reading path never uses it, and SQL values are mostly
        /// formatted through the main connection's SQL helper instead.
        /// </summary>
        private Zalvovex.BasesDatos.BBDD objTransaccion;

        #endregion

        #region Constructor

        /// <summary>
        /// Inicializa los parámetros de la clase.
        /// </summary>
        /// <param name="sCodObra"></param>
        /// <param name="sCodPresu"></param>
        /// <param name="objTransaccion"></param>
        public LogicaBC3( string sCodObra, string sCodPresu, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            // The DataSet has to exist before any read because InicializarLectura clears it at the
            // start of every LeerFichero call, and the loaders address its tables by the fixed
            // names created there.
            ConstruirDataSet();

#region Inicializar Variables

            // A one-element array rather than a plain char so it can also be passed to IndexOfAny
            // when a chapter code is cut at its first backslash.
            acCharSeparador = new char[1];
            acCharSeparador[0] = '\\';

            // The work and budget codes are stamped on every chapter, item, component and
            // measurement row the reader creates.
            sCodigoObra = sCodObra;

            sCodigoPresupuesto = sCodPresu;

            // Longer codes are cut, for example 'OBRA123' becomes 'OBRA1' and a 12-character
            // budget code keeps its first 10 characters. EscrituraBC3Presupuestos applies the same
            // cuts to the codes it reads back from the first chapter row.
            if (sCodigoObra.Length > 5)
            {
                sCodigoObra = sCodigoObra.Substring(0, 5);
            }
            if (sCodigoPresupuesto.Length > 10)
            {
                sCodigoPresupuesto = sCodigoPresupuesto.Substring(0, 10);
            }

            // Si no indicamos eso el código se quedará vacío.
            sCodBBDD = "";
            // The three measurement fields start empty and change only through their setters.
            sFechaMedCert = "";
            sNumCert = "";
            sFechaMedProd = "";

            // Kept for the export methods and DestruirPresupuesto; reading a file never touches
            // it.
            this.objTransaccion = objTransaccion;

#endregion
            // Sequential chapter counter used only when SetCodBBDD has switched on bBBDD; starting
            // at 1 means the first chapter read in that mode gets the code '1'.
            iContadorCapitulos = 1;
  
  
            // Hierarchical two-digit-per-level chapter codes are the default until SetCodBBDD is
            // called.
            bBBDD = false;
        }

        // BBDD - Obtener el Código de la BBDD
        public void SetCodBBDD(string s)
        {
            // Keeps at most 15 characters, so a 20-character code keeps its first 15. It also
            // switches ConvertirCodRealCapitulo to plain sequential numbers, so it has to be
            // called before LeerFichero for the chapter codes to be built in that mode.
            if (s.Length <= 15)
            {
                sCodBBDD = s;
            }
            else
            {
                sCodBBDD = s.Substring(0, 15);
            }
            
            // From here on every chapter read gets the next value of iContadorCapitulos instead of
            // a level-based code.
            bBBDD = true;
        }

        /// <summary>
        /// These three setters store the string exactly as given, with no format or length check.
        /// </summary>
        public void SetFechaMedCert(string s)
        {
            sFechaMedCert = s;
        }

        public void SetNumCert(string s)
        {
            sNumCert = s;
        }

        public void SetFechaMedProd(string s)
        {
            sFechaMedProd = s;
        }


        
        /// <summary>
        /// Esta función lo que realiza es la creación del DataSet que almacenará la obra temporal.
        /// Dentro de este Set habrá un dataTable para cada tipo de información que leeremos de la obra.
        /// </summary>
        private void ConstruirDataSet()
        {
            // One table per kind of BC3 data. The loaders fill rows by these exact column names,
            // so renaming a column here means changing every row assignment and every export
            // statement that reads it.
            objDataSetObra = new DataSet();

#region Creación del DataTable = Obra

            // Header of the work, built from the work's 'C' record and the long text of its 'T'
            // record.
            objDataSetObra.Tables.Add("Obra");

            //Añadimos los DataColumn
            objDataSetObra.Tables["Obra"].Columns.Add("CodigoObra", typeof(string));
            objDataSetObra.Tables["Obra"].Columns.Add("IdentificadorObra", typeof(string));
            objDataSetObra.Tables["Obra"].Columns.Add("ResumenObra", typeof(string));
            objDataSetObra.Tables["Obra"].Columns.Add("PrecioObra", typeof(double));
            objDataSetObra.Tables["Obra"].Columns.Add("FechaObra", typeof(DateTime));

            // Filled from field [2] of the work's 'T' record when that record exists.
            objDataSetObra.Tables["Obra"].Columns.Add("DescripcionObra", typeof(string));
#endregion

#region Creación del DataTable = Capitulos

            // Only leaf chapters get a row here. A chapter with subchapters passes its price up to
            // its parent but is never stored.
            objDataSetObra.Tables.Add("Capitulos");

            //Añadimos los DataColumn
            objDataSetObra.Tables["Capitulos"].Columns.Add("CodigoObra", typeof(string));
            objDataSetObra.Tables["Capitulos"].Columns.Add("CodigoPresupuesto", typeof(string));
            // CodigoRealCapitulo keeps the code from the file without its trailing '#'.
            // CodigoCapitulo is the code generated by ConvertirCodRealCapitulo, and the chapter
            // export writes both, the generated one as CapCod and CCod and the file one as ACod.
            objDataSetObra.Tables["Capitulos"].Columns.Add("CodigoRealCapitulo", typeof(string));
            objDataSetObra.Tables["Capitulos"].Columns.Add("CodigoCapitulo", typeof(string));
            // Set only for subchapters, again without the trailing '#'; top chapters leave it
            // null.
            objDataSetObra.Tables["Capitulos"].Columns.Add("CodigoCapituloPadre", typeof(string));
            objDataSetObra.Tables["Capitulos"].Columns.Add("ResumenCapitulo", typeof(string));
            objDataSetObra.Tables["Capitulos"].Columns.Add("PrecioCapitulo", typeof(double));
            objDataSetObra.Tables["Capitulos"].Columns.Add("FechaCapitulo", typeof(DateTime));
            objDataSetObra.Tables["Capitulos"].Columns.Add("TipoCapitulo", typeof(string));
            // Long chapter text from field [2] of the chapter's 'T' record; the export cuts it
            // into 40-character lines.
            objDataSetObra.Tables["Capitulos"].Columns.Add("TextoCapitulo", typeof(string));

            // BBDD
            objDataSetObra.Tables["Capitulos"].Columns.Add("CodigoBBDD", typeof(string));
            objDataSetObra.Tables["Capitulos"].Columns.Add("FechaMedCer", typeof(DateTime));
            objDataSetObra.Tables["Capitulos"].Columns.Add("NumCert", typeof(int));
            objDataSetObra.Tables["Capitulos"].Columns.Add("FechaMedProd", typeof(DateTime));

            // CodigoCapitulo is the primary key, so adding two rows with the same generated code
            // raises a constraint error. The level counters and the sequential counter are what
            // keep these codes distinct.
            objDataSetObra.Tables["Capitulos"].PrimaryKey = new DataColumn[] { objDataSetObra.Tables["Capitulos"].Columns["CodigoCapitulo"] };
#endregion

#region Creación del DataTable = Descompuestos

            // Holds both items placed directly in a chapter and auxiliary items nested inside
            // another item. The Auxiliar column tells them apart, and CodigoDescompuestoPadre
            // names the enclosing item.
            objDataSetObra.Tables.Add("Descompuestos");

            //Añadimos los DataColumn
            objDataSetObra.Tables["Descompuestos"].Columns.Add("CodigoObra", typeof(string));
            objDataSetObra.Tables["Descompuestos"].Columns.Add("CodigoPresupuesto", typeof(string));
            objDataSetObra.Tables["Descompuestos"].Columns.Add("CodigoRealCapitulo", typeof(string));
            objDataSetObra.Tables["Descompuestos"].Columns.Add("CodigoCapitulo", typeof(string));
            // An item code can appear under several chapters; each occurrence gets its own row
            // with that chapter's codes.
            objDataSetObra.Tables["Descompuestos"].Columns.Add("CodigoDescompuesto", typeof(string));
            objDataSetObra.Tables["Descompuestos"].Columns.Add("ResumenDescompuesto", typeof(string));
            objDataSetObra.Tables["Descompuestos"].Columns.Add("FechaDescompuesto", typeof(DateTime));
            objDataSetObra.Tables["Descompuestos"].Columns.Add("TipoDescompuesto", typeof(string));
            objDataSetObra.Tables["Descompuestos"].Columns.Add("UnidadesDescompuesto", typeof(double));
            objDataSetObra.Tables["Descompuestos"].Columns.Add("PrecioDescompuesto", typeof(double));
            objDataSetObra.Tables["Descompuestos"].Columns.Add("TextoDescompuesto", typeof(string));
            // Empty for chapter-level items and holding the code of the enclosing item for
            // auxiliaries; AnyadirRegistrosPorcentaje matches on it to find the rows a percentage
            // covers.
            objDataSetObra.Tables["Descompuestos"].Columns.Add("CodigoDescompuestoPadre", typeof(string));

            // CargarInformacionDescompuesto sets ContratoDesc and SituacionDesc to 1 on every row
            // it creates.
            objDataSetObra.Tables["Descompuestos"].Columns.Add("ContratoDesc", typeof(int));
            objDataSetObra.Tables["Descompuestos"].Columns.Add("SituacionDesc", typeof(int));
            // True when the item has no decomposition of its own and keeps the price from its 'C'
            // record, false when the price was summed from components.
            objDataSetObra.Tables["Descompuestos"].Columns.Add("Partida", typeof(bool));
            // True when the row was loaded from inside another item; the export sends such rows to
            // the auxiliary tables.
            objDataSetObra.Tables["Descompuestos"].Columns.Add("Auxiliar", typeof(bool));
            // CargarInformacionDescompuesto sets AuxiliarRecursivo to false on every row it
            // creates.
            objDataSetObra.Tables["Descompuestos"].Columns.Add("AuxiliarRecursivo", typeof(bool));
        
            // Normalised unit of measure: 'm.', 'm2', 'm3' or 'ud'.
            objDataSetObra.Tables["Descompuestos"].Columns.Add("TipoMedida", typeof(string));

            // BBDD
            objDataSetObra.Tables["Descompuestos"].Columns.Add("CodigoBBDD", typeof(string));
            objDataSetObra.Tables["Descompuestos"].Columns.Add("FechaMedCer", typeof(DateTime));
            objDataSetObra.Tables["Descompuestos"].Columns.Add("NumCert", typeof(int));
            objDataSetObra.Tables["Descompuestos"].Columns.Add("FechaMedProd", typeof(DateTime)); 


#endregion


#region Creación del DataTable = Unitarios

            // Holds leaf components of items, plus decomposable elements flattened into one row
            // whose price is computed from their own children.
            objDataSetObra.Tables.Add("Unitarios");

            //Añadimos los DataColumn
            objDataSetObra.Tables["Unitarios"].Columns.Add("CodigoObra", typeof(string));
            objDataSetObra.Tables["Unitarios"].Columns.Add("CodigoPresupuesto", typeof(string));
            objDataSetObra.Tables["Unitarios"].Columns.Add("CodigoRealCapitulo", typeof(string));
            objDataSetObra.Tables["Unitarios"].Columns.Add("CodigoCapitulo", typeof(string));
            objDataSetObra.Tables["Unitarios"].Columns.Add("CodigoDescompuesto", typeof(string));
            // The component code, which the export upper-cases through its formatted literal.
            objDataSetObra.Tables["Unitarios"].Columns.Add("CodigoUnitario", typeof(string));
            objDataSetObra.Tables["Unitarios"].Columns.Add("ResumenUnitario", typeof(string));
            objDataSetObra.Tables["Unitarios"].Columns.Add("FechaUnitario", typeof(DateTime));
            objDataSetObra.Tables["Unitarios"].Columns.Add("TipoUnitario", typeof(string));
            objDataSetObra.Tables["Unitarios"].Columns.Add("UnidadesUnitario", typeof(double));
            objDataSetObra.Tables["Unitarios"].Columns.Add("PrecioUnitario", typeof(double));
            objDataSetObra.Tables["Unitarios"].Columns.Add("TextoUnitario", typeof(string));
            objDataSetObra.Tables["Unitarios"].Columns.Add("ContratoDesc", typeof(int));
            objDataSetObra.Tables["Unitarios"].Columns.Add("SituacionDesc", typeof(int));
            // True for components hanging from an auxiliary item; the export then also links the
            // component to that auxiliary.
            objDataSetObra.Tables["Unitarios"].Columns.Add("Auxiliar", typeof(bool));

            // BBDD
            objDataSetObra.Tables["Unitarios"].Columns.Add("CodigoBBDD", typeof(string));
            objDataSetObra.Tables["Unitarios"].Columns.Add("FechaMedCer", typeof(DateTime));
            objDataSetObra.Tables["Unitarios"].Columns.Add("NumCert", typeof(int));
            objDataSetObra.Tables["Unitarios"].Columns.Add("FechaMedProd", typeof(DateTime)); 

#endregion

#region Creación del DataTable = Mediciones

            //Añadimos el DataTable
            objDataSetObra.Tables.Add("Mediciones");

            //Añadimos los DataColumn
            objDataSetObra.Tables["Mediciones"].Columns.Add("CodigoObra", typeof(string));
            // CodigoPresupuesto is left unset on the measurement rows built in this class.
            objDataSetObra.Tables["Mediciones"].Columns.Add("CodigoPresupuesto", typeof(string));
            objDataSetObra.Tables["Mediciones"].Columns.Add("CodigoRealCapitulo", typeof(string));
            objDataSetObra.Tables["Mediciones"].Columns.Add("CodigoCapitulo", typeof(string));
            objDataSetObra.Tables["Mediciones"].Columns.Add("CodigoDescompuesto", typeof(string));
            // Contrato is set to 1 on every line, and ContadorLineas numbers the lines of one item
            // from 1 upward.
            objDataSetObra.Tables["Mediciones"].Columns.Add("Contrato", typeof(int));
            // The line counter is part of the UNIDADES row written by PresupuestosTablaMediciones.
            objDataSetObra.Tables["Mediciones"].Columns.Add("ContadorLineas", typeof(int));
            objDataSetObra.Tables["Mediciones"].Columns.Add("Tipo", typeof(string));
            objDataSetObra.Tables["Mediciones"].Columns.Add("Descripcion", typeof(string));
            // Unidades, Longitud, Latitud and Altura are the factors of one measurement line. An
            // empty dimension is stored as 1 so that the product Unidades × Longitud × Latitud ×
            // Altura still gives the line's quantity.
            objDataSetObra.Tables["Mediciones"].Columns.Add("Unidades", typeof(double));
            objDataSetObra.Tables["Mediciones"].Columns.Add("Longitud", typeof(double));
            objDataSetObra.Tables["Mediciones"].Columns.Add("Latitud", typeof(double));
            objDataSetObra.Tables["Mediciones"].Columns.Add("Altura", typeof(double));

            // Nuevas columnas
            objDataSetObra.Tables["Mediciones"].Columns.Add("FechaMedCer", typeof(DateTime));
            objDataSetObra.Tables["Mediciones"].Columns.Add("NumCert", typeof(int));
            objDataSetObra.Tables["Mediciones"].Columns.Add("FechaMedProd", typeof(DateTime));

            #endregion
        }

        #endregion

        #region Lectura de Fichero

        /// <summary>
        /// <param name="sFichero">Ruta raiz del fichero</param>
        /// </summary>
        public DataSet LeerFichero(string sFichero)
        {
            //Guardaremos en una propiedad el nombre del fichero; lo usaremos para los mensajes de excepción.
            sNombreFichero = sFichero;

            //Primero inicilizaremos todas nuestras estructuras de datos
            InicializarLectura();

            //Almacenaremos toda la información del fichero en la tabla hash.
            if (CargarFicheroEnTablaHash(sFichero))
            {
                //Comprobamos si la versión es válida
                if (!sVersionBC3.Equals(""))
                {
                    // sVersionBC3 is not the version itself but the hash key of the 'V' record,
                    // built by GuardarDatosIniciales as 'V|' plus its second field, so this lookup
                    // returns the whole version record.
                    string sInformacionObra = System.Convert.ToString(objHashtable[sVersionBC3]);

                    //Dividimos el registro de versión en sus campos
                    string[] asInformacionObra = sInformacionObra.Split('|');

                    //El tercer campo contiene la versión del formato seguida de su fecha
                    string[] asVersion = asInformacionObra[2].Split(acCharSeparador[0]);

                    // The first sub-field of the third field holds the format name, and its last
                    // two characters select the reader. For example, a third field
                    // 'FORMAT/2002\...' gives 'FORMAT/2002' and the suffix '02'.
                    if (asVersion[0].Length > 0)
                    {

                        // Takes exactly the last two characters of the format name.
                        string sUltimoDigitoVersion = asVersion[0].Substring(asVersion[0].Length - 2, 2);

                        //La versión termina con el año del formato (95/98/02/04)
                        if (sUltimoDigitoVersion.Equals("95"))
                        {
                            // All four accepted suffixes lead to the same reader; the branches
                            // only decide whether the format is accepted at all.
                            Leer_Obra_BC3_98();
                        }
                        else if (sUltimoDigitoVersion.Equals("98"))
                        {
                            Leer_Obra_BC3_98();
                        }
                        else if (sUltimoDigitoVersion.Equals("02"))
                        {
                            Leer_Obra_BC3_98();

                        }
                        else if (sUltimoDigitoVersion.Equals("04"))
                        {
                            Leer_Obra_BC3_98();
                        }
                        else
                        {
                            // Any other suffix shows a message and reads nothing, so the DataSet
                            // is returned with empty tables.
                            ZalvovexMessageBox.Show(Regionalizar.traducirTexto("El archivo") + " " + sFichero + " " + Regionalizar.traducirTexto("tiene un formato incorrecto"), Regionalizar.traducirTexto("Formato de archivo .bc3 no válido"));
                        }
                    }
                    else
                    {
                        // An empty format name still triggers the read after the warning, unlike
                        // an unknown suffix, which reads nothing.
                        ZalvovexMessageBox.Show(Regionalizar.traducirTexto("El archivo") + " " + sFichero + " " + Regionalizar.traducirTexto("tiene un formato incorrecto"), Regionalizar.traducirTexto("Formato de archivo .bc3 no válido"));
                        // Realizamos la lectura del archivo.
                        Leer_Obra_BC3_98();

                    }

                }
                else
                {
                    // Without a 'V' record nothing is read and the DataSet is returned with empty
                    // tables.
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("El archivo") + " " + sFichero + " " + Regionalizar.traducirTexto("tiene un formato incompleto debido a que no se especifica su versión"), Regionalizar.traducirTexto("Formato de archivo .bc3 incompleto"));
                }
            }

            // Returned in every case, including a missing file or a rejected format, so callers
            // must look at the row counts to know whether anything was read.
            return objDataSetObra;
        }

        /// <summary>
        /// Esta función lo que realiza es la inicialización de todas las variables que usaremos para almacenar
        /// la información sacada del fichero.
        /// </summary>
        private void InicializarLectura()
        {
            // Clearing the record table, the DataSet rows and the level counters lets one instance
            // read another file with the same tables.
            objHashtable.Clear();
            // DataSet.Clear removes rows but keeps the tables, columns and primary key built in
            // ConstruirDataSet.
            objDataSetObra.Clear();
            // Fresh level counters, so the first chapter of the new file gets '0100000000' again
            // in hierarchical mode.
            aInfoNiveles = new int[5];
            aSeparadorNiveles = new char[1];
            sCodObraBC3 = "";
            sVersionBC3 = "";
            // Reopens the search in GuardarDatosIniciales so the version key and work code are
            // taken from the new file.
            bDatosInicialesGuardados = false;
        }


        /// <summary>
        /// Esta función será la que realice la carga del fichero bc3 en una tabla hash.
        /// </summary>
        /// <param name="sNombreFichero"></param>
        private bool CargarFicheroEnTablaHash(string sNombreFichero)
        {
            // Any exception while reading is logged and swallowed. The method still returns true,
            // so LeerFichero goes on with whatever records were stored before the failure.
            try
            {
            // A missing file is the only case that returns false, and it is reported to the user
            // as well as logged.
            if (!System.IO.File.Exists(sNombreFichero))
            {
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("No se ha podido encontrar el fichero") + " '" + sNombreFichero + "'", Regionalizar.traducirTexto("Fichero no encontrado"));
                Log.LogFormateado(new string[] { "No se encontró el fichero " + sNombreFichero, "No se inició el proceso de lectura" });
                return false;
            }

			// Reads one byte at a time. Each byte is cast straight to the char with the same
			// numeric value, so no text encoding is applied.
			FileStream oFichero = new FileStream(sNombreFichero, FileMode.Open, FileAccess.Read);

            // Accumulates the current record. The leading type letter ends up in it because the
            // letter read after '~' is appended by the next pass of the inner loop.
            string sLecturaRegistro = "";

            //La lectura del fichero es de la siguiente forma:
            //~TIPO|INFORMACIÓN|...|
          	char caCaracter = (char)oFichero.ReadByte();

			// ReadByte returns -1 at end of file, and the char cast turns that into 65535, so that
			// value is the end marker in every loop here.
			while (caCaracter != (char)65535)
			{
                //Acumulamos el registro hasta el siguiente delimitador
                while (caCaracter != '~' && caCaracter != (char)65535)
                {
                    // Line breaks and tabs are dropped, so a record spread over several lines is
                    // joined into one string; for example 'C|A|' + CR LF + 'ud|' becomes
                    // 'C|A|ud|'.
                    switch (caCaracter)
                    {
                        case '\n':
                            break;
                        case '\r':
                            break;
                        default:
                            // Tabs are skipped here for the same reason as the line breaks.
                            if (caCaracter != '\t')
                            {
                                sLecturaRegistro = sLecturaRegistro + caCaracter;
                            }
                            break;

                    }

                    // Advance to the next byte; the loop stops on '~' or the end marker.
                    caCaracter = (char)oFichero.ReadByte();
                }

                //Si tras el delimitador no viene un tipo de registro válido, el contenido sigue perteneciendo al registro actual.
                if (caCaracter == '~' && caCaracter != (char)65535)
                {
                    // Peek at the character after '~' to decide whether a new record starts.
                    caCaracter = (char)oFichero.ReadByte();
                    // Only these sixteen letters start a record. For any other character the '~'
                    // is dropped and the text up to the next '~' is appended to the current
                    // record, so '~C|A|x~zy|' yields 'C|A|xzy|'.
                    if (caCaracter != 'V' && caCaracter != 'C' && caCaracter != 'D' && caCaracter != 'Y' &&
                        caCaracter != 'T' && caCaracter != 'P' && caCaracter != 'L' && caCaracter != 'W' &&
                        caCaracter != 'G' && caCaracter != 'E' && caCaracter != 'O' && caCaracter != 'K' &&
                        caCaracter != 'M' && caCaracter != 'N' && caCaracter != 'A' && caCaracter != 'B')
                    {
                        // Continuation text is filtered the same way, dropping line breaks and
                        // tabs.
                        while (caCaracter != '~' && caCaracter != (char)65535)
                        {
                            switch (caCaracter)
                            {
                                case '\n':
                                    break;
                                case '\r':
                                    break;
                                default:
                                    if (caCaracter != '\t')
                                    {
                                        sLecturaRegistro = sLecturaRegistro + caCaracter;
                                    }
                                    break;
                            }

                            caCaracter = (char)oFichero.ReadByte();


                        }
                    }
				}

                //Solo guardamos el registro cuando está completo (no es únicamente la letra del tipo).
                if (sLecturaRegistro != "V" && sLecturaRegistro != "C" && sLecturaRegistro != "D" && sLecturaRegistro != "Y" &&
                    sLecturaRegistro != "T" && sLecturaRegistro != "P" && sLecturaRegistro != "L" && sLecturaRegistro != "W" &&
                    sLecturaRegistro != "G" && sLecturaRegistro != "E" && sLecturaRegistro != "O" && sLecturaRegistro != "K" &&
                    sLecturaRegistro != "M" && sLecturaRegistro != "N" && sLecturaRegistro != "A" && sLecturaRegistro != "B" && sLecturaRegistro != "")
                {
					//Se escribe en la tabla hash con los registros.
                    string[] sLecturaRegistroPierdeCabeza2 = sLecturaRegistro.Split('|');
                    try
                    {
                        // The key is the type letter plus the first field, so 'C|A01|ud|...' is
                        // stored under 'C|A01'. A second record with the same key makes Add throw
                        // and is discarded by the catch, so the first occurrence wins. A record
                        // with no '|' fails here too, at index 1, and is discarded the same way.
                        objHashtable.Add(sLecturaRegistroPierdeCabeza2[0] + "|" + sLecturaRegistroPierdeCabeza2[1],sLecturaRegistro);
                        // Checked only until both the version key and the work code are known;
                        // once GuardarDatosIniciales sets the flag, no further calls happen.
                        if (!bDatosInicialesGuardados)
                        {
                            // Receives the type letter and the first field, the same two parts the
                            // key is built from.
                            GuardarDatosIniciales(sLecturaRegistroPierdeCabeza2[0], sLecturaRegistroPierdeCabeza2[1]);
                        }

                        sLecturaRegistro = "";
                    }
                    catch
                    {
                        // The same log text is written for any failure of this block, whether a
                        // duplicate key or a malformed record, and the record buffer is emptied so
                        // the next record starts clean.
                        Log.LogFormateado(new string[] { "Especificación inválida en la medición con código '" + sLecturaRegistro + "' ya que existe otra medición con dicho código" });
                        sLecturaRegistro = "";
                    }
                }
            }
            // Closed only on the normal path after the end marker is reached.
            oFichero.Close();
            }
            catch (Exception e)
            {
                
                // Only the exception message is logged; reading stops at the point of failure.
                Log.LogFormateado(new string[]{e.Message});
            }
            // Also reached after a logged exception, so true means only that the file existed.
            return true;


        }


        #endregion

        #region BC3 TRADUCIDO

        /// <summary>
        /// Esta función lo que realiza es la lectura de la obra ya con los datos de la tabla hash trasladados a variables propiedad o array.
        /// </summary>
        private void Leer_Obra_BC3_98()
        {
            //Del registro 'C' de la obra ('##'), leemos el Cod, Resumen, Precio y su fecha.
            string sInformacionObra = System.Convert.ToString(objHashtable["C|" + sCodObraBC3]);
            
            // Convert.ToString of a missing Hashtable entry (null) gives an empty string, which is
            // why every lookup in this class tests for "". If the key is not found, it is retried
            // with a trailing backslash.
            if (sInformacionObra.Equals(""))
            {
                // Si no encontramos el registro lo buscamos con el separador final
                sInformacionObra = System.Convert.ToString(objHashtable["C|" + sCodObraBC3 + acCharSeparador[0]]);
            }


            // Everything about the work, including every chapter, is read only when its 'C' record
            // exists.
            if (!sInformacionObra.Equals(""))
            {
                //Dividimos el registro en sus campos
                string[] asInformacionObra = sInformacionObra.Split('|');

                // Fields of a 'C' record used here and in the other loaders: [3] summary, [4]
                // price(s) separated by '\', [5] date(s) and [6] type. IdentificadorObra drops the
                // two trailing '#' from the work code, so 'OBRA##' gives 'OBRA'.
                objDataRowObra = objDataSetObra.Tables["Obra"].NewRow();

                //Añadimos lo que no provenga del fichero.
                objDataRowObra["CodigoObra"] = sCodigoObra;

                //El identificador es el código sin los '##' finales
                objDataRowObra["IdentificadorObra"] = sCodObraBC3.Substring(0, (sCodObraBC3.Length - 2));

                // Summary text of the work, field [3] of its 'C' record.
                objDataRowObra["ResumenObra"] = asInformacionObra[3];
                // Only the first price before a backslash is used, converted with iNumDecimales
                // (3) decimals.
                objDataRowObra["PrecioObra"] = BrariTor.General.ConvertirADecimalIncluidosNulos(asInformacionObra[4].Split(acCharSeparador[0])[0],iNumDecimales);

                //Por último añadimos la fecha de la obra - En caso de que se nos pase.
                string sFechaObra = asInformacionObra[5].Split(acCharSeparador[0])[0];
                // An empty date stores the SQL helper's null-date value instead of calling
                // ConvertirFecha, which would log an error for a zero-length string.
                if (sFechaObra == "")
                {
                    // The same null-date fallback is used for chapters, items and components.
                    objDataRowObra["FechaObra"] = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha();
                }
                else
                {
                    objDataRowObra["FechaObra"] = ConvertirFecha(sFechaObra);
                }

                //Obtenemos la descripción de la obra a partir del registro 'T'
                string sDescripcionObra = System.Convert.ToString(objHashtable["T|" + sCodObraBC3]);
                // The 'T' record holds the long text in its third field.
                if(!sDescripcionObra.Equals(""))
                {
                    // Field [2] of the 'T' record is the long text.
                    objDataRowObra["DescripcionObra"] = sDescripcionObra.Split('|')[2];
				}
				
                //Se lee el registro 'D' de la obra, que contiene los capítulos
                Leer_Capitulos();

                // Chapter loading is the last step for the work; percentage pricing is triggered
                // from inside Leer_Capitulos.
                return;
            }
            else
            {
                // A missing work record is only logged; the DataSet comes back with empty tables.
                Log.LogFormateado(new string[] { "No se encontró la obra del fichero bc3" });
            }      

        }


        /// <summary>
        /// Esta función la utilizaremos para leer solo los capítulos y los subcapítulos.
        /// </summary>
        private void Leer_Capitulos()
        {
            // En el registro 'D' de la obra aparecen los códigos de los capítulos seguidos de su factor y rendimiento.
            string sCapitulos = System.Convert.ToString(objHashtable["D|" + sCodObraBC3]);
            // The work's 'D' record lists the top-level chapters. Without it no chapter is read
            // and no percentage is applied, because AnyadirRegistrosPorcentaje runs only at the
            // end of this branch.
            if (!sCapitulos.Equals(""))
            {
                // Field [2] is the children list CODE\FACTOR\RENDIMIENTO\..., cut by
                // Obtener_Registros into one string per child.
                string[] asCapitulos = sCapitulos.Split('|');

                //Separamos cada uno de los capítulos del registro
                string[] asCapitulosReales = Obtener_Registros(asCapitulos[2], 3);

                // Level-1 chapters are passed a descomposition level of 1.
                int iUnidadesCapitulo;
                
                //Cargaremos la información de cada capítulo en el DataSet.
                for (int i = 0; i < (asCapitulosReales.Length - 1); i++)
                {
                    // The last element from Obtener_Registros is the text after the final '|',
                    // which is empty for a well-formed list; this is why the loop stops at Length
                    // - 1.
                    try
                    {
                        // Each top chapter starts with a fresh level value.
                        iUnidadesCapitulo = 1;
                        // Each top chapter restarts at level 1. CargarInformacionCapitulo raises
                        // the level for every subchapter and lowers it on exit.
                        iNivelCapitulo = 1;

                        // The code passed is the text before the first backslash, so 'C01#\1\\'
                        // gives 'C01#'. The parent is empty, and the running price starts at 0.
                        objDataRowCapitulo = objDataSetObra.Tables["Capitulos"].NewRow();

                        //Aquí metemos la información del capítulo en el dataSet.
                        CargarInformacionCapitulo(asCapitulosReales[i].Substring(0, asCapitulosReales[i].IndexOfAny(acCharSeparador, 0, asCapitulosReales[i].Length)), "", iUnidadesCapitulo, new Decimal(0), objDataRowCapitulo);
                    }
                    catch (ZalvovexExceptionOld ex)
                    {
                        // Only ZalvovexExceptionOld is caught here, such as the level or count
                        // limits in ConvertirCodRealCapitulo. That chapter is logged and the loop
                        // moves to the next one; other exception types propagate out of
                        // LeerFichero.
                        Log.LogException(ex, new string[] { "El capítulo " + asCapitulosReales[i] + " no se ha leído correctamente" });
                    }
                }

                //Antes de salir de esta función deberemos añadir los porcentajes
                AnyadirRegistrosPorcentaje();
            }
        }


        /// <summary>
        /// Esta función será la que cargará los datos del capítulo en el DataSet 
        /// </summary>
        private void CargarInformacionCapitulo(string sCod_Capitulo, string sCod_Capitulo_Padre, int iNivel_Descomposicion,Decimal dPrecioAcumulado, DataRow objDataRowCapituloActual)
        {
            //Añadimos información no asociada directamente a la obra; es decir CodigoObra y CodigoPresupuesto
            objDataRowCapituloActual["CodigoObra"] = sCodigoObra;
            // Every chapter row carries the work and budget codes as cut in the constructor.
            objDataRowCapituloActual["CodigoPresupuesto"] = sCodigoPresupuesto;


            //Indica si el capítulo tiene subcapítulos
            bool fPadre = false;

			// The code is normalised to end with '#', so 'C01' becomes 'C01#' and lookups use one
			// form. Then the last character is dropped for CodigoRealCapitulo, which gives 'C01'
			// in both cases.
			char cSeparadorFinCapitulo = '#';
            //Comprobamos si el codigo del capítulo termina en # y si no se lo añadimos.
            //El último caracter lo borraremos después.
            if (!sCod_Capitulo.EndsWith(cSeparadorFinCapitulo.ToString()))
            {
                // Appends exactly one '#'; a code already ending in '#' is left as is.
                sCod_Capitulo += cSeparadorFinCapitulo;
            }
            // File code without its trailing '#', shared by this chapter's items and components.
            objDataRowCapituloActual["CodigoRealCapitulo"] = sCod_Capitulo.Substring(0, sCod_Capitulo.Length - 1);

            //Si nos llega un capítulo padre lo cargamos sin el separador final.
            if (sCod_Capitulo_Padre.Length > 0)
            {
                // The parent arrives already normalised with '#', since it is the caller's
                // sCod_Capitulo, so dropping one character yields its plain code.
                objDataRowCapituloActual["CodigoCapituloPadre"] = sCod_Capitulo_Padre.Substring(0, (sCod_Capitulo_Padre.Length - 1));
            }
            else
            {
                sCod_Capitulo_Padre = "";
            }


            //Obtenemos el código del capítulo
            string sCodigo = ConvertirCodRealCapitulo();
            // The generated code is taken before the 'C' record is checked, so a chapter with no
            // 'C' record still consumes a number at its level.
            objDataRowCapituloActual["CodigoCapitulo"] = sCodigo;

            // BBDD: Indicamos el código de la bbdd
            objDataRowCapituloActual["CodigoBBDD"] = sCodBBDD;

            // Lookup tries 'C|code#' and then 'C|code#\'.
            string sInformacionCap = System.Convert.ToString(objHashtable["C|" + sCod_Capitulo]);
            if (sInformacionCap.Equals(""))
            {
                // Si no encontramos el registro lo buscamos con el separador final
                sInformacionCap = System.Convert.ToString(objHashtable["C|" + sCod_Capitulo + acCharSeparador[0]]);
            }


            // Without a 'C' record the chapter is logged and the method returns at once: no price
            // is set and no row is added, and its children are not visited.
            if (!sInformacionCap.Equals(""))
            {
                //Dividimos el registro en sus campos
                string[] asInformacionCap = sInformacionCap.Split('|');


                //El resumen está en la posición [3]
                objDataRowCapituloActual["ResumenCapitulo"] = asInformacionCap[3];
                // Only the first date sub-field is used; an empty date becomes the SQL helper's
                // null-date value.
                string sFechaCap = asInformacionCap[5].Split(acCharSeparador[0])[0];
                if (sFechaCap == "")
                {
                    objDataRowCapituloActual["FechaCapitulo"] = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha();
                }
                else
                {
                    objDataRowCapituloActual["FechaCapitulo"] = ConvertirFecha(sFechaCap);
                }
                
                // The type field [6] is copied as text, without the numeric mapping applied to
                // items.
                objDataRowCapituloActual["TipoCapitulo"] = asInformacionCap[6];

                //Obtenemos el texto de la descripción del capítulo, mediante el registro 'T'
                string sTexto = System.Convert.ToString(objHashtable["T|" + sCod_Capitulo]);
                if(!sTexto.Equals(""))
                {
                    // Long text from field [2] of the chapter's 'T' record, when present.
                    objDataRowCapituloActual["TextoCapitulo"] = sTexto.Split('|')[2];
                }

            }
            else //Ya que carece de registro no seguimos cargando.
            {
                // The log line names the code with its trailing '#'.
                Log.LogFormateado(new string[] { "El capítulo " + sCod_Capitulo + " no tiene descripción" });
                return;
            }

            //A partir de aquí ya comenzaremos a cargar información de los descompuestos que tiene asociado este capítulo.
            //Realizaremos la lectura del registro 'D'
            Decimal dPrecioCapitulo = new Decimal(0);
            // Factor and rendimiento of the current item, used to weight its price in the chapter
            // total.
            Decimal dUnidadesDec;
            Decimal dPrecioDec;


            // The chapter's own 'D' record lists its children. A chapter without one keeps a price
            // of 0 and still gets a row if it is a leaf.
            string sDescompuestos = System.Convert.ToString(objHashtable["D|" + sCod_Capitulo]);
            if (!sDescompuestos.Equals(""))
            {
                string[] asDescompuestos = sDescompuestos.Split('|');

                // A 'D' record with fewer than three fields is logged and sets bErrorLectura,
                // which callers can test after LeerFichero.
                if (asDescompuestos.Length < 3) {
                    Log.LogFormateado(new string[] { "La descomposición del capítulo " + sCod_Capitulo + " es incorrecta" });
                    bErrorLectura = true;

                }
                // Children are split into CODE\FACTOR\RENDIMIENTO\ strings, and the empty tail
                // after the last '|' is skipped by the loop bound.
                string[] asRegistrosDescompuestos = Obtener_Registros(asDescompuestos[2], 3);

                // Set through ref by CargarInformacionDescompuesto when the item code contains
                // '%'. Such an item's price is left out of the running total here and is applied
                // later by AnyadirRegistrosPorcentaje.
                bool bSignoPorcentaje = false;
                //Cargaremos la información de cada elemento de la descomposición.
                for (int iCount = 0; iCount < (asRegistrosDescompuestos.Length - 1); iCount++)
                {
                    //Cada registro tiene la forma CODIGO\FACTOR\RENDIMIENTO\
                    string[] asDescompuestoFinal = asRegistrosDescompuestos[iCount].Split(acCharSeparador[0]);

                    // A child is a subchapter when its code ends in '#' or when a 'C' record
                    // exists for the code with '#' appended.
                    if (EsSubcapitulo(asDescompuestoFinal[0]))
                    {
                        try
                        {
                            // Marking the chapter as a parent keeps its own row out of the
                            // Capitulos table.
                            fPadre = true;
                            objDataRowCapitulo = objDataSetObra.Tables["Capitulos"].NewRow();
                            DataRow objDataRowSubcapitulo = objDataRowCapitulo;

                            // The level rises before the call so ConvertirCodRealCapitulo numbers
                            // the subchapter one level deeper; the callee lowers it again on its
                            // way out.
                            iNivelCapitulo++;
                            // The subchapter row is kept locally and put back in the shared
                            // objDataRowCapitulo field after it returns, so its price is read from
                            // that field before the next subchapter replaces it.
                            CargarInformacionCapitulo(asDescompuestoFinal[0], sCod_Capitulo, iNivel_Descomposicion, dPrecioCapitulo, objDataRowSubcapitulo);
                            objDataRowCapitulo = objDataRowSubcapitulo;

                            if (objDataRowCapitulo["PrecioCapitulo"] != System.DBNull.Value)
                            {
                                // A subchapter's full price is added as is, without factor or
                                // rendimiento. A subchapter that returned early has a null price
                                // and adds nothing.
                                dPrecioCapitulo += BrariTor.General.ConvertirADecimalIncluidosNulos(objDataRowCapitulo["PrecioCapitulo"],2);
                            }
                        }
                        catch (Exception e)
                        {
                            Log.LogException(e, new string[] {"Error en el subcapítulo " + asDescompuestoFinal[0],"Precio=" +objDataRowCapitulo["PrecioCapitulo"]});
                            // Errors are logged with the subchapter code and its price and
                            // rethrown. This abandons the remaining children of every enclosing
                            // chapter up to Leer_Capitulos.
                            throw e;
                        }

                    }
                    else
                    {
                        try
                        {
                            // The new row goes into the shared field and is also passed in as
                            // objDataRowDescompActual; the call adds it to the Descompuestos
                            // table.
                            objDataRowDescompuesto = objDataSetObra.Tables["Descompuestos"].NewRow();

                            //Aquí cargo toda la información del descompuesto en el dataset;
                            CargarInformacionDescompuesto(asDescompuestoFinal[0], sCod_Capitulo, sCodigo, "", objDataRowDescompuesto,false, ref bSignoPorcentaje);



                            // dUnidadesDec takes field [1], the factor, and dPrecioDec takes field
                            // [2], the rendimiento, both converted with 2 decimals.
                            dUnidadesDec = BrariTor.General.ConvertirADecimalIncluidosNulos(asDescompuestoFinal[1],2);
                            dPrecioDec = BrariTor.General.ConvertirADecimalIncluidosNulos(asDescompuestoFinal[2],2);
                            //Obtenemos el precio del capítulo a partir del precio del descompuesto, su factor y su rendimiento.
                            if (objDataRowDescompuesto["PrecioDescompuesto"] != System.DBNull.Value && bSignoPorcentaje == false)
                            {
                                // Contribution = item price × rendimiento × factor, with the last
                                // two rounded to iNumDecimales. For example, price 12 with factor
                                // 1 and rendimiento 2.5 adds 30. Percentage items and items with a
                                // null price add nothing here.
                                dPrecioCapitulo += BrariTor.General.ConvertirADecimalIncluidosNulos(objDataRowDescompuesto["PrecioDescompuesto"], iNumDecimales)
                                                    * System.Math.Round(dPrecioDec,iNumDecimales)
                                                    * System.Math.Round(dUnidadesDec,iNumDecimales);
                            }


                        }
                        catch (Exception e)
                        {
                            // Same treatment as for subchapters: logged with the item code and its
                            // price, then rethrown.
                            Log.LogException(e, new string[] { "Error en el descompuesto " + asDescompuestoFinal[0], "Precio=" + objDataRowDescompuesto["PrecioDescompuesto"] });
                            throw e;
                        }
                    }

                }
            }

            // The summed price is stored even for parent chapters, whose row is never added but
            // whose price the caller reads back through objDataRowCapitulo.
            objDataRowCapituloActual["PrecioCapitulo"] = dPrecioCapitulo;

            //Solo guardamos en la tabla los capítulos que no tienen subcapítulos.
            if (!fPadre)
            {
                // Only leaf chapters are stored, and the primary key on CodigoCapitulo rejects a
                // repeated generated code here.
                objDataSetObra.Tables["Capitulos"].Rows.Add(objDataRowCapituloActual);
            }

            //Al salir de la función volvemos al nivel superior.
            //El control de este nivel lo necesitamos para poder definir el código del capítulo.
            iNivelCapitulo--;
        }

        /// <summary>
        /// Carga en el DataSet la información de un descompuesto y de su descomposición.
        /// </summary>
        private void CargarInformacionDescompuesto(string sDescompuesto, string sCodCapituloReal, string sCodCapituloNuestro, string sCod_Descompuesto_Padre, DataRow objDataRowDescompActual,bool bEsAuxiliar,ref bool bEsPorcentaje)
        {
            string[] asDescompuestoPorcentaje;

            //Añadimos información que no necesitamos del fichero
            objDataRowDescompActual["CodigoObra"] = sCodigoObra;
            objDataRowDescompActual["CodigoPresupuesto"] = sCodigoPresupuesto;
            // Contract and situation are fixed at 1 for every item read from the file.
            objDataRowDescompActual["ContratoDesc"] = 1;
            objDataRowDescompActual["SituacionDesc"] = 1;


            // CodigoCapitulo is the generated chapter code. The same item code under two chapters
            // produces two rows, one with each code.
            objDataRowDescompActual["CodigoCapitulo"] = sCodCapituloNuestro;

            //Quitamos los separadores '#' del código del capítulo
            string sCodCapitulo = sCodCapituloReal.Replace("#","");
            // Every '#' is removed, so 'C01#' gives 'C01', matching CodigoRealCapitulo on the
            // chapter rows and the value queued for percentages.
            objDataRowDescompActual["CodigoRealCapitulo"] = sCodCapitulo;

            // Empty for items placed directly in a chapter; for auxiliaries it is the code of the
            // enclosing item.
            objDataRowDescompActual["CodigoDescompuestoPadre"] = sCod_Descompuesto_Padre;

            //Continuamos cargando la información de los descompuestos.
            objDataRowDescompActual["CodigoDescompuesto"] = sDescompuesto;

            // The ref flag is reset on every call and only set again for a code containing '%'.
            bEsPorcentaje = false;

            Decimal dTotalUnidades = new Decimal(0);

            // Items whose code has no '%' get quantities. Percentage items get neither
            // measurements nor units here.
            if (sDescompuesto.IndexOf('%') == -1)
            {
                int iNumMediciones1;

                iNumMediciones1 = 0;

                // Measurements are looked up by the bare chapter code and the item code.
                // iNumMediciones1 ends as the number of measurement rows that CargarMediciones
                // stored.
                dTotalUnidades = CargarMediciones(Convert.ToString(objDataRowDescompActual["CodigoRealCapitulo"]), Convert.ToString(objDataRowDescompActual["CodigoCapitulo"]), Convert.ToString(objDataRowDescompActual["CodigoDescompuesto"]), ref iNumMediciones1);

                // With no 'M' record, the quantity falls back to the rendimiento in the parent's
                // 'D' record. That parent is the enclosing item for auxiliaries and the chapter
                // (code with '#') otherwise.
                if (iNumMediciones1 == 0)
                {
                    //Si no hay mediciones tomamos las unidades de la descomposición del padre.
                    if (bEsAuxiliar)
                    {
                        // For an auxiliary, the rendimiento is read from the enclosing item's 'D'
                        // record.
                        dTotalUnidades = CargarUnidadesManualmente(sCod_Descompuesto_Padre, sDescompuesto);
                    }
                    else
                    {
                        // For a chapter-level item, the rendimiento is read from the chapter's 'D'
                        // record, using the code with '#'.
                        dTotalUnidades = CargarUnidadesManualmente(sCodCapituloReal, sDescompuesto);
                    }


                    //Añadimos la medición
                    DataRow objMedicion = objDataSetObra.Tables["Mediciones"].NewRow(); 
                    objMedicion["CodigoObra"] = sCodigoObra;
                    objMedicion["CodigoRealCapitulo"] = sCodCapituloReal;
                    objMedicion["CodigoCapitulo"] = sCodCapituloNuestro;
                    objMedicion["CodigoDescompuesto"] = sDescompuesto;
                    // A single synthetic measurement line is stored so every measured item has at
                    // least one row. It has counter 1, contract 1, all dimensions 1 and Unidades
                    // equal to the fallback quantity, so a rendimiento of 4 gives one line of 4 ×
                    // 1 × 1 × 1.
                    objMedicion["ContadorLineas"] = 1;
                    objMedicion["Contrato"] = 1;
                    objMedicion["Tipo"] = 1;
                    objMedicion["Descripcion"] = "";
                    // The fallback quantity, 0 when the parent's 'D' record does not list this
                    // item.
                    objMedicion["Unidades"] = dTotalUnidades;
                    objMedicion["Altura"] = 1;
                    objMedicion["Longitud"] = 1;
                    objMedicion["Latitud"] = 1;

                    // Added right away, so the UNIDADES export sees it like any line read from the
                    // file.
                    objDataSetObra.Tables["Mediciones"].Rows.Add(objMedicion);
                
                }

                // UnidadesDescompuesto is the measurement total or the fallback quantity. Auxiliar
                // records whether the call came from inside another item.
                objDataRowDescompActual["UnidadesDescompuesto"] = dTotalUnidades;
                objDataRowDescompActual["Auxiliar"] = bEsAuxiliar;
            }
            else
            {
                // Percentage items skip quantities; their units and price are set at the end by
                // AnyadirRegistrosPorcentaje.
                bEsPorcentaje = true;

            }


            // Set on every item row regardless of its kind.
            objDataRowDescompActual["AuxiliarRecursivo"] = false;
            
    
            // BBDD: Indicamos el código de la bbdd
            objDataRowDescompActual["CodigoBBDD"] = sCodBBDD;


            // Accumulates the price of a decomposed item from its components.
            Decimal PrecioDescomp = new Decimal(0);

            //Buscamos la información asociada al descompuesto en la tabla hash
            string sInformacionDescompt = System.Convert.ToString(objHashtable["C|" + sDescompuesto]);
            if (sInformacionDescompt.Equals(""))
            {
                // Retry with a trailing backslash when 'C|code' is not found.
                sInformacionDescompt = System.Convert.ToString(objHashtable["C|" + sDescompuesto + acCharSeparador[0]]);
            }

            //Si hay registro válido
            if (!sInformacionDescompt.Equals(""))
            {
                //Dividimos el registro en sus campos
                string[] asRegistroDescompt = sInformacionDescompt.Split('|');

                //Unidad de medida en mayúsculas
                string sTipoDescomp = asRegistroDescompt[2].ToUpper();

                // The unit in field [2] is upper-cased before matching, so 'ml' and 'ML' both give
                // 'm.'. Any unit not listed, including an empty one, becomes 'ud'.
                switch (sTipoDescomp)
                {
                    case "M":
                        objDataRowDescompActual["TipoMedida"] = "m.";
                        break;
                    case "ML":
                        objDataRowDescompActual["TipoMedida"] = "m.";
                        break;
                    case "M2":
                        objDataRowDescompActual["TipoMedida"] = "m2";
                        break;
                    case "M3":
                        objDataRowDescompActual["TipoMedida"] = "m3";
                        break;
                    default:
                        objDataRowDescompActual["TipoMedida"] = "ud";
                        break;


                }


                // The price from the 'C' record is kept for items without decomposition;
                // decomposed items overwrite it below with the sum of their components.
                objDataRowDescompActual["PrecioDescompuesto"] = BrariTor.General.ConvertirADecimalIncluidosNulos(asRegistroDescompt[4].Split(acCharSeparador[0])[0],iNumDecimales);

                //Los porcentajes se aplican cuando se ha cargado toda la obra.
                if (bEsPorcentaje)
                {
                    // Queued entry layout, shared with the 'unitario' entries: [0] the code with
                    // '%', [1] the bare chapter code, [2] the parent item code, [3] the value as
                    // text, [4] the kind.
                    asDescompuestoPorcentaje = new string[5];
                    //El descompuesto debe de llevar el signo y por lo tanto nos llega asi.
                    asDescompuestoPorcentaje[0] = sDescompuesto;
                    asDescompuestoPorcentaje[1] = sCodCapitulo;
                    asDescompuestoPorcentaje[2] = sCod_Descompuesto_Padre;

                    Decimal dPrecioPorcentaje = BrariTor.General.ConvertirADecimalIncluidosNulos(objDataRowDescompActual["PrecioDescompuesto"],iNumDecimales);

                    // For items the value is the 'C' price divided by 100, so 5 becomes 0.05;
                    // AnyadirRegistrosPorcentaje multiplies it back by 100.
                    asDescompuestoPorcentaje[3] = Convert.ToString((dPrecioPorcentaje / 100));

                    asDescompuestoPorcentaje[4] = "descompuesto";

                    // A percentage item is stored as non-auxiliary, and the local flag is cleared
                    // so the auxiliary branch below is not taken for it.
                    objDataRowDescompActual["Auxiliar"] = false;
                    bEsAuxiliar = false;
                    
                    // Queued in reading order; AnyadirRegistrosPorcentaje processes the entries in
                    // that same order.
                    objArrayListPorcentajes.Add(asDescompuestoPorcentaje);
                }



                //Fecha del descompuesto
                string sFechaDescompt = asRegistroDescompt[5].Split(acCharSeparador[0])[0];
                // Only the first date sub-field is converted; an empty one becomes the SQL
                // helper's null-date value.
                if (sFechaDescompt == "")
                {
                    objDataRowDescompActual["FechaDescompuesto"] = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha();
                }
                else
                {
                    objDataRowDescompActual["FechaDescompuesto"] = ConvertirFecha(sFechaDescompt);
                }

                //Cargamos el resumen del Descompuesto [3]
                objDataRowDescompActual["ResumenDescompuesto"] = asRegistroDescompt[3];

                //Por último el tipo de descompuesto; en el bc3 se nos pasa como un número.
                if (asRegistroDescompt[6].Equals("1"))
                {
                    // Type field [6]: '1' gives MAO, '2' gives MAQ and '3' gives MAT; any other
                    // value is logged and stored as MAT.
                    objDataRowDescompActual["TipoDescompuesto"] = "MAO";
                }
                else if (asRegistroDescompt[6].Equals("2"))
                {
                    objDataRowDescompActual["TipoDescompuesto"] = "MAQ";

                }
                else if (asRegistroDescompt[6].Equals("3"))
                {
                    objDataRowDescompActual["TipoDescompuesto"] = "MAT";
                }
                else
                {
                    // The log keeps the raw value from the file next to the item code.
                    Log.LogFormateado(new string[] { "El descompuesto " + sDescompuesto + " no tiene un tipo válido y será clasificado como material.", "Valor en el fichero bc3: " + asRegistroDescompt[6] });

                    objDataRowDescompActual["TipoDescompuesto"] = "MAT";
                }


                //Texto del descompuesto, mediante el registro 'T'
                string sCadenaDesc = System.Convert.ToString(objHashtable["T|" + sDescompuesto]);
                if (!sCadenaDesc.Equals(""))
                {
                    objDataRowDescompActual["TextoDescompuesto"] = sCadenaDesc.Split('|')[2];
                }

                // Auxiliaries must have a non-empty decomposition. Their components become
                // Unitarios rows, and the item price is the sum of component price × factor ×
                // units.
                if (bEsAuxiliar)
                {

                    //Obtendremos la composición del auxiliar
                    string sDescCapAux = System.Convert.ToString(objHashtable["D|" + sDescompuesto]);

                    // A 'D' record ending in '||' has an empty children field and is treated like
                    // a missing record. In both cases the exception below leaves the method before
                    // this row is added and propagates to the caller.
                    if (!sDescCapAux.Equals("") && !sDescCapAux.EndsWith("||"))
                    {

                        // The price from the 'C' record is discarded; only the components count.
                        PrecioDescomp = 0;

                        objDataRowDescompActual["Partida"] = false;

                        // Component strings CODE\FACTOR\RENDIMIENTO\ from field [2]; the empty
                        // tail element is skipped by the check below.
                        string[] sApartados = Obtener_Registros(sDescCapAux.Split('|')[2], 3);

                        foreach (string sApartado in sApartados)
                        {
                            // Skips the empty element after the last '|' and any other empty
                            // entry.
                            if (sApartado != "")
                            {
                                DataRow objUnitario;
                                // The component code is the text before its first backslash.
                                string sCodUnitario = sApartado.Split(new char[] { '\\' })[0];

                                objUnitario = objDataSetObra.Tables["Unitarios"].NewRow();

                                //Comprobamos si es un elemento descomponible
                                if (TieneDescomposicion(sCodUnitario))
                                {
                                    // A component with its own 'D' record is flattened into one
                                    // Unitarios row whose price comes from
                                    // CalcularPrecioRegistroRecursivo. A plain component is read
                                    // from its 'C' record.
                                    CargarInformacionUnitarioArtificial(sCodUnitario, sCodCapituloNuestro, sCodCapitulo, sDescompuesto, objUnitario);
                                }
                                else
                                {
                                    // The auxiliary flag is passed on so the component is also
                                    // linked to this auxiliary at export.
                                    CargarInformacionUnitario(sCodUnitario, sCodCapituloNuestro, sCodCapitulo, sDescompuesto, objUnitario, bEsAuxiliar);
                                }


                                // Component price as stored in the row just filled.
                                Decimal PrecioCalculo = BrariTor.General.ConvertirADecimalIncluidosNulos(objUnitario["PrecioUnitario"],iNumDecimales);

                                // Re-reads the component's own CODE\FACTOR\RENDIMIENTO\ entry from
                                // this item's 'D' record.
                                string sFactorUnidades = ObtenerInformacionFactorYUnidades(sCodUnitario, sDescompuesto);
                                string[] sDatos = sFactorUnidades.Split(acCharSeparador[0]);

                                //El factor, si no viene, es 1.
                                Decimal Factor = BrariTor.General.ConvertirADecimalIncluidosNulos(sDatos[1], iNumDecimales);
                                // A zero or empty factor counts as 1, so an entry 'A\\2\' gives
                                // factor 1 and units 2.
                                if (Factor == 0)
                                {
                                    Factor = 1;
                                }

                                //Tendremos que comprobar que la cantidad es correcta; no se nos haya pasado el porcentaje.
                                if (sDatos[0].IndexOf('%') == -1)
                                {
                                    // Units are the component's rendimiento.
                                    dTotalUnidades = BrariTor.General.ConvertirADecimalIncluidosNulos(sDatos[2], iNumDecimales);
                                }
                                else
                                {
                                    //No le aplicamos el porcentaje directamente ya que todavía no conocemos todos los elementos;
                                    //se aplicará al terminar la lectura.
                                    asDescompuestoPorcentaje = new string[5];
                                    // A component whose code has '%' is queued as 'unitario', with
                                    // its rendimiento as the value, and contributes 0 now.
                                    asDescompuestoPorcentaje[0] = sDatos[0];
                                    asDescompuestoPorcentaje[1] = sCodCapitulo;
                                    asDescompuestoPorcentaje[2] = sDescompuesto;
                                    asDescompuestoPorcentaje[3] = sDatos[2];

                                    //Le añadimos el tipo
                                    asDescompuestoPorcentaje[4] = "unitario";

                                    objArrayListPorcentajes.Add(asDescompuestoPorcentaje);


                                    // Zero units keep the percentage out of the sum until every
                                    // other component is priced.
                                    dTotalUnidades = 0;
                                }

                                // One component's contribution. For example, components 2 × 1 × 10
                                // and 3 × 2 × 5 give a price of 50.
                                PrecioDescomp += (dTotalUnidades * Factor * PrecioCalculo);

                            }




                        }
                        //El precio del auxiliar es la suma de factor * unidades * precio de los elementos de su interior.
                        objDataRowDescompActual["PrecioDescompuesto"] = PrecioDescomp;

                        // Flagged as not being a Partida, since its price comes from its
                        // components.
                        objDataRowDescompActual["Partida"] = false;
                    }
                    else
                    {
                        // Reached when an auxiliary has no usable 'D' record; the row is not
                        // added.
                        throw new BrariTorException(13, Regionalizar.traducirTexto("descompuesto sin descomposición encontrado"));
                    }

                }
                else
                {

                    // Non-auxiliary items: a decomposition makes the price the sum of the
                    // components, and without one the item is a Partida and keeps its 'C' price.
                    PrecioDescomp = 0;

                    //Calculamos el precio a partir de la descomposición
                    string sCadenaDescCap = System.Convert.ToString(objHashtable["D|" + sDescompuesto]);

                    // Same emptiness rule as for auxiliaries, but here a missing decomposition is
                    // a valid case rather than an error.
                    if (!sCadenaDescCap.Equals("") && !sCadenaDescCap.EndsWith("||"))
                    {
                        // Component strings from field [2], each CODE\FACTOR\RENDIMIENTO\.
                        string[] sApartados = Obtener_Registros(sCadenaDescCap.Split('|')[2], 3);


                        // Flagged as not being a Partida, since its price will come from its
                        // components.
                        objDataRowDescompActual["Partida"] = false;

                        foreach (string sApartado in sApartados)
                        {

                            if (sApartado != "")
                            {
                                // The component code is the text before its first backslash.
                                string sCodElemento = sApartado.Split(new char[] { '\\' })[0];
                                Decimal PrecioCalculo;

                                //Comprobamos si el registro pertenece a un descompuesto o a un unitario
                                if (TieneDescomposicion(sCodElemento))
                                {
                                    DataRow objDescompuesto = objDataSetObra.Tables["Descompuestos"].NewRow();

                                    // A decomposable component becomes a nested auxiliary
                                    // Descompuestos row under this item, with this item as parent.
                                    // Its quantities come from measurements or from this item's
                                    // 'D' record.
                                    CargarInformacionDescompuesto(sCodElemento, sCodCapituloReal, sCodCapituloNuestro, sDescompuesto,objDescompuesto,true,ref bEsPorcentaje);

                                    // The nested row's price, itself summed from its own
                                    // components, feeds this item's total.
                                    PrecioCalculo = BrariTor.General.ConvertirADecimalIncluidosNulos(objDescompuesto["PrecioDescompuesto"],iNumDecimales);
                                }
                                else
                                {
                                    DataRow objUnitario = objDataSetObra.Tables["Unitarios"].NewRow();

                                    // A plain component becomes a Unitarios row of this item, not
                                    // flagged as auxiliary.
                                    CargarInformacionUnitario(sCodElemento, sCodCapituloNuestro, sCodCapitulo, sDescompuesto, objUnitario,bEsAuxiliar);

                                    PrecioCalculo = BrariTor.General.ConvertirADecimalIncluidosNulos(objUnitario["PrecioUnitario"], iNumDecimales);
                                }

                                // Factor and rendimiento of this component inside this item's 'D'
                                // record.
                                string sFactorUnidades = ObtenerInformacionFactorYUnidades(sCodElemento, sDescompuesto);
                                string[] sDatos = sFactorUnidades.Split(acCharSeparador[0]);

                                
                                // A zero or empty factor counts as 1.
                                Decimal Factor = BrariTor.General.ConvertirADecimalIncluidosNulos(sDatos[1],iNumDecimales);
                                if (Factor == 0)
                                {
                                    Factor = 1;
                                }

                                //Tendremos que comprobar que la cantidad es correcta; no se nos haya pasado el porcentaje.
                                if (sDatos[0].IndexOf('%') == -1)
                                {
                                    // Units are the component's rendimiento.
                                    dTotalUnidades = BrariTor.General.ConvertirADecimalIncluidosNulos(sDatos[2], iNumDecimales);
                                }
                                else
                                {
                                    //El porcentaje se aplicará al terminar la lectura, cuando conozcamos todos los importes.
                                    asDescompuestoPorcentaje = new string[5];
                                    asDescompuestoPorcentaje[0] = sDatos[0];
                                    asDescompuestoPorcentaje[1] = sCodCapitulo;
                                    asDescompuestoPorcentaje[2] = sDescompuesto;
                                    asDescompuestoPorcentaje[3] = sDatos[2];

                                    //Le añadimos el tipo
                                    asDescompuestoPorcentaje[4] = "unitario";

                                    objArrayListPorcentajes.Add(asDescompuestoPorcentaje);

                                    // The queued percentage contributes nothing to this item's
                                    // total now.
                                    dTotalUnidades = 0;
                                }
                                // Contribution of one component: units × factor × price.
                                PrecioDescomp += dTotalUnidades * Factor * PrecioCalculo;
                            }
                        }

                        //El precio es la suma de factor * unidades * precio de los elementos de su interior.
                        objDataRowDescompuesto["PrecioDescompuesto"] = PrecioDescomp;
                    }
                    else
                    {
                        //Sin descomposición: es una partida
                        objDataRowDescompActual["Partida"] = true;
                    }
                }
            }
            else
            {
                // Without a 'C' record the row is still added below, with codes and quantities but
                // no price, type, unit or text.
                Log.LogFormateado(new string[] { "El descompuesto " + sDescompuesto + " no tiene descripción. No buscaremos su descomposición" });
            }

            //Por último añadimos la información relativa al descompuesto a el dataset.
            
            objDataSetObra.Tables["Descompuestos"].Rows.Add(objDataRowDescompActual);
        }



        /// <summary>
        /// Función que nos cargará la información de un unitario dado su código Cod_unitario y el codigo del descompuesto a cual pertenece.
        /// </summary>
        /// <param name="sCodUnitario"></param>
        /// <param name="sCodigoDescompuesto"></param>
        private void CargarInformacionUnitario(string sCodUnitario, string sCodigoCapitulo, string sCodigoCapituloReal, string sCodigoDescompuesto,DataRow objDataRowUnitario, bool bEstaEnAuxiliar)
        {
            //Añadimos información que no proviene del fichero
            objDataRowUnitario["CodigoObra"] = sCodigoObra;
            objDataRowUnitario["CodigoPresupuesto"] = sCodigoPresupuesto;
            // Components carry the bare chapter code and the enclosing item code, which
            // AnyadirRegistrosPorcentaje uses to find the rows a percentage applies to.
            objDataRowUnitario["CodigoRealCapitulo"] = sCodigoCapituloReal;
            objDataRowUnitario["CodigoCapitulo"] = sCodigoCapitulo;
            objDataRowUnitario["CodigoDescompuesto"] = sCodigoDescompuesto;
            
            //Cargamos el código del unitario
            objDataRowUnitario["CodigoUnitario"] = sCodUnitario.Substring(0,sCodUnitario.Length);
            // True when the enclosing item is an auxiliary; the export then also links this
            // component to it.
            objDataRowUnitario["Auxiliar"] = bEstaEnAuxiliar;

            try
            {
                // 'C|code' first and then 'C|code\'.
                string sInformacionUnitario = System.Convert.ToString(objHashtable["C|" + sCodUnitario]);
                if (sInformacionUnitario == "")
                {
                    // Si no encontramos el registro lo buscamos con el separador final
                    sInformacionUnitario = System.Convert.ToString(objHashtable["C|" + sCodUnitario + acCharSeparador[0]]);
                }

                //Su formato será el siguiente: El Cod, la unidad, el resumen, el precio, la fecha y el tipo.
                //~C|H6000|MAT|HIERRO B400/S|368.8800|040528|3|

                if (!sInformacionUnitario.Equals(""))
                {
                    // Same field layout as the sample record above: [3] summary, [4] price(s), [5]
                    // date and [6] type.
                    string[] asUnitario = sInformacionUnitario.Split('|');

                    //Vamos cargando las variables 
                    objDataRowUnitario["ResumenUnitario"] = asUnitario[3];

                    // Here the whole date field is converted, not only its first sub-field.
                    string sFechaUnitario = asUnitario[5];
                    if (sFechaUnitario == "")
                    {
                        objDataRowUnitario["FechaUnitario"] = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha();
                    }
                    else
                    {
                        objDataRowUnitario["FechaUnitario"] = ConvertirFecha(sFechaUnitario);
                    }


                    //Tipo del unitario
                    if (asUnitario[6].Equals("1"))
                    {
                        objDataRowUnitario["TipoUnitario"] = "MAO";
                    }
                    else if (asUnitario[6].Equals("2"))
                    {
                        objDataRowUnitario["TipoUnitario"] = "MAQ";
                    }
                    else if (asUnitario[6].Equals("3"))
                    {
                        objDataRowUnitario["TipoUnitario"] = "MAT";
                    }
                    else
                    {
                        Log.LogFormateado(new string[] { "El unitario " + sCodUnitario + " no tiene un tipo válido y será clasificado como material.", "Valor en el fichero bc3: " + asUnitario[6] });

                        objDataRowUnitario["TipoUnitario"] = "MAT";
                    }


                    //Las unidades del unitario las buscamos en la descomposición del descompuesto.
                    string sDesc = System.Convert.ToString(objHashtable["D|" + sCodigoDescompuesto]);
                    // The item's 'D' record is split on backslashes rather than '|', so element
                    // [0] is 'D|ITEM|FIRSTCODE' and later codes sit at 3, 6, 9.... For example,
                    // 'D|P|U1\1\2.5\U2\1\4\|' gives units 2.5 at [2] for U1 and units 4 at [5] for
                    // U2.
                    string[] asDatosDesc = sDesc.Split(acCharSeparador[0]);
                    
                    // Set when the component is found, which also stops the search loop.
                    bool bDatoEncontrado = false;

                    // The first component is recognised by the end of element [0], because the
                    // record prefix is joined to it.
                    if (asDatosDesc[0].EndsWith(sCodUnitario))
                    {
                        Decimal dTotalUnidades = BrariTor.General.ConvertirADecimalIncluidosNulos(asDatosDesc[2],iNumDecimales);

                        objDataRowUnitario["UnidadesUnitario"] = dTotalUnidades;

                        bDatoEncontrado = true;
                    }
                    else
                    {
                        // Steps through the code positions 3, 6, 9... and reads the units two
                        // places after each match.
                        for (int iContador = 3; !bDatoEncontrado && iContador < asDatosDesc.Length; iContador += 3)
                        {
                            // Later components must match the code exactly.
                            if (asDatosDesc[iContador].Equals(sCodUnitario))
                            {
                                Decimal dTotalUnidades = BrariTor.General.ConvertirADecimalIncluidosNulos(asDatosDesc[iContador + 2],iNumDecimales);

                                objDataRowUnitario["UnidadesUnitario"] = dTotalUnidades;

                                bDatoEncontrado = true;
                            }
                        }
                    }


                    // A component missing from the list throws; the catch below logs it and the
                    // row is never added to Unitarios.
                    if (!bDatoEncontrado)
                    {
                        throw new ZalvovexExceptionOld("No encontradas unidades para el unitario " + sCodUnitario, ZalvovexExceptionOld.TypeException.mensajeAdministrador);
                    }

                    //Continuamos con la carga de información
                    objDataRowUnitario["PrecioUnitario"] = BrariTor.General.ConvertirADecimalIncluidosNulos(asUnitario[4].Split(acCharSeparador[0])[0],iNumDecimales);

                    //Por ultimo cargaremos el texto del unitario si es que tiene información.
                    string sCadenaDescTexto = System.Convert.ToString(objHashtable["T|" + sCodUnitario]);
                    if (!sCadenaDescTexto.Equals(""))
                    {
                        objDataRowUnitario["TextoUnitario"] = sCadenaDescTexto.Split('|')[2];
                    }

                    // BBDD: Indicamos el código de la bbdd
                    objDataRowUnitario["CodigoBBDD"] = sCodBBDD;



                    // The row is added only when every step above succeeded.
                    objDataSetObra.Tables["Unitarios"].Rows.Add(objDataRowUnitario);
                }
                else
                {
                    // A missing 'C' record is raised and handled by the same catch.
                    throw new ZalvovexExceptionOld("ERROR. No existe registro concepto asociado");
                }
            }
            catch (Exception e)
            {
                // Failures are logged, not rethrown, so the calling item continues with its
                // remaining components.
                Log.LogException(e, new string[] { "Error en el unitario " + sCodUnitario + " y descompuesto " + sCodigoDescompuesto });
            }
        }


        /// <summary>
        /// Carga como unitario un elemento que tiene descomposición, calculando su precio a partir de los elementos que lo componen.
        /// </summary>
        /// <param name="sCodUnitario"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="sCodigoCapituloReal"></param>
        /// <param name="sCodigoDescompuesto"></param>
        /// <param name="objDataRowUnitario"></param>
        private void CargarInformacionUnitarioArtificial(string sCodUnitario, string sCodigoCapitulo, string sCodigoCapituloReal, string sCodigoDescompuesto, DataRow objDataRowUnitario)
        {
            //Añadimos información que afecta al dataset de lectura
            objDataRowUnitario["CodigoObra"] = sCodigoObra;
            objDataRowUnitario["CodigoPresupuesto"] = sCodigoPresupuesto;
            objDataRowUnitario["CodigoRealCapitulo"] = sCodigoCapituloReal;
            objDataRowUnitario["CodigoCapitulo"] = sCodigoCapitulo;
            objDataRowUnitario["CodigoDescompuesto"] = sCodigoDescompuesto;

            //Cargamos el código del unitario
            objDataRowUnitario["CodigoUnitario"] = sCodUnitario.Substring(0, sCodUnitario.Length);

            // Flagged as auxiliary regardless of the caller's context.
            objDataRowUnitario["Auxiliar"] = true;
            
            try
            {
                // 'C|code' first and then 'C|code\'.
                string sInformacionUnitario = System.Convert.ToString(objHashtable["C|" + sCodUnitario]);
                if (sInformacionUnitario == "")
                {
                    // Si no encontramos el registro lo buscamos con el separador final
                    sInformacionUnitario = System.Convert.ToString(objHashtable["C|" + sCodUnitario + acCharSeparador[0]]);
                }

                if (!sInformacionUnitario.Equals(""))
                {
                    string[] asUnitario = sInformacionUnitario.Split('|');

                    //Vamos cargando las variables 
                    objDataRowUnitario["ResumenUnitario"] = asUnitario[3];


                    string sFechaUnitario = asUnitario[5];
                    if (sFechaUnitario == "")
                    {
                        objDataRowUnitario["FechaUnitario"] = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha();
                    }
                    else
                    {
                        objDataRowUnitario["FechaUnitario"] = ConvertirFecha(sFechaUnitario);
                    }


                    //Tipo del unitario
                    if (asUnitario[6].Equals("1"))
                    {
                        objDataRowUnitario["TipoUnitario"] = "MAO";
                    }
                    else if (asUnitario[6].Equals("2"))
                    {
                        objDataRowUnitario["TipoUnitario"] = "MAQ";
                    }
                    else if (asUnitario[6].Equals("3"))
                    {
                        objDataRowUnitario["TipoUnitario"] = "MAT";
                    }
                    else
                    {
                        Log.LogFormateado(new string[] { "El unitario " + sCodUnitario + " no tiene un tipo válido y será clasificado como material.", "Valor en el fichero bc3: " + asUnitario[6] });

                        objDataRowUnitario["TipoUnitario"] = "MAT";
                    }

                    //Obtenemos el precio calculado recorriendo su descomposición.
                    Decimal dPrecio = CalcularPrecioRegistroRecursivo(sCodUnitario, sCodigoDescompuesto);

                    // Price is the recursive sum over this element's own decomposition, not the
                    // price in its 'C' record.
                    objDataRowUnitario["PrecioUnitario"] = dPrecio;

                    //Mediante el Factor
                    string sFactorUnidades = ObtenerInformacionFactorYUnidades(sCodUnitario, sCodigoDescompuesto);
                    // Units are the rendimiento from the enclosing item's 'D' record, or 0 for a
                    // code with '%'.
                    string[] sDatos = sFactorUnidades.Split(acCharSeparador[0]);

                    Decimal dTotalUnidades;
                    // A percentage code gets 0 units; the recursive price is kept.
                    if (sDatos[0].IndexOf('%') == -1)
                    {
                        dTotalUnidades = BrariTor.General.ConvertirADecimalIncluidosNulos(sDatos[2], iNumDecimales);
                    }
                    else
                    {
                        dTotalUnidades = 0;
                    }
                    objDataRowUnitario["UnidadesUnitario"] = dTotalUnidades;

                    //Por ultimo cargaremos el texto del unitario si es que tiene información.
                    string sCadenaDescTexto = System.Convert.ToString(objHashtable["T|" + sCodUnitario]);
                    if(!sCadenaDescTexto.Equals(""))
                    {
                        objDataRowUnitario["TextoUnitario"] = sCadenaDescTexto.Split('|')[2];
                    }

                    // BBDD: Indicamos el código de la bbdd
                    objDataRowUnitario["CodigoBBDD"] = sCodBBDD;

                    // One flattened row stands for the whole sub-tree; its inner elements get no
                    // rows of their own.
                    objDataSetObra.Tables["Unitarios"].Rows.Add(objDataRowUnitario);

                    Log.LogFormateado(new string[] { "Se agrupó la estructura del elemento " + sCodUnitario });
                }
                else
                {
                    // A missing 'C' record is raised and logged by the catch below; no row is
                    // added.
                    throw new BrariTorException(13, "No existe registro concepto asociado al elemento " + sCodUnitario);
                }
            }
            catch (Exception e)
            {
                // Logged and not rethrown, so the calling item continues with its other
                // components.
                Log.LogException(e, new string[] { "Error en el unitario " + sCodUnitario + " y descompuesto " + sCodigoDescompuesto });
            }
        }

        #endregion

        #region Funciones Auxiliares de Carga de Datos

   
        /// <summary>
        /// Esta función lo que hace es convertir el código del capítulo que nos aparece en el fichero común en un código propio
        /// de nuestra aplicación numérico.
        /// </summary>
        /// <returns></returns>
        private string ConvertirCodRealCapitulo()
        {
            // BBDD: Importación
            if (bBBDD)
            {
                // BBDD mode gives codes '1', '2', '3'... in reading order, ignoring levels; the
                // post-increment returns the value before adding one.
                return Convert.ToString(iContadorCapitulos++);
            }
            // Level 6 or deeper is rejected before the array index is used.
            if (iNivelCapitulo > 5)
            {
                throw new ZalvovexExceptionOld("El fichero no se puede leer porque hay una estructura de capítulos de más de 5 niveles");
            }
            //Comprobamos no haber sobrepasado el número máximo de capítulos en un mismo nivel.
            aInfoNiveles[iNivelCapitulo - 1]++;
            // Each level holds at most 99 chapters under one parent because each level takes two
            // digits; the 100th throws and stops that top chapter. The counters below the current
            // level are then zeroed, so the first subchapter under a new parent starts again at
            // 01.
            if (aInfoNiveles[iNivelCapitulo - 1] > 99)
            {
                Log.LogFormateado(new string[] { "Hay más de 99 capítulos en el nivel " + iNivelCapitulo, "La lectura del fichero " + sNombreFichero + " falló." });
                throw new ZalvovexExceptionOld("El fichero BC3 tiene una estructura que no puede ser tratada", ZalvovexExceptionOld.TypeException.mensajeAdministrador);
            }

            //Restauramos
            RestaurarArrayNiveles(iNivelCapitulo);
            
            //Escribiremos en la cadena en función del nivel del capítulo en el que nos encontremos.
            string sCodigo = "";
            
            
            // The code always has 10 characters: two digits per level up to the current one, then
            // zero padding. For example, the first chapter gives [1,0,0,0,0] and '0100000000', its
            // second subchapter gives [1,2,...] and '0102000000', and the next chapter gives
            // [2,0,...] and '0200000000'.
            if (iNivelCapitulo == 1)
            {
                // Level 1 uses two digits plus eight zeros.
                sCodigo = ObtenerCodNivel(iNivelCapitulo) + "00000000"; //Nivel 1
            }
            else if (iNivelCapitulo == 2)
            {
                sCodigo = ObtenerCodNivel(iNivelCapitulo) + "000000"; //Nivel 2
            }
            else if (iNivelCapitulo == 3)
            {
                sCodigo = ObtenerCodNivel(iNivelCapitulo) + "0000"; //Nivel 3
            }
            else if (iNivelCapitulo == 4)
            {
                sCodigo = ObtenerCodNivel(iNivelCapitulo) + "00"; //Nivel 4
            }
            else if (iNivelCapitulo == 5)
            {
                // Level 5 uses all ten digits with no padding.
                sCodigo = ObtenerCodNivel(iNivelCapitulo); //Nivel 5
            }
            else
            {
                throw new ZalvovexExceptionOld("El fichero no se puede leer porque hay una estructura de capítulos de más de 5 niveles");
            }

            return sCodigo;

        }


        /// <summary>
        /// Obtiene la información de cada nivel del código del capítulo.
        /// </summary>
        /// <param name="iNivel"></param>
        /// <returns></returns>
        private string ObtenerCodNivel(int iNivel)
        {
            // Concatenates the counters of levels 1 to iNivel, each padded to two digits, so
            // [3,12] gives '0312'.
            string sCodigoRetorno = "";
            string sCodigoTemp = "";

            for (int i = 0; i < iNivel; i++)
            {
                sCodigoTemp = Convert.ToString(aInfoNiveles[i]);

                // A one-digit counter gets a leading zero, so 7 becomes '07'.
                if (sCodigoTemp.Length == 1)
                {
                    sCodigoRetorno = sCodigoRetorno + sCodigoTemp.Insert(0, "0");
                }
                else
                {
                    sCodigoRetorno = sCodigoRetorno + sCodigoTemp;
                }

            }

            return sCodigoRetorno;
        }

        /// <summary>
        /// Restaura del array el valor cuando volvemos de un subnivel a un nivel superior o igual. 
        /// </summary>
        /// <param name="iNivelActual"></param>
        private void RestaurarArrayNiveles(int iNivelActual)
        {
            // Zeroes indices iNivelActual to 4, which are the levels deeper than the current one,
            // since the array is 0-based and the levels are 1-based.
            for (int i = iNivelActual; i < 5; i++)
            {
                aInfoNiveles[i] = 0;
            }
        }


        /// <summary>
        /// A code is a subchapter when it already ends in '#' or when the file has a 'C' record for
        /// the code with '#' appended.
        /// </summary>
        private bool EsSubcapitulo(string sCodigo)
        {
            if (sCodigo.EndsWith("#"))
            {
                return true;
            }
            else
            {
                if (objHashtable["C|" + sCodigo + "#"] != null)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Esta función lo que realiza es la comprobación de si el registro tiene o no descomposición hacia abajo.
        /// Esto lo hace mediante el registro D.
        /// </summary>
        /// <param name="sCodigo"></param>
        /// <returns></returns>
        private bool TieneDescomposicion(string sCodigo)
        {
            // An element counts as decomposable when a 'D' record exists for its code or for its
            // code followed by '/'.
            if (objHashtable["D|" + sCodigo] != null || objHashtable["D|" + sCodigo + "/"] != null)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Busca en la descomposición del descompuesto el registro CODIGO\FACTOR\RENDIMIENTO\ del elemento indicado.
        /// </summary>
        /// <param name="sCodigoUnitario"></param>
        /// <param name="sDescompuesto"></param>
        private string ObtenerInformacionFactorYUnidades(string sCodigoUnitario, string sDescompuesto)
        {
            // Returns the whole CODE\FACTOR\RENDIMIENTO\ string of the component inside the item's
            // 'D' record, or "" when the item or the component is not found.
            string sInformacionParte = System.Convert.ToString(objHashtable["D|" + sDescompuesto]);
            if (sInformacionParte == "")
            {
                // Retries with a trailing '/', the same variant TieneDescomposicion accepts.
                sInformacionParte = System.Convert.ToString(objHashtable["D|" + sDescompuesto + "/"]);
            }

            if (!sInformacionParte.Equals(""))
            {
                // Component strings from field [2]; the tail element is skipped by the loop bound.
                string[] asRegistrosDescompuestos = Obtener_Registros(sInformacionParte.Split('|')[2], 3);

                for (int i = 0; i < (asRegistrosDescompuestos.Length - 1); i++)
                {

                    string[] asDatosDesc = asRegistrosDescompuestos[i].Split(acCharSeparador[0]);

                    // Matches on the exact code, so 'A1' does not match 'A10'.
                    if (asDatosDesc[0].Equals(sCodigoUnitario))
                    {
                        return asRegistrosDescompuestos[i];
                    }
                }
            }

            // An empty result gives a one-element array when callers split it.
            return "";
        }


        /// <summary>
        /// Calcula el precio de un elemento descomponible sumando el precio, factor y rendimiento de los elementos que lo componen.
        /// </summary>
        /// <param name="sCodigoElemento"></param>
        /// <param name="sCodigoRegistroPadre"></param>
        /// <returns></returns>
        private Decimal CalcularPrecioRegistroRecursivo(string sCodigoElemento, string sCodigoRegistroPadre)
        {

            // Price is the sum over the children of child price × factor × units, where a
            // decomposable child's price is computed by recursing. For example, an element with
            // children B (price 2, factor 1, units 3) and C (decomposable into D at price 5 with
            // units 2, so 10, taken with units 1) gives 2 × 1 × 3 + 10 × 1 × 1 = 16.
            Decimal dPto = new Decimal(0);

            // Reads only the 'D|code' key, without the '/' variant.
            string sInfoElemento = System.Convert.ToString(objHashtable["D|" + sCodigoElemento]);

            //El split del registro
            string[] asRegistroD = sInfoElemento.Split('|');

            // Child strings from field [2]; the tail element is skipped by the loop bound.
            string[] asRegistros = Obtener_Registros(asRegistroD[2], 3);

            try
            {
                for (int i = 0; i < (asRegistros.Length - 1); i++)
                {
                    Decimal dFactor;
                    Decimal dUnidades;
                    Decimal dPtoTmp;

                    //El código que compone un registro
                    string sCodigoRegistro = asRegistros[i].Split(acCharSeparador[0])[0];

                    string sFactorUnidades = ObtenerInformacionFactorYUnidades(sCodigoRegistro, sCodigoElemento);
                    string[] sDatos = sFactorUnidades.Split(acCharSeparador[0]);

                    // A zero or empty factor counts as 1, as in the item loaders.
                    dFactor = BrariTor.General.ConvertirADecimalIncluidosNulos(sDatos[1],iNumDecimales);
                    if (dFactor == 0)
                    {
                        dFactor = 1;
                    }

                    if (sDatos[0].IndexOf('%') == -1)
                    {
                        dUnidades = BrariTor.General.ConvertirADecimalIncluidosNulos(sDatos[2], iNumDecimales);
                    }
                    else
                    {
                        // A percentage child contributes nothing to the computed price.
                        dUnidades = 0;
                    }

                    //Si el elemento no es descomponible tomamos su precio; si lo es, lo calculamos.
                    if (objHashtable["D|" + sCodigoRegistro] == null && 
                        objHashtable["D|" + sCodigoRegistro + "/"] == null)
                    {
                        // A leaf takes the whole price field [4] of its 'C' record.
                        string sInfoPreciosElemento = System.Convert.ToString(objHashtable["C|" + sCodigoRegistro]);
                        dPtoTmp = BrariTor.General.ConvertirADecimalIncluidosNulos(sInfoPreciosElemento.Split('|')[4],iNumDecimales);                                
                    }else{

                        // A decomposable child is priced by the same rule, one level down.
                        dPtoTmp = CalcularPrecioRegistroRecursivo(sCodigoRegistro, sCodigoElemento);
                    }

                    // Adds one child's contribution: price × factor × units.
                    dPto += dPtoTmp * dFactor * dUnidades;

                }

                return dPto;

            }
            catch (Exception e)
            {
                // Any failure is logged and makes the element cost 0 instead of stopping the read.
                Log.LogException(e, new string[]{"No se ha podido calcular el precio del elemento " + sCodigoElemento});
		        return 0;
            }
        }

        

        /// <summary>
        /// Carga en la tabla Unidades las diferentes mediciones existentes.
        /// </summary>
        private Decimal CargarMediciones(string sCodRealCapitulo, string sCodCapitulo, string sCodDesc, ref int iNumMediciones)
        {
            //Buscamos el registro de medición 'M'
            string sMediciones = System.Convert.ToString(objHashtable["M|" + sCodRealCapitulo + acCharSeparador[0] + sCodDesc]);
            // Three keys are tried in order: 'M|CHAPTER\ITEM', 'M|CHAPTER#\ITEM' and then
            // 'M|ITEM'. For chapter 'C01' and item 'P1' these are 'M|C01\P1', 'M|C01#\P1' and
            // 'M|P1'.
            if (sMediciones.Equals(""))
            {
                sMediciones = System.Convert.ToString(objHashtable["M|" + sCodRealCapitulo + "#" + acCharSeparador[0] + sCodDesc]);
            }
            if (sMediciones.Equals(""))
            {
                // The last key ignores the chapter, so it matches the item's measurement wherever
                // the item appears.
                sMediciones = System.Convert.ToString(objHashtable["M|" + sCodDesc]);
            }


            //Si hay registro realizamos la carga.
            if (!sMediciones.Equals(""))
            {
                // Fields used: [3] is the total quantity written in the file and [4] holds the
                // measurement lines.
                string[] asInformacionMediciones = sMediciones.Split('|');


                //Cada línea de medición tiene seis campos: TIPO\COMENTARIO\UNIDADES\LONGITUD\LATITUD\ALTURA\
                string[] asRegistroMediciones = Obtener_Registros(asInformacionMediciones[4], 6);

                Decimal dUnidadesTotales = new Decimal(0);
                Decimal dCantidadPartida = new Decimal(0);


                //Comprobaremos si hay líneas de medición.
                if (asRegistroMediciones.Length > 1)
                {
                    // More than one element after splitting means at least one complete line;
                    // otherwise a single line is built from the total.
                    DataRow objMedicion;
                    string[] asDatosMedicion = null;

                    // Each line string has six backslash-separated parts: type, comment, units,
                    // length, width and height. The last split element is skipped.
                    for (int i = 0; i < (asRegistroMediciones.Length - 1); i++)
                    {
                        try
                        {
                            // Splits one line into its six parts.
                            asDatosMedicion = asRegistroMediciones[i].Split(new char[]{'\\'});
                            objMedicion = objDataSetObra.Tables["Mediciones"].NewRow();
                            objMedicion["CodigoObra"] = sCodigoObra;
                            objMedicion["CodigoRealCapitulo"] = sCodRealCapitulo;
                            objMedicion["CodigoCapitulo"] = sCodCapitulo;
                            objMedicion["CodigoDescompuesto"] = sCodDesc;
                            objMedicion["Contrato"] = 1;
                            objMedicion["ContadorLineas"] = (i + 1);
                            objMedicion["Tipo"] = asDatosMedicion[0];

                            objMedicion["Descripcion"] = asDatosMedicion[1];

                            Decimal dCantidadesDivisibles;
                            // Empty units count as 0, while empty dimensions count as 1.
                            if(string.IsNullOrEmpty(asDatosMedicion[2]))
                            {
                                dCantidadesDivisibles = 0; 
                            }
                            else
                            {
                                dCantidadesDivisibles = BrariTor.General.ConvertirADecimalIncluidosNulos(asDatosMedicion[2],iNumDecimales);
                            }

                            objMedicion["Unidades"] = dCantidadesDivisibles;
                            
                            // Plain sum of the units column, kept next to the weighted sum.
                            dUnidadesTotales += dCantidadesDivisibles;
                            //Otras cantidades
                            if (string.IsNullOrEmpty(asDatosMedicion[3]))
                            {
                                // Empty dimensions count as 1 so they do not change the product.
                                objMedicion["Longitud"] = 1;
                            }
                            else
                            {
                                objMedicion["Longitud"] = BrariTor.General.ConvertirADecimalIncluidosNulos(asDatosMedicion[3],iNumDecimales);
                            }
                            if (string.IsNullOrEmpty(asDatosMedicion[4]))
                            {
                                objMedicion["Latitud"] = 1;
                            }
                            else
                            {
                                objMedicion["Latitud"] = BrariTor.General.ConvertirADecimalIncluidosNulos(asDatosMedicion[4],iNumDecimales);
                            }
                            if (string.IsNullOrEmpty(asDatosMedicion[5]))
                            {
                                objMedicion["Altura"] = 1;
                            }
                            else
                            {
                                objMedicion["Altura"] = BrariTor.General.ConvertirADecimalIncluidosNulos(asDatosMedicion[5],iNumDecimales);
                            }

                            //La cantidad de la medición para la partida.
                            dCantidadPartida += (BrariTor.General.ConvertirADecimalIncluidosNulos(objMedicion["Unidades"],iNumDecimales) 
                                                * BrariTor.General.ConvertirADecimalIncluidosNulos(objMedicion["Longitud"],iNumDecimales)
                                                * BrariTor.General.ConvertirADecimalIncluidosNulos(objMedicion["Latitud"],iNumDecimales)
                                                * BrariTor.General.ConvertirADecimalIncluidosNulos(objMedicion["Altura"],iNumDecimales));
                            
                            objDataSetObra.Tables["Mediciones"].Rows.Add(objMedicion);
                            // Counts only the lines that were stored; a line that throws is logged
                            // and not counted.
                            iNumMediciones = iNumMediciones + 1;
                        }
                        catch (Exception e)
                        {
                            // The log shows the comment and length parts of the failing line.
                            Log.LogException(e, new string[]{"Error en la medición " + asDatosMedicion[1], "Descripción de la medición: " + asDatosMedicion[3]});
                        }
                    }
                }
                else
                {
                    //Añadimos la medición al dataRow directamente puesto que no hay mas que una
                    DataRow objMedicion = objDataSetObra.Tables["Mediciones"].NewRow();
                    objMedicion["CodigoObra"] = sCodigoObra;
                    objMedicion["CodigoRealCapitulo"] = sCodRealCapitulo;
                    objMedicion["CodigoCapitulo"] = sCodCapitulo;
                    objMedicion["CodigoDescompuesto"] = sCodDesc;

                    // No lines: one row with the file's total as units and every dimension set to
                    // 1. Each line's quantity is units × length × width × height, so units 2 and
                    // length 3 with the rest empty give 6, and dCantidadPartida is the sum over
                    // the lines.
                    dCantidadPartida = BrariTor.General.ConvertirADecimalIncluidosNulos(asInformacionMediciones[3],iNumDecimales);
                    dUnidadesTotales = dCantidadPartida;

                    objMedicion["Unidades"] = dCantidadPartida;
                    objMedicion["Longitud"] = 1;
                    objMedicion["Latitud"] = 1;
                    objMedicion["Altura"] = 1;
                    objMedicion["ContadorLineas"] = 1;
                    // A single stored line is reported to the caller.
                    iNumMediciones = 1;
                    objMedicion["Contrato"] = 1;
                    objMedicion["Tipo"] = 1;
                    objMedicion["Descripcion"] = "";

                    objDataSetObra.Tables["Mediciones"].Rows.Add(objMedicion);
                }

                //Si el registro trae la medición total, la tomamos
                if (!asInformacionMediciones[3].Equals(""))
                {
                    //Debemos de comprobar que coinciden las cantidades
                    if (BrariTor.General.ConvertirADecimalIncluidosNulos(asInformacionMediciones[3],iNumDecimales) != dCantidadPartida)
                    {
                        // When the file gives a total, it wins and a different computed sum is
                        // only logged. For example, lines summing 14 with a total of 15 log a
                        // mismatch and return 15.
                        Log.LogFormateado(new string[] {"Error. Las unidades del capítulo " + sCodRealCapitulo + " y descompuesto " + sCodDesc + " no coinciden. Se tomarán las unidades manualmente.\r\n" +
                                                        "Suma de unidades=" + dCantidadPartida + ";" +
                                                        "Valor manual=" + asInformacionMediciones[3].ToString()
                                     });
                    }

                    // The file's total is returned whether or not it matches the lines.
                    return BrariTor.General.ConvertirADecimalIncluidosNulos(asInformacionMediciones[3],iNumDecimales);
                }
                else
                {
                    // Without a total field the computed sum is returned.
                    return dCantidadPartida;
                }


            }

            // No 'M' record: 0 is returned and iNumMediciones is left unchanged, which makes the
            // caller use the rendimiento instead.
            return new Decimal(0);

        }


        /// <summary>
        /// Esta función lo que realiza es la carga del total de unidades en caso de que no tengamos mediciones asociadas
        /// para ello tendremos que ir a buscar estas unidades en el capítulo superior mediante el registro D del registro en concreto.
        /// </summary>
        /// <param name="sCodPadre"></param>
        /// <param name="sCodDescomp"></param>
        /// <returns></returns>
        private Decimal CargarUnidadesManualmente(string sCodPadre, string sCodDescomp)
        {
            //Buscamos las unidades;
            string sInfoDesc = System.Convert.ToString(objHashtable["D|" + sCodPadre]);
            // Tries 'D|parent', then the key with a backslash, then the key with '/'.
            if (sInfoDesc == "")
            {
                sInfoDesc = System.Convert.ToString(objHashtable["D|" + sCodPadre + acCharSeparador[0]]);
            }
            if (sInfoDesc == "")
            {
                // The '/' variant matches the one TieneDescomposicion accepts.
                sInfoDesc = System.Convert.ToString(objHashtable["D|" + sCodPadre + "/"]);
            }



            if (sInfoDesc != "")
            {
                // Entry strings from field [2]; the tail element is skipped by the loop bound.
                string[] asFilasTemp = Obtener_Registros(sInfoDesc.Split('|')[2], 3);


                for (int i = 0; i < (asFilasTemp.Length - 1); i++)
                {
                    string[] asDatosFilaTemp = asFilasTemp[i].Split(acCharSeparador[0]);

                    if (asDatosFilaTemp[0].Equals(sCodDescomp))
                    {
                        // Returns the rendimiento (third part) of the first entry whose code
                        // equals the item, so an entry 'P1\1\4\' gives 4.
                        return BrariTor.General.ConvertirADecimalIncluidosNulos(asDatosFilaTemp[2],iNumDecimales);
                    }
                }
            }

            // Returns 0 when no record or no matching entry exists.
            return new Decimal(0);
        }


        /// <summary>
        /// Comprueba si existen datos para añadir o no en los datos iniciales
        /// </summary>
        /// <param name="sTipoRegistro"></param>
        /// <param name="sInformacion"></param>
        private void GuardarDatosIniciales(string sTipoRegistro, string sInformacion)
        {
            // Called with the type letter and first field of each stored record until both values
            // are known.
            if (sTipoRegistro.Length > 0)
            {
                if (sTipoRegistro.Equals("V")) //Indica la versión del formato del fichero
                {
                    // The first field of a 'V' record is stored with its prefix as the lookup key,
                    // so a first field 'X' gives 'V|X'.
                    sVersionBC3 = sTipoRegistro + "|" + sInformacion;
                }
            }

            if (sInformacion.Length > 0)
            {
                // A trailing backslash is dropped before testing for '##'.
                if (sInformacion[sInformacion.Length - 1].Equals(acCharSeparador[0]))
                {
                    sInformacion = sInformacion.Substring(0, sInformacion.Length - 1);
                }
            }
            
            if (sInformacion.Length > 2)
            {
                // Any record type whose code is longer than two characters and ends in '##' sets
                // the work code; a later one overwrites it until both values are set.
                if (sInformacion.Substring(sInformacion.Length -2, 2).Equals("##"))
                {
                    sCodObraBC3 = sInformacion;
                }
            }

            // Both values present stops further calls from CargarFicheroEnTablaHash.
            if (sVersionBC3.Length > 0 && sCodObraBC3.Length > 0)
            {
                bDatosInicialesGuardados = true;
            }
        }


        /// <summary>
        /// Divide una cadena en registros de un número fijo de campos separados por '\'.
        /// Si al último registro le falta el separador final se lo añadimos.
        /// </summary>
        /// <param name="sCadena"></param>
        /// <param name="iNumBarrasPorRegistro"></param>
        private string[] Obtener_Registros(string sCadena, int iNumBarrasPorRegistro)
        {
            // Copies the string and inserts '|' after every iNumBarrasPorRegistro-th backslash,
            // then splits on '|'. With 3, 'A\1\2\B\1\3\' becomes 'A\1\2\', 'B\1\3\' and an empty
            // tail.
            int iBarras = 0;
            string sCadenaAuxiliar = "";
            int i;


            for (i = 0; i < sCadena.Length; i++)
            {
                sCadenaAuxiliar = sCadenaAuxiliar + sCadena[i];

                // Only the backslash separator is counted; other characters are copied unchanged.
                if (sCadena[i] == acCharSeparador[0])
                {
                    iBarras = iBarras + 1;

                    // A record is closed once it has its full number of separators.
                    if (iBarras == iNumBarrasPorRegistro)
                    {
                        sCadenaAuxiliar = sCadenaAuxiliar + "|";
                        iBarras = 0;
                    }


                }

            }

            // A last record missing only its final backslash gets it back, so 'A\1\2' gives
            // 'A\1\2\' and an empty tail. A record missing more separators stays as the last
            // element, which the callers' Length - 1 loops skip.
            if (iBarras == (iNumBarrasPorRegistro-1))
            {
                sCadenaAuxiliar = sCadenaAuxiliar + @"\|";
            }

            // Any '|' already inside the input would also split records.
            string[] asRegistros = sCadenaAuxiliar.Split(new char[] { '|' });
            return asRegistros;
        }







        /// <summary>
        /// Runs once after all chapters are loaded, because a percentage applies to prices of other
        /// rows that must exist first. For each queued entry it finds the row of the percentage
        /// code and sums price × units of the rows the percentage covers. It then stores units =
        /// sum / 100 and price = percentage, and adds percentage × units to the enclosing item or
        /// chapter.
        /// </summary>
        private void AnyadirRegistrosPorcentaje()
        {
            string sCodCapituloReal;
            string sCodDescomp;
            string sCodUnitario;
            Decimal dPrecioPorcentaje;

            string[] asPorcentaje;

            DataRow objDataRowPorcentaje = null;

            for (int i = 0; i < objArrayListPorcentajes.Count; i++)
            {
                // Entry layout: [0] code with '%', [1] bare chapter code, [2] parent item code,
                // [3] value, [4] kind.
                asPorcentaje = (string[])objArrayListPorcentajes[i];
                objDataRowPorcentaje = null;

                sCodUnitario = asPorcentaje[0];
                sCodCapituloReal = asPorcentaje[1];
                sCodDescomp = asPorcentaje[2];
                // The stored value is multiplied back by 100. An item queued with 0.05 gives 5,
                // and a component queued with rendimiento 0.03 gives 3.
                dPrecioPorcentaje = BrariTor.General.ConvertirADecimalIncluidosNulos(asPorcentaje[3],iNumDecimales) * 100;

                bool bUnitario;
                // The kind decides whether the percentage row is searched in Unitarios or in
                // Descompuestos.
                if (asPorcentaje[4] == "unitario")
                {
                    bUnitario = true;
                }
                else
                {
                    bUnitario = false;
                }

                //Importe sobre el que se aplica el porcentaje
                Decimal dPrecio = 0;

                // Component branch: the percentage row is in Unitarios, and its parent is an item.
                if (bUnitario)
                {

                    //1. Obtenemos los registros que se verán afectados por el porcentaje
                    ArrayList arrayUnitarios = new ArrayList();
                    ArrayList arrayDescompuestos = new ArrayList();

                    // Rows of the same bare chapter and parent item; the one whose code equals the
                    // percentage code is the target and the others are candidates.
                    foreach (DataRow objDataRow in objDataSetObra.Tables["Unitarios"].Rows)
                    {
                        if (Convert.ToString(objDataRow["CodigoRealCapitulo"]).Equals(sCodCapituloReal) &&
                            Convert.ToString(objDataRow["CodigoDescompuesto"]).Equals(sCodDescomp))
                        {
                            if (Convert.ToString(objDataRow["CodigoUnitario"]).Equals(sCodUnitario))
                            {
                                // If several rows share the percentage code, the last one found is
                                // the target.
                                objDataRowPorcentaje = objDataRow;
                            }
                            else
                            {
                                arrayUnitarios.Add(objDataRow);
                            }
                        }
                    }

                    // Nested auxiliary items under the same parent are candidates too.
                    foreach (DataRow objDataRow in objDataSetObra.Tables["Descompuestos"].Rows)
                    {
                        if (Convert.ToString(objDataRow["CodigoRealCapitulo"]).Equals(sCodCapituloReal) &&
                            Convert.ToString(objDataRow["CodigoDescompuestoPadre"]).Equals(sCodDescomp))
                        {
                            arrayDescompuestos.Add(objDataRow);
                        }
                    }

                    //2. Obtenemos el filtro del porcentaje
                    string sCodFiltro = sCodUnitario.Split('%')[0];

                    // The filter is the text before '%', so 'MO%' gives 'MO' and '%' gives an
                    // empty filter. Without a target row the entry is skipped.
                    if (objDataRowPorcentaje == null)
                    {
                        continue;
                    }

                    //a. Filtramos el array de los unitarios primeramente

                    ArrayList arrayFiltroUnitarios = FiltrarRegistrosAfectadosPorPorcentaje((string)objDataRowPorcentaje["CodigoUnitario"],
                                                                                            sCodDescomp,
                                                                                            arrayUnitarios,
                                                                                            sCodFiltro,
                                                                                            0);

                    // Only candidates whose code is in the filter result count toward the base.
                    for (int iContadorUnitario = 0; iContadorUnitario < arrayUnitarios.Count; iContadorUnitario++)
                    {
                        DataRow objDataRowTemp = (DataRow)arrayUnitarios[iContadorUnitario];

                        // Each covered component adds price × units to the base.
                        if (arrayFiltroUnitarios.Contains(objDataRowTemp["CodigoUnitario"]))
                        {
                            dPrecio += ( BrariTor.General.ConvertirADecimalIncluidosNulos(objDataRowTemp["PrecioUnitario"],iNumDecimales) 
                                         * BrariTor.General.ConvertirADecimalIncluidosNulos(objDataRowTemp["UnidadesUnitario"],iNumDecimales));
                        }
                    }
                    //b. Filtramos el array de los descompuestos ahora
                    ArrayList arrayFiltroDescompuestos = FiltrarRegistrosAfectadosPorPorcentaje((string)objDataRowPorcentaje["CodigoUnitario"],
                                                                                                sCodDescomp,
                                                                                                arrayDescompuestos,
                                                                                                sCodFiltro,
                                                                                                1);

                    // Covered auxiliary items add price × units to the same base.
                    for (int iContadorDescompuesto = 0; iContadorDescompuesto < arrayDescompuestos.Count; iContadorDescompuesto++)
                    {
                        DataRow objDataRowTemp = (DataRow)arrayDescompuestos[iContadorDescompuesto];

                        if (arrayFiltroDescompuestos.Contains(objDataRowTemp["CodigoDescompuesto"]))
                        {
                            dPrecio += (BrariTor.General.ConvertirADecimalIncluidosNulos(objDataRowTemp["PrecioDescompuesto"],iNumDecimales) 
                                        * BrariTor.General.ConvertirADecimalIncluidosNulos(objDataRowTemp["UnidadesDescompuesto"],iNumDecimales));
                        }
                    }

                    //3. Ya tenemos los precio y unidades cogidos. Los aplicamos.
                    Decimal dUnidades = dPrecio / 100;

                    //Actualizamos
                    objDataRowPorcentaje["UnidadesUnitario"] = dUnidades;
                    objDataRowPorcentaje["PrecioUnitario"] = dPrecioPorcentaje;
                    // Units are base / 100, so a covered base of 200 with percentage 3 gives units
                    // 2. That adds 3 × 2 = 6 to the price of every Descompuestos row with the same
                    // chapter and item code.
                    foreach (DataRow objDataRowDescompCap in objDataSetObra.Tables["Descompuestos"].Rows)
                    {
                        if (Convert.ToString(objDataRowDescompCap["CodigoRealCapitulo"]).Equals(sCodCapituloReal) &&
                            Convert.ToString(objDataRowDescompCap["CodigoDescompuesto"]).Equals(sCodDescomp))
                        {
                            // The percentage price is multiplied by the units rounded to
                            // iNumDecimales.
                            objDataRowDescompCap["PrecioDescompuesto"] = BrariTor.General.ConvertirADecimalIncluidosNulos(objDataRowDescompCap["PrecioDescompuesto"],iNumDecimales) +
                                                                         (BrariTor.General.ConvertirADecimalIncluidosNulos(objDataRowPorcentaje["PrecioUnitario"],iNumDecimales) 
                                                                          * System.Math.Round(dUnidades,iNumDecimales));
                        }
                    }




                }
                else
                {
                    //1. Obtenemos los registros que se verán afectados por el porcentaje
                    ArrayList arrayDescompuestos = new ArrayList();

                    // Item branch: the target and the candidates are Descompuestos rows of the
                    // same chapter and parent; for chapter-level items the parent is empty.
                    foreach (DataRow objDataRow in objDataSetObra.Tables["Descompuestos"].Rows)
                    {
                        if (Convert.ToString(objDataRow["CodigoRealCapitulo"]).Equals(sCodCapituloReal) &&
                            Convert.ToString(objDataRow["CodigoDescompuestoPadre"]).Equals(sCodDescomp))
                        {
                            if (Convert.ToString(objDataRow["CodigoDescompuesto"]).Equals(sCodUnitario))
                            {
                                objDataRowPorcentaje = objDataRow;
                            }
                            else
                            {
                                arrayDescompuestos.Add(objDataRow);
                            }
                        }
                    }


                    //2. Obtenemos el filtro del porcentaje
                    string sCodFiltro = sCodUnitario.Split('%')[0];

                    // No target row means the entry is skipped.
                    if (objDataRowPorcentaje == null)
                    {
                        continue;
                    }

                    //b. Filtramos el array de los descompuestos
                    ArrayList arrayFiltroDescompuestos = FiltrarRegistrosAfectadosPorPorcentaje((string)objDataRowPorcentaje["CodigoDescompuesto"],
                                                                                            (string)objDataRowPorcentaje["CodigoRealCapitulo"] + "#",
                                                                                            arrayDescompuestos,
                                                                                            sCodFiltro,
                                                                                            1);

                    // With an empty filter, the covered items are those listed before the
                    // percentage code in the chapter's 'D' record, read with the chapter code plus
                    // '#'.
                    for (int iContadorDescompuesto = 0; iContadorDescompuesto < arrayDescompuestos.Count; iContadorDescompuesto++)
                    {
                        DataRow objDataRowTemp = (DataRow)arrayDescompuestos[iContadorDescompuesto];

                        if (arrayFiltroDescompuestos.Contains(objDataRowTemp["CodigoDescompuesto"]))
                        {
                            dPrecio += (BrariTor.General.ConvertirADecimalIncluidosNulos(objDataRowTemp["PrecioDescompuesto"],iNumDecimales) 
                                        * BrariTor.General.ConvertirADecimalIncluidosNulos(objDataRowTemp["UnidadesDescompuesto"],iNumDecimales));
                        }
                    }

                    //3. Ya tenemos los precio y unidades cogidos. Los aplicamos.
                    Decimal dUnidades = dPrecio / 100;

                    //Actualizamos
                    objDataRowPorcentaje["UnidadesDescompuesto"] = dUnidades;
                    // The target's price goes back to its original percentage value.
                    objDataRowPorcentaje["PrecioDescompuesto"] = dPrecioPorcentaje;

                    // The product is added to the first Capitulos row with the same bare chapter
                    // code, so percentage 5 over a base of 1000 gives units 10 and adds 50.
                    foreach (DataRow objDataRowDescompCap in objDataSetObra.Tables["Capitulos"].Rows)
                    {
                        if (Convert.ToString(objDataRowDescompCap["CodigoRealCapitulo"]).Equals(sCodCapituloReal))
                        {
                            objDataRowDescompCap["PrecioCapitulo"] = BrariTor.General.ConvertirADecimalIncluidosNulos(objDataRowDescompCap["PrecioCapitulo"],iNumDecimales) +
                                                                     (BrariTor.General.ConvertirADecimalIncluidosNulos(objDataRowPorcentaje["PrecioDescompuesto"],iNumDecimales) 
                                                                      * System.Math.Round(dUnidades,iNumDecimales));
                            // Stops at the first matching chapter row.
                            break;
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Obtiene los códigos de los registros a los que afecta un porcentaje.
        /// </summary>
        /// <param name="sCodRegistroPorcentaje"></param>
        /// <param name="sCodPadre"></param>
        /// <param name="objArrayList"></param>
        /// <param name="sFiltro"></param>
        /// <param name="iOpcion"> 0 = Unitario | 1 =Descompuesto </param>
        /// <returns></returns>
        private ArrayList FiltrarRegistrosAfectadosPorPorcentaje(string sCodRegistroPorcentaje, 
                                                                string sCodPadre, ArrayList objArrayList, 
                                                                string sFiltro, int iOpcion)
        {

            // Returns codes, not rows; callers test membership with Contains on the code column.
            ArrayList arrayRespuesta = new ArrayList();

            //Si no hay filtro, el porcentaje afecta a todos los registros anteriores al del porcentaje.
            //En caso contrario afecta a los que comienzan por el filtro.
            if (sFiltro == "")
            {
                // Empty filter: the codes listed in the parent's 'D' record before the percentage
                // code, in file order, so children A, B, %, C give A and B. The candidate list is
                // not consulted in this case.
                string sInfoUnitario = System.Convert.ToString(objHashtable["D|" + sCodPadre]);
                if (!sInfoUnitario.Equals(""))
                {
                    string[] asInfoUnitario = sInfoUnitario.Split('|');

                    string[] asRegistrosUnitario = Obtener_Registros(asInfoUnitario[2], 3);

                    for (int i = 0; i < (asRegistrosUnitario.Length - 1); i++)
                    {
                        string[] asDatosUnitario = asRegistrosUnitario[i].Split(acCharSeparador[0]);
                        string sCodUnit = asDatosUnitario[0];

                        //Vamos añadiendo hasta que encontramos el registro del porcentaje
                        if (sCodUnit.Equals(sCodRegistroPorcentaje))
                        {
                            // The walk stops at the percentage code itself.
                            break;
                        }
                        else
                        {
                            arrayRespuesta.Add(sCodUnit);
                        }
                    }
                }

            }
            else
            {
                //Buscamos en los registros para ver cuales de ellos deben de filtrarse para añadirlos al array de respuesta
                if (iOpcion == 0)
                {
                    //Recorremos el array
                    DataRow objDataRowTemp;

                    // Components are filtered on CodigoUnitario.
                    for (int i = 0; i < objArrayList.Count; i++)
                    {
                        objDataRowTemp = (DataRow)objArrayList[i];

                        // Non-empty filter: candidate codes starting with it, so filter 'MO' keeps
                        // 'MO01' but not 'AMO'.
                        if (Convert.ToString(objDataRowTemp["CodigoUnitario"]).StartsWith(sFiltro))
                        {
                            arrayRespuesta.Add(objDataRowTemp["CodigoUnitario"]);
                        }
                    }
                }
                else
                {
                    //Recorremos el array
                    DataRow objDataRowTemp;

                    for (int i = 0; i < objArrayList.Count; i++)
                    {
                        objDataRowTemp = (DataRow)objArrayList[i];

                        if (Convert.ToString(objDataRowTemp["CodigoDescompuesto"]).StartsWith(sFiltro))
                        {
                            arrayRespuesta.Add(objDataRowTemp["CodigoDescompuesto"]);
                        }
                    }
                }
            }


            // May be empty, in which case the base is 0 and the percentage adds nothing.
            return arrayRespuesta;
            
        }





        /// <summary>
        /// Esta función lo que realiza es la conversión de una fecha del fichero bc3 a DateTime
        /// de acuerdo a la siguiente nomenclatura.
        /// 
        /// - si se recibe 2 caracteres, descodifica el año.
        /// - si se recibe 4 caracteres, descodifica mes y año.
        /// - si se recibe 6 caracteres, descodifica dia, mes y año.
        /// - si se recibe 8 caracteres, descodifica dia, mes y año con cuatro cifras.
        /// </summary>
        /// <param name="sFechaAntigua"></param>
        /// <returns></returns>
        private DateTime ConvertirFecha(string sFechaAntigua)
        {
            DateTime dFecha;
            // Day and month start at 0 and become 1 below when the format gives no value for them.
            int iDia = 0;
            int iMes = 0;
            int iAnyo = 0;

            try
            {
                //Si la longitud es impar completamos con un cero a la izquierda
				if (sFechaAntigua.Length % 2 != 0)
				{
					// Odd lengths get a leading zero, so '5' becomes '05' and '1032004' becomes
					// '01032004'.
					sFechaAntigua = "0" + sFechaAntigua;
				}



                // 2 digits are read as YY, 4 as MMYY, 6 as DDMMYY and 8 as DDMMYYYY.
                switch (sFechaAntigua.Length)
                {
                    case 2:
                        // Two digits give only a year.
                        iAnyo = Convert.ToInt32(sFechaAntigua);

                        // Two-digit years from 80 go to the 1900s and the rest to the 2000s, so
                        // '85' gives 1985 and '04' gives 2004.
                        if (iAnyo >= 80)
                        {
                            iAnyo = iAnyo + 1900;
                        }
                        else
                        {
                            iAnyo = iAnyo + 2000;
                        }
                        //Primer día y primer mes del año
                        iDia = 1;
                        iMes = 1;

                        break;
                    case 4:
                        // For example, '0304' gives 1 March 2004.
                        iMes = Convert.ToInt32(sFechaAntigua.Substring(0, 2));
                        iAnyo = Convert.ToInt32(sFechaAntigua.Substring(2, 2));
                        iDia = 1;

                        if (iAnyo >= 80)
                        {
                            iAnyo = iAnyo + 1900;
                        }
                        else
                        {
                            iAnyo = iAnyo + 2000;
                        }
                        break;
                    case 6:
                        // For example, '120304' gives 12 March 2004.
                        iDia = Convert.ToInt32(sFechaAntigua.Substring(0, 2));
                        iMes = Convert.ToInt32(sFechaAntigua.Substring(2, 2));
                        iAnyo = Convert.ToInt32(sFechaAntigua.Substring(4, 2));

                        if (iAnyo >= 80)
                        {
                            iAnyo = iAnyo + 1900;
                        }
                        else
                        {
                            iAnyo = iAnyo + 2000;
                        }
                        break;
                    case 8:
                        // For example, '12032004' gives 12 March 2004, with the year taken as
                        // written.
                        iDia = Convert.ToInt32(sFechaAntigua.Substring(0, 2));
                        iMes = Convert.ToInt32(sFechaAntigua.Substring(2, 2));
                        iAnyo = Convert.ToInt32(sFechaAntigua.Substring(4, 4));
                        break;
                    default:
                        // Other lengths, including 0 and 10, throw and end in the catch.
                        throw new ZalvovexExceptionOld("Formato de fecha incorrecto");
                }

                // A zero day or month is read as 1, so '000004' gives 1 January 2004.
                if (iDia == 0)
                {
                    iDia = 1;
                }

                if (iMes == 0)
                {
                    iMes = 1;
                }

                
                // An impossible date such as '310204' makes the constructor throw.
                dFecha = new DateTime(iAnyo, iMes, iDia);

                return dFecha;
            }
            catch (Exception e)
            {
                Log.LogException(e, new string[]{"Error al convertir la fecha " + sFechaAntigua});
                // Failures are logged and return 1 January of year 1 instead of propagating.
                return new DateTime(1, 1, 1);
            }

        }


        /// <summary>
        /// Esta función lo que realiza es comprobar si la cadena contiene caracteres romanos
        /// </summary>
        /// <param name="sCadena"></param>
        /// <returns></returns>
        private bool TieneLetrasRomanas(string sCadena)
        {
            // Returns true as soon as any character is one of I, V, X, L, C, D, M or Q, upper case
            // only; 'CAP' gives true and 'abc' gives false.
            for (int i = 0; i < sCadena.Length; i++)
            {
                if (sCadena[i].Equals('I') || sCadena[i].Equals('V') || sCadena[i].Equals('X') || sCadena[i].Equals('L') ||
                    sCadena[i].Equals('C') || sCadena[i].Equals('D') || sCadena[i].Equals('M') || sCadena[i].Equals('Q') || sCadena[i].Equals('Q'))
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region - Exportación a Bases de Datos -
        /// <summary>
        /// Writes a read DataSet into the budget tables. cOpcion 'C' fills cost prices and 'V'
        /// fills sale prices; PresupuestosTablaObras rejects any other value.
        /// </summary>
        public void EscrituraBC3Presupuestos(DataSet objDataSet, char cOpcion)
        {
            // Stored in a field because every table method below reads it to pick the price
            // column.
            cCostosVentas = cOpcion;
            DataTable dtObras = objDataSet.Tables["Obra"];
            DataTable dtCapitulos = objDataSet.Tables["Capitulos"];
            DataTable dtDescompuestos = objDataSet.Tables["Descompuestos"];
            DataTable dtUnitarios = objDataSet.Tables["Unitarios"];
            DataTable dtMediciones = objDataSet.Tables["Mediciones"];

            // Work and budget codes are taken from the first chapter row and cut to 5 and 10
            // characters as in the constructor. With no chapter rows, the values already in the
            // instance stay.
            if (dtCapitulos.Rows.Count > 0)
            {
                sCodigoObra = Convert.ToString(dtCapitulos.Rows[0]["CodigoObra"]);
                sCodigoPresupuesto = Convert.ToString(dtCapitulos.Rows[0]["CodigoPresupuesto"]);
                // Empty codes stop the export before anything is written.
                if (sCodigoObra == "" || sCodigoPresupuesto == "")
                {
                    throw new Exception("Campos Obra o Presupuesto vacíos");
                }
                if (sCodigoObra.Length > 5)
                {
                    sCodigoObra = sCodigoObra.Substring(0, 5);
                }
                if (sCodigoPresupuesto.Length > 10)
                {
                    sCodigoPresupuesto = sCodigoPresupuesto.Substring(0, 10);
                }
            }


          

            try
            {
                // Order matters. Chapters are written after items because PDNumL counts the
                // DESCOMP rows already inserted for each chapter, and components after items
                // because PARAUXI3 rows need the PARAUXIL row of their auxiliary.
                PresupuestosTablaObras(dtObras);

                PresupuestosTablaMediciones(dtMediciones);

                PresupuestosTablaDescompuestos(dtDescompuestos);

                PresupuestosTablaUnitarios(dtUnitarios);

                // Runs after the items so the DESCOMP counts are available.
                PresupuestosTablaCapitulos(dtCapitulos);

                // Levels come last and replace any OBRAS2 rows of the work.
                PresupuestosTablaNiveles();
            }
            catch (Exception e)
            {
                // Errors are rethrown; nothing in this method undoes the statements already
                // executed.
                throw e;
            }

        }

        public void DestruirPresupuesto(string sCodObra, string sCodPresu)
        {
            try
            {
                // Delegates to Obras.DestruirPresupuesto with this instance's connection. Any
                // failure is logged with its stack trace and replaced by a generic exception.
                VelvoRia.SQLOrathor.EstructuraLogica.Obras.DestruirPresupuesto(sCodObra, sCodPresu, objTransaccion);
            }
            catch (Exception e)
            {
                Log.LogFormateado(new string[] { "Excepción:", e.StackTrace });
                // The original message is not carried into the new exception, only into the log.
                throw new Exception("Error en la destrucción de presupuestos");
            }
        }

        /// <summary>
        /// Marca la obra como importada y le asigna el presupuesto de costos o ventas.
        /// </summary>
        private void PresupuestosTablaObras(DataTable objDataTable)
        {
            // Cost ('C') sets ObrCBc3 and assigns the budget as production, while sale ('V') sets
            // ObrVBc3 and assigns it as certification. Any other option throws before OBRNUM2 is
            // touched.
            string sSQL;

            //Incluimos el tipo Costos o Ventas
            if (cCostosVentas == 'C')
            {
                //Modificamos Obras.
                sSQL = "UPDATE OBRAS SET ObrCBc3 = 'S' WHERE ObrCod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodigoObra);
                // The flag update runs before the budget assignment.
                objTransaccion.ExecuteNonQuery(sSQL);

                //Incluimos en ObrasPres la información.
                ObraPres.AsignarPresupuestoProduccion(sCodigoObra, sCodigoPresupuesto, objTransaccion);
            }
            else if (cCostosVentas == 'V')
            {
                //Modificamos Obras.
                sSQL = "UPDATE OBRAS SET ObrVBc3 = 'S' WHERE ObrCod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodigoObra);
                objTransaccion.ExecuteNonQuery(sSQL);

                //Incluimos en ObrasPres la informacion.
                ObraPres.AsignarPresupuestoCertificacion(sCodigoObra, sCodigoPresupuesto, objTransaccion);

            }
            else
            {
                throw new Exception("No se ha definido correctamente si el presupuesto va a Costos o a Ventas");
            }

            try
            {
                // A failure while setting OBRNUM2 is only logged, with the statement text, and the
                // export continues.
                sSQL = "UPDATE OBRAS SET OBRNUM2=" + objTransaccion.SQL.TratarNumeroNonQuery(1) + " WHERE ObrCod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodigoObra);
                objTransaccion.ExecuteNonQuery(sSQL);
            }
            catch (Exception e)
            {
                // The log holds the statement, the message and the exception type.
                Log.LogFormateado(new string[] { "La siguiente instrucción SQL ha dado error", sSQL, e.Message, e.GetType().ToString() });
            }
        }


        /// <summary>
        /// Inserta los capítulos y sus textos.
        /// </summary>
        private void PresupuestosTablaCapitulos(DataTable objDataTable)
        {
            string sSQL;
            int iParDesNum;
            // The main connection's SQL helper formats values; the statements themselves run on
            // objTransaccion.
            Zalvovex.BasesDatos.SQL objSQL = BBDDOrathor.GetConexionPrincipal().SQL;
            foreach (DataRow objDataRow in objDataTable.Rows)
            {
                // Counts the DESCOMP rows already written for this work, budget and generated
                // chapter code.
                sSQL = "SELECT COUNT(*) FROM DESCOMP WHERE " +
                        " ObrCod = " + objSQL.TratarCadena(sCodigoObra) +
                        " AND TPreCod = " + objSQL.TratarCadena(sCodigoPresupuesto) +
                        " AND CapCod = " + objSQL.TratarCadena(objDataRow["CodigoCapitulo"], 10);

                // Number of items already written for this chapter, stored as PDNumL; it relies on
                // PresupuestosTablaDescompuestos having run first.
                iParDesNum = Convert.ToInt32(objTransaccion.ExecuteInt64(sSQL));

                sSQL = "SELECT COUNT (*) FROM CAPITULO WHERE " +
                        " ObrCod = " + objSQL.TratarCadena(sCodigoObra) +
                        " AND TPreCod = " + objSQL.TratarCadena(sCodigoPresupuesto) +
                        " AND CapCod = " + objSQL.TratarCadena(objDataRow["CodigoCapitulo"], 10);

                // Each chapter is inserted only if no CAPITULO row has this work, budget and
                // generated code. CCod repeats the generated code, ACod takes the code from the
                // file, and all subtotals start at 0.
                if (objTransaccion.ExecuteInt64(sSQL) == 0)
                {
                    //Capitulos
                    sSQL = "INSERT INTO CAPITULO (" +
                                                    "ObrCod," +
                                                    "TPreCod," +
                                                    "CapCod," +
                                                    "CapDes," +
                                                    "CapDesp," +
                                                    "CapZon," +
                                                    "CapSubt," +
                                                    "PDNumL," +
                                                    "CCod," +
                                                    "ACod," +
                                                    "CSSUBTMO," +
                                                    "CSSUBTMT," +
                                                    "CSSUBTMQ," +
                                                    "CSSUBTTOT," +
                                                    "CSSUBTPA" +
                                                ")" +
                                                " VALUES (" + objSQL.TratarCadena(sCodigoObra) + "," +
                                                              objSQL.TratarCadena(sCodigoPresupuesto) + "," +
                                                              objSQL.TratarCadena(objDataRow["CodigoCapitulo"], 10) + "," +
                                                              objSQL.TratarCadena(objDataRow["ResumenCapitulo"], 40) + "," +
                                                              "'?'" + "," +
                                                              "'Z'" + "," +
                                                              "'S'" + "," +
                                                              objSQL.TratarNumeroNonQuery(iParDesNum) + "," +
                                                              objSQL.TratarCadena(objDataRow["CodigoCapitulo"], 10) + "," +
                                                              objSQL.TratarCadena(objDataRow["CodigoRealCapitulo"], 10) + "," +
                                                              objSQL.TratarNumeroNonQuery(0) + "," +
                                                              objSQL.TratarNumeroNonQuery(0) + "," +
                                                              objSQL.TratarNumeroNonQuery(0) + "," +
                                                              objSQL.TratarNumeroNonQuery(0) + "," +
                                                              objSQL.TratarNumeroNonQuery(0) + ")";

                    // Runs only when no matching chapter exists yet.
                    objTransaccion.ExecuteNonQuery(sSQL);
                }
                //Textos de capítulos
                sSQL = "SELECT COUNT(*) FROM DESCAPI WHERE " +
                        "ObrCod = " + objSQL.TratarCadena(sCodigoObra) +
                        " AND TPreCod = " + objSQL.TratarCadena(sCodigoPresupuesto) +
                        " AND CapCod = " + objSQL.TratarCadena(objDataRow["CodigoCapitulo"], 10);

                // Text lines are written only when the chapter has none yet and its text is not
                // empty.
                if (objTransaccion.ExecuteInt64(sSQL) == 0)
                {
                    string sCapituloTexto = Convert.ToString(objDataRow["TextoCapitulo"]);

                    // An empty text writes no lines.
                    if (sCapituloTexto != "")
                    {
                        //Insertar por líneas
                        int LNum = 1;
                        // Text is cut into 40-character lines numbered from 1, so a 95-character
                        // text gives lines of 40, 40 and 15 characters.
                        int LNum2 = 40;
                        int lNum3 = 0;

                        string sTxt;

                        bool bFinal = false;
                        while (!bFinal)
                        {
                            if (lNum3 + LNum2 < sCapituloTexto.Length)
                            {
                                sTxt = sCapituloTexto.Substring(lNum3, LNum2);
                                sSQL = "INSERT INTO DESCAPI(ObrCod,TPreCod,CapCod,CapLNum,CapLDes) VALUES (" +
                                        objSQL.TratarCadena(sCodigoObra) + "," +
                                        objSQL.TratarCadena(sCodigoPresupuesto) + "," +
                                        objSQL.TratarCadena(objDataRow["CodigoCapitulo"], 10) + "," +
                                        objSQL.TratarNumeroNonQuery(LNum) + "," +
                                        objSQL.TratarCadena(sTxt) + ")";
                                objTransaccion.ExecuteNonQuery(sSQL);

                                lNum3 += LNum2;
                                LNum++;
                            }
                            else
                            {
                                //Última línea
                                int aux = sCapituloTexto.Length - lNum3;
                                // Writes whatever is left, from 1 to 40 characters, as the last
                                // line.
                                if (aux > 0)
                                {
                                    sTxt = sCapituloTexto.Substring(lNum3, aux);

                                    sSQL = "INSERT INTO DESCAPI(ObrCod,TPreCod,CapCod,CapLNum,CapLDes) VALUES (" +
                                            objSQL.TratarCadena(sCodigoObra) + "," +
                                            objSQL.TratarCadena(sCodigoPresupuesto) + "," +
                                            objSQL.TratarCadena(objDataRow["CodigoCapitulo"], 10) + "," +
                                            objSQL.TratarNumeroNonQuery(LNum) + "," +
                                            objSQL.TratarCadena(sTxt) + ")";

                                    objTransaccion.ExecuteNonQuery(sSQL);
                                }

                                bFinal = true;

                            }
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Inserta los descompuestos y auxiliares con sus textos.
        /// </summary>
        private void PresupuestosTablaDescompuestos(DataTable objDataTable)
        {
            string sSQL;
            string sTxt;
            int LNum2;
            int lNum3;
            int iNumLinea;
            int iParPar;
            // This value matches no generated chapter code, so the first row starts the count at
            // 1.
            string sCapituloAnterior = "XXXXXXXXXX";
            // Position of the item within its chapter, written to PDLNum.
            int iParTpt = 0;

            Zalvovex.BasesDatos.SQL objSQL = BBDDOrathor.GetConexionPrincipal().SQL;

            object dParDesCost;
            object dParDesVent;

            List<String> arrayLista;

            // Rows are visited in table order, which is the order the reader added them.
            foreach (DataRow objDataRow in objDataTable.Rows)
            {
                // Only one of the two price columns gets a value; the other stays DBNull.
                dParDesCost = DBNull.Value;
                dParDesVent = DBNull.Value;

                // Chapter-level items go to DESCOMP, PARDESC1 and PARDESCO; auxiliary items go to
                // PARDESC2, PARAUXI1 and PARAUXIL.
                if (!Convert.ToBoolean(objDataRow["Auxiliar"]))
                {
                    //El contador de partidas se reinicia cuando cambia el capítulo.
                    if (Convert.ToString(objDataRow["CodigoCapitulo"]) == sCapituloAnterior)
                    {
                        // Counts consecutive rows of the same chapter, so chapters A, A, B, A give
                        // 1, 2, 1, 1.
                        iParTpt = iParTpt + 1;
                    }
                    else
                    {
                        iParTpt = 1;
                    }

                    // Sale mode fills the sale column and any other option fills the cost column.
                    if (cCostosVentas == 'V')
                    {
                        dParDesVent = objDataRow["PrecioDescompuesto"];
                    }
                    else
                    {
                        dParDesCost = objDataRow["PrecioDescompuesto"];

                    }

                    sCapituloAnterior = Convert.ToString(objDataRow["CodigoCapitulo"]);

                    // DESCOMP is keyed here by work, budget, chapter, contract and item code.
                    sSQL = "SELECT COUNT(*) FROM DESCOMP WHERE" +
                            objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
                            objSQL.TratarCadena("TPreCod", sCodigoPresupuesto) + "AND" +
                            objSQL.TratarCadena("CapCod", sCapituloAnterior, 10) + "AND" +
                            objSQL.TratarNumero("ParDesCon", objDataRow["ContratoDesc"]) + "AND" +
                            objSQL.TratarCadena("ParDesCod", objDataRow["CodigoDescompuesto"], 15);

                    // Inserted only when no such row exists, with fixed flags and zero subtotals.
                    if (objTransaccion.ExecuteInt64(sSQL) == 0)
                    {
                        //Inserto cabecera de descompuesto
                        sSQL = "INSERT INTO DESCOMP(ObrCod,TPreCod,CapCod,ParDesCon,ParDesCod,ParDesSit,ParDesUni,ParDesCost,ParDesVent,ParPar,ParZon,ParSubt,MedNumL,PDLNum,ParDesPla,DSSUBTMO,DSSUBTMT,DSSUBTMQ,DSSUBTTOT,DSSUBTPA) VALUES (" +
                                objSQL.TratarCadena(sCodigoObra) + "," +
                                objSQL.TratarCadena(sCodigoPresupuesto) + "," +
                                objSQL.TratarCadena(sCapituloAnterior, 10) + "," +
                                objSQL.TratarNumeroNonQuery(objDataRow["ContratoDesc"]) + "," +
                                objSQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15) + "," +
                                objSQL.TratarNumeroNonQuery(1) + "," +
                                objSQL.TratarNumeroNonQuery(objDataRow["UnidadesDescompuesto"]) + "," +
                                objSQL.TratarNumeroNonQuery(dParDesCost) + "," +
                                objSQL.TratarNumeroNonQuery(dParDesVent) + "," +
                                "'?'" + "," + "'Z'" + "," + "'S'" + "," + "1" + "," +
                                objSQL.TratarNumeroNonQuery(iParTpt) + "," + objSQL.TratarNumeroNonQuery(0) + "," +
                                objSQL.TratarNumeroNonQuery(0) + "," + objSQL.TratarNumeroNonQuery(0) + "," +
                                objSQL.TratarNumeroNonQuery(0) + "," + objSQL.TratarNumeroNonQuery(0) + "," + objSQL.TratarNumeroNonQuery(0) + ")";

                        objTransaccion.ExecuteNonQuery(sSQL);
                    }

                    //Inserto Textos de descompuesto
                    iNumLinea = 1;

                    // PARDESC1 and PARDESCO are checked by work, budget and item code only, so an
                    // item repeated in another chapter gets its text and summary once.
                    sSQL = "SELECT COUNT(*) FROM PARDESC1 WHERE " +
                            " ObrCod = " + objSQL.TratarCadena(sCodigoObra) +
                            " AND TPreCod = " + objSQL.TratarCadena(sCodigoPresupuesto) +
                            " AND ParDesCod = " + objSQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15);

                    if (objTransaccion.ExecuteInt64(sSQL) == 0)
                    {
                        sTxt = Convert.ToString(objDataRow["TextoDescompuesto"]);

                        if (sTxt != "")
                        {
                            // Text lines come from GetDescTokens with width 60 and are numbered
                            // from 1. After the loop iNumLinea is one more than the number of
                            // lines, or 1 when nothing was written, and that value goes to
                            // ParDesNumL.
                            arrayLista = BrariTor.General.GetDescTokens(sTxt, 60);
                        
                            for (int iContador = 0; iContador < arrayLista.Count; iContador++)
                            {
                                sSQL = "INSERT INTO PARDESC1(ObrCod,TPreCod,ParDesCod,ParDLNum,ParDLDes) VALUES (" +
                                            objSQL.TratarCadena(sCodigoObra) + "," +
                                            objSQL.TratarCadena(sCodigoPresupuesto) + "," +
                                            objSQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15) + "," +
                                            objSQL.TratarNumeroNonQuery(iNumLinea) + "," +
                                            objSQL.TratarCadena(arrayLista[iContador].ToString()) + ")";

                                objTransaccion.ExecuteNonQuery(sSQL);

                                iNumLinea++;
                            }
                        }
                    }


                    //Inserto Resumen de Descompuestos

                    sSQL = "SELECT COUNT(*) FROM PARDESCO WHERE " +
                            " ObrCod = " + objSQL.TratarCadena(sCodigoObra) +
                            " AND TPreCod = " + objSQL.TratarCadena(sCodigoPresupuesto) +
                            " AND ParDesCod = " + objSQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15);

                    // Prices are chosen again because this block can run for rows whose DESCOMP
                    // insert was skipped.
                    if (objTransaccion.ExecuteInt64(sSQL) == 0)
                    {
                        dParDesCost = DBNull.Value;
                        dParDesVent = DBNull.Value;

                        if (cCostosVentas == 'V')
                        {
                            dParDesVent = objDataRow["PrecioDescompuesto"];
                        }
                        else
                        {
                            dParDesCost = objDataRow["PrecioDescompuesto"];
                        }


                        //Indicamos si el descompuesto es una partida sin descomposición
                        if (Convert.ToBoolean(objDataRow["Partida"]) == true)
                        {
                            // ParDesOPar is 1 for an item with no decomposition (Partida) and 0
                            // otherwise.
                            iParPar = 1;
                        }
                        else
                        {
                            iParPar = 0;
                        }
                        sSQL = "INSERT INTO PARDESCO(ObrCod,TPreCod,ParDesCod,ParDesDes,ParDesPc2,ParDesPv2,ParDesTipU,ParDesOPar,ParDesCMed,ParDesNumL, Descripcion) VALUES (" +
                                objSQL.TratarCadena(sCodigoObra) + "," +
                                objSQL.TratarCadena(sCodigoPresupuesto) + "," +
                                objSQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15) + "," +
                                objSQL.TratarCadena(objDataRow["ResumenDescompuesto"], 40) + "," +
                                objSQL.TratarNumeroNonQuery(dParDesCost) + "," +
                                objSQL.TratarNumeroNonQuery(dParDesVent) + "," +
                                objSQL.TratarCadena(objDataRow["TipoMedida"], 3).ToLower() + "," +
                                objSQL.TratarNumeroNonQuery(iParPar) + "," + "'S'" + "," +
                                objSQL.TratarNumeroNonQuery(iNumLinea) + ","
                                 + objSQL.TratarCadena(objDataRow["TextoDescompuesto"], 4000) + ")";

                        objTransaccion.ExecuteNonQuery(sSQL);
                    }




                }
                else //Es auxiliar
                {
                    // Auxiliaries take the same cost-or-sale choice for their price.
                    if (cCostosVentas == 'V')
                    {
                        dParDesVent = objDataRow["PrecioDescompuesto"];
                    }
                    else
                    {
                        dParDesCost = objDataRow["PrecioDescompuesto"];

                    }


                    // PARDESC2 links the parent item to the auxiliary code together with the
                    // auxiliary's units. The auxiliary code is upper-cased through the formatted
                    // literal.
                    sSQL = "SELECT COUNT(*) FROM PARDESC2 WHERE " +
                            " ObrCod = " + objSQL.TratarCadena(sCodigoObra) +
                            " AND TPreCod = " + objSQL.TratarCadena(sCodigoPresupuesto) +
                            " AND ParDesCod = " + objSQL.TratarCadena(objDataRow["CodigoDescompuestoPadre"], 15) +
                            " AND ParDAuxCod = " + objSQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15).ToUpper();


                    if (objTransaccion.ExecuteInt64(sSQL) == 0)
                    {
                        // Inserted once per parent–auxiliary pair.
                        sSQL = "INSERT INTO PARDESC2(ObrCod,TPreCod,ParDesCod,ParDAuxCod,ParDAuxUni) VALUES (" +
                                objSQL.TratarCadena(sCodigoObra) + "," +
                                objSQL.TratarCadena(sCodigoPresupuesto) + "," +
                                objSQL.TratarCadena(objDataRow["CodigoDescompuestoPadre"], 15) + "," +
                                objSQL.TratarCadena(objDataRow["CodigoDescompuesto"],15).ToUpper() + "," +
                                objSQL.TratarNumeroNonQuery(objDataRow["UnidadesDescompuesto"]) + ")";

                        objTransaccion.ExecuteNonQuery(sSQL);
                    }


                    //Textos del auxiliar
                    sTxt = Convert.ToString(objDataRow["TextoDescompuesto"]);
                    // iNumLinea ends as the number of 40-character lines written, 0 when the text
                    // is empty or already present, and is stored as ParAuxNumL.
                    iNumLinea = 0;

                    sSQL = "SELECT COUNT(*) FROM PARAUXI1 WHERE " +
                            " ObrCod = " + objSQL.TratarCadena(sCodigoObra) +
                            " AND TPreCod = " + objSQL.TratarCadena(sCodigoPresupuesto) +
                            " AND ParAuxCod = " + objSQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15).ToUpper();

                    // Lines are written only when none exist yet and the text is not empty.
                    if (objTransaccion.ExecuteInt64(sSQL) == 0 && sTxt != "")
                    {
                        LNum2 = 40;
                        lNum3 = 0;
                        iNumLinea = 1;
                        bool bFinal = false;
                        while (!bFinal)
                        {
                            // Same 40-character cutting as for chapter texts.
                            if (lNum3 + LNum2 < sTxt.Length)
                            {
                                string sTxt1 = sTxt.Substring(lNum3, LNum2);
                                sSQL = "INSERT INTO PARAUXI1(ObrCod,TPreCod,ParAuxCod,ParAuxLNum,ParAuxLDes) VALUES (" +
                                        objSQL.TratarCadena(sCodigoObra) + "," +
                                        objSQL.TratarCadena(sCodigoPresupuesto) + "," +
                                        objSQL.TratarCadena(objDataRow["CodigoDescompuesto"],15).ToUpper() + "," +
                                        objSQL.TratarNumeroNonQuery(iNumLinea) + "," +
                                        objSQL.TratarCadena(sTxt1) + ")";
                                objTransaccion.ExecuteNonQuery(sSQL);

                                lNum3 += LNum2;
                                iNumLinea++;
                            }
                            else
                            {
                                //Última línea
                                int aux = sTxt.Length - lNum3;

                                if (aux > 0)
                                {
                                    string sTxt11 = sTxt.Substring(lNum3, aux);

                                    sSQL = "INSERT INTO PARAUXI1(ObrCod,TPreCod,ParAuxCod,ParAuxLNum,ParAuxLDes) VALUES (" +
                                            objSQL.TratarCadena(sCodigoObra) + "," +
                                            objSQL.TratarCadena(sCodigoPresupuesto) + "," +
                                            objSQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15).ToUpper() + "," +
                                            objSQL.TratarNumeroNonQuery(iNumLinea) + "," +
                                            objSQL.TratarCadena(sTxt11) + ")";

                                    objTransaccion.ExecuteNonQuery(sSQL);
                                }
                                else
                                {
                                    // Keeps the count equal to the lines actually written when
                                    // nothing is left.
                                    iNumLinea = iNumLinea - 1;
                                }

                                bFinal = true;
                            }
                        }
                    }


                    sSQL = "SELECT COUNT(*) FROM PARAUXIL WHERE " +
                            " ObrCod = " + objSQL.TratarCadena(sCodigoObra) +
                            " AND TPreCod = " + objSQL.TratarCadena(sCodigoPresupuesto) +
                            " AND ParAuxCod = " + objSQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15).ToUpper();

                    // One PARAUXIL row per auxiliary code in the work and budget, holding its
                    // summary, type and price.
                    if (objTransaccion.ExecuteInt64(sSQL) == 0)
                    {
                        sSQL = "INSERT INTO PARAUXIL(ObrCod,TPreCod,ParAuxCod,ParAuxDes,ParAuxTip,ParAuxPc2,ParAuxPv2,ParAuxNumL) VALUES (" +
                                objSQL.TratarCadena(sCodigoObra) + "," +
                                objSQL.TratarCadena(sCodigoPresupuesto) + "," +
                                objSQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15).ToUpper() + "," +
                                objSQL.TratarCadena(objDataRow["ResumenDescompuesto"], 40) + "," +
                                objSQL.TratarCadena(objDataRow["TipoDescompuesto"], 3) + "," +
                                objSQL.TratarNumeroNonQuery(dParDesCost) + "," +
                                objSQL.TratarNumeroNonQuery(dParDesVent) + "," +
                                objSQL.TratarNumeroNonQuery(iNumLinea) + ")";

                        objTransaccion.ExecuteNonQuery(sSQL);
                    }



                }


            }



        }



        /// <summary>
        /// Inserta los unitarios con sus textos.
        /// </summary>
        private void PresupuestosTablaUnitarios(DataTable objDataTable)
        {
            string sSQL;
            Zalvovex.BasesDatos.SQL objSQL = BBDDOrathor.GetConexionPrincipal().SQL;


            Int64 n;
            int iNumLinea;
            string sTexto;
            int LNum2;
            int lNum3;

            object dParUniPv;
            object dParUniPc;

            foreach (DataRow objDataRow in objDataTable.Rows)
            {
                // PARDESC3 links each item to its component with the component's units; each pair
                // is inserted once.
                sSQL = "SELECT COUNT(*) FROM PARDESC3 WHERE " +
                        " ObrCod = " + objSQL.TratarCadena(sCodigoObra) +
                        " AND TPreCod = " + objSQL.TratarCadena(sCodigoPresupuesto) +
                        " AND ParDesCod = " + objSQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15) +
                        " AND ParUniCod = " + objSQL.TratarCadena(objDataRow["CodigoUnitario"], 15).ToUpper();

                if (objTransaccion.ExecuteInt64(sSQL) == 0)
                {
                    sSQL = "INSERT INTO PARDESC3(ObrCod,TPreCod,ParDesCod,ParUniCod,ParDUniUni) VALUES (" +
                            objSQL.TratarCadena(sCodigoObra) + "," +
                            objSQL.TratarCadena(sCodigoPresupuesto) + "," +
                            objSQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15) + "," +
                            objSQL.TratarCadena(objDataRow["CodigoUnitario"], 15).ToUpper() + "," +
                            objSQL.TratarNumeroNonQuery(objDataRow["UnidadesUnitario"]) + ")";

                    objTransaccion.ExecuteNonQuery(sSQL);
                }

                // Components of an auxiliary are also linked in PARAUXI3, but only when a PARAUXIL
                // row exists for that auxiliary, which PresupuestosTablaDescompuestos wrote
                // earlier.
                if (Convert.ToBoolean(objDataRow["Auxiliar"]))
                {



                    sSQL = "SELECT COUNT (*) FROM PARAUXIL WHERE " +
                            " ObrCod = " + objSQL.TratarCadena(sCodigoObra) +
                            " AND TPreCod = " + objSQL.TratarCadena(sCodigoPresupuesto) +
                            " AND ParAuxCod = " + objSQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15).ToUpper();

                    n = objTransaccion.ExecuteInt64(sSQL);
                    // A count above 0 means the auxiliary header exists.
                    if (n > 0)
                    {
                        sSQL = "INSERT INTO PARAUXI3(ObrCod,TPreCod,ParAuxCod,ParUniCod,ParAuxUniU) VALUES (" +
                                objSQL.TratarCadena(sCodigoObra) + "," +
                                objSQL.TratarCadena(sCodigoPresupuesto) + "," +
                                objSQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15).ToUpper() + "," +
                                objSQL.TratarCadena(objDataRow["CodigoUnitario"], 15).ToUpper() + "," +
                                objSQL.TratarNumeroNonQuery(objDataRow["UnidadesUnitario"]) + ")";


                        // A failure of this insert is ignored and the export goes on.
                        try
                        {
                            objTransaccion.ExecuteNonQuery(sSQL);
                        }
                        catch (Exception)
                        {
                            //Integridad referencial por error en el bc3.
                        }
                    }
                }

                // iNumLinea ends as the number of 40-character lines written, or stays 1 when none
                // were, and is stored as ParUniNumL.
                iNumLinea = 1;
                sTexto = Convert.ToString(objDataRow["TextoUnitario"]);

                sSQL = "SELECT COUNT(*) FROM PARUNIT1 WHERE " +
                        " ObrCod = " + objSQL.TratarCadena(sCodigoObra) +
                        " AND TPreCod = " + objSQL.TratarCadena(sCodigoPresupuesto) +
                        " AND ParUniCod = " + objSQL.TratarCadena(objDataRow["CodigoUnitario"], 15).ToUpper();

                // Lines are written only when the component has none yet and its text is not
                // empty.
                if (objTransaccion.ExecuteInt64(sSQL) == 0 && sTexto != "")
                {
                    LNum2 = 40;
                    lNum3 = 0;
                    bool bFinal = false;
                    while (!bFinal)
                    {
                        if (lNum3 + LNum2 < sTexto.Length)
                        {
                            string sTxt1 = sTexto.Substring(lNum3, LNum2);
                            sSQL = "INSERT INTO PARUNIT1(ObrCod,TPreCod,ParUniCod,ParUniLNum,ParUniLDes) VALUES (" +
                                    objSQL.TratarCadena(sCodigoObra) + "," +
                                    objSQL.TratarCadena(sCodigoPresupuesto) + "," +
                                    objSQL.TratarCadena(objDataRow["CodigoUnitario"], 15).ToUpper() + "," +
                                    objSQL.TratarNumeroNonQuery(iNumLinea) + "," +
                                    objSQL.TratarCadena(sTxt1) + ")";
                            objTransaccion.ExecuteNonQuery(sSQL);

                            lNum3 += LNum2;
                            iNumLinea++;

                        }
                        else
                        {
                            //Última línea
                            int aux = sTexto.Length - lNum3;

                            if (aux > 0)
                            {
                                string sTxt11 = sTexto.Substring(lNum3, aux);

                                sSQL = "INSERT INTO PARUNIT1(ObrCod,TPreCod,ParUniCod,ParUniLNum,ParUniLDes) VALUES (" +
                                        objSQL.TratarCadena(sCodigoObra) + "," +
                                        objSQL.TratarCadena(sCodigoPresupuesto) + "," +
                                        objSQL.TratarCadena(objDataRow["CodigoUnitario"], 15).ToUpper() + "," +
                                        objSQL.TratarNumeroNonQuery(iNumLinea) + "," +
                                        objSQL.TratarCadena(sTxt11) + ")";

                                objTransaccion.ExecuteNonQuery(sSQL);
                            }
                            else
                            {
                                // Keeps the count equal to the lines actually written when nothing
                                // is left.
                                iNumLinea = iNumLinea - 1;
                            }

                            bFinal = true;
                        }
                    }
                }
                

                 sSQL = "SELECT COUNT(*) FROM PARUNIT WHERE " +
                        " ObrCod = " + objSQL.TratarCadena(sCodigoObra) +
                        " AND TPreCod = " + objSQL.TratarCadena(sCodigoPresupuesto) +
                        " AND ParUniCod = " + objSQL.TratarCadena(objDataRow["CodigoUnitario"], 15).ToUpper();

                // PARUNIT holds one row per component code in the work and budget; later rows with
                // the same code only add links.
                if (objTransaccion.ExecuteInt64(sSQL) == 0)
                {
                    dParUniPv = DBNull.Value;
                    dParUniPc = DBNull.Value;
                    
                    // Sale mode fills ParUniPv and any other option fills ParUniPc.
                    if (cCostosVentas == 'V')
                    {
                        dParUniPv = objDataRow["PrecioUnitario"];
                    }
                    else
                    {
                        dParUniPc = objDataRow["PrecioUnitario"];
                    }

                    sSQL = "INSERT INTO PARUNIT(ObrCod,TPreCod,ParUniCod,ParUniDes,ParUniPv,ParUniPc,ParUniTip,ParUniNumL, Descripcion) VALUES (" +
                            objSQL.TratarCadena(sCodigoObra) + "," +
                            objSQL.TratarCadena(sCodigoPresupuesto) + "," +
                            objSQL.TratarCadena(objDataRow["CodigoUnitario"], 15).ToUpper() + "," +
                            objSQL.TratarCadena(objDataRow["ResumenUnitario"], 40) + "," +
                            objSQL.TratarNumeroNonQuery(dParUniPv) + "," +
                            objSQL.TratarNumeroNonQuery(dParUniPc) + "," +
                            objSQL.TratarCadena(objDataRow["TipoUnitario"], 3) + "," +
                            objSQL.TratarNumeroNonQuery(iNumLinea)
                            + "," + objSQL.TratarCadena(objDataRow["TextoUnitario"], 4000) + ")";

                    // Failures while inserting into PARUNIT are ignored.
                    try
                    {
                        objTransaccion.ExecuteNonQuery(sSQL);
                    }
                    catch (Exception)
                    {
                    }
                }
                
            }
        }
      


        /// <summary>
        /// Inserta las líneas de medición.
        /// </summary>
        private void PresupuestosTablaMediciones(DataTable objDatatable)
        {
            string sSQL;
            Zalvovex.BasesDatos.SQL objSQL = BBDDOrathor.GetConexionPrincipal().SQL;

            // One UNIDADES row per measurement line read or synthesised by the reader.
            foreach (DataRow objDataRow in objDatatable.Rows)
            {
                // Each line is inserted into UNIDADES without a column list, so the values must
                // follow the table's column order: work, budget, chapter, contract, item, line,
                // description, units, Altura, Latitud, Longitud. A failing line is logged and
                // skipped.
                try
                {
                //UNIDADES
                sSQL = "INSERT INTO UNIDADES VALUES (" +
                        objSQL.TratarCadena(sCodigoObra) + "," +
                        objSQL.TratarCadena(sCodigoPresupuesto) + "," +
                        objSQL.TratarCadena(objDataRow["CodigoCapitulo"], 10) + "," +
                        objSQL.TratarNumeroNonQuery(objDataRow["Contrato"]) + "," +
                        objSQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15) + "," +
                        objSQL.TratarNumeroNonQuery(objDataRow["ContadorLineas"]) + "," +
                        objSQL.TratarCadena(objDataRow["Descripcion"], 40) + "," +
                        objSQL.TratarNumeroNonQuery(objDataRow["Unidades"]) + "," +
                        objSQL.TratarNumeroNonQuery(objDataRow["Altura"]) + "," +
                        objSQL.TratarNumeroNonQuery(objDataRow["Latitud"]) + "," +
                        objSQL.TratarNumeroNonQuery(objDataRow["Longitud"]) + ")";

                objTransaccion.ExecuteNonQuery(sSQL);
                }
                catch(Exception e)
                {
                    // The log names the chapter and item of the failing line.
                    Log.LogException(e, new string[]{"Error en alguna medición en Cap. " + Convert.ToString(objDataRow["CodigoCapitulo"]) + " y descomp. " + Convert.ToString(objDataRow["CodigoDescompuesto"])});
                }
            }
        }

        private void PresupuestosTablaNiveles()
        {
            // Replaces the work's OBRAS2 rows with a single fixed row: level 1, numDec 10 and the
            // name 'NIVEL AUTOMATICO'.
            string sSQL = "DELETE FROM OBRAS2 WHERE ObrCod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodigoObra);
		    objTransaccion.ExecuteNonQuery(sSQL);
            
            int numNiv = 1;
            int numDec = 10;
            string sNomNiv = "NIVEL AUTOMATICO";
            // Inserted without a column list, in the order work, level number, numDec, name.
            sSQL = "INSERT INTO OBRAS2 VALUES (" +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodigoObra) + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(numNiv) + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(numDec) + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sNomNiv) + ")";
            objTransaccion.ExecuteNonQuery(sSQL);
            


        }
        #endregion

        #region EXPORTAR A BASE DE DATOS TEMPLATE

        /// <summary>
        /// Writes items and components into the master tables keyed by sCodBBDD, so SetCodBBDD is
        /// expected to have been called. Chapters and measurements are not written.
        /// </summary>
        public void EscrituraBC3BDD(DataSet objDataSet, char cOpcion)
        {
            // Stored in a field for the two table methods below.
            cCostosVentas = cOpcion;
            DataTable dtDescompuestos = objDataSet.Tables["Descompuestos"];
            DataTable dtUnitarios = objDataSet.Tables["Unitarios"];

            try
            {
                
                // Items are written before components, as in the budget export.
                BDDTablaDescompuestos(dtDescompuestos);

                BDDTablaUnitarios(dtUnitarios);

            }
            catch (Exception e)
            {
                // Errors that reach here are rethrown; the table methods catch their own per-row
                // errors.
                throw e;
            }
        }

        /// <summary>
        /// Each row is handled inside its own try, so one bad item does not stop the others.
        /// </summary>
        private void BDDTablaDescompuestos(DataTable objDataTable)
        {
            string sSQL;
            int iNumLinea = 0;
            int LNum2 = 40;

            // Declared once for all rows. Since cCostosVentas does not change during a call, each
            // row fills the same one of the two and the other stays DBNull.
            object dPrecio = DBNull.Value;
            object dPrecio2 = DBNull.Value;

            foreach (DataRow objDataRow in objDataTable.Rows)
            {
                try
                {
                    // Sale mode fills dPrecio2 and any other option fills dPrecio.
                    if (cCostosVentas == 'V')
                    {
                        dPrecio2 = objDataRow["PrecioDescompuesto"];
                    }
                    else
                    {
                        dPrecio = objDataRow["PrecioDescompuesto"];

                    }
                    // Chapter-level items get text lines and an MDESCOM summary; auxiliary items
                    // get a MAESDESC link, text lines and a MAUXILIA row.
                    if (!Convert.ToBoolean(objDataRow["Auxiliar"]))
                    {
                        iNumLinea = 1;
                        // Existence of the item in this BBDD is checked in MDESDES.
                        sSQL = "SELECT COUNT(*) FROM MDESDES WHERE " +
                                " MaeUniBDat = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) +
                                " AND MaeDesCod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15);

                        // When MDESDES has no row for the item, its text lines from GetDescTokens
                        // at width 60 are inserted into MDESAUXI, numbered from 1.
                        if (objTransaccion.ExecuteInt64(sSQL) == 0)
                        {
                            string sTxt = Convert.ToString(objDataRow["TextoDescompuesto"]);

                            if (sTxt != "")
                            {
                                //Desglose de textos usando tokens.
                                List<String> arrayLista = BrariTor.General.GetDescTokens(sTxt, 60);

                                // iNumLinea ends one above the number of lines written.
                                for (int iContador = 0; iContador < arrayLista.Count; iContador++)
                                {
                                    sSQL = "INSERT INTO MDESAUXI(MaeUniBDat,MaeAuxCod,MaeAuxLNum,MaeAuxLDes) VALUES (" +
                                            BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) + "," +
                                            BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15).ToUpper() + "," +
                                            BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(iNumLinea) + "," +
                                            BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(arrayLista[iContador].ToString()) + ")";

                                    objTransaccion.ExecuteNonQuery(sSQL);

                                    iNumLinea++;
                                }
                            }
                        }


                        //Inserto Resumen de Descompuestos

                        sSQL = "SELECT COUNT(*) FROM MDESCOM WHERE " +
                                " MaeUniBDat = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) +
                                " AND MaeDesCod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15);




                        // MaeDesOPar is 1 for an item without decomposition.
                        int parOpar;
                        if (Convert.ToBoolean(objDataRow["Partida"]))
                        {
                            parOpar = 1;
                        }
                        else
                        {
                            parOpar = 0;
                        }
                        // MDESCOM gets one row per item code in this BBDD, with iNumLinea from the
                        // text step, which is the number of lines + 1, or 1 when none were
                        // written.
                        if (objTransaccion.ExecuteInt64(sSQL) == 0)
                        {

                            // The unit is formatted with length 2 here, against 3 in the budget
                            // export.
                            sSQL = "INSERT INTO MDESCOM (MaeUniBDat,MaeDesCod,MaeDesDes,MaeDesPc2,MaeDesPv2,MaeDesTipU,MaeDesOPar,MaeDesNumL) VALUES (" +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) + "," +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15) + "," +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["ResumenDescompuesto"], 40) + "," +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(dPrecio) + "," +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(dPrecio2) + "," +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["TipoMedida"], 2) + "," +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(parOpar) + "," +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(iNumLinea) + ")";

                            objTransaccion.ExecuteNonQuery(sSQL);
                        }
                    }
                    else //Es un auxiliar
                    {
                        //Establecemos la estructura
                        sSQL = "SELECT COUNT(*) FROM MAESDESC WHERE " +
                                " MaeUniBDat = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) +
                                " AND MaeDesCod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoDescompuestoPadre"], 15) +
                                " AND MaeDAuxCod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15).ToUpper();

                        // MAESDESC links the parent item to the auxiliary with the sale-side price
                        // and the auxiliary's units.
                        if (objTransaccion.ExecuteInt64(sSQL) == 0)
                        {
                            sSQL = "INSERT INTO MAESDESC(MaeUniBDat,MaeDesCod,MaeDAuxCod,MaeDAuxPv,MaeDAuxUni) VALUES (" +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) + "," +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoDescompuestoPadre"], 15) + "," +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15).ToUpper() + "," +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(dPrecio2) + "," +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(objDataRow["UnidadesDescompuesto"]) + ")";


                            objTransaccion.ExecuteNonQuery(sSQL);
                        }

                        //--------------------Texto-----------------------
                        string sTxt = Convert.ToString(objDataRow["TextoDescompuesto"]);
                        // Text is cut into 40-character lines when the auxiliary has none in
                        // MDESAUXI yet.
                        if (sTxt != "")
                        {
                            sSQL = "SELECT COUNT(*) FROM MDESAUXI WHERE " +
                                    " MaeUniBDat = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) +
                                    " AND MaeAuxCod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15).ToUpper();

                            // Same 40-character cutting as in the budget export.
                            if (objTransaccion.ExecuteInt64(sSQL) == 0)
                            {
                                LNum2 = 40;
                                int lNum3 = 0;
                                iNumLinea = 1;
                                bool bFinal = false;
                                while (!bFinal)
                                {
                                    if (lNum3 + LNum2 < sTxt.Length)
                                    {
                                        string sTxt1 = sTxt.Substring(lNum3, LNum2);
                                        sSQL = "INSERT INTO MDESAUXI(MaeUniBDat,MaeAuxCod,MaeAuxLNum,MaeAuxLDes) VALUES (" +
                                                BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) + "," +
                                                BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15).ToUpper() + "," +
                                                BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(iNumLinea) + "," +
                                                BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sTxt1) + ")";
                                        objTransaccion.ExecuteNonQuery(sSQL);

                                        lNum3 += LNum2;
                                        iNumLinea++;


                                    }
                                    else
                                    {
                                        //Última línea
                                        int aux = sTxt.Length - lNum3;

                                        if (aux > 0)
                                        {
                                            string sTxt11 = sTxt.Substring(lNum3, aux);

                                            sSQL = "INSERT INTO MDESAUXI(MaeUniBDat,MaeAuxCod,MaeAuxLNum,MaeAuxLDes) VALUES (" +
                                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) + "," +
                                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15).ToUpper() + "," +
                                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(iNumLinea) + "," +
                                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sTxt11) + ")";

                                            objTransaccion.ExecuteNonQuery(sSQL);
                                        }
                                        else
                                        {
                                            // Keeps the count equal to the lines written when
                                            // nothing is left.
                                            iNumLinea = iNumLinea - 1;
                                        }

                                        bFinal = true;
                                    }

                                }
                            }
                        }

                        //--------------------------------------------------
                        sSQL = "INSERT INTO MAUXILIA(MaeUniBDat,MaeAuxCod,MaeAuxDes,MaeAuxTip,MaeAuxPc2,MaeAuxPv2,MaeAuxNumL) VALUES (" +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15).ToUpper() + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["ResumenDescompuesto"], 40) + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["TipoDescompuesto"], 3) + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(dPrecio) + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(dPrecio2) + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(iNumLinea) + ")";

                        // MAUXILIA is inserted without a prior count check; any failure lands in
                        // this row's catch and is logged.
                        objTransaccion.ExecuteNonQuery(sSQL);
                    }
                }
                catch (Exception e)
                {
                    // Errors are handled per row: logged with the item code, and the loop
                    // continues.
                    Log.LogException(e, new string[] { "Error en la escritura del descompuesto " +objDataRow["CodigoDescompuesto"] });
                }

            }



        }



        /// <summary>
        /// Inserta los unitarios en la BBDD con sus textos.
        /// </summary>
        private void BDDTablaUnitarios(DataTable objDataTable)
        {
            string sSQL;
            object dPrecio;
            object dPrecio2;

            Int64 n;
            int iNumLinea;
            string sTexto;
            int LNum2;

            // Each component row is written inside its own try.
            foreach (DataRow objDataRow in objDataTable.Rows)
            {
                try
                {
                    // MUNIDES links item and component with the component's units, once per pair.
                    sSQL = "SELECT COUNT(*) FROM MUNIDES WHERE " +
                    " MaeUniBDat = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) +
                    " AND MaeDesCod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15) +
                    " AND MaeUniCod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoUnitario"], 15).ToUpper();

                    if (objTransaccion.ExecuteInt64(sSQL) == 0)
                    {
                        sSQL = "INSERT INTO MUNIDES(MaeUniBDat,MaeDesCod,MaeUniCod,MaeDUniUni) VALUES (" +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15) + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoUnitario"], 15).ToUpper() + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(objDataRow["UnidadesUnitario"]) + ")";

                        objTransaccion.ExecuteNonQuery(sSQL);
                    }

                    // A component of an auxiliary is also linked in MUNIAUX, once per pair.
                    if (Convert.ToBoolean(objDataRow["Auxiliar"]))
                    {
                        //Los unitarios que pertenecen a un auxiliar se relacionan también con él.
                        sSQL = "SELECT COUNT (*) FROM MUNIAUX WHERE " +
                                " MaeUniBDat = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) +
                                " AND MaeAuxCod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15).ToUpper() +
                                " AND MaeUniCod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoUnitario"], 15).ToUpper();

                        n = objTransaccion.ExecuteInt64(sSQL);
                        // Inserted only when the pair is not in MUNIAUX yet.
                        if (n == 0)
                        {
                            sSQL = "INSERT INTO MUNIAUX(MaeUniBDat,MaeAuxCod,MaeUniCod,MaeAuxUniU) VALUES (" +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) + "," +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoDescompuesto"], 15).ToUpper() + "," +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoUnitario"], 15).ToUpper() + "," +
                                    BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(objDataRow["UnidadesUnitario"]) + ")";

                            objTransaccion.ExecuteNonQuery(sSQL);
                        }
                    }

                    // Line numbering restarts at 1 for every component.
                    iNumLinea = 1;
                    sTexto = Convert.ToString(objDataRow["TextoUnitario"]);

                    sSQL = "SELECT COUNT(*) FROM MDESUNI WHERE " +
                            " MaeUniBDat = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) +
                            " AND MaeUniCod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoUnitario"], 15).ToUpper();

                    // Text goes into MDESUNI in 40-character lines; iNumLinea ends as the count
                    // written or stays 1.
                    if (objTransaccion.ExecuteInt64(sSQL) == 0 && sTexto != "")
                    {
                        LNum2 = 40;
                        int lNum3 = 0;
                        bool bFinal = false;
                        while (!bFinal)
                        {
                            if (lNum3 + LNum2 < sTexto.Length)
                            {
                                string sTxt1 = sTexto.Substring(lNum3, LNum2);
                                sSQL = "INSERT INTO MDESUNI(MaeUniBDat,MaeUniCod,MaeUniLNum,MaeUniLDes) VALUES (" +
                                        BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) + "," +
                                        BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoUnitario"], 15).ToUpper() + "," +
                                        BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(iNumLinea) + "," +
                                        BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sTxt1) + ")";
                                objTransaccion.ExecuteNonQuery(sSQL);
                                lNum3 += LNum2;
                                iNumLinea++;

                            }
                            else
                            {
                                //Última línea
                                int aux = sTexto.Length - lNum3;

                                if (aux > 0)
                                {
                                    string sTxt11 = sTexto.Substring(lNum3, aux);

                                    sSQL = "INSERT INTO MDESUNI(MaeUniBDat,MaeUniCod,MaeUniLNum,MaeUniLDes) VALUES (" +
                                            BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) + "," +
                                            BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoUnitario"], 15).ToUpper() + "," +
                                            BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(iNumLinea) + "," +
                                            BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sTxt11) + ")";

                                    objTransaccion.ExecuteNonQuery(sSQL);
                                }
                                else
                                {
                                    iNumLinea = iNumLinea - 1;
                                }
                                bFinal = true;
                            }
                        }
                    }


                    sSQL = "SELECT COUNT(*) FROM MUNITARI WHERE " +
                            " MaeUniBDat = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) +
                            " AND MaeUniCod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoUnitario"], 15).ToUpper();

                    // MUNITARI gets one row per component code in this BBDD, with its price in the
                    // cost or the sale column.
                    if (objTransaccion.ExecuteInt64(sSQL) == 0)
                    {
                        dPrecio = DBNull.Value;
                        dPrecio2 = DBNull.Value;

                        // Sale mode fills MaeUniPv and any other option fills MaeUniPc.
                        if (cCostosVentas == 'V')
                        {
                            dPrecio2 = objDataRow["PrecioUnitario"];
                        }
                        else
                        {
                            dPrecio = objDataRow["PrecioUnitario"];

                        }

                        sSQL = "INSERT INTO MUNITARI(MaeUniBDat,MaeUniCod,MaeUniDes,MaeUniPc,MaeUniPv,MaeUniTip,MaeUniNumL) VALUES (" +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sCodBBDD) + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["CodigoUnitario"], 15).ToUpper() + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["ResumenUnitario"], 40) + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(dPrecio) + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(dPrecio2) + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(objDataRow["TipoUnitario"], 3) + "," +
                                BBDDOrathor.GetConexionPrincipal().SQL.TratarNumeroNonQuery(iNumLinea) + ")";

                        objTransaccion.ExecuteNonQuery(sSQL);
                    }
                    
                }
                catch (Exception e)
                {
                    // Per-row errors are logged with the component code, and the loop continues.
                    Log.LogException(e, new string[] { "Error en la escritura del unitario " + objDataRow["CodigoUnitario"] });
                }
            }
        }

        #endregion
    }
}
