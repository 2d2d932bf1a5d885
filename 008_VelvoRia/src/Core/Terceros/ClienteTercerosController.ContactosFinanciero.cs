/*
 * Maps customer sub-records between business objects (ClienteCuenta, ClienteContacto,
 * ClienteFinanciero, ClientePago) and their persistence row objects, and runs reads, existence
 * checks, validation, writes, updates, deletes and record locks for them. Public mutating methods
 * follow one sequence: validate, begin a transaction through getInstance(), convert with an
 * objectToObjectDataBase overload, call the row operation, commit, then mark the business object
 * Persistent. On failure they roll back and rethrow wrapped in OrathorException. Reads run the
 * other way through objectDataBaseToObject overloads, chosen by the row type, some of which also
 * look up display descriptions. Contact lines are numbered by getClienteContactoSec just before
 * validation and writing, and the private Internal variants skip the transaction so a caller can
 * group several operations in one.
 */
using System;
using System.Collections;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Terceros;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Comunes;


namespace VelvoRia.Core.Terceros
{
    internal partial class ClienteTercerosController : BaseController
    {

        #region ClienteCuenta

        /// <summary>
        /// Convierte un objeto, de la base de datos a bussiness
        /// </summary>
        ///
        ClienteCuenta objectDataBaseToObject(TeCliCtaDataBase teCliCtaDataBase)
        {
        // Copies twenty columns one-to-one from the row getters into a fresh business object, then
        // adds two display descriptions that are not stored in this row. The row object is only
        // read here.
        ClienteCuenta clienteCuenta = new ClienteCuenta();

            clienteCuenta.Codigo = teCliCtaDataBase.getcltCod();
            clienteCuenta.Empresa = teCliCtaDataBase.getclrCiEm();
            clienteCuenta.Inicio = teCliCtaDataBase.getclrCiCo();
            clienteCuenta.IVA = teCliCtaDataBase.getclrCiIvaC();
            clienteCuenta.Retencion = teCliCtaDataBase.getclrCiRet();
            clienteCuenta.Banco = teCliCtaDataBase.getclrCBanc();
            clienteCuenta.Agencia = teCliCtaDataBase.getclrCAgeC();
            clienteCuenta.DC = teCliCtaDataBase.getclrCDC();
            clienteCuenta.Cuenta = teCliCtaDataBase.getclrCCtaB();
            clienteCuenta.AceptaEftos = teCliCtaDataBase.getclrCAcep();
            clienteCuenta.IbanPais = teCliCtaDataBase.getclrCIbpa();
            clienteCuenta.IbanDC = teCliCtaDataBase.getclrCIbdc();
            clienteCuenta.Bic = teCliCtaDataBase.getclrCBic();
            clienteCuenta.MandatoReferncia = teCliCtaDataBase.getclrCMref();
            clienteCuenta.MandatoSecuencia = teCliCtaDataBase.getclrCMsec();
            clienteCuenta.MandatoFecha = teCliCtaDataBase.getclrCMfec();
            clienteCuenta.PagadorNombre = teCliCtaDataBase.getclrCPnom();
            clienteCuenta.PagadorIdentificador = teCliCtaDataBase.getclrCPid();
            clienteCuenta.PagadorDireccion = teCliCtaDataBase.getclrCPdir();
            clienteCuenta.PagadorCP = teCliCtaDataBase.getclrCPcp();

            // Each description comes from a separate master-data read keyed by the stored code, so
            // converting one row costs two extra reads. When a lookup returns null, the
            // description keeps whatever default new ClienteCuenta() gave it.
            Empresa empresa = getInstance().readEmpresaOrathor(teCliCtaDataBase.getclrCiEm());
            if (empresa != null)
            {
                clienteCuenta.DescripcionEmpresa = empresa.Denominacion;
            }
            TipoIva tIva = getInstance().readTipoIva(teCliCtaDataBase.getclrCiIvaC());
            if (tIva != null)
            {
                clienteCuenta.DescripcionIva = tIva.Descripcion;
            }

            // The object mirrors a row that already exists, so it is flagged Persistent rather
            // than left in its new-object state.
            clienteCuenta.PersistenceState = PersistenceStateEnum.Persistent;

            return clienteCuenta;
        }

