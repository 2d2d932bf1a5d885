using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;
using System.Windows.Forms;
using DataDynamics.ActiveReports.Viewer;
using DataDynamics.ActiveReports.Export.Pdf;
using DataDynamics.ActiveReports.Export.Xls;
using DataDynamics.ActiveReports.Export.Html;
using DataDynamics.ActiveReports.Export.Text;
using DataDynamics.ActiveReports.Export.Rtf;
using DataDynamics.ActiveReports.Export.Tiff;

using WelriTor;
using Zalvovex.Interfaces;
using GarlaVan;
using BrariTor;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms;
using Zalvovex.WinForms.Util;

using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using static VelvoRia.LogicaNegocio.Enumerados;
using GeneradorInformes.AccesoDatos;
using GeneradorInformes.LogicaNegocio;
using static GeneradorInformes.LogicaNegocio.Enumerados;
using Infragistics.Win.UltraWinGrid;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;

namespace Orathor.Reports.Interfaz
{
    public partial class GenericReport : FormKey
    {
        private ZalvovexStatusBar objZalvovexStatusBar;/// <summary>
        /// Objeto del tipo ZalvovexGrid
        /// </summary>
        private ZalvovexGridBaseClass objZalvovexGridBaseClass;

        /// <summary>
        /// Contiene las propiedades del informe
        /// </summary>
        private PropiedadesInforme objPropiedadesInforme;

        /// <summary>
        /// Contiene la información del propertyGrid
        /// </summary>
        private DataSet objDataSetInforme;

        /// <summary>
        /// - true ya se ha determinado que la base de datos de plantillas es del modo profesional
        /// - false no se ha determinado que la base de datos de plantillas es del modo profesional
        /// </summary>
        private bool bModoProfesionalActivado;
        private DockableWindow dockableWindow2;

        /// <summary>
        /// Necesario para poder acceder a esta propiedad desde la clase Informe
        /// </summary>
        public string IdScreen 
        {
            get 
            {
                return idScreen;
            }
            set 
            {
               idScreen = value;
            }
        } 

        /// <summary>
        /// Cuando se selecciona una plantilla en el combo el propertyGrid se actualiza y dispara el evento de cambio provocando el recalculo del informe,
        /// esta variable temporal desactiva este evento para que el propertyGrid no se actualice automaticamente, de esta manera se recontruye el informe
        /// directamente sin pasar por este evento
        /// </summary>
        private bool bDesactivarEventoCambioPlantilla;

        /// <summary>
        /// Se le asignaria el informe.Necesario para poder acceder a esta propiedad desde la clase Informe
        /// </summary>
        private Informe objInforme;

        /// <summary>
        /// Para consultar datos de la base de datos, utilizo el objeto BDInterna.GetConexion() el cual siempre esta vigente independientemente de si se ha cambiado de conexión o no
        /// </summary>
        private BDInterna objBDInterna;

        /// <summary>
        /// Se usa para gestionar las conexiones externas del sistema
        /// </summary>
        private BDExterna objBDExterna;

        private bool functionEnable = true;

        /// <summary>
        /// Indica si el formulario puede ser cerrado
        /// </summary>
        private bool mustBeClosed = false;

