/*
 * A window lists activities (code and description) in an editable grid loaded from the main
 * database and lets the user add rows, reload them and save them. A grid helper object, built once
 * at start, owns the query, the columns and the loading and saving. The buttons and the F2, F3, F5
 * and Escape keys all go through that helper. Confirm first checks every row for a missing code or
 * description, and for codes shared by several rows. Any problems are shown as one message on the
 * grid's error icon, and nothing is saved until the rows pass.
 */
namespace ORATHOR.ModuloCRM.CRM
{
    #region Namespace
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using Zalvovex.BasesDatos;
    using WelriTor;
    using GarlaVan;
    using Zalvovex.Interfaces;
    using VelvoRia;
    using VelvoRia.Core;
    using VelvoRia.Core.Seguridad;
    using VelvoRia.LogicaNegocio;
    using VelvoRia.SQLOrathor.Tablas;
    using VelvoRia.WinForms.Util;
    using Zalvovex.WinForms.Util;
    using Comunicacion = Comunicacion;
    #endregion

    /// <summary>
    /// Summary description for FormCRMActividades.
    /// </summary>
    public class FormCRMActividades : FormKey, IScreenId
    {
        #region Atributos 

        private ZalvovexButton objZalvovexButtonRefrescar;
        private ZalvovexButton objZalvovexButtonInsertar;

        private ZalvovexGridSoloClass objZalvovexGridSoloClass;
        public ZalvovexWinGrid objZalvovexWinGridActividades;

        private ZalvovexButton objZalvovexButtonConfirmar;
        private ZalvovexButton objZalvovexButtonCancel;
        private System.Windows.Forms.ErrorProvider objErrorProvider;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds the current user's roles, read in InitializeForm to find one with permission for
        /// this screen.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;

        /// <summary>
        /// Created lazily by GetCore; stays null until first needed.
        /// </summary>
        private ICore objCore;

        #endregion

        #region Constructores

        public FormCRMActividades()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Runs before setScreenId, so the screen id is appended to whatever title is set by
            // then.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "140013", DatosUser.Idioma);

            // Set id de pantalla y título de la ventana
            setScreenId();

            // Must follow InitializeComponent because it uses the grid and error provider created
            // there.
            InitializeForm();

        }

