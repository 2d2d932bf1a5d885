/*
 * Handles edits and cell-button clicks on the budget grid of the presupuesto form, plus two
 * buttons that start external report executables. Editing works in two steps.
 * grid_AfterEnterEditMode stores the cell's starting value in the subscreen's CellOldValue.
 * grid_AfterExitEditMode compares that value with the new one to decide whether to reload the
 * row's element, recompute costs, rewrite measurement lines or flag a price change. Each
 * NodoPresupuesto carries an Elemento whose class depends on TipoNodo, and every handler casts it
 * to that class before working on it. Exceptions inside the grid handlers are shown in a
 * FormException window instead of leaving the handler.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using Zalvovex.WinForms.Util;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Precios;
using WelriTor;
using VelvoRia.Core.Workflow;
using VelvoRia.Config;
using BrariTor;
using GarlaVan;

using Controles = WelriTor;
using Zalvovex.BusinessUtils;
namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    public partial class FormPresupuesto : FormKey, IScreenId
    {



        /// <summary>
        /// Este método se añade aquí para acceder a la funcionalidad que nos 
        /// interesa de una manera rápida y económica.
        /// </summary>
        private void grid_AfterExitEditMode(object sender, EventArgs e)
        {
            // The whole handler sits in one try block, so a failing lookup or cast ends in an
            // error window. Anything already assigned to the node before the failure stays
            // assigned.
            try
            {
                //Guardaremos el último valor en base de datos.
                object old = this.getSubpantalla().CellOldValue;

                // The cell is read from the budget grid of the subscreen returned by
                // getSubpantalla, not from sender. The subscreen activated at edit start is
                // therefore the one that is acted on.
                UltraGridCell cell = this.getSubpantalla().UserControlPresupuesto.Grid.ActiveCell;

                if (cell != null)
                {
                    // ListObject is the NodoPresupuesto bound to the row. A row with no bound
                    // object skips all the work below.
                    NodoPresupuesto nodo = (NodoPresupuesto)cell.Row.ListObject;
                    if (nodo != null)
                    {
                        // Only the five column keys listed here get specific handling. The
                        // Descompuesto propagation after this switch still runs for any column.
                        switch (cell.Column.Key)
                        {
                            // Daily production edit. When the element's daily production is
                            // non-zero, the core recalculates yields and returns a new cost price
                            // for the node. A zero production leaves the cost as it was, so the
                            // recalculation never runs with zero.
                            case COL_PRODUCCION_DIARIA:
                                switch (nodo.TipoNodo)
                                {
                                    case TipoNodoPres.Descompuesto:
                                        Descompuesto nodoDescompuesto = (Descompuesto)nodo.Elemento;
                                        if (nodoDescompuesto.ProduccionDiara != 0)
                                        {
                                            // Quantity precision for this recalculation comes from
                                            // the subscreen's DigitosCantidad.
                                            nodo.PrecioCosto = getCore().ajustarRendimientosDescompuesto(nodoDescompuesto, this.getSubpantalla().DigitosCantidad);
                                        }
                                        // Only a row already in the Modified state is saved
                                        // straight away. The cell change is handed to the grid
                                        // manager first, and SaveToDataBase follows.
                                        if (nodo.PersistenceState == PersistenceStateEnum.Modified)
                                        {
                                            this.getSubpantalla().GridManager.ManageCellValueChange(cell);
                                            this.getSubpantalla().GridManager.SaveToDataBase();
                                        }
                                        break;

                                    case TipoNodoPres.DescompuestoPrecio:
                                        DescompuestoPrecios nodoDescompuestoPrecio = (DescompuestoPrecios)nodo.Elemento;
                                        if (nodoDescompuestoPrecio.ProduccionDiaria != 0)
                                        {
                                            // For price-list rows the precision comes from the
                                            // node's own DigitosCantidad instead of the
                                            // subscreen's.
                                            nodo.PrecioCosto = getCore().ajustarRendimientosDescompuesto(nodoDescompuestoPrecio, nodo.DigitosCantidad);
                                        }
                                        if (nodo.PersistenceState == PersistenceStateEnum.Modified)
                                        {
                                            this.getSubpantalla().GridManager.ManageCellValueChange(cell);
                                            this.getSubpantalla().GridManager.SaveToDataBase();
                                        }
                                        break;
                                }
                                break;
                              
                                
                            // Image column. The text typed into the cell becomes the element's
                            // Naturaleza, and then the cell is cleared, so the column itself never
                            // keeps a value. For example, typing "M" on a Unitario row sets
                            // Naturaleza to "M" and leaves the cell empty. Other node types ignore
                            // this column.
                            case COL_IMAGEN:
                                switch (nodo.TipoNodo)
                                {
                                    case TipoNodoPres.Unitario:
                                        Unitario unitario = (Unitario)nodo.Elemento;
                                        unitario.Naturaleza = (string)cell.Value;
                                        cell.Value = string.Empty;
                                        break;

                                    case TipoNodoPres.UnitarioPrecio:
                                        UnitarioPrecios unitarioPrecio = (UnitarioPrecios)nodo.Elemento;
                                        unitarioPrecio.Naturaleza = (string)cell.Value;
                                        cell.Value = string.Empty;
                                        break;
                                }
                                break;

                            // Code column. A chapter gets a rebuilt code. Other node types look
                            // the typed code up, first in the budget of the current work and then
                            // in the price database. On a hit the row's element is replaced or
                            // enriched, and Origen records where the data came from: DataBase,
                            // GestorDatabase or New.
                            case COL_CODIGO:
                                switch (nodo.TipoNodo)
                                {
                                    case TipoNodoPres.Capitulo:

                                        // The chapter's code is the parent's code with the typed
                                        // text appended, and it is set only when the text differs
                                        // from the old value. For example, parent "01" plus typed
                                        // "03" gives "0103". Typing the old value again leaves
                                        // Codigo untouched.
                                        string valorPadre = this.getSubpantalla().NodoPadre.Codigo;
                                        string valorAnterior = old.ToString();
                                        if (valorAnterior != cell.Value.ToString())
                                        {
                                            nodo.Codigo = valorPadre + cell.Value.ToString();
                                        }
                                        break;

                                    case TipoNodoPres.Descompuesto:
                                        Descompuesto descompuesto = (Descompuesto)nodo.Elemento;
                                        // ErrorCode is cleared before the lookups, so an error
                                        // left from an earlier code does not stay on the row after
                                        // a new code is typed.
                                        nodo.ErrorCode = string.Empty;
                                        // Tipo "1" rows are looked up by CodigoUnidadObra. Any
                                        // other Tipo is treated as a child of the parent node and
                                        // is looked up by CodigoSubdescompuesto.
                                        if (descompuesto.Tipo == "1")
                                        {
                                            //Es un descompuesto padre, no puedo poner codigo de subdescompuesto, escribo código de unidad obra
                                            if (descompuesto.IdBaseDatos == string.Empty)
                                            {
                                                // If no price database id is set, the work's master
                                                // code from the core is used. The price lookup
                                                // further down then has a source to read from.
                                                descompuesto.IdBaseDatos = getCore().getCodigoMaestroObra(descompuesto.Obra);
                                            }

                                            // The first preference is an existing row with the
                                            // same work, budget and code. The loaded row replaces
                                            // the node's element entirely, after it takes the
                                            // chapter code of the parent node and the node's
                                            // contract.
                                            if (getCore().existsParDesco(descompuesto.Obra, descompuesto.Presupuesto, descompuesto.CodigoUnidadObra))
                                            {
                                                Descompuesto descompuestoLeido = getCore().readDescompuesto(
                                                    descompuesto.Obra, descompuesto.Presupuesto, descompuesto.CodigoUnidadObra);
                                                descompuestoLeido.Capitulo = ((Capitulo)this.getSubpantalla().NodoPadre.Elemento).Codigo;
                                                descompuestoLeido.Contrato = nodo.CodigoContrato;
                                                // An empty or blank certification flag on a loaded
                                                // row is set to "N". A row filled from the price
                                                // database gets "S" instead.
                                                if (descompuestoLeido.CertificacionPorMediciones.Trim().Equals(string.Empty))
                                                {
                                                    descompuestoLeido.CertificacionPorMediciones = "N";
                                                }
                                                nodo.Elemento = descompuestoLeido;
                                                nodo.Origen = Origen.DataBase;
                                            }
                                            else
                                            {
                                                // If the budget has no such row, the price database
                                                // is tried. On a hit the node's description, cost
                                                // and sale prices, daily production and unit are
                                                // copied from the record. The typed element is kept
                                                // and enriched with the partida flag and long
                                                // description, and the record itself is kept in
                                                // ElementoDescompuestoPrecio.
                                                DescompuestoPrecios dp = getCore().readDescompuestoPrecios(descompuesto.IdBaseDatos, descompuesto.CodigoUnidadObra);
                                                if (dp != null)
                                                {
                                                    nodo.Descripcion = dp.Descripcion;
                                                    nodo.PrecioCosto = dp.PrecioCompra;
                                                    nodo.PrecioVenta = dp.PrecioVenta;
                                                    nodo.ProdDiaria = dp.ProduccionDiaria;
                                                    nodo.UnidadMedida = dp.UnidadMedida;
                                                    descompuesto.EsPartida = dp.Partida;
                                                    descompuesto.DescripcionLarga = dp.DescripcionLarga;
                                                    descompuesto.CertificacionPorMediciones = "S";
                                                    nodo.Elemento = descompuesto;
                                                    nodo.ElementoDescompuestoPrecio = dp;
                                                    nodo.Origen = Origen.GestorDatabase;
                                                }
                                                else
                                                {
                                                    // If neither source knows the code, the row is
                                                    // marked New and the typed element is left as it is.
                                                    nodo.Origen = Origen.New;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The parent node's element is cast to Descompuesto.
                                            // Its codes decide where the child is placed.
                                            Descompuesto descompuestoPadre = (Descompuesto)this.getSubpantalla().NodoPadre.Elemento;
                                            if (getCore().existsParDesco(descompuesto.Obra, descompuesto.Presupuesto, descompuesto.CodigoSubdescompuesto))
                                            {
                                                Descompuesto descompuestoLeido = getCore().readDescompuesto(
                                                    descompuesto.Obra, descompuesto.Presupuesto, descompuesto.CodigoSubdescompuesto);
                                                // A child loaded from the budget takes its position
                                                // from the parent: Tipo "2", plus the parent's
                                                // chapter, unit-of-work code and situation.
                                                // CodigoPadreSubdescompuesto is the parent's
                                                // unit-of-work code when the parent is Tipo "1", and
                                                // its sub-code otherwise, so children can nest below
                                                // other children. For example, a Tipo "1" parent
                                                // with unit code "U10" gives "U10".
                                                descompuestoLeido.Tipo = "2";
                                                descompuestoLeido.Capitulo = descompuestoPadre.Capitulo;
                                                descompuestoLeido.CodigoUnidadObra = descompuestoPadre.CodigoUnidadObra;
                                                descompuestoLeido.CodigoPadreSubdescompuesto = descompuestoPadre.Tipo == "1" ? descompuestoPadre.CodigoUnidadObra : descompuestoPadre.CodigoSubdescompuesto;
                                                descompuestoLeido.CodigoSubdescompuesto = descompuesto.CodigoSubdescompuesto;
                                                descompuestoLeido.Situacion = descompuestoPadre.Situacion;
                                                descompuestoLeido.Contrato = nodo.CodigoContrato;
                                                if (descompuestoLeido.CertificacionPorMediciones.Trim().Equals(string.Empty))
                                                {
                                                    descompuestoLeido.CertificacionPorMediciones = "N";
                                                }
                                                nodo.Elemento = descompuestoLeido;
                                                nodo.Origen = Origen.DataBase;
                                            }
                                            else
                                            {
                                                // The price lookup for a child uses its sub-code and
                                                // copies the same fields as for a top-level row,
                                                // again keeping the typed element.
                                                DescompuestoPrecios dp = getCore().readDescompuestoPrecios(descompuesto.IdBaseDatos, descompuesto.CodigoSubdescompuesto);
                                                if (dp != null)
                                                {
                                                    nodo.Descripcion = dp.Descripcion;
                                                    nodo.PrecioCosto = dp.PrecioCompra;
                                                    nodo.PrecioVenta = dp.PrecioVenta;
                                                    nodo.ProdDiaria = dp.ProduccionDiaria;
                                                    nodo.UnidadMedida = dp.UnidadMedida;
                                                    descompuesto.EsPartida = dp.Partida;
                                                    descompuesto.DescripcionLarga = dp.DescripcionLarga;
                                                    descompuesto.CertificacionPorMediciones = "S";
                                                    nodo.Elemento = descompuesto;
                                                    nodo.ElementoDescompuestoPrecio = dp;
                                                    nodo.Origen = Origen.GestorDatabase;
                                                }
                                                else
                                                {
                                                    nodo.Origen = Origen.New;
                                                }
                                            }
                                        }
                                        break;

                                    case TipoNodoPres.Unitario:
                                        // No se puede crear un unitario como nodo hijo de un
                                        // unitario, comprueba que he puesto código de Unitario.
                                        Unitario unitario = (Unitario)nodo.Elemento;
                                        // codeUO follows the same Tipo "1" rule. It is the
                                        // parent's unit-of-work code or its sub-code, and it is
                                        // used as the DescompuestoPadre of a unitario loaded from
                                        // the budget.
                                        Descompuesto descompuestoPadre2 = (Descompuesto)this.getSubpantalla().NodoPadre.Elemento;
                                        string codigoUO = descompuestoPadre2.Tipo == "1" ?
                                            descompuestoPadre2.CodigoUnidadObra :
                                            descompuestoPadre2.CodigoSubdescompuesto;
                                        if (unitario.IdBaseDatos == string.Empty)
                                        {
                                            unitario.IdBaseDatos = getCore().getCodigoMaestroObra(unitario.Obra);
                                            // Si existe en la obra: lo pongo de nuevo correctamente (porsi me he equivocado)
                                        }
                                        // A unitario already in this budget replaces the element
                                        // wholesale and is linked to the parent code. Data from
                                        // the price database is used only when the budget has no
                                        // such unitario.
                                        if (getCore().existsParunit(unitario.Obra, unitario.Presupuesto, unitario.Codigo))
                                        {
                                            Unitario unitarioLeido = getCore().readUnitario(
                                                unitario.Obra, unitario.Presupuesto, unitario.Codigo);
                                            unitarioLeido.DescompuestoPadre = codigoUO;
                                            nodo.Elemento = unitarioLeido;
                                            nodo.Origen = Origen.DataBase;
                                        }
                                        else
                                        {
                                            // From the price database, the node's unit is filled
                                            // with the record's Naturaleza, while the element's
                                            // UnidadMedida gets the record's own UnidadMedida. The
                                            // node and the element therefore hold separate unit
                                            // values.
                                            UnitarioPrecios up = getCore().readUnitarioPrecios(unitario.IdBaseDatos, unitario.Codigo);
                                            if (up != null)
                                            {
                                                nodo.UnidadMedida = up.Naturaleza;
                                                nodo.Descripcion = up.Descripcion;
                                                nodo.PrecioCosto = up.PrecioCompra;
                                                nodo.PrecioVenta = up.PrecioVenta;
                                                unitario.Naturaleza = up.Naturaleza;
                                                unitario.DescripcionLarga = up.DescripcionLarga;
                                                unitario.UnidadMedida = up.UnidadMedida;
                                                nodo.Elemento = unitario;
                                                nodo.ElementoUnitarioPrecio = up;
                                                nodo.Origen = Origen.GestorDatabase;
                                            }
                                            else
                                            {
                                                nodo.Origen = Origen.New;
                                            }
                                        }
                                        break;

                                    case TipoNodoPres.DescompuestoPrecio:
                                        // Price-list descompuestos reload only when the node's
                                        // code differs from the value at edit start. Retyping the
                                        // same code keeps any local edits on the element.
                                        if (nodo.Codigo != old.ToString())
                                        {
                                            DescompuestoPrecios dpIn = (DescompuestoPrecios)nodo.Elemento;
                                            DescompuestoPrecios dpOut = getCore().readDescompuestoPrecios(dpIn.IdBaseDatos, dpIn.Codigo);
                                            nodo.ErrorCode = string.Empty;
                                            // A record loaded from the price database keeps the
                                            // position of the row it replaces. A Tipo "1" row
                                            // keeps its IdNivel, any other row keeps its
                                            // IdDescompuestoPadre, and Tipo is set back to the
                                            // row's own kind.
                                            if (dpIn.Tipo == "1")
                                            {
                                                if (dpOut != null)
                                                {
                                                    dpOut.IdNivel = dpIn.IdNivel;
                                                    dpOut.Tipo = "1";
                                                    nodo.Elemento = dpOut;
                                                    nodo.Origen = Origen.DataBase;
                                                }
                                                else
                                                {
                                                    nodo.Origen = Origen.New;
                                                }
                                            }
                                            else
                                            {
                                                if (dpOut != null)
                                                {
                                                    dpOut.IdDescompuestoPadre = dpIn.IdDescompuestoPadre;
                                                    dpOut.Tipo = "2";
                                                    nodo.Elemento = dpOut;
                                                    nodo.Origen = Origen.DataBase;
                                                }
                                                else
                                                {
                                                    nodo.Origen = Origen.New;
                                                }
                                            }
                                        }
                                        break;

                                    case TipoNodoPres.UnitarioPrecio:
                                        if (nodo.Codigo != old.ToString())
                                        {
                                            UnitarioPrecios unitPIn = (UnitarioPrecios)nodo.Elemento;
                                            // The price-list unitario is read from the same price
                                            // database id as the row being edited.
                                            UnitarioPrecios unitPOut = getCore().readUnitarioPrecios(
                                                unitPIn.IdBaseDatos, unitPIn.Codigo);
                                            if (unitPOut != null)
                                            {
                                                // The loaded unitario keeps the IdDescompuesto of
                                                // the row it replaces, so it stays under the same
                                                // parent. If nothing is found, the row is marked
                                                // New.
                                                unitPOut.IdDescompuesto = unitPIn.IdDescompuesto;
                                                nodo.Elemento = unitPOut;
                                                nodo.Origen = Origen.DataBase;
                                            }
                                            else
                                            {
                                                nodo.Origen = Origen.New;
                                            }
                                        }
                                        break;
                                }
                                break;
                            // Units column. The check applies only to Descompuesto rows whose
                            // units changed and whose Tipo is "1". The typed units are compared
                            // with the total of the measurement lines stored for that work,
                            // budget, chapter, contract and unit-of-work code.
                            case COL_UNIDADES:
                                decimal anterior = (decimal)old;
                                decimal unidadesActuales = 0;
                                // A null cell value counts as zero units.
                                if (cell.Value != null)
                                {
                                    unidadesActuales = (decimal)cell.Value;
                                }
                                if (unidadesActuales != anterior && nodo.TipoNodo == TipoNodoPres.Descompuesto)
                                {
                                    Descompuesto descompuestoPadre3 = (Descompuesto)nodo.Elemento;
                                    if (descompuestoPadre3.Tipo == "1")
                                    {
                                        string obra = descompuestoPadre3.Obra;
                                        string presupuesto = descompuestoPadre3.Presupuesto;
                                        string capitulo = descompuestoPadre3.Capitulo;
                                        string codigo = descompuestoPadre3.CodigoUnidadObra;
                                        int contrato = descompuestoPadre3.Contrato;
                                        decimal totalAgregado = getCore().getTotalesLineasDeMedicion(
                                            obra, presupuesto, capitulo, contrato, codigo);
                                        // Nothing is written when the stored total already equals
                                        // the typed units. Otherwise a new object simply gets one
                                        // measurement line carrying the full quantity, while an
                                        // existing object first asks for confirmation.
                                        if (totalAgregado != unidadesActuales)
                                        {
                                            if (this.getSubpantalla().GridManager.SelectedObjectIsNew())
                                            {
                                                getCore().insertLineaDeMedicion(obra, presupuesto,
                                                    capitulo, contrato, codigo, unidadesActuales);
                                            }
                                            else
                                            {
                                                if (ZalvovexMessageBox.Show("La cantidad de unidades introducida no coincide" +
                                                          " con la almacenada.\n\n¿Desea confirmar el cambio?", "Información",
                                                          ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question) == DialogResult.Yes)
                                                {
                                                    // All lines are deleted before one line is inserted,
                                                    // so afterwards the stored total equals the typed
                                                    // units exactly. For example, lines summing to 10
                                                    // with 12 typed become a single line of 12.
                                                    getCore().deleteLineasDeMedicion(obra, presupuesto,
                                                    capitulo, contrato, codigo);
                                                    getCore().insertLineaDeMedicion(obra, presupuesto,
                                                    capitulo, contrato, codigo, unidadesActuales);
                                                    // The measurement panel is reloaded only while it is
                                                    // visible, that is, when Panel2 is not collapsed.
                                                    if (!this.getSubpantalla().UserControlSubPantalla.Panel2Collapsed)
                                                    {
                                                        // Si estoy en medicion, refresco.
                                                        this.getSubpantalla().UserControlSubPantalla.UserControlUnidadesDeMedida.load(
                                                            descompuestoPadre3, getCore(), true, this.getSubpantalla().DigitosCantidad);
                                                    }
                                                }
                                                else
                                                {
                                                    // On No, the cell gets the old units back and the
                                                    // row is redrawn. The stored lines are left
                                                    // untouched.
                                                    cell.Value = anterior;
                                                    cell.Row.Refresh();
                                                }
                                            }
                                        }
                                    }
                                }
                                break;

                            // Cost price column on Descompuesto or DescompuestoPrecio rows. A
                            // changed value is shown through presentarPartida, the node is turned
                            // into a partida, the cost is stored on the node, and HayCambioPrecio
                            // is set. An unchanged value does nothing.
                            case COL_PRECIO_COSTO:
                                if (nodo.TipoNodo == TipoNodoPres.Descompuesto || nodo.TipoNodo == TipoNodoPres.DescompuestoPrecio)
                                {
                                    if ((decimal)cell.Value != (decimal)old)
                                    {
                                        presentarPartida(cell, true);

                                        nodo.SetPartida();
                                        nodo.PrecioCosto = (decimal)cell.Value;
                                        nodo.HayCambioPrecio = true;
                                    }
                                }
                                break;
                        }
                        // After the column handling, any Descompuesto row passes its shared fields
                        // on to the other rows of the same unit of work, whichever column was
                        // edited.
                        switch (nodo.TipoNodo)
                        {
                            case TipoNodoPres.Descompuesto:
                                Descompuesto descomp = (Descompuesto)nodo.Elemento;
                                actualizarDescompuestos(descomp);
                                break;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.Show();
            }
        }

        /// <summary>
        /// Copies the real cost, manual sale price, descriptions, type, daily production and
        /// certification flag from descomp to the other Descompuesto nodes in the subscreen's list.
        /// The targets are those with the same CodigoUnidadObra but a different contract. The
        /// source row is skipped because its contract matches itself. Each target is then set
        /// unchanged. For example, with unit "U10" under contracts 1 and 2, editing the contract 1
        /// row updates the contract 2 row in memory only.
        /// </summary>
        private void actualizarDescompuestos(Descompuesto descomp)
        {
            foreach (NodoPresupuesto np in getSubpantalla().ListaNodos)
            {
                if (np.TipoNodo == TipoNodoPres.Descompuesto)
                {
                    Descompuesto d = (Descompuesto)np.Elemento;
                    if (d.CodigoUnidadObra == descomp.CodigoUnidadObra &&
                        d.Contrato != descomp.Contrato)
                    {
                        d.PrecioCostoReal = descomp.PrecioCostoReal;
                        d.PrecioVentaManual = descomp.PrecioVentaManual;
                        d.DescripcionLarga = descomp.DescripcionLarga;
                        d.TipoDescompuesto = descomp.TipoDescompuesto;
                        d.Descripcion = descomp.Descripcion;
                        d.ProduccionDiara = descomp.ProduccionDiara;
                        d.CertificacionPorMediciones = descomp.CertificacionPorMediciones;
                        d.setUnchanged();
                    }
                }
            }
        }

        /// <summary>
        /// Handles cell-button clicks, dispatching on node type and then on column. The units
        /// button opens the measurement panel, the daily production button opens a yields dialog,
        /// and the description button opens a rich-text editor. Dialog results are written only
        /// when the dialog returns OK. Description edits also move an UnChanged node to Modified.
        /// </summary>
        private void gridManager_ManagedClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
        {
            try
            {
                NodoPresupuesto nodo = (NodoPresupuesto)e.BaseEvent.Cell.Row.ListObject;
                switch (nodo.TipoNodo)
                {
                    case TipoNodoPres.Descompuesto:
                        Descompuesto descompuesto = (Descompuesto)nodo.Elemento;
                        switch (e.BaseEvent.Cell.Column.Key)
                        {
                            case COL_UNIDADES:
                                // The measurement panel opens and loads only when the grid manager
                                // obtained the object lock for this row. Without the lock the
                                // click does nothing.
                                if (e.GotObjectLocking)
                                {
                                    this.getSubpantalla().UserControlSubPantalla.Panel2Collapsed = false;
                                    this.getSubpantalla().UserControlSubPantalla.UserControlUnidadesDeMedida.load(
                                        descompuesto,
                                        getCore(),
                                        true,
                                        this.getSubpantalla().DigitosCantidad);
                                }
                                break;
                            case COL_PRODUCCION_DIARIA:
                                using (FormRendimientosUnitarios formRendimientos = new FormRendimientosUnitarios(
                                    descompuesto, this.getSubpantalla().DigitosCantidad))
                                {
                                    if (formRendimientos.ShowDialog() == DialogResult.OK)
                                    {
                                        // The new daily production from the dialog is stored on
                                        // the node, and the row is redrawn to show it.
                                        nodo.ProdDiaria = formRendimientos.getNuevaProduccionDiaria();
                                        e.BaseEvent.Cell.Row.Refresh();
                                    }
                                }
                                break;
                            case COL_DESCRIPCION:
                                {
                                    // The dialog edits the formatted text. On OK it is stored in
                                    // the element, and in budget mode the plain text is also
                                    // written at once.
                                    Controles.TextObject co = new Controles.TextObject();
                                    // The editor is opened with the element's current formatted
                                    // long description.
                                    co.FormattedText = descompuesto.DescripcionLarga;
                                    using (FormRichTextAndRibbon richTextDialog = new FormRichTextAndRibbon(
                                        "Descripción enriquecida de un Descompuesto", co))
                                    {
                                        if (richTextDialog.ShowDialog() == DialogResult.OK)
                                        {
                                            TextObject to = richTextDialog.getTexto();
                                            descompuesto.DescripcionLarga = to.FormattedText;
                                            if (this.getSubpantalla().ModoPantalla == ModoPantalla.Presupuestos)
                                            {
                                                // The core receives the plain text, keyed by work,
                                                // budget and element code, while the element keeps
                                                // the formatted text.
                                                getCore().actualizarDescripcionGxDescompuesto(descompuesto.Obra, descompuesto.Presupuesto,
                                                    descompuesto.Codigo, to.PlainText);
                                            }
                                            // Only an UnChanged node moves to Modified. Nodes that
                                            // are New or already Modified keep their state.
                                            if (nodo.PersistenceState == PersistenceStateEnum.UnChanged)
                                            {
                                                nodo.setModified();
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                    case TipoNodoPres.Unitario:
                        Unitario unitario = (Unitario)nodo.Elemento;
                        switch (e.BaseEvent.Cell.Column.Key)
                        {
                            // The Unitario description button works like the Descompuesto one. The
                            // formatted text goes to the element, and in budget mode the plain
                            // text also goes through the core.
                            case COL_DESCRIPCION:
                                {
                                    Controles.TextObject co = new Controles.TextObject();
                                    co.FormattedText = unitario.DescripcionLarga;
                                    using (FormRichTextAndRibbon richTextDialog = new FormRichTextAndRibbon(
                                        "Descripción enriquecida de un Unitario", co))
                                    {
                                        if (richTextDialog.ShowDialog() == DialogResult.OK)
                                        {
                                            TextObject to = richTextDialog.getTexto();
                                            unitario.DescripcionLarga = to.FormattedText;
                                            if (this.getSubpantalla().ModoPantalla == ModoPantalla.Presupuestos)
                                            {
                                                getCore().actualizarDescripcionGxUnitario(unitario.Obra, unitario.Presupuesto,
                                                    unitario.Codigo, to.PlainText);
                                            }
                                            if (nodo.PersistenceState == PersistenceStateEnum.UnChanged)
                                            {
                                                nodo.setModified();
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                    case TipoNodoPres.DescompuestoPrecio:
                        DescompuestoPrecios descompuestoPrecios = (DescompuestoPrecios)nodo.Elemento;
                        switch (e.BaseEvent.Cell.Column.Key)
                        {
                            // For price-list descompuestos the yields dialog receives only the
                            // record, with no quantity precision.
                            case COL_PRODUCCION_DIARIA:
                                using (FormRendimientosUnitariosPrecio formRendimientos =
                                    new FormRendimientosUnitariosPrecio(descompuestoPrecios))
                                {
                                    if (formRendimientos.ShowDialog() == DialogResult.OK)
                                    {
                                        nodo.ProdDiaria = formRendimientos.getNuevaProduccionDiaria();
                                        e.BaseEvent.Cell.Row.Refresh();
                                    }
                                }
                                break;
                            // Price-list descriptions stay in the element only. Nothing is written
                            // through the core here, whatever the screen mode.
                            case COL_DESCRIPCION:
                                {
                                    Controles.TextObject co = new Controles.TextObject();
                                    co.FormattedText = descompuestoPrecios.DescripcionLarga;
                                    using (FormRichTextAndRibbon richTextDialog = new FormRichTextAndRibbon(
                                        "Descripción enriquecida de un Descompuesto", co))
                                    {
                                        if (richTextDialog.ShowDialog() == DialogResult.OK)
                                        {
                                            TextObject to = richTextDialog.getTexto();
                                            descompuestoPrecios.DescripcionLarga = to.FormattedText;
                                            if (nodo.PersistenceState == PersistenceStateEnum.UnChanged)
                                            {
                                                nodo.setModified();
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                    case TipoNodoPres.UnitarioPrecio:
                        UnitarioPrecios unitarioPrecios = (UnitarioPrecios)nodo.Elemento;
                        switch (e.BaseEvent.Cell.Column.Key)
                        {
                            // Same description editing for price-list unitarios, with the state
                            // promotion as above.
                            case COL_DESCRIPCION:
                                {
                                    Controles.TextObject co = new Controles.TextObject();
                                    co.FormattedText = unitarioPrecios.DescripcionLarga;
                                    using (FormRichTextAndRibbon richTextDialog = new FormRichTextAndRibbon(
                                        "Descripción enriquecida de un Unitario", co))
                                    {
                                        if (richTextDialog.ShowDialog() == DialogResult.OK)
                                        {
                                            TextObject to = richTextDialog.getTexto();
                                            unitarioPrecios.DescripcionLarga = to.FormattedText;
                                            if (nodo.PersistenceState == PersistenceStateEnum.UnChanged)
                                            {
                                                nodo.setModified();
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                }
            }
            catch (Exception fe)
            {
                // Errors from cell buttons are shown modally with ShowDialog, while the exit-edit
                // handler uses Show.
                FormException fe2 = new FormException(fe);
                fe2.ShowDialog();
            }
        }

        /// <summary>
        /// Runs when a cell enters edit mode. It first raises the subscreen activation for the
        /// grid, then stores the cell's current value in the subscreen's CellOldValue through
        /// getSubpantalla. grid_AfterExitEditMode later compares the new value with that stored
        /// value.
        /// </summary>
        private void grid_AfterEnterEditMode(object sender, EventArgs e)
        {
            if (sender != null)
            {
                this.asegurarActivacionSubpantalla(sender);
                UltraGrid grid = (UltraGrid)sender;
                UltraGridCell cell = grid.ActiveCell;
                if (cell != null)
                {
                    this.getSubpantalla().CellOldValue = cell.Value;
                }
            }
        }

        private void asegurarActivacionSubpantalla(object sender)
        {
            if (sender != null && sender is UltraGrid)
            {
                UltraGrid grid = (UltraGrid)sender;
                // The grid is cast up two parent levels to its UserControlPresupuesto, which then
                // raises the event announcing the active subscreen.
                UserControlPresupuesto ucPres = (UserControlPresupuesto)grid.Parent.Parent;
                ucPres.RaiseSubpantallaActivaEvent();
            }
        }

        /// <summary>
        /// Método utilizado en la actividad siguiente: 13700-2010-11-03-PresAdministrativo
        /// </summary>
        private void buttonImprimirSinPrecios_Click(object sender, EventArgs e)
        {
            // Prints without prices. The selected work and budget are written, one per line, into
            // a per-user parameter file under the configured default path. The report executable
            // is then started with that file's path as its argument. Without a selected work, a
            // warning is shown instead.
            if (this.getSubpantalla().Obra != null)
            {
                string obra = this.getSubpantalla().Obra;
                string presupuesto = this.getSubpantalla().Presupuesto;
                // The file name is the user name followed by GxParams.txt, so each user has a
                // separate file. For example, a user named X gets XGxParams.txt.
                String rutaParams = Configuration.DefaultPath + "\\\\" + DatosUserGeneral.Nombre + "GxParams.txt";
                string execInforme = Configuration.DefaultPath + "\\\\aRptSP.exe";
                if (File.Exists(rutaParams))
                {
                    // An existing file is deleted first because AppendAllText adds to existing
                    // content. Without the delete, the old work and budget lines would stay ahead
                    // of the new ones.
                    File.Delete(rutaParams);
                }
                File.AppendAllText(rutaParams, obra + Environment.NewLine);
                File.AppendAllText(rutaParams, presupuesto + Environment.NewLine);

                try
                {
                    // Only starting the process is caught here. An exception from the file writes
                    // above leaves this handler uncaught.
                    Process.Start(execInforme, rutaParams);
                }
                catch (Exception aEx)
                {
                    FormException fExc = new FormException(aEx);
                    fExc.Show();
                }
            }
            else
            {
                ZalvovexMessageBox.Show(SELECCIONE_PRES, "Información", ZalvovexMessageBox.ZalvovexButtons.OK,
                    ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
        }

        /// <summary>
        /// Método utilizado en la actividad siguiente: 13700-2010-11-03-PresAdministrativo
        /// </summary>
        private void buttonImprimirConPrecios_Click(object sender, EventArgs e)
        {
            // Prints with prices. It works like the button above but starts a different
            // executable. Both buttons share the same per-user parameter file, so each click
            // rewrites it.
            if (this.getSubpantalla().Obra != null)
            {
                string obra = this.getSubpantalla().Obra;
                string presupuesto = this.getSubpantalla().Presupuesto;
                String rutaParams = Configuration.DefaultPath + "\\\\" + DatosUserGeneral.Nombre + "GxParams.txt";
                string execInforme = Configuration.DefaultPath + "\\\\aRptP.exe";
                if (File.Exists(rutaParams))
                {
                    File.Delete(rutaParams);
                }
                File.AppendAllText(rutaParams, obra + Environment.NewLine);
                File.AppendAllText(rutaParams, presupuesto + Environment.NewLine);

                try
                {
                    // The executable receives the parameter file path and reads the work and
                    // budget from it. A failure to start it is shown in an error window.
                    Process.Start(execInforme, rutaParams);
                }
                catch (Exception aEx)
                {
                    FormException fExc = new FormException(aEx);
                    fExc.Show();
                }
            }
            else
            {
                ZalvovexMessageBox.Show(SELECCIONE_PRES, "Información", ZalvovexMessageBox.ZalvovexButtons.OK,
                    ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
        }
    }
}
