/*
 * Scales and their subdirectories are edited as master and detail, each with a read-only grid and
 * a set of editors. Activating a scale row reads it into the editors, clears the subdirectory
 * editors and lists its subdirectories. Activating a subdirectory row reads that one. The fields
 * bascula and basculaSub decide whether a save inserts or updates and what a delete removes. After
 * a save the grid is reloaded and the saved row reactivated through Seleccionar. Business refusals
 * go through MostrarErrores and any other failure goes to the exception dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VelvoRia.Core;
using VelvoRia.Core.Gestion;
using VelvoRia.Utils.Enums;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;

namespace VelvoRia.WinForms.ModuloGestion.Plantas
{
    /// <summary>
    /// Configuración de básculas (option 1000011 of the plants menu): the scales (Net10Basculas) and the subdirectories
    /// each one reads (Net10BasculasSD), listed, added, modified and deleted through BasculaController.
    /// </summary>
    public class BasculasConfigForm : FormKey, IScreenId
    {
        /// <summary>
        /// The lock, update, commit and rollback in GuardarBascula all go through this same
        /// instance.
        /// </summary>
        private ICore coreFactory = CoreFactory.createCore();

        // The scale and subdirectory shown in the editors; null while a new one is being typed.
        private Bascula bascula;
        /// <summary>
        /// It is cleared by NuevoSubdirectorio whenever a scale is loaded or a new scale is
        /// started.
        /// </summary>
        private BasculaSub basculaSub;

        #region Constructor

        public BasculasConfigForm()
        {
            InitializeComponent();
            setScreenId();
            // Only the scales are listed here; the subdirectory grid is first filled when a scale
            // row is activated or Nueva is pressed.
            CargarBasculas();
        }

        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("10", "1000011");
            this.Text = this.Text + screenId;
        }

        #endregion

        #region Básculas

        /// <summary>
        /// An empty filter is passed; the columns are untyped strings, and the activation handler
        /// reads the scale back by its Codigo cell.
        /// </summary>
        private void CargarBasculas()
        {
            DataTable dtBasculas = new DataTable("Basculas");
            foreach (string sColumna in new[] { "Codigo", "Nombre", "Tipo", "Empresa", "Ruta" })
                dtBasculas.Columns.Add(sColumna);
            foreach (Bascula objBascula in coreFactory.readBasculas("", -1))
                dtBasculas.Rows.Add(objBascula.Codigo, objBascula.Nombre, objBascula.Tipo, objBascula.Empresa, objBascula.Ruta);
            objZalvovexWinGridBasculas.DataSource = dtBasculas;
        }

        /// <summary>
        /// The scale is read again by the code in the row, so the editors show stored values rather
        /// than grid text.
        /// </summary>
        private void objZalvovexWinGridBasculas_AfterRowActivate(object sender, EventArgs e)
        {
            if (objZalvovexWinGridBasculas.ActiveRow == null) return;
            bascula = coreFactory.readBascula(Convert.ToString(objZalvovexWinGridBasculas.ActiveRow.Cells["Codigo"].Value));
            // If the scale is no longer found, bascula is now null while the editors keep their
            // previous text, so a following save takes the insert path.
            if (bascula == null) return;
            objZalvovexTextEditorCodigo.Text = bascula.Codigo.Trim();
            objZalvovexTextEditorNombre.Text = bascula.Nombre == null ? "" : bascula.Nombre.Trim();
            objZalvovexTextEditorTipo.Text = bascula.Tipo == null ? "" : bascula.Tipo.Trim();
            objZalvovexTextEditorEmpresa.Text = bascula.Empresa == null ? "" : bascula.Empresa.Trim();
            objZalvovexTextEditorRuta.Text = bascula.Ruta;
            // The code is the key: an existing scale keeps it.
            objZalvovexTextEditorCodigo.Enabled = false;
            // The subdirectory editors are cleared before the new scale's list is loaded, so a
            // subdirectory of the previous scale cannot be saved or deleted under this one.
            NuevoSubdirectorio();
            CargarSubdirectorios();
        }

        /// <summary>
        /// With bascula null, CargarSubdirectorios binds a table with columns but no rows, so the
        /// subdirectory grid empties.
        /// </summary>
        private void NuevaBascula()
        {
            bascula = null;
            foreach (Control objEditor in new Control[] { objZalvovexTextEditorCodigo, objZalvovexTextEditorNombre, objZalvovexTextEditorTipo, objZalvovexTextEditorEmpresa, objZalvovexTextEditorRuta })
                objEditor.Text = "";
            objZalvovexTextEditorCodigo.Enabled = true;
            NuevoSubdirectorio();
            CargarSubdirectorios();
        }

        /// <summary>
        /// Writes a new scale, or updates the one shown after locking it. What the controller refuses is shown with
        /// the object's errors and nothing is stored.
        /// </summary>
        private void GuardarBascula()
        {
            // For an existing scale the loaded object is reused, so fields this form does not edit
            // are kept on update; a new one comes from createBascula.
            Bascula objBascula = bascula ?? coreFactory.createBascula();
            objBascula.Codigo = objZalvovexTextEditorCodigo.Text.Trim();
            objBascula.Nombre = objZalvovexTextEditorNombre.Text.Trim();
            objBascula.Tipo = objZalvovexTextEditorTipo.Text.Trim();
            objBascula.Empresa = objZalvovexTextEditorEmpresa.Text.Trim();
            objBascula.Ruta = objZalvovexTextEditorRuta.Text.Trim();
            try
            {
                // The insert path checks the code first and writes without locking.
                if (bascula == null)
                {
                    if (coreFactory.existsBascula(objBascula.Codigo))
                    {
                        ZalvovexMessageBox.Show("Ya existe una báscula con el código " + objBascula.Codigo, "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Info);
                        return;
                    }
                    coreFactory.writeBascula(objBascula);
                }
                else
                {
                    // The update needs the lock: Locked gives the "blocked by another user"
                    // message, and any other result other than Successful gives "no longer
                    // exists".
                    LockingResult resultado = coreFactory.lockBascula(objBascula, true);
                    if (resultado != LockingResult.Successful)
                    {
                        ZalvovexMessageBox.Show(resultado == LockingResult.Locked ? "La báscula está bloqueada por otro usuario" : "La báscula ya no existe", "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Info);
                        return;
                    }
                    // The update is committed only if it succeeds; on failure it is rolled back
                    // and the exception is rethrown to the outer handlers below.
                    try
                    {
                        coreFactory.updateBascula(objBascula);
                        coreFactory.commitTransaction();
                    }
                    catch (Exception)
                    {
                        coreFactory.rollbackTransaction();
                        throw;
                    }
                }
                // The reload replaces the grid rows, and Seleccionar then activates the saved code
                // so the handler reads it back into the editors.
                CargarBasculas();
                Seleccionar(objZalvovexWinGridBasculas, "Codigo", objBascula.Codigo);
            }
            catch (OrathorException ex)
            {
                MostrarErrores(objBascula, ex);
            }
            catch (Exception ex)
            {
                using (FormException formException = new FormException(ex))
                {
                    formException.ShowDialog();
                }
            }
        }

        private void BorrarBascula()
        {
            // Nothing is deleted unless a scale is loaded and the user answers Yes.
            if (bascula == null) return;
            if (ZalvovexMessageBox.Show("¿Desea eliminar el item seleccionado?", "Confirmación", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                // Subdirectories are deleted one call at a time before the scale. If a failure
                // comes part-way, the ones already deleted stay gone and the scale stays; the
                // catch only shows the error.
                foreach (BasculaSub objSub in coreFactory.readBasculaSubDirectorios(bascula))
                    coreFactory.deleteBasculaSub(objSub);
                coreFactory.deleteBascula(bascula);
                // NuevaBascula clears the editors and empties the subdirectory grid, then the
                // scale list is reloaded without the deleted code.
                NuevaBascula();
                CargarBasculas();
            }
            catch (Exception ex)
            {
                using (FormException formException = new FormException(ex))
                {
                    formException.ShowDialog();
                }
            }
        }

        #endregion

        #region Subdirectorios

        /// <summary>
        /// The FacturaEnB flag is listed as "S" or "N"; with no scale loaded, only the columns are
        /// bound.
        /// </summary>
        private void CargarSubdirectorios()
        {
            DataTable dtSubdirectorios = new DataTable("Subdirectorios");
            foreach (string sColumna in new[] { "CodSubdirectorio", "DesSubdirectorio", "TipoArchivo", "CodCentroCostos", "CodCliente", "FacturaEnB", "CodigoOrigen", "SDCodigoOrigen", "Empresas" })
                dtSubdirectorios.Columns.Add(sColumna);
            if (bascula != null)
            {
                foreach (BasculaSub objSub in coreFactory.readBasculaSubDirectorios(bascula))
                    dtSubdirectorios.Rows.Add(objSub.CodSubdirectorio, objSub.DesSubdirectorio, objSub.TipoArchivo, objSub.CodCentroCostos, objSub.CodCliente, objSub.FacturaEnB ? "S" : "N", objSub.CodigoOrigen, objSub.SDCodigoOrigen, objSub.Empresas);
            }
            objZalvovexWinGridSubdirectorios.DataSource = dtSubdirectorios;
        }

        /// <summary>
        /// Both a loaded scale and an active row are needed; the subdirectory is read by the
        /// scale's code plus the row's code.
        /// </summary>
        private void objZalvovexWinGridSubdirectorios_AfterRowActivate(object sender, EventArgs e)
        {
            if (bascula == null || objZalvovexWinGridSubdirectorios.ActiveRow == null) return;
            basculaSub = coreFactory.readBasculaSub(bascula.Codigo, Convert.ToString(objZalvovexWinGridSubdirectorios.ActiveRow.Cells["CodSubdirectorio"].Value));
            if (basculaSub == null) return;
            // Recortar turns null fields into empty text, so the editors never receive null.
            objZalvovexTextEditorSubdirectorio.Text = Recortar(basculaSub.CodSubdirectorio);
            objZalvovexTextEditorDescripcion.Text = Recortar(basculaSub.DesSubdirectorio);
            objZalvovexTextEditorTipoArchivo.Text = Recortar(basculaSub.TipoArchivo);
            objZalvovexTextEditorCentroCostos.Text = Recortar(basculaSub.CodCentroCostos);
            objZalvovexTextEditorClientes.Text = Recortar(basculaSub.CodCliente);
            objZalvovexCheckEditorFacturaEnB.Checked = basculaSub.FacturaEnB;
            objZalvovexTextEditorBasculaOrigen.Text = Recortar(basculaSub.CodigoOrigen);
            objZalvovexTextEditorSubdirectorioOrigen.Text = Recortar(basculaSub.SDCodigoOrigen);
            objZalvovexTextEditorEmpresas.Text = Recortar(basculaSub.Empresas);
            // The subdirectory code is the key within the scale, so it is locked once an existing
            // one is shown.
            objZalvovexTextEditorSubdirectorio.Enabled = false;
        }

        /// <summary>
        /// This clears only the subdirectory editors and basculaSub; the grid keeps its rows.
        /// </summary>
        private void NuevoSubdirectorio()
        {
            basculaSub = null;
            foreach (Control objEditor in new Control[] { objZalvovexTextEditorSubdirectorio, objZalvovexTextEditorDescripcion, objZalvovexTextEditorTipoArchivo, objZalvovexTextEditorCentroCostos, objZalvovexTextEditorClientes, objZalvovexTextEditorBasculaOrigen, objZalvovexTextEditorSubdirectorioOrigen, objZalvovexTextEditorEmpresas })
                objEditor.Text = "";
            objZalvovexCheckEditorFacturaEnB.Checked = false;
            objZalvovexTextEditorSubdirectorio.Enabled = true;
        }

        /// <summary>
        /// A subdirectory is always saved under the loaded scale, so without one nothing is built.
        /// </summary>
        private void GuardarSubdirectorio()
        {
            if (bascula == null)
            {
                ZalvovexMessageBox.Show("Seleccione una báscula", "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Info);
                return;
            }
            // An existing subdirectory object is reused for update; the scale code always comes
            // from the loaded scale, not from an editor.
            BasculaSub objSub = basculaSub ?? coreFactory.createBasculaSub();
            objSub.CodBascula = bascula.Codigo;
            objSub.CodSubdirectorio = objZalvovexTextEditorSubdirectorio.Text.Trim();
            objSub.DesSubdirectorio = objZalvovexTextEditorDescripcion.Text.Trim();
            objSub.TipoArchivo = objZalvovexTextEditorTipoArchivo.Text.Trim();
            objSub.CodCentroCostos = objZalvovexTextEditorCentroCostos.Text.Trim();
            objSub.CodCliente = objZalvovexTextEditorClientes.Text.Trim();
            objSub.FacturaEnB = objZalvovexCheckEditorFacturaEnB.Checked;
            objSub.CodigoOrigen = objZalvovexTextEditorBasculaOrigen.Text.Trim();
            objSub.SDCodigoOrigen = objZalvovexTextEditorSubdirectorioOrigen.Text.Trim();
            objSub.Empresas = objZalvovexTextEditorEmpresas.Text.Trim();
            try
            {
                // A new subdirectory must not repeat its code within the scale; an existing one is
                // updated without the lock used for scales.
                if (basculaSub == null)
                {
                    if (coreFactory.existsBasculaSub(objSub.CodBascula, objSub.CodSubdirectorio))
                    {
                        ZalvovexMessageBox.Show("Ya existe el subdirectorio " + objSub.CodSubdirectorio + " en esta báscula", "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Info);
                        return;
                    }
                    coreFactory.writeBasculaSub(objSub);
                }
                else
                {
                    coreFactory.updateBasculaSub(objSub);
                }
                // The list is reloaded and the saved code reactivated, which reads it back into
                // the editors.
                CargarSubdirectorios();
                Seleccionar(objZalvovexWinGridSubdirectorios, "CodSubdirectorio", objSub.CodSubdirectorio);
            }
            catch (OrathorException ex)
            {
                MostrarErrores(objSub, ex);
            }
            catch (Exception ex)
            {
                using (FormException formException = new FormException(ex))
                {
                    formException.ShowDialog();
                }
            }
        }

        private void BorrarSubdirectorio()
        {
            // Only a subdirectory loaded from the grid can be deleted, and only after a Yes.
            if (basculaSub == null) return;
            if (ZalvovexMessageBox.Show("¿Desea eliminar el item seleccionado?", "Confirmación", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                // After the delete, the editors are cleared and the list is reloaded without it.
                coreFactory.deleteBasculaSub(basculaSub);
                NuevoSubdirectorio();
                CargarSubdirectorios();
            }
            catch (Exception ex)
            {
                using (FormException formException = new FormException(ex))
                {
                    formException.ShowDialog();
                }
            }
        }

        #endregion

        #region Auxiliares

        /// <summary>
        /// A null value gives "", and any other value is returned trimmed.
        /// </summary>
        private static string Recortar(string sValor)
        {
            return sValor == null ? "" : sValor.Trim();
        }

        // The row just saved becomes the active one, as a click on it would.
        private static void Seleccionar(WelriTor.ZalvovexWinGrid grid, string sColumna, string sCodigo)
        {
            // Cells are compared after trimming against the trimmed code that was saved; the first
            // match is activated, and with no match the grid keeps its current state.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow fila in grid.Rows)
            {
                if (Convert.ToString(fila.Cells[sColumna].Value).Trim() == sCodigo)
                {
                    fila.Activate();
                    return;
                }
            }
        }

        // The controller refuses an invalid object with an exception without message; the reasons are on the object.
        private static void MostrarErrores(BusinessObject objeto, OrathorException ex)
        {
            // Errors set on the object are shown as a list; if there are none, the exception
            // itself goes to the dialog.
            string sErrores = objeto.GetError();
            if (sErrores.Length > 0)
            {
                ZalvovexMessageBox.Show(sErrores, "Datos no válidos", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Error);
            }
            else
            {
                using (FormException formException = new FormException(ex))
                {
                    formException.ShowDialog();
                }
            }
        }

        /// <summary>
        /// F2 saves only the scale editors, never the subdirectory.
        /// </summary>
        protected override bool F2()
        {
            GuardarBascula();
            return true;
        }

        /// <summary>
        /// Escape closes the form, discarding unsaved editor text.
        /// </summary>
        protected override bool Escape()
        {
            this.Close();
            return true;
        }

        #endregion

        #region Designer

        private WelriTor.ZalvovexWinGrid objZalvovexWinGridBasculas;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridSubdirectorios;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombre;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTipo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorRuta;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorSubdirectorio;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTipoArchivo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCentroCostos;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorClientes;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorFacturaEnB;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorBasculaOrigen;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorSubdirectorioOrigen;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresas;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaBascula;
        private WelriTor.ZalvovexButton objZalvovexButtonGuardarBascula;
        private WelriTor.ZalvovexButton objZalvovexButtonBorrarBascula;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevoSubdirectorio;
        private WelriTor.ZalvovexButton objZalvovexButtonGuardarSubdirectorio;
        private WelriTor.ZalvovexButton objZalvovexButtonBorrarSubdirectorio;

        /// <summary>
        /// Layout is suspended while the scale grid and editors are built on top and the
        /// subdirectory ones below. The two AfterRowActivate handlers are bound here, and the six
        /// buttons are bound to the new, save and delete methods of each level.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Básculas: the list on the left, the editors of the scale on its right
            // 
            this.objZalvovexWinGridBasculas = Lista("objZalvovexWinGridBasculas", 12, 12, 420, 180);
            this.objZalvovexWinGridBasculas.AfterRowActivate += new EventHandler(this.objZalvovexWinGridBasculas_AfterRowActivate);
            this.objZalvovexTextEditorCodigo = Editor("objZalvovexTextEditorCodigo", "Código", 444, 12, 80);
            this.objZalvovexTextEditorNombre = Editor("objZalvovexTextEditorNombre", "Nombre", 444, 40, 200);
            this.objZalvovexTextEditorTipo = Editor("objZalvovexTextEditorTipo", "Tipo", 444, 68, 30);
            this.objZalvovexTextEditorEmpresa = Editor("objZalvovexTextEditorEmpresa", "Empresa", 444, 96, 100);
            this.objZalvovexTextEditorRuta = Editor("objZalvovexTextEditorRuta", "Ruta", 444, 124, 300);
            this.objZalvovexButtonNuevaBascula = Boton("objZalvovexButtonNuevaBascula", "Nueva", 554, 160);
            this.objZalvovexButtonNuevaBascula.Click += delegate { NuevaBascula(); };
            this.objZalvovexButtonGuardarBascula = Boton("objZalvovexButtonGuardarBascula", "Guardar", 644, 160);
            this.objZalvovexButtonGuardarBascula.Click += delegate { GuardarBascula(); };
            this.objZalvovexButtonBorrarBascula = Boton("objZalvovexButtonBorrarBascula", "Borrar", 734, 160);
            this.objZalvovexButtonBorrarBascula.Click += delegate { BorrarBascula(); };
            // 
            // Subdirectorios of the scale chosen
            // 
            this.objZalvovexWinGridSubdirectorios = Lista("objZalvovexWinGridSubdirectorios", 12, 204, 420, 260);
            this.objZalvovexWinGridSubdirectorios.AfterRowActivate += new EventHandler(this.objZalvovexWinGridSubdirectorios_AfterRowActivate);
            this.objZalvovexTextEditorSubdirectorio = Editor("objZalvovexTextEditorSubdirectorio", "Subdirectorio", 444, 204, 100);
            this.objZalvovexTextEditorDescripcion = Editor("objZalvovexTextEditorDescripcion", "Descripción", 444, 232, 300);
            this.objZalvovexTextEditorTipoArchivo = Editor("objZalvovexTextEditorTipoArchivo", "Tipo archivo", 444, 260, 50);
            this.objZalvovexTextEditorCentroCostos = Editor("objZalvovexTextEditorCentroCostos", "Centro costos", 444, 288, 80);
            this.objZalvovexTextEditorClientes = Editor("objZalvovexTextEditorClientes", "Clientes", 444, 316, 300);
            this.objZalvovexCheckEditorFacturaEnB = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditorFacturaEnB.Name = "objZalvovexCheckEditorFacturaEnB";
            this.objZalvovexCheckEditorFacturaEnB.Text = "Factura en B";
            this.objZalvovexCheckEditorFacturaEnB.Location = new System.Drawing.Point(554, 344);
            this.objZalvovexCheckEditorFacturaEnB.Size = new System.Drawing.Size(150, 20);
            this.Controls.Add(this.objZalvovexCheckEditorFacturaEnB);
            this.objZalvovexTextEditorBasculaOrigen = Editor("objZalvovexTextEditorBasculaOrigen", "Báscula origen", 444, 372, 80);
            this.objZalvovexTextEditorSubdirectorioOrigen = Editor("objZalvovexTextEditorSubdirectorioOrigen", "Subdir. origen", 444, 400, 100);
            this.objZalvovexTextEditorEmpresas = Editor("objZalvovexTextEditorEmpresas", "Empresas", 444, 428, 300);
            this.objZalvovexButtonNuevoSubdirectorio = Boton("objZalvovexButtonNuevoSubdirectorio", "Nuevo", 554, 464);
            this.objZalvovexButtonNuevoSubdirectorio.Click += delegate { NuevoSubdirectorio(); };
            this.objZalvovexButtonGuardarSubdirectorio = Boton("objZalvovexButtonGuardarSubdirectorio", "Guardar", 644, 464);
            this.objZalvovexButtonGuardarSubdirectorio.Click += delegate { GuardarSubdirectorio(); };
            this.objZalvovexButtonBorrarSubdirectorio = Boton("objZalvovexButtonBorrarSubdirectorio", "Borrar", 734, 464);
            this.objZalvovexButtonBorrarSubdirectorio.Click += delegate { BorrarSubdirectorio(); };
            // 
            // BasculasConfigForm
            // 
            this.ClientSize = new System.Drawing.Size(860, 500);
            this.Name = "BasculasConfigForm";
            this.Text = "Configuración de básculas";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Users cannot edit, add or delete rows in the grid; a click selects the whole row, which
        /// fires AfterRowActivate.
        /// </summary>
        private WelriTor.ZalvovexWinGrid Lista(string sNombre, int x, int y, int ancho, int alto)
        {
            WelriTor.ZalvovexWinGrid grid = new WelriTor.ZalvovexWinGrid();
            grid.Name = sNombre;
            grid.Location = new System.Drawing.Point(x, y);
            grid.Size = new System.Drawing.Size(ancho, alto);
            grid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            grid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            grid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            grid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.Controls.Add(grid);
            return grid;
        }

        /// <summary>
        /// The label goes at (x, y+3) and the editor at x+110: x 444 puts every editor at 554,
        /// which is also where the buttons and the check box start.
        /// </summary>
        private WelriTor.ZalvovexTextEditor Editor(string sNombre, string sEtiqueta, int x, int y, int ancho)
        {
            WelriTor.ZalvovexLabel etiqueta = new WelriTor.ZalvovexLabel();
            etiqueta.Text = sEtiqueta;
            etiqueta.Location = new System.Drawing.Point(x, y + 3);
            etiqueta.Size = new System.Drawing.Size(105, 18);
            this.Controls.Add(etiqueta);
            WelriTor.ZalvovexTextEditor editor = new WelriTor.ZalvovexTextEditor();
            editor.Name = sNombre;
            editor.Location = new System.Drawing.Point(x + 110, y);
            editor.Size = new System.Drawing.Size(ancho, 21);
            this.Controls.Add(editor);
            return editor;
        }

        /// <summary>
        /// The button is 84 by 26, placed 90 pixels apart by the calls above (554, 644, 734).
        /// </summary>
        private WelriTor.ZalvovexButton Boton(string sNombre, string sTexto, int x, int y)
        {
            WelriTor.ZalvovexButton boton = new WelriTor.ZalvovexButton();
            boton.Name = sNombre;
            boton.Text = sTexto;
            boton.Location = new System.Drawing.Point(x, y);
            boton.Size = new System.Drawing.Size(84, 26);
            this.Controls.Add(boton);
            return boton;
        }

        #endregion
    }
}
