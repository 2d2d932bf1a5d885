/*
 * Lets the user edit the CURSOS table, which holds a course code and a description, in a grid run
 * by a ZalvovexGridSoloClass helper. The constructor builds the designer controls, then binds and
 * loads the grid, then translates the form. The Insertar button adds a blank row. Confirmar saves
 * only after every row passes the description check. Refrescar clears any error and reloads the
 * grid. Closing the form passes its name to ImputacionCostos.LiberarReferencia.
 */
using System;
using System.Windows.Forms;
using GeneralesInterfaz = Zalvovex.Interfaces.ZalvovexGridBaseClass;
using ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador
{
    public partial class FormCursosTrabajador : Form
    {
        /// <summary>
        /// Created in InitializeForm and used by every button handler and by the unsaved-changes
        /// check, so the constructor must have run InitializeForm before any of them fires.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;

        public FormCursosTrabajador()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it uses the grid, the buttons and the error
            // provider that the designer creates.
            InitializeForm();
            // Walks this form's controls once they all exist and translates them into the current
            // user's language.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0200100", VelvoRia.LogicaNegocio.DatosUser.Idioma);
        }

        #region Metodos

        /// <summary>
        /// Metodo en el que se inicializa el grid
        /// </summary>
        private void InitializeForm()
        {
            this.objZalvovexButtonConfirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            this.objZalvovexButtonRefrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            this.objZalvovexButtonLinea.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
            // Shows the validation icon at the grid's top-right corner, 2 pixels away from it.
            this.objErrorProviderCurso.SetIconAlignment(objZalvovexWinGridCursos, ErrorIconAlignment.TopRight);
            this.objErrorProviderCurso.SetIconPadding(objZalvovexWinGridCursos, 2);

            //realizamos la consulta 
            String objSqlSeccion = "SELECT CURCOD,CURDES FROM CURSOS";
            System.Data.DataSet objDataSetCursos = new System.Data.DataSet();
            // The helper works on the grid with this query, an empty DataSet and the main
            // connection. Events are wired next, then the two columns are added, and RefrescarGrid
            // loads the rows.
            objZalvovexGridSoloClass = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref objZalvovexWinGridCursos, objSqlSeccion, ref objDataSetCursos, false, Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] { "CURSOS" });
            objZalvovexGridSoloClass.inicializarEventos();
            objZalvovexGridSoloClass.InsertarColumnaGrid("CURCOD", "Código", 75, 50, 140, 5, true, true, false, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("CURDES", "Descripción", 150, 50, 190, 18, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.RefrescarGrid();
        }

        #endregion

        #region Metodos extra

        /// <summary>
        /// Metodo que comprueba el erroProvider, de los datos que se han de introducir correctamente
        /// </summary>
        /// <returns></returns>
        private bool ComprobacionesErrorProvider()
        {
            bool flBien = true;
            string stMensajeError = "";
            int Fila = 0;
            // The row counter starts at 1 for the messages. If rows 2 and 4 lack a description,
            // the error text has two lines, "Fila 2 ..." and "Fila 4 ...".
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow dr in objZalvovexWinGridCursos.Rows)
            {
                Fila++;
                // Only a DBNull description counts as missing, so an empty string passes the
                // check.
                if (dr.Cells["CURDES"].Value == DBNull.Value && dr.Cells["CURDES"].Value == DBNull.Value)
                    stMensajeError += "Fila " + Convert.ToString(Fila) + "  Columna \\Descripcion\\: Debe introducir un nombre" + "\n";
            }
            // Any message puts the error on the grid and returns false. Otherwise the error is
            // cleared, so an earlier message goes away once the rows are fixed.
            if (!stMensajeError.Equals(""))
            {
                objErrorProviderCurso.SetError(this.objZalvovexWinGridCursos, stMensajeError);
                flBien = false;
            }
            else
            {
                objErrorProviderCurso.SetError(this.objZalvovexWinGridCursos, "");
            }
            return flBien;
        }

        /// <summary>
        /// Metodo que comprueba si se ha de guardar los cambios
        /// antes de cerrar el formulario
        /// </summary>
        /// <param name="e"></param>
        private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            // If the helper reports unsaved data, a Yes/No/Cancel question is shown. The answer is
            // stored in the form's DialogResult and returned. None means there is nothing to save.
            if (!objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
            {
                this.DialogResult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("¿desea guardar los cambios?"), Zalvovex.WinForms.Util.Regionalizar.traducirTexto(this.Text.ToLower()), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
                return this.DialogResult;
            }
            return DialogResult.None;
        }

        #endregion

        #region Eventos

        private void objZalvovexButtonLinea_Click(object sender, EventArgs e)
        {
            objZalvovexGridSoloClass.CrearFilaVacia();
        }

        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            // Nothing is saved while any row lacks a description, and the error text stays on the
            // grid.
            if (ComprobacionesErrorProvider())
            {
                objZalvovexGridSoloClass.Confirmar();
            }
        }

        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            // Clears the previous validation message before reloading, so it does not point at
            // rows the reload may change.
            objErrorProviderCurso.SetError(this.objZalvovexWinGridCursos, "");
            objZalvovexGridSoloClass.RefrescarGrid();
        }

        private void FormCursosTrabajador_Load(object sender, EventArgs e)
        {
        }

        private void FormCursosTrabajador_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void FormCursosTrabajador_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Passes this form's Name, "FormCursosTrabajador" as set in the designer, when the
            // form closes.
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }
        #endregion

    }
}
