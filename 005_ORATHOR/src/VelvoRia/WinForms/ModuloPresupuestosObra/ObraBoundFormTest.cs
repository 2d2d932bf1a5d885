/*
 * Edit form for one ObraBCtl record: it copies the record's fields into the controls, reads them
 * back, and binds the record's Niveles and Documentos collections to grids. The constructor builds
 * the controls, positions the error icons, runs regionalization, creates the shared core and loads
 * the combos. MostrarDatosObra writes obra into the controls, resolving company, client and
 * payment-method descriptions through the core. LeerDatosObra copies the controls back into obra
 * and stores DateTime(1,1,1) for empty dates, which MostrarDatosObra then skips. Both methods and
 * the grid initializers read the obra field without a null check, so obra must be assigned before
 * any of them runs.
 */
using System;
using System.Windows.Forms;

using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.Comunes;
using VelvoRia.LogicaNegocio;
using WelriTor;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using VelvoRia.Utils;
using System.Windows.Forms.VisualStyles;

namespace VelvoRia.WinForms.ModuloPresupuestosObra
{
    public partial class ObraBoundFormTest : Zalvovex.WinForms.Util.FormKey, IScreenId
    {
        #region private fields
        /// <summary>
        /// Shared core, created on first use by getCore and disposed by releaseCore; every core
        /// access in the form goes through getCore.
        /// </summary>
        private VelvoRia.Core.ICore core;
        /// <summary>
        /// The record being shown and edited. MostrarDatosObra, LeerDatosObra and both grid
        /// initializers read it directly, so it must be set before they are called.
        /// </summary>
        private ObraBCtl obra;

        /// <summary>
        /// Each manager wraps one grid. iniciarGridNiveles and iniciarGridDocumentos create the
        /// Niveles and Documentos managers, and calling either again replaces the earlier instance.
        /// </summary>
        private Zalvovex.WinForms.Util.ZalvovexUltraGridManager objZalvovexUltraGridManagerNiveles;
        private Zalvovex.WinForms.Util.ZalvovexUltraGridManager objZalvovexUltraGridManagerDocumentos;
        private Zalvovex.WinForms.Util.ZalvovexUltraGridManager objZalvovexUltraGridManagerArchivos;
        private Zalvovex.WinForms.Util.ZalvovexUltraGridManager objZalvovexUltraGridManagerPresupuestos;

        #endregion

        #region Controles

