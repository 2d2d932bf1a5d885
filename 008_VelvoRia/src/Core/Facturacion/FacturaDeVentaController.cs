/*
 * Reads, saves, deletes and row-locks sales invoices, which are stored as a header
 * (ImfraDataBase), lines (Imfra1DataBase), due dates (Imfra2DataBase) and VAT bases
 * (Imfa11DataBase). Each record type has a private objectDataBaseToObject/objectToObjectDataBase
 * pair that copies columns to and from its business object. Save and delete methods open a
 * transaction through getInstance(), write the header before its children, and change in-memory
 * PersistenceState only after commit; a failure rolls back and is rethrown as OrathorException.
 * Read methods add display labels through lookups on getInstance() and serve paginated lists,
 * report queries and six-month chart series. Each of the three invoice save paths ends by
 * rebuilding the VAT bases from the lines it kept.
 */
using VelvoRia.Core.Comunes;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Facturacion;
using VelvoRia.Persistence.PresupuestosObra.Mediciones;
using System;
using System.Collections.Generic;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Seguridad;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Terceros;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Persistence.Terceros;
using System.Collections;
using VelvoRia.Persistence.Gestiona;

namespace VelvoRia.Core.Facturacion
{
	/// <summary>
	/// The controller declares no fields of its own. Everything the methods share, such as
	/// dataBaseAccess and getInstance(), is reached through BaseController. Each call builds fresh
	/// record and container objects, so the methods keep no invoice state between calls. Only the
	/// caller's business objects are changed: their PersistenceState values, and the line and
	/// invoice numbers set on a save.
	/// </summary>
	internal class FacturaDeVentaController: BaseController
	{
		/// <summary>
		/// Both arguments are handed to BaseController and nothing else is done here, so the
		/// database access and the common attributes come from the base class.
		/// </summary>
		public FacturaDeVentaController(VelvoRia.Persistence.Access.DataBaseAccess dataBaseAccess, VelvoRia.Core.Instances.CommonAttributesContainer commonAtributes): base(dataBaseAccess, commonAtributes)
		{	
		}

        #region FacturaDeVenta

