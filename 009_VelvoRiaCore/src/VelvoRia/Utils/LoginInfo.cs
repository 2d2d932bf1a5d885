/*
 * Carries the outcome of a login together with the session data that goes with it, and is marked
 * as a data contract. The constructor fills every collection and most strings, so its collections
 * can be enumerated at once. It also presets the result to a failed-login value until a caller
 * stores the real one. Each property is a plain get/set over one field with no validation, and
 * every property except InternalException is a data member, so they travel with the object.
 * IsReference = true lets a shared instance appear once in a serialized graph and be referenced
 * elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.Comunes;
using VelvoRia.Utils.WCF;
using System.ServiceModel;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;
using System.ServiceModel.Channels;
using VelvoRia.Core;

namespace VelvoRia.Utils
{
    [DataContractAttribute(IsReference = true)]
    public class LoginInfo
    {
        #region Enums..................................................................................

        /// <summary>
        /// Values are positional from 0: ErrorLogin_UsrIncorrecto is 0, LoginCorrecto_SinPermisos
        /// is 15, LoginCorrecto is 16, and the ErrorInterno_ block runs from 17 to 24. Inserting a
        /// member therefore shifts every later number and changes the meaning of any number already
        /// stored.
        /// </summary>
        public enum Result
        {
             //LOGIN
             [EnumMember]ErrorLogin_UsrIncorrecto = 0,
             [EnumMember]ErrorLogin_PwdIncorrecto,
             [EnumMember]ErrorLogin_UsrInactivo,
             [EnumMember]ErrorLogin_SinLicAsig,
             [EnumMember]ErrorLogin_SinLicAsigMantenimiento,
             [EnumMember]ErrorLogin_SuscrNoExiste,
             [EnumMember]ErrorLogin_SuscrCancelada,
             [EnumMember]ErrorLogin_SuscrGratuitaFinalizada,
             [EnumMember]ErrorLogin_SuscrGratuitaFinalizadaSinDatos,
             [EnumMember]ErrorLogin_SuscrPagoFinalizada,
             [EnumMember]ErrorLogin_PlazoLoginFinalizado,
             [EnumMember]ErrorLogin_PagoPuntualNoConfirmado,
             [EnumMember]ErrorLogin_PagoPuntualNoConfirmadoMantenimiento,
             [EnumMember]ErrorLogin_SuscrNoPaga,
             [EnumMember]ErrorLogin_SuscrNoPagaMantenimiento,             
             [EnumMember]LoginCorrecto_SinPermisos,
             [EnumMember]LoginCorrecto,

            //INTERNO
             [EnumMember]ErrorInterno_SinEsquema,               //No hay esquema asociado al registro
             [EnumMember]ErrorInterno_NetConfigRegId,           //No hay el RegIdEncriptado en web config
             [EnumMember]ErrorInterno_RegEstadoIncorrecto,      //Estado de registro incorrecto
             [EnumMember]ErrorInterno_SuscrEstadoIncorrecto,    //Estado de la suscripción incorrecto
             [EnumMember]ErrorInterno_SuscrActivaSinHis,        //Suscripción en activo sin movimiento de alta en BPOINTSMOVI
             [EnumMember]ErrorInterno_TipoMovimientoIncorrecto, //Tipo de movimiento dentro del esquema de Bpoints incorrecto
             [EnumMember]ErrorInterno_UsuarioSinEsquema,        //El Usuario no tiene un esquema de BD
             [EnumMember]ErrorInterno_NullRefenrence,          //Error interno de programación

             // Other names the callers give the same results.
             okLogin = LoginCorrecto,
             ValidLogin = LoginCorrecto,
             noOkNoUser = ErrorLogin_UsrIncorrecto,
             UserOrPasswordInvalid = ErrorLogin_UsrIncorrecto,
             noOkRequest = ErrorInterno_SinEsquema,
             ErrorDataBD = ErrorInterno_SinEsquema
        }

        /// <summary>
        /// Also positional from 0: Error is 0 and OkLicencias is 7.
        /// </summary>
        public enum ResultUsuario
        {
            [EnumMember]Error = 0,                //Error en el Usuario/BD
            [EnumMember]NoAlta,                   //Usuario no dado de alta en el Hegemon
            [EnumMember]Alta,                     //Dado de alta 
            [EnumMember]DiffEsquemaPrueba,        //Esquema diferente a la prueba gratuita, 
            [EnumMember]DiffEsquemaSuscripcion,   //Esquema diferente a la suscripcion, 
            [EnumMember]SuscripcionVencida,       //Periodo de suscripción vencida
            [EnumMember]MasLicencias,
            [EnumMember]OkLicencias,
        }

        #endregion Enums//..............................................................................

        #region Members................................................................................
        /// <summary>
        /// Backing fields for the properties below, one field per property.
        /// </summary>
        private string regIdEncrypted;
        /// <summary>
        /// Backs StringConexionEsquemaUsuario despite the shorter name.
        /// </summary>
        private string esquemaUsuario;
        /// <summary>
        /// adminGoogle backs AdminGoogleMail and adminPassw backs AdminGooglePass.
        /// </summary>
        private string adminGoogle;
        private string adminPassw;
        private Dictionary<string, NodoInfoBCtl> pantallas;
        private List<RecursoEstiloBCtl> estilos;
        private List<RecursoBCtl> diccionarios;
        /// <summary>
        /// Backs LoginResult.
        /// </summary>
        private LoginInfo.Result eResult;
        private IdiomaGen idioma;
        private string paisUsuario;
        private UsuarioBCtl usuario;
        private int intervaloVerifTicket;
        private int intervaloCierreSesion;
        /// <summary>
        /// Declared long to match the Int64 type of LicenciasContratadas.
        /// </summary>
        private long licenciasContratadas;
        /// <summary>
        /// The constructor leaves this field null rather than empty, unlike the other string
        /// fields.
        /// </summary>
        private string tipoSuscripcion;
        private int diasPrueba;
        /// <summary>
        /// Starts at DateUtil.MinValue instead of a real date, so comparing with that value
        /// identifies an end date that was never set.
        /// </summary>
        private DateTime suscrFechaHasta;
        private TranslatorBase translator;
        private Dictionary<string, string> funcionesVideos;
        #endregion Members//............................................................................

        #region Constructors............................................................................
        /// <summary>
        /// Gives a new instance empty strings, empty collections and zero counters, and presets the
        /// result to ErrorLogin_UsrIncorrecto, so an untouched object reads as a failed login.
        /// DataContractSerializer does not run this constructor when deserializing, so members
        /// missing from the payload come back as null or zero instead of these values.
        /// </summary>
        public LoginInfo()
        {
            this.regIdEncrypted = string.Empty;
            this.esquemaUsuario = string.Empty;
            this.pantallas = new Dictionary<string, NodoInfoBCtl>();
            this.eResult = LoginInfo.Result.ErrorLogin_UsrIncorrecto;
            this.idioma = null;
            this.paisUsuario = string.Empty;
            this.usuario = null;
            this.intervaloVerifTicket = 0;
            this.intervaloCierreSesion = 0;
            this.licenciasContratadas = 0;
            this.adminPassw = string.Empty;
            this.adminGoogle = string.Empty;
            this.estilos = new List<RecursoEstiloBCtl>();
            this.diccionarios = new List<RecursoBCtl>();
            this.diasPrueba = 0;
            this.suscrFechaHasta = DateUtil.MinValue;
            this.translator = null;
            this.funcionesVideos = new Dictionary<string, string>();
        }

        #endregion Constructors//........................................................................

        #region Public Properties.......................................................................

        [DataMemberAttribute]
        public string RegIdEncrypted
        {
            get { return this.regIdEncrypted; }
            set { this.regIdEncrypted = value; }
        }

        [DataMemberAttribute]
        public string StringConexionEsquemaUsuario
        {
            get { return this.esquemaUsuario; }
            set { this.esquemaUsuario = value; }
        }

        /// <summary>
        /// The setter replaces the whole dictionary and accepts null; the constructor's empty
        /// dictionary only covers the default case, and enumerating after a null assignment throws.
        /// </summary>
        [DataMemberAttribute]
        public Dictionary<string, NodoInfoBCtl> Pantallas
        {
            get { return this.pantallas; }
            set { this.pantallas = value; }
        }

        [DataMemberAttribute]
        public List<RecursoEstiloBCtl> Estilos
        {
            get { return this.estilos; }
            set { this.estilos = value; }
        }

        [DataMemberAttribute]
        public List<RecursoBCtl> Diccionarios
        {
            get { return this.diccionarios; }
            set { this.diccionarios = value; }
        }

        /// <summary>
        /// Reads and writes eResult, which holds ErrorLogin_UsrIncorrecto until assigned.
        /// </summary>
        [DataMemberAttribute]
        public LoginInfo.Result LoginResult
        {
            get { return this.eResult; }
            set { this.eResult = value; }
        }

        [DataMemberAttribute]
        public IdiomaGen Idioma
        {
            get { return this.idioma; }
            set { this.idioma = value; }
        }

        [DataMemberAttribute]
        public string PaisUsuario
        {
            get { return this.paisUsuario; }
            set { this.paisUsuario = value; }
        }

        [DataMemberAttribute]
        public UsuarioBCtl Usuario
        {
            get { return this.usuario; }
            set { this.usuario = value; }
        }

        [DataMemberAttribute]
        public int IntervaloVerifTicket
        {
            get { return this.intervaloVerifTicket; }
            set { this.intervaloVerifTicket = value; }
        }

        [DataMemberAttribute]
        public int IntervaloCierreSesion
        {
            get { return this.intervaloCierreSesion; }
            set { this.intervaloCierreSesion = value; }
        }

        /// <summary>
        /// Int64 property over the long field; there is no range check, so a negative count is
        /// stored as given.
        /// </summary>
        [DataMemberAttribute]
        public Int64 LicenciasContratadas
        {
            get { return this.licenciasContratadas; }
            set { this.licenciasContratadas = value; }
        }

        [DataMemberAttribute]
        public string AdminGoogleMail
        {
            get { return this.adminGoogle; }
            set { this.adminGoogle = value; }
        }

        [DataMemberAttribute]
        public string AdminGooglePass
        {
            get { return this.adminPassw; }
            set { this.adminPassw = value; }
        }

        /// <summary>
        /// Returns null on a fresh instance because the constructor never sets tipoSuscripcion.
        /// </summary>
        [DataMemberAttribute]
        public string TipoSuscripcion
        {
            get { return this.tipoSuscripcion; }
            set { this.tipoSuscripcion = value; }
        }

        [DataMemberAttribute]
        public int DiasPrueba
        {
            get { return this.diasPrueba; }
            set { this.diasPrueba = value; }
        }

        [DataMemberAttribute]
        public DateTime SuscrFechaHasta
        {
            get { return this.suscrFechaHasta; }
            set { this.suscrFechaHasta = value; }
        }

        /// <summary>
        /// Typed as the base class; if a subclass instance is assigned here, that subclass must be
        /// a known type of the serializer or serialization fails.
        /// </summary>
        [DataMemberAttribute]
        public TranslatorBase Translator
        {
            get { return this.translator; }
            set { this.translator = value; }
        }

        [DataMemberAttribute]
        public Dictionary<string, string> FuncionesVideos
        {
            get { return this.funcionesVideos; }
            set { this.funcionesVideos = value; }
        }

        /// <summary>
        /// An auto-property without DataMember, so it is left out when the object is serialized and
        /// is null after deserialization.
        /// </summary>
        public Exception InternalException { get; set; }

        #endregion Public Properties//..................................................................
    }
}
