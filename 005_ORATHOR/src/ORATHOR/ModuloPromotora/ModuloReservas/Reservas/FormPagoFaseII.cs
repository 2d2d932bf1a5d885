/*
 * Splits a reservation's Fase II total into a schedule of due-date rows held in a grid that loads
 * and saves res_F2 rows, and keeps the direct-debit bank account those rows are charged to. On
 * opening, InitializeForm builds the grid for the given reservation, renewal and company, and
 * CargarDatosIniciales copies the account from the first row and shows the amount still left to
 * split. Generar runs ComprobacionesErrorProvider, then appends rows either in fixed day steps
 * (AgregarVencimientos) or on the same day of each month (AgregarVencimientosMismoDia with
 * calcularProxVencimiento). Both paths then recompute the IVA and Montante columns and the totals
 * boxes. Confirmar, or answering Yes when closing with unsaved changes, needs a valid IBAN, every
 * due date inside the contract and financing limits, and a net total exactly equal to dTotalFase
 * before the grid is confirmed and the reservation's account updated in a transaction.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;
using Zalvovex.BasesDatos;
using GarlaVan;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor;
using VelvoRia.Utils;
using VelvoRia.WinForms.Util;
using WelriTor;
using Zalvovex.WinForms.Util;
using SQLOrathor = VelvoRia.SQLOrathor;

namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas
{
	/// <summary>
	/// Descripción breve de FormPagoFaseII.
	/// </summary>
	public class FormPagoFaseII : System.Windows.Forms.Form,IScreenId
	{
		private ZalvovexGroupBox objZalvovexGroupBoxGeneracion;
		private ZalvovexGroupBox objZalvovexGroupBoxVencimientos;
		private ZalvovexGroupBox objZalvovexGroupBoxTotales;
		private ZalvovexButton objZalvovexButtonConfirmar;
		private ZalvovexButton objZalvovexButtonSalir;
		private ZalvovexLabel zalvovexLabel5;
		private ZalvovexLabel zalvovexLabel6;
		private ZalvovexLabel zalvovexLabel7;
		private ZalvovexComboEditor objZalvovexComboEditorTipoDoc;
		private ZalvovexLabel zalvovexLabel8;
		private ZalvovexLabel zalvovexLabel9;
		private ZalvovexLabel zalvovexLabel10;
		private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
		private ZalvovexComboEditor objZalvovexComboEditorPeriodicidad;
		private ZalvovexGridSoloClass objZalvovexGridSoloClassVencimientos;
		private System.Windows.Forms.ErrorProvider objErrorProviderBanco;
		private System.Windows.Forms.ErrorProvider objErrorProviderAgencia;
		/// <summary>
		/// Company code, reservation and renewal numbers, VAT percentage, seller group, promotion,
		/// Fase II total and contract date are set once by the constructor. They filter the grid
		/// query, fill the key columns of every generated row and bound the due-date checks in
		/// ValidarFechaVto.
		/// </summary>
		private string sEmpresa = string.Empty;
		private long iCodReserva = 0;
		private long iCodRenovacion = 0;
		/// <summary>
		/// A whole percentage. ActualizarCamposExternos and BeforeCellDeactivate divide it by 100,
		/// so 21 gives IVA of 21 on a net of 100.
		/// </summary>
		private long iPorcentajeIva = 0;
		private string sCodGrupVend = string.Empty;
		private string sPromocion = string.Empty;
		/// <summary>
		/// Stays -1 only until the constructor runs. Confirmar and the closing save require TotNeto
		/// to equal it exactly, and ComprobacionesErrorProvider rejects an Importe above it.
		/// </summary>
		private decimal dTotalFase = -1;
		/// <summary>
		/// Holds only the date part (see the constructor), so due dates are compared as whole days.
		/// </summary>
		private DateTime objDateTimeFechaContrato = DateTime.MinValue;
		private ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporte;
		private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotal;
		private System.Windows.Forms.ErrorProvider objErrorProviderCuenta;
		private ZalvovexNumericEditor objZalvovexNumericEditorNVtos;
		private System.Windows.Forms.ErrorProvider objErrorProviderNVtos;
		private System.Windows.Forms.ErrorProvider objErrorProviderFecha;
		private ZalvovexButton objZalvovexButtonGenerar;
		private System.Windows.Forms.ErrorProvider objErrorProviderImporte;
		private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
		private ZalvovexWinGrid objZalvovexWinGridVencimientos;
		private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotNeto;
		private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotIva;
		private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotInt;
		private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotMont;
		private System.Windows.Forms.ErrorProvider objErrorProviderDC;
		private ZalvovexCheckEditor objZalvovexCheckEditorDia;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Month offset read only by the Quincenal branch of calcularProxVencimiento. It starts at
		/// 1, grows after each even-counted row, and AgregarVencimientosMismoDia resets it to 1 so
		/// the next generation starts fresh.
		/// </summary>
		private int iContMes = 1;
		/// <summary>
		/// Filled in InitializeForm with the current user's roles; the first role with permission
		/// for screen 0800023 supplies the grid's IdRol.
		/// </summary>
		private BusinessContainer<RolOrathor> roles = null;

		//atributos para iban
		private ZalvovexGroupBox objZalvovexGroupBoxDomicialiacion;
 
		private ZalvovexTextEditor objZalvovexTextEditorBic;
		private ZalvovexLabel zalvovexLabel13;
		private ZalvovexTextEditor objZalvovexTextEditorIban;
		private ZalvovexTextEditor objZalvovexTextEditorIbanDc;
		private ZalvovexTextEditor objZalvovexTextEditorIbanPais;
		private ZalvovexLabel zalvovexLabel12;
		private ZalvovexLabel zalvovexLabel11;
		private ZalvovexButton objZalvovexButtonCambiarCuenta;
		
		private ZalvovexTextEditor objZalvovexTextEditorAgenciaDen;
		private ZalvovexButton objZalvovexButtonAgencias;
		private ZalvovexTextEditor objZalvovexTextEditorAgencia;
		private ZalvovexLabel zalvovexLabel4;
		private ZalvovexTextEditor objZalvovexTextEditorCuenta;
		private ZalvovexLabel zalvovexLabel3;
		private ZalvovexTextEditor objZalvovexTextEditorBancoDen;
		private ZalvovexButton objZalvovexButtonBancos;
		private ZalvovexTextEditor objZalvovexTextEditorDC;
		private ZalvovexTextEditor objZalvovexTextEditorBanco;
		private ZalvovexLabel zalvovexLabel2;
		private ZalvovexLabel zalvovexLabel1;
		private ZalvovexLabel zalvovexLabel14;
		/// <summary>
		/// Created on first use by GetCore and reused afterwards.
		/// </summary>
		private ICore objCore = null;

		/// <summary>
		/// Limpiar los recursos que se estén usando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The error providers were created with this.components as their container, so
			// disposing it here releases them together with the other designer components.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objErrorProviderBanco = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderAgencia = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderCuenta = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderNVtos = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderFecha = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderImporte = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderDC = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexGroupBoxTotales = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexCurrencyEditorTotMont = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorTotInt = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorTotIva = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorTotNeto = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexGroupBoxVencimientos = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexWinGridVencimientos = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexGroupBoxGeneracion = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexCheckEditorDia = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexNumericEditorNVtos = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexCurrencyEditorTotal = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorImporte = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexComboEditorPeriodicidad = new WelriTor.ZalvovexComboEditor();
			this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexButtonGenerar = new WelriTor.ZalvovexButton();
			this.zalvovexLabel10 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel9 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
			this.objZalvovexComboEditorTipoDoc = new WelriTor.ZalvovexComboEditor();
			this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
			this.objZalvovexGroupBoxDomicialiacion = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexTextEditorBic = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel13 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorIban = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorIbanDc = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorIbanPais = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel12 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel11 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonCambiarCuenta = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorAgenciaDen = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonAgencias = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorAgencia = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCuenta = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorBancoDen = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonBancos = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorDC = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorBanco = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel14 = new WelriTor.ZalvovexLabel();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBanco)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAgencia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNVtos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDC)).BeginInit();
			this.objZalvovexGroupBoxTotales.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotMont)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotInt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotIva)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotNeto)).BeginInit();
			this.objZalvovexGroupBoxVencimientos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridVencimientos)).BeginInit();
			this.objZalvovexGroupBoxGeneracion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNVtos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPeriodicidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoDoc)).BeginInit();
			this.objZalvovexGroupBoxDomicialiacion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorBic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorIban)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorIbanDc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorIbanPais)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAgenciaDen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAgencia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorBancoDen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorBanco)).BeginInit();
			this.SuspendLayout();
			// 
			// objErrorProviderBanco
			// 
			this.objErrorProviderBanco.ContainerControl = this;
			// 
			// objErrorProviderAgencia
			// 
			this.objErrorProviderAgencia.ContainerControl = this;
			// 
			// objErrorProviderCuenta
			// 
			this.objErrorProviderCuenta.ContainerControl = this;
			// 
			// objErrorProviderNVtos
			// 
			this.objErrorProviderNVtos.ContainerControl = this;
			// 
			// objErrorProviderFecha
			// 
			this.objErrorProviderFecha.ContainerControl = this;
			// 
			// objErrorProviderImporte
			// 
			this.objErrorProviderImporte.ContainerControl = this;
			// 
			// objErrorProviderGrid
			// 
			this.objErrorProviderGrid.ContainerControl = this;
			// 
			// objErrorProviderDC
			// 
			this.objErrorProviderDC.ContainerControl = this;
			// 
			// objZalvovexButtonSalir
			// 
			this.objZalvovexButtonSalir.Clave = false;
			this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonSalir.Location = new System.Drawing.Point(745, 581);
			this.objZalvovexButtonSalir.ModificableDiseño = true;
			this.objZalvovexButtonSalir.ModificableHabilitado = true;
			this.objZalvovexButtonSalir.ModificableVisible = true;
			this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
			this.objZalvovexButtonSalir.ZalvovexVisible = true;
			this.objZalvovexButtonSalir.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButtonSalir.SoloLectura = false;
			this.objZalvovexButtonSalir.TabIndex = 5;
			this.objZalvovexButtonSalir.Text = "Salir";
			this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(644, 581);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 4;
			this.objZalvovexButtonConfirmar.Text = "Confirmar";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			// 
			// objZalvovexGroupBoxTotales
			// 
			this.objZalvovexGroupBoxTotales.Clave = false;
			this.objZalvovexGroupBoxTotales.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorTotMont);
			this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorTotInt);
			this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorTotIva);
			this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorTotNeto);
			this.objZalvovexGroupBoxTotales.Location = new System.Drawing.Point(8, 520);
			this.objZalvovexGroupBoxTotales.ModificableDiseño = true;
			this.objZalvovexGroupBoxTotales.ModificableHabilitado = true;
			this.objZalvovexGroupBoxTotales.ModificableVisible = true;
			this.objZalvovexGroupBoxTotales.Name = "objZalvovexGroupBoxTotales";
			this.objZalvovexGroupBoxTotales.ZalvovexVisible = true;
			this.objZalvovexGroupBoxTotales.Size = new System.Drawing.Size(831, 56);
			this.objZalvovexGroupBoxTotales.SoloLectura = false;
			this.objZalvovexGroupBoxTotales.TabIndex = 3;
			this.objZalvovexGroupBoxTotales.TabStop = false;
			this.objZalvovexGroupBoxTotales.Text = "Totales";
			// 
			// objZalvovexCurrencyEditorTotMont
			// 
			this.objZalvovexCurrencyEditorTotMont.Clave = false;
			this.objZalvovexCurrencyEditorTotMont.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorTotMont.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorTotMont.Location = new System.Drawing.Point(712, 24);
			this.objZalvovexCurrencyEditorTotMont.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorTotMont.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorTotMont.ModificableVisible = true;
			this.objZalvovexCurrencyEditorTotMont.Name = "objZalvovexCurrencyEditorTotMont";
			this.objZalvovexCurrencyEditorTotMont.PromptChar = ' ';
			this.objZalvovexCurrencyEditorTotMont.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorTotMont.Size = new System.Drawing.Size(100, 21);
			this.objZalvovexCurrencyEditorTotMont.SoloLectura = false;
			this.objZalvovexCurrencyEditorTotMont.TabIndex = 3;
			// 
			// objZalvovexCurrencyEditorTotInt
			// 
			this.objZalvovexCurrencyEditorTotInt.Clave = false;
			this.objZalvovexCurrencyEditorTotInt.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorTotInt.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorTotInt.Location = new System.Drawing.Point(600, 24);
			this.objZalvovexCurrencyEditorTotInt.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorTotInt.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorTotInt.ModificableVisible = true;
			this.objZalvovexCurrencyEditorTotInt.Name = "objZalvovexCurrencyEditorTotInt";
			this.objZalvovexCurrencyEditorTotInt.PromptChar = ' ';
			this.objZalvovexCurrencyEditorTotInt.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorTotInt.Size = new System.Drawing.Size(100, 21);
			this.objZalvovexCurrencyEditorTotInt.SoloLectura = false;
			this.objZalvovexCurrencyEditorTotInt.TabIndex = 2;
			// 
			// objZalvovexCurrencyEditorTotIva
			// 
			this.objZalvovexCurrencyEditorTotIva.Clave = false;
			this.objZalvovexCurrencyEditorTotIva.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorTotIva.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorTotIva.Location = new System.Drawing.Point(488, 24);
			this.objZalvovexCurrencyEditorTotIva.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorTotIva.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorTotIva.ModificableVisible = true;
			this.objZalvovexCurrencyEditorTotIva.Name = "objZalvovexCurrencyEditorTotIva";
			this.objZalvovexCurrencyEditorTotIva.PromptChar = ' ';
			this.objZalvovexCurrencyEditorTotIva.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorTotIva.Size = new System.Drawing.Size(100, 21);
			this.objZalvovexCurrencyEditorTotIva.SoloLectura = false;
			this.objZalvovexCurrencyEditorTotIva.TabIndex = 1;
			// 
			// objZalvovexCurrencyEditorTotNeto
			// 
			this.objZalvovexCurrencyEditorTotNeto.Clave = false;
			this.objZalvovexCurrencyEditorTotNeto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorTotNeto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorTotNeto.Location = new System.Drawing.Point(376, 24);
			this.objZalvovexCurrencyEditorTotNeto.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorTotNeto.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorTotNeto.ModificableVisible = true;
			this.objZalvovexCurrencyEditorTotNeto.Name = "objZalvovexCurrencyEditorTotNeto";
			this.objZalvovexCurrencyEditorTotNeto.PromptChar = ' ';
			this.objZalvovexCurrencyEditorTotNeto.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorTotNeto.Size = new System.Drawing.Size(100, 21);
			this.objZalvovexCurrencyEditorTotNeto.SoloLectura = false;
			this.objZalvovexCurrencyEditorTotNeto.TabIndex = 0;
			// 
			// objZalvovexGroupBoxVencimientos
			// 
			this.objZalvovexGroupBoxVencimientos.Clave = false;
			this.objZalvovexGroupBoxVencimientos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxVencimientos.Controls.Add(this.objZalvovexWinGridVencimientos);
			this.objZalvovexGroupBoxVencimientos.Location = new System.Drawing.Point(8, 264);
			this.objZalvovexGroupBoxVencimientos.ModificableDiseño = true;
			this.objZalvovexGroupBoxVencimientos.ModificableHabilitado = true;
			this.objZalvovexGroupBoxVencimientos.ModificableVisible = true;
			this.objZalvovexGroupBoxVencimientos.Name = "objZalvovexGroupBoxVencimientos";
			this.objZalvovexGroupBoxVencimientos.ZalvovexVisible = true;
			this.objZalvovexGroupBoxVencimientos.Size = new System.Drawing.Size(831, 250);
			this.objZalvovexGroupBoxVencimientos.SoloLectura = false;
			this.objZalvovexGroupBoxVencimientos.TabIndex = 2;
			this.objZalvovexGroupBoxVencimientos.TabStop = false;
			this.objZalvovexGroupBoxVencimientos.Text = "Vencimientos generados";
			// 
			// objZalvovexWinGridVencimientos
			// 
			this.objZalvovexWinGridVencimientos.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.objZalvovexWinGridVencimientos.Clave = false;
			this.objZalvovexWinGridVencimientos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridVencimientos.EventCounter = 0;
			this.objZalvovexWinGridVencimientos.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexWinGridVencimientos.ModificableDiseño = true;
			this.objZalvovexWinGridVencimientos.ModificableHabilitado = true;
			this.objZalvovexWinGridVencimientos.ModificableVisible = false;
			this.objZalvovexWinGridVencimientos.Name = "objZalvovexWinGridVencimientos";
			this.objZalvovexWinGridVencimientos.ZalvovexVisible = true;
			this.objZalvovexWinGridVencimientos.Size = new System.Drawing.Size(807, 224);
			this.objZalvovexWinGridVencimientos.SoloLectura = false;
			this.objZalvovexWinGridVencimientos.TabIndex = 0;
			this.objZalvovexWinGridVencimientos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridVencimientos.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGridVencimientos_AfterEnterEditMode);
			this.objZalvovexWinGridVencimientos.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGridVencimientos_AfterRowsDeleted);
			this.objZalvovexWinGridVencimientos.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridVencimientos_BeforeCellDeactivate);
			this.objZalvovexWinGridVencimientos.Leave += new System.EventHandler(this.objZalvovexWinGridVencimientos_Leave);
			// 
			// objZalvovexGroupBoxGeneracion
			// 
			this.objZalvovexGroupBoxGeneracion.Clave = false;
			this.objZalvovexGroupBoxGeneracion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxGeneracion.Controls.Add(this.objZalvovexCheckEditorDia);
			this.objZalvovexGroupBoxGeneracion.Controls.Add(this.objZalvovexNumericEditorNVtos);
			this.objZalvovexGroupBoxGeneracion.Controls.Add(this.objZalvovexCurrencyEditorTotal);
			this.objZalvovexGroupBoxGeneracion.Controls.Add(this.objZalvovexCurrencyEditorImporte);
			this.objZalvovexGroupBoxGeneracion.Controls.Add(this.objZalvovexComboEditorPeriodicidad);
			this.objZalvovexGroupBoxGeneracion.Controls.Add(this.objZalvovexDateTimeEditorFecha);
			this.objZalvovexGroupBoxGeneracion.Controls.Add(this.objZalvovexButtonGenerar);
			this.objZalvovexGroupBoxGeneracion.Controls.Add(this.zalvovexLabel10);
			this.objZalvovexGroupBoxGeneracion.Controls.Add(this.zalvovexLabel9);
			this.objZalvovexGroupBoxGeneracion.Controls.Add(this.zalvovexLabel8);
			this.objZalvovexGroupBoxGeneracion.Controls.Add(this.objZalvovexComboEditorTipoDoc);
			this.objZalvovexGroupBoxGeneracion.Controls.Add(this.zalvovexLabel7);
			this.objZalvovexGroupBoxGeneracion.Controls.Add(this.zalvovexLabel6);
			this.objZalvovexGroupBoxGeneracion.Controls.Add(this.zalvovexLabel5);
			this.objZalvovexGroupBoxGeneracion.Location = new System.Drawing.Point(8, 135);
			this.objZalvovexGroupBoxGeneracion.ModificableDiseño = true;
			this.objZalvovexGroupBoxGeneracion.ModificableHabilitado = true;
			this.objZalvovexGroupBoxGeneracion.ModificableVisible = true;
			this.objZalvovexGroupBoxGeneracion.Name = "objZalvovexGroupBoxGeneracion";
			this.objZalvovexGroupBoxGeneracion.ZalvovexVisible = true;
			this.objZalvovexGroupBoxGeneracion.Size = new System.Drawing.Size(831, 120);
			this.objZalvovexGroupBoxGeneracion.SoloLectura = false;
			this.objZalvovexGroupBoxGeneracion.TabIndex = 1;
			this.objZalvovexGroupBoxGeneracion.TabStop = false;
			this.objZalvovexGroupBoxGeneracion.Text = "Generación de vencimientos";
			// 
			// objZalvovexCheckEditorDia
			// 
			this.objZalvovexCheckEditorDia.Clave = false;
			this.objZalvovexCheckEditorDia.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorDia.Location = new System.Drawing.Point(606, 53);
			this.objZalvovexCheckEditorDia.ModificableDiseño = true;
			this.objZalvovexCheckEditorDia.ModificableHabilitado = true;
			this.objZalvovexCheckEditorDia.ModificableVisible = true;
			this.objZalvovexCheckEditorDia.Name = "objZalvovexCheckEditorDia";
			this.objZalvovexCheckEditorDia.ZalvovexVisible = true;
			this.objZalvovexCheckEditorDia.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexCheckEditorDia.SoloLectura = true;
			this.objZalvovexCheckEditorDia.TabIndex = 10;
			this.objZalvovexCheckEditorDia.TabStop = false;
			this.objZalvovexCheckEditorDia.Text = "Mismo día";
			// 
			// objZalvovexNumericEditorNVtos
			// 
			this.objZalvovexNumericEditorNVtos.Clave = false;
			this.objZalvovexNumericEditorNVtos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorNVtos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexNumericEditorNVtos.Location = new System.Drawing.Point(298, 51);
			this.objZalvovexNumericEditorNVtos.MaskInput = "nnnnnnnnn";
			this.objZalvovexNumericEditorNVtos.MinValue = 0;
			this.objZalvovexNumericEditorNVtos.ModificableDiseño = true;
			this.objZalvovexNumericEditorNVtos.ModificableHabilitado = true;
			this.objZalvovexNumericEditorNVtos.ModificableVisible = true;
			this.objZalvovexNumericEditorNVtos.Name = "objZalvovexNumericEditorNVtos";
			this.objZalvovexNumericEditorNVtos.PromptChar = ' ';
			this.objZalvovexNumericEditorNVtos.ZalvovexVisible = true;
			this.objZalvovexNumericEditorNVtos.Size = new System.Drawing.Size(64, 21);
			this.objZalvovexNumericEditorNVtos.SoloLectura = false;
			this.objZalvovexNumericEditorNVtos.TabIndex = 7;
			this.objZalvovexNumericEditorNVtos.AfterEnterEditMode += new System.EventHandler(this.objZalvovexNumericEditorNVtos_AfterEnterEditMode);
			// 
			// objZalvovexCurrencyEditorTotal
			// 
			this.objZalvovexCurrencyEditorTotal.Clave = false;
			this.objZalvovexCurrencyEditorTotal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorTotal.Location = new System.Drawing.Point(108, 17);
			this.objZalvovexCurrencyEditorTotal.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorTotal.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorTotal.ModificableVisible = true;
			this.objZalvovexCurrencyEditorTotal.Name = "objZalvovexCurrencyEditorTotal";
			this.objZalvovexCurrencyEditorTotal.PromptChar = ' ';
			this.objZalvovexCurrencyEditorTotal.ReadOnly = true;
			this.objZalvovexCurrencyEditorTotal.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorTotal.Size = new System.Drawing.Size(120, 21);
			this.objZalvovexCurrencyEditorTotal.SoloLectura = true;
			this.objZalvovexCurrencyEditorTotal.TabIndex = 1;
			// 
			// objZalvovexCurrencyEditorImporte
			// 
			this.objZalvovexCurrencyEditorImporte.Clave = false;
			this.objZalvovexCurrencyEditorImporte.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorImporte.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorImporte.Location = new System.Drawing.Point(456, 17);
			this.objZalvovexCurrencyEditorImporte.MaskInput = "";
			this.objZalvovexCurrencyEditorImporte.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorImporte.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorImporte.ModificableVisible = true;
			this.objZalvovexCurrencyEditorImporte.Name = "objZalvovexCurrencyEditorImporte";
			this.objZalvovexCurrencyEditorImporte.PromptChar = ' ';
			this.objZalvovexCurrencyEditorImporte.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorImporte.Size = new System.Drawing.Size(132, 21);
			this.objZalvovexCurrencyEditorImporte.SoloLectura = false;
			this.objZalvovexCurrencyEditorImporte.TabIndex = 3;
			this.objZalvovexCurrencyEditorImporte.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.objZalvovexCurrencyEditorImporte_BeforeEnterEditMode);
			this.objZalvovexCurrencyEditorImporte.AfterEnterEditMode += new System.EventHandler(this.objZalvovexCurrencyEditorImporte_AfterEnterEditMode);
			// 
			// objZalvovexComboEditorPeriodicidad
			// 
			this.objZalvovexComboEditorPeriodicidad.Clave = false;
			this.objZalvovexComboEditorPeriodicidad.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorPeriodicidad.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.objZalvovexComboEditorPeriodicidad.Location = new System.Drawing.Point(464, 51);
			this.objZalvovexComboEditorPeriodicidad.ModificableDiseño = true;
			this.objZalvovexComboEditorPeriodicidad.ModificableHabilitado = true;
			this.objZalvovexComboEditorPeriodicidad.ModificableVisible = false;
			this.objZalvovexComboEditorPeriodicidad.Name = "objZalvovexComboEditorPeriodicidad";
			this.objZalvovexComboEditorPeriodicidad.ZalvovexVisible = true;
			this.objZalvovexComboEditorPeriodicidad.Size = new System.Drawing.Size(132, 21);
			this.objZalvovexComboEditorPeriodicidad.SoloLectura = false;
			this.objZalvovexComboEditorPeriodicidad.TabIndex = 9;
			// 
			// objZalvovexDateTimeEditorFecha
			// 
			this.objZalvovexDateTimeEditorFecha.Clave = false;
			this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(108, 51);
			this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
			this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(120, 21);
			this.objZalvovexDateTimeEditorFecha.SoloLectura = false;
			this.objZalvovexDateTimeEditorFecha.TabIndex = 5;
			this.objZalvovexDateTimeEditorFecha.AfterEnterEditMode += new System.EventHandler(this.objZalvovexDateTimeEditorFecha_AfterEnterEditMode);
			// 
			// objZalvovexButtonGenerar
			// 
			this.objZalvovexButtonGenerar.Clave = false;
			this.objZalvovexButtonGenerar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonGenerar.Location = new System.Drawing.Point(732, 24);
			this.objZalvovexButtonGenerar.ModificableDiseño = true;
			this.objZalvovexButtonGenerar.ModificableHabilitado = true;
			this.objZalvovexButtonGenerar.ModificableVisible = true;
			this.objZalvovexButtonGenerar.Name = "objZalvovexButtonGenerar";
			this.objZalvovexButtonGenerar.ZalvovexVisible = true;
			this.objZalvovexButtonGenerar.Size = new System.Drawing.Size(88, 80);
			this.objZalvovexButtonGenerar.SoloLectura = false;
			this.objZalvovexButtonGenerar.TabIndex = 13;
			this.objZalvovexButtonGenerar.Text = "Generar Vencimientos";
			this.objZalvovexButtonGenerar.Click += new System.EventHandler(this.objZalvovexButtonGenerar_Click);
			// 
			// zalvovexLabel10
			// 
			this.zalvovexLabel10.Clave = false;
			this.zalvovexLabel10.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel10.Location = new System.Drawing.Point(386, 53);
			this.zalvovexLabel10.ModificableDiseño = true;
			this.zalvovexLabel10.ModificableHabilitado = true;
			this.zalvovexLabel10.ModificableVisible = true;
			this.zalvovexLabel10.Name = "zalvovexLabel10";
			this.zalvovexLabel10.ZalvovexVisible = true;
			this.zalvovexLabel10.Size = new System.Drawing.Size(104, 16);
			this.zalvovexLabel10.SoloLectura = false;
			this.zalvovexLabel10.TabIndex = 8;
			this.zalvovexLabel10.Text = "Periodicidad";
			// 
			// zalvovexLabel9
			// 
			this.zalvovexLabel9.Clave = false;
			this.zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel9.Location = new System.Drawing.Point(386, 14);
			this.zalvovexLabel9.ModificableDiseño = true;
			this.zalvovexLabel9.ModificableHabilitado = true;
			this.zalvovexLabel9.ModificableVisible = true;
			this.zalvovexLabel9.Name = "zalvovexLabel9";
			this.zalvovexLabel9.ZalvovexVisible = true;
			this.zalvovexLabel9.Size = new System.Drawing.Size(57, 27);
			this.zalvovexLabel9.SoloLectura = false;
			this.zalvovexLabel9.TabIndex = 2;
			this.zalvovexLabel9.Text = "Importe a Desglosar";
			// 
			// zalvovexLabel8
			// 
			this.zalvovexLabel8.Clave = false;
			this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel8.Location = new System.Drawing.Point(250, 53);
			this.zalvovexLabel8.ModificableDiseño = true;
			this.zalvovexLabel8.ModificableHabilitado = true;
			this.zalvovexLabel8.ModificableVisible = true;
			this.zalvovexLabel8.Name = "zalvovexLabel8";
			this.zalvovexLabel8.ZalvovexVisible = true;
			this.zalvovexLabel8.Size = new System.Drawing.Size(48, 16);
			this.zalvovexLabel8.SoloLectura = false;
			this.zalvovexLabel8.TabIndex = 6;
			this.zalvovexLabel8.Text = "N° Vtos.";
			// 
			// objZalvovexComboEditorTipoDoc
			// 
			this.objZalvovexComboEditorTipoDoc.Clave = false;
			this.objZalvovexComboEditorTipoDoc.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorTipoDoc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.objZalvovexComboEditorTipoDoc.Location = new System.Drawing.Point(108, 82);
			this.objZalvovexComboEditorTipoDoc.ModificableDiseño = true;
			this.objZalvovexComboEditorTipoDoc.ModificableHabilitado = true;
			this.objZalvovexComboEditorTipoDoc.ModificableVisible = false;
			this.objZalvovexComboEditorTipoDoc.Name = "objZalvovexComboEditorTipoDoc";
			this.objZalvovexComboEditorTipoDoc.ZalvovexVisible = true;
			this.objZalvovexComboEditorTipoDoc.Size = new System.Drawing.Size(144, 21);
			this.objZalvovexComboEditorTipoDoc.SoloLectura = false;
			this.objZalvovexComboEditorTipoDoc.TabIndex = 12;
			// 
			// zalvovexLabel7
			// 
			this.zalvovexLabel7.Clave = false;
			this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel7.Location = new System.Drawing.Point(8, 84);
			this.zalvovexLabel7.ModificableDiseño = true;
			this.zalvovexLabel7.ModificableHabilitado = true;
			this.zalvovexLabel7.ModificableVisible = true;
			this.zalvovexLabel7.Name = "zalvovexLabel7";
			this.zalvovexLabel7.ZalvovexVisible = true;
			this.zalvovexLabel7.Size = new System.Drawing.Size(104, 16);
			this.zalvovexLabel7.SoloLectura = false;
			this.zalvovexLabel7.TabIndex = 11;
			this.zalvovexLabel7.Text = "Tipo Documento";
			// 
			// zalvovexLabel6
			// 
			this.zalvovexLabel6.Clave = false;
			this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel6.Location = new System.Drawing.Point(8, 53);
			this.zalvovexLabel6.ModificableDiseño = true;
			this.zalvovexLabel6.ModificableHabilitado = true;
			this.zalvovexLabel6.ModificableVisible = true;
			this.zalvovexLabel6.Name = "zalvovexLabel6";
			this.zalvovexLabel6.ZalvovexVisible = true;
			this.zalvovexLabel6.Size = new System.Drawing.Size(112, 16);
			this.zalvovexLabel6.SoloLectura = false;
			this.zalvovexLabel6.TabIndex = 4;
			this.zalvovexLabel6.Text = "Fecha 1er. Vto.";
			// 
			// zalvovexLabel5
			// 
			this.zalvovexLabel5.Clave = false;
			this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel5.Location = new System.Drawing.Point(8, 19);
			this.zalvovexLabel5.ModificableDiseño = true;
			this.zalvovexLabel5.ModificableHabilitado = true;
			this.zalvovexLabel5.ModificableVisible = true;
			this.zalvovexLabel5.Name = "zalvovexLabel5";
			this.zalvovexLabel5.ZalvovexVisible = true;
			this.zalvovexLabel5.Size = new System.Drawing.Size(112, 16);
			this.zalvovexLabel5.SoloLectura = false;
			this.zalvovexLabel5.TabIndex = 0;
			this.zalvovexLabel5.Text = "Total Fase II";
			// 
			// objZalvovexGroupBoxDomicialiacion
			// 
			this.objZalvovexGroupBoxDomicialiacion.Clave = false;
			this.objZalvovexGroupBoxDomicialiacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.objZalvovexTextEditorBic);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.zalvovexLabel13);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.objZalvovexTextEditorIban);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.objZalvovexTextEditorIbanDc);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.objZalvovexTextEditorIbanPais);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.zalvovexLabel12);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.zalvovexLabel11);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.objZalvovexButtonCambiarCuenta);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.objZalvovexTextEditorAgenciaDen);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.objZalvovexButtonAgencias);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.objZalvovexTextEditorAgencia);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.zalvovexLabel4);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.objZalvovexTextEditorCuenta);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.zalvovexLabel3);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.objZalvovexTextEditorBancoDen);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.objZalvovexButtonBancos);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.objZalvovexTextEditorDC);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.objZalvovexTextEditorBanco);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.zalvovexLabel2);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.zalvovexLabel1);
			this.objZalvovexGroupBoxDomicialiacion.Controls.Add(this.zalvovexLabel14);
			this.objZalvovexGroupBoxDomicialiacion.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexGroupBoxDomicialiacion.ModificableDiseño = true;
			this.objZalvovexGroupBoxDomicialiacion.ModificableHabilitado = true;
			this.objZalvovexGroupBoxDomicialiacion.ModificableVisible = true;
			this.objZalvovexGroupBoxDomicialiacion.Name = "objZalvovexGroupBoxDomicialiacion";
			this.objZalvovexGroupBoxDomicialiacion.ZalvovexVisible = true;
			this.objZalvovexGroupBoxDomicialiacion.Size = new System.Drawing.Size(831, 121);
			this.objZalvovexGroupBoxDomicialiacion.SoloLectura = false;
			this.objZalvovexGroupBoxDomicialiacion.TabIndex = 0;
			this.objZalvovexGroupBoxDomicialiacion.TabStop = false;
			this.objZalvovexGroupBoxDomicialiacion.Text = "Domiciliación";
			// 
			// objZalvovexTextEditorBic
			// 
			this.objZalvovexTextEditorBic.Clave = false;
			this.objZalvovexTextEditorBic.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorBic.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorBic.Location = new System.Drawing.Point(348, 80);
			this.objZalvovexTextEditorBic.MaxLength = 11;
			this.objZalvovexTextEditorBic.ModificableDiseño = true;
			this.objZalvovexTextEditorBic.ModificableHabilitado = true;
			this.objZalvovexTextEditorBic.ModificableVisible = false;
			this.objZalvovexTextEditorBic.Name = "objZalvovexTextEditorBic";
			this.objZalvovexTextEditorBic.ZalvovexVisible = true;
			this.objZalvovexTextEditorBic.Size = new System.Drawing.Size(258, 21);
			this.objZalvovexTextEditorBic.SoloLectura = false;
			this.objZalvovexTextEditorBic.TabIndex = 19;
			// 
			// zalvovexLabel13
			// 
			this.zalvovexLabel13.Clave = false;
			this.zalvovexLabel13.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel13.Location = new System.Drawing.Point(348, 63);
			this.zalvovexLabel13.ModificableDiseño = true;
			this.zalvovexLabel13.ModificableHabilitado = true;
			this.zalvovexLabel13.ModificableVisible = true;
			this.zalvovexLabel13.Name = "zalvovexLabel13";
			this.zalvovexLabel13.ZalvovexVisible = true;
			this.zalvovexLabel13.Size = new System.Drawing.Size(48, 23);
			this.zalvovexLabel13.SoloLectura = false;
			this.zalvovexLabel13.TabIndex = 18;
			this.zalvovexLabel13.Text = "BIC";
			// 
			// objZalvovexTextEditorIban
			// 
			this.objZalvovexTextEditorIban.Clave = false;
			this.objZalvovexTextEditorIban.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorIban.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorIban.Location = new System.Drawing.Point(11, 80);
			this.objZalvovexTextEditorIban.MaxLength = 30;
			this.objZalvovexTextEditorIban.ModificableDiseño = true;
			this.objZalvovexTextEditorIban.ModificableHabilitado = true;
			this.objZalvovexTextEditorIban.ModificableVisible = false;
			this.objZalvovexTextEditorIban.Name = "objZalvovexTextEditorIban";
			this.objZalvovexTextEditorIban.ReadOnly = true;
			this.objZalvovexTextEditorIban.ZalvovexVisible = true;
			this.objZalvovexTextEditorIban.Size = new System.Drawing.Size(330, 21);
			this.objZalvovexTextEditorIban.SoloLectura = true;
			this.objZalvovexTextEditorIban.TabIndex = 17;
			// 
			// objZalvovexTextEditorIbanDc
			// 
			this.objZalvovexTextEditorIbanDc.Clave = false;
			this.objZalvovexTextEditorIbanDc.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorIbanDc.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorIbanDc.Location = new System.Drawing.Point(68, 34);
			this.objZalvovexTextEditorIbanDc.MaxLength = 2;
			this.objZalvovexTextEditorIbanDc.ModificableDiseño = true;
			this.objZalvovexTextEditorIbanDc.ModificableHabilitado = true;
			this.objZalvovexTextEditorIbanDc.ModificableVisible = false;
			this.objZalvovexTextEditorIbanDc.Name = "objZalvovexTextEditorIbanDc";
			this.objZalvovexTextEditorIbanDc.ZalvovexVisible = true;
			this.objZalvovexTextEditorIbanDc.Size = new System.Drawing.Size(48, 21);
			this.objZalvovexTextEditorIbanDc.SoloLectura = false;
			this.objZalvovexTextEditorIbanDc.TabIndex = 7;
			this.objZalvovexTextEditorIbanDc.Leave += new System.EventHandler(this.objZalvovexTextEditorIbanDc_Leave);
			// 
			// objZalvovexTextEditorIbanPais
			// 
			this.objZalvovexTextEditorIbanPais.Clave = false;
			this.objZalvovexTextEditorIbanPais.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorIbanPais.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorIbanPais.Location = new System.Drawing.Point(11, 34);
			this.objZalvovexTextEditorIbanPais.MaxLength = 2;
			this.objZalvovexTextEditorIbanPais.ModificableDiseño = true;
			this.objZalvovexTextEditorIbanPais.ModificableHabilitado = true;
			this.objZalvovexTextEditorIbanPais.ModificableVisible = false;
			this.objZalvovexTextEditorIbanPais.Name = "objZalvovexTextEditorIbanPais";
			this.objZalvovexTextEditorIbanPais.ZalvovexVisible = true;
			this.objZalvovexTextEditorIbanPais.Size = new System.Drawing.Size(48, 21);
			this.objZalvovexTextEditorIbanPais.SoloLectura = false;
			this.objZalvovexTextEditorIbanPais.TabIndex = 6;
			// 
			// zalvovexLabel12
			// 
			this.zalvovexLabel12.Clave = false;
			this.zalvovexLabel12.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel12.Location = new System.Drawing.Point(68, 18);
			this.zalvovexLabel12.ModificableDiseño = true;
			this.zalvovexLabel12.ModificableHabilitado = true;
			this.zalvovexLabel12.ModificableVisible = true;
			this.zalvovexLabel12.Name = "zalvovexLabel12";
			this.zalvovexLabel12.ZalvovexVisible = true;
			this.zalvovexLabel12.Size = new System.Drawing.Size(52, 21);
			this.zalvovexLabel12.SoloLectura = false;
			this.zalvovexLabel12.TabIndex = 1;
			this.zalvovexLabel12.Text = "IBAN-DC";
			// 
			// zalvovexLabel11
			// 
			this.zalvovexLabel11.Clave = false;
			this.zalvovexLabel11.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel11.Location = new System.Drawing.Point(11, 18);
			this.zalvovexLabel11.ModificableDiseño = true;
			this.zalvovexLabel11.ModificableHabilitado = true;
			this.zalvovexLabel11.ModificableVisible = true;
			this.zalvovexLabel11.Name = "zalvovexLabel11";
			this.zalvovexLabel11.ZalvovexVisible = true;
			this.zalvovexLabel11.Size = new System.Drawing.Size(60, 21);
			this.zalvovexLabel11.SoloLectura = false;
			this.zalvovexLabel11.TabIndex = 0;
			this.zalvovexLabel11.Text = "IBAN-País";
			// 
			// objZalvovexButtonCambiarCuenta
			// 
			this.objZalvovexButtonCambiarCuenta.Clave = false;
			this.objZalvovexButtonCambiarCuenta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCambiarCuenta.Location = new System.Drawing.Point(732, 13);
			this.objZalvovexButtonCambiarCuenta.ModificableDiseño = true;
			this.objZalvovexButtonCambiarCuenta.ModificableHabilitado = true;
			this.objZalvovexButtonCambiarCuenta.ModificableVisible = true;
			this.objZalvovexButtonCambiarCuenta.Name = "objZalvovexButtonCambiarCuenta";
			this.objZalvovexButtonCambiarCuenta.ZalvovexVisible = true;
			this.objZalvovexButtonCambiarCuenta.Size = new System.Drawing.Size(88, 80);
			this.objZalvovexButtonCambiarCuenta.SoloLectura = false;
			this.objZalvovexButtonCambiarCuenta.TabIndex = 20;
			this.objZalvovexButtonCambiarCuenta.Text = "Cambiar Cuenta";
			this.objZalvovexButtonCambiarCuenta.Click += new System.EventHandler(this.objZalvovexButtonCambiarCuenta_Click);
			// 
			// objZalvovexTextEditorAgenciaDen
			// 
			this.objZalvovexTextEditorAgenciaDen.Clave = false;
			this.objZalvovexTextEditorAgenciaDen.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorAgenciaDen.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorAgenciaDen.Location = new System.Drawing.Point(431, 34);
			this.objZalvovexTextEditorAgenciaDen.MaxLength = 30;
			this.objZalvovexTextEditorAgenciaDen.ModificableDiseño = true;
			this.objZalvovexTextEditorAgenciaDen.ModificableHabilitado = true;
			this.objZalvovexTextEditorAgenciaDen.ModificableVisible = false;
			this.objZalvovexTextEditorAgenciaDen.Name = "objZalvovexTextEditorAgenciaDen";
			this.objZalvovexTextEditorAgenciaDen.ReadOnly = true;
			this.objZalvovexTextEditorAgenciaDen.ZalvovexVisible = true;
			this.objZalvovexTextEditorAgenciaDen.Size = new System.Drawing.Size(144, 21);
			this.objZalvovexTextEditorAgenciaDen.SoloLectura = true;
			this.objZalvovexTextEditorAgenciaDen.TabIndex = 13;
			// 
			// objZalvovexButtonAgencias
			// 
			this.objZalvovexButtonAgencias.Clave = false;
			this.objZalvovexButtonAgencias.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAgencias.Location = new System.Drawing.Point(406, 33);
			this.objZalvovexButtonAgencias.ModificableDiseño = true;
			this.objZalvovexButtonAgencias.ModificableHabilitado = true;
			this.objZalvovexButtonAgencias.ModificableVisible = true;
			this.objZalvovexButtonAgencias.Name = "objZalvovexButtonAgencias";
			this.objZalvovexButtonAgencias.ZalvovexVisible = true;
			this.objZalvovexButtonAgencias.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonAgencias.SoloLectura = false;
			this.objZalvovexButtonAgencias.TabIndex = 12;
			this.objZalvovexButtonAgencias.Text = "B";
			this.objZalvovexButtonAgencias.Click += new System.EventHandler(this.objZalvovexButtonAgencias_Click);
			// 
			// objZalvovexTextEditorAgencia
			// 
			this.objZalvovexTextEditorAgencia.Clave = false;
			this.objZalvovexTextEditorAgencia.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorAgencia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorAgencia.Location = new System.Drawing.Point(348, 34);
			this.objZalvovexTextEditorAgencia.MaxLength = 4;
			this.objZalvovexTextEditorAgencia.ModificableDiseño = true;
			this.objZalvovexTextEditorAgencia.ModificableHabilitado = true;
			this.objZalvovexTextEditorAgencia.ModificableVisible = false;
			this.objZalvovexTextEditorAgencia.Name = "objZalvovexTextEditorAgencia";
			this.objZalvovexTextEditorAgencia.ZalvovexVisible = true;
			this.objZalvovexTextEditorAgencia.Size = new System.Drawing.Size(58, 21);
			this.objZalvovexTextEditorAgencia.SoloLectura = false;
			this.objZalvovexTextEditorAgencia.TabIndex = 11;
			this.objZalvovexTextEditorAgencia.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditorAgencia_AfterEnterEditMode);
			this.objZalvovexTextEditorAgencia.Leave += new System.EventHandler(this.objZalvovexTextEditorAgencia_Leave);
			// 
			// zalvovexLabel4
			// 
			this.zalvovexLabel4.Clave = false;
			this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel4.Location = new System.Drawing.Point(348, 17);
			this.zalvovexLabel4.ModificableDiseño = true;
			this.zalvovexLabel4.ModificableHabilitado = true;
			this.zalvovexLabel4.ModificableVisible = true;
			this.zalvovexLabel4.Name = "zalvovexLabel4";
			this.zalvovexLabel4.ZalvovexVisible = true;
			this.zalvovexLabel4.Size = new System.Drawing.Size(48, 23);
			this.zalvovexLabel4.SoloLectura = false;
			this.zalvovexLabel4.TabIndex = 3;
			this.zalvovexLabel4.Text = "Agencia";
			// 
			// objZalvovexTextEditorCuenta
			// 
			this.objZalvovexTextEditorCuenta.Clave = false;
			this.objZalvovexTextEditorCuenta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCuenta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorCuenta.Location = new System.Drawing.Point(609, 34);
			this.objZalvovexTextEditorCuenta.MaxLength = 20;
			this.objZalvovexTextEditorCuenta.ModificableDiseño = true;
			this.objZalvovexTextEditorCuenta.ModificableHabilitado = true;
			this.objZalvovexTextEditorCuenta.ModificableVisible = false;
			this.objZalvovexTextEditorCuenta.Name = "objZalvovexTextEditorCuenta";
			this.objZalvovexTextEditorCuenta.ZalvovexVisible = true;
			this.objZalvovexTextEditorCuenta.Size = new System.Drawing.Size(120, 21);
			this.objZalvovexTextEditorCuenta.SoloLectura = false;
			this.objZalvovexTextEditorCuenta.TabIndex = 15;
			this.objZalvovexTextEditorCuenta.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditorCuenta_AfterEnterEditMode);
			this.objZalvovexTextEditorCuenta.Leave += new System.EventHandler(this.objZalvovexTextEditorCuenta_Leave);
			// 
			// zalvovexLabel3
			// 
			this.zalvovexLabel3.Clave = false;
			this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel3.Location = new System.Drawing.Point(609, 17);
			this.zalvovexLabel3.ModificableDiseño = true;
			this.zalvovexLabel3.ModificableHabilitado = true;
			this.zalvovexLabel3.ModificableVisible = true;
			this.zalvovexLabel3.Name = "zalvovexLabel3";
			this.zalvovexLabel3.ZalvovexVisible = true;
			this.zalvovexLabel3.Size = new System.Drawing.Size(48, 23);
			this.zalvovexLabel3.SoloLectura = false;
			this.zalvovexLabel3.TabIndex = 5;
			this.zalvovexLabel3.Text = "Cuenta";
			// 
			// objZalvovexTextEditorBancoDen
			// 
			this.objZalvovexTextEditorBancoDen.Clave = false;
			this.objZalvovexTextEditorBancoDen.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorBancoDen.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorBancoDen.Location = new System.Drawing.Point(205, 34);
			this.objZalvovexTextEditorBancoDen.MaxLength = 30;
			this.objZalvovexTextEditorBancoDen.ModificableDiseño = true;
			this.objZalvovexTextEditorBancoDen.ModificableHabilitado = true;
			this.objZalvovexTextEditorBancoDen.ModificableVisible = false;
			this.objZalvovexTextEditorBancoDen.Name = "objZalvovexTextEditorBancoDen";
			this.objZalvovexTextEditorBancoDen.ReadOnly = true;
			this.objZalvovexTextEditorBancoDen.ZalvovexVisible = true;
			this.objZalvovexTextEditorBancoDen.Size = new System.Drawing.Size(136, 21);
			this.objZalvovexTextEditorBancoDen.SoloLectura = true;
			this.objZalvovexTextEditorBancoDen.TabIndex = 10;
			// 
			// objZalvovexButtonBancos
			// 
			this.objZalvovexButtonBancos.Clave = false;
			this.objZalvovexButtonBancos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBancos.Location = new System.Drawing.Point(180, 33);
			this.objZalvovexButtonBancos.ModificableDiseño = true;
			this.objZalvovexButtonBancos.ModificableHabilitado = true;
			this.objZalvovexButtonBancos.ModificableVisible = true;
			this.objZalvovexButtonBancos.Name = "objZalvovexButtonBancos";
			this.objZalvovexButtonBancos.ZalvovexVisible = true;
			this.objZalvovexButtonBancos.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonBancos.SoloLectura = false;
			this.objZalvovexButtonBancos.TabIndex = 9;
			this.objZalvovexButtonBancos.Text = "B";
			this.objZalvovexButtonBancos.Click += new System.EventHandler(this.objZalvovexButtonBancos_Click);
			// 
			// objZalvovexTextEditorDC
			// 
			this.objZalvovexTextEditorDC.Clave = false;
			this.objZalvovexTextEditorDC.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDC.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDC.Location = new System.Drawing.Point(578, 34);
			this.objZalvovexTextEditorDC.MaxLength = 2;
			this.objZalvovexTextEditorDC.ModificableDiseño = true;
			this.objZalvovexTextEditorDC.ModificableHabilitado = true;
			this.objZalvovexTextEditorDC.ModificableVisible = false;
			this.objZalvovexTextEditorDC.Name = "objZalvovexTextEditorDC";
			this.objZalvovexTextEditorDC.ZalvovexVisible = true;
			this.objZalvovexTextEditorDC.Size = new System.Drawing.Size(28, 21);
			this.objZalvovexTextEditorDC.SoloLectura = false;
			this.objZalvovexTextEditorDC.TabIndex = 14;
			this.objZalvovexTextEditorDC.Leave += new System.EventHandler(this.objZalvovexTextEditorDC_Leave);
			// 
			// objZalvovexTextEditorBanco
			// 
			this.objZalvovexTextEditorBanco.Clave = false;
			this.objZalvovexTextEditorBanco.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorBanco.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorBanco.Location = new System.Drawing.Point(123, 34);
			this.objZalvovexTextEditorBanco.MaxLength = 4;
			this.objZalvovexTextEditorBanco.ModificableDiseño = true;
			this.objZalvovexTextEditorBanco.ModificableHabilitado = true;
			this.objZalvovexTextEditorBanco.ModificableVisible = false;
			this.objZalvovexTextEditorBanco.Name = "objZalvovexTextEditorBanco";
			this.objZalvovexTextEditorBanco.ZalvovexVisible = true;
			this.objZalvovexTextEditorBanco.Size = new System.Drawing.Size(56, 21);
			this.objZalvovexTextEditorBanco.SoloLectura = false;
			this.objZalvovexTextEditorBanco.TabIndex = 8;
			this.objZalvovexTextEditorBanco.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditorBanco_AfterEnterEditMode);
			this.objZalvovexTextEditorBanco.Leave += new System.EventHandler(this.objZalvovexTextEditorBanco_Leave);
			// 
			// zalvovexLabel2
			// 
			this.zalvovexLabel2.Clave = false;
			this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel2.Location = new System.Drawing.Point(578, 17);
			this.zalvovexLabel2.ModificableDiseño = true;
			this.zalvovexLabel2.ModificableHabilitado = true;
			this.zalvovexLabel2.ModificableVisible = true;
			this.zalvovexLabel2.Name = "zalvovexLabel2";
			this.zalvovexLabel2.ZalvovexVisible = true;
			this.zalvovexLabel2.Size = new System.Drawing.Size(48, 23);
			this.zalvovexLabel2.SoloLectura = false;
			this.zalvovexLabel2.TabIndex = 4;
			this.zalvovexLabel2.Text = "D.C.";
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(123, 18);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(48, 21);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 2;
			this.zalvovexLabel1.Text = "Banco";
			// 
			// zalvovexLabel14
			// 
			this.zalvovexLabel14.Clave = false;
			this.zalvovexLabel14.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel14.Location = new System.Drawing.Point(11, 64);
			this.zalvovexLabel14.ModificableDiseño = true;
			this.zalvovexLabel14.ModificableHabilitado = true;
			this.zalvovexLabel14.ModificableVisible = true;
			this.zalvovexLabel14.Name = "zalvovexLabel14";
			this.zalvovexLabel14.ZalvovexVisible = true;
			this.zalvovexLabel14.Size = new System.Drawing.Size(60, 21);
			this.zalvovexLabel14.SoloLectura = false;
			this.zalvovexLabel14.TabIndex = 16;
			this.zalvovexLabel14.Text = "IBAN";
			// 
			// FormPagoFaseII
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(851, 613);
			this.Controls.Add(this.objZalvovexGroupBoxDomicialiacion);
			this.Controls.Add(this.objZalvovexButtonSalir);
			this.Controls.Add(this.objZalvovexButtonConfirmar);
			this.Controls.Add(this.objZalvovexGroupBoxTotales);
			this.Controls.Add(this.objZalvovexGroupBoxVencimientos);
			this.Controls.Add(this.objZalvovexGroupBoxGeneracion);
			this.Name = "FormPagoFaseII";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Desglose de Fase II";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormPagoFaseII_Closing);
			this.Closed += new System.EventHandler(this.FormPagoFaseII_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBanco)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAgencia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNVtos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDC)).EndInit();
			this.objZalvovexGroupBoxTotales.ResumeLayout(false);
			this.objZalvovexGroupBoxTotales.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotMont)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotInt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotIva)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotNeto)).EndInit();
			this.objZalvovexGroupBoxVencimientos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridVencimientos)).EndInit();
			this.objZalvovexGroupBoxGeneracion.ResumeLayout(false);
			this.objZalvovexGroupBoxGeneracion.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNVtos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPeriodicidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoDoc)).EndInit();
			this.objZalvovexGroupBoxDomicialiacion.ResumeLayout(false);
			this.objZalvovexGroupBoxDomicialiacion.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorBic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorIban)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorIbanDc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorIbanPais)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAgenciaDen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAgencia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorBancoDen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorBanco)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Fields are assigned before InitializeComponent and InitializeForm because the grid query
		/// and CargarDatosIniciales read them. Regionalizar runs only once the controls exist, and
		/// setScreenId appends to the title that InitializeComponent set.
		/// </summary>
		public  FormPagoFaseII(long iPCodReserva, long iPCodRenovacion, string sPEmpresa, long iPPorcentajeIva, string sPCodGrupVend,
			string sPPromocion, decimal dPTotalFase, DateTime objDateTimePFechaContrato)
		{
			this.sEmpresa = sPEmpresa;
			this.iCodReserva = iPCodReserva;
			this.iCodRenovacion = iPCodRenovacion;
			this.iPorcentajeIva = iPPorcentajeIva;
			this.sCodGrupVend = sPCodGrupVend;
			this.sPromocion = sPPromocion;
			this.dTotalFase = dPTotalFase;
			// Dropping the time part means a due date on the contract day itself passes the check
			// in ValidarFechaVto, even when the value passed in carried a time.
			this.objDateTimeFechaContrato = objDateTimePFechaContrato.Date;
			//
			// Requerido para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			// Translates the control texts for screen 0800023. The same id is used for the grid,
			// the permission lookup and the title.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0800023", DatosUser.Idioma);
			setScreenId();
			InitializeForm();
		}

		private void InitializeForm()
		{	
			// The designer sets StartPosition to Manual, so this fixed location is where the form
			// appears.
			this.Location=new System.Drawing.Point(255,21);
			BBDD bd=BBDDOrathor.GetConexionPrincipal();
			ConfigurarErrorProviders();
			// No code in this form unchecks this box, so the Generar button takes the same-day
			// path for the month-based periodicities and Quincenal.
			objZalvovexCheckEditorDia.Checked=true;
			// Both combos must be loaded before CargarDatosIniciales sets their Text to "Mensual"
			// and "Letra/Recibo"; those texts have to match items loaded here.
			Combos.cargarComboTiposRecibo(ref objZalvovexComboEditorTipoDoc);
			Combos.CargarComboPeriodicidad(ref objZalvovexComboEditorPeriodicidad);
			objZalvovexButtonBancos.Appearance.Image=Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonAgencias.Appearance.Image=Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonSalir.Appearance.Image=Imagenes.GetBotonSalir();
			objZalvovexButtonConfirmar.Appearance.Image=Imagenes.GetBotonConfirmar();
			DataSet dsTemp=new DataSet();
			// The filter on reservation, renewal and company is built through the bd.SQL helpers.
			// Every selected column must also be declared with InsertarColumnaGrid below, because
			// generated rows write to all of them by name.
			string sSQL="select ref2efco, ref2efvt, ref2tip, ref2efim, ref2efint, ref2fin, renro, reren, emibcod, ref2efti, ref2efbanc, ref2efagec, ref2efdc, ref2efcta, ref2efibp, ref2efibd, ref2efbic, ref2efnr, ref2fpro, ref2nro, ref2ser, ref2efit, ref2est, ref2cart from res_F2 where " + bd.SQL.TratarNumero("RENRO",this.iCodReserva) + " and " +
				bd.SQL.TratarNumero("REREN",this.iCodRenovacion) + " and " + bd.SQL.TratarCadena("EMIBCOD",this.sEmpresa);
			try
			{
				// Grid de vencimientos
				objZalvovexGridSoloClassVencimientos=new ZalvovexGridSoloClass(
					ref this.objZalvovexWinGridVencimientos,sSQL,ref dsTemp,
					false,bd,
					new string[]{"Vencimientos"});
				// Row insertion stays off so the user cannot add rows by hand. The Generar button
				// switches it on only around its own row generation.
				objZalvovexGridSoloClassVencimientos.setPermitirInsercionFilas(false);
				// Each column is declared by its query name and caption; the numeric and flag
				// arguments are passed to ZalvovexGridSoloClass unchanged.
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2EFCO","N° Rec",90,50,150,3,false,true,true,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2EFVT","F. Vto",100,50,180,20,false,false,true,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2TIP","Tipo",90,50,150,1,false,false,true,"Izquierda",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2EFIM","Neto",120,60,160,20,false,false,true,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("IVA","IVA",120,60,160,20,false,true,true,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2EFINT","Intereses",120,60,160,20,false,false,true,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("MON","Montante",120,60,160,20,false,true,true,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2FIN","Finan.",80,50,100,1,false,false,true,"Izquierda",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("RENRO","Reserva",50,20,100,10,false,true,false,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REREN","Renovacion",100,60,240,3,false,true,false,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("EMIBCOD","Empresa",100,60,240,10,false,true,false,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2EFTI","TipoIva",100,60,240,2,false,true,false,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2EFBANC","Banco",100,60,240,4,false,true,false,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2EFAGEC","Agencia",100,60,240,4,false,true,false,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2EFDC","DC",100,60,240,2,false,true,false,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2EFCTA","Cuenta",100,60,240,20,false,true,false,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2EFIBP","Iban-Pais", 100, 60, 240, 2, false, true, false, "Derecha", 0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2EFIBD","Iban-DC", 100, 60, 240, 2, false, true, false, "Derecha", 0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2EFBIC","Bic", 100, 60, 240, 11, false, true, false, "Derecha", 0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2EFNR","REF2EFNR",50,60,100,20,false,true,false,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2FPRO","REF2FPRO",50,20,100,20,false,true,false,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2NRO","REF2NRO",50,20,100,15,false,true,false,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2SER","REF2SER",50,60,100,4,false,true,false,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2EFIT","REF2EFIT",50,20,100,20,false,true,false,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2EST","REF2EST",50,60,100,1,false,true,false,"Derecha",0);
				objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF2CART","REF2CART",50,60,100,1,false,true,false,"Derecha",0);
				// IVA and MON are not in the query. They sit at positions 4 and 6 and get their
				// values only from ActualizarCamposExternos and BeforeCellDeactivate, so they are
				// empty after any refresh until those run.
				objZalvovexGridSoloClassVencimientos.setColumnaExterna("IVA",true,4);
				objZalvovexGridSoloClassVencimientos.setColumnaExterna("MON",true,6);
				// Due dates show as day/month/year, and no summary is allowed on that column.
				objZalvovexGridSoloClassVencimientos.setFecha("REF2EFVT","dd/MM/yyyy");
				objZalvovexGridSoloClassVencimientos.setPermitirSumarios("REF2EFVT",false);
				objZalvovexGridSoloClassVencimientos.setMoneda("REF2EFIM");
				objZalvovexGridSoloClassVencimientos.setMoneda("IVA","nnnnnnn.nn");
				objZalvovexGridSoloClassVencimientos.setMoneda("REF2EFINT","nnnnnnn.nn");
				objZalvovexGridSoloClassVencimientos.setMoneda("MON","nnnnnnn.nn");
				// Uses the same list of receipt types as the header TipoDoc combo, whose Value is
				// copied into REF2TIP for each generated row.
				objZalvovexGridSoloClassVencimientos.setCombo("REF2TIP",Combos.cargarComboTiposRecibo());
				objZalvovexGridSoloClassVencimientos.setPermitirSumarios("REF2TIP",false);
				objZalvovexGridSoloClassVencimientos.setPermitirSumarios("REF2EFCO",false);
				objZalvovexGridSoloClassVencimientos.setPermitirSumarios("REF2FIN",false);
				// Establecemos los ID del grid
				objZalvovexGridSoloClassVencimientos.IdFormulario="0800023";
				// The grid id "0800023-1" is the form id plus a grid suffix.
				objZalvovexWinGridVencimientos.Tag="0800023-1";
				objZalvovexGridSoloClassVencimientos.IdGrid=objZalvovexWinGridVencimientos.Tag.ToString();
				// Obtenemos el id del rol
				bool bEncontrado=false;
				RolOrathor objRolOrathor=null;
				// The loop stops at the first role that has permission for 0800023. If none has
				// it, IdRol is left unset.
				roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
				for(int i=0;i<roles.getSize() && bEncontrado==false;i++)
				{
					objRolOrathor = roles.getAt(i);
					bEncontrado=objRolOrathor.tienePermisos("0800023");
				}
				if(bEncontrado==true)
				{
					objZalvovexGridSoloClassVencimientos.IdRol= objRolOrathor.Codigo;
				}
				// RefrescarGrid has to run before CargarDatosIniciales, which reads the loaded
				// rows to fill the account fields and totals.
				objZalvovexGridSoloClassVencimientos.RefrescarGrid();
				CargarDatosIniciales();
			}
			catch(BrariTorException ex)
			{
				// Any failure while building the grid is logged and shown, and the form stays open
				// with whatever was set up by then.
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}
		/// <summary>
		/// Creates the core object once and caches it in objCore for later calls.
		/// </summary>
		private ICore GetCore()
		{
			if (objCore == null)
			{
				objCore = CoreFactory.createCore();
			}
			return objCore;
		}
		/// <summary>
		/// Sets the header defaults: Total and Importe both start at dTotalFase, the first due date
		/// is the contract date, and one monthly "Letra/Recibo" due date is proposed.
		/// </summary>
		private void CargarDatosIniciales()
		{
			BBDD bd=BBDDOrathor.GetConexionPrincipal();
			objZalvovexCurrencyEditorTotal.Value=dTotalFase;
			objZalvovexCurrencyEditorImporte.Value=dTotalFase;
			objZalvovexDateTimeEditorFecha.DateTime=objDateTimeFechaContrato;
			objZalvovexNumericEditorNVtos.Value=1;
			objZalvovexComboEditorPeriodicidad.Text= "Mensual";
			objZalvovexComboEditorTipoDoc.Text="Letra/Recibo";
			// With no saved rows, Generar and Confirmar start disabled. The bank field Leave
			// handlers enable Generar once DatosDomiciliacion is true, and a successful generation
			// enables Confirmar.
			if(objZalvovexWinGridVencimientos.Rows.Count > 0)
			{
				objZalvovexButtonGenerar.Enabled=true;
				objZalvovexButtonConfirmar.Enabled=true;
				// The account shown is taken from the first row only; the other rows are assumed
				// to carry the same account, which Cambiar Cuenta keeps in step.
				objZalvovexTextEditorBanco.Text=objZalvovexWinGridVencimientos.Rows[0].Cells["REF2EFBANC"].Value.ToString();
				objZalvovexTextEditorBancoDen.Text=SQLOrathor.Tablas.Bancos.Descripcion(objZalvovexTextEditorBanco.Text,bd);
				objZalvovexTextEditorAgencia.Text=objZalvovexWinGridVencimientos.Rows[0].Cells["REF2EFAGEC"].Value.ToString();
				objZalvovexTextEditorAgenciaDen.Text=SQLOrathor.Tablas.Agencias.Descripcion(objZalvovexTextEditorAgencia.Text,objZalvovexTextEditorBanco.Text,bd);
				objZalvovexTextEditorDC.Text=objZalvovexWinGridVencimientos.Rows[0].Cells["REF2EFDC"].Value.ToString();
				objZalvovexTextEditorCuenta.Text=objZalvovexWinGridVencimientos.Rows[0].Cells["REF2EFCTA"].Value.ToString();
				objZalvovexTextEditorIbanPais.Text=objZalvovexWinGridVencimientos.Rows[0].Cells["REF2EFIBP"].Value.ToString();
				objZalvovexTextEditorIbanDc.Text=objZalvovexWinGridVencimientos.Rows[0].Cells["REF2EFIBD"].Value.ToString();
				objZalvovexTextEditorBic.Text=objZalvovexWinGridVencimientos.Rows[0].Cells["REF2EFBIC"].Value.ToString();
				objZalvovexTextEditorIban.Text=getIBAN();
				// IVA and MON must be recomputed before the totals, because RecalcularTotales sums
				// them and they are not loaded from the query.
				ActualizarCamposExternos();
				RecalcularTotales();
				// Example: with a Fase II total of 1000 and saved rows netting 600, Importe shows
				// 400 still to split.
				objZalvovexCurrencyEditorImporte.Value=dTotalFase-objZalvovexCurrencyEditorTotNeto.Value;
			}
			else
			{
				objZalvovexButtonGenerar.Enabled=false;
				objZalvovexButtonConfirmar.Enabled=false;
				objZalvovexTextEditorBanco.Text=string.Empty;
				objZalvovexTextEditorBancoDen.Text=string.Empty;
				objZalvovexTextEditorAgencia.Text=string.Empty;
				objZalvovexTextEditorAgenciaDen.Text=string.Empty;
				objZalvovexTextEditorDC.Text=string.Empty;
				objZalvovexTextEditorCuenta.Text=string.Empty;
			}
		}
		/// <summary>
		/// Places each error icon to the right of its control, two pixels away; the grid's icon
		/// goes at its top right corner.
		/// </summary>
		private void ConfigurarErrorProviders()
		{
			objErrorProviderBanco.SetIconAlignment(objZalvovexTextEditorBanco, ErrorIconAlignment.MiddleRight);
			objErrorProviderBanco.SetIconPadding(objZalvovexTextEditorBanco, 2);
			objErrorProviderAgencia.SetIconAlignment(objZalvovexTextEditorAgencia, ErrorIconAlignment.MiddleRight);
			objErrorProviderAgencia.SetIconPadding(objZalvovexTextEditorAgencia, 2);
			objErrorProviderCuenta.SetIconAlignment(objZalvovexTextEditorCuenta, ErrorIconAlignment.MiddleRight);
			objErrorProviderCuenta.SetIconPadding(objZalvovexTextEditorCuenta, 2);
			objErrorProviderNVtos.SetIconAlignment(objZalvovexNumericEditorNVtos, ErrorIconAlignment.MiddleRight);
			objErrorProviderNVtos.SetIconPadding(objZalvovexNumericEditorNVtos, 2);
			objErrorProviderFecha.SetIconAlignment(objZalvovexDateTimeEditorFecha, ErrorIconAlignment.MiddleRight);
			objErrorProviderFecha.SetIconPadding(objZalvovexDateTimeEditorFecha, 2);
			objErrorProviderImporte.SetIconAlignment(objZalvovexCurrencyEditorImporte, ErrorIconAlignment.MiddleRight);
			objErrorProviderImporte.SetIconPadding(objZalvovexCurrencyEditorImporte, 2);
			objErrorProviderGrid.SetIconAlignment(objZalvovexWinGridVencimientos, ErrorIconAlignment.TopRight);
			objErrorProviderGrid.SetIconPadding(objZalvovexWinGridVencimientos, 2);
		}
		/// <summary>
		/// Validates the header before rows are generated. It sets or clears the error icons and
		/// returns false if any check fails. Every check runs, so the user sees all the problems at
		/// once.
		/// </summary>
		private bool ComprobacionesErrorProvider()
		{
			BBDD bd=BBDDOrathor.GetConexionPrincipal();
			string sPais=SQLOrathor.Tablas.Empresa.CodigoPais(sEmpresa,bd);
			bool bSalida=true;
			try
			{
				// Bank and agency are required only when the company's country code is "ES".
				if(sPais.Equals("ES"))
				{
					if(objZalvovexTextEditorBanco.Text.Equals(String.Empty))
					{
						objErrorProviderBanco.SetError(objZalvovexTextEditorBanco,"Debe ingresar un Banco");
						bSalida=false;
					}
					else
						objErrorProviderBanco.SetError(objZalvovexTextEditorBanco,"");
					if(objZalvovexTextEditorAgencia.Text.Equals(String.Empty))
					{
						objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia,"Debe ingresar una Agencia");
						bSalida=false;
					}
					else
						objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia,"");
				}
				// The existence checks run for every country. The agency is checked only when the
				// bank exists, and both icons are cleared only when both exist.
				if(!SQLOrathor.Tablas.Bancos.ExisteBanco(objZalvovexTextEditorBanco.Text,bd))
				{
					objErrorProviderBanco.SetError(objZalvovexTextEditorBanco,"El Banco no existe");
					bSalida=false;
				}
				else
				{
					if(!SQLOrathor.Tablas.Agencias.ExisteAgencia(objZalvovexTextEditorBanco.Text,objZalvovexTextEditorAgencia.Text,bd))
					{
						objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia,"La Agencia no existe");
						bSalida=false;
					}
					else
					{
						objErrorProviderBanco.SetError(objZalvovexTextEditorBanco,"");
						objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia,"");
					}
				}

				// An invalid IBAN is reported in a message box rather than an error icon.
				if (!ValidarIban(objZalvovexTextEditorIban.Text.Trim())) {
					ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("La cuenta bancaria introducida no es válida"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
					bSalida = false;
				}
				
				// Importe must lie in the range above 0 up to dTotalFase. With a total of 1000, 0
				// fails, 1000 passes and 1000.01 fails.
				if(objZalvovexCurrencyEditorImporte.Value<=0 || objZalvovexCurrencyEditorImporte.Value>dTotalFase)
				{
					objErrorProviderImporte.SetError(this.objZalvovexCurrencyEditorImporte,"El importe a desglosar deber ser positivo y no mayor a Total Fase II");
					bSalida=false;
				}
				// This catches rows already in the grid that net more than the Fase II total.
				if(Convert.ToDecimal(objZalvovexCurrencyEditorTotNeto.Value)>dTotalFase)
				{
					objErrorProviderGrid.SetError(this.objZalvovexWinGridVencimientos,"El importe desglosado supera el Importe Total Fase II");
					bSalida=false;
				}
				// "Cabecera" makes ValidarFechaVto report on the date editor's error icon.
				if(!ValidarFechaVto(this.objZalvovexDateTimeEditorFecha.DateTime,"Cabecera"))
					bSalida=false;
				if(objZalvovexWinGridVencimientos.Rows.Count > 0)
				{
					// "Grilla" makes ValidarFechaVto show a message box for each row whose date
					// fails.
					foreach(UltraGridRow row in objZalvovexWinGridVencimientos.Rows)
					{
						if(!ValidarFechaVto(Convert.ToDateTime(row.Cells["REF2EFVT"].Value),"Grilla"))
							bSalida=false;
					}
				}
				// The editor's MinValue is 0, so an empty value or 0 can reach here; both are
				// rejected.
				if(objZalvovexNumericEditorNVtos.Value==DBNull.Value || Convert.ToInt64(objZalvovexNumericEditorNVtos.Value)<1)
				{
					this.objErrorProviderNVtos.SetError(this.objZalvovexNumericEditorNVtos,"El número de vencimientos debe ser mayor a 0");
					bSalida=false;
				}
			}
			catch(BrariTorException ex)
			{
				// An exception ends the checks, and the method returns the flag as it stood at
				// that point.
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
			return bSalida;
		}
		/// <summary>
		/// Checks one due date against the contract date and the financing limit. Results from the
		/// grid are shown in a message box; all other results go to the header date's error icon.
		/// </summary>
		private bool ValidarFechaVto(DateTime objDateTimeFchaVto, string sControl)
		{
			BBDD bd=BBDDOrathor.GetConexionPrincipal();
			bool bSalida=true;
			string sMensaje="";
			try
			{
				// A date equal to the editor's MinDate counts as empty and fails. A date before
				// the contract fails, and the contract day itself passes.
				if(objDateTimeFchaVto.Equals(this.objZalvovexDateTimeEditorFecha.MinDate) || objDateTimeFchaVto.CompareTo(objDateTimeFechaContrato)<0)
				{
					sMensaje="La fecha de vencimiento debe ser mayor que la fecha de firma de contrato";
					bSalida=false;
				}
				else
				{
					// The maximum term is converted to days at 30 per unit. A value of 12 gives
					// 360 days, so for a contract on 10/01 any due date after 5/01 of the next
					// year (across a non-leap span) fails; a date exactly on the limit passes.
					long lPlazo=SQLOrathor.Tablas.PromGruV.PlazoMaximo(sPromocion,sCodGrupVend,bd)*30;
					// A limit of zero or less means there is no upper bound on the due date.
					if(lPlazo>0)
					{
						if(objDateTimeFchaVto.CompareTo(objDateTimeFechaContrato.AddDays(lPlazo))>0)
						{
							sMensaje="Excede la fecha límite de financiación";
							bSalida=false;
						}
					}
				}
			}
			catch(BrariTorException ex)
			{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
			// Only a grid check with a message opens a message box. Every other case writes
			// sMessage to the header date's icon, which clears it when the check passed.
			if(sControl=="Grilla" && !sMensaje.Equals(""))
				ZalvovexMessageBox.Show(sMensaje);
			else
				objErrorProviderFecha.SetError(this.objZalvovexDateTimeEditorFecha,sMensaje);
			return bSalida;
		}
		/// <summary>
		/// Asks Yes/No/Cancel only when the grid reports unsaved data. It stores the answer in the
		/// form's DialogResult property and returns it, and returns None when there is nothing to
		/// save.
		/// </summary>
		private DialogResult VerificarSiHayCambios(CancelEventArgs e)		
		{                                          
			if (! objZalvovexGridSoloClassVencimientos.IsDatosGuardadosEnBaseDatos())	  
			{
				DialogResult = ZalvovexMessageBox.Show(this, 
					Regionalizar.traducirTexto("¿Desea guardar los cambios?"),
					Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, 
					ZalvovexMessageBox.ZalvovexIcon.Question);
				return DialogResult;
			}
			return DialogResult.None;
		}
		
		//metodo para validar iban
		private bool ValidarIban(string iban)
		{
			// Checks an IBAN with the ISO 13616 mod-97 rule, but only for 24-character values.
			bool valido = true;
			string codigoPais=string.Empty;
			string digitoControl=string.Empty;
		
			// getIBAN joins 2+2+4+4+2 characters from country, IBAN check digits, bank, agency and
			// DC, so the account part must be 10 characters long to reach 24.
			if (iban.Length!=24) {
				return false;
			}
			
			char[] codPais;
			string validacionIban=iban;
			// The first four characters are the country letters and the check digits. They are
			// moved to the end, with the letters turned into two-digit numbers.
			codigoPais = validacionIban.Substring(0, 4);
			digitoControl =codigoPais;
			validacionIban =  validacionIban.Remove(0, 4);  
			codPais=codigoPais.ToCharArray(0, 2);
			// Example: a value beginning "ES" followed by check digits nn becomes the remaining 20
			// characters, then "1428" (E=14, S=28), then nn, giving 26 digits.
			validacionIban=validacionIban +convertIBANletraAnumero(codPais[0].ToString())+convertIBANletraAnumero(codPais[1].ToString())+ digitoControl.Substring(2, 2);
			decimal dValidacion;
			// A value that does not parse as a decimal is rejected. A 26-digit number fits within
			// decimal's precision, so the remainder below is exact.
			if (!decimal.TryParse(validacionIban, out dValidacion)) {
				return false;
			}
			// A valid IBAN leaves a remainder of exactly 1 when divided by 97.
			if (dValidacion %97 !=1){
				return false;
			}
			return valido;
		}
		
		//metodo para convertir las letras del codigo pais en valores numericos
		private int convertIBANletraAnumero(string letra)
		{
			// Maps only the 26 uppercase letters, A to 10 through Z to 35; any other input returns
			// 0.
			int retorno = 0;
			switch (letra) {
			case "A":
	  			retorno = 10;
	  			break;
			case "B":
	  			retorno = 11;
	  			break;
			case "C":
	  			retorno = 12;
	  			break;
			case "D":
	  			retorno = 13;
	  			break;
			case "E":
	  			retorno = 14;
	  			break;
			case "F":
	  			retorno = 15;
	  			break;
			case "G":
	  			retorno = 16;
	  			break;
			case "H":
	  			retorno = 17;
	  			break;
			case "I":
	  			retorno = 18;
	  			break;
			case "J":
	  			retorno = 19;
	  			break;
			case "K":
	  			retorno = 20;
	  			break;
			case "L":
	  			retorno = 21;
	  			break;
			case "M":
	  			retorno = 22;
	  			break;
			case "N":
	  			retorno = 23;
	  			break;
			case "O":
	  			retorno = 24;
	  			break;
			case "P":
	  			retorno = 25;
	  			break;
			case "Q":
	  			retorno = 26;
	  			break;
			case "R":
	  			retorno = 27;
	  			break;
			case "S":
	  			retorno = 28;
	  			break;
			case "T":
	  			retorno = 29;
	  			break;
			case "U":
	  			retorno = 30;
	  			break;
			case "V":
	  			retorno = 31;
	  			break;
			case "W":
	  			retorno = 32;
	  			break;
			case "X":
	  			retorno = 33;
	  			break;
			case "Y":
	  			retorno = 34;
	  			break;
			case "Z":
	  			retorno = 35;
	  			break;
			}
			return retorno;
		}
				
		/// <summary>
		/// Fixed-step generator: the n-th new row falls on the header date plus n steps of a fixed
		/// number of days. It is used for Semanal and Diario, and for every periodicity when
		/// objZalvovexCheckEditorDia is not checked. When appending, the first new row again takes the
		/// header date itself.
		/// </summary>
		private void AgregarVencimientos()
		{
			int iCont=0;
			long lFila=1;
			// When rows already exist, new rows are appended after them, and receipt numbers
			// continue from the last row's REF2EFCO. If the last number is 3, the first new one is
			// 4.
			if(objZalvovexWinGridVencimientos.Rows.Count > 0)
			{
				iCont = objZalvovexWinGridVencimientos.Rows.Count;
				lFila=Convert.ToInt64(objZalvovexWinGridVencimientos.Rows[iCont-1].Cells["REF2EFCO"].Value)+1;
			}
			long iDias=0;
			// Each due date gets the rounded share of Importe. For 1000 split over 3, that is
			// 333.33.
			decimal dImporte=Math.Round(Convert.ToDecimal(objZalvovexCurrencyEditorImporte.Value/Convert.ToDecimal(objZalvovexNumericEditorNVtos.Value)),2);
			// Periodo multiplies the step by NVtos and this divides it back out, leaving the step
			// itself. For 4 monthly due dates, 120 / 4 = 30 days. ComprobacionesErrorProvider
			// rejects NVtos below 1 before this point, so the division has a non-zero divisor.
			long lPeriodo=Periodo()/Convert.ToInt64(objZalvovexNumericEditorNVtos.Value);
			DateTime dFecha=objZalvovexDateTimeEditorFecha.DateTime;
			for (int i=0;i< Convert.ToInt32(objZalvovexNumericEditorNVtos.Value);i++)
			{
				// Cells are then written through Rows[iCont], so this relies on CrearFilaVacia
				// adding the new row at the end of the grid.
				objZalvovexGridSoloClassVencimientos.CrearFilaVacia();
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFCO"].Value=lFila;
				// iDias starts at 0, so the first new row takes the header date, and each later
				// row is one more step past it.
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFVT"].Value = DateUtil.getDateRepresentation(dFecha.AddDays(iDias), 0);
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2TIP"].Value= this.objZalvovexComboEditorTipoDoc.Value.ToString();
				// The last row takes whatever is left, so rounding does not change the sum. For
				// 1000 over 3, the rows are 333.33, 333.33 and 1000 − 666.66 = 333.34.
				if (Convert.ToInt64(objZalvovexNumericEditorNVtos.Value)==i+1)
					objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFIM"].Value=Convert.ToDecimal(objZalvovexCurrencyEditorImporte.Value)-(dImporte*i);
				else
					objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFIM"].Value=dImporte;
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFINT"].Value=0;
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2FIN"].Value=" ";
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["RENRO"].Value=this.iCodReserva;
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REREN"].Value=this.iCodRenovacion;
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["EMIBCOD"].Value=this.sEmpresa;
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFTI"].Value=this.iPorcentajeIva;
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFBANC"].Value=this.objZalvovexTextEditorBanco.Text;
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFAGEC"].Value=this.objZalvovexTextEditorAgencia.Text;
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFDC"].Value=this.objZalvovexTextEditorDC.Text;
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFCTA"].Value=this.objZalvovexTextEditorCuenta.Text;
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFIBP"].Value=objZalvovexTextEditorIbanPais.Text;
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFIBD"].Value=objZalvovexTextEditorIbanDc.Text;
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFBIC"].Value=objZalvovexTextEditorBic.Text;
				// The hidden columns get the same placeholder values that CargarCamposOcultos
				// writes before a save.
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFNR"].Value=" ";//Número de recibo de Rentas
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2FPRO"].Value= DateUtil.getDateRepresentation(DateTime.MinValue, 0); //Fecha del Proceso Comprando en Rentas
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2NRO"].Value=0;//Numero de recibo agrupado en la tabla de F_Cabeza
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2SER"].Value=" ";//Serie de Factura
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFIT"].Value=0;//Importe de Intereses
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EST"].Value=" ";
				objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2CART"].Value=" ";//libre
				iDias += lPeriodo;
				lFila++;
				iCont++;
			}
			// Rows are pushed into the grid's DataSet before IVA, MON and the totals are
			// recomputed from the grid rows.
			objZalvovexGridSoloClassVencimientos.GuardarGridEnDataSet();
			ActualizarCamposExternos();
			RecalcularTotales();
		}


		//con fecha inicial rellenar de mismo día
		 private DateTime calcularProxVencimiento(DateTime dFechaIni, DateTime dFechaActual)
		 {
			 // Returns the date that follows dFechaActual, the previous row's date, for the
			 // selected periodicity. dFechaIni is the header's first date and supplies the day of
			 // month. A series started on the 29th, 30th or 31st therefore returns to that day
			 // whenever the month has it. Example, monthly from 31/01 in a non-leap year: 28/02,
			 // then 31/03, then 30/04. Only the six periodicities listed in
			 // objZalvovexButtonGenerar_Click reach this method.
			 string sVoid = String.Empty;
			 int iDia = 0, iMes = 0, iAnno = 0;
			 switch (objZalvovexComboEditorPeriodicidad.Text)
			 {
				 case "Anual":
					 // Days below 29 exist in every month, so they are kept as they are. Anual
					 // keeps the previous row's month and adds one year; both December and
					 // non-December branches build the same text.
					 if (dFechaIni.Day < 29)
					 {
						 iDia = dFechaIni.Day;
						 if (dFechaActual.Month == 12)
						 {
							 iMes = dFechaActual.Month;
							 iAnno = dFechaActual.Year + 1;
							 sVoid = iDia.ToString() + "/" + iMes.ToString()+ "/" + iAnno.ToString();
						 }
						 else
						 {
							 iMes = dFechaActual.Month;
							 iAnno = dFechaActual.Year + 1;
							 sVoid = iDia.ToString() + "/" + iMes.ToString() + "/" + iAnno.ToString();
						 }
					 }
					 else
					 {
						 if (dFechaIni.Day == 29)
						 {
							 // For start days 29, 30 and 31, the previous date is first moved
							 // forward, here by one year. Its day is then replaced with the start
							 // day, cut to the length of the new month: February gets 29 in leap
							 // years and 28 otherwise, and a start day of 31 becomes 30 in April,
							 // June, September and November.
							 dFechaActual = dFechaActual.AddYears(1);
							 if (dFechaActual.Month == 2)
							 {
								 if (DateTime.IsLeapYear(dFechaActual.Year))
								 {
									 iDia = 29;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year ;
								 }
								 else
								 {
									 iDia = 28;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
							 }
							 else
							 {
								 iDia = 29;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
						 }
						 else if (dFechaIni.Day == 30)
						 {
							 dFechaActual = dFechaActual.AddYears(1);
							 if (dFechaActual.Month == 2)
							 {
								 if (DateTime.IsLeapYear(dFechaActual.Year))
								 {
									 iDia = 29;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
								 else
								 {
									 iDia = 28;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
							 }
							 else
							 {
								 iDia = 30;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
						 }
						 else if (dFechaIni.Day == 31)
						 {
							 dFechaActual = dFechaActual.AddYears(1);
							 if (dFechaActual.Month == 2)
							 {
								 if (DateTime.IsLeapYear(dFechaActual.Year))
								 {
									 iDia = 29;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
								 else
								 {
									 iDia = 28;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
							 }
							 else if (dFechaActual.Month ==4 || dFechaActual.Month ==6 || dFechaActual.Month == 9 || dFechaActual.Month == 11)
							 {
								 iDia = 30;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
							 else if (dFechaActual.Month == 1 || dFechaActual.Month ==3 || dFechaActual.Month ==5 || dFechaActual.Month ==7 || dFechaActual.Month ==8 || dFechaActual.Month ==10 || dFechaActual.Month ==12)
							 {
								 iDia = 31;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
						 }
						 sVoid = iDia.ToString() + "/" + iMes.ToString() + "/" + iAnno.ToString();
					 }
					 break;
				 // Semestral, Trimestral and Bimensual follow the Anual pattern with a month step
				 // of 6, 3 and 2. The difference is that their below-29 branch moves dFechaActual
				 // by that step before taking its month and year.
				 case "Semestral":
					 if (dFechaIni.Day < 29)
					 {
						 dFechaActual = dFechaActual.AddMonths(6);
						 iDia = dFechaIni.Day;
						 // Example: a start day of 30 with Semestral from 30/08 lands in February
						 // (28 or 29). The next row is then six months after that February date,
						 // and the day goes back to 30 in August.
						 if (dFechaActual.Month == 12)
						 {
							 iMes = dFechaActual.Month;
							 iAnno = dFechaActual.Year;
							 sVoid = iDia.ToString() + "/" + iMes.ToString() + "/" + iAnno.ToString();
						 }
						 else
						 {
							 iMes = dFechaActual.Month;
							 iAnno = dFechaActual.Year;
							 sVoid = iDia.ToString() + "/" + iMes.ToString() + "/" + iAnno.ToString();
						 }
					 }
					 else
					 {
						 if (dFechaIni.Day == 29)
						 {
							 dFechaActual = dFechaActual.AddMonths(6);
							 if (dFechaActual.Month == 2)
							 {
								 if (DateTime.IsLeapYear(dFechaActual.Year))
								 {
									 iDia = 29;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
								 else
								 {
									 iDia = 28;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
							 }
							 else
							 {
								 iDia = 29;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
						 }
						 else if (dFechaIni.Day == 30)
						 {
							 dFechaActual = dFechaActual.AddMonths(6);
							 if (dFechaActual.Month == 2)
							 {
								 if (DateTime.IsLeapYear(dFechaActual.Year))
								 {
									 iDia = 29;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
								 else
								 {
									 iDia = 28;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
							 }
							 else
							 {
								 iDia = 30;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
						 }
						 else if (dFechaIni.Day == 31)
						 {
							 dFechaActual = dFechaActual.AddMonths(6);
							 if (dFechaActual.Month == 2)
							 {
								 if (DateTime.IsLeapYear(dFechaActual.Year))
								 {
									 iDia = 29;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
								 else
								 {
									 iDia = 28;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
							 }
							 else if (dFechaActual.Month == 4 || dFechaActual.Month == 6 || dFechaActual.Month == 9 || dFechaActual.Month == 11)
							 {
								 iDia = 30;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
							 else if (dFechaActual.Month == 1 || dFechaActual.Month == 3 || dFechaActual.Month == 5 || dFechaActual.Month == 7 || dFechaActual.Month == 8 || dFechaActual.Month == 10 || dFechaActual.Month == 12)
							 {
								 iDia = 31;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
						 }
						 sVoid = iDia.ToString() + "/" + iMes.ToString() + "/" + iAnno.ToString();
					 }
					 break;
				 case "Trimestral":
					 if (dFechaIni.Day < 29)
					 {
						 dFechaActual = dFechaActual.AddMonths(3);
						 iDia = dFechaIni.Day;
						 if (dFechaActual.Month == 12)
						 {
							 iMes = dFechaActual.Month;
							 iAnno = dFechaActual.Year;
							 sVoid = iDia.ToString() + "/" + iMes.ToString() + "/"+ iAnno.ToString();
						 }
						 else
						 {
							 iMes = dFechaActual.Month;
							 iAnno = dFechaActual.Year;
							 sVoid = iDia.ToString() + "/" + iMes.ToString() + "/" + iAnno.ToString();
						 }
					 }
					 else
					 {
						 if (dFechaIni.Day == 29)
						 {
							 dFechaActual = dFechaActual.AddMonths(3);
							 if (dFechaActual.Month == 2)
							 {
								 if (DateTime.IsLeapYear(dFechaActual.Year))
								 {
									 iDia = 29;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
								 else
								 {
									 iDia = 28;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
							 }
							 else
							 {
								 iDia = 29;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
						 }
						 else if (dFechaIni.Day == 30)
						 {
							 dFechaActual = dFechaActual.AddMonths(3);
							 if (dFechaActual.Month == 2)
							 {
								 if (DateTime.IsLeapYear(dFechaActual.Year))
								 {
									 iDia = 29;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
								 else
								 {
									 iDia = 28;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
							 }
							 else
							 {
								 iDia = 30;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
						 }
						 else if (dFechaIni.Day == 31)
						 {
							 dFechaActual = dFechaActual.AddMonths(3);
							 if (dFechaActual.Month == 2)
							 {
								 if (DateTime.IsLeapYear(dFechaActual.Year))
								 {
									 iDia = 29;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
								 else
								 {
									 iDia = 28;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
							 }
							 else if (dFechaActual.Month == 4 || dFechaActual.Month == 6 || dFechaActual.Month == 9 || dFechaActual.Month == 11)
							 {
								 iDia = 30;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
							 else if (dFechaActual.Month == 1 || dFechaActual.Month == 3 || dFechaActual.Month == 5 || dFechaActual.Month == 7 || dFechaActual.Month == 8 || dFechaActual.Month == 10 || dFechaActual.Month == 12)
							 {
								 iDia = 31;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
						 }
						 sVoid = iDia.ToString() + "/" + iMes.ToString() + "/" + iAnno.ToString();
					 }
					 break;
				 case "Bimensual":
					 if (dFechaIni.Day < 29)
					 {
						 dFechaActual = dFechaActual.AddMonths(2);
						 iDia = dFechaIni.Day;
						 if (dFechaActual.Month == 12)
						 {
							 iMes = dFechaActual.Month;
							 iAnno = dFechaActual.Year;
							 sVoid = iDia.ToString() + "/" + iMes.ToString()+ "/" + iAnno.ToString();
						 }
						 else
						 {
							 iMes = dFechaActual.Month;
							 iAnno = dFechaActual.Year;
							 sVoid = iDia.ToString() + "/" + iMes.ToString()+ "/" + iAnno.ToString();
						 }
					 }
					 else
					 {
						 if (dFechaIni.Day == 29)
						 {
							 dFechaActual = dFechaActual.AddMonths(2);
							 if (dFechaActual.Month == 2)
							 {
								 if (DateTime.IsLeapYear(dFechaActual.Year))
								 {
									 iDia = 29;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
								 else
								 {
									 iDia = 28;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
							 }
							 else
							 {
								 iDia = 29;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
						 }
						 else if (dFechaIni.Day == 30)
						 {
							 dFechaActual = dFechaActual.AddMonths(2);
							 if (dFechaActual.Month == 2)
							 {
								 if (DateTime.IsLeapYear(dFechaActual.Year))
								 {
									 iDia = 29;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
								 else
								 {
									 iDia = 28;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
							 }
							 else
							 {
								 iDia = 30;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
						 }
						 else if (dFechaIni.Day == 31)
						 {
							 dFechaActual = dFechaActual.AddMonths(2);
							 if (dFechaActual.Month == 2)
							 {
								 if (DateTime.IsLeapYear(dFechaActual.Year))
								 {
									 iDia = 29;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
								 else
								 {
									 iDia = 28;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
							 }
							 else if (dFechaActual.Month == 4 || dFechaActual.Month == 6 || dFechaActual.Month == 9 || dFechaActual.Month == 11)
							 {
								 iDia = 30;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
							 else if (dFechaActual.Month == 1 || dFechaActual.Month == 3 || dFechaActual.Month == 5 || dFechaActual.Month == 7 || dFechaActual.Month == 8 || dFechaActual.Month == 10 || dFechaActual.Month == 12)
							 {
								 iDia = 31;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
						 }
						 sVoid = iDia.ToString() + "/" + iMes.ToString()+ "/" + iAnno.ToString();
					 }
					 break;

				 case "Mensual":
					 if (dFechaIni.Day < 29)
					 {
						 // The next month is worked out by hand: December rolls over to January of
						 // the following year. From 15/12, the next row is 15/1 of the next year.
						 iDia = dFechaIni.Day;
						 if (dFechaActual.Month == 12)
						 {
							 iMes = 1;
							 iAnno = dFechaActual.Year + 1;
							 sVoid = iDia.ToString() + "/" + iMes.ToString() + "/" + iAnno.ToString();
						 }
						 else
						 {
							 iMes = dFechaActual.Month + 1;
							 iAnno = dFechaActual.Year;
							 sVoid = iDia.ToString() + "/" + iMes.ToString() + "/" + iAnno.ToString();
						 }
					 }
					 else
					 {
						 if (dFechaIni.Day == 29)
						 {
							 // From a start day of 30, the row after 28/02 is 30/03, because the
							 // day comes from dFechaIni rather than from the previous February
							 // date.
							 dFechaActual = dFechaActual.AddMonths(1);
							 if (dFechaActual.Month == 2)
							 {
								 if (DateTime.IsLeapYear(dFechaActual.Year))
								 {
									 iDia = 29;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
								 else
								 {
									 iDia = 28;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
							 }
							 else
							 {
								 iDia = 29;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
						 }
						 else if (dFechaIni.Day == 30)
						 {
							 dFechaActual = dFechaActual.AddMonths(1);
							 if (dFechaActual.Month == 2)
							 {
								 if (DateTime.IsLeapYear(dFechaActual.Year))
								 {
									 iDia = 29;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
								 else
								 {
									 iDia = 28;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
							 }
							 else
							 {
								 iDia = 30;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
						 }
						 else if (dFechaIni.Day == 31)
						 {
							 dFechaActual = dFechaActual.AddMonths(1);
							 if (dFechaActual.Month == 2)
							 {
								 if (DateTime.IsLeapYear(dFechaActual.Year))
								 {
									 iDia = 29;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
								 else
								 {
									 iDia = 28;
									 iMes = dFechaActual.Month;
									 iAnno = dFechaActual.Year;
								 }
							 }
							 else if (dFechaActual.Month == 4 || dFechaActual.Month == 6 || dFechaActual.Month == 9 || dFechaActual.Month == 11)
							 {
								 iDia = 30;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
							 else if (dFechaActual.Month == 1 || dFechaActual.Month == 3 || dFechaActual.Month == 5 || dFechaActual.Month == 7 || dFechaActual.Month == 8 || dFechaActual.Month == 10 || dFechaActual.Month == 12)
							 {
								 iDia = 31;
								 iMes = dFechaActual.Month;
								 iAnno = dFechaActual.Year;
							 }
						 }
						 sVoid = iDia.ToString() + "/" + iMes.ToString() + "/" + iAnno.ToString();
					 }
					 break;
				 case "Quincenal":
					 DateTime dFechaVto = DateTime.MinValue;
					 // CrearFilaVacia has already added the row being filled, so Rows.Count is
					 // that row's index plus 1. A count of 2 means the second row, which falls 15
					 // days after the header date.
					 if (this.objZalvovexWinGridVencimientos.Rows.Count == 2)
					 {
						 dFechaVto = dFechaIni.AddDays(15);
					 }
					 if (this.objZalvovexWinGridVencimientos.Rows.Count > 2)
					 {
						 // Rows at odd positions (count even) repeat the day of the second row,
						 // and the others repeat the day of the first row; both are shifted
						 // iContMes months forward.
						 if (Convert.ToInt32(this.objZalvovexWinGridVencimientos.Rows.Count) % 2 == 0)
						 {
							 iDia = Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[1].Cells["REF2EFVT"].Value).Day;
							 // Month overflow wraps into the next year. For month 12 with iContMes
							 // 1, iMes is (12 % 12) + 1 = 1 and the year goes up by 12 / 12 = 1.
							 // For month 11 with iContMes 1, the test gives 0, so the result is
							 // simply 12.
							 if (Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[1].Cells["REF2EFVT"].Value).Month + iContMes - 12 > 0)
							 {
								 iMes = (Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[1].Cells["REF2EFVT"].Value).Month + iContMes - 1) % 12 + 1;
								 iAnno = Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[1].Cells["REF2EFVT"].Value).Year + (Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[1].Cells["REF2EFVT"].Value).Month + iContMes - 1) / 12;
							 }
							 else
							 {
								 iMes = Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[1].Cells["REF2EFVT"].Value).Month + iContMes;
								 iAnno = Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[1].Cells["REF2EFVT"].Value).Year;
							 }
							 // A day missing from the target month is cut to that month's last
							 // day, in the same way as the month-based periodicities.
							 if (iDia == 29 && iMes == 2)//año bisiesto?
							 {
								 if (DateTime.IsLeapYear(iAnno))
								 {
									 iDia = 29;
								 }
								 else
								 {
									 iDia = 28;
								 }
							 }
							 if (iDia == 30 && iMes == 2)
							 {
								 if (DateTime.IsLeapYear(iAnno))
								 {
									 iDia = 29;
								 }
								 else
								 {
									 iDia = 28;
								 }
							 }
							 if (iDia == 31)
							 {
								 if (iMes == 2)
								 {
									 if (DateTime.IsLeapYear(iAnno))
									 {
										 iDia = 29;
									 }
									 else
									 {
										 iDia = 28;
									 }
								 }
								 else if (iMes == 4 || iMes == 6 || iMes == 9 || iMes == 11)
								 {
									 iDia = 30;
								 }
								 else if (iMes == 1 || iMes == 3 || iMes == 5 || iMes == 7 || iMes == 8 || iMes == 10 || iMes == 12)
								 {
									 iDia = 31;
								 }
							 }
							 sVoid = iDia.ToString() + "/" + iMes.ToString() + "/" + iAnno.ToString();
							 dFechaVto = Convert.ToDateTime(sVoid);
							 // iContMes grows only after the even-counted row, so each pair shares
							 // a month offset. A header of 10/01 gives 10/01, 25/01, 10/02, 25/02,
							 // 10/03.
							 iContMes++;
						 }
						 else
						 {
							 iDia = Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[0].Cells["REF2EFVT"].Value).Day;
							 if (Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[0].Cells["REF2EFVT"].Value).Month + iContMes - 12 > 0)
							 {
								 iMes = (Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[0].Cells["REF2EFVT"].Value).Month + iContMes - 1) % 12 + 1;
								 iAnno = Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[0].Cells["REF2EFVT"].Value).Year + (Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[0].Cells["REF2EFVT"].Value).Month + iContMes - 1) / 12;
							 }
							 else
							 {
								 iMes = Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[0].Cells["REF2EFVT"].Value).Month + iContMes;
								 iAnno = Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[0].Cells["REF2EFVT"].Value).Year ;
							 }
							 if (iDia == 29 && iMes == 2)//año bisiesto?
							 {
								 if (DateTime.IsLeapYear(iAnno))
								 {
									 iDia = 29;
								 }
								 else
								 {
									 iDia = 28;
								 }
							 }
							 if (iDia == 30 && iMes == 2)
							 {
								 if (DateTime.IsLeapYear(iAnno))
								 {
									 iDia = 29;
								 }
								 else
								 {
									 iDia = 28;
								 }
							 }
							 if (iDia == 31)
							 {
								 if (iMes == 2)
								 {
									 if (DateTime.IsLeapYear(iAnno))
									 {
										 iDia = 29;
									 }
									 else
									 {
										 iDia = 28;
									 }
								 }
								 else if (iMes == 4 || iMes == 6 || iMes == 9 || iMes == 11)
								 {
									 iDia = 30;
								 }
								 else if (iMes == 1 || iMes == 3 || iMes == 5 || iMes == 7 || iMes == 8 || iMes == 10 || iMes == 12)
								 {
									 iDia = 31;
								 }
							 }
							 sVoid = iDia.ToString() + "/" + iMes.ToString() + "/" + iAnno.ToString();
							 dFechaVto = Convert.ToDateTime(sVoid);
						 }
					 }
					 // The computed date is turned into text so that the shared Parse at the end
					 // returns it.
					 sVoid = dFechaVto.ToString();
					 break;
			 }
			 // Every branch ends here. The month-based branches build day/month/year text,
			 // Quincenal supplies the DateTime's own text, and both are read back with
			 // DateTime.Parse.
			 return DateTime.Parse(sVoid);
		 }

		//metodo para calcular el vencimiento segun periodicidad y de forma que si la fecha indicada es 29,30 o 31 que el 
		//siguiente por dicha periodicidad tenga ese mismo dia, ajustando la fecha a los meses existentes
		 private void AgregarVencimientosMismoDia()
		 {
			 int iCont = 0;
			 long lFila = 1;
			 if (this.objZalvovexWinGridVencimientos.Rows.Count > 0)
			 {
				 iCont = this.objZalvovexWinGridVencimientos.Rows.Count;
				 lFila = Convert.ToInt64(this.objZalvovexWinGridVencimientos.Rows[iCont - 1].Cells["REF2EFCO"].Value) + 1;
			 }
			
			 decimal dImporte = Math.Round(Convert.ToDecimal(this.objZalvovexCurrencyEditorImporte.Value / Convert.ToDecimal(this.objZalvovexNumericEditorNVtos.Value)), 2);
			 DateTime dFecha = this.objZalvovexDateTimeEditorFecha.DateTime;
			 for (int i = 0; i < Convert.ToInt32(this.objZalvovexNumericEditorNVtos.Value); i++)
			 {
				 this.objZalvovexGridSoloClassVencimientos.CrearFilaVacia();
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFCO"].Value = lFila;
				 // Only the very first row of an empty grid takes the header date. When rows
				 // already exist, the first new row follows the last existing row through
				 // calcularProxVencimiento.
				 if (iCont == 0)
				 {
					 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFVT"].Value = DateUtil.getDateRepresentation(dFecha, 0);
				 }
				 else
				 {
					 // The header date is passed for its day of month, and the previous row's date
					 // as the base that the periodicity step is added to.
					 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFVT"].Value = DateUtil.getDateRepresentation(calcularProxVencimiento(Convert.ToDateTime(this.objZalvovexDateTimeEditorFecha.Value),Convert.ToDateTime(this.objZalvovexWinGridVencimientos.Rows[iCont - 1].Cells["REF2EFVT"].Value)), 0);
				 }
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2TIP"].Value = this.objZalvovexComboEditorTipoDoc.Value.ToString();
				 // The last row absorbs the rounding remainder, as in AgregarVencimientos.
				 if (Convert.ToInt64(this.objZalvovexNumericEditorNVtos.Value) == i + 1)
					 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFIM"].Value = Convert.ToDecimal(this.objZalvovexCurrencyEditorImporte.Value) - (dImporte * i);
				 else
					 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFIM"].Value = dImporte;
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFINT"].Value = 0;
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2FIN"].Value = " ";
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["RENRO"].Value = this.iCodReserva;
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REREN"].Value = this.iCodRenovacion;
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["EMIBCOD"].Value = this.sEmpresa;
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFTI"].Value = this.iPorcentajeIva;
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFBANC"].Value = this.objZalvovexTextEditorBanco.Text;
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFAGEC"].Value = this.objZalvovexTextEditorAgencia.Text;
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFDC"].Value = this.objZalvovexTextEditorDC.Text;
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFCTA"].Value = this.objZalvovexTextEditorCuenta.Text;
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFIBP"].Value = this.objZalvovexTextEditorIbanPais.Text;
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFIBD"].Value = this.objZalvovexTextEditorIbanDc.Text;
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFBIC"].Value = this.objZalvovexTextEditorBic.Text;
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFNR"].Value = " ";
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2FPRO"].Value = DateUtil.getDateRepresentation(DateTime.MinValue, 0);
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2NRO"].Value = 0;
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2SER"].Value = " ";
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EFIT"].Value = 0;
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2EST"].Value = " ";
				 this.objZalvovexWinGridVencimientos.Rows[iCont].Cells["REF2CART"].Value = " ";
				 lFila++;
				 iCont++;
			 }
			 // The Quincenal month offset is reset so a later generation starts again from one
			 // month.
			 iContMes = 1;
			 this.objZalvovexGridSoloClassVencimientos.GuardarGridEnDataSet();
			 ActualizarCamposExternos();
			 RecalcularTotales();
		 }
		
		/// <summary>
		/// Recomputes the two derived columns of every row. With a net of 100, VAT of 21% and
		/// interest of 5, IVA is 21 and MON is 126. The product goes through double before it is
		/// converted back to decimal.
		/// </summary>
		private void ActualizarCamposExternos()
		{
			foreach(UltraGridRow row in objZalvovexWinGridVencimientos.Rows)
			{
				row.Cells["IVA"].Value=Convert.ToDecimal((Convert.ToDouble(row.Cells["REF2EFIM"].Value))*(Convert.ToDouble(this.iPorcentajeIva)/100));
				row.Cells["MON"].Value=Convert.ToDecimal(row.Cells["REF2EFIM"].Value)+Convert.ToDecimal(row.Cells["IVA"].Value)+
					Convert.ToDecimal(row.Cells["REF2EFINT"].Value);
			}
		}
		/// <summary>
		/// Resets the hidden columns on every row, including rows loaded from the database, before
		/// the grid is confirmed.
		/// </summary>
		private void CargarCamposOcultos()
		{
			foreach(UltraGridRow row in objZalvovexWinGridVencimientos.Rows)
			{
				row.Cells["REF2EFNR"].Value=" ";//Número de recibo de Rentas
				row.Cells["REF2FPRO"].Value= DateUtil.getDateRepresentation(DateTime.MinValue, 0); //Fecha del Proceso Comprando en Rentas
				row.Cells["REF2NRO"].Value=0;//Numero de recibo agrupado en la tabla de F_Cabeza
				row.Cells["REF2SER"].Value=" ";//Serie de Factura
				row.Cells["REF2EFIT"].Value=0;//Importe de Intereses
				row.Cells["REF2EST"].Value=" ";
				row.Cells["REF2CART"].Value=" ";//libre
			}
		}
		/// <summary>
		/// Renumbers receipts from 1 in grid order and saves the rows to the DataSet. If receipts
		/// 1, 2 and 3 exist and 2 is deleted, the rest become 1 and 2.
		/// </summary>
		private void RenumerarRegistros()
		{
			long lFila=1;
			foreach(UltraGridRow row in objZalvovexWinGridVencimientos.Rows)
			{
				row.Cells["REF2EFCO"].Value=lFila;
				lFila++;
			}
			objZalvovexGridSoloClassVencimientos.GuardarGridEnDataSet();
		}
		/// <summary>
		/// Sums net, IVA, interest and total over all rows into the four totals boxes. IVA and MON
		/// must already be current, see ActualizarCamposExternos.
		/// </summary>
		private void RecalcularTotales()
		{
			decimal dN=0,dI=0,dIt=0,dM=0;
			foreach(UltraGridRow row in objZalvovexWinGridVencimientos.Rows)
			{
				dN+=Convert.ToDecimal(row.Cells["REF2EFIM"].Value);
				dI+=Convert.ToDecimal(row.Cells["IVA"].Value);
				dIt+=Convert.ToDecimal(row.Cells["REF2EFINT"].Value);
				dM+=Convert.ToDecimal(row.Cells["MON"].Value);
			}
			objZalvovexCurrencyEditorTotNeto.Value=dN;
			objZalvovexCurrencyEditorTotIva.Value=dI;
			objZalvovexCurrencyEditorTotInt.Value=dIt;
			objZalvovexCurrencyEditorTotMont.Value=dM;
			// Importe is reset to the amount still to split. With a total of 1000 and rows netting
			// 750, it becomes 250, ready for the next generation.
			objZalvovexCurrencyEditorImporte.Value=(objZalvovexCurrencyEditorTotal.Value-objZalvovexCurrencyEditorTotNeto.Value);

		}
		/// <summary>
		/// Returns the total day span for all due dates: a per-periodicity step of 365, 182, 91,
		/// 60, 30, 15, 7 or 1 days, times NVtos. Three quarterly due dates give 273. An unknown
		/// periodicity returns 0, which puts every generated row on the header date.
		/// </summary>
		private long Periodo()
		{
			long lPeriodo=0;
			switch (objZalvovexComboEditorPeriodicidad.Text)
			{
				case "Anual":
					lPeriodo=365*Convert.ToInt64(objZalvovexNumericEditorNVtos.Value);
					break;
				case "Semestral":
					lPeriodo=182*Convert.ToInt64(objZalvovexNumericEditorNVtos.Value);
					break;
				case "Trimestral":
					lPeriodo=91*Convert.ToInt64(objZalvovexNumericEditorNVtos.Value);
					break;
				case "Bimensual":
					lPeriodo=60*Convert.ToInt64(objZalvovexNumericEditorNVtos.Value);
					break;
				case "Mensual":
					lPeriodo=30*Convert.ToInt64(objZalvovexNumericEditorNVtos.Value);
					break;
				case "Quincenal":
					lPeriodo=15*Convert.ToInt64(objZalvovexNumericEditorNVtos.Value);
					break;
				case "Semanal":
					lPeriodo=7*Convert.ToInt64(objZalvovexNumericEditorNVtos.Value);
					break;
				case "Diario":
					lPeriodo=Convert.ToInt64(objZalvovexNumericEditorNVtos.Value);
					break;
			}
			return lPeriodo;
		}

		/// <summary>
		/// True when bank, agency, DC and account all have non-blank text. The IBAN parts and the
		/// BIC are not required here.
		/// </summary>
		private bool DatosDomiciliacion()
		{
			if(!objZalvovexTextEditorBanco.Text.Trim().Equals(string.Empty) && !objZalvovexTextEditorAgencia.Text.Trim().Equals(string.Empty) 
				&& !objZalvovexTextEditorDC.Text.Trim().Equals(string.Empty) && !objZalvovexTextEditorCuenta.Text.Trim().Equals(string.Empty))
				return true;
			return false;
		}

		/// <summary>
		/// Joins the trimmed fields in IBAN order: country, IBAN check digits, bank, agency, DC,
		/// account.
		/// </summary>
		private string getIBAN()
		{
			return objZalvovexTextEditorIbanPais.Text.Trim() + objZalvovexTextEditorIbanDc.Text.Trim() + objZalvovexTextEditorBanco.Text.Trim() + objZalvovexTextEditorAgencia.Text.Trim() + objZalvovexTextEditorDC.Text.Trim() +
				objZalvovexTextEditorCuenta.Text.Trim();
		}

		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			
			bool bAux = true;
			// Any earlier grid error is cleared first, so only the result of this attempt is
			// shown.
			objErrorProviderGrid.SetError(this.objZalvovexWinGridVencimientos,"");

			if (!ValidarIban(objZalvovexTextEditorIban.Text.Trim()))
			{
				bAux = false;
				ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("La cuenta bancaria introducida no es válida"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
			}

			if(objZalvovexWinGridVencimientos.Rows.Count > 0)
			{
				foreach(UltraGridRow row in objZalvovexWinGridVencimientos.Rows)
				{
					if(!ValidarFechaVto(Convert.ToDateTime(row.Cells["REF2EFVT"].Value),"Grilla"))
						bAux=false;
				}
			}

			// The net total must match dTotalFase exactly. A split that is short by 0.01 is
			// rejected here, although Generar accepts it.
			if(Convert.ToDecimal(objZalvovexCurrencyEditorTotNeto.Value)!=dTotalFase)
			{
				this.objErrorProviderGrid.SetError(this.objZalvovexWinGridVencimientos,"El importe desglosado debe ser igual al Importe Total");
				bAux=false;
			}
			if(bAux)
			{
				// Hidden columns are reset before the grid saves its rows.
				CargarCamposOcultos();
				BBDD bd=BBDDOrathor.GetConexionPrincipal();
			
				string sBAN=objZalvovexTextEditorBanco.Text.Trim();
				string sAGE=objZalvovexTextEditorAgencia.Text.Trim();
				string sDC=objZalvovexTextEditorDC.Text.Trim();
				string sCTA=objZalvovexTextEditorCuenta.Text.Trim();
				string sIbanPais = objZalvovexTextEditorIbanPais.Text.Trim();
				string sIbanDc = objZalvovexTextEditorIbanDc.Text.Trim();
				string sBic = objZalvovexTextEditorBic.Text.Trim();
				try
				{
					// After Confirmar the grid is reloaded, and IVA and MON have to be recomputed
					// because the query does not return them.
					objZalvovexGridSoloClassVencimientos.Confirmar();
					objZalvovexGridSoloClassVencimientos.RefrescarGrid();
					ActualizarCamposExternos();
					RecalcularTotales();
					// Only the account update on the reservation runs inside this transaction; the
					// grid's Confirmar call comes before the transaction begins.
					bd.beginTransaction();
					SQLOrathor.Tablas.Reservas.UpdateReservasFaseII(this.sEmpresa,this.iCodReserva,this.iCodRenovacion,
						sBAN,sAGE,sDC,sCTA,sIbanPais,sIbanDc,sBic,bd);
					bd.commitTransaction();
				}
				catch(Exception ex)
				{
					bd.rollbackTransaction();
					Log.LogException(ex);
					LogicaNegocio.MensajeErrorEstandar(ex);
				}
			}
		}

		private void objZalvovexButtonCambiarCuenta_Click(object sender, System.EventArgs e)
		{
			BBDD bd = BBDDOrathor.GetConexionPrincipal();
			SQLOrathor.Tablas.Empresa.CodigoPais(sEmpresa, bd);
			bool bSalida = true;
			try
			{

				// Copies the account into the rows only when the IBAN passes and ValidaCuenta
				// returns 0 for this reservation. Here the IBAN text is checked without trimming.
				if (!ValidarIban(objZalvovexTextEditorIban.Text))
				{
					ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("La cuenta bancaria introducida no es válida"), Regionalizar.traducirTexto("Información"),
						ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
					bSalida = false;
				}
				else if (SQLOrathor.Tablas.Res_F2.ValidaCuenta(this.iCodReserva, this.iCodRenovacion, this.sEmpresa,
					bd) != 0)
				{
					// A non-zero result from ValidaCuenta blocks the change and shows the message
					// about effects with processed portfolio.
					ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("Efectos con cartera tratada. No se pueden modificar."), Regionalizar.traducirTexto("Información"), 
					ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
					bSalida = false;
				}
			}
			catch (FormatException)  
			{ 
				// A FormatException from either check is reported as an invalid account and blocks
				// the change.
				ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("La cuenta bancaria introducida no es válida"), Regionalizar.traducirTexto("Información"),
						ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
				bSalida = false;
			}

			// The new account is written into every row, but only in the grid. It reaches the
			// database when Confirmar runs or the user saves on closing.
			if(objZalvovexWinGridVencimientos.Rows.Count > 0)
			{
				if(bSalida)
				{
					foreach(UltraGridRow row in objZalvovexWinGridVencimientos.Rows)
					{
				
						row.Cells["REF2EFBANC"].Value=this.objZalvovexTextEditorBanco.Text.Trim();
						row.Cells["REF2EFAGEC"].Value=this.objZalvovexTextEditorAgencia.Text.Trim();
						row.Cells["REF2EFDC"].Value=this.objZalvovexTextEditorDC.Text.Trim();
						row.Cells["REF2EFCTA"].Value=this.objZalvovexTextEditorCuenta.Text.Trim();
						row.Cells["REF2EFIBP"].Value = this.objZalvovexTextEditorIbanPais.Text;
						row.Cells["REF2EFIBD"].Value = this.objZalvovexTextEditorIbanDc.Text;
						row.Cells["REF2EFBIC"].Value = this.objZalvovexTextEditorBic.Text;

					}
				}
			}
		}

		/// <summary>
		/// Uses the same-day generator for the month-based periodicities and Quincenal when
		/// objZalvovexCheckEditorDia is checked, which InitializeForm sets. Semanal and Diario always
		/// use fixed day steps.
		/// </summary>
		private void objZalvovexButtonGenerar_Click(object sender, System.EventArgs e)
		{           
			if(ComprobacionesErrorProvider())
			{
				if (objZalvovexCheckEditorDia.Checked)
				{
					if (objZalvovexComboEditorPeriodicidad.Text.Equals("Anual") || objZalvovexComboEditorPeriodicidad.Text.Equals("Semestral") || objZalvovexComboEditorPeriodicidad.Text.Equals("Trimestral")
						|| objZalvovexComboEditorPeriodicidad.Text.Equals("Bimensual") || objZalvovexComboEditorPeriodicidad.Text.Equals("Mensual") || objZalvovexComboEditorPeriodicidad.Text.Equals("Quincenal"))
					{
						// Row insertion is switched on only while rows are generated, then
						// switched back off.
						this.objZalvovexGridSoloClassVencimientos.setPermitirInsercionFilas(true);
						AgregarVencimientosMismoDia();
						this.objZalvovexGridSoloClassVencimientos.setPermitirInsercionFilas(false);
						// A successful generation enables Confirmar, which CargarDatosIniciales
						// disables when the form opens with no rows.
						this.objZalvovexButtonConfirmar.Enabled = true;
						return;
					}
				}
				this.objZalvovexGridSoloClassVencimientos.setPermitirInsercionFilas(true);
				AgregarVencimientos();
				this.objZalvovexGridSoloClassVencimientos.setPermitirInsercionFilas(false);
				this.objZalvovexButtonConfirmar.Enabled=true;
			}
		}
		
		private void objZalvovexButtonSalir_Click(object sender, System.EventArgs e)
		{
			// Closing raises FormPagoFaseII_Closing, which offers to save unsaved rows.
			Close();
		}

		private void objZalvovexButtonBancos_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only the first row of the search result is used. Its columns 0 to 3 hold bank
				// code, name, IBAN country and BIC.
				DataTable dtAux=Busquedas.BancosSEPA();
				if (dtAux.Rows.Count > 0)
				{
					objZalvovexTextEditorBanco.Text =dtAux.Rows[0][0].ToString().Trim();
					objZalvovexTextEditorBancoDen.Text =dtAux.Rows[0][1].ToString().Trim();
					// Country and BIC are filled only when empty, so values the user already typed
					// are kept.
					if(objZalvovexTextEditorIbanPais.Text.Trim().Equals(string.Empty))
						objZalvovexTextEditorIbanPais.Text = dtAux.Rows[0][2].ToString().Trim();
					if(objZalvovexTextEditorBic.Text.Trim().Equals(string.Empty))
						objZalvovexTextEditorBic.Text = dtAux.Rows[0][3].ToString().Trim();
					// The IBAN is rebuilt after any part changes, here and in the other Leave and
					// search handlers.
					objZalvovexTextEditorIban.Text = getIBAN();
					objErrorProviderBanco.SetError(this.objZalvovexTextEditorBanco, "");
				}
			}
			catch(BrariTorException ex)
			{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}

		private void objZalvovexButtonAgencias_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The agency search is limited to the current bank. Columns 1 and 2 of the first
				// result row give the agency code and name.
				DataTable dtAux=Busquedas.Agencias(this.objZalvovexTextEditorBanco.Text);
				if(dtAux.Rows.Count>0)
				{
					this.objZalvovexTextEditorAgencia.Text=dtAux.Rows[0][1].ToString().Trim();
					this.objZalvovexTextEditorAgenciaDen.Text=dtAux.Rows[0][2].ToString().Trim();
					objZalvovexTextEditorIban.Text=getIBAN();
					objErrorProviderAgencia.SetError(this.objZalvovexTextEditorAgencia,"");
				}
			}
			catch(BrariTorException ex)
			{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
		}

		private void objZalvovexTextEditorIbanDc_Leave(object sender, System.EventArgs e)
		{
			objZalvovexTextEditorIban.Text = getIBAN();
		}

		private void objZalvovexTextEditorBanco_Leave(object sender, System.EventArgs e)
		{
			BBDD bd=BBDDOrathor.GetConexionPrincipal();
			// When the bank exists, its name is shown, and the IBAN country and BIC are filled
			// from the bank if they are empty; otherwise an error icon is set.
			if(SQLOrathor.Tablas.Bancos.ExisteBanco(objZalvovexTextEditorBanco.Text,bd))
			{
				objZalvovexTextEditorBancoDen.Text=SQLOrathor.Tablas.Bancos.Descripcion(objZalvovexTextEditorBanco.Text,bd);
				if (objZalvovexTextEditorIbanPais.Text.Trim().Equals(string.Empty))
					objZalvovexTextEditorIbanPais.Text = SQLOrathor.Tablas.Bancos.Pais(objZalvovexTextEditorBanco.Text, bd);
				if(objZalvovexTextEditorBic.Text.Trim().Equals(string.Empty))
					objZalvovexTextEditorBic.Text = SQLOrathor.Tablas.Bancos.Bic(objZalvovexTextEditorBanco.Text, bd);
				objErrorProviderBanco.SetError(objZalvovexTextEditorBanco,"");
			}
			else
			{
				objErrorProviderBanco.SetError(objZalvovexTextEditorBanco,"El Banco no existe");
			}
			objZalvovexTextEditorIban.Text = getIBAN();
			// Generar is enabled once all four domestic account fields have text; these handlers
			// never disable it again.
			if(DatosDomiciliacion())
				objZalvovexButtonGenerar.Enabled=true;
		}

		private void objZalvovexTextEditorAgencia_Leave(object sender, System.EventArgs e)
		{
			BBDD bd=BBDDOrathor.GetConexionPrincipal();
			// Checks the agency against the current bank and shows its name or an error icon.
			if(SQLOrathor.Tablas.Agencias.ExisteAgencia(objZalvovexTextEditorBanco.Text,objZalvovexTextEditorAgencia.Text,bd))
			{
				objZalvovexTextEditorAgenciaDen.Text=SQLOrathor.Tablas.Agencias.Descripcion(objZalvovexTextEditorAgencia.Text,objZalvovexTextEditorBanco.Text,bd);
				objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia,"");
			}
			else
			{
				objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia,"La Agencia no existe");
			}
			objZalvovexTextEditorIban.Text = getIBAN();
			if(DatosDomiciliacion())
				objZalvovexButtonGenerar.Enabled=true;
		}
		
		private void objZalvovexTextEditorCuenta_Leave(object sender, System.EventArgs e)
		{
			objZalvovexTextEditorIban.Text = getIBAN();
			// An invalid IBAN only produces a warning here. The checks in Generar and Confirmar
			// are what block it.
			if (!ValidarIban(objZalvovexTextEditorIban.Text.Trim()))
			{
				ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("La cuenta bancaria introducida no es válida"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
			}
			if(DatosDomiciliacion())
				objZalvovexButtonGenerar.Enabled=true;
		}

		private void objZalvovexTextEditorDC_Leave(object sender, System.EventArgs e)
		{
			objZalvovexTextEditorIban.Text = getIBAN();
			if(DatosDomiciliacion())
				objZalvovexButtonGenerar.Enabled=true;
		}

		private void FormPagoFaseII_Closed(object sender, System.EventArgs e)
		{
			// Passes the form's Name, set to "FormPagoFaseII" in InitializeComponent.
			ORATHOR.Comunicacion.ModuloPromotora.Reservas.liberarReferencia(Name);
		}

		private void FormPagoFaseII_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool bAux=true;
			// Yes saves if the checks pass, Cancel keeps the form open, and No or no pending
			// changes lets it close without saving.
			DialogResult dResult = VerificarSiHayCambios(e);
			if(dResult==DialogResult.Yes)
			{
				// Runs the same checks as Confirmar: the hidden columns are reset, then the IBAN,
				// every due date and the exact net total are validated.
				CargarCamposOcultos();
				if (!ValidarIban(objZalvovexTextEditorIban.Text.Trim()))
				{
					bAux = false;
					ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("La cuenta bancaria introducida no es válida"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
				}
				if(objZalvovexWinGridVencimientos.Rows.Count > 0)
				{
					foreach(UltraGridRow row in objZalvovexWinGridVencimientos.Rows)
					{
						if(!ValidarFechaVto(Convert.ToDateTime(row.Cells["REF2EFVT"].Value),"Grilla"))
							bAux=false;
					}
				}
				if(Convert.ToDecimal(objZalvovexCurrencyEditorTotNeto.Value)!=dTotalFase)
				{
					this.objErrorProviderGrid.SetError(this.objZalvovexWinGridVencimientos,"El importe desglosado debe ser igual al Importe Total");
					bAux=false;
				}
				if(bAux)
				{
					BBDD bd=BBDDOrathor.GetConexionPrincipal();
					string sBAN=objZalvovexTextEditorBanco.Text.Trim();
					string sAGE=objZalvovexTextEditorAgencia.Text.Trim();
					string sDC=objZalvovexTextEditorDC.Text.Trim();
					string sCTA=objZalvovexTextEditorCuenta.Text.Trim();
					string sIbanPais = objZalvovexTextEditorIbanPais.Text.Trim();
					string sIbanDc = objZalvovexTextEditorIbanDc.Text.Trim();
					string sBic = objZalvovexTextEditorBic.Text.Trim();
					try
					{
						// Here the grid is not refreshed after Confirmar, since the form is about
						// to close.
						objZalvovexGridSoloClassVencimientos.Confirmar();
						bd.beginTransaction();
						SQLOrathor.Tablas.Reservas.UpdateReservasFaseII(this.sEmpresa,this.iCodReserva,this.iCodRenovacion,
							sBAN,sAGE,sDC,sCTA,sIbanPais,sIbanDc,sBic,bd);
						bd.commitTransaction();
					}
					catch(Exception ex)
					{
						bd.rollbackTransaction();
						Log.LogException(ex);
						LogicaNegocio.MensajeErrorEstandar(ex);
					}
				}
				else
				{
					// A failed check cancels the close and brings the form back to the front, so
					// the user can correct the data.
					this.Activate();
					e.Cancel = true;
				}
			}
			else if (dResult == DialogResult.Cancel)
			{
				// Cancel keeps the form open and unchanged.
				this.Activate();
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Entering a field clears its error icon, so a stale message does not stay while the user
		/// edits. The handlers below do the same for their own fields.
		/// </summary>
		private void objZalvovexTextEditorBanco_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "");
		}

		private void objZalvovexTextEditorAgencia_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia, "");
		}

		private void objZalvovexTextEditorCuenta_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			objErrorProviderCuenta.SetError(objZalvovexTextEditorCuenta, "");
		}

		private void objZalvovexNumericEditorNVtos_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			objErrorProviderNVtos.SetError(objZalvovexNumericEditorNVtos, "");
		}

		private void objZalvovexCurrencyEditorImporte_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			objErrorProviderImporte.SetError(objZalvovexCurrencyEditorImporte, "");
		}

		/// <summary>
		/// Warns when the rows already generated plus the amount entered would exceed the total.
		/// With rows netting 700, an Importe of 400 and a total of 1000, 1100 &gt; 1000 sets the
		/// icon.
		/// </summary>
		private void objZalvovexCurrencyEditorImporte_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ((objZalvovexCurrencyEditorTotNeto.Value + objZalvovexCurrencyEditorImporte.Value) > dTotalFase)
			{
				this.objErrorProviderImporte.SetError(this.objZalvovexCurrencyEditorImporte, "El importe desglosado supera el Importe Total");
			}
		}

		private void objZalvovexDateTimeEditorFecha_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			objErrorProviderFecha.SetError(objZalvovexDateTimeEditorFecha, "");
		}

		private void objZalvovexWinGridVencimientos_AfterEnterEditMode(object sender, System.EventArgs e)
		{

		}

		private void objZalvovexWinGridVencimientos_AfterRowsDeleted(object sender, System.EventArgs e)
		{
			// Renumbering comes before the totals so the receipt numbers stay consecutive after
			// deletions.
			RenumerarRegistros();
			RecalcularTotales();
		}

		private void objZalvovexWinGridVencimientos_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// When the net cell is left, IVA and MON of that row are recomputed, then the totals.
			if(objZalvovexWinGridVencimientos.ActiveRow.Cells["REF2EFIM"].Activated)
			{
				objZalvovexWinGridVencimientos.ActiveRow.Cells["IVA"].Value=Convert.ToDecimal((Convert.ToDouble(objZalvovexWinGridVencimientos.ActiveRow.Cells["REF2EFIM"].Value))*(Convert.ToDouble(this.iPorcentajeIva)/100));
				objZalvovexWinGridVencimientos.ActiveRow.Cells["MON"].Value=Convert.ToDecimal(objZalvovexWinGridVencimientos.ActiveRow.Cells["REF2EFIM"].Value)+Convert.ToDecimal(objZalvovexWinGridVencimientos.ActiveRow.Cells["IVA"].Value)+
					Convert.ToDecimal(objZalvovexWinGridVencimientos.ActiveRow.Cells["REF2EFINT"].Value);
				RecalcularTotales();
			}
			// Leaving the interest cell changes only MON and the totals; IVA depends on the net
			// alone.
			if(objZalvovexWinGridVencimientos.ActiveRow.Cells["REF2EFINT"].Activated)
			{
				objZalvovexWinGridVencimientos.ActiveRow.Cells["MON"].Value=Convert.ToDecimal(objZalvovexWinGridVencimientos.ActiveRow.Cells["REF2EFIM"].Value)+Convert.ToDecimal(objZalvovexWinGridVencimientos.ActiveRow.Cells["IVA"].Value)+
					Convert.ToDecimal(objZalvovexWinGridVencimientos.ActiveRow.Cells["REF2EFINT"].Value);
				RecalcularTotales();
			}
			// The finance flag keeps only "S" or a blank; any other value becomes a blank.
			if(objZalvovexWinGridVencimientos.ActiveRow.Cells["REF2FIN"].Activated)
			{
				if(objZalvovexWinGridVencimientos.ActiveRow.Cells["REF2FIN"].Value.ToString()!="S" && objZalvovexWinGridVencimientos.ActiveRow.Cells["REF2FIN"].Value.ToString()!=" ")
					objZalvovexWinGridVencimientos.ActiveRow.Cells["REF2FIN"].Value=" ";
			}
			// A due date that fails ValidarFechaVto gets a message box and is reset to the header
			// date.
			if(objZalvovexWinGridVencimientos.ActiveRow.Cells["REF2EFVT"].Activated)
			{
				bool bAux=ValidarFechaVto(Convert.ToDateTime(objZalvovexWinGridVencimientos.ActiveRow.Cells["REF2EFVT"].Value.ToString()),"Grilla");
				if(!bAux)
					objZalvovexWinGridVencimientos.ActiveRow.Cells["REF2EFVT"].Value= DateUtil.getDateRepresentation(objZalvovexDateTimeEditorFecha.DateTime, 0);
			}
		}

		private void objZalvovexWinGridVencimientos_Leave(object sender, System.EventArgs e)
		{
			// Leaving the grid recomputes every row's derived columns and the totals, which covers
			// edits that BeforeCellDeactivate did not catch.
			ActualizarCamposExternos();
			RecalcularTotales();
		}
		//--Fin Metodos
		#region IScreenId Members

		public void setScreenId()
		{
			// Appends the screen id for module "08", screen "0800023" to the window title through
			// string concatenation.
			ScreenId sId = new ScreenId("08",
				"0800023");
			this.Text = this.Text + sId;
		}

		#endregion
	}
}
