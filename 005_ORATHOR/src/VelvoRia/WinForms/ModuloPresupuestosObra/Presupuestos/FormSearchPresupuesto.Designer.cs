using Controles = WelriTor;
namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    partial class FormSearchPresupuesto
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSearchPresupuesto));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexGroupBox_presupuestos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButton_searchPres = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditor_codigoPres = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_descPresup = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_codigoObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_descObra = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButton_searchObra = new WelriTor.ZalvovexButton();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexGroupBox_bdPrecios = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButton_CrearBasePrecios = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditor_codigoBDPrecios = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_descBDPrecios = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButton_searchBDPrecios = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Aceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Cancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBox_acciones = new WelriTor.ZalvovexGroupBox();
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexTabControl = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.zalvovexButton1 = new WelriTor.ZalvovexButton();
            this.zalvovexTextEditor1 = new WelriTor.ZalvovexTextEditor();
            this.zalvovexTextEditor2 = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.zalvovexTextEditor3 = new WelriTor.ZalvovexTextEditor();
            this.zalvovexTextEditor4 = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.zalvovexButton2 = new WelriTor.ZalvovexButton();
            this.ultraTabPageControl1.SuspendLayout();
            this.objZalvovexGroupBox_presupuestos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_codigoPres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descPresup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_codigoObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descObra)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.objZalvovexGroupBox_bdPrecios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_codigoBDPrecios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descBDPrecios)).BeginInit();
            this.objZalvovexGroupBox_acciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).BeginInit();
            this.objZalvovexTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor4)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexGroupBox_presupuestos);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(783, 84);
            // 
            // objZalvovexGroupBox_presupuestos
            // 
            this.objZalvovexGroupBox_presupuestos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBox_presupuestos.Clave = false;
            this.objZalvovexGroupBox_presupuestos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexButton_searchPres);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexTextEditor_codigoPres);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexTextEditor_descPresup);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexTextEditor_codigoObra);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexTextEditor_descObra);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.zalvovexLabel5);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexButton_searchObra);
            this.objZalvovexGroupBox_presupuestos.Location = new System.Drawing.Point(6, 3);
            this.objZalvovexGroupBox_presupuestos.ModificableDiseño = true;
            this.objZalvovexGroupBox_presupuestos.ModificableHabilitado = true;
            this.objZalvovexGroupBox_presupuestos.ModificableVisible = true;
            this.objZalvovexGroupBox_presupuestos.Name = "objZalvovexGroupBox_presupuestos";
            this.objZalvovexGroupBox_presupuestos.ZalvovexVisible = true;
            this.objZalvovexGroupBox_presupuestos.Size = new System.Drawing.Size(770, 72);
            this.objZalvovexGroupBox_presupuestos.SoloLectura = false;
            this.objZalvovexGroupBox_presupuestos.TabIndex = 0;
            this.objZalvovexGroupBox_presupuestos.TabStop = false;
            this.objZalvovexGroupBox_presupuestos.Text = "Filtros";
            // 
            // objZalvovexButton_searchPres
            // 
            this.objZalvovexButton_searchPres.Clave = false;
            this.objZalvovexButton_searchPres.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_searchPres.ImageSize = new System.Drawing.Size( 18, 18);
            this.objZalvovexButton_searchPres.Location = new System.Drawing.Point(500, 27);
            this.objZalvovexButton_searchPres.ModificableDiseño = true;
            this.objZalvovexButton_searchPres.ModificableHabilitado = true;
            this.objZalvovexButton_searchPres.ModificableVisible = true;
            this.objZalvovexButton_searchPres.Name = "objZalvovexButton_searchPres";
            this.objZalvovexButton_searchPres.ZalvovexVisible = true;
            this.objZalvovexButton_searchPres.Size = new System.Drawing.Size(27, 24);
            this.objZalvovexButton_searchPres.SoloLectura = false;
            this.objZalvovexButton_searchPres.TabIndex = 6;
            this.objZalvovexButton_searchPres.Click += new System.EventHandler(this.objZalvovexButton_searchPres_Click);
            // 
            // objZalvovexTextEditor_codigoPres
            // 
            this.objZalvovexTextEditor_codigoPres.Clave = false;
            this.objZalvovexTextEditor_codigoPres.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_codigoPres.Location = new System.Drawing.Point(423, 29);
            this.objZalvovexTextEditor_codigoPres.MaxLength = 10;
            this.objZalvovexTextEditor_codigoPres.ModificableDiseño = true;
            this.objZalvovexTextEditor_codigoPres.ModificableHabilitado = true;
            this.objZalvovexTextEditor_codigoPres.ModificableVisible = true;
            this.objZalvovexTextEditor_codigoPres.Name = "objZalvovexTextEditor_codigoPres";
            this.objZalvovexTextEditor_codigoPres.ZalvovexVisible = true;
            this.objZalvovexTextEditor_codigoPres.Size = new System.Drawing.Size(73, 21);
            this.objZalvovexTextEditor_codigoPres.SoloLectura = false;
            this.objZalvovexTextEditor_codigoPres.TabIndex = 5;
            this.objZalvovexTextEditor_codigoPres.AfterExitEditMode += new System.EventHandler(this.objZalvovexTextEditor_codigoPres_AfterExitEditMode);
            // 
            // objZalvovexTextEditor_descPresup
            // 
            this.objZalvovexTextEditor_descPresup.Clave = false;
            this.objZalvovexTextEditor_descPresup.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_descPresup.Enabled = false;
            this.objZalvovexTextEditor_descPresup.Location = new System.Drawing.Point(531, 29);
            this.objZalvovexTextEditor_descPresup.ModificableDiseño = true;
            this.objZalvovexTextEditor_descPresup.ModificableHabilitado = true;
            this.objZalvovexTextEditor_descPresup.ModificableVisible = false;
            this.objZalvovexTextEditor_descPresup.Name = "objZalvovexTextEditor_descPresup";
            this.objZalvovexTextEditor_descPresup.ReadOnly = true;
            this.objZalvovexTextEditor_descPresup.ZalvovexVisible = true;
            this.objZalvovexTextEditor_descPresup.Size = new System.Drawing.Size(218, 21);
            this.objZalvovexTextEditor_descPresup.SoloLectura = true;
            this.objZalvovexTextEditor_descPresup.TabIndex = 7;
            this.objZalvovexTextEditor_descPresup.TabStop = false;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(356, 32);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(84, 17);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 4;
            this.zalvovexLabel1.Text = "Presupuesto";
            // 
            // objZalvovexTextEditor_codigoObra
            // 
            this.objZalvovexTextEditor_codigoObra.Clave = false;
            this.objZalvovexTextEditor_codigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_codigoObra.Location = new System.Drawing.Point(40, 29);
            this.objZalvovexTextEditor_codigoObra.MaxLength = 5;
            this.objZalvovexTextEditor_codigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditor_codigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditor_codigoObra.ModificableVisible = true;
            this.objZalvovexTextEditor_codigoObra.Name = "objZalvovexTextEditor_codigoObra";
            this.objZalvovexTextEditor_codigoObra.ZalvovexVisible = true;
            this.objZalvovexTextEditor_codigoObra.Size = new System.Drawing.Size(44, 21);
            this.objZalvovexTextEditor_codigoObra.SoloLectura = false;
            this.objZalvovexTextEditor_codigoObra.TabIndex = 1;
            this.objZalvovexTextEditor_codigoObra.AfterExitEditMode += new System.EventHandler(this.objZalvovexTextEditor_codigoObra_AfterExitEditMode);
            // 
            // objZalvovexTextEditor_descObra
            // 
            this.objZalvovexTextEditor_descObra.Clave = false;
            this.objZalvovexTextEditor_descObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_descObra.Enabled = false;
            this.objZalvovexTextEditor_descObra.Location = new System.Drawing.Point(120, 29);
            this.objZalvovexTextEditor_descObra.ModificableDiseño = true;
            this.objZalvovexTextEditor_descObra.ModificableHabilitado = true;
            this.objZalvovexTextEditor_descObra.ModificableVisible = false;
            this.objZalvovexTextEditor_descObra.Name = "objZalvovexTextEditor_descObra";
            this.objZalvovexTextEditor_descObra.ReadOnly = true;
            this.objZalvovexTextEditor_descObra.ZalvovexVisible = true;
            this.objZalvovexTextEditor_descObra.Size = new System.Drawing.Size(218, 21);
            this.objZalvovexTextEditor_descObra.SoloLectura = true;
            this.objZalvovexTextEditor_descObra.TabIndex = 3;
            this.objZalvovexTextEditor_descObra.TabStop = false;
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(7, 32);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(62, 16);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 0;
            this.zalvovexLabel5.Text = "Obra";
            // 
            // objZalvovexButton_searchObra
            // 
            this.objZalvovexButton_searchObra.Clave = false;
            this.objZalvovexButton_searchObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_searchObra.ImageSize = new System.Drawing.Size( 18, 18);
            this.objZalvovexButton_searchObra.Location = new System.Drawing.Point(88, 27);
            this.objZalvovexButton_searchObra.ModificableDiseño = true;
            this.objZalvovexButton_searchObra.ModificableHabilitado = true;
            this.objZalvovexButton_searchObra.ModificableVisible = true;
            this.objZalvovexButton_searchObra.Name = "objZalvovexButton_searchObra";
            this.objZalvovexButton_searchObra.ZalvovexVisible = true;
            this.objZalvovexButton_searchObra.Size = new System.Drawing.Size(27, 24);
            this.objZalvovexButton_searchObra.SoloLectura = false;
            this.objZalvovexButton_searchObra.TabIndex = 2;
            this.objZalvovexButton_searchObra.Click += new System.EventHandler(this.objZalvovexButton_searchObra_Click);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexGroupBox_bdPrecios);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(783, 84);
            // 
            // objZalvovexGroupBox_bdPrecios
            // 
            this.objZalvovexGroupBox_bdPrecios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBox_bdPrecios.Clave = false;
            this.objZalvovexGroupBox_bdPrecios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_bdPrecios.Controls.Add(this.objZalvovexButton_CrearBasePrecios);
            this.objZalvovexGroupBox_bdPrecios.Controls.Add(this.objZalvovexTextEditor_codigoBDPrecios);
            this.objZalvovexGroupBox_bdPrecios.Controls.Add(this.objZalvovexTextEditor_descBDPrecios);
            this.objZalvovexGroupBox_bdPrecios.Controls.Add(this.zalvovexLabel6);
            this.objZalvovexGroupBox_bdPrecios.Controls.Add(this.objZalvovexButton_searchBDPrecios);
            this.objZalvovexGroupBox_bdPrecios.Location = new System.Drawing.Point(6, 6);
            this.objZalvovexGroupBox_bdPrecios.ModificableDiseño = true;
            this.objZalvovexGroupBox_bdPrecios.ModificableHabilitado = true;
            this.objZalvovexGroupBox_bdPrecios.ModificableVisible = true;
            this.objZalvovexGroupBox_bdPrecios.Name = "objZalvovexGroupBox_bdPrecios";
            this.objZalvovexGroupBox_bdPrecios.ZalvovexVisible = true;
            this.objZalvovexGroupBox_bdPrecios.Size = new System.Drawing.Size(770, 72);
            this.objZalvovexGroupBox_bdPrecios.SoloLectura = false;
            this.objZalvovexGroupBox_bdPrecios.TabIndex = 0;
            this.objZalvovexGroupBox_bdPrecios.TabStop = false;
            this.objZalvovexGroupBox_bdPrecios.Text = "Filtros";
            // 
            // objZalvovexButton_CrearBasePrecios
            // 
            this.objZalvovexButton_CrearBasePrecios.Clave = false;
            this.objZalvovexButton_CrearBasePrecios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_CrearBasePrecios.Enabled = false;
            this.objZalvovexButton_CrearBasePrecios.Location = new System.Drawing.Point(639, 27);
            this.objZalvovexButton_CrearBasePrecios.ModificableDiseño = true;
            this.objZalvovexButton_CrearBasePrecios.ModificableHabilitado = true;
            this.objZalvovexButton_CrearBasePrecios.ModificableVisible = true;
            this.objZalvovexButton_CrearBasePrecios.Name = "objZalvovexButton_CrearBasePrecios";
            this.objZalvovexButton_CrearBasePrecios.ZalvovexVisible = true;
            this.objZalvovexButton_CrearBasePrecios.Size = new System.Drawing.Size(124, 25);
            this.objZalvovexButton_CrearBasePrecios.SoloLectura = false;
            this.objZalvovexButton_CrearBasePrecios.TabIndex = 4;
            this.objZalvovexButton_CrearBasePrecios.Text = "Crear Nueva [F4]";
            this.objZalvovexButton_CrearBasePrecios.Click += new System.EventHandler(this.objZalvovexButton_CrearBasePrecios_Click);
            // 
            // objZalvovexTextEditor_codigoBDPrecios
            // 
            this.objZalvovexTextEditor_codigoBDPrecios.Clave = false;
            this.objZalvovexTextEditor_codigoBDPrecios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_codigoBDPrecios.Location = new System.Drawing.Point(140, 28);
            this.objZalvovexTextEditor_codigoBDPrecios.MaxLength = 15;
            this.objZalvovexTextEditor_codigoBDPrecios.ModificableDiseño = true;
            this.objZalvovexTextEditor_codigoBDPrecios.ModificableHabilitado = true;
            this.objZalvovexTextEditor_codigoBDPrecios.ModificableVisible = true;
            this.objZalvovexTextEditor_codigoBDPrecios.Name = "objZalvovexTextEditor_codigoBDPrecios";
            this.objZalvovexTextEditor_codigoBDPrecios.ZalvovexVisible = true;
            this.objZalvovexTextEditor_codigoBDPrecios.Size = new System.Drawing.Size(105, 21);
            this.objZalvovexTextEditor_codigoBDPrecios.SoloLectura = false;
            this.objZalvovexTextEditor_codigoBDPrecios.TabIndex = 1;
            this.objZalvovexTextEditor_codigoBDPrecios.AfterExitEditMode += new System.EventHandler(this.objZalvovexTextEditor_codigoBDPrecios_AfterExitEditMode);
            // 
            // objZalvovexTextEditor_descBDPrecios
            // 
            this.objZalvovexTextEditor_descBDPrecios.Clave = false;
            this.objZalvovexTextEditor_descBDPrecios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_descBDPrecios.Enabled = false;
            this.objZalvovexTextEditor_descBDPrecios.Location = new System.Drawing.Point(283, 29);
            this.objZalvovexTextEditor_descBDPrecios.MaxLength = 60;
            this.objZalvovexTextEditor_descBDPrecios.ModificableDiseño = true;
            this.objZalvovexTextEditor_descBDPrecios.ModificableHabilitado = true;
            this.objZalvovexTextEditor_descBDPrecios.ModificableVisible = false;
            this.objZalvovexTextEditor_descBDPrecios.Name = "objZalvovexTextEditor_descBDPrecios";
            this.objZalvovexTextEditor_descBDPrecios.ReadOnly = true;
            this.objZalvovexTextEditor_descBDPrecios.ZalvovexVisible = true;
            this.objZalvovexTextEditor_descBDPrecios.Size = new System.Drawing.Size(334, 21);
            this.objZalvovexTextEditor_descBDPrecios.SoloLectura = true;
            this.objZalvovexTextEditor_descBDPrecios.TabIndex = 3;
            this.objZalvovexTextEditor_descBDPrecios.TabStop = false;
            // 
            // zalvovexLabel6
            // 
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Location = new System.Drawing.Point(6, 32);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(138, 19);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 0;
            this.zalvovexLabel6.Text = "Base de Datos de Precios";
            // 
            // objZalvovexButton_searchBDPrecios
            // 
            this.objZalvovexButton_searchBDPrecios.Clave = false;
            this.objZalvovexButton_searchBDPrecios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_searchBDPrecios.ImageSize = new System.Drawing.Size( 18, 18);
            this.objZalvovexButton_searchBDPrecios.Location = new System.Drawing.Point(251, 27);
            this.objZalvovexButton_searchBDPrecios.ModificableDiseño = true;
            this.objZalvovexButton_searchBDPrecios.ModificableHabilitado = true;
            this.objZalvovexButton_searchBDPrecios.ModificableVisible = true;
            this.objZalvovexButton_searchBDPrecios.Name = "objZalvovexButton_searchBDPrecios";
            this.objZalvovexButton_searchBDPrecios.ZalvovexVisible = true;
            this.objZalvovexButton_searchBDPrecios.Size = new System.Drawing.Size(27, 24);
            this.objZalvovexButton_searchBDPrecios.SoloLectura = false;
            this.objZalvovexButton_searchBDPrecios.TabIndex = 2;
            this.objZalvovexButton_searchBDPrecios.Click += new System.EventHandler(this.objZalvovexButton_searchBDPrecios_Click);
            // 
            // objZalvovexButton_Aceptar
            // 
            this.objZalvovexButton_Aceptar.Clave = false;
            this.objZalvovexButton_Aceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Aceptar.Location = new System.Drawing.Point(562, 12);
            this.objZalvovexButton_Aceptar.ModificableDiseño = true;
            this.objZalvovexButton_Aceptar.ModificableHabilitado = true;
            this.objZalvovexButton_Aceptar.ModificableVisible = true;
            this.objZalvovexButton_Aceptar.Name = "objZalvovexButton_Aceptar";
            this.objZalvovexButton_Aceptar.ZalvovexVisible = true;
            this.objZalvovexButton_Aceptar.Size = new System.Drawing.Size(100, 23);
            this.objZalvovexButton_Aceptar.SoloLectura = false;
            this.objZalvovexButton_Aceptar.TabIndex = 0;
            this.objZalvovexButton_Aceptar.Text = "Aceptar [F2]";
            this.objZalvovexButton_Aceptar.Click += new System.EventHandler(this.objZalvovexButton_Aceptar_Click);
            // 
            // objZalvovexButton_Cancelar
            // 
            this.objZalvovexButton_Cancelar.Clave = false;
            this.objZalvovexButton_Cancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Cancelar.Location = new System.Drawing.Point(668, 12);
            this.objZalvovexButton_Cancelar.ModificableDiseño = true;
            this.objZalvovexButton_Cancelar.ModificableHabilitado = true;
            this.objZalvovexButton_Cancelar.ModificableVisible = true;
            this.objZalvovexButton_Cancelar.Name = "objZalvovexButton_Cancelar";
            this.objZalvovexButton_Cancelar.ZalvovexVisible = true;
            this.objZalvovexButton_Cancelar.Size = new System.Drawing.Size(110, 23);
            this.objZalvovexButton_Cancelar.SoloLectura = false;
            this.objZalvovexButton_Cancelar.TabIndex = 1;
            this.objZalvovexButton_Cancelar.Text = "Cancelar [Esc]";
            this.objZalvovexButton_Cancelar.Click += new System.EventHandler(this.objZalvovexButton_Cancelar_Click);
            // 
            // objZalvovexGroupBox_acciones
            // 
            this.objZalvovexGroupBox_acciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBox_acciones.Clave = false;
            this.objZalvovexGroupBox_acciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_acciones.Controls.Add(this.objZalvovexButton_Cancelar);
            this.objZalvovexGroupBox_acciones.Controls.Add(this.objZalvovexButton_Aceptar);
            this.objZalvovexGroupBox_acciones.Location = new System.Drawing.Point(4, 119);
            this.objZalvovexGroupBox_acciones.ModificableDiseño = true;
            this.objZalvovexGroupBox_acciones.ModificableHabilitado = true;
            this.objZalvovexGroupBox_acciones.ModificableVisible = true;
            this.objZalvovexGroupBox_acciones.Name = "objZalvovexGroupBox_acciones";
            this.objZalvovexGroupBox_acciones.ZalvovexVisible = true;
            this.objZalvovexGroupBox_acciones.Size = new System.Drawing.Size(787, 41);
            this.objZalvovexGroupBox_acciones.SoloLectura = false;
            this.objZalvovexGroupBox_acciones.TabIndex = 1;
            this.objZalvovexGroupBox_acciones.TabStop = false;
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
            // 
            // objZalvovexTabControl
            // 
            this.objZalvovexTabControl.Clave = false;
            this.objZalvovexTabControl.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl1);
            this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl2);
            this.objZalvovexTabControl.Location = new System.Drawing.Point(4, 3);
            this.objZalvovexTabControl.ModificableDiseño = true;
            this.objZalvovexTabControl.ModificableHabilitado = true;
            this.objZalvovexTabControl.ModificableVisible = true;
            this.objZalvovexTabControl.Name = "objZalvovexTabControl";
            this.objZalvovexTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.objZalvovexTabControl.ZalvovexVisible = true;
            this.objZalvovexTabControl.Size = new System.Drawing.Size(787, 110);
            this.objZalvovexTabControl.SoloLectura = false;
            this.objZalvovexTabControl.TabIndex = 0;
            ultraTab1.Key = MODO_PRESUPUESTOS;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Presupuestos";
            ultraTab2.Key = MODO_PRECIOS;
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Bases de Datos de Precios";
            this.objZalvovexTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.objZalvovexTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.objZalvovexTabControl_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(783, 84);
            // 
            // zalvovexButton1
            // 
            this.zalvovexButton1.Clave = false;
            this.zalvovexButton1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexButton1.ImageSize = new System.Drawing.Size( 18, 18);
            this.zalvovexButton1.Location = new System.Drawing.Point(500, 27);
            this.zalvovexButton1.ModificableDiseño = true;
            this.zalvovexButton1.ModificableHabilitado = true;
            this.zalvovexButton1.ModificableVisible = true;
            this.zalvovexButton1.Name = "zalvovexButton1";
            this.zalvovexButton1.ZalvovexVisible = true;
            this.zalvovexButton1.Size = new System.Drawing.Size(27, 24);
            this.zalvovexButton1.SoloLectura = false;
            this.zalvovexButton1.TabIndex = 12;
            // 
            // zalvovexTextEditor1
            // 
            this.zalvovexTextEditor1.Clave = false;
            this.zalvovexTextEditor1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTextEditor1.Location = new System.Drawing.Point(423, 29);
            this.zalvovexTextEditor1.ModificableDiseño = true;
            this.zalvovexTextEditor1.ModificableHabilitado = true;
            this.zalvovexTextEditor1.ModificableVisible = true;
            this.zalvovexTextEditor1.Name = "zalvovexTextEditor1";
            this.zalvovexTextEditor1.ZalvovexVisible = true;
            this.zalvovexTextEditor1.Size = new System.Drawing.Size(73, 21);
            this.zalvovexTextEditor1.SoloLectura = false;
            this.zalvovexTextEditor1.TabIndex = 9;
            // 
            // zalvovexTextEditor2
            // 
            this.zalvovexTextEditor2.Clave = false;
            this.zalvovexTextEditor2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTextEditor2.Enabled = false;
            this.zalvovexTextEditor2.Location = new System.Drawing.Point(531, 29);
            this.zalvovexTextEditor2.ModificableDiseño = true;
            this.zalvovexTextEditor2.ModificableHabilitado = true;
            this.zalvovexTextEditor2.ModificableVisible = false;
            this.zalvovexTextEditor2.Name = "zalvovexTextEditor2";
            this.zalvovexTextEditor2.ReadOnly = true;
            this.zalvovexTextEditor2.ZalvovexVisible = true;
            this.zalvovexTextEditor2.Size = new System.Drawing.Size(218, 21);
            this.zalvovexTextEditor2.SoloLectura = true;
            this.zalvovexTextEditor2.TabIndex = 11;
            this.zalvovexTextEditor2.TabStop = false;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(356, 32);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(84, 17);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 8;
            this.zalvovexLabel2.Text = "Presupuesto";
            // 
            // zalvovexTextEditor3
            // 
            this.zalvovexTextEditor3.Clave = false;
            this.zalvovexTextEditor3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTextEditor3.Location = new System.Drawing.Point(40, 29);
            this.zalvovexTextEditor3.MaxLength = 5;
            this.zalvovexTextEditor3.ModificableDiseño = true;
            this.zalvovexTextEditor3.ModificableHabilitado = true;
            this.zalvovexTextEditor3.ModificableVisible = true;
            this.zalvovexTextEditor3.Name = "zalvovexTextEditor3";
            this.zalvovexTextEditor3.ZalvovexVisible = true;
            this.zalvovexTextEditor3.Size = new System.Drawing.Size(44, 21);
            this.zalvovexTextEditor3.SoloLectura = false;
            this.zalvovexTextEditor3.TabIndex = 5;
            // 
            // zalvovexTextEditor4
            // 
            this.zalvovexTextEditor4.Clave = false;
            this.zalvovexTextEditor4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTextEditor4.Enabled = false;
            this.zalvovexTextEditor4.Location = new System.Drawing.Point(120, 29);
            this.zalvovexTextEditor4.ModificableDiseño = true;
            this.zalvovexTextEditor4.ModificableHabilitado = true;
            this.zalvovexTextEditor4.ModificableVisible = false;
            this.zalvovexTextEditor4.Name = "zalvovexTextEditor4";
            this.zalvovexTextEditor4.ReadOnly = true;
            this.zalvovexTextEditor4.ZalvovexVisible = true;
            this.zalvovexTextEditor4.Size = new System.Drawing.Size(218, 21);
            this.zalvovexTextEditor4.SoloLectura = true;
            this.zalvovexTextEditor4.TabIndex = 7;
            this.zalvovexTextEditor4.TabStop = false;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(7, 32);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(62, 16);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 4;
            this.zalvovexLabel3.Text = "Obra";
            // 
            // zalvovexButton2
            // 
            this.zalvovexButton2.Clave = false;
            this.zalvovexButton2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexButton2.ImageSize = new System.Drawing.Size( 18, 18);
            this.zalvovexButton2.Location = new System.Drawing.Point(88, 27);
            this.zalvovexButton2.ModificableDiseño = true;
            this.zalvovexButton2.ModificableHabilitado = true;
            this.zalvovexButton2.ModificableVisible = true;
            this.zalvovexButton2.Name = "zalvovexButton2";
            this.zalvovexButton2.ZalvovexVisible = true;
            this.zalvovexButton2.Size = new System.Drawing.Size(27, 24);
            this.zalvovexButton2.SoloLectura = false;
            this.zalvovexButton2.TabIndex = 6;
            // 
            // FormSearchPresupuesto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 163);
            this.Controls.Add(this.objZalvovexTabControl);
            this.Controls.Add(this.objZalvovexGroupBox_acciones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSearchPresupuesto";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Búsqueda de Presupuestos/Bases de Datos de Precios";
            this.Load += new System.EventHandler(this.FormSearchPresupuesto_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSearchPresupuesto_FormClosing);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.objZalvovexGroupBox_presupuestos.ResumeLayout(false);
            this.objZalvovexGroupBox_presupuestos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_codigoPres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descPresup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_codigoObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descObra)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.objZalvovexGroupBox_bdPrecios.ResumeLayout(false);
            this.objZalvovexGroupBox_bdPrecios.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_codigoBDPrecios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descBDPrecios)).EndInit();
            this.objZalvovexGroupBox_acciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).EndInit();
            this.objZalvovexTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_descObra;
        private WelriTor.ZalvovexButton objZalvovexButton_searchObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_codigoObra;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBox_presupuestos;
        private WelriTor.ZalvovexButton objZalvovexButton_Aceptar;
        private WelriTor.ZalvovexButton objZalvovexButton_Cancelar;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBox_acciones;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_codigoPres;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_descPresup;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexButton objZalvovexButton_searchPres;
        private System.Windows.Forms.ErrorProvider objErrorProvider;
        private WelriTor.ZalvovexTabControl objZalvovexTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Controles.ZalvovexGroupBox objZalvovexGroupBox_bdPrecios;
        private Controles.ZalvovexTextEditor objZalvovexTextEditor_codigoBDPrecios;
        private Controles.ZalvovexTextEditor objZalvovexTextEditor_descBDPrecios;
        private Controles.ZalvovexLabel zalvovexLabel6;
        private Controles.ZalvovexButton objZalvovexButton_searchBDPrecios;
        private Controles.ZalvovexButton zalvovexButton1;
        private Controles.ZalvovexTextEditor zalvovexTextEditor1;
        private Controles.ZalvovexTextEditor zalvovexTextEditor2;
        private Controles.ZalvovexLabel zalvovexLabel2;
        private Controles.ZalvovexTextEditor zalvovexTextEditor3;
        private Controles.ZalvovexTextEditor zalvovexTextEditor4;
        private Controles.ZalvovexLabel zalvovexLabel3;
        private Controles.ZalvovexButton zalvovexButton2;
        private Controles.ZalvovexButton objZalvovexButton_CrearBasePrecios;
    }
}