        private int iCodigo;
        private DominioInformeBIR eDominioInformeBIR;
        private ICore objCore;
        private BusinessContainer<RolOrathor> roles;
        private bool bFiltroEdicion = false;
        private string idScreen;
        private ZalvovexUltraTree objTreeInforme;
        private System.ComponentModel.IContainer components;
        private CultureInfo objCultureInfo = CultureInfo.CreateSpecificCulture("es-ES");
        private System.Windows.Forms.Panel Form1_Fill_Panel;
        private Infragistics.Win.UltraWinDock.UltraDockManager objUltraDockManager;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _Form1UnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _Form1UnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _Form1UnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _Form1UnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _Form1AutoHideControl;
        private PropertyGrid objPropertyGrid;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
        private UltraToolbarsManager objultraToolbarsManagerLayout;
        private UltraToolbarsManager objultraToolbarsManagerReport;
        private UltraToolbarsManager objultraToolbarsManagerToolBox;
        private ZalvovexAnimationControl objZalvovexAnimationControl;
        private UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Right;
        private ImageList objImageListControlesReport;
        private ImageList objImageListFormatoGeneral;
        private ImageList objImageListLayout;
        private UltraToolbarsManager objUltraToolbarsManager;
        private UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea ultraToolbarsDockArea1;
        private UltraToolbarsDockArea ultraToolbarsDockArea2;
        private UltraToolbarsDockArea ultraToolbarsDockArea3;
        private Panel panel1;
        private Button refreshButton;
        protected System.Windows.Forms.GroupBox filtersGroupBox;
        private Button closeButton;
        private Panel panel2;
        private UltraTabControl objUltraTabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private Viewer objViewer;
        private UltraTabPageControl ultraTabPageControl3;
        private Panel ultraTabPageControl3_Fill_Panel;
        private Panel ultraTabPageControl3_Fill_Panel_Fill_Panel;
        private Panel ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel;
        private PropertyGrid objPropertyGridReport;
        private UltraToolbarsDockArea _ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _ultraTabPageControl3_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ultraTabPageControl3_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ultraTabPageControl3_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ultraTabPageControl3_Toolbars_Dock_Area_Bottom;
        protected System.Windows.Forms.ErrorProvider errorProvider;
        protected ZalvovexWinGrid objZalvovexWinGrid;

        #region Constructor

        public GenericReport()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //
            // Regionalizar botones
            //
            if (System.Diagnostics.Process.GetCurrentProcess().ProcessName != "devenv")
            {
                Regionalizar.recorrerControles(this);
            }
            InicializarForm();
        }

