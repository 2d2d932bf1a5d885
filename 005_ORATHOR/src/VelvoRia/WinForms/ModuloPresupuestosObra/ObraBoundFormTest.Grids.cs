/*
 * Sets up and drives the grids and lookup buttons of the work-editing form. One grid manager per
 * grid is bound to the collections of the current obra, and the Archivos and Presupuestos grids
 * get their columns and event handlers here. The obra field is the shared state: loading a work
 * through the search or deleting the current one replaces it, after which the grid setup methods
 * rebind to its collections and each manager is started. In the Presupuestos grid, cell-change and
 * row-initialize handlers keep the certify and cost-control flags, and whether the certify
 * currency can be edited, consistent across rows. The remaining helpers fill combos, clear error
 * providers and refresh description fields from codes read through getCore().
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Zalvovex.WinForms.Util;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.PresupuestosObra.Obras;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using VelvoRia.Core.Terceros;
using VelvoRia.Core.PresupuestosObra.Precios;
using VelvoRia.Utils.Enums;

namespace VelvoRia.WinForms.ModuloPresupuestosObra
{
        /// <summary>
        /// Summary description for ObraBoundFormTest.
        /// </summary>
        public partial class ObraBoundFormTest : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
        {


                #region Archivos
                /// <summary>
                /// Builds the manager for the files grid, wires its handlers, defines four visible
                /// columns on the ArchivoObra band and binds the current obra's Archivos
                /// collection. It reads obra, so it has to run after obra is set. The caller starts
                /// the manager afterwards.
                /// </summary>
                private void iniciarGridArchivos()
                {
                        // The manager wraps the designer grid. The cell-button handler goes on the
                        // manager's own event, while the double-click handler goes directly on the
                        // wrapped grid.
                        objZalvovexUltraGridManagerArchivos = new ZalvovexUltraGridManager((UltraGrid)objZalvovexWinGridArchivos);
                        objZalvovexUltraGridManagerArchivos.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objZalvovexUltraGridManagerArchivos_ManagedClickCellButton);
                        objZalvovexUltraGridManagerArchivos.Grid.DoubleClickCell += new DoubleClickCellEventHandler(Grid_DoubleClickCell);

                        // One column description is reused for every column, so any setting not
                        // reassigned carries into the next AddVisibleColumn call. BandName is set
                        // only once, and Descripcion keeps the Left alignment set for Tipo.
                        ZalvovexUltraGridManager.StructColumnInfo objColumn = new ZalvovexUltraGridManager.StructColumnInfo();
                        objColumn.BandName = "ArchivoObra";
                        objColumn.ColumnName = "IdArchivo";
                        objColumn.ColumnCaption = "Id";
                        objColumn.MaxLength = 18;
                        objColumn.Width = 80;
                        objColumn.ColHAlignment = ColHAlignment.Center;
                        objZalvovexUltraGridManagerArchivos.AddVisibleColumn(objColumn);

                        // Tipo is limited to two entries whose stored value and display text are
                        // the same strings.
                        ValueList objVlTipo = new ValueList();
                        objVlTipo.ValueListItems.Add("Imagen", "Imagen");
                        objVlTipo.ValueListItems.Add("Otros", "Otros");
                        objColumn.ColumnName = "Tipo";
                        objColumn.ColumnCaption = "Tipo";
                        objColumn.MaxLength = 50;
                        objColumn.Width = 100;
                        objColumn.ValueList = objVlTipo;
                        objColumn.ColHAlignment = ColHAlignment.Left;
                        objZalvovexUltraGridManagerArchivos.AddVisibleColumn(objColumn);

                        objColumn.ColumnName = "Nombre";
                        objColumn.ColumnCaption = "Nombre";
                        objColumn.MaxLength = 100;
                        objColumn.Width = 150;
                        // The Tipo value list is cleared here so that Nombre and Descripcion do
                        // not inherit it.
                        objColumn.ValueList = null;
                        // Nombre gets a cell button that raises ManagedClickCellButton, which the
                        // handler below uses to pick a file. Descripcion turns both flags back
                        // off.
                        objColumn.EditButton = true;
                        objColumn.RaiseManagedClickCellButton = true;
                        objZalvovexUltraGridManagerArchivos.AddVisibleColumn(objColumn);

                        objColumn.ColumnName = "Descripcion";
                        objColumn.ColumnCaption = "Descripción";
                        objColumn.MaxLength = 100;
                        objColumn.Width = 150;
                        objColumn.EditButton = false;
                        objColumn.RaiseManagedClickCellButton = false;
                        objZalvovexUltraGridManagerArchivos.AddVisibleColumn(objColumn);

                        objZalvovexUltraGridManagerArchivos.CoreAccess = getCore();

                        objZalvovexUltraGridManagerArchivos.Autosave = false;
                        objZalvovexUltraGridManagerArchivos.UseFixedAddRowFeature = false;

                        // The cast to Obra exposes the Archivos collection. Rows in this grid
                        // carry ArchivoObra objects, which both handlers below read from
                        // ListObject.
                        objZalvovexUltraGridManagerArchivos.SetSource(((VelvoRia.Core.PresupuestosObra.Obras.Obra)obra).Archivos);

                }

                /// <summary>
                /// Reacts only to double-clicks on the Nombre column. It reports a missing file
                /// when the row's Archivo is null or an empty array, for example the byte[0] that
                /// an empty file would give.
                /// </summary>
                private void Grid_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
                {
                        if (e.Cell != null)
                                if (e.Cell.Column.Key.Equals("Nombre"))
                                {
                                        VelvoRia.Core.PresupuestosObra.Obras.ArchivoObra archivoObra = (VelvoRia.Core.PresupuestosObra.Obras.ArchivoObra)objZalvovexWinGridArchivos.ActiveRow.ListObject;
                                        if (archivoObra.Archivo != null)
                                        {
                                                if (archivoObra.Archivo.Length > 0)
                                                {
                                                }
                                                else
                                                {
                                                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(
                                                                "No existe el archivo asignado",
                                                                "Mensaje",
                                                                Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Button1,
                                                                Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Stop);

                                                }
                                        }
                                        else
                                        {
                                                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(
                                                        "No existe el archivo asignado",
                                                        "Mensaje",
                                                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Button1,
                                                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Stop);
                                        }
                                }
                }

                /// <summary>
                /// Lets the user attach a Word or RTF file to a file row through the Nombre cell
                /// button. This works only when the manager's locking result is Exito or
                /// ExitoRecurso; any other result ignores the click.
                /// </summary>
                private void objZalvovexUltraGridManagerArchivos_ManagedClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
                {
                        if (e.BaseEvent.Cell != null)
                                if (e.BaseEvent.Cell.Column.Key.Equals("Nombre"))
                                        if ((e.LockingResult == LockingResult.Exito) || (e.LockingResult == LockingResult.ExitoRecurso))
                                        {
                                                System.Windows.Forms.OpenFileDialog objOFD = new System.Windows.Forms.OpenFileDialog();
                                                objOFD.Filter = "Archivos Word (*.doc, *.rtf) |*.doc; *.rtf";
                                                // The dialog is modal. Only DialogResult.OK reaches
                                                // the read below, so cancelling leaves the row
                                                // unchanged.
                                                DialogResult objResult = objOFD.ShowDialog();

                                                // The row object is taken before the result check,
                                                // but it is changed only on OK.
                                                VelvoRia.Core.PresupuestosObra.Obras.ArchivoObra archivoObra = (VelvoRia.Core.PresupuestosObra.Obras.ArchivoObra)e.BaseEvent.Cell.Row.ListObject;

                                                if (objResult == DialogResult.OK)
                                                {
                                                        try
                                                        {
                                                                FileInfo fiReport = new FileInfo(objOFD.FileName);
                                                                String sFileName = fiReport.FullName;
                                                                FileStream fStream = new FileStream(sFileName, FileMode.Open);
                                                                // The buffer is sized from the file's length and
                                                                // filled by one Read call before the stream is
                                                                // closed.
                                                                Byte[] lbBuffer = new byte[(int)fStream.Length];
                                                                fStream.Read(lbBuffer, 0, (int)fStream.Length);
                                                                fStream.Close();

                                                                // The bytes and the bare file name from
                                                                // FileInfo.Name, without its directory, go onto the
                                                                // ArchivoObra. The Nombre cell is set as well, so
                                                                // the grid shows the new name.
                                                                archivoObra.Archivo = lbBuffer;
                                                                archivoObra.Nombre = fiReport.Name;
                                                                UltraGridRow objUGRow = e.BaseEvent.Cell.Row;
                                                                objUGRow.Cells["Nombre"].Value = fiReport.Name;
                                                        }
                                                        catch (System.Exception excep)
                                                        {
                                                                // Source is replaced so that the error form shows
                                                                // this caption for any failure while opening or
                                                                // reading the file. The error form is modal here,
                                                                // unlike the non-modal Show used by the Presupuestos
                                                                // handlers.
                                                                excep.Source = "Error al guardar archivo";
                                                                FormException exNew = new FormException(excep);
                                                                exNew.ShowDialog();
                                                        }
                                                }
                                        }
                }
                #endregion Archivos

                #region Presupuestos

                /// <summary>
                /// Builds the manager for the budgets grid and wires its button, row-initialize and
                /// cell-change handlers. It fills a value list of budget types from the core,
                /// defines the visible Presupuesto columns and binds the current obra's
                /// Presupuestos collection. Like iniciarGridArchivos, it reads obra and leaves
                /// Start to the caller.
                /// </summary>
                void iniciarGridPresupuestos()
                {
                        objZalvovexUltraGridManagerPresupuestos = new ZalvovexUltraGridManager((UltraGrid)objZalvovexWinGridPresupuestos);
                        objZalvovexUltraGridManagerPresupuestos.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objZalvovexUltraGridManagerPresupuestos_ManagedClickCellButton);
                        // InitializeRow fills the currency description and decides for each row
                        // whether ObrMonPC can be edited. CellChange keeps each of the certify and
                        // cost flags on a single budget type code.
                        objZalvovexUltraGridManagerPresupuestos.Grid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRowPresup);

                        objZalvovexUltraGridManagerPresupuestos.Grid.CellChange += new CellEventHandler(Grid_CellChange);

                        // Two header lines let the captions that contain \n show on two lines.
                        objZalvovexUltraGridManagerPresupuestos.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;

                        // As in the files grid, one description is reused. The filtering, grouping
                        // and summary settings made here apply to every column below, since none
                        // of them is reset later.
                        ZalvovexUltraGridManager.StructColumnInfo objColumn = new ZalvovexUltraGridManager.StructColumnInfo();
                        objColumn.BandName = "Presupuesto";
                        objColumn.ColHAlignment = ColHAlignment.Center;
                        objColumn.AllowFiltering = true;
                        objColumn.AllowGrouping = false;
                        objColumn.AllowSummary = AllowRowSummaries.False;

                        // Rellenar ValueList con tipos de presupuesto
                        ValueList objVLTipoPre = new ValueList();
                        // Each budget type adds one entry stored as its Codigo and shown as its
                        // Descripcion. TPreCod cells therefore hold codes, while the list shows
                        // descriptions.
                        foreach (VelvoRia.Core.PresupuestosObra.Presupuestos.TipoPresupuesto objTipoPre in getCore().readTipoPresupuesto("", -1))
                        {
                                objVLTipoPre.ValueListItems.Add(objTipoPre.Codigo, objTipoPre.Descripcion);
                        }

                        objColumn.ColumnName = "TPreCod";
                        objColumn.ColumnCaption = "Código";
                        objColumn.Width = 100;
                        // EditButton set here is not reset until DescripcionMon, so every column
                        // from TPreCod through ObrMonPC carries it. Only ObrMonPC also raises
                        // ManagedClickCellButton.
                        objColumn.EditButton = true;
                        objColumn.ValueList = objVLTipoPre;
                        objZalvovexUltraGridManagerPresupuestos.AddVisibleColumn(objColumn);

                        objColumn.ColumnName = "FinIvaLit";
                        objColumn.ColumnCaption = "Literal de IVA";
                        objColumn.Width = 100;
                        objColumn.ValueList = null;
                        objColumn.ColHAlignment = ColHAlignment.Left;
                        objZalvovexUltraGridManagerPresupuestos.AddVisibleColumn(objColumn);

                        objColumn.ColumnName = "FinIvaPor";
                        objColumn.ColumnCaption = "Porcentaje de IVA";
                        objColumn.Width = 80;
                        // The Center alignment set here holds for FinIvaPor through ObrTPreCos.
                        // ObrMonPC switches back to Left, and that carries to all the remaining
                        // columns.
                        objColumn.ColHAlignment = ColHAlignment.Center;
                        objZalvovexUltraGridManagerPresupuestos.AddVisibleColumn(objColumn);

                        objColumn.ColumnName = "FinIvaLin";
                        objColumn.ColumnCaption = "Línea";
                        objColumn.Width = 80;
                        objZalvovexUltraGridManagerPresupuestos.AddVisibleColumn(objColumn);

                        objColumn.ColumnName = "FinIvaBI";
                        objColumn.ColumnCaption = "Base Imponible";
                        objColumn.Width = 80;
                        objZalvovexUltraGridManagerPresupuestos.AddVisibleColumn(objColumn);

                        objColumn.ColumnName = "FinIvaTot";
                        objColumn.ColumnCaption = "Total IVA";
                        objColumn.Width = 80;
                        objZalvovexUltraGridManagerPresupuestos.AddVisibleColumn(objColumn);

                        objColumn.ColumnName = "ObrTPreCer";
                        objColumn.ColumnCaption = "A Cerificar";
                        objColumn.Width = 80;
                        objZalvovexUltraGridManagerPresupuestos.AddVisibleColumn(objColumn);

                        objColumn.ColumnName = "ObrTPreCos";
                        objColumn.ColumnCaption = "Control \n de Costos";
                        objColumn.Width = 80;
                        objZalvovexUltraGridManagerPresupuestos.AddVisibleColumn(objColumn);

                        // ObrMonPC holds a currency code chosen through the cell button.
                        // Grid_InitializeRowPresup and Grid_CellChange decide, row by row, whether
                        // it can be edited.
                        objColumn.ColumnName = "ObrMonPC";
                        objColumn.ColumnCaption = "Moneda \nCertif";
                        objColumn.Width = 80;
                        objColumn.EditButton = true;
                        objColumn.ColHAlignment = ColHAlignment.Left;
                        objColumn.RaiseManagedClickCellButton = true;
                        objZalvovexUltraGridManagerPresupuestos.AddVisibleColumn(objColumn);

                        objColumn.ColumnName = "DescripcionMon";
                        objColumn.ColumnCaption = "Descripción";
                        // DescripcionMon is marked external and read-only, and code writes its
                        // value. It comes from the currency read in Grid_InitializeRowPresup or
                        // from the search result in the button handler.
                        objColumn.ExternalColumn = true;
                        objColumn.EditButton = false;
                        objColumn.ReadOnly = true;
                        objColumn.Width = 80;
                        objColumn.RaiseManagedClickCellButton = false;
                        objZalvovexUltraGridManagerPresupuestos.AddVisibleColumn(objColumn);

                        objColumn.ColumnName = "TPreAISN";
                        objColumn.ColumnCaption = "Retención \n antes de IVA";
                        objColumn.Width = 100;
                        // ReadOnly and ExternalColumn are reset here so that TPreAISN and the
                        // decimal columns after it do not inherit the settings made for
                        // DescripcionMon.
                        objColumn.ReadOnly = false;
                        objColumn.ExternalColumn = false;
                        objZalvovexUltraGridManagerPresupuestos.AddVisibleColumn(objColumn);

                        objColumn.ColumnName = "ObrCerDec";
                        objColumn.ColumnCaption = "Decimales \n Certif";
                        objColumn.Width = 100;
                        objZalvovexUltraGridManagerPresupuestos.AddVisibleColumn(objColumn);

                        objColumn.ColumnName = "ObrCosDec";
                        objColumn.ColumnCaption = "Decimales \n Costo";
                        objColumn.Width = 100;
                        objZalvovexUltraGridManagerPresupuestos.AddVisibleColumn(objColumn);

                        objColumn.ColumnName = "ObrCanDec";
                        objColumn.ColumnCaption = "Decimales \nCantidad";
                        objColumn.Width = 100;
                        objZalvovexUltraGridManagerPresupuestos.AddVisibleColumn(objColumn);

                        objColumn.ColumnName = "ObrPCosDe";
                        objColumn.ColumnCaption = "Decimales \nPrecio Costo";
                        objColumn.Width = 100;
                        objZalvovexUltraGridManagerPresupuestos.AddVisibleColumn(objColumn);

                        objColumn.ColumnName = "ObrPVenDe";
                        objColumn.ColumnCaption = "Decimales \nPrecioVenta";
                        objColumn.Width = 100;
                        objZalvovexUltraGridManagerPresupuestos.AddVisibleColumn(objColumn);

                        objZalvovexUltraGridManagerPresupuestos.CoreAccess = getCore();

                        objZalvovexUltraGridManagerPresupuestos.Autosave = false;
                        objZalvovexUltraGridManagerPresupuestos.UseFixedAddRowFeature = false;

                        objZalvovexUltraGridManagerPresupuestos.SetSource(((VelvoRia.Core.PresupuestosObra.Obras.Obra)obra).Presupuestos);

                }

                /// <summary>
                /// Keeps the certify flag (ObrTPreCer) and the cost-control flag (ObrTPreCos) each
                /// on one budget type code. When either cell changes, every grid row is visited.
                /// Rows with another type code that have the flag set are cleared, and rows with
                /// the edited row's code get the flag set.
                /// </summary>
                private void Grid_CellChange(object sender, CellEventArgs e)
                {
                        string sTipoPre = string.Empty;
                        try
                        {
                                if (e.Cell.Column.Key.Equals("ObrTPreCer"))
                                {
                                        // The type code and the ObrTPreCos value used below come
                                        // from the edited row's object. That single ObrTPreCos
                                        // value decides ObrMonPC for every matching row.
                                        Presupuesto objPresup = ((Presupuesto)e.Cell.Row.ListObject);
                                        sTipoPre = objPresup.TPreCod;

                                        foreach (UltraGridRow objRow in objZalvovexWinGridPresupuestos.Rows)
                                        {
                                                // Example: row A has certify on and row B has it
                                                // off. Ticking certify on B clears A's flag,
                                                // disables A's ObrMonPC and blanks its currency and
                                                // description. It then sets B's flag and enables B's
                                                // ObrMonPC if B has no cost control.
                                                if (!objRow.Cells["TPreCod"].Value.Equals(sTipoPre) && objRow.Cells["ObrTPreCer"].Value.Equals(true))
                                                {
                                                        objRow.Cells["ObrTPreCer"].Value = false;
                                                        objRow.Cells["ObrMonPC"].Activation = Activation.Disabled;
                                                        objRow.Cells["ObrMonPC"].Value = string.Empty;
                                                        objRow.Cells["DescripcionMon"].Value = string.Empty;
                                                }
                                                else
                                                {
                                                        // Rows with another code whose flag is already off
                                                        // reach this else branch, fail this check and are
                                                        // left untouched.
                                                        if (objRow.Cells["TPreCod"].Value.Equals(sTipoPre))
                                                        {
                                                                objRow.Cells["ObrTPreCer"].Value = true;
                                                                if (!objPresup.ObrTPreCos)
                                                                        objRow.Cells["ObrMonPC"].Activation = Activation.AllowEdit;
                                                        }
                                                }
                                        }
                                }

                                // The cost flag follows the certify logic with the currency column
                                // reversed. Cost control disables ObrMonPC and clears the
                                // currency, while clearing the flag on another row re-enables that
                                // row's ObrMonPC if it still certifies.
                                if (e.Cell.Column.Key.Equals("ObrTPreCos"))
                                {
                                        Presupuesto objPresup = ((Presupuesto)e.Cell.Row.ListObject);
                                        sTipoPre = objPresup.TPreCod;

                                        foreach (UltraGridRow objRow in objZalvovexWinGridPresupuestos.Rows)
                                        {
                                                if (!objRow.Cells["TPreCod"].Value.Equals(sTipoPre) && objRow.Cells["ObrTPreCos"].Value.Equals(true))
                                                {
                                                        objRow.Cells["ObrTPreCos"].Value = false;
                                                        // This matches the rule in Grid_InitializeRowPresup
                                                        // that ObrMonPC is editable only when certify is on
                                                        // and cost control is off.
                                                        if (objRow.Cells["ObrTPreCer"].Value.Equals(true))
                                                                objRow.Cells["ObrMonPC"].Activation = Activation.AllowEdit;
                                                }
                                                else
                                                {
                                                        if (objRow.Cells["TPreCod"].Value.Equals(sTipoPre))
                                                        {
                                                                objRow.Cells["ObrTPreCos"].Value = true;
                                                                objRow.Cells["ObrMonPC"].Activation = Activation.Disabled;
                                                                objRow.Cells["ObrMonPC"].Value = string.Empty;
                                                                objRow.Cells["DescripcionMon"].Value = string.Empty;

                                                        }
                                                }
                                        }
                                }
                        }
                        catch (Exception ex)
                        {
                                // Any exception ends the pass over the rows, leaving the rows
                                // already visited changed. The exception is shown in a non-modal
                                // error form.
                                FormException objFrmEx = new FormException(ex);
                                objFrmEx.Show();
                        }
                }

                /// <summary>
                /// Opens the currency search from an ObrMonPC cell button, but only when the lock
                /// succeeded and the cell's activation is AllowEdit. Rows disabled by the certify
                /// and cost rules therefore ignore the button.
                /// </summary>
                private void objZalvovexUltraGridManagerPresupuestos_ManagedClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
                {
                        if (e.BaseEvent.Cell != null)
                                if ((e.LockingResult == LockingResult.Exito) || (e.LockingResult == LockingResult.ExitoRecurso))
                                {
                                        if (e.BaseEvent.Cell.Column.Key.Equals("ObrMonPC"))
                                                if (e.BaseEvent.Cell.Activation == Activation.AllowEdit)
                                                {
                                                        // The using block disposes the search form once the
                                                        // selection has been read, whatever the dialog
                                                        // returned.
                                                        using (MonedaSearchBoundForm FormSearch = new MonedaSearchBoundForm())
                                                        {
                                                                if (FormSearch.ShowDialog() == DialogResult.OK)
                                                                {
                                                                        Moneda firstObj = (Moneda)FormSearch.getSelectedObject();
                                                                        if (firstObj != null)
                                                                        {
                                                                                Presupuesto objPresup = ((Presupuesto)e.BaseEvent.Cell.Row.ListObject);
                                                                                // The code is written both to the Presupuesto object
                                                                                // and to the cell, while the description goes only
                                                                                // to the DescripcionMon cell.
                                                                                objPresup.ObrMonPC = firstObj.Codigo;
                                                                                e.BaseEvent.Cell.Row.Cells["ObrMonPC"].Value = firstObj.Codigo;
                                                                                e.BaseEvent.Cell.Row.Cells["DescripcionMon"].Value = firstObj.Descripcion;

                                                                        }
                                                                }
                                                        }
                                                }
                                }
                }

                /// <summary>
                /// Runs for each row the grid initializes and derives its display state from the
                /// bound Presupuesto: the currency description and whether ObrMonPC can be edited.
                /// </summary>
                private void Grid_InitializeRowPresup(object sender, InitializeRowEventArgs e)
                {
                        try
                        {
                                Presupuesto objPresup = ((Presupuesto)e.Row.ListObject);

                                // When no currency matches ObrMonPC, the description cell is left
                                // as it was.
                                Moneda objMoneda = getCore().readMoneda(objPresup.ObrMonPC);
                                if (objMoneda != null)
                                {
                                        e.Row.Cells["DescripcionMon"].Value = objMoneda.Descripcion;
                                }

                                // Only a certifying budget without cost control gets an editable
                                // currency. Certify on with cost on, or certify off, gives
                                // Disabled.
                                if ((objPresup.ObrTPreCer == true) && (objPresup.ObrTPreCos == false))
                                {
                                        e.Row.Cells["ObrMonPC"].Activation = Activation.AllowEdit;
                                }
                                else
                                {
                                        e.Row.Cells["ObrMonPC"].Activation = Activation.Disabled;
                                }

                        }
                        catch (Exception ex)
                        {
                                // Errors are shown non-modally, and the row keeps whatever was set
                                // before the failure.
                                FormException objFrmEx = new FormException(ex);
                                objFrmEx.Show();
                        }
                }
                #endregion Presupuestos

                #region Metodos Auxiliares			

                /// <summary>
                /// Clears the messages on the four error providers by setting an empty error on
                /// each control they are given. objLabel_Posicion is cleared on every provider.
                /// </summary>
                private void LimpiarErrorProviders()
                {
                        errorProviderNiveles.SetError(objLabel_Posicion, "");
                        errorProviderNiveles.SetError(objZalvovexTextEditor_TipoIva, "");
                        errorProviderNiveles.SetError(objZalvovexTextEditor_ProvinciaRetencion, "");
                        errorProviderNiveles.SetError(objZalvovexTextEditor_CodigoRetencion, "");

                        errorProviderDatosFin.SetError(objLabel_Posicion, "");
                        errorProviderDatosFin.SetError(objZalvovexTextEditor_FormaPago, "");

                        errorProviderPresupuestos.SetError(objLabel_Posicion, "");

                        errorProviderDocumentos.SetError(objLabel_Posicion, "");
                }

                /// <summary>
                /// Loads fixed code and description pairs into three combos. Each SelectedIndex is
                /// set to 0 right after that combo's first item is added, so the first item is the
                /// initial choice.
                /// </summary>
                private void CargarCombos()
                {
                        //Tipo de Iva Aplicado
                        objZalvovexComboEditorTipoIva.Items.Add("R", "Repercutido");
                        objZalvovexComboEditorTipoIva.SelectedIndex = 0;
                        objZalvovexComboEditorTipoIva.Items.Add("RV", "Devengado Repercutido");

                        //Tipo de Entrega habitual
                        objZalvovexComboEditorEntrega.Items.Add("O", "Obra");
                        objZalvovexComboEditorEntrega.SelectedIndex = 0;
                        objZalvovexComboEditorEntrega.Items.Add("D", "Delegación");
                        objZalvovexComboEditorEntrega.Items.Add("C", "Cliente");

                        //Control de Costos
                        objZalvovexComboEditorImputacion.Items.Add(" ", "Sin control");
                        // The Sin control entry uses a single space as its key, so that choice is
                        // stored as one space rather than an empty string.
                        objZalvovexComboEditorImputacion.SelectedIndex = 0;
                        objZalvovexComboEditorImputacion.Items.Add("O", "Obra");
                        objZalvovexComboEditorImputacion.Items.Add("Z", "Obra/Unitario");
                        objZalvovexComboEditorImputacion.Items.Add("C", "Capítulo");
                        objZalvovexComboEditorImputacion.Items.Add("Y", "Capítulo/Unitario");
                        objZalvovexComboEditorImputacion.Items.Add("D", "Descompuesto");
                        objZalvovexComboEditorImputacion.Items.Add("X", "Descompuesto/Unitario");
                        objZalvovexComboEditorImputacion.Items.Add("W", "Unitario");
                }

                /// <summary>
                /// Looks up the retention by the code typed in the editor and shows its
                /// description. The description is cleared when no retention has that code.
                /// </summary>
                private void ActualizarRetencion()
                {
                        VelvoRia.Core.Comunes.Retencion objRetencion = getCore().readRetencion(objZalvovexTextEditor_CodigoRetencion.Text);

                        if (objRetencion != null)
                                objZalvovexTextEditor_DescripcionRetencion.Text = objRetencion.Descripcion;
                        else
                                objZalvovexTextEditor_DescripcionRetencion.Text = string.Empty;
                }

                /// <summary>
                /// Checks the retention province against the retention code. A province is kept
                /// only when both fields are filled and a RetencionProvincia exists for that
                /// retention and province. Otherwise the province is reset to 0 and its description
                /// cleared.
                /// </summary>
                private void ActualizarProvinciaRetencion()
                {
                        if (!(objZalvovexTextEditor_CodigoRetencion.Text.Trim().Equals("")) && !(objZalvovexTextEditor_ProvinciaRetencion.Text.Trim().Equals("")))
                        {
                                VelvoRia.Core.Comunes.RetencionProvincia objRetProv = null;
                                VelvoRia.Core.Comunes.Retencion objRetencion = getCore().readRetencion(objZalvovexTextEditor_CodigoRetencion.Text);
                                // The province editor's Value is converted to a number for the
                                // lookup, while the blank check above works on its Text.
                                VelvoRia.Core.Comunes.Provincia objProvincia = getCore().readProvincia(Convert.ToInt64(objZalvovexTextEditor_ProvinciaRetencion.Value));

                                // The pair lookup runs only when both single lookups succeeded. A
                                // missing retention or province leaves objRetProv null and falls
                                // through to the reset branch.
                                if (objProvincia != null && objRetencion != null)
                                        objRetProv = getCore().readRetencionProvincia(objRetencion.CodRetencion, objProvincia.REGICOD);

                                if (objRetProv != null)
                                {
                                        // On success, the province field is rewritten from the
                                        // found province's REGICOD and its description from
                                        // REGIDEN.
                                        objZalvovexTextEditor_ProvinciaRetencion.Text = objProvincia.REGICOD.ToString();
                                        objZalvovexTextEditor_DescripcionProvincia.Text = objProvincia.REGIDEN;
                                }
                                else
                                {
                                        objZalvovexTextEditor_ProvinciaRetencion.Value = 0;
                                        objZalvovexTextEditor_DescripcionProvincia.Text = string.Empty;
                                }
                        }
                        else
                        {
                                objZalvovexTextEditor_ProvinciaRetencion.Value = 0;
                                objZalvovexTextEditor_DescripcionProvincia.Text = string.Empty;
                        }

                }

                /// <summary>
                /// Shows the description of the payment form whose code is typed, or clears it when
                /// the code matches none.
                /// </summary>
                private void ActualizarFormaDePago()
                {
                        VelvoRia.Core.Comunes.FormaDePago objFormaPago = getCore().readFormaDePago(objZalvovexTextEditor_FormaPago.Text);

                        if (objFormaPago != null)
                                objZalvovexTextEditorDescripcionPago.Text = objFormaPago.Descripcion;
                        else
                                objZalvovexTextEditorDescripcionPago.Text = string.Empty;
                }

                ///<summary>
                /// Metodo para actualizar el codigo postal, recibe como argumento el objeto,
                /// pero no es obligatorio pasarlo, en cuyo caso lee la id escrita en el form.
                ///</summary>
                private void ActualizarCodigoPostal(VelvoRia.Core.Comunes.CodigoPostal codPostal)
                {
                        // A passed-in postal code object is used directly. Only a null argument
                        // triggers a read by the id in the numeric editor.
                        if (codPostal == null)
                                codPostal = getCore().readCodigoPostal(Convert.ToInt64(objZalvovexNumericEditorCodPos.Value));

                        objZalvovexNumericEditorCodPos.Value = codPostal.Id;
                        objZalvovexTextEditorDesCodPos.Text = codPostal.CodPos;
                        objZalvovexTextEditorDesPob.Text = codPostal.Poblacion;
                        // Province and country names both come from the postal code's Provincia.
                        // The province gives REGIDEN, and its PAISCOD leads to the country's
                        // Nombre.
                        objZalvovexTextEditorProv.Text = getCore().readProvincia(codPostal.Provincia).REGIDEN;
                        objZalvovexTextEditorPais.Text = getCore().readPais(getCore().readProvincia(codPostal.Provincia).PAISCOD).Nombre;
                }

                #endregion

                #region AccionesOrathorBind

                //*********************************ACCIONES**********************************
                private void objZalvovexButtonBuscarEmp_Click(object sender, System.EventArgs e)
                {
                        // Each lookup button follows the same pattern: a modal search form inside
                        // a using block, with fields filled only on OK and a non-null selection. A
                        // cancel or an empty choice leaves the fields unchanged.
                        using (EmpresasSearchBoundForm FormSearch = new EmpresasSearchBoundForm())
                        {
                                if (FormSearch.ShowDialog() == DialogResult.OK)
                                {
                                        Empresa firstObj = (Empresa)FormSearch.getSelectedObject();
                                        if (firstObj != null)
                                        {
                                                objZalvovexTextEditorCodEmp.Text = firstObj.CodEmpresa;
                                                objZalvovexTextEditorDesEmp.Text = firstObj.Denominacion;
                                        }
                                }
                        }
                }

                /// <summary>
                /// Loads a different work by reading the full ObraBCtl from the core through the
                /// selected work's code. On success, the form data is shown and all four grids are
                /// rebuilt and started on the new work's collections.
                /// </summary>
                private void objZalvovexButtonBuscarObra_Click(object sender, System.EventArgs e)
                {
                        using (ObraSearchBoundForm FormSearch = new ObraSearchBoundForm())
                        {
                                if (FormSearch.ShowDialog() == DialogResult.OK)
                                {
                                        // An OK with no selection leaves the form as it is.
                                        Obra firstObj = (Obra)FormSearch.getSelectedObject();
                                        if (firstObj == null)
                                                return;
                                        // obra is overwritten before the null check. If the read
                                        // finds nothing, obra stays null, and the delete button
                                        // does nothing until another work is loaded.
                                        obra = (ObraBCtl)getCore().readObraBCtl(firstObj.Codigo);

                                        if (obra != null)
                                        {
                                                MostrarDatosObra();

                                                objZalvovexTextEditorDesObra.Enabled = false;

                                                // The grid setup has to follow the replacement of
                                                // obra, because each setup binds to obra's
                                                // collections through SetSource. Each manager is
                                                // started only after its columns and source are set.
                                                iniciarGridNiveles();
                                                iniciarGridDocumentos();
                                                iniciarGridArchivos();
                                                iniciarGridPresupuestos();


                                                objZalvovexUltraGridManagerPresupuestos.Start();
                                                objZalvovexUltraGridManagerNiveles.Start();
                                                objZalvovexUltraGridManagerDocumentos.Start();
                                                objZalvovexUltraGridManagerArchivos.Start();

                                        }
                                        else
                                        {
                                                // When the read finds nothing, the work description
                                                // editor is made editable instead.
                                                objZalvovexTextEditorDesObra.SoloLectura = false;
                                        }

                                }
                        }
                }

                private void objZalvovexButtonBuscarCodPos_Click(object sender, System.EventArgs e)
                {
                        using (CodigoPostalSearchBoundForm FormSearch = new CodigoPostalSearchBoundForm())
                        {
                                if (FormSearch.ShowDialog() == DialogResult.OK)
                                {
                                        // The selected object goes straight to
                                        // ActualizarCodigoPostal, so that method does not read the
                                        // postal code again.
                                        CodigoPostal firstObj = (CodigoPostal)FormSearch.getSelectedObject();
                                        if (firstObj != null)
                                        {
                                                ActualizarCodigoPostal(firstObj);
                                        }
                                }
                        }
                }

                private void objZalvovexButtonBuscarCliente_Click(object sender, System.EventArgs e)
                {
                        using (ClientesTercerosSearchBoundForm FormSearch = new ClientesTercerosSearchBoundForm())
                        {
                                if (FormSearch.ShowDialog() == DialogResult.OK)
                                {
                                        // The selection is used as a ClienteTercerosBCtl: its
                                        // Codigo fills the numeric client editor and its
                                        // NombreCompleto fills the name field.
                                        ClienteTercerosBCtl firstObj = (ClienteTercerosBCtl)FormSearch.getSelectedObject();
                                        if (firstObj != null)
                                        {
                                                objZalvovexNumericEditorCodCli.Value = ((ClienteTercerosBCtl)firstObj).Codigo;
                                                objZalvovexTextEditorNomCli.Text = ((ClienteTercerosBCtl)firstObj).NombreCompleto;
                                        }
                                }
                        }
                }

                private void objZalvovexButtonBuscarFPago_Click(object sender, System.EventArgs e)
                {
                        using (FormaDePagoSearchBoundForm FormSearch = new FormaDePagoSearchBoundForm())
                        {
                                if (FormSearch.ShowDialog() == DialogResult.OK)
                                {
                                        FormaDePago firstObj = (FormaDePago)FormSearch.getSelectedObject();
                                        if (firstObj != null)
                                        {
                                                objZalvovexTextEditorFPago.Text = firstObj.Codigo;
                                                objZalvovexTextEditorDesFPago.Text = firstObj.Descripcion;
                                        }
                                }
                        }
                }

                /// <summary>
                /// Uses the same payment-form search as the button above, but fills the retention
                /// payment-form fields.
                /// </summary>
                private void objZalvovexButtonBuscarFPagoRet_Click(object sender, System.EventArgs e)
                {
                        using (FormaDePagoSearchBoundForm FormSearch = new FormaDePagoSearchBoundForm())
                        {
                                if (FormSearch.ShowDialog() == DialogResult.OK)
                                {
                                        FormaDePago firstObj = (FormaDePago)FormSearch.getSelectedObject();
                                        if (firstObj != null)
                                        {
                                                objZalvovexTextEditorFPagoRet.Text = firstObj.Codigo;
                                                objZalvovexTextEditorDesFPagoRet.Text = firstObj.Descripcion;
                                        }
                                }
                        }
                }

                private void objZalvovexButtonBuscarDB_Click(object sender, System.EventArgs e)
                {
                        using (MaestroPreciosSearchForm FormSearch = new MaestroPreciosSearchForm())
                        {
                                if (FormSearch.ShowDialog() == DialogResult.OK)
                                {
                                        MaestroPrecios firstObj = (MaestroPrecios)FormSearch.getSelectedObject();
                                        if (firstObj != null)
                                        {
                                                // Only the chosen price master's IdBaseDatos is
                                                // shown; no description is looked up.
                                                objZalvovexTextEditorDescDB.Text = firstObj.IdBaseDatos;
                                        }
                                }
                        }
                }
                /// <summary>
                /// Deletes the current work through the core, then replaces it with a new empty
                /// ObraBCtl and clears the form. The form then carries on with a blank work instead
                /// of the deleted one.
                /// </summary>
                private void objZalvovexButtonEliminar_Click(object sender, System.EventArgs e)
                {
                        if (obra != null)
                        {
                                getCore().deleteObraBCtl(obra);
                                obra = new VelvoRia.Core.PresupuestosObra.Obras.ObraBCtl();
                                LimpiarFormulario();

                                // The grids are rebuilt on the new empty work before restarting.
                                iniciarGridNiveles();
                                iniciarGridDocumentos();
                                iniciarGridArchivos();
                                iniciarGridPresupuestos();
                                objZalvovexUltraGridManagerArchivos.Start();
                                objZalvovexUltraGridManagerDocumentos.Start();
                                objZalvovexUltraGridManagerNiveles.Start();
                                objZalvovexUltraGridManagerPresupuestos.Start();
                        }

                }
                #endregion AccionesOrathorBind
        }
}
