/*
 * Gives the rest of the core layer access to accounting-period records, each keyed by a company
 * code and a period code. Most public methods build a persistence object on the controller's
 * dataBaseAccess, let it read, write, update or delete, and rethrow any failure as
 * OrathorException with the original as inner exception. The two private mappers copy every field
 * between the core Ejercicio and the row object EjerciciDataBase, so reads go row to object and
 * writes go object to row. Methods that change data open, commit or roll back their own
 * transaction unless commonAttributes.IsUserHandledTransaction says the caller manages it.
 */
using System;
using VelvoRia.Core.Contabilidad;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Contabilidad;
using VelvoRia.Utils;
using VelvoRia.Core;
using VelvoRia.Persistence;

namespace VelvoRia.Core.Util.Contabilidad
{
	/**
	 * Controlador de Ejercicio. Implementa los métodos de acceso a 
	 * los datos correspondientes a los objetos "Ejercicio".
	 */
	internal class EjercicioController : BaseController 
	{
		
		/// <summary>
		/// Keeps no state of its own; every method below works through the dataBaseAccess and
		/// commonAttributes held by the base class, so all work runs on that one connection and
		/// transaction setting.
		/// </summary>
		public EjercicioController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
		{
			
		}
		
		/// <summary>
		/// Returns a blank Ejercicio with nothing read from or written to the database; callers
		/// fill it and pass it to writeEjercicio or updateEjercicio.
		/// </summary>
		public Ejercicio createEjercicio() 
		{
			return new Ejercicio();
		}
		
		
		public EjercicioContainer createEjercicioContainer() 
		{
			return new EjercicioContainer();
		}
		
		
		/// <summary>
		/// Checks only whether a row with this company and period code pair exists, without mapping
		/// any fields; no transaction is opened because nothing is changed.
		/// </summary>
		public Boolean existsEjercicio(string eMIBCOD, string ejCod) 
		{

			try
			{
				EjerciciDataBase ejercicioDataBase = new EjerciciDataBase(dataBaseAccess);
		
				// Both key parts must be set before exists, read or delete, since together they
				// identify the row.
				ejercicioDataBase.setEMIBCOD(eMIBCOD);
				ejercicioDataBase.setEjCod(ejCod);
		
                return ejercicioDataBase.exists();				
				
			} 
			catch (VelvoRia.Persistence.PersistenceException pe) 
			{
				// The PersistenceException clause must come before the general Exception clause,
				// or the compiler rejects the later one as unreachable; both branches wrap the
				// same way, keeping the message and the inner exception.
				throw new OrathorException(pe.Message, pe);
			} 
			catch (Exception e) 
			{
				throw new OrathorException(e.Message, e);
			}

		}
		
		
		public Ejercicio readEjercicio(string eMIBCOD, string ejCod) 
		{
			
			try
			{

				EjerciciDataBase ejercicioDataBase = new EjerciciDataBase(dataBaseAccess);
		
				ejercicioDataBase.setEMIBCOD(eMIBCOD);
				ejercicioDataBase.setEjCod(ejCod);
		
				// A missing row is not an error here: read returning false gives null, so callers
				// must check for null before using the result.
				if (!ejercicioDataBase.read()) 
				{
					return null;
				}
		
				// Only a found row is mapped, so every field of the returned object comes from the
				// database.
				Ejercicio ejercicio = objectDataBaseToObject(ejercicioDataBase);
						
				return ejercicio;
				
			} 
			catch (VelvoRia.Persistence.PersistenceException pe) 
			{
				throw new OrathorException(pe.Message, pe);
			} 
			catch (Exception e) 
			{
				throw new OrathorException(e.Message, e);
			}
		}
		
		
		public void updateEjercicio(Ejercicio Ejercicio) 
		{
			
			try 
			{
				// When IsUserHandledTransaction is set, the caller owns begin, commit and
				// rollback, and this method only does the update. Otherwise the method opens and
				// closes its own transaction. Errors are wrapped in OrathorException either way.
				if (!commonAttributes.IsUserHandledTransaction) 
				{
					dataBaseAccess.beginTransaction();
				}

				
				// The row object is rebuilt from the Ejercicio's fields, so the row that update
				// targets is set by whatever EMIBCOD and EjCod the passed object carries.
				EjerciciDataBase ejercicioDataBase = objectToObjectDataBase(Ejercicio);
				ejercicioDataBase.update();
				
				if (!commonAttributes.IsUserHandledTransaction) 
				{
					dataBaseAccess.commitTransaction();
				}
				
			} 
			catch (VelvoRia.Persistence.PersistenceException pe) 
			{
				if (!commonAttributes.IsUserHandledTransaction) 
				{
					// Rolls back only when this method began the transaction; a caller-owned
					// transaction is left open for the caller to roll back after catching the
					// OrathorException.
					dataBaseAccess.rollbackTransaction();
				}
				throw new OrathorException(pe.Message, pe);
			} 
			catch (Exception e) 
			{
				if (!commonAttributes.IsUserHandledTransaction) 
				{	
					dataBaseAccess.rollbackTransaction();
				}
				throw new OrathorException(e.Message, e);
			}
		}
		
		
		public void writeEjercicio(Ejercicio Ejercicio) 
		{
			
			try 
			{
				if (!commonAttributes.IsUserHandledTransaction) 
				{
					dataBaseAccess.beginTransaction();
				}
				
				// write is called on the same full field copy that updateEjercicio builds; the two
				// methods differ only in which row call they make.
				EjerciciDataBase ejercicioDataBase = objectToObjectDataBase(Ejercicio);
				ejercicioDataBase.write();

				
				if (!commonAttributes.IsUserHandledTransaction) 
				{
					dataBaseAccess.commitTransaction();
				}
				
			} 
			catch (VelvoRia.Persistence.PersistenceException pe) 
			{
				if (!commonAttributes.IsUserHandledTransaction) 
				{
					dataBaseAccess.rollbackTransaction();
				}
				
				throw new OrathorException(pe.Message, pe);
			} 
			catch (Exception e) 
			{
				if (!commonAttributes.IsUserHandledTransaction) 
				{	
					dataBaseAccess.rollbackTransaction();
				}

				throw new OrathorException(e.Message, e);
			}
		}
		
		
		public void deleteEjercicio(string eMIBCOD, string ejCod) 
		{
			
			try 
			{
				
				if (!commonAttributes.IsUserHandledTransaction) 
				{
					dataBaseAccess.beginTransaction();
				}
				
				// Delete needs only the key, so a bare row object with the two key parts is enough
				// instead of a full mapping.
				EjerciciDataBase ejercicioDataBase = new EjerciciDataBase(dataBaseAccess);
				
				ejercicioDataBase.setEMIBCOD(eMIBCOD);
				ejercicioDataBase.setEjCod(ejCod);
		
				
				ejercicioDataBase.delete();
				
				
				if (!commonAttributes.IsUserHandledTransaction) 
				{
					dataBaseAccess.commitTransaction();
				}
				
			} 
			catch (VelvoRia.Persistence.PersistenceException pe) 
			{
				if (!commonAttributes.IsUserHandledTransaction) 
				{
					dataBaseAccess.rollbackTransaction();
				}
				
				throw new OrathorException(pe.Message, pe);
			} 
			catch (Exception e) 
			{
				if (!commonAttributes.IsUserHandledTransaction) 
				{	
					dataBaseAccess.rollbackTransaction();
				}

				throw new OrathorException(e.Message, e);
			}
		}
		
		
		
