/*
 * Loads application settings from an XML file into public static fields that the rest of the
 * program reads directly. OnApplicationStart or OnExternalApplicationStart finds settings.xml and
 * passes it to ApplicationStart. ApplicationStart creates the encrypter first and then fills most
 * fields through the ReadXmlSetting overloads. The type of each default picks the overload, which
 * keeps the text as it is or parses it as a bool or an int. The database type and connection
 * string come from Conexion first and fall back to the XML only when they come back empty. The
 * path helpers build locations from the application's base directory, and two of them read the
 * first line of PathServidor.dat.
 */
namespace VelvoRia.Config
{
	using VelvoRia.Config.Encrypters;
	using System;
	using System.IO;
	using System.Xml;
    using static Zalvovex.TiposDatos.GEnumerados;
	using Zalvovex.BasesDatos;
	using System.Diagnostics;

	/// <summary>
	/// All state is static, so one call to a start method fills the settings for the whole process.
	/// Every field keeps its type default (null, 0 or false) until that call has run.
	/// </summary>
	public class Configuration
	{
		/// <summary>
		/// Settings come in pairs of constants: a key that names an element directly under the root
		/// of settings.xml, and a matching _DEFAULT constant returned when that element is missing.
		/// The dot in a key is part of the element name and does not mark a nesting level.
		/// </summary>
		private const string DATABASE_SQLREPOSITORYTYPE = "DataBase.SqlRepositoryType";
		private const string DATABASE_SQLDBCONNECTIONSTRING = "DataBase.SqlDBConnectionstring";

		/// <summary>
		/// These two defaults are used only when Conexion supplies nothing, because
		/// ApplicationStart checks Conexion before reading either key.
		/// </summary>
		private const string DATABASE_SQLREPOSITORYTYPE_DEFAULT = "";
		private const string DATABASE_SQLDBCONNECTIONSTRING_DEFAULT = "";

		
		/// <summary>
		/// Exception mail settings are read as plain strings, except MailPort, which is read
		/// through the int overload.
		/// </summary>
		private const string EXCEPTION_SMTPSERVER = "Exception.SmtpServer";
		private const string EXCEPTION_MAILTO = "Exception.MailTo";
		private const string EXCEPTION_MAILFROM = "Exception.MailFrom";
		private const string EXCEPTION_MAILFROMPASS = "Exception.MailFromPass";
		private const string EXCEPTION_MAILPORT = "Exception.MailPort";

		private const string EXCEPTION_SMTPSERVER_DEFAULT = "";
		private const string EXCEPTION_MAILTO_DEFAULT = "";
		private const string BC_EXCEPTION_MAILTO_DEFAULT = "";
		private const string EXCEPTION_MAILFROM_DEFAULT = "";
		private const string EXCEPTION_MAILFROMPASS_DEFAULT = "";
		/// <summary>
		/// Because this default is an int, ApplicationStart reads Exception.MailPort through the
		/// int overload, so the port in the file must parse as an Int32.
		/// </summary>
		private const int EXCEPTION_MAILPORT_DEFAULT = 25;
		
		/// <summary>
		/// The login defaults are read at start-up like any other string setting. An element whose
		/// encrypted attribute is not exactly "false" is decrypted before it is stored.
		/// </summary>
		private const string LOGIN_USER = "Login.DefaultUser";
		private const string LOGIN_PASSWORD = "Login.DefaultPassword";
		private const string LOGIN_APPLICATION = "Login.DefaultApplication";

		private const string LOGIN_APPLICATION_DEFAULT = "Orathor";
		private const string LOGIN_USER_DEFAULT = "";
		private const string LOGIN_PASSWORD_DEFAULT = "";

		/// <summary>
		/// The Execution defaults mix a path string with four bools. Each bool element must hold
		/// text that Convert.ToBoolean accepts, or the read fails with an exception that names the
		/// key.
		/// </summary>
		private const string EXECUTION_DEFAULTPATH = "Execution.DefaultPath";
		private const string EXECUTION_DEVELOPMENTMODE = "Execution.DevelopmentMode";
		private const string EXECUTION_SHOWBGIMAGE = "Execution.ShowBgImage";
		private const string EXECUTION_EXECUTEREPORTS = "Execution.ExecuteReports";
		private const string EXECUTION_INTERNALUSAGE = "Execution.InternalUsage";

		private const string EXECUTION_PATH_DEFAULT = "C:\\";
		private const bool EXECUTION_DEVELOPMENTMODE_DEFAULT = true;
		private const bool EXECUTION_SHOWBGIMAGE_DEFAULT = false;
		private const bool EXECUTION_EXECUTEREPORTS_DEFAULT = true;
		private const bool EXECUTION_INTERNAL_USAGE_DEFAULT = false;

		/// <summary>
		/// These LicenseService keys fill the generically named LogEnabled, LogName, TcpPort,
		/// TcpHost and ObjectUri fields, not fields that carry a license prefix.
		/// </summary>
		private const string LICENSESERVICE_LOGENABLED = "LicenseService.LogEnabled";
		private const string LICENSESERVICE_LOGNAME = "LicenseService.LogName";
		private const string LICENSESERVICE_TCPPORT = "LicenseService.TcpPort";
		private const string LICENSESERVICE_TCPHOST = "LicenseService.TcpHost";
		private const string LICENSESERVICE_OBJECTURI = "LicenseService.ObjectUri";

		private const bool LICENSESERVICE_LOGENABLED_DEFAULT = true;
		private const string LICENSESERVICE_LOGNAME_DEFAULT = "LicenseSys Service";
		private const int LICENSESERVICE_TCPPORT_DEFAULT = 9091;
		private const string LICENSESERVICE_TCPHOST_DEFAULT = "localhost";
		private const string LICENSESERVICE_OBJECTURI_DEFAULT = "LicenseSysRemote";

		/// <summary>
		/// The SHMSERVICE constants read keys with the ZalvovexService prefix and fill the
		/// Zalvovex* fields. This group has no TcpHost key; getZalvovexTcpHost supplies that value
		/// from a file instead.
		/// </summary>
		private const string SHMSERVICE_LOGENABLED = "ZalvovexService.LogEnabled";
		private const string SHMSERVICE_LOGNAME = "ZalvovexService.LogName";
		private const string SHMSERVICE_TCPPORT = "ZalvovexService.TcpPort";
		private const string SHMSERVICE_OBJECTURI = "ZalvovexService.ObjectUri";

