/*
 * Moves currency records between the Moneda business object and the GMonedasDataBase row object.
 * It offers existence checks, counts, reads by code, description or both, list and paged reads,
 * and writes, updates, deletes and row locks. Each operation builds a new GMonedasDataBase (or its
 * container) on the shared dataBaseAccess, sets the key fields and calls one persistence method,
 * with two private mappers copying the ten fields each way. Changes run inside getInstance()
 * transactions, and most failures are rethrown as OrathorException with the original as inner
 * exception.
 */
using System;

using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Obras;

namespace VelvoRia.Core.Comunes
{
	/// <summary>
	/// Controller for the currency table; every method works through the dataBaseAccess handed to
	/// the base class, and transactions are driven through getInstance().
	/// </summary>
	internal class MonedaController : BaseController
	{
		public MonedaController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
		{
		}

		public Moneda createMoneda()
		{
			return new Moneda();
		}

		public bool existsMoneda(Moneda objMoneda)
		{
			// A null objMoneda fails here with a NullReferenceException before any try block wraps
			// it.
			return existsMoneda(objMoneda.Codigo);
		}

		public bool existsMoneda(string codigo)
		{
			try 
			{
				// A new row object per call, with only the code key set, so exists() looks the
				// currency up by code alone.
				GMonedasDataBase gMonedaDataBase = new GMonedasDataBase(dataBaseAccess);
				gMonedaDataBase.setMonCod(codigo);
				return gMonedaDataBase.exists();
			} 
			catch (PersistenceException e) 
			{
				// The PersistenceException clause must come before the general Exception clause to
				// compile; both wrap the error the same way.
				throw new OrathorException(e.Message, e);
			} 
			catch (Exception e) 
			{
				throw new OrathorException(e.Message, e);
			}	
		}

