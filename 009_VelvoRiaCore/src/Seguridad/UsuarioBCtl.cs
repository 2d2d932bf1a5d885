namespace VelvoRia.Core.Seguridad {
	using System;
	using System.Runtime.Serialization;
	
	using VelvoRia.Utils;
	

/** 
	Class that holds instances of VelvoRia.Core.Seguridad.UsuarioBCtl.
*/
[DataContract (IsReference=true)]
public class UsuarioBCtl: Usuario {

	// --- Parámetros del Usuario (a nivel de usuario) ---
		
	String cargarDatosGrid;//'SI' ó 'NO', indica si en las vistas de mantenimiento se cargan los datos en el Grid o sólo los filtros.
	int numeroRegistrosGrid;//Cuantos registros se escribiran por pantalla en las vistas de mantenimiento 
   int numeroRegistrosInforme; //Cuantos registros se escribiran por pantalla en las vistas de informes
	
	#region Estilos tipo Themes (framework C1)
	String regID;//Registro de 25 caracteres que identifica a CADA USUARIO para guardar permanentemente los temas/theme de cada usuario. Se crea al crear el usuario por primera vez en la tabla BO_USUARIO y nunca cambia (al igual que el CÓDIGO DE USUARIO, vaya...)
	long susID;//Suscripción al sistema del cliente
	DateTime ultimoLogin;//Marca de tiempo del ultimo log-in en el sistema desde cualquier entorno web (siempre que se guarde en el oracle el registro del usuario ya que si es un usuario de un webservice este dato NO SE TOMA). De esta forma manejamos bien los temas tanto para usuarios internos php como para orathor.
	String ticket; //Ticket utilizado para el acceso a orathor desde los webservices
	#endregion

   #region Estilos propios de Orathor 2.0
   String estilo; //'Estilo01', 'Estilo02', etc.
   String paleta; //'Aleatorio', 'EmpresaTipica', 'Informe01'
   String separadoresNumericos; // '.,' Separador decimal + separador miles
   String formatoFecha; // 'DD/MM/YYYY', 'MM/DD/YYYY', 'YYYY/MM/DD' 
   #endregion

   #region Animaciones
   String animacionPanel; // SLIDE | DROPDOWN | FLIP | ROUNDROTATEUP | ROUNDROTATEDOWN | ROUNDROTATELEFT | ROUNDROTATERIGHT | ROTATECUBEUP | ROTATECUBEDOWN | ROTATECUBELEFT | ROTATECUBERIGHT | ROTATECUBEINSIDE | ROTATETRAY | NO
   decimal animacionPanelTiempo;
   String animacionSubPanel; // BOUNCE | NO
   decimal animacionSubPanelTiempo;
   String animListaEdicionTipo; // BOUNCE | SLIDE | NO
   decimal animListaEdicionTiempo;
   String animEdicionTabsTipo; //BOUNCE | SLIDE | NO
   decimal animEdicionTabsTiempo;
   #endregion
   
   #region Estilo propio de orathor 3.0   
   String menu;//tipo de menu definido en web.config
   #endregion

   #region datos agregados con fines formativos
   String descEstado;
   String correogoogle;
   String clavegoogle;
    #endregion

   /// <summary>
   /// Default preferences for a new profile are 50 grid rows, 200 report rows and grid data loaded
   /// on open. The subscription number is zero and the last login is DateUtil.MinValue.
   /// </summary>
   public UsuarioBCtl(): base() {
      this.codigo = string.Empty;
      this.nombre = string.Empty;
      this.rol = string.Empty;
      this.version = string.Empty;
      this.estado = string.Empty;
      this.idioma = string.Empty;

      // These row counts are not range-checked by the setter, so zero or negative values are
      // stored as given.
      this.numeroRegistrosGrid = 50;
      this.numeroRegistrosInforme = 200;

		this.cargarDatosGrid = Constants.SI;
      this.regID = string.Empty;
      this.susID = 0;
      this.ultimoLogin = DateUtil.MinValue;
      this.ticket = string.Empty;
      this.menu= "WEBOUTLOOK";
	  this.estilo = "Estilo01";
      this.paleta = "Aleatorio";
      this.animacionPanel = "NO";
      this.animacionPanelTiempo = 0;
      this.animacionSubPanel = "BOUNCE";
      this.animacionSubPanelTiempo = 0.8m;
      this.animListaEdicionTipo = "FLIP";
      this.animListaEdicionTiempo = 0.8m;
      this.animEdicionTabsTipo = "NO";
      this.animEdicionTabsTiempo = 0;

      // The separators are set through the property, so the change is flagged under
      // "FormatoNumerico" like any later edit.
      this.SeparadoresNumericos = ".,";
      // The date format is set through ForamatoDeFecha, so the stored text is one of the strings
      // that the getter can read back. Assigning formatoFecha directly here would leave it null
      // and make ForamatoDeFecha throw.
      this.ForamatoDeFecha = DateFormats.DDMMYYYY;
      this.correogoogle = string.Empty;
      this.clavegoogle = string.Empty;
   }

   [DataMember]
   public int NumeroRegistrosGrid {
      get {
         return numeroRegistrosGrid;
      }

      set {
         // Every setter in this class follows the same rule: assign and flag the named property as
         // modified only when the new value differs, so reassigning an equal value never marks the
         // object dirty.
         if(numeroRegistrosGrid!=value) {
            this.numeroRegistrosGrid = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroRegistrosGrid");
         }
      }
   }
   [DataMember]
   public int NumeroRegistrosInforme {
      get {
         return numeroRegistrosInforme;
      }

      set {
         if(numeroRegistrosInforme != value) {
            this.numeroRegistrosInforme = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroRegistrosInforme");
         }
      }
   }
   [DataMember]
   public bool CargarDatosGrid {
      get {
         if(cargarDatosGrid==Constants.SI) {
            return true;
         } else {
            return false;
         }
      }

      set {
         string valor;

         if(value == true) {
            valor = Constants.SI;
         } else {
            valor = Constants.NO;
         }
         // The change is flagged before the field is assigned, and only when the SI/NO text
         // differs from the stored one.
         if(valor!=cargarDatosGrid) {
            ChangePersistenceState(PersistenceStateEnum.Modified, "CargarDatosGrid");
         }
         this.cargarDatosGrid = valor;
      }
   }
   [DataMember]
   public String RegID {
      get {
         return regID;
      }

      set {
         if(regID != value) {
            this.regID = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "RegID");
         }
      }
   }
   [DataMember]
   public long SusID {
      get {
         return susID;
      }

      set {
         if(susID!=value) {
            this.susID = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "SusID");
         }
      }
   }
   [DataMember]
   public DateTime UltimoLogin {
      get {
         return ultimoLogin;
      }

      set {
         if(ultimoLogin != value) {
            this.ultimoLogin = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "UltimoLogin");
         }
      }
   }
   [DataMember]
   [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
   public String Ticket {
      get {
         return ticket;
      }

      set {
         if(ticket != value) {
            this.ticket = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "Ticket");
         }
      }
   }
   [DataMember]
   [EvilAttributes.ValidateRequired("Campo obligatorio.")]
   [EvilAttributes.ValidateNotBlankString("El estado no puede quedar en blanco.")]
   public String Suscripcion {
      // The subscription code packs two fields into one string. When the state is the active one,
      // the state is followed by the subscription number, so a state "X" with susID 123 reads as
      // "X123". Any other state is returned alone and the number is hidden.
      get {
         if(estado == Constants.ESTADO_ACTIVO) {
            return estado + susID;
         } else {
            return estado;
         }
      }

      // Setting the code splits it the other way. A value longer than one character is taken as a
      // one-character state plus a numeric subscription number, so "X123" gives estado "X" and
      // susID 123. A value of null or of one character only replaces the state and leaves susID
      // unchanged.
      set {
         if((value != null) && (value.Length > 1)) {
            string varEstado;
            string varSus;
            long varSusCasteada;
            
            varEstado = value.Substring(0, 1);
            varSus = value.Substring(1, value.Length - 1);
            // The text after the first character must parse as a 64-bit integer. "X12a" throws a
            // format error and "X99999999999999999999" throws an overflow error, and in both cases
            // neither field is changed.
            varSusCasteada = System.Convert.ToInt64(varSus);
            // The change is flagged only when the state or the number actually differs. Setting
            // the same code again does not mark the object as modified.
            if((estado != varEstado) || ((estado == varEstado) && (varSusCasteada != susID))) {
               susID = varSusCasteada;
               estado = varEstado;
               ChangePersistenceState(PersistenceStateEnum.Modified, "Suscripcion");
            }
         } else if(estado!=value) {
            this.estado = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "Suscripcion");
         }
      }
   }
   [DataMember]
   public String TipoMenu {
      get {
         return menu;
      }

      set {
         if(menu != value) {
            this.menu = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "TipoMenu");
         }
      }
   }
   [DataMember]
   public String Estilo {
      get {
         return estilo;
      }

      set {
         if(estilo != value) {
            this.estilo = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "Estilo");
         }
      }
   }
   [DataMember]
   public String Paleta {
      get {
         return paleta;
      }

      set {
         if(paleta != value) {
            this.paleta = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "Paleta");
         }
      }
   }
   [DataMember]
   public String AnimacionPanel {
      get {
         return animacionPanel;
      }

      set {
         if(animacionPanel != value) {
            this.animacionPanel = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "AnimacionPanel");
         }
      }
   }
   [DataMember]
   public decimal AnimacionPanelTiempo {
      get {
         return animacionPanelTiempo;
      }

      set {
         if(animacionPanelTiempo != value) {
            this.animacionPanelTiempo = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "AnimacionPanelTiempo");
         }
      }
   }
   [DataMember]
   public String AnimacionSubPanel {
      get {
         return animacionSubPanel;
      }

      set {
         if(animacionSubPanel != value) {
            this.animacionSubPanel = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "AnimacionSubPanel");
         }
      }
   }
   [DataMember]
   public decimal AnimacionSubPanelTiempo {
      get {
         return animacionSubPanelTiempo;
      }

      set {
         if(animacionSubPanelTiempo != value) {
            this.animacionSubPanelTiempo = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "AnimacionSubPanelTiempo");
         }
      }
   }
   [EvilAttributes.ValidateNotBlankString("Los separadores numéricos no pueden quedar en blanco.")]
   [DataMember]
   public String SeparadoresNumericos {
      get {
         return separadoresNumericos;
      }

      set {
         if(separadoresNumericos != value) {
            this.separadoresNumericos = value;
            // The change is reported under "FormatoNumerico" and not under the property's own
            // name.
            ChangePersistenceState(PersistenceStateEnum.Modified, "FormatoNumerico");
         }
      }
   }
   /// <summary>
   /// The first character is the decimal separator. The text must hold at least one character, or
   /// Substring throws.
   /// </summary>
   public String SepardorDecimales {
      get {
         return SeparadoresNumericos.Substring(0, 1);
      }
   }
   /// <summary>
   /// The second character is the thousands separator. For ".," this gives ",". Text shorter than
   /// two characters throws here.
   /// </summary>
   public String SepardorMiles {
      get {
         return SeparadoresNumericos.Substring(1, 1);
      }
   }
   [EvilAttributes.ValidateNotBlankString("El formato fecha no puede quedar en blanco.")]
   [DataMember]
   public String FormatoFecha {
      get {
         return formatoFecha;
      }

      set {
         if(formatoFecha != value) {
            this.formatoFecha = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "FormatoFecha");
         }
      }
   }
   /// <summary>
   /// Maps the stored text to the enum and back using the doubled-slash spellings, such as
   /// "DD//MM//YYYY". The getter accepts only these three strings and throws for anything else,
   /// including the single-slash forms listed next to the field and an empty or null value.
   /// </summary>
   public DateFormats ForamatoDeFecha {
      get {
         switch(FormatoFecha) {
            case "DD//MM//YYYY":
               return DateFormats.DDMMYYYY;

            case "MM//DD//YYYY":
               return DateFormats.MMDDYYYY;

            case "YYYY//MM//DD":
               return DateFormats.YYYYMMDD;
         }
         throw new Exception("Formato de fecha inesperado");
      }

      // An enum value outside the three cases leaves FormatoFecha untouched.
      set {
         switch(value) {
            case DateFormats.DDMMYYYY:
               FormatoFecha = "DD//MM//YYYY";
               break;

            case DateFormats.MMDDYYYY:
               FormatoFecha = "MM//DD//YYYY";
               break;

            case DateFormats.YYYYMMDD:
               FormatoFecha = "YYYY//MM//DD";
               break;
         }
      }
   }
   [DataMember]
   public String AnimacionListaEdicionTipo {
      get {
         return animListaEdicionTipo;
      }

      set {
         if(animListaEdicionTipo != value) {
            this.animListaEdicionTipo = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "AnimacionListaEdicionTipo");
         }
      }
   }
   [DataMember]
   public decimal AnimacionListaEdicionTiempo {
      get {
         return animListaEdicionTiempo;
      }

      set {
         if(animListaEdicionTiempo != value) {
            this.animListaEdicionTiempo = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "AnimacionListaEdicionTiempo");
         }
      }
   }
   [DataMember]
   public String AnimacionEdicionTabsTipo {
      get {
         return animEdicionTabsTipo;
      }

      set {
         if(animEdicionTabsTipo != value) {
            this.animEdicionTabsTipo = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "AnimacionEdicionTabsTipo");
         }
      }
   }
   [DataMember]
   public decimal AnimacionEdicionTabsTiempo {
      get {
         return animEdicionTabsTiempo;
      }

      set {
         if(animEdicionTabsTiempo != value) {
            this.animEdicionTabsTiempo = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "AnimacionEdicionTabsTiempo");
         }
      }
   }
   [DataMember]
   public String CorreoGoogle {
      get {
         return correogoogle;
      }

      set {
         if(correogoogle != value) {
            this.correogoogle = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "CorreoGoogle");
         }
      }
   }
   [DataMember]
   public String ClaveGoogle {
      get {
         return clavegoogle;
      }

      set {
         if(clavegoogle != value) {
            this.clavegoogle = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "ClaveGoogle");
         }
      }
   }
   /// <summary>
   /// DescEstado is serialized but its setter never flags a change, so editing it alone does not
   /// mark the object as modified.
   /// </summary>
   [DataMember]
   public String DescEstado {
      get {
         return descEstado;
      }

      set {
         this.descEstado = value;
      }
   }
   /// <summary>
   /// Beyond the base fields, only the subscription code is copied, through the Suscripcion
   /// property. The source's state and number are therefore re-parsed into this object. The
   /// preference fields are not copied.
   /// </summary>
   public override void Copy(BusinessObject objBO) {
   	base.Copy(objBO);
   	
       // --- copy this subclass attributes ---
       UsuarioBCtl otherBo = objBO as UsuarioBCtl;
       // If objBO is not a UsuarioBCtl, the "as" cast yields null and this line throws a
       // NullReferenceException after the base copy has already run.
       this.Suscripcion=otherBo.Suscripcion;
   }
}
}
namespace VelvoRia.Core.Seguridad {
	using System;
	using System.Runtime.Serialization;
	
