/*
 * A modal picker that lists the rows of a caller-supplied DataTable and reports which one the user
 * chose. The constructor only stores the table, and the Load event adds the columns and then fills
 * one item per row. Selecting, by button or double-click, goes through F2, which closes with OK
 * only when a row is selected and with Cancel otherwise. After OK, the caller reads
 * getIndiceSeleccionado to find the chosen row.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using IxraRex;
using WelriTor;

namespace Orathor.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ComprobantesRetencionIva
{
	public class FormSeleccionInformacionFiscalSRI : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
	{
		/// <summary>
		/// Read only when the form loads. It needs at least six columns, used by position: 0 to 2
		/// as text, 3 and 4 as dates, and 5 as trimmed text.
		/// </summary>
		private DataTable objDataTable;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView objListView;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBox;
		private WelriTor.ZalvovexButton objZalvovexButton_Cancelar;
		private WelriTor.ZalvovexButton objZalvovexButton_Seleccionar;

		public FormSeleccionInformacionFiscalSRI(DataTable objDataTable)
		{
		
			InitializeComponent();

			Regionalizar.recorrerControles(this,"0700207", DatosUser.Idioma);

			setScreenId();

			this.objDataTable = objDataTable;
		}

		private void CargarImagenes() 
		{
			
			objZalvovexButton_Cancelar.Appearance.Image = Imagenes.GetBotonSalir();
			objZalvovexButton_Seleccionar.Appearance.Image = Imagenes.GetBotonConfirmar();
			
			
		}

		private void loadColumns()
		{
			objListView.Columns.Add("Serie 1", 70, HorizontalAlignment.Left);
			objListView.Columns.Add("Serie 2", 70, HorizontalAlignment.Left);
			objListView.Columns.Add("Nº Autorización", 90, HorizontalAlignment.Left);
			objListView.Columns.Add("F. Registro", 90, HorizontalAlignment.Right);
			objListView.Columns.Add("F. Emision", 90, HorizontalAlignment.Right);
			objListView.Columns.Add("F. Caducidad", 90, HorizontalAlignment.Right);
		}

		private void loadListView()
		{
			foreach(DataRow objRow in objDataTable.Rows)
			{
				ListViewItem i;
				// Column 0 becomes the item text and columns 1 to 5 become subitems, matching the
				// order of the headers in loadColumns.
				i = objListView.Items.Add(objRow[0].ToString());
				i.SubItems.Add(objRow[1].ToString());
				i.SubItems.Add(objRow[2].ToString());
				// A value whose text does not parse as a date makes Convert.ToDateTime throw,
				// which stops the remaining rows from loading.
				i.SubItems.Add(Convert.ToDateTime(objRow[3].ToString()).ToShortDateString());
				i.SubItems.Add(Convert.ToDateTime(objRow[4].ToString()).ToShortDateString());
                i.SubItems.Add(objRow[5].ToString().Trim());
				// Items with odd indices (the 2nd, 4th, and so on) get the tinted background,
				// giving alternating row colors.
				if(i.Index%2 != 0)
				{
					i.BackColor = Color.LightCyan;
				}
				i.Font = new Font("Courier New", 8);
			}
		}


		#region IScreenId Miembros

		public void setScreenId()
		{
			ScreenId objScreenId = new ScreenId("07", "0700207");
			// Appends the screen id's text to the title set in the designer.
			this.Text += objScreenId;
		}

		#endregion

		private void FormSeleccionInformacionFiscalSRI_Load(object sender, System.EventArgs e)
		{
			loadColumns();
			loadListView();
		}

		private void objListView_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			F2();
		}

		protected override bool F2()
		{
			// MultiSelect is off, so at most one item can be selected.
			if(objListView.SelectedItems.Count > 0)
				DialogResult = DialogResult.OK;
			else
				DialogResult = DialogResult.Cancel;
			return true;
		}

		protected override bool Escape()
		{
			DialogResult = DialogResult.Cancel;
			return base.Escape ();
		}

		public int getIndiceSeleccionado()
		{
			// Only valid after OK, since this throws when nothing is selected. Items are added in
			// row order, so the index is the row's position in the table.
			return objListView.SelectedItems[0].Index;
		}

		private void objZalvovexButton_Cancelar_Click(object sender, System.EventArgs e)
		{
			Escape();
		}

		private void objZalvovexButton_Seleccionar_Click(object sender, System.EventArgs e)
		{
			F2();
		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSeleccionInformacionFiscalSRI));
            this.objListView = new System.Windows.Forms.ListView();
            this.objZalvovexGroupBox = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButton_Seleccionar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Cancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // objListView
            // 
            this.objListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objListView.FullRowSelect = true;
            this.objListView.GridLines = true;
            this.objListView.Location = new System.Drawing.Point(12, 12);
            this.objListView.MultiSelect = false;
            this.objListView.Name = "objListView";
            this.objListView.Size = new System.Drawing.Size(542, 218);
            this.objListView.TabIndex = 0;
            this.objListView.UseCompatibleStateImageBehavior = false;
            this.objListView.View = System.Windows.Forms.View.Details;
            this.objListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.objListView_MouseDoubleClick);
            // 
            // objZalvovexGroupBox
            // 
            this.objZalvovexGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBox.Clave = false;
            this.objZalvovexGroupBox.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox.Controls.Add(this.objZalvovexButton_Seleccionar);
            this.objZalvovexGroupBox.Controls.Add(this.objZalvovexButton_Cancelar);
            this.objZalvovexGroupBox.Location = new System.Drawing.Point(12, 236);
            this.objZalvovexGroupBox.ModificableDiseño = true;
            this.objZalvovexGroupBox.ModificableHabilitado = true;
            this.objZalvovexGroupBox.ModificableVisible = true;
            this.objZalvovexGroupBox.Name = "objZalvovexGroupBox";
            this.objZalvovexGroupBox.ZalvovexVisible = true;
            this.objZalvovexGroupBox.Size = new System.Drawing.Size(542, 45);
            this.objZalvovexGroupBox.SoloLectura = false;
            this.objZalvovexGroupBox.TabIndex = 1;
            this.objZalvovexGroupBox.TabStop = false;
            // 
            // objZalvovexButton_Seleccionar
            // 
            this.objZalvovexButton_Seleccionar.Clave = false;
            this.objZalvovexButton_Seleccionar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Seleccionar.Location = new System.Drawing.Point(335, 14);
            this.objZalvovexButton_Seleccionar.ModificableDiseño = true;
            this.objZalvovexButton_Seleccionar.ModificableHabilitado = true;
            this.objZalvovexButton_Seleccionar.ModificableVisible = true;
            this.objZalvovexButton_Seleccionar.Name = "objZalvovexButton_Seleccionar";
            this.objZalvovexButton_Seleccionar.ZalvovexVisible = true;
            this.objZalvovexButton_Seleccionar.Size = new System.Drawing.Size(104, 23);
            this.objZalvovexButton_Seleccionar.SoloLectura = false;
            this.objZalvovexButton_Seleccionar.TabIndex = 2;
            this.objZalvovexButton_Seleccionar.Text = "Seleccionar [F2]";
            this.objZalvovexButton_Seleccionar.Click += new System.EventHandler(this.objZalvovexButton_Seleccionar_Click);
            // 
            // objZalvovexButton_Cancelar
            // 
            this.objZalvovexButton_Cancelar.Clave = false;
            this.objZalvovexButton_Cancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Cancelar.Location = new System.Drawing.Point(445, 14);
            this.objZalvovexButton_Cancelar.ModificableDiseño = true;
            this.objZalvovexButton_Cancelar.ModificableHabilitado = true;
            this.objZalvovexButton_Cancelar.ModificableVisible = true;
            this.objZalvovexButton_Cancelar.Name = "objZalvovexButton_Cancelar";
            this.objZalvovexButton_Cancelar.ZalvovexVisible = true;
            this.objZalvovexButton_Cancelar.Size = new System.Drawing.Size(89, 23);
            this.objZalvovexButton_Cancelar.SoloLectura = false;
            this.objZalvovexButton_Cancelar.TabIndex = 1;
            this.objZalvovexButton_Cancelar.Text = "Cancelar [Esc]";
            this.objZalvovexButton_Cancelar.Click += new System.EventHandler(this.objZalvovexButton_Cancelar_Click);
            // 
            // FormSeleccionInformacionFiscalSRI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 293);
            this.Controls.Add(this.objZalvovexGroupBox);
            this.Controls.Add(this.objListView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSeleccionInformacionFiscalSRI";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Selección de Información Fiscal SRI";
            this.Load += new System.EventHandler(this.FormSeleccionInformacionFiscalSRI_Load);
            this.objZalvovexGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
