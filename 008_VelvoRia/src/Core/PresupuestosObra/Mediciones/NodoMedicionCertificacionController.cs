/*
 * Builds measurement-certification nodes for a works' budget tree and works out the cost totals
 * shown on chapter rows. Each read path first picks the works' budget flagged by ObrTPreCos and
 * loads its budget nodes. It then turns each node into a NodoMedicionCertificacion: chapters get
 * sums over their sub-chapters from the getTotalCosto helpers, and line items appear only if a
 * stored certification measurement exists. Read methods turn any failure into an unsuccessful
 * BusinessReadResult, while update and lock rethrow it as OrathorException. All data access goes
 * through getInstance(), and transaction handling uses the inherited dataBaseAccess and
 * commonAttributes.
 */
#region Using
using System;
using VelvoRia.Core.Util;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence;

#endregion

namespace VelvoRia.Core.PresupuestosObra.Mediciones
{
	/// <summary>
	/// Holds no state of its own; every method works from its arguments plus the data reached
	/// through getInstance() and the inherited members.
	/// </summary>
	internal class NodoMedicionCertificacionController : BaseController
	{

		#region Constructors

		/// <summary>
		/// Both arguments go to the base class; the inherited dataBaseAccess and commonAttributes
		/// are later used for rollback, the transaction flag, translation and error reporting.
		/// </summary>
		public NodoMedicionCertificacionController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
			:base(dataBaseAccess,commonAtributes)
		{
		}

		#endregion 

		#region General Methods

		/// <summary>
		/// Passes null for both the budget node and the measurement, so the caller must fill the
		/// node before it is validated or updated.
		/// </summary>
		public NodoMedicionCertificacion createNodoMedicionCertificacion()
		{
            NodoMedicionCertificacion nodoMedicionCertificacion = new NodoMedicionCertificacion(null, null);
			return nodoMedicionCertificacion;
		}	
		
		/// <summary>
		/// Passing null here throws NullReferenceException, which updateNodoMedicionCertificacion
		/// wraps like any other error.
		/// </summary>
		public bool isValidNodoMedicionCertificacion(NodoMedicionCertificacion nodoMedicionCertificacion)
		{
			return nodoMedicionCertificacion.IsValid();
		}

		/// <summary>
		/// Invalid nodes are skipped silently with no exception. Any error, including an
		/// OrathorException rethrown by the inner block, is caught again by the outer catch and
		/// wrapped in a new OrathorException, so callers may see nested OrathorExceptions.
		/// </summary>
		public void updateNodoMedicionCertificacion(NodoMedicionCertificacion nodoMedicionCertificacion)
		{
			try
			{
                if (isValidNodoMedicionCertificacion(nodoMedicionCertificacion))
                {
                    MedicionCertificacion medicion;
                    // Only line-item nodes carry a stored measurement; chapter nodes hold derived
                    // totals, so nothing is written for them.
                    if (nodoMedicionCertificacion.ElementoPresupuesto.TipoNodo == TipoNodoPres.elementopres)
                    {
                        try
                        {
                            medicion = nodoMedicionCertificacion.ElementoMedicionCertificacion;
                            getInstance().updateMedicionCertificacion(medicion);
                        }
                        catch (OrathorException e)
                        {
                            throw e;
                        }
                        catch (Exception e)
                        {
                            throw (new OrathorException(e.Message, e));
                        }
                    }
                    // Reached for chapter nodes as well, so they are marked UnChanged without any
                    // write.
                    nodoMedicionCertificacion.PersistenceState = PersistenceStateEnum.UnChanged;
                }
			}
			catch (Exception e)
			{
				throw (new OrathorException(e.Message,e));
			}
		}

		public void writeNodoMedicionCertificacion(NodoMedicionCertificacion nodoMedicionCertificacion)
		{
		}

		public void deleteNodoMedicionCertificacion(NodoMedicionCertificacion nodoMedicionCertificacion)
		{
		}

		public Boolean existsNodoMedicionCertificacion(NodoMedicionCertificacion nodoMedicionCertificacion)
		{
            return false;
        }