	using VelvoRia.Utils;
	

/** 
	Class that holds instances of VelvoRia.Core.Seguridad.UsuarioOrathor.
*/
[DataContract (IsReference=true)]
public class UsuarioOrathor : Usuario {

	// --- Estilo propios de Orathor parámetros del Usuario (a nivel de usuario) ---
   String login;
   String passwordSmtp;
   String eMail;
   String smtp;
   String segCRM;

   /// <summary>
   /// Login, SMTP password and e-mail are each limited to 30 characters by validation. The SMTP
   /// server is limited to 50, and SegCRM to a single character.
   /// </summary>
   [DataMember]
   [EvilAttributes.ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
   public String Login {
      get {
         return login;
      }

      set {
         if(login != value) {
            this.login = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "Login");
         }
      }
   }
   [EvilAttributes.ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
   [DataMember]
   public String PasswordSmtp {
      get {
         return passwordSmtp;
      }

      set {
         if(passwordSmtp != value) {
            this.passwordSmtp = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "PasswordSmtp");
         }
      }
   }
   [DataMember]
   [EvilAttributes.ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
   public String EMail {
      get {
         return eMail;
      }

      set {
         if(eMail != value) {
            this.eMail = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "EMail");
         }
      }
   }
   [DataMember]
    [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
   public String Smtp {
      get {
         return smtp;
      }

      set {
         if(smtp != value) {
            this.smtp = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "Smtp");
         }
      }
   }
   [DataMember]
   [EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
   public String SegCRM {
      get {
         return segCRM;
      }

      set {
         if(segCRM != value) {
            this.segCRM = value;
            ChangePersistenceState(PersistenceStateEnum.Modified, "SegCRM");
         }
      }
   }
   public UsuarioOrathor() {
      login=string.Empty;
      passwordSmtp = string.Empty;
      eMail = string.Empty;
      smtp=string.Empty;
      segCRM = string.Empty;
   }
   
	/// <summary>
	/// The base constructor receives the shared user fields. The mail settings and SegCRM are
	/// stored here without validation or change flags.
	/// </summary>
	public UsuarioOrathor(String codigo, String nombre, String rol, String version, String login, String passwordSmtp, String eMail, String smtp, String estado,String segCRM, String idioma):base(codigo,nombre,rol,version,estado,idioma) {
      this.login=login;
      this.passwordSmtp = passwordSmtp;
      this.eMail = eMail;
      this.smtp=smtp;
      this.segCRM = segCRM;
    }

    /// <summary>
    /// Two internal users are equal when their codes match, and the hash uses the same code, so
    /// equal users hash alike. A null codigo makes both methods throw.
    /// </summary>
    public override bool Equals(Object obj) {
        return (obj is UsuarioOrathor && codigo.Equals(((UsuarioOrathor)obj).Codigo));
    }

    public override int GetHashCode() {
        return codigo.GetHashCode();
    }

    /// <summary>
    /// This hides the base Clone to return the concrete type. The cast assumes GetClone yields a
    /// UsuarioOrathor.
    /// </summary>
    public new UsuarioOrathor Clone() { return (UsuarioOrathor)base.GetClone(); }

        /// <summary>
        /// The direct cast throws InvalidCastException for any other type before anything is
        /// copied. The base fields are copied first, then the password and mail settings through
        /// their setters, so each differing value is flagged as modified.
        /// </summary>
        public override void Copy(BusinessObject objBO)
    {
        UsuarioOrathor usuario = (UsuarioOrathor)objBO;
        base.Copy(objBO);
        this.Login = usuario.Login;
        this.Password = usuario.Password;
        this.PasswordSmtp = usuario.PasswordSmtp;
        this.EMail = usuario.EMail;
        this.Smtp = usuario.Smtp;
        this.SegCRM = usuario.SegCRM;
    }
}
} // end of module VelvoRia.Core.Seguridad

namespace VelvoRia.Core.SistemaLicencias {
	using System;
	using System.Runtime.Serialization;
	
