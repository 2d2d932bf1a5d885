/*
 * Provides a grid-based supplier search. The constructor loads every supplier from the core into a
 * BusinessContainer, and inicializarGrid binds that container to the inherited grid manager,
 * declares code, DNI and name columns, starts the manager, and then expands all rows. The data is
 * fetched once, at construction.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;

using VelvoRia.Core;
using VelvoRia.Core.Terceros;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Búsqueda de proveedores.
    /// </summary>
    public class ProveedoresSearchBoundForm : SearchBoundBaseForm
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Declared for Proveedor; the loop fills it with ProveedorOrathor items.
		/// </summary>
		BusinessContainer<Proveedor> bcProveedores = new BusinessContainer<Proveedor>();

		public ProveedoresSearchBoundForm() : base()
		{
			this.Text = "Búsqueda de Proveedores";

			Regionalizar.recorrerControles(this);	

			// Poblar Lista.

			foreach (ProveedorOrathor p in getCore().readProveedorOrathor("", -1))
			{
				this.bcProveedores.Add(p);
			}

			inicializarGrid();
		}

		protected override void inicializarGrid()
		{
			this.objZalvovexUltraGridManager.SetSource(this.bcProveedores);
			// The same sCI is refilled for each column, so the band "Proveedor", alignment,
			// filtering and grouping set once apply to every column; only name, caption and widths
			// change, with the name column wider (250 to 300).
			ZalvovexUltraGridManager.StructColumnInfo sCI = new ZalvovexUltraGridManager.StructColumnInfo();
			sCI.BandName = "Proveedor";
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

			sCI.ColumnName = "Dni";
			sCI.ColumnCaption = "D.N.I.";
			sCI.MinWidth = 90;
			sCI.Width = 100;
			sCI.MaxWidth = 250;
			sCI.ReadOnly = true;
			this.objZalvovexUltraGridManager.AddVisibleColumn(sCI);

			sCI.ColumnName = "NombreCompleto";
			sCI.ColumnCaption = "Nombre";
			sCI.MinWidth = 90;
			sCI.Width = 250;
			sCI.MaxWidth = 300;
			sCI.ReadOnly = true;
			this.objZalvovexUltraGridManager.AddVisibleColumn(sCI);

			// Core access is given to the manager before Start, after the columns are declared.
			this.objZalvovexUltraGridManager.CoreAccess = getCore();
			objZalvovexUltraGridManager.Start();

			// Runs only after Start, because the grid rows exist once the manager has started.
			// Passing true expands nested rows as well.
			objZalvovexUltraGridManager.Grid.Rows.ExpandAll(true);
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only when disposing is true and it is non-null; base disposal
			// follows in every case.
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