		private const bool SHMSERVICE_LOGENABLED_DEFAULT = true;
		private const string SHMSERVICE_LOGNAME_DEFAULT = "ZalvovexService";
		private const int SHMSERVICE_TCPPORT_DEFAULT = 9092;
		private const string SHMSERVICE_OBJECTURI_DEFAULT = "ZalvovexServiceRemote";

		/// <summary>
		/// The WorkflowService keys fill the Wf* fields. The port is parsed as an int, and the
		/// other values are kept as strings.
		/// </summary>
		private const string WORKFLOWSERVICE_LOGENABLED = "WorkflowService.LogEnabled";
		private const string WORKFLOWSERVICE_LOGNAME = "WorkflowService.LogName";
		private const string WORKFLOWSERVICE_TCPPORT = "WorkflowService.TcpPort";
		private const string WORKFLOWSERVICE_TCPHOST = "WorkflowService.TcpHost";
		private const string WORKFLOWSERVICE_OBJECTURI = "WorkflowService.ObjectUri";

		private const bool WORKFLOWSERVICE_LOGENABLED_DEFAULT = true;
		private const string WORKFLOWSERVICE_LOGNAME_DEFAULT = "Workflow Service";
		private const int WORKFLOWSERVICE_TCPPORT_DEFAULT = 9093;
		private const string WORKFLOWSERVICE_TCPHOST_DEFAULT = "localhost";
		private const string WORKFLOWSERVICE_OBJECTURI_DEFAULT = "WorkflowRemote";

		private const string EXTERNALAPP_PROJECTADDIN="ExternalApp.ProjectAddIn";
		private const string EXTERNALAPP_PROJECTADDIN_DEFAULT="v1.0";
	
		/// <summary>
		/// Each of these three keys names an element whose value attribute replaces the matching
		/// built-in default string below.
		/// </summary>
		private const string WWW_VSTO			= "Www.VSTO";
		private const string WWW_PIA			= "Www.OfficePIA";
		private const string WWW_NETF_35		= "Www.DoNet35";
		
		private const string WWW_VSTO_DEFAULT	= "http://www.microsoft.com/downloads/info.aspx?na=90&p=&SrcDisplayLang=en&SrcCategoryId=&SrcFamilyId=54eb3a5a-0e52-40f9-a2d1-eecd7a092dcb&u=http%3a%2f%2fdownload.microsoft.com%2fdownload%2fc%2f9%2f3%2fc93c2e15-4f0d-4482-99a1-37d096a399a2%2fvstor30.exe";
		private const string WWW_PIA_DEFAULT	= "http://www.microsoft.com/downloads/info.aspx?na=90&p=&SrcDisplayLang=en&SrcCategoryId=&SrcFamilyId=59daebaa-bed4-4282-a28c-b864d8bfa513&u=http%3a%2f%2fdownload.microsoft.com%2fdownload%2fe%2f1%2fd%2fe1df4622-5f6c-4fb9-845b-38d009cc1188%2fPrimaryInteropAssembly.exe";
		private const string WWW_NETF_35_DEFAULT= "http://download.microsoft.com/download/6/0/f/60fc5854-3cb8-4892-b6db-bd4f42510f28/dotnetfx35.exe";

		/// <summary>
		/// The OracleGeneral settings land in private fields, so code outside this class cannot
		/// read them.
		/// </summary>
		private const string ORACLE_GEN_USER = "OracleGeneral.User";
		private const string ORACLE_GEN_PASS = "OracleGeneral.Password";
		private const string ORACLE_GEN_HOST = "OracleGeneral.Host";
		private const string ORACLE_GEN_SERVICE = "OracleGeneral.ServiceName";

		private const string ORACLE_GEN_USER_DEFAULT = "GENUSER";
		private const string ORACLE_GEN_PASS_DEFAULT = "<password>";
		private const string ORACLE_GEN_HOST_DEFAULT = "203.0.113.10";
		private const string ORACLE_GEN_SERVICE_DEFAULT = "SYLARIX";

        
		/// <summary>
		/// Public fields are set in ApplicationStart. If they are read before a start method has
		/// run, they still hold null, 0 or false.
		/// </summary>
		public static string SqlRepositoryType;
		public static string SqlDBConnectionString;

		public static string ExceptionSmtpServer;
		public static int ExceptionMailPort;
		public static string ExceptionMailTo;
		public static string ExceptionMailFrom;
		public static string ExceptionMailFromPass;

		public static string DefaultUsr;
		public static string DefaultPwd;
		public static string DefaultApplication;

		public static string DefaultPath;
		public static bool DevelopmentMode;
		public static bool ShowBgImage;
		public static bool ExecuteReports;
		public static bool InternalUsage;

		/// <summary>
		/// These come from the LicenseService keys, even though their names carry no prefix.
		/// </summary>
		public static bool LogEnabled;
		public static string LogName;
		public static int TcpPort;
		public static string TcpHost;
		public static string ObjectUri;

		public static bool ZalvovexLogEnabled;
		public static string ZalvovexLogName;
		public static int ZalvovexTcpPort;
		public static string ZalvovexObjectUri;


		public static bool WfLogEnabled;
		public static string WfLogName;
		public static int WfTcpPort;
		public static string WfTcpHost;
		public static string WfObjectUri;

		public static string ProjectAddInVersion;

		
		public static string WwwOfficePIA;
		public static string WwwVSTO_3;
		public static string WwwDoNet_35;

        
		/// <summary>
		/// These are private and are assigned only inside ApplicationStart.
		/// </summary>
		private static string OracleGeneralUser;
		private static string OracleGeneralPassword;
		private static string OracleGeneralHost;
		private static string OracleGeneralServiceName;

        ////////////////////////////////////////////////////////////
        //////////////////LICENCIAS NEW/////////////////////////////
        ///////////////////////////////////////////////////////////