        /// <summary>
        /// Builds a header record that holds only the company and series keys, then returns what
        /// readMaxNum reports for that scope. No invoice number is set first. CantidadFacturas uses
        /// the same two keys but a different query, so the two results are not interchangeable.
        /// </summary>
        public int MaximoNumeroFactura(string codEmpresa, string serie) 
        {
            try
            {
                // A new record object is built on every call and used only to carry the key values
                // into the query, so concurrent calls share nothing here.
                ImfraDataBase imfraDataBase = new ImfraDataBase(dataBaseAccess);
                imfraDataBase.setEMIBCOD(codEmpresa);
                imfraDataBase.setSERFIM(serie);
                return imfraDataBase.readMaxNum();
            }
            catch (PersistenceException exception)
            {
                // A PersistenceException and any other exception both become an OrathorException
                // with the same message and the caught exception as the inner one. Methods of this
                // shape throughout the class follow the same pattern, so callers only need to
                // handle OrathorException.
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Uses the same company and series scope as MaximoNumeroFactura, but asks the record's
        /// CantidadFacturas query for the result. It does not read or touch the series counter that
        /// writeFacturaDeVentaBCtl raises.
        /// </summary>
        public int CantidadFacturas(string codEmpresa, string serie)
        {
            try
            {
                ImfraDataBase imfraDataBase = new ImfraDataBase(dataBaseAccess);
                imfraDataBase.setEMIBCOD(codEmpresa);
                imfraDataBase.setSERFIM(serie);
                return imfraDataBase.CantidadFacturas();
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Returns a blank invoice without touching the database. It gets no number or key until a
        /// caller fills it in, or until writeFacturaDeVentaBCtl takes the number from the series.
        /// </summary>
        public FacturaDeVenta createFacturaDeVenta() {
            return new FacturaDeVenta();
        }

        /// <summary>
        /// Checks for the header row by its full key: company, series and number.
        /// lockFacturaDeVenta calls it after a failed lock, to tell an invoice that no longer
        /// exists (DELETED) from one held elsewhere (BLOCKED).
        /// </summary>
        public bool existsFacturaDeVenta(string empresa, string serie, long numero) {
            try {
                ImfraDataBase imfraDataBase = new ImfraDataBase(dataBaseAccess);
	            imfraDataBase.setEMIBCOD(empresa);
	            imfraDataBase.setSERFIM(serie);
	            imfraDataBase.setNROFIM(numero);
	            return imfraDataBase.exists();
            } catch (PersistenceException exception) {
                throw new OrathorException(exception.Message, exception);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Loads one invoice with everything needed for editing: the header, the client and company
        /// objects, the lines with their VAT descriptions and legal currency, and the due dates.
        /// VAT bases are not loaded here; readBasesImponiblesByFactura reads them separately.
        /// </summary>
        public FacturaDeVenta readFacturaDeVenta(string empresa, string serie, long numero) {
            try {
                ImfraDataBase imfraDataBase = new ImfraDataBase(dataBaseAccess);
	            imfraDataBase.setEMIBCOD(empresa);
	            imfraDataBase.setSERFIM(serie);
	            imfraDataBase.setNROFIM(numero);

	            // A missing header returns null at once, and no child queries are made. Callers
	            // must check for null before using the result.
	            if (!imfraDataBase.read())
		            return null;

	            FacturaDeVenta facturaDeVenta = objectDataBaseToObject(imfraDataBase);
                // A Cliente of 0 is treated as no client, so ClienteFacVenta is left as the new
                // FacturaDeVenta had it instead of being looked up.
                if (facturaDeVenta.Cliente != 0)
                {
                    facturaDeVenta.ClienteFacVenta = getInstance().ReadClienteTercerosBCtl(facturaDeVenta.Cliente);
                }
                // An empty or null company code skips the company lookup, and in that case every
                // line below gets an empty legal currency.
                if (!string.IsNullOrEmpty(facturaDeVenta.Empresa))
                {
                    facturaDeVenta.EmpresaFacVenta = getInstance().readEmpresaBCtl(facturaDeVenta.Empresa);
                }

                // readFacturaDeVentaLineas maps each row and runs CompletarDatosLineaFactura on
                // it, so lines come back SAVED with DescTipoIva filled when their VAT type is
                // found.
                facturaDeVenta.Lineas = readFacturaDeVentaLineas(facturaDeVenta);
	            // Every line copies the company's legal currency. The value is read through a cast
	            // of EmpresaFacVenta to VelvoRia.Core.Comunes.Empresa, so the object returned by
	            // readEmpresaBCtl must be of that type. Without a company, the lines get
	            // string.Empty.
	            foreach (FacturaDeVentaLinea linea in facturaDeVenta.Lineas)
		            linea.MonedaLegal = (facturaDeVenta.EmpresaFacVenta != null) ? ((VelvoRia.Core.Comunes.Empresa)facturaDeVenta.EmpresaFacVenta).MonedaLegal : string.Empty;
	            
                // Due dates are read last and mapped without any display fields. All children are
                // now in the SAVED state, like the header.
                facturaDeVenta.Vencimientos = readFacturaDeVentaVencimientos(facturaDeVenta);
	            return facturaDeVenta;
            } catch (PersistenceException exception) {
                throw new OrathorException(exception.Message, exception);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }
        }

	    /// <summary>
	    /// Returns headers only; Lineas and Vencimientos are not read. readFacturasDeVentaManuales
	    /// calls the same filter overload and does load both. registros is passed on unchanged as
	    /// the rows argument of readByFilter.
	    /// </summary>
	    public BusinessContainer<FacturaDeVenta> readFacturasDeVenta(string codEmpresas, string series, long nroFactura, DateTime fechaDesde, DateTime fechaHasta, int registros) {
            try {
	            // Resolves to the six-argument getImfraDataBaseContainer overload, which calls
	            // readByFilter with the number, date range and row count.
	            ImfraDataBaseContainer imfraDataBaseContainer = getImfraDataBaseContainer(codEmpresas, series, nroFactura, fechaDesde, fechaHasta, registros);

	            BusinessContainer<FacturaDeVenta> facturasDeVenta = new BusinessContainer<FacturaDeVenta>();
	            IEnumerator iterator = imfraDataBaseContainer.GetEnumerator();
	            while (iterator.MoveNext()) {
                    ImfraDataBase imfraDataBase = (ImfraDataBase) iterator.Current;
		            FacturaDeVenta facturaDeVenta = new FacturaDeVenta();
		            facturaDeVenta = objectDataBaseToObject(imfraDataBase);
		            facturasDeVenta.Add(facturaDeVenta);
	            }

	            return facturasDeVenta;
            } catch (PersistenceException exception) {
                throw new OrathorException(exception.Message, exception);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }
        }

	    /// <summary>
	    /// Reads the headers in the number range nroFacturaDesde to nroFacturaHasta for the given
	    /// companies and series. It then keeps only those whose TipoFactura equals tipoFactura, so
	    /// rows of other types are read and then dropped in memory.
	    /// </summary>
	    public BusinessContainer<FacturaDeVenta> readFacturasDeVenta(string codEmpresas, string tipoFactura, string series, long nroFacturaDesde, long nroFacturaHasta) {
            try {
	            // The four-argument overload receives neither the type nor any dates; type
	            // filtering happens entirely in the loop below.
	            ImfraDataBaseContainer imfraDataBaseContainer = getImfraDataBaseContainer(codEmpresas, series, nroFacturaDesde, nroFacturaHasta);

	            BusinessContainer<FacturaDeVenta> facturasDeVenta = new BusinessContainer<FacturaDeVenta>();
	            IEnumerator iterator = imfraDataBaseContainer.GetEnumerator();
	            while (iterator.MoveNext()) {
                    ImfraDataBase imfraDataBase = (ImfraDataBase) iterator.Current;
		            FacturaDeVenta facturaDeVenta = new FacturaDeVenta();
		            facturaDeVenta = objectDataBaseToObject(imfraDataBase);
		            // The == test on strings is an exact, case-sensitive ordinal comparison. A
		            // TipoFactura that differs only by case or padding is excluded.
		            if (facturaDeVenta.TipoFactura == tipoFactura) {
			            facturasDeVenta.Add(facturaDeVenta);
		            }
	            }

	            return facturasDeVenta;
            } catch (PersistenceException exception) {
                throw new OrathorException(exception.Message, exception);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Runs IsValid on every line, every due date and the header, including children already
        /// marked TO_DELETE or DELETED. It returns true only if all of them pass. The loops never
        /// stop early, so each IsValid call is made even after an earlier failure. Example: valid
        /// lines, one failing due date and a valid header give false.
        /// </summary>
        public bool isValidFacturaDeVenta(FacturaDeVenta facturaDeVenta)
        {
            bool isValid = true;

            // An empty Lineas passes this loop, so an invoice with no lines is judged only by its
            // due dates and its header.
            foreach(FacturaDeVentaLinea linea in facturaDeVenta.Lineas)
            {
                if (!linea.IsValid())
                    isValid = false;
            }
            foreach (FacturaDeVentaVencimiento vencimiento in facturaDeVenta.Vencimientos)
            {
                if (!vencimiento.IsValid())
                    isValid = false;
            }

            // The header's own IsValid runs last. Whatever the children returned, a failing header
            // makes the result false.
            return facturaDeVenta.IsValid() ? isValid : false;
        }

        /// <summary>
        /// Saves an existing invoice in one transaction. The header is updated, each line is
        /// handled according to its PersistenceState, all due dates are replaced, and the VAT bases
        /// are recomputed. An invalid invoice throws before any transaction opens. On failure the
        /// transaction rolls back, and no in-memory state has been changed, because states are set
        /// only after commit.
        /// </summary>
        public void updateFacturaDeVenta(FacturaDeVenta facturaDeVenta)
	    {
            // Validation happens outside the transaction, so an invalid invoice costs no database
            // round trip.
            if (isValidFacturaDeVenta(facturaDeVenta))
		    {
			    try 
			    {
                    // Every write below, including those inside writeBasesImponibles, runs inside
                    // this one transaction, so they commit or roll back together.
                    getInstance().beginTransaction();

				    // The header record is built from the object itself rather than read first, so
				    // the object's Empresa, Serie and NroFactura decide which row update() writes.
				    ImfraDataBase imfraDataBase = objectToObjectDataBase(facturaDeVenta);
				    imfraDataBase.update();

				    foreach (FacturaDeVentaLinea linea in facturaDeVenta.Lineas)
				    {
				    	Imfra1DataBase imfra1DataBase = this.objectToObjectDataBase(linea);
			            
                        // A TO_DELETE line is deleted, an EDITED line is updated and a NEW line is
                        // written. SAVED and DELETED lines match no case and are skipped. Unlike
                        // writeFacturaDeVentaInternal, nothing is renumbered here, so a NEW line
                        // is written with whatever CodLinea and NroFactura it already carries.
                        switch (linea.PersistenceState)
                        {
                            case PersistenceStateEnum.TO_DELETE:
                                imfra1DataBase.delete();
				    	        break;
			            	case PersistenceStateEnum.EDITED:
				    	        imfra1DataBase.update();
				    	        break;
				            case PersistenceStateEnum.NEW:
				    	        imfra1DataBase.write();
				    	        break;
			            }
				    }

                    // Due dates are not compared one by one. Every stored row for the invoice key
                    // is deleted, then each due date not in DELETED or TO_DELETE is written again,
                    // so SAVED, EDITED and NEW ones all end up as fresh rows.
                    Imfra2DataBaseContainer imfra2DataBaseContainer = new Imfra2DataBaseContainer(dataBaseAccess);
                    imfra2DataBaseContainer.deleteVencimientosByFactura(facturaDeVenta.Empresa, facturaDeVenta.Serie, facturaDeVenta.NroFactura);
                    foreach (FacturaDeVentaVencimiento vencimiento in facturaDeVenta.Vencimientos)
                    {
                        // A TO_DELETE due date needs no delete of its own, because the bulk delete
                        // above has already removed it; it is simply not written back.
                        if (vencimiento.PersistenceState != PersistenceStateEnum.DELETED && vencimiento.PersistenceState != PersistenceStateEnum.TO_DELETE)
                        {
                            Imfra2DataBase imfra2DataBase = this.objectToObjectDataBase(vencimiento);
                            imfra2DataBase.write();
                        }
                    }
                    // Runs after the line loop and reads the same in-memory PersistenceState
                    // values, so the bases match exactly the lines that remain stored.
                    writeBasesImponibles(facturaDeVenta);

                    // Commit comes before any state change. If commit throws, the catch rolls back
                    // and no object has been marked SAVED.
                    getInstance().commitTransaction();
                    facturaDeVenta.PersistenceState = PersistenceStateEnum.SAVED;
                    // Lines and due dates in DELETED or TO_DELETE keep that state after the save;
                    // only the kept ones move to SAVED, matching what was written.
                    foreach (FacturaDeVentaLinea linea in facturaDeVenta.Lineas)
                    {
                        if (linea.PersistenceState != PersistenceStateEnum.DELETED && linea.PersistenceState != PersistenceStateEnum.TO_DELETE)
                        {
                            linea.PersistenceState = PersistenceStateEnum.SAVED;
                        }
                    }
                    foreach (FacturaDeVentaVencimiento vencimiento in facturaDeVenta.Vencimientos)
                    {
                        if (vencimiento.PersistenceState != PersistenceStateEnum.DELETED && vencimiento.PersistenceState != PersistenceStateEnum.TO_DELETE)
                        {
                            vencimiento.PersistenceState = PersistenceStateEnum.SAVED;
                        }
                    }
		        } 
			    catch (PersistenceException exception) 
			    {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
			    } 
			    catch (Exception exception) 
			    {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
			    }		    
		    }
		    else
		    {
			    // Reached only when isValidFacturaDeVenta returned false. No transaction was
			    // opened and nothing was written. The exception carries no message or inner
			    // exception.
			    throw new OrathorException();
            }
	    }

        /// <summary>
        /// Inserts a new invoice whose NroFactura the caller has already set, and keeps the series
        /// counter at or above that number in the same transaction. writeFacturaDeVentaBCtl is the
        /// variant that takes the number from the series instead. Invalid input throws
        /// OrathorException before any database work.
        /// </summary>
        public void writeFacturaDeVenta(FacturaDeVenta facturaDeVenta)
	    {
		    if (isValidFacturaDeVenta(facturaDeVenta))
		    {
			    try 
			    {
                    // Opened before the series is read, so the counter change and the invoice rows
                    // commit or roll back as one unit.
                    getInstance().beginTransaction();

                    // readSerie can return null here; that case only skips the counter step, as
                    // the check below shows.
                    Serie serie = getInstance().readSerie(facturaDeVenta.Empresa, facturaDeVenta.Serie);
					if (serie!=null)
                    {
						// Here the caller supplies NroFactura and the series counter is
						// raised to it when it is higher, never lowered. Writing invoice 57
						// therefore leaves the counter at 57 if it held less. When the series does
						// not exist the invoice is still written and no counter changes.
						if (facturaDeVenta.NroFactura > serie.CantFacturas)
							serie.CantFacturas = facturaDeVenta.NroFactura;
                        // The series is written back whenever it exists, even when the counter did
                        // not need to change.
                        getInstance().updateSerieInternal(serie);
                    }

                    // writeFacturaDeVentaInternal renumbers the lines and stamps NroFactura on the
                    // lines and due dates in memory. Those changes stay on the objects even if the
                    // transaction later rolls back.
                    this.writeFacturaDeVentaInternal(facturaDeVenta);

                    getInstance().commitTransaction();
                    // Same post-commit rule as in updateFacturaDeVenta: the header and the kept
                    // children become SAVED, while removed children keep their state.
                    facturaDeVenta.PersistenceState = PersistenceStateEnum.SAVED;
                    foreach (FacturaDeVentaLinea linea in facturaDeVenta.Lineas)
                    {
                        if (linea.PersistenceState != PersistenceStateEnum.DELETED && linea.PersistenceState != PersistenceStateEnum.TO_DELETE)
                        {
                            linea.PersistenceState = PersistenceStateEnum.SAVED;
                        }
                    }
                    foreach (FacturaDeVentaVencimiento vencimiento in facturaDeVenta.Vencimientos)
                    {
                        if (vencimiento.PersistenceState != PersistenceStateEnum.DELETED && vencimiento.PersistenceState != PersistenceStateEnum.TO_DELETE)
                        {
                            vencimiento.PersistenceState = PersistenceStateEnum.SAVED;
                        }
                    }
			    }
			    catch (PersistenceException exception) {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
			    }
			    catch (Exception exception) {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
			    }		    
		    }
		    else
		    {
			    throw new OrathorException();
		    }
	    }

        /// <summary>
        /// Writes the header, then the kept lines, then the kept due dates, then the VAT bases. It
        /// opens no transaction; both callers open one around it and commit afterwards. Children in
        /// DELETED or TO_DELETE are skipped entirely, so on a new invoice they never reach the
        /// database.
        /// </summary>
        private void writeFacturaDeVentaInternal(FacturaDeVenta facturaDeVenta)
	    {
            ImfraDataBase imfraDataBase = objectToObjectDataBase(facturaDeVenta);
		    imfraDataBase.write();

            // Kept lines are renumbered consecutively from 1. Example: lines in states NEW,
            // TO_DELETE, NEW get CodLinea 1, unchanged, 2. Due dates are not renumbered and keep
            // the CodLinea they already carry.
            int cantLinea = 1;
            foreach (FacturaDeVentaLinea linea in facturaDeVenta.Lineas)
			{
                // The skipped lines do not advance cantLinea, which is why the stored line numbers
                // have no gaps.
                if (linea.PersistenceState != PersistenceStateEnum.DELETED && linea.PersistenceState != PersistenceStateEnum.TO_DELETE)
                {
                    linea.CodLinea = cantLinea;
                    // Lines get the header's number here, which matters when
                    // writeFacturaDeVentaBCtl has only just assigned it. Empresa and Serie are not
                    // copied, so lines must already carry the header's values for those keys.
                    linea.NroFactura = facturaDeVenta.NroFactura;
                    Imfra1DataBase imfra1DataBase = this.objectToObjectDataBase(linea);
                    imfra1DataBase.write();
                    cantLinea++;
                }
			}

            // Due dates receive the same NroFactura stamp; their other key fields come from the
            // objects as they are.
            foreach (FacturaDeVentaVencimiento vencimiento in facturaDeVenta.Vencimientos)
            {
                if (vencimiento.PersistenceState != PersistenceStateEnum.DELETED && vencimiento.PersistenceState != PersistenceStateEnum.TO_DELETE)
                {
                    vencimiento.NroFactura = facturaDeVenta.NroFactura;
                    Imfra2DataBase imfra2DataBase = this.objectToObjectDataBase(vencimiento);
                    imfra2DataBase.write();
                }
            }
            // The bases are rebuilt from the same set of kept lines that was just written.
            writeBasesImponibles(facturaDeVenta);
	    }

        /// <summary>
        /// The invoice's VAT bases (IMFRA11, which the issued-invoice listing reads), written again on each save: one per VAT
        /// type of its lines, with their bases and the VAT at the type's percentage.
        /// </summary>
        private void writeBasesImponibles(FacturaDeVenta facturaDeVenta)
        {
            // The old bases for this invoice key are deleted first, so a VAT type that no longer
            // appears on any line disappears instead of keeping stale totals.
            new Imfa11DataBaseContainer(dataBaseAccess).deleteBasesImponiblesByFactura(facturaDeVenta.Empresa, facturaDeVenta.Serie, facturaDeVenta.NroFactura);
            // One entry per distinct TipoIva code among the kept lines. Dictionary<string,…>
            // compares keys with ordinal, case-sensitive equality.
            Dictionary<string, BaseImponible> bases = new Dictionary<string, BaseImponible>();
            foreach (FacturaDeVentaLinea linea in facturaDeVenta.Lineas)
            {
                if (linea.PersistenceState == PersistenceStateEnum.DELETED || linea.PersistenceState == PersistenceStateEnum.TO_DELETE)
                    continue;
                // The percentage is read once per VAT type, when its entry is created. If
                // readTipoIva returns null for a code, the .Porcentaje access throws and the save
                // that called this rolls back.
                if (!bases.ContainsKey(linea.TipoIva))
                    bases.Add(linea.TipoIva, new BaseImponible { Empresa = facturaDeVenta.Empresa, Serie = facturaDeVenta.Serie, NroFactura = facturaDeVenta.NroFactura,
                        TipoIva = linea.TipoIva, PorcIva = getInstance().readTipoIva(linea.TipoIva).Porcentaje });
                BaseImponible baseImponible = bases[linea.TipoIva];
                // Base and VAT accumulate line by line, and this method applies no rounding.
                // Example: two lines of one type at 21 with ImpBIMOrigen 100 and 50 give
                // ImpBaseImponible 150 and ImporteIva 21 + 10.5 = 31.5. Only the origin-currency
                // base is used; ImpBIMConvertida plays no part.
                baseImponible.ImpBaseImponible += linea.ImpBIMOrigen;
                baseImponible.ImporteIva += linea.ImpBIMOrigen * baseImponible.PorcIva / 100;
            }
            // Each base is written as a new row. Recargo and IGIC fields keep whatever values a
            // new BaseImponible starts with, since only the key, percentage and two totals are
            // set.
            foreach (BaseImponible baseImponible in bases.Values)
                objectToObjectDataBase(baseImponible).write();
        }

        /// <summary>
        /// Elimina la Factura de Venta, sus Lìneas y Vencimientos referentes
        /// </summary>
        /// <param name="facturaDeVenta"></param>
        public void deleteFacturaDeVenta(FacturaDeVenta facturaDeVenta)
        {
            // Children are removed first, due dates then lines, and the header last, all in one
            // transaction. No validation runs. Only Empresa, Serie and NroFactura are read from
            // the object, and VAT bases are not deleted by this method.
            try 
		    {
                getInstance().beginTransaction();
                // Despite the variable name, this is the due-date container, the same one
                // updateFacturaDeVenta uses for its bulk delete.
                Imfra2DataBaseContainer productosDataBaseContainer = new Imfra2DataBaseContainer(dataBaseAccess);
                productosDataBaseContainer.deleteVencimientosByFactura(facturaDeVenta.Empresa, facturaDeVenta.Serie, facturaDeVenta.NroFactura);
                Imfra1DataBaseContainer imfra1DataBaseContainer = new Imfra1DataBaseContainer(dataBaseAccess);
                imfra1DataBaseContainer.deleteLineasByFactura(facturaDeVenta.Empresa, facturaDeVenta.Serie, facturaDeVenta.NroFactura);
                ImfraDataBase imfraDataBase = new ImfraDataBase(dataBaseAccess);
			    imfraDataBase.setEMIBCOD(facturaDeVenta.Empresa);
			    imfraDataBase.setSERFIM(facturaDeVenta.Serie);
			    imfraDataBase.setNROFIM(facturaDeVenta.NroFactura);
			    // The header record is built with only its three key fields set, which is enough
			    // for delete here.
			    imfraDataBase.delete();
                getInstance().commitTransaction();
                // Only the header object becomes DELETED, and only after commit. Its lines and due
                // dates keep their in-memory states.
                facturaDeVenta.PersistenceState = PersistenceStateEnum.DELETED;
            }
		    catch (PersistenceException exception) {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
		    }
		    catch (Exception exception) {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
		    }
	    }

        /// <summary>
        /// Esta operación debe utilizarse unicamente antes de editar la Factura de Venta
        /// </summary>
        /// <param name="facturaDeVenta"></param>
        /// <param name="bUpdate"> true para bloquear exclusivo (utilizado antes de modificar), false no exclusivo (utilizado antes de borrar) </param>
        /// <returns></returns>
        public LockingResult lockFacturaDeVenta(FacturaDeVenta facturaDeVenta, bool bUpdate)
		{
			// ERROR is only the starting value. Every path that returns sets LOCKED, DELETED or
			// BLOCKED, and any other failure throws.
			LockingResult result = LockingResult.ERROR;

			try
			{
                // On the LOCKED path this method neither commits nor rolls back. Whatever Lock()
                // obtained inside the transaction stays held, and ending that transaction is left
                // to later calls on getInstance().
                getInstance().beginTransaction();
				
                // The lock record is built from the in-memory invoice, not read from the database,
                // so only its key fields need to be correct.
                ImfraDataBase imfraDataBase = objectToObjectDataBase(facturaDeVenta);
				if (!imfraDataBase.Lock())
				{
                    // After a failed Lock the transaction is rolled back first, so the existence
                    // check runs outside it. A missing row gives DELETED and a present row gives
                    // BLOCKED.
                    getInstance().rollbackTransaction();
			        if (!this.existsFacturaDeVenta(facturaDeVenta.Empresa, facturaDeVenta.Serie, facturaDeVenta.NroFactura))
                        result = LockingResult.DELETED;
			        else
				        result = LockingResult.BLOCKED;
                }
                else
				    result = LockingResult.LOCKED;				
			}
            catch (PersistenceException exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
            catch (OrathorException exception)
            {
                // An OrathorException, such as the one existsFacturaDeVenta raises when its query
                // fails, arrives here. If the message contains the text ORA-00054, the result
                // becomes BLOCKED and the method returns normally; any other message is rethrown,
                // wrapped once more.
                getInstance().rollbackTransaction();
                if (!exception.Message.Contains("ORA-00054"))
                    throw new OrathorException(exception.Message, exception);
                else
                    result = LockingResult.BLOCKED;
            }
            catch (Exception exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
			}			
			// Callers can get LOCKED, BLOCKED or DELETED as a value. PersistenceException and
			// other errors always arrive as an OrathorException instead.
			return result;
		}

        /// <summary>
        /// Copies every header column into a new FacturaDeVenta and marks it SAVED. The client and
        /// company objects, lines, due dates and display names are left for callers to load.
        /// </summary>
        private FacturaDeVenta objectDataBaseToObject(ImfraDataBase imfraDataBase)
        {
            FacturaDeVenta facturaDeVenta = new FacturaDeVenta();

            // The three key fields come first; the child-reading methods take them from the
            // returned object.
            facturaDeVenta.Empresa = imfraDataBase.getEMIBCOD();
            facturaDeVenta.Serie = imfraDataBase.getSERFIM();
            facturaDeVenta.NroFactura = imfraDataBase.getNROFIM();
            facturaDeVenta.CodDelegacion = imfraDataBase.getDELCFIM();
            facturaDeVenta.DirEntregaCliente = imfraDataBase.getCLIDEFIM();
            facturaDeVenta.Promocion = imfraDataBase.getPROMFIM();
            facturaDeVenta.Presupuesto = imfraDataBase.getPRESUFIM();
            facturaDeVenta.Partida = imfraDataBase.getPARFIM();
            facturaDeVenta.SubPartida = imfraDataBase.getSUBPFIM();
            facturaDeVenta.Fecha = imfraDataBase.getFECFIM();
			facturaDeVenta.Fecha = DateUtil.NullValueGenexus;
            // Fecha is assigned three times, and only this last assignment remains. It holds the
            // stored date with Kind set to Utc; SpecifyKind changes no ticks, so the clock value
            // read from the column is kept as is.
            facturaDeVenta.Fecha = DateTime.SpecifyKind(imfraDataBase.getFECFIM(), DateTimeKind.Utc);
            facturaDeVenta.Referencia = imfraDataBase.getREFFIM();
            facturaDeVenta.Cliente = imfraDataBase.getCLIFIM();
            // Contabilizado is true only for the exact value "S". Any other stored value,
            // including a lowercase "s", reads as false. objectToObjectDataBase writes back "S" or
            // "N".
            facturaDeVenta.Contabilizado = imfraDataBase.getESTFIM().Equals("S") ? true : false;
            facturaDeVenta.TipoFactura = imfraDataBase.getTIPFIM();
			facturaDeVenta.PorcRetFactura = imfraDataBase.getPRETFIM();
			facturaDeVenta.RetBIoAntesIva = imfraDataBase.getRETSFIM();
			facturaDeVenta.RetencionFP = imfraDataBase.getFPRETFIM();
			facturaDeVenta.CodRetencion = imfraDataBase.getRETECOD();
			facturaDeVenta.CodProvinciaRetencion = imfraDataBase.getRETEPROV();
			facturaDeVenta.PorcRetencion = imfraDataBase.getRETEPOR();
            facturaDeVenta.TipoIva = imfraDataBase.getTIPIVAFIM();            
            facturaDeVenta.FormaPago = imfraDataBase.getCFPFIM();
            facturaDeVenta.UltNroLinea = imfraDataBase.getULNLIN();
            facturaDeVenta.UltimoRecibo = imfraDataBase.getULRLIN();
            facturaDeVenta.MonedaOrigen = imfraDataBase.getMONFIM();
			facturaDeVenta.Descuento = imfraDataBase.getDTOFIM();
			facturaDeVenta.DescDirEntrega = imfraDataBase.getCLIDEDFIM();
			facturaDeVenta.Moneda2 = imfraDataBase.getMOFIM();
            facturaDeVenta.ImpSubvencion = imfraDataBase.getSUBVFIM();
            facturaDeVenta.ObraNivel1 = imfraDataBase.getIAD1FIM();
            facturaDeVenta.ObraNivel2 = imfraDataBase.getIAD2FIM();
            facturaDeVenta.ObraNivel3 = imfraDataBase.getIAD3FIM();
            facturaDeVenta.ObraNivel4 = imfraDataBase.getIAD4FIM();
            facturaDeVenta.NroReserva = imfraDataBase.getRESFIM();
            facturaDeVenta.EstadoReImpre = imfraDataBase.getESTADOFIM();
            facturaDeVenta.ImpTipoCambio = imfraDataBase.getTCAMBIO();
            facturaDeVenta.FechaTipoCambio = imfraDataBase.getTCAMBIOFECHA();
            facturaDeVenta.ImpTotalMOrigen = imfraDataBase.getIMPMORIGEN();
            facturaDeVenta.ImpTotalMConver = imfraDataBase.getIMPMCONVERTIDA();

            // SAVED marks the object as matching a stored row. updateFacturaDeVenta and the save
            // methods use PersistenceState to decide what to write.
            facturaDeVenta.PersistenceState = PersistenceStateEnum.SAVED;
            return facturaDeVenta;
        }

        /// <summary>
        /// The reverse of the mapping above, field by field, with Contabilizado turned into
        /// "S"/"N". It reads no state, so the same record serves update, write, Lock and the key
        /// checks.
        /// </summary>
        private ImfraDataBase objectToObjectDataBase(FacturaDeVenta facturaDeVenta)
        {
            ImfraDataBase imfraDataBase = new ImfraDataBase(dataBaseAccess);

            imfraDataBase.setEMIBCOD(facturaDeVenta.Empresa);
            imfraDataBase.setSERFIM(facturaDeVenta.Serie);
            imfraDataBase.setNROFIM(facturaDeVenta.NroFactura);
            imfraDataBase.setDELCFIM(facturaDeVenta.CodDelegacion);
            imfraDataBase.setCLIDEFIM(facturaDeVenta.DirEntregaCliente);
            imfraDataBase.setPROMFIM(facturaDeVenta.Promocion);
            imfraDataBase.setPRESUFIM(facturaDeVenta.Presupuesto);
            imfraDataBase.setPARFIM(facturaDeVenta.Partida);
            imfraDataBase.setSUBPFIM(facturaDeVenta.SubPartida);
            imfraDataBase.setFECFIM(facturaDeVenta.Fecha);
            imfraDataBase.setREFFIM(facturaDeVenta.Referencia);
            imfraDataBase.setCLIFIM(facturaDeVenta.Cliente);
            // This is the only header field translated on its way out; every other property is
            // passed to its setter unchanged.
            imfraDataBase.setESTFIM(facturaDeVenta.Contabilizado ? "S" : "N");
            imfraDataBase.setTIPFIM(facturaDeVenta.TipoFactura);
			imfraDataBase.setPRETFIM(facturaDeVenta.PorcRetFactura);
			imfraDataBase.setRETSFIM(facturaDeVenta.RetBIoAntesIva);
			imfraDataBase.setFPRETFIM(facturaDeVenta.RetencionFP);
			imfraDataBase.setRETECOD(facturaDeVenta.CodRetencion);
			imfraDataBase.setRETEPROV(facturaDeVenta.CodProvinciaRetencion);
			imfraDataBase.setRETEPOR(facturaDeVenta.PorcRetencion);
            imfraDataBase.setTIPIVAFIM(facturaDeVenta.TipoIva);			
            imfraDataBase.setCFPFIM(facturaDeVenta.FormaPago);
            imfraDataBase.setULNLIN(facturaDeVenta.UltNroLinea);
            imfraDataBase.setULRLIN(facturaDeVenta.UltimoRecibo);
            imfraDataBase.setMONFIM(facturaDeVenta.MonedaOrigen);
			imfraDataBase.setDTOFIM(facturaDeVenta.Descuento);
			imfraDataBase.setCLIDEDFIM(facturaDeVenta.DescDirEntrega);
			imfraDataBase.setMOFIM(facturaDeVenta.Moneda2);
            imfraDataBase.setSUBVFIM(facturaDeVenta.ImpSubvencion);
            imfraDataBase.setIAD1FIM(facturaDeVenta.ObraNivel1);
            imfraDataBase.setIAD2FIM(facturaDeVenta.ObraNivel2);
            imfraDataBase.setIAD3FIM(facturaDeVenta.ObraNivel3);
            imfraDataBase.setIAD4FIM(facturaDeVenta.ObraNivel4);
            imfraDataBase.setRESFIM(facturaDeVenta.NroReserva);
            imfraDataBase.setESTADOFIM(facturaDeVenta.EstadoReImpre);
            imfraDataBase.setTCAMBIO(facturaDeVenta.ImpTipoCambio);
            imfraDataBase.setTCAMBIOFECHA(facturaDeVenta.FechaTipoCambio);
            imfraDataBase.setIMPMORIGEN(facturaDeVenta.ImpTotalMOrigen);
            imfraDataBase.setIMPMCONVERTIDA(facturaDeVenta.ImpTotalMConver);

            return imfraDataBase;
        }

        /// <summary>
        /// The three overloads differ by arguments. This eleven-argument one calls
        /// readByFilterFacturasPagination with a client, a currency, page bounds and an active-user
        /// code. The six-argument one calls readByFilter with a number, a date range and a row
        /// count. The four-argument one calls readByFilter with a number range.
        /// </summary>
        private ImfraDataBaseContainer getImfraDataBaseContainer(string empresa, string cliente, string serie, 
            long numero, string moneda, DateTime fechaDesde, DateTime fechaHasta, int registros, int begin, int end, string usuActivo)
        {
            ImfraDataBaseContainer imfraDataBaseContainer = new ImfraDataBaseContainer(dataBaseAccess);
            imfraDataBaseContainer.readByFilterFacturasPagination(empresa, cliente, serie, numero, moneda, fechaDesde, fechaHasta, registros, begin, end, usuActivo);
            return imfraDataBaseContainer;
        }

        /// <summary>
        /// Shared by readFacturasDeVenta and readFacturasDeVentaManuales; rows is passed on
        /// unchanged.
        /// </summary>
        private ImfraDataBaseContainer getImfraDataBaseContainer(string empresas, string series, long nroFactura, DateTime fechaDesde, DateTime fechaHasta, int rows)
        {
            ImfraDataBaseContainer imfraDataBaseContainer = new ImfraDataBaseContainer(dataBaseAccess);
            imfraDataBaseContainer.readByFilter(empresas, series, nroFactura, fechaDesde, fechaHasta, rows);
            return imfraDataBaseContainer;
        }

        /// <summary>
        /// Used only by the range overload of readFacturasDeVenta, which then filters by type in
        /// memory.
        /// </summary>
        private ImfraDataBaseContainer getImfraDataBaseContainer(string empresas, string series, long nroFacturaDesde, long nroFacturaHasta)
        {
            ImfraDataBaseContainer imfraDataBaseContainer = new ImfraDataBaseContainer(dataBaseAccess);
            imfraDataBaseContainer.readByFilter(empresas, series, nroFacturaDesde, nroFacturaHasta);
            return imfraDataBaseContainer;
        }

        /// <summary>
        /// Devuelve el total de Facturas de Venta Globales, de acuerdo a los parámetros dados.
        /// </summary>
        /// <param name="codEmpresa"></param>
        /// <param name="serie"></param>
        /// <param name="numero"></param>
        /// <param name="cliente"></param>
        /// <param name="fechaDesde"></param>
        /// <param name="fechaHasta"></param>
        /// <param name="moneda"></param>
        /// <returns></returns>
        public int countFacturasVentaGlobales(string codEmpresa, string serie, long numero, string cliente, DateTime fechaDesde, DateTime fechaHasta, string moneda)
        {
            try
            {
                // The count comes straight from countByFilter on a fresh header record with no
                // keys set. Note the argument order: serie and numero come before cliente here,
                // unlike readFacturasVentaGlobalesPagination, so the two calls cannot share a
                // positional argument list.
                ImfraDataBase imfraDataBase = new ImfraDataBase(dataBaseAccess);
                return imfraDataBase.countByFilter(codEmpresa, serie, numero, cliente, fechaDesde, fechaHasta, moneda);
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Devuelve las Facturas de Venta con los filtros dados, en base a la paginación.
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="cliente"></param>
        /// <param name="serie"></param>
        /// <param name="numero"></param>
        /// <param name="moneda"></param>
        /// <param name="fechaDesde"></param>
        /// <param name="fechaHasta"></param>
        /// <param name="registros"></param>
        /// <returns></returns>
        public BusinessContainer<FacturaDeVenta> readFacturasVentaGlobalesPagination(string empresa, string cliente, string serie,
                    long numero, string moneda, DateTime fechaDesde, DateTime fechaHasta, int registros, int begin, int end)
        {
            try
            {
                // Passes string.Empty as the active-user code, where
                // readCabezalFacturaVentaPagination passes the caller's code once it has been
                // checked.
                ImfraDataBaseContainer imfraDataBaseContainer = getImfraDataBaseContainer(empresa, cliente, serie, numero, moneda, fechaDesde, fechaHasta, registros, begin, end, string.Empty);

                BusinessContainer<FacturaDeVenta> facturasDeVenta = new BusinessContainer<FacturaDeVenta>();
                IEnumerator iterator = imfraDataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    ImfraDataBase imfraDataBase = (ImfraDataBase)iterator.Current;
                    FacturaDeVenta facturaDeVenta = new FacturaDeVenta();
                    facturaDeVenta = objectDataBaseToObject(imfraDataBase);
                    // Each invoice costs two more queries, one for lines and one for due dates.
                    // Display names and ExisteVencimientoPago are not filled here.
                    facturaDeVenta.Lineas = readFacturaDeVentaLineas(facturaDeVenta);
                    facturaDeVenta.Vencimientos = readFacturaDeVentaVencimientos(facturaDeVenta);
                    facturasDeVenta.Add(facturaDeVenta);
                }
                return facturasDeVenta;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Devuelve la cabecera de las Facturas de Venta con los filtros dados, en base a la paginación, teniendo en cuenta permisos del usuario.
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="cliente"></param>
        /// <param name="serie"></param>
        /// <param name="numero"></param>
        /// <param name="moneda"></param>
        /// <param name="fechaDesde"></param>
        /// <param name="fechaHasta"></param>
        /// <param name="registros"></param>
        /// <returns></returns>
        public BusinessContainer<FacturaDeVenta> readCabezalFacturaVentaPagination(string empresas, string cliente, string serie,
                    long numero, string moneda, DateTime fechaDesde, DateTime fechaHasta, int registros, int begin, int end, string codUsuActivo)
        {
            try
            {
                // Looks the user up with readByFilter(codUsuActivo, string.Empty) to decide which
                // code to pass on to the paginated query.
                UserSg1DataBaseContainer userSg1DataBaseContainer = new UserSg1DataBaseContainer(dataBaseAccess);
                userSg1DataBaseContainer.readByFilter(codUsuActivo, string.Empty);
                // If no matching user row exists, string.Empty is passed on, the same value
                // readFacturasVentaGlobalesPagination always uses.
                if(userSg1DataBaseContainer.Count <= 0)
                    codUsuActivo = string.Empty;

                // The code that reaches the paginated query is either the caller's code, confirmed
                // by the lookup above, or string.Empty.
                ImfraDataBaseContainer imfraDataBaseContainer = getImfraDataBaseContainer(empresas, cliente, serie, numero, moneda, fechaDesde, fechaHasta, registros, begin, end, codUsuActivo);

                BusinessContainer<FacturaDeVenta> facturasDeVenta = new BusinessContainer<FacturaDeVenta>();
                IEnumerator iterator = imfraDataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    ImfraDataBase imfraDataBase = (ImfraDataBase)iterator.Current;
                    FacturaDeVenta facturaDeVenta = new FacturaDeVenta();
                    facturaDeVenta = objectDataBaseToObject(imfraDataBase);
                    // Headers get display labels, MonedaLegal and ExisteVencimientoPago from
                    // CompletarDatosFactura. Lines and due dates are not loaded.
                    CompletarDatosFactura(facturaDeVenta);
                    facturasDeVenta.Add(facturaDeVenta);
                }
                return facturasDeVenta;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Devuelve las Facturas de Venta manuales de acuerdo a los parámetros especificados, para el Informe.
        /// </summary>
        /// <param name="codEmpresas"></param>
        /// <param name="codSeries"></param>
        /// <param name="nroFactura"></param>
        /// <param name="fechaDesde"></param>
        /// <param name="fechaHasta"></param>
        /// <param name="registros"></param>
        /// <returns></returns>
        public BusinessContainer<FacturaDeVenta> readFacturasDeVentaManuales(string codEmpresas, string codSeries, long nroFactura, DateTime fechaDesde, DateTime fechaHasta, int registros)
        {
            try
            {
                // Uses the same filter overload as the first readFacturasDeVenta, with the same
                // arguments in the same order.
                ImfraDataBaseContainer imfraDataBaseContainer = getImfraDataBaseContainer(codEmpresas, codSeries, nroFactura, fechaDesde, fechaHasta, registros);

                BusinessContainer<FacturaDeVenta> facturasDeVenta = new BusinessContainer<FacturaDeVenta>();
                IEnumerator iterator = imfraDataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    ImfraDataBase imfraDataBase = (ImfraDataBase)iterator.Current;
                    FacturaDeVenta facturaDeVenta = new FacturaDeVenta();
                    facturaDeVenta = objectDataBaseToObject(imfraDataBase);
                    // The only difference from readFacturasDeVenta is here: every invoice also
                    // gets its lines, with DescTipoIva, and its due dates.
                    facturaDeVenta.Lineas = readFacturaDeVentaLineas(facturaDeVenta);
                    facturaDeVenta.Vencimientos = readFacturaDeVentaVencimientos(facturaDeVenta);
                    facturasDeVenta.Add(facturaDeVenta);
                }
                return facturasDeVenta;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Carga los campos Importe TC, Fecha TC a la factura, a partir de la divisa origen à LEGAL y su respectiva fecha
        /// En el caso de no existir el tipo de cambio en la fecha dada, carga la de la máxima fecha en que se actualizó.
        /// </summary>
        /// <param name="factura"></param>
        /// <returns></returns>
        public bool ObtenerImporteTipoCambioFactura(FacturaDeVenta factura)
        {
            // Returns true when ImpTipoCambio, FechaTipoCambio and ImpTotalMConver have been set.
            // It returns false, after adding an external error keyed "ImpTipoCambio", when the
            // origin currency is blank or no rate is found. Those cases raise no exception, so
            // callers must check the result. MonedaLegal must not be null, since Equals is called
            // on it.
            bool bResult = true;
            DateTime fechaDesde = new DateTime(1, 1, 1);
            DateTime fechaHasta = new DateTime(1, 1, 1);

            try
            {
                // A blank or whitespace-only origin currency counts as missing. A null one throws
                // on Trim, and the catch rethrows that as OrathorException.
                if (!factura.MonedaOrigen.Trim().Equals(string.Empty))   //Si hay moneda origen 
                {
                    // Same currency: the rate is 1, the rate date is the invoice date, the
                    // converted total equals the origin total, and no lookup is made. The
                    // comparison is exact and case-sensitive.
                    if (factura.MonedaLegal.Equals(factura.MonedaOrigen))
                    {
                        factura.ImpTipoCambio = 1;
                        factura.FechaTipoCambio = factura.Fecha;
                        factura.ImpTotalMConver = factura.ImpTotalMOrigen;
                        bResult = true;
                    }
                    else
                    {
                        // Asks for the rate from the origin currency to the legal currency at the
                        // invoice date. An empty Error string on the result means success.
                        TipoCambio tipoCambio = getInstance().getTipoDeCambio(factura.MonedaOrigen, factura.MonedaLegal, factura.Fecha);
                        // Error must not be null here, since Equals is called on it.
                        if (tipoCambio.Error.Equals(string.Empty))
                        {
                            factura.FechaTipoCambio = tipoCambio.FechaCotizacion; //Carga fecha del TC
                            factura.ImpTipoCambio = tipoCambio.Valor; //Carga TC
                            // The converted total is the origin total times the rate, rounded to 2
                            // decimals with Math.Round's default midpoint-to-even rule. Example:
                            // 1000 at 1.0825 gives 1082.5; an exact 10.125 would round to 10.12.
                            factura.ImpTotalMConver = Math.Round(factura.ImpTotalMOrigen * factura.ImpTipoCambio, 2); //Calcula importe en divisa convertida
                            bResult = true;
                        }
                        else
                        {
                            // The rate error text is added after the fixed message, and the three
                            // exchange fields are left unchanged.
                            factura.AddExternalError("ImpTipoCambio", "No se pudo obtener el tipo de cambio. " + tipoCambio.Error);
                            bResult = false;
                        }
                    }
                }
                else
                {
                    // Reached only when the origin currency is blank. No lookup runs and the
                    // exchange fields keep their previous values.
                    factura.AddExternalError("ImpTipoCambio", "No se ingresó moneda origen");
                    bResult = false;
                }
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            return bResult;
        }

        /// <summary>
        /// Devuelve el total de facturas de venta, con el filtro dado.
        /// </summary>
        /// <param name="cliente"></param>
        /// <param name="moneda"></param>
        /// <param name="serie"></param>
        /// <param name="fechaDesde"></param>
        /// <param name="fechaHasta"></param>
        /// <returns></returns>
        public int countInfFacturasDeVenta(string empresa, string cliente, string moneda, string serie, string codUsuario, DateTime fechaDesde, DateTime fechaHasta)
        {
            // Counts by running the whole readInfFacturasDeVenta with begin and end both -1 and
            // taking Count. Every lookup, line read and CompletarDatosFactura call that the report
            // makes is therefore also made for the count.
            BusinessContainer<FacturaDeVenta> facturasDeVenta = new BusinessContainer<FacturaDeVenta>();
            // The new container built on the line above is replaced by this result at once.
            facturasDeVenta = readInfFacturasDeVenta(empresa, cliente, moneda, serie, codUsuario, fechaDesde, fechaHasta, -1, -1);
            return facturasDeVenta.Count;
        }

        /// <summary>
        /// Devuelve las facturas de venta, a partir del filtro dado.
        /// </summary>
        /// <param name="cliente"></param>
        /// <param name="moneda"></param>
        /// <param name="serie"></param>
        /// <param name="fechaDesde"></param>
        /// <param name="fechaHasta"></param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public BusinessContainer<FacturaDeVenta> readInfFacturasDeVenta(string empresa, string cliente, string moneda,
                                          string serie, string codUsuario, DateTime fechaDesde, DateTime fechaHasta, int begin, int end)
        {
            try
            {
                // Builds comma-separated lists of single-quoted codes, such as 'E1', 'E2', for
                // companies, clients and currencies, and passes them to
                // readByFilterInformeFacturas. It then filters again in memory by the user's
                // works. Any filter that matches nothing sets bDatosValidos to false, and an empty
                // container comes back without querying invoices.
                EmpresasDataBaseContainer empresaDataBaseContainer = new EmpresasDataBaseContainer(dataBaseAccess);
                TeCliDataBaseContainer teCliDataBaseContainer = new TeCliDataBaseContainer(dataBaseAccess);
                GMonedasDataBaseContainer monedaDataBaseContainer = new GMonedasDataBaseContainer(dataBaseAccess);
                bool bDatosValidos = true;


                //Traigo las empresas segun que tiene en sus usuario que no sean nulos
                // Si tiene una empresa trae esa esta tiene que estar dentro de las empresas del usuario.
                // Si no selecciona empresa trae la empresas que tienen este usuario. 
                UserSg1DataBaseContainer dataBaseContainer = new UserSg1DataBaseContainer(dataBaseAccess);
                // Reads the companies assigned to the user. The list can be empty, and the company
                // filter below behaves differently in that case.
                dataBaseContainer.readByDesc(codUsuario, string.Empty, 0);
                List<string> empresas = new List<string>();
                foreach (UserSg1DataBase user in dataBaseContainer)
                {
                    empresas.Add(user.getUSEMPCOD());
                }

                string codEmpresaInforme = string.Empty;
                // A given company filter is resolved through readByFilter(empresa, empresa), which
                // can match several companies. Every match is checked against the user's list.
                if (!empresa.Equals(string.Empty))
                {
                    empresaDataBaseContainer.readByFilter(empresa, empresa);
                    if (empresaDataBaseContainer.Count > 0)
                    {
                        foreach (EmpresasDataBase dEmpresa in empresaDataBaseContainer)
                        {   // Si la empresa tiene al usuario cargado solo agrego esa      
                            // When the user has company assignments, only matches among them are
                            // kept. If none of the matches belong to the user, bDatosValidos
                            // becomes false and nothing is returned. When the user has no
                            // assignments, every match is kept.
                            if (empresas.Count > 0)
                            {
                                // List.Contains compares codes exactly, so a match must be equal
                                // in case and padding to the code stored for the user.
                                if (empresas.Contains(dEmpresa.getEMIBCOD()))
                                {
                                    if (codEmpresaInforme.Equals(string.Empty))
                                        codEmpresaInforme = "'" + dEmpresa.getEMIBCOD() + "'";
                                    else
                                        codEmpresaInforme = codEmpresaInforme + ", '" + dEmpresa.getEMIBCOD() + "'";
                                }
                            }
                            // Si la empresa no tiene al usuario cargado agrego todas.
                            else
                            {
                                if (codEmpresaInforme.Equals(string.Empty))
                                    codEmpresaInforme = "'" + dEmpresa.getEMIBCOD() + "'";
                                else
                                    codEmpresaInforme = codEmpresaInforme + ", '" + dEmpresa.getEMIBCOD() + "'";
                            }
                        }
                        // Companies were found but none of them belong to the user, so the report
                        // comes back empty.
                        if (codEmpresaInforme.Equals(string.Empty))
                            bDatosValidos = false;
                    }
                    else
                        bDatosValidos = false;
                }
                else
                {
                    // With no company filter, the list is exactly the user's companies. If the
                    // user has none, the list stays an empty string, and that empty string still
                    // goes to readByFilterInformeFacturas with bDatosValidos true. Example:
                    // companies E1, E2 give 'E1', 'E2'.
                    foreach (string cod in empresas)
                    {
                        if (codEmpresaInforme.Equals(string.Empty))
                            codEmpresaInforme = "'" + cod + "'";
                        else
                            codEmpresaInforme = codEmpresaInforme + ", '" + cod + "'";
                    }
                }


                //Traigo las obras segun que tiene en sus usuario que no sean nulos
                UserSg4DataBaseContainer userSg4DataBaseContainer = new UserSg4DataBaseContainer(dataBaseAccess);
                // Reads the works assigned to the user. When the list has any entries, an invoice
                // is kept only if one of its lines has an Obra in the list.
                userSg4DataBaseContainer.readByDesc(codUsuario, string.Empty, 0);
                List<string> obras = new List<string>();
                foreach (UserSg4DataBase userSg4DataBase in userSg4DataBaseContainer)
                {
                    obras.Add(userSg4DataBase.getUsObraCod());
                }

                // Si tiene un cliente trae segun el filtro.
                string codClienteInforme = string.Empty;
                // An empty client filter adds no client codes. A non-empty one is resolved through
                // readByFilter(cliente, cliente), which can match several clients.
                if (!cliente.Equals(string.Empty))
                {
                    teCliDataBaseContainer.readByFilter(cliente, cliente);
                    if (teCliDataBaseContainer.Count > 0)
                    {
                        foreach (TeCliDataBase teCliDataBase in teCliDataBaseContainer)
                        {
                            // Client codes come from getcltCod().ToString(), so the list holds
                            // quoted text even when the codes are numeric.
                            if (codClienteInforme.Equals(string.Empty))
                                codClienteInforme = "'" + teCliDataBase.getcltCod().ToString() + "'";
                            else
                                codClienteInforme = codClienteInforme + ", '" + teCliDataBase.getcltCod().ToString() + "'";
                        }
                    }
                    else
                        bDatosValidos = false;
                }

                // Si tiene una moneda trae segun el filtro.
                string codMonedaInforme = string.Empty;
                // The currency filter follows the same rule: an empty filter adds nothing, and a
                // non-empty filter that matches no currency empties the report.
                if (!moneda.Equals(string.Empty))
                {
                    monedaDataBaseContainer.readByFilter(moneda, moneda);
                    if (monedaDataBaseContainer.Count > 0)
                    {
                        foreach (GMonedasDataBase monedaDataBase in monedaDataBaseContainer)
                        {
                            if (codMonedaInforme.Equals(string.Empty))
                                codMonedaInforme = "'" + monedaDataBase.getMonCod() + "'";
                            else
                                codMonedaInforme = codMonedaInforme + ", '" + monedaDataBase.getMonCod() + "'";
                        }
                    }
                    else
                        bDatosValidos = false;
                }

                // Built before the validity check, so both branches return a container and never
                // null.
                BusinessContainer<FacturaDeVenta> facturasDeVenta = new BusinessContainer<FacturaDeVenta>();
                //Si no hay valores inválidos traigo los datos.
                if (bDatosValidos)
                {
                    ImfraDataBaseContainer imfraDataBaseContainer = new ImfraDataBaseContainer(dataBaseAccess);
                    // serie, the two dates and the page bounds go straight to the query; only
                    // companies, clients and currencies were expanded above.
                    imfraDataBaseContainer.readByFilterInformeFacturas(codEmpresaInforme, codClienteInforme, codMonedaInforme, serie, fechaDesde, fechaHasta, begin, end);

                    IEnumerator iterator = imfraDataBaseContainer.GetEnumerator();
                    while (iterator.MoveNext())
                    {
                        ImfraDataBase imfraDataBase = (ImfraDataBase)iterator.Current;
                        FacturaDeVenta facturaDeVenta = new FacturaDeVenta();
                        facturaDeVenta = objectDataBaseToObject(imfraDataBase);

                        // Lines are read only when a works filter applies. The first matching line
                        // is enough, and break adds the invoice once. Invoices with no matching
                        // line are dropped. Kept invoices in this branch still carry their Lineas,
                        // while the other branch returns them without lines.
                        if (obras.Count > 0)
                        {
                            facturaDeVenta.Lineas = readFacturaDeVentaLineas(facturaDeVenta);

                            foreach (FacturaDeVentaLinea linea in facturaDeVenta.Lineas)
                            {
                                if (obras.Contains(linea.Obra))
                                {
                                    CompletarDatosFactura(facturaDeVenta);
                                    facturasDeVenta.Add(facturaDeVenta);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // With no works assigned to the user, every invoice the query returns
                            // is kept and completed, and no lines are read.
                            CompletarDatosFactura(facturaDeVenta);
                            facturasDeVenta.Add(facturaDeVenta);
                        }
                    }
                    return facturasDeVenta;
                }
                else
                    return facturasDeVenta;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Complementa datos secundarios de las Facturas, de acuerdo a sus PKs informadas
        /// </summary>
        /// <param name="facturaDeVenta"></param>
        private void CompletarDatosFactura(FacturaDeVenta facturaDeVenta)
        {
            // Moneda origen
            VelvoRia.Core.Comunes.Moneda monedaOri = getInstance().readMoneda(facturaDeVenta.MonedaOrigen);
            // A lookup that finds nothing leaves its display field untouched rather than clearing
            // it. Labels follow the pattern Description [Code]. ClienteNombre is the only field
            // set explicitly to empty, when Cliente is 0.
            if (monedaOri != null)
                facturaDeVenta.MonedaOrigenNombre = monedaOri.Descripcion + " [" + monedaOri.Codigo + "]";

            // Datos de Empresa
            EmpresaBCtl empresaBCtlBase = getInstance().readEmpresaBCtlBase(facturaDeVenta.Empresa);
            // MonedaLegal and its label depend on finding the company. Without it, both keep
            // whatever the invoice held before.
            if (empresaBCtlBase != null)
            {
                facturaDeVenta.EmpresaFactura = empresaBCtlBase.Denominacion + " [" + empresaBCtlBase.EmpCodM + "]";

                // Moneda base 
                facturaDeVenta.MonedaLegal = empresaBCtlBase.MonedaLegal;
                // monedaOri is reused for the legal currency. MonedaLegal itself is set from the
                // company even if this currency lookup fails.
                monedaOri = getInstance().readMoneda(facturaDeVenta.MonedaLegal);
                if (monedaOri != null)
                    facturaDeVenta.MonedaLegalNombre = monedaOri.Descripcion + " [" + monedaOri.Codigo + "]";
            }

            // Datos de cliente
            if (facturaDeVenta.Cliente != 0)
            {
                // A client code that is not found leaves ClienteNombre as it was, because only the
                // 0 case clears it.
                ClienteTercerosBCtl cliTerBCtl = getInstance().ReadClienteTercerosBCtl(facturaDeVenta.Cliente);
                if (cliTerBCtl != null)
                    facturaDeVenta.ClienteNombre = cliTerBCtl.NombreCompleto + " [" + cliTerBCtl.CltCodM + "]";
            }
            else
                facturaDeVenta.ClienteNombre = string.Empty;

            // Datos de forma de pago
            VelvoRia.Core.Comunes.FormaDePago formaDePago = getInstance().readFormaDePago(facturaDeVenta.FormaPago);
            // The payment-method label comes from the invoice's FormaPago code and follows the
            // same Description [Code] pattern.
            if (formaDePago != null)
                facturaDeVenta.FormaPagoFactura = formaDePago.Descripcion + " [" + formaDePago.Codigo + "]";

            // Datos de delegación
            VelvoRia.Core.Comunes.Delegacion delegacion = getInstance().readDelegacion(facturaDeVenta.Empresa, facturaDeVenta.CodDelegacion);
            // The branch is looked up by the invoice's company together with its branch code,
            // since a branch code alone is not enough.
            if (delegacion != null)
                facturaDeVenta.DelegacionFactura = delegacion.Descripcion + " [" + delegacion.Codigo + "]";

            // Datos de vencimiento de pago
            facturaDeVenta.ExisteVencimientoPago = existsFacturaDeVentaVencimientoPago(facturaDeVenta);
        }

        #endregion


        #region FacturaDeVentaLinea

        /// <summary>
        /// Verifica si las líneas de la factura contienen línea con moneda legal diferente a la moneda E.PC0026
        /// </summary>
        /// <param name="lineas"></param>
        /// <param name="empresa"></param>
        /// <returns>true en caso de encontrar líneas con moneda distinta a moneda legal, false en caso contrario</returns>
        public bool verificarImputacionLineasFacturaVenta(BusinessContainer<FacturaDeVentaLinea> lineas, EmpresaBCtl empresa)
        {
            try
            {
                // Returns true at the first line whose Obra belongs to a company other than the
                // given one, when that company's legal currency differs from the given company's.
                // Lines without an Obra, works not found, works of the same company and companies
                // not found are skipped. An empty lineas returns false.
                bool result = false;
                ObraBCtl obra = null;
                EmpresaBCtl empresaCtl = null;
                foreach (FacturaDeVentaLinea linea in lineas)
                {
                    // Lines with a null or empty Obra need no lookup and cannot make the result
                    // true.
                    if (!string.IsNullOrEmpty(linea.Obra))
                    {
                        obra = getInstance().readObraBCtl(linea.Obra);
                        // empresa must not be null, because its CodEmpresa is read for every line
                        // that has an Obra. Company codes are compared exactly.
                        if (obra != null && !obra.Empresa.Equals(empresa.CodEmpresa))
                        {
                            empresaCtl = getInstance().readEmpresaBCtl(obra.Empresa);
                            // The legal currencies are compared as exact strings; a difference
                            // stops the loop at once through break.
                            if (empresaCtl!=null && !empresaCtl.MonedaLegal.Equals(empresa.MonedaLegal))
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }

                return result;
            }
            catch (OrathorException exception)
            {
                // Only OrathorException is caught, and it is rethrown as is; other exceptions
                // leave the method unchanged.
                throw exception;
            }
        }

        public FacturaDeVentaLinea createFacturaDeVentaLinea() {
            return new FacturaDeVentaLinea();
        }

        /// <summary>
        /// The full line key is the invoice key plus NLINFIM, which holds the line's CodLinea.
        /// lockFacturaDeVentaLinea uses this check to tell DELETED from BLOCKED.
        /// </summary>
        public bool existsFacturaDeVentaLinea(string empresa, string serie, long nroFactura, int codLinea) {
            try {
                Imfra1DataBase imfra1DataBase = new Imfra1DataBase(dataBaseAccess);
	            imfra1DataBase.setEMIBCOD(empresa);
	            imfra1DataBase.setSERFIM(serie);
	            imfra1DataBase.setNROFIM(nroFactura);
	            imfra1DataBase.setNLINFIM(codLinea);
	            return imfra1DataBase.exists();
            } catch (PersistenceException exception) {
                throw new OrathorException(exception.Message, exception);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Returns null when the row is missing. Unlike readFacturaDeVentaLineas, DescTipoIva and
        /// MonedaLegal are not filled.
        /// </summary>
        public FacturaDeVentaLinea readFacturaDeVentaLinea(string empresa, string serie, long numero, int codLinea) {
            try {
                Imfra1DataBase imfra1DataBase = new Imfra1DataBase(dataBaseAccess);
	            imfra1DataBase.setEMIBCOD(empresa);
	            imfra1DataBase.setSERFIM(serie);
	            imfra1DataBase.setNROFIM(numero);
	            imfra1DataBase.setNLINFIM(codLinea);

	            if (!imfra1DataBase.read())
		            return null;

	            // The line comes back SAVED, ready for editing and a later updateFacturaDeVenta.
	            FacturaDeVentaLinea facturaDeVentaLinea = objectDataBaseToObject(imfra1DataBase);
	            return facturaDeVentaLinea;
            } catch (PersistenceException exception) {
                throw new OrathorException(exception.Message, exception);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Returns an empty container, never null, when the invoice has no lines. Each line is
        /// mapped and then given its DescTipoIva.
        /// </summary>
        public BusinessContainer<FacturaDeVentaLinea> readFacturaDeVentaLineas(FacturaDeVenta factura) {
            BusinessContainer<FacturaDeVentaLinea> facturasDeVentaLinea = new BusinessContainer<FacturaDeVentaLinea>();

	        try {
                Imfra1DataBaseContainer imfra1DataBaseContainer = new Imfra1DataBaseContainer(dataBaseAccess);
                // Only the invoice's three key fields are read from factura, so a header object
                // holding just those keys is enough.
                imfra1DataBaseContainer.readLineasByFactura( factura.Empresa, factura.Serie, factura.NroFactura);	
	
	            foreach (Imfra1DataBase imfra1DataBase in imfra1DataBaseContainer) {
		            FacturaDeVentaLinea facturaDeVentaLinea = new FacturaDeVentaLinea();
		            facturaDeVentaLinea = objectDataBaseToObject(imfra1DataBase);
                    // Adds one VAT-type lookup per line.
                    this.CompletarDatosLineaFactura(facturaDeVentaLinea);
                    facturasDeVentaLinea.Add(facturaDeVentaLinea);
                }
	
	            return facturasDeVentaLinea;
	        } catch (PersistenceException exception) {
                throw new OrathorException(exception.Message, exception);
	        } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }
	    }

        // Devuelve las Facturas de Venta por su fecha de venta y por su tipo de centro de costo, segun los parámetros dados.
        public ArrayList getFacturasVentas(string tipoCentroCostos, string codCentroCostos, DateTime fechaIni, DateTime fechaFin, bool bContabilizados, string empresaCC)
        {
            // Returns the rows Imfra1DataBaseContainer.getFacturasVentas produces, in an untyped
            // ArrayList that the caller must cast.
            ArrayList arrayFacturasVentas = new ArrayList();
            try
            {
                Imfra1DataBaseContainer imfra1DataBaseContainer = new Imfra1DataBaseContainer(dataBaseAccess);
                //Si es parte de taller, GI, GP, OB y GE, bCC
                if (tipoCentroCostos.Equals("TT"))
                {
                    // For the code "TT" the query runs seven times, with the codes PR, GE, GI, GP,
                    // OB, CC and a single space. Each run gets an empty centre code, and the
                    // results are appended in that order, so codCentroCostos plays no part in this
                    // branch.
                    ArrayList arrayMomentaneoPR = imfra1DataBaseContainer.getFacturasVentas("PR", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                    arrayFacturasVentas.AddRange(arrayMomentaneoPR);
                    ArrayList arrayMomentaneoGE = imfra1DataBaseContainer.getFacturasVentas("GE", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                    arrayFacturasVentas.AddRange(arrayMomentaneoGE);
                    ArrayList arrayMomentaneoGI = imfra1DataBaseContainer.getFacturasVentas("GI", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                    arrayFacturasVentas.AddRange(arrayMomentaneoGI);
                    ArrayList arrayMomentaneoGP = imfra1DataBaseContainer.getFacturasVentas("GP", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                    arrayFacturasVentas.AddRange(arrayMomentaneoGP);
                    ArrayList arrayMomentaneoOB = imfra1DataBaseContainer.getFacturasVentas("OB", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                    arrayFacturasVentas.AddRange(arrayMomentaneoOB);
                    ArrayList arrayMomentaneoCC = imfra1DataBaseContainer.getFacturasVentas("CC", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                    arrayFacturasVentas.AddRange(arrayMomentaneoCC);
                    // The last run passes a single space as the type, not an empty string.
                    ArrayList arrayMomentaneoVacio = imfra1DataBaseContainer.getFacturasVentas(" ", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                    arrayFacturasVentas.AddRange(arrayMomentaneoVacio);
                }
                else
                {
                    // Any other type is passed straight through together with codCentroCostos, and
                    // the list returned by the query replaces the empty one built above.
                    arrayFacturasVentas = imfra1DataBaseContainer.getFacturasVentas(tipoCentroCostos, codCentroCostos, fechaIni, fechaFin, bContabilizados, empresaCC);
                }
                return arrayFacturasVentas;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        public ArrayList getFacturasCertificacion(string codCentroCostos, DateTime fechaIni, DateTime fechaFin, bool bContabilizados, string empresaCC)
        {
            try
            {
                // Delegates to CabCertiDataBaseContainer rather than to the invoice tables, adding
                // only the error wrapping.
                CabCertiDataBaseContainer cabCertiDataBaseContainer = new CabCertiDataBaseContainer(dataBaseAccess);
                return cabCertiDataBaseContainer.getFacturasCertificacion(codCentroCostos, fechaIni, fechaFin, bContabilizados, empresaCC);
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        public ArrayList getFacturasInmovilizado(string codCentroCostos, DateTime fechaIni, DateTime fechaFin, string empresaCC)
        {
            try
            {
                // Delegates to the line container with the centre, date range and company, adding
                // only the error wrapping.
                Imfra1DataBaseContainer imfra1DataBaseContainer = new Imfra1DataBaseContainer(dataBaseAccess);
                return imfra1DataBaseContainer.getFacturasInmovilizado(codCentroCostos, fechaIni, fechaFin, empresaCC);
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Esta operación debe utilizarse unicamente antes de editar la Línea de la Factura de Venta
        /// </summary>
        /// <param name="linea"></param>
        /// <param name="bUpdate"> true para bloquear exclusivo (utilizado antes de modificar), false no exclusivo (utilizado antes de borrar) </param>
        /// <returns></returns>
        public LockingResult lockFacturaDeVentaLinea(FacturaDeVentaLinea linea, bool bUpdate)
        {
            // Follows the same protocol as lockFacturaDeVenta, keyed by the line's company,
            // series, number and CodLinea. A LOCKED result leaves the transaction open.
            LockingResult result = LockingResult.ERROR;

            try
            {
                // Opened here and closed only on the failure paths; on success the lock stays
                // within this open transaction.
                getInstance().beginTransaction();

                Imfra1DataBase imfra1DataBase = objectToObjectDataBase(linea);
                if (!imfra1DataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    // The existence check runs after the rollback, so it reads outside the failed
                    // lock attempt.
                    if (!this.existsFacturaDeVentaLinea(linea.Empresa, linea.Serie, linea.NroFactura, linea.CodLinea))
                        result = LockingResult.DELETED;
                    else
                        result = LockingResult.BLOCKED;
                }
                else
                    result = LockingResult.LOCKED;
            }
            catch (PersistenceException exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
            catch (OrathorException exception)
            {
                getInstance().rollbackTransaction();
                // As in the header lock, a message containing ORA-00054 becomes BLOCKED and any
                // other message is rethrown.
                if (!exception.Message.Contains("ORA-00054"))
                    throw new OrathorException(exception.Message, exception);
                else
                    result = LockingResult.BLOCKED;
            }
            catch (Exception exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
            return result;
        }

        /// <summary>
        /// Copies every line column and marks the line SAVED. DescTipoIva and MonedaLegal are
        /// display fields filled by callers; they are not columns here.
        /// </summary>
        private FacturaDeVentaLinea objectDataBaseToObject(Imfra1DataBase imfra1DataBase)
        {
            FacturaDeVentaLinea facturaDeVentaLinea = new FacturaDeVentaLinea();
            facturaDeVentaLinea.Empresa = imfra1DataBase.getEMIBCOD();
            facturaDeVentaLinea.Serie = imfra1DataBase.getSERFIM();
            facturaDeVentaLinea.NroFactura = imfra1DataBase.getNROFIM();
            facturaDeVentaLinea.CodLinea = imfra1DataBase.getNLINFIM();
            facturaDeVentaLinea.Concepto = imfra1DataBase.getCONFIM();
            facturaDeVentaLinea.TipoRetencion = imfra1DataBase.getTIPORFIM();
            facturaDeVentaLinea.Cantidad = imfra1DataBase.getCANFIM();
            facturaDeVentaLinea.PrecioVentaMOrigen = imfra1DataBase.getPREFIM();
            facturaDeVentaLinea.TipoIva = imfra1DataBase.getIVCFIM();
            facturaDeVentaLinea.Promocion = imfra1DataBase.getPFIM();
            facturaDeVentaLinea.Presupuesto = imfra1DataBase.getPRFIM();
            facturaDeVentaLinea.Partida = imfra1DataBase.getPAFIM();
            facturaDeVentaLinea.SubPartida = imfra1DataBase.getSPFIM();
            facturaDeVentaLinea.ObraNivel1 = imfra1DataBase.getAD1FIM();
            facturaDeVentaLinea.ObraNivel2 = imfra1DataBase.getAD2FIM();
            facturaDeVentaLinea.ObraNivel3 = imfra1DataBase.getAD3FIM();
            facturaDeVentaLinea.ObraNivel4 = imfra1DataBase.getAD4FIM();
            facturaDeVentaLinea.CodInmovilizado = imfra1DataBase.getINMFIM();
            facturaDeVentaLinea.Cuenta = imfra1DataBase.getPCTAC();
            facturaDeVentaLinea.TipoGastoAlq = imfra1DataBase.getTGASFIM();
            facturaDeVentaLinea.NroAsiento = imfra1DataBase.getASTFIM();
            facturaDeVentaLinea.NroMovimiento = imfra1DataBase.getMOVFIM();
            facturaDeVentaLinea.CompInmov = imfra1DataBase.getCOMFIM();
            facturaDeVentaLinea.CodCliente = imfra1DataBase.getICLIFIM();
            facturaDeVentaLinea.CentroCosto = imfra1DataBase.getICOSTO();
            // Obra is the value readInfFacturasDeVenta and verificarImputacionLineasFacturaVenta
            // match against.
            facturaDeVentaLinea.Obra = imfra1DataBase.getIOBRCOD();
            facturaDeVentaLinea.Capitulo = imfra1DataBase.getICAPCOD();
            facturaDeVentaLinea.Descompuesto = imfra1DataBase.getIDESCOD();
            facturaDeVentaLinea.Contrato = imfra1DataBase.getICONCOD();
            facturaDeVentaLinea.Unitario = imfra1DataBase.getIUNICOD();
            facturaDeVentaLinea.ProdEnAlq = imfra1DataBase.getIALQPRO();
            facturaDeVentaLinea.GtoEstruct1 = imfra1DataBase.getIGE1();
            facturaDeVentaLinea.GtoEstruct2 = imfra1DataBase.getIGE2();
            facturaDeVentaLinea.GtoEstruct3 = imfra1DataBase.getIGE3();
            facturaDeVentaLinea.GtoEstruct4 = imfra1DataBase.getIGE4();
            facturaDeVentaLinea.GtoEstruct5 = imfra1DataBase.getIGE5();
            facturaDeVentaLinea.GPCategoria = imfra1DataBase.getIGP();
            facturaDeVentaLinea.GPTrabajador = imfra1DataBase.getIGPT();
            
            facturaDeVentaLinea.DescCCosto = imfra1DataBase.getIDESCOST();
            facturaDeVentaLinea.ImpBIMOrigen = imfra1DataBase.getIMPBIMORIGEN();
            facturaDeVentaLinea.ImpBIMConvertida = imfra1DataBase.getIMPBIMCONVERTIDA();

            // Lines read here count as stored, so updateFacturaDeVenta skips them unless a caller
            // changes their state.
            facturaDeVentaLinea.PersistenceState = PersistenceStateEnum.SAVED;
            return facturaDeVentaLinea;
        }

        /// <summary>
        /// The reverse mapping. It reads no PersistenceState, so the same record serves delete,
        /// update, write and Lock.
        /// </summary>
        private Imfra1DataBase objectToObjectDataBase(FacturaDeVentaLinea facturaDeVentaLinea)
        {
            Imfra1DataBase imfra1DataBase = new Imfra1DataBase(dataBaseAccess);

            imfra1DataBase.setEMIBCOD(facturaDeVentaLinea.Empresa);
            imfra1DataBase.setSERFIM(facturaDeVentaLinea.Serie);
            imfra1DataBase.setNROFIM(facturaDeVentaLinea.NroFactura);
            imfra1DataBase.setNLINFIM(facturaDeVentaLinea.CodLinea);
            imfra1DataBase.setCONFIM(facturaDeVentaLinea.Concepto);
            imfra1DataBase.setTIPORFIM(facturaDeVentaLinea.TipoRetencion);
            imfra1DataBase.setCANFIM(facturaDeVentaLinea.Cantidad);
            imfra1DataBase.setPREFIM(facturaDeVentaLinea.PrecioVentaMOrigen);
            imfra1DataBase.setIVCFIM(facturaDeVentaLinea.TipoIva);
            imfra1DataBase.setPFIM(facturaDeVentaLinea.Promocion);
            imfra1DataBase.setPRFIM(facturaDeVentaLinea.Presupuesto);
            imfra1DataBase.setPAFIM(facturaDeVentaLinea.Partida);
            imfra1DataBase.setSPFIM(facturaDeVentaLinea.SubPartida);
            imfra1DataBase.setAD1FIM(facturaDeVentaLinea.ObraNivel1);
            imfra1DataBase.setAD2FIM(facturaDeVentaLinea.ObraNivel2);
            imfra1DataBase.setAD3FIM(facturaDeVentaLinea.ObraNivel3);
            imfra1DataBase.setAD4FIM(facturaDeVentaLinea.ObraNivel4);
            imfra1DataBase.setINMFIM(facturaDeVentaLinea.CodInmovilizado);
            imfra1DataBase.setPCTAC(facturaDeVentaLinea.Cuenta);
            imfra1DataBase.setTGASFIM(facturaDeVentaLinea.TipoGastoAlq);
            imfra1DataBase.setASTFIM(facturaDeVentaLinea.NroAsiento);
            imfra1DataBase.setMOVFIM(facturaDeVentaLinea.NroMovimiento);
            imfra1DataBase.setCOMFIM(facturaDeVentaLinea.CompInmov);
            imfra1DataBase.setICLIFIM(facturaDeVentaLinea.CodCliente);
            imfra1DataBase.setICOSTO(facturaDeVentaLinea.CentroCosto);
            imfra1DataBase.setIOBRCOD(facturaDeVentaLinea.Obra);
            imfra1DataBase.setICAPCOD(facturaDeVentaLinea.Capitulo);
            imfra1DataBase.setIDESCOD(facturaDeVentaLinea.Descompuesto);
            imfra1DataBase.setICONCOD(facturaDeVentaLinea.Contrato);
            imfra1DataBase.setIUNICOD(facturaDeVentaLinea.Unitario);
            imfra1DataBase.setIALQPRO(facturaDeVentaLinea.ProdEnAlq);
            imfra1DataBase.setIGE1(facturaDeVentaLinea.GtoEstruct1);
            imfra1DataBase.setIGE2(facturaDeVentaLinea.GtoEstruct2);
            imfra1DataBase.setIGE3(facturaDeVentaLinea.GtoEstruct3);
            imfra1DataBase.setIGE4(facturaDeVentaLinea.GtoEstruct4);
            imfra1DataBase.setIGE5(facturaDeVentaLinea.GtoEstruct5);
            imfra1DataBase.setIGP(facturaDeVentaLinea.GPCategoria);
            imfra1DataBase.setIGPT(facturaDeVentaLinea.GPTrabajador);

            imfra1DataBase.setIDESCOST(facturaDeVentaLinea.DescCCosto);
            imfra1DataBase.setIMPBIMORIGEN(facturaDeVentaLinea.ImpBIMOrigen);
            imfra1DataBase.setIMPBIMCONVERTIDA(facturaDeVentaLinea.ImpBIMConvertida);

            return imfra1DataBase;
        }

        /// <summary>
        /// Completa datos secundarios de la línea de Factura, de acuerdo a sus PKs informadas
        /// </summary>
        /// <param name="lineaFacturaDeVenta"></param>
        private void CompletarDatosLineaFactura(FacturaDeVentaLinea lineaFacturaDeVenta)
        {
            // Datos de IVA de la línea
            VelvoRia.Core.Comunes.TipoIva tipoIva = getInstance().readTipoIva(lineaFacturaDeVenta.TipoIva);
            // A VAT type that is not found leaves DescTipoIva unchanged.
            if (tipoIva != null)
                lineaFacturaDeVenta.DescTipoIva = tipoIva.Descripcion + " [" + tipoIva.Codigo + "]";
        }

        /// <summary>
        /// Devuelvo datos de graficado de las facturas de venta de la empresa dada.
        /// </summary>
        /// <param name="empresa"></param>
        /// <returns></returns>
        public BusinessContainer<NodoDatosGrafico> readFacturaDeVentaLineasGraficos(string empresa)
        {
            BusinessContainer<NodoDatosGrafico> graficos = new BusinessContainer<NodoDatosGrafico>();
            BusinessContainer<FacturaDeVentaLinea> lineas = new BusinessContainer<FacturaDeVentaLinea>();
            // fechaHasta is the last day of the current month; DaysInMonth gives 28 to 31 and
            // accounts for leap years.
            DateTime fechaHasta = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));
            // Going back five months and snapping to day 1 gives a window of six calendar months
            // that includes the current one. Example: in month 3, AddMonths(-5) lands in month 10
            // of the previous year, so the window runs from month 10 to month 3.
            DateTime fechaDesde = DateTime.Today.AddMonths(-5);
            fechaDesde = new DateTime(fechaDesde.Year, fechaDesde.Month, 1);

            try
            {
                // Meses
                List<string> meses = new List<string>();
                // Keys are "month;year" without zero padding, matching the keys built from
                // getFECHA() below. Starting at month 10, they are 10;Y, 11;Y, 12;Y, 1;Y+1, 2;Y+1,
                // 3;Y+1, where Y is fechaDesde's year.
                int month = fechaDesde.Month;
                for (int i = 0; i < 6; i++)
                {
                    // Adding i and subtracting 12 once is enough, because six months can cross at
                    // most one year boundary.
                    var number = month + i;
                    if (number > 12)
                    {
                        number -= 12;
                        meses.Add(number.ToString() + ";" + (fechaDesde.Year + 1).ToString());
                    }
                    else
                    {
                        meses.Add(number.ToString() + ";" + fechaDesde.Year.ToString());
                    }
                }

                Imfra1DataBaseContainer imfra1DataBaseContainer = new Imfra1DataBaseContainer(dataBaseAccess);
                Dictionary<string, decimal> dicLineas = new Dictionary<string, decimal>();
                string key = string.Empty;

                // Reads the company's lines in the window and sums their IMPBIMCONVERTIDA per
                // "month;year" key.
                imfra1DataBaseContainer.readLineasEmpresaByMonedaLegal(empresa, fechaDesde, fechaHasta);
                foreach (Imfra1DataBase linea in imfra1DataBaseContainer)
                {
                    // The key is built exactly like the month keys above, so the lookup by month
                    // later finds it.
                    key = linea.getFECHA().Month.ToString() + ";" + linea.getFECHA().Year.ToString();
                    if (dicLineas.ContainsKey(key))
                        dicLineas[key] = (dicLineas[key] + linea.getIMPBIMCONVERTIDA());
                    else
                        dicLineas.Add(key, linea.getIMPBIMCONVERTIDA());
                }

                string moneda = string.Empty;
                // All nodes share one series label, MonedaDesc [MonedaLegal], which stays empty
                // when the company is not found.
                EmpresaBCtl empresaCtl = getInstance().readEmpresaBCtl(empresa);
                if (empresaCtl != null)
                {
                    moneda = empresaCtl.MonedaDesc + " [" + empresaCtl.MonedaLegal + "]";
                }

                NodoDatosGrafico nodoGrafico = null;
                decimal valor = 0;

                // With no rows the result is empty. With any row, all six months are emitted, with
                // 0 for a month that had no lines.
                if (dicLineas.Count > 0)
                {
                    foreach (string mes in meses)
                    {
                        nodoGrafico = new NodoDatosGrafico();
                        // Tipo names the series and Item the month key, so each node is one point
                        // of a single series.
                        nodoGrafico.Tipo = moneda;
                        nodoGrafico.Item = mes;
                        // TryGetValue sets valor to 0 when the key is missing, and the else branch
                        // sets 0 explicitly as well.
                        if (dicLineas.TryGetValue(mes, out valor))
                        {
                            nodoGrafico.Valor = valor;
                        }
                        else
                        {
                            nodoGrafico.Valor = 0;
                        }
                        graficos.Add(nodoGrafico);
                    }
                }

                return graficos;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Devuelvo datos de graficado de las facturas de venta de la obra dada.
        /// </summary>
        /// <param name="codObra"></param>
        /// <returns></returns>
        public BusinessContainer<NodoDatosGrafico> readFacturaDeVentaLineasPorObraGraficos(string codObra)
        {
            BusinessContainer<NodoDatosGrafico> graficos = new BusinessContainer<NodoDatosGrafico>();
            // Uses the same six-month window as the company chart.
            DateTime fechaHasta = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));
            DateTime fechaDesde = DateTime.Today.AddMonths(-5);
            fechaDesde = new DateTime(fechaDesde.Year, fechaDesde.Month, 1);

            try
            {
                // Meses
                List<string> meses = new List<string>();
                int month = fechaDesde.Month;
                for (int i = 0; i < 6; i++)
                {
                    var number = month + i;
                    if (number > 12)
                    {
                        number -= 12;
                        meses.Add(number.ToString() + ";" + (fechaDesde.Year + 1).ToString());
                    }
                    else
                    {
                        meses.Add(number.ToString() + ";" + fechaDesde.Year.ToString());
                    }
                }

                Imfra1DataBaseContainer imfra1DataBaseContainer = new Imfra1DataBaseContainer(dataBaseAccess);
                // Reads the works' lines in the window. Each row carries its own currency in
                // MONBASE, so sums are kept per currency and month.
                imfra1DataBaseContainer.readLineasProyectoByMonedaLegal(codObra, fechaDesde, fechaHasta);

                Dictionary<string, decimal> dicLineas = new Dictionary<string, decimal>();
                List<string> monedas = new List<string>();
                string fechaMes = string.Empty;
                string key = string.Empty;

                // Currencies are collected in first-seen order, which fixes the order of the
                // output series.
                foreach (Imfra1DataBase linea in imfra1DataBaseContainer)
                {
                    if (!monedas.Contains(linea.getMONBASE()))
                        monedas.Add(linea.getMONBASE());
                    fechaMes = linea.getFECHA().Month.ToString() + ";" + linea.getFECHA().Year.ToString();
                    // The key is "currency;month;year", so the same month in two currencies is
                    // summed separately.
                    key = linea.getMONBASE() + ";" + fechaMes;
                    if (dicLineas.ContainsKey(key))
                        dicLineas[key] = (dicLineas[key] + linea.getIMPBIMCONVERTIDA());
                    else
                        dicLineas.Add(key, linea.getIMPBIMCONVERTIDA());
                }

                NodoDatosGrafico nodoGrafico = null;
                VelvoRia.Core.Comunes.Moneda moneda = new VelvoRia.Core.Comunes.Moneda();
                string nodoTipo = string.Empty;
                decimal valor = 0;

                // One series per currency, each with six nodes. A currency without a Moneda record
                // is labelled with its raw code. No rows means no currencies and therefore an
                // empty result.
                foreach (string codMoneda in monedas)
                {
                    // One currency lookup per distinct currency, not per row.
                    moneda = getInstance().readMoneda(codMoneda);
                    if (moneda != null)
                        nodoTipo = moneda.Descripcion + " [" + moneda.Codigo + "]";
                    else
                        nodoTipo = codMoneda;

                    // Every currency series gets all six months, with 0 where that currency had no
                    // lines that month.
                    foreach (string mes in meses)
                    {
                        nodoGrafico = new NodoDatosGrafico();
                        nodoGrafico.Tipo = nodoTipo;
                        nodoGrafico.Item = mes;
                        // The lookup key repeats the format used when summing: currency, then the
                        // month key.
                        if (dicLineas.TryGetValue(codMoneda + ";" + mes, out valor))
                        {
                            nodoGrafico.Valor = valor;
                        }
                        else
                        {
                            nodoGrafico.Valor = 0;
                        }
                        graficos.Add(nodoGrafico);
                    }
                    valor = 0;
                }

                return graficos;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Devuelvo datos de graficado de las facturas de venta del cliente dado.
        /// </summary>
        /// <param name="codCliente"></param>
        /// <returns></returns>
        public BusinessContainer<NodoDatosGrafico> readFacturaDeVentaLineasPorClienteGraficos(string codCliente, string usuario)
        {
            BusinessContainer<NodoDatosGrafico> graficos = new BusinessContainer<NodoDatosGrafico>();
            BusinessContainer<FacturaDeVentaLinea> lineas = new BusinessContainer<FacturaDeVentaLinea>();
            // Uses the same six-month window as the other monthly charts.
            DateTime fechaHasta = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));
            DateTime fechaDesde = DateTime.Today.AddMonths(-5);
            fechaDesde = new DateTime(fechaDesde.Year, fechaDesde.Month, 1);

            try
            {
                // Meses
                List<string> meses = new List<string>();
                int month = fechaDesde.Month;
                for (int i = 0; i < 6; i++)
                {
                    var number = month + i;
                    if (number > 12)
                    {
                        number -= 12;
                        meses.Add(number.ToString() + ";" + (fechaDesde.Year + 1).ToString());
                    }
                    else
                    {
                        meses.Add(number.ToString() + ";" + fechaDesde.Year.ToString());
                    }
                }

                // A user code with no matching row from readByFilter becomes string.Empty before
                // the query.
                UserSg1DataBaseContainer userSg1DataBaseContainer = new UserSg1DataBaseContainer(dataBaseAccess);
                userSg1DataBaseContainer.readByFilter(usuario, string.Empty);
                if (userSg1DataBaseContainer.Count == 0)
                    usuario = string.Empty;

                Imfra1DataBaseContainer imfra1DataBaseContainer = new Imfra1DataBaseContainer(dataBaseAccess);
                // Takes the client, the possibly emptied user code and the window.
                imfra1DataBaseContainer.readLineasClienteByMonedaLegal(codCliente, usuario, fechaDesde, fechaHasta);

                Dictionary<string, decimal> dicLineas = new Dictionary<string, decimal>();
                List<string> monedas = new List<string>();
                string fechaMes = string.Empty;
                string key = string.Empty;
                ClienteTercerosBCtl clienteTercerosBCtl;

                foreach (Imfra1DataBase linea in imfra1DataBaseContainer)
                {
                    // Verifico que solo agregue clientes activos.
                    clienteTercerosBCtl = getInstance().ReadClienteTercerosBCtlHeader(linea.getCLIFIM());
                    // Rows whose header client is missing or inactive are skipped; the client is
                    // looked up once per row. Unlike the works chart, this chart sums IMPBIMORIGEN
                    // rather than the converted amount.
                    if (clienteTercerosBCtl != null && clienteTercerosBCtl.Activo)
                    {
                        if (!monedas.Contains(linea.getMONBASE()))
                            monedas.Add(linea.getMONBASE());
                        // Month keys use the same unpadded "month;year" format as the meses list.
                        fechaMes = linea.getFECHA().Month.ToString() + ";" + linea.getFECHA().Year.ToString();
                        key = linea.getMONBASE() + ";" + fechaMes;
                        // Amounts are summed per currency and month, as in the works chart.
                        if (dicLineas.ContainsKey(key))
                            dicLineas[key] = (dicLineas[key] + linea.getIMPBIMORIGEN());
                        else
                            dicLineas.Add(key, linea.getIMPBIMORIGEN());
                    }
                }

                NodoDatosGrafico nodoGrafico = null;
                VelvoRia.Core.Comunes.Moneda moneda = new VelvoRia.Core.Comunes.Moneda();
                string nodoTipo = string.Empty;
                decimal valor = 0;

                // If every row belongs to an inactive client, dicLineas stays empty and so does
                // the result, even though the query returned data.
                if (dicLineas.Count > 0)
                {
                    foreach (string codMoneda in monedas)
                    {
                        moneda = getInstance().readMoneda(codMoneda);
                        if (moneda != null)
                            nodoTipo = moneda.Descripcion + " [" + moneda.Codigo + "]";
                        else
                            nodoTipo = codMoneda;

                        foreach (string mes in meses)
                        {
                            nodoGrafico = new NodoDatosGrafico();
                            nodoGrafico.Tipo = nodoTipo;
                            nodoGrafico.Item = mes;
                            if (dicLineas.TryGetValue(codMoneda + ";" + mes, out valor))
                            {
                                nodoGrafico.Valor = valor;
                            }
                            else
                            {
                                nodoGrafico.Valor = 0;
                            }
                            graficos.Add(nodoGrafico);
                        }
                        valor = 0;
                    }
                }

                return graficos;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Devuelvo datos de graficado de las facturas de venta del cliente dado, separados por moneda y por empresa.
        /// </summary>
        /// <param name="codCliente"></param>
        /// <returns></returns>
        public BusinessContainer<NodoDatosGrafico> readFacturaDeVentaLineasEmpresasPorMoneda(string codCliente, string usuario)
        {
            BusinessContainer<NodoDatosGrafico> graficos = new BusinessContainer<NodoDatosGrafico>();
            NodoDatosGrafico nodoGrafico = null;
            VelvoRia.Core.Comunes.Moneda moneda = new VelvoRia.Core.Comunes.Moneda();
            string monedaTipo = string.Empty;
            List<string> monedas = new List<string>();
            List<string> empresas = new List<string>();
            Dictionary<string, decimal> dicLineas = new Dictionary<string, decimal>();
            decimal valor = 0;

            EmpresaBCtl empresaCtl;
            string nodoTipo = string.Empty;

            try
            {
                // Applies the same user check as the monthly client chart: an unknown user becomes
                // string.Empty.
                UserSg1DataBaseContainer userSg1DataBaseContainer = new UserSg1DataBaseContainer(dataBaseAccess);
                userSg1DataBaseContainer.readByFilter(usuario, string.Empty);
                if (userSg1DataBaseContainer.Count == 0)
                    usuario = string.Empty;

                Imfra1DataBaseContainer imfra1DataBaseContainer = new Imfra1DataBaseContainer(dataBaseAccess);
                // This query receives no date window, unlike the monthly charts.
                imfra1DataBaseContainer.readLineasEmpresaByMoneda(codCliente, usuario);

                foreach (Imfra1DataBase linea in imfra1DataBaseContainer)
                {
                    if (!monedas.Contains(linea.getMONBASE()))
                        monedas.Add(linea.getMONBASE());
                    if (!empresas.Contains(linea.getEMIBCOD()))
                        empresas.Add(linea.getEMIBCOD());
                    // Each MONBASE;EMIBCOD pair must appear at most once among the rows; a repeat
                    // makes Add throw ArgumentException, which the catch rethrows as
                    // OrathorException. No active-client filter is applied here.
                    dicLineas.Add(linea.getMONBASE() + ";" + linea.getEMIBCOD(), linea.getIMPBIMORIGEN());
                }

                // Se arman los nodos separando por moneda y por empresa.
                empresaCtl = null;
                // An empty query gives an empty result; otherwise a full grid of currencies by
                // companies is built.
                if (dicLineas.Count > 0)
                {
                    foreach (string codMoneda in monedas)
                    {
                        moneda = getInstance().readMoneda(codMoneda);
                        if (moneda != null)
                            monedaTipo = moneda.Descripcion + " [" + moneda.Codigo + "]";
                        else
                            monedaTipo = codMoneda;

                        // Every currency gets a node for every company seen, with 0 where that
                        // pair had no row. Example: currencies A and B with companies E1 and E2
                        // give four nodes, even if only A;E1 and B;E2 exist.
                        foreach (string codEmpresa in empresas)
                        {
                            empresaCtl = getInstance().readEmpresaBCtl(codEmpresa);
                            // Company labels put the code on a new line with "\n[", unlike the
                            // single-line labels used elsewhere.
                            if (empresaCtl != null)
                                nodoTipo = empresaCtl.Denominacion + "\n[" + codEmpresa + "]";
                            else
                                nodoTipo = codEmpresa;

                            nodoGrafico = new NodoDatosGrafico();
                            nodoGrafico.Tipo = monedaTipo;
                            nodoGrafico.Item = nodoTipo;

                            // The same currency;company key format as used when filling dicLineas.
                            if (dicLineas.TryGetValue(codMoneda + ";" + codEmpresa, out valor))
                            {
                                nodoGrafico.Valor = valor;
                            }
                            else
                            {
                                nodoGrafico.Valor = 0;
                            }
                            graficos.Add(nodoGrafico);
                        }
                        valor = 0;
                    }
                }

                return graficos;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Devuelvo datos de graficado separados por todas las últimas fechas de venta, de las facturas de venta del cliente dado.
        /// </summary>
        /// <param name="codCliente"></param>
        /// <param name="usuario"></param>
        /// <returns></returns>
        public BusinessContainer<NodoDatosGrafico> readFacturasDeVentaFechas(string codCliente, string usuario)
        {
            try
            {
                UserSg1DataBaseContainer userSg1DataBaseContainer = new UserSg1DataBaseContainer(dataBaseAccess);
                // Unlike the other chart methods, this user check uses readByDesc(usuario,
                // string.Empty, 0) rather than readByFilter.
                userSg1DataBaseContainer.readByDesc(usuario, string.Empty, 0);
                if (userSg1DataBaseContainer.Count == 0)
                    usuario = string.Empty;

                BusinessContainer<NodoDatosGrafico> graficos = new BusinessContainer<NodoDatosGrafico>();
                ImfraDataBaseContainer imfraDataBaseContainer = new ImfraDataBaseContainer(dataBaseAccess);
                // Reads the client's invoice headers. Each header with an active client becomes
                // one node carrying the invoice's origin total and date.
                imfraDataBaseContainer.readFacturasDeVentaCliente(codCliente, usuario);

                string nodoTipo = string.Empty;
                string nombreEmpresa = string.Empty;
                string nombreCliente = codCliente;
                NodoDatosGrafico nodoGrafico = null;
                ClienteTercerosBCtl clienteTercerosBCtl;
                EmpresaBCtl empresaBCtl;

                foreach (ImfraDataBase factura in imfraDataBaseContainer)
                {
                    // The active-client check runs once per header, as in the monthly client
                    // chart.
                    clienteTercerosBCtl = getInstance().ReadClienteTercerosBCtlHeader(factura.getCLIFIM());
                    if (clienteTercerosBCtl != null && clienteTercerosBCtl.Activo)
                    {
                        nombreCliente = clienteTercerosBCtl.NombreCompleto + " [" + clienteTercerosBCtl.CltCodM + "]";
                        empresaBCtl = getInstance().readEmpresaBCtlBase(factura.getEMIBCOD());
                        // nombreEmpresa is only reassigned when the company is found.
                        if (empresaBCtl != null)
                            nombreEmpresa = empresaBCtl.Denominacion + " [" + empresaBCtl.EmpCodM + "]";
                        // Item packs the company label, series and number separated by spaces,
                        // then the invoice type and currency after semicolons. Example: label L,
                        // series S, number 57, type T and currency C give "L S 57;T;C".
                        nodoTipo = nombreEmpresa + " " + factura.getSERFIM() + " " + factura.getNROFIM() + ";" + factura.getTIPFIM() + ";" + factura.getMONFIM();
                        nodoGrafico = new NodoDatosGrafico();
                        nodoGrafico.Tipo = nombreCliente;
                        nodoGrafico.Item = nodoTipo;
                        // The value is the invoice's origin-currency total, not a line sum, and
                        // Fecha holds the invoice date.
                        nodoGrafico.Valor = factura.getIMPMORIGEN();
                        nodoGrafico.Fecha = factura.getFECFIM();
                        graficos.Add(nodoGrafico);
                    }
                }

                return graficos;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        #endregion


        #region FacturaDeVentaVencimiento

        /// <summary>
        /// Returns a blank due date without touching the database; its keys must be set before
        /// saving.
        /// </summary>
        public FacturaDeVentaVencimiento createFacturaDeVentaVencimiento() {
            return new FacturaDeVentaVencimiento();
        }

        /// <summary>
        /// Verifica si existe al menos un vencimiento de pago para la factura dada
        /// </summary>
        /// <param name="factura"></param>
        /// <returns></returns>
        public bool existsFacturaDeVentaVencimientoPago(FacturaDeVenta factura)
        {
            try
            {
                // Only the invoice key is set; which rows count as a payment due date is decided
                // inside existsVencimientoPago. CompletarDatosFactura stores this result in
                // ExisteVencimientoPago.
                Imfra2DataBase imfra2DataBase = new Imfra2DataBase(dataBaseAccess);
                imfra2DataBase.setEMIBCOD(factura.Empresa);
                imfra2DataBase.setSERFIM(factura.Serie);
                imfra2DataBase.setNROFIM(factura.NroFactura);
                // Answers for the invoice as a whole, with no line number.
                return imfra2DataBase.existsVencimientoPago();
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// The full due-date key is the invoice key plus NLINRIM, which holds the due date's
        /// CodLinea. lockFacturaDeVentaVencimiento uses this check after a failed lock.
        /// </summary>
        public bool existsFacturaDeVentaVencimiento(string empresa, string serie, long numero, int codLinea) {
            try {
                Imfra2DataBase imfra2DataBase = new Imfra2DataBase(dataBaseAccess);
	            imfra2DataBase.setEMIBCOD(empresa);
	            imfra2DataBase.setSERFIM(serie);
	            imfra2DataBase.setNROFIM(numero);
	            imfra2DataBase.setNLINRIM(codLinea);
	            return imfra2DataBase.exists();
            } catch (PersistenceException exception) {
                throw new OrathorException(exception.Message, exception);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Takes the invoice key from the factura object, returns null when the row is missing, and
        /// otherwise returns a SAVED due date with no display fields.
        /// </summary>
        public FacturaDeVentaVencimiento readFacturaDeVentaVencimiento(FacturaDeVenta factura, int codLinea) {
            try {
                Imfra2DataBase imfra2DataBase = new Imfra2DataBase(dataBaseAccess);
                imfra2DataBase.setEMIBCOD(factura.Empresa);
	            imfra2DataBase.setSERFIM(factura.Serie);
	            imfra2DataBase.setNROFIM(factura.NroFactura);
	            imfra2DataBase.setNLINRIM(codLinea);

	            // A missing row returns null before any mapping happens.
	            if (!imfra2DataBase.read())
		            return null;

                FacturaDeVentaVencimiento vencimiento = objectDataBaseToObject(imfra2DataBase);
	            return vencimiento;
            } catch (PersistenceException exception) {
                throw new OrathorException(exception.Message, exception);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Returns an empty container, never null, when there are no due dates. Each row is mapped
        /// straight to a SAVED object.
        /// </summary>
        public BusinessContainer<FacturaDeVentaVencimiento> readFacturaDeVentaVencimientos(FacturaDeVenta factura) {
            BusinessContainer<FacturaDeVentaVencimiento> businessContainer = new BusinessContainer<FacturaDeVentaVencimiento>();

	        try {
                Imfra2DataBaseContainer imfra2DataBaseContainer = new Imfra2DataBaseContainer(dataBaseAccess);
                // Only the three invoice key fields of factura are used.
                imfra2DataBaseContainer.readVencimientosByFactura( factura.Empresa, factura.Serie, factura.NroFactura);	
	
	            foreach (Imfra2DataBase imfra2DataBase in imfra2DataBaseContainer) 
		            businessContainer.Add(this.objectDataBaseToObject(imfra2DataBase));
	
	            return businessContainer;
	        } catch (PersistenceException exception) {
                throw new OrathorException(exception.Message, exception);
	        } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
	        }
	    }

        /// <summary>
        /// Esta operación debe utilizarse unicamente antes de editar el Vencimiento
        /// </summary>
        /// <param name="vencimiento"></param>
        /// <param name="bUpdate"> true para bloquear exclusivo (utilizado antes de modificar), false no exclusivo (utilizado antes de borrar) </param>
        /// <returns></returns>
        public LockingResult lockFacturaDeVentaVencimiento(FacturaDeVentaVencimiento vencimiento, bool bUpdate)
        {
            // Follows the same protocol as lockFacturaDeVenta, keyed by the due date's four key
            // fields. A LOCKED result leaves the transaction open.
            LockingResult result = LockingResult.ERROR;

            try
            {
                getInstance().beginTransaction();

                Imfra2DataBase imfra2DataBase = objectToObjectDataBase(vencimiento);
                if (!imfra2DataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    // Any of the four key fields being wrong in memory gives DELETED, because the
                    // check uses only the object's values.
                    if (!this.existsFacturaDeVentaVencimiento(vencimiento.Empresa, vencimiento.Serie, vencimiento.NroFactura, vencimiento.CodLinea))
                        result = LockingResult.DELETED;
                    else
                        result = LockingResult.BLOCKED;
                }
                else
                    result = LockingResult.LOCKED;
            }
            catch (PersistenceException exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
            catch (OrathorException exception)
            {
                getInstance().rollbackTransaction();
                // A message containing ORA-00054 becomes BLOCKED; any other message is rethrown.
                if (!exception.Message.Contains("ORA-00054"))
                    throw new OrathorException(exception.Message, exception);
                else
                    result = LockingResult.BLOCKED;
            }
            catch (Exception exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
            return result;
        }

        /// <summary>
        /// Copies every due-date column and marks the object SAVED. TipoCambio and the …ToString
        /// labels are filled only by CompletarDatosVencimientoInforme.
        /// </summary>
        private FacturaDeVentaVencimiento objectDataBaseToObject(Imfra2DataBase imfra2DataBase)
        {
            FacturaDeVentaVencimiento facturaDeVentaVencimiento = new FacturaDeVentaVencimiento();

            facturaDeVentaVencimiento.Empresa = imfra2DataBase.getEMIBCOD();
            facturaDeVentaVencimiento.Serie = imfra2DataBase.getSERFIM();
            facturaDeVentaVencimiento.NroFactura = imfra2DataBase.getNROFIM();
            facturaDeVentaVencimiento.CodLinea = imfra2DataBase.getNLINRIM();
            facturaDeVentaVencimiento.FechaVencimiento = imfra2DataBase.getFVTORIM();
            facturaDeVentaVencimiento.ImpMOrigen = imfra2DataBase.getIMPRIM();
            facturaDeVentaVencimiento.TipoRecibo = imfra2DataBase.getTIPRIM();
            facturaDeVentaVencimiento.ReciboRetencion = imfra2DataBase.getRETSN();
            facturaDeVentaVencimiento.ImpMConver = imfra2DataBase.getIMPMCONVERTIDA();
            facturaDeVentaVencimiento.IdTipoDocumento = imfra2DataBase.getIDTIPODOCUMENTO();
            facturaDeVentaVencimiento.FechaCobro = imfra2DataBase.getFECCOBRO();
            facturaDeVentaVencimiento.PersistenceState = PersistenceStateEnum.SAVED;
            return facturaDeVentaVencimiento;
        }

        /// <summary>
        /// The reverse mapping; the same record serves write, Lock and the key checks.
        /// </summary>
        private Imfra2DataBase objectToObjectDataBase(FacturaDeVentaVencimiento facturaDeVentaVencimiento)
        {
            Imfra2DataBase imfra2DataBase = new Imfra2DataBase(dataBaseAccess);

            imfra2DataBase.setEMIBCOD(facturaDeVentaVencimiento.Empresa);
            imfra2DataBase.setSERFIM(facturaDeVentaVencimiento.Serie);
            imfra2DataBase.setNROFIM(facturaDeVentaVencimiento.NroFactura);
            imfra2DataBase.setNLINRIM(facturaDeVentaVencimiento.CodLinea);
            imfra2DataBase.setFVTORIM(facturaDeVentaVencimiento.FechaVencimiento);
            imfra2DataBase.setIMPRIM(facturaDeVentaVencimiento.ImpMOrigen);
            imfra2DataBase.setTIPRIM(facturaDeVentaVencimiento.TipoRecibo);
            imfra2DataBase.setRETSN(facturaDeVentaVencimiento.ReciboRetencion);
            imfra2DataBase.setIMPMCONVERTIDA(facturaDeVentaVencimiento.ImpMConver);
            imfra2DataBase.setIDTIPODOCUMENTO(facturaDeVentaVencimiento.IdTipoDocumento);
            imfra2DataBase.setFECCOBRO(facturaDeVentaVencimiento.FechaCobro);

            return imfra2DataBase;
        }

        public int countInfFacturaDeVentaVencimientos(DateTime fechaD, DateTime fechaH, string empresa, string cliente, string moneda, string fpago, int estado)
        {
            try
            {
                // The new container is replaced at once by the result of the report call.
                BusinessContainer<FacturaDeVentaVencimiento> vencimientosCont = new BusinessContainer<FacturaDeVentaVencimiento>();
                // Reads with count set to true and begin/end -1, which skips
                // CompletarDatosVencimientoInforme, so counting costs one query plus the filter
                // lookups.
                vencimientosCont = readInfFacturaDeVentaVencimientos(fechaD, fechaH, empresa, cliente, moneda, fpago, estado, true, -1, -1);
                return vencimientosCont.Count;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        public BusinessContainer<FacturaDeVentaVencimiento> readInfFacturaDeVentaVencimientos(DateTime fechaD, DateTime fechaH, 
            string empresa, string cliente, string moneda, string fpago, int estado, bool count, int begin, int end)
        {
            try
            {
                // Follows the same pattern as readInfFacturasDeVenta. Each non-empty filter
                // (company, client, currency, payment type) is expanded through readByFilter(x, x)
                // into a quoted, comma-separated code list, and a filter with no match returns an
                // empty container. No per-user restriction is applied here.
                EmpresasDataBaseContainer empresaDBCont = new EmpresasDataBaseContainer(dataBaseAccess);
                TeCliDataBaseContainer teCliDBCont = new TeCliDataBaseContainer(dataBaseAccess);
                GMonedasDataBaseContainer monedaDBCont = new GMonedasDataBaseContainer(dataBaseAccess);
                TiposDocumentosCarteraDataBaseContainer fpagoDBCont = new TiposDocumentosCarteraDataBaseContainer(dataBaseAccess);

                bool bDatosValidos = true;

                string codEmpresaInforme = string.Empty;
                // An empty company filter leaves the list empty; unlike readInfFacturasDeVenta,
                // the user's companies are not used in its place.
                if (!empresa.Equals(string.Empty))
                {
                    empresaDBCont.readByFilter(empresa, empresa);
                    if (empresaDBCont.Count > 0)
                    {
                        foreach (EmpresasDataBase empresaData in empresaDBCont)
                        {
                            if (codEmpresaInforme.Equals(string.Empty))
                                codEmpresaInforme = "'" + empresaData.getEMIBCOD() + "'";
                            else
                                codEmpresaInforme = codEmpresaInforme + ", '" + empresaData.getEMIBCOD() + "'";
                        }
                    }
                    else
                        bDatosValidos = false;
                }
                string codClienteInforme = string.Empty;
                // Client codes are quoted text built from getcltCod().ToString().
                if (!cliente.Equals(string.Empty))
                {
                    teCliDBCont.readByFilter(cliente, cliente);
                    if (teCliDBCont.Count > 0)
                    {
                        foreach (TeCliDataBase clienteBD in teCliDBCont)
                        {
                            if (codClienteInforme.Equals(string.Empty))
                                codClienteInforme = "'" + clienteBD.getcltCod().ToString() + "'";
                            else
                                codClienteInforme = codClienteInforme + ", '" + clienteBD.getcltCod().ToString() + "'";
                        }
                    }
                    else
                        bDatosValidos = false;
                }
                string codMonedaInforme = string.Empty;
                // The currency list is built the same way; a non-empty filter with no match
                // empties the result.
                if (!moneda.Equals(string.Empty))
                {
                    monedaDBCont.readByFilter(moneda, moneda);
                    if (monedaDBCont.Count > 0)
                    {
                        foreach (GMonedasDataBase monedaBD in monedaDBCont)
                        {
                            if (codMonedaInforme.Equals(string.Empty))
                                codMonedaInforme = "'" + monedaBD.getMonCod() + "'";
                            else
                                codMonedaInforme = codMonedaInforme + ", '" + monedaBD.getMonCod() + "'";
                        }
                    }
                    else
                        bDatosValidos = false;
                }
                string codfPagoInforme = string.Empty;
                // Payment types are resolved in TiposDocumentosCartera, and their IDTIPODOCUMENTO
                // values go into the list as quoted text.
                if (!fpago.Equals(string.Empty))
                {
                    fpagoDBCont.readByFilter(fpago, fpago);
                    if (fpagoDBCont.Count > 0)
                    {
                        foreach (TiposDocumentosCarteraDataBase fPagoBD in fpagoDBCont)
                        {
                            // The id is turned into text before quoting, as the client codes are.
                            if (codfPagoInforme.Equals(string.Empty))
                                codfPagoInforme = "'" + fPagoBD.getIDTIPODOCUMENTO().ToString() + "'";
                            else
                                codfPagoInforme = codfPagoInforme + ", '" + fPagoBD.getIDTIPODOCUMENTO().ToString() + "'";
                        }
                    }
                    else
                        bDatosValidos = false;
                }

                BusinessContainer<FacturaDeVentaVencimiento> vencimientosCont = new BusinessContainer<FacturaDeVentaVencimiento>();
                // Any filter that matched nothing skips the query entirely, so the empty container
                // built above comes back.
                if (bDatosValidos)
                {
                    FacturaDeVentaVencimiento vencimientoCtl = new FacturaDeVentaVencimiento();
                    Imfra2DataBaseContainer vencimientosDB = new Imfra2DataBaseContainer(dataBaseAccess);
                    // estado, the dates and the page bounds go straight to
                    // readVencimientosByFiltros.
                    vencimientosDB.readVencimientosByFiltros(fechaD, fechaH, codEmpresaInforme, codClienteInforme, codMonedaInforme, 
                                                                codfPagoInforme, estado, begin, end);
                    // With count true, bare due dates are returned. Otherwise each one is
                    // completed for display, which reads its whole invoice with lines and due
                    // dates once per due date.
                    if (count)
                    {
                        foreach (Imfra2DataBase vencimientoVar in vencimientosDB)
                        {
                            vencimientoCtl = objectDataBaseToObject(vencimientoVar);
                            vencimientosCont.Add(objectDataBaseToObject(vencimientoVar));
                        }
                    }
                    else
                    {
                        // The display path; each due date is completed before it is added.
                        foreach (Imfra2DataBase vencimientoVar in vencimientosDB)
                        {
                            vencimientoCtl = objectDataBaseToObject(vencimientoVar);
                            CompletarDatosVencimientoInforme(vencimientoCtl);
                            vencimientosCont.Add(vencimientoCtl);
                        }
                    }
                }

                return vencimientosCont;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        private void CompletarDatosVencimientoInforme(FacturaDeVentaVencimiento venci)
        {
            // Takes the exchange data, dates, currency, company, branch, legal currency, client
            // and payment-type labels from the owning invoice. The invoice must exist: if
            // readFacturaDeVenta returns null, the next line throws, and the caller's catch turns
            // that into OrathorException.
            FacturaDeVenta factura = readFacturaDeVenta(venci.Empresa, venci.Serie, venci.NroFactura);
            venci.TipoCambio = factura.ImpTipoCambio;
            venci.FechaTipoCambioToString = factura.FechaTipoCambioToString;
            venci.FechaFacturaToString = factura.FechaFacturaToString;

            //Moneda
            VelvoRia.Core.Comunes.Moneda monedaCtl = this.getInstance().readMoneda(factura.MonedaOrigen);
            // The origin currency comes from the invoice, not from the due date.
            if (monedaCtl != null)
                venci.MonedaOriToString = monedaCtl.Descripcion + " [" + monedaCtl.Codigo + "]";

            //Empresa
            EmpresaBCtl empresaCtl = getInstance().readEmpresaBCtl(venci.Empresa);
            // Branch and legal currency come from the company lookup, so they stay unset when the
            // company is not found.
            if (empresaCtl != null)
            {
                venci.EmpresaToString = empresaCtl.Denominacion + " [" + empresaCtl.EmpCodM + "]";

                //Delegacion
                VelvoRia.Core.Comunes.Delegacion delegacionCtl = this.getInstance().readDelegacion(empresaCtl.CodEmpresa, factura.CodDelegacion);
                // The branch is looked up with the company's own code and the invoice's branch
                // code.
                if (delegacionCtl != null)
                    venci.DelegacionToString = delegacionCtl.Descripcion + " [" + delegacionCtl.Codigo + "]";

                //Moneda base
                monedaCtl = this.getInstance().readMoneda(empresaCtl.MonedaLegal);
                // The legal-currency label uses the company's MonedaLegal.
                if (monedaCtl != null)
                    venci.MonedaBaseToString = monedaCtl.Descripcion + " [" + monedaCtl.Codigo + "]";
            }
            // The client is looked up even when Cliente is 0, whereas CompletarDatosFactura skips
            // that case.
            ClienteTercerosBCtl clienteCtl = getInstance().ReadClienteTercerosBCtl(factura.Cliente);
            if (clienteCtl != null)
            {
                venci.ClienteToString = clienteCtl.NombreCompleto + " [" + clienteCtl.CltCodM + "]";
            }
            //Forma de pago
            VelvoRia.Core.Comunes.TiposDocumentosCartera tipoDocumentoCartera = this.getInstance().readTiposDocumentosCartera(venci.IdTipoDocumento);
            // The payment-type label comes from the due date's own IdTipoDocumento, not from the
            // invoice's FormaPago.
            if (tipoDocumentoCartera != null)
                venci.FormaDePagoToString = tipoDocumentoCartera.Descripcion + " [" + tipoDocumentoCartera.Id + "]";
        }

        #endregion


        #region BaseImponible

        /// <summary>
        /// The key is the invoice key plus the VAT type (IVAIIM). lockBaseImponible uses this check
        /// to tell DELETED from BLOCKED.
        /// </summary>
        public bool existsBaseImponible(string empresa, string serie, long nroFactura, string tipoIva)
        {
            try
            {
                Imfa11DataBase imfa11DataBase = new Imfa11DataBase(dataBaseAccess);
                imfa11DataBase.setEMIBCOD(empresa);
                imfa11DataBase.setSERFIM(serie);
                imfa11DataBase.setNROFIM(nroFactura);
                imfa11DataBase.setIVAIIM(tipoIva);
                return imfa11DataBase.exists();
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Returns null when no base exists for the invoice and VAT type, and otherwise a SAVED
        /// object.
        /// </summary>
        public BaseImponible readBaseImponible(string empresa, string serie, long nroFactura, string tipoIva)
        {
            try
            {
                Imfa11DataBase imfa11DataBase = new Imfa11DataBase(dataBaseAccess);
                imfa11DataBase.setEMIBCOD(empresa);
                imfa11DataBase.setSERFIM(serie);
                imfa11DataBase.setNROFIM(nroFactura);
                imfa11DataBase.setIVAIIM(tipoIva);

                // A missing row returns null before any mapping.
                if (!imfa11DataBase.read())
                    return null;

                BaseImponible baseImponible = objectDataBaseToObject(imfa11DataBase);
                return baseImponible;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// An invalid base returns normally without writing anything. A valid one is updated in its
        /// own transaction and marked SAVED after commit.
        /// </summary>
        public void updateBaseImponible(BaseImponible baseImponible)
        {
            // Unlike the invoice save methods, failing validation here throws nothing.
            if (isValidBaseImponible(baseImponible))
            {
                try
                {
                    getInstance().beginTransaction();
                    Imfa11DataBase imfa11DataBase = objectToObjectDataBase(baseImponible);
                    imfa11DataBase.update();
                    getInstance().commitTransaction();
                    baseImponible.PersistenceState = PersistenceStateEnum.SAVED;
                }
                catch (PersistenceException exception)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
                catch (Exception exception)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
            }
        }

        /// <summary>
        /// Inserts one base in its own transaction. Like updateBaseImponible, it returns without
        /// writing when validation fails. writeBasesImponibles does not go through here; it writes
        /// records directly inside the invoice transaction.
        /// </summary>
        public void writeBaseImponible(BaseImponible baseImponible)
        {
            if (isValidBaseImponible(baseImponible))
            {
                try
                {
                    getInstance().beginTransaction();
                    Imfa11DataBase imfa11DataBase = objectToObjectDataBase(baseImponible);
                    imfa11DataBase.write();
                    getInstance().commitTransaction();
                    baseImponible.PersistenceState = PersistenceStateEnum.SAVED;
                }
                catch (PersistenceException exception)
                {
                    getInstance().rollbackTransaction();
                    // A PersistenceException flagged PropagateToUI adds its message as an external
                    // error on each of the four key fields and is rethrown with RETROCEDE. Without
                    // the flag the action is CONTINUE and no fields are marked.
                    ActionOnCatch action = exception.PropagateToUI ? ActionOnCatch.RETROCEDE : ActionOnCatch.CONTINUE;
                    // The same message is attached to all four key fields, so each shows the
                    // error.
                    if (exception.PropagateToUI)
                    {
                        baseImponible.AddExternalError("empresa", exception.Message);
                        baseImponible.AddExternalError("serie", exception.Message);
                        baseImponible.AddExternalError("nroFactura", exception.Message);
                        baseImponible.AddExternalError("tipoIva", exception.Message);
                    }
                    // The chosen action travels with the OrathorException; other exceptions below
                    // use the plain constructor.
                    throw new OrathorException(exception.Message, exception, action);
                }
                catch (Exception exception)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
            }
        }

        public bool isValidBaseImponible(BaseImponible baseImponible)
        {
            // Validation is entirely the BaseImponible's own IsValid; the controller adds no rule.
            return baseImponible.IsValid();
        }

        /// <summary>
        /// Deletes one base by key in its own transaction. PropagateToUI chooses RETROCEDE or
        /// CONTINUE as in writeBaseImponible, but no fields are marked.
        /// </summary>
        public void deleteBaseImponible(string empresa, string serie, long nroFactura, string tipoIva)
        {
            try
            {
                getInstance().beginTransaction();
                Imfa11DataBase imfa11DataBase = new Imfa11DataBase(dataBaseAccess);
                imfa11DataBase.setEMIBCOD(empresa);
                imfa11DataBase.setSERFIM(serie);
                imfa11DataBase.setNROFIM(nroFactura);
                imfa11DataBase.setIVAIIM(tipoIva);
                imfa11DataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException exception)
            {
                getInstance().rollbackTransaction();
                // Only the action is derived here; the base object is not available to take
                // errors.
                ActionOnCatch action = exception.PropagateToUI ? ActionOnCatch.RETROCEDE : ActionOnCatch.CONTINUE;
                throw new OrathorException(exception.Message, exception, action);
            }
            catch (Exception exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
        }

        public void deleteBaseImponible(BaseImponible baseImponible)
        {
            this.deleteBaseImponible(baseImponible.Empresa, baseImponible.Serie, baseImponible.NroFactura, baseImponible.TipoIva);
            // Runs only after the delete committed, since an exception from the call above skips
            // it.
            baseImponible.setDeleted();
        }

        /// <summary>
        /// Esta operación debe utilizarse unicamente antes de editar la Base Imponible
        /// </summary>
        /// <param name="baseImponible"></param>
        /// <param name="bUpdate"> true para bloquear exclusivo (utilizado antes de modificar), false no exclusivo (utilizado antes de borrar) </param>
        /// <returns></returns>
        public LockingResult lockBaseImponible(BaseImponible baseImponible, bool bUpdate)
        {
            // Follows the same protocol as lockFacturaDeVenta, keyed by the invoice key plus VAT
            // type. A LOCKED result leaves the transaction open.
            LockingResult result = LockingResult.ERROR;
            
            try
            {
                getInstance().beginTransaction();
                    Imfa11DataBase imfa11DataBase = objectToObjectDataBase(baseImponible);
                    // The record is built from the in-memory base; only its key fields matter for
                    // the lock.
                    if (!imfa11DataBase.Lock())
                    {
                        getInstance().rollbackTransaction();
                        if (!this.existsBaseImponible(baseImponible.Empresa, baseImponible.Serie, baseImponible.NroFactura, baseImponible.TipoIva))
                            result = LockingResult.DELETED;
                        else
                            result = LockingResult.BLOCKED;
                    }
                    else
                        result = LockingResult.LOCKED;
                
            }
            catch (PersistenceException exception)
            {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
            }
            catch (OrathorException exception)
            {
                getInstance().rollbackTransaction();
                // A message containing ORA-00054 becomes BLOCKED; any other message is rethrown.
                if (!exception.Message.Contains("ORA-00054"))
                    throw new OrathorException(exception.Message, exception);
                else
                    result = LockingResult.BLOCKED;
            }
            catch (Exception exception)
            {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
            }
            return result;
        }

        /// <summary>
        /// This overload searches bases by text through readByDesc, with rows passed on unchanged,
        /// and returns SAVED objects.
        /// </summary>
        public BusinessContainer<BaseImponible> readBaseImponible(string searchText, int rows)
        {
            try
            {
                Imfa11DataBaseContainer imfa11DataBaseContainer = new Imfa11DataBaseContainer(dataBaseAccess);
                // Both the search text and rows go to readByDesc as given.
                imfa11DataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<BaseImponible> baseImponibles = new BusinessContainer<BaseImponible>();              
                IEnumerator iterator = imfa11DataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    Imfa11DataBase imfa11DataBase = (Imfa11DataBase)iterator.Current;
                    baseImponibles.Add(objectDataBaseToObject(imfa11DataBase));
                }
                
                return baseImponibles;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Reads the bases stored for one invoice key, such as those writeBasesImponibles rebuilds
        /// on each save.
        /// </summary>
        public BusinessContainer<BaseImponible> readBasesImponiblesByFactura(FacturaDeVenta factura)
        {
            try
            {
                Imfa11DataBaseContainer imfa11DataBaseContainer = new Imfa11DataBaseContainer(dataBaseAccess);
                // Only the invoice's three key fields are read from factura.
                imfa11DataBaseContainer.readBasesImponiblesByFactura(factura.Empresa, factura.Serie, factura.NroFactura);

                BusinessContainer<BaseImponible> baseImponibles = new BusinessContainer<BaseImponible>();
                IEnumerator iterator = imfa11DataBaseContainer.GetEnumerator();
                while (iterator.MoveNext())
                {
                    Imfa11DataBase imfa11DataBase = (Imfa11DataBase)iterator.Current;
                    baseImponibles.Add(objectDataBaseToObject(imfa11DataBase));
                }

                return baseImponibles;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Maps all eleven columns, including the recargo and IGIC pairs that writeBasesImponibles
        /// leaves at their initial values.
        /// </summary>
        private BaseImponible objectDataBaseToObject(Imfa11DataBase imfa11DataBase)
        {
            BaseImponible baseImponible = new BaseImponible();

            baseImponible.Empresa = imfa11DataBase.getEMIBCOD();
            baseImponible.Serie = imfa11DataBase.getSERFIM();
            baseImponible.NroFactura = imfa11DataBase.getNROFIM();
            baseImponible.TipoIva = imfa11DataBase.getIVAIIM();
            // BASIIM holds the base amount; PORIIM and IMPIIM, mapped next, hold the VAT
            // percentage and amount.
            baseImponible.ImpBaseImponible = imfa11DataBase.getBASIIM();
            baseImponible.PorcIva = imfa11DataBase.getPORIIM();
            baseImponible.ImporteIva = imfa11DataBase.getIMPIIM();
            baseImponible.PorcRecargo = imfa11DataBase.getRECIIM();
            baseImponible.ImporteRecargo = imfa11DataBase.getIMRIIM();
            baseImponible.PorcIgic = imfa11DataBase.getIGIIIM();
            baseImponible.ImporteIgic = imfa11DataBase.getIMIIIM();

            baseImponible.PersistenceState = PersistenceStateEnum.SAVED;
            return baseImponible;
        }

        /// <summary>
        /// The reverse mapping, used for update, write, delete-free Lock checks and the bulk writes
        /// in writeBasesImponibles.
        /// </summary>
        private Imfa11DataBase objectToObjectDataBase(BaseImponible baseImponible)
        {
            Imfa11DataBase imfa11DataBase = new Imfa11DataBase(dataBaseAccess);

            imfa11DataBase.setEMIBCOD(baseImponible.Empresa);
            imfa11DataBase.setSERFIM(baseImponible.Serie);
            imfa11DataBase.setNROFIM(baseImponible.NroFactura);
            imfa11DataBase.setIVAIIM(baseImponible.TipoIva);
            imfa11DataBase.setBASIIM(baseImponible.ImpBaseImponible);
            imfa11DataBase.setPORIIM(baseImponible.PorcIva);
            imfa11DataBase.setIMPIIM(baseImponible.ImporteIva);
            imfa11DataBase.setRECIIM(baseImponible.PorcRecargo);
            imfa11DataBase.setIMRIIM(baseImponible.ImporteRecargo);
            imfa11DataBase.setIGIIIM(baseImponible.PorcIgic);
            imfa11DataBase.setIMIIIM(baseImponible.ImporteIgic);

            return imfa11DataBase;
        }

        #endregion
        /// <summary>
        /// Graba la factura en la B.D. y le asigna el n.º de factura
        /// </summary>
        /// <param name="facturaDeVenta"></param>
        public void writeFacturaDeVentaBCtl(FacturaDeVenta facturaDeVenta)
        {
            // Numbers a new invoice from its series. The counter is raised by one, saved, and
            // copied into NroFactura before the rows are written, all in one transaction. An
            // invalid invoice throws OrathorException before any work.
            if (isValidFacturaDeVenta(facturaDeVenta))
            {
                try
                {
                    // The series read, the counter update and every row write share this
                    // transaction, so a failure leaves the counter as it was in the database.
                    getInstance().beginTransaction();

                    // The series must exist. If readSerie returns null, the increment below throws
                    // and the general catch rolls back and rethrows as OrathorException.
                    Serie serie = getInstance().readSerie(facturaDeVenta.Empresa, facturaDeVenta.Serie);
                    // Example: a counter at 56 becomes 57, is stored, and invoice 57 is written.
                    serie.CantFacturas++;
                    getInstance().updateSerieInternal(serie);
                    // NroFactura is set before writeFacturaDeVentaInternal so that the number
                    // reaches the lines and due dates. After a rollback, the object keeps the
                    // assigned number and the renumbered lines.
                    facturaDeVenta.NroFactura = serie.CantFacturas;

                    // Writes the header, the kept lines, the kept due dates and the recomputed VAT
                    // bases under the new number.
                    this.writeFacturaDeVentaInternal(facturaDeVenta);

                    // States change only after commit, following the same rule as
                    // writeFacturaDeVenta.
                    getInstance().commitTransaction();
                    facturaDeVenta.PersistenceState = PersistenceStateEnum.SAVED;
                    foreach (FacturaDeVentaLinea linea in facturaDeVenta.Lineas)
                    {
                        if (linea.PersistenceState != PersistenceStateEnum.DELETED && linea.PersistenceState != PersistenceStateEnum.TO_DELETE)
                        {
                            linea.PersistenceState = PersistenceStateEnum.SAVED;
                        }
                    }
                    foreach (FacturaDeVentaVencimiento vencimiento in facturaDeVenta.Vencimientos)
                    {
                        if (vencimiento.PersistenceState != PersistenceStateEnum.DELETED && vencimiento.PersistenceState != PersistenceStateEnum.TO_DELETE)
                        {
                            vencimiento.PersistenceState = PersistenceStateEnum.SAVED;
                        }
                    }
                }
                catch (PersistenceException exception)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
                catch (Exception exception)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
            }
            else
            {
                // Reached only when validation fails; the series counter has not been read or
                // changed.
                throw new OrathorException();
            }
        }
    }
}
