/*
 * Manages the three measurement grids of the certification form: certification lines, production
 * lines and projected unit lines. Rows reach the certification container by two routes. One is a
 * context-menu copy that puts a Base64 string of a List<LineaMedicionCertificacion> on the
 * clipboard under STR_KEY_CLIPBOARD, and a paste that reads it back. The other is a drag that
 * fills the shared nodosOrigen list, and a drop that appends that list. Production and projected
 * lines are loaded read-only, totalled with per-line rounding to iPrecision, and given subtotals
 * on rows marked "#+" or "#++". Copying or dragging from the production grid builds new
 * certification lines, so both grids feed the same paste and drop paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using WelriTor;
using GarlaVan;
using IxraRex;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion
{
    public partial class FormMedicionesCertificacion : FormKey, IScreenId
    {
        #region Evento de clic en los items del menú contextual
        /// <summary>
        /// Handles every item of the certification grid's context menu by matching the clicked
        /// item's Text against the STR_ constants, so a caption must equal its constant exactly.
        /// Only the copy branch assigns lstLineaCer. The check after the switch therefore runs only
        /// for copy: it writes the selection to the clipboard, or warns when nothing is selected.
        /// Any exception inside is shown in a FormException window instead of propagating.
        /// </summary>
        private void OptionClickCerti(object sender, EventArgs e)
        {
            try
            {
                LineaMedicionCertificacion objLineaCerti;
                List<LineaMedicionCertificacion> lstLineaCer = null;
                ToolStripDropDownItem objOpcion = (ToolStripDropDownItem)sender;
                switch (objOpcion.Text)
                {
                    case STR_COPIAR:
                        {
                            lstLineaCer = new List<LineaMedicionCertificacion>();
                            foreach (UltraGridRow uRow in objshmGridLineasCertificadas.Selected.Rows)
                            {
                                // ListObject is the bound LineaMedicionCertificacion itself, so
                                // the list holds references to the grid's own rows; they become
                                // separate copies only once Serialize writes them out.
                                objLineaCerti = (VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion)uRow.ListObject;
                                lstLineaCer.Add(objLineaCerti);
                            }
                            break;
                        }
                    case STR_PEGAR:
                        {
                            // When the clipboard holds nothing under STR_KEY_CLIPBOARD, the
                            // warning branch runs. If the stored string is not a valid serialized
                            // list, DeSerialize shows its own error and returns null. Iterating
                            // that null then ends in the outer catch, as a second error window.
                            if (Clipboard.GetData(STR_KEY_CLIPBOARD) != null)
                            {
                                List<LineaMedicionCertificacion> lstLineaPegar = (List<LineaMedicionCertificacion>)
                                              DeSerialize(Clipboard.GetData(STR_KEY_CLIPBOARD).ToString());
                                foreach (LineaMedicionCertificacion objLineaPegar in lstLineaPegar)
                                {
                                    try
                                    {
                                        // Add runs before the key fields are overwritten. When the
                                        // container rejects a line, the catch reports the values
                                        // the line carried on the clipboard, and the remaining
                                        // lines are still processed. After a successful Add, the
                                        // line is rebound to the current certification (Obra,
                                        // Presupuesto, LineaDescomp, Codigo), its Linea is reset
                                        // to 0 and setNew marks it as new.
                                        objLineaContainer.Add(objLineaPegar);
                                        objLineaPegar.Obra = objMedCerti.Obra;
                                        objLineaPegar.Presupuesto = objMedCerti.Presupuesto;
                                        objLineaPegar.LineaDescomp = objMedCerti.Linea;
                                        objLineaPegar.Codigo = objMedCerti.Codigo;
                                        objLineaPegar.Linea = 0;
                                        objLineaPegar.setNew();
                                    }
                                    catch
                                    {
                                        ZalvovexMessageBox.Show("Línea Obra: " + objLineaPegar.Obra + " Tipo Presupuestos: " + objLineaPegar.Presupuesto + " Parte Descompuesto Código: " + objMedCerti.Descompuesto + " Parte Descompuesto: " + objMedCerti.Contrato + " Número Línea: " + objLineaPegar.Linea + " ya existe", "Aviso", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
                                    }

                                }
                                // Recomputed once after the whole batch, so the certified total
                                // covers every pasted line that the container accepted.
                                calcularCantidadCertificada(objLineaContainer);
                            }
                            else
                            {
                                ZalvovexMessageBox.Show("Elemento que desea agregar no es valido", "Aviso", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
                            }
                        }
                        break;
                    // The remaining options reuse the F4 and ShiftF5 to ShiftF8 methods, so the
                    // menu and those methods share one behaviour.
                    case STR_NUEVA_LINEA:
                        F4();
                        break;
                    case STR_SUBTOTAL_PARCIAL:
                        ShiftF5();
                        break;
                    case STR_SUBTOTAL_ACUMULADO:
                        ShiftF6();
                        break;
                    case STR_SUBIR:
                        ShiftF7();
                        break;
                    case STR_BAJAR:
                        ShiftF8();
                        break;
                    default:
                        break;
                }
                if (lstLineaCer != null)
                {
                    if (lstLineaCer.Count > 0)
                    {
                        Clipboard.SetData(STR_KEY_CLIPBOARD, Serialize(lstLineaCer));
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("Debe seleccionar al menos una fila", "Aviso", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                FormException frm = new FormException(ex);
                frm.Show();
            }
        }
        #endregion

        #region Métodos de serialización
        /// <summary>
        /// Turns an object graph into text: BinaryFormatter writes it into a MemoryStream, and the
        /// bytes are Base64-encoded so the result can go on the clipboard and be read back by
        /// DeSerialize. Every type in the graph must be serializable. On any failure the error is
        /// shown in a FormException window and null is returned, so callers get null rather than an
        /// exception.
        /// </summary>
        private string Serialize(object objectSerial)
        {
            string sSerializado = null;
            try
            {
                using (MemoryStream m = new MemoryStream())
                {
                    BinaryFormatter b = new BinaryFormatter();
                    b.Serialize(m, objectSerial);

                    byte[] buff = m.ToArray();
                    sSerializado = Convert.ToBase64String(buff);
                }
            }
            catch (System.Runtime.Serialization.SerializationException ex)
            {
                FormException frm = new FormException(ex);
                frm.Show();
            }
            catch (Exception ex)
            {
                FormException frm = new FormException(ex);
                frm.Show();
            }
            return sSerializado;
        }

        /// <summary>
        /// Reverses Serialize: it Base64-decodes the string and reads it with BinaryFormatter from
        /// a read-only MemoryStream. Invalid Base64 raises FormatException and a damaged stream
        /// raises SerializationException. Both are shown in a FormException window and null is
        /// returned, so the caller's cast also yields null.
        /// </summary>
        private object DeSerialize(string sSerial)
        {
            object objDes = null;
            try
            {
                byte[] buff = System.Convert.FromBase64String(sSerial);
                using (MemoryStream m = new MemoryStream(buff, false))
                {
                    BinaryFormatter b = new BinaryFormatter();
                    objDes = b.Deserialize(m);
                }
            }
            catch (System.Runtime.Serialization.SerializationException ex)
            {
                FormException frm = new FormException(ex);
                frm.Show();
            }
            catch (Exception ex)
            {
                FormException frm = new FormException(ex);
                frm.Show();
            }
            return objDes;
        }

        #endregion
    
        #region Métodos para el drag and drop

        /// <summary>
        /// Fills the shared nodosOrigen list with the selected certification lines when a drag
        /// starts in this grid; the list holds the bound objects themselves, not copies. With no
        /// selection the list is emptied, so a following drop adds nothing instead of re-adding an
        /// earlier drag's lines.
        /// </summary>
        private void copiarNodosCerti()
        {
            if (objUltraGridManagerMedCertificadas.Grid.Selected.Rows.Count > 0)
            {
                nodosOrigen.Clear();

                foreach (UltraGridRow uRow in objUltraGridManagerMedCertificadas.Grid.Selected.Rows)
                {
                    nodosOrigen.Add((LineaMedicionCertificacion)uRow.ListObject);
                }
            }
            else
            {
                nodosOrigen.Clear();
            }
        }

        /// <summary>
        /// Consiste en asignar un orden contiguo ascendente.
        /// Ej. 1, 2, 3 etc.
        /// </summary>
        private void pegarNodosCerti()
        {
            try
            {
                foreach (LineaMedicionCertificacion objLineaPasted in nodosOrigen)
                {
                    // Linea is taken from the container's count before each Add, so numbering
                    // continues from its current size: with 3 lines present, two dropped lines get
                    // 4 and 5.
                    objLineaPasted.Linea = objLineaContainer.Count + 1 ;
                    objLineaContainer.Add(objLineaPasted);
                }
                // Emptied after the drop, so a later drop without a new drag has nothing to add.
                // Subtotals are recomputed before the certified total, and the grid is then
                // refreshed to show both.
                nodosOrigen.Clear();
                calcularSubTotalesMedCertificadas(objLineaContainer);
                calcularCantidadCertificada(objLineaContainer);
                objUltraGridManagerMedCertificadas.Grid.Refresh();
            }
            catch (Exception ex)
            {
                FormException frm = new FormException(ex);
                frm.Show();
            }
        }

        /// <summary>
        /// Almacena los valores de las filas seleccionados
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objshmGridLineasCertificadas_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The drag carries an empty string as its data; the lines travel in nodosOrigen, which
            // copiarNodosCerti must fill before DoDragDrop starts. DoDragDrop does not return
            // until the drag ends, so a drop reads the list this call just filled.
            try
            {
                ZalvovexWinGrid zalvovexGrid = (ZalvovexWinGrid)sender;
                copiarNodosCerti();
                zalvovexGrid.DoDragDrop(string.Empty, DragDropEffects.Copy);
            }
            catch (Exception ex)
            {
                FormException frm = new FormException(ex);
                frm.Show();
            }
        }

        /// <summary>
        /// Accepts every drag as a copy, whatever its data, and scrolls the grid while the pointer
        /// is within 20 pixels of its top or bottom edge. e.X and e.Y are screen coordinates, hence
        /// PointToClient. For a grid 300 pixels high, a client Y of 285 is above 280 and scrolls
        /// one line down, while Y 10 scrolls one line up.
        /// </summary>
        private void objshmGridLineasCertificadas_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                e.Effect = DragDropEffects.Copy;

                ZalvovexWinGrid miTreeView = (ZalvovexWinGrid)sender;
                System.Drawing.Point puntoClic = miTreeView.PointToClient(new System.Drawing.Point(e.X, e.Y));

                if (puntoClic.Y < 20)
                {
                    miTreeView.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
                }
                else if (puntoClic.Y > miTreeView.Height - 20)
                {
                    miTreeView.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
                }
            }
            catch (Exception ex)
            {
                FormException frm = new FormException(ex);
                frm.Show();
            }
        }

        /// <summary>
        /// The effect is set to None, then whatever nodosOrigen holds is appended through
        /// pegarNodosCerti. This holds whether the drag started in the certification grid or in the
        /// production grid.
        /// </summary>
        private void objshmGridLineasCertificadas_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                ZalvovexWinGrid miTreeView = (ZalvovexWinGrid)sender;
                e.Effect = DragDropEffects.None;
                pegarNodosCerti();
            }
            catch (Exception ex)
            {
                FormException frm = new FormException(ex);
                frm.Show();
            }
        }
        #endregion
        /// <summary>
        /// When Panel2 of objsplitContainerSecundario is already collapsed, this button hides
        /// Panel2 of objsplitContainerPrincipal. Otherwise it hides only Panel1 of
        /// objsplitContainerSecundario.
        /// </summary>
        private void objshmButtonCerrarCerti_Click(object sender, EventArgs e)
        {
            if (objsplitContainerSecundario.Panel2Collapsed)
            {
                objsplitContainerPrincipal.Panel2Collapsed = true;
                return;
            }
            else
            {
                objsplitContainerSecundario.Panel1Collapsed = true;
            }
        }

        #region Métodos para las lineas de producción
        /// <summary>
        /// Rebuilds the production grid's columns from scratch and binds the grid to
        /// objLineaProduccionContainer, so that field must already hold the lines to show;
        /// LoadLineasMedicionProduccion assigns it just before calling this. Every column is
        /// read-only.
        /// </summary>
        private void InitializeGridMedProducidas()
        {
            objUltraGridManagerMedProducidas.ClearColumns();

            // One column description is reused for every column. Each AddVisibleColumn call takes
            // the settings current at that moment, so properties not reassigned for a column keep
            // the values set for earlier ones (ReadOnly, AllowFiltering, Decimal, Precision).
            ZalvovexUltraGridManager.StructColumnInfo objColumnMedicionesProy = new ZalvovexUltraGridManager.StructColumnInfo();

            //Texto
            objColumnMedicionesProy.BandName = "LineaMedicionProduccion";
            objColumnMedicionesProy.ColHAlignment = ColHAlignment.Left;
            objColumnMedicionesProy.AllowFiltering = true;
            objColumnMedicionesProy.AllowGrouping = false;
            objColumnMedicionesProy.ReadOnly = true;

            objColumnMedicionesProy.ColumnName = "Descripcion";
            objColumnMedicionesProy.ColumnCaption = "Descripción";
            objColumnMedicionesProy.MinWidth = 160;
            objColumnMedicionesProy.Width = 160;
            objColumnMedicionesProy.MaxWidth = 200;
            objColumnMedicionesProy.AllowSummary = AllowRowSummaries.False;
            objUltraGridManagerMedProducidas.AddVisibleColumn(objColumnMedicionesProy);

            //Número
            objColumnMedicionesProy.AllowSummary = AllowRowSummaries.True;
            objColumnMedicionesProy.ColumnName = "Unidades";
            objColumnMedicionesProy.ColumnCaption = "Unidades";
            objColumnMedicionesProy.ColHAlignment = ColHAlignment.Right;
            objColumnMedicionesProy.MinWidth = 90;
            objColumnMedicionesProy.Width = 90;
            objColumnMedicionesProy.MaxWidth = 120;
            // From here on, every numeric column is decimal with iPrecision digits, since neither
            // setting is changed again.
            objColumnMedicionesProy.Decimal = true;
            objColumnMedicionesProy.Precision = iPrecision;
            objUltraGridManagerMedProducidas.AddVisibleColumn(objColumnMedicionesProy);

            objColumnMedicionesProy.ColumnName = "Altura";
            objColumnMedicionesProy.ColumnCaption = "Altura";
            objColumnMedicionesProy.ColHAlignment = ColHAlignment.Right;
            objColumnMedicionesProy.MinWidth = 90;
            objColumnMedicionesProy.Width = 90;
            objColumnMedicionesProy.MaxWidth = 120;
            objUltraGridManagerMedProducidas.AddVisibleColumn(objColumnMedicionesProy);

            // Latitud sets no alignment, so it inherits the right alignment left by Altura. Its
            // default width is 120 instead of 90.
            objColumnMedicionesProy.ColumnName = "Latitud";
            objColumnMedicionesProy.ColumnCaption = "Latitud";
            objColumnMedicionesProy.MinWidth = 100;
            objColumnMedicionesProy.Width = 120;
            objColumnMedicionesProy.MaxWidth = 150;
            objUltraGridManagerMedProducidas.AddVisibleColumn(objColumnMedicionesProy);

            objColumnMedicionesProy.ColumnName = "Longitud";
            objColumnMedicionesProy.ColumnCaption = "Longitud";
            objColumnMedicionesProy.ColHAlignment = ColHAlignment.Right;
            objColumnMedicionesProy.MinWidth = 90;
            objColumnMedicionesProy.Width = 90;
            objColumnMedicionesProy.MaxWidth = 120;
            objUltraGridManagerMedProducidas.AddVisibleColumn(objColumnMedicionesProy);

            objColumnMedicionesProy.ColumnName = "Cantidad";
            objColumnMedicionesProy.ColumnCaption = "Cantidad";
            objColumnMedicionesProy.ColHAlignment = ColHAlignment.Right;
            objColumnMedicionesProy.MinWidth = 90;
            objColumnMedicionesProy.Width = 90;
            objColumnMedicionesProy.MaxWidth = 120;
            objUltraGridManagerMedProducidas.AddVisibleColumn(objColumnMedicionesProy);

            objColumnMedicionesProy.ColumnName = "SubTotal";
            objColumnMedicionesProy.ColumnCaption = "SubTotal";
            objColumnMedicionesProy.ColHAlignment = ColHAlignment.Right;
            objColumnMedicionesProy.MinWidth = 90;
            objColumnMedicionesProy.Width = 90;
            objColumnMedicionesProy.MaxWidth = 120;
            objUltraGridManagerMedProducidas.AddVisibleColumn(objColumnMedicionesProy);

            objUltraGridManagerMedProducidas.CoreAccess = core;
            objUltraGridManagerMedProducidas.Autosave = false;
            objUltraGridManagerMedProducidas.UseFixedAddRowFeature = false;
            // Sets the grid data source.
            objUltraGridManagerMedProducidas.SetSource(this.objLineaProduccionContainer);

            // Generates the headers.
            objUltraGridManagerMedProducidas.Start();
        }

        /// <summary>
        /// Rows whose Descripcion is exactly "#+" or "#++" become non-editable and bold: light
        /// yellow for "#+", light green for "#++". These are the rows that
        /// calcularSubTotalesMedProducidas fills with a SubTotal. The Descripcion cell must hold a
        /// value, because ToString is called on it. Any other description leaves the row untouched.
        /// </summary>
        private void InicializarCeldasLineasProduccion(UltraGridRow objRow)
        {
            //Separar filas intermedias
            if (objRow.Cells["Descripcion"].Value.ToString() == "#++" || objRow.Cells["Descripcion"].Value.ToString() == "#+")
            {
                objRow.Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                switch (objRow.Cells["Descripcion"].Text)
                {
                    case "#++":
                        objRow.Appearance.BackColor = System.Drawing.Color.LightGreen;
                        objRow.Appearance.FontData.Bold = DefaultableBoolean.True;
                        break;
                    case "#+":
                        objRow.Appearance.BackColor = System.Drawing.Color.LightYellow;
                        objRow.Appearance.FontData.Bold = DefaultableBoolean.True;
                        break;
                }
            }
        }

        /// <summary>
        /// Loads the production side for the current certification line.
        /// getUltimaMedicionProduccionByFecha supplies the production measurement whose Fecha is
        /// used, with objMedCerti's Obra, Presupuesto and Linea, to read the lines. When that
        /// measurement has no Obra, its Fecha is set to the form's fecha so the read still has a
        /// date. The container is assigned before InitializeGridMedProducidas binds it, and totals
        /// are computed before subtotals.
        /// </summary>
        private void LoadLineasMedicionProduccion()
        {
            objMedProdu = getCore().getUltimaMedicionProduccionByFecha(sCodigoObra, sCodigoPresupuesto, fecha);

            if (objMedProdu.Obra == null)
            {
                objMedProdu.Fecha = this.fecha;
            }
            objLineaProduccionContainer = getCore().readLineasMedicionProduccion(objMedCerti.Obra, objMedCerti.Presupuesto, objMedProdu.Fecha, objMedCerti.Linea);

            InitializeGridMedProducidas();
            objshmGridLineasDescompUnid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            objshmGridLineasDescompUnid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;

            calcularCantidadProducida(objLineaProduccionContainer);
            calcularSubTotalesMedProducidas(objLineaProduccionContainer);
            objshmGridLineasDescompUnid.Refresh();
            CrearContextMenuProd();
        }

        /// <summary>
        /// Sums the Cantidad of every non-deleted line, rounding each line to iPrecision decimals
        /// (midpoints away from zero) before adding. With precision 2, 1.005 and 2.335 become 1.01
        /// and 2.34, for a total of 3.35, whereas the raw sum 3.340 would give 3.34. Marker lines
        /// are not skipped, so their own Cantidad counts too. The parameter hides the
        /// objLineaContainer field inside this method.
        /// </summary>
        private void calcularCantidadProducida(BusinessContainer<LineaMedicionProduccion> objLineaContainer)
        {
            decimal iTotal = 0;
            decimal iCantidad;
            foreach (LineaMedicionProduccion objLinea in objLineaContainer)
            {
                if (objLinea.PersistenceState != PersistenceStateEnum.Deleted)
                {
                    iCantidad = Math.Round(objLinea.Cantidad, iPrecision, MidpointRounding.AwayFromZero);
                    iTotal += iCantidad;
                }
            }
            //Cambio de máscara según decimales
            if (iPrecision != 0)
                objZalvovexTotalProducido.InputMask = "{double:-9." + iPrecision + ":c}";
            else
                objZalvovexTotalProducido.InputMask = "{double:-9.0:c}";

            // The mask's decimal count follows iPrecision (precision 3 gives "{double:-9.3:c}"),
            // so the editor shows the total with the same digits as the grid columns.
            objZalvovexTotalProducido.Text = iTotal.ToString();
        }

        /// <summary>
        /// Recalcula los subtotales parciales y los acumulados
        /// </summary>
        public void calcularSubTotalesMedProducidas(BusinessContainer<LineaMedicionProduccion> objLineaContainer)
        {
            //Subtotal a nivel intermedio
            decimal iSubtotal = 0;
            //Subtotal a nivel final (total)
            decimal iSubtotNoParcial = 0;
            // Both running sums add each non-deleted line's Cantidad, the marker line's own
            // included, before its description is tested. A "#+" line receives the partial sum
            // since the previous "#+" and resets it. A "#++" line receives the sum since the first
            // line and resets nothing. With markers of Cantidad 0: 5, 3, "#+" gives 8; then 2,
            // "#++" gives 10; then 4, "#+" gives 6, because "#++" did not reset the partial sum.
            // Nothing is rounded here, unlike the total.
            foreach (LineaMedicionProduccion objLinea in objLineaContainer)
            {
                if (objLinea.PersistenceState != PersistenceStateEnum.Deleted)
                {
                    iSubtotal += objLinea.Cantidad;
                    iSubtotNoParcial += objLinea.Cantidad;
                    switch (objLinea.Descripcion)
                    {
                        case "#+":
                            objLinea.SubTotal = iSubtotal;
                            iSubtotal = 0;
                            break;
                        case "#++":
                            objLinea.SubTotal = iSubtotNoParcial;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// On right-click, selects the row under the pointer before showing the production context
        /// menu, but only while fewer than two rows are selected. A multi-row selection is
        /// therefore kept and copied as a whole. The menu opens at the click point even when no row
        /// is under the pointer, and then acts on the current selection.
        /// </summary>
        private void objshmGridLineasDescompUnid_MouseUp(object sender, MouseEventArgs e)
        {
            ZalvovexWinGrid zalvovexWinGrid = (ZalvovexWinGrid)sender;
            UIElement objElem = zalvovexWinGrid.DisplayLayout.UIElement.ElementFromPoint(new System.Drawing.Point(e.X, e.Y));
            UltraGridCell objCell = null;
            UltraGridRow objRow = null;

            if (e.Button == MouseButtons.Right)
            {
                if (objElem != null)
                {
                    objCell = (UltraGridCell)objElem.GetContext(typeof(UltraGridCell));
                    objRow = (UltraGridRow)objElem.GetContext(typeof(UltraGridRow));
                    if (objCell != null && objshmGridLineasDescompUnid.Selected.Rows.Count < 2)
                    {
                        zalvovexWinGrid.Selected.Rows.Clear();
                        objCell.Row.Activate();
                        objCell.Row.Selected = true;
                    }
                    if (objRow != null && objshmGridLineasDescompUnid.Selected.Rows.Count < 2)
                    {
                        zalvovexWinGrid.Selected.Rows.Clear();
                        objRow.Activate();
                        objRow.Selected = true;
                    }
                }
                objContextMenuProd.Show(objUltraGridManagerMedProducidas.Grid, new System.Drawing.Point(e.X, e.Y));
            }
        }
            
        /// <summary>
        /// Rows without a bound list object are skipped, so only data rows get the marker
        /// formatting.
        /// </summary>
        private void objshmGridLineasDescompUnid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.ListObject != null)
            {
                InicializarCeldasLineasProduccion(e.Row);
            }
        }

        /// <summary>
        /// Clearing the items first keeps a repeated call from duplicating the entry. The only
        /// option is copy, handled by OptionClickProd.
        /// </summary>
        private void CrearContextMenuProd()
        {
            objContextMenuProd.Items.Clear();
            objContextMenuProd.Items.Add(STR_COPIAR, Imagenes.GetCopyIcon(), OptionClickProd);
        }

        /// <summary>
        /// Production lines are not copied as they are. Each selected LineaMedicionProduccion
        /// becomes a new line from createLineaMedicionCertificacion, taking Obra, Presupuesto,
        /// Descripcion and the four measurements from the production line, and Codigo and
        /// LineaDescomp from the current certification. Cantidad and SubTotal are not copied. The
        /// list goes to the clipboard under the same STR_KEY_CLIPBOARD as certification copies, so
        /// the certification menu's paste accepts it; an empty selection only warns.
        /// </summary>
        private void OptionClickProd(object sender, EventArgs e)
        {
            try
            {
                List<LineaMedicionCertificacion> lstLineaCer = null;
                ToolStripDropDownItem objOpcion = (ToolStripDropDownItem)sender;
                switch (objOpcion.Text)
                {
                    case STR_COPIAR:
                        {
                            lstLineaCer = new List<LineaMedicionCertificacion>();
                            VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionProduccion objMedProd;
                            LineaMedicionCertificacion certi;
                            foreach (UltraGridRow uRow in objshmGridLineasDescompUnid.Selected.Rows)
                            {
                                objMedProd = (VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionProduccion)uRow.ListObject;
                                certi = getCore().createLineaMedicionCertificacion();
                                certi.Obra = objMedProd.Obra;
                                certi.Presupuesto = objMedProd.Presupuesto;
                                certi.Codigo = objMedCerti.Codigo;
                                certi.LineaDescomp = objMedCerti.Linea;
                                certi.Descripcion = objMedProd.Descripcion;
                                certi.Unidades = objMedProd.Unidades;
                                certi.Altura = objMedProd.Altura;
                                certi.Latitud = objMedProd.Latitud;
                                certi.Longitud = objMedProd.Longitud;
                                lstLineaCer.Add(certi);
                            }
                            break;
                        }
                    default:
                        break;
                }
                if (lstLineaCer != null)
                {
                    if (lstLineaCer.Count > 0)
                    {
                        Clipboard.SetData(STR_KEY_CLIPBOARD, Serialize(lstLineaCer));
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("Debe seleccionar al menos una fila",
                                           "Aviso", ZalvovexMessageBox.ZalvovexButtons.Ok,
                                           ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                FormException frm = new FormException(ex);
                frm.Show();
            }
        }

        #region Métodos para el drag and drop

        /// <summary>
        /// Drag counterpart of the production copy: it builds the same new certification lines from
        /// the selected rows into nodosOrigen, and a drop on the certification grid appends them
        /// through pegarNodosCerti. Here nodosOrigen holds new objects, so the production lines
        /// themselves are never added to the certification container or changed.
        /// </summary>
        private void copiarNodosProd()
        {
            if (objUltraGridManagerMedProducidas.Grid.Selected.Rows.Count > 0)
            {
                nodosOrigen.Clear();
                
                VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion objMedCertLine;
                VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionProduccion objMedProdLine;
                foreach (UltraGridRow uRow in objUltraGridManagerMedProducidas.Grid.Selected.Rows)
                {
                    objMedCertLine = getCore().createLineaMedicionCertificacion();
                    objMedProdLine = (VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionProduccion)uRow.ListObject;
                    objMedCertLine.Obra = objMedProdLine.Obra;
                    objMedCertLine.Presupuesto = objMedProdLine.Presupuesto;
                    objMedCertLine.Codigo = objMedCerti.Codigo;
                    objMedCertLine.LineaDescomp = objMedCerti.Linea;
                    objMedCertLine.Descripcion = objMedProdLine.Descripcion;
                    objMedCertLine.Unidades = objMedProdLine.Unidades;
                    objMedCertLine.Altura = objMedProdLine.Altura;
                    objMedCertLine.Latitud = objMedProdLine.Latitud;
                    objMedCertLine.Longitud = objMedProdLine.Longitud;

                    nodosOrigen.Add(objMedCertLine);
                }
            }
            else
            {
                nodosOrigen.Clear();
            }
        }

        /// <summary>
        /// Almacena los valores de las filas seleccionados
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objshmGridLineasDescompUnid_SelectionDrag(object sender, CancelEventArgs e)
        {
            // The data passed is an empty string; the lines travel in nodosOrigen, which
            // copiarNodosProd must fill before DoDragDrop starts.
            try
            {
                ZalvovexWinGrid zalvovexGrid = (ZalvovexWinGrid)sender;
                copiarNodosProd();
                zalvovexGrid.DoDragDrop(string.Empty, DragDropEffects.Copy);
            }
            catch (Exception ex)
            {
                FormException frm = new FormException(ex);
                frm.Show();
            }
        }
        #endregion

        #endregion

        #region Botones de cerrar paneles

        /// <summary>
        /// Three layouts are tested in order. When Panel1 of objsplitContainerSecundario is visible
        /// and Panel2 of objsplitContainerSecundario2 is collapsed, Panel2 of
        /// objsplitContainerSecundario is hidden. When both of those panels are collapsed, Panel2
        /// of objsplitContainerPrincipal is hidden. In any other layout, only Panel1 of
        /// objsplitContainerSecundario2 is hidden.
        /// </summary>
        private void objshmButtonCerrarProdu_Click(object sender, EventArgs e)
        {
            if (!objsplitContainerSecundario.Panel1Collapsed && objsplitContainerSecundario2.Panel2Collapsed)
            {
                objsplitContainerSecundario.Panel2Collapsed = true;
                return;
            }
            else if (objsplitContainerSecundario.Panel1Collapsed && objsplitContainerSecundario2.Panel2Collapsed)
            {
                objsplitContainerPrincipal.Panel2Collapsed = true;
                return;
            }
            else
            {
                objsplitContainerSecundario2.Panel1Collapsed = true;
                return;
            }
        }
        #endregion

        #region Métodos para medición proyectada

        /// <summary>
        /// Uses the same column layout as the production grid, but the band is Unidad and the
        /// numeric columns bind MedUni, MedAlt, MedLat and MedLon under the same captions. It binds
        /// objUnidadContainer, which LoadLineasMedicionProyecto reads just before calling this. The
        /// reused column description carries ReadOnly, Decimal and Precision to every later column.
        /// </summary>
        private void InitializeGridMedProyectadas()
        {

            objUltraGridManagerMedProyectadas.ClearColumns();

            ZalvovexUltraGridManager.StructColumnInfo objColumnMedicionesProy = new ZalvovexUltraGridManager.StructColumnInfo();

            //Texto
            objColumnMedicionesProy.BandName = "Unidad";
            objColumnMedicionesProy.ColHAlignment = ColHAlignment.Left;
            objColumnMedicionesProy.AllowFiltering = true;
            objColumnMedicionesProy.AllowGrouping = false;
            objColumnMedicionesProy.ReadOnly = true;

            objColumnMedicionesProy.ColumnName = COL_DESCRIPCION_PROY;
            objColumnMedicionesProy.ColumnCaption = "Descripción";
            objColumnMedicionesProy.MinWidth = 160;
            objColumnMedicionesProy.Width = 160;
            objColumnMedicionesProy.MaxWidth = 200;
            objColumnMedicionesProy.AllowSummary = AllowRowSummaries.False;
            objUltraGridManagerMedProyectadas.AddVisibleColumn(objColumnMedicionesProy);

            //Número
            objColumnMedicionesProy.AllowSummary = AllowRowSummaries.True;
            objColumnMedicionesProy.ColumnName = "MedUni";
            objColumnMedicionesProy.ColumnCaption = "Unidades";
            objColumnMedicionesProy.ColHAlignment = ColHAlignment.Right;
            objColumnMedicionesProy.MinWidth = 90;
            objColumnMedicionesProy.Width = 90;
            objColumnMedicionesProy.MaxWidth = 120;
            objColumnMedicionesProy.Decimal = true;
            objColumnMedicionesProy.Precision = iPrecision;
            objUltraGridManagerMedProyectadas.AddVisibleColumn(objColumnMedicionesProy);

            objColumnMedicionesProy.ColumnName = "MedAlt";
            objColumnMedicionesProy.ColumnCaption = "Altura";
            objColumnMedicionesProy.ColHAlignment = ColHAlignment.Right;
            objColumnMedicionesProy.MinWidth = 90;
            objColumnMedicionesProy.Width = 90;
            objColumnMedicionesProy.MaxWidth = 120;
            objUltraGridManagerMedProyectadas.AddVisibleColumn(objColumnMedicionesProy);

            objColumnMedicionesProy.ColumnName = "MedLat";
            objColumnMedicionesProy.ColumnCaption = "Latitud";
            objColumnMedicionesProy.MinWidth = 100;
            objColumnMedicionesProy.Width = 120;
            objColumnMedicionesProy.MaxWidth = 150;
            objUltraGridManagerMedProyectadas.AddVisibleColumn(objColumnMedicionesProy);

            objColumnMedicionesProy.ColumnName = "MedLon";
            objColumnMedicionesProy.ColumnCaption = "Longitud";
            objColumnMedicionesProy.ColHAlignment = ColHAlignment.Right;
            objColumnMedicionesProy.MinWidth = 90;
            objColumnMedicionesProy.Width = 90;
            objColumnMedicionesProy.MaxWidth = 120;
            objUltraGridManagerMedProyectadas.AddVisibleColumn(objColumnMedicionesProy);

            objColumnMedicionesProy.ColumnName = "Cantidad";
            objColumnMedicionesProy.ColumnCaption = "Cantidad";
            objColumnMedicionesProy.ColHAlignment = ColHAlignment.Right;
            objColumnMedicionesProy.MinWidth = 90;
            objColumnMedicionesProy.Width = 90;
            objColumnMedicionesProy.MaxWidth = 120;
            objUltraGridManagerMedProyectadas.AddVisibleColumn(objColumnMedicionesProy);

            objColumnMedicionesProy.ColumnName = "SubTotal";
            objColumnMedicionesProy.ColumnCaption = "SubTotal";
            objColumnMedicionesProy.ColHAlignment = ColHAlignment.Right;
            objColumnMedicionesProy.MinWidth = 90;
            objColumnMedicionesProy.Width = 90;
            objColumnMedicionesProy.MaxWidth = 120;
            objUltraGridManagerMedProyectadas.AddVisibleColumn(objColumnMedicionesProy);

            objUltraGridManagerMedProyectadas.CoreAccess = core;
            objUltraGridManagerMedProyectadas.UseFixedAddRowFeature = false;
            objUltraGridManagerMedProyectadas.Autosave = false;
            // Sets the grid data source.
            objUltraGridManagerMedProyectadas.SetSource(this.objUnidadContainer);

            // Generates the headers.
            objUltraGridManagerMedProyectadas.Start();
        }

        /// <summary>
        /// Reads the objUnidadContainer field instead of a parameter and applies the same per-line
        /// rounding to iPrecision as the production total. With precision 0, Cantidad 2.5 and 1.5
        /// add as 3 and 2, for a total of 5 rather than 4.
        /// </summary>
        private void calcularCantidadProyectada()
        {
            decimal iTotal = 0;
            decimal iCantidad;

            foreach (Unidad objLinea in objUnidadContainer)
            {
                if (objLinea.PersistenceState != PersistenceStateEnum.Deleted)
                {
                    iCantidad = Math.Round(objLinea.Cantidad, iPrecision, MidpointRounding.AwayFromZero);
                    iTotal += iCantidad;
                }
            }
            //Cambio de máscara según decimales
            if (iPrecision != 0)
                objshmTotalProyectado.InputMask = "{double:-9." + iPrecision + ":c}";
            else
                objshmTotalProyectado.InputMask = "{double:-9.0:c}";

            objshmTotalProyectado.Text = iTotal.ToString();
        }

        /// <summary>
        /// Recalcula los subtotales parciales y los acumulados
        /// </summary>
        private void calcularSubTotalesMedProyectadas(BusinessContainer<Unidad> unidades)
        {
            //Subtotal a nivel intermedio
            decimal iSubtotal = 0;
            //Subtotal a nivel final (total)
            decimal iSubtotNoParcial = 0;
            // Applies the same partial and accumulated rule as the production lines, with the
            // marker read from MedDes instead of Descripcion. A "#+" unit receives and resets the
            // partial sum; a "#++" unit receives the sum since the first unit.
            foreach (Unidad objLinea in unidades)
            {
                if (objLinea.PersistenceState != PersistenceStateEnum.Deleted)
                {
                    iSubtotal += objLinea.Cantidad;
                    iSubtotNoParcial += objLinea.Cantidad;
                    switch (objLinea.MedDes)
                    {
                        case "#+":
                            objLinea.SubTotal = iSubtotal;
                            iSubtotal = 0;
                            break;
                        case "#++":
                            objLinea.SubTotal = iSubtotNoParcial;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Projected units are read by the certification's Obra, Presupuesto, Capitulo, Contrato
        /// and Descompuesto, with no date or line, so they do not depend on the production date.
        /// The container must be assigned before InitializeGridMedProyectadas binds it. The total
        /// is computed before the subtotals, and the grid is refreshed before deleting and updating
        /// are switched off.
        /// </summary>
        private void LoadLineasMedicionProyecto()
        {
            objUnidadContainer = getCore().readUnidades(objMedCerti.Obra, objMedCerti.Presupuesto, objMedCerti.Capitulo, objMedCerti.Contrato, objMedCerti.Descompuesto);
            InitializeGridMedProyectadas();
            calcularCantidadProyectada();
            calcularSubTotalesMedProyectadas(objUnidadContainer);
            objshmGridLineasProyectadas.Refresh();
            objshmGridLineasProyectadas.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            objshmGridLineasProyectadas.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            CrearContextMenuProy();
        }

        #endregion

    }
}
