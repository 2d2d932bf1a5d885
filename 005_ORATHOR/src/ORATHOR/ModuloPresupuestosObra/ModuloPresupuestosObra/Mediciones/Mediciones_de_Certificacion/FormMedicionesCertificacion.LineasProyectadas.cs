/*
 * Drives the projected-lines grid of the certification measurements form. Rows are highlighted by
 * their description marker as they load. A right-click selects the row under the pointer and opens
 * a copy menu that serializes the selected units to the clipboard, and a selection drag fills
 * nodosOrigen before starting a copy drag. Both copy paths build LineaMedicionCertificacion
 * objects from each row's Unidad plus objMedCerti's Codigo and Linea, so objMedCerti must be set
 * before either runs; only the drag path also copies the description. The file also maps a Word
 * template type to a print level, collapses split panels from the close button and disposes
 * components.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


using Zalvovex.WinForms.Util;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.PresupuestosObra.Mediciones;

using Zalvovex.Interfaces.Util;
using IxraRex;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion
{
    public partial class FormMedicionesCertificacion : Zalvovex.WinForms.Util.FormKey, IScreenId
    {
        #region Eventos controles

        /// <summary>
        /// Styles a row by the exact text of its description cell: "#++" gives light green bold,
        /// "#+" gives light yellow bold, and any other text, such as "#+++", leaves the appearance
        /// unchanged.
        /// </summary>
        private void InicializarCeldasUnidades(Infragistics.Win.UltraWinGrid.UltraGridRow objRow)
        {
            if (objRow.Cells[COL_DESCRIPCION_PROY].Text != null)
            {
                switch (objRow.Cells[COL_DESCRIPCION_PROY].Text)
                {
                    case "#++":
                        objRow.Appearance.BackColor = Color.LightGreen;
                        objRow.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        break;
                    case "#+":
                        objRow.Appearance.BackColor = Color.LightYellow;
                        objRow.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        break;
                }
            }
        }

        /// <summary>
        /// Only rows bound to a data item are styled, so rows without a ListObject keep the default
        /// look.
        /// </summary>
        private void objshmGridLineasProyectadas_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            //Comprobar si hay celdas con cabecera para colorear
            if (e.Row.ListObject != null)
            {
                InicializarCeldasUnidades(e.Row);
            }
        }

        private void objshmGridLineasProyectadas_MouseUp(object sender, MouseEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridCell objCelda = null;
            Infragistics.Win.UltraWinGrid.UltraGridRow objFila = null;
            WelriTor.ZalvovexWinGrid objGrid = (WelriTor.ZalvovexWinGrid)sender;
            Point objPoint = new Point(e.X, e.Y);
            // The element is resolved from the click point so the cell and row under the pointer
            // can be found before selection changes.
            Infragistics.Win.UIElement objInfragisticsEl = objGrid.DisplayLayout.UIElement.ElementFromPoint(objPoint);

            // Only the right button selects and opens the menu; other buttons fall through with no
            // effect.
            if (e.Button == MouseButtons.Right)
            {
                // Comprobamos que hemos pulsado en un objeto en concreto
                if (objInfragisticsEl != null)
                {
                    // Obtenemos la celda actual y la fila pulsada (puede ser la misma)
                    objCelda = (Infragistics.Win.UltraWinGrid.UltraGridCell)objInfragisticsEl.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell));
                    // The row context is read separately because the pointer can be over a row
                    // part that is not a cell, where objCelda is null but objFila is not.
                    objFila = (Infragistics.Win.UltraWinGrid.UltraGridRow)objInfragisticsEl.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow));
                    //Si hay alguna celda seleccionada, la seleccionamos
                    if (objCelda != null && objshmGridLineasProyectadas.Selected.Rows.Count < 2)
                    {
                        objGrid.Selected.Rows.Clear();
                        objCelda.Row.Activate();
                        objCelda.Row.Selected = true;
                    }
                    //Si hay alguna fila seleccionada, la seleccionamos
                    if (objFila != null && objshmGridLineasProyectadas.Selected.Rows.Count < 2)
                    {
                        objGrid.Selected.Rows.Clear();
                        objFila.Activate();
                        objFila.Selected = true;
                    }
                }
                //Mostramos el control de contexto
                objContextMenuProy.Show(objUltraGridManagerMedProyectadas.Grid, objPoint);
            }
        }

        /// <summary>
        /// Rebuilds the menu with one copy entry wired to OptionClickProy; clearing first keeps
        /// repeated calls from adding duplicate entries.
        /// </summary>
        private void CrearContextMenuProy()
        {
            //Limpiamos el contexto
            objContextMenuProy.Items.Clear();
            //Añadimos los diferentes eventos del cotexto
            objContextMenuProy.Items.Add(FormMedicionesCertificacion.STR_COPIAR, IxraRex.Imagenes.GetCopyIcon(), new System.EventHandler(OptionClickProy));
        }

        private void OptionClickProy(object sender, System.EventArgs e)
        {
            List<LineaMedicionCertificacion> objListOrigen = null;
            try
            {
                System.Windows.Forms.ToolStripDropDownItem objDestripcion = (System.Windows.Forms.ToolStripDropDownItem)sender;
                // The item is matched by its displayed text, so it must equal STR_COPIAR exactly
                // or the click does nothing.
                switch (objDestripcion.Text)
                {
                    case FormMedicionesCertificacion.STR_COPIAR:
                        {
                            objListOrigen = new List<LineaMedicionCertificacion>();
                            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow objRow in objshmGridLineasProyectadas.Selected.Rows)
                            {
                                // Each selected row must be bound to a Unidad; any other object
                                // makes the cast throw, and the catch below shows it in a
                                // FormException.
                                VelvoRia.Core.PresupuestosObra.Presupuestos.Unidad objUnidad = (VelvoRia.Core.PresupuestosObra.Presupuestos.Unidad)objRow.ListObject;
                                LineaMedicionCertificacion objLineaMed = getCore().createLineaMedicionCertificacion();
                                objLineaMed.Obra = objUnidad.ObrCod;
                                objLineaMed.Presupuesto = objUnidad.TPreCod;
                                objLineaMed.Codigo = objMedCerti.Codigo;
                                objLineaMed.LineaDescomp = objMedCerti.Linea;
                                objLineaMed.Unidades = objUnidad.MedUni;
                                objLineaMed.Altura = objUnidad.MedAlt;
                                objLineaMed.Latitud = objUnidad.MedLat;
                                objLineaMed.Longitud = objUnidad.MedLon;
                                objListOrigen.Add(objLineaMed);
                            }
                            // For example, three selected rows give a three-element list that is
                            // serialized under STR_KEY_CLIPBOARD; with no rows the clipboard is
                            // left as it was and a warning is shown.
                            if (objListOrigen.Count > 0) // si nos han rellenado los nodos al coopiarlo
                            {
                                System.Windows.Forms.Clipboard.SetData(STR_KEY_CLIPBOARD, Serialize(objListOrigen));
                            }
                            else
                            {
                                ZalvovexMessageBox.Show("Debe seleccionar al menos una fila", "Aviso", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
                            }
                            break;
                        }
                
                }
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.Show();
            }
        }
        /// <summary>
        /// Cargar los nodos que vamos a cortar o copiar
        /// </summary>
        
        private void copiarNodosProy()
        {

                // An empty selection still clears nodosOrigen, so nodes from an earlier drag are
                // not carried into a new one.
                if (objUltraGridManagerMedProyectadas.Grid.Selected.Rows.Count > 0)
                {
                    // The list is replaced, not appended to, on each call.
                    nodosOrigen.Clear();
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow objRow in objUltraGridManagerMedProyectadas.Grid.Selected.Rows)
                    {
                        LineaMedicionCertificacion objLineaMed = getCore().createLineaMedicionCertificacion();
                        VelvoRia.Core.PresupuestosObra.Presupuestos.Unidad objUnidad = (VelvoRia.Core.PresupuestosObra.Presupuestos.Unidad)objRow.ListObject;
                        objLineaMed.Obra = objUnidad.ObrCod;
                        objLineaMed.Presupuesto  = objUnidad.TPreCod;
                        objLineaMed.Codigo = objMedCerti.Codigo;
                        objLineaMed.LineaDescomp = objMedCerti.Linea;
                        // Unlike the clipboard copy, this path also carries the description.
                        objLineaMed.Descripcion = objUnidad.MedDes;
                        objLineaMed.Unidades = objUnidad.MedUni;
                        objLineaMed.Altura = objUnidad.MedAlt;
                        objLineaMed.Latitud = objUnidad.MedLat;
                        objLineaMed.Longitud = objUnidad.MedLon;
                        nodosOrigen.Add(objLineaMed);
                    }
            }
            else
            {
                nodosOrigen.Clear();
            }
        }

        private void objshmGridLineasProyectadas_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                WelriTor.ZalvovexWinGrid objGrid = (WelriTor.ZalvovexWinGrid)sender;

                // The drag payload is only an empty string, so the dragged lines exist only in
                // nodosOrigen, which has to be filled before DoDragDrop starts.
                copiarNodosProy();

                // DoDragDrop runs the whole drag before returning, and only the Copy effect is
                // offered.
                objGrid.DoDragDrop(string.Empty, DragDropEffects.Copy);
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.Show();
            }
        }

        /// <summary>
        /// Maps a template type to print levels 1 to 4, from basic to complete; for example
        /// "MCConLineasDeMedicion" gives 3, and an unknown type gives 0.
        /// </summary>
        private int gradoImpresion(string tipo)
        {
            int grado = 0;
            switch (tipo)
            {
                case "MCBasica":
                    grado = 1;
                    break;
                case "MCConDescripcionesLargas":
                    grado = 2;
                    break;
                case "MCConLineasDeMedicion":
                    grado = 3;
                    break;
                case "MCCompleta":
                    grado = 4;
                    break;
            }

            return grado;
        }

        private void ControlImpresion_Confirm(object source, int CodigoPlantilla,
            ConvertFileFormat Format)
        {
            int grado = 0;
            string descripcion = string.Empty;
            // When no template is found for the code, nothing is printed and no message is shown.
            PlantillaWord objPlantillaWord = getCore().readPlantillaWord(CodigoPlantilla);
            if (objPlantillaWord != null)
            {
                // The level and description come from the template, and its own Codigo is passed
                // on rather than the incoming parameter.
                grado = gradoImpresion(objPlantillaWord.Tipo);
                descripcion = objPlantillaWord.Descripcion;
                imprimirConPrecio(grado, objPlantillaWord.Codigo, Format, descripcion);
            }
        }

        #endregion Eventos controles

        #region Eventos barra superior

        /// <summary>
        /// Closes the projected-lines panel by collapsing whichever split panel holds it, chosen
        /// from which first panels are already collapsed.
        /// </summary>
        private void objshmButtonCerrarProy_Click(object sender, EventArgs e)
        {
            if (!objsplitContainerSecundario.Panel1Collapsed)
            {
                // With the first secondary panel open: if the inner secondary splitter's first
                // panel is collapsed, the outer secondary's second panel is hidden; otherwise only
                // the inner second panel is hidden.
                if (objsplitContainerSecundario2.Panel1Collapsed)
                {
                    objsplitContainerSecundario.Panel2Collapsed = true;
                }
                else
                {
                    objsplitContainerSecundario2.Panel2Collapsed = true;
                }
            }
            else if (objsplitContainerSecundario.Panel1Collapsed)
            {
                // With the first secondary panel collapsed: if the inner first panel is also
                // collapsed, the principal splitter's second panel is hidden, closing the whole
                // secondary area.
                if (objsplitContainerSecundario2.Panel1Collapsed)
                {
                    objsplitContainerPrincipal.Panel2Collapsed = true;
                }
                else
                {
                    objsplitContainerSecundario2.Panel2Collapsed = true;
                }
            }
        }

        #endregion Eventos barra superior

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components, so it is disposed only
            // when present and only on explicit disposal; base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

    }
}
