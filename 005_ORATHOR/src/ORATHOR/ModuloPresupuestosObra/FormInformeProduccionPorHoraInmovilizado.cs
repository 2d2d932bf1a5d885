/*
 * Shows a production-per-hour report for one date range, a list of families and an option value,
 * as a grid and as a printable report. The constructor stores its arguments in fields, then calls
 * CrearDataSet, InicializarGrid and InicializarVisor in that order, and all three share
 * objDataSet. CrearDataSet fills the DataSet from one of two query services, picked by iOpcion.
 * InicializarGrid builds a four-band grid over it and looks up the user's role. InicializarVisor
 * runs the report on the same data and loads it into the viewer.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;

using Infragistics.Win;

using Zalvovex.Interfaces;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using Zalvovex.Interfaces.Util;
using WelriTor;
using GarlaVan;
using VelvoRia.WinForms.Util;
using InformesObra = VelvoRia.SQLOrathor.ServiciosDeConsulta.PresupuestosObra.InformesObra;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloPresupuestosObra
{
	/// <summary>
	/// Summary description for FormInformeProduccionPorHoraInmovilizado.
	/// </summary>
	public class FormInformeProduccionPorHoraInmovilizado : System.Windows.Forms.Form,IScreenId
	{
		/// <summary>
		/// Starts as an empty DataSet and is replaced only when a query in CrearDataSet returns; if
		/// the query throws, this initial empty instance is what the grid and the report receive.
		/// </summary>
		DataSet objDataSet = new DataSet();
		//INTERFAZ
		private ZalvovexTabControl objZalvovexTabControl;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private ZalvovexWinGrid objZalvovexWinGrid;
		private DataDynamics.ActiveReports.Viewer.Viewer objViewer;
		private ZalvovexGridBaseClass objZalvovexGridBaseClass; //Clase que trae mas infomacion de la grid
		private DateTime objDateTimeInicio, objDateTimeFin; //Fechas del parte
		/// <summary>
		/// The caller's list reference is kept as it is and passed unchanged to whichever query
		/// service CrearDataSet calls.
		/// </summary>
		private ArrayList objArrayListFamilias;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Selects both the query and the grid layout: 0 uses the capitulo service and columns, 1
		/// the descompuesto ones; any other value makes CrearDataSet raise its error and adds no
		/// grid columns.
		/// </summary>
		int iOpcion;

		public FormInformeProduccionPorHoraInmovilizado(DateTime objDateTimeFechaInicio, DateTime objDateTimeFechaFin, ArrayList objArrayListFamiliasSelec, int iOpcion)
		{
			//
			// Required for Windows Form Designer support
			//
			MdiParent = (System.Windows.Forms.Form)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
			InitializeComponent();
			// Must follow InitializeComponent, because it looks up tabs that InitializeComponent
			// creates.
			TraducirTextoForm();
			setScreenId();
			// These fields must be assigned before CrearDataSet, InicializarGrid and
			// InicializarVisor, which all read them.
			objDateTimeInicio = objDateTimeFechaInicio;
			objDateTimeFin = objDateTimeFechaFin;
			objArrayListFamilias = objArrayListFamiliasSelec;
			this.iOpcion = iOpcion;

			// Order matters: the grid and the viewer both bind to objDataSet, so the data must be
			// loaded first.
			CrearDataSet();
			InicializarGrid();
			InicializarVisor();
		}
		/// <summary>
		/// Replaces the designer captions with translated text, looking tabs up by key; the keys
		/// "Grid" and "Informe" must match the Key values set in InitializeComponent.
		/// </summary>
		private void TraducirTextoForm()
		{
			objZalvovexTabControl.Tabs["Grid"].Text = Regionalizar.traducirTexto("grid");
			objZalvovexTabControl.Tabs["Informe"].Text = Regionalizar.traducirTexto("informe");
		}
		/// <summary>
		/// Standard form disposal: the designer container is released only on an explicit dispose,
		/// and the base class always runs.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objViewer = new DataDynamics.ActiveReports.Viewer.Viewer();
            this.objZalvovexTabControl = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).BeginInit();
            this.objZalvovexTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGrid);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1012, 686);
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(0, 0);
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(970, 595);
            this.objZalvovexWinGrid.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objViewer);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1012, 686);
            // 
            // objViewer
            // 
            this.objViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objViewer.BackColor = System.Drawing.SystemColors.Control;
            this.objViewer.Location = new System.Drawing.Point(0, 0);
            this.objViewer.Name = "objViewer";
            this.objViewer.ReportViewer.CurrentPage = 0;
            this.objViewer.ReportViewer.MultiplePageCols = 3;
            this.objViewer.ReportViewer.MultiplePageRows = 2;
            this.objViewer.Size = new System.Drawing.Size(1012, 682);
            this.objViewer.TabIndex = 0;
            this.objViewer.TableOfContents.Text = "Contents";
            this.objViewer.TableOfContents.Width = 200;
            this.objViewer.Toolbar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // objZalvovexTabControl
            // 
            this.objZalvovexTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl1);
            this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl2);
            this.objZalvovexTabControl.Location = new System.Drawing.Point(0, 0);
            this.objZalvovexTabControl.Name = "objZalvovexTabControl";
            appearance2.ForeColor = System.Drawing.Color.Black;
            appearance2.ForeColorDisabled = System.Drawing.Color.Silver;
            this.objZalvovexTabControl.SelectedTabAppearance = appearance2;
            this.objZalvovexTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.objZalvovexTabControl.Size = new System.Drawing.Size(1016, 712);
            appearance22.ForeColor = System.Drawing.Color.Black;
            appearance22.ForeColorDisabled = System.Drawing.Color.Silver;
            this.objZalvovexTabControl.TabHeaderAreaAppearance = appearance22;
            this.objZalvovexTabControl.TabIndex = 0;
            ultraTab1.Key = "Grid";
            appearance10.ForeColor = System.Drawing.Color.Black;
            ultraTab1.SelectedAppearance = appearance10;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Grid";
            ultraTab2.Key = "Informe";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Informe";
            this.objZalvovexTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1012, 686);
            // 
            // FormInformeProduccionPorHoraInmovilizado
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((byte)(216)), ((byte)(228)), ((byte)(248)));
            this.ClientSize = new System.Drawing.Size(972, 616);
            this.Controls.Add(this.objZalvovexTabControl);
            this.Name = "FormInformeProduccionPorHoraInmovilizado";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Informe Produccion Por Hora Inmovilizado";
            this.Load += new System.EventHandler(this.FormInformeProduccionPorHoraInmovilizado_Load);
            this.Closed += new System.EventHandler(this.FormInformeProduccionPorHoraInmovilizado_Closed);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).EndInit();
            this.objZalvovexTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Wired to Load in InitializeComponent but does nothing; all setup already ran in the
		/// constructor.
		/// </summary>
		private void FormInformeProduccionPorHoraInmovilizado_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Loads objDataSet for the current iOpcion and reports any failure in a message box
		/// instead of passing it to the caller, so the constructor always goes on to build the grid
		/// and the viewer.
		/// </summary>
		private void CrearDataSet()
		{
			// The animation wraps the main menu's active animation object and gives visible
			// feedback while the query runs.
			Animacion objAnimacion=new Animacion(((ORATHOR.MenuPrincipal.IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
			try
			{	
				objAnimacion.IniciarAnimacion();
				switch (iOpcion)
				{
					case 0: 
						// Option 0: the capitulo service receives the family list, the two dates
						// and the main connection, and its result replaces the initial DataSet.
						objDataSet = InformesObra.ProduccionPorHoraInmovilizadoCapitulo.dsAnalisisIngresosPorHoraInmovilizado(objArrayListFamilias,objDateTimeInicio,objDateTimeFin,Comunicacion.BBDDOrathor.GetConexionPrincipal());
						break;
					case 1:
						// Option 1 uses the same arguments with the descompuesto service.
						objDataSet = InformesObra.ProduccionPorHoraInmovilizadoDescompuesto.dsAnalisisIngresosPorHoraInmovilizado(objArrayListFamilias,objDateTimeInicio,objDateTimeFin,Comunicacion.BBDDOrathor.GetConexionPrincipal());
						break;
					default:
						// Thrown inside the try, so the catch below shows this text and objDataSet
						// stays empty; for example, iOpcion = 2 ends here.
						throw new ZalvovexExceptionOld("Error inesperado al intentar ejecutar el proceso.\n Por favor comunique este problema al servicio técnico",ZalvovexExceptionOld.TypeException.SIMPLE);
				}
			}
			catch(Exception error)
			{
				// Only the message is shown; the exception is not rethrown.
				ZalvovexMessageBox.Show(error.Message);
			}
			finally
			{
				// In finally so the animation stops whether the query succeeds, throws, or hits
				// the default case.
				objAnimacion.DetenerAnimacion();
			}
		}

		private void InicializarGrid()
		{
			// The table names are passed in band order 0 to 3, and the last argument of each
			// InsertarColumnaGrid call below is that band index.
			objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref objZalvovexWinGrid,ref objDataSet,false,Comunicacion.BBDDOrathor.GetConexionPrincipal(),new string[]{"Equipos","EquiposObras","HorasMediciones","HorasDesglosadas"}); //Para visualizar sin datos
			// The two layouts match in bands 0 and 1 and differ only in bands 2 and 3, where the
			// Capitulo key column is replaced by Descompuesto; the keys must match the column
			// names of the DataSet returned for the same option.
			if (iOpcion == 0)
			{
				objZalvovexGridBaseClass.InsertarColumnaGrid("Inmovilizado","Inmovilizado",120,140,180,15,false,true,true,"Izquierda",0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Familia","Familia",150,100,500,5,false,true,true,"Izquierda",0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Descripcion","Descripcion",150,100,300,30,false,true,true,"Izquierda",0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("TotalHoras","Total Horas",100,50,200,8,false,true,true,"Derecha",0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("TotalProduccion","Total Produccion",100,50,200,8,false,true,true,"Derecha",0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("ProdHora","Prod/Hora",100,50,200,8,false,true,true,"Izquierda",0);

				// Each child band repeats its parent's key columns (Inmovilizado, Familia, Obra)
				// next to its own data columns.
				objZalvovexGridBaseClass.InsertarColumnaGrid("Inmovilizado","Inmovilizado",120,100,200,15,false,true,false,"Izquierda",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Familia","Familia",100,50,200,15,false,true,false,"Izquierda",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Obra","Obra",100,50,200,15,false,true,true,"Derecha",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Descripcion","Descripcion",200,150,400,40,false,true,true,"Izquierda",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("TotalHoras","Total Horas",100,50,200,15,false,true,true,"Derecha",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("TotalProduccion","Total Produccion",100,50,200,15,false,true,true,"Derecha",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("ProdHora","Prod/Hora",100,50,200,15,false,true,true,"Derecha",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("FechaInicio","Fecha Inicio",100,50,200,15,false,true,true,"Izquierda",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("FechaFin","Fecha Fin",100,50,200,15,false,true,true,"Izquierda",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("FechaInicioPartes","(Interno)",100,50,200,15,false,true,false,"Izquierda",1);

				objZalvovexGridBaseClass.InsertarColumnaGrid("Inmovilizado","Inmovilizado",100,50,200,15,false,true,false,"Izquierda",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Familia","Familia",100,50,200,15,false,true,false,"Izquierda",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Obra","Obra",100,50,200,15,false,true,false,"Derecha",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Capitulo","Capitulo",100,50,200,15,false,true,true,"Derecha",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Descripcion","Descripcion",200,150,500,15,false,true,true,"Izquierda",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Horas","Horas",100,50,200,15,false,true,true,"Derecha",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Medicion","Medicion",100,50,200,15,false,true,true,"Derecha",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("PrecioVenta","Precio Venta",100,50,200,15,false,true,true,"Derecha",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Produccion","Produccion",100,50,200,15,false,true,true,"Derecha",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("ProdHora","Prod/Hora",100,50,200,15,false,true,true,"Derecha",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("FechaInicio","Fecha Inicio",100,50,200,15,false,true,false,"Izquierda",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("FechaFin","Fecha Fin",100,50,200,15,false,true,false,"Izquierda",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("FechaInicioPartes","(Interno)",100,50,200,15,false,true,false,"Izquierda",2);

				objZalvovexGridBaseClass.InsertarColumnaGrid("Inmovilizado","Inmovilizado",100,50,200,15,false,true,false,"Izquierda",3);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Familia","Familia",100,50,150,15,false,true,false,"Izquierda",3);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Obra","Obra",100,50,200,15,false,true,false,"Derecha",3);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Capitulo","(Interno)",100,50,200,15,false,true,false,"Derecha",3);
				objZalvovexGridBaseClass.InsertarColumnaGrid("CodLin","(Interno)",100,50,200,15,false,true,false,"Derecha",3);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Fecha","Fecha",100,50,200,15,false,true,true,"Derecha",3);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Horas","Horas",150,50,300,15,false,true,true,"Derecha",3);
			}
			else if(iOpcion == 1)
			{
				objZalvovexGridBaseClass.InsertarColumnaGrid("Inmovilizado","Inmovilizado",120,140,180,15,false,true,true,"Izquierda",0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Familia","Familia",150,100,500,5,false,true,true,"Izquierda",0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Descripcion","Descripcion",150,100,300,30,false,true,true,"Izquierda",0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("TotalHoras","Total Horas",100,50,200,8,false,true,true,"Derecha",0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("TotalProduccion","Total Produccion",100,50,200,8,false,true,true,"Derecha",0);
				objZalvovexGridBaseClass.InsertarColumnaGrid("ProdHora","Prod/Hora",100,50,200,8,false,true,true,"Izquierda",0);

				objZalvovexGridBaseClass.InsertarColumnaGrid("Inmovilizado","Inmovilizado",120,100,200,15,false,true,false,"Izquierda",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Familia","Familia",100,50,200,15,false,true,false,"Izquierda",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Obra","Obra",100,50,200,15,false,true,true,"Derecha",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Descripcion","Descripcion",200,150,400,40,false,true,true,"Izquierda",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("TotalHoras","Total Horas",100,50,200,15,false,true,true,"Derecha",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("TotalProduccion","Total Produccion",100,50,200,15,false,true,true,"Derecha",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("ProdHora","Prod/Hora",100,50,200,15,false,true,true,"Derecha",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("FechaInicio","Fecha Inicio",100,50,200,15,false,true,true,"Izquierda",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("FechaFin","Fecha Fin",100,50,200,15,false,true,true,"Izquierda",1);
				objZalvovexGridBaseClass.InsertarColumnaGrid("FechaInicioPartes","(Interno)",100,50,200,15,false,true,false,"Izquierda",1);

				objZalvovexGridBaseClass.InsertarColumnaGrid("Inmovilizado","Inmovilizado",100,50,200,15,false,true,false,"Izquierda",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Familia","Familia",100,50,200,15,false,true,false,"Izquierda",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Obra","Obra",100,50,200,15,false,true,false,"Derecha",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Descompuesto","Descompuesto",100,50,200,15,false,true,true,"Derecha",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Descripcion","Descripcion",200,150,500,15,false,true,true,"Izquierda",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Horas","Horas",100,50,200,15,false,true,true,"Derecha",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Medicion","Medicion",100,50,200,15,false,true,true,"Derecha",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("PrecioVenta","Precio Venta",100,50,200,15,false,true,true,"Derecha",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Produccion","Produccion",100,50,200,15,false,true,true,"Derecha",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("ProdHora","Prod/Hora",100,50,200,15,false,true,true,"Derecha",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("FechaInicio","Fecha Inicio",100,50,200,15,false,true,false,"Izquierda",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("FechaFin","Fecha Fin",100,50,200,15,false,true,false,"Izquierda",2);
				objZalvovexGridBaseClass.InsertarColumnaGrid("FechaInicioPartes","(Interno)",100,50,200,15,false,true,false,"Izquierda",2);

				objZalvovexGridBaseClass.InsertarColumnaGrid("Inmovilizado","Inmovilizado",100,50,200,15,false,true,false,"Izquierda",3);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Familia","Familia",100,50,150,15,false,true,false,"Izquierda",3);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Obra","Obra",100,50,200,15,false,true,false,"Derecha",3);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Descompuesto","(Interno)",100,50,200,15,false,true,false,"Derecha",3);
				objZalvovexGridBaseClass.InsertarColumnaGrid("CodLin","(Interno)",100,50,200,15,false,true,false,"Derecha",3);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Fecha","Fecha",100,50,200,15,false,true,true,"Derecha",3);
				objZalvovexGridBaseClass.InsertarColumnaGrid("Horas","Horas",150,50,300,15,false,true,true,"Derecha",3);

			}
			// The same id "1200164" is used for the permission check below and in setScreenId, so
			// all three must change together.
			objZalvovexGridBaseClass.IdFormulario = "1200164";//Pantalla principal
			objZalvovexWinGrid.Tag = "1200164-1"; //id del grid
			objZalvovexGridBaseClass.IdGrid = objZalvovexWinGrid.Tag.ToString();//Grid principal, o el que quiere ser

			// The loop stops at the first role of the user with permission "1200164", because
			// rolEncontrado ends the loop condition.
			bool rolEncontrado = false;
			RolOrathor rol = null;
			roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
			for (int i=0; i<roles.getSize() && !rolEncontrado; i++) 
			{
				rol = roles.getAt(i);
				rolEncontrado = rol.tienePermisos("1200164");
			}
			// When no role qualifies, IdRol is left unset; rol then holds the last role checked
			// but is not used.
			if(rolEncontrado)
			{
				objZalvovexGridBaseClass.IdRol = rol.Codigo;//enviar rol de un usuario
			}
			
			// Formats are set by column key: ProdHora is shown as currency and the other numeric
			// keys as decimals.
			objZalvovexGridBaseClass.setDecimal("TotalHoras");
			objZalvovexGridBaseClass.setDecimal("TotalProduccion");
			objZalvovexGridBaseClass.setMoneda("ProdHora");
			objZalvovexGridBaseClass.setDecimal("Horas");
			objZalvovexGridBaseClass.setDecimal("Medicion");
			objZalvovexGridBaseClass.setDecimal("PrecioVenta");
			objZalvovexGridBaseClass.setDecimal("Produccion");

			// The grid is refreshed only when the first table has at least one row.
			if( objDataSet.Tables[0].Rows.Count > 0)
			{
				objZalvovexGridBaseClass.RefrescarGrid();
			}
		}
		/// <summary>
		/// Created on the first GetCore call and reused for the rest of the form's life.
		/// </summary>
		private ICore objCore=null;
		/// <summary>
		/// Filled in InicializarGrid with the roles read for the current user name.
		/// </summary>
		private BusinessContainer<RolOrathor> roles;
		private ICore GetCore()
		{
			if(objCore==null)
			{
				objCore = CoreFactory.createCore();
			}
			return objCore;			
		}
		
		/// <summary>
		/// Builds the report with the same dates and option as the query, binds it to the "Equipos"
		/// table of objDataSet, and calls Run to produce the document before it is handed to the
		/// viewer.
		/// </summary>
		private void InicializarVisor()
		{
			ProduccionPorHoraInmovilizado o2;
			o2 = new ProduccionPorHoraInmovilizado(objDateTimeInicio,objDateTimeFin,iOpcion);
		
			o2.DataSource = objDataSet;
			o2.DataMember = "Equipos";
			o2.Run();
			// The viewer shows the document that Run produced; it does not run the report itself.
			objViewer.Document= o2.Document;
		}
		/// <summary>
		/// Passes the form's Name to the module so the module can release its reference to this
		/// form once it closes.
		/// </summary>
		private void FormInformeProduccionPorHoraInmovilizado_Closed(object sender, System.EventArgs e)
		{
			ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia(this.Name);
		}

		#region Implementation of IScreenId

		/// <summary>
		/// Appends the screen id to the current title on each call, so a second call would add it
		/// twice; the constructor calls it once, after InitializeComponent has set Text.
		/// </summary>
		public void setScreenId()
		{
			ScreenId scrID = new ScreenId("12","1200164");
			Text = Text + scrID;
		}

		#endregion
	}
}
