/*
 * Handles the general data tab. Editing the postal code fills the town, postal text and province
 * from the postal table, and validation marks postal codes that do not exist.
 * ComprobacionErrorProvidersDatos checks the required fields of the tab, sets or clears each one's
 * marker, and returns true only when no required check failed; it is one of the four checks
 * ComprobacionErrorProvidersTab counts. The price grid handlers refuse inserts, deletions and
 * edits while the header is in new-worker mode. After a confirm they recompute prices and
 * imputations for the current worker.
 */
#region USING

using System;
using System.Windows.Forms;

using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.WinForms.Util;
using WelriTor;
using Zalvovex.Interfaces;
using Infragistics.Win.UltraWinEditors;

using ORATHOR.Comunicacion;
using VelvoRia.SQLOrathor;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.Interfaces.Util;


#endregion

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador
{
    /// <summary>
    /// FormTrabajadorDatosPersonales
    /// Descripción:    Clase de funciones externas , eventos para tab solo de datos del formulario FormTrabajadorDatosPersonales.
    /// </summary>
    public partial  class FormTrabajadorDatosPersonales
    {

        /// <summary>
        /// Each of the three lookups runs only while the postal text is non-blank. The lookups read
        /// the numeric postal editor, not the text editor.
        /// </summary>
        private void objZalvovexTextEditorPostal_ValueChanged(object sender, EventArgs e)
        {
            Zalvovex.BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            // refresca los textbox especiales
            if (!objZalvovexTextEditorPostal.Text.Trim().Equals(""))
            {
                objZalvovexTextEditorPoblacion.Text = CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorPostal.Text), objBBDD);
            }
            if (!objZalvovexTextEditorPostal.Text.Trim().Equals(""))
            {
                // This line writes objZalvovexTextEditorPostal, the same control whose change runs
                // this handler.
                objZalvovexTextEditorPostal.Text = CPostale.CodigoPostal( Convert.ToInt64(objZalvovexNumericEditorPostal.Text), objBBDD );
            }
            if (!objZalvovexTextEditorPostal.Text.Trim().Equals(""))
            {
                objZalvovexTextEditorProvincia.Text = CPostale.ProvinciaDesc( Convert.ToInt64(objZalvovexNumericEditorPostal.Text), objBBDD );
            }
        }
        /// <summary>
        /// An empty postal text first sets the numeric editor to "0", so the conversion below gets
        /// a number.
        /// </summary>
        private void objZalvovexTextEditorPostal_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (objZalvovexTextEditorPostal.Text.Equals(""))
            {
                objZalvovexNumericEditorPostal.Text = "0";
            }
            // comprueba que la postal existe para resaltar
            Zalvovex.BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            // A non-empty postal text whose code is not in the postal table gets a marker on the
            // numeric editor, and focus moves there. Otherwise that marker is cleared.
            if (!objZalvovexTextEditorPostal.Text.Equals("") && !CPostale.Existe(Convert.ToInt32(objZalvovexNumericEditorPostal.Text), objBBDD))
            {
             
                objErrorProviderDatosPersonales.SetError(objZalvovexNumericEditorPostal, "La Población en códigos postales no existe. Cree el registro o deje en blanco");
                objZalvovexNumericEditorPostal.Focus();
            }
            else
            {
                objErrorProviderDatosPersonales.SetError(objZalvovexNumericEditorPostal, "");
            }
            
        }
        /// <summary>
        /// comprueba errores en tab datos generales
        /// Al finalizar retorna si está incompleto o no.
        /// </summary>
        /// <returns>
        /// Un true, si está completa. Un false, si contiene error 
        /// </returns>
        private bool ComprobacionErrorProvidersDatos()
        {
            // errores works as a flag: any failed check sets it to 1, but every check still runs,
            // so all markers are updated in one pass.
            int errores = 0;
            if (objZalvovexNumericEditorCodigo.Value.ToString().Equals(""))
            {
                objErrorProviderTrabajador.SetError(objZalvovexNumericEditorCodigo, "Debe introducir el código del Trabajador");
                errores = 1;
            }
            else
            {
                // comprueba que el trabajador no existe en la BBDD
                BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
                // A code with no worker row counts as an error with the new-worker message, so
                // this tab passes only for an existing worker.
                if (VelvoRia.SQLOrathor.Tablas.Trabajad.Existe(Convert.ToInt64(objZalvovexNumericEditorCodigo.Value), BBDDOrathor.GetConexionPrincipal()))
                {

                    objErrorProviderTrabajador.SetError(objZalvovexNumericEditorCodigo, "");
                }
                else
                {
                    objErrorProviderTrabajador.SetError(objZalvovexNumericEditorCodigo, "Es un nuevo trabajador");
                    errores = 1;

                }
            }
            // The category must be non-empty and must have a name in the category table.
            if (objZalvovexTextEditorCategoria.Text.Equals(""))
            {
                objErrorProviderCategoria.SetError(objZalvovexTextEditorCategoria, "Debe introducir una categoría");
                errores = 1;
            }
            else
            {
                // comprueba que la categoria existe en la BBDD
                if (NET07TRABAJADORCATEGORIA.NombreCategoria(objZalvovexTextEditorCategoria.Text, BBDDOrathor.GetConexionPrincipal()) == null)
                {

                    objErrorProviderCategoria.SetError(objZalvovexTextEditorCategoria, "La categoria" + objZalvovexTextEditorCategoria.Text + " no es correcta");
                    errores = 1;
                }
                else
                {
                    objErrorProviderCategoria.SetError(objZalvovexTextEditorCategoria, "");
                }
            }

            // comprueba errores en el nombre. Pero no comprueba los datos del codigo postal
            if (objZalvovexTextEditorNombre.Text.Equals(""))
            {
                objErrorProviderNombre.SetError(objZalvovexTextEditorNombre, "Debe introducir un nombre para el Trabajador");
                errores = 1;
            }
            else
            {
                objErrorProviderNombre.SetError(objZalvovexTextEditorNombre, "");
            }
            if (objZalvovexTextEditorApellido1.Text.Equals(""))
            {
                objErrorProviderApellido1.SetError(objZalvovexTextEditorApellido1, "Debe introducir el primer apellido del  Trabajador");
                errores = 1;
            }
            else
            {
                objErrorProviderApellido1.SetError(objZalvovexTextEditorApellido1, "");
            }
            if (objZalvovexTextEditorApellido2.Text.Equals(""))
            {
                objErrorProviderApellido2.SetError(objZalvovexTextEditorApellido2, "Debe introducir el segundo apellido del  Trabajador");
                errores = 1;
            }
            else
            {
                objErrorProviderApellido2.SetError(objZalvovexTextEditorApellido2, "");
            }

            // The postal check is only a note: a blank postal code, town or province shows a
            // marker but does not set errores.
            if (objZalvovexTextEditorPostal.Text.Equals("") || objZalvovexTextEditorPoblacion.Text.Equals("") || objZalvovexTextEditorProvincia.Text.Equals(""))
            {
                objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, "Nota: Debe verificar que el código postal existe");
            }
            else
            {
                objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, "");
            }

            // comprueba familiar
            if (objZalvovexComboEditorSituacionFam.SelectedIndex == 0)
            {
                objErrorProviderSituacionFam.SetError(objZalvovexComboEditorSituacionFam, "Debe seleccionar una situación familiar");
                errores = 1;
            }
            else
            {
                objErrorProviderSituacionFam.SetError(objZalvovexComboEditorSituacionFam, "");
            }
            // comprueba fromacion
            if (objZalvovexComboEditorFormacion.SelectedIndex == 0)
            {
                objErrorProviderFormacion.SetError(objZalvovexComboEditorFormacion, "Debe seleccionar un tipo de formación");
                errores = 1;
            }
            else
            {
                objErrorProviderFormacion.SetError(objZalvovexComboEditorFormacion, "");
            }

            
            // el grid no contiene errores
            if (errores == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Price rows can only be added for an existing worker, so inserts are cancelled in
        /// new-worker mode.
        /// </summary>
        private void objZalvovexWinGridPrecioHora_AntesFilaInsertada(object sender, CancelEventArgs e)
        {
            if (objClassCabecera.EsAlta())
            {
                Cancel(e, "Debe dejar en modo consultar el trabajador para añadir registros.");
            }
        }

        /// <summary>
        /// After the price grid confirms, prices and imputations are recomputed for the header's
        /// TraOrden of an existing worker. In new-worker mode only an error message is shown. This
        /// handler uses GetConexion rather than GetConexionPrincipal.
        /// </summary>
        private void objZalvovexWinGridPrecioHora_DespuesConfirmado(object sender, EventArgs e)
        {
            BBDD objBBDD = BBDDOrathor.GetConexion();

            if (objClassCabecera.EsAlta())
            {
                ZalvovexMessageBox.Show("Debe dar de alta el trabajador antes de confirmar cambios", "ERROR", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Error);
            }
            else
            {
                long ies = Convert.ToInt64(objClassCabecera.GetUltraGridRowActual().Cells["TraOrden"].Value);

                RefrescarPreciosYImputaciones repeco = new RefrescarPreciosYImputaciones(BBDDOrathor.GetConexion());

                repeco.Actualizar(ies);
                objClassCabecera.GetUltraGridRowActual();
            }

        }

        /// <summary>
        /// Deleting a price row is cancelled in new-worker mode.
        /// </summary>
        private void objZalvovexWinGridPrecioHora_AntesFilaBorrada(object sender, CancelEventArgs e)
        {
            if (objClassCabecera.EsAlta())
            {
                Cancel(e, "No es posible modificar el precio estando dado de alta un trabajador.");
            }
        }

        /// <summary>
        /// Entering edit mode on the price grid is cancelled in new-worker mode, with the same
        /// message used for deletion.
        /// </summary>
        private void objZalvovexWinGridPrecioHora_AntesModoEdicion(object sender, CancelableEventArgs e)
        {
            if (objClassCabecera.EsAlta())
            {
                Cancel(e, "No es posible modificar el precio estando dado de alta un trabajador.");
            }
        }
    }
}
