using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources;
namespace QuameTia
{
    /// <summary>
    /// Formulario para definir ciertas propiedades del gráfico con las que va a contar
    /// </summary>
    public partial class frmPaso4 : DorvoLia.BaseStep
    {
        /// <summary>
        /// Variable utilizada para determinar el tipo de grafico
        /// </summary>
        private ChartType tipoGrafico;
        /// <summary>
        /// Variable para almacenar el DataTable
        /// </summary>
        private DataTable datos;
        /// <summary>
        /// variable utilizada para determinar el color de fondo del gráfico
        /// </summary>
        private Color fondo;
        /// <summary>
        /// Variable para almacenar la posicion de la leyenda
        /// </summary>
        private string sPosicion;
        private string[] propiedades;

        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexTabControl objZalvovexTabFormato;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox objGroupBoxTitulo;
        private System.Windows.Forms.ComboBox objComboBoxTamanio;
        public WelriTor.ZalvovexComboEditor objComboBoxAlineacion;
        private System.Windows.Forms.TextBox objTxtHorizontal;
        private System.Windows.Forms.TextBox objTxtTitulo;
        private System.Windows.Forms.TextBox objTxtVertical;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private WelriTor.ZalvovexTabControl zalvovexTabControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        public WelriTor.ZalvovexComboEditor objZalvovexComboBoxPosicion;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox objChkMostrarLeyenda;
        public WelriTor.ZalvovexWinChart objZalvovexChartFinal;
        public WelriTor.ZalvovexWinChart objZalvovexChartLeyenda;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        public WelriTor.ZalvovexWinChart objZalvovexChartRotuloDatos;
        public WelriTor.ZalvovexWinChart objZalvovexChartTitulo;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private System.Windows.Forms.TrackBar objTackBarZ;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblZ;
        private System.Windows.Forms.Label lblY;
        private System.Windows.Forms.TrackBar objTackBarY;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TrackBar objTackBarX;
        private System.Windows.Forms.Label lblX;
        public WelriTor.ZalvovexWinChart objControlChart3D;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        public WelriTor.ZalvovexWinChart objControlChart;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
        private System.Windows.Forms.CheckBox objChk3D;
        private System.Windows.Forms.CheckBox objChkShadow;
        private System.Windows.Forms.CheckBox objChkTexture;
        private System.Windows.Forms.CheckBox objChkGradient;
        private System.Windows.Forms.TextBox objTxtIntervalos;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox objChkIncioIntervalo;
        private System.Windows.Forms.CheckBox objFilaPorColumnas;

        /// <summary>
        /// Variable que sirve almacenar los valores de las propiedades
        /// *Alineacion del titulo
        /// *Tamaño de la fuente del titulo
        /// *Texto del titulo
        /// *Titulo vertical
        /// *Titulo horizontal
        /// *Posicion de la leyenda
        /// </summary>
        public string[] Propiedades
        {
            get { return propiedades; }
            set { propiedades = value; }
        }
        /// <summary>
        /// Propiedad que permite establecer el orígen de los datos
        /// </summary>
        public DataTable objDataTableDatos
        {
            get { return datos; }
            set { datos = value; }
        }

        /// <summary>
        /// Propiedad para establecer el Tipo de Gráfico
        /// </summary>
        public ChartType objChartTypeTipoGrafico
        {
            get { return tipoGrafico; }
            set { tipoGrafico = value; }
        }