        private System.ComponentModel.IContainer components;
        private ZalvovexPanel zalvovexPanel2;
        private ZalvovexTextEditor objZalvovexTextEditorDescDB;
        private ZalvovexLabel objZalvovexLabelCodigoCliente;
        private ZalvovexTextEditor objZalvovexTextEditorDesObra;
        private ZalvovexLabel objZalvovexLabelDniNif;
        /// <summary>
        /// Anchor label for all five error providers; InicializarForm places every provider's icon
        /// relative to this one control.
        /// </summary>
        private System.Windows.Forms.Label objLabel_Posicion;
        private ZalvovexTabControl objZalvovexTabControlProductos;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl objUltraTabPageControlProductos;
        private ZalvovexWinGrid objZalvovexWinGridNiveles;
        private ZalvovexButton objZalvovexButtonNuevoNivel;
        private UltraTabPageControl ultraTabPageControl1;
        private ZalvovexButton objZalvovexButton_GenerarCuentas;
        private ZalvovexPanel objZalvovexPanelCuentas;
        private ZalvovexButton objZalvovexButton_BuscarProvincia;
        private ZalvovexLabel objZalvovexLabelRetencionIrpf;
        private ZalvovexLabel objZalvovexLabelRetencionGarantia;
        private ZalvovexLabel objZalvovexLabeIvaAplicar;
        private ZalvovexLabel zalvovexLabel17;
        private ZalvovexNumericEditor objZalvovexNumericEditor_RetGarantia;
        private ZalvovexNumericEditor objZalvovexNumericEditor_RetIrpf;
        private ZalvovexButton objZalvovexButton_BuscarRetencion;
        private ZalvovexTextEditor objZalvovexTextEditor_CodigoRetencion;
        private ZalvovexButton objZalvovexButton_BuscarTipoIva;
        private ZalvovexTextEditor objZalvovexTextEditor_TipoIva;
        private ZalvovexTextEditor objZalvovexTextEditor_DescripcionProvincia;
        private ZalvovexTextEditor objZalvovexTextEditor_DescripcionRetencion;
        private ZalvovexTextEditor objZalvovexTextEditor_DescripcionIva;
        private ZalvovexLabel objZalvovexLabelCodigoRetencion;
        private ZalvovexLabel objZalvovexLabelInicio;
        private ZalvovexLabel objZalvovexLabelTipoIva;
        private ZalvovexButton objZalvovexButtonNuevaCuenta;
        private ZalvovexWinGrid objZalvovexWinGridCuentas;
        private UltraTabPageControl ultraTabPageControl2;
        private ZalvovexButton objZalvovexButtonNuevoDatoFinanciero;
        private ZalvovexWinGrid objZalvovexWinGridFinancieros;
        private ZalvovexPanel objZalvovexPanelFinanciero;
        private ZalvovexButton objZalvovexButton_BuscarFormaPago;
        private ZalvovexTextEditor objZalvovexTextEditor_FormaPago;
        private ZalvovexLabel objZalvovexLabelFormaPago;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionPago;
        private UltraTabPageControl ultraTabPageControl3;
        private ZalvovexButton objZalvovexButtonNuevoPresupuesto;
        private ZalvovexWinGrid objZalvovexWinGridPresupuestos;
        private ZalvovexButton objZalvovexButtonEliminar;
        private ZalvovexButton objZalvovexButtonConfirmarObra;
        private UltraTabPageControl ultraTabPageControl8;
        private ZalvovexButton objZalvovexButtonNuevoPago;
        private ZalvovexWinGrid objZalvovexWinGridPagos;
        private ZalvovexButton zalvovexButton1;
        private ZalvovexButton zalvovexButton2;
        private ZalvovexWinGrid zalvovexWinGrid1;
        private ZalvovexPanel zalvovexPanel3;
        private ZalvovexButton zalvovexButton3;
        private ZalvovexTextEditor zalvovexTextEditor1;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexTextEditor zalvovexTextEditor2;
        private ZalvovexButton zalvovexButton4;
        private ZalvovexTextEditor zalvovexTextEditor3;
        private ZalvovexLabel zalvovexLabel2;
        private ZalvovexTextEditor zalvovexTextEditor4;
        private ZalvovexButton zalvovexButton5;
        private ZalvovexButton zalvovexButton6;
        private ZalvovexWinGrid zalvovexWinGrid2;
        private ZalvovexPanel zalvovexPanel4;
        private ZalvovexButton zalvovexButton7;
        private ZalvovexTextEditor zalvovexTextEditor5;
        private ZalvovexLabel zalvovexLabel3;
        private ZalvovexTextEditor zalvovexTextEditor6;
        private ZalvovexButton zalvovexButton8;
        private ZalvovexTextEditor zalvovexTextEditor7;
        private ZalvovexLabel zalvovexLabel4;
        private ZalvovexTextEditor zalvovexTextEditor8;
        private ZalvovexButton objZalvovexButtonArchivo;
        private ZalvovexWinGrid objZalvovexWinGridArchivos;
        private ZalvovexButton objZalvovexButtonDoc;
        private ZalvovexWinGrid objZalvovexWinGridDocumentos;
        protected ZalvovexButton objZalvovexButtonCerrar;
        /// <summary>
        /// Five providers share one anchor, so each error area keeps its own icon and they can be
        /// set or cleared independently.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProviderDatos;
        private System.Windows.Forms.ErrorProvider errorProviderNiveles;
        private System.Windows.Forms.ErrorProvider errorProviderDatosFin;
        private System.Windows.Forms.ErrorProvider errorProviderPresupuestos;
        private System.Windows.Forms.ErrorProvider errorProviderDocumentos;
        private ZalvovexNumericEditor objZalvovexTextEditor_Inicio;
        private ZalvovexNumericEditor objZalvovexTextEditor_ProvinciaRetencion;
        private ZalvovexTextEditor objZalvovexTextEditorCodObra;
        private UltraTabPageControl ultraTabPageControl4;
        private ZalvovexPanel zalvovexPanel1;
        private ZalvovexLabel zalvovexLabel5;
        private ZalvovexLabel zalvovexLabel6;
        private ZalvovexLabel zalvovexLabel7;
        private ZalvovexTextEditor objZalvovexTextEditorProv;
        private ZalvovexTextEditor objZalvovexTextEditorMail;
        private ZalvovexTextEditor objZalvovexTextEditorTel;
        private ZalvovexLabel zalvovexLabel8;
        private ZalvovexTextEditor objZalvovexTextEditorFax;
        private ZalvovexTextEditor objZalvovexTextEditorPais;
        private ZalvovexLabel zalvovexLabel11;
        private ZalvovexLabel zalvovexLabel13;
        private ZalvovexTextEditor objZalvovexTextEditorDirec;
        private ZalvovexButton zalvovexButtonBuscarCodPoss;
        private ZalvovexNumericEditor objZalvovexNumericEditorCodPos;
        private ZalvovexTextEditor objZalvovexTextEditorDesCodPos;
        private ZalvovexLabel zalvovexLabel14;
        private System.Windows.Forms.Label label1;
        private ZalvovexButton objZalvovexButtonDB;
        private ZalvovexButton objZalvovexButtonBuscarObra;
        private ZalvovexTextEditor objZalvovexTextEditorDesPob;
        private ZalvovexLabel zalvovexLabel9;
        private ZalvovexLabel zalvovexLabel10;
        private ZalvovexTextEditor objZalvovexTextEditorJefe;
        private ZalvovexLabel zalvovexLabel16;
        private ZalvovexTextEditor objZalvovexTextEditorTecnico;
        private ZalvovexLabel zalvovexLabel15;
        private ZalvovexTextEditor objZalvovexTextEditorAdmi;
        private ZalvovexLabel zalvovexLabel12;
        private ZalvovexTextEditor objZalvovexTextEditorAyud;
        private ZalvovexTextEditor objZalvovexTextEditorNroContrato;
        private ZalvovexLabel zalvovexLabel18;
        private ZalvovexLabel zalvovexLabel23;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorRech;
        private ZalvovexLabel zalvovexLabel22;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFin;
        private ZalvovexLabel zalvovexLabel21;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorPres;
        private ZalvovexLabel zalvovexLabel20;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorAdj;
        private ZalvovexLabel zalvovexLabel19;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorAlta;
        private UltraTabPageControl ultraTabPageControl5;
        private ZalvovexPanel zalvovexPanel5;
        private ZalvovexLabel zalvovexLabel24;
        private ZalvovexButton objZalvovexButtonBuscarCliente;
        private ZalvovexNumericEditor objZalvovexNumericEditorCodCli;
        private ZalvovexTextEditor objZalvovexTextEditorNomCli;
        private ZalvovexButton objZalvovexButtonBuscarFPago;
        private ZalvovexTextEditor objZalvovexTextEditorFPago;
        private ZalvovexLabel zalvovexLabel25;
        private ZalvovexTextEditor objZalvovexTextEditorDesFPago;
        private ZalvovexButton objZalvovexButtonFPagoRet;
        private ZalvovexTextEditor objZalvovexTextEditorFPagoRet;
        private ZalvovexLabel zalvovexLabel27;
        private ZalvovexTextEditor objZalvovexTextEditorDesFPagoRet;
        private ZalvovexLabel zalvovexLabel26;
        private ZalvovexComboEditor objZalvovexComboEditorTipoIva;
        private ZalvovexLabel zalvovexLabel29;
        private ZalvovexComboEditor objZalvovexComboEditorImputacion;
        private ZalvovexLabel zalvovexLabel28;
        private ZalvovexComboEditor objZalvovexComboEditorEntrega;
        private ZalvovexTextEditor objZalvovexTextEditorCodEmp;
        private ZalvovexLabel zalvovexLabel30;
        private ZalvovexButton objZalvovexButtonBuscarEmp;
        private ZalvovexTextEditor objZalvovexTextEditorDesEmp;

