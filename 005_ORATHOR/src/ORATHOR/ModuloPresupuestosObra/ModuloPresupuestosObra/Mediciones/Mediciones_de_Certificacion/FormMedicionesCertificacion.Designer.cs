namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion
{
    partial class FormMedicionesCertificacion
    {
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        /// <remarks>
        /// > [!WARNING]
        /// > If you modify the contents of this method with the code editor, you may cause serious errors that require manual intervention.
        /// </remarks>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.objImageList = new System.Windows.Forms.ImageList(this.components);
            this.objsplitContainerPrincipal = new System.Windows.Forms.SplitContainer();
            this.objUserControl = new VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.UserControlPresupuesto();
            this.objsplitContainerSecundario = new System.Windows.Forms.SplitContainer();
            this.objshmGridLineasCertificadas = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objshmButtonCerrarCerti = new WelriTor.ZalvovexButton();
            this.objshmTituloMedCert = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxTotal = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTotalCertificado = new WelriTor.ZalvovexMaskedEdit();
            this.objZalvovexLabelCantidad = new WelriTor.ZalvovexLabel();
            this.objsplitContainerSecundario2 = new System.Windows.Forms.SplitContainer();
            this.objshmGridLineasDescompUnid = new WelriTor.ZalvovexWinGrid();
            this.objshmButtonCerrarProdu = new WelriTor.ZalvovexButton();
            this.objshmTituloMedProd = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTotalProducido = new WelriTor.ZalvovexMaskedEdit();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objshmButtonCerrarProy = new WelriTor.ZalvovexButton();
            this.objshmGridLineasProyectadas = new WelriTor.ZalvovexWinGrid();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objshmTotalProyectado = new WelriTor.ZalvovexMaskedEdit();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objshmTituloMedProy = new WelriTor.ZalvovexLabel();
            this.objsplitContainerPrincipal.Panel1.SuspendLayout();
            this.objsplitContainerPrincipal.Panel2.SuspendLayout();
            this.objsplitContainerPrincipal.SuspendLayout();
            this.objsplitContainerSecundario.Panel1.SuspendLayout();
            this.objsplitContainerSecundario.Panel2.SuspendLayout();
            this.objsplitContainerSecundario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objshmGridLineasCertificadas)).BeginInit();
            this.objZalvovexGroupBoxTotal.SuspendLayout();
            this.objsplitContainerSecundario2.Panel1.SuspendLayout();
            this.objsplitContainerSecundario2.Panel2.SuspendLayout();
            this.objsplitContainerSecundario2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objshmGridLineasDescompUnid)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objshmGridLineasProyectadas)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // objImageList
            // 
            this.objImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.objImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.objImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // objsplitContainerPrincipal
            // 
            this.objsplitContainerPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.objsplitContainerPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objsplitContainerPrincipal.Location = new System.Drawing.Point(0, 0);
            this.objsplitContainerPrincipal.Name = "objsplitContainerPrincipal";
            this.objsplitContainerPrincipal.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // objsplitContainerPrincipal.Panel1
            // 
            this.objsplitContainerPrincipal.Panel1.Controls.Add(this.objUserControl);
            // 
            // objsplitContainerPrincipal.Panel2
            // 
            this.objsplitContainerPrincipal.Panel2.Controls.Add(this.objsplitContainerSecundario);
            this.objsplitContainerPrincipal.Size = new System.Drawing.Size(1092, 573);
            this.objsplitContainerPrincipal.SplitterDistance = 290;
            this.objsplitContainerPrincipal.TabIndex = 2;
            // 
            // objUserControl
            // 
            this.objUserControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.objUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objUserControl.Indice = 0;
            this.objUserControl.Location = new System.Drawing.Point(0, 0);
            this.objUserControl.Name = "objUserControl";
            this.objUserControl.Size = new System.Drawing.Size(1088, 286);
            this.objUserControl.TabIndex = 2;
            // 
            // objsplitContainerSecundario
            // 
            this.objsplitContainerSecundario.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.objsplitContainerSecundario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objsplitContainerSecundario.Location = new System.Drawing.Point(0, 0);
            this.objsplitContainerSecundario.Name = "objsplitContainerSecundario";
            // 
            // objsplitContainerSecundario.Panel1
            // 
            this.objsplitContainerSecundario.Panel1.Controls.Add(this.objshmGridLineasCertificadas);
            this.objsplitContainerSecundario.Panel1.Controls.Add(this.objZalvovexButtonConfirmar);
            this.objsplitContainerSecundario.Panel1.Controls.Add(this.objZalvovexButtonInsertar);
            this.objsplitContainerSecundario.Panel1.Controls.Add(this.objshmButtonCerrarCerti);
            this.objsplitContainerSecundario.Panel1.Controls.Add(this.objshmTituloMedCert);
            this.objsplitContainerSecundario.Panel1.Controls.Add(this.objZalvovexGroupBoxTotal);
            // 
            // objsplitContainerSecundario.Panel2
            // 
            this.objsplitContainerSecundario.Panel2.Controls.Add(this.objsplitContainerSecundario2);
            this.objsplitContainerSecundario.Size = new System.Drawing.Size(1092, 279);
            this.objsplitContainerSecundario.SplitterDistance = 400;
            this.objsplitContainerSecundario.TabIndex = 0;
            // 
            // objshmGridLineasCertificadas
            // 
            this.objshmGridLineasCertificadas.AllowDrop = true;
            this.objshmGridLineasCertificadas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objshmGridLineasCertificadas.Clave = false;
            this.objshmGridLineasCertificadas.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objshmGridLineasCertificadas.DisplayLayout.Appearance = appearance1;
            this.objshmGridLineasCertificadas.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objshmGridLineasCertificadas.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.objshmGridLineasCertificadas.DisplayLayout.MaxColScrollRegions = 1;
            this.objshmGridLineasCertificadas.DisplayLayout.MaxRowScrollRegions = 1;
            this.objshmGridLineasCertificadas.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.objshmGridLineasCertificadas.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objshmGridLineasCertificadas.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objshmGridLineasCertificadas.EventCounter = 0;
            this.objshmGridLineasCertificadas.Location = new System.Drawing.Point(3, 38);
            this.objshmGridLineasCertificadas.ModificableDiseño = true;
            this.objshmGridLineasCertificadas.ModificableHabilitado = true;
            this.objshmGridLineasCertificadas.ModificableVisible = true;
            this.objshmGridLineasCertificadas.Name = "objshmGridLineasCertificadas";
            this.objshmGridLineasCertificadas.ZalvovexVisible = true;
            this.objshmGridLineasCertificadas.Size = new System.Drawing.Size(390, 179);
            this.objshmGridLineasCertificadas.SoloLectura = false;
            this.objshmGridLineasCertificadas.TabIndex = 36;
            this.objshmGridLineasCertificadas.Tag = "Pantalla de Mediciones de Proyecto";
            this.objshmGridLineasCertificadas.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.objshmGridLineasCertificadas_SelectionDrag);
            this.objshmGridLineasCertificadas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.objshmGridLineasCertificadas_MouseUp);
            this.objshmGridLineasCertificadas.AfterExitEditMode += new System.EventHandler(this.objshmGridLineasCertificadas_AfterExitEditMode);
            this.objshmGridLineasCertificadas.DragOver += new System.Windows.Forms.DragEventHandler(this.objshmGridLineasCertificadas_DragOver);
            this.objshmGridLineasCertificadas.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objshmGridLineasCertificadas_InitializeRow);
            this.objshmGridLineasCertificadas.DragDrop += new System.Windows.Forms.DragEventHandler(this.objshmGridLineasCertificadas_DragDrop);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(295, 236);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(98, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 34;
            this.objZalvovexButtonConfirmar.Text = "Confirmar [F2]";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(186, 236);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 32;
            this.objZalvovexButtonInsertar.Text = STR_NUEVA_LINEA;
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objshmButtonCerrarCerti
            // 
            this.objshmButtonCerrarCerti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objshmButtonCerrarCerti.Clave = false;
            this.objshmButtonCerrarCerti.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonCerrarCerti.Location = new System.Drawing.Point(372, 1);
            this.objshmButtonCerrarCerti.ModificableDiseño = true;
            this.objshmButtonCerrarCerti.ModificableHabilitado = true;
            this.objshmButtonCerrarCerti.ModificableVisible = true;
            this.objshmButtonCerrarCerti.Name = "objshmButtonCerrarCerti";
            this.objshmButtonCerrarCerti.ZalvovexVisible = true;
            this.objshmButtonCerrarCerti.Size = new System.Drawing.Size(23, 23);
            this.objshmButtonCerrarCerti.SoloLectura = false;
            this.objshmButtonCerrarCerti.TabIndex = 35;
            this.objshmButtonCerrarCerti.Text = "X";
            this.objshmButtonCerrarCerti.Click += new System.EventHandler(this.objshmButtonCerrarCerti_Click);
            // 
            // objshmTituloMedCert
            // 
            this.objshmTituloMedCert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance2.TextVAlignAsString = "Bottom";
            this.objshmTituloMedCert.Appearance = appearance2;
            this.objshmTituloMedCert.Clave = false;
            this.objshmTituloMedCert.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTituloMedCert.Location = new System.Drawing.Point(1, 3);
            this.objshmTituloMedCert.ModificableDiseño = true;
            this.objshmTituloMedCert.ModificableHabilitado = true;
            this.objshmTituloMedCert.ModificableVisible = true;
            this.objshmTituloMedCert.Name = "objshmTituloMedCert";
            this.objshmTituloMedCert.ZalvovexVisible = true;
            this.objshmTituloMedCert.Size = new System.Drawing.Size(365, 14);
            this.objshmTituloMedCert.SoloLectura = false;
            this.objshmTituloMedCert.TabIndex = 31;
            this.objshmTituloMedCert.Text = "Mediciones de Certificación";
            // 
            // objZalvovexGroupBoxTotal
            // 
            this.objZalvovexGroupBoxTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexGroupBoxTotal.Clave = false;
            this.objZalvovexGroupBoxTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexTotalCertificado);
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexLabelCantidad);
            this.objZalvovexGroupBoxTotal.Location = new System.Drawing.Point(3, 223);
            this.objZalvovexGroupBoxTotal.ModificableDiseño = true;
            this.objZalvovexGroupBoxTotal.ModificableHabilitado = true;
            this.objZalvovexGroupBoxTotal.ModificableVisible = true;
            this.objZalvovexGroupBoxTotal.Name = "objZalvovexGroupBoxTotal";
            this.objZalvovexGroupBoxTotal.ZalvovexVisible = true;
            this.objZalvovexGroupBoxTotal.Size = new System.Drawing.Size(177, 49);
            this.objZalvovexGroupBoxTotal.SoloLectura = false;
            this.objZalvovexGroupBoxTotal.TabIndex = 33;
            this.objZalvovexGroupBoxTotal.TabStop = false;
            this.objZalvovexGroupBoxTotal.Text = "Total";
            // 
            // objZalvovexTotalCertificado
            // 
            this.objZalvovexTotalCertificado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColor2 = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.Black;
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextVAlignAsString = "Middle";
            this.objZalvovexTotalCertificado.Appearance = appearance3;
            this.objZalvovexTotalCertificado.Clave = false;
            this.objZalvovexTotalCertificado.ColorDeFondo = System.Drawing.Color.White;
            this.objZalvovexTotalCertificado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTotalCertificado.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
            this.objZalvovexTotalCertificado.Enabled = false;
            this.objZalvovexTotalCertificado.ImageTransparentColor = System.Drawing.Color.White;
            this.objZalvovexTotalCertificado.InputMask = "{double:-9.4:c}";
            this.objZalvovexTotalCertificado.Location = new System.Drawing.Point(58, 18);
            appearance4.BackColor = System.Drawing.Color.White;
            this.objZalvovexTotalCertificado.MaskLiteralsAppearance = appearance4;
            this.objZalvovexTotalCertificado.ModificableDiseño = true;
            this.objZalvovexTotalCertificado.ModificableHabilitado = true;
            this.objZalvovexTotalCertificado.ModificableVisible = false;
            this.objZalvovexTotalCertificado.Name = "objZalvovexTotalCertificado";
            this.objZalvovexTotalCertificado.PromptChar = ' ';
            this.objZalvovexTotalCertificado.ReadOnly = true;
            this.objZalvovexTotalCertificado.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.objZalvovexTotalCertificado.ZalvovexVisible = true;
            this.objZalvovexTotalCertificado.Size = new System.Drawing.Size(113, 20);
            this.objZalvovexTotalCertificado.SoloLectura = true;
            this.objZalvovexTotalCertificado.SpinWrap = true;
            this.objZalvovexTotalCertificado.TabIndex = 39;
            // 
            // objZalvovexLabelCantidad
            // 
            this.objZalvovexLabelCantidad.Clave = false;
            this.objZalvovexLabelCantidad.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCantidad.Location = new System.Drawing.Point(8, 20);
            this.objZalvovexLabelCantidad.ModificableDiseño = true;
            this.objZalvovexLabelCantidad.ModificableHabilitado = true;
            this.objZalvovexLabelCantidad.ModificableVisible = true;
            this.objZalvovexLabelCantidad.Name = "objZalvovexLabelCantidad";
            this.objZalvovexLabelCantidad.ZalvovexVisible = true;
            this.objZalvovexLabelCantidad.Size = new System.Drawing.Size(50, 18);
            this.objZalvovexLabelCantidad.SoloLectura = false;
            this.objZalvovexLabelCantidad.TabIndex = 0;
            this.objZalvovexLabelCantidad.Text = "Cantidad";
            // 
            // objsplitContainerSecundario2
            // 
            this.objsplitContainerSecundario2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.objsplitContainerSecundario2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objsplitContainerSecundario2.Location = new System.Drawing.Point(0, 0);
            this.objsplitContainerSecundario2.Name = "objsplitContainerSecundario2";
            // 
            // objsplitContainerSecundario2.Panel1
            // 
            this.objsplitContainerSecundario2.Panel1.Controls.Add(this.objshmGridLineasDescompUnid);
            this.objsplitContainerSecundario2.Panel1.Controls.Add(this.objshmButtonCerrarProdu);
            this.objsplitContainerSecundario2.Panel1.Controls.Add(this.objshmTituloMedProd);
            this.objsplitContainerSecundario2.Panel1.Controls.Add(this.zalvovexGroupBox1);
            // 
            // objsplitContainerSecundario2.Panel2
            // 
            this.objsplitContainerSecundario2.Panel2.Controls.Add(this.objshmButtonCerrarProy);
            this.objsplitContainerSecundario2.Panel2.Controls.Add(this.objshmGridLineasProyectadas);
            this.objsplitContainerSecundario2.Panel2.Controls.Add(this.zalvovexGroupBox2);
            this.objsplitContainerSecundario2.Panel2.Controls.Add(this.objshmTituloMedProy);
            this.objsplitContainerSecundario2.Size = new System.Drawing.Size(688, 279);
            this.objsplitContainerSecundario2.SplitterDistance = 350;
            this.objsplitContainerSecundario2.TabIndex = 0;
            // 
            // objshmGridLineasDescompUnid
            // 
            this.objshmGridLineasDescompUnid.AllowDrop = true;
            this.objshmGridLineasDescompUnid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objshmGridLineasDescompUnid.Clave = false;
            this.objshmGridLineasDescompUnid.ColorDeFondo = System.Drawing.Color.Empty;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objshmGridLineasDescompUnid.DisplayLayout.Appearance = appearance5;
            this.objshmGridLineasDescompUnid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objshmGridLineasDescompUnid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.objshmGridLineasDescompUnid.DisplayLayout.MaxColScrollRegions = 1;
            this.objshmGridLineasDescompUnid.DisplayLayout.MaxRowScrollRegions = 1;
            this.objshmGridLineasDescompUnid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.objshmGridLineasDescompUnid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objshmGridLineasDescompUnid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objshmGridLineasDescompUnid.EventCounter = 0;
            this.objshmGridLineasDescompUnid.Location = new System.Drawing.Point(3, 38);
            this.objshmGridLineasDescompUnid.ModificableDiseño = true;
            this.objshmGridLineasDescompUnid.ModificableHabilitado = true;
            this.objshmGridLineasDescompUnid.ModificableVisible = true;
            this.objshmGridLineasDescompUnid.Name = "objshmGridLineasDescompUnid";
            this.objshmGridLineasDescompUnid.ZalvovexVisible = true;
            this.objshmGridLineasDescompUnid.Size = new System.Drawing.Size(340, 179);
            this.objshmGridLineasDescompUnid.SoloLectura = false;
            this.objshmGridLineasDescompUnid.TabIndex = 34;
            this.objshmGridLineasDescompUnid.Tag = "Pantalla de Mediciones de Proyecto";
            this.objshmGridLineasDescompUnid.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.objshmGridLineasDescompUnid_SelectionDrag);
            this.objshmGridLineasDescompUnid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.objshmGridLineasDescompUnid_MouseUp);
            this.objshmGridLineasDescompUnid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objshmGridLineasDescompUnid_InitializeRow);
            // 
            // objshmButtonCerrarProdu
            // 
            this.objshmButtonCerrarProdu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objshmButtonCerrarProdu.Clave = false;
            this.objshmButtonCerrarProdu.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonCerrarProdu.Location = new System.Drawing.Point(322, 1);
            this.objshmButtonCerrarProdu.ModificableDiseño = true;
            this.objshmButtonCerrarProdu.ModificableHabilitado = true;
            this.objshmButtonCerrarProdu.ModificableVisible = true;
            this.objshmButtonCerrarProdu.Name = "objshmButtonCerrarProdu";
            this.objshmButtonCerrarProdu.ZalvovexVisible = true;
            this.objshmButtonCerrarProdu.Size = new System.Drawing.Size(23, 23);
            this.objshmButtonCerrarProdu.SoloLectura = false;
            this.objshmButtonCerrarProdu.TabIndex = 35;
            this.objshmButtonCerrarProdu.Text = "X";
            this.objshmButtonCerrarProdu.Click += new System.EventHandler(this.objshmButtonCerrarProdu_Click);
            // 
            // objshmTituloMedProd
            // 
            this.objshmTituloMedProd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance6.TextVAlignAsString = "Bottom";
            this.objshmTituloMedProd.Appearance = appearance6;
            this.objshmTituloMedProd.Clave = false;
            this.objshmTituloMedProd.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTituloMedProd.Location = new System.Drawing.Point(3, 3);
            this.objshmTituloMedProd.ModificableDiseño = true;
            this.objshmTituloMedProd.ModificableHabilitado = true;
            this.objshmTituloMedProd.ModificableVisible = true;
            this.objshmTituloMedProd.Name = "objshmTituloMedProd";
            this.objshmTituloMedProd.ZalvovexVisible = true;
            this.objshmTituloMedProd.Size = new System.Drawing.Size(311, 14);
            this.objshmTituloMedProd.SoloLectura = false;
            this.objshmTituloMedProd.TabIndex = 32;
            this.objshmTituloMedProd.Text = "Mediciones de Producción";
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTotalProducido);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel1);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(3, 223);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(177, 49);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 33;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Total";
            // 
            // objZalvovexTotalProducido
            // 
            this.objZalvovexTotalProducido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColor2 = System.Drawing.Color.White;
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.ForeColor = System.Drawing.Color.Black;
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            appearance7.TextHAlignAsString = "Right";
            appearance7.TextVAlignAsString = "Middle";
            this.objZalvovexTotalProducido.Appearance = appearance7;
            this.objZalvovexTotalProducido.Clave = false;
            this.objZalvovexTotalProducido.ColorDeFondo = System.Drawing.Color.White;
            this.objZalvovexTotalProducido.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTotalProducido.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
            this.objZalvovexTotalProducido.Enabled = false;
            this.objZalvovexTotalProducido.ImageTransparentColor = System.Drawing.Color.White;
            this.objZalvovexTotalProducido.InputMask = "{double:-9.4:c}";
            this.objZalvovexTotalProducido.Location = new System.Drawing.Point(58, 18);
            appearance8.BackColor = System.Drawing.Color.White;
            this.objZalvovexTotalProducido.MaskLiteralsAppearance = appearance8;
            this.objZalvovexTotalProducido.ModificableDiseño = true;
            this.objZalvovexTotalProducido.ModificableHabilitado = true;
            this.objZalvovexTotalProducido.ModificableVisible = false;
            this.objZalvovexTotalProducido.Name = "objZalvovexTotalProducido";
            this.objZalvovexTotalProducido.PromptChar = ' ';
            this.objZalvovexTotalProducido.ReadOnly = true;
            this.objZalvovexTotalProducido.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.objZalvovexTotalProducido.ZalvovexVisible = true;
            this.objZalvovexTotalProducido.Size = new System.Drawing.Size(113, 20);
            this.objZalvovexTotalProducido.SoloLectura = true;
            this.objZalvovexTotalProducido.SpinWrap = true;
            this.objZalvovexTotalProducido.TabIndex = 39;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(8, 20);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(50, 18);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 0;
            this.zalvovexLabel1.Text = "Cantidad";
            // 
            // objshmButtonCerrarProy
            // 
            this.objshmButtonCerrarProy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objshmButtonCerrarProy.Clave = false;
            this.objshmButtonCerrarProy.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonCerrarProy.Location = new System.Drawing.Point(305, 2);
            this.objshmButtonCerrarProy.ModificableDiseño = true;
            this.objshmButtonCerrarProy.ModificableHabilitado = true;
            this.objshmButtonCerrarProy.ModificableVisible = true;
            this.objshmButtonCerrarProy.Name = "objshmButtonCerrarProy";
            this.objshmButtonCerrarProy.ZalvovexVisible = true;
            this.objshmButtonCerrarProy.Size = new System.Drawing.Size(23, 23);
            this.objshmButtonCerrarProy.SoloLectura = false;
            this.objshmButtonCerrarProy.TabIndex = 36;
            this.objshmButtonCerrarProy.Text = "X";
            this.objshmButtonCerrarProy.Click += new System.EventHandler(this.objshmButtonCerrarProy_Click);
            // 
            // objshmGridLineasProyectadas
            // 
            this.objshmGridLineasProyectadas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objshmGridLineasProyectadas.Clave = false;
            this.objshmGridLineasProyectadas.ColorDeFondo = System.Drawing.Color.Empty;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objshmGridLineasProyectadas.DisplayLayout.Appearance = appearance9;
            this.objshmGridLineasProyectadas.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objshmGridLineasProyectadas.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.objshmGridLineasProyectadas.DisplayLayout.MaxColScrollRegions = 1;
            this.objshmGridLineasProyectadas.DisplayLayout.MaxRowScrollRegions = 1;
            this.objshmGridLineasProyectadas.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.objshmGridLineasProyectadas.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objshmGridLineasProyectadas.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objshmGridLineasProyectadas.EventCounter = 0;
            this.objshmGridLineasProyectadas.Location = new System.Drawing.Point(3, 38);
            this.objshmGridLineasProyectadas.ModificableDiseño = true;
            this.objshmGridLineasProyectadas.ModificableHabilitado = true;
            this.objshmGridLineasProyectadas.ModificableVisible = true;
            this.objshmGridLineasProyectadas.Name = "objshmGridLineasProyectadas";
            this.objshmGridLineasProyectadas.ZalvovexVisible = true;
            this.objshmGridLineasProyectadas.Size = new System.Drawing.Size(324, 179);
            this.objshmGridLineasProyectadas.SoloLectura = false;
            this.objshmGridLineasProyectadas.TabIndex = 35;
            this.objshmGridLineasProyectadas.Tag = "Pantalla de Mediciones de Proyecto";
            this.objshmGridLineasProyectadas.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.objshmGridLineasProyectadas_SelectionDrag);
            this.objshmGridLineasProyectadas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.objshmGridLineasProyectadas_MouseUp);
            this.objshmGridLineasProyectadas.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objshmGridLineasProyectadas_InitializeRow);
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objshmTotalProyectado);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel2);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(3, 223);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(177, 49);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 34;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Total";
            // 
            // objshmTotalProyectado
            // 
            this.objshmTotalProyectado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColor2 = System.Drawing.Color.White;
            appearance10.BackColorDisabled = System.Drawing.Color.White;
            appearance10.ForeColor = System.Drawing.Color.Black;
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            appearance10.TextHAlignAsString = "Right";
            appearance10.TextVAlignAsString = "Middle";
            this.objshmTotalProyectado.Appearance = appearance10;
            this.objshmTotalProyectado.Clave = false;
            this.objshmTotalProyectado.ColorDeFondo = System.Drawing.Color.White;
            this.objshmTotalProyectado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objshmTotalProyectado.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
            this.objshmTotalProyectado.Enabled = false;
            this.objshmTotalProyectado.ImageTransparentColor = System.Drawing.Color.White;
            this.objshmTotalProyectado.InputMask = "{double:-9.4:c}";
            this.objshmTotalProyectado.Location = new System.Drawing.Point(58, 18);
            appearance11.BackColor = System.Drawing.Color.White;
            this.objshmTotalProyectado.MaskLiteralsAppearance = appearance11;
            this.objshmTotalProyectado.ModificableDiseño = true;
            this.objshmTotalProyectado.ModificableHabilitado = true;
            this.objshmTotalProyectado.ModificableVisible = false;
            this.objshmTotalProyectado.Name = "objshmTotalProyectado";
            this.objshmTotalProyectado.PromptChar = ' ';
            this.objshmTotalProyectado.ReadOnly = true;
            this.objshmTotalProyectado.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.objshmTotalProyectado.ZalvovexVisible = true;
            this.objshmTotalProyectado.Size = new System.Drawing.Size(113, 20);
            this.objshmTotalProyectado.SoloLectura = true;
            this.objshmTotalProyectado.SpinWrap = true;
            this.objshmTotalProyectado.TabIndex = 38;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(8, 20);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(50, 18);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 0;
            this.zalvovexLabel2.Text = "Cantidad";
            // 
            // objshmTituloMedProy
            // 
            this.objshmTituloMedProy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance12.TextVAlignAsString = "Bottom";
            this.objshmTituloMedProy.Appearance = appearance12;
            this.objshmTituloMedProy.Clave = false;
            this.objshmTituloMedProy.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTituloMedProy.Location = new System.Drawing.Point(3, 6);
            this.objshmTituloMedProy.ModificableDiseño = true;
            this.objshmTituloMedProy.ModificableHabilitado = true;
            this.objshmTituloMedProy.ModificableVisible = true;
            this.objshmTituloMedProy.Name = "objshmTituloMedProy";
            this.objshmTituloMedProy.ZalvovexVisible = true;
            this.objshmTituloMedProy.Size = new System.Drawing.Size(295, 14);
            this.objshmTituloMedProy.SoloLectura = false;
            this.objshmTituloMedProy.TabIndex = 33;
            this.objshmTituloMedProy.Text = "Mediciones de Proyecto";
            // 
            // FormMedicionesCertificacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1092, 573);
            this.Controls.Add(this.objsplitContainerPrincipal);
            this.Name = "FormMedicionesCertificacion";
            this.Text = "Mediciones de Certificación";
            this.Load += new System.EventHandler(this.FormMedicionesCertificacion_Load);
            this.objsplitContainerPrincipal.Panel1.ResumeLayout(false);
            this.objsplitContainerPrincipal.Panel2.ResumeLayout(false);
            this.objsplitContainerPrincipal.ResumeLayout(false);
            this.objsplitContainerSecundario.Panel1.ResumeLayout(false);
            this.objsplitContainerSecundario.Panel2.ResumeLayout(false);
            this.objsplitContainerSecundario.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objshmGridLineasCertificadas)).EndInit();
            this.objZalvovexGroupBoxTotal.ResumeLayout(false);
            this.objZalvovexGroupBoxTotal.PerformLayout();
            this.objsplitContainerSecundario2.Panel1.ResumeLayout(false);
            this.objsplitContainerSecundario2.Panel2.ResumeLayout(false);
            this.objsplitContainerSecundario2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objshmGridLineasDescompUnid)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objshmGridLineasProyectadas)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.zalvovexGroupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
