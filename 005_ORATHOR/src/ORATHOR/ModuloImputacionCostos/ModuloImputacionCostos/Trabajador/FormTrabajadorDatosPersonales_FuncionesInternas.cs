#region USING

using System;
using System.Windows.Forms;

using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.WinForms.Util;
using WelriTor;
using Zalvovex.Interfaces;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using ORATHOR.Comunicacion;
using VelvoRia.SQLOrathor;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;

using System.Drawing;

#endregion

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador
{
    /// <summary>
    /// FormTrabajadorDatosPersonales
    /// Descripción:    Clase de funciones complementarias del formulario FormTrabajadorDatosPersonales.
    /// </summary>

    public partial class FormTrabajadorDatosPersonales
    {
        /// <summary>
        /// inicializa objetos del form
        /// </summary>
        private void InicializarObjetosForm()
        {
            #region objZalvovexTabControlTrabajador
            // Tab indexes are fixed. Several methods select Tabs[0] expecting it to be Datos
            // Personales.
            objZalvovexTabControlTrabajador.Tabs[0].TabPage.Text = "Datos Personales";
            objZalvovexTabControlTrabajador.Tabs[1].TabPage.Text = "Imputación de Costos";
            objZalvovexTabControlTrabajador.Tabs[2].TabPage.Text = "Reconocimiento Médico";
            objZalvovexTabControlTrabajador.Tabs[3].TabPage.Text = "Cursillos";
            objZalvovexTabControlTrabajador.Tabs[4].TabPage.Text = "Documentos";
            objZalvovexTabControlTrabajador.Tabs[5].TabPage.Text = "Listados";
            #endregion

            LimpiarErrorProvidersFormulario();
            #region objZalvovexWinGridRecMedico

            objZalvovexWinGridRecMedico.objUltraGrid.DisplayLayout.Override.ActiveAppearancesEnabled = Infragistics.Win.DefaultableBoolean.True;
            objZalvovexWinGridRecMedico.objUltraGrid.DisplayLayout.UseFixedHeaders = true;
            // The Descripcion column has to exist already, so the medical grid must be built
            // before this runs. The same holds for the course grid below.
            objZalvovexWinGridRecMedico.objUltraGrid.DisplayLayout.Bands[0].FixedHeaders.Add(objZalvovexWinGridRecMedico.objUltraGrid.DisplayLayout.Bands[0].Columns["Descripcion"]);
            #endregion
            #region objZalvovexWinGridCursos
            objZalvovexWinGridCursos.objUltraGrid.DisplayLayout.Override.ActiveAppearancesEnabled = Infragistics.Win.DefaultableBoolean.True;
            objZalvovexWinGridCursos.objUltraGrid.DisplayLayout.UseFixedHeaders = true;
            objZalvovexWinGridCursos.objUltraGrid.DisplayLayout.Bands[0].FixedHeaders.Add(objZalvovexWinGridCursos.objUltraGrid.DisplayLayout.Bands[0].Columns["Descripcion"]);
            #endregion
        }
        /// <summary>
        /// Inicializa los datos externos  del formulario
        /// </summary>
        private void LimpiarCamposExternos()
        {
            objZalvovexTextEditorDescripcionCategoria.Text = string.Empty;
            objZalvovexTextEditorPostal.Text = string.Empty;
            objZalvovexTextEditorPoblacion.Text = string.Empty;
            objZalvovexTextEditorProvincia.Text = string.Empty;
            // Both combos go back to index 0, their empty entry (as NuevoRegistro leaves them).
            objZalvovexComboEditorFormacion.SelectedIndex = 0;
            objZalvovexComboEditorSituacionFam.SelectedIndex = 0;
            objZalvovexUltraPictureBoxImagenPreliminar.Image = null;
        }
        /// <summary>
        /// Releer los datos del formulario desde la BBDD para confirmar las modificaciones realizadas.
        /// </summary>
        private void Refrescar()
        {
            // Refresca datos del panel cabecera
            objClassCabecera.RefrescarPorClave();

            // Refresca datos del grid de observaciones
            objZalvovexGridSoloClassObservaciones.RefrescarGrid();

            // Refresca datos del grid de Telefonos
            objZalvovexGridSoloClassTelefonos.RefrescarGrid();

            // Refresca datos del grid de RecoMedico
            objZalvovexGridSoloClassRecMedico.RefrescarGrid();

            // Refresca datos del grid de Cursillos
            objZalvovexGridSoloClassCursillos.RefrescarGrid();


            // llena los campos, creados de camino, de las columnas extra
            RefrescarColumnasGrid();
            // refresca los campos externos
            ActualizarCamposExternos();

            // The grids are reloaded before RefrescarColumnasGrid, because it writes into the rows
            // that were loaded. Error markers are cleared last.
            LimpiarErrorProvidersFormulario();
        }
        /// <summary>
        /// Actualiza los datos externos  del formulario
        /// </summary>
        private void ActualizarCamposExternos()
        {
            // Town, postal text and province all come from the numeric postal editor. When it is
            // blank the three fields keep their current text.
            Zalvovex.BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            // refresca los textbox especiales
            if (!objZalvovexNumericEditorPostal.Text.Trim().Equals(""))
            {
                objZalvovexTextEditorPoblacion.Text = CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorPostal.Text), objBBDD);
            }
            if (!objZalvovexNumericEditorPostal.Text.Trim().Equals(""))
            {
                objZalvovexTextEditorPostal.Text = CPostale.CodigoPostal(Convert.ToInt64(objZalvovexNumericEditorPostal.Text), objBBDD);
            }
            if (!objZalvovexNumericEditorPostal.Text.Trim().Equals(""))
            {
                objZalvovexTextEditorProvincia.Text = CPostale.ProvinciaDesc(Convert.ToInt64(objZalvovexNumericEditorPostal.Text), objBBDD);
            }
        }
        /// <summary>
        /// confirma cambios CabeceraClass , grids y campos externos
        /// </summary>
        private void ConfirmaCambios()
        {
            // The header is confirmed before the grids that reference the worker code.
            objClassCabecera.Confirmar();

            // confirma cambios grid de telefonos 
            objZalvovexGridSoloClassTelefonos.Confirmar();
            // confirma cambios grid de observaciones 
            objZalvovexGridSoloClassObservaciones.Confirmar();

            // confirma cambios grid de RecoMedico
            objZalvovexGridSoloClassRecMedico.Confirmar();

            // confirma cambios grid de Cursillos
            objZalvovexGridSoloClassCursillos.Confirmar();

        }
        /// <summary>
        /// comprueba si hay errores en los grids de algún tab
        /// Si los hay los pone en los errorsProvider
        /// </summary>
        /// <returns>
        /// devuelve true , si no hay errores 
        /// </returns>
        private bool ComprobacionErrorProvidersTab()
        {
            // para la última comprobación
            int errores = 0;

            // valor a devolver
            bool bComprobacion = true;

            // All four tab checks always run, so every tab gets its own marker. errores counts the
            // tabs that passed.
            if (ComprobacionErrorProvidersDatos())
            {
                errores++;  // solo incrementa cuando no contiene errores, por que es la última comprobación!!!
                objErrorProviderDatosPersonales.SetError(objLabel_Posicion, "");
            }
            else
            {
                objErrorProviderDatosPersonales.SetError(objLabel_Posicion, "Datos Personales:   Existen Errores aqui verifique e ingrese datos correctos");
            }
            if (ComprobacionErrorProvidersImpCostos())
            {
                errores++;  // solo incrementa cuando no contiene errores, por que es la última comprobación!!!
                objErrorProviderImpuCosto.SetError(objLabel_Posicion, "");
            }
            else
            {
                objErrorProviderImpuCosto.SetError(objLabel_Posicion, "Imputación de costos:   Existen Errores aqui verifique e ingrese datos correctos");
            }
            if (ComprobacionErrorProvidersRecoMedico())
            {
                errores++;  // solo incrementa cuando no contiene errores, por que es la última comprobación!!!
                objErrorProviderRecoMedico.SetError(objLabel_Posicion, "");
            }
            else
            {
                objErrorProviderRecoMedico.SetError(objLabel_Posicion, "Reconocimiento Médico:   Existen Errores aqui verifique e ingrese datos correctos");

            }
         
            if (ComprobacionErrorProvidersCursillos())
            {
                errores++;  // solo incrementa cuando no contiene errores, por que es la última comprobación!!!
                objErrorProviderCursil.SetError(objLabel_Posicion, "");
            }
            else
            {
                objErrorProviderCursil.SetError(objLabel_Posicion, "Cursillos:   Existen Errores aqui verifique e ingrese datos correctos");
            }
            // The result is true only when all four tabs passed, that is errores == 4.
            if (errores < 4)
            {

                // la variable está a false, porque hay algún tab con errores
                bComprobacion = false;
            }

            return bComprobacion;
        }
        /// <summary>
        /// Comprueba errores de grid RecoMedico
        /// </summary>
        /// <returns></returns>
        private bool ComprobacionErrorProvidersRecoMedico()
        {
            // All row messages are gathered into one string and shown on the grid's error marker.
            bool bComprobacion = true;
            string strError = string.Empty;
            int iContFila = 0;
            #region GRID REco Medico
            // comprueba si hay errores en la primera columna del subform
            foreach (UltraGridRow fila in objZalvovexWinGridRecMedico.Rows)
            {
                // Rows are numbered from 1 in the messages, in display order.
                iContFila++;

                // comprobar el campo fecha
                if (fila.Cells["TraFecRec"].Value == DBNull.Value && fila.Cells["TraFecRec"].Value == DBNull.Value)
                {
                    strError += "Fila " + Convert.ToString(iContFila) + "  Columna " + "\"Fecha\"" + ": Debe introducir una fecha\n";
                }
                // comprobar el campo proveedor
                if (fila.Cells["TraPrrCod"].Value == DBNull.Value)
                {
                    if (fila.Cells["TraPrrCod"].Value == DBNull.Value)
                    {
                        strError += "Fila " + Convert.ToString(iContFila) + "  Columna " + "\"Proveedor\"" + ": Debe introducir un proveedor\n";
                    }
                }
                else
                if (!RePro.Existe(Convert.ToInt64(fila.Cells["TraPrrCod"].Value),
                                  BBDDOrathor.GetConexionPrincipal()))
                {
                    // A provider code that is not null is checked against the provider table, with
                    // one query per row.
                    strError += "Fila " + Convert.ToString(iContFila) + "  Columna " + "\"Proveedor\"" + ": " + fila.Cells["TraPrrCod"].Text + " Código Inválido\n";
                }

            }
            if (!strError.Equals(""))
            {
                objErrorProviderRecoMed.SetError(objZalvovexWinGridRecMedico, strError);
                bComprobacion = false;
            }
            else
            {
                objErrorProviderRecoMed.SetError(objZalvovexWinGridRecMedico, "");
            }
            #endregion

            return bComprobacion;
        }
        /// <summary>
        /// Comprueba errores de grid Cursilos
        /// </summary>
        /// <returns></returns>
        private bool ComprobacionErrorProvidersCursillos()
        {
            bool bComprobacion = true;
            string strError = string.Empty;
            int iContFila = 0;
            #region GRID Cursillos
            // comprueba si hay errores en la primera columna del subform
            foreach (UltraGridRow fila in objZalvovexWinGridCursos.Rows)
            {
                iContFila++;

                // comprobar el campo fecha
                if (fila.Cells["TraFecEn"].Value == DBNull.Value && fila.Cells["TraFecEn"].Value == DBNull.Value)
                {
                    strError += "Fila " + Convert.ToString(iContFila) + "  Columna " + "\"Fecha \"" + ": Debe introducir una fecha\n";
                }
                // comprobar el campo curso
                if (fila.Cells["TraCurCod"].Value == DBNull.Value)
                {
                    if (fila.Cells["TraCurCod"].Value == DBNull.Value)
                    {
                        strError += "Fila " + Convert.ToString(iContFila) + "  Columna " + "\"Curso\"" + ": Debe introducir un curso\n";
                    }
                }
                else
                    if (!Cursos.ExisteCurso(Convert.ToInt32(fila.Cells["TraCurCod"].Value),
                                                BBDDOrathor.GetConexionPrincipal()))
                    {
                        strError += "Fila " + Convert.ToString(iContFila) + "  Columna " + "\"Curso\"" + ": " + fila.Cells["TraCurCod"].Text + " Código Inválido\n";
                    }


                // The next course is optional. A null value or 0 is skipped, and any other code
                // must exist.
                if (fila.Cells["TraPCurCod"].Value != DBNull.Value)
                {
                    if (Convert.ToInt32(fila.Cells["TraPCurCod"].Value) != 0)
                    {
                        if (!Cursos.ExisteCurso(Convert.ToInt32(fila.Cells["TraPCurCod"].Value),
                                                    BBDDOrathor.GetConexionPrincipal()))
                        {
                            strError += "Fila " + Convert.ToString(iContFila) + "  Columna " + "\"Prox. Curso\"" + ": " + fila.Cells["TraPCurCod"].Text + " Código Inválido\n";
                        }
                    }
                }


            }
            if (!strError.Equals(""))
            {
                objErrorProviderCursillos.SetError(objZalvovexWinGridCursos, strError);
                bComprobacion = false;
            }
            else
            {
                objErrorProviderCursillos.SetError(objZalvovexWinGridCursos, "");
            }
            #endregion

            return bComprobacion;
        }
    }
}