        #endregion

        #region Constructors

        /// <summary>
        /// Order matters: InicializarForm builds the controls that setScreenId walks. The result of
        /// getCore is discarded; the call only creates the shared core before CargarCombos runs.
        /// </summary>
        public ObraBoundFormTest()
        {
            this.InicializarForm();
            this.setScreenId();
            this.getCore();
            this.CargarCombos();
        }

        /// <summary>
        /// InitializeComponent must come first because the provider calls below use controls it
        /// creates.
        /// </summary>
        private void InicializarForm()
        {
            this.InitializeComponent();

            
            // All five icons sit at the top right of the same label. Paddings of 5, 65, 130, 250
            // and 340 pixels spread them out side by side, so errors from different sections do
            // not cover each other.
            errorProviderDatos.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            errorProviderDatos.SetIconPadding(this.objLabel_Posicion, 5);

            errorProviderNiveles.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            errorProviderNiveles.SetIconPadding(this.objLabel_Posicion, 65);

            errorProviderDatosFin.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            errorProviderDatosFin.SetIconPadding(this.objLabel_Posicion, 130);

            errorProviderPresupuestos.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            errorProviderPresupuestos.SetIconPadding(this.objLabel_Posicion, 250);

            errorProviderDocumentos.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            errorProviderDocumentos.SetIconPadding(this.objLabel_Posicion, 340);
        }

