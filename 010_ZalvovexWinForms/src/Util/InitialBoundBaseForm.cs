/*
 * Provides a base list form with a grid in a "Datos" group box above an "Acciones" row of New,
 * Edit, Delete and Close buttons. Each button, and a double-click on a grid row, forwards to a key
 * method of the FormKey base (F2, F3, Delete, Escape). The constructor builds the controls, sets
 * the button icons and grid selection rules, and then creates the core object, which is disposed
 * when the form closes.
 */
using System;
using IxraRex;
using System.Windows.Forms;
using VelvoRia.Core;
using WelriTor;

namespace Zalvovex.WinForms.Util
{
	public class InitialBoundBaseForm : FormKey
	{
		/// <summary>
		/// Created by getCore in the constructor and disposed in the FormClosed handler; it is
		/// protected, so derived forms share this instance.
		/// </summary>
		protected VelvoRia.Core.ICore core = null;

		protected ZalvovexUltraGridManager objZalvovexUltraGridManager;
		protected WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
		protected WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
		protected WelriTor.ZalvovexWinGrid objZalvovexWinGrid;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public InitialBoundBaseForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Everything from here on runs after InitializeComponent because the buttons and the
			// grid it touches are created there.
			Text = "";

			//añadimos los iconos
			objZalvovexButtonCerrar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
			objZalvovexButtonEditar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
			objZalvovexButtonNuevo.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarRegistro();
			objZalvovexButtonEliminar.Appearance.Image = IxraRex.Imagenes.GetBotonEliminar();

			// Hides the group-by area that the designer's OutlookGroupBy view style would show,
			// and allows only one row to be selected at a time.
			objZalvovexWinGrid.DisplayLayout.GroupByBox.Hidden = true;
			objZalvovexWinGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			// Creates core before any derived constructor body runs.
			getCore();
		}

		/// <summary>
		/// Does nothing by default; derived forms can override it.
		/// </summary>
		protected virtual void inicializarGrid()
		{

		}

		/// <summary>
		/// Creates the core only on the first call and returns the same instance after that.
		/// </summary>
		private VelvoRia.Core.ICore getCore()
		{
			if (core == null)
			{
				core = VelvoRia.Core.CoreFactory.createCore();
			}
			return core;
		}

		/// <summary>
		/// Called from FormClosed, so the session is held from construction until the window
		/// closes.
		/// </summary>
		private void releaseCore()
		{
			if (core != null)
			{
				core.Dispose();
			}
		}

		protected WelriTor.ZalvovexButton objZalvovexButtonEditar;
		protected WelriTor.ZalvovexButton objZalvovexButtonEliminar;
		protected WelriTor.ZalvovexButton objZalvovexButtonCerrar;
		protected WelriTor.ZalvovexButton objZalvovexButtonNuevo;		

		protected void objZalvovexButtonEditar_Click(object sender, System.EventArgs e)
		{
			F3();
		}

		protected void objZalvovexButtonEliminar_Click(object sender, System.EventArgs e)
		{
			Delete();
		}

		protected void objZalvovexButtonNuevo_Click(object sender, System.EventArgs e)
		{
			F2();		
		}

		private void objZalvovexButtonCerrar_Click(object sender, System.EventArgs e)
		{
			Escape();
		}	
	
		/// <summary>
		/// A double-click on a row goes the same way as the Edit button.
		/// </summary>
		protected void objZalvovexWinGrid_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
		{
			F3();
		}
	