        /// <summary>
        /// Propiedad para establecer el Tipo de Fondo
        /// </summary>
        public Color Fondo
        {
            get { return fondo; }
            set { fondo = value; }
        }
        /// <summary>
        /// Variable para determinar si existe un error en la carga de los datos
        /// </summary>
        public string sError = string.Empty;
        /// <summary>
        /// Constructor predeterminado
        /// </summary>
        public frmPaso4()
        {
            InitializeComponent();

            #region Always Visible Effects
            // One instance of each effect is created and the same four objects are added to every
            // preview chart, so the effect list of every chart holds texture, shadow, 3D and
            // gradient at indexes 0 to 3 in that order; frmPaso4_ShowStep casts by those indexes,
            // so this order must not change.
            TextureEffect te = new TextureEffect();
            ShadowEffect se = new ShadowEffect();
            ThreeDEffect tde = new ThreeDEffect();
            GradientEffect ge = new GradientEffect();
            #endregion

            // Only charts that are direct children of a tab page of objZalvovexTabFormato are
            // reached; a chart nested inside a group box or another container on the page is
            // skipped by this loop and by every other loop of the same shape in this form.
            foreach (Control ctr in objZalvovexTabFormato.Controls)
            {
                if (ctr is Infragistics.Win.UltraWinTabControl.UltraTabPageControl)
                {
                    foreach (Control objeCh in ctr.Controls)
                    {
                        if (objeCh is WelriTor.ZalvovexWinChart)
                        {
                            //Eliminar Mensaje  de esta Parte ("No Data To Display")
                            ((WelriTor.ZalvovexWinChart)objeCh).EmptyChartText = string.Empty;
                            ((WelriTor.ZalvovexWinChart)objeCh).Effects.Effects.Add(te);
                            ((WelriTor.ZalvovexWinChart)objeCh).Effects.Effects.Add(se);
                            ((WelriTor.ZalvovexWinChart)objeCh).Effects.Effects.Add(tde);
                            ((WelriTor.ZalvovexWinChart)objeCh).Effects.Effects.Add(ge);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Muestra el paso del wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPaso4_ShowStep(object sender, DorvoLia.ShowStepEventArgs e)
        {
            frmPaso3 frmListado;
            // The data and chart type come from the step registered as "frmPaso3"; if that step is
            // missing or of another type, frmListado is null and the next line throws before any
            // chart is touched.
            frmListado = Wizard.GetStep("frmPaso3") as frmPaso3;
            #region Always Visible Effects

            // Only the first table of the step 3 data set is charted; any further tables are
            // ignored.
            objDataTableDatos = frmListado.pDataSet.Tables[0];
            objChartTypeTipoGrafico = (ChartType)frmListado.TipoGrafico;
            Fondo = Color.White;



            // The 3D rotation tab is shown only when the chart type name contains "3D", for
            // example Column3DChart; every other type hides tab index 3, so the tab order in the
            // designer must keep the rotation page at that index.
            if (frmListado.TipoGrafico.ToString().IndexOf("3D") == -1)
            {
                objZalvovexTabFormato.Tabs[3].Visible = false;
            }
            else
            {
                objZalvovexTabFormato.Tabs[3].Visible = true;

                #region Point 3D
                // The track bars are loaded from the current rotation of objControlChart3D;
                // TrackBar.Value throws if the rotation lies outside the Minimum to Maximum range
                // set on each bar.
                objTackBarX.Value = (int)objControlChart3D.Transform3D.XRotation;
                objTackBarY.Value = (int)objControlChart3D.Transform3D.YRotation;
                objTackBarZ.Value = (int)objControlChart3D.Transform3D.ZRotation;
                lblX.Text = string.Format("X Axis Grados: {0}", objControlChart3D.Transform3D.XRotation.ToString());
                lblY.Text = string.Format("Y Axis Grados: {0}", objControlChart3D.Transform3D.YRotation.ToString());
                lblZ.Text = string.Format("Z Axis Grados: {0}", objControlChart3D.Transform3D.ZRotation.ToString());
                #endregion
            }

            foreach (Control ctr in objZalvovexTabFormato.Controls)
            {
                if (ctr is Infragistics.Win.UltraWinTabControl.UltraTabPageControl)
                {
                    foreach (Control objeCh in ctr.Controls)
                    {
                        if (objeCh is WelriTor.ZalvovexWinChart)
                        {
                            // A failure while binding one chart shows the message and marks sError
                            // as "Existe", but the loop goes on to the next chart, so the message
                            // can appear once per chart. sError is cleared again at the start of
                            // each chart, so after the loop it only reflects the last chart
                            // processed.
                            try
                            {
                                sError = string.Empty;
                                ((WelriTor.ZalvovexWinChart)objeCh).Tooltips.HighlightFillColor = Color.DimGray;
                                ((WelriTor.ZalvovexWinChart)objeCh).Tooltips.HighlightOutlineColor = Color.DarkGray;
                                ((WelriTor.ZalvovexWinChart)objeCh).DataSource = objDataTableDatos;

                                ((WelriTor.ZalvovexWinChart)objeCh).ChartType = objChartTypeTipoGrafico;
                                ((WelriTor.ZalvovexWinChart)objeCh).ColorDeFondo = this.Fondo;
                                ((WelriTor.ZalvovexWinChart)objeCh).DataBind();
                                ((WelriTor.ZalvovexWinChart)objeCh).Axis.X.Extent = 100;
                                ((WelriTor.ZalvovexWinChart)objeCh).Axis.Y.Extent = 70;
                                ((WelriTor.ZalvovexWinChart)objeCh).Tooltips.HighlightDataPoint = false;
                            }
                            catch 
                            {
                                sError = "Existe";
                                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Verifique la información que desea cargar", "Aviso", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Stop);
                            }
                            
                            #region Textura
                            ((TextureEffect)((WelriTor.ZalvovexWinChart)objeCh).Effects.Effects[0]).Enabled = objChkTexture.Checked;
                            ((ShadowEffect)((WelriTor.ZalvovexWinChart)objeCh).Effects.Effects[1]).Enabled = objChkShadow.Checked;
                            ((ThreeDEffect)((WelriTor.ZalvovexWinChart)objeCh).Effects.Effects[2]).Enabled = objChk3D.Checked;
                            ((GradientEffect)((WelriTor.ZalvovexWinChart)objeCh).Effects.Effects[3]).Enabled = objChkGradient.Checked;
                            #endregion


                            #region Corregir
                            // Start at the value that is actually passed in to be charted.
                            ((WelriTor.ZalvovexWinChart)objeCh).Data.ZeroAligned = objChkIncioIntervalo.Checked;
                            // Establecer Transparencia
                            ((WelriTor.ZalvovexWinChart)objeCh).ColorModel.AlphaLevel = (byte)150;
                            // Set the color model to be member based
                            ((WelriTor.ZalvovexWinChart)objeCh).ColorModel.ModelStyle = ColorModels.CustomSkin;
                            ((WelriTor.ZalvovexWinChart)objeCh).ColorModel.Skin.ApplyRowWise = false;
                            #endregion


                            // Setting Colors

                            PaintElement e1 = new PaintElement();
                            // Five gradient fills are defined, each going diagonally from a darker
                            // fill color to a lighter stop color with no outline. Series beyond
                            // the fifth take their colors from the skin's own handling of the
                            // list.
                            e1.ElementType = PaintElementType.Gradient;
                            e1.Fill = Color.FromArgb(108, 162, 36);
                            e1.FillGradientStyle = GradientStyle.BackwardDiagonal;
                            e1.FillStopColor = Color.FromArgb(148, 244, 17);
                            e1.Stroke = Color.Transparent;
                            PaintElement e2 = new PaintElement();
                            e2.ElementType = PaintElementType.Gradient;
                            e2.Fill = Color.FromArgb(7, 108, 176);
                            e2.FillGradientStyle = GradientStyle.BackwardDiagonal;
                            e2.FillStopColor = Color.FromArgb(53, 200, 255);
                            e2.Stroke = Color.Transparent;
                            PaintElement e3 = new PaintElement();
                            e3.ElementType = PaintElementType.Gradient;
                            e3.Fill = Color.FromArgb(215, 0, 5);
                            e3.FillGradientStyle = GradientStyle.BackwardDiagonal;
                            e3.FillStopColor = Color.FromArgb(254, 117, 16);
                            e3.Stroke = Color.Transparent;
                            PaintElement e4 = new PaintElement();
                            e4.ElementType = PaintElementType.Gradient;
                            e4.Fill = Color.FromArgb(230, 190, 2);
                            e4.FillGradientStyle = GradientStyle.BackwardDiagonal;
                            e4.FillStopColor = Color.FromArgb(255, 255, 81);
                            e4.Stroke = Color.Transparent;
                            PaintElement e5 = new PaintElement();
                            e5.ElementType = PaintElementType.Gradient;
                            e5.Fill = Color.FromArgb(252, 122, 10);
                            e5.FillGradientStyle = GradientStyle.BackwardDiagonal;
                            e5.FillStopColor = Color.FromArgb(255, 208, 66);
                            e5.Stroke = Color.Transparent;
                            

                            // Pie and doughnut charts get no custom fills here. Every time this
                            // step is shown, the five elements are added again to the other
                            // charts, so the skin list grows by five on each visit.
                            if (((WelriTor.ZalvovexWinChart)objeCh).ChartType != ChartType.PieChart &&
                                ((WelriTor.ZalvovexWinChart)objeCh).ChartType != ChartType.DoughnutChart)
                            {
                                ((WelriTor.ZalvovexWinChart)objeCh).ColorModel.Skin.PEs.AddRange(new PaintElement[] { e1, e2, e3, e4, e5 });
                            }

                            // For bar charts the values run along the X axis, so the numeric label
                            // format is applied there; every other type formats the Y axis. The
                            // format "#,#00.##" shows at least two integer digits with thousands
                            // separators, so 5 appears as "05" and 1234.5 as "1,234.5".
                            if (((WelriTor.ZalvovexWinChart)objeCh).ChartType != ChartType.BarChart &&
                                ((WelriTor.ZalvovexWinChart)objeCh).ChartType != ChartType.Bar3DChart
                                )
                            {
                                
                                ((WelriTor.ZalvovexWinChart)objeCh).Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
                                ((WelriTor.ZalvovexWinChart)objeCh).Axis.Y.Labels.ItemFormat = AxisItemLabelFormat.DataValue;
                                ((WelriTor.ZalvovexWinChart)objeCh).Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:#,#00.##>";
                            }
                            else
                            {
                                
                                ((WelriTor.ZalvovexWinChart)objeCh).Axis.X.TickmarkStyle = AxisTickStyle.Smart;
                                ((WelriTor.ZalvovexWinChart)objeCh).Axis.X.Labels.ItemFormat = AxisItemLabelFormat.DataValue;
                                ((WelriTor.ZalvovexWinChart)objeCh).Axis.X.Labels.ItemFormatString = "<DATA_VALUE:#,#00.##>";
                            }

                        }
                    }


                }
            }
            #endregion

            // These helpers run after every chart is bound, so titles, legend and intervals are
            // applied on top of the freshly set chart type. sPosicion stays null unless
            // MostrarPropiedades has already filled it.
            Titulo();
            Leyenda();
            TituloIzquierda();
            TituloVertical();
            TituloArriba();
            TituloAbajo();
            Intervarlos();
            Serie();
            InicarCero();
            PosicionLeyenda(sPosicion);
        }

        /// <summary>
        /// Muestra las Propiedades obtenidas en el paso 1
        /// </summary>
        private void MostrarPropiedades()
        {
            // Any failure, such as a null array, fewer than 16 entries or a non-numeric flag, is
            // swallowed. The fields set before the failing entry keep their new values and the
            // rest keep their old ones.
            try
            {
                // Propiedades[0] is not read here; slots 1 to 15 are read in a fixed order that
                // must match the order in which the array is filled. Flags are stored as integers
                // where 0 means false and any other number means true.
                objTxtTitulo.Text = Propiedades[1].ToString();
                objTxtVertical.Text = Propiedades[2].ToString();
                objTxtHorizontal.Text = Propiedades[3].ToString();
                objChkIncioIntervalo.Checked = Convert.ToInt32(Propiedades[4].ToString()) == 0 ? false : true;
                objChkMostrarLeyenda.Checked = Convert.ToInt32(Propiedades[5].ToString()) == 0 ? false : true;
                objFilaPorColumnas.Checked = Convert.ToInt32(Propiedades[6].ToString()) == 0 ? false : true;
                sPosicion = Propiedades[7].ToString();
                objTxtIntervalos.Text = Propiedades[8].ToString();
                objChkTexture.Checked = Convert.ToInt32(Propiedades[9].ToString()) == 0 ? false : true;
                objChkShadow.Checked = Convert.ToInt32(Propiedades[10].ToString()) == 0 ? false : true;
                objChk3D.Checked = Convert.ToInt32(Propiedades[11].ToString()) == 0 ? false : true;
                objChkGradient.Checked = Convert.ToInt32(Propiedades[12].ToString()) == 0 ? false : true;
                // The rotation values must fall within each track bar's range; otherwise
                // TrackBar.Value throws.
                objTackBarX.Value = Convert.ToInt32(Propiedades[13].ToString());
                objTackBarY.Value = Convert.ToInt32(Propiedades[14].ToString());
                objTackBarZ.Value = Convert.ToInt32(Propiedades[15].ToString());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Establece el comportamiento de la Leyenda
        /// </summary>
        private void Leyenda()
        {
            foreach (Control ctr in objZalvovexTabFormato.Controls)
            {
                if (ctr is Infragistics.Win.UltraWinTabControl.UltraTabPageControl)
                {
                    foreach (Control objeCh in ctr.Controls)
                    {
                        if (objeCh is WelriTor.ZalvovexWinChart)
                        {
                            ((WelriTor.ZalvovexWinChart)objeCh).Tooltips.HighlightFillColor = Color.DimGray;
                            ((WelriTor.ZalvovexWinChart)objeCh).Tooltips.HighlightOutlineColor = Color.DarkGray;
                        }
                    }
                }
            } 

            // The checkbox starts from the legend visibility of objZalvovexChartLeyenda alone, even
            // though the checkbox handler later applies the value to every chart.
            objChkMostrarLeyenda.Checked = objZalvovexChartLeyenda.Legend.Visible;
            objZalvovexComboBoxPosicion.Items.Clear();
            // The combo lists every LegendLocation name, keeping the enum name as the data value
            // and a Spanish caption as the display text. A name not matched by the switch reuses
            // the caption of the previous name, because sValor is not reset inside the loop.
            string[] sPosiciones = Enum.GetNames(typeof(LegendLocation));
            string sValor = string.Empty;
            foreach (string sPosicion in sPosiciones)
            {
                switch (sPosicion.Trim().ToUpper())
                {
                    case "RIGHT":
                        sValor = "Derecha";
                        break;
                    case "LEFT":
                        sValor = "Izquierda";
                        break;
                    case "TOP":
                        sValor = "Arriba";
                        break;
                    case "BOTTOM":
                        sValor = "Abajo";
                        break;
                    default:
                        break;
                }
                objZalvovexComboBoxPosicion.Items.Add(sPosicion, sValor);
            }
            // Index 1 is picked by position in the enum's name order, not by a named location.
            objZalvovexComboBoxPosicion.SelectedIndex = 1;
           
        }

        /// <summary>
        /// Obtiene todas las posiciones posibles de alineación del texto
        /// </summary>
        private void Titulo()
        {
            objComboBoxAlineacion.Items.Clear();
            // Only Near, Center and Far are expected; index 1 selects the second name in enum
            // order, which is Center for StringAlignment.
            string[] sPosiciones = Enum.GetNames(typeof(StringAlignment));
            string sValor = string.Empty;
            foreach (string sPosicion in sPosiciones)
            {
                switch (sPosicion.Trim().ToUpper())
                {
                    case "NEAR":
                        sValor = "Inicio";
                        break;
                    case "CENTER":
                        sValor = "Centro";
                        break;
                    case "FAR":
                        sValor = "Fin";
                        break;
                    default:
                        break;
                }
                objComboBoxAlineacion.Items.Add(sPosicion, sValor);
            }
            objComboBoxAlineacion.SelectedIndex = 1;
            // This assumes the size combo already has at least one item; SelectedIndex 0 throws on
            // an empty list.
            objComboBoxTamanio.SelectedIndex = 0;
        }

        /// <summary>
        /// Evento utilizado para determinar si es posible visualizar la leyenda
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            
            foreach (Control ctr in objZalvovexTabFormato.Controls)
            {
                if (ctr is Infragistics.Win.UltraWinTabControl.UltraTabPageControl)
                {
                    foreach (Control objeCh in ctr.Controls)
                    {
                        if (objeCh is WelriTor.ZalvovexWinChart)
                        {
                            ((WelriTor.ZalvovexWinChart)objeCh).Legend.Visible = objChkMostrarLeyenda.Checked;
                            ((WelriTor.ZalvovexWinChart)objeCh).Legend.BorderColor = Color.White;
                        }
                    }
                }
            }       
        }

        /// <summary>
        /// Evento utilizado para determinar si es posible visualizar el eje X
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control ctr in objZalvovexTabFormato.Controls)
            {
                if (ctr is Infragistics.Win.UltraWinTabControl.UltraTabPageControl)
                {
                    foreach (Control objeCh in ctr.Controls)
                    {
                        if (objeCh is WelriTor.ZalvovexWinChart)
                        {
                            ((WelriTor.ZalvovexWinChart)objeCh).Axis.X.Visible = checkBox3.Checked;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Evento utilizado para determinar si es posible visualizar el eje Y
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control ctr in objZalvovexTabFormato.Controls)
            {
                if (ctr is Infragistics.Win.UltraWinTabControl.UltraTabPageControl)
                {
                    foreach (Control objeCh in ctr.Controls)
                    {
                        if (objeCh is WelriTor.ZalvovexWinChart)
                        {
                            ((WelriTor.ZalvovexWinChart)objeCh).Axis.Y.Visible = checkBox2.Checked;
                        }
                    }
                }
            }       
        }

        /// <summary>
        /// Evento utilizado para determinar la fuente que se quiere utilizar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (Control ctr in objZalvovexTabFormato.Controls)
            {
                if (ctr is Infragistics.Win.UltraWinTabControl.UltraTabPageControl)
                {
                    foreach (Control objeCh in ctr.Controls)
                    {
                        if (objeCh is WelriTor.ZalvovexWinChart)
                        {
                            CambiarFuente((WelriTor.ZalvovexWinChart)objeCh);
                        }
                    }
                }
            }          
        }

        /// <summary>
        /// Evento utilizado para establecer el texto del titulo vertical
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TituloIzquierda();
        }

        /// <summary>
        /// Obtiene el valor seleccionado del combo donde se encuentran las alineaciones
        /// </summary>
        /// <param name="objZalvovexChart"> Control donde el cual se esta modificando</param>
        private void AlineacionTexto(WelriTor.ZalvovexWinChart objZalvovexChart)
        {
            // The data value stored for each item is the enum name, so Enum.Parse turns it back
            // into the StringAlignment. A null SelectedItem throws here.
            objZalvovexChart.TitleTop.HorizontalAlign = (StringAlignment)Enum.Parse(typeof(StringAlignment), objComboBoxAlineacion.SelectedItem.DataValue.ToString());
        }

        /// <summary>
        /// obtiene el tipo de fuente y el tamaño a utilizar
        /// </summary>
        /// <param name="objZalvovexChart">Control donde el cual se esta modificando</param>
        private void CambiarFuente(WelriTor.ZalvovexWinChart objZalvovexChart)
        {
            // The font family comes from the left title of objZalvovexChartFinal, and the size is
            // parsed from the selected combo text in the current culture, so "10,5" and "10.5"
            // read differently under different regional settings. A null selection throws here.
            Font fuente= new Font(objZalvovexChartFinal.TitleLeft.Font.FontFamily, float.Parse((string)objComboBoxTamanio.SelectedItem));
            objZalvovexChart.TitleTop.Font = fuente;
        }

        /// <summary>
        /// Muestra el texto del titulo vertical en el eje izquierdo
        /// </summary>
        private void TituloIzquierda()
        {
            // An empty vertical title hides the left title entirely instead of drawing a blank
            // strip.
            foreach (Control ctr in objZalvovexTabFormato.Controls)
            {
                if (ctr is Infragistics.Win.UltraWinTabControl.UltraTabPageControl)
                {
                    foreach (Control objeCh in ctr.Controls)
                    {
                        if (objeCh is WelriTor.ZalvovexWinChart)
                        {
                            ((WelriTor.ZalvovexWinChart)objeCh).TitleLeft.Text = objTxtVertical.Text;
                            ((WelriTor.ZalvovexWinChart)objeCh).TitleLeft.HorizontalAlign = StringAlignment.Center;
                            if (((WelriTor.ZalvovexWinChart)objeCh).TitleLeft.Text.Length != 0)
                            {
                                ((WelriTor.ZalvovexWinChart)objeCh).TitleLeft.Visible = true;
                            }
                            else
                            {
                                ((WelriTor.ZalvovexWinChart)objeCh).TitleLeft.Visible = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Metodo que agrega el titulo vertical
        /// </summary>
        private void TituloVertical()
        {
            // This repeats TituloIzquierda step for step; both read objTxtVertical, so calling
            // them together in ShowStep leaves the same result as calling one.
            foreach (Control ctr in objZalvovexTabFormato.Controls)
            {
                if (ctr is Infragistics.Win.UltraWinTabControl.UltraTabPageControl)
                {
                    foreach (Control objeCh in ctr.Controls)
                    {
                        if (objeCh is WelriTor.ZalvovexWinChart)
                        {
                            ((WelriTor.ZalvovexWinChart)objeCh).TitleLeft.Text = objTxtVertical.Text;
                            ((WelriTor.ZalvovexWinChart)objeCh).TitleLeft.HorizontalAlign = StringAlignment.Center;
                            if (((WelriTor.ZalvovexWinChart)objeCh).TitleLeft.Text.Length != 0)
                            {
                                ((WelriTor.ZalvovexWinChart)objeCh).TitleLeft.Visible = true;
                            }
                            else
                            {
                                ((WelriTor.ZalvovexWinChart)objeCh).TitleLeft.Visible = false;
                            }
                        }
                    }
                }
            }
        }

        // The handlers and helpers below are named by InitializeComponent and ShowStep but came in
        // no file; each applies its option to every preview chart, as the handlers above do.

        /// <summary>
        /// Applies an action to every chart that is a direct child of a tab page of objZalvovexTabFormato
        /// </summary>
        private void ParaCadaGrafico(Action<WelriTor.ZalvovexWinChart> accion)
        {
            foreach (Control ctr in objZalvovexTabFormato.Controls)
            {
                if (ctr is Infragistics.Win.UltraWinTabControl.UltraTabPageControl)
                {
                    foreach (Control objeCh in ctr.Controls)
                    {
                        if (objeCh is WelriTor.ZalvovexWinChart)
                        {
                            accion((WelriTor.ZalvovexWinChart)objeCh);
                        }
                    }
                }
            }
        }

        private void frmPaso4_Load(object sender, EventArgs e)
        {
            MostrarPropiedades();
        }

        /// <summary>
        /// The step is not left while the last chart could not take the data (sError)
        /// </summary>
        private void frmPaso4_ValidateStep(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !sError.Equals(string.Empty);
        }

        /// <summary>
        /// Titulo superior del gráfico
        /// </summary>
        private void TituloArriba()
        {
            ParaCadaGrafico(delegate (WelriTor.ZalvovexWinChart objZalvovexChart)
            {
                objZalvovexChart.TitleTop.Text = objTxtTitulo.Text;
                objZalvovexChart.TitleTop.Visible = objTxtTitulo.Text.Length != 0;
                if (objComboBoxAlineacion.SelectedItem != null)
                {
                    AlineacionTexto(objZalvovexChart);
                }
            });
        }

        /// <summary>
        /// Titulo horizontal, bajo el eje X
        /// </summary>
        private void TituloAbajo()
        {
            ParaCadaGrafico(delegate (WelriTor.ZalvovexWinChart objZalvovexChart)
            {
                objZalvovexChart.TitleBottom.Text = objTxtHorizontal.Text;
                objZalvovexChart.TitleBottom.HorizontalAlign = StringAlignment.Center;
                objZalvovexChart.TitleBottom.Visible = objTxtHorizontal.Text.Length != 0;
            });
        }

        /// <summary>
        /// Intervalo de las marcas del eje de valores (el X en los gráficos de barras); vacío es automático
        /// </summary>
        private void Intervarlos()
        {
            double dIntervalo = 0;
            if (objTxtIntervalos.Text.Trim().Length != 0)
            {
                dIntervalo = Convert.ToDouble(objTxtIntervalos.Text);
            }
            ParaCadaGrafico(delegate (WelriTor.ZalvovexWinChart objZalvovexChart)
            {
                if (objZalvovexChart.ChartType != ChartType.BarChart && objZalvovexChart.ChartType != ChartType.Bar3DChart)
                {
                    objZalvovexChart.Axis.Y.TickmarkInterval = dIntervalo;
                }
                else
                {
                    objZalvovexChart.Axis.X.TickmarkInterval = dIntervalo;
                }
            });
        }

        /// <summary>
        /// "Serie en Columnas": las filas pasan a ser las series, como lo lee UsrGrafico (ColumnasPorFila)
        /// </summary>
        private void Serie()
        {
            ParaCadaGrafico(delegate (WelriTor.ZalvovexWinChart objZalvovexChart)
            {
                objZalvovexChart.Data.SwapRowsAndColumns = objFilaPorColumnas.Checked;
                objZalvovexChart.ColorModel.Skin.ApplyRowWise = objFilaPorColumnas.Checked;
            });
        }

        private void InicarCero()
        {
            ParaCadaGrafico(delegate (WelriTor.ZalvovexWinChart objZalvovexChart)
            {
                objZalvovexChart.Data.ZeroAligned = objChkIncioIntervalo.Checked;
            });
        }

        /// <summary>
        /// Selecciona la posición guardada (nombre de LegendLocation); nula deja la del combo
        /// </summary>
        private void PosicionLeyenda(string sPosicionLeyenda)
        {
            if (sPosicionLeyenda == null || sPosicionLeyenda.Trim().Length == 0)
            {
                return;
            }
            foreach (Infragistics.Win.ValueListItem objItem in objZalvovexComboBoxPosicion.Items)
            {
                if (objItem.DataValue.ToString().Equals(sPosicionLeyenda.Trim()))
                {
                    objZalvovexComboBoxPosicion.SelectedItem = objItem;
                }
            }
        }

        private void comboBox3_ValueChanged(object sender, EventArgs e)
        {
            if (objZalvovexComboBoxPosicion.SelectedItem == null)
            {
                return;
            }
            LegendLocation objPosicion = (LegendLocation)Enum.Parse(typeof(LegendLocation), objZalvovexComboBoxPosicion.SelectedItem.DataValue.ToString());
            ParaCadaGrafico(delegate (WelriTor.ZalvovexWinChart objZalvovexChart)
            {
                objZalvovexChart.Legend.Location = objPosicion;
            });
        }

        private void comboBox1_ValueChanged(object sender, EventArgs e)
        {
            if (objComboBoxAlineacion.SelectedItem != null)
            {
                ParaCadaGrafico(AlineacionTexto);
            }
        }

        private void objTxtTitulo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TituloArriba();
        }

        private void objTxtVertical_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TituloVertical();
        }

        private void textBox4_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TituloAbajo();
        }

        /// <summary>
        /// El intervalo solo admite cifras y el separador decimal
        /// </summary>
        private void objTxtIntervalos_KeyPress(object sender, KeyPressEventArgs e)
        {
            string sSeparador = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && !sSeparador.Equals(e.KeyChar.ToString());
        }

        private void objTxtIntervalos_Validated(object sender, EventArgs e)
        {
            Intervarlos();
        }

        private void objChkIncioIntervalo_CheckedChanged(object sender, EventArgs e)
        {
            InicarCero();
        }

        private void objFilaPorColumnas_CheckedChanged(object sender, EventArgs e)
        {
            Serie();
        }

        /// <summary>
        /// Efectos: el orden de la lista es textura, sombra, 3D y pendiente (ver el constructor)
        /// </summary>
        private void HabilitarEfecto(int iEfecto, bool bHabilitado)
        {
            ParaCadaGrafico(delegate (WelriTor.ZalvovexWinChart objZalvovexChart)
            {
                objZalvovexChart.Effects.Effects[iEfecto].Enabled = bHabilitado;
            });
        }

        private void chkTexture_CheckedChanged(object sender, EventArgs e)
        {
            HabilitarEfecto(0, objChkTexture.Checked);
        }

        private void chkShadow_CheckedChanged(object sender, EventArgs e)
        {
            HabilitarEfecto(1, objChkShadow.Checked);
        }

        private void chk3D_CheckedChanged(object sender, EventArgs e)
        {
            HabilitarEfecto(2, objChk3D.Checked);
        }

        private void chkGradient_CheckedChanged(object sender, EventArgs e)
        {
            HabilitarEfecto(3, objChkGradient.Checked);
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            ParaCadaGrafico(delegate (WelriTor.ZalvovexWinChart objZalvovexChart) { objZalvovexChart.Axis.Y.MinorGridLines.Visible = checkBox4.Checked; });
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            ParaCadaGrafico(delegate (WelriTor.ZalvovexWinChart objZalvovexChart) { objZalvovexChart.Axis.Y.MajorGridLines.Visible = checkBox5.Checked; });
        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            ParaCadaGrafico(delegate (WelriTor.ZalvovexWinChart objZalvovexChart) { objZalvovexChart.Axis.X.MinorGridLines.Visible = checkBox6.Checked; });
        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            ParaCadaGrafico(delegate (WelriTor.ZalvovexWinChart objZalvovexChart) { objZalvovexChart.Axis.X.MajorGridLines.Visible = checkBox7.Checked; });
        }

        /// <summary>
        /// Rotación 3D: cada barra gira su eje en todos los gráficos y muestra los grados
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            ParaCadaGrafico(delegate (WelriTor.ZalvovexWinChart objZalvovexChart) { objZalvovexChart.Transform3D.XRotation = objTackBarX.Value; });
            lblX.Text = string.Format("X Axis Grados: {0}", objTackBarX.Value);
        }

        private void trackBar2_Scroll(object sender, EventArgs e)
        {
            ParaCadaGrafico(delegate (WelriTor.ZalvovexWinChart objZalvovexChart) { objZalvovexChart.Transform3D.YRotation = objTackBarY.Value; });
            lblY.Text = string.Format("Y Axis Grados: {0}", objTackBarY.Value);
        }

        private void trackBar3_Scroll(object sender, EventArgs e)
        {
            ParaCadaGrafico(delegate (WelriTor.ZalvovexWinChart objZalvovexChart) { objZalvovexChart.Transform3D.ZRotation = objTackBarZ.Value; });
            lblZ.Text = string.Format("Z Axis Grados: {0}", objTackBarZ.Value);
        }
    }
}
