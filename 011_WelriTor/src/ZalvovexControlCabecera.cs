/*
 * A navigation header for a record list: four buttons step to the first, previous, next or last
 * record, a numeric editor shows or accepts the current position, and a label shows the total as
 * "de N". The control does no navigation itself; each button click and the end of editing the
 * number is passed on through a public event, and the host then moves its data and writes back
 * Index and Count. Index and Count keep their own fields and redraw the editor and label through
 * UpdateIndexes. Value reads and writes the editor directly, so it can differ from Index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using System.Drawing.Imaging;

using WelriTor;
using IxraRex;

namespace WelriTor
{
    /// <summary>
    /// Buttons sit left to right as first, prev, editor, "de N" label, next, last, in a 197 by 23
    /// area.
    /// </summary>
    public class ZalvovexControlCabecera : UserControl
    {
        #region Deleagates para eventos
        /// <summary>
        /// The host gets the inner button as sender, not this control, so handlers should not cast
        /// sender to the header.
        /// </summary>
        [Browsable(true)]
        [Category("Zalvovex")]
        [Description("Evento lanzado al hacer click sobre el boton de elemento siguiente")]
        public event System.EventHandler ClickNext;

        [Browsable(true)]
        [Category("Zalvovex")]
        [Description("Evento lanzado al hacer click sobre el boton de elemento previo")]
        public event System.EventHandler ClickPrev;

        [Browsable(true)]
        [Category("Zalvovex")]
        [Description("Evento lanzado al hacer click sobre el boton de primer elemento")]
        public event System.EventHandler ClickFirst;

        [Browsable(true)]
        [Category("Zalvovex")]
        [Description("Evento lanzado al hacer click sobre el boton de último elemento")]
        public event System.EventHandler ClickLast;

        /// <summary>
        /// Raised after the user leaves the numeric editor; the host reads Value to learn the typed
        /// position.
        /// </summary>
        [Browsable(true)]
        [Category("Zalvovex")]
        [Description("Evento lanzado al finalizar la edicion de un indice")]
        public event System.EventHandler AfterExitEditMode;
        #endregion

        //variables privadas
        private int iIndex;
        /// <summary>
        /// Total shown in the label; nothing here checks iIndex against this total.
        /// </summary>
        private int iTope;

        //controles del diseñador
        private System.ComponentModel.IContainer components = null;
        private ZalvovexButton objZalvovexButton_last;
        private ZalvovexButton objZalvovexButton_next;
        private ZalvovexNumericEditor objZalvovexNumeric_nroreg;
        private ZalvovexButton objZalvovexButton_prev;
        private ZalvovexButton objZalvovexButton_first;
        private ZalvovexLabel objZalvovexLabel_tope;

        /// <summary>
        /// Constructor del control
        /// </summary>
        public ZalvovexControlCabecera()
        {
            // Button images are not set here but in the Load handler, so before the control loads
            // the buttons have no images.
            InitializeComponent();
        }

        /// <summary>
        /// Metodo que inicializa los botones con las imagenes correctas.
        /// </summary>
        private void iniciarApariencia()
        {
            // First and last use the "Top" arrow images, prev and next use the plain arrows.
            objZalvovexButton_first.Appearance.Image = Imagenes.GetImagenIzquierdaTop();
            objZalvovexButton_last.Appearance.Image = Imagenes.GetImagenDerechaTop();
            objZalvovexButton_next.Appearance.Image = Imagenes.GetImagenDerecha();
            objZalvovexButton_prev.Appearance.Image = Imagenes.GetImagenIzquierda();
                        
            //numerico
            objZalvovexNumeric_nroreg.AutoSize = false;
            // Sets the same OfficeXP style that InitializeComponent already gave the editor.
            objZalvovexNumeric_nroreg.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;


            // When EditIndex is false the editor is disabled; these colours keep the number black
            // on light grey so it stays readable.
            objZalvovexNumeric_nroreg.Appearance.ForeColorDisabled = Color.Black;
            objZalvovexNumeric_nroreg.Appearance.BackColorDisabled = Color.FromArgb(240, 240, 240);
            // Lets the user clear the editor; the Value getter turns the empty value into 0.
            objZalvovexNumeric_nroreg.Nullable = true;
        }
        #region Eventos

        /// <summary>
        /// Evento lanzado cuando se carga el control.
        /// </summary>
        /// <param name="sender">Control q lanza el evento</param>
        /// <param name="e">Argumento del evento</param>
        private void ControlCabecera_Load(object sender, EventArgs e)
        {
            iniciarApariencia();
        }

        /// <summary>
        /// Evento lanzado cuando se hace click sobre el boton de primer elemento.
        /// </summary>
        /// <param name="sender">Control q lanza el evento</param>
        /// <param name="e">Argumento del evento</param>
        private void objZalvovexButton_first_Click(object sender, EventArgs e)
        {
            // With no subscriber the click is ignored; the same check guards every relayed event
            // below.
            if (ClickFirst != null)
            {
                ClickFirst(sender, e);
            }
        }

        /// <summary>
        /// Evento lanzado cuando se hace click sobre el boton de elemento previo
        /// </summary>
        /// <param name="sender">Control q lanza el evento</param>
        /// <param name="e">Argumento del evento</param>
        private void objZalvovexButton_prev_Click(object sender, EventArgs e)
        {
            if (ClickPrev != null)
            {
                ClickPrev(sender, e);
            }
        }

        /// <summary>
        /// Evento lanzado cuando se hace click sobre el boton de siguiente elemento.
        /// </summary>
        /// <param name="sender">Control q lanza el evento</param>
        /// <param name="e">Argumento del evento</param>
        private void objZalvovexButton_next_Click(object sender, EventArgs e)
        {
            if (ClickNext != null)
            {
                ClickNext(sender, e);
            }
        }

        /// <summary>
        /// Evento lanzado cuando se hace click sobre el botón de ultimo elemento.
        /// </summary>
        /// <param name="sender">Control q lanza el evento</param>
        /// <param name="e">Argumento del evento</param>
        private void objZalvovexButton_last_Click(object sender, EventArgs e)
        {
            if (ClickLast != null)
            {
                ClickLast(sender, e);
            }
        }

        /// <summary>
        /// Evento lanzado cuando se finaliza la edicion del indice mostrado.
        /// </summary>
        /// <param name="sender">Control q lanza el evento</param>
        /// <param name="e">Argumento del evento</param>
        private void objZalvovexNumeric_nroreg_AfterExitEditMode(object sender, EventArgs e)
        {
            if (AfterExitEditMode != null)
            {
                AfterExitEditMode(sender, e);
            }
        }
        #endregion

        #region Metodos Publicos
        /// <summary>
        /// Metodo que actualiza los indices.
        /// </summary>
        public void UpdateIndexes()
        {
            // Overwrites whatever the user typed in the editor. For example Index 3 and Count 10
            // show 3 in the editor and "de 10" in the label.
            objZalvovexNumeric_nroreg.Value = iIndex;
            objZalvovexLabel_tope.Text = "de " + iTope.ToString();
        }
        #endregion

        #region Propiedades

         /// <summary>
        /// Propiedad que indica el indice actual del control.
        /// </summary>
        [Browsable(true)]
        [Category("Zalvovex")]
        [Description("Establece/Retorna el indice de la clave actual.")]
        public int Index
        {
            set
            {
                // Stored without checking against Count; the redraw below pushes the number into
                // the editor at once.
                iIndex = value;
                //actualizamos los indices.
                UpdateIndexes();
            }
            get
            {
                return iIndex;
            }
        }

        /// <summary>
        /// Propiedad que indica el total de elementos cargados.
        /// </summary>
        [Browsable(true)]
        [Category("Zalvovex")]
        [Description("Establece/Retorna el total de claves cargadas.")]
        public int Count
        {
            set
            {
                // Setting Count also rewrites the editor from iIndex, so it discards any unsaved
                // typed number too.
                iTope = value;

                //actualizamos los indices.
                UpdateIndexes();
            }
            get
            {
                return iTope;
            }
        }

        /// <summary>
        /// Propiedad que habilita o deshabilita la posibilidad de editar el indice introducido en el control.
        /// </summary>
        [Browsable(true)]
        [Category("Zalvovex")]
        [DefaultValue(true)]
        [Description("Habilita o deshabilita la introducción manual de un indice en el control.")]
        public bool EditIndex
        {
            set
            {
                // Three flags move together: disabled, read-only, and the Zalvovex read-only flag.
                // The getter reports only Enabled.
                objZalvovexNumeric_nroreg.Enabled = value;
                objZalvovexNumeric_nroreg.ReadOnly = !value;
                objZalvovexNumeric_nroreg.SoloLectura = !value;
            }
            get
            {
                return objZalvovexNumeric_nroreg.Enabled;
            }
        }

        /// <summary>
        /// Propiedad que actualiza los botones del control que cancelan el movimiento hacia delante de los indices.
        /// </summary>
        [Browsable(true)]
        [Category("Zalvovex")]
        [DefaultValue(true)]
        [Description("Habilita o deshabilita los botones de avance.")]
        public bool EnableForward
        {
            set
            {
                // Next and last are always switched together; the host typically clears this on
                // the last record. The getter reads only the next button.
                objZalvovexButton_next.Enabled = value;
                objZalvovexButton_last.Enabled = value;
            }
            get
            {
                return objZalvovexButton_next.Enabled;
            }
        }

        /// <summary>
        /// Propiedad que actualiza los botones del control que cancelan el movimiento hacia atras de los indices.
        /// </summary>
        [Browsable(true)]
        [Category("Zalvovex")]
        [DefaultValue(true)]
        [Description("Habilita o deshabilita los botones de retroceso.")]
        public bool EnableBackward
        {
            set
            {
                // First and prev are always switched together; the getter reads only the first
                // button.
                objZalvovexButton_first.Enabled = value;
                objZalvovexButton_prev.Enabled = value;
            }
            get
            {
                return objZalvovexButton_first.Enabled;
            }
        }

        /// <summary>
        /// Propiedad que nos dice el valor entero del control numerico.
        /// </summary>
        [Browsable(true)]
        [Category("Zalvovex")]
        [DefaultValue(0)]
        [Description("Establece/Retorna el valor interno almacenado por el control numérico.")]
        public int Value
        {
            set
            {
                // Writes only the editor and leaves iIndex alone, so Index keeps its old value
                // until it is set again.
                objZalvovexNumeric_nroreg.Value = value; 
            }
            get
            {
                // An empty editor, whether null or DBNull, reads as 0, so 0 also stands for
                // "nothing entered".
                return (objZalvovexNumeric_nroreg.Value != DBNull.Value && objZalvovexNumeric_nroreg.Value!=null) ? (int)objZalvovexNumeric_nroreg.Value : 0;
            }
        }  
        #endregion

        #region Código generado por el Diseñador de componentes

        /// <summary>
        /// Libera los recursos utilizados por el control.
        /// </summary>
        /// <param name="disposing">true si se deben liberar los recursos administrados</param>
        protected override void Dispose(bool disposing)
        {
            // The child controls are released through the base Dispose, since they are in
            // Controls; components only covers non-visual parts added to that container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, so the base control frees its handle and children even when disposing
            // is false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicializa los controles contenidos en el control.
        /// </summary>
        private void InitializeComponent()
        {
            this.objZalvovexButton_last = new ZalvovexButton();
            this.objZalvovexButton_next = new ZalvovexButton();
            this.objZalvovexNumeric_nroreg = new ZalvovexNumericEditor();
            this.objZalvovexButton_prev = new ZalvovexButton();
            this.objZalvovexButton_first = new ZalvovexButton();
            this.objZalvovexLabel_tope = new ZalvovexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumeric_nroreg)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButton_last
            // 
            this.objZalvovexButton_last.Clave = false;
            this.objZalvovexButton_last.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_last.Location = new System.Drawing.Point(171, 0);
            this.objZalvovexButton_last.ModificableDiseño = true;
            this.objZalvovexButton_last.ModificableHabilitado = true;
            this.objZalvovexButton_last.ModificableVisible = true;
            this.objZalvovexButton_last.Name = "objZalvovexButton_last";
            this.objZalvovexButton_last.ZalvovexVisible = true;
            this.objZalvovexButton_last.Size = new System.Drawing.Size(25, 23);
            this.objZalvovexButton_last.SoloLectura = false;
            this.objZalvovexButton_last.TabIndex = 37;
            this.objZalvovexButton_last.Click += new System.EventHandler(this.objZalvovexButton_last_Click);
            // 
            // objZalvovexButton_next
            // 
            this.objZalvovexButton_next.Clave = false;
            this.objZalvovexButton_next.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_next.Location = new System.Drawing.Point(143, 0);
            this.objZalvovexButton_next.ModificableDiseño = true;
            this.objZalvovexButton_next.ModificableHabilitado = true;
            this.objZalvovexButton_next.ModificableVisible = true;
            this.objZalvovexButton_next.Name = "objZalvovexButton_next";
            this.objZalvovexButton_next.ZalvovexVisible = true;
            this.objZalvovexButton_next.Size = new System.Drawing.Size(25, 23);
            this.objZalvovexButton_next.SoloLectura = false;
            this.objZalvovexButton_next.TabIndex = 36;
            this.objZalvovexButton_next.Click += new System.EventHandler(this.objZalvovexButton_next_Click);
            // 
            // objZalvovexNumeric_nroreg
            // 
            this.objZalvovexNumeric_nroreg.Clave = false;
            this.objZalvovexNumeric_nroreg.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumeric_nroreg.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumeric_nroreg.Location = new System.Drawing.Point(59, 1);
            this.objZalvovexNumeric_nroreg.MaskInput = "nnnnn";
            this.objZalvovexNumeric_nroreg.MaxValue = 9999999;
            this.objZalvovexNumeric_nroreg.MinValue = 0;
            this.objZalvovexNumeric_nroreg.ModificableDiseño = true;
            this.objZalvovexNumeric_nroreg.ModificableHabilitado = true;
            this.objZalvovexNumeric_nroreg.ModificableVisible = false;
            this.objZalvovexNumeric_nroreg.Name = "objZalvovexNumeric_nroreg";
            this.objZalvovexNumeric_nroreg.NullText = "0";
            this.objZalvovexNumeric_nroreg.PromptChar = ' ';
            this.objZalvovexNumeric_nroreg.ZalvovexVisible = true;
            this.objZalvovexNumeric_nroreg.Size = new System.Drawing.Size(35, 21);
            this.objZalvovexNumeric_nroreg.SoloLectura = false;
            this.objZalvovexNumeric_nroreg.TabIndex = 35;
            this.objZalvovexNumeric_nroreg.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexNumeric_nroreg.AfterExitEditMode += new System.EventHandler(this.objZalvovexNumeric_nroreg_AfterExitEditMode);
            // 
            // objZalvovexButton_prev
            // 
            this.objZalvovexButton_prev.Clave = false;
            this.objZalvovexButton_prev.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_prev.Location = new System.Drawing.Point(29, 0);
            this.objZalvovexButton_prev.ModificableDiseño = true;
            this.objZalvovexButton_prev.ModificableHabilitado = true;
            this.objZalvovexButton_prev.ModificableVisible = true;
            this.objZalvovexButton_prev.Name = "objZalvovexButton_prev";
            this.objZalvovexButton_prev.ZalvovexVisible = true;
            this.objZalvovexButton_prev.Size = new System.Drawing.Size(25, 23);
            this.objZalvovexButton_prev.SoloLectura = false;
            this.objZalvovexButton_prev.TabIndex = 34;
            this.objZalvovexButton_prev.Click += new System.EventHandler(this.objZalvovexButton_prev_Click);
            // 
            // objZalvovexButton_first
            // 
            this.objZalvovexButton_first.Clave = false;
            this.objZalvovexButton_first.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_first.Location = new System.Drawing.Point(1, 0);
            this.objZalvovexButton_first.ModificableDiseño = true;
            this.objZalvovexButton_first.ModificableHabilitado = true;
            this.objZalvovexButton_first.ModificableVisible = true;
            this.objZalvovexButton_first.Name = "objZalvovexButton_first";
            this.objZalvovexButton_first.ZalvovexVisible = true;
            this.objZalvovexButton_first.Size = new System.Drawing.Size(25, 23);
            this.objZalvovexButton_first.SoloLectura = false;
            this.objZalvovexButton_first.TabIndex = 33;
            this.objZalvovexButton_first.Click += new System.EventHandler(this.objZalvovexButton_first_Click);
            // 
            // objZalvovexLabel_tope
            // 
            this.objZalvovexLabel_tope.Clave = false;
            this.objZalvovexLabel_tope.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_tope.Location = new System.Drawing.Point(93, 5);
            this.objZalvovexLabel_tope.ModificableDiseño = true;
            this.objZalvovexLabel_tope.ModificableHabilitado = true;
            this.objZalvovexLabel_tope.ModificableVisible = true;
            this.objZalvovexLabel_tope.Name = "objZalvovexLabel_tope";
            this.objZalvovexLabel_tope.ZalvovexVisible = true;
            this.objZalvovexLabel_tope.Size = new System.Drawing.Size(54, 17);
            this.objZalvovexLabel_tope.SoloLectura = false;
            this.objZalvovexLabel_tope.TabIndex = 38;
            // 
            // ZalvovexControlCabecera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.objZalvovexButton_last);
            this.Controls.Add(this.objZalvovexButton_next);
            this.Controls.Add(this.objZalvovexNumeric_nroreg);
            this.Controls.Add(this.objZalvovexButton_prev);
            this.Controls.Add(this.objZalvovexButton_first);
            this.Controls.Add(this.objZalvovexLabel_tope);
            this.Name = "ZalvovexControlCabecera";
            this.Size = new System.Drawing.Size(197, 23);
            this.Load += new System.EventHandler(this.ControlCabecera_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumeric_nroreg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
