/*
 * Lets the user split one reservation's Fase IV total into a schedule of due dates and choose the
 * direct-debit account for it, then saves both. The constructor receives the reservation keys,
 * company, seller group, promotion, total and contract date. InitializeForm then loads the stored
 * refas4 rows for those keys into the grid through ZalvovexGridSoloClass and copies the first
 * row's account into the editors. Generar validates the header with ComprobacionesErrorProvider
 * and appends rows with AgregarVencimientos or AgregarVencimientosMismoDia, each ending with MON
 * and totals recomputed. Confirmar, or answering Yes when closing with unsaved grid data, requires
 * a valid IBAN, valid row dates and a net total equal to the Fase IV total before writing the grid
 * and updating the reservation's account in a transaction.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;
using Zalvovex.BasesDatos;
using WelriTor;
using GarlaVan;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.Utils;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

#endregion

namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas
{
    /// <summary>
    /// Implements IScreenId through setScreenId, which the constructor calls once to add the screen
    /// code to the title. Generated rows are kept with GuardarGridEnDataSet, and the schedule is
    /// written by the grid helper's Confirmar, called from the confirm button or from the closing
    /// handler.
    /// </summary>
    public class FormPagoFaseIV : Form, IScreenId
    {
        /// <summary>
        /// The designer fields below belong to four groups: the account box (bank, branch, check
        /// digit, account, IBAN parts, BIC), the generation box, the generated rows grid and the
        /// totals box.
        /// </summary>
        private ZalvovexGroupBox objZalvovexGroupBoxDomicialiacion;
        private ZalvovexGroupBox objZalvovexGroupBoxVencimientos;
        private ZalvovexGroupBox objZalvovexGroupBoxTotales;
        private ZalvovexButton objZalvovexButtonConfirmar;
        private ZalvovexButton objZalvovexButtonSalir;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexLabel zalvovexLabel2;
        private ZalvovexLabel zalvovexLabel3;
        private ZalvovexTextEditor objZalvovexTextEditorBanco;
        private ZalvovexTextEditor objZalvovexTextEditorDC;
        private ZalvovexTextEditor objZalvovexTextEditorBancoDen;
        private ZalvovexTextEditor objZalvovexTextEditorCuenta;
        private ZalvovexLabel zalvovexLabel4;
        private ZalvovexTextEditor objZalvovexTextEditorAgencia;
        private ZalvovexTextEditor objZalvovexTextEditorAgenciaDen;
        /// <summary>
        /// Helper that runs the refas4 query, defines the grid columns, creates empty rows and
        /// saves them; it is created in InitializeForm, and every grid operation in this form goes
        /// through it after that point.
        /// </summary>
        private ZalvovexGridSoloClass objZalvovexGridSoloClassVencimientos;
        private ZalvovexButton objZalvovexButtonAgencias;
        private ZalvovexButton objZalvovexButtonBancos;
        /// <summary>
        /// Each editor that can fail validation has its own ErrorProvider, so clearing one
        /// control's icon in its AfterEnterEditMode handler leaves the icons of the other editors
        /// in place.
        /// </summary>
        private ErrorProvider objErrorProviderBanco;
        private ErrorProvider objErrorProviderAgencia;
        /// <summary>
        /// Company code; with the reservation and renewal numbers below it forms the three keys
        /// that filter the refas4 query and that are copied into the EMIBCOD, RENRO and REREN cells
        /// of each generated row.
        /// </summary>
        private string sEmpresa = string.Empty;
        private long iCodReserva;
        private long iCodRenovacion;
        /// <summary>
        /// Seller group and promotion are read only by ValidarFechaVto, to look up the maximum
        /// financing term in PromGruV.
        /// </summary>
        private string sCodGrupVend = string.Empty;
        private string sPromocion = string.Empty;
        /// <summary>
        /// Fase IV total the schedule must match exactly before Confirmar or the closing handler
        /// will save; the MinValue default is replaced by the constructor before any method reads
        /// it.
        /// </summary>
        private decimal dTotalFase = decimal.MinValue;
        /// <summary>
        /// Contract date with its time part removed by the constructor; it is the lower bound for
        /// every due date, the base of the financing limit and the default first due date.
        /// </summary>
        private DateTime objDateTimeFechaContrato = DateTime.MinValue;
        private ErrorProvider objErrorProviderCuenta;
        private ErrorProvider objErrorProviderNVtos;
        private ErrorProvider objErrorProviderFecha;
        private ErrorProvider objErrorProviderImporte;
        private ErrorProvider objErrorProviderGrid;
        private ZalvovexWinGrid objZalvovexWinGridVencimientos;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotNeto;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotInt;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotMont;
        private ZalvovexGroupBox objZalvovexGroupBoxGeneracion;
        private ZalvovexCheckEditor objZalvovexCheckEditorDia;
        private ZalvovexNumericEditor objZalvovexNumericEditorNVtos;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotal;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporte;
        private ZalvovexComboEditor objZalvovexComboEditorPeriodicidad;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private ZalvovexButton objZalvovexButtonGenerar;
        private ZalvovexLabel zalvovexLabel10;
        private ZalvovexLabel zalvovexLabel9;
        private ZalvovexLabel zalvovexLabel8;
        private ZalvovexComboEditor objZalvovexComboEditorTipoDoc;
        private ZalvovexLabel zalvovexLabel7;
        private ZalvovexLabel zalvovexLabel6;
        private ZalvovexLabel zalvovexLabel5;
        private System.ComponentModel.IContainer components;
        private ZalvovexButton objZalvovexButtonCambiarCuenta;
        /// <summary>
        /// Month offset used by the quincenal branch of calcularProxVencimiento: it is added to the
        /// month of the first or second grid row and raised after each even position;
        /// AgregarVencimientosMismoDia puts it back to 1 after every run.
        /// </summary>
        private int iContMes = 1;
        /// <summary>
        /// The user's roles, read once in InitializeForm to find one with permission on this screen
        /// for the grid helper.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        private ZalvovexLabel zalvovexLabel11;
        private ZalvovexTextEditor objZalvovexTextEditorBic;
        private ZalvovexLabel zalvovexLabel13;
        private ZalvovexTextEditor objZalvovexTextEditorIban;
        private ZalvovexTextEditor objZalvovexTextEditorIbanDc;
        private ZalvovexTextEditor objZalvovexTextEditorIbanPais;
        private ZalvovexLabel zalvovexLabel12;
        private ZalvovexLabel zalvovexLabel14;
        /// <summary>
        /// Created on first use by GetCore and reused by later calls.
        /// </summary>
        private ICore objCore;

        /// <summary>
        /// Disposes the designer container, which owns the seven ErrorProviders built in
        /// InitializeComponent, and then lets Form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code that places the account box at the top, the generation box, the grid box,
        /// the totals box and the two buttons, and wires the handlers. The Leave handlers of bank,
        /// branch, check digit and account rebuild the IBAN and enable Generar; the grid's
        /// BeforeCellDeactivate, AfterRowsDeleted and Leave handlers keep MON and the totals
        /// current after manual edits.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            objErrorProviderBanco = new ErrorProvider(components);
            objErrorProviderAgencia = new ErrorProvider(components);
            objErrorProviderCuenta = new ErrorProvider(components);
            objErrorProviderNVtos = new ErrorProvider(components);
            objErrorProviderFecha = new ErrorProvider(components);
            objErrorProviderImporte = new ErrorProvider(components);
            objErrorProviderGrid = new ErrorProvider(components);
            objZalvovexGroupBoxGeneracion = new ZalvovexGroupBox();
            objZalvovexCheckEditorDia = new ZalvovexCheckEditor();
            objZalvovexNumericEditorNVtos = new ZalvovexNumericEditor();
            objZalvovexCurrencyEditorTotal = new ZalvovexCurrencyEditor();
            objZalvovexCurrencyEditorImporte = new ZalvovexCurrencyEditor();
            objZalvovexComboEditorPeriodicidad = new ZalvovexComboEditor();
            objZalvovexDateTimeEditorFecha = new ZalvovexDateTimeEditor();
            objZalvovexButtonGenerar = new ZalvovexButton();
            zalvovexLabel10 = new ZalvovexLabel();
            zalvovexLabel9 = new ZalvovexLabel();
            zalvovexLabel8 = new ZalvovexLabel();
            objZalvovexComboEditorTipoDoc = new ZalvovexComboEditor();
            zalvovexLabel7 = new ZalvovexLabel();
            zalvovexLabel6 = new ZalvovexLabel();
            zalvovexLabel5 = new ZalvovexLabel();
            objZalvovexButtonSalir = new ZalvovexButton();
            objZalvovexButtonConfirmar = new ZalvovexButton();
            objZalvovexGroupBoxTotales = new ZalvovexGroupBox();
            objZalvovexCurrencyEditorTotMont = new ZalvovexCurrencyEditor();
            objZalvovexCurrencyEditorTotInt = new ZalvovexCurrencyEditor();
            objZalvovexCurrencyEditorTotNeto = new ZalvovexCurrencyEditor();
            objZalvovexGroupBoxVencimientos = new ZalvovexGroupBox();
            objZalvovexWinGridVencimientos = new ZalvovexWinGrid();
            objZalvovexGroupBoxDomicialiacion = new ZalvovexGroupBox();
            objZalvovexTextEditorBic = new ZalvovexTextEditor();
            zalvovexLabel13 = new ZalvovexLabel();
            objZalvovexTextEditorIban = new ZalvovexTextEditor();
            objZalvovexTextEditorIbanDc = new ZalvovexTextEditor();
            objZalvovexTextEditorIbanPais = new ZalvovexTextEditor();
            zalvovexLabel12 = new ZalvovexLabel();
            zalvovexLabel11 = new ZalvovexLabel();
            objZalvovexButtonCambiarCuenta = new ZalvovexButton();
            objZalvovexTextEditorAgenciaDen = new ZalvovexTextEditor();
            objZalvovexButtonAgencias = new ZalvovexButton();
            objZalvovexTextEditorAgencia = new ZalvovexTextEditor();
            zalvovexLabel4 = new ZalvovexLabel();
            objZalvovexTextEditorCuenta = new ZalvovexTextEditor();
            zalvovexLabel3 = new ZalvovexLabel();
            objZalvovexTextEditorBancoDen = new ZalvovexTextEditor();
            objZalvovexButtonBancos = new ZalvovexButton();
            objZalvovexTextEditorDC = new ZalvovexTextEditor();
            objZalvovexTextEditorBanco = new ZalvovexTextEditor();
            zalvovexLabel2 = new ZalvovexLabel();
            zalvovexLabel1 = new ZalvovexLabel();
            zalvovexLabel14 = new ZalvovexLabel();
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderAgencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderNVtos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderGrid)).BeginInit();
            objZalvovexGroupBoxGeneracion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexNumericEditorNVtos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexCurrencyEditorTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexCurrencyEditorImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexComboEditorPeriodicidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTimeEditorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexComboEditorTipoDoc)).BeginInit();
            objZalvovexGroupBoxTotales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexCurrencyEditorTotMont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexCurrencyEditorTotInt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexCurrencyEditorTotNeto)).BeginInit();
            objZalvovexGroupBoxVencimientos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexWinGridVencimientos)).BeginInit();
            objZalvovexGroupBoxDomicialiacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorBic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorIban)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorIbanDc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorIbanPais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorAgenciaDen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorAgencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorBancoDen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorDC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorBanco)).BeginInit();
            SuspendLayout();
            //
            // objErrorProviderBanco
            //
            objErrorProviderBanco.ContainerControl = this;
            //
            // objErrorProviderAgencia
            //
            objErrorProviderAgencia.ContainerControl = this;
            //
            // objErrorProviderCuenta
            //
            objErrorProviderCuenta.ContainerControl = this;
            //
            // objErrorProviderNVtos
            //
            objErrorProviderNVtos.ContainerControl = this;
            //
            // objErrorProviderFecha
            //
            objErrorProviderFecha.ContainerControl = this;
            //
            // objErrorProviderImporte
            //
            objErrorProviderImporte.ContainerControl = this;
            //
            // objErrorProviderGrid
            //
            objErrorProviderGrid.ContainerControl = this;
            //
            // objZalvovexGroupBoxGeneracion
            //
            objZalvovexGroupBoxGeneracion.Clave = false;
            objZalvovexGroupBoxGeneracion.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexGroupBoxGeneracion.Controls.Add(objZalvovexCheckEditorDia);
            objZalvovexGroupBoxGeneracion.Controls.Add(objZalvovexNumericEditorNVtos);
            objZalvovexGroupBoxGeneracion.Controls.Add(objZalvovexCurrencyEditorTotal);
            objZalvovexGroupBoxGeneracion.Controls.Add(objZalvovexCurrencyEditorImporte);
            objZalvovexGroupBoxGeneracion.Controls.Add(objZalvovexComboEditorPeriodicidad);
            objZalvovexGroupBoxGeneracion.Controls.Add(objZalvovexDateTimeEditorFecha);
            objZalvovexGroupBoxGeneracion.Controls.Add(objZalvovexButtonGenerar);
            objZalvovexGroupBoxGeneracion.Controls.Add(zalvovexLabel10);
            objZalvovexGroupBoxGeneracion.Controls.Add(zalvovexLabel9);
            objZalvovexGroupBoxGeneracion.Controls.Add(zalvovexLabel8);
            objZalvovexGroupBoxGeneracion.Controls.Add(objZalvovexComboEditorTipoDoc);
            objZalvovexGroupBoxGeneracion.Controls.Add(zalvovexLabel7);
            objZalvovexGroupBoxGeneracion.Controls.Add(zalvovexLabel6);
            objZalvovexGroupBoxGeneracion.Controls.Add(zalvovexLabel5);
            objZalvovexGroupBoxGeneracion.Location = new System.Drawing.Point(8, 135);
            objZalvovexGroupBoxGeneracion.ModificableDiseño = true;
            objZalvovexGroupBoxGeneracion.ModificableHabilitado = true;
            objZalvovexGroupBoxGeneracion.ModificableVisible = true;
            objZalvovexGroupBoxGeneracion.Name = "objZalvovexGroupBoxGeneracion";
            objZalvovexGroupBoxGeneracion.ZalvovexVisible = true;
            objZalvovexGroupBoxGeneracion.Size = new System.Drawing.Size(831, 120);
            objZalvovexGroupBoxGeneracion.SoloLectura = false;
            objZalvovexGroupBoxGeneracion.TabIndex = 1;
            objZalvovexGroupBoxGeneracion.TabStop = false;
            objZalvovexGroupBoxGeneracion.Text = "Generación de vencimientos";
            //
            // objZalvovexCheckEditorDia
            //
            objZalvovexCheckEditorDia.Clave = false;
            objZalvovexCheckEditorDia.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexCheckEditorDia.Location = new System.Drawing.Point(610, 53);
            objZalvovexCheckEditorDia.ModificableDiseño = true;
            objZalvovexCheckEditorDia.ModificableHabilitado = true;
            objZalvovexCheckEditorDia.ModificableVisible = true;
            objZalvovexCheckEditorDia.Name = "objZalvovexCheckEditorDia";
            objZalvovexCheckEditorDia.ZalvovexVisible = true;
            objZalvovexCheckEditorDia.Size = new System.Drawing.Size(80, 16);
            objZalvovexCheckEditorDia.SoloLectura = true;
            objZalvovexCheckEditorDia.TabIndex = 10;
            objZalvovexCheckEditorDia.TabStop = false;
            objZalvovexCheckEditorDia.Text = "Mismo día";
            //
            // objZalvovexNumericEditorNVtos
            //
            objZalvovexNumericEditorNVtos.Clave = false;
            objZalvovexNumericEditorNVtos.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexNumericEditorNVtos.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexNumericEditorNVtos.Location = new System.Drawing.Point(297, 51);
            objZalvovexNumericEditorNVtos.MaskInput = "nnnnnnnnn";
            objZalvovexNumericEditorNVtos.MinValue = 0;
            objZalvovexNumericEditorNVtos.ModificableDiseño = true;
            objZalvovexNumericEditorNVtos.ModificableHabilitado = true;
            objZalvovexNumericEditorNVtos.ModificableVisible = true;
            objZalvovexNumericEditorNVtos.Name = "objZalvovexNumericEditorNVtos";
            objZalvovexNumericEditorNVtos.PromptChar = ' ';
            objZalvovexNumericEditorNVtos.ZalvovexVisible = true;
            objZalvovexNumericEditorNVtos.Size = new System.Drawing.Size(64, 21);
            objZalvovexNumericEditorNVtos.SoloLectura = false;
            objZalvovexNumericEditorNVtos.TabIndex = 7;
            objZalvovexNumericEditorNVtos.AfterEnterEditMode += new System.EventHandler(objZalvovexNumericEditorNVtos_AfterEnterEditMode);
            //
            // objZalvovexCurrencyEditorTotal
            //
            objZalvovexCurrencyEditorTotal.Clave = false;
            objZalvovexCurrencyEditorTotal.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexCurrencyEditorTotal.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexCurrencyEditorTotal.Location = new System.Drawing.Point(108, 17);
            objZalvovexCurrencyEditorTotal.ModificableDiseño = true;
            objZalvovexCurrencyEditorTotal.ModificableHabilitado = true;
            objZalvovexCurrencyEditorTotal.ModificableVisible = true;
            objZalvovexCurrencyEditorTotal.Name = "objZalvovexCurrencyEditorTotal";
            objZalvovexCurrencyEditorTotal.PromptChar = ' ';
            objZalvovexCurrencyEditorTotal.ReadOnly = true;
            objZalvovexCurrencyEditorTotal.ZalvovexVisible = true;
            objZalvovexCurrencyEditorTotal.Size = new System.Drawing.Size(120, 21);
            objZalvovexCurrencyEditorTotal.SoloLectura = true;
            objZalvovexCurrencyEditorTotal.TabIndex = 1;
            //
            // objZalvovexCurrencyEditorImporte
            //
            objZalvovexCurrencyEditorImporte.Clave = false;
            objZalvovexCurrencyEditorImporte.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexCurrencyEditorImporte.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexCurrencyEditorImporte.Location = new System.Drawing.Point(463, 17);
            objZalvovexCurrencyEditorImporte.MaskInput = "";
            objZalvovexCurrencyEditorImporte.ModificableDiseño = true;
            objZalvovexCurrencyEditorImporte.ModificableHabilitado = true;
            objZalvovexCurrencyEditorImporte.ModificableVisible = true;
            objZalvovexCurrencyEditorImporte.Name = "objZalvovexCurrencyEditorImporte";
            objZalvovexCurrencyEditorImporte.PromptChar = ' ';
            objZalvovexCurrencyEditorImporte.ZalvovexVisible = true;
            objZalvovexCurrencyEditorImporte.Size = new System.Drawing.Size(132, 21);
            objZalvovexCurrencyEditorImporte.SoloLectura = false;
            objZalvovexCurrencyEditorImporte.TabIndex = 3;
            objZalvovexCurrencyEditorImporte.AfterEnterEditMode += new System.EventHandler(objZalvovexCurrencyEditorImporte_AfterEnterEditMode);
            //
            // objZalvovexComboEditorPeriodicidad
            //
            objZalvovexComboEditorPeriodicidad.Clave = false;
            objZalvovexComboEditorPeriodicidad.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexComboEditorPeriodicidad.DropDownStyle = DropDownStyle.DropDown;
            objZalvovexComboEditorPeriodicidad.Location = new System.Drawing.Point(463, 51);
            objZalvovexComboEditorPeriodicidad.ModificableDiseño = true;
            objZalvovexComboEditorPeriodicidad.ModificableHabilitado = true;
            objZalvovexComboEditorPeriodicidad.ModificableVisible = false;
            objZalvovexComboEditorPeriodicidad.Name = "objZalvovexComboEditorPeriodicidad";
            objZalvovexComboEditorPeriodicidad.ZalvovexVisible = true;
            objZalvovexComboEditorPeriodicidad.Size = new System.Drawing.Size(132, 21);
            objZalvovexComboEditorPeriodicidad.SoloLectura = false;
            objZalvovexComboEditorPeriodicidad.TabIndex = 9;
            //
            // objZalvovexDateTimeEditorFecha
            //
            objZalvovexDateTimeEditorFecha.Clave = false;
            objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(108, 51);
            objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(120, 21);
            objZalvovexDateTimeEditorFecha.SoloLectura = false;
            objZalvovexDateTimeEditorFecha.TabIndex = 5;
            objZalvovexDateTimeEditorFecha.AfterEnterEditMode += new System.EventHandler(objZalvovexDateTimeEditorFecha_AfterEnterEditMode);
            //
            // objZalvovexButtonGenerar
            //
            objZalvovexButtonGenerar.Clave = false;
            objZalvovexButtonGenerar.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexButtonGenerar.Location = new System.Drawing.Point(732, 23);
            objZalvovexButtonGenerar.ModificableDiseño = true;
            objZalvovexButtonGenerar.ModificableHabilitado = true;
            objZalvovexButtonGenerar.ModificableVisible = true;
            objZalvovexButtonGenerar.Name = "objZalvovexButtonGenerar";
            objZalvovexButtonGenerar.ZalvovexVisible = true;
            objZalvovexButtonGenerar.Size = new System.Drawing.Size(88, 80);
            objZalvovexButtonGenerar.SoloLectura = false;
            objZalvovexButtonGenerar.TabIndex = 13;
            objZalvovexButtonGenerar.Text = "Generar Vencimientos";
            objZalvovexButtonGenerar.Click += new System.EventHandler(objZalvovexButtonGenerar_Click);
            //
            // zalvovexLabel10
            //
            zalvovexLabel10.Clave = false;
            zalvovexLabel10.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel10.Location = new System.Drawing.Point(385, 53);
            zalvovexLabel10.ModificableDiseño = true;
            zalvovexLabel10.ModificableHabilitado = true;
            zalvovexLabel10.ModificableVisible = true;
            zalvovexLabel10.Name = "zalvovexLabel10";
            zalvovexLabel10.ZalvovexVisible = true;
            zalvovexLabel10.Size = new System.Drawing.Size(104, 16);
            zalvovexLabel10.SoloLectura = false;
            zalvovexLabel10.TabIndex = 8;
            zalvovexLabel10.Text = "Periodicidad";
            //
            // zalvovexLabel9
            //
            zalvovexLabel9.Clave = false;
            zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel9.Location = new System.Drawing.Point(385, 14);
            zalvovexLabel9.ModificableDiseño = true;
            zalvovexLabel9.ModificableHabilitado = true;
            zalvovexLabel9.ModificableVisible = true;
            zalvovexLabel9.Name = "zalvovexLabel9";
            zalvovexLabel9.ZalvovexVisible = true;
            zalvovexLabel9.Size = new System.Drawing.Size(57, 27);
            zalvovexLabel9.SoloLectura = false;
            zalvovexLabel9.TabIndex = 2;
            zalvovexLabel9.Text = "Importe a Desglosar";
            //
            // zalvovexLabel8
            //
            zalvovexLabel8.Clave = false;
            zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel8.Location = new System.Drawing.Point(249, 53);
            zalvovexLabel8.ModificableDiseño = true;
            zalvovexLabel8.ModificableHabilitado = true;
            zalvovexLabel8.ModificableVisible = true;
            zalvovexLabel8.Name = "zalvovexLabel8";
            zalvovexLabel8.ZalvovexVisible = true;
            zalvovexLabel8.Size = new System.Drawing.Size(48, 16);
            zalvovexLabel8.SoloLectura = false;
            zalvovexLabel8.TabIndex = 6;
            zalvovexLabel8.Text = "N° Vtos.";
            //
            // objZalvovexComboEditorTipoDoc
            //
            objZalvovexComboEditorTipoDoc.Clave = false;
            objZalvovexComboEditorTipoDoc.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexComboEditorTipoDoc.DropDownStyle = DropDownStyle.DropDown;
            objZalvovexComboEditorTipoDoc.Location = new System.Drawing.Point(108, 82);
            objZalvovexComboEditorTipoDoc.ModificableDiseño = true;
            objZalvovexComboEditorTipoDoc.ModificableHabilitado = true;
            objZalvovexComboEditorTipoDoc.ModificableVisible = false;
            objZalvovexComboEditorTipoDoc.Name = "objZalvovexComboEditorTipoDoc";
            objZalvovexComboEditorTipoDoc.ZalvovexVisible = true;
            objZalvovexComboEditorTipoDoc.Size = new System.Drawing.Size(144, 21);
            objZalvovexComboEditorTipoDoc.SoloLectura = false;
            objZalvovexComboEditorTipoDoc.TabIndex = 12;
            //
            // zalvovexLabel7
            //
            zalvovexLabel7.Clave = false;
            zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel7.Location = new System.Drawing.Point(8, 84);
            zalvovexLabel7.ModificableDiseño = true;
            zalvovexLabel7.ModificableHabilitado = true;
            zalvovexLabel7.ModificableVisible = true;
            zalvovexLabel7.Name = "zalvovexLabel7";
            zalvovexLabel7.ZalvovexVisible = true;
            zalvovexLabel7.Size = new System.Drawing.Size(104, 16);
            zalvovexLabel7.SoloLectura = false;
            zalvovexLabel7.TabIndex = 11;
            zalvovexLabel7.Text = "Tipo Documento";
            //
            // zalvovexLabel6
            //
            zalvovexLabel6.Clave = false;
            zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel6.Location = new System.Drawing.Point(8, 53);
            zalvovexLabel6.ModificableDiseño = true;
            zalvovexLabel6.ModificableHabilitado = true;
            zalvovexLabel6.ModificableVisible = true;
            zalvovexLabel6.Name = "zalvovexLabel6";
            zalvovexLabel6.ZalvovexVisible = true;
            zalvovexLabel6.Size = new System.Drawing.Size(112, 16);
            zalvovexLabel6.SoloLectura = false;
            zalvovexLabel6.TabIndex = 4;
            zalvovexLabel6.Text = "Fecha 1er. Vto.";
            //
            // zalvovexLabel5
            //
            zalvovexLabel5.Clave = false;
            zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel5.Location = new System.Drawing.Point(8, 19);
            zalvovexLabel5.ModificableDiseño = true;
            zalvovexLabel5.ModificableHabilitado = true;
            zalvovexLabel5.ModificableVisible = true;
            zalvovexLabel5.Name = "zalvovexLabel5";
            zalvovexLabel5.ZalvovexVisible = true;
            zalvovexLabel5.Size = new System.Drawing.Size(112, 16);
            zalvovexLabel5.SoloLectura = false;
            zalvovexLabel5.TabIndex = 0;
            zalvovexLabel5.Text = "Total Fase II";
            //
            // objZalvovexButtonSalir
            //
            objZalvovexButtonSalir.Clave = false;
            objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexButtonSalir.Location = new System.Drawing.Point(734, 581);
            objZalvovexButtonSalir.ModificableDiseño = true;
            objZalvovexButtonSalir.ModificableHabilitado = true;
            objZalvovexButtonSalir.ModificableVisible = true;
            objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            objZalvovexButtonSalir.ZalvovexVisible = true;
            objZalvovexButtonSalir.Size = new System.Drawing.Size(84, 23);
            objZalvovexButtonSalir.SoloLectura = false;
            objZalvovexButtonSalir.TabIndex = 5;
            objZalvovexButtonSalir.Text = "Salir";
            objZalvovexButtonSalir.Click += new System.EventHandler(objZalvovexButtonSalir_Click);
            //
            // objZalvovexButtonConfirmar
            //
            objZalvovexButtonConfirmar.Clave = false;
            objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexButtonConfirmar.Location = new System.Drawing.Point(634, 581);
            objZalvovexButtonConfirmar.ModificableDiseño = true;
            objZalvovexButtonConfirmar.ModificableHabilitado = true;
            objZalvovexButtonConfirmar.ModificableVisible = true;
            objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            objZalvovexButtonConfirmar.ZalvovexVisible = true;
            objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
            objZalvovexButtonConfirmar.SoloLectura = false;
            objZalvovexButtonConfirmar.TabIndex = 4;
            objZalvovexButtonConfirmar.Text = "Confirmar";
            objZalvovexButtonConfirmar.Click += new System.EventHandler(objZalvovexButtonConfirmar_Click);
            //
            // objZalvovexGroupBoxTotales
            //
            objZalvovexGroupBoxTotales.Clave = false;
            objZalvovexGroupBoxTotales.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexGroupBoxTotales.Controls.Add(objZalvovexCurrencyEditorTotMont);
            objZalvovexGroupBoxTotales.Controls.Add(objZalvovexCurrencyEditorTotInt);
            objZalvovexGroupBoxTotales.Controls.Add(objZalvovexCurrencyEditorTotNeto);
            objZalvovexGroupBoxTotales.Location = new System.Drawing.Point(8, 519);
            objZalvovexGroupBoxTotales.ModificableDiseño = true;
            objZalvovexGroupBoxTotales.ModificableHabilitado = true;
            objZalvovexGroupBoxTotales.ModificableVisible = true;
            objZalvovexGroupBoxTotales.Name = "objZalvovexGroupBoxTotales";
            objZalvovexGroupBoxTotales.ZalvovexVisible = true;
            objZalvovexGroupBoxTotales.Size = new System.Drawing.Size(831, 56);
            objZalvovexGroupBoxTotales.SoloLectura = false;
            objZalvovexGroupBoxTotales.TabIndex = 3;
            objZalvovexGroupBoxTotales.TabStop = false;
            objZalvovexGroupBoxTotales.Text = "Totales";
            //
            // objZalvovexCurrencyEditorTotMont
            //
            objZalvovexCurrencyEditorTotMont.Clave = false;
            objZalvovexCurrencyEditorTotMont.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexCurrencyEditorTotMont.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexCurrencyEditorTotMont.Location = new System.Drawing.Point(709, 24);
            objZalvovexCurrencyEditorTotMont.ModificableDiseño = true;
            objZalvovexCurrencyEditorTotMont.ModificableHabilitado = true;
            objZalvovexCurrencyEditorTotMont.ModificableVisible = true;
            objZalvovexCurrencyEditorTotMont.Name = "objZalvovexCurrencyEditorTotMont";
            objZalvovexCurrencyEditorTotMont.PromptChar = ' ';
            objZalvovexCurrencyEditorTotMont.ZalvovexVisible = true;
            objZalvovexCurrencyEditorTotMont.Size = new System.Drawing.Size(100, 21);
            objZalvovexCurrencyEditorTotMont.SoloLectura = false;
            objZalvovexCurrencyEditorTotMont.TabIndex = 2;
            //
            // objZalvovexCurrencyEditorTotInt
            //
            objZalvovexCurrencyEditorTotInt.Clave = false;
            objZalvovexCurrencyEditorTotInt.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexCurrencyEditorTotInt.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexCurrencyEditorTotInt.Location = new System.Drawing.Point(589, 24);
            objZalvovexCurrencyEditorTotInt.ModificableDiseño = true;
            objZalvovexCurrencyEditorTotInt.ModificableHabilitado = true;
            objZalvovexCurrencyEditorTotInt.ModificableVisible = true;
            objZalvovexCurrencyEditorTotInt.Name = "objZalvovexCurrencyEditorTotInt";
            objZalvovexCurrencyEditorTotInt.PromptChar = ' ';
            objZalvovexCurrencyEditorTotInt.ZalvovexVisible = true;
            objZalvovexCurrencyEditorTotInt.Size = new System.Drawing.Size(100, 21);
            objZalvovexCurrencyEditorTotInt.SoloLectura = false;
            objZalvovexCurrencyEditorTotInt.TabIndex = 1;
            //
            // objZalvovexCurrencyEditorTotNeto
            //
            objZalvovexCurrencyEditorTotNeto.Clave = false;
            objZalvovexCurrencyEditorTotNeto.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexCurrencyEditorTotNeto.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexCurrencyEditorTotNeto.Location = new System.Drawing.Point(469, 24);
            objZalvovexCurrencyEditorTotNeto.ModificableDiseño = true;
            objZalvovexCurrencyEditorTotNeto.ModificableHabilitado = true;
            objZalvovexCurrencyEditorTotNeto.ModificableVisible = true;
            objZalvovexCurrencyEditorTotNeto.Name = "objZalvovexCurrencyEditorTotNeto";
            objZalvovexCurrencyEditorTotNeto.PromptChar = ' ';
            objZalvovexCurrencyEditorTotNeto.ZalvovexVisible = true;
            objZalvovexCurrencyEditorTotNeto.Size = new System.Drawing.Size(100, 21);
            objZalvovexCurrencyEditorTotNeto.SoloLectura = false;
            objZalvovexCurrencyEditorTotNeto.TabIndex = 0;
            //
            // objZalvovexGroupBoxVencimientos
            //
            objZalvovexGroupBoxVencimientos.Clave = false;
            objZalvovexGroupBoxVencimientos.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexGroupBoxVencimientos.Controls.Add(objZalvovexWinGridVencimientos);
            objZalvovexGroupBoxVencimientos.Location = new System.Drawing.Point(8, 263);
            objZalvovexGroupBoxVencimientos.ModificableDiseño = true;
            objZalvovexGroupBoxVencimientos.ModificableHabilitado = true;
            objZalvovexGroupBoxVencimientos.ModificableVisible = true;
            objZalvovexGroupBoxVencimientos.Name = "objZalvovexGroupBoxVencimientos";
            objZalvovexGroupBoxVencimientos.ZalvovexVisible = true;
            objZalvovexGroupBoxVencimientos.Size = new System.Drawing.Size(831, 250);
            objZalvovexGroupBoxVencimientos.SoloLectura = false;
            objZalvovexGroupBoxVencimientos.TabIndex = 2;
            objZalvovexGroupBoxVencimientos.TabStop = false;
            objZalvovexGroupBoxVencimientos.Text = "Vencimientos generados";
            //
            // objZalvovexWinGridVencimientos
            //
            objZalvovexWinGridVencimientos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            objZalvovexWinGridVencimientos.Clave = false;
            objZalvovexWinGridVencimientos.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexWinGridVencimientos.EventCounter = 0;
            objZalvovexWinGridVencimientos.Location = new System.Drawing.Point(8, 16);
            objZalvovexWinGridVencimientos.ModificableDiseño = true;
            objZalvovexWinGridVencimientos.ModificableHabilitado = true;
            objZalvovexWinGridVencimientos.ModificableVisible = false;
            objZalvovexWinGridVencimientos.Name = "objZalvovexWinGridVencimientos";
            objZalvovexWinGridVencimientos.ZalvovexVisible = true;
            objZalvovexWinGridVencimientos.Size = new System.Drawing.Size(807, 224);
            objZalvovexWinGridVencimientos.SoloLectura = false;
            objZalvovexWinGridVencimientos.TabIndex = 0;
            objZalvovexWinGridVencimientos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            objZalvovexWinGridVencimientos.AfterEnterEditMode += new System.EventHandler(objZalvovexWinGridVencimientos_AfterEnterEditMode);
            objZalvovexWinGridVencimientos.AfterRowsDeleted += new System.EventHandler(objZalvovexWinGridVencimientos_AfterRowsDeleted);
            objZalvovexWinGridVencimientos.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(objZalvovexWinGridVencimientos_BeforeCellDeactivate);
            objZalvovexWinGridVencimientos.Leave += new System.EventHandler(objZalvovexWinGridVencimientos_Leave);
            //
            // objZalvovexGroupBoxDomicialiacion
            //
            objZalvovexGroupBoxDomicialiacion.Clave = false;
            objZalvovexGroupBoxDomicialiacion.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexGroupBoxDomicialiacion.Controls.Add(objZalvovexTextEditorBic);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(zalvovexLabel13);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(objZalvovexTextEditorIban);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(objZalvovexTextEditorIbanDc);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(objZalvovexTextEditorIbanPais);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(zalvovexLabel12);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(zalvovexLabel11);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(objZalvovexButtonCambiarCuenta);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(objZalvovexTextEditorAgenciaDen);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(objZalvovexButtonAgencias);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(objZalvovexTextEditorAgencia);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(zalvovexLabel4);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(objZalvovexTextEditorCuenta);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(zalvovexLabel3);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(objZalvovexTextEditorBancoDen);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(objZalvovexButtonBancos);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(objZalvovexTextEditorDC);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(objZalvovexTextEditorBanco);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(zalvovexLabel2);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(zalvovexLabel1);
            objZalvovexGroupBoxDomicialiacion.Controls.Add(zalvovexLabel14);
            objZalvovexGroupBoxDomicialiacion.Location = new System.Drawing.Point(8, 8);
            objZalvovexGroupBoxDomicialiacion.ModificableDiseño = true;
            objZalvovexGroupBoxDomicialiacion.ModificableHabilitado = true;
            objZalvovexGroupBoxDomicialiacion.ModificableVisible = true;
            objZalvovexGroupBoxDomicialiacion.Name = "objZalvovexGroupBoxDomicialiacion";
            objZalvovexGroupBoxDomicialiacion.ZalvovexVisible = true;
            objZalvovexGroupBoxDomicialiacion.Size = new System.Drawing.Size(831, 121);
            objZalvovexGroupBoxDomicialiacion.SoloLectura = false;
            objZalvovexGroupBoxDomicialiacion.TabIndex = 0;
            objZalvovexGroupBoxDomicialiacion.TabStop = false;
            objZalvovexGroupBoxDomicialiacion.Text = "Domiciliación";
            //
            // objZalvovexTextEditorBic
            //
            objZalvovexTextEditorBic.Clave = false;
            objZalvovexTextEditorBic.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorBic.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorBic.Location = new System.Drawing.Point(348, 80);
            objZalvovexTextEditorBic.MaxLength = 11;
            objZalvovexTextEditorBic.ModificableDiseño = true;
            objZalvovexTextEditorBic.ModificableHabilitado = true;
            objZalvovexTextEditorBic.ModificableVisible = false;
            objZalvovexTextEditorBic.Name = "objZalvovexTextEditorBic";
            objZalvovexTextEditorBic.ZalvovexVisible = true;
            objZalvovexTextEditorBic.Size = new System.Drawing.Size(258, 21);
            objZalvovexTextEditorBic.SoloLectura = false;
            objZalvovexTextEditorBic.TabIndex = 19;
            //
            // zalvovexLabel13
            //
            zalvovexLabel13.Clave = false;
            zalvovexLabel13.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel13.Location = new System.Drawing.Point(348, 63);
            zalvovexLabel13.ModificableDiseño = true;
            zalvovexLabel13.ModificableHabilitado = true;
            zalvovexLabel13.ModificableVisible = true;
            zalvovexLabel13.Name = "zalvovexLabel13";
            zalvovexLabel13.ZalvovexVisible = true;
            zalvovexLabel13.Size = new System.Drawing.Size(48, 23);
            zalvovexLabel13.SoloLectura = false;
            zalvovexLabel13.TabIndex = 18;
            zalvovexLabel13.Text = "BIC";
            //
            // objZalvovexTextEditorIban
            //
            objZalvovexTextEditorIban.Clave = false;
            objZalvovexTextEditorIban.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorIban.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorIban.Location = new System.Drawing.Point(11, 80);
            objZalvovexTextEditorIban.MaxLength = 30;
            objZalvovexTextEditorIban.ModificableDiseño = true;
            objZalvovexTextEditorIban.ModificableHabilitado = true;
            objZalvovexTextEditorIban.ModificableVisible = false;
            objZalvovexTextEditorIban.Name = "objZalvovexTextEditorIban";
            objZalvovexTextEditorIban.ReadOnly = true;
            objZalvovexTextEditorIban.ZalvovexVisible = true;
            objZalvovexTextEditorIban.Size = new System.Drawing.Size(330, 21);
            objZalvovexTextEditorIban.SoloLectura = true;
            objZalvovexTextEditorIban.TabIndex = 17;
            //
            // objZalvovexTextEditorIbanDc
            //
            objZalvovexTextEditorIbanDc.Clave = false;
            objZalvovexTextEditorIbanDc.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorIbanDc.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorIbanDc.Location = new System.Drawing.Point(68, 34);
            objZalvovexTextEditorIbanDc.MaxLength = 2;
            objZalvovexTextEditorIbanDc.ModificableDiseño = true;
            objZalvovexTextEditorIbanDc.ModificableHabilitado = true;
            objZalvovexTextEditorIbanDc.ModificableVisible = false;
            objZalvovexTextEditorIbanDc.Name = "objZalvovexTextEditorIbanDc";
            objZalvovexTextEditorIbanDc.ZalvovexVisible = true;
            objZalvovexTextEditorIbanDc.Size = new System.Drawing.Size(48, 21);
            objZalvovexTextEditorIbanDc.SoloLectura = false;
            objZalvovexTextEditorIbanDc.TabIndex = 7;
            //
            // objZalvovexTextEditorIbanPais
            //
            objZalvovexTextEditorIbanPais.Clave = false;
            objZalvovexTextEditorIbanPais.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorIbanPais.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorIbanPais.Location = new System.Drawing.Point(11, 34);
            objZalvovexTextEditorIbanPais.MaxLength = 2;
            objZalvovexTextEditorIbanPais.ModificableDiseño = true;
            objZalvovexTextEditorIbanPais.ModificableHabilitado = true;
            objZalvovexTextEditorIbanPais.ModificableVisible = false;
            objZalvovexTextEditorIbanPais.Name = "objZalvovexTextEditorIbanPais";
            objZalvovexTextEditorIbanPais.ZalvovexVisible = true;
            objZalvovexTextEditorIbanPais.Size = new System.Drawing.Size(48, 21);
            objZalvovexTextEditorIbanPais.SoloLectura = false;
            objZalvovexTextEditorIbanPais.TabIndex = 6;
            //
            // zalvovexLabel12
            //
            zalvovexLabel12.Clave = false;
            zalvovexLabel12.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel12.Location = new System.Drawing.Point(68, 18);
            zalvovexLabel12.ModificableDiseño = true;
            zalvovexLabel12.ModificableHabilitado = true;
            zalvovexLabel12.ModificableVisible = true;
            zalvovexLabel12.Name = "zalvovexLabel12";
            zalvovexLabel12.ZalvovexVisible = true;
            zalvovexLabel12.Size = new System.Drawing.Size(52, 21);
            zalvovexLabel12.SoloLectura = false;
            zalvovexLabel12.TabIndex = 1;
            zalvovexLabel12.Text = "IBAN-DC";
            //
            // zalvovexLabel11
            //
            zalvovexLabel11.Clave = false;
            zalvovexLabel11.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel11.Location = new System.Drawing.Point(11, 18);
            zalvovexLabel11.ModificableDiseño = true;
            zalvovexLabel11.ModificableHabilitado = true;
            zalvovexLabel11.ModificableVisible = true;
            zalvovexLabel11.Name = "zalvovexLabel11";
            zalvovexLabel11.ZalvovexVisible = true;
            zalvovexLabel11.Size = new System.Drawing.Size(60, 21);
            zalvovexLabel11.SoloLectura = false;
            zalvovexLabel11.TabIndex = 0;
            zalvovexLabel11.Text = "IBAN-País";
            //
            // objZalvovexButtonCambiarCuenta
            //
            objZalvovexButtonCambiarCuenta.Clave = false;
            objZalvovexButtonCambiarCuenta.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexButtonCambiarCuenta.Location = new System.Drawing.Point(732, 13);
            objZalvovexButtonCambiarCuenta.ModificableDiseño = true;
            objZalvovexButtonCambiarCuenta.ModificableHabilitado = true;
            objZalvovexButtonCambiarCuenta.ModificableVisible = true;
            objZalvovexButtonCambiarCuenta.Name = "objZalvovexButtonCambiarCuenta";
            objZalvovexButtonCambiarCuenta.ZalvovexVisible = true;
            objZalvovexButtonCambiarCuenta.Size = new System.Drawing.Size(88, 80);
            objZalvovexButtonCambiarCuenta.SoloLectura = false;
            objZalvovexButtonCambiarCuenta.TabIndex = 20;
            objZalvovexButtonCambiarCuenta.Text = "Cambiar Cuenta";
            objZalvovexButtonCambiarCuenta.Click += new System.EventHandler(objZalvovexButtonCambiarCuenta_Click);
            //
            // objZalvovexTextEditorAgenciaDen
            //
            objZalvovexTextEditorAgenciaDen.Clave = false;
            objZalvovexTextEditorAgenciaDen.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorAgenciaDen.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorAgenciaDen.Location = new System.Drawing.Point(431, 34);
            objZalvovexTextEditorAgenciaDen.MaxLength = 30;
            objZalvovexTextEditorAgenciaDen.ModificableDiseño = true;
            objZalvovexTextEditorAgenciaDen.ModificableHabilitado = true;
            objZalvovexTextEditorAgenciaDen.ModificableVisible = false;
            objZalvovexTextEditorAgenciaDen.Name = "objZalvovexTextEditorAgenciaDen";
            objZalvovexTextEditorAgenciaDen.ReadOnly = true;
            objZalvovexTextEditorAgenciaDen.ZalvovexVisible = true;
            objZalvovexTextEditorAgenciaDen.Size = new System.Drawing.Size(144, 21);
            objZalvovexTextEditorAgenciaDen.SoloLectura = true;
            objZalvovexTextEditorAgenciaDen.TabIndex = 13;
            //
            // objZalvovexButtonAgencias
            //
            objZalvovexButtonAgencias.Clave = false;
            objZalvovexButtonAgencias.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexButtonAgencias.Location = new System.Drawing.Point(406, 33);
            objZalvovexButtonAgencias.ModificableDiseño = true;
            objZalvovexButtonAgencias.ModificableHabilitado = true;
            objZalvovexButtonAgencias.ModificableVisible = true;
            objZalvovexButtonAgencias.Name = "objZalvovexButtonAgencias";
            objZalvovexButtonAgencias.ZalvovexVisible = true;
            objZalvovexButtonAgencias.Size = new System.Drawing.Size(24, 23);
            objZalvovexButtonAgencias.SoloLectura = false;
            objZalvovexButtonAgencias.TabIndex = 12;
            objZalvovexButtonAgencias.Text = "B";
            objZalvovexButtonAgencias.Click += new System.EventHandler(objZalvovexButtonAgencias_Click);
            //
            // objZalvovexTextEditorAgencia
            //
            objZalvovexTextEditorAgencia.Clave = false;
            objZalvovexTextEditorAgencia.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorAgencia.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorAgencia.Location = new System.Drawing.Point(348, 34);
            objZalvovexTextEditorAgencia.MaxLength = 4;
            objZalvovexTextEditorAgencia.ModificableDiseño = true;
            objZalvovexTextEditorAgencia.ModificableHabilitado = true;
            objZalvovexTextEditorAgencia.ModificableVisible = false;
            objZalvovexTextEditorAgencia.Name = "objZalvovexTextEditorAgencia";
            objZalvovexTextEditorAgencia.ZalvovexVisible = true;
            objZalvovexTextEditorAgencia.Size = new System.Drawing.Size(58, 21);
            objZalvovexTextEditorAgencia.SoloLectura = false;
            objZalvovexTextEditorAgencia.TabIndex = 11;
            objZalvovexTextEditorAgencia.AfterEnterEditMode += new System.EventHandler(objZalvovexTextEditorAgencia_AfterEnterEditMode);
            objZalvovexTextEditorAgencia.Leave += new System.EventHandler(objZalvovexTextEditorAgencia_Leave);
            //
            // zalvovexLabel4
            //
            zalvovexLabel4.Clave = false;
            zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel4.Location = new System.Drawing.Point(348, 17);
            zalvovexLabel4.ModificableDiseño = true;
            zalvovexLabel4.ModificableHabilitado = true;
            zalvovexLabel4.ModificableVisible = true;
            zalvovexLabel4.Name = "zalvovexLabel4";
            zalvovexLabel4.ZalvovexVisible = true;
            zalvovexLabel4.Size = new System.Drawing.Size(48, 23);
            zalvovexLabel4.SoloLectura = false;
            zalvovexLabel4.TabIndex = 3;
            zalvovexLabel4.Text = "Agencia";
            //
            // objZalvovexTextEditorCuenta
            //
            objZalvovexTextEditorCuenta.Clave = false;
            objZalvovexTextEditorCuenta.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorCuenta.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorCuenta.Location = new System.Drawing.Point(609, 34);
            objZalvovexTextEditorCuenta.MaxLength = 20;
            objZalvovexTextEditorCuenta.ModificableDiseño = true;
            objZalvovexTextEditorCuenta.ModificableHabilitado = true;
            objZalvovexTextEditorCuenta.ModificableVisible = false;
            objZalvovexTextEditorCuenta.Name = "objZalvovexTextEditorCuenta";
            objZalvovexTextEditorCuenta.ZalvovexVisible = true;
            objZalvovexTextEditorCuenta.Size = new System.Drawing.Size(120, 21);
            objZalvovexTextEditorCuenta.SoloLectura = false;
            objZalvovexTextEditorCuenta.TabIndex = 15;
            objZalvovexTextEditorCuenta.AfterEnterEditMode += new System.EventHandler(objZalvovexTextEditorCuenta_AfterEnterEditMode);
            objZalvovexTextEditorCuenta.Leave += new System.EventHandler(objZalvovexTextEditorCuenta_Leave);
            //
            // zalvovexLabel3
            //
            zalvovexLabel3.Clave = false;
            zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel3.Location = new System.Drawing.Point(609, 17);
            zalvovexLabel3.ModificableDiseño = true;
            zalvovexLabel3.ModificableHabilitado = true;
            zalvovexLabel3.ModificableVisible = true;
            zalvovexLabel3.Name = "zalvovexLabel3";
            zalvovexLabel3.ZalvovexVisible = true;
            zalvovexLabel3.Size = new System.Drawing.Size(48, 23);
            zalvovexLabel3.SoloLectura = false;
            zalvovexLabel3.TabIndex = 5;
            zalvovexLabel3.Text = "Cuenta";
            //
            // objZalvovexTextEditorBancoDen
            //
            objZalvovexTextEditorBancoDen.Clave = false;
            objZalvovexTextEditorBancoDen.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorBancoDen.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorBancoDen.Location = new System.Drawing.Point(205, 34);
            objZalvovexTextEditorBancoDen.MaxLength = 30;
            objZalvovexTextEditorBancoDen.ModificableDiseño = true;
            objZalvovexTextEditorBancoDen.ModificableHabilitado = true;
            objZalvovexTextEditorBancoDen.ModificableVisible = false;
            objZalvovexTextEditorBancoDen.Name = "objZalvovexTextEditorBancoDen";
            objZalvovexTextEditorBancoDen.ReadOnly = true;
            objZalvovexTextEditorBancoDen.ZalvovexVisible = true;
            objZalvovexTextEditorBancoDen.Size = new System.Drawing.Size(136, 21);
            objZalvovexTextEditorBancoDen.SoloLectura = true;
            objZalvovexTextEditorBancoDen.TabIndex = 10;
            //
            // objZalvovexButtonBancos
            //
            objZalvovexButtonBancos.Clave = false;
            objZalvovexButtonBancos.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexButtonBancos.Location = new System.Drawing.Point(180, 33);
            objZalvovexButtonBancos.ModificableDiseño = true;
            objZalvovexButtonBancos.ModificableHabilitado = true;
            objZalvovexButtonBancos.ModificableVisible = true;
            objZalvovexButtonBancos.Name = "objZalvovexButtonBancos";
            objZalvovexButtonBancos.ZalvovexVisible = true;
            objZalvovexButtonBancos.Size = new System.Drawing.Size(24, 23);
            objZalvovexButtonBancos.SoloLectura = false;
            objZalvovexButtonBancos.TabIndex = 9;
            objZalvovexButtonBancos.Text = "B";
            objZalvovexButtonBancos.Click += new System.EventHandler(objZalvovexButtonBancos_Click);
            //
            // objZalvovexTextEditorDC
            //
            objZalvovexTextEditorDC.Clave = false;
            objZalvovexTextEditorDC.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorDC.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorDC.Location = new System.Drawing.Point(578, 34);
            objZalvovexTextEditorDC.MaxLength = 2;
            objZalvovexTextEditorDC.ModificableDiseño = true;
            objZalvovexTextEditorDC.ModificableHabilitado = true;
            objZalvovexTextEditorDC.ModificableVisible = false;
            objZalvovexTextEditorDC.Name = "objZalvovexTextEditorDC";
            objZalvovexTextEditorDC.ZalvovexVisible = true;
            objZalvovexTextEditorDC.Size = new System.Drawing.Size(28, 21);
            objZalvovexTextEditorDC.SoloLectura = false;
            objZalvovexTextEditorDC.TabIndex = 14;
            objZalvovexTextEditorDC.Leave += new System.EventHandler(objZalvovexTextEditorDC_Leave);
            //
            // objZalvovexTextEditorBanco
            //
            objZalvovexTextEditorBanco.Clave = false;
            objZalvovexTextEditorBanco.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorBanco.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorBanco.Location = new System.Drawing.Point(123, 34);
            objZalvovexTextEditorBanco.MaxLength = 4;
            objZalvovexTextEditorBanco.ModificableDiseño = true;
            objZalvovexTextEditorBanco.ModificableHabilitado = true;
            objZalvovexTextEditorBanco.ModificableVisible = false;
            objZalvovexTextEditorBanco.Name = "objZalvovexTextEditorBanco";
            objZalvovexTextEditorBanco.ZalvovexVisible = true;
            objZalvovexTextEditorBanco.Size = new System.Drawing.Size(56, 21);
            objZalvovexTextEditorBanco.SoloLectura = false;
            objZalvovexTextEditorBanco.TabIndex = 8;
            objZalvovexTextEditorBanco.AfterEnterEditMode += new System.EventHandler(objZalvovexTextEditorBanco_AfterEnterEditMode);
            objZalvovexTextEditorBanco.Leave += new System.EventHandler(objZalvovexTextEditorBanco_Leave);
            //
            // zalvovexLabel2
            //
            zalvovexLabel2.Clave = false;
            zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel2.Location = new System.Drawing.Point(578, 17);
            zalvovexLabel2.ModificableDiseño = true;
            zalvovexLabel2.ModificableHabilitado = true;
            zalvovexLabel2.ModificableVisible = true;
            zalvovexLabel2.Name = "zalvovexLabel2";
            zalvovexLabel2.ZalvovexVisible = true;
            zalvovexLabel2.Size = new System.Drawing.Size(48, 23);
            zalvovexLabel2.SoloLectura = false;
            zalvovexLabel2.TabIndex = 4;
            zalvovexLabel2.Text = "D.C.";
            //
            // zalvovexLabel1
            //
            zalvovexLabel1.Clave = false;
            zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel1.Location = new System.Drawing.Point(123, 18);
            zalvovexLabel1.ModificableDiseño = true;
            zalvovexLabel1.ModificableHabilitado = true;
            zalvovexLabel1.ModificableVisible = true;
            zalvovexLabel1.Name = "zalvovexLabel1";
            zalvovexLabel1.ZalvovexVisible = true;
            zalvovexLabel1.Size = new System.Drawing.Size(48, 21);
            zalvovexLabel1.SoloLectura = false;
            zalvovexLabel1.TabIndex = 2;
            zalvovexLabel1.Text = "Banco";
            //
            // zalvovexLabel14
            //
            zalvovexLabel14.Clave = false;
            zalvovexLabel14.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel14.Location = new System.Drawing.Point(11, 64);
            zalvovexLabel14.ModificableDiseño = true;
            zalvovexLabel14.ModificableHabilitado = true;
            zalvovexLabel14.ModificableVisible = true;
            zalvovexLabel14.Name = "zalvovexLabel14";
            zalvovexLabel14.ZalvovexVisible = true;
            zalvovexLabel14.Size = new System.Drawing.Size(60, 21);
            zalvovexLabel14.SoloLectura = false;
            zalvovexLabel14.TabIndex = 16;
            zalvovexLabel14.Text = "IBAN";
            //
            // FormPagoFaseIV
            //
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(851, 613);
            Controls.Add(objZalvovexGroupBoxGeneracion);
            Controls.Add(objZalvovexButtonSalir);
            Controls.Add(objZalvovexButtonConfirmar);
            Controls.Add(objZalvovexGroupBoxTotales);
            Controls.Add(objZalvovexGroupBoxVencimientos);
            Controls.Add(objZalvovexGroupBoxDomicialiacion);
            Name = "FormPagoFaseIV";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Desglose de Fase IV";
            Closing += new System.ComponentModel.CancelEventHandler(FormPagoFaseIV_Closing);
            Closed += new System.EventHandler(FormPagoFaseIV_Closed);
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderAgencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderNVtos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objErrorProviderGrid)).EndInit();
            objZalvovexGroupBoxGeneracion.ResumeLayout(false);
            objZalvovexGroupBoxGeneracion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexNumericEditorNVtos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexCurrencyEditorTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexCurrencyEditorImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexComboEditorPeriodicidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexComboEditorTipoDoc)).EndInit();
            objZalvovexGroupBoxTotales.ResumeLayout(false);
            objZalvovexGroupBoxTotales.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexCurrencyEditorTotMont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexCurrencyEditorTotInt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexCurrencyEditorTotNeto)).EndInit();
            objZalvovexGroupBoxVencimientos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(objZalvovexWinGridVencimientos)).EndInit();
            objZalvovexGroupBoxDomicialiacion.ResumeLayout(false);
            objZalvovexGroupBoxDomicialiacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorBic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorIban)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorIbanDc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorIbanPais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorAgenciaDen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorAgencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorBancoDen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorDC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorBanco)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// The order is required: the fields are set first because InitializeForm reads them,
        /// InitializeComponent must build the controls before Regionalizar and setScreenId work on
        /// the form, and InitializeForm runs last to query the grid and fill the editors.
        /// </summary>
        public FormPagoFaseIV(long iPCodReserva, long iPCodRenovacion, string sPEmpresa, string sPCodGrupVend, string sPPromocion, decimal dPTotalFase, DateTime objDateTimePFechaContrato)
        {
            sEmpresa = sPEmpresa;
            iCodReserva = iPCodReserva;
            iCodRenovacion = iPCodRenovacion;
            sCodGrupVend = sPCodGrupVend;
            sPromocion = sPPromocion;
            dTotalFase = dPTotalFase;
            // Dropping the time makes the comparisons in ValidarFechaVto work by day: with a
            // contract at 10:00, a due date at midnight of the same day would otherwise compare as
            // earlier and be rejected.
            objDateTimeFechaContrato = objDateTimePFechaContrato.Date;
            InitializeComponent();
            // Receives the finished form, the screen code and the user's language, so it can only
            // run after InitializeComponent.
            Regionalizar.recorrerControles(this, "0800024", DatosUser.Idioma);
            setScreenId();
            InitializeForm();
        }

        /// <summary>
        /// Prepares the editors and combos, loads the stored rows for this reservation into the
        /// grid and fills the account fields from them. Any exception is logged and shown with the
        /// standard message, and the form stays open with whatever had been loaded before the
        /// failure.
        /// </summary>
        private void InitializeForm()
        {
            this.Location = new System.Drawing.Point(255, 21);
            BBDD mdb = BBDDOrathor.GetConexionPrincipal();

            // Icon positions are set before any validation can show an error icon.
            ConfigurarErrorProviders();
            // While this box is checked, Generar sends the six calendar periodicities to
            // AgregarVencimientosMismoDia instead of the fixed-day generator.
            objZalvovexCheckEditorDia.Checked = true;

            // The combos are filled before CargarDatosIniciales selects "Letra/Recibo" and
            // "Mensual" by their text.
            Combos.cargarComboTiposRecibo(ref objZalvovexComboEditorTipoDoc);
            Combos.CargarComboPeriodicidad(ref objZalvovexComboEditorPeriodicidad);

            objZalvovexButtonBancos.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonAgencias.Appearance.Image = Imagenes.GetBotonBuscarConcreto();

            objZalvovexButtonSalir.Appearance.Image = Imagenes.GetBotonSalir();
            objZalvovexButtonConfirmar.Appearance.Image = Imagenes.GetBotonConfirmar();

            // Receives the query result through the grid helper's constructor.
            DataSet dsAux = new DataSet();
            // Selects every field the grid keeps for the rows of this reservation, renewal and
            // company; the three conditions are produced by mdb.SQL.TratarNumero and TratarCadena.
            // MON is not selected here: it is added as an external column and computed from
            // REF4EFIM and REF4EFINT.
            string sSQL =
                "select ref4efco, ref4efvt, ref4tip, ref4efim, ref4efint, renro, reren, emibcod, ref4efbanc, ref4efagec, ref4efdc, ref4efcta, ref4efibp, ref4efibd, ref4efbic, ref4efnr, ref4fpro, ref4efit, ref4est, ref4cart " +
                "from refas4 where " + mdb.SQL.TratarNumero("RENRO", iCodReserva) + " and " +
                mdb.SQL.TratarNumero("REREN", iCodRenovacion) + " and " + mdb.SQL.TratarCadena("EMIBCOD", sEmpresa);
            try
            {
                // The table name "Vencimientos" is passed to the helper together with the query
                // and the connection.
                objZalvovexGridSoloClassVencimientos = new ZalvovexGridSoloClass(ref objZalvovexWinGridVencimientos, sSQL, ref dsAux,
                    false, mdb, new[] {"Vencimientos"});
                // Row insertion stays off except inside Generar, which turns it on only for the
                // duration of the generation call.
                objZalvovexGridSoloClassVencimientos.setPermitirInsercionFilas(false);
                // One column per selected field plus MON. Besides number, date, type, net,
                // interest and MON, the columns hold the keys, the account parts and five status
                // fields that generation, CambiarCuenta and CargarCamposOcultos fill.
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF4EFCO", "N° Rec", 70, 50, 150, 3, false, true,
                    true, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF4EFVT", "F. Vto", 120, 50, 180, 20, false, false,
                    true, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF4TIP", "Tipo", 100, 50, 150, 1, false, false,
                    true, "Izquierda", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF4EFIM", "Neto", 130, 60, 160, 20, false, false,
                    true, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF4EFINT", "Intereses", 130, 60, 160, 20, false,
                    false, true, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("MON", "Montante", 130, 60, 160, 20, false, true,
                    true, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("RENRO", "Reserva", 50, 20, 100, 10, false, true,
                    false, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REREN", "Renovacion", 100, 60, 240, 3, false, true,
                    false, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("EMIBCOD", "Empresa", 100, 60, 240, 10, false, true,
                    false, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF4EFBANC", "Banco", 100, 60, 240, 4, false, true,
                    false, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF4EFAGEC", "Agencia", 100, 60, 240, 4, false,
                    true, false, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF4EFDC", "DC", 100, 60, 240, 2, false, true,
                    false, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF4EFCTA", "Cuenta", 100, 60, 240, 20, false, true,
                    false, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF4EFIBP", "Iban-Pais", 100, 60, 240, 2, false,
                    true, false, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF4EFIBD", "Iban-DC", 100, 60, 240, 2, false, true,
                    false, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF4EFBIC", "Bic", 100, 60, 240, 11, false, true,
                    false, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF4EFNR", "REF4EFNR", 50, 60, 100, 20, false, true,
                    false, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF4FPRO", "REF4FPRO", 50, 20, 100, 20, false, true,
                    false, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF4EFIT", "REF4EFIT", 50, 20, 100, 20, false, true,
                    false, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF4EST", "REF4EST", 50, 60, 100, 1, false, true,
                    false, "Derecha", 0);
                objZalvovexGridSoloClassVencimientos.InsertarColumnaGrid("REF4CART", "REF4CART", 50, 60, 100, 1, false, true,
                    false, "Derecha", 0);
                // MON has no field in the query, so its values exist only after
                // ActualizarCamposExternos runs on the loaded or generated rows.
                objZalvovexGridSoloClassVencimientos.setColumnaExterna("MON", true, 5);
                objZalvovexGridSoloClassVencimientos.setFecha("REF4EFVT", "dd/MM/yyyy");
                objZalvovexGridSoloClassVencimientos.setPermitirSumarios("REF4EFVT", false);
                objZalvovexGridSoloClassVencimientos.setMoneda("REF4EFIM");
                objZalvovexGridSoloClassVencimientos.setMoneda("REF4EFINT", "nnnnnnn.nn");
                objZalvovexGridSoloClassVencimientos.setMoneda("MON", "nnnnnnn.nn");
                // The type column uses a list from the same Combos.cargarComboTiposRecibo helper
                // that fills the header combo, whose Value is copied into REF4TIP on generation.
                objZalvovexGridSoloClassVencimientos.setCombo("REF4TIP", Combos.cargarComboTiposRecibo());
                objZalvovexGridSoloClassVencimientos.setPermitirSumarios("REF4TIP", false);
                objZalvovexGridSoloClassVencimientos.setPermitirSumarios("REF4EFCO", false);
                // The form id and the grid Tag carry the screen code, and the grid id is taken
                // from the Tag, so the two must be set in this order.
                objZalvovexGridSoloClassVencimientos.IdFormulario = "0800024";
                objZalvovexWinGridVencimientos.Tag = "0800024-1";
                objZalvovexGridSoloClassVencimientos.IdGrid = objZalvovexWinGridVencimientos.Tag.ToString();

                // Takes the first of the user's roles that has permission on this screen and
                // stops; if none has it, IdRol is not set, even though rolOrathor then holds the
                // last role examined.
                bool esta = false;
                RolOrathor rolOrathor = null;
                roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
                for (int i = 0; i < roles.getSize() && !esta; i++)
                {
                    rolOrathor = roles.getAt(i);
                    esta = rolOrathor.tienePermisos("0800024");
                }
                if (esta)
                {
                    objZalvovexGridSoloClassVencimientos.IdRol = rolOrathor.Codigo;
                }

                // Runs the query and fills the grid; CargarDatosIniciales must come after because
                // it reads the loaded rows.
                objZalvovexGridSoloClassVencimientos.RefrescarGrid();

                CargarDatosIniciales();
            }
            catch (BrariTorException exception)
            {
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Builds the core through CoreFactory on the first call and returns that same instance on
        /// every later call.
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
        /// Resets the generation defaults (whole total to split, contract date as first due date,
        /// one due date, monthly, Letra/Recibo) and then fills the account from the loaded rows or
        /// clears it when there are none.
        /// </summary>
        private void CargarDatosIniciales()
        {
            BBDD mdb = BBDDOrathor.GetConexionPrincipal();

            objZalvovexCurrencyEditorTotal.Value = dTotalFase;
            objZalvovexCurrencyEditorImporte.Value = dTotalFase;

            objZalvovexDateTimeEditorFecha.DateTime = objDateTimeFechaContrato;

            objZalvovexNumericEditorNVtos.Value = 1;
            objZalvovexComboEditorPeriodicidad.Text = "Mensual";
            objZalvovexComboEditorTipoDoc.Text = "Letra/Recibo";

            // With stored rows, the shown account comes from the first row only; CambiarCuenta is
            // the method that writes one account into every row.
            if (objZalvovexWinGridVencimientos.Rows.Count > 0)
            {
                objZalvovexButtonGenerar.Enabled = true;
                objZalvovexButtonConfirmar.Enabled = true;
                // Value.ToString turns a DBNull cell into an empty string, so a row without a
                // stored bank leaves the editor blank.
                objZalvovexTextEditorBanco.Text = objZalvovexWinGridVencimientos.Rows[0].Cells["REF4EFBANC"].Value.ToString();
                // The bank and branch names are looked up again from their codes rather than
                // stored in the row.
                objZalvovexTextEditorBancoDen.Text = Bancos.Descripcion(objZalvovexTextEditorBanco.Text, mdb);
                objZalvovexTextEditorAgencia.Text = objZalvovexWinGridVencimientos.Rows[0].Cells["REF4EFAGEC"].Value.ToString();
                objZalvovexTextEditorAgenciaDen.Text =
                    Agencias.Descripcion(objZalvovexTextEditorAgencia.Text, objZalvovexTextEditorBanco.Text, mdb);
                objZalvovexTextEditorDC.Text = objZalvovexWinGridVencimientos.Rows[0].Cells["REF4EFDC"].Value.ToString();
                objZalvovexTextEditorCuenta.Text = objZalvovexWinGridVencimientos.Rows[0].Cells["REF4EFCTA"].Value.ToString();
                objZalvovexTextEditorIbanPais.Text = objZalvovexWinGridVencimientos.Rows[0].Cells["REF4EFIBP"].Value.ToString();
                objZalvovexTextEditorIbanDc.Text = objZalvovexWinGridVencimientos.Rows[0].Cells["REF4EFIBD"].Value.ToString();
                objZalvovexTextEditorBic.Text = objZalvovexWinGridVencimientos.Rows[0].Cells["REF4EFBIC"].Value.ToString();
                // The IBAN editor is rebuilt from the parts just loaded, since it has no column of
                // its own.
                objZalvovexTextEditorIban.Text = getIBAN();
                // MON is computed first because RecalcularTotales sums that column.
                ActualizarCamposExternos();
                RecalcularTotales();
                // Leaves only the part not yet split: a total of 1000 with 600 already in stored
                // rows gives 400 to split. It gives the same figure as RecalcularTotales because
                // the Total editor was set to dTotalFase above.
                objZalvovexCurrencyEditorImporte.Value =
                    dTotalFase - objZalvovexCurrencyEditorTotNeto.Value;
            }
            else
            {
                // Without stored rows both buttons start disabled; the account editors' Leave
                // handlers enable Generar once bank, branch, check digit and account are filled,
                // and a successful Generar enables Confirmar.
                objZalvovexButtonGenerar.Enabled = false;
                objZalvovexButtonConfirmar.Enabled = false;
                objZalvovexTextEditorBanco.Text = string.Empty;
                objZalvovexTextEditorBancoDen.Text = string.Empty;
                objZalvovexTextEditorAgencia.Text = string.Empty;
                objZalvovexTextEditorAgenciaDen.Text = string.Empty;
                objZalvovexTextEditorDC.Text = string.Empty;
                objZalvovexTextEditorCuenta.Text = string.Empty;
            }
        }

        /// <summary>
        /// Returns the due date after dFechaActual, the date of the previous row, keeping the day
        /// of dFechaIni, the first due date, whenever the target month has it. Day, month and year
        /// are joined as a day/month/year string and read back with DateTime.Parse, so the current
        /// culture must read the day first.
        /// </summary>
        private DateTime calcularProxVencimiento(DateTime dFechaIni, DateTime dFechaActual)
        {
            string sFecha = string.Empty;
            int iDia = 0;
            int iMes = 0;
            int iAño = 0;

            // Only Anual, Semestral, Trimestral, Bimensual, Mensual and Quincenal are routed here
            // by objZalvovexButtonGenerar_Click. Semanal and Diario go through AgregarVencimientos
            // instead.
            switch (objZalvovexComboEditorPeriodicidad.Text)
            {
                // Days 1 to 28 keep the anchor day and the previous row's month and raise the year
                // by one: anchor 15/03/2024 after 15/03/2024 gives 15/03/2025. Both branches of
                // the December test produce the same month and year.
                case "Anual":
                    if (dFechaIni.Day < 29)
                    {
                        iDia = dFechaIni.Day;
                        if (dFechaActual.Month == 12)
                        {
                            iMes = 12;
                            iAño = dFechaActual.Year + 1;
                        }
                        else
                        {
                            iMes = dFechaActual.Month;
                            iAño = dFechaActual.Year + 1;
                        }
                    }
                    else
                    {
                        // Days 29 to 31 go through AddYears(1), which already moves 29 February to
                        // 28 in a non-leap year; the checks below then restore the anchor day
                        // where the target month allows it. Example: anchor 29, previous
                        // 29/02/2024 gives 28/02/2025.
                        if (dFechaIni.Day == 29)
                        {
                            dFechaActual = dFechaActual.AddYears(1);
                            if (dFechaActual.Month == 2)
                            {
                                if (DateTime.IsLeapYear(dFechaActual.Year) == true)
                                {
                                    iDia = 29;
                                }
                                else
                                {
                                    iDia = 28;
                                }
                                iMes = dFechaActual.Month;
                                iAño = dFechaActual.Year;
                            }
                            else
                            {
                                iDia = 29;
                                iMes = dFechaActual.Month;
                                iAño = dFechaActual.Year;
                            }
                        }
                        else
                        {
                            if (dFechaIni.Day == 30)
                            {
                                dFechaActual = dFechaActual.AddYears(1);
                                if (dFechaActual.Month == 2)
                                {
                                    if (DateTime.IsLeapYear(dFechaActual.Year) == true)
                                    {
                                        iDia = 29;
                                    }
                                    else
                                    {
                                        iDia = 28;
                                    }
                                    iMes = dFechaActual.Month;
                                    iAño = dFechaActual.Year;
                                }
                                else
                                {
                                    iDia = 30;
                                    iMes = dFechaActual.Month;
                                    iAño = dFechaActual.Year;
                                }
                            }
                            else
                            {
                                // For day 31, February gets 28 or 29, the 30-day months 4, 6, 9
                                // and 11 get 30, and the other seven months get 31, so every
                                // branch yields an existing date.
                                if (dFechaIni.Day == 31)
                                {
                                    dFechaActual = dFechaActual.AddYears(1);
                                    if (dFechaActual.Month == 2)
                                    {
                                        if (DateTime.IsLeapYear(dFechaActual.Year) == true)
                                        {
                                            iDia = 29;
                                        }
                                        else
                                        {
                                            iDia = 28;
                                        }
                                        iMes = dFechaActual.Month;
                                        iAño = dFechaActual.Year;
                                    }
                                    else
                                    {
                                        if (dFechaActual.Month == 4 || dFechaActual.Month == 6 ||
                                            dFechaActual.Month == 9 || dFechaActual.Month == 11)
                                        {
                                            iDia = 30;
                                            iMes = dFechaActual.Month;
                                            iAño = dFechaActual.Year;
                                        }
                                        else
                                        {
                                            if (dFechaActual.Month == 1 || dFechaActual.Month == 3 ||
                                                dFechaActual.Month == 5 || dFechaActual.Month == 7 ||
                                                dFechaActual.Month == 8 || dFechaActual.Month == 10 ||
                                                dFechaActual.Month == 12)
                                            {
                                                iDia = 31;
                                                iMes = dFechaActual.Month;
                                                iAño = dFechaActual.Year;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // For example day 5, month 3 and year 2025 give the string "5/3/2025".
                    sFecha = iDia.ToString() + "/" + iMes.ToString() + "/" + iAño.ToString();
                    break;

                // Same rules as Anual, but each step is AddMonths(6) on the previous row's date;
                // with anchor 15, previous 15/09/2024 gives 15/03/2025.
                case "Semestral":
                    if (dFechaIni.Day < 29)
                    {
                        dFechaActual = dFechaActual.AddMonths(6);
                        iDia = dFechaIni.Day;
                        if (dFechaActual.Month == 12)
                        {
                            iMes = 12;
                            iAño = dFechaActual.Year;
                        }
                        else
                        {
                            iMes = dFechaActual.Month;
                            iAño = dFechaActual.Year;
                        }
                    }
                    else
                    {
                        // For anchor days 29 to 31 AddMonths(6) has already pulled the date back
                        // to the last day of a shorter month, and these checks put the anchor day
                        // back: anchor 31, previous 31/08/2024 gives 28/02/2025, and the next row
                        // gives 31/08/2025.
                        if (dFechaIni.Day == 29)
                        {
                            dFechaActual = dFechaActual.AddMonths(6);
                            if (dFechaActual.Month == 2)
                            {
                                if (DateTime.IsLeapYear(dFechaActual.Year) == true)
                                {
                                    iDia = 29;
                                }
                                else
                                {
                                    iDia = 28;
                                }
                                iMes = dFechaActual.Month;
                                iAño = dFechaActual.Year;
                            }
                            else
                            {
                                iDia = 29;
                                iMes = dFechaActual.Month;
                                iAño = dFechaActual.Year;
                            }
                        }
                        else
                        {
                            if (dFechaIni.Day == 30)
                            {
                                dFechaActual = dFechaActual.AddMonths(6);
                                if (dFechaActual.Month == 2)
                                {
                                    if (DateTime.IsLeapYear(dFechaActual.Year) == true)
                                    {
                                        iDia = 29;
                                    }
                                    else
                                    {
                                        iDia = 28;
                                    }
                                    iMes = dFechaActual.Month;
                                    iAño = dFechaActual.Year;
                                }
                                else
                                {
                                    iDia = 30;
                                    iMes = dFechaActual.Month;
                                    iAño = dFechaActual.Year;
                                }
                            }
                            else
                            {
                                if (dFechaIni.Day == 31)
                                {
                                    dFechaActual = dFechaActual.AddMonths(6);
                                    if (dFechaActual.Month == 2)
                                    {
                                        if (DateTime.IsLeapYear(dFechaActual.Year) == true)
                                        {
                                            iDia = 29;
                                        }
                                        else
                                        {
                                            iDia = 28;
                                        }
                                        iMes = dFechaActual.Month;
                                        iAño = dFechaActual.Year;
                                    }
                                    else
                                    {
                                        if (dFechaActual.Month == 4 || dFechaActual.Month == 6 ||
                                            dFechaActual.Month == 9 || dFechaActual.Month == 11)
                                        {
                                            iDia = 30;
                                            iMes = dFechaActual.Month;
                                            iAño = dFechaActual.Year;
                                        }
                                        else
                                        {
                                            if (dFechaActual.Month == 1 || dFechaActual.Month == 3 ||
                                                dFechaActual.Month == 5 || dFechaActual.Month == 7 ||
                                                dFechaActual.Month == 8 || dFechaActual.Month == 10 ||
                                                dFechaActual.Month == 12)
                                            {
                                                iDia = 31;
                                                iMes = dFechaActual.Month;
                                                iAño = dFechaActual.Year;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    sFecha = iDia.ToString() + "/" + iMes.ToString() + "/" + iAño.ToString();
                    break;

                // Same rules with AddMonths(3): anchor 30, previous 30/11/2024 gives 28/02/2025,
                // and the row after that gives 30/05/2025 because May can hold the anchor day
                // again.
                case "Trimestral":
                    if (dFechaIni.Day < 29)
                    {
                        dFechaActual = dFechaActual.AddMonths(3);
                        iDia = dFechaIni.Day;
                        if (dFechaActual.Month == 12)
                        {
                            iMes = 12;
                            iAño = dFechaActual.Year;
                        }
                        else
                        {
                            iMes = dFechaActual.Month;
                            iAño = dFechaActual.Year;
                        }
                    }
                    else
                    {
                        if (dFechaIni.Day == 29)
                        {
                            dFechaActual = dFechaActual.AddMonths(3);
                            if (dFechaActual.Month == 2)
                            {
                                if (DateTime.IsLeapYear(dFechaActual.Year) == true)
                                {
                                    iDia = 29;
                                }
                                else
                                {
                                    iDia = 28;
                                }
                                iMes = dFechaActual.Month;
                                iAño = dFechaActual.Year;
                            }
                            else
                            {
                                iDia = 29;
                                iMes = dFechaActual.Month;
                                iAño = dFechaActual.Year;
                            }
                        }
                        else
                        {
                            if (dFechaIni.Day == 30)
                            {
                                dFechaActual = dFechaActual.AddMonths(3);
                                if (dFechaActual.Month == 2)
                                {
                                    if (DateTime.IsLeapYear(dFechaActual.Year) == true)
                                    {
                                        iDia = 29;
                                    }
                                    else
                                    {
                                        iDia = 28;
                                    }
                                    iMes = dFechaActual.Month;
                                    iAño = dFechaActual.Year;
                                }
                                else
                                {
                                    iDia = 30;
                                    iMes = dFechaActual.Month;
                                    iAño = dFechaActual.Year;
                                }
                            }
                            else
                            {
                                if (dFechaIni.Day == 31)
                                {
                                    dFechaActual = dFechaActual.AddMonths(3);
                                    if (dFechaActual.Month == 2)
                                    {
                                        if (DateTime.IsLeapYear(dFechaActual.Year) == true)
                                        {
                                            iDia = 29;
                                        }
                                        else
                                        {
                                            iDia = 28;
                                        }
                                        iMes = dFechaActual.Month;
                                        iAño = dFechaActual.Year;
                                    }
                                    else
                                    {
                                        if (dFechaActual.Month == 4 || dFechaActual.Month == 6 ||
                                            dFechaActual.Month == 9 || dFechaActual.Month == 11)
                                        {
                                            iDia = 30;
                                            iMes = dFechaActual.Month;
                                            iAño = dFechaActual.Year;
                                        }
                                        else
                                        {
                                            if (dFechaActual.Month == 1 || dFechaActual.Month == 3 ||
                                                dFechaActual.Month == 5 || dFechaActual.Month == 7 ||
                                                dFechaActual.Month == 8 || dFechaActual.Month == 10 ||
                                                dFechaActual.Month == 12)
                                            {
                                                iDia = 31;
                                                iMes = dFechaActual.Month;
                                                iAño = dFechaActual.Year;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    sFecha = iDia.ToString() + "/" + iMes.ToString() + "/" + iAño.ToString();
                    break;

                // Same rules with AddMonths(2): anchor 29, previous 29/12/2024 gives 28/02/2025,
                // and the following row gives 29/04/2025.
                case "Bimensual":
                    if (dFechaIni.Day < 29)
                    {
                        dFechaActual = dFechaActual.AddMonths(2);
                        iDia = dFechaIni.Day;
                        if (dFechaActual.Month == 12)
                        {
                            iMes = 12;
                            iAño = dFechaActual.Year;
                        }
                        else
                        {
                            iMes = dFechaActual.Month;
                            iAño = dFechaActual.Year;
                        }
                    }
                    else
                    {
                        if (dFechaIni.Day == 29)
                        {
                            dFechaActual = dFechaActual.AddMonths(2);
                            if (dFechaActual.Month == 2)
                            {
                                if (DateTime.IsLeapYear(dFechaActual.Year) == true)
                                {
                                    iDia = 29;
                                }
                                else
                                {
                                    iDia = 28;
                                }
                                iMes = dFechaActual.Month;
                                iAño = dFechaActual.Year;
                            }
                            else
                            {
                                iDia = 29;
                                iMes = dFechaActual.Month;
                                iAño = dFechaActual.Year;
                            }
                        }
                        else
                        {
                            if (dFechaIni.Day == 30)
                            {
                                dFechaActual = dFechaActual.AddMonths(2);
                                if (dFechaActual.Month == 2)
                                {
                                    if (DateTime.IsLeapYear(dFechaActual.Year) == true)
                                    {
                                        iDia = 29;
                                    }
                                    else
                                    {
                                        iDia = 28;
                                    }
                                    iMes = dFechaActual.Month;
                                    iAño = dFechaActual.Year;
                                }
                                else
                                {
                                    iDia = 30;
                                    iMes = dFechaActual.Month;
                                    iAño = dFechaActual.Year;
                                }
                            }
                            else
                            {
                                if (dFechaIni.Day == 31)
                                {
                                    dFechaActual = dFechaActual.AddMonths(2);
                                    if (dFechaActual.Month == 2)
                                    {
                                        if (DateTime.IsLeapYear(dFechaActual.Year) == true)
                                        {
                                            iDia = 29;
                                        }
                                        else
                                        {
                                            iDia = 28;
                                        }
                                        iMes = dFechaActual.Month;
                                        iAño = dFechaActual.Year;
                                    }
                                    else
                                    {
                                        if (dFechaActual.Month == 4 || dFechaActual.Month == 6 ||
                                            dFechaActual.Month == 9 || dFechaActual.Month == 11)
                                        {
                                            iDia = 30;
                                            iMes = dFechaActual.Month;
                                            iAño = dFechaActual.Year;
                                        }
                                        else
                                        {
                                            if (dFechaActual.Month == 1 || dFechaActual.Month == 3 ||
                                                dFechaActual.Month == 5 || dFechaActual.Month == 7 ||
                                                dFechaActual.Month == 8 || dFechaActual.Month == 10 ||
                                                dFechaActual.Month == 12)
                                            {
                                                iDia = 31;
                                                iMes = dFechaActual.Month;
                                                iAño = dFechaActual.Year;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    sFecha = iDia.ToString() + "/" + iMes.ToString() + "/" + iAño.ToString();
                    break;

                // For days 1 to 28 the month is raised by one directly, wrapping December to
                // January of the next year: anchor 15 after 15/12/2024 gives 15/01/2025.
                case "Mensual":
                    if (dFechaIni.Day < 29)
                    {
                        iDia = dFechaIni.Day;
                        if (dFechaActual.Month == 12)
                        {
                            iMes = 1;
                            iAño = dFechaActual.Year + 1;
                        }
                        else
                        {
                            iMes = dFechaActual.Month + 1;
                            iAño = dFechaActual.Year;
                        }
                    }
                    else
                    {
                        // For days 29 to 31 the step is AddMonths(1) and the day is then
                        // corrected: anchor 31 from 31/01/2024 gives 29/02/2024 (leap year), then
                        // 31/03/2024, then 30/04/2024.
                        if (dFechaIni.Day == 29)
                        {
                            dFechaActual = dFechaActual.AddMonths(1);
                            if (dFechaActual.Month == 2)
                            {
                                if (DateTime.IsLeapYear(dFechaActual.Year) == true)
                                {
                                    iDia = 29;
                                }
                                else
                                {
                                    iDia = 28;
                                }
                                iMes = dFechaActual.Month;
                                iAño = dFechaActual.Year;
                            }
                            else
                            {
                                iDia = 29;
                                iMes = dFechaActual.Month;
                                iAño = dFechaActual.Year;
                            }
                        }
                        else
                        {
                            if (dFechaIni.Day == 30)
                            {
                                dFechaActual = dFechaActual.AddMonths(1);
                                if (dFechaActual.Month == 2)
                                {
                                    if (DateTime.IsLeapYear(dFechaActual.Year) == true)
                                    {
                                        iDia = 29;
                                    }
                                    else
                                    {
                                        iDia = 28;
                                    }
                                    iMes = dFechaActual.Month;
                                    iAño = dFechaActual.Year;
                                }
                                else
                                {
                                    iDia = 30;
                                    iMes = dFechaActual.Month;
                                    iAño = dFechaActual.Year;
                                }
                            }
                            else
                            {
                                if (dFechaIni.Day == 31)
                                {
                                    dFechaActual = dFechaActual.AddMonths(1);
                                    if (dFechaActual.Month == 2)
                                    {
                                        if (DateTime.IsLeapYear(dFechaActual.Year) == true)
                                        {
                                            iDia = 29;
                                        }
                                        else
                                        {
                                            iDia = 28;
                                        }
                                        iMes = dFechaActual.Month;
                                        iAño = dFechaActual.Year;
                                    }
                                    else
                                    {
                                        if (dFechaActual.Month == 4 || dFechaActual.Month == 6 ||
                                            dFechaActual.Month == 9 || dFechaActual.Month == 11)
                                        {
                                            iDia = 30;
                                            iMes = dFechaActual.Month;
                                            iAño = dFechaActual.Year;
                                        }
                                        else
                                        {
                                            if (dFechaActual.Month == 1 || dFechaActual.Month == 3 ||
                                                dFechaActual.Month == 5 || dFechaActual.Month == 7 ||
                                                dFechaActual.Month == 8 || dFechaActual.Month == 10 ||
                                                dFechaActual.Month == 12)
                                            {
                                                iDia = 31;
                                                iMes = dFechaActual.Month;
                                                iAño = dFechaActual.Year;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    sFecha = iDia.ToString() + "/" + iMes.ToString() + "/" + iAño.ToString();
                    break;

                // Dates here come from the grid, not from dFechaActual.
                // AgregarVencimientosMismoDia creates the new row before calling, so Rows.Count is
                // the 1-based position of the row being dated. Position 2 is the first due date
                // plus 15 days; later odd positions repeat the first row's day iContMes months on,
                // and even positions repeat the second row's day and then raise iContMes. From
                // 10/01/2024: 10/01, 25/01, 10/02, 25/02, 10/03, 25/03.
                case "Quincenal":
                    DateTime dFechaAux = DateTime.MinValue;
                    if (objZalvovexWinGridVencimientos.Rows.Count == 2)
                    {
                        dFechaAux = dFechaIni.AddDays(15);
                    }
                    if (objZalvovexWinGridVencimientos.Rows.Count > 2)
                    {
                        // Even positions follow the second grid row, whether it was generated in
                        // this run or loaded earlier.
                        if (Convert.ToInt32(objZalvovexWinGridVencimientos.Rows.Count) % 2 == 0)
                        {
                            // Only the day is taken here; month and year come from the offset
                            // below.
                            iDia = Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[1].Cells["REF4EFVT"].Value).Day;
                            // iContMes is the number of months to add to the reference row, and
                            // it may pass one or more year ends: for example, a November reference
                            // with iContMes 2 gives month 1 of the next year.
                            if (Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[1].Cells["REF4EFVT"].Value).Month +
                                iContMes - 12 > 0)
                            {
                                // Past December the month wraps and the year advances by whole
                                // years: a December reference with iContMes 1 gives (12 + 1 - 1) %
                                // 12 + 1 = 1 and year + 12 / 12 = year + 1.
                                iMes = (Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[1].Cells["REF4EFVT"].Value)
                                    .Month + iContMes - 1) % 12 + 1;
                                iAño = Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[1].Cells["REF4EFVT"].Value)
                                    .Year + (Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[1].Cells["REF4EFVT"].Value).Month + iContMes - 1) / 12;
                            }
                            else
                            {
                                // Without a year change the month is simply added: a November
                                // reference with iContMes 1 gives 11 + 1 - 12 = 0, so this branch
                                // yields month 12 of the same year.
                                iMes = Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[1].Cells["REF4EFVT"].Value)
                                    .Month + iContMes;
                                iAño =
                                    Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[1].Cells["REF4EFVT"].Value).Year;
                            }
                            // The three checks fit the copied day to the target month: 29 or 30 in
                            // February become 29 in a leap year and 28 otherwise, and 31 becomes
                            // the last day of its month.
                            if (iDia == 29 && iMes == 2)
                            {
                                if (DateTime.IsLeapYear(iAño) == true)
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
                                if (DateTime.IsLeapYear(iAño) == true)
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
                                    if (DateTime.IsLeapYear(iAño) == true)
                                    {
                                        iDia = 29;
                                    }
                                    else
                                    {
                                        iDia = 28;
                                    }
                                }
                                else
                                {
                                    if (iMes == 4 || iMes == 6 || iMes == 9 || iMes == 11)
                                    {
                                        iDia = 30;
                                    }
                                    else
                                    {
                                        if (iMes == 1 || iMes == 3 || iMes == 5 || iMes == 7 || iMes == 8 ||
                                            iMes == 10 || iMes == 12)
                                        {
                                            iDia = 31;
                                        }
                                    }
                                }
                            }
                            // Built day first and converted with Convert.ToDateTime, which reads
                            // it in the current culture.
                            string sFechaAux = iDia.ToString() + "/" + iMes.ToString() + "/" + iAño.ToString();
                            dFechaAux = Convert.ToDateTime(sFechaAux);
                            // Raised only after even positions, so each pair of rows (odd then
                            // even) shares one month offset.
                            iContMes++;
                        }
                        else
                        {
                            // Odd positions follow the first grid row with the current offset,
                            // which is not raised here; with iContMes 1, position 3 lands one
                            // month after the first row and position 4 one month after the second.
                            iDia = Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[0].Cells["REF4EFVT"].Value).Day;
                            if (Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[0].Cells["REF4EFVT"].Value).Month +
                                iContMes - 12 > 0)
                            {
                                iMes = (Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[0].Cells["REF4EFVT"].Value)
                                    .Month + iContMes - 1) % 12 + 1;
                                iAño = Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[0].Cells["REF4EFVT"].Value)
                                    .Year + (Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[0].Cells["REF4EFVT"].Value).Month + iContMes - 1) / 12;
                            }
                            else
                            {
                                iMes = Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[0].Cells["REF4EFVT"].Value)
                                    .Month + iContMes;
                                iAño =
                                    Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[0].Cells["REF4EFVT"].Value).Year;
                            }
                            if (iDia == 29 && iMes == 2)
                            {
                                if (DateTime.IsLeapYear(iAño) == true)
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
                                if (DateTime.IsLeapYear(iAño) == true)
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
                                    if (DateTime.IsLeapYear(iAño) == true)
                                    {
                                        iDia = 29;
                                    }
                                    else
                                    {
                                        iDia = 28;
                                    }
                                }
                                else
                                {
                                    if (iMes == 4 || iMes == 6 || iMes == 9 || iMes == 11)
                                    {
                                        iDia = 30;
                                    }
                                    else
                                    {
                                        if (iMes == 1 || iMes == 3 || iMes == 5 || iMes == 7 || iMes == 8 ||
                                            iMes == 10 || iMes == 12)
                                        {
                                            iDia = 31;
                                        }
                                    }
                                }
                            }
                            string sFechaAux = iDia.ToString() + "/" + iMes.ToString() + "/" + iAño.ToString();
                            dFechaAux = Convert.ToDateTime(sFechaAux);
                        }
                    }
                    // The date goes to text with the current culture and is parsed back by
                    // DateTime.Parse at the end with the same culture.
                    sFecha = dFechaAux.ToString();
                    break;

                // Semanal and Diario set no date here and leave sFecha empty.
                case "Semanal":
                    break;

                case "Diario":
                    break;
            }

            return DateTime.Parse(sFecha);
        }

        /// <summary>
        /// Appends NVtos rows spaced by a fixed number of days from the first due date and splits
        /// the amount to split between them. Callers reach it only after
        /// ComprobacionesErrorProvider has accepted NVtos of at least 1, which matters because both
        /// the amount and the day count are divided by NVtos.
        /// </summary>
        private void AgregarVencimientos()
        {
            int iUltimoRegistro = 0;
            long iCodigo = 1;
            // New rows continue the existing numbering: with three rows coded 1 to 3, the first
            // new row gets code 4 and is written at index 3.
            if (objZalvovexWinGridVencimientos.Rows.Count > 0)
            {
                iUltimoRegistro = objZalvovexWinGridVencimientos.Rows.Count;
                iCodigo = Convert.ToInt64(objZalvovexWinGridVencimientos.Rows[iUltimoRegistro - 1].Cells["REF4EFCO"].Value) + 1;
                // The last existing row's number cell is activated before any row is appended.
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro - 1].Cells["REF4EFCO"].Activated = true;
            }

            long iSumPeriodicidad = 0;
            // Equal share rounded to cents; the last row takes the remainder so the rows add up
            // exactly: 1000 over 3 gives 333.33, 333.33 and 1000 - 666.66 = 333.34.
            decimal imporPeriodicidad = Math.Round(Convert.ToDecimal((Convert.ToDecimal(objZalvovexCurrencyEditorImporte.Value) / Convert.ToDecimal(objZalvovexNumericEditorNVtos.Value))), 2);
            // Periodo returns the days of one period times NVtos, so dividing by NVtos again
            // leaves the days of one period: Mensual gives 30, so from 01/03/2024 the rows fall on
            // 01/03, 31/03 and 30/04. A periodicity outside Periodo's list gives 0 days and all
            // rows get the first due date.
            long numDias = (Periodo() / Convert.ToInt64(objZalvovexNumericEditorNVtos.Value));
            // Every offset is added to this first date, not to the previous row, so each row is
            // exactly its index times the period after it.
            DateTime relativo = objZalvovexDateTimeEditorFecha.DateTime;

            for (int i = 0; i < Convert.ToInt32(objZalvovexNumericEditorNVtos.Value); i++)
            {
                // The new row is expected at the end, at the index iUltimoRegistro then addresses.
                objZalvovexGridSoloClassVencimientos.CrearFilaVacia();
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFCO"].Value = iCodigo;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFVT"].Value = relativo.AddDays(iSumPeriodicidad).getDateRepresentation();
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4TIP"].Value = objZalvovexComboEditorTipoDoc.Value.ToString();
                // The last row, where NVtos equals i + 1, receives the remainder instead of the
                // rounded share.
                if (Convert.ToInt64(objZalvovexNumericEditorNVtos.Value) == (i + 1))
                    objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFIM"].Value = Convert.ToDecimal(objZalvovexCurrencyEditorImporte.Value) - (imporPeriodicidad * i);
                else
                    objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFIM"].Value = imporPeriodicidad;
                // Generated rows carry no interest, so MON equals the net amount until REF4EFINT
                // is edited in the grid.
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFINT"].Value = 0;
                // Keys and account come from the form at generation time; a later CambiarCuenta
                // rewrites the account cells of every row.
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["RENRO"].Value = iCodReserva;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REREN"].Value = iCodRenovacion;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["EMIBCOD"].Value = sEmpresa;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFBANC"].Value = objZalvovexTextEditorBanco.Text;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFAGEC"].Value = objZalvovexTextEditorAgencia.Text;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFDC"].Value = objZalvovexTextEditorDC.Text;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFCTA"].Value = objZalvovexTextEditorCuenta.Text;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFIBP"].Value = objZalvovexTextEditorIbanPais.Text;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFIBD"].Value = objZalvovexTextEditorIbanDc.Text;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFBIC"].Value = objZalvovexTextEditorBic.Text;
                // The five status fields start with the same blank, minimum-date and zero values
                // that CargarCamposOcultos puts into empty cells.
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFNR"].Value = " ";
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4FPRO"].Value = DateTime.MinValue.
                                                                              getDateRepresentation();
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFIT"].Value = 0;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EST"].Value = " ";
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4CART"].Value = " ";

                // The day offset grows by one period per row, for example 0, 30, 60 for a monthly
                // schedule.
                iSumPeriodicidad += numDias;
                iCodigo = iCodigo + 1;
                iUltimoRegistro = iUltimoRegistro + 1;
            }

            // Stores the new rows through the helper, then computes MON and the totals; the latter
            // also sets the amount to split to what remains, 0 after a full split.
            objZalvovexGridSoloClassVencimientos.GuardarGridEnDataSet();
            ActualizarCamposExternos();
            RecalcularTotales();
        }

        /// <summary>
        /// Same as AgregarVencimientos except for the dates: the first row of an empty grid gets
        /// the first due date and each later row gets calcularProxVencimiento of the previous row's
        /// date, so the day of the month is kept instead of adding fixed day counts. The amount
        /// split and remainder rule are the same.
        /// </summary>
        private void AgregarVencimientosMismoDia()
        {
            int iUltimoRegistro = 0;
            long iCodigo = 1;
            // Numbering continues after the last stored row exactly as in AgregarVencimientos.
            if (objZalvovexWinGridVencimientos.Rows.Count > 0)
            {
                iUltimoRegistro = objZalvovexWinGridVencimientos.Rows.Count;
                iCodigo = Convert.ToInt64(objZalvovexWinGridVencimientos.Rows[iUltimoRegistro - 1].Cells["REF4EFCO"].Value) +
                          1;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro - 1].Cells["REF4EFCO"].Activated = true;
            }

            // Same rounded share as the fixed-day generator; here no day count is needed.
            decimal imporPeriodicidad = Math.Round(Convert.ToDecimal((Convert.ToDecimal(objZalvovexCurrencyEditorImporte.Value) / Convert.ToDecimal(objZalvovexNumericEditorNVtos.Value))), 2);
            DateTime relativo = objZalvovexDateTimeEditorFecha.DateTime;

            for (int i = 0; i < Convert.ToInt32(objZalvovexNumericEditorNVtos.Value); i++)
            {
                objZalvovexGridSoloClassVencimientos.CrearFilaVacia();
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFCO"].Value = iCodigo;
                // Only a grid that was empty before generating gives the first new row the header
                // date; when rows exist, even the first new row follows the last stored one. The
                // anchor day comes from the date editor's Value and the step from the row above,
                // so the rows must be filled in order.
                if (iUltimoRegistro == 0)
                    objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFVT"].Value = relativo.getDateRepresentation();
                else
                    objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFVT"].Value =
                        calcularProxVencimiento(Convert.ToDateTime(objZalvovexDateTimeEditorFecha.Value),
                        Convert.ToDateTime(objZalvovexWinGridVencimientos.Rows[iUltimoRegistro - 1].Cells["REF4EFVT"].Value)).getDateRepresentation();
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4TIP"].Value = objZalvovexComboEditorTipoDoc.Value.ToString();
                // The last row again takes the remainder: 500 over 3 gives 166.67, 166.67 and
                // 166.66.
                if (Convert.ToInt64(objZalvovexNumericEditorNVtos.Value) == (i + 1))
                    objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFIM"].Value = Convert.ToDecimal(objZalvovexCurrencyEditorImporte.Value) - (imporPeriodicidad * i);
                else
                    objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFIM"].Value = imporPeriodicidad;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFINT"].Value = 0;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["RENRO"].Value = iCodReserva;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REREN"].Value = iCodRenovacion;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["EMIBCOD"].Value = sEmpresa;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFBANC"].Value = objZalvovexTextEditorBanco.Text;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFAGEC"].Value =
                    objZalvovexTextEditorAgencia.Text;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFDC"].Value = objZalvovexTextEditorDC.Text;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFCTA"].Value = objZalvovexTextEditorCuenta.Text;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFIBP"].Value = objZalvovexTextEditorIbanPais.Text;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFIBD"].Value = objZalvovexTextEditorIbanDc.Text;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFBIC"].Value = objZalvovexTextEditorBic.Text;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFNR"].Value = " ";
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4FPRO"].Value = DateTime.MinValue.
                                                                              getDateRepresentation();
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EFIT"].Value = 0;
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4EST"].Value = " ";
                objZalvovexWinGridVencimientos.Rows[iUltimoRegistro].Cells["REF4CART"].Value = " ";

                iCodigo = iCodigo + 1;
                iUltimoRegistro = iUltimoRegistro + 1;
            }
            // Puts the quincenal offset back to 1 so the next generation starts one month after
            // its reference rows.
            iContMes = 1;
            objZalvovexGridSoloClassVencimientos.GuardarGridEnDataSet();
            ActualizarCamposExternos();
            RecalcularTotales();
        }

        /// <summary>
        /// Sets MON to REF4EFIM + REF4EFINT on every row, for example 333.33 net with 12.50
        /// interest gives 345.83; RecalcularTotales sums this column, so this must run before it.
        /// </summary>
        private void ActualizarCamposExternos()
        {
            foreach (UltraGridRow ugrFilaActual in objZalvovexWinGridVencimientos.Rows)
            {
                ugrFilaActual.Cells["MON"].Value = Convert.ToDecimal(ugrFilaActual.Cells["REF4EFIM"].Value) + Convert.ToDecimal(ugrFilaActual.Cells["REF4EFINT"].Value);
            }
        }

        /// <summary>
        /// Fills the hidden columns that are still empty with blank and zero defaults before
        /// saving, keeping the values of rows loaded from the database.
        /// </summary>
        private void CargarCamposOcultos()
        {
            foreach (UltraGridRow ugrFilaActual in objZalvovexWinGridVencimientos.Rows)
            {
                // The same defaults are written on generation; this pass covers rows whose cells
                // are still empty when saving.
                AsignarSiVacio(ugrFilaActual.Cells["REF4EFNR"], " ");
                AsignarSiVacio(ugrFilaActual.Cells["REF4FPRO"], DateTime.MinValue.getDateRepresentation());
                AsignarSiVacio(ugrFilaActual.Cells["REF4EFIT"], 0);
                AsignarSiVacio(ugrFilaActual.Cells["REF4EST"], " ");
                AsignarSiVacio(ugrFilaActual.Cells["REF4CART"], " ");
            }
        }

        /// <summary>
        /// Writes valor only when the cell holds null or DBNull, so blanks, zeros or dates already
        /// stored are left as they are.
        /// </summary>
        private void AsignarSiVacio(UltraGridCell celda, object valor)
        {
            if (celda.Value == null || celda.Value == DBNull.Value)
            {
                celda.Value = valor;
            }
        }

        /// <summary>
        /// Rewrites REF4EFCO as 1, 2, 3 and so on in grid order and saves it; after deleting the
        /// second of four rows the codes become 1, 2, 3, and the next generation continues at 4.
        /// </summary>
        private void RenumerarRegistros()
        {
            long iIndice = 1;
            foreach (UltraGridRow ugrFilaActual in objZalvovexWinGridVencimientos.Rows)
            {
                ugrFilaActual.Cells["REF4EFCO"].Value = iIndice;
                iIndice++;
            }
            objZalvovexGridSoloClassVencimientos.GuardarGridEnDataSet();
        }

        /// <summary>
        /// Sums net, interest and MON over all rows into the totals editors and sets the amount to
        /// split to the Total editor minus the net sum. A total of 1000 with a net of 750 leaves
        /// 250; a net above the total leaves a negative amount, which ComprobacionesErrorProvider
        /// rejects.
        /// </summary>
        private void RecalcularTotales()
        {
            decimal imporTotNeto = 0;
            decimal imporTotInt = 0;
            decimal imporTotMont = 0;
            foreach (UltraGridRow ugrFilaActual in objZalvovexWinGridVencimientos.Rows)
            {
                imporTotNeto = imporTotNeto + Convert.ToDecimal(ugrFilaActual.Cells["REF4EFIM"].Value);
                imporTotInt = imporTotInt + Convert.ToDecimal(ugrFilaActual.Cells["REF4EFINT"].Value);
                imporTotMont = imporTotMont + Convert.ToDecimal(ugrFilaActual.Cells["MON"].Value);
            }
            objZalvovexCurrencyEditorTotNeto.Value = imporTotNeto;
            objZalvovexCurrencyEditorTotInt.Value = imporTotInt;
            objZalvovexCurrencyEditorTotMont.Value = imporTotMont;
            // Because this line runs after every generation, deletion and grid edit, the amount to
            // split always reflects the rows currently in the grid.
            objZalvovexCurrencyEditorImporte.Value = objZalvovexCurrencyEditorTotal.Value - objZalvovexCurrencyEditorTotNeto.Value;
        }

        /// <summary>
        /// Returns the days of one period times NVtos, with 365, 182, 91, 60, 30, 15, 7 and 1 days
        /// per period; AgregarVencimientos divides the result back by NVtos, so only the per-period
        /// figure reaches the dates. Unlisted text returns 0.
        /// </summary>
        private long Periodo()
        {
            long duracion = 0;

            switch (objZalvovexComboEditorPeriodicidad.Text)
            {
                case "Anual":
                    duracion = (365 * Convert.ToInt64(objZalvovexNumericEditorNVtos.Value));
                    break;

                case "Semestral":
                    duracion = (182 * Convert.ToInt64(objZalvovexNumericEditorNVtos.Value));
                    break;

                case "Trimestral":
                    duracion = (91 * Convert.ToInt64(objZalvovexNumericEditorNVtos.Value));
                    break;

                case "Bimensual":
                    duracion = (60 * Convert.ToInt64(objZalvovexNumericEditorNVtos.Value));
                    break;

                case "Mensual":
                    duracion = (30 * Convert.ToInt64(objZalvovexNumericEditorNVtos.Value));
                    break;

                case "Quincenal":
                    duracion = (15 * Convert.ToInt64(objZalvovexNumericEditorNVtos.Value));
                    break;

                case "Semanal":
                    duracion = (7 * Convert.ToInt64(objZalvovexNumericEditorNVtos.Value));
                    break;

                case "Diario":
                    duracion = (1 * Convert.ToInt64(objZalvovexNumericEditorNVtos.Value));
                    break;
            }

            return duracion;
        }

        /// <summary>
        /// True only when bank, branch, check digit and account all have non-blank text; the Leave
        /// handlers use it only to enable Generar, never to disable it.
        /// </summary>
        private bool DatosDomiciliacion()
        {
            if (!objZalvovexTextEditorBanco.Text.Trim().Equals(string.Empty)
                &&
                (!objZalvovexTextEditorAgencia.Text.Trim().Equals(string.Empty)) &&
                (!objZalvovexTextEditorDC.Text.Trim().Equals(string.Empty)) &&
                (!objZalvovexTextEditorCuenta.Text.Trim().Equals(string.Empty)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Joins country, IBAN check digits, bank, branch, account check digit and account, each
        /// trimmed; 2 + 2 + 4 + 4 + 2 + 10 characters give the 24 characters ValidarIban accepts.
        /// An empty part just shortens the result, which then fails the length test.
        /// </summary>
        private string getIBAN()
        {
            string sIBAN;

            sIBAN = objZalvovexTextEditorIbanPais.Text.Trim() + objZalvovexTextEditorIbanDc.Text.Trim() +
                         objZalvovexTextEditorBanco.Text.Trim() + objZalvovexTextEditorAgencia.Text.Trim() +
                         objZalvovexTextEditorDC.Text.Trim() + objZalvovexTextEditorCuenta.Text.Trim();

            return sIBAN;
        }

        /// <summary>
        /// Places each icon to the right of its editor, top right for the grid, with 2 pixels of
        /// padding.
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
        /// Checks every header rule and keeps going after a failure, so every failing editor shows
        /// its icon at once; returns false if any rule fails or an exception is caught and
        /// reported. Only Generar calls it. Icons set here are cleared by the AfterEnterEditMode
        /// handlers when the user starts editing that control.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            BBDD mdb = BBDDOrathor.GetConexionPrincipal();
            // The company's country code decides whether empty bank and branch are reported as
            // missing.
            string sParam = VelvoRia.SQLOrathor.Tablas.Empresa.CodigoPais(sEmpresa, mdb);
            bool bGuardar = true;
            try
            {
                // For a company whose code is not "ES" the emptiness checks are skipped, but the
                // existence checks below still run on whatever was typed.
                if (!sParam.Equals("ES"))
                {
                    bGuardar = true;
                }
                else
                {
                    // An empty bank shows the missing-bank icon; a filled one clears any earlier
                    // icon before the existence check.
                    if (objZalvovexTextEditorBanco.Text.Equals(string.Empty))
                    {
                        objErrorProviderBanco.SetError(objZalvovexTextEditorBanco,
                            "Debe ingresar un Banco");
                        bGuardar = false;
                    }
                    else
                    {
                        objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "");
                    }
                    if (objZalvovexTextEditorAgencia.Text.Equals(string.Empty))
                    {
                        objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia,
                            "Debe ingresar una Agencia");
                        bGuardar = false;
                    }
                    else
                    {
                        objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia, "");
                    }
                }
                // The branch is looked up only when the bank exists, and both icons are cleared
                // only when both are found.
                if (!Bancos.ExisteBanco(objZalvovexTextEditorBanco.Text, mdb))
                {
                    objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "El Banco no existe");
                    bGuardar = false;
                }
                else if (!Agencias.ExisteAgencia(objZalvovexTextEditorBanco.Text, objZalvovexTextEditorAgencia.Text, mdb))
                {
                    objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia,
                        "La Agencia no existe");
                    bGuardar = false;
                }
                else
                {
                    objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "");
                    objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia, "");
                }
                // An invalid IBAN is reported with a message box instead of an icon.
                if (!ValidarIban(objZalvovexTextEditorIban.Text.Trim()))
                {
                    ZalvovexMessageBox.Show(this, "La cuenta bancaria introducida no es válida".traducirTexto(), "Información".traducirTexto(), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Info);
                    bGuardar = false;
                }
                // The amount to split must be above 0 and not above the total; after a full split
                // RecalcularTotales leaves it at 0, so a second Generar is refused until rows are
                // deleted or the amount is edited.
                if (objZalvovexCurrencyEditorImporte.Value <= 0 || objZalvovexCurrencyEditorImporte.Value > dTotalFase)
                {
                    objErrorProviderImporte.SetError(objZalvovexCurrencyEditorImporte,
                        "El importe a desglosar deber ser positivo y no mayor a Total Fase IV");
                    bGuardar = false;
                }
                // The net already in the grid must not exceed the total before new rows are added
                // on top of it.
                if (Convert.ToDecimal(objZalvovexCurrencyEditorTotNeto.Value) > dTotalFase)
                {
                    objErrorProviderGrid.SetError(objZalvovexWinGridVencimientos,
                        "El importe desglosado supera el Importe Total Fase IV");
                    bGuardar = false;
                }
                // "Cabecera" reports on the date editor's icon; each grid row is checked with
                // "Grilla", which shows one message box per failing row.
                if (!ValidarFechaVto(objZalvovexDateTimeEditorFecha.DateTime, "Cabecera"))
                {
                    bGuardar = false;
                }
                if (objZalvovexWinGridVencimientos.Rows.Count > 0)
                {
                    foreach (UltraGridRow ugrFilaActual in objZalvovexWinGridVencimientos.Rows)
                    {
                        if (!ValidarFechaVto(Convert.ToDateTime(ugrFilaActual.Cells["REF4EFVT"].Value), "Grilla"))
                        {
                            bGuardar = false;
                        }
                    }
                }
                // DBNull is tested before the conversion because Convert.ToInt64 cannot convert
                // DBNull; at least 1 is required since the generators divide by this value.
                if (objZalvovexNumericEditorNVtos.Value == System.DBNull.Value || Convert.ToInt64(objZalvovexNumericEditorNVtos.Value) < 1)
                {
                    objErrorProviderNVtos.SetError(objZalvovexNumericEditorNVtos,
                        "El número de vencimientos debe ser mayor a 0");
                    bGuardar = false;
                }
            }
            catch (BrariTorException exception)
            {
                // Any exception during the checks blocks generation.
                bGuardar = false;
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
            catch (Exception ex)
            {
                bGuardar = false;
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }

            return bGuardar;
        }

        /// <summary>
        /// Rejects a date equal to the date editor's MinDate or earlier than the contract date,
        /// and, when the promotion and seller group have a maximum term, a date after the contract
        /// date plus that term at 30 days per unit. Term 12 gives 360 days, so with contract
        /// 01/01/2024 the last allowed date is 26/12/2024. A term of 0 or less sets no upper limit.
        /// </summary>
        private bool ValidarFechaVto(DateTime objDateTimeFchaVto, string sControl)
        {
            BBDD mdb = BBDDOrathor.GetConexionPrincipal();
            bool bValor = true;
            string sMensaje = "";
            try
            {
                if (objDateTimeFchaVto.Equals(objZalvovexDateTimeEditorFecha.MinDate) ||
                    objDateTimeFchaVto.CompareTo(objDateTimeFechaContrato) < 0)
                {
                    sMensaje = "La fecha de vencimiento debe ser mayor que la fecha de firma de contrato";
                    bValor = false;
                }
                else
                {
                    // The term is read on every call, so each grid row checked costs one lookup.
                    long iPlazoMaximo = VelvoRia.SQLOrathor.Tablas.PromGruV.PlazoMaximo(sPromocion, sCodGrupVend, mdb) * 30;
                    if (iPlazoMaximo > 0 &&
                        objDateTimeFchaVto.CompareTo(objDateTimeFechaContrato.AddDays(iPlazoMaximo)) > 0)
                    {
                        sMensaje = "Excede la fecha límite de financiación";
                        bValor = false;
                    }
                }
            }
            catch (BrariTorException exception)
            {
                // If the term lookup throws, the error is shown and the date counts as valid,
                // because bValor is still true.
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            // Grid checks report by message box; every other call, and every grid call that
            // passed, sets the date editor's icon to sMensaje, so a passing grid date clears an
            // earlier header date error.
            if (sControl == "Grilla" && !sMensaje.Equals(""))
            {
                ZalvovexMessageBox.Show(sMensaje);
            }
            else
            {
                objErrorProviderFecha.SetError(objZalvovexDateTimeEditorFecha, sMensaje);
            }
            return bValor;
        }

        /// <summary>
        /// Asks only when the grid helper reports data not yet saved, and stores the answer in the
        /// form's DialogResult property as well as returning it; otherwise returns None, which the
        /// closing handler treats like No.
        /// </summary>
        private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            if (!(objZalvovexGridSoloClassVencimientos.IsDatosGuardadosEnBaseDatos()))
            {
                DialogResult = ZalvovexMessageBox.Show(this, "¿Desea guardar los cambios?".traducirTexto(), Text.ToLower().traducirTexto(),
                        ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
                return DialogResult;
            }
            return DialogResult.None;
        }

        /// <summary>
        /// IBAN mod-97 check. The four leading characters move to the end with the two country
        /// letters turned into numbers: "ES" + "91" + 20 digits becomes the 20 digits + "14" + "28"
        /// + "91", a 26-digit number that decimal can hold and long cannot. The account passes only
        /// when that number leaves remainder 1 when divided by 97.
        /// </summary>
        private bool ValidarIban(string iban)
        {
            bool valido = true;

            string BBAN = string.Empty, paisCheck = string.Empty;

            //La longitud del IBAN depende del país		
            if (iban.Length != 24)
            {
                // Any length other than 24 fails before any arithmetic.
                return false;
            }

            //Aislar el país de control y el dígito de control
            paisCheck = iban.Substring(0, 4);
            BBAN = paisCheck;

            //Mover el pais de control y el dígito de control al final
            iban = iban.Remove(0, 4);
            // Only the two country letters are converted to numbers. Every character after the
            // first four must already be a digit, or the number cannot be read and the account is
            // rejected.
            char[] carac = paisCheck.ToCharArray(0, 2);
            // Country letters become two-digit numbers and the two check digits follow them,
            // completing the rearranged number.
            iban = iban + convertIBANletraAnumero(carac[0].ToString()) + convertIBANletraAnumero(carac[1].ToString()) + BBAN.Substring(2, 2);

            //Dividir el número resultante entre 97
            decimal numero;
            // Fails instead of throwing when a character after the first four is not a digit.
            if (!decimal.TryParse(iban, out numero))
            {
                return false;
            }
            // decimal keeps all 26 digits, so the remainder is exact.
            decimal resultado = numero % 97;

            //El resto debería ser 1
            if (resultado != 1)
            {
                return false;
            }

            return valido;
        }

        /// <summary>
        /// Maps an uppercase letter to 10 to 35 (A = 10, E = 14, S = 28, Z = 35); any other string,
        /// lowercase letters included, returns 0.
        /// </summary>
        private int convertIBANletraAnumero(string letra)
        {
            int resul = 0;

            switch (letra)
            {
                case "A":
                    resul = 10;
                    break;
                case "B":
                    resul = 11;
                    break;
                case "C":
                    resul = 12;
                    break;
                case "D":
                    resul = 13;
                    break;
                case "E":
                    resul = 14;
                    break;
                case "F":
                    resul = 15;
                    break;
                case "G":
                    resul = 16;
                    break;
                case "H":
                    resul = 17;
                    break;
                case "I":
                    resul = 18;
                    break;
                case "J":
                    resul = 19;
                    break;
                case "K":
                    resul = 20;
                    break;
                case "L":
                    resul = 21;
                    break;
                case "M":
                    resul = 22;
                    break;
                case "N":
                    resul = 23;
                    break;
                case "O":
                    resul = 24;
                    break;
                case "P":
                    resul = 25;
                    break;
                case "Q":
                    resul = 26;
                    break;
                case "R":
                    resul = 27;
                    break;
                case "S":
                    resul = 28;
                    break;
                case "T":
                    resul = 29;
                    break;
                case "U":
                    resul = 30;
                    break;
                case "V":
                    resul = 31;
                    break;
                case "W":
                    resul = 32;
                    break;
                case "X":
                    resul = 33;
                    break;
                case "Y":
                    resul = 34;
                    break;
                case "Z":
                    resul = 35;
                    break;
            }

            return resul;
        }

        /// <summary>
        /// Clears the grid icon, then checks the IBAN, every row date and that the net total equals
        /// the Fase IV total exactly (1000.00 against 1000 passes, 999.99 does not); all checks run
        /// so each problem is reported in the same click.
        /// </summary>
        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            bool bEnviarMail = true;
            objErrorProviderGrid.SetError(objZalvovexWinGridVencimientos, "");

            if (!ValidarIban(objZalvovexTextEditorIban.Text.Trim()))
            {
                bEnviarMail = false;
                ZalvovexMessageBox.Show(this, "La cuenta bancaria introducida no es válida".traducirTexto(), "Información".traducirTexto(), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Info);
            }

            if (objZalvovexWinGridVencimientos.Rows.Count > 0)
            {
                foreach (UltraGridRow ugrFilaActual in objZalvovexWinGridVencimientos.Rows)
                {
                    // Each failing row shows its own message box through the "Grilla" mode.
                    if (!ValidarFechaVto(Convert.ToDateTime(ugrFilaActual.Cells["REF4EFVT"].Value),
                        "Grilla"))
                    {
                        bEnviarMail = false;
                    }
                }
            }

            // Equality is required here, while ComprobacionesErrorProvider only requires the net
            // not to exceed the total.
            if (Convert.ToDecimal(objZalvovexCurrencyEditorTotNeto.Value) != dTotalFase)
            {
                objErrorProviderGrid.SetError(objZalvovexWinGridVencimientos,
                    "El importe desglosado debe ser igual al Importe Total");
                bEnviarMail = false;
            }

            // Only when every check has passed are the hidden cells filled and the schedule
            // written.
            if (bEnviarMail)
            {
                // Empty hidden columns are filled before the grid is written.
                CargarCamposOcultos();
                BBDD mdb = BBDDOrathor.GetConexionPrincipal();
                // The account parts are read and trimmed before the grid is written and reloaded,
                // so the reservation gets what the editors showed at click time.
                string sAuxbanco = objZalvovexTextEditorBanco.Text.Trim();
                string sAuxage = objZalvovexTextEditorAgencia.Text.Trim();
                string sAuxDC = objZalvovexTextEditorDC.Text.Trim();
                string sAuxCuenta = objZalvovexTextEditorCuenta.Text.Trim();
                string sAuxIBAN_P = objZalvovexTextEditorIbanPais.Text.Trim();
                string sAuxIBAN_DC = objZalvovexTextEditorIbanDc.Text.Trim();
                string sAuxBic = objZalvovexTextEditorBic.Text.Trim();
                try
                {
                    // Confirmar writes the grid and RefrescarGrid reloads it; MON and the totals
                    // are recomputed afterwards because MON is not part of the query.
                    objZalvovexGridSoloClassVencimientos.Confirmar();
                    objZalvovexGridSoloClassVencimientos.RefrescarGrid();
                    ActualizarCamposExternos();
                    RecalcularTotales();
                    // The transaction covers only UpdateReservasFaseIV, which receives the account
                    // parts; the grid has already been written by Confirmar before it begins. Any
                    // exception in the block rolls back, is logged and is shown with the standard
                    // message.
                    mdb.beginTransaction();
                    VelvoRia.SQLOrathor.Tablas.Reservas.UpdateReservasFaseIV(sEmpresa, iCodReserva, iCodRenovacion,
                        sAuxbanco, sAuxage, sAuxDC, sAuxCuenta, sAuxIBAN_P, sAuxIBAN_DC, sAuxBic, mdb);
                    mdb.commitTransaction();
                }
                catch (Exception ex)
                {
                    mdb.rollbackTransaction();
                    Log.LogException(ex);
                    LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
        }

        /// <summary>
        /// Copies the account in the editors into every grid row, but only when the joined IBAN is
        /// valid and ReFas4.ValidaCuenta returns 0 for this reservation; a nonzero result shows a
        /// message and leaves the rows untouched. Only the grid changes here; Confirmar or the
        /// closing handler writes it.
        /// </summary>
        private void objZalvovexButtonCambiarCuenta_Click(object sender, EventArgs e)
        {
            BBDD mdb = BBDDOrathor.GetConexionPrincipal();

            string sCodPais = VelvoRia.SQLOrathor.Tablas.Empresa.CodigoPais(sEmpresa, mdb);
            bool bContinuar = true;
            try
            {
                if (!ValidarIban(objZalvovexTextEditorIban.Text))
                {
                    ZalvovexMessageBox.Show(this, "La cuenta bancaria introducida no es válida".traducirTexto(), "Información".traducirTexto(), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Info);
                    bContinuar = false;
                }
                else
                {
                    // The reservation, renewal and company keys decide whether the stored rows may
                    // still change account.
                    if (VelvoRia.SQLOrathor.Tablas.ReFas4.ValidaCuenta(iCodReserva, iCodRenovacion, sEmpresa, mdb) != 0)
                    {
                        ZalvovexMessageBox.Show(this, "Efectos con cartera tratada. No se pueden modificar.".traducirTexto(), "Información".traducirTexto(), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Info);
                        bContinuar = false;
                    }
                }
            }
            catch (FormatException)
            {
                // A FormatException is reported as an invalid account.
                ZalvovexMessageBox.Show(this, "La cuenta bancaria introducida no es válida".traducirTexto(), "Información".traducirTexto(), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Info);
                bContinuar = false;
            }

            // With no rows there is nothing to update, whatever the checks above returned.
            if (objZalvovexWinGridVencimientos.Rows.Count > 0)
            {
                if (bContinuar)
                {
                    foreach (UltraGridRow ugrFilaActual in objZalvovexWinGridVencimientos.Rows)
                    {
                        // Bank, branch, check digit and account are trimmed; the IBAN parts and
                        // BIC are copied as they stand in the editors.
                        ugrFilaActual.Cells["REF4EFBANC"].Value = objZalvovexTextEditorBanco.Text.Trim();
                        ugrFilaActual.Cells["REF4EFAGEC"].Value = objZalvovexTextEditorAgencia.Text.Trim();
                        ugrFilaActual.Cells["REF4EFDC"].Value = objZalvovexTextEditorDC.Text.Trim();
                        ugrFilaActual.Cells["REF4EFCTA"].Value = objZalvovexTextEditorCuenta.Text.Trim();
                        ugrFilaActual.Cells["REF4EFIBP"].Value = objZalvovexTextEditorIbanPais.Text;
                        ugrFilaActual.Cells["REF4EFIBD"].Value = objZalvovexTextEditorIbanDc.Text;
                        ugrFilaActual.Cells["REF4EFBIC"].Value = objZalvovexTextEditorBic.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Generates rows only when ComprobacionesErrorProvider passes; row insertion is enabled
        /// just around the generator call and disabled again, and Confirmar is enabled afterwards.
        /// </summary>
        private void objZalvovexButtonGenerar_Click(object sender, EventArgs e)
        {
            if (ComprobacionesErrorProvider())
            {
                // With Mismo día checked, the six calendar periodicities go to
                // AgregarVencimientosMismoDia; Semanal, Diario, any other text, or an unchecked
                // box fall through to the fixed-day AgregarVencimientos.
                if (objZalvovexCheckEditorDia.Checked == true)
                {
                    if (objZalvovexComboEditorPeriodicidad.Text.Equals("Anual") ||
                        objZalvovexComboEditorPeriodicidad.Text.Equals("Semestral") ||
                        objZalvovexComboEditorPeriodicidad.Text.Equals("Trimestral") ||
                        objZalvovexComboEditorPeriodicidad.Text.Equals("Bimensual") ||
                        objZalvovexComboEditorPeriodicidad.Text.Equals("Mensual") ||
                        objZalvovexComboEditorPeriodicidad.Text.Equals("Quincenal"))
                    {
                        objZalvovexGridSoloClassVencimientos.setPermitirInsercionFilas(true);
                        AgregarVencimientosMismoDia();
                        objZalvovexGridSoloClassVencimientos.setPermitirInsercionFilas(false);
                        objZalvovexButtonConfirmar.Enabled = true;
                        // The return keeps the fixed-day generator from also running.
                        return;
                    }
                }
                objZalvovexGridSoloClassVencimientos.setPermitirInsercionFilas(true);
                AgregarVencimientos();
                objZalvovexGridSoloClassVencimientos.setPermitirInsercionFilas(false);
                objZalvovexButtonConfirmar.Enabled = true;
            }
        }

        /// <summary>
        /// Close raises FormPagoFaseIV_Closing, which may ask to save and may cancel the close.
        /// </summary>
        private void objZalvovexButtonSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fills the bank from the first row of the table returned by Busquedas.BancosSEPA, reading
        /// columns 0 to 3 as code, name, country and BIC; an empty table changes nothing. Country
        /// and BIC are taken only when their editors are blank, so values already typed are kept.
        /// </summary>
        private void objZalvovexButtonBancos_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtConsulta = Busquedas.BancosSEPA();
                if (dtConsulta.Rows.Count > 0)
                {
                    objZalvovexTextEditorBanco.Text = Convert.ToString(dtConsulta.Rows[0][0]).Trim();
                    objZalvovexTextEditorBancoDen.Text = Convert.ToString(dtConsulta.Rows[0][1]).Trim();
                    if (objZalvovexTextEditorIbanPais.Text.Trim().Equals(string.Empty))
                    {
                        objZalvovexTextEditorIbanPais.Text = Convert.ToString(dtConsulta.Rows[0][2]).Trim();
                    }
                    if (objZalvovexTextEditorBic.Text.Trim().Equals(string.Empty))
                    {
                        objZalvovexTextEditorBic.Text = Convert.ToString(dtConsulta.Rows[0][3]).Trim();
                    }

                    // The IBAN editor is rebuilt after every change to one of its parts.
                    objZalvovexTextEditorIban.Text = getIBAN();
                    objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "");
                }
            }
            catch (BrariTorException exception)
            {
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Looks up branches of the bank currently typed; column 1 of the first row is used as the
        /// branch code and column 2 as its name.
        /// </summary>
        private void objZalvovexButtonAgencias_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtConsulta = Busquedas.Agencias(objZalvovexTextEditorBanco.Text);
                if (dtConsulta.Rows.Count > 0)
                {
                    objZalvovexTextEditorAgencia.Text = Convert.ToString(dtConsulta.Rows[0][1]).Trim();
                    objZalvovexTextEditorAgenciaDen.Text = Convert.ToString(dtConsulta.Rows[0][2]).Trim();
                    objZalvovexTextEditorIban.Text = getIBAN();
                    objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia, "");
                }
            }
            catch (BrariTorException exception)
            {
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// If the typed bank exists, fills its name and fills country and BIC only when blank;
        /// otherwise shows the icon. The IBAN is rebuilt in both cases, and Generar is enabled once
        /// all four account parts are filled even when the bank does not exist;
        /// ComprobacionesErrorProvider checks existence when Generar is clicked.
        /// </summary>
        private void objZalvovexTextEditorBanco_Leave(object sender, EventArgs e)
        {
            BBDD mdb = BBDDOrathor.GetConexionPrincipal();
            if (VelvoRia.SQLOrathor.Tablas.Bancos.ExisteBanco(objZalvovexTextEditorBanco.Text, mdb))
            {
                objZalvovexTextEditorBancoDen.Text = VelvoRia.SQLOrathor.Tablas.Bancos.Descripcion(objZalvovexTextEditorBanco.Text, mdb);
                if (objZalvovexTextEditorIbanPais.Text.Trim().Equals(string.Empty))
                {
                    objZalvovexTextEditorIbanPais.Text = VelvoRia.SQLOrathor.Tablas.Bancos.Pais(objZalvovexTextEditorBanco.Text, mdb);
                }
                if (objZalvovexTextEditorBic.Text.Trim().Equals(string.Empty))
                {
                    objZalvovexTextEditorBic.Text = VelvoRia.SQLOrathor.Tablas.Bancos.Bic(objZalvovexTextEditorBanco.Text, mdb);
                }
                objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "");
            }
            else
            {
                objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "El Banco no existe");
            }
            objZalvovexTextEditorIban.Text = getIBAN();
            if (DatosDomiciliacion())
            {
                objZalvovexButtonGenerar.Enabled = true;
            }
        }

        /// <summary>
        /// Same flow for the branch, looked up under the bank currently typed, so a bank changed
        /// afterwards is not checked again here.
        /// </summary>
        private void objZalvovexTextEditorAgencia_Leave(object sender, EventArgs e)
        {
            BBDD mdb = BBDDOrathor.GetConexionPrincipal();
            if (VelvoRia.SQLOrathor.Tablas.Agencias.ExisteAgencia(objZalvovexTextEditorBanco.Text, objZalvovexTextEditorAgencia.Text, mdb))
            {
                objZalvovexTextEditorAgenciaDen.Text =
                    VelvoRia.SQLOrathor.Tablas.Agencias.Descripcion(objZalvovexTextEditorAgencia.Text, objZalvovexTextEditorBanco.Text, mdb);
                objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia, "");
            }
            else
            {
                objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia, "La Agencia no existe");
            }
            objZalvovexTextEditorIban.Text = getIBAN();
            if (DatosDomiciliacion())
            {
                objZalvovexButtonGenerar.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the IBAN and, unlike the other Leave handlers, validates it at once, showing a
        /// message without keeping the focus on the account.
        /// </summary>
        private void objZalvovexTextEditorCuenta_Leave(object sender, EventArgs e)
        {
            objZalvovexTextEditorIban.Text = getIBAN();
            if ((!ValidarIban(objZalvovexTextEditorIban.Text.Trim())))
            {
                ZalvovexMessageBox.Show(this, "La cuenta bancaria introducida no es válida".traducirTexto(), "Información".traducirTexto(), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Info);
            }
            if (DatosDomiciliacion())
            {
                objZalvovexButtonGenerar.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the IBAN with the new check digit and may enable Generar.
        /// </summary>
        private void objZalvovexTextEditorDC_Leave(object sender, EventArgs e)
        {
            objZalvovexTextEditorIban.Text = getIBAN();
            if (DatosDomiciliacion())
            {
                objZalvovexButtonGenerar.Enabled = true;
            }
        }

        /// <summary>
        /// Runs after the form has closed and passes its Name to Reservas.liberarReferencia in the
        /// Comunicacion module.
        /// </summary>
        private void FormPagoFaseIV_Closed(object sender, EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloPromotora.Reservas.liberarReferencia(Name);
        }

        /// <summary>
        /// Yes fills the hidden cells, repeats the confirm checks and saves, then lets the form
        /// close; a failed check cancels the close and brings the form back to the front. Cancel
        /// only cancels the close. No, or no pending changes, closes without saving.
        /// </summary>
        private void FormPagoFaseIV_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool bEnviarMail = true;
            DialogResult dialog = VerificarSiHayCambios(e);
            if (dialog == DialogResult.Yes)
            {
                // Hidden cells are filled before the checks, unlike the confirm button, which
                // fills them only after the checks pass.
                CargarCamposOcultos();

                if (!ValidarIban(objZalvovexTextEditorIban.Text.Trim()))
                {
                    bEnviarMail = false;
                    ZalvovexMessageBox.Show(this, "La cuenta bancaria introducida no es válida".traducirTexto(), "Información".traducirTexto(), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Info);
                }

                if (objZalvovexWinGridVencimientos.Rows.Count > 0)
                {
                    foreach (UltraGridRow ugrFilaActual in objZalvovexWinGridVencimientos.Rows)
                    {
                        if (!ValidarFechaVto(Convert.ToDateTime(ugrFilaActual.Cells["REF4EFVT"].Value), "Grilla"))
                        {
                            bEnviarMail = false;
                        }
                    }
                }

                // The same exact equality with the Fase IV total as the confirm button.
                if (Convert.ToDecimal(objZalvovexCurrencyEditorTotNeto.Value) != dTotalFase)
                {
                    objErrorProviderGrid.SetError(objZalvovexWinGridVencimientos, "El importe desglosado debe ser igual al Importe Total");
                    bEnviarMail = false;
                }

                if (bEnviarMail)
                {
                    BBDD mdb = BBDDOrathor.GetConexionPrincipal();
                    string sAuxbanco = objZalvovexTextEditorBanco.Text.Trim();
                    string sAuxage = objZalvovexTextEditorAgencia.Text.Trim();
                    string sAuxDC = objZalvovexTextEditorDC.Text.Trim();
                    string sAuxCuenta = objZalvovexTextEditorCuenta.Text.Trim();
                    string sAuxIBAN_P = objZalvovexTextEditorIbanPais.Text.Trim();
                    string sAuxIBAN_DC = objZalvovexTextEditorIbanDc.Text.Trim();
                    string sAuxBic = objZalvovexTextEditorBic.Text.Trim();
                    try
                    {
                        // The grid is written but not reloaded or recomputed here, since the form
                        // goes on to close.
                        objZalvovexGridSoloClassVencimientos.Confirmar();

                        mdb.beginTransaction();
                        VelvoRia.SQLOrathor.Tablas.Reservas.UpdateReservasFaseIV(sEmpresa, iCodReserva, iCodRenovacion,
                            sAuxbanco, sAuxage, sAuxDC, sAuxCuenta, sAuxIBAN_P, sAuxIBAN_DC, sAuxBic, mdb);
                        mdb.commitTransaction();
                    }
                    catch (Exception ex)
                    {
                        // A save error is logged and shown, but e.Cancel is not set, so the form
                        // still closes.
                        mdb.rollbackTransaction();
                        Log.LogException(ex);
                        LogicaNegocio.MensajeErrorEstandar(ex);
                    }
                }
                else
                {
                    // Keeps the form open and active so the user can correct the reported
                    // problems.
                    Activate();
                    e.Cancel = true;
                    return;
                }
            }
            else if (dialog == DialogResult.Cancel)
            {
                // Cancel in the question keeps the form open without saving.
                Activate();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Clears the bank icon as soon as editing starts; the handlers below do the same for
        /// branch, account, number of due dates, amount and date.
        /// </summary>
        private void objZalvovexTextEditorBanco_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "");
        }

        private void objZalvovexTextEditorAgencia_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia, "");
        }

        private void objZalvovexTextEditorCuenta_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderCuenta.SetError(objZalvovexTextEditorCuenta, "");
        }

        private void objZalvovexNumericEditorNVtos_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderNVtos.SetError(objZalvovexNumericEditorNVtos, "");
        }

        private void objZalvovexCurrencyEditorImporte_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderImporte.SetError(objZalvovexCurrencyEditorImporte, "");
        }

        private void objZalvovexCurrencyEditorImporte_BeforeEnterEditMode(object sender,
            System.ComponentModel.CancelEventArgs e)
        {
            if ((objZalvovexCurrencyEditorTotNeto.Value + objZalvovexCurrencyEditorImporte.Value > dTotalFase))
            {
                objErrorProviderImporte.SetError(objZalvovexCurrencyEditorImporte,
                    "El importe desglosado supera el Importe Total");
            }
        }

        private void objZalvovexDateTimeEditorFecha_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderFecha.SetError(objZalvovexDateTimeEditorFecha, "");
        }

        private void objZalvovexWinGridVencimientos_AfterEnterEditMode(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps codes contiguous and the totals, including the amount still to split, in step with
        /// the remaining rows.
        /// </summary>
        private void objZalvovexWinGridVencimientos_AfterRowsDeleted(object sender, EventArgs e)
        {
            RenumerarRegistros();
            RecalcularTotales();
        }

        /// <summary>
        /// When leaving the net or interest cell, recomputes that row's MON and the totals: net 300
        /// with interest 20 gives MON 320. When leaving the due date cell, a date rejected by
        /// ValidarFechaVto, after its message box, is replaced by the header's first due date.
        /// </summary>
        private void objZalvovexWinGridVencimientos_BeforeCellDeactivate(object sender,
            System.ComponentModel.CancelEventArgs e)
        {
            if (objZalvovexWinGridVencimientos.ActiveRow.Cells["REF4EFIM"].Activated)
            {
                objZalvovexWinGridVencimientos.ActiveRow.Cells["MON"].Value = Convert.ToDecimal(objZalvovexWinGridVencimientos.ActiveRow.Cells["REF4EFIM"].Value) + Convert.ToDecimal(objZalvovexWinGridVencimientos.ActiveRow.Cells["REF4EFINT"].Value);
                RecalcularTotales();
            }
            if (objZalvovexWinGridVencimientos.ActiveRow.Cells["REF4EFINT"].Activated)
            {
                objZalvovexWinGridVencimientos.ActiveRow.Cells["MON"].Value = Convert.ToDecimal(objZalvovexWinGridVencimientos.ActiveRow.Cells["REF4EFIM"].Value) + Convert.ToDecimal(objZalvovexWinGridVencimientos.ActiveRow.Cells["REF4EFINT"].Value);
                RecalcularTotales();
            }

            if (objZalvovexWinGridVencimientos.ActiveRow.Cells["REF4EFVT"].Activated)
            {
                // The cell value goes through ToString before Convert.ToDateTime, so its text must
                // be a date the current culture reads.
                bool bValor = ValidarFechaVto(Convert.ToDateTime(objZalvovexWinGridVencimientos.ActiveRow.Cells["REF4EFVT"].Value.ToString()),
                         "Grilla");
                if (!bValor)
                {
                    objZalvovexWinGridVencimientos.ActiveRow.Cells["REF4EFVT"].Value =
                        objZalvovexDateTimeEditorFecha.DateTime.getDateRepresentation();
                }
            }
        }

        /// <summary>
        /// Recomputes MON and totals once more when focus leaves the grid, covering edits not
        /// caught by BeforeCellDeactivate.
        /// </summary>
        private void objZalvovexWinGridVencimientos_Leave(object sender, EventArgs e)
        {
            ActualizarCamposExternos();
            RecalcularTotales();
        }

        /// <summary>
        /// Builds a ScreenId from the two codes and appends its string form to the title; the
        /// constructor calls it once, and each further call would append again.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("08", "0800024");
            Text += screenId;
        }
    }
}
