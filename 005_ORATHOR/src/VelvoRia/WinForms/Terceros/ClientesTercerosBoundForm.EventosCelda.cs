/*
 * Handles events on a customer form: loading and previewing the customer's default image,
 * disabling account generation after an edit of the start value, and resolving postal codes typed
 * into the delivery-address and direct-debit grids. The image button opens an upload dialog and
 * then CargarImagen rebuilds the preview from objCliente.ClienteArchivos. Both grid handlers look
 * the code up through getCore(), ask the user to choose when more than one entry matches the typed
 * text, and write the chosen Id back onto the row's bound object. Errors are caught and shown in a
 * FormException window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VelvoRia.Core.Terceros;
using Zalvovex.WinForms.Util;
using VelvoRia.Core.Comunes;
using VelvoRia.Core;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.IO;
using Zalvovex.Interfaces.Util;
using WelriTor;

namespace VelvoRia.WinForms.Terceros
{
    public partial class ClientesTercerosBoundForm : FormKey, IScreenId
    {
        /// <summary>
        /// Uploading is refused while objCliente.Codigo is 0, meaning the customer has not been
        /// confirmed yet. The upload dialog is modal, so CargarImagen runs only after it closes,
        /// and it runs whatever the dialog's result.
        /// </summary>
        private void objZalvovexButtonCargarImg_Click(object sender, EventArgs e)
        {
            try
            {
                if (objCliente.Codigo != 0)
                {
                    CargarDocumentoBoundForm objCargarBoundForm = new CargarDocumentoBoundForm(objCliente, "Imagen");
                    objCargarBoundForm.ShowDialog();
                    CargarImagen();
                }
                else
                {
                    ZalvovexMessageBox.Show("Antes debe confirmar el Cliente", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.ShowDialog();
            }
        }

        /// <summary>
        /// The preview is cleared first, so it stays empty when no file has Tipo "Imagen" and
        /// PorDefecto set. If several files match, each one is decoded in turn and the last one
        /// stays in the box.
        /// </summary>
        private void CargarImagen()
        {
            objZalvovexUltraPictureBoxImagenPreliminar.Image = null;
            foreach (ArchivoTercero proveedorArchivos in objCliente.ClienteArchivos)
            {
                if (proveedorArchivos.Tipo.Equals("Imagen"))
                {
                    if (proveedorArchivos.PorDefecto)
                    {
                        // A file that fails to decode shows its error, and the loop then goes on
                        // to the remaining files.
                        try
                        {
                            byte[] OleByteArray = proveedorArchivos.Archivo;
                            MemoryStream mStream = new MemoryStream(OleByteArray);
                            // The stream's position starts at zero, so Read copies the buffer onto
                            // itself and moves the position to the end; it is then rewound before
                            // Image.FromStream reads it.
                            mStream.Read(OleByteArray, 0, OleByteArray.Length);
                            mStream.Position = 0;
                            Image image = Image.FromStream(mStream);
                            // A copy of its own, as GDI+ needs the source stream open for the decoded image's lifetime.
                            objZalvovexUltraPictureBoxImagenPreliminar.Image = new Bitmap(image);
                            // Closing the stream here leaves the preview usable, because the
                            // Bitmap assigned above holds its own pixel data.
                            mStream.Close();
                        }
                        catch (Exception ex)
                        {
                            FormException formException = new FormException(ex);
                            formException.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// While activarEventoInicioCta is false, the next value change only sets the flag and
        /// returns, so that one change leaves the button as it is. Every later change disables
        /// objZalvovexButton_GenerarCuentas.
        /// </summary>
        private void objZalvovexTextEditor_Inicio_ValueChanged(object sender, EventArgs e)
        {
            if (!activarEventoInicioCta)
            {
                activarEventoInicioCta = true;
                return;
            }
            else
            {
                objZalvovexButton_GenerarCuentas.Enabled = false;
            }
        }

        /// <summary>
        /// Acts only when the active cell of the edited row is the CodigoPostal column, so edits to
        /// other columns pass through untouched.
        /// </summary>
        private void objZalvovexWinGridDireccionEntrega_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                ClienteDireccionEntrega clienteDireccionEntrega = (ClienteDireccionEntrega)e.Cell.Row.ListObject;

                if (objZalvovexWinGridDireccionEntrega.ActiveRow != null && objZalvovexWinGridDireccionEntrega.ActiveRow.Cells["CodigoPostal"] != null && objZalvovexWinGridDireccionEntrega.ActiveRow.Cells["CodigoPostal"].IsActiveCell)
                {
                    if (objZalvovexWinGridDireccionEntrega.ActiveCell.Text.Trim() != String.Empty)
                    {
                        // The lookup uses the value already bound to the row, while the match
                        // count below uses the cell's text.
                        CodigoPostal codPostal = getCore().readCodigoPostal(clienteDireccionEntrega.CodigoPostal);

                        if (codPostal != null)
                        {
                            // Example: if the typed text matches two entries, the count is 2 and
                            // the user picks one in the search dialog. Cancelling that dialog
                            // leaves CodPostal as it was.
                            if (getCore().getCodigoPostalCount(objZalvovexWinGridDireccionEntrega.ActiveCell.Text) > 1)
                            {
                                using (CodigoPostalSearchBoundForm codigoPostalSearchBoundForm = new CodigoPostalSearchBoundForm(clienteDireccionEntrega.CodigoPostal))
                                {
                                    if (codigoPostalSearchBoundForm.ShowDialog() == DialogResult.OK)
                                    {
                                        CodigoPostal selCodPostal = (CodigoPostal)codigoPostalSearchBoundForm.getSelectedObject();

                                        clienteDireccionEntrega.CodPostal = selCodPostal.Id;
                                        // The grid is refreshed only after a selection from the
                                        // dialog, so the row's displayed fields pick up the new
                                        // code.
                                        objZalvovexUltraGridManagerDireccionEntrega.Grid.Refresh();
                                    }
                                }
                            }
                            else
                            {
                                clienteDireccionEntrega.CodPostal = codPostal.Id;
                            }
                        }
                        else
                        {
                            // An unknown code marks the column with an error and clears the town,
                            // province, country and code Id. An empty cell clears the same fields
                            // without adding an error.
                            clienteDireccionEntrega.AddExternalError("CodigoPostal", "Código postal inválido");
                            clienteDireccionEntrega.DescPoblacion = string.Empty;
                            clienteDireccionEntrega.Provincia = string.Empty;
                            clienteDireccionEntrega.Pais = string.Empty;
                            clienteDireccionEntrega.CodPostal = 0;
                        }
                    }
                    else
                    {
                        clienteDireccionEntrega.DescPoblacion = string.Empty;
                        clienteDireccionEntrega.Provincia = string.Empty;
                        clienteDireccionEntrega.Pais = string.Empty;
                        clienteDireccionEntrega.CodPostal = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                // Errors here appear in a non-modal window, unlike the image handlers, which use
                // ShowDialog.
                formException.Show();
            }
        }

        /// <summary>
        /// Follows the same flow as the delivery-address handler, but for the CodPostal column of
        /// the direct-debit grid. The result goes into PagadorCP, while the lookup reads CodPostal.
        /// </summary>
        private void objZalvovexWinGridDomiciliacionBancaria_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                ClienteCuenta clienteCuenta = (ClienteCuenta)e.Cell.Row.ListObject;

                if (objZalvovexWinGridDomiciliacionBancaria.ActiveRow != null && objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["CodPostal"] != null && objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["CodPostal"].IsActiveCell)
                {
                    if (objZalvovexWinGridDomiciliacionBancaria.ActiveCell.Text.Trim() != String.Empty)
                    {
                        CodigoPostal codPostal = getCore().readCodigoPostal(clienteCuenta.CodPostal);

                        if (codPostal != null)
                        {
                            if (getCore().getCodigoPostalCount(objZalvovexWinGridDomiciliacionBancaria.ActiveCell.Text) > 1)
                            {
                                using (CodigoPostalSearchBoundForm codigoPostalSearchBoundForm = new CodigoPostalSearchBoundForm(clienteCuenta.CodPostal))
                                {
                                    if (codigoPostalSearchBoundForm.ShowDialog() == DialogResult.OK)
                                    {
                                        CodigoPostal selCodPostal = (CodigoPostal)codigoPostalSearchBoundForm.getSelectedObject();

                                        clienteCuenta.PagadorCP = selCodPostal.Id;
                                        objZalvovexUltraGridManagerDomiciliacion.Grid.Refresh();
                                    }
                                }
                            }
                            else
                            {
                                clienteCuenta.PagadorCP = codPostal.Id;
                            }
                        }
                        else
                        {
                            // Only PagadorCP is reset on an invalid code, since this row carries
                            // no town, province or country fields here.
                            clienteCuenta.AddExternalError("CodPostal", "Código postal inválido");
                            clienteCuenta.PagadorCP = 0;
                        }
                    }
                    else
                    {
                        clienteCuenta.PagadorCP = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.Show();
            }
        }

        /// <summary>
        /// Disposes the designer's components container while disposing is true, and then always
        /// calls the base Dispose, so resources held by the base form are released on both paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