		/**
		 * Metodo que se encarga de convertir un tipo de dato 'EjerciciDataBase' al tipo 'Ejercicio'. 
		 */
		private Ejercicio objectDataBaseToObject(EjerciciDataBase EjerciciDataBase) 
		{
		
			// Every column is copied one by one, so a new column must be added here and in
			// objectToObjectDataBase or it is lost on read or on the next update.
			Ejercicio Ejercicio = new Ejercicio();
		
			Ejercicio.setEMIBCOD(EjerciciDataBase.getEMIBCOD());

			Ejercicio.setEjCod(EjerciciDataBase.getEjCod());

			// The row's EjN_Asi counter is stored on the core object as Asi; getNroAsientoInt
			// advances this same column.
			Ejercicio.setAsi(EjerciciDataBase.getEjN_Asi());

			Ejercicio.setEjFIni(EjerciciDataBase.getEjFIni());

			Ejercicio.setEjFFin(EjerciciDataBase.getEjFFin());

			Ejercicio.setEjFCie(EjerciciDataBase.getEjFCie());

			Ejercicio.setEjPProPro(EjerciciDataBase.getEjPProPro());
		
			Ejercicio.setEjPProDev(EjerciciDataBase.getEjPProDev());

			Ejercicio.setEjPre(EjerciciDataBase.getEjPre());

			Ejercicio.setEjAna(EjerciciDataBase.getEjAna());

			Ejercicio.setEjCos(EjerciciDataBase.getEjCos());

		    Ejercicio.setEjNNivel(EjerciciDataBase.getEjNNivel());

			Ejercicio.setEjCNiv(EjerciciDataBase.getEjCNiv());

			Ejercicio.setEjAct(EjerciciDataBase.getEjAct());

			Ejercicio.setCtaEmR(EjerciciDataBase.getCtaEmR());
		
			Ejercicio.setCtaEjR(EjerciciDataBase.getCtaEjR());

			Ejercicio.setCtaIRC(EjerciciDataBase.getCtaIRC());
		
			Ejercicio.setCtaEmS(EjerciciDataBase.getCtaEmS());
		
			Ejercicio.setCtaEjS(EjerciciDataBase.getCtaEjS());

			Ejercicio.setCtaISC(EjerciciDataBase.getCtaISC());

			Ejercicio.setCtaEmDS(EjerciciDataBase.getCtaEmDS());
		
			Ejercicio.setCtaEjDS(EjerciciDataBase.getCtaEjDS());

			Ejercicio.setCtaIDSC(EjerciciDataBase.getCtaIDSC());
		
			Ejercicio.setCtaEmDR(EjerciciDataBase.getCtaEmDR());
		
			Ejercicio.setCtaEjDR(EjerciciDataBase.getCtaEjDR());

			Ejercicio.setCtaIDRC(EjerciciDataBase.getCtaIDRC());

			Ejercicio.setCtaEmIFA(EjerciciDataBase.getCtaEmIFA());

			Ejercicio.setCtaEjIFA(EjerciciDataBase.getCtaEjIFA());

			Ejercicio.setCtaIFAC(EjerciciDataBase.getCtaIFAC());

			Ejercicio.setCtaEmIFP(EjerciciDataBase.getCtaEmIFP());

			Ejercicio.setCtaEjIFP(EjerciciDataBase.getCtaEjIFP());		

			Ejercicio.setCtaIFPC(EjerciciDataBase.getCtaIFPC());

			Ejercicio.setCtaEmIFT(EjerciciDataBase.getCtaEmIFT());

			Ejercicio.setCtaEjIFT(EjerciciDataBase.getCtaEjIFT());

			Ejercicio.setCtaIFTC(EjerciciDataBase.getCtaIFTC());

			Ejercicio.setCtaIRR(EjerciciDataBase.getCtaIRR());

			Ejercicio.setCtaIRS(EjerciciDataBase.getCtaIRS());
		
			Ejercicio.setCtaEmIRR(EjerciciDataBase.getCtaEmIRR());

			Ejercicio.setCtaEjIRR(EjerciciDataBase.getCtaEjIRR());
			
			Ejercicio.setCtaEmIRS(EjerciciDataBase.getCtaEmIRS());

			Ejercicio.setCtaEjIRS(EjerciciDataBase.getCtaEjIRS());

			Ejercicio.setEjCtaRes(EjerciciDataBase.getEjCtaRes());


			return Ejercicio;

		}
		
		
		/**
		 * Metodo que se encarga de convertir un tipo de dato 'Ejercicio' al tipo 'EjerciciDataBase'. 
		 */		
		private EjerciciDataBase objectToObjectDataBase(Ejercicio Ejercicio) 
		{
		
			// Bound to the controller's dataBaseAccess so that the later update or write runs
			// inside whatever transaction is open on it.
			EjerciciDataBase EjerciciDataBase = new EjerciciDataBase(dataBaseAccess);
		
			EjerciciDataBase.setEMIBCOD(Ejercicio.getEMIBCOD());
		
			EjerciciDataBase.setEjCod(Ejercicio.getEjCod());

			EjerciciDataBase.setEjN_Asi(Ejercicio.getAsi());
			
			EjerciciDataBase.setEjFIni(Ejercicio.getEjFIni());

			EjerciciDataBase.setEjFFin(Ejercicio.getEjFFin());

			EjerciciDataBase.setEjFCie(Ejercicio.getEjFCie());

			EjerciciDataBase.setEjPProPro(Ejercicio.getEjPProPro());

			EjerciciDataBase.setEjPProDev(Ejercicio.getEjPProDev());

			EjerciciDataBase.setEjPre(Ejercicio.getEjPre());

			EjerciciDataBase.setEjAna(Ejercicio.getEjAna());

			EjerciciDataBase.setEjCos(Ejercicio.getEjCos());

			EjerciciDataBase.setEjNNivel(Ejercicio.getEjNNivel());
		
			EjerciciDataBase.setEjCNiv(Ejercicio.getEjCNiv());
		
			EjerciciDataBase.setEjAct(Ejercicio.getEjAct());
		
			EjerciciDataBase.setCtaEmR(Ejercicio.getCtaEmR());
		
			EjerciciDataBase.setCtaEjR(Ejercicio.getCtaEjR());
		
			EjerciciDataBase.setCtaIRC(Ejercicio.getCtaIRC());
		
			EjerciciDataBase.setCtaEmS(Ejercicio.getCtaEmS());
		
			EjerciciDataBase.setCtaEjS(Ejercicio.getCtaEjS());
		
			EjerciciDataBase.setCtaISC(Ejercicio.getCtaISC());
		
			EjerciciDataBase.setCtaEmDS(Ejercicio.getCtaEmDS());
		
			EjerciciDataBase.setCtaEjDS(Ejercicio.getCtaEjDS());
		
			EjerciciDataBase.setCtaIDSC(Ejercicio.getCtaIDSC());

			EjerciciDataBase.setCtaEmDR(Ejercicio.getCtaEmDR());

			EjerciciDataBase.setCtaEjDR(Ejercicio.getCtaEjDR());

			EjerciciDataBase.setCtaIDRC(Ejercicio.getCtaIDRC());

			EjerciciDataBase.setCtaEmIFA(Ejercicio.getCtaEmIFA());

			EjerciciDataBase.setCtaEjIFA(Ejercicio.getCtaEjIFA());

			EjerciciDataBase.setCtaIFAC(Ejercicio.getCtaIFAC());

			EjerciciDataBase.setCtaEmIFP(Ejercicio.getCtaEmIFP());

			EjerciciDataBase.setCtaEjIFP(Ejercicio.getCtaEjIFP());
	
			EjerciciDataBase.setCtaIFPC(Ejercicio.getCtaIFPC());

			EjerciciDataBase.setCtaEmIFT(Ejercicio.getCtaEmIFT());

			EjerciciDataBase.setCtaEjIFT(Ejercicio.getCtaEjIFT());

			EjerciciDataBase.setCtaIFTC(Ejercicio.getCtaIFTC());

			EjerciciDataBase.setCtaIRR(Ejercicio.getCtaIRR());

			EjerciciDataBase.setCtaIRS(Ejercicio.getCtaIRS());
		
			EjerciciDataBase.setCtaEmIRR(Ejercicio.getCtaEmIRR());

			EjerciciDataBase.setCtaEjIRR(Ejercicio.getCtaEjIRR());
			
			EjerciciDataBase.setCtaEmIRS(Ejercicio.getCtaEmIRS());
	
			EjerciciDataBase.setCtaEjIRS(Ejercicio.getCtaEjIRS());

			EjerciciDataBase.setEjCtaRes(Ejercicio.getEjCtaRes());



			return EjerciciDataBase;
		}

