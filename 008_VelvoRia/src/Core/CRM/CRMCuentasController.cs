/*
 * Business-layer controller for CRM accounts and their lookup catalogues, converting between
 * persistence row objects and domain objects and wrapping failures as OrathorException. Saving an
 * account starts at processSaveCrmCuentas, which picks update or insert by existence. The save
 * then validates, stores postal codes and writes the account row and its child collections between
 * one beginTransaction and commitTransaction obtained through getInstance(). After the commit it
 * resets persistence states, optionally notifies the business-call service and re-reads the full
 * account. The process methods return BusinessResult or BusinessReadResult objects with translated
 * messages instead of throwing.
 */
namespace VelvoRia.Core.CRM
{
    /// <summary>
    /// Holds no fields of its own: dataBaseAccess, commonAttributes and getInstance() come from
    /// BaseController, and every method builds fresh persistence objects per call. Methods named
    /// ...Internal neither begin nor commit a transaction. When they are reached from
    /// writeCrmCuentas, updateCrmCuentas or deleteCrmCuentas, they run between that method's begin
    /// and commit. The later sections handle classes, sub-classes, account types, contact links and
    /// associated accounts, using the same mapping and transaction pattern.
    /// </summary>
    internal class CRMCuentasController : VelvoRia.Core.Util.BaseController
    {
        /// <summary>
        /// Passes both collaborators to BaseController. Every persistence object created later
        /// receives this same dataBaseAccess, and the translator and user code used in failure
        /// results come from commonAttributes.
        /// </summary>
        public CRMCuentasController(VelvoRia.Persistence.Access.DataBaseAccess dataBaseAccess, VelvoRia.Core.Instances.CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {            
        }

        /// <summary>
        /// Crea un Objeto Cuenta
        /// </summary>
        /// <returns></returns>
        public VelvoRia.Core.CRM.CrmCuentas createCrmCuentas()
        {
            // Only constructs an unsaved domain object; no database access happens, and its code
            // stays at whatever the CrmCuentas constructor sets until processWriteCrmCuentas
            // assigns the next id.
            VelvoRia.Core.CRM.CrmCuentas cuenta = new VelvoRia.Core.CRM.CrmCuentas();

            return cuenta;
        }

        /// <summary>
        /// Comprueba si la Cuenta existe en el sistema
        /// </summary>
        /// <param name="codigo">codigo de la cuenta</param>
        /// <returns></returns>
        public bool existeCrmCuentas(long codigo)
        {
            try
            {
                // processSaveCrmCuentas relies on this answer to choose between update and insert,
                // and lockCrmCuentas relies on it to tell a missing row from a locked one.
                VelvoRia.Persistence.CRM.CrmCuentasDataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasDataBase(dataBaseAccess);

                cuentaDataBase.setidcuenta(codigo);

                return cuentaDataBase.exists();
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                // PersistenceException is wrapped with its own message and kept as inner
                // exception, so callers of this controller handle one exception type,
                // OrathorException, whatever the layer that failed.
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                // Any other failure, including one raised while building the persistence object,
                // is wrapped the same way; this two-catch pattern repeats throughout the
                // controller.
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee una Cuenta del sistema y retorna el resultado del proceso
        /// </summary>
        /// <param name="idAccount">codigo de la cuenta</param>
        /// <returns></returns>
        public VelvoRia.Utils.BusinessReadResult<VelvoRia.Core.CRM.CrmCuentas> processReadCrmCuentas(long idAccount)
        {
            // Declared without a value because both paths assign it: the new result in the try
            // block or the failure result built in the catch.
            VelvoRia.Utils.BusinessReadResult<VelvoRia.Core.CRM.CrmCuentas> businessReadResult;

            try
            {
                // readCrmCuentas gives null for an unknown code and throws OrathorException on
                // database errors; both outcomes are handled below without the exception leaving
                // this method.
                VelvoRia.Core.CRM.CrmCuentas objCrmAccount = readCrmCuentas(idAccount);

                businessReadResult = new VelvoRia.Utils.BusinessReadResult<VelvoRia.Core.CRM.CrmCuentas>();
                // For an unknown code the result comes back with no objects, and Count and
                // IsSuccess keep whatever a new BusinessReadResult starts with; a found account
                // gives Count 1 and exactly one object.
                if (objCrmAccount != null)
                {
                    businessReadResult.Count = 1;
                    businessReadResult.Objects.Add(objCrmAccount);
                    businessReadResult.IsSuccess = true;
                }
            }
            catch (System.Exception exception)
            {
                // Every exception, including the OrathorException rethrown by readCrmCuentas, is
                // turned into a failure result carrying the translated message, the current user
                // code, the connection string and the exception, so errors reach the caller as
                // data.
                businessReadResult = VelvoRia.Utils.BusinessResultHelper<VelvoRia.Core.CRM.CrmCuentas>.GetBusinessReadResult(commonAttributes.Translator.Translate("La cuenta no se pudo leer, ocurrió un error interno"),
                                                                                                                              commonAttributes.UserCode,
                                                                                                                              dataBaseAccess.ConnectionString,
                                                                                                                              exception);
            }

            return businessReadResult;
        }

        /// <summary>
        /// Lee una Cuenta del sistema
        /// </summary>
        /// <param name="codigo">codigo de la cuenta</param>
        /// <returns></returns>
        public VelvoRia.Core.CRM.CrmCuentas readCrmCuentas(long codigo)
        {
            try
            {
                // The read path sets the key, lets read() load the row, maps it and then attaches
                // the children; read() returning false means no row for that code and leads to
                // null rather than an exception.
                VelvoRia.Persistence.CRM.CrmCuentasDataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasDataBase(dataBaseAccess);

                cuentaDataBase.setidcuenta(codigo);

                if (!cuentaDataBase.read())
                {
                    return null;
                }

                // objectDataBaseToObject fills the scalar fields and marks the object Original.
                // readExternalAttributes, called just before returning, then replaces the invoice
                // and delivery postal fields and the type description with values looked up from
                // their ids.
                VelvoRia.Core.CRM.CrmCuentas cuenta = objectDataBaseToObject(cuentaDataBase);

                // Notes come back with each author's display name resolved, and contacts with the
                // contact's own phone, mail and position copied in; both helpers build new
                // containers.
                cuenta.Notas = readNotasByCuenta(codigo);
                cuenta.Contactos = readContactosByCuenta(codigo);
                // The files of one account are kept together and split by type: the value "Imagen"
                // fills Imagenes and "Otros" fills Archivos, so a file stored under any other type
                // is in neither collection.
                cuenta.Imagenes = getInstance().readCrmCuentaArchivoByCodigoAndTipo(codigo, "Imagen");
                cuenta.Archivos = getInstance().readCrmCuentaArchivoByCodigoAndTipo(codigo, "Otros");
                
                //Lectura de Atributos Externos
                readExternalAttributes(cuenta);

                return cuenta;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee solo los valores principales de una cuenta sin leer los contactos y las notas asociados a la misma
        /// </summary>
        /// <param name="codigo"></param>
        /// <returns></returns>
        public VelvoRia.Core.CRM.CrmCuentas readCrmCuentasBase(long codigo)
        {
            try
            {
                // Same lookup as readCrmCuentas but it stops after the scalar fields and external
                // attributes, so Notas, Contactos, Imagenes and Archivos stay as a new CrmCuentas
                // sets them. readExternalAttributesCuenta uses this lighter read for every contact
                // link it decorates.
                VelvoRia.Persistence.CRM.CrmCuentasDataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasDataBase(dataBaseAccess);

                cuentaDataBase.setidcuenta(codigo);

                if (!cuentaDataBase.read())
                {
                    return null;
                }

                VelvoRia.Core.CRM.CrmCuentas cuenta = objectDataBaseToObject(cuentaDataBase);

                //Lectura de Atributos Externos
                readExternalAttributes(cuenta);

                return cuenta;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Looks an account up by code and description together. The code is a string, so an empty
        /// value or one that long.Parse rejects, such as "A12", throws FormatException, which the
        /// last catch wraps as OrathorException. No child collections are read.
        /// </summary>
        public VelvoRia.Core.CRM.CrmCuentas readCrmCuentasByCodeDesc(string code, string description)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasDataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasDataBase(dataBaseAccess);
                cuentaDataBase.setidcuenta(long.Parse(code));

                // readByDesc receives the description while the key set just above is also on the
                // row object; a false result means no matching row and yields null.
                if (!cuentaDataBase.readByDesc(description))
                {
                    return null;
                }

                VelvoRia.Core.CRM.CrmCuentas cuenta = objectDataBaseToObject(cuentaDataBase);

                //Lectura de Atributos Externos
                readExternalAttributes(cuenta);

                return cuenta;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee una Cuenta del sistema
        /// </summary>
        /// <param name="AccountManualCode"></param>
        /// <returns></returns>
        public VelvoRia.Utils.BusinessReadResult<CrmCuentas> processReadCrmCuentasByManualCode(string AccountManualCode)
        {
            VelvoRia.Utils.BusinessReadResult<CrmCuentas> businessReadResult;

            try
            {
                // Resolves the manual code to the internal numeric id first, then reuses
                // processReadCrmCuentas, so the returned result has the same shape as a read by
                // id, including the empty result when that id has no account.
                VelvoRia.Persistence.CRM.CrmCuentasDataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasDataBase(dataBaseAccess);

                long accountId = cuentaDataBase.getAccountIdByAccountManualCode(AccountManualCode);

                // processReadCrmCuentas catches its own errors, so the catch below only sees
                // failures of the id lookup or of building the persistence object.
                businessReadResult = processReadCrmCuentas(accountId);
            }
            catch (System.Exception exception)
            {
                businessReadResult = VelvoRia.Utils.BusinessResultHelper<VelvoRia.Core.CRM.CrmCuentas>.GetBusinessReadResult(commonAttributes.Translator.Translate("La cuenta no se pudo leer, ocurrió un error interno"),
                                                                                                                              commonAttributes.UserCode,
                                                                                                                              dataBaseAccess.ConnectionString,
                                                                                                                              exception);
            }

            return businessReadResult;
        }

        /// <summary>
        /// Guarda una Cuenta del sistema y retorna el resultado del proceso
        /// </summary>
        /// <param name="cuenta">Objeto CrmCuenta a guardar</param>
        /// <returns></returns>
        public VelvoRia.Utils.BusinessResult processSaveCrmCuentas(CrmCuentas cuenta)
        {
            try
            {
                // The insert-or-update choice rests only on whether a row with cuenta.Codigo
                // exists. A new object whose code has no row goes to processWriteCrmCuentas, which
                // replaces that code with the next id, so a caller cannot pick the code of a new
                // account through this path.
                if (existeCrmCuentas(cuenta.Codigo))
                {
                    return processUpdateCrmCuentas(cuenta);
                }
                else
                {
                    return processWriteCrmCuentas(cuenta);
                }
            }
            catch (System.Exception exception)
            {
                // Reached when existeCrmCuentas throws, because both process methods catch their
                // own errors. The result names the account by AccountId and uses the update
                // wording of the internal-error message.
                return VelvoRia.Utils.BusinessResultHelper<CrmCuentas>.GetBusinessResult
                    (
                        new System.Collections.Generic.List<VelvoRia.Utils.FieldValuePair>()
                            {
                                new VelvoRia.Utils.FieldValuePair() 
                                    { 
                                        Name = "AccountId", 
                                        Value = cuenta.Codigo.ToString()
                                    }
                            },
                        commonAttributes.Translator.Translate("Cuenta") + ": " + commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"),
                        commonAttributes.UserCode,
                        dataBaseAccess.ConnectionString,
                        commonAttributes.Translator,
                        exception
                    );
            }
        }

        /// <summary>
        /// Guarda el objeto CodigoPostal asociado a la Factura y a la Entrega
        /// </summary>
        /// <param name="cuenta">Objeto Cuenta</param>
        private void savePostalCode(VelvoRia.Core.CRM.CrmCuentas cuenta)
        {
            // When the account already points to an invoice postal record, readExternalAttributes
            // first overwrites the invoice and delivery fields from the records behind both ids,
            // and also resets the state and label. Example: a town typed into FacturaPoblacion on
            // an account with CodPostalFactura 12 is replaced by the town stored for record 12.
            // With CodPostalFactura 0 the values on the object are used as entered.
            if (cuenta.CodPostalFactura != 0)
            {
                readExternalAttributes(cuenta);
            }

            // The six invoice values are packed into one CodigoPostalInfo so saveDataCodigoPostal
            // receives them together; the object it returns, not the one sent, is the source of
            // everything copied back below.
            VelvoRia.Core.Comunes.CodigoPostalInfo codigoPostalInfoFactura = new VelvoRia.Core.Comunes.CodigoPostalInfo();

            codigoPostalInfoFactura.CodigoPostal = cuenta.FacturaCodigoPostalReal;
            codigoPostalInfoFactura.CodPais = cuenta.FacturaCodigoPais;
            codigoPostalInfoFactura.NomPais = cuenta.FacturaNombrePais;
            codigoPostalInfoFactura.CodProvincia = cuenta.FacturaCodigoProvincia;
            codigoPostalInfoFactura.NomProvincia = cuenta.FacturaNombreProvincia;
            codigoPostalInfoFactura.Poblacion = cuenta.FacturaPoblacion;

            // The returned CodigoPostalId becomes the id stored on the account row, which is why
            // savePostalCode runs before objectToObjectDataBase in both writeCrmCuentas and
            // updateCrmCuentas.
            codigoPostalInfoFactura = getInstance().saveDataCodigoPostal(codigoPostalInfoFactura);

            cuenta.CodPostalFactura = codigoPostalInfoFactura.CodigoPostalId;

            // Copying the returned values back keeps the text fields in step with the record whose
            // id was just stored, in case the returned values differ from the ones sent.
            cuenta.FacturaCodigoPostalReal = codigoPostalInfoFactura.CodigoPostal;
            cuenta.FacturaCodigoPais = codigoPostalInfoFactura.CodPais;
            cuenta.FacturaNombrePais = codigoPostalInfoFactura.NomPais;
            cuenta.FacturaCodigoProvincia = codigoPostalInfoFactura.CodProvincia;
            cuenta.FacturaNombreProvincia = codigoPostalInfoFactura.NomProvincia;
            cuenta.FacturaPoblacion = codigoPostalInfoFactura.Poblacion;

            // Composite labels are only built for a non-blank name, so a blank town leaves
            // Poblacion_CodigoPostal at its previous value. The null test comes first and
            // short-circuits before Trim. Example: Poblacion "Villa" with CodigoPostal "01000"
            // gives "Villa [01000]".
            if (codigoPostalInfoFactura.Poblacion != null && !codigoPostalInfoFactura.Poblacion.Trim().Equals(string.Empty))
            {
                cuenta.Poblacion_CodigoPostal = codigoPostalInfoFactura.Poblacion + " [" + codigoPostalInfoFactura.CodigoPostal + "]";
            }
            if (codigoPostalInfoFactura.NomPais != null && !codigoPostalInfoFactura.NomPais.Trim().Equals(string.Empty))
            {
                cuenta.Pais_CodigoPais = codigoPostalInfoFactura.NomPais + " [" + codigoPostalInfoFactura.CodPais + "]";
            }
            if (codigoPostalInfoFactura.NomProvincia != null && !codigoPostalInfoFactura.NomProvincia.Trim().Equals(string.Empty))
            {
                cuenta.Provincia_CodigoProvincia = codigoPostalInfoFactura.NomProvincia + " [" + codigoPostalInfoFactura.CodProvincia + "]";
            }

            /* Salvado de direccion de entrega */
            VelvoRia.Core.Comunes.CodigoPostalInfo codigoPostalInfoEntrega = new VelvoRia.Core.Comunes.CodigoPostalInfo();

            // The delivery address goes through the same save and copy-back, but no delivery
            // labels are built here; those are set by readExternalAttributes with their own
            // Entrega property names.
            codigoPostalInfoEntrega.CodigoPostal = cuenta.EntregaCodigoPostalReal;
            codigoPostalInfoEntrega.CodPais = cuenta.EntregaCodigoPais;
            codigoPostalInfoEntrega.NomPais = cuenta.EntregaNombrePais;
            codigoPostalInfoEntrega.CodProvincia = cuenta.EntregaCodigoProvincia;
            codigoPostalInfoEntrega.NomProvincia = cuenta.EntregaNombreProvincia;
            codigoPostalInfoEntrega.Poblacion = cuenta.EntregaPoblacion;

            codigoPostalInfoEntrega = getInstance().saveDataCodigoPostal(codigoPostalInfoEntrega);

            // CodPostalEntrega receives the id returned for the delivery record, which
            // objectToObjectDataBase later writes through setcodigopostalentrega.
            cuenta.CodPostalEntrega = codigoPostalInfoEntrega.CodigoPostalId;

            cuenta.EntregaCodigoPostalReal = codigoPostalInfoEntrega.CodigoPostal;
            cuenta.EntregaCodigoPais = codigoPostalInfoEntrega.CodPais;
            cuenta.EntregaNombrePais = codigoPostalInfoEntrega.NomPais;
            cuenta.EntregaCodigoProvincia = codigoPostalInfoEntrega.CodProvincia;
            cuenta.EntregaNombreProvincia = codigoPostalInfoEntrega.NomProvincia;
            cuenta.EntregaPoblacion = codigoPostalInfoEntrega.Poblacion;
        }

        /// <summary>
        /// Returns ExisteCodigo's answer for the user-visible code and the account id unchanged;
        /// isValidCrmCuentas makes its own duplicate check through ExisteCodigoRepetido instead of
        /// calling this method.
        /// </summary>
        public bool ExisteCodigoCuenta(string codigo, long idCuenta)
        {
            VelvoRia.Persistence.CRM.CrmCuentasDataBase cuentaDataBase = null;

            try
            {
                cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasDataBase(dataBaseAccess);

                if (cuentaDataBase.ExisteCodigo(codigo, idCuenta))
                {
                    return true;
                }

                return false;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Actualiza una Cuenta del sistema y retorna el resultado del proceso
        /// </summary>
        /// <param name="cuenta">Objeto CrmCuenta a actualizar</param>
        /// <returns></returns>
        public VelvoRia.Utils.BusinessResult processUpdateCrmCuentas(CrmCuentas cuenta)
        {
            VelvoRia.Utils.BusinessResult businessResultUpdate;

            try
            {
                // The result is built before the update so that, on success, it carries the
                // re-read account in Other and the account code under AccountId.
                businessResultUpdate = new VelvoRia.Utils.BusinessResult();
                // updateCrmCuentas validates before its try block, so an invalid account arrives
                // here as InvalidObjectException and takes the first catch. Database and other
                // failures arrive wrapped in OrathorException and take the second.
                businessResultUpdate.Other = updateCrmCuentas(cuenta);
                businessResultUpdate.PrimaryKey.Add(new VelvoRia.Utils.FieldValuePair() { Name = "AccountId", Value = cuenta.Codigo.ToString() });
                businessResultUpdate.IsSuccess = true;
            }
            catch (VelvoRia.Utils.InvalidObjectException invalidObjectException)
            {
                // For an invalid object the failure result names the account by AccountId and uses
                // the translated not-valid message; the broken rules travel inside the exception
                // handed to the helper.
                businessResultUpdate = VelvoRia.Utils.BusinessResultHelper<CrmCuentas>.GetBusinessResult(new System.Collections.Generic.List<VelvoRia.Utils.FieldValuePair>()
                    { new VelvoRia.Utils.FieldValuePair() { Name = "AccountId", Value = cuenta.Codigo.ToString() } },
                                                                                                             commonAttributes.Translator.Translate("Cuenta") + ": " + commonAttributes.Translator.Translate("El objeto no es valido"),
                                                                                                             commonAttributes.UserCode,
                                                                                                             dataBaseAccess.ConnectionString,
                                                                                                             commonAttributes.Translator,
                                                                                                             invalidObjectException);
            }
            catch (System.Exception exception)
            {
                // Any other failure gets the translated internal-error message for updates,
                // together with the translator, user code and connection string.
                businessResultUpdate = VelvoRia.Utils.BusinessResultHelper<CrmCuentas>.GetBusinessResult(new System.Collections.Generic.List<VelvoRia.Utils.FieldValuePair>()
                    { new VelvoRia.Utils.FieldValuePair() { Name = "AccountId", Value = cuenta.Codigo.ToString() } },
                                                                                                             commonAttributes.Translator.Translate("Cuenta") + ": " + commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"),
                                                                                                             commonAttributes.UserCode,
                                                                                                             dataBaseAccess.ConnectionString,
                                                                                                             commonAttributes.Translator,
                                                                                                             exception);
            }

            return businessResultUpdate;
        }

        /// <summary>
        /// Actualiza en la base de datos una Cuenta del sistema
        /// </summary>
        /// <param name="cuenta">Objeto Cuenta</param>
        public VelvoRia.Core.CRM.CrmCuentas updateCrmCuentas(VelvoRia.Core.CRM.CrmCuentas cuenta)
        {
            // Validation runs before the try and before any transaction, so an invalid account
            // ends in the InvalidObjectException at the bottom without any rollback call.
            // CodigoUsuario is defaulted only after this check, so an account with an empty
            // CodigoUsuario skips the duplicate-code test inside isValidCrmCuentas.
            if (isValidCrmCuentas(cuenta))
            {
                try
                {
                    // A blank external code, either "" or one space, is taken as not sent and the
                    // stored value is kept. Two spaces or null do not match either test and are
                    // written as given.
                    if (cuenta.CodigoExterno == "" || cuenta.CodigoExterno == " ")
                    {
                        // This read happens before beginTransaction and loads the full account
                        // with its children to recover one field. For a code with no row
                        // readCrmCuentas returns null, the property access throws, and the catch
                        // below wraps that.
                        cuenta.CodigoExterno = readCrmCuentas(cuenta.Codigo).CodigoExterno;
                    }

                    // Everything from here to commitTransaction, meaning the postal codes, the
                    // account row and the child collections, is written between this one begin and
                    // commit.
                    getInstance().beginTransaction();

                    /* Guarda el codigo postal try... si existe actualiza, en caso contrario inserta uno nuevo */
                    savePostalCode(cuenta);

                    // An empty user-visible code defaults to the numeric code as text; for example
                    // Codigo 1042 gives CodigoUsuario "1042".
                    if (string.IsNullOrEmpty(cuenta.CodigoUsuario))
                    {
                        cuenta.CodigoUsuario = cuenta.Codigo.ToString();
                    }

                    // objectToObjectDataBase parses the class, sub-class, origin and language
                    // strings here. A non-numeric value therefore fails after the postal codes
                    // were saved, and the catch calls rollbackTransaction.
                    VelvoRia.Persistence.CRM.CrmCuentasDataBase crmCuentasDataBase = objectToObjectDataBase(cuenta);
                    crmCuentasDataBase.update();

                    //Implementacion de procesamiento de multiples colecciones
                    updateCrmCuentasColecciones(cuenta);

                    // The commit comes before any persistence state is reset, so a failed commit
                    // leaves the account and its children with their pending states.
                    getInstance().commitTransaction();

                    cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;

                    //Recorreo la coleccion de Notas y marco cada elemento como actualizado ya que en el servicio se actualiza el padre actualizando la collecion pero no el estatus de los hijos
                    foreach (VelvoRia.Core.CRM.CrmCuentasNotas objNotas in cuenta.Notas)
                    {
                        // Children are reset to Original only after the commit; left as Changed or
                        // New, the next save through updateCrmCuentasColecciones would write them
                        // again. These loops need Notas, Contactos, Archivos and Imagenes to be
                        // non-null, while the collection step above accepts null.
                        objNotas.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                    }

                    //Recorreo la coleccion de Contactos y marco cada elemento como actualizado ya que en el servicio se actualiza el padre actualizando la collecion pero no el estatus de los hijos
                    foreach (VelvoRia.Core.CRM.CrmCuentasContactos objContactos in cuenta.Contactos)
                    {
                        objContactos.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                    }

                    //Recorreo la coleccion de Archivos y marco cada elemento como actualizado ya que en el servicio se actualiza el padre actualizando la collecion pero no el estatus de los hijos
                    foreach (VelvoRia.Core.CRM.CrmCuentasArchivos objArchivos in cuenta.Archivos)
                    {
                        objArchivos.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                    }

                    //Recorreo la coleccion de Imagenes y marco cada elemento como actualizado ya que en el servicio se actualiza el padre actualizando la collecion pero no el estatus de los hijos
                    foreach (VelvoRia.Core.CRM.CrmCuentasArchivos objImagenes in cuenta.Imagenes)
                    {
                        objImagenes.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                    }

                    // The business-call notification runs only outside API mode and only after the
                    // commit. callBusinessCall catches its own errors and sends an e-mail instead,
                    // so a failed notification neither fails nor reverses the saved data.
                    if (!VelvoRia.Config.Configuration.IsAPI)
                    {
                        //Llamada al WS BusinessCall con el objeto Cuenta que se quiere guardar
                        callBusinessCall("Account", "Save", cuenta);
                    }
                    
                    //Lectura de la Cuenta para retornar
                    VelvoRia.Core.CRM.CrmCuentas readCuenta = readCrmCuentasConImagenPorDefecto(cuenta.Codigo);

                    // The caller gets a fresh read with children, opportunities, activities,
                    // associated accounts and default image, not the object passed in.
                    return readCuenta;
                }
                catch (VelvoRia.Persistence.PersistenceException persistenceException)
                {
                    // Rollback is called for failures after beginTransaction and also for a
                    // failure of the external-code read before it; the wrapped exception keeps the
                    // original as inner exception.
                    getInstance().rollbackTransaction();

                    throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
                }
                catch (System.Exception exception)
                {
                    getInstance().rollbackTransaction();

                    throw new VelvoRia.Core.OrathorException(exception.Message, exception);
                }
            }
            else
            {
                // Carries the broken rules collected during validation, including the two
                // duplicate-code errors that isValidCrmCuentas adds to the object.
                throw new VelvoRia.Utils.InvalidObjectException(cuenta.GetBrokenRules());
            }
        }

        /// <summary>
        /// Procesa en la base de datos las colecciones de una Cuenta del sistema
        /// </summary>
        /// <param name="cuenta">Objeto Cuenta</param>
        private void updateCrmCuentasColecciones(VelvoRia.Core.CRM.CrmCuentas cuenta)
        {
            //Notas
            if (cuenta.Notas != null)
            {
                // Each note's PersistenceState decides the operation. Original and any state not
                // listed in the switch are left alone, so only edited children cause writes.
                // Unlike the insert path, IdCuenta is not stamped here, so notes must already
                // carry their account id.
                foreach (CrmCuentasNotas nota in cuenta.Notas)
                {
                    switch (nota.PersistenceState)
                    {
                        // Delete and ForceDelete are handled identically; both remove the note by
                        // its account id and note id.
                        case VelvoRia.Core.PersistenceStateEnum.Delete:
                            deleteCrmCuentasNotasInternal(nota);
                            break;
                        case VelvoRia.Core.PersistenceStateEnum.ForceDelete:
                            deleteCrmCuentasNotasInternal(nota);
                            break;
                        // Changed maps to an update that runs only if the note passes its own
                        // IsValid; an invalid note is skipped without any error.
                        case VelvoRia.Core.PersistenceStateEnum.Changed:
                            updateCrmCuentasNotasInternal(nota);
                            break;
                        // New maps to an insert, again only for a note that passes IsValid.
                        case VelvoRia.Core.PersistenceStateEnum.New:
                            writeCrmCuentasNotasInternal(nota);
                            break;
                    }
                }
            }

            //Contactos Relacionados
            if (cuenta.Contactos != null)
            {
                // Contacts follow the same state table, each link row being identified by IdCuenta
                // and IdContacto.
                foreach (CrmCuentasContactos contacto in cuenta.Contactos)
                {
                    switch (contacto.PersistenceState)
                    {
                        case VelvoRia.Core.PersistenceStateEnum.Delete:
                            deleteCrmCuentasContactosInternal(contacto);
                            break;
                        case VelvoRia.Core.PersistenceStateEnum.ForceDelete:
                            deleteCrmCuentasContactosInternal(contacto);
                            break;
                        case VelvoRia.Core.PersistenceStateEnum.Changed:
                            updateCrmCuentasContactosInternal(contacto);
                            break;
                        case VelvoRia.Core.PersistenceStateEnum.New:
                            writeCrmCuentasContactosInternal(contacto);
                            break;
                    }
                }
            }

            //Imagenes
            if (cuenta.Imagenes != null)
            {
                // Images and files are both CrmCuentasArchivos and go to the same file operations
                // on getInstance(); deletion needs only the account id and file id.
                foreach (CrmCuentasArchivos archivo in cuenta.Imagenes)
                {
                    switch (archivo.PersistenceState)
                    {
                        case VelvoRia.Core.PersistenceStateEnum.Delete:
                            getInstance().deleteCrmCuentaArchivoInternal(archivo.IdCuenta, archivo.IdArchivo);
                            break;
                        case VelvoRia.Core.PersistenceStateEnum.ForceDelete:
                            getInstance().deleteCrmCuentaArchivoInternal(archivo.IdCuenta, archivo.IdArchivo);
                            break;
                        case VelvoRia.Core.PersistenceStateEnum.Changed:
                            // Changed and New hand the whole file object to getInstance(), which
                            // decides what is stored.
                            getInstance().updateCrmCuentaArchivoInternal(archivo);
                            break;
                        case VelvoRia.Core.PersistenceStateEnum.New:
                            getInstance().writeCrmCuentaArchivoInternal(archivo);
                            break;
                    }
                }
            }

            //Archivos
            if (cuenta.Archivos != null)
            {
                // Same dispatch as for Imagenes; the two collections differ only in the type they
                // were read with.
                foreach (CrmCuentasArchivos archivo in cuenta.Archivos)
                {
                    switch (archivo.PersistenceState)
                    {
                        case VelvoRia.Core.PersistenceStateEnum.Delete:
                            getInstance().deleteCrmCuentaArchivoInternal(archivo.IdCuenta, archivo.IdArchivo);
                            break;
                        case VelvoRia.Core.PersistenceStateEnum.ForceDelete:
                            getInstance().deleteCrmCuentaArchivoInternal(archivo.IdCuenta, archivo.IdArchivo);
                            break;
                        case VelvoRia.Core.PersistenceStateEnum.Changed:
                            getInstance().updateCrmCuentaArchivoInternal(archivo);
                            break;
                        case VelvoRia.Core.PersistenceStateEnum.New:
                            getInstance().writeCrmCuentaArchivoInternal(archivo);
                            break;
                    }
                }
            }

            //Cuentas Asociadas
            if (cuenta.CuentasAsociadaCon != null)
            {
                foreach (CrmCuentasAsociadas objCuentasAsociadas in cuenta.CuentasAsociadaCon)
                {
                    // Each association is stamped with the parent code before dispatch, so
                    // associations built without IdCuenta still attach to this account.
                    objCuentasAsociadas.IdCuenta = cuenta.Codigo;

                    switch (objCuentasAsociadas.PersistenceState)
                    {
                        case VelvoRia.Core.PersistenceStateEnum.Delete:
                            // Associations go through the process methods, which reach
                            // UpdateCuentasAsociadas, WriteCuentasAsociadas or
                            // DeleteCuentasAsociadas. Each of these begins and commits a
                            // transaction of its own, and every process method returns a
                            // BusinessResult.
                            processDeleteCuentasAsociadas(objCuentasAsociadas.IdCuenta, objCuentasAsociadas.IdCuentaAsociada);
                            break;
                        case VelvoRia.Core.PersistenceStateEnum.ForceDelete:
                            processDeleteCuentasAsociadas(objCuentasAsociadas.IdCuenta, objCuentasAsociadas.IdCuentaAsociada);
                            break;
                        case VelvoRia.Core.PersistenceStateEnum.Changed:
                            processUpdateCuentasAsociadas(objCuentasAsociadas);
                            break;
                        case VelvoRia.Core.PersistenceStateEnum.New:
                            processWriteCuentasAsociadas(objCuentasAsociadas);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Actualiza una Cuenta del sistema
        /// </summary>
        /// <param name="crmCuenta">Objeto cuenta</param>
        public void updateCrmCuentasInternal(VelvoRia.Core.CRM.CrmCuentas crmCuenta)
        {
            try
            {
                // A lighter update than updateCrmCuentas: no validation, no postal-code save, no
                // transaction and no notification, and the account row is updated from the object
                // as it stands.
                VelvoRia.Persistence.CRM.CrmCuentasDataBase crmCuentasDataBase = objectToObjectDataBase(crmCuenta);
                crmCuentasDataBase.update();

                // Of the children only notes are handled, and only those in state New are
                // inserted. Changed or deleted notes, contacts and files are left untouched, and
                // no state is reset afterwards.
                if (crmCuenta.Notas != null)
                {
                    foreach (VelvoRia.Core.CRM.CrmCuentasNotas nota in crmCuenta.Notas)
                    {
                        if (nota.PersistenceState == VelvoRia.Core.PersistenceStateEnum.New)
                        {
                            writeCrmCuentasNotasInternal(nota);
                        }
                    }
                }
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Guarda una Cuenta del sistema y retorna el resultado del proceso
        /// </summary>
        /// <param name="cuenta">Objeto CrmCuentas a Guardar</param>
        /// <returns></returns>
        public VelvoRia.Utils.BusinessResult processWriteCrmCuentas(CrmCuentas cuenta)
        {
            VelvoRia.Utils.BusinessResult businssResultWrite;

            try
            {
                // The result is created first so the success path can fill Other and PrimaryKey.
                businssResultWrite = new VelvoRia.Utils.BusinessResult();

                //Obtener Codigo de Cuenta Siguiente

                VelvoRia.Persistence.CRM.CrmCuentasDataBase crmCuentasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasDataBase(dataBaseAccess);

                //Agregar Salvado Nuevo Codigo
                long codigoCuentaSiguiente = crmCuentasDataBase.getNextIdCuenta();
                // Any code already on the object is overwritten with the id from getNextIdCuenta,
                // which is asked before writeCrmCuentas begins its transaction.
                cuenta.Codigo = codigoCuentaSiguiente;

                // Defaulting the user code before writeCrmCuentas matters, because
                // isValidCrmCuentas then checks this default for duplicates. Example: next id 2001
                // with an empty CodigoUsuario gives "2001".
                if (string.IsNullOrEmpty(cuenta.CodigoUsuario))
                {
                    cuenta.CodigoUsuario = cuenta.Codigo.ToString();
                }

                // Other receives the account as re-read after the commit, with its children and
                // default image.
                businssResultWrite.Other = writeCrmCuentas(cuenta);
                // AccountId reports the newly assigned code, which the caller needs since it did
                // not choose it.
                businssResultWrite.PrimaryKey.Add(new VelvoRia.Utils.FieldValuePair() { Name = "AccountId", Value = cuenta.Codigo.ToString() });
                businssResultWrite.IsSuccess = true;
            }
            catch (VelvoRia.Utils.InvalidObjectException invalidObjectException)
            {
                // On failure the result gets null for the primary key list, unlike the update
                // path, which reports AccountId on failure too.
                businssResultWrite = VelvoRia.Utils.BusinessResultHelper<CrmCuentas>.GetBusinessResult(null,
                                                                                                          commonAttributes.Translator.Translate("Cuenta") + ": " + commonAttributes.Translator.Translate("El objeto no es valido"),
                                                                                                          commonAttributes.UserCode,
                                                                                                          dataBaseAccess.ConnectionString,
                                                                                                          commonAttributes.Translator,
                                                                                                          invalidObjectException);
            }
            catch (System.Exception exception)
            {
                // Any other failure, including errors from getNextIdCuenta, gets the translated
                // internal-error message for saves.
                businssResultWrite = VelvoRia.Utils.BusinessResultHelper<CrmCuentas>.GetBusinessResult(null,
                                                                                                          commonAttributes.Translator.Translate("Cuenta") + ": " + commonAttributes.Translator.Translate("No se pudo guardar, ocurrió un error interno"),
                                                                                                          commonAttributes.UserCode,
                                                                                                          dataBaseAccess.ConnectionString,
                                                                                                          commonAttributes.Translator,
                                                                                                          exception);
            }

            return businssResultWrite;
        }

        /// <summary>
        /// Guarda una Cuenta del sistema
        /// </summary>
        /// <param name="cuenta">Objeto CrmCuentas a Guardar</param>
        public VelvoRia.Core.CRM.CrmCuentas writeCrmCuentas(VelvoRia.Core.CRM.CrmCuentas cuenta)
        {
            try
            {
                VelvoRia.Core.CRM.CrmCuentas returnCrmCuenta = null;

                // Unlike updateCrmCuentas, the transaction is begun before validation, so an
                // invalid account throws inside the try. The general catch below then rolls back
                // and wraps the InvalidObjectException into OrathorException.
                getInstance().beginTransaction();                
                
                VelvoRia.Persistence.CRM.CrmCuentasDataBase crmCuentasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasDataBase(dataBaseAccess);

                // Validation covers the object's own rules, every contact and note, at most one
                // principal contact, and the duplicate check on the CodigoUsuario defaulted by
                // processWriteCrmCuentas.
                if (isValidCrmCuentas(cuenta))
                {
                    /* Guarda el codigo postal try... si existe actualiza, en caso contrario inserta uno nuevo */
                    savePostalCode(cuenta);

                    // The parent row is written first and the children after it, each stamped with
                    // cuenta.Codigo in writeCrmCuentasColecciones.
                    crmCuentasDataBase = objectToObjectDataBase(cuenta);
                    crmCuentasDataBase.write();

                    //Implementacion de escritura de multiples colecciones
                    writeCrmCuentasColecciones(cuenta);

                    // One commit closes the postal codes, account row and children; the
                    // associated-account helper additionally calls begin and commit itself for
                    // each association.
                    getInstance().commitTransaction();

                    // Once committed, the parent and every child are marked Original, so a later
                    // save through updateCrmCuentas does not insert them again.
                    cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;

                    //Recorreo la coleccion de Notas y marco cada elemento como actualizado ya que en el servicio se actualiza el padre actualizando la collecion pero no el estatus de los hijos
                    foreach (VelvoRia.Core.CRM.CrmCuentasNotas objNotas in cuenta.Notas)
                    {
                        objNotas.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                    }

                    //Recorreo la coleccion de Contactos y marco cada elemento como actualizado ya que en el servicio se actualiza el padre actualizando la collecion pero no el estatus de los hijos
                    foreach (VelvoRia.Core.CRM.CrmCuentasContactos objContactos in cuenta.Contactos)
                    {
                        objContactos.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                    }

                    //Recorreo la coleccion de Archivos y marco cada elemento como actualizado ya que en el servicio se actualiza el padre actualizando la collecion pero no el estatus de los hijos
                    foreach (VelvoRia.Core.CRM.CrmCuentasArchivos objArchivos in cuenta.Archivos)
                    {
                        objArchivos.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                    }

                    //Recorreo la coleccion de Imagenes y marco cada elemento como actualizado ya que en el servicio se actualiza el padre actualizando la collecion pero no el estatus de los hijos
                    foreach (VelvoRia.Core.CRM.CrmCuentasArchivos objImagenes in cuenta.Imagenes)
                    {
                        objImagenes.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                    }

                    //Recorreo la coleccion de CuentasAsociadas y marco cada elemento como actualizado ya que en el servicio se actualiza el padre actualizando la collecion pero no el estatus de los hijos
                    foreach (VelvoRia.Core.CRM.CrmCuentasAsociadas objCuentasAsociadas in cuenta.CuentasAsociadaCon)
                    {
                        // Associated accounts are reset here as well. Their write helper already
                        // marks each valid one Original, so this loop also covers the ones it
                        // skipped. All five reset loops need their collection to be non-null.
                        objCuentasAsociadas.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                    }

                    // The notification uses the action name "Save" for both inserts and updates,
                    // so the receiving side cannot tell them apart by action.
                    if (!VelvoRia.Config.Configuration.IsAPI)
                    {
                        //Llamada al WS BusinessCall con el objeto Cuenta que se quiere guardar
                        callBusinessCall("Account", "Save", cuenta);
                    }

                    //Lectura de la Cuenta para retornar
                    VelvoRia.Core.CRM.CrmCuentas readCuenta = readCrmCuentasConImagenPorDefecto(cuenta.Codigo);

                    // The re-read object, not the one passed in, is what the caller receives.
                    returnCrmCuenta = readCuenta;

                    return returnCrmCuenta;                    
                }
                else
                {
                    throw new VelvoRia.Utils.InvalidObjectException(cuenta.GetBrokenRules());
                }
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                // Rollback is called for every failure after beginTransaction, validation failures
                // included, and both catches wrap the exception into OrathorException.
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Guarda las colecciones de una Cuenta del sistema en la base de datos
        /// </summary>
        /// <param name="cuenta">Objeto CrmCuentas a Guardar</param>
        private void writeCrmCuentasColecciones(VelvoRia.Core.CRM.CrmCuentas cuenta)
        {
            //Notas
            if (cuenta.Notas != null)
            {
                // On insert every child is written whatever its PersistenceState, after being
                // stamped with the new account code; a null collection is simply skipped.
                foreach (VelvoRia.Core.CRM.CrmCuentasNotas nota in cuenta.Notas)
                {
                    // IdCuenta is set here because processWriteCrmCuentas assigned the account
                    // code only just before, so children built earlier cannot hold it.
                    nota.IdCuenta = cuenta.Codigo;
                    // writeCrmCuentasNotasInternal skips invalid notes silently, but
                    // isValidCrmCuentas has already rejected the whole account if any note failed.
                    writeCrmCuentasNotasInternal(nota);
                }
            }

            //Contactos Relacionados
            if (cuenta.Contactos != null)
            {
                foreach (VelvoRia.Core.CRM.CrmCuentasContactos contacto in cuenta.Contactos)
                {
                    contacto.IdCuenta = cuenta.Codigo;
                    // Contacts were checked the same way by isValidCrmCuentas, including the rule
                    // of at most one principal contact.
                    writeCrmCuentasContactosInternal(contacto);
                }
            }

            //Archivos
            if (cuenta.Archivos != null)
            {
                foreach (VelvoRia.Core.CRM.CrmCuentasArchivos archivo in cuenta.Archivos)
                {
                    archivo.IdCuenta = cuenta.Codigo;
                    // Files are not validated in this controller before insert; they go straight
                    // to getInstance() with the new IdCuenta.
                    getInstance().writeCrmCuentaArchivoInternal(archivo);
                }
            }

            //Imagenes
            if (cuenta.Imagenes != null)
            {
                foreach (VelvoRia.Core.CRM.CrmCuentasArchivos archivo in cuenta.Imagenes)
                {
                    archivo.IdCuenta = cuenta.Codigo;
                    // Images are written by the same call as files, stamped with the same account
                    // code.
                    getInstance().writeCrmCuentaArchivoInternal(archivo);
                }
            }

            //Cuentas Asociadas
            if (cuenta.CuentasAsociadaCon != null)
            {
                foreach (VelvoRia.Core.CRM.CrmCuentasAsociadas objCuentasAsociadas in cuenta.CuentasAsociadaCon)
                {
                    objCuentasAsociadas.IdCuenta = cuenta.Codigo;
                    // Each association goes through processWriteCuentasAsociadas, which validates
                    // it and returns a BusinessResult instead of throwing.
                    this.processWriteCuentasAsociadas(objCuentasAsociadas);
                }
            }
        }

        /// <summary>
        /// Guarda una Cuenta del sistema
        /// </summary>
        /// <param name="crmCuenta">Objeto Cuenta</param>
        public long writeCrmCuentaInternal(VelvoRia.Core.CRM.CrmCuentas crmCuenta)
        {
            try
            {
                // A standalone insert of the account row that assigns the next id, defaults the
                // user code, validates and writes, then returns the new code. It uses no
                // transaction, writes no children, does not run savePostalCode and sends no
                // notification.
                VelvoRia.Persistence.CRM.CrmCuentasDataBase crmCuentasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasDataBase(dataBaseAccess);
                crmCuenta.Codigo = crmCuentasDataBase.getNextIdCuenta();

                if (string.IsNullOrEmpty(crmCuenta.CodigoUsuario))
                {
                    crmCuenta.CodigoUsuario = crmCuenta.Codigo.ToString();
                }

                // isValidCrmCuentas iterates Contactos and Notas, so both must be non-null even
                // though this method never writes them.
                if (isValidCrmCuentas(crmCuenta))
                {
                    // When no invoice postal record is linked (id 0 or below) but a country code
                    // is present, a record holding only that country is saved. A negative id with
                    // an empty country skips this step and is written as is.
                    if (crmCuenta.CodPostalFactura <= 0 && !string.IsNullOrEmpty(crmCuenta.FacturaCodigoPais))
                    {
                        VelvoRia.Core.Comunes.CodigoPostalInfo codigoPostalInfo = new VelvoRia.Core.Comunes.CodigoPostalInfo();
                        codigoPostalInfo.CodPais = crmCuenta.FacturaCodigoPais;

                        // A separate CodigoPostalController is built on the same dataBaseAccess
                        // and commonAttributes rather than going through getInstance().
                        VelvoRia.Core.Comunes.CodigoPostalController codigoPostalController = new VelvoRia.Core.Comunes.CodigoPostalController(dataBaseAccess, commonAttributes);
                        codigoPostalInfo = codigoPostalController.saveDataCodigoPostal(codigoPostalInfo);

                        // Only the id and country come back onto the account; the town and
                        // province fields are left as they were.
                        crmCuenta.CodPostalFactura = codigoPostalInfo.CodigoPostalId;
                        crmCuenta.FacturaCodigoPais = codigoPostalInfo.CodPais;
                    }

                    crmCuentasDataBase = objectToObjectDataBase(crmCuenta);
                    crmCuentasDataBase.write();
                }
                else
                {
                    throw new VelvoRia.Utils.InvalidObjectException(crmCuenta.GetBrokenRules());
                }

                // The returned code is the one assigned at the start, which also stays on
                // crmCuenta.
                return crmCuenta.Codigo;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Borra una Cuenta del sistema
        /// </summary>
        /// <param name="idCuenta">codigo de la cuenta a borrar</param>
        public VelvoRia.Utils.BusinessResult processDeleteCrmCuentas(long idCuenta)
        {
            // Created up front so the success path only has to add the key and flag.
            VelvoRia.Utils.BusinessResult businessResultDelete = new VelvoRia.Utils.BusinessResult();

            try
            {
                // The account is read in full first because deleteCrmCuentas needs an object,
                // which it also sends to the notification. An unknown id gives null, the delete
                // then fails on cuenta.Codigo, and the catch turns that into a failed result.
                deleteCrmCuentas(readCrmCuentas(idCuenta));
                // AccountId comes from the parameter, so it is present on success and failure
                // results alike.
                businessResultDelete.PrimaryKey.Add(new VelvoRia.Utils.FieldValuePair() { Name = "AccountId", Value = idCuenta.ToString() });
                businessResultDelete.IsSuccess = true;
            }
            catch (System.Exception exception)
            {
                businessResultDelete.IsSuccess = false;
                businessResultDelete = VelvoRia.Utils.BusinessResultHelper<CrmCuentas>.GetBusinessResult(new System.Collections.Generic.List<VelvoRia.Utils.FieldValuePair>()
                {
                    new VelvoRia.Utils.FieldValuePair() { Name = "AccountId", Value = idCuenta.ToString() }
                },
                                                                                                            commonAttributes.Translator.Translate("Cuenta") + ": " + commonAttributes.Translator.Translate("No se pudo borrar, ocurrió un error interno"),
                                                                                                            commonAttributes.UserCode,
                                                                                                            dataBaseAccess.ConnectionString,
                                                                                                            commonAttributes.Translator,
                                                                                                            exception);
            }

            return businessResultDelete;
        }

        /// <summary>
        /// Borra una Cuenta del sistema
        /// </summary>
        /// <param name="cuenta">Objeto Cuenta</param>
        public VelvoRia.Utils.BusinessResult processDeleteCrmCuentas(VelvoRia.Core.CRM.CrmCuentas cuenta)
        {
            VelvoRia.Utils.BusinessResult businessResultDelete = new VelvoRia.Utils.BusinessResult();

            try
            {
                // Deletes using the object supplied. Its child collections are not consulted,
                // because deleteCrmCuentas removes children by account code.
                deleteCrmCuentas(cuenta);
                businessResultDelete.PrimaryKey.Add(new VelvoRia.Utils.FieldValuePair() { Name = "AccountId", Value = cuenta.Codigo.ToString() });
                businessResultDelete.IsSuccess = true;
            }
            catch (System.Exception exception)
            {
                businessResultDelete.IsSuccess = false;
                businessResultDelete = VelvoRia.Utils.BusinessResultHelper<CrmCuentas>.GetBusinessResult(new System.Collections.Generic.List<VelvoRia.Utils.FieldValuePair>()
                {
                    new VelvoRia.Utils.FieldValuePair() { Name = "AccountId", Value = cuenta.Codigo.ToString() }
                },
                                                                                                            commonAttributes.Translator.Translate("Cuenta") + ": " + commonAttributes.Translator.Translate("No se pudo borrar, ocurrió un error interno"),
                                                                                                            commonAttributes.UserCode,
                                                                                                            dataBaseAccess.ConnectionString,
                                                                                                            commonAttributes.Translator,
                                                                                                            exception);
            }

            return businessResultDelete;
        }

        /// <summary>
        /// Borra una Cuenta del sistema
        /// </summary>
        /// <param name="cuenta">Objeto Cuenta a borrar</param>
        public void deleteCrmCuentas(VelvoRia.Core.CRM.CrmCuentas cuenta)
        {
            try
            {
                // One begin and commit wrap the removal of notes, contact links, associated
                // accounts and files, and finally the account row, so children go before the
                // parent.
                getInstance().beginTransaction();                

                // Removes all notes of the account by code in one call; on failure that helper
                // rolls back the transaction begun above before rethrowing.
                deleteCrmCuentasNotasInternal(cuenta.Codigo);
                // Removes every account-contact link of this account; the contact records
                // themselves are not touched.
                deleteCrmCuentasContactosInternalByCuenta(cuenta.Codigo);
                // This helper begins and commits a transaction of its own while the one begun
                // above is still open.
                this.DeleteCuentasAsociadasByIdCuenta(cuenta.Codigo);

                // Files and images are deleted together by account code, whatever their type.
                getInstance().deleteCrmCuentaArchivoInternal(cuenta.Codigo);

                VelvoRia.Persistence.CRM.CrmCuentasDataBase crmCuentasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasDataBase(dataBaseAccess);

                crmCuentasDataBase.setidcuenta(cuenta.Codigo);
                // The row is removed by key only; the other fields of the account object play no
                // part in the delete.
                crmCuentasDataBase.delete();

                // After the commit, and only outside API mode, the account is sent to the
                // business-call service with the action "Delete"; its fields still hold the values
                // read before the delete.
                getInstance().commitTransaction();

                //Solo llama al BusinessCall si no trabaja por API
                if (!VelvoRia.Config.Configuration.IsAPI)
                {
                    //Llamada al WS BusinessCall con el objeto que se quiere borrar
                    callBusinessCall("Account", "Delete", cuenta);
                }
            }
            catch (VelvoRia.Core.OrathorException exception)
            {   
              // Only OrathorException is caught and passed on; the note and associated-account
              // helpers roll back and wrap their own failures before they reach this point.
              throw exception;
            }
        }

        /// <summary>
        /// Call Business Call Method for 'Save' and 'Delete' Actions
        /// </summary>
        /// <param name="objectName"></param>
        /// <param name="actionName"></param>
        /// <param name="cuenta"></param>
        private void callBusinessCall(string objectName, string actionName, VelvoRia.Core.CRM.CrmCuentas cuenta)
        {
            try
            {
                // Refreshes Nombre_CodigoNombre, the postal labels and the type description so the
                // service and the error e-mail see what a read would show. This also resets the
                // account's PersistenceState to Original.
                readExternalAttributes(cuenta);

                // The call is made only when the object and action pair, such as "Account" and
                // "Save", is enabled for API objects, with the service URL taken from
                // ApiObjectsController. Any exception from the check, the URL lookup or the call
                // is caught and reported by e-mail with its message and the account label, not
                // rethrown.
                if (getInstance().isEnabledApiObjects(objectName, actionName))
                {
                    //Llamada al WS BusinessCall con el objeto que se quiere guardar
                    Zalvovex.WcfBusinessLogicClientAccess.ServiceAccess.BusinessCallService(new VelvoRia.Core.API.ApiObjectsController(dataBaseAccess, commonAttributes).getApiUrlBusinessCall()).BusinessCall(objectName, actionName, cuenta);
                }
            }
            catch (System.Exception exception)
            {
                //Envia email notificando el error de la llamada al WebService
                new VelvoRia.Core.API.ApiObjectsController(dataBaseAccess, commonAttributes).EnviarEmailErrorApi("CallBusinessCallFromAccount: <br>BusinessCall has not been called sucesfully. <br><br>"
                               + " Exception.Message: " + exception.Message
                               + "<br>Account: " + cuenta.Nombre_CodigoNombre);
            }
        }

        /// <summary>
        ///  Cuentas según el estado indicado para el ADO.NET
        /// </summary>
        /// <param name="searchText">Buscar por este valor</param>
        /// <param name="activo">S/N</param>
        /// <param name="TipoCuenta">Tipo cuenta</param>
        /// <param name="Situacion">Situacion de la cuenta</param>
        /// <returns></returns>
        public VelvoRia.Utils.BusinessReadResult<CrmCuentas> processCountCrmCuentasByFiltroAndEstado(string searchText, bool activo, string TipoCuenta, string Situacion)
        {
            VelvoRia.Utils.BusinessReadResult<CrmCuentas> businessReadResult;

            try
            {
                // Only the count is returned: Objects stays empty and Count carries the number of
                // matching accounts.
                int CrmCuentasCount = countCrmCuentasByFiltroAndEstado(searchText, activo, TipoCuenta, Situacion);
                businessReadResult = new VelvoRia.Utils.BusinessReadResult<CrmCuentas>();
                businessReadResult.Count = CrmCuentasCount;                
                businessReadResult.IsSuccess = true;
            }
            catch (System.Exception exception)
            {

                // Failures use the plural read message shared with the paged read.
                businessReadResult = VelvoRia.Utils.BusinessResultHelper<VelvoRia.Core.CRM.CrmCuentas>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las cuentas no pudieron leerse, ocurrió un error interno"),
                                                                                                                                  commonAttributes.UserCode,
                                                                                                                                  dataBaseAccess.ConnectionString,
                                                                                                                                  exception);
            }

            return businessReadResult;
        }

        /// <summary>
        /// Cuenta cuantos objetos de Cuentas según el estado indicado
        /// </summary>
        /// <param name="activo">S/N</param>
        /// <param name="TipoCuenta">Tipo cuenta</param>
        /// <param name="Situacion">Situacion de la cuenta</param>
        /// <returns></returns>
        public int countCrmCuentasByFiltroAndEstado(string searchText, bool activo, string TipoCuenta, string Situacion)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasDataBaseContainer crmCuentasDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasDataBaseContainer(dataBaseAccess);

                // The filter, active flag, type and situation are handed through unchanged; the
                // container decides how searchText matches.
                return crmCuentasDataBaseContainer.countCrmCuentasByFiltroAndEstado(searchText, activo, TipoCuenta, Situacion);
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee un rango de objetos de Cuentas según el estado indicado para el ADO.NET
        /// </summary>
        /// <param name="activo">S/N</param>
        /// <param name="TipoCuenta">Tipo cuenta</param>
        /// <param name="Situacion">Situacion de la cuenta</param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public VelvoRia.Utils.BusinessReadResult<CrmCuentas> processReadCrmCuentasPagination(string searchText, bool activo, string TipoCuenta, string Situacion, int begin, int end)
        {
            VelvoRia.Utils.BusinessReadResult<CrmCuentas> businessReadResult;

            try
            {
                VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentas> crmCuentasContainer = readCrmCuentasPagination(searchText, activo, TipoCuenta, Situacion, begin, end);
                businessReadResult = new VelvoRia.Utils.BusinessReadResult<CrmCuentas>();
                // Count is the number of accounts on this page, not the total number of matches;
                // countCrmCuentasByFiltroAndEstado gives the total for paging.
                businessReadResult.Count = crmCuentasContainer.Count;                

                // Accounts are copied in the order the container enumerates them, so the page
                // order is the one the persistence layer produced.
                foreach (CrmCuentas crmCuenta in crmCuentasContainer)
                {
                    businessReadResult.Objects.Add(crmCuenta);
                }

                businessReadResult.IsSuccess = true;
            }
            catch (System.Exception exception)
            {
                businessReadResult = VelvoRia.Utils.BusinessResultHelper<VelvoRia.Core.CRM.CrmCuentas>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las cuentas no pudieron leerse, ocurrió un error interno"),
                                                                                                                                  commonAttributes.UserCode,
                                                                                                                                  dataBaseAccess.ConnectionString,
                                                                                                                                  exception);
            }

            return businessReadResult;
        }

        /// <summary>
        /// Lee un rango de objetos de Cuentas según el estado indicado
        /// </summary>
        /// <param name="activo">S/N</param>
        /// <param name="TipoCuenta">Tipo cuenta</param>
        /// <param name="Situacion">Situacion de la cuenta</param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentas> readCrmCuentasPagination(string searchText, bool activo, string TipoCuenta, string Situacion, int begin, int end)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasDataBaseContainer crmCuentasDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasDataBaseContainer(dataBaseAccess);

                // begin and end pass straight to the container, which loads the rows of that
                // range; each row object also carries the postal and type names used below.
                crmCuentasDataBaseContainer.readCrmCuentaByFiltrosPagination(searchText, activo, TipoCuenta, Situacion, begin, end);

                VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentas> objCrmCuentasContainer = new VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentas>();

                System.Collections.IEnumerator iterator = crmCuentasDataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    // The enumerator yields untyped objects, so each is cast back to the account
                    // row type.
                    VelvoRia.Persistence.CRM.CrmCuentasDataBase cuentaDataBase = (VelvoRia.Persistence.CRM.CrmCuentasDataBase)iterator.Current;

                    // Page rows are mapped without readExternalAttributes, which avoids a postal
                    // lookup per address and a type lookup per row; the labels are built from
                    // names already on the row.
                    CrmCuentas cuenta = objectDataBaseToObject(cuentaDataBase);

                    // Only invoice labels are built, and only for non-blank names; delivery labels
                    // stay unset for page rows.
                    if (!cuentaDataBase.NombrePoblacion.Trim().Equals(string.Empty))
                    {
                        cuenta.Poblacion_CodigoPostal = cuentaDataBase.NombrePoblacion + " [" + cuentaDataBase.CodigoPostal + "]";
                    }
                    if (!cuentaDataBase.NombrePais.Trim().Equals(string.Empty))
                    {
                        cuenta.Pais_CodigoPais = cuentaDataBase.NombrePais + " [" + cuentaDataBase.CodigoPais + "]";
                    }
                    if (!cuentaDataBase.NombreProvincia.Trim().Equals(string.Empty))
                    {
                        cuenta.Provincia_CodigoProvincia = cuentaDataBase.NombreProvincia + " [" + cuentaDataBase.CodigoProvincia + "]";
                    }
                    // Example: Nombre "Norte" and CodigoUsuario "C-7" give "Norte [C-7]".
                    cuenta.Nombre_CodigoNombre = cuenta.Nombre + " [" + cuenta.CodigoUsuario + "]";

                    cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;

                    objCrmCuentasContainer.Add(cuenta);
                }

                return objCrmCuentasContainer;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }


        /// <summary>
        /// Lee la Cuenta del sistema con la imagen por defecto
        /// </summary>
        /// <param name="codigo">codigo de la cuenta</param>
        /// <returns></returns>
        public VelvoRia.Core.CRM.CrmCuentas readCrmCuentasConImagenPorDefecto(long codigo)
        {
            try
            {
                // The fullest read of an account, used by both save paths for their return value.
                // It loads everything readCrmCuentas does plus opportunities, activities, both
                // directions of associated accounts, the owner's name and the default image.
                VelvoRia.Persistence.CRM.CrmCuentasDataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasDataBase(dataBaseAccess);

                cuentaDataBase.setidcuenta(codigo);

                if (!cuentaDataBase.read())
                {
                    return null;
                }

                VelvoRia.Core.CRM.CrmCuentas cuenta = objectDataBaseToObject(cuentaDataBase);

                cuenta.Notas = readNotasByCuenta(codigo);
                cuenta.Contactos = readContactosByCuenta(codigo);
                cuenta.Imagenes = getInstance().readCrmCuentaArchivoByCodigoAndTipo(codigo, "Imagen");
                cuenta.Archivos = getInstance().readCrmCuentaArchivoByCodigoAndTipo(codigo, "Otros");
                //Se añaden oportunidades y actividades al objeto cuenta
                cuenta.Oportunidades = getInstance().readCrmOportunidadesByCuenta(codigo);
                // Opportunities and activities are obtained through getInstance(), keyed by this
                // account code.
                cuenta.Actividades = getInstance().readCRMActividadByCuenta(codigo);

                //Lectura de las Cuentas Asociadas
                cuenta.CuentasAsociadaCon = this.ReadCuentasAsociadaConByCuenta(cuenta.Codigo).Objects;
                // The two association directions are read separately, and only the Objects list of
                // each read result is kept.
                cuenta.TieneAsociada = this.ReadCuentasTieneAsociadaByCuenta(cuenta.Codigo).Objects;

                // When the stored user value matches an existing user, it is replaced by that
                // user's Nombre. From here on Usuario holds a display name, not the value read
                // from the row.
                if (getInstance().existsUsuarioBCtl(cuenta.Usuario))
                {
                    cuenta.Usuario = ((VelvoRia.Core.Seguridad.Usuario)getInstance().readUsuarioBCtl(cuenta.Usuario)).Nombre;
                }

                // The default image may be absent; ImagenPorDefecto then keeps its initial value.
                CrmCuentasArchivos aux = getInstance().readImagenCrmCuentaPorDefecto(codigo);

                if (aux != null)
                {
                    cuenta.ImagenPorDefecto = aux.Archivo;
                }

                //Lectura de Atributos Externos
                readExternalAttributes(cuenta);

                return cuenta;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Intenta bloquear la cuenta en la base de datos durante la transaccion
        /// </summary>
        /// <param name="cuenta"></param>
        /// <param name="bUpdate"></param>
        /// <returns></returns>
        public VelvoRia.Utils.Enums.LockingResult lockCrmCuentas(CrmCuentas cuenta, bool bUpdate)
        {
            // Starts as Unknow; every path below either overwrites it or throws.
            VelvoRia.Utils.Enums.LockingResult lockingResult = VelvoRia.Utils.Enums.LockingResult.Unknow;

            try
            {
                // The transaction is opened here and left open when the lock succeeds; ending it
                // by commit or rollback falls to later calls on getInstance().
                getInstance().beginTransaction();

                // objectToObjectDataBase parses the account's numeric strings here too, so a bad
                // class or language value fails before any lock is attempted.
                VelvoRia.Persistence.CRM.CrmCuentasDataBase crmCuentasDataBase = objectToObjectDataBase(cuenta);

                if (!crmCuentasDataBase.Lock())
                {
                    // After a failed lock the transaction is rolled back first. The existence
                    // check then runs outside it to tell a missing row (DontExist) from one that
                    // could not be locked (Locked).
                    getInstance().rollbackTransaction();

                    if (!existeCrmCuentas(cuenta.Codigo))
                        lockingResult = VelvoRia.Utils.Enums.LockingResult.DontExist;
                    else
                        lockingResult = VelvoRia.Utils.Enums.LockingResult.Locked;
                }
                else
                    lockingResult = VelvoRia.Utils.Enums.LockingResult.Ok;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (VelvoRia.Core.OrathorException orathorException)
            {
                getInstance().rollbackTransaction();

                // A failure whose message contains "ORA-00054" is reported as Locked instead of
                // being thrown; any other OrathorException is wrapped again.
                if (orathorException.Message.Contains("ORA-00054"))
                    lockingResult = VelvoRia.Utils.Enums.LockingResult.Locked;
                else
                    throw new VelvoRia.Core.OrathorException(orathorException.Message, orathorException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }

            return lockingResult;
        }

        /// <summary>
        /// Genera el objeto Cuenta a partir de los datos obtenidos de la base de datos
        /// </summary>
        /// <param name="cuentaDataBase">Objeto de acceso a datos crmcuentas</param>
        private VelvoRia.Core.CRM.CrmCuentas objectDataBaseToObject(VelvoRia.Persistence.CRM.CrmCuentasDataBase cuentaDataBase)
        {
            VelvoRia.Core.CRM.CrmCuentas cuenta = new VelvoRia.Core.CRM.CrmCuentas();

            // Maps one row object into a new account; getter calls and properties are both used,
            // depending on how the row class exposes each column.
            cuenta.Codigo = cuentaDataBase.getidcuenta();
            cuenta.CodigoUsuario = cuentaDataBase.CodigoUsuario;
            cuenta.Nombre = cuentaDataBase.getnombre();
            cuenta.TipoCuenta = cuentaDataBase.getidcuentatipo();
            cuenta.Telefono = cuentaDataBase.gettelefono();
            cuenta.CodPostalFactura = cuentaDataBase.getcodigopostalfactura();
            cuenta.Clasificacion = cuentaDataBase.getclasificacion();
            cuenta.Descripcion = cuentaDataBase.getDescripcion();
            cuenta.IdFiscal = cuentaDataBase.getidfiscal();
            cuenta.Telefono2 = cuentaDataBase.Telefono2;
            cuenta.Mail = cuentaDataBase.Mail;
            cuenta.Mail2 = cuentaDataBase.Mail2;
            // Numeric ids become strings on the account: the language here and the class,
            // sub-class and origin ids below. A stored 0 therefore appears as "0", and
            // objectToObjectDataBase turns it back into 0.
            cuenta.IdIdioma = cuentaDataBase.IdIdioma.ToString();
            cuenta.Fax = cuentaDataBase.getfax();
            cuenta.Web = cuentaDataBase.getweb();
            cuenta.DireccionFactura = cuentaDataBase.getdireccionfactura();
            cuenta.DireccionEntrega = cuentaDataBase.getdireccionentrega();
            cuenta.CodPostalEntrega = cuentaDataBase.getcodigopostalentrega();
            cuenta.Ingresos = cuentaDataBase.getingresosanuales();
            cuenta.Moneda = cuentaDataBase.getidmonedaingresos();
            cuenta.Empleados = cuentaDataBase.getcantempleados();
            cuenta.Clase1 = cuentaDataBase.getidcuentaclase1().ToString();
            cuenta.SubClase1 = cuentaDataBase.getidcuentaclase1sub().ToString();
            cuenta.Clase2 = cuentaDataBase.getidcuentaclase2().ToString();
            cuenta.SubClase2 = cuentaDataBase.getidcuentaclase2sub().ToString();
            cuenta.OrigenDato = cuentaDataBase.getidorigendato().ToString();

            // Only "S" reads as active, and any other stored value reads as inactive. A null value
            // leaves Activo at the default of a new CrmCuentas.
            if (cuentaDataBase.getactivo() != null)
            {
                cuenta.Activo = (cuentaDataBase.getactivo().Equals("S") ? true : false);
            }
            cuenta.Usuario = cuentaDataBase.getusuario();
            cuenta.FechaAlta = cuentaDataBase.getfechaalta();
            cuenta.CodigoExterno = cuentaDataBase.getcodigoexterno();

            // The type description and invoice postal fields are filled from names the row object
            // already carries; callers that also run readExternalAttributes overwrite them with
            // fresh lookups.
            cuenta.TipoCuenta_Desc = cuentaDataBase.NombreTipoCuenta;
            cuenta.FacturaCodigoPostalReal = cuentaDataBase.CodigoPostal;
            cuenta.FacturaCodigoPais = cuentaDataBase.CodigoPais;
            cuenta.FacturaNombrePais = cuentaDataBase.NombrePais;
            cuenta.FacturaCodigoProvincia = cuentaDataBase.CodigoProvincia;
            cuenta.FacturaNombreProvincia = cuentaDataBase.NombreProvincia;
            cuenta.FacturaPoblacion = cuentaDataBase.NombrePoblacion;

            // Freshly read objects start Original, so the collection dispatchers treat them as
            // unchanged until edited.
            cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;

            return cuenta;
        }

        /// <summary>
        /// Genera el Objeto Persistente CrmCuenta a partir de los datos recibidos
        /// </summary>
        /// <param name="cuenta">Objeto Cuenta</param>
        /// <returns></returns>
        private VelvoRia.Persistence.CRM.CrmCuentasDataBase objectToObjectDataBase(VelvoRia.Core.CRM.CrmCuentas cuenta)
        {
            // Builds the row object for write, update or lock from the account's current fields.
            // The postal ids must already be final by now, which is why savePostalCode runs first
            // in both save paths.
            VelvoRia.Persistence.CRM.CrmCuentasDataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasDataBase(dataBaseAccess);

            cuentaDataBase.setidcuenta(cuenta.Codigo);
            cuentaDataBase.CodigoUsuario = cuenta.CodigoUsuario;
            cuentaDataBase.setnombre(cuenta.Nombre);
            cuentaDataBase.setidfiscal(cuenta.IdFiscal);
            cuentaDataBase.setidcuentatipo(cuenta.TipoCuenta);
            cuentaDataBase.settelefono(cuenta.Telefono);
            cuentaDataBase.Telefono2 = cuenta.Telefono2;
            cuentaDataBase.Mail = cuenta.Mail;
            cuentaDataBase.Mail2 = cuenta.Mail2;
            // String ids follow one rule: an empty string becomes 0, anything else must parse as a
            // long. Example: "" gives 0 and "15" gives 15, while "abc" throws FormatException; a
            // null string throws before parsing. The caller wraps both failures.
            long idIdioma = cuenta.IdIdioma.Equals(string.Empty) ? 0 : long.Parse(cuenta.IdIdioma);
            cuentaDataBase.IdIdioma = idIdioma;
            cuentaDataBase.setfax(cuenta.Fax);
            cuentaDataBase.setweb(cuenta.Web);
            cuentaDataBase.setdireccionfactura(cuenta.DireccionFactura);
            cuentaDataBase.setcodigopostalfactura(cuenta.CodPostalFactura);
            cuentaDataBase.setdireccionentrega(cuenta.DireccionEntrega);
            cuentaDataBase.setcodigopostalentrega(cuenta.CodPostalEntrega);
            cuentaDataBase.setingresosanuales(cuenta.Ingresos);
            cuentaDataBase.setidmonedaingresos(cuenta.Moneda);
            cuentaDataBase.setcantempleados(cuenta.Empleados);
            cuentaDataBase.setclasificacion(cuenta.Clasificacion);
            // The same empty-to-zero rule applies to both classes, their sub-classes and the data
            // origin.
            long idcuenta_clase1 = cuenta.Clase1.Equals(string.Empty) ? 0 : long.Parse(cuenta.Clase1);
            cuentaDataBase.setidcuentaclase1(idcuenta_clase1);
            long idcuenta_clase1_sub = cuenta.SubClase1.Equals(string.Empty) ? 0 : long.Parse(cuenta.SubClase1);
            cuentaDataBase.setidcuentaclase1sub(idcuenta_clase1_sub);
            long idcuenta_clase2 = cuenta.Clase2.Equals(string.Empty) ? 0 : long.Parse(cuenta.Clase2);
            cuentaDataBase.setidcuentaclase2(idcuenta_clase2);
            long idcuenta_clase2_sub = cuenta.SubClase2.Equals(string.Empty) ? 0 : long.Parse(cuenta.SubClase2);
            cuentaDataBase.setidcuentaclase2sub(idcuenta_clase2_sub);
            long idorigendato = cuenta.OrigenDato.Equals(string.Empty) ? 0 : long.Parse(cuenta.OrigenDato);
            cuentaDataBase.setidorigendato(idorigendato);
            // Activo is written as "S" or "N", the pair objectDataBaseToObject reads back.
            cuentaDataBase.setactivo((cuenta.Activo) ? "S" : "N");
            cuentaDataBase.setusuario(cuenta.Usuario);
            cuentaDataBase.setfechaalta(cuenta.FechaAlta);
            cuentaDataBase.setDescripcion(cuenta.Descripcion);
            cuentaDataBase.setcodigoexterno(cuenta.CodigoExterno);

            return cuentaDataBase;
        }

        /// <summary>
        /// Iguala los atributos Externos que tiene la cuenta
        /// </summary>
        /// <param name="cuenta">Objeto Cuenta</param>
        private void readExternalAttributes(VelvoRia.Core.CRM.CrmCuentas cuenta)
        {
            //Obtiene la informacion de Codigo Postal, Receptor y Provincia de Factura
            VelvoRia.Core.Comunes.CodigoPostalInfo codigoPostalInfoFactura = getInstance().readCodigoPostalInfo("CodigoPostal", cuenta.CodPostalFactura.ToString());

            // The invoice record was looked up by CodPostalFactura as text under the key
            // "CodigoPostal", and every invoice field is overwritten from it, so values typed on
            // the object are replaced by those of the linked record.
            cuenta.FacturaCodigoPostalReal = codigoPostalInfoFactura.CodigoPostal;
            cuenta.FacturaCodigoPais = codigoPostalInfoFactura.CodPais;
            cuenta.FacturaNombrePais = codigoPostalInfoFactura.NomPais;
            cuenta.FacturaCodigoProvincia = codigoPostalInfoFactura.CodProvincia;
            cuenta.FacturaNombreProvincia = codigoPostalInfoFactura.NomProvincia;
            cuenta.FacturaPoblacion = codigoPostalInfoFactura.Poblacion;

            // Labels are set only for non-blank names. Trim is called directly, so the lookup is
            // expected to return non-null Poblacion, NomPais and NomProvincia.
            if (!codigoPostalInfoFactura.Poblacion.Trim().Equals(string.Empty))
            {
                cuenta.Poblacion_CodigoPostal = codigoPostalInfoFactura.Poblacion + " [" + codigoPostalInfoFactura.CodigoPostal + "]";
            }
            if (!codigoPostalInfoFactura.NomPais.Trim().Equals(string.Empty))
            {
                cuenta.Pais_CodigoPais = codigoPostalInfoFactura.NomPais + " [" + codigoPostalInfoFactura.CodPais + "]";
            }
            if (!codigoPostalInfoFactura.NomProvincia.Trim().Equals(string.Empty))
            {
                cuenta.Provincia_CodigoProvincia = codigoPostalInfoFactura.NomProvincia + " [" + codigoPostalInfoFactura.CodProvincia + "]";
            }

            //Obtiene la informacion de Codigo Postal, Receptor y Provincia de Entrega

            VelvoRia.Core.Comunes.CodigoPostalInfo codigoPostalInfoEntrega = getInstance().readCodigoPostalInfo("CodigoPostal", cuenta.CodPostalEntrega.ToString());

            // Delivery fields are overwritten the same way from the record behind
            // CodPostalEntrega, and the delivery labels use their own property names ending in
            // Entrega.
            cuenta.EntregaCodigoPostalReal = codigoPostalInfoEntrega.CodigoPostal;
            cuenta.EntregaCodigoPais = codigoPostalInfoEntrega.CodPais;
            cuenta.EntregaNombrePais = codigoPostalInfoEntrega.NomPais;
            cuenta.EntregaCodigoProvincia = codigoPostalInfoEntrega.CodProvincia;
            cuenta.EntregaNombreProvincia = codigoPostalInfoEntrega.NomProvincia;
            cuenta.EntregaPoblacion = codigoPostalInfoEntrega.Poblacion;

            if (!codigoPostalInfoEntrega.Poblacion.Trim().Equals(string.Empty))
            {
                cuenta.Poblacion_CodigoPostalEntrega = codigoPostalInfoEntrega.Poblacion + " [" + codigoPostalInfoEntrega.CodigoPostal + "]";
            }
            if (!codigoPostalInfoEntrega.NomPais.Trim().Equals(string.Empty))
            {
                cuenta.Pais_CodigoPaisEntrega = codigoPostalInfoEntrega.NomPais + " [" + codigoPostalInfoEntrega.CodPais + "]";
            }
            if (!codigoPostalInfoEntrega.NomProvincia.Trim().Equals(string.Empty))
            {
                cuenta.Provincia_CodigoProvinciaEntrega = codigoPostalInfoEntrega.NomProvincia + " [" + codigoPostalInfoEntrega.CodProvincia + "]";
            }

            // The type description is refreshed from the type catalogue; for an unknown type id it
            // keeps its earlier value, such as the one mapped from the row.
            VelvoRia.Core.CRM.CrmCuentasTipos tipoCuenta = readCrmCuentasTipos(cuenta.TipoCuenta);

            if (tipoCuenta != null)
            {
                cuenta.TipoCuenta_Desc = tipoCuenta.Nombre;
            }

            // Recomputed on every call, so a change to Nombre or CodigoUsuario shows in the label
            // after the next read or notification.
            cuenta.Nombre_CodigoNombre = cuenta.Nombre + " [" + cuenta.CodigoUsuario + "]" ;

            // Resets the state to Original. When this runs on an object being saved, as in
            // savePostalCode and callBusinessCall, any pending state on the parent itself is
            // cleared.
            cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
        }

        /// <summary>
        /// Comprueba si una Cuenta es valida
        /// </summary>
        /// <param name="cuenta">Objeto Cuenta</param>
        public bool isValidCrmCuentas(VelvoRia.Core.CRM.CrmCuentas cuenta)
        {
            // The child checks never return early, so IsValid is called on every contact and note,
            // and each can record its broken rules before the result is decided.
            bool isValid = true;
            // Counts contacts flagged as principal contact; zero or one is accepted.
            int contadorContactosPrincipales = 0;

            //Valida cada elemento de la coleccion de Contactos
            foreach (CrmCuentasContactos contacto in cuenta.Contactos)
            {
                if (!contacto.IsValid())
                {
                    isValid = false;
                }

                // Example: three contacts with PrincipalContacto true, false, true give a count of
                // 2, which fails the rule below even if each contact is valid on its own.
                if (contacto.PrincipalContacto)
                {
                    contadorContactosPrincipales++;
                }
            }

            //Si hay más de 1 contacto principal la cuenta no es valida
            if (contadorContactosPrincipales > 1)
            {
                isValid = false;
            }

            //Valida cada elemento de la coleccion de Notas
            foreach (CrmCuentasNotas nota in cuenta.Notas)
            {
                if (!nota.IsValid())
                {
                    isValid = false;
                }
            }

            //Comprueba que el Codigo no exista en la base de datos para otra Cuenta
            bool integrityDataBase = true;

            // The duplicate check runs only when a user-visible code is set, and passes the
            // account's numeric code along with it.
            if (!string.IsNullOrEmpty(cuenta.CodigoUsuario))
            {
                VelvoRia.Persistence.CRM.CrmCuentasDataBase crmCuentasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasDataBase(dataBaseAccess);

                if(crmCuentasDataBase.ExisteCodigoRepetido(cuenta.Codigo, cuenta.CodigoUsuario))
                {
                    // Two external errors are added: the message under "AccountCode" and the
                    // clashing code under "AccountCodeExist", so a caller can show which code is
                    // taken.
                    cuenta.AddExternalError("AccountCode", "El código ya existe en la base de datos");
                    cuenta.AddExternalError("AccountCodeExist", cuenta.CodigoUsuario);
                    
                    integrityDataBase = false;
                }
            }

            // The object's own rules come from cuenta.IsValid(); true is returned only when those,
            // every child check and the duplicate-code check all pass.
            if (cuenta.IsValid() && isValid)
            {
                return integrityDataBase;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Lee la Cuenta asociada al codigo externo
        /// </summary>
        /// <param name="codExterno">codigo externo de la cuenta</param>
        /// <param name="email">mail de la cuenta</param>
        /// <returns></returns>
        public VelvoRia.Core.CRM.CrmCuentas readCrmCuentaByCodExterno(string codExterno, string email)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasDataBase cuentasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasDataBase(dataBaseAccess);

                // Both the external code and the e-mail are set on the row object before
                // readByCodExterno, which decides how they are combined.
                cuentasDataBase.setcodigoexterno(codExterno);
                cuentasDataBase.Mail = email;

                if (!cuentasDataBase.readByCodExterno())
                {
                    return null;
                }

                // Only scalars and notes are loaded: contacts, files and external attributes are
                // not read, and notes lack author names because they are mapped directly rather
                // than through readNotasByCuenta.
                VelvoRia.Core.CRM.CrmCuentas cuenta = objectDataBaseToObject(cuentasDataBase);

                //Leo las Notas de la Cuenta
                VelvoRia.Persistence.CRM.CrmCuentasNotasDataBaseContainer cuentasNotasDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasNotasDataBaseContainer(dataBaseAccess);
                cuentasNotasDataBaseContainer.readNotasByIdCuenta(cuenta.Codigo);

                cuenta.Notas = new VelvoRia.Core.BusinessContainer<CrmCuentasNotas>();
                System.Collections.IEnumerator iterator = cuentasNotasDataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasNotasDataBase notaDataBase = (VelvoRia.Persistence.CRM.CrmCuentasNotasDataBase)iterator.Current;
                    cuenta.Notas.Add(objectDataBaseToObject(notaDataBase));
                }

                return cuenta;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Crea un Objeto CrmCuentasClase1
        /// </summary>
        /// <returns></returns>
        public VelvoRia.Core.CRM.CrmCuentasClase1 createCrmCuentasClase1()
        {
            // Creates an unsaved class-1 catalogue entry; nothing is stored until
            // writeCrmCuentasClase1 runs.
            VelvoRia.Core.CRM.CrmCuentasClase1 cuenta = new VelvoRia.Core.CRM.CrmCuentasClase1();

            return cuenta;
        }

        /// <summary>
        /// Comprueba si el objeto crmcuentasclase1 existe en el sistema
        /// </summary>
        /// <param name="codigo">codigo del crmcuentasclase1</param>
        /// <returns></returns>
        public bool existeCrmCuentasClase1(long codigo)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase(dataBaseAccess);

                cuentaDataBase.setidcuentaclase1(codigo);

                // Existence by numeric id only.
                return cuentaDataBase.exists();
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Comprueba si el objeto CrmCuentasClase1 existe en el sistema
        /// </summary>
        /// <param name="nombre">nombre del crmcuentasclase1</param>
        /// <returns></returns>
        public bool existeCrmCuentasClase1(string nombre)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase(dataBaseAccess);

                // Existence by name; no id is set on the row object first, unlike the id-based
                // overload.
                return cuentaDataBase.existsNombre(nombre);
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee un objeto CrmCuentasClase1 del sistema
        /// </summary>
        /// <param name="codigo">codigo del crmcuentasclase1</param>
        /// <returns></returns>
        public VelvoRia.Core.CRM.CrmCuentasClase1 readCrmCuentasClase1(long codigo)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase(dataBaseAccess);

                cuentaDataBase.setidcuentaclase1(codigo);

                // A missing id yields null rather than an exception.
                if (!cuentaDataBase.read())
                {
                    return null;
                }

                VelvoRia.Core.CRM.CrmCuentasClase1 cuenta = objectDataBaseToObject(cuentaDataBase);

                return cuenta;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Actualiza un objeto CrmCuentasClase1 del sistema
        /// </summary>
        /// <param name="cuenta">Objeto CrmCuentasClase1</param>
        public void updateCrmCuentasClase1(VelvoRia.Core.CRM.CrmCuentasClase1 cuenta)
        {
            try
            {
                // An invalid entry returns without writing and without raising an error, and its
                // PersistenceState stays as it was.
                if (cuenta.IsValid())
                {
                    // Each catalogue update has its own begin and commit, and the state is reset
                    // only after the commit.
                    getInstance().beginTransaction();

                    VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase cuentaDataBase = objectToObjectDataBase(cuenta);
                    cuentaDataBase.update();

                    getInstance().commitTransaction();

                    cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                }
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Guarda un objeto CrmCuentasClase1 del sistema
        /// </summary>
        /// <param name="cuenta">Objeto CrmCuentasClase1</param>
        public void writeCrmCuentasClase1(VelvoRia.Core.CRM.CrmCuentasClase1 cuenta)
        {
            try
            {
                // Same validation gate as the update: invalid entries are not written and no error
                // is raised.
                if (cuenta.IsValid())
                {
                    getInstance().beginTransaction();

                    VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase crmCuentasDataBase = objectToObjectDataBase(cuenta);
                    // The id must already be on the object; this method does not assign one.
                    crmCuentasDataBase.write();

                    getInstance().commitTransaction();

                    cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                }
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Borra un objeto CrmCuentasClase1 del sistema
        /// </summary>
        /// <param name="cuenta">Objeto CrmCuentasClase1</param>
        public void deleteCrmCuentasClase1(VelvoRia.Core.CRM.CrmCuentasClase1 cuenta)
        {
            try
            {
                // Deletion does not validate the entry and needs only Codigo.
                getInstance().beginTransaction();
                VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase cuentasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase(dataBaseAccess);

                cuentasDataBase.setidcuentaclase1(cuenta.Codigo);
                cuentasDataBase.delete();

                getInstance().commitTransaction();

                // setDeleted runs only after the commit, so the object is marked deleted once the
                // row is gone.
                cuenta.setDeleted();
            }
            catch (VelvoRia.Core.OrathorException exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Cuenta cuantos objetos de CrmCuentasClase1 según el filtro y el estado indicados
        /// </summary>
        /// <param name="activo">S/N Todas</param>
        /// <returns></returns>
        public int countCuentasClase1ByFiltroAndEstado(string searchText, bool activo)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase1DataBaseContainer crmCuentasClase1DataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasClase1DataBaseContainer(dataBaseAccess);

                // The count uses the same filter and active flag as
                // readCrmCuentasClase1Pagination, so together they drive paged lists.
                return crmCuentasClase1DataBaseContainer.countClase1byFiltroAndEstado(searchText, activo);
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee todos los objetos de Crmcuentasclase1 activos
        /// </summary>
        /// <returns></returns>
        public VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase1> readCrmCuentasClase1Activos()
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase1DataBaseContainer crmCuentasClase1DataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasClase1DataBaseContainer(dataBaseAccess);

                // The read-all reuses the paged container call with an empty filter, active
                // entries only and the range 0 to -1.
                crmCuentasClase1DataBaseContainer.readClase1byFiltroAndEstadoPagination(string.Empty, true, 0, -1);


                VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase1> objCrmCuentasClase1Container = new VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase1>();

                System.Collections.IEnumerator iterator = crmCuentasClase1DataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase cuentaDataBase = (VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase)iterator.Current;

                    // Each row becomes a domain entry marked Original.
                    CrmCuentasClase1 cuenta = objectDataBaseToObject(cuentaDataBase);

                    objCrmCuentasClase1Container.Add(cuenta);
                }

                return objCrmCuentasClase1Container;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee un rango de objetos de CrmcuentasClase1 según el estado indicado
        /// </summary>
        /// <param name="activo">S/N Todas</param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase1> readCrmCuentasClase1Pagination(string searchText, bool activo, int begin, int end)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase1DataBaseContainer crmCuentasClase1DataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasClase1DataBaseContainer(dataBaseAccess);

                // begin and end go to the container unchanged.
                crmCuentasClase1DataBaseContainer.readClase1byFiltroAndEstadoPagination(searchText, activo, begin, end);


                VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase1> objCrmCuentasClase1Container = new VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase1>();

                System.Collections.IEnumerator iterator = crmCuentasClase1DataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase cuentaDataBase = (VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase)iterator.Current;

                    CrmCuentasClase1 cuenta = objectDataBaseToObject(cuentaDataBase);

                    objCrmCuentasClase1Container.Add(cuenta);
                }

                return objCrmCuentasClase1Container;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee el objeto CrmCuentasClase1 del sistema por clave primaria y descripcion
        /// </summary>
        /// <param name="codigo">codigo de la cuenta</param>
        /// <param name="descripcion">descripcion</param>
        public VelvoRia.Core.CRM.CrmCuentasClase1 readCrmCuentasClase1ByCodDesc(string codigo, string descripcion)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase cuentasClase1DataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase(dataBaseAccess);

                // The code arrives as text and must parse as a long; the description is placed in
                // the name field for readByCodeDesc.
                cuentasClase1DataBase.setidcuentaclase1(long.Parse(codigo));
                cuentasClase1DataBase.setnombre(descripcion);

                if (!cuentasClase1DataBase.readByCodeDesc())
                {
                    return null;
                }

                return objectDataBaseToObject(cuentasClase1DataBase);
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Genera el objeto CrmCuentasClase1 a partir de los datos obtenidos de la base de datos
        /// </summary>
        /// <param name="cuentaDataBase">Objeto de acceso a datos cuenta</param>
        private VelvoRia.Core.CRM.CrmCuentasClase1 objectDataBaseToObject(VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase cuentaDataBase)
        {
            // Catalogue entries read as active unless the stored flag is exactly "N", the opposite
            // of accounts, where only "S" is active. An empty flag therefore reads as active here
            // and as inactive for an account.
            VelvoRia.Core.CRM.CrmCuentasClase1 cuenta = new VelvoRia.Core.CRM.CrmCuentasClase1();

            cuenta.Codigo = cuentaDataBase.getidcuentaclase1();
            cuenta.Nombre = cuentaDataBase.getnombre();
            cuenta.Activo = (cuentaDataBase.getactivo().Equals("N") ? false : true);

            cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;

            return cuenta;
        }

        /// <summary>
        /// Genera el Objeto Persistente CrmCuentasClase1 a partir de los datos recibidos
        /// </summary>
        /// <param name="cuenta">Objeto Cuenta</param>
        /// <returns></returns>
        private VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase objectToObjectDataBase(VelvoRia.Core.CRM.CrmCuentasClase1 cuenta)
        {
            VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase1DataBase(dataBaseAccess);

            cuentaDataBase.setidcuentaclase1(cuenta.Codigo);
            cuentaDataBase.setnombre(cuenta.Nombre);
            // Written back as "S" or "N", so an entry read with any other flag gets a normalised
            // flag on its next update.
            cuentaDataBase.setactivo((cuenta.Activo) ? "S" : "N");

            return cuentaDataBase;
        }

        /// <summary>
        /// Crea un Objeto CrmCuentasClase1Sub
        /// </summary>
        /// <returns></returns>
        public VelvoRia.Core.CRM.CrmCuentasClase1Sub createCrmCuentasClase1Sub()
        {
            // Sub-class entries are keyed by their parent class code plus their own code,
            // CodigoClase and Codigo.
            VelvoRia.Core.CRM.CrmCuentasClase1Sub cuenta = new VelvoRia.Core.CRM.CrmCuentasClase1Sub();

            return cuenta;
        }

        /// <summary>
        /// Comprueba si el objeto crmcuentasclase1sub existe en el sistema
        /// </summary>
        /// <param name="codigoClase">codigo del crmcuentasclase1</param>
        /// <param name="codigo">codigo del crmcuentasclase1sub</param>
        /// <returns></returns>
        public bool existeCrmCuentasClase1Sub(long codigoClase, long codigo)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase(dataBaseAccess);

                // Both parts of the composite key are set before exists() is called.
                cuentaDataBase.setidcuentaclase1(codigoClase);
                cuentaDataBase.setidcuentaclase1sub(codigo);

                return cuentaDataBase.exists();
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Comprueba si el objeto CrmCuentasClase1Sub existe en el sistema
        /// </summary>
        /// <param name="codigoClase">codigo de la clase</param>
        /// <param name="nombre">nombre de la cuentaclase1sub</param>
        /// <returns></returns>
        public bool existeCrmCuentasClase1Sub(long codigoClase, string nombre)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase(dataBaseAccess);

                // Only the parent class code is set before existsNombre, so the name lookup is
                // tied to that class.
                cuentaDataBase.setidcuentaclase1(codigoClase);

                return cuentaDataBase.existsNombre(nombre);
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee una CrmCuentasClase1Sub del sistema
        /// </summary>
        /// <param name="codigoClase">codigo del crmcuentasclase1</param>
        /// <param name="codigo">codigo de la crmcuentaclase1sub</param>
        /// <returns></returns>
        public VelvoRia.Core.CRM.CrmCuentasClase1Sub readCrmCuentasClase1Sub(long codigoClase, long codigo)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase(dataBaseAccess);

                cuentaDataBase.setidcuentaclase1(codigoClase);
                cuentaDataBase.setidcuentaclase1sub(codigo);

                // Read by the composite key; no row gives null.
                if (!cuentaDataBase.read())
                {
                    return null;
                }

                VelvoRia.Core.CRM.CrmCuentasClase1Sub cuenta = objectDataBaseToObject(cuentaDataBase);

                return cuenta;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Actualiza un objeto CrmCuentasClase1Sub del sistema
        /// </summary>
        /// <param name="cuenta">Objeto CrmCuentasClase1Sub</param>
        public void updateCrmCuentasClase1Sub(VelvoRia.Core.CRM.CrmCuentasClase1Sub cuenta)
        {
            try
            {
                // As for class 1, invalid sub-class entries are skipped without error.
                if (cuenta.IsValid())
                {
                    getInstance().beginTransaction();

                    VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase cuentaDataBase = objectToObjectDataBase(cuenta);
                    cuentaDataBase.update();

                    getInstance().commitTransaction();

                    cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                }
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Guarda un objeto CrmCuentasClase1Sub del sistema
        /// </summary>
        /// <param name="cuenta">Objeto CrmCuentasClase1Sub</param>
        public void writeCrmCuentasClase1Sub(VelvoRia.Core.CRM.CrmCuentasClase1Sub cuenta)
        {
            try
            {
                if (cuenta.IsValid())
                {
                    getInstance().beginTransaction();

                    // The insert takes both key parts from the object as given.
                    VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase crmCuentasDataBase = objectToObjectDataBase(cuenta);
                    crmCuentasDataBase.write();

                    getInstance().commitTransaction();

                    cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                }
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Borra un objeto CrmCuentasClase1Sub del sistema
        /// </summary>
        /// <param name="cuenta">Objeto CrmCuentasClase1Sub</param>
        public void deleteCrmCuentasClase1Sub(VelvoRia.Core.CRM.CrmCuentasClase1Sub cuenta)
        {
            try
            {
                getInstance().beginTransaction();
                VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase cuentasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase(dataBaseAccess);

                // Delete by the composite key; the name and active flag are not used.
                cuentasDataBase.setidcuentaclase1(cuenta.CodigoClase);
                cuentasDataBase.setidcuentaclase1sub(cuenta.Codigo);
                cuentasDataBase.delete();

                getInstance().commitTransaction();

                cuenta.setDeleted();
            }
            catch (VelvoRia.Core.OrathorException exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Cuenta cuantos objetos de CrmCuentasClase1Sub según el filtro y el estado indicados
        /// </summary>
        /// <param name="activo">S/N Todas</param>
        /// <returns></returns>
        public int countCuentasClase1SubByFiltroAndEstado(string searchText, long clase1, bool activo)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBaseContainer crmCuentasClase1DataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBaseContainer(dataBaseAccess);

                // The parent class code narrows the count to the sub-classes of that class.
                return crmCuentasClase1DataBaseContainer.countClase1SubFiltroAndEstado(searchText, clase1, activo);
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee todos los objetos de CrmcuentasClase1Sub activos
        /// </summary>
        /// <returns></returns>
        public VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase1Sub> readCrmCuentasClase1SubActivos(long clase1)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBaseContainer crmCuentasClase1SubDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBaseContainer(dataBaseAccess);

                // Read-all for one parent class: empty filter, active only, range 0 to -1.
                crmCuentasClase1SubDataBaseContainer.readClase1SubPagination(string.Empty, clase1, true, 0, -1);

                VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase1Sub> objCrmCuentasClase1SubContainer = new VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase1Sub>();

                System.Collections.IEnumerator iterator = crmCuentasClase1SubDataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase cuentaDataBase = (VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase)iterator.Current;

                    CrmCuentasClase1Sub cuenta = objectDataBaseToObject(cuentaDataBase);

                    objCrmCuentasClase1SubContainer.Add(cuenta);
                }

                return objCrmCuentasClase1SubContainer;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee un rango de objetos de CrmcuentasClase1Sub según el estado indicado
        /// </summary>
        /// <param name="activo">S/N Todas</param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase1Sub> readCrmCuentasClase1SubPagination(string searchText, long clase1, bool activo, int begin, int end)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBaseContainer crmCuentasClase1SubDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBaseContainer(dataBaseAccess);

                crmCuentasClase1SubDataBaseContainer.readClase1SubPagination(searchText, clase1, activo, begin, end);

                VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase1Sub> objCrmCuentasClase1SubContainer = new VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase1Sub>();

                System.Collections.IEnumerator iterator = crmCuentasClase1SubDataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase cuentaDataBase = (VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase)iterator.Current;

                    CrmCuentasClase1Sub cuenta = objectDataBaseToObject(cuentaDataBase);

                    objCrmCuentasClase1SubContainer.Add(cuenta);
                }

                return objCrmCuentasClase1SubContainer;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Genera el objeto CrmCuentasClase1Sub a partir de los datos obtenidos de la base de datos
        /// </summary>
        /// <param name="cuentaDataBase">Objeto de acceso a datos cuenta</param>
        private VelvoRia.Core.CRM.CrmCuentasClase1Sub objectDataBaseToObject(VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase cuentaDataBase)
        {
            VelvoRia.Core.CRM.CrmCuentasClase1Sub cuenta = new VelvoRia.Core.CRM.CrmCuentasClase1Sub();

            // The row's class-1 id becomes CodigoClase and its sub id becomes Codigo.
            cuenta.CodigoClase = cuentaDataBase.getidcuentaclase1();
            cuenta.Codigo = cuentaDataBase.getidcuentaclase1sub();
            cuenta.Nombre = cuentaDataBase.getnombre();
            cuenta.Activo = (cuentaDataBase.getactivo().Equals("N") ? false : true);

            cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;

            return cuenta;
        }

        /// <summary>
        /// Genera el Objeto Persistente CrmCuentasClase1Sub a partir de los datos recibidos
        /// </summary>
        /// <param name="cuenta">Objeto Cuenta</param>
        /// <returns></returns>
        private VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase objectToObjectDataBase(VelvoRia.Core.CRM.CrmCuentasClase1Sub cuenta)
        {
            VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase1SubDataBase(dataBaseAccess);

            // Both key parts are copied so update and delete address the same entry the object was
            // read from.
            cuentaDataBase.setidcuentaclase1(cuenta.CodigoClase);
            cuentaDataBase.setidcuentaclase1sub(cuenta.Codigo);
            cuentaDataBase.setnombre(cuenta.Nombre);
            cuentaDataBase.setactivo((cuenta.Activo) ? "S" : "N");

            return cuentaDataBase;
        }

        /// <summary>
        /// Crea un Objeto Crmcuentasclase2
        /// </summary>
        /// <returns></returns>
        public VelvoRia.Core.CRM.CrmCuentasClase2 createCrmCuentasClase2()
        {
            // Class 2 mirrors class 1 with its own row classes; the same validation gate,
            // transaction pattern and flag mapping apply.
            VelvoRia.Core.CRM.CrmCuentasClase2 cuenta = new VelvoRia.Core.CRM.CrmCuentasClase2();

            return cuenta;
        }

        /// <summary>
        /// Comprueba si el Crmcuentasclase2 existe en el sistema por el codigo
        /// </summary>
        /// <param name="codigo">codigo de la crmcuentasclase2</param>
        /// <returns></returns>
        public bool existeCrmCuentasClase2(long codigo)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase cuenta2DataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase(dataBaseAccess);

                cuenta2DataBase.setidcuentaclase2(codigo);

                return cuenta2DataBase.exists();
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Comprueba si el Crmcuentasclase2 existe en el sistema
        /// </summary>
        /// <param name="nombre">nombre de la  crmcuentasclase2</param>
        /// <returns></returns>
        public bool existeCrmCuentasClase2(string nombre)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase cuenta2DataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase(dataBaseAccess);

                // Name lookup with no id set, as for class 1.
                return cuenta2DataBase.existsNombre(nombre);
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee un objeto crmcuentasclase2 del sistema
        /// </summary>
        /// <param name="codigo">codigo de la crmcuentaclase2</param>
        /// <returns></returns>
        public VelvoRia.Core.CRM.CrmCuentasClase2 readCrmCuentasClase2(long codigo)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase cuenta2DataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase(dataBaseAccess);

                cuenta2DataBase.setidcuentaclase2(codigo);

                if (!cuenta2DataBase.read())
                {
                    return null;
                }

                VelvoRia.Core.CRM.CrmCuentasClase2 cuenta = objectDataBaseToObject(cuenta2DataBase);

                return cuenta;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Actualiza un crmcuentasclase2 del sistema
        /// </summary>
        /// <param name="cuenta">Objeto cuentaclase2</param>
        public void updateCrmCuentasClase2(VelvoRia.Core.CRM.CrmCuentasClase2 cuenta)
        {
            try
            {
                // Skipped without error when IsValid fails.
                if (cuenta.IsValid())
                {
                    getInstance().beginTransaction();

                    VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase cuentaDataBase = objectToObjectDataBase(cuenta);
                    cuentaDataBase.update();

                    getInstance().commitTransaction();

                    cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                }
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Guarda una crmcuentaclase2 del sistema
        /// </summary>
        /// <param name="cuenta">Objeto crmcuentaclase2</param>
        public void writeCrmCuentasClase2(VelvoRia.Core.CRM.CrmCuentasClase2 cuenta)
        {
            try
            {
                if (cuenta.IsValid())
                {
                    getInstance().beginTransaction();

                    VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase crmCuentasDataBase = objectToObjectDataBase(cuenta);
                    crmCuentasDataBase.write();

                    getInstance().commitTransaction();

                    cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                }
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Borra una crmcuentasclase2 del sistema
        /// </summary>
        /// <param name="cuenta">Objeto crmcuentaclase2</param>
        public void deleteCrmCuentasClase2(VelvoRia.Core.CRM.CrmCuentasClase2 cuenta)
        {
            try
            {
                // Single-row delete by the class-2 id inside its own begin and commit.
                getInstance().beginTransaction();
                VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase cuentasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase(dataBaseAccess);

                cuentasDataBase.setidcuentaclase2(cuenta.Codigo);
                cuentasDataBase.delete();

                getInstance().commitTransaction();

                cuenta.setDeleted();
            }
            catch (VelvoRia.Core.OrathorException exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Cuenta cuantos objetos de crmcuentasclase2 
        /// </summary>
        /// <param name="activo">S/N Todas</param>
        /// <returns></returns>
        public int countCuentasClase2ByFiltroAndEstado(string searchText, bool activo)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase2DataBaseContainer crmCuentasClase2DataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasClase2DataBaseContainer(dataBaseAccess);

                // Total for the class-2 list with the same filter semantics as its paged read.
                return crmCuentasClase2DataBaseContainer.countClase2byFiltroAndEstado(searchText, activo);
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee todos los objetos de CrmcuentasClase2 activos
        /// </summary>
        /// <returns></returns>
        public VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase2> readCrmCuentasClase2Activos()
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase2DataBaseContainer crmCuentasClase2DataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasClase2DataBaseContainer(dataBaseAccess);

                // Active class-2 entries through the paged read with the range 0 to -1.
                crmCuentasClase2DataBaseContainer.readClase2byFiltroAndEstadoPagination(string.Empty, true, 0, -1);


                VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase2> objCrmCuentasClase2Container = new VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase2>();

                System.Collections.IEnumerator iterator = crmCuentasClase2DataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase cuentaDataBase = (VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase)iterator.Current;

                    CrmCuentasClase2 cuenta = objectDataBaseToObject(cuentaDataBase);

                    objCrmCuentasClase2Container.Add(cuenta);
                }

                return objCrmCuentasClase2Container;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee un rango de objetos de CrmcuentasClase2 según el estado indicado
        /// </summary>
        /// <param name="activo">S/N Todas</param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase2> readCrmCuentasClase2Pagination(string searchText, bool activo, int begin, int end)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase2DataBaseContainer crmCuentasClase2DataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasClase2DataBaseContainer(dataBaseAccess);

                crmCuentasClase2DataBaseContainer.readClase2byFiltroAndEstadoPagination(searchText, activo, begin, end);


                VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase2> objCrmCuentasClase2Container = new VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase2>();

                System.Collections.IEnumerator iterator = crmCuentasClase2DataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase cuentaDataBase = (VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase)iterator.Current;

                    CrmCuentasClase2 cuenta = objectDataBaseToObject(cuentaDataBase);

                    objCrmCuentasClase2Container.Add(cuenta);
                }

                return objCrmCuentasClase2Container;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee el objeto CrmCuentasClase2 del sistema por clave primaria y descripcion
        /// </summary>
        /// <param name="codigo">codigo de la cuenta</param>
        /// <param name="descripcion">descripcion</param>
        public VelvoRia.Core.CRM.CrmCuentasClase2 readCrmCuentasClase2ByCodDesc(string codigo, string descripcion)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase cuentasClase2DataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase(dataBaseAccess);

                // Non-numeric codes fail in long.Parse and reach the caller as OrathorException.
                cuentasClase2DataBase.setidcuentaclase2(long.Parse(codigo));
                cuentasClase2DataBase.setnombre(descripcion);

                if (!cuentasClase2DataBase.readByCodeDesc())
                {
                    return null;
                }

                return objectDataBaseToObject(cuentasClase2DataBase);
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Genera el objeto CrmCuentasClase2 a partir de los datos obtenidos de la base de datos
        /// </summary>
        /// <param name="cuentaDataBase">Objeto de acceso a datos cuenta</param>
        private VelvoRia.Core.CRM.CrmCuentasClase2 objectDataBaseToObject(VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase cuentaDataBase)
        {
            VelvoRia.Core.CRM.CrmCuentasClase2 cuenta = new VelvoRia.Core.CRM.CrmCuentasClase2();

            cuenta.Codigo = cuentaDataBase.getidcuentaclase2();
            cuenta.Nombre = cuentaDataBase.getnombre();
            // Flag rule as for class 1: only "N" reads as inactive.
            cuenta.Activo = (cuentaDataBase.getactivo().Equals("N") ? false : true);

            cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;

            return cuenta;
        }

        /// <summary>
        /// Genera el Objeto Persistente CrmCuentasClase2 a partir de los datos recibidos
        /// </summary>
        /// <param name="cuenta">Objeto Cuenta</param>
        /// <returns></returns>
        private VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase objectToObjectDataBase(VelvoRia.Core.CRM.CrmCuentasClase2 cuenta)
        {
            VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase2DataBase(dataBaseAccess);

            cuentaDataBase.setidcuentaclase2(cuenta.Codigo);
            cuentaDataBase.setnombre(cuenta.Nombre);
            cuentaDataBase.setactivo((cuenta.Activo) ? "S" : "N");

            return cuentaDataBase;
        }

        /// <summary>
        /// Crea un Objeto Crmcuentasclase2Sub
        /// </summary>
        /// <returns></returns>
        public VelvoRia.Core.CRM.CrmCuentasClase2Sub createCrmCuentasClase2Sub()
        {
            // Entry keyed by the class-2 code plus the sub code.
            VelvoRia.Core.CRM.CrmCuentasClase2Sub cuenta = new VelvoRia.Core.CRM.CrmCuentasClase2Sub();

            return cuenta;
        }

        /// <summary>
        /// Comprueba si el objeto crmcuentasclase2sub existe en el sistema
        /// </summary>
        /// <param name="codigoClase">codigo del crmcuentasclase2</param>
        /// <param name="codigo">codigo del crmcuentasclase2sub</param>
        /// <returns></returns>
        public bool existeCrmCuentasClase2Sub(long codigoClase, long codigo)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase(dataBaseAccess);

                cuentaDataBase.setidcuentaclase2(codigoClase);
                // Both halves of the key must be set for the existence query to address one entry.
                cuentaDataBase.setidcuentaclase2sub(codigo);

                return cuentaDataBase.exists();
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Comprueba si el objeto Clase2Sub existe en el sistema
        /// </summary>
        /// <param name="codigoClase">codigo de la clase</param>
        /// <param name="nombre">nombre del cuentasclase2sub</param>
        /// <returns></returns>
        public bool existeCrmCuentasClase2Sub(long codigoClase, string nombre)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase(dataBaseAccess);

                // The class-2 code is set first, so the name lookup is tied to that parent.
                cuentaDataBase.setidcuentaclase2(codigoClase);

                return cuentaDataBase.existsNombre(nombre);
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee una CrmcuentasClase2Sub del sistema
        /// </summary>
        /// <param name="codigoClase">codigo del crmcuentasclase2</param>
        /// <param name="codigo">codigo de la CrmcuentaclaseSub</param>
        /// <returns></returns>
        public VelvoRia.Core.CRM.CrmCuentasClase2Sub readCrmCuentasClase2Sub(long codigoClase, long codigo)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase(dataBaseAccess);

                cuentaDataBase.setidcuentaclase2(codigoClase);
                cuentaDataBase.setidcuentaclase2sub(codigo);

                // No row for the pair of codes gives null.
                if (!cuentaDataBase.read())
                {
                    return null;
                }

                VelvoRia.Core.CRM.CrmCuentasClase2Sub cuenta = objectDataBaseToObject(cuentaDataBase);

                return cuenta;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Actualiza un objeto CrmCuentasClase2Sub del sistema
        /// </summary>
        /// <param name="cuenta">Objeto CrmCuentasClase2Sub</param>
        public void updateCrmCuentasClase2Sub(VelvoRia.Core.CRM.CrmCuentasClase2Sub cuenta)
        {
            try
            {
                // Same validation gate as the other catalogues.
                if (cuenta.IsValid())
                {
                    getInstance().beginTransaction();

                    VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase cuentaDataBase = objectToObjectDataBase(cuenta);
                    cuentaDataBase.update();

                    getInstance().commitTransaction();

                    cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                }
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Guarda un objeto CrmCuentasClase2Sub del sistema
        /// </summary>
        /// <param name="cuenta">Objeto CrmCuentasClase2Sub</param>
        public void writeCrmCuentasClase2Sub(VelvoRia.Core.CRM.CrmCuentasClase2Sub cuenta)
        {
            try
            {
                if (cuenta.IsValid())
                {
                    getInstance().beginTransaction();

                    VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase crmCuentasDataBase = objectToObjectDataBase(cuenta);
                    crmCuentasDataBase.write();

                    getInstance().commitTransaction();

                    cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                }
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Borra un objeto CrmCuentasClase2Sub del sistema
        /// </summary>
        /// <param name="cuenta">Objeto CrmCuentasClase2Sub</param>
        public void deleteCrmCuentasClase2Sub(VelvoRia.Core.CRM.CrmCuentasClase2Sub cuenta)
        {
            try
            {
                // Deletes by class-2 code and sub code; the rest of the object is ignored.
                getInstance().beginTransaction();
                VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase cuentasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase(dataBaseAccess);

                cuentasDataBase.setidcuentaclase2(cuenta.CodigoClase);
                cuentasDataBase.setidcuentaclase2sub(cuenta.Codigo);
                cuentasDataBase.delete();

                getInstance().commitTransaction();

                cuenta.setDeleted();
            }
            catch (VelvoRia.Core.OrathorException exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Cuenta cuantos objetos de CrmCuentasClase2Sub según el filtro y el estado indicados
        /// </summary>
        /// <param name="activo">S/N Todas</param>
        /// <returns></returns>
        public int countCuentasClase2SubByFiltroAndEstado(string searchText, long clase1, bool activo)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBaseContainer crmCuentasClase2DataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBaseContainer(dataBaseAccess);

                // The parameter named clase1 is passed as the parent class-2 code of the counted
                // entries.
                return crmCuentasClase2DataBaseContainer.countClase2SubFiltroAndEstado(searchText, clase1, activo);
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee todos los objetos de CrmcuentasClase2Sub activos
        /// </summary>
        /// <returns></returns>
        public VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase2Sub> readCrmCuentasClase2SubActivos(long clase1)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBaseContainer crmCuentasClase2SubDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBaseContainer(dataBaseAccess);

                // Active sub-classes of one class-2 entry: empty filter, range 0 to -1.
                crmCuentasClase2SubDataBaseContainer.readClase2SubPagination(string.Empty, clase1, true, 0, -1);

                VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase2Sub> objCrmCuentasClase2SubContainer = new VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase2Sub>();

                System.Collections.IEnumerator iterator = crmCuentasClase2SubDataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase cuentaDataBase = (VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase)iterator.Current;

                    CrmCuentasClase2Sub cuenta = objectDataBaseToObject(cuentaDataBase);

                    objCrmCuentasClase2SubContainer.Add(cuenta);
                }

                return objCrmCuentasClase2SubContainer;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee un rango de objetos de CrmcuentasClase2Sub según el estado indicado
        /// </summary>
        /// <param name="activo">S/N Todas</param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase2Sub> readCrmCuentasClase2SubPagination(string searchText, long clase1, bool activo, int begin, int end)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBaseContainer crmCuentasClase2SubDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBaseContainer(dataBaseAccess);

                crmCuentasClase2SubDataBaseContainer.readClase2SubPagination(searchText, clase1, activo, begin, end);

                VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase2Sub> objCrmCuentasClase2SubContainer = new VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasClase2Sub>();

                System.Collections.IEnumerator iterator = crmCuentasClase2SubDataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase cuentaDataBase = (VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase)iterator.Current;

                    CrmCuentasClase2Sub cuenta = objectDataBaseToObject(cuentaDataBase);

                    objCrmCuentasClase2SubContainer.Add(cuenta);
                }

                return objCrmCuentasClase2SubContainer;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Genera el objeto CrmCuentasClase2Sub a partir de los datos obtenidos de la base de datos
        /// </summary>
        /// <param name="cuentaDataBase">Objeto de acceso a datos cuenta</param>
        private VelvoRia.Core.CRM.CrmCuentasClase2Sub objectDataBaseToObject(VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase cuentaDataBase)
        {
            VelvoRia.Core.CRM.CrmCuentasClase2Sub cuenta = new VelvoRia.Core.CRM.CrmCuentasClase2Sub();

            // CodigoClase holds the class-2 id and Codigo the sub id.
            cuenta.CodigoClase = cuentaDataBase.getidcuentaclase2();
            cuenta.Codigo = cuentaDataBase.getidcuentaclase2sub();
            cuenta.Nombre = cuentaDataBase.getnombre();
            cuenta.Activo = (cuentaDataBase.getactivo().Equals("N") ? false : true);

            cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;

            return cuenta;
        }

        /// <summary>
        /// Genera el Objeto Persistente CrmCuentasClase2Sub a partir de los datos recibidos
        /// </summary>
        /// <param name="cuenta">Objeto Cuenta</param>
        /// <returns></returns>
        private VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase objectToObjectDataBase(VelvoRia.Core.CRM.CrmCuentasClase2Sub cuenta)
        {
            VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasClase2SubDataBase(dataBaseAccess);

            cuentaDataBase.setidcuentaclase2(cuenta.CodigoClase);
            cuentaDataBase.setidcuentaclase2sub(cuenta.Codigo);
            cuentaDataBase.setnombre(cuenta.Nombre);
            cuentaDataBase.setactivo((cuenta.Activo) ? "S" : "N");

            return cuentaDataBase;
        }

        /// <summary>
        /// Lee las notas de una cuenta
        /// </summary>
        /// <param name="idcuenta">Codigo de la cuenta</param>
        /// <returns></returns>
        public VelvoRia.Core.BusinessContainer<CrmCuentasNotas> readNotasByCuenta(long idcuenta)
        {
            try
            {
                // Loads all notes of one account and resolves each author's display name.
                VelvoRia.Persistence.CRM.CrmCuentasNotasDataBaseContainer crmCuentasNotasDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasNotasDataBaseContainer(dataBaseAccess);

                crmCuentasNotasDataBaseContainer.readNotasByIdCuenta(idcuenta);

                VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasNotas> objCrmCuentasNotaContainer = new VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasNotas>();

                System.Collections.IEnumerator iterator = crmCuentasNotasDataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasNotasDataBase notaDataBase = (VelvoRia.Persistence.CRM.CrmCuentasNotasDataBase)iterator.Current;

                    CrmCuentasNotas objCrmCuentasNota = objectDataBaseToObject(notaDataBase);

                    // readUsuarioBCtl may return null for an unknown user, and the name is then
                    // empty; otherwise the result is cast to Usuario to read Nombre.
                    VelvoRia.Core.Seguridad.UsuarioBCtl objUsuario = getInstance().readUsuarioBCtl(objCrmCuentasNota.Usuario);
                    objCrmCuentasNota.UsuarioNombre = (objUsuario != null ? ((VelvoRia.Core.Seguridad.Usuario)objUsuario).Nombre : string.Empty);

                    // setUnchanged runs after UsuarioNombre was assigned, so whatever state that
                    // assignment sets is cleared before the note is returned.
                    objCrmCuentasNota.setUnchanged();

                    objCrmCuentasNotaContainer.Add(objCrmCuentasNota);
                }

                return objCrmCuentasNotaContainer;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Borra una Nota de una Cuenta del sistema
        /// </summary>
        /// <param name="nota">nota</param>
        private void deleteCrmCuentasNotasInternal(VelvoRia.Core.CRM.CrmCuentasNotas nota)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasNotasDataBase crmCuentasNotasDataBase = objectToObjectDataBase(nota);
                crmCuentasNotasDataBase.setidcuenta(nota.IdCuenta);
                crmCuentasNotasDataBase.setidnota(nota.IdNota);
                // Deletes one note by account id and note id; no transaction is begun here, the
                // caller's is used.
                crmCuentasNotasDataBase.delete();
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                // On failure this helper rolls back the caller's transaction itself before
                // wrapping the exception.
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Borra todas las Notas de una Cuenta del sistema
        /// </summary>
        /// <param name="idcuenta">idcuenta</param>
        private void deleteCrmCuentasNotasInternal(long idcuenta)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasNotasDataBase crmCuentasNotasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasNotasDataBase(dataBaseAccess);
                crmCuentasNotasDataBase.setidcuenta(idcuenta);
                // Removes every note of the account in one call; deleteCrmCuentas uses it before
                // deleting the account row.
                crmCuentasNotasDataBase.deleteByCuenta();
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Updates one note inside the caller's transaction, skipping it without error when the
        /// note fails IsValid.
        /// </summary>
        private void updateCrmCuentasNotasInternal(VelvoRia.Core.CRM.CrmCuentasNotas nota)
        {
            try
            {
                if (nota.IsValid())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasNotasDataBase crmCuentasNotasDataBase = objectToObjectDataBase(nota);
                    crmCuentasNotasDataBase.setidcuenta(nota.IdCuenta);
                    crmCuentasNotasDataBase.setidnota(nota.IdNota);
                    crmCuentasNotasDataBase.update();
                }
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Inserts one note inside the caller's transaction. IdCuenta and IdNota come from the
        /// object, so on account creation the caller stamps IdCuenta first.
        /// </summary>
        private void writeCrmCuentasNotasInternal(VelvoRia.Core.CRM.CrmCuentasNotas nota)
        {
            try
            {
                if (nota.IsValid())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasNotasDataBase crmCuentasNotasDataBase = objectToObjectDataBase(nota);
                    crmCuentasNotasDataBase.write();
                }
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Genera el objeto CrmCuentasNotas a partir de los datos obtenidos de la base de datos
        /// </summary>
        /// <param name="notaDataBase">Objeto de acceso a datos crmcuentasnotas</param>
        private VelvoRia.Core.CRM.CrmCuentasNotas objectDataBaseToObject(VelvoRia.Persistence.CRM.CrmCuentasNotasDataBase notaDataBase)
        {
            VelvoRia.Core.CRM.CrmCuentasNotas nota = new VelvoRia.Core.CRM.CrmCuentasNotas();

            nota.IdCuenta = notaDataBase.getidcuenta();
            nota.IdNota = notaDataBase.getidnota();
            nota.Fecha = notaDataBase.getfecha();
            nota.Usuario = notaDataBase.getusuario();
            nota.Nota = notaDataBase.getnota();

            // Notes read here start Original; readNotasByCuenta additionally calls setUnchanged.
            nota.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;

            return nota;
        }

        /// <summary>
        /// Genera el Objeto Persistente CrmCuentasNotas a partir de los datos recibidos
        /// </summary>
        /// <param name="nota">Objeto Nota</param>
        /// <returns></returns>
        private VelvoRia.Persistence.CRM.CrmCuentasNotasDataBase objectToObjectDataBase(VelvoRia.Core.CRM.CrmCuentasNotas nota)
        {
            // All five note fields are copied, IdNota included, so an insert uses whatever note id
            // the object holds.
            VelvoRia.Persistence.CRM.CrmCuentasNotasDataBase notaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasNotasDataBase(dataBaseAccess);

            notaDataBase.setidcuenta(nota.IdCuenta);
            notaDataBase.setidnota(nota.IdNota);
            notaDataBase.setnota(nota.Nota);
            notaDataBase.setusuario(nota.Usuario);
            notaDataBase.setfecha(nota.Fecha);

            return notaDataBase;
        }

        /// <summary>
        /// Lee la Cuenta Principal de un Contacto
        /// </summary>
        /// <param name="idContacto">codigo del contacto</param>
        public VelvoRia.Core.CRM.CrmCuentasContactos readCrmCuentaPrincipalByContacto(long idContacto)
        {
            try
            {
                // Finds the link row marking the principal account of a contact and enriches it
                // with that account's label, phone, type, fax and web.
                VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase(dataBaseAccess);

                cuentaDataBase.setidcontacto(idContacto);

                // A contact with no principal account gives null.
                if (!cuentaDataBase.readPrincipalCuenta())
                {
                    return null;
                }

                VelvoRia.Core.CRM.CrmCuentasContactos cuenta = objectDataBaseToObject(cuentaDataBase);
                readExternalAttributesCuenta(cuenta);

                return cuenta;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee los contactos asociados a una Cuenta CRMCONTACTOS
        /// </summary>
        /// <param name="idcuenta">Codigo de la cuenta</param>
        /// <returns></returns>
        public VelvoRia.Core.BusinessContainer<CrmCuentasContactos> readContactosByCuenta(long idcuenta)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasContactosDataBaseContainer crmCuentasContactosDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasContactosDataBaseContainer(dataBaseAccess);

                // Reads all links of one account; each link then gets the contact's own details
                // through readExternalAttributes.
                crmCuentasContactosDataBaseContainer.readByCuenta(idcuenta);

                VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasContactos> objCrmCuentasContactosContainer = new VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasContactos>();

                System.Collections.IEnumerator iterator = crmCuentasContactosDataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase contactoDataBase = (VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase)iterator.Current;

                    CrmCuentasContactos objCrmCuentasContactos = objectDataBaseToObject(contactoDataBase);
                    readExternalAttributes(objCrmCuentasContactos);

                    objCrmCuentasContactosContainer.Add(objCrmCuentasContactos);
                }

                return objCrmCuentasContactosContainer;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee las cuentas asociadas al Contacto
        /// </summary>
        /// <param name="idcontacto">Codigo del contacto</param>
        /// <returns></returns>
        public VelvoRia.Core.BusinessContainer<CrmCuentasContactos> readCuentasByContacto(long idcontacto)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasContactosDataBaseContainer crmCuentasContactosDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasContactosDataBaseContainer(dataBaseAccess);

                // The reverse direction: all links of one contact, decorated with account data,
                // which costs one readCrmCuentasBase per link.
                crmCuentasContactosDataBaseContainer.readByContacto(idcontacto);

                VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasContactos> objCrmCuentasContactosContainer = new VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasContactos>();

                System.Collections.IEnumerator iterator = crmCuentasContactosDataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase contactoDataBase = (VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase)iterator.Current;

                    CrmCuentasContactos objCrmCuentasContactos = objectDataBaseToObject(contactoDataBase);
                    readExternalAttributesCuenta(objCrmCuentasContactos);

                    objCrmCuentasContactosContainer.Add(objCrmCuentasContactos);
                }

                return objCrmCuentasContactosContainer;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee las relaciones entre cuentas y contactos de una Oportunidad filtradas por texto
        /// </summary>
        /// <param name="searchText">Busqueda por Texto</param>
        /// <param name="idOportunidad">Oportunidad</param>
        /// <param name="idOportunidadVersion">Oportunidad Version</param>
        /// <param name="begin">Comienzo</param>
        /// <param name="end">Fin</param>
        /// <returns></returns>
        public VelvoRia.Core.BusinessContainer<CrmCuentasContactos> readCuentasByOportunidad(string searchText, long idOportunidad, long idOportunidadVersion, int begin, int end)
        {
            try
            {
                // Two containers turn the search text into candidate account ids and contact ids
                // before the link query.
                VelvoRia.Persistence.CRM.CrmCuentasDataBaseContainer crmCuentasDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasDataBaseContainer(dataBaseAccess);
                VelvoRia.Persistence.CRM.CrmContactosDataBaseContainer crmContactosDataBaseContainer = new VelvoRia.Persistence.CRM.CrmContactosDataBaseContainer(dataBaseAccess);

                // Counts how many of the two searches, accounts and contacts, found nothing; it
                // reaches 2 only when both came back empty.
                int cuentasContactosBusqueda = 0;

                string listaCuentas = string.Empty;
                if (!searchText.Equals(string.Empty))
                {
                    // The same text is passed for both filter arguments of readByFilter.
                    crmCuentasDataBaseContainer.readByFilter(searchText, searchText);

                    if (crmCuentasDataBaseContainer.Count > 0)
                    {
                        foreach (VelvoRia.Persistence.CRM.CrmCuentasDataBase cuenta in crmCuentasDataBaseContainer)
                        {
                            if (listaCuentas.Equals(string.Empty))
                            {
                                // Ids are collected as a quoted, comma-separated list. Example:
                                // matching accounts 5 and 9 give "'5', '9'".
                                listaCuentas = listaCuentas + "'" + cuenta.getidcuenta().ToString() + "'";
                            }
                            else
                            {
                                listaCuentas = listaCuentas + ", '" + cuenta.getidcuenta().ToString() + "'";
                            }
                        }
                    }
                    else
                    {
                        cuentasContactosBusqueda++;
                    }
                }

                string listaContactos = string.Empty;
                if (!searchText.Equals(string.Empty))
                {
                    // Contacts are searched with the same text and collected into their own list
                    // in the same format.
                    crmContactosDataBaseContainer.readByFilter(searchText, searchText);

                    if (crmContactosDataBaseContainer.Count > 0)
                    {
                        foreach (VelvoRia.Persistence.CRM.CrmContactosDataBase contacto in crmContactosDataBaseContainer)
                        {
                            if (listaContactos.Equals(string.Empty))
                            {
                                listaContactos = listaContactos + "'" + contacto.getidcontacto().ToString() + "'";
                            }
                            else
                            {
                                listaContactos = listaContactos + ", '" + contacto.getidcontacto().ToString() + "'";
                            }
                        }
                    }
                    else
                    {
                        cuentasContactosBusqueda++;
                    }
                }

                VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasContactos> objCrmCuentasContactosContainer = new VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasContactos>();

                // With both searches empty nothing can match, so the link query is skipped and an
                // empty container is returned. With an empty searchText neither search runs, the
                // counter stays 0, and the query runs with both lists empty.
                if (cuentasContactosBusqueda < 2)
                {
                    VelvoRia.Persistence.CRM.CrmCuentasContactosDataBaseContainer crmCuentasContactosDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasContactosDataBaseContainer(dataBaseAccess);

                    // The two lists, the opportunity, its version and the range go to
                    // readByFilterAndOportunidad, which decides how they are combined.
                    crmCuentasContactosDataBaseContainer.readByFilterAndOportunidad(listaCuentas, listaContactos, idOportunidad, idOportunidadVersion, begin, end);

                    System.Collections.IEnumerator iterator = crmCuentasContactosDataBaseContainer.GetEnumerator();
                    while (iterator.MoveNext())
                    {
                        VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase contactoDataBase = (VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase)iterator.Current;

                        CrmCuentasContactos objCrmCuentasContactos = objectDataBaseToObject(contactoDataBase);
                        // Each link is decorated from both sides, contact details first and
                        // account details second.
                        readExternalAttributes(objCrmCuentasContactos);
                        readExternalAttributesCuenta(objCrmCuentasContactos);

                        objCrmCuentasContactosContainer.Add(objCrmCuentasContactos);
                    }
                }

                return objCrmCuentasContactosContainer;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Counts by running the same search with -1 for both range bounds and taking the size of
        /// what comes back, so it costs as much as a full read with all decoration.
        /// </summary>
        public int countCuentasByOportunidad(string searchText, long idOportunidad, long idOportunidadVersion)
        {
            try
            {
                VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasContactos> objCrmCuentasContactosContainer = new VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasContactos>();

                objCrmCuentasContactosContainer = this.readCuentasByOportunidad(searchText, idOportunidad, idOportunidadVersion, -1, -1);

                return objCrmCuentasContactosContainer.Count;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Borra la relacion entre una Cuenta y un Contacto del sistema
        /// </summary>
        /// <param name="cuenta">Objeto CrmCuentasContactos</param>
        public void deleteCrmCuentasContactosInternal(VelvoRia.Core.CRM.CrmCuentasContactos cuenta)
        {
            try
            {
                // Removes one account-contact link identified by both ids; no transaction is begun
                // here.
                VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase cuentasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase(dataBaseAccess);

                cuentasDataBase.setidcuenta(cuenta.IdCuenta);
                cuentasDataBase.setidcontacto(cuenta.IdContacto);
                cuentasDataBase.delete();
            }
            catch (VelvoRia.Core.OrathorException exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Borra un Contacto de la relacion en el sistema por su cuenta
        /// </summary>
        /// <param name="idcuenta">cuenta</param>
        private void deleteCrmCuentasContactosInternalByCuenta(long idcuenta)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase cuentasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase(dataBaseAccess);

                cuentasDataBase.setidcuenta(idcuenta);
                // Removes all links of one account; deleteCrmCuentas calls it before the account
                // row goes.
                cuentasDataBase.deleteByCuenta();
            }
            catch (VelvoRia.Core.OrathorException exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Borra las relaciones con cuentas en el sistema por su contacto
        /// </summary>
        /// <param name="idcontacto">contacto</param>
        public void deleteCrmCuentasContactosByContacto(long idcontacto)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase cuentasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase(dataBaseAccess);

                cuentasDataBase.setidcontacto(idcontacto);
                // Removes every link of one contact, the opposite side of deleteByCuenta.
                cuentasDataBase.deleteByContacto();
            }
            catch (VelvoRia.Core.OrathorException exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Actualiza un Contacto del sistema
        /// </summary>
        /// <param name="contacto">Objeto Contacto</param>
        public void updateCrmCuentasContactosInternal(VelvoRia.Core.CRM.CrmCuentasContactos contacto)
        {
            try
            {
                // The update is skipped without error when the link fails IsValid.
                if (contacto.IsValid())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase crmContactosDataBase = objectToObjectDataBase(contacto);
                    crmContactosDataBase.setidcuenta(contacto.IdCuenta);
                    crmContactosDataBase.setidcontacto(contacto.IdContacto);
                    crmContactosDataBase.update();
                }
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                // On failure this helper rolls back the enclosing transaction, as the note helpers
                // do.
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Guarda un Contacto del sistema
        /// </summary>
        /// <param name="contacto">Objeto Contacto</param>
        public void writeCrmCuentasContactosInternal(VelvoRia.Core.CRM.CrmCuentasContactos contacto)
        {
            try
            {
                if (contacto.IsValid())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase crmContactosDataBase = objectToObjectDataBase(contacto);
                    // Inserts the link with both principal flags as the object holds them.
                    crmContactosDataBase.write();
                }
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Genera el objeto CrmCuentasContactos a partir de los datos obtenidos de la base de datos
        /// </summary>
        /// <param name="cuentaDataBase">Objeto de acceso a datos crmcuentascontactos</param>
        private VelvoRia.Core.CRM.CrmCuentasContactos objectDataBaseToObject(VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase cuentaDataBase)
        {
            VelvoRia.Core.CRM.CrmCuentasContactos cuenta = new VelvoRia.Core.CRM.CrmCuentasContactos();

            cuenta.IdCuenta = cuentaDataBase.getidcuenta();
            cuenta.IdContacto = cuentaDataBase.getidcontacto();
            // Both principal flags read as true only for "S".
            cuenta.PrincipalCuenta = (cuentaDataBase.getprincipalCuenta().Equals("S") ? true : false);
            cuenta.PrincipalContacto = (cuentaDataBase.getprincipalContacto().Equals("S") ? true : false);

            cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;

            return cuenta;
        }

        /// <summary>
        /// Genera el Objeto Persistente CrmCuentasContactos a partir de los datos recibidos
        /// </summary>
        /// <param name="cuenta">Objeto Cuenta</param>
        /// <returns></returns>
        private VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase objectToObjectDataBase(VelvoRia.Core.CRM.CrmCuentasContactos cuenta)
        {
            VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase cuentaDataBase = new VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase(dataBaseAccess);

            cuentaDataBase.setidcuenta(cuenta.IdCuenta);
            cuentaDataBase.setidcontacto(cuenta.IdContacto);
            // Flags are written as "S" or "N", matching the read mapping above.
            cuentaDataBase.setprincipalCuenta((cuenta.PrincipalCuenta) ? "S" : "N");
            cuentaDataBase.setprincipalContacto((cuenta.PrincipalContacto) ? "S" : "N");

            return cuentaDataBase;
        }

        /// <summary>
        /// Obtiene los atributos externos de un CrmCuentasContactos
        /// </summary>
        /// <param name="cuenta">Objeto CrmCuentasContactos</param>
        private void readExternalAttributes(VelvoRia.Core.CRM.CrmCuentasContactos cuenta)
        {
            // Looks up the contact by IdContacto. When it is missing, the contact fields keep
            // their previous values and only the state is reset.
            VelvoRia.Core.CRM.CrmContacto contacto = getInstance().readCrmContactoBase(cuenta.IdContacto);

            //Añade los datos del Contacto
            if (contacto != null)
            {
                cuenta.NombreCompuesto = contacto.NombreCompuesto;
                cuenta.Telefono = contacto.Telefono;
                cuenta.TelMovil = contacto.TelMovil;
                cuenta.Mail = contacto.Mail;
                cuenta.Cargo = contacto.Cargo;
                cuenta.Idioma = contacto.NombreIdioma;
                cuenta.Departamento = contacto.Departamento;
            }

            cuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
        }

        /// <summary>
        /// Obtiene los atributos externos de la cuenta de un CrmCuentasContactos
        /// </summary>
        /// <param name="contacto">Objeto CrmCuentasContactos</param>
        private void readExternalAttributesCuenta(VelvoRia.Core.CRM.CrmCuentasContactos contacto)
        {
            // Uses the lighter readCrmCuentasBase, so no children of the account are loaded for
            // this decoration; a missing account leaves the fields unchanged.
            VelvoRia.Core.CRM.CrmCuentas cuenta = readCrmCuentasBase(contacto.IdCuenta);

            //Añade los datos de la Cuenta
            if (cuenta != null)
            {
                // NombreCuenta takes the composite label built by readExternalAttributes, such as
                // "Norte [C-7]".
                contacto.NombreCuenta = cuenta.Nombre_CodigoNombre;
                contacto.TelCuenta = cuenta.Telefono;
                // TipoCuenta on the link receives the type description, not the type id.
                contacto.TipoCuenta = cuenta.TipoCuenta_Desc;
                contacto.FaxCuenta = cuenta.Fax;
                contacto.WebCuenta = cuenta.Web;
            }

            contacto.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
        }

        /// <summary>
        /// Lee el contacto principal de una cuenta
        /// </summary>
        /// <param name="idCuenta">codigo de la cuenta</param>
        /// <returns></returns>
        public VelvoRia.Core.CRM.CrmCuentasContactos readCrmCuentaContactoPrincipal(long idCuenta)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase relacionDataBase = new VelvoRia.Persistence.CRM.CrmCuentasContactosDataBase(dataBaseAccess);

                relacionDataBase.setidcuenta(idCuenta);

                // readPrincipal looks for the principal link of the account set above, and none
                // gives null. Unlike the per-contact read, the link is returned without
                // decoration.
                if (!relacionDataBase.readPrincipal())
                {
                    return null;
                }

                return objectDataBaseToObject(relacionDataBase);
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        //------------>   CrmCuentasTipos  <------------

        /// <summary>
        /// Crea un  tipo de cuenta
        /// </summary>
        /// <returns></returns>
        public VelvoRia.Core.CRM.CrmCuentasTipos createCrmCuentasTipos()
        {
            // Account types are a flat catalogue keyed by IdCuentaTipo, carrying an internal name
            // and value besides the display name.
            VelvoRia.Core.CRM.CrmCuentasTipos crmCuentasTipos = new VelvoRia.Core.CRM.CrmCuentasTipos();

            return crmCuentasTipos;
        }

        /// <summary>
        /// Comprueba si el tipo de cuenta existe en el sistema
        /// </summary>
        /// <param name="codTipoCuenta">codigo</param>
        /// <returns></returns>
        public bool existeCrmCuentasTipos(long codTipoCuenta)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase crmCuentasTiposDataBase = new VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase(dataBaseAccess);

                crmCuentasTiposDataBase.setidcuentatipo(codTipoCuenta);

                return crmCuentasTiposDataBase.exists();
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Cuenta cuantos objetos de tipos de cuenta según el estado indicado
        /// </summary>
        /// <param name="activo">S/N Todas</param>
        /// <returns></returns>
        public int countCuentasTipoByFiltroAndEstado(string searchText, bool activo)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasTiposDataBaseContainer crmCuentasTipoDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasTiposDataBaseContainer(dataBaseAccess);

                // Total for the type list under the same filter as readCrmCuentasTipoPagination.
                return crmCuentasTipoDataBaseContainer.countTiposByFiltroAndEstado(searchText, activo);
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee todos los objetos de tipos de cuenta activos
        /// </summary>
        /// <returns></returns>
        public VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasTipos> readCrmCuentasTipoActivos()
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasTiposDataBaseContainer crmCuentasTipoDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasTiposDataBaseContainer(dataBaseAccess);

                // All active types through the paged call with the range 0 to -1.
                crmCuentasTipoDataBaseContainer.readTiposByFiltroAndEstadoPagination(string.Empty, true, 0, -1);


                VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasTipos> objCrmCuentasTipoContainer = new VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasTipos>();

                System.Collections.IEnumerator iterator = crmCuentasTipoDataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase crmCuentasTipoDataBase = (VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase)iterator.Current;

                    CrmCuentasTipos crmCuentasTipo = objectDataBaseToObject(crmCuentasTipoDataBase);

                    objCrmCuentasTipoContainer.Add(crmCuentasTipo);
                }

                return objCrmCuentasTipoContainer;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee un rango de objetos de tipos de cuenta según el estado indicado
        /// </summary>
        /// <param name="activo">S/N</param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasTipos> readCrmCuentasTipoPagination(string searchText, bool activo, int begin, int end)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasTiposDataBaseContainer crmCuentasTipoDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasTiposDataBaseContainer(dataBaseAccess);

                crmCuentasTipoDataBaseContainer.readTiposByFiltroAndEstadoPagination(searchText, activo, begin, end);


                VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasTipos> objCrmCuentasTipoContainer = new VelvoRia.Core.BusinessContainer<VelvoRia.Core.CRM.CrmCuentasTipos>();

                System.Collections.IEnumerator iterator = crmCuentasTipoDataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase crmCuentasTipoDataBase = (VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase)iterator.Current;

                    CrmCuentasTipos crmCuentasTipo = objectDataBaseToObject(crmCuentasTipoDataBase);

                    objCrmCuentasTipoContainer.Add(crmCuentasTipo);
                }

                return objCrmCuentasTipoContainer;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lee un objeto de tipos de cuenta
        /// </summary>
        /// <returns></returns>
        public VelvoRia.Core.CRM.CrmCuentasTipos readCrmCuentasTipoByCodDesc(string codigo, string descripcion)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase cuentasTipoDataBase = new VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase(dataBaseAccess);

                // The code is parsed as a long and the description goes into the name field before
                // readByCodeDesc.
                cuentasTipoDataBase.setidcuentatipo(long.Parse(codigo));
                cuentasTipoDataBase.setnombre(descripcion);

                if (!cuentasTipoDataBase.readByCodeDesc())
                {
                    return null;
                }

                return objectDataBaseToObject(cuentasTipoDataBase);
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// leer un objeto de tipo de cuenta del sistema
        /// </summary>
        /// <param name="codTipoCuenta">codigo del tipo de cuenta</param>
        /// <returns></returns>
        public VelvoRia.Core.CRM.CrmCuentasTipos readCrmCuentasTipos(long codTipoCuenta)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase crmCuentasTipoDataBase = new VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase(dataBaseAccess);

                crmCuentasTipoDataBase.setidcuentatipo(codTipoCuenta);

                // Unknown type ids give null; readExternalAttributes then keeps the description it
                // already had.
                if (!crmCuentasTipoDataBase.read())
                {
                    return null;
                }

                VelvoRia.Core.CRM.CrmCuentasTipos crmTipoCuenta = objectDataBaseToObject(crmCuentasTipoDataBase);

                return crmTipoCuenta;
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// comprobar atributos del objeto Crm_cuentas_tipo
        /// </summary>
        /// <param name="crmTipoCuenta">Objeto Crm_cuentas_tipo</param>
        /// <returns></returns>
        public bool isValidCrmCuentasTipos(VelvoRia.Core.CRM.CrmCuentasTipos crmTipoCuenta)
        {
            // Only the object's own rules are checked; no database lookup is made for types.
            return crmTipoCuenta.IsValid();
        }

        /// <summary>
        /// actualiza un objeto de tipo de cuenta en el sistema
        /// </summary>
        /// <param name="crmTipoCuenta">objeto CrmCuentasTipo</param>
        public void updateCrmCuentasTipos(VelvoRia.Core.CRM.CrmCuentasTipos crmTipoCuenta)
        {
            try
            {
                if (isValidCrmCuentasTipos(crmTipoCuenta))
                {
                    // Same gated begin, update and commit as the class catalogues.
                    getInstance().beginTransaction();

                    VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase crmCuentasTipoDataBase = objectToObjectDataBase(crmTipoCuenta);
                    crmCuentasTipoDataBase.update();

                    getInstance().commitTransaction();

                    crmTipoCuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                }
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Insertar un objeto de tipo de cuenta en el sistema
        /// </summary>
        /// <param name="crmTipoCuenta">objeto CrmCuentasTipo</param>
        public void writeCrmCuentasTipos(VelvoRia.Core.CRM.CrmCuentasTipos crmTipoCuenta)
        {
            try
            {
                if (isValidCrmCuentasTipos(crmTipoCuenta))
                {
                    getInstance().beginTransaction();

                    VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase crmCuentasTipoDataBase = objectToObjectDataBase(crmTipoCuenta);
                    crmCuentasTipoDataBase.write();

                    getInstance().commitTransaction();

                    crmTipoCuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                }
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// borrar un objeto de tipo de cuenta del sistema
        /// </summary>
        /// <param name="codTipoCuenta">codigo del tipo de cuenta</param>
        public void deleteCrmCuentasTipos(long codTipoCuenta)
        {
            try
            {
                // Unlike the class deletes, this one rolls back and wraps on any failure; it takes
                // only the id, and no object state changes.
                getInstance().beginTransaction();

                VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase crmCuentasTipoDataBase = new VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase(dataBaseAccess);

                crmCuentasTipoDataBase.setidcuentatipo(codTipoCuenta);
                crmCuentasTipoDataBase.delete();

                getInstance().commitTransaction();
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// traduce de objeto CrmCuentasTiposDataBase a CrmCuentasTipos
        /// </summary>
        /// <param name="crmCuentasTiposDataBase">objeto CrmCuentasTiposDataBase</param>
        /// <returns></returns>
        private VelvoRia.Core.CRM.CrmCuentasTipos objectDataBaseToObject(VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase crmCuentasTiposDataBase)
        {
            VelvoRia.Core.CRM.CrmCuentasTipos crmTipoCuenta = new VelvoRia.Core.CRM.CrmCuentasTipos();

            crmTipoCuenta.IdCuentaTipo = crmCuentasTiposDataBase.getidcuentatipo();
            crmTipoCuenta.ValorInterno = crmCuentasTiposDataBase.getvalorinterno();
            crmTipoCuenta.NombreInterno = crmCuentasTiposDataBase.getnombreinterno();
            crmTipoCuenta.Nombre = crmCuentasTiposDataBase.getnombre();
            // Types read as active unless the flag is "N".
            crmTipoCuenta.Activo = (crmCuentasTiposDataBase.getactivo().Equals("N") ? false : true);

            crmTipoCuenta.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;

            return crmTipoCuenta;
        }

        /// <summary>
        /// traduce de objeto CrmCuentasTipos a CrmCuentasTiposDataBase 
        /// </summary>
        /// <param name="crmTipoCuenta">objeto CrmCuentasTipos</param>
        /// <returns></returns>
        private VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase objectToObjectDataBase(VelvoRia.Core.CRM.CrmCuentasTipos crmTipoCuenta)
        {
            VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase crmCuentasTipoDataBase = new VelvoRia.Persistence.CRM.CrmCuentasTiposDataBase(dataBaseAccess);

            crmCuentasTipoDataBase.setidcuentatipo(crmTipoCuenta.IdCuentaTipo);
            // The internal name and internal value are copied along with the display name and
            // flag.
            crmCuentasTipoDataBase.setnombreinterno(crmTipoCuenta.NombreInterno);
            crmCuentasTipoDataBase.setvalorinterno(crmTipoCuenta.ValorInterno);
            crmCuentasTipoDataBase.setnombre(crmTipoCuenta.Nombre);
            crmCuentasTipoDataBase.setactivo((crmTipoCuenta.Activo) ? "S" : "N");

            return crmCuentasTipoDataBase;
        }

        /***
            * CrmCuentasAsociadas
            */

        /// <summary>
        /// Comprueba si existen la cuenta asociada en el sistema
        /// </summary>
        /// <param name="idcuenta"></param>
        /// <param name="idcuentasAsociada"></param>
        /// <returns></returns>
        public bool existsCuentaAsociada(long idcuenta, long idcuentasAsociada)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBase crmCuentasAsociadasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBase(dataBaseAccess);
                // An association is identified by the pair of account ids, set through the
                // upper-case properties of the row object.
                crmCuentasAsociadasDataBase.IDCUENTA = idcuenta;
                crmCuentasAsociadasDataBase.IDCUENTAASOCIADA = idcuentasAsociada;

                return crmCuentasAsociadasDataBase.exists();
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Actualiza una cuenta asociada del sistema y retorna el resultado del proceso
        /// </summary>
        /// <param name="objCrmCuentasAsociadas">Objeto CrmCuentasAsociadas a actualizar</param>
        /// <returns></returns>
        public VelvoRia.Utils.BusinessResult processUpdateCuentasAsociadas(VelvoRia.Core.CRM.CrmCuentasAsociadas objCrmCuentasAsociadas)
        {
            VelvoRia.Utils.BusinessResult businessResultUpdate;

            try
            {
                // Success is reported whenever UpdateCuentasAsociadas returns; that method returns
                // without writing when the association fails IsValid.
                this.UpdateCuentasAsociadas(objCrmCuentasAsociadas);
                businessResultUpdate = new VelvoRia.Utils.BusinessResult();
                // The reported key is the associated account id only, under AssociatedAccountId.
                businessResultUpdate.PrimaryKey.Add(new VelvoRia.Utils.FieldValuePair() { Name = "AssociatedAccountId", Value = objCrmCuentasAsociadas.IdCuentaAsociada.ToString() });
                businessResultUpdate.IsSuccess = true;
            }
            catch (VelvoRia.Utils.InvalidObjectException invalidObjectException)
            {
                businessResultUpdate = VelvoRia.Utils.BusinessResultHelper<CrmCuentasAsociadas>.GetBusinessResult(new System.Collections.Generic.List<VelvoRia.Utils.FieldValuePair>()
                    { new VelvoRia.Utils.FieldValuePair() { Name = "AssociatedAccountId", Value = objCrmCuentasAsociadas.IdCuentaAsociada.ToString() } },
                                                                                                             commonAttributes.Translator.Translate("Cuenta asociada es inválido"),
                                                                                                             commonAttributes.UserCode,
                                                                                                             dataBaseAccess.ConnectionString,
                                                                                                             commonAttributes.Translator,
                                                                                                             invalidObjectException);
            }
            catch (System.Exception exception)
            {
                // Other failures arrive wrapped in OrathorException from UpdateCuentasAsociadas,
                // which has already called rollbackTransaction.
                businessResultUpdate = VelvoRia.Utils.BusinessResultHelper<CrmCuentasAsociadas>.GetBusinessResult(new System.Collections.Generic.List<VelvoRia.Utils.FieldValuePair>()
                    { new VelvoRia.Utils.FieldValuePair() { Name = "AssociatedAccountId", Value = objCrmCuentasAsociadas.IdCuentaAsociada.ToString() } },
                                                                                                             commonAttributes.Translator.Translate("La cuenta asociada no se pudo actualizar, ocurrió un error interno"),
                                                                                                             commonAttributes.UserCode,
                                                                                                             dataBaseAccess.ConnectionString,
                                                                                                             commonAttributes.Translator,
                                                                                                             exception);
            }

            return businessResultUpdate;
        }

        /// <summary>
        /// Actualiza una cuenta asociada del sistema
        /// </summary>
        /// <param name="cuentasAsociadas">Objeto Cuentas Asociadas</param>
        public void UpdateCuentasAsociadas(CrmCuentasAsociadas cuentasAsociadas)
        {
            // Validation sits outside the try, and an invalid association leaves without writing
            // and without an exception.
            if (isValidCuentasAsociadas(cuentasAsociadas))
            {
                try
                {
                    // Each association write has its own begin and commit, also when called from
                    // the account save paths while their transaction is open.
                    getInstance().beginTransaction();

                    // Both ids, the type id and the comment are copied to the row object before
                    // the update.
                    VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBase crmCuentasProductsDataBase = this.objectToObjectDataBaseCrmCuentasAsociadas(cuentasAsociadas);
                    crmCuentasProductsDataBase.update();

                    getInstance().commitTransaction();

                    cuentasAsociadas.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                }
                catch (VelvoRia.Persistence.PersistenceException persistenceException)
                {
                    getInstance().rollbackTransaction();

                    throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
                }
                catch (System.Exception exception)
                {
                    getInstance().rollbackTransaction();

                    throw new VelvoRia.Core.OrathorException(exception.Message, exception);
                }
            }
        }

        /// <summary>
        /// Guarda una cuenta asociada del sistema y retorna el resultado del proceso
        /// </summary>
        /// <param name="objCrmCuentasAsociadas">Objeto CrmCuentasAsociadas a Guardar</param>
        /// <returns></returns>
        public VelvoRia.Utils.BusinessResult processWriteCuentasAsociadas(VelvoRia.Core.CRM.CrmCuentasAsociadas objCrmCuentasAsociadas)
        {
            VelvoRia.Utils.BusinessResult businssResultWrite;

            try
            {
                // Success follows the same rule as the update wrapper: it is set whenever
                // WriteCuentasAsociadas returns.
                this.WriteCuentasAsociadas(objCrmCuentasAsociadas);


                businssResultWrite = new VelvoRia.Utils.BusinessResult();
                businssResultWrite.PrimaryKey.Add(new VelvoRia.Utils.FieldValuePair() { Name = "AssociatedAccountId", Value = objCrmCuentasAsociadas.IdCuentaAsociada.ToString() });
                businssResultWrite.IsSuccess = true;
            }
            catch (VelvoRia.Utils.InvalidObjectException invalidObjectException)
            {
                businssResultWrite = VelvoRia.Utils.BusinessResultHelper<CrmCuentasAsociadas>.GetBusinessResult(null,
                                                                                                          commonAttributes.Translator.Translate("Cuenta asociada es inválido"),
                                                                                                          commonAttributes.UserCode,
                                                                                                          dataBaseAccess.ConnectionString,
                                                                                                          commonAttributes.Translator,
                                                                                                          invalidObjectException);
            }
            catch (System.Exception exception)
            {
                businssResultWrite = VelvoRia.Utils.BusinessResultHelper<CrmCuentasAsociadas>.GetBusinessResult(null,
                                                                                                          commonAttributes.Translator.Translate("La cuenta asociada no se pudo guardar, ocurrió un error interno"),
                                                                                                          commonAttributes.UserCode,
                                                                                                          dataBaseAccess.ConnectionString,
                                                                                                          commonAttributes.Translator,
                                                                                                          exception);
            }

            return businssResultWrite;
        }

        /// <summary>
        /// Guarda una cuenta asociada del sistema
        /// </summary>
        /// <param name="objCrmCuentasAsociadas">Objeto CrmCuentasAsociadas a Guardar</param>
        public void WriteCuentasAsociadas(CrmCuentasAsociadas objCrmCuentasAsociadas)
        {
            if (isValidCuentasAsociadas(objCrmCuentasAsociadas))
            {
                try
                {
                    // Begin, write, commit and the state reset happen only for a valid
                    // association.
                    getInstance().beginTransaction();

                    VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBase crmCuentasProductsDataBase = this.objectToObjectDataBaseCrmCuentasAsociadas(objCrmCuentasAsociadas);
                    crmCuentasProductsDataBase.write();

                    getInstance().commitTransaction();

                    objCrmCuentasAsociadas.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;
                }
                catch (VelvoRia.Persistence.PersistenceException persistenceException)
                {
                    getInstance().rollbackTransaction();

                    throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
                }
                catch (System.Exception exception)
                {
                    getInstance().rollbackTransaction();

                    throw new VelvoRia.Core.OrathorException(exception.Message, exception);
                }
            }
        }

        /// <summary>
        /// Borra una cuenta asociada del sistema y retorna el resultado del proceso
        /// </summary>
        /// <param name="idcuenta">Codigo de la Cuenta</param>
        /// <param name="idcuentasAsociada">Codigo de la Cuenta asociada</param>
        /// <returns></returns>
        public VelvoRia.Utils.BusinessResult processDeleteCuentasAsociadas(long idcuenta, long idcuentasAsociada)
        {
            VelvoRia.Utils.BusinessResult businessResultDelete;

            try
            {
                // Deletion has no validation; both ids are enough.
                this.DeleteCuentasAsociadas(idcuenta, idcuentasAsociada);

                businessResultDelete = new VelvoRia.Utils.BusinessResult();
                businessResultDelete.PrimaryKey.Add(new VelvoRia.Utils.FieldValuePair() { Name = "AssociatedAccountId", Value = idcuentasAsociada.ToString() });
                businessResultDelete.IsSuccess = true;
            }
            catch (System.Exception exception)
            {
                businessResultDelete = VelvoRia.Utils.BusinessResultHelper<CrmCuentasAsociadas>.GetBusinessResult(new System.Collections.Generic.List<VelvoRia.Utils.FieldValuePair>()
                { new VelvoRia.Utils.FieldValuePair() { Name = "AssociatedAccountId", Value = idcuentasAsociada.ToString() } },
                                                                                                        "La cuenta asociada no se pudo borrar, ocurrió un error interno",
                                                                                                            commonAttributes.UserCode,
                                                                                                            dataBaseAccess.ConnectionString,
                                                                                                            commonAttributes.Translator,
                                                                                                            exception);
            }

            return businessResultDelete;
        }

        /// <summary>
        /// Borra una cuenta asociada del sistema
        /// </summary>
        /// <param name="idcuenta">ID de la Cuenta</param>
        /// <param name="idcuentasAsociada">Codigo de la Cuenta asociada</param>
        public void DeleteCuentasAsociadas(long idcuenta, long idcuentasAsociada)
        {
            try
            {
                // Deletes one association by the pair of ids inside its own begin and commit.
                getInstance().beginTransaction();

                VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBase crmCuentasAsociadasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBase(dataBaseAccess);
                crmCuentasAsociadasDataBase.IDCUENTA = idcuenta;
                crmCuentasAsociadasDataBase.IDCUENTAASOCIADA = idcuentasAsociada;
                crmCuentasAsociadasDataBase.delete();

                getInstance().commitTransaction();
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Borra todas las cuentas asociadas de una cuenta del sistema
        /// </summary>
        /// <param name="idcuenta">Id de la Cuenta</param>
        public void DeleteCuentasAsociadasByIdCuenta(long idcuenta)
        {
            try
            {
                getInstance().beginTransaction();

                VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBase crmCuentasAsociadasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBase(dataBaseAccess);
                // Removes every association row of the account through deleteByIdCuenta, called by
                // deleteCrmCuentas while its own transaction is open.
                crmCuentasAsociadasDataBase.deleteByIdCuenta(idcuenta);

                getInstance().commitTransaction();
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Valida una cuenta asociada del sistema
        /// </summary>
        /// <param name="cuentasAsociadas">Objeto CrmCuentasAsociadas</param>
        /// <returns></returns>
        public bool isValidCuentasAsociadas(VelvoRia.Core.CRM.CrmCuentasAsociadas cuentasAsociadas)
        {
            // Association validity is only the object's own IsValid.
            return cuentasAsociadas.IsValid();
        }

        /// <summary>
        /// Cuenta todas las cuentas asociadas a una Cuenta
        /// </summary>
        /// <param name="IdCuenta">ID de la Cuenta</param>
        /// <returns></returns>
        public VelvoRia.Utils.BusinessReadResult<VelvoRia.Core.CRM.CrmCuentasAsociadas> CountCuentasAsociadasByCuenta(long IdCuenta)
        {
            VelvoRia.Utils.BusinessReadResult<VelvoRia.Core.CRM.CrmCuentasAsociadas> businessReadResult;

            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBaseContainer crmCuentasAsociadasDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBaseContainer(dataBaseAccess);
                // Only the count is returned; Objects stays empty.
                int crmCuentasAsociadasCount = crmCuentasAsociadasDataBaseContainer.countByIdCuenta(IdCuenta);
                businessReadResult = new VelvoRia.Utils.BusinessReadResult<VelvoRia.Core.CRM.CrmCuentasAsociadas>();
                businessReadResult.Count = crmCuentasAsociadasCount;
                businessReadResult.IsSuccess = true;
            }
            catch (System.Exception exception)
            {

                businessReadResult = VelvoRia.Utils.BusinessResultHelper<VelvoRia.Core.CRM.CrmCuentasAsociadas>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las cuentas asociadas no pudieron leerse, ocurrió un error interno"),
                                                                                                                                  commonAttributes.UserCode,
                                                                                                                                  dataBaseAccess.ConnectionString,
                                                                                                                                  exception);
            }

            return businessReadResult;
        }

        /// <summary>
        /// Lee las Cuentas a las que una cuenta pertenece
        /// </summary>
        /// <param name="IdCuenta">ID de la Cuenta</param>
        /// <returns></returns>
        public VelvoRia.Utils.BusinessReadResult<VelvoRia.Core.CRM.CrmCuentasAsociadas> ReadCuentasTieneAsociadaByCuenta(long IdCuenta)
        {
            VelvoRia.Utils.BusinessReadResult<VelvoRia.Core.CRM.CrmCuentasAsociadas> businessReadResult;
            // The result exists before the try, so the loop can add to its Objects list.
            businessReadResult = new VelvoRia.Utils.BusinessReadResult<VelvoRia.Core.CRM.CrmCuentasAsociadas>();

            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBaseContainer crmCuentasAsociadasDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBaseContainer(dataBaseAccess);
                // Uses the container's ReadCuentasTieneAsociadaByCuenta query; the label below
                // comes from each row's IdCuenta.
                crmCuentasAsociadasDataBaseContainer.ReadCuentasTieneAsociadaByCuenta(IdCuenta);

                System.Collections.IEnumerator iterator = crmCuentasAsociadasDataBaseContainer.GetEnumerator();

                while (iterator.MoveNext())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBase crmCuentasAsociadasDataBase = (VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBase)iterator.Current;

                    CrmCuentasAsociadas crmCuentasAsociadas = this.objectDataBaseToObjectCrmCuentasAsociadas(crmCuentasAsociadasDataBase);
                    // One full readCrmCuentas per row supplies the label. An IdCuenta with no
                    // account gives null, the property access throws, and the whole read becomes a
                    // failure result.
                    crmCuentasAsociadas.CuentaAsociada_NombreCompuesto = readCrmCuentas(crmCuentasAsociadas.IdCuenta).Nombre_CodigoNombre;
                    businessReadResult.Objects.Add(crmCuentasAsociadas);
                }

                // Count equals the number of rows added.
                businessReadResult.Count = businessReadResult.Objects.Count;
                businessReadResult.IsSuccess = true;
            }
            catch (System.Exception exception)
            {

                businessReadResult = VelvoRia.Utils.BusinessResultHelper<VelvoRia.Core.CRM.CrmCuentasAsociadas>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las cuentas asociadas no pudieron leerse, ocurrió un error interno"),
                                                                                                                                  commonAttributes.UserCode,
                                                                                                                                  dataBaseAccess.ConnectionString,
                                                                                                                                  exception);
            }

            return businessReadResult;
        }

        /// <summary>
        /// Lee las Cuentas asociadas a una Cuenta
        /// </summary>
        /// <param name="IdCuenta">ID de la Cuenta</param>
        /// <returns></returns>
        public VelvoRia.Utils.BusinessReadResult<VelvoRia.Core.CRM.CrmCuentasAsociadas> ReadCuentasAsociadaConByCuenta(long IdCuenta)
        {
            VelvoRia.Utils.BusinessReadResult<VelvoRia.Core.CRM.CrmCuentasAsociadas> businessReadResult;
            businessReadResult = new VelvoRia.Utils.BusinessReadResult<VelvoRia.Core.CRM.CrmCuentasAsociadas>();

            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBaseContainer crmCuentasAsociadasDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBaseContainer(dataBaseAccess);
                // The other direction: the label below comes from IdCuentaAsociada.
                crmCuentasAsociadasDataBaseContainer.ReadCuentasAsociadaConByCuenta(IdCuenta);

                System.Collections.IEnumerator iterator = crmCuentasAsociadasDataBaseContainer.GetEnumerator();

                while (iterator.MoveNext())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBase crmCuentasAsociadasDataBase = (VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBase)iterator.Current;

                    CrmCuentasAsociadas crmCuentasAsociadas = this.objectDataBaseToObjectCrmCuentasAsociadas(crmCuentasAsociadasDataBase);
                    // Each row triggers a full read of the associated account, notes, contacts and
                    // files included, to build this label.
                    crmCuentasAsociadas.CuentaAsociada_NombreCompuesto = readCrmCuentas(crmCuentasAsociadas.IdCuentaAsociada).Nombre_CodigoNombre;
                    businessReadResult.Objects.Add(crmCuentasAsociadas);
                }

                businessReadResult.Count = businessReadResult.Objects.Count;
                businessReadResult.IsSuccess = true;
            }
            catch (System.Exception exception)
            {

                businessReadResult = VelvoRia.Utils.BusinessResultHelper<VelvoRia.Core.CRM.CrmCuentasAsociadas>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las cuentas asociadas no pudieron leerse, ocurrió un error interno"),
                                                                                                                                  commonAttributes.UserCode,
                                                                                                                                  dataBaseAccess.ConnectionString,
                                                                                                                                  exception);
            }

            return businessReadResult;
        }

        /// <summary>
        /// Genera el objeto CrmCuentasAsociadas a partir de los datos obtenidos de la base de datos
        /// </summary>
        /// <param name="objDataBase">Objeto de acceso a datos crmcuentasasociadas</param>
        /// <returns></returns>
        private VelvoRia.Core.CRM.CrmCuentasAsociadas objectDataBaseToObjectCrmCuentasAsociadas(VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBase objDataBase)
        {
            VelvoRia.Core.CRM.CrmCuentasAsociadas objEntity = new VelvoRia.Core.CRM.CrmCuentasAsociadas();

            objEntity.IdCuenta = objDataBase.IDCUENTA;
            objEntity.IdCuentaAsociada = objDataBase.IDCUENTAASOCIADA;
            // IdCuentaTipo is the association's own type id, carried with the comment.
            objEntity.IdCuentaTipo = objDataBase.IDCUENTATIPO;
            objEntity.Comentario = objDataBase.COMENTARIO;

            objEntity.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Original;

            return objEntity;
        }

        /// <summary>
        /// Genera el Objeto Persistente CrmCuentasAsociadas a partir de los datos recibidos
        /// </summary>
        /// <param name="obj">Objeto CrmCuentasAsociadas</param>
        /// <returns></returns>
        private VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBase objectToObjectDataBaseCrmCuentasAsociadas(VelvoRia.Core.CRM.CrmCuentasAsociadas obj)
        {
            VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBase crmCuentasAsociadasDataBase = new VelvoRia.Persistence.CRM.CrmCuentasAsociadasDataBase(dataBaseAccess);
            crmCuentasAsociadasDataBase.IDCUENTA = obj.IdCuenta;
            crmCuentasAsociadasDataBase.IDCUENTAASOCIADA = obj.IdCuentaAsociada;
            crmCuentasAsociadasDataBase.IDCUENTATIPO = obj.IdCuentaTipo;
            crmCuentasAsociadasDataBase.COMENTARIO = obj.Comentario;

            return crmCuentasAsociadasDataBase;
        }

        /// <summary>
        /// Informes. contar cuentas por palabra(s).
        /// </summary>
        /// <param name="lista"></param>
        /// <param name="listaFechas">Listado de fechas</param>
        /// <returns></returns>
        internal int CountCRMInformesCuentas(System.Collections.Generic.List<string> lista, System.Collections.Generic.List<System.DateTime> listaFechas)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasDataBaseContainer crmCuentasDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasDataBaseContainer(dataBaseAccess);

                // The word list and date list are passed unchanged; the container decides how they
                // filter.
                return crmCuentasDataBaseContainer.CountCRMInformesCuentas(lista, listaFechas);
            }
            catch (VelvoRia.Persistence.PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (System.Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Informes. Lee las cuentas paginadas por palabra(s).
        /// </summary>
        /// <param name="lista"></param>
        /// <param name="listaFechas">Listado de fechas</param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        internal VelvoRia.Utils.BusinessReadResult<CrmCuentas> ReadCRMInformesCuentas(System.Collections.Generic.List<string> lista, System.Collections.Generic.List<System.DateTime> listaFechas, int begin, int end)
        {
            VelvoRia.Utils.BusinessReadResult<VelvoRia.Core.CRM.CrmCuentas> busnessReadResult;

            try
            {
                busnessReadResult = new VelvoRia.Utils.BusinessReadResult<VelvoRia.Core.CRM.CrmCuentas>();

                VelvoRia.Persistence.CRM.CrmCuentasDataBaseContainer crmCuentasDataBaseContainer = new VelvoRia.Persistence.CRM.CrmCuentasDataBaseContainer(dataBaseAccess);

                // Reads one page of report rows; begin and end are passed through.
                crmCuentasDataBaseContainer.ReadCRMInformesCuentas(lista, listaFechas, begin, end);
                // Count comes from the container, so it is the number of rows on this page.
                busnessReadResult.Count = crmCuentasDataBaseContainer.Count;

                System.Collections.IEnumerator iterator = crmCuentasDataBaseContainer.GetEnumerator();

                while (iterator.MoveNext())
                {
                    VelvoRia.Persistence.CRM.CrmCuentasDataBase crmCuentaDataBase = (VelvoRia.Persistence.CRM.CrmCuentasDataBase)iterator.Current;                    

                    CrmCuentas crmCuenta = objectDataBaseToObject(crmCuentaDataBase);

                    // A blank or whitespace-only user value is left as is; otherwise it is
                    // replaced by the user's display name.
                    if (!string.IsNullOrEmpty(crmCuenta.Usuario.Trim()))
                    {
                        crmCuenta.Usuario = ((VelvoRia.Core.Seguridad.Usuario)getInstance().readUsuarioBCtl(crmCuenta.Usuario)).Nombre;
                    }

                    // A language name is looked up only for a set language. "0" is how an unset
                    // language id comes out of objectDataBaseToObject, and the first object of the
                    // lookup supplies NombreCompuesto.
                    if (!string.IsNullOrEmpty(crmCuenta.IdIdioma) && crmCuenta.IdIdioma != "0")
                        crmCuenta.NombreIdioma = this.getInstance().ReadIdiomaById(long.Parse(crmCuenta.IdIdioma)).Objects[0].NombreCompuesto;

                    // External attributes come last, filling the postal fields, labels and type
                    // description of each report row.
                    this.readExternalAttributes(crmCuenta);

                    busnessReadResult.Objects.Add(crmCuenta); 
                }

                busnessReadResult.IsSuccess = true;
            }
            catch (System.Exception exception)
            {
                // Any failure, including a user or language lookup on one row, replaces the whole
                // page with a failure result.
                busnessReadResult = VelvoRia.Utils.BusinessResultHelper<VelvoRia.Core.CRM.CrmCuentas>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los registros no pudieron leerse, ocurrió un error interno"),
                                                                                                                                  commonAttributes.UserCode,
                                                                                                                                  dataBaseAccess.ConnectionString,
                                                                                                                                  exception);
            }

            return busnessReadResult;
        }
    }
}