		private const string CONFIG_SERVIDORBD_IPINTERNA = "ServidorBdIpInterna";
        /// <summary>
        /// From this section on the convention is reversed: the CONFIG_ constant holds the element
        /// name, and the unprefixed constant holds the default.
        /// </summary>
        private const string CONFIG_SERVIDORBD_USUARIO = "ServidorBdUsuario";
		private const string CONFIG_SERVIDORBD_PASSWORD = "ServidorBdPassword";

		private const string CONFIG_ESQUEMA_NOMBRE_PREFIJO = "EsquemaNombrePrefijo";
		private const string CONFIG_ESQUEMA_PASSWORD_PREFIJO = "EsquemaPasswordPrefijo";

        private const string SERVIDORBD_IPINTERNA = "";
		private const string SERVIDORBD_USUARIO = "";
        private const string SERVIDORBD_PASSWORD = "";

        private const string ESQUEMA_NOMBRE_PREFIJO = "";
		private const string ESQUEMA_PASSWORD_PREFIJO = "";

        private const string SCRIPT_DELETE_USER_SCHEMA = "";
        private const string SCRIPTS_PATH = "";


		public static string ServidorBdIpInterna;
        public static string ServidorBdUsuario;
        public static string ServidorBdPassword;
		
		public static string EsquemaNombrePrefijo;
		public static string EsquemaPasswordPrefijo;


        /// <summary>
        /// The element names for the script settings follow the CONFIG_ convention, and their
        /// defaults are SCRIPT_DELETE_USER_SCHEMA and SCRIPTS_PATH.
        /// </summary>
        private const string CONFIG_SCRIPT_DELETE_USER_SCHEMA = "ScriptDeleteUserSchema";
        private const string CONFIG_SCRIPTS_PATH = "ScriptsPath";


		public static string ScriptDeleteUserSchema;
		public static string ScriptsPath;

        /// <summary>
        /// Comunicaciones
        /// </summary>
        
        private const string COMM_SMTP_SERVER = "";
        /// <summary>
        /// Because this default is an int, CommSmtpPort is parsed with Convert.ToInt32, and a
        /// non-numeric value makes the start-up fail.
        /// </summary>
        private const int COMM_SMTP_PORT = 0;
        private const string COMM_EMAIL_USER = "";
        private const string COMM_EMAIL_PASSWORD = "";

        private const string CONFIG_COMM_SMTP_SERVER = "CommSmtpServer";
        private const string CONFIG_COMM_SMTP_PORT = "CommSmtpPort";
        private const string CONFIG_COMM_EMAIL_USER = "CommEmailUser";
        private const string CONFIG_COMM_EMAIL_PASSWORD = "CommEmailPassword";
        
		public static string CommSmtpServer;
        public static int CommSmtpPort;
		public static string CommEmailUser;
		public static string CommEmailPassword;
        
		private const string SUPPORT_EMAILS = "";
		private const string CONFIG_SUPPORT_EMAILS = "SupportEmails";

        /// <summary>
        /// The property splits the raw _SupportEmails string on ';' each time it is read and
        /// returns a new array. For example, "a;b" gives two entries and text with no ';' gives
        /// one. A null raw value, as before start-up, makes Split throw.
        /// </summary>
        public static string[] SupportEmails
        {
            get
            {
                return _SupportEmails.Split(';');
            }
        }

		/// <summary>
		/// This holds the raw ';'-separated text as read from the SupportEmails element.
		/// SupportEmails turns it into an array.
		/// </summary>
		public static string _SupportEmails;
		
		/// <summary>
        /// Paypal
        /// </summary>
        
        private const bool MODO_DESARROLLO = true;
        private const string CUENTA_PAYPAL = "";
        private const string IDENTIDAD_PAYPAL = "";
        private const string URL_WEBSITE = "";
        private const string CONFIG_MODO_DESARROLLO = "ModoDesarrollo";
        private const string CONFIG_CUENTA_PAYPAL = "CuentaPaypal";
        private const string CONFIG_IDENTIDAD_PAYPAL = "IdentidadPaypal";
        private const string CONFIG_URL_WEBSITE = "UrlWebSite";

        private const string CONFIG_ID_CERTIFICADO = "IdCertificado";
        private const string CONFIG_PAYPAL_CERT_FILE = "PaypalCertFile";
        private const string CONFIG_PKCS12_FILE = "Pkcs12File";
        private const string CONFIG_PKCS12_PASSWORD = "Pkcs12Password";

        private const string ID_CERTIFICADO = "";
        private const string PAYPAL_CERT_FILE = "";
        private const string PKCS12_FILE = "";
        private const string PKCS12_PASSWORD = "";

        private const string PAYPAL_APIUSERNAME = "";
        private const string PAYPAL_APIPASSWORD = "";
        private const string PAYPAL_APISIGNATURE = "";
        private const string CONFIG_PAYPAL_APIUSERNAME = "PaypalApiUsername";
        private const string CONFIG_PAYPAL_APIPASSWORD = "PaypalApiPassword";
        private const string CONFIG_PAYPAL_APISIGNATURE = "PaypalApiSignature";
        
        private const string GETRESPONSE_APIKEY = "";
        private const string CONFIG_GETRESPONSE_APIKEY = "GetResponseApiKey";

		/// <summary>
		/// This default and PUBLICIPSERVER apply when the UrlDownload or PublicIPServer element is
		/// missing.
		/// </summary>
		private const string URL_DOWNLOAD="C:/Inetpub/wwwroot/https/download";
		private const string PUBLICIPSERVER = "203.0.113.20";
        private const string CONFIG_URL_DOWNLOAD = "UrlDownload";
        private const string CONFIG_PUBLICIPSERVER = "PublicIPServer";
       
		public static bool ModoDesarrollo;
		public static string CuentaPaypal;
		public static string IdentidadPaypal;
		public static string UrlWebSite;
		public static string IdCertificado;
		public static string PaypalCertFile;
		public static string Pkcs12File;
		public static string Pkcs12Password;
		public static string PathCertificadosPaypal;
		public static string PaypalApiUsername;
		public static string PaypalApiPassword;
		public static string PaypalApiSignature;	
		public static string GetResponseApiKey;
		public static string UrlDownload;
		public static string PublicIPServer;

