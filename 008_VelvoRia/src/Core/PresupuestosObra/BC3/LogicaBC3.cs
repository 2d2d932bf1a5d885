using System;
using System.Globalization;
using System.IO;
using System.Text;

using System.Collections.Generic;
using System.Linq;

using VelvoRia.Persistence;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence.PresupuestosObra.Obras;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.PresupuestosObra.Precios;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra.Precios;
using VelvoRia.Core.PresupuestosObra.BC3.Excepciones;
using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using BrariTor.Observer;

namespace VelvoRia.Core.PresupuestosObra.BC3
{
    /// <summary>
    /// Lógica de negocio del BC3.
    /// </summary>
    internal class LogicaBC3
    {
        #region atributos
        /// <summary>
        /// Facade used for cost totals, long-description updates, the final sale conversion and, on
        /// export, for reading the node tree, the measurement units and the work.
        /// </summary>
        private LocalCoreFacade core = null;
        /// <summary>
        /// Number of triples in the root decomposition of a price master; importarMaestroPrecios
        /// sets it and notifyProgresObserver uses it as the 100 % mark.
        /// </summary>
        private int iTotalDescomps = 0;
        /// <summary>
        /// Count of root entries reported so far; notifyProgresObserver increments it before
        /// computing each percentage.
        /// </summary>
        private int procesados = 0;
        private string sPath = string.Empty;
        /// <summary>
        /// Work code, stored with sPresupuesto by importarPresupuesto so the helper methods can key
        /// every budget row they write; sIdBaseDatos plays the same part for a price master.
        /// </summary>
        private string sObra = string.Empty;
        private string sIdBaseDatos = string.Empty;
        /// <summary>
        /// Decimal places for total cost, total sale, quantity, unit cost and unit sale. They start
        /// at 2 and importarPresupuesto and the budget export reload them from the budget record;
        /// importarPresupuesto takes quantity and unit cost from its arguments instead.
        /// Price-master import and export force all five to 6. str2decimal, redondear and
        /// decimal2str round with them.
        /// </summary>
        private int iDigsTotCosto = 2;
        private int iDigsTotVenta = 2;
        private int iDigsCant = 2;
        private int iDigsPCosto = 2;
        private int iDigsPVenta = 2;
        private string sPresupuesto = string.Empty;
        /// <summary>
        /// Property records (~V), keyed by the first backslash part of their second field; the
        /// value is the rest of the record after that field and its pipe.
        /// </summary>
        private Dictionary<string, string> diccV;
        /// <summary>
        /// Concept records (~C) keyed by code, where a trailing # marks a chapter and ## the root;
        /// the value splits on | into unit, summary, price, date and type at indexes 0 to 4. For
        /// ~C|A1|m2|Wall|12.5|010101|0| the key is A1 and the value m2|Wall|12.5|010101|0|. Export
        /// replaces it with a set of ~C| keys already written.
        /// </summary>
        private Dictionary<string, string> diccC;
        /// <summary>
        /// Decomposition records (~D) keyed by parent code with its # suffix. procesarRegistroD
        /// normalises each value into child\factor\yield\ triples ending in |, with one trailing #
        /// removed from each child code. Export reuses this dictionary as a set of ~D| keys already
        /// written.
        /// </summary>
        private Dictionary<string, string> diccD;
        /// <summary>
        /// Text records (~T) keyed by code; cargarTexto reads the part before the first |.
        /// </summary>
        private Dictionary<string, string> diccT;
        /// <summary>
        /// Measurement records (~M) keyed by the whole second field, such as PARENT#\CHILD, so one
        /// child under different parents keeps separate entries; the value is
        /// position|total|lines|. Export reuses it as a set of keys already written.
        /// </summary>
        private Dictionary<string, string> diccM;
        /// <summary>
        /// Codes of decomposed items already written as PardescoDataBase rows during a budget
        /// import; crearParticularDescompuesto returns null for any code listed here.
        /// </summary>
        private Dictionary<string, string> diccDescompuestos;
        /// <summary>
        /// Price-master decomposed code mapped to the id generated for its row, filled by
        /// crearParticularDescompuestoPrecio and needed to link levels, parents and units to that
        /// row.
        /// </summary>
        private Dictionary<string, long> diccDescompuestosPrecio;
        /// <summary>
        /// Unit cost settled for each decomposed code during a budget import, either the closed
        /// price from the file or the computed total; later occurrences of the code reuse it
        /// instead of computing again.
        /// </summary>
        private Dictionary<string, decimal> diccCostosDescompuestos;
        /// <summary>
        /// Parent code plus child code for each sub-decomposition link already written, so a
        /// sub-item reached again through another path adds no second link row.
        /// </summary>
        private Dictionary<string, string> diccEstructuraSubDescompuestos;
        /// <summary>
        /// Unit codes already written as ParUnitDataBase rows in the current budget import; cleared
        /// at the start of importarPresupuesto.
        /// </summary>
        private Dictionary<string, string> diccUnitarios;
        /// <summary>
        /// Price-master unit code mapped to its generated id, so each unit row is written once per
        /// import and can be linked by id.
        /// </summary>
        private Dictionary<string, long> diccUnitariosPrecio;
        /// <summary>
        /// Parent code plus unit code mapped to a marker. ACUM_OK means repeated lines of the same
        /// parent may still add units to the existing link. An empty value means that parent's list
        /// has been fully processed, so a later visit to the same parent changes nothing. Used for
        /// budget and price-master decomposed parents.
        /// </summary>
        private Dictionary<string, string> diccEstructuraUnitarios;
        /// <summary>
        /// Same marker scheme as diccEstructuraUnitarios, for links between a price-master level
        /// and a unit.
        /// </summary>
        private Dictionary<string, string> diccEstructuraUnitarios2;
        /// <summary>
        /// Occurrence count per child code plus parent (internal chapter code or level id); in a
        /// budget it becomes the contract number, so the same item twice under one chapter gets
        /// contracts 1 and 2.
        /// </summary>
        private Dictionary<string, int> diccContratos;
        /// <summary>
        /// Decomposed codes already handled by importarSubNivel_DescompPrecio_UnitarioPrecio; that
        /// method clears it on every entry and skips any code it already holds.
        /// </summary>
        private Dictionary<string, string> diccNivelDescompuesto;
        /// <summary>
        /// Fixed ~V header written as the first line of every export.
        /// </summary>
        private const string CABECERA_FIEBDC = "~V|ZALVOVEX S.A.|FIEBDC-3/2002|Orathor||ANSI|";
        /// <summary>
        /// Record prefixes, pipe included, used to build output lines and the written-record keys
        /// during export.
        /// </summary>
        private const string CONCEPTO = "~C|";
        private const string DESCOMP = "~D|";
        private const string MEDICION = "~M|";
        private const string DESCRIPCION = "~T|";
        private const string COEFICIENTES = "~K|";
        /// <summary>
        /// Record type letters compared with the second character of each record in cargarRegistro.
        /// </summary>
        private const string CHAR_RECORD = "~";
        private const string CHAR_PROPIEDAD = "V";
        private const string CHAR_CONCEPTO = "C";
        private const string CHAR_DESCOMP = "D";
        private const string CHAR_TEXTO = "T";
        private const string CHAR_MEDICION = "M";
        /// <summary>
        /// A single # after a code marks a chapter or price level, and ## marks the root. Child
        /// codes inside ~D values lose one trailing #, so chapter children are found by looking up
        /// child + # in diccC.
        /// </summary>
        private const string NUMERAL = "#";
        private const string DNUMERAL = "##";
        private const string PIPE = "|";
        /// <summary>
        /// A single backslash, the separator of sub-fields inside a BC3 field.
        /// </summary>
        private const string SLASH = "\\";
        private const string TILDE = "~";
        /// <summary>
        /// Destination chosen by the two grabar overloads: a file opened with FileMode.Create or an
        /// in-memory buffer.
        /// </summary>
        private enum TipoStream { FileStream, MemoryStream };
        private DataBaseAccess dataBaseAccess = null;
        private IObserverProgressBar progressBarObserver = null;
        /// <summary>
        /// Largest absolute gap, 1.0, allowed between a computed decomposed cost and the price in
        /// its ~C record before the file price is used instead.
        /// </summary>
        private static readonly decimal TOLERANCIA = new decimal(1.0);
        #endregion

        #region constructores

        /// <summary>
        /// Constructor
        /// </summary>
        public LogicaBC3(LocalCoreFacade core, DataBaseAccess dataBaseAccess)
        {
            // Every persistence object created later is built on this same DataBaseAccess.
            this.core = core;
            this.dataBaseAccess = dataBaseAccess;
        }

        #endregion

        #region métodos públicos - de carga del bc3

        /// <summary>
        /// Carga un archivo bc3
        /// </summary>
        /// <param name="sPath"></param>
        public void cargarArchivo(string sPath)
        {
            // FileMode.Open requires the file to exist; the stream is closed once cargar returns
            // or throws.
            using (FileStream fileStream = new FileStream(sPath, FileMode.Open))
            {
                this.cargar(fileStream);
            }
        }

        /// <summary>
        /// Carga un memory stream (byte[])
        /// </summary>
        /// <param name="data"></param>
        public void cargarMemoryStream(byte[] data)
        {
            // Wraps the given bytes so the same parser handles in-memory content; the buffer is
            // only read.
            using (MemoryStream ms = new MemoryStream(data))
            {
                this.cargar(ms);
            }
        }

