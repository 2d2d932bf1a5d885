namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros {
    public partial class FormPromocionesM : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId {
        private void InitializeComponentPart4() {
            // 
            // objZalvovexLabelTotalViviendas
            // 
            this.objZalvovexLabelTotalViviendas.Text = "Total Viviendas";
            // 
            // objZalvovexNumericEditorNumeroChalets
            // 
            this.objZalvovexNumericEditorNumeroChalets.Clave = false;
            this.objZalvovexNumericEditorNumeroChalets.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorNumeroChalets.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorNumeroChalets.Enabled = false;
            this.objZalvovexNumericEditorNumeroChalets.Location = new System.Drawing.Point(248, 136);
            this.objZalvovexNumericEditorNumeroChalets.ModificableDiseño = true;
            this.objZalvovexNumericEditorNumeroChalets.ModificableHabilitado = true;
            this.objZalvovexNumericEditorNumeroChalets.ModificableVisible = true;
            this.objZalvovexNumericEditorNumeroChalets.Name = "objZalvovexNumericEditorNumeroChalets";
            this.objZalvovexNumericEditorNumeroChalets.PromptChar = ' ';
            this.objZalvovexNumericEditorNumeroChalets.ZalvovexVisible = true;
            this.objZalvovexNumericEditorNumeroChalets.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexNumericEditorNumeroChalets.SoloLectura = false;
            this.objZalvovexNumericEditorNumeroChalets.TabIndex = 20;
            // 
            // objZalvovexLabelNumeroChalets
            // 
            this.objZalvovexLabelNumeroChalets.Clave = false;
            this.objZalvovexLabelNumeroChalets.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroChalets.Location = new System.Drawing.Point(176, 143);
            this.objZalvovexLabelNumeroChalets.ModificableDiseño = true;
            this.objZalvovexLabelNumeroChalets.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroChalets.ModificableVisible = true;
            this.objZalvovexLabelNumeroChalets.Name = "objZalvovexLabelNumeroChalets";
            this.objZalvovexLabelNumeroChalets.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroChalets.Size = new System.Drawing.Size(56, 14);
            this.objZalvovexLabelNumeroChalets.SoloLectura = false;
            this.objZalvovexLabelNumeroChalets.TabIndex = 19;
            this.objZalvovexLabelNumeroChalets.Text = "Nº Chalets";
            // 
            // objZalvovexNumericEditorNumeroOficinas
            // 
            this.objZalvovexNumericEditorNumeroOficinas.Clave = false;
            this.objZalvovexNumericEditorNumeroOficinas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorNumeroOficinas.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorNumeroOficinas.Enabled = false;
            this.objZalvovexNumericEditorNumeroOficinas.Location = new System.Drawing.Point(248, 112);
            this.objZalvovexNumericEditorNumeroOficinas.ModificableDiseño = true;
            this.objZalvovexNumericEditorNumeroOficinas.ModificableHabilitado = true;
            this.objZalvovexNumericEditorNumeroOficinas.ModificableVisible = true;
            this.objZalvovexNumericEditorNumeroOficinas.Name = "objZalvovexNumericEditorNumeroOficinas";
            this.objZalvovexNumericEditorNumeroOficinas.PromptChar = ' ';
            this.objZalvovexNumericEditorNumeroOficinas.ZalvovexVisible = true;
            this.objZalvovexNumericEditorNumeroOficinas.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexNumericEditorNumeroOficinas.SoloLectura = false;
            this.objZalvovexNumericEditorNumeroOficinas.TabIndex = 19;
            // 
            // objZalvovexLabelNumeroOficinas
            // 
            this.objZalvovexLabelNumeroOficinas.Clave = false;
            this.objZalvovexLabelNumeroOficinas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroOficinas.Location = new System.Drawing.Point(176, 119);
            this.objZalvovexLabelNumeroOficinas.ModificableDiseño = true;
            this.objZalvovexLabelNumeroOficinas.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroOficinas.ModificableVisible = true;
            this.objZalvovexLabelNumeroOficinas.Name = "objZalvovexLabelNumeroOficinas";
            this.objZalvovexLabelNumeroOficinas.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroOficinas.Size = new System.Drawing.Size(56, 14);
            this.objZalvovexLabelNumeroOficinas.SoloLectura = false;
            this.objZalvovexLabelNumeroOficinas.TabIndex = 16;
            this.objZalvovexLabelNumeroOficinas.Text = "Nº Oficinas";
            // 
            // objZalvovexNumericEditorNumeroGarajes
            // 
            this.objZalvovexNumericEditorNumeroGarajes.Clave = false;
            this.objZalvovexNumericEditorNumeroGarajes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorNumeroGarajes.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorNumeroGarajes.Enabled = false;
            this.objZalvovexNumericEditorNumeroGarajes.Location = new System.Drawing.Point(248, 40);
            this.objZalvovexNumericEditorNumeroGarajes.ModificableDiseño = true;
            this.objZalvovexNumericEditorNumeroGarajes.ModificableHabilitado = true;
            this.objZalvovexNumericEditorNumeroGarajes.ModificableVisible = true;
            this.objZalvovexNumericEditorNumeroGarajes.Name = "objZalvovexNumericEditorNumeroGarajes";
            this.objZalvovexNumericEditorNumeroGarajes.PromptChar = ' ';
            this.objZalvovexNumericEditorNumeroGarajes.ZalvovexVisible = true;
            this.objZalvovexNumericEditorNumeroGarajes.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexNumericEditorNumeroGarajes.SoloLectura = false;
            this.objZalvovexNumericEditorNumeroGarajes.TabIndex = 5;
            // 
            // objZalvovexLabelNumeroGarajes
            // 
            this.objZalvovexLabelNumeroGarajes.Clave = false;
            this.objZalvovexLabelNumeroGarajes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroGarajes.Location = new System.Drawing.Point(176, 47);
            this.objZalvovexLabelNumeroGarajes.ModificableDiseño = true;
            this.objZalvovexLabelNumeroGarajes.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroGarajes.ModificableVisible = true;
            this.objZalvovexLabelNumeroGarajes.Name = "objZalvovexLabelNumeroGarajes";
            this.objZalvovexLabelNumeroGarajes.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroGarajes.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelNumeroGarajes.SoloLectura = false;
            this.objZalvovexLabelNumeroGarajes.TabIndex = 4;
            this.objZalvovexLabelNumeroGarajes.Text = "Nº Garajes";
            // 
            // objZalvovexNumericEditorNumeroTrasteros
            // 
            this.objZalvovexNumericEditorNumeroTrasteros.Clave = false;
            this.objZalvovexNumericEditorNumeroTrasteros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorNumeroTrasteros.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorNumeroTrasteros.Enabled = false;
            this.objZalvovexNumericEditorNumeroTrasteros.Location = new System.Drawing.Point(248, 64);
            this.objZalvovexNumericEditorNumeroTrasteros.ModificableDiseño = true;
            this.objZalvovexNumericEditorNumeroTrasteros.ModificableHabilitado = true;
            this.objZalvovexNumericEditorNumeroTrasteros.ModificableVisible = true;
            this.objZalvovexNumericEditorNumeroTrasteros.Name = "objZalvovexNumericEditorNumeroTrasteros";
            this.objZalvovexNumericEditorNumeroTrasteros.PromptChar = ' ';
            this.objZalvovexNumericEditorNumeroTrasteros.ZalvovexVisible = true;
            this.objZalvovexNumericEditorNumeroTrasteros.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexNumericEditorNumeroTrasteros.SoloLectura = false;
            this.objZalvovexNumericEditorNumeroTrasteros.TabIndex = 9;
            // 
            // objZalvovexLabelNumeroTrasteros
            // 
            this.objZalvovexLabelNumeroTrasteros.Clave = false;
            this.objZalvovexLabelNumeroTrasteros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroTrasteros.Location = new System.Drawing.Point(176, 71);
            this.objZalvovexLabelNumeroTrasteros.ModificableDiseño = true;
            this.objZalvovexLabelNumeroTrasteros.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroTrasteros.ModificableVisible = true;
            this.objZalvovexLabelNumeroTrasteros.Name = "objZalvovexLabelNumeroTrasteros";
            this.objZalvovexLabelNumeroTrasteros.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroTrasteros.Size = new System.Drawing.Size(72, 14);
            this.objZalvovexLabelNumeroTrasteros.SoloLectura = false;
            this.objZalvovexLabelNumeroTrasteros.TabIndex = 8;
            this.objZalvovexLabelNumeroTrasteros.Text = "Nº Trasteros";
            // 
            // objZalvovexNumericEditorNumeroVivienda
            // 
            this.objZalvovexNumericEditorNumeroVivienda.Clave = false;
            this.objZalvovexNumericEditorNumeroVivienda.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorNumeroVivienda.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorNumeroVivienda.Enabled = false;
            this.objZalvovexNumericEditorNumeroVivienda.Location = new System.Drawing.Point(248, 16);
            this.objZalvovexNumericEditorNumeroVivienda.ModificableDiseño = true;
            this.objZalvovexNumericEditorNumeroVivienda.ModificableHabilitado = true;
            this.objZalvovexNumericEditorNumeroVivienda.ModificableVisible = true;
            this.objZalvovexNumericEditorNumeroVivienda.Name = "objZalvovexNumericEditorNumeroVivienda";
            this.objZalvovexNumericEditorNumeroVivienda.PromptChar = ' ';
            this.objZalvovexNumericEditorNumeroVivienda.ZalvovexVisible = true;
            this.objZalvovexNumericEditorNumeroVivienda.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexNumericEditorNumeroVivienda.SoloLectura = false;
            this.objZalvovexNumericEditorNumeroVivienda.TabIndex = 1;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.objZalvovexGroupBoxDatosConstructivos);
            this.ultraTabPageControl4.Controls.Add(this.objZalvovexGroupBoxFechaEntrega);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(748, 446);
            // 
            // objZalvovexGroupBoxDatosConstructivos
            // 
            this.objZalvovexGroupBoxDatosConstructivos.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexGroupBoxDatosConstructivos.Clave = false;
            this.objZalvovexGroupBoxDatosConstructivos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDatosConstructivos.Controls.Add(this.objZalvovexButtonNuevaLineaConstructivo);
            this.objZalvovexGroupBoxDatosConstructivos.Controls.Add(this.objZalvovexWinGridConstructivos);
            this.objZalvovexGroupBoxDatosConstructivos.Location = new System.Drawing.Point(10, 256);
            this.objZalvovexGroupBoxDatosConstructivos.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatosConstructivos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatosConstructivos.ModificableVisible = true;
            this.objZalvovexGroupBoxDatosConstructivos.Name = "objZalvovexGroupBoxDatosConstructivos";
            this.objZalvovexGroupBoxDatosConstructivos.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatosConstructivos.Size = new System.Drawing.Size(630, 184);
            this.objZalvovexGroupBoxDatosConstructivos.SoloLectura = false;
            this.objZalvovexGroupBoxDatosConstructivos.TabIndex = 1;
            this.objZalvovexGroupBoxDatosConstructivos.TabStop = false;
            this.objZalvovexGroupBoxDatosConstructivos.Text = "Datos Constructivos";
            // 
            // objZalvovexButtonNuevaLineaConstructivo
            // 
            this.objZalvovexButtonNuevaLineaConstructivo.Clave = false;
            this.objZalvovexButtonNuevaLineaConstructivo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLineaConstructivo.Location = new System.Drawing.Point(16, 24);
            this.objZalvovexButtonNuevaLineaConstructivo.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLineaConstructivo.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLineaConstructivo.ModificableVisible = true;
            this.objZalvovexButtonNuevaLineaConstructivo.Name = "objZalvovexButtonNuevaLineaConstructivo";
            this.objZalvovexButtonNuevaLineaConstructivo.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaLineaConstructivo.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonNuevaLineaConstructivo.SoloLectura = false;
            this.objZalvovexButtonNuevaLineaConstructivo.TabIndex = 0;
            this.objZalvovexButtonNuevaLineaConstructivo.Text = "Nueva Línea";
            this.objZalvovexButtonNuevaLineaConstructivo.Click += new System.EventHandler(this.objZalvovexButtonNuevaLineaConstructivo_Click);
            // 
            // objZalvovexWinGridConstructivos
            // 
            this.objZalvovexWinGridConstructivos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGridConstructivos.Clave = false;
            this.objZalvovexWinGridConstructivos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridConstructivos.EventCounter = 0;
            this.objZalvovexWinGridConstructivos.Location = new System.Drawing.Point(16, 56);
            this.objZalvovexWinGridConstructivos.ModificableDiseño = true;
            this.objZalvovexWinGridConstructivos.ModificableHabilitado = true;
            this.objZalvovexWinGridConstructivos.ModificableVisible = false;
            this.objZalvovexWinGridConstructivos.Name = "objZalvovexWinGridConstructivos";
            this.objZalvovexWinGridConstructivos.ZalvovexVisible = true;
            this.objZalvovexWinGridConstructivos.Size = new System.Drawing.Size(598, 120);
            this.objZalvovexWinGridConstructivos.SoloLectura = false;
            this.objZalvovexWinGridConstructivos.TabIndex = 1;
            this.objZalvovexWinGridConstructivos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridConstructivos.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGridConstructivos_AfterEnterEditMode);
            this.objZalvovexWinGridConstructivos.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridConstructivos_AfterRowInsert);
            // 
            // objZalvovexGroupBoxFechaEntrega
            // 
            this.objZalvovexGroupBoxFechaEntrega.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexGroupBoxFechaEntrega.Clave = false;
            this.objZalvovexGroupBoxFechaEntrega.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFechaEntrega.Controls.Add(this.objZalvovexButtonNuevaLineaFechaEntrega);
            this.objZalvovexGroupBoxFechaEntrega.Controls.Add(this.objZalvovexDateTimeEditorFechaActual);
            this.objZalvovexGroupBoxFechaEntrega.Controls.Add(this.objZalvovexLabelFechaActual);
            this.objZalvovexGroupBoxFechaEntrega.Controls.Add(this.objZalvovexWinGridFechaEntrega);
            this.objZalvovexGroupBoxFechaEntrega.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexGroupBoxFechaEntrega.ModificableDiseño = true;
            this.objZalvovexGroupBoxFechaEntrega.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFechaEntrega.ModificableVisible = true;
            this.objZalvovexGroupBoxFechaEntrega.Name = "objZalvovexGroupBoxFechaEntrega";
            this.objZalvovexGroupBoxFechaEntrega.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFechaEntrega.Size = new System.Drawing.Size(632, 224);
            this.objZalvovexGroupBoxFechaEntrega.SoloLectura = false;
            this.objZalvovexGroupBoxFechaEntrega.TabIndex = 0;
            this.objZalvovexGroupBoxFechaEntrega.TabStop = false;
            this.objZalvovexGroupBoxFechaEntrega.Text = "Fecha Entrega";
            // 
            // objZalvovexButtonNuevaLineaFechaEntrega
            // 
            this.objZalvovexButtonNuevaLineaFechaEntrega.Clave = false;
            this.objZalvovexButtonNuevaLineaFechaEntrega.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLineaFechaEntrega.Location = new System.Drawing.Point(16, 56);
            this.objZalvovexButtonNuevaLineaFechaEntrega.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLineaFechaEntrega.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLineaFechaEntrega.ModificableVisible = true;
            this.objZalvovexButtonNuevaLineaFechaEntrega.Name = "objZalvovexButtonNuevaLineaFechaEntrega";
            this.objZalvovexButtonNuevaLineaFechaEntrega.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaLineaFechaEntrega.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonNuevaLineaFechaEntrega.SoloLectura = false;
            this.objZalvovexButtonNuevaLineaFechaEntrega.TabIndex = 2;
            this.objZalvovexButtonNuevaLineaFechaEntrega.Text = "Nueva Línea";
            this.objZalvovexButtonNuevaLineaFechaEntrega.Click += new System.EventHandler(this.objZalvovexButtonNuevaLineaFechaEntrega_Click);
            // 
            // objZalvovexDateTimeEditorFechaActual
            // 
            this.objZalvovexDateTimeEditorFechaActual.Clave = false;
            this.objZalvovexDateTimeEditorFechaActual.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaActual.DateTime = new System.DateTime(2006, 5, 15, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaActual.Enabled = false;
            this.objZalvovexDateTimeEditorFechaActual.Location = new System.Drawing.Point(136, 24);
            this.objZalvovexDateTimeEditorFechaActual.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaActual.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaActual.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaActual.Name = "objZalvovexDateTimeEditorFechaActual";
            this.objZalvovexDateTimeEditorFechaActual.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaActual.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaActual.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaActual.TabIndex = 1;
            this.objZalvovexDateTimeEditorFechaActual.Value = new System.DateTime(2006, 5, 15, 0, 0, 0, 0);
            // 
            // objZalvovexLabelFechaActual
            // 
            this.objZalvovexLabelFechaActual.Clave = false;
            this.objZalvovexLabelFechaActual.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaActual.Location = new System.Drawing.Point(16, 29);
            this.objZalvovexLabelFechaActual.ModificableDiseño = true;
            this.objZalvovexLabelFechaActual.ModificableHabilitado = true;
            this.objZalvovexLabelFechaActual.ModificableVisible = true;
            this.objZalvovexLabelFechaActual.Name = "objZalvovexLabelFechaActual";
            this.objZalvovexLabelFechaActual.ZalvovexVisible = true;
            this.objZalvovexLabelFechaActual.Size = new System.Drawing.Size(120, 16);
            this.objZalvovexLabelFechaActual.SoloLectura = false;
            this.objZalvovexLabelFechaActual.TabIndex = 0;
            this.objZalvovexLabelFechaActual.Text = "Fecha Entrega Actual";
            // 
            // objZalvovexWinGridFechaEntrega
            // 
            this.objZalvovexWinGridFechaEntrega.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGridFechaEntrega.Clave = false;
            this.objZalvovexWinGridFechaEntrega.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridFechaEntrega.EventCounter = 0;
            this.objZalvovexWinGridFechaEntrega.Location = new System.Drawing.Point(16, 88);
            this.objZalvovexWinGridFechaEntrega.ModificableDiseño = true;
            this.objZalvovexWinGridFechaEntrega.ModificableHabilitado = true;
            this.objZalvovexWinGridFechaEntrega.ModificableVisible = false;
            this.objZalvovexWinGridFechaEntrega.Name = "objZalvovexWinGridFechaEntrega";
            this.objZalvovexWinGridFechaEntrega.ZalvovexVisible = true;
            this.objZalvovexWinGridFechaEntrega.Size = new System.Drawing.Size(600, 128);
            this.objZalvovexWinGridFechaEntrega.SoloLectura = false;
            this.objZalvovexWinGridFechaEntrega.TabIndex = 3;
            this.objZalvovexWinGridFechaEntrega.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridFechaEntrega.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGridFechaEntrega_AfterEnterEditMode);
            this.objZalvovexWinGridFechaEntrega.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridFechaEntrega_AfterRowInsert);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.objZalvovexWinGridTipoPromociones);
            this.ultraTabPageControl5.Controls.Add(this.objZalvovexLabelTotales);
            this.ultraTabPageControl5.Controls.Add(this.objZalvovexNumericEditorTTotal);
            this.ultraTabPageControl5.Controls.Add(this.objZalvovexNumericEditorCTotal);
            this.ultraTabPageControl5.Controls.Add(this.objZalvovexNumericEditorETotal);
            this.ultraTabPageControl5.Controls.Add(this.objZalvovexNumericEditorBTotal);
            this.ultraTabPageControl5.Controls.Add(this.objZalvovexNumericEditorSTotal);
            this.ultraTabPageControl5.Controls.Add(this.objZalvovexButtonTipoProducto);
            this.ultraTabPageControl5.Controls.Add(this.objZalvovexGroupBoxOtrasSuperficies);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(748, 446);
            // 
            // objZalvovexWinGridTipoPromociones
            // 
            this.objZalvovexWinGridTipoPromociones.Clave = false;
            this.objZalvovexWinGridTipoPromociones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridTipoPromociones.EventCounter = 0;
            this.objZalvovexWinGridTipoPromociones.Location = new System.Drawing.Point(16, 40);
            this.objZalvovexWinGridTipoPromociones.ModificableDiseño = true;
            this.objZalvovexWinGridTipoPromociones.ModificableHabilitado = true;
            this.objZalvovexWinGridTipoPromociones.ModificableVisible = false;
            this.objZalvovexWinGridTipoPromociones.Name = "objZalvovexWinGridTipoPromociones";
            this.objZalvovexWinGridTipoPromociones.ZalvovexVisible = true;
            this.objZalvovexWinGridTipoPromociones.Size = new System.Drawing.Size(616, 136);
            this.objZalvovexWinGridTipoPromociones.SoloLectura = false;
            this.objZalvovexWinGridTipoPromociones.TabIndex = 50;
            this.objZalvovexWinGridTipoPromociones.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridTipoPromociones.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.objZalvovexWinGridTipoPromociones_BeforeRowsDeleted);
            // 
            // objZalvovexLabelTotales
            // 
            this.objZalvovexLabelTotales.Clave = false;
            this.objZalvovexLabelTotales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTotales.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexLabelTotales.Location = new System.Drawing.Point(85, 191);
            this.objZalvovexLabelTotales.ModificableDiseño = true;
            this.objZalvovexLabelTotales.ModificableHabilitado = true;
            this.objZalvovexLabelTotales.ModificableVisible = true;
            this.objZalvovexLabelTotales.Name = "objZalvovexLabelTotales";
            this.objZalvovexLabelTotales.ZalvovexVisible = true;
            this.objZalvovexLabelTotales.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelTotales.SoloLectura = false;
            this.objZalvovexLabelTotales.TabIndex = 43;
            this.objZalvovexLabelTotales.Text = "Total";
            // 
            // objZalvovexNumericEditorTTotal
            // 
            this.objZalvovexNumericEditorTTotal.Clave = false;
            this.objZalvovexNumericEditorTTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorTTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorTTotal.Enabled = false;
            this.objZalvovexNumericEditorTTotal.Location = new System.Drawing.Point(533, 191);
            this.objZalvovexNumericEditorTTotal.MaskInput = "{LOC}nn,nnn,nnn.nn";
            this.objZalvovexNumericEditorTTotal.MaxValue = 99999999.99D;
            this.objZalvovexNumericEditorTTotal.MinValue = 0;
            this.objZalvovexNumericEditorTTotal.ModificableDiseño = true;
            this.objZalvovexNumericEditorTTotal.ModificableHabilitado = true;
            this.objZalvovexNumericEditorTTotal.ModificableVisible = true;
            this.objZalvovexNumericEditorTTotal.Name = "objZalvovexNumericEditorTTotal";
            this.objZalvovexNumericEditorTTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorTTotal.PromptChar = ' ';
            this.objZalvovexNumericEditorTTotal.ZalvovexVisible = true;
            this.objZalvovexNumericEditorTTotal.Size = new System.Drawing.Size(99, 21);
            this.objZalvovexNumericEditorTTotal.SoloLectura = false;
            this.objZalvovexNumericEditorTTotal.TabIndex = 48;
            // 
            // objZalvovexNumericEditorCTotal
            // 
            this.objZalvovexNumericEditorCTotal.Clave = false;
            this.objZalvovexNumericEditorCTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorCTotal.Enabled = false;
            this.objZalvovexNumericEditorCTotal.Location = new System.Drawing.Point(433, 191);
            this.objZalvovexNumericEditorCTotal.MaskInput = "{LOC}nn,nnn,nnn.nn";
            this.objZalvovexNumericEditorCTotal.MaxValue = 99999999.99D;
            this.objZalvovexNumericEditorCTotal.MinValue = 0;
            this.objZalvovexNumericEditorCTotal.ModificableDiseño = true;
            this.objZalvovexNumericEditorCTotal.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCTotal.ModificableVisible = true;
            this.objZalvovexNumericEditorCTotal.Name = "objZalvovexNumericEditorCTotal";
            this.objZalvovexNumericEditorCTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorCTotal.PromptChar = ' ';
            this.objZalvovexNumericEditorCTotal.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCTotal.Size = new System.Drawing.Size(99, 21);
            this.objZalvovexNumericEditorCTotal.SoloLectura = false;
            this.objZalvovexNumericEditorCTotal.TabIndex = 47;
            // 
            // objZalvovexNumericEditorETotal
            // 
            this.objZalvovexNumericEditorETotal.Clave = false;
            this.objZalvovexNumericEditorETotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorETotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorETotal.Enabled = false;
            this.objZalvovexNumericEditorETotal.Location = new System.Drawing.Point(333, 191);
            this.objZalvovexNumericEditorETotal.MaskInput = "{LOC}nn,nnn,nnn.nn";
            this.objZalvovexNumericEditorETotal.MaxValue = 99999999.99D;
            this.objZalvovexNumericEditorETotal.MinValue = 0;
            this.objZalvovexNumericEditorETotal.ModificableDiseño = true;
            this.objZalvovexNumericEditorETotal.ModificableHabilitado = true;
            this.objZalvovexNumericEditorETotal.ModificableVisible = true;
            this.objZalvovexNumericEditorETotal.Name = "objZalvovexNumericEditorETotal";
            this.objZalvovexNumericEditorETotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorETotal.PromptChar = ' ';
            this.objZalvovexNumericEditorETotal.ZalvovexVisible = true;
            this.objZalvovexNumericEditorETotal.Size = new System.Drawing.Size(99, 21);
            this.objZalvovexNumericEditorETotal.SoloLectura = false;
            this.objZalvovexNumericEditorETotal.TabIndex = 46;
            // 
            // objZalvovexNumericEditorBTotal
            // 
            this.objZalvovexNumericEditorBTotal.Clave = false;
            this.objZalvovexNumericEditorBTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorBTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorBTotal.Enabled = false;
            this.objZalvovexNumericEditorBTotal.Location = new System.Drawing.Point(233, 191);
            this.objZalvovexNumericEditorBTotal.MaskInput = "{LOC}nn,nnn,nnn.nn";
            this.objZalvovexNumericEditorBTotal.MaxValue = 99999999.99D;
            this.objZalvovexNumericEditorBTotal.MinValue = 0;
            this.objZalvovexNumericEditorBTotal.ModificableDiseño = true;
            this.objZalvovexNumericEditorBTotal.ModificableHabilitado = true;
            this.objZalvovexNumericEditorBTotal.ModificableVisible = true;
            this.objZalvovexNumericEditorBTotal.Name = "objZalvovexNumericEditorBTotal";
            this.objZalvovexNumericEditorBTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorBTotal.PromptChar = ' ';
            this.objZalvovexNumericEditorBTotal.ZalvovexVisible = true;
            this.objZalvovexNumericEditorBTotal.Size = new System.Drawing.Size(99, 21);
            this.objZalvovexNumericEditorBTotal.SoloLectura = false;
            this.objZalvovexNumericEditorBTotal.TabIndex = 45;
            // 
            // objZalvovexNumericEditorSTotal
            // 
            this.objZalvovexNumericEditorSTotal.Clave = false;
            this.objZalvovexNumericEditorSTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorSTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorSTotal.Enabled = false;
            this.objZalvovexNumericEditorSTotal.Location = new System.Drawing.Point(133, 191);
            this.objZalvovexNumericEditorSTotal.MaskInput = "{LOC}nn,nnn,nnn.nn";
            this.objZalvovexNumericEditorSTotal.MaxValue = 99999999.99D;
            this.objZalvovexNumericEditorSTotal.MinValue = 0;
            this.objZalvovexNumericEditorSTotal.ModificableDiseño = true;
            this.objZalvovexNumericEditorSTotal.ModificableHabilitado = true;
            this.objZalvovexNumericEditorSTotal.ModificableVisible = true;
            this.objZalvovexNumericEditorSTotal.Name = "objZalvovexNumericEditorSTotal";
            this.objZalvovexNumericEditorSTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorSTotal.PromptChar = ' ';
            this.objZalvovexNumericEditorSTotal.ZalvovexVisible = true;
            this.objZalvovexNumericEditorSTotal.Size = new System.Drawing.Size(99, 21);
            this.objZalvovexNumericEditorSTotal.SoloLectura = false;
            this.objZalvovexNumericEditorSTotal.TabIndex = 44;
            // 
            // objZalvovexButtonTipoProducto
            // 
            this.objZalvovexButtonTipoProducto.Clave = false;
            this.objZalvovexButtonTipoProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonTipoProducto.Location = new System.Drawing.Point(16, 8);
            this.objZalvovexButtonTipoProducto.ModificableDiseño = true;
            this.objZalvovexButtonTipoProducto.ModificableHabilitado = true;
            this.objZalvovexButtonTipoProducto.ModificableVisible = true;
            this.objZalvovexButtonTipoProducto.Name = "objZalvovexButtonTipoProducto";
            this.objZalvovexButtonTipoProducto.ZalvovexVisible = true;
            this.objZalvovexButtonTipoProducto.Size = new System.Drawing.Size(160, 23);
            this.objZalvovexButtonTipoProducto.SoloLectura = false;
            this.objZalvovexButtonTipoProducto.TabIndex = 49;
            this.objZalvovexButtonTipoProducto.Text = "Actualizar Tipo de Productos";
            this.objZalvovexButtonTipoProducto.Click += new System.EventHandler(this.objZalvovexButtonTipoProducto_Click);
            // 
            // objZalvovexGroupBoxOtrasSuperficies
            // 
            this.objZalvovexGroupBoxOtrasSuperficies.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexGroupBoxOtrasSuperficies.Clave = false;
            this.objZalvovexGroupBoxOtrasSuperficies.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxOtrasSuperficies.Controls.Add(this.objZalvovexButtonNuevaLineaSuperficie);
            this.objZalvovexGroupBoxOtrasSuperficies.Controls.Add(this.objZalvovexWinGridSuperficies);
            this.objZalvovexGroupBoxOtrasSuperficies.Location = new System.Drawing.Point(10, 232);
            this.objZalvovexGroupBoxOtrasSuperficies.ModificableDiseño = true;
            this.objZalvovexGroupBoxOtrasSuperficies.ModificableHabilitado = true;
            this.objZalvovexGroupBoxOtrasSuperficies.ModificableVisible = true;
            this.objZalvovexGroupBoxOtrasSuperficies.Name = "objZalvovexGroupBoxOtrasSuperficies";
            this.objZalvovexGroupBoxOtrasSuperficies.ZalvovexVisible = true;
            this.objZalvovexGroupBoxOtrasSuperficies.Size = new System.Drawing.Size(622, 208);
            this.objZalvovexGroupBoxOtrasSuperficies.SoloLectura = false;
            this.objZalvovexGroupBoxOtrasSuperficies.TabIndex = 1;
            this.objZalvovexGroupBoxOtrasSuperficies.TabStop = false;
            this.objZalvovexGroupBoxOtrasSuperficies.Text = "Otras Superficies Construidas";
            // 
            // objZalvovexButtonNuevaLineaSuperficie
            // 
            this.objZalvovexButtonNuevaLineaSuperficie.Clave = false;
            this.objZalvovexButtonNuevaLineaSuperficie.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLineaSuperficie.Location = new System.Drawing.Point(16, 24);
            this.objZalvovexButtonNuevaLineaSuperficie.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLineaSuperficie.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLineaSuperficie.ModificableVisible = true;
            this.objZalvovexButtonNuevaLineaSuperficie.Name = "objZalvovexButtonNuevaLineaSuperficie";
            this.objZalvovexButtonNuevaLineaSuperficie.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaLineaSuperficie.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonNuevaLineaSuperficie.SoloLectura = false;
            this.objZalvovexButtonNuevaLineaSuperficie.TabIndex = 0;
            this.objZalvovexButtonNuevaLineaSuperficie.Text = "Nueva Línea";
            this.objZalvovexButtonNuevaLineaSuperficie.Click += new System.EventHandler(this.objZalvovexButtonNuevaLineaSuperficie_Click);
            // 
            // objZalvovexWinGridSuperficies
            // 
            this.objZalvovexWinGridSuperficies.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGridSuperficies.Clave = false;
            this.objZalvovexWinGridSuperficies.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridSuperficies.EventCounter = 0;
            this.objZalvovexWinGridSuperficies.Location = new System.Drawing.Point(16, 56);
            this.objZalvovexWinGridSuperficies.ModificableDiseño = true;
            this.objZalvovexWinGridSuperficies.ModificableHabilitado = true;
            this.objZalvovexWinGridSuperficies.ModificableVisible = false;
            this.objZalvovexWinGridSuperficies.Name = "objZalvovexWinGridSuperficies";
            this.objZalvovexWinGridSuperficies.ZalvovexVisible = true;
            this.objZalvovexWinGridSuperficies.Size = new System.Drawing.Size(584, 144);
            this.objZalvovexWinGridSuperficies.SoloLectura = false;
            this.objZalvovexWinGridSuperficies.TabIndex = 1;
            this.objZalvovexWinGridSuperficies.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridSuperficies.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGridSuperficies_AfterEnterEditMode);
            this.objZalvovexWinGridSuperficies.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridSuperficies_AfterRowInsert);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.objZalvovexGroupBoxDatosNotario);
            this.ultraTabPageControl6.Controls.Add(this.objZalvovexGroupBoxDatosContrato);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(748, 446);
            // 
            // objZalvovexGroupBoxDatosNotario
            // 
            this.objZalvovexGroupBoxDatosNotario.Clave = false;
            this.objZalvovexGroupBoxDatosNotario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexTextEditorTelefonoNotaria);
            this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexLabelTelefonoNotaria);
            this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexTextEditorDireccionNotaria);
            this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexLabelDireccionNotaria);
            this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexTextEditorDescripcionDomiciliacion);
            this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexLabelDomiciliacion);
            this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexTextEditorDomiciliacion);
            this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexButtonBuscarDomiciliacion);
            this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexTextEditorPersonaContacto);
            this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexLabelPersonaContacto);
            this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexTextEditorPoblacionNotaria);
            this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexLabelPostalNotaria);
            this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexTextEditorNotaria);
            this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexLabelNotaria);
            this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexTextEditorPostalNotaria);
            this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexNumericEditorPostalNotaria);
            this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexButtonBuscarPostalNotaria);
            this.objZalvovexGroupBoxDatosNotario.Location = new System.Drawing.Point(8, 272);
            this.objZalvovexGroupBoxDatosNotario.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatosNotario.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatosNotario.ModificableVisible = true;
            this.objZalvovexGroupBoxDatosNotario.Name = "objZalvovexGroupBoxDatosNotario";
            this.objZalvovexGroupBoxDatosNotario.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatosNotario.Size = new System.Drawing.Size(720, 112);
            this.objZalvovexGroupBoxDatosNotario.SoloLectura = false;
            this.objZalvovexGroupBoxDatosNotario.TabIndex = 1;
            this.objZalvovexGroupBoxDatosNotario.TabStop = false;
            this.objZalvovexGroupBoxDatosNotario.Text = "Datos del Notario";
            // 
            // objZalvovexTextEditorTelefonoNotaria
            // 
            this.objZalvovexTextEditorTelefonoNotaria.AutoSize = false;
            this.objZalvovexTextEditorTelefonoNotaria.Clave = false;
            this.objZalvovexTextEditorTelefonoNotaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTelefonoNotaria.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorTelefonoNotaria.Location = new System.Drawing.Point(80, 81);
            this.objZalvovexTextEditorTelefonoNotaria.MaxLength = 15;
            this.objZalvovexTextEditorTelefonoNotaria.ModificableDiseño = true;
            this.objZalvovexTextEditorTelefonoNotaria.ModificableHabilitado = true;
            this.objZalvovexTextEditorTelefonoNotaria.ModificableVisible = false;
            this.objZalvovexTextEditorTelefonoNotaria.Name = "objZalvovexTextEditorTelefonoNotaria";
            this.objZalvovexTextEditorTelefonoNotaria.ZalvovexVisible = true;
            this.objZalvovexTextEditorTelefonoNotaria.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexTextEditorTelefonoNotaria.SoloLectura = false;
            this.objZalvovexTextEditorTelefonoNotaria.TabIndex = 11;
            // 
            // objZalvovexLabelTelefonoNotaria
            // 
            this.objZalvovexLabelTelefonoNotaria.Clave = false;
            this.objZalvovexLabelTelefonoNotaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTelefonoNotaria.Location = new System.Drawing.Point(16, 87);
            this.objZalvovexLabelTelefonoNotaria.ModificableDiseño = true;
            this.objZalvovexLabelTelefonoNotaria.ModificableHabilitado = true;
            this.objZalvovexLabelTelefonoNotaria.ModificableVisible = true;
            this.objZalvovexLabelTelefonoNotaria.Name = "objZalvovexLabelTelefonoNotaria";
            this.objZalvovexLabelTelefonoNotaria.ZalvovexVisible = true;
            this.objZalvovexLabelTelefonoNotaria.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelTelefonoNotaria.SoloLectura = false;
            this.objZalvovexLabelTelefonoNotaria.TabIndex = 10;
            this.objZalvovexLabelTelefonoNotaria.Text = "Teléfono";
            // 
            // objZalvovexTextEditorDireccionNotaria
            // 
            this.objZalvovexTextEditorDireccionNotaria.AutoSize = false;
            this.objZalvovexTextEditorDireccionNotaria.Clave = false;
            this.objZalvovexTextEditorDireccionNotaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDireccionNotaria.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDireccionNotaria.Location = new System.Drawing.Point(80, 50);
            this.objZalvovexTextEditorDireccionNotaria.MaxLength = 30;
            this.objZalvovexTextEditorDireccionNotaria.ModificableDiseño = true;
            this.objZalvovexTextEditorDireccionNotaria.ModificableHabilitado = true;
            this.objZalvovexTextEditorDireccionNotaria.ModificableVisible = false;
            this.objZalvovexTextEditorDireccionNotaria.Name = "objZalvovexTextEditorDireccionNotaria";
            this.objZalvovexTextEditorDireccionNotaria.ZalvovexVisible = true;
            this.objZalvovexTextEditorDireccionNotaria.Size = new System.Drawing.Size(192, 20);
            this.objZalvovexTextEditorDireccionNotaria.SoloLectura = false;
            this.objZalvovexTextEditorDireccionNotaria.TabIndex = 5;
            // 
            // objZalvovexLabelDireccionNotaria
            // 
            this.objZalvovexLabelDireccionNotaria.Clave = false;
            this.objZalvovexLabelDireccionNotaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDireccionNotaria.Location = new System.Drawing.Point(16, 56);
            this.objZalvovexLabelDireccionNotaria.ModificableDiseño = true;
            this.objZalvovexLabelDireccionNotaria.ModificableHabilitado = true;
            this.objZalvovexLabelDireccionNotaria.ModificableVisible = true;
            this.objZalvovexLabelDireccionNotaria.Name = "objZalvovexLabelDireccionNotaria";
            this.objZalvovexLabelDireccionNotaria.ZalvovexVisible = true;
            this.objZalvovexLabelDireccionNotaria.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelDireccionNotaria.SoloLectura = false;
            this.objZalvovexLabelDireccionNotaria.TabIndex = 4;
            this.objZalvovexLabelDireccionNotaria.Text = "Dirección";
            // 
            // objZalvovexTextEditorDescripcionDomiciliacion
            // 
            this.objZalvovexTextEditorDescripcionDomiciliacion.AutoSize = false;
            this.objZalvovexTextEditorDescripcionDomiciliacion.Clave = false;
            this.objZalvovexTextEditorDescripcionDomiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionDomiciliacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionDomiciliacion.Enabled = false;
            this.objZalvovexTextEditorDescripcionDomiciliacion.Location = new System.Drawing.Point(520, 81);
            this.objZalvovexTextEditorDescripcionDomiciliacion.MaxLength = 30;
            this.objZalvovexTextEditorDescripcionDomiciliacion.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionDomiciliacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionDomiciliacion.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionDomiciliacion.Name = "objZalvovexTextEditorDescripcionDomiciliacion";
            this.objZalvovexTextEditorDescripcionDomiciliacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionDomiciliacion.Size = new System.Drawing.Size(192, 20);
            this.objZalvovexTextEditorDescripcionDomiciliacion.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionDomiciliacion.TabIndex = 15;
            // 
            // objZalvovexLabelDomiciliacion
            // 
            this.objZalvovexLabelDomiciliacion.Clave = false;
            this.objZalvovexLabelDomiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDomiciliacion.Location = new System.Drawing.Point(344, 87);
            this.objZalvovexLabelDomiciliacion.ModificableDiseño = true;
            this.objZalvovexLabelDomiciliacion.ModificableHabilitado = true;
            this.objZalvovexLabelDomiciliacion.ModificableVisible = true;
            this.objZalvovexLabelDomiciliacion.Name = "objZalvovexLabelDomiciliacion";
            this.objZalvovexLabelDomiciliacion.ZalvovexVisible = true;
            this.objZalvovexLabelDomiciliacion.Size = new System.Drawing.Size(80, 14);
            this.objZalvovexLabelDomiciliacion.SoloLectura = false;
            this.objZalvovexLabelDomiciliacion.TabIndex = 12;
            this.objZalvovexLabelDomiciliacion.Text = "Domiciliación";
            // 
            // objZalvovexTextEditorDomiciliacion
            // 
            this.objZalvovexTextEditorDomiciliacion.AutoSize = false;
            this.objZalvovexTextEditorDomiciliacion.Clave = false;
            this.objZalvovexTextEditorDomiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDomiciliacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDomiciliacion.Location = new System.Drawing.Point(424, 81);
            this.objZalvovexTextEditorDomiciliacion.MaxLength = 2;
            this.objZalvovexTextEditorDomiciliacion.ModificableDiseño = true;
            this.objZalvovexTextEditorDomiciliacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDomiciliacion.ModificableVisible = false;
            this.objZalvovexTextEditorDomiciliacion.Name = "objZalvovexTextEditorDomiciliacion";
            this.objZalvovexTextEditorDomiciliacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDomiciliacion.Size = new System.Drawing.Size(56, 20);
            this.objZalvovexTextEditorDomiciliacion.SoloLectura = false;
            this.objZalvovexTextEditorDomiciliacion.TabIndex = 13;
            this.objZalvovexTextEditorDomiciliacion.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorDomiciliacion_ValueChanged);
            this.objZalvovexTextEditorDomiciliacion.Leave += new System.EventHandler(this.objZalvovexTextEditorDomiciliacion_Leave);
            // 
            // objZalvovexButtonBuscarDomiciliacion
            // 
            this.objZalvovexButtonBuscarDomiciliacion.Clave = false;
            this.objZalvovexButtonBuscarDomiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarDomiciliacion.Location = new System.Drawing.Point(488, 77);
            this.objZalvovexButtonBuscarDomiciliacion.ModificableDiseño = true;
            this.objZalvovexButtonBuscarDomiciliacion.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarDomiciliacion.ModificableVisible = true;
            this.objZalvovexButtonBuscarDomiciliacion.Name = "objZalvovexButtonBuscarDomiciliacion";
            this.objZalvovexButtonBuscarDomiciliacion.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarDomiciliacion.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBuscarDomiciliacion.SoloLectura = false;
            this.objZalvovexButtonBuscarDomiciliacion.TabIndex = 14;
            this.objZalvovexButtonBuscarDomiciliacion.TabStop = false;
            this.objZalvovexButtonBuscarDomiciliacion.Click += new System.EventHandler(this.objZalvovexButtonBuscarDomiciliacion_Click);
            // 
            // objZalvovexTextEditorPersonaContacto
            // 
            this.objZalvovexTextEditorPersonaContacto.AutoSize = false;
            this.objZalvovexTextEditorPersonaContacto.Clave = false;
            this.objZalvovexTextEditorPersonaContacto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPersonaContacto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorPersonaContacto.Location = new System.Drawing.Point(424, 22);
            this.objZalvovexTextEditorPersonaContacto.MaxLength = 60;
            this.objZalvovexTextEditorPersonaContacto.ModificableDiseño = true;
            this.objZalvovexTextEditorPersonaContacto.ModificableHabilitado = true;
            this.objZalvovexTextEditorPersonaContacto.ModificableVisible = false;
            this.objZalvovexTextEditorPersonaContacto.Name = "objZalvovexTextEditorPersonaContacto";
            this.objZalvovexTextEditorPersonaContacto.ZalvovexVisible = true;
            this.objZalvovexTextEditorPersonaContacto.Size = new System.Drawing.Size(288, 20);
            this.objZalvovexTextEditorPersonaContacto.SoloLectura = false;
            this.objZalvovexTextEditorPersonaContacto.TabIndex = 3;
            // 
            // objZalvovexLabelPersonaContacto
            // 
            this.objZalvovexLabelPersonaContacto.Clave = false;
            this.objZalvovexLabelPersonaContacto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPersonaContacto.Location = new System.Drawing.Point(344, 12);
            this.objZalvovexLabelPersonaContacto.ModificableDiseño = true;
            this.objZalvovexLabelPersonaContacto.ModificableHabilitado = true;
            this.objZalvovexLabelPersonaContacto.ModificableVisible = true;
            this.objZalvovexLabelPersonaContacto.Name = "objZalvovexLabelPersonaContacto";
            this.objZalvovexLabelPersonaContacto.ZalvovexVisible = true;
            this.objZalvovexLabelPersonaContacto.Size = new System.Drawing.Size(64, 30);
            this.objZalvovexLabelPersonaContacto.SoloLectura = false;
            this.objZalvovexLabelPersonaContacto.TabIndex = 2;
            this.objZalvovexLabelPersonaContacto.Text = "Persona de Contacto";
            // 
            // objZalvovexTextEditorPoblacionNotaria
            // 
            this.objZalvovexTextEditorPoblacionNotaria.AutoSize = false;
            this.objZalvovexTextEditorPoblacionNotaria.Clave = false;
            this.objZalvovexTextEditorPoblacionNotaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPoblacionNotaria.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorPoblacionNotaria.Enabled = false;
            this.objZalvovexTextEditorPoblacionNotaria.Location = new System.Drawing.Point(552, 50);
            this.objZalvovexTextEditorPoblacionNotaria.MaxLength = 30;
            this.objZalvovexTextEditorPoblacionNotaria.ModificableDiseño = true;
            this.objZalvovexTextEditorPoblacionNotaria.ModificableHabilitado = true;
            this.objZalvovexTextEditorPoblacionNotaria.ModificableVisible = false;
            this.objZalvovexTextEditorPoblacionNotaria.Name = "objZalvovexTextEditorPoblacionNotaria";
            this.objZalvovexTextEditorPoblacionNotaria.ZalvovexVisible = true;
            this.objZalvovexTextEditorPoblacionNotaria.Size = new System.Drawing.Size(160, 20);
            this.objZalvovexTextEditorPoblacionNotaria.SoloLectura = false;
            this.objZalvovexTextEditorPoblacionNotaria.TabIndex = 9;
            // 
            // objZalvovexLabelPostalNotaria
            // 
            this.objZalvovexLabelPostalNotaria.Clave = false;
            this.objZalvovexLabelPostalNotaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPostalNotaria.Location = new System.Drawing.Point(344, 56);
            this.objZalvovexLabelPostalNotaria.ModificableDiseño = true;
            this.objZalvovexLabelPostalNotaria.ModificableHabilitado = true;
            this.objZalvovexLabelPostalNotaria.ModificableVisible = true;
            this.objZalvovexLabelPostalNotaria.Name = "objZalvovexLabelPostalNotaria";
            this.objZalvovexLabelPostalNotaria.ZalvovexVisible = true;
            this.objZalvovexLabelPostalNotaria.Size = new System.Drawing.Size(80, 14);
            this.objZalvovexLabelPostalNotaria.SoloLectura = false;
            this.objZalvovexLabelPostalNotaria.TabIndex = 6;
            this.objZalvovexLabelPostalNotaria.Text = "Código Postal";
            // 
            // objZalvovexTextEditorNotaria
            // 
            this.objZalvovexTextEditorNotaria.AutoSize = false;
            this.objZalvovexTextEditorNotaria.Clave = false;
            this.objZalvovexTextEditorNotaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNotaria.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNotaria.Location = new System.Drawing.Point(80, 22);
            this.objZalvovexTextEditorNotaria.MaxLength = 15;
            this.objZalvovexTextEditorNotaria.ModificableDiseño = true;
            this.objZalvovexTextEditorNotaria.ModificableHabilitado = true;
            this.objZalvovexTextEditorNotaria.ModificableVisible = false;
            this.objZalvovexTextEditorNotaria.Name = "objZalvovexTextEditorNotaria";
            this.objZalvovexTextEditorNotaria.ZalvovexVisible = true;
            this.objZalvovexTextEditorNotaria.Size = new System.Drawing.Size(248, 20);
            this.objZalvovexTextEditorNotaria.SoloLectura = false;
            this.objZalvovexTextEditorNotaria.TabIndex = 1;
            // 
            // objZalvovexLabelNotaria
            // 
            this.objZalvovexLabelNotaria.Clave = false;
            this.objZalvovexLabelNotaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNotaria.Location = new System.Drawing.Point(16, 28);
            this.objZalvovexLabelNotaria.ModificableDiseño = true;
            this.objZalvovexLabelNotaria.ModificableHabilitado = true;
            this.objZalvovexLabelNotaria.ModificableVisible = true;
            this.objZalvovexLabelNotaria.Name = "objZalvovexLabelNotaria";
            this.objZalvovexLabelNotaria.ZalvovexVisible = true;
        }
    }
}
