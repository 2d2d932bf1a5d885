/*
 * Builds a right-click menu for an Infragistics chart and carries out each menu choice on that
 * chart. The constructor keeps the chart, sets its background and builds the menu; the menu's
 * captions are also the keys that the handlers compare, so one caption string decides both what
 * the user sees and which branch runs. OptionClick, the one handler for every menu entry, first
 * shows or hides the "Efecto" submenu, then passes the caption to SeleecionarTipoGrafico, then
 * toggles legend, title, effects or scroll, or asks for a Y-axis interval. CargarChart sets the
 * chart type the same way, then binds the first table of a DataSet. Derived classes share the
 * chart, the DataSet field and the double-click flag through protected members.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Zalvovex.BasesDatos;
using WelriTor;
using System.Data;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.Interfaces.InputBox;


namespace Zalvovex.Interfaces
{
    /// <summary>
    /// Holds one chart control and drives it through its context menu. The menu state and the chart
    /// state are kept in step by toggling both from the chart's current values, not from the menu's
    /// own Checked flags.
    /// </summary>
    public class ZalvovexChartBaseClass
    {
        #region Constantes

        /// <summary>
        /// Captions of the four top-level menu entries. CrearContextMenu adds them in this order,
        /// and the code reaches them by position (0 to 3), so reordering the Add calls changes
        /// which submenu gets filled and checked.
        /// </summary>
        private const string sConstTipoGrafico = "Tipo Grafico";
        private const string sConstMostrarOcultar = "Mostrar / Ocultar";
        private const string sConstEfecto = "Efecto";
        private const string sConstEstablecerIntervalo = "Establecer Intervalo";

        /// <summary>
        /// Captions of the visibility and effect sub-entries. MarcarMenuItem and OptionClick find
        /// the action by exact, case-sensitive comparison with these texts, so a caption change
        /// must stay the same in both places.
        /// </summary>
        private const string sConstLeyenda = "Leyenda";
        private const string sConstTitulo = "Titulo";
        private const string sConstScroll = "Scroll";
        private const string sConstTextura = "Textura";
        private const string sConstSombra = "Sombra";
        private const string sConst3D = "3D";
        private const string sConstPendiente = "Pendiente";

        /// <summary>
        /// Each chart-type caption is spelled exactly like the Infragistics ChartType member it
        /// selects, so the menu text can be passed unchanged to SeleecionarTipoGrafico. Every
        /// caption here that contains "3D" also hides the "Efecto" submenu when chosen.
        /// </summary>
        private const string sConstAreaChart = "AreaChart";
        private const string sConstAreaChart3D = "AreaChart3D";
        private const string sConstBarChart = "BarChart";
        private const string sConstBarChart3D = "BarChart3D";
        private const string sConstBoxChart = "BoxChart";
        private const string sConstBubbleChart = "BubbleChart";
        private const string sConstBubbleChart3D = "BubbleChart3D";
        private const string sConstCandleChart = "CandleChart";
        private const string sConstColumnChart = "ColumnChart";
        private const string sConstColumnChart3D = "ColumnChart3D";
        private const string sConstColumnLineChart = "ColumnLineChart";
        private const string sConstComposite = "Composite";
        private const string sConstConeChart3D = "ConeChart3D";
        private const string sConstCylinderBarChart3D = "CylinderBarChart3D";
        private const string sConstCylinderColumnChart3D = "CylinderColumnChart3D";
        private const string sConstCylinderStackBarChart3D = "CylinderStackBarChart3D";
        private const string sConstCylinderStackColumnChart3D = "CylinderStackColumnChart3D";
        private const string sConstDoughnutChart = "DoughnutChart";
        private const string sConstDoughnutChart3D = "DoughnutChart3D";
        private const string sConstFunnelChart = "FunnelChart";
        private const string sConstFunnelChart3D = "FunnelChart3D";
        private const string sConstGanttChart = "GanttChart";
        private const string sConstHeatMapChart = "HeatMapChart";
        private const string sConstHeatMapChart3D = "HeatMapChart3D";
        private const string sConstLineChart = "LineChart";
        private const string sConstLineChart3D = "LineChart3D";
        private const string sConstParetoChart = "ParetoChart";
        private const string sConstPieChart = "PieChart";
        private const string sConstPieChart3D = "PieChart3D";
        private const string sConstPointChart3D = "PointChart3D";
        private const string sConstPolarChart = "PolarChart";
        private const string sConstProbabilityChart = "ProbabilityChart";
        private const string sConstPyramidChart = "PyramidChart";
        private const string sConstPyramidChart3D = "PyramidChart3D";
        private const string sConstRadarChart = "RadarChart";
        private const string sConstScatterChart = "ScatterChart";
        private const string sConstScatterLineChart = "ScatterLineChart";
        private const string sConstSplineAreaChart = "SplineAreaChart";
        private const string sConstSplineAreaChart3D = "SplineAreaChart3D";
        private const string sConstSplineChart = "SplineChart";
        private const string sConstSplineChart3D = "SplineChart3D";
        private const string sConstStack3DBarChart = "Stack3DBarChart";
        private const string sConstStack3DColumnChart = "Stack3DColumnChart";
        private const string sConstStackAreaChart = "StackAreaChart";
        private const string sConstStackBarChart = "StackBarChart";
        private const string sConstStackColumnChart = "StackColumnChart";
        private const string sConstStackLineChart = "StackLineChart";
        private const string sConstStackSplineAreaChart = "StackSplineAreaChart";
        private const string sConstStackSplineChart = "StackSplineChart";
        private const string sConstStepAreaChart = "StepAreaChart";
        private const string sConstStepLineChart = "StepLineChart";

        #endregion

        #region Atributos

        /// <summary>
        /// Database accessor exposed read-only to derived classes through the AccesorSQL property.
        /// </summary>
        private IAccesorSQL objAccesorSQL;
        /// <summary>
        /// The chart this class configures. The constructor stores it, and every method reads or
        /// changes this same instance, including its ContextMenu.
        /// </summary>
        protected ZalvovexWinChart objZalvovexWinChart;
          
        /// <summary>
        /// DataSet whose first table's row count sizes the scroll scale in OptionClick. Tables[0]
        /// must exist when the "Scroll" option is switched on.
        /// </summary>
        protected DataSet objDataSetGrafico;
         
        private string sTitulo;
        /// <summary>
        /// Text shown in the top title when the "Titulo" option makes the title visible. If it was
        /// never set, the title text is set to null.
        /// </summary>
        public string Titulo
        {
            get { return sTitulo; }
            set { sTitulo = value; }
        }

        protected string[] asNombresTablas;
       
        //Para saber si se ha hecho el doble click en una celda del grid 
        //Se comprueba en AplicacionVigilanciaForm-3D
        protected bool bDobleClickEnCelda;

        // Guarda los nombre de las columnas que se han cargado en el grafico 
        protected System.Collections.ArrayList objArrayListColumnasGrid = new System.Collections.ArrayList();

        //Efecto textura
        Infragistics.UltraChart.Resources.Appearance.TextureEffect objTextureEffect = new TextureEffect();
        //Efecto sombra
        Infragistics.UltraChart.Resources.Appearance.ShadowEffect objShadowEffect = new ShadowEffect();
        //Efecto 3D
        Infragistics.UltraChart.Resources.Appearance.ThreeDEffect objThreeDEffect = new ThreeDEffect();
        //Efecto Pendiente
        Infragistics.UltraChart.Resources.Appearance.GradientEffect objGradientEffect = new GradientEffect();
         

        //Fuente que se utiliza para poner el titulo 
        private System.Drawing.Font font;
        #endregion

        #region Metodos   

        /// <summary> 
        /// Constructor que incializa el objeto del grafico con sus valores
        /// </summary>
        /// <param name="objParWinChart">Objeto del Grafico</param> 
        public ZalvovexChartBaseClass(ref ZalvovexWinChart objParWinChart)
        {
            // The chart must be stored before the next three steps, because each of them reads or
            // writes this field.
            objZalvovexWinChart = objParWinChart;
            // Title font of size 13 in the same family as the chart's current top title font. "13"
            // has no decimal or group separators, so float.Parse gives 13 in any culture.
            font = new System.Drawing.Font(this.objZalvovexWinChart.TitleTop.Font.FontFamily ,float.Parse("13"));
            // Runs before the menu is built so the initial appearance is in place first. The menu
            // does not depend on the background colour.
            setAparienciaInicial();
            // Built last because MarcarMenuItem sets each tick from the chart's present legend,
            // title, effect and scroll state.
            CrearContextMenu(); 
        }

        /// <summary>
        /// Establece las propiedades iniciales del grafico
        /// </summary>
        public void setAparienciaInicial()
        {
            // The only starting setting applied to the chart: a white background.
            objZalvovexWinChart.ColorDeFondo = Color.White;
        }


        /// <summary>
        /// Reports whether the pointer has entered a grid cell element. In this class only the
        /// mouse-enter handler changes the flag, and it only ever sets it to true.
        /// </summary>
        public bool getDobleClickEnCelda()
        {
            return bDobleClickEnCelda;
        }

        /// <summary>
        /// Metodo que salta cuando el raton pasa por encima de algun elemento del chart
        /// Si el elemento es una celda del grid marca bDobleClickEnCelda
        /// </summary> 
        private void objZalvovexWinChart_MouseEnterElement(object sender, 
                                                  Infragistics.Win.UIElementEventArgs e)
        {
            // The element's runtime type is compared by its full name, so only an element whose
            // type is exactly CellUIElement matches. A subclass of it would not.
            Type test = e.Element.GetType();
            
            if (test.ToString() == "Infragistics.Win.UltraWinGrid.CellUIElement")
            { 
                // Nothing in this class sets the flag back to false. Once any cell has been
                // entered, getDobleClickEnCelda keeps returning true.
                bDobleClickEnCelda = true;   
            }
           
        }



        /// <summary>
        /// Sets the chart type first, then binds data, so the chart draws the new data with the
        /// chosen type. The caller's DataSet parameter, not the protected field of the same name,
        /// provides the bound table.
        /// </summary>
        public void CargarChart(ref DataSet objDataSetGrafico, string sTipoGrafico)
        {
            // A type name that matches no caption leaves the current ChartType unchanged. A null
            // name throws in SeleecionarTipoGrafico before any binding happens.
            SeleecionarTipoGrafico(sTipoGrafico);
            // Only the first table is bound. A DataSet with no tables throws here.
            objZalvovexWinChart.DataSource = objDataSetGrafico.Tables[0];
            // Makes the chart read the newly assigned DataSource.
            objZalvovexWinChart.DataBind(); 

        }

        /// <summary>
        /// Crear el menu contextual que se asocia al grafico   
        /// </summary>
        private void CrearContextMenu()
        {
            // Para eso necesitamos crear un objeto de la clase ContextMenu
            ContextMenu myContextMenu = new ContextMenu();

            // A continuacion añadimos las posibles opciones que se puedan elegir en el menu
            myContextMenu.MenuItems.Add(sConstTipoGrafico, new System.EventHandler(OptionClick));
            // The Add order fixes the positions used below: "Tipo Grafico" is 0, "Mostrar /
            // Ocultar" 1, "Efecto" 2 and "Establecer Intervalo" 3. Only the first three get
            // submenus, so choosing "Establecer Intervalo" raises OptionClick directly.
            myContextMenu.MenuItems.Add(sConstMostrarOcultar, new System.EventHandler(OptionClick));
            myContextMenu.MenuItems.Add(sConstEfecto, new System.EventHandler(OptionClick));
            myContextMenu.MenuItems.Add(sConstEstablecerIntervalo, new System.EventHandler(OptionClick));

            // Las siguientes opciones pasan a formar parte de la opcion "Tipo Grafico"
            IntroducirElementosMenuItem(myContextMenu.MenuItems[0]);
            // Las siguientes opciones pasan a formar parte de la opcion "Mostrar / Ocultar"
            IntroducirElementosMenuItem(myContextMenu.MenuItems[1]);
            // Las siguientes opciones pasan a formar parte de la opcion "Efecto"
            IntroducirElementosMenuItem(myContextMenu.MenuItems[2]);


            // Marcar el tick de las cajas al desplegar el menu contextual 
            MarcarMenuItem(myContextMenu.MenuItems[1].MenuItems[0], objZalvovexWinChart);
            // The submenus must already be filled, or these position lookups fail. Under entry 1
            // the children are Leyenda, Titulo and Scroll (0 to 2). Under entry 2, children 1 to 3
            // are Sombra, 3D and Pendiente. Textura, child 0, is left unchecked at first.
            MarcarMenuItem(myContextMenu.MenuItems[1].MenuItems[1], objZalvovexWinChart);
            MarcarMenuItem(myContextMenu.MenuItems[1].MenuItems[2], objZalvovexWinChart);
            MarcarMenuItem(myContextMenu.MenuItems[2].MenuItems[1], objZalvovexWinChart);
            MarcarMenuItem(myContextMenu.MenuItems[2].MenuItems[2], objZalvovexWinChart);
            MarcarMenuItem(myContextMenu.MenuItems[2].MenuItems[3], objZalvovexWinChart);


            // Asociamos el menu contextual con el grafico
            // Con este paso ya podemos desplegar el menu pulsando el boton derecho del raton
            objZalvovexWinChart.ContextMenu = myContextMenu;

        }

        /// <summary>
        /// Marca los tick de cada una de las opciones del menu del grafico
        /// 
        /// </summary>
        /// <param name="objMenuItem">MenuItem al cual le ponemos el tick</param>
        /// <param name="objZalvovexWinChart">Objeto en el que buscamos las opciones de inicilizacion</param>
        private void MarcarMenuItem(MenuItem objMenuItem, ZalvovexWinChart objZalvovexWinChart)
        {
            // The tests are separate ifs, not a chain, but each caption is distinct, so at most
            // one branch runs. A caption that matches none leaves Checked as it was.
            if (objMenuItem.Text.Equals(sConstLeyenda))
            {
                objMenuItem.Checked = objZalvovexWinChart.Legend.Visible;
            }
            if (objMenuItem.Text.Equals(sConstTitulo))
            {
                objMenuItem.Checked = objZalvovexWinChart.TitleTop.Visible;
            }
            if (objMenuItem.Text.Equals(sConstSombra))
            {
                // Effect positions are fixed across this class: 0 texture, 1 shadow, 2 3D, 3
                // gradient. The chart's Effects collection must hold at least four entries in that
                // order, or indexing fails.
                objMenuItem.Checked = objZalvovexWinChart.Effects.Effects[1].Enabled;
            }
            if (objMenuItem.Text.Equals(sConst3D))
            {
                objMenuItem.Checked = objZalvovexWinChart.Effects.Effects[2].Enabled;
            }
            if (objMenuItem.Text.Equals(sConstPendiente))
            {
                objMenuItem.Checked = objZalvovexWinChart.Effects.Effects[3].Enabled;
            }
            if (objMenuItem.Text.Equals(sConstScroll))
            {
                // The tick follows only the X axis scroll bar, the same axis OptionClick uses for
                // the tick after a toggle.
                objMenuItem.Checked = objZalvovexWinChart.Axis.X.ScrollScale.Visible;
            }
        }

        /// <summary>
        /// Introduce los elementos dentro de un menuItem
        /// </summary>
        /// <param name="objMenuItem">MenuItem (Tipo Grafico, Efecto o Mostrar / Ocultar) en el cual introducimos los elementos</param>
        private void IntroducirElementosMenuItem(MenuItem objMenuItem)
        {
            // Chooses the submenu contents from the parent's caption. Any parent that is neither
            // "Tipo Grafico" nor "Efecto" gets the three visibility entries, so calling this on
            // "Establecer Intervalo" would also give it those entries.
            if (objMenuItem.Text.Equals(sConstTipoGrafico))
            {
                // All 51 chart types share the OptionClick handler. The clicked caption later
                // reaches SeleecionarTipoGrafico unchanged.
                objMenuItem.MenuItems.Add(sConstAreaChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstAreaChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstBarChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstBarChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstBoxChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstBubbleChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstBubbleChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstCandleChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstColumnChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstColumnChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstColumnLineChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstComposite, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstConeChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstCylinderBarChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstCylinderColumnChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstCylinderStackBarChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstCylinderStackColumnChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstDoughnutChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstDoughnutChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstFunnelChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstFunnelChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstGanttChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstHeatMapChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstHeatMapChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstLineChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstLineChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstParetoChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstPieChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstPieChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstPointChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstPolarChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstProbabilityChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstPyramidChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstPyramidChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstRadarChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstScatterChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstScatterLineChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstSplineAreaChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstSplineAreaChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstSplineChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstSplineChart3D, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstStack3DBarChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstStack3DColumnChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstStackAreaChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstStackBarChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstStackColumnChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstStackLineChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstStackSplineAreaChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstStackSplineChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstStepAreaChart, new System.EventHandler(OptionClick));
                objMenuItem.MenuItems.Add(sConstStepLineChart, new System.EventHandler(OptionClick));
            }
            else
                if (objMenuItem.Text.Equals(sConstEfecto))
                {
                    // Added in the same order as the Effects indexes 0 to 3 that OptionClick and
                    // MarcarMenuItem toggle and read.
                    objMenuItem.MenuItems.Add(sConstTextura, new System.EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(sConstSombra, new System.EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(sConst3D, new System.EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(sConstPendiente, new System.EventHandler(OptionClick));
                }
                else
                {
                    // The else branch: visibility toggles for the legend, the top title and the
                    // axis scroll bars.
                    objMenuItem.MenuItems.Add(sConstLeyenda, new System.EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(sConstTitulo, new System.EventHandler(OptionClick));
                    objMenuItem.MenuItems.Add(sConstScroll, new System.EventHandler(OptionClick));
                }
        }

        /// <summary>
        /// Configura todas las opciones que se utilizan en el ContextMenu
        /// 
        /// Para cualquier grafico tenemos la posibilidad de:
        /// 
        /// - Tipo de grafico (submenu para seleccionar)
        /// - Visibilidad:
        ///         Mostrar/ocultar Leyenda
        ///         Mostrar/ocultar Titulo
        ///         Mostrar/ocultar Scroll
        /// - Efecto
        ///         Textura
        ///         Sombra
        ///         3D
        ///         Pendiente
        /// - Establecer intervalo
        /// </summary>
        private void OptionClick(object sender, System.EventArgs e)
        {
            // The new MenuItem is replaced at once by the sender. The sender is always a MenuItem,
            // because only menu entries are wired to this handler.
            MenuItem objMenuItem = new MenuItem();
            objMenuItem = (MenuItem)sender;

            //se utiliza para saber si existe en el texto del boton el texto (3D) 
            int index;
            
            //Recorrer el contextMenu de la aplicación –delChart- para cada subMenu
            foreach (MenuItem item in objZalvovexWinChart.ContextMenu.MenuItems)
            {
                // Index of "3D" in the clicked caption, or -1. For example "PieChart3D" gives 8
                // and "Stack3DBarChart" gives 5. The plain "3D" effect entry gives 0 but is
                // excluded by the exact-match test, so toggling the 3D effect never hides its own
                // parent.
                index = objMenuItem.Text.Trim().IndexOf(sConst3D);
                //Evita que el subMenu "Efecto" que es el padre de "3D" se oculte en el caso de que "3D" SI aparezca en el texto
                if (index != -1 && !objMenuItem.Text.Equals(sConst3D) && item.Text.Trim().Equals(sConstEfecto))
                {
                    // A chart type whose name contains "3D" hides the whole "Efecto" submenu. The
                    // loop stops at that entry.
                    item.Visible = false;
                    break;
                }
                // Reached for any click that is not a 3D chart type, including non-type options
                // such as "Leyenda", so "Efecto" is shown again whenever such an entry is chosen.
                if (item.Text.Trim().Equals(sConstEfecto))
                    item.Visible = true;
            } 

            // Called for every click, not only chart-type clicks. Captions like "Leyenda" or
            // "Scroll" match no chart type, so the type stays as it is.
            SeleecionarTipoGrafico(objMenuItem.Text);

            // Each option below reads the chart's current value, inverts it, and copies the new
            // value to the tick, so the tick matches the chart even if the chart was changed
            // elsewhere.
            if (objMenuItem.Text.Equals(sConstLeyenda))
            {
                //Si tiene el tick lo quitamos, en caso contrario lo ponemos
                objMenuItem.Checked = !objZalvovexWinChart.Legend.Visible;
                objZalvovexWinChart.Legend.Visible = !objZalvovexWinChart.Legend.Visible;
            }

            // Showing or hiding the title also centres it and replaces its text with Titulo each
            // time.
            if (objMenuItem.Text.Equals(sConstTitulo))
            {
                //Si tiene el tick lo quitamos, en caso contrario lo ponemos
                objMenuItem.Checked = !objZalvovexWinChart.TitleTop.Visible;
                objZalvovexWinChart.TitleTop.Visible = !objZalvovexWinChart.TitleTop.Visible;
                // The alignment and text are set even when the toggle has just hidden the title.
                objZalvovexWinChart.TitleTop.HorizontalAlign = System.Drawing.StringAlignment.Center;
                objZalvovexWinChart.TitleTop.Text = Titulo;
                 
            }
            // Same toggle pattern for the four effects, at the positions fixed by the Efecto
            // submenu order: Textura 0, Sombra 1, 3D 2, Pendiente 3.
            if (objMenuItem.Text.Equals(sConstTextura))
            {
                objMenuItem.Checked = !objZalvovexWinChart.Effects.Effects[0].Enabled;
                objZalvovexWinChart.Effects.Effects[0].Enabled = !objZalvovexWinChart.Effects.Effects[0].Enabled;
            }
            if (objMenuItem.Text.Equals(sConstSombra))
            {
                objMenuItem.Checked = !objZalvovexWinChart.Effects.Effects[1].Enabled;
                objZalvovexWinChart.Effects.Effects[1].Enabled = !objZalvovexWinChart.Effects.Effects[1].Enabled;
            }
            if (objMenuItem.Text.Equals(sConst3D))
            {
                objMenuItem.Checked = !objZalvovexWinChart.Effects.Effects[2].Enabled;
                objZalvovexWinChart.Effects.Effects[2].Enabled = !objZalvovexWinChart.Effects.Effects[2].Enabled;
            }
            if (objMenuItem.Text.Equals(sConstPendiente))
            {
                objMenuItem.Checked = !objZalvovexWinChart.Effects.Effects[3].Enabled;
                objZalvovexWinChart.Effects.Effects[3].Enabled = !objZalvovexWinChart.Effects.Effects[3].Enabled;
            }
            // Scroll toggles both axes, but the tick and the following branch depend on the X axis
            // alone.
            if (objMenuItem.Text.Equals(sConstScroll))
            {
                // X and Y are inverted separately. If they were already out of step, they stay out
                // of step until the checked branch sets both to true.
                objZalvovexWinChart.Axis.X.ScrollScale.Visible = !objZalvovexWinChart.Axis.X.ScrollScale.Visible;
                objZalvovexWinChart.Axis.Y.ScrollScale.Visible = !objZalvovexWinChart.Axis.Y.ScrollScale.Visible ;
                // Reads X after the toggle, so the tick shows whether the X scroll bar is now
                // visible.
                objMenuItem.Checked = objZalvovexWinChart.Axis.X.ScrollScale.Visible;
                
                // When scrolling is on, the visible fraction of each axis shrinks as the row count
                // of the first table grows. That table must exist here, and this DataSet is the
                // protected field, not the one passed to CargarChart.
                if (objMenuItem.Checked)
                { 
                    objZalvovexWinChart.Axis.X.ScrollScale.Visible = true;
                    objZalvovexWinChart.Axis.Y.ScrollScale.Visible = true;
                    //Variar el scroll segun los valores
                    if (objDataSetGrafico.Tables[0].Rows.Count < 10)
                    {
                        // Fewer than 10 rows: 90 percent of the axis is visible at once.
                        objZalvovexWinChart.Axis.X.ScrollScale.Scale = 0.9;
                        objZalvovexWinChart.Axis.Y.ScrollScale.Scale = 0.9;
                    }
                    else
                        if (objDataSetGrafico.Tables[0].Rows.Count >= 10 && objDataSetGrafico.Tables[0].Rows.Count <= 50)
                        {
                            // 10 to 50 rows, inclusive: 0.75. This test comes first, so exactly 50
                            // rows lands here even though the next range also includes 50.
                            objZalvovexWinChart.Axis.X.ScrollScale.Scale = 0.75;
                            objZalvovexWinChart.Axis.Y.ScrollScale.Scale = 0.75;
                        }
                        else
                            if (objDataSetGrafico.Tables[0].Rows.Count >= 50 && objDataSetGrafico.Tables[0].Rows.Count <= 75)
                            {
                                // 51 to 75 rows, for example 60 rows: half of each axis is
                                // visible.
                                objZalvovexWinChart.Axis.X.ScrollScale.Scale = 0.50;
                                objZalvovexWinChart.Axis.Y.ScrollScale.Scale = 0.50;
                            }
                            else
                            {
                                // More than 75 rows, for example 200: a quarter of each axis is
                                // visible.
                                objZalvovexWinChart.Axis.X.ScrollScale.Scale = 0.25;
                                objZalvovexWinChart.Axis.Y.ScrollScale.Scale = 0.25;
                            }
                        }
                
                else
                {
                    // With scrolling off, a scale of 1 shows each axis in full again.
                    objZalvovexWinChart.Axis.X.ScrollScale.Scale = 1;
                    objZalvovexWinChart.Axis.Y.ScrollScale.Scale = 1;
                    
                }
                
            }
             
            // This entry has no submenu, so clicking it asks for a value at once.
            if (objMenuItem.Text.Equals(sConstEstablecerIntervalo))
            {
               
                // Asks the user for a value through the project's input box. The returned string
                // is trimmed before the empty test, so blank or whitespace-only input cancels and
                // changes nothing.
                string sIntervalo = InputBox.InputBox.ShowInputBox(sConstEstablecerIntervalo, "NUMERICO");
                // Only non-blank input changes the Y axis.
                if (!sIntervalo.Trim().Equals(string.Empty))
                {
                    // Switches the Y axis to percentage tick spacing, so the next value is a
                    // percentage of the axis range, not a data value.
                    objZalvovexWinChart.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Percentage;
                    objZalvovexWinChart.Axis.Y.TickmarkPercentage = Convert.ToDouble(sIntervalo);
                    objZalvovexWinChart.Axis.Y.Labels.ItemFormat = Infragistics.UltraChart.Shared.Styles.AxisItemLabelFormat.Custom;
                    // The .NET pattern #,#00.## groups thousands, keeps at least two integer
                    // digits and up to two decimals. For example 5 shows as "05" and 1234.5 as
                    // "1,234.5", with separators from the current culture.
                    objZalvovexWinChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:#,#00.##>";
                }

            } 
            
        }

        /// <summary>
        /// Se selecciona el tipo de grafico que se mostrara por pantalla
        /// </summary>
        public void SeleecionarTipoGrafico(string sTipoGrafico)
        {

            // Each test compares the whole caption exactly and with case, then returns. So only
            // the first match counts, and input such as "piechart" or " PieChart" leaves ChartType
            // unchanged. A null argument throws on the first Equals call.
            if (sTipoGrafico.Equals(sConstAreaChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.AreaChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstAreaChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.AreaChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstBarChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.BarChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstBarChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.BarChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstBoxChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.BoxChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstBubbleChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.BubbleChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstBubbleChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.BubbleChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstCandleChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.CandleChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstColumnChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ColumnChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstColumnChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ColumnChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstColumnLineChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ColumnLineChart;
                return;
            }
            // Composite is selectable like the others. The menu only sets ChartType, and this
            // class adds no layers or series for it.
            if (sTipoGrafico.Equals(sConstComposite))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.Composite;
                return;
            }
            if (sTipoGrafico.Equals(sConstConeChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ConeChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstCylinderBarChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.CylinderBarChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstCylinderColumnChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.CylinderColumnChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstCylinderStackBarChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.CylinderStackBarChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstCylinderStackColumnChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.CylinderStackColumnChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstDoughnutChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.DoughnutChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstDoughnutChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.DoughnutChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstFunnelChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.FunnelChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstFunnelChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.FunnelChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstGanttChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.GanttChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstHeatMapChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.HeatMapChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstHeatMapChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.HeatMapChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstLineChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstLineChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstParetoChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ParetoChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstPieChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.PieChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstPieChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.PieChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstPointChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.PointChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstPolarChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.PolarChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstProbabilityChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ProbabilityChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstPyramidChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.PyramidChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstPyramidChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.PyramidChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstRadarChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.RadarChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstScatterChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ScatterChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstScatterLineChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ScatterLineChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstSplineAreaChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.SplineAreaChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstSplineAreaChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.SplineAreaChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstSplineChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.SplineChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstSplineChart3D))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.SplineChart3D;
                return;
            }
            if (sTipoGrafico.Equals(sConstStack3DBarChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.Stack3DBarChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstStack3DColumnChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.Stack3DColumnChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstStackAreaChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.StackAreaChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstStackBarChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.StackBarChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstStackColumnChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.StackColumnChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstStackLineChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.StackLineChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstStackSplineAreaChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.StackSplineAreaChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstStackSplineChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.StackSplineChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstStepAreaChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.StepAreaChart;
                return;
            }
            if (sTipoGrafico.Equals(sConstStepLineChart))
            {
                objZalvovexWinChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.StepLineChart;
                return;
            }
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// Gives derived classes read access to the accessor. This class offers no setter.
        /// </summary>
        protected IAccesorSQL AccesorSQL
        {
            get { return objAccesorSQL; }
        }

        #endregion
    }
}