	using VelvoRia.Utils;
	

/** 
	ClienteZALVOVEX business object.
*/
[DataContract (IsReference=true)]
public class ClienteZALVOVEX : BusinessObject {
	/**
		Constructor sin parámetros.
	*/
	public ClienteZALVOVEX() {
		// Dates default to DateUtil.MinValue and strings to empty text, so a new record holds no
		// null fields.
		this.codCli = 0;
		this.fecCaducProg = DateUtil.MinValue;
		this.fecCaducMante = DateUtil.MinValue;
		this.tipoBD = "";
		this.versionBd = "";
		this.tarjetaRed = "";
		this.iPPublica = "";
		this.nombreEquipo = "";
		this.cIFIntroducido = "";
		this.versionAnterior = "";
		this.versionActual = "";
		this.fechaVersionDat = DateUtil.MinValue;
		this.fechaRegAct = DateUtil.MinValue;
		this.vecesSobrePasado = 0;

	}

	/**
		Constructor con parámetros con soporte para propiedades con valor null.
	*/
	public ClienteZALVOVEX(int codCli, DateTime fecCaducProg, DateTime fecCaducMante, String tipoBD, String versionBd, String tarjetaRed, String iPPublica, String nombreEquipo, String cIFIntroducido, String versionAnterior, String versionActual, DateTime fechaVersionDat, DateTime fechaRegAct, int vecesSobrePasado) {
		this.codCli = codCli;
		this.fecCaducProg = fecCaducProg;
		this.fecCaducMante = fecCaducMante;
		this.tipoBD = tipoBD;
		this.versionBd = versionBd;
		this.tarjetaRed = tarjetaRed;
		this.iPPublica = iPPublica;
		this.nombreEquipo = nombreEquipo;
		this.cIFIntroducido = cIFIntroducido;
		this.versionAnterior = versionAnterior;
		this.versionActual = versionActual;
		this.fechaVersionDat = fechaVersionDat;
		this.fechaRegAct = fechaRegAct;
		this.vecesSobrePasado = vecesSobrePasado;

	}

