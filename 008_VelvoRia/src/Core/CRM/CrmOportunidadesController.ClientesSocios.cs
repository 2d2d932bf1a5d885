/*
 * Maps opportunity records and their client, partner and note rows between persistence objects and
 * business objects, and runs the reads, writes, updates and deletes for them. Read methods fill a
 * persistence container and convert each row with an objectDataBaseToObject overload, which is
 * picked by parameter type. Most of them then add display fields from related accounts, users,
 * currencies and states through getInstance() or other controller methods. Saves go the other way
 * through objectToObjectDataBase and only run when the business object's IsValid() returns true.
 * Reads and saves rewrap failures as OrathorException, and saves call rollbackTransaction() first;
 * deletes do neither.
 */
using System;
using System.Collections;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.Util;
using VelvoRia.Core;
using VelvoRia.Persistence;
using VelvoRia.Persistence.CRM;

namespace VelvoRia.Core.CRM
{
	///<summary>
	/// Controller implementa la comunicación con la capa de persistencia
	/// para un conjunto de entidades del dominio
	///</summary>
	partial class CrmOportunidadesController:BaseController
	{
		/// Fin Generación Métodos para CrmDocumentosVersiones

		/// Métodos Generación para CrmOportunidades
		///<summary>
		/// Lee los CrmOportunidades asociadas a una CrmOportunidad
		///</summary>
		public BusinessContainer<CrmOportunidades> readCrmOportunidadesAsociadas(long idOportunidad, long idOportunidadAsociada)
		{
			// The PersistenceException catch comes before the general Exception catch. Both keep
			// the original as the inner exception, so every failure surfaces as OrathorException,
			// including failures from the per-row lookups in readExternalAttributes.
			try
			{
				CrmOportunidadesDataBaseContainer container=new CrmOportunidadesDataBaseContainer(dataBaseAccess);
				// Both ids go to the container query unchanged. An empty result still returns a
				// non-null, empty BusinessContainer.
				container.readCrmOportunidadesAsociadas(idOportunidad,idOportunidadAsociada);
				BusinessContainer<CrmOportunidades> returnValue = new BusinessContainer<CrmOportunidades>();
				// The enumerator is the non-generic IEnumerator, so each Current is an object and
				// must be cast to the row type.
				IEnumerator dataBaseIt = container.GetEnumerator();		
				while(dataBaseIt.MoveNext())
				{
					CrmOportunidadesDataBase crmOportunidadesDataBase=(CrmOportunidadesDataBase)dataBaseIt.Current;
					CrmOportunidades crmOportunidades = objectDataBaseToObject(crmOportunidadesDataBase);
					// TipoRelacion comes from the argument, not from the row, so every row in one
					// call gets the same value. With idOportunidadAsociada 7 all rows get "HER";
					// with 0 or any negative value they all get "HIJ".
					if (idOportunidadAsociada>0) crmOportunidades.TipoRelacion="HER"; else crmOportunidades.TipoRelacion="HIJ";
					// Enrichment runs once per row and makes its own reads: user, principal
					// client, account, currency and state. A 10-row result can therefore cost up
					// to 50 extra lookups on top of the container read.
					readExternalAttributes(crmOportunidades);
					returnValue.Add(crmOportunidades);
				}
				return returnValue;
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

		///<summary>
		/// Construye un objeto de negocio (CrmOportunidades) a partir de un objeto de persistencia (CrmOportunidadesDataBase)
		///</summary>
		private CrmOportunidades objectDataBaseToObject(CrmOportunidadesDataBase crmOportunidadesDataBase)
		{
			// Copies each column getter into the matching property. The class ids, subclass ids
			// and account type become strings, and the two S/N columns become booleans. Display
			// fields such as Cuenta or Estado_Nombre are left for readExternalAttributes.
			CrmOportunidades crmOportunidades = new CrmOportunidades();
		crmOportunidades.IdOportunidad=crmOportunidadesDataBase.getIDOPORTUNIDAD();
		crmOportunidades.IdOportunidadVersion=crmOportunidadesDataBase.getIDOPORTUNIDADVERSION();
		crmOportunidades.IdOportunidadAsociada=crmOportunidadesDataBase.getIDOPORTUNIDADASOCIADA();
		crmOportunidades.Nombre=crmOportunidadesDataBase.getNOMBRE();
		crmOportunidades.FechaCreacion=crmOportunidadesDataBase.getFECHACREACION();
		crmOportunidades.FechaEntrega=crmOportunidadesDataBase.getFECHAENTREGA();
		crmOportunidades.FechaEstimadaCierre=crmOportunidadesDataBase.getFECHAESTIMADACIERRE();
		crmOportunidades.ImporteOferta=crmOportunidadesDataBase.getIMPORTEOFERTA();
		crmOportunidades.IdMonedaOferta=crmOportunidadesDataBase.getIDMONEDAOFERTA();
		crmOportunidades.CostoReferencia=crmOportunidadesDataBase.getCOSTOREFERENCIA();
		crmOportunidades.CalculoBaja=crmOportunidadesDataBase.getCALCULOBAJA();
		crmOportunidades.Probabilidad=crmOportunidadesDataBase.getPROBABILIDAD();
		// Estado takes the IDOPORTUNIDADESTADO column, and readExternalAttributes later uses it as
		// the key for readCrmOportunidadesEstados.
		crmOportunidades.Estado=crmOportunidadesDataBase.getIDOPORTUNIDADESTADO();
		crmOportunidades.Clasificacion=crmOportunidadesDataBase.getCLASIFICACION();
		crmOportunidades.Responsable=crmOportunidadesDataBase.getRESPONSABLE();
		crmOportunidades.Descripcion=crmOportunidadesDataBase.getDESCRIPCION();
		crmOportunidades.Referencia1=crmOportunidadesDataBase.getREFERENCIA1();
		crmOportunidades.Referencia2=crmOportunidadesDataBase.getREFERENCIA2();
		crmOportunidades.Referencia3=crmOportunidadesDataBase.getREFERENCIA3();
		crmOportunidades.Referencia4=crmOportunidadesDataBase.getREFERENCIA4();
		crmOportunidades.Producto=crmOportunidadesDataBase.getPRODUCTO();
		// ToString turns the numeric id into text, so a stored 0 arrives as "0" and not as an
		// empty string. objectToObjectDataBase parses "0" back to 0, so the value round-trips.
		crmOportunidades.IdOportunidadClase1=crmOportunidadesDataBase.getIDOPORTUNIDADCLASE1().ToString();
		crmOportunidades.IdOportunidadClase1Sub=crmOportunidadesDataBase.getIDOPORTUNIDADCLASE1SUB().ToString();
		crmOportunidades.IdOportunidadClase2=crmOportunidadesDataBase.getIDOPORTUNIDADCLASE2().ToString();
		crmOportunidades.IdOportunidadClase2Sub=crmOportunidadesDataBase.getIDOPORTUNIDADCLASE2SUB().ToString();
		crmOportunidades.IdOportunidadClase3=crmOportunidadesDataBase.getIDOPORTUNIDADCLASE3().ToString();
		crmOportunidades.IdOportunidadClase3Sub=crmOportunidadesDataBase.getIDOPORTUNIDADCLASE3SUB().ToString();
		crmOportunidades.IdOportunidadClase4=crmOportunidadesDataBase.getIDOPORTUNIDADCLASE4().ToString();
		crmOportunidades.IdOportunidadClase4Sub=crmOportunidadesDataBase.getIDOPORTUNIDADCLASE4SUB().ToString();
		crmOportunidades.IdOportunidadClase5=crmOportunidadesDataBase.getIDOPORTUNIDADCLASE5().ToString();
		crmOportunidades.IdOportunidadClase5Sub=crmOportunidadesDataBase.getIDOPORTUNIDADCLASE5SUB().ToString();
		crmOportunidades.IdOrigenDato=crmOportunidadesDataBase.getIDORIGENDATO();
		crmOportunidades.Asignada=crmOportunidadesDataBase.getASIGNADA();
		crmOportunidades.Usuario=crmOportunidadesDataBase.getUSUARIO();
		// Activo is only assigned when the column is not null; on null it keeps whatever the new
		// object already holds. Only an exact "S" gives true, so "s" or "N" both give false.
		if (crmOportunidadesDataBase.getACTIVO()!=null)
			crmOportunidades.Activo=crmOportunidadesDataBase.getACTIVO().Equals("S")?true:false;
		// The same null guard and exact "S" test apply to IdOportunidadVersionActiva, which is
		// stored as an S/N flag and read as a boolean.
		if (crmOportunidadesDataBase.getIDOPORTUNIDADVERSIONACTIVA()!=null)
			crmOportunidades.IdOportunidadVersionActiva=crmOportunidadesDataBase.getIDOPORTUNIDADVERSIONACTIVA().Equals("S")?true:false;
		crmOportunidades.FechaAlta=crmOportunidadesDataBase.getFECHAALTA();
		// The account type is read through getCUENTATIPO here, while objectToObjectDataBase writes
		// it back through setIDCUENTATIPO.
		crmOportunidades.IdCuentaTipo=crmOportunidadesDataBase.getCUENTATIPO().ToString();
			// Marks the new object Retrieved before returning it; readExternalAttributes sets the
			// same state again at its end.
			crmOportunidades.PersistenceState = PersistenceStateEnum.Retrieved;
			return crmOportunidades;
		}

		///<summary>
		/// Construye un objeto de persistencia (CrmOportunidadesDataBase) a partir de un objeto de negocio (CrmOportunidades)
		///</summary>
		private CrmOportunidadesDataBase objectToObjectDataBase(CrmOportunidades crmOportunidades)
		{
			// Builds a fresh persistence object on this controller's dataBaseAccess and copies
			// properties back column by column. Derived fields such as TipoRelacion, Cuenta or the
			// _NombreCompuesto names have no setter call here, so they are never stored.
			CrmOportunidadesDataBase crmOportunidadesDataBase = new CrmOportunidadesDataBase(this.dataBaseAccess);
		crmOportunidadesDataBase.setIDOPORTUNIDAD(crmOportunidades.IdOportunidad);
		crmOportunidadesDataBase.setIDOPORTUNIDADVERSION(crmOportunidades.IdOportunidadVersion);
		crmOportunidadesDataBase.setIDOPORTUNIDADASOCIADA(crmOportunidades.IdOportunidadAsociada);
		crmOportunidadesDataBase.setNOMBRE(crmOportunidades.Nombre);
		crmOportunidadesDataBase.setFECHACREACION(crmOportunidades.FechaCreacion);
		crmOportunidadesDataBase.setFECHAENTREGA(crmOportunidades.FechaEntrega);
		crmOportunidadesDataBase.setFECHAESTIMADACIERRE(crmOportunidades.FechaEstimadaCierre);
		crmOportunidadesDataBase.setIMPORTEOFERTA(crmOportunidades.ImporteOferta);
		crmOportunidadesDataBase.setIDMONEDAOFERTA(crmOportunidades.IdMonedaOferta);
		crmOportunidadesDataBase.setCOSTOREFERENCIA(crmOportunidades.CostoReferencia);
		crmOportunidadesDataBase.setCALCULOBAJA(crmOportunidades.CalculoBaja);
		crmOportunidadesDataBase.setPROBABILIDAD(crmOportunidades.Probabilidad);
		crmOportunidadesDataBase.setIDOPORTUNIDADESTADO(crmOportunidades.Estado);
		crmOportunidadesDataBase.setCLASIFICACION(crmOportunidades.Clasificacion);
		crmOportunidadesDataBase.setRESPONSABLE(crmOportunidades.Responsable);
		crmOportunidadesDataBase.setDESCRIPCION(crmOportunidades.Descripcion);
		crmOportunidadesDataBase.setREFERENCIA1(crmOportunidades.Referencia1);
		crmOportunidadesDataBase.setREFERENCIA2(crmOportunidades.Referencia2);
		crmOportunidadesDataBase.setREFERENCIA3(crmOportunidades.Referencia3);
		crmOportunidadesDataBase.setREFERENCIA4(crmOportunidades.Referencia4);
		crmOportunidadesDataBase.setPRODUCTO(crmOportunidades.Producto);
		// Each class id string becomes a long: an empty string maps to 0, and anything else goes
		// through long.Parse. For example, "15" gives 15, but "abc" throws FormatException, and a
		// null string throws NullReferenceException at the Equals call.
		long idOportunidadClase1=crmOportunidades.IdOportunidadClase1.Equals(String.Empty)?0:long.Parse(crmOportunidades.IdOportunidadClase1);
		crmOportunidadesDataBase.setIDOPORTUNIDADCLASE1(idOportunidadClase1);
		long idOportunidadClase2=crmOportunidades.IdOportunidadClase2.Equals(String.Empty)?0:long.Parse(crmOportunidades.IdOportunidadClase2);
		crmOportunidadesDataBase.setIDOPORTUNIDADCLASE2(idOportunidadClase2);
		long idOportunidadClase3=crmOportunidades.IdOportunidadClase3.Equals(String.Empty)?0:long.Parse(crmOportunidades.IdOportunidadClase3);
		crmOportunidadesDataBase.setIDOPORTUNIDADCLASE3(idOportunidadClase3);
		long idOportunidadClase4=crmOportunidades.IdOportunidadClase4.Equals(String.Empty)?0:long.Parse(crmOportunidades.IdOportunidadClase4);
		crmOportunidadesDataBase.setIDOPORTUNIDADCLASE4(idOportunidadClase4);
		long idOportunidadClase5=crmOportunidades.IdOportunidadClase5.Equals(String.Empty)?0:long.Parse(crmOportunidades.IdOportunidadClase5);
		crmOportunidadesDataBase.setIDOPORTUNIDADCLASE5(idOportunidadClase5);
		// The five subclass ids follow the same rule: empty gives 0, anything else is parsed with
		// long.Parse.
		long idOportunidadClase1Sub=crmOportunidades.IdOportunidadClase1Sub.Equals(String.Empty)?0:long.Parse(crmOportunidades.IdOportunidadClase1Sub);
		crmOportunidadesDataBase.setIDOPORTUNIDADCLASE1SUB(idOportunidadClase1Sub);
		long idOportunidadClase2Sub=crmOportunidades.IdOportunidadClase2Sub.Equals(String.Empty)?0:long.Parse(crmOportunidades.IdOportunidadClase2Sub);
		crmOportunidadesDataBase.setIDOPORTUNIDADCLASE2SUB(idOportunidadClase2Sub);
		long idOportunidadClase3Sub=crmOportunidades.IdOportunidadClase3Sub.Equals(String.Empty)?0:long.Parse(crmOportunidades.IdOportunidadClase3Sub);
		crmOportunidadesDataBase.setIDOPORTUNIDADCLASE3SUB(idOportunidadClase3Sub);
		long idOportunidadClase4Sub=crmOportunidades.IdOportunidadClase4Sub.Equals(String.Empty)?0:long.Parse(crmOportunidades.IdOportunidadClase4Sub);
		crmOportunidadesDataBase.setIDOPORTUNIDADCLASE4SUB(idOportunidadClase4Sub);
		long idOportunidadClase5Sub=crmOportunidades.IdOportunidadClase5Sub.Equals(String.Empty)?0:long.Parse(crmOportunidades.IdOportunidadClase5Sub);
		crmOportunidadesDataBase.setIDOPORTUNIDADCLASE5SUB(idOportunidadClase5Sub);
		crmOportunidadesDataBase.setIDORIGENDATO(crmOportunidades.IdOrigenDato);
		crmOportunidadesDataBase.setASIGNADA(crmOportunidades.Asignada);
		crmOportunidadesDataBase.setUSUARIO(crmOportunidades.Usuario);
		// Booleans always go out as "S" or "N", the same letters the read mapping tests for.
		crmOportunidadesDataBase.setACTIVO((crmOportunidades.Activo)?"S":"N");
		crmOportunidadesDataBase.setIDOPORTUNIDADVERSIONACTIVA((crmOportunidades.IdOportunidadVersionActiva)?"S":"N");
		crmOportunidadesDataBase.setFECHAALTA(crmOportunidades.FechaAlta);
		// The account type string is converted with the same rule, so an empty value is stored as
		// 0.
		long idCuentaTipo=crmOportunidades.IdCuentaTipo.Equals(String.Empty)?0:long.Parse(crmOportunidades.IdCuentaTipo);
		crmOportunidadesDataBase.setIDCUENTATIPO(idCuentaTipo);
					return crmOportunidadesDataBase;
		}
		///<summary>
		/// Carga los atributos externos (no incluidos en CrmOportunidades)
		///</summary>
		private void readExternalAttributes(CrmOportunidades oportunidad)
		{
			// If the user lookup finds a match, Usuario is replaced by that user's Nombre. If it
			// returns null, the stored value stays, so after this method Usuario can hold either
			// form.
			Usuario usuario=getInstance().readUsuarioBCtl(oportunidad.Usuario);
			if (usuario!=null) oportunidad.Usuario=usuario.Nombre;

			//Cuenta principal
			CrmOportunidadesClientes objeto=readCrmOportunidadesClientesPrincipal(oportunidad.IdOportunidad, oportunidad.IdOportunidadVersion);
			// The principal client row is looked up by opportunity and version. When none exists,
			// readCrmOportunidadesClientesPrincipal returns null and every account field below
			// stays unset.
			if (objeto!=null) 
			{
				// The client's IdCuenta is converted with Convert.ToInt64 before the full account
				// read. The client and partner enrichment further down pass IdCuenta to
				// readCrmCuentasBase instead.
				CrmCuentas cuenta=getInstance().readCrmCuentas(Convert.ToInt64(objeto.IdCuenta));
				if (cuenta!=null) 
				{
					// Besides the whole account object, six fields are copied flat onto the
					// opportunity: code, code-and-name, country, province, billing town and
					// billing postal code.
					oportunidad.Cuenta=cuenta;
					oportunidad.Cliente_IdCuenta=cuenta.Codigo;
					oportunidad.Cliente_DescCuenta=cuenta.Nombre_CodigoNombre;
					oportunidad.PaisCuentaPrincipal=cuenta.Pais_CodigoPais;
					oportunidad.ProvinciaCuentaPrincipal=cuenta.Provincia_CodigoProvincia;
					oportunidad.PoblacionCuentaPrincipal=cuenta.FacturaPoblacion;
					oportunidad.CodigoPostalCuentaPrincipal=cuenta.FacturaCodigoPostalReal;
				}
			}

					//Moneda
					if (oportunidad.IdMonedaOferta!=null)
						oportunidad.Moneda_NombreCompuesto=getInstance().readMoneda(oportunidad.IdMonedaOferta).NombreCompuesto;
					//Estado
					CrmOportunidadesEstados estado=readCrmOportunidadesEstados(oportunidad.Estado);
					// Just above, the currency name is read only for a non-null IdMonedaOferta,
					// and readMoneda's result is used without a null check, so that id must
					// resolve to a currency. Here a null state result simply leaves both state
					// names unset.
					if (estado!=null) 
					{
						oportunidad.Estado_NombreCompuesto=estado.NombreCompuesto;
						oportunidad.Estado_Nombre=estado.Nombre;
					}

					//Nombre_CodigoNombre
					oportunidad.Nombre_CodigoNombre=oportunidad.Nombre+" ["+oportunidad.IdOportunidad+"]";
				// Set last, after every property assignment in this method, so the enriched object
				// leaves as Retrieved. The line before builds the name plus the id in brackets:
				// Nombre "Obra Norte" with IdOportunidad 42 gives "Obra Norte [42]".
				oportunidad.PersistenceState=PersistenceStateEnum.Retrieved;
			}

		/// Fin Generación Métodos para CrmOportunidades

		/// Métodos Generación para CrmOportunidadesClientes
		///<summary>
		/// Lee el cliente principal de la oportunidad dada
		///</summary>
		public CrmOportunidadesClientes readCrmOportunidadesClientesPrincipal(long idOportunidad, long idOportunidadVersion)
		{
			try
			{
				CrmOportunidadesClientesDataBase db=new CrmOportunidadesClientesDataBase(dataBaseAccess);
				db.setIDOPORTUNIDAD(idOportunidad);
				db.setIDOPORTUNIDADVERSION(idOportunidadVersion);
				// readPrincipal's bool result says whether a principal row exists for the two keys
				// just set. False becomes a null return, which readExternalAttributes checks
				// before reading the account.
				if (!db.readPrincipal()) return null;

				// This resolves to the client overload of objectDataBaseToObject. No account
				// enrichment happens, so NombreCuenta and the other display fields stay empty on
				// the returned object.
				CrmOportunidadesClientes oportunidadesClientes=objectDataBaseToObject(db);
				return oportunidadesClientes;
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
		///<summary>
		/// Lee las CrmOportunidadesClientess asociadas a una CrmOportunidades
		///</summary>
		public BusinessContainer<CrmOportunidadesClientes> readClientesByOportunidad(long idOportunidad,long idOportunidadVersion)
		{
			try
			{
				CrmOportunidadesClientesDataBaseContainer container=new CrmOportunidadesClientesDataBaseContainer(dataBaseAccess);
				// Rows are selected by opportunity and version only; both values are passed
				// through unchanged.
				container.readByOportunidad(idOportunidad,idOportunidadVersion);
				BusinessContainer<CrmOportunidadesClientes> returnValue = new BusinessContainer<CrmOportunidadesClientes>();
				IEnumerator dataBaseIt = container.GetEnumerator();		
				while(dataBaseIt.MoveNext())
				{
					CrmOportunidadesClientesDataBase crmOportunidadesClientesDataBase=(CrmOportunidadesClientesDataBase)dataBaseIt.Current;
					CrmOportunidadesClientes crmOportunidadesClientes = objectDataBaseToObject(crmOportunidadesClientesDataBase);
					// Each client row gets its account display fields from
					// readExternalAttributesCliente, which costs one account read per row.
					readExternalAttributesCliente(crmOportunidadesClientes);
					returnValue.Add(crmOportunidadesClientes);
				}
				return returnValue;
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
		///<summary>
		/// Lee las CrmOportunidadesClientess 
		///</summary>
		public BusinessContainer<CrmOportunidadesClientes> readCrmOportunidadesClientes(string searchText, int rows)
		{
			try
			{
				CrmOportunidadesClientesDataBaseContainer container=new CrmOportunidadesClientesDataBaseContainer(dataBaseAccess);
				// searchText and rows go to readByDesc unchanged. Unlike
				// readClientesByOportunidad, these rows are converted but not enriched, so the
				// account name, phone and type fields stay empty.
				container.readByDesc(searchText,rows);
				BusinessContainer<CrmOportunidadesClientes> returnValue = new BusinessContainer<CrmOportunidadesClientes>();
				IEnumerator dataBaseIt = container.GetEnumerator();		
				while(dataBaseIt.MoveNext())
				{
					CrmOportunidadesClientesDataBase crmOportunidadesClientesDataBase=(CrmOportunidadesClientesDataBase)dataBaseIt.Current;
					returnValue.Add(objectDataBaseToObject(crmOportunidadesClientesDataBase));
				}
				return returnValue;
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
		///<summary>
		/// Borrado Interno de una CrmOportunidadesClientes del dominio
		///</summary>	
		public void deleteCrmOportunidadesClientesInternal(CrmOportunidadesClientes cliente)
		{
			try
			{
				// Only the three key columns are copied from cliente before delete(); Principal
				// and Comentario are not set on the persistence object.
				CrmOportunidadesClientesDataBase crmOportunidadesClientesDataBase=new CrmOportunidadesClientesDataBase(dataBaseAccess);
				crmOportunidadesClientesDataBase.setIDOPORTUNIDAD(cliente.IdOportunidad);
				crmOportunidadesClientesDataBase.setIDOPORTUNIDADVERSION(cliente.IdOportunidadVersion);
				crmOportunidadesClientesDataBase.setIDCUENTA(cliente.IdCuenta);
				crmOportunidadesClientesDataBase.delete();
			}
			catch(OrathorException pe)
			{
				// Only OrathorException is caught, and it is rethrown with no rollback. Any other
				// exception type, including PersistenceException, leaves this method unwrapped,
				// unlike the read and save methods.
				throw pe;
			}
		}
		///<summary>
		/// Borrado Interno de CrmOportunidadesClientess asociadas a una CrmOportunidades
		///</summary>
		private void deleteCrmOportunidadesClientesInternalByOportunidad(long idOportunidad, long idOportunidadVersion)
		{
			try
			{
				CrmOportunidadesClientesDataBase crmOportunidadesClientesDataBase=new CrmOportunidadesClientesDataBase(dataBaseAccess);
				crmOportunidadesClientesDataBase.setIDOPORTUNIDAD(idOportunidad);
				crmOportunidadesClientesDataBase.setIDOPORTUNIDADVERSION(idOportunidadVersion);
				// Only the opportunity and version keys are set before deleteByOportunidad, so no
				// account is given to narrow the delete.
				crmOportunidadesClientesDataBase.deleteByOportunidad();
			}
			catch(OrathorException pe)
			{
				throw pe;
			}
		}
		///<summary>
		/// Actualización Interna de un CrmOportunidadesClientes del dominio
		///</summary>
		public void updateCrmOportunidadesClientesInternal(CrmOportunidadesClientes cliente)
		{
			try
			{
				// When IsValid() returns false nothing is written and nothing is raised, so a
				// skipped update looks the same to the caller as a successful one.
				if (cliente.IsValid())
				{			
					CrmOportunidadesClientesDataBase db=objectToObjectDataBase(cliente);
					db.update();
				}
			}
			catch(PersistenceException pe)
			{
				// rollbackTransaction() runs before the exception is wrapped, for both persistence
				// and other failures. If the rollback call itself throws, that exception leaves
				// the method instead of the wrapped one.
				getInstance().rollbackTransaction();
				throw new OrathorException(pe.Message,pe);
			}
			catch(Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message,e);
			}
		}
		///<summary>
		/// Escritura Interna de un CrmOportunidadesClientes en el dominio
		///</summary>
		public void writeCrmOportunidadesClientesInternal(CrmOportunidadesClientes cliente)
		{
			try
			{
				// This uses the same IsValid gate and rollback-then-wrap handling as the update;
				// the only difference is that it calls write() on the mapped object instead of
				// update().
				if (cliente.IsValid())
				{			
					CrmOportunidadesClientesDataBase oportunidadesClientesDatabase=objectToObjectDataBase(cliente);
					oportunidadesClientesDatabase.write();
				}
			}
			catch(PersistenceException pe)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(pe.Message,pe);
			}
			catch(Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message,e);
			}
		}
		///<summary>
		/// Construye un objeto de negocio (CrmOportunidadesClientes) a partir de un objeto de persistencia (CrmOportunidadesClientesDataBase)
		///</summary>
		private CrmOportunidadesClientes objectDataBaseToObject(CrmOportunidadesClientesDataBase crmOportunidadesClientesDataBase)
		{
			CrmOportunidadesClientes crmOportunidadesClientes = new CrmOportunidadesClientes();
		crmOportunidadesClientes.IdOportunidad=crmOportunidadesClientesDataBase.getIDOPORTUNIDAD();
		crmOportunidadesClientes.IdOportunidadVersion=crmOportunidadesClientesDataBase.getIDOPORTUNIDADVERSION();
		crmOportunidadesClientes.IdCuenta=crmOportunidadesClientesDataBase.getIDCUENTA();
		// PRINCIPAL must not be null here. There is no null guard like the one on Activo in the
		// opportunity mapping, and a null would throw inside the caller's try and surface as
		// OrathorException.
		crmOportunidadesClientes.Principal=crmOportunidadesClientesDataBase.getPRINCIPAL().Equals("S")?true:false;
		crmOportunidadesClientes.Comentario=crmOportunidadesClientesDataBase.getCOMENTARIO();
			crmOportunidadesClientes.PersistenceState = PersistenceStateEnum.Retrieved;
			return crmOportunidadesClientes;
		}

		///<summary>
		/// Construye un objeto de persistencia (CrmOportunidadesClientesDataBase) a partir de un objeto de negocio (CrmOportunidadesClientes)
		///</summary>
		private CrmOportunidadesClientesDataBase objectToObjectDataBase(CrmOportunidadesClientes crmOportunidadesClientes)
		{
			// Principal goes out as "S" or "N", matching the read test. The display fields filled
			// by readExternalAttributesCliente are not copied.
			CrmOportunidadesClientesDataBase crmOportunidadesClientesDataBase = new CrmOportunidadesClientesDataBase(this.dataBaseAccess);
		crmOportunidadesClientesDataBase.setIDOPORTUNIDAD(crmOportunidadesClientes.IdOportunidad);
		crmOportunidadesClientesDataBase.setIDOPORTUNIDADVERSION(crmOportunidadesClientes.IdOportunidadVersion);
		crmOportunidadesClientesDataBase.setIDCUENTA(crmOportunidadesClientes.IdCuenta);
		crmOportunidadesClientesDataBase.setPRINCIPAL((crmOportunidadesClientes.Principal)?"S":"N");
		crmOportunidadesClientesDataBase.setCOMENTARIO(crmOportunidadesClientes.Comentario);
			return crmOportunidadesClientesDataBase;
		}
		///<summary>
		/// Carga los atributos externos (no incluidos en CrmOportunidadesClientes)
		///</summary>
		private void readExternalAttributesCliente(CrmOportunidadesClientes cliente)
		{
			// The account is read with readCrmCuentasBase using IdCuenta as it is. A null result
			// leaves all six display fields unset, but the client is still marked Retrieved below.
			CrmCuentas cuenta=getInstance().readCrmCuentasBase(cliente.IdCuenta);
			if (cuenta!=null) 
			{
				cliente.NombreCuenta=cuenta.Nombre_CodigoNombre;
				cliente.TelCuenta=cuenta.Telefono;
				// IdTipoCuenta keeps the account type code as text, while TipoCuenta gets its
				// description; the partner version fills only the description.
				cliente.IdTipoCuenta=cuenta.TipoCuenta.ToString();
				cliente.TipoCuenta=cuenta.TipoCuenta_Desc;
				cliente.FaxCuenta=cuenta.Fax;
				cliente.WebCuenta=cuenta.Web;
			}

			cliente.PersistenceState=PersistenceStateEnum.Retrieved;
		}
		/// Fin Generación Métodos para CrmOportunidadesClientes

		/// Métodos Generación para CrmOportunidadesSocios
		///<summary>
		/// Lee las CrmOportunidadesSocioss asociadas a una CrmOportunidades
		///</summary>
		public BusinessContainer<CrmOportunidadesSocios> readSociosByOportunidad(long idOportunidad,long idOportunidadVersion)
		{
			try
			{
				CrmOportunidadesSociosDataBaseContainer container=new CrmOportunidadesSociosDataBaseContainer(dataBaseAccess);
				// Partner rows are selected by opportunity and version, the same keys the client
				// read uses.
				container.readByOportunidad(idOportunidad,idOportunidadVersion);
				BusinessContainer<CrmOportunidadesSocios> returnValue = new BusinessContainer<CrmOportunidadesSocios>();
				IEnumerator dataBaseIt = container.GetEnumerator();		
				while(dataBaseIt.MoveNext())
				{
					CrmOportunidadesSociosDataBase crmOportunidadesSociosDataBase=(CrmOportunidadesSociosDataBase)dataBaseIt.Current;
					CrmOportunidadesSocios crmOportunidadesSocios = objectDataBaseToObject(crmOportunidadesSociosDataBase);
					// Enrichment adds the partner's account data; Participacion and Comentario
					// come only from the row itself.
					readExternalAttributesSocio(crmOportunidadesSocios);
					returnValue.Add(crmOportunidadesSocios);
				}
				return returnValue;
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
		///<summary>
		/// Borrado Interno de una CrmOportunidadesSocios del dominio
		///</summary>	
		public void deleteCrmOportunidadesSociosInternal(CrmOportunidadesSocios socio)
		{
			try
			{
				// The row is identified by the same three keys as a client row; Participacion and
				// Comentario are not set.
				CrmOportunidadesSociosDataBase crmOportunidadesSociosDataBase=new CrmOportunidadesSociosDataBase(dataBaseAccess);
				crmOportunidadesSociosDataBase.setIDOPORTUNIDAD(socio.IdOportunidad);
				crmOportunidadesSociosDataBase.setIDOPORTUNIDADVERSION(socio.IdOportunidadVersion);
				crmOportunidadesSociosDataBase.setIDCUENTA(socio.IdCuenta);
				crmOportunidadesSociosDataBase.delete();
			}
			catch(OrathorException pe)
			{
				// As with clients, only OrathorException is caught, and it is rethrown without
				// rollback or wrapping.
				throw pe;
			}
		}
		///<summary>
		/// Borrado Interno de CrmOportunidadesSocios asociadas a una CrmOportunidades
		///</summary>
		private void deleteCrmOportunidadesSociosInternalByOportunidad(long idOportunidad, long idOportunidadVersion)
		{
			try
			{
				CrmOportunidadesSociosDataBase crmOportunidadesSociosDataBase=new CrmOportunidadesSociosDataBase(dataBaseAccess);
				crmOportunidadesSociosDataBase.setIDOPORTUNIDAD(idOportunidad);
				crmOportunidadesSociosDataBase.setIDOPORTUNIDADVERSION(idOportunidadVersion);
				// Only the two opportunity keys are set, so no partner account narrows this
				// delete.
				crmOportunidadesSociosDataBase.deleteByOportunidad();
			}
			catch(OrathorException pe)
			{
				throw pe;
			}
		}
		///<summary>
		/// Actualización Interna de un CrmOportunidadesSocios del dominio
		///</summary>
		public void updateCrmOportunidadesSociosInternal(CrmOportunidadesSocios socio)
		{
			try
			{
				// An invalid partner is skipped silently, with no write and no error.
				if (socio.IsValid())
				{			
					CrmOportunidadesSociosDataBase db=objectToObjectDataBase(socio);
					db.update();
				}
			}
			catch(PersistenceException pe)
			{
				// Rollback happens before wrapping, the same as for client saves.
				getInstance().rollbackTransaction();
				throw new OrathorException(pe.Message,pe);
			}
			catch(Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message,e);
			}
		}
		///<summary>
		/// Escritura Interna de un CrmOportunidadesSocios en el dominio
		///</summary>
		public void writeCrmOportunidadesSociosInternal(CrmOportunidadesSocios socio)
		{
			try
			{
				// The write path mirrors the update: the IsValid gate, then write() on the mapped
				// object.
				if (socio.IsValid())
				{			
					CrmOportunidadesSociosDataBase socioDatabase=objectToObjectDataBase(socio);
					socioDatabase.write();
				}
			}
			catch(PersistenceException pe)
			{
				// A failed write triggers the same rollback-then-wrap handling.
				getInstance().rollbackTransaction();
				throw new OrathorException(pe.Message,pe);
			}
			catch(Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message,e);
			}
		}
		///<summary>
		/// Construye un objeto de negocio (CrmOportunidadesSocios) a partir de un objeto de persistencia (CrmOportunidadesSociosDataBase)
		///</summary>
		private CrmOportunidadesSocios objectDataBaseToObject(CrmOportunidadesSociosDataBase crmOportunidadesSociosDataBase)
		{
			CrmOportunidadesSocios crmOportunidadesSocios = new CrmOportunidadesSocios();
		crmOportunidadesSocios.IdOportunidad=crmOportunidadesSociosDataBase.getIDOPORTUNIDAD();
		crmOportunidadesSocios.IdOportunidadVersion=crmOportunidadesSociosDataBase.getIDOPORTUNIDADVERSION();
		crmOportunidadesSocios.IdCuenta=crmOportunidadesSociosDataBase.getIDCUENTA();
		// Participacion is copied with no conversion, here and in objectToObjectDataBase.
		crmOportunidadesSocios.Participacion=crmOportunidadesSociosDataBase.getPARTICIPACION();
		crmOportunidadesSocios.Comentario=crmOportunidadesSociosDataBase.getCOMENTARIO();
			crmOportunidadesSocios.PersistenceState = PersistenceStateEnum.Retrieved;
			return crmOportunidadesSocios;
		}

		///<summary>
		/// Construye un objeto de persistencia (CrmOportunidadesSociosDataBase) a partir de un objeto de negocio (CrmOportunidadesSocios)
		///</summary>
		private CrmOportunidadesSociosDataBase objectToObjectDataBase(CrmOportunidadesSocios crmOportunidadesSocios)
		{
			// Only the five stored columns are set; the account display fields from
			// readExternalAttributesSocio are not written back.
			CrmOportunidadesSociosDataBase crmOportunidadesSociosDataBase = new CrmOportunidadesSociosDataBase(this.dataBaseAccess);
		crmOportunidadesSociosDataBase.setIDOPORTUNIDAD(crmOportunidadesSocios.IdOportunidad);
		crmOportunidadesSociosDataBase.setIDOPORTUNIDADVERSION(crmOportunidadesSocios.IdOportunidadVersion);
		crmOportunidadesSociosDataBase.setIDCUENTA(crmOportunidadesSocios.IdCuenta);
		crmOportunidadesSociosDataBase.setPARTICIPACION(crmOportunidadesSocios.Participacion);
		crmOportunidadesSociosDataBase.setCOMENTARIO(crmOportunidadesSocios.Comentario);
			return crmOportunidadesSociosDataBase;
		}
		///<summary>
		/// Carga los atributos externos (no incluidos en CrmOportunidadesSocios)
		///</summary>
		private void readExternalAttributesSocio(CrmOportunidadesSocios socio)
		{
			// The same readCrmCuentasBase lookup as for clients fills five fields. Unlike the
			// client version, IdTipoCuenta is not set here.
			CrmCuentas cuenta=getInstance().readCrmCuentasBase(socio.IdCuenta);
			if (cuenta!=null) 
			{
				socio.NombreCuenta=cuenta.Nombre_CodigoNombre;
				socio.TelCuenta=cuenta.Telefono;
				socio.TipoCuenta=cuenta.TipoCuenta_Desc;
				socio.FaxCuenta=cuenta.Fax;
				socio.WebCuenta=cuenta.Web;
			}
			socio.PersistenceState=PersistenceStateEnum.Retrieved;
		}
		/// Fin Generación Métodos para CrmOportunidadesSocios

		/// Métodos Generación para CrmOportunidadesNotas
		///<summary>
		/// Lee las CrmOportunidadesNotass asociadas a una CrmOportunidades
		///</summary>
		public BusinessContainer<CrmOportunidadesNotas> readNotasByOportunidad(long idOportunidad,long idOportunidadVersion)
		{
			try
			{
				CrmOportunidadesNotasDataBaseContainer container=new CrmOportunidadesNotasDataBaseContainer(dataBaseAccess);
				// Notes are selected by opportunity and version, like clients and partners.
				container.readByOportunidad(idOportunidad,idOportunidadVersion);
				BusinessContainer<CrmOportunidadesNotas> returnValue = new BusinessContainer<CrmOportunidadesNotas>();
				IEnumerator dataBaseIt = container.GetEnumerator();		
				while(dataBaseIt.MoveNext())
				{
					CrmOportunidadesNotasDataBase crmOportunidadesNotasDataBase=(CrmOportunidadesNotasDataBase)dataBaseIt.Current;
					// objectDataBaseToObject resolves by parameter type to the notes overload.
					CrmOportunidadesNotas crmOportunidadesNotas = objectDataBaseToObject(crmOportunidadesNotasDataBase);

					// Notes are enriched inline instead of through a helper, and only the user is
					// resolved: Usuario is replaced by the user's Nombre when the lookup finds
					// one.
					Usuario usuario=getInstance().readUsuarioBCtl(crmOportunidadesNotas.Usuario);
					if (usuario!=null) crmOportunidadesNotas.Usuario=usuario.Nombre;

					// Set after the Usuario assignment, so each note leaves as Retrieved.
					crmOportunidadesNotas.PersistenceState=PersistenceStateEnum.Retrieved;
					returnValue.Add(crmOportunidadesNotas);
				}
				return returnValue;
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
		///<summary>
		/// Borrado Interno de una CrmOportunidadesNotas del dominio
		///</summary>	
		public void deleteCrmOportunidadesNotasInternal(CrmOportunidadesNotas nota)
		{
			try
			{
				CrmOportunidadesNotasDataBase crmOportunidadesNotasDataBase=new CrmOportunidadesNotasDataBase(dataBaseAccess);
				crmOportunidadesNotasDataBase.setIDOPORTUNIDAD(nota.IdOportunidad);
				crmOportunidadesNotasDataBase.setIDOPORTUNIDADVERSION(nota.IdOportunidadVersion);
				// Notes are keyed by IdNota, where clients and partners use IdCuenta.
				crmOportunidadesNotasDataBase.setIDNOTA(nota.IdNota);
				crmOportunidadesNotasDataBase.delete();
			}
			catch(OrathorException pe)
			{
				// Only OrathorException is caught and rethrown; other types pass through unwrapped
				// and with no rollback.
				throw pe;
			}
		}
		///<summary>
		/// Borrado Interno de CrmOportunidadesNotas asociadas a una CrmOportunidades
		///</summary>
		private void deleteCrmOportunidadesNotasInternalByOportunidad(long idOportunidad, long idOportunidadVersion)
		{
			try
			{
				CrmOportunidadesNotasDataBase crmOportunidadesNotasDataBase=new CrmOportunidadesNotasDataBase(dataBaseAccess);
				crmOportunidadesNotasDataBase.setIDOPORTUNIDAD(idOportunidad);
				crmOportunidadesNotasDataBase.setIDOPORTUNIDADVERSION(idOportunidadVersion);
				// Only the two opportunity keys are set, so no IdNota narrows this delete.
				crmOportunidadesNotasDataBase.deleteByOportunidad();
			}
			catch(OrathorException pe)
			{
				throw pe;
			}
		}
		///<summary>
		/// Actualización Interna de un CrmOportunidadesNotas del dominio
		///</summary>
		public void updateCrmOportunidadesNotasInternal(CrmOportunidadesNotas nota)
		{
			try
			{
				// An invalid note is skipped silently; no update runs and no error is raised.
				if (nota.IsValid())
				{			
					CrmOportunidadesNotasDataBase db=objectToObjectDataBase(nota);
					db.update();
				}
			}
			catch(PersistenceException pe)
			{
				// Rollback runs before wrapping, the same as every other update and write in this
				// class.
				getInstance().rollbackTransaction();
				throw new OrathorException(pe.Message,pe);
			}
			catch(Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message,e);
			}
		}
	}
}