        private const int INTERVALO_VERIF_TICKET = 60; //segundos
        private const int INTERVALO_CIERRE_SESION = 60; //segundos
        
		/// <summary>
		/// Both interval keys are read through the int overload, so a value like "90" becomes 90,
		/// and text that cannot parse stops the start-up.
		/// </summary>
		private const string CONFIG_INTERVALO_VERIF_TICKET = "IntervaloVerifTicket";
        private const string CONFIG_INTERVALO_CIERRE_SESION = "IntervaloCierreSesion";
		
        public static int IntervaloVerifTicket;
        public static int IntervaloCierreSesion;

		/// <summary>
		/// ApplicationStart creates this encrypter before any setting is read. All three
		/// ReadXmlSetting overloads use it to decrypt values flagged as encrypted.
		/// </summary>
		private static IEncrypter defaultEncrypter;

        private const bool IS_API = false;

        private const string CONFIG_IS_API = "IsAPI";

        public static bool IsAPI;

        /// <summary>
        /// CRM
        /// </summary>

        #region Variables estaticas

        private const string CRM_IDIOMA = "CRM.Idioma";
        /// <summary>
        /// The CRM keys are all read as strings except CRM.CuentaTipo, whose int default makes it
        /// parse as an Int32.
        /// </summary>
        private const string CRM_USUARIOASIGNADO = "CRM.UsuarioAsignado";
        private const string CRM_USUARIOACCESOCRM = "CRM.UsuarioAccesoCRM";
        private const string CRM_PASSWORDACCESOCRM = "CRM.PasswordAccesoCRM";
        private const string CRM_CUENTATIPO = "CRM.CuentaTipo";
        private const string CRM_CUENTASITUACION = "CRM.CuentaSituacion";
        private const string CRM_CUENTAORIGEN = "CRM.CuentaOrigen";
        private const string CRM_CONTACTOSORIGEN = "CRM.ContactosOrigen";
        private const string CRM_ACTIVIDADESNUEVAPRIORIDAD = "CRM.ActividadesNuevaPrioridad";
        private const string CRM_ACTIVIDADESNUEVAESTADO = "CRM.ActividadesNuevaEstado";

        private const string CRM_IDIOMA_DEFAULT = "";
        private const string CRM_USUARIOASIGNADO_DEFAULT = "";
        private const string CRM_USUARIOACCESOCRM_DEFAULT = "";
        private const string CRM_PASSWORDACCESOCRM_DEFAULT = "";
        /// <summary>
        /// Because this default is an int, CrmCuentaTipo must hold digits in the file, for example
        /// value="3" gives 3.
        /// </summary>
        private const int CRM_CUENTATIPO_DEFAULT = 0;
        private const string CRM_CUENTASITUACION_DEFAULT = "";
        private const string CRM_CUENTAORIGEN_DEFAULT = "";
        private const string CRM_CONTACTOSORIGEN_DEFAULT = "";
        private const string CRM_ACTIVIDADESNUEVAPRIORIDAD_DEFAULT = "";
        private const string CRM_ACTIVIDADESNUEVAESTADO_DEFAULT = "";

        #endregion

        public static string CrmIdioma;
        public static string CrmUsuarioAsignado;
        public static string CrmUsuarioAccesoCRM;
        public static string CrmPasswordAccesoCRM;
        public static int CrmCuentaTipo;
        public static string CrmCuentaSituacion;
        public static string CrmCuentaOrigen;
        public static string CrmContactosOrigen;
        public static string CrmActividadesNuevaPrioridad;
        public static string CrmActividadesNuevaEstado;

        #region Funciones de configuracion
        /// <summary>
        /// Builds the path to settings.xml inside getConfigRoot and loads it. A missing file raises
        /// an exception whose message contains the full path that was tried.
        /// </summary>
        public static void OnApplicationStart()
		{
			string docRoot = string.Empty;
			bool CrystalLoaded  = false;
			
			docRoot = Configuration.getConfigRoot() + "\\settings.xml";

			if (!CrystalLoaded)
				if (File.Exists(docRoot))
					ApplicationStart(docRoot);
				else
					throw new Exception("El archivo de configuración:" + docRoot + " no se ha encontrado.");
		}

       
		/// <summary>
		/// Works like OnApplicationStart, but the folder comes from the caller. For example, path
		/// "D:\cfg" gives "D:\cfg\settings.xml", so the caller should pass the folder without a
		/// trailing backslash.
		/// </summary>
		public static void OnExternalApplicationStart(string path)
		{
			string docRoot = string.Empty;
			bool CrystalLoaded  = false;
			
			docRoot = path + "\\settings.xml";

			if (!CrystalLoaded)
			{
				if (File.Exists(docRoot))
				{
					try
					{
						ApplicationStart(docRoot);
					}
					catch(Exception ex)
					{
						throw ex;
					}
				}
				else
					throw new Exception("El archivo de configuración:" + docRoot + " no se ha encontrado.");
			}
						
		}
        
		/// <summary>
		/// Parses the whole settings file and assigns the static fields one after another. If one
		/// read throws, the fields assigned before it keep their new values and the later ones stay
		/// as they were.
		/// </summary>
		private static void ApplicationStart(string strFilePath)
		{
			XmlDocument doc = new XmlDocument();
			// XmlDocument.Load raises its own exception for malformed XML. Nothing here catches
			// it, so it reaches the caller of the start method.
			doc.Load(strFilePath);
			// The encrypter must exist before the first ReadXmlSetting call, because any element
			// flagged as encrypted is decrypted with it.
			defaultEncrypter = new Encrypter();

			XmlElement root = doc.DocumentElement;
			// No prefixes are added to this manager, so every key is matched as an unprefixed
			// element name under the root.
			XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);

			// The database type comes from Conexion.TipoBBDD. The XML key is read only when that
			// type has no mapping and the result is empty.
			SqlRepositoryType = getSqlRepositoryTypeInt();
			if (SqlRepositoryType.Equals(String.Empty))
			{
				SqlRepositoryType = ReadXmlSetting(root, nsmgr, DATABASE_SQLREPOSITORYTYPE, DATABASE_SQLREPOSITORYTYPE_DEFAULT);
			}

