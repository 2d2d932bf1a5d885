/*
 * Exposes a worker's course rows to callers: reading them by worker code or by a filter text,
 * locking one row, and getting a sequence value for a worker. Reads create a
 * Trabaja4DataBaseContainer on the shared dataBaseAccess, load rows and turn each one into a
 * CursoTrabajador through objectDataBaseToObject. Locking goes the other way through
 * objectToObjectDataBase, inside a transaction begun through getInstance(). Errors are rethrown
 * wrapped in OrathorException, with two exceptions: the busy-row case in the lock method, and any
 * failure in processReadCursosTrabajador, which becomes a failed result instead.
 */
using System;
using System.Linq;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.ImputacionCostos.Ficheros;
using VelvoRia.Core.ImputacionCostos.Ficheros;
namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
	internal partial class TrabajadorController: BaseController
	{	

		
		#region Métodos públicos de acceso a datos para gestión de cursos del trabajador
		/// <summary>
		/// Método para bloquear un curso del trabajdor
		/// </summary>
		public LockingResult lockCursoTrabajador(CursoTrabajador trabajador4, bool bUpdate)
		{
			// The result starts as FAILURE and is replaced on every path that returns normally, so
			// FAILURE itself is never returned.
			LockingResult result = LockingResult.FAILURE;
		
			try
			{
				// The transaction is ended here only when locking fails or throws; on SUCCESS it
				// is left open for the caller to commit or roll back.
				getInstance().beginTransaction();
				Trabaja4DataBase trabaja4DataBase = objectToObjectDataBase(trabajador4);
				if (!trabaja4DataBase.Lock())
				{
					getInstance().rollbackTransaction();
		        
					//verificamos la causa del error
					if (!existsCursoTrabajador(trabajador4.CodTrabajador, trabajador4.NroLinea))
					{				
						result = LockingResult.OBJECT_LOCKED_BY_MODIFICATION_TIMEOUT;
					}
					else
					{										
						result = LockingResult.OBJECT_LOCKED_YET;
					}
				}
				else
				{
					result = LockingResult.SUCCESS;
				}

			}
			catch (PersistenceException e)
			{
            getInstance().rollbackTransaction();
            throw new OrathorException(e.Message, e);
			}
			catch (OrathorException e)
			{
				getInstance().rollbackTransaction();
				// An OrathorException whose message contains ORA-00054 is reported as the row
				// already being locked rather than rethrown; any other OrathorException is wrapped
				// again and thrown.
				if (e.Message.Contains("ORA-00054"))
				{
					//Caso particular de Oracle, cuando es ORA-00054
					result = LockingResult.OBJECT_LOCKED_YET;
				}
				else
				{
					throw new OrathorException(e.Message, e);
				}
			}
			catch (Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
				
			return result;
		}
		
		/// <summary>
		/// Método público para leer las filas de cursos del trabajador
		/// </summary>
		/// <param name="searchText">Parametro para el filtrado mediante consulta de la forma "columna1=valor1 and columna2=valor2"</param>
		/// <returns>Conjunto de filas recuperadas</returns>
		public BusinessContainer<CursoTrabajador> readCursoTrabajador(string searchText, int rows)
		{		
			try
			{
				Trabaja4DataBaseContainer trabaja4DataBaseContainer = new Trabaja4DataBaseContainer(dataBaseAccess);
				// The filter text goes to readByDesc unchanged, together with rows; the container
				// then yields each loaded row.
				trabaja4DataBaseContainer.readByDesc(searchText, rows); 
				BusinessContainer<CursoTrabajador> cursoTrabajadorContainer = new BusinessContainer<CursoTrabajador>();
				foreach (Trabaja4DataBase trabaja4 in trabaja4DataBaseContainer)
				{
					cursoTrabajadorContainer.Add(objectDataBaseToObject(trabaja4));
				}

				return cursoTrabajadorContainer;
			}
			catch (PersistenceException e)
			{
            throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{ 
				throw new OrathorException(e.Message, e);
			} 
      }
		
		/// <summary>
		/// Wraps readCursosTrabajador in a BusinessReadResult. With 3 rows read, Count is 3,
		/// Objects receives the same 3 items and IsSuccess is set to true.
		/// </summary>
		public BusinessReadResult<CursoTrabajador> processReadCursosTrabajador(int codTrabajdor)
		{
			BusinessReadResult<CursoTrabajador> result;
			try
			{
				BusinessContainer<CursoTrabajador> trabajador = readCursosTrabajador(codTrabajdor);
				result = new BusinessReadResult<CursoTrabajador>();
				result.Count=trabajador.Count;
				foreach (CursoTrabajador t in trabajador)
				{
					result.Objects.Add(t);
				}
				result.IsSuccess=true;
			}
			catch (Exception e)
			{
				// A failure is returned rather than thrown: the helper builds the result from the
				// translated message, the user code, the connection string and the exception.
				result =
					BusinessResultHelper<CursoTrabajador>.GetBusinessReadResult(
						commonAttributes.Translator.Translate("Los cursos no pudieron leerse, ocurrió un error interno"),
						commonAttributes.UserCode,
						dataBaseAccess.ConnectionString,
						e
					);
			}
			return result;
		}	

		/// <summary>
		/// Método público para leer los cursos de un trabajador
		/// </summary>
		/// <returns>Conjunto de filas recuperadas</returns>
		public BusinessContainer<CursoTrabajador> readCursosTrabajador(int codTrabajador)
		{		
			try
			{
				Trabaja4DataBaseContainer trabaja4DataBaseContainer = new Trabaja4DataBaseContainer(dataBaseAccess);
				// Loads the course rows stored for this worker code; when there are none, the loop
				// adds nothing and an empty container is returned, not null.
				trabaja4DataBaseContainer.readByCodTrabajador(codTrabajador);
				BusinessContainer<CursoTrabajador> cursoTrabajadorContainer = new BusinessContainer<CursoTrabajador>();
				foreach (Trabaja4DataBase trabaja4 in trabaja4DataBaseContainer)
				{
					cursoTrabajadorContainer.Add(objectDataBaseToObject(trabaja4));
				}

				return cursoTrabajadorContainer;
			}
			catch (PersistenceException e)
			{
            throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{ 
				throw new OrathorException(e.Message, e);
			} 
      }			
		
		#endregion		
		
		#region Métodos privados auxiliares
		/// <summary>
		/// Método privado empleado para conversión de objetos
		/// </summary>
		private CursoTrabajador objectDataBaseToObject(Trabaja4DataBase trabaja4DataBase)
		{
			CursoTrabajador trabajador4 = new CursoTrabajador();
			trabajador4.CodTrabajador = trabaja4DataBase.getTRAORDEN();
			trabajador4.NroLinea = trabaja4DataBase.getTRACODL2();
			trabajador4.FechaEntrega = trabaja4DataBase.getTRAFECEN();
			trabajador4.CodCurso = trabaja4DataBase.getTRACURCOD();
			trabajador4.Observaciones = trabaja4DataBase.getTRAOBSERV();
			trabajador4.FechaProxCurso = trabaja4DataBase.getTRAFECPC();
			trabajador4.ProxCursoRealizar = trabaja4DataBase.getTRAPCURCOD();
			trabajador4.DescripcionProxCurso = trabaja4DataBase.getTRAPCURDES();
			// Objects built from loaded rows are marked STORED, so callers treat them as already
			// persisted.
			trabajador4.PersistenceState = PersistenceStateEnum.STORED;
			return trabajador4;
		}
		/// <summary>
		/// Método privado para conversión de objetos.
		/// </summary>
		private Trabaja4DataBase objectToObjectDataBase(CursoTrabajador trabajador4)
		{
			// Copies all eight fields onto a new row bound to dataBaseAccess; the object's
			// PersistenceState is not carried across.
			Trabaja4DataBase trabaja4DataBase = new Trabaja4DataBase(dataBaseAccess);
			trabaja4DataBase.setTRAORDEN(trabajador4.CodTrabajador);
			trabaja4DataBase.setTRACODL2(trabajador4.NroLinea);
			trabaja4DataBase.setTRAFECEN(trabajador4.FechaEntrega);
			trabaja4DataBase.setTRACURCOD(trabajador4.CodCurso);
			trabaja4DataBase.setTRAOBSERV(trabajador4.Observaciones);
			trabaja4DataBase.setTRAFECPC(trabajador4.FechaProxCurso);
			trabaja4DataBase.setTRAPCURCOD(trabajador4.ProxCursoRealizar);
			trabaja4DataBase.setTRAPCURDES(trabajador4.DescripcionProxCurso);
			return trabaja4DataBase;
		}
		public int getCursoTrabajadorSec(int codTrabajador)
		{
			try
			{
				Trabaja4DataBaseContainer trabaja4DataBaseContainer = new Trabaja4DataBaseContainer(dataBaseAccess);
				// The value comes entirely from the container's query for this worker; this method
				// only wraps its errors.
				return trabaja4DataBaseContainer.getCursoTrabajadorSec(codTrabajador);
			}
			catch (PersistenceException e)
			{
            throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{ 
				throw new OrathorException(e.Message, e);
			} 
		}
		#endregion		
	}
}