        #endregion

        #region access to core

        /// <summary>
        /// Lazy creation: the first call asks CoreFactory.createCore for an instance and later
        /// calls return that same object, so callers never need to check for null.
        /// </summary>
        private ICore getCore()
        {
            if (core == null)
            {
                core = VelvoRia.Core.CoreFactory.createCore();
            }

            return core;
        }

        /// <summary>
        /// Disposes the core if it exists but leaves the field set, so a later getCore call returns
        /// this same instance instead of creating a new one.
        /// </summary>
        private void releaseCore()
        {
            if (core != null)
                core.Dispose();
        }

        #endregion

        #region Implementación de IScreenId

        /// <summary>
        /// Passes the form, the screen code and the user's language DatosUser.Idioma to
        /// Regionalizar.recorrerControles. The ScreenId built on the first line is not stored.
        /// </summary>
        public void setScreenId()
        {
            ScreenId sci = new ScreenId("12", "1200241");
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "1200241", DatosUser.Idioma);
        }


        #endregion

        #region Cargar Datos de Obra

        /// <summary>
        /// Plain fields are copied as they are. For coded fields (company, client, both payment
        /// methods) the code goes into one editor and the matching description is fetched through
        /// the core for the editor next to it.
        /// </summary>
        private void MostrarDatosObra()
        {
            objZalvovexTextEditorCodObra.Text = obra.Codigo;
            objZalvovexTextEditorDesObra.Text = obra.Descripcion;
            objZalvovexTextEditorDescDB.Text = obra.CodigoBD;

            objZalvovexTextEditorCodEmp.Text = obra.Empresa;
            // The lookup result is dereferenced directly to get Denominacion, so an Empresa code
            // the core cannot resolve surfaces here as an exception.
            objZalvovexTextEditorDesEmp.Text = this.getCore().readEmpresaBCtl((string)obra.Empresa).Denominacion;

            objZalvovexTextEditorDirec.Text = obra.Direccion;

            // The postal code value is set before ActualizarCodigoPostal is called, so that method
            // runs with the new code already in the editor.
            objZalvovexNumericEditorCodPos.Value = obra.CodigoPostal;
            this.ActualizarCodigoPostal(null);
            objZalvovexTextEditorTel.Text = obra.Telefono;
            objZalvovexTextEditorFax.Text = obra.Fax;
            objZalvovexTextEditorMail.Text = obra.EMail;

            objZalvovexTextEditorNroContrato.Text = obra.NumeroContrato;
            objZalvovexTextEditorJefe.Text = obra.JefeObra;
            objZalvovexTextEditorAyud.Text = obra.Ayudante;
            objZalvovexTextEditorAdmi.Text = obra.Administrativo;
            objZalvovexTextEditorTecnico.Text = obra.Tecnico;

            // A date is copied only if it is later than the editor's MinDate. DateTime(1,1,1),
            // which LeerDatosObra stores for an empty date, is the smallest DateTime and never
            // passes, so the editor keeps whatever it already shows.
            if (obra.FechaAlta > objZalvovexDateTimeEditorAlta.MinDate)
                objZalvovexDateTimeEditorAlta.DateTime = obra.FechaAlta;

            if (obra.FechaAdjudicacion > objZalvovexDateTimeEditorAdj.MinDate)
                objZalvovexDateTimeEditorAdj.DateTime = obra.FechaAdjudicacion;

            if (obra.FechaRechazo > objZalvovexDateTimeEditorRech.MinDate)
                objZalvovexDateTimeEditorRech.DateTime = obra.FechaRechazo;

            // The end-of-work dates are also compared against the Alta editor's MinDate.
            if (obra.FinPrevisto > objZalvovexDateTimeEditorAlta.MinDate)
                objZalvovexDateTimeEditorPres.DateTime = obra.FinPrevisto;

            if (obra.FinObra > objZalvovexDateTimeEditorAlta.MinDate)
                objZalvovexDateTimeEditorFin.DateTime = obra.FinObra;

            objZalvovexNumericEditorCodCli.Value = obra.CodigoClientes;
            // The client is looked up by its numeric code, and NombreCompleto is shown beside the
            // code editor.
            objZalvovexTextEditorNomCli.Text = this.getCore().ReadClienteTercerosBCtl(obra.CodigoClientes).NombreCompleto;

            objZalvovexTextEditorFPago.Text = obra.CodigoFormaPago;
            // The normal payment method and the retention payment method are both resolved through
            // readFormaDePago, each filling its own description editor.
            objZalvovexTextEditorDesFPago.Text = this.getCore().readFormaDePago(obra.CodigoFormaPago).Descripcion;
            objZalvovexTextEditorFPagoRet.Text = obra.FormaPagoRetencion;
            objZalvovexTextEditorDesFPagoRet.Text = this.getCore().readFormaDePago(obra.FormaPagoRetencion).Descripcion;
            // The combos are positioned by Value, so each stored string must match one of the data
            // values loaded into that combo.
            objZalvovexComboEditorEntrega.Value = obra.ObrEnt;
            objZalvovexComboEditorImputacion.Value = obra.TipoParteTrabajo;
            objZalvovexComboEditorTipoIva.Value = obra.TipoIVA;
        }

