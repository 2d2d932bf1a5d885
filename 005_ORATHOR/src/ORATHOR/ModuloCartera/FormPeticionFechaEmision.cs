/*
 * Asks for the issue date of a domiciliation's promissory notes and then starts one of two
 * printing paths, chosen by the template checkbox when Continuar is clicked. With templates, each
 * note's DataSet is reformatted with the chosen date and a template printing dialog is shown.
 * Without templates, after the user confirms, the date, Tipo and A la orden choices are sent as a
 * positional list to the generation and printing form. The constructor must run first: it stores
 * the trimmed domiciliation code and the note list that both paths read.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using VelvoRia.LogicaNegocio;
using BrariTor;
using GarlaVan;
using Orathor.ModuloCartera.ModuloCarteraPagos.Procesos.Pagares.GeneracionEimpresionPagares;

namespace ORATHOR.ModuloCartera
{
    /// <summary>
    /// UI que solicita la fecha de emisión de los pagarés a generar
    /// </summary>
    public class FormPeticionFechaEmision : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        private WelriTor.ZalvovexButton objZalvovexButton_Continuar;
        private WelriTor.ZalvovexDateTimeEditor objshmDateTimeEditor_FechaEmision;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorTipo;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaEmision;
        private WelriTor.ZalvovexLabel objZalvovexLabelTipo;
        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
        private string sDomiciliacion;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorALaOrden;
        private WelriTor.ZalvovexLabel objZalvovexLabelALaOrden;
        private GroupBox groupBox1;
        private CheckBox utilizarPlantillasCheckBox;
        private GroupBox groupBox2;
        private System.ComponentModel.Container components = null;
protected override void Dispose(bool disposing)
{
if(disposing && components != null)
components.Dispose();
base.Dispose(disposing);
}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPeticionFechaEmision));
            this.objshmDateTimeEditor_FechaEmision = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexButton_Continuar = new WelriTor.ZalvovexButton();
            this.objZalvovexComboEditorTipo = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelFechaEmision = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelTipo = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexComboEditorALaOrden = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelALaOrden = new WelriTor.ZalvovexLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.utilizarPlantillasCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.objshmDateTimeEditor_FechaEmision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorALaOrden)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // objshmDateTimeEditor_FechaEmision
            // 
            this.objshmDateTimeEditor_FechaEmision.Clave = false;
            this.objshmDateTimeEditor_FechaEmision.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmDateTimeEditor_FechaEmision.Location = new System.Drawing.Point(129, 32);
            this.objshmDateTimeEditor_FechaEmision.ModificableDiseño = true;
            this.objshmDateTimeEditor_FechaEmision.ModificableHabilitado = true;
            this.objshmDateTimeEditor_FechaEmision.ModificableVisible = true;
            this.objshmDateTimeEditor_FechaEmision.Name = "objshmDateTimeEditor_FechaEmision";
            this.objshmDateTimeEditor_FechaEmision.ZalvovexVisible = true;
            this.objshmDateTimeEditor_FechaEmision.Size = new System.Drawing.Size(104, 21);
            this.objshmDateTimeEditor_FechaEmision.SoloLectura = false;
            this.objshmDateTimeEditor_FechaEmision.TabIndex = 1;
            // 
            // objZalvovexButton_Continuar
            // 
            this.objZalvovexButton_Continuar.Clave = false;
            this.objZalvovexButton_Continuar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Continuar.Location = new System.Drawing.Point(316, 59);
            this.objZalvovexButton_Continuar.ModificableDiseño = true;
            this.objZalvovexButton_Continuar.ModificableHabilitado = true;
            this.objZalvovexButton_Continuar.ModificableVisible = true;
            this.objZalvovexButton_Continuar.Name = "objZalvovexButton_Continuar";
            this.objZalvovexButton_Continuar.ZalvovexVisible = true;
            this.objZalvovexButton_Continuar.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButton_Continuar.SoloLectura = false;
            this.objZalvovexButton_Continuar.TabIndex = 4;
            this.objZalvovexButton_Continuar.Text = "Continuar";
            this.objZalvovexButton_Continuar.Click += new System.EventHandler(this.objZalvovexButton_Continuar_Click);
            // 
            // objZalvovexComboEditorTipo
            // 
            this.objZalvovexComboEditorTipo.Clave = false;
            this.objZalvovexComboEditorTipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorTipo.Location = new System.Drawing.Point(116, 22);
            this.objZalvovexComboEditorTipo.ModificableDiseño = true;
            this.objZalvovexComboEditorTipo.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipo.ModificableVisible = false;
            this.objZalvovexComboEditorTipo.Name = "objZalvovexComboEditorTipo";
            this.objZalvovexComboEditorTipo.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipo.Size = new System.Drawing.Size(105, 21);
            this.objZalvovexComboEditorTipo.SoloLectura = false;
            this.objZalvovexComboEditorTipo.TabIndex = 3;
            // 
            // objZalvovexLabelFechaEmision
            // 
            this.objZalvovexLabelFechaEmision.Clave = false;
            this.objZalvovexLabelFechaEmision.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaEmision.Location = new System.Drawing.Point(28, 37);
            this.objZalvovexLabelFechaEmision.ModificableDiseño = true;
            this.objZalvovexLabelFechaEmision.ModificableHabilitado = true;
            this.objZalvovexLabelFechaEmision.ModificableVisible = true;
            this.objZalvovexLabelFechaEmision.Name = "objZalvovexLabelFechaEmision";
            this.objZalvovexLabelFechaEmision.ZalvovexVisible = true;
            this.objZalvovexLabelFechaEmision.Size = new System.Drawing.Size(100, 17);
            this.objZalvovexLabelFechaEmision.SoloLectura = false;
            this.objZalvovexLabelFechaEmision.TabIndex = 0;
            this.objZalvovexLabelFechaEmision.Text = "Fecha de emisión";
            // 
            // objZalvovexLabelTipo
            // 
            this.objZalvovexLabelTipo.Clave = false;
            this.objZalvovexLabelTipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipo.Location = new System.Drawing.Point(15, 26);
            this.objZalvovexLabelTipo.ModificableDiseño = true;
            this.objZalvovexLabelTipo.ModificableHabilitado = true;
            this.objZalvovexLabelTipo.ModificableVisible = true;
            this.objZalvovexLabelTipo.Name = "objZalvovexLabelTipo";
            this.objZalvovexLabelTipo.ZalvovexVisible = true;
            this.objZalvovexLabelTipo.Size = new System.Drawing.Size(100, 14);
            this.objZalvovexLabelTipo.SoloLectura = false;
            this.objZalvovexLabelTipo.TabIndex = 2;
            this.objZalvovexLabelTipo.Text = "Tipo";
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(316, 26);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 5;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // objZalvovexComboEditorALaOrden
            // 
            this.objZalvovexComboEditorALaOrden.Clave = false;
            this.objZalvovexComboEditorALaOrden.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorALaOrden.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorALaOrden.Location = new System.Drawing.Point(116, 51);
            this.objZalvovexComboEditorALaOrden.ModificableDiseño = true;
            this.objZalvovexComboEditorALaOrden.ModificableHabilitado = true;
            this.objZalvovexComboEditorALaOrden.ModificableVisible = false;
            this.objZalvovexComboEditorALaOrden.Name = "objZalvovexComboEditorALaOrden";
            this.objZalvovexComboEditorALaOrden.ZalvovexVisible = true;
            this.objZalvovexComboEditorALaOrden.Size = new System.Drawing.Size(105, 21);
            this.objZalvovexComboEditorALaOrden.SoloLectura = false;
            this.objZalvovexComboEditorALaOrden.TabIndex = 6;
            // 
            // objZalvovexLabelALaOrden
            // 
            this.objZalvovexLabelALaOrden.Clave = false;
            this.objZalvovexLabelALaOrden.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelALaOrden.Location = new System.Drawing.Point(16, 52);
            this.objZalvovexLabelALaOrden.ModificableDiseño = true;
            this.objZalvovexLabelALaOrden.ModificableHabilitado = true;
            this.objZalvovexLabelALaOrden.ModificableVisible = true;
            this.objZalvovexLabelALaOrden.Name = "objZalvovexLabelALaOrden";
            this.objZalvovexLabelALaOrden.ZalvovexVisible = true;
            this.objZalvovexLabelALaOrden.Size = new System.Drawing.Size(77, 11);
            this.objZalvovexLabelALaOrden.SoloLectura = false;
            this.objZalvovexLabelALaOrden.TabIndex = 7;
            this.objZalvovexLabelALaOrden.Text = "A la órden";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.utilizarPlantillasCheckBox);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.objshmDateTimeEditor_FechaEmision);
            this.groupBox1.Controls.Add(this.objZalvovexButton_Continuar);
            this.groupBox1.Controls.Add(this.objZalvovexButtonCancelar);
            this.groupBox1.Controls.Add(this.objZalvovexLabelFechaEmision);
            this.groupBox1.Location = new System.Drawing.Point(4, -3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(404, 215);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.objZalvovexLabelALaOrden);
            this.groupBox2.Controls.Add(this.objZalvovexLabelTipo);
            this.groupBox2.Controls.Add(this.objZalvovexComboEditorTipo);
            this.groupBox2.Controls.Add(this.objZalvovexComboEditorALaOrden);
            this.groupBox2.Location = new System.Drawing.Point(8, 115);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(390, 86);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            // 
            // utilizarPlantillasCheckBox
            // 
            this.utilizarPlantillasCheckBox.AutoSize = true;
            this.utilizarPlantillasCheckBox.Location = new System.Drawing.Point(8, 92);
            this.utilizarPlantillasCheckBox.Name = "utilizarPlantillasCheckBox";
            this.utilizarPlantillasCheckBox.Size = new System.Drawing.Size(101, 17);
            this.utilizarPlantillasCheckBox.TabIndex = 9;
            this.utilizarPlantillasCheckBox.Text = "Utilizar Plantillas";
            this.utilizarPlantillasCheckBox.UseVisualStyleBackColor = true;
            this.utilizarPlantillasCheckBox.CheckedChanged += new System.EventHandler(this.utilizarPlantillasCheckBox_CheckedChanged);
            // 
            // FormPeticionFechaEmision
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(409, 220);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPeticionFechaEmision";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fecha de emisión para los pagares a generar";
            this.Closed += new System.EventHandler(this.FormPeticionFechaEmision_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objshmDateTimeEditor_FechaEmision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorALaOrden)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Constructor de FormPeticionFechaEmision
        /// </summary>
        public FormPeticionFechaEmision(string sCodigoDomiciliacion, ArrayList pagares)
        {
            // Trim runs before any control is built, so a null code throws NullReferenceException
            // and no form is created.
            this.sDomiciliacion = sCodigoDomiciliacion.Trim();

            InitializeComponent();
            // Must follow InitializeComponent, because it fills the combos that
            // InitializeComponent creates.
            InitializeForm();

            Regionalizar.recorrerControles(this as System.Windows.Forms.Control, "0500082", DatosUser.Idioma);
            // Appends the screen id to the title after the translation pass, so each constructed
            // form ends up with one suffix.
            setScreenId();
            // Each element must be an object[] whose last slot holds a DataSet, since
            // chequesConPlantillas casts it that way.
            this.pagares = pagares;
            utilizarPlantillasCheckBox.Visible = true;
        }



        private void InitializeForm()
        {
            Combos.CargarComboAnonimoBanco(this.objZalvovexComboEditorTipo);
            this.objZalvovexLabelALaOrden.ZalvovexVisible = true;
            this.objZalvovexComboEditorALaOrden.ZalvovexVisible = true;
            VelvoRia.LogicaNegocio.Combos.CargarComboSiNo(objZalvovexComboEditorALaOrden);
            // Index 1 selects the second entry of each combo, so Tipo starts with SelectedIndex ==
            // 0 false.
            objZalvovexComboEditorALaOrden.SelectedIndex = 1;
            objZalvovexComboEditorTipo.SelectedIndex = 1;
        }

        private void objZalvovexButton_Continuar_Click(object sender, System.EventArgs e)
        {
            // The checkbox alone decides the path; the Tipo and A la orden combos are read only by
            // chequesSinPlantillas.
            if (utilizarPlantillasCheckBox.Checked)
            {
                chequesConPlantillas();
            }
            else
            {
                chequesSinPlantillas();
            }
         
        }

        /// <summary>
        /// Writes each formatted DataSet back into the note's own array, so the caller's list holds
        /// the edited data even if printing later fails.
        /// </summary>
        private void chequesConPlantillas()
        {
            try
            {
                String empresaActual = BrariTor.DatosUserGeneral.Empresa;
                
                for (int i = 0; i < pagares.Count; i++)
                {
                    Object[] pagare = (System.Object[])pagares[i];
                  
                    DataSet indiceXML = (DataSet)pagare[pagare.Length-1];
                    DataSet indiceXMLEditado = LogicaGeneracionEimpresionPagares.GetDataSetFormateado(indiceXML, this.objshmDateTimeEditor_FechaEmision.DateTime);
                    pagare[pagare.Length - 1] = indiceXMLEditado;
                }

                // The using block disposes the template dialog once its modal loop ends; this form
                // then returns OK whatever that dialog returned.
                using (PagaresConPlantillasForm frmPagare = new PagaresConPlantillasForm(this.objshmDateTimeEditor_FechaEmision.DateTime, this.sDomiciliacion, pagares, empresaActual))
                {
                    frmPagare.ShowDialog();
                }

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (ZalvovexExceptionOld ex)
            {
                ZalvovexMessageBox.Show(ex.Message, ex.GetTitleException(), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        
        
        }

        private void chequesSinPlantillas()
        { 
            // Petición de confirmación al usuario
                try
                {
                    // 0 cast to DialogResult is DialogResult.None, the value kept unless the
                    // message box returns OK.
                    System.Windows.Forms.DialogResult eResultado = 0;
                    eResultado = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Se van a imprimir todos los pagarés de la domiciliación") + this.sDomiciliacion + Regionalizar.traducirTexto(", ¿Desea continuar?"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.OkCancel, ZalvovexMessageBox.ZalvovexIcon.Question);

                    if (eResultado == DialogResult.OK)
                    {
                        ArrayList arlDatos = new ArrayList(3);

                        // Item order is the payload contract: form name, issue date, whether the
                        // first Tipo entry is selected, and whether the A la orden value is "Si".
                        // Example: Tipo at index 1 and A la orden "No" give false, false.
                        arlDatos.Add(this.Name);
                        arlDatos.Add(this.objshmDateTimeEditor_FechaEmision.DateTime);
                        arlDatos.Add((this.objZalvovexComboEditorTipo.SelectedIndex == 0));
                        arlDatos.Add(Convert.ToString(this.objZalvovexComboEditorALaOrden.SelectedItem.DataValue) == "Si");

                        // The result is set and the form closed before the payload is sent, and
                        // the Closed handler releases this form by the same Name sent first in the
                        // list.
                        this.DialogResult = DialogResult.Yes;
                        this.Close();
                        ORATHOR.Comunicacion.ModuloCartera.ModuloCarteraPagos.getFormGeneracionEimpresionPagares().mensaje(arlDatos);
                    }
                }
                catch (ZalvovexExceptionOld ex)
                {
                    ZalvovexMessageBox.Show(ex.Message, ex.GetTitleException(), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                }
                catch (System.Exception ex)
                {
                    Log.LogException(ex);
                    ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
        }

        /// <summary>
        /// Runs on every close, including Cancel and both Continuar paths.
        /// </summary>
        private void FormPeticionFechaEmision_Closed(object sender, System.EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloCartera.ModuloCarteraPagos.liberarReferencia(this.Name);
        }

        private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e)
        {
            // Leaves DialogResult unchanged, so callers can tell Cancel apart from OK and Yes.
            Close();
        }

        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId idPantalla = new VelvoRia.WinForms.Util.ScreenId("05", "0500082");
            // Concatenates the ScreenId's string form, so calling this again would add a second
            // suffix.
            this.Text = this.Text + idPantalla;
        }

        private ArrayList pagares;

        /// <summary>
        /// Disables both combos while templates are on, because the template dialog gets only the
        /// date, domiciliation, notes and company.
        /// </summary>
        private void utilizarPlantillasCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (utilizarPlantillasCheckBox.Checked)
            {
                objZalvovexComboEditorTipo.Enabled = false;
                objZalvovexComboEditorALaOrden.Enabled = false;
            }
            else
            {
                objZalvovexComboEditorTipo.Enabled = true;
                objZalvovexComboEditorALaOrden.Enabled = true;  
            }
            
        }
    }
}