		public int countMoneda(string searchText)
		{
			try 
			{
				GMonedasDataBase gMonedaDataBase = new GMonedasDataBase(dataBaseAccess);
				// The count is filtered by searchText in the persistence layer.
				return gMonedaDataBase.count(searchText);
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
		/// Obtiene el objeto de la moneda presupuestaria o la legal
		/// de acuerdo a lo establecido en las opciones del presupuesto
		/// </summary>
		public Moneda readMonedaByObraPres( string obra, string presupuesto )
		{
			// Stays null only if a branch is skipped; every path below assigns it before
			// returning.
			Moneda moneda = null;
			try
			{
				Presupuesto pres = getInstance().readObraPres( obra, presupuesto );

				// Only a null value or a single space counts as "no budget currency" and sends the
				// lookup to the company's legal currency.
				if ( pres.ObrMonPC != " " && pres.ObrMonPC != null )
				{
					// Both alternatives require ObrTPreCos to be false, so ObrTPreCer does not
					// change the result; for example ObrMonPC set and ObrTPreCos false uses the
					// budget currency, while ObrTPreCos true falls through to the legal one.
					if ( ( !pres.ObrTPreCos && pres.ObrTPreCer ) || ( !pres.ObrTPreCos && !pres.ObrTPreCer ) )
					{
						// readMoneda returns null when the code has no row, so the result can be
						// null.
						moneda = readMoneda( pres.ObrMonPC );
					}
					else
					{
						Moneda monedaLegal;
						// The legal currency is found by going from the obra to its company record
						// and reading that company's MonedaLegal code.
						ObraBCtl obraBCtl = getInstance().readObraBCtl( obra );

						EmpresaBCtl empresa = getInstance().readEmpresaBCtl( obraBCtl.Empresa );

						monedaLegal = readMoneda( empresa.MonedaLegal );
						
						moneda = monedaLegal;
					}
				}
				else
				{
					Moneda monedaLegal;
					ObraBCtl obraBCtl = getInstance().readObraBCtl( obra );

					EmpresaBCtl empresa = getInstance().readEmpresaBCtl( obraBCtl.Empresa );

					monedaLegal = readMoneda( empresa.MonedaLegal );

					moneda = monedaLegal;
				}

				return moneda;
			}
			catch ( Exception exception )
			{
				// OrathorExceptions thrown by readMoneda are also caught here and wrapped a second
				// time.
				throw new OrathorException( exception.Message, exception );
			}
		}

		public Moneda readMoneda(Moneda objMoneda)
		{
			return readMoneda(objMoneda.Codigo);
		}

		public Moneda readMoneda(string codigo)
		{
			try 
			{
				GMonedasDataBase gMonedaDataBase = new GMonedasDataBase(dataBaseAccess);
				gMonedaDataBase.setMonCod(codigo);
				// No matching row yields null instead of an exception.
				if (!(gMonedaDataBase.read())) 
				{
					return null;
				}
				Moneda moneda = objectDataBaseToObject(gMonedaDataBase);
				return moneda;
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
		/// Reads by code the same way as readMoneda(string), returning null when no row is found.
		/// </summary>
		public Moneda getMonedaByCodigo(string codigo)
		{
			try
			{
				GMonedasDataBase gMonedaDataBase = new GMonedasDataBase( this.dataBaseAccess );

				gMonedaDataBase.setMonCod( codigo );

				if ( !( gMonedaDataBase.read() ) )
				{
					return null;
				}

				Moneda moneda = objectDataBaseToObject( gMonedaDataBase );

				return moneda;

			}
			catch ( PersistenceException e )
			{
				throw new OrathorException( e.Message, e );
			}
			catch ( Exception e )
			{
				throw new OrathorException( e.Message, e );
			}
		}

		public Moneda getMonedaByDesc( string descripcion )
		{
			try
			{
				GMonedasDataBase gMonedaDataBase = new GMonedasDataBase( this.dataBaseAccess );

				gMonedaDataBase.setMonDes( descripcion );

				// Only the description is set, so the lookup goes through readByDescripcion rather
				// than the code key.
				if ( !( gMonedaDataBase.readByDescripcion() ) )
				{
					return null;
				}

				Moneda moneda = objectDataBaseToObject( gMonedaDataBase );

				return moneda;

			}
			catch ( PersistenceException e )
			{
				throw new OrathorException( e.Message, e );
			}
			catch ( Exception e )
			{
				throw new OrathorException( e.Message, e );
			}
		}
		
		public Moneda readMonedaByCodeDesc( string code, string description )
		{
			try
			{
				GMonedasDataBase dataBase = new GMonedasDataBase( dataBaseAccess );
				// Both fields are set before readByCodeDesc, so the match uses code and
				// description together.
				dataBase.setMonCod( code );
				dataBase.setMonDes( description );

				if ( dataBase.readByCodeDesc() )
				{
					return objectDataBaseToObject( dataBase );
				}

				return null;
			} 
			catch ( PersistenceException e ) 
			{
				throw new OrathorException( e.Message, e );
			} 
			catch ( Exception e ) 
			{
				throw new OrathorException( e.Message, e );
			}
		}
		
		public bool isValidMoneda( Moneda objMoneda )
		{
			// Clearing external errors first keeps messages added by an earlier failed update or
			// write from making this validation fail.
			objMoneda.CleanExternalErrors();
			return objMoneda.IsValid();
		}
		
		public void updateMoneda( Moneda moneda )
		{
			// Validation happens before any transaction is opened, so an invalid object never
			// touches the database.
			if ( isValidMoneda( moneda ) )
			{
				try 
				{
					getInstance().beginTransaction();
					GMonedasDataBase gMoneda = objectToObjectDataBase( moneda );
					
					gMoneda.update();
					
					getInstance().commitTransaction();
					// The state changes only after a successful commit; on failure the object
					// keeps its previous state.
					moneda.PersistenceState = PersistenceStateEnum.PersistentFromDatabase;
				} 
				catch (PersistenceException e) 
				{
					// Rollback on every failure path so the transaction begun above is not left
					// open.
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				} 
				catch (Exception e) 
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			}
			else 
			{
				// The error is recorded on the object itself and a bare OrathorException is
				// thrown, so callers read the reason from the object.
				moneda.AddExternalError(string.Empty, "Objeto Inválido");
				throw new OrathorException();
			}
		}

		public void writeMoneda(Moneda moneda)
		{
			if (isValidMoneda(moneda)) 
			{
				try 
				{
					getInstance().beginTransaction();
					GMonedasDataBase gMoneda = objectToObjectDataBase(moneda);
					// Same flow as updateMoneda, but write() is used to store the row instead of
					// update().
					gMoneda.write();
					getInstance().commitTransaction();
					moneda.PersistenceState = PersistenceStateEnum.PersistentFromDatabase;
				} 
				catch (PersistenceException e) 
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				} 
				catch (Exception e) 
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			}
			else 
			{
				moneda.AddExternalError(string.Empty, "Objeto Inválido");
				throw new OrathorException();
			}
		}

		public void deleteMoneda(string codigo)
		{
			try 
			{
				getInstance().beginTransaction();
				// Only the code is set; the delete is keyed on it alone.
				GMonedasDataBase gMoneda = new GMonedasDataBase(dataBaseAccess);
				gMoneda.setMonCod(codigo);
				gMoneda.delete();
				getInstance().commitTransaction();
			} 
			catch (PersistenceException e) 
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			} 
			catch (Exception e) 
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
		}

		public void deleteMoneda(Moneda moneda)
		{
			try 
			{
				deleteMoneda(moneda.Codigo);
				// Marked deleted only when the delete above returned normally.
				moneda.setDeleted();
			} 
			catch (OrathorException e) 
			{
				// Any OrathorException from the delete gets this message on the object before it
				// is rethrown.
				moneda.AddExternalError(string.Empty, "No se pudo borrar, tiene objetos asociados.");
				throw e;
			}
		}

		public LockingResult lockMoneda(Moneda moneda, bool bUpdate)
		{
			LockingResult lockingResult = LockingResult.LockingOk;
			try 
			{
				// On a successful lock the transaction is left open, so the row lock stays held
				// until the caller commits or rolls back.
				getInstance().beginTransaction();
				GMonedasDataBase gMoneda = objectToObjectDataBase(moneda);
				if (!gMoneda.Lock()) 
				{
					getInstance().rollbackTransaction();
					// After a failed lock the code is checked again to tell a row removed by
					// someone else from one that is locked.
					if (!existsMoneda(moneda.Codigo)) 
					{
						lockingResult = LockingResult.DataBaseDeleteObject;
					}
					else 
					{
						lockingResult = LockingResult.LockingError;
					}
				}
				else 
				{
					lockingResult = LockingResult.LockingOk;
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
				// An OrathorException whose message contains ORA-00054 is reported as LockingError
				// rather than thrown; any other is rewrapped.
				if (!e.Message.Contains("ORA-00054")) {
					throw new OrathorException(e.Message, e);
				}
				lockingResult = LockingResult.LockingError;						
			}
			catch (Exception e) 
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
			
			return lockingResult;
		}
	
		public BusinessContainer<Moneda> readMoneda(string searchText, int rows)
		{
			try 
			{
				GMonedasDataBaseContainer dataBase = new GMonedasDataBaseContainer(dataBaseAccess);
				// The container loads up to rows currencies matching searchText, and each is
				// mapped into a new Moneda.
				dataBase.readByDesc(searchText, rows);
				BusinessContainer<Moneda> businessConteiner = new BusinessContainer<Moneda>();
				foreach (GMonedasDataBase gMonedaDataBase in dataBase) 
				{
					businessConteiner.Add(objectDataBaseToObject(gMonedaDataBase));	
				}
				return businessConteiner;
				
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
		
		public BusinessContainer<Moneda> readMonedaPagination(string searchText, int begin, int end)
		{
			try 
			{
				GMonedasDataBaseContainer dataBase = new GMonedasDataBaseContainer(dataBaseAccess);
				// begin and end are passed straight to the filtered page read; the bounds rules
				// live in the container.
				dataBase.readPaginationByFilter(searchText, begin, end);
				BusinessContainer<Moneda> businessConteiner = new BusinessContainer<Moneda>();
				foreach (GMonedasDataBase gMonedaDataBase in dataBase) 
				{
					businessConteiner.Add(objectDataBaseToObject(gMonedaDataBase));	
				}
				return businessConteiner;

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
		
		public string[][] getKeysMoneda()
		{
			try 
			{
				GMonedasDataBaseContainer dataBase = new GMonedasDataBaseContainer(dataBaseAccess);
				// Reads with an empty filter and a row count of zero, then sizes the result array
				// from Count.
				dataBase.readByDesc(string.Empty, 0);
				string[][] keys = new string[dataBase.Count][];
				int pos = 0;
				foreach (GMonedasDataBase gMonedaDataBase in dataBase) 
				{
					// Each entry is a one-element array holding the currency code; for example
					// three rows give keys[0] to keys[2], each with one code.
					string[] keysFila = {gMonedaDataBase.getMonCod()};
					keys[pos] = keysFila;
					pos++;
				}
				return keys;
				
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

		private Moneda objectDataBaseToObject(GMonedasDataBase gMonedasDataBase)
		{
			Moneda moneda = new Moneda();
			moneda.Codigo = gMonedasDataBase.getMonCod();
			moneda.Descripcion = gMonedasDataBase.getMonDes();
			moneda.Unidades = gMonedasDataBase.getMonUni();
			moneda.Simbolo = gMonedasDataBase.getMonSim();
			moneda.Cambio = gMonedasDataBase.getMonCam();
			moneda.CambioDiario = gMonedasDataBase.getMonDia();
			moneda.Decimales = gMonedasDataBase.getMonNroDec();
			moneda.IntervaloCotizacion = gMonedasDataBase.getMonInt();
			moneda.FraccionDecimal = gMonedasDataBase.getMonFra();
			moneda.CambiosInversos = gMonedasDataBase.getMonInv();
			// Marks the object as loaded from storage so later saves treat it as an existing
			// record.
			moneda.PersistenceState = PersistenceStateEnum.PersistentFromDatabase;
			return moneda;
		}
		
		private GMonedasDataBase objectToObjectDataBase(Moneda moneda)
		{
			// Builds a fresh row object without reading it; all ten fields, including the code
			// key, come from the Moneda, so update, write and Lock act on that code.
			GMonedasDataBase gMonedasDataBase = new GMonedasDataBase(dataBaseAccess);
			gMonedasDataBase.setMonCod( moneda.Codigo );
			gMonedasDataBase.setMonDes( moneda.Descripcion );
			gMonedasDataBase.setMonUni( moneda.Unidades );
			gMonedasDataBase.setMonSim( moneda.Simbolo );
			gMonedasDataBase.setMonCam( moneda.Cambio );
			gMonedasDataBase.setMonDia( moneda.CambioDiario );
			gMonedasDataBase.setMonNroDec( moneda.Decimales );
			gMonedasDataBase.setMonInt( moneda.IntervaloCotizacion );
			gMonedasDataBase.setMonFra( moneda.FraccionDecimal );
			gMonedasDataBase.setMonInv( moneda.CambiosInversos );
			return gMonedasDataBase;
		}
	}	
}
