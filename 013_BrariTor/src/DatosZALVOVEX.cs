namespace BrariTor
{
	/// <summary>
	/// Contiene los datos de la empresa 
	/// para utilizarlos en los mensajes y códigos de las hojas "htm".	
	/// </summary>
	public class DatosZALVOVEX
	{
		/// <summary>
		/// All values are fixed here and exposed read-only, so changing contact or mail-server data
		/// means changing and rebuilding this class.
		/// </summary>
		private static string sNombreEmpresa = "Empresa Ejemplo Software";
		private static string sNIF = "B00000000";
		private static string sWeb = "www.empresa-ejemplo.example"; 
		private static string sWebIncidencias = "http://soporte.empresa-ejemplo.example"; 
		private static string sCorreoSoporte = "soporte@empresa-ejemplo.example"; 
		private static string sCorreoDesarrollo = "desarrollo@empresa-ejemplo.example"; 
		private static string sTelefono = "(+34) 900 000 000"; 
		private static string sFax = "(+34) 900 000 001"; 

		/// <summary>
		/// These are host names only, without port or scheme.
		/// </summary>
		private static string sSMTP = "smtp.empresa-ejemplo.example";
		private static string sPOP3 = "pop.empresa-ejemplo.example";

		/// <summary>
		/// Login por defecto para realizar peticiones SMTP.
		/// </summary>
		private static string sLoginSMTP = "soporte@empresa-ejemplo.example";

		/// <summary>
		/// Password por defecto para realizar peticiones SMTP.
		/// </summary>
		private static string sPasswordSMTP = "<SMTP_PASSWORD>"; 

		/// <summary>
		/// Nombre de la empresa
		/// </summary>
		public static string Nombre
		{
			get {return sNombreEmpresa;}
		}
    
		/// <summary>
		/// NIF de la empresa 
		/// </summary>
		public static string NIF
		{
			get {return sNIF;}
		}
    
		/// <summary>
		/// Web de la empresa
		/// </summary>
		public static string Web
		{
			get {return sWeb;}
		}

		/// <summary>
		/// Web de la empresa para gestionar las incidencias de nuestros productos.
		/// </summary>
		public static string WebIncidencias
		{
			get {return sWebIncidencias;}
		}
    
		/// <summary>
		/// Correo electronico de soporte
		/// </summary>
		public static string CorreoSoporte
		{
			get {return sCorreoSoporte;}
		}

		/// <summary>
		/// Correo electronico de desarrollo
		/// </summary>
		public static string CorreoDesarrollo
		{
			get {return sCorreoDesarrollo;}
		}
    
		/// <summary>
		/// Telefono de la empresa
		/// </summary>
		public static string Telefono
		{
			get {return sTelefono; }
		}

		/// <summary>
		/// Fax de la empresa
		/// </summary>
		public static string Fax
		{
			get {return sFax; }
		}

		/// <summary>
		/// Dirección SMTP con la que se van a realizar peticiones de correos electrónicos, ya sea de texto o html.
		/// </summary>
		public static string SMTP
		{
			get {return sSMTP; }
		}

		/// <summary>
		/// Login con el que se va a realizar la petición en la dirección SMTP.
		/// </summary>
		public static string LoginSMTP
		{
			get {return sLoginSMTP; }
		}

		/// <summary>
		/// Password con el que se va a realizar la petición en la dirección SMTP.
		/// </summary>
		public static string PasswordSMTP
		{
			get {return sPasswordSMTP; }
		}

		/// <summary>
		/// Dirección POP3 con la que se van a descargar correos de un buzón electrónico.
		/// </summary>
		public static string POP3
		{
			get { return sPOP3; }
		}

	} // fin class DatosZALVOVEX
} // fin namespace BrariTor