        #endregion
        #region Leer datos de obra
        /// <summary>
        /// Reverse of MostrarDatosObra. Fields are assigned one at a time, so if a step throws, the
        /// fields before it are already updated on obra and the rest keep their old values. The
        /// catch shows the error, and the method returns normally without telling the caller that
        /// it failed.
        /// </summary>
        private void LeerDatosObra()
        {
            try
            {
                obra.Codigo = (string)objZalvovexTextEditorCodObra.Text;
                obra.Descripcion = (string)objZalvovexTextEditorDesObra.Text;
                obra.CodigoBD = (string)objZalvovexTextEditorDescDB.Text;

                obra.Empresa = (string)objZalvovexTextEditorCodEmp.Text;

                obra.Direccion = (string)objZalvovexTextEditorDirec.Text;

                // Convert.ToInt32 of a null editor value gives 0, so an empty postal code is
                // stored as 0. A value that cannot be converted throws and ends the copy here.
                obra.CodigoPostal = Convert.ToInt32(objZalvovexNumericEditorCodPos.Value);
                obra.Telefono = (string)objZalvovexTextEditorTel.Text;
                obra.Fax = (string)objZalvovexTextEditorFax.Text;
                obra.EMail = (string)objZalvovexTextEditorMail.Text;

                obra.NumeroContrato = (string)objZalvovexTextEditorNroContrato.Text;
                // Same conversion as the postal code: an empty client code is stored as 0.
                obra.CodigoClientes = Convert.ToInt32(objZalvovexNumericEditorCodCli.Value);

                obra.CodigoFormaPago = (string)objZalvovexTextEditorFPago.Text;
                obra.FormaPagoRetencion = (string)objZalvovexTextEditorFPagoRet.Text;

                obra.JefeObra = (string)objZalvovexTextEditorJefe.Text;
                obra.Ayudante = (string)objZalvovexTextEditorAyud.Text;
                obra.Administrativo = (string)objZalvovexTextEditorAdmi.Text;
                obra.Tecnico = (string)objZalvovexTextEditorTecnico.Text;

                // An editor date counts as empty when it equals 1753-01-01 or when DateUtil.IsNulo
                // reports it as null. Empty dates are stored as DateTime(1,1,1), and real dates
                // are copied unchanged. The same rule is repeated for each of the five date
                // editors below.
                if (objZalvovexDateTimeEditorAlta.DateTime != new DateTime(1753, 1, 1) && !DateUtil.IsNulo(objZalvovexDateTimeEditorAlta.DateTime))
                {
                    obra.FechaAlta = objZalvovexDateTimeEditorAlta.DateTime;
                }
                else
                {
                    // DateTime(1,1,1) is the marker that MostrarDatosObra's MinDate comparison
                    // always rejects, so the empty state survives a save-and-reload cycle.
                    obra.FechaAlta = new DateTime(1, 1, 1) ;
                }

                if (objZalvovexDateTimeEditorAdj.DateTime != new DateTime(1753, 1, 1) && !DateUtil.IsNulo(objZalvovexDateTimeEditorAdj.DateTime))
                {
                    obra.FechaAdjudicacion = objZalvovexDateTimeEditorAdj.DateTime;
                }
                else
                {
                    obra.FechaAdjudicacion = new DateTime(1, 1, 1);
                }

                if (objZalvovexDateTimeEditorRech.DateTime != new DateTime(1753, 1, 1) && !DateUtil.IsNulo(objZalvovexDateTimeEditorRech.DateTime))
                {
                    obra.FechaRechazo = objZalvovexDateTimeEditorRech.DateTime;
                }
                else
                {
                    obra.FechaRechazo = new DateTime(1, 1, 1);
                }

                if (objZalvovexDateTimeEditorPres.DateTime != new DateTime(1753, 1, 1) && !DateUtil.IsNulo(objZalvovexDateTimeEditorPres.DateTime))
                {
                    obra.FinPrevisto = objZalvovexDateTimeEditorPres.DateTime;
                }
                else
                {
                    obra.FinPrevisto = new DateTime(1, 1, 1);
                }

                if (objZalvovexDateTimeEditorFin.DateTime != new DateTime(1753, 1, 1) && !DateUtil.IsNulo(objZalvovexDateTimeEditorFin.DateTime))
                {
                    obra.FinObra = objZalvovexDateTimeEditorFin.DateTime;
                }
                else
                {
                    obra.FinObra = new DateTime(1, 1, 1);
                }

                // SelectedItem is dereferenced without a check. With no item selected in Entrega,
                // the exception goes to the catch, and TipoParteTrabajo and TipoIVA are left
                // unread. The same holds for each later combo.
                obra.ObrEnt = objZalvovexComboEditorEntrega.SelectedItem.DataValue.ToString();
                obra.TipoParteTrabajo = objZalvovexComboEditorImputacion.SelectedItem.DataValue.ToString();
                obra.TipoIVA = objZalvovexComboEditorTipoIva.SelectedItem.DataValue.ToString();
            }
            catch (Exception exc)
            {
                // The error window is opened with Show rather than ShowDialog, so it is non-modal
                // and the user can go on working in this form.
                FormException f = new FormException(exc);
                f.Show();
            }
        }
        #endregion