        /// <summary>
        /// bUpdate is passed unchanged to the measurement lock. The outcome comes from the lock
        /// call unless the database reports a row lock held by another session.
        /// </summary>
        public LockingResult lockNodoMedicionCertificacion(NodoMedicionCertificacion nodoMedicionCertificacion, bool bUpdate)
        {
            LockingResult lockingResult = LockingResult.Unknown;
            try
            {
                lockingResult = getInstance().lockMedicionCertificacion(nodoMedicionCertificacion.ElementoMedicionCertificacion, bUpdate);
                return lockingResult;
            }
            catch (PersistenceException e)
            {
                // The transaction is rolled back here only when the controller owns it; if the
                // caller manages it (IsUserHandledTransaction), rollback is left to the caller.
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.rollbackTransaction();
                }
                throw (new OrathorException(e.Message, e));
            }
            catch (OrathorException e)
            {
                // The rollback happens before the error code is checked, so even the
                // LockedByAnother outcome leaves a controller-owned transaction rolled back.
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.rollbackTransaction();
                }
                // ORA-00054 is Oracle's "resource busy" error for a lock request that would wait.
                // It becomes LockedByAnother and is returned below. Any other message is rethrown.
                if (!e.Message.Contains("ORA-00054"))
                {
                    throw (new OrathorException(e.Message, e));
                }
                lockingResult = LockingResult.LockedByAnother;
            }
            catch (Exception e)
            {
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.rollbackTransaction();
                }
                throw (new OrathorException(e.Message, e));
            }

            return lockingResult;
        }

		#endregion

        /// <summary>
        /// Reports the result instead of throwing: on success IsSuccess is true and Objects holds
        /// every node built for the certification; on failure the helper builds the result.
        /// </summary>
        public BusinessReadResult<NodoMedicionCertificacion> processReadNodosMedicionesCertificacion(string sObra, int iCodCert, DateTime fecha)
        {
            BusinessReadResult<NodoMedicionCertificacion> breMedicionesCertificacion;
            try
            {
                String sPresupuesto = string.Empty;
                BusinessContainer<Presupuesto> bcPresupuestos = getInstance().readPresupuestosByObra(sObra);
                // The first budget whose ObrTPreCos flag is set wins. If none is flagged,
                // sPresupuesto stays string.Empty and is passed on unchanged.
                foreach (Presupuesto pres in bcPresupuestos)
                {
                    if (pres.ObrTPreCos)
                    {
                        sPresupuesto = pres.TPreCod;
                        break;
                    }
                }

                BusinessContainer<NodoMedicionCertificacion> bcMedicionesCertificacion = readNodosMedicionesCertificacion(sObra, sPresupuesto, iCodCert, fecha);
                breMedicionesCertificacion = new BusinessReadResult<NodoMedicionCertificacion>();
                // Count is taken from the container before the objects are copied, so it matches
                // the number of nodes added below.
                breMedicionesCertificacion.Count = bcMedicionesCertificacion.Count;
                foreach (NodoMedicionCertificacion nodoMedicionCertificacion in bcMedicionesCertificacion)
                {
                    breMedicionesCertificacion.Objects.Add(nodoMedicionCertificacion);
                }
                breMedicionesCertificacion.IsSuccess = true;
            }
            catch (Exception e)
            {
                // Any exception from the lookups, casts or reads ends here. The translated
                // message, user code, connection string and exception go to the helper, so this
                // method does not throw from inside its try block.
                breMedicionesCertificacion = BusinessResultHelper<NodoMedicionCertificacion>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las certificaciones de proyecto no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return breMedicionesCertificacion;
        }

        /// <summary>
        /// Walks every node of the budget in the order readNodosPresupuesto returns them and keeps
        /// only chapter nodes and line items that have a measurement. Other node types have no case
        /// and are dropped.
        /// </summary>
        public BusinessContainer<NodoMedicionCertificacion> readNodosMedicionesCertificacion(string sObra, String sPresupuesto, int iCodCert, DateTime fecha)
        {
            BusinessContainer<NodoPresupuesto> bcNodosPresupuesto = getInstance().readNodosPresupuesto(sObra, sPresupuesto);

            BusinessContainer<NodoMedicionCertificacion> bcNodosMedicionCertificacion = new BusinessContainer<NodoMedicionCertificacion>();
            foreach (NodoPresupuesto nodoPresupuesto in bcNodosPresupuesto)
            {
                // A new empty measurement is made for each node; chapter nodes keep this empty
                // one, while line items replace it with the stored record.
                MedicionCertificacion mMedicionCertificacion = new MedicionCertificacion();
                decimal dTotalAOrigen = 0;
                decimal dTotalAOrigenProyecto = 0;
                decimal dTotalAOrigenAnterior = 0;
                decimal dTotalAOrigenActual = 0;
                switch (nodoPresupuesto.TipoNodo)
                {
                    case TipoNodoPres.capitulo:
                        string sCodigoCapitulo = ((Capitulo)nodoPresupuesto.Elemento).Codigo;
                        // Each of the four helpers reads the chapter's measurements again, and
                        // each of those reads one Descompuesto per measurement, so a chapter with
                        // 3 sub-chapters costs 12 measurement reads plus the per-row lookups.
                        BusinessContainer<Capitulo> bcSubCapitulos = getInstance().readSubCapitulosDeCapitulo(sObra, sPresupuesto, sCodigoCapitulo);
                        foreach (Capitulo cap in bcSubCapitulos)
                        {
                            dTotalAOrigen += getTotalCostoMedicionCertificacionByCapitulo(sObra, sPresupuesto, iCodCert, cap.Codigo);
                            dTotalAOrigenProyecto += getTotalCostoMedicionProyectoByCapitulo(sObra, sPresupuesto, iCodCert, cap.Codigo);
                            dTotalAOrigenAnterior += getTotalCostoMedicionCertificacionAnteriorByCapitulo(sObra, sPresupuesto, iCodCert, cap.Codigo);
                            dTotalAOrigenActual += getTotalCostoMedicionCertificacionActualByCapitulo(sObra, sPresupuesto, iCodCert, cap.Codigo);
                        }
                        NodoMedicionCertificacion nodoMedicionCapitulo = new NodoMedicionCertificacion(nodoPresupuesto, mMedicionCertificacion);
                        nodoMedicionCapitulo.Obra = sObra;
                        nodoMedicionCapitulo.Presupuesto = sPresupuesto;
                        nodoMedicionCapitulo.CodigoCertificacion = iCodCert;
                        nodoMedicionCapitulo.Fecha = fecha;
                        nodoMedicionCapitulo.TotalAOrigen = dTotalAOrigen;
                        // The percentage is certified cost over projected cost. For example, 1500
                        // against 4000 gives 37.5; when the projected total is 0 the division is
                        // skipped and MedidasPorcentaje keeps its default.
                        if (dTotalAOrigenProyecto != 0)
                        {
                            nodoMedicionCapitulo.MedidasPorcentaje = Math.Round(((dTotalAOrigen / dTotalAOrigenProyecto) * 100), 2);
                        }
                        nodoMedicionCapitulo.TotalAOrigenAnterior = dTotalAOrigenAnterior;
                        nodoMedicionCapitulo.TotalAOrigenActual = dTotalAOrigenActual;
                        // The node was just built from stored data, so it is marked unchanged and
                        // is not treated as a pending edit.
                        nodoMedicionCapitulo.setUnchanged();
                        bcNodosMedicionCertificacion.Add(nodoMedicionCapitulo);
                        break;

                    case TipoNodoPres.elementopres:
                        // A line item's parent must be a chapter node; a null Padre or a different
                        // element type throws, and the outer read method catches it.
                        string sCodigoCapituloDecomp = ((Capitulo)nodoPresupuesto.Padre.Elemento).Codigo;
                        string sCodigoDescomp = ((Descompuesto)nodoPresupuesto.Elemento).Codigo;
                        // The Contrato value of the Descompuesto becomes the iTi argument of
                        // readMedicionCertificacion.
                        int iTi = ((Descompuesto)nodoPresupuesto.Elemento).Contrato;

                        // A line item without a measurement for this certification is left out of
                        // the result, so the list can be shorter than the budget tree.
                        if (getInstance().existsMedicionCertificacion(sObra, sPresupuesto, iCodCert, sCodigoCapituloDecomp, sCodigoDescomp))
                        {
                            mMedicionCertificacion = getInstance().readMedicionCertificacion(sObra, sPresupuesto, sCodigoCapituloDecomp, sCodigoDescomp, iTi, iCodCert, fecha);
                            NodoMedicionCertificacion nodoMedicionCertificacion = new NodoMedicionCertificacion(nodoPresupuesto, mMedicionCertificacion);
                            nodoMedicionCertificacion.Obra = sObra;
                            nodoMedicionCertificacion.Presupuesto = sPresupuesto;
                            nodoMedicionCertificacion.CodigoCertificacion = iCodCert;
                            nodoMedicionCertificacion.Fecha = fecha;
                            // dTotalAOrigen is only summed in the chapter branch, so line-item
                            // nodes always get TotalAOrigen 0 here.
                            nodoMedicionCertificacion.TotalAOrigen = dTotalAOrigen;
                            nodoMedicionCertificacion.setUnchanged();
                            bcNodosMedicionCertificacion.Add(nodoMedicionCertificacion);
                        }
                        break;
                }
            }
            return bcNodosMedicionCertificacion;
        }

        /// <summary>
        /// Same budget choice and result handling as processReadNodosMedicionesCertificacion. The
        /// nodes, though, come from the filtered readNodosPresupuesto overload using tipoNodo,
        /// capitulo, descompuesto and tipoDescompuesto, and are then passed to the list-based
        /// overload below.
        /// </summary>
        public BusinessReadResult<NodoMedicionCertificacion> processReadNodosCertificaciones(string tipoNodo, string obra, int certificacion, DateTime fecha, string capitulo, string descompuesto, string tipoDescompuesto)
        {
            BusinessReadResult<NodoMedicionCertificacion> breMedicionesCertificacion;
            try
            {
                String sPresupuesto = string.Empty;
                BusinessContainer<Presupuesto> bcPresupuestos = getInstance().readPresupuestosByObra(obra);
                foreach (Presupuesto pres in bcPresupuestos)
                {
                    if (pres.ObrTPreCos)
                    {
                        sPresupuesto = pres.TPreCod;
                        break;
                    }
                }

                BusinessContainer<NodoPresupuesto> bcNodosMedicion = getInstance().readNodosPresupuesto(tipoNodo, obra, sPresupuesto, capitulo, descompuesto, tipoDescompuesto);
                BusinessContainer<NodoMedicionCertificacion> bcMedicionesCertificacion = readNodosMedicionesCertificacion(obra, sPresupuesto, certificacion, fecha, bcNodosMedicion);
                breMedicionesCertificacion = new BusinessReadResult<NodoMedicionCertificacion>();
                breMedicionesCertificacion.Count = bcMedicionesCertificacion.Count;
                foreach (NodoMedicionCertificacion nodoMedicionCertificacion in bcMedicionesCertificacion)
                {
                    breMedicionesCertificacion.Objects.Add(nodoMedicionCertificacion);
                }
                breMedicionesCertificacion.IsSuccess = true;
            }
            catch (Exception e)
            {
                breMedicionesCertificacion = BusinessResultHelper<NodoMedicionCertificacion>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las certificaciones de proyecto no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return breMedicionesCertificacion;
        }

        /// <summary>
        /// Reads budget nodes for this node's ElementoPresupuesto and reuses its Obra, Presupuesto,
        /// CodigoCertificacion and Fecha. Those properties must already be set, as the read methods
        /// set them.
        /// </summary>
        public BusinessContainer<NodoMedicionCertificacion> readNodosMedicionesCertificacion(NodoMedicionCertificacion nodoMedicionCertificacion)
        {
            BusinessContainer<NodoPresupuesto> bcNodosPresupuesto = getInstance().readNodosPresupuesto(nodoMedicionCertificacion.ElementoPresupuesto);
            return readNodosMedicionesCertificacion(nodoMedicionCertificacion.Obra, nodoMedicionCertificacion.Presupuesto, nodoMedicionCertificacion.CodigoCertificacion, nodoMedicionCertificacion.Fecha, bcNodosPresupuesto);
        }

        /// <summary>
        /// Applies the same per-node rules as the overload that reads the whole budget, but to a
        /// node list supplied by the caller. Any exception propagates to the caller unwrapped.
        /// </summary>
        public BusinessContainer<NodoMedicionCertificacion> readNodosMedicionesCertificacion(string obra, string presupuesto, int certificacion, DateTime fecha, BusinessContainer<NodoPresupuesto> nodosPresupuesto)
        {
            BusinessContainer<NodoMedicionCertificacion> bcNodosMedicionesCertificacion = new BusinessContainer<NodoMedicionCertificacion>();
            foreach (NodoPresupuesto nodoPresupuesto in nodosPresupuesto)
            {
                MedicionCertificacion mMedicionCertificacion = new MedicionCertificacion();

                decimal dTotalAOrigen = 0;
                decimal dTotalAOrigenProyecto = 0;
                decimal dTotalAOrigenAnterior = 0;
                decimal dTotalAOrigenActual = 0;

                string sCodigoCapitulo = string.Empty;
                // Declared outside the switch so both cases share one name scope. It stays null
                // for chapter nodes, which use nodoMedicionCapitulo.
                NodoMedicionCertificacion nodoMedicionCertificacion = null;

                switch (nodoPresupuesto.TipoNodo)
                {
                    case TipoNodoPres.capitulo:
                        sCodigoCapitulo = ((Capitulo)nodoPresupuesto.Elemento).Codigo;
                        BusinessContainer<Capitulo> bcSubCapitulos = getInstance().readSubCapitulosDeCapitulo(obra, presupuesto, sCodigoCapitulo);
                        foreach (Capitulo cap in bcSubCapitulos)
                        {
                            dTotalAOrigen += getTotalCostoMedicionCertificacionByCapitulo(obra, presupuesto, certificacion, cap.Codigo);
                            dTotalAOrigenProyecto += getTotalCostoMedicionProyectoByCapitulo(obra, presupuesto, certificacion, cap.Codigo);
                            dTotalAOrigenAnterior += getTotalCostoMedicionCertificacionAnteriorByCapitulo(obra, presupuesto, certificacion, cap.Codigo);
                            dTotalAOrigenActual += getTotalCostoMedicionCertificacionActualByCapitulo(obra, presupuesto, certificacion, cap.Codigo);
                        }
                        NodoMedicionCertificacion nodoMedicionCapitulo = new NodoMedicionCertificacion(nodoPresupuesto, mMedicionCertificacion);
                        nodoMedicionCapitulo.Obra = obra;
                        nodoMedicionCapitulo.Presupuesto = presupuesto;
                        nodoMedicionCapitulo.CodigoCertificacion = certificacion;
                        nodoMedicionCapitulo.Fecha = fecha;
                        nodoMedicionCapitulo.TotalAOrigen = dTotalAOrigen;
                        // Same guard as above: with no projected cost the percentage is left unset
                        // rather than dividing decimal by zero.
                        if (dTotalAOrigenProyecto != 0)
                        {
                            nodoMedicionCapitulo.MedidasPorcentaje = Math.Round(((dTotalAOrigen / dTotalAOrigenProyecto) * 100), 2);
                        }
                        nodoMedicionCapitulo.TotalAOrigenAnterior = dTotalAOrigenAnterior;
                        nodoMedicionCapitulo.TotalAOrigenActual = dTotalAOrigenActual;
                        nodoMedicionCapitulo.setUnchanged();
                        bcNodosMedicionesCertificacion.Add(nodoMedicionCapitulo);
                        break;

                    case TipoNodoPres.elementopres:
                        string sCapituloDescomp = ((Capitulo)nodoPresupuesto.Padre.Elemento).Codigo;
                        string sDescomp = ((Descompuesto)nodoPresupuesto.Elemento).Codigo;
                        int iTi = ((Descompuesto)nodoPresupuesto.Elemento).Contrato;
                        // As above, line items without a stored measurement for this certification
                        // are skipped and produce no node.
                        if (getInstance().existsMedicionCertificacion(obra, presupuesto, certificacion, sCapituloDescomp, sDescomp))
                        {
                            mMedicionCertificacion = getInstance().readMedicionCertificacion(obra, presupuesto, sCapituloDescomp, sDescomp, iTi, certificacion, fecha);
                            nodoMedicionCertificacion = new NodoMedicionCertificacion(nodoPresupuesto, mMedicionCertificacion);
                            nodoMedicionCertificacion.Obra = obra;
                            nodoMedicionCertificacion.Presupuesto = presupuesto;
                            nodoMedicionCertificacion.CodigoCertificacion = certificacion;
                            nodoMedicionCertificacion.Fecha = fecha;
                            nodoMedicionCertificacion.TotalAOrigen = dTotalAOrigen;
                            nodoMedicionCertificacion.setUnchanged();
                            bcNodosMedicionesCertificacion.Add(nodoMedicionCertificacion);
                        }
                        break;


                }
            }
            return bcNodosMedicionesCertificacion;
        }

        /// <summary>
        /// Sums PrecioVentaPartida times MedidasCertificadas over the chapter's measurements; for
        /// example, 40 units at 12.5 add 500. Measurements whose Descompuesto cannot be read (null)
        /// add nothing. An empty chapter returns 0.
        /// </summary>
        public decimal getTotalCostoMedicionCertificacionByCapitulo(string sObra, String sPresupuesto, int iCodCertificacion, string sCapitulo)
        {
            BusinessContainer<MedicionCertificacion> bcMedicionesCertificacion = getInstance().readMedicionesCertificacionByCapitulo(sObra, sPresupuesto, iCodCertificacion, sCapitulo);
            decimal dCoste = 0;
            Descompuesto dDescompuesto;
            foreach (MedicionCertificacion med in bcMedicionesCertificacion)
            {
                dDescompuesto = getInstance().readDescompuesto(sObra, sPresupuesto, med.Descompuesto);
                if (dDescompuesto != null)
                {
                    dCoste += (dDescompuesto.PrecioVentaPartida * med.MedidasCertificadas);
                }
            }
            return dCoste;
        }

        /// <summary>
        /// Same sum as above but with MedidasCertificadasAnterior, giving the cost certified before
        /// the current period.
        /// </summary>
        public decimal getTotalCostoMedicionCertificacionAnteriorByCapitulo(string sObra, String sPresupuesto, int iCodCertificacion, string sCapitulo)
        {
            BusinessContainer<MedicionCertificacion> bcMedicionesCertificacion = getInstance().readMedicionesCertificacionByCapitulo(sObra, sPresupuesto, iCodCertificacion, sCapitulo);
            decimal dCoste = 0;
            Descompuesto dDescompuesto;
            foreach (MedicionCertificacion med in bcMedicionesCertificacion)
            {
                dDescompuesto = getInstance().readDescompuesto(sObra, sPresupuesto, med.Descompuesto);
                if (dDescompuesto != null)
                {
                    dCoste += (dDescompuesto.PrecioVentaPartida * med.MedidasCertificadasAnterior);
                }
            }
            return dCoste;
        }

        /// <summary>
        /// Prices only the change in this period. For example, 40 certified minus 25 previously, at
        /// 12.5, adds 187.5. If the previous amount is larger, the item adds a negative amount.
        /// </summary>
        public decimal getTotalCostoMedicionCertificacionActualByCapitulo(string sObra, String sPresupuesto, int iCodCertificacion, string sCapitulo)
        {
            BusinessContainer<MedicionCertificacion> bcMedicionesCertificacion = getInstance().readMedicionesCertificacionByCapitulo(sObra, sPresupuesto, iCodCertificacion, sCapitulo);
            decimal dCoste = 0;
            Descompuesto dDescompuesto;
            foreach (MedicionCertificacion med in bcMedicionesCertificacion)
            {
                dDescompuesto = getInstance().readDescompuesto(sObra, sPresupuesto, med.Descompuesto);
                if (dDescompuesto != null)
                {
                    dCoste += (dDescompuesto.PrecioVentaPartida * (med.MedidasCertificadas - med.MedidasCertificadasAnterior));
                }
            }
            return dCoste;
        }

        /// <summary>
        /// Prices MedidasProyectadas instead. These rows are still read by certification code, so
        /// the projected total covers only measurements stored for that certification.
        /// </summary>
        public decimal getTotalCostoMedicionProyectoByCapitulo(string sObra, String sPresupuesto, int iCodCertificacion, string sCapitulo)
        {
            BusinessContainer<MedicionCertificacion> bcMedicionesCertificacion = getInstance().readMedicionesCertificacionByCapitulo(sObra, sPresupuesto, iCodCertificacion, sCapitulo);
            decimal dCoste = 0;
            Descompuesto dDescompuesto;
            foreach (MedicionCertificacion med in bcMedicionesCertificacion)
            {
                dDescompuesto = getInstance().readDescompuesto(sObra, sPresupuesto, med.Descompuesto);
                if (dDescompuesto != null)
                {
                    dCoste += (dDescompuesto.PrecioVentaPartida * med.MedidasProyectadas);
                }
            }
            return dCoste;
        }

        /// <summary>
        /// Covers every measurement of the certification, not one chapter, using the same
        /// price-times-certified rule and null skip as
        /// getTotalCostoMedicionCertificacionByCapitulo.
        /// </summary>
        public decimal getTotalCostoMedicion(string sObra, String sPresupuesto, int iCodCertificacion)
        {
            BusinessContainer<MedicionCertificacion> bcMedicionesCertificacion = getInstance().readMedicionesCertificacion(sObra, sPresupuesto, iCodCertificacion);
            decimal dCoste = 0;
            Descompuesto dDescompuesto;
            foreach (MedicionCertificacion med in bcMedicionesCertificacion)
            {
                dDescompuesto = getInstance().readDescompuesto(sObra, sPresupuesto, med.Descompuesto);
                if (dDescompuesto != null)
                {
                    dCoste += (dDescompuesto.PrecioVentaPartida * med.MedidasCertificadas);
                }
            }
            return dCoste;
        }
    }
}
