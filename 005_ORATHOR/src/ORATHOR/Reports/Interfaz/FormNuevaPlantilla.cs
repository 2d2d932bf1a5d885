/*
 * Shows a small dialog where the user names a user template, built from the current report's
 * properties, and saves it through the BDInterna instance supplied by the caller. The constructor
 * fills a combo with the existing user templates, and picking one copies its name into the text
 * box. Accept runs F2: an existing name asks before overwriting, and a new name creates a
 * template. Both paths write inside a transaction on the connection, then tell the main window to
 * switch to the saved template. bCargando keeps the combo's ValueChanged handler idle while the
 * constructor loads the combo.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using System.Data;
using Zalvovex.Interfaces;
using Zalvovex.WinForms.Util;
using WelriTor;
using IxraRex;
using Zalvovex.Interfaces.Util;
using GeneradorInformes.LogicaNegocio;
using static GeneradorInformes.LogicaNegocio.Enumerados;
using GeneradorInformes.AccesoDatos;
using BrariTor;

namespace Orathor.Reports.Interfaz
{
	/// <summary>
	/// Descripción breve de FormNuevaPlantilla.
	/// </summary>
	public class FormNuevaPlantilla : FormKey
	{
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditor;
		private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
		private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
		private WelriTor.ZalvovexLabel objZalvovexLabel;
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private WelriTor.ZalvovexComboEditor objZalvovexComboEditorPlantillas;
		private WelriTor.ZalvovexLabel objZalvovexLabelPlantillasDisponibles;
		/// <summary>
		/// True from the start of the constructor until the combo is loaded, so the selection set
		/// by CargarComboPlantillas does not replace the default name in the text box.
		/// </summary>
		private bool bCargando;
		/// <summary>
		/// Every template lookup, insert and update goes through this instance and its connection,
		/// and this form never disposes it.
		/// </summary>
		private BDInterna objBDInterna;

		public FormNuevaPlantilla(BDInterna objBDInterna)
		{
			// Set before InitializeComponent because that method wires ValueChanged, which fires
			// when CargarComboPlantillas sets SelectedIndex.
			bCargando = true;
			this.objBDInterna = objBDInterna;
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();

			//Asigno los botones
			objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
			objZalvovexButtonCancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();

			//Traduzco el formulario
			TraducirTextos();

			// A failed load is only logged, and the form still opens with whatever the combo
			// holds.
			try
			{
				CargarComboPlantillas(ref objZalvovexComboEditorPlantillas);
			}
			catch (ZalvovexBIRException ex)
			{
				Log.LogException(ex);
			}
			bCargando = false;
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void TraducirTextos()
		{
			// These translated texts replace the designer's literals, including the button
			// captions that showed "[Esc]" and "[F2]".
			this.Text = Regionalizar.traducirTexto("crear nueva plantilla");
			objZalvovexLabel.Text = Regionalizar.traducirTexto("introduzca el nombre de la plantilla");
			objZalvovexLabelPlantillasDisponibles.Text = Regionalizar.traducirTexto("plantillas disponibles"); 
			objZalvovexButtonAceptar.Text = Regionalizar.traducirTexto("aceptar"); 
			objZalvovexButtonCancelar.Text = Regionalizar.traducirTexto("cancelar");
			objZalvovexTextEditor.Text = Regionalizar.traducirTexto("nueva plantilla");
		}
		private void InitializeComponent()
		{
			this.objZalvovexLabel = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditor = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
			this.objZalvovexComboEditorPlantillas = new WelriTor.ZalvovexComboEditor();
			this.objZalvovexLabelPlantillasDisponibles = new WelriTor.ZalvovexLabel();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPlantillas)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexLabel
			// 
			this.objZalvovexLabel.Clave = false;
			this.objZalvovexLabel.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabel.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabel.ModificableDiseño = true;
			this.objZalvovexLabel.ModificableHabilitado = true;
			this.objZalvovexLabel.ModificableVisible = true;
			this.objZalvovexLabel.Name = "objZalvovexLabel";
			this.objZalvovexLabel.ZalvovexVisible = true;
			this.objZalvovexLabel.Size = new System.Drawing.Size(208, 16);
			this.objZalvovexLabel.SoloLectura = false;
			this.objZalvovexLabel.TabIndex = 0;
			this.objZalvovexLabel.Text = "Introduzca el Nombre de la Plantilla";
			// 
			// objZalvovexTextEditor
			// 
			this.objZalvovexTextEditor.AutoSize = false;
			this.objZalvovexTextEditor.Clave = false;
			this.objZalvovexTextEditor.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor.Location = new System.Drawing.Point(8, 24);
			this.objZalvovexTextEditor.ModificableDiseño = true;
			this.objZalvovexTextEditor.ModificableHabilitado = true;
			this.objZalvovexTextEditor.ModificableVisible = false;
			this.objZalvovexTextEditor.Name = "objZalvovexTextEditor";
			this.objZalvovexTextEditor.ZalvovexVisible = true;
			this.objZalvovexTextEditor.Size = new System.Drawing.Size(208, 20);
			this.objZalvovexTextEditor.SoloLectura = false;
			this.objZalvovexTextEditor.TabIndex = 1;
			// 
			// objZalvovexButtonCancelar
			// 
			this.objZalvovexButtonCancelar.Clave = false;
			this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(120, 56);
			this.objZalvovexButtonCancelar.ModificableDiseño = true;
			this.objZalvovexButtonCancelar.ModificableHabilitado = true;
			this.objZalvovexButtonCancelar.ModificableVisible = true;
			this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
			this.objZalvovexButtonCancelar.ZalvovexVisible = true;
			this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(96, 23);
			this.objZalvovexButtonCancelar.SoloLectura = false;
			this.objZalvovexButtonCancelar.TabIndex = 5;
			this.objZalvovexButtonCancelar.Text = "Cancelar [Esc]";
			this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
			// 
			// objZalvovexButtonAceptar
			// 
			this.objZalvovexButtonAceptar.Clave = false;
			this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(24, 56);
			this.objZalvovexButtonAceptar.ModificableDiseño = true;
			this.objZalvovexButtonAceptar.ModificableHabilitado = true;
			this.objZalvovexButtonAceptar.ModificableVisible = true;
			this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
			this.objZalvovexButtonAceptar.ZalvovexVisible = true;
			this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButtonAceptar.SoloLectura = false;
			this.objZalvovexButtonAceptar.TabIndex = 4;
			this.objZalvovexButtonAceptar.Text = "Aceptar [F2]";
			this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
			// 
			// objZalvovexComboEditorPlantillas
			// 
			this.objZalvovexComboEditorPlantillas.Clave = false;
			this.objZalvovexComboEditorPlantillas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorPlantillas.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.objZalvovexComboEditorPlantillas.Location = new System.Drawing.Point(240, 24);
			this.objZalvovexComboEditorPlantillas.ModificableDiseño = true;
			this.objZalvovexComboEditorPlantillas.ModificableHabilitado = true;
			this.objZalvovexComboEditorPlantillas.ModificableVisible = false;
			this.objZalvovexComboEditorPlantillas.Name = "objZalvovexComboEditorPlantillas";
			this.objZalvovexComboEditorPlantillas.ZalvovexVisible = true;
			this.objZalvovexComboEditorPlantillas.Size = new System.Drawing.Size(176, 21);
			this.objZalvovexComboEditorPlantillas.SoloLectura = false;
			this.objZalvovexComboEditorPlantillas.TabIndex = 6;
			this.objZalvovexComboEditorPlantillas.ValueChanged += new System.EventHandler(this.objZalvovexComboEditorPlantillas_ValueChanged);
			// 
			// objZalvovexLabelPlantillasDisponibles
			// 
			this.objZalvovexLabelPlantillasDisponibles.Clave = false;
			this.objZalvovexLabelPlantillasDisponibles.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPlantillasDisponibles.Location = new System.Drawing.Point(240, 8);
			this.objZalvovexLabelPlantillasDisponibles.ModificableDiseño = true;
			this.objZalvovexLabelPlantillasDisponibles.ModificableHabilitado = true;
			this.objZalvovexLabelPlantillasDisponibles.ModificableVisible = true;
			this.objZalvovexLabelPlantillasDisponibles.Name = "objZalvovexLabelPlantillasDisponibles";
			this.objZalvovexLabelPlantillasDisponibles.ZalvovexVisible = true;
			this.objZalvovexLabelPlantillasDisponibles.Size = new System.Drawing.Size(168, 16);
			this.objZalvovexLabelPlantillasDisponibles.SoloLectura = false;
			this.objZalvovexLabelPlantillasDisponibles.TabIndex = 7;
			this.objZalvovexLabelPlantillasDisponibles.Text = "Plantillas Disponibles";
			// 
			// FormNuevaPlantilla
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(228)), ((System.Byte)(248)));
			this.ClientSize = new System.Drawing.Size(426, 96);
			this.Controls.Add(this.objZalvovexLabelPlantillasDisponibles);
			this.Controls.Add(this.objZalvovexComboEditorPlantillas);
			this.Controls.Add(this.objZalvovexButtonCancelar);
			this.Controls.Add(this.objZalvovexButtonAceptar);
			this.Controls.Add(this.objZalvovexTextEditor);
			this.Controls.Add(this.objZalvovexLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FormNuevaPlantilla";
			this.Text = "Guardar Plantilla";
			this.Closed += new System.EventHandler(this.FormNuevaPlantilla_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPlantillas)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Clicking Aceptar and pressing F2 share one path, just as Cancelar shares Escape.
		/// </summary>
		private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
		{	
			F2();
		}

		private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e)
		{
			Escape();
		}
		protected override bool Escape()
		{
			// Closes without setting DialogResult, so a modal caller sees the default result
			// rather than OK.
			base.Close();
			return true;
		}
		/// <summary>
		/// Handles Aceptar and F2. A ZalvovexBIRException is shown to the user and the form stays open,
		/// and the key is always reported as handled.
		/// </summary>
		protected override bool F2()
		{
			try
			{
				// Reset first so that a declined or failed save keeps the modal dialog open; only
				// the two success branches set OK.
				base.DialogResult = DialogResult.None;

				string sNombre = objZalvovexTextEditor.Text;
				// Exact name match among user-type templates only.
				if (	ExistePlantillaUsuario(sNombre))
				{
					DialogResult res = ZalvovexMessageBox.Show(
						Regionalizar.traducirTexto("plantilla")+": "+sNombre+"\n"+
						Regionalizar.traducirTexto("el nombre de plantilla introducido ya existe")+". "+
						Regionalizar.traducirTexto("¿desea sobrescribirla?")+"\n"+
						Regionalizar.traducirTexto("pulse Sí para sobrescribir (todos los informes asociados a esta plantilla adoptarán el aspecto del informe actual)")+"\n"+
						Regionalizar.traducirTexto("pulse No para introducir otro nombre de plantilla"),
						Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
				
					// On No nothing is written and the form stays open, so the user can type
					// another name.
					if (res == DialogResult.Yes)
					{
						ActualizarPlantillaUsuario(sNombre);
						base.DialogResult = DialogResult.OK;
						base.Close();
					}

				}
				else
				{
					// A new name is saved without any confirmation.
					CrearNuevaPlantilla(sNombre, TipoPlantilla.Usuario);
					base.DialogResult = DialogResult.OK;
					base.Close();
				}
			}
			catch (ZalvovexBIRException ex)
			{
				// The error is shown in its own dialog, and this form stays open for another try.
				FormException frm = new FormException(ex);
				frm.ShowDialog();
			}

			return true;
		}

		private void FormNuevaPlantilla_Closed(object sender, System.EventArgs e)
		{
			// Once closed the form disposes itself, so the instance cannot be shown again.
			base.Dispose();
		}

		private void objZalvovexComboEditorPlantillas_ValueChanged(object sender, System.EventArgs e)
		{
			if (!bCargando && this.objZalvovexComboEditorPlantillas.SelectedItem != null)
			{
				// Copies the translated display text, not the CodPlantilla value stored with the
				// item.
				this.objZalvovexTextEditor.Text = this.objZalvovexComboEditorPlantillas.SelectedItem.DisplayText;
			}
		}
		/// <summary>
		/// Clears the combo, then adds one item per user template, with CodPlantilla as the value
		/// and the translated Nombre as the text. Any exception is logged and rethrown as
		/// ZalvovexBIRException(45).
		/// </summary>
		private void CargarComboPlantillas(ref ZalvovexComboEditor objZalvovexComboEditor) 
		{
			try
			{
				objZalvovexComboEditor.Items.Clear();

				DataTable dtbl =  GetConexionInterna().GetListaPlantillasUsuario();

				foreach (DataRow dr in dtbl.Rows)
				{
					objZalvovexComboEditor.Items.Add(dr["CodPlantilla"],Regionalizar.traducirTexto(Convert.ToString(dr["Nombre"])) );
				}

				// Throws on an empty list. That is caught below and rethrown as
				// ZalvovexBIRException(45), which the constructor logs.
				objZalvovexComboEditor.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
				throw new ZalvovexBIRException(45);
			}
		}
		/// <summary>
		/// Returns the same BDInterna passed to the constructor.
		/// </summary>
		public BDInterna GetConexionInterna()
		{
			return this.objBDInterna;
		}
		private bool ExistePlantillaUsuario(string sNombre)
		{
			return objBDInterna.ExistePlantilla(sNombre, TipoPlantilla.Usuario);
		}
		/// <summary>
		/// Overwrites the named user template with the current report's properties and then
		/// switches the main window to it. When no properties are returned, the method does
		/// nothing.
		/// </summary>
		private void ActualizarPlantillaUsuario(string sNombre)
		{
			PropiedadesInforme objProp = VentanaPrincipal.GetPropiedades();
			
			if (objProp != null)
			{
				try 
				{
					// The blank row is filled from the properties before the transaction begins,
					// so the transaction covers only the code lookup and the update.
					DataRow drow = objBDInterna.GetDataRowPlantillaVacia();


					objProp.RellenarDataRowConPropiedades(ref drow);
					objBDInterna.GetConexion().beginTransaction(true);
                    int iCodPlantilla = objBDInterna.GetCodigoPlantilla(sNombre, TipoPlantilla.Usuario);
                    objBDInterna.ActualizarPlantilla(iCodPlantilla, TipoPlantilla.Usuario, drow);
					objBDInterna.GetConexion().commitTransaction();

					// Runs only after commit, so the main window switches to a template that is
					// already saved.
					VentanaPrincipal.CambioPlantilla(iCodPlantilla);
				}
				catch (Exception ex)
				{
					Log.LogException(ex);
					// Any failure in the lookup, update or commit undoes the whole overwrite
					// before it is reported as ZalvovexBIRException(37).
					objBDInterna.GetConexion().rollbackTransaction();
					throw new ZalvovexBIRException(37);
				}
			}
		}
		private void EliminarPlantilla(int iCodPlantilla, TipoPlantilla eTipoPlantilla)
		{
			try 
			{

				objBDInterna.GetConexion().beginTransaction(true);
				DataTable dt = objBDInterna.GetInformesAsociadosConPlantilla(iCodPlantilla, eTipoPlantilla);

				if (dt.Rows.Count > 0)
				{
					string sMsg = Regionalizar.traducirTexto("la plantilla seleccionada está asociada a los siguientes informes:") + "\r\n";
					foreach (DataRow dr in dt.Rows)
					{
						sMsg = sMsg + "- " + dr["Nombre"] + "\r\n";
					}
					sMsg = sMsg+"\r\n" + Zalvovex.WinForms.Util.Regionalizar.traducirTexto("si continúa todos estos informes se asociarán a la plantilla por defecto","¿desea continuar?");
					DialogResult res = ZalvovexMessageBox.Show(sMsg,Zalvovex.WinForms.Util.Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        //Asociados a la plantilla por defecto
                        objBDInterna.CambiarPlantillaDeInformes(iCodPlantilla, eTipoPlantilla, 1, TipoPlantilla.Usuario);
                        objBDInterna.EliminarPlantilla(iCodPlantilla, eTipoPlantilla);
                        objBDInterna.GetConexion().commitTransaction();

                        VentanaPrincipal.CargarComboPlantillas();
                        VentanaPrincipal.CambioPlantilla(1);
                    }
				}
				else
				{
					objBDInterna.EliminarPlantilla(iCodPlantilla, eTipoPlantilla);
					objBDInterna.GetConexion().commitTransaction();
				}

			}
			catch (Exception ex)
			{
				objBDInterna.GetConexion().rollbackTransaction();
				Log.LogException(ex);
				throw new ZalvovexBIRException(42,"\r\nCódigo: " + iCodPlantilla + ";Tipo:" + Enumerados.ToString(eTipoPlantilla));
			}
		}
		/// <summary>
		/// Fills a blank template row from the current properties and inserts it in a transaction.
		/// Returns the new code, or -1 without writing when no properties are returned.
		/// </summary>
		private int CrearNuevaPlantilla(string sNombre, TipoPlantilla eTipoPlantilla)
		{
			PropiedadesInforme objProp = VentanaPrincipal.GetPropiedades();
			if (objProp != null)
			{
				try 
				{
					DataRow drow			= objBDInterna.GetDataRowPlantillaVacia();
					objProp.RellenarDataRowConPropiedades(ref drow);
					objBDInterna.GetConexion().beginTransaction(true);
                    int iCodPlantilla			= objBDInterna.CrearNuevaPlantilla(sNombre, eTipoPlantilla, drow);
					objBDInterna.GetConexion().commitTransaction();

					// The main window's combo is reloaded before switching, so the new template is
					// already listed when it is selected.
					VentanaPrincipal.CargarComboPlantillas();
					VentanaPrincipal.CambioPlantilla(iCodPlantilla);
					return iCodPlantilla;
				}
				catch (Exception ex)
				{
					Log.LogException(ex);
					// The rollback is attempted only while the connection reports Open. The
					// failure is then rethrown as ZalvovexBIRException(37), the same code the
					// overwrite path uses.
					if (objBDInterna.GetConexion().GetEstadoConexion() == System.Data.ConnectionState.Open)
					{
						objBDInterna.GetConexion().rollbackTransaction();
					}
					throw new ZalvovexBIRException(37);
				}
			}
			else
			{
				return -1;
			}
		}

		private FormPrincipal VentanaPrincipal
		{
			get
			{
                return null;
			}
		}
	}
}
