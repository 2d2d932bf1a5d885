using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.Terceros
{

	internal partial class ClienteTercerosController : VelvoRia.Core.Util.BaseController
	{
		/// <summary>
		/// Saves every child collection, stamping each child with the parent's Codigo first so
		/// children of a new customer take its key. A null collection is skipped; an empty one
		/// writes nothing.
		/// </summary>
		private void writeClientesTercerosColeccionesHijas(ClienteTerceros clienteTerceros)
		{
			if (clienteTerceros.ClienteContactos != null)
			{
				foreach (ClienteContacto clienteContacto in clienteTerceros.ClienteContactos)
				{
					clienteContacto.Codigo = clienteTerceros.Codigo;
					writeClienteContactoInternal(clienteContacto);
				}
			}
			if (clienteTerceros.ClienteDireccionesEntrega != null)
			{
				foreach (ClienteDireccionEntrega clienteDireccionEntrega in clienteTerceros.ClienteDireccionesEntrega)
				{
					clienteDireccionEntrega.Codigo = clienteTerceros.Codigo;
					writeClienteDireccionEntregaInternal(clienteDireccionEntrega);
				}
			}
			if (clienteTerceros.ClienteCuentas != null)
			{
				foreach (ClienteCuenta clienteCuenta in clienteTerceros.ClienteCuentas)
				{
					clienteCuenta.Codigo = clienteTerceros.Codigo;
					writeClienteCuentaInternal(clienteCuenta);
				}
			}
			if (clienteTerceros.ClienteFinancieros != null)
			{
				foreach (ClienteFinanciero clienteFinanciero in clienteTerceros.ClienteFinancieros)
				{
					clienteFinanciero.Codigo = clienteTerceros.Codigo;
					writeClienteFinancieroInternal(clienteFinanciero);
				}
			}
			if (clienteTerceros.ClientePagos != null)
			{
				foreach (ClientePago clientePago in clienteTerceros.ClientePagos)
				{
					clientePago.Codigo = clienteTerceros.Codigo;
					writeClientePagoInternal(clientePago);
				}
			}

			if (clienteTerceros.ClienteArchivos != null)
			{
				foreach (ArchivoTercero clienteArchivo in clienteTerceros.ClienteArchivos)
				{
					clienteArchivo.CodTercero= clienteTerceros.Codigo;
					// Files are written through getInstance() and not through this controller, and
					// they take the key in CodTercero, not Codigo.
					getInstance().writeClienteArchivoInternal(clienteArchivo);
				}
			}
		}

		/// <summary>
		/// Deletes children by the keys each child already holds, not by the parent's Codigo.
		/// </summary>
		private void deleteClienteTercerosColeccionesHijas(ClienteTerceros clienteTerceros)
		{
			// Hija Contactos
			if (clienteTerceros.ClienteContactos != null)
			{
				foreach (ClienteContacto clienteContacto in clienteTerceros.ClienteContactos)
				{
					deleteClienteContactoInternal(clienteContacto.Codigo, clienteContacto.Linea);
				}
			}
			// Hija DireccionesEntrega
			if (clienteTerceros.ClienteDireccionesEntrega != null)
			{
				foreach (ClienteDireccionEntrega clienteDireccionEntrega in
					clienteTerceros.ClienteDireccionesEntrega)
				{
					deleteClienteDireccionEntregaInternal(clienteDireccionEntrega.Codigo,
						clienteDireccionEntrega.CodDireccion);
				}
			}
			// Hija Cuentas
			if (clienteTerceros.ClienteCuentas != null)
			{
				foreach (ClienteCuenta clienteCuenta in clienteTerceros.ClienteCuentas)
				{
					deleteClienteCuentaInternal(clienteCuenta.Codigo, clienteCuenta.Empresa);
				}
			}
			// Hija Financieros
			if (clienteTerceros.ClienteFinancieros != null)
			{
				foreach (ClienteFinanciero clienteFinanciero in clienteTerceros.ClienteFinancieros)
				{
					deleteClienteFinancieroInternal(clienteFinanciero.Codigo, clienteFinanciero.Empresa);
				}
			}
			// Hija Pagos
			if (clienteTerceros.ClientePagos != null)
			{
				foreach (ClientePago clientePago in clienteTerceros.ClientePagos)
				{
					deleteClientePagoInternal(clientePago.Codigo, clientePago.DiaPago);
				}
			}
			// Hija ClienteImagenes			
			if (clienteTerceros.ClienteImagenes != null)
			{
				// ClienteImagenes are deleted here, but the write method never saves them.
				foreach (ArchivoTercero clienteImagen in clienteTerceros.ClienteImagenes)
				{
					getInstance().deleteClienteArchivo(clienteImagen);
				}
			}
			// Hija ClienteArchivos			
			if (clienteTerceros.ClienteArchivos != null)
			{
				foreach (ArchivoTercero clienteArchivo in clienteTerceros.ClienteArchivos)
				{
					getInstance().deleteClienteArchivo(clienteArchivo);
				}
			}
		}

		/// <summary>
		/// Stores this customer's Codigo as CONTCLI1 in the counter row; read() must come before
		/// update() so the row's other columns keep their current values.
		/// </summary>
		private void updateContadorClienteTercerosInternal(ClienteTerceros clienteTerceros)
		{
			VelvoRia.Persistence.Terceros.ContTerDataBase contTerDataBase = new VelvoRia.Persistence.Terceros.ContTerDataBase(dataBaseAccess);
			contTerDataBase.read();
			contTerDataBase.setCONTCLI1(clienteTerceros.Codigo);
			contTerDataBase.update();
		}

		/// <summary>
		/// Copies the customer's fields into the row. Inicio is read back but never written here,
		/// so this method leaves that column alone.
		/// </summary>
		protected void writeCommonAttributesToObjectDataBase(ClienteTerceros baseClienteTerceros,
			VelvoRia.Persistence.Terceros.TeCliDataBase teCliDataBase)
		{
			teCliDataBase.setcltCod(baseClienteTerceros.Codigo);
			teCliDataBase.setcltDni(baseClienteTerceros.DNI);
			teCliDataBase.setcltNom(baseClienteTerceros.Nombre);
			teCliDataBase.setcltApe1(baseClienteTerceros.Apellido1);
			teCliDataBase.setcltApe2(baseClienteTerceros.Apellido2);
			teCliDataBase.setcltEmpr(baseClienteTerceros.Empresa);
			teCliDataBase.setcltDir(baseClienteTerceros.Direccion);
			teCliDataBase.setcltCp(baseClienteTerceros.CodPostal);
			teCliDataBase.setcltTelPar1(baseClienteTerceros.Telefono);
			teCliDataBase.setcltTelFax(baseClienteTerceros.Fax);
			teCliDataBase.setcltTelex(baseClienteTerceros.Telex);
			teCliDataBase.setcltMail(baseClienteTerceros.Mail);
			teCliDataBase.setcltCon(baseClienteTerceros.Contador);
			teCliDataBase.setcontCod(baseClienteTerceros.CodContadores);
			teCliDataBase.setcltANo(baseClienteTerceros.NomApod);
			teCliDataBase.setcltAA1(baseClienteTerceros.Ape1Apod);
			teCliDataBase.setcltAA2(baseClienteTerceros.Ape2Apod);
			teCliDataBase.setcltADi(baseClienteTerceros.DirecApod);
			teCliDataBase.setcltACp(baseClienteTerceros.CodPosApod);
			teCliDataBase.setcltACa(baseClienteTerceros.CargoApod);
			teCliDataBase.setcltANot(baseClienteTerceros.NotarioApod);
			teCliDataBase.setcltAFPod(baseClienteTerceros.FechaPoder);
			teCliDataBase.setcltANEsc(baseClienteTerceros.NroEscritura);
			teCliDataBase.setcltIIvaC(baseClienteTerceros.IVA);
			teCliDataBase.setactCod(baseClienteTerceros.CodActividad);
			teCliDataBase.setcauCod(baseClienteTerceros.CodCauce);
			teCliDataBase.setcauDen(baseClienteTerceros.DenCauce);
			teCliDataBase.setcltGNCo(baseClienteTerceros.NroCopias);
			teCliDataBase.setcltActCod(baseClienteTerceros.CodActiv);
			teCliDataBase.setcltActDsc(baseClienteTerceros.DescActiv);
			// MonedaLegal is written with setmonCod but read back with getcltMonCod.
			teCliDataBase.setmonCod(baseClienteTerceros.MonedaLegal);
			teCliDataBase.setcltIFPC(baseClienteTerceros.CodFP);
			teCliDataBase.setcltNomCom(baseClienteTerceros.NombreComercial);
            teCliDataBase.setcltGen(baseClienteTerceros.Generico);
			teCliDataBase.setCodigoExterno(baseClienteTerceros.CodigoExterno);
		}

		/// <summary>
		/// Fills the object from the row and marks it Unchanged, so loading from the database does
		/// not count as a change.
		/// </summary>
		protected void readCommonAttributesFromObjectDataBase(ClienteTerceros baseClienteTerceros,
			VelvoRia.Persistence.Terceros.TeCliDataBase teCliDataBase)
		{
			baseClienteTerceros.Codigo = teCliDataBase.getcltCod();
			baseClienteTerceros.Inicio = teCliDataBase.getcltIDef();
			baseClienteTerceros.DNI = teCliDataBase.getcltDni();
			baseClienteTerceros.Nombre = teCliDataBase.getcltNom();
			baseClienteTerceros.Apellido1 = teCliDataBase.getcltApe1();
			baseClienteTerceros.Apellido2 = teCliDataBase.getcltApe2();
			baseClienteTerceros.Empresa = teCliDataBase.getcltEmpr();
			baseClienteTerceros.Direccion = teCliDataBase.getcltDir();
			baseClienteTerceros.CodPostal = teCliDataBase.getcltCp();
			baseClienteTerceros.Telefono = teCliDataBase.getcltTelPar1();
			baseClienteTerceros.Fax = teCliDataBase.getcltTelFax();
			baseClienteTerceros.Telex = teCliDataBase.getcltTelex();
			baseClienteTerceros.Mail = teCliDataBase.getcltMail();
			baseClienteTerceros.Contador = teCliDataBase.getcltCon();
			baseClienteTerceros.CodContadores = teCliDataBase.getcontCod();
			baseClienteTerceros.NomApod = teCliDataBase.getcltANo();
			baseClienteTerceros.Ape1Apod = teCliDataBase.getcltAA1();
			baseClienteTerceros.Ape2Apod = teCliDataBase.getcltAA2();
			baseClienteTerceros.DirecApod = teCliDataBase.getcltADi();
			baseClienteTerceros.CodPosApod = teCliDataBase.getcltACp();
			baseClienteTerceros.CargoApod = teCliDataBase.getcltACa();
			baseClienteTerceros.NotarioApod = teCliDataBase.getcltANot();
			baseClienteTerceros.FechaPoder = teCliDataBase.getcltAFPod();
			baseClienteTerceros.NroEscritura = teCliDataBase.getcltANEsc();
			baseClienteTerceros.IVA = teCliDataBase.getcltIIvaC();
			baseClienteTerceros.CodActividad = teCliDataBase.getactCod();
			baseClienteTerceros.CodCauce = teCliDataBase.getcauCod();
			baseClienteTerceros.DenCauce = teCliDataBase.getcauDen();
			baseClienteTerceros.NroCopias = teCliDataBase.getcltGNCo();
			baseClienteTerceros.CodActiv = teCliDataBase.getcltActCod();
			baseClienteTerceros.DescActiv = teCliDataBase.getcltActDsc();
			baseClienteTerceros.MonedaLegal = teCliDataBase.getcltMonCod();
			baseClienteTerceros.CodFP = teCliDataBase.getcltIFPC();
			baseClienteTerceros.NombreComercial = teCliDataBase.getcltNomCom();
            baseClienteTerceros.Generico = teCliDataBase.getcltGen();
			baseClienteTerceros.CodigoExterno = teCliDataBase.getCodigoExterno();
			baseClienteTerceros.PersistenceState = PersistenceStateEnum.Unchanged;
		}

		/// <summary>
		/// Fills descriptive fields from the lookup tables: postal code, then province, then
		/// country, each step only if the one before was found. Any lookup that is not found leaves
		/// its fields as they were.
		/// </summary>
		private void ReadExternalAttributes(ClienteTerceros baseClienteTerceros)
		{
			// Lee atributos de CodigoPostal.
			VelvoRia.Core.Comunes.CodigoPostal codigoPostal =
				getInstance().readCodigoPostal(baseClienteTerceros.CodPostal);
			if (codigoPostal != null)
			{
				baseClienteTerceros.CodigoPostal = codigoPostal.CodPos;
				baseClienteTerceros.Poblacion = codigoPostal.Poblacion;
				// Lee atributos de Provincia.
				VelvoRia.Core.Comunes.Provincia provincia = getInstance().readProvincia(codigoPostal.Provincia);
				if (provincia != null)
				{
					baseClienteTerceros.CodigoProvincia = provincia.REGIACOD;
					baseClienteTerceros.Provincia = provincia.REGIDEN;
					// Lee atributos de Pais.
					VelvoRia.Core.Comunes.Pais pais = getInstance().readPais(provincia.PAISCOD);
					if (pais != null)
					{
						baseClienteTerceros.CodigoPais = pais.Codigo;
						baseClienteTerceros.Pais = pais.Nombre;
					}
				}
			}
			// Lee atributos de TipoIva.
			if (baseClienteTerceros.IVA != null && baseClienteTerceros.IVA.Trim() != "")
			{
				VelvoRia.Core.Comunes.TipoIva tipoIva = getInstance().readTipoIva(baseClienteTerceros.IVA);
				if (tipoIva != null)
				{
					baseClienteTerceros.DescripcionTipoIVA = tipoIva.Descripcion;
				}
			}

			// Lee atributos de Moneda.
			if (baseClienteTerceros.MonedaLegal != null && baseClienteTerceros.MonedaLegal.Trim() != "")
			{
				VelvoRia.Core.Comunes.Moneda moneda = getInstance().readMoneda(baseClienteTerceros.MonedaLegal);
				if (moneda != null)
				{
					baseClienteTerceros.DescripcionMoneda= moneda.Descripcion;
				}
			}

			// Lee atributos de FormaPago.
			if (baseClienteTerceros.CodFP != null && baseClienteTerceros.CodFP.Trim() != "")
			{
				VelvoRia.Core.Comunes.FormaDePago formaPago = getInstance().readFormaDePago(baseClienteTerceros.CodFP);
				if (formaPago != null)
				{
					baseClienteTerceros.DescripcionFormaPago = formaPago.Descripcion;
				}
			}
			// Marks the object unchanged again, because filling the descriptive fields here could
			// otherwise flag it as modified.
			baseClienteTerceros.setUnchanged();
		}

		#region CLIENTEDELEGACION

		#region "Crear, existe y leer objeto"

		public ClienteDelegacion createClienteDelegacion()
		{
			return new ClienteDelegacion();
		}

		/// <summary>
		/// comprueba si existe clienteDelegacion en BD dado su objeto clave en ese momento
		/// en dataBaseAccess. Y objectDataBaseToObject.
		/// </summary>
		/// <param name="codigo">código de cliente</param>
		/// <param name="empresaDeleg">empresa de la delegación</param>
		/// <param name="codDelegacion">código que identifica la delegación</param>
		/// <returns>true/false</returns>
		public bool existsClienteDelegacion(int codigo, string empresaDeleg, int codDelegacion)
		{
			try
			{
				VelvoRia.Persistence.Terceros.TeCliDelDataBase teCliDelDataBase = new VelvoRia.Persistence.Terceros.TeCliDelDataBase(dataBaseAccess);
				teCliDelDataBase.setcltCod(codigo);
				teCliDelDataBase.setclEmDel(empresaDeleg);
				teCliDelDataBase.setclCoDel(codDelegacion);
				return teCliDelDataBase.exists();
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

		/// <summary>
		/// lee clienteDelegacion de BD dado su objeto clave en ese momento
		/// y devuelve su ClienteDelegacion asociado.
		/// </summary>
		/// <example>
		///		<code>
		///			ClienteDelegacionController clienteDelegacionController = new ClienteDelegacionController();		
		///			ClienteDelegacion clienteDelegacionSearch = 
		///				clienteDelegacionController.readClienteDelegacion(clienteDelegacionKey);
		///		</code>
		/// </example>
		/// <param name="codigo">código de cliente</param>
		/// <param name="empresaDeleg">empresa de la delegación</param>
		/// <param name="codDelegacion">código que identifica la delegación</param>
		/// <returns>el clienteDelegacion o null si no existe</returns> 
		public ClienteDelegacion readClienteDelegacion(int codigo, string empresaDeleg, int codDelegacion)
		{
			try
			{
				VelvoRia.Persistence.Terceros.TeCliDelDataBase teCliDelDataBase = new VelvoRia.Persistence.Terceros.TeCliDelDataBase(dataBaseAccess);
				teCliDelDataBase.setcltCod(codigo);
				teCliDelDataBase.setclEmDel(empresaDeleg);
				teCliDelDataBase.setclCoDel(codDelegacion);
				// A missing row returns null rather than throwing.
				if (!teCliDelDataBase.read())
				{
					return null;
				}
				ClienteDelegacion clienteDelegacion_empty = objectDataBaseToObject(teCliDelDataBase);
				return clienteDelegacion_empty;
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

		#endregion

		#region "Añadir, actualizar, eliminar y bloquear"

		public bool isValidClienteDelegacion(ClienteDelegacion clienteDelegacion)
		{
			bool isValid = true;

			// A blank Empresa skips the company check, but Empresa must not be null or Trim
			// throws.
			if (clienteDelegacion.Empresa.Trim() != string.Empty)
			{
				if (!getInstance().existsEmpresaOrathor(clienteDelegacion.Empresa))
				{
					clienteDelegacion.AddExternalError("Empresa", "Código de empresa no existe");
					isValid = false;
				}
			}
			// CodDelegacion 0 means no branch was given and skips the existence check; a non-zero
			// code is checked together with Empresa, even a blank one.
			if (clienteDelegacion.CodDelegacion != 0)
			{
				// Delegacion está en Comunes
				if (!getInstance().existsDelegacion(clienteDelegacion.Empresa, clienteDelegacion.CodDelegacion))
				{
					clienteDelegacion.AddExternalError("Delegacion", "Código de delegación no existe");
					isValid = false;
				}
			}
			// Both the external checks and the object's own IsValid must pass; all errors are
			// collected before returning, not just the first.
			return isValid && clienteDelegacion.IsValid();
		}
		/// <summary>
		/// Valida y actualiza clienteDelegacion de BD dando de alta en BD 
		/// a los objetos hijos que esten flageados como añadidos, modificados o borrados.
		/// </summary>
		/// <example>
		///		<code>
		///			ClienteDelegacionController clienteDelegacionController = new ClienteDelegacionController();		
		///			ClienteDelegacion clienteDelegacion = 
		///				clienteDelegacionController.createClienteDelegacion()
		///			clienteDelegacion.Codigo = 4;
		///			clienteDelegacion.CodDelegacion = 20;
		///			clienteDelegacionController.writeClienteDelegacion(clienteDelegacion);
		///		</code>
		/// </example>
		/// <param name="clienteDelegacion">objeto clave</param>
		public void updateClienteDelegacion(ClienteDelegacion clienteDelegacion)
		{
			// When validation fails nothing is written and no exception is thrown; the errors stay
			// on the object for the caller to read.
			if (isValidClienteDelegacion(clienteDelegacion))
			{
				try
				{
					getInstance().beginTransaction();
					VelvoRia.Persistence.Terceros.TeCliDelDataBase teCliDelDataBase = objectToObjectDataBase(clienteDelegacion);
					teCliDelDataBase.update();
					getInstance().commitTransaction();
					// PersistenceState is reset only after commit; on failure the object keeps its
					// previous state so it can be retried.
					clienteDelegacion.PersistenceState = PersistenceStateEnum.Unchanged;
				}
				catch (VelvoRia.Persistence.PersistenceException e)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
				catch (System.Exception e)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			}
		}
		/// <summary>
		/// modifica clienteDelegacion en BD
		/// </summary>
		/// <example>
		///		<code>
		///			ClienteDelegacionController clienteDelegacionController = new ClienteDelegacionController();		
		///			ClienteDelegacion clienteDelegacion_modiff = 
		///				clienteDelegacionController.readClienteDelegacion(clienteDelegacionKey);
		///			if (clienteDelegacion_modiff != null)
		///			{
		///				clienteDelegacion_modiff.PropiedadModificada = nuevoValor;
		///				clienteDelegacionController.updateClienteDelegacionInternal(clienteDelegacion_modiff);
		///			}
		///		</code>
		/// </example>
		/// <param name="clienteDelegacion">objeto</param>
		private void updateClienteDelegacionInternal(ClienteDelegacion clienteDelegacion)
		{
			try
			{
				VelvoRia.Persistence.Terceros.TeCliDelDataBase teCliDelDataBase =
					objectToObjectDataBase(clienteDelegacion);
				teCliDelDataBase.update();
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}
		/// <summary>
		/// Valida y añade clienteDelegacion a BD
		/// </summary>
		/// <example>
		///		<code>
		///			ClienteDelegacionController clienteDelegacionController = new ClienteDelegacionController();		
		///			ClienteDelegacion clienteDelegacion = 
		///				clienteDelegacionController.createClienteDelegacion()
		///			// Crea los atributos necesarios para añadir en BD
		///			clienteDelegacionController.writeClienteDelegacion(clienteDelegacion);
		///		</code>		
		/// </example>
		/// <param name="clienteDelegacion">objeto</param>
		public void writeClienteDelegacion(ClienteDelegacion clienteDelegacion)
		{
			if (isValidClienteDelegacion(clienteDelegacion))
			{
				try
				{
					getInstance().beginTransaction();
					VelvoRia.Persistence.Terceros.TeCliDelDataBase teCliDelDataBase =
						objectToObjectDataBase(clienteDelegacion);
					teCliDelDataBase.write();
					getInstance().commitTransaction();
					clienteDelegacion.PersistenceState = PersistenceStateEnum.Unchanged;
				}
				catch (VelvoRia.Persistence.PersistenceException e)
				{
					getInstance().rollbackTransaction();
					// A PersistenceException marked PropagateToUI becomes a field error on
					// CodDelegacion and the session is kept (None); any other one asks the caller
					// to disconnect.
					ActionOnCatch action = (e.PropagateToUI) ? ActionOnCatch.None : ActionOnCatch.Disconnect;
					if (e.PropagateToUI)
					{
						clienteDelegacion.AddExternalError("CodDelegacion", e.Message);
					}
					throw new OrathorException(e.Message, e, action);
				}
				catch (System.Exception e)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			}
		}

		/// <summary>
		/// añade clienteDelegacion a BD.
		/// </summary>
		/// <example>
		///		<code>
		///			ClienteDelegacionController clienteDelegacionController = new ClienteDelegacionController();		
		///			ClienteDelegacion clienteDelegacion = 
		///				clienteDelegacionController.createClienteDelegacion()
		///			// Crea los atributos necesarios para añadir en BD
		///			clienteDelegacionController.writeClienteDelegacionInternal(clienteDelegacion);
		///		</code>		
		/// </example>
		/// <param name="clienteDelegacion">objeto</param>
		private void writeClienteDelegacionInternal(ClienteDelegacion clienteDelegacion)
		{
			try
			{
				VelvoRia.Persistence.Terceros.TeCliDelDataBase teCliDelDataBase =
					objectToObjectDataBase(clienteDelegacion);
				teCliDelDataBase.write();
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				// Same rule as the public write, but with no transaction handling here: the caller
				// owns begin, commit and rollback.
				ActionOnCatch action = (e.PropagateToUI) ? ActionOnCatch.None : ActionOnCatch.Disconnect;
				if (e.PropagateToUI)
				{
					clienteDelegacion.AddExternalError("CodDelegacion", e.Message);
				}
				throw new OrathorException(e.Message, e, action);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

		/// <summary>
		/// Elimina clienteDelegacion en BD.
		/// </summary>
		/// <example>
		///		<code>
		///			ClienteDelegacionController clienteDelegacionController = new ClienteDelegacionController();		
		///			ClienteDelegacion clienteDelegacionSearch = 
		///				clienteDelegacionController.readClienteDelegacion(clienteDelegacionKey);
		///			clienteDelegacionController.deleteClienteDelegacionInternal(
		///				clienteDelegacionToDelete.Domicilio, 
		///				clienteDelegacionToDelete.CodCliente, 
		///				clienteDelegacionToDelete.CodDelegacion);
		///		</code>		
		/// </example>
		/// <param name="codigo">código de cliente</param>
		/// <param name="empresaDeleg">empresa de la delegación</param>
		/// <param name="codDelegacion">código que identifica la delegación</param>
		private void deleteClienteDelegacionInternal(int codigo, string empresaDeleg, int codDelegacion)
		{
			try
			{
				VelvoRia.Persistence.Terceros.TeCliDelDataBase teCliDelDataBase = new VelvoRia.Persistence.Terceros.TeCliDelDataBase(dataBaseAccess);
				teCliDelDataBase.setcltCod(codigo);
				teCliDelDataBase.setclEmDel(empresaDeleg);
				teCliDelDataBase.setclCoDel(codDelegacion);
				teCliDelDataBase.delete();
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				// No field error is added here; deleteClienteDelegacion adds it when the action
				// comes back as None.
				ActionOnCatch action = (e.PropagateToUI) ? ActionOnCatch.None : ActionOnCatch.Disconnect;
				throw new OrathorException(e.Message, e, action);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}
		/// <summary>
		/// Elimina clienteDelegacion en BD.
		/// </summary>
		/// <example>
		///		<code>
		///			ClienteDelegacionController clienteDelegacionController = new ClienteDelegacionController();		
		///			// O bien operación a nivel de objeto
		///			ClienteDelegacion clienteDelegacionSearch =
		///				clienteDelegacionController.readClienteDelegacion(clienteDelegacionToDelete.Domicilio,
		///				clienteDelegacionToDelete.CodCliente,
		///				clienteDelegacionToDelete.CodDelegacion);
		///			if (clienteDelegacion!= null)
		///			{
		///				clienteDelegacionController.deleteClienteDelegacion(clienteDelegacionSearch);
		///			}
		///			
		///		</code>
		/// </example>
		/// <param name="clienteDelegacion"></param>
		public void deleteClienteDelegacion(ClienteDelegacion clienteDelegacion)
		{
			try
			{
				// A failure inside deleteClienteDelegacionInternal reaches the catch below as an
				// OrathorException, and that catch rolls back the transaction begun here.
				getInstance().beginTransaction();
				deleteClienteDelegacionInternal(clienteDelegacion.Codigo,
					clienteDelegacion.Empresa, clienteDelegacion.CodDelegacion);
				getInstance().commitTransaction();
				// setDeleted runs only after a successful commit, so a failed delete leaves the
				// object's state untouched.
				clienteDelegacion.setDeleted();
			}
			catch (OrathorException e)
			{
				getInstance().rollbackTransaction();
				// Only errors the UI may show (Action None) are attached to CodDelegacion; the
				// exception is rethrown either way.
				if (e.Action == ActionOnCatch.None)
				{
					clienteDelegacion.AddExternalError("CodDelegacion", e.Message);
				}
				// Rethrowing with "throw e" resets the stack trace to this line.
				throw e;
			}
		}
		/// <summary>
		/// Bloquea de forma lógica clienteDelegacion en BD.
		/// A la vez crea la primera transacción para poder mantener el bloqueo.
		/// Anteriormente debe existir una transacción tipo write o read para solucionar
		/// el problema interbloqueo cuando el evento OCIPool.LogoffEvent se dispara como consecuencia
		/// del bloqueo.
		/// </summary>
		/// <example>		
		///		<code> 
		///			ClienteDelegacionController clienteDelegacionController = new ClienteDelegacionController();
		///			ClienteDelegacion clienteDelegacionKey = clienteDelegacionController.createClienteDelegacion()
		///			clienteDelegacionKey.Codigo = codigoClienteDelegacionKey;
		///			clienteDelegacionKey.CodDelegacion = codigoClienteDelegacionKey;
		///			try
		///			{
		///				clienteDelegacionController.lockClienteDelegacion(clienteDelegacionKey, true);
		///			}
		///			catch (OrathorException ex)
		///			{
		///				Console.WriteLine(ex.Message + " " + ex.InnerException.Message);
		///			}
		///		</code>
		/// </example>
		/// <param name="clienteDelegacion"> </param>
		/// <param name="bUpdate">Indica si la transacción del lock es tipo update</param>
		/// <returns>
		/// OK, si se ha obtenido el bloqueo.
		/// DATOSMODIFICADOS, si no se obtiene el bloqueo y el objeto sigue existiendo en la BD.
		/// DELETED, si el objeto está borrado en la BD.
		/// </returns>
		/// <exception cref="VelvoRia.Core.OrathorException">
		/// En cualquier otro caso de error se lanzará una OrathorException
		/// </exception>
		public LockingResult lockClienteDelegacion(ClienteDelegacion clienteDelegacion, bool bUpdate)
		{
			// The LOCKED default is always overwritten before return: OK, DELETED or
			// DATOSMODIFICADOS.
			LockingResult result = LockingResult.LOCKED;
			try
			{
				getInstance().beginTransaction();
				VelvoRia.Persistence.Terceros.TeCliDelDataBase teCliDelDataBase =
					objectToObjectDataBase(clienteDelegacion);
				// Lock() returning false rolls back the lock's transaction first, then an
				// existence check separates a deleted row (DELETED) from one that is still there
				// (DATOSMODIFICADOS).
				if (!teCliDelDataBase.Lock()) // lock lanza una PersistenceException
				{
					getInstance().rollbackTransaction();
					if (!existsClienteDelegacion(clienteDelegacion.Codigo, clienteDelegacion.Empresa, clienteDelegacion.CodDelegacion))
					{
						result = LockingResult.DELETED;
					}
					else
					{
						result = LockingResult.DATOSMODIFICADOS;
					}
				}
				else
				{
					// On success the transaction begun above is left open so the lock holds; the
					// caller must later commit or roll it back.
					result = LockingResult.OK;
				}
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
			catch (OrathorException e)
			{
				getInstance().rollbackTransaction();
				// ORA-00054 in the message means the row is already locked by another session, so
				// it is reported as DATOSMODIFICADOS instead of thrown; any other OrathorException
				// is rethrown wrapped.
				if (!e.Message.Contains("ORA-00054"))
				{
					throw new OrathorException(e.Message, e);
				}
				result = LockingResult.DATOSMODIFICADOS;
			}
			catch (System.Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
			return result;
		}

		/// <summary>
		/// Returns at most "rows" branch assignments whose description matches searchText.
		/// </summary>
		public BusinessContainer<ClienteDelegacion> readClienteDelegacion(string searchText, int rows)
		{
			try
			{
				VelvoRia.Persistence.Terceros.TeCliDelDataBaseContainer teCliDelDataBaseContainer =
					new VelvoRia.Persistence.Terceros.TeCliDelDataBaseContainer(dataBaseAccess);
				teCliDelDataBaseContainer.readByDesc(searchText, rows);
				BusinessContainer<ClienteDelegacion> clientesDelegacionesContainer =
				new BusinessContainer<ClienteDelegacion>();
				foreach (VelvoRia.Persistence.Terceros.TeCliDelDataBase teCliDelDataBase in teCliDelDataBaseContainer)
				{
					clientesDelegacionesContainer.Add(objectDataBaseToObject(teCliDelDataBase));
				}
				return clientesDelegacionesContainer;
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

		/// <summary>
		/// Devuelve todas los registos asociados a una cliente
		/// </summary>
		/// <example>
		///		<code>
		///			ClienteDelegacionController clienteDelegacionController = new ClienteDelegacionController();		
		///			BusinessContainer<![CDATA[<]]>ClienteDelegacion> clienteDelegacionesContainer =
		///				clienteDelegacionController.readDelegacionesByCliente(codCliente);
		///			if (clienteDelegacionesContainer.Count > 0)
		///			{
		///				foreach(ClienteDelegacion clienteDelegacion in clienteDelegacionesContainer)
		///				{
		///					Console.WriteLine(clienteDelegacion.DescDelegacion);
		///				}
		///			}
		///		</code>
		/// </example>
		/// <param name="codCliente">Codigo de cliente</param>
		/// <returns>
		/// Coleccion de clienteDelegacion que cumplen el filtro.
		/// </returns>
		/// <exception cref="VelvoRia.Core.OrathorException">
		/// Cualquier otro error se envollera en una  OrathorException.
		/// </exception>
		public BusinessContainer<ClienteDelegacion> readDelegacionesByCliente(int codCliente)
		{
			// Returns an empty container when the customer has no branch assignments.
			try
			{
				VelvoRia.Persistence.Terceros.TeCliDelDataBaseContainer teCliDelDataBaseContainer =
					new VelvoRia.Persistence.Terceros.TeCliDelDataBaseContainer(dataBaseAccess);
				teCliDelDataBaseContainer.readByCliente(codCliente);
				BusinessContainer<ClienteDelegacion> clienteDelegacionesContainer = new BusinessContainer<ClienteDelegacion>();
				foreach (VelvoRia.Persistence.Terceros.TeCliDelDataBase teCliDelDataBase in teCliDelDataBaseContainer)
				{
					clienteDelegacionesContainer.Add(objectDataBaseToObject(teCliDelDataBase));
				}
				return clienteDelegacionesContainer;
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

		#endregion

		#region "Rellena Objeto JC/BD"

		/// <summary>
		/// Crea un objeto ClienteDelegacion con los datos de una tupla leida de la BD.
		/// </summary>
		/// <param name="teCliDelDataBase">la tupla leida de BD.</param>
		private ClienteDelegacion objectDataBaseToObject(VelvoRia.Persistence.Terceros.TeCliDelDataBase teCliDelDataBase)
		{
			// Each row converted triggers a readDelegacion lookup, so large lists cost one extra
			// query per row.
			ClienteDelegacion clienteDelegacion = new ClienteDelegacion();
			clienteDelegacion.Codigo = teCliDelDataBase.getcltCod();
			clienteDelegacion.Empresa = teCliDelDataBase.getclEmDel();
			clienteDelegacion.CodDelegacion = teCliDelDataBase.getclCoDel();
			VelvoRia.Core.Comunes.Delegacion delegacion = getInstance().readDelegacion(teCliDelDataBase.getclEmDel(), teCliDelDataBase.getclCoDel());
			// If the branch is not found, DescDelegacion stays unset; the assignment is still
			// returned.
			if (delegacion != null)
			{
				clienteDelegacion.DescDelegacion = delegacion.Descripcion;
			}

			clienteDelegacion.PersistenceState = PersistenceStateEnum.Unchanged;
			return clienteDelegacion;
		}

		/// <summary>
		/// Crea un objeto de persistencia que encapsula un objeto ClienteDelegacion
		/// </summary>
		/// <param name="clienteDelegacion">objeto del que se obtend el objeto de persistencia.</param>
		private VelvoRia.Persistence.Terceros.TeCliDelDataBase objectToObjectDataBase(ClienteDelegacion clienteDelegacion)
		{
			// Only key columns are set, so the same row serves for update, write and Lock.
			VelvoRia.Persistence.Terceros.TeCliDelDataBase teCliDelDataBase = new VelvoRia.Persistence.Terceros.TeCliDelDataBase(dataBaseAccess);
			teCliDelDataBase.setcltCod(clienteDelegacion.Codigo);
			teCliDelDataBase.setclEmDel(clienteDelegacion.Empresa);
			teCliDelDataBase.setclCoDel(clienteDelegacion.CodDelegacion);
			return teCliDelDataBase;
		}

		#endregion

		#endregion



		#region CLIENTEREPRESENTANTE

		#region "Crear, existe y leer objeto"

		public ClienteRepresentante createClienteRepresentante()
		{
			return new ClienteRepresentante();
		}

		/// <summary>
		/// comprueba si existe clienteRepresentante en BD dado su objeto clave en ese momento
		/// en dataBaseAccess. Y objectDataBaseToObject.
		/// </summary>
		/// <param name="codigo">código de cliente</param>
		/// <param name="empresa">empresa del representante</param>
		/// <param name="codRepres">código que identifica al representante</param>
		/// <returns>true/false</returns>
		public bool existsClienteRepresentante(int codigo, string empresa, int codRepres)
		{
			try
			{
				VelvoRia.Persistence.Terceros.TeCliRepDataBase teCliRepDataBase =
					new VelvoRia.Persistence.Terceros.TeCliRepDataBase(dataBaseAccess);
				teCliRepDataBase.setcltCod(codigo);
				teCliRepDataBase.setclEmRep(empresa);
				teCliRepDataBase.setclCoRep(codRepres);
				return teCliRepDataBase.exists();
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

		/// <summary>
		/// lee clienteRepresentante de BD dado su objeto clave en ese momento
		/// y devuelve su ClienteRepresentante asociado.
		/// </summary>
		/// <example>
		///		<code>
		///			ClienteRepresentanteController clienteRepresentanteController = new ClienteRepresentanteController();		
		///			ClienteRepresentante clienteRepresentanteSearch = 
		///				clienteRepresentanteController.readClienteRepresentante(clienteRepresentanteKey);
		///		</code>
		/// </example>
		/// <param name="codigo">código de cliente</param>
		/// <param name="empresa">empresa del representante</param>
		/// <param name="codRepres">código que identifica al representante</param>
		/// <returns>el clienteRepresentante o null si no existe</returns> 
		public ClienteRepresentante readClienteRepresentante(int codigo, string empresa, int codRepres)
		{
			try
			{
				VelvoRia.Persistence.Terceros.TeCliRepDataBase teCliRepDataBase =
					new VelvoRia.Persistence.Terceros.TeCliRepDataBase(dataBaseAccess);
				teCliRepDataBase.setcltCod(codigo);
				teCliRepDataBase.setclEmRep(empresa);
				teCliRepDataBase.setclCoRep(codRepres);
				// A missing row returns null.
				if (!teCliRepDataBase.read())
				{
					return null;
				}
				ClienteRepresentante clienteRepresentante_empty =
					objectDataBaseToObject(teCliRepDataBase);
				return clienteRepresentante_empty;
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

		#endregion

		#region "Añadir, actualizar, eliminar y bloquear"

		public bool isValidClienteRepresentante(ClienteRepresentante clienteRepresentante)
		{
			bool isValid = true;
			// A blank Empresa skips the company check; a null Empresa throws on Trim.
			if (clienteRepresentante.Empresa.Trim() != string.Empty)
			{
				if (!getInstance().existsEmpresaOrathor(clienteRepresentante.Empresa))
				{
					clienteRepresentante.AddExternalError("Empresa", "Código de empresa no existe");
					isValid = false;
				}
			}
			// CodRepres 0 skips the existence check; otherwise the representative must exist for
			// this Empresa.
			if (clienteRepresentante.CodRepres != 0)
			{
				if (!getInstance().existsRepresentante(clienteRepresentante.Empresa, clienteRepresentante.CodRepres))
				{
					clienteRepresentante.AddExternalError("CodRepres", "Código de representante no existe");
					isValid = false;
				}
			}
			return isValid && clienteRepresentante.IsValid();
		}
		/// <summary>
		/// Valida y actualiza clienteRepresentante de BD dando de alta en BD 
		/// a los objetos hijos que esten flageados como añadidos, modificados o borrados.
		/// </summary>
		/// <example>
		///		<code>
		///			ClienteRepresentanteController clienteRepresentanteController = new ClienteRepresentanteController();		
		///			ClienteRepresentante clienteRepresentante = 
		///				clienteRepresentanteController.createClienteRepresentante()
		///			clienteRepresentante.Codigo = 4;
		///			clienteRepresentante.CodRepres = 20;
		///			clienteRepresentanteController.writeClienteRepresentante(clienteRepresentante);
		///		</code>
		/// </example>
		/// <param name="clienteRepresentante">objeto clave</param>
		public void updateClienteRepresentante(ClienteRepresentante clienteRepresentante)
		{
			if (isValidClienteRepresentante(clienteRepresentante))
			{
				try
				{
					getInstance().beginTransaction();
					VelvoRia.Persistence.Terceros.TeCliRepDataBase teCliRepDataBase =
						objectToObjectDataBase(clienteRepresentante);
					teCliRepDataBase.update();
					getInstance().commitTransaction();
					clienteRepresentante.PersistenceState = PersistenceStateEnum.Unchanged;
				}
				catch (VelvoRia.Persistence.PersistenceException e)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
				catch (System.Exception e)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			}
		}
		/// <summary>
		/// modifica clienteRepresentante en BD
		/// </summary>
		/// <example>
		///		<code>
		///			ClienteRepresentanteController clienteRepresentanteController = new ClienteRepresentanteController();		
		///			ClienteRepresentante clienteRepresentante_modiff = 
		///				clienteRepresentanteController.readClienteRepresentante(clienteRepresentanteKey);
		///			if (clienteRepresentante_modiff != null)
		///			{
		///				clienteRepresentante_modiff.PropiedadModificada = nuevoValor;
		///				clienteRepresentanteController.updateClienteRepresentanteInternal(clienteRepresentante_modiff);
		///			}
		///		</code>
		/// </example>
		/// <param name="clienteRepresentante">objeto</param>
		private void updateClienteRepresentanteInternal(ClienteRepresentante clienteRepresentante)
		{
			try
			{
				VelvoRia.Persistence.Terceros.TeCliRepDataBase teCliRepDataBase =
					objectToObjectDataBase(clienteRepresentante);
				teCliRepDataBase.update();
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}
		/// <summary>
		/// Valida y añade clienteRepresentante a BD
		/// </summary>
		/// <example>
		///		<code>
		///			ClienteRepresentanteController clienteRepresentanteController = new ClienteRepresentanteController();		
		///			ClienteRepresentante clienteRepresentante = 
		///				clienteRepresentanteController.createClienteRepresentante()
		///			// Crea los atributos necesarios para añadir en BD
		///			clienteRepresentanteController.writeClienteRepresentante(clienteRepresentante);
		///		</code>		
		/// </example>
		/// <param name="clienteRepresentante">objeto</param>
		public void writeClienteRepresentante(ClienteRepresentante clienteRepresentante)
		{
			if (isValidClienteRepresentante(clienteRepresentante))
			{
				try
				{
					getInstance().beginTransaction();
					VelvoRia.Persistence.Terceros.TeCliRepDataBase teCliRepDataBase =
						objectToObjectDataBase(clienteRepresentante);
					teCliRepDataBase.write();
					getInstance().commitTransaction();
					clienteRepresentante.PersistenceState = PersistenceStateEnum.Unchanged;
				}
				catch (VelvoRia.Persistence.PersistenceException e)
				{
					getInstance().rollbackTransaction();
					// A PersistenceException marked PropagateToUI is attached to CodRepres and
					// keeps the session; any other one signals Disconnect.
					ActionOnCatch action = (e.PropagateToUI) ? ActionOnCatch.None : ActionOnCatch.Disconnect;
					if (e.PropagateToUI)
					{
						clienteRepresentante.AddExternalError("CodRepres", e.Message);
					}
					throw new OrathorException(e.Message, e, action);
				}
				catch (System.Exception e)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			}
		}

		/// <summary>
		/// añade clienteRepresentante a BD.
		/// </summary>
		/// <example>
		///		<code>
		///			ClienteRepresentanteController clienteRepresentanteController = new ClienteRepresentanteController();		
		///			ClienteRepresentante clienteRepresentante = 
		///				clienteRepresentanteController.createClienteRepresentante()
		///			// Crea los atributos necesarios para añadir en BD
		///			clienteRepresentanteController.writeClienteRepresentanteInternal(clienteRepresentante);
		///		</code>		
		/// </example>
		/// <param name="clienteRepresentante">objeto</param>
		private void writeClienteRepresentanteInternal(ClienteRepresentante clienteRepresentante)
		{
			try
			{
				VelvoRia.Persistence.Terceros.TeCliRepDataBase teCliRepDataBase =
					objectToObjectDataBase(clienteRepresentante);
				teCliRepDataBase.write();
			}
			catch (VelvoRia.Persistence.PersistenceException e)
			{
				// No transaction here; the caller begins it and rolls it back if this throws.
				ActionOnCatch action = (e.PropagateToUI) ? ActionOnCatch.None : ActionOnCatch.Disconnect;
				if (e.PropagateToUI)
				{
					clienteRepresentante.AddExternalError("CodRepres", e.Message);
				}
				throw new OrathorException(e.Message, e, action);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

		#endregion
		#endregion
	}
}
