/*
 * Builds the rows of a works-budget cost analysis. getNodoAnalisisCostoDetalle expands one tree
 * node into its child chapter, subchapter or breakdown nodes. readAnalisisDeCostosGlobalBC gathers
 * detailed global cost lines for one cost type from several readers, after copying the budget's
 * decimal settings into the controller fields DECCAN, DECPRE and DECCOS. NodosCosfaolBC turns
 * purchase-invoice lines into global nodes through CrearNodoGlobalCosfaolBC.
 * getNodoAnalisisGlobalComplete later prefixes codes onto labels and fills worker, asset or
 * supplier names. Every data access goes through getInstance().
 */
using VelvoRia.Core.PresupuestosObra.Presupuestos;

using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.Almacenes;
using VelvoRia.Core.Terceros;
using VelvoRia.Core.Inmovilizados;


using System;
using System.Collections.ObjectModel;




using VelvoRia.Core.Util;



namespace VelvoRia.Core.PresupuestosObra.Informes
{
    partial class AnalisisDeCostosController : BaseController
    {
        #region Nuevas consultas Globales

        /// <summary>
        /// Expands the parent by one level. An empty Capitulo gives chapters. A chapter node with
        /// empty Descompuesto gives its subchapters followed by its breakdowns. A parent whose
        /// Descripcion is SIN_CAP gives a single SIN_CAP/SIN_DES node. A parent with a Descompuesto
        /// set gives an empty list. Capitulo, Descompuesto and Descripcion must be non-null,
        /// because Equals is called on them.
        /// </summary>
        public BusinessContainer<NodoAnalisisCostos> getNodoAnalisisCostoDetalle(NodoAnalisisCostos objNodoPadre, bool checkSoloCaps, DateTime fecInicio, DateTime fecFin)
        {
            BusinessContainer<NodoAnalisisCostos> lista = new BusinessContainer<NodoAnalisisCostos>();

            if (objNodoPadre.Capitulo.Equals(string.Empty))
            {
                var capitulos = getInstance().readCapitulos(objNodoPadre.Obra, objNodoPadre.Presupuesto);

                // When the parent has cost, a chapter with the blank code " " is appended, so
                // costs stored under that code also get a row. CrearNodoGlobalCosfaolBC treats the
                // same " " code as an empty chapter.
                if (TieneCosto(objNodoPadre))
                {
                    Capitulo cap = new Capitulo();
                    cap.Obra = objNodoPadre.Obra;
                    cap.Presupuesto = objNodoPadre.Presupuesto;
                    cap.Codigo = " ";
                    capitulos.Add(cap);
                }

                foreach (Capitulo capitulo in capitulos)
                {
                    // Only a parent with cost gets its children computed by
                    // readAnalisisDeCostosObra. Otherwise each child is a bare node carrying
                    // identity, description and the parent's currency, with no amounts read.
                    if (TieneCosto(objNodoPadre))
                    {
                        NodoAnalisisCostos item = readAnalisisDeCostosObra(objNodoPadre, capitulo.Codigo, string.Empty);
                        
                        // checkSoloCaps filters only computed children. For example, 5 chapters of
                        // which 2 have cost give 2 rows when it is set and 5 rows when it is not.
                        // Bare nodes from the no-cost branch are never filtered.
                        if (checkSoloCaps)
                        {
                            if (TieneCosto(item))
                            {
                                lista.Add(item);    
                            }  
                        }
                        else
                        {
                            lista.Add(item);
                        }
                    }
                    else
                    {
                        var nodoAux = new NodoAnalisisCostos();
                        nodoAux.Obra = capitulo.Obra;
                        nodoAux.Capitulo = capitulo.Codigo;
                        nodoAux.Descripcion = capitulo.Descripcion;
                        nodoAux.MonedaLegal = objNodoPadre.MonedaLegal;
                        nodoAux.MonedaDescripcion = objNodoPadre.MonedaDescripcion;
                        lista.Add(nodoAux);
                    }
                }
            }
            else
            {
                if (objNodoPadre.Descompuesto.Equals(string.Empty))
                {
                    // A parent described as SIN_CAP has no real chapter to expand, so it goes to
                    // the else branch at the end and yields one synthetic node.
                    if (!objNodoPadre.Descripcion.Equals(SIN_CAP))
                    {
                        BusinessContainer<Capitulo> subcaps;
                        subcaps = getInstance().readSubCapitulos(objNodoPadre.Obra, objNodoPadre.Presupuesto,
                                                                    objNodoPadre.Capitulo);

                        foreach (Capitulo subcap in subcaps)
                        {
                            if (TieneCosto(objNodoPadre))
                            {
                                NodoAnalisisCostos item = readAnalisisDeCostosObra(objNodoPadre, subcap.Codigo,
                                                                                   string.Empty);
                                
                                if (checkSoloCaps)
                                {
                                    if (TieneCosto(item))
                                    {
                                        lista.Add(item);    
                                    }   
                                }
                                else
                                {
                                    lista.Add(item);
                                }
                            }
                            else
                            {
                                var nodoAux = new NodoAnalisisCostos();
                                nodoAux.Obra = subcap.Obra;
                                nodoAux.Capitulo = subcap.Codigo;
                                nodoAux.Descripcion = subcap.Descripcion;
                                nodoAux.MonedaLegal = objNodoPadre.MonedaLegal;
                                nodoAux.MonedaDescripcion = objNodoPadre.MonedaDescripcion;
                                lista.Add(nodoAux);
                            }
                        }

                        // Breakdowns are read and added after the subchapters, so the result lists
                        // subchapters first, then the chapter's own breakdowns, then the SIN_DES
                        // pseudo-breakdown.
                        var descompuestos = getInstance().readDescompuestosDeCapitulo(objNodoPadre.Obra,
                                                                                        objNodoPadre.Presupuesto,
                                                                                        objNodoPadre.Capitulo);

                        // The pseudo-breakdown with unit code SIN_DES is appended whether or not
                        // the parent has cost. It picks up chapter costs not assigned to any
                        // breakdown.
                        Descompuesto desc = new Descompuesto();
                        desc.Obra = objNodoPadre.Obra;
                        desc.Capitulo = objNodoPadre.Capitulo;
                        desc.Presupuesto = objNodoPadre.Presupuesto;
                        desc.CodigoUnidadObra = SIN_DES;
                        desc.Codigo = " ";
                        descompuestos.Add(desc);

                        foreach (Descompuesto descompuesto in descompuestos)
                        {
                            if (TieneCosto(objNodoPadre))
                            {
                                // The breakdown is identified by CodigoUnidadObra, not by Codigo.
                                // For the pseudo-breakdown this passes the parent chapter together
                                // with SIN_DES.
                                NodoAnalisisCostos item = readAnalisisDeCostosObra(objNodoPadre,
                                                                                  descompuesto.Capitulo,
                                                                                  descompuesto.CodigoUnidadObra);
                                
                                if (checkSoloCaps)
                                {
                                    if (TieneCosto(item))
                                    {
                                        lista.Add(item);    
                                    }    
                                }
                                else
                                {
                                    lista.Add(item);
                                }
                            }
                            else
                            {
                                var nodoAux = new NodoAnalisisCostos();
                                nodoAux.Obra = descompuesto.Obra;
                                nodoAux.Capitulo = descompuesto.Capitulo;
                                nodoAux.Descompuesto = descompuesto.CodigoUnidadObra;
                                nodoAux.Descripcion = descompuesto.Descripcion;
                                nodoAux.MonedaLegal = objNodoPadre.MonedaLegal;
                                nodoAux.MonedaDescripcion = objNodoPadre.MonedaDescripcion;
                                lista.Add(nodoAux);
                            }
                        }
                    }
                    else
                    {
                        // The currency fields are copied from the parent over whatever
                        // readAnalisisDeCostosObra returned, so this row shows the same currency
                        // as its parent.
                        var nodoAux = readAnalisisDeCostosObra(objNodoPadre, SIN_CAP, SIN_DES);
                        nodoAux.MonedaLegal = objNodoPadre.MonedaLegal;
                        nodoAux.MonedaDescripcion = objNodoPadre.MonedaDescripcion;
                        lista.Add(nodoAux);
                    }
                }
            }

            return lista;
        }