        protected GenericReport(string sNombre, int iCodConexion, string sSelect, int iCodPlantilla)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //
            // Regionalizar botones
            //
            if (System.Diagnostics.Process.GetCurrentProcess().ProcessName != "devenv")
            {
                Regionalizar.recorrerControles(this);
            }
            InicializarForm();
        }

        /// <summary>
        /// Generación informe genérico sin parámetros de input.
        /// </summary>
        /// <param name="codigo" type="int">
        ///     <para>
        /// Código del informe.
        /// </para>
        /// </param>
        /// <returns>
        /// 
        /// <para>
        /// Nuevo informe genérico.
        /// </para>
        /// </returns>
        public GenericReport(int codigo, DominioInformeBIR dominio)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //
            // Regionalizar botones
            //
            if (System.Diagnostics.Process.GetCurrentProcess().ProcessName != "devenv")
            {
                Regionalizar.recorrerControles(this);
            }
            InicializarForm();
            // The code and domain are set after InicializarForm, so nothing called during
            // initialisation can read them; tienePermisosFiltro sees the default domain until this
            // point.
            iCodigo = codigo;
            eDominioInformeBIR = dominio;
        }

        #endregion Constructor

        /// <summary>
        /// Creates the core the first time it is asked for and reuses it afterwards. KillCore
        /// disposes it and clears the field, so the next call builds a new one.
        /// </summary>
        protected ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        protected void KillCore()
        {
            if (objCore != null)
            {
                objCore.Dispose();
                objCore = null;
            }
        }

        /// <summary>
        /// No user is accepted here; every user's permissions come from their roles.
        /// </summary>
        private bool usuarioDISHM()
        {
            return false;
        }

        #region Methods

        /// <summary>
        /// Cambios en el diseño del Form de Informes:
        /// -Inicialización Objetos varios.
        /// </summary>
        private void InicializarForm()
        {
            //Dando por sentado que el propertyGrid siempre tiene que estar en primer plano una vez creado el modelo
            objPropertyGrid.Hide();
            objDataSetInforme = new DataSet();

            ComboBoxTool objComboBox = (ComboBoxTool)objUltraToolbarsManager.Tools["objComboBoxToolIdioma"];
            CargarComboCulturas(ref objComboBox);
            // Selects the combo item that ActivarUltimaCultura returns, so the form opens in the
            // last culture used.
            int itemNumber = ActivarUltimaCultura();
            objComboBox.SelectedIndex = itemNumber;

            CargarComboPlantillas();

            //Traducción Textos
	        TraducirTextos();

            // Security Management
            if (System.Diagnostics.Process.GetCurrentProcess().ProcessName != "devenv")
            {
                objCore = GetCore();
                // usuarioDISHM accepts no user, so roles is always read and aplicarSeguridad
                // is always called here.
                if (!usuarioDISHM())
                {
                    // roles is loaded only outside the designer.
                    // tienePermisos and tienePermisosFiltro then read it, so they expect the form
                    // to have been built at run time.
                    roles = this.objCore.readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
                    aplicarSeguridad();
                }
            }

            // The grid wrapper starts empty on every open; the report grid is not built until a
            // report is loaded.
            objZalvovexGridBaseClass = null;

            objUltraTabControl.SelectedTab = objUltraTabControl.Tabs[0];

            ((ComboBoxTool)objUltraToolbarsManager.Tools["objComboBoxToolIdioma"]).ToolValueChanged += new ToolEventHandler(CambioIdioma);
            ((ComboBoxTool)objUltraToolbarsManager.Tools["objComboBoxToolPlantilla"]).ToolValueChanged += new ToolEventHandler(EventoCambioPlantilla);
            // The handlers are attached only after the combos are filled and the first culture is
            // selected, so setting SelectedIndex during start-up does not run CambioIdioma or
            // EventoCambioPlantilla.
            bDesactivarEventoCambioPlantilla = false;

            this.SendEMailButtonsVisibles(false);
        }

        /// <summary>
        /// Comprueba los permisos que tiene el usuario logado en el sistema.
        /// </summary>
        /// <returns></returns>
        internal bool tienePermisos()
        {
            if (usuarioDISHM()) return true;

            bool permitted = false;
            // Stops at the first role with CrearInforme equal to "S". With no roles the loop does
            // not run and the result is false.
            for (int i = 0; i < roles.getSize() && !permitted; i++)
            {
                RolOrathor rol = roles.getAt(i);
                permitted = rol.CrearInforme == "S";
            }
            return permitted;
        }

        /// <summary>
        /// Comprueba los permisos que tiene el usuario logado en el sistema.
        /// </summary>
        /// <returns></returns>
        internal bool tienePermisosFiltro()
        {
            if (usuarioDISHM()) return true; 

            bool permitted = false;
            // The filter may be changed only for reports whose domain enum name is "Otros"; any
            // other domain gives false without reading the roles.
            if (eDominioInformeBIR.ToString() == "Otros")
            {
                // As in tienePermisos, any one role with ModificarFiltro equal to "S" is enough,
                // and an empty role set gives false.
                for (int i = 0; i < roles.getSize() && !permitted; i++)
                {
                    RolOrathor rol = roles.getAt(i);
                    permitted = rol.ModificarFiltro == "S";
                }
            }
            return permitted;
        }


        /// <summary>
        /// Aplica la seguridad en este Form, según las características
        /// de seguridad del usuario logado en el sistema.
        /// </summary>
        private void aplicarSeguridad()
        {
            // Creación informe
            objUltraToolbarsManager.Tools["objButtonToolCrearInforme"].SharedProps.Enabled = tienePermisos();
        }

        /// <summary>
        /// Gets the ZalvovexAnimationControl to be set on this form.
        /// </summary>
        /// <returns>The ZalvovexAnimationControl.</returns>
        /// <exception cref="ZalvovexBIRException">
        /// Thrown if this form isn't ready to define the ZalvovexAnimationControl
        /// expected on it.
        /// </exception>
        public ZalvovexAnimationControl GetZalvovexAnimationControl()
        {
            // Thrown when the animation control has not been created yet, for example before
            // InitializeComponent has run.
            if(objZalvovexAnimationControl == null)
            {
                throw new ZalvovexBIRException(28);
            }
            return objZalvovexAnimationControl;
        }
