/*
 * Deletes the current delivery note shown on this form and resets the screen for a new one. The
 * delete button removes the note inside one transaction, from one of two table groups chosen by
 * the sales-customer check box. After the commit, the form either clears itself or reloads the
 * last record.
 */
#region Using

using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;

using ORATHOR.Comunicacion;

using Zalvovex.BasesDatos;
using WelriTor;
using GarlaVan;
using AlnoTra;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.WinForms.Util;

using WelriTor;


using ComboItem = Infragistics.Win.ValueListItem;

#endregion

namespace ORATHOR.ModuloGestionComercial
{
	public partial class FormEmisionAlbaranes : Form, IScreenId
	{
        /// <summary>
        /// The screen is cleared first so that LimpiarPantalla cannot wipe the new number written
        /// afterwards.
        /// </summary>
        private void NuevoRegistro(long iNuevoNumeroAlbaran)
		{
			LimpiarPantalla();

			objZalvovexTextEditorNumeroAlbaran.Text = Convert.ToString(iNuevoNumeroAlbaran);
		}

        #region Consultar

        private void objZalvovexButtonEliminar_Click(object sender, EventArgs e)
        {
            // Nothing happens when the register editor reads "0" or the number check fails.
            if (!objZalvovexTextEditorNumeroRegistro.Text.Equals("0") &&
                    ComprobarErrorProviderNumeroAlbaran())
            {
                BBDD conexion = BBDDOrathor.GetConexionPrincipal();

                try
                {
                    conexion.beginTransaction();

                    // Non-numeric text throws FormatException after the transaction has begun, so
                    // the general catch rolls it back.
                    long lSerieAlbaran = Convert.ToInt64(objZalvovexTextEditorNumeroAlbaran.Text.Trim());

                    if (objZalvovexCheckEditorVentaCliente.Checked == true)
                    {
                        // These three deletes share the connection's transaction, so they commit
                        // or roll back together.
                        Net11MatriculaAlbaranes.Delete(lSerieAlbaran, conexion);
                        GALBVent.Delete(lSerieAlbaran, conexion);
                        GAVCab.Delete(lSerieAlbaran, conexion);
                    }
                    else
                    {
                        // Same transaction rule as the sales branch, on the exchange tables.
                        Net11MatriculaIntercambios.Delete(lSerieAlbaran, conexion);
                        IntArt1.Delete(lSerieAlbaran, conexion);
                        IntArt.Delete(lSerieAlbaran, conexion);
                    }

                    conexion.commitTransaction();

                    // When both editor and label read "1", the screen is cleared and both set to
                    // "0". Otherwise the last record is loaded.
                    if (objZalvovexTextEditorNumeroRegistro.Text.Equals("1") &&
                            objZalvovexLabelNumeroRegistro.Text.Equals("1"))
                    {
                        LimpiarPantalla();
                        objZalvovexTextEditorNumeroAlbaran.Text = "0";
                        objZalvovexLabelNumeroRegistro.Text = "0";
                    }
                    else
                    {
                        CargarUltimoRegistro();
                    }
                }
                catch (BrariTorException ex)
                {
                    // Rollback undoes any delete that ran before the failure. The error is then
                    // shown modally.
                    conexion.rollbackTransaction();
                    FormException objFormError = new FormException(ex);
                    objFormError.ShowDialog();
                }
                catch (Exception ex)
                {
                    conexion.rollbackTransaction();
                    FormException objFormError = new FormException(ex);
                    objFormError.ShowDialog();
                }
            }
        }

        #endregion
    }
}