        /// <summary>
        /// Mutates and returns the same node. Each label becomes its code, three spaces, then the
        /// old text. For example, Obra "0012" with Descripcion "Puente" becomes "0012   Puente".
        /// Calling it twice prefixes the codes twice. Capitulo and Descompuesto must be non-null,
        /// because Trim is called on them. A Tipo other than MAO, MAQ or MAT only gets the label
        /// changes.
        /// </summary>
        public NodoAnalisisGlobal getNodoAnalisisGlobalComplete(NodoAnalisisGlobal nodo)
        {
            
            nodo.Descripcion = nodo.Obra + "   " + nodo.Descripcion;

            if (!nodo.Capitulo.Trim().Equals(string.Empty))
	        {
	            nodo.DescripcionCapitulo = nodo.Capitulo + "   " + nodo.DescripcionCapitulo;
	        }
	        if (!nodo.Descompuesto.Trim().Equals(string.Empty))
	        {
	            nodo.DescripcionDescompuesto = nodo.Descompuesto + "   " + nodo.DescripcionDescompuesto;
	        }
	        
	        switch (nodo.Tipo)
            {
                case "MAO":
                    {
                        if(!nodo.CodTrabajador.Trim().Equals(string.Empty))
                        {
                            // Convert.ToInt32 throws FormatException when CodTrabajador is not
                            // numeric. A missing worker leaves NombTrabajador unchanged.
                            var trabajador = getInstance().readTrabajador(Convert.ToInt32(nodo.CodTrabajador));
                            if(trabajador != null)
                            {
                                nodo.NombTrabajador = trabajador.NombreCompleto;
                            }

                        }
                         break;
                    }
                case "MAQ":
                    {
                        if(!nodo.CodInmovilizado.Trim().Equals(string.Empty))
                        {
                            var inmovilizado = getInstance().readInmovilizado(nodo.CodInmovilizado);
                            if (inmovilizado != null)
                            {
                                nodo.DesInmovilizado = inmovilizado.Descripcion;
                            }

                        }
                        break;
                    }
                 
                case "MAT":
                    {
                        // A supplier code of 0 is treated as having no supplier, so no lookup is
                        // made.
                        if (nodo.CodProveedor != 0)
                        {
                            var proveedor = getInstance().readProveedor(nodo.CodProveedor);
                            if (proveedor != null)
                            {
                                nodo.NombProveedor = proveedor.NombreCompleto;
                            } 
                        }
                        break;
                    }
            }


            return nodo;
        }


