/*
 * Edits one payment method in a dialog. The parameterless constructor starts a new record with the
 * code field enabled; the other takes an existing object, calls copyState on it, fills the
 * controls and locks the code. On accept, by button or F2 key, the screen values are copied into
 * the object, which is updated if its code already exists or written otherwise, then its due dates
 * are refreshed and the form closes with OK. Closing with DialogResult Cancel copies the screen
 * into the object and, if hasChanged reports changes, asks whether to save.
 */
using System;
using System.Windows.Forms;
using VelvoRia.LogicaNegocio;
using VelvoRia.Core;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using Zalvovex.Interfaces.Util;

namespace VelvoRia.WinForms.Comunes.Ficheros.FormaDePago
{
	public partial class FormaDePagoEditForm : FormKey, IScreenId
	{
		/// <summary>
		/// Stays null for a new record until screenToObject creates it through the factory.
		/// </summary>
		private VelvoRia.Core.Comunes.FormaDePago FomPago;
		private ICore coreFactory = CoreFactory.createCore();

		/// <summary>
		/// Este constructor será invocado cuando se pulse el 
		/// botón de "Nuevo" del formulario padre.
		/// </summary>
		public FormaDePagoEditForm()
		{                        
			InitializeComponent();
			Regionalizar.recorrerControles(this, "0200132",
                DatosUser.Idioma);
			setScreenId();
            objZalvovexTextEditorCodigo.Enabled = true;
			
		}

		/// <summary>
		/// Este constructor será invocado cuando se pulse el
		/// botón de "Editar" del formulario padre.
		/// </summary>
		/// <param name="fPago">La forma de pago a editar</param>
		public FormaDePagoEditForm(Core.Comunes.FormaDePago fPago)
		{         
			this.FomPago = fPago;
			// Called before objectToScreen or any edit, so the recorded state is the object
			// exactly as passed in.
			this.FomPago.copyState();
			InitializeComponent();
			Regionalizar.recorrerControles(this, "0200132",
                DatosUser.Idioma);
			setScreenId();
			// Must follow InitializeComponent, which creates the controls and fills comboBoxTipo
			// through CargarComponentes.
			objectToScreen();
			// With the code locked, getCodigo keeps returning the stored code, so F2 takes the
			// update path for an edited record.
			objZalvovexTextEditorCodigo.Enabled = false;
		}


		public void setScreenId()
		{
			ScreenId id = new ScreenId("02",
				"0200132");
			this.Text += id;
		}

		/// <summary>
		/// Carga los componentes del formulario
		/// </summary>
		private void CargarComponentes()
		{
			Combos.cargarComboTiposRecibo(ref this.comboBoxTipo);
		}

		private void objectToScreen()
		{
			this.objZalvovexTextEditorCodigo.Text = FomPago.Codigo;
			this.objZalvovexTextEditorDescripcionFPago.Text = FomPago.Descripcion;
			this.zalvovexNumericEditorNumVenc.Value = FomPago.NroVencimientos;
			this.ZalvovexNumericPrimerVto.Value = FomPago.DiasPrimerVto;
			this.zalvovexNumericEntreVto.Value = FomPago.DiasEntreVto;
			this.objZalvovexNumericEditorRecApla.Value = FomPago.PtjeRecApla;
			this.zalvovexNumericEditorDtoPP.Value = FomPago.PtjeDescuentoPP;
			this.zalvovexNumericEditorGtosFinan.Value = FomPago.PtjeGtosFinancieros;
			// Each letter maps to one combo caption, and screenToObject holds the reverse map, so
			// a new type needs both changed. For example "T" shows "Transferencia"; an unknown
			// letter leaves the combo text untouched.
			if(FomPago.Tipo == "E")
			{
				this.comboBoxTipo.Text="Efectivo";
			}
			if(FomPago.Tipo == "C")
			{
				this.comboBoxTipo.Text="Cheque/Talón";
			}
			if(FomPago.Tipo == "T")
			{
				this.comboBoxTipo.Text="Transferencia";
			}
			if(FomPago.Tipo == "P")
			{
				this.comboBoxTipo.Text="Pagaré";
			}
			if(FomPago.Tipo == "R")
			{
				this.comboBoxTipo.Text="Letra/Recibo";
			}
			if(FomPago.Tipo == "D")
			{
				this.comboBoxTipo.Text="Cuaderno68";
			}
			if(FomPago.Tipo == "G")
			{
				this.comboBoxTipo.Text="Confirming";
			}
			// Any value other than "S", null included, shows "No".
			if(FomPago.RecibosIguales == "S")
			{
				this.comboBoxReciIguales.Text="Si";
			}
			else
			{
				this.comboBoxReciIguales.Text="No";
			}


		}
		private void screenToObject()
		{
			// Only a new record reaches this branch; an edited one keeps the object given to the
			// constructor.
			if(this.FomPago==null)
			{
				FomPago = coreFactory.createFormaDePago();
			}

			this.FomPago.Codigo = this.objZalvovexTextEditorCodigo.Text;
			this.FomPago.Descripcion = this.objZalvovexTextEditorDescripcionFPago.Text;
			// Convert.ToInt32 turns a null Value into 0, so an empty nullable editor is stored as
			// 0.
			this.FomPago.NroVencimientos = Convert.ToInt32(this.zalvovexNumericEditorNumVenc.Value);
			this.FomPago.DiasEntreVto = Convert.ToInt32(this.zalvovexNumericEntreVto.Value);
			this.FomPago.DiasPrimerVto = Convert.ToInt32(this.ZalvovexNumericPrimerVto.Value);
			this.FomPago.PtjeRecApla = Convert.ToInt32( this.objZalvovexNumericEditorRecApla.Value);
			this.FomPago.PtjeDescuentoPP = Convert.ToInt32(this.zalvovexNumericEditorDtoPP.Value);
			this.FomPago.PtjeGtosFinancieros = Convert.ToInt32(this.zalvovexNumericEditorGtosFinan.Value);

			// Anything but "Si", including an empty selection, stores "N".
			if(this.comboBoxReciIguales.Text == "Si")
			{
				this.FomPago.RecibosIguales = "S";
			}
			else
			{
				this.FomPago.RecibosIguales = "N";
			}

			// A caption that matches none of these leaves Tipo at its previous value.
			if (this.comboBoxTipo.Text=="Efectivo")
			{
				this.FomPago.Tipo="E";
			}
			if (this.comboBoxTipo.Text=="Cheque/Talón")
			{
				this.FomPago.Tipo="C";
			}
			if (this.comboBoxTipo.Text=="Transferencia")
			{
				this.FomPago.Tipo="T";
			}
			if (this.comboBoxTipo.Text=="Pagaré")
			{
				this.FomPago.Tipo="P";
			}
			if (this.comboBoxTipo.Text=="Letra/Recibo")
			{
				this.FomPago.Tipo="R";
			}
			if(this.comboBoxTipo.Text=="Cuaderno68")
			{
				this.FomPago.Tipo="D";
			}
			if(this.comboBoxTipo.Text=="Confirming")
			{
				this.FomPago.Tipo="G";
			}			

		}

