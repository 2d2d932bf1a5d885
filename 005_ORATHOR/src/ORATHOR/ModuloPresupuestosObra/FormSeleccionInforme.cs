/*
 * A modal dialog that lets the user choose between a global and a detailed analysis, and between
 * the Periodo and Origen options, before another analysis window opens. The caller passes
 * parameters through Mensaje. Mensaje has to run before the form loads, because the Load handler
 * reads entries 3, 4 and 9 of the copied list to decide whether the detailed button is enabled.
 * Either button first checks that an option is selected. It then appends that option index to the
 * list, releases any earlier window, and opens the chosen form as a child of the main menu window.
 * Finally it sets DialogResult to OK and closes. The opcion field records "G" or "D" so callers
 * can read the choice back through getOpcion.
 */
#pragma warning disable 1591

namespace ORATHOR.ModuloPresupuestosObra
{
    using Zalvovex.WinForms.Util;
    using WelriTor;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Formulario de selección del tipo de análisis.
    /// </summary>
    public class FormSeleccionInforme : System.Windows.Forms.Form, IScreenId
    {
        /// <summary>
        /// Parámetros que llegan a la pestaña correspondiente para poder realizar la consulta.
        /// </summary>
        private ArrayList objArrayListParametrosFinal;

        /// <summary>
        /// ButtonAnalisisGlobal.
        /// </summary>
        private ZalvovexButton objZalvovexButtonAnalisisGlobal;

        /// <summary>
        /// ButtonAnalisisDetallado.
        /// </summary>
        private ZalvovexButton objZalvovexButtonAnalisisDetallado;

        /// <summary>
        /// labelEstadoProceso.
        /// </summary>
        private ZalvovexLabel objZalvovexLabelEstadoProceso;

        /// <summary>
        /// ZalvovexOptionSet.
        /// </summary>
        private ZalvovexOptionSet objZalvovexOptionSet;
        
        /// <summary>
        /// ObjectErrorProviderOptionSet.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderOptionSet;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Para almacenar la opción de informe.
        /// </summary>
        private string opcion = "D";

        /// <summary>
        /// Initializes a new instance of the FormSeleccionInforme class.
        /// </summary>
        public FormSeleccionInforme()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            //
            // Traducir pantalla
            //
            Regionalizar.recorrerControles(this, "1200162", VelvoRia.LogicaNegocio.DatosUser.Idioma);

            //
            // Se establece el ID de Pantalla para las diferentes informaciones.
            //
            this.setScreenId();

