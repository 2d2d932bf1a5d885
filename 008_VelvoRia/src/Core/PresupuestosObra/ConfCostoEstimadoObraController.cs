/*
 * Maps ConfCostoEstimadoObra business objects to and from ConfCostoEstimadoObraDataBase records
 * keyed by ObrCod and IdVersion, and runs reads, writes, deletes, locks and version copies through
 * the persistence layer. Reads build a database object, set its keys or search criteria, and
 * convert each result with objectDataBaseToObject. Writes convert the other way with
 * objectToObjectDataBase inside a transaction taken from getInstance(), committing on success and
 * rolling back in every catch. New versions take their number from a per-ObrCod sequence and
 * either start with default values or copy an existing version together with its unit lines. Four
 * cost methods add up pending consumption times a per-unit cost taken from the configurations read
 * for a given ObrCod.
 */
using System;
using VelvoRia.Persistence;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Persistence.Access;
using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Util;

namespace VelvoRia.Core.PresupuestosObra
{
	// Controller class
	// ================
	//
	// Manages transactions with persistence layer, for the class ConfCostoEstimadoObra
	// All the persistence methods go into try catch blocks. Catch blocsk organize exceptions
	// in two levels: OrathorException and any other. OrathorException means expected error
	// situations.
	internal class ConfCostoEstimadoObraController : BaseController
	{
		/// <summary>
		/// Keeps the database access and common attributes in BaseController; every database object
		/// built below is created with the inherited dataBaseAccess.
		/// </summary>
		public ConfCostoEstimadoObraController(
#region Attributes
			DataBaseAccess dataBaseAccess, 
			CommonAttributesContainer commonAtributes
#endregion Attributes
			) : base(dataBaseAccess, commonAtributes) { }
	
		/// <summary>
		/// Returns a fresh business object with no keys set; it is not marked Persistent until it
		/// is written or loaded.
		/// </summary>
		public ConfCostoEstimadoObra createConfCostoEstimadoObra()
		{
			return new ConfCostoEstimadoObra();
		}

		/// <summary>
		/// Returns whether a record with this key pair exists. No transaction is opened, so callers
		/// such as lockConfCostoEstimadoObra can use it after rolling back.
		/// </summary>
		public bool existsConfCostoEstimadoObra(
			string obrCod, 
			int idVersion
			)
			
