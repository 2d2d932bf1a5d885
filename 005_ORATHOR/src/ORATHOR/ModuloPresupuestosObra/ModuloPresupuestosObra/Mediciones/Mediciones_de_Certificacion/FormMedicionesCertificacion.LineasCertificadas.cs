/*
 * Shows and edits the certification measurement lines of one certification header (objMedCerti) in
 * a grid, keeps their running totals, and saves them. LoadLineasMedicionCertificacion reads the
 * lines into objLineaContainer, binds them to the grid and builds the context menu. Every later
 * change (inserting, moving, deleting, editing, adding "#+" partial or "#++" cumulative subtotal
 * rows) edits the container, renumbers Linea where needed, then reruns calcularCantidadCertificada
 * and calcularSubTotalesMedCertificadas and refreshes the grid. F2 reads the total back from
 * objZalvovexTotalCertificado, so that total must be recalculated before saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using WelriTor;
using IxraRex;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using Zalvovex.WinForms.Util;
using UltraWinGridManager = Zalvovex.WinForms.Util.ZalvovexUltraGridManager;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion
{
    public partial class FormMedicionesCertificacion : FormKey, IScreenId
    {
        #region Grid de la divisio secudaria modulos

        private void InitializeGridMedCertificadas()
        {
            // Clearing first lets the column setup run again after a delete without adding the
            // columns twice.
            objUltraGridManagerMedCertificadas.ClearColumns();
            // One column-info object is reused for every column. Each column only reassigns some
            // settings, and the rest keep the values set for an earlier column.
            UltraWinGridManager.StructColumnInfo objStructColModulo = new UltraWinGridManager.StructColumnInfo();

            objStructColModulo.BandName = "LineaMedicionCertificacion";
            objStructColModulo.ColHAlignment = ColHAlignment.Left;
            objStructColModulo.AllowFiltering = true;
            objStructColModulo.AllowGrouping = false;
            // Only the editable columns depend on bEditar. Once ReadOnly is set to true for
            // Cantidad, SubTotal keeps that value as well.
            objStructColModulo.ReadOnly = !bEditar;
            objStructColModulo.ColumnName = "Descripcion";
            objStructColModulo.ColumnCaption = "Descripción";
            objStructColModulo.MinWidth = 160;
            objStructColModulo.Width = 160;
            objStructColModulo.MaxWidth = 200;
            objStructColModulo.AllowSummary = AllowRowSummaries.False;
            objUltraGridManagerMedCertificadas.AddVisibleColumn(objStructColModulo);

            // The description column is the only one added without a row summary. This setting
            // stays on for every column after it.
            objStructColModulo.AllowSummary = AllowRowSummaries.True;

            objStructColModulo.ColumnName = "Unidades";
            objStructColModulo.ColumnCaption = "Unidades";
            objStructColModulo.ColHAlignment = ColHAlignment.Right;
            objStructColModulo.MinWidth = 90;
            objStructColModulo.Width = 90;
            objStructColModulo.MaxWidth = 120;
            // Decimal and Precision are set once here. Altura, Latitud, Longitud, Cantidad and
            // SubTotal keep them because they are never reassigned.
            objStructColModulo.Decimal = true;
            objStructColModulo.Precision = iPrecision;
            objUltraGridManagerMedCertificadas.AddVisibleColumn(objStructColModulo);

            objStructColModulo.ColumnName = "Altura";
            objStructColModulo.ColumnCaption = "Altura";
            objStructColModulo.ColHAlignment = ColHAlignment.Right;
            objStructColModulo.MinWidth = 90;
            objStructColModulo.Width = 90;
            objStructColModulo.MaxWidth = 120;
            objUltraGridManagerMedCertificadas.AddVisibleColumn(objStructColModulo);

            // Latitud does not set its alignment, so it keeps Right from Altura.
            objStructColModulo.ColumnName = "Latitud";
            objStructColModulo.ColumnCaption = "Latitud";
            objStructColModulo.MinWidth = 100;
            objStructColModulo.Width = 120;
            objStructColModulo.MaxWidth = 150;
            objUltraGridManagerMedCertificadas.AddVisibleColumn(objStructColModulo);

            objStructColModulo.ColumnName = "Longitud";
            objStructColModulo.ColumnCaption = "Longitud";
            objStructColModulo.ColHAlignment = ColHAlignment.Right;
            objStructColModulo.MinWidth = 90;
            objStructColModulo.Width = 90;
            objStructColModulo.MaxWidth = 120;
            objUltraGridManagerMedCertificadas.AddVisibleColumn(objStructColModulo);

            objStructColModulo.ColumnName = "Cantidad";
            objStructColModulo.ColumnCaption = "Cantidad";
            objStructColModulo.ColHAlignment = ColHAlignment.Right;
            objStructColModulo.ReadOnly = true;
            objStructColModulo.MinWidth = 90;
            objStructColModulo.Width = 90;
            objStructColModulo.MaxWidth = 120;
            objUltraGridManagerMedCertificadas.AddVisibleColumn(objStructColModulo);

            objStructColModulo.ColumnName = "SubTotal";
            objStructColModulo.ColumnCaption = "SubTotal";
            objStructColModulo.ColHAlignment = ColHAlignment.Right;
            objStructColModulo.ReadOnly = true;
            objStructColModulo.MinWidth = 90;
            objStructColModulo.Width = 90;
            objStructColModulo.MaxWidth = 120;
            objUltraGridManagerMedCertificadas.AddVisibleColumn(objStructColModulo);

            objUltraGridManagerMedCertificadas.CoreAccess = core;
            // With Autosave off, grid edits stay in objLineaContainer until F2 writes them.
            objUltraGridManagerMedCertificadas.Autosave = false;
            objUltraGridManagerMedCertificadas.UseFixedAddRowFeature = false;
            // The grid is bound to objLineaContainer, so inserts, removals and reordering in the
            // container appear in the grid after Refresh.
            objUltraGridManagerMedCertificadas.SetSource(objLineaContainer);
            objUltraGridManagerMedCertificadas.Start();
        }

        #endregion Grid de la divisio secudaria modulos

        #region Inicialización de datos

        /// <summary>
        /// The order matters here. The container is loaded and bound first, then totals and
        /// subtotals are computed on the bound objects, then the grid is refreshed so it shows
        /// them.
        /// </summary>
        private void LoadLineasMedicionCertificacion()
        {
            // Lines are selected by the header's Obra, Presupuesto and Codigo, with the header's
            // Linea used as the lines' decomposition line.
            objLineaContainer = getCore().readLineasMedicionCertificacion(objMedCerti.Obra,
                objMedCerti.Presupuesto, objMedCerti.Codigo, objMedCerti.Linea);
            InitializeGridMedCertificadas();
            calcularCantidadCertificada(objLineaContainer);
            calcularSubTotalesMedCertificadas(objLineaContainer);
            objshmGridLineasCertificadas.Refresh();

            // The menu is rebuilt on every load. CrearContextMenuCerti clears it first, so items
            // are not duplicated.
            CrearContextMenuCerti();
        }

        /// <summary>
        /// Subtotal rows are the rows whose description is exactly "#++" (cumulative) or "#+"
        /// (partial). They are disabled so the user cannot edit them, and they are colored so they
        /// stand out.
        /// </summary>
        private void InicializarCeldasLineasCertificacion(UltraGridRow objRow)
        {
            if ((objRow.Cells["Descripcion"].Value) != null)
            {
                if ((objRow.Cells["Descripcion"].Value).ToString() == "#++" ||
                    (objRow.Cells["Descripcion"].Value).ToString() == "#+")
                {
                    objRow.Activation = Activation.Disabled;
                    switch (objRow.Cells["Descripcion"].Text)
                    {
                        case "#++":
                            objRow.Appearance.BackColor = Color.LightGreen;
                            objRow.Appearance.FontData.Bold = DefaultableBoolean.True;
                            break;

                        case "#+":
                            objRow.Appearance.BackColor = Color.LightYellow;
                            objRow.Appearance.FontData.Bold = DefaultableBoolean.True;
                            break;
                    }
                }
            }
        }

        #endregion Inicialización de datos

        #region Funcionalidad

        /// <summary>
        /// Moves the selected line one place up and renumbers every line's Linea from 0 in list
        /// order. For example, index 2 is removed and reinserted at 1. At index 0 nothing moves,
        /// but the renumbering still runs.
        /// </summary>
        private void subirLinea(LineaMedicionCertificacion objLineaSelec, BusinessContainer<LineaMedicionCertificacion>
            objLineaContainer, Int32 index)
        {
            // RemoveAt and Insert are used together, so the line object itself is moved rather
            // than copied.
            if (index > 0)
            {
                objLineaContainer.RemoveAt(index);
                objLineaContainer.Insert(index - 1, objLineaSelec);
            }
            Int32 u = 0;
            foreach (LineaMedicionCertificacion detalle in objLineaContainer)
            {
                detalle.Linea = u++;
            }
        }

        /// <summary>
        /// Works the same way as subirLinea but moves the line down one place. On the last index
        /// (Count - 1) nothing moves and only the renumbering runs.
        /// </summary>
        private void bajarLinea(LineaMedicionCertificacion objLineaSelec, BusinessContainer<LineaMedicionCertificacion>
            objLineaContainer, Int32 index)
        {
            if (index < objLineaContainer.Count - 1)
            {
                objLineaContainer.RemoveAt(index);
                objLineaContainer.Insert(index + 1, objLineaSelec);
            }
            Int32 u = 0;
            foreach (LineaMedicionCertificacion detalle in objLineaContainer)
            {
                detalle.Linea = u++;
            }
        }

        /// <summary>
        /// Inserts a blank line at index. It copies the selected line's Obra, Presupuesto, Codigo
        /// and LineaDescomp, so the new line belongs to the same certification.
        /// </summary>
        private void agregarNuevaLinea(LineaMedicionCertificacion objLineaSelec, BusinessContainer<LineaMedicionCertificacion>
            objLineaContainer, Int32 index)
        {
            LineaMedicionCertificacion objNewLinea = new LineaMedicionCertificacion();
            objNewLinea.Obra = objLineaSelec.Obra;
            objNewLinea.Presupuesto = objLineaSelec.Presupuesto;
            objNewLinea.Codigo = objLineaSelec.Codigo;
            objNewLinea.LineaDescomp = objLineaSelec.LineaDescomp;
            objNewLinea.Linea = Int32.MaxValue;
            // setNew marks the object as a new line for the persistence layer.
            objNewLinea.setNew();
            objLineaContainer.Insert(index, objNewLinea);

            //Actualizacion de las lineas de detalle
            Int32 u = 0;
            foreach (LineaMedicionCertificacion detalle in objLineaContainer)
            {
                detalle.Linea = u++;
            }
        }

        /// <summary>
        /// Same insertion as agregarNuevaLinea, but the description is tipoSubTotal ("#+" or
        /// "#++"). All four measure fields are zeroed so the row holds no measurement of its own.
        /// </summary>
        private void agregarNuevaLineaSubTotal(LineaMedicionCertificacion objLineaSelec, BusinessContainer<LineaMedicionCertificacion>
            objLineaContainer, String tipoSubTotal, Int32 index)
        {
            LineaMedicionCertificacion objNewLinea = new LineaMedicionCertificacion();
            objNewLinea.Obra = objLineaSelec.Obra;
            objNewLinea.Presupuesto = objLineaSelec.Presupuesto;
            objNewLinea.Codigo = objLineaSelec.Codigo;
            objNewLinea.LineaDescomp = objLineaSelec.LineaDescomp;
            objNewLinea.Linea = Int32.MaxValue;
            objNewLinea.Descripcion = tipoSubTotal;
            objNewLinea.Unidades = 0;
            objNewLinea.Altura = 0;
            objNewLinea.Latitud = 0;
            objNewLinea.Longitud = 0;
            objNewLinea.setNew();
            objLineaContainer.Insert(index, objNewLinea);

            //Actualizacion de las lineas de detalle
            Int32 u = 0;
            foreach (LineaMedicionCertificacion detalle in objLineaContainer)
            {
                detalle.Linea = u++;
            }
        }
        #endregion Funcionalidad

        #region ---------- METODOS ----------

        #region CANTIDADES Y SUBTOTALES
        /// <summary>
        /// Calcula y muestra el Total de Cantidades de las lineas de Mediciones de Certificación de un presupuesto.
        /// </summary>
        /// <param name="objLineaContainer">Lineas de Mediciones de Certificación de un Presupuesto luego de una inserción,
        /// modificación o eliminación</param>
        private void calcularCantidadCertificada(BusinessContainer<LineaMedicionCertificacion> objLineaContainer)
        {
            // Sums the Cantidad of every line that is not in the DeleteNew state, subtotal rows
            // included. Each amount is rounded first to iPrecision decimals, with midpoints away
            // from zero. For example, with iPrecision 2, 1.005 and 2.115 become 1.01 and 2.12, and
            // the total is 3.13.
            Decimal dMedidasCertificadas = 0;

            Decimal cantidadLinea;
            foreach (LineaMedicionCertificacion objLinea in objLineaContainer)
            {
                if (objLinea.PersistenceState != PersistenceStateEnum.DeleteNew)
                {
                    cantidadLinea = Math.Round(objLinea.Cantidad, iPrecision, MidpointRounding.AwayFromZero);
                    dMedidasCertificadas += cantidadLinea;
                }
            }
            //Se muestra la cantidad en el control
            if (iPrecision != 0)
            {
                objZalvovexTotalCertificado.InputMask = "{double:-9." + iPrecision + ":c}";
            }
            else
            {
                objZalvovexTotalCertificado.InputMask = "{double:-9.0:c}";
            }
            // The control's text becomes the source F2 reads back and saves as
            // MedidasCertificadas.
            objZalvovexTotalCertificado.Text = dMedidasCertificadas.ToString();
        }

        /// <summary>
        /// Calcula los SubTotales de las lineas de Mediciones de Certificación de un presupuesto.
        /// </summary>
        /// <param name="objLineaContainer">Lineas de Mediciones de Certificación de un Presupuesto</param>
        public void calcularSubTotalesMedCertificadas(BusinessContainer<LineaMedicionCertificacion> objLineaContainer)
        {
            // dSubTotal holds the amount since the last "#+" row. dSubTotalAcumulado holds the
            // amount from the first line and is never reset.
            Decimal dSubTotal = 0;
            Decimal dSubTotalAcumulado = 0;
            foreach (LineaMedicionCertificacion objLinea in objLineaContainer)
            {
                if (objLinea.PersistenceState != PersistenceStateEnum.DeleteNew)
                {
                    // Each line's own Cantidad is added before the switch, so a subtotal row's
                    // Cantidad is included in the value written to it.
                    dSubTotal = dSubTotal + objLinea.Cantidad;
                    dSubTotalAcumulado = dSubTotalAcumulado + objLinea.Cantidad;
                    switch (objLinea.Descripcion)
                    {
                        case "#+":
                            objLinea.SubTotal = dSubTotal;
                            dSubTotal = 0;
                            break;
                        case "#++":
                            objLinea.SubTotal = dSubTotalAcumulado;
                            break;
                    }
                }
            }
        } 
        #endregion CANTIDADES Y SUBTOTALES

        #region ---------- HANDLE EVENTS ----------

        /// <summary>
        /// Saves the active row's index before the grid deletes it. The single-row branch of the
        /// deleted-objects handler relies on this index.
        /// </summary>
        private void objUltraGridManagerMedCertificadas_BeforeDelete(object sender, GridBeforeDeleteEventArgs e)
        {
            indexEliminado = objshmGridLineasCertificadas.ActiveRow.Index;
        }

        /// <summary>
        /// Runs after the grid deletes rows. It mirrors the deletion in objLineaContainer, rebuilds
        /// the grid and totals, and saves at once through F2.
        /// </summary>
        private void objUltraGridManager_UserDeletedObjects(object sender, GridUserDeletedObjectsEventArgs objects)
        {
            try
            {
                // If every row was selected, the container is emptied and left with one blank line
                // keyed to the header. This way the grid always has a row to edit.
                if (objshmGridLineasCertificadas.Selected.Rows.Count == objLineaContainer.Count)
                {
                    objLineaContainer.Clear();
                    LineaMedicionCertificacion objLineaDeleteAll = getCore().createLineaMedicionCertificacion();
                    objLineaDeleteAll.Obra = objMedCerti.Obra;
                    objLineaDeleteAll.Presupuesto = objMedCerti.Presupuesto;
                    objLineaDeleteAll.Codigo = objMedCerti.Codigo;
                    objLineaDeleteAll.LineaDescomp = objMedCerti.Linea;
                    objLineaContainer.Add(objLineaDeleteAll);
                }
                else
                {
                    List<LineaMedicionCertificacion> lstEliminar = new List<LineaMedicionCertificacion>();
                    foreach (UltraGridRow objRowSel in objshmGridLineasCertificadas.Selected.Rows)
                    {
                        lstEliminar.Add((LineaMedicionCertificacion)objRowSel.ListObject);
                    }
                    // Several selected rows are removed by object. A single row is removed by the
                    // index saved in BeforeDelete.
                    if (lstEliminar.Count > 1)
                    {
                        foreach (LineaMedicionCertificacion objLineaEliminar in lstEliminar)
                        {
                            objLineaContainer.Remove(objLineaEliminar);
                        }
                    }
                    else
                    {
                        objLineaContainer.RemoveAt(indexEliminado);
                    }
                }
                InitializeGridMedCertificadas();
                calcularCantidadCertificada(objLineaContainer);
                calcularSubTotalesMedCertificadas(objLineaContainer);
                objshmGridLineasCertificadas.Refresh();
                // Deletions are saved straight away. F2 replaces the stored lines with the ones
                // now in the container.
                F2();
            }
            catch (Exception ex)
            {
                FormException formExc = new FormException(ex);
                formExc.Show();
            }
        }

        /// <summary>
        /// After any cell edit, the total and subtotals are recomputed so changes to measures show
        /// up in Cantidad and SubTotal.
        /// </summary>
        private void objshmGridLineasCertificadas_AfterExitEditMode(object sender, EventArgs e)
        {
            calcularCantidadCertificada(objLineaContainer);
            calcularSubTotalesMedCertificadas(objLineaContainer);
            objshmGridLineasCertificadas.Refresh();
        }

        /// <summary>
        /// Styles each row as it is initialized. Rows without a bound object are skipped.
        /// </summary>
        private void objshmGridLineasCertificadas_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.ListObject != null)
            {
                InicializarCeldasLineasCertificacion(e.Row);
            }
        }

        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
        {
            F4();
        }

        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            F2();
        }

        /// <summary>
        /// Saves the lines and the header total. The total is limited to less than 10000% of
        /// MedidasProyectadas. For example, with 50 projected, 4999 certified (9998%) is saved, but
        /// 5000 (10000%) shows the message instead. The method returns true in every case.
        /// </summary>
        protected override Boolean F2()
        {
            try
            {
                // The total is parsed from the text set by calcularCantidadCertificada, so that
                // method must run before F2.
                Decimal dSumaMedidasCerti = Convert.ToDecimal(objZalvovexTotalCertificado.Text);
                Decimal dPorcentajeMedicion = 0;

                // If MedidasProyectadas is zero or negative, the percentage stays 0 and the limit
                // check always passes.
                if (objMedCerti.MedidasProyectadas > 0)   //Evitar division entre 0
                {
                    dPorcentajeMedicion = ((dSumaMedidasCerti * 100) / objMedCerti.MedidasProyectadas);
                }
                if (dPorcentajeMedicion < 10000m)     //El porcentaje de las líneas de certifación no excede el máximo permitido
                {
                    objMedCerti.MedidasCertificadas = dSumaMedidasCerti;
                    // UltimaLinea stores the number of lines in the container, subtotal rows
                    // included.
                    objMedCerti.UltimaLinea = Convert.ToInt32(objLineaContainer.Count);

                    LineaMedicionCertificacion objFiltro = getCore().createLineaMedicionCertificacion();
                    objFiltro.Obra = objMedCerti.Obra;
                    objFiltro.Presupuesto = objMedCerti.Presupuesto;
                    objFiltro.Codigo = objMedCerti.Codigo;
                    objFiltro.LineaDescomp = objMedCerti.Linea;
                    // Every stored line for this header's key is deleted before the container is
                    // written, so what is saved is exactly the current list and its order.
                    getCore().deleteLineasMedicionCertificacion(objFiltro);
                    getCore().writeLineasMedicionCertificacion(objLineaContainer);
                    // The new total is also written into the active row of the main grid
                    // (objGridMgr), the one the header was opened from.
                    objGridMgr.Grid.ActiveRow.Cells[COL_MEDIDAS_CERTIFICADAS].SetValue(dSumaMedidasCerti, false);

                    getCore().updateMedicionCertificacion(objMedCerti);
                    Refrescar();
                }
                else
                {
                    ZalvovexMessageBox.Show("El total de las Cantidades de las Líneas de Medición de " +
                        "Certificación, excede el porcentaje máximo permitido  (9.999,99%) de Unidades a Certificar" +
                        " sobre Unidades Proyectadas", "Información",
                        ZalvovexMessageBox.ZalvovexButtons.OK,
                        ZalvovexMessageBox.ZalvovexIcon.Information);
                }
            }
            catch (Exception ex)
            {
                FormException formExc = new FormException(ex);
                formExc.Show();
            }
            return true;
        }

        /// <summary>
        /// Inserts a line when the lines panel is visible. With an active row, the blank line goes
        /// just below it. Without one, a line keyed to the header is appended. The new row is then
        /// activated and its description cell opened for editing.
        /// </summary>
        protected override Boolean F4()
        {
            try
            {
                if (!objsplitContainerSecundario.Panel1Collapsed)
                {
                    objshmGridLineasCertificadas.Focus();
                    Int32 i = 0;
                    if (objshmGridLineasCertificadas.ActiveRow != null)
                    {
                        i = objshmGridLineasCertificadas.ActiveRow.Index + 1;
                        objLineaSelec = (LineaMedicionCertificacion)objshmGridLineasCertificadas.ActiveRow.ListObject;
                        agregarNuevaLinea(objLineaSelec, objLineaContainer, i);
                    }
                    else
                    {
                        LineaMedicionCertificacion objLineaFiltro = getCore().createLineaMedicionCertificacion();
                        objLineaFiltro.Obra = objMedCerti.Obra;
                        objLineaFiltro.Presupuesto = objMedCerti.Presupuesto;
                        objLineaFiltro.Codigo = objMedCerti.Codigo;
                        objLineaFiltro.LineaDescomp = objMedCerti.Linea;
                        // Linea is set to Count + 1 before the Add. This branch does not renumber
                        // the other lines.
                        objLineaFiltro.Linea = objLineaContainer.Count + 1;
                        objLineaContainer.Add(objLineaFiltro);
                        i = objLineaContainer.Count - 1;
                    }
                    calcularSubTotalesMedCertificadas(objLineaContainer);
                    calcularCantidadCertificada(objLineaContainer);
                    objshmGridLineasCertificadas.Refresh();
                    // i is the index of the new line in both branches. That lets the row be
                    // activated straight after the refresh.
                    objUltraGridManagerMedCertificadas.Grid.Rows[i].Activated = true;
                    objUltraGridManagerMedCertificadas.Grid.ActiveRow.Cells["Descripcion"].Activate();
                    objUltraGridManagerMedCertificadas.Grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            catch (Exception ex)
            {
                FormException formExc = new FormException(ex);
                formExc.Show();
            }
            return true;
        }

        /// <summary>
        /// Agrega una Nueva Linea de Subtotal Parcial en el grid de Lineas de Medición de Certificación
        /// </summary>
        /// <returns></returns>
        protected override Boolean ShiftF5()
        {
            try
            {
                if (!objsplitContainerSecundario.Panel1Collapsed)
                {
                    objshmGridLineasCertificadas.Focus();
                    if (objshmGridLineasCertificadas.ActiveRow != null)
                    {
                        Int32 i = objshmGridLineasCertificadas.ActiveRow.Index + 1;
                        objLineaSelec = (LineaMedicionCertificacion)objshmGridLineasCertificadas.ActiveRow.ListObject;
                        agregarNuevaLineaSubTotal(objLineaSelec, objLineaContainer, "#+", i);
                        calcularSubTotalesMedCertificadas(objLineaContainer);
                        calcularCantidadCertificada(objLineaContainer);
                        objshmGridLineasCertificadas.Refresh();
                        objUltraGridManagerMedCertificadas.Grid.Rows[i].Activated = true;
                    }
                }
            }
            catch (Exception ex)
            {
                FormException formExc = new FormException(ex);
                formExc.Show();
            }
            return true;
        }

        /// <summary>
        /// Agrega una Nueva Linea de Subtotal Acumulado en el grid de Lineas de Medición de Certificación
        /// </summary>
        /// <returns></returns>
        protected override Boolean ShiftF6()
        {
            try
            {
                if (!objsplitContainerSecundario.Panel1Collapsed)
                {
                    objshmGridLineasCertificadas.Focus();
                    if (objshmGridLineasCertificadas.ActiveRow != null)
                    {
                        Int32 i = objshmGridLineasCertificadas.ActiveRow.Index + 1;
                        objLineaSelec = (LineaMedicionCertificacion)objshmGridLineasCertificadas.ActiveRow.ListObject;
                        agregarNuevaLineaSubTotal(objLineaSelec, objLineaContainer, "#++", i);
                        calcularSubTotalesMedCertificadas(objLineaContainer);
                        calcularCantidadCertificada(objLineaContainer);
                        objshmGridLineasCertificadas.Refresh();
                        objUltraGridManagerMedCertificadas.Grid.Rows[i].Activated = true;
                    }
                }
            }
            catch (Exception ex)
            {
                FormException formExc = new FormException(ex);
                formExc.Show();
            }
            return true;
        }

        /// <summary>
        /// Moves the active line up one place. Subtotals are recalculated because a "#+" or "#++"
        /// row's value depends on which lines come before it.
        /// </summary>
        protected override Boolean ShiftF7()
        {
            try
            {
                if (!objsplitContainerSecundario.Panel1Collapsed)
                {
                    objshmGridLineasCertificadas.Focus();
                    if (objshmGridLineasCertificadas.ActiveRow != null)
                    {
                        objLineaSelec = (LineaMedicionCertificacion)objshmGridLineasCertificadas.ActiveRow.ListObject;
                        subirLinea(objLineaSelec, objLineaContainer, objshmGridLineasCertificadas.ActiveRow.Index);
                        calcularSubTotalesMedCertificadas(objLineaContainer);
                        calcularCantidadCertificada(objLineaContainer);
                        objshmGridLineasCertificadas.Refresh();
                    }
                }
            }
            catch (Exception exc)
            {
                FormException formExc = new FormException(exc);
                formExc.Show();
            }
            return true;
        }

        /// <summary>
        /// Moves the active line down one place, with the same subtotal recalculation as ShiftF7.
        /// </summary>
        protected override Boolean ShiftF8()
        {
            try
            {
                if (!objsplitContainerSecundario.Panel1Collapsed)
                {
                    objshmGridLineasCertificadas.Focus();
                    if (objshmGridLineasCertificadas.ActiveRow != null)
                    {
                        objLineaSelec = (LineaMedicionCertificacion)objshmGridLineasCertificadas.ActiveRow.ListObject;
                        bajarLinea(objLineaSelec, objLineaContainer, objshmGridLineasCertificadas.ActiveRow.Index);
                        calcularSubTotalesMedCertificadas(objLineaContainer);
                        calcularCantidadCertificada(objLineaContainer);
                        objshmGridLineasCertificadas.Refresh();
                    }
                }
            }
            catch (Exception exc)
            {
                FormException formExc = new FormException(exc);
                formExc.Show();
            }
            return true;
        }

        /// <summary>
        /// On a right-click, finds the grid element under the pointer, adjusts the selection, sets
        /// which menu items are enabled, and shows the context menu at that point.
        /// </summary>
        private void objshmGridLineasCertificadas_MouseUp(object sender, MouseEventArgs e)
        {
            ZalvovexWinGrid objGrid = (ZalvovexWinGrid)sender;
            Point p = new Point(e.X, e.Y);
            UIElement objUI = objGrid.DisplayLayout.UIElement.ElementFromPoint(p);

            if (e.Button == MouseButtons.Right)
            {
                if (objUI != null)
                {
                    UltraGridCell objGridCell = (UltraGridCell)objUI.GetContext(typeof(UltraGridCell));
                    UltraGridRow objGridRow = (UltraGridRow)objUI.GetContext(typeof(UltraGridRow));
                    // If fewer than two rows are selected, the selection is replaced by the
                    // clicked row, so the menu acts on it. If two or more rows are selected, the
                    // selection is kept so they can all be acted on.
                    if (objGridCell != null && objshmGridLineasCertificadas.Selected.Rows.Count < 2)
                    {
                        objGrid.Selected.Rows.Clear();
                        objGridCell.Row.Activate();
                        objGridCell.Row.Selected = true;
                    }
                    if (objGridRow != null && objshmGridLineasCertificadas.Selected.Rows.Count < 2)
                    {
                        objGrid.Selected.Rows.Clear();
                        objGridRow.Activate();
                        objGridRow.Selected = true;
                    }
                }

                // The indexes follow the order items are added in CrearContextMenuCerti: 1 is
                // paste, 3 and 4 are the partial and cumulative subtotals, 5 is move up and 6 is
                // move down. Items 0 and 2 are not changed here.
                if (objContextMenuCerti != null)
                {
                    //Si el contenido del
                    //portapapeles está vacío , el elemento del menú "Pegar" se desactiva
                    objContextMenuCerti.Items[1].Enabled = !(Clipboard.GetData(STR_KEY_CLIPBOARD) == null);

                    if (objshmGridLineasCertificadas.Selected.Rows.Count > 0)
                    {
                        objContextMenuCerti.Items[3].Enabled = true;
                        objContextMenuCerti.Items[4].Enabled = true;
                        // Move up is disabled on the first row and move down on the last, matching
                        // the bounds checked in subirLinea and bajarLinea.
                        if (objshmGridLineasCertificadas.ActiveRow.Index == 0)
                        {
                            objContextMenuCerti.Items[5].Enabled = false;
                        }
                        else
                        {
                            objContextMenuCerti.Items[5].Enabled = true;
                        }
                        if (objshmGridLineasCertificadas.ActiveRow.Index == objshmGridLineasCertificadas.Rows.Count - 1)
                        {
                            objContextMenuCerti.Items[6].Enabled = false;
                        }
                        else
                        {
                            objContextMenuCerti.Items[6].Enabled = true;
                        }
                    }
                    else
                    {
                        objContextMenuCerti.Items[3].Enabled = false;
                        objContextMenuCerti.Items[4].Enabled = false;
                        objContextMenuCerti.Items[5].Enabled = false;
                        objContextMenuCerti.Items[6].Enabled = false;
                    }
                }
                objContextMenuCerti.Show(objUltraGridManagerMedCertificadas.Grid, p);
            }
        }

        /// <summary>
        /// Clears and rebuilds the seven menu items in a fixed order that the indexes in the
        /// MouseUp handler depend on. Every item uses the same OptionClickCerti handler.
        /// </summary>
        private void CrearContextMenuCerti()
        {
            objContextMenuCerti.Items.Clear();
            objContextMenuCerti.Items.Add(STR_COPIAR,
               Imagenes.GetCopyIcon(),
               new EventHandler(OptionClickCerti));
            objContextMenuCerti.Items.Add(STR_PEGAR,
               Imagenes.GetPaste(),
               new EventHandler(OptionClickCerti));
            objContextMenuCerti.Items.Add(STR_NUEVA_LINEA,
              Imagenes.GetImagenAgregar(),
              new EventHandler(OptionClickCerti));
            objContextMenuCerti.Items.Add(STR_SUBTOTAL_PARCIAL,
              Imagenes.GetImagenAgregar(),
              new EventHandler(OptionClickCerti));
            objContextMenuCerti.Items.Add(STR_SUBTOTAL_ACUMULADO,
              Imagenes.GetImagenAgregar(),
              new EventHandler(OptionClickCerti));
            objContextMenuCerti.Items.Add(STR_SUBIR,
               Imagenes.GetFlechaArriba(),
               new EventHandler(OptionClickCerti));
            objContextMenuCerti.Items.Add(STR_BAJAR,
               Imagenes.GetFlechaAbajo(),
               new EventHandler(OptionClickCerti));
        }
        #endregion ---------- HANDLE EVENTS ----------

        #endregion ---------- METODOS ----------
    }
}
