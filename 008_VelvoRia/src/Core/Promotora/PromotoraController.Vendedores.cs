/*
 * Maps potential clients, sellers and reservations between business objects and their database row
 * classes, and rethrows persistence errors from the wrapped calls as OrathorException. Each read
 * builds a row object or row container on the dataBaseAccess handle and loads it. The overloaded
 * objectDataBaseToObject then converts each row into a business object, a BusinessContainer, or a
 * string grid for lists and key lookups. Seller and reservation writes go the other way through
 * objectToObjectDataBase, inside a transaction on the object returned by getInstance(). They
 * commit before marking the object Stored and roll back on any exception. The lock methods start a
 * transaction and try to lock the row; if that fails, they report Deleted or Locked depending on
 * whether the row still exists.
 */
using System;
using System.Collections;

using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Promotora;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.Promotora
{
	internal partial class PromotoraController: BaseController
	{
		//ClientePotencial
		public BusinessContainer<ClientePotencial> readClientePotencial(string searchText, int rows)
		{
			// Both catch clauses rethrow as OrathorException with the same message and keep the
			// caught exception as the inner one. The persistence-specific clause sits first so it
			// is matched before the general one.
			try
			{
				// A fresh container is built on every call and bound to the dataBaseAccess handle.
				// Nothing is kept between calls, so each call loads again through readByDesc.
				CliPotenDataBaseContainer cliPotenDataBaseContainer = new CliPotenDataBaseContainer(dataBaseAccess);
				// How searchText filters the rows and how rows limits them is decided inside
				// readByDesc.
				cliPotenDataBaseContainer.readByDesc(searchText, rows);
				//Cast
				BusinessContainer<ClientePotencial> clientePotencialContainer = new BusinessContainer<ClientePotencial>();
				// Non-generic enumeration yields object, so each item is cast. An item of another
				// type would throw InvalidCastException, which the general catch wraps.
				IEnumerator itContainer = cliPotenDataBaseContainer.GetEnumerator();
				while (itContainer.MoveNext( ) == true)
				{
					CliPotenDataBase cliPotenDataBase = (CliPotenDataBase)itContainer.Current;
					// The static type of the cast variable selects the CliPotenDataBase overload
					// of objectDataBaseToObject, and every converted client comes back marked
					// Stored.
					clientePotencialContainer.Add(objectDataBaseToObject(cliPotenDataBase));
				}
				return clientePotencialContainer;
			}
			catch(PersistenceException ePersist)
			{
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// Runs the same search as readClientePotencial but flattens each row into an array of
		/// strings instead of building ClientePotencial objects.
		/// </summary>
		public string[][] getClientePotencialByDesc(string searchText, int rows)
		{
			try
			{
				CliPotenDataBaseContainer cliPotenDataBaseContainer = new CliPotenDataBaseContainer(dataBaseAccess);
				cliPotenDataBaseContainer.readByDesc(searchText, rows);
				//Cast
				string[][] arrayOfArrayOfStringsRows = new string[cliPotenDataBaseContainer.Count][];
				int i=0;
				IEnumerator itContainer = cliPotenDataBaseContainer.GetEnumerator();
				while (itContainer.MoveNext( ) == true)
				{
					CliPotenDataBase cliPotenDataBase = (CliPotenDataBase)itContainer.Current;
					// The row has a fixed width of 38 columns, in the same field order as
					// objectDataBaseToObject. For example, column 10 holds the CLINOM value that
					// becomes NombreCliente. Adding a field means widening this array and keeping
					// the callers' indexes in step.
					string[] arrayOfStringsRow = new string[38];
					// Getters whose value is converted with ToString are stored as text. The other
					// getters are stored exactly as returned.
					arrayOfStringsRow[0] = cliPotenDataBase.getCLICOD( ).ToString();
					arrayOfStringsRow[1] = cliPotenDataBase.getCLIEMANO( );
					arrayOfStringsRow[2] = cliPotenDataBase.getCLIEMAA1( );
					arrayOfStringsRow[3] = cliPotenDataBase.getCLIEMAA2( );
					arrayOfStringsRow[4] = cliPotenDataBase.getCLIEMADI( );
					arrayOfStringsRow[5] = cliPotenDataBase.getCLIEMACP( ).ToString();
					arrayOfStringsRow[6] = cliPotenDataBase.getCLIEMADNI( );
					arrayOfStringsRow[7] = cliPotenDataBase.getCLIEMACA( );
					arrayOfStringsRow[8] = cliPotenDataBase.getCLITIP( );
					arrayOfStringsRow[9] = cliPotenDataBase.getCLIDNI( );
					arrayOfStringsRow[10] = cliPotenDataBase.getCLINOM( );
					arrayOfStringsRow[11] = cliPotenDataBase.getCLIAPE1( );
					arrayOfStringsRow[12] = cliPotenDataBase.getCLIAPE2( );
					arrayOfStringsRow[13] = cliPotenDataBase.getCLIEMPR( );
					arrayOfStringsRow[14] = cliPotenDataBase.getCLIDIR( );
					arrayOfStringsRow[15] = cliPotenDataBase.getCLICP( ).ToString();
					arrayOfStringsRow[16] = cliPotenDataBase.getCLITELPAR( );
					arrayOfStringsRow[17] = cliPotenDataBase.getCLITELTRA( );
					arrayOfStringsRow[18] = cliPotenDataBase.getCLIPROF( );
					arrayOfStringsRow[19] = cliPotenDataBase.getCLIESTC( );
					arrayOfStringsRow[20] = cliPotenDataBase.getCLIEDAD( ).ToString();
					arrayOfStringsRow[21] = cliPotenDataBase.getCLINHIJ( ).ToString();
					arrayOfStringsRow[22] = cliPotenDataBase.getCLIFECH( ).ToString();
					arrayOfStringsRow[23] = cliPotenDataBase.getCONTCOD( ).ToString();
					arrayOfStringsRow[24] = cliPotenDataBase.getNECLITIP( );
					arrayOfStringsRow[25] = cliPotenDataBase.getNECLINGA( ).ToString();
					arrayOfStringsRow[26] = cliPotenDataBase.getNECLIDTIP( );
					arrayOfStringsRow[27] = cliPotenDataBase.getNECLIMCT( );
					arrayOfStringsRow[28] = cliPotenDataBase.getNECLILLA( );
					arrayOfStringsRow[29] = cliPotenDataBase.getNEZONCOD( );
					arrayOfStringsRow[30] = cliPotenDataBase.getNECLINDOR( ).ToString();
					arrayOfStringsRow[31] = cliPotenDataBase.getNECLIMLO( ).ToString();
					arrayOfStringsRow[32] = cliPotenDataBase.getNECLIMOF( ).ToString();
					arrayOfStringsRow[33] = cliPotenDataBase.getNECLILAC( );
					arrayOfStringsRow[34] = cliPotenDataBase.getNECLIOAC( );
					arrayOfStringsRow[35] = cliPotenDataBase.getNECLIAH( ).ToString();
					arrayOfStringsRow[36] = cliPotenDataBase.getNECLINMI( ).ToString();
					arrayOfStringsRow[37] = cliPotenDataBase.getNECLIOBS( );
					arrayOfArrayOfStringsRows[i++] = arrayOfStringsRow;
				}
				return arrayOfArrayOfStringsRows;
			}
			catch(PersistenceException ePersist)
			{
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// Produces a one-column grid holding only each client code, as text.
		/// </summary>
		public string[][] getKeysClientePotencial()
		{
			try
			{
				CliPotenDataBaseContainer cliPotenDataBaseContainer = new CliPotenDataBaseContainer(dataBaseAccess);
				// Uses the same loader as the search methods, with an empty search text and a row
				// count of 0. Which rows come back depends on how readByDesc treats those two
				// values.
				cliPotenDataBaseContainer.readByDesc(string.Empty, 0);
				//Cast
				string[][] arrayOfArrayOfStringsRows = new string[cliPotenDataBaseContainer.Count][];
				int i=0;
				IEnumerator itContainer = cliPotenDataBaseContainer.GetEnumerator();
				while (itContainer.MoveNext( ) == true)
				{
					CliPotenDataBase cliPotenDataBase = (CliPotenDataBase)itContainer.Current;
					// Index 0 holds the code, matching column 0 of getClientePotencialByDesc.
					string[] arrayOfStringsRow = new string[1];
					arrayOfStringsRow[0] = cliPotenDataBase.getCLICOD( ).ToString();
					arrayOfArrayOfStringsRows[i++] = arrayOfStringsRow;
				}
				return arrayOfArrayOfStringsRows;
			}
			catch(PersistenceException ePersist)
			{
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// Copies every column of a loaded row into a new ClientePotencial, one property per
		/// getter. It then marks the result Stored, so the business layer sees it as already
		/// present in the database.
		/// </summary>
		private ClientePotencial objectDataBaseToObject(CliPotenDataBase cliPotenDataBase)
		{
			ClientePotencial clientePotencial = new ClientePotencial();
			clientePotencial.Codigo = cliPotenDataBase.getCLICOD( );
			clientePotencial.NombreApoderado = cliPotenDataBase.getCLIEMANO( );
			clientePotencial.Apellido1Apoderado = cliPotenDataBase.getCLIEMAA1( );
			clientePotencial.Apellido2Apoderado = cliPotenDataBase.getCLIEMAA2( );
			clientePotencial.DomicilioApoderado = cliPotenDataBase.getCLIEMADI( );
			clientePotencial.PostalApoderado = cliPotenDataBase.getCLIEMACP( );
			clientePotencial.DniApoderado = cliPotenDataBase.getCLIEMADNI( );
			clientePotencial.CargoApoderado = cliPotenDataBase.getCLIEMACA( );
			clientePotencial.TipoCliente = cliPotenDataBase.getCLITIP( );
			clientePotencial.DniCliente = cliPotenDataBase.getCLIDNI( );
			clientePotencial.NombreCliente = cliPotenDataBase.getCLINOM( );
			clientePotencial.Apellido1Cliente = cliPotenDataBase.getCLIAPE1( );
			clientePotencial.Apellido2Cliente = cliPotenDataBase.getCLIAPE2( );
			clientePotencial.EmpresaCliente = cliPotenDataBase.getCLIEMPR( );
			clientePotencial.DireccionCliente = cliPotenDataBase.getCLIDIR( );
			clientePotencial.CodPostalCliente = cliPotenDataBase.getCLICP( );
			clientePotencial.TelefonoParticular = cliPotenDataBase.getCLITELPAR( );
			clientePotencial.TelefonoTrabajo = cliPotenDataBase.getCLITELTRA( );
			clientePotencial.Profesion = cliPotenDataBase.getCLIPROF( );
			clientePotencial.EstadoCivil = cliPotenDataBase.getCLIESTC( );
			clientePotencial.Edad = cliPotenDataBase.getCLIEDAD( );
			clientePotencial.Hijos = cliPotenDataBase.getCLINHIJ( );
			clientePotencial.FechaContrato = cliPotenDataBase.getCLIFECH( );
			clientePotencial.CodContador = cliPotenDataBase.getCONTCOD( );
			clientePotencial.TipoVivienda = cliPotenDataBase.getNECLITIP( );
			clientePotencial.NumeroPlazaGaraje = cliPotenDataBase.getNECLINGA( );
			clientePotencial.TipoDemanda = cliPotenDataBase.getNECLIDTIP( );
			clientePotencial.MedioContacto = cliPotenDataBase.getNECLIMCT( );
			clientePotencial.LlaveEnMano = cliPotenDataBase.getNECLILLA( );
			clientePotencial.CodigoZona = cliPotenDataBase.getNEZONCOD( );
			clientePotencial.NumeroDormitorios = cliPotenDataBase.getNECLINDOR( );
			clientePotencial.Metros2Local = cliPotenDataBase.getNECLIMLO( );
			clientePotencial.Metros2Oficina = cliPotenDataBase.getNECLIMOF( );
			clientePotencial.Actividad = cliPotenDataBase.getNECLILAC( );
			clientePotencial.ActividadOficina = cliPotenDataBase.getNECLIOAC( );
			clientePotencial.CapacidadAhorroMensual = cliPotenDataBase.getNECLIAH( );
			clientePotencial.NumeroPersonasIngresan = cliPotenDataBase.getNECLINMI( );
			clientePotencial.Observaciones = cliPotenDataBase.getNECLIOBS( );
			clientePotencial.PersistenceState = PersistenceStateEnum.Stored ;
			return clientePotencial;
		}


		/// <summary>
		/// Reverse of objectDataBaseToObject: builds a new row object on dataBaseAccess and copies
		/// the same 37 fields back through setters. PersistenceState is not transferred.
		/// </summary>
		private CliPotenDataBase objectToObjectDataBase(ClientePotencial clientePotencial)
		{
			CliPotenDataBase cliPotenDataBase = new CliPotenDataBase(dataBaseAccess);
			cliPotenDataBase.setCLICOD(clientePotencial.Codigo);
			cliPotenDataBase.setCLIEMANO(clientePotencial.NombreApoderado);
			cliPotenDataBase.setCLIEMAA1(clientePotencial.Apellido1Apoderado);
			cliPotenDataBase.setCLIEMAA2(clientePotencial.Apellido2Apoderado);
			cliPotenDataBase.setCLIEMADI(clientePotencial.DomicilioApoderado);
			cliPotenDataBase.setCLIEMACP(clientePotencial.PostalApoderado);
			cliPotenDataBase.setCLIEMADNI(clientePotencial.DniApoderado);
			cliPotenDataBase.setCLIEMACA(clientePotencial.CargoApoderado);
			cliPotenDataBase.setCLITIP(clientePotencial.TipoCliente);
			cliPotenDataBase.setCLIDNI(clientePotencial.DniCliente);
			cliPotenDataBase.setCLINOM(clientePotencial.NombreCliente);
			cliPotenDataBase.setCLIAPE1(clientePotencial.Apellido1Cliente);
			cliPotenDataBase.setCLIAPE2(clientePotencial.Apellido2Cliente);
			cliPotenDataBase.setCLIEMPR(clientePotencial.EmpresaCliente);
			cliPotenDataBase.setCLIDIR(clientePotencial.DireccionCliente);
			cliPotenDataBase.setCLICP(clientePotencial.CodPostalCliente);
			cliPotenDataBase.setCLITELPAR(clientePotencial.TelefonoParticular);
			cliPotenDataBase.setCLITELTRA(clientePotencial.TelefonoTrabajo);
			cliPotenDataBase.setCLIPROF(clientePotencial.Profesion);
			cliPotenDataBase.setCLIESTC(clientePotencial.EstadoCivil);
			cliPotenDataBase.setCLIEDAD(clientePotencial.Edad);
			cliPotenDataBase.setCLINHIJ(clientePotencial.Hijos);
			cliPotenDataBase.setCLIFECH(clientePotencial.FechaContrato);
			cliPotenDataBase.setCONTCOD(clientePotencial.CodContador);
			cliPotenDataBase.setNECLITIP(clientePotencial.TipoVivienda);
			cliPotenDataBase.setNECLINGA(clientePotencial.NumeroPlazaGaraje);
			cliPotenDataBase.setNECLIDTIP(clientePotencial.TipoDemanda);
			cliPotenDataBase.setNECLIMCT(clientePotencial.MedioContacto);
			cliPotenDataBase.setNECLILLA(clientePotencial.LlaveEnMano);
			cliPotenDataBase.setNEZONCOD(clientePotencial.CodigoZona);
			cliPotenDataBase.setNECLINDOR(clientePotencial.NumeroDormitorios);
			cliPotenDataBase.setNECLIMLO(clientePotencial.Metros2Local);
			cliPotenDataBase.setNECLIMOF(clientePotencial.Metros2Oficina);
			cliPotenDataBase.setNECLILAC(clientePotencial.Actividad);
			cliPotenDataBase.setNECLIOAC(clientePotencial.ActividadOficina);
			cliPotenDataBase.setNECLIAH(clientePotencial.CapacidadAhorroMensual);
			cliPotenDataBase.setNECLINMI(clientePotencial.NumeroPersonasIngresan);
			cliPotenDataBase.setNECLIOBS(clientePotencial.Observaciones);
			return cliPotenDataBase;
		}



		//Vendedor
		public Vendedor createVendedor( )
		{
			// Returns a new Vendedor without touching the database.
			return new Vendedor();
		}


		/// <summary>
		/// Checks by seller code only: the row object receives just COAGECOD before exists() is
		/// asked.
		/// </summary>
		public bool existsVendedor(string codigo)
		{
			try
			{
				VendedorDataBase vendedorDataBase = new VendedorDataBase(dataBaseAccess);
				vendedorDataBase.setCOAGECOD(codigo);
				return vendedorDataBase.exists( );
			}
			catch(PersistenceException ePersist)
			{
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// Returns null rather than throwing when read() reports that no seller has this code.
		/// </summary>
		public Vendedor readVendedor(string codigo)
		{
			try
			{
				VendedorDataBase vendedorDataBase = new VendedorDataBase(dataBaseAccess);
				vendedorDataBase.setCOAGECOD(codigo);
				if (vendedorDataBase.read() == false)
				{
					return null;
				}
				// Reached only after a successful read, when the row object holds the loaded
				// columns.
				Vendedor vendedor = objectDataBaseToObject(vendedorDataBase);
				return vendedor;
			}
			catch(PersistenceException ePersist)
			{
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// Looks the seller up by the linked user code (USERCOD) through readByUsuario instead of
		/// by seller code. It also returns null when nothing is found.
		/// </summary>
		public Vendedor readVendedorUsuario(string codUsuario)
		{
			try
			{
				VendedorDataBase vendedorDataBase = new VendedorDataBase(dataBaseAccess);
				vendedorDataBase.setUSERCOD(codUsuario);
				if (vendedorDataBase.readByUsuario() == false)
				{
					return null;
				}
				Vendedor vendedor = objectDataBaseToObject(vendedorDataBase);
				return vendedor;
			}
			catch(PersistenceException ePersist)
			{
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// Counts sellers without converting any rows, so a pager can size itself before calling
		/// readVendedorByFilterPagination with the same searchText.
		/// </summary>
		public int countVendedorByFilter(string searchText)
		{
			try
			{
				VendedorDataBaseContainer vendedorDataBaseContainer = new VendedorDataBaseContainer(dataBaseAccess);
				return vendedorDataBaseContainer.countByFilter(searchText);
			}
			catch(PersistenceException ePersist)
			{
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// Loads one page of sellers. begin and end pass unchanged to readByFilterAndPagination,
		/// which defines how they are numbered and whether they are inclusive.
		/// </summary>
		public BusinessContainer<Vendedor> readVendedorByFilterPagination(string searchText, int begin, int end)
		{
			try
			{
				VendedorDataBaseContainer vendedorDataBaseContainer = new VendedorDataBaseContainer(dataBaseAccess);
				vendedorDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
				//Cast
				BusinessContainer<Vendedor> vendedorContainer = new BusinessContainer<Vendedor>();
				IEnumerator itContainer = vendedorDataBaseContainer.GetEnumerator();
				while (itContainer.MoveNext( ) == true)
				{
					VendedorDataBase vendedorDataBase = (VendedorDataBase)itContainer.Current;
					vendedorContainer.Add(objectDataBaseToObject(vendedorDataBase));
				}
				return vendedorContainer;
			}
			catch(PersistenceException ePersist)
			{
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// Saves an existing seller. When isValidVendedor returns false, nothing is written, no
		/// transaction opens and no exception is raised, so the caller gets no sign that the save
		/// was skipped.
		/// </summary>
		public void updateVendedor(Vendedor vendedor)
		{
			if (isValidVendedor(vendedor) == true)
			{
				try
				{
					// The transaction opens before the row object is built, so a failure during
					// conversion also reaches the rollback below.
					getInstance().beginTransaction();
					VendedorDataBase vendedorDataBase = objectToObjectDataBase(vendedor);
					vendedorDataBase.update();
					// PersistenceState changes only after the commit returns. If update or commit
					// throws, the object keeps its previous state.
					getInstance().commitTransaction();
					vendedor.PersistenceState = PersistenceStateEnum.Stored;
				}
				catch(PersistenceException ePersist)
				{
					// Rolls back before rethrowing so the transaction begun above does not stay
					// open.
					getInstance().rollbackTransaction();
					throw new OrathorException(ePersist.Message, ePersist);
				}
				catch(Exception e)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			}
		}


		/// <summary>
		/// Same flow as updateVendedor, but it calls write() on the row object. What write() does
		/// is defined by VendedorDataBase.
		/// </summary>
		public void writeVendedor(Vendedor vendedor)
		{
			if (isValidVendedor(vendedor) == true)
			{
				try
				{
					getInstance().beginTransaction();
					VendedorDataBase vendedorDataBase = objectToObjectDataBase(vendedor);
					vendedorDataBase.write();
					getInstance().commitTransaction();
					vendedor.PersistenceState = PersistenceStateEnum.Stored;
				}
				catch(PersistenceException ePersist)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ePersist.Message, ePersist);
				}
				catch(Exception e)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			}
		}


		/// <summary>
		/// Delegates to the object's own IsValid. update and write call it outside their try
		/// blocks, so anything it throws, including a NullReferenceException for a null vendedor,
		/// reaches the caller without being wrapped in OrathorException.
		/// </summary>
		public bool isValidVendedor(Vendedor vendedor)
		{
			return vendedor.IsValid();
		}


		/// <summary>
		/// Deletes by code alone: only COAGECOD is set before delete(), and the delete runs in its
		/// own transaction.
		/// </summary>
		public void deleteVendedor(string codigo)
		{
			try
			{
				getInstance().beginTransaction();
				VendedorDataBase vendedorDataBase = new VendedorDataBase(dataBaseAccess);
				vendedorDataBase.setCOAGECOD(codigo);
				vendedorDataBase.delete();
				getInstance().commitTransaction();
			}
			catch(PersistenceException ePersist)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// setDeleted runs only if the delete above did not throw, so a failed delete leaves the
		/// object's state as it was.
		/// </summary>
		public void deleteVendedor(Vendedor vendedor)
		{
			deleteVendedor(vendedor.Codigo);
			vendedor.setDeleted();
		}


		/// <summary>
		/// Tries to lock the seller's row and reports the expected outcomes as a LockingResult
		/// instead of throwing. On Success the transaction begun here is neither committed nor
		/// rolled back in this method, so it is still open when the caller gets the result.
		/// </summary>
		public LockingResult lockVendedor(Vendedor vendedor, bool bUpdate)
		{
			LockingResult lockingResult = LockingResult.ErrorInOperation;
			try
			{
				getInstance().beginTransaction();
				// Lock runs on a row object filled from the vendedor's current fields, not on a
				// freshly read row.
				VendedorDataBase vendedorDataBase = objectToObjectDataBase(vendedor);
				if (vendedorDataBase.Lock() == false)
				{
					// Rolls back the failed lock's transaction before the existence check, so that
					// check does not run inside it.
					getInstance().rollbackTransaction();
					// If the row is gone, the result is ElementDeleted. If the row still exists
					// but could not be locked, the result is ElementLocked.
					if (this.existsVendedor(vendedor.Codigo) == false)
					{
						lockingResult = LockingResult.ElementDeleted;
					}
					else
					{
						lockingResult = LockingResult.ElementLocked;
					}
				}
				else
				{
					lockingResult = LockingResult.Success;
				}
			}
			catch(PersistenceException ePersist)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(OrathorException eOrathor)
			{
				getInstance().rollbackTransaction();
				if (eOrathor.Message.Contains("ORA-00054") == false)
				{
					throw new OrathorException(eOrathor.Message, eOrathor);
				}
				else
				{
					lockingResult = LockingResult.ElementLocked;
				}
			}
			catch(Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
			return lockingResult;
		}


		/// <summary>
		/// Overload of readVendedor that takes search text and a row count. It returns a container
		/// of sellers rather than a single seller, and the container is empty when the loader
		/// yields no rows.
		/// </summary>
		public BusinessContainer<Vendedor> readVendedor(string searchText, int rows)
		{
			try
			{
				VendedorDataBaseContainer vendedorDataBaseContainer = new VendedorDataBaseContainer(dataBaseAccess);
				vendedorDataBaseContainer.readByDesc(searchText, rows);
				//Cast
				BusinessContainer<Vendedor> vendedorContainer = new BusinessContainer<Vendedor>();
				IEnumerator itContainer = vendedorDataBaseContainer.GetEnumerator();
				while (itContainer.MoveNext( ) == true)
				{
					VendedorDataBase vendedorDataBase = (VendedorDataBase)itContainer.Current;
					vendedorContainer.Add(objectDataBaseToObject(vendedorDataBase));
				}
				return vendedorContainer;
			}
			catch(PersistenceException ePersist)
			{
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// Flattens the seller search into 8 text columns per row, in the same order as
		/// objectDataBaseToObject. Column 0 is the seller code and column 6 the user code.
		/// </summary>
		public string[][] getVendedorByDesc(string searchText, int rows)
		{
			try
			{
				VendedorDataBaseContainer vendedorDataBaseContainer = new VendedorDataBaseContainer(dataBaseAccess);
				vendedorDataBaseContainer.readByDesc(searchText, rows);
				//Cast
				string[][] arrayOfArrayOfStringsRows = new string[vendedorDataBaseContainer.Count][];
				int i=0;
				IEnumerator itContainer = vendedorDataBaseContainer.GetEnumerator();
				while (itContainer.MoveNext( ) == true)
				{
					VendedorDataBase vendedorDataBase = (VendedorDataBase)itContainer.Current;
					string[] arrayOfStringsRow = new string[8];
					arrayOfStringsRow[0] = vendedorDataBase.getCOAGECOD( );
					arrayOfStringsRow[1] = vendedorDataBase.getCOAGEDEN( );
					arrayOfStringsRow[2] = vendedorDataBase.getCOAGEDIR( );
					arrayOfStringsRow[3] = vendedorDataBase.getCOAGECP( ).ToString();
					arrayOfStringsRow[4] = vendedorDataBase.getCOAGETEL( );
					arrayOfStringsRow[5] = vendedorDataBase.getCOAGECOM( ).ToString();
					arrayOfStringsRow[6] = vendedorDataBase.getUSERCOD( );
					arrayOfStringsRow[7] = vendedorDataBase.getCOAGEMAIL( );
					arrayOfArrayOfStringsRows[i++] = arrayOfStringsRow;
				}
				return arrayOfArrayOfStringsRows;
			}
			catch(PersistenceException ePersist)
			{
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// Returns the seller codes as a one-column grid. The getter already returns a string, so
		/// unlike the client key list no ToString call is made.
		/// </summary>
		public string[][] getKeysVendedor()
		{
			try
			{
				VendedorDataBaseContainer vendedorDataBaseContainer = new VendedorDataBaseContainer(dataBaseAccess);
				vendedorDataBaseContainer.readByDesc(string.Empty, 0);
				//Cast
				string[][] arrayOfArrayOfStringsRows = new string[vendedorDataBaseContainer.Count][];
				int i=0;
				IEnumerator itContainer = vendedorDataBaseContainer.GetEnumerator();
				while (itContainer.MoveNext( ) == true)
				{
					VendedorDataBase vendedorDataBase = (VendedorDataBase)itContainer.Current;
					string[] arrayOfStringsRow = new string[1];
					arrayOfStringsRow[0] = vendedorDataBase.getCOAGECOD( );
					arrayOfArrayOfStringsRows[i++] = arrayOfStringsRow;
				}
				return arrayOfArrayOfStringsRows;
			}
			catch(PersistenceException ePersist)
			{
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// Seller overload, picked when the argument is a VendedorDataBase. It copies the 8 columns
		/// and marks the result Stored.
		/// </summary>
		private Vendedor objectDataBaseToObject(VendedorDataBase vendedorDataBase)
		{
			Vendedor vendedor = new Vendedor();
			vendedor.Codigo = vendedorDataBase.getCOAGECOD( );
			vendedor.Denominacion = vendedorDataBase.getCOAGEDEN( );
			vendedor.Direccion = vendedorDataBase.getCOAGEDIR( );
			vendedor.CodPostal = vendedorDataBase.getCOAGECP( );
			vendedor.Telefono = vendedorDataBase.getCOAGETEL( );
			vendedor.Comision = vendedorDataBase.getCOAGECOM( );
			vendedor.CodUsuario = vendedorDataBase.getUSERCOD( );
			vendedor.Email = vendedorDataBase.getCOAGEMAIL( );
			vendedor.PersistenceState = PersistenceStateEnum.Stored ;
			return vendedor;
		}


		/// <summary>
		/// Builds a new row object on every call, so each update, write or lock works on its own
		/// copy of the seller's current fields.
		/// </summary>
		private VendedorDataBase objectToObjectDataBase(Vendedor vendedor)
		{
			VendedorDataBase vendedorDataBase = new VendedorDataBase(dataBaseAccess);
			vendedorDataBase.setCOAGECOD(vendedor.Codigo);
			vendedorDataBase.setCOAGEDEN(vendedor.Denominacion);
			vendedorDataBase.setCOAGEDIR(vendedor.Direccion);
			vendedorDataBase.setCOAGECP(vendedor.CodPostal);
			vendedorDataBase.setCOAGETEL(vendedor.Telefono);
			vendedorDataBase.setCOAGECOM(vendedor.Comision);
			vendedorDataBase.setUSERCOD(vendedor.CodUsuario);
			vendedorDataBase.setCOAGEMAIL(vendedor.Email);
			return vendedorDataBase;
		}



		//Reserva
		public Reserva createReserva( )
		{
			return new Reserva();
		}


		/// <summary>
		/// A reservation is identified by the pair of company code (EMIBCOD) and reservation number
		/// (RENRO). Both are set before exists().
		/// </summary>
		public bool existsReserva(string codigoEmpresa, long numeroReserva)
		{
			try
			{
				Res_CabeDataBase res_cabeDataBase = new Res_CabeDataBase(dataBaseAccess);
				res_cabeDataBase.setEMIBCOD(codigoEmpresa);
				res_cabeDataBase.setRENRO(numeroReserva);
				return res_cabeDataBase.exists( );
			}
			catch(PersistenceException ePersist)
			{
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// Same pattern as readVendedor with the two-part key: it returns null when read() finds
		/// nothing. Conversion goes through the Res_CabeDataBase overload of
		/// objectDataBaseToObject.
		/// </summary>
		public Reserva readReserva(string codigoEmpresa, long numeroReserva)
		{
			try
			{
				Res_CabeDataBase res_cabeDataBase = new Res_CabeDataBase(dataBaseAccess);
				res_cabeDataBase.setEMIBCOD(codigoEmpresa);
				res_cabeDataBase.setRENRO(numeroReserva);
				if (res_cabeDataBase.read() == false)
				{
					return null;
				}
				Reserva reserva = objectDataBaseToObject(res_cabeDataBase);
				return reserva;
			}
			catch(PersistenceException ePersist)
			{
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// Counts reservations matching searchText, for sizing the pages read by
		/// readReservaByFilterPagination.
		/// </summary>
		public int countReservaByFilter(string searchText)
		{
			try
			{
				Res_CabeDataBaseContainer res_cabeDataBaseContainer = new Res_CabeDataBaseContainer(dataBaseAccess);
				return res_cabeDataBaseContainer.countByFilter(searchText);
			}
			catch(PersistenceException ePersist)
			{
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// Loads a page of reservations; begin and end pass unchanged to readByFilterAndPagination.
		/// </summary>
		public BusinessContainer<Reserva> readReservaByFilterPagination(string searchText, int begin, int end)
		{
			try
			{
				Res_CabeDataBaseContainer res_cabeDataBaseContainer = new Res_CabeDataBaseContainer(dataBaseAccess);
				res_cabeDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
				//Cast
				BusinessContainer<Reserva> reservaContainer = new BusinessContainer<Reserva>();
				IEnumerator itContainer = res_cabeDataBaseContainer.GetEnumerator();
				while (itContainer.MoveNext( ) == true)
				{
					Res_CabeDataBase res_cabeDataBase = (Res_CabeDataBase)itContainer.Current;
					reservaContainer.Add(objectDataBaseToObject(res_cabeDataBase));
				}
				return reservaContainer;
			}
			catch(PersistenceException ePersist)
			{
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// Same flow as updateVendedor. An invalid reservation is skipped without error, and the
		/// object is marked Stored only after the commit.
		/// </summary>
		public void updateReserva(Reserva reserva)
		{
			if (isValidReserva(reserva) == true)
			{
				try
				{
					getInstance().beginTransaction();
					Res_CabeDataBase res_cabeDataBase = objectToObjectDataBase(reserva);
					res_cabeDataBase.update();
					getInstance().commitTransaction();
					reserva.PersistenceState = PersistenceStateEnum.Stored;
				}
				catch(PersistenceException ePersist)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ePersist.Message, ePersist);
				}
				catch(Exception e)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			}
		}


		/// <summary>
		/// Like updateReserva but calls write(). The row object comes from the Reserva overload of
		/// objectToObjectDataBase.
		/// </summary>
		public void writeReserva(Reserva reserva)
		{
			if (isValidReserva(reserva) == true)
			{
				try
				{
					getInstance().beginTransaction();
					Res_CabeDataBase res_cabeDataBase = objectToObjectDataBase(reserva);
					res_cabeDataBase.write();
					getInstance().commitTransaction();
					reserva.PersistenceState = PersistenceStateEnum.Stored;
				}
				catch(PersistenceException ePersist)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ePersist.Message, ePersist);
				}
				catch(Exception e)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			}
		}


		/// <summary>
		/// Called outside the try blocks of updateReserva and writeReserva, so anything thrown by
		/// IsValid, including the error for a null reserva, reaches the caller without being
		/// wrapped.
		/// </summary>
		public bool isValidReserva(Reserva reserva)
		{
			return reserva.IsValid();
		}


		/// <summary>
		/// Deletes by the two-part key in its own transaction; no other field is set on the row
		/// object.
		/// </summary>
		public void deleteReserva(string codigoEmpresa, long numeroReserva)
		{
			try
			{
				getInstance().beginTransaction();
				Res_CabeDataBase res_cabeDataBase = new Res_CabeDataBase(dataBaseAccess);
				res_cabeDataBase.setEMIBCOD(codigoEmpresa);
				res_cabeDataBase.setRENRO(numeroReserva);
				res_cabeDataBase.delete();
				getInstance().commitTransaction();
			}
			catch(PersistenceException ePersist)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// Takes the key from the object itself. setDeleted is skipped if the delete throws.
		/// </summary>
		public void deleteReserva(Reserva reserva)
		{
			deleteReserva(reserva.CodigoEmpresa, reserva.NumeroReserva);
			reserva.setDeleted();
		}


		/// <summary>
		/// Mirrors lockVendedor. A failed Lock rolls back, then an existence check on the two-part
		/// key chooses between ElementDeleted and ElementLocked. A successful lock leaves the
		/// transaction open.
		/// </summary>
		public LockingResult lockReserva(Reserva reserva, bool bUpdate)
		{
			LockingResult lockingResult = LockingResult.ErrorInOperation;
			try
			{
				getInstance().beginTransaction();
				Res_CabeDataBase res_cabeDataBase = objectToObjectDataBase(reserva);
				if (res_cabeDataBase.Lock() == false)
				{
					getInstance().rollbackTransaction();
					if (this.existsReserva(reserva.CodigoEmpresa, reserva.NumeroReserva) == false)
					{
						lockingResult = LockingResult.ElementDeleted;
					}
					else
					{
						lockingResult = LockingResult.ElementLocked;
					}
				}
				else
				{
					lockingResult = LockingResult.Success;
				}
			}
			catch(PersistenceException ePersist)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ePersist.Message, ePersist);
			}
			catch(OrathorException eOrathor)
			{
				getInstance().rollbackTransaction();
				// Same rule as in lockVendedor: only a message containing ORA-00054 turns into
				// ElementLocked; any other message is rethrown.
				if (eOrathor.Message.Contains("ORA-00054") == false)
				{
					throw new OrathorException(eOrathor.Message, eOrathor);
				}
				else
				{
					lockingResult = LockingResult.ElementLocked;
				}
			}
			catch(Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
			return lockingResult;
		}
	}
}
