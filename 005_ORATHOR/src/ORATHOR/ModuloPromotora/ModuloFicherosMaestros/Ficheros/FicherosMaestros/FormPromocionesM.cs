#pragma warning disable 169
namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros {
    using WelriTor;
    using Zalvovex.Interfaces;
    using Zalvovex.WinForms.Util;
    using System.Data;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using VelvoRia.Core;
    using VelvoRia.Core.Seguridad;
    
    
    public partial class FormPromocionesM : System.Windows.Forms.Form, IScreenId {
        
        
        
        
        
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelDe;
        
        private WelriTor.ZalvovexPanel objZalvovexPanelCabecera;
        
        
        
        
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelTipo;
        
        
        /// <summary>
        /// Tab pages are declared out of order: ultraTabPageControl1 to 7 sit together just below,
        /// while pages 8, 9 and 10 are declared much further down beside the controls that follow
        /// them, so a search for every page needs all ten names.
        /// </summary>
        private WelriTor.ZalvovexTabControl objZalvovexTabControlPromociones;
        
        /// <summary>
        /// In the Infragistics tab control, the shared controls page hosts controls that show on
        /// every tab, as opposed to the per-tab page controls declared after it.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage UltraTabSharedControlsPage1;
        
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        
        private WelriTor.ZalvovexPanel objZalvovexPanelPrecios;
        
        private WelriTor.ZalvovexLabel objZalvovexLabelPrecioTrastero;
        
        private WelriTor.ZalvovexLabel objZalvovexLabelPrecioGaraje;
        
        private WelriTor.ZalvovexPanel objZalvovexPanelFechas;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelDatosObra;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaCalProv;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaLiqObra;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaFinObra;

        
        private WelriTor.ZalvovexLabel objZalvovexLabelNumExoCalProv;
        
        private WelriTor.ZalvovexPanel objZalvovexPanelBancos;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelPoliza;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaEntrega;
        
        private WelriTor.ZalvovexLabel objZalvovexLabelAseguradora;

        private WelriTor.ZalvovexLabel objZalvovexLabelInteres;


        private WelriTor.ZalvovexLabel objZalvovexLabelPrestamo;
        
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionAgencia;
        
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarAgencia;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelAgencia;
        
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionBanco;
        
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarBanco;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelBanco;
        
        private WelriTor.ZalvovexPanel objZalvovexPanelDatosGenerales;
        
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionFase;
        
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarFase;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelFase;
        
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionZona;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelZona;
        
        /// <summary>
        /// The field name starts with objshm rather than objZalvovex even though its type is the
        /// same ZalvovexTextEditor, so a search by the usual prefix will not find it.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objshmTextEditorPais;
        
        private WelriTor.ZalvovexLabel objZalvovexLabelPais;
        
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProvincia;
        
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPostal;
        
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarPostal;
        
        private WelriTor.ZalvovexLabel objZalvovexLabelProvincia;
        
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPostal;
        
        private WelriTor.ZalvovexLabel objZalvovexLabelPostal;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelDireccion;
        
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarEmpresa;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelEmpresa;
        
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigo;


        private WelriTor.ZalvovexButton objZalvovexButtonNuevaLineaAquitectos;
        
        
        /// <summary>
        /// Together with zalvovexLabelTotalLocales, zalvovexGroupBox1 to 3, zalvovexLabel1 and the
        /// four zalvovexButton move buttons, this field lacks the obj prefix the other controls
        /// use, so prefix-based searches or renames skip them.
        /// </summary>
        private WelriTor.ZalvovexPanel zalvovexPanel1;
        
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarZona;
        
        
        
        
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelTotalPromocion;


        private WelriTor.ZalvovexLabel objZalvovexLabelTotalChalets;


        private WelriTor.ZalvovexLabel objZalvovexLabelTotalOficinas;

        
        private WelriTor.ZalvovexLabel objZalvovexLabelTotalGarajes;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelTotalTrasteros;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelTotalViviendas;


        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroChalets;


        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroOficinas;

        
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroGarajes;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroTrasteros;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroVivienda;
        
        
        private WelriTor.ZalvovexLabel zalvovexLabelTotalLocales;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroLocales;
        
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionEmpresa;
        
        
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarPromocion;
        
        
        /// <summary>
        /// Each ErrorProvider keeps its own error text per control, so an error shown through one
        /// provider is not cleared by calls on another. Separate providers for single fields, grids
        /// and whole tabs let one group be reset without touching the others.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderPostal;
        
        private System.Windows.Forms.ErrorProvider objErrorProviderZona;
        
        private System.Windows.Forms.ErrorProvider objErrorProviderFase;
        
        private System.Windows.Forms.ErrorProvider objErrorProviderCodigoPromocion;
        
        private System.Windows.Forms.ErrorProvider objErrorProviderGridArquitectos;

        /// <summary>
        /// Unlike the surrounding Zalvovex controls, this is a plain System.Windows.Forms.Label, so
        /// styling or behaviour that comes from the WelriTor wrappers does not apply to it.
        /// </summary>
        private System.Windows.Forms.Label objLabel_Posicion;

        private System.Windows.Forms.ErrorProvider objErrorProviderTabGeneral;
        
        private System.Windows.Forms.ErrorProvider objErrorProviderTabArquitectos;
        
        private System.Windows.Forms.ErrorProvider objErrorProviderPromocion;
        
        
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosContrato;
        
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosConstructor;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelNombreConstructora;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelDireccionConstructora;
        
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosHipoteca;
        
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNotarioPoblacion;


        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPostalNotario;


        private WelriTor.ZalvovexLabel objZalvovexLabelFecha;


        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroProtocolo;
        
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosJudiciales;
        
        private WelriTor.ZalvovexLabel objZalvovexLabelPoblacionJudicial;
        
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosPoligono;
        

        private WelriTor.ZalvovexLabel objZalvovexLabelLade;


        private WelriTor.ZalvovexLabel objZalvovexLabelPertenencia;


        private WelriTor.ZalvovexLabel objZalvovexLabelSistema;


        /// <summary>
        /// The prefix here is ob, not obj, so it is missed by searches on the common prefix.
        /// </summary>
        private WelriTor.ZalvovexLabel obZalvovexLabelParcela;

        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxLogo;
        
        private WelriTor.ZalvovexLabel objZalvovexLabelArchivo;

        /// <summary>
        /// Both Zalvovex picture boxes, this one and objZalvovexUltraPictureBoxImagenPreliminar,
        /// have the same type and differ only in where they are placed.
        /// </summary>
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxLogo;

        
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosEstadisticos;
        
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFechaEntrega;

        /// <summary>
        /// This is the only date-time editor field declared, so every other value in the form is
        /// entered through text, numeric or grid controls.
        /// </summary>
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaActual;

        private WelriTor.ZalvovexLabel objZalvovexLabelFechaActual;
        
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosNotario;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelTelefonoNotaria;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelDireccionNotaria;
        
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionDomiciliacion;
        
        private WelriTor.ZalvovexLabel objZalvovexLabelDomiciliacion;
        
        
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarDomiciliacion;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelPersonaContacto;
        
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPoblacionNotaria;
        
        private WelriTor.ZalvovexLabel objZalvovexLabelPostalNotaria;
        
        
        private WelriTor.ZalvovexLabel objZalvovexLabelNotaria;

        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPostalNotaria;

        private WelriTor.ZalvovexButton objZalvovexButtonBuscarPostalNotaria;


        private WelriTor.ZalvovexLabel objZalvovexLabelPoblacionNotario;


        private WelriTor.ZalvovexLabel objZalvovexLabelNombreNotario;


        private WelriTor.ZalvovexButton objZalvovexButtonBuscarPoblacionNotario;

        
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosConstructivos;

        private WelriTor.ZalvovexButton objZalvovexButtonNuevaLineaConstructivo;
        
        
        private WelriTor.ZalvovexButton objZalvovexButtonGenerarPortales;
        
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDireccionDefinitiva;
        
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarArchivo;

        private WelriTor.ZalvovexButton objZalvovexButtonNuevaLineaFechaEntrega;

        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxOtrasSuperficies;
        
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaLineaSuperficie;
        
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridSuperficies;
        
        private System.Windows.Forms.ErrorProvider objErrorProviderDomiciliacion;
        
        private System.Windows.Forms.ErrorProvider objErrorProviderPostalNotario;

        private System.Windows.Forms.ErrorProvider objErrorProviderPostalNotaria;

        private System.Windows.Forms.ErrorProvider objErrorProviderTabNotaria;

        private System.Windows.Forms.ErrorProvider objErrorProviderGridDireccionDefinitiva;

        private System.Windows.Forms.ErrorProvider objErrorProviderTabDireccionDefinitiva;

        private System.Windows.Forms.ErrorProvider objErrorProviderTabFechaEntrega;

        private System.Windows.Forms.ErrorProvider objErrorProviderGridFechaEntrega;

        private System.Windows.Forms.ErrorProvider objErrorProviderGridConstructivos;

        private System.Windows.Forms.ErrorProvider objErrorProviderGridSuperficies;
        
        /// <summary>
        /// Both bool flags start false because nothing here assigns them, so any code that reads
        /// them before setting them sees false.
        /// </summary>
        private bool bCambioTab;
        
        
        private bool bEstado;
        
        /// <summary>
        /// Declared as long rather than int, so values wider than 32 bits fit. Until it is assigned
        /// it holds 0.
        /// </summary>
        private long iCodTerminacion;
        
        /// <summary>
        /// Both string fields start as null, not as an empty string, so calling an instance method
        /// on them before assignment throws a NullReferenceException.
        /// </summary>
        private string sPromocion;
        
        private string sCodPost;

        /// <summary>
        /// This is the only DataSet field here. Its name uses the same Caracateristicas spelling as
        /// objZalvovexGridSoloClassCaracateristicasProm, so both names must be typed exactly as
        /// written.
        /// </summary>
        private System.Data.DataSet objDataSetCaracateristicasProm;

        /// <summary>
        /// A generic VelvoRia.Core BusinessContainer whose type argument is RolOrathor from the
        /// Seguridad namespace. Like every other reference field here, it is null until assigned.
        /// </summary>
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;



        /// <summary>
        /// The architects grid is the only grid here wrapped in ZalvovexGridClass. Every other grid
        /// uses ZalvovexGridSoloClass, so code written for one wrapper type cannot be assumed to
        /// carry over to the other.
        /// </summary>

        /// <summary>
        /// There is one ZalvovexGridSoloClass field per grid-backed list. Adding a new grid to the
        /// form means adding a matching field and an ErrorProvider pair as well.
        /// </summary>



        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassDireccionDefinitiva;
        
        /// <summary>
        /// Nine ZalvovexGridSoloClass fields are declared in a row, each held separately, so code
        /// that handles one wrapper does not reach the others unless it names each field.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassSuperficiesTipoProm;

        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassSuperficies;
        
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassCaracateristicasGen;
        
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassCaracateristicasProm;
        
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassRestriccionesCon;

        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassTerminacion;
        
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassComponentes;

        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassExtras;

        private System.Windows.Forms.ErrorProvider objErrorProviderTabSuperficies;

        private System.Windows.Forms.ErrorProvider objErrorProviderExisteObra;

        /// <summary>
        /// A single ToolTip component can hold different text for many controls through SetToolTip,
        /// so one field is enough for the whole form.
        /// </summary>
        private System.Windows.Forms.ToolTip objToolTipPromociones;




        private WelriTor.ZalvovexLabel objZalvovexLabelParroquia;

        private WelriTor.ZalvovexLabel objZalvovexLabelBarrio;

        private WelriTor.ZalvovexLabel objZalvovexLabelPlusvalia;


        private WelriTor.ZalvovexLabel objZalvovexLabelFechaRecepcion;

        private WelriTor.ZalvovexPanel objZalvovexPanelProducto_4;

        private WelriTor.ZalvovexButton objZalvovexButtonImagenesAdjuntas;

        private WelriTor.ZalvovexButton objZalvovexButtonFicherosAdjuntos;

        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxImagenPreliminar;



        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;

        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxCaracteristicasGenerales;

        private WelriTor.ZalvovexButton objZalvovexButtonNuevaCaracteristica;

        /// <summary>
        /// This name and objZalvovexWinGridCaracterísticasPromocion contain an accented í, which C#
        /// accepts as an identifier letter. References must match it exactly, because the
        /// unaccented spelling is a different identifier.
        /// </summary>
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridCaracterísticasGenerales;

        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxCaracteristicasPromocion;

        private WelriTor.ZalvovexWinGrid objZalvovexWinGridCaracterísticasPromocion;

        private System.Windows.Forms.ErrorProvider objErrorProviderGridCaracteristicasGen;

        private System.Windows.Forms.ErrorProvider objErrorProviderTabCaracteriticas;

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;

        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;

        private WelriTor.ZalvovexButton objZalvovexButtonNuevaRestriccion;

        private WelriTor.ZalvovexWinGrid objZalvovexWinGridRestricciones;

        private System.Windows.Forms.ErrorProvider objErrorProviderGridRestricciones;

        private System.Windows.Forms.ErrorProvider objErrorProviderTabRestricciones;

        /// <summary>
        /// The four move buttons (BajarTodos, BajarUno, SubirTodos, SubirUno) are declared together
        /// but bound to no grid in these declarations.
        /// </summary>
        private WelriTor.ZalvovexButton zalvovexButtonBajarTodos;

        private WelriTor.ZalvovexButton zalvovexButtonBajarUno;

        private WelriTor.ZalvovexButton zalvovexButtonSubirTodos;

        private WelriTor.ZalvovexButton zalvovexButtonSubirUno;

        private WelriTor.ZalvovexLabel objZalvovexLabelTotales;

        /// <summary>
        /// These five editors are the only ZalvovexNumericEditor fields in the form, and they are
        /// distinguished only by their one-letter name prefixes.
        /// </summary>
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorTTotal;

        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCTotal;

        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorETotal;

        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorBTotal;

        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorSTotal;

        private WelriTor.ZalvovexButton objZalvovexButtonTipoProducto;

        /// <summary>
        /// This grid is declared separately from the nine grid-wrapper fields and has no
        /// ErrorProvider that shares its name.
        /// </summary>
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridTipoPromociones;


        private WelriTor.ZalvovexLabel objZalvovexLabelTelefono;


        private WelriTor.ZalvovexLabel objZalvovexLabelFechaInicio;

        private System.Windows.Forms.ErrorProvider objErrorProviderEmpresa;

        private System.Windows.Forms.ErrorProvider objErrorProviderBanco;

        private System.Windows.Forms.ErrorProvider objErrorProviderAgencia;

        /// <summary>
        /// The tenth and last tab page field is declared here, after the pages numbered 8 and 9.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;

        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxExtras;

        private WelriTor.ZalvovexButton objZalvovexButtonNuevaExtra;

        private WelriTor.ZalvovexWinGrid objZalvovexWinGridExtras;

        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxTerminaciones;

        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxTerminacion;

        private WelriTor.ZalvovexButton objZalvovexButtonNuevaTerminacion;

        private WelriTor.ZalvovexWinGrid objZalvovexWinGridTerminacion;

        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxComponentes;

        private WelriTor.ZalvovexButton objZalvovexButtonNuevoComponente;

        private WelriTor.ZalvovexWinGrid objZalvovexWinGridComponentes;

        private System.Windows.Forms.ErrorProvider objErrorProviderGridTerminacion;

        private System.Windows.Forms.ErrorProvider objErrorProviderGridComponentes;

        private System.Windows.Forms.ErrorProvider objErrorProviderGridExtras;

        private System.Windows.Forms.ErrorProvider objErrorProviderTabTerminaciones;



        private System.Windows.Forms.ErrorProvider objErrorProviderTabEstadistico;

        private System.Windows.Forms.ErrorProvider objErrorProviderLogoPromocion;

        private WelriTor.ZalvovexLabel zalvovexLabel1;


        private WelriTor.ZalvovexGroupBox zalvovexGroupBox3;

        private WelriTor.ZalvovexButton objZalvovexButtonNuevaLineaResponsables;


        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;

        private System.Windows.Forms.ErrorProvider objErrorProviderGridResponsable;

        private WelriTor.ZalvovexButton objZalvovexButtonNaturaleza;
    }
}
#pragma warning restore 169
