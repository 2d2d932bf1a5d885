/*
 * When a free-trial registration is renewed, moves the CRM account from the previous registration
 * id to the new one and adds a renewal note to the account and to its principal contact. If a
 * usable phone is found, it also creates or refreshes an outgoing call activity. All CRM writes
 * share one transaction on a connection opened with an internal CRM login. Any exception rolls
 * that transaction back, disposes the connection and is mailed to the support addresses through
 * reportarErrorAlIntegrar, so nothing propagates to the caller.
 */
using System;
using System.Web.Security;
using VelvoRia.Config;
using VelvoRia.Core.CRM;
using VelvoRia.Core.Util;

namespace VelvoRia.Core.WebVentas
{
    internal partial class WebRegistroController : BaseController
    {

        public enum AccessType { UserPass, ApiKey }

        private static readonly Object objLock = new Object();

        #region Integración con CRM

        /// <summary>
        /// The single object parameter must be an object[] whose element 0 converts to the previous
        /// registration id and whose element 1 is the WebRegistro. Any other shape throws inside
        /// the try and is only reported by email; a non-WebRegistro element 1 becomes null through
        /// "as" and fails at webRegistro.EMail.
        /// </summary>
        private void integrarConCRMRenovarRegistroHilo(object regIdPrevioAndWebRegObj)
        {
            // These three are declared outside the try so the catch can roll back the connection
            // and name the user, even when the failure happened before they were all assigned.
            long regIdPrevio = 0;
            WebRegistro webRegistro = null;
            Persistence.Access.DataBaseAccess crmDataBaseAccess = null;
            try
            {
                regIdPrevio = Convert.ToInt64(((object[])regIdPrevioAndWebRegObj)[0]);
                webRegistro = ((object[])regIdPrevioAndWebRegObj)[1] as WebRegistro;
                crmDataBaseAccess = new Persistence.Access.DataBaseAccess(loginInternalCRM());
                CRMCuentasController crmCuentasController = new CRMCuentasController(crmDataBaseAccess, commonAttributes);
                CRMContactosController crmContactosController = new CRMContactosController(crmDataBaseAccess, commonAttributes);
                CRMActividadController crmActividadController = new CRMActividadController(crmDataBaseAccess, commonAttributes);
                // Converts server local time to the Windows "Romance Standard Time" zone, so every
                // note date and activity time below uses that zone's wall clock whatever the
                // server's own zone is.
                DateTime ahoraEnEspana = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(DateTime.Now, TimeZoneInfo.Local.Id, "Romance Standard Time");

                // The transaction is opened before the first read, so account, contact and
                // activity changes are committed or rolled back together.
                crmDataBaseAccess.beginTransaction();

                // The account is matched by the previous registration id, stored as its external
                // code, together with the email. A null result skips the notes, the phone search
                // and the call.
                CrmCuentas crmCuenta = crmCuentasController.readCrmCuentaByCodExterno(Convert.ToString(regIdPrevio), webRegistro.EMail);
                if (crmCuenta != null)
                {
                    // Re-pointing the external code to the new registration id lets a later
                    // renewal find the account again through the id it will then pass as previous.
                    crmCuenta.CodigoExterno = Convert.ToString(webRegistro.Id);
                    crmCuenta.Notas.Add(new CrmCuentasNotas()
                    {
                        IdCuenta = crmCuenta.Codigo,
                        Fecha = ahoraEnEspana,
                        Nota = "Renovación de Prueba Gratuita",
                        Usuario = Configuration.CrmUsuarioAccesoCRM,
                        PersistenceState = PersistenceStateEnum.New
                    });
                    crmCuentasController.updateCrmCuentasInternal(crmCuenta);
                }
                CrmContacto principalContacto = null;
                // The principal contact is only looked up when an account exists, so no account
                // also means no contact note.
                CrmCuentasContactos principalCuentaContacto = crmCuenta != null ? crmCuentasController.readCrmCuentaContactoPrincipal(crmCuenta.Codigo) : null;
                if (principalCuentaContacto != null)
                {
                    principalContacto = crmContactosController.readCrmContactoSimple(principalCuentaContacto.IdContacto);
                    if (principalContacto != null)
                    {
                        principalContacto.Notas.Add(new CrmContactosNotas()
                        {
                            IdContacto = principalContacto.Codigo,
                            Fecha = ahoraEnEspana,
                            Nota = "Renovación de Prueba Gratuita",
                            Usuario = Configuration.CrmUsuarioAccesoCRM,
                            PersistenceState = PersistenceStateEnum.New
                        });
                        crmContactosController.updateCrmContactoInternal(principalContacto);
                    }
                }

                // Phones are tried in this order: account Telefono, account Telefono2, contact
                // Telefono, contact TelMovil. A value counts only if something remains after
                // removing spaces, so with Telefono "   " and Telefono2 "912 000" the result is
                // "912 000", kept with its spaces.
                string telDefinitivo = string.Empty;
                if (crmCuenta != null)
                {
                    if (!string.IsNullOrEmpty(crmCuenta.Telefono) && crmCuenta.Telefono.Replace(" ", string.Empty) != string.Empty)
                        telDefinitivo = crmCuenta.Telefono;
                    if (string.IsNullOrEmpty(telDefinitivo) && !string.IsNullOrEmpty(crmCuenta.Telefono2) && crmCuenta.Telefono2.Replace(" ", string.Empty) != string.Empty)
                        telDefinitivo = crmCuenta.Telefono2;
                }
                // The contact's numbers are consulted only when neither account phone was usable.
                if (principalContacto != null && string.IsNullOrEmpty(telDefinitivo))
                {
                    if (!string.IsNullOrEmpty(principalContacto.Telefono) && principalContacto.Telefono.Replace(" ", string.Empty) != string.Empty)
                        telDefinitivo = principalContacto.Telefono;
                    if (string.IsNullOrEmpty(telDefinitivo) && !string.IsNullOrEmpty(principalContacto.TelMovil) && principalContacto.TelMovil.Replace(" ", string.Empty) != string.Empty)
                        telDefinitivo = principalContacto.TelMovil;
                }
                // A call is scheduled only for a known account with some usable phone, and the
                // activity below stores that chosen phone, whether it came from the account or
                // from the contact.
                if (crmCuenta != null && !string.IsNullOrEmpty(telDefinitivo))
                {
                    BusinessContainer<CRMActividad> actividades = crmActividadController.readCRMActividadByCuentaInternal(crmCuenta.Codigo);
                    CRMActividad crmActividad;
                    // An existing activity is reused only when the account has exactly one. With
                    // none or with two or more, a fresh call activity is created and the existing
                    // ones are left untouched.
                    if (actividades.Count == 0 || actividades.Count > 1)
                    {
                        crmActividad = new CRMActividad();
                        crmActividad.Descripcion = "Llamar (Renovación de Prueba Gratuita) " + crmCuenta.Nombre;
                        crmActividad.TipoActividad = "LLA"; //Llamada
                        crmActividad.Asignada = Configuration.CrmUsuarioAsignado;
                        crmActividad.FechaInicio = ahoraEnEspana.Date;
                        // Hour and minute are stored as two-digit strings, so 9:05 gives "09" and
                        // "05". The end fields copy the start, making the call a single point in
                        // time.
                        crmActividad.HoraInicio = ahoraEnEspana.Hour.ToString("00");
                        crmActividad.MinutoInicio = ahoraEnEspana.Minute.ToString("00");
                        crmActividad.FechaFin = crmActividad.FechaInicio;
                        crmActividad.HoraFin = crmActividad.HoraInicio;
                        crmActividad.MinutoFin = crmActividad.MinutoInicio;
                        // Zero is stored as the contact id when the account has no readable
                        // principal contact.
                        crmActividad.IdContacto = principalContacto != null ? principalContacto.Codigo : 0;
                        crmActividad.Sentido = "SAL"; //Saliente
                        crmActividad.TipoRelacion = "CUE"; //Cuenta
                        crmActividad.IdCuenta = crmCuenta.Codigo;
                        crmActividad.FechaAlta = ahoraEnEspana;
                        crmActividad.Usuario = Configuration.CrmUsuarioAccesoCRM;
                        crmActividad.Prioridad = Configuration.CrmActividadesNuevaPrioridad;
                        crmActividad.Estado = Configuration.CrmActividadesNuevaEstado;
                        crmActividad.Telefono = telDefinitivo;
                        crmActividad.Notas = new BusinessContainer<CRMActividadNota>();
                        crmActividad.Notas.Add(new CRMActividadNota()
                        {
                            Fecha = ahoraEnEspana,
                            Nota = "Renovación de Prueba Gratuita",
                            Usuario = Configuration.CrmUsuarioAccesoCRM,
                            PersistenceState = PersistenceStateEnum.New
                        });
                        crmActividadController.writeCRMActividadInternal(crmActividad);
                    }
                    else
                    {
                        // The reused activity gets new description, dates, user, phone and a note.
                        // Priority and state are set to the literals "00" and "PROC" rather than
                        // the configured new-activity values. Its type, assignee, direction and
                        // contact keep whatever they already held.
                        crmActividad = actividades[0];
                        crmActividad.Descripcion = "Llamar (Renovación de Prueba Gratuita) " + crmCuenta.Nombre;
                        crmActividad.FechaInicio = ahoraEnEspana.Date;
                        crmActividad.HoraInicio = ahoraEnEspana.Hour.ToString("00");
                        crmActividad.MinutoInicio = ahoraEnEspana.Minute.ToString("00");
                        crmActividad.FechaFin = crmActividad.FechaInicio;
                        crmActividad.HoraFin = crmActividad.HoraInicio;
                        crmActividad.MinutoFin = crmActividad.MinutoInicio;
                        crmActividad.FechaAlta = ahoraEnEspana;
                        crmActividad.Usuario = Configuration.CrmUsuarioAccesoCRM;
                        crmActividad.Prioridad = "00";
                        crmActividad.Estado = "PROC";
                        crmActividad.Telefono = telDefinitivo;
                        // This note carries the existing activity's id, whereas the note on a new
                        // activity is added without one before writeCRMActividadInternal saves it.
                        crmActividad.Notas.Add(new CRMActividadNota()
                        {
                            IdActividad = crmActividad.IdActividad,
                            Fecha = ahoraEnEspana,
                            Nota = "Renovación de Prueba Gratuita",
                            Usuario = Configuration.CrmUsuarioAccesoCRM,
                            PersistenceState = PersistenceStateEnum.New
                        });
                        crmActividadController.updateCRMActividadInternal(crmActividad);
                    }
                }

                // Commit happens only after every step above succeeded. An exception from commit
                // itself still lands in the catch, which rolls back and disposes.
                crmDataBaseAccess.commitTransaction();
                crmDataBaseAccess.Dispose();
            }
            catch (Exception ex)
            {
                // The connection is still null when unpacking the argument, the internal login or
                // the DataBaseAccess constructor threw, so there is nothing to roll back.
                if (crmDataBaseAccess != null)
                {
                    crmDataBaseAccess.rollbackTransaction();
                    crmDataBaseAccess.Dispose();
                }
                // "Renovación de Prueba" becomes the process name in the email subject.
                reportarErrorAlIntegrar(webRegistro, ex, "Renovación de Prueba");
            }
        }

        /// <summary>
        /// Sends the failure to Configuration.SupportEmails with the process name in the subject.
        /// The body holds the user's email when known, then the exception message and stack trace.
        /// </summary>
        private void reportarErrorAlIntegrar(WebRegistro webRegistro, Exception exception, string proceso)
        {
            // Any failure while building or sending the email is swallowed, so reporting never
            // throws out of the caller's catch block.
            try
            {
                // Only one level of InnerException is appended; deeper nested exceptions do not
                // appear in the email.
                string bodyErrorIntegrarCRM = exception.Message + "\n\n" + exception.StackTrace;
                if (exception.InnerException != null)
                    bodyErrorIntegrarCRM += "\n\n" + exception.InnerException.Message + "\n\n" + exception.InnerException.StackTrace;
                EmailHelper.sendEmail(Configuration.SupportEmails, "Error en Integración con CRM (" + proceso + ")",
                    (webRegistro != null ? "Información del usuario que inició sesión:\n\nUser: " + webRegistro.EMail + "\n\n" : "WebRegistro is Null") +
                    "Información de la excepción:\n\n" + bodyErrorIntegrarCRM, true);
            }
            catch { }
        }

        #endregion
    }
}
