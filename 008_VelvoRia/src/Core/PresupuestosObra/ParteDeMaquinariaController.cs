/*
 * Manages ParteDeMaquinaria records keyed by a date and a line number, converting between the
 * business object and a PartesI1DataBase row and calling that row's exists, read, write, update,
 * delete and Lock. Write, update and delete run inside a transaction from getInstance(),
 * committing on success and rolling back before rethrowing on failure. Lock begins a transaction
 * that it leaves open when the lock succeeds. Search and report methods fill a
 * PartesI1DataBaseContainer, then either map its rows into a BusinessContainer or return its
 * results directly.
 */
using System;
using System.Collections;

using VelvoRia.Persistence;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Core;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils.Enums;


namespace VelvoRia.Core.PresupuestosObra
{
    internal class ParteDeMaquinariaController : BaseController
	{
	    #region Constructors
        public ParteDeMaquinariaController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base( dataBaseAccess, commonAtributes )
        { }
		
		#endregion
		
		#region Public Methods	
		
		/// <summary>
		/// This only constructs the object; nothing is validated or persisted until write is called
		/// with it.
		/// </summary>
		public ParteDeMaquinaria createParteDeMaquinaria()
        {
			return new ParteDeMaquinaria();
		}



        /// <summary>
        /// Only the two key fields are set on an otherwise empty row before exists is called, so
        /// the check is by date and line number alone. Errors are rethrown through the two-argument
        /// OrathorException constructor.
        /// </summary>
        public bool existsParteDeMaquinaria(DateTime piFech, int piConLin)
        {
            try
            {
                PartesI1DataBase partesI1DataBase = new PartesI1DataBase(dataBaseAccess);

                partesI1DataBase.setPiFech(piFech);
                partesI1DataBase.setPiConLin(piConLin);
                
                return partesI1DataBase.exists();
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
        /// Returns null, not an exception, when read finds no row for the key. Otherwise the filled
        /// row is mapped to a business object marked Unchanged.
        /// </summary>
        public ParteDeMaquinaria readParteDeMaquinaria(DateTime piFech, int piConLin)
        {
            try
            {
                PartesI1DataBase partesI1DataBase = new PartesI1DataBase(dataBaseAccess);
				
			    partesI1DataBase.setPiFech(piFech);
                partesI1DataBase.setPiConLin(piConLin);
                
                if (!partesI1DataBase.read())
                    return null;

                ParteDeMaquinaria parteMaquinaria = objectDataBaseToObject(partesI1DataBase); 

			    return parteMaquinaria;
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
        /// Delegates entirely to the object's own IsValid. Update goes through this method while
        /// write calls IsValid directly, so both apply the same rule.
        /// </summary>
        public bool isValidParteDeMaquinaria(ParteDeMaquinaria partesI1)
		{
			return partesI1.IsValid();
		}



        /// <summary>
        /// An object that fails validation is left untouched and nothing is written, with no
        /// exception or return value to signal it. A caller that needs to know must check validity
        /// first.
        /// </summary>
        public void updateParteDeMaquinaria(ParteDeMaquinaria partesI1)
		{
			if ( isValidParteDeMaquinaria( partesI1 ) ) {
				try
				{
					// The row is built inside the transaction, so an exception thrown while
					// mapping also leads to the rollback in the catch blocks.
					getInstance().beginTransaction();								
			
					PartesI1DataBase partesI1DataBase = objectToObjectDataBase( partesI1 ); 
					partesI1DataBase.update();
					
					getInstance().commitTransaction();								
					
					// Reset only after the commit succeeds, so a failed update leaves the object's
					// state as the caller set it.
					partesI1.PersistenceState = PersistenceStateEnum.Unchanged;
				}
				catch ( PersistenceException e)
				{
					getInstance().rollbackTransaction();								
					throw new OrathorException( e.Message, e );
				}
				catch (Exception e)
				{
					getInstance().rollbackTransaction();								
					throw new OrathorException( e.Message, e );
				}			
			}
		}
		
		
	    /// <summary>
	    /// Uses the same silent validation gate and transaction pattern as update, but calls write
	    /// on the row.
	    /// </summary>
	    public void writeParteDeMaquinaria(ParteDeMaquinaria partesI1)
		{
			if ( partesI1.IsValid() ) {
				try
				{
					getInstance().beginTransaction();								
			
					PartesI1DataBase partesI1DataBase = objectToObjectDataBase( partesI1 ); 
		
					partesI1DataBase.write();
					
					getInstance().commitTransaction();								
					
					partesI1.PersistenceState = PersistenceStateEnum.Unchanged;
				}
				catch ( PersistenceException e) {
					getInstance().rollbackTransaction();								
                    // When the persistence layer flags the error for the user, the message is also
                    // attached to the object's Fecha field and the wrapped exception is tagged
                    // ShowMessage. Otherwise it is tagged WriteLog and the object gets no error.
                    ActionOnCatch catchAction = e.PropagateToUI ? ActionOnCatch.ShowMessage : ActionOnCatch.WriteLog;
                    if(e.PropagateToUI)
                        partesI1.AddExternalError("Fecha", e.Message);
					throw new OrathorException( e.Message, e, catchAction );
				}
				catch (Exception e) {
					getInstance().rollbackTransaction();								
					throw new OrathorException( e.Message, e );
				}						
			}
        }


        public void deleteParteDeMaquinaria(DateTime piFech, int piConLin)
        {
            try
            {
                getInstance().beginTransaction();

                // Delete needs only the two key fields, so no full mapping from a business object
                // is done here.
                PartesI1DataBase partesI1DataBase = new PartesI1DataBase(dataBaseAccess);

                partesI1DataBase.setPiFech(piFech);
                partesI1DataBase.setPiConLin(piConLin);

                partesI1DataBase.delete();

                getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                // The PropagateToUI flag becomes the exception's Action. The object overload below
                // reads that Action to decide whether to attach the message to Fecha.
                ActionOnCatch catchAction = e.PropagateToUI ? ActionOnCatch.ShowMessage : ActionOnCatch.WriteLog;
                throw new OrathorException(e.Message, e, catchAction);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

		/// <summary>
		/// Deletes by the object's Fecha and CodLinea, then calls setDeleted only if that delete
		/// returned without throwing.
		/// </summary>
		public void deleteParteDeMaquinaria(ParteDeMaquinaria partesI1)
		{
            try
            {
                deleteParteDeMaquinaria(partesI1.Fecha, partesI1.CodLinea);
                partesI1.setDeleted();
            }
            catch (OrathorException e)
            {
				// Only exceptions tagged ShowMessage attach their message to Fecha. Every
				// OrathorException is rethrown either way, and the key overload wraps all of its
				// errors in that type.
				if (e.Action == ActionOnCatch.ShowMessage)
                    partesI1.AddExternalError("Fecha", e.Message);
				throw e;
            }
        }



        /// <summary>
        /// Tries to lock the row for the object's key inside a new transaction and reports the
        /// outcome as a LockingResult. On Success the transaction is neither committed nor rolled
        /// back here, so it stays open for the caller to finish.
        /// </summary>
        public LockingResult lockParteDeMaquinaria(ParteDeMaquinaria partesI1, bool bUpdate)
        {
            LockingResult lockingResult = LockingResult.UnavailableElement;
			
			try {
				getInstance().beginTransaction();				
				
				PartesI1DataBase partesI1DataBase = objectToObjectDataBase( partesI1 );	
				
				if ( ! partesI1DataBase.Lock() ) {
					
					// The transaction is rolled back before the existence check, so exists runs
					// outside it. A missing row gives NonExistingRecord, and an existing row that
					// could not be locked gives LockedRecord.
					getInstance().rollbackTransaction();
					
					if ( ! existsParteDeMaquinaria(partesI1.Fecha, partesI1.CodLinea) )
						lockingResult = LockingResult.NonExistingRecord;
					else
						lockingResult = LockingResult.LockedRecord;							
				}
				else
					lockingResult = LockingResult.Success;								
			}
			catch ( PersistenceException e) {
				getInstance().rollbackTransaction();								
				throw new OrathorException( e.Message, e );
			}    
			catch ( OrathorException e ) {  
				getInstance().rollbackTransaction();								

    			// An OrathorException can come from existsParteDeMaquinaria, which wraps every
    			// error in one. If its message contains the ORA-00054 code, it is reported as
    			// LockedRecord instead of being rethrown.
    			if ( !e.Message.Contains("ORA-00054") )
					throw new OrathorException( e.Message, e );
                  else
                	lockingResult = LockingResult.LockedRecord;
			}    
			catch (Exception e) {
				getInstance().rollbackTransaction();								
				throw new OrathorException( e.Message, e );
			}
			
			return lockingResult;
        }




        /// <summary>
        /// Searches by text with a row count and maps row by row in container order; with no match
        /// the result is an empty container.
        /// </summary>
        public BusinessContainer<ParteDeMaquinaria> readParteDeMaquinaria(string searchText, int rows)
        {			
			try
            {
				PartesI1DataBaseContainer partesI1DataBaseContainer = new PartesI1DataBaseContainer( dataBaseAccess );
				
				partesI1DataBaseContainer.readByDesc( searchText, rows );
				
				BusinessContainer<ParteDeMaquinaria> businessObjects = new BusinessContainer<ParteDeMaquinaria>();
				foreach ( PartesI1DataBase partesI1DataBase in partesI1DataBaseContainer ) {
					businessObjects.Add( objectDataBaseToObject(partesI1DataBase) );
				}
				
				return businessObjects;
			}
			catch ( PersistenceException e ) {
				throw new OrathorException( e.Message, e );
			}
            catch (Exception e)
            {
                throw new OrathorException( e.Message, e );
			}			
        }




        /// <summary>
        /// Uses the same mapping, but through the container's readByDesc overload that takes an
        /// obra and a unitario value instead of a text and a count.
        /// </summary>
        public BusinessContainer<ParteDeMaquinaria> readParteDeMaquinaria (string sObra, string sUnitario)
        {
            try
            {
                PartesI1DataBaseContainer partesI1DataBaseContainer = new PartesI1DataBaseContainer(dataBaseAccess);

                partesI1DataBaseContainer.readByDesc(sObra, sUnitario);
                
                BusinessContainer<ParteDeMaquinaria> businessObjects = new BusinessContainer<ParteDeMaquinaria>();
                foreach (PartesI1DataBase partesI1DataBase in partesI1DataBaseContainer)
                {
                    businessObjects.Add(objectDataBaseToObject(partesI1DataBase));
                }

                return businessObjects;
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
        /// Passes all seven arguments unchanged to readPartesMaquinariaObra and maps each returned
        /// row into the result container.
        /// </summary>
        public BusinessContainer<ParteDeMaquinaria> readParteDeMaquinariaObra(string sObrCod, string TPreCod, string sCapCod, string sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            try
            {
                PartesI1DataBaseContainer partesI1DataBaseContainer = new PartesI1DataBaseContainer(dataBaseAccess);

                partesI1DataBaseContainer.readPartesMaquinariaObra(sObrCod, TPreCod, sCapCod, sDesCod, fechaIni, fechaFin, tipoCosto);

                BusinessContainer<ParteDeMaquinaria> businessObjects = new BusinessContainer<ParteDeMaquinaria>();
                foreach (PartesI1DataBase partesI1DataBase in partesI1DataBaseContainer)
                {
                    businessObjects.Add(objectDataBaseToObject(partesI1DataBase));
                }

                return businessObjects;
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
        /// Unlike the list overload, this returns the decimal computed by the container's
        /// five-argument readPartesMaquinariaObra directly. It has no try block, so any exception
        /// reaches the caller unwrapped rather than as OrathorException.
        /// </summary>
        public decimal readParteDeMaquinariaObra(string sObrCod, string sTPreCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            PartesI1DataBaseContainer partesI1DataBaseContainer = new PartesI1DataBaseContainer(dataBaseAccess);
            return partesI1DataBaseContainer.readPartesMaquinariaObra(sObrCod, sTPreCod, fechaIni, fechaFin, tipoCosto);
        }





        /// <summary>
        /// Returns the container's ArrayList as it is, without mapping its entries into business
        /// objects.
        /// </summary>
        public ArrayList getIngresosInmovilizado(string codCentroCostos, DateTime fechaIni, DateTime fechaFin, string empresaCC)
        {
            try
            {
                PartesI1DataBaseContainer partesI1DataBaseContainer = new PartesI1DataBaseContainer(dataBaseAccess);

                return partesI1DataBaseContainer.getIngresosInmovilizado(codCentroCostos, fechaIni, fechaFin, empresaCC);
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
        /// Sums hours times hourly price over every row read by readCostoEstructuraN2. For example,
        /// rows of 2 hours at 15.50 and 3 hours at 10 give 31 + 30 = 61, and no rows give 0. As
        /// with the decimal read above, exceptions are not wrapped.
        /// </summary>
        public decimal getGastoEstructN2PartesMaq(string codN1, string codN2, DateTime fechaIni, DateTime fechaFin)
        {
            decimal total = 0;

            PartesI1DataBaseContainer partesI1DataBaseContainer = new PartesI1DataBaseContainer(dataBaseAccess);

            partesI1DataBaseContainer.readCostoEstructuraN2(codN1, codN2, fechaIni, fechaFin);
            foreach (PartesI1DataBase partesI1DataBase in partesI1DataBaseContainer)
            {
                total = total + (partesI1DataBase.getPiHoras() * partesI1DataBase.getPiHorPrec());
            }
            return total;
        }




        /// <summary>
        /// Builds one two-element string key per row, date first and line number second, in
        /// container order. The outer array is sized from Count after the read, so the loop fills
        /// every slot.
        /// </summary>
        public string[][] getKeysParteDeMaquinaria()
        {
            try
            {
                PartesI1DataBaseContainer partesI1DataBaseContainer = new PartesI1DataBaseContainer(dataBaseAccess);

                partesI1DataBaseContainer.readByDesc(String.Empty, 0);

                string[][] keys = new string[partesI1DataBaseContainer.Count][];

                int count = 0;
				foreach ( PartesI1DataBase partesI1DataBase in partesI1DataBaseContainer ) {
                    string[] key = new string[2];
                    // DateTime.ToString uses the current culture's format, so these key strings
                    // depend on the thread's culture.
                    key[0] = partesI1DataBase.getPiFech().ToString();
                    key[1] = partesI1DataBase.getPiConLin().ToString();
                    keys[count] = key;
                    count++;
				}
				
				return keys;				
			}
            catch (PersistenceException e)
            {
				throw new OrathorException( e.Message, e );
			}
            catch (Exception e)
            {
                throw new OrathorException( e.Message, e );
			}						
		}
		
		
		#endregion
		
		#region Private Methods
		
		/// <summary>
		/// Copies every column of the row into the business object and marks it Unchanged. Freshly
		/// read objects therefore start in the same state that write and update leave behind.
		/// </summary>
		private ParteDeMaquinaria objectDataBaseToObject( PartesI1DataBase partesI1DataBase )
        {
			ParteDeMaquinaria partesI1 = new ParteDeMaquinaria();
			
			
			partesI1.Fecha = partesI1DataBase.getPiFech() ;
			partesI1.CodLinea = partesI1DataBase.getPiConLin() ;

			partesI1.CodInmovilizadoIngreso = partesI1DataBase.getInmCod() ;
			partesI1.Promocion = partesI1DataBase.getPiProm() ;
			partesI1.PresupuestoProm = partesI1DataBase.getPiPre() ;
			partesI1.Partida = partesI1DataBase.getPiPar() ;
			partesI1.Subpartida = partesI1DataBase.getPiSub() ;
			partesI1.Obra = partesI1DataBase.getPiObra() ;
			partesI1.PresupuestoObra = partesI1DataBase.getPiPres() ;
			partesI1.Capitulo = partesI1DataBase.getPiCap() ;
			partesI1.Descompuesto = partesI1DataBase.getPiDes() ;
			partesI1.Contrato = partesI1DataBase.getPiCon() ;
			partesI1.CodZona = partesI1DataBase.getPiZonCod() ;
			partesI1.Comentario = partesI1DataBase.getPiComen() ;
			partesI1.UnidadesTiempo = partesI1DataBase.getPiHoras() ;
			partesI1.CentroCosto = partesI1DataBase.getPiCenCos() ;
			partesI1.PrecioHora = partesI1DataBase.getPiHorPrec() ;
			partesI1.CodTarifa = partesI1DataBase.getPiTariCod() ;
			partesI1.TipoTarifa = partesI1DataBase.getPiTariTi() ;
			partesI1.DesTarifa = partesI1DataBase.getPiDesTar() ;
			partesI1.DesCCosto = partesI1DataBase.getPiCenDes() ;
			partesI1.CCosto1 = partesI1DataBase.getPiAd1() ;
			partesI1.CCosto2 = partesI1DataBase.getPiAd2() ;
			partesI1.CCosto3 = partesI1DataBase.getPiAd3() ;
			partesI1.CCosto4 = partesI1DataBase.getPiAd4() ;
			partesI1.EmpresaFactura = partesI1DataBase.getPiEfim() ;
			partesI1.SerieFactura = partesI1DataBase.getPiSfim() ;
			partesI1.NumeroFactura = partesI1DataBase.getPiNfim() ;
			partesI1.CodIntercambio = partesI1DataBase.getPiInt() ;
			partesI1.UnidadesVend = partesI1DataBase.getPiVUni() ;
			partesI1.PrecioVenta = partesI1DataBase.getPiVPre() ;
			partesI1.NroLineaImfra = partesI1DataBase.getPiLFim() ;
			partesI1.Unitario = partesI1DataBase.getPiUniCod() ;
			partesI1.GtoEstruct1 = partesI1DataBase.getPiGe1() ;
			partesI1.GtoEstruct2 = partesI1DataBase.getPiGe2() ;
			partesI1.GtoEstruct3 = partesI1DataBase.getPiGe3() ;
			partesI1.GtoEstruct4 = partesI1DataBase.getPiGe4() ;
			partesI1.GtoEstruct5 = partesI1DataBase.getPiGe5() ;
			partesI1.CategoriaGP = partesI1DataBase.getPiGp() ;
			partesI1.CodGasto = partesI1DataBase.getPiCodg() ;
			partesI1.DesGasto = partesI1DataBase.getPiDesg() ;
			partesI1.ReparConsumo = partesI1DataBase.getPiReCon() ;
			partesI1.CodInmovilizadoGasto = partesI1DataBase.getPiInCod() ;
			partesI1.GPTrabajador = partesI1DataBase.getPiGpt() ;
			partesI1.UnidadesInmov = partesI1DataBase.getPiUnid();

			partesI1.PersistenceState = PersistenceStateEnum.Unchanged;
			
			return partesI1;
		}
		
		
		/// <summary>
		/// Reverses objectDataBaseToObject over the same fields, so both mappings must change
		/// together when a column is added. Fecha and CodLinea fill the key columns that exists,
		/// delete and Lock also rely on.
		/// </summary>
		private PartesI1DataBase objectToObjectDataBase( ParteDeMaquinaria partesI1 )
        {
			PartesI1DataBase partesI1DataBase = new PartesI1DataBase( dataBaseAccess );
			
			partesI1DataBase.setPiFech( partesI1.Fecha ); 
			partesI1DataBase.setPiConLin( partesI1.CodLinea ); 

			partesI1DataBase.setInmCod( partesI1.CodInmovilizadoIngreso ); 
			partesI1DataBase.setPiProm( partesI1.Promocion ); 
			partesI1DataBase.setPiPre( partesI1.PresupuestoProm ); 
			partesI1DataBase.setPiPar( partesI1.Partida ); 
			partesI1DataBase.setPiSub( partesI1.Subpartida ); 
			partesI1DataBase.setPiObra( partesI1.Obra ); 
			partesI1DataBase.setPiPres( partesI1.PresupuestoObra ); 
			partesI1DataBase.setPiCap( partesI1.Capitulo ); 
			partesI1DataBase.setPiDes( partesI1.Descompuesto ); 
			partesI1DataBase.setPiCon( partesI1.Contrato ); 
			partesI1DataBase.setPiZonCod( partesI1.CodZona ); 
			partesI1DataBase.setPiComen( partesI1.Comentario ); 
			partesI1DataBase.setPiHoras( partesI1.UnidadesTiempo ); 
			partesI1DataBase.setPiCenCos( partesI1.CentroCosto ); 
			partesI1DataBase.setPiHorPrec( partesI1.PrecioHora ); 
			partesI1DataBase.setPiTariCod( partesI1.CodTarifa ); 
			partesI1DataBase.setPiTariTi( partesI1.TipoTarifa ); 
			partesI1DataBase.setPiDesTar( partesI1.DesTarifa ); 
			partesI1DataBase.setPiCenDes( partesI1.DesCCosto ); 
			partesI1DataBase.setPiAd1( partesI1.CCosto1 ); 
			partesI1DataBase.setPiAd2( partesI1.CCosto2 ); 
			partesI1DataBase.setPiAd3( partesI1.CCosto3 ); 
			partesI1DataBase.setPiAd4( partesI1.CCosto4 ); 
			partesI1DataBase.setPiEfim( partesI1.EmpresaFactura ); 
			partesI1DataBase.setPiSfim( partesI1.SerieFactura ); 
			partesI1DataBase.setPiNfim( partesI1.NumeroFactura ); 
			partesI1DataBase.setPiInt( partesI1.CodIntercambio ); 
			partesI1DataBase.setPiVUni( partesI1.UnidadesVend ); 
			partesI1DataBase.setPiVPre( partesI1.PrecioVenta ); 
			partesI1DataBase.setPiLFim( partesI1.NroLineaImfra ); 
			partesI1DataBase.setPiUniCod( partesI1.Unitario ); 
			partesI1DataBase.setPiGe1( partesI1.GtoEstruct1 ); 
			partesI1DataBase.setPiGe2( partesI1.GtoEstruct2 ); 
			partesI1DataBase.setPiGe3( partesI1.GtoEstruct3 ); 
			partesI1DataBase.setPiGe4( partesI1.GtoEstruct4 ); 
			partesI1DataBase.setPiGe5( partesI1.GtoEstruct5 ); 
			partesI1DataBase.setPiGp( partesI1.CategoriaGP ); 
			partesI1DataBase.setPiCodg( partesI1.CodGasto ); 
			partesI1DataBase.setPiDesg( partesI1.DesGasto ); 
			partesI1DataBase.setPiReCon( partesI1.ReparConsumo ); 
			partesI1DataBase.setPiInCod( partesI1.CodInmovilizadoGasto ); 
			partesI1DataBase.setPiGpt( partesI1.GPTrabajador ); 
			partesI1DataBase.setPiUnid( partesI1.UnidadesInmov );

			return partesI1DataBase;
		}


        /// <summary>
        /// When tipoCentroCostos equals "TT", the container is called without the cost-centre type
        /// and code, so codCentroCostos is ignored. Any other value is passed through together with
        /// the code. A null tipoCentroCostos throws from Equals, and the general catch wraps that
        /// as an OrathorException.
        /// </summary>
        public ArrayList getPartesMaquinaria(string tipoCentroCostos, string codCentroCostos, DateTime fechaIni, DateTime fechaFin, string empresaCC)
        {
            try
            {
                PartesI1DataBaseContainer partesI1DataBaseContainer = new PartesI1DataBaseContainer(dataBaseAccess);

                if (tipoCentroCostos.Equals("TT"))
                    return partesI1DataBaseContainer.readPartesMaquinaria(fechaIni, fechaFin, empresaCC);
                else
                    return partesI1DataBaseContainer.readPartesMaquinaria(tipoCentroCostos, codCentroCostos, fechaIni, fechaFin, empresaCC);
            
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
