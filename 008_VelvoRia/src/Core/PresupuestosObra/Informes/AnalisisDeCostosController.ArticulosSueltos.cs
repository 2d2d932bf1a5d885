/*
 * Builds the detail nodes of a construction-work cost analysis for costs that carry no budget
 * unit, and writes a chosen unit back into the source records. The exchange and transfer builders
 * read origin and destination rows for one work, budget, chapter and breakdown. Origin rows count
 * as negative and destination rows as positive. Rows without a unit are grouped by article under a
 * fixed marker code such as "InterO" or "TraspDes". Transfers that do name a unit are folded into
 * a caller's Hashtable keyed by that unit code. The stock builder compares stock at two production
 * measurement dates, readEnlaceUnitarios walks breakdowns recursively to list their units, and
 * getNodoAnalisisCosto returns one summary per work that has a budget.
 */
using System;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Costos;
using VelvoRia.Core.Almacenes;
using System.Linq;
using System.Net.Mail;

namespace VelvoRia.Core.PresupuestosObra.Informes
{
    /// <summary>
    /// Clase controllador para el analisis de costos de una obra
    /// </summary>
    internal partial class AnalisisDeCostosController : BaseController
    {
        #region Nodos Globales

        #region Metodos Obligatorios a Rellenar

        #region Intercambios

