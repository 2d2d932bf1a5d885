/*
 * Asks for a user name and password to authorize an audited operation requested by another form,
 * named by the sClaseLlamante string. Entrada puts the typed credentials into the shared
 * DatosUserGeneral just long enough for Seguridad.IsUsuarioValido to check them, then puts the
 * previous values back on every outcome. On success it sends the caller a list [form name, true],
 * writes a log entry stamped with the server time and closes. Any other close sends [form name,
 * false] instead, and every close releases this form's reference in the main menu.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

using BrariTor;

using Zalvovex.BasesDatos;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.EstructuraLogica;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.WinForms.Util;
using GarlaVan;

using Zalvovex.Interfaces.Util;

namespace ORATHOR.MenuPrincipal
{
	public class FormIntroducirUsuarioLog : System.Windows.Forms.Form
	{
		private string sDescripcionLog15;
		private string sDescripcionLog5;
		/// <summary>
		/// Must match one of the case labels in Entrada and the Closed handler, because it picks
		/// which form receives the result message.
		/// </summary>
		private string sClaseLlamante;
		private WelriTor.ZalvovexLabel objshmLabel_Contrasena;
		private WelriTor.ZalvovexLabel objshmLabel_Usuario;
		private WelriTor.ZalvovexTextEditor objshmTextEditor_Contrasena;
		private WelriTor.ZalvovexTextEditor objshmTextEditor_Usuario;
		private WelriTor.ZalvovexButton objshmButton_Validar;
		private System.ComponentModel.Container components = null;
		private Zalvovex.BasesDatos.BBDD objTransaccion;
		/// <summary>
		/// Stays true until a validation succeeds, so the Closed handler can tell a cancelled close
		/// from a completed one.
		/// </summary>
		private bool bSalidaForzadaPorElUsuario = true;

		/// <summary>
		/// Overload for a single description; the second log description is passed on as an empty
		/// string.
		/// </summary>
		public FormIntroducirUsuarioLog(string sParDescripcionLog15, string sClaseLlamante, BBDD objParTransaccion)
		{
			this.ConstructorPrivado(sParDescripcionLog15, "", sClaseLlamante, objParTransaccion);
		}

		public FormIntroducirUsuarioLog(string sParDescripcionLog15, string sParDescripcionLog5, string sClaseLlamante, BBDD objParTransaccion)
		{
			this.ConstructorPrivado(sParDescripcionLog15, sParDescripcionLog5, sClaseLlamante, objParTransaccion);
		}

		private void ConstructorPrivado(string sParDescripcionLog15, string sParDescripcionLog5, string sParClaseLlamante, BBDD objParTransaccion)
		{
			this.sDescripcionLog15 = sParDescripcionLog15;
			this.sDescripcionLog5 = sParDescripcionLog5;
			this.sClaseLlamante  = sParClaseLlamante;
			this.objTransaccion = objParTransaccion;
			
			InitializeComponent();
			
			objshmTextEditor_Contrasena.PasswordChar = '*';

			// Runs after InitializeComponent so that the controls it walks through already exist.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);

		}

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
		private void InitializeComponent() {
            this.objshmButton_Validar = new WelriTor.ZalvovexButton();
            this.objshmLabel_Contrasena = new WelriTor.ZalvovexLabel();
            this.objshmLabel_Usuario = new WelriTor.ZalvovexLabel();
            this.objshmTextEditor_Contrasena = new WelriTor.ZalvovexTextEditor();
            this.objshmTextEditor_Usuario = new WelriTor.ZalvovexTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditor_Contrasena)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditor_Usuario)).BeginInit();
            this.SuspendLayout();
            //
            // objshmButton_Validar
            //
            this.objshmButton_Validar.Clave = false;
            this.objshmButton_Validar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButton_Validar.Location = new System.Drawing.Point(146, 93);
            this.objshmButton_Validar.ModificableDiseño = true;
            this.objshmButton_Validar.ModificableHabilitado = true;
            this.objshmButton_Validar.ModificableVisible = true;
            this.objshmButton_Validar.Name = "objshmButton_Validar";
            this.objshmButton_Validar.Size = new System.Drawing.Size(75, 23);
            this.objshmButton_Validar.SoloLectura = false;
            this.objshmButton_Validar.TabIndex = 9;
            this.objshmButton_Validar.Text = "Validar";
            this.objshmButton_Validar.Click += new System.EventHandler(this.objshmButton_Validar_Click);
            //
            // objshmLabel_Contrasena
            //
            this.objshmLabel_Contrasena.Clave = false;
            this.objshmLabel_Contrasena.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmLabel_Contrasena.Location = new System.Drawing.Point(33, 63);
            this.objshmLabel_Contrasena.ModificableDiseño = true;
            this.objshmLabel_Contrasena.ModificableHabilitado = true;
            this.objshmLabel_Contrasena.ModificableVisible = true;
            this.objshmLabel_Contrasena.Name = "objshmLabel_Contrasena";
            this.objshmLabel_Contrasena.Size = new System.Drawing.Size(64, 16);
            this.objshmLabel_Contrasena.SoloLectura = false;
            this.objshmLabel_Contrasena.TabIndex = 7;
            this.objshmLabel_Contrasena.Text = "Contraseña";
            //
            // objshmLabel_Usuario
            //
            this.objshmLabel_Usuario.Clave = false;
            this.objshmLabel_Usuario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmLabel_Usuario.Location = new System.Drawing.Point(33, 32);
            this.objshmLabel_Usuario.ModificableDiseño = true;
            this.objshmLabel_Usuario.ModificableHabilitado = true;
            this.objshmLabel_Usuario.ModificableVisible = true;
            this.objshmLabel_Usuario.Name = "objshmLabel_Usuario";
            this.objshmLabel_Usuario.Size = new System.Drawing.Size(48, 16);
            this.objshmLabel_Usuario.SoloLectura = false;
            this.objshmLabel_Usuario.TabIndex = 5;
            this.objshmLabel_Usuario.Text = "Usuario";
            //
            // objshmTextEditor_Contrasena
            //
            this.objshmTextEditor_Contrasena.AutoSize = false;
            this.objshmTextEditor_Contrasena.Clave = false;
            this.objshmTextEditor_Contrasena.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTextEditor_Contrasena.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objshmTextEditor_Contrasena.Location = new System.Drawing.Point(101, 61);
            this.objshmTextEditor_Contrasena.ModificableDiseño = true;
            this.objshmTextEditor_Contrasena.ModificableHabilitado = true;
            this.objshmTextEditor_Contrasena.ModificableVisible = false;
            this.objshmTextEditor_Contrasena.Name = "objshmTextEditor_Contrasena";
            this.objshmTextEditor_Contrasena.Size = new System.Drawing.Size(120, 20);
            this.objshmTextEditor_Contrasena.SoloLectura = false;
            this.objshmTextEditor_Contrasena.TabIndex = 8;
            this.objshmTextEditor_Contrasena.KeyDown += new System.Windows.Forms.KeyEventHandler(this.objshmTextEditor_Contrasena_KeyDown);
            //
            // objshmTextEditor_Usuario
            //
            this.objshmTextEditor_Usuario.AutoSize = false;
            this.objshmTextEditor_Usuario.Clave = false;
            this.objshmTextEditor_Usuario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTextEditor_Usuario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objshmTextEditor_Usuario.Location = new System.Drawing.Point(101, 30);
            this.objshmTextEditor_Usuario.ModificableDiseño = true;
            this.objshmTextEditor_Usuario.ModificableHabilitado = true;
            this.objshmTextEditor_Usuario.ModificableVisible = false;
            this.objshmTextEditor_Usuario.Name = "objshmTextEditor_Usuario";
            this.objshmTextEditor_Usuario.Size = new System.Drawing.Size(120, 20);
            this.objshmTextEditor_Usuario.SoloLectura = false;
            this.objshmTextEditor_Usuario.TabIndex = 6;
            this.objshmTextEditor_Usuario.KeyDown += new System.Windows.Forms.KeyEventHandler(this.objshmTextEditor_Usuario_KeyDown);
            //
            // FormIntroducirUsuarioLog
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(255, 146);
            this.Controls.Add(this.objshmButton_Validar);
            this.Controls.Add(this.objshmLabel_Contrasena);
            this.Controls.Add(this.objshmLabel_Usuario);
            this.Controls.Add(this.objshmTextEditor_Contrasena);
            this.Controls.Add(this.objshmTextEditor_Usuario);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormIntroducirUsuarioLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Validar Usuario";
            this.Closed += new System.EventHandler(this.FormIntroducirUsuarioLog_Closed);
            this.Load += new System.EventHandler(this.FormIntroducirUsuarioLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditor_Contrasena)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditor_Usuario)).EndInit();
            this.ResumeLayout(false);

        }

		private void FormIntroducirUsuarioLog_Load(object sender, System.EventArgs e)
		{
			ZalvovexMessageBox.Show("A continuación se le pedira usuario y password para la creación de una auditoría", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
		}

		/// <summary>
		/// Validates the entered credentials and, if they are valid, notifies the calling form and
		/// writes the audit log entry. The Validar button and Enter in either text box all lead
		/// here.
		/// </summary>
		private void Entrada()
		{
			// Saved first because the validation reads the shared DatosUserGeneral values, which
			// are overwritten just below and must be restored afterwards.
			string sUsuarioAnterior = DatosUserGeneral.Nombre;
			string sPasswordAnterior = DatosUserGeneral.Password;
			try	
			{

				// Only trailing whitespace is removed, so leading spaces stay part of the name and
				// password.
				DatosUserGeneral.Nombre = this.objshmTextEditor_Usuario.Text.TrimEnd();
				DatosUserGeneral.Password = this.objshmTextEditor_Contrasena.Text.TrimEnd();
				//Se comprueba si el usuario y la contraseña introducidos son válidos
				bool bUsuarioValido = Seguridad.IsUsuarioValido(this.objTransaccion);

				if(bUsuarioValido)
				{
					ArrayList alObjParametros = new ArrayList();
					switch (sClaseLlamante)
					{
						case "FormFacturacionDeVenta":
							alObjParametros.Add(this.Name);
							alObjParametros.Add(true);
							Comunicacion.ModuloGestionComercial.ProcesosDiarios.getFormFacturacionDeVenta().Mensaje(alObjParametros);
							break;
						case "FormImportacionBC3":
							alObjParametros.Add(this.Name);
							alObjParametros.Add(true);
							Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.getFormImportacionBC3().Mensaje(alObjParametros);
							break;
						case "FormBorrarFactura":
							alObjParametros.Add(this.Name);
							alObjParametros.Add(true);
							Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormBorrarFactura().Mensaje(alObjParametros);
							break;
						case "FormDesbloqueoIva":
							alObjParametros.Add(this.Name);
							alObjParametros.Add(true);
							Comunicacion.ModuloContabilidad.ProcesosEspeciales.getFormDesbloqueoIva().Mensaje(alObjParametros);
							break;
						case "FormSubcontratasCapitulos":
							alObjParametros.Add(this.Name);
							alObjParametros.Add(true);
							Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.GetFormSubcontratasCapitulos("","","").Mensaje(alObjParametros);
							break;
						case "FormSubcontratasDescompuestos":
							alObjParametros.Add(this.Name);
							alObjParametros.Add(true);
							Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.GetFormSubcontratasDescompuestos("","","",0,"").Mensaje(alObjParametros);
							break;
						default:
							// An unknown caller ends up in the ZalvovexExceptionOld handler below,
							// where the credentials are restored and the error form is shown. The
							// form stays open and nothing is logged.
							throw new ZalvovexExceptionOld(string.Concat("No implementado en petición de auditoría para la clase llamante: ", this.sClaseLlamante));
					}//end switch
									
					//Se regraba la que estaba cuando se realizó la pregunta
					BrariTor.DatosUserGeneral.Nombre = sUsuarioAnterior;
					BrariTor.DatosUserGeneral.Password = sPasswordAnterior;
					//Ahora es cuando se tiene que hacer porque sino el tiempo de la auditoria es demasiado rapido
					DateTime oFechaHoraServidor = FuncionesGenericas.GetFechaHoraServer(this.objTransaccion);
					// The time text is padded to two digits per part, so 9:05:07 on the server
					// becomes "09:05:07".
					LogsSg.InsertarRegistroTransaccion(this.objTransaccion,
						oFechaHoraServidor,
						System.Convert.ToString(oFechaHoraServidor.Hour).PadLeft(2,'0') + ":" + System.Convert.ToString(oFechaHoraServidor.Minute).PadLeft(2,'0') + ":" + System.Convert.ToString(oFechaHoraServidor.Second).PadLeft(2,'0'),
						BrariTor.DatosUserGeneral.Nombre,
						this.sDescripcionLog15,
						this.sDescripcionLog5);

					// Cleared before Close so that the Closed handler does not also send the
					// caller a false result.
					this.bSalidaForzadaPorElUsuario = false;

					this.Close();
				}else
				{
					// A rejected login restores the previous credentials and leaves the form open
					// for another try.
					BrariTor.DatosUserGeneral.Nombre = sUsuarioAnterior;
					BrariTor.DatosUserGeneral.Password = sPasswordAnterior;
					ZalvovexMessageBox.Show("Usuario o contraseña incorrectos");
				}
			}catch (ZalvovexExceptionOld exc)
			{
				BrariTor.DatosUserGeneral.Nombre = sUsuarioAnterior;
				BrariTor.DatosUserGeneral.Password = sPasswordAnterior;
				FormException formulario = new FormException(exc);
				formulario.ShowDialog();
			} 
			catch (Exception exc) 
			{
				// Any other exception gets the same restore and error form as the
				// ZalvovexExceptionOld handler.
				BrariTor.DatosUserGeneral.Nombre = sUsuarioAnterior;
				BrariTor.DatosUserGeneral.Password = sPasswordAnterior;

				FormException formulario = new FormException(exc);
				formulario.ShowDialog();
			}
		}

		private void objshmButton_Validar_Click(object sender, System.EventArgs e)
		{
			this.Entrada();
		}

		private void objshmTextEditor_Usuario_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Key value 13 is Enter, which validates just as the button does.
			if(e.KeyValue == 13)
				Entrada();
		}

		private void objshmTextEditor_Contrasena_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyValue == 13)
				Entrada();
		}

		/// <summary>
		/// Reports a cancellation to the caller unless Entrada finished successfully. This switch
		/// has no default case, so an unknown caller gets no message.
		/// </summary>
		private void FormIntroducirUsuarioLog_Closed(object sender, System.EventArgs e)
		{
			if(this.bSalidaForzadaPorElUsuario)
			{
				ArrayList alObjParametros = new ArrayList();
				switch (sClaseLlamante)
				{
					case "FormFacturacionDeVenta":
						alObjParametros.Add(this.Name);
						alObjParametros.Add(false);
						Comunicacion.ModuloGestionComercial.ProcesosDiarios.getFormFacturacionDeVenta().Mensaje(alObjParametros);
						break;
					// Accepted as another name for the same caller; Entrada has no case for it, so
					// validating with this value throws there.
					case "ImportacionPresupuestosBC3":
					case "FormImportacionBC3":
						alObjParametros.Add(this.Name);
						alObjParametros.Add(false);
						Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.getFormImportacionBC3().Mensaje(alObjParametros);
						break;
					case "FormBorrarFactura":
						alObjParametros.Add(this.Name);
						alObjParametros.Add(false);
						Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormBorrarFactura().Mensaje(alObjParametros);
						break;
					case "FormDesbloqueoIva":
						alObjParametros.Add(this.Name);
						alObjParametros.Add(false);
						Comunicacion.ModuloContabilidad.ProcesosEspeciales.getFormDesbloqueoIva().Mensaje(alObjParametros);
						break;
					case "FormSubcontratasCapitulos":
						alObjParametros.Add(this.Name);
						alObjParametros.Add(false);
						Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.GetFormSubcontratasCapitulos("","","").Mensaje(alObjParametros);
						break;
					case "FormSubcontratasDescompuestos":
						alObjParametros.Add(this.Name);
						alObjParametros.Add(false);
						Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.GetFormSubcontratasDescompuestos("","","",0,"").Mensaje(alObjParametros);
						break;
				}//end switch
			}
			// Runs on every close, whether or not the validation succeeded.
			Comunicacion.MenuPrincipal.liberarReferencia(this.Name);
		}

	}
}
