/*
 * Provides a grid-based search over all potential clients. The constructor loads every
 * ClientePotencial from the core into a BusinessContainer, then inicializarGrid binds that
 * container to the inherited grid manager and declares three read-only, filterable columns. The
 * data is read once, during construction, before the grid is configured.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;

using VelvoRia.Core;
using VelvoRia.Core.Promotora;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Búsqueda de clientes potenciales.
    /// </summary>
    public class ClientesPotencialesSearchBoundForm : SearchBoundBaseForm
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Backing list for the grid, filled in the constructor and handed to SetSource.
		/// </summary>
		BusinessContainer<ClientePotencial> bcClientes = new BusinessContainer<ClientePotencial>();

		public ClientesPotencialesSearchBoundForm() : base()
		{
			this.Text = "Búsqueda de Clientes Potenciales";

			Regionalizar.recorrerControles(this);	

			// Poblar Lista.

			foreach (ClientePotencial p in getCore().readClientePotencial("", -1))
			{
				this.bcClientes.Add(p);
			}

			// Must come after the loop so the grid is bound and started over the filled container.
			inicializarGrid();
		}

		protected override void inicializarGrid()
		{
			this.objZalvovexUltraGridManager.SetSource(this.bcClientes);
			// The same sCI is refilled for each column: band, alignment, filtering and grouping
			// are set once and carry into every later AddVisibleColumn call, while name, caption,
			// widths and read-only are rewritten.
			ZalvovexUltraGridManager.StructColumnInfo sCI = new ZalvovexUltraGridManager.StructColumnInfo();
			sCI.BandName = "ClientePotencial";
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

			sCI.ColumnName = "DniCliente";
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

			// Core access is assigned after the columns are declared and before Start.
			objZalvovexUltraGridManager.CoreAccess = getCore();
			objZalvovexUltraGridManager.Start();

		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is released only when disposing and non-null; the base disposal always
			// follows.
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
			this.Text = "ClientesPotencialesSearchBoundForm";
		}
		#endregion
		#endregion
    }
}