 			// The connection string from Conexion takes precedence, and the XML value is used only
 			// when Conexion returns an empty string.
 			SqlDBConnectionString		= Conexion.CadenaConexion;
			if (SqlDBConnectionString.Equals(String.Empty))
			{
				SqlDBConnectionString = ReadXmlSetting(root, nsmgr, DATABASE_SQLDBCONNECTIONSTRING, DATABASE_SQLDBCONNECTIONSTRING_DEFAULT);
			}

            ExceptionSmtpServer         = ReadXmlSetting(root, nsmgr, EXCEPTION_SMTPSERVER, EXCEPTION_SMTPSERVER_DEFAULT);
			// The int overload is chosen by the int default. For example, value="2525" gives 2525,
			// and a missing element gives 25.
			ExceptionMailPort			= ReadXmlSetting(root, nsmgr, EXCEPTION_MAILPORT, EXCEPTION_MAILPORT_DEFAULT);
			ExceptionMailTo				= ReadXmlSetting(root, nsmgr, EXCEPTION_MAILTO, EXCEPTION_MAILTO_DEFAULT);
			ExceptionMailFrom			= ReadXmlSetting(root, nsmgr, EXCEPTION_MAILFROM, EXCEPTION_MAILFROM_DEFAULT);
			ExceptionMailFromPass		= ReadXmlSetting(root, nsmgr, EXCEPTION_MAILFROMPASS, EXCEPTION_MAILFROMPASS_DEFAULT);
			
			DefaultUsr					= ReadXmlSetting(root, nsmgr, LOGIN_USER, LOGIN_USER_DEFAULT);
			DefaultPwd					= ReadXmlSetting(root, nsmgr, LOGIN_PASSWORD, LOGIN_PASSWORD_DEFAULT);
			DefaultApplication			= ReadXmlSetting(root, nsmgr, LOGIN_APPLICATION, LOGIN_APPLICATION_DEFAULT);

			DefaultPath					= ReadXmlSetting(root, nsmgr, EXECUTION_DEFAULTPATH, EXECUTION_PATH_DEFAULT);
			// The bool overload accepts "true" or "false" in any letter case. A missing element
			// gives the default, and other text fails the whole start-up.
			DevelopmentMode				= ReadXmlSetting(root, nsmgr, EXECUTION_DEVELOPMENTMODE, EXECUTION_DEVELOPMENTMODE_DEFAULT);
			ShowBgImage					= ReadXmlSetting(root, nsmgr, EXECUTION_SHOWBGIMAGE, EXECUTION_SHOWBGIMAGE_DEFAULT);
			ExecuteReports				= ReadXmlSetting(root, nsmgr, EXECUTION_EXECUTEREPORTS, EXECUTION_EXECUTEREPORTS_DEFAULT);
			InternalUsage				= ReadXmlSetting(root, nsmgr, EXECUTION_INTERNALUSAGE, EXECUTION_INTERNAL_USAGE_DEFAULT);

			LogEnabled					= ReadXmlSetting(root, nsmgr, LICENSESERVICE_LOGENABLED, LICENSESERVICE_LOGENABLED_DEFAULT);
			LogName						= ReadXmlSetting(root, nsmgr, LICENSESERVICE_LOGNAME, LICENSESERVICE_LOGNAME_DEFAULT);
			// The license service port is parsed as an Int32, and 9091 is used when the element is
			// absent.
			TcpPort						= ReadXmlSetting(root, nsmgr, LICENSESERVICE_TCPPORT, LICENSESERVICE_TCPPORT_DEFAULT);
			TcpHost						= ReadXmlSetting(root, nsmgr, LICENSESERVICE_TCPHOST, LICENSESERVICE_TCPHOST_DEFAULT);
			ObjectUri					= ReadXmlSetting(root, nsmgr, LICENSESERVICE_OBJECTURI, LICENSESERVICE_OBJECTURI_DEFAULT);


			ZalvovexLogEnabled				= ReadXmlSetting(root, nsmgr, SHMSERVICE_LOGENABLED, SHMSERVICE_LOGENABLED_DEFAULT);
			ZalvovexLogName					= ReadXmlSetting(root, nsmgr, SHMSERVICE_LOGNAME, SHMSERVICE_LOGNAME_DEFAULT);
			ZalvovexTcpPort					= ReadXmlSetting(root, nsmgr, SHMSERVICE_TCPPORT, SHMSERVICE_TCPPORT_DEFAULT);
			ZalvovexObjectUri				= ReadXmlSetting(root, nsmgr, SHMSERVICE_OBJECTURI, SHMSERVICE_OBJECTURI_DEFAULT);

			WfLogEnabled				= ReadXmlSetting(root, nsmgr, WORKFLOWSERVICE_LOGENABLED, WORKFLOWSERVICE_LOGENABLED_DEFAULT);
			WfLogName					= ReadXmlSetting(root, nsmgr, WORKFLOWSERVICE_LOGNAME, WORKFLOWSERVICE_LOGNAME_DEFAULT);
			WfTcpPort					= ReadXmlSetting(root, nsmgr, WORKFLOWSERVICE_TCPPORT, WORKFLOWSERVICE_TCPPORT_DEFAULT);
			WfTcpHost					= ReadXmlSetting(root, nsmgr, WORKFLOWSERVICE_TCPHOST, WORKFLOWSERVICE_TCPHOST_DEFAULT);
			WfObjectUri					= ReadXmlSetting(root, nsmgr, WORKFLOWSERVICE_OBJECTURI, WORKFLOWSERVICE_OBJECTURI_DEFAULT);

			ProjectAddInVersion = ReadXmlSetting(root, nsmgr, EXTERNALAPP_PROJECTADDIN, EXTERNALAPP_PROJECTADDIN_DEFAULT);
			
			WwwDoNet_35					= ReadXmlSetting(root, nsmgr, WWW_NETF_35, WWW_NETF_35_DEFAULT);
			WwwOfficePIA				= ReadXmlSetting(root, nsmgr, WWW_PIA, WWW_PIA_DEFAULT);
			WwwVSTO_3					= ReadXmlSetting(root, nsmgr, WWW_VSTO, WWW_VSTO_DEFAULT);