        /// <summary>
        /// Carga un stream (memory o file)
        /// </summary>
        /// <param name="stream"></param>
        public void cargar(Stream stream)
        {
            try
            {
                // All parse and tracking dictionaries are recreated, so each load starts empty and
                // drops anything left by an earlier file or import on this instance.
                this.diccV = new Dictionary<string, string>();
                this.diccC = new Dictionary<string, string>();
                this.diccD = new Dictionary<string, string>();
                this.diccT = new Dictionary<string, string>();
                this.diccM = new Dictionary<string, string>();
                this.diccDescompuestos = new Dictionary<string, string>();
                this.diccDescompuestosPrecio = new Dictionary<string, long>();
                this.diccCostosDescompuestos = new Dictionary<string, decimal>();
                this.diccEstructuraSubDescompuestos = new Dictionary<string, string>();
                this.diccUnitarios = new Dictionary<string, string>();
                this.diccUnitariosPrecio = new Dictionary<string, long>();
                this.diccEstructuraUnitarios = new Dictionary<string, string>();
                this.diccEstructuraUnitarios2 = new Dictionary<string, string>();
                this.diccContratos = new Dictionary<string, int>();
                this.diccNivelDescompuesto = new Dictionary<string, string>();
                // Input is decoded as ISO-8859-1, the same encoding the export writes with.
                Encoding encoding = Encoding.GetEncoding("ISO-8859-1");
                using (StreamReader sr = new StreamReader(stream, encoding))
                {
                    // Rewinds to the start, so the stream must be seekable; file and memory
                    // streams both are.
                    sr.BaseStream.Seek(0, SeekOrigin.Begin);
                    string linea = string.Empty;
                    string registro = string.Empty;
                    int contadorRegistro = 0;
                    // Joins physical lines into records. A line starting with ~ closes the record
                    // built so far and opens a new one. Any other line is appended with no
                    // separator, so ~C|A|m|Wa followed by ll|5| becomes ~C|A|m|Wall|5|.
                    while (!sr.EndOfStream)
                    {
                        linea = sr.ReadLine();
                        contadorRegistro++;
                        if (linea.StartsWith(TILDE))
                        {
                            // The empty check keeps the first ~ line from dispatching an empty
                            // record; text before the first ~ line still becomes a record of its
                            // own and is dispatched when that line arrives.
                            if (!registro.Equals(string.Empty))
                            {
                                // contadorRegistro here is the number of the line that closed the
                                // record, and that is the number an error message will show.
                                this.cargarRegistro(registro, contadorRegistro);
                            }
                            registro = linea;
                        }
                        else
                        {
                            registro = registro + linea;
                        }
                    }
                    // Dispatches the last record, which no later ~ line closes. An empty stream
                    // reaches this with an empty string, and cargarRegistro then fails with
                    // BC3ErrorDeLectura.
                    this.cargarRegistro(registro, contadorRegistro);
                }
            }
            catch (BC3RegistroDuplicado exBC3RD)
            {
                throw exBC3RD;
            }
            catch (BC3ErrorDeLectura exBC3ERR)
            {
                throw exBC3ERR;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Carga un registro del bc3 en su diccionario correspondiente
        /// </summary>
        /// <param name="registro">Registro a cargar</param>
        /// <param name="linea">linea del archivo</param>
        public void cargarRegistro(string registro, int linea)
        {
            string sTipo = string.Empty;
            string sCodigo = string.Empty;
            string sContenido = string.Empty;
            try
            {
                // The type is the character after ~; an unknown letter such as K falls to the
                // default branch and the record is ignored.
                sTipo = Convert.ToString(registro[1]);
                // Fields are split on every |; index 0 is ~X and index 1 the code field.
                string[] arrRetReg = registro.Trim().Split(PIPE.ToCharArray());
                // Only the first backslash part of the code field is kept, so A1\B7 is stored
                // under A1.
                sCodigo = arrRetReg[1].Split(SLASH.ToCharArray())[0];
                // Content starts after ~X|, the code field and its pipe, which accounts for the
                // two extra characters: for ~T|A1|Long text| it is Long text|.
                sContenido = registro.Substring(arrRetReg[0].Length + arrRetReg[1].Length + 2);
                switch (sTipo)
                {
                    case CHAR_PROPIEDAD: this.diccV.Add(sCodigo, sContenido);
                        break;
                    case CHAR_CONCEPTO: this.diccC.Add(sCodigo, sContenido);
                        break;
                    // Decomposition content is stored already normalised by procesarRegistroD.
                    case CHAR_DESCOMP: this.diccD.Add(sCodigo, this.procesarRegistroD(sContenido));
                        break;
                    case CHAR_TEXTO: this.diccT.Add(sCodigo, sContenido);
                        break;
                    // Measurements are keyed by the full second field, backslash included,
                    // replacing the code taken above.
                    case CHAR_MEDICION: sCodigo = registro.Split(PIPE.ToCharArray())[1]; this.diccM.Add(sCodigo, sContenido);
                        break;
                    default: break;
                }
            }
            catch (IndexOutOfRangeException)
            {
                // Too few fields, or a record shorter than two characters, is reported as a read
                // error carrying the line number.
                throw new BC3ErrorDeLectura("en linea " + linea.ToString());
            }
            catch (Exception)
            {
                // Any other failure is reported as a duplicate of the code. This chiefly happens
                // when Dictionary.Add meets a code already loaded for the same record type.
                throw new BC3RegistroDuplicado(sCodigo);
            }
        }

        /// <summary>
        /// Parsea el contenido de un registro tipo D
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string procesarRegistroD(string str)
        {
            StringBuilder result = new StringBuilder();
            string[] child = str.Split(PIPE.ToCharArray());
            if (child.Length > 0)
            {
                // Only the first | field holds child entries; it is read three parts at a time as
                // code, factor and yield.
                string[] registros = child[0].Split(SLASH.ToCharArray());
                // The bound Length - 1 skips the empty part left by the trailing backslash.
                // A#\1\2\B\\3\ splits into seven parts, the loop runs at 0 and 3, and the result
                // is A\1\2\B\\3\|.
                for (int cr = 0; cr < registros.Length - 1; cr = cr + 3)
                {
                    // One trailing # is removed from each child code so chapter children look like
                    // any other child; callers tell them apart through diccC.
                    if (registros[cr].EndsWith(NUMERAL))
                    {
                        result.Append(registros[cr].Remove(registros[cr].Length - 1));
                    }
                    else
                    {
                        result.Append(registros[cr]);
                    }
                    result.Append(SLASH);
                    result.Append(registros[cr + 1]);
                    result.Append(SLASH);
                    result.Append(registros[cr + 2]);
                    result.Append(SLASH);
                }
            }
            // The closing | is always added, so an empty decomposition becomes a lone |.
            result.Append(PIPE);
            return result.ToString();
        }

        #endregion

        #region métodos públicos - de importación BC3 > Presupuesto

        /// <summary>
        /// Importa un presupuesto concreto
        /// </summary>
        /// <param name="sObra"></param>
        /// <param name="sPresupuesto"></param>
        public EstadoImportarBC3 importarPresupuesto(string sObra, string sPresupuesto, int iDigitosCantidad, int iDigitosPCosto)
        {
            // Runs after cargar: writes the level scheme, then chapters and their contents for the
            // root's children, then the audits. It returns Ok or the first audit problem found;
            // rows already written stay even when the status is not Ok.
            EstadoImportarBC3 retorno = EstadoImportarBC3.Ok;
            try
            {
                this.sObra = sObra;
                this.sPresupuesto = sPresupuesto;

                ObraPresDataBase obraPresDataBase = new ObraPresDataBase(this.dataBaseAccess);
                obraPresDataBase.setObrCod(sObra);
                obraPresDataBase.setTPreCod(sPresupuesto);
                // If the budget record is not found, the digit counts keep their current values:
                // the defaults of 2 on a fresh instance, or whatever an earlier call set.
                if (obraPresDataBase.read())
                {
                    this.iDigsTotCosto = obraPresDataBase.getObrCosDec();
                    this.iDigsTotVenta = obraPresDataBase.getObrCerDec();
                    // Quantity and unit-cost digits come from the arguments, not from the budget
                    // record as in the export.
                    this.iDigsCant = iDigitosCantidad;
                    this.iDigsPCosto = iDigitosPCosto;
                    this.iDigsPVenta = obraPresDataBase.getObrPVenDe();
                }
                //Diccionarios para buscar el codigo padre de los no raiz
                Dictionary<string, string> diccC2 = new Dictionary<string, string>();
                Dictionary<string, string> diccT2 = new Dictionary<string, string>();
                Dictionary<string, string> diccD2 = new Dictionary<string, string>();
                Dictionary<string, string> diccM2 = new Dictionary<string, string>();

                // Only the unit set is cleared here. The other tracking dictionaries are reset
                // only by cargar, so a second import from the same load treats codes already
                // recorded as done.
                this.diccUnitarios.Clear();

                // Collects root concepts, whose code before any backslash ends in ##.
                foreach (string cadena in this.diccC.Keys)
                {
                    if (cadena.Split(SLASH.ToCharArray())[0].EndsWith(DNUMERAL))
                    {
                        diccC2.Add(cadena, this.diccC[cadena]);
                    }
                }
                // More than one root concept is rejected before anything is written.
                if (diccC2.Count > 1)
                {
                    throw new BC3RaizDuplicada();
                }
                else
                {
                    string claveRaizD = string.Empty;
                    // Takes the first ~D record whose key ends in ##; if there is none, nothing is
                    // imported and the method goes straight to the audits.
                    foreach (string cadena in this.diccD.Keys)
                    {
                        if (cadena.Split(SLASH.ToCharArray())[0].EndsWith(DNUMERAL))
                        {
                            claveRaizD = cadena;
                            break;
                        }
                    }

                    #region iteración raices

                    if (claveRaizD != string.Empty)
                    {
                        //procesar registro C
                        CapituloDataBase capituloDataBase = new CapituloDataBase(this.dataBaseAccess);

                        Obras2DataBaseContainer obras2DataBaseContainer = new Obras2DataBaseContainer(this.dataBaseAccess);
                        // The work's level definitions are deleted and rewritten as five levels
                        // whose chapter codes have 3, 5, 7, 9 and 10 digits;
                        // getCodigoInternoCapitulo pads each new code to the width of its level.
                        obras2DataBaseContainer.deleteNiveles(sObra);
                        int[] niveles = new int[] { 3, 5, 7, 9, 10 };
                        Obras2DataBase obras2DataBase = new Obras2DataBase(this.dataBaseAccess);
                        obras2DataBase.setObrCod(sObra);
                        for (int i = 1; i < 6; i++)
                        {
                            obras2DataBase.setObr2Num(i);
                            obras2DataBase.setObrNumDig(niveles[i - 1]);
                            obras2DataBase.setObrDescap("Nivel " + i.ToString());
                            obras2DataBase.write();
                        }

                        // Root children are read in groups of three parts, following the
                        // normalised triple layout.
                        string[] arrC = this.diccD[claveRaizD].Split(PIPE.ToCharArray())[0].Split(SLASH.ToCharArray());
                        int iContadorC = 0;
                        int iContador = 1;
                        for (; iContadorC < arrC.Length; iContadorC += 3)
                        {
                            // Keeps the code up to its first #.
                            string sClave = arrC[iContadorC].Split(NUMERAL.ToCharArray())[0];
                            // Only chapter children of the root are imported here; a root child
                            // that is not a chapter is skipped.
                            if (this.diccC.ContainsKey(sClave + NUMERAL))
                            {
                                string sConcepto = this.diccC[sClave + NUMERAL].Split(PIPE.ToCharArray())[1];
                                // Summaries are cut to 200 characters.
                                if (sConcepto.Length >= 200)
                                {
                                    sConcepto = sConcepto.Substring(0, 200);
                                }

                                capituloDataBase.setObrCod(sObra);
                                capituloDataBase.setTPreCod(sPresupuesto);
                                // Top chapters are numbered only among imported chapters: the
                                // first becomes 001 and the second 002.
                                string sCodigoInterno = this.getCodigoInternoCapitulo(string.Empty, iContador++, niveles[0]);
                                capituloDataBase.setCapCod(sCodigoInterno);
                                capituloDataBase.setCapDes(sConcepto);
                                // Constant flags ?, Z and S are written for every chapter row.
                                capituloDataBase.setCapDesp("?");
                                capituloDataBase.setCapZon("Z");
                                capituloDataBase.setCapSubt("S");
                                capituloDataBase.write();

                                // Recurses with level index 1, so subchapters get 5-digit codes.
                                // The position passed is k\, where k counts every root entry,
                                // chapter or not.
                                importarSubCap_Descomp(sClave, sCodigoInterno, 1, niveles, (iContadorC / 3 + 1).ToString() + "\\");

                            }
                        }

                    }

                    #endregion

                    
                    //Auditoría
                    if (this.hayUnidadesConFormulas())
                    {
                        // Audits run in a fixed order after all rows are written; the first check
                        // that matches decides the status and the later ones are not tried.
                        retorno = EstadoImportarBC3.UnidadesConFormulas;
                        return retorno;
                    }
                    else
                    {
                        if (this.hayCapitulosCantidadCero())
                        {
                            retorno = EstadoImportarBC3.CantidadCeroCapitulos;
                            return retorno;
                        }
                        else
                        {
                            if (this.hayCapitulosCantidadMayorUno())
                            {
                                retorno = EstadoImportarBC3.CantidadMayorUnoCapitulos;
                                return retorno;
                            }
                            else
                            {
                                if (this.hayUnitarioPorcentajeSolo())
                                {
                                    retorno = EstadoImportarBC3.SoloExisteUnPorcentaje;
                                    return retorno;
                                }
                                else
                                {
                                    retorno = EstadoImportarBC3.Ok;
                                    return retorno;
                                }
                            }
                        }
                    }
                }
            }
            catch (PersistenceException ex)
            {
                // Persistence failures are wrapped in a new exception that keeps the message and
                // the original error; the BC3 exceptions pass through as they are.
                throw new OrathorException(ex.Message, ex);
            }
            catch (BC3RaizDuplicada ex1)
            {
                throw ex1;
            }
            catch (BC3DemasiadosNiveles ex2)
            {
                throw ex2;
            }
            catch (BC3ErrorDeLectura ex3)
            {
                throw ex3;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retorno;
        }

        /// <summary>
        /// Importa los subcapítulos (capítulos + descompuestos) de un código de capítulo BC3
        /// </summary>
        /// <param name="sCodigoPadreBC3">Código del capítulo padre (sin # final)</param>
        /// <param name="sCodigoPadreInterno">Código interno del capítulo padre</param>
        public void importarSubCap_Descomp(string sCodigoPadreBC3, string sCodigoPadreInterno, int nivel, int[] niveles, string sPosicion)
        {
            try
            {
                // A ~D record keyed code + # means the chapter has contents; without one, the
                // final else branch stores the chapter itself as one closed-price item.
                if (this.diccD.ContainsKey(sCodigoPadreBC3 + NUMERAL))
                {
                    // Children come in triples. Factor and yield default to 1 when empty, and
                    // iPosicion is the child's 1-based place in the list.
                    string[] arrC = this.diccD[sCodigoPadreBC3 + NUMERAL].Split(PIPE.ToCharArray())[0].Split(SLASH.ToCharArray());
                    int iContador = 1;
                    for (int iContadorC = 0; iContadorC < arrC.Length - 1; iContadorC = iContadorC + 3)
                    {
                        string sClave = arrC[iContadorC];
                        string sFactor = arrC[iContadorC + 1].Equals(string.Empty) ? "1" : arrC[iContadorC + 1];
                        string sRendimiento = arrC[iContadorC + 2].Equals(string.Empty) ? "1" : arrC[iContadorC + 2];
                        int iPosicion = iContadorC / 3 + 1;
                        //Es un capítulo?
                        if (this.diccC.ContainsKey(sClave + NUMERAL))
                        {
                            //procesar como capitulo

                            CapituloDataBase capituloDataBase = new CapituloDataBase(this.dataBaseAccess);

                            // A child found in diccC as code + # is a subchapter: it is written,
                            // then recursed into at the next level.
                            string[] sConcepto = this.diccC[sClave + NUMERAL].Split(PIPE.ToCharArray());
                            string descripcion = sConcepto[1];

                            if (descripcion.Length >= 200)
                            {
                                descripcion = descripcion.Substring(0, 200);
                            }

                            capituloDataBase.setObrCod(sObra);
                            capituloDataBase.setTPreCod(sPresupuesto);
                            // The new code extends the parent's with a counter padded to the level
                            // width: parent 001, second subchapter, level index 1 (5 digits) gives
                            // 00102. A chapter at a sixth level makes niveles[nivel] go out of
                            // range, which is caught below as BC3DemasiadosNiveles.
                            string sCodigoInterno = this.getCodigoInternoCapitulo(sCodigoPadreInterno, iContador++, niveles[nivel]);
                            capituloDataBase.setCapCod(sCodigoInterno);
                            capituloDataBase.setCapDes(descripcion);
                            capituloDataBase.setCapDesp("?");
                            capituloDataBase.setCapZon("Z");
                            capituloDataBase.setCapSubt("S");
                            try
                            {
                                // A failed chapter write whose code is longer than 10 characters
                                // is reported as too many levels; any other write failure is
                                // passed over and recursion still continues.
                                capituloDataBase.write();
                            }
                            catch (PersistenceException exp)
                            {
                                if (sCodigoInterno.Length > 10)
                                {
                                    throw new BC3DemasiadosNiveles("La cantidad de niveles de capitulos de BC3 es superior a la del presupuesto", exp.InnerException);
                                }
                            }

                            // The position extends the parent's path, so the third child of
                            // position 1\ gets 1\3\.
                            importarSubCap_Descomp(sClave, sCodigoInterno, nivel + 1, niveles, sPosicion + iPosicion.ToString() + "\\");
                        }
                        //Si es un descompuesto
                        if (this.diccC.ContainsKey(sClave))
                        {
                            // Checked independently of the chapter test, so a code present in
                            // diccC both as X# and as X is handled both ways.
                            string[] sConcepto = this.diccC[sClave].Split(PIPE.ToCharArray());

                            // Creates the master row on the first occurrence only; later
                            // occurrences get null, and the updates guarded by a null check below
                            // are skipped.
                            PardescoDataBase pardescoDataBase = this.crearParticularDescompuesto(sClave, sFactor, sRendimiento, sConcepto);

                            // Counts occurrences of this item under this chapter; the count
                            // becomes the contract number of the new row and of its measurement
                            // lines.
                            if (!this.diccContratos.ContainsKey(sClave + sCodigoPadreInterno))
                            {
                                this.diccContratos.Add(sClave + sCodigoPadreInterno, 1);
                            }
                            else
                            {
                                this.diccContratos[sClave + sCodigoPadreInterno] = this.diccContratos[sClave + sCodigoPadreInterno] + 1;
                            }

                            DescompDataBase descompDataBase = new DescompDataBase(this.dataBaseAccess);
                            descompDataBase.setObrCod(sObra);
                            descompDataBase.setTpreCod(sPresupuesto);
                            descompDataBase.setPardesCod(sClave);
                            descompDataBase.setCapCod(sCodigoPadreInterno);
                            descompDataBase.setPardesCon(this.diccContratos[sClave + sCodigoPadreInterno]);
                            descompDataBase.setParPar("?");
                            descompDataBase.setParZon("Z");
                            descompDataBase.setParSubt("S");
                            // Fixed flags and situation 1 are written; PdlNum keeps the item's
                            // place in the parent's list.
                            descompDataBase.setPardesSit(1);
                            descompDataBase.setPdlNum(iPosicion);
                            descompDataBase.write();

                            // Measurement lines are written first, and their summed units are then
                            // saved on the row through updateUnidades.
                            decimal pardesUni = this.cargarMediciones(sCodigoPadreBC3, sCodigoPadreInterno, sClave, this.diccContratos[sClave + sCodigoPadreInterno], iPosicion, sFactor, sRendimiento, sPosicion + iPosicion.ToString() + "\\");
                            descompDataBase.setPardesUni(pardesUni);
                            descompDataBase.updateUnidades();

                            // Components are imported before the cost is computed, because
                            // getTotalCosto below works from the rows they create.
                            if (this.diccD.ContainsKey(sClave))
                            {
                                this.importarSubDesc_Unitario(sClave);
                            }

                            // Cost is settled once per code. A computed 10.40 against a file price
                            // of 12.00 differs by 1.60, above the tolerance, so 12.00 is used and
                            // the master row, if just created, is flagged with OPar 1. Against
                            // 11.00 the gap is 0.60 and 10.40 is kept.
                            if (!this.diccCostosDescompuestos.ContainsKey(sClave))
                            {
                                decimal pardesComp = this.redondear(this.core.getTotalCosto(sObra, sPresupuesto, sClave, this.iDigsTotCosto, this.iDigsCant, this.iDigsPCosto), this.iDigsPCosto);
                                if (Math.Abs(pardesComp - this.str2decimal(sConcepto[2], this.iDigsPCosto)) > TOLERANCIA)
                                {
                                    pardesComp = this.str2decimal(sConcepto[2], this.iDigsPCosto);
                                    if (pardescoDataBase != null)
                                    {
                                        pardescoDataBase.setPardesOPar(1);
                                    }
                                }
                                descompDataBase.setPardesCost(pardesComp);
                                descompDataBase.update();
                                // The settled cost is cached so later occurrences of the code take
                                // the else branch.
                                this.diccCostosDescompuestos.Add(sClave, pardesComp);

                                if (pardescoDataBase != null)
                                {
                                    pardescoDataBase.setPardesPC2(pardesComp);
                                    pardescoDataBase.update();
                                }
                            }
                            else
                            {
                                // Later occurrences reuse the cached cost without touching the
                                // master row.
                                descompDataBase.setPardesCost(this.diccCostosDescompuestos[sClave]);
                                descompDataBase.update();
                            }
                        }
                    }
                }
                //Es un descompuesto
                else
                {
                    // The chapter has no decomposition, so its internal code serves as the item
                    // code. It gets one descomp row with contract 1, units 1 and the file price,
                    // plus one measurement line of 1 x 1 x 1 x 1.
                    string[] sConcepto = this.diccC[sCodigoPadreBC3 + NUMERAL].Split(PIPE.ToCharArray());
                    PardescoDataBase pardescoDataBase = this.crearParticularDescompuesto(sCodigoPadreInterno, "1", "1", sConcepto);

                    decimal dCosto = this.str2decimal(sConcepto[2], this.iDigsPCosto);

                    DescompDataBase descompDataBase = new DescompDataBase(this.dataBaseAccess);
                    descompDataBase.setObrCod(sObra);
                    descompDataBase.setTpreCod(sPresupuesto);
                    descompDataBase.setPardesCod(sCodigoPadreInterno);
                    descompDataBase.setCapCod(sCodigoPadreInterno);
                    descompDataBase.setPardesCon(1);
                    descompDataBase.setParPar("?");
                    descompDataBase.setParZon("Z");
                    descompDataBase.setParSubt("S");
                    descompDataBase.setPardesSit(1);
                    descompDataBase.setPdlNum(1);
                    descompDataBase.setPardesUni(1);
                    descompDataBase.setPardesCost(dCosto);
                    descompDataBase.write();

                    UnidadesDataBase unidadesDataBase = new UnidadesDataBase(this.dataBaseAccess);
                    unidadesDataBase.setObrCod(sObra);
                    unidadesDataBase.setTPreCod(sPresupuesto);
                    unidadesDataBase.setCapCod(sCodigoPadreInterno);
                    unidadesDataBase.setParDesCon(1);
                    unidadesDataBase.setParDesCod(sCodigoPadreInterno);
                    unidadesDataBase.setMedDes(string.Empty);
                    unidadesDataBase.setMedLNum(1);
                    unidadesDataBase.setMedUni(1);
                    unidadesDataBase.setMedLon(1);
                    unidadesDataBase.setMedLat(1);
                    unidadesDataBase.setMedAlt(1);
                    unidadesDataBase.write();

                    if (pardescoDataBase != null)
                    {
                        pardescoDataBase.setPardesPC2(dCosto);
                        pardescoDataBase.update();
                    }
                }
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (IndexOutOfRangeException ex1)
            {
                // An out-of-range index is reported as too many levels; causes include a level
                // past the fifth and a record with too few parts.
                throw new BC3DemasiadosNiveles("La cantidad de niveles de capitulos de BC3 es superior a la del presupuesto", ex1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Importa un subdescompuesto (descompuesto + unitario) de un código de descompuesto BC3
        /// </summary>
        /// <param name="sCodigoPadreBC3">Código del descompuesto padre (no precisa # final)</param>
        public void importarSubDesc_Unitario(string sCodigoPadreBC3)
        {
            try
            {
                // Running total of each component's cost contribution in this parent's list, used
                // to size later percentage components; it lives only for this call.
                Dictionary<string, decimal> totalesRegistrosPorcentaje = new Dictionary<string, decimal>();
                // The parent must have a ~D record under exactly this key, otherwise the lookup
                // throws.
                string[] arrD = this.diccD[sCodigoPadreBC3].Split(PIPE.ToCharArray())[0].Split(SLASH.ToCharArray());
                for (int iContadorD = 0; iContadorD < arrD.Length - 1; iContadorD = iContadorD + 3)
                {
                    string sClaveHija = arrD[iContadorD];
                    string sFactorHijo = arrD[iContadorD + 1].Equals(string.Empty) ? "1" : arrD[iContadorD + 1];
                    string sRendimientoHijo = arrD[iContadorD + 2].Equals(string.Empty) ? "1" : arrD[iContadorD + 2];
                    // Units are factor × yield, rounded to the quantity digits: factor 2 and yield
                    // 0.5 give 1.00.
                    decimal dUnidades = this.redondear(this.str2decimal(sFactorHijo, this.iDigsCant) * this.str2decimal(sRendimientoHijo, this.iDigsCant), this.iDigsCant);

                    //Es un descompuesto?
                    if (this.diccD.ContainsKey(sClaveHija))
                    {
                        //procesar como descompuesto
                        if (this.diccC.ContainsKey(sClaveHija))
                        {

                            // A child with its own ~D record is a sub-decomposition; it is
                            // processed only when it also has a ~C record under the same key.
                            string[] sConcepto = this.diccC[sClaveHija].Split(PIPE.ToCharArray());

                            PardescoDataBase pardescoDataBase = this.crearParticularDescompuesto(sClaveHija, sFactorHijo, sRendimientoHijo, sConcepto);

                            Pardesc4DataBase pardesc4DataBase = null;
                            // The parent-child link row is written once per pair, with the child's
                            // place in the list as its order.
                            if (!this.diccEstructuraSubDescompuestos.ContainsKey(sCodigoPadreBC3 + sClaveHija))
                            {
                                pardesc4DataBase = new Pardesc4DataBase(this.dataBaseAccess);
                                pardesc4DataBase.setObrCod(this.sObra);
                                pardesc4DataBase.setTPreCod(this.sPresupuesto);
                                pardesc4DataBase.setParDesCoP(sCodigoPadreBC3);
                                pardesc4DataBase.setParDesCoH(sClaveHija);
                                pardesc4DataBase.setParDesOrden(iContadorD / 3 + 1);
                                pardesc4DataBase.setParDesUniH(dUnidades);

                                pardesc4DataBase.write();
                                this.diccEstructuraSubDescompuestos.Add(sCodigoPadreBC3 + sClaveHija, string.Empty);
                            }

                            //procesar subDescompuestos de un descompuesto
                            if (this.diccD.ContainsKey(sClaveHija))
                            {
                                // Recursion comes first, so the child's own components exist
                                // before its cost is computed.
                                this.importarSubDesc_Unitario(sClaveHija);
                            }
                            // Same tolerance rule as for decomposed items under chapters, but the
                            // computed total is compared without being rounded first.
                            if (!this.diccCostosDescompuestos.ContainsKey(sClaveHija))
                            {
                                decimal pardescoPc2 = this.core.getTotalCosto(sObra, sPresupuesto, sClaveHija, this.iDigsTotCosto, this.iDigsCant, this.iDigsPCosto);
                                if (Math.Abs(pardescoPc2 - this.str2decimal(sConcepto[2], this.iDigsPCosto)) > TOLERANCIA)
                                {
                                    pardescoPc2 = this.str2decimal(sConcepto[2], this.iDigsPCosto);
                                    if (pardescoDataBase != null)
                                    {
                                        pardescoDataBase.setPardesOPar(1);
                                    }
                                }
                                this.diccCostosDescompuestos.Add(sClaveHija, pardescoPc2);
                            }

                            decimal dUnidadesSubCap = 0;
                            // A code with % takes its units from the totals of earlier siblings
                            // whose code starts with its text before %. Those totals are summed
                            // and divided by 100, so siblings MO1 at 40 and MO2 at 10 give MO%
                            // units of 0.50. Only siblings already processed count, so list order
                            // matters.
                            if (sClaveHija.Contains("%"))
                            {
                                foreach (string registo in totalesRegistrosPorcentaje.Keys)
                                {
                                    if (registo.StartsWith(sClaveHija.Split('%')[0]))
                                    {
                                        dUnidadesSubCap += totalesRegistrosPorcentaje[registo] / 100;
                                    }
                                }
                                dUnidadesSubCap = this.redondear(dUnidadesSubCap, this.iDigsCant);
                            }
                            else
                            {
                                dUnidadesSubCap = dUnidades;
                            }

                            // The child's own contribution, cost × units rounded to total-cost
                            // digits, is added so later percentage entries can include it.
                            if (!totalesRegistrosPorcentaje.ContainsKey(sClaveHija))
                            {
                                totalesRegistrosPorcentaje.Add(sClaveHija, this.redondear(this.diccCostosDescompuestos[sClaveHija] * dUnidadesSubCap, this.iDigsTotCosto));
                            }
                            else
                            {
                                totalesRegistrosPorcentaje[sClaveHija] = totalesRegistrosPorcentaje[sClaveHija] + this.redondear(this.diccCostosDescompuestos[sClaveHija] * dUnidadesSubCap, this.iDigsTotCosto);
                            }

                            // The master row gets the settled cost only when it was created in
                            // this call.
                            if (pardescoDataBase != null)
                            {
                                pardescoDataBase.setPardesPC2(this.diccCostosDescompuestos[sClaveHija]);
                                pardescoDataBase.update();
                            }

                            // For a percentage sub-decomposition, the link row written above is
                            // corrected to the computed units; a link written on an earlier pass
                            // is not changed.
                            if (pardesc4DataBase != null && sClaveHija.Contains('%'))
                            {
                                pardesc4DataBase.setParDesUniH(dUnidadesSubCap);
                                pardesc4DataBase.update();

                            }
                        }
                    }
                    //Es un concepto unitario
                    else
                    {
                        // A child without a ~D record is a unit item and must have a ~C record; a
                        // missing one makes the lookup throw.
                        string[] sConcepto = this.diccC[sClaveHija].Split(PIPE.ToCharArray());
                        decimal dUnidadesUnitario = 0;
                        decimal dPrecio = 0;
                        // Percentage unit: units come from the earlier siblings as above, and the
                        // price is the yield × 100. Yield 0.03 over siblings totalling 50 gives
                        // price 3.00 and units 0.50, a cost of 1.50, which is 3 % of 50.
                        if (sClaveHija.Contains("%"))
                        {
                            foreach (string registo in totalesRegistrosPorcentaje.Keys)
                            {
                                if (registo.StartsWith(sClaveHija.Split('%')[0]))
                                {
                                    dUnidadesUnitario += totalesRegistrosPorcentaje[registo] / 100;
                                }
                            }
                            dUnidadesUnitario = this.redondear(dUnidadesUnitario, this.iDigsCant);
                            dPrecio = this.str2decimal(sRendimientoHijo, this.iDigsPCosto) * 100;
                        }
                        else
                        {
                            // Plain unit: the price comes from the ~C record and the units from
                            // factor × yield.
                            dPrecio = this.str2decimal(sConcepto[2], this.iDigsPCosto);
                            dUnidadesUnitario = dUnidades;
                        }

                        if (!totalesRegistrosPorcentaje.ContainsKey(sClaveHija))
                        {
                            totalesRegistrosPorcentaje.Add(sClaveHija, this.redondear(dPrecio * dUnidadesUnitario, this.iDigsTotCosto));
                        }
                        else
                        {
                            totalesRegistrosPorcentaje[sClaveHija] = totalesRegistrosPorcentaje[sClaveHija] + this.redondear(dPrecio * dUnidadesUnitario, this.iDigsTotCosto);
                        }

                        // The unit row is written once per code in this import.
                        if (!this.diccUnitarios.ContainsKey(sClaveHija))
                        {

                            //Unitario
                            ParUnitDataBase parUnitDataBase = new ParUnitDataBase(this.dataBaseAccess);
                            parUnitDataBase.setObrCod(this.sObra);
                            parUnitDataBase.setTpreCod(this.sPresupuesto);
                            parUnitDataBase.setParUniCod(sClaveHija);
                            parUnitDataBase.setParUniDes(sConcepto[1].Length > 200 ? sConcepto[1].Substring(0, 200) : sConcepto[1]);
                            parUnitDataBase.setParUniPc(dPrecio);
                            parUnitDataBase.setParUniPv(0);
                            string naturaleza = string.Empty;
                            // Type field values 1, 2 and 3 map to MAO, MAQ and MAT; anything else,
                            // empty included, maps to MAT. The export maps them back.
                            switch (sConcepto[4])
                            {
                                case "1": naturaleza = "MAO"; break;
                                case "2": naturaleza = "MAQ"; break;
                                case "3": naturaleza = "MAT"; break;
                                default: naturaleza = "MAT"; break;
                            }
                            parUnitDataBase.setParUniTip(naturaleza);
                            // The unit of measure is reduced to at most three characters and added
                            // to its table if missing.
                            string unidadMedida = this.cargarUnidadMedida(sConcepto[0]);
                            parUnitDataBase.setParUniTipUni(unidadMedida);
                            // The line number is the unit's place in the list of the parent where
                            // it was first met.
                            parUnitDataBase.setParUniNumL(iContadorD / 3 + 1);
                            string descripcionLarga = this.cargarTexto(sClaveHija);
                            parUnitDataBase.setDescripcion(descripcionLarga);
                            this.core.actualizarDescripcionGxUnitario(this.sObra, this.sPresupuesto, sClaveHija, descripcionLarga);
                            parUnitDataBase.write();
                            this.diccUnitarios.Add(sClaveHija, string.Empty);
                        }

                        Pardesc3DataBase pardesc3DataBase = new Pardesc3DataBase(this.dataBaseAccess);
                        pardesc3DataBase.setObrCod(this.sObra);
                        pardesc3DataBase.setTPreCod(this.sPresupuesto);
                        pardesc3DataBase.setParDesCod(sCodigoPadreBC3);
                        pardesc3DataBase.setParUniCod(sClaveHija);

                        // The first occurrence of the pair writes the link with its units. A
                        // repeat in the same list finds ACUM_OK and adds its units to the stored
                        // row, so a unit listed twice with 2 and 3 ends at 5.
                        if (!this.diccEstructuraUnitarios.ContainsKey(sCodigoPadreBC3 + sClaveHija))
                        {

                            pardesc3DataBase.setParDUniUni(dUnidadesUnitario);
                            pardesc3DataBase.write();

                            this.diccEstructuraUnitarios.Add(sCodigoPadreBC3 + sClaveHija, "ACUM_OK");
                        }
                        else
                        {
                            if (this.diccEstructuraUnitarios[sCodigoPadreBC3 + sClaveHija] == "ACUM_OK")
                            {
                                if (pardesc3DataBase.read())
                                {
                                    pardesc3DataBase.setParDUniUni(pardesc3DataBase.getParDUniUni() + dUnidadesUnitario);
                                    pardesc3DataBase.update();
                                }
                            }
                        }
                    }
                }

                // Once the list is done, this parent's markers are cleared, so when the same
                // parent is imported again through another chapter its unit links are left as they
                // are.
                foreach (string clave in totalesRegistrosPorcentaje.Keys)
                {
                    if (this.diccEstructuraUnitarios.ContainsKey(sCodigoPadreBC3 + clave))
                    {
                        this.diccEstructuraUnitarios[sCodigoPadreBC3 + clave] = string.Empty;
                    }
                }
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (BC3ErrorDeLectura ex1)
            {
                throw ex1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Se debería llamar cuando todos los capítulos están procesados al terminar la importación
        /// </summary>
        public void convertirVenta(string sObra, string sPresupuesto)
        {
            try
            {
                // Delegates to the core; its summary places the call after all chapters have been
                // imported.
                this.core.convertirAVentaPresupuesto(sObra, sPresupuesto);
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region métodos públicos - de importación BC3 > MaestroPrecios

        /// <summary>
        /// importa un maestro de precios
        /// </summary>
        /// <param name="sIdBaseDatos"></param>
        /// <returns></returns>
        public EstadoImportarBC3 importarMaestroPrecios(string sIdBaseDatos, IObserverProgressBar observer)
        {
            // Price-master counterpart of importarPresupuesto. It uses the same root and audit
            // rules, but rows go into master tables keyed by generated ids, and progress is
            // reported when an observer is given.
            EstadoImportarBC3 retorno = EstadoImportarBC3.Ok;
            try
            {
                this.sIdBaseDatos = sIdBaseDatos;
                this.progressBarObserver = observer;

                // All digit counts are fixed at 6 for the master import.
                this.iDigsTotCosto = 6;
                this.iDigsTotVenta = 6;
                this.iDigsCant = 6;
                this.iDigsPCosto = 6;
                this.iDigsPVenta = 6;

                //Diccionarios para buscar el codigo padre de los no raiz
                Dictionary<string, string> diccC2 = new Dictionary<string, string>();
                Dictionary<string, string> diccT2 = new Dictionary<string, string>();
                Dictionary<string, string> diccD2 = new Dictionary<string, string>();
                Dictionary<string, string> diccM2 = new Dictionary<string, string>();

                // The code-to-id maps are cleared so ids from an earlier master are not reused;
                // the other tracking dictionaries are reset only by cargar.
                this.diccDescompuestosPrecio.Clear();
                this.diccUnitariosPrecio.Clear();

                // An initial status text with fixed placeholder words is sent before any work
                // starts.
                if (observer != null)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("Escrito en Base de Datos: ");
                    sb.Append("[Formatted]");
                    sb.Append(", resta: ");
                    sb.Append("[RemainingFormatted]");
                    observer.notifyTexto(sb.ToString());
                }

                foreach (string cadena in this.diccC.Keys)
                {
                    if (cadena.Split(SLASH.ToCharArray())[0].EndsWith(DNUMERAL))
                    {
                        diccC2.Add(cadena, this.diccC[cadena]);
                    }
                }
                // More than one root concept is rejected, and ElementAt(0) below then takes the
                // only one.
                if (diccC2.Count > 1)
                {
                    throw new BC3RaizDuplicada();
                }
                else
                {
                    //clave raiz
                    string claveRaiz2 = diccC2.ElementAt(0).Key;
                    string claveRaizD = string.Empty;
                    // The root ~D is the first whose key, before any backslash, equals the root
                    // concept key or equals it once ## is added.
                    foreach (string cadena in this.diccD.Keys)
                    {
                        string claveRaizD2 = cadena.Split(SLASH.ToCharArray())[0];

                        //clave descomp. hija de la raiz
                        if (claveRaiz2.Equals(claveRaizD2) || claveRaiz2.Equals(claveRaizD2 + DNUMERAL))
                        {
                            claveRaizD = cadena;
                            break;
                        }
                    }

                    #region iteración raices

                    if (claveRaizD != string.Empty)
                    {
                        //procesar registro C
                        Dictionary<string, decimal> totalesRegistrosPorcentaje = new Dictionary<string, decimal>();
                        BDNivelesDataBase bdNivelesDataBase = new BDNivelesDataBase(this.dataBaseAccess);

                        #region Importar raices (capitulos)
                        // iTotalDescomps counts the root's triples and becomes the denominator for
                        // progress.
                        string[] arrC = this.diccD[claveRaizD].Split(PIPE.ToCharArray())[0].Split(SLASH.ToCharArray());
                        this.iTotalDescomps = arrC.Length / 3;
                        for (int iContadorC = 0; iContadorC < arrC.Length; iContadorC = iContadorC + 3)
                        {
                            // Text before the first # is the child code; chapters become top
                            // levels with parent 0 and an id one above the current maximum.
                            string sClave = arrC[iContadorC].Split(NUMERAL.ToCharArray())[0];
                            if (this.diccC.ContainsKey(sClave + NUMERAL))
                            {
                                string sConcepto = this.diccC[sClave + NUMERAL].Split(PIPE.ToCharArray())[1];

                                if (sConcepto.Length >= 200)
                                {
                                    sConcepto = sConcepto.Substring(0, 200);
                                }

                                bdNivelesDataBase.setIdBaseDatos(sIdBaseDatos);
                                // The id is getMaxId() + 1, read just before writing, and
                                // getIdNivel afterwards passes it to the recursion as the parent
                                // id.
                                bdNivelesDataBase.setIdNivel(bdNivelesDataBase.getMaxId() + 1);
                                bdNivelesDataBase.setIdNivelPadre(0);
                                bdNivelesDataBase.setCodigo(sClave);
                                bdNivelesDataBase.setDescripcion(sConcepto);
                                bdNivelesDataBase.write();

                                this.importarSubNivel_DescompPrecio_UnitarioPrecio(sClave, bdNivelesDataBase.getIdNivel());

                            }
                            else if (this.diccC.ContainsKey(sClave))
                            {
                                // A root child that is a concept but not a chapter is imported as
                                // a unit attached to level 0, with an empty parent code.
                                string sFactorHijo = arrC[iContadorC + 1].Equals(string.Empty) ? "1" : arrC[iContadorC + 1];
                                string sRendimientoHijo = arrC[iContadorC + 2].Equals(string.Empty) ? "1" : arrC[iContadorC + 2];
                                this.importarUnitarioPrecio(true, string.Empty, 0, sClave, sFactorHijo, sRendimientoHijo, totalesRegistrosPorcentaje);
                            }
                            // Progress moves once per root entry, whichever branch ran.
                            if (observer != null)
                            {
                                this.notifyProgresObserver();
                            }
                        }
                        #endregion
                    }

                    #endregion


                    //Auditoría
                    if (this.hayUnidadesConFormulas())
                    {
                        retorno = EstadoImportarBC3.UnidadesConFormulas;
                        return retorno;
                    }
                    else
                    {
                        if (this.hayCapitulosCantidadCero())
                        {
                            retorno = EstadoImportarBC3.CantidadCeroCapitulos;
                            return retorno;
                        }
                        else
                        {
                            if (this.hayCapitulosCantidadMayorUno())
                            {
                                retorno = EstadoImportarBC3.CantidadMayorUnoCapitulos;
                                return retorno;
                            }
                            else
                            {
                                if (this.hayUnitarioPorcentajeSolo())
                                {
                                    retorno = EstadoImportarBC3.SoloExisteUnPorcentaje;
                                    return retorno;
                                }
                                else
                                {
                                    // The completion text and 100 % are sent only on the Ok path.
                                    if (observer != null)
                                    {
                                        observer.notifyTexto("Proceso de importación finalizado.");
                                        observer.notifyProgreso(100);
                                    }
                                    retorno = EstadoImportarBC3.Ok;
                                    return retorno;
                                }
                            }
                        }
                    }

                }
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (BC3RaizDuplicada ex1)
            {
                throw ex1;
            }
            catch (BC3DemasiadosNiveles ex2)
            {
                throw ex2;
            }
            catch (BC3ErrorDeLectura ex3)
            {
                throw ex3;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retorno;
        }

        /// <summary>
        /// Importa los subniveles + descompuestos + unitario + ... de maestro de precios
        /// </summary>
        /// <param name="sCodigoPadreBC3"></param>
        /// <param name="iIdPadre"></param>
        public void importarSubNivel_DescompPrecio_UnitarioPrecio(string sCodigoPadreBC3, long iIdPadre)
        {
            try
            {
                Dictionary<string, decimal> totalesRegistrosPorcentaje = new Dictionary<string, decimal>();
                // Cleared on every entry, recursive ones included.
                this.diccNivelDescompuesto.Clear();
                // The parent's ~D may be stored with or without a trailing #, and the key without
                // # is preferred. With neither, the level has no contents and nothing is written.
                if (this.diccD.ContainsKey(sCodigoPadreBC3) || this.diccD.ContainsKey(sCodigoPadreBC3 + NUMERAL))
                {
                    string[] arrD;
                    if (!this.diccD.ContainsKey(sCodigoPadreBC3))
                    {
                        arrD = this.diccD[sCodigoPadreBC3 + NUMERAL].Split(PIPE.ToCharArray())[0].Split(SLASH.ToCharArray());
                    }
                    else
                    {
                        arrD = this.diccD[sCodigoPadreBC3].Split(PIPE.ToCharArray())[0].Split(SLASH.ToCharArray());
                    }
                    for (int iContadorD = 0; iContadorD < arrD.Length - 1; iContadorD = iContadorD + 3)
                    {
                        // One trailing # is dropped from the child code so both forms reach the
                        // same lookups.
                        string sClaveHija = this.removeLastNumeral(arrD[iContadorD]);
                        string sFactorHijo = arrD[iContadorD + 1].Equals(string.Empty) ? "1" : arrD[iContadorD + 1];
                        string sRendimientoHijo = arrD[iContadorD + 2].Equals(string.Empty) ? "1" : arrD[iContadorD + 2];
                        //Es un nivel?
                        if (this.diccC.ContainsKey(sClaveHija + NUMERAL))
                        {
                            //procesar como nivel

                            BDNivelesDataBase bdNivelesDataBase = new BDNivelesDataBase(this.dataBaseAccess);

                            string sConcepto = this.diccC[sClaveHija + NUMERAL].Split(PIPE.ToCharArray())[1];

                            if (sConcepto.Length >= 200)
                            {
                                sConcepto = sConcepto.Substring(0, 200);
                            }

                            // A chapter child is written as a new level under iIdPadre, then
                            // recursed into with its generated id.
                            bdNivelesDataBase.setIdBaseDatos(sIdBaseDatos);
                            bdNivelesDataBase.setIdNivel(bdNivelesDataBase.getMaxId() + 1);
                            bdNivelesDataBase.setIdNivelPadre(iIdPadre);
                            bdNivelesDataBase.setCodigo(sClaveHija);
                            bdNivelesDataBase.setDescripcion(sConcepto);
                            bdNivelesDataBase.write();

                            this.importarSubNivel_DescompPrecio_UnitarioPrecio(sClaveHija, bdNivelesDataBase.getIdNivel());
                        }
                        // A concept that also has a ~D record under either key is a decomposed
                        // price. A code already in diccNivelDescompuesto is skipped. Otherwise it
                        // is handled here and the loop continues, so it is not also imported as a
                        // unit below.
                        if (this.diccC.ContainsKey(sClaveHija))
                        {
                            if (this.diccD.ContainsKey(sClaveHija) || this.diccD.ContainsKey(sClaveHija + NUMERAL))
                            {
                                string[] sConcepto = this.diccC[sClaveHija].Split(PIPE.ToCharArray());
                                if (this.diccNivelDescompuesto.ContainsKey(sClaveHija))
                                {
                                    continue;
                                }
                                this.diccNivelDescompuesto.Add(sClaveHija, string.Empty);

                                //Es un descompuesto?
                                BDDescompuestosDataBase bdPardescoDataBase = null;
                                // The master row is created once per import. On later occurrences
                                // bdPardescoDataBase stays null, so the level link and components
                                // are still processed but the row's price is not updated.
                                if (!this.diccDescompuestosPrecio.ContainsKey(sClaveHija))
                                {
                                    bdPardescoDataBase = this.crearParticularDescompuestoPrecio(sClaveHija, sFactorHijo, sRendimientoHijo, sConcepto);
                                }

                                if (!this.diccContratos.ContainsKey(sClaveHija + iIdPadre))
                                {
                                    this.diccContratos.Add(sClaveHija + iIdPadre, 1);
                                }
                                else
                                {
                                    this.diccContratos[sClaveHija + iIdPadre] = this.diccContratos[sClaveHija + iIdPadre] + 1;
                                }

                                // Links the decomposed row to this level using the id from
                                // diccDescompuestosPrecio.
                                BDNivelesDescompuestosDataBase bdNivelesDescompuestosDataBase = new BDNivelesDescompuestosDataBase(this.dataBaseAccess);
                                bdNivelesDescompuestosDataBase.setIdBaseDatos(sIdBaseDatos);
                                bdNivelesDescompuestosDataBase.setIdDescompuesto(this.diccDescompuestosPrecio[sClaveHija]);
                                bdNivelesDescompuestosDataBase.setIdNivel(iIdPadre);
                                bdNivelesDescompuestosDataBase.write();

                                //procesar subDescompuestos de un descompuesto
                                if (this.diccD.ContainsKey(sClaveHija))
                                {
                                    // Components are imported before the price is read, since
                                    // getTotalCostoDescompuestoPrecio works from them.
                                    this.importarSubDescPrecio_UnitarioPrecio(sClaveHija);
                                }

                                // The computed price is rounded to 6 digits, and a zero result
                                // falls back to the ~C price.
                                decimal precioCompra = this.redondear(this.core.getTotalCostoDescompuestoPrecio(this.sIdBaseDatos, this.diccDescompuestosPrecio[sClaveHija]), 6);
                                if (precioCompra == 0)
                                {
                                    precioCompra = this.str2decimal(sConcepto[2], this.iDigsPCosto);
                                }
                                if (bdPardescoDataBase != null)
                                {
                                    bdPardescoDataBase.setPrecioCompra(precioCompra);
                                    bdPardescoDataBase.update();
                                }
                                continue;
                            }
                        }
                        //Si es un unitario
                        if (this.diccC.ContainsKey(sClaveHija))
                        {
                            // A concept with no ~D record is a unit attached to this level.
                            this.importarUnitarioPrecio(true, sCodigoPadreBC3, iIdPadre, sClaveHija, sFactorHijo, sRendimientoHijo, totalesRegistrosPorcentaje);
                        }
                    }
                }

            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (IndexOutOfRangeException ex1)
            {
                throw new BC3DemasiadosNiveles("La cantidad de niveles de capitulos de BC3 es superior a la del presupuesto", ex1);
            }
            catch (BC3DemasiadosNiveles ex2)
            {
                throw ex2;
            }
            catch (BC3ErrorDeLectura ex3)
            {
                throw ex3;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Importa un subdescompuesto (descompuesto + unitario) de un código de descompuesto BC3
        /// </summary>
        /// <param name="sCodigoPadreBC3">Código del descompuesto padre (no precisa # final)</param>
        public void importarSubDescPrecio_UnitarioPrecio(string sCodigoPadreBC3)
        {
            try
            {
                // Per-call contributions used by percentage components, as in
                // importarSubDesc_Unitario.
                Dictionary<string, decimal> totalesRegistrosPorcentaje = new Dictionary<string, decimal>();
                // Unlike the level method, this one needs the parent's ~D keyed exactly as given.
                string[] arrD = this.diccD[sCodigoPadreBC3].Split(PIPE.ToCharArray())[0].Split(SLASH.ToCharArray());
                for (int iContadorD = 0; iContadorD < arrD.Length - 1; iContadorD = iContadorD + 3)
                {
                    string sClave = arrD[iContadorD];
                    string sFactorHijo = arrD[iContadorD + 1].Equals(string.Empty) ? "1" : arrD[iContadorD + 1];
                    string sRendimientoHijo = arrD[iContadorD + 2].Equals(string.Empty) ? "1" : arrD[iContadorD + 2];
                    decimal dUnidades = this.redondear(this.str2decimal(sFactorHijo, this.iDigsCant) * this.str2decimal(sRendimientoHijo, this.iDigsCant), this.iDigsCant);
                    //Es un descompuesto?
                    if (this.diccD.ContainsKey(sClave))
                    {
                        //procesar como descompuesto
                        if (this.diccC.ContainsKey(sClave))
                        {

                            string[] sConcepto = this.diccC[sClave].Split(PIPE.ToCharArray());

                            // For a sub-decomposition the contribution is the ~C price × yield,
                            // with the factor left out: price 20 and yield 0.5 add 10.
                            decimal dPrecio = this.str2decimal(sConcepto[2], this.iDigsPCosto);
                            decimal dPrecioHijo = this.str2decimal(sRendimientoHijo, this.iDigsPCosto);

                            if (!totalesRegistrosPorcentaje.ContainsKey(sClave))
                            {
                                totalesRegistrosPorcentaje.Add(sClave, this.redondear(dPrecio * dPrecioHijo, this.iDigsTotCosto));
                            }
                            else
                            {
                                totalesRegistrosPorcentaje[sClave] = totalesRegistrosPorcentaje[sClave] + this.redondear(dPrecio * dPrecioHijo, this.iDigsTotCosto);
                            }

                            // Creates the master row on the first occurrence and returns null
                            // otherwise.
                            BDDescompuestosDataBase bdPardescoDataBase = this.crearParticularDescompuestoPrecio(sClave, sFactorHijo, sRendimientoHijo, sConcepto);

                            // Writes the parent-child link once per pair, with factor × yield as
                            // units. Both ids must already be in diccDescompuestosPrecio; the
                            // parent's is added before its components are imported.
                            if (!this.diccEstructuraSubDescompuestos.ContainsKey(sCodigoPadreBC3 + sClave))
                            {
                                BDDescompuestosSubDescompDataBase bdDescompuestosSubDescompDataBase = new BDDescompuestosSubDescompDataBase(this.dataBaseAccess);
                                bdDescompuestosSubDescompDataBase.setIdBaseDatos(this.sIdBaseDatos);
                                bdDescompuestosSubDescompDataBase.setIdDescompuesto(this.diccDescompuestosPrecio[sClave]);
                                bdDescompuestosSubDescompDataBase.setIdDescompuestoPadre(this.diccDescompuestosPrecio[sCodigoPadreBC3]);
                                bdDescompuestosSubDescompDataBase.setUnidades(dUnidades);
                                bdDescompuestosSubDescompDataBase.write();
                                this.diccEstructuraSubDescompuestos.Add(sCodigoPadreBC3 + sClave, string.Empty);
                            }

                            //procesar subDescompuestos de un descompuesto
                            if (this.diccD.ContainsKey(sClave))
                            {
                                this.importarSubDescPrecio_UnitarioPrecio(sClave);
                            }
                            // Same zero fallback as at the level: a computed price of 0 is
                            // replaced by the ~C price.
                            decimal precioCompra = this.redondear(this.core.getTotalCostoDescompuestoPrecio(this.sIdBaseDatos, this.diccDescompuestosPrecio[sClave]), 6);
                            if (precioCompra == 0)
                            {
                                precioCompra = this.str2decimal(sConcepto[2], this.iDigsPCosto);
                            }

                            if (bdPardescoDataBase != null)
                            {
                                bdPardescoDataBase.setPrecioCompra(precioCompra);
                                bdPardescoDataBase.update();
                            }
                        }
                    }
                    //Es un concepto unitario
                    else
                    {
                        // Unit components go through importarUnitarioPrecio as children of a
                        // decomposed parent.
                        importarUnitarioPrecio(false, sCodigoPadreBC3, 0, sClave, sFactorHijo, sRendimientoHijo, totalesRegistrosPorcentaje);
                    }
                }

                // Clears the ACUM_OK markers of this parent's units, as in the budget import.
                foreach (string clave in totalesRegistrosPorcentaje.Keys)
                {
                    if (this.diccEstructuraUnitarios.ContainsKey(sCodigoPadreBC3 + clave))
                    {
                        this.diccEstructuraUnitarios[sCodigoPadreBC3 + clave] = string.Empty;
                    }
                }
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (BC3ErrorDeLectura ex1)
            {
                throw ex1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Importa un unitario de un concepto dado
        /// </summary>
        /// <param name="esPadreNivel">Indica si el padre es un nivel o no</param>
        /// <param name="sCodigoPadre">Código del concepto dado</param>
        /// <param name="iIdPadre">Id del nivel del concepto dado o el id del descompuesto padre</param>
        /// <param name="sCodigo">Clave del unitario a importar</param>
        /// <param name="sFactor">Factor del unitario a importar</param>
        /// <param name="sRendimiento">Rendimiento del unitario a importar</param>
        /// <param name="totalesRegistrosPorcentaje">Totales para procesar los unitarios en los que el porcentaje es el padre</param>
        public void importarUnitarioPrecio(bool esPadreNivel, string sCodigoPadre, long iIdPadre, string sCodigo, string sFactor, string sRendimiento, Dictionary<string, decimal> totalesRegistrosPorcentaje)
        {
            try
            {
                // The unit's ~C record must exist; its units are factor × yield rounded to
                // quantity digits.
                string[] sConcepto = this.diccC[sCodigo].Split(PIPE.ToCharArray());
                decimal dUnidadesUnitario = this.redondear(this.str2decimal(sFactor, this.iDigsCant) * this.str2decimal(sRendimiento, this.iDigsCant), this.iDigsCant);
                decimal dUnidadesRaiz = 0;
                decimal dPrecio = 0;
                // Percentage units are sized as in importarSubDesc_Unitario. Earlier entries of
                // the same totals dictionary whose code starts with the text before % are summed
                // and divided by 100, and the yield × 100 becomes the price.
                if (sCodigo.Contains("%"))
                {

                    foreach (string registo in totalesRegistrosPorcentaje.Keys)
                    {
                        if (registo.StartsWith(sCodigo.Split('%')[0]))
                        {
                            dUnidadesRaiz += totalesRegistrosPorcentaje[registo] / 100;
                        }
                    }
                    dUnidadesRaiz = this.redondear(dUnidadesRaiz, this.iDigsCant);

                    dPrecio = this.str2decimal(sRendimiento, this.iDigsPCosto) * 100;
                }
                else
                {
                    dPrecio = this.str2decimal(sConcepto[2], this.iDigsPCosto);
                    dUnidadesRaiz = dUnidadesUnitario;
                }

                // The contribution is added to the caller's dictionary, so entries later in the
                // same list can take a percentage of it.
                if (!totalesRegistrosPorcentaje.ContainsKey(sCodigo))
                {
                    totalesRegistrosPorcentaje.Add(sCodigo, this.redondear(dPrecio * dUnidadesRaiz, this.iDigsTotCosto));
                }
                else
                {
                    totalesRegistrosPorcentaje[sCodigo] = totalesRegistrosPorcentaje[sCodigo] + this.redondear(dPrecio * dUnidadesRaiz, this.iDigsTotCosto);
                }

                #region Unitario

                // The unit row is written once per code, with an id one above the current maximum,
                // and that id is kept for linking.
                if (!this.diccUnitariosPrecio.ContainsKey(sCodigo))
                {
                    BDUnitariosDataBase bdUnitariosDataBase = new BDUnitariosDataBase(this.dataBaseAccess);
                    bdUnitariosDataBase.setIdBaseDatos(this.sIdBaseDatos);
                    bdUnitariosDataBase.setIdUnitario(bdUnitariosDataBase.getMaxId() + 1);
                    bdUnitariosDataBase.setCodigo(sCodigo);
                    bdUnitariosDataBase.setDescripcion(sConcepto[1].Length > 200 ? sConcepto[1].Substring(0, 200) : sConcepto[1]);
                    bdUnitariosDataBase.setPrecioCompra(dPrecio);
                    bdUnitariosDataBase.setPrecioVenta(0);
                    string naturaleza = string.Empty;
                    switch (sConcepto[4])
                    {
                        case "1": naturaleza = "MAO"; break;
                        case "2": naturaleza = "MAQ"; break;
                        case "3": naturaleza = "MAT"; break;
                        default: naturaleza = "MAT"; break;
                    }
                    bdUnitariosDataBase.setNaturaleza(naturaleza);
                    string umed = this.cargarUnidadMedida(sConcepto[0]);
                    bdUnitariosDataBase.setUnidadMedida(umed);
                    string descLarga = this.cargarTexto(sCodigo);
                    bdUnitariosDataBase.setDescripcionLarga(descLarga);
                    bdUnitariosDataBase.write();

                    this.diccUnitariosPrecio.Add(sCodigo, bdUnitariosDataBase.getIdUnitario());
                }
                #endregion

                //Es un unitario de un nivel?
                if (esPadreNivel)
                {
                    BDNivelesDataBase bdNivelesDataBase = new BDNivelesDataBase(this.dataBaseAccess);
                    // When readByCodigo with -1 finds nothing, writeDummyUnitarios runs first,
                    // before the level-unit link is written.
                    if (!bdNivelesDataBase.readByCodigo(this.sIdBaseDatos, -1))
                    {
                        bdNivelesDataBase.writeDummyUnitarios(this.sIdBaseDatos);
                    }

                    BDNivelesUnitariosDataBase bdNivelesUnitariosDataBase = new BDNivelesUnitariosDataBase(this.dataBaseAccess);
                    bdNivelesUnitariosDataBase.setIdBaseDatos(this.sIdBaseDatos);
                    bdNivelesUnitariosDataBase.setIdNivel(iIdPadre);
                    bdNivelesUnitariosDataBase.setIdUnitario(this.diccUnitariosPrecio[sCodigo]);

                    // The first occurrence of parent code plus unit code writes the level link. A
                    // repeat still marked ACUM_OK rereads the row and updates it with the values
                    // set here, which include no units.
                    if (!this.diccEstructuraUnitarios2.ContainsKey(sCodigoPadre + sCodigo))
                    {
                        bdNivelesUnitariosDataBase.write();
                        this.diccEstructuraUnitarios2.Add(sCodigoPadre + sCodigo, "ACUM_OK");
                    }
                    else
                    {
                        if (this.diccEstructuraUnitarios2[sCodigoPadre + sCodigo] == "ACUM_OK")
                        {
                            if (bdNivelesUnitariosDataBase.read())
                            {
                                bdNivelesUnitariosDataBase.update();
                            }
                        }
                    }
                }
                //Es un unitario de un descompuesto
                else
                {
                    // Unit of a decomposed price: the parent's id must already be in
                    // diccDescompuestosPrecio.
                    BDDescompuestosUnitariosDataBase bdDescompuestosUnitariosDataBase = new BDDescompuestosUnitariosDataBase(this.dataBaseAccess);
                    bdDescompuestosUnitariosDataBase.setIdBaseDatos(this.sIdBaseDatos);
                    bdDescompuestosUnitariosDataBase.setIdDescompuesto(this.diccDescompuestosPrecio[sCodigoPadre]);
                    bdDescompuestosUnitariosDataBase.setIdUnitario(this.diccUnitariosPrecio[sCodigo]);

                    // Links accumulate units while marked ACUM_OK, so a unit listed twice with 1.5
                    // and 2 ends at 3.5; the caller clears the marker after the list.
                    if (!this.diccEstructuraUnitarios.ContainsKey(sCodigoPadre + sCodigo))
                    {
                        bdDescompuestosUnitariosDataBase.setUnidades(dUnidadesUnitario);
                        bdDescompuestosUnitariosDataBase.write();

                        this.diccEstructuraUnitarios.Add(sCodigoPadre + sCodigo, "ACUM_OK");
                    }
                    else
                    {
                        if (this.diccEstructuraUnitarios[sCodigoPadre + sCodigo] == "ACUM_OK")
                        {
                            if (bdDescompuestosUnitariosDataBase.read())
                            {
                                bdDescompuestosUnitariosDataBase.setUnidades(bdDescompuestosUnitariosDataBase.getUnidades() + dUnidadesUnitario);
                                bdDescompuestosUnitariosDataBase.update();
                            }
                        }
                    }
                }
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (BC3ErrorDeLectura ex1)
            {
                throw ex1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Notifica el progreso al observador
        /// </summary>
        private void notifyProgresObserver()
        {
            // The percentage is rounded up: the third of eight root entries gives 3 / 8 × 100 =
            // 37.5, reported as 38. Values above 100 are capped.
            int valor = Convert.ToInt32(Math.Ceiling(++this.procesados / (decimal)this.iTotalDescomps * 100));
            this.progressBarObserver.notifyProgreso(valor > 100 ? 100 : valor);
        }

        /// <summary>
        /// Retorna un descompuesto de partida con un nivel superior
        /// </summary>
        /// <param name="sCodigo"></param>
        /// <param name="sFactor"></param>
        /// <param name="sRendimiento"></param>
        /// <param name="sConcepto"></param>
        /// <returns></returns>
        private PardescoDataBase crearParticularDescompuesto(string sCodigo, string sFactor, string sRendimiento, string[] sConcepto)
        {
            try
            {
                // Writes the master row only for a code not yet in diccDescompuestos.
                if (!this.diccDescompuestos.ContainsKey(sCodigo))
                {
                    PardescoDataBase pardescoDataBase = new PardescoDataBase(this.dataBaseAccess);
                    pardescoDataBase.setObrCod(this.sObra);
                    pardescoDataBase.setTPreCod(this.sPresupuesto);
                    pardescoDataBase.setPardesCod(sCodigo);
                    // The summary is cut to 200 characters. OPar starts at 0 and callers may set
                    // it to 1 when the file price replaces the computed cost.
                    pardescoDataBase.setPardesDes(sConcepto[1].Length > 200 ? sConcepto[1].Substring(0, 200) : sConcepto[1]);
                    pardescoDataBase.setPardesOPar(0);
                    pardescoDataBase.setPardesPd(0);
                    pardescoDataBase.setPardesCmed("S");
                    string sUnidadMedida = this.cargarUnidadMedida(sConcepto[0]);
                    pardescoDataBase.setPardesTipu(sUnidadMedida);
                    string descripcionLarga = this.cargarTexto(sCodigo);
                    pardescoDataBase.setDescripcion(descripcionLarga);
                    // The long text is also passed to the core for this code before the row is
                    // written.
                    this.core.actualizarDescripcionGxDescompuesto(sObra, sPresupuesto, sCodigo, descripcionLarga);

                    // si no tiene hijos sera una partida de precio cerrado
                    if (!this.diccD.ContainsKey(sCodigo))
                    {
                        // Without a ~D record the item is a closed-price item: its cost is the ~C
                        // price, OPar is 1 and the cost is cached, so callers skip computing it.
                        pardescoDataBase.setPardesPC2(this.str2decimal(sConcepto[2], this.iDigsPCosto));
                        pardescoDataBase.setPardesOPar(1);

                        if (!this.diccCostosDescompuestos.ContainsKey(sCodigo))
                        {
                            this.diccCostosDescompuestos.Add(sCodigo, this.str2decimal(sConcepto[2], this.iDigsPCosto));
                        }
                    }
                    pardescoDataBase.write();
                    // Returns the new row so the caller can update it with the settled cost;
                    // repeats get null.
                    this.diccDescompuestos.Add(sCodigo, string.Empty);
                    return pardescoDataBase;
                }
                
                return null;
                    
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Retorna un descompuesto de partida con un nivel superior
        /// </summary>
        /// <param name="sCodigo"></param>
        /// <param name="sFactor"></param>
        /// <param name="sRendimiento"></param>
        /// <param name="sConcepto"></param>
        /// <returns></returns>
        private BDDescompuestosDataBase crearParticularDescompuestoPrecio(string sCodigo, string sFactor, string sRendimiento, string[] sConcepto)
        {
            try
            {
                // Price-master version: the row gets id max + 1, its code without one trailing #,
                // and the ~C price as initial purchase price.
                if (!this.diccDescompuestosPrecio.ContainsKey(sCodigo))
                {
                    BDDescompuestosDataBase bdPardescoDataBase = new BDDescompuestosDataBase(this.dataBaseAccess);
                    bdPardescoDataBase.setIdBaseDatos(this.sIdBaseDatos);
                    bdPardescoDataBase.setIdDescompuesto(bdPardescoDataBase.getMaxId() + 1);
                    bdPardescoDataBase.setCodigo(this.removeLastNumeral(sCodigo));
                    //Ponemos límite
                    bdPardescoDataBase.setDescripcion(sConcepto[1].Length > 200 ? sConcepto[1].Substring(0, 200) : sConcepto[1]);
                    bdPardescoDataBase.setPartida(0);
                    bdPardescoDataBase.setProduccionDiaria(0);
                    string sUnidadMedida = this.cargarUnidadMedida(sConcepto[0]);
                    bdPardescoDataBase.setUnidadMedida(sUnidadMedida);
                    string descLarga = this.cargarTexto(sCodigo);
                    bdPardescoDataBase.setDescripcionLarga(descLarga);

                    bdPardescoDataBase.setPrecioCompra(this.str2decimal(sConcepto[2], this.iDigsPCosto));

                    // si no tiene hijos sera una partida de precio cerrado
                    if (!this.diccD.ContainsKey(sCodigo))
                    {
                        // Partida 1 marks an item with no ~D record under this exact key.
                        bdPardescoDataBase.setPartida(1);
                    }

                    bdPardescoDataBase.write();
                    // The id is kept so later links and updates can find the row.
                    this.diccDescompuestosPrecio.Add(sCodigo, bdPardescoDataBase.getIdDescompuesto());
                    return bdPardescoDataBase;
                }
                return null;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Lee el texto largo de un concepto
        /// </summary>
        /// <param name="sCodigo"></param>
        /// <returns></returns>
        private string cargarTexto(string sCodigo)
        {
            try
            {
                string texto = string.Empty;
                // Returns the text before the first | of the ~T record, cut to 4000 characters; a
                // code with no text record gives an empty string.
                if (this.diccT.ContainsKey(sCodigo))
                {
                    texto = this.diccT[sCodigo].Split(PIPE.ToCharArray())[0];
                }
                return texto.Length > 4000 ? texto.Substring(0, 4000) : texto;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Carga las mediciones de un descompuesto
        /// </summary>
        /// <param name="sCodDescomp"></param>
        /// <param name="iContrato"></param>
        /// <param name="linea"></param>
        /// <param name="sFactor"></param>
        /// <param name="sRendimiento"></param>
        private decimal cargarMediciones(string sCodigoPadreBC3, string sCodigoPadreInterno, string sCodDescomp, int iContrato, int linea, string sFactor, string sRendimiento, string sPosicion)
        {
            try
            {
                // Returns the total units of the item under this chapter. It writes one
                // UnidadesDataBase row per measurement line, keyed by chapter, contract and line
                // number.
                decimal unidades = 0;
                String medicion = string.Empty;
                // The ~M record is looked up by child code alone, then parent\child, then
                // parent#\child, then parent#\child followed by the position path; the first match
                // wins.
                if (this.diccM.ContainsKey(sCodDescomp))
                {
                    medicion = this.diccM[sCodDescomp];
                }
                else
                {
                    if (this.diccM.ContainsKey(sCodigoPadreBC3 + SLASH + sCodDescomp))
                    {
                        medicion = this.diccM[sCodigoPadreBC3 + SLASH + sCodDescomp];
                    }
                    else if (this.diccM.ContainsKey(sCodigoPadreBC3 + NUMERAL + SLASH + sCodDescomp))
                    {
                        medicion = this.diccM[sCodigoPadreBC3 + NUMERAL + SLASH + sCodDescomp];
                    }
                    else if (this.diccM.ContainsKey(sCodigoPadreBC3 + NUMERAL + SLASH + sCodDescomp + sPosicion))
                    {
                        medicion = this.diccM[sCodigoPadreBC3 + NUMERAL + SLASH + sCodDescomp + sPosicion];
                    }
                }
                if (!medicion.Equals(string.Empty))
                {
                    // Field 2 holds the lines as groups of six parts: type, comment, units,
                    // length, width and height.
                    string[] arrM1 = medicion.Split(PIPE.ToCharArray());
                    this.str2decimal(arrM1[1], this.iDigsCant);
                    string[] arrRetM2 = arrM1[2].Split(SLASH.ToCharArray());
                    int iContadorM1;
                    // Length - 1 skips the empty part after the final backslash; a group whose
                    // units and three dimensions are all empty writes nothing.
                    for (iContadorM1 = 0; iContadorM1 < arrRetM2.Length - 1; iContadorM1 = iContadorM1 + 6)
                    {
                        if (!arrRetM2[iContadorM1 + 2].Equals(string.Empty) || !arrRetM2[iContadorM1 + 3].Equals(string.Empty) ||
                            !arrRetM2[iContadorM1 + 4].Equals(string.Empty) || !arrRetM2[iContadorM1 + 5].Equals(string.Empty))
                        {
                            string sC = arrRetM2[iContadorM1];
                            string sDescripcionUnidad = arrRetM2[iContadorM1 + 1];
                            // Empty units count as 0, and an empty or zero dimension counts as 1.
                            // Units 2, length 3, empty width and height 0 give 2 × 3 × 1 × 1 = 6.
                            decimal udSubObra = arrRetM2[iContadorM1 + 2].Equals(string.Empty) ? 0 : this.str2decimal(arrRetM2[iContadorM1 + 2], this.iDigsCant);
                            decimal largo = arrRetM2[iContadorM1 + 3].Equals(string.Empty) ? 1 : this.str2decimal(arrRetM2[iContadorM1 + 3], this.iDigsCant);
                            decimal ancho = arrRetM2[iContadorM1 + 4].Equals(string.Empty) ? 1 : this.str2decimal(arrRetM2[iContadorM1 + 4], this.iDigsCant);
                            decimal altura = arrRetM2[iContadorM1 + 5].Equals(string.Empty) ? 1 : this.str2decimal(arrRetM2[iContadorM1 + 5], this.iDigsCant);

                            largo = largo == 0 ? 1 : largo;
                            ancho = ancho == 0 ? 1 : ancho;
                            altura = altura == 0 ? 1 : altura;

                            UnidadesDataBase unidadesDataBase = new UnidadesDataBase(this.dataBaseAccess);
                            unidadesDataBase.setObrCod(this.sObra);
                            unidadesDataBase.setTPreCod(this.sPresupuesto);
                            unidadesDataBase.setCapCod(sCodigoPadreInterno);
                            unidadesDataBase.setParDesCon(iContrato);
                            unidadesDataBase.setParDesCod(sCodDescomp);
                            // The comment is cut to 40 characters, and the line number is the
                            // group's 1-based index.
                            unidadesDataBase.setMedDes(sDescripcionUnidad.Length > 40 ? sDescripcionUnidad.Substring(0, 40) : sDescripcionUnidad);
                            unidadesDataBase.setMedLNum(iContadorM1 / 6 + 1);
                            unidadesDataBase.setMedUni(udSubObra);
                            unidadesDataBase.setMedLon(largo);
                            unidadesDataBase.setMedLat(ancho);
                            unidadesDataBase.setMedAlt(altura);
                            unidadesDataBase.write();

                            // Each line's product is rounded to quantity digits before it is
                            // added.
                            unidades += this.redondear(udSubObra * largo * ancho * altura, this.iDigsCant);
                        }
                    }
                    // With no line groups at all, the item gets a single line of factor × yield
                    // with dimensions of 1, the same as when no ~M record is found.
                    if (iContadorM1 == 0)
                    {
                        UnidadesDataBase unidadesDataBase = new UnidadesDataBase(this.dataBaseAccess);
                        unidadesDataBase.setObrCod(this.sObra);
                        unidadesDataBase.setTPreCod(this.sPresupuesto);
                        unidadesDataBase.setCapCod(sCodigoPadreInterno);
                        unidadesDataBase.setParDesCon(iContrato);
                        unidadesDataBase.setParDesCod(sCodDescomp);
                        unidadesDataBase.setMedDes(string.Empty);
                        unidadesDataBase.setMedLNum(1);
                        unidades += this.redondear(this.str2decimal(sFactor, this.iDigsCant) * this.str2decimal(sRendimiento, this.iDigsCant), this.iDigsCant);
                        unidadesDataBase.setMedUni(unidades);
                        unidadesDataBase.setMedLon(1);
                        unidadesDataBase.setMedLat(1);
                        unidadesDataBase.setMedAlt(1);
                        unidadesDataBase.write();
                    }
                }
                else
                {
                    // No measurement record: one line of factor × yield is written, so factor 2
                    // and yield 1.5 give 3.00 units.
                    UnidadesDataBase unidadesDataBase = new UnidadesDataBase(this.dataBaseAccess);
                    unidadesDataBase.setObrCod(this.sObra);
                    unidadesDataBase.setTPreCod(this.sPresupuesto);
                    unidadesDataBase.setCapCod(sCodigoPadreInterno);
                    unidadesDataBase.setParDesCon(iContrato);
                    unidadesDataBase.setParDesCod(sCodDescomp);
                    unidadesDataBase.setMedDes(string.Empty);
                    unidadesDataBase.setMedLNum(1);
                    unidades += this.redondear(this.str2decimal(sFactor, this.iDigsCant) * this.str2decimal(sRendimiento, this.iDigsCant), this.iDigsCant);
                    unidadesDataBase.setMedUni(unidades);
                    unidadesDataBase.setMedLon(1);
                    unidadesDataBase.setMedLat(1);
                    unidadesDataBase.setMedAlt(1);
                    unidadesDataBase.write();
                }
                return unidades;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Carga las mediciones de un descompuesto de Precios
        /// </summary>
        /// <param name="sCodDescomp"></param>
        /// <param name="sFactor"></param>
        /// <param name="sRendimiento"></param>
        private decimal cargarMedicionesPrecios(string sCodigoPadreBC3, string sCodDescomp, string sFactor, string sRendimiento, string sPosicion)
        {
            try
            {
                // Same lookup and per-line product as cargarMediciones, but it only returns the
                // total: no rows are written, and there is no fallback when there are no lines.
                decimal unidades = 0;
                String medicion = string.Empty;

                if (this.diccM.ContainsKey(sCodDescomp))
                {
                    medicion = this.diccM[sCodDescomp];
                }
                else
                {
                    if (this.diccM.ContainsKey(sCodigoPadreBC3 + SLASH + sCodDescomp))
                    {
                        medicion = this.diccM[sCodigoPadreBC3 + SLASH + sCodDescomp];
                    }
                    else if (this.diccM.ContainsKey(sCodigoPadreBC3 + NUMERAL + SLASH + sCodDescomp))
                    {
                        medicion = this.diccM[sCodigoPadreBC3 + NUMERAL + SLASH + sCodDescomp];
                    }
                    else if (this.diccM.ContainsKey(sCodigoPadreBC3 + NUMERAL + SLASH + sCodDescomp + sPosicion))
                    {
                        medicion = this.diccM[sCodigoPadreBC3 + NUMERAL + SLASH + sCodDescomp + sPosicion];
                    }
                }
                if (!medicion.Equals(string.Empty))
                {
                    string[] arrM1 = medicion.Split(PIPE.ToCharArray());
                    this.str2decimal(arrM1[1], this.iDigsCant);
                    string[] arrRetM2 = arrM1[2].Split(SLASH.ToCharArray());
                    int iContadorM1;
                    for (iContadorM1 = 0; iContadorM1 < arrRetM2.Length - 1; iContadorM1 = iContadorM1 + 6)
                    {
                        if (!arrRetM2[iContadorM1 + 2].Equals(string.Empty) || !arrRetM2[iContadorM1 + 3].Equals(string.Empty) ||
                            !arrRetM2[iContadorM1 + 4].Equals(string.Empty) || !arrRetM2[iContadorM1 + 5].Equals(string.Empty))
                        {
                            decimal udSubObra = arrRetM2[iContadorM1 + 2].Equals(string.Empty) ? 0 : this.str2decimal(arrRetM2[iContadorM1 + 2], this.iDigsCant);
                            decimal largo = arrRetM2[iContadorM1 + 3].Equals(string.Empty) ? 1 : this.str2decimal(arrRetM2[iContadorM1 + 3], this.iDigsCant);
                            decimal ancho = arrRetM2[iContadorM1 + 4].Equals(string.Empty) ? 1 : this.str2decimal(arrRetM2[iContadorM1 + 4], this.iDigsCant);
                            decimal altura = arrRetM2[iContadorM1 + 5].Equals(string.Empty) ? 1 : this.str2decimal(arrRetM2[iContadorM1 + 5], this.iDigsCant);

                            largo = largo == 0 ? 1 : largo;
                            ancho = ancho == 0 ? 1 : ancho;
                            altura = altura == 0 ? 1 : altura;

                            unidades += this.redondear(udSubObra * largo * ancho * altura, this.iDigsCant);
                        }
                    }
                }
                return unidades;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Devuelve el código de la unidad de medida disponible en base de datos. Lee caracter a caracter hasta encontrar la unidad adecuada.
        /// </summary>
        /// <param name="unimedBC3"></param>
        /// <returns></returns>
        private string cargarUnidadMedida(string unimedBC3)
        {
            string sReturn;
            // Empty becomes U, and longer text is cut to its first three characters, so metro
            // gives met.
            if (unimedBC3.Length == 0)
            {
                sReturn = "U";
            }
            else if (unimedBC3.Length > 3)
            {
                sReturn = unimedBC3.Substring(0, 3);
            }
            else
            {
                sReturn = unimedBC3;
            }

            UniMedDataBase uniMedDataBase = new UniMedDataBase(this.dataBaseAccess);
            uniMedDataBase.setUmCod(sReturn);
            // A unit code missing from the table is added, with the code itself as its
            // description.
            if (!uniMedDataBase.exists())
            {
                uniMedDataBase.setUmDes(sReturn);
                uniMedDataBase.write();
            }
            return sReturn;
        }

        /// <summary>
        /// Calcula el código interno de un capítulo
        /// </summary>
        /// <param name="sClavePadre"></param>
        /// <param name="iContador"></param>
        /// <param name="iDigitos"></param>
        /// <returns></returns>
        private string getCodigoInternoCapitulo(string sClavePadre, int iContador, int iDigitos)
        {
            // Pads the counter to the level width minus the parent's length: parent 00102, counter
            // 7 and width 7 give 0010207. A counter longer than that space is not cut, so the code
            // comes out longer than the level width.
            int resta = iDigitos - sClavePadre.Length;
            string codigo = sClavePadre + iContador.ToString().PadLeft(resta, '0');
            return codigo;
        }

        /// <summary>
        /// Transforma un decimal mal formado a uno de .net
        /// </summary>
        /// <param name="sDecimal"></param>
        /// <param name="iDigitos"></param>
        /// <returns></returns>
        private decimal str2decimal(string sDecimal, int iDigitos)
        {
            decimal retorno = 0;
            // Only the part before the first backslash is parsed, with en-US number rules, and
            // text that does not parse gives 0. The result is rounded away from zero, so 12.345
            // with 2 digits gives 12.35.
            string[] arrRet = sDecimal.Split(SLASH.ToCharArray());
            string sConcepto = arrRet[0];
            decimal.TryParse(sConcepto, NumberStyles.Number, CultureInfo.CreateSpecificCulture("en-US"), out retorno);
            return this.redondear(retorno, iDigitos);
        }

        /// <summary>
        /// Cuenta las subdescomposiciones de un BC3
        /// </summary>
        /// <returns></returns>
        private int getTotalDescomposiciones()
        {
            int total = 0;
            foreach (string registro in this.diccD.Keys)
            {
                // Each normalised list adds its part count divided by 3: A\1\2\| splits into four
                // parts and adds 1.
                string[] arrD = this.diccD[registro].Split(PIPE.ToCharArray())[0].Split(SLASH.ToCharArray());
                total += arrD.Length / 3;
            }

            return total;
        }

        #endregion

        #region métodos públicos - de auditoría BC3

        /// <summary>
        /// Comprueba si el archivo BC3 antes de importar contiene capítulos vacíos en presupuesto
        /// </summary>
        /// <returns></returns>
        public Boolean hayCapitulosVacios()
        {
            bool retorno = false;
            foreach (string cadena in this.diccC.Keys)
            {
                // True on the first chapter, ending in # but not ##, that has no ~D record.
                if (cadena.EndsWith(NUMERAL) && !cadena.EndsWith(DNUMERAL)) // no es raiz
                {
                    if (!this.diccD.ContainsKey(cadena))
                    {
                        retorno = true;
                        break;
                    }

                }
            }
            return retorno;
        }

        /// <summary>
        /// Comprueba si el archivo BC3 antes de importar contiene capítulos cuyas mediciones en presupuestos suman más de uno
        /// </summary>
        /// <returns></returns>
        public Boolean hayCapitulosCantidadMayorUno()
        {
            bool retorno = false;

            string[] arrRet;
            decimal unidades;
            int iContador;
            string sClave;
            string sFactor;
            string sRendimiento;

            foreach (string cadena in this.diccC.Keys)
            {
                // Looks only at non-root chapters with contents, and only at their subchapter
                // children; an empty factor or yield counts as 1.
                if (cadena.EndsWith(NUMERAL) && !cadena.EndsWith(DNUMERAL) && this.diccD.ContainsKey(cadena)) // no es raiz
                {
                    arrRet = this.diccD[cadena].Split(PIPE.ToCharArray())[0].Split(SLASH.ToCharArray());
                    for (iContador = 0; iContador < arrRet.Length - 1 && !retorno; iContador = iContador + 3)
                    {
                        sClave = arrRet[iContador];
                        if (this.diccC.ContainsKey(sClave + NUMERAL))
                        {
                            sFactor = arrRet[iContador + 1].Equals(string.Empty) ? "1" : arrRet[iContador + 1];
                            sRendimiento = arrRet[iContador + 2].Equals(string.Empty) ? "1" : arrRet[iContador + 2];
                            unidades = this.redondear(this.str2decimal(sFactor, this.iDigsCant) * this.str2decimal(sRendimiento, this.iDigsCant), this.iDigsCant);
                            // True when factor × yield exceeds 1, as with factor 2 and yield 1;
                            // the loop conditions stop at the first hit.
                            retorno = unidades > 1;
                        }
                    }

                    if (retorno)
                    {
                        break;
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Comprueba si el archivo BC3 antes de importar contiene capítulos cuyas mediciones en presupuestos suman cero
        /// </summary>
        /// <returns></returns>
        public Boolean hayCapitulosCantidadCero()
        {
            bool retorno = false;

            string[] arrRet;
            decimal unidades;
            int iContador;
            string sClave;
            string sFactor;
            string sRendimiento;

            foreach (string cadena in this.diccC.Keys)
            {
                // Unlike the check above, this one includes the root, since ## also ends with #.
                if (cadena.EndsWith(NUMERAL) && this.diccD.ContainsKey(cadena))
                {
                    arrRet = this.diccD[cadena].Split(PIPE.ToCharArray())[0].Split(SLASH.ToCharArray());
                    for (iContador = 0; iContador < arrRet.Length - 1 && !retorno; iContador = iContador + 3)
                    {
                        sClave = arrRet[iContador];
                        if (this.diccC.ContainsKey(sClave + NUMERAL))
                        {
                            sFactor = arrRet[iContador + 1].Equals(string.Empty) ? "1" : arrRet[iContador + 1];
                            sRendimiento = arrRet[iContador + 2].Equals(string.Empty) ? "1" : arrRet[iContador + 2];
                            unidades = this.redondear(this.str2decimal(sFactor, this.iDigsCant) * this.str2decimal(sRendimiento, this.iDigsCant), this.iDigsCant);
                            // True when factor × yield rounds to 0. An unparsable value also
                            // counts as 0 through str2decimal, while an empty one counts as 1.
                            retorno = unidades == 0;
                        }

                    }
                    if (retorno)
                    {
                        break;
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Comprueba si el archivo BC3 antes de importar contiene descompuestos cuyo primer componente es un porcentaje
        /// </summary>
        /// <returns></returns>
        public Boolean hayUnitarioPorcentajeSolo()
        {
            bool retorno = false;
            string[] arrRet;
            foreach (string cadena in this.diccC.Keys)
            {
                // Checks non-chapter concepts with contents for a % code as their first component.
                // A percentage in first place has no earlier siblings to take a share of, so its
                // units would be 0.
                if (!cadena.EndsWith(NUMERAL) && this.diccD.ContainsKey(cadena))
                {
                    arrRet = this.diccD[cadena].Split(PIPE.ToCharArray())[0].Split(SLASH.ToCharArray());
                    retorno = arrRet[0].Contains('%');
                    if (retorno)
                    {
                        break;
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Comprueba si el archivo BC3 antes de importar contiene mediciones que contienen formulas/galibos/patrones según sus nomenclaturas
        /// </summary>
        /// <returns></returns>
        public Boolean hayUnidadesConFormulas()
        {
            bool retorno = false;

            string medicion;
            string[] arrM1;
            string[] arrRetM2;
            int iContadorM1;
            foreach (string cadena in this.diccM.Keys)
            {
                // Field 2 of each ~M record is scanned in groups of six; a line whose type part is
                // 3 makes the result true.
                medicion = this.diccM[cadena];
                arrM1 = medicion.Split(PIPE.ToCharArray());
                arrRetM2 = arrM1[2].Split(SLASH.ToCharArray());
                for (iContadorM1 = 0; iContadorM1 < arrRetM2.Length - 1 && !retorno; iContadorM1 = iContadorM1 + 6)
                {
                    if (arrRetM2[iContadorM1].Equals("3"))
                    {
                        retorno = true;
                    }
                }
                if (retorno)
                {
                    break;
                }
            }
            return retorno;
        }
        #endregion

        #region métodos públicos - generación de BC3

        /// <summary>
        /// Genera un memorystream BC3 a partir de un presupuesto dado.
        /// </summary>
        /// <param name="sObra"></param>
        /// <param name="sPresupuesto"></param>
        /// <returns></returns>
        public byte[] grabarMemoryStream(string sObra, string sPresupuesto)
        {
            byte[] _return = null;
            // grabar returns the stream after its StreamWriter has closed it; MemoryStream.ToArray
            // still returns the written bytes in that state.
            using (MemoryStream stream = (MemoryStream)this.grabar(string.Empty, sObra, sPresupuesto, LogicaBC3.TipoStream.MemoryStream))
            {
                _return = stream.ToArray();
            }
            return _return;
        }

        /// <summary>
        /// Genera un archivo BC3 a partir de un presupuesto dado
        /// </summary>
        /// <param name="sPath"></param>
        /// <param name="sObra"></param>
        /// <param name="sPresupuesto"></param>
        public void grabarArchivo(string sPath, string sObra, string sPresupuesto)
        {
            // The writer inside grabar has already closed the file stream by the time this Close
            // runs.
            FileStream fs = (FileStream) this.grabar(sPath, sObra, sPresupuesto, LogicaBC3.TipoStream.FileStream);
            if (fs != null)
            {
                fs.Close();
            }
        }

        /// <summary>
        /// Grabador de BC3
        /// </summary>
        /// <param name="sPath"></param>
        /// <param name="sObra"></param>
        /// <param name="sPresupuesto"></param>
        /// <param name="tipoStream"></param>
        private Stream grabar(string sPath, string sObra, string sPresupuesto, LogicaBC3.TipoStream tipoStream)
        {
            Stream stream = null;
            try
            {
                // These three dictionaries become sets of record keys already written in this
                // export, replacing any parsed file data on the instance.
                this.diccC = new Dictionary<string, string>();
                this.diccD = new Dictionary<string, string>();
                this.diccM = new Dictionary<string, string>();
                ObraPresDataBase obraPresDataBase = new ObraPresDataBase(this.dataBaseAccess);
                obraPresDataBase.setObrCod(sObra);
                obraPresDataBase.setTPreCod(sPresupuesto);
                // All five digit counts come from the budget record when it exists.
                if (obraPresDataBase.read())
                {
                    this.iDigsTotCosto = obraPresDataBase.getObrCosDec();
                    this.iDigsTotVenta = obraPresDataBase.getObrCerDec();
                    this.iDigsCant = obraPresDataBase.getObrCanDec();
                    this.iDigsPCosto = obraPresDataBase.getObrPCosDe();
                    this.iDigsPVenta = obraPresDataBase.getObrPVenDe();
                }

                switch (tipoStream)
                {
                    // FileMode.Create replaces an existing file at the path.
                    case LogicaBC3.TipoStream.FileStream: stream = new FileStream(sPath, FileMode.Create);
                        break;
                    case LogicaBC3.TipoStream.MemoryStream: stream = new MemoryStream();
                        break;
                }

                
                Encoding encoding = Encoding.GetEncoding("ISO-8859-1");
                using (StreamWriter sr = new StreamWriter(stream, encoding))
                {
                    // Output uses CRLF line ends and ISO-8859-1, the encoding cargar reads with.
                    sr.NewLine = "\r\n";
                    string registro = CABECERA_FIEBDC;
                    sr.WriteLine(registro);
                    string iDigitosCantidad = this.iDigsCant.ToString();
                    // The ~K coefficients record is built from the quantity digit count, with a
                    // literal 2 and EUR in their fixed slots.
                    registro = COEFICIENTES + SLASH + iDigitosCantidad + SLASH + "2" + SLASH + iDigitosCantidad + SLASH + iDigitosCantidad + SLASH + iDigitosCantidad + SLASH + iDigitosCantidad + SLASH
                                       + iDigitosCantidad + SLASH + "EUR" + SLASH + PIPE + "0" + PIPE;
                    sr.WriteLine(registro);
                    BusinessContainer<NodoPresupuesto> listPresupuestos = this.core.readNodosPresupuesto(sObra, sPresupuesto);
                    decimal dCostoObra = 0;
                    foreach (NodoPresupuesto node in listPresupuestos)
                    {
                        // The root price is the sum of the top chapters' total costs.
                        dCostoObra += this.core.getTotalCosto((Capitulo)node.Elemento, this.iDigsTotCosto, this.iDigsCant, this.iDigsPCosto);
                    }
                    Obra obra = this.core.readObraOrathor(sObra);
                    // Root concept RAIZ##, written with an empty unit and summary, the total, the
                    // current date as ddMMyy and type 0.
                    registro = CONCEPTO + "RAIZ" + DNUMERAL + PIPE + PIPE + PIPE + decimal2str(dCostoObra, this.iDigsTotCosto) +
                               PIPE + DateTime.Now.ToString("ddMMyy") + PIPE + "0" + PIPE;
                    sr.WriteLine(registro);
                    // The root decomposition lists each top node with factor 1 and yield 1, and
                    // any # inside a code is written as _. No # suffix is added here, since the
                    // import finds chapters through their ~C records.
                    registro = DESCOMP + "RAIZ" + DNUMERAL + PIPE;
                    foreach (NodoPresupuesto node in listPresupuestos)
                    {
                        registro += this.replaceNumeral(node.Codigo) + SLASH + "1" + SLASH + "1" + SLASH;
                    }
                    registro += PIPE;
                    sr.WriteLine(registro);

                    int iContadorCapitulo = 1;
                    string sPosicion = string.Empty;

                    foreach (NodoPresupuesto node in listPresupuestos)
                    {
                        // Top nodes get positions 1\, 2\ and so on, and each recursion extends the
                        // path.
                        sPosicion = iContadorCapitulo.ToString() + SLASH;
                        this.writeBC3Nodo(node, sPosicion, sr);
                        iContadorCapitulo++;
                    }
                    sr.Flush();
                }
            }
            catch (Exception ex)
            {
                // Any failure is wrapped as BC3ErrorDeLectura carrying the original error.
                throw new BC3ErrorDeLectura(ex.Message, ex);
            }
            return stream;
        }

        /// <summary>
        /// Grabador de un NodoPresupuesto concreto
        /// </summary>
        /// <param name="objNodo"></param>
        /// <param name="sr"></param>
        private void writeBC3Nodo(NodoPresupuesto objNodo, string sPosicion, StreamWriter sr)
        {
            try
            {
                // The node's own concept is written first; node types other than the three handled
                // ones write nothing here, but their children are still visited.
                switch ((objNodo.TipoNodo))
                {
                    case TipoNodoPres.Capitulo:
                        this.writeBC3_ConceptoCapitulo(objNodo, sr);
                        break;
                    case TipoNodoPres.Descompuesto:
                        this.writeBC3_ConceptoDescompuesto(objNodo, sPosicion, sr);
                        break;
                    case TipoNodoPres.Unitario:
                        this.writeBC3_ConceptoUnitario(objNodo, sr);
                        break;
                    default: break;
                }

                BusinessContainer<NodoPresupuesto> nodosHijos = this.core.readNodosPresupuesto(objNodo);
                if (nodosHijos!= null && nodosHijos.Count > 0)
                {
                    // A node's ~D record is written once per code, keyed with ~D| plus a # for
                    // chapters.
                    if (!this.diccD.ContainsKey(DESCOMP + objNodo.Codigo + ((objNodo.Elemento is Capitulo) ? NUMERAL : string.Empty)))
                    {
                        string descomp = DESCOMP + this.replaceNumeral(objNodo.Codigo) + ((objNodo.Elemento is Capitulo) ? NUMERAL : string.Empty) + PIPE;

                        int iContador = 1;
                        string posicionHijo = string.Empty;
                        foreach (NodoPresupuesto hijo in nodosHijos)
                        {
                            // A child whose code starts with % gets its cost / 100 as yield, so a
                            // cost of 3 is written as 0.03; the import reverses this with yield ×
                            // 100. Other children get their units as yield, with factor 1.
                            if (hijo.Codigo.Substring(0, 1) != "%")
                            {
                                descomp = descomp + this.replaceNumeral(hijo.Codigo) + SLASH + "1" + SLASH + this.decimal2str(hijo.Unidades, this.iDigsCant) + SLASH;
                            }
                            else
                            {
                                descomp = descomp + this.replaceNumeral(hijo.Codigo) + SLASH + "1" + SLASH + this.decimal2str((hijo.PrecioCosto / 100), this.iDigsCant) + SLASH;
                            }

                            // A child is visited unless it shares the parent's code or already has
                            // a ~D written; positions count only visited children.
                            if (hijo.Codigo != objNodo.Codigo)
                            {
                                if (!this.diccD.ContainsKey(DESCOMP + hijo.Codigo + ((hijo.Elemento is Capitulo) ? NUMERAL : string.Empty)))
                                {
                                    posicionHijo = sPosicion + iContador.ToString() + SLASH;
                                    this.writeBC3Nodo(hijo, posicionHijo, sr);
                                    iContador++;
                                }
                            }
                        }

                        // The parent's ~D line follows the lines of its children, and its key is
                        // recorded after it is written.
                        descomp += PIPE;
                        sr.WriteLine(descomp);
                        this.diccD.Add(DESCOMP + objNodo.Codigo + ((objNodo.Elemento is Capitulo) ? NUMERAL : string.Empty), string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Grabador de un concepto de capítulo
        /// </summary>
        /// <param name="objNodo"></param>
        /// <param name="sr"></param>
        private void writeBC3_ConceptoCapitulo(NodoPresupuesto objNodo, StreamWriter sr)
        {
            try
            {
                Capitulo capitulo = (Capitulo)objNodo.Elemento;
                // Written once per chapter code: the code with a # suffix, an empty unit, the
                // description, the total cost from the core, the date and type 0.
                if (!this.diccC.ContainsKey(CONCEPTO + capitulo.Codigo + NUMERAL))
                {
                    string registro = CONCEPTO + this.replaceNumeral(capitulo.Codigo) + NUMERAL + PIPE + PIPE +
                               capitulo.Descripcion + PIPE + this.decimal2str(this.core.getTotalCosto(capitulo, this.iDigsTotCosto, this.iDigsCant, this.iDigsPCosto), this.iDigsTotCosto) +
                               PIPE + DateTime.Now.ToString("ddMMyy") + PIPE + "0" + PIPE;
                    sr.WriteLine(registro);
                    this.diccC.Add(CONCEPTO + capitulo.Codigo + NUMERAL, string.Empty);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Grabador de un concepto de descompuesto
        /// </summary>
        /// <param name="objNodo"></param>
        /// <param name="sr"></param>
        private void writeBC3_ConceptoDescompuesto(NodoPresupuesto objNodo, string sPosicion, StreamWriter sr)
        {
            try
            {
                Descompuesto descompuesto = (Descompuesto)objNodo.Elemento;
                string codigoPadre = objNodo.Padre.Codigo;
                string codigoConcepto = descompuesto.Codigo;
                // A ~C and a ~T record are written once per code; a closed-price item (IsPartida)
                // writes its fixed price, and other items write their computed total.
                if (!this.diccC.ContainsKey(CONCEPTO + codigoConcepto))
                {
                    string unidadMedida = descompuesto.TipoDescompuesto;

                    decimal precioCosto = 0;
                    if (descompuesto.IsPartida)
                    {
                        precioCosto = descompuesto.PrecioCostoPartida;
                    }
                    else
                    {
                        precioCosto = this.core.getTotalCosto(descompuesto, this.iDigsTotCosto, this.iDigsCant, this.iDigsPCosto);
                    }

                    string registro = CONCEPTO + this.replaceNumeral(codigoConcepto) + PIPE + unidadMedida + PIPE +
                               descompuesto.Descripcion + PIPE + this.decimal2str(precioCosto, this.iDigsTotCosto) +
                               PIPE + DateTime.Now.ToString("ddMMyy") + PIPE + PIPE;
                    sr.WriteLine(registro);
                    registro = DESCRIPCION + this.replaceNumeral(codigoConcepto) + PIPE + descompuesto.DescripcionLarga + PIPE;
                    sr.WriteLine(registro);
                    this.diccC.Add(CONCEPTO + codigoConcepto, string.Empty);
                }
                // Items of Tipo 1 also get a ~M record, written once per parent, code and
                // position.
                if (descompuesto.Tipo == "1")
                    {
                        #region mediciones
                        if (!this.diccM.ContainsKey(MEDICION + codigoPadre + codigoConcepto + sPosicion))
                        {
                            string registro = MEDICION + this.replaceNumeral(codigoPadre) + NUMERAL + SLASH + this.replaceNumeral(codigoConcepto) + PIPE +
                                        sPosicion + PIPE + decimal2str(descompuesto.UnidadesUnidadObra, this.iDigsCant) + PIPE;

                            // The lines come from the item's stored measurement rows for its
                            // chapter and contract.
                            BusinessContainer<Unidad> unidades = this.core.readUnidades(descompuesto.Obra, descompuesto.Presupuesto, descompuesto.Capitulo, descompuesto.Contrato, codigoConcepto);
                            foreach (Unidad udad in unidades)
                            {
                                registro = registro + SLASH + udad.MedDes.Trim() + SLASH + this.decimal2str(udad.MedUni, this.iDigsCant) + SLASH +
                                    this.decimal2str(udad.MedLon, this.iDigsCant) + SLASH + this.decimal2str(udad.MedLat, this.iDigsCant) +
                                    SLASH + this.decimal2str(udad.MedAlt, this.iDigsCant) + SLASH;
                            }
                            registro += PIPE;
                            sr.WriteLine(registro);
                            this.diccM.Add(MEDICION + codigoPadre + codigoConcepto + sPosicion, string.Empty);
                        }
                        #endregion
                    }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Grabador de un concepto unitario
        /// </summary>
        /// <param name="objNodo"></param>
        /// <param name="sr"></param>
        private void writeBC3_ConceptoUnitario(NodoPresupuesto objNodo, StreamWriter sr)
        {
            try
            {
                Unitario unitario = (Unitario)objNodo.Elemento;
                if (!this.diccC.ContainsKey(CONCEPTO + unitario.Codigo))
                {
                    string naturaleza = string.Empty;
                    // Reverse of the import mapping: MAO becomes 1, MAQ 2, and MAT or anything
                    // else 3.
                    switch (unitario.Naturaleza)
                    {
                        case "MAT": naturaleza = "3"; break;
                        case "MAO": naturaleza = "1"; break;
                        case "MAQ": naturaleza = "2"; break;
                        default: naturaleza = "3"; break;
                    }

                    // The purchase price is rounded with the quantity digit count.
                    string registro = CONCEPTO + this.replaceNumeral(unitario.Codigo) + PIPE + unitario.UnidadMedida + PIPE +
                               unitario.Descripcion + PIPE + this.decimal2str(unitario.PrecioCompra, this.iDigsCant) +
                               PIPE + DateTime.Now.ToString("ddMMyy") + PIPE + naturaleza + PIPE;
                    sr.WriteLine(registro);
                    registro = DESCRIPCION + this.replaceNumeral(unitario.Codigo) + PIPE + unitario.DescripcionLarga + PIPE;
                    sr.WriteLine(registro);
                    this.diccC.Add(CONCEPTO + unitario.Codigo, string.Empty);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region métodos públicos - generación de BC3 de MaestroPrecios

        /// <summary>
        /// Genera un memorystream BC3 a partir de un maestro de precios dado.
        /// </summary>
        /// <param name="sIdBaseDatos"></param>
        /// <returns></returns>
        public byte[] grabarMemoryStream(string sIdBaseDatos)
        {
            byte[] _return = null;
            // Same flow as the budget overload, with the master's grabar producing the buffer.
            using (MemoryStream stream = (MemoryStream)this.grabar(string.Empty, sIdBaseDatos, LogicaBC3.TipoStream.MemoryStream))
            {
                _return = stream.ToArray();
            }
            return _return;
        }

        /// <summary>
        /// Genera un archivo BC3 a partir de un maestro de precios dado
        /// </summary>
        /// <param name="sPath"></param>
        /// <param name="sIdBaseDatos"></param>
        public void grabarArchivo(string sPath, string sIdBaseDatos)
        {
            FileStream fs = (FileStream) this.grabar(sPath, sIdBaseDatos, LogicaBC3.TipoStream.FileStream);
            if (fs != null)
            {
                fs.Close();
            }
        }

        /// <summary>
        /// Grabador de BC3
        /// </summary>
        /// <param name="sPath"></param>
        /// <param name="sIdbaseDatos"></param>
        /// <param name="tipoStream"></param>
        private Stream grabar(string sPath, string sIdbaseDatos, LogicaBC3.TipoStream tipoStream)
        {
            Stream stream = null;

            // The stream is opened before the try block, so a failure to open the file reaches the
            // caller unwrapped.
            switch (tipoStream)
            {
                case LogicaBC3.TipoStream.FileStream: stream = new FileStream(sPath, FileMode.Create);
                    break;
                case LogicaBC3.TipoStream.MemoryStream: stream = new MemoryStream();
                    break;
            }
            try
            {
                this.diccC = new Dictionary<string, string>();
                this.diccD = new Dictionary<string, string>();
                this.diccM = new Dictionary<string, string>();

                // All digit counts are fixed at 6, as in the master import.
                this.iDigsTotCosto = 6;
                this.iDigsTotVenta = 6;
                this.iDigsCant = 6;
                this.iDigsPCosto = 6;
                this.iDigsPVenta = 6;

                
                Encoding encoding = Encoding.GetEncoding("ISO-8859-1");
                using (StreamWriter sr = new StreamWriter(stream, encoding))
                {
                    sr.NewLine = "\r\n";
                    string registro = CABECERA_FIEBDC;
                    sr.WriteLine(registro);
                    string iDigitosCantidad = this.iDigsCant.ToString();
                    registro = COEFICIENTES + SLASH + iDigitosCantidad + SLASH + "2" + SLASH + iDigitosCantidad + SLASH + iDigitosCantidad + SLASH + iDigitosCantidad + SLASH + iDigitosCantidad + SLASH
                                       + iDigitosCantidad + SLASH + "EUR" + SLASH + PIPE + "0" + PIPE;
                    sr.WriteLine(registro);
                    BusinessContainer<NodoPresupuesto> listPresupuestos = this.core.readNodosPresupuesto(sIdbaseDatos);
                    var maestroPrecios = new BDMaestroDataBase(this.dataBaseAccess);
                    maestroPrecios.setIdBaseDatos(sIdbaseDatos);
                    // The master's description becomes the root summary, or an empty one if the
                    // master record is not found; the root price is written as 0.
                    string nombreMaestroPreciosExport = maestroPrecios.read() ? maestroPrecios.getDescripcion() : string.Empty;
                    decimal dCostoObra = 0;

                    Obra obra = this.core.readObraOrathor(sObra);
                    registro = CONCEPTO + "RAIZ" + DNUMERAL + PIPE + PIPE + nombreMaestroPreciosExport + PIPE + decimal2str(dCostoObra, this.iDigsTotCosto) +
                               PIPE + DateTime.Now.ToString("ddMMyy") + PIPE + "0" + PIPE;
                    sr.WriteLine(registro);
                    registro = DESCOMP + "RAIZ" + DNUMERAL + PIPE;
                    foreach (NodoPresupuesto node in listPresupuestos)
                    {
                        registro += this.replaceNumeral(node.Codigo) + SLASH + "1" + SLASH + "1" + SLASH;
                    }
                    registro += PIPE;
                    sr.WriteLine(registro);

                    int iContadorCapitulo = 1;
                    string sPosicion = string.Empty;

                    foreach (NodoPresupuesto node in listPresupuestos)
                    {
                        sPosicion = iContadorCapitulo.ToString() + SLASH;
                        this.writeBC3NodoPrecios(node, sPosicion, sr);
                        iContadorCapitulo++;
                    }
                    sr.Flush();
                }
            }
            catch (Exception ex)
            {
                throw new BC3ErrorDeLectura(ex.Message, ex);
            }
            return stream;
        }

        /// <summary>
        /// Grabador de un NodoPresupuesto concreto
        /// </summary>
        /// <param name="objNodo"></param>
        /// <param name="sr"></param>
        private void writeBC3NodoPrecios(NodoPresupuesto objNodo, string sPosicion, StreamWriter sr)
        {
            try
            {
                switch ((objNodo.TipoNodo))
                {
                    case TipoNodoPres.NivelPrecios:
                        this.writeBC3_ConceptoNivelPrecios(objNodo, sr);
                        break;
                    case TipoNodoPres.DescompuestoPrecios:
                        this.writeBC3_ConceptoDescompuestoPrecios(objNodo, sPosicion, sr);
                        break;
                    case TipoNodoPres.UnitarioPrecios:
                        this.writeBC3_ConceptoUnitarioPrecios(objNodo, sr);
                        break;
                    default: break;
                }

                BusinessContainer<NodoPresupuesto> nodosHijos = this.core.readNodosPresupuesto(objNodo);
                if (nodosHijos != null && nodosHijos.Count > 0)
                {
                    // Levels carry the # suffix in their ~D key and record.
                    if (!this.diccD.ContainsKey(DESCOMP + objNodo.Codigo + ((objNodo.Elemento is NivelPrecios) ? NUMERAL : string.Empty)))
                    {
                        string descomp = DESCOMP + this.replaceNumeral(objNodo.Codigo) + ((objNodo.Elemento is NivelPrecios) ? NUMERAL : string.Empty) + PIPE;

                        int iContador = 1;
                        string posicionHijo = string.Empty;
                        foreach (NodoPresupuesto hijo in nodosHijos)
                        {
                            if (hijo.Codigo.Substring(0, 1) != "%")
                            {
                                descomp = descomp + this.replaceNumeral(hijo.Codigo) + SLASH + "1" + SLASH + this.decimal2str(hijo.Unidades, this.iDigsCant) + SLASH;
                            }
                            else
                            {
                                descomp = descomp + this.replaceNumeral(hijo.Codigo) + SLASH + "1" + SLASH + this.decimal2str((hijo.PrecioCosto / 100), this.iDigsCant) + SLASH;
                            }

                            // Unlike the budget export, every child is visited and numbered;
                            // concepts already written are skipped inside the writer methods
                            // through their diccC keys.
                            posicionHijo = sPosicion + iContador.ToString() + SLASH;
                            this.writeBC3NodoPrecios(hijo, posicionHijo, sr);
                            iContador++;

                        }

                        descomp += PIPE;
                        sr.WriteLine(descomp);
                        this.diccD.Add(DESCOMP + objNodo.Codigo + ((objNodo.Elemento is NivelPrecios) ? NUMERAL : string.Empty), string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Grabador de un concepto de nivel de precios
        /// </summary>
        /// <param name="objNodo"></param>
        /// <param name="sr"></param>
        private void writeBC3_ConceptoNivelPrecios(NodoPresupuesto objNodo, StreamWriter sr)
        {
            try
            {
                NivelPrecios nivelPrecios = (NivelPrecios)objNodo.Elemento;
                if (!this.diccC.ContainsKey(CONCEPTO + nivelPrecios.Codigo + NUMERAL))
                {
                    // Levels are written with a price of 0.
                    string registro = CONCEPTO + this.replaceNumeral(nivelPrecios.Codigo) + NUMERAL + PIPE + PIPE + nivelPrecios.Descripcion + PIPE + this.decimal2str(0, this.iDigsTotCosto) +
                               PIPE + DateTime.Now.ToString("ddMMyy") + PIPE + "0" + PIPE;
                    sr.WriteLine(registro);
                    this.diccC.Add(CONCEPTO + nivelPrecios.Codigo + NUMERAL, string.Empty);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Grabador de un concepto de descompuesto
        /// </summary>
        /// <param name="objNodo"></param>
        /// <param name="sr"></param>
        private void writeBC3_ConceptoDescompuestoPrecios(NodoPresupuesto objNodo, string sPosicion, StreamWriter sr)
        {
            try
            {
                DescompuestoPrecios descompuesto = (DescompuestoPrecios)objNodo.Elemento;
                string codigoPadre = objNodo.Padre.Codigo;
                string codigoConcepto = descompuesto.Codigo;
                if (!this.diccC.ContainsKey(CONCEPTO + codigoConcepto))
                {
                    string unidadMedida = descompuesto.UnidadMedida;

                    // The price is the core's computed total for the master row; the ~T record is
                    // written only when the long description is not blank.
                    string registro = CONCEPTO + this.replaceNumeral(codigoConcepto) + PIPE + unidadMedida + PIPE +
                               descompuesto.Descripcion + PIPE + this.decimal2str(this.core.getTotalCostoDescompuestoPrecio(descompuesto.IdBaseDatos, descompuesto.IdDescompuesto), this.iDigsTotCosto) +
                               PIPE + DateTime.Now.ToString("ddMMyy") + PIPE + PIPE;
                    sr.WriteLine(registro);
                    if (descompuesto.DescripcionLarga.Trim() != string.Empty)
                    {
                        registro = DESCRIPCION + this.replaceNumeral(codigoConcepto) + PIPE + descompuesto.DescripcionLarga + PIPE;
                        sr.WriteLine(registro);
                    }
                    this.diccC.Add(CONCEPTO + codigoConcepto, string.Empty);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Grabador de un concepto unitario
        /// </summary>
        /// <param name="objNodo"></param>
        /// <param name="sr"></param>
        private void writeBC3_ConceptoUnitarioPrecios(NodoPresupuesto objNodo, StreamWriter sr)
        {
            try
            {
                UnitarioPrecios unitario = (UnitarioPrecios)objNodo.Elemento;
                if (!this.diccC.ContainsKey(CONCEPTO + unitario.Codigo))
                {
                    string naturaleza = string.Empty;
                    switch (unitario.Naturaleza)
                    {
                        case "MAT": naturaleza = "3"; break;
                        case "MAO": naturaleza = "1"; break;
                        case "MAQ": naturaleza = "2"; break;
                        default: naturaleza = "3"; break;
                    }

                    string registro = CONCEPTO + this.replaceNumeral(unitario.Codigo) + PIPE + unitario.UnidadMedida + PIPE +
                               unitario.Descripcion + PIPE + this.decimal2str(unitario.PrecioCompra, this.iDigsCant) +
                               PIPE + DateTime.Now.ToString("ddMMyy") + PIPE + naturaleza + PIPE;
                    sr.WriteLine(registro);
                    // The ~T record is written only when the long description is not blank.
                    if (unitario.DescripcionLarga.Trim() != string.Empty)
                    {
                        registro = DESCRIPCION + this.replaceNumeral(unitario.Codigo) + PIPE + unitario.DescripcionLarga + PIPE;
                        sr.WriteLine(registro);
                    }
                    this.diccC.Add(CONCEPTO + unitario.Codigo, string.Empty);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region métodos privados - utilidades de formateo

        private string decimal2str(decimal d, int iDigitos)
        {
            string s = string.Empty;
            // Rounds away from zero and formats with en-US rules, so the decimal separator is
            // always a point: 2.345 with 2 digits gives 2.35.
            s = this.redondear(d, iDigitos).ToString(CultureInfo.CreateSpecificCulture("en-US"));
            return s;
        }

        /// <summary>
        /// Redondea un decimal con la técnica mayorista
        /// </summary>
        /// <param name="d"></param>
        /// <param name="iDigitos"></param>
        /// <returns></returns>
        private decimal redondear(decimal d, int iDigitos)
        {
            // Midpoints go away from zero: at 2 digits 2.345 becomes 2.35 and -2.345 becomes
            // -2.35, where decimal.Round's default to-even mode would give 2.34.
            return decimal.Round(d, iDigitos, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Sustituye el numeral por un guión bajo
        /// </summary>
        /// <param name="sCadena"></param>
        /// <returns></returns>
        private string replaceNumeral(string sCadena)
        {
            // Every # becomes _, so A#1 is written as A_1, and only the suffix the writers add
            // marks a chapter.
            return sCadena.Replace(NUMERAL, "_");
        }

        /// <summary>
        /// Elimina el último numeral que se encuentre en un código
        /// </summary>
        /// <param name="sCadena"></param>
        /// <returns></returns>
        private string removeLastNumeral(string sCadena)
        {
            // Only one trailing # is dropped: X## gives X#, X# gives X, and X is returned
            // unchanged.
            if (!sCadena.EndsWith(NUMERAL))
            {
                return sCadena;
            }
            else
            {
                return sCadena.Substring(0, sCadena.Length - 1);
            }
        }
        #endregion
    }
}