        /// <summary>
		/// Convierte un objeto, de la capa de presentacion a la de base de datos de Renrerix
		/// </summary>
        TeCliCtaDataBase objectToObjectDataBase(ClienteCuenta clienteCuenta)
        {
            // Binds the new row object to this controller's dataBaseAccess. DescripcionEmpresa and
            // DescripcionIva get no setter call here: they are derived from the Empresa and IVA
            // codes when the row is read back.
            TeCliCtaDataBase teCliCtaDataBase = new TeCliCtaDataBase(dataBaseAccess);

            teCliCtaDataBase.setcltCod(clienteCuenta.Codigo);
            teCliCtaDataBase.setclrCiEm(clienteCuenta.Empresa);
            teCliCtaDataBase.setclrCiCo(clienteCuenta.Inicio);
            teCliCtaDataBase.setclrCiIvaC(clienteCuenta.IVA);
            teCliCtaDataBase.setclrCiRet(clienteCuenta.Retencion);
            teCliCtaDataBase.setclrCBanc(clienteCuenta.Banco);
            teCliCtaDataBase.setclrCAgeC(clienteCuenta.Agencia);
            teCliCtaDataBase.setclrCDC(clienteCuenta.DC);
            teCliCtaDataBase.setclrCCtaB(clienteCuenta.Cuenta);
            teCliCtaDataBase.setclrCAcep(clienteCuenta.AceptaEftos);
            teCliCtaDataBase.setclrCIbpa(clienteCuenta.IbanPais);
            teCliCtaDataBase.setclrCIbdc(clienteCuenta.IbanDC);
            teCliCtaDataBase.setclrCBic (clienteCuenta.Bic);
            teCliCtaDataBase.setclrCMref(clienteCuenta.MandatoReferncia);
            teCliCtaDataBase.setclrCMsec(clienteCuenta.MandatoSecuencia);
            teCliCtaDataBase.setclrCMfec(clienteCuenta.MandatoFecha);
            teCliCtaDataBase.setclrCPnom(clienteCuenta.PagadorNombre);
            teCliCtaDataBase.setclrCPid(clienteCuenta.PagadorIdentificador);
            teCliCtaDataBase.setclrCPdir(clienteCuenta.PagadorDireccion);
            teCliCtaDataBase.setclrCPcp(clienteCuenta.PagadorCP);
            
            return teCliCtaDataBase;
        }
        #endregion

        #region ClienteContacto

        /// <summary>
        /// Crea un nuevo objeto de ese tipo en la capa Bussines
        /// </summary>
        ///
		public ClienteContacto createClienteContacto()
		{
           // A new contact has no Linea worth keeping, because writeClienteContacto overwrites it
           // with the next sequence for the customer.
           return new ClienteContacto();
        }

		/// <summary>
		/// Indica si existe o no en la BBDD un objeto con la clave pasada por parámetros
		/// </summary>
		///
		/// <param name="codigo">Codigo</param>
		/// <param name="linea">Linea</param>
		///
		/// <returns>True/False</returns>
		///
		public bool existsClienteContacto(int codigo, int linea)
		{
            // Persistence errors and any other exception are both rethrown as OrathorException
            // with the original as the inner exception.
            try
			    {
				    // A contact row is keyed by customer code plus line number, so setting only
				    // those two fields is enough for the existence query.
				    CliContaDataBase CliContaDataBase = new CliContaDataBase(dataBaseAccess);

                    CliContaDataBase.setcltCod(codigo);
                    CliContaDataBase.setclrLin(linea);

				    return (CliContaDataBase.exists());
                }
            catch(PersistenceException pe)
			{
                throw new OrathorException(pe.Message, pe);
			}
			catch(Exception e)
			{
                throw new OrathorException(e.Message, e);
            }
        }

		/// <summary>
		/// Lee un objeto de la base de datos con los parametros pasados por el usuario
		/// </summary>
		///
		/// <param name="codigo">Codigo</param>
		/// <param name="linea">Linea</param>
		///
        /// <returns>ClienteContacto</returns>
		///
		public ClienteContacto readClienteContacto(int codigo, int linea)
		{
            try
			{
				// Only the two key fields are set before read; when read returns true it fills the
				// remaining columns of this same object, which the conversion then copies out.
				CliContaDataBase CliContaDataBase = new CliContaDataBase(dataBaseAccess);

                CliContaDataBase.setcltCod(codigo);
                CliContaDataBase.setclrLin(linea);

				// A missing row returns null instead of throwing. Any other failure is wrapped in
				// OrathorException.
				if (CliContaDataBase.read() == false)
				{
					return null;
				}

                ClienteContacto clienteContacto = objectDataBaseToObject(CliContaDataBase);

                return clienteContacto;
            }
            catch (PersistenceException pe)
			{              
                throw new OrathorException(pe.Message, pe);
			}
			catch (Exception e)
			{
                throw new OrathorException(e.Message, e);
            }
		}

		/// <summary>
        /// Comprueba los atributos del objeto indicado
		/// </summary>
		///
		/// <param name="clienteContacto">ClienteContacto</param>
        ///
        /// <returns>booleano</returns>
        ///
        public bool isValidClienteContacto(ClienteContacto clienteContacto)
        {
            // Checks accumulate: the line-limit check clears bValid without returning, so the
            // object's own IsValid still runs and can add its own errors in the same pass.
            Boolean bValid = true;

            // Errors left over from an earlier validation of this object are cleared first, so the
            // caller sees only messages from the current checks.
            clienteContacto.CleanExternalErrors();

            // The limit is 99 lines. Linea 99 passes, while Linea 100 adds the "Contacto" error
            // and makes the result false even if IsValid succeeds. On a write this Linea is the
            // sequence just taken from getClienteContactoSec.
            if (clienteContacto.Linea > 99)
            {
                clienteContacto.AddExternalError("Contacto", "Cantidad de contactos superada, debe eliminar alguno anterior");
                bValid = false;
            }

            if (!clienteContacto.IsValid())
            {
                return false;
            }
            return bValid;
        }

