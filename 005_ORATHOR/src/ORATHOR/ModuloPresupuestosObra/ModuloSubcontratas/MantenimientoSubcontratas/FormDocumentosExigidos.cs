/*
 * Shows and edits the list of documents required of one subcontractor, the rows of G12DocEx whose
 * SubcoCod matches the code passed to the constructor. InitializeForm hands the grid to a
 * ZalvovexGridSoloClass helper, which holds the query, the dataset and the saving. It also adds a
 * description column read from G12DocPo, picks a role and does the first load. Users add rows,
 * which get the subcontractor code stamped on, and fill in document codes by typing or through the
 * cell's search button, and each code change refreshes its description. Confirmar saves only after
 * ComprobacionesErrorProvider passes, and closing the form releases its reference in the
 * subcontract module.
 */
namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.MantenimientoSubcontratas
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Zalvovex.BasesDatos;
    using WelriTor;
    using GarlaVan;
    using BrariTor;
    using IxraRex;
    using Zalvovex.Interfaces;
    using VelvoRia.Core;
    using VelvoRia.Core.Seguridad;
    using VelvoRia.LogicaNegocio;
    using VelvoRia.SQLOrathor.Tablas;
    using VelvoRia.WinForms.Util;
    using Zalvovex.WinForms.Util;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormDocumentosExigidos : Form, IScreenId
    {
        private IContainer components;
        /// <summary>
        /// Subcontractor code, set once in the constructor. It filters the SELECT, is shown
        /// read-only in the text editor and is written into every inserted row.
        /// </summary>
        private long iCodigoSubcontrata;
        /// <summary>
        /// Created lazily by GetCore on first use; used only to read the user's roles.
        /// </summary>
        private ICore objCore;
        private ZalvovexButton objZalvovexButtonConfirmar;
        private ZalvovexButton objZalvovexButtonInsertar;
        private ZalvovexButton objZalvovexButtonRefrescar;
        private ErrorProvider objErrorProviderGrid;
        /// <summary>
        /// Grid helper that owns the query, dataset and saving for the documents grid; every button
        /// handler works through it.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
        private ZalvovexLabel objZalvovexLabelCodigoSubcontrata;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoSubcontrata;
        private ZalvovexWinGrid objZalvovexWinGridDocumentos;
        private BusinessContainer<RolOrathor> roles;

        /// <summary>
        /// The code must be stored before InitializeForm, which puts it into the SQL filter and the
        /// text box, and InitializeComponent must run first so the controls exist.
        /// </summary>
        public FormDocumentosExigidos(long iParCodigoSubcontrata)
        {
            this.iCodigoSubcontrata = iParCodigoSubcontrata;
            this.InitializeComponent();
            this.InitializeForm();
            Regionalizar.recorrerControles(this, "1200179", DatosUser.Idioma);
            // setScreenId appends to the current title, so calling it a second time would add the
            // id twice.
            this.setScreenId();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ICore GetCore()
        {
            if (this.objCore == null)
            {
                this.objCore = CoreFactory.createCore();
            }
            return this.objCore;
        }

        /// <summary>
        /// Creates and places the controls and hooks up the button, grid and Closed events that
        /// drive the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.objZalvovexButtonRefrescar = new ZalvovexButton();
            this.objZalvovexButtonConfirmar = new ZalvovexButton();
            this.objZalvovexButtonInsertar = new ZalvovexButton();
            this.objZalvovexWinGridDocumentos = new ZalvovexWinGrid();
            this.objErrorProviderGrid = new ErrorProvider(this.components);
            this.objZalvovexTextEditorCodigoSubcontrata = new ZalvovexTextEditor();
            this.objZalvovexLabelCodigoSubcontrata = new ZalvovexLabel();
            this.objZalvovexWinGridDocumentos.BeginInit();
            this.objErrorProviderGrid.BeginInit();
            this.objZalvovexTextEditorCodigoSubcontrata.BeginInit();
            base.SuspendLayout();
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new Point(0x2b0, 8);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.Size = new Size(0x55, 0x17);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 4;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new EventHandler(this.objZalvovexButtonRefrescar_Click);
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new Point(0x256, 8);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.Size = new Size(0x54, 0x17);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 3;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new EventHandler(this.objZalvovexButtonConfirmar_Click);
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonInsertar.Location = new Point(0x200, 8);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.Size = new Size(0x51, 0x17);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 2;
            this.objZalvovexButtonInsertar.Text = "Insertar";
            this.objZalvovexButtonInsertar.Click += new EventHandler(this.objZalvovexButtonInsertar_Click);
            this.objZalvovexWinGridDocumentos.Clave = false;
            this.objZalvovexWinGridDocumentos.ColorDeFondo = Color.Empty;
            this.objZalvovexWinGridDocumentos.Location = new Point(8, 0x23);
            this.objZalvovexWinGridDocumentos.ModificableDiseño = true;
            this.objZalvovexWinGridDocumentos.ModificableHabilitado = true;
            this.objZalvovexWinGridDocumentos.ModificableVisible = false;
            this.objZalvovexWinGridDocumentos.Name = "objZalvovexWinGridDocumentos";
            this.objZalvovexWinGridDocumentos.Size = new Size(0x2fd, 0x20d);
            this.objZalvovexWinGridDocumentos.SoloLectura = false;
            this.objZalvovexWinGridDocumentos.TabIndex = 5;
            this.objZalvovexWinGridDocumentos.UseOsThemes = DefaultableBoolean.False;
            this.objZalvovexWinGridDocumentos.ClickCellButton += new CellEventHandler(this.objZalvovexWinGridDocumentos_ClickCellButton);
            this.objZalvovexWinGridDocumentos.AfterRowInsert += new RowEventHandler(this.objZalvovexWinGridDocumentos_AfterRowInsert);
            this.objZalvovexWinGridDocumentos.AfterCellUpdate += new CellEventHandler(this.objZalvovexWinGridDocumentos_AfterCellUpdate);
            this.objErrorProviderGrid.ContainerControl = this;
            this.objZalvovexTextEditorCodigoSubcontrata.Clave = false;
            this.objZalvovexTextEditorCodigoSubcontrata.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorCodigoSubcontrata.Location = new Point(80, 8);
            this.objZalvovexTextEditorCodigoSubcontrata.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoSubcontrata.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoSubcontrata.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoSubcontrata.Name = "objZalvovexTextEditorCodigoSubcontrata";
            this.objZalvovexTextEditorCodigoSubcontrata.Size = new Size(0x76, 0x15);
            this.objZalvovexTextEditorCodigoSubcontrata.SoloLectura = false;
            this.objZalvovexTextEditorCodigoSubcontrata.TabIndex = 1;
            this.objZalvovexLabelCodigoSubcontrata.Clave = false;
            this.objZalvovexLabelCodigoSubcontrata.ColorDeFondo = Color.Empty;
            this.objZalvovexLabelCodigoSubcontrata.Location = new Point(8, 11);
            this.objZalvovexLabelCodigoSubcontrata.ModificableDiseño = true;
            this.objZalvovexLabelCodigoSubcontrata.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoSubcontrata.ModificableVisible = true;
            this.objZalvovexLabelCodigoSubcontrata.Name = "objZalvovexLabelCodigoSubcontrata";
            this.objZalvovexLabelCodigoSubcontrata.Size = new Size(0x48, 0x10);
            this.objZalvovexLabelCodigoSubcontrata.SoloLectura = false;
            this.objZalvovexLabelCodigoSubcontrata.TabIndex = 0;
            this.objZalvovexLabelCodigoSubcontrata.Text = "Subcontrata";
            base.AutoScaleBaseSize = new Size(5, 13);
            base.ClientSize = new Size(0x318, 0x236);
            base.Controls.Add(this.objZalvovexLabelCodigoSubcontrata);
            base.Controls.Add(this.objZalvovexTextEditorCodigoSubcontrata);
            base.Controls.Add(this.objZalvovexButtonRefrescar);
            base.Controls.Add(this.objZalvovexButtonConfirmar);
            base.Controls.Add(this.objZalvovexButtonInsertar);
            base.Controls.Add(this.objZalvovexWinGridDocumentos);
            base.Name = "FormDocumentosExigidos";
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "Documentos exigidos";
            base.Closed += new EventHandler(this.FormDocumentosExigidos_Closed);
            this.objZalvovexWinGridDocumentos.EndInit();
            this.objErrorProviderGrid.EndInit();
            this.objZalvovexTextEditorCodigoSubcontrata.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void InitializeForm()
        {
            BBDD conexionPrincipal = Comunicacion.BBDDOrathor.GetConexionPrincipal();
            this.objZalvovexTextEditorCodigoSubcontrata.Text = Convert.ToString(this.iCodigoSubcontrata);
            // The subcontractor is fixed for this form, so its label and editor are disabled and
            // the code cannot be changed here.
            this.objZalvovexLabelCodigoSubcontrata.Enabled = false;
            this.objZalvovexTextEditorCodigoSubcontrata.Enabled = false;
            this.objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGridDocumentos, ErrorIconAlignment.TopRight);
            this.objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGridDocumentos, 2);
            DataSet ds = new DataSet();
            // DescripcionDocumento is not selected from G12DocEx; it is added below as an external
            // column filled from G12DocPo.
            string selectStatement = "SELECT Codigo, SubcoCod FROM G12DocEx WHERE" + conexionPrincipal.SQL.TratarNumero("SubcoCod", this.iCodigoSubcontrata);
            this.objZalvovexGridSoloClass = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref this.objZalvovexWinGridDocumentos, selectStatement, ref ds, false, conexionPrincipal, new string[] { "G12DocEx" });
            this.objZalvovexGridSoloClass.inicializarEventos();
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("Codigo", "Código", 70, 50, 140, 10, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("DescripcionDocumento", "DescripcionDocumento", 400, 200, 600, 0xff, false, true, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.setBotonEditar("Codigo", Imagenes.GetBotonBuscarConcreto());
            // The description column is marked external and set to read field Descripc of
            // G12DocPo, pairing the Codigo entries of the two lists.
            this.objZalvovexGridSoloClass.setColumnaExterna("DescripcionDocumento", true, 1);
            ArrayList list = new ArrayList();
            ArrayList list2 = new ArrayList();
            list.Add("Codigo");
            list2.Add("Codigo");
            this.objZalvovexGridSoloClass.setParametrosColExterna("DescripcionDocumento", "Descripc", "G12DocPo", list, list2);
            this.objZalvovexGridSoloClass.IdFormulario = "1200179";
            this.objZalvovexWinGridDocumentos.Tag = "1200179-1";
            // IdGrid is taken from the grid's Tag, so the Tag must be set before this line.
            this.objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGridDocumentos.Tag.ToString();
            // Stops at the first of the user's roles that has permission on form 1200179. With
            // roles A (no), B (yes) and C (yes), B's code is used. If none matches, IdRol is left
            // unset.
            bool flag = false;
            RolOrathor rol = null;
            this.roles = this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; (i < this.roles.getSize()) && !flag; i++)
            {
                rol = this.roles.getAt(i);
                flag = rol.tienePermisos("1200179");
            }
            if (flag)
            {
                this.objZalvovexGridSoloClass.IdRol = rol.Codigo;
            }
            // First load of the grid, done only after columns, ids and role are configured.
            this.objZalvovexGridSoloClass.RefrescarGrid();
        }

        /// <summary>
        /// Runs three checks in order, each only if the previous ones passed: no empty codes, no
        /// repeated codes, every code present in G12DocPo. All messages go into one string on the
        /// error provider, and an empty string clears it. Returns true only when every check
        /// passes. Row numbers in messages start at 1.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            long num;
            bool flag = true;
            string errorString = "";
            int num2 = 0;
            foreach (UltraGridRow row in this.objZalvovexWinGridDocumentos.Rows)
            {
                num2++;
                if (row.Cells["Codigo"].Value == DBNull.Value)
                {
                    errorString = errorString + "Fila " + Convert.ToString(num2) + ": Debe introducir código de documento\n";
                    flag = false;
                }
            }
            // Only runs when no code is DBNull, because Convert.ToInt64 would throw on DBNull.
            if (flag)
            {
                num2 = 0;
                foreach (UltraGridRow row2 in this.objZalvovexWinGridDocumentos.Rows)
                {
                    num2++;
                    bool flag2 = false;
                    num = Convert.ToInt64(row2.Cells["Codigo"].Value);
                    int num3 = 0;
                    // Compares each row against every other row, so a pair is reported twice. If
                    // rows 1 and 3 both hold 7, row 1 lists "repetido en la fila 3" and row 3
                    // lists fila 1.
                    foreach (UltraGridRow row3 in this.objZalvovexWinGridDocumentos.Rows)
                    {
                        num3++;
                        if (num.Equals(Convert.ToInt64(row3.Cells["Codigo"].Value)) && (num2 != num3))
                        {
                            if (!flag2)
                            {
                                errorString = errorString + "Fila " + Convert.ToString(num2) + ":\n";
                                flag2 = true;
                            }
                            errorString = errorString + "   El documento " + Convert.ToString(num) + " esta repetido en la fila " + Convert.ToString(num3) + "\n";
                            flag = false;
                        }
                    }
                }
            }
            if (flag)
            {
                num2 = 0;
                foreach (UltraGridRow row4 in this.objZalvovexWinGridDocumentos.Rows)
                {
                    num2++;
                    num = Convert.ToInt64(row4.Cells["Codigo"].Value);
                    // One database lookup per row; any missing code fails the check but the loop
                    // keeps collecting messages.
                    if (!G12DocPo.Existe(num, Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                    {
                        errorString = errorString + "Fila " + Convert.ToString(num2) + ":\n   No se puede introducir el documento " + Convert.ToString(num) + " porque dicho documento no existe\n";
                        flag = false;
                    }
                }
            }
            this.objErrorProviderGrid.SetError(this.objZalvovexWinGridDocumentos, errorString);
            return flag;
        }

        private void FormDocumentosExigidos_Closed(object sender, EventArgs e)
        {
            // Releases this form's reference by its Name so the subcontract module no longer holds
            // it.
            Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia(base.Name);
        }

        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            try
            {
                // When validation fails nothing is saved; the reasons are shown only on the grid's
                // error icon.
                if (this.ComprobacionesErrorProvider())
                {
                    this.objZalvovexGridSoloClass.Confirmar();
                }
            }
            catch (BrariTorException exception)
            {
                new FormException(exception).ShowDialog();
            }
            catch (Exception exception2)
            {
                new FormException(exception2).ShowDialog();
            }
        }

        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
        {
            try
            {
                // The new row's SubcoCod is filled by the AfterRowInsert handler.
                this.objZalvovexGridSoloClass.CrearFilaVacia();
            }
            catch (BrariTorException exception)
            {
                new FormException(exception).ShowDialog();
            }
            catch (Exception exception2)
            {
                new FormException(exception2).ShowDialog();
            }
        }

        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            try
            {
                this.objZalvovexGridSoloClass.RefrescarGrid();
            }
            catch (BrariTorException exception)
            {
                new FormException(exception).ShowDialog();
            }
            catch (Exception exception2)
            {
                new FormException(exception2).ShowDialog();
            }
        }

        private void objZalvovexWinGridDocumentos_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // Column key is compared in upper case, so any casing of "Codigo" matches.
                if (e.Cell.Column.Key.ToUpper().Equals("CODIGO"))
                {
                    if (e.Cell.Value != DBNull.Value)
                    {
                        // Looks up the description of the typed code in G12DocPo; clearing the
                        // code to DBNull blanks the description instead.
                        e.Cell.Row.Cells["DescripcionDocumento"].Value = G12DocPo.Descripcion(Convert.ToInt64(e.Cell.Value), Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        e.Cell.Row.Cells["DescripcionDocumento"].Value = "";
                    }
                }
            }
            catch (BrariTorException exception)
            {
                new FormException(exception).ShowDialog();
            }
            catch (Exception exception2)
            {
                new FormException(exception2).ShowDialog();
            }
        }

        private void objZalvovexWinGridDocumentos_AfterRowInsert(object sender, RowEventArgs e)
        {
            try
            {
                // Stamps the subcontractor code so the row is saved under it and is matched by the
                // SELECT filter on the next refresh.
                e.Row.Cells["SubcoCod"].Value = this.iCodigoSubcontrata;
            }
            catch (BrariTorException exception)
            {
                new FormException(exception).ShowDialog();
            }
            catch (Exception exception2)
            {
                new FormException(exception2).ShowDialog();
            }
        }

        private void objZalvovexWinGridDocumentos_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Key.ToUpper().Equals("CODIGO"))
                {
                    // Opens the document search; an empty result table leaves the row untouched.
                    // Otherwise column 0 of the first row becomes the code and column 1 the
                    // description, both trimmed.
                    DataTable table = Busquedas.DocumentosPosibles();
                    if (table.Rows.Count > 0)
                    {
                        e.Cell.Row.Cells["Codigo"].Value = Convert.ToString(table.Rows[0][0]).Trim();
                        e.Cell.Row.Cells["DescripcionDocumento"].Value = Convert.ToString(table.Rows[0][1]).Trim();
                    }
                }
            }
            catch (BrariTorException exception)
            {
                new FormException(exception).ShowDialog();
            }
            catch (Exception exception2)
            {
                new FormException(exception2).ShowDialog();
            }
        }

        public void setScreenId()
        {
            // Appends the ScreenId's string form to the existing title.
            ScreenId id = new ScreenId("12", "1200179");
            base.Text = this.Text + id;
        }
    }
}
