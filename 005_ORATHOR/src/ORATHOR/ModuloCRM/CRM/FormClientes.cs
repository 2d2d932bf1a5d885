/*
 * Windows Forms screen for editing one client header at a time, with that client's follow-up lines
 * shown in a grid underneath. InitializeForm binds each editor to a column of Net14ClientesCab
 * through a ClassCabecera, and binds the grid to Net14ClientesLin through a ZalvovexGridClass that
 * the header object also holds. Navigation, refresh, confirm and delete are handled by this form.
 * Each one calls ClassCabecera, then recomputes the read-only salesperson and postal fields with
 * ActualizarCamposExternos, then reapplies the grid layout with GridCliente. Loading a client by
 * code, refresh or search is gated by the user's row in the user table. The stored postal value is
 * a numeric key in a hidden editor, and the visible postal code, town, province and country boxes
 * are derived from it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl ;
using VelvoRia;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.Utils;
using VelvoRia.WinForms.Util;
using Zalvovex.BasesDatos;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using BrariTor;
using GarlaVan;
using WelriTor;
using IxraRex;
using VelvoRia.Config;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;

namespace ORATHOR.ModuloCRM.CRM
{
    /// <summary>
    /// Descripción breve de FormClientes.
    /// </summary>
    public class FormClientes : FormKey, IScreenId
    {
        // Variables
        private Panel objPanel_DatosContacto;
        /// <summary>
        /// Labels and editors for the two contact people; each editor is bound to a ClientesPerCont
        /// column in InitializeForm.
        /// </summary>
        private Label objLabel_CargoPersonaContacto1;
        private Label objLabel_CargoPersonaContacto2;
        private ZalvovexTextEditor objZalvovexTextEditor_CargoPersonaContacto1;
        private ZalvovexTextEditor objZalvovexTextEditor_CargoPersonaContacto2;
        private Label objLabel_EmailPersonaContacto2;
        private Label objLabel_MovilPersonaContacto1;
        private Label objLabel_MovilPersonaContacto2;
        private Label objLabel_EmailPersonaContacto1;
        private Label objLabel_PersonaContacto1;
        private Label objLabel_PersonaContacto2;
        private ZalvovexTextEditor objZalvovexTextEditor_PersonaContacto1;
        private ZalvovexTextEditor objZalvovexTextEditor_MovilPersonaContacto1;
        private ZalvovexTextEditor objZalvovexTextEditor_EmailPersonaContacto1;
        private ZalvovexTextEditor objZalvovexTextEditor_EmailPersonaContacto2;
        private ZalvovexTextEditor objZalvovexTextEditor_MovilPersonaContacto2;
        private ZalvovexTextEditor objZalvovexTextEditor_PersonaContacto2;
        private ZalvovexButton objZalvovexButton_NuevoRegistro;
        private ZalvovexButton objZalvovexButton_NuevaLinea;
        private ZalvovexButton objZalvovexButton_Atras;
        /// <summary>
        /// This label and objZalvovexTextEditor_NumeroRegistro are handed to ClassCabecera, which
        /// fills them with the record position.
        /// </summary>
        private ZalvovexLabel objZalvovexLabel_NumeroRegistro;
        private ZalvovexButton objZalvovexButton_Adelante;
        private ZalvovexButton objZalvovexButton_Primero;
        private ZalvovexTextEditor objZalvovexTextEditor_NumeroRegistro;
        private ZalvovexTextEditor objZalvovexTextEditor_DescripcionPresupuesto;
        private ZalvovexLabel objZalvovexLabel_de;
        private ZalvovexButton objZalvovexButton_Refrescar;
        private ZalvovexButton objZalvovexButton_Confirmar;
        private ZalvovexButton objZalvovexButton_Eliminar;
        private ZalvovexButton objZalvovexButton_Ultimo;
        /// <summary>
        /// Shows the empty-name error set by comprobacionesErrorProvider; typing in the name editor
        /// clears it.
        /// </summary>
        private ErrorProvider objErrorProviderNombreEmpresa;
        private Panel objPanel_Prioridad2;
        private ZalvovexComboEditor objZalvovexComboEditor_Prioridad1;
        private ZalvovexLabel objZalvovexLabel_Prioridad1;
        private ZalvovexTextEditor objZalvovexTextEditor_Observaciones;
        private Panel Panel_DatosEmpresa;
        private ZalvovexComboEditor objZalvovexComboEditor_Estado;
        private ZalvovexLabel objZalvovexLabel_Estado;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditor_Importe;
        private ZalvovexLabel objZalvovexLabel_Importe;
        private Label objLabel_Cif;
        private Label objLabel_Telefono;
        private Label objLabel_Fax;
        private ZalvovexTextEditor objZalvovexTextEditor_Fax;
        private ZalvovexTextEditor objZalvovexTextEditor_Cif;
        private ZalvovexTextEditor objZalvovexTextEditor_Telefono;
        private Label objLabel_NombreEmpresa;
        private Label objLabel_Pais;
        private Label objLabel_Provincia;
        private Label objLabel_Poblacion;
        private Label objLabel_CodigoPostal;
        private Label objLabel_Direccion;
        private ZalvovexTextEditor objZalvovexTextEditor_NombreEmpresa;
        private ZalvovexTextEditor objZalvovexTextEditor_Direccion;
        private ZalvovexTextEditor objZalvovexTextEditor_Poblacion;
        private ZalvovexTextEditor objZalvovexTextEditor_CodigoPostal;
        private Label objLabel_Email;
        /// <summary>
        /// Both date editors are bound through InsertarDateTime; the next-contact one gets a mask
        /// with time and AM/PM in InitializeForm.
        /// </summary>
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditor_FechaContactoInicial;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditor_FechaProximoContacto;
        private Label objLabel_ProximoContacto;
        private Label objLabel_ContactoInicial;
        private ZalvovexTextEditor objZalvovexTextEditor_Email;
        private Panel Panel_CodigoCliente;
        private Label Label_CodigoCliente;
        /// <summary>
        /// Key editor for the client code (designer MaxLength 5). It is registered with
        /// InsertarClaveEditor as System.Int32, and leaving it runs the role-gated load in
        /// leaveCustomer.
        /// </summary>
        private ZalvovexTextEditor objZalvovexTextEditorCodigo;
        private ZalvovexButton objZalvovexButton_BuscarCliente;
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.Container components = null;

        //Controles
        public ZalvovexWinGrid objZalvovexWinGrid_Clientes;
        private ZalvovexButton objZalvovexButtonDocumentos;
        private ZalvovexButton objZalvovexButtonMails;
        private ZalvovexNumericEditor objZalvovexTextEditorPorcentajeAproximacionCierre;
        private ZalvovexLabel objZalvovexLabel_NombreComercial;
        /// <summary>
        /// Bound to UsuariosCodigo, so the salesperson code is saved with the header; its
        /// ValueChanged refills the disabled name box beside it.
        /// </summary>
        private ZalvovexTextEditor objZalvovexTextEditor_CodigoComercial;
        private ZalvovexTextEditor objZalvovexTextEditor_NombreComercial;
        private ZalvovexButton objZalvovexButton_BuscarComercial;
        private ZalvovexLabel objZalvovexLabel_CodigoComercial;
        private Label objLabelPorcentajeAproximacionCierre;
        /// <summary>
        /// Error icon for an unknown salesperson code; cleared by ActualizarCamposExternos and by
        /// edits to that code.
        /// </summary>
        private ErrorProvider objErrorProviderCodigoComercial;
        /// <summary>
        /// Header controller shared by every navigation, confirm and delete handler; created once
        /// in InitializeForm and never replaced.
        /// </summary>
        private ClassCabecera objClassCabecera;
        /// <summary>
        /// General error provider used for the client code, the visible postal code and the
        /// province.
        /// </summary>
        private ErrorProvider objErrorProvider;
        private ZalvovexTextEditor objZalvovexTextEditorPais;
        private ZalvovexTextEditor objZalvovexTextEditorProvincia;
        private ZalvovexButton objZalvovexButtonCancel;
        private ZalvovexButton objZalvovexButtonBuscarCP;
        /// <summary>
        /// Hidden editor (Visible false in the designer) bound to ClientesCodigoPostal. Its value
        /// is the key from which town, province, country and the shown postal code are looked up.
        /// </summary>
        private ZalvovexNumericEditor objZalvovexNumericEditorCP;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Company mobile number, bound to ClientesMovil.
        /// </summary>
        private ZalvovexTextEditor movilEmpTextEditor;
        private System.Windows.Forms.Label label2;
        private ZalvovexComboEditor origenContactoComboEditor;
        private ZalvovexDateTimeEditor fechaVentaDateTimeEditor;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Bound as a check with type System.String. Its Tag is kept at "S" or "N" by
        /// desestimadoCheckEditor_CheckedChanged and starts as "N" in InitializeForm.
        /// </summary>
        private ZalvovexCheckEditor desestimadoCheckEditor;
        /// <summary>
        /// Group holding the copy-to-promotora button; F6 does nothing while this group is hidden.
        /// </summary>
        private ZalvovexGroupBox copiarPromGroupBox;
        private ZalvovexButton copiarPromButton;
        /// <summary>
        /// Grid controller for the follow-up lines; it shares the DataSet with objClassCabecera.
        /// </summary>
        private ZalvovexGridClass objZalvovexGridClass;

        /// <summary>
        /// Roles of the logged-in user, read once in InitializeForm to pick the role id passed to
        /// the grid controller.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Lazily created by GetCore; use GetCore rather than this field directly.
        /// </summary>
        private ICore objCore;

        /// <summary>
        /// Builds the controls, binds them to data, then tags the window with the screen id.
        /// </summary>
        public FormClientes()
        {
            //
            // Necesario para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();
            // Must follow InitializeComponent, because it configures controls that the designer
            // code creates.
            InitializeForm();

            // Passes the whole form, the screen id 140001 used throughout this class, and the
            // user's language to the shared utility.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "140001", DatosUser.Idioma);

            // Runs last because InitializeForm resets Text to "Clientes"; calling it earlier would
            // lose the appended screen id.
            setScreenId();
        }

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed disposal releases the designer container, which owns the three
            // ErrorProviders.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // Always reached, so the base form releases its own resources even when disposing is
            // false.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormClientes));
            this.objZalvovexWinGrid_Clientes = new WelriTor.ZalvovexWinGrid();
            this.objPanel_DatosContacto = new System.Windows.Forms.Panel();
            this.objLabel_CargoPersonaContacto1 = new System.Windows.Forms.Label();
            this.objLabel_CargoPersonaContacto2 = new System.Windows.Forms.Label();
            this.objZalvovexTextEditor_CargoPersonaContacto1 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_CargoPersonaContacto2 = new WelriTor.ZalvovexTextEditor();
            this.objLabel_EmailPersonaContacto2 = new System.Windows.Forms.Label();
            this.objLabel_MovilPersonaContacto1 = new System.Windows.Forms.Label();
            this.objLabel_MovilPersonaContacto2 = new System.Windows.Forms.Label();
            this.objLabel_EmailPersonaContacto1 = new System.Windows.Forms.Label();
            this.objLabel_PersonaContacto1 = new System.Windows.Forms.Label();
            this.objLabel_PersonaContacto2 = new System.Windows.Forms.Label();
            this.objZalvovexTextEditor_PersonaContacto1 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_MovilPersonaContacto1 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_EmailPersonaContacto1 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_EmailPersonaContacto2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_MovilPersonaContacto2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_PersonaContacto2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButton_NuevoRegistro = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_NuevaLinea = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Atras = new WelriTor.ZalvovexButton();
            this.objZalvovexLabel_NumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexButton_Adelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Primero = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditor_NumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_DescripcionPresupuesto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabel_de = new WelriTor.ZalvovexLabel();
            this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Eliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Ultimo = new WelriTor.ZalvovexButton();
            this.objErrorProviderNombreEmpresa = new System.Windows.Forms.ErrorProvider(this.components);
            this.objPanel_Prioridad2 = new System.Windows.Forms.Panel();
            this.objZalvovexComboEditor_Prioridad1 = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabel_Prioridad1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_Observaciones = new WelriTor.ZalvovexTextEditor();
            this.Panel_DatosEmpresa = new System.Windows.Forms.Panel();
            this.copiarPromGroupBox = new WelriTor.ZalvovexGroupBox();
            this.copiarPromButton = new WelriTor.ZalvovexButton();
            this.desestimadoCheckEditor = new WelriTor.ZalvovexCheckEditor();
            this.fechaVentaDateTimeEditor = new WelriTor.ZalvovexDateTimeEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.origenContactoComboEditor = new WelriTor.ZalvovexComboEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.movilEmpTextEditor = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumericEditorCP = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexButtonBuscarCP = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorProvincia = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorPais = new WelriTor.ZalvovexTextEditor();
            this.objLabelPorcentajeAproximacionCierre = new System.Windows.Forms.Label();
            this.objZalvovexLabel_NombreComercial = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_CodigoComercial = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_NombreComercial = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButton_BuscarComercial = new WelriTor.ZalvovexButton();
            this.objZalvovexLabel_CodigoComercial = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPorcentajeAproximacionCierre = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexComboEditor_Estado = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabel_Estado = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditor_Importe = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabel_Importe = new WelriTor.ZalvovexLabel();
            this.objLabel_Cif = new System.Windows.Forms.Label();
            this.objLabel_Telefono = new System.Windows.Forms.Label();
            this.objLabel_Fax = new System.Windows.Forms.Label();
            this.objZalvovexTextEditor_Fax = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_Cif = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_Telefono = new WelriTor.ZalvovexTextEditor();
            this.objLabel_NombreEmpresa = new System.Windows.Forms.Label();
            this.objLabel_Pais = new System.Windows.Forms.Label();
            this.objLabel_Provincia = new System.Windows.Forms.Label();
            this.objLabel_Poblacion = new System.Windows.Forms.Label();
            this.objLabel_CodigoPostal = new System.Windows.Forms.Label();
            this.objLabel_Direccion = new System.Windows.Forms.Label();
            this.objZalvovexTextEditor_NombreEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_Direccion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_Poblacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_CodigoPostal = new WelriTor.ZalvovexTextEditor();
            this.objLabel_Email = new System.Windows.Forms.Label();
            this.objZalvovexDateTimeEditor_FechaContactoInicial = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexDateTimeEditor_FechaProximoContacto = new WelriTor.ZalvovexDateTimeEditor();
            this.objLabel_ProximoContacto = new System.Windows.Forms.Label();
            this.objLabel_ContactoInicial = new System.Windows.Forms.Label();
            this.objZalvovexTextEditor_Email = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonMails = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonDocumentos = new WelriTor.ZalvovexButton();
            this.Panel_CodigoCliente = new System.Windows.Forms.Panel();
            this.Label_CodigoCliente = new System.Windows.Forms.Label();
            this.objZalvovexTextEditorCodigo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButton_BuscarCliente = new WelriTor.ZalvovexButton();
            this.objErrorProviderCodigoComercial = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonCancel = new WelriTor.ZalvovexButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Clientes)).BeginInit();
            this.objPanel_DatosContacto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CargoPersonaContacto1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CargoPersonaContacto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_PersonaContacto1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_MovilPersonaContacto1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_EmailPersonaContacto1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_EmailPersonaContacto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_MovilPersonaContacto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_PersonaContacto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NumeroRegistro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionPresupuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNombreEmpresa)).BeginInit();
            this.objPanel_Prioridad2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_Prioridad1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Observaciones)).BeginInit();
            this.Panel_DatosEmpresa.SuspendLayout();
            this.copiarPromGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fechaVentaDateTimeEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.origenContactoComboEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movilEmpTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoComercial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreComercial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPorcentajeAproximacionCierre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_Estado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditor_Importe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Fax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Cif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Telefono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Direccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Poblacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditor_FechaContactoInicial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditor_FechaProximoContacto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Email)).BeginInit();
            this.Panel_CodigoCliente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoComercial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // objZalvovexWinGrid_Clientes
            // 
            this.objZalvovexWinGrid_Clientes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGrid_Clientes.Clave = false;
            this.objZalvovexWinGrid_Clientes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_Clientes.Location = new System.Drawing.Point(4, 490);
            this.objZalvovexWinGrid_Clientes.ModificableDiseño = true;
            this.objZalvovexWinGrid_Clientes.ModificableHabilitado = true;
            this.objZalvovexWinGrid_Clientes.ModificableVisible = false;
            this.objZalvovexWinGrid_Clientes.Name = "objZalvovexWinGrid_Clientes";
            this.objZalvovexWinGrid_Clientes.ZalvovexVisible = true;
            this.objZalvovexWinGrid_Clientes.Size = new System.Drawing.Size(951, 152);
            this.objZalvovexWinGrid_Clientes.SoloLectura = false;
            this.objZalvovexWinGrid_Clientes.TabIndex = 11;
            this.objZalvovexWinGrid_Clientes.Text = "Seguimiento del cliente";
            this.objZalvovexWinGrid_Clientes.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_Clientes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.objZalvovexWinGrid_Clientes_InitializeLayout);
            this.objZalvovexWinGrid_Clientes.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.objZalvovexWinGrid_Clientes_BeforeRowsDeleted);
            this.objZalvovexWinGrid_Clientes.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGrid_Clientes_AfterRowInsert);
            // 
            // objPanel_DatosContacto
            // 
            this.objPanel_DatosContacto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objPanel_DatosContacto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objPanel_DatosContacto.Controls.Add(this.objLabel_CargoPersonaContacto1);
            this.objPanel_DatosContacto.Controls.Add(this.objLabel_CargoPersonaContacto2);
            this.objPanel_DatosContacto.Controls.Add(this.objZalvovexTextEditor_CargoPersonaContacto1);
            this.objPanel_DatosContacto.Controls.Add(this.objZalvovexTextEditor_CargoPersonaContacto2);
            this.objPanel_DatosContacto.Controls.Add(this.objLabel_EmailPersonaContacto2);
            this.objPanel_DatosContacto.Controls.Add(this.objLabel_MovilPersonaContacto1);
            this.objPanel_DatosContacto.Controls.Add(this.objLabel_MovilPersonaContacto2);
            this.objPanel_DatosContacto.Controls.Add(this.objLabel_EmailPersonaContacto1);
            this.objPanel_DatosContacto.Controls.Add(this.objLabel_PersonaContacto1);
            this.objPanel_DatosContacto.Controls.Add(this.objLabel_PersonaContacto2);
            this.objPanel_DatosContacto.Controls.Add(this.objZalvovexTextEditor_PersonaContacto1);
            this.objPanel_DatosContacto.Controls.Add(this.objZalvovexTextEditor_MovilPersonaContacto1);
            this.objPanel_DatosContacto.Controls.Add(this.objZalvovexTextEditor_EmailPersonaContacto1);
            this.objPanel_DatosContacto.Controls.Add(this.objZalvovexTextEditor_EmailPersonaContacto2);
            this.objPanel_DatosContacto.Controls.Add(this.objZalvovexTextEditor_MovilPersonaContacto2);
            this.objPanel_DatosContacto.Controls.Add(this.objZalvovexTextEditor_PersonaContacto2);
            this.objPanel_DatosContacto.Location = new System.Drawing.Point(4, 299);
            this.objPanel_DatosContacto.Name = "objPanel_DatosContacto";
            this.objPanel_DatosContacto.Size = new System.Drawing.Size(951, 111);
            this.objPanel_DatosContacto.TabIndex = 8;
            // 
            // objLabel_CargoPersonaContacto1
            // 
            this.objLabel_CargoPersonaContacto1.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_CargoPersonaContacto1.Location = new System.Drawing.Point(8, 60);
            this.objLabel_CargoPersonaContacto1.Name = "objLabel_CargoPersonaContacto1";
            this.objLabel_CargoPersonaContacto1.Size = new System.Drawing.Size(84, 14);
            this.objLabel_CargoPersonaContacto1.TabIndex = 4;
            this.objLabel_CargoPersonaContacto1.Text = "Cargo";
            // 
            // objLabel_CargoPersonaContacto2
            // 
            this.objLabel_CargoPersonaContacto2.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_CargoPersonaContacto2.Location = new System.Drawing.Point(386, 60);
            this.objLabel_CargoPersonaContacto2.Name = "objLabel_CargoPersonaContacto2";
            this.objLabel_CargoPersonaContacto2.Size = new System.Drawing.Size(69, 14);
            this.objLabel_CargoPersonaContacto2.TabIndex = 12;
            this.objLabel_CargoPersonaContacto2.Text = "Cargo";
            // 
            // objZalvovexTextEditor_CargoPersonaContacto1
            // 
            this.objZalvovexTextEditor_CargoPersonaContacto1.AutoSize = false;
            this.objZalvovexTextEditor_CargoPersonaContacto1.Clave = false;
            this.objZalvovexTextEditor_CargoPersonaContacto1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_CargoPersonaContacto1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_CargoPersonaContacto1.Location = new System.Drawing.Point(107, 57);
            this.objZalvovexTextEditor_CargoPersonaContacto1.MaxLength = 100;
            this.objZalvovexTextEditor_CargoPersonaContacto1.ModificableDiseño = true;
            this.objZalvovexTextEditor_CargoPersonaContacto1.ModificableHabilitado = true;
            this.objZalvovexTextEditor_CargoPersonaContacto1.ModificableVisible = false;
            this.objZalvovexTextEditor_CargoPersonaContacto1.Name = "objZalvovexTextEditor_CargoPersonaContacto1";
            this.objZalvovexTextEditor_CargoPersonaContacto1.ZalvovexVisible = true;
            this.objZalvovexTextEditor_CargoPersonaContacto1.Size = new System.Drawing.Size(256, 20);
            this.objZalvovexTextEditor_CargoPersonaContacto1.SoloLectura = false;
            this.objZalvovexTextEditor_CargoPersonaContacto1.TabIndex = 2;
            // 
            // objZalvovexTextEditor_CargoPersonaContacto2
            // 
            this.objZalvovexTextEditor_CargoPersonaContacto2.AutoSize = false;
            this.objZalvovexTextEditor_CargoPersonaContacto2.Clave = false;
            this.objZalvovexTextEditor_CargoPersonaContacto2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_CargoPersonaContacto2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_CargoPersonaContacto2.Location = new System.Drawing.Point(475, 57);
            this.objZalvovexTextEditor_CargoPersonaContacto2.MaxLength = 100;
            this.objZalvovexTextEditor_CargoPersonaContacto2.ModificableDiseño = true;
            this.objZalvovexTextEditor_CargoPersonaContacto2.ModificableHabilitado = true;
            this.objZalvovexTextEditor_CargoPersonaContacto2.ModificableVisible = false;
            this.objZalvovexTextEditor_CargoPersonaContacto2.Name = "objZalvovexTextEditor_CargoPersonaContacto2";
            this.objZalvovexTextEditor_CargoPersonaContacto2.ZalvovexVisible = true;
            this.objZalvovexTextEditor_CargoPersonaContacto2.Size = new System.Drawing.Size(256, 20);
            this.objZalvovexTextEditor_CargoPersonaContacto2.SoloLectura = false;
            this.objZalvovexTextEditor_CargoPersonaContacto2.TabIndex = 6;
            // 
            // objLabel_EmailPersonaContacto2
            // 
            this.objLabel_EmailPersonaContacto2.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_EmailPersonaContacto2.Location = new System.Drawing.Point(386, 85);
            this.objLabel_EmailPersonaContacto2.Name = "objLabel_EmailPersonaContacto2";
            this.objLabel_EmailPersonaContacto2.Size = new System.Drawing.Size(77, 14);
            this.objLabel_EmailPersonaContacto2.TabIndex = 14;
            this.objLabel_EmailPersonaContacto2.Text = "E-mail";
            // 
            // objLabel_MovilPersonaContacto1
            // 
            this.objLabel_MovilPersonaContacto1.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_MovilPersonaContacto1.Location = new System.Drawing.Point(7, 34);
            this.objLabel_MovilPersonaContacto1.Name = "objLabel_MovilPersonaContacto1";
            this.objLabel_MovilPersonaContacto1.Size = new System.Drawing.Size(84, 14);
            this.objLabel_MovilPersonaContacto1.TabIndex = 2;
            this.objLabel_MovilPersonaContacto1.Text = "Movil";
            // 
            // objLabel_MovilPersonaContacto2
            // 
            this.objLabel_MovilPersonaContacto2.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_MovilPersonaContacto2.Location = new System.Drawing.Point(386, 34);
            this.objLabel_MovilPersonaContacto2.Name = "objLabel_MovilPersonaContacto2";
            this.objLabel_MovilPersonaContacto2.Size = new System.Drawing.Size(69, 14);
            this.objLabel_MovilPersonaContacto2.TabIndex = 10;
            this.objLabel_MovilPersonaContacto2.Text = "Movil";
            // 
            // objLabel_EmailPersonaContacto1
            // 
            this.objLabel_EmailPersonaContacto1.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_EmailPersonaContacto1.Location = new System.Drawing.Point(8, 85);
            this.objLabel_EmailPersonaContacto1.Name = "objLabel_EmailPersonaContacto1";
            this.objLabel_EmailPersonaContacto1.Size = new System.Drawing.Size(84, 14);
            this.objLabel_EmailPersonaContacto1.TabIndex = 6;
            this.objLabel_EmailPersonaContacto1.Text = "E-mail";
            // 
            // objLabel_PersonaContacto1
            // 
            this.objLabel_PersonaContacto1.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_PersonaContacto1.Location = new System.Drawing.Point(8, 9);
            this.objLabel_PersonaContacto1.Name = "objLabel_PersonaContacto1";
            this.objLabel_PersonaContacto1.Size = new System.Drawing.Size(84, 14);
            this.objLabel_PersonaContacto1.TabIndex = 0;
            this.objLabel_PersonaContacto1.Text = "Persona Cont.1";
            // 
            // objLabel_PersonaContacto2
            // 
            this.objLabel_PersonaContacto2.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_PersonaContacto2.Location = new System.Drawing.Point(386, 9);
            this.objLabel_PersonaContacto2.Name = "objLabel_PersonaContacto2";
            this.objLabel_PersonaContacto2.Size = new System.Drawing.Size(83, 14);
            this.objLabel_PersonaContacto2.TabIndex = 8;
            this.objLabel_PersonaContacto2.Text = "Persona Cont.2";
            // 
            // objZalvovexTextEditor_PersonaContacto1
            // 
            this.objZalvovexTextEditor_PersonaContacto1.AutoSize = false;
            this.objZalvovexTextEditor_PersonaContacto1.Clave = false;
            this.objZalvovexTextEditor_PersonaContacto1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_PersonaContacto1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_PersonaContacto1.Location = new System.Drawing.Point(107, 6);
            this.objZalvovexTextEditor_PersonaContacto1.MaxLength = 50;
            this.objZalvovexTextEditor_PersonaContacto1.ModificableDiseño = true;
            this.objZalvovexTextEditor_PersonaContacto1.ModificableHabilitado = true;
            this.objZalvovexTextEditor_PersonaContacto1.ModificableVisible = false;
            this.objZalvovexTextEditor_PersonaContacto1.Name = "objZalvovexTextEditor_PersonaContacto1";
            this.objZalvovexTextEditor_PersonaContacto1.ZalvovexVisible = true;
            this.objZalvovexTextEditor_PersonaContacto1.Size = new System.Drawing.Size(256, 20);
            this.objZalvovexTextEditor_PersonaContacto1.SoloLectura = false;
            this.objZalvovexTextEditor_PersonaContacto1.TabIndex = 0;
            // 
            // objZalvovexTextEditor_MovilPersonaContacto1
            // 
            this.objZalvovexTextEditor_MovilPersonaContacto1.AutoSize = false;
            this.objZalvovexTextEditor_MovilPersonaContacto1.Clave = false;
            this.objZalvovexTextEditor_MovilPersonaContacto1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_MovilPersonaContacto1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_MovilPersonaContacto1.Location = new System.Drawing.Point(107, 31);
            this.objZalvovexTextEditor_MovilPersonaContacto1.MaxLength = 21;
            this.objZalvovexTextEditor_MovilPersonaContacto1.ModificableDiseño = true;
            this.objZalvovexTextEditor_MovilPersonaContacto1.ModificableHabilitado = true;
            this.objZalvovexTextEditor_MovilPersonaContacto1.ModificableVisible = false;
            this.objZalvovexTextEditor_MovilPersonaContacto1.Name = "objZalvovexTextEditor_MovilPersonaContacto1";
            this.objZalvovexTextEditor_MovilPersonaContacto1.ZalvovexVisible = true;
            this.objZalvovexTextEditor_MovilPersonaContacto1.Size = new System.Drawing.Size(256, 20);
            this.objZalvovexTextEditor_MovilPersonaContacto1.SoloLectura = false;
            this.objZalvovexTextEditor_MovilPersonaContacto1.TabIndex = 1;
            // 
            // objZalvovexTextEditor_EmailPersonaContacto1
            // 
            this.objZalvovexTextEditor_EmailPersonaContacto1.AutoSize = false;
            this.objZalvovexTextEditor_EmailPersonaContacto1.Clave = false;
            this.objZalvovexTextEditor_EmailPersonaContacto1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_EmailPersonaContacto1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_EmailPersonaContacto1.Location = new System.Drawing.Point(107, 82);
            this.objZalvovexTextEditor_EmailPersonaContacto1.MaxLength = 100;
            this.objZalvovexTextEditor_EmailPersonaContacto1.ModificableDiseño = true;
            this.objZalvovexTextEditor_EmailPersonaContacto1.ModificableHabilitado = true;
            this.objZalvovexTextEditor_EmailPersonaContacto1.ModificableVisible = false;
            this.objZalvovexTextEditor_EmailPersonaContacto1.Name = "objZalvovexTextEditor_EmailPersonaContacto1";
            this.objZalvovexTextEditor_EmailPersonaContacto1.ZalvovexVisible = true;
            this.objZalvovexTextEditor_EmailPersonaContacto1.Size = new System.Drawing.Size(256, 20);
            this.objZalvovexTextEditor_EmailPersonaContacto1.SoloLectura = false;
            this.objZalvovexTextEditor_EmailPersonaContacto1.TabIndex = 3;
            // 
            // objZalvovexTextEditor_EmailPersonaContacto2
            // 
            this.objZalvovexTextEditor_EmailPersonaContacto2.AutoSize = false;
            this.objZalvovexTextEditor_EmailPersonaContacto2.Clave = false;
            this.objZalvovexTextEditor_EmailPersonaContacto2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_EmailPersonaContacto2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_EmailPersonaContacto2.Location = new System.Drawing.Point(475, 82);
            this.objZalvovexTextEditor_EmailPersonaContacto2.MaxLength = 100;
            this.objZalvovexTextEditor_EmailPersonaContacto2.ModificableDiseño = true;
            this.objZalvovexTextEditor_EmailPersonaContacto2.ModificableHabilitado = true;
            this.objZalvovexTextEditor_EmailPersonaContacto2.ModificableVisible = false;
            this.objZalvovexTextEditor_EmailPersonaContacto2.Name = "objZalvovexTextEditor_EmailPersonaContacto2";
            this.objZalvovexTextEditor_EmailPersonaContacto2.ZalvovexVisible = true;
            this.objZalvovexTextEditor_EmailPersonaContacto2.Size = new System.Drawing.Size(256, 20);
            this.objZalvovexTextEditor_EmailPersonaContacto2.SoloLectura = false;
            this.objZalvovexTextEditor_EmailPersonaContacto2.TabIndex = 7;
            // 
            // objZalvovexTextEditor_MovilPersonaContacto2
            // 
            this.objZalvovexTextEditor_MovilPersonaContacto2.AutoSize = false;
            this.objZalvovexTextEditor_MovilPersonaContacto2.Clave = false;
            this.objZalvovexTextEditor_MovilPersonaContacto2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_MovilPersonaContacto2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_MovilPersonaContacto2.Location = new System.Drawing.Point(475, 31);
            this.objZalvovexTextEditor_MovilPersonaContacto2.MaxLength = 21;
            this.objZalvovexTextEditor_MovilPersonaContacto2.ModificableDiseño = true;
            this.objZalvovexTextEditor_MovilPersonaContacto2.ModificableHabilitado = true;
            this.objZalvovexTextEditor_MovilPersonaContacto2.ModificableVisible = false;
            this.objZalvovexTextEditor_MovilPersonaContacto2.Name = "objZalvovexTextEditor_MovilPersonaContacto2";
            this.objZalvovexTextEditor_MovilPersonaContacto2.ZalvovexVisible = true;
            this.objZalvovexTextEditor_MovilPersonaContacto2.Size = new System.Drawing.Size(256, 20);
            this.objZalvovexTextEditor_MovilPersonaContacto2.SoloLectura = false;
            this.objZalvovexTextEditor_MovilPersonaContacto2.TabIndex = 5;
            // 
            // objZalvovexTextEditor_PersonaContacto2
            // 
            this.objZalvovexTextEditor_PersonaContacto2.AutoSize = false;
            this.objZalvovexTextEditor_PersonaContacto2.Clave = false;
            this.objZalvovexTextEditor_PersonaContacto2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_PersonaContacto2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_PersonaContacto2.Location = new System.Drawing.Point(475, 6);
            this.objZalvovexTextEditor_PersonaContacto2.MaxLength = 50;
            this.objZalvovexTextEditor_PersonaContacto2.ModificableDiseño = true;
            this.objZalvovexTextEditor_PersonaContacto2.ModificableHabilitado = true;
            this.objZalvovexTextEditor_PersonaContacto2.ModificableVisible = false;
            this.objZalvovexTextEditor_PersonaContacto2.Name = "objZalvovexTextEditor_PersonaContacto2";
            this.objZalvovexTextEditor_PersonaContacto2.ZalvovexVisible = true;
            this.objZalvovexTextEditor_PersonaContacto2.Size = new System.Drawing.Size(256, 20);
            this.objZalvovexTextEditor_PersonaContacto2.SoloLectura = false;
            this.objZalvovexTextEditor_PersonaContacto2.TabIndex = 4;
            // 
            // objZalvovexButton_NuevoRegistro
            // 
            this.objZalvovexButton_NuevoRegistro.Clave = false;
            this.objZalvovexButton_NuevoRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_NuevoRegistro.Location = new System.Drawing.Point(359, 10);
            this.objZalvovexButton_NuevoRegistro.ModificableDiseño = true;
            this.objZalvovexButton_NuevoRegistro.ModificableHabilitado = true;
            this.objZalvovexButton_NuevoRegistro.ModificableVisible = true;
            this.objZalvovexButton_NuevoRegistro.Name = "objZalvovexButton_NuevoRegistro";
            this.objZalvovexButton_NuevoRegistro.ZalvovexVisible = true;
            this.objZalvovexButton_NuevoRegistro.Size = new System.Drawing.Size(122, 23);
            this.objZalvovexButton_NuevoRegistro.SoloLectura = false;
            this.objZalvovexButton_NuevoRegistro.TabIndex = 2;
            this.objZalvovexButton_NuevoRegistro.Text = "Nvo. Registro [F3]";
            this.objZalvovexButton_NuevoRegistro.Click += new System.EventHandler(this.objZalvovexButton_NuevoRegistro_Click);
            // 
            // objZalvovexButton_NuevaLinea
            // 
            this.objZalvovexButton_NuevaLinea.Clave = false;
            this.objZalvovexButton_NuevaLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_NuevaLinea.Location = new System.Drawing.Point(487, 10);
            this.objZalvovexButton_NuevaLinea.ModificableDiseño = true;
            this.objZalvovexButton_NuevaLinea.ModificableHabilitado = true;
            this.objZalvovexButton_NuevaLinea.ModificableVisible = true;
            this.objZalvovexButton_NuevaLinea.Name = "objZalvovexButton_NuevaLinea";
            this.objZalvovexButton_NuevaLinea.ZalvovexVisible = true;
            this.objZalvovexButton_NuevaLinea.Size = new System.Drawing.Size(117, 23);
            this.objZalvovexButton_NuevaLinea.SoloLectura = false;
            this.objZalvovexButton_NuevaLinea.TabIndex = 3;
            this.objZalvovexButton_NuevaLinea.Text = "Nva. Linea [F4]";
            this.objZalvovexButton_NuevaLinea.Click += new System.EventHandler(this.objZalvovexButton_NuevaLinea_Click);
            // 
            // objZalvovexButton_Atras
            // 
            this.objZalvovexButton_Atras.Clave = false;
            this.objZalvovexButton_Atras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Atras.Location = new System.Drawing.Point(37, 42);
            this.objZalvovexButton_Atras.ModificableDiseño = true;
            this.objZalvovexButton_Atras.ModificableHabilitado = true;
            this.objZalvovexButton_Atras.ModificableVisible = true;
            this.objZalvovexButton_Atras.Name = "objZalvovexButton_Atras";
            this.objZalvovexButton_Atras.ZalvovexVisible = true;
            this.objZalvovexButton_Atras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButton_Atras.SoloLectura = false;
            this.objZalvovexButton_Atras.TabIndex = 13;
            this.objZalvovexButton_Atras.Text = "<";
            this.objZalvovexButton_Atras.Click += new System.EventHandler(this.objZalvovexButton_Atras_Click);
            // 
            // objZalvovexLabel_NumeroRegistro
            // 
            this.objZalvovexLabel_NumeroRegistro.Clave = false;
            this.objZalvovexLabel_NumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_NumeroRegistro.Location = new System.Drawing.Point(132, 46);
            this.objZalvovexLabel_NumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabel_NumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabel_NumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabel_NumeroRegistro.Name = "objZalvovexLabel_NumeroRegistro";
            this.objZalvovexLabel_NumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexLabel_NumeroRegistro.Size = new System.Drawing.Size(24, 14);
            this.objZalvovexLabel_NumeroRegistro.SoloLectura = false;
            this.objZalvovexLabel_NumeroRegistro.TabIndex = 16;
            // 
            // objZalvovexButton_Adelante
            // 
            this.objZalvovexButton_Adelante.Clave = false;
            this.objZalvovexButton_Adelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Adelante.Location = new System.Drawing.Point(161, 42);
            this.objZalvovexButton_Adelante.ModificableDiseño = true;
            this.objZalvovexButton_Adelante.ModificableHabilitado = true;
            this.objZalvovexButton_Adelante.ModificableVisible = true;
            this.objZalvovexButton_Adelante.Name = "objZalvovexButton_Adelante";
            this.objZalvovexButton_Adelante.ZalvovexVisible = true;
            this.objZalvovexButton_Adelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButton_Adelante.SoloLectura = false;
            this.objZalvovexButton_Adelante.TabIndex = 17;
            this.objZalvovexButton_Adelante.Text = ">";
            this.objZalvovexButton_Adelante.Click += new System.EventHandler(this.objZalvovexButton_Adelante_Click);
            // 
            // objZalvovexButton_Primero
            // 
            this.objZalvovexButton_Primero.Clave = false;
            this.objZalvovexButton_Primero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Primero.Location = new System.Drawing.Point(5, 42);
            this.objZalvovexButton_Primero.ModificableDiseño = true;
            this.objZalvovexButton_Primero.ModificableHabilitado = true;
            this.objZalvovexButton_Primero.ModificableVisible = true;
            this.objZalvovexButton_Primero.Name = "objZalvovexButton_Primero";
            this.objZalvovexButton_Primero.ZalvovexVisible = true;
            this.objZalvovexButton_Primero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButton_Primero.SoloLectura = false;
            this.objZalvovexButton_Primero.TabIndex = 12;
            this.objZalvovexButton_Primero.Text = "<<";
            this.objZalvovexButton_Primero.Click += new System.EventHandler(this.objZalvovexButton_Primero_Click);
            // 
            // objZalvovexTextEditor_NumeroRegistro
            // 
            this.objZalvovexTextEditor_NumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditor_NumeroRegistro.Clave = false;
            this.objZalvovexTextEditor_NumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_NumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_NumeroRegistro.Location = new System.Drawing.Point(67, 43);
            this.objZalvovexTextEditor_NumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditor_NumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditor_NumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditor_NumeroRegistro.Name = "objZalvovexTextEditor_NumeroRegistro";
            this.objZalvovexTextEditor_NumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexTextEditor_NumeroRegistro.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditor_NumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditor_NumeroRegistro.TabIndex = 14;
            // 
            // objZalvovexTextEditor_DescripcionPresupuesto
            // 
            this.objZalvovexTextEditor_DescripcionPresupuesto.AcceptsReturn = true;
            this.objZalvovexTextEditor_DescripcionPresupuesto.AcceptsTab = true;
            this.objZalvovexTextEditor_DescripcionPresupuesto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditor_DescripcionPresupuesto.AutoSize = false;
            this.objZalvovexTextEditor_DescripcionPresupuesto.Clave = false;
            this.objZalvovexTextEditor_DescripcionPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DescripcionPresupuesto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_DescripcionPresupuesto.Location = new System.Drawing.Point(4, 14);
            this.objZalvovexTextEditor_DescripcionPresupuesto.ModificableDiseño = true;
            this.objZalvovexTextEditor_DescripcionPresupuesto.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DescripcionPresupuesto.ModificableVisible = false;
            this.objZalvovexTextEditor_DescripcionPresupuesto.Multiline = true;
            this.objZalvovexTextEditor_DescripcionPresupuesto.Name = "objZalvovexTextEditor_DescripcionPresupuesto";
            this.objZalvovexTextEditor_DescripcionPresupuesto.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DescripcionPresupuesto.Size = new System.Drawing.Size(354, 53);
            this.objZalvovexTextEditor_DescripcionPresupuesto.SoloLectura = false;
            this.objZalvovexTextEditor_DescripcionPresupuesto.TabIndex = 0;
            // 
            // objZalvovexLabel_de
            // 
            this.objZalvovexLabel_de.Clave = false;
            this.objZalvovexLabel_de.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_de.Location = new System.Drawing.Point(107, 46);
            this.objZalvovexLabel_de.ModificableDiseño = true;
            this.objZalvovexLabel_de.ModificableHabilitado = true;
            this.objZalvovexLabel_de.ModificableVisible = true;
            this.objZalvovexLabel_de.Name = "objZalvovexLabel_de";
            this.objZalvovexLabel_de.ZalvovexVisible = true;
            this.objZalvovexLabel_de.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabel_de.SoloLectura = false;
            this.objZalvovexLabel_de.TabIndex = 15;
            this.objZalvovexLabel_de.Text = "de";
            // 
            // objZalvovexButton_Refrescar
            // 
            this.objZalvovexButton_Refrescar.Clave = false;
            this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(232, 41);
            this.objZalvovexButton_Refrescar.ModificableDiseño = true;
            this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_Refrescar.ModificableVisible = true;
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
            this.objZalvovexButton_Refrescar.ZalvovexVisible = true;
            this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButton_Refrescar.SoloLectura = false;
            this.objZalvovexButton_Refrescar.TabIndex = 6;
            this.objZalvovexButton_Refrescar.Text = "Refrescar [F5]";
            this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
            // 
            // objZalvovexButton_Confirmar
            // 
            this.objZalvovexButton_Confirmar.Clave = false;
            this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(487, 37);
            this.objZalvovexButton_Confirmar.ModificableDiseño = true;
            this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
            this.objZalvovexButton_Confirmar.ModificableVisible = true;
            this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
            this.objZalvovexButton_Confirmar.ZalvovexVisible = true;
            this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(117, 23);
            this.objZalvovexButton_Confirmar.SoloLectura = false;
            this.objZalvovexButton_Confirmar.TabIndex = 5;
            this.objZalvovexButton_Confirmar.Text = "Confirmar [F2]";
            this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objZalvovexButton_Eliminar
            // 
            this.objZalvovexButton_Eliminar.Clave = false;
            this.objZalvovexButton_Eliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Eliminar.Location = new System.Drawing.Point(359, 37);
            this.objZalvovexButton_Eliminar.ModificableDiseño = true;
            this.objZalvovexButton_Eliminar.ModificableHabilitado = true;
            this.objZalvovexButton_Eliminar.ModificableVisible = true;
            this.objZalvovexButton_Eliminar.Name = "objZalvovexButton_Eliminar";
            this.objZalvovexButton_Eliminar.ZalvovexVisible = true;
            this.objZalvovexButton_Eliminar.Size = new System.Drawing.Size(122, 23);
            this.objZalvovexButton_Eliminar.SoloLectura = false;
            this.objZalvovexButton_Eliminar.TabIndex = 4;
            this.objZalvovexButton_Eliminar.Text = "Eliminar [F11]";
            this.objZalvovexButton_Eliminar.Click += new System.EventHandler(this.objZalvovexButton_Eliminar_Click);
            // 
            // objZalvovexButton_Ultimo
            // 
            this.objZalvovexButton_Ultimo.Clave = false;
            this.objZalvovexButton_Ultimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Ultimo.Location = new System.Drawing.Point(185, 42);
            this.objZalvovexButton_Ultimo.ModificableDiseño = true;
            this.objZalvovexButton_Ultimo.ModificableHabilitado = true;
            this.objZalvovexButton_Ultimo.ModificableVisible = true;
            this.objZalvovexButton_Ultimo.Name = "objZalvovexButton_Ultimo";
            this.objZalvovexButton_Ultimo.ZalvovexVisible = true;
            this.objZalvovexButton_Ultimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButton_Ultimo.SoloLectura = false;
            this.objZalvovexButton_Ultimo.TabIndex = 18;
            this.objZalvovexButton_Ultimo.Text = ">>";
            this.objZalvovexButton_Ultimo.Click += new System.EventHandler(this.objZalvovexButton_Ultimo_Click);
            // 
            // objErrorProviderNombreEmpresa
            // 
            this.objErrorProviderNombreEmpresa.ContainerControl = this;
            // 
            // objPanel_Prioridad2
            // 
            this.objPanel_Prioridad2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objPanel_Prioridad2.Controls.Add(this.objZalvovexComboEditor_Prioridad1);
            this.objPanel_Prioridad2.Controls.Add(this.objZalvovexLabel_Prioridad1);
            this.objPanel_Prioridad2.Location = new System.Drawing.Point(189, 6);
            this.objPanel_Prioridad2.Name = "objPanel_Prioridad2";
            this.objPanel_Prioridad2.Size = new System.Drawing.Size(146, 30);
            this.objPanel_Prioridad2.TabIndex = 1;
            // 
            // objZalvovexComboEditor_Prioridad1
            // 
            this.objZalvovexComboEditor_Prioridad1.Clave = false;
            this.objZalvovexComboEditor_Prioridad1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditor_Prioridad1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditor_Prioridad1.Location = new System.Drawing.Point(65, 4);
            this.objZalvovexComboEditor_Prioridad1.ModificableDiseño = true;
            this.objZalvovexComboEditor_Prioridad1.ModificableHabilitado = true;
            this.objZalvovexComboEditor_Prioridad1.ModificableVisible = false;
            this.objZalvovexComboEditor_Prioridad1.Name = "objZalvovexComboEditor_Prioridad1";
            this.objZalvovexComboEditor_Prioridad1.ZalvovexVisible = true;
            this.objZalvovexComboEditor_Prioridad1.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexComboEditor_Prioridad1.SoloLectura = false;
            this.objZalvovexComboEditor_Prioridad1.TabIndex = 0;
            // 
            // objZalvovexLabel_Prioridad1
            // 
            this.objZalvovexLabel_Prioridad1.Clave = false;
            this.objZalvovexLabel_Prioridad1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_Prioridad1.Location = new System.Drawing.Point(8, 7);
            this.objZalvovexLabel_Prioridad1.ModificableDiseño = true;
            this.objZalvovexLabel_Prioridad1.ModificableHabilitado = true;
            this.objZalvovexLabel_Prioridad1.ModificableVisible = true;
            this.objZalvovexLabel_Prioridad1.Name = "objZalvovexLabel_Prioridad1";
            this.objZalvovexLabel_Prioridad1.ZalvovexVisible = true;
            this.objZalvovexLabel_Prioridad1.Size = new System.Drawing.Size(51, 15);
            this.objZalvovexLabel_Prioridad1.SoloLectura = false;
            this.objZalvovexLabel_Prioridad1.TabIndex = 0;
            this.objZalvovexLabel_Prioridad1.Text = "Prioridad";
            // 
            // objZalvovexTextEditor_Observaciones
            // 
            this.objZalvovexTextEditor_Observaciones.AcceptsReturn = true;
            this.objZalvovexTextEditor_Observaciones.AcceptsTab = true;
            this.objZalvovexTextEditor_Observaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditor_Observaciones.AutoSize = false;
            this.objZalvovexTextEditor_Observaciones.Clave = false;
            this.objZalvovexTextEditor_Observaciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Observaciones.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_Observaciones.Location = new System.Drawing.Point(5, 14);
            this.objZalvovexTextEditor_Observaciones.ModificableDiseño = true;
            this.objZalvovexTextEditor_Observaciones.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Observaciones.ModificableVisible = false;
            this.objZalvovexTextEditor_Observaciones.Multiline = true;
            this.objZalvovexTextEditor_Observaciones.Name = "objZalvovexTextEditor_Observaciones";
            this.objZalvovexTextEditor_Observaciones.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.objZalvovexTextEditor_Observaciones.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Observaciones.Size = new System.Drawing.Size(402, 53);
            this.objZalvovexTextEditor_Observaciones.SoloLectura = false;
            this.objZalvovexTextEditor_Observaciones.TabIndex = 0;
            // 
            // Panel_DatosEmpresa
            // 
            this.Panel_DatosEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel_DatosEmpresa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_DatosEmpresa.Controls.Add(this.copiarPromGroupBox);
            this.Panel_DatosEmpresa.Controls.Add(this.desestimadoCheckEditor);
            this.Panel_DatosEmpresa.Controls.Add(this.fechaVentaDateTimeEditor);
            this.Panel_DatosEmpresa.Controls.Add(this.label3);
            this.Panel_DatosEmpresa.Controls.Add(this.origenContactoComboEditor);
            this.Panel_DatosEmpresa.Controls.Add(this.label2);
            this.Panel_DatosEmpresa.Controls.Add(this.label1);
            this.Panel_DatosEmpresa.Controls.Add(this.movilEmpTextEditor);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexNumericEditorCP);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexButtonBuscarCP);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexTextEditorProvincia);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexTextEditorPais);
            this.Panel_DatosEmpresa.Controls.Add(this.objLabelPorcentajeAproximacionCierre);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexLabel_NombreComercial);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexTextEditor_CodigoComercial);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexTextEditor_NombreComercial);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexButton_BuscarComercial);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexLabel_CodigoComercial);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexTextEditorPorcentajeAproximacionCierre);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexComboEditor_Estado);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexLabel_Estado);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexCurrencyEditor_Importe);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexLabel_Importe);
            this.Panel_DatosEmpresa.Controls.Add(this.objLabel_Cif);
            this.Panel_DatosEmpresa.Controls.Add(this.objLabel_Telefono);
            this.Panel_DatosEmpresa.Controls.Add(this.objLabel_Fax);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexTextEditor_Fax);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexTextEditor_Cif);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexTextEditor_Telefono);
            this.Panel_DatosEmpresa.Controls.Add(this.objLabel_NombreEmpresa);
            this.Panel_DatosEmpresa.Controls.Add(this.objLabel_Pais);
            this.Panel_DatosEmpresa.Controls.Add(this.objLabel_Provincia);
            this.Panel_DatosEmpresa.Controls.Add(this.objLabel_Poblacion);
            this.Panel_DatosEmpresa.Controls.Add(this.objLabel_CodigoPostal);
            this.Panel_DatosEmpresa.Controls.Add(this.objLabel_Direccion);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexTextEditor_NombreEmpresa);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexTextEditor_Direccion);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexTextEditor_Poblacion);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexTextEditor_CodigoPostal);
            this.Panel_DatosEmpresa.Controls.Add(this.objLabel_Email);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexDateTimeEditor_FechaContactoInicial);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexDateTimeEditor_FechaProximoContacto);
            this.Panel_DatosEmpresa.Controls.Add(this.objLabel_ProximoContacto);
            this.Panel_DatosEmpresa.Controls.Add(this.objLabel_ContactoInicial);
            this.Panel_DatosEmpresa.Controls.Add(this.objZalvovexTextEditor_Email);
            this.Panel_DatosEmpresa.Location = new System.Drawing.Point(4, 71);
            this.Panel_DatosEmpresa.Name = "Panel_DatosEmpresa";
            this.Panel_DatosEmpresa.Size = new System.Drawing.Size(951, 222);
            this.Panel_DatosEmpresa.TabIndex = 7;
            // 
            // copiarPromGroupBox
            // 
            this.copiarPromGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.copiarPromGroupBox.Clave = false;
            this.copiarPromGroupBox.ColorDeFondo = System.Drawing.Color.Empty;
            this.copiarPromGroupBox.Controls.Add(this.copiarPromButton);
            this.copiarPromGroupBox.Location = new System.Drawing.Point(728, 0);
            this.copiarPromGroupBox.ModificableDiseño = true;
            this.copiarPromGroupBox.ModificableHabilitado = true;
            this.copiarPromGroupBox.ModificableVisible = true;
            this.copiarPromGroupBox.Name = "copiarPromGroupBox";
            this.copiarPromGroupBox.ZalvovexVisible = true;
            this.copiarPromGroupBox.Size = new System.Drawing.Size(215, 52);
            this.copiarPromGroupBox.SoloLectura = false;
            this.copiarPromGroupBox.TabIndex = 44;
            this.copiarPromGroupBox.TabStop = false;
            this.copiarPromGroupBox.Text = "Copiar Cliente a Promotora";
            // 
            // copiarPromButton
            // 
            this.copiarPromButton.Clave = false;
            this.copiarPromButton.ColorDeFondo = System.Drawing.Color.Empty;
            this.copiarPromButton.Location = new System.Drawing.Point(11, 19);
            this.copiarPromButton.ModificableDiseño = true;
            this.copiarPromButton.ModificableHabilitado = true;
            this.copiarPromButton.ModificableVisible = true;
            this.copiarPromButton.Name = "copiarPromButton";
            this.copiarPromButton.ZalvovexVisible = true;
            this.copiarPromButton.Size = new System.Drawing.Size(103, 23);
            this.copiarPromButton.SoloLectura = false;
            this.copiarPromButton.TabIndex = 20;
            this.copiarPromButton.Text = "Copiar [F6]";
            this.copiarPromButton.Click += new System.EventHandler(this.copiarPromButton_Click);
            // 
            // desestimadoCheckEditor
            // 
            this.desestimadoCheckEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.desestimadoCheckEditor.Clave = false;
            this.desestimadoCheckEditor.ColorDeFondo = System.Drawing.Color.Empty;
            this.desestimadoCheckEditor.Location = new System.Drawing.Point(474, 191);
            this.desestimadoCheckEditor.ModificableDiseño = true;
            this.desestimadoCheckEditor.ModificableHabilitado = true;
            this.desestimadoCheckEditor.ModificableVisible = true;
            this.desestimadoCheckEditor.Name = "desestimadoCheckEditor";
            this.desestimadoCheckEditor.ZalvovexVisible = true;
            this.desestimadoCheckEditor.Size = new System.Drawing.Size(146, 20);
            this.desestimadoCheckEditor.SoloLectura = false;
            this.desestimadoCheckEditor.TabIndex = 43;
            this.desestimadoCheckEditor.Text = "Cliente Desestimado";
            this.desestimadoCheckEditor.CheckedChanged += new System.EventHandler(this.desestimadoCheckEditor_CheckedChanged);
            // 
            // fechaVentaDateTimeEditor
            // 
            this.fechaVentaDateTimeEditor.Clave = false;
            this.fechaVentaDateTimeEditor.ColorDeFondo = System.Drawing.Color.Empty;
            this.fechaVentaDateTimeEditor.Location = new System.Drawing.Point(102, 187);
            this.fechaVentaDateTimeEditor.ModificableDiseño = true;
            this.fechaVentaDateTimeEditor.ModificableHabilitado = true;
            this.fechaVentaDateTimeEditor.ModificableVisible = true;
            this.fechaVentaDateTimeEditor.Name = "fechaVentaDateTimeEditor";
            this.fechaVentaDateTimeEditor.ZalvovexVisible = true;
            this.fechaVentaDateTimeEditor.Size = new System.Drawing.Size(142, 21);
            this.fechaVentaDateTimeEditor.SoloLectura = false;
            this.fechaVentaDateTimeEditor.TabIndex = 41;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(9, 190);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 14);
            this.label3.TabIndex = 42;
            this.label3.Text = "Fecha Venta";
            // 
            // origenContactoComboEditor
            // 
            this.origenContactoComboEditor.Clave = false;
            this.origenContactoComboEditor.ColorDeFondo = System.Drawing.Color.Empty;
            this.origenContactoComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.origenContactoComboEditor.Location = new System.Drawing.Point(101, 160);
            this.origenContactoComboEditor.ModificableDiseño = true;
            this.origenContactoComboEditor.ModificableHabilitado = true;
            this.origenContactoComboEditor.ModificableVisible = true;
            this.origenContactoComboEditor.Name = "origenContactoComboEditor";
            this.origenContactoComboEditor.ZalvovexVisible = true;
            this.origenContactoComboEditor.Size = new System.Drawing.Size(142, 21);
            this.origenContactoComboEditor.SoloLectura = false;
            this.origenContactoComboEditor.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.origenContactoComboEditor.TabIndex = 40;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(8, 164);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 14);
            this.label2.TabIndex = 39;
            this.label2.Text = "Orígen Cont.";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(474, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 14);
            this.label1.TabIndex = 37;
            this.label1.Text = "Móvil";
            // 
            // movilEmpTextEditor
            // 
            this.movilEmpTextEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.movilEmpTextEditor.AutoSize = false;
            this.movilEmpTextEditor.Clave = false;
            this.movilEmpTextEditor.ColorDeFondo = System.Drawing.Color.Empty;
            this.movilEmpTextEditor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.movilEmpTextEditor.Location = new System.Drawing.Point(551, 135);
            this.movilEmpTextEditor.MaxLength = 21;
            this.movilEmpTextEditor.ModificableDiseño = true;
            this.movilEmpTextEditor.ModificableHabilitado = true;
            this.movilEmpTextEditor.ModificableVisible = false;
            this.movilEmpTextEditor.Name = "movilEmpTextEditor";
            this.movilEmpTextEditor.ZalvovexVisible = true;
            this.movilEmpTextEditor.Size = new System.Drawing.Size(120, 20);
            this.movilEmpTextEditor.SoloLectura = false;
            this.movilEmpTextEditor.TabIndex = 36;
            // 
            // objZalvovexNumericEditorCP
            // 
            this.objZalvovexNumericEditorCP.Clave = false;
            this.objZalvovexNumericEditorCP.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCP.Location = new System.Drawing.Point(570, 6);
            this.objZalvovexNumericEditorCP.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorCP.MaxValue = 1410065407;
            this.objZalvovexNumericEditorCP.MinValue = 0;
            this.objZalvovexNumericEditorCP.ModificableDiseño = true;
            this.objZalvovexNumericEditorCP.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCP.ModificableVisible = true;
            this.objZalvovexNumericEditorCP.Name = "objZalvovexNumericEditorCP";
            this.objZalvovexNumericEditorCP.Nullable = true;
            this.objZalvovexNumericEditorCP.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorCP.PromptChar = ' ';
            this.objZalvovexNumericEditorCP.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCP.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexNumericEditorCP.SoloLectura = false;
            this.objZalvovexNumericEditorCP.TabIndex = 35;
            this.objZalvovexNumericEditorCP.Visible = false;
            // 
            // objZalvovexButtonBuscarCP
            // 
            this.objZalvovexButtonBuscarCP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonBuscarCP.Clave = false;
            this.objZalvovexButtonBuscarCP.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarCP.Location = new System.Drawing.Point(676, 5);
            this.objZalvovexButtonBuscarCP.ModificableDiseño = true;
            this.objZalvovexButtonBuscarCP.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarCP.ModificableVisible = true;
            this.objZalvovexButtonBuscarCP.Name = "objZalvovexButtonBuscarCP";
            this.objZalvovexButtonBuscarCP.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarCP.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBuscarCP.SoloLectura = false;
            this.objZalvovexButtonBuscarCP.TabIndex = 34;
            this.objZalvovexButtonBuscarCP.TabStop = false;
            this.objZalvovexButtonBuscarCP.Click += new System.EventHandler(this.objZalvovexButtonBuscarCP_Click);
            // 
            // objZalvovexTextEditorProvincia
            // 
            this.objZalvovexTextEditorProvincia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorProvincia.AutoSize = false;
            this.objZalvovexTextEditorProvincia.Clave = false;
            this.objZalvovexTextEditorProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorProvincia.Enabled = false;
            this.objZalvovexTextEditorProvincia.Location = new System.Drawing.Point(551, 57);
            this.objZalvovexTextEditorProvincia.MaxLength = 50;
            this.objZalvovexTextEditorProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditorProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditorProvincia.ModificableVisible = false;
            this.objZalvovexTextEditorProvincia.Name = "objZalvovexTextEditorProvincia";
            this.objZalvovexTextEditorProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditorProvincia.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexTextEditorProvincia.SoloLectura = false;
            this.objZalvovexTextEditorProvincia.TabIndex = 8;
            // 
            // objZalvovexTextEditorPais
            // 
            this.objZalvovexTextEditorPais.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorPais.AutoSize = false;
            this.objZalvovexTextEditorPais.Clave = false;
            this.objZalvovexTextEditorPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPais.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorPais.Enabled = false;
            this.objZalvovexTextEditorPais.Location = new System.Drawing.Point(551, 32);
            this.objZalvovexTextEditorPais.MaxLength = 50;
            this.objZalvovexTextEditorPais.ModificableDiseño = true;
            this.objZalvovexTextEditorPais.ModificableHabilitado = true;
            this.objZalvovexTextEditorPais.ModificableVisible = false;
            this.objZalvovexTextEditorPais.Name = "objZalvovexTextEditorPais";
            this.objZalvovexTextEditorPais.ZalvovexVisible = true;
            this.objZalvovexTextEditorPais.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexTextEditorPais.SoloLectura = false;
            this.objZalvovexTextEditorPais.TabIndex = 7;
            // 
            // objLabelPorcentajeAproximacionCierre
            // 
            this.objLabelPorcentajeAproximacionCierre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objLabelPorcentajeAproximacionCierre.BackColor = System.Drawing.Color.Transparent;
            this.objLabelPorcentajeAproximacionCierre.Location = new System.Drawing.Point(725, 60);
            this.objLabelPorcentajeAproximacionCierre.Name = "objLabelPorcentajeAproximacionCierre";
            this.objLabelPorcentajeAproximacionCierre.Size = new System.Drawing.Size(80, 14);
            this.objLabelPorcentajeAproximacionCierre.TabIndex = 12;
            this.objLabelPorcentajeAproximacionCierre.Text = "% Aprox. Cierre";
            // 
            // objZalvovexLabel_NombreComercial
            // 
            this.objZalvovexLabel_NombreComercial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabel_NombreComercial.Clave = false;
            this.objZalvovexLabel_NombreComercial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_NombreComercial.Location = new System.Drawing.Point(726, 113);
            this.objZalvovexLabel_NombreComercial.ModificableDiseño = true;
            this.objZalvovexLabel_NombreComercial.ModificableHabilitado = true;
            this.objZalvovexLabel_NombreComercial.ModificableVisible = true;
            this.objZalvovexLabel_NombreComercial.Name = "objZalvovexLabel_NombreComercial";
            this.objZalvovexLabel_NombreComercial.ZalvovexVisible = true;
            this.objZalvovexLabel_NombreComercial.Size = new System.Drawing.Size(48, 12);
            this.objZalvovexLabel_NombreComercial.SoloLectura = false;
            this.objZalvovexLabel_NombreComercial.TabIndex = 25;
            this.objZalvovexLabel_NombreComercial.Text = "Nombre";
            // 
            // objZalvovexTextEditor_CodigoComercial
            // 
            this.objZalvovexTextEditor_CodigoComercial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditor_CodigoComercial.AutoSize = false;
            this.objZalvovexTextEditor_CodigoComercial.Clave = false;
            this.objZalvovexTextEditor_CodigoComercial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_CodigoComercial.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_CodigoComercial.Location = new System.Drawing.Point(796, 83);
            this.objZalvovexTextEditor_CodigoComercial.MaxLength = 10;
            this.objZalvovexTextEditor_CodigoComercial.ModificableDiseño = true;
            this.objZalvovexTextEditor_CodigoComercial.ModificableHabilitado = true;
            this.objZalvovexTextEditor_CodigoComercial.ModificableVisible = false;
            this.objZalvovexTextEditor_CodigoComercial.Name = "objZalvovexTextEditor_CodigoComercial";
            this.objZalvovexTextEditor_CodigoComercial.ZalvovexVisible = true;
            this.objZalvovexTextEditor_CodigoComercial.Size = new System.Drawing.Size(117, 20);
            this.objZalvovexTextEditor_CodigoComercial.SoloLectura = false;
            this.objZalvovexTextEditor_CodigoComercial.TabIndex = 15;
            this.objZalvovexTextEditor_CodigoComercial.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_CodigoComercial_ValueChanged);
            // 
            // objZalvovexTextEditor_NombreComercial
            // 
            this.objZalvovexTextEditor_NombreComercial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditor_NombreComercial.AutoSize = false;
            this.objZalvovexTextEditor_NombreComercial.Clave = false;
            this.objZalvovexTextEditor_NombreComercial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_NombreComercial.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_NombreComercial.Enabled = false;
            this.objZalvovexTextEditor_NombreComercial.Location = new System.Drawing.Point(774, 110);
            this.objZalvovexTextEditor_NombreComercial.ModificableDiseño = true;
            this.objZalvovexTextEditor_NombreComercial.ModificableHabilitado = true;
            this.objZalvovexTextEditor_NombreComercial.ModificableVisible = false;
            this.objZalvovexTextEditor_NombreComercial.Name = "objZalvovexTextEditor_NombreComercial";
            this.objZalvovexTextEditor_NombreComercial.ZalvovexVisible = true;
            this.objZalvovexTextEditor_NombreComercial.Size = new System.Drawing.Size(169, 20);
            this.objZalvovexTextEditor_NombreComercial.SoloLectura = false;
            this.objZalvovexTextEditor_NombreComercial.TabIndex = 17;
            // 
            // objZalvovexButton_BuscarComercial
            // 
            this.objZalvovexButton_BuscarComercial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButton_BuscarComercial.Clave = false;
            this.objZalvovexButton_BuscarComercial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscarComercial.ImageSize = new System.Drawing.Size(13, 13);
            this.objZalvovexButton_BuscarComercial.Location = new System.Drawing.Point(919, 83);
            this.objZalvovexButton_BuscarComercial.ModificableDiseño = true;
            this.objZalvovexButton_BuscarComercial.ModificableHabilitado = true;
            this.objZalvovexButton_BuscarComercial.ModificableVisible = true;
            this.objZalvovexButton_BuscarComercial.Name = "objZalvovexButton_BuscarComercial";
            this.objZalvovexButton_BuscarComercial.ZalvovexVisible = true;
            this.objZalvovexButton_BuscarComercial.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscarComercial.SoloLectura = false;
            this.objZalvovexButton_BuscarComercial.TabIndex = 16;
            this.objZalvovexButton_BuscarComercial.Click += new System.EventHandler(this.objZalvovexButton_BuscarComercial_Click);
            // 
            // objZalvovexLabel_CodigoComercial
            // 
            this.objZalvovexLabel_CodigoComercial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabel_CodigoComercial.Clave = false;
            this.objZalvovexLabel_CodigoComercial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_CodigoComercial.Location = new System.Drawing.Point(726, 86);
            this.objZalvovexLabel_CodigoComercial.ModificableDiseño = true;
            this.objZalvovexLabel_CodigoComercial.ModificableHabilitado = true;
            this.objZalvovexLabel_CodigoComercial.ModificableVisible = true;
            this.objZalvovexLabel_CodigoComercial.Name = "objZalvovexLabel_CodigoComercial";
            this.objZalvovexLabel_CodigoComercial.ZalvovexVisible = true;
            this.objZalvovexLabel_CodigoComercial.Size = new System.Drawing.Size(72, 12);
            this.objZalvovexLabel_CodigoComercial.SoloLectura = false;
            this.objZalvovexLabel_CodigoComercial.TabIndex = 22;
            this.objZalvovexLabel_CodigoComercial.Text = "C. Comercial";
            // 
            // objZalvovexTextEditorPorcentajeAproximacionCierre
            // 
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.Clave = false;
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.Location = new System.Drawing.Point(809, 57);
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.MaskInput = "{double:3.2}";
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.MaxValue = ((object)(99999.99));
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.MinValue = 0;
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.ModificableDiseño = true;
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.ModificableHabilitado = true;
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.ModificableVisible = true;
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.Name = "objZalvovexTextEditorPorcentajeAproximacionCierre";
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.Nullable = true;
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.PromptChar = ' ';
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.ZalvovexVisible = true;
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.SoloLectura = false;
            this.objZalvovexTextEditorPorcentajeAproximacionCierre.TabIndex = 14;
            // 
            // objZalvovexComboEditor_Estado
            // 
            this.objZalvovexComboEditor_Estado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexComboEditor_Estado.Clave = false;
            this.objZalvovexComboEditor_Estado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditor_Estado.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditor_Estado.Location = new System.Drawing.Point(774, 160);
            this.objZalvovexComboEditor_Estado.ModificableDiseño = true;
            this.objZalvovexComboEditor_Estado.ModificableHabilitado = true;
            this.objZalvovexComboEditor_Estado.ModificableVisible = false;
            this.objZalvovexComboEditor_Estado.Name = "objZalvovexComboEditor_Estado";
            this.objZalvovexComboEditor_Estado.ZalvovexVisible = true;
            this.objZalvovexComboEditor_Estado.Size = new System.Drawing.Size(169, 21);
            this.objZalvovexComboEditor_Estado.SoloLectura = false;
            this.objZalvovexComboEditor_Estado.TabIndex = 19;
            // 
            // objZalvovexLabel_Estado
            // 
            this.objZalvovexLabel_Estado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabel_Estado.Clave = false;
            this.objZalvovexLabel_Estado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_Estado.Location = new System.Drawing.Point(726, 164);
            this.objZalvovexLabel_Estado.ModificableDiseño = true;
            this.objZalvovexLabel_Estado.ModificableHabilitado = true;
            this.objZalvovexLabel_Estado.ModificableVisible = true;
            this.objZalvovexLabel_Estado.Name = "objZalvovexLabel_Estado";
            this.objZalvovexLabel_Estado.ZalvovexVisible = true;
            this.objZalvovexLabel_Estado.Size = new System.Drawing.Size(40, 12);
            this.objZalvovexLabel_Estado.SoloLectura = false;
            this.objZalvovexLabel_Estado.TabIndex = 33;
            this.objZalvovexLabel_Estado.Text = "Estado";
            // 
            // objZalvovexCurrencyEditor_Importe
            // 
            this.objZalvovexCurrencyEditor_Importe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCurrencyEditor_Importe.Clave = false;
            this.objZalvovexCurrencyEditor_Importe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditor_Importe.Location = new System.Drawing.Point(551, 160);
            this.objZalvovexCurrencyEditor_Importe.ModificableDiseño = true;
            this.objZalvovexCurrencyEditor_Importe.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditor_Importe.ModificableVisible = true;
            this.objZalvovexCurrencyEditor_Importe.Name = "objZalvovexCurrencyEditor_Importe";
            this.objZalvovexCurrencyEditor_Importe.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditor_Importe.Size = new System.Drawing.Size(98, 21);
            this.objZalvovexCurrencyEditor_Importe.SoloLectura = false;
            this.objZalvovexCurrencyEditor_Importe.TabIndex = 11;
            // 
            // objZalvovexLabel_Importe
            // 
            this.objZalvovexLabel_Importe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabel_Importe.Clave = false;
            this.objZalvovexLabel_Importe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_Importe.Location = new System.Drawing.Point(474, 164);
            this.objZalvovexLabel_Importe.ModificableDiseño = true;
            this.objZalvovexLabel_Importe.ModificableHabilitado = true;
            this.objZalvovexLabel_Importe.ModificableVisible = true;
            this.objZalvovexLabel_Importe.Name = "objZalvovexLabel_Importe";
            this.objZalvovexLabel_Importe.ZalvovexVisible = true;
            this.objZalvovexLabel_Importe.Size = new System.Drawing.Size(46, 12);
            this.objZalvovexLabel_Importe.SoloLectura = false;
            this.objZalvovexLabel_Importe.TabIndex = 31;
            this.objZalvovexLabel_Importe.Text = "Importe";
            // 
            // objLabel_Cif
            // 
            this.objLabel_Cif.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_Cif.Location = new System.Drawing.Point(8, 60);
            this.objLabel_Cif.Name = "objLabel_Cif";
            this.objLabel_Cif.Size = new System.Drawing.Size(76, 14);
            this.objLabel_Cif.TabIndex = 14;
            this.objLabel_Cif.Text = "Cif";
            // 
            // objLabel_Telefono
            // 
            this.objLabel_Telefono.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objLabel_Telefono.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_Telefono.Location = new System.Drawing.Point(474, 113);
            this.objLabel_Telefono.Name = "objLabel_Telefono";
            this.objLabel_Telefono.Size = new System.Drawing.Size(76, 14);
            this.objLabel_Telefono.TabIndex = 16;
            this.objLabel_Telefono.Text = "Teléfono";
            // 
            // objLabel_Fax
            // 
            this.objLabel_Fax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objLabel_Fax.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_Fax.Location = new System.Drawing.Point(726, 138);
            this.objLabel_Fax.Name = "objLabel_Fax";
            this.objLabel_Fax.Size = new System.Drawing.Size(28, 14);
            this.objLabel_Fax.TabIndex = 18;
            this.objLabel_Fax.Text = "Fax";
            // 
            // objZalvovexTextEditor_Fax
            // 
            this.objZalvovexTextEditor_Fax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditor_Fax.AutoSize = false;
            this.objZalvovexTextEditor_Fax.Clave = false;
            this.objZalvovexTextEditor_Fax.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Fax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_Fax.Location = new System.Drawing.Point(774, 135);
            this.objZalvovexTextEditor_Fax.ModificableDiseño = true;
            this.objZalvovexTextEditor_Fax.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Fax.ModificableVisible = false;
            this.objZalvovexTextEditor_Fax.Name = "objZalvovexTextEditor_Fax";
            this.objZalvovexTextEditor_Fax.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Fax.Size = new System.Drawing.Size(169, 20);
            this.objZalvovexTextEditor_Fax.SoloLectura = false;
            this.objZalvovexTextEditor_Fax.TabIndex = 18;
            // 
            // objZalvovexTextEditor_Cif
            // 
            this.objZalvovexTextEditor_Cif.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexTextEditor_Cif.AutoSize = false;
            this.objZalvovexTextEditor_Cif.Clave = false;
            this.objZalvovexTextEditor_Cif.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Cif.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_Cif.Location = new System.Drawing.Point(101, 57);
            this.objZalvovexTextEditor_Cif.MaxLength = 15;
            this.objZalvovexTextEditor_Cif.ModificableDiseño = true;
            this.objZalvovexTextEditor_Cif.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Cif.ModificableVisible = false;
            this.objZalvovexTextEditor_Cif.Name = "objZalvovexTextEditor_Cif";
            this.objZalvovexTextEditor_Cif.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Cif.Size = new System.Drawing.Size(354, 20);
            this.objZalvovexTextEditor_Cif.SoloLectura = false;
            this.objZalvovexTextEditor_Cif.TabIndex = 2;
            // 
            // objZalvovexTextEditor_Telefono
            // 
            this.objZalvovexTextEditor_Telefono.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditor_Telefono.AutoSize = false;
            this.objZalvovexTextEditor_Telefono.Clave = false;
            this.objZalvovexTextEditor_Telefono.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Telefono.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_Telefono.Location = new System.Drawing.Point(551, 110);
            this.objZalvovexTextEditor_Telefono.MaxLength = 21;
            this.objZalvovexTextEditor_Telefono.ModificableDiseño = true;
            this.objZalvovexTextEditor_Telefono.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Telefono.ModificableVisible = false;
            this.objZalvovexTextEditor_Telefono.Name = "objZalvovexTextEditor_Telefono";
            this.objZalvovexTextEditor_Telefono.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Telefono.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexTextEditor_Telefono.SoloLectura = false;
            this.objZalvovexTextEditor_Telefono.TabIndex = 10;
            // 
            // objLabel_NombreEmpresa
            // 
            this.objLabel_NombreEmpresa.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_NombreEmpresa.Location = new System.Drawing.Point(8, 10);
            this.objLabel_NombreEmpresa.Name = "objLabel_NombreEmpresa";
            this.objLabel_NombreEmpresa.Size = new System.Drawing.Size(93, 14);
            this.objLabel_NombreEmpresa.TabIndex = 0;
            this.objLabel_NombreEmpresa.Text = "Nombre Empresa";
            // 
            // objLabel_Pais
            // 
            this.objLabel_Pais.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objLabel_Pais.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_Pais.Location = new System.Drawing.Point(474, 35);
            this.objLabel_Pais.Name = "objLabel_Pais";
            this.objLabel_Pais.Size = new System.Drawing.Size(76, 14);
            this.objLabel_Pais.TabIndex = 2;
            this.objLabel_Pais.Text = "Pais";
            // 
            // objLabel_Provincia
            // 
            this.objLabel_Provincia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objLabel_Provincia.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_Provincia.Location = new System.Drawing.Point(474, 60);
            this.objLabel_Provincia.Name = "objLabel_Provincia";
            this.objLabel_Provincia.Size = new System.Drawing.Size(93, 14);
            this.objLabel_Provincia.TabIndex = 4;
            this.objLabel_Provincia.Text = "Provincia";
            // 
            // objLabel_Poblacion
            // 
            this.objLabel_Poblacion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objLabel_Poblacion.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_Poblacion.Location = new System.Drawing.Point(474, 86);
            this.objLabel_Poblacion.Name = "objLabel_Poblacion";
            this.objLabel_Poblacion.Size = new System.Drawing.Size(76, 14);
            this.objLabel_Poblacion.TabIndex = 6;
            this.objLabel_Poblacion.Text = "Población";
            // 
            // objLabel_CodigoPostal
            // 
            this.objLabel_CodigoPostal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objLabel_CodigoPostal.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_CodigoPostal.Location = new System.Drawing.Point(474, 10);
            this.objLabel_CodigoPostal.Name = "objLabel_CodigoPostal";
            this.objLabel_CodigoPostal.Size = new System.Drawing.Size(76, 14);
            this.objLabel_CodigoPostal.TabIndex = 10;
            this.objLabel_CodigoPostal.Text = "Código Postal";
            // 
            // objLabel_Direccion
            // 
            this.objLabel_Direccion.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_Direccion.Location = new System.Drawing.Point(8, 35);
            this.objLabel_Direccion.Name = "objLabel_Direccion";
            this.objLabel_Direccion.Size = new System.Drawing.Size(93, 14);
            this.objLabel_Direccion.TabIndex = 8;
            this.objLabel_Direccion.Text = "Dirección";
            // 
            // objZalvovexTextEditor_NombreEmpresa
            // 
            this.objZalvovexTextEditor_NombreEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexTextEditor_NombreEmpresa.AutoSize = false;
            this.objZalvovexTextEditor_NombreEmpresa.Clave = false;
            this.objZalvovexTextEditor_NombreEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_NombreEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_NombreEmpresa.Location = new System.Drawing.Point(101, 7);
            this.objZalvovexTextEditor_NombreEmpresa.MaxLength = 50;
            this.objZalvovexTextEditor_NombreEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditor_NombreEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditor_NombreEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditor_NombreEmpresa.Name = "objZalvovexTextEditor_NombreEmpresa";
            this.objZalvovexTextEditor_NombreEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditor_NombreEmpresa.Size = new System.Drawing.Size(354, 20);
            this.objZalvovexTextEditor_NombreEmpresa.SoloLectura = false;
            this.objZalvovexTextEditor_NombreEmpresa.TabIndex = 0;
            this.objZalvovexTextEditor_NombreEmpresa.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_NombreEmpresa_ValueChanged);
            // 
            // objZalvovexTextEditor_Direccion
            // 
            this.objZalvovexTextEditor_Direccion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexTextEditor_Direccion.AutoSize = false;
            this.objZalvovexTextEditor_Direccion.Clave = false;
            this.objZalvovexTextEditor_Direccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Direccion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_Direccion.Location = new System.Drawing.Point(101, 32);
            this.objZalvovexTextEditor_Direccion.MaxLength = 100;
            this.objZalvovexTextEditor_Direccion.ModificableDiseño = true;
            this.objZalvovexTextEditor_Direccion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Direccion.ModificableVisible = false;
            this.objZalvovexTextEditor_Direccion.Name = "objZalvovexTextEditor_Direccion";
            this.objZalvovexTextEditor_Direccion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Direccion.Size = new System.Drawing.Size(354, 20);
            this.objZalvovexTextEditor_Direccion.SoloLectura = false;
            this.objZalvovexTextEditor_Direccion.TabIndex = 1;
            // 
            // objZalvovexTextEditor_Poblacion
            // 
            this.objZalvovexTextEditor_Poblacion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditor_Poblacion.AutoSize = false;
            this.objZalvovexTextEditor_Poblacion.Clave = false;
            this.objZalvovexTextEditor_Poblacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Poblacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_Poblacion.Enabled = false;
            this.objZalvovexTextEditor_Poblacion.Location = new System.Drawing.Point(551, 83);
            this.objZalvovexTextEditor_Poblacion.MaxLength = 50;
            this.objZalvovexTextEditor_Poblacion.ModificableDiseño = true;
            this.objZalvovexTextEditor_Poblacion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Poblacion.ModificableVisible = false;
            this.objZalvovexTextEditor_Poblacion.Name = "objZalvovexTextEditor_Poblacion";
            this.objZalvovexTextEditor_Poblacion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Poblacion.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexTextEditor_Poblacion.SoloLectura = false;
            this.objZalvovexTextEditor_Poblacion.TabIndex = 9;
            // 
            // objZalvovexTextEditor_CodigoPostal
            // 
            this.objZalvovexTextEditor_CodigoPostal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditor_CodigoPostal.AutoSize = false;
            this.objZalvovexTextEditor_CodigoPostal.Clave = false;
            this.objZalvovexTextEditor_CodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_CodigoPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_CodigoPostal.Location = new System.Drawing.Point(551, 7);
            this.objZalvovexTextEditor_CodigoPostal.MaxLength = 5;
            this.objZalvovexTextEditor_CodigoPostal.ModificableDiseño = true;
            this.objZalvovexTextEditor_CodigoPostal.ModificableHabilitado = true;
            this.objZalvovexTextEditor_CodigoPostal.ModificableVisible = false;
            this.objZalvovexTextEditor_CodigoPostal.Name = "objZalvovexTextEditor_CodigoPostal";
            this.objZalvovexTextEditor_CodigoPostal.ZalvovexVisible = true;
            this.objZalvovexTextEditor_CodigoPostal.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexTextEditor_CodigoPostal.SoloLectura = false;
            this.objZalvovexTextEditor_CodigoPostal.TabIndex = 6;
            this.objZalvovexTextEditor_CodigoPostal.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_CodigoPostal_ValueChanged);
            this.objZalvovexTextEditor_CodigoPostal.Leave += new System.EventHandler(this.objZalvovexTextEditor_CodigoPostal_Leave);
            // 
            // objLabel_Email
            // 
            this.objLabel_Email.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_Email.Location = new System.Drawing.Point(8, 86);
            this.objLabel_Email.Name = "objLabel_Email";
            this.objLabel_Email.Size = new System.Drawing.Size(84, 14);
            this.objLabel_Email.TabIndex = 20;
            this.objLabel_Email.Text = "E-mail";
            // 
            // objZalvovexDateTimeEditor_FechaContactoInicial
            // 
            this.objZalvovexDateTimeEditor_FechaContactoInicial.Clave = false;
            this.objZalvovexDateTimeEditor_FechaContactoInicial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditor_FechaContactoInicial.Location = new System.Drawing.Point(101, 109);
            this.objZalvovexDateTimeEditor_FechaContactoInicial.ModificableDiseño = true;
            this.objZalvovexDateTimeEditor_FechaContactoInicial.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditor_FechaContactoInicial.ModificableVisible = true;
            this.objZalvovexDateTimeEditor_FechaContactoInicial.Name = "objZalvovexDateTimeEditor_FechaContactoInicial";
            this.objZalvovexDateTimeEditor_FechaContactoInicial.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditor_FechaContactoInicial.Size = new System.Drawing.Size(142, 21);
            this.objZalvovexDateTimeEditor_FechaContactoInicial.SoloLectura = false;
            this.objZalvovexDateTimeEditor_FechaContactoInicial.TabIndex = 4;
            // 
            // objZalvovexDateTimeEditor_FechaProximoContacto
            // 
            this.objZalvovexDateTimeEditor_FechaProximoContacto.Clave = false;
            this.objZalvovexDateTimeEditor_FechaProximoContacto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditor_FechaProximoContacto.Location = new System.Drawing.Point(101, 135);
            this.objZalvovexDateTimeEditor_FechaProximoContacto.ModificableDiseño = true;
            this.objZalvovexDateTimeEditor_FechaProximoContacto.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditor_FechaProximoContacto.ModificableVisible = true;
            this.objZalvovexDateTimeEditor_FechaProximoContacto.Name = "objZalvovexDateTimeEditor_FechaProximoContacto";
            this.objZalvovexDateTimeEditor_FechaProximoContacto.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditor_FechaProximoContacto.Size = new System.Drawing.Size(142, 21);
            this.objZalvovexDateTimeEditor_FechaProximoContacto.SoloLectura = false;
            this.objZalvovexDateTimeEditor_FechaProximoContacto.TabIndex = 5;
            // 
            // objLabel_ProximoContacto
            // 
            this.objLabel_ProximoContacto.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_ProximoContacto.Location = new System.Drawing.Point(8, 137);
            this.objLabel_ProximoContacto.Name = "objLabel_ProximoContacto";
            this.objLabel_ProximoContacto.Size = new System.Drawing.Size(77, 14);
            this.objLabel_ProximoContacto.TabIndex = 29;
            this.objLabel_ProximoContacto.Text = "Próximo Cont.";
            // 
            // objLabel_ContactoInicial
            // 
            this.objLabel_ContactoInicial.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_ContactoInicial.Location = new System.Drawing.Point(8, 112);
            this.objLabel_ContactoInicial.Name = "objLabel_ContactoInicial";
            this.objLabel_ContactoInicial.Size = new System.Drawing.Size(84, 14);
            this.objLabel_ContactoInicial.TabIndex = 27;
            this.objLabel_ContactoInicial.Text = "Contacto Inicial";
            // 
            // objZalvovexTextEditor_Email
            // 
            this.objZalvovexTextEditor_Email.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexTextEditor_Email.AutoSize = false;
            this.objZalvovexTextEditor_Email.Clave = false;
            this.objZalvovexTextEditor_Email.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Email.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_Email.Location = new System.Drawing.Point(101, 83);
            this.objZalvovexTextEditor_Email.MaxLength = 50;
            this.objZalvovexTextEditor_Email.ModificableDiseño = true;
            this.objZalvovexTextEditor_Email.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Email.ModificableVisible = false;
            this.objZalvovexTextEditor_Email.Name = "objZalvovexTextEditor_Email";
            this.objZalvovexTextEditor_Email.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Email.Size = new System.Drawing.Size(354, 20);
            this.objZalvovexTextEditor_Email.SoloLectura = false;
            this.objZalvovexTextEditor_Email.TabIndex = 3;
            // 
            // objZalvovexButtonMails
            // 
            this.objZalvovexButtonMails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonMails.Clave = false;
            this.objZalvovexButtonMails.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonMails.Location = new System.Drawing.Point(877, 416);
            this.objZalvovexButtonMails.ModificableDiseño = true;
            this.objZalvovexButtonMails.ModificableHabilitado = true;
            this.objZalvovexButtonMails.ModificableVisible = true;
            this.objZalvovexButtonMails.Name = "objZalvovexButtonMails";
            this.objZalvovexButtonMails.ZalvovexVisible = true;
            this.objZalvovexButtonMails.Size = new System.Drawing.Size(78, 23);
            this.objZalvovexButtonMails.SoloLectura = false;
            this.objZalvovexButtonMails.TabIndex = 13;
            this.objZalvovexButtonMails.Text = "Mails";
            this.objZalvovexButtonMails.Click += new System.EventHandler(this.objZalvovexButtonMails_Click);
            // 
            // objZalvovexButtonDocumentos
            // 
            this.objZalvovexButtonDocumentos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonDocumentos.Clave = false;
            this.objZalvovexButtonDocumentos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonDocumentos.Location = new System.Drawing.Point(793, 416);
            this.objZalvovexButtonDocumentos.ModificableDiseño = true;
            this.objZalvovexButtonDocumentos.ModificableHabilitado = true;
            this.objZalvovexButtonDocumentos.ModificableVisible = true;
            this.objZalvovexButtonDocumentos.Name = "objZalvovexButtonDocumentos";
            this.objZalvovexButtonDocumentos.ZalvovexVisible = true;
            this.objZalvovexButtonDocumentos.Size = new System.Drawing.Size(78, 23);
            this.objZalvovexButtonDocumentos.SoloLectura = false;
            this.objZalvovexButtonDocumentos.TabIndex = 12;
            this.objZalvovexButtonDocumentos.Text = "Documentos";
            this.objZalvovexButtonDocumentos.Click += new System.EventHandler(this.objZalvovexButtonDocumentos_Click);
            // 
            // Panel_CodigoCliente
            // 
            this.Panel_CodigoCliente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_CodigoCliente.Controls.Add(this.Label_CodigoCliente);
            this.Panel_CodigoCliente.Controls.Add(this.objZalvovexTextEditorCodigo);
            this.Panel_CodigoCliente.Controls.Add(this.objZalvovexButton_BuscarCliente);
            this.Panel_CodigoCliente.Location = new System.Drawing.Point(4, 6);
            this.Panel_CodigoCliente.Name = "Panel_CodigoCliente";
            this.Panel_CodigoCliente.Size = new System.Drawing.Size(179, 30);
            this.Panel_CodigoCliente.TabIndex = 0;
            // 
            // Label_CodigoCliente
            // 
            this.Label_CodigoCliente.BackColor = System.Drawing.Color.Transparent;
            this.Label_CodigoCliente.Location = new System.Drawing.Point(8, 7);
            this.Label_CodigoCliente.Name = "Label_CodigoCliente";
            this.Label_CodigoCliente.Size = new System.Drawing.Size(81, 14);
            this.Label_CodigoCliente.TabIndex = 0;
            this.Label_CodigoCliente.Text = "Código Cliente";
            // 
            // objZalvovexTextEditorCodigo
            // 
            this.objZalvovexTextEditorCodigo.AutoSize = false;
            this.objZalvovexTextEditorCodigo.Clave = false;
            this.objZalvovexTextEditorCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorCodigo.Location = new System.Drawing.Point(107, 4);
            this.objZalvovexTextEditorCodigo.MaxLength = 5;
            this.objZalvovexTextEditorCodigo.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigo.ModificableVisible = false;
            this.objZalvovexTextEditorCodigo.Name = "objZalvovexTextEditorCodigo";
            this.objZalvovexTextEditorCodigo.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigo.Size = new System.Drawing.Size(41, 20);
            this.objZalvovexTextEditorCodigo.SoloLectura = false;
            this.objZalvovexTextEditorCodigo.TabIndex = 0;
            this.objZalvovexTextEditorCodigo.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigo_ValueChanged);
            this.objZalvovexTextEditorCodigo.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigo_Leave);
            // 
            // objZalvovexButton_BuscarCliente
            // 
            this.objZalvovexButton_BuscarCliente.Clave = false;
            this.objZalvovexButton_BuscarCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscarCliente.Location = new System.Drawing.Point(150, 4);
            this.objZalvovexButton_BuscarCliente.ModificableDiseño = true;
            this.objZalvovexButton_BuscarCliente.ModificableHabilitado = true;
            this.objZalvovexButton_BuscarCliente.ModificableVisible = true;
            this.objZalvovexButton_BuscarCliente.Name = "objZalvovexButton_BuscarCliente";
            this.objZalvovexButton_BuscarCliente.ZalvovexVisible = true;
            this.objZalvovexButton_BuscarCliente.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscarCliente.SoloLectura = false;
            this.objZalvovexButton_BuscarCliente.TabIndex = 1;
            this.objZalvovexButton_BuscarCliente.Click += new System.EventHandler(this.objZalvovexButton_BuscarCliente_Click);
            // 
            // objErrorProviderCodigoComercial
            // 
            this.objErrorProviderCodigoComercial.ContainerControl = this;
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
            // 
            // objZalvovexButtonCancel
            // 
            this.objZalvovexButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCancel.Clave = false;
            this.objZalvovexButtonCancel.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancel.Location = new System.Drawing.Point(852, 10);
            this.objZalvovexButtonCancel.ModificableDiseño = true;
            this.objZalvovexButtonCancel.ModificableHabilitado = true;
            this.objZalvovexButtonCancel.ModificableVisible = true;
            this.objZalvovexButtonCancel.Name = "objZalvovexButtonCancel";
            this.objZalvovexButtonCancel.ZalvovexVisible = true;
            this.objZalvovexButtonCancel.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonCancel.SoloLectura = false;
            this.objZalvovexButtonCancel.TabIndex = 19;
            this.objZalvovexButtonCancel.Text = "Cancelar [Esc]";
            this.objZalvovexButtonCancel.Click += new System.EventHandler(this.objZalvovexButtonCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.objZalvovexTextEditor_DescripcionPresupuesto);
            this.groupBox2.Location = new System.Drawing.Point(4, 411);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(364, 73);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Desc. Presupuesto";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.objZalvovexTextEditor_Observaciones);
            this.groupBox3.Location = new System.Drawing.Point(374, 411);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(413, 73);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Observaciones";
            // 
            // FormClientes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(962, 648);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.objZalvovexButtonCancel);
            this.Controls.Add(this.objPanel_DatosContacto);
            this.Controls.Add(this.objZalvovexButton_NuevoRegistro);
            this.Controls.Add(this.objZalvovexButton_NuevaLinea);
            this.Controls.Add(this.objZalvovexButton_Atras);
            this.Controls.Add(this.objZalvovexLabel_NumeroRegistro);
            this.Controls.Add(this.objZalvovexButton_Adelante);
            this.Controls.Add(this.objZalvovexButton_Primero);
            this.Controls.Add(this.objZalvovexTextEditor_NumeroRegistro);
            this.Controls.Add(this.objZalvovexLabel_de);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexButton_Eliminar);
            this.Controls.Add(this.objZalvovexButton_Ultimo);
            this.Controls.Add(this.objPanel_Prioridad2);
            this.Controls.Add(this.objZalvovexButtonMails);
            this.Controls.Add(this.Panel_DatosEmpresa);
            this.Controls.Add(this.objZalvovexButtonDocumentos);
            this.Controls.Add(this.Panel_CodigoCliente);
            this.Controls.Add(this.objZalvovexWinGrid_Clientes);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormClientes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Clientes";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closed += new System.EventHandler(this.FormClientes_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormClientes_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Clientes)).EndInit();
            this.objPanel_DatosContacto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CargoPersonaContacto1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CargoPersonaContacto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_PersonaContacto1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_MovilPersonaContacto1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_EmailPersonaContacto1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_EmailPersonaContacto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_MovilPersonaContacto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_PersonaContacto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NumeroRegistro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionPresupuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNombreEmpresa)).EndInit();
            this.objPanel_Prioridad2.ResumeLayout(false);
            this.objPanel_Prioridad2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_Prioridad1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Observaciones)).EndInit();
            this.Panel_DatosEmpresa.ResumeLayout(false);
            this.Panel_DatosEmpresa.PerformLayout();
            this.copiarPromGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fechaVentaDateTimeEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.origenContactoComboEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movilEmpTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoComercial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreComercial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPorcentajeAproximacionCierre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_Estado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditor_Importe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Fax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Cif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Telefono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Direccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Poblacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditor_FechaContactoInicial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditor_FechaProximoContacto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Email)).EndInit();
            this.Panel_CodigoCliente.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoComercial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Wires the whole screen. It loads combos, sets defaults, defines the grid columns, picks
        /// the grid role, binds every editor to a header column, calls ClassCabecera.Inicializar
        /// and then fills the derived fields. The order matters: all Insertar bindings must precede
        /// Inicializar.
        /// </summary>
        private void InitializeForm() 
        {
            //Titulo pantalla
            this.Text="Clientes";
            // New screens default the salesperson to the logged-in user;
            // objZalvovexButton_NuevoRegistro_Click resets it to the same value.
            objZalvovexTextEditor_CodigoComercial.Text = DatosUserGeneral.Nombre;
            // Hides the group-by area so the follow-up lines show as a flat list.
            objZalvovexWinGrid_Clientes.DisplayLayout.GroupByBox.Hidden = true;
            // Matches the unchecked default so a record saved without touching the check stores
            // "N".
            desestimadoCheckEditor.Tag = "N";
            // Outside development mode the copy-to-promotora group is hidden, and F6 checks that
            // same Visible flag, so both the button and the key are disabled.
            if (!Configuration.DevelopmentMode)
            {
                copiarPromGroupBox.Visible = false;    
            }

            // This connection is used for the client SQL and the two ComboClass setups; the other
            // calls fetch their own connection.
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();

            // Cargamos dibujos de los botones
            cargarDibujosBotones();
            // Cargamos los combos estáticos
            LogicaNegocio.cargarComboEstadoCliente(objZalvovexComboEditor_Estado);
            // Origin-of-contact values; the designer sorts this combo ascending.
            LogicaNegocio.cargarComboOrigenContacto(origenContactoComboEditor);
            
            // Inicializar ErrorProvider
            inicializarErrorProviders();

            // Cargamos los combos de datos exteros
            LogicaNegocio.cargarComboImportancia(objZalvovexComboEditor_Prioridad1);
			
            // Valores por defecto 
            objZalvovexDateTimeEditor_FechaContactoInicial.Tag = DateTime.Now;
            // Both date editors carry the moment the form was built in their Tag.
            objZalvovexDateTimeEditor_FechaProximoContacto.Tag = DateTime.Now;
            // Shows date and time down to seconds with AM/PM for the next-contact date.
            objZalvovexDateTimeEditor_FechaProximoContacto.MaskInput = "{LOC}dd/mm/yyyy hh:mm:ss tt";

            //Información del Grid
            DataTable objDatatable=new DataTable();
            // Empty table and set passed by reference to both controllers, which fill them.
            DataSet   objDataset=new DataSet();
            //Cabecera
            String strSelect=VelvoRia.SQLOrathor.Tablas.Net14ClientesCab.GetSqlClientesPorUsuario(DatosUserGeneral.Nombre, objBBDD);
            // The header SQL is built for the logged-in user; the line SQL takes no parameters.
            String strSelectLineas = VelvoRia.SQLOrathor.Tablas.Net14ClientesLin.GetSQLSeguimientoCliente();

            // The table-name array tells the grid controller which table its rows belong to.
            objZalvovexGridClass=new ZalvovexGridClass(ref objZalvovexWinGrid_Clientes,ref objDataset,false,BBDDOrathor.GetConexionPrincipal(), new string[]{"Net14ClientesLin"});
            // The designer wires objZalvovexWinGrid_Clientes_AfterRowInsert, which fills the
            // client, user, user-name and date cells of each new row.
            objZalvovexGridClass.anularEventoAfterRowInsert();
            // Done before the columns are inserted.
            objZalvovexGridClass.inicializarEventos();
            // The column keys defined here are the ones read by crearFilaVacia, AfterRowInsert and
            // BeforeRowsDeleted; renaming one breaks those lookups.
            objZalvovexGridClass.InsertarColumnaGrid( "ClientesLinCodigo", "Autonumérico", 50, 5, 50, 5, true, true, false, "Izquierda", 0);
            objZalvovexGridClass.InsertarColumnaGrid( "ClientesCodigo", "C. Cliente", 50, 5, 50, 5, false, true, false, "Izquierda", 0);
            objZalvovexGridClass.InsertarColumnaGrid( "UsuariosCodigo", "C. Usuario", 50, 5, 50, 5, false, true, false, "Izquierda", 0);
            objZalvovexGridClass.InsertarColumnaGrid( "ClientesLinFecha", "Fecha", 90, 5, 90, 30, false, true, true, "Izquierda", 0);
            // The description column is the widest one and is where crearFilaVacia puts the
            // cursor.
            objZalvovexGridClass.InsertarColumnaGrid( "ClientesLinDescripcion", "Descripción", 690, 5, 660, 30000, false, false, true, "Izquierda", 0);
            objZalvovexGridClass.InsertarColumnaGrid( "UsuariosNombre", "Usuario", 150, 5, 150, 5, false, true, true, "Izquierda", 0);

            // Same screen id as the one used for localisation and the permission check below.
            objZalvovexGridClass.IdFormulario = "140001";

            //Cambia los Windows por FormularioID+"-Grid" para que coincida con la tabla de RolesOrathor540 a la hora de saber
            //el formulario orathor a la que está asociado el grid
            objZalvovexWinGrid_Clientes.Tag = "140001-1";
            // The grid id becomes "140001-1", taken back from the Tag so the two always agree.
            objZalvovexGridClass.IdGrid = objZalvovexWinGrid_Clientes.Tag.ToString();
           
            // Scans roles until the first one with permission for 140001. Example: roles A (no), B
            // (yes), C gives IdRol = B's code and C is never read. With no match lFlag stays false
            // and IdRol is left unset.
            bool lFlag = false;
            RolOrathor objRol = null;
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !lFlag; i++)
            {
                objRol = roles.getAt(i);
                lFlag = objRol.tienePermisos("140001");
            }
            // objRol holds the last role tried even on failure, so the flag, not objRol, decides
            // whether it is used.
            if (lFlag)
            {
                objZalvovexGridClass.IdRol = ((objRol != null) ? objRol.Codigo : "");
            }

            //Columnas Externas
            objZalvovexGridClass.setColumnaExterna("UsuariosNombre", true, 2);
            
            // The grid column UsuariosNombre is paired with UserNom in Usersg, and these two lists
            // pair UserCod with the grid's UsuariosCodigo.
            ArrayList CodigoBusqueda = new ArrayList();
            ArrayList CodigoActualizar = new ArrayList();
            CodigoBusqueda.Add("UserCod");
            CodigoActualizar.Add("UsuariosCodigo");
            objZalvovexGridClass.setParametrosColExterna("UsuariosNombre", "UserNom", "Usersg", CodigoBusqueda, CodigoActualizar);

            //Objeto de Cabecera
            objClassCabecera=new ClassCabecera("Net14ClientesCab","Net14ClientesLin",strSelect,strSelectLineas,ref objDatatable,ref objDataset,ref objZalvovexTextEditor_NumeroRegistro, ref objZalvovexLabel_NumeroRegistro, ref objZalvovexGridClass, BBDDOrathor.GetConexionPrincipal());
            // These seven calls come before SetBotones; the Click events of the same buttons are
            // handled by this form's own methods.
            objClassCabecera.anularBotonAnterior_Click();
            objClassCabecera.anularBotonBorrar_Click();
            objClassCabecera.anularBotonConfirmar_Click();
            objClassCabecera.anularBotonPrimero_Click();
            objClassCabecera.anularBotonRefrescar_Click();
            objClassCabecera.anularBotonSiguiente_Click();
            objClassCabecera.anularBotonUltimo_Click();
            
            //Botonoes de control de Filas
            objClassCabecera.SetBotones(ref objZalvovexButton_Eliminar, ref objZalvovexButton_Atras, ref objZalvovexButton_Adelante, ref objZalvovexButton_Primero, ref objZalvovexButton_Ultimo, ref objZalvovexButton_Refrescar, ref objZalvovexButton_Confirmar);
            
            //Configuración de la busqueda
            //Si es de tipo numérico el tipo podría ser System.Int16, System.Int32, System.Int64(Long)

            objClassCabecera.InsertarClaveEditor(ref objZalvovexTextEditorCodigo, "ClientesCodigo", "System.Int32");

            //Relacion entre campo datos y objetos visuales
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditor_Prioridad1, "ClientesPrioridad");
            // The empty-name check in comprobacionesErrorProvider reads this editor.
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditor_NombreEmpresa, "ClientesNombreEmpresa", "System.String");
            // Country, province and town are bound, but the designer disables their editors and
            // this form writes them from the postal key.
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPais, "ClientesPais", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorProvincia, "ClientesProvincia", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditor_Poblacion, "ClientesPoblacion", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditor_Direccion, "ClientesDireccion", "System.String");
            // The header stores the numeric postal key, not the visible five-character code.
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorCP, "ClientesCodigoPostal");

            objClassCabecera.InsertarTextEditor( ref objZalvovexTextEditor_Cif, "ClientesCIF", "System.String");
            objClassCabecera.InsertarTextEditor( ref objZalvovexTextEditor_Telefono, "ClientesTelefono", "System.String");
            objClassCabecera.InsertarTextEditor( ref objZalvovexTextEditor_Email, "ClientesEmail", "System.String");
            objClassCabecera.InsertarTextEditor( ref objZalvovexTextEditor_Fax, "ClientesFax", "System.String");
            objClassCabecera.InsertarDateTime( ref objZalvovexDateTimeEditor_FechaContactoInicial, "ClientesFechaInicio");
            objClassCabecera.InsertarDateTime( ref objZalvovexDateTimeEditor_FechaProximoContacto, "ClientesFechaProxContacto");
            objClassCabecera.InsertarTextEditor( ref objZalvovexTextEditor_PersonaContacto1, "ClientesPerCont1", "System.String");
            objClassCabecera.InsertarTextEditor( ref objZalvovexTextEditor_PersonaContacto2, "ClientesPerCont2", "System.String");
            objClassCabecera.InsertarTextEditor( ref objZalvovexTextEditor_MovilPersonaContacto1, "ClientesPerCont1Movil", "System.String");
            objClassCabecera.InsertarTextEditor( ref objZalvovexTextEditor_MovilPersonaContacto2, "ClientesPerCont2Movil", "System.String");
            objClassCabecera.InsertarTextEditor( ref objZalvovexTextEditor_CargoPersonaContacto1, "ClientesPerCont1Cargo", "System.String");
            objClassCabecera.InsertarTextEditor( ref objZalvovexTextEditor_CargoPersonaContacto2, "ClientesPerCont2Cargo", "System.String");
            objClassCabecera.InsertarTextEditor( ref objZalvovexTextEditor_EmailPersonaContacto1, "ClientesPerCont1Email", "System.String");
            objClassCabecera.InsertarTextEditor( ref objZalvovexTextEditor_EmailPersonaContacto2, "ClientesPerCont2Email", "System.String");
            objClassCabecera.InsertarTextEditor( ref objZalvovexTextEditor_Observaciones, "ClientesObservaciones", "System.String");
            objClassCabecera.InsertarCurrencyEditor( ref objZalvovexCurrencyEditor_Importe, "ClientesImporte");
            objClassCabecera.InsertarComboBox( ref objZalvovexComboEditor_Estado, "ClientesEstado");
            objClassCabecera.InsertarTextEditor( ref objZalvovexTextEditor_DescripcionPresupuesto, "ClientesDescripcionPresupuesto", "System.String");
            // Stores the salesperson code typed in the code editor.
            objClassCabecera.InsertarTextEditor( ref objZalvovexTextEditor_CodigoComercial, "UsuariosCodigo", "System.String");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexTextEditorPorcentajeAproximacionCierre, "PorcentajeAproximacionCierre");
            objClassCabecera.InsertarComboBox(ref origenContactoComboEditor, "ClientesOrigenContacto");
            objClassCabecera.InsertarTextEditor(ref movilEmpTextEditor, "ClientesMovil", "System.String");
            objClassCabecera.InsertarDateTime(ref fechaVentaDateTimeEditor, "ClientesFechaVenta");
            // Bound as a string, so the stored value follows the S or N convention kept in the
            // check's Tag.
            objClassCabecera.InsertarCheck(ref desestimadoCheckEditor, "ClientesDesestimado", "System.String");
            
            // Runs after every Insertar binding so ClassCabecera knows all its columns.
            objClassCabecera.Inicializar();

            
                        
            // Rellenar Campos externos
            ActualizarCamposExternos();

            // Estado and origin combos are also set from Net14Estados and Net14OrigenContacto
            // after loading by LogicaNegocio, each with a code and a description column.
            ComboClass objComboClassEstado=new ComboClass(ref objZalvovexComboEditor_Estado);
            objComboClassEstado.SetComboEditable("Net14Estados","CodigoEstado","Descripcion",objBBDD);

            ComboClass objComboClassOrigenCont = new ComboClass(ref origenContactoComboEditor);
            objComboClassOrigenCont.SetComboEditable("Net14OrigenContacto", "Codigo", "Descripcion", objBBDD);

            // Applies the fixed grid look once the data is bound.
            GridCliente();
        }

        /// <summary>
        /// Creates the core on first use and reuses it afterwards.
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
        /// Fills every read-only field after a record moves or loads. The salesperson name comes
        /// from its code, then the postal code, town, province and country come from the hidden
        /// numeric key. An empty key counts as 0, and each lookup opens a fresh main connection.
        /// </summary>
        private void ActualizarCamposExternos()
        {
            objZalvovexTextEditor_NombreComercial.Text = LogicaNegocio.NombreUsuario(objZalvovexTextEditor_CodigoComercial.Text);
            // Any earlier unknown-salesperson icon is dropped whenever fields are recomputed.
            objErrorProviderCodigoComercial.SetError(objZalvovexTextEditor_CodigoComercial, "");
            // Example: a key of 0 from an empty editor is passed to all four lookups.
            objZalvovexTextEditor_Poblacion.Text = CPostale.Poblacion(Convert.ToInt64((objZalvovexNumericEditorCP.Text.Trim() == "" ? "0" : objZalvovexNumericEditorCP.Text.Trim())), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditor_CodigoPostal.Text = CPostale.CodigoPostal(Convert.ToInt64((objZalvovexNumericEditorCP.Text == "" ? "0" : objZalvovexNumericEditorCP.Text)), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorProvincia.Text = CPostale.ProvinciaDesc(Convert.ToInt64((objZalvovexNumericEditorCP.Text == "" ? "0" : objZalvovexNumericEditorCP.Text)), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorPais.Text = CPostale.Pais(Convert.ToInt64((objZalvovexNumericEditorCP.Text == "" ? "0" : objZalvovexNumericEditorCP.Text)), BBDDOrathor.GetConexionPrincipal());
        }

        /// <summary>
        /// Assigns images only; the buttons' text comes from the designer.
        /// </summary>
        private void cargarDibujosBotones()
        {
            objZalvovexButton_Confirmar.Appearance.Image =  Imagenes.GetBotonConfirmar();
            objZalvovexButton_Eliminar.Appearance.Image = Imagenes.GetBotonEliminar();
            objZalvovexButton_BuscarCliente.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
            objZalvovexButton_NuevoRegistro.Appearance.Image = Imagenes.GetBotonInsertarRegistro();
            objZalvovexButton_NuevaLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objZalvovexButton_BuscarComercial.Appearance.Image = Imagenes.GetBotonBuscarGenerico();
            objZalvovexButtonBuscarCP.Appearance.Image = Imagenes.GetBotonBuscarGenerico();
        }

        /// <summary>
        /// Puts the error icons left of the name and salesperson editors with a 2-pixel gap.
        /// </summary>
        private void inicializarErrorProviders()
        {
            objErrorProviderNombreEmpresa.SetIconAlignment(objZalvovexTextEditor_NombreEmpresa, ErrorIconAlignment.MiddleLeft);
            objErrorProviderNombreEmpresa.SetIconPadding(objZalvovexTextEditor_NombreEmpresa, 2);
            objErrorProviderCodigoComercial.SetIconAlignment(objZalvovexTextEditor_CodigoComercial, ErrorIconAlignment.MiddleLeft);
            objErrorProviderCodigoComercial.SetIconPadding(objZalvovexTextEditor_CodigoComercial, 2);
        }

        /// <summary>
        /// Validates before saving and reports all failing fields at once, because each check sets
        /// its icon and clears the flag instead of returning early. A new record uses code "0",
        /// which passes the numeric test. A blank salesperson code is allowed. The postal checks
        /// run only when a visible code is present.
        /// </summary>
        private bool comprobacionesErrorProvider()
        {
            bool lFlag = true;
            if (!NumberUtil.isLongNumber(objZalvovexTextEditorCodigo.Text))
            {
                objErrorProvider.SetError(objZalvovexTextEditorCodigo, "Código Inválido!");
                lFlag = false;
            }
            if (objZalvovexTextEditor_NombreEmpresa.Text.Equals(String.Empty))
            {
                objErrorProviderNombreEmpresa.SetError(objZalvovexTextEditor_NombreEmpresa, "No puede crear un cliente sin nombre");
                lFlag = false;
            }
            // Only a non-empty code is checked, against the user table after trimming.
            if (!objZalvovexTextEditor_CodigoComercial.Text.Equals("") && !LogicaNegocio.IsCodigoUsuarioEnBBDD(objZalvovexTextEditor_CodigoComercial.Text.Trim()))
            {
                objErrorProviderCodigoComercial.SetError(objZalvovexTextEditor_CodigoComercial, "No existe ningún comercial con este código");
                lFlag = false;
            }
            // The existence test and the province/country test run only for a non-empty code; with
            // the code blank both are skipped.
            if (objZalvovexTextEditor_CodigoPostal.Text != "")
            {
                if (!VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(objZalvovexTextEditor_CodigoPostal.Text, BBDDOrathor.GetConexionPrincipal()))
                {
                    objErrorProvider.SetError(objZalvovexTextEditor_CodigoPostal, "Código postal no existe o no se ha ingresado correctamente");
                    lFlag = false;
                }

                // Checks the province and country boxes as they stand, which come from the postal
                // key rather than from what was typed.
                if(!ProvinciaEnPais())
                {
                    objErrorProvider.SetError(objZalvovexTextEditorProvincia, "Provincia y Pais no coinciden.");
                    lFlag = false;
                }
            }
            // Writes every grid cell's text to the console; it has no effect on the returned flag.
            for (Int32 x = 0; x < objZalvovexWinGrid_Clientes.Rows.Count; x++)
            {
                for (Int32 y = 0; y < objZalvovexWinGrid_Clientes.Rows[x].Cells.Count; y++)
                {
                    Console.WriteLine("Text : " + objZalvovexWinGrid_Clientes.Rows[x].Cells[y].Text);
                }
            }
            return lFlag;
        }

        /// <summary>
        /// Returns true when either province or country is empty, and otherwise asks the database
        /// whether that province belongs to that country.
        /// </summary>
        private Boolean ProvinciaEnPais()
        {
            Boolean blOK = true;

            if (!objZalvovexTextEditorProvincia.Text.Equals(String.Empty) && !objZalvovexTextEditorPais.Text.Equals(String.Empty))
                blOK = Provinci.ExisteProvinciaEnPais(objZalvovexTextEditorProvincia.Text, objZalvovexTextEditorPais.Text, BBDDOrathor.GetConexionPrincipal());

            return blOK;
        }

        /// <summary>
        /// Entry point for another form. It loads the given client straight through
        /// RefrescarPorClave without the role switch used by refresh, and does not call
        /// GridCliente.
        /// </summary>
        public void cargarFormPrincipaldesdeFormInforme(long iCodigoCliente)
        {
            objZalvovexTextEditorCodigo.Text = iCodigoCliente.ToString();
            objClassCabecera.RefrescarPorClave();
            ActualizarCamposExternos();
        }

        /// <summary>
        /// Clears the name error as soon as the text changes.
        /// </summary>
        private void objZalvovexTextEditor_NombreEmpresa_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProviderNombreEmpresa.SetError(objZalvovexTextEditor_NombreEmpresa, "");
        }

        /// <summary>
        /// Clears the screen, sets the key to "0", lets ClassCabecera process the key, then
        /// recomputes derived fields and focuses the code editor.
        /// </summary>
        private void objZalvovexButton_InsertarRegistro_Click(object sender, System.EventArgs e)
        {
            objClassCabecera.LimpiarPantalla();
            objZalvovexTextEditorCodigo.Text = "0";
            objClassCabecera.TabularClave();
            ActualizarCamposExternos();
            objZalvovexTextEditorCodigo.Focus();
        }

        /// <summary>
        /// Adds a follow-up line when a client code is present. An empty code only shows a message.
        /// </summary>
        private void objZalvovexButtonInsertar_Linea_Click(object sender, System.EventArgs e)
        {
            String sCodigoCliente = objZalvovexTextEditorCodigo.Text.TrimEnd();
            if (sCodigoCliente.Equals(""))
            {
                ZalvovexMessageBox.Show("Para anotar gestiones debe tener una cliente seleccionado");
            }
            else
            {
                // This branch checks the client code against the user table, while
                // objZalvovexButton_NuevaLinea_Click checks it against the client header table.
                if (LogicaNegocio.IsCodigoUsuarioEnBBDD(sCodigoCliente))
                {
                    // The code passed that check, so the empty row is added at once.
                    crearFilaVacia();
                }
                else
                {
                    // A Yes answer runs validation, and only if it passes does it save the header
                    // before adding the row; No does nothing.
                    DialogResult dr = ZalvovexMessageBox.Show("Para anotar gestiones, el cliente debe estar ingresado en la base de datos.\nSi usted está creándolo por primera vez, primero deberá confirmar.\n\n¿Desea confirmar ahora?", "Advertencia de seguridad", ZalvovexMessageBox.ZalvovexButtons.YesNo);
                    if (dr.Equals(DialogResult.Yes) && comprobacionesErrorProvider())
                    {
                        try
                        {
                            // Saving comes first so the new row refers to a client already stored.
                            objClassCabecera.Confirmar();
                            crearFilaVacia();
                        }
                        catch (Exception ex)
                        {
                            FormException formEX = new FormException(ex);
                            formEX.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds an empty follow-up row and fills it for the current client and user. It relies on
        /// CrearFilaVacia leaving the new row as ActiveRow.
        /// </summary>
        private void crearFilaVacia()
        {
            objZalvovexGridClass.CrearFilaVacia();
            // The code comes from the editor as text, so a row gets whatever code is on screen.
            objZalvovexWinGrid_Clientes.ActiveRow.Cells["ClientesCodigo"].Value = objZalvovexTextEditorCodigo.Text;
            objZalvovexWinGrid_Clientes.ActiveRow.Cells["UsuariosCodigo"].Value = DatosUserGeneral.Nombre;
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            String[] codigoUsuario = UserSG.GetUserSgByCode(DatosUserGeneral.Nombre, objBBDD);
            // Index 1 of the user row is taken as the display name, trimmed.
            objZalvovexWinGrid_Clientes.ActiveRow.Cells["UsuariosNombre"].Value = codigoUsuario[1].Trim();
            objZalvovexWinGrid_Clientes.ActiveRow.Cells["ClientesLinFecha"].Value = DateTime.Now;
            // Puts the cursor in the description cell and opens it for typing.
            objZalvovexWinGrid_Clientes.ActiveRow.Cells["ClientesLinDescripcion"].Activate();
            objZalvovexWinGrid_Clientes.PerformAction(UltraGridAction.EnterEditMode, false, false);
        }

        /// <summary>
        /// Starts a new client. It clears the screen and the salesperson name, sets the key to "0",
        /// recomputes derived fields, and then sets the salesperson code.
        /// </summary>
        private void objZalvovexButton_NuevoRegistro_Click(object sender, System.EventArgs e)
        {
            try
            {
                objClassCabecera.LimpiarPantalla();
                limpiarCamposDeLectura();
                objZalvovexTextEditorCodigo.Text = "0";
                // Runs before the salesperson code is set, so the name is then refilled by that
                // editor's ValueChanged handler.
                ActualizarCamposExternos();
                objZalvovexTextEditor_CodigoComercial.Text = DatosUserGeneral.Nombre;
                // Focus goes to the company name, the one field validation requires.
                objZalvovexTextEditor_NombreEmpresa.Focus();
            }
            catch (Exception ex)
            {
                FormException formEX = new FormException(ex);
                formEX.ShowDialog();
            }
        }

        /// <summary>
        /// Same flow as objZalvovexButton_InsertarRegistro's line handler, but the client code is
        /// checked against the header table. A code that is not a number makes long.Parse throw,
        /// and the catch shows the exception form.
        /// </summary>
        private void objZalvovexButton_NuevaLinea_Click(object sender, System.EventArgs e)
        {
            // Reapplies the grid look before any row is added.
            GridCliente();

            String sCodigoCliente = objZalvovexTextEditorCodigo.Text.TrimEnd();
            if (sCodigoCliente.Equals(""))
            {
                ZalvovexMessageBox.Show("Para anotar gestiones debe tener una cliente seleccionado");
            }
            else
            {
                try
                {
                    if (Net14ClientesCab.IsCodigoCliente(long.Parse(sCodigoCliente), BBDDOrathor.GetConexionPrincipal()))
                    {
                        crearFilaVacia();
                    }
                    else
                    {
                        DialogResult dr = ZalvovexMessageBox.Show("Para anotar gestiones el cliente debe estar en BBDD, si esta usted creandolo por primera vez primero debera Confirmar ¿Desea Confirmar ahora?", "Advertencia de seguridad", ZalvovexMessageBox.ZalvovexButtons.YesNo);
                        // Validation runs only after a Yes, because of the short-circuit &&.
                        if (dr.Equals(DialogResult.Yes) && comprobacionesErrorProvider())
                        {
                            objClassCabecera.Confirmar();
                            crearFilaVacia();
                        }
                    }
                }
                catch (Exception ex)
                {
                    FormException formEX = new FormException(ex);
                    formEX.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Deletes the current client. First a separate statement deletes its rows in
        /// NET14ARCHIVOS, then ClassCabecera.Borrar runs, so a failure in Borrar leaves those
        /// archive rows deleted.
        /// </summary>
        private void objZalvovexButton_Eliminar_Click(object sender, System.EventArgs e)
        {
            try
            {
                //Antes de eliminar el cliente tenemos que eliminar todas las referencias en archivos
                BBDD bd = BBDDOrathor.GetConexionPrincipal();
                // The code is passed through TratarCadena before being put into the SQL text, and
                // compared with the trimmed column.
                String sql = "delete from NET14ARCHIVOS where TRIM(CLIENTESCODIGO) = " + bd.SQL.TratarCadena(objZalvovexTextEditorCodigo.Text);
                bd.ExecuteNonQuery(sql);
                objClassCabecera.Borrar();
                ActualizarCamposExternos();
            }
            catch (BrariTorException exGral)
            {
                // Code 25 is shown as a plain error box with the exception's own message; any
                // other library error opens the exception form.
                if (exGral.GetCodigo() == 25)
                {
                    ZalvovexMessageBox.Show(exGral.GetMensaje(), "Error", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Error);
                }
                else
                {
                    FormException formEX = new FormException(exGral);
                    formEX.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FormException formEX = new FormException(ex);
                formEX.ShowDialog();
            }
        }

        /// <summary>
        /// Same path as the F2 key when focus is outside the code editor.
        /// </summary>
        private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
        {
            parcheF2();
        }

        /// <summary>
        /// Reloads the client in the code editor if the user's access rule allows it. Text that is
        /// not a whole number returns without any message.
        /// </summary>
        private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
        {
            long codigoCliente;
            if (!long.TryParse(objZalvovexTextEditorCodigo.Text, out codigoCliente))
            return;
            try
            {
                BBDD bd = BBDDOrathor.GetConexionPrincipal();
                String[] codigoUsuario = UserSG.GetUserSgByCode(DatosUserGeneral.Nombre, bd);
                // Column 10 of the user row selects what the user may open: "C" their own clients
                // plus those of the users listed by UserSg5, "I" only their own clients, "T" any
                // client. Any other value does nothing at all. The same switch is repeated in
                // leaveCustomer and objZalvovexButton_BuscarCliente_Click and must be kept in step with
                // them.
                switch (codigoUsuario[10])
                {
                    //Codigo tratamiento
                    case "C":
                        // Cargar codigo de este tratamiento y dentro de este ya miramos si el cliente buscado 
                        // esta dentro del listado de usuarios
                        String[][] users = UserSg5.GetUserSg5ByCode(DatosUserGeneral.Nombre, bd);
                        // Example: two rows from UserSg5 give codigos of length 3: the user, then
                        // column 1 of each row.
                        String[] codigos = new String[users.Length+1];
                        codigos[0]=DatosUserGeneral.Nombre;
                        for (int i = 0; i < users.Length; i++)
                        {
                            codigos[i + 1] = users[i][1];
                        }
                        // Allowed when the client belongs to any of the listed users.
                        if (Net14ClientesCab.ClientePerteneceAComercial(codigos, codigoCliente, bd))
                        {
                            objClassCabecera.RefrescarPorClave();
                            ActualizarCamposExternos();
                        }
                        else
                        {
                            ZalvovexMessageBox.Show("El cliente de código <" + codigoCliente + "> no está asignado al usuario <" + DatosUserGeneral.Nombre + ">.", "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar,ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                        }
                        break;
                    //Comercial
                    case "I":
                        // Allowed only when the client belongs to the logged-in user.
                        if(Net14ClientesCab.ClientePerteneceAComercial(DatosUserGeneral.Nombre, codigoCliente, bd))
                        {
                            objClassCabecera.RefrescarPorClave();
                            ActualizarCamposExternos();
                        }
                        else
                        {
                            ZalvovexMessageBox.Show("El cliente de código <" + codigoCliente + "> no está asignado al usuario <" + DatosUserGeneral.Nombre + ">.", "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                            break; 
                        }    
                        
                        break;
                    //Tratamiento
                    case "T":
                        objClassCabecera.RefrescarPorClave();
                        ActualizarCamposExternos();
                        break;
                    default:
                        break;
                }
                // Runs for every rule, including a denied load and an unknown rule value.
                GridCliente();
            }
            catch (Exception ex)
            {
                FormException formEX = new FormException(ex);
                formEX.ShowDialog();
            }
        }
        
        /// <summary>
        /// Moves to the first record, then refreshes derived fields and the grid look; the move
        /// comes first because both read the new record.
        /// </summary>
        private void objZalvovexButton_Primero_Click(object sender, System.EventArgs e)
        {
            try
            {
                objClassCabecera.PrimerRegistro();
                ActualizarCamposExternos();
                GridCliente();
            }
            catch (Exception ex)
            {
                FormException formEX = new FormException(ex);
                formEX.ShowDialog();
            }
        }

        /// <summary>
        /// Moves back one record; errors go to the exception form.
        /// </summary>
        private void objZalvovexButton_Atras_Click(object sender, System.EventArgs e)
        {
            try
            {
                objClassCabecera.Anterior();
                ActualizarCamposExternos();
                GridCliente();
            }
            catch (Exception ex)
            {
                FormException formEX = new FormException(ex);
                formEX.ShowDialog();
            }

        }

        /// <summary>
        /// Moves forward one record; errors go to the exception form.
        /// </summary>
        private void objZalvovexButton_Adelante_Click(object sender, System.EventArgs e)
        {
            try
            {
                objClassCabecera.Siguiente();
                ActualizarCamposExternos();
                GridCliente();
            }
            catch (Exception ex)
            {
                FormException formEX = new FormException(ex);
                formEX.ShowDialog();
            }

        }

        /// <summary>
        /// Moves to the last record; errors go to the exception form.
        /// </summary>
        private void objZalvovexButton_Ultimo_Click(object sender, System.EventArgs e)
        {
            try
            {
                objClassCabecera.UltimoRegistro();
                ActualizarCamposExternos();
                GridCliente();
            }
            catch (Exception ex)
            {
                FormException formEX = new FormException(ex);
                formEX.ShowDialog();
            }
        }
     
        /// <summary>
        /// Leaving the code editor runs the same access rules as refresh.
        /// </summary>
        private void objZalvovexTextEditorCodigo_Leave(object sender, System.EventArgs e)
        {
            leaveCustomer();
        }

        /// <summary>
        /// Like refresh, but on success it clears the salesperson name and uses TabularClave
        /// instead of RefrescarPorClave, and it does not call GridCliente. A code that is not a
        /// whole number is ignored.
        /// </summary>
        private void leaveCustomer()
        {
            long codigoCliente;
            if (!long.TryParse(objZalvovexTextEditorCodigo.Text, out codigoCliente))
            return;
            try
            {
                BBDD bd = BBDDOrathor.GetConexionPrincipal();
                String[] codigoUsuario = UserSG.GetUserSgByCode(DatosUserGeneral.Nombre, bd);
                switch (codigoUsuario[10])
                {
                    //Codigo tratamiento
                    case "C":
                        // Cargar codigo de este tratamiento y dentro de este ya miramos si el cliente buscado 
                        // esta dentro del listado de usuarios
                        String[][] users = UserSg5.GetUserSg5ByCode(DatosUserGeneral.Nombre, bd);
                        String[] codigos = new String[users.Length + 1];
                        codigos[0] = DatosUserGeneral.Nombre;
                        for (int i = 0; i < users.Length; i++)
                        {
                            codigos[i + 1] = users[i][1];
                        }
                        // The allowed code list is built as in refresh: the user first, then
                        // column 1 of each UserSg5 row.
                        if (Net14ClientesCab.ClientePerteneceAComercial(codigos, codigoCliente, bd))
                        {
                            // The name box is cleared first so a stale name never stays if the
                            // lookup finds none.
                            limpiarCamposDeLectura();
                            objClassCabecera.TabularClave();
                            ActualizarCamposExternos();
                        }
                        else
                        {
                            ZalvovexMessageBox.Show("El cliente de código <" + codigoCliente + "> no está asignado al usuario <" + DatosUserGeneral.Nombre + ">.", "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                        }
                        break;
                    //Comercial
                    case "I":
                        if (Net14ClientesCab.ClientePerteneceAComercial(DatosUserGeneral.Nombre, codigoCliente, bd))
                        {
                            limpiarCamposDeLectura();
                            objClassCabecera.TabularClave();
                            ActualizarCamposExternos();
                        }
                        else
                        {
                            ZalvovexMessageBox.Show("El cliente de código <" + codigoCliente + "> no está asignado al usuario <" + DatosUserGeneral.Nombre + ">.", "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                            break;
                        }

                        break;
                    //Tratamiento
                    case "T":
                        limpiarCamposDeLectura();
                        objClassCabecera.TabularClave();
                        ActualizarCamposExternos();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                FormException formEX = new FormException(ex);
                formEX.ShowDialog();
            }
        }

        private void FormClientes_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter (13) or Tab (9) anywhere on the form reloads the record by key, with the same
            // role checks as the refresh button.
            if (e.KeyValue == 13 | e.KeyValue == 9)
            {
                try
                {
                    // Passing nulls is fine because the handler reads neither argument.
                    objZalvovexButton_Refrescar_Click(null, null);
                }
                catch (Exception ex)
                {
                    FormException formEX = new FormException(ex);
                    formEX.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens the client picker filtered by the user's access rule, then loads the first row it
        /// returns. An unknown rule value leaves the table empty, so nothing happens.
        /// </summary>
        private void objZalvovexButton_BuscarCliente_Click(object sender, System.EventArgs e)
        {
            DataTable dt = new DataTable();
            BBDD bd = BBDDOrathor.GetConexionPrincipal();
            String[] codigoUsuario = UserSG.GetUserSgByCode(DatosUserGeneral.Nombre, bd);
            switch (codigoUsuario[10])
            {
                //Codigo tratamiento
                case "C":
                    // Cargar codigo de este tratamiento y dentro de este ya miramos si el cliente buscado 
                    // esta dentro del listado de usuarios
                    String[][] users = UserSg5.GetUserSg5ByCode(DatosUserGeneral.Nombre, bd);
                    String[] codigos = new String[users.Length + 1];
                    codigos[0] = DatosUserGeneral.Nombre;
                    for (int i = 0; i < users.Length; i++)
                    {
                        codigos[i + 1] = users[i][1];
                    }
                    // The picker covers the clients of the user and of every user listed by
                    // UserSg5.
                    dt=Busquedas.BuscarClienteUsuarios(codigos);
                    break;
                //Comercial
                case "I":
                    dt = Busquedas.BuscarClienteUsuario(DatosUserGeneral.Nombre);
                    break;
                //Tratamiento
                case "T":
                    // An empty user filter is passed for unrestricted users.
                    dt=Busquedas.BuscarClienteUsuario(string.Empty);
                    break;
                default:
                    break;
            }
			
            if (dt.Rows.Count > 0)
            {
                try
                {
                    // Column 0 of the first returned row is taken as the client code.
                    objZalvovexTextEditorCodigo.Text = Convert.ToString(dt.Rows[0][0]);
                    objClassCabecera.RefrescarPorClave();
                    ActualizarCamposExternos();
                    GridCliente();
                }
                catch (Exception ex)
                {
                    FormException formEX = new FormException(ex);
                    formEX.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Fills a grid-inserted row the same way crearFilaVacia does, but leaves the cursor alone.
        /// </summary>
        private void objZalvovexWinGrid_Clientes_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            objZalvovexWinGrid_Clientes.ActiveRow.Cells["ClientesCodigo"].Value = objZalvovexTextEditorCodigo.Text;
            objZalvovexWinGrid_Clientes.ActiveRow.Cells["UsuariosCodigo"].Value = DatosUserGeneral.Nombre;
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            String[] codigoUsuario = UserSG.GetUserSgByCode(DatosUserGeneral.Nombre, objBBDD);
            objZalvovexWinGrid_Clientes.ActiveRow.Cells["UsuariosNombre"].Value = codigoUsuario[1].Trim();
            objZalvovexWinGrid_Clientes.ActiveRow.Cells["ClientesLinFecha"].Value = DateTime.Now;
        }

        /// <summary>
        /// Passes the form's Name, "FormClientes", so the CRM module can drop its reference.
        /// </summary>
        private void FormClientes_Closed(object sender, System.EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloCRM.CRM.LiberarReferencia(this.Name);
        }
       
        /// <summary>
        /// Opens the attachments dialog for this client in "Documento" mode. A code that is not a
        /// whole number returns silently.
        /// </summary>
        private void objZalvovexButtonDocumentos_Click(object sender, System.EventArgs e)
        {
            try
            {
                long codigoCliente;
                if (!long.TryParse(objZalvovexTextEditorCodigo.Text, out codigoCliente))
                    return;
                FormFicherosAdjuntos formDocumentos = new FormFicherosAdjuntos(Convert.ToInt64(objZalvovexTextEditorCodigo.Text), "Documento");
                formDocumentos.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException formEX = new FormException(ex);
                formEX.ShowDialog();
            }
        }

        /// <summary>
        /// Same as the documents button, but in "Mail" mode.
        /// </summary>
        private void objZalvovexButtonMails_Click(object sender, System.EventArgs e)
        {
            try
            {
                long codigoCliente;
                if (!long.TryParse(objZalvovexTextEditorCodigo.Text, out codigoCliente))
                    return;
                FormFicherosAdjuntos formDocumentos = new FormFicherosAdjuntos(Convert.ToInt64(objZalvovexTextEditorCodigo.Text), "Mail");
                formDocumentos.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException formEX = new FormException(ex);
                formEX.ShowDialog();
            }
        }

        /// <summary>
        /// Only the salesperson name is cleared; the other read-only fields are recomputed by
        /// ActualizarCamposExternos.
        /// </summary>
        private void limpiarCamposDeLectura()
        {
            objZalvovexTextEditor_NombreComercial.Text = "";
        }

        /// <summary>
        /// Picker columns: 0 is the user code and 1 the name, both trimmed. Setting the code also
        /// fires its ValueChanged.
        /// </summary>
        private void objZalvovexButton_BuscarComercial_Click(object sender, System.EventArgs e)
        {
            DataTable dt = Busquedas.Usuarios();
            if (dt.Rows.Count > 0)
            {
                objZalvovexTextEditor_CodigoComercial.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                objZalvovexTextEditor_NombreComercial.Text = Convert.ToString(dt.Rows[0][1]).Trim();
            }
        }

        /// <summary>
        /// Same work as the ValueChanged handler below: look up the name and clear the error.
        /// </summary>
        private void objZalvovexTextEditor_CodigoComercial_Leave(object sender, System.EventArgs e)
        {
            objZalvovexTextEditor_NombreComercial.Text = LogicaNegocio.NombreUsuario(objZalvovexTextEditor_CodigoComercial.Text);
            objErrorProviderCodigoComercial.SetError(objZalvovexTextEditor_CodigoComercial, "");
        }

        /// <summary>
        /// Each keystroke in the salesperson code looks the name up again and clears the error
        /// icon.
        /// </summary>
        private void objZalvovexTextEditor_CodigoComercial_ValueChanged(object sender, System.EventArgs e)
        {
            objZalvovexTextEditor_NombreComercial.Text = LogicaNegocio.NombreUsuario(objZalvovexTextEditor_CodigoComercial.Text);
            objErrorProviderCodigoComercial.SetError(objZalvovexTextEditor_CodigoComercial, "");
        }
        
        /// <summary>
        /// Lets users delete only their own follow-up lines. If any selected row has another user's
        /// code, the whole deletion is cancelled. Example: three rows selected, one by someone
        /// else, and none are deleted.
        /// </summary>
        private void objZalvovexWinGrid_Clientes_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            bool foundUserCode = false;
            foreach (UltraGridRow row in e.Rows)
            {
                // The cell is trimmed before comparing; the logged-in name is compared as it is.
                if (Convert.ToString(row.Cells["UsuariosCodigo"].Value).Trim() != DatosUserGeneral.Nombre)
                {
                    foundUserCode = true;
                }
            }
            if(foundUserCode)
            {
                e.Cancel = true;
                // Suppresses the grid's own confirmation prompt so only the permission message
                // appears.
                e.DisplayPromptMsg = false;
                ZalvovexMessageBox.Show("No tiene permiso para borrar registros de otro usuario.");
            }
        }

        /// <summary>
        /// The reverse of ActualizarCamposExternos: it turns the typed postal code into the hidden
        /// key, then derives town, province and country from that key. Used when a code matches
        /// exactly one row.
        /// </summary>
        private void ActualizarCamposExternosGeneral()
        {
            objZalvovexNumericEditorCP.Text = Convert.ToString(CPostale.CodigoPostal(objZalvovexTextEditor_CodigoPostal.Text.Trim(), BBDDOrathor.GetConexionPrincipal()));
            objZalvovexTextEditor_Poblacion.Text = CPostale.Poblacion(Convert.ToInt64((objZalvovexNumericEditorCP.Text == "" ? "0" : objZalvovexNumericEditorCP.Text)), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorProvincia.Text = CPostale.ProvinciaDesc(Convert.ToInt64((objZalvovexNumericEditorCP.Text == "" ? "0" : objZalvovexNumericEditorCP.Text)), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorPais.Text = CPostale.Pais(Convert.ToInt64((objZalvovexNumericEditorCP.Text == "" ? "0" : objZalvovexNumericEditorCP.Text)), BBDDOrathor.GetConexionPrincipal());
        }

        /// <summary>
        /// Resolves a typed postal code on leaving the box. Blank or unknown codes reset the key to
        /// 0 and clear the derived fields. A code with several towns opens the picker, and a code
        /// with one town goes through ActualizarCamposExternosGeneral.
        /// </summary>
        private void objZalvovexTextEditor_CodigoPostal_Leave(object sender, System.EventArgs e)
        {
            // Escribe campos externos
            String sCodigoPostal = objZalvovexTextEditor_CodigoPostal.Text;
            if (!sCodigoPostal.ToString().Equals(""))
            {
                if(CPostale.ExistePoblacion(sCodigoPostal, BBDDOrathor.GetConexionPrincipal()))
                {
                    // Verifico si hay más de un registro
                    if (CPostale.VerificaRegistros(sCodigoPostal, BBDDOrathor.GetConexionPrincipal()) > 1)
                    {
                        // The picker is filtered to the typed code; its first row is used.
                        DataTable dt = Busquedas.CodigosPostales(sCodigoPostal);
                        if (dt.Rows.Count > 0)
                        {
                            objZalvovexTextEditor_CodigoPostal.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                            objZalvovexTextEditor_Poblacion.Text = Convert.ToString(dt.Rows[0][1]).Trim();
                            // Picker columns by position: 0 postal code, 1 town, 2 numeric key, 3
                            // province code, 4 country code. The same column order is read in
                            // objZalvovexButtonBuscarCP_Click.
                            objZalvovexNumericEditorCP.Value = Convert.ToInt64(dt.Rows[0][2]);
                            // Province and country come from the picker's code columns, not from
                            // the key.
                            objZalvovexTextEditorProvincia.Text = Provinci.Nombre(Convert.ToInt64(dt.Rows[0][3]), BBDDOrathor.GetConexionPrincipal());
                            objZalvovexTextEditorPais.Text = Pais.GetDescripcion(Convert.ToString(dt.Rows[0][4]), BBDDOrathor.GetConexionPrincipal());
                        }
                    }
                    else
                    {
                        // A single match needs no picker, so the values are derived from the code.
                        ActualizarCamposExternosGeneral();
                    }
                }
                else
                {
                    // Limpiar datos de poblacion, provincia y pais cuando no exista el codigo postal.
                    objZalvovexNumericEditorCP.Value = 0;
                    objZalvovexTextEditor_Poblacion.Text = String.Empty;
                    objZalvovexTextEditorProvincia.Text = String.Empty;
                    objZalvovexTextEditorPais.Text = String.Empty;
                }
            }
            else
            {
                //Limpiar datos de poblacion, provincia y pais cuando el codigo postal esté en blanco.
                objZalvovexNumericEditorCP.Value = 0;
                objZalvovexTextEditor_Poblacion.Text = String.Empty;
                objZalvovexTextEditorProvincia.Text = String.Empty;
                objZalvovexTextEditorPais.Text = String.Empty;
            }
        }


        /// <summary>
        /// Clears the province error when a location value changes.
        /// </summary>
        private void Location_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProvider.SetError(objZalvovexTextEditorProvincia, String.Empty);
        }

        private void objZalvovexButtonCancel_Click(object sender, System.EventArgs e)
        {
            // Closes the form; Closed then releases the CRM reference.
            Close();
        }

        /// <summary>
        /// Opens the full postal-code picker and copies the chosen row. Unlike the Leave handler,
        /// province and country are looked up from the key. Library errors are logged and shown
        /// with the standard message.
        /// </summary>
        private void objZalvovexButtonBuscarCP_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataTable dt = Busquedas.CodigosPostales();
                if (dt.Rows.Count > 0)
                {
                    objZalvovexTextEditor_CodigoPostal.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                    objZalvovexTextEditor_Poblacion.Text = Convert.ToString(dt.Rows[0][1]).Trim();
                    objZalvovexNumericEditorCP.Value = Convert.ToInt64(dt.Rows[0][2]);
                    // The key just set is read back as text; an empty value counts as 0.
                    objZalvovexTextEditorProvincia.Text = CPostale.ProvinciaDesc(Convert.ToInt64((objZalvovexNumericEditorCP.Text.Trim() == "" ? "0" : objZalvovexNumericEditorCP.Text.Trim())), BBDDOrathor.GetConexionPrincipal());
                    objZalvovexTextEditorPais.Text = CPostale.Pais(Convert.ToInt64((objZalvovexNumericEditorCP.Text.Trim() == "" ? "0" : objZalvovexNumericEditorCP.Text.Trim())), BBDDOrathor.GetConexionPrincipal());
                }
            }
            catch (BrariTorException exGral)
            {
                BrariTor.Log.LogException(exGral);
                LogicaNegocio.MensajeErrorEstandar(exGral);
            }
            catch (Exception ex)
            {
                FormException formEX = new FormException(ex);
                formEX.ShowDialog();
            }
        }

        /// <summary>
        /// Clears the postal-code error as the text changes.
        /// </summary>
        private void objZalvovexTextEditor_CodigoPostal_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProvider.SetError(objZalvovexTextEditor_CodigoPostal, String.Empty);
        }

        /// <summary>
        /// Clears the code error as the text changes.
        /// </summary>
        private void objZalvovexTextEditorCodigo_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProvider.SetError(objZalvovexTextEditorCodigo, String.Empty);
        }

        /// <summary>
        /// F2 saves only when focus is outside the client-code editor; inside it, the key is
        /// swallowed without saving.
        /// </summary>
        protected override Boolean F2()
        {
            if (objZalvovexTextEditorCodigo.Focused)
                return true;
            else
                return parcheF2();
        }

        /// <summary>
        /// Validates, saves, reloads the same key, then refreshes derived fields and the grid.
        /// Failed validation just leaves the error icons. It returns true either way, so the key
        /// counts as handled.
        /// </summary>
        private bool parcheF2()
        {
            if (comprobacionesErrorProvider())
            {
                try
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.RefrescarPorClave();
                    ActualizarCamposExternos();
                    GridCliente();
                }
                catch (Exception ex)
                {
                    FormException formEX = new FormException(ex);
                    formEX.ShowDialog();
                }
            }
            return true;
        }

        /// <summary>
        /// F3 starts a new client.
        /// </summary>
        protected override Boolean F3()
        {
            objZalvovexButton_NuevoRegistro_Click(null, null);
            return true;
        }

        /// <summary>
        /// F4 adds a follow-up line.
        /// </summary>
        protected override Boolean F4()
        {
            objZalvovexButton_NuevaLinea_Click(null, null);
            return true;
        }

        /// <summary>
        /// F5 reloads with the access checks.
        /// </summary>
        protected override Boolean F5()
        {
            objZalvovexButton_Refrescar_Click(null, null);
            return true;
        }

        /// <summary>
        /// F11 deletes the client and its archive rows.
        /// </summary>
        protected override Boolean F11()
        {
            objZalvovexButton_Eliminar_Click(null, null);
            return true;
        }

        /// <summary>
        /// Escape closes the form.
        /// </summary>
        protected override Boolean Escape()
        {
            Close();
            return true;
        }

        /// <summary>
        /// Appends the string form of ScreenId to the title; calling it twice would append it
        /// twice.
        /// </summary>
        public void setScreenId()
        {
            ScreenId sId = new ScreenId("14", "140001");
            this.Text = this.Text + sId;
        }

        private void copiarPromButton_Click(object sender, System.EventArgs e)
        {
            F6();
        }

        /// <summary>
        /// Copies the client into the promotora client screen. It does nothing while the group is
        /// hidden, and refuses when a client with the same CIF already exists there. Convert gives
        /// 0 for a null postal key and DateTime.MinValue for a null first-contact date.
        /// </summary>
        protected override Boolean F6()
        {
            if (copiarPromGroupBox.Visible == false)
                return true;
            if (!VelvoRia.SQLOrathor.Tablas.Clientes.Existe(objZalvovexTextEditor_Cif.Text, BBDDOrathor.GetConexionPrincipal()))
            {
                ORATHOR.ModuloPromotora.ModuloReservas.Clientes.FormClientesPromotora fcp = new ORATHOR.ModuloPromotora.ModuloReservas.Clientes.FormClientesPromotora();
                fcp.setEmpresa(
                    objZalvovexTextEditor_Cif.Text,
                    objZalvovexTextEditor_NombreEmpresa.Text,
                    objZalvovexTextEditor_PersonaContacto1.Text,
                    objZalvovexTextEditor_Direccion.Text,
                    objZalvovexTextEditor_Telefono.Text,
                    objZalvovexTextEditor_MovilPersonaContacto1.Text,
                    Convert.ToInt32(objZalvovexNumericEditorCP.Value),
                    Convert.ToDateTime(objZalvovexDateTimeEditor_FechaContactoInicial.Value)
                    );
                // The promotora form opens as an MDI child of the main menu, not modally.
                ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(fcp);
                return true;
            }
            else
            {
                ZalvovexMessageBox.Show(this, "El cliente con CIF <" + objZalvovexTextEditor_Cif.Text + "> ya existe dentro de promotora.", "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                // False reports the key as not handled when the CIF is already present.
                return false;
            }
        }

        /// <summary>
        /// Keeps the Tag in step with the check: "S" when ticked, "N" otherwise.
        /// </summary>
        private void desestimadoCheckEditor_CheckedChanged(object sender, System.EventArgs e)
        {
            if (desestimadoCheckEditor.Checked)
            {
                desestimadoCheckEditor.Tag = "S";
            }
            else
            {
                desestimadoCheckEditor.Tag = "N";
            }
        }

        /// <summary>
        /// Reapplies the fixed look each time the grid builds its layout, for example after
        /// rebinding.
        /// </summary>
        private void objZalvovexWinGrid_Clientes_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            GridCliente();
        }

        /// <summary>
        /// Locks column widths and lets cells wrap with rows free to auto-size, so long
        /// descriptions show in full. Callers run it after every load or move.
        /// </summary>
        private void GridCliente()
        {
            objZalvovexWinGrid_Clientes.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
            objZalvovexWinGrid_Clientes.DisplayLayout.Override.CellMultiLine = DefaultableBoolean.True;
            objZalvovexWinGrid_Clientes.DisplayLayout.Override.ColumnSizingArea = ColumnSizingArea.EntireColumn;
            objZalvovexWinGrid_Clientes.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;

        }
    }
}
