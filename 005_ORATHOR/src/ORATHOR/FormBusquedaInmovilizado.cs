using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using WelriTor;
using GarlaVan;
using IxraRex;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor;
using Zalvovex.WinForms.Util;

using ORATHOR.Comunicacion;
using Tablas = VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR
{
    /// <summary>
    /// Búsqueda de inmovilizados
    /// </summary>
    public class FormBusquedaInmovilizado : Form
    {
        #region Atributos de instancia

        private IContainer components;
        private ZalvovexPanel objZalvovexPanelPrincipal;
        private ZalvovexButton objZalvovexButtonAceptar;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoInmovilizado;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionInmovilizado;
        private ZalvovexLabel objZalvovexLabelInmovilizado;
        private ZalvovexButton objZalvovexButtonBusquedaInmovilizado;
        /// <summary>
        /// Its item positions are treated as the TipoInmovilizado enum values, both when the
        /// default is set and when the selection is read back.
        /// </summary>
        private ZalvovexComboEditor objZalvovexComboEditorTipo;
        private ZalvovexLabel objZalvovexLabelTipo;
        /// <summary>
        /// Shows validation messages next to the code editor only; an empty message clears the
        /// icon.
        /// </summary>
        private ErrorProvider objErrorProviderInmovilizado;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public FormBusquedaInmovilizado()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, because it configures controls that
            // InitializeComponent creates.
            this.InitializeForm();
        }

        #endregion

        #region Métodos de instancia

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the error provider was created with
            // it, so it is released along with it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método de inicialización del componente
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexTextEditorCodigoInmovilizado = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionInmovilizado = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelInmovilizado = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaInmovilizado = new WelriTor.ZalvovexButton();
            this.objZalvovexPanelPrincipal = new WelriTor.ZalvovexPanel();
            this.objZalvovexLabelTipo = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorTipo = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objErrorProviderInmovilizado = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoInmovilizado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionInmovilizado)).BeginInit();
            this.objZalvovexPanelPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderInmovilizado)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexTextEditorCodigoInmovilizado
            // 
            this.objZalvovexTextEditorCodigoInmovilizado.AutoSize = false;
            this.objZalvovexTextEditorCodigoInmovilizado.Clave = false;
            this.objZalvovexTextEditorCodigoInmovilizado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoInmovilizado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoInmovilizado.Location = new System.Drawing.Point(91, 6);
            this.objZalvovexTextEditorCodigoInmovilizado.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoInmovilizado.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoInmovilizado.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoInmovilizado.Name = "objZalvovexTextEditorCodigoInmovilizado";
            this.objZalvovexTextEditorCodigoInmovilizado.Size = new System.Drawing.Size(140, 20);
            this.objZalvovexTextEditorCodigoInmovilizado.SoloLectura = false;
            this.objZalvovexTextEditorCodigoInmovilizado.TabIndex = 1;
            this.objZalvovexTextEditorCodigoInmovilizado.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoInmovilizado_Leave);
            // 
            // objZalvovexTextEditorDescripcionInmovilizado
            // 
            this.objZalvovexTextEditorDescripcionInmovilizado.AutoSize = false;
            this.objZalvovexTextEditorDescripcionInmovilizado.Clave = false;
            this.objZalvovexTextEditorDescripcionInmovilizado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionInmovilizado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionInmovilizado.Location = new System.Drawing.Point(275, 6);
            this.objZalvovexTextEditorDescripcionInmovilizado.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionInmovilizado.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionInmovilizado.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionInmovilizado.Name = "objZalvovexTextEditorDescripcionInmovilizado";
            this.objZalvovexTextEditorDescripcionInmovilizado.Size = new System.Drawing.Size(361, 20);
            this.objZalvovexTextEditorDescripcionInmovilizado.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionInmovilizado.TabIndex = 3;
            // 
            // objZalvovexLabelInmovilizado
            // 
            this.objZalvovexLabelInmovilizado.Clave = false;
            this.objZalvovexLabelInmovilizado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelInmovilizado.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelInmovilizado.ModificableDiseño = true;
            this.objZalvovexLabelInmovilizado.ModificableHabilitado = true;
            this.objZalvovexLabelInmovilizado.ModificableVisible = true;
            this.objZalvovexLabelInmovilizado.Name = "objZalvovexLabelInmovilizado";
            this.objZalvovexLabelInmovilizado.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexLabelInmovilizado.SoloLectura = false;
            this.objZalvovexLabelInmovilizado.TabIndex = 0;
            this.objZalvovexLabelInmovilizado.Text = "Inmovilizado";
            // 
            // objZalvovexButtonBusquedaInmovilizado
            // 
            this.objZalvovexButtonBusquedaInmovilizado.Clave = false;
            this.objZalvovexButtonBusquedaInmovilizado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaInmovilizado.Location = new System.Drawing.Point(233, 4);
            this.objZalvovexButtonBusquedaInmovilizado.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaInmovilizado.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaInmovilizado.ModificableVisible = true;
            this.objZalvovexButtonBusquedaInmovilizado.Name = "objZalvovexButtonBusquedaInmovilizado";
            this.objZalvovexButtonBusquedaInmovilizado.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaInmovilizado.SoloLectura = false;
            this.objZalvovexButtonBusquedaInmovilizado.TabIndex = 2;
            this.objZalvovexButtonBusquedaInmovilizado.Text = "B";
            this.objZalvovexButtonBusquedaInmovilizado.Click += new System.EventHandler(this.objZalvovexButtonBusquedaInmovilizado_Click);
            // 
            // objZalvovexPanelPrincipal
            // 
            this.objZalvovexPanelPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelPrincipal.Clave = false;
            this.objZalvovexPanelPrincipal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelTipo);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexComboEditorTipo);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelInmovilizado);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionInmovilizado);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoInmovilizado);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaInmovilizado);
            this.objZalvovexPanelPrincipal.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexPanelPrincipal.ModificableDiseño = true;
            this.objZalvovexPanelPrincipal.ModificableHabilitado = true;
            this.objZalvovexPanelPrincipal.ModificableVisible = false;
            this.objZalvovexPanelPrincipal.Name = "objZalvovexPanelPrincipal";
            this.objZalvovexPanelPrincipal.Size = new System.Drawing.Size(644, 63);
            this.objZalvovexPanelPrincipal.SoloLectura = false;
            this.objZalvovexPanelPrincipal.TabIndex = 0;
            // 
            // objZalvovexLabelTipo
            // 
            this.objZalvovexLabelTipo.Clave = false;
            this.objZalvovexLabelTipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipo.Location = new System.Drawing.Point(8, 36);
            this.objZalvovexLabelTipo.ModificableDiseño = true;
            this.objZalvovexLabelTipo.ModificableHabilitado = true;
            this.objZalvovexLabelTipo.ModificableVisible = true;
            this.objZalvovexLabelTipo.Name = "objZalvovexLabelTipo";
            this.objZalvovexLabelTipo.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexLabelTipo.SoloLectura = false;
            this.objZalvovexLabelTipo.TabIndex = 4;
            this.objZalvovexLabelTipo.Text = "Tipo";
            // 
            // objZalvovexComboEditorTipo
            // 
            this.objZalvovexComboEditorTipo.Clave = false;
            this.objZalvovexComboEditorTipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorTipo.Location = new System.Drawing.Point(91, 34);
            this.objZalvovexComboEditorTipo.ModificableDiseño = true;
            this.objZalvovexComboEditorTipo.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipo.ModificableVisible = false;
            this.objZalvovexComboEditorTipo.Name = "objZalvovexComboEditorTipo";
            this.objZalvovexComboEditorTipo.Size = new System.Drawing.Size(140, 21);
            this.objZalvovexComboEditorTipo.SoloLectura = false;
            this.objZalvovexComboEditorTipo.TabIndex = 5;
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(577, 79);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 1;
            this.objZalvovexButtonAceptar.Text = "Aceptar";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objErrorProviderInmovilizado
            // 
            this.objErrorProviderInmovilizado.ContainerControl = this;
            // 
            // FormBusquedaInmovilizado
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(658, 108);
            this.Controls.Add(this.objZalvovexButtonAceptar);
            this.Controls.Add(this.objZalvovexPanelPrincipal);
            this.Name = "FormBusquedaInmovilizado";
            this.Text = "Búsqueda de inmovilizado";
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoInmovilizado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionInmovilizado)).EndInit();
            this.objZalvovexPanelPrincipal.ResumeLayout(false);
            this.objZalvovexPanelPrincipal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderInmovilizado)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Método de inicialización de la forma
        /// </summary>
        private void InitializeForm()
        {
            // Imágenes de los botones
            this.objZalvovexButtonAceptar.Appearance.Image = Imagenes.GetBotonConfirmar();
            this.objZalvovexButtonBusquedaInmovilizado.Appearance.Image = Imagenes.GetBotonBuscarConcreto();

            // Parámetros de ErrorProvider
            this.objErrorProviderInmovilizado.SetIconAlignment(this.objZalvovexTextEditorCodigoInmovilizado, ErrorIconAlignment.MiddleLeft);
            // Places the error icon 2 pixels to the left of the code box, so it stays inside the
            // panel's left margin.
            this.objErrorProviderInmovilizado.SetIconPadding(this.objZalvovexTextEditorCodigoInmovilizado, 2);

            // El control de la descripción no es editable
            this.objZalvovexTextEditorDescripcionInmovilizado.Enabled = false;

            // Parámetros de los controles
            Combos.CargarComboTiposDeInmovilizado(this.objZalvovexComboEditorTipo);
            // Sets the default from the enum's integer value, so the combo's item order must match
            // the enum's order.
            this.objZalvovexComboEditorTipo.SelectedIndex = Enumerados.ToInt(Enumerados.TipoInmovilizado.Todos);
        }

        /// <summary>
        /// Método para realizar las comprobaciones del formulario
        /// </summary>
        /// <returns>Devuelve true si todas las comprobaciones son correctas y false si hubo algún error</returns>
        private bool ComprobacionesErrorProvider()
        {
            // Resultado de las comprobaciones
            bool error = true;

            // Se realizan las comprobaciones y se muestran los mensajes de error
            if (this.objZalvovexTextEditorCodigoInmovilizado.Text.Trim().Equals(""))
            {
                // The empty case is tested first, so the database is never asked about an empty
                // code.
                this.objErrorProviderInmovilizado.SetError(this.objZalvovexTextEditorCodigoInmovilizado, "Debe introducir el código de inmovilizado obligatoriamente");
                // Here true means every check passed, even though the variable is named error.
                error = false;
            }
            else if (!Tablas.Inmovili.Existe(this.objZalvovexTextEditorCodigoInmovilizado.Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
            {
                // The trimmed code is looked up on the main connection, so surrounding spaces do
                // not cause a mismatch.
                this.objErrorProviderInmovilizado.SetError(this.objZalvovexTextEditorCodigoInmovilizado, "El código de inmovilizado introducido no existe");
                error = false;
            }
            else
            {
                // A valid code clears any message left over from an earlier failed check.
                this.objErrorProviderInmovilizado.SetError(this.objZalvovexTextEditorCodigoInmovilizado, "");
            }

            return error;
        }

        #endregion

        #region Métodos buscados visualmente

        /// <summary>
        /// Evento clic del botón "Búsqueda de Inmovilizado"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBusquedaInmovilizado_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dataTableInmovilizado;

                // Only the first row of the returned table is used; with no rows the fields keep
                // their current values.
                dataTableInmovilizado = Busquedas.Inmovilizados();

                if (dataTableInmovilizado.Rows.Count > 0)
                {
                    // Column 0 is taken as the code and column 1 as the description, both trimmed.
                    this.objZalvovexTextEditorCodigoInmovilizado.Text = Convert.ToString(dataTableInmovilizado.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescripcionInmovilizado.Text = Convert.ToString(dataTableInmovilizado.Rows[0][1]).Trim();
                    // This clears the error icon without running ComprobacionesErrorProvider on
                    // the new code.
                    this.objErrorProviderInmovilizado.SetError(this.objZalvovexTextEditorCodigoInmovilizado, "");
                }
            }
            catch (BrariTorException exeGeneral)
            {
                // Both catch blocks show the exception in FormException, and the dialog stays open
                // afterwards.
                FormException fExcepcion = new FormException(exeGeneral);
                fExcepcion.ShowDialog();
            }
            catch (Exception exc)
            {
                FormException fExcepcion = new FormException(exc);
                fExcepcion.ShowDialog();
            }
        }
        
        /// <summary>
        /// Evento que se realiza cuando sale del control código de Inmovilizado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexTextEditorCodigoInmovilizado_Leave(object sender, EventArgs e)
        {
            // Se realizan las comprobaciones establecidas
            if (this.ComprobacionesErrorProvider())
            {
                // The description is fetched only after validation succeeds; on failure it keeps
                // its previous text.
                this.objZalvovexTextEditorDescripcionInmovilizado.Text = Tablas.Inmovili.Descripcion(this.objZalvovexTextEditorCodigoInmovilizado.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
            }
        }

        /// <summary>
        /// Evento clic del botón aceptar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            // Se realizan las comprobaciones establecidas
            if (this.ComprobacionesErrorProvider())
            {
                DataTable dataTable = new DataTable();
                // Both columns are declared as strings and are filled in the order code, then
                // type.
                dataTable.Columns.Add("CodigoInmovilizado", System.Type.GetType("System.String"));
                dataTable.Columns.Add("CodigoTipoInmovilizado", System.Type.GetType("System.String"));

                // The selected index is mapped back through Enumerados, which relies on the same
                // index-to-enum order used when the default was set.
                dataTable.Rows.Add(new object[] {this.objZalvovexTextEditorCodigoInmovilizado.Text.Trim(),
                                                 Enumerados.ToTipoInmovilizado(this.objZalvovexComboEditorTipo.SelectedIndex),                                      
                                                });

                // The message is a list with the form's Name first and the result table second.
                Busquedas.Mensaje(new ArrayList{this.Name, dataTable});

                // The dialog closes only after a successful check and a sent message; otherwise it
                // stays open showing the error icon.
                this.Close();
            }
        }

        #endregion
    }
}
