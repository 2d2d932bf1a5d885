/*
 * Builds and maintains production-measurement nodes for a works budget: each budget node of
 * chapter or decomposed-item type is paired with a MedicionProduccion and tagged with works,
 * budget and date. The three readers share one shape: they fetch budget nodes through
 * getInstance(), then for chapters add up production and project cost over the chapter's
 * subchapters and derive a percentage, and for decomposed items attach the stored measurement only
 * when one exists for that date. Cost totals come from the two methods at the end, which multiply
 * each measurement's quantity by its decomposed item's cost price. Updates and locks go through
 * the same instance, and lock failures roll back the connection's transaction unless the caller
 * manages it.
 */
namespace VelvoRia.Core.PresupuestosObra.Mediciones
{
    /// <summary>
    /// Relies on the base class for getInstance(), dataBaseAccess and commonAttributes; every read,
    /// update and lock of measurements here goes through getInstance(), while rollbacks use
    /// dataBaseAccess directly.
    /// </summary>
    internal class NodoMedicionProduccionController: VelvoRia.Core.Util.BaseController
    {
        public NodoMedicionProduccionController(VelvoRia.Persistence.Access.DataBaseAccess dataBaseAccess, VelvoRia.Core.Instances.CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        public NodoMedicionProduccion createNodoMedicionProduccion()
        {
            // Both constructor arguments are null, so the returned node has neither a budget node
            // nor a measurement attached; update and lock read ElementoPresupuesto and
            // ElementoMedicionProduccion, so those must be set before either is called.
            NodoMedicionProduccion nodoMedicionProduccion = new NodoMedicionProduccion(null, null);
            return nodoMedicionProduccion;
        }

        /// <summary>
        /// Delegates entirely to the node's own IsValid; a null argument throws here, and inside
        /// updateNodoMedicionProduccion that exception is wrapped as OrathorException.
        /// </summary>
        public bool isValidNodoMedicionProduccion(NodoMedicionProduccion nodoMedicionProduccion)
        {
            return nodoMedicionProduccion.IsValid();
        }

        public void updateNodoMedicionProduccion(NodoMedicionProduccion nodoMedicionProduccion)
        {
            try
            {
                // An invalid node is skipped: the method returns with no write, no state change
                // and no exception.
                if (isValidNodoMedicionProduccion(nodoMedicionProduccion))
                {
                    VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion medicionProduccion;

                    VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres tipoDelNodo = nodoMedicionProduccion.ElementoPresupuesto.TipoNodo;
                    // Only Descompuesto nodes are written; chapter nodes and any other node type
                    // fall through with nothing persisted, yet still reach the state change below.
                    switch (tipoDelNodo)
                    {
                        case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Descompuesto:
                            try
                            {
                                medicionProduccion = nodoMedicionProduccion.ElementoMedicionProduccion;
                                // The write is handed to updateMedicionProduccion on the instance,
                                // using the measurement object held by the node.
                                base.getInstance().updateMedicionProduccion(medicionProduccion);
                            }
                            catch (VelvoRia.Core.OrathorException orathorEx)
                            {
                                // An OrathorException leaves this inner block unchanged while any
                                // other exception is wrapped with its message; both are then
                                // wrapped once more by the outer catch, so callers get an
                                // OrathorException whose inner exception may itself be an
                                // OrathorException.
                                throw orathorEx;
                            }
                            catch (System.Exception genEx)
                            {
                                throw new VelvoRia.Core.OrathorException(genEx.Message, genEx);
                            }

                            break;
                    }
                    // Set after the switch, so every valid node that got here without an exception
                    // is marked Persistent, including those for which nothing was written.
                    nodoMedicionProduccion.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Persistent;
                }
            }
            catch (System.Exception ex)
            {
                // Catches everything, OrathorException included, and rewraps it with the same
                // message, keeping the original as the inner exception.
                throw new VelvoRia.Core.OrathorException(ex.Message, ex);
            }
        }

        public void writeNodoMedicionProduccion(NodoMedicionProduccion nodoMedicionProduccion)
        {
        }

        public void deleteNodoMedicionProduccion(NodoMedicionProduccion nodoMedicionProduccion)
        {
        }

        public bool existsNodoMedicionProduccion(NodoMedicionProduccion nodoMedicionProduccion)
        {
            bool exists = false;
            return exists;
        }

        /// <summary>
        /// Locks the node's measurement through the instance, passing bUpdate straight through.
        /// Returns the instance's result on success, Alreadylock when the failure message contains
        /// ORA-00054, and throws OrathorException for every other failure.
        /// </summary>
        public VelvoRia.Utils.Enums.LockingResult lockNodoMedicionProduccion(NodoMedicionProduccion nodoMedicionProduccion, bool bUpdate)
        {
            // Every path either overwrites this value or throws, so this initial Error is never
            // returned on its own; Error can only come back if the instance itself returns it.
            VelvoRia.Utils.Enums.LockingResult lockingResult = VelvoRia.Utils.Enums.LockingResult.Error;
            try
            {
                lockingResult = base.getInstance().lockMedicionProduccion(nodoMedicionProduccion.ElementoMedicionProduccion, bUpdate);
                return lockingResult;
            }
            catch (VelvoRia.Persistence.PersistenceException persEx)
            {
                // Each catch rolls back first, but only when IsUserHandledTransaction is false; a
                // transaction managed by the caller is left for the caller to roll back.
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new VelvoRia.Core.OrathorException(persEx.Message, persEx);
            }
            catch (VelvoRia.Core.OrathorException orathorEx)
            {
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.rollbackTransaction();
                }
                // A message containing ORA-00054 is treated as an existing lock: the exception is
                // swallowed and control falls through to return Alreadylock. Any other
                // OrathorException is wrapped and rethrown. The rollback above runs in both cases.
                if (!orathorEx.Message.Contains("ORA-00054"))
                {
                    throw new VelvoRia.Core.OrathorException(orathorEx.Message, orathorEx);
                }
                lockingResult = VelvoRia.Utils.Enums.LockingResult.Alreadylock;
            }
            catch (System.Exception genEx)
            {
                if (!commonAttributes.IsUserHandledTransaction)
                {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new VelvoRia.Core.OrathorException(genEx.Message, genEx);
            }
            return lockingResult;
        }

        /// <summary>
        /// Reads the top-level production nodes of a works by loading it with its budgets to find
        /// the budget code, then calling readNodosMedicionesProduccion. Does not throw: errors
        /// become a failed result carrying a translated message.
        /// </summary>
        public VelvoRia.Utils.BusinessReadResult<NodoMedicionProduccion> processReadNodosMedicionesProduccion(string projectId, System.DateTime date)
        {
            VelvoRia.Utils.BusinessReadResult<NodoMedicionProduccion> businessReadResult;

            try
            {
                VelvoRia.Core.PresupuestosObra.Obras.ObraBCtl obra = base.getInstance().readObraBCtlConPresupuestos(projectId);
                if (obra != null)
                {
                    // The budget is the works' PresupCod, so the caller supplies only the project
                    // id and the date.
                    VelvoRia.Core.BusinessContainer<NodoMedicionProduccion> businessContainerAll = this.readNodosMedicionesProduccion(projectId, obra.PresupCod, date);
                    businessReadResult = new VelvoRia.Utils.BusinessReadResult<NodoMedicionProduccion>();
                    // Here Count equals the number of objects copied, unlike the children reader,
                    // where Count is the number of budget nodes read.
                    businessReadResult.Count = businessContainerAll.Count;
                    foreach (NodoMedicionProduccion businessObject in businessContainerAll)
                    {
                        businessReadResult.Objects.Add(businessObject);
                    }
                    businessReadResult.IsSuccess = true;
                }
                else
                {
                    // An unknown project id is not treated as an error: it yields a successful
                    // result with no objects.
                    businessReadResult = new VelvoRia.Utils.BusinessReadResult<NodoMedicionProduccion>();
                    businessReadResult.IsSuccess = true;
                }
            }
            catch (System.Exception problem)
            {
                // Any exception, including one from readObraBCtlConPresupuestos or from inside the
                // reader, becomes a failed result built by BusinessResultHelper from the
                // translated message, user code, connection string and the exception.
                businessReadResult = VelvoRia.Utils.BusinessResultHelper<NodoMedicionProduccion>.GetBusinessReadResult(
                    commonAttributes.Translator.Translate("Los avances de proyecto no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, problem);
            }
            return businessReadResult;
        }

        /// <summary>
        /// Yields one node per chapter and one per decomposed item that has a stored measurement at
        /// fecha; other node types and unmeasured decomposed items are left out, so the result can
        /// be shorter than the budget node list. Exceptions reach the caller.
        /// </summary>
        public VelvoRia.Core.BusinessContainer<NodoMedicionProduccion> readNodosMedicionesProduccion(string sObra, string sPresupuesto, System.DateTime fecha)
        {
            // All budget nodes of the works and budget come from one call, and the output keeps
            // their order.
            VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.NodoPresupuesto> nodosPresupuesto = getInstance().readNodosPresupuesto(sObra, sPresupuesto);
            VelvoRia.Core.BusinessContainer<NodoMedicionProduccion> businessContainerNodosMedProd = new VelvoRia.Core.BusinessContainer<NodoMedicionProduccion>();

            MedicionProduccion medicionProducion;
            decimal dTotalCostoCapitulo;
            decimal dTotalCostoCapituloMedProyecto;
            string capituloCodigo;
            foreach (VelvoRia.Core.PresupuestosObra.Presupuestos.NodoPresupuesto nodoPresupuesto in nodosPresupuesto)
            {
                // Reset for each budget node so totals never carry over from the previous
                // iteration; a chapter keeps this empty MedicionProduccion as its measurement.
                medicionProducion = new MedicionProduccion();
                dTotalCostoCapitulo = new decimal(0);
                dTotalCostoCapituloMedProyecto = new decimal(0);
                switch (nodoPresupuesto.TipoNodo)
                {
                    case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Capitulo:
                        #region Capitulo
                        capituloCodigo = ((VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo)nodoPresupuesto.Elemento).Codigo;
                        // A chapter's costs are sums over the subchapters returned for it, each
                        // computed at fecha. Example: subchapters with production costs 100 and
                        // 150 and project costs 400 and 600 give CostoTotal 250 and a project
                        // total of 1000.
                        VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo> SubCaps = getInstance().readSubCapitulosDeCapitulo(sObra, sPresupuesto, capituloCodigo);
                        foreach (VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo capitulogeneral in SubCaps)
                        {
                            dTotalCostoCapitulo += getTotalCostoMedicionProduccionByCapitulo(sObra, sPresupuesto, fecha, capitulogeneral.Codigo);
                            dTotalCostoCapituloMedProyecto += getTotalCostoMedicionProyectoByCapitulo(sObra, sPresupuesto, fecha, capitulogeneral.Codigo);
                        }
                        NodoMedicionProduccion nodoMedicionProduccionCapitulo = new NodoMedicionProduccion(nodoPresupuesto, medicionProducion);
                        nodoMedicionProduccionCapitulo.Obra = sObra;
                        nodoMedicionProduccionCapitulo.Presupuesto = sPresupuesto;
                        nodoMedicionProduccionCapitulo.Fecha = fecha;
                        nodoMedicionProduccionCapitulo.CostoTotal = dTotalCostoCapitulo;
                        // The percentage is set only when the project total is nonzero, which
                        // avoids a division by zero; otherwise MedidasPorcentaje is left unset.
                        // With 250 and 1000 it is Round(25.0, 2) = 25.00.
                        if (dTotalCostoCapituloMedProyecto != 0)
                            nodoMedicionProduccionCapitulo.MedidasPorcentaje = System.Math.Round((dTotalCostoCapitulo / dTotalCostoCapituloMedProyecto) * 100, 2);
                        // Called after all property assignments, so the node leaves this method in
                        // the unchanged state even though its setters ran.
                        nodoMedicionProduccionCapitulo.setUnchanged();
                        businessContainerNodosMedProd.Add(nodoMedicionProduccionCapitulo);
                        break;
                        #endregion
                    case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Descompuesto:
                        #region Descompuesto
                        // Assumes the decomposed item's parent node holds a Capitulo; any other
                        // parent element makes the cast throw InvalidCastException, which here
                        // reaches the caller.
                        capituloCodigo = ((VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo)nodoPresupuesto.Padre.Elemento).Codigo;
                        string descompuestoCodigo = ((VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto)nodoPresupuesto.Elemento).Codigo;
                        int contratoDescompuesto = ((VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto)nodoPresupuesto.Elemento).Contrato;
                        // The existence check takes its keys as works, budget, date, chapter,
                        // contract, code, while the read takes works, budget, chapter, code,
                        // contract, date; both must keep addressing the same record.
                        if (getInstance().existsMedicionProduccion(sObra, sPresupuesto, fecha, capituloCodigo, contratoDescompuesto, descompuestoCodigo))
                        {
                            medicionProducion = getInstance().readMedicionProduccion(sObra, sPresupuesto, capituloCodigo, descompuestoCodigo, contratoDescompuesto, fecha);
                            NodoMedicionProduccion nodoMedicionProduccionD = new NodoMedicionProduccion(nodoPresupuesto, medicionProducion);
                            nodoMedicionProduccionD.Obra = sObra;
                            nodoMedicionProduccionD.Presupuesto = sPresupuesto;
                            nodoMedicionProduccionD.Fecha = fecha;
                            // dTotalCostoCapitulo is still the zero set at the top of the loop
                            // here, because only the chapter branch adds to it.
                            nodoMedicionProduccionD.CostoTotal = dTotalCostoCapitulo;
                            nodoMedicionProduccionD.setUnchanged();
                            businessContainerNodosMedProd.Add(nodoMedicionProduccionD);
                        }
                        break;
                        #endregion
                }
            }
            return businessContainerNodosMedProd;
        }

        /// <summary>
        /// Same node-building rules as readNodosMedicionesProduccion, but the budget nodes come
        /// from a filtered readNodosPresupuesto call (node type, chapter, decomposed item and its
        /// type) and the output is wrapped like processReadNodosMedicionesProduccion. Errors inside
        /// the loop, such as a failed cast, are caught and returned as a failed result.
        /// </summary>
        public VelvoRia.Utils.BusinessReadResult<NodoMedicionProduccion> processReadNodosMedicionesProduccionHijos(string tipoNodo, 
            string obra, string capitulo, string descompuesto, string tipoDescompuesto, System.DateTime ultimaMedicionProduccion)
        {
            VelvoRia.Utils.BusinessReadResult<NodoMedicionProduccion> businessReadResult;

            try
            {
                VelvoRia.Core.PresupuestosObra.Obras.ObraBCtl obra_ = base.getInstance().readObraBCtlConPresupuestos(obra);
                if (obra_ != null)
                {
                    // The budget code comes from the loaded works and the same code is passed to
                    // every subchapter, cost and measurement lookup below.
                    VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.NodoPresupuesto> nodosPresupuestoHijos = getInstance().readNodosPresupuesto(tipoNodo, obra, obra_.PresupCod, capitulo, descompuesto, tipoDescompuesto);
                    VelvoRia.Core.BusinessContainer<NodoMedicionProduccion> businessContainerNodosMedProd = new VelvoRia.Core.BusinessContainer<NodoMedicionProduccion>();

                    MedicionProduccion medicionProducion;
                    decimal dTotalCostoCapitulo;
                    decimal dTotalCostoCapituloMedProyecto;
                    string capituloCodigo;
                    NodoMedicionProduccion nodoMedicionProduccion;
                    foreach (VelvoRia.Core.PresupuestosObra.Presupuestos.NodoPresupuesto nodoPresupuesto in nodosPresupuestoHijos)
                    {
                        medicionProducion = new MedicionProduccion();
                        dTotalCostoCapitulo = new decimal(0);
                        dTotalCostoCapituloMedProyecto = new decimal(0);
                        // Unlike the top-level reader, capituloCodigo and the node variable are
                        // cleared each iteration, so a skipped node cannot reuse the previous
                        // iteration's values.
                        capituloCodigo = string.Empty;
                        nodoMedicionProduccion = null;
                        switch (nodoPresupuesto.TipoNodo)
                        {
                            case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Capitulo:
                                #region Capitulo
                                capituloCodigo = ((VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo)nodoPresupuesto.Elemento).Codigo;
                                VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo> SubCaps = getInstance().readSubCapitulosDeCapitulo(obra, obra_.PresupCod, capituloCodigo);
                                foreach (VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo capitulogeneral in SubCaps)
                                {
                                    dTotalCostoCapitulo += getTotalCostoMedicionProduccionByCapitulo(obra, obra_.PresupCod, ultimaMedicionProduccion, capitulogeneral.Codigo);
                                    dTotalCostoCapituloMedProyecto += getTotalCostoMedicionProyectoByCapitulo(obra, obra_.PresupCod, ultimaMedicionProduccion, capitulogeneral.Codigo);
                                }
                                nodoMedicionProduccion = new NodoMedicionProduccion(nodoPresupuesto, medicionProducion);
                                nodoMedicionProduccion.Obra = obra;
                                nodoMedicionProduccion.Presupuesto = obra_.PresupCod;
                                nodoMedicionProduccion.Fecha = ultimaMedicionProduccion;
                                nodoMedicionProduccion.CostoTotal = dTotalCostoCapitulo;
                                if (dTotalCostoCapituloMedProyecto != 0)
                                    nodoMedicionProduccion.MedidasPorcentaje = System.Math.Round((dTotalCostoCapitulo / dTotalCostoCapituloMedProyecto) * 100, 2);
                                nodoMedicionProduccion.setUnchanged();
                                businessContainerNodosMedProd.Add(nodoMedicionProduccion);
                                break;
                                #endregion
                            case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Descompuesto:
                                #region Descompuesto
                                // Same precondition that the parent element is a Capitulo, but
                                // here a failed cast is caught by the outer handler and returned
                                // as a failed result.
                                capituloCodigo = ((VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo)nodoPresupuesto.Padre.Elemento).Codigo;
                                string descompuestoCodigo = ((VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto)nodoPresupuesto.Elemento).Codigo;
                                int contratoDescompuesto = ((VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto)nodoPresupuesto.Elemento).Contrato;
                                if (getInstance().existsMedicionProduccion(obra, obra_.PresupCod, ultimaMedicionProduccion, capituloCodigo, contratoDescompuesto, descompuestoCodigo))
                                {
                                    medicionProducion = getInstance().readMedicionProduccion(obra, obra_.PresupCod, capituloCodigo, descompuestoCodigo, contratoDescompuesto, ultimaMedicionProduccion);
                                    nodoMedicionProduccion = new NodoMedicionProduccion(nodoPresupuesto, medicionProducion);
                                    nodoMedicionProduccion.Obra = obra;
                                    nodoMedicionProduccion.Presupuesto = obra_.PresupCod;
                                    nodoMedicionProduccion.Fecha = ultimaMedicionProduccion;
                                    nodoMedicionProduccion.CostoTotal = dTotalCostoCapitulo;
                                    nodoMedicionProduccion.setUnchanged();
                                    businessContainerNodosMedProd.Add(nodoMedicionProduccion);
                                }
                                break;
                                #endregion
                        }
                    }
                    businessReadResult = new VelvoRia.Utils.BusinessReadResult<NodoMedicionProduccion>();
                    // Count is the number of budget nodes read, not the number of objects
                    // returned: two decomposed children, only one of them measured, give Count 2
                    // and one object.
                    businessReadResult.Count = nodosPresupuestoHijos.Count;
                    foreach (NodoMedicionProduccion businessObject in businessContainerNodosMedProd)
                    {
                        businessReadResult.Objects.Add(businessObject);
                    }
                    businessReadResult.IsSuccess = true;
                }
                else
                {
                    businessReadResult = new VelvoRia.Utils.BusinessReadResult<NodoMedicionProduccion>();
                    businessReadResult.IsSuccess = true;
                }
            }
            catch (System.Exception problem)
            {
                // Uses the same translated message as the top-level reader, so the text alone does
                // not tell which of the two reads failed.
                businessReadResult = VelvoRia.Utils.BusinessResultHelper<NodoMedicionProduccion>.GetBusinessReadResult(
                    commonAttributes.Translator.Translate("Los avances de proyecto no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, problem);
            }
            return businessReadResult;
        }

        /// <summary>
        /// Leer los Nodos Mediciones de producción en base al Nodo que se pasa como Argumento.
        /// </summary>
        /// <param name="nodoMedicionProduccion">Instancia de Nodo Medición Producción</param>
        public VelvoRia.Core.BusinessContainer<NodoMedicionProduccion> readNodosMedicionesProduccion(NodoMedicionProduccion nodoMedicionProduccion)
        {
            // Unlike the other two readers, works, budget and date all come from the passed node,
            // and the budget nodes are those returned for its ElementoPresupuesto.
            VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.NodoPresupuesto> nodosPresupuesto = getInstance().readNodosPresupuesto(nodoMedicionProduccion.ElementoPresupuesto);
            VelvoRia.Core.BusinessContainer<NodoMedicionProduccion> businessContainerNodosMedProd = new VelvoRia.Core.BusinessContainer<NodoMedicionProduccion>();

            MedicionProduccion medicionProducion;
            decimal dTotalCostoCapitulo;
            decimal dTotalCostoCapituloMedProyecto;
            string capituloCodigo;
            NodoMedicionProduccion nodoMedicionProduccionFinal;
            foreach (VelvoRia.Core.PresupuestosObra.Presupuestos.NodoPresupuesto nodoPresupuesto in nodosPresupuesto)
            {
                medicionProducion = new MedicionProduccion();
                dTotalCostoCapitulo = new decimal(0);
                dTotalCostoCapituloMedProyecto = new decimal(0);
                capituloCodigo = string.Empty;
                nodoMedicionProduccionFinal = null;
                switch (nodoPresupuesto.TipoNodo)
                {
                    case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Capitulo:
                        #region Capitulo
                        capituloCodigo = ((VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo)nodoPresupuesto.Elemento).Codigo;
                        VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo> SubCaps = getInstance().readSubCapitulosDeCapitulo(nodoMedicionProduccion.Obra, nodoMedicionProduccion.Presupuesto, capituloCodigo);
                        foreach (VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo capitulogeneral in SubCaps)
                        {
                            // Each subchapter's costs use the passed node's date, so the children
                            // are costed at the same date as the node they were read from.
                            dTotalCostoCapitulo += getTotalCostoMedicionProduccionByCapitulo(nodoMedicionProduccion.Obra, nodoMedicionProduccion.Presupuesto, nodoMedicionProduccion.Fecha, capitulogeneral.Codigo);
                            dTotalCostoCapituloMedProyecto += getTotalCostoMedicionProyectoByCapitulo(nodoMedicionProduccion.Obra, nodoMedicionProduccion.Presupuesto, nodoMedicionProduccion.Fecha, capitulogeneral.Codigo);
                        }
                        nodoMedicionProduccionFinal = new NodoMedicionProduccion(nodoPresupuesto, medicionProducion);
                        nodoMedicionProduccionFinal.Obra = nodoMedicionProduccion.Obra;
                        nodoMedicionProduccionFinal.Presupuesto = nodoMedicionProduccion.Presupuesto;
                        nodoMedicionProduccionFinal.Fecha = nodoMedicionProduccion.Fecha;
                        nodoMedicionProduccionFinal.CostoTotal = dTotalCostoCapitulo;
                        if (dTotalCostoCapituloMedProyecto != 0)
                            nodoMedicionProduccionFinal.MedidasPorcentaje = System.Math.Round((dTotalCostoCapitulo / dTotalCostoCapituloMedProyecto) * 100, 2);
                        nodoMedicionProduccionFinal.setUnchanged();
                        businessContainerNodosMedProd.Add(nodoMedicionProduccionFinal);
                        break;
                        #endregion
                    case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Descompuesto:
                        #region Descompuesto
                        capituloCodigo = ((VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo)nodoPresupuesto.Padre.Elemento).Codigo;
                        string descompuestoCodigo = ((VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto)nodoPresupuesto.Elemento).Codigo;
                        int contratoDescompuesto = ((VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto)nodoPresupuesto.Elemento).Contrato;
                        if (getInstance().existsMedicionProduccion(nodoMedicionProduccion.Obra, nodoMedicionProduccion.Presupuesto, nodoMedicionProduccion.Fecha, capituloCodigo, contratoDescompuesto, descompuestoCodigo))
                        {
                            medicionProducion = getInstance().readMedicionProduccion(nodoMedicionProduccion.Obra, nodoMedicionProduccion.Presupuesto, capituloCodigo, descompuestoCodigo, contratoDescompuesto, nodoMedicionProduccion.Fecha);
                            nodoMedicionProduccionFinal = new NodoMedicionProduccion(nodoPresupuesto, medicionProducion);
                            nodoMedicionProduccionFinal.Obra = nodoMedicionProduccion.Obra;
                            nodoMedicionProduccionFinal.Presupuesto = nodoMedicionProduccion.Presupuesto;
                            nodoMedicionProduccionFinal.Fecha = nodoMedicionProduccion.Fecha;
                            nodoMedicionProduccionFinal.CostoTotal = dTotalCostoCapitulo;
                            nodoMedicionProduccionFinal.setUnchanged();
                            businessContainerNodosMedProd.Add(nodoMedicionProduccionFinal);
                        }
                        break;
                        #endregion
                }
            }
            return businessContainerNodosMedProd;
        }

        /// <summary>
        /// Devuelve el total acumulado de costo en todas las mediciones producción existentes, incluidas la que se pasa como argumento, para ese capítulo.
        /// </summary>
        /// <param name="sObra">Obra</param>
        /// <param name="sPresupuesto">Presupuesto</param>
        /// <param name="dtFecha">Fecha</param>
        /// <param name="sCapitulo">Código de Capítulo</param>
        /// <returns>Total coste acumulado de producción</returns>
        private decimal getTotalCostoMedicionProduccionByCapitulo(string sObra, string sPresupuesto, System.DateTime dtFecha, string sCapitulo)
        {
            // For each measurement returned for the chapter at dtFecha, adds the decomposed item's
            // PrecioCostoPartida times MedidasProducidas. Example: price 12.5 and 8 units produced
            // add 100. A measurement whose decomposed item is not found adds nothing, and an empty
            // list gives 0.
            VelvoRia.Core.BusinessContainer<MedicionProduccion> businessContainerMedProducion = getInstance().readMedicionesProduccionByCapitulo(sObra, sPresupuesto, dtFecha, sCapitulo);
            decimal dTotal = new decimal(0);
            VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto descompuesto;
            foreach (MedicionProduccion medProd in businessContainerMedProducion)
            {
                descompuesto = getInstance().readDescompuesto(sObra, sPresupuesto, medProd.Descompuesto);
                if (descompuesto != null)
                {
                    dTotal += descompuesto.PrecioCostoPartida * medProd.MedidasProducidas;
                }
            }
            return dTotal;
        }

        /// <summary>
        /// Devuelve el total acumulado de costo en las mediciones de proyecto existentes, incluidas la que se pasa como argumento, para ese capítulo.
        /// </summary>
        /// <param name="sObra">Obra</param>
        /// <param name="sPresupuesto">Presupuesto</param>
        /// <param name="dtFecha">Fecha</param>
        /// <param name="sCapitulo">Código de Capítulo</param>
        /// <returns>Total coste acumulado de proyecto</returns>
        public decimal getTotalCostoMedicionProyectoByCapitulo(string sObra, string sPresupuesto, System.DateTime dtFecha, string sCapitulo)
        {
            // Same loop as the production total over the same production measurements, but
            // multiplies by MedidasProyectadas: price 12.5 and 40 projected units add 500. This
            // total is the denominator of the chapter percentage.
            VelvoRia.Core.BusinessContainer<MedicionProduccion> businessContainerMedProducion = getInstance().readMedicionesProduccionByCapitulo(sObra, sPresupuesto, dtFecha, sCapitulo);
            decimal dTotal = new decimal(0);
            VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto descompuesto;
            foreach (MedicionProduccion medProd in businessContainerMedProducion)
            {
                descompuesto = getInstance().readDescompuesto(sObra, sPresupuesto, medProd.Descompuesto);
                if (descompuesto != null)
                {
                    dTotal += descompuesto.PrecioCostoPartida * medProd.MedidasProyectadas;
                }
            }
            return dTotal;
        }
    }
}
