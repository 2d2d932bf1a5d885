/*
 * Handles the registration and subscription side of a web sales flow. It has two entry points:
 * completing a paid subscription for a registration, and starting a free trial. The trial path
 * claims a free database schema on a shared server by writing the registration id into that
 * schema's NetConfiguraciones row. It then creates the first user, an admin role and that role's
 * permissions, loads master data from CSV files, and records a trial subscription plus a history
 * entry. If a later step fails, the schema claim is undone by resetting the row and running a
 * delete script. Smaller helpers build schema connection strings, sync trial contacts to
 * GetResponse and issue random per-user API keys.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Zalvovex.BasesDatos;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.Util;
using VelvoRia.Core.WebVentas.Utils;
using VelvoRia.Config;
using VelvoRia.Persistence;
using VelvoRia.Persistence.PresupuestosObra.Obras;
using VelvoRia.Persistence.SysConfiguration;
using VelvoRia.Persistence.WebVentas;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence.Seguridad;
using VelvoRia.Persistence.Util;
using VelvoRia.Utils;

namespace VelvoRia.Core.WebVentas
{
    internal partial class WebRegistroController : BaseController
    {
        #region Operaciones Completar Suscripción Paso 1
        /// <summary>
        /// Inserta el registro en WEBREGISTRO.
        /// Ademas, modifica WEBSUSCRIPCIONES.
        /// Cuando regGratuitoPrevio = true (por defecto devuelve falso), entonces
        /// el registro ya existe en ambas tablas y se realiza un <update> de ambas tablas.
        /// </summary>
        /// <param name="webRegistro">El WebRegistro de la suscripción.</param>
        /// <param name="idFiscal">La corresondiente información para la suscripción</param>
        /// <param name="nombre">La corresondiente información para la suscripción</param>
        /// <param name="nombreEmpresa">La corresondiente información para la suscripción</param>
        /// <param name="telefonoPais">La corresondiente información para la suscripción</param>
        /// <param name="telefonoArea">La corresondiente información para la suscripción</param>
        /// <param name="telefonoNumero">La corresondiente información para la suscripción</param>
        /// <param name="paisIp">La corresondiente información para la suscripción</param>
        /// <param name="paisSeleccionado">La corresondiente información para la suscripción</param>
        /// <param name="aceptaCondiciones">La corresondiente información para la suscripción</param>
        /// <param name="medioDePago">La corresondiente información para la suscripción</param>
        /// <param name="regGratuitoPrevio">Indica si se realizó un registro gratuito antes de la completación de la suscripción</param>
        /// <returns>Devuelve la SusKey asociada.</returns>
        public string completarSuscripcion(WebRegistro webRegistro, string idFiscal, string nombre, string nombreEmpresa, string telefonoPais, string telefonoArea, string telefonoNumero, string paisIp, string paisSeleccionado, string aceptaCondiciones, string medioDePago, bool regGratuitoPrevio, decimal ivaPorcentaje, decimal ivaImporte, string tracking)
        {
            // Both catch blocks roll back and wrap the error in OrathorException, so callers only
            // ever see OrathorException from this method.
            try
            {
                string key = string.Empty;

                // When a free registration came first, the row pair already exists with SusId 1.
                // This branch only overwrites the fields and never begins a transaction itself.
                if (regGratuitoPrevio)
                {
                    // The second argument is the SusId. The free trial is always stored as
                    // subscription 1 of the registration.
                    WebSuscripciones webSuscripciones = getInstance().readWebSuscripciones(webRegistro.Id, 1);

                    //si no es null, existe una suscripción con la combinación RegId, SusId = 1 en la tabla WEBSUSCRIPCIONES
                    if (webSuscripciones != null)
                    {
                        //carga los atributos necesarios
                        webSuscripciones.SusNombre = nombre;
                        webSuscripciones.SusNombreEmpresa = nombreEmpresa;
                        webSuscripciones.SusIdFiscal = idFiscal;
                        webSuscripciones.SusTelefonoPais = telefonoPais;
                        webSuscripciones.SusTelefonoArea = telefonoArea;
                        webSuscripciones.SusTelefonoNumero = telefonoNumero;
                        webSuscripciones.SusPaisIp = paisIp;
                        webSuscripciones.SusPaisCodigo = paisSeleccionado;
                        webSuscripciones.SusAceptaCondiciones = aceptaCondiciones;
                        webSuscripciones.SusMedioPago = medioDePago;
                        webSuscripciones.SusIvaPorcentaje = ivaPorcentaje;
                        webSuscripciones.SusIvaImporte = ivaImporte;
                        webSuscripciones.SusTracking = tracking;

                        //se modifican ambas tablas a través de <update>
                        updateWebRegistro(webRegistro);
                        // The registration is updated before the subscription, and the two updates
                        // are separate calls; no transaction is opened in this branch.
                        getInstance().updateWebSuscripciones(webSuscripciones);

                        // This path returns the stored SuscrKey, not the "RegId?SusId" form built
                        // in the other branch.
                        key = webSuscripciones.SuscrKey;
                    }
                    else //el registro no existe en WEBSUSCRIPCIONES, esto no debería ocurrir
                    {
                        // Reaching this throw means the caller passed regGratuitoPrevio = true for
                        // a registration with no SusId 1 row. The catch below turns it into an
                        // OrathorException.
                        throw new Exception("No existe una WebSuscripcion con RegId = " + webRegistro.Id + " y SusId = 1.");
                    }
                }
                else //registro nuevo
                {
                    // Everything from here to the commit runs in one transaction on the
                    // controller's shared dataBaseAccess: the registration row, the optional
                    // WEBREGISTROUSUARIOS row and the subscription write or update.
                    dataBaseAccess.beginTransaction();

                    //registra el WebRegistro en la base de datos como DataBaseObject
                    WebRegistroDataBase webRegistroDataBase = objectToObjectDataBase(webRegistro);
                    // Whether the row is new or existing, its state is forced to "Pendiente" and
                    // the subscription date to today before it is written.
                    webRegistroDataBase.setRegEstado("Pendiente");
                    webRegistroDataBase.setRegFechaSuscripcion(DateTime.Today);

                    //verifica si el registro ya existe
                    if (!webRegistroDataBase.exists())
                    {
                        // A new RegId is taken from getNextRegId only when exists() is false, so
                        // an existing registration keeps its id.
                        webRegistroDataBase.setRegId(webRegistroDataBase.getNextRegId());
                        webRegistroDataBase.write();
                        // The generated id is copied back onto the caller's WebRegistro, so after
                        // the call the caller sees the database id.
                        webRegistro.Id = webRegistroDataBase.getRegId(); //actualiza el Id en el objeto WebRegistro
                        //inserta en WEBREGISTROUSUARIOS
                        WebRegistroUsuariosDataBase webRegistroUsuariosDataBase = new WebRegistroUsuariosDataBase(dataBaseAccess);
                        webRegistroUsuariosDataBase.setRegId(webRegistroDataBase.getRegId());
                        webRegistroUsuariosDataBase.setUsrEMail(webRegistroDataBase.getRegEMail());
                        // Each newly inserted registration gets one WEBREGISTROUSUARIOS row keyed
                        // by its email. Updated registrations do not get a new one.
                        webRegistroUsuariosDataBase.write();
                    }
                    else
                        webRegistroDataBase.update();

                    //registro la suscripción en WEBSUSCRIPCIONES
                    WebSuscripcionesDataBase webSuscripcionesDataBase = new WebSuscripcionesDataBase(dataBaseAccess);
                    // The decision uses the state of the incoming WebRegistro object, not the
                    // "Pendiente" just set on the database copy. An empty/null state or "Registro"
                    // creates a new subscription with the next SusId for this RegId; any other
                    // state updates subscription 1.
                    if (string.IsNullOrEmpty(webRegistro.Estado) || webRegistro.Estado == "Registro")
                    {
                        webSuscripcionesDataBase.setRegId(webRegistroDataBase.getRegId());
                        webSuscripcionesDataBase.setSusId(webSuscripcionesDataBase.getNextSusId(webRegistroDataBase.getRegId()));
                        webSuscripcionesDataBase.setSusMail(webRegistroDataBase.getRegEMail());
                        webSuscripcionesDataBase.setSusIdFiscal(idFiscal);
                        webSuscripcionesDataBase.setSusNombre(nombre);
                        webSuscripcionesDataBase.setSusNombreEmpresa(nombreEmpresa);
                        webSuscripcionesDataBase.setSusTelefonoPais(telefonoPais);
                        webSuscripcionesDataBase.setSusTelefonoArea(telefonoArea);
                        webSuscripcionesDataBase.setSusTelefonoNumero(telefonoNumero);
                        webSuscripcionesDataBase.setSusPaisIp(paisIp);
                        webSuscripcionesDataBase.setSusPaisCodigo(paisSeleccionado);
                        webSuscripcionesDataBase.setSusAceptaCondiciones(aceptaCondiciones);
                        webSuscripcionesDataBase.setSusEstado("Pendiente");
                        webSuscripcionesDataBase.setSusComentario("Pendiente");
                        webSuscripcionesDataBase.setSusMedioPago(medioDePago);
                        webSuscripcionesDataBase.setSusIvaPorcentaje(ivaPorcentaje);
                        webSuscripcionesDataBase.setSusIvaImporte(ivaImporte);
                        webSuscripcionesDataBase.setSusTracking(tracking);
                        webSuscripcionesDataBase.write();
                    }
                    else
                        //registro existente, se realiza un update del mismo
                    {
                        // Update path: subscription 1 is read first so that fields not set below
                        // keep their stored values, including payment method, state and comment.
                        webSuscripcionesDataBase.setRegId(webRegistroDataBase.getRegId());
                        webSuscripcionesDataBase.setSusId(1);
                        webSuscripcionesDataBase.read();
                        webSuscripcionesDataBase.setSusMail(webRegistroDataBase.getRegEMail());
                        webSuscripcionesDataBase.setSusIdFiscal(idFiscal);
                        webSuscripcionesDataBase.setSusNombre(nombre);
                        webSuscripcionesDataBase.setSusNombreEmpresa(nombreEmpresa);
                        webSuscripcionesDataBase.setSusTelefonoPais(telefonoPais);
                        webSuscripcionesDataBase.setSusTelefonoArea(telefonoArea);
                        webSuscripcionesDataBase.setSusTelefonoNumero(telefonoNumero);
                        webSuscripcionesDataBase.setSusPaisIp(paisIp);
                        webSuscripcionesDataBase.setSusPaisCodigo(paisSeleccionado);
                        webSuscripcionesDataBase.setSusAceptaCondiciones(aceptaCondiciones);
                        webSuscripcionesDataBase.setSusIvaPorcentaje(ivaPorcentaje);
                        webSuscripcionesDataBase.setSusIvaImporte(ivaImporte);
                        webSuscripcionesDataBase.setSusTracking(tracking);
                        webSuscripcionesDataBase.update();
                    }

                    // The commit is reached only if every write above succeeded. Any exception
                    // jumps to a catch that rolls back this transaction.
                    dataBaseAccess.commitTransaction();

                    // The key joins RegId and SusId with '?'. For example, RegId 42 and SusId 2
                    // give "42?2".
                    key = webSuscripcionesDataBase.getRegId() + "?" + webSuscripcionesDataBase.getSusId();
                }

                return key;
            }
            catch (PersistenceException ex)
            {
                // Rollback is also called when the first branch fails, even though that branch
                // opened no transaction on dataBaseAccess.
                dataBaseAccess.rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                dataBaseAccess.rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion Operaciones Completar Suscripción Paso 1

        #region Operaciones Registro Gratuito
        /// <summary>
        /// Completa el registro en la tabla WEBREGISTRO y registra la prueba gratuita en la tabla WEBSUSCRIPCIONES.
        /// Asigna el RegId-SusMail del registro en el esquema correspondiente, crea las tablas en ese esquema
        /// y lo marca como asignado.
        /// No completa la suscripción de WEBREGISTRO (a través de RegFechaSuscripcion).
        /// La prueba gratuita está asociada a la suscripción 1 (SusMail = WEBREGISTRO.RegEmail).
        /// El producto/edición de prueba queda especificado en la tabla WEBREGISTRO.
        /// </summary>
        /// <param name="email">El eMail del usuario</param>
        /// <param name="containerSusProductoEdicionFuncion">El container de productos,
        /// ediciones y funciones asociadas a SusID = 1</param>
        /// <param name="esquemaAIgnorar">El nombre del esquema asociado a este WebRegistro antes
        /// de la recarga del registro</param>
        /// <returns>Devuelve true si el registro finalizó con éxito o false en caso contrario.</returns>
        private bool completarWebRegistro(string email, BusinessContainer<SusProductoEdicionFuncion> containerSusProductoEdicionFuncion, string esquemaAIgnorar, string estado)
        {
            // Declared outside the try so the catch blocks can check whether a schema had already
            // been recorded on it before undoing the assignment.
            WebRegistro webRegistro = null;
            bool esquemaFueAsignado = false;

            try
            {
                // The registration is looked up by email. asociarEsquemaLibre below fills in its
                // connection fields when a schema is claimed.
                webRegistro = readWebRegistroByEmail(email);

                //verificación de la asignación del esquema
                esquemaFueAsignado = asociarEsquemaLibre(webRegistro, containerSusProductoEdicionFuncion, esquemaAIgnorar);

                // When no schema could be claimed, nothing is written and the method returns false
                // without opening a transaction.
                if (esquemaFueAsignado)
                {
                    dataBaseAccess.beginTransaction();
                    // A registration still in "Registro" gets DiasPrueba days; any other state
                    // gets DiasGracia. For example, DiasPrueba = 15 gives a period of "15 D" and
                    // an end date of today + 15.
                    int diasTrial = webRegistro.Estado == "Registro" ? webRegistro.DiasPrueba : webRegistro.DiasGracia;
                    WebSuscripciones webSuscripcionTrial;
                    //registra la suscripción trial en la tabla WebSuscripciones
                    if (webRegistro.Estado == "Registro")
                    {
                        webSuscripcionTrial = new WebSuscripciones();
                        webSuscripcionTrial.RegId = webRegistro.Id;
                        webSuscripcionTrial.SusMail = email;
                        webSuscripcionTrial.SusFechaInicio = DateTime.Today;
                        // The regular period is stored as text: the day count, a space and "D".
                        webSuscripcionTrial.SusPeriodoRegular = diasTrial + " D";
                        webSuscripcionTrial.SusMedioPago = "Gratuita";
                        webSuscripcionTrial.SusEstado = "Prueba Gratuita";
                        webSuscripcionTrial.SusComentario = "Prueba Gratuita";
                    }
                    else
                    {
                        // For states other than "Registro", subscription 1 is expected to exist
                        // already. Only its start date and period are reset to start a new trial
                        // window.
                        webSuscripcionTrial = getInstance().readWebSuscripciones(webRegistro.Id, 1);
                        webSuscripcionTrial.SusFechaInicio = DateTime.Today;
                        webSuscripcionTrial.SusPeriodoRegular = diasTrial + " D";
                    }
                    // Every trial start appends one history row: the product and edition from the
                    // registration, a zero amount, UsuariosPrueba users, movement type "R" and
                    // movement state "C".
                    WebSuscripcionesHistorico susHist = new WebSuscripcionesHistorico();
                    susHist.RegId = webRegistro.Id;
                    susHist.SusProductoCodigo = webRegistro.Producto;
                    susHist.SusEdicionCodigo = webRegistro.Edicion;
                    susHist.SusProductoFechaDesde = DateTime.Today;
                    susHist.SusProductoFechaHasta = DateTime.Today.AddDays(diasTrial);
                    susHist.SusProductoFechaValor = DateTime.Today;
                    susHist.SusProductoCantidad = webRegistro.UsuariosPrueba;
                    susHist.SusProductoImporte = 0;
                    // The value "R" is attached to this history entry, together with the "C" state
                    // set on the next line.
                    susHist.SusProductoTipoMovimiento = "R";
                    susHist.SusProductoEstadoMovimiento = "C";
                    webSuscripcionTrial.SusHistoricos.Add(susHist);

                    //se actualiza WEBREGISTRO
                    if (webRegistro.Estado == "Registro")
                    {
                        // The registration moves from "Registro" to "Prueba" and a new
                        // subscription is written. Otherwise the existing subscription 1 is
                        // updated with the appended history row.
                        webRegistro.Estado = "Prueba";
                        updateWebRegistroInternal(webRegistro);
                        getInstance().writeWebSuscripcionesInternal(webSuscripcionTrial);
                    }
                    else
                    {
                        // The Internal variants are used inside the transaction opened above, so
                        // the registration update and the subscription writes commit together.
                        getInstance().updateWebSuscripcionesInternal(webSuscripcionTrial);
                    }
                    dataBaseAccess.commitTransaction();
                    // The CRM call depends on the estado argument, not on webRegistro.Estado,
                    // which was already changed to "Prueba" above. It runs after the commit, so a
                    // CRM failure still goes through the rollback and schema undo in the catch
                    // blocks.
                    if (estado == "Registro")
                    {
                        //integra la asignación con el CRM
                        integrarConCRMAsignacionEsquema(webRegistro);
                    }
                }
            }
            catch (PersistenceException ex)
            {
                dataBaseAccess.rollbackTransaction();
                // The schema undo runs only if asociarEsquemaLibre got as far as recording a
                // schema on the registration, so a failure before assignment leaves no schema to
                // release.
                if (webRegistro != null && webRegistro.HasEsquemaAsignado)
                {
                    deshacerAsignacionEsquema(webRegistro, dataBaseAccess);
                }
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                dataBaseAccess.rollbackTransaction();
                if (webRegistro != null && webRegistro.HasEsquemaAsignado)
                {
                    deshacerAsignacionEsquema(webRegistro, dataBaseAccess);
                }
                throw new OrathorException(ex.Message, ex);
            }

            // The result is true only when a schema was claimed and the trial rows were committed
            // without an exception.
            return esquemaFueAsignado;
        }

        /// <summary>
        /// Asocia el usuario a un esquema inactivo mediante el registro del RegId-SusMail, crea las tablas del usuario y lo
        /// marca como asignado.
        /// </summary>
        /// <param name="webRegistro">El webRegistro pendiente que no tiene ningún esquema asignado aún</param>
        /// <param name="containerSusProductoEdicionFuncion">Las funciones a las que se da permiso al rol de administrador</param>
        /// <param name="esquemaAIgnorar">El esquema que no debe asignarse</param>
        /// <returns>Devuelve true si se asignó un esquema.</returns>
        public bool asociarEsquemaLibre(WebRegistro webRegistro, BusinessContainer<SusProductoEdicionFuncion> containerSusProductoEdicionFuncion, string esquemaAIgnorar)
        {
            DataBaseAccess myDataBaseAccess = null;
            bool esquemaAsigando = false;
            // The first connection string names no schema. It connects to the server with the
            // configured server account so the schemas can be listed.
            string cadenaDeConexion = getMySqlConnectionString(Configuration.ServidorBdIpInterna, Conexion.MySqlPort, string.Empty,
                                                               Configuration.ServidorBdUsuario, Configuration.ServidorBdPassword);
            try
            {
                myDataBaseAccess = new DataBaseAccess(cadenaDeConexion);
                // The candidate list holds the schema names on the server that match
                // EsquemaNombrePrefijo.
                List<string> esquemasBControl = GenericQuerys.getEsquemasBControl(myDataBaseAccess, Configuration.EsquemaNombrePrefijo);
                myDataBaseAccess.switchConnection(0);
                // Dirty reads are enabled while reading the assigned schemas, so assignments that
                // concurrent registrations have not yet committed are also treated as taken.
                myDataBaseAccess.enableReadUncommited(true);
                WebRegistroDataBaseContainer webRegistroDBContainer = new WebRegistroDataBaseContainer(myDataBaseAccess);
                List<string> esquemasAsignados = webRegistroDBContainer.getEsquemasAsignados(Configuration.ServidorBdIpInterna, Configuration.EsquemaNombrePrefijo);
                //contenido de esquemasDisponibles es: esquemasBControl - esquemasAsignados
                myDataBaseAccess.enableReadUncommited(false);
                // Available equals candidates minus assigned minus esquemaAIgnorar. For example,
                // candidates {a, b, c}, assigned {a} and esquemaAIgnorar c leave {b}.
                List<string> esquemasDisponibles = new List<string>();
                foreach (string nombreEsquemaBControl in esquemasBControl)
                {
                    if (!esquemasAsignados.Contains(nombreEsquemaBControl) && nombreEsquemaBControl != esquemaAIgnorar)
                    {
                        esquemasDisponibles.Add(nombreEsquemaBControl);
                    }
                }
                // When nothing is free, support is emailed and false is returned. The finally
                // block still disposes the connection.
                if (esquemasDisponibles.Count == 0)
                {
                    //ERROR: no queda ningún esquema disponible. Enviar email al soporte
                    String message = "Información del usuario que intenta ingresar:\n\nUser: " + webRegistro.EMail;
                    EmailHelper.sendEmail(Configuration.SupportEmails, "Error en asignación de esquema: No quedan esquemas disponibles", message, true);
                    // Returning false here is how the caller learns that no schema was taken; no
                    // exception is thrown.
                    return false;
                }
                else
                {
                    //bloquear el SELECT previo al <insert>
                    //hacer una o más pasadas de bloqueo
                    int intentosMax = 0;
                    // Schemas are tried in list order until one is fully set up or the attempt
                    // limit is hit.
                    foreach (string esquemaElegido in esquemasDisponibles)
                    {
                        // This check is what stops the loop after a success, because
                        // esquemaAsigando is only set at the end of an iteration.
                        if (esquemaAsigando) //en un intento anterior, se asignó el esquema y se salió del bucle foreach
                        {
                            break;
                        }
                        // The counter is compared before it is incremented. Values 0 through 5
                        // pass, so at most six schemas are tried; on the seventh pass 6 > 5 breaks
                        // out.
                        if (intentosMax++ > 5)
                        {
                            //no más intentos
                            break;
                        }

                        // Each schema is opened with its own name as the user and a password
                        // derived by getEsquemaPassword from the schema name and the configured
                        // prefixes.
                        cadenaDeConexion = getMySqlConnectionString(Configuration.ServidorBdIpInterna, Conexion.MySqlPort, esquemaElegido,
                                                                    esquemaElegido, getEsquemaPassword(esquemaElegido, Configuration.EsquemaNombrePrefijo, Configuration.EsquemaPasswordPrefijo));

                        // Connection slot 0 of the same DataBaseAccess is repointed to the chosen
                        // schema, so every DataBase object created on it afterwards works inside
                        // that schema.
                        myDataBaseAccess.switchConnection(0, cadenaDeConexion);
                        NetConfiguracionesDataBase netConfDB = new NetConfiguracionesDataBase(myDataBaseAccess);

                        //bloqueo el SELECT previo al UPDATE
                        lock (objLock)
                        {
                            // The check-and-claim below runs under objLock, so threads sharing
                            // that lock object cannot both see RegId 0 in the same schema and
                            // claim it. Dirty reads also expose claims that other connections have
                            // not yet committed.
                            myDataBaseAccess.enableReadUncommited(true);
                            try
                            {
                                // readFirst returning false means the schema has no
                                // NetConfiguraciones row. The schema is reported to support and
                                // skipped.
                                if (!netConfDB.readFirst()) //el esquema no es el que elegí porque su tabla NetConfiguraciones está vacía
                                {
                                    String message = "La tabla NetConfiguraciones está vacía, intenta con el esquema siguiente sin asignar." +
                                        "\n\nIntento nro. " + intentosMax + " de 5." + (intentosMax == 5 ? "¡No se harán más intentos!" : "" )+
                                        "\nRegId: " + webRegistro.Id +
                                        "\nUsuario: " + webRegistro.EMail +
                                        "\n\nConexión: " + myDataBaseAccess.ConnectionString;
                                    EmailHelper.sendEmail(Configuration.SupportEmails, "Error en asignación de esquema: Tabla NetConfiguraciones vacía", message, true);
                                    continue;
                                }
                            }
                            catch (Exception tableEx)
                            {
                                //la tabla NetConfiguraciones no existe en el esquema actual
                                String message = "La tabla NetConfiguraciones no existe en el esquema, intenta con el esquema siguiente sin asignar." +
                                       "\n\nConexión: " + myDataBaseAccess.ConnectionString +
                                       "\n\nIntento nro. " + intentosMax + " de 5." + (intentosMax == 5 ? "¡No se harán más intentos!" : "") +
                                       "\nRegId: " + webRegistro.Id +
                                       "\nUsuario: " + webRegistro.EMail +
                                       "\n\nError: " + tableEx.Message +
                                       "\nStackTrace: " + tableEx.StackTrace;
                                EmailHelper.sendEmail(Configuration.SupportEmails, "Error en asignación de esquema: Tabla NetConfiguraciones no existe", message, true);
                                continue; //no volver a probar el mismo esquema
                            }
                            // A nonzero RegId means the schema already belongs to another
                            // registration, even though the control list did not show it as
                            // assigned.
                            if (netConfDB.getRegId() != 0) //esquema asignado a otro webRegistro
                            {
                                String message = "La tabla NetConfiguraciones del esquema que se intentó asignar está asociado a un WebRegistro, NetConfiguraciones.RegId = "+netConfDB.getRegId()+". Intenta con el esquema siguiente sin asignar." +
                                      "\n\nIntento nro. " + intentosMax + " de 5." + (intentosMax == 5 ? "¡No se harán más intentos!" : "") +
                                      "\nRegId: " + webRegistro.Id +
                                      "\nUsuario: " + webRegistro.EMail +
                                      "\n\nConexión: " + myDataBaseAccess.ConnectionString;
                                EmailHelper.sendEmail(Configuration.SupportEmails, "Error en asignación de esquema: NetConfiguraciones.RegId != 0", message, true);
                                continue;
                            }
                            EmpresasDataBaseContainer empDBC = new EmpresasDataBaseContainer(myDataBaseAccess);
                            ObrasDataBaseContainer obraDBC = new ObrasDataBaseContainer(myDataBaseAccess);
                            // The schema is claimable only if it has RegId 0 and no rows in
                            // Empresas or Obras. Data in either table means it was used before.
                            if (empDBC.countEmpresas() > 0 || obraDBC.countObras() > 0)
                            {
                                String message = "La tupla en NetConfiguraciones tiene RegId = 0, pero en Empresas u Obras se encontraron tuplas ingresadas. Intenta con el esquema siguiente sin asignar." +
                                     "\n\nIntento nro. " + intentosMax + " de 5." + (intentosMax == 5 ? "¡No se harán más intentos!" : "") +
                                     "\nRegId: " + webRegistro.Id +
                                     "\nUsuario: " + webRegistro.EMail +
                                     "\n\nConexión: " + myDataBaseAccess.ConnectionString;
                                EmailHelper.sendEmail(Configuration.SupportEmails, "Error en asignación de esquema: Esquema con tuplas ingresadas", message, true);
                                continue;
                            }
                            // Dirty reads are turned off before writing, so later reads in this
                            // connection see only committed data.
                            myDataBaseAccess.enableReadUncommited(false);

                            // el esquema estaba libre: se inserta el RegId
                            myDataBaseAccess.beginTransaction();

                            // This update is the actual claim. It stays inside a transaction that
                            // remains open after the lock is released and is committed only after
                            // the user, role and permission rows are also written.
                            netConfDB.setRegId(webRegistro.Id);
                            netConfDB.update();
                            // libera el candado de lectura sobre NetConfiguraciones
                        }

                        //otras preinserciones

                        #region INSERCIÓN DE LOS REGISTROS DE USUARIO
                        DataBaseAccess dbAccessIdioma = null;
                        string esquemaLibreIdiomaCodigo = string.Empty;
                        try
                        {
                            // A separate connection to the translation schema maps the
                            // registration's language to a supported one. It is disposed in the
                            // finally block whether or not the lookup succeeds.
                            dbAccessIdioma = new DataBaseAccess(Conexion.EsqTaduccionCadenaConexion);
                            IdiomaGenController idiomaController = new IdiomaGenController(dbAccessIdioma, commonAttributes);
                            // Any failure in the lookup, including an unsupported language, falls
                            // back to "en" in the catch below.
                            esquemaLibreIdiomaCodigo = idiomaController.getIdiomaRelacionado(webRegistro.Idioma);
                        }
                        catch
                        {
                            //el idioma del usuario no está soportado, se usa el idioma por defecto (inglés)
                            esquemaLibreIdiomaCodigo = "en";
                        }
                        finally
                        {
                            if(dbAccessIdioma != null)
                                dbAccessIdioma.Dispose();
                        }
                        

                        // Insertamos el registro de usuario en UsuarioSG sobre el esquema libre
                        UserSgDataBase userSgDB = new UserSgDataBase(myDataBaseAccess);
                        // The user's email becomes the login code in UsuarioSG of the claimed
                        // schema.
                        userSgDB.setUserCod(webRegistro.EMail);
                        userSgDB.setUserNom(webRegistro.Nombre);
                        // The registration password is stored encrypted with defaultEncrypter and
                        // its default key, not in plain text.
                        userSgDB.setUserPwd(defaultEncrypter.EncryptString(webRegistro.RegistroPassword, defaultEncrypter.getDefaultKey()));
                        userSgDB.setUserEstado(Constants.ESTADO_ACTIVO);
                        userSgDB.setUserNumeroRegistrosGrid(30);
                        userSgDB.setUserCargarDatosGrid("S");
                        userSgDB.setUserIdioma(esquemaLibreIdiomaCodigo);
                        // The user is linked to subscription 1, the same SusId used for the trial
                        // subscription.
                        userSgDB.setSusID(1);
                        // preferencias del usuario
                        userSgDB.setUserNumeroRegistrosGrid(20);
                        userSgDB.setUserNumeroRegistrosInformes(50);
                        userSgDB.setUserMenu("WEBOUTLOOK");
                        userSgDB.setUserEstilo("Estilo01");
                        userSgDB.setUserPaleta("Aleatorio");
                        userSgDB.setUserAnimacionEdicionTabTipo("NO");
                        userSgDB.setUserAnimacionEdicionTabTiempo(0);
                        userSgDB.setUserAnimacionListaEdicionTipo("FLIP");
                        userSgDB.setUserAnimacionListaEdicionTiempo(0.8M);
                        userSgDB.setUserAnimPanel("NO");
                        userSgDB.setUserAnimPanelTiempo(0);
                        userSgDB.setUserAnimSubPanel("BOUNCE");
                        userSgDB.setUserAnimSubPanelTiempo(0.8M);
                        userSgDB.setUserFormatoNumerico(".,");
                        userSgDB.setUserFormatoFecha("DD/MM/YYYY");

                        userSgDB.write();

                        SegRolesDataBase segRolDB = new SegRolesDataBase(myDataBaseAccess);
                        // An admin role is created in the new schema, and the next block links the
                        // new user to it as the default role ("S").
                        segRolDB.setSG_Codigo(Constants.ROL_ADMIN);
                        segRolDB.setSG_Denominacion("System Administrator");
                        segRolDB.write();

                        UserSgRolDataBase userSgRolDB = new UserSgRolDataBase(myDataBaseAccess);
                        userSgRolDB.setSG_UserCod(webRegistro.EMail);
                        userSgRolDB.setSG_RolCod(Constants.ROL_ADMIN);
                        userSgRolDB.setSG_Predeterminado("S");
                        userSgRolDB.write();

                        // The admin role gets one permission row per function in the container,
                        // using FuncionCodigo as the window code. An empty container leaves the
                        // role with no permissions.
                        foreach (SusProductoEdicionFuncion productoEdicionFuncion in containerSusProductoEdicionFuncion)
                        {
                            SegRolesPermisosDataBase segRolPermDB = new SegRolesPermisosDataBase(myDataBaseAccess);
                            segRolPermDB.setSGP_Rol(Constants.ROL_ADMIN);
                            segRolPermDB.setSGP_CodVentana(productoEdicionFuncion.FuncionCodigo);
                            segRolPermDB.write();
                        }

                        // This commit makes the claim and the user, role and permission rows
                        // permanent together. An exception before it reaches the outer catch,
                        // which rolls them back.
                        myDataBaseAccess.commitTransaction();
                        #endregion

                        // asigna la cadena de conexión sobre el WebRegistro
                        webRegistro.IPServidorBBDD = Configuration.ServidorBdIpInterna;
                        // The registration now points to the claimed schema.
                        // deshacerAsignacionEsquema relies on these fields to rebuild the schema's
                        // connection.
                        webRegistro.EsquemaNombre = esquemaElegido;
                        webRegistro.EsquemaPassword = getEsquemaPassword(esquemaElegido, Configuration.EsquemaNombrePrefijo, Configuration.EsquemaPasswordPrefijo);
                        //inserta los datos de prueba (asigna las tablas al esquema recién asignado)
                        try
                        {
                            // The master data is loaded on the connection already pointed at the
                            // claimed schema. It uses the registration's raw Idioma, not the
                            // mapped language code from above.
                            this.cargarDatosDePrueba(myDataBaseAccess, webRegistro.Idioma);
                            esquemaAsigando = true;
                        }
                        catch (Exception ex)
                        {
                            // If the data load fails, the claim is undone and support is emailed.
                            // The loop then moves on to the next schema, and esquemaAsigando stays
                            // false.
                            deshacerAsignacionEsquema(webRegistro, myDataBaseAccess);
                            EmailHelper.sendEmail(Configuration.SupportEmails, "Error en asignación de esquema: Carga inicial de datos", "Ocurrió un error en la carga inicial de datos sobre el esquema seleccionado. Intenta con el esquema siguiente sin asignar." +
                                "\n\nIntento nro. " + intentosMax + " de 5." + (intentosMax == 5 ? "¡No se harán más intentos!" : "") +
                                "\nRegId: " + webRegistro.Id +
                                "\nUsuario: " + webRegistro.EMail +
                                "\n\nConexión: " + myDataBaseAccess.ConnectionString +
                                "\n\nError: " + ex.Message +
                                "\nStackTrace: " + ex.StackTrace, true);
                        }
                    }

                    //registra la información en WebRegistro
                    if (esquemaAsigando)
                    {
                        // The registration row is updated with the schema fields only after a
                        // schema is fully loaded. If this fails, the schema is released and the
                        // error is rethrown into the outer catch.
                        try{
                            updateWebRegistro(webRegistro);
                        }
                        catch(Exception exFull) {
                            deshacerAsignacionEsquema(webRegistro, myDataBaseAccess);
                            EmailHelper.sendEmail(Configuration.SupportEmails, "Error en asignación de esquema: Actualización del WebRegistro con la información del esquema", "Ocurrió un error al ejecutar el <update> del WebRegistro luego de asignarle la información del esquema.\n\n" +
                            "WebRegistro.RegId = "+webRegistro.Id +
                            "\nWebRegistro.Email = "+webRegistro.EMail +
                            "\nWebRegistro.IPServidorBBDD = "+webRegistro.IPServidorBBDD+
                            "\nWebRegistro.EsquemaNombre = "+webRegistro.EsquemaNombre +
                            "\n\nConexión: " + myDataBaseAccess.ConnectionString +
                            "\n\nError: " + exFull.Message +
                            "\nStackTrace: " + exFull.StackTrace, true);
                            // The rethrow reaches the outer catch, which calls rollback and wraps
                            // the error as OrathorException.
                            throw exFull;
                        }
                    }
                }
            } //fin try
            catch (PersistenceException ex)
            {
                // Rolls back any transaction still open on this private connection, such as the
                // claim transaction when a write before the commit threw.
                myDataBaseAccess.rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                myDataBaseAccess.rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            finally
            {
                // The private connection opened at the top is disposed on every exit, including
                // the early return when no schema is free.
                if (myDataBaseAccess != null)
                    myDataBaseAccess.Dispose();
            }

            // Returns true only after a schema was claimed, loaded and saved on the registration.
            return esquemaAsigando;
        }

        /// <summary>
        /// Hace un reset del RegId del NetConfiguraciones.
        /// </summary>
        /// <param name="webRegistro">El WebRegistro cuyo esquema se libera</param>
        private void deshacerAsignacionEsquema(WebRegistro webRegistro, DataBaseAccess myDataBaseAccess)
        {
            // The current connection string is saved so the connection can be moved to the
            // registration's schema and then back.
            string connRegistroDeControl = myDataBaseAccess.ConnectionString;
            // The target is built from the registration's IP, schema name and schema password, so
            // those fields must already be set on webRegistro.
            string connOld = construirCadenaConexion(webRegistro);
            // The connection is switched only when the current one does not already point at the
            // registration's schema.
            if (connRegistroDeControl != connOld)
            {
                myDataBaseAccess.switchConnection(0, connOld);
            }
            NetConfiguracionesDataBaseContainer netConfDBCantainer = new NetConfiguracionesDataBaseContainer(myDataBaseAccess);
            // resetRegId clears the claim in NetConfiguraciones so the schema can be offered
            // again.
            netConfDBCantainer.resetRegId();
            // The cleanup SQL is read from the file named by ScriptDeleteUserSchema under
            // ScriptsPath and run as one statement batch on the schema connection.
            StreamReader sR = new StreamReader(Path.Combine(Configuration.ScriptsPath, Configuration.ScriptDeleteUserSchema));
            string query = sR.ReadToEnd();
            GenericQuerys.ejecutarSentencia(myDataBaseAccess, query);

            if (connRegistroDeControl != connOld)
            {
                // switchConnection(0) with no string returns slot 0 to its default connection.
                // This runs only when the method switched it above.
                myDataBaseAccess.switchConnection(0);
            }
        }

        /// <summary>
        /// Finaliza las suscripciones de los WebRegistros recibidos (es decir, ya no tienen asignado un esquema).
        /// </summary>
        /// <param name="webRegistrosACancelar">Los WebRegistros a los que se le cancelarán la suscripción</param>
        public void finalizarWebRegistros(BusinessContainer<WebRegistro> webRegistrosACancelar)
        {
            try
            {
                // All registrations are collected into one container and written with a single
                // update call, each with its state set to "Finalizado".
                WebRegistroDataBaseContainer regDBContainer = new WebRegistroDataBaseContainer(dataBaseAccess);
                foreach (WebRegistro webRegistro in webRegistrosACancelar)
                {
                    WebRegistroDataBase webRegistroDataBase = objectToObjectDataBase(webRegistro);
                    // Only the state is changed. The other fields come from the WebRegistro object
                    // as passed in.
                    webRegistroDataBase.setRegEstado("Finalizado");
                    regDBContainer.Add(webRegistroDataBase);
                }
                regDBContainer.update();
            }
            catch (PersistenceException ex)
            {
                // Rollback goes through getInstance() rather than the dataBaseAccess field used
                // for the update.
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds the MySQL connection string for a registration's own schema, where the schema
        /// name doubles as the user. A null registration gives an empty string.
        /// </summary>
        public string construirCadenaConexion(WebRegistro webRegistro)
        {
            string conn = string.Empty;
            if (webRegistro != null)
            {
                conn = getMySqlConnectionString(webRegistro.IPServidorBBDD, Conexion.MySqlPort, webRegistro.EsquemaNombre,
                                                       webRegistro.EsquemaNombre, webRegistro.EsquemaPassword);
            }
            return conn;
        }

        /// <summary>
        /// Verifica si en la BD apuntada en el Web.config, PropiedadesComunes, se registró con anterioridad el Id pasado como parámetro.
        /// </summary>
        /// <param name="regId">El Id que identifica al registro de control asociado al esquema referenciado en el Web.config</param>
        /// <returns>Devuelve true si en la tabla NetConfiguraciones se encuentra registrado el Id.</returns>
        public bool verificarRegId(long regId)
        {
            try
            {
                // This reads the NetConfiguraciones of whatever schema the controller's
                // dataBaseAccess points to.
                NetConfiguracionesDataBase netConfiguracionesDataBase = new NetConfiguracionesDataBase(dataBaseAccess);
                if (!netConfiguracionesDataBase.readFirst())
                {
                    return false;
                }
                // An empty NetConfiguraciones table returns false above. Otherwise the result is
                // true only when the stored RegId equals regId exactly.
                return netConfiguracionesDataBase.getRegId() == regId;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Actualiza en GetResponse la contraseña y el país de los contactos de los registros de tipo Registro y tipo Prueba.
        /// </summary>
        public void fromBControlTrialToGetResponse()
        {
            try
            {
                // Each entry holds four strings in this order: email, password, country, language.
                // The sync loop below reads them by index.
                List<string[]> emailAndPass = new List<string[]>();

                // The registrations returned here are filtered by state below. Only "Registro" and
                // "Prueba" are synced; every other state is skipped.
                BusinessContainer<WebRegistro> wrc = this.readWebRegistro(string.Empty, 0);

                string eIdioma;
                foreach (WebRegistro wr in wrc)
                {
                    // Users still in "Registro" have no schema yet, so the password and language
                    // come from the registration itself.
                    if (wr.Estado == "Registro")
                    {
                        eIdioma = getInstance().getIdiomaRelacionadoToTranslate(wr.Idioma);
                        emailAndPass.Add(new string[]{ wr.EMail, wr.RegistroPassword, wr.Pais, eIdioma});
                    } 
                    else if (wr.Estado == "Prueba")
                    {
                        // Trial users have their own schema, so a temporary connection built from
                        // the registration's fields reads the user's current password and language
                        // there.
                        DataBaseAccess daesquemaIndividual = new DataBaseAccess(construirCadenaConexion(wr));
                        UsuarioController usuarioController = new UsuarioController(daesquemaIndividual, commonAttributes);
                        UsuarioBCtl usuario = usuarioController.readUsuarioBCtl(wr.EMail);
                        if (usuario != null)
                        {
                            // A trial registration whose schema has no matching user is left out
                            // of the sync.
                            emailAndPass.Add(new string[] { wr.EMail, usuario.Password, wr.Pais, usuario.Idioma });
                        }
                        daesquemaIndividual.Dispose();
                    }
                }

                IdiomaMarketing imar;
                foreach (string[] userdata in emailAndPass)
                {
                    // The config type name comes from the ConfigGetResponse enum value. The
                    // returned Valor is used as the GetResponse campaign for that language.
                    imar = getInstance().readIdiomaMarketingEsqTraduccion(userdata[3], 0,
                                                ((Core.Comunes.IdiomaMarketing.TiposConfig)
                                                            (int)Core.Comunes.IdiomaMarketing.TiposConfig.ConfigGetResponse).ToString(), 1);
                    // Custom fields are set only for contacts already in the campaign. Contacts
                    // are never created here.
                    if (GetResponseHelper.ExistsContactInCampaign(Configuration.GetResponseApiKey, userdata[0], imar.Valor))
                    {
                        List<string[]> custom = new List<string[]>();
                        // Two custom fields are sent: "password" and "bccountry", taken from
                        // entries 1 and 2 of the tuple.
                        custom.Add(new string[]{"password", userdata[1]});
                        custom.Add(new string[]{"bccountry", userdata[2]});
                        GetResponseHelper.SetContactCustoms(Configuration.GetResponseApiKey, userdata[0], imar.Valor, custom);
                    }
                }

            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Carga los datos de prueba del sistema (datos de las tablas maestras).
        /// </summary>
        /// <param name="userDataBaseAccess">Objeto necesario para realizar operaciones en base de datos.</param>
        private void cargarDatosDePrueba(DataBaseAccess userDataBaseAccess, string codIdioma)
        {
            DirectoryInfo localizationFolder = null;
            // The data folder is the language code in upper case under ScriptsPath, with "EN" as
            // fallback. If neither folder exists, nothing is loaded and no error is raised.
            if (Directory.Exists(Path.Combine(Configuration.ScriptsPath, codIdioma.ToUpper())))
                localizationFolder = new DirectoryInfo(Path.Combine(Configuration.ScriptsPath, codIdioma.ToUpper()));
            else if (Directory.Exists(Path.Combine(Configuration.ScriptsPath, "EN")))
                localizationFolder = new DirectoryInfo(Path.Combine(Configuration.ScriptsPath, "EN"));

            if (localizationFolder != null)
            {
                // Only .csv files are loaded. A folder with none leaves the schema untouched.
                FileInfo[] fileList = localizationFolder.GetFiles("*.csv");
                if (fileList.Length > 0)
                {
                    //realizo una importación sólo si hay archivos .csv
                    //instancio cada archivo y lo importo
                    try
                    {
                        
                        // Foreign key checks are turned off before loading, so the CSV files can
                        // be loaded in any order. Both the success path and the failure path turn
                        // them back on.
                        userDataBaseAccess.executeUpdate("SET FOREIGN_KEY_CHECKS = 0;", false);
                        userDataBaseAccess.beginTransaction();
                        foreach (FileInfo file in fileList)
                        {
                            // Backslashes are turned into forward slashes so the path works inside
                            // the MySQL string literal.
                            String filePath = file.FullName.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                            // Each file's name without extension is the target table. For example,
                            // a file named X.csv loads into table X.
                            String tableName = Path.GetFileNameWithoutExtension(file.Name);
                            // Single quotes in the path are doubled and backticks in the table
                            // name are doubled, so the names fit inside their quoting. Each file
                            // has ';' separators, '"'-enclosed fields and CRLF line ends, and its
                            // first line is skipped as a header.
                            userDataBaseAccess.executeUpdate("LOAD DATA LOCAL INFILE '" + filePath.Replace("'", "''") + "' " +
                                "INTO TABLE `" + tableName.Replace("`", "``") + "` " +
                                "FIELDS TERMINATED BY ';' ENCLOSED BY '\"' " +
                                "LINES TERMINATED BY '\r\n' " +
                                "IGNORE 1 LINES;"); //hay que utilizar la propiedad AllowLoadLocalInfile=true

                        }
                        // All files are committed together. If any one fails, the catch rolls back
                        // the whole load and rethrows.
                        userDataBaseAccess.commitTransaction();
                        userDataBaseAccess.executeUpdate("SET FOREIGN_KEY_CHECKS = 1;", false);
                    }
                    catch (Exception ex)
                    {
                        // After rolling back, foreign key checks are restored before the exception
                        // is rethrown to asociarEsquemaLibre, which then releases the schema.
                        userDataBaseAccess.rollbackTransaction();
                        userDataBaseAccess.executeUpdate("SET FOREIGN_KEY_CHECKS = 1;", false);
                        throw ex;
                    }
                }
            }
        }
        #endregion Operaciones Registro Gratuito

        #region WebRegistroUsuario
        public WebRegistroUsuarios createWebRegistroUsuarios()
        {
            // Creates an empty WebRegistroUsuarios object; no database access happens here.
            return new WebRegistroUsuarios();
        }

        /// <summary>
        /// Checks WEBREGISTROUSUARIOS for a row with this email. Any failure comes back as
        /// OrathorException.
        /// </summary>
        public bool existsWebRegistroUsuarios(string usuarioEMail)
        {
            try
            {
                WebRegistroUsuariosDataBase webRegistroUsuariosDataBase = new WebRegistroUsuariosDataBase(dataBaseAccess);
                webRegistroUsuariosDataBase.setUsrEMail(usuarioEMail);
                return webRegistroUsuariosDataBase.exists();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns the result of readByApiKey, which getApiKeyBrickControl uses to check that a
        /// newly generated key is not already taken.
        /// </summary>
        public bool existsWebRegistroUsuariosApikey(string apiKey)
        {
            try
            {
                WebRegistroUsuariosDataBase webRegistroUsuariosDataBase = new WebRegistroUsuariosDataBase(dataBaseAccess);
                webRegistroUsuariosDataBase.setApiKey(apiKey);
                return webRegistroUsuariosDataBase.readByApiKey();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns null when no row exists for the email; otherwise it maps the database row to a
        /// WebRegistroUsuarios object.
        /// </summary>
        public WebRegistroUsuarios readWebRegistroUsuarios(string usuarioEMail)
        {
            try
            {
                WebRegistroUsuariosDataBase webRegistroUsuariosDataBase = new WebRegistroUsuariosDataBase(dataBaseAccess);
                webRegistroUsuariosDataBase.setUsrEMail(usuarioEMail);
                if (!webRegistroUsuariosDataBase.read())
                {
                    return null;
                }
                WebRegistroUsuarios webRegistroUsuarios = objectDataBaseToObject(webRegistroUsuariosDataBase);
                return webRegistroUsuarios;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns the user's API key, creating and saving one the first time. If no row exists for
        /// the email, the null result of readWebRegistroUsuarios makes the property access throw,
        /// and the caller receives an OrathorException.
        /// </summary>
        public string getApiKeyBrickControl(string usuarioEmail)
        {
            string newRandom = "";
            try
            {
                WebRegistroUsuarios webRegistroUsuarios = readWebRegistroUsuarios(usuarioEmail);
                // A stored key of length 0 or 1 counts as missing and is replaced. Any longer key
                // is returned unchanged.
                if (webRegistroUsuarios.ApiKey.Length <= 1)
                {
                    // New 32-character keys are generated until one is found that no other row
                    // uses. It is then saved with updateWebRegistroUsuarios.
                    do
                    {
                        newRandom = RandomString(32);
                    } while (existsWebRegistroUsuariosApikey(newRandom));
                    webRegistroUsuarios.ApiKey = newRandom;
                    updateWebRegistroUsuarios(webRegistroUsuarios);
                }
                else
                {
                    newRandom = webRegistroUsuarios.ApiKey;
                }
                return newRandom;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Builds a string of size characters drawn from lowercase letters and digits, using the
        /// cryptographic RandomNumberGenerator.
        /// </summary>
        private string RandomString(int size)
        {
            // The alphabet has 36 symbols: 'a' to 'z' at indices 0 to 25 and '0' to '9' at 26 to
            // 35.
            string chars = "abcdefghijklmnopqrstuvwxyz0123456789";
            char[] buffer = new char[size];

            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                byte[] data = new byte[4];
                for (int i = 0; i < size; i++)
                {
                    random.GetBytes(data);
                    // Four fresh random bytes become an unsigned 32-bit number, which is reduced
                    // modulo 36 to pick a symbol. For example, 100 % 36 = 28 selects '2'.
                    buffer[i] = chars[(int)(BitConverter.ToUInt32(data, 0) % (uint)chars.Length)];
                }
            }
            return new string(buffer);
        }
        #endregion WebRegistroUsuario

    }
}