		private void InitialBoundBaseForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			releaseCore();
		}

		private void objZalvovexButtonSearch_Click(object sender, System.EventArgs e)
		{
			F5();
		}
	
		#region Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent() {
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
			this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
			this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexButtonNuevo = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonCerrar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonEditar = new WelriTor.ZalvovexButton();
			this.zalvovexGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
			this.zalvovexGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// zalvovexGroupBox1
			// 
			this.zalvovexGroupBox1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.zalvovexGroupBox1.Clave = false;
			this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexWinGrid);
			this.zalvovexGroupBox1.Location = new System.Drawing.Point(8, 12);
			this.zalvovexGroupBox1.ModificableDiseño = true;
			this.zalvovexGroupBox1.ModificableHabilitado = true;
			this.zalvovexGroupBox1.ModificableVisible = true;
			this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
			this.zalvovexGroupBox1.ZalvovexVisible = true;
			this.zalvovexGroupBox1.Size = new System.Drawing.Size(658, 409);
			this.zalvovexGroupBox1.SoloLectura = false;
			this.zalvovexGroupBox1.TabIndex = 0;
			this.zalvovexGroupBox1.TabStop = false;
			this.zalvovexGroupBox1.Text = "Datos";
			// 
			// objZalvovexWinGrid
			// 
			this.objZalvovexWinGrid.AllowDrop = true;
			this.objZalvovexWinGrid.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.objZalvovexWinGrid.Clave = false;
			this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.objZalvovexWinGrid.DisplayLayout.Appearance = appearance1;
			this.objZalvovexWinGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.objZalvovexWinGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.objZalvovexWinGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.objZalvovexWinGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.objZalvovexWinGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.objZalvovexWinGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.objZalvovexWinGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.objZalvovexWinGrid.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.objZalvovexWinGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.objZalvovexWinGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.objZalvovexWinGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.objZalvovexWinGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.objZalvovexWinGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.objZalvovexWinGrid.DisplayLayout.Override.CellAppearance = appearance8;
			this.objZalvovexWinGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.objZalvovexWinGrid.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.objZalvovexWinGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.objZalvovexWinGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.objZalvovexWinGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.objZalvovexWinGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.objZalvovexWinGrid.DisplayLayout.Override.RowAppearance = appearance11;
			this.objZalvovexWinGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.objZalvovexWinGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.objZalvovexWinGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.objZalvovexWinGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.objZalvovexWinGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.objZalvovexWinGrid.EventCounter = 0;
			this.objZalvovexWinGrid.Location = new System.Drawing.Point(6, 19);
			this.objZalvovexWinGrid.ModificableDiseño = true;
			this.objZalvovexWinGrid.ModificableHabilitado = true;
			this.objZalvovexWinGrid.ModificableVisible = true;
			this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
			this.objZalvovexWinGrid.ZalvovexVisible = true;
			this.objZalvovexWinGrid.Size = new System.Drawing.Size(646, 384);
			this.objZalvovexWinGrid.SoloLectura = false;
			this.objZalvovexWinGrid.TabIndex = 0;
			this.objZalvovexWinGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.objZalvovexWinGrid_DoubleClickRow);
			// 
			// zalvovexGroupBox2
			// 
			this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.zalvovexGroupBox2.Clave = false;
			this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonNuevo);
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonCerrar);
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonEliminar);
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonEditar);
			this.zalvovexGroupBox2.Location = new System.Drawing.Point(8, 427);
			this.zalvovexGroupBox2.ModificableDiseño = true;
			this.zalvovexGroupBox2.ModificableHabilitado = true;
			this.zalvovexGroupBox2.ModificableVisible = true;
			this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
			this.zalvovexGroupBox2.ZalvovexVisible = true;
			this.zalvovexGroupBox2.Size = new System.Drawing.Size(658, 45);
			this.zalvovexGroupBox2.SoloLectura = false;
			this.zalvovexGroupBox2.TabIndex = 1;
			this.zalvovexGroupBox2.TabStop = false;
			this.zalvovexGroupBox2.Text = "Acciones";
			// 
			// objZalvovexButtonNuevo
			// 
			this.objZalvovexButtonNuevo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.objZalvovexButtonNuevo.Clave = false;
			this.objZalvovexButtonNuevo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevo.Location = new System.Drawing.Point(163, 16);
			this.objZalvovexButtonNuevo.ModificableDiseño = true;
			this.objZalvovexButtonNuevo.ModificableHabilitado = true;
			this.objZalvovexButtonNuevo.ModificableVisible = true;
			this.objZalvovexButtonNuevo.Name = "objZalvovexButtonNuevo";
			this.objZalvovexButtonNuevo.ZalvovexVisible = true;
			this.objZalvovexButtonNuevo.Size = new System.Drawing.Size(103, 23);
			this.objZalvovexButtonNuevo.SoloLectura = false;
			this.objZalvovexButtonNuevo.TabIndex = 19;
			this.objZalvovexButtonNuevo.Text = "Nuevo [F2]";
			this.objZalvovexButtonNuevo.Click += new System.EventHandler(this.objZalvovexButtonNuevo_Click);
			// 
			// objZalvovexButtonCerrar
			// 
			this.objZalvovexButtonCerrar.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.objZalvovexButtonCerrar.Clave = false;
			this.objZalvovexButtonCerrar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCerrar.Location = new System.Drawing.Point(526, 16);
			this.objZalvovexButtonCerrar.ModificableDiseño = true;
			this.objZalvovexButtonCerrar.ModificableHabilitado = true;
			this.objZalvovexButtonCerrar.ModificableVisible = true;
			this.objZalvovexButtonCerrar.Name = "objZalvovexButtonCerrar";
			this.objZalvovexButtonCerrar.ZalvovexVisible = true;
			this.objZalvovexButtonCerrar.Size = new System.Drawing.Size(103, 23);
			this.objZalvovexButtonCerrar.SoloLectura = false;
			this.objZalvovexButtonCerrar.TabIndex = 18;
			this.objZalvovexButtonCerrar.Text = "Cerrar [ESC]";
			this.objZalvovexButtonCerrar.Click += new System.EventHandler(this.objZalvovexButtonCerrar_Click);
			// 
			// objZalvovexButtonEliminar
			// 
			this.objZalvovexButtonEliminar.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.objZalvovexButtonEliminar.Clave = false;
			this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(405, 16);
			this.objZalvovexButtonEliminar.ModificableDiseño = true;
			this.objZalvovexButtonEliminar.ModificableHabilitado = true;
			this.objZalvovexButtonEliminar.ModificableVisible = true;
			this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
			this.objZalvovexButtonEliminar.ZalvovexVisible = true;
			this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(103, 23);
			this.objZalvovexButtonEliminar.SoloLectura = false;
			this.objZalvovexButtonEliminar.TabIndex = 17;
			this.objZalvovexButtonEliminar.Text = "Eliminar [F11]";
			this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
			// 
			// objZalvovexButtonEditar
			// 
			this.objZalvovexButtonEditar.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.objZalvovexButtonEditar.Clave = false;
			this.objZalvovexButtonEditar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonEditar.Location = new System.Drawing.Point(284, 16);
			this.objZalvovexButtonEditar.ModificableDiseño = true;
			this.objZalvovexButtonEditar.ModificableHabilitado = true;
			this.objZalvovexButtonEditar.ModificableVisible = true;
			this.objZalvovexButtonEditar.Name = "objZalvovexButtonEditar";
			this.objZalvovexButtonEditar.ZalvovexVisible = true;
			this.objZalvovexButtonEditar.Size = new System.Drawing.Size(103, 23);
			this.objZalvovexButtonEditar.SoloLectura = false;
			this.objZalvovexButtonEditar.TabIndex = 16;
			this.objZalvovexButtonEditar.Text = "Editar [F3]";
			this.objZalvovexButtonEditar.Click += new System.EventHandler(this.objZalvovexButtonEditar_Click);
			// 
			// InitialBoundBaseForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(672, 477);
			this.Controls.Add(this.zalvovexGroupBox2);
			this.Controls.Add(this.zalvovexGroupBox1);
			this.Name = "InitialBoundBaseForm";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.InitialBoundBaseForm_FormClosed);
			this.zalvovexGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
			this.zalvovexGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