	/**
		Método para asignar codCli a la instancia.
		@param codCli Objeto a asignar a codCli.

	*/
	public void setCodCli(int codCli) {
		this.codCli = codCli;
	}

	/**
		Método para asignar fecCaducProg a la instancia.
		@param fecCaducProg Objeto a asignar a fecCaducProg.

	*/
	public void setFecCaducProg(DateTime fecCaducProg) {
		this.fecCaducProg = fecCaducProg;
	}

	/**
		Método para asignar fecCaducMante a la instancia.
		@param fecCaducMante Objeto a asignar a fecCaducMante.

	*/
	public void setFecCaducMante(DateTime fecCaducMante) {
		this.fecCaducMante = fecCaducMante;
	}

	/**
		Método para asignar tipoBD a la instancia.
		@param tipoBD Objeto a asignar a tipoBD.

	*/
	public void setTipoBD(String tipoBD) {
		this.tipoBD = tipoBD;
	}

	/**
		Método para asignar versionBd a la instancia.
		@param versionBd Objeto a asignar a versionBd.

	*/
	public void setVersionBd(String versionBd) {
		this.versionBd = versionBd;
	}

	/**
		Método para asignar tarjetaRed a la instancia.
		@param tarjetaRed Objeto a asignar a tarjetaRed.

	*/
	public void setTarjetaRed(String tarjetaRed) {
		this.tarjetaRed = tarjetaRed;
	}