		private void okButton_Click(object sender, EventArgs e)
		{

			F2();

		}

		private void cancelButton_Click(object sender, EventArgs e)
		{

			Escape();

		}
		protected override bool F2()
		{
			try
			{

				// When the code is empty nothing is saved and the form stays open, yet F2 still
				// returns true.
				if (dataOk())
				{
					//Siempre hay que pasar los datos de las pantallas a los 
					//objetos del negocio,para luego llamar a los controladores
					screenToObject();

					// Existence is checked by the code typed on screen, not by the object's prior
					// state.
					if (coreFactory.existsFormaDePago(this.getCodigo()))
					{
						coreFactory.updateFormaDePago(FomPago);
					}
					else
					{
						coreFactory.writeFormaDePago(FomPago);
					}
					// The due dates (FPAGOVTO) follow the number of due dates saved.
					coreFactory.updateVencimientosDeFormaDePago(FomPago);

					// Setting OK before Close makes FormClosing skip the unsaved-changes prompt.
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
			catch (OrathorException e)
			{
				// On any failure the error is shown modally and the form stays open with its
				// DialogResult unchanged.
				using (FormException formException = new FormException(e))
				{
					formException.ShowDialog();
				}
			}
			catch (Exception exc)
			{
				using (FormException formException = new FormException(exc))
				{
					formException.ShowDialog();
				}
			}

			return true;
		}

		private string getCodigo() {
            return this.objZalvovexTextEditorCodigo.Text;
        }


		/// <summary>
		/// The code being non-empty is the only check; description and numbers are not validated
		/// here.
		/// </summary>
		private bool dataOk()
		{
			bool ok = false;

			if(!this.objZalvovexTextEditorCodigo.Text.Equals(String.Empty))
			{
				ok = true;
			}

			return ok;
		}

		protected override bool Escape()
		{
			// Close raises FormClosing; if DialogResult is Cancel then, the unsaved-changes check
			// runs.
			this.Close();
			return true;
		}

		private void FormaDePagoEditForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.DialogResult == DialogResult.Cancel)
			{
				try
				{
					screenToObject();
					// Object is compared after screenToObject, so this reflects the current screen
					// values.
					if (FomPago.hasChanged())
					{
						DialogResult dialog = ZalvovexMessageBox.Show("¿Desea guardar los cambios realizados?",
							"Se han detectado cambios", ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,
							ZalvovexMessageBox.ZalvovexIcon.Question);
						switch (dialog)
						{
							case DialogResult.No:
								this.DialogResult = DialogResult.Cancel;
								break;
							case DialogResult.Yes:
								// F2 saves and closes with OK; if the code is empty or saving
								// fails, DialogResult stays non-OK and closing is cancelled so the
								// user can correct it.
								F2();
								if (this.DialogResult != DialogResult.OK)
								{
									e.Cancel = true;
								}
								break;
							case DialogResult.Cancel:
								// Cancel in the prompt keeps the form open with its edits.
								e.Cancel = true;
								break;
						}
					}
				}
				catch (Exception exc)
				{
					// Shown non-modally, and the close still goes ahead.
					FormException formException = new FormException(exc);
					formException.Show();
				}
			}
		}
	}
}