            //
            // Ponemos el dialogo como cancelado
            //
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if will free the resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the ErrorProvider was built with that
            // container, so it is released together with it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Codigo generado por Windows Forms
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSeleccionInforme));
            this.objZalvovexButtonAnalisisGlobal = new ZalvovexButton();
            this.objZalvovexButtonAnalisisDetallado = new ZalvovexButton();
            this.objZalvovexLabelEstadoProceso = new ZalvovexLabel();
            this.objZalvovexOptionSet = new ZalvovexOptionSet();
            this.objErrorProviderOptionSet = new ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderOptionSet)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonAnalisisGlobal
            // 
            this.objZalvovexButtonAnalisisGlobal.Clave = false;
            this.objZalvovexButtonAnalisisGlobal.ColorDeFondo = global::System.Drawing.Color.Empty;
            this.objZalvovexButtonAnalisisGlobal.Location = new global::System.Drawing.Point(104, 16);
            this.objZalvovexButtonAnalisisGlobal.ModificableDiseño = true;
            this.objZalvovexButtonAnalisisGlobal.ModificableHabilitado = true;
            this.objZalvovexButtonAnalisisGlobal.ModificableVisible = true;
            this.objZalvovexButtonAnalisisGlobal.Name = "objZalvovexButtonAnalisisGlobal";
            this.objZalvovexButtonAnalisisGlobal.ZalvovexVisible = true;
            this.objZalvovexButtonAnalisisGlobal.Size = new global::System.Drawing.Size(152, 23);
            this.objZalvovexButtonAnalisisGlobal.SoloLectura = false;
            this.objZalvovexButtonAnalisisGlobal.TabIndex = 13;
            this.objZalvovexButtonAnalisisGlobal.Text = "ANALISIS GLOBAL";
            this.objZalvovexButtonAnalisisGlobal.Click += new global::System.EventHandler(this.objZalvovexButtonPantalla1_Click);
            // 
            // objZalvovexButtonAnalisisDetallado
            // 
            this.objZalvovexButtonAnalisisDetallado.Clave = false;
            this.objZalvovexButtonAnalisisDetallado.ColorDeFondo = global::System.Drawing.Color.Empty;
            this.objZalvovexButtonAnalisisDetallado.Location = new global::System.Drawing.Point(288, 16);
            this.objZalvovexButtonAnalisisDetallado.ModificableDiseño = true;
            this.objZalvovexButtonAnalisisDetallado.ModificableHabilitado = true;
            this.objZalvovexButtonAnalisisDetallado.ModificableVisible = true;
            this.objZalvovexButtonAnalisisDetallado.Name = "objZalvovexButtonAnalisisDetallado";
            this.objZalvovexButtonAnalisisDetallado.ZalvovexVisible = true;
            this.objZalvovexButtonAnalisisDetallado.Size = new global::System.Drawing.Size(152, 23);
            this.objZalvovexButtonAnalisisDetallado.SoloLectura = false;
            this.objZalvovexButtonAnalisisDetallado.TabIndex = 14;
            this.objZalvovexButtonAnalisisDetallado.Text = "ANALISIS DETALLADO";
            this.objZalvovexButtonAnalisisDetallado.Click += new global::System.EventHandler(this.objZalvovexButtonAnalisisDetallado_Click);
            // 
            // objZalvovexLabelEstadoProceso
            // 
            this.objZalvovexLabelEstadoProceso.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            appearance1.TextHAlignAsString = "Left";
            this.objZalvovexLabelEstadoProceso.Appearance = appearance1;
            this.objZalvovexLabelEstadoProceso.Clave = false;
            this.objZalvovexLabelEstadoProceso.ColorDeFondo = global::System.Drawing.Color.Empty;
            appearance19.TextHAlignAsString = "Left";
            this.objZalvovexLabelEstadoProceso.HotTrackAppearance = appearance19;
            this.objZalvovexLabelEstadoProceso.Location = new global::System.Drawing.Point(16, 96);
            this.objZalvovexLabelEstadoProceso.ModificableDiseño = true;
            this.objZalvovexLabelEstadoProceso.ModificableHabilitado = true;
            this.objZalvovexLabelEstadoProceso.ModificableVisible = true;
            this.objZalvovexLabelEstadoProceso.Name = "objZalvovexLabelEstadoProceso";
            this.objZalvovexLabelEstadoProceso.ZalvovexVisible = true;
            this.objZalvovexLabelEstadoProceso.Size = new global::System.Drawing.Size(136, 23);
            this.objZalvovexLabelEstadoProceso.SoloLectura = false;
            this.objZalvovexLabelEstadoProceso.TabIndex = 53;
            this.objZalvovexLabelEstadoProceso.Text = "Cargando Información .....";
            this.objZalvovexLabelEstadoProceso.Visible = false;
            // 
            // objZalvovexOptionSet
            // 
            this.objZalvovexOptionSet.AllowDrop = true;
            this.objZalvovexOptionSet.BorderStyle = ((global::Infragistics.Win.UIElementBorderStyle)((global::Infragistics.Win.UIElementBorderStyle)(Infragistics.Win.UIElementBorderStyle.None)));
            this.objZalvovexOptionSet.CheckedIndex = 0;
            this.objZalvovexOptionSet.Clave = false;
            this.objZalvovexOptionSet.ColorDeFondo = global::System.Drawing.Color.Empty;
            appearance10.TextHAlignAsString = "Center";
            this.objZalvovexOptionSet.ItemAppearance = appearance10;
            this.objZalvovexOptionSet.ItemOrigin = new global::System.Drawing.Point(4, 0);
            valueListItem1.DataValue = "Periodo";
            valueListItem1.DisplayText = "Periodo";
            valueListItem2.DataValue = "Origen";
            valueListItem2.DisplayText = "Origen";
            this.objZalvovexOptionSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.objZalvovexOptionSet.ItemSpacingHorizontal = 2;
            this.objZalvovexOptionSet.ItemSpacingVertical = 10;
            this.objZalvovexOptionSet.Location = new global::System.Drawing.Point(8, 16);
            this.objZalvovexOptionSet.ModificableDiseño = true;
            this.objZalvovexOptionSet.ModificableHabilitado = true;
            this.objZalvovexOptionSet.ModificableVisible = true;
            this.objZalvovexOptionSet.Name = "objZalvovexOptionSet";
            this.objZalvovexOptionSet.ZalvovexVisible = true;
            this.objZalvovexOptionSet.Size = new global::System.Drawing.Size(72, 56);
            this.objZalvovexOptionSet.SoloLectura = false;
            this.objZalvovexOptionSet.TabIndex = 54;
            this.objZalvovexOptionSet.Text = "Periodo";
            this.objZalvovexOptionSet.ValueChanged += new global::System.EventHandler(this.objZalvovexOptionSet_ValueChanged);
            // 
            // objErrorProviderOptionSet
            // 
            this.objErrorProviderOptionSet.ContainerControl = this;
            // 
            // FormSeleccionInforme
            // 
            this.AutoScaleBaseSize = new global::System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.AutoScrollMargin = new global::System.Drawing.Size(30, 30);
            this.AutoScrollMinSize = new global::System.Drawing.Size(20, 20);
            this.BackColor = global::System.Drawing.Color.FromArgb(((global::System.Byte)(216)), ((global::System.Byte)(228)), ((global::System.Byte)(248)));
            this.ClientSize = new global::System.Drawing.Size(480, 118);
            this.Controls.Add(this.objZalvovexOptionSet);
            this.Controls.Add(this.objZalvovexLabelEstadoProceso);
            this.Controls.Add(this.objZalvovexButtonAnalisisDetallado);
            this.Controls.Add(this.objZalvovexButtonAnalisisGlobal);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSeleccionInforme";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Analisis";
            this.Load += new global::System.EventHandler(this.FormSeleccionInforme_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderOptionSet)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region Eventos

        /// <summary>
        /// FormSeleccionInforme load event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameter.</param>
        private void FormSeleccionInforme_Load(object sender, EventArgs e)
        {
            // Se traduce el formulario
            this.TraducirTexto();

            // The error icon is attached to the global button because ComprobarOptionSet reports a
            // missing choice on that button; MiddleLeft with 3 pixels of padding places it between
            // the option set, which ends at x 80, and the button, which starts at x 104.
            this.objErrorProviderOptionSet.SetIconAlignment(this.objZalvovexButtonAnalisisGlobal, ErrorIconAlignment.MiddleLeft);
            this.objErrorProviderOptionSet.SetIconPadding(this.objZalvovexButtonAnalisisGlobal, 3);

            // Botón de análisis detallado solo habilitado en el caso de que haya algo en el arrayListParametros.
            if (Convert.ToString(this.objArrayListParametrosFinal[3]).Equals("Sin Capitulo") || Convert.ToString(this.objArrayListParametrosFinal[4]).Equals("Sin Descompuesto") || Convert.ToString(this.objArrayListParametrosFinal[9]).Equals("Subcontratas"))
            {
                // Any one of these three matches disables the detailed button: entry 3 equal to
                // "Sin Capitulo", entry 4 equal to "Sin Descompuesto", or entry 9 equal to
                // "Subcontratas". The list is the copy made by Mensaje, so if Mensaje has not run,
                // the list is null and this check throws.
                this.objZalvovexButtonAnalisisDetallado.Enabled = false;
            }
            else
            {
                this.objZalvovexButtonAnalisisDetallado.Enabled = true;
            }
        }

        /// <summary>
        /// Metodo para recibir parametros de otros form.
        /// </summary>
        /// <param name="sNombreForm">Nombre del Formulario.</param>
        /// <param name="objArrayListParametros">ArrayList parametros.</param>
        public void Mensaje(string sNombreForm, ArrayList objArrayListParametros)
        {
            // Se crea el ArrayList para pasarle a los nuevos forms.
            this.objArrayListParametrosFinal = new ArrayList();

            // Copies exactly the first twelve entries by position, so the caller's list needs at
            // least twelve items or ArrayList throws ArgumentOutOfRangeException. Each call starts
            // a fresh list, so the option index appended later goes onto this copy, not onto the
            // caller's list.
            this.objArrayListParametrosFinal.Add(objArrayListParametros[0]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[1]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[2]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[3]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[4]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[5]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[6]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[7]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[8]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[9]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[10]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[11]);
        }

        /// <summary>
        /// objZalvovexButtonPantalla1_Click Event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameter.</param>
        private void objZalvovexButtonPantalla1_Click(object sender, System.EventArgs e)
        {
            // When no option is checked, nothing else happens. The dialog stays open, and the
            // error icon set by ComprobarOptionSet is the only feedback.
            if (this.ComprobarOptionSet())
            {
                // Añadimos la opción seleccionada por el usuario
                this.objArrayListParametrosFinal.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormSeleccionInforme().getOptionSet());

                // Cerramos los form's de subcontratas, mano de obra, maquinaria y materiales.
                Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia(this.objArrayListParametrosFinal[9].ToString());
                // At this point the list has a thirteenth entry, the option index, and the window
                // named by entry 9 has already been passed to LiberarReferencia. Setting "G" lets
                // getOpcion report that the global analysis was chosen.
                this.opcion = "G";

                // Entry 9 picks which form opens, using an exact string match. If the value
                // matches none of the four branches, no form opens, but the dialog still closes
                // with OK.
                if (this.objArrayListParametrosFinal[9].ToString() == "Mano de Obra")
                {
                    FormManoDeObra objFormManoDeObra = new FormManoDeObra();

                    // The new form receives this form's name and the thirteen-entry list before it
                    // is shown. It is attached to the main menu window as MDI child after Show;
                    // the same order is used in every branch.
                    objFormManoDeObra.Mensaje(this.Name, this.objArrayListParametrosFinal);
                    objFormManoDeObra.Show();
                    objFormManoDeObra.MdiParent = Comunicacion.MenuPrincipal.getFormMenuPrincipal();
                }
                else if (this.objArrayListParametrosFinal[9].ToString() == "Maquinaria")
                {
                    FormMaquinaria objFormMaquinaria = new FormMaquinaria();

                    objFormMaquinaria.Mensaje(this.Name, this.objArrayListParametrosFinal);
                    objFormMaquinaria.Show();
                    objFormMaquinaria.MdiParent = Comunicacion.MenuPrincipal.getFormMenuPrincipal();
                }
                else if (this.objArrayListParametrosFinal[9].ToString() == "Materiales")
                {
                    FormMateriales objFormMateriales = new FormMateriales();

                    objFormMateriales.Mensaje(this.Name, this.objArrayListParametrosFinal);
                    objFormMateriales.Show();
                    objFormMateriales.MdiParent = Comunicacion.MenuPrincipal.getFormMenuPrincipal();
                }
                else if (this.objArrayListParametrosFinal[9].ToString() == "Subcontratas")
                {
                    FormSubcontratas objFormSubcontratas = new FormSubcontratas();

                    objFormSubcontratas.Mensaje(this.Name, this.objArrayListParametrosFinal);
                    objFormSubcontratas.Show();
                    objFormSubcontratas.MdiParent = Comunicacion.MenuPrincipal.getFormMenuPrincipal();

                }

                // OK replaces the Cancel set in the constructor, so a caller that shows this as a
                // dialog can tell a choice was made. Closing the window any other way leaves
                // Cancel.
                this.DialogResult = DialogResult.OK;

                // Cerramos el mensaje
                this.Close();
            }
        }
        
        /// <summary>
        /// AnalisisDetalladoButtonClick Event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameter.</param>
        private void objZalvovexButtonAnalisisDetallado_Click(object sender, EventArgs e)
        {
            // Uses the same check as the global button. Without a checked option, no form is
            // released or opened.
            if (this.ComprobarOptionSet())
            {
                // Primero liberamos el form si es que ya existe
                Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia("FormAnalisisDetallado");

                // Añadimos la opción seleccionada por el usuario
                this.objArrayListParametrosFinal.Add(Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormSeleccionInforme().getOptionSet());

                // The earlier detailed form is released by name before this instance is created.
                // The new form receives the same list, including the appended option index.
                FormAnalisisDetallado objFormInformeObraAnalisisDetallado = new FormAnalisisDetallado();

                objFormInformeObraAnalisisDetallado.Mensaje(this.Name, this.objArrayListParametrosFinal);
                objFormInformeObraAnalisisDetallado.Show();
                objFormInformeObraAnalisisDetallado.MdiParent = Comunicacion.MenuPrincipal.getFormMenuPrincipal();

                // Para que en el caso de que el usuario vuelva a pulsar "Analisis" el valor de la opción sea "D"
                this.opcion = "D";

                // Sets OK for the same reason as in the global path. opcion has just been set back
                // to "D", so a later read of getOpcion reports the detailed choice.
                this.DialogResult = DialogResult.OK;

                // Cerramos el mensaje
                this.Close();
            }
        }
        #endregion Metodos que se congifuran en el Eventos.

        #region Funciones para leer variables
        /// <summary>
        /// Método que devuelve la opción de informe que ha marcado el usuario.
        /// </summary>
        /// <returns>Variable donde almaceno la opción de informe que ha seleccionado el usuario.</returns>
        public string getOpcion()
        {
            // Starts as "D". It becomes "G" after a global analysis and returns to "D" after a
            // detailed one.
            return opcion;
        }

        /// <summary>
        /// Método que devuelve la opción: Periodo u Origen marcada.
        /// </summary>
        /// <returns>Variable: objZalvovexOptionSet.CheckedIndex.</returns>
        public int getOptionSet()
        {
            // The index follows the order of the designer items: 0 is Periodo and 1 is Origen, and
            // -1 means nothing is checked. The designer starts the control at index 0.
            return this.objZalvovexOptionSet.CheckedIndex;
        }

        /// <summary>
        /// Método que comprueba que el usuario ha seleccionado alguna opción de OptionSet.
        /// </summary>
        /// <returns><B>TRUE</B> si ha elegido la opción, en caso contrario <B>FALSE</B>.</returns>
        private bool ComprobarOptionSet()
        {
            bool Decision = true;

            // A CheckedIndex of -1 is the only case treated as invalid; any other index passes.
            if (this.objZalvovexOptionSet.CheckedIndex == -1)
            {
                // The message is put on the global button even when the detailed button was
                // clicked. It stays there until ValueChanged clears it.
                this.objErrorProviderOptionSet.SetError(this.objZalvovexButtonAnalisisGlobal, Regionalizar.traducirTexto("Debe elegir Periodo u Origen"));
                Decision = false;
            }

            // True means at least one option is checked. Both button handlers rely on this before
            // they touch the list.
            return Decision;
        }
        #endregion
        #region Evento cuando se crea el form
        /// <summary>
        /// OptionSet ValueChanged Event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event e.</param>
        private void objZalvovexOptionSet_ValueChanged(object sender, EventArgs e)
        {
            // Ponemos el mensaje de error a vacio, para que en el caso de que haya cambiado el index, el mensaje de error de darle a botón de pantalla sin haber seleccionado nada quede anulado.
            this.objErrorProviderOptionSet.SetError(this.objZalvovexButtonAnalisisGlobal, "");
        }

        /// <summary>
        /// Traduce los textos que contiene el Formulario.
        /// </summary>
        private void TraducirTexto()
        {
            // The texts are translated again on Load, after the constructor's recorrerControles
            // pass, using the same literals the designer assigned.
            this.Text = Regionalizar.traducirTexto("Analisis");
            this.objZalvovexButtonAnalisisGlobal.Text = Regionalizar.traducirTexto("ANALISIS GLOBAL");
            this.objZalvovexButtonAnalisisDetallado.Text = Regionalizar.traducirTexto("ANALISIS DETALLADO");
            this.objZalvovexLabelEstadoProceso.Text = Regionalizar.traducirTexto("Cargando Información .....");
            // Items are addressed as 0 and 1, matching the designer order. Only DisplayText is
            // translated, so the DataValue of each item stays "Periodo" or "Origen".
            this.objZalvovexOptionSet.Items[0].DisplayText = Regionalizar.traducirTexto("Periodo");
            this.objZalvovexOptionSet.Items[1].DisplayText = Regionalizar.traducirTexto("Origen");
        }
        /// <summary>
        /// Metodo que devuelve el array con los parametros.
        /// </summary>
        /// <returns>ArrayList.</returns>
        public ArrayList getParametros()
        {
            // Returns the list itself, not a copy. It is null before Mensaje runs, and after a
            // button click it holds the appended option index as its last entry.
            return this.objArrayListParametrosFinal;
        }

        /// <summary>
        /// Añade el Id de Pantalla a las etiquetas del formulario.
        /// </summary>
        public void setScreenId()
        {
            // The screen id string "1200162" is the same one the constructor passes to
            // recorrerControles. Its string form is appended to the window title.
            VelvoRia.WinForms.Util.ScreenId idPantalla = new VelvoRia.WinForms.Util.ScreenId("12", "1200162");
            this.Text += idPantalla;
        }
        #endregion
    }
}