        #endregion

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCRMActividades));
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridActividades = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCancel = new WelriTor.ZalvovexButton();
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridActividades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(232, 8);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 3;
            this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(14, 8);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 7;
            this.objZalvovexButtonInsertar.Text = "Insertar [F3]";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objZalvovexWinGridActividades
            // 
            this.objZalvovexWinGridActividades.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridActividades.Clave = false;
            this.objZalvovexWinGridActividades.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridActividades.Location = new System.Drawing.Point(14, 37);
            this.objZalvovexWinGridActividades.ModificableDiseño = true;
            this.objZalvovexWinGridActividades.ModificableHabilitado = true;
            this.objZalvovexWinGridActividades.ModificableVisible = true;
            this.objZalvovexWinGridActividades.Name = "objZalvovexWinGridActividades";
            this.objZalvovexWinGridActividades.ZalvovexVisible = true;
            this.objZalvovexWinGridActividades.Size = new System.Drawing.Size(986, 643);
            this.objZalvovexWinGridActividades.SoloLectura = false;
            this.objZalvovexWinGridActividades.TabIndex = 8;
            this.objZalvovexWinGridActividades.Text = "Actividades";
            this.objZalvovexWinGridActividades.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(123, 8);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 9;
            this.objZalvovexButtonConfirmar.Text = "Confirmar [F2]";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objZalvovexButtonCancel
            // 
            this.objZalvovexButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCancel.Clave = false;
            this.objZalvovexButtonCancel.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancel.Location = new System.Drawing.Point(895, 8);
            this.objZalvovexButtonCancel.ModificableDiseño = true;
            this.objZalvovexButtonCancel.ModificableHabilitado = true;
            this.objZalvovexButtonCancel.ModificableVisible = true;
            this.objZalvovexButtonCancel.Name = "objZalvovexButtonCancel";
            this.objZalvovexButtonCancel.ZalvovexVisible = true;
            this.objZalvovexButtonCancel.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonCancel.SoloLectura = false;
            this.objZalvovexButtonCancel.TabIndex = 10;
            this.objZalvovexButtonCancel.Text = "Cancelar [Esc]";
            this.objZalvovexButtonCancel.Click += new System.EventHandler(this.objZalvovexButtonCancel_Click);
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
            // 
            // FormCRMActividades
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 696);
            this.Controls.Add(this.objZalvovexButtonCancel);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexWinGridActividades);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCRMActividades";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Actividades";
            this.Closed += new System.EventHandler(this.FormCRMActividades_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridActividades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Métodos Private

        private void InitializeForm()
        {

            // The validation error icon sits at the grid's top-right corner, 2 pixels out.
            objErrorProvider.SetIconAlignment(this.objZalvovexWinGridActividades, ErrorIconAlignment.TopRight);
            objErrorProvider.SetIconPadding(this.objZalvovexWinGridActividades, 2);

            DataSet DsActividades = new DataSet();

            BBDD objBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();

            // The SELECT for the grid comes from the table class, and the helper below runs it
            // against the main connection.
            string strSQLActividades = Net14Actividades.GetSQLGrid();

            // Cargamos los objetos del grid
            objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGridActividades, strSQLActividades, ref DsActividades, false, objBBDD, new string[] { "Net14Actividades" });

            //Grid Actividades
            objZalvovexGridSoloClass.inicializarEventos();

            // These column names are the same keys the validation below reads cells by, so
            // renaming one means changing both places.
            objZalvovexGridSoloClass.InsertarColumnaGrid("CodActividad", "Código", 80, 80, 100, 4, true, false, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("Descripcion", "Descripción", 350, 50, 350, 50, false, false, true, "Izquierda", 0);

            objZalvovexGridSoloClass.IdFormulario = "140013";

            objZalvovexWinGridActividades.Tag = "140013-1";
            // IdGrid is copied from Tag, so Tag has to be assigned first.
            objZalvovexGridSoloClass.IdGrid = objZalvovexWinGridActividades.Tag.ToString();

            bool bRol = false;
            RolOrathor objRol = null;
            this.roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            // Stops at the first role granting "140013", leaving objRol pointing at it. If none
            // grants it, objRol is the last role examined, or null with no roles, so bRol guards
            // its use.
            for (int i = 0; i < this.roles.getSize() && !bRol; i++)
            {
                objRol = (RolOrathor)this.roles.getAt(i);
                bRol = objRol.tienePermisos("140013");
            }

            if (bRol)
            {
                objZalvovexGridSoloClass.IdRol = objRol.Codigo;
            }

            // First load of the grid, after the form id, grid id and role have been given to the
            // helper.
            objZalvovexGridSoloClass.RefrescarGrid();

        }

        /// <summary>
        /// Returns one shared core instance for the form, creating it on first call.
        /// </summary>
        private ICore GetCore()
        {
            if (this.objCore == null)
                this.objCore = CoreFactory.createCore();
            return this.objCore;
        }

        private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
        {
            // The grid helper built at start is reused, so its grid events are not subscribed
            // again.
            objZalvovexGridSoloClass.RefrescarGrid();
        }

        private void objZalvovexButtonInsertar_Click(object sender, System.EventArgs e)
        {
            // The helper appends a blank row; its cells stay empty until the user fills them, and
            // confirm then reports them.
            objZalvovexGridSoloClass.CrearFilaVacia();
        }

        private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
        {
            // Saving happens only when validation passes; any exception from either step is shown
            // in an error dialog instead of escaping the click.
            try
            {

                if (ComprobacionesErrorProvider())
                {
                    objZalvovexGridSoloClass.Confirmar();
                }

            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Comprobamos que la tabla del grid sea correcta según los datos introducidos
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            // Gathers every problem into one message instead of stopping at the first. Rows are
            // numbered from 1 in grid order.
            bool blnOk = true;
            string strErrorProvider = "";
            int intFilas = 0;
            ArrayList objArrayFilasRepe = new ArrayList();

            foreach (UltraGridRow objRow in objZalvovexWinGridActividades.Rows)
            {
                intFilas += 1;

                //No es correcto el código del producto
                if (objRow.Cells["CodActividad"].Value == System.DBNull.Value)
                {
                    // Only a DBNull value counts as missing here.
                    strErrorProvider += "Fila " + Convert.ToString(intFilas) + " Columna \\Código\\: Debe introducir código de producto\n";
                }

                //No es correcta la descripción
                if (objRow.Cells["Descripcion"].Value == System.DBNull.Value)
                {
                    strErrorProvider += "Fila " + Convert.ToString(intFilas) + " Columna \\Descripción\\: Debe introducir una descripción\n";
                }

                // Called for every row, so a duplicated code is found once per row that has it.
                // ItemRepetido drops the repeats.
                ItemRepetido(ref objArrayFilasRepe, objRow);

            }

            //Alguna de las filas tiene los códigos repetidos
            if (objArrayFilasRepe.Count > 0)
            {
                string strErrorRepetido = string.Empty;

                foreach (string strFilas in objArrayFilasRepe)
                {
                    // Each entry is a '?'-joined list of row numbers from ItemRepetido. For
                    // "2?5?7" the loop writes "Filas 2, 5 y 7": a comma after all but the last
                    // two, and " y " before the last.
                    string[] strArray = strFilas.Split('?');

                    strErrorRepetido += "Filas ";
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        strErrorRepetido += strArray[i];
                        if (i < strArray.Length)
                        {
                            if (i == strArray.Length - 2)
                            {
                                if (strArray.Length > 1)
                                    strErrorRepetido += " y ";
                            }
                            else if (i < strArray.Length - 2)
                                strErrorRepetido += ", ";
                        }
                    }
                    strErrorRepetido += " Columna \\Código\\: Tienen códigos repetidos.\n";
                }
                strErrorProvider += strErrorRepetido;
            }

            //Control del ErrorProvider
            if (!strErrorProvider.Equals(""))
            {
                // Setting an empty error when all rows pass clears an icon left by an earlier
                // failed confirm.
                this.objErrorProvider.SetError(this.objZalvovexWinGridActividades, strErrorProvider);
                blnOk = false;
            }
            else
                this.objErrorProvider.SetError(this.objZalvovexWinGridActividades, "");

            // True only when no message was built.
            return blnOk;
        }

        /// <summary>
        /// Finds every row whose code text equals this row's, records their 1-based numbers, sorts
        /// them and joins them with '?'. The group is added only if that exact string is not
        /// already listed. Example: rows at index 1 and 4 sharing a code both produce "2?5", which
        /// is stored once.
        /// </summary>
        private void ItemRepetido(ref ArrayList objArrayRepetidos, UltraGridRow objRow)
        {
            string strCodigo = objRow.Cells["CodActividad"].Text;

            ArrayList objArrayRowIndex = new ArrayList();

            foreach (UltraGridRow objRowChild in objZalvovexWinGridActividades.Rows)
            {
                if (objRowChild.Cells["CodActividad"].Text == strCodigo && !objArrayRowIndex.Contains(objRowChild.Index + 1))
                {
                    objArrayRowIndex.Add(objRowChild.Index + 1);
                }
            }

            string strItemArray = string.Empty;

            // A code found in just one row (its own) is not a duplicate.
            if (objArrayRowIndex.Count > 1)
            {
                objArrayRowIndex.Sort();
                for (int i = 0; i < objArrayRowIndex.Count; i++)
                {
                    strItemArray += Convert.ToString(objArrayRowIndex[i]);
                    if (i < objArrayRowIndex.Count - 1)
                    {
                        strItemArray += "?";
                    }
                }
                if (!objArrayRepetidos.Contains(strItemArray))
                {
                    objArrayRepetidos.Add(strItemArray);
                }
            }

        }

        private void FormCRMActividades_Closed(object sender, System.EventArgs e)
        {
            // Tells the module to drop its reference to this form, keyed by the form's Name.
            Comunicacion.ModuloCRM.CRM.LiberarReferencia(Name);
        }

        protected override bool F2()
        {
            // Key shortcuts reuse the button handlers; the null sender and args are fine because
            // the handlers ignore them.
            this.objZalvovexButton_Confirmar_Click(null, null);
            return true;
        }

        protected override bool F3()
        {
            this.objZalvovexButtonInsertar_Click(null, null);
            return true;
        }

        protected override bool F5()
        {
            this.objZalvovexButtonRefrescar_Click(null, null);
            return true;
        }

        protected override bool Escape()
        {
            // Escape closes the form the same way the Cancel button does.
            Close();
            return true;
        }

        public void setScreenId()
        {
            // The screen id's string form is appended to the window title.
            ScreenId objScreenID = new ScreenId("14", "140013");
            this.Text = this.Text + objScreenID;
        }

        private void objZalvovexButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

    }
}