			// These values go into private fields, so only code inside this class can use them.
			OracleGeneralUser			= ReadXmlSetting(root, nsmgr, ORACLE_GEN_USER, ORACLE_GEN_USER_DEFAULT);
			OracleGeneralPassword		= ReadXmlSetting(root, nsmgr, ORACLE_GEN_PASS, ORACLE_GEN_PASS_DEFAULT);
			OracleGeneralHost			= ReadXmlSetting(root, nsmgr, ORACLE_GEN_HOST, ORACLE_GEN_HOST_DEFAULT);
			OracleGeneralServiceName	= ReadXmlSetting(root, nsmgr, ORACLE_GEN_SERVICE, ORACLE_GEN_SERVICE_DEFAULT);

            ////////////////////////////////////////////////////////////////////////////
            /// licencias new
            ////////////////////////////////////////////////////////////////////////////////

            ServidorBdIpInterna = ReadXmlSetting(root, nsmgr, CONFIG_SERVIDORBD_IPINTERNA, SERVIDORBD_IPINTERNA);
            // Database server credentials follow the same path as every other string setting. An
            // element flagged as encrypted is decrypted here before it is stored.
            ServidorBdUsuario = ReadXmlSetting(root, nsmgr, CONFIG_SERVIDORBD_USUARIO, SERVIDORBD_USUARIO);
            ServidorBdPassword = ReadXmlSetting(root, nsmgr, CONFIG_SERVIDORBD_PASSWORD, SERVIDORBD_PASSWORD);

            EsquemaNombrePrefijo = ReadXmlSetting(root, nsmgr, CONFIG_ESQUEMA_NOMBRE_PREFIJO, ESQUEMA_NOMBRE_PREFIJO);
            EsquemaPasswordPrefijo = ReadXmlSetting(root, nsmgr, CONFIG_ESQUEMA_PASSWORD_PREFIJO, ESQUEMA_PASSWORD_PREFIJO);

            ScriptDeleteUserSchema = ReadXmlSetting(root, nsmgr, CONFIG_SCRIPT_DELETE_USER_SCHEMA, SCRIPT_DELETE_USER_SCHEMA);
            ScriptsPath = ReadXmlSetting(root, nsmgr, CONFIG_SCRIPTS_PATH, SCRIPTS_PATH);
						
			CommSmtpServer = ReadXmlSetting(root, nsmgr, CONFIG_COMM_SMTP_SERVER, COMM_SMTP_SERVER);
            // The port uses the int overload. A missing element gives 0, and a present value must
            // parse as an integer.
            CommSmtpPort = ReadXmlSetting(root, nsmgr, CONFIG_COMM_SMTP_PORT, COMM_SMTP_PORT);
            CommEmailUser = ReadXmlSetting(root, nsmgr, CONFIG_COMM_EMAIL_USER, COMM_EMAIL_USER);
            CommEmailPassword = ReadXmlSetting(root, nsmgr, CONFIG_COMM_EMAIL_PASSWORD, COMM_EMAIL_PASSWORD);

            //////////////////////////////////////////////////////////////

            _SupportEmails = ReadXmlSetting(root, nsmgr, CONFIG_SUPPORT_EMAILS, SUPPORT_EMAILS);
			
			// This bool is read independently of Execution.DevelopmentMode, so the two flags can
			// hold different values.
			ModoDesarrollo = ReadXmlSetting(root, nsmgr, CONFIG_MODO_DESARROLLO, MODO_DESARROLLO);
            CuentaPaypal = ReadXmlSetting(root, nsmgr, CONFIG_CUENTA_PAYPAL, CUENTA_PAYPAL);
            IdentidadPaypal = ReadXmlSetting(root, nsmgr, CONFIG_IDENTIDAD_PAYPAL, IDENTIDAD_PAYPAL);
            UrlWebSite = ReadXmlSetting(root, nsmgr, CONFIG_URL_WEBSITE, URL_WEBSITE);

            IdCertificado = ReadXmlSetting(root, nsmgr, CONFIG_ID_CERTIFICADO, ID_CERTIFICADO);
            PaypalCertFile = ReadXmlSetting(root, nsmgr, CONFIG_PAYPAL_CERT_FILE, PAYPAL_CERT_FILE);
            Pkcs12File = ReadXmlSetting(root, nsmgr, CONFIG_PKCS12_FILE, PKCS12_FILE);
            Pkcs12Password = ReadXmlSetting(root, nsmgr, CONFIG_PKCS12_PASSWORD, PKCS12_PASSWORD);
            PaypalApiUsername = ReadXmlSetting(root, nsmgr, CONFIG_PAYPAL_APIUSERNAME, PAYPAL_APIUSERNAME);
            PaypalApiPassword = ReadXmlSetting(root, nsmgr, CONFIG_PAYPAL_APIPASSWORD, PAYPAL_APIPASSWORD);
            PaypalApiSignature = ReadXmlSetting(root, nsmgr, CONFIG_PAYPAL_APISIGNATURE, PAYPAL_APISIGNATURE);
            GetResponseApiKey = ReadXmlSetting(root, nsmgr, CONFIG_GETRESPONSE_APIKEY, GETRESPONSE_APIKEY);

            /// Url's para la descarga de los ejecutables de sylarix
            UrlDownload = ReadXmlSetting(root, nsmgr, CONFIG_URL_DOWNLOAD, URL_DOWNLOAD);
            // This string is stored as it is read, and nothing checks it as an address.
            PublicIPServer = ReadXmlSetting(root, nsmgr, CONFIG_PUBLICIPSERVER, PUBLICIPSERVER);

            IntervaloVerifTicket = ReadXmlSetting(root, nsmgr, CONFIG_INTERVALO_VERIF_TICKET, INTERVALO_VERIF_TICKET);
            IntervaloCierreSesion = ReadXmlSetting(root, nsmgr, CONFIG_INTERVALO_CIERRE_SESION, INTERVALO_CIERRE_SESION);
						
			// IsAPI is read through the bool overload and is false when the element is absent.
			IsAPI = ReadXmlSetting(root, nsmgr, CONFIG_IS_API, IS_API);
            
