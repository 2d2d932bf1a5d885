/*
 * Shows a small dialog that asks for a date, prefilled with the current date and time. When
 * Continuar is pressed, it packs its own form name and the chosen date into a list, closes itself,
 * and passes the list to the Mensaje method of the form whose name the constructor received. The
 * Closed handler releases this form's reference through Comunicacion.Global. Any exception raised
 * along the way is shown in a FormException dialog instead of propagating.
 */
#region Referencias del sistema

	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

#endregion

#region Referencias ORATHOR

	using WelriTor;
	using Infragistics.Win;

#endregion 

namespace ORATHOR.Global
{
	//# **************************************************************************
	//#
	//#		Nombre clase : FormPeticionFecha
	//#
	//#		Descripcion: Formulario para que el usuario meta una fecha y ésta se transmita a su vuelta
	//#		

	public class FormPeticionFecha : System.Windows.Forms.Form
	{
		//**************************************************************
		//******************** DEFINICION DE WIDGETS	*******************
		//**************************************************************
		private WelriTor.ZalvovexDateTimeEditor objshmDateTimeEditorFecha;
		private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
		private WelriTor.ZalvovexButton objZalvovexButtonContinuar;
		/// <summary>
		/// Holds designer components for disposal; nothing in InitializeComponent adds to it, so it
		/// can stay null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//**************************************************************
		//******************** DEFINICION DE VARIABLES *****************
		//**************************************************************
		private string sNombreFormLlamante;

		//**************************************************************
		//******************** DEFINICION DE METODOS *******************
		//**************************************************************
		#region Codigo generado por el Diseñador de Windows Forms

			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not when finalizing.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.objshmDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexButtonContinuar = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
			((System.ComponentModel.ISupportInitialize)(this.objshmDateTimeEditorFecha)).BeginInit();
			this.SuspendLayout();
			// 
			// objshmDateTimeEditorFecha
			// 
			this.objshmDateTimeEditorFecha.Clave = false;
			this.objshmDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
			this.objshmDateTimeEditorFecha.Location = new System.Drawing.Point(51, 9);
			this.objshmDateTimeEditorFecha.ModificableDiseño = true;
			this.objshmDateTimeEditorFecha.ModificableHabilitado = true;
			this.objshmDateTimeEditorFecha.ModificableVisible = true;
			this.objshmDateTimeEditorFecha.Name = "objshmDateTimeEditorFecha";
			this.objshmDateTimeEditorFecha.Size = new System.Drawing.Size(104, 21);
			this.objshmDateTimeEditorFecha.SoloLectura = false;
			this.objshmDateTimeEditorFecha.TabIndex = 1;
			// 
			// objZalvovexButtonContinuar
			// 
			this.objZalvovexButtonContinuar.Clave = false;
			this.objZalvovexButtonContinuar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonContinuar.Location = new System.Drawing.Point(209, 8);
			this.objZalvovexButtonContinuar.ModificableDiseño = true;
			this.objZalvovexButtonContinuar.ModificableHabilitado = true;
			this.objZalvovexButtonContinuar.ModificableVisible = true;
			this.objZalvovexButtonContinuar.Name = "objZalvovexButtonContinuar";
			this.objZalvovexButtonContinuar.Size = new System.Drawing.Size(75, 23);
			this.objZalvovexButtonContinuar.SoloLectura = false;
			this.objZalvovexButtonContinuar.TabIndex = 2;
			this.objZalvovexButtonContinuar.Text = "Continuar";
			this.objZalvovexButtonContinuar.Click += new System.EventHandler(this.objZalvovexButtonContinuar_Click);
			// 
			// objZalvovexLabelFecha
			// 
			this.objZalvovexLabelFecha.Clave = false;
			this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFecha.Location = new System.Drawing.Point(8, 12);
			this.objZalvovexLabelFecha.ModificableDiseño = true;
			this.objZalvovexLabelFecha.ModificableHabilitado = true;
			this.objZalvovexLabelFecha.ModificableVisible = true;
			this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
			this.objZalvovexLabelFecha.Size = new System.Drawing.Size(39, 14);
			this.objZalvovexLabelFecha.SoloLectura = false;
			this.objZalvovexLabelFecha.TabIndex = 0;
			this.objZalvovexLabelFecha.Text = "Fecha";
			// 
			// FormPeticionFecha
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(291, 37);
			this.Controls.Add(this.objZalvovexLabelFecha);
			this.Controls.Add(this.objZalvovexButtonContinuar);
			this.Controls.Add(this.objshmDateTimeEditorFecha);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormPeticionFecha";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Introduzca fecha";
			this.Closed += new System.EventHandler(this.FormPeticionFecha_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objshmDateTimeEditorFecha)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public FormPeticionFecha( string sParNombreFormLlamante )
		{
			// Creates the controls first, because InitializeForm writes into the date editor.
			InitializeComponent();

			InitializeForm();

			// This name later selects which form receives the chosen date.
			sNombreFormLlamante = sParNombreFormLlamante;
		}//Fin del constructor

		private void InitializeForm()
		{
			// Defaults the editor to now, so pressing Continuar without editing sends the current
			// moment.
			this.objshmDateTimeEditorFecha.DateTime = System.DateTime.Now;
		}//Fin del método InitializeForm

		private void objZalvovexButtonContinuar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Element 0 is this form's Name, "FormPeticionFecha" as set in
				// InitializeComponent, and element 1 is the selected DateTime; receivers read this
				// two-item layout.
				System.Collections.ArrayList parametros = new System.Collections.ArrayList(2);
				parametros.Add(this.Name);
				parametros.Add(this.objshmDateTimeEditorFecha.DateTime);
				
				// Closing raises Closed, and with it LiberarReferencia, before the caller is
				// notified; the list already holds both values, so it is unaffected.
				this.Close();
                // The match is exact and case-sensitive; an unlisted name sends nothing, and a
                // null name throws and is shown by the generic catch.
                if (sNombreFormLlamante.Equals("FormNecesidadesCompra"))
                {
                    ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormNecesidadesCompra().Mensaje(parametros);
                }
                else if (sNombreFormLlamante.Equals("FormNecesidadesSubcontratas"))
                {
                    ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormNecesidadesSubcontratas().Mensaje(parametros);
                }
                else if (sNombreFormLlamante.Equals("FormMantenimientoSubcontratas"))
                {
                    ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormMantenimientoSubcontratas().Mensaje(parametros);
                }
                 else if (sNombreFormLlamante.Equals("FormEmisionPedidos"))
                {
                    ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormEmisionPedidos().Mensaje(parametros);
                }
			}//Fin del try
			catch(GarlaVan.ZalvovexExceptionOld exception)
			{
				// The specific exception type is caught first so the generic handler below does
				// not take it.
				Zalvovex.WinForms.Util.FormException formexception = new Zalvovex.WinForms.Util.FormException(exception);
				formexception.ShowDialog();
			}//Fin del catch
			catch(Exception exception)
			{
				Zalvovex.WinForms.Util.FormException formexception = new Zalvovex.WinForms.Util.FormException(exception);
				formexception.ShowDialog();
			}//Fin del catch
		}//Fin del método objZalvovexButtonContinuar_Click

		//**************************************************************
		//**************** DEFINICION DE FUNCIONES HEREDADAS ***********
		//**************************************************************

		private void FormPeticionFecha_Closed(object sender, System.EventArgs e)
		{		
			// Uses the same Name that was sent as the first parameter to the caller.
			ORATHOR.Comunicacion.Global.LiberarReferencia(this.Name);
		}//Fin del método FormPeticionFecha_Closed
	}	
}