		public string getProximoEjercicio(string codEmpresa, DateTime fechaFinEjercicio) {
            
            try{
                
                EjerciciDataBaseContainer ejerciciDataBaseContainer = new EjerciciDataBaseContainer(dataBaseAccess);
                // Delegates entirely to the container; this method adds nothing beyond wrapping
                // its errors.
                return ejerciciDataBaseContainer.getProximoEjercicio(codEmpresa, fechaFinEjercicio);
            
            }
            catch (VelvoRia.Persistence.PersistenceException pe) {
                
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e) {
                
                throw new OrathorException(e.Message, e);
            }

        }

		public string[][] getEjercicioByDesc(string empresa, string ejercicioActivo, string searchText, int rows) {
            
            
            try {



                EjerciciDataBaseContainer ejerciciDataBaseContainer = new EjerciciDataBaseContainer(dataBaseAccess);

                // The rows limit is passed straight to the container, which loads the matching
                // rows into itself before they are counted below.
                ejerciciDataBaseContainer.readByDesc(empresa, ejercicioActivo, searchText, rows);

                // The result is sized from Count after readByDesc, with one inner array per loaded
                // row; with no matches it is an empty array, not null.
                string[][] returnValue = new string[ejerciciDataBaseContainer.Count][];
                
                // row tracks the target slot because foreach gives no index.
                int row = 0;
                foreach (EjerciciDataBase ejercicioDB in ejerciciDataBaseContainer) {

                    // Six columns in fixed order: company code, period code, EjN_Asi as text, then
                    // the EjFIni, EjFFin and EjFCie dates, each formatted by
                    // DateUtil.getDateRepresentation with the same second argument 0.
                    string[] rowStringArray = new string[6];
                    
                    rowStringArray[0] = ejercicioDB.getEMIBCOD();
                    rowStringArray[1] = ejercicioDB.getEjCod();
                    rowStringArray[2] = ejercicioDB.getEjN_Asi().ToString();
                    rowStringArray[3] = DateUtil.getDateRepresentation(ejercicioDB.getEjFIni(),0);
                    rowStringArray[4] = DateUtil.getDateRepresentation(ejercicioDB.getEjFFin(),0);
                    rowStringArray[5] = DateUtil.getDateRepresentation(ejercicioDB.getEjFCie(),0);
                                   
                    returnValue[row] = rowStringArray;
                    row++;
                }
                
                return returnValue;
                                                                                                    
            } catch (VelvoRia.Persistence.PersistenceException pe) {
                throw new OrathorException(pe.Message, pe);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }

        }

        

