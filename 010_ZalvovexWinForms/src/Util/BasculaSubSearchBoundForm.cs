using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using VelvoRia.Core;
using VelvoRia.Core.Gestion;


namespace Zalvovex.WinForms.Util
{
	/// <summary>
	/// Formulario de búsqueda de Subdirectorios de Básculas
	/// </summary>
	public class BasculaSubSearchBoundForm : SearchBoundBaseForm
	{
		
		/// <summary>
		/// Backing field for the Designer.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Container que almacenará los resultados de la búsqueda
		/// </summary>
		private BusinessContainer<BasculaSub> bcBasculaSub = new BusinessContainer<BasculaSub>();
		
		#region Constructores

		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public BasculaSubSearchBoundForm()
		{
			
			// Título del formulario
			this.Text = "Búsqueda de subdirectorios de báscula";
			
			// Regionalizar
			Regionalizar.recorrerControles(this);

			// Preparar grid
			inicializarGrid();
			
			// Búsqueda inicial
			bcBasculaSub = getCore().readBasculaSub(" ", -1);
			
			// Cargar grid
			inicializarGrid();
			
		}
		
		/// <summary>
		/// Contructor que añade los parámetros de búsqueda
		/// </summary>
		/// <param name="bascula">Bascula</param>
		public BasculaSubSearchBoundForm(Bascula bascula)
		{
			
			// Título del formulario
			this.Text = "Búsqueda de subdirectorios de báscula";
			
			// Regionalizar
			Regionalizar.recorrerControles(this);

			// Preparar grid
			inicializarGrid();
			
			// Búsqueda inicial
			bcBasculaSub = getCore().readBasculaSubDirectorios(bascula);
			
			// Cargar grid
			inicializarGrid();
			
		}
		
		/// <summary>
		/// Contructor que añade los parámetros de búsqueda
		/// </summary>
		/// <param name="bascula">Bascula</param>
		/// <param name="tipo">Entrada(E) o Salida(S)</param>
		public BasculaSubSearchBoundForm(Bascula bascula, String tipo)
		{
			
			// Título del formulario
			this.Text = "Búsqueda de Sub Directorios de Báscula";
			
			// Regionalizar
			Regionalizar.recorrerControles(this);

			// Preparar grid
			inicializarGrid();
			
			// Búsqueda inicial
			bcBasculaSub = getCore().readBasculaSubDirectorios(bascula, tipo);
			
			// Cargar grid
			inicializarGrid();
			
		}

		#endregion
		
		#region Métodos protegidos

		/// <summary>
		/// Inicializa el grid
		/// </summary>
		protected override void inicializarGrid()
		{
			
			// Limpiar columnas actuales
			objZalvovexUltraGridManager.ClearColumns();
			
			// Establecer la fuente de datos
			objZalvovexUltraGridManager.SetSource(bcBasculaSub);
			
			// Añadir columnas visibles al grid
			ZalvovexUltraGridManager.StructColumnInfo datosColumna = new ZalvovexUltraGridManager.StructColumnInfo();
			// These settings are made once and shared by both columns, because the same
			// datosColumna is reused for each AddVisibleColumn call.
			datosColumna.BandName = "BasculaSub";
			datosColumna.ColHAlignment = ColHAlignment.Left;
			datosColumna.AllowFiltering = true;
			datosColumna.AllowGrouping = false;

			datosColumna.ColumnName = "CodSubdirectorio";
			datosColumna.ColumnCaption = "Código"; 
			// Widths keep MinWidth ≤ Width ≤ MaxWidth, here 90 ≤ 100 ≤ 150.
			datosColumna.MinWidth = 90;
			datosColumna.Width = 100;
			datosColumna.MaxWidth = 150;
			// ReadOnly is not reassigned below, so the Nombre column is read-only as well.
			datosColumna.ReadOnly = true;
			objZalvovexUltraGridManager.AddVisibleColumn(datosColumna);
			
			// Only name, caption and widths change here. Band, alignment, filtering, grouping and
			// ReadOnly keep the values set above. Widths are 90 ≤ 200 ≤ 300.
			datosColumna.ColumnName = "DesSubdirectorio";
			datosColumna.ColumnCaption = "Nombre"; 
			datosColumna.MinWidth = 90;
			datosColumna.Width = 200;
			datosColumna.MaxWidth = 300;
			objZalvovexUltraGridManager.AddVisibleColumn(datosColumna);
			
			// Add Core access
			objZalvovexUltraGridManager.CoreAccess = getCore();
			
			// Start the Grid Manager
			objZalvovexUltraGridManager.Start();
			
		}
		#endregion
		
		#region Admin

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is only created in InitializeComponent, so it can be null here. The check
			// avoids a NullReferenceException.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Runs whether or not disposing is true, so the base form always releases its own
			// resources.
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			//
			// Settings
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		
		#endregion
		
	}
	
}