		/// <summary>
		/// Modifica el objeto en la base de datos, comprobando anteriormente los atributos obligatorios
		/// </summary>
		///
		/// <param name="clienteContacto">ClienteContacto</param>
		///
        public void updateClienteContacto(ClienteContacto clienteContacto)
        {
            // An invalid contact makes this method return silently without touching the database
            // or throwing, so the caller must read the object's external errors to learn why.
            if (isValidClienteContacto(clienteContacto))
            {
                try
                {
                    // The transaction wraps a single update. Rollback happens in both catch blocks
                    // before wrapping, and PersistenceState changes only after commit succeeds.
                    getInstance().beginTransaction();

                    CliContaDataBase CliContaDataBase = objectToObjectDataBase(clienteContacto);

                    CliContaDataBase.update();

                    getInstance().commitTransaction();

                    clienteContacto.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();

                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();

                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Performs the same update with no validation and no transaction of its own, so the caller
        /// owns begin, commit and rollback.
        /// </summary>
        private void updateClienteContactoInternal(ClienteContacto clienteContacto)
        {
            try
            {
                CliContaDataBase CliContaDataBase = objectToObjectDataBase(clienteContacto);

                CliContaDataBase.update();
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
		/// Escribe el objeto en la base de datos, comprobando anteriormente el estado
		/// y los atributos obligatorios
		/// </summary>
		///
        /// <param name="clienteContacto">ClienteContacto</param>
		///
		public void writeClienteContacto(ClienteContacto clienteContacto)
		{
            //Tomo la última secuencia del detalle y se la asigno a la línea
            clienteContacto.Linea = getClienteContactoSec(clienteContacto.Codigo);


            // Linea was overwritten on the line above before validation, so any line number the
            // caller set is discarded, and the >99 check tests the new sequence. The sequence is
            // read before beginTransaction, outside the transaction that performs the write.
            if (isValidClienteContacto(clienteContacto))
			{
                try
				{
					getInstance().beginTransaction();

					CliContaDataBase CliContaDataBase = objectToObjectDataBase(clienteContacto);

					CliContaDataBase.write();

					getInstance().commitTransaction();

                    // Reached only after commit, so a failed write leaves the previous
                    // PersistenceState in place.
                    clienteContacto.PersistenceState = PersistenceStateEnum.Persistent;
				}
                catch (PersistenceException pe)
				{
					getInstance().rollbackTransaction();

                    // When the persistence layer marks the failure for the user, its message is
                    // attached to the object under "Codigo". The matching PropagateArrow action
                    // tells the callers that the message has already been surfaced. Otherwise the
                    // action is NewExceptionArrow.
                    if (pe.PropagateToUI)
                    {
                        clienteContacto.AddExternalError("Codigo", pe.Message);
                    }

                    throw new OrathorException(pe.Message, pe,
                        ((pe.PropagateToUI) ? ActionOnCatch.PropagateArrow : ActionOnCatch.NewExceptionArrow));
				}
				catch (Exception e)
				{
					getInstance().rollbackTransaction();

                    throw new OrathorException(e.Message, e);
				}
			}
		}

        /// <summary>
        /// Works like writeClienteContacto with no transaction: it assigns the next Linea and
        /// writes only if validation passes. An invalid contact is skipped with no exception, and
        /// PersistenceException is wrapped without a catch action.
        /// </summary>
        private void writeClienteContactoInternal(ClienteContacto clienteContacto)
        {
            try
            {
                //Tomo la última secuencia del detalle y se la asigno a la línea
                clienteContacto.Linea = getClienteContactoSec(clienteContacto.Codigo);

                if (isValidClienteContacto(clienteContacto))
                {
                    CliContaDataBase CliContaDataBase = objectToObjectDataBase(clienteContacto);

                    CliContaDataBase.write();
                }
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

        }

        /// <summary>
        /// Deletes by key alone. The PropagateToUI flag is translated into an ActionOnCatch value,
        /// so that deleteClienteContacto can decide whether the message belongs on the business
        /// object.
        /// </summary>
        private void deleteClienteContactoInternal(int codigo, int linea)
        {
		    try
		    {
			    CliContaDataBase CliContaDataBase = new CliContaDataBase(dataBaseAccess);

                CliContaDataBase.setcltCod(codigo);
                CliContaDataBase.setclrLin(linea);

			    CliContaDataBase.delete();
            }
            catch (PersistenceException pe)
			{
                if (pe.PropagateToUI)
                {
                    throw new OrathorException(pe.Message, pe, ActionOnCatch.PropagateArrow);
                }
                else
                {
                    throw new OrathorException(pe.Message, pe, ActionOnCatch.NewExceptionArrow);
                }
			}
			catch(Exception e)
			{
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
		/// Elimina el objeto de la base de datos
		/// </summary>
		///
		/// <param name="clienteContacto">ClienteContacto</param>
		///
		public void deleteClienteContacto(ClienteContacto clienteContacto)
		{
		    // The Internal delete turns every failure into OrathorException, which is the one type
		    // caught below. setDeleted runs only after commit succeeds.
		    try
		    {
                getInstance().beginTransaction();

                deleteClienteContactoInternal(clienteContacto.Codigo, clienteContacto.Linea);

                getInstance().commitTransaction();

                clienteContacto.setDeleted();
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();
                // PropagateArrow means the persistence layer wants the message shown, so it is
                // added to the object's errors before the same exception is rethrown.
                if (oe.Action == ActionOnCatch.PropagateArrow)
                {
                    clienteContacto.AddExternalError("Codigo", oe.Message);
                }

                throw oe;
			}
		}

		/// <summary>
		/// Obtiene un bloqueo sobre el registro asociado al objeto pasado por parametros
		/// </summary>
		///
		/// <param name="clienteContacto">ClienteContacto</param>
		/// <param name="bUpdate">indica si ha de bloquearse para actualizar el registro</param>
		///
		public LockingResult lockClienteContacto(ClienteContacto clienteContacto, Boolean bUpdate)
		{
			// Starts as Error. Each branch below either replaces it with Removed, Locked or
			// Exclusive, or throws.
			LockingResult lockResult = LockingResult.Error;

            try
			{
				// When Lock succeeds, nothing here commits or rolls back, so the transaction begun
				// here is still open when Exclusive is returned.
				getInstance().beginTransaction();

				// The whole object is converted, which sets the Codigo and Linea key fields that
				// identify the row to lock.
				CliContaDataBase CliContaDataBase = objectToObjectDataBase(clienteContacto);

				if (CliContaDataBase.Lock() == false)
				{
					getInstance().rollbackTransaction();

					// A false Lock can mean the row is gone or is held elsewhere. The existence
					// check tells the two apart after the rollback: an absent row gives Removed,
					// and a present one gives Locked.
					if (existsClienteContacto(clienteContacto.Codigo, clienteContacto.Linea) == false)
					{
                        lockResult = LockingResult.Removed;
					}
					else
					{
                        lockResult = LockingResult.Locked;
					}
				}
                else
				{
                    lockResult = LockingResult.Exclusive;
				}
			}
            catch (PersistenceException pe)
			{
				getInstance().rollbackTransaction();

                throw new OrathorException(pe.Message, pe);
			}
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();

                // Only a failure whose message contains the Oracle code ORA-00054 becomes a Locked
                // result; any other OrathorException is wrapped again and thrown. Failures from
                // existsClienteContacto above come back as OrathorException and end up here too.
                if (!oe.Message.Contains("ORA-00054"))                    
                    throw new OrathorException(oe.Message, oe);

                // The transaction was rolled back just above, so a Locked result from this path
                // leaves nothing open.
                lockResult = LockingResult.Locked;
            }
			catch(Exception e)
			{
                getInstance().rollbackTransaction();

                throw new OrathorException(e.Message, e);
            }

            return lockResult;
        }

		/// <summary>
		/// Obtiene un objeto que contiene un grupo de objetos que cumplen una determinada condición
		/// </summary>
		///
		/// <param name="searchText"></param>
		///
		public BusinessContainer<ClienteContacto> readClienteContacto(string searchText, int rows)
		{
			try
			{
				// searchText and rows are passed straight to readByDesc; how the text is matched
				// and how rows is applied are decided there.
				CliContaDataBaseContainer CliContaDataBaseContainer = new CliContaDataBaseContainer(dataBaseAccess);

				CliContaDataBaseContainer.readByDesc(searchText, rows);
            
			    // Each loaded row is converted with the contact overload and added in enumeration
			    // order. No matches give an empty container, not null.
			    BusinessContainer<ClienteContacto> renrerixContainer = new BusinessContainer<ClienteContacto>();

				IEnumerator enumerador = CliContaDataBaseContainer.GetEnumerator();

				while (enumerador.MoveNext() == true)
				{
					// The enumerator is non-generic, so each item is cast. A wrong type would
					// throw InvalidCastException, which the general catch wraps.
					CliContaDataBase CliContaDataBase = (CliContaDataBase)enumerador.Current;
					renrerixContainer.Add(objectDataBaseToObject(CliContaDataBase));
				}     
			   	return renrerixContainer;
				}
			catch (PersistenceException pe)
			{
				throw new OrathorException(pe.Message , pe);
			}
			catch (Exception e)
			{
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Obtiene un objeto que contiene un grupo de objetos que cumplen una determinada condición
        /// </summary>
        ///
        /// <param name="codCliente"></param>
        ///
        public BusinessContainer<ClienteContacto> readContactosByCliente(int codCliente)
        {
            try
            {
                // Loads every contact row for one customer code, then converts them as the text
                // search does.
                CliContaDataBaseContainer CliContaDataBaseContainer = new CliContaDataBaseContainer(dataBaseAccess);

                CliContaDataBaseContainer.readByCliente(codCliente);

                BusinessContainer<ClienteContacto> renrerixContainer = new BusinessContainer<ClienteContacto>();

                IEnumerator enumerador = CliContaDataBaseContainer.GetEnumerator();

                while (enumerador.MoveNext() == true)
                {
                    CliContaDataBase CliContaDataBase = (CliContaDataBase)enumerador.Current;
                    renrerixContainer.Add(objectDataBaseToObject(CliContaDataBase));
                }
                return renrerixContainer;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        #region Conversiones

        /// <summary>
		/// Convierte un objeto, de la base de datos a bussiness
		/// </summary>
		///
        ClienteContacto objectDataBaseToObject(CliContaDataBase cliContaDataBase)
        {
            // Unlike the account and financial conversions, this one does no master-data lookups:
            // it copies eleven columns directly.
            ClienteContacto clienteContacto = new ClienteContacto();

           
            clienteContacto.Codigo = cliContaDataBase.getcltCod();
            clienteContacto.Linea = cliContaDataBase.getclrLin();
            clienteContacto.Contacto = cliContaDataBase.getclrCNom();
            clienteContacto.Cargo = cliContaDataBase.getclrCCar();
            clienteContacto.Telefono = cliContaDataBase.getclrCTel();
            clienteContacto.Mail = cliContaDataBase.getclrCMail();
            clienteContacto.TelMovil = cliContaDataBase.getclrCTelM();
            clienteContacto.Fax = cliContaDataBase.getclrCFax();

            clienteContacto.Secretaria = cliContaDataBase.getclrCSec();
            clienteContacto.TelSecretaria = cliContaDataBase.getclrCSecT();
            clienteContacto.EMailSecretaria= cliContaDataBase.getclrCSecE();


            clienteContacto.PersistenceState = PersistenceStateEnum.Persistent;

            return clienteContacto;
        }

		/// <summary>
		/// Convierte un objeto, de la capa de presentacion a la de base de datos de Renrerix
		/// </summary>
		///
        CliContaDataBase objectToObjectDataBase(ClienteContacto clienteContacto)
        {
            // Writes back the same eleven fields the reading conversion copies, including Linea,
            // so a contact read and then updated keeps its key and all its columns.
            CliContaDataBase cliContaDataBase = new CliContaDataBase(dataBaseAccess);

            cliContaDataBase.setcltCod(clienteContacto.Codigo);
            cliContaDataBase.setclrLin(clienteContacto.Linea);
            cliContaDataBase.setclrCNom(clienteContacto.Contacto);
            cliContaDataBase.setclrCCar(clienteContacto.Cargo);
            cliContaDataBase.setclrCTel(clienteContacto.Telefono);
            cliContaDataBase.setclrCMail(clienteContacto.Mail);
            cliContaDataBase.setclrCTelM(clienteContacto.TelMovil);
            cliContaDataBase.setclrCFax(clienteContacto.Fax);

            cliContaDataBase.setclrCSec(clienteContacto.Secretaria);
            cliContaDataBase.setclrCSecT(clienteContacto.TelSecretaria);
            cliContaDataBase.setclrCSecE(clienteContacto.EMailSecretaria);
            

            return cliContaDataBase;
        }

        #endregion

        #endregion



        #region Complementarios

        #region Contacto

        /// <summary>
        /// Calcula la siguiente secuencia de detalle de un Cliente
        /// </summary>
        /// <param name="codCliente"></param>
        /// <returns></returns>
        public int getClienteContactoSec(int codCliente)
        {
            try
            {
                // How the next value is derived from the customer's existing lines is decided
                // inside the container's query. Both writeClienteContacto and
                // writeClienteContactoInternal depend on it to set Linea.
                CliContaDataBaseContainer CliContaDataBaseContainer = new CliContaDataBaseContainer(dataBaseAccess);

                return CliContaDataBaseContainer.getClienteContactoSec(codCliente);

            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

        }

        #endregion

        #endregion

        #region ClienteFinanciero

        /// <summary>
        /// Crea un nuevo objeto de ese tipo en la capa Bussines
        /// </summary>
        ///
		public ClienteFinanciero createClienteFinanciero()
		{
           return new ClienteFinanciero();
        }

		/// <summary>
		/// Indica si existe o no en la BBDD un objeto con la clave pasada por parámetros
		/// </summary>
		///
		/// <param name="codigo">Codigo</param>
		/// <param name="empresa">Empresa</param>
		///
		/// <returns>True/False</returns>
		///
		public bool existsClienteFinanciero(int codigo, string empresa)
		{
            try
			    {
				    // A financial row is keyed by customer code plus a string company code.
				    TeCliFiDataBase teCliFiDataBase = new TeCliFiDataBase(dataBaseAccess);

                    teCliFiDataBase.setcltCod(codigo);
                    teCliFiDataBase.setclrCFEm(empresa);

				    return (teCliFiDataBase.exists());
                }
            catch(PersistenceException pe)
			{
                throw new OrathorException(pe.Message, pe);
			}
			catch(Exception e)
			{
                throw new OrathorException(e.Message, e);
            }
        }

		/// <summary>
		/// Lee un objeto de la base de datos con los parametros pasados por el usuario
		/// </summary>
		///
		/// <param name="codigo">Codigo</param>
		/// <param name="empresa">Empresa</param>
		///
        /// <returns>ClienteFinanciero</returns>
		///
		public ClienteFinanciero readClienteFinanciero(int codigo, string empresa)
		{
            try
			{
				TeCliFiDataBase teCliFiDataBase = new TeCliFiDataBase(dataBaseAccess);

                teCliFiDataBase.setcltCod(codigo);
                teCliFiDataBase.setclrCFEm(empresa);

				// A missing row returns null. Any failure during read or conversion, including the
				// master-data lookups done by the conversion, is wrapped in OrathorException.
				if (teCliFiDataBase.read() == false)
				{
					return null;
				}

                ClienteFinanciero clienteFinanciero = objectDataBaseToObject(teCliFiDataBase);

                return clienteFinanciero;
            }
            catch (PersistenceException pe)
			{              
                throw new OrathorException(pe.Message, pe);
			}
			catch (Exception e)
			{
                throw new OrathorException(e.Message, e);
            }
		}

		/// <summary>
        /// Comprueba los atributos del objeto indicado
		/// </summary>
		///
		/// <param name="clienteFinanciero">ClienteFinanciero</param>
        ///
        /// <returns>booleano</returns>
        ///
        public bool isValidClienteFinanciero(ClienteFinanciero clienteFinanciero)
        {
            // Company and payment-method codes are checked against master data only when
            // non-empty. A null or empty code skips the lookup and is left to the object's own
            // IsValid.
            Boolean bValid = true;

            if (!String.IsNullOrEmpty(clienteFinanciero.Empresa))
            {
                if (!getInstance().existsEmpresaOrathor(clienteFinanciero.Empresa))
                {
                    clienteFinanciero.AddExternalError("Empresa", "Código de empresa no existe");
                    bValid = false;
                }
            }
           
            // Both lookups run even if the first one failed, so both errors can be reported in one
            // pass. For example, an unknown company with an empty FPEmpresa gives one "Empresa"
            // error and a false result.
            if (!String.IsNullOrEmpty(clienteFinanciero.FPEmpresa))
            {
                if (!getInstance().existsFormaDePago(clienteFinanciero.FPEmpresa))
                {
                    clienteFinanciero.AddExternalError("FPEmpresa", "Código de forma de pago no existe");
                    bValid = false;
                }
            }

            // IsValid runs last and a false result from it wins. The method returns true only when
            // both lookups passed or were skipped and IsValid holds.
            if (!clienteFinanciero.IsValid())
            {
                return false;
            }
            return bValid;
        }

		/// <summary>
		/// Modifica el objeto en la base de datos, comprobando anteriormente los atributos obligatorios
		/// </summary>
		///
		/// <param name="clienteFinanciero">ClienteFinanciero</param>
		///
        public void updateClienteFinanciero(ClienteFinanciero clienteFinanciero)
        {
            if (isValidClienteFinanciero(clienteFinanciero))
            {
                try
                {
                    getInstance().beginTransaction();

                    TeCliFiDataBase teCliFiDataBase = objectToObjectDataBase(clienteFinanciero);

                    teCliFiDataBase.update();

                    getInstance().commitTransaction();

                    // Set only after commit. An invalid object returns early without reaching the
                    // transaction or throwing.
                    clienteFinanciero.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();

                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();

                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// The same update with no validation and no transaction, so the caller controls both.
        /// </summary>
        private void updateClienteFinancieroInternal(ClienteFinanciero clienteFinanciero)
        {
            try
            {
                TeCliFiDataBase teCliFiDataBase = objectToObjectDataBase(clienteFinanciero);

                teCliFiDataBase.update();
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
		/// Escribe el objeto en la base de datos, comprobando anteriormente el estado
		/// y los atributos obligatorios
		/// </summary>
		///
        /// <param name="clienteFinanciero">ClienteFinanciero</param>
		///
		public void writeClienteFinanciero(ClienteFinanciero clienteFinanciero)
		{
            // Unlike contacts, no key field is generated here: Codigo and Empresa are written
            // exactly as the caller set them.
            if (isValidClienteFinanciero(clienteFinanciero))
			{
                try
				{
					getInstance().beginTransaction();

					TeCliFiDataBase teCliFiDataBase = objectToObjectDataBase(clienteFinanciero);

					teCliFiDataBase.write();

					getInstance().commitTransaction();

                    clienteFinanciero.PersistenceState = PersistenceStateEnum.Persistent;
				}
                catch (PersistenceException pe)
				{
					getInstance().rollbackTransaction();

                    // Same rule as for contacts: a PropagateToUI failure goes onto the object
                    // under "Codigo", and the action tells callers whether that has already
                    // happened.
                    if (pe.PropagateToUI)
                    {
                        clienteFinanciero.AddExternalError("Codigo", pe.Message);
                    }

                    throw new OrathorException(pe.Message, pe,
                        ((pe.PropagateToUI) ? ActionOnCatch.PropagateArrow : ActionOnCatch.NewExceptionArrow));
				}
				catch (Exception e)
				{
					getInstance().rollbackTransaction();

                    throw new OrathorException(e.Message, e);
				}
			}
		}

        /// <summary>
        /// Writes with no validation and no transaction. It still copies a PropagateToUI message
        /// onto the object and sets the matching action, as the public write does.
        /// </summary>
        private void writeClienteFinancieroInternal(ClienteFinanciero clienteFinanciero)
        {
            try
            {
                TeCliFiDataBase teCliFiDataBase = objectToObjectDataBase(clienteFinanciero);

                teCliFiDataBase.write();
            }
            catch (PersistenceException pe)
            {
                if (pe.PropagateToUI)
                {
                    clienteFinanciero.AddExternalError("Codigo", pe.Message);
                }

                throw new OrathorException(pe.Message, pe,
                    ((pe.PropagateToUI) ? ActionOnCatch.PropagateArrow : ActionOnCatch.NewExceptionArrow));
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

        }

        /// <summary>
        /// Deletes by customer code and company. PropagateToUI is translated into the action that
        /// deleteClienteFinanciero checks.
        /// </summary>
        private void deleteClienteFinancieroInternal(int codigo, string empresa)
        {
		    try
		    {
			    TeCliFiDataBase teCliFiDataBase = new TeCliFiDataBase(dataBaseAccess);

                teCliFiDataBase.setcltCod(codigo);
                teCliFiDataBase.setclrCFEm(empresa);

			    teCliFiDataBase.delete();
            }
            catch (PersistenceException pe)
			{
                if (pe.PropagateToUI)
                {
                    throw new OrathorException(pe.Message, pe, ActionOnCatch.PropagateArrow);
                }
                else
                {
                    throw new OrathorException(pe.Message, pe, ActionOnCatch.NewExceptionArrow);
                }
			}
			catch(Exception e)
			{
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
		/// Elimina el objeto de la base de datos
		/// </summary>
		///
		/// <param name="clienteFinanciero">ClienteFinanciero</param>
		///
		public void deleteClienteFinanciero(ClienteFinanciero clienteFinanciero)
		{
		    // Same sequence as the contact delete: the Internal call throws only OrathorException,
		    // rollback precedes the optional error on the object, and setDeleted follows a
		    // successful commit.
		    try
		    {
                getInstance().beginTransaction();

                deleteClienteFinancieroInternal(clienteFinanciero.Codigo, clienteFinanciero.Empresa);

                getInstance().commitTransaction();

                clienteFinanciero.setDeleted();
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();
                if (oe.Action == ActionOnCatch.PropagateArrow)
                {
                    clienteFinanciero.AddExternalError("Codigo", oe.Message);
                }

                throw oe;
			}
		}

		/// <summary>
		/// Obtiene un bloqueo sobre el registro asociado al objeto pasado por parametros
		/// </summary>
		///
		/// <param name="clienteFinanciero">ClienteFinanciero</param>
		/// <param name="bUpdate">indica si ha de bloquearse para actualizar el registro</param>
		///
		public LockingResult lockClienteFinanciero(ClienteFinanciero clienteFinanciero, Boolean bUpdate)
		{
			LockingResult lockResult = LockingResult.Error;

            try
			{
				// As with contacts, a successful Lock returns Exclusive with this transaction
				// still open.
				getInstance().beginTransaction();

				TeCliFiDataBase teCliFiDataBase = objectToObjectDataBase(clienteFinanciero);

				if (teCliFiDataBase.Lock() == false)
				{
					getInstance().rollbackTransaction();

					// The existence check runs after the rollback and separates a deleted row
					// (Removed) from one held elsewhere (Locked).
					if (existsClienteFinanciero(clienteFinanciero.Codigo, clienteFinanciero.Empresa) == false)
					{
                        lockResult = LockingResult.Removed;
					}
					else
					{
                        lockResult = LockingResult.Locked;
					}
				}
                else
				{
                    lockResult = LockingResult.Exclusive;
				}
			}
            catch (PersistenceException pe)
			{
				getInstance().rollbackTransaction();

                throw new OrathorException(pe.Message, pe);
			}
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();

                // Same rule as for contacts: a failure whose message contains ORA-00054 is
                // reported as Locked, and any other OrathorException is wrapped and thrown.
                if (!oe.Message.Contains("ORA-00054"))                    
                    throw new OrathorException(oe.Message, oe);

                lockResult = LockingResult.Locked;
            }
			catch(Exception e)
			{
                getInstance().rollbackTransaction();

                throw new OrathorException(e.Message, e);
            }

            return lockResult;
        }

		/// <summary>
		/// Obtiene un objeto que contiene un grupo de objetos que cumplen una determinada condición
		/// </summary>
		///
		/// <param name="searchText"></param>
		///
		public BusinessContainer<ClienteFinanciero> readClienteFinanciero(string searchText, int rows)
		{
			try
			{
				// The text search and row count are passed unchanged to the container, and each
				// row is converted with the financial overload.
				TeCliFiDataBaseContainer teCliFiDataBaseContainer = new TeCliFiDataBaseContainer(dataBaseAccess);

				teCliFiDataBaseContainer.readByDesc(searchText, rows);
            
			    BusinessContainer<ClienteFinanciero> renrerixContainer = new BusinessContainer<ClienteFinanciero>();

				IEnumerator enumerador = teCliFiDataBaseContainer.GetEnumerator();

				while (enumerador.MoveNext() == true)
				{
					TeCliFiDataBase teCliFiDataBase = (TeCliFiDataBase)enumerador.Current;
					renrerixContainer.Add(objectDataBaseToObject(teCliFiDataBase));
				}     
			   	return renrerixContainer;
				}
			catch (PersistenceException pe)
			{
				throw new OrathorException(pe.Message , pe);
			}
			catch (Exception e)
			{
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Obtiene un objeto que contiene un grupo de objetos que cumplen una determinada condición
        /// </summary>
        ///
        /// <param name="codCliente"></param>
        ///
        public BusinessContainer<ClienteFinanciero> readFinancieroByCliente(int codCliente)
        {
            try
            {
                // Loads every financial row for the customer code. An empty result gives an empty
                // container.
                TeCliFiDataBaseContainer teCliFiDataBaseContainer = new TeCliFiDataBaseContainer(dataBaseAccess);

                teCliFiDataBaseContainer.readByCliente(codCliente);

                BusinessContainer<ClienteFinanciero> renrerixContainer = new BusinessContainer<ClienteFinanciero>();

                IEnumerator enumerador = teCliFiDataBaseContainer.GetEnumerator();

                while (enumerador.MoveNext() == true)
                {
                    TeCliFiDataBase teCliFiDataBase = (TeCliFiDataBase)enumerador.Current;
                    renrerixContainer.Add(objectDataBaseToObject(teCliFiDataBase));
                }
                return renrerixContainer;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        #region Conversiones

        /// <summary>
		/// Convierte un objeto, de la base de datos a bussiness
		/// </summary>
		///
        ClienteFinanciero objectDataBaseToObject(TeCliFiDataBase teCliFiDataBase)
        {
            // Copies three columns, then looks up the company name and the payment-method
            // description by their codes. A lookup that returns null leaves that description at
            // its default.
            ClienteFinanciero clienteFinanciero = new ClienteFinanciero();

           
            clienteFinanciero.Codigo = teCliFiDataBase.getcltCod();
            clienteFinanciero.Empresa = teCliFiDataBase.getclrCFEm();
            clienteFinanciero.FPEmpresa = teCliFiDataBase.getclrCIFPC();

            Empresa empresa = getInstance().readEmpresaOrathor(teCliFiDataBase.getclrCFEm());
            if (empresa != null)
            {
                clienteFinanciero.DescripcionEmpresa = empresa.Denominacion;
            }
            FormaDePago fpago = getInstance().readFormaDePago(teCliFiDataBase.getclrCIFPC());
            if (fpago != null)
            {
                clienteFinanciero.DescripcionFPago = fpago.Descripcion;
            }

            clienteFinanciero.PersistenceState = PersistenceStateEnum.Persistent;

            return clienteFinanciero;
        }

		/// <summary>
		/// Convierte un objeto, de la capa de presentacion a la de base de datos de Renrerix
		/// </summary>
		///
        TeCliFiDataBase objectToObjectDataBase(ClienteFinanciero clienteFinanciero)
        {
            // Only the three stored columns are set. DescripcionEmpresa and DescripcionFPago are
            // rebuilt from the codes on each read.
            TeCliFiDataBase teCliFiDataBase = new TeCliFiDataBase(dataBaseAccess);

            teCliFiDataBase.setcltCod(clienteFinanciero.Codigo);
            teCliFiDataBase.setclrCFEm(clienteFinanciero.Empresa);
            teCliFiDataBase.setclrCIFPC(clienteFinanciero.FPEmpresa);
            

            return teCliFiDataBase;
        }

        #endregion

        #endregion

        #region ClientePago

        /// <summary>
        /// Crea un nuevo objeto de ese tipo en la capa Bussines
        /// </summary>
        ///
		public ClientePago createClientePago()
		{
           return new ClientePago();
        }

		/// <summary>
		/// Indica si existe o no en la BBDD un objeto con la clave pasada por parámetros
		/// </summary>
		///
		/// <param name="codigo">Codigo</param>
		/// <param name="diaPago">DiaPago</param>
		///
		/// <returns>True/False</returns>
		///
		public bool existsClientePago(int codigo, int diaPago)
		{
            try
			    {
				    // A payment-day row is keyed by customer code plus an integer payment day.
				    TeCliDiaDataBase teCliDiaDataBase = new TeCliDiaDataBase(dataBaseAccess);

                    teCliDiaDataBase.setcltCod(codigo);
                    teCliDiaDataBase.setclrDPag(diaPago);

				    return (teCliDiaDataBase.exists());
                }
            catch(PersistenceException pe)
			{
                throw new OrathorException(pe.Message, pe);
			}
			catch(Exception e)
			{
                throw new OrathorException(e.Message, e);
            }
        }

		/// <summary>
		/// Lee un objeto de la base de datos con los parametros pasados por el usuario
		/// </summary>
		///
		/// <param name="codigo">Codigo</param>
		/// <param name="diaPago">DiaPago</param>
		///
        /// <returns>ClientePago</returns>
		///
		public ClientePago readClientePago(int codigo, int diaPago)
		{
            try
			{
				TeCliDiaDataBase teCliDiaDataBase = new TeCliDiaDataBase(dataBaseAccess);

                teCliDiaDataBase.setcltCod(codigo);
                teCliDiaDataBase.setclrDPag(diaPago);

				// A missing row returns null. Other failures are wrapped in OrathorException, as
				// in the other reads.
				if (teCliDiaDataBase.read() == false)
				{
					return null;
				}

                // The conversion overload is chosen by the argument's static type, here
                // TeCliDiaDataBase.
                ClientePago clientePago = objectDataBaseToObject(teCliDiaDataBase);

                return clientePago;
            }
            catch (PersistenceException pe)
			{              
                throw new OrathorException(pe.Message, pe);
			}
			catch (Exception e)
			{
                throw new OrathorException(e.Message, e);
            }
		}

		/// <summary>
        /// Comprueba los atributos del objeto indicado
		/// </summary>
		///
		/// <param name="clientePago">ClientePago</param>
        ///
        /// <returns>booleano</returns>
        ///
        public bool isValidClientePago(ClientePago clientePago)
        {
            // Relies only on the object's own IsValid. No master-data lookups are made here and no
            // external errors are cleared first.
            return (clientePago.IsValid());
        }

		/// <summary>
		/// Modifica el objeto en la base de datos, comprobando anteriormente los atributos obligatorios
		/// </summary>
		///
		/// <param name="clientePago">ClientePago</param>
		///
        public void updateClientePago(ClientePago clientePago)
        {
            // An invalid payment record returns without any database call or exception.
            if (isValidClientePago(clientePago))
            {
                try
                {
                    getInstance().beginTransaction();

                    TeCliDiaDataBase teCliDiaDataBase = objectToObjectDataBase(clientePago);

                    teCliDiaDataBase.update();

                    getInstance().commitTransaction();

                    // Marked Persistent only once the commit has succeeded. The catch blocks roll
                    // back before wrapping the error.
                    clientePago.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();

                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();

                    throw new OrathorException(e.Message, e);
                }
            }
        }
        #endregion
    }

}