		{
			try
			{
				ConfCostoEstimadoObraDataBase confCostoEstimadoObraDataBase = new ConfCostoEstimadoObraDataBase(dataBaseAccess);
				confCostoEstimadoObraDataBase.setObrCod(obrCod);
				confCostoEstimadoObraDataBase.setIdVersion(idVersion);
				return confCostoEstimadoObraDataBase.exists();
			}
			catch(PersistenceException persistenceException)
			{
				// A persistence failure and any other failure are both rewrapped with the same
				// message and no ActionOnCatch, so callers cannot tell them apart by type.
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}
		/// <summary>
		/// Loads one configuration by its full key, or returns null when read() finds no row.
		/// Callers that read a base version, such as getWriteConfCostoEstimadoObraPorBase, must
		/// handle that null.
		/// </summary>
		public ConfCostoEstimadoObra readConfCostoEstimadoObra(
			string obrCod, 
			int idVersion
			)
			
		{
			try
			{
				ConfCostoEstimadoObraDataBase confCostoEstimadoObraDataBase = new ConfCostoEstimadoObraDataBase(dataBaseAccess);
				confCostoEstimadoObraDataBase.setObrCod(obrCod);
				confCostoEstimadoObraDataBase.setIdVersion(idVersion);
				// read() fills the database object in place and reports whether a row matched, so
				// the conversion below sees the loaded values.
				if(!confCostoEstimadoObraDataBase.read())
				{
					return null;
				}
				// The converted object comes back marked Persistent because it mirrors a stored
				// row.
				ConfCostoEstimadoObra confCostoEstimadoObra = objectDataBaseToObject (confCostoEstimadoObraDataBase);
				return confCostoEstimadoObra;
			}
			catch(PersistenceException persistenceException)
			{
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}

		/// <summary>
		/// Delegates to the object's own validation. A null argument is not guarded here, so it
		/// fails on the call.
		/// </summary>
		public Boolean isValidConfCostoEstimadoObra(ConfCostoEstimadoObra confCostoEstimadoObra)
		{
			return confCostoEstimadoObra.IsValid();
		}
		/// <summary>
		/// Does nothing when the object is invalid: no write, no exception, and PersistenceState is
		/// left as it was, so callers must check validity themselves to see why nothing was saved.
		/// </summary>
		public void updateConfCostoEstimadoObra(ConfCostoEstimadoObra confCostoEstimadoObra)
		{
			if (isValidConfCostoEstimadoObra(confCostoEstimadoObra))
			{
				try
				{
					// The transaction is opened before conversion, so an exception while building
					// the database object is also rolled back below.
					getInstance().beginTransaction();
					ConfCostoEstimadoObraDataBase confCostoEstimadoObraDataBase = objectToObjectDataBase(confCostoEstimadoObra);
					confCostoEstimadoObraDataBase.update();
					getInstance().commitTransaction();
					// The state is changed only after the commit succeeds, so a failed update
					// leaves the object in its earlier state.
					confCostoEstimadoObra.PersistenceState = PersistenceStateEnum.Persistent;
				}
				catch(PersistenceException persistenceException)
				{ 
					getInstance().rollbackTransaction();
					throw new OrathorException(persistenceException.Message, persistenceException);
				}
				catch (Exception exception)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(exception.Message, exception);
				}
			}
		}
						
		/// <summary>
		/// Inserts a new row with the same validity gate as the update: an invalid object is
		/// silently skipped.
		/// </summary>
		public void writeConfCostoEstimadoObra(ConfCostoEstimadoObra confCostoEstimadoObra)
		{
			if (isValidConfCostoEstimadoObra(confCostoEstimadoObra))
			{
				try
				{
					getInstance().beginTransaction();
					ConfCostoEstimadoObraDataBase confCostoEstimadoObraDataBase = objectToObjectDataBase(confCostoEstimadoObra);
					confCostoEstimadoObraDataBase.write();
					getInstance().commitTransaction();
					confCostoEstimadoObra.PersistenceState = PersistenceStateEnum.Persistent;
				}
				catch(PersistenceException persistenceException)
				{ 
					getInstance().rollbackTransaction();
					// PropagateToUI decides whether the wrapped exception asks for a message to be
					// displayed or only logged.
					ActionOnCatch actionOnCatch = persistenceException.PropagateToUI? ActionOnCatch.DisplayMessage: ActionOnCatch.WriteInLog;
					if(persistenceException.PropagateToUI)
					{
	          				// When the error is meant for the user, it is also attached to the
	          				// object under the IdVersion field, so a form bound to the object can
	          				// show it next to that field.
	          				confCostoEstimadoObra.AddExternalError("IdVersion", persistenceException.Message);
					}
					throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
				}
				catch (Exception exception)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(exception.Message, exception);
				}
			}
		}
		/// <summary>
		/// Deletes the unit lines of the version first and then the header row, both in one
		/// transaction, so a failure in either step rolls back both and no header is left without
		/// its lines, or lines without their header.
		/// </summary>
		public void deleteConfCostoEstimadoObra(
			string obrCod, 
			int idVersion
			)
			
