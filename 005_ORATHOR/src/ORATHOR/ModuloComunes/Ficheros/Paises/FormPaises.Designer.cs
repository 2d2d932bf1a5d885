namespace ORATHOR.ModuloComunes.Ficheros.Paises
{
    using VelvoRia.Core;
    using VelvoRia.Core.Seguridad;
    using WelriTor;
    using BrariTor;
    using IxraRex;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;
    using System.Windows.Forms;
    using System;
    using System.Drawing;
    using VelvoRia.SQLOrathor.Tablas;
    using Zalvovex.WinForms.Util;
    using Zalvovex.Interfaces;
    using Zalvovex.Interfaces.Util;
    using VelvoRia.LogicaNegocio;
    using ActiveReports = global::DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;

    partial class FormPaises
    {
        #region Declaraciones
        private ZalvovexButton objZalvovexButton_Refrescar;
        private ZalvovexButton objZalvovexButton_Confirmar;
        private ZalvovexButton objZalvovexButton_InsertarLinea;
        private ZalvovexWinGrid objZalvovexWinGrid_Paises;
        private ErrorProvider objErrorProviderGrid;
        private ZalvovexGridSoloClass objZalvovexGridSoloClass;
        private ToolTip toolTip1;
        /// <summary>
        ///  Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private BusinessContainer<RolOrathor> roles;
        private ICore objCore;
        #endregion Declaraciones

        #region Dispose
        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se han de eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region CódigoGeneradoPorDiseñador
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGrid_Paises = new WelriTor.ZalvovexWinGrid();
            this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Paises)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButton_Refrescar
            // 
            this.objZalvovexButton_Refrescar.Clave = false;
            this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(183, 8);
            this.objZalvovexButton_Refrescar.ModificableDiseño = true;
            this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_Refrescar.ModificableVisible = true;
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
            this.objZalvovexButton_Refrescar.ZalvovexVisible = true;
            this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButton_Refrescar.SoloLectura = false;
            this.objZalvovexButton_Refrescar.TabIndex = 18;
            this.objZalvovexButton_Refrescar.Text = "Refrescar";
            this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
            // 
            // objZalvovexButton_Confirmar
            // 
            this.objZalvovexButton_Confirmar.Clave = false;
            this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(94, 8);
            this.objZalvovexButton_Confirmar.ModificableDiseño = true;
            this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
            this.objZalvovexButton_Confirmar.ModificableVisible = true;
            this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
            this.objZalvovexButton_Confirmar.ZalvovexVisible = true;
            this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButton_Confirmar.SoloLectura = false;
            this.objZalvovexButton_Confirmar.TabIndex = 19;
            this.objZalvovexButton_Confirmar.Text = "Confirmar";
            this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objZalvovexButton_InsertarLinea
            // 
            this.objZalvovexButton_InsertarLinea.Clave = false;
            this.objZalvovexButton_InsertarLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexButton_InsertarLinea.ModificableDiseño = true;
            this.objZalvovexButton_InsertarLinea.ModificableHabilitado = true;
            this.objZalvovexButton_InsertarLinea.ModificableVisible = true;
            this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
            this.objZalvovexButton_InsertarLinea.ZalvovexVisible = true;
            this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButton_InsertarLinea.SoloLectura = false;
            this.objZalvovexButton_InsertarLinea.TabIndex = 17;
            this.objZalvovexButton_InsertarLinea.Text = "Insertar";
            this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
            // 
            // objZalvovexWinGrid_Paises
            // 
            this.objZalvovexWinGrid_Paises.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_Paises.Clave = false;
            this.objZalvovexWinGrid_Paises.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_Paises.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexWinGrid_Paises.ModificableDiseño = true;
            this.objZalvovexWinGrid_Paises.ModificableHabilitado = true;
            this.objZalvovexWinGrid_Paises.ModificableVisible = false;
            this.objZalvovexWinGrid_Paises.Name = "objZalvovexWinGrid_Paises";
            this.objZalvovexWinGrid_Paises.ZalvovexVisible = true;
            this.objZalvovexWinGrid_Paises.Size = new System.Drawing.Size(320, 296);
            this.objZalvovexWinGrid_Paises.SoloLectura = false;
            this.objZalvovexWinGrid_Paises.TabIndex = 16;
            this.objZalvovexWinGrid_Paises.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_Paises.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_Paises_AfterRowsDeleted);
            // 
            // objErrorProviderGrid
            // 
            this.objErrorProviderGrid.BlinkRate = 300;
            this.objErrorProviderGrid.ContainerControl = this;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 0;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 0;
            this.toolTip1.ShowAlways = true;
            // 
            // FormPaises
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(352, 357);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexButton_InsertarLinea);
            this.Controls.Add(this.objZalvovexWinGrid_Paises);
            this.Name = "FormPaises";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "A/B/C/M Países";
            this.Closed += new System.EventHandler(this.FormPaises_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormPaises_Closing);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPaises_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Paises)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion CódigoGeneradoPorDiseñador
    }
}