            CrmIdioma = ReadXmlSetting(root, nsmgr, CRM_IDIOMA, CRM_IDIOMA_DEFAULT);
            CrmUsuarioAsignado = ReadXmlSetting(root, nsmgr, CRM_USUARIOASIGNADO, CRM_USUARIOASIGNADO_DEFAULT);
            CrmUsuarioAccesoCRM = ReadXmlSetting(root, nsmgr, CRM_USUARIOACCESOCRM, CRM_USUARIOACCESOCRM_DEFAULT);
            CrmPasswordAccesoCRM = ReadXmlSetting(root, nsmgr, CRM_PASSWORDACCESOCRM, CRM_PASSWORDACCESOCRM_DEFAULT);
            // This is the only CRM setting parsed as an int.
            CrmCuentaTipo = ReadXmlSetting(root, nsmgr, CRM_CUENTATIPO, CRM_CUENTATIPO_DEFAULT);
            CrmCuentaSituacion = ReadXmlSetting(root, nsmgr, CRM_CUENTASITUACION, CRM_CUENTASITUACION_DEFAULT);
            CrmCuentaOrigen = ReadXmlSetting(root, nsmgr, CRM_CUENTAORIGEN, CRM_CUENTAORIGEN_DEFAULT);
            CrmContactosOrigen = ReadXmlSetting(root, nsmgr, CRM_CONTACTOSORIGEN, CRM_CONTACTOSORIGEN_DEFAULT);            
            CrmActividadesNuevaPrioridad = ReadXmlSetting(root, nsmgr, CRM_ACTIVIDADESNUEVAPRIORIDAD, CRM_ACTIVIDADESNUEVAPRIORIDAD_DEFAULT);
            CrmActividadesNuevaEstado = ReadXmlSetting(root, nsmgr, CRM_ACTIVIDADESNUEVAESTADO, CRM_ACTIVIDADESNUEVAESTADO_DEFAULT);
		}

        #endregion

		#region getters

        /// <summary>
        /// Every other path helper builds on this base directory, so they all depend on where the
        /// process was started from.
        /// </summary>
        public static string getAppRoot()
		{
			return AppDomain.CurrentDomain.BaseDirectory;
		}


		public static string getLogRoot()
		{
			// The log folder is the base directory with "\Log" added.
			return getAppRoot() + "\\Log";
		}

		
		public static string getConfigRoot()
		{
			// For a base directory "C:\App\" this gives "C:\App\ConfiguracionesZALVOVEX".
			return getAppRoot() + "ConfiguracionesZALVOVEX";
		}

		/// <summary>
		/// The left menu file sits in the configuration folder next to settings.xml.
		/// </summary>
		public static string getLeftMenuPath()
		{
			return getConfigRoot() + "\\leftMenu.xml";
		}