		public int getNroAsiento(string empresa, string ejercicio) {
            
            try {
                // The read and the increment in getNroAsientoInt run inside one transaction here,
                // so if update fails the work is rolled back and no number is returned.
                if (!commonAttributes.IsUserHandledTransaction) {
                    dataBaseAccess.beginTransaction();
                }
                
                int nroAsientoInt = getNroAsientoInt(empresa, ejercicio);
                
                if (!commonAttributes.IsUserHandledTransaction) {
                    dataBaseAccess.commitTransaction();
                }
                
                return nroAsientoInt;
            } catch (VelvoRia.Persistence.PersistenceException pe) {
                if (!commonAttributes.IsUserHandledTransaction) {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(pe.Message, pe);
            } catch (Exception e) {
                if (!commonAttributes.IsUserHandledTransaction) {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Has no transaction handling or exception wrapping of its own; it runs in whatever
        /// transaction its caller has open and lets exceptions pass unwrapped.
        /// </summary>
        internal int getNroAsientoInt(string empresa, string ejercicio) {
            
            EjerciciDataBase ejercicioDataBase = new EjerciciDataBase(dataBaseAccess);

            ejercicioDataBase.setEMIBCOD(empresa);
            ejercicioDataBase.setEjCod(ejercicio);

            // An unknown company and period pair returns -1 and writes nothing, so -1 is the
            // not-found signal; for a found row, a stored counter of 41 is saved as 42 and 42 is
            // returned.
            if (!ejercicioDataBase.read()) {
                return -1;
            }

            //incremento el numero de asiento
            int nextNroAsiento = ejercicioDataBase.getEjN_Asi() + 1;
            ejercicioDataBase.setEjN_Asi(nextNroAsiento);
            // update writes back the full row just read, so only the counter value differs from
            // what was stored.
            ejercicioDataBase.update();

            return nextNroAsiento;
        }

		 

        //09/02/2015 Metodo para obtener la fecha de ultima estimacion de amortizaciones
        public DateTime getFechaUltAmortizacion(string codEmpresa) {
            
            try {
                
                // Read only. Errors are wrapped in OrathorException like the other lookups.
                EjerciciDataBaseContainer ejerciciDataBaseContainer = new EjerciciDataBaseContainer(dataBaseAccess);
                // Returns the container's DateTime as is; being a value type it cannot be null, so
                // there is no not-found null case here.
                return ejerciciDataBaseContainer.getFechaUltAmortizacion(codEmpresa);
            
            } catch (VelvoRia.Persistence.PersistenceException pe) {
                
                throw new OrathorException(pe.Message, pe);
            
            } catch (Exception e) {
                
                throw new OrathorException(e.Message, e);
            
            }
        
        }

        //11-03-2015 obtenemos la fecha del primer ejercicio
        public DateTime getPrimeraFecha(string codEmpresa) {
            try
            {
                // Unlike the other lookups, this uses a single row object with no key set; only
                // the company code passed to getPrimeraFecha selects the data.
                EjerciciDataBase ejerciciDataBase = new EjerciciDataBase(dataBaseAccess);
                return ejerciciDataBase.getPrimeraFecha(codEmpresa);

            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {

                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {

                throw new OrathorException(e.Message, e);
            }
        }



	}
}
