/*
 * Shows contact types in an editable grid so the user can add rows, check them and save them. The
 * constructor builds the controls and then calls IntializeForm. That method binds the grid through
 * a ZalvovexGridSoloClass helper to a select on the Net14TipoContacto table, defines the two
 * columns and ties the helper to screen "140009" and to a role of the user that grants permission
 * for it. Confirming first runs ComprobacionesErrorProvider, which collects missing-value and
 * duplicate-code messages using ItemRepetido. It calls the helper's Confirmar only when no message
 * was produced. F2, F3, F5 and Escape trigger the same actions as the buttons.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;

namespace ORATHOR.ModuloCRM.CRM
{
    public class FormCRMTiposContacto : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
    {
        #region Variables

        private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        /// <summary>
        /// Public and typed as the nested ZalvovexWinGridInterna; the validation methods read its
        /// rows by the column keys defined in IntializeForm.
        /// </summary>
        public FormCRMTiposContacto.ZalvovexWinGridInterna objZalvovexWinGridTiposContacto;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private System.ComponentModel.IContainer components;

        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
        private System.Windows.Forms.ErrorProvider objErrorProvider;

        /// <summary>
        /// Re-read from the core on every IntializeForm call, so it reflects the user's roles at
        /// the last refresh.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Null until GetCore creates it on first use, then reused for the life of the form.
        /// </summary>
        private VelvoRia.Core.ICore objCore;

        /// <summary>
        /// Replaced by a new instance on every IntializeForm call, together with a fresh DataSet.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;

        #endregion

        

        #region Constructs
        //
        // The constructor
        //
        public FormCRMTiposContacto()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Must follow InitializeComponent, because it uses the grid and the error provider
            // that InitializeComponent creates.
            IntializeForm();

            // Translates the control texts for screen "140009" into the current user's language.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "140009", VelvoRia.LogicaNegocio.DatosUser.Idioma);

            // Appends the screen id to whatever title the form has at this point.
            this.setScreenId();
        }


        //
        // Clean up any resources being used.
        //
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not from the finalizer
            // path.
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCRMTiposContacto));
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridTiposContacto = new FormCRMTiposContacto.ZalvovexWinGridInterna();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTiposContacto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(16, 8);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 9;
            this.objZalvovexButtonInsertar.Text = "Insertar [F3]";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(234, 8);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 8;
            this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexWinGridTiposContacto
            // 
            this.objZalvovexWinGridTiposContacto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridTiposContacto.Clave = false;
            this.objZalvovexWinGridTiposContacto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridTiposContacto.Location = new System.Drawing.Point(16, 37);
            this.objZalvovexWinGridTiposContacto.ModificableDiseño = true;
            this.objZalvovexWinGridTiposContacto.ModificableHabilitado = true;
            this.objZalvovexWinGridTiposContacto.ModificableVisible = true;
            this.objZalvovexWinGridTiposContacto.Name = "objZalvovexWinGridTiposContacto";
            this.objZalvovexWinGridTiposContacto.ZalvovexVisible = true;
            this.objZalvovexWinGridTiposContacto.Size = new System.Drawing.Size(985, 643);
            this.objZalvovexWinGridTiposContacto.SoloLectura = false;
            this.objZalvovexWinGridTiposContacto.TabIndex = 10;
            this.objZalvovexWinGridTiposContacto.Text = "Tipos de Contacto";
            this.objZalvovexWinGridTiposContacto.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(125, 8);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 11;
            this.objZalvovexButtonConfirmar.Text = "Confirmar [F2]";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(897, 8);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 12;
            this.objZalvovexButtonCancelar.Text = "Cancelar [Esc]";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
            // 
            // FormCRMTiposContacto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 696);
            this.Controls.Add(this.objZalvovexButtonCancelar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexWinGridTiposContacto);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCRMTiposContacto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Mantenimiento de Tipos de Contacto";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closed += new System.EventHandler(this.FormCRMTiposContacto_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTiposContacto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        





        /// <summary>
        /// Called from the constructor and again from the Refrescar button. Each call rebuilds the
        /// grid helper, re-reads the roles and reloads the data.
        /// </summary>
        private void IntializeForm()
        {
            // The error icon sits at the grid's top-right corner, where
            // ComprobacionesErrorProvider sets its message.
            this.objErrorProvider.SetIconAlignment(objZalvovexWinGridTiposContacto, ErrorIconAlignment.TopRight);
            this.objErrorProvider.SetIconPadding(objZalvovexWinGridTiposContacto, 2);


            DataSet objDataSet = new DataSet();

            Zalvovex.BasesDatos.BBDD objbbdd = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            string strSqlGetCampanyas = VelvoRia.SQLOrathor.Tablas.Net14TipoContacto.SelectTiposContacto(objbbdd);

            WelriTor.ZalvovexWinGrid grid = objZalvovexWinGridTiposContacto;

            // The grid is passed by ref through a local variable because a field of the derived
            // type cannot be passed as a ref of the base grid type.
            this.objZalvovexGridSoloClass = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref grid, strSqlGetCampanyas, ref objDataSet, false, objbbdd, new string[] { "Net14TipoContacto" });
            this.objZalvovexGridSoloClass.inicializarEventos();
            // The column keys "CodTipoContacto" and "Descripcion" must match the cell names used
            // by ComprobacionesErrorProvider and ItemRepetido.
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("CodTipoContacto", "Código", 80, 80, 100, 4, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("Descripcion", "Descripción", 350, 50, 350, 50, false, false, true, "Izquierda", 0);

            this.objZalvovexGridSoloClass.IdFormulario = "140009";

            // The tag "140009-1" identifies this grid within screen "140009" and is copied to the
            // helper as IdGrid.
            grid.Tag = "140009-1";
            this.objZalvovexGridSoloClass.IdGrid = grid.Tag.ToString();

            bool tienePermisoUsuario = false;
            RolOrathor rol = null;
            //  Se comprueban los roles asociados al usuario.
            roles = this.GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            // The loop stops at the first role that grants "140009". After it ends, rol holds that
            // role, or the last role checked if none grants it.
            for (int i = 0; i < roles.getSize() && !tienePermisoUsuario; i++)
            {
                rol = (RolOrathor)roles.getAt(i);
                // Ensures IdRol is set only when a granting role was found. Otherwise the new
                // helper keeps its default role.
                tienePermisoUsuario = rol.tienePermisos("140009");
            }
            // Comprobamos si el usuario tiene permisos
            if (tienePermisoUsuario)
            {
                // Le asociamos el rol a la clase objZalvovexGridSoloClass
                this.objZalvovexGridSoloClass.IdRol = rol.Codigo;
            }

            // Runs the select and fills the grid through the helper.
            this.objZalvovexGridSoloClass.RefrescarGrid();

        }


        /// <summary>
        /// Creates the core lazily, so the constructor and later refreshes share one instance.
        /// </summary>
        private ICore GetCore()
        {
            if (this.objCore == null)
            {
                //  Instanciamos el objeto core.
                this.objCore = CoreFactory.createCore();
            }
            return this.objCore;
        }






        #region Métodos Privados
        private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Rebuilds everything, including roles and permissions. Any exception is shown in
                // a FormException dialog instead of escaping the click handler.
                this.IntializeForm();
                this.objZalvovexGridSoloClass.RefrescarGrid();

            }
            catch (Exception oException)
            {
                FormException objFormException = new FormException(oException);
                objFormException.ShowDialog();
            }
        }

        private void objZalvovexButtonInsertar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Adds a blank row to the grid; its values are checked only when the user
                // confirms.
                this.objZalvovexGridSoloClass.CrearFilaVacia();
            }
            catch (Exception oException)
            {
                FormException objFormException = new FormException(oException);
                objFormException.ShowDialog();
            }
        }

        private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A save happens only when validation returns true, which means no error text was
                // built.
                if (ComprobacionesErrorProvider())
                {
                    this.objZalvovexGridSoloClass.Confirmar();
                }
            }
            catch (Exception oException)
            {
                FormException objFormException = new FormException(oException);
                objFormException.ShowDialog();
            }
        }



        /// <summary>
        /// Realiza las comprobaciones de las filas y que no existan códigos repetidos.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            // Returns true when no error text is produced. The text is also placed on the grid's
            // error icon, or cleared from it.
            bool linvalido = true;
            string strError = "";
            // Counts rows from 1 in enumeration order, so the third row reports "Fila 3".
            int indice = 0;
            ArrayList arrayRepetidos = new ArrayList();

            foreach (UltraGridRow objRow in this.objZalvovexWinGridTiposContacto.Rows)
            {
                indice++;
                // A cell counts as missing only when its value is DBNull.
                if (objRow.Cells["CodTipoContacto"].Value == DBNull.Value)
                {
                    strError = strError + "Fila " + Convert.ToString(indice) + " Columna \\Código\\: Debe introducir código de producto\n";
                }

                if (objRow.Cells["Descripcion"].Value == DBNull.Value)
                {
                    strError = strError + "Fila " + Convert.ToString(indice) + " Columna \\Descripción\\: Debe introducir una descripción\n";
                }

                // Comprobamos que el código no esté repetido
                ItemRepetido(ref arrayRepetidos, objRow);
            }

            // Comprobamos si hay códigos repetidos.
            if (arrayRepetidos.Count > 0)
            {
                string strFilas = string.Empty;

                // Each entry holds one group of row numbers joined by '?'. For example, "2?5?7"
                // becomes "Filas 2, 5 y 7", and "3?4" becomes "Filas 3 y 4".
                for (int i = 0; i < arrayRepetidos.Count; i++)
                {
                    string[] arrayEspacios = ((string)arrayRepetidos[i]).Split('?');
                    strFilas += "Filas ";

                    for (int j = 0; j < arrayEspacios.Length; j++)
                    {
                        strFilas += arrayEspacios[j];
                        if (j < arrayEspacios.Length)
                        {
                            // " y " goes before the last number, and ", " goes between the earlier
                            // ones.
                            if (j == arrayEspacios.Length - 2)
                            {
                                if (arrayEspacios.Length > 1)
                                {
                                    strFilas += " y ";
                                }
                            }
                            else if (j < arrayEspacios.Length - 2)
                            {
                                strFilas += ", ";
                            }
                        }
                    }
                    strFilas += " Columna \\Código\\: Tienen códigos repetidos.\n";
                }

                strError += strFilas;

            }

            // A non-empty message shows the grid's error icon. An empty string removes it, so a
            // corrected grid no longer shows the old errors.
            if (!strError.Equals(""))
            {
                this.objErrorProvider.SetError(this.objZalvovexWinGridTiposContacto, strError);
                linvalido = false;
            }
            else
            {
                this.objErrorProvider.SetError(this.objZalvovexWinGridTiposContacto, "");
            }
            return linvalido;
        }

        /// <summary>
        /// Compares the code text of the given row with every row in the grid, itself included. If
        /// two or more rows match, it adds their sorted 1-based numbers, joined by '?', to the
        /// shared list.
        /// </summary>
        private void ItemRepetido(ref System.Collections.ArrayList objArrayRepetidos, UltraGridRow objRow)
        {
            string strCodigoArticulo = objRow.Cells["CodTipoContacto"].Text;
            ArrayList arrayIndices = new ArrayList();

            foreach (UltraGridRow objRowTmp in this.objZalvovexWinGridTiposContacto.Rows)
            {
                // Buscamos las filas con el mismo código
                if (objRowTmp.Cells["CodTipoContacto"].Text.Equals(strCodigoArticulo))
                {
                    // Prevents the same row number from being counted twice within one group.
                    if (!arrayIndices.Contains(objRowTmp.Index + 1))
                    {
                        arrayIndices.Add(objRowTmp.Index + 1);
                    }
                }
            }

            // A single match is only the row matching itself, so it is not a duplicate.
            if (arrayIndices.Count > 1)
            {
                string strArrayString = string.Empty;

                // Ordenamos el array
                arrayIndices.Sort();

                // Sorting first makes every row in a group produce the same string. For example,
                // rows 5, 2 and 7 all yield "2?5?7".
                for (int i = 0; i < arrayIndices.Count; i++)
                {
                    strArrayString += Convert.ToString(arrayIndices[i]);

                    if (i < arrayIndices.Count - 1)
                    {
                        strArrayString += "?";
                    }

                }

                // Each group is recorded once, even though this method runs for every row in the
                // group.
                if (!objArrayRepetidos.Contains(strArrayString))
                {
                    objArrayRepetidos.Add(strArrayString);
                }
            }

        }



        private void FormCRMTiposContacto_Closed(object sender, System.EventArgs e)
        {
            // Releases the module's reference to this form, keyed by the form's Name.
            Comunicacion.ModuloCRM.CRM.LiberarReferencia(this.Name);
        }


        /// <summary>
        /// Acciones al presionar F2
        /// </summary>
        protected override bool F2()
        {
            // The key does nothing when the button is hidden or disabled. It still reports the key
            // as handled.
            if (this.objZalvovexButtonConfirmar.Visible && this.objZalvovexButtonConfirmar.Enabled)
            {
                objZalvovexButton_Confirmar_Click(null, null);
            }
            return true;
        }

        /// <summary>
        /// Acciones al presionar F3
        /// </summary>
        protected override bool F3()
        {
            if (this.objZalvovexButtonInsertar.Visible && this.objZalvovexButtonInsertar.Enabled)
            {
                // Goes through the same handler as the button, so errors are shown the same way.
                this.objZalvovexButtonInsertar_Click(null, null);
            }
            return true;
        }

        /// <summary>
        /// Acciones al presionar F5
        /// </summary>
        protected override bool F5()
        {
            if (this.objZalvovexButtonRefrescar.Visible && this.objZalvovexButtonRefrescar.Enabled)
            {
                // Reloading from F5 also reloads the roles and rebuilds the grid helper, exactly
                // like clicking the button.
                this.objZalvovexButtonRefrescar_Click(null, null);
            }
            return true;
        }

        /// <summary>
        /// Acciones al presionar Escape
        /// </summary>
        protected override bool Escape()
        {
            // Escape closes the form directly, which runs the Closed handler.
            this.Close();
            return true;
        }

        private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region IScreenId Members

        public void setScreenId()
        {
            // Builds the id from "14" and "140009" and appends its string form to the window
            // title.
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("14", "140009");
            this.Text = this.Text + screenId;
        }

        #endregion

        #region ZalvovexWinGrid
        /// <summary>
        /// Grid de la pantalla de mantenimiento de los tipos de contacto.
        /// </summary>
        public class ZalvovexWinGridInterna : WelriTor.ZalvovexWinGrid
        {
            #region Constructores y propiedades

            /// <summary>
            /// Adds no behavior; all grid features come from the base grid type.
            /// </summary>
            public ZalvovexWinGridInterna()
            {
            }

            #endregion

        }

        #endregion
    }
}
