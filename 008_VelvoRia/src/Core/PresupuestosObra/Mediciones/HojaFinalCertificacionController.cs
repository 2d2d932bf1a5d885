using System;
using System.Collections.Generic;

using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra.Mediciones;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.PresupuestosObra.Mediciones
{
    /// <summary>
    /// Gets dataBaseAccess and getInstance() from BaseController; the methods below use
    /// getInstance() for transactions and for reading budgets, measurement costs and certification
    /// headers.
    /// </summary>
    internal class HojaFinalCertificacionController : BaseController
    {
        public HojaFinalCertificacionController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
		{

		}

        /// <summary>
        /// Returns a new empty object and stores nothing; it is persisted only when passed to
        /// writeHojaFinalCertificacion.
        /// </summary>
        public HojaFinalCertificacion createHojaFinalCertificacion()
		{
            return new HojaFinalCertificacion();
		}
		
		/// <summary>
		/// Builds a record holding only the four key parts and asks it whether that row exists. A
		/// PersistenceException and any other exception are both rewrapped with the same message.
		/// </summary>
		public bool existsHojaFinalCertificacion(string obra, string presupuesto, int codigo, int linea)
		{
			try
			{
				FinalCerDataBase hojaFinalCertificacion = new FinalCerDataBase(this.dataBaseAccess);

                hojaFinalCertificacion.setObrCod(obra);
                hojaFinalCertificacion.setTpreCod(presupuesto);
                hojaFinalCertificacion.setMedCerCod(codigo);
                hojaFinalCertificacion.setFinCerLNum(linea);
                
                return hojaFinalCertificacion.exists();
			}
			catch(Persistence.PersistenceException pe)
			{
				throw new OrathorException(pe.Message, pe);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

        /// <summary>
        /// Fills in the four key parts and calls read(); returns null when read() reports no row.
        /// Otherwise it returns a mapped copy marked Unmodifed.
        /// </summary>
        public HojaFinalCertificacion readHojaFinalCertificacion(string obra, string presupuesto, int codigo, int linea)
		{
			try
			{
				FinalCerDataBase hojaFinalCertificacion = new FinalCerDataBase(this.dataBaseAccess);
                
                hojaFinalCertificacion.setObrCod(obra);
                hojaFinalCertificacion.setTpreCod(presupuesto);
                hojaFinalCertificacion.setMedCerCod(codigo);
                hojaFinalCertificacion.setFinCerLNum(linea);
                
				if(! hojaFinalCertificacion.read())
					return null;
				
				HojaFinalCertificacion hojaFinalCertificacionReturn = objectDataBaseToObject(hojaFinalCertificacion);

				return hojaFinalCertificacionReturn;
			}
			catch(Persistence.PersistenceException pe)
			{
				throw new OrathorException(pe.Message, pe);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}
		
        /// <summary>
        /// Both update and write call this first; an object that fails IsValid() is skipped without
        /// any exception or transaction.
        /// </summary>
        public bool isValidHojaFinalCertificacion(HojaFinalCertificacion hojaFinalCertificacion)
		{
			return hojaFinalCertificacion.IsValid();
        }

        /// <summary>
        /// Maps the object to a new record and calls update() inside one transaction. On failure it
        /// rolls back and rethrows, leaving the object's PersistenceState unchanged.
        /// </summary>
        public void updateHojaFinalCertificacion(HojaFinalCertificacion hojaFinalCertificacion)
		{
			if(isValidHojaFinalCertificacion(hojaFinalCertificacion))
			{
				try
				{
					this.getInstance().beginTransaction();
					
                    FinalCerDataBase finalCerDataBase = objectToObjectDataBase(hojaFinalCertificacion);
                    finalCerDataBase.update();

					this.getInstance().commitTransaction();
                    // Set only after the commit, so an object whose save failed still shows as
                    // pending.
                    hojaFinalCertificacion.PersistenceState = PersistenceStateEnum.Unmodifed;
				}
				catch(Persistence.PersistenceException pe)
				{
					this.getInstance().rollbackTransaction();
					throw new OrathorException(pe.Message, pe);
				}
				catch(Exception e)
				{
					this.getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			}
		}

        /// <summary>
        /// Works like the update method but inserts with write(), and reports persistence errors in
        /// a more detailed way.
        /// </summary>
        public void writeHojaFinalCertificacion(HojaFinalCertificacion hojaFinalCertificacion)
		{
			if(isValidHojaFinalCertificacion(hojaFinalCertificacion))
			{
				try
				{
					this.getInstance().beginTransaction();

                    FinalCerDataBase finalCerDataBase = objectToObjectDataBase(hojaFinalCertificacion);
                    finalCerDataBase.write();
											
					this.getInstance().commitTransaction();
                    hojaFinalCertificacion.PersistenceState = PersistenceStateEnum.Unmodifed;					
				}
				catch(Persistence.PersistenceException pe)
				{
					this.getInstance().rollbackTransaction();
					// PropagateToUI picks the action sent with the exception: Propagate, or
					// StayInForm. When propagating, the message is also attached to the object
					// under "Certificacion" so the form can show it.
					ActionOnCatch action = pe.PropagateToUI ? ActionOnCatch.Propagate : ActionOnCatch.StayInForm;
					if(pe.PropagateToUI)
						hojaFinalCertificacion.AddExternalError("Certificacion", pe.Message);
					throw new OrathorException(pe.Message, pe, action);
				}
				catch(Exception e)
				{
					this.getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			}
		}
		
        /// <summary>
        /// Deletes one line by its four key parts in its own transaction. Only a
        /// PersistenceException carries the PropagateToUI choice; any other error is rewrapped
        /// without an action.
        /// </summary>
        public void deleteHojaFinalCertificacion(string obra, string presupuesto, int codigo, int linea)
		{
			try
			{
				this.getInstance().beginTransaction();
				
				FinalCerDataBase hojaFinalCertificacion = new FinalCerDataBase(this.dataBaseAccess);
                hojaFinalCertificacion.setObrCod(obra);
                hojaFinalCertificacion.setTpreCod(presupuesto);
                hojaFinalCertificacion.setMedCerCod(codigo);
                hojaFinalCertificacion.setFinCerLNum(linea);

				hojaFinalCertificacion.delete();
				
				this.getInstance().commitTransaction();
			}
			catch(Persistence.PersistenceException pe)
			{
				this.getInstance().rollbackTransaction();
				ActionOnCatch action = pe.PropagateToUI ? ActionOnCatch.Propagate : ActionOnCatch.StayInForm;
				throw new OrathorException(pe.Message, pe, action);
			}
			catch(Exception e)
			{
				this.getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
		}
		
        /// <summary>
        /// Calls setDeleted only after the keyed delete has returned without error, so a failed
        /// delete leaves the object's state untouched. On a Propagate action the message is
        /// attached to the object before rethrowing.
        /// </summary>
        public void deleteHojaFinalCertificacion(HojaFinalCertificacion hojaFinalCertificacion)
		{
			try
			{
                this.deleteHojaFinalCertificacion(hojaFinalCertificacion.Obra, hojaFinalCertificacion.Presupuesto, hojaFinalCertificacion.Certificacion, hojaFinalCertificacion.Linea);
                hojaFinalCertificacion.setDeleted();
			}
			catch(OrathorException e)
			{
				if(e.Action == ActionOnCatch.Propagate)
					hojaFinalCertificacion.AddExternalError("Certificacion", e.Message);
				throw e;
			}
		}
        
        /// <summary>
        /// Opens a transaction and tries Lock() on the mapped record. On success it returns Success
        /// and does not commit, so the transaction stays open for the caller to end. On failure it
        /// rolls back and checks whether the row still exists to tell RowDeleted from Locked.
        /// </summary>
        public LockingResult lockHojaFinalCertificacion(HojaFinalCertificacion hojaFinalCertificacion, bool bUpdate)
		{			
            LockingResult returnValue = LockingResult.Error;
			try
			{
				this.getInstance().beginTransaction();

                FinalCerDataBase finalCerDataBase = objectToObjectDataBase(hojaFinalCertificacion);

                if (! finalCerDataBase.Lock())
				{
					this.getInstance().rollbackTransaction();
                    // Runs after the rollback, outside the transaction that tried the lock.
                    if (!this.existsHojaFinalCertificacion(hojaFinalCertificacion.Obra, hojaFinalCertificacion.Presupuesto, hojaFinalCertificacion.Certificacion, hojaFinalCertificacion.Linea))
						returnValue = LockingResult.RowDeleted;
					else
						returnValue = LockingResult.Locked;
				}
				else
					returnValue = LockingResult.Success;
			}
			catch(Persistence.PersistenceException pe)
			{
				this.getInstance().rollbackTransaction();
				throw new OrathorException(pe.Message, pe);
			}
			catch(OrathorException e)
			{
				this.getInstance().rollbackTransaction();
                if (!e.Message.Contains("ORA-00054"))
	{					throw new OrathorException(e.Message, e);
}
				returnValue = LockingResult.Locked;
			}
			catch(Exception e)
			{
				this.getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
			return returnValue;
        }
        
        /// <summary>
        /// Passes the search text and the row count to readByDesc unchanged, then maps each record
        /// it returns into the result container.
        /// </summary>
        public BusinessContainer<HojaFinalCertificacion> readHojaFinalCertificacion(string searchText, int rows)
		{
			try
			{
				FinalCerDataBaseContainer hojaFinalCertificacionDataBaseContainer = new FinalCerDataBaseContainer(this.dataBaseAccess);
				
                hojaFinalCertificacionDataBaseContainer.readByDesc((searchText), rows);
							
				BusinessContainer<HojaFinalCertificacion> hojaFinalCertificacionReturn = new BusinessContainer<HojaFinalCertificacion>();
				
				foreach(FinalCerDataBase finalCerDataBase in hojaFinalCertificacionDataBaseContainer)
					hojaFinalCertificacionReturn.Add(objectDataBaseToObject(finalCerDataBase));
				
				return hojaFinalCertificacionReturn;
			}
			catch(Persistence.PersistenceException pe)
			{
				throw new OrathorException(pe.Message, pe);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}
		
        /// <summary>
        /// Calls readByDesc with an empty text and 0 rows, and sizes the array from Count before
        /// looping, so each record returned gets one entry. Each entry holds obra, presupuesto,
        /// code and line; the two numbers are written as decimal text. For example, record ("A1",
        /// "P", 3, 2) becomes {"A1", "P", "3", "2"}.
        /// </summary>
        public string[][] getKeysHojaFinalCertificacion()
		{
			try
			{
				FinalCerDataBaseContainer hojaFinalCertificacionDataBaseContainer = new FinalCerDataBaseContainer(this.dataBaseAccess);
				
                hojaFinalCertificacionDataBaseContainer.readByDesc(string.Empty, 0);
					
				string[][] keysEnunciados = new string[hojaFinalCertificacionDataBaseContainer.Count][];
				
				int i = 0;
				
				foreach(FinalCerDataBase finalCerDataBase in hojaFinalCertificacionDataBaseContainer)
				{
                    string[] keysMarca = new string[4];
                    keysMarca[0] = finalCerDataBase.getObrCod();
                    keysMarca[1] = finalCerDataBase.getTpreCod();
                    keysMarca[2] = finalCerDataBase.getMedCerCod().ToString();
                    keysMarca[3] = finalCerDataBase.getFinCerLNum().ToString();
					
					keysEnunciados[i] = keysMarca;
					i++;
				}
				return keysEnunciados;
			}
			catch(Persistence.PersistenceException pe)
			{
				throw new OrathorException(pe.Message, pe);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}
		
        /// <summary>
        /// Copies each column into a new business object. The two reference lines are stored as
        /// text and are converted back to integers.
        /// </summary>
        private HojaFinalCertificacion objectDataBaseToObject(FinalCerDataBase finalCerDataBase)
        {
            HojaFinalCertificacion hojaFinalCertificacion = new HojaFinalCertificacion();

            hojaFinalCertificacion.Obra = finalCerDataBase.getObrCod();
            hojaFinalCertificacion.Presupuesto = finalCerDataBase.getTpreCod();
            hojaFinalCertificacion.Certificacion = finalCerDataBase.getMedCerCod();
            hojaFinalCertificacion.Linea = finalCerDataBase.getFinCerLNum();
            hojaFinalCertificacion.Literal = finalCerDataBase.getFinCerLit();
            hojaFinalCertificacion.Operacion = finalCerDataBase.getFinCerOpe();
            hojaFinalCertificacion.Porcentaje = finalCerDataBase.getFinCerPor();
            
            // The stored text is trimmed, then parsed only when NumberUtil accepts it as an
            // integer; any other text gives 0. For example, " 3 " becomes 3.
            if (NumberUtil.isIntegerNumber(finalCerDataBase.getFinCerLin1().Trim()))
                hojaFinalCertificacion.Linea1 = Convert.ToInt32(finalCerDataBase.getFinCerLin1().Trim());
            else
                hojaFinalCertificacion.Linea1 = 0;

            if (NumberUtil.isIntegerNumber(finalCerDataBase.getFinCerLin2().Trim()))
                hojaFinalCertificacion.Linea2 = Convert.ToInt32(finalCerDataBase.getFinCerLin2().Trim());
            else
                hojaFinalCertificacion.Linea2 = 0;

            hojaFinalCertificacion.Total = finalCerDataBase.getFinCerTot();
            hojaFinalCertificacion.AplicarRetencion = finalCerDataBase.getFinRetSN();
            hojaFinalCertificacion.TotalRetencion = finalCerDataBase.getFinRetTot();
            hojaFinalCertificacion.ImporteFijo = finalCerDataBase.getFinCerSN();
            hojaFinalCertificacion.TotalExceso = finalCerDataBase.getFinCerTotE();
            hojaFinalCertificacion.ImporteRetencionExceso = finalCerDataBase.getFinRetTotE();
            hojaFinalCertificacion.TotalReformado = finalCerDataBase.getFinCerTotR();
            hojaFinalCertificacion.ImporteRetencionReformado = finalCerDataBase.getFinRetTotR();

            // Set last so that a freshly read row does not count as a pending change.
            hojaFinalCertificacion.PersistenceState = PersistenceStateEnum.Unmodifed;

            return hojaFinalCertificacion;
        }

        /// <summary>
        /// Reverse mapping onto a new record bound to this controller's dataBaseAccess.
        /// PersistenceState is not carried, and Linea1/Linea2 are written as text through ToString,
        /// so 0 is stored as "0".
        /// </summary>
        private FinalCerDataBase objectToObjectDataBase(HojaFinalCertificacion hojaFinalCertificacion)
        {
            FinalCerDataBase hojaFinalCertificacionDataBase = new FinalCerDataBase(this.dataBaseAccess);

            hojaFinalCertificacionDataBase.setObrCod(hojaFinalCertificacion.Obra);
            hojaFinalCertificacionDataBase.setTpreCod(hojaFinalCertificacion.Presupuesto);
            hojaFinalCertificacionDataBase.setMedCerCod(hojaFinalCertificacion.Certificacion);
            hojaFinalCertificacionDataBase.setFinCerLNum(hojaFinalCertificacion.Linea);
            hojaFinalCertificacionDataBase.setFinCerLit(hojaFinalCertificacion.Literal);
            hojaFinalCertificacionDataBase.setFinCerOpe(hojaFinalCertificacion.Operacion);
            hojaFinalCertificacionDataBase.setFinCerPor(hojaFinalCertificacion.Porcentaje);
            hojaFinalCertificacionDataBase.setFinCerLin1(hojaFinalCertificacion.Linea1.ToString());
            hojaFinalCertificacionDataBase.setFinCerLin2(hojaFinalCertificacion.Linea2.ToString());
            hojaFinalCertificacionDataBase.setFinCerTot(hojaFinalCertificacion.Total);
            hojaFinalCertificacionDataBase.setFinRetSN(hojaFinalCertificacion.AplicarRetencion);
            hojaFinalCertificacionDataBase.setFinRetTot(hojaFinalCertificacion.TotalRetencion);
            hojaFinalCertificacionDataBase.setFinCerSN(hojaFinalCertificacion.ImporteFijo);
            hojaFinalCertificacionDataBase.setFinCerTotE(hojaFinalCertificacion.TotalExceso);
            hojaFinalCertificacionDataBase.setFinRetTotE(hojaFinalCertificacion.ImporteRetencionExceso);
            hojaFinalCertificacionDataBase.setFinCerTotR(hojaFinalCertificacion.TotalReformado);
            hojaFinalCertificacionDataBase.setFinRetTotR(hojaFinalCertificacion.ImporteRetencionReformado);

            return hojaFinalCertificacionDataBase;
        }

		/// <summary>
		/// Reads every line of one certification through the container's own query.
		/// recalcularTotales relies on the order in which this query returns the lines.
		/// </summary>
		public BusinessContainer<HojaFinalCertificacion> readHojaFinalCertificacion(string sObra, string sPresupuesto, int iCertificacion)
		{
			try
			{
				FinalCerDataBaseContainer hojaFinalCertificacionDataBaseContainer = new FinalCerDataBaseContainer(this.dataBaseAccess);
				
				hojaFinalCertificacionDataBaseContainer.readHojaFinalCertificacion(sObra, sPresupuesto, iCertificacion);
							
				BusinessContainer<HojaFinalCertificacion> hojaFinalCertificacionReturn = new BusinessContainer<HojaFinalCertificacion>();
				
				foreach(FinalCerDataBase finalCerDataBase in hojaFinalCertificacionDataBaseContainer)
					hojaFinalCertificacionReturn.Add(objectDataBaseToObject(finalCerDataBase));
				
				return hojaFinalCertificacionReturn;
			}
			catch(Persistence.PersistenceException pe)
			{
				throw new OrathorException(pe.Message, pe);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}


        /// <summary>
        /// Builds certification 1's sheet from the budget's final summary lines, then copies the
        /// budget's VAT settings into the certification header. Each line goes through
        /// writeHojaFinalCertificacion, which runs its own transaction per line.
        /// </summary>
        public void writePrimeraHojaFinalCertificacion(string sObra, string sPresupuesto, int iCertificacion)
		{
			BusinessContainer<PresupuestoFinal> presFinOriginal = this.getInstance().readPresupuestoFinalDePresupuesto(sObra, sPresupuesto);
			
			int iLinea = 1;
			if (presFinOriginal.Count == 0)
			{
                HojaFinalCertificacion hojaFinalCertificacion = new HojaFinalCertificacion();
                hojaFinalCertificacion.Obra = sObra;
                hojaFinalCertificacion.Presupuesto = sPresupuesto;
				hojaFinalCertificacion.Certificacion = iCertificacion;
				hojaFinalCertificacion.Linea = 1;
				hojaFinalCertificacion.Literal = "Importe Certificación";
                hojaFinalCertificacion.Total = this.getInstance().getTotalCostoMedicion(sObra, sPresupuesto, iCertificacion);
				this.writeHojaFinalCertificacion(hojaFinalCertificacion);
				return;
			}
			
			foreach (PresupuestoFinal pPresFin in presFinOriginal)
			{
                HojaFinalCertificacion hojaFinalCertificacion = new HojaFinalCertificacion();
                hojaFinalCertificacion.Obra = sObra;
                hojaFinalCertificacion.Presupuesto = sPresupuesto;
				hojaFinalCertificacion.Certificacion = iCertificacion;
				hojaFinalCertificacion.Linea = iLinea;
				hojaFinalCertificacion.Operacion = pPresFin.FinOpe;
				hojaFinalCertificacion.Linea1 = pPresFin.FinLin1;
				hojaFinalCertificacion.Linea2 = pPresFin.FinLin2;
				hojaFinalCertificacion.Porcentaje = pPresFin.FinPor;
				if (hojaFinalCertificacion.Linea == 1)
				{
					hojaFinalCertificacion.Literal = "Importe Certificación";
					hojaFinalCertificacion.Total = this.getInstance().getTotalCostoMedicion(sObra, sPresupuesto, iCertificacion);
				}
				else
				{
					hojaFinalCertificacion.Literal = pPresFin.FinLit;
					hojaFinalCertificacion.Total = pPresFin.FinTot;
				}
				this.writeHojaFinalCertificacion(hojaFinalCertificacion);
				iLinea += 1;
			}
			
			{
				// Copies the budget's final VAT text, line, code, percentage, base and total into
				// the certification header and saves it; the text and code are trimmed first.
				MedicionCertificacion objMedCerti = this.getInstance().readMedicionCertificacionCabecera(sObra, sPresupuesto, iCertificacion);
				
				{
					Presupuesto objPres = this.getInstance().readObraPres(sObra, sPresupuesto);
					
					objMedCerti.IVA = objPres.FinIvaLit.Trim();
					objMedCerti.LineaIVA = objPres.FinIvaLin;
					objMedCerti.IvaCodigo = objPres.FinIvaCod.Trim();
					objMedCerti.PorcentajeIVA = objPres.FinIvaPor;
					objMedCerti.ImporteIVABase = objPres.FinIvaBI;
					objMedCerti.IVATotal = objPres.FinIvaTot;
					
					this.getInstance().updateMedicionCertificacionCabecera(objMedCerti);
				}

            }

    }


		
        /// <summary>
        /// Builds certification N's sheet from certification N-1's lines, then copies N-1's VAT
        /// header fields into N's header.
        /// </summary>
        public void writeNuevaHojaFinalCertificacion(string sObra, string sPresupuesto, int iCertificacion)
		{
            BusinessContainer<HojaFinalCertificacion> hojaFinalCertificacionOriginal = this.readHojaFinalCertificacion(sObra, sPresupuesto, iCertificacion - 1);

            int iLinea = 1;
            if (hojaFinalCertificacionOriginal.Count == 0)
			{
                HojaFinalCertificacion hojaFinalCertificacion = new HojaFinalCertificacion();
                hojaFinalCertificacion.Obra = sObra;
                hojaFinalCertificacion.Presupuesto = sPresupuesto;
				hojaFinalCertificacion.Certificacion = iCertificacion;
				hojaFinalCertificacion.Linea = 1;
				hojaFinalCertificacion.Literal = "Importe Certificación";
                hojaFinalCertificacion.Total = this.getInstance().getTotalCostoMedicion(sObra, sPresupuesto, iCertificacion) - this.getInstance().getTotalCostoMedicion(sObra, sPresupuesto, iCertificacion - 1);
				this.writeHojaFinalCertificacion(hojaFinalCertificacion);
				return;
			}

            foreach (HojaFinalCertificacion hojaFinalCertificacion in hojaFinalCertificacionOriginal)
			{
				// Tested before the renumbering below, so it matches the line that was number 1 in
				// N-1.
				if (hojaFinalCertificacion.Linea == 1)
				{
					hojaFinalCertificacion.Literal = "Importe Certificación";
                    hojaFinalCertificacion.Total = this.getInstance().getTotalCostoMedicion(sObra, sPresupuesto, iCertificacion) - this.getInstance().getTotalCostoMedicion(sObra, sPresupuesto, iCertificacion - 1);
				}
				hojaFinalCertificacion.Certificacion = iCertificacion;
				// Lines are renumbered by position. N-1 lines numbered 1, 2 and 4 become 1, 2 and
				// 3.
				hojaFinalCertificacion.Linea = iLinea;
				this.writeHojaFinalCertificacion(hojaFinalCertificacion);
				iLinea += 1;
			}
			
			{
				// Reads both headers and copies N-1's VAT fields into N's header; the text and
				// code are trimmed before saving.
				MedicionCertificacion objMedCeriNew = this.getInstance().readMedicionCertificacionCabecera(sObra, sPresupuesto, iCertificacion);
				
				{
					MedicionCertificacion objMedCeri = this.getInstance().readMedicionCertificacionCabecera(sObra, sPresupuesto, iCertificacion - 1);

					objMedCeriNew.IVA = objMedCeri.IVA.Trim();
					objMedCeriNew.LineaIVA = objMedCeri.LineaIVA;
					objMedCeriNew.IvaCodigo = objMedCeri.IvaCodigo.Trim();
					objMedCeriNew.PorcentajeIVA = objMedCeri.PorcentajeIVA;
					objMedCeriNew.ImporteIVABase = objMedCeri.ImporteIVABase;
					objMedCeriNew.IVATotal = objMedCeri.IVATotal;
					
					this.getInstance().updateMedicionCertificacionCabecera(objMedCeriNew);
				}
			}		

        }



        /// <summary>
        /// Replaces a whole sheet in one transaction: it deletes every stored line of the
        /// certification, then writes all the given lines. The delete and the inserts commit or
        /// roll back together.
        /// </summary>
        public void writeHojaFinalCertificacion(BusinessContainer<HojaFinalCertificacion> objContainer)
		{
			try
			{
				this.getInstance().beginTransaction();

                // The key for the delete comes from the first element, so the container must hold
                // at least one line, and all its lines should belong to that certification.
                string sObra = objContainer[0].Obra;
                string sPresupuesto = objContainer[0].Presupuesto;
                int iCertificacion = objContainer[0].Certificacion;

				FinalCerDataBaseContainer facturasCertificacionSerieDataBaseContainer = new FinalCerDataBaseContainer(this.dataBaseAccess);
				facturasCertificacionSerieDataBaseContainer.deleteByCertificacion(sObra, sPresupuesto, iCertificacion);

                foreach (HojaFinalCertificacion objHojaFinCer in objContainer)
                {
                    facturasCertificacionSerieDataBaseContainer.Add(this.objectToObjectDataBase(objHojaFinCer));
                }

                facturasCertificacionSerieDataBaseContainer.write();  

                this.getInstance().commitTransaction();
			}
			catch(Persistence.PersistenceException pe)
			{
				this.getInstance().rollbackTransaction();
				throw new OrathorException(pe.Message, pe);
			}
			catch(Exception e)
			{
				this.getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
		}		

        /// <summary>
        /// Sets only three key parts and calls deleteAll(), removing every line of the
        /// certification in one transaction.
        /// </summary>
        public void deleteHojaFinalCertificacion(string obra, string presupuesto, int codigo)
		{
			try
			{
				this.getInstance().beginTransaction();
				
				FinalCerDataBase hojaFinalCertificacion = new FinalCerDataBase(this.dataBaseAccess);
                hojaFinalCertificacion.setObrCod(obra);
                hojaFinalCertificacion.setTpreCod(presupuesto);
                hojaFinalCertificacion.setMedCerCod(codigo);

				hojaFinalCertificacion.deleteAll();
				
				this.getInstance().commitTransaction();
			}
			catch(Persistence.PersistenceException pe)
			{
				this.getInstance().rollbackTransaction();
				ActionOnCatch action = pe.PropagateToUI ? ActionOnCatch.Propagate : ActionOnCatch.StayInForm;
				throw new OrathorException(pe.Message, pe, action);
			}
			catch(Exception e)
			{
				this.getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
        }
        public void updateTotalesHojaFinalCertificacion(string sObra, string sPresupuesto, int iCertificacion, int iPresicion)
        {
            HojaFinalCertificacion objHojaFinCer = new HojaFinalCertificacion();

            if (this.existsHojaFinalCertificacion(sObra, sPresupuesto, iCertificacion, 1))
            {
                objHojaFinCer = this.readHojaFinalCertificacion(sObra, sPresupuesto, iCertificacion, 1);
                // Certification 1 takes the full measurement cost; later certifications take the
                // difference from the previous one, as in writeNuevaHojaFinalCertificacion.
                if (iCertificacion != 1)
                    objHojaFinCer.Total = this.getInstance().getTotalCostoMedicion(sObra, sPresupuesto, iCertificacion) - this.getInstance().getTotalCostoMedicion(sObra, sPresupuesto, iCertificacion - 1);
                else
                    objHojaFinCer.Total = this.getInstance().getTotalCostoMedicion(sObra, sPresupuesto, iCertificacion);

                this.updateHojaFinalCertificacion(objHojaFinCer);

                Dictionary<int, decimal> diccTotales = new Dictionary<int, decimal >();
                BusinessContainer<HojaFinalCertificacion> objContainer = this.readHojaFinalCertificacion(sObra, sPresupuesto, iCertificacion);
                MedicionCertificacion objMedCerti = this.getInstance().readMedicionCertificacionCabecera(sObra, sPresupuesto, iCertificacion);

                this.recalcularTotales(objContainer, diccTotales, objMedCerti, iPresicion);

                // The code is trimmed before the header is saved, as in the two build methods.
                objMedCerti.IvaCodigo = objMedCerti.IvaCodigo.Trim();
                this.getInstance().updateMedicionCertificacionCabecera(objMedCerti);
                
                this.writeHojaFinalCertificacion(objContainer);
            }
            else
            {
                // Clears any lines that still exist under this certification before building a new
                // sheet, so the inserts do not collide with old keys.
                this.deleteHojaFinalCertificacion(sObra, sPresupuesto, iCertificacion);
                if (iCertificacion != 1)
                    this.writeNuevaHojaFinalCertificacion(sObra, sPresupuesto, iCertificacion);
                else
                    this.writePrimeraHojaFinalCertificacion(sObra, sPresupuesto, iCertificacion);
            }
        }

        /// <summary>
        /// diccTotales maps a line number to its computed total. It is seeded under key 1 with the
        /// first element's total, whatever that element's Linea is. The remaining elements are then
        /// walked in container order. Each non-deleted line whose Linea1 already has a total, or
        /// whose operation is "|", is computed and stored under its own Linea. As a result, a line
        /// can use only lines handled before it.
        /// </summary>
        private void recalcularTotales(BusinessContainer<HojaFinalCertificacion> objContainer, Dictionary<int, decimal> diccTotales, MedicionCertificacion objMedCerti, int iPresicion)
        {
            diccTotales.Add(1, objContainer[0].Total);

            for (int i = 2; i <= objContainer.Count; i++)
            {
                HojaFinalCertificacion objHojaFinCer = objContainer[i - 1];
                if (objHojaFinCer.PersistenceState != PersistenceStateEnum.Deleted)
                {
                    // A line whose Linea1 has no total yet keeps its stored Total and never enters
                    // the dictionary, so any later line that refers to it is skipped too.
                    if (diccTotales.ContainsKey(Convert.ToInt32(objHojaFinCer.Linea1)) || objHojaFinCer.Operacion == "|")
                    {
                        switch (objHojaFinCer.Operacion)
                        {
                            case "%":
                                // Percentage of the Linea1 total. For example, 3000 at 21 gives
                                // 630 at any precision.
                                objHojaFinCer.Total = Math.Round(diccTotales[Convert.ToInt32(objHojaFinCer.Linea1)] * (objHojaFinCer.Porcentaje / 100), iPresicion);
                                break;
                            case "+":
                                if (diccTotales.ContainsKey(Convert.ToInt32(objHojaFinCer.Linea2)))
                                    objHojaFinCer.Total = Math.Round(diccTotales[Convert.ToInt32(objHojaFinCer.Linea1)] + diccTotales[Convert.ToInt32(objHojaFinCer.Linea2)], iPresicion);
                                else
                                    objHojaFinCer.Total = 0;
                                break;
                            case "-":
                                if (diccTotales.ContainsKey(Convert.ToInt32(objHojaFinCer.Linea2)))
                                    objHojaFinCer.Total = Math.Round(diccTotales[Convert.ToInt32(objHojaFinCer.Linea1)] - diccTotales[Convert.ToInt32(objHojaFinCer.Linea2)], iPresicion);
                                else
                                    objHojaFinCer.Total = 0;
                                break;
                            case "*":
                                if (diccTotales.ContainsKey(Convert.ToInt32(objHojaFinCer.Linea2)))
                                    objHojaFinCer.Total = Math.Round(diccTotales[Convert.ToInt32(objHojaFinCer.Linea1)] * diccTotales[Convert.ToInt32(objHojaFinCer.Linea2)], iPresicion);
                                else
                                    objHojaFinCer.Total = 0;
                                break;
                            case "/":
                                // Gives 0 when Linea2 has no total or its total is zero, which
                                // keeps the division from throwing.
                                if (diccTotales.ContainsKey(Convert.ToInt32(objHojaFinCer.Linea2)) && diccTotales[Convert.ToInt32(objHojaFinCer.Linea2)] != 0)
                                    objHojaFinCer.Total = Math.Round(diccTotales[Convert.ToInt32(objHojaFinCer.Linea1)] / diccTotales[Convert.ToInt32(objHojaFinCer.Linea2)], iPresicion);
                                else
                                    objHojaFinCer.Total = 0;
                                break;
                            case "|":
                                // Keeps the line's own stored Total, only rounded; this case skips
                                // the Linea1 check above.
                                objHojaFinCer.Total = Math.Round(objHojaFinCer.Total, iPresicion);
                                break;
                            default:
                                // Any operation code not listed above sets the total to 0, and
                                // that 0 is still recorded for later lines.
                                objHojaFinCer.Total = 0;
                                break;
                        }
                        objContainer[i - 1] = objHojaFinCer;
                        // The indexer overwrites, so if two lines share a number, later references
                        // see the last one computed.
                        diccTotales[objHojaFinCer.Linea] = objHojaFinCer.Total;
                    }
                }
            }

            // Only a LineaIVA between 1 and the highest live line number, whose total was computed,
            // updates the VAT figures. Otherwise the header keeps its previous base and total.
            int iIvaLinea = Convert.ToInt32(objMedCerti.LineaIVA);
            if (iIvaLinea >= 1 && iIvaLinea <= this.getMaximoNumLinea(objContainer) && diccTotales.ContainsKey(iIvaLinea))
            {
                objMedCerti.ImporteIVABase = diccTotales[iIvaLinea];
                // Not rounded. For example, a base of 3630 at 21 gives 762.30.
                objMedCerti.IVATotal = objMedCerti.ImporteIVABase * (objMedCerti.PorcentajeIVA / 100);
            }
        }

        /// <summary>
        /// Returns the highest Linea among lines not marked Deleted, or 0 when there are none.
        /// </summary>
        private int getMaximoNumLinea(BusinessContainer<HojaFinalCertificacion> objContainer)
        {
            int maximo = 0;
            foreach (HojaFinalCertificacion objHojaFinCer in objContainer)
                maximo = (objHojaFinCer.Linea > maximo && objHojaFinCer.PersistenceState != PersistenceStateEnum.Deleted) ? objHojaFinCer.Linea : maximo;

            return maximo;
        }

    }

}