	/**
		Método para asignar iPPublica a la instancia.
		@param iPPublica Objeto a asignar a iPPublica.

	*/
	public void setIPPublica(String iPPublica) {
		this.iPPublica = iPPublica;
	}

	/**
		Método para asignar nombreEquipo a la instancia.
		@param nombreEquipo Objeto a asignar a nombreEquipo.

	*/
	public void setNombreEquipo(String nombreEquipo) {
		this.nombreEquipo = nombreEquipo;
	}

	/**
		Método para asignar cIFIntroducido a la instancia.
		@param cIFIntroducido Objeto a asignar a cIFIntroducido.

	*/
	public void setCIFIntroducido(String cIFIntroducido) {
		this.cIFIntroducido = cIFIntroducido;
	}

	/**
		Método para asignar versionAnterior a la instancia.
		@param versionAnterior Objeto a asignar a versionAnterior.

	*/
	public void setVersionAnterior(String versionAnterior) {
		this.versionAnterior = versionAnterior;
	}

	/**
		Método para asignar versionActual a la instancia.
		@param versionActual Objeto a asignar a versionActual.

	*/
	public void setVersionActual(String versionActual) {
		this.versionActual = versionActual;
	}

	/**
		Método para asignar fechaVersionDat a la instancia.
		@param fechaVersionDat Objeto a asignar a fechaVersionDat.

	*/
	public void setFechaVersionDat(DateTime fechaVersionDat) {
		this.fechaVersionDat = fechaVersionDat;
	}

	/**
		Método para asignar fechaRegAct a la instancia.
		@param fechaRegAct Objeto a asignar a fechaRegAct.

	*/
	public void setFechaRegAct(DateTime fechaRegAct) {
		this.fechaRegAct = fechaRegAct;
	}

	/**
		Método para asignar vecesSobrePasado a la instancia.
		@param vecesSobrePasado Objeto a asignar a vecesSobrePasado.

	*/
	public void setVecesSobrePasado(int vecesSobrePasado) {
		this.vecesSobrePasado = vecesSobrePasado;
	}

	/**
		Método para obtener codCli de la instancia.
		@return int
	*/
	public int getCodCli() {
		return codCli;
	}
	/**
		Método para obtener fecCaducProg de la instancia.
		@return DateTime
	*/
	public DateTime getFecCaducProg() {
		return fecCaducProg;
	}
	/**
		Método para obtener fecCaducMante de la instancia.
		@return DateTime
	*/
	public DateTime getFecCaducMante() {
		return fecCaducMante;
	}
	/**
		Método para obtener tipoBD de la instancia.
		@return String
	*/
	public String getTipoBD() {
		return tipoBD;
	}
	/**
		Método para obtener versionBd de la instancia.
		@return String
	*/
	public String getVersionBd() {
		return versionBd;
	}
	/**
		Método para obtener tarjetaRed de la instancia.
		@return String
	*/
	public String getTarjetaRed() {
		return tarjetaRed;
	}
	/**
		Método para obtener iPPublica de la instancia.
		@return String
	*/
	public String getIPPublica() {
		return iPPublica;
	}
	/**
		Método para obtener nombreEquipo de la instancia.
		@return String
	*/
	public String getNombreEquipo() {
		return nombreEquipo;
	}
	/**
		Método para obtener cIFIntroducido de la instancia.
		@return String
	*/
	public String getCIFIntroducido() {
		return cIFIntroducido;
	}
	/**
		Método para obtener versionAnterior de la instancia.
		@return String
	*/
	public String getVersionAnterior() {
		return versionAnterior;
	}
	/**
		Método para obtener versionActual de la instancia.
		@return String
	*/
	public String getVersionActual() {
		return versionActual;
	}
	/**
		Método para obtener fechaVersionDat de la instancia.
		@return DateTime
	*/
	public DateTime getFechaVersionDat() {
		return fechaVersionDat;
	}
	/**
		Método para obtener fechaRegAct de la instancia.
		@return DateTime
	*/
	public DateTime getFechaRegAct() {
		return fechaRegAct;
	}
	/**
		Método para obtener vecesSobrePasado de la instancia.
		@return int
	*/
	public int getVecesSobrePasado() {
		return vecesSobrePasado;
	}

	/// <summary>
	/// Customers are equal when their customer codes match, regardless of the other fields.
	/// </summary>
	public override bool Equals(Object obj) {
	  return (obj is ClienteZALVOVEX && codCli.Equals(((ClienteZALVOVEX)obj).getCodCli()));
	}

	public override int GetHashCode() {
	  return base.GetHashCode();
	}

	/**
		Devuelve un clon del objeto.

		@return ClienteZALVOVEX
	*/
	public new ClienteZALVOVEX Clone() {
		return (ClienteZALVOVEX)GetClone();
	}

