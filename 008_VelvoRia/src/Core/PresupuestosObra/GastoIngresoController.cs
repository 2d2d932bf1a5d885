/*
 * Keeps income/expense headers and their numbered lines in step with the database, and turns
 * imported payroll data into such lines. Each public read or write builds a persistence record
 * from the business object, or the reverse, through the paired mapping methods. Public writers
 * open, commit or roll back the shared transaction from getInstance() themselves. Payroll handling
 * is split across separate methods. getInfoXML or getInfoExcel yield one fifteen-column string
 * table, and ValidarDatosExcel lists per-cell errors. GenerarCostosNominas creates or refreshes
 * the header in a single transaction, rebuilds its lines through getGastoIngresoNomina and
 * generarLineasGastoIngreso, commits and reads the lines back.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Utils.Enums;
using VelvoRia.Service.ImputacionCostos.EmpleadosService;


namespace VelvoRia.Core.PresupuestosObra
{
	/// <summary>
	/// Controller for income/expense headers (CosGioC) and their lines (CosGiol). It also imports
	/// payroll from XML or spreadsheet files, validates it and turns it into cost lines. Public
	/// methods wrap errors in OrathorException. Methods ending in Internal leave the transaction
	/// to the caller.
	/// </summary>
	internal class GastoIngresoController : BaseController
	{
		/// <summary>
		/// The connection wrapper and shared attributes go to BaseController. The dataBaseAccess
		/// used by every record object below comes from there, as does getInstance(), whose
		/// transaction all public writers share.
		/// </summary>
		public GastoIngresoController (DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base (dataBaseAccess, commonAtributes)
		{
		}

		#region Métodos Getinstance
		/// <summary>
		/// Crea un <code>GastosIngreso</code>
		/// </summary>
		/// <returns> Una instancia de <code>CosGioC</code></returns>
		public GastoIngresoCabecera createGastoIngresoCabecera()
		{
			// The new header has no counter yet. writeGastoIngresoCabeceraInternal assigns one
			// from the company record, whereas writeGastoIngresoCabecera writes whatever Contador
			// the caller set.
			return new GastoIngresoCabecera();
		}
		#endregion
		#region Métodos de acceso a datos
		/// <summary>
		/// Determina si existe un <code>GastosIngreso</code> dados los valores de sus parámetros
		/// </summary>
		/// <param name="codEmpresa"> código de empresa</param>
		/// <param name="contador"> contador</param>
		/// <returns> <b>true</b> si existe, <b>false</b> en caso contrario</returns>
		public bool existsGastoIngresoCabecera (string codEmpresa, System.Int32 contador)
		{
			// Looks the header up by its two key parts, company and counter, and opens no
			// transaction of its own. lockGastoIngresoCabecera relies on that when it calls this
			// after a rollback.
			try
			{
				CosGioCDataBase cosGioCDB = new CosGioCDataBase (dataBaseAccess);
				cosGioCDB.setGIEMP (codEmpresa);
				cosGioCDB.setGICONT (contador);
				return cosGioCDB.exists ();
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
		}

		/// <summary>
		/// Lee una cosgioc
		/// </summary>
		/// <param name="codEmpresa">codigo de empresa</param>
		/// <param name="contador">contador</param>
		/// <returns>La informacion de la cosgioc</returns>
		public GastoIngresoCabecera readGastoIngresoCabecera (string codEmpresa, Int32 contador)
		{
			try
			{
				CosGioCDataBase cosGioCDB = new CosGioCDataBase (dataBaseAccess);
				cosGioCDB.setGIEMP (codEmpresa);
				cosGioCDB.setGICONT (contador);
				// A missing row yields null rather than an exception, so callers must test the
				// result. The else branch of GenerarCostosNominas uses it straight after
				// getNumeroCont has found the header.
				if(!cosGioCDB.read ())
					return null;
				GastoIngresoCabecera gastosIngresoC=objectDataBaseToObject (cosGioCDB);
				return gastosIngresoC;
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
		}

		/// <summary>
		/// Determina si un <code>GastosIngreso</code> es correcto para su persistencia
		/// </summary>
		/// <param name="gastosIngresoCabecera"> <code>GastoIngresoCabecera</code> a persistir</param>
		/// <returns> <b>true</b> si es correcto, <b>false</b> en caso contrario</returns>
		public bool isValidGastoIngresoCabecera (GastoIngresoCabecera gastosIngresoCabecera)
		{
			return gastosIngresoCabecera.IsValid();
		}

		/// <summary>
		/// Actualiza un <code>GastoIngresoCabecera</code> en la base de datos
		/// </summary>
		/// <param name="gastosIngresoCabecera"> <code>GastoIngresoCabecera</code> a actualizar</param>
		public void updateGastoIngresoCabecera(GastoIngresoCabecera gastosIngresoCabecera)
		{
			// An object that fails IsValid is neither written nor reported: the method returns
			// without touching the database or throwing. Callers that need feedback must check
			// isValidGastoIngresoCabecera first.
			if (isValidGastoIngresoCabecera(gastosIngresoCabecera))
			{
				try
				{
					// The persistence state becomes PersistentObject only after the commit, so an
					// object whose update failed keeps its previous state. Any failure is rolled
					// back before being wrapped.
					getInstance ().beginTransaction ();
					CosGioCDataBase gIngresoDB = objectToObjectDataBase (gastosIngresoCabecera);
					gIngresoDB.update ();
					getInstance ().commitTransaction ();
					gastosIngresoCabecera.PersistenceState = PersistenceStateEnum.PersistentObject;
				}
				catch (PersistenceException ex)
				{
					getInstance ().rollbackTransaction ();
					throw new OrathorException (ex.Message, ex);
				}
				catch (Exception ex)
				{
					getInstance ().rollbackTransaction ();
					throw new OrathorException (ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Escribe una cosgioc
		/// </summary>
		/// <param name="gastosIngresoCabecera">La cosgioc que se quiere escribir</param>
		public void writeGastoIngresoCabecera (GastoIngresoCabecera gastosIngresoCabecera)
		{
			if (isValidGastoIngresoCabecera(gastosIngresoCabecera))
			{
				try
				{
					getInstance ().beginTransaction ();
					CosGioCDataBase cosGioCDB = objectToObjectDataBase (gastosIngresoCabecera);
					
					cosGioCDB.write ();
					getInstance ().commitTransaction ();
					gastosIngresoCabecera.PersistenceState = PersistenceStateEnum.PersistentObject;
				}
				catch (PersistenceException ex)
				{
					getInstance ().rollbackTransaction ();
					// When the persistence layer flags the error for the UI, the message is
					// attached to the object's CodEmpresa field and the wrapper carries
					// PropagateToUI. Otherwise the action stays NONE.
					ActionOnCatch action = ActionOnCatch.NONE;
					if (ex.PropagateToUI) 
					{
						gastosIngresoCabecera.AddExternalError ("CodEmpresa" ,ex.Message);
						action = ActionOnCatch.PropagateToUI;
					}
					throw new OrathorException (ex.Message, ex, action);
				}
				catch (Exception ex)
				{
					getInstance ().rollbackTransaction ();
					throw new OrathorException (ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Borra una cosgioc dada la clave
		/// </summary>
		/// <param name="codEmpresa">Código de empresa</param>
		/// <param name="contador">contador</param>
		public void deleteGastoIngresoCabecera (string codEmpresa, Int32 contador)
		{
			try
			{
				// Deletes by key in its own transaction. A PersistenceException flagged for the UI
				// keeps that flag in the OrathorException, so the object overload below can attach
				// the message.
				getInstance ().beginTransaction ();
				CosGioCDataBase cosGioCDB = new CosGioCDataBase (dataBaseAccess);
				cosGioCDB.setGIEMP (codEmpresa);
				cosGioCDB.setGICONT (contador);
				cosGioCDB.delete ();
				getInstance ().commitTransaction ();
			}
			catch (PersistenceException ex)
			{
				getInstance ().rollbackTransaction ();
				ActionOnCatch action = ActionOnCatch.NONE;
				if (ex.PropagateToUI) action = ActionOnCatch.PropagateToUI;
				throw new OrathorException (ex.Message, ex, action);
			}
			catch (Exception ex)
			{
				getInstance ().rollbackTransaction ();
				throw new OrathorException (ex.Message, ex);
			}
		}

		/// <summary>
		/// Borra una cosgioc donde se le pasa el objeto directamente
		/// </summary>
		/// <param name="gastosIngresoCabecera">cosgioc que se quiere borrar</param>
		public void deleteGastoIngresoCabecera (GastoIngresoCabecera gastosIngresoCabecera)
		{
			try
			{
				// Runs the keyed delete, which commits on its own, and marks the object deleted
				// only once that succeeded. On failure, a PropagateToUI error is also attached to
				// the CodEmpresa field before the same exception is rethrown.
				deleteGastoIngresoCabecera (gastosIngresoCabecera.CodEmpresa, gastosIngresoCabecera.Contador);
				gastosIngresoCabecera.setDeleted ();
			}
			catch (OrathorException ex)
			{
				if (ex.Action == ActionOnCatch.PropagateToUI)
				{
					gastosIngresoCabecera.AddExternalError ("CodEmpresa" ,ex.Message);
				}
				throw ex;
			}
		}

		/// <summary>
		/// Bloquea una cosgioc en la base de datos
		/// </summary>
		/// <param name="gastosIngresoCabecera">cosgioc que quiere bloquear</param>
		/// <param name="bUpdate">cierto si se quiere bloquear para actualizar</param>
		/// <returns>El resultado del bloqueo</returns>
		public LockingResult lockGastoIngresoCabecera (GastoIngresoCabecera gastosIngresoCabecera, bool bUpdate)
		{
			// Every path that reaches the final return assigns result first. Every other path
			// throws an OrathorException.
			LockingResult result = LockingResult.OtherException;
			try
			{
				// On a successful Lock, the transaction begun here is neither committed nor rolled
				// back, so the lock stays held until the caller ends that transaction. On failure
				// it is rolled back at once.
				getInstance ().beginTransaction ();
				CosGioCDataBase gastoIngresoDB = objectToObjectDataBase (gastosIngresoCabecera);
				if (!gastoIngresoDB.Lock ())
				{
					getInstance ().rollbackTransaction ();
					
					// After the rollback the row is checked again outside any transaction. A row
					// that is gone means Changed, and one still present means AlreadyLocked.
					if (!existsGastoIngresoCabecera (gastosIngresoCabecera.CodEmpresa, gastosIngresoCabecera.Contador))
					{
						result = LockingResult.Changed;
					}
					else
					{
						result = LockingResult.AlreadyLocked;
					}
				}
				else
				{
					result = LockingResult.Successful;
				}

			}
			catch (PersistenceException ex)
			{
				getInstance ().rollbackTransaction ();
				throw new OrathorException (ex.Message, ex);
			}
			catch (OrathorException ex)
			{
				getInstance ().rollbackTransaction ();
				// A message containing ORA-00054 is reported as AlreadyLocked instead of being
				// thrown. Every other OrathorException is rethrown wrapped.
				if (!ex.Message.Contains ("ORA-00054"))
				{
					throw new OrathorException (ex.Message, ex);
				}
				else
				{
					result = LockingResult.AlreadyLocked;
				}
			}
			catch (Exception ex)
			{
				getInstance ().rollbackTransaction ();
				throw new OrathorException (ex.Message, ex);
			}
			return result;
		}
		#endregion
		#region Métodos de cosgioc
		/// <summary>
		/// Lee un conjunto de información filtrado por la descripción.
		/// </summary>
		/// <param name="searchText">La descripción por la que se quiere filtrar</param>
		/// <param name="rows">Número de registros que se quieren leer</param>
		/// <returns> Los <code>GastoIngresoCabecera</code> leídos</returns>
		public BusinessContainer<GastoIngresoCabecera> readGastosIngresoCabecera (string searchText, int rows)
		{
			try
			{
				CosGioCDataBaseContainer cosgiocDC = new CosGioCDataBaseContainer (dataBaseAccess);
				// Each record the container returns is mapped to a header marked persistent, in
				// the container's order. The meaning of searchText and rows is decided by
				// readByDesc.
				cosgiocDC.readByDesc (searchText, rows);
				BusinessContainer<GastoIngresoCabecera> gastosList = new BusinessContainer<GastoIngresoCabecera>();
				foreach (CosGioCDataBase cosgiocDataBase in cosgiocDC)
				{
					gastosList.Add (objectDataBaseToObject (cosgiocDataBase));
				}
				return gastosList;
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
		}

		/// <summary>
		/// Obtiene una <code>String[][]</code> de las clves de todos los <code>GastosIngreso</code> existentes
		/// </summary>
		/// <returns>Un array bidimensional de String con las claves</returns>
		public string[][] getKeysGastoIngresoCabecera ()
		{
			try
			{
				CosGioCDataBaseContainer CosgiocDC = new CosGioCDataBaseContainer (dataBaseAccess);
				CosgiocDC.readByDesc (string.Empty, 0);
				// The array is sized from the container's Count and filled in enumeration order.
				// Each entry holds the company code and the counter as text; for example, company
				// "01" with counter 7 gives {"01", "7"}.
				string [][] codigo = new string [CosgiocDC.Count][];
				int i = 0;
				foreach (CosGioCDataBase ccDataBase in CosgiocDC)
				{
					string [] columna = new String [2];
					columna [0] = ccDataBase.getGIEMP ();
					columna [1] = ccDataBase.getGICONT ().ToString ();
					codigo [i] = columna;
					i++;
				}
				return codigo;
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
		}
		#endregion

		#region Clases Privadas
		/// <summary>
		/// Convierte un <code>CosGioCDataBase</code> en un <code>GastoIngresoCabecera</code>
		/// </summary>
		/// <param name="cosGioCDataBase"> <code>CosGioCDataBase</code> a convertir</param>
		/// <returns> Un <code>GastoIngresoCabecera</code></returns>
		private GastoIngresoCabecera objectDataBaseToObject (CosGioCDataBase cosGioCDataBase)
		{
			// Copies the nine stored header columns one to one and marks the result persistent,
			// since it came from the database. A column added to the record needs a line here and
			// in objectToObjectDataBase.
			GastoIngresoCabecera gastosBase = new GastoIngresoCabecera ();
			gastosBase.CodEmpresa = cosGioCDataBase.getGIEMP ();
			gastosBase.Contador = cosGioCDataBase.getGICONT ();
			gastosBase.Fecha = cosGioCDataBase.getGIFECH ();
			gastosBase.CostoA = cosGioCDataBase.getGICOSTO ();
			gastosBase.Ejercicio = cosGioCDataBase.getGIEJE ();
			gastosBase.NroAsiento = cosGioCDataBase.getGIASI ();
			gastosBase.FechaContabilizacion = cosGioCDataBase.getGIFECC ();
			gastosBase.UltimoContador = cosGioCDataBase.getGIULCONT ();
			gastosBase.FechaComunicado = cosGioCDataBase.getGICOMUNICA ();
			gastosBase.PersistenceState = PersistenceStateEnum.PersistentObject;
			return gastosBase;
		}

		/// <summary>
		/// Convierte un <code>GastoIngresoCabecera</code> en un <code>CosGioCDataBase</code>
		/// </summary>
		/// <param name="gastosIngresoCabecera"> <code>GastoIngresoCabecera</code> a convertir</param>
		/// <returns> Un <code>CosGioCDataBase</code></returns>
		private CosGioCDataBase objectToObjectDataBase (GastoIngresoCabecera gastosIngresoCabecera)
		{
			// Builds a fresh record without reading the database. Its key fields, company and
			// counter, pick the row that update, write or Lock act on.
			CosGioCDataBase gastosDataBase = new CosGioCDataBase(dataBaseAccess);
			gastosDataBase.setGIEMP(gastosIngresoCabecera.CodEmpresa);
			gastosDataBase.setGICONT(gastosIngresoCabecera.Contador);
			gastosDataBase.setGIFECH(gastosIngresoCabecera.Fecha);
			gastosDataBase.setGICOSTO(gastosIngresoCabecera.CostoA);
			gastosDataBase.setGIEJE(gastosIngresoCabecera.Ejercicio);
			gastosDataBase.setGIASI(gastosIngresoCabecera.NroAsiento);
			gastosDataBase.setGIFECC(gastosIngresoCabecera.FechaContabilizacion);
			gastosDataBase.setGIULCONT(gastosIngresoCabecera.UltimoContador);
			gastosDataBase.setGICOMUNICA(gastosIngresoCabecera.FechaComunicado);
			return gastosDataBase;
		}
		#endregion

		#region Costos Nominas
		/// <summary>
		/// Determina si ya existe un costo por nominas en Cosgioc
		/// </summary>
		/// <param name="empresa">Empresa a la que pertenece el costo</param>
		/// <param name="periodo">Periodo al que se le carga el costo</param>
		/// <param name="fechaAlta">Fecha de alta en la tabla</param>
		/// <returns><b>true</b> si existe, <b>false</b> en caso contrario</returns>
		public bool existeCostoNominas(string empresa, DateTime fechaAlta, string periodo)
		{
			// Neither this method nor getNumeroCont wraps errors, so a PersistenceException leaves
			// them unchanged. GenerarCostosNominas calls both inside its own transaction and does
			// the wrapping there.
			CosGioCDataBaseContainer cosgiocDC = new CosGioCDataBaseContainer(dataBaseAccess);			
			return cosgiocDC.existeCosto(empresa, fechaAlta, periodo);			
		}
		/// <summary>
		/// Obtiene el contador del costo por nominas en Cosgioc
		/// </summary>
		/// <param name="empresa">Empresa a la que pertenece el costo</param>
		/// <param name="periodo">Periodo al que se le carga el costo</param>
		/// <param name="fechaAlta">Fecha de alta en la tabla</param>
		/// <returns>El contador del costo de gasto ingreso</returns>
		public int getNumeroCont(string empresa, DateTime fechaAlta, string periodo)
		{
			// Returns the counter of the header matched by company, date and period.
			// GenerarCostosNominas asks for it only after existeCostoNominas has returned true.
			CosGioCDataBaseContainer cosgiocDC = new CosGioCDataBaseContainer(dataBaseAccess);
			return cosgiocDC.getNumeroCont(empresa, fechaAlta, periodo);
		}
		/// <summary>
		/// Escribe una cosgioc
		/// </summary>
		/// <param name="gastosIngresoCabecera">La cosgioc que se quiere escribir</param>
		public void writeGastoIngresoCabeceraInternal(GastoIngresoCabecera gastosIngresoCabecera)
		{			
			// The header's counter is the company record's last used counter plus one. The header
			// is inserted and then the company's counter is set to the new value; for example, a
			// stored 41 gives header 42 and leaves 42 stored. No transaction is opened, so these
			// steps rely on the caller's transaction to commit or roll back together.
			long maximoCont = 0;
			EmpresasDataBase empresasDB = new EmpresasDataBase (dataBaseAccess);
			empresasDB.setEMIBCOD(gastosIngresoCabecera.CodEmpresa);
			empresasDB.read ();
			maximoCont = (empresasDB.getEMCONTGI ()) + 1;			
			gastosIngresoCabecera.Contador = (int)maximoCont;
			CosGioCDataBase cosGioCDB = objectToObjectDataBase(gastosIngresoCabecera);
			cosGioCDB.write();
			EmpresasDataBaseContainer empresaC = new EmpresasDataBaseContainer (dataBaseAccess);
			empresaC.actualizaContadorGastoIngreso (gastosIngresoCabecera.CodEmpresa, Convert.ToInt32 (maximoCont));				
		}

		/// <summary>
		/// Actualiza un <code>GastoIngresoCabecera</code> en la base de datos
		/// </summary>
		/// <param name="gastosIngresoCabecera"> <code>GastoIngresoCabecera</code> a actualizar</param>
		public void updateGastoIngresoCabeceraInternal(GastoIngresoCabecera gastosIngresoCabecera)
		{
			// Unlike updateGastoIngresoCabecera, this method has no IsValid check and no
			// transaction; the caller owns both.
			CosGioCDataBase gIngresoDB = objectToObjectDataBase (gastosIngresoCabecera);
			gIngresoDB.update ();
			gastosIngresoCabecera.PersistenceState = PersistenceStateEnum.PersistentObject;
		}

		/// <summary>
		/// Borra las líneas de un gasto ingreso
		/// </summary>
		/// <param name="giEmp"></param>
		/// <param name="giCont"></param>
		public void deleteParticularGastoIngreso(string giEmp, Int32 giCont)
		{
			// Removes every line of the header given by company and counter in one container call.
			// GenerarCostosNominas runs it before writing regenerated lines, so a repeated import
			// replaces them.
			CosGiolDataBaseContainer cosgiolC = new CosGiolDataBaseContainer(dataBaseAccess);
			cosgiolC.delete(giEmp, giCont);
		}

		/// <summary>
		/// Escribe una cosgiol
		/// </summary>
		/// <param name="cosGiol">La cosgiol que se quiere escribir</param>
		public void writeGastoIngresoInternal(GastoIngreso cosGiol)
		{			
			// Writes one line as given, with no validation or transaction. The caller must already
			// have set the three-part key; generarLineasGastoIngreso does so by assigning
			// NroLinea.
			CosGiolDataBase cosGiolDB = objectToObjectDataBase(cosGiol);
			cosGiolDB.write();			
		}
		#endregion

		#region Métodos Getinstance
		/// <summary>
		/// Crea un <code>GastosIngreso</code>
		/// </summary>
		/// <returns> Una instancia de <code>CosGiol</code></returns>
		public GastoIngreso createGastoIngreso()
		{
			return new GastoIngreso();
		}
		#endregion
		#region Métodos de acceso a datos
		/// <summary>
		/// Determina si existe un <code>GastosIngreso</code> dados los valores de sus parámetros
		/// </summary>
		/// <param name="giEmp"> GiEmp</param>
		/// <param name="giCont"> GiCont</param>
		/// <param name="giLCont"> GiLCont</param>
		/// <returns> <b>true</b> si existe, <b>false</b> en caso contrario</returns>
		public bool existsGastoIngreso (string giEmp, System.Int32 giCont, System.Int32 giLCont)
		{
			// A line is keyed by company, header counter and line number. Otherwise it follows the
			// same pattern as the header check, and opens no transaction.
			try
			{
				CosGiolDataBase cosGiolDB = new CosGiolDataBase (dataBaseAccess);
				cosGiolDB.setGiEmp (giEmp);
				cosGiolDB.setGiCont (giCont);
				cosGiolDB.setGiLCont (giLCont);
				return cosGiolDB.exists ();
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
		}

		/// <summary>
		/// Lee una cosgiol
		/// </summary>
		/// <param name="giEmp">codigo de empresa</param>
		/// <param name="giCont">contador</param>
		/// <param name="giLCont">lineacontador</param>
		/// <returns>La informacion de la cosgiol</returns>
		public GastoIngreso readGastoIngreso (string giEmp, Int32 giCont, Int32 giLCont)
		{
			try
			{
				CosGiolDataBase cosGiolDB = new CosGiolDataBase (dataBaseAccess);
				cosGiolDB.setGiEmp (giEmp);
				cosGiolDB.setGiCont (giCont);
				cosGiolDB.setGiLCont (giLCont);
				// As with headers, a line that does not match gives null instead of an exception.
				if(!cosGiolDB.read ())
					return null;
				GastoIngreso gastosIngreso = objectDataBaseToObject (cosGiolDB);
				return gastosIngreso;
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
		}

		/// <summary>
		/// Determina si un <code>GastosIngreso</code> es correcto para su persistencia
		/// </summary>
		/// <param name="cosGiol"> <code>GastoIngreso</code> a persistir</param>
		/// <returns> <b>true</b> si es correcto, <b>false</b> en caso contrario</returns>
		public bool isValidGastoIngreso (GastoIngreso cosGiol)
		{
			return cosGiol.IsValid();
		}

		/// <summary>
		/// Actualiza un <code>GastoIngreso</code> en la base de datos
		/// </summary>
		/// <param name="cosGiol"> <code>GastoIngreso</code> a actualizar</param>
		public void updateGastoIngreso(GastoIngreso cosGiol)
		{
			// Same rules as updateGastoIngresoCabecera: an invalid line is skipped without error,
			// and its state changes only after the commit.
			if (isValidGastoIngreso(cosGiol))
			{
				try
				{
					getInstance ().beginTransaction ();
					CosGiolDataBase gIngresoDB = objectToObjectDataBase (cosGiol);
					gIngresoDB.update ();
					getInstance ().commitTransaction ();
					cosGiol.PersistenceState = PersistenceStateEnum.PersistentObject;
				}
				catch (PersistenceException ex)
				{
					getInstance ().rollbackTransaction ();
					throw new OrathorException (ex.Message, ex);
				}
				catch (Exception ex)
				{
					getInstance ().rollbackTransaction ();
					throw new OrathorException (ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Escribe una cosgiol
		/// </summary>
		/// <param name="cosGiol">La cosgiol que se quiere escribir</param>
		public void writeGastoIngreso (GastoIngreso cosGiol)
		{
			if (isValidGastoIngreso(cosGiol))
			{
				try
				{
					getInstance ().beginTransaction ();
					CosGiolDataBase cosGiolDB = objectToObjectDataBase (cosGiol);
					
					cosGiolDB.write ();
					getInstance ().commitTransaction ();
					cosGiol.PersistenceState = PersistenceStateEnum.PersistentObject;
				}
				catch (PersistenceException ex)
				{
					getInstance ().rollbackTransaction ();
					// The UI message is attached to the line's Empresa field, where the header
					// writer uses CodEmpresa.
					ActionOnCatch action = ActionOnCatch.NONE;
					if (ex.PropagateToUI) 
					{
						cosGiol.AddExternalError ("Empresa" ,ex.Message);
						action = ActionOnCatch.PropagateToUI;
					}
					throw new OrathorException (ex.Message, ex, action);
				}
				catch (Exception ex)
				{
					getInstance ().rollbackTransaction ();
					throw new OrathorException (ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Borra una cosgiol dada la clave
		/// </summary>
		/// <param name="giEmp">GiEmp</param>
		/// <param name="giCont">GiCont</param>
		/// <param name="giLCont">GiLCont</param>
		public void deleteGastoIngreso (string giEmp, Int32 giCont, Int32 giLCont)
		{
			try
			{
				getInstance ().beginTransaction ();
				CosGiolDataBase cosGiolDB = new CosGiolDataBase (dataBaseAccess);
				cosGiolDB.setGiEmp (giEmp);
				cosGiolDB.setGiCont (giCont);
				cosGiolDB.setGiLCont (giLCont);
				cosGiolDB.delete ();
				getInstance ().commitTransaction ();
			}
			catch (PersistenceException ex)
			{
				getInstance ().rollbackTransaction ();
				ActionOnCatch action = ActionOnCatch.NONE;
				if (ex.PropagateToUI) action = ActionOnCatch.PropagateToUI;
				throw new OrathorException (ex.Message, ex, action);
			}
			catch (Exception ex)
			{
				getInstance ().rollbackTransaction ();
				throw new OrathorException (ex.Message, ex);
			}
		}

		/// <summary>
		/// Borra una cosgiol donde se le pasa el objeto directamente
		/// </summary>
		/// <param name="cosGiol">cosgiol que se quiere borrar</param>
		public void deleteGastoIngreso (GastoIngreso cosGiol)
		{
			try
			{
				// Uses the line's Empresa, Contador and NroLinea as the key. The header overload's
				// rules apply, with errors attached to Empresa.
				deleteGastoIngreso (cosGiol.Empresa, cosGiol.Contador, cosGiol.NroLinea);
				cosGiol.setDeleted ();
			}
			catch (OrathorException ex)
			{
				if (ex.Action == ActionOnCatch.PropagateToUI)
				{
					cosGiol.AddExternalError ("Empresa" ,ex.Message);
				}
				throw ex;
			}
		}

		/// <summary>
		/// Bloquea una cosgiol en la base de datos
		/// </summary>
		/// <param name="cosGiol">cosgiol que quiere bloquear</param>
		/// <param name="bUpdate">cierto si se quiere bloquear para actualizar</param>
		/// <returns>El resultado del bloqueo</returns>
		public LockingResult lockGastoIngreso (GastoIngreso cosGiol, bool bUpdate)
		{
			LockingResult result = LockingResult.OtherException;
			try
			{
				// Same scheme as lockGastoIngresoCabecera: the transaction stays open while the
				// line lock is held. A failed lock is classified by checking whether the line
				// still exists.
				getInstance ().beginTransaction ();
				CosGiolDataBase gastoIngresoDB = objectToObjectDataBase (cosGiol);
				if (!gastoIngresoDB.Lock ())
				{
					getInstance ().rollbackTransaction ();
					
					if (!existsGastoIngreso (cosGiol.Empresa, cosGiol.Contador, cosGiol.NroLinea))
					{
						result = LockingResult.Changed;
					}
					else
					{
						result = LockingResult.AlreadyLocked;
					}
				}
				else
				{
					result = LockingResult.Successful;
				}

			}
			catch (PersistenceException ex)
			{
				getInstance ().rollbackTransaction ();
				throw new OrathorException (ex.Message, ex);
			}
			catch (OrathorException ex)
			{
				getInstance ().rollbackTransaction ();
				if (!ex.Message.Contains ("ORA-00054"))
				{
					throw new OrathorException (ex.Message, ex);
				}
				else
				{
					result = LockingResult.AlreadyLocked;
				}
			}
			catch (Exception ex)
			{
				getInstance ().rollbackTransaction ();
				throw new OrathorException (ex.Message, ex);
			}
			return result;
		}
		#endregion
		#region Métodos de cosgiol
		/// <summary>
		/// Lee un conjunto de información filtrado por la descripción.
		/// </summary>
		/// <param name="searchText">La descripción por la que se quiere filtrar</param>
		/// <param name="rows">Número de registros que se quieren leer</param>
		/// <returns> Los <code>GastoIngreso</code> leídos</returns>
		public BusinessContainer<GastoIngreso> readGastoIngreso (string searchText, int rows)
		{
			try
			{
				CosGiolDataBaseContainer cosgiolDC = new CosGiolDataBaseContainer (dataBaseAccess);
				cosgiolDC.readByDesc (searchText, rows);
				BusinessContainer<GastoIngreso> gastosList = new BusinessContainer<GastoIngreso>();
				foreach (CosGiolDataBase cosgiolDataBase in cosgiolDC)
				{
					gastosList.Add (objectDataBaseToObject (cosgiolDataBase));
				}
				return gastosList;
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
		}
		/// <summary>
		/// Lee un conjunto de información filtrado por obra y unitario.
		/// </summary>
		/// <param name="sObra">La obra por la que se quiere filtrar</param>
		/// <param name="sUnitario">El unitario por el que se quiere filtrar</param>
		/// <returns> Los <code>GastoIngreso</code> leídos</returns>
		public BusinessContainer<GastoIngreso> readGastoIngreso (string sObra, string sUnitario)
		{
			try
			{
				CosGiolDataBaseContainer cosgiolDC = new CosGiolDataBaseContainer (dataBaseAccess);
				// Filters lines by work and unit code through the container and maps each record,
				// so every returned line is marked persistent.
				cosgiolDC.readByObraUnitario (sObra, sUnitario);
				BusinessContainer<GastoIngreso> gastosList = new BusinessContainer<GastoIngreso>();
				foreach (CosGiolDataBase cosgiolDataBase in cosgiolDC)
				{
					gastosList.Add (objectDataBaseToObject (cosgiolDataBase));
				}
				return gastosList;
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
		}
		/// <summary>
		/// Lee un conjunto de información de COSGIOL desde la vista
		/// </summary>
		/// <returns> Los <code>GastoIngreso</code> leídos</returns>
		public BusinessContainer<GastoIngreso> readCostoGastoIngreso (string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
		{
			try
			{
				CosGiolDataBaseContainer cosgiolDC = new CosGiolDataBaseContainer (dataBaseAccess);
				// Passes the work, budget type, chapter, breakdown, date range and cost type
				// through unchanged. How they filter is decided by readCosgiolObra.
				cosgiolDC.readCosgiolObra (sObrCod, sTPreCod, sCapCod, sDesCod, fechaIni, fechaFin, tipoCosto);
				BusinessContainer<GastoIngreso> gastosList = new BusinessContainer<GastoIngreso>();
				foreach (CosGiolDataBase cosgiolDataBase in cosgiolDC)
				{
					gastosList.Add(objectDataBaseToObject(cosgiolDataBase));
				}
				return gastosList;
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
		}

		/// <summary>
		/// Shares the name of the method above but returns a single amount that the container
		/// computes for the work, budget type, date range and cost type. No lines are loaded or
		/// mapped.
		/// </summary>
		public decimal readCostoGastoIngreso(string sObrCod, string sTPreCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
		{
			try
			{
				CosGiolDataBaseContainer cosgiolDC = new CosGiolDataBaseContainer (dataBaseAccess);
				return (cosgiolDC.readGastoIngresoObra (sObrCod, sTPreCod, fechaIni, fechaFin, tipoCosto));
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
		}
		/// <summary>
		/// Lee un conjunto de información de COSGIOL desde la vista de nominas
		/// </summary>
		/// <param name="sEmpresa">La empresa</param>
		/// <param name="aNomina">Los contadores de las nominas</param>
		/// <returns> Los <code>GastoIngreso</code> leídos</returns>
		public BusinessContainer<GastoIngreso> readGastoIngresoNomina (string sEmpresa, string[] aNomina)
		{
			try
			{
				CosGiolDataBaseContainer cosgiolDC = new CosGiolDataBaseContainer (dataBaseAccess);
				// aNomina holds header counters as text. GenerarCostosNominas passes a two-slot
				// array and fills only its first slot.
				cosgiolDC.readGastoIngresoNomina(sEmpresa, aNomina);
				BusinessContainer<GastoIngreso> gastosList = new BusinessContainer<GastoIngreso>();
				foreach (CosGiolDataBase cosgiolDataBase in cosgiolDC)
				{
					gastosList.Add (objectDataBaseToObject (cosgiolDataBase));
				}
				return gastosList;
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
		}
		/// <summary>
		/// Lee el costo de un Nivel 2 de la estructura de costos
		/// </summary>
		/// <param name="codN1">- El nivel 1 de la estructura en la que nos encontramos</param>
		/// <param name="codN2">- El nivel 2 de la estructura en la que nos encontramos</param>
		/// <param name="fechaIni">- La fecha inicial</param>
		/// <param name="fechaFin">- La fecha final</param>
		/// <returns> El coste del gasto</returns>
		public decimal getGastoEstructN2GastoIngreso(string codN1, string codN2, DateTime fechaIni, DateTime fechaFin)
		{
			// Nets the amounts of the level-2 lines the container returns: type "G" adds, type "I"
			// subtracts, and any other type is ignored. For lines G 100, I 30 and G 20 the result
			// is 90. Errors are not wrapped here.
			decimal costo = 0;

			CosGiolDataBaseContainer cosgiolDC = new CosGiolDataBaseContainer (dataBaseAccess);
			cosgiolDC.readCostoEstructuraN2(codN1, codN2, fechaIni, fechaFin);

			foreach (CosGiolDataBase cosgiolDataBase in cosgiolDC)
			{
				if (cosgiolDataBase.getGiLTip().Equals("G"))
					costo = costo + cosgiolDataBase.getGiLImp();
				if (cosgiolDataBase.getGiLTip().Equals("I"))
					costo = costo - cosgiolDataBase.getGiLImp();
			}
			return costo;
		}

		/// <summary>
		/// Obtiene una <code>String[][]</code> de las claves de todos los <code>GastoIngreso</code> existentes
		/// </summary>
		/// <returns>Un array bidimensional de String con las claves</returns>
		public string[][] getKeysGastoIngreso ()
		{
			try
			{
				CosGiolDataBaseContainer CosgiolDC = new CosGiolDataBaseContainer (dataBaseAccess);
				CosgiolDC.readByDesc (string.Empty, 0);
				// Same as the header keys, but each entry has a third value, the line number as
				// text.
				string [][] codigo = new string [CosgiolDC.Count][];
				int i = 0;
				foreach (CosGiolDataBase ccDataBase in CosgiolDC)
				{
					string [] columna = new String [3];
					columna [0] = ccDataBase.getGiEmp ();
					columna [1] = ccDataBase.getGiCont ().ToString ();
					columna [2] = ccDataBase.getGiLCont ().ToString ();
					codigo [i] = columna;
					i++;
				}
				return codigo;
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
		}
		#endregion

		#region Clases Privadas
		/// <summary>
		/// Convierte un <code>CosGiolDataBase</code> en un <code>GastoIngreso</code>
		/// </summary>
		/// <param name="cosGiolDataBase"> <code>CosGiolDataBase</code> a convertir</param>
		/// <returns> Un <code>GastoIngreso</code></returns>
		private GastoIngreso objectDataBaseToObject (CosGiolDataBase cosGiolDataBase)
		{
			// Copies every stored line column one to one and marks the result persistent. Periodo
			// and ValoresReales are not set from the record; they only matter while payroll lines
			// are being built.
			GastoIngreso gastosBase = new GastoIngreso ();
			gastosBase.Empresa = cosGiolDataBase.getGiEmp ();
			gastosBase.Contador = cosGiolDataBase.getGiCont ();
			gastosBase.NroLinea = cosGiolDataBase.getGiLCont ();
			gastosBase.FechaContabilizacion = cosGiolDataBase.getGiLFecc ();
			gastosBase.FechaGastoIngreso = cosGiolDataBase.getGiLFech ();
			gastosBase.Promocion = cosGiolDataBase.getGiLProm ();
			gastosBase.Presupuesto = cosGiolDataBase.getGiLPr ();
			gastosBase.Partida = cosGiolDataBase.getGiLPar ();
			gastosBase.Subpartida = cosGiolDataBase.getGiLSub ();
			gastosBase.Cuenta = cosGiolDataBase.getGiLCta ();
			gastosBase.EmpresaLinea = cosGiolDataBase.getGiLEmp ();
			gastosBase.Ejercicio = cosGiolDataBase.getGiLEje ();
			gastosBase.Concepto = cosGiolDataBase.getGiLConce ();
			gastosBase.Importe = cosGiolDataBase.getGiLImp ();
			gastosBase.Tipo = cosGiolDataBase.getGiLTip ();
			gastosBase.Obra = cosGiolDataBase.getGiLObr ();
			gastosBase.Capitulo = cosGiolDataBase.getGiLCap ();
			gastosBase.Contrato = cosGiolDataBase.getGiLCon ();
			gastosBase.Descompuesto = cosGiolDataBase.getGiLDes ();
			gastosBase.CentroCosto = cosGiolDataBase.getGiLCosto ();
			gastosBase.DescCCosto = cosGiolDataBase.getGiLDesCos ();
			gastosBase.ObraZona1 = cosGiolDataBase.getGiLZ1 ();
			gastosBase.ObraZona2 = cosGiolDataBase.getGiLZ2 ();
			gastosBase.ObraZona3 = cosGiolDataBase.getGiLZ3 ();
			gastosBase.ObraZona4 = cosGiolDataBase.getGiLZ4 ();
			gastosBase.Inmovilizado = cosGiolDataBase.getGiLInmo ();
			gastosBase.ReparConsumo = cosGiolDataBase.getGiLRecon ();
			gastosBase.CCosto1 = cosGiolDataBase.getGiLAd1 ();
			gastosBase.CCosto2 = cosGiolDataBase.getGiLAd2 ();
			gastosBase.CCosto3 = cosGiolDataBase.getGiLAd3 ();
			gastosBase.CCosto4 = cosGiolDataBase.getGiLAd4 ();
			gastosBase.AlquilerProp = cosGiolDataBase.getGiLAlqPro ();
			gastosBase.EmpresaFactura = cosGiolDataBase.getGiLEFim ();
			gastosBase.SerieFactura = cosGiolDataBase.getGiLSFim ();
			gastosBase.NumeroFactura = cosGiolDataBase.getGiLNFim ();
			gastosBase.CodIntercambio = cosGiolDataBase.getGiLInt ();
			gastosBase.UnidadesVend = cosGiolDataBase.getGiLVUni ();
			gastosBase.PrecioVenta = cosGiolDataBase.getGiLVPre ();
			gastosBase.NroLineaImfra = cosGiolDataBase.getGiLLFim ();
			gastosBase.NroAsiento = cosGiolDataBase.getGiLAst ();
			gastosBase.NroMovimiento = cosGiolDataBase.getGiLMov ();
			gastosBase.GtoEstruct1 = cosGiolDataBase.getGiLGe1 ();
			gastosBase.GtoEstruct2 = cosGiolDataBase.getGiLGe2 ();
			gastosBase.GtoEstruct3 = cosGiolDataBase.getGiLGe3 ();
			gastosBase.GtoEstruct4 = cosGiolDataBase.getGiLGe4 ();
			gastosBase.GtoEstruct5 = cosGiolDataBase.getGiLGe5 ();
			gastosBase.CategoriaGP = cosGiolDataBase.getGiLGp ();
			gastosBase.CodGasto = cosGiolDataBase.getGiLCodg ();
			gastosBase.DesGasto = cosGiolDataBase.getGiLDesg ();
			gastosBase.GPTrabajador = cosGiolDataBase.getGiLGpt ();
			gastosBase.Unitario = cosGiolDataBase.getGiLUCod ();
			gastosBase.PropInquilino = cosGiolDataBase.getGiLinq ();
			gastosBase.PersistenceState = PersistenceStateEnum.PersistentObject;
			return gastosBase;
		}

		/// <summary>
		/// Convierte un <code>GastoIngreso</code> en un <code>CosGiolDataBase</code>
		/// </summary>
		/// <param name="cosGiol"> <code>GastoIngreso</code> a convertir</param>
		/// <returns> Un <code>CosGiolDataBase</code></returns>
		private CosGiolDataBase objectToObjectDataBase (GastoIngreso cosGiol)
		{
			// Must list the same columns as objectDataBaseToObject; a column set in one and not
			// the other is lost on a round trip.
			CosGiolDataBase cosGiolDataBase = new CosGiolDataBase(dataBaseAccess);
			cosGiolDataBase.setGiEmp (cosGiol.Empresa);
			cosGiolDataBase.setGiCont (cosGiol.Contador);
			cosGiolDataBase.setGiLCont (cosGiol.NroLinea);
			cosGiolDataBase.setGiLFecc (cosGiol.FechaContabilizacion);
			cosGiolDataBase.setGiLFech (cosGiol.FechaGastoIngreso);
			cosGiolDataBase.setGiLProm (cosGiol.Promocion);
			cosGiolDataBase.setGiLPr (cosGiol.Presupuesto);
			cosGiolDataBase.setGiLPar (cosGiol.Partida);
			cosGiolDataBase.setGiLSub (cosGiol.Subpartida);
			cosGiolDataBase.setGiLCta (cosGiol.Cuenta);
			cosGiolDataBase.setGiLEmp (cosGiol.EmpresaLinea);
			cosGiolDataBase.setGiLEje (cosGiol.Ejercicio);
			cosGiolDataBase.setGiLConce (cosGiol.Concepto);
			cosGiolDataBase.setGiLImp (cosGiol.Importe);
			cosGiolDataBase.setGiLTip (cosGiol.Tipo);
			cosGiolDataBase.setGiLObr (cosGiol.Obra);
			cosGiolDataBase.setGiLCap (cosGiol.Capitulo);
			cosGiolDataBase.setGiLCon (cosGiol.Contrato);
			cosGiolDataBase.setGiLDes (cosGiol.Descompuesto);
			cosGiolDataBase.setGiLCosto (cosGiol.CentroCosto);
			cosGiolDataBase.setGiLDesCos (cosGiol.DescCCosto);
			cosGiolDataBase.setGiLZ1 (cosGiol.ObraZona1);
			cosGiolDataBase.setGiLZ2 (cosGiol.ObraZona2);
			cosGiolDataBase.setGiLZ3 (cosGiol.ObraZona3);
			cosGiolDataBase.setGiLZ4 (cosGiol.ObraZona4);
			cosGiolDataBase.setGiLInmo (cosGiol.Inmovilizado);
			cosGiolDataBase.setGiLRecon (cosGiol.ReparConsumo);
			cosGiolDataBase.setGiLAd1 (cosGiol.CCosto1);
			cosGiolDataBase.setGiLAd2 (cosGiol.CCosto2);
			cosGiolDataBase.setGiLAd3 (cosGiol.CCosto3);
			cosGiolDataBase.setGiLAd4 (cosGiol.CCosto4);
			cosGiolDataBase.setGiLAlqPro (cosGiol.AlquilerProp);
			cosGiolDataBase.setGiLEFim (cosGiol.EmpresaFactura);
			cosGiolDataBase.setGiLSFim (cosGiol.SerieFactura);
			cosGiolDataBase.setGiLNFim (cosGiol.NumeroFactura);
			cosGiolDataBase.setGiLInt (cosGiol.CodIntercambio);
			cosGiolDataBase.setGiLVUni (cosGiol.UnidadesVend);
			cosGiolDataBase.setGiLVPre (cosGiol.PrecioVenta);
			cosGiolDataBase.setGiLLFim (cosGiol.NroLineaImfra);
			cosGiolDataBase.setGiLAst (cosGiol.NroAsiento);
			cosGiolDataBase.setGiLMov (cosGiol.NroMovimiento);
			cosGiolDataBase.setGiLGe1 (cosGiol.GtoEstruct1);
			cosGiolDataBase.setGiLGe2 (cosGiol.GtoEstruct2);
			cosGiolDataBase.setGiLGe3 (cosGiol.GtoEstruct3);
			cosGiolDataBase.setGiLGe4 (cosGiol.GtoEstruct4);
			cosGiolDataBase.setGiLGe5 (cosGiol.GtoEstruct5);
			cosGiolDataBase.setGiLGp (cosGiol.CategoriaGP);
			cosGiolDataBase.setGiLCodg (cosGiol.CodGasto);
			cosGiolDataBase.setGiLDesg (cosGiol.DesGasto);
			cosGiolDataBase.setGiLGpt (cosGiol.GPTrabajador);
			cosGiolDataBase.setGiLUCod (cosGiol.Unitario);
			cosGiolDataBase.setGiLinq (cosGiol.PropInquilino);
			return cosGiolDataBase;
		}

		/// <summary>
		/// Obtiene el secuencial del gasto ingreso
		/// </summary>
		/// <param name="empresa">-La empresa.</param>
		/// <param name="codigo">-El contador.</param>
		/// <returns></returns>
		private int getGastoIngresoSec(string empresa, int codigo)
		{			
			// generarLineasGastoIngreso uses the returned value as the number of the header's
			// first new line, then adds one per line.
			CosGiolDataBaseContainer cosgiolC = new CosGiolDataBaseContainer(dataBaseAccess);
			return cosgiolC.getGastoIngresoSec(empresa, codigo);
		}
		#endregion
		#region Ficheros
		#region Absentia
		/// <summary>
		/// Convertir el fichero de nomina de Absentia para la información relevante a imputar costes
		/// </summary>
		/// <param name="dsXml">-El fichero que se ha leído</param>
		/// <returns>El dataset con la información recopilada</returns>
		private DataSet dsInfoXMLConvertida (DataSet dsXml)
		{
			// Flattens the inferred XML payroll tables into the same fifteen string columns, in
			// the same order, that getInfoExcel produces. ValidarDatosExcel and
			// GenerarCostosNominas can therefore handle either source through Tables[0] and the
			// column names.
			DataTable tNominas = new DataTable ("DatosXML");
			tNominas.Columns.Add (new DataColumn ("CIF_EMPRESA", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("PERIODO", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("FECHA", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("DNI_TRABAJADOR", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("NOMBRE_TRABAJADOR", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("NOMINA_DEVENGADO", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("NOMINA_DESCUENTOS", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("SS_TRABAJADOR", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("SS_EMPRESA", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("IRPF_BASE", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("IRPF_PORCENTAJE", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("FINIQUITO_BASE", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("FINIQUITO_IRPF", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("PAGAS_BRUTO", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("PAGAS_IRPF", typeof (string)));

			DataSet xmlModif  = new DataSet ();

			// Produces one output row per row of the Trabajadores table. The row is added first
			// and filled afterwards, which works because the added DataRow is the same object
			// being filled.
			foreach (DataRow r in dsXml.Tables ["Trabajadores"].Rows)
			{
				DataRow nuevaFila;
				nuevaFila = tNominas.NewRow ();
				tNominas.Rows.Add (nuevaFila);
   
				// ReadXml's schema inference names nesting relations parent_child, and those names
				// pick which child table feeds which pair of columns. Only the first child row of
				// each relation is read, at column positions 0 and 1, so the element order inside
				// each child node decides which value lands where.
				foreach (DataRelation rel in dsXml.Tables ["Trabajadores"].ChildRelations)
				{
					if (rel.RelationName.Equals("Trabajadores_Nomina"))
					{
						DataRow [] dChildRows = r.GetChildRows (rel);
						nuevaFila ["NOMINA_DEVENGADO"] = dChildRows [0] [0];
						nuevaFila ["NOMINA_DESCUENTOS"] = dChildRows [0] [1];
					}
					if (rel.RelationName.Equals("Trabajadores_SeguridadSocial"))
					{
						DataRow [] dChildRows = r.GetChildRows (rel);
						nuevaFila ["SS_TRABAJADOR"] = dChildRows [0] [0];
						nuevaFila ["SS_EMPRESA"] = dChildRows [0] [1];
					}
					if (rel.RelationName.Equals("Trabajadores_IRPF"))
					{
						DataRow [] dChildRows = r.GetChildRows (rel);
						nuevaFila ["IRPF_BASE"] = dChildRows [0] [0];
						nuevaFila ["IRPF_PORCENTAJE"] = dChildRows [0] [1];
					}
					if (rel.RelationName.Equals("Trabajadores_Finiquito"))
					{
						DataRow [] dChildRows = r.GetChildRows (rel);
						nuevaFila ["FINIQUITO_BASE"] = dChildRows [0] [0];
						nuevaFila ["FINIQUITO_IRPF"] = dChildRows [0] [1];
					}
					if (rel.RelationName.Equals("Trabajadores_Pagas"))
					{
						DataRow [] dChildRows = r.GetChildRows (rel);
						nuevaFila ["PAGAS_BRUTO"] = dChildRows [0] [0];
						nuevaFila ["PAGAS_IRPF"] = dChildRows [0] [1];
					}
				}
				// Company, period and date come from the first Liquidacion row and are repeated on
				// every worker row. PERIODO is Anyo, a hyphen and MesIni joined as text.
				nuevaFila ["CIF_EMPRESA"] = dsXml.Tables["Liquidacion"].Rows [0]["CIF_Empresa"];
				nuevaFila ["PERIODO"] = dsXml.Tables["Liquidacion"].Rows [0]["Anyo"] + "-" + dsXml.Tables["Liquidacion"].Rows [0]["MesIni"];
				nuevaFila ["FECHA"] = dsXml.Tables ["Liquidacion" ] .Rows [0] ["Fecha"];
				nuevaFila ["DNI_TRABAJADOR"] = r ["DNI"];
				nuevaFila ["NOMBRE_TRABAJADOR"] = r ["Nombre"];
			}
			xmlModif.Tables.Add (tNominas);
			return xmlModif;
		}
		/// <summary>
		/// Método para obtener los datos principales de un fichero XML de nomina de Absentia
		/// </summary>
		/// <param name="sRuta"></param>
		/// <returns></returns>
		public DataSet getInfoXML (string sRuta)
		{
			// Nothing is validated here. A file that yields no tables returns an empty DataSet
			// with no tables.
			DataSet dsXml = new DataSet ();
			DataSet dsXmlModif = new DataSet ();
			string sFile = sRuta;
			// The stream is opened before the try, so a missing or locked file throws without the
			// OrathorException wrapping. Once it is open, the finally block always closes it.
			FileStream sXMLFile = new FileStream (sFile, FileMode.Open);
			try
			{
				// DTD processing is switched off and no external resources are resolved while the
				// document is read. With InferSchema, the tables, columns and nesting relations
				// are derived from the document itself.
				XmlReaderSettings xmlSettings = new XmlReaderSettings ();
				xmlSettings.DtdProcessing = DtdProcessing.Ignore;
				xmlSettings.XmlResolver = null;
				using (XmlReader xmlReader = XmlReader.Create (sXMLFile, xmlSettings))
				{
					dsXml.ReadXml (xmlReader, System.Data.XmlReadMode.InferSchema);
				}
				//Leemos el contenido que necesitamos
			}
			catch (Exception ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
			finally
			{
				sXMLFile.Close();
			}

			// Without any inferred table the conversion is skipped, and the caller receives a
			// DataSet with no tables, so a later Tables[0] access would fail.
			if (dsXml.Tables.Count > 0)
			{
				dsXmlModif = dsInfoXMLConvertida(dsXml);
			}
			return dsXmlModif;
		}
		#endregion
		/// <summary>
		/// Método para obtener los datos de la nomina a partir de una excel seleccionada
		/// </summary>
		/// <param name="sRuta">-El fichero que se ha leído</param>
		/// <param name="sheet">-la hoja del excel que se quiere leer</param>
		/// <returns>El conjunto de datos obtenido</returns>
		public DataSet getInfoExcel(string sRuta, string sheet)
		{
			// Builds the same fifteen-column layout as the XML path. The table name differs, but
			// consumers reach the table through Tables[0].
			DataTable tNominas = new DataTable ("DatosExcel");
			tNominas.Columns.Add (new DataColumn ("CIF_EMPRESA", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("PERIODO", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("FECHA", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("DNI_TRABAJADOR", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("NOMBRE_TRABAJADOR", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("NOMINA_DEVENGADO", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("NOMINA_DESCUENTOS", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("SS_TRABAJADOR", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("SS_EMPRESA", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("IRPF_BASE", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("IRPF_PORCENTAJE", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("FINIQUITO_BASE", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("FINIQUITO_IRPF", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("PAGAS_BRUTO", typeof (string)));
			tNominas.Columns.Add (new DataColumn ("PAGAS_IRPF", typeof (string)));

			DataSet setNominas = new DataSet();
			DataRow rowDestination;
			string rutaFichero = sRuta;

			OleDbConnection ExcelCon = new OleDbConnection ();
			OleDbCommand ExcelSqlCmd = new OleDbCommand ();
			OleDbDataAdapter ExcelAdapter = new OleDbDataAdapter ();

			try
			{
				// A path that does not exist is not an error: the method returns an empty DataSet
				// with no tables.
				if (File.Exists (rutaFichero))
				{
					// The ACE OLE DB provider opens the workbook, and HDR=YES treats the sheet's
					// first row as column headers. The first data row is therefore sheet row 2,
					// which is where ValidarDatosExcel starts counting.
					ExcelCon.ConnectionString =
						"Provider=Microsoft.ACE.OLEDB.12.0;Data Source="
						+ rutaFichero
						+ ";Extended Properties=\"Excel 12.0;HDR=YES\"";
					// The connection opens only after the existence check, so a missing file never
					// reaches the provider.
					ExcelCon.Open ();
					// The sheet name goes inside brackets as written. Closing brackets are removed
					// so the name cannot end the bracketed identifier early, and a null sheet
					// becomes an empty name.
					ExcelSqlCmd.CommandText = "SELECT * FROM [" + (sheet ?? string.Empty).Replace ("]", string.Empty) + "]";
					ExcelSqlCmd.Connection = ExcelCon;
					OleDbDataReader ExcelReader = ExcelSqlCmd.ExecuteReader ();

					// Only a sheet with exactly fifteen columns is read, and any other width gives
					// a DataSet without tables. Columns are taken by position, not by header name.
					// Each cell is stored via ToString, so an empty cell (DBNull) becomes an empty
					// string.
					if (ExcelReader.FieldCount == 15)
					{
						//loop through the excel sheet
						while (ExcelReader.Read ())
						{
							rowDestination = tNominas.NewRow ();
							rowDestination["CIF_EMPRESA"] = ExcelReader.GetValue(0).ToString();
							rowDestination["PERIODO"] = ExcelReader.GetValue(1).ToString();
							rowDestination["FECHA"] = ExcelReader.GetValue(2).ToString();
							rowDestination["DNI_TRABAJADOR"] = ExcelReader.GetValue(3).ToString();
							rowDestination["NOMBRE_TRABAJADOR"] = ExcelReader.GetValue(4).ToString();
							rowDestination["NOMINA_DEVENGADO"] = ExcelReader.GetValue(5).ToString();
							rowDestination["NOMINA_DESCUENTOS"] = ExcelReader.GetValue(6).ToString();
							rowDestination["SS_TRABAJADOR"] = ExcelReader.GetValue(7).ToString();
							rowDestination["SS_EMPRESA"] = ExcelReader.GetValue(8).ToString();
							rowDestination["IRPF_BASE"] = ExcelReader.GetValue(9).ToString();
							rowDestination["IRPF_PORCENTAJE"] = ExcelReader.GetValue(10).ToString();
							rowDestination["FINIQUITO_BASE"] = ExcelReader.GetValue(11).ToString();
							rowDestination["FINIQUITO_IRPF"] = ExcelReader.GetValue(12).ToString();
							rowDestination["PAGAS_BRUTO"] = ExcelReader.GetValue(13).ToString();
							rowDestination["PAGAS_IRPF"] = ExcelReader.GetValue(14).ToString();
							// Rows are added in sheet order, so a row's index plus 2 is the sheet
							// row that ValidarDatosExcel reports.
							tNominas.Rows.Add(rowDestination);
						}
						setNominas.Tables.Add(tNominas);
					}
					// Only PersistenceException is wrapped; any other exception leaves the method
					// as thrown, after the finally block has run.
					ExcelReader.Close();
				}
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
			finally
			{
				// On every exit the command and adapter are disposed, and the connection is closed
				// and disposed.
				if (ExcelAdapter != null)
				{
					ExcelAdapter.Dispose ();
				}
				if (ExcelSqlCmd != null)
				{
					ExcelSqlCmd.Dispose ();
				}
				if (ExcelCon != null)
				{
					ExcelCon.Close ();
					ExcelCon.Dispose ();
					ExcelCon = null;
				}
			}
			return setNominas;
		}
		/// <summary>
		/// Método para validar los datos obtenidos de la nómina
		/// </summary>
		/// <param name="dsDatosNomina"></param>
		/// <returns></returns>
		public BusinessContainer<ResultadoValidacion> ValidarDatosExcel(DataSet dsDatosNomina)
		{
			// iFila mirrors the sheet row: the header is row 1, so the first data row is 2. Each
			// error is named by column letter and row; for example, a bad FECHA in the third data
			// row is reported as "C4".
			int iFila = 2;
			string sEmpresa = string.Empty, sPeriodo = string.Empty, sFecha = string.Empty;
			string sMandatorio = "El campo no puede estar en blanco, es obligatorio";
			string sMandatorioNumerico = "El campo no puede estar en blanco, ingrese un campo numérico";
			string sValidarFecha = "Error de formato, ingrese un campo fecha";
			string sValidarNumerico = "Error de formato, ingrese un campo numérico";
			string sValidarNoRevisar = "Se debe repetir el mismo valor en todas las filas";

			BusinessContainer<ResultadoValidacion> objContainerValidos = new BusinessContainer<ResultadoValidacion>();

			// The first row's company, period and date are the reference values that every row
			// must repeat. The method needs at least one table with at least one row, or these
			// lookups throw.
			sEmpresa = dsDatosNomina.Tables[0].Rows[0]["CIF_EMPRESA"].ToString();
			sPeriodo = dsDatosNomina.Tables[0].Rows[0]["PERIODO"].ToString();
			sFecha = dsDatosNomina.Tables[0].Rows[0]["FECHA"].ToString();
			
			foreach (DataRow cfDataRow in dsDatosNomina.Tables[0].Rows)
			{
				// Each check runs only when the column at that position has the expected name, so
				// a table with another layout produces no error for a mismatched position. Column
				// 4, the worker name (letter E), is never checked.
				if (cfDataRow.Table.Columns[0].ColumnName.Equals("CIF_EMPRESA"))
				{
					ResultadoValidacion objResValidacion = new ResultadoValidacion();
					// At most one error is added per cell. Emptiness is tested first, then
					// agreement with the first row.
					if (cfDataRow["CIF_EMPRESA"].ToString().Equals(string.Empty))
					{
						objResValidacion.Nombre = "A" + iFila.ToString();
						objResValidacion.Error = sMandatorio;
						objContainerValidos.Add(objResValidacion);
					}
					else if (!cfDataRow["CIF_EMPRESA"].ToString().Equals(sEmpresa))
					{
						objResValidacion.Nombre = "A" + iFila.ToString();
						objResValidacion.Error = sValidarNoRevisar;
						objContainerValidos.Add(objResValidacion);
					}
				}
				if (cfDataRow.Table.Columns[1].ColumnName.Equals("PERIODO"))
				{
					ResultadoValidacion objResValidacion = new ResultadoValidacion();
					if (cfDataRow["PERIODO"].ToString().Equals(string.Empty))
					{
						objResValidacion.Nombre = "B" + iFila.ToString();
						objResValidacion.Error = sMandatorio;
						objContainerValidos.Add(objResValidacion);
					}
					else if (!cfDataRow["PERIODO"].ToString().Equals(sPeriodo))
					{
						objResValidacion.Nombre = "B" + iFila.ToString();
						objResValidacion.Error = sValidarNoRevisar;
						objContainerValidos.Add(objResValidacion);
					}
				}
				// The date format is checked only when the value equals the first row's. If the
				// first row's date cannot be parsed, every row with the same text reports the
				// format error. Parsing uses the current culture through Convert.ToDateTime.
				if (cfDataRow.Table.Columns[2].ColumnName.Equals("FECHA"))
				{
					ResultadoValidacion objResValidacion = new ResultadoValidacion();
					if (cfDataRow["FECHA"].ToString().Equals(string.Empty))
					{
						objResValidacion.Nombre = "C" + iFila.ToString();
						objResValidacion.Error = sMandatorio;
						objContainerValidos.Add(objResValidacion);
					}
					else if (!cfDataRow["FECHA"].ToString().Equals(sFecha))
					{
						objResValidacion.Nombre = "C" + iFila.ToString();
						objResValidacion.Error = sValidarNoRevisar;
						objContainerValidos.Add(objResValidacion);
					}
					else
					{
						try
						{
							DateTime d; 
							d = Convert.ToDateTime(cfDataRow["FECHA"].ToString());
						}
						catch (FormatException)
						{
							objResValidacion.Nombre = "C" + iFila.ToString();
							objResValidacion.Error = sValidarFecha;
							objContainerValidos.Add(objResValidacion);
						}
					}					
				}
				// The DNI only has to be present; its format is not checked here, and repeated
				// DNIs are accepted.
				if (cfDataRow.Table.Columns[3].ColumnName.Equals("DNI_TRABAJADOR"))
				{
					ResultadoValidacion objResValidacion = new ResultadoValidacion();
					if (cfDataRow["DNI_TRABAJADOR"].ToString().Equals(string.Empty))
					{
						objResValidacion.Nombre = "D" + iFila.ToString();
						objResValidacion.Error = sMandatorio;
						objContainerValidos.Add(objResValidacion);
					}
				}
				// Numeric cells are parsed with Convert.ToDecimal in the current culture, and only
				// FormatException becomes an error, so a value outside decimal's range throws
				// OverflowException out of the method. NOMINA_DEVENGADO and SS_EMPRESA report an
				// empty cell with the plain mandatory message; the other numeric columns use the
				// numeric one.
				if (cfDataRow.Table.Columns[5].ColumnName.Equals("NOMINA_DEVENGADO"))
				{
					ResultadoValidacion objResValidacion = new ResultadoValidacion();
					if (cfDataRow["NOMINA_DEVENGADO"].ToString().Equals(string.Empty))
					{
						objResValidacion.Nombre = "F" + iFila.ToString();
						objResValidacion.Error = sMandatorio;
						objContainerValidos.Add(objResValidacion);
					}
					else
					{
						try
						{
							decimal d = Convert.ToDecimal(cfDataRow["NOMINA_DEVENGADO"].ToString());
						}
						catch (FormatException)
						{
							objResValidacion.Nombre = "F" + iFila.ToString();
							objResValidacion.Error = sValidarNumerico;
							objContainerValidos.Add(objResValidacion);
						}
					}
				}
				if (cfDataRow.Table.Columns[6].ColumnName.Equals("NOMINA_DESCUENTOS"))
				{
					ResultadoValidacion objResValidacion = new ResultadoValidacion();
					if (cfDataRow["NOMINA_DESCUENTOS"].ToString().Equals(string.Empty))
					{
						objResValidacion.Nombre = "G" + iFila.ToString();
						objResValidacion.Error = sMandatorioNumerico;
						objContainerValidos.Add(objResValidacion);
					}
					else
					{
						try
						{
							decimal d = Convert.ToDecimal(cfDataRow["NOMINA_DESCUENTOS"].ToString());
						}
						catch (FormatException)
						{
							objResValidacion.Nombre = "G" + iFila.ToString();
							objResValidacion.Error = sValidarNumerico;
							objContainerValidos.Add(objResValidacion);
						}
					}
				}
				if (cfDataRow.Table.Columns[7].ColumnName.Equals("SS_TRABAJADOR"))
				{
					ResultadoValidacion objResValidacion = new ResultadoValidacion();
					if (cfDataRow["SS_TRABAJADOR"].ToString().Equals(string.Empty))
					{
						objResValidacion.Nombre = "H" + iFila.ToString();
						objResValidacion.Error = sMandatorioNumerico;
						objContainerValidos.Add(objResValidacion);
					}
					else
					{
						try
						{
							decimal d = Convert.ToDecimal(cfDataRow["SS_TRABAJADOR"].ToString());
						}
						catch (FormatException)
						{
							objResValidacion.Nombre = "H" + iFila.ToString();
							objResValidacion.Error = sValidarNumerico;
							objContainerValidos.Add(objResValidacion);
						}
					}
				}
				if (cfDataRow.Table.Columns[8].ColumnName.Equals("SS_EMPRESA"))
				{
					ResultadoValidacion objResValidacion = new ResultadoValidacion();
					if (cfDataRow["SS_EMPRESA"].ToString().Equals(string.Empty))
					{
						objResValidacion.Nombre = "I" + iFila.ToString();
						objResValidacion.Error = sMandatorio;
						objContainerValidos.Add(objResValidacion);
					}
					else
					{
						try
						{
							decimal d = Convert.ToDecimal(cfDataRow["SS_EMPRESA"].ToString());
						}
						catch (FormatException)
						{
							objResValidacion.Nombre = "I" + iFila.ToString();
							objResValidacion.Error = sValidarNumerico;
							objContainerValidos.Add(objResValidacion);
						}
					}
				}
				if (cfDataRow.Table.Columns[9].ColumnName.Equals("IRPF_BASE"))
				{
					ResultadoValidacion objResValidacion = new ResultadoValidacion();
					if (cfDataRow["IRPF_BASE"].ToString().Equals(string.Empty))
					{
						objResValidacion.Nombre = "J" + iFila.ToString();
						objResValidacion.Error = sMandatorioNumerico;
						objContainerValidos.Add(objResValidacion);
					}
					else
					{
						try
						{
							decimal d = Convert.ToDecimal(cfDataRow["IRPF_BASE"].ToString());
						}
						catch (FormatException)
						{
							objResValidacion.Nombre = "J" + iFila.ToString();
							objResValidacion.Error = sValidarNumerico;
							objContainerValidos.Add(objResValidacion);
						}
					}
				}
				if (cfDataRow.Table.Columns[10].ColumnName.Equals("IRPF_PORCENTAJE"))
				{
					ResultadoValidacion objResValidacion = new ResultadoValidacion();
					if (cfDataRow["IRPF_PORCENTAJE"].ToString().Equals(string.Empty))
					{
						objResValidacion.Nombre = "K" + iFila.ToString();
						objResValidacion.Error = sMandatorioNumerico;
						objContainerValidos.Add(objResValidacion);
					}
					else
					{
						try
						{
							decimal d = Convert.ToDecimal(cfDataRow["IRPF_PORCENTAJE"].ToString());
						}
						catch (FormatException)
						{
							objResValidacion.Nombre = "K" + iFila.ToString();
							objResValidacion.Error = sValidarNumerico;
							objContainerValidos.Add(objResValidacion);
						}
					}
				}
				if (cfDataRow.Table.Columns[11].ColumnName.Equals("FINIQUITO_BASE"))
				{
					ResultadoValidacion objResValidacion = new ResultadoValidacion();
					if (cfDataRow["FINIQUITO_BASE"].ToString().Equals(string.Empty))
					{
						objResValidacion.Nombre = "L" + iFila.ToString();
						objResValidacion.Error = sMandatorioNumerico;
						objContainerValidos.Add(objResValidacion);
					}
					else
					{
						try
						{
							decimal d = Convert.ToDecimal(cfDataRow["FINIQUITO_BASE"].ToString());
						}
						catch (FormatException)
						{
							objResValidacion.Nombre = "L" + iFila.ToString();
							objResValidacion.Error = sValidarNumerico;
							objContainerValidos.Add(objResValidacion);
						}
					}
				}
				if (cfDataRow.Table.Columns[12].ColumnName.Equals("FINIQUITO_IRPF"))
				{
					ResultadoValidacion objResValidacion = new ResultadoValidacion();
					if (cfDataRow["FINIQUITO_IRPF"].ToString().Equals(string.Empty))
					{
						objResValidacion.Nombre = "M" + iFila.ToString();
						objResValidacion.Error = sMandatorioNumerico;
						objContainerValidos.Add(objResValidacion);
					}
					else
					{
						try
						{
							decimal d = Convert.ToDecimal(cfDataRow["FINIQUITO_IRPF"].ToString());
						}
						catch (FormatException)
						{
							objResValidacion.Nombre = "M" + iFila.ToString();
							objResValidacion.Error = sValidarNumerico;
							objContainerValidos.Add(objResValidacion);
						}
					}
				}
				if (cfDataRow.Table.Columns[13].ColumnName.Equals("PAGAS_BRUTO"))
				{
					ResultadoValidacion objResValidacion = new ResultadoValidacion();
					if (cfDataRow["PAGAS_BRUTO"].ToString().Equals(string.Empty))
					{
						objResValidacion.Nombre = "N" + iFila.ToString();
						objResValidacion.Error = sMandatorioNumerico;
						objContainerValidos.Add(objResValidacion);
					}
					else
					{
						try
						{
							decimal d = Convert.ToDecimal(cfDataRow["PAGAS_BRUTO"].ToString());
						}
						catch (FormatException)
						{
							objResValidacion.Nombre = "N" + iFila.ToString();
							objResValidacion.Error = sValidarNumerico;
							objContainerValidos.Add(objResValidacion);
						}
					}
				}
				if (cfDataRow.Table.Columns[14].ColumnName.Equals("PAGAS_IRPF"))
				{
					ResultadoValidacion objResValidacion = new ResultadoValidacion();
					if (cfDataRow["PAGAS_IRPF"].ToString().Equals(string.Empty))
					{
						objResValidacion.Nombre = "O" + iFila.ToString();
						objResValidacion.Error = sMandatorioNumerico;
						objContainerValidos.Add(objResValidacion);
					}
					else
					{
						try
						{
							decimal d = Convert.ToDecimal(cfDataRow["PAGAS_IRPF"].ToString());
						}
						catch (FormatException)
						{
							objResValidacion.Nombre = "O" + iFila.ToString();
							objResValidacion.Error = sValidarNumerico;
							objContainerValidos.Add(objResValidacion);
						}
					}
				}
				// iFila advances once per row, so column letters and numbers stay aligned with the
				// sheet.
				iFila++;
			}
			// Returns errors only; an empty container means every row passed. Entries built here
			// set only Nombre and Error, while GenerarCostosNominas reads Dni and Nombre from the
			// entries it is given.
			return objContainerValidos;
		}

		/// <summary>
		/// Método para generar las líneas del gasto ingreso
		/// </summary>
		/// <param name="gastoIngreso">Gasto ingreso creado</param>
		private void generarLineasGastoIngreso(GastoIngreso gastoIngreso)
		{
			// Writes the lines built from the template, numbered consecutively from
			// getGastoIngresoSec; a start value of 5 and three lines give 5, 6 and 7. No
			// transaction is opened here.
			int linea = getGastoIngresoSec(gastoIngreso.Empresa, gastoIngreso.Contador);
			BusinessContainer<GastoIngreso> gastoIngresoNomina = getGastoIngresoNomina(gastoIngreso);
			foreach (GastoIngreso gi in gastoIngresoNomina)
			{
				gi.NroLinea = linea;
				writeGastoIngresoInternal (gi);
				linea++;
			}
		}
		/// <summary>
		/// Crea las líneas de tipo gasto ingreso
		/// </summary>
		/// <param name="gastoIngreso">Gasto ingreso a insertar</param>
		/// <returns></returns>
		public BusinessContainer<GastoIngreso> getGastoIngresoNomina(GastoIngreso gastoIngreso)
		{
			try
			{
				// Two account codes are read from the company: EmcGPse for social-security ("S")
				// lines, and EmcGPsa for "N", "P" and "I" lines. Each ValoresReales entry is an
				// amount and a code separated by a semicolon.
				BusinessContainer<GastoIngreso> lLineas = new BusinessContainer<GastoIngreso>();
				decimal dSalario = 0, dSegSoc = 0, dIrpf = 0, dPagasExt = 0;
				string sSSCuenta = string.Empty, sInternoCuenta = string.Empty, sSeparador = string.Empty;
				Empresa objEmpresa = getInstance().readEmpresaOrathor(gastoIngreso.Empresa);
				sInternoCuenta = objEmpresa.EmcGPsa;
				sSSCuenta = objEmpresa.EmcGPse;

				foreach (string sValorCosto in gastoIngreso.ValoresReales.ToArray())
				{
					// An entry without a semicolon makes sValores[1] throw. The exception is
					// wrapped as a OrathorException below.
					string[] sValores = sValorCosto.Split(';');
					GastoIngreso objGastoIngreso = new GastoIngreso();
					// For example, "1500;N" gives a line with account EmcGPsa, amount 1500 and the
					// concept "Remuneración–Período: " followed by the period.
					switch (sValores[1])
					{
						case "S": //SS
							dSalario = Convert.ToDecimal(sValores[0]);
							objGastoIngreso.Copy(gastoIngreso);
							objGastoIngreso.Cuenta = sSSCuenta;
							objGastoIngreso.Concepto = "Seg. Social–Período: " + objGastoIngreso.Periodo;
							string sbCompletoSS = objGastoIngreso.Concepto.ToString();
							// Concepts are cut to their first 40 characters, so a long period text
							// loses its end.
							if (sbCompletoSS.Length > 40)
							{
								objGastoIngreso.Concepto = sbCompletoSS.Substring(0, 40);
							}
							objGastoIngreso.Importe = dSalario;
							lLineas.Add(objGastoIngreso);
							break;
						case "N": //Interno
							dSegSoc = Convert.ToDecimal(sValores[0]);
							objGastoIngreso.Copy(gastoIngreso);
							objGastoIngreso.Cuenta = sInternoCuenta;
							objGastoIngreso.Concepto = "Remuneración–Período: " + objGastoIngreso.Periodo;
							string sbCompletoInt = objGastoIngreso.Concepto.ToString();
							if (sbCompletoInt.Length > 40)
							{
								objGastoIngreso.Concepto = sbCompletoInt.Substring(0, 40);
							}
							objGastoIngreso.Importe = dSegSoc;
							lLineas.Add(objGastoIngreso);
							break;
						case "P": //PE
							dPagasExt = Convert.ToDecimal(sValores[0]);
							if(dPagasExt > 0)
							{
								objGastoIngreso.Copy(gastoIngreso);
								objGastoIngreso.Cuenta = sInternoCuenta;
								objGastoIngreso.Concepto = "Paga extra–Período: " + objGastoIngreso.Periodo;
								string sbCompletoPE = objGastoIngreso.Concepto.ToString();
								if (sbCompletoPE.Length > 40)
								{
									objGastoIngreso.Concepto = sbCompletoPE.Substring(0, 40);
								}
								objGastoIngreso.Importe = dPagasExt;
								lLineas.Add(objGastoIngreso);
							}
							break;
						case "I": //IRPF
							dIrpf = Convert.ToDecimal(sValores[0]);
							if (dIrpf > 0)
							{
								objGastoIngreso.Copy(gastoIngreso);
								objGastoIngreso.Cuenta = sInternoCuenta;
								objGastoIngreso.Concepto = "IRPF Paga extra–Período: " + objGastoIngreso.Periodo;
								string sbCompletoIRPF = objGastoIngreso.Concepto.ToString();
								if (sbCompletoIRPF.Length > 40)
								{
									objGastoIngreso.Concepto = sbCompletoIRPF.Substring(0, 40);
								}
								objGastoIngreso.Importe = dIrpf;
								lLineas.Add(objGastoIngreso);
							}
							break;
					}
				}
				return lLineas;
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
			catch (Exception ex)
			{
				// Any failure, including a malformed entry or amount, leaves the method as an
				// OrathorException.
				throw new OrathorException (ex.Message, ex);
			}
		}
		/// <summary>
		/// Método para generar costo en Gasto ingreso
		/// </summary>
		/// <param name="empresa">empresa</param>
		/// <param name="fecha">fecha</param>
		/// <param name="periodo">periodo</param>
		/// <param name="objContainerValidos">datos validos a insertar</param>
		/// <param name="dsDatosNomina">datos de la nomina</param>
		/// <returns></returns>
		public BusinessContainer<GastoIngreso> GenerarCostosNominas(string empresa, DateTime fecha, string periodo, BusinessContainer<ResultadoValidacion> objContainerValidos, DataSet dsDatosNomina)
		{
			// Runs the whole import in one transaction: header creation or refresh, removal of old
			// lines and writing of new ones commit together, and a failure before the commit rolls
			// back all of them.
			BusinessContainer<GastoIngreso> lLineas = new BusinessContainer<GastoIngreso>();
			decimal dSalario = 0, dSegSoc = 0, dIrpf = 0, dPagasExt = 0;
			long iSecuencial = 0;
			string[] sContadores = new string[2];
			try
			{
				getInstance().beginTransaction();

				// The header is matched by company, date and period. If none exists, a new one is
				// created with a fresh counter. Otherwise the existing header is updated and its
				// lines deleted, so running the same import again replaces them.
				if (!existeCostoNominas(empresa, fecha, periodo))
				{
					GastoIngresoCabecera objGastoIngresoCabecera = new GastoIngresoCabecera();
					// One template object serves every worker. Each field set on it is overwritten
					// per row before generarLineasGastoIngreso copies it.
					GastoIngreso objGastoIngreso = new GastoIngreso();
					objGastoIngresoCabecera.CodEmpresa = empresa;
					objGastoIngresoCabecera.Fecha = fecha;
					// UltimoContador is twice the number of validation entries; for example, 10
					// entries store 20.
					objGastoIngresoCabecera.UltimoContador = objContainerValidos.Count * 2;
					objGastoIngresoCabecera.FechaComunicado = DateTime.Now;
					writeGastoIngresoCabeceraInternal(objGastoIngresoCabecera);
					// Only the first slot of sContadores is filled in a call, and it is the
					// counter later passed to readGastoIngresoNomina.
					sContadores[iSecuencial] = objGastoIngresoCabecera.Contador.ToString();
					iSecuencial++;
					// Tracks the DNIs that have already produced lines during this call.
					HashSet<string> dnisProcesados = new HashSet<string>();
					foreach (ResultadoValidacion rv in objContainerValidos)
					{
						objGastoIngreso.ValoresReales = new System.Collections.Generic.List<string>();
						// A DNI on k rows of the file is k entries here; only the first is used, as
						// it already matches all k rows.
						if (!dnisProcesados.Add(rv.Dni))
						{
							continue;
						}
						// Every table row whose DNI matches the entry is turned into its own set
						// of lines.
						foreach (DataRow drFila in dsDatosNomina.Tables[0].Rows)
						{
							if (rv.Dni == drFila["DNI_TRABAJADOR"].ToString())
							{
								
								dSalario = Convert.ToDecimal(drFila["NOMINA_DEVENGADO"]);
								objGastoIngreso.ValoresReales.Add(dSalario.ToString() + ";N");
								dSegSoc = Convert.ToDecimal(drFila["SS_EMPRESA"]);
								objGastoIngreso.ValoresReales.Add(dSegSoc.ToString() + ";S");
								if (Convert.ToDecimal(drFila["PAGAS_IRPF"]) > 0)
								{
									dIrpf = Convert.ToDecimal(drFila["PAGAS_IRPF"]);
									objGastoIngreso.ValoresReales.Add(dIrpf.ToString() + ";I");
								}
								if(Convert.ToDecimal(drFila["PAGAS_BRUTO"]) > 0)
								{
									dPagasExt = Convert.ToDecimal(drFila["PAGAS_BRUTO"]);
									objGastoIngreso.ValoresReales.Add(dPagasExt.ToString() + ";P");
								}
								if (objGastoIngreso.ValoresReales != null)
								{
									objGastoIngreso.Empresa = empresa;
									objGastoIngreso.Contador = objGastoIngresoCabecera.Contador;
									objGastoIngreso.FechaGastoIngreso = fecha;
									objGastoIngreso.EmpresaLinea = empresa;
									// Tipo "G" makes these lines count as costs in
									// getGastoEstructN2GastoIngreso, and CentroCosto is fixed to
									// "GP".
									objGastoIngreso.Tipo = "G";
									objGastoIngreso.CentroCosto = "GP";
									string sNombreCosto = string.Empty;
									
									// The description starts with the DNI and the name in the
									// worker record, and adds the name from the file when the two
									// differ. It is cut to 29 characters; a 9-character DNI, a
									// space and a 25-character name (35 in all) keep their first
									// 29. When no worker is found here, the description stays
									// empty.
									TrabajadorOrathor objTaOra = getInstance().readTrabajadorOrathor(rv.Dni);
									if (objTaOra != null)
									{
										if (objTaOra.NombreCompletoNomina.Equals(rv.Nombre))
										{
											sNombreCosto = rv.Dni + " " + objTaOra.NombreCompletoNomina;
										} 
										else
										{
											sNombreCosto = rv.Dni + " " + objTaOra.NombreCompletoNomina + " " + rv.Nombre;
										}
									}
									if (sNombreCosto.Length > 0 && sNombreCosto.Length > 29)
									{
										objGastoIngreso.DescCCosto = sNombreCosto.Substring(0, 29);
									} 
									else
									{
										objGastoIngreso.DescCCosto = sNombreCosto;
									}
									// GPTrabajador takes the worker record's Orden value.
									objGastoIngreso.GPTrabajador = objTaOra.Orden;
									objGastoIngreso.Periodo = periodo;
									// generarLineasGastoIngreso reads ValoresReales, so the list
									// is cleared only after it returns, before the next matching
									// row.
									generarLineasGastoIngreso(objGastoIngreso);
									objGastoIngreso.ValoresReales = new System.Collections.Generic.List<string>();
								}
							}
						}
					}
				}
				else
				{
					// The existing header keeps its counter. Its date and UltimoContador are
					// overwritten, and FechaComunicado is set to the current time.
					int iContador = getNumeroCont(empresa, fecha, periodo);
					GastoIngresoCabecera objGastosCabecera = new GastoIngresoCabecera();
					GastoIngreso objGastoIngreso = new GastoIngreso();
					sContadores[iSecuencial] = Convert.ToString(iContador);
					iSecuencial++;
					// readGastoIngresoCabecera opens no transaction, so it runs inside the one
					// begun above.
					objGastosCabecera = readGastoIngresoCabecera(empresa, iContador);
					objGastosCabecera.Fecha = Convert.ToDateTime(fecha);
					objGastosCabecera.UltimoContador = Convert.ToInt32((objContainerValidos.Count) * 2);
					objGastosCabecera.FechaComunicado = DateTime.Now;
					// The header is updated before its lines are deleted and rewritten. Both steps
					// use the internal methods, so nothing commits until the end.
					updateGastoIngresoCabeceraInternal(objGastosCabecera);
					deleteParticularGastoIngreso(empresa, iContador);
					HashSet<string> dnisProcesados = new HashSet<string>();
					foreach (ResultadoValidacion rv in objContainerValidos)
					{
						// The value list is reset once per entry here, before the rows are
						// scanned, and after each generated worker row, as above.
						objGastoIngreso.ValoresReales = new System.Collections.Generic.List<string>();
						if (!dnisProcesados.Add(rv.Dni))
						{
							continue;
						}
						foreach (DataRow drFila in dsDatosNomina.Tables[0].Rows)
						{
							if (rv.Dni == drFila["DNI_TRABAJADOR"].ToString())
							{
								
								dSalario = Convert.ToDecimal(drFila["NOMINA_DEVENGADO"]);
								objGastoIngreso.ValoresReales.Add(dSalario.ToString() + ";N");
								dSegSoc = Convert.ToDecimal(drFila["SS_EMPRESA"]);
								objGastoIngreso.ValoresReales.Add(dSegSoc.ToString() + ";S");
								if (Convert.ToDecimal(drFila["PAGAS_IRPF"]) > 0)
								{
									dIrpf = Convert.ToDecimal(drFila["PAGAS_IRPF"]);
									objGastoIngreso.ValoresReales.Add(dIrpf.ToString() + ";I");
								}
								if(Convert.ToDecimal(drFila["PAGAS_BRUTO"]) > 0)
								{
									dPagasExt = Convert.ToDecimal(drFila["PAGAS_BRUTO"]);
									objGastoIngreso.ValoresReales.Add(dPagasExt.ToString() + ";P");
								}
								if (objGastoIngreso.ValoresReales != null)
								{
									objGastoIngreso.Empresa = empresa;
									objGastoIngreso.Contador = objGastosCabecera.Contador;
									objGastoIngreso.FechaGastoIngreso = fecha;
									objGastoIngreso.EmpresaLinea = empresa;
									objGastoIngreso.Tipo = "G";
									objGastoIngreso.CentroCosto = "GP";
									string sNombreCosto = string.Empty;
									
									TrabajadorOrathor objTaOra = getInstance().readTrabajadorOrathor(rv.Dni);
									if (objTaOra.NombreCompletoNomina.Equals(rv.Nombre))
									{
										sNombreCosto = rv.Dni + " " + objTaOra.NombreCompletoNomina;
									}
									else
									{
										sNombreCosto = rv.Dni + " " + objTaOra.NombreCompletoNomina + " " + rv.Nombre;
									}
									if (sNombreCosto.Length > 0 && sNombreCosto.Length > 29)
									{
										objGastoIngreso.DescCCosto = sNombreCosto.Substring(0, 29);
									} 
									else
									{
										objGastoIngreso.DescCCosto = sNombreCosto;
									}
									objGastoIngreso.GPTrabajador = objTaOra.Orden;
									objGastoIngreso.Periodo = periodo;
									generarLineasGastoIngreso(objGastoIngreso);
									objGastoIngreso.ValoresReales = new System.Collections.Generic.List<string>();
								}
							}
						}
					}
				}
				// Lines are read back after the commit, so the returned container holds what was
				// stored, mapped as persistent lines.
				getInstance().commitTransaction();
				lLineas = readGastoIngresoNomina(empresa, sContadores);
			}
			catch (PersistenceException ex)
			{
				// A PersistenceException flagged for the UI keeps that flag in the wrapper; any
				// other failure is wrapped without it.
				getInstance().rollbackTransaction();
				ActionOnCatch action = ActionOnCatch.NONE;
				if (ex.PropagateToUI) action = ActionOnCatch.PropagateToUI;
				throw new OrathorException(ex.Message, ex, action);
			}
			catch (Exception ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
			return lLineas;
		}
		#endregion

		#region Costos Acumulados

		/// <summary>
		/// Consulta para sacar los gastos e ingresos
		/// </summary>
		/// <param name="fechaIni"></param>
		/// <param name="fechaFin"></param>
		/// <param name="tipoCentroCostos"></param>
		/// <param name="codCentroCostos"></param>
		/// <param name="bContabilizados"></param>
		/// <param name="empresaCC"></param>
		/// <returns></returns>
		public ArrayList getGastosEIngresos(string tipoCentroCostos, string codCentroCostos, DateTime fechaIni, DateTime fechaFin, bool bContabilizados, string empresaCC)
		{
			try
			{
				CosGiolDataBaseContainer cosgiolDC = new CosGiolDataBaseContainer(dataBaseAccess);

				// "TT" selects the query without a centre filter, and codCentroCostos is then not
				// used. Any other type is passed on with its code, and the container's ArrayList
				// is returned as it is.
				if (tipoCentroCostos.Equals( "TT" ))
				{
					return cosgiolDC.readGastosEIngresos(fechaIni, fechaFin, bContabilizados, empresaCC);
				}
				else
				{
					return cosgiolDC.readGastosEIngresos(tipoCentroCostos, codCentroCostos, fechaIni, fechaFin, bContabilizados, empresaCC);
				}
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new OrathorException (ex.Message, ex);
			}
		}
		#endregion
	}
}