        /// <summary>
        /// Returns one node per article and side for article exchanges whose unit is empty on that
        /// side. Origin rows go under "InterO" with a negated amount, and destination rows go under
        /// "InterDes" with a positive amount; units are added unchanged on both sides. For example,
        /// two origin rows for the same article, 3 units at 10 and 2 units at 12, give one node
        /// with UnidadesReal 5 and ImporteReal -30 + -24 = -54.
        /// </summary>
        private BusinessContainer<NodoAnalisisDetallado> ArticulosSueltosIntart1(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {
            // Nodes are found by a linear scan of this list, so work grows with rows times nodes.
            // The list is returned empty when no row qualifies.
            BusinessContainer<NodoAnalisisDetallado> arrayListNodos = new BusinessContainer<NodoAnalisisDetallado>();
            // Reset before each qualifying row; it records whether the scan found a node to
            // accumulate into.
            bool esta = false;

            try
            {
                BusinessContainer<IntercambioArticulo> listaIntercambios = new BusinessContainer<IntercambioArticulo>();
                // Replaces the empty container made on the line above. All seven filters,
                // including eTipo, are passed through unchanged.
                listaIntercambios = getInstance().readIntercambioArticuloObraOrigen(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);

                foreach (IntercambioArticulo interArt in listaIntercambios)
                {
                    // Only exchange rows with no origin unit are counted here; rows that name an
                    // origin unit are skipped. A null CodUnitarioOri would make Trim throw, and
                    // the catch below would rewrap that error.
                    if (interArt.CodUnitarioOri.Trim().Equals(string.Empty))
                    {
                        esta = false;

                        //Buscamos en la lista de nodos, si ya existe, ya que un mismo articulo puede 
                        //estar en distintas lineas de intercambios
                        foreach (NodoAnalisisDetallado nodoAnaDet in arrayListNodos)
                        {
                            // Every node in this list gets sObrCod, sCapCod and sDesCod from the
                            // arguments, so in practice the match turns on article code and marker
                            // alone.
                            if (nodoAnaDet.Obra.Equals(sObrCod) &&
                                nodoAnaDet.Capitulo.Equals(sCapCod) &&
                                nodoAnaDet.Descompuesto.Equals(sDesCod) &&
                                nodoAnaDet.Articulo.Equals(interArt.CodArticulo) &&
                                nodoAnaDet.Unitario.Equals("InterO"))
                            {
                                nodoAnaDet.UnidadesReal += interArt.UniArticulo;
                                // The origin side is an outflow, so the amount is negated: 3 units
                                // at 10 add -30. UnidadesReal on the line above is not negated.
                                nodoAnaDet.ImporteReal += (interArt.UniArticulo * interArt.PrecCostoIntercambio * -1);
                                esta = true;
                                break;
                            }
                        }

                        if (!esta)
                        {
                            //Cada vez que haya una linea diferente, creamos un nodo unitario diferente
                            NodoAnalisisDetallado nodoAnaDet1 = new NodoAnalisisDetallado();
                            nodoAnaDet1.Obra = sObrCod;
                            nodoAnaDet1.Capitulo = sCapCod;
                            nodoAnaDet1.Descompuesto = sDesCod;
                            nodoAnaDet1.Unitario = "InterO";
                            nodoAnaDet1.Articulo = interArt.CodArticulo;
                            // The description comes from the first row that creates the node;
                            // later rows for the same article do not change it.
                            nodoAnaDet1.DescArticulo = interArt.DescCCostosOri;
                            nodoAnaDet1.UnidadesReal = interArt.UniArticulo;
                            nodoAnaDet1.ImporteReal = (interArt.UniArticulo * interArt.PrecCostoIntercambio * -1);
                            arrayListNodos.Add(nodoAnaDet1);
                        }
                    }
                }

                // The second pass adds to the same node list. Its marker "InterDes" differs from
                // "InterO", so origin and destination totals for one article stay in separate
                // nodes.
                listaIntercambios = getInstance().readIntercambioArticuloObraDestino(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);
                foreach (IntercambioArticulo interArt in listaIntercambios)
                {
                    // Mirrors the origin test: only rows with no destination unit are counted.
                    if (interArt.CodUnitarioDes.Trim().Equals(string.Empty))
                    {
                        esta = false;

                        //Buscamos en la lista de nodos, si ya existe, ya que un mismo articulo puede 
                        //estar en distintas lineas de intercambios
                        foreach (NodoAnalisisDetallado nodoAnaDet in arrayListNodos)
                        {
                            if (nodoAnaDet.Obra.Equals(sObrCod) &&
                                nodoAnaDet.Capitulo.Equals(sCapCod) &&
                                nodoAnaDet.Descompuesto.Equals(sDesCod) &&
                                nodoAnaDet.Articulo.Equals(interArt.CodArticulo) &&
                                nodoAnaDet.Unitario.Equals("InterDes"))
                            {
                                nodoAnaDet.UnidadesReal += interArt.UniArticulo;
                                // Destination amounts are positive: 2 units at 12 add 24.
                                nodoAnaDet.ImporteReal += (interArt.UniArticulo * interArt.PrecCostoIntercambio);
                                esta = true;
                                break;
                            }
                        }

                        if (!esta)
                        {
                            //Cada vez que haya una linea diferente, creamos un nodo unitario diferente
                            NodoAnalisisDetallado nodoAnaDet1 = new NodoAnalisisDetallado();
                            nodoAnaDet1.Obra = sObrCod;
                            nodoAnaDet1.Capitulo = sCapCod;
                            nodoAnaDet1.Descompuesto = sDesCod;
                            nodoAnaDet1.Unitario = "InterDes";
                            nodoAnaDet1.Articulo = interArt.CodArticulo;
                            // Uses the destination-side description, unlike the origin branch.
                            nodoAnaDet1.DescArticulo = interArt.DescCCostosDes;
                            nodoAnaDet1.UnidadesReal = interArt.UniArticulo;
                            nodoAnaDet1.ImporteReal = (interArt.UniArticulo * interArt.PrecCostoIntercambio);
                            arrayListNodos.Add(nodoAnaDet1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Keeps the message and passes the original exception on as the inner exception.
                throw new OrathorException(ex.Message, ex);
            }

            return arrayListNodos;
        }

        #endregion

        #region Traspaso de materiales

        /// <summary>
        /// Obtiene los nodod de traspasos de materiales asignados a unitarios para añadirselo a la tabla de nodos
        /// </summary>
        private void NodosUnitariosTraspasosMateriales(System.Collections.Hashtable hashTableNodos, string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {
            // Changes the caller's Hashtable in place. Each key is a unit code and its value is
            // that unit's NodoAnalisisDetallado. Existing nodes get the transfer quantities added,
            // and new nodes are created for units not yet present. Nothing is returned.
            try
            {
                BusinessContainer<TraspasoDeMaterial> listaTraspasos = new BusinessContainer<TraspasoDeMaterial>();

                // Origin-side transfers for the same filters as the destination read further down.
                listaTraspasos = getInstance().readTraspasosMaterialesProyectoOrigen(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);

                string uOri;

                foreach (TraspasoDeMaterial tm in listaTraspasos)
                {
                    // Only transfers that name an origin unit are handled here; the others are
                    // counted per article by ArticulosSueltosTraspasosMateriales.
                    if (!tm.ProyectoUnitarioOrigen.Trim().Equals(string.Empty))
                    {
                        uOri = tm.ProyectoUnitarioOrigen;

                        // Hashtable.Contains checks keys, so this asks whether a node for this
                        // unit code already exists.
                        if (hashTableNodos.Contains(uOri))
                        {
                            // The unit is read again for every row, even when its node exists,
                            // because each row is checked against the unit's nature.
                            Unitario uni = getInstance().readUnitario(sObrCod, sTPreCod, tm.ProyectoUnitarioOrigen);

                            if (uni != null)
                            {
                                // A unit whose Naturaleza differs from eTipo is ignored, so one
                                // table can be filled once per cost type without mixing types.
                                if (uni.Naturaleza.Equals(eTipo))
                                {
                                    NodoAnalisisDetallado nodoAnaDet = (NodoAnalisisDetallado)hashTableNodos[uOri];
                                    // Origin quantities and amounts are both negated: Cantidad 4
                                    // at PrecioOrigenMB 5 adds -4 units and -20.
                                    nodoAnaDet.UnidadesReal += (tm.Cantidad * -1);
                                    nodoAnaDet.ImporteReal += (tm.Cantidad * tm.PrecioOrigenMB * -1);
                                }
                            }
                            else
                            {
                                // A unit code not found in the database is still counted, but only
                                // in the "MAT" analysis.
                                if (eTipo.Equals("MAT"))
                                {
                                    NodoAnalisisDetallado nodoAnaDet = (NodoAnalisisDetallado)hashTableNodos[uOri];
                                    nodoAnaDet.UnidadesReal += (tm.Cantidad * -1);
                                    nodoAnaDet.ImporteReal += (tm.Cantidad * tm.PrecioOrigenMB * -1);
                                }
                            }
                        }
                        else
                        {
                            Unitario uni = getInstance().readUnitario(sObrCod, sTPreCod, tm.ProyectoUnitarioOrigen);

                            if (uni != null)
                            {
                                if (uni.Naturaleza.Equals(eTipo))
                                {
                                    //Cada vez que haya una linea diferente, creamos un nodo unitario diferente
                                    NodoAnalisisDetallado nodoAnaDet = new NodoAnalisisDetallado();
                                    nodoAnaDet.Obra = sObrCod;
                                    nodoAnaDet.Capitulo = sCapCod;
                                    nodoAnaDet.Descompuesto = sDesCod;
                                    nodoAnaDet.Unitario = tm.ProyectoUnitarioOrigen;
                                    nodoAnaDet.DescUnitario = uni.Descripcion;
                                    // The budgeted price is the unit's PrecioCompra rounded to
                                    // DECPRE decimals.
                                    nodoAnaDet.PrecioPrev = Math.Round(uni.PrecioCompra, DECPRE);
                                    nodoAnaDet.DescArticulo = "Grupo Articulos";
                                    nodoAnaDet.UnidadesReal = (tm.Cantidad * -1);
                                    nodoAnaDet.ImporteReal = (tm.Cantidad * tm.PrecioOrigenMB * -1);
                                    // Add throws on a duplicate key, but this branch only runs
                                    // when Contains returned false.
                                    hashTableNodos.Add(uOri, nodoAnaDet);
                                }
                            }
                            else
                            {
                                if (eTipo.Equals("MAT"))
                                {
                                    //Cada vez que haya una linea diferente, creamos un nodo unitario diferente
                                    NodoAnalisisDetallado nodoAnaDet = new NodoAnalisisDetallado();
                                    nodoAnaDet.Obra = sObrCod;
                                    nodoAnaDet.Capitulo = sCapCod;
                                    nodoAnaDet.Descompuesto = sDesCod;
                                    nodoAnaDet.Unitario = tm.ProyectoUnitarioOrigen;
                                    // Fixed text marks a node whose unit code has no database row,
                                    // so it can still appear in the analysis.
                                    nodoAnaDet.DescUnitario = "Unitario Erroneo. No existe en BD.";
                                    nodoAnaDet.DescArticulo = "Grupo Articulos";
                                    nodoAnaDet.UnidadesReal = (tm.Cantidad * -1);
                                    nodoAnaDet.ImporteReal = (tm.Cantidad * tm.PrecioOrigenMB * -1);
                                    hashTableNodos.Add(uOri, nodoAnaDet);
                                }
                            }
                        }
                    }
                }

                string uDest;

                // The destination pass uses the same table, so a unit that is both origin and
                // destination nets out. With 4 units out at 5 and 4 in at 6, units sum to 0 and
                // the amount to -20 + 24 = 4, because each side uses its own price.
                listaTraspasos = getInstance().readTraspasosMaterialesProyectoDestino(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);

                foreach (TraspasoDeMaterial tm in listaTraspasos)
                {
                    // Only transfers that name a destination unit; rows with an empty one are
                    // handled per article elsewhere in this class.
                    if (!tm.ProyectoUnitarioDestino.Trim().Equals(string.Empty))
                    {
                        uDest = tm.ProyectoUnitarioDestino;
                        if (hashTableNodos.Contains(uDest))
                        {
                            Unitario uni = getInstance().readUnitario(sObrCod, sTPreCod, tm.ProyectoUnitarioDestino);

                            if (uni != null)
                            {
                                if (uni.Naturaleza.Equals(eTipo))
                                {
                                    NodoAnalisisDetallado nodoAnaDet = (NodoAnalisisDetallado)hashTableNodos[uDest];
                                    // Destination quantities and amounts are positive, priced at
                                    // PrecioDestinoMB.
                                    nodoAnaDet.UnidadesReal += tm.Cantidad;
                                    nodoAnaDet.ImporteReal += (tm.Cantidad * tm.PrecioDestinoMB);
                                }
                            }
                            else
                            {
                                if (eTipo.Equals("MAT"))
                                {
                                    NodoAnalisisDetallado nodoAnaDet = (NodoAnalisisDetallado)hashTableNodos[uDest];
                                    nodoAnaDet.UnidadesReal += tm.Cantidad;
                                    nodoAnaDet.ImporteReal += (tm.Cantidad * tm.PrecioDestinoMB);
                                }
                            }
                        }
                        else
                        {
                            // Same lookup as the origin side: nature check when the unit exists,
                            // "MAT" only when it does not.
                            Unitario uni = getInstance().readUnitario(sObrCod, sTPreCod, tm.ProyectoUnitarioDestino);

                            if (uni != null)
                            {
                                if (uni.Naturaleza.Equals(eTipo))
                                {
                                    //Cada vez que haya una linea diferente, creamos un nodo unitario diferente
                                    NodoAnalisisDetallado nodoAnaDet = new NodoAnalisisDetallado();
                                    nodoAnaDet.Obra = sObrCod;
                                    nodoAnaDet.Capitulo = sCapCod;
                                    nodoAnaDet.Descompuesto = sDesCod;
                                    nodoAnaDet.Unitario = tm.ProyectoUnitarioDestino;
                                    nodoAnaDet.DescUnitario = uni.Descripcion;
                                    nodoAnaDet.PrecioPrev = Math.Round(uni.PrecioCompra, DECPRE);
                                    nodoAnaDet.DescArticulo = "Grupo Articulos";
                                    nodoAnaDet.UnidadesReal = tm.Cantidad;
                                    nodoAnaDet.ImporteReal = (tm.Cantidad * tm.PrecioDestinoMB);
                                    hashTableNodos.Add(uDest, nodoAnaDet);
                                }
                            }
                            else
                            {
                                if (eTipo.Equals("MAT"))
                                {
                                    //Cada vez que haya una linea diferente, creamos un nodo unitario diferente
                                    NodoAnalisisDetallado nodoAnaDet = new NodoAnalisisDetallado();
                                    nodoAnaDet.Obra = sObrCod;
                                    nodoAnaDet.Capitulo = sCapCod;
                                    nodoAnaDet.Descompuesto = sDesCod;
                                    nodoAnaDet.Unitario = tm.ProyectoUnitarioDestino;
                                    nodoAnaDet.DescUnitario = "Unitario Erroneo. No existe en BD.";
                                    nodoAnaDet.DescArticulo = "Grupo Articulos";
                                    nodoAnaDet.UnidadesReal = tm.Cantidad;
                                    nodoAnaDet.ImporteReal = (tm.Cantidad * tm.PrecioDestinoMB);
                                    // The destination unit code is the key, so a later origin or
                                    // destination row for this unit accumulates into this node.
                                    hashTableNodos.Add(uDest, nodoAnaDet);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from Hashtable.Add, is rewrapped with the original as
                // the inner exception.
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Counterpart of NodosUnitariosTraspasosMateriales for transfers with no unit on a side.
        /// Nodes are grouped by article code under "TraspOri" or "TraspDes". Unlike the exchange
        /// nodes, origin rows negate both units and amount.
        /// </summary>
        private BusinessContainer<NodoAnalisisDetallado> ArticulosSueltosTraspasosMateriales(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {
            BusinessContainer<NodoAnalisisDetallado> arrayListNodos = new BusinessContainer<NodoAnalisisDetallado>();
            bool esta = false;

            try
            {
                BusinessContainer<TraspasoDeMaterial> listaTraspasos = new BusinessContainer<TraspasoDeMaterial>();

                listaTraspasos = getInstance().readTraspasosMaterialesProyectoOrigen(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);
                foreach (TraspasoDeMaterial tm in listaTraspasos)
                {
                    // The article is read for every transfer, before the unit test, because its
                    // Codigo is the grouping key and its DescArticulo the description.
                    AlmArticulo art = getInstance().readAlmArticulo(tm.IdArticulo);
                    // Only origin rows with an empty unit are counted; the others belong to the
                    // unit table built by NodosUnitariosTraspasosMateriales.
                    if (tm.ProyectoUnitarioOrigen.Trim().Equals(string.Empty))
                    {
                        esta = false;

                        //Buscamos en la lista de nodos, si ya existe, ya que un mismo articulo puede 
                        //estar en distintas lineas de intercambios
                        foreach (NodoAnalisisDetallado nodoAnaDet in arrayListNodos)
                        {
                            // Obra, Capitulo and Descompuesto always equal the arguments here, so
                            // the match depends on the article code and the "TraspOri" marker.
                            if (nodoAnaDet.Obra.Equals(sObrCod) &&
                                nodoAnaDet.Capitulo.Equals(sCapCod) &&
                                nodoAnaDet.Descompuesto.Equals(sDesCod) &&
                                nodoAnaDet.Articulo.Equals(art.Codigo) &&
                                nodoAnaDet.Unitario.Equals("TraspOri"))
                            {
                                // For example, transfers of 3 and 2 units at 10 give UnidadesReal
                                // -5 and ImporteReal -50.
                                nodoAnaDet.UnidadesReal += tm.Cantidad * -1;
                                nodoAnaDet.ImporteReal += tm.Cantidad * tm.PrecioOrigenMB * -1;
                                esta = true;
                                break;
                            }
                        }

                        if (!esta)
                        {
                            //Cada vez que haya una linea diferente, creamos un nodo unitario diferente
                            NodoAnalisisDetallado nodoAnaDet1 = new NodoAnalisisDetallado();
                            nodoAnaDet1.Obra = sObrCod;
                            nodoAnaDet1.Capitulo = sCapCod;
                            nodoAnaDet1.Descompuesto = sDesCod;
                            nodoAnaDet1.Unitario = "TraspOri";
                            nodoAnaDet1.Articulo = art.Codigo;
                            nodoAnaDet1.DescArticulo = art.DescArticulo;
                            // The first row for an article sets the negative starting values;
                            // later rows accumulate at the match above.
                            nodoAnaDet1.UnidadesReal = (tm.Cantidad * -1);
                            nodoAnaDet1.ImporteReal = (tm.Cantidad * tm.PrecioOrigenMB * -1);
                            arrayListNodos.Add(nodoAnaDet1);
                        }
                    }
                }

                // The destination pass shares the node list. The distinct "TraspDes" marker keeps
                // the destination totals apart from the origin ones.
                listaTraspasos = getInstance().readTraspasosMaterialesProyectoDestino(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);
                foreach (TraspasoDeMaterial tm in listaTraspasos)
                {
                    AlmArticulo art = getInstance().readAlmArticulo(tm.IdArticulo);
                    // Mirrors the origin test on the destination unit field.
                    if (tm.ProyectoUnitarioDestino.Trim().Equals(string.Empty))
                    {
                        esta = false;

                        //Buscamos en la lista de nodos, si ya existe, ya que un mismo articulo puede 
                        //estar en distintas lineas de intercambios
                        foreach (NodoAnalisisDetallado nodoAnaDet in arrayListNodos)
                        {
                            if (nodoAnaDet.Obra.Equals(sObrCod) &&
                                nodoAnaDet.Capitulo.Equals(sCapCod) &&
                                nodoAnaDet.Descompuesto.Equals(sDesCod) &&
                                nodoAnaDet.Articulo.Equals(art.Codigo) &&
                                nodoAnaDet.Unitario.Equals("TraspDes"))
                            {
                                // Destination units and amounts are positive, priced at
                                // PrecioDestinoMB.
                                nodoAnaDet.UnidadesReal += tm.Cantidad;
                                nodoAnaDet.ImporteReal += tm.Cantidad * tm.PrecioDestinoMB;
                                esta = true;
                                break;
                            }
                        }

                        if (!esta)
                        {
                            //Cada vez que haya una linea diferente, creamos un nodo unitario diferente
                            NodoAnalisisDetallado nodoAnaDet1 = new NodoAnalisisDetallado();
                            nodoAnaDet1.Obra = sObrCod;
                            nodoAnaDet1.Capitulo = sCapCod;
                            nodoAnaDet1.Descompuesto = sDesCod;
                            nodoAnaDet1.Unitario = "TraspDes";
                            nodoAnaDet1.Articulo = art.Codigo;
                            nodoAnaDet1.DescArticulo = art.DescArticulo;
                            nodoAnaDet1.UnidadesReal = tm.Cantidad;
                            nodoAnaDet1.ImporteReal = tm.Cantidad * tm.PrecioDestinoMB;
                            arrayListNodos.Add(nodoAnaDet1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rewraps any error with the original exception kept as the inner exception.
                throw new OrathorException(ex.Message, ex);
            }

            return arrayListNodos;
        }

        #endregion

        #region Existencias

        /// <summary>
        /// Builds stock adjustment nodes from production measurement dates: pending costs and
        /// previous stock are positive, and current stock is negative. For example, a pending cost
        /// of 2 at 50 (100), current stock of 10 at 3 (-30) and previous stock of 5 at 3 (15) net
        /// to 85. These nodes get no chapter or breakdown code, only the work.
        /// </summary>
        private BusinessContainer<NodoAnalisisDetallado> ArticulosSueltosExistencias(string sObrCod, string sTPreCod, DateTime fecFin)
        {
            BusinessContainer<NodoAnalisisDetallado> list = new BusinessContainer<NodoAnalisisDetallado>();
            DateTime medProdAnt;
            // This default value is overwritten inside the try before it is used.
            medProdAnt = new DateTime();

            DateTime medProdPre;
            medProdPre = new DateTime();

            try
            {
                // Finds the measurement date from fecFin. A result of 1/1/0001, the DateTime
                // default, means none was found.
                medProdAnt = getInstance().nextMedProdu(sObrCod, sTPreCod, fecFin);
                // With no measurement date, nothing is read and the list is returned empty.
                if (!medProdAnt.Equals(new DateTime(1, 1, 1)))
                {
                    // Pending costs for the measurement date become nodes with fixed unit and
                    // article texts, since these rows carry no article code.
                    BusinessContainer<CostoPendientes> listaCostosPendientes = getInstance().readCostoPendientes(sObrCod, medProdAnt);
                    foreach (CostoPendientes costPend in listaCostosPendientes)
                    {
                        NodoAnalisisDetallado nodo = new NodoAnalisisDetallado();
                        nodo.Obra = sObrCod;
                        nodo.Unitario = "F. Pendientes";
                        nodo.Articulo = "Sin articulo";
                        nodo.DescArticulo = costPend.Descripcion;
                        // Units are cast to decimal so they can be multiplied by the decimal
                        // price.
                        nodo.UnidadesReal = (decimal)costPend.Unidades;
                        nodo.PrecioReal = costPend.Precio;
                        nodo.ImporteReal = (decimal)costPend.Unidades * costPend.Precio;
                        list.Add(nodo);
                    }

                    BusinessContainer<CostoExistencias> listaExistenciasActuales = getInstance().readCostoExistencias(sObrCod, medProdAnt);
                    foreach (CostoExistencias costExist in listaExistenciasActuales)
                    {
                        NodoAnalisisDetallado nodo = new NodoAnalisisDetallado();
                        nodo.Obra = sObrCod;
                        nodo.Unitario = "Existencias Actuales";
                        nodo.Articulo = costExist.CodArticulo;
                        nodo.DescArticulo = costExist.Descripcion;
                        nodo.UnidadesReal = (decimal)costExist.Unidades;
                        // The price is negated as well as the amount, so ImporteReal still equals
                        // UnidadesReal times PrecioReal for this node.
                        nodo.PrecioReal = costExist.Precio * (-1);
                        nodo.ImporteReal = (decimal)costExist.Unidades * costExist.Precio * (-1);
                        list.Add(nodo);
                    }

                    // The earlier measurement is searched from the day before medProdAnt, so the
                    // search starts strictly before the current measurement date.
                    medProdPre = getInstance().previousMedProdu(sObrCod, sTPreCod, medProdAnt.AddDays(-1));
                    // With no earlier measurement, only pending costs and current stock are
                    // returned.
                    if (!medProdPre.Equals(new DateTime(1, 1, 1)))
                    {
                        BusinessContainer<CostoExistencias> listaExistenciasAnteriores = getInstance().readCostoExistencias(sObrCod, medProdPre);
                        foreach (CostoExistencias costExist in listaExistenciasAnteriores)
                        {
                            NodoAnalisisDetallado nodo = new NodoAnalisisDetallado();
                            nodo.Obra = sObrCod;
                            nodo.Unitario = "Existencias Anteriores";
                            nodo.Articulo = costExist.CodArticulo;
                            nodo.DescArticulo = costExist.Descripcion;
                            nodo.UnidadesReal = (decimal)costExist.Unidades;
                            // Previous stock keeps its sign: stock counted at the earlier
                            // measurement adds back to the period's cost.
                            nodo.PrecioReal = costExist.Precio;
                            nodo.ImporteReal = (decimal)costExist.Unidades * costExist.Precio;
                            list.Add(nodo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rewraps any error from the measurement or cost reads, with the original as the
                // inner exception.
                throw new OrathorException(ex.Message, ex);
            }

            return list;
        }

        #endregion

        #endregion

        #region Descompuestos

        /// <summary>
        /// Lee una lista de suspuestos partiendo de u descompuesto origen
        /// </summary>
        private void ReadUnitariosDescomp(Core.BusinessContainer<Unitario> listaUnitarios, Descompuesto descomp)
        {
            // Breakdowns whose chapter starts with "#" are skipped together with all their
            // sub-breakdowns. An empty Capitulo makes Substring throw, and nothing here catches
            // it.
            if (!descomp.Capitulo.Substring(0, 1).Equals("#"))
            {
                BusinessContainer<Unitario> listaUnitariosDes = new BusinessContainer<Unitario>();

                // Units attached directly to this breakdown.
                listaUnitariosDes = getInstance().getUnitariosDeDescompuesto(descomp.Obra, descomp.Presupuesto, descomp.Codigo);

                foreach (Unitario uni in listaUnitariosDes)
                {
                    // The container's Contains filters out duplicates, so a unit reached through
                    // several breakdowns is listed once.
                    if (!listaUnitarios.Contains(uni))
                    {
                        listaUnitarios.Add(uni);
                    }
                }

                // Sub-breakdowns are visited depth-first after this breakdown's own units, with
                // the same shared list.
                BusinessContainer<Descompuesto> listaDescomp = getInstance().readDescompuestosDeDescompuesto(descomp);

                foreach (Descompuesto desAux in listaDescomp)
                {
                    ReadUnitariosDescomp(listaUnitarios, desAux);
                }
            }
        }

        #endregion

        #region Unitarios

        /// <summary>
        /// Lee los unitarios y devuelve una lista de unitarios de aquellos descompuestos
        /// que sean de proyecto. Sirve para rellenar el grid del enlace de unitarios
        /// </summary>
        /// <return>Lista de unitarios relleno</return> 
        public BusinessContainer<Unitario> readEnlaceUnitarios(string sObrCod, string sCapCod, string sDesCod)
        {
            // One list is filled by every recursive call below and then returned.
            BusinessContainer<Unitario> listaUnitarios = new BusinessContainer<Unitario>();

            // The work's budget code, needed to read its breakdowns.
            string sPreCod = getPresupuesto(sObrCod);

            BusinessContainer<Descompuesto> listaDescompuestosOri = ListaDeDescompuestos(sObrCod, sPreCod, sCapCod, sDesCod);

            foreach (Descompuesto desOri in listaDescompuestosOri)
            {
                // Each top-level breakdown adds its units and those of its sub-breakdowns to the
                // shared list.
                ReadUnitariosDescomp(listaUnitarios, desOri);
            }

            return listaUnitarios;
        }

        /// <summary>
        /// Actualiza el campo "Unitario" para los diferentes datos según su tipo
        /// </summary>
        /// <return>Verdadero o falso en función de si hay error o no</return> 
        public bool actualizarEnlaceUnitario(NodoAnalisisGlobal nodoDatos, string codUnitario)
        {
            // Devolver verdadero o falso en función de si ha actualizado o no
            bool completado = false;

            //Obtenemos los datos de la linea actual
            string strTipoDoc = nodoDatos.TipoDoc;
            // Copies the fields that the document lookups below need as keys.
            int intPrvCod = nodoDatos.CodProveedor;
            string strArtCod = nodoDatos.CodArticulo;
            string strNumDoc = nodoDatos.NumeroDoc;
            DateTime dtFecDoc = nodoDatos.Fecha;
            string strFar = nodoDatos.FAR;
            int intContador = nodoDatos.Contador;
            int intLinea = nodoDatos.Lineas;

            //Lo primero es ver que tipo de fila es y buscar la linea del documento correspondiente
            if (nodoDatos.Tipo.Equals("MAO"))
            {
                // Labour ("MAO") rows are looked up first as a worker part, keyed by date and
                // counter.
                ParteTrabajadorOrathor parteTrabajador = getInstance().readParteTrabajadorOrathor(dtFecDoc, intContador);
                if (parteTrabajador != null)
                {
                    // The new unit is set on the record that was read and then saved through the
                    // matching update call.
                    parteTrabajador.CodUnitario = codUnitario;
                    getInstance().updateParteTrabajadorOrathor(parteTrabajador);
                    completado = true;
                }
            }

            if (nodoDatos.Tipo.Equals("MAQ"))
            {
                // Machinery ("MAQ") rows are looked up as a machinery part with the same date and
                // counter key.
                ParteDeMaquinaria parteMaquinaria = getInstance().readParteDeMaquinaria(dtFecDoc, intContador);
                if (parteMaquinaria != null)
                {
                    parteMaquinaria.Unitario = codUnitario;
                    getInstance().updateParteDeMaquinaria(parteMaquinaria);
                    completado = true;
                }
            }

            // Runs when no part was updated. "MAT" rows always reach this point, and "MAO" or
            // "MAQ" rows reach it only when their part was not found.
            if (!completado)
            {
                if (nodoDatos.Tipo.Equals("MAO") || nodoDatos.Tipo.Equals("MAQ") || nodoDatos.Tipo.Equals("MAT"))
                {
                    // Document types are matched as exact strings, accents included. Any other
                    // label leaves completado false.
                    if (strTipoDoc == "Factura" || strTipoDoc == "F.Global" || strTipoDoc == "Albarán" || strTipoDoc == "Factura con artículos" || strTipoDoc == "Factura sin artículos" || strTipoDoc == "Recepción materiales")
                    {
                        // Purchase lines are keyed by company, FAR, supplier, document number,
                        // date and counter.
                        FacturaDeCompraLinea facturaCompra = getInstance().readFacturaDeCompraLinea(nodoDatos.CodEmpresa, strFar, intPrvCod, strNumDoc, dtFecDoc, intContador);
                        if (facturaCompra != null)
                        {
                            facturaCompra.Unitario = codUnitario;
                            getInstance().updateFacturaDeCompraLinea(facturaCompra);
                            completado = true;
                        }
                    }
                    else if (strTipoDoc == "Gasto" || strTipoDoc == "Ingreso")
                    {
                        // Expense and income rows are keyed by company, counter and line.
                        GastoIngreso gastoIngreso = getInstance().readGastoIngreso(nodoDatos.CodEmpresa, intContador, intLinea);
                        if (gastoIngreso != null)
                        {
                            gastoIngreso.Unitario = codUnitario;
                            getInstance().updateGastoIngreso(gastoIngreso);
                            completado = true;
                        }
                    }
                    else if (strTipoDoc == "InterDestino")
                    {
                        // An exchange line is keyed by its exchange counter and article. Setting
                        // CodUnitarioDes removes it from the no-unit destination pass of
                        // ArticulosSueltosIntart1.
                        IntercambioArticulo intercambio = getInstance().readIntercambioArticulo(nodoDatos.ContadorInter, strArtCod);
                        if (intercambio != null)
                        {
                            intercambio.CodUnitarioDes = codUnitario;
                            getInstance().updateIntercambioArticulo(intercambio);
                            completado = true;
                        }
                    }
                    else if (strTipoDoc == "InterOrigen")
                    {
                        IntercambioArticulo intercambio = getInstance().readIntercambioArticulo(nodoDatos.ContadorInter, strArtCod);
                        if (intercambio != null)
                        {
                            // Filling the origin unit removes the line from the "InterO" nodes of
                            // ArticulosSueltosIntart1.
                            intercambio.CodUnitarioOri = codUnitario;
                            getInstance().updateIntercambioArticulo(intercambio);
                            completado = true;
                        }
                    }
                    else if (strTipoDoc == "Traspaso Materiales Origen")
                    {
                        // A transfer is keyed by ContadorInter alone. Once its origin unit is set,
                        // it leaves the per-article "TraspOri" nodes and is counted in the unit
                        // table of NodosUnitariosTraspasosMateriales.
                        TraspasoDeMaterial traspasoMat = getInstance().readTraspasoDeMaterial(nodoDatos.ContadorInter);
                        if (traspasoMat != null)
                        {
                            traspasoMat.ProyectoUnitarioOrigen = codUnitario;
                            getInstance().updateTraspasoDeMaterial(traspasoMat);
                            completado = true;
                        }
                    }
                    else if (strTipoDoc == "Traspaso Materiales Destino")
                    {
                        TraspasoDeMaterial traspasoMat = getInstance().readTraspasoDeMaterial(nodoDatos.ContadorInter);
                        if (traspasoMat != null)
                        {
                            // Sets only the destination unit; the origin unit of the same transfer
                            // is left unchanged.
                            traspasoMat.ProyectoUnitarioDestino = codUnitario;
                            getInstance().updateTraspasoDeMaterial(traspasoMat);
                            completado = true;
                        }
                    }
                }
            }

            // True only when a record was found and its update was called. Errors from the update
            // calls propagate, because this method has no try block.
            return completado;
        }

        #endregion

        #region Resumenes

        public BusinessContainer<NodoAnalisisCostos> getNodoAnalisisCosto(BusinessContainer<ObraBCtl> objObrasBCtl, DateTime fecInicio, DateTime fecFin)
        {
            // One summary per work that has a budget, in the order of objObrasBCtl.
            BusinessContainer<NodoAnalisisCostos> arrayListAnalisis = new BusinessContainer<NodoAnalisisCostos>();
            NodoAnalisisCostos nodoAnalisis;
            Empresa objEmpresa;

            foreach (ObraBCtl objObraBCtl in objObrasBCtl)
            {
                nodoAnalisis = new NodoAnalisisCostos();
                // Works whose budget code is empty are skipped and add no entry.
                nodoAnalisis.Presupuesto = getPresupuesto(objObraBCtl.Codigo);
                if (!nodoAnalisis.Presupuesto.Equals(string.Empty))
                {
                    nodoAnalisis.Obra = objObraBCtl.Codigo;
                    nodoAnalisis.ObraM = objObraBCtl.ObrCodM;
                    nodoAnalisis.Descripcion = objObraBCtl.Descripcion;

                    // If the company is not found, the currency fields are left unset and the work
                    // is still analysed.
                    objEmpresa = getInstance().readEmpresa(objObraBCtl.Empresa);
                    if (objEmpresa != null)
                    {
                        nodoAnalisis.MonedaLegal = objEmpresa.MonedaLegal;
                        // Shows the currency description followed by its code in brackets.
                        nodoAnalisis.MonedaDescripcion = objEmpresa.MonedaDesc + " [" + objEmpresa.MonedaLegal + "]";
                    }

                    // This instance is replaced by the result of readAnalisisDeCostosObra below.
                    NodoAnalisisCostos analGlobalCoste = new NodoAnalisisCostos();

                    // getFechasAnalisisCosto receives the dates and the node before
                    // readAnalisisDeCostosObra reads the node, so any values it sets are visible
                    // to that read.
                    getFechasAnalisisCosto(fecInicio, fecFin, nodoAnalisis);

                    analGlobalCoste = readAnalisisDeCostosObra(nodoAnalisis);

                    // The added item is the node returned by readAnalisisDeCostosObra, not
                    // nodoAnalisis itself.
                    arrayListAnalisis.Add(analGlobalCoste);
                }
            }

            return arrayListAnalisis;
        }

        #endregion

        #endregion
    }
}
