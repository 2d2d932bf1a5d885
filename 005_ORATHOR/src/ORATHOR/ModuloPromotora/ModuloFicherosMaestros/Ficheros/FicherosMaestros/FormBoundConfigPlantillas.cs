/*
 * Edits the list of document templates linked to one promotion and seller group, shown in an
 * editable grid. The constructor stores both codes and fills the read-only header editors. Load
 * reads the template links from the core into a container and binds it to a grid manager. The
 * buttons route to F4 (validate, then add a blank row), F2 (write or update each row, then reload)
 * and F5 (reload from the core, replacing the container). The container and a lazily created core
 * are shared by every step, and the core is disposed on closing unless unsaved rows have errors.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using WelriTor;
using IxraRex;
using VelvoRia.Core.Promotora;
using VelvoRia.Core;
using Zalvovex.Interfaces.Util;
using Zalvovex.TiposDatos;
using GarlaVan;
using BrariTor;
using System.IO;
using VelvoRia.WinForms.Util;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.LogicaNegocio;
using ORATHOR;
using ORATHOR.ModuloComunes.Configuraciones;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    public partial class FormBoundConfigPlantillas : FormKey, IScreenId
    {
        #region Atributos

        /// <summary>
        /// Rows shown in the grid; F5 replaces this reference with a freshly read container, so the
        /// grid manager must be given the new source each time.
        /// </summary>
        BusinessContainer<PlantillaPromocion> objDocumentos = new BusinessContainer<PlantillaPromocion>();
        private ICore objCore;
        ZalvovexUltraGridManager objUltraGridManager;
        /// <summary>
        /// Promotion and group codes fixed at construction; every read and every new row uses them
        /// as its key.
        /// </summary>
        string codPromocion = string.Empty;
        string codGrupo = string.Empty;

        #endregion

        #region Constructor

        public FormBoundConfigPlantillas(string promocion, string grupo)
        {
            codPromocion = promocion;
            codGrupo = grupo;
            // Runs after the codes are stored because the header editors and their descriptions
            // are filled from them.
            InitializeForm();
        }

        #endregion

        #region Metodos Privados

        private void InitializeForm()
        {
            InitializeComponent();

            setScreenId();

            objZalvovexTextEditorPromocion.Text = codPromocion;
            objZalvovexTextEditorDelegacion.Text = codGrupo;
            // The group description is read through the table helper on the main connection, while
            // the promotion description comes from the core.
            objZalvovexTextEditorDescripcionDel.Text = VelvoRia.SQLOrathor.Tablas.GruposV_.Denominacion(codGrupo, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorDescripcionProm.Text = getCore().readPromocion(codPromocion).Denominacion;

            objZalvovexButtonConfirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
            objZalvovexButtonRefrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
            objZalvovexButtonInsertar.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
        }

        /// <summary>
        /// Builds the two grid columns and binds the container; setConfiguracionGrid must run first
        /// because it creates objUltraGridManager.
        /// </summary>
        private void InitializeGrid()
        {
            // Clearing first keeps columns from being added twice if this runs again.
            objUltraGridManager.ClearColumns();

            ZalvovexUltraGridManager.StructColumnInfo colInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            colInfo.BandName = "PlantillaPromocion";
            colInfo.ColHAlignment = ColHAlignment.Center;

            colInfo.AllowFiltering = true;
            colInfo.AllowGrouping = true;
            colInfo.AllowSummary = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;

            colInfo.ColumnName = "CodPlantilla";
            colInfo.ColumnCaption = "Codigo";
            colInfo.IsKeyColumn = true;
            colInfo.MaxLength = 5;
            colInfo.MinWidth = 60;
            colInfo.Width = 90;
            colInfo.MaxWidth = 150;
            colInfo.EditButton = true;
            // Clicking the code cell's edit button raises ManagedClickCellButton, handled in
            // objUltraGridManager_ManagedClickCellButton, which opens a template picker.
            colInfo.RaiseManagedClickCellButton = true;

            objUltraGridManager.AddVisibleColumn(colInfo);

            // colInfo is reused, so this column keeps every setting not reassigned here, such as
            // the centered alignment, filtering, grouping and MaxLength 5.
            colInfo.ColumnName = "DescripcionPlantilla";
            colInfo.ColumnCaption = "Descripción";
            colInfo.IsKeyColumn = false;
            colInfo.MinWidth = 100;
            colInfo.Width = 300;
            colInfo.MaxWidth = 350;
            // Description is never typed; it is filled from the chosen or validated template code.
            colInfo.ReadOnly = true;
            colInfo.EditButton = false;
            colInfo.RaiseManagedClickCellButton = false;

            objUltraGridManager.AddVisibleColumn(colInfo);

            // Saving is done explicitly by F2 through the Confirmar button.
            objUltraGridManager.Autosave = false;
            objUltraGridManager.UseFixedAddRowFeature = false;

            objUltraGridManager.CoreAccess = getCore();

            // The source is set before Start so the grid starts bound to the current container.
            objUltraGridManager.SetSource(objDocumentos);
            objUltraGridManager.Start();
        }

        /// <summary>
        /// Creates the grid manager and subscribes its lock, cell-button and delete events; must
        /// run before InitializeGrid and before any F5.
        /// </summary>
        private void setConfiguracionGrid()
        {
            errorProviderPlantillasWord.SetIconAlignment(objZalvovexWinGridDocumentos, ErrorIconAlignment.TopRight);
            errorProviderPlantillasWord.SetIconPadding(objZalvovexWinGridDocumentos, 2);

            objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridDocumentos);
            objUltraGridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            objUltraGridManager.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objUltraGridManager_ManagedClickCellButton);
            objUltraGridManager.UserDeletedObjects += new GridUserDeletedObjectsEventHandler(objUltraGridManager_UserDeletedObjects);
        }

        /// <summary>
        /// Rereads the rows from the core and rebinds the grid; the error icon is cleared because
        /// the reloaded rows come straight from storage.
        /// </summary>
        protected override bool F5()
        {
            objDocumentos = getCore().readPlantillaPromocion(codPromocion, codGrupo);
            objUltraGridManager.SetSource(objDocumentos);
            objUltraGridManager.CoreAccess = getCore();
            objUltraGridManager.Start();

            errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "");

            return true;
        }

        /// <summary>
        /// Adds a blank row only when every existing row passes IsValid, so at most one unfinished
        /// row is open at a time.
        /// </summary>
        protected override bool F4()
        {
            try
            {
                string error = string.Empty;
                bool fOk = true;

                objDocumentos.UpdateObjectContainer();

                foreach (PlantillaPromocion doc in objDocumentos)
                {
                    if (doc.IsValid() == false)
                    {
                        fOk = false;
                        // Messages accumulate with three spaces between them; two invalid rows
                        // with errors A and B give "Error de datos: A   B   ".
                        error = error + doc.Error + "   ";
                    }
                }

                if (fOk == true)
                {
                    // The new row is prefilled with the form's promotion and group so it only
                    // needs a template code.
                    PlantillaPromocion NewPlantillaWord = new PlantillaPromocion();
                    NewPlantillaWord.CodPromocion = codPromocion;
                    NewPlantillaWord.GrupoVendedor = codGrupo;
                    objDocumentos.Add(NewPlantillaWord);
                }
                else
                {
                    errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "Error de datos: " + error);
                }
                objZalvovexWinGridDocumentos.Refresh();
            }
            catch (Exception ex)
            {
                ZalvovexMessageBox.Show(ex.Message, "Aviso", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
            }
            // Returns true even when validation fails or an exception was shown.
            return true;
        }

        /// <summary>
        /// Saves each row by checking whether its key triple already exists, updating if so and
        /// inserting if not, then reloads.
        /// </summary>
        protected override bool F2()
        {
            errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "");

            try
            {
                foreach (PlantillaPromocion objPlan in objDocumentos)
                {
                    // The key is promotion, seller group and template code, so changing a row's
                    // code makes it look new and it is written as a new record.
                    if (getCore().existsPlantillaPromocion(objPlan.CodPromocion, objPlan.GrupoVendedor, objPlan.CodPlantilla))
                    {
                        getCore().updatePlantillaPromocion(objPlan);
                    }
                    else
                    {
                        getCore().writePlantillaPromocion(objPlan);
                    }
                }
                // Only reached when every row saved; if one call throws, rows before it are
                // already stored and the grid keeps the edited container.
                F5();
            }
            catch (Exception ex)
            {
                ZalvovexMessageBox.Show(ex.Message, "Aviso", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
            }
            return true;
        }

        /// <summary>
        /// Translates the form's controls for the user's language and appends the screen id to the
        /// title.
        /// </summary>
        public void setScreenId()
        {
            ScreenId objScreen = new ScreenId("12", "1200180");

            Regionalizar.recorrerControles(this, "12", DatosUser.Idioma);

            this.Text = this.Text + objScreen;
        }

        /// <summary>
        /// Creates the core on first use and hands back the same instance afterwards, so all reads
        /// and writes share it.
        /// </summary>
        private ICore getCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        /// <summary>
        /// Called only from FormClosing, and only when closing is not cancelled.
        /// </summary>
        private void releaseCore()
        {
            if (objCore != null) objCore.Dispose();
        }

        /// <summary>
        /// The template's document is written to a per-user temporary folder and opened with the
        /// shell's default program. If an earlier copy with the same name cannot be deleted, because
        /// it is still open, the file is not rewritten and a warning is shown instead.
        /// </summary>
        private void Imprimir(PlantillaWord archivo)
        {
            if (archivo != null)
            {
                // The file keeps the template's document name, so opening the same template twice
                // targets the same path.
                string ruta = System.Windows.Forms.Application.UserAppDataPath + @"\FicherosTemporales\" + archivo.NombreDocumento;

                if (!Directory.Exists(Application.UserAppDataPath + @"\FicherosTemporales\"))
                {
                    Directory.CreateDirectory(Application.UserAppDataPath + @"\FicherosTemporales\");
                }

                //--Chequeamos si el archivo ya existe (lo borramos si es necesario!)
                bool fFicheroEnUso = false;

                // Any exception while deleting, not only a locked file, is treated as the file
                // being in use.
                try
                {
                    if (File.Exists(ruta))
                    {
                        File.Delete(ruta);
                    }
                }
                catch
                {
                    fFicheroEnUso = true;
                }

                if (!fFicheroEnUso)
                {
                    // The earlier copy was deleted above, so OpenWrite creates a new file and no
                    // bytes from an older, longer copy remain after the written ones.
                    FileStream fichero = File.OpenWrite(ruta);
                    fichero.Write(archivo.Documento, 0, archivo.Documento.Length);
                    fichero.Close();

                    // Opens the file with the program the shell associates with its extension.
                    System.Diagnostics.Process.Start(ruta);
                }

                if (fFicheroEnUso)
                {
                    ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("El documento ya se encuentra en uso!"), Regionalizar.traducirTexto("Error"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
                }
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Imprimir el archivo seleccionado
        /// </summary>
        private void objZalvovexWinGridDocumentos_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            try
            {
                // Rows hold template links; the document printed is the Word template they name.
                PlantillaPromocion plantilla = (PlantillaPromocion)e.Row.ListObject;
                // Imprimir does nothing when the read returns null; any exception is shown in a
                // FormException window.
                Imprimir(getCore().readPlantillaWord(plantilla.CodPlantilla));
            }
            catch (Exception ex)
            {
                FormException frm = new FormException(ex);
                frm.Show();
            }
        }

        /// <summary>
        /// Raised by the grid manager when the row the user tries to edit is reported as already
        /// blocked; the message names the template's description.
        /// </summary>
        private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            PlantillaPromocion objBloqueado = (PlantillaPromocion)e.AlreadyBlockedObject;
            ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a este archivo : " + objBloqueado.DescripcionPlantilla, "Información:", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
        }

        /// <summary>
        /// Acts only on the template code column; in development mode a bound selection form
        /// returning a PlantillaWord is used, otherwise a form returning code and description
        /// directly. Either way both cells are set only on OK.
        /// </summary>
        private void objUltraGridManager_ManagedClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
        {
            if (e.BaseEvent.Cell != null && ((Infragistics.Shared.KeyedSubObjectBase)(e.BaseEvent.Cell.Column)).Key.Equals("CodPlantilla"))
            {
                if (VelvoRia.Config.Configuration.DevelopmentMode)
                {
                    using (SeleccionPlantillaBoundForm busqueda = new SeleccionPlantillaBoundForm(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PromocionDocumentos, this.Name))
                    {
                        if (busqueda.ShowDialog() == DialogResult.OK)
                        {
                            PlantillaWord plantilla = (PlantillaWord)busqueda.getSelectedObject();
                            e.BaseEvent.Cell.Row.Cells["CodPlantilla"].Value = plantilla.Codigo;
                            e.BaseEvent.Cell.Row.Cells["DescripcionPlantilla"].Value = plantilla.Descripcion;
                        }
                    }
                }
                else
                {
                    using (FormSeleccionPlantilla busqueda = new FormSeleccionPlantilla(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PromocionDocumentos, this.Name))
                    {
                        if (busqueda.ShowDialog() == DialogResult.OK)
                        {
                            e.BaseEvent.Cell.Row.Cells["CodPlantilla"].Value = busqueda.getCodigo();
                            e.BaseEvent.Cell.Row.Cells["DescripcionPlantilla"].Value = busqueda.getDescripcion();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After rows are deleted in the grid, the container is reread so it matches what the core
        /// now holds.
        /// </summary>
        void objUltraGridManager_UserDeletedObjects(object sender, GridUserDeletedObjectsEventArgs objects)
        {
            try
            {
                F5();
            }
            catch (Exception exe)
            {
                FormException frm = new FormException(exe);
                frm.Show();
            }
        }

        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            F2();
        }

        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
        {
            F4();
        }

        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            F5();
        }

        /// <summary>
        /// Order matters: the container must exist before setConfiguracionGrid builds the manager
        /// and InitializeGrid binds it.
        /// </summary>
        private void FormBoundConfigPlantillas_Load(object sender, EventArgs e)
        {
            objDocumentos = getCore().readPlantillaPromocion(codPromocion, codGrupo);
            setConfiguracionGrid();
            InitializeGrid();
        }

        /// <summary>
        /// If the grid holds modified rows, editing is ended first so the pending cell value
        /// counts; data errors then cancel the close and the core stays alive.
        /// </summary>
        private void FormBoundConfigPlantillas_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool fError = false; // Controlar los errores(grids, etc)

            //Ver si se ha modificado algo (para ver si hay que guardar antes de salir)
            if (objUltraGridManager.HasModifiedData)
            {
                objUltraGridManager.Grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                DialogResult res = DialogResult.Yes;
                if (res == DialogResult.Yes)
                {
                    if (objUltraGridManager.HasDataError)
                    {
                        e.Cancel = true;
                        fError = true;
                    }

                }
            }

            if (!fError)
            {
                releaseCore();
            }
        }

        /// <summary>
        /// When editing of the code cell ends with text, the code is checked against the document
        /// templates; an unknown code becomes an error on the row object, a known one fills the
        /// read-only description.
        /// </summary>
        private void objZalvovexWinGridDocumentos_AfterExitEditMode(object sender, EventArgs e)
        {
            PlantillaPromocion objPlantilla = (PlantillaPromocion)objZalvovexWinGridDocumentos.ActiveRow.ListObject;

            if (objZalvovexWinGridDocumentos.ActiveRow != null && objZalvovexWinGridDocumentos.ActiveRow.Cells["CodPlantilla"] != null && objZalvovexWinGridDocumentos.ActiveRow.Cells["CodPlantilla"].IsActiveCell)
            {
                if (objZalvovexWinGridDocumentos.ActiveCell.Text != string.Empty)
                {
                    if (!getCore().existsPlantillaWord(objPlantilla.CodPlantilla, VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PromocionDocumentos.ToString()))
                    {
                        objPlantilla.AddExternalError("CodPlantilla", "Codigo de plantilla invalido");
                        return;
                    }
                    else
                    {
                        objPlantilla.DescripcionPlantilla = getCore().readPlantillaWord(objPlantilla.CodPlantilla).Descripcion;
                    }
                }
            }
        }

        #endregion
    }
}
