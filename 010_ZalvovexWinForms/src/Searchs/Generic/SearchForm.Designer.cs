using System.Windows.Forms;
using System;

namespace Zalvovex.WinForms.Searchs.Generic
{
    partial class SearchForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.objZalvovexGroupBoxFiltros = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumericEditorNroReg = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorSearch = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelSearch = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonSearch = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxResultados = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxBotones = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNroReg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSearch)).BeginInit();
            this.objZalvovexGroupBoxResultados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.objZalvovexGroupBoxBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxFiltros
            // 
            this.objZalvovexGroupBoxFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexGroupBoxFiltros.Clave = false;
            this.objZalvovexGroupBoxFiltros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexNumericEditorNroReg);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorSearch);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelSearch);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonSearch);
            this.objZalvovexGroupBoxFiltros.Location = new System.Drawing.Point(4, 12);
            this.objZalvovexGroupBoxFiltros.ModificableDiseño = true;
            this.objZalvovexGroupBoxFiltros.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFiltros.ModificableVisible = true;
            this.objZalvovexGroupBoxFiltros.Name = "objZalvovexGroupBoxFiltros";
            this.objZalvovexGroupBoxFiltros.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFiltros.Size = new System.Drawing.Size(772, 79);
            this.objZalvovexGroupBoxFiltros.SoloLectura = false;
            this.objZalvovexGroupBoxFiltros.TabIndex = 0;
            this.objZalvovexGroupBoxFiltros.TabStop = false;
            this.objZalvovexGroupBoxFiltros.Text = "Filtro de búsqueda";
            // 
            // objZalvovexNumericEditorNroReg
            // 
            this.objZalvovexNumericEditorNroReg.Clave = false;
            this.objZalvovexNumericEditorNroReg.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorNroReg.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexNumericEditorNroReg.Location = new System.Drawing.Point(76, 48);
            this.objZalvovexNumericEditorNroReg.MaxValue = 2000000;
            this.objZalvovexNumericEditorNroReg.MinValue = 0;
            this.objZalvovexNumericEditorNroReg.ModificableDiseño = true;
            this.objZalvovexNumericEditorNroReg.ModificableHabilitado = true;
            this.objZalvovexNumericEditorNroReg.ModificableVisible = true;
            this.objZalvovexNumericEditorNroReg.Name = "objZalvovexNumericEditorNroReg";
            this.objZalvovexNumericEditorNroReg.PromptChar = ' ';
            this.objZalvovexNumericEditorNroReg.ZalvovexVisible = true;
            this.objZalvovexNumericEditorNroReg.Size = new System.Drawing.Size(66, 21);
            this.objZalvovexNumericEditorNroReg.SoloLectura = false;
            this.objZalvovexNumericEditorNroReg.TabIndex = 5;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(11, 52);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(64, 18);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 4;
            this.zalvovexLabel1.Text = "# Registros";
            // 
            // objZalvovexTextEditorSearch
            // 
            this.objZalvovexTextEditorSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexTextEditorSearch.Clave = false;
            this.objZalvovexTextEditorSearch.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorSearch.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorSearch.Location = new System.Drawing.Point(76, 19);
            this.objZalvovexTextEditorSearch.ModificableDiseño = true;
            this.objZalvovexTextEditorSearch.ModificableHabilitado = true;
            this.objZalvovexTextEditorSearch.ModificableVisible = true;
            this.objZalvovexTextEditorSearch.Name = "objZalvovexTextEditorSearch";
            this.objZalvovexTextEditorSearch.ZalvovexVisible = true;
            this.objZalvovexTextEditorSearch.Size = new System.Drawing.Size(503, 21);
            this.objZalvovexTextEditorSearch.SoloLectura = false;
            this.objZalvovexTextEditorSearch.TabIndex = 1;
            this.objZalvovexTextEditorSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.objZalvovexTextEditorSearch_KeyPress);
            // 
            // objZalvovexLabelSearch
            // 
            this.objZalvovexLabelSearch.Clave = false;
            this.objZalvovexLabelSearch.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSearch.Location = new System.Drawing.Point(11, 22);
            this.objZalvovexLabelSearch.ModificableDiseño = true;
            this.objZalvovexLabelSearch.ModificableHabilitado = true;
            this.objZalvovexLabelSearch.ModificableVisible = true;
            this.objZalvovexLabelSearch.Name = "objZalvovexLabelSearch";
            this.objZalvovexLabelSearch.ZalvovexVisible = true;
            this.objZalvovexLabelSearch.Size = new System.Drawing.Size(36, 18);
            this.objZalvovexLabelSearch.SoloLectura = false;
            this.objZalvovexLabelSearch.TabIndex = 0;
            this.objZalvovexLabelSearch.Text = "Texto";
            // 
            // objZalvovexButtonSearch
            // 
            this.objZalvovexButtonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexButtonSearch.Clave = false;
            this.objZalvovexButtonSearch.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSearch.Location = new System.Drawing.Point(653, 19);
            this.objZalvovexButtonSearch.ModificableDiseño = true;
            this.objZalvovexButtonSearch.ModificableHabilitado = true;
            this.objZalvovexButtonSearch.ModificableVisible = true;
            this.objZalvovexButtonSearch.Name = "objZalvovexButtonSearch";
            this.objZalvovexButtonSearch.ZalvovexVisible = true;
            this.objZalvovexButtonSearch.Size = new System.Drawing.Size(100, 23);
            this.objZalvovexButtonSearch.SoloLectura = false;
            this.objZalvovexButtonSearch.TabIndex = 2;
            this.objZalvovexButtonSearch.Text = "Buscar [F5]";
            this.objZalvovexButtonSearch.Click += new System.EventHandler(this.objZalvovexButtonSearch_Click);
            // 
            // objZalvovexGroupBoxResultados
            // 
            this.objZalvovexGroupBoxResultados.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexGroupBoxResultados.Clave = false;
            this.objZalvovexGroupBoxResultados.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxResultados.Controls.Add(this.objZalvovexWinGrid);
            this.objZalvovexGroupBoxResultados.Location = new System.Drawing.Point(4, 97);
            this.objZalvovexGroupBoxResultados.ModificableDiseño = true;
            this.objZalvovexGroupBoxResultados.ModificableHabilitado = true;
            this.objZalvovexGroupBoxResultados.ModificableVisible = true;
            this.objZalvovexGroupBoxResultados.Name = "objZalvovexGroupBoxResultados";
            this.objZalvovexGroupBoxResultados.ZalvovexVisible = true;
            this.objZalvovexGroupBoxResultados.Size = new System.Drawing.Size(772, 245);
            this.objZalvovexGroupBoxResultados.SoloLectura = false;
            this.objZalvovexGroupBoxResultados.TabIndex = 1;
            this.objZalvovexGroupBoxResultados.TabStop = false;
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Clave = false;
            this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            this.objZalvovexWinGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objZalvovexWinGrid.EventCounter = 0;
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(3, 16);
            this.objZalvovexWinGrid.ModificableDiseño = true;
            this.objZalvovexWinGrid.ModificableHabilitado = true;
            this.objZalvovexWinGrid.ModificableVisible = true;
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.ZalvovexVisible = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(766, 226);
            this.objZalvovexWinGrid.SoloLectura = false;
            this.objZalvovexWinGrid.TabIndex = 1;
            this.objZalvovexWinGrid.Text = "zalvovexWinGrid1";
            this.objZalvovexWinGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.objZalvovexWinGrid_DoubleClickRow);
            // 
            // objZalvovexGroupBoxBotones
            // 
            this.objZalvovexGroupBoxBotones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxBotones.Clave = false;
            this.objZalvovexGroupBoxBotones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxBotones.Controls.Add(this.objZalvovexButtonAceptar);
            this.objZalvovexGroupBoxBotones.Controls.Add(this.objZalvovexButtonCancelar);
            this.objZalvovexGroupBoxBotones.Location = new System.Drawing.Point(4, 348);
            this.objZalvovexGroupBoxBotones.ModificableDiseño = true;
            this.objZalvovexGroupBoxBotones.ModificableHabilitado = true;
            this.objZalvovexGroupBoxBotones.ModificableVisible = true;
            this.objZalvovexGroupBoxBotones.Name = "objZalvovexGroupBoxBotones";
            this.objZalvovexGroupBoxBotones.ZalvovexVisible = true;
            this.objZalvovexGroupBoxBotones.Size = new System.Drawing.Size(772, 48);
            this.objZalvovexGroupBoxBotones.SoloLectura = false;
            this.objZalvovexGroupBoxBotones.TabIndex = 2;
            this.objZalvovexGroupBoxBotones.TabStop = false;
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(547, 15);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(105, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 0;
            this.objZalvovexButtonAceptar.Text = "Aceptar [F2]";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(658, 15);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(105, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 1;
            this.objZalvovexButtonCancelar.Text = "Cancelar [Esc]";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // SearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 400);
            this.Controls.Add(this.objZalvovexGroupBoxBotones);
            this.Controls.Add(this.objZalvovexGroupBoxResultados);
            this.Controls.Add(this.objZalvovexGroupBoxFiltros);
            this.MinimizeBox = false;
            this.Name = "SearchForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Busqueda";
            this.Load += new System.EventHandler(this.FormSearch_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SearchForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchForm_FormClosing);
            this.objZalvovexGroupBoxFiltros.ResumeLayout(false);
            this.objZalvovexGroupBoxFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNroReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSearch)).EndInit();
            this.objZalvovexGroupBoxResultados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            this.objZalvovexGroupBoxBotones.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected WelriTor.ZalvovexWinGrid objZalvovexWinGrid;
        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
        private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxBotones;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxResultados;
        private WelriTor.ZalvovexButton objZalvovexButtonSearch;
        private WelriTor.ZalvovexLabel objZalvovexLabelSearch;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorSearch;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorNroReg;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFiltros;
    }
}
