using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Data;

using Zalvovex.BasesDatos;

using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.SQLOrathor.EstructuraLogica;
using VelvoRia.SQLOrathor.CreacionInsercionTablas;
using VelvoRia.LogicaNegocio;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.Config;
using VelvoRia.WinForms.ImputacionCostos.ServiciosDeConsulta.Intercambios;
using GarlaVan;
using BrariTor;
using Zalvovex.Interfaces.Util;

using ORATHOR.Comunicacion;
using Zalvovex.WinForms.Util;
using ORATHOR.Comunicacion.ModuloPresupuestosObra;
using ORATHOR.Comunicacion.ModuloTerceros;

using ORATHOR.ModuloPresupuestosObra;

namespace ORATHOR.MenuPrincipal
{
    /// <summary>
    /// Holds the process entry point together with the private registry and process helpers it
    /// uses. All members are static, so nothing is kept between calls except what BBDDOrathor and
    /// the other static classes keep.
    /// </summary>
    public class ElMain
    {
        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded apartment so that dialogs and
        /// other COM-based controls work.
        /// </summary>
        [STAThread]
        static void Main(string[] asArgumentos)
        {
            // A failure in this block is shown in a FormException dialog but does not stop
            // startup. Execution continues to the connection step, which reports its own errors.
            try
            {
                // copia la carpeta de configuraciones de Orathor dentro de ConfiguracionesZALVOVEX
                DirectoryInfo dDirOrigenConfig = new DirectoryInfo(Application.StartupPath + "\\Config");
                DirectoryInfo dDirDestinoConfig = new DirectoryInfo(Application.StartupPath + "\\ConfiguracionesZALVOVEX");
                // The copy runs before both initialisation calls, and all three share one try
                // block, so a failing copy also skips Conexion and Configuration initialisation.
                Configuration.CopyDirectory(dDirOrigenConfig, dDirDestinoConfig);
                Conexion.OnApplicationStart("ORATHOR");            
                Configuration.OnApplicationStart();
            }
            catch (Exception ex) { FormException f = new FormException(ex); f.ShowDialog(); }

            // An empty argument list means an interactive session. Any argument at all selects the
            // command-line path below.
            if (asArgumentos.Length == 0)
            {
                try
                {
                    // si no existe la carpeta del usuario, se creará ahora, ya que accederemos a ella en algunos apartados.
                    if (!Directory.Exists(DatosUserGeneral.RutaDatosProgramaUsuario))
                    {
                        // Both user folders are created before anything else, because later parts
                        // of the session read and write inside them.
                        Directory.CreateDirectory(DatosUserGeneral.RutaDatosProgramaUsuario);
                    }
                    // si no existe la carpeta del usuario de temporales, se creará ahora, ya que accederemos a ella en algunos apartados.
                    if (!Directory.Exists(DatosUserGeneral.RutaDatosUsuarioTemporal))
                    {
                        Directory.CreateDirectory(DatosUserGeneral.RutaDatosUsuarioTemporal);
                    }

                    Zalvovex.BasesDatos.BBDD bbddConexion = null;
                    try
                    {
                        // The connection settings come from the ORATHOR connection file. The
                        // connection is registered as the main one so that every later call can
                        // fetch it through BBDDOrathor.GetConexionPrincipal.
                        bbddConexion = new BBDD();
                        bbddConexion.LeerFicheroConexion("ORATHOR");
                        BBDDOrathor.SetConexionPrincipal(bbddConexion);
                    }
                    catch (Exception)
                    {
                        // The message shows the Oracle host and instance that were tried and the
                        // path of the Conexion.xml file that holds them, so the user can correct
                        // the settings without help.
                        MessageBox.Show("Orathor no se ha podido conectar a la Base de Datos.\nCompruebe que su ordenador tiene acceso a la base de datos y vuelva a intentarlo." +
                                        "\n\nSe ha intentado acceder a la base de datos Oracle ubicada en: \nIP: " + Conexion.OracleHost + "\nInstancia: " + Conexion.OracleInstancia +
                                        "\n\nSi estos datos no son correctos puede cambiarlos editando el siguiente fichero:\n" + Application.StartupPath + "\\Conexiones\\ORATHOR\\Conexion.xml",
                                        "Orathor - Conexión Base de Datos");
                        // Environment.Exit ends the process at once with exit code -1. None of the
                        // cleanup further down runs, and nothing is needed there because no
                        // connection was registered.
                        Environment.Exit(-1);
                    }
                    try
                    {
                        // An ODBC update failure is only logged and the login continues. For
                        // example, writing under HKEY_LOCAL_MACHINE without enough rights throws,
                        // and the exception lands in the catch below.
                        ModificarOdbc(Conexion.OracleHost, Conexion.OracleInstancia);
                    }
                    catch(Exception ex)
                    {
                        Log.LogException(ex, "El odbc no ha podido ser modificado.");
                    }
                    // If the login dialog is cancelled, the session ends before the user data or
                    // the menu is set up.
                    if (Comunicacion.MenuPrincipal.getFormIntroducirUsuario().ShowDialog() == DialogResult.Cancel)
                    {
                        // The return below leaves Main at once, so the shared cleanup block
                        // further down does not run for a cancelled login. Unlocking and removal
                        // of the active-user entry are done here instead.
                        Seguridad.DebloquearEstaSG(BBDDOrathor.GetConexionPrincipal());
                        Net01UsuariosActivos.EliminarUsuarioActivo(DatosUserGeneral.NombreSesion, VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso,
                                                                   DatosUserGeneral.NombreMaquina, BBDDOrathor.GetConexionPrincipal());
                        return;
                    }

                    // User data is loaded only after the login dialog has closed without Cancel,
                    // and it uses the connection opened above.
                    VelvoRia.LogicaNegocio.DatosUser.Inicializar(BBDDOrathor.GetConexionPrincipal());
                    // All three permission flags are set to true here for every user who gets past
                    // the login.
                    DatosUserGeneral.PermisoBorrado = true;
                    DatosUserGeneral.PermisoInsercion = true;
                    DatosUserGeneral.PermisoModificacion = true;
                    
                    FormMenuPrincipal fmp = Comunicacion.MenuPrincipal.getFormMenuPrincipal();
                    
                    // The three conditions are checked left to right and stop at the first false
                    // one. InicializarEstructuras runs only when the form exists and access was
                    // granted. If any condition fails, no menu is shown and Main goes straight on
                    // to the cleanup below.
                    if (fmp != null && Comunicacion.MenuPrincipal.getFormIntroducirUsuario().getAccesoPermitido() && fmp.InicializarEstructuras())
                    {
                        // Called once, just before the message loop starts.
                        FormMenuPrincipal.InstalarChequeoUsuario();
                        // Application.Run blocks until the main menu form closes. Only then does
                        // control reach the cleanup block.
                        Application.Run(fmp);
                    }
                }
                catch (Exception ex) { if(BBDDOrathor.GetConexionPrincipal()!=null){Net01UsuariosActivos.EliminarUsuarioActivo(DatosUserGeneral.NombreSesion, VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso, DatosUserGeneral.NombreMaquina, BBDDOrathor.GetConexionPrincipal());} FormException f = new FormException(ex); f.ShowDialog(); }
                // The cleanup runs after the menu closes, after a start that did not show the
                // menu, and after the catch above. The null check covers an exception thrown
                // before the connection was registered, for example while creating the user
                // folders.
                try
                {
                    if (BBDDOrathor.GetConexionPrincipal() != null)
                    {
                        // On the exception path, the catch above has already removed the
                        // active-user entry, so the removal runs a second time here.
                        Net01UsuariosActivos.EliminarUsuarioActivo(DatosUserGeneral.NombreSesion, VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso, DatosUserGeneral.NombreMaquina, BBDDOrathor.GetConexionPrincipal());
                        Seguridad.DebloquearEstaSG(BBDDOrathor.GetConexionPrincipal());
                        BBDDOrathor.GetConexionPrincipal().CerrarConexion();
                    }
                }
                catch (Exception ex) { FormException f = new FormException(ex); f.ShowDialog(); }
            }
            else
            {
                try
                {
                    // Unlike the interactive path, a failure to connect here gets no explanatory
                    // message. It goes to the generic catch at the end of this branch, which shows
                    // it in a FormException dialog.
                    Zalvovex.BasesDatos.BBDD bbddConexion = new BBDD();
                    bbddConexion.LeerFicheroConexion("ORATHOR");
                    BBDDOrathor.SetConexionPrincipal(bbddConexion);

                    string lineaComandos = asArgumentos[0];
                    // The command word is upper-cased before each comparison, so "creacionbbdd"
                    // and "CreacionBBDD" both match. The tests through MULTIPUESTO form one
                    // else-if chain, and the attachment tests further down are separate if
                    // statements.
                    if (lineaComandos.ToUpper().Equals("FORMALBARANDEINTERCAMBIOS"))
                    {
                        // This text is appended to every exception in this branch, so each
                        // rejection tells the caller the expected format.
                        string error = "Debe pasarse 1 parámetro:\n\"Número de albaran\" -> Tipo numérico. Longitud máxima: 5";
                        // The call must be exactly the command word plus one albarán number. For
                        // example, "FormAlbaranDeIntercambios 123" passes this check.
                        if (asArgumentos.Length != 2)
                        {
                            throw new ZalvovexExceptionOld("Número de parámetros incorrecto en la llamada a FormAlbaranDeIntercambios.\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        // The five-character limit keeps the value at most 99999, so
                        // Convert.ToInt64 cannot overflow and only FormatException needs handling.
                        // An empty string or a value such as "12a" gives FormatException.
                        if (asArgumentos[1].Length > 5)
                        {
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormAlbaranDeIntercambios.\nExcedida la longitud máxima, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }

                        Int64 NumeroDeAlbaran = 0;
                        try
                        {
                            NumeroDeAlbaran = Convert.ToInt64(asArgumentos[1]);
                        }
                        catch (FormatException)
                        {
                            // The active-user entry is removed before the throw. The outer
                            // ZalvovexExceptionOld catch removes it again after showing the error.
                            Net01UsuariosActivos.EliminarUsuarioActivo(DatosUserGeneral.NombreSesion, VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso, DatosUserGeneral.NombreMaquina, BBDDOrathor.GetConexionPrincipal());
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormAlbaranDeIntercambios.\nEl parámetro no es numérico, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        // A number that converts to zero, for example "0" or "00000", opens
                        // nothing and shows no message.
                        if (NumeroDeAlbaran != 0)
                        {
                            FormIntercambios f = new FormIntercambios(NumeroDeAlbaran, BBDDOrathor.GetConexionPrincipal());
                            f.ShowDialog();
                        }
                    }
                    else if (lineaComandos.ToUpper().Equals("BORRARFACTURA"))
                    {
                    }
                    else if (lineaComandos.ToUpper().Equals("INFORMEUNITARIOSNECESARIOS"))
                    {
                        // Application.Run starts a message loop with this form as the main form
                        // and returns when the form closes.
                        Application.Run(new FormInformeUnitariosNecesarios());
                    }
                    else if (lineaComandos.ToUpper().Equals("CREACIONBBDD"))
                    {
                        // The success marker and the failure marker each have a zipped copy under
                        // the Update folder. At most one of the two outcomes is left marked after
                        // a run, depending on whether CrearTablas threw.
                        string rutaFallo = new DirectoryInfo(Application.StartupPath).FullName + "\\FalloActualizacionBDD.zalvovex";
                        string rutaNoFallo = new DirectoryInfo(Application.StartupPath).FullName + "\\NoFalloActualizacionBDD.zalvovex";
                        string rutaFalloZIP = new DirectoryInfo(Application.StartupPath).FullName + "\\Update\\FalloActualizacionBDD.zalvovex.zip";
                        string rutaNoFalloZIP = new DirectoryInfo(Application.StartupPath).FullName + "\\Update\\NoFalloActualizacionBDD.zalvovex.zip";
                        Log.LogFormateado("Entramos al CreacionBBDD");
                        try
                        {
                            // The schema version is read before and after CrearTablas so that the
                            // code can tell whether this run moved it to a given version.
                            int versionAnterior = CreateTables.CalcularVersionBDD(bbddConexion);
                            CreateTables.CrearTablas(bbddConexion);
                            int versionNueva = CreateTables.CalcularVersionBDD(bbddConexion);

                            // The role export runs only on the run in which the version reaches 63
                            // from some other value. For example, a change from 62 to 63 runs it,
                            // and a run that starts at 63 and stays at 63 does not.
                            if (versionAnterior != 63 && versionNueva == 63)
                            {
                                Log.LogFormateado("exportarGruposRoles");
                                Orathor.MenuPrincipal.CrearRoles.exportarGruposARoles();

                            }

                            // Marker handling has its own try, so an error here is logged without
                            // the schema update being marked as failed.
                            try
                            {
                                // The failure marker's zip is deleted only when the plain failure
                                // marker existed. If only the zip is present, it is left in place.
                                if (File.Exists(rutaFallo))
                                {
                                    File.Delete(rutaFallo);
                                    if (File.Exists(rutaFalloZIP))
                                    {
                                        File.Delete(rutaFalloZIP);
                                    }
                                }
                                // The zipped success marker is created only in the same step that
                                // creates the plain marker, and only when no zip exists yet.
                                if (!File.Exists(rutaNoFallo))
                                {
                                    // FileMode.Create makes an empty file. Closing the stream
                                    // releases the handle before ZIP.ComprimirFichero reads the
                                    // file.
                                    FileStream f = new FileStream(rutaNoFallo, FileMode.Create);
                                    f.Close();
                                    if (!File.Exists(rutaNoFalloZIP))
                                    {
                                        ZIP.ComprimirFichero(rutaNoFallo, rutaNoFalloZIP);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.LogException(ex);
                                Net01UsuariosActivos.EliminarUsuarioActivo(DatosUserGeneral.NombreSesion, VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso,
                                                                           DatosUserGeneral.NombreMaquina, BBDDOrathor.GetConexionPrincipal());
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed schema update does the opposite of the success path: it
                            // creates the failure marker and its zip and removes any success
                            // marker and its zip. The original exception is logged, not rethrown,
                            // so no dialog appears.
                            Log.LogException(ex);
                            try
                            {
                                if (!File.Exists(rutaFallo))
                                {
                                    FileStream f = new FileStream(rutaFallo, FileMode.Create);
                                    f.Close();
                                    if (!File.Exists(rutaFalloZIP))
                                    {
                                        ZIP.ComprimirFichero(rutaFallo, rutaFalloZIP);
                                    }
                                }
                                if (File.Exists(rutaNoFallo))
                                {
                                    File.Delete(rutaNoFallo);
                                    if (File.Exists(rutaNoFalloZIP))
                                    {
                                        File.Delete(rutaNoFalloZIP);
                                    }
                                }
                            }
                            catch (Exception ex2)
                            {
                                // A failure while writing the markers is only logged, and the
                                // active-user entry is removed.
                                Log.LogException(ex2);
                                Net01UsuariosActivos.EliminarUsuarioActivo(DatosUserGeneral.NombreSesion, VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso,
                                                                           DatosUserGeneral.NombreMaquina, BBDDOrathor.GetConexionPrincipal());
                            }
                        }
                    }
                    else if (lineaComandos.ToUpper().Equals("ACTUALIZARCONEXIONINFORMEAMONOPUESTO"))
                    {
                        // The connection update is logged on entry and on success, so the log
                        // shows whether the call completed. An error is logged and not rethrown,
                        // so no dialog is shown.
                        Log.LogFormateado("Entramos al ActualizarConexionInformeAmonopuesto");
                        try
                        {
                            Net13Conexiones.ActualizarConexionInformeAmonopuesto(bbddConexion);
                            Log.LogFormateado("ActualizarConexionInformeAmonopuesto ejecutado correctamente");
                        }
                        catch (Exception ex)
                        {
                            Log.LogException(ex);
                            Net01UsuariosActivos.EliminarUsuarioActivo(DatosUserGeneral.NombreSesion, VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso,
                                                                           DatosUserGeneral.NombreMaquina, BBDDOrathor.GetConexionPrincipal());
                        }
                    }
                    else if (lineaComandos.ToUpper().Equals("ACTUALIZARCONEXIONINFORMEAMULTIPUESTO"))
                    {
                        // Mirrors the single-station branch above but calls the multi-station
                        // update. Errors are handled the same way.
                        Log.LogFormateado("Entramos al ActualizarConexionInformeAmultipuesto");
                        try
                        {
                            Net13Conexiones.ActualizarConexionInformeAmultipuesto(bbddConexion);
                            Log.LogFormateado("ActualizarConexionInformeAmultipuesto ejecutado correctamente");
                        }
                        catch (Exception ex)
                        {
                            Log.LogException(ex);
                            Net01UsuariosActivos.EliminarUsuarioActivo(DatosUserGeneral.NombreSesion, VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso,
                                                                           DatosUserGeneral.NombreMaquina, BBDDOrathor.GetConexionPrincipal());
                        }
                    }
                    else if (lineaComandos.ToUpper().Equals("RESOLVERINCONSISTENCIAS"))
                    {
                        // This call has no local try, so any exception reaches the outer catches,
                        // which show it in a dialog and remove the active-user entry.
                        VelvoRia.SQLOrathor.CreacionInsercionTablas.Inconsistencias.ResolverInconsistencias(BBDDOrathor.GetConexionPrincipal());
                    }
                    else if (lineaComandos.ToUpper().Equals("DEMO"))
                    {
                    }
                    else if (lineaComandos.ToUpper().Equals("FORMARTICULOSDELEGACION"))
                    {
                        // The call takes a numeric client code of up to five characters and a
                        // delegation code of up to ten characters. The delegation code is passed
                        // to the form unchanged.
                        string error = "Deben pasarse 2 parámetros:\n\"Código de cliente\" -> Tipo numérico. Longitud máxima: 5\n\"Código de delegación\" -> Tipo carácter. Longitud máxima: 10";
                        if (asArgumentos.Length != 3)
                        {
                            throw new ZalvovexExceptionOld("Número de parámetros incorrecto en la llamada a FormArticulosDelegacion, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        if (asArgumentos[1].Length > 5)
                        {
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormArticulosDelegacion.\nExcedida la longitud máxima en el código de cliente, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        if (asArgumentos[2].Length > 10)
                        {
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormArticulosDelegacion.\nExcedida la longitud máxima en el código de delegación, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }

                        // As in the albarán branch, the five-character limit leaves
                        // FormatException as the only conversion error. A value such as "abc"
                        // removes the active-user entry and throws.
                        Int64 CodigoCliente = 0;
                        try
                        {
                            CodigoCliente = Convert.ToInt64(asArgumentos[1]);
                        }
                        catch (FormatException)
                        {
                            Net01UsuariosActivos.EliminarUsuarioActivo(DatosUserGeneral.NombreSesion, VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso, DatosUserGeneral.NombreMaquina, BBDDOrathor.GetConexionPrincipal());
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormArticulosDelegacion.\nEl parámetro código de cliente no es numérico, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        // A client code of zero opens nothing and shows no message.
                        if (CodigoCliente != 0)
                        {
                            Terceros.GetFormArticulosDelegacion(CodigoCliente, asArgumentos[2]).ShowDialog();
                        }
                    }
                    else if (lineaComandos.ToUpper().Equals("FORMSUBCONTRATASCAPITULOS"))
                    {
                        // The call takes three text codes: obra, at most 5 characters, then tipo
                        // de presupuesto and capítulo, at most 10 characters each.
                        string error = "Deben pasarse 3 parámetros:\n\"Código de obra\" -> Tipo carácter. Longitud máxima: 5\n\"Código de tipo de presupuesto\" -> Tipo carácter. Longitud máxima: 10\n\"Código de capítulo\" -> Tipo carácter. Longitud máxima: 10";
                        if (asArgumentos.Length != 4)
                        {
                            throw new ZalvovexExceptionOld("Número de parámetros incorrecto en la llamada a FormSubcontratasCapitulos, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        if (asArgumentos[1].Length > 5)
                        {
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormSubcontratasCapitulos.\nExcedida la longitud máxima en el código de obra, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        if (asArgumentos[2].Length > 10)
                        {
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormSubcontratasCapitulos.\nExcedida la longitud máxima en el código de tipo de presupuesto, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        if (asArgumentos[3].Length > 10)
                        {
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormSubcontratasCapitulos.\nExcedida la longitud máxima en el código de capítulo, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        // The existence check uses only the obra and capítulo codes, arguments 1
                        // and 3. The tipo de presupuesto code is passed to the form but is not
                        // part of the check.
                        if (VelvoRia.SQLOrathor.Tablas.Capitulo.Existe(asArgumentos[1], asArgumentos[3], BBDDOrathor.GetConexionPrincipal()))
                        {
                            Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.GetFormSubcontratasCapitulos(asArgumentos[1], asArgumentos[2], asArgumentos[3]).ShowDialog();
                        }
                        else
                        {
                            throw new ZalvovexExceptionOld("No existe ningún capítulo con las claves:" + "\nCódigo de obra: " + asArgumentos[1] + "\nCódigo de tipo de presupuesto: " + asArgumentos[2] + "\nCódigo de capítulo: " + asArgumentos[3], ZalvovexExceptionOld.TypeException.Internal);
                        }
                    }
                    else if (lineaComandos.ToUpper().Equals("FORMSUBCONTRATASDESCOMPUESTOS"))
                    {
                        // The call takes five parameters. The fourth is the numeric contract code,
                        // at most four characters, and the others are text codes.
                        string error = "Deben pasarse 5 parámetros:\n\"Código de obra\" -> Tipo carácter. Longitud máxima: 5\n\"Código de tipo de presupuesto\" -> Tipo carácter. Longitud máxima: 10\n\"Código de capítulo\" -> Tipo carácter. Longitud máxima: 10\n\"Código de contrato del descompuesto\" -> Tipo numérico. Longitud máxima: 4\n\"Código del descompuesto\" -> Tipo carácter. Longitud máxima: 15";
                        if (asArgumentos.Length != 6)
                        {
                            throw new ZalvovexExceptionOld("Número de parámetros incorrecto en la llamada a FormSubcontratasDescompuestos, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        if (asArgumentos[1].Length > 5)
                        {
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormSubcontratasDescompuestos.\nExcedida la longitud máxima en el código de obra, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        if (asArgumentos[2].Length > 10)
                        {
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormSubcontratasDescompuestos.\nExcedida la longitud máxima en el código de tipo de presupuesto, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        if (asArgumentos[3].Length > 10)
                        {
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormSubcontratasDescompuestos.\nExcedida la longitud máxima en el código de capítulo, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        if (asArgumentos[4].Length > 4)
                        {
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormSubcontratasDescompuestos.\nExcedida la longitud máxima en el código de contrato del descompuesto, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        if (asArgumentos[5].Length > 15)
                        {
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormSubcontratasDescompuestos.\nExcedida la longitud máxima en el código del descompuesto, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }

                        // No active-user removal happens before this throw. The outer catch does
                        // it after showing the error.
                        Int64 CodigoContratoDescompuesto = 0;
                        try
                        {
                            CodigoContratoDescompuesto = Convert.ToInt64(asArgumentos[4]);
                        }
                        catch (FormatException)
                        {
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormSubcontratasDescompuestos.\nEl parámetro código de contrato del descompuesto no es numérico, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        // A contract code of zero skips both the existence check and the form,
                        // with no message.
                        if (CodigoContratoDescompuesto != 0)
                        {
                            // The existence check uses the obra, capítulo and descompuesto codes,
                            // arguments 1, 3 and 5. The tipo de presupuesto and the contract code
                            // are used only when the form is opened.
                            if (VelvoRia.SQLOrathor.Tablas.Descomp.Existe(asArgumentos[1], asArgumentos[3], asArgumentos[5], BBDDOrathor.GetConexionPrincipal()))
                            {
                                Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.GetFormSubcontratasDescompuestos(asArgumentos[1], asArgumentos[2], asArgumentos[3], CodigoContratoDescompuesto, asArgumentos[5]).ShowDialog();
                            }
                            else
                            {
                                throw new ZalvovexExceptionOld("No existe ningún descompuesto con las claves:" + "\nCódigo de obra: " + asArgumentos[1] + "\nCódigo de tipo de presupuesto: " + asArgumentos[2] + "\nCódigo de capítulo: " + asArgumentos[3] + "\nCódigo del contrato del descompuesto: " + asArgumentos[4] + "\nCódigo del descompuesto: " + asArgumentos[5], ZalvovexExceptionOld.TypeException.Internal);
                            }
                        }
                    }
                    else if (lineaComandos.ToUpper().Equals("FORMMANTENIMIENTOCERTIFICADOSDESCOMPUESTOS"))
                    {
                        // Both codes are text of at most 15 characters. They are checked against
                        // MDesCom before the form opens, so an unknown pair raises an exception
                        // that lists the keys.
                        string error = "Deben pasarse 2 parámetros:\n\"Código de base de datos de precios\" -> Tipo carácter. Longitud máxima: 15\n\"Código del descompuesto\" -> Tipo carácter. Longitud máxima: 15";
                        if (asArgumentos.Length != 3)
                        {
                            throw new ZalvovexExceptionOld("Número de parámetros incorrecto en la llamada a FormMantenimientoCertificadosDescompuestos, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        if (asArgumentos[1].Length > 15)
                        {
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormMantenimientoCertificadosDescompuestos.\nExcedida la longitud máxima en el código de base de datos de precios, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        if (asArgumentos[2].Length > 15)
                        {
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormMantenimientoCertificadosDescompuestos.\nExcedida la longitud máxima en el código del descompuesto, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        if (VelvoRia.SQLOrathor.Tablas.MDesCom.Existe(asArgumentos[1], asArgumentos[2], BBDDOrathor.GetConexionPrincipal()))
                        {
                            Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.GetFormMantenimientoCertificadosDescompuestos(asArgumentos[1], asArgumentos[2]).ShowDialog();
                        }
                        else
                        {
                            throw new ZalvovexExceptionOld("No existe ningún descompuesto con las claves:" + "\nCódigo de base de datos de precios: " + asArgumentos[1] + "\nCódigo del descompuesto: " + asArgumentos[2], ZalvovexExceptionOld.TypeException.Internal);
                        }
                    }
                    else if (lineaComandos.ToUpper().Equals("FORMMANTENIMIENTOCERTIFICADOSUNITARIOS"))
                    {
                        // Same pattern as the descompuesto branch above, with the existence check
                        // done through Munitari.
                        string error = "Deben pasarse 2 parámetros:\n\"Código de base de datos de precios\" -> Tipo carácter. Longitud máxima: 15\n\"Código del unitario\" -> Tipo carácter. Longitud máxima: 15";
                        if (asArgumentos.Length != 3)
                        {
                            throw new ZalvovexExceptionOld("Número de parámetros incorrecto en la llamada a FormMantenimientoCertificadosUnitarios, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        if (asArgumentos[1].Length > 15)
                        {
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormMantenimientoCertificadosUnitarios.\nExcedida la longitud máxima en el código de base de datos de precios, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        if (asArgumentos[2].Length > 15)
                        {
                            throw new ZalvovexExceptionOld("Parámetro incorrecto en la llamada a FormMantenimientoCertificadosUnitarios.\nExcedida la longitud máxima en el código del unitario, recuerde:\n" + error, ZalvovexExceptionOld.TypeException.Internal);
                        }
                        if (Munitari.Existe(asArgumentos[1], asArgumentos[2], BBDDOrathor.GetConexionPrincipal()))
                        {
                            Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.GetFormMantenimientoCertificadosUnitarios(asArgumentos[1], asArgumentos[2]).ShowDialog();
                        }
                        else
                        {
                            throw new ZalvovexExceptionOld("No existe ningún unitario con las claves:" + "\nCódigo de base de datos de precios: " + asArgumentos[1] + "\nCódigo del unitario: " + asArgumentos[2], ZalvovexExceptionOld.TypeException.Internal);
                        }
                    }
                    else if (lineaComandos.ToUpper().Equals("CHECKGROUP"))
                    {
                        // CHECKGROUP takes exactly one parameter, the group code. A wrong count
                        // throws BrariTorException with code 13, which the generic catch shows.
                        if (asArgumentos.Length != 2)
                        {
                            throw new BrariTorException(13, "Debe pasarse un único parámetro que se corresponda con el código de grupo");
                        }
                        string codGrupo = asArgumentos[1];
                        try
                        {
                            // The transaction makes the insertion of the group's options
                            // all-or-nothing. The code is upper-cased first, so "adm" and "ADM"
                            // refer to the same group.
                            BBDDOrathor.GetConexionPrincipal().beginTransaction();
                            VelvoRia.SQLOrathor.Tablas.GrupSG1.InsertarOpcionesNuevoGrupo(codGrupo.ToUpper(), BBDDOrathor.GetConexionPrincipal(), false);
                            BBDDOrathor.GetConexionPrincipal().commitTransaction();
                        }
                        catch (Exception)
                        {
                            // After the rollback, the original exception is replaced by a generic
                            // BrariTorException, so its details are not shown to the caller.
                            BBDDOrathor.GetConexionPrincipal().rollbackTransaction();

                            Net01UsuariosActivos.EliminarUsuarioActivo(DatosUserGeneral.NombreSesion, VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso,
                                                                       DatosUserGeneral.NombreMaquina, BBDDOrathor.GetConexionPrincipal());
                            throw new BrariTorException(13, "Error en el proceso");
                        }
                    }
                    else if (lineaComandos.ToUpper().Equals("MONOPUESTO"))
                    {
                        // File.Create makes the marker file, or empties it if it already exists.
                        // The message tells the user that the server updater must still be run.
                        File.Create(Application.StartupPath + "\\VariablesEntorno\\Monopuesto.dat");
                        ZalvovexMessageBox.Show("Ahora debe ejecutar el actualizador del servidor para pasar el programa a Monopuesto");
                    }
                    else if (lineaComandos.ToUpper().Equals("MULTIPUESTO"))
                    {
                        // File.Delete throws nothing when the marker is already absent. It does
                        // throw when the VariablesEntorno folder itself is missing.
                        File.Delete(Application.StartupPath + "\\VariablesEntorno\\Monopuesto.dat");
                        ZalvovexMessageBox.Show("Ahora debe ejecutar el actualizador del servidor para pasar el programa a Multipuesto");
                    }
                    // These attachment tests are separate if statements outside the chain above.
                    // Each one acts only when the argument count is exact: 7 for invoices, 3 for
                    // works, 4 for orders and 7 for invoice delivery notes. With any other count
                    // nothing happens.
                    if (lineaComandos.ToUpper().Equals("FORMFICHEROSADJUNTOSFACTURAS") && asArgumentos.Length == 7)
                    {
                        // The file type (Imagen or Otros) must match the enum name exactly, case included. Any
                        // other value does nothing and shows no message.
                        if (asArgumentos[1] == TipoFichero.Imagen.ToString())
                        {
                            // Arguments 2 to 6 are passed in order as the five keys of the
                            // invoice.
                            FicherosAdjuntos.Facturas(TipoFichero.Imagen, asArgumentos[2], asArgumentos[3], asArgumentos[4], asArgumentos[5], asArgumentos[6]);
                        }
                        else if (asArgumentos[1] == TipoFichero.Otros.ToString())
                        {
                            FicherosAdjuntos.Facturas(TipoFichero.Otros, asArgumentos[2], asArgumentos[3], asArgumentos[4], asArgumentos[5], asArgumentos[6]);
                        }
                    }
                    // Works take a single key, argument 2, after the file type.
                    if (lineaComandos.ToUpper().Equals("FORMFICHEROSADJUNTOSOBRAS") && asArgumentos.Length == 3)
                    {
                        if (asArgumentos[1] == TipoFichero.Imagen.ToString())
                        {
                            FicherosAdjuntos.Obras(TipoFichero.Imagen, asArgumentos[2]);
                        }
                        else if (asArgumentos[1] == TipoFichero.Otros.ToString())
                        {
                            FicherosAdjuntos.Obras(TipoFichero.Otros, asArgumentos[2]);
                        }
                    }
                    // Orders take two keys, arguments 2 and 3, after the file type.
                    if (lineaComandos.ToUpper().Equals("FORMFICHEROSADJUNTOSPEDIDOS") && asArgumentos.Length == 4)
                    {
                        if (asArgumentos[1] == TipoFichero.Imagen.ToString())
                        {
                            FicherosAdjuntos.Pedidos(TipoFichero.Imagen, asArgumentos[2], asArgumentos[3]);
                        }
                        else if (asArgumentos[1] == TipoFichero.Otros.ToString())
                        {
                            FicherosAdjuntos.Pedidos(TipoFichero.Otros, asArgumentos[2], asArgumentos[3]);
                        }
                    }
                    // Here the argument count is checked inside the branch, so a wrong count still
                    // counts as a match and skips the else below.
                    if (lineaComandos.ToUpper().Equals("FORMFICHEROSADJUNTOSFACTURASALBARANES"))
                    {
                        if (asArgumentos.Length == 7)
                        {
                            if (asArgumentos[1] == TipoFichero.Imagen.ToString())
                            {
                                FicherosAdjuntos.FacturasAlbaranes(TipoFichero.Imagen, asArgumentos[2], asArgumentos[3], asArgumentos[4], asArgumentos[5], asArgumentos[6]);
                            }
                            else if (asArgumentos[1] == TipoFichero.Otros.ToString())
                            {
                                FicherosAdjuntos.FacturasAlbaranes(TipoFichero.Otros, asArgumentos[2], asArgumentos[3], asArgumentos[4], asArgumentos[5], asArgumentos[6]);
                            }
                        }
                    }
                    else
                    {
                        // This else belongs only to the FORMFICHEROSADJUNTOSFACTURASALBARANES
                        // test. It runs for every other command word, after any branch above has
                        // already run.
                        Log.LogFormateado("El parámetro " + lineaComandos + " especificado en la llamada a OrathorSinUpdate.exe no es correcto");
                    }
                }
                catch (ZalvovexExceptionOld ex) { FormException f = new FormException(ex); f.ShowDialog(); Net01UsuariosActivos.EliminarUsuarioActivo(DatosUserGeneral.NombreSesion, VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso, DatosUserGeneral.NombreMaquina, BBDDOrathor.GetConexionPrincipal()); }
                catch (Exception ex) { FormException f = new FormException(ex); f.ShowDialog(); Net01UsuariosActivos.EliminarUsuarioActivo(DatosUserGeneral.NombreSesion, VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso, DatosUserGeneral.NombreMaquina, BBDDOrathor.GetConexionPrincipal()); }
                try
                {
                    // The connection is closed after any command, whether it succeeded or failed.
                    // A failure to close is shown in a dialog, and the active-user entry is
                    // removed.
                    BBDDOrathor.GetConexionPrincipal().CerrarConexion();
                }
                catch (Exception ex) { FormException f = new FormException(ex); f.ShowDialog(); Net01UsuariosActivos.EliminarUsuarioActivo(DatosUserGeneral.NombreSesion, VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso, DatosUserGeneral.NombreMaquina, BBDDOrathor.GetConexionPrincipal()); }
            }
        }

        /// <summary>
        /// Modifica el ServerName del odbc ORATHOR si no coincide con el host e instancia indicados
        /// </summary>
        /// <param name="sHost">Host de la base de datos Oracle</param>
        /// <param name="sInstancia">Instancia de la base de datos Oracle</param>
        private static void ModificarOdbc(string sHost, string sInstancia)
        {
            // The OS is treated as 64-bit when a SysWOW64 folder exists under the Windows
            // directory. On 64-bit Windows, 32-bit ODBC data sources live under the Wow6432Node
            // branch of the registry, so the flag picks which key to read and write.
            bool bSoySO64bits = false;
            try
            {
                string dir = Environment.GetEnvironmentVariable("windir") + @"\SysWOW64";
                if (Directory.Exists(dir))
                {
                    bSoySO64bits = true;
                }
                if (!bSoySO64bits)
                {
                    if (!OdbcCorrecto(sHost, sInstancia))
                    {
                        // The stored value has the form host/instance. For example, host "srv01"
                        // and instance "ORCL" give "srv01/ORCL".
                        string sServerName = sHost + "/" + sInstancia;
                        // The key is opened writable. If the ORATHOR data source key is missing,
                        // OpenSubKey returns null, SetValue throws, and Main logs the exception.
                        Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\ODBC\\ODBC.INI\\ORATHOR", true);
                        Key.SetValue("ServerName", sServerName);
                    }
                }
                else
                {
                    // On a 64-bit OS the same check and write are done under the Wow6432Node path.
                    if (!Odbc64Correcto(sHost, sInstancia))
                    {
                        string sServerName = sHost + "/" + sInstancia;
                        Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\ODBC\\ODBC.INI\\ORATHOR", true);
                        Key.SetValue("ServerName", sServerName);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Comprueba si el odbc es correcto en 32bits
        /// </summary>
        /// <param name="sHost">Host de la base de datos Oracle</param>
        /// <param name="sInstancia">Instancia de la base de datos Oracle</param>
        private static bool OdbcCorrecto(string sHost, string sInstancia)
        {
            try
            {
                bool bEsCorrecto = true;
                string sSubKey = "";

                string sServerName = sHost + "/" + sInstancia;
                // The key is opened read-only. A missing key gives null, and the next line throws,
                // which ModificarOdbc passes on to Main.
                Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\ODBC\\ODBC.INI\\ORATHOR");
                // Convert.ToString returns an empty string for a missing value. That never equals
                // host/instance, so a missing value leads to a rewrite.
                sSubKey = Convert.ToString(Key.GetValue("ServerName"));

                // The comparison is exact and case-sensitive. For example, a stored "SRV01/orcl"
                // does not match "srv01/ORCL", so the value is rewritten.
                if (sSubKey == sServerName)
                {
                    bEsCorrecto = true;
                }
                else
                {
                    bEsCorrecto = false;
                }
                return bEsCorrecto;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Comprueba si el odbc es correcto en 64bits
        /// </summary>
        /// <param name="sHost">Host de la base de datos Oracle</param>
        /// <param name="sInstancia">Instancia de la base de datos Oracle</param>
        private static bool Odbc64Correcto(string sHost, string sInstancia)
        {
            try
            {
                bool bEsCorrecto = true;
                string sSubKey = "";

                string sServerName = sHost + "/" + sInstancia;
                // Reads the 32-bit data source entry as seen by 64-bit Windows, and otherwise
                // works the same way as OdbcCorrecto.
                Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\ODBC\\ODBC.INI\\ORATHOR");
                sSubKey = Convert.ToString(Key.GetValue("ServerName"));

                if (sSubKey == sServerName)
                {
                    bEsCorrecto = true;
                }
                else
                {
                    bEsCorrecto = false;
                }
                return bEsCorrecto;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Ejecuta un determinado archivo ejecutable
        /// </summary>
        private static void EjecutarProceso(string sDirectorio, string sFichero, string sParametros)
        {
            System.Diagnostics.ProcessStartInfo p = new System.Diagnostics.ProcessStartInfo();
            p.CreateNoWindow = false;
            p.WorkingDirectory = sDirectorio;
            // The path is built by plain concatenation, so sDirectorio must end with a separator.
            // For example, "C:\\App\\" plus "tool.exe" gives "C:\\App\\tool.exe".
            p.FileName = sDirectorio + sFichero;
            p.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            // With UseShellExecute set to true, the shell starts the file and applies the hidden
            // window style.
            p.UseShellExecute = true;

            p.Arguments = sParametros;
            try
            {
                using (System.Diagnostics.Process proceso = System.Diagnostics.Process.Start(p))
                {
                    // WaitForExit blocks the calling thread until the started process ends. The
                    // using block then releases the process handle.
                    proceso.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
