using System;
using System.Windows.Forms;
using System.Data;
using BrariTor;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Obras;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Work search grid filled from one of three sources depending on the constructor;
    /// inicializarGrid binds whatever bcObras holds.
    /// </summary>
    public class ObraSearchBoundForm : SearchBoundBaseForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Filled by the constructors before inicializarGrid binds it, so it must be populated
        /// before that call.
        /// </summary>
        private BusinessContainer<Obra> bcObras = new BusinessContainer<Obra>();

        public ObraSearchBoundForm()
        {
            this.Text = "Búsqueda de Obras";
	        Regionalizar.recorrerControles(this);

            // An empty text with -1 asks the core for every work.
            foreach(ObraOrathor objO in getCore().readObraOrathor("",-1))   //Todas
            {
	            bcObras.Add(objO);
            }

            inicializarGrid();
        }

        /// <summary>
        /// Works in progress at fechaIn; works already in bcObrasSel come up pre-ticked.
        /// </summary>
        public ObraSearchBoundForm(bool seleccionMultiple, DateTime fechaIn, BusinessContainer<ObraOrathor> bcObrasSel)
        {
            this.Text = "Búsqueda de Obras";

            if (seleccionMultiple)
            {
                // Must come before inicializarGrid, which adds the Sel column only when
                // selMultiple is set.
                this.setSeleccionMultiple();
            }
	        Regionalizar.recorrerControles(this);

            foreach(ObraOrathor objO in getCore().readObrasOrathorEnProceso(fechaIn))   //en proceso
            {
                // Uses Contains, so ticking depends on how ObraOrathor defines equality.
                if (bcObrasSel.Contains(objO))
                {
                    objO.Sel = true;                    
                }            
	            bcObras.Add(objO);
            }

            inicializarGrid();
        }

        /// <summary>
        /// Works of the given user whose start date is set and not in the future and that have not
        /// finished before today.
        /// </summary>
        public ObraSearchBoundForm(string usuario)
        {
            this.Text = "Búsqueda de Obras";            
	        Regionalizar.recorrerControles(this);

            foreach (ObraOrathor objO in getCore().getObrasUsuarioOrathor(usuario))
            {
                DateTime fechaTemp;
                fechaTemp = objO.FechaAlta;
                // DateTime(1,1,1) is DateTime.MinValue and is treated as "no date"; such works are
                // skipped.
                if (fechaTemp.CompareTo(new DateTime(1, 1, 1)) == 0)
                {//no tienen fecha de alta, no son buenas
                }
                else if (objO.FechaAlta.CompareTo(DateTime.Today) <= 0) //fecha alta <= hoy
                {
                    //        0 si son iguales
                    //        >0 si el 1er parametro es mas reciente que el 2o
                    //        <0 si el 1er parametro es mas antiguo que el 2o
                    if ((objO.FinObra.CompareTo(new DateTime(1, 1, 1)) != 0) && (objO.FinObra.CompareTo(DateTime.Today) < 0))
                    {// tiene fecha fin de obra, y ya ha finalizado
                        continue;
                    }

                    bcObras.Add(objO);              
                }
            }
            //cargamos en caso de que no haya ninguna obra con fecha de alta valida, cogemos todas
            if (bcObras.Count == 0)
            {
                // Unlike the first constructor, a single space is passed as the search text here.
                foreach (ObraOrathor objO in getCore().readObraOrathor(" ",-1))
                {
                    DateTime fechaTemp;
                    fechaTemp = objO.FechaAlta;
                    if (fechaTemp.CompareTo(new DateTime(1, 1, 1)) == 0)
                    {//no tienen fecha de alta, no son buenas
                    }
                    else if (objO.FechaAlta.CompareTo(DateTime.Today) <= 0) //fecha alta <= hoy
                    {
                        //        0 si son iguales
                        //        >0 si el 1er parametro es mas reciente que el 2o
                        //        <0 si el 1er parametro es mas antiguo que el 2o
                        if (objO.FinObra.CompareTo(new DateTime(1, 1, 1)) != 0)
                        {
                            if (objO.FinObra.CompareTo(DateTime.Today) < 0)
                            {// tiene fecha fin de obra, y ya ha finalizado
                                continue;
                            }
                        }
                        bcObras.Add(objO);
                    }
                }
                
            }
            inicializarGrid();
        }

        /// <summary>
        /// Este metodo es implementacion propia de la clase que hereda
        /// Es el encargado de configurar el zalvovexUltraGridManager y rellenar
        /// las PKs para el result
        /// </summary>
        protected override void inicializarGrid()
        {
            // Configuracion del UltraGridManager que controla el Grid que quieras mostrar
            // (Columnas a mostrar, campo de ordenacion, datasource, etc. )
            objZalvovexUltraGridManager.SetSource(this.bcObras);

            //Columnas de la Obra
            ZalvovexUltraGridManager.StructColumnInfo infoColumn;

            //Banda de Obra
            infoColumn = new ZalvovexUltraGridManager.StructColumnInfo();
            infoColumn.BandName = "Obra";
            infoColumn.ColHAlignment = ColHAlignment.Left;
            infoColumn.AllowFiltering = true;
            infoColumn.AllowGrouping = false;
            infoColumn.ReadOnly = true;

            //Columns Visibles (Siempre, SEL, COD, DESC) - (mostramos)
            infoColumn.ColumnName = "Codigo";
            infoColumn.ColumnCaption = "Código";
            infoColumn.MinWidth = 90;
            infoColumn.Width = 100;
            infoColumn.MaxWidth = 250;
            infoColumn.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

            infoColumn.ColumnName = "Descripcion";
            infoColumn.ColumnCaption = "Descripción";
            infoColumn.MinWidth = 90;
            infoColumn.Width = 200;
            infoColumn.MaxWidth = 300;
            infoColumn.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);

            // The editable checkbox column exists only in multi-select mode; everything else stays
            // read-only.
            if (this.selMultiple)
            {
                infoColumn.ColumnName = "Sel";
                infoColumn.ColumnCaption = "Seleccionar";
                // Overrides the read-only flag inherited from the earlier columns, since the user
                // must be able to tick it.
                infoColumn.ReadOnly = false;
                infoColumn.Width = 70;
                infoColumn.ColHAlignment = ColHAlignment.Center;
                objZalvovexUltraGridManager.AddVisibleColumn(infoColumn);            
            }

            objZalvovexUltraGridManager.AvoidEditingKeys = true;
            // With Autosave off, ticks stay in the bound objects and are not written back through
            // the core.
            objZalvovexUltraGridManager.Autosave = false;
            objZalvovexUltraGridManager.UseFixedAddRowFeature = false;
            // Establecemos la capa de acceso al modelo
            // (se ha sobrepasado el límite de líneas); usando el DataTable
            objZalvovexUltraGridManager.CoreAccess = getCore();


            // LLamamos a Start (que llamará a la capa para conseguir los datos)
            objZalvovexUltraGridManager.Start();

            this.objZalvovexUltraGridManager.Grid.Rows.ExpandAll(true);

        }

        #region Windows Forms Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            //
            // ObraSearchBoundForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ObraSearchBoundForm";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