	/**
		Copia los atributos de un objeto que se corresponda con la misma clase.  
		
		@param objBO Es el objeto desde el cual se extraerán los atributos.  
	 */
   public override void Copy(BusinessObject objBO) {
     
	}

	private int codCli;
	private DateTime fecCaducProg;
	private DateTime fecCaducMante;
	private String tipoBD;
	private String versionBd;
	private String tarjetaRed;
	private String iPPublica;
	private String nombreEquipo;
	private String cIFIntroducido;
	private String versionAnterior;
	private String versionActual;
	private DateTime fechaVersionDat;
	private DateTime fechaRegAct;
	private int vecesSobrePasado;
}
} // end of module VelvoRia.Core.SistemaLicencias

namespace VelvoRia.Core.SistemaLicencias {
	using System;
	using System.Runtime.Serialization;
	
using NGenerics.DataStructures.General;

	using VelvoRia.Utils;
	

/** 
	ClienteZALVOVEX BusinessObject container.
*/

[DataContract (IsReference=true)]
public class ClienteZALVOVEXContainer : BusinessObjectContainer {

	public ClienteZALVOVEXContainer() {
	}

	public int Add(ClienteZALVOVEX clienteZALVOVEX) {
		return base.Add(clienteZALVOVEX);
	}

	public void AddRange(ClienteZALVOVEXContainer container) {
		base.AddRange(container);
	}

	public void Insert(int index, ClienteZALVOVEX clienteZALVOVEX) {
		base.Insert(index,clienteZALVOVEX);
	}

	public void InsertRange(int index, ClienteZALVOVEXContainer container) {
		base.InsertRange(index, container);
	}

	public int IndexOf(ClienteZALVOVEX clienteZALVOVEX, int startIndex, int count) {
		return base.IndexOf(clienteZALVOVEX, startIndex, count);
	}

	public int IndexOf(ClienteZALVOVEX clienteZALVOVEX, int startIndex) {
		return base.IndexOf(clienteZALVOVEX, startIndex);
	}

	public int IndexOf(ClienteZALVOVEX clienteZALVOVEX) {
		return base.IndexOf(clienteZALVOVEX);
	}

	public int LastIndexOf(ClienteZALVOVEX clienteZALVOVEX, int startIndex, int count) {
		return base.LastIndexOf(clienteZALVOVEX, startIndex, count);
	}

	public int LastIndexOf(ClienteZALVOVEX clienteZALVOVEX, int startIndex) {
		return base.LastIndexOf(clienteZALVOVEX, startIndex);
	}

	public int LastIndexOf(ClienteZALVOVEX clienteZALVOVEX) {
		return base.LastIndexOf(clienteZALVOVEX);
	}

	public bool Contains(ClienteZALVOVEX clienteZALVOVEX) {
		return base.Contains(clienteZALVOVEX);
	}

	public void Remove(ClienteZALVOVEX clienteZALVOVEX) {
		base.Remove(clienteZALVOVEX);
	}

	/// <summary>
	/// The base array conversion is given the element type, so the cast to ClienteZALVOVEX[] holds
	/// only while every element is a ClienteZALVOVEX.
	/// </summary>
	public ClienteZALVOVEX[] ToArray() {
		return (ClienteZALVOVEX[])ToArray(typeof(ClienteZALVOVEX));
	}

	public new ClienteZALVOVEXContainer Clone() {
		// The container is cloned with Cloner and not element by element through the business
		// objects' own Clone.
		return (ClienteZALVOVEXContainer)Cloner.Clone(this);
	}

	public ClienteZALVOVEX getAt(int index) {
		return (ClienteZALVOVEX)base.getAt(index);
	}

	public void setAt(int index, ClienteZALVOVEX value) {
		base.setAt(index,value);
	}

	/// <summary>
	/// This is a linear search for the first customer with the given code. It returns null when
	/// none matches or the container is empty. The break already ends the loop, so the p==null test
	/// is only a second guard.
	/// </summary>
	public ClienteZALVOVEX getByKey(int codCli) {
		ClienteZALVOVEX p = null;
		for(int i=0;i<this.getSize() && p==null;i++) {
			if(codCli.Equals(this.getAt(i).getCodCli())) {
				p = this.getAt(i);
				break;
			}
		}
		return p;
	}

}
} // end of module VelvoRia.Core.SistemaLicencias

namespace VelvoRia.Core.SistemaLicencias {
	using System;
	using System.Runtime.Serialization;
	
	using VelvoRia.Utils;
	

/** 
	ClienteZALVOVEXLicencia business object.
*/
[DataContract (IsReference=true)]
public class ClienteZALVOVEXLicencia : BusinessObject {
	/**
		Constructor sin parámetros.
	*/
	public ClienteZALVOVEXLicencia() {
		this.codCli = 0;
		this.codigoTipoLicencia = string.Empty;
		this.numeroLicencias = 0;
		this.mostrar = 0;

	}

	/**
		Constructor con parámetros con soporte para propiedades con valor null.
	*/
	public ClienteZALVOVEXLicencia(int codCli, String codigoTipoLicencia, int numeroLicencias, int mostrar) {
		this.codCli = codCli;
		this.codigoTipoLicencia = codigoTipoLicencia;
		this.numeroLicencias = numeroLicencias;
		this.mostrar = mostrar;

	}

	/**
		Método para asignar codCli a la instancia.
		@param codCli Objeto a asignar a codCli.

	*/
	public void setCodCli(int codCli) {
		this.codCli = codCli;
	}