        /// <summary>
        /// When the budget cannot be read, the list is returned empty. An eTipo other than MAT,
        /// SUB, MAQ or MAO also gives an empty list. Any exception is rethrown as OrathorException
        /// with the same message and the original as inner exception. Rows keep the order of the
        /// readers called for the type.
        /// </summary>
        public BusinessContainer<NodoAnalisisGlobal> readAnalisisDeCostosGlobalBC(NodoAnalisisCostos objNodo, 
                                                                                    string eTipo,
                                                                                    DateTime fechaInicio,
                                                                                    DateTime fechaFin)
        {
            BusinessContainer<NodoAnalisisGlobal> lista = new BusinessContainer<NodoAnalisisGlobal>();

            try
            {
                var presupuesto = getInstance().readObraPres(objNodo.Obra, objNodo.Presupuesto);

                if (presupuesto != null)
                {
                    // The decimal settings are stored in controller fields before any reader runs.
                    // They keep this budget's values after the call, so they are shared by later
                    // calls on the same instance.
                    DECCAN = presupuesto.ObrCanDec;
                    DECPRE = presupuesto.ObrPCosDe;
                    DECCOS = presupuesto.ObrCosDec;

                    switch (eTipo)
                    {
                        
                        case "MAT":
                        {
                            foreach (NodoAnalisisGlobal item in NodosCosfaolBC(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lista.Add(item);
                            }
                            foreach (NodoAnalisisGlobal item in NodosCosgiol(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lista.Add(item);
                            }
                            foreach (NodoAnalisisGlobal item in NodosIntart1(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lista.Add(item);
                            }
                            foreach (NodoAnalisisGlobal item in NodosTraspasosMateriales(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lista.Add(item);
                            }

                            // Stock rows are added only for a works-level node, one with both
                            // chapter and breakdown blank. They are read up to objNodo.FechaHasta
                            // rather than fechaFin.
                            if (objNodo.Capitulo.Trim().Equals(string.Empty) && objNodo.Descompuesto.Trim().Equals(string.Empty))
                            {
                                foreach (NodoAnalisisGlobal item in NodosExistencias(objNodo.Obra, objNodo.Presupuesto,
                                                                                        objNodo.FechaHasta))
                                {
                                    lista.Add(item);
                                }
                            }
                            break;
                        }
                        
                        // Subcontract costs come from a single reader. It gets only the node, not
                        // the date range.
                        case "SUB":
                        {
                            foreach (NodoAnalisisGlobal item in NodosSubcofal(objNodo))
                            {
                                lista.Add(item);
                            }
                            break;
                        }
                        // Machinery uses its own source first, then the same four readers as
                        // materials, and gets no stock rows.
                        case "MAQ":
                        {
                            foreach (NodoAnalisisGlobal item in NodosPartesI1(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lista.Add(item);
                            }
                            foreach (NodoAnalisisGlobal item in NodosCosfaolBC(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lista.Add(item);
                            }
                            foreach (NodoAnalisisGlobal item in NodosCosgiol(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lista.Add(item);
                            }
                            foreach (NodoAnalisisGlobal item in NodosIntart1(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lista.Add(item);
                            }
                            foreach (NodoAnalisisGlobal item in NodosTraspasosMateriales(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lista.Add(item);
                            }
                            break;
                        }
                        // Labour follows the same pattern as machinery, starting from its own
                        // source before the shared invoice, stock-entry and transfer readers.
                        case "MAO":
                        {

                            foreach (NodoAnalisisGlobal item in NodosParTra(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lista.Add(item);
                            }
                            foreach (NodoAnalisisGlobal item in NodosCosfaolBC(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lista.Add(item);
                            }
                            foreach (NodoAnalisisGlobal item in NodosCosgiol(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lista.Add(item);
                            }
                            foreach (NodoAnalisisGlobal item in NodosIntart1(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lista.Add(item);
                            }
                            foreach (NodoAnalisisGlobal item in NodosTraspasosMateriales(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lista.Add(item);
                            }
                            break;
                        }
                    }
                }
                
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

            return lista;
        }
       
        
        
        /// <summary>
        /// The invoice lines are read before the try block, so an exception from
        /// readCostoFacturasCompra reaches the caller unwrapped. Every line in the date range is
        /// then checked against eTipo, using the nature of its unit.
        /// </summary>
        private BusinessContainer<NodoAnalisisGlobal> NodosCosfaolBC(NodoAnalisisCostos objNodo, string eTipo,
                                                                     DateTime fecInicio, DateTime fecFin)
        {
            FacturaDeCompra fra = null;
            NodoAnalisisGlobal item = null;
            BusinessContainer<NodoAnalisisGlobal> lista = new BusinessContainer<NodoAnalisisGlobal>();
            BusinessContainer<FacturaDeCompraLinea> BCLinea = new BusinessContainer<FacturaDeCompraLinea>();
            BCLinea = getInstance().readCostoFacturasCompra(objNodo.Obra, objNodo.Presupuesto, objNodo.Capitulo,
                                                            objNodo.Descompuesto, fecInicio, fecFin, eTipo);
            try
            {
                // The cast requires the container returned by readCostoFacturasCompra to be a
                // Collection<FacturaDeCompraLinea>; otherwise it throws InvalidCastException,
                // which is wrapped.
                foreach (FacturaDeCompraLinea cfol in (Collection<FacturaDeCompraLinea>)BCLinea)
                {
                    fra = getInstance().readFacturaDeCompra(cfol.Empresa, cfol.TipoDocumento, cfol.CodProveedor, cfol.NroFactura, cfol.FechaFactura);
                    // When the line's unit exists, the line is kept only if the unit's Naturaleza
                    // equals eTipo. A line whose unit cannot be found counts as material only. For
                    // example, such a line appears in the MAT listing but not in the MAQ or MAO
                    // listings.
                    var uni = getInstance().readUnitario(objNodo.Obra, objNodo.Presupuesto, cfol.Unitario);
                    if (uni != null)
                    {
                        if (uni.Naturaleza.Equals(eTipo))
                        {

                            item = CrearNodoGlobalCosfaolBC(cfol, eTipo, objNodo.Descripcion);
                            // The currency, exchange rate and rate date come from the invoice
                            // header. They overwrite the MonedaOrigen that
                            // CrearNodoGlobalCosfaolBC set from the line's MonedaLegal.
                            item.MonedaOrigen = fra.MonedaOrigen;
                            item.ImporteTCambio = fra.TipoCambio;
                            item.FechaTCambio = fra.FechaTipoCambio;
                            lista.Add(item);
                        }
                    }
                    else
                    {
                        if (eTipo.Equals("MAT"))
                        {

                            item = CrearNodoGlobalCosfaolBC(cfol, eTipo, objNodo.Descripcion);
                            item.MonedaOrigen = fra.MonedaOrigen;
                            item.ImporteTCambio = fra.TipoCambio;
                            item.FechaTCambio = fra.FechaTipoCambio;
                            lista.Add(item);
                        } 
                    }
                }
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return lista;
        }

        #region CrearNodosGlobales

        /// <summary>
        /// Maps one invoice line to a global node. The line's amounts become the node's units,
        /// price, discount and amount, depending on whether the line has an article.
        /// </summary>
        private NodoAnalisisGlobal CrearNodoGlobalCosfaolBC(FacturaDeCompraLinea item, string tipoCosto, string descripcion)
        {
            var nodoResult = new NodoAnalisisGlobal(tipoCosto);

            nodoResult.Obra = item.Obra;
            nodoResult.Descripcion = descripcion;
            nodoResult.Presupuesto = item.Presupuesto;

            // The blank code " " is normalised to an empty string, matching the empty-chapter
            // convention that getNodoAnalisisGlobalComplete checks with Trim.
            nodoResult.Capitulo = item.Capitulo.Equals(" ") ? string.Empty : item.Capitulo;
            nodoResult.Descompuesto = item.Descompuesto.Equals(" ") ? string.Empty : item.Descompuesto;

            nodoResult.Fecha = item.FechaFactura;
            nodoResult.CodProveedor = item.CodProveedor;

            var proveedor = getInstance().readProveedor(item.CodProveedor);
            if (proveedor != null)
            {
                nodoResult.NombProveedor = proveedor.NombreCompleto;
            }

            // The article code and description also fill the asset fields, so
            // getNodoAnalisisGlobalComplete skips the asset lookup only when the code is blank.
            nodoResult.CodInmovilizado = item.CodArticulo;
            nodoResult.DesInmovilizado = item.DescArticulo;
            nodoResult.CodEmpresa = item.Empresa;

            nodoResult.CodArticulo = item.CodArticulo;
            nodoResult.NumeroDoc = item.NroFactura;
            nodoResult.FAR = item.TipoDocumento;
            nodoResult.Contador = item.CodLinea;

            // An IdArticulo of 0 marks a line without an article. It is shown as one unit priced
            // at the taxable base, and the original-currency amount comes from BaseImpOrigen.
            if (item.IdArticulo.Equals(0L))
            {
                nodoResult.TipoDoc = "Factura sin artículos";
                nodoResult.Comentario = item.Concepto;
                nodoResult.Unidades = 1;
                nodoResult.Precio = item.BaseImponible;
                nodoResult.Importe = item.BaseImponible;
                nodoResult.ImporteOrigen = item.BaseImpOrigen;

            }
            else
            {
                var almArticulo = getInstance().readAlmArticulo(item.IdArticulo);
                if (almArticulo != null)
                {
                    // The comment reads as name, code in brackets, then unit of measure in
                    // parentheses. When the article is not found, Comentario keeps its default.
                    nodoResult.Comentario = almArticulo.Nombre + ' ' + '[' + almArticulo.Codigo + ']' + ' ' + '(' +
                                        almArticulo.UmCod + ')'; 
                }
                
                // Any document type other than "F" is labelled as a materials receipt.
                nodoResult.TipoDoc = item.TipoDocumento == "F" ? "Factura con artículos" : "Recepción materiales";
                nodoResult.Unidades = item.Unidades;
                nodoResult.Precio = item.Precio;
                nodoResult.Descuento = item.Descuento;
                // The discount is a percentage of price times units. For example, Precio 10,
                // Unidades 3 and Descuento 20 give 30 - 6 = 24. With Descuento 0 the amount is
                // simply 30.
                nodoResult.Importe = item.Descuento == 0
                                         ? item.Precio*item.Unidades
                                         : (item.Precio*item.Unidades) -
                                           ((item.Precio*item.Unidades)*item.Descuento/100);

                // For article lines the original-currency amount equals the computed amount. No
                // separate original figure is read, unlike the no-article branch.
                nodoResult.ImporteOrigen = nodoResult.Importe;
            }

            // NodosCosfaolBC replaces this value with the invoice header's MonedaOrigen after the
            // node is returned.
            nodoResult.MonedaOrigen = item.MonedaLegal;

            return nodoResult;
        }
        #endregion
        #endregion
    }
}
