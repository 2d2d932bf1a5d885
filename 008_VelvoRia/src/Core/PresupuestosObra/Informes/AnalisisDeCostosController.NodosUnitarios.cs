/*
 * Builds the real-cost lines of a cost analysis for one work, chapter and decomposed item over a
 * date range. It reads four sources: machinery parts, purchase invoice lines, expense and income
 * records, and article interchanges. The NodosUnitarios methods fold records that carry a unit
 * code into a Hashtable owned by the caller, keyed by that code, so sources called on the same
 * table add into the same node. The ArticulosSueltos methods take the blank-unit records from the
 * same read and return a new container, grouped by article or into a few summary nodes.
 */
using System;
using System.Data.OracleClient;
using System.Collections;
using VelvoRia.Core.Util;


namespace VelvoRia.Core.PresupuestosObra.Informes
{
    internal partial class AnalisisDeCostosController : BaseController
    {
        #region métodos privados
        /// <summary>
        /// Adds machinery parts that carry a unit code to the caller's table. Each part's units are
        /// its time units, and its amount is time units times hourly price. eTipo only filters the
        /// read here: no nature check is made on the unit, so every part with a non-blank unit code
        /// is counted.
        /// </summary>
        private void NodosUnitariosPartesI1(Hashtable hashTableNodos, string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {
            try
            {
                BusinessContainer<ParteDeMaquinaria> bcPartes = new BusinessContainer<ParteDeMaquinaria>();
                bcPartes = getInstance().readParteDeMaquinariaObra(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);
                // ArticulosSueltosPartesI1 repeats this read and takes the blank-unit parts that
                // this loop skips.
                foreach (ParteDeMaquinaria iPartes in bcPartes)
                {
                    // A null unit code makes Trim throw, and the catch below rethrows that as
                    // OrathorException.
                    if (!iPartes.Unitario.Trim().Equals(string.Empty))
                    {
                        // The key is the untrimmed code, so codes that differ only in surrounding
                        // spaces make separate nodes.
                        string sClave = iPartes.Unitario;
                        // The node found here may have been put in the table by another method
                        // that shares it, not only by an earlier part in this loop.
                        if (hashTableNodos.Contains(sClave))
                        {
                            NodoAnalisisDetallado regAnalisis = (NodoAnalisisDetallado)hashTableNodos[sClave];
                            // Example: a node at 5 units and 200, plus a part of 3 hours at 40 per
                            // hour, becomes 8 units and 320.
                            regAnalisis.UnidadesReal = regAnalisis.UnidadesReal + iPartes.UnidadesTiempo;
                            regAnalisis.ImporteReal = regAnalisis.ImporteReal + (iPartes.UnidadesTiempo * iPartes.PrecioHora);
                        }
                        else
                        {
                            NodoAnalisisDetallado regAnalisis = new NodoAnalisisDetallado();
                            regAnalisis.Obra = sObrCod;
                            regAnalisis.Capitulo = sCapCod;
                            regAnalisis.Descompuesto = sDesCod;
                            regAnalisis.Unitario = iPartes.Unitario;
                            // When the unit exists, it supplies the description and the planned
                            // price, rounded to DECPRE decimal places.
                            VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario objUnitario = getInstance().readUnitario(sObrCod, sTPreCod, iPartes.Unitario);
                            if (objUnitario != null)
                            {
                                regAnalisis.DescUnitario = objUnitario.Descripcion;
                                regAnalisis.PrecioPrev = Math.Round(objUnitario.PrecioCompra, this.DECPRE);
                            }
                            else
                            {
                                // With no unit, the code is tried as a decomposed item, and only
                                // one with EsPartida == 1 lends its description. PrecioPrev stays
                                // unset in both fallback cases.
                                PresupuestosObra.Presupuestos.Descompuesto objDescompuesto = getInstance().readDescompuesto(sObrCod, sTPreCod, iPartes.Unitario);
                                // The null test comes first, so EsPartida is never read on an item
                                // that was not found.
                                if (objDescompuesto != null && objDescompuesto.EsPartida == 1)
                                {
                                    regAnalisis.DescUnitario = objDescompuesto.Descripcion;
                                }
                                else
                                {
                                    // The node is still stored with this text, so the part's cost
                                    // is kept even though its code resolves to nothing.
                                    regAnalisis.DescUnitario = "Unitario Erroneo. No existe en BD.";
                                }
                            }
                            // Unit-keyed part nodes carry no article, so both article fields are
                            // set empty rather than left at their defaults.
                            regAnalisis.Articulo = string.Empty;
                            regAnalisis.DescArticulo = string.Empty;
                            regAnalisis.UnidadesReal = iPartes.UnidadesTiempo;
                            regAnalisis.ImporteReal = iPartes.UnidadesTiempo * iPartes.PrecioHora;
                            // The Contains check above guarantees the key is absent here, so Add
                            // does not meet a duplicate.
                            hashTableNodos.Add(sClave, regAnalisis);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Wraps any failure from the read, the lookups or a null code, keeping the
                // original as the inner exception and copying its message.
                throw new OrathorException(exception.Message, exception);
            }
        }
        /// <summary>
        /// Collects machinery parts with a blank unit code into one node per fixed-asset code and
        /// returns them in a new container. The caller's table is not touched.
        /// </summary>
        private BusinessContainer<NodoAnalisisDetallado> ArticulosSueltosPartesI1(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {
            BusinessContainer<NodoAnalisisDetallado> bcNodosAnalisis = new BusinessContainer<NodoAnalisisDetallado>();
            // Records whether the current part merged into an existing node. It is reset for each
            // part before the scan.
            bool bGuardado = false;
            try
            {
                BusinessContainer<ParteDeMaquinaria> bcPartes = new BusinessContainer<ParteDeMaquinaria>();
                // Same read with the same arguments as NodosUnitariosPartesI1. This method keeps
                // the parts that one skips.
                bcPartes = getInstance().readParteDeMaquinariaObra(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);
                foreach (ParteDeMaquinaria iPartes in bcPartes)
                {
                    if (iPartes.Unitario.Trim().Equals(string.Empty))
                    {
                        bGuardado = false;
                        foreach (NodoAnalisisDetallado analisis in bcNodosAnalisis)
                        {
                            // Obra, Capitulo and Descompuesto are always this method's own
                            // arguments for nodes in this container, so in effect the match is on
                            // the asset code alone. The scan is linear, so its cost grows with the
                            // number of distinct assets.
                            if (analisis.Obra.Equals(sObrCod) && analisis.Capitulo.Equals(sCapCod) && analisis.Descompuesto.Equals(sDesCod) && analisis.Articulo.Equals(iPartes.CodInmovilizadoIngreso))
                            {
                                // Example: asset parts of 2 and 6 hours at 30 per hour end as one
                                // node of 8 units and 240.
                                analisis.UnidadesReal = analisis.UnidadesReal + iPartes.UnidadesTiempo;
                                analisis.ImporteReal = analisis.ImporteReal + (iPartes.UnidadesTiempo * iPartes.PrecioHora);
                                bGuardado = true;
                                // At most one node per asset code exists, because a node is only
                                // created when none matched.
                                break;
                            }
                        }
                        if (!bGuardado)
                        {
                            NodoAnalisisDetallado regAnalisis = new NodoAnalisisDetallado();
                            regAnalisis.Obra = sObrCod;
                            regAnalisis.Capitulo = sCapCod;
                            regAnalisis.Descompuesto = sDesCod;
                            // ParInm is a fixed label in the Unitario column for these asset
                            // nodes, not a key into any table.
                            regAnalisis.Unitario = "ParInm";
                            regAnalisis.Articulo = iPartes.CodInmovilizadoIngreso;
                            // An empty asset code still gets its own node but no asset lookup.
                            // DescArticulo then stays at its default, as it does when the lookup
                            // finds nothing.
                            if (!iPartes.CodInmovilizadoIngreso.Equals(string.Empty))
                            {
                                VelvoRia.Core.Inmovilizados.Inmovilizado inmov = getInstance().readInmovilizado(iPartes.CodInmovilizadoIngreso);
                                if (inmov != null)
                                    regAnalisis.DescArticulo = inmov.Descripcion;
                            }
                            regAnalisis.UnidadesReal = iPartes.UnidadesTiempo;
                            regAnalisis.ImporteReal = iPartes.UnidadesTiempo * iPartes.PrecioHora;
                            bcNodosAnalisis.Add(regAnalisis);
                        }
                    }
                }
                return bcNodosAnalisis;
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }
        /// <summary>
        /// Adds purchase invoice lines that carry a unit code to the caller's table, filtered by
        /// the unit's nature. When the unit exists, its Naturaleza must equal eTipo; when it does
        /// not exist, the line counts only if eTipo is MAT. Lines that fail the filter are dropped,
        /// not stored.
        /// </summary>
        private void NodosUnitariosCosfaol(Hashtable hashTableNodos, string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {
            BusinessContainer<VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea> bcFacturasCompraLinea = new BusinessContainer<VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea>();
            // This read is outside the try, so its exceptions reach the caller without the
            // OrathorException wrapping.
            bcFacturasCompraLinea = getInstance().readCostoFacturasCompra(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);

            try
            {
                foreach (VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea iFacturaLinea in bcFacturasCompraLinea)
                {
                    // Blank-unit lines are left to ArticulosSueltosCosfaol, which repeats the same
                    // read.
                    if (!iFacturaLinea.Unitario.Trim().Equals(string.Empty))
                    {
                        string sClave = iFacturaLinea.Unitario;
                        if (hashTableNodos.Contains(sClave))
                        {
                            NodoAnalisisDetallado regAnalisis = (NodoAnalisisDetallado)hashTableNodos[sClave];
                            // The unit is read again for every line, even when its node already
                            // exists, because the nature filter is applied per line.
                            VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario objUnitario = getInstance().readUnitario(sObrCod, sTPreCod, iFacturaLinea.Unitario);
                            if (objUnitario != null)
                            {
                                // eTipo is already a string, so ToString returns it unchanged, and
                                // Equals compares the two strings ordinally and case-sensitively.
                                if (objUnitario.Naturaleza.Equals(eTipo.ToString()))
                                {
                                    // A line with an article adds its units and a discounted
                                    // amount. A line without one counts as a single unit and adds
                                    // its tax base instead.
                                    if (!iFacturaLinea.CodArticulo.Trim().Equals(string.Empty))
                                    {
                                        regAnalisis.UnidadesReal = regAnalisis.UnidadesReal + iFacturaLinea.Unidades;
                                        // Descuento is a percentage: 10 units at 5 with Descuento
                                        // 20 gives 50 - 50*20/100 = 40.
                                        regAnalisis.ImporteReal = regAnalisis.ImporteReal +
                                            (iFacturaLinea.Descuento == 0 ? iFacturaLinea.Unidades * iFacturaLinea.Precio : iFacturaLinea.Unidades * iFacturaLinea.Precio - iFacturaLinea.Unidades * iFacturaLinea.Precio * iFacturaLinea.Descuento / 100);
                                    }
                                    else
                                    {
                                        // Example: two article-less lines with tax bases 100 and
                                        // 250 add 2 units and 350 to the node.
                                        regAnalisis.UnidadesReal++;
                                        regAnalisis.ImporteReal = regAnalisis.ImporteReal + iFacturaLinea.BaseImponible;
                                    }
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {
                                // Reached only when the unit code no longer resolves. Under MAT
                                // the line is added by the same rules as above.
                                if (!iFacturaLinea.CodArticulo.Trim().Equals(string.Empty))
                                {
                                    regAnalisis.UnidadesReal = regAnalisis.UnidadesReal + iFacturaLinea.Unidades;
                                    regAnalisis.ImporteReal = regAnalisis.ImporteReal +
                                        (iFacturaLinea.Descuento == 0 ? iFacturaLinea.Unidades * iFacturaLinea.Precio : iFacturaLinea.Unidades * iFacturaLinea.Precio - iFacturaLinea.Unidades * iFacturaLinea.Precio * iFacturaLinea.Descuento / 100);
                                }
                                else
                                {
                                    regAnalisis.UnidadesReal++;
                                    regAnalisis.ImporteReal = regAnalisis.ImporteReal + iFacturaLinea.BaseImponible;
                                }
                            }
                        }
                        else
                        {

                            // First line for this unit code. The node is created only if the line
                            // passes the nature filter, so a rejected line leaves the key absent
                            // and the next line with that code is tested here again.
                            VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario objUnitario = getInstance().readUnitario(sObrCod, sTPreCod, iFacturaLinea.Unitario);
                            if (objUnitario != null)
                            {
                                if (objUnitario.Naturaleza.Equals(eTipo.ToString()))
                                {
                                    NodoAnalisisDetallado regAnalisis = new NodoAnalisisDetallado();
                                    regAnalisis.Obra = sObrCod;
                                    regAnalisis.Capitulo = sCapCod;
                                    regAnalisis.Descompuesto = sDesCod;
                                    regAnalisis.Unitario = iFacturaLinea.Unitario;
                                    regAnalisis.DescUnitario = objUnitario.Descripcion;
                                    regAnalisis.PrecioPrev = Math.Round(objUnitario.PrecioCompra, this.DECPRE);
                                    // Unit-keyed invoice nodes label the article column as a
                                    // group, and Articulo itself is not set.
                                    regAnalisis.DescArticulo = "Grupo Articulos";
                                    if (!iFacturaLinea.CodArticulo.Trim().Equals(string.Empty))
                                    {
                                        regAnalisis.UnidadesReal = iFacturaLinea.Unidades;
                                        regAnalisis.ImporteReal =
                                            (iFacturaLinea.Descuento == 0 ? iFacturaLinea.Unidades * iFacturaLinea.Precio : iFacturaLinea.Unidades * iFacturaLinea.Precio - iFacturaLinea.Unidades * iFacturaLinea.Precio * iFacturaLinea.Descuento / 100);
                                    }
                                    else
                                    {
                                        // An article-less line starts the node at one unit with
                                        // its tax base as the amount, matching the increment
                                        // applied to later lines.
                                        regAnalisis.UnidadesReal = 1;
                                        regAnalisis.ImporteReal = iFacturaLinea.BaseImponible;
                                    }
                                    hashTableNodos.Add(sClave, regAnalisis);
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {
                                // Unknown unit under MAT: the node is kept with an error
                                // description and no planned price.
                                NodoAnalisisDetallado regAnalisis = new NodoAnalisisDetallado();
                                regAnalisis.Obra = sObrCod;
                                regAnalisis.Capitulo = sCapCod;
                                regAnalisis.Descompuesto = sDesCod;
                                regAnalisis.Unitario = iFacturaLinea.Unitario;
                                regAnalisis.DescUnitario = "Unitario Erroneo. No existe en BD.";
                                regAnalisis.DescArticulo = "Grupo Articulos";
                                if (!iFacturaLinea.CodArticulo.Trim().Equals(string.Empty))
                                {
                                    regAnalisis.UnidadesReal = iFacturaLinea.Unidades;
                                    regAnalisis.ImporteReal =
                                        (iFacturaLinea.Descuento == 0 ? iFacturaLinea.Unidades * iFacturaLinea.Precio : iFacturaLinea.Unidades * iFacturaLinea.Precio - iFacturaLinea.Unidades * iFacturaLinea.Precio * iFacturaLinea.Descuento / 100);
                                }
                                else
                                {
                                    regAnalisis.UnidadesReal = 1;
                                    regAnalisis.ImporteReal = iFacturaLinea.BaseImponible;
                                }
                                hashTableNodos.Add(sClave, regAnalisis);
                            }
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                // Wraps failures raised inside the loop, such as a null unit or article code or a
                // failed unit read.
                throw new OrathorException(exception.Message, exception);
            }
        }
        /// <summary>
        /// Collects invoice lines with a blank unit code and returns them in a new container. Lines
        /// with an article are grouped per article code under the unit text Factura, and all lines
        /// without an article are summed into one F.Global node.
        /// </summary>
        private BusinessContainer<NodoAnalisisDetallado> ArticulosSueltosCosfaol(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {
            BusinessContainer<NodoAnalisisDetallado> bcNodosAnalisis = new BusinessContainer<NodoAnalisisDetallado>();

            BusinessContainer<VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea> bcFacturasCompraLinea = new BusinessContainer<VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea>();
            // As in NodosUnitariosCosfaol, this read sits outside the try.
            bcFacturasCompraLinea = getInstance().readCostoFacturasCompra(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);

            // Single summary node for article-less lines. It is created on the first such line and
            // appended only after the loop.
            NodoAnalisisDetallado regFacturaGlobal = null;
            bool bGuardado = false;
            try
            {
                foreach (VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea iFacturaLinea in bcFacturasCompraLinea)
                {
                    if (iFacturaLinea.Unitario.Trim().Equals(string.Empty))
                    {
                        // This test and the one below are complements, so each blank-unit line
                        // goes to exactly one of the two groups.
                        if (!iFacturaLinea.CodArticulo.Trim().Equals(string.Empty))
                        {
                            bGuardado = false;
                            foreach (NodoAnalisisDetallado analisis in bcNodosAnalisis)
                            {
                                // During the loop every node in the container has Unitario
                                // Factura, because the global node joins only afterwards, so in
                                // effect the match rests on the article code.
                                if (analisis.Obra.Equals(sObrCod) && analisis.Capitulo.Equals(sCapCod) && analisis.Descompuesto.Equals(sDesCod) && analisis.Articulo.Equals(iFacturaLinea.CodArticulo) && analisis.Unitario.Equals("Factura"))
                                {
                                    analisis.UnidadesReal = analisis.UnidadesReal + iFacturaLinea.Unidades;
                                    // Same discount rule as the unit-keyed path: units times
                                    // price, less Descuento percent of that product.
                                    analisis.ImporteReal = analisis.ImporteReal +
                                        (iFacturaLinea.Descuento == 0 ? iFacturaLinea.Unidades * iFacturaLinea.Precio : iFacturaLinea.Unidades * iFacturaLinea.Precio - iFacturaLinea.Unidades * iFacturaLinea.Precio * iFacturaLinea.Descuento / 100);
                                    bGuardado = true;
                                    break;
                                }
                            }
                            if (!bGuardado)
                            {
                                NodoAnalisisDetallado regAnalisis = new NodoAnalisisDetallado();
                                regAnalisis.Obra = sObrCod;
                                regAnalisis.Capitulo = sCapCod;
                                regAnalisis.Descompuesto = sDesCod;
                                regAnalisis.Unitario = "Factura";
                                regAnalisis.Articulo = iFacturaLinea.CodArticulo;
                                // The description comes from the first line for the article, and
                                // later lines for it leave it unchanged.
                                regAnalisis.DescArticulo = iFacturaLinea.DescArticulo;
                                regAnalisis.UnidadesReal = iFacturaLinea.Unidades;
                                regAnalisis.ImporteReal =
                                    (iFacturaLinea.Descuento == 0 ? iFacturaLinea.Unidades * iFacturaLinea.Precio : iFacturaLinea.Unidades * iFacturaLinea.Precio - iFacturaLinea.Unidades * iFacturaLinea.Precio * iFacturaLinea.Descuento / 100);
                                bcNodosAnalisis.Add(regAnalisis);
                            }
                        }
                        if (iFacturaLinea.CodArticulo.Trim().Equals(string.Empty))
                        {
                            if (regFacturaGlobal == null)
                            {
                                regFacturaGlobal = new NodoAnalisisDetallado();
                                regFacturaGlobal.Obra = sObrCod;
                                regFacturaGlobal.Capitulo = sCapCod;
                                regFacturaGlobal.Descompuesto = sDesCod;
                                regFacturaGlobal.Unitario = "F.Global";
                                regFacturaGlobal.Articulo = "Sin articulo";
                                regFacturaGlobal.DescArticulo = "Factura Global";
                                // Example: article-less lines with tax bases 100 and 250 leave the
                                // global node at 2 units and 350.
                                regFacturaGlobal.UnidadesReal = 1;
                                regFacturaGlobal.ImporteReal = iFacturaLinea.BaseImponible;
                            }
                            else
                            {
                                regFacturaGlobal.UnidadesReal++;
                                regFacturaGlobal.ImporteReal = regFacturaGlobal.ImporteReal + iFacturaLinea.BaseImponible;
                            }
                        }
                    }
                }
                // When the global node exists, it is the last item returned.
                if (regFacturaGlobal != null)
                {
                    bcNodosAnalisis.Add(regFacturaGlobal);
                }
                return bcNodosAnalisis;
            }
            catch (System.Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }
        /// <summary>
        /// Adds expense and income records that carry a unit code to the caller's table, using the
        /// same nature filter as the invoice method. Each record counts as one unit. Type G adds
        /// its amount, and any other type subtracts it.
        /// </summary>
        private void NodosUnitariosCosgiol(Hashtable hashTableNodos, string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {
            BusinessContainer<VelvoRia.Core.PresupuestosObra.GastoIngreso> bcCosteGastoIngreso = new BusinessContainer<VelvoRia.Core.PresupuestosObra.GastoIngreso>();
            bcCosteGastoIngreso = getInstance().readCostoGastoIngreso(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);

            try
            {
                foreach (VelvoRia.Core.PresupuestosObra.GastoIngreso iGI in bcCosteGastoIngreso)
                {
                    // Blank-unit records are left to ArticulosSueltosCosgiol, which repeats the
                    // same read.
                    if (!iGI.Unitario.Trim().Equals(string.Empty))
                    {
                        string sClave = iGI.Unitario;
                        if (hashTableNodos.Contains(sClave))
                        {
                            VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario objUnitario = getInstance().readUnitario(sObrCod, sTPreCod, iGI.Unitario);
                            if (objUnitario != null)
                            {
                                // Here eTipo is compared directly, without ToString.
                                if (objUnitario.Naturaleza.Equals(eTipo))
                                {
                                    // The node is fetched only after the filter passes, so a
                                    // rejected record changes nothing.
                                    NodoAnalisisDetallado regAnalisis = (NodoAnalisisDetallado)hashTableNodos[sClave];
                                    regAnalisis.UnidadesReal++;
                                    regAnalisis.ImporteReal = regAnalisis.ImporteReal + (iGI.Tipo == "G" ? iGI.Importe : iGI.Importe * -1);
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {
                                // Under MAT, a record whose unit no longer resolves is still added
                                // to the existing node.
                                NodoAnalisisDetallado regAnalisis = (NodoAnalisisDetallado)hashTableNodos[sClave];
                                regAnalisis.UnidadesReal++;
                                regAnalisis.ImporteReal = regAnalisis.ImporteReal + (iGI.Tipo == "G" ? iGI.Importe : iGI.Importe * -1);
                            }
                        }
                        else
                        {
                            VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario objUnitario = getInstance().readUnitario(sObrCod, sTPreCod, iGI.Unitario);
                            if (objUnitario != null)
                            {
                                if (objUnitario.Naturaleza.Equals(eTipo))
                                {
                                    NodoAnalisisDetallado regAnalisis = new NodoAnalisisDetallado();
                                    regAnalisis.Obra = sObrCod;
                                    regAnalisis.Capitulo = sCapCod;
                                    regAnalisis.Descompuesto = sDesCod;
                                    regAnalisis.Unitario = iGI.Unitario;
                                    regAnalisis.DescUnitario = objUnitario.Descripcion;
                                    regAnalisis.PrecioPrev = Math.Round(objUnitario.PrecioCompra, this.DECPRE);
                                    // The article label comes from the record that creates the
                                    // node. Later records of the other type leave it unchanged.
                                    regAnalisis.Articulo = (iGI.Tipo == "G" ? "Gasto" : "Ingreso");
                                    regAnalisis.DescArticulo = "Grupo Articulos";
                                    regAnalisis.UnidadesReal = 1;
                                    // Creation uses the same sign rule as later additions, so the
                                    // first record's amount is stored exactly as it would be
                                    // added.
                                    regAnalisis.ImporteReal = iGI.Tipo == "G" ? iGI.Importe : iGI.Importe * -1;
                                    hashTableNodos.Add(sClave, regAnalisis);
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {

                                NodoAnalisisDetallado regAnalisis = new NodoAnalisisDetallado();
                                regAnalisis.Obra = sObrCod;
                                regAnalisis.Capitulo = sCapCod;
                                regAnalisis.Descompuesto = sDesCod;
                                regAnalisis.Unitario = iGI.Unitario;
                                regAnalisis.Articulo = (iGI.Tipo == "G" ? "Gasto" : "Ingreso");
                                // Unknown unit under MAT: the node is kept with an error
                                // description and no planned price.
                                regAnalisis.DescUnitario = "Unitario Erroneo. No existe en BD.";
                                regAnalisis.DescArticulo = "Grupo Articulos";
                                regAnalisis.UnidadesReal = 1;
                                regAnalisis.ImporteReal = (iGI.Tipo == "G" ? iGI.Importe : iGI.Importe * -1);
                                hashTableNodos.Add(sClave, regAnalisis);
                            }
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }
        private BusinessContainer<NodoAnalisisDetallado> ArticulosSueltosCosgiol(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string tipoCosto)
        {
            BusinessContainer<NodoAnalisisDetallado> bcNodosAnalisis = new BusinessContainer<NodoAnalisisDetallado>();
            BusinessContainer<VelvoRia.Core.PresupuestosObra.GastoIngreso> bcCosteGastoIngreso = new BusinessContainer<VelvoRia.Core.PresupuestosObra.GastoIngreso>();

            // Both summary nodes start null, and each is created on the first record of its kind.
            NodoAnalisisDetallado regGasto = null;
            NodoAnalisisDetallado regIngreso = null;
            // This read is outside the try, so its failures are not wrapped.
            bcCosteGastoIngreso = getInstance().readCostoGastoIngreso(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, tipoCosto);

            try
            {
                foreach (VelvoRia.Core.PresupuestosObra.GastoIngreso iGI in bcCosteGastoIngreso)
                {
                    // Only blank-unit records are kept. Those with a unit code are handled by
                    // NodosUnitariosCosgiol.
                    if (iGI.Unitario.Trim().Equals(string.Empty))
                    {
                        if (iGI.Tipo == "I")
                        {
                            if (regIngreso == null)
                            {
                                regIngreso = new NodoAnalisisDetallado();
                                regIngreso.Obra = sObrCod;
                                regIngreso.Capitulo = sCapCod;
                                regIngreso.Descompuesto = sDesCod;
                                regIngreso.Unitario = "Ingreso";
                                // Articulo holds the raw type code. For the expense node it is the
                                // type of the first non-I record.
                                regIngreso.Articulo = iGI.Tipo;
                                regIngreso.DescArticulo = "Ingreso Indirecto";
                                regIngreso.UnidadesReal = 1;
                                // Income amounts are stored negated: incomes of 120 and 80 give 2
                                // units and -200.
                                regIngreso.ImporteReal = iGI.Importe * -1;
                            }
                            else
                            {
                                regIngreso.UnidadesReal++;
                                regIngreso.ImporteReal = regIngreso.ImporteReal + iGI.Importe * -1;
                            }
                        }
                        else
                        {
                            if (regGasto == null)
                            {
                                regGasto = new NodoAnalisisDetallado();
                                regGasto.Obra = sObrCod;
                                regGasto.Capitulo = sCapCod;
                                regGasto.Descompuesto = sDesCod;
                                regGasto.Unitario = "Gasto";
                                regGasto.Articulo = iGI.Tipo;
                                regGasto.DescArticulo = "Gasto Indirecto";
                                regGasto.UnidadesReal = 1;
                                // Expense amounts are summed as read: expenses of 300 and 50 give
                                // 2 units and 350.
                                regGasto.ImporteReal = iGI.Importe;
                            }
                            else
                            {
                                regGasto.UnidadesReal++;
                                regGasto.ImporteReal = regGasto.ImporteReal + iGI.Importe;
                            }
                        }
                    }
                }
                // Income is added before expense, so when both exist the income node comes first.
                if (regIngreso != null)
                {
                    bcNodosAnalisis.Add(regIngreso);
                }
                if (regGasto != null)
                {
                    bcNodosAnalisis.Add(regGasto);
                }
                return bcNodosAnalisis;
            }
            catch (System.Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }
        /// <summary>
        /// Adds article interchanges to the caller's table in two passes. Records read as leaving
        /// this work are keyed by their origin unit and subtract their value. Records read as
        /// arriving are then keyed by their destination unit and add it. Both passes use the
        /// invoice method's nature filter and add the article units as positive counts, and because
        /// they share the table, a node created in the first pass receives amounts from the second.
        /// </summary>
        private void NodosUnitariosIntart1(Hashtable hashTableNodos, string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {
            try
            {
                BusinessContainer<VelvoRia.Core.Costos.IntercambioArticulo> bcIntercambioArticulo = new BusinessContainer<VelvoRia.Core.Costos.IntercambioArticulo>();

                // Unlike the invoice and expense methods, both reads here are inside the try, so
                // their failures are wrapped too.
                bcIntercambioArticulo = getInstance().readIntercambioArticuloObraOrigen(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);

                foreach (VelvoRia.Core.Costos.IntercambioArticulo iIntercambioArticulo in bcIntercambioArticulo)
                {
                    // Interchanges with a blank origin unit are skipped by this pass.
                    if (!iIntercambioArticulo.CodUnitarioOri.Trim().Equals(string.Empty))
                    {
                        string sClave = iIntercambioArticulo.CodUnitarioOri;
                        if (hashTableNodos.Contains(sClave))
                        {
                            VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario objUnitario = getInstance().readUnitario(sObrCod, sTPreCod, iIntercambioArticulo.CodUnitarioOri);
                            if (objUnitario != null)
                            {
                                if (objUnitario.Naturaleza.Equals(eTipo))
                                {
                                    NodoAnalisisDetallado regAnalisis = (NodoAnalisisDetallado)hashTableNodos[sClave];
                                    regAnalisis.UnidadesReal = regAnalisis.UnidadesReal + iIntercambioArticulo.UniArticulo;
                                    // Origin value is negated: 4 units at 12.5 add 4 units and -50
                                    // to the node.
                                    regAnalisis.ImporteReal = regAnalisis.ImporteReal + (iIntercambioArticulo.UniArticulo * iIntercambioArticulo.PrecCostoIntercambio * -1);
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {
                                NodoAnalisisDetallado regAnalisis = (NodoAnalisisDetallado)hashTableNodos[sClave];
                                regAnalisis.UnidadesReal = regAnalisis.UnidadesReal + iIntercambioArticulo.UniArticulo;
                                regAnalisis.ImporteReal = regAnalisis.ImporteReal + (iIntercambioArticulo.UniArticulo * iIntercambioArticulo.PrecCostoIntercambio * -1);
                            }
                        }
                        else
                        {
                            VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario objUnitario = getInstance().readUnitario(sObrCod, sTPreCod, iIntercambioArticulo.CodUnitarioOri);
                            if (objUnitario != null)
                            {
                                if (objUnitario.Naturaleza.Equals(eTipo))
                                {
                                    // New interchange nodes set only the group label in
                                    // DescArticulo and leave Articulo unset.
                                    NodoAnalisisDetallado regAnalisis = new NodoAnalisisDetallado();
                                    regAnalisis.Obra = sObrCod;
                                    regAnalisis.Capitulo = sCapCod;
                                    regAnalisis.Descompuesto = sDesCod;
                                    regAnalisis.Unitario = iIntercambioArticulo.CodUnitarioOri;
                                    regAnalisis.DescUnitario = objUnitario.Descripcion;
                                    regAnalisis.PrecioPrev = Math.Round(objUnitario.PrecioCompra, this.DECPRE);
                                    regAnalisis.DescArticulo = "Grupo Articulos";
                                    regAnalisis.UnidadesReal = iIntercambioArticulo.UniArticulo;
                                    // A node created from an origin record starts with a negative
                                    // amount, matching the update path above.
                                    regAnalisis.ImporteReal = iIntercambioArticulo.UniArticulo * iIntercambioArticulo.PrecCostoIntercambio * -1;
                                    hashTableNodos.Add(sClave, regAnalisis);
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {
                                NodoAnalisisDetallado regAnalisis = new NodoAnalisisDetallado();
                                regAnalisis.Obra = sObrCod;
                                regAnalisis.Capitulo = sCapCod;
                                regAnalisis.Descompuesto = sDesCod;
                                regAnalisis.Unitario = iIntercambioArticulo.CodUnitarioOri;
                                // Unknown origin unit under MAT keeps the amount with an error
                                // description and no planned price.
                                regAnalisis.DescUnitario = "Unitario Erroneo. No existe en BD.";
                                regAnalisis.DescArticulo = "Grupo Articulos";
                                regAnalisis.UnidadesReal = iIntercambioArticulo.UniArticulo;
                                regAnalisis.ImporteReal = iIntercambioArticulo.UniArticulo * iIntercambioArticulo.PrecCostoIntercambio * -1;
                                hashTableNodos.Add(sClave, regAnalisis);
                            }
                        }
                    }
                }

                BusinessContainer<VelvoRia.Core.Costos.IntercambioArticulo> bcDestinoIntercambioArticulo = new BusinessContainer<VelvoRia.Core.Costos.IntercambioArticulo>();

                // The destination pass starts only after the origin pass has finished updating the
                // table.
                bcDestinoIntercambioArticulo = getInstance().readIntercambioArticuloObraDestino(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);

                foreach (VelvoRia.Core.Costos.IntercambioArticulo iIntercambioArticulo in bcDestinoIntercambioArticulo)
                {
                    // Keyed by CodUnitarioDes, so this pass only merges into nodes whose key
                    // equals a destination code.
                    if (!iIntercambioArticulo.CodUnitarioDes.Trim().Equals(string.Empty))
                    {
                        string sClave = iIntercambioArticulo.CodUnitarioDes;
                        if (hashTableNodos.Contains(sClave))
                        {
                            VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario objUnitario = getInstance().readUnitario(sObrCod, sTPreCod, iIntercambioArticulo.CodUnitarioDes);
                            if (objUnitario != null)
                            {
                                if (objUnitario.Naturaleza.Equals(eTipo))
                                {
                                    NodoAnalisisDetallado regAnalisis = (NodoAnalisisDetallado)hashTableNodos[sClave];
                                    regAnalisis.UnidadesReal = regAnalisis.UnidadesReal + iIntercambioArticulo.UniArticulo;
                                    // Destination value adds: 4 units at 12.5 add 4 units and +50.
                                    // A key that took -50 in the origin pass and +50 here ends at
                                    // 8 units and 0.
                                    regAnalisis.ImporteReal = regAnalisis.ImporteReal +
                                        (iIntercambioArticulo.UniArticulo * iIntercambioArticulo.PrecCostoIntercambio);
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {
                                NodoAnalisisDetallado regAnalisis = (NodoAnalisisDetallado)hashTableNodos[sClave];
                                regAnalisis.UnidadesReal = regAnalisis.UnidadesReal + iIntercambioArticulo.UniArticulo;
                                regAnalisis.ImporteReal = regAnalisis.ImporteReal +
                                    (iIntercambioArticulo.UniArticulo * iIntercambioArticulo.PrecCostoIntercambio);
                            }
                        }
                        else
                        {
                            // Same creation rules as the origin pass, but the value stays
                            // positive.
                            VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario objUnitario = getInstance().readUnitario(sObrCod, sTPreCod, iIntercambioArticulo.CodUnitarioDes);
                            if (objUnitario != null)
                            {
                                if (objUnitario.Naturaleza.Equals(eTipo))
                                {
                                    NodoAnalisisDetallado regAnalisis = new NodoAnalisisDetallado();
                                    regAnalisis.Obra = sObrCod;
                                    regAnalisis.Capitulo = sCapCod;
                                    regAnalisis.Descompuesto = sDesCod;
                                    regAnalisis.Unitario = iIntercambioArticulo.CodUnitarioDes;
                                    regAnalisis.DescUnitario = objUnitario.Descripcion;
                                    regAnalisis.PrecioPrev = Math.Round(objUnitario.PrecioCompra, this.DECPRE);
                                    regAnalisis.DescArticulo = "Grupo Articulos";
                                    regAnalisis.UnidadesReal = iIntercambioArticulo.UniArticulo;
                                    regAnalisis.ImporteReal =
                                        (iIntercambioArticulo.UniArticulo * iIntercambioArticulo.PrecCostoIntercambio);
                                    hashTableNodos.Add(sClave, regAnalisis);
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {
                                NodoAnalisisDetallado regAnalisis = new NodoAnalisisDetallado();
                                regAnalisis.Obra = sObrCod;
                                regAnalisis.Capitulo = sCapCod;
                                regAnalisis.Descompuesto = sDesCod;
                                regAnalisis.Unitario = iIntercambioArticulo.CodUnitarioDes;
                                // Unknown destination unit under MAT keeps the amount with an
                                // error description.
                                regAnalisis.DescUnitario = "Unitario Erroneo. No existe en BD.";
                                regAnalisis.DescArticulo = "Grupo Articulos";
                                regAnalisis.UnidadesReal = iIntercambioArticulo.UniArticulo;
                                regAnalisis.ImporteReal = iIntercambioArticulo.UniArticulo * iIntercambioArticulo.PrecCostoIntercambio;
                                hashTableNodos.Add(sClave, regAnalisis);
                            }
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                // Covers both passes and both reads, keeping the original exception as the inner
                // one.
                throw new OrathorException(exception.Message, exception);
            }
        }
        #endregion


    }
}