	/**
		Método para asignar codigoTipoLicencia a la instancia.
		@param codigoTipoLicencia Objeto a asignar a codigoTipoLicencia.

	*/
	public void setCodigoTipoLicencia(String codigoTipoLicencia) {
		this.codigoTipoLicencia = codigoTipoLicencia;
	}

	/**
		Método para asignar numeroLicencias a la instancia.
		@param numeroLicencias Objeto a asignar a numeroLicencias.

	*/
	public void setNumeroLicencias(int numeroLicencias) {
		this.numeroLicencias = numeroLicencias;
	}

	/**
		Método para asignar mostrar a la instancia.
		@param mostrar Objeto a asignar a mostrar.

	*/
	public void setMostrar(int mostrar) {
		this.mostrar = mostrar;
	}

	/**
		Método para obtener codCli de la instancia.
		@return int
	*/
	public int getCodCli() {
		return codCli;
	}
	/**
		Método para obtener codigoTipoLicencia de la instancia.
		@return String
	*/
	public String getCodigoTipoLicencia() {
		return codigoTipoLicencia;
	}
	/**
		Método para obtener numeroLicencias de la instancia.
		@return int
	*/
	public int getNumeroLicencias() {
		return numeroLicencias;
	}
	/**
		Método para obtener mostrar de la instancia.
		@return int
	*/
	public int getMostrar() {
		return mostrar;
	}

	public override bool Equals(Object obj) {
	  // A licence line is identified by the pair of customer code and licence type code. A null
	  // type code on this instance throws.
	  return (obj is ClienteZALVOVEXLicencia && (codCli.Equals(((ClienteZALVOVEXLicencia)obj).getCodCli()) && codigoTipoLicencia.Equals(((ClienteZALVOVEXLicencia)obj).getCodigoTipoLicencia())));
	}

	public override int GetHashCode() {
	  return base.GetHashCode();
	}

	/**
		Devuelve un clon del objeto.

		@return ClienteZALVOVEXLicencia
	*/
	public new ClienteZALVOVEXLicencia Clone() {
		return (ClienteZALVOVEXLicencia)GetClone();
	}

	/**
		Copia los atributos de un objeto que se corresponda con la misma clase.  
		
		@param objBO Es el objeto desde el cual se extraerán los atributos.  
	 */
   public override void Copy(BusinessObject objBO) {
     
	}

	private int codCli;
	private String codigoTipoLicencia;
	private int numeroLicencias;
	private int mostrar;
}
} // end of module VelvoRia.Core.SistemaLicencias

namespace VelvoRia.Core.SistemaLicencias {
	using System;
	using System.Runtime.Serialization;
	
using NGenerics.DataStructures.General;

	using VelvoRia.Utils;
	

/** 
	ClienteZALVOVEXLicencia BusinessObject container.
*/

[DataContract (IsReference=true)]
public class ClienteZALVOVEXLicenciaContainer : BusinessObjectContainer {

	public ClienteZALVOVEXLicenciaContainer() {
	}

	public int Add(ClienteZALVOVEXLicencia clienteZALVOVEXLicencia) {
		return base.Add(clienteZALVOVEXLicencia);
	}

	public void AddRange(ClienteZALVOVEXLicenciaContainer container) {
		base.AddRange(container);
	}

	public void Insert(int index, ClienteZALVOVEXLicencia clienteZALVOVEXLicencia) {
		base.Insert(index,clienteZALVOVEXLicencia);
	}

	public void InsertRange(int index, ClienteZALVOVEXLicenciaContainer container) {
		base.InsertRange(index, container);
	}

	public int IndexOf(ClienteZALVOVEXLicencia clienteZALVOVEXLicencia, int startIndex, int count) {
		return base.IndexOf(clienteZALVOVEXLicencia, startIndex, count);
	}

	public int IndexOf(ClienteZALVOVEXLicencia clienteZALVOVEXLicencia, int startIndex) {
		return base.IndexOf(clienteZALVOVEXLicencia, startIndex);
	}

	public int IndexOf(ClienteZALVOVEXLicencia clienteZALVOVEXLicencia) {
		return base.IndexOf(clienteZALVOVEXLicencia);
	}

	public int LastIndexOf(ClienteZALVOVEXLicencia clienteZALVOVEXLicencia, int startIndex, int count) {
		return base.LastIndexOf(clienteZALVOVEXLicencia, startIndex, count);
	}

	public int LastIndexOf(ClienteZALVOVEXLicencia clienteZALVOVEXLicencia, int startIndex) {
		return base.LastIndexOf(clienteZALVOVEXLicencia, startIndex);
	}

	public int LastIndexOf(ClienteZALVOVEXLicencia clienteZALVOVEXLicencia) {
		return base.LastIndexOf(clienteZALVOVEXLicencia);
	}

	public bool Contains(ClienteZALVOVEXLicencia clienteZALVOVEXLicencia) {
		return base.Contains(clienteZALVOVEXLicencia);
	}

	public void Remove(ClienteZALVOVEXLicencia clienteZALVOVEXLicencia) {
		base.Remove(clienteZALVOVEXLicencia);
	}

	public ClienteZALVOVEXLicencia[] ToArray() {
		return (ClienteZALVOVEXLicencia[])ToArray(typeof(ClienteZALVOVEXLicencia));
	}

	public new ClienteZALVOVEXLicenciaContainer Clone() {
		return (ClienteZALVOVEXLicenciaContainer)Cloner.Clone(this);
	}

	public ClienteZALVOVEXLicencia getAt(int index) {
		return (ClienteZALVOVEXLicencia)base.getAt(index);
	}

	public void setAt(int index, ClienteZALVOVEXLicencia value) {
		base.setAt(index,value);
	}