        #region Método para Cargar el grid de niveles

        /// <summary>
        /// Creates the Niveles manager, declares three visible columns in band NivelObra,
        /// configures the manager and binds obra.Niveles last, after columns and options are in
        /// place.
        /// </summary>
        private void iniciarGridNiveles()
        {
            objZalvovexUltraGridManagerNiveles = new ZalvovexUltraGridManager(objZalvovexWinGridNiveles);

            ZalvovexUltraGridManager.StructColumnInfo info;

            // One info value is reused for every column, so any field not reassigned carries over.
            // BandName stays NivelObra for all three columns, and Digitos inherits the Right
            // alignment set for Nivel until Descripcion switches to Left.
            info = new ZalvovexUltraGridManager.StructColumnInfo();

            info.BandName = "NivelObra";
            info.ColumnName = "NroNivel";
            info.ColumnCaption = "Nivel";
            // The numeric columns allow 9 characters at 80 pixels wide; the description allows 40
            // characters at 150 pixels.
            info.MaxLength = 9;
            info.Width =80;
            info.ColHAlignment = ColHAlignment.Right;
            objZalvovexUltraGridManagerNiveles.AddVisibleColumn(info);


            info.ColumnName = "NroDigitos";
            info.ColumnCaption = "Digitos";
            info.MaxLength = 9;
            info.Width = 80;
            objZalvovexUltraGridManagerNiveles.AddVisibleColumn(info);

            info.ColumnName = "Descripcion";
            info.ColumnCaption = "Descripcion";
            info.MaxLength = 40;
            info.Width = 150;
            info.ColHAlignment = ColHAlignment.Left;
            objZalvovexUltraGridManagerNiveles.AddVisibleColumn(info);

            // The manager gets the same shared core instance the form uses, through getCore.
            objZalvovexUltraGridManagerNiveles.CoreAccess = this.getCore();

            // Autosave and the fixed add-row feature are both turned off for this grid.
            objZalvovexUltraGridManagerNiveles.Autosave = false;
            objZalvovexUltraGridManagerNiveles.UseFixedAddRowFeature = false;

            // Binding needs obra to be assigned; a null obra throws here when its Niveles
            // collection is read.
            objZalvovexUltraGridManagerNiveles.SetSource(obra.Niveles);
        }

