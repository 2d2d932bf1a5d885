/*
 * Provides a grid-based search over third-party clients. The constructor reads every client from
 * the core into a BusinessContainer, then inicializarGrid binds it to the inherited grid manager
 * with three read-only, filterable columns, code, DNI and full name. Loading happens once, before
 * the grid is set up.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;

using VelvoRia.Core;
using VelvoRia.Core.Terceros;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Búsqueda de clientes de terceros.
    /// </summary>
    public class ClientesTercerosSearchBoundForm : SearchBoundBaseForm
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Declared for ClienteTerceros, while the loop below reads ClienteTercerosBCtl items into
		/// it.
		/// </summary>
		BusinessContainer<ClienteTerceros> bcClientes = new BusinessContainer<ClienteTerceros>();

		public ClientesTercerosSearchBoundForm() : base()
		{
			this.Text = "Búsqueda de Clientes";

			Regionalizar.recorrerControles(this);	

			// Poblar Lista.

			foreach (ClienteTercerosBCtl p in getCore().readClienteTercerosBCtl("", -1))
			{
				this.bcClientes.Add(p);
			}

			// Called after loading so the grid starts over the complete list.
			inicializarGrid();
		}

		protected override void inicializarGrid()
		{
			this.objZalvovexUltraGridManager.SetSource(this.bcClientes);
			// One sCI is reused: settings made once, such as the band "ClienteTerceros", alignment
			// and filtering, apply to all three AddVisibleColumn calls, and only name, caption and
			// widths change.
			ZalvovexUltraGridManager.StructColumnInfo sCI = new ZalvovexUltraGridManager.StructColumnInfo();
			sCI.BandName = "ClienteTerceros";
			sCI.ColHAlignment = ColHAlignment.Left;
			sCI.AllowFiltering = true;
			sCI.AllowGrouping = false;
			sCI.ReadOnly = true;
			sCI.ColumnName = "Codigo";
			sCI.ColumnCaption = "Código";
			sCI.MinWidth = 90;
			sCI.Width = 100;
			sCI.MaxWidth = 250;
			sCI.ReadOnly = true;
			this.objZalvovexUltraGridManager.AddVisibleColumn(sCI);

			sCI.ColumnName = "DNI";
			sCI.ColumnCaption = "D.N.I.";
			sCI.MinWidth = 90;
			sCI.Width = 100;
			sCI.MaxWidth = 250;
			sCI.ReadOnly = true;
			this.objZalvovexUltraGridManager.AddVisibleColumn(sCI);

			sCI.ColumnName = "NombreCompleto";
			sCI.ColumnCaption = "NombreCompleto";
			sCI.MinWidth = 90;
			sCI.Width = 200;
			sCI.MaxWidth = 250;
			sCI.ReadOnly = true;
			this.objZalvovexUltraGridManager.AddVisibleColumn(sCI);

			// Core access is set after the column setup and before Start.
			objZalvovexUltraGridManager.CoreAccess = getCore();
			objZalvovexUltraGridManager.Start();

		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases components only when disposing and it is non-null; the base disposal always
			// runs.
			if( disposing )
			{
				if (components != null) 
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
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "ProveedoresSearchBoundForm";
		}
		#endregion
		#endregion
    }
}