		/// <summary>
		/// Copies a directory tree recursively, but only when the destination does not exist yet.
		/// If the destination already exists, nothing is copied, including its subfolders.
		/// </summary>
		public static void CopyDirectory(DirectoryInfo source, DirectoryInfo destination)
		{
			try
			{
				if (!destination.Exists)
				{
					// The destination is created first so that each file can be copied into it.
					// The files can be copied without overwriting because the folder is new.
					destination.Create();
					//Copy all Files.

					FileInfo[] files = source.GetFiles();
					foreach (FileInfo file in files)
						file.CopyTo(Path.Combine(destination.FullName, file.Name));

					//Process Sub Folders
					DirectoryInfo[] dirs = source.GetDirectories();

					foreach (DirectoryInfo dir in dirs)
					{
						string destinationDir = Path.Combine(destination.FullName, dir.Name);

						// Each subfolder gets a destination path that does not exist yet, so the
						// recursive call passes the existence check and copies that subtree.
						CopyDirectory(dir, new DirectoryInfo(destinationDir));
					}
				} // end of if check destination
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}


		/// <summary>
		/// Converts the Conexion database type name into the repository type string. An empty
		/// result tells ApplicationStart to fall back to the XML setting.
		/// </summary>
		private static string getSqlRepositoryTypeInt()
		{
			string		sqlRepositoryType	= string.Empty;
			
			// The parse ignores letter case, so "sqlserver" matches TipoBD.SQLServer. A name that
			// matches no member makes Enum.Parse throw, and that exception leaves
			// ApplicationStart.
			TipoBD tipoBBDD = (TipoBD)Enum.Parse(typeof(TipoBD), Conexion.TipoBBDD, true);

			// Members not listed here leave the result empty, which makes the caller fall back to
			// the XML setting; both Oracle and OracleOleDB map to the same "Oracle" name.
			switch (tipoBBDD)
			{
				case TipoBD.Access:
					sqlRepositoryType = "Access";
					break;
				case TipoBD.Oracle:
					sqlRepositoryType = "Oracle";
					break;
				case TipoBD.OracleMS:
					sqlRepositoryType = "OracleMS";
					break;
				case TipoBD.OracleOleDB:
					sqlRepositoryType = "Oracle";
					break;
				case TipoBD.SQLServer:
					sqlRepositoryType = "SQLServer";
					break;
				case TipoBD.MySQL:
					sqlRepositoryType = "MySQL";
					break;
			}
      
			   
            
			return sqlRepositoryType;
		}



        /// <summary>
        /// Returns the Conexion value as it is, without reading anything from settings.xml.
        /// </summary>
        public static string getSqlDBConnectionStringEsqTraduccion()
        {
            return Conexion.EsqTaduccionCadenaConexion;
        }

      
        /// <summary>
        /// Devuelve el servidor TcpHost de zalvovex. Localhost por defecto
        /// </summary>
        public static string getZalvovexTcpHost()
        {
            /// pongo por defecto localhost
            string TcpHost = "localhost";
            
            // The host comes from PathServidor.dat in the base directory. When the file is
            // missing, the method keeps "localhost".
            string confFile = getAppRoot() + "\\" + "PathServidor.dat";
            if (File.Exists(confFile))
            {
                /// Leo la primera linea del fichero
                FileStream stream = new FileStream(confFile, FileMode.Open, FileAccess.Read);
                StreamReader reader = new StreamReader(stream);
                // This takes the first line, drops its first two characters, and keeps the text up
                // to the next backslash. For example, "\\srv01\data" becomes "srv01\data", which
                // gives the host "srv01".
                string path = reader.ReadLine().Substring(2);

                /// Obtengo el TcpHost
                string[] cfPathSplit = path.Split('\\');

                TcpHost = cfPathSplit[0];
            }

            return TcpHost;
        }

        public static string getRutaTablaRelacionCuentas()
        {
            // Adds "\PGC2008.xml" to the server path. Without PathServidor.dat the prefix is
            // empty, and the result is "\PGC2008.xml".
            string rutaTabla = getPathServidor() + "\\PGC2008.xml";
            return rutaTabla;
        }

        /// <summary>
        /// Returns the first line of PathServidor.dat exactly as written. When the file is missing,
        /// it returns an empty string.
        /// </summary>
        public static string getPathServidor()
        {
            string pathServidor = string.Empty;

            string confFile = getAppRoot() + "\\" + "PathServidor.dat";
            if (File.Exists(confFile))
            {
                /// Leo la primera linea del fichero
                FileStream stream = new FileStream(confFile, FileMode.Open, FileAccess.Read);
                StreamReader reader = new StreamReader(stream);
                pathServidor = reader.ReadLine();
            }

            return pathServidor;
        }

		#endregion

        #region funciones relacionadas con la plataforma

        /// <summary>
        /// Reports true only when the current process is named "devenv". In any other host the
        /// property is false.
        /// </summary>
        public static bool DesignMode
        {
            get
            {
                // Obtengo el nombre del proceso
                if (Process.GetCurrentProcess().ProcessName == "devenv")
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// This is a plain settable flag with no logic behind it.
        /// </summary>
        public static bool IsPreloaded { get; set; }

        #endregion
        
        #region funciones para leer el fichero de configuracion

        /// <summary>
        /// Funcion para leer un string del fichero XML
        /// </summary>
        private static string ReadXmlSetting(XmlNode root, System.Xml.XmlNamespaceManager nsmgr,
			string key, string defaultValue)
		{
            // Looks up the element named by key, takes its value attribute, and decrypts that
            // value first when it is flagged. A missing element returns defaultValue, while a
            // present but empty value returns an empty string.
            try
            {
                XmlNode node = null;
                string readString = null;

                // The key is used as an XPath relative to root and matches a child element with
                // that exact name. If the element appears more than once, the first match wins.
                node = root.SelectSingleNode(key, nsmgr);

                if (node != null)
                {
                    // A missing encrypted attribute counts as "false", so plain elements only need
                    // a value attribute.
                    string encrypted = node.Attributes["encrypted"] != null ?
                        node.Attributes["encrypted"].InnerText : "false";

                    // The comparison is exact and case-sensitive, so "False" or "no" also go to
                    // the decryption branch.
                    if (encrypted == "false")
                    {
                        readString = node.Attributes["value"].InnerText;
                    }
                    else
                    {
                        // The stored text is decrypted with the key the encrypter supplies. This
                        // branch would fail if defaultEncrypter had not been created yet.
                        readString = defaultEncrypter.DecryptString(
                            node.Attributes["value"].InnerText,
                            defaultEncrypter.getDefaultKey());
                    }
                }
                
                // readString is null only when no element matched, so a present element never
                // falls back to the default.
                return readString == null ? defaultValue : Convert.ToString(readString);
            }
            catch
            {
                // Every failure, such as a missing value attribute or a failed decryption, is
                // replaced by a new exception that names the key, and the original exception is
                // not kept.
                throw new Exception("Variable: " + key + " no fue encontrada en el archivo XML de configuracion.");
            }
		}

		/// <summary>
		/// Funcion para leer un bool del fichero XML, con un valor por defecto
		/// </summary>
		private static bool ReadXmlSetting(XmlNode root, XmlNamespaceManager nsmgr,
			string key, bool defaultValue)
		{
            // This overload works like the string overload, but it converts the text with
            // Convert.ToBoolean and returns defaultValue only when the element is missing.
            try
            {
                XmlNode node = null;
                string readString = null;

                node = root.SelectSingleNode(key, nsmgr);

                if (node != null)
                {
                    string encrypted = node.Attributes["encrypted"] != null ?
                        node.Attributes["encrypted"].InnerText : "false";

                    if (encrypted == "false")
                    {
                        readString = node.Attributes["value"].InnerText;
                    }
                    else
                    {
                        readString = defaultEncrypter.DecryptString(
                            node.Attributes["value"].InnerText,
                            defaultEncrypter.getDefaultKey());
                    }
                }

                // "True" or "false" in any letter case converts. "1", "yes" or an empty value
                // throw and are reported through the exception that names the key.
                return readString == null ? defaultValue : Convert.ToBoolean(readString);
            }
            catch
            {
                throw new Exception("Variable: " + key + " no fue encontrada en el archivo XML de configuracion.");
            }
		}

		/// <summary>
		/// Funcion para leer un int del fichero XML con un valor por defecto
		/// </summary>
		private static int ReadXmlSetting(XmlNode root, XmlNamespaceManager nsmgr,
			string key, int defaultValue)
		{
            // This overload works like the string overload, but it converts the text with
            // Convert.ToInt32. The int settings use it: ports, intervals and the CRM account type.
            try
            {
                XmlNode node = null;
                string readString = null;

                node = root.SelectSingleNode(key, nsmgr);

                if (node != null)
                {
                    string encrypted = node.Attributes["encrypted"] != null ?
                        node.Attributes["encrypted"].InnerText : "false";

                    if (encrypted == "false")
                    {
                        readString = node.Attributes["value"].InnerText;
                    }
                    else
                    {
                        readString = defaultEncrypter.DecryptString(
                            node.Attributes["value"].InnerText,
                            defaultEncrypter.getDefaultKey());
                    }
                }

                // "9091" gives 9091. "abc" throws FormatException, and "3000000000" throws
                // OverflowException because it exceeds Int32.MaxValue; both are reported through
                // the exception that names the key.
                return readString == null ? defaultValue : Convert.ToInt32(readString);
            }
            catch
            {
                throw new Exception("Variable: " + key + " no fue encontrada en el archivo XML de configuracion.");
            }
		}

        #endregion
    }
}