        #endregion

        #region Método para Cargar el grid de documentos

        /// <summary>
        /// Same setup as the Niveles grid but with a single column. The Linea field of band
        /// DocumentoObra is shown under the caption Descripcion, left aligned, 220 pixels wide and
        /// limited to 60 characters.
        /// </summary>
        private void iniciarGridDocumentos()
        {
            objZalvovexUltraGridManagerDocumentos = new ZalvovexUltraGridManager(objZalvovexWinGridDocumentos);

            ZalvovexUltraGridManager.StructColumnInfo info;

            info = new ZalvovexUltraGridManager.StructColumnInfo();

            info.BandName = "DocumentoObra";
            info.ColumnName = "Linea";
            info.ColumnCaption = "Descripcion";
            info.MaxLength = 60;
            info.Width = 220;
            info.ColHAlignment = ColHAlignment.Left;
            objZalvovexUltraGridManagerDocumentos.AddVisibleColumn(info);

            objZalvovexUltraGridManagerDocumentos.CoreAccess = this.getCore();

            objZalvovexUltraGridManagerDocumentos.Autosave = false;
            objZalvovexUltraGridManagerDocumentos.UseFixedAddRowFeature = false;
            // AvoidEditingKeys is set only on this grid; the Niveles grid leaves it at the
            // manager's default.
            objZalvovexUltraGridManagerDocumentos.AvoidEditingKeys = true;

            // Binds obra.Documentos after the column and options are configured, so obra must
            // already be set.
            objZalvovexUltraGridManagerDocumentos.SetSource(obra.Documentos);
        }

        #endregion

    }

}
