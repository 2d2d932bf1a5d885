/*
 * Gathers static helpers used by ORATHOR forms: error dialogs, single-value lookups, loaders that
 * fill Infragistics combo editors and value lists, and data migration routines. Most database work
 * goes through BBDDOrathor.GetConexionPrincipal(), obtained again at each use, so the helpers
 * share that connection rather than any state of their own. Lookups build SQL text either by
 * converting a numeric code through Int64 or by passing it through SQL.TratarCadena. For an empty
 * code they return an empty string, false or 0 without querying. Database-backed combo loaders
 * remember the editor's current value, reload the items, then call existeValorEnListaActual to
 * reselect it or fall back to the "No seleccionado" entry. quitarMierdaEmails and traspaso read
 * through their own OLE DB connections and write row by row into the main database.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Zalvovex.BasesDatos;
using WelriTor;
using GarlaVan;
using BrariTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.SQLOrathor.Tablas;
using ORATHOR.Comunicacion;

namespace ORATHOR.LogicaDeNegocio
{
    /// <summary>
    /// lógica de negocio
    /// </summary>
    public class LogicaNegocio
    {
        #region Mensajes

        /// <summary>
        /// This overload takes any argument whose static type is System.Exception, including a
        /// BrariTorException held in an Exception variable. Its text comes from MensajeComun, so it
        /// carries the log file path and the type details.
        /// </summary>
        public static void MensajeErrorEstandar (System.Exception objException)
        {
            // Error icon and a single OK button; the fixed first line is followed, after the line
            // break, by the block MensajeComun builds.
            ZalvovexMessageBox.Show ("El proceso no ha podido realizarse.\n" + MensajeComun (objException), "Atención:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
        }

        /// <summary>
        /// This overload is chosen when the static type is BrariTorException. It shows only
        /// GetMensaje, with no log file or support text.
        /// </summary>
        public static void MensajeErrorEstandar (BrariTorException objBrariTorException)
        {
            // Uses the Stop icon, where the System.Exception overload uses Error.
            ZalvovexMessageBox.Show ("El proceso no ha podido realizarse.\n" + objBrariTorException.GetMensaje (), "Atención:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Stop);
        }

        /// <summary>
        /// Shows the same detail text as MensajeErrorEstandar, under a heading for an exception
        /// raised from a menu option.
        /// </summary>
        public static void MensajeErrorGlobal (System.Exception objException)
        {
            ZalvovexMessageBox.Show ("Se ha producido una excepción en esta opción de menu, por seguridad la aplicación será cerrada de inmediato.\n" + MensajeComun (objException), "Atención:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
        }

        /// <summary>
        /// Builds the block appended under each error heading: the log file path from
        /// Log.GetPathNombreFicheroLog, then message and runtime type, plus an error code when the
        /// exception is a ZalvovexException.
        /// </summary>
        private static string MensajeComun (System.Exception objException)
        {
            string sMensaje;

            // A ZalvovexException reports its own message and error code through GetMensaje and
            // GetCodigo. Any other exception reports Message and no code.
            if (objException is ZalvovexException)
            {
                // The cast cannot fail, because the is test above has already matched.
                ZalvovexException objZalvovexException = (ZalvovexException) objException;

                // Type reports the runtime type, so a subclass of ZalvovexException shows its own
                // full name; the trailing Code line is what sets this branch apart from the one
                // below.
                sMensaje = "Si lo desea puede crear una incidencia en la web de incidencias de EmpresaEjemplo (http://soporte.empresa.example), si lo hace:" + "\n" +
                           "1. Adjunte el archivo: \"" + Log.GetPathNombreFicheroLog () + "\"" + "\n" +
                           "2. Añada en sus comentarios lo siguiente:" + "\n" +
                           "Message: " + objZalvovexException.GetMensaje () + "\n" +
                           "Type: " + objException.GetType ().ToString () + "\n" +
                           "Code: " + objZalvovexException.GetCodigo ();
            }
            else
            {
                // Apart from the missing Code line, this text matches the branch above, so the
                // instructions read the same whichever exception type arrives.
                sMensaje = "Si lo desea puede crear una incidencia en la web de incidencias de EmpresaEjemplo (http://soporte.empresa.example), si lo hace:" + "\n" +
                           "1. Adjunte el archivo: \"" + Log.GetPathNombreFicheroLog () + "\"" + "\n" +
                           "2. Añada en sus comentarios lo siguiente:" + "\n" +
                           "Message: " + objException.Message + "\n" +
                           "Type: " + objException.GetType ().ToString ();
            }

            return sMensaje;
        }

        #endregion

        /// <summary>
        /// Counts Usuarios rows by UsuariosCodigo; COUNT of a column skips nulls, so a user row
        /// with a null code is not counted.
        /// </summary>
        public static int numeroRegistros ()
        {
            string sSQL;
            int iContador;

            sSQL = "SELECT COUNT(UsuariosCodigo) FROM Usuarios";
            // ExecuteInt reads the single scalar the COUNT returns.
            iContador = BBDDOrathor.GetConexionPrincipal().ExecuteInt (sSQL);
            return iContador;
        }

        /// <summary>
        /// Obtener nombre del cliente en la tabla clientes
        /// </summary>
        public static string nombreCliente (string codigoCliente)
        {
            string sSQL;
            string sNombreCliente;

            // Calling Equals on the string throws if codigoCliente is null; only the empty string
            // short-circuits to an empty name.
            if (codigoCliente.Equals (""))
            {
                return "";
            }
            else
            {
                // The code is parsed to Int64 and printed back, so only a numeric literal reaches
                // the SQL. For example, "007" becomes 7, while "abc" throws FormatException before
                // any query runs.
                sSQL = "SELECT ClientesNombreEmpresa FROM Net14ClientesCab WHERE ClientesCodigo = " + System.Convert.ToString (System.Convert.ToInt64 (codigoCliente));
                // Returns the company name of the client row whose code matches.
                sNombreCliente = BBDDOrathor.GetConexionPrincipal ().ExecuteString (sSQL);
                return sNombreCliente;
            }
        }

        public static string NombreUsuario (string codigoUsuario)
        {
            string sSQL;
            string sNombreUsuario;

            // Same empty-code short-circuit as nombreCliente, but here the user code is kept as
            // text.
            if (codigoUsuario.Equals (""))
            {
                return "";
            }
            else
            {
                // The code goes through SQL.TratarCadena instead of the Int64 round trip, so a
                // non-numeric user code does not throw before the query.
                sSQL = "SELECT UserNom FROM Usersg WHERE UserCod = " + BBDDOrathor.GetConexionPrincipal ().SQL.TratarCadena (codigoUsuario);
                sNombreUsuario = BBDDOrathor.GetConexionPrincipal ().ExecuteString (sSQL);
                return sNombreUsuario;
            }
        }

        public static string nombreEstudio (string codigoEstudio)
        {
            string sSQL;
            string sNombreEstudio;

            if (codigoEstudio.Equals (""))
            {
                return "";
            }
            else
            {
                // Same Int64 round trip as nombreCliente: a code of "02" queries TipoEstudioCodigo
                // = 2.
                sSQL = "SELECT TipoEstudioDescripcion FROM TipoEstudio WHERE TipoEstudioCodigo = " + System.Convert.ToString (System.Convert.ToInt64 (codigoEstudio));
                sNombreEstudio = BBDDOrathor.GetConexionPrincipal ().ExecuteString (sSQL);
                return sNombreEstudio;
            }
        }

        public static string nombreConstruccion (string codigoConstruccion)
        {
            string sSQL;
            string sNombreConstruccion;

            if (codigoConstruccion.Equals (""))
            {
                return "";
            }
            else
            {
                // Reads the description from Construcciones, the same table
                // cargarComboConstrucciones loads into its combo.
                sSQL = "SELECT ConstruccionesDescripcion FROM Construcciones WHERE ConstruccionesCodigo = " + System.Convert.ToString (System.Convert.ToInt64 (codigoConstruccion));
                sNombreConstruccion = BBDDOrathor.GetConexionPrincipal ().ExecuteString (sSQL);
                return sNombreConstruccion;
            }
        }

        /// <summary>
        /// obtener si se pasa un valor a el usuario correspondiente
        /// </summary>
        /// <param name="sCodigoUsuario">código de usuario que nos pasan</param>
        public static bool IsCodigoUsuarioEnBBDD (string sCodigoUsuario)
        {
            // An empty code returns false without a query; a null code throws on Equals.
            if (sCodigoUsuario.Equals (""))
            {
                return false;
            }
            BBDD objBBDD  = BBDDOrathor.GetConexionPrincipal ();
            // A COUNT without GROUP BY always yields one row, so ExecuteInt gets a number even
            // when no user matches.
            var sSQL      = "SELECT count(USERCOD) FROM USERSG WHERE USERCOD = " + objBBDD.SQL.TratarCadena (sCodigoUsuario);

            // The result is the negation of objBBDD.IsNulo applied to the count as an int, so what
            // IsNulo reports for that number decides the answer.
            return (!objBBDD.IsNulo (objBBDD.ExecuteInt (sSQL), typeof (int)));
        }

        public static decimal ultimoValorRevisiones (string sCodigoOferta)
        {
            string sSQL;
            decimal dValor;

            // An empty offer code returns 0 without querying.
            if (sCodigoOferta.Equals (""))
            {
                return 0;
            }
            else
            {
                // The subquery picks the highest RevisionesCodigo among this offer's revisions,
                // and the outer query returns that row's amount. For example, with revisions 4 and
                // 7 for the offer, the amount of revision 7 is returned.
                sSQL = "SELECT RevisionesImporte FROM Revisiones WHERE RevisionesCodigo = " +
                       "(SELECT MAX(RevisionesCodigo) FROM Revisiones " +
                       "WHERE OfertasCodigo = " + BBDDOrathor.GetConexionPrincipal ().SQL.TratarCadena (sCodigoOferta) + ")";
                dValor = BBDDOrathor.GetConexionPrincipal ().ExecuteDecimal (sSQL);
                return dValor;
            }
        }

        public static void insertarUsuarioEspecial ()
        {
            string sSQL;
            int iCodigo;

            // Looks up the code of the NOTEC user; a result of 0 is taken to mean there is no such
            // row.
            sSQL = "SELECT UsuariosCodigo FROM Usuarios WHERE UsuariosNombre = 'NOTEC'";
            iCodigo = BBDDOrathor.GetConexionPrincipal ().ExecuteInt (sSQL);
            if (iCodigo == 0)
            {
                // The new code is one past the current maximum: with MAX 12 the insert uses 13.
                sSQL = "SELECT MAX(UsuariosCodigo) FROM Usuarios";
                iCodigo = BBDDOrathor.GetConexionPrincipal ().ExecuteInt (sSQL);
                // Inserts NOTEC with a single-space password and 1 in both UsuariosPrivilegios and
                // UsuariosTecnicoResponsable; the column list and the VALUES list must stay in the
                // same order.
                sSQL = "INSERT INTO Usuarios (UsuariosCodigo, UsuariosNombre, UsuariosPassword, UsuariosPrivilegios, UsuariosTecnicoResponsable)" + " VALUES (" + System.Convert.ToString (iCodigo + 1) + ",'NOTEC',' ',1,1)";
                BBDDOrathor.GetConexionPrincipal ().ExecuteNonQuery (sSQL);
            }
        }

        /// <summary>
        /// cargar el combo del medio de envio con los valores que toca
        /// </summary>
        /// <param name="objZalvovexComboEditor">objeto al que se le va a cargar el combo</param>
        public static void cargarComboMedioEnvio (ZalvovexComboEditor objZalvovexComboEditor)
        {
            ((UltraComboEditor) objZalvovexComboEditor).Items.Clear ();
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (1, "En mano");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (2, "Correo");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (3, "E-mail");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (4, "Teléfono");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (5, "Fax");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (6, "Otros");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (DBNull.Value, "No seleccionado");
        }

        /// <summary>
        /// cargar el combo de posibilidades con los valores que toca
        /// </summary>
        /// <param name="objZalvovexComboEditor">objeto al que se le va a cargar el combo</param>
        public static void cargarComboPosibilidades (ZalvovexComboEditor objZalvovexComboEditor)
        {
            ((UltraComboEditor) objZalvovexComboEditor).Items.Clear ();
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (1, "Alta");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (2, "Media");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (3, "Baja");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (DBNull.Value, "No seleccionado");
        }

        /// <summary>
        /// cargar el combo de la importancia con los valores que toca
        /// </summary>
        /// <param name="objZalvovexComboEditor">objeto al que se le va a cargar el combo</param>
        public static void cargarComboImportancia (ZalvovexComboEditor objZalvovexComboEditor)
        {
            ((UltraComboEditor) objZalvovexComboEditor).Items.Clear ();
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (1, "Alta");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (2, "Media");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (3, "Baja");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (DBNull.Value, "No seleccionado");
        }

        /// <summary>
        /// cargar el combo del estado con los valores que toca
        /// </summary>
        /// <param name="objZalvovexComboEditor">objeto al que se le va a cargar el combo</param>
        public static void cargarComboEstado (ZalvovexComboEditor objZalvovexComboEditor)
        {
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (1, "Adjudicada");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (2, "Perdida");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (3, "No interesa");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (4, "Pendiente");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (5, "Pendiente - No recibida");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (6, "Pendiente - No estudiada");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (7, "Pendiente - Nueva revisión");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (8, "Pendiente - No adjudicada al cliente");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (9, "Pendiente - No localizado el cliente");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (10, "Pendiente - Datos erróneos");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (11, "Pendiente - En seguimiento acorto");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (12, "Pendiente - En seguimiento medio");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (13, "Pendiente - En seguimiento largo plazo");
            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (DBNull.Value, "No seleccionado");
        }

        /// <summary>
        /// cargar el combo con el codigo y descripción de estado
        /// </summary>
        /// <param name="objZalvovexComboEditor">objeto al que se le va a cargar el combo</param>
        public static void  cargarComboEstadoCliente (ZalvovexComboEditor objZalvovexComboEditor)
        {
            // The value is read before Items.Clear so that existeValorEnListaActual can reselect
            // it once the list is rebuilt.
            object objObjectValorActual = ((UltraComboEditor) objZalvovexComboEditor).Value;

            // A null becomes DBNull.Value so that existeValorEnListaActual can call Equals on it
            // without a NullReferenceException, and so it matches the "No seleccionado" item.
            if (objObjectValorActual == null)
            {
                objObjectValorActual = DBNull.Value;
            }
            
            ((UltraComboEditor) objZalvovexComboEditor).Items.Clear ();

            // CargarDataTable fills this table; column 0 becomes each item's value and column 1
            // its display text.
            DataTable objDataTableConsulta = new DataTable ();        
            string sSQL = "SELECT CodigoEstado, Descripcion FROM Net14Estados";

            BBDDOrathor.GetConexionPrincipal ().CargarDataTable (objDataTableConsulta, sSQL);

            // Adds one item per row in table order; Convert.ToString turns a null description into
            // an empty string.
            for (int i = 0; i <= objDataTableConsulta.Rows.Count - 1; i++)
            {
                ((UltraComboEditor) objZalvovexComboEditor).Items.Add (objDataTableConsulta.Rows[i][0], System.Convert.ToString (objDataTableConsulta.Rows[i][1]));
            }

            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (DBNull.Value, "No seleccionado");
            // Must come after the final Add so the DBNull item already exists when a DBNull value
            // is matched; the returned flag is not used here.
            existeValorEnListaActual (objZalvovexComboEditor, objObjectValorActual);            
        }

        /// <summary>
        /// cargar el combo con el codigo y descripción del origen de contacto
        /// </summary>
        /// <param name="objZalvovexComboEditor">objeto al que se le va a cargar el combo</param>
        public static void cargarComboOrigenContacto (ZalvovexComboEditor objZalvovexComboEditor)
        {
            // Same save, reload and reselect sequence as cargarComboEstadoCliente, here over
            // Net14OrigenContacto.
            object objObjectValorActual = ((UltraComboEditor) objZalvovexComboEditor).Value;

            if (objObjectValorActual == null)
            {
                objObjectValorActual = DBNull.Value;
            }

            ((UltraComboEditor) objZalvovexComboEditor).Items.Clear ();

            DataTable objDataTableConsulta = new DataTable ();        
            string sSQL = "SELECT Codigo, Descripcion FROM Net14OrigenContacto";

            BBDDOrathor.GetConexionPrincipal ().CargarDataTable (objDataTableConsulta, sSQL);

            for (int i = 0; i <= objDataTableConsulta.Rows.Count - 1; i++)
            {
                ((UltraComboEditor) objZalvovexComboEditor).Items.Add (objDataTableConsulta.Rows[i][0], System.Convert.ToString (objDataTableConsulta.Rows[i][1]));
            }

            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (DBNull.Value, "No seleccionado");
            // If the remembered origin code is no longer among the loaded rows, the editor ends on
            // DBNull, which is the "No seleccionado" item.
            existeValorEnListaActual (objZalvovexComboEditor, objObjectValorActual);            
        }

        /// <summary>
        /// cargar el combo del tipo de contacto con los valores que toca
        /// </summary>
        public static ValueList cargarComboTipoContacto ()
        {
            // Returns a new ValueList on each call; keys 1 to 7 are the stored values and the
            // strings are what is shown.
            ValueList objTablaTipoContacto = new ValueList ();

            objTablaTipoContacto.ValueListItems.Add (1, "Teléfono");
            objTablaTipoContacto.ValueListItems.Add (2, "Visitas");
            objTablaTipoContacto.ValueListItems.Add (3, "Mail");
            objTablaTipoContacto.ValueListItems.Add (4, "Envío de información");
            objTablaTipoContacto.ValueListItems.Add (5, "Revisión");
            objTablaTipoContacto.ValueListItems.Add (6, "Toma de datos");
            objTablaTipoContacto.ValueListItems.Add (7, "Toma de muestras");
            
            return objTablaTipoContacto;
        }

        /// <summary>
        /// cargar el combo de los privilegios con los valores que toca
        /// </summary>
        public static ValueList cargarComboPrivilegios ()
        {
            // Each key matches the level number shown in brackets in its text: key 3 shows
            // "Tecnico (nivel 3)".
            ValueList objTablaPrivilegios = new ValueList ();

            objTablaPrivilegios.ValueListItems.Add (1, "Administrador (nivel 1)");
            objTablaPrivilegios.ValueListItems.Add (2, "Administrador (nivel 2)");
            objTablaPrivilegios.ValueListItems.Add (3, "Tecnico (nivel 3)");
            objTablaPrivilegios.ValueListItems.Add (4, "Solo Lectura (nivel 4)");
            objTablaPrivilegios.ValueListItems.Add (5, "Distribuidor (nivel 5)");
            objTablaPrivilegios.ValueListItems.Add (6, "Pantalla Tareas (nivel 6)");
            objTablaPrivilegios.ValueListItems.Add (7, "Pantalla Tareas Propias (nivel 7)");
            
            return objTablaPrivilegios;
        }

        /// <summary>
        /// cargar el combo del tecnico responsable con los valores que toca
        /// </summary>
        public static ValueList cargarComboTecResponsable ()
        {
            // Same pattern as cargarComboPrivilegios with only two keys: 1 for Tecnico and 2 for
            // Comercial.
            ValueList objTablaTecResponsable = new ValueList ();

            objTablaTecResponsable.ValueListItems.Add (1, "Tecnico");
            objTablaTecResponsable.ValueListItems.Add (2, "Comercial");
            
            return objTablaTecResponsable;
        }

        /// <summary>
        /// cargar el combo del tipo de estudio
        /// </summary>
        /// <param name="objZalvovexComboEditor">objeto al que se le va a cargar el combo</param>
        public static void cargarComboEstudio (ZalvovexComboEditor objZalvovexComboEditor)
        {
            // Same save, reload and reselect sequence as the other database-backed loaders, here
            // over TipoEstudio, the table nombreEstudio reads.
            object objObjectValorActual = ((UltraComboEditor) objZalvovexComboEditor).Value;

            if (objObjectValorActual == null)
            {
                objObjectValorActual = DBNull.Value;
            }
            
            ((UltraComboEditor) objZalvovexComboEditor).Items.Clear ();

            DataTable objDataTableConsulta = new DataTable ();        
            // insertsBase seeds codes 1 to 3 in this table; any other rows stored there are listed
            // too.
            string sSQL = "SELECT TipoEstudioCodigo, TipoEstudioDescripcion FROM TipoEstudio";

            BBDDOrathor.GetConexionPrincipal ().CargarDataTable (objDataTableConsulta, sSQL);

            for (int i = 0; i <= objDataTableConsulta.Rows.Count - 1; i++)
            {                
                ((UltraComboEditor) objZalvovexComboEditor).Items.Add (objDataTableConsulta.Rows[i][0], System.Convert.ToString (objDataTableConsulta.Rows[i][1]));
            }

            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (DBNull.Value, "No seleccionado");
            existeValorEnListaActual (objZalvovexComboEditor, objObjectValorActual);            
        }

        /// <summary>
        /// CargarCombo usuarios
        /// </summary>
        public static void CargarComboUsuarios (ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD)
        {
            // The connection comes from the caller rather than GetConexionPrincipal, so this
            // loader works with whichever BBDD it is given.
            DataTable objTablaUsuarios = new DataTable ();
            
            try
            {
                // The query text comes from UserSG.GetSQLUsuarios; its result must include USERCOD
                // and USERNOM, which the loop reads by column name.
                string sSentencia = UserSG.GetSQLUsuarios ();

                ((UltraComboEditor) objZalvovexComboEditor).Items.Add (DBNull.Value, "Todos");                
                objBBDD.CargarDataTable (objTablaUsuarios, sSentencia);   
             
                // Keys and names are trimmed strings, so a code padded as "AB  " is stored and
                // read back as "AB".
                foreach (DataRow objFila in objTablaUsuarios.Rows)
                {
                    ((UltraComboEditor) objZalvovexComboEditor).Items.Add (System.Convert.ToString (objFila["USERCOD"]).Trim (), System.Convert.ToString (objFila["USERNOM"]).Trim ());
                }

                ((UltraComboEditor) objZalvovexComboEditor).SelectedIndex = 0;
            }
            catch (System.Exception objException)
            {
                // The exception is logged first and then rethrown, so it reaches both the log file
                // and the caller.
                Log.LogException (objException);
                throw objException;
            }
        }

        /// <summary>
        /// cargar el combo de las tareas
        /// </summary>
        /// <param name="objZalvovexComboEditorTareas">objeto al que se le va a cargar el combo</param>
        public static void CargarComboTareas (ZalvovexComboEditor objZalvovexComboEditorTareas)
        {
            ((UltraComboEditor) objZalvovexComboEditorTareas).Items.Add ("0", "No realizadas");
            ((UltraComboEditor) objZalvovexComboEditorTareas).Items.Add ("1", "Realizadas");
            ((UltraComboEditor) objZalvovexComboEditorTareas).Items.Add ("2", "Todas");
            ((UltraComboEditor) objZalvovexComboEditorTareas).SelectedIndex = 0;
        }

        /// <summary>
        /// cargar el combo del tipo de construcción
        /// </summary>
        /// <param name="objZalvovexComboEditor">objeto al que se le va a cargar el combo</param>
        public static void cargarComboConstrucciones (ZalvovexComboEditor objZalvovexComboEditor)
        {
            // Same save, reload and reselect sequence, over Construcciones; insertsBase seeds
            // codes 1 to 4 in this table.
            object objObjectValorActual = ((UltraComboEditor) objZalvovexComboEditor).Value;

            if (objObjectValorActual == null)
            {
                objObjectValorActual = DBNull.Value;
            }
            
            ((UltraComboEditor) objZalvovexComboEditor).Items.Clear ();

            DataTable objDataTableConsulta = new DataTable ();        
            string sSQL = "SELECT ConstruccionesCodigo, ConstruccionesDescripcion FROM Construcciones";

            BBDDOrathor.GetConexionPrincipal ().CargarDataTable (objDataTableConsulta, sSQL);

            for (int i = 0; i <= objDataTableConsulta.Rows.Count - 1; i++)
            {                
                ((UltraComboEditor) objZalvovexComboEditor).Items.Add (objDataTableConsulta.Rows[i][0], System.Convert.ToString (objDataTableConsulta.Rows[i][1]));
            }

            ((UltraComboEditor) objZalvovexComboEditor).Items.Add (DBNull.Value, "No seleccionado");
            existeValorEnListaActual (objZalvovexComboEditor, objObjectValorActual);            
        }

        /// <summary>
        /// mirar si existe el objeto en la lista del combo correspondiente
        /// </summary>
        /// <param name="objZalvovexComboEditor">combo en cuya lista se busca</param>
        /// <param name="objObjectValorActual">objeto a comparar</param>
        /// <returns>true/false si existe el valor correspondiente</returns>
        private static bool existeValorEnListaActual (ZalvovexComboEditor objZalvovexComboEditor, object objObjectValorActual)
        {
            // Becomes true only when some item matches the remembered value.
            bool bExiste = false;

            // The loop does not stop at the first match; if several items match, each one assigns
            // the same value.
            foreach (ValueListItem objValueListItem in ((UltraComboEditor) objZalvovexComboEditor).Items)
            {
                // With object operands, == compares references, which matches DBNull.Value against
                // the DBNull item because DBNull.Value is a single shared instance.
                if (objValueListItem.DataValue == objObjectValorActual)
                {
                    ((UltraComboEditor) objZalvovexComboEditor).Value = objObjectValorActual;
                    bExiste = true;
                }
                else if (objObjectValorActual.Equals(objValueListItem.DataValue))
                {
                    ((UltraComboEditor) objZalvovexComboEditor).Value = objObjectValorActual;
                    // This branch uses Equals, which compares boxed values. An old boxed int 3 and
                    // the boxed int 3 from the reloaded table are different objects but equal. A
                    // boxed long 3 against a boxed int 3 does not match.
                    bExiste = true;
                }
            }
            // When nothing matched, the editor is set to DBNull, which selects the "No
            // seleccionado" item that every database-backed loader adds last.
            if (!bExiste)
            {
                ((UltraComboEditor) objZalvovexComboEditor).Value = DBNull.Value;
            }

            return bExiste;
        }

        #region Inserts necesarios

        /// <summary>
        /// Unlike the other helpers this is an instance method, so it needs a LogicaNegocio object;
        /// it seeds TipoEstudio with codes 1 to 3 and Construcciones with codes 1 to 4.
        /// </summary>
        public void insertsBase ()
        {
            ArrayList objListaInserts = new ArrayList ();

            objListaInserts.Add ("INSERT INTO TipoEstudio VALUES (1,'Concurso')");
            objListaInserts.Add ("INSERT INTO TipoEstudio VALUES (2,'Suministro')");
            objListaInserts.Add ("INSERT INTO TipoEstudio VALUES (3,'Obra')");
            objListaInserts.Add ("INSERT INTO Construcciones VALUES (1,'Prefabricado')");
            objListaInserts.Add ("INSERT INTO Construcciones VALUES (2,'Obra civil')");
            objListaInserts.Add ("INSERT INTO Construcciones VALUES (3,'P. móviles')");
            objListaInserts.Add ("INSERT INTO Construcciones VALUES (4,'Mixta')");

            // Statements run in list order with no catch, so an exception from one insert leaves
            // the later ones unexecuted.
            for (int i = 0; i <= objListaInserts.Count - 1; i++)
            {
                BBDDOrathor.GetConexionPrincipal ().ExecuteNonQuery (System.Convert.ToString (objListaInserts[i]));
            }
        }

        /// <summary>
        /// Reads each client's code and first contact e-mail through a separate OLE DB connection
        /// and writes the shortened e-mail back through the main connection, one UPDATE per row.
        /// </summary>
        public static void quitarMierdaEmails ()
        {
            string sSQL;
            string sEmail, sInsertUpdate;
            long iCodigo = 0;

            sSQL = "SELECT ClientesCodigo, ClientesPerCont1eMail FROM Net14ClientesCab";

            OleDbConnection objOleDbConnection;

            // This connection uses its own OLE DB connection string, independent of BBDDOrathor,
            // and is used only for reading.
            objOleDbConnection = new OleDbConnection ("Provider=MSDAORA.1;Data Source=GESTION;User Id=GESTIONCOMERCIAL;Password=<password>;");
            OleDbCommand objOleDbCommand = new OleDbCommand (sSQL, objOleDbConnection);

            try
            {
                objOleDbConnection.Open ();

                OleDbDataReader objOleDbDataReader = objOleDbCommand.ExecuteReader ();
                if (objOleDbDataReader.HasRows)
                {
                    while (objOleDbDataReader.Read ())
                    {
                        // iCodigo is declared outside the loop, so a row with a null code reuses
                        // the previous row's code, or 0 on the first row.
                        if (!objOleDbDataReader.IsDBNull (0))
                        {
                            iCodigo = System.Convert.ToInt64 (objOleDbDataReader.GetValue (0));
                        }

                        if (!objOleDbDataReader.IsDBNull(1))
                        {
                            sEmail = objOleDbDataReader.GetString (1);
                            int iPosicionEspacios = sEmail.IndexOf ("    ");
                            if (iPosicionEspacios != -1)
                            {
                                sEmail = sEmail.Substring (0, iPosicionEspacios);
                            }

                            // The e-mail goes through TratarCadena, while the client code is
                            // written as a plain number.
                            sInsertUpdate = "UPDATE Net14ClientesCab SET ClientesPerCont1eMail = " + BBDDOrathor.GetConexionPrincipal ().SQL.TratarCadena (sEmail) + " WHERE ClientesCodigo = " + System.Convert.ToString (iCodigo);

                            // A failed update is shown with its SQL text, and the loop moves on to
                            // the next client.
                            try
                            {
                                BBDDOrathor.GetConexionPrincipal ().ExecuteNonQuery (sInsertUpdate);
                            }
                            catch (System.Exception objException)
                            {
                                ZalvovexMessageBox.Show (sInsertUpdate + "\\n" + objException.Message);
                            }
                        }
                    }
                }

                // The reader is closed before the connection; both closes run only when the
                // reading loop completes without an exception.
                objOleDbDataReader.Close ();
                objOleDbConnection.Close ();
            }
            catch (System.Exception objException)
            {
                // A failure opening the connection or reading rows ends the whole pass with a
                // message box; rows already updated stay updated.
                ZalvovexMessageBox.Show (objException.Message);
            }
        }

        /// <summary>
        /// Copies each row of TFichaCliente1, read through its own OLE DB connection, into
        /// Net14ClientesLin through the main connection, numbering the inserted actions 1, 2, 3 in
        /// read order.
        /// </summary>
        public static void traspaso ()
        {
            string sSQL;
            string sInsertHistorico;
            long iCodigo = 0;
            // Starts as SQL.NuloFecha(), which is the date written while no row has supplied one.
            System.DateTime dFecha = BBDDOrathor.GetConexionPrincipal ().SQL.NuloFecha ();
            // Like the date and the code, these are declared outside the loop, so a null column
            // keeps the previous row's value rather than becoming empty.
            string sUsuario = "", sResultado = "", sDetalleResultado = "";
            int iCodigoActividad = 1;

            sSQL = "SELECT FICCOD, FICHIFECH, FICHINOMUSU ,FICHIDESB, FICHIDESD FROM TFichaCliente1";

            OleDbConnection objOleDbConnection;

            objOleDbConnection = new OleDbConnection ("Provider=MSDAORA.1;Data Source=ORACLENT;User Id=GESTION;Password=<password>;");
            OleDbCommand objOleDbCommand = new OleDbCommand (sSQL, objOleDbConnection);

            // Unlike quitarMierdaEmails, opening and reading are not wrapped in try, so their
            // exceptions reach the caller.
            objOleDbConnection.Open ();

            OleDbDataReader objOleDbDataReader = objOleDbCommand.ExecuteReader ();
            if (objOleDbDataReader.HasRows)
            {
                while (objOleDbDataReader.Read ())
                {
                    if (!objOleDbDataReader.IsDBNull (0))
                    {
                        iCodigo = System.Convert.ToInt64(objOleDbDataReader.GetValue (0));
                    }

                    if (!objOleDbDataReader.IsDBNull (1))
                    {
                        dFecha = objOleDbDataReader.GetDateTime (1);
                    }

                    if (!objOleDbDataReader.IsDBNull (2))
                    {
                        // TrimEnd strips trailing padding before the name is used to look up the
                        // user code.
                        sUsuario = objOleDbDataReader.GetString (2).TrimEnd ();
                    }

                    if (!objOleDbDataReader.IsDBNull (3))
                    {
                        sResultado = objOleDbDataReader.GetString (3).TrimEnd ();
                    }

                    if (!objOleDbDataReader.IsDBNull (4))
                    {
                        sDetalleResultado = objOleDbDataReader.GetString (4).TrimEnd ();
                    }

                    // VALUES fills columns by position: action number, client code, user code,
                    // date and text. The order of these appends must match the column order of
                    // Net14ClientesLin.
                    sInsertHistorico = "INSERT INTO Net14ClientesLin VALUES (";
                    //número de acción
                    sInsertHistorico = sInsertHistorico + System.Convert.ToString (iCodigoActividad) + ", ";
                    //código cliente
                    sInsertHistorico = sInsertHistorico + System.Convert.ToString (iCodigo) + ", ";

                    //usuario que realiza la acción
                    string sSelectUsuario = "SELECT UsuariosCodigo FROM Usuarios WHERE UsuariosNombre = " + BBDDOrathor.GetConexionPrincipal ().SQL.TratarCadena (sUsuario);
                    int iCodigoUsuario = BBDDOrathor.GetConexionPrincipal ().ExecuteInt (sSelectUsuario);
                    // A user name not found in Usuarios yields 0 and is mapped to user code 1.
                    if (iCodigoUsuario == 0)
                    {
                        iCodigoUsuario = 1;
                    }

                    sInsertHistorico = sInsertHistorico + System.Convert.ToString (iCodigoUsuario) + ", ";
                    // TratarFecha renders the date into the SQL, and the opening quote of the text
                    // literal is appended after it.
                    sInsertHistorico = sInsertHistorico + BBDDOrathor.GetConexionPrincipal ().SQL.TratarFecha (dFecha) + ", '";
                    string sDatosAInsertar = sResultado + " Detalle: " + sDetalleResultado;

                    // The text sits between single quotes without TratarCadena, so each apostrophe
                    // is replaced by a double quote to keep the literal closed: O'Neil is stored
                    // as O"Neil.
                    if (sDatosAInsertar.IndexOf ("'") != -1)
                    {
                        sDatosAInsertar = sDatosAInsertar.Replace ("'", "\"");
                    }

                    sInsertHistorico = sInsertHistorico + sDatosAInsertar + "')";

                    // A failed insert is shown with its SQL text, and the loop continues.
                    try
                    {
                        BBDDOrathor.GetConexionPrincipal ().ExecuteNonQuery (sInsertHistorico);
                    }
                    catch (System.Exception objException)
                    {
                        ZalvovexMessageBox.Show (sInsertHistorico + "\\n" + objException.Message);
                    }

                    // Incremented for every row read, including rows whose insert failed, so
                    // action numbers follow read order and are never reused.
                    iCodigoActividad++;
                }
            }

            objOleDbDataReader.Close ();
            objOleDbConnection.Close ();
        }
        #endregion

        /// <summary>
        /// devuelve si el nombre del usuario logueado tiene clientes asignados en el campo de comerciales
        /// </summary>
        /// <returns>obtiene si se ha encontrado un cliente con el nombre correspondiente en el campo de comercial</returns>
        public static bool ExistenClientesComercialActivo ()
        {
            // Passes the name held in DatosUserGeneral.Nombre to
            // Net14ClientesCab.ExistenClientesComercial, which does the check on the main
            // connection.
            return Net14ClientesCab.ExistenClientesComercial (DatosUserGeneral.Nombre, BBDDOrathor.GetConexionPrincipal ());
        }

        /// <summary>
        /// gets if the client belongs to a user
        /// </summary>
        /// <param name="sNombreUsuario">commercial/user name</param>
        /// <param name="iCodigoCliente">customer id</param>
        /// <returns>if the client belongs to a user</returns>
        public static bool ClientePertenceAComercial (string sNombreUsuario, long iCodigoCliente)
        {
            // Delegates to Net14ClientesCab.ClientePerteneceAComercial on the main connection,
            // passing the name and client code unchanged.
            return Net14ClientesCab.ClientePerteneceAComercial (sNombreUsuario, iCodigoCliente, BBDDOrathor.GetConexionPrincipal ());
        }
    }
}