/// <summary>
        /// Traduce los textos antes de dibujar el form.
        /// </summary>
        private void TraducirTextos()
        {
            this.Text = "Generador Informes";
            objUltraDockManager.ControlPanes[0].TextTab = "Propiedades Estilo";
            objUltraDockManager.ControlPanes[0].Text = objUltraDockManager.ControlPanes[0].TextTab;
            objUltraTabControl.Tabs["Grid"].Text = "Grid";
            objUltraTabControl.Tabs["Report"].Text = "Informe";
            objUltraTabControl.Tabs["Profesional"].Text = "Diseñador Profesional";
            objUltraToolbarsManager.Tools["objButtonToolCrearInforme"].SharedProps.Caption = "Crear Informe";
            objUltraToolbarsManager.Tools["objPopupMenuToolGuardarInforme"].SharedProps.Caption = "Guardar Informe";
            objUltraToolbarsManager.Tools["objButtonToolGuardarInforme"].SharedProps.Caption = "Guardar";
            objUltraToolbarsManager.Tools["objButtonToolGuardarComo"].SharedProps.Caption = "Guardar como...";
            objUltraToolbarsManager.Tools["objPopupMenuToolExportarGridMenu"].SharedProps.Caption = "Exportar";            
            objUltraToolbarsManager.Tools["objButtonToolExportarGridExcel"].SharedProps.Caption = "Grid a Fichero Excel";
            objUltraToolbarsManager.Tools["objPopupMenuToolExportarMenu"].SharedProps.Caption = "Exportar";
            objUltraToolbarsManager.Tools["objButtonToolExportarPdf"].SharedProps.Caption = "a Fichero Pdf";
            objUltraToolbarsManager.Tools["objButtonToolExportarExcel"].SharedProps.Caption = "a Fichero Excel";
            objUltraToolbarsManager.Tools["objButtonToolExportarPdf"].SharedProps.Caption = "a Fichero Pdf";
            objUltraToolbarsManager.Tools["objButtonToolExportarHtml"].SharedProps.Caption = "a Fichero Html";
            objUltraToolbarsManager.Tools["objButtonToolExportarTxt"].SharedProps.Caption = "a Fichero Txt";
            objUltraToolbarsManager.Tools["objButtonToolExportarRtf"].SharedProps.Caption = "a Fichero Rtf";
            objUltraToolbarsManager.Tools["objButtonToolExportarTiff"].SharedProps.Caption = "a Fichero Tiff";
            objUltraToolbarsManager.Tools["objPopupMenuToolPlantillas"].SharedProps.Caption = "Plantillas";
            objUltraToolbarsManager.Tools["objButtonToolGuardarComoPlantilla"].SharedProps.Caption = "Guardar como...";
            objUltraToolbarsManager.Tools["objButtonToolEliminarPlantilla"].SharedProps.Caption = "Eliminar";
            objUltraToolbarsManager.Tools["objLabelToolIdioma"].SharedProps.Caption = "Idioma";
        }

        /// <summary>
        /// Carga el combo de plantillas guardadas en base de datos
        /// </summary>
        public void CargarComboPlantillas()
        {
            //Por eso se desactiva el evento del propertyGrid que actualiza from count al cambiar algo en este
            bDesactivarEventoCambioPlantilla = true;
            ComboBoxTool objComboBoxPlantilla = (ComboBoxTool)objUltraToolbarsManager.Tools["objComboBoxToolPlantilla"];
            CargarComboPlantillas(ref objComboBoxPlantilla);
            //Se activa por si se debe volver a actualizar al cambiar las propiedades del propertyGrid
            bDesactivarEventoCambioPlantilla = false;
        }

        #endregion Methods

        #region Eventos

        #region Toolbar

        private void objUltraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "objButtonToolCrearInforme":
                        FormCrearInforme objFormCrearInforme = new FormCrearInforme(objBDInterna);
                        objFormCrearInforme.ShowDialog();
                        break;
                    case "objButtonToolGuardarInforme":
                        GuardarInformeActivo();
                        break;
                    case "objButtonToolGuardarComo":
                        GuardarInformeActivo();
                        break;
                    case "objButtonToolExportarGridExcel":
                        ExportarGridActivoAExcel();
                        break;
                    case "objButtonToolExportarPdf":
                        ExportarInformeActivo("pdf");
                        break;
                    case "objButtonToolExportarExcel":
                        ExportarInformeActivo("xls");
                        break;
                    case "objButtonToolExportarHtml":
                        ExportarInformeActivo("html");
                        break;
                    case "objButtonToolExportarTxt":
                        ExportarInformeActivo("txt");
                        break;
                    case "objButtonToolExportarRtf":
                        ExportarInformeActivo("rtf");
                        break;
                    case "objButtonToolExportarTiff":
                        ExportarInformeActivo("tiff");
                        break;
                    case "objButtonToolProfesional":
                        // == OBJETIVO == Si se intenta cargar el informe pero este ya existe no se hace nada
                        if (this.bModoProfesionalActivado) return;

                        CargarInformeEnProfesional();
                        break;

                    case "objButtonToolSendPdf":
                    case "objButtonToolXls":
                    case "objButtonToolSendHtml":
                    case "objButtonToolSendTxt":
                    case "objButtonToolSendRtf":
                    case "objButtonToolTiff":
                        // All send buttons share one path; the tool key picks the export format
                        // later, and only when the report tab is selected.
                        this.ExportAndSendEMail(e.Tool.Key);
                        break;

                    case "objButtonToolGuardarComoPlantilla":
                        GuardarComoPlantilla();
                        break;

                    case "objButtonToolEliminarPlantilla":
                        EliminarPlantilla();
                        break;
                }
            }
            catch (ZalvovexBIRException oBIRException)
            {
                FormException objFormException = new FormException(oBIRException);
                objFormException.ShowDialog();
            }
            catch (BrariTorException oBrariTorException)
            {
                FormException objFormException = new FormException(oBrariTorException);
                objFormException.ShowDialog();
            }
            catch (Exception oException)
            {
                FormException objFormException = new FormException(oException);
                objFormException.ShowDialog();
            }
        }

        private void ExportAndSendEMail(string sKey)
        {
            // Exportar el informe o el grid a excel para adjuntar al bodyMail.
            try 
            {
                Informe objInformeActivo = this.GetUltimoInformeActivo();
                // Without an open report nothing is exported or sent, and only a warning is shown.
                if (objInformeActivo == null)
                {
                    ZalvovexMessageBox.Show(this,"No hay ningún informe abierto", "Error",
                                                     ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    return;
                }

                // On the grid tab the grid is always sent as an Excel file, whatever send button
                // was pressed.
                if(((UltraTabControlBase)objUltraTabControl).SelectedTab.Key.Equals("Grid"))
                {
                    this.ExportAndSendGrid(objInformeActivo);
                }
                else // Estamos en el report
                {
                    // The format stays empty if the key matches none of the cases.
                    // ExportAndSendReport then writes no file but still opens the mail form with a
                    // name that ends in ".".
                    string sFormat = string.Empty;
                    switch(sKey)
                    {
                        case "objButtonToolSendPdf":
                            sFormat = "pdf";
                            break;
                        case "objButtonToolXls":
                            sFormat = "xls";
                            break;
                        case "objButtonToolSendHtml":
                            sFormat = "html";
                            break;
                        case "objButtonToolSendTxt":
                            sFormat = "txt";
                            break;
                        case "objButtonToolSendRtf":
                            sFormat = "rtf";
                            break;
                        case "objButtonToolTiff":
                            sFormat = "tiff";
                            break;
                    }

                    this.ExportAndSendReport(objInformeActivo, sFormat);
                }

            }
            catch (Exception oEx)
            {
                FormException objFormException = new FormException(oEx);
                objFormException.ShowDialog();
            }

        }

        private void ExportAndSendGrid(Informe objInforme)
        {
            // Exports go to a "Reportes" folder next to the executable. It is created when
            // missing, so the first export works on a new install.
            string sFolderReports = Path.GetDirectoryName(Application.ExecutablePath) + "\\Reportes";
            if(!System.IO.Directory.Exists(sFolderReports))
            {
                System.IO.Directory.CreateDirectory(sFolderReports);
            }
            // Ticks are added to the report name so repeated exports of the same report get
            // different files. For example, a report "Ventas" becomes "Ventas_<ticks>.xls".
            string sNameFileXLS = sFolderReports + "\\" + objInforme.Nombre + "_" + DateTime.Now.Ticks.ToString() + ".xls";
            
            // The 0 is passed through to ExportarGrid as given.
            this.GetGrid().ExportarGrid(objInforme.GetDataSet(), 0, sNameFileXLS);
            
            // The sender address, password and SMTP server are read from the internal database
            // connection for each send. They are then handed to the mail form, which is shown
            // modeless.
            string sEmailAddress = UserSG.MailDireccion(objBDInterna.GetConexion());
            string sEmailPassword = UserSG.MailPassword(objBDInterna.GetConexion());
            string sSmtpServer = UserSG.MailServidorSMTP(objBDInterna.GetConexion());
            SendEMailForm objSendEMailForm = new SendEMailForm(sNameFileXLS, sSmtpServer,sEmailAddress, sEmailPassword);
            objSendEMailForm.Show();
        }

        private void ExportAndSendReport(Informe objInforme, string sFormat)
        {
            string sFolderReports = Path.GetDirectoryName(Application.ExecutablePath) + "\\Reportes";
            if(!System.IO.Directory.Exists(sFolderReports))
            {
                System.IO.Directory.CreateDirectory(sFolderReports);
            }
            // The file name is the report name, then an underscore and the tick count, then the
            // format used as the extension, so the extension always matches the exporter that is
            // chosen.
            string sNameFile = sFolderReports + "\\" + objInforme.Nombre + "_" + DateTime.Now.Ticks.ToString() + "." + sFormat;

            // Export
            if (sFormat.Equals("pdf"))
            {
                PdfExport objPdfExport = new PdfExport();
                objPdfExport.Export(objInforme.Document, sNameFile);
            }
            else if (sFormat.Equals("xls"))
            {
                XlsExport objXLSExport = new XlsExport();
                objXLSExport.Export(objInforme.Document, sNameFile);
            }
            else if (sFormat.Equals("html"))
            {
                HtmlExport objHtmlExport = new HtmlExport();
                objHtmlExport.Export(objInforme.Document, sNameFile);
            }
            else if (sFormat.Equals("txt"))
            {
                TextExport objTxtExport = new TextExport();
                objTxtExport.Export(objInforme.Document, sNameFile);
            }
            else if (sFormat.Equals("rtf"))
            {
                RtfExport objRtfExport = new RtfExport();
                objRtfExport.Export(objInforme.Document, sNameFile);
            }
            else if (sFormat.Equals("tiff"))
            {
                TiffExport objTiffExport = new TiffExport();
                objTiffExport.Export(objInforme.Document, sNameFile);
            }

            string sEmailAddress = UserSG.MailDireccion(objBDInterna.GetConexion());
            string sEmailPassword = UserSG.MailPassword(objBDInterna.GetConexion());
            string sSmtpServer = UserSG.MailServidorSMTP(objBDInterna.GetConexion());
            
            SendEMailForm objSendEMailForm = new SendEMailForm(sNameFile,sSmtpServer,sEmailAddress, sEmailPassword);
            objSendEMailForm.Show();
        }

        #endregion

        #region Cambio Pestanya

        private void objUltraTabControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            CambioPestanya();
        }

        private void CambioPestanya()
        {
            try
            {
                // The tab switch changes nothing when no report is open, so the menus keep their
                // last state.
                if (this.GetUltimoInformeActivo() != null)
                {
                    if (((UltraTabControlBase)objUltraTabControl).SelectedTab.Key.Equals("Grid"))
                    {
                        // The grid tab shows only the grid Excel export and hides the send
                        // buttons; the report tab shows the opposite.
                        this.GetUltimoInformeActivo().Visualizacion = Visualizacion.Grid;
                        objUltraToolbarsManager.Tools["objPopupMenuToolExportarGridMenu"].SharedProps.Visible = true;
                        objUltraToolbarsManager.Tools["objPopupMenuToolExportarMenu"].SharedProps.Visible = false;
                        this.SendEMailButtonsVisibles(false);
                    }
                    else if (((UltraTabControlBase)objUltraTabControl).SelectedTab.Key.Equals("Report"))
                    {
                        //Cuando se clicka en la pestaña del visualizador de informes se comprueba si el dataset con el que se genero antes en caso de que existiera es igual al que hay actualmente
                        //(probablemente se ha modificado la agrupación o algo similar en el grid y hay que reconstruir el informe)
                        if (this.GetUltimoInformeActivo().ReconstruirRequerido(this.objZalvovexWinGrid))
                        {
                            //Reconstruimos el informe
                            ReconstruirInforme();
                        }
                        this.GetUltimoInformeActivo().Visualizacion = Visualizacion.Report;
                        // Style properties can be edited only once the report tab has been
                        // reached.
                        this.objPropertyGrid.Enabled = true;
                        objUltraToolbarsManager.Tools["objPopupMenuToolExportarGridMenu"].SharedProps.Visible = false;
                        objUltraToolbarsManager.Tools["objPopupMenuToolExportarMenu"].SharedProps.Visible = true;
                        this.SendEMailButtonsVisibles(true);
                    }
                    else if (((UltraTabControlBase)objUltraTabControl).SelectedTab.Key.Equals("Profesional"))
                    {
                        // The professional tab only records the view mode; menus and send buttons
                        // keep their previous state.
                        this.GetUltimoInformeActivo().Visualizacion = Visualizacion.Profesional;
                    }
                }
            }
            catch (ZalvovexBIRException oBIRException)
            {

                FormException objFormException = new FormException(oBIRException);
                objFormException.ShowDialog();
            }
        }

        private void SendEMailButtonsVisibles(bool bValue)
        {
            // The Excel send button is not in this list, so its visibility is not changed here.
            objUltraToolbarsManager.Tools["objButtonToolSendPdf"].SharedProps.Visible = bValue;
            objUltraToolbarsManager.Tools["objButtonToolSendHtml"].SharedProps.Visible = bValue;
            objUltraToolbarsManager.Tools["objButtonToolSendTxt"].SharedProps.Visible = bValue;
            objUltraToolbarsManager.Tools["objButtonToolSendRtf"].SharedProps.Visible = bValue;
            objUltraToolbarsManager.Tools["objButtonToolTiff"].SharedProps.Visible = bValue;
        }

        #endregion

        #region Property Grid

        private void objPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            //Si esta activada esta opción es que estoy en proceso de cambiar el combo de plantillas y setear las propiedades por default
            if (bDesactivarEventoCambioPlantilla) return;

            // The report is rebuilt right away only when its tab is visible; otherwise
            // ReconstruirRequerido handles it when the tab is next opened.
            if (ThreadSafeInvoker.GetSelectedTab(objUltraTabControl).Key.Equals("Report"))
            {
                ReconstruirInforme();
            }
            PropiedadesModificadas();
            // -1 is passed after any manual property edit, so the template combo no longer shows a
            // saved template.
            CambioPlantilla(-1);
        }

        #endregion

        #region Changing combos

        private void CambioIdioma(object sender, ToolEventArgs e)
        {
            // The combo value is the culture code stored in each item's DataValue; the texts and
            // templates are then reloaded.
            ComboBoxTool objComboBoxTool = (ComboBoxTool)objUltraToolbarsManager.Tools["objComboBoxToolIdioma"];
            ValueListItem itemSelected = (ValueListItem)objComboBoxTool.SelectedItem;
            int iCodigoCulture = (int)itemSelected.DataValue;
            TraducirTextos();
            CargarComboPlantillas();

            //Al cambiar el idioma simplemente refrescamos el propertyGrid sin recargar el informe
            objPropertyGrid.Refresh();
        }

        #endregion Cambio Combos

        #endregion Eventos

	}
}
