/*
 * Shows a small dialog where the user picks a reservation type, either sale or rental, from an
 * option set. The constructor stores the reservation, product, company, seller and group codes.
 * When Aceptar is pressed with the first option checked, those codes are passed to the reservation
 * form, which opens modally. Any other selection only shows a message and leaves this dialog open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using WelriTor;

using ORATHOR.Comunicacion.ModuloPromotora;

namespace ORATHOR.ModuloPromotora.ModuloReservas
{
	public class FormTipoReserva : Form,IScreenId
	{
		private WelriTor.ZalvovexOptionSet objZalvovexOptionSetSeparador;
		private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
		private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
		/// <summary>
		/// These codes are assigned after regionalization and setScreenId, so neither of those
		/// calls can read them; they are only used when Aceptar is pressed.
		/// </summary>
		private long iCodigoReserva;
		private string sCodigoProducto;
		private string sCodigoEmpresa;
		private string sCodigoVendedor;
		private string sCodigoGrupo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormTipoReserva(long iCodReserva, string sCodProducto, string sEmpresa,string sCodVendedor, string sCodGrupo)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Regionalizar el formulario
			Regionalizar.recorrerControles(this,"0800014",VelvoRia.LogicaNegocio.DatosUser.Idioma);
			setScreenId();

			iCodigoReserva=iCodReserva;
			sCodigoProducto=sCodProducto;
			sCodigoEmpresa=sEmpresa;
			sCodigoVendedor=sCodVendedor;
			sCodigoGrupo=sCodGrupo;
		}

		/// <summary>
		/// Clean up any resources being used.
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

		private void InitializeComponent()
		{
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.objZalvovexOptionSetSeparador = new WelriTor.ZalvovexOptionSet();
			this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetSeparador)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexOptionSetSeparador
			// 
			this.objZalvovexOptionSetSeparador.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.objZalvovexOptionSetSeparador.CausesValidation = false;
			this.objZalvovexOptionSetSeparador.Clave = false;
			this.objZalvovexOptionSetSeparador.ColorDeFondo = System.Drawing.Color.Empty;
			appearance1.FontData.BoldAsString = "True";
			appearance1.FontData.SizeInPoints = 10F;
			valueListItem1.Appearance = appearance1;
			valueListItem1.DataValue = "Venta";
			valueListItem1.DisplayText = "  Reserva de Venta";
			appearance2.FontData.BoldAsString = "True";
			appearance2.FontData.SizeInPoints = 10F;
			valueListItem2.Appearance = appearance2;
			valueListItem2.DataValue = "Alquiler";
			valueListItem2.DisplayText = "  Reserva de Alquiler";
			this.objZalvovexOptionSetSeparador.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																								  valueListItem1,
																								  valueListItem2});
			this.objZalvovexOptionSetSeparador.ItemSpacingVertical = 10;
			this.objZalvovexOptionSetSeparador.Location = new System.Drawing.Point(64, 27);
			this.objZalvovexOptionSetSeparador.ModificableDiseño = true;
			this.objZalvovexOptionSetSeparador.ModificableHabilitado = true;
			this.objZalvovexOptionSetSeparador.ModificableVisible = true;
			this.objZalvovexOptionSetSeparador.Name = "objZalvovexOptionSetSeparador";
			this.objZalvovexOptionSetSeparador.Size = new System.Drawing.Size(157, 56);
			this.objZalvovexOptionSetSeparador.SoloLectura = false;
			this.objZalvovexOptionSetSeparador.TabIndex = 1;
			// 
			// objZalvovexButtonCancelar
			// 
			this.objZalvovexButtonCancelar.Clave = false;
			this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(163, 99);
			this.objZalvovexButtonCancelar.ModificableDiseño = true;
			this.objZalvovexButtonCancelar.ModificableHabilitado = true;
			this.objZalvovexButtonCancelar.ModificableVisible = true;
			this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
			this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(75, 23);
			this.objZalvovexButtonCancelar.SoloLectura = false;
			this.objZalvovexButtonCancelar.TabIndex = 5;
			this.objZalvovexButtonCancelar.Text = "Cancelar";
			this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
			// 
			// objZalvovexButtonAceptar
			// 
			this.objZalvovexButtonAceptar.Clave = false;
			this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(51, 99);
			this.objZalvovexButtonAceptar.ModificableDiseño = true;
			this.objZalvovexButtonAceptar.ModificableHabilitado = true;
			this.objZalvovexButtonAceptar.ModificableVisible = true;
			this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
			this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(75, 23);
			this.objZalvovexButtonAceptar.SoloLectura = false;
			this.objZalvovexButtonAceptar.TabIndex = 4;
			this.objZalvovexButtonAceptar.Text = "Aceptar";
			this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
			// 
			// FormTipoReserva
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(288, 149);
			this.Controls.Add(this.objZalvovexButtonCancelar);
			this.Controls.Add(this.objZalvovexButtonAceptar);
			this.Controls.Add(this.objZalvovexOptionSetSeparador);
			this.Name = "FormTipoReserva";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Tipo de Reserva";
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetSeparador)).EndInit();
			this.ResumeLayout(false);

		}
		#region Métodos para eventos

		private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
		{
			// Index 0 is the first item added in InitializeComponent, whose DataValue is Venta;
			// any other index, including the Alquiler item, takes the else branch.
			if (this.objZalvovexOptionSetSeparador.CheckedIndex==0)
			{
				// En principio solo la reserva de venta
				Reservas.FormReservas objFormReservas=ORATHOR.Comunicacion.ModuloPromotora.Reservas.getFormReservas(iCodigoReserva,sCodigoProducto,sCodigoEmpresa,sCodigoVendedor,sCodigoGrupo,VelvoRia.LogicaNegocio.Enumerados.TipoAccion.Ninguna);
				// Mostrar el formulario de reserva de venta
				objFormReservas.ShowDialog();

				// Cierro la ventana de selección de tipo de Reserva
				this.Close();
			}
			else{
				// Mensaje para que te muestre que esa opción no está implementada aún.
				ZalvovexMessageBox.Show("Opción aún no implementada");
			}
		}
		#endregion

		#region IScreenObject
		public void setScreenId()
		{
			VelvoRia.WinForms.Util.ScreenId objScreenId=new VelvoRia.WinForms.Util.ScreenId("08","0800014");
			// The screen id text is appended, so calling this twice would repeat it in the title.
			this.Text+=objScreenId.ToString();
		}
		#endregion

	}
}