		{
			try
			{
				getInstance().beginTransaction();
				// The unit lines are selected by the same ObrCod and IdVersion pair as the header.
				ConfCostoEstimadoObraUnitariosDataBase confCostoEstimadoObraUnitariosDataBase = new ConfCostoEstimadoObraUnitariosDataBase(dataBaseAccess);
				confCostoEstimadoObraUnitariosDataBase.setObrCod(obrCod);
				confCostoEstimadoObraUnitariosDataBase.setIdVersion(idVersion);
				confCostoEstimadoObraUnitariosDataBase.delete();
				ConfCostoEstimadoObraDataBase confCostoEstimadoObraDataBase = new ConfCostoEstimadoObraDataBase(dataBaseAccess);
				confCostoEstimadoObraDataBase.setObrCod(obrCod);
				confCostoEstimadoObraDataBase.setIdVersion(idVersion);
				confCostoEstimadoObraDataBase.delete();
				getInstance().commitTransaction();
			}
			catch(PersistenceException persistenceException)
			{
				getInstance().rollbackTransaction();
				ActionOnCatch actionOnCatch = persistenceException.PropagateToUI? ActionOnCatch.DisplayMessage: ActionOnCatch.WriteInLog;
				throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
			}
			catch (Exception exception)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception);
			}
		}
		/// <summary>
		/// Deletes by the object's keys and marks the object deleted only when the delete succeeds.
		/// </summary>
		public void deleteConfCostoEstimadoObra(ConfCostoEstimadoObra confCostoEstimadoObra)
		{
			try
			{	
				deleteConfCostoEstimadoObra(confCostoEstimadoObra.ObrCod, confCostoEstimadoObra.IdVersion);
				confCostoEstimadoObra.setDeleted();
			}
			catch (OrathorException orathorException)
			{	
				// Only errors flagged for display are attached to the object under IdVersion;
				// logged errors are rethrown without touching it.
				if(orathorException.Action == ActionOnCatch.DisplayMessage)
				{
					confCostoEstimadoObra.AddExternalError("IdVersion", orathorException.Message);
				}
				throw orathorException;
			}
		}
		/// <summary>
		/// Opens a transaction and tries to lock the row that matches the object's current values.
		/// On success the transaction begun here is neither committed nor rolled back, so it stays
		/// open and the caller must end it.
		/// </summary>
		public LockingResult lockConfCostoEstimadoObra(ConfCostoEstimadoObra confCostoEstimadoObra, Boolean bUpdate)
		{
			LockingResult lockingResult = LockingResult.LockFails;
			try
			{
				getInstance().beginTransaction();
				
				ConfCostoEstimadoObraDataBase confCostoEstimadoObraDataBase = objectToObjectDataBase(confCostoEstimadoObra);
				// A false result means the lock could not be taken on the row as the object
				// describes it. The existence check below then tells a removed row from a changed
				// one.
				if(!confCostoEstimadoObraDataBase.Lock())
				{
					// The transaction is rolled back before the existence check, so that check
					// runs outside it.
					getInstance().rollbackTransaction();
					if (!existsConfCostoEstimadoObra(confCostoEstimadoObra.ObrCod, confCostoEstimadoObra.IdVersion))
					{
						lockingResult = LockingResult.RecordDeleted;
					}
					else 
					{
						lockingResult = LockingResult.RecordChanged;
					}
				}
				else
				{
					lockingResult = LockingResult.LockOk;
				}
				
			}
			catch (PersistenceException persistenceExeption)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(persistenceExeption.Message, persistenceExeption);
			}
			catch (OrathorException orathorException)
			{
				getInstance().rollbackTransaction();
				// A message containing ORA-00054 is reported as RecordChanged instead of being
				// thrown; every other OrathorException is wrapped again and rethrown.
				if (orathorException.Message.Contains("ORA-00054"))
				{
					lockingResult = LockingResult.RecordChanged;
				}
				else
				{
					throw new OrathorException(orathorException.Message, orathorException);
				}
			}
			catch (Exception exception)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception);
			}
		
			return lockingResult;
		}
		/// <summary>
		/// Returns all configurations read by readByObrCod for this ObrCod, converted to business
		/// objects. The cost methods below call it with filtro set to true.
		/// </summary>
		public BusinessContainer<ConfCostoEstimadoObra> readConfCostoEstimadoObra(
			string obrCod, 
			Boolean filtro
			)
		{
			try
			{
				ConfCostoEstimadoObraDataBaseContainer confCostoEstimadoObraDataBaseContainer = new ConfCostoEstimadoObraDataBaseContainer(dataBaseAccess);
				confCostoEstimadoObraDataBaseContainer.readByObrCod(obrCod, filtro);
				// An empty result still yields an empty container, not null, so the cost methods
				// can loop over it without a check.
				BusinessContainer<ConfCostoEstimadoObra> confCostoEstimadoObraContainer = new BusinessContainer<ConfCostoEstimadoObra>();
				foreach(ConfCostoEstimadoObraDataBase confCostoEstimadoObraDataBase in confCostoEstimadoObraDataBaseContainer)
				{
					confCostoEstimadoObraContainer.Add(objectDataBaseToObject(confCostoEstimadoObraDataBase));
				}
				return confCostoEstimadoObraContainer;
			}
			catch(PersistenceException persistenceException)
			{
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}

		/// <summary>
		/// Searches configurations by text through readByDesc, returning at most what the container
		/// reads for the given rows value.
		/// </summary>
		public BusinessContainer<ConfCostoEstimadoObra>
			readConfCostoEstimadoObra
			(
				Boolean consultar,
				string searchText,
				int rows
			)
		{
			try
			{					
				
				ConfCostoEstimadoObraDataBaseContainer confCostoEstimadoObraDataBaseContainer = new ConfCostoEstimadoObraDataBaseContainer(dataBaseAccess);
				confCostoEstimadoObraDataBaseContainer.readByDesc(searchText, rows);
				BusinessContainer<ConfCostoEstimadoObra> confCostoEstimadoObraContainer = new BusinessContainer<ConfCostoEstimadoObra>();
				foreach(ConfCostoEstimadoObraDataBase confCostoEstimadoObraDataBase in confCostoEstimadoObraDataBaseContainer)
				{
					confCostoEstimadoObraContainer.Add(objectDataBaseToObject(confCostoEstimadoObraDataBase));
				}
				return confCostoEstimadoObraContainer;
			}
			catch(PersistenceException persistenceException)
			{
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}

		/// <summary>
		/// Builds a list of key pairs for every record that readByDesc returns when given an empty
		/// search text and a row count of zero.
		/// </summary>
		public string[][] getKeysConfCostoEstimadoObra()
		{
			try
			{
				ConfCostoEstimadoObraDataBaseContainer confCostoEstimadoObraDataBaseContainer = new ConfCostoEstimadoObraDataBaseContainer(dataBaseAccess);
				confCostoEstimadoObraDataBaseContainer.readByDesc(String.Empty, 0);
				// The array is sized from Count before the loop, so index stays within bounds as
				// long as enumeration yields Count items.
				string[][] result = new string[confCostoEstimadoObraDataBaseContainer.Count][];
				int index = 0;
				foreach(ConfCostoEstimadoObraDataBase confCostoEstimadoObraDataBase in confCostoEstimadoObraDataBaseContainer)
				{
					// Each row holds ObrCod followed by IdVersion as text; for example, a record
					// with ObrCod "A1" and IdVersion 3 becomes {"A1", "3"}.
					string[] row = new string[2];
					row[0] = confCostoEstimadoObraDataBase.getObrCod();
					row[1] = confCostoEstimadoObraDataBase.getIdVersion().ToString();
					result[index] = row;
					index++;
				}
				return result;
			}
			catch(PersistenceException persistenceException)
			{
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}

		
		/// <summary>
		/// Copies all ten stored fields into a new business object and marks it Persistent, since
		/// its values come from a stored row.
		/// </summary>
		private ConfCostoEstimadoObra objectDataBaseToObject (
				ConfCostoEstimadoObraDataBase confCostoEstimadoObraDataBase)
		{
			ConfCostoEstimadoObra confCostoEstimadoObra = new ConfCostoEstimadoObra();
			confCostoEstimadoObra.ObrCod = confCostoEstimadoObraDataBase.getObrCod();
			confCostoEstimadoObra.IdVersion = confCostoEstimadoObraDataBase.getIdVersion();
			confCostoEstimadoObra.Activa = confCostoEstimadoObraDataBase.getActiva();
			confCostoEstimadoObra.Fecha = confCostoEstimadoObraDataBase.getFecha();
			confCostoEstimadoObra.Descripcion = confCostoEstimadoObraDataBase.getDescripcion();
			confCostoEstimadoObra.CreadaPor = confCostoEstimadoObraDataBase.getCreadaPor();
			confCostoEstimadoObra.CostoPrevisto = confCostoEstimadoObraDataBase.getCostoPrevisto();
			confCostoEstimadoObra.CostoContratado = confCostoEstimadoObraDataBase.getCostoContratado();
			confCostoEstimadoObra.CostoUltimaCompra = confCostoEstimadoObraDataBase.getCostoUltimaCompra();
			confCostoEstimadoObra.CostoEstimado = confCostoEstimadoObraDataBase.getCostoEstimado();

			confCostoEstimadoObra.PersistenceState = PersistenceStateEnum.Persistent;
			return confCostoEstimadoObra;
			}

		/// <summary>
		/// Copies the same ten fields into a new database object bound to this controller's
		/// dataBaseAccess. The business object's PersistenceState is not read or changed here;
		/// callers set it after a successful write.
		/// </summary>
		private ConfCostoEstimadoObraDataBase objectToObjectDataBase(ConfCostoEstimadoObra confCostoEstimadoObra)
		{
			ConfCostoEstimadoObraDataBase confCostoEstimadoObraDataBase = new ConfCostoEstimadoObraDataBase(dataBaseAccess);
			confCostoEstimadoObraDataBase.setObrCod(confCostoEstimadoObra.ObrCod);
			confCostoEstimadoObraDataBase.setIdVersion(confCostoEstimadoObra.IdVersion);
			confCostoEstimadoObraDataBase.setActiva(confCostoEstimadoObra.Activa);
			confCostoEstimadoObraDataBase.setFecha(confCostoEstimadoObra.Fecha);
			confCostoEstimadoObraDataBase.setDescripcion(confCostoEstimadoObra.Descripcion);
			confCostoEstimadoObraDataBase.setCreadaPor(confCostoEstimadoObra.CreadaPor);
			confCostoEstimadoObraDataBase.setCostoPrevisto(confCostoEstimadoObra.CostoPrevisto);
			confCostoEstimadoObraDataBase.setCostoContratado(confCostoEstimadoObra.CostoContratado);
			confCostoEstimadoObraDataBase.setCostoUltimaCompra(confCostoEstimadoObra.CostoUltimaCompra);
			confCostoEstimadoObraDataBase.setCostoEstimado(confCostoEstimadoObra.CostoEstimado);

			
			return confCostoEstimadoObraDataBase;
			}
							
			
		
		/// <summary>
		/// Asks the container for the next IdVersion number for this ObrCod; the two
		/// version-creating methods below call it inside their own transaction.
		/// </summary>
		public int getConfCostoEstimadoObraSec(string obrCod)
		{
			try
			{
				ConfCostoEstimadoObraDataBaseContainer confCostoEstimadoObraDataBaseContainer = new ConfCostoEstimadoObraDataBaseContainer(dataBaseAccess);
				return confCostoEstimadoObraDataBaseContainer.getConfCostoEstimadoObraSec(obrCod);
			}
			catch(PersistenceException persistenceException)
			{
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
	
		}


		/// <summary>
		/// Creates a new version with default values and returns its number. The sequence value and
		/// the insert share one transaction, so if the write fails nothing is stored and an
		/// OrathorException is thrown instead of a number.
		/// </summary>
		public int getWriteConfCostoEstimadoObra(string obrCod, string creadaPor)
			
		{

			int idVersion = 0;
			try
			{
				getInstance().beginTransaction();
				idVersion = getInstance().getConfCostoEstimadoObraSec(obrCod);

				ConfCostoEstimadoObra confCostoEstimadoObra = getInstance().createConfCostoEstimadoObra();
				confCostoEstimadoObra.CreadaPor = creadaPor;
				confCostoEstimadoObra.IdVersion = idVersion;
				confCostoEstimadoObra.ObrCod = obrCod;
				// The new version has the current time as Fecha, Activa "N", a single-space
				// Descripcion and all four cost fields at zero.
				confCostoEstimadoObra.Fecha = DateTime.Now;
				confCostoEstimadoObra.Activa = "N";
				confCostoEstimadoObra.Descripcion = " ";
				confCostoEstimadoObra.CostoPrevisto = 0;
				confCostoEstimadoObra.CostoContratado = 0;
				confCostoEstimadoObra.CostoUltimaCompra = 0;
				confCostoEstimadoObra.CostoEstimado = 0;

				ConfCostoEstimadoObraDataBase confCostoEstimadoObraDataBase = objectToObjectDataBase(confCostoEstimadoObra);
				confCostoEstimadoObraDataBase.write();
				// The object is marked Persistent before the commit. It is local to this method,
				// so only the returned number reaches the caller.
				confCostoEstimadoObra.PersistenceState = PersistenceStateEnum.Persistent;
	
				getInstance().commitTransaction();
			}
			catch(PersistenceException persistenceException)
			{ 
				getInstance().rollbackTransaction();
				idVersion = 0;
				ActionOnCatch actionOnCatch = persistenceException.PropagateToUI? ActionOnCatch.DisplayMessage: ActionOnCatch.WriteInLog;
				throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
			}
			catch (Exception exception)
			{
				getInstance().rollbackTransaction();
				idVersion = 0;
				throw new OrathorException(exception.Message, exception);
			}

			return idVersion;
		}
		
		/// <summary>
		/// Creates a new version for ObrCod by copying the header of version idVersion and each of
		/// its unit lines, all in one transaction, and returns the new version number.
		/// </summary>
		public int getWriteConfCostoEstimadoObraPorBase(string obrCod, int idVersion, string creadaPor)
			
		{
			int idVersionNew = 0;
			try
			{
				getInstance().beginTransaction();
				// The new number is taken before the base is read, so the copy gets a new key
				// while idVersion still names the source.
				idVersionNew = getInstance().getConfCostoEstimadoObraSec(obrCod);

				// If the base version does not exist this read returns null, the property
				// assignment below throws, and the general catch rolls back and rethrows as
				// OrathorException.
				ConfCostoEstimadoObra confCostoEstimadoObra = getInstance().readConfCostoEstimadoObra(obrCod, idVersion);
				confCostoEstimadoObra.ObrCod = obrCod;
				confCostoEstimadoObra.IdVersion = idVersionNew;
				confCostoEstimadoObra.CreadaPor = creadaPor;
				confCostoEstimadoObra.Fecha = DateTime.Now;
				// Only the key, author, date and Activa are replaced; Descripcion and the four
				// costs are carried over from the base version.
				confCostoEstimadoObra.Activa = "N";

				ConfCostoEstimadoObraDataBase confCostoEstimadoObraDataBase = objectToObjectDataBase(confCostoEstimadoObra);
				confCostoEstimadoObraDataBase.write();
				confCostoEstimadoObra.PersistenceState = PersistenceStateEnum.Persistent;

				// Lines are read from the base version, then written under idVersionNew with every
				// value field copied unchanged.
				BusinessContainer<ConfCostoEstimadoObraUnitarios> listaConfCostoEstimadoObraUnitarios = getInstance().readConfCostoEstimadoObraUnitarios(idVersion, obrCod);

				// With no lines in the base version the loop does nothing, and the copy consists
				// of the header alone.
				foreach (ConfCostoEstimadoObraUnitarios confCostoEstimadoObraUnitarios in listaConfCostoEstimadoObraUnitarios)
				{
					ConfCostoEstimadoObraUnitariosDataBase confCostoEstimadoObraUnitariosDataBase = new ConfCostoEstimadoObraUnitariosDataBase(dataBaseAccess);
					confCostoEstimadoObraUnitariosDataBase.setObrCod(obrCod);
					confCostoEstimadoObraUnitariosDataBase.setIdVersion(idVersionNew);
					confCostoEstimadoObraUnitariosDataBase.setIdUniPar(confCostoEstimadoObraUnitarios.IdUniPar);
					confCostoEstimadoObraUnitariosDataBase.setDescUniPar(confCostoEstimadoObraUnitarios.DescUniPar);
					confCostoEstimadoObraUnitariosDataBase.setTipoUniPar(confCostoEstimadoObraUnitarios.TipoUniPar);
					confCostoEstimadoObraUnitariosDataBase.setUnidades(confCostoEstimadoObraUnitarios.Unidades);
					confCostoEstimadoObraUnitariosDataBase.setCostoPrevisto(confCostoEstimadoObraUnitarios.CostoPrevisto);
					confCostoEstimadoObraUnitariosDataBase.setCostoContratado(confCostoEstimadoObraUnitarios.CostoContratado);
					confCostoEstimadoObraUnitariosDataBase.setCostoUltimaCompra(confCostoEstimadoObraUnitarios.CostoUltimaCompra);
					confCostoEstimadoObraUnitariosDataBase.setCostoEstimado(confCostoEstimadoObraUnitarios.CostoEstimado);
					confCostoEstimadoObraUnitariosDataBase.setTotalPrevisto(confCostoEstimadoObraUnitarios.TotalPrevisto);
					confCostoEstimadoObraUnitariosDataBase.setTotalContratado(confCostoEstimadoObraUnitarios.TotalContratado);
					confCostoEstimadoObraUnitariosDataBase.setTotalUltimaCompra(confCostoEstimadoObraUnitarios.TotalUltimaCompra);
					confCostoEstimadoObraUnitariosDataBase.setTotalEstimado(confCostoEstimadoObraUnitarios.TotalEstimado);
					confCostoEstimadoObraUnitariosDataBase.setComentario(confCostoEstimadoObraUnitarios.Comentario);

					confCostoEstimadoObraUnitariosDataBase.write();
					confCostoEstimadoObraUnitarios.PersistenceState = PersistenceStateEnum.Persistent;
				}

				getInstance().commitTransaction();
			}
			catch(PersistenceException persistenceException)
			{ 
				getInstance().rollbackTransaction();
				idVersionNew = 0;
        			ActionOnCatch actionOnCatch = persistenceException.PropagateToUI? ActionOnCatch.DisplayMessage: ActionOnCatch.WriteInLog;
				throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
			}
			catch (Exception exception)
			{
				getInstance().rollbackTransaction();
				idVersionNew = 0;
				throw new OrathorException(exception.Message, exception);
			}

			return idVersionNew;
		}
			
		/// <summary>
		/// Reads configurations through the readByDesc overload that takes ObrCod and an Estado
		/// value, and converts each row.
		/// </summary>
		public BusinessContainer<ConfCostoEstimadoObra> readConfCostoEstimadoObra(string obrCod, string Estado)
		{
			try
			{
				ConfCostoEstimadoObraDataBaseContainer confCostoEstimadoObraDataBaseContainer = new ConfCostoEstimadoObraDataBaseContainer(dataBaseAccess);
				confCostoEstimadoObraDataBaseContainer.readByDesc(obrCod, Estado);
				BusinessContainer<ConfCostoEstimadoObra> confCostoEstimadoObraContainer = new BusinessContainer<ConfCostoEstimadoObra>();
				foreach(ConfCostoEstimadoObraDataBase confCostoEstimadoObraDataBase in confCostoEstimadoObraDataBaseContainer)
				{
					confCostoEstimadoObraContainer.Add(objectDataBaseToObject(confCostoEstimadoObraDataBase));
				}
				return confCostoEstimadoObraContainer;
			}
			catch(PersistenceException persistenceException)
			{
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}


		/// <summary>
		/// Returns the pending cost at CostoPrevisto: for each AcopiodeNecesidades entry matching
		/// the work, budget, chapter, component and contract, it adds ConsumoPend times the
		/// per-unit cost that getCalculoCostoPrevisto returns for that entry's IdUniPar. There is
		/// no try block here, so exceptions from the per-unit lookup propagate unchanged.
		/// </summary>
		public decimal getConfCostoEstimadoObraCostoPrevisto
		(
			BusinessContainer<AcopiodeNecesidades> objAcopioNecesidadesContainer,
			string sObra,
			string sPresu,
			string sCapitulo,
			string sDescompuesto,
			string sContrato
		)
		{
			decimal dCostoPendiente = 0;
			decimal dCostoPrevisto = 0;

			ConfCostoEstimadoObraUnitariosDataBase objConfCostoEstimadoObraUnitariosDataBase = new ConfCostoEstimadoObraUnitariosDataBase(dataBaseAccess);

			BusinessContainer<ConfCostoEstimadoObra> confCostoEstimadoObraContainer=getInstance().readConfCostoEstimadoObra(sObra, true);

			// The loop runs at most once: only the first configuration returned is looked at, and
			// when there are none the result is zero.
			foreach (ConfCostoEstimadoObra itemConfCostoEstimadoObra in confCostoEstimadoObraContainer)
			{
				// When the first configuration's CostoPrevisto is anything other than 1, the
				// method returns zero without looking at any entry.
				if (itemConfCostoEstimadoObra.CostoPrevisto!=1)
				{
					break;
				}

				foreach (AcopiodeNecesidades acopioNecesidades in objAcopioNecesidadesContainer)
				{
					// Each AcopiodeNecesidades entry must match on all five fields. Only AnDesCon
					// is converted and trimmed, so sContrato must already be trimmed to match.
					if (acopioNecesidades.ObrCod.Equals(sObra) && acopioNecesidades.Presupuesto.Equals(sPresu) && acopioNecesidades.AnCapCod.Equals(sCapitulo) 
					&& acopioNecesidades.AnDesCod.Equals(sDescompuesto) && Convert.ToString(acopioNecesidades.AnDesCon).Trim().Equals(sContrato))
					{
						dCostoPrevisto=objConfCostoEstimadoObraUnitariosDataBase.getCalculoCostoPrevisto(sObra, acopioNecesidades.IdUniPar, itemConfCostoEstimadoObra.IdVersion);
						// Worked example: two matching entries with ConsumoPend 10 and 5 and
						// per-unit costs 2.5 and 4 give 10×2.5 + 5×4 = 45.
						dCostoPendiente += acopioNecesidades.ConsumoPend*dCostoPrevisto;
					}
				}
				// Ends the outer loop after the first configuration, so later configurations never
				// add to the total.
				break;

			}


			return dCostoPendiente;
		}


		/// <summary>
		/// Same matching and summing as the CostoPrevisto method, but every configuration whose
		/// CostoContratado is not zero contributes, and that CostoContratado value is passed to the
		/// per-unit lookup.
		/// </summary>
		public decimal getConfCostoEstimadoObraCostoContratado
		(
			BusinessContainer<AcopiodeNecesidades> objAcopioNecesidadesContainer,
			string sObra,
			string sPresu,
			string sCapitulo,
			string sDescompuesto,
			string sContrato
		)
		{
			decimal dCostoPendiente = 0;
			decimal dCostoContratado = 0;

			ConfCostoEstimadoObraUnitariosDataBase objConfCostoEstimadoObraUnitariosDataBase = new ConfCostoEstimadoObraUnitariosDataBase(dataBaseAccess);

			BusinessContainer<ConfCostoEstimadoObra> confCostoEstimadoObraContainer=getInstance().readConfCostoEstimadoObra(sObra, true);

			foreach (ConfCostoEstimadoObra itemConfCostoEstimadoObra in confCostoEstimadoObraContainer)
			{
				// Configurations with CostoContratado equal to zero are skipped. When several are
				// non-zero, each adds its own pass over the entries, so the same matching entry is
				// counted once per such configuration.
				if (itemConfCostoEstimadoObra.CostoContratado!=0)
				{
					foreach (AcopiodeNecesidades acopioNecesidades in objAcopioNecesidadesContainer)
					{
						if (acopioNecesidades.ObrCod.Equals(sObra) && acopioNecesidades.Presupuesto.Equals(sPresu) && acopioNecesidades.AnCapCod.Equals(sCapitulo) 
						&& acopioNecesidades.AnDesCod.Equals(sDescompuesto) && Convert.ToString(acopioNecesidades.AnDesCon).Trim().Equals(sContrato))
						{
							// The per-unit value depends on the entry's IdUniPar, the
							// configuration's IdVersion and its CostoContratado, and replaces the
							// previous value on every match.
							dCostoContratado=objConfCostoEstimadoObraUnitariosDataBase.getCalculoCostoContratado(sObra, acopioNecesidades.IdUniPar, itemConfCostoEstimadoObra.IdVersion, itemConfCostoEstimadoObra.CostoContratado);
							dCostoPendiente += acopioNecesidades.ConsumoPend*dCostoContratado;
						}
					}
				}
			}

			return dCostoPendiente;
		}


		/// <summary>
		/// Same scheme for CostoUltimaCompra: each configuration with a non-zero CostoUltimaCompra
		/// adds ConsumoPend times the per-unit value from getCalculoCostoUltCompra for every
		/// matching entry.
		/// </summary>
		public decimal getConfCostoEstimadoObraCostoUltCompra
		(
			BusinessContainer<AcopiodeNecesidades> objAcopioNecesidadesContainer,
			string sObra,
			string sPresu,
			string sCapitulo,
			string sDescompuesto,
			string sContrato
		)
		{
			decimal dCostoPendiente = 0;
			decimal dCostoUltimaCompra = 0;

			ConfCostoEstimadoObraUnitariosDataBase objConfCostoEstimadoObraUnitariosDataBase = new ConfCostoEstimadoObraUnitariosDataBase(dataBaseAccess);

			BusinessContainer<ConfCostoEstimadoObra> confCostoEstimadoObraContainer=getInstance().readConfCostoEstimadoObra(sObra, true);

			foreach (ConfCostoEstimadoObra itemConfCostoEstimadoObra in confCostoEstimadoObraContainer)
			{
				if (itemConfCostoEstimadoObra.CostoUltimaCompra!=0)
				{
					foreach (AcopiodeNecesidades acopioNecesidades in objAcopioNecesidadesContainer)
					{
						if (acopioNecesidades.ObrCod.Equals(sObra) && acopioNecesidades.Presupuesto.Equals(sPresu) && acopioNecesidades.AnCapCod.Equals(sCapitulo) 
							&& acopioNecesidades.AnDesCod.Equals(sDescompuesto) && Convert.ToString(acopioNecesidades.AnDesCon).Trim().Equals(sContrato))
						{
							// Worked example: one configuration and two matching entries with
							// ConsumoPend 3 and 2 and per-unit values 7 and 1.5 give 3×7 + 2×1.5 =
							// 24.
							dCostoUltimaCompra=objConfCostoEstimadoObraUnitariosDataBase.getCalculoCostoUltCompra(sObra, acopioNecesidades.IdUniPar, itemConfCostoEstimadoObra.IdVersion, itemConfCostoEstimadoObra.CostoUltimaCompra);
							dCostoPendiente += acopioNecesidades.ConsumoPend*dCostoUltimaCompra;
						}
					}
				}
			}

			return dCostoPendiente;
		}

		/// <summary>
		/// Same scheme for CostoEstimado: each configuration with a non-zero CostoEstimado adds
		/// ConsumoPend times the per-unit value from getCalculoCostoEstimado for every matching
		/// entry, and the result is zero when no configuration or no entry qualifies.
		/// </summary>
		public decimal getConfCostoEstimadoObraCostoEstimado
		(
			BusinessContainer<AcopiodeNecesidades> objAcopioNecesidadesContainer,
			string sObra,
			string sPresu,
			string sCapitulo,
			string sDescompuesto,
			string sContrato
		)
		{
			decimal dCostoPendiente = 0;
			decimal dCostoEstimado = 0;

			ConfCostoEstimadoObraUnitariosDataBase objConfCostoEstimadoObraUnitariosDataBase = new ConfCostoEstimadoObraUnitariosDataBase(dataBaseAccess);

			BusinessContainer<ConfCostoEstimadoObra> confCostoEstimadoObraContainer=getInstance().readConfCostoEstimadoObra(sObra, true);

			foreach (ConfCostoEstimadoObra itemConfCostoEstimadoObra in confCostoEstimadoObraContainer)
			{
				if (itemConfCostoEstimadoObra.CostoEstimado!=0)
				{
					foreach (AcopiodeNecesidades acopioNecesidades in objAcopioNecesidadesContainer)
					{
						if (acopioNecesidades.ObrCod.Equals(sObra) && acopioNecesidades.Presupuesto.Equals(sPresu) && acopioNecesidades.AnCapCod.Equals(sCapitulo) 
						&& acopioNecesidades.AnDesCod.Equals(sDescompuesto) && Convert.ToString(acopioNecesidades.AnDesCon).Trim().Equals(sContrato))
						{
							// The configuration's own CostoEstimado goes to the lookup along with
							// the entry's IdUniPar, so each configuration can yield a different
							// per-unit value for the same entry.
							dCostoEstimado = objConfCostoEstimadoObraUnitariosDataBase.getCalculoCostoEstimado(sObra, acopioNecesidades.IdUniPar, itemConfCostoEstimadoObra.IdVersion, itemConfCostoEstimadoObra.CostoEstimado);
							dCostoPendiente += acopioNecesidades.ConsumoPend*dCostoEstimado;
						}
					}
				}
			}

			return dCostoPendiente;
		}

	}
}