	/// <summary>
	/// The first line matching both the customer and the licence type is returned, or null when
	/// there is no match. A null codigoTipoLicencia argument throws on the first comparison.
	/// </summary>
	public ClienteZALVOVEXLicencia getByKey(int codCli, String codigoTipoLicencia) {
		ClienteZALVOVEXLicencia p = null;
		for(int i=0;i<this.getSize() && p==null;i++) {
			if(codCli.Equals(this.getAt(i).getCodCli()) && codigoTipoLicencia.Equals(this.getAt(i).getCodigoTipoLicencia())) {
				p = this.getAt(i);
				break;
			}
		}
		return p;
	}

}
} // end of module VelvoRia.Core.SistemaLicencias

namespace VelvoRia.Core.SistemaLicencias {
	using System;
	using System.Runtime.Serialization;
	

	using VelvoRia.Utils;
	using VelvoRia.Core;
	using VelvoRia.Core.SistemaLicencias;
	

/** 
	Licencia POJO.
*/

[DataContract (IsReference=true)]
public class Licencia {
	// Constructor sin parámetros
	public Licencia() {
		// A new Licencia starts with no customer but an empty licence container, so callers can
		// add lines without a null check.
		clienteZALVOVEX = null;
		clienteZALVOVEXLicenciaContainer = new ClienteZALVOVEXLicenciaContainer();
	}

	// Constructor con parámetros
	public Licencia(ClienteZALVOVEX clienteZALVOVEX, ClienteZALVOVEXLicenciaContainer clienteZALVOVEXLicenciaContainer) {
		// Both references are stored as given, so the customer and container are shared with the
		// caller and may be null.
		this.clienteZALVOVEX=clienteZALVOVEX;
		this.clienteZALVOVEXLicenciaContainer=clienteZALVOVEXLicenciaContainer;
	}


	public ClienteZALVOVEX getClienteZALVOVEX() {
		return clienteZALVOVEX;
	}

	public ClienteZALVOVEXLicenciaContainer getClienteZALVOVEXLicenciaContainer() {
		return clienteZALVOVEXLicenciaContainer;
	}

	public void setClienteZALVOVEX(ClienteZALVOVEX clienteZALVOVEX) {
		this.clienteZALVOVEX = clienteZALVOVEX;
	}

	public void setClienteZALVOVEXLicenciaContainer(ClienteZALVOVEXLicenciaContainer clienteZALVOVEXLicenciaContainer) {
		this.clienteZALVOVEXLicenciaContainer = clienteZALVOVEXLicenciaContainer;
	}

	private ClienteZALVOVEX clienteZALVOVEX;
	private ClienteZALVOVEXLicenciaContainer clienteZALVOVEXLicenciaContainer;
}
} // end of module VelvoRia.Core.SistemaLicencias

namespace VelvoRia.Core.SistemaLicencias {
	using System;
	using System.Runtime.Serialization;
	
	using VelvoRia.Utils;
	

/** 
	TipoLicencia business object.
*/
[DataContract (IsReference=true)]
public class TipoLicencia : BusinessObject {
	/**
		Constructor sin parámetros.
	*/
	public TipoLicencia() {
		this.codigoTipoLicencia = string.Empty;
		this.descripcionTipoLicencia = "";

	}

	/**
		Constructor con parámetros con soporte para propiedades con valor null.
	*/
	public TipoLicencia(String codigoTipoLicencia, String descripcionTipoLicencia) {
		this.codigoTipoLicencia = codigoTipoLicencia;
		this.descripcionTipoLicencia = descripcionTipoLicencia;

	}

	/**
		Método para asignar codigoTipoLicencia a la instancia.
		@param codigoTipoLicencia Objeto a asignar a codigoTipoLicencia.

	*/
	public void setCodigoTipoLicencia(String codigoTipoLicencia) {
		this.codigoTipoLicencia = codigoTipoLicencia;
	}

	/**
		Método para asignar descripcionTipoLicencia a la instancia.
		@param descripcionTipoLicencia Objeto a asignar a descripcionTipoLicencia.

	*/
	public void setDescripcionTipoLicencia(String descripcionTipoLicencia) {
		this.descripcionTipoLicencia = descripcionTipoLicencia;
	}

	/**
		Método para obtener codigoTipoLicencia de la instancia.
		@return String
	*/
	public String getCodigoTipoLicencia() {
		return codigoTipoLicencia;
	}
	/**
		Método para obtener descripcionTipoLicencia de la instancia.
		@return String
	*/
	public String getDescripcionTipoLicencia() {
		return descripcionTipoLicencia;
	}

	/// <summary>
	/// Licence types are equal when their type codes match. A null code on this instance throws.
	/// </summary>
	public override bool Equals(Object obj) {
	  return (obj is TipoLicencia && codigoTipoLicencia.Equals(((TipoLicencia)obj).getCodigoTipoLicencia()));
	}

	public override int GetHashCode() {
	  return base.GetHashCode();
	}

	/**
		Devuelve un clon del objeto.

		@return TipoLicencia
	*/
	public new TipoLicencia Clone() {
		return (TipoLicencia)GetClone();
	}

	/**
		Copia los atributos de un objeto que se corresponda con la misma clase.  
		
		@param objBO Es el objeto desde el cual se extraerán los atributos.  
	 */
   public override void Copy(BusinessObject objBO) {
     
	}

	private String codigoTipoLicencia;
	private String descripcionTipoLicencia;
}
} // end of module VelvoRia.Core.SistemaLicencias
