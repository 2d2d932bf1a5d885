/*
 * Dialog that lists the tables of each data dictionary of a BXQueryBuilder, one tab per
 * dictionary, and adds the tables the user selects to the builder's table collection.
 * SetQueryBuilder must be called before showing it, since the tabs are only built there. Agregar
 * can be pressed repeatedly while the dialog stays open; Cancelar closes it, and closing disposes
 * the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Orathor.Reports.Interfaz
{
	/// <summary>
	/// Descripción breve de FormAgregarTabla.
	/// </summary>
	public class FormAgregarTabla :Zalvovex.WinForms.Util.FormKey
	{
		private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
		private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components;
		private System.Windows.Forms.TabControl tabDictionaries;
		private BXQuery.BXQueryBuilder queryBuilder;
		
			public FormAgregarTabla()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();

			this.objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
			this.objZalvovexButtonCancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
	
			this.objZalvovexButtonAceptar.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Agregar");
			this.objZalvovexButtonCancelar.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Cancelar");			
			
		}
		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAgregarTabla));
			this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
			this.tabDictionaries = new System.Windows.Forms.TabControl();
			this.SuspendLayout();
// 
// objZalvovexButtonCancelar
// 
			this.objZalvovexButtonCancelar.Clave = false;
			this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(461, 301);
			this.objZalvovexButtonCancelar.ModificableDiseño = true;
			this.objZalvovexButtonCancelar.ModificableHabilitado = true;
			this.objZalvovexButtonCancelar.ModificableVisible = true;
			this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
			this.objZalvovexButtonCancelar.ZalvovexVisible = true;
			this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(105, 23);
			this.objZalvovexButtonCancelar.SoloLectura = false;
			this.objZalvovexButtonCancelar.TabIndex = 5;
			this.objZalvovexButtonCancelar.Text = "Cancelar";
			this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
			// 
			// objZalvovexButtonAceptar
			// 
			this.objZalvovexButtonAceptar.Clave = false;
			this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(349, 301);
			this.objZalvovexButtonAceptar.ModificableDiseño = true;
			this.objZalvovexButtonAceptar.ModificableHabilitado = true;
			this.objZalvovexButtonAceptar.ModificableVisible = true;
			this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
			this.objZalvovexButtonAceptar.ZalvovexVisible = true;
			this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(96, 23);
			this.objZalvovexButtonAceptar.SoloLectura = false;
			this.objZalvovexButtonAceptar.TabIndex = 4;
			this.objZalvovexButtonAceptar.Text = "Agregar";
			this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
			// 
			// tabDictionaries
			// 
			this.tabDictionaries.Location = new System.Drawing.Point(8, 8);
			this.tabDictionaries.Name = "tabDictionaries";
			this.tabDictionaries.SelectedIndex = 0;
			this.tabDictionaries.Size = new System.Drawing.Size(560, 280);
			this.tabDictionaries.TabIndex = 6;
			// 
			// FormAgregarTabla
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(228)), ((System.Byte)(248)));
			this.ClientSize = new System.Drawing.Size(578, 336);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.tabDictionaries,
																		  this.objZalvovexButtonCancelar,
																		  this.objZalvovexButtonAceptar});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAgregarTabla";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Agregar Tabla";
			this.Closed += new System.EventHandler(this.FormSolicitarNombre_Closed);
			this.ResumeLayout(false);

		}
		#endregion
		
		public void SetQueryBuilder(BXQuery.BXQueryBuilder QueryBuilder)
		{
			this.queryBuilder = QueryBuilder;
			// Each call appends a new tab per dictionary; existing tabs are not cleared.
			p_LoadTables();
		}

		private void p_LoadTables()
		{
			
			foreach (BXQuery.BXDataDictionaryClass dictionary in this.queryBuilder.DataDictionaries)
			{
				ListView tableList = new ListView();
				TabPage dictTab = new TabPage(dictionary.Name);
				this.tabDictionaries.TabPages.Add(dictTab);
				dictTab.Controls.Add(tableList);
				tableList.Name = "list_" + dictionary.Name;
				tableList.Parent = dictTab;			
				tableList.BorderStyle = BorderStyle.None;
				tableList.Dock = DockStyle.Fill;
				tableList.View = View.List;
				
				foreach (BXQuery.BXTableObject table in dictionary.Tables)
				{
					// Each item shows table.ReturnString(), and that text is what the Agregar
					// handler later looks up.
					tableList.Items.Add(table.ReturnString());
				}
			}
		}
		
		private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
		{
			// The selected tab's first control is the ListView that p_LoadTables created for it,
			// the only control each tab receives.
			ListView List = (ListView)this.tabDictionaries.SelectedTab.Controls[0];
			foreach (ListViewItem item in List.SelectedItems)
			{
				// Tables are found again by their displayed text, so FindTableObject must resolve
				// what ReturnString produced; with nothing selected the loop adds nothing.
				BXQuery.BXTableObject table = this.queryBuilder.FindTableObject(item.Text);
				BXQuery.BXQueryTablesClass tables = (BXQuery.BXQueryTablesClass) this.queryBuilder.Tables;
				tables.Add(table);
			}
		}
		
		private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
		{
			this.Escape();
		}
	
		
		private void FormSolicitarNombre_Closed(object sender, System.EventArgs e)
		{
			// Disposing on Closed releases the form once it closes, so the same instance cannot be
			// shown again.
			this.Dispose();
		}
		
		protected override bool Escape()
		{														  
			this.Close();
			return true;
		}
	}
}
