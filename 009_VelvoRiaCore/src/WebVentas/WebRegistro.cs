/*
 * Holds one web-site registration as a persistable business object: contact details, product and
 * edition, trial and grace day counts, the database server, instance and schema assigned to it,
 * and a state string drawn from the ESTADO_ constants. Constructors fill the private fields
 * directly, while every public setter writes only when the value changes and then reports the
 * change through ChangePersistenceState, with Id also raising IsKeyChanged. Copy replays another
 * instance through those setters, so only differing properties end up marked. Equality and hashing
 * rest on Id alone, and the read-only flags check estado and whether today falls between fechaAlta
 * and fechaAlta plus a day count.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.WebVentas
{ /// <summary>
  /// Registro web site.
  /// </summary>
  [DataContract(IsReference = true)]
  public class WebRegistro : BusinessObject
  {
    /// <summary>
    /// Values the code here expects in estado; the period flags compare them with ==, which for
    /// strings is an exact, case-sensitive content match, and the longest, Suscripcion, has 11
    /// characters, exactly the limit declared on Estado.
    /// </summary>
    public const string ESTADO_REGISTRO = "Registro";
    public const string ESTADO_PRUEBA = "Prueba";
    public const string ESTADO_SUSCRIPCION = "Suscripcion";
    public const string ESTADO_PENDIENTE = "Pendiente";
    public const string ESTADO_FINALIZADO = "Finalizado";

    public const string ERROR_SIN_ESQUEMAS_LIBRES = "error_sin_esquemas_libres";


    public const string TIPO_CONTACTO_SKYPE = "Skype";
    public const string TIPO_CONTACTO_MESSENGER = "Messenger";
    public const string TIPO_CONTACTO_GOOGLETALK = "GoogleTalk";



    /// <summary>
    /// Backing fields for the properties below; writing them directly, as both constructors do,
    /// records no change of persistence state, unlike going through a setter.
    /// </summary>
    private long id;
    private String eMail;
    private String nombre;
    private String pais;
    private String registroPassword;
    private DateTime fechaAlta;
    /// <summary>
    /// Trial length in days, added to fechaAlta by isPeriodoEvaluacion; 0 leaves only the
    /// registration day itself inside the trial window.
    /// </summary>
    private int diasPrueba;
    /// <summary>
    /// Server address for the assigned schema; its content alone decides HasEsquemaAsignado.
    /// </summary>
    private String iPServidorBBDD;
    private String instanciaBBDD;
    private String esquemaNombre;
    private String esquemaPassword;
    private String estado;
    private DateTime fechaSuscripcion;
    private DateTime fechaBaja;
    private DateTime fechaUltimoPago;
    private String idioma;
    private int usuariosPrueba;
    private String telefonoPais;
    private String telefonoArea;
    private String telefonoNumero;
    private String producto;
    private String edicion;
    private String distribuidor;
    private bool informacionComercial;
    private String aceptaCondiciones;
    private String promocion;
    private String empresa;
    private String usuariosDeseados;
    /// <summary>
    /// Grace length in days, added to fechaAlta by isPeriodoPagoPendiente the same way diasPrueba
    /// is used for the trial.
    /// </summary>
    private int diasGracia;
    private int perfil;
    private String tracking;
    private String contactoCuenta;
    private String contactoTipo;


    /// <summary>
    /// Builds an empty registration with id 0, zero counts, InformacionComercial false and every
    /// date set to the DateUtil null-date value. Several text fields start as one or two spaces
    /// instead of an empty string, so string.IsNullOrEmpty is false for them on a fresh object,
    /// while eMail, nombre, pais, registroPassword, estado, tracking and the two contact fields
    /// start empty.
    /// </summary>
    public WebRegistro ()
    {
      id = 0;
      eMail = String.Empty;
      nombre = String.Empty;
      pais = String.Empty;
      registroPassword = String.Empty;
      fechaAlta = DateUtil.NullValueGenexus;
      diasPrueba = 0;
      iPServidorBBDD = "  ";
      instanciaBBDD = "  ";
      esquemaNombre = "  ";
      esquemaPassword = "  ";
      estado = String.Empty;
      fechaSuscripcion = DateUtil.NullValueGenexus;
      fechaBaja = DateUtil.NullValueGenexus;
      fechaUltimoPago = DateUtil.NullValueGenexus;
      idioma = " ";
      usuariosPrueba = 0;
      telefonoPais = " ";
      telefonoArea = " ";
      telefonoNumero = " ";
      producto = " ";
      edicion = " ";
      distribuidor = " ";
      informacionComercial = false;
      aceptaCondiciones = " ";
      promocion = " ";
      empresa = " ";
      usuariosDeseados = " ";
      diasGracia = 0;
      perfil = 0;
      tracking = "";
      contactoCuenta = "";
      contactoTipo = "";
    }


    /// <summary>
    /// Stores every argument straight into its field with no validation, null check or change
    /// tracking, so a null string passed here stays null until a setter replaces it, and Equals
    /// then depends on the id passed in.
    /// </summary>
    public WebRegistro (long id, String eMail, String nombre, String pais, String registroPassword, DateTime fechaAlta, int diasPrueba, String iPServidorBBDD, String instanciaBBDD, String esquemaNombre, String esquemaPassword, String estado, DateTime fechaSuscripcion, DateTime fechaBaja, DateTime fechaUltimoPago, String idioma, int usuariosPrueba, String telefonoPais, String telefonoArea, String telefonoNumero, String producto, String edicion, String distribuidor, bool informacionComercial, String aceptaCondiciones, String promocion, String empresa, String usuariosDeseados, int diasGracia, int perfil, String tracking, String contactoCuenta, String contactoTipo)
    {
      this.id = id;
      this.eMail = eMail;
      this.nombre = nombre;
      this.pais = pais;
      this.registroPassword = registroPassword;
      this.fechaAlta = fechaAlta;
      this.diasPrueba = diasPrueba;
      this.iPServidorBBDD = iPServidorBBDD;
      this.instanciaBBDD = instanciaBBDD;
      this.esquemaNombre = esquemaNombre;
      this.esquemaPassword = esquemaPassword;
      this.estado = estado;
      this.fechaSuscripcion = fechaSuscripcion;
      this.fechaBaja = fechaBaja;
      this.fechaUltimoPago = fechaUltimoPago;
      this.idioma = idioma;
      this.usuariosPrueba = usuariosPrueba;
      this.telefonoPais = telefonoPais;
      this.telefonoArea = telefonoArea;
      this.telefonoNumero = telefonoNumero;
      this.producto = producto;
      this.edicion = edicion;
      this.distribuidor = distribuidor;
      this.informacionComercial = informacionComercial;
      this.aceptaCondiciones = aceptaCondiciones;
      this.promocion = promocion;
      this.empresa = empresa;
      this.usuariosDeseados = usuariosDeseados;
      this.diasGracia = diasGracia;
      this.perfil = perfil;
      this.tracking = tracking;
      this.contactoCuenta = contactoCuenta;
      this.contactoTipo = contactoTipo;
    }

    /// <summary>
    /// Identity of the registration: Equals and GetHashCode use only this value, so changing it on
    /// an object held in a hash-based collection leaves it filed under the old hash.
    /// </summary>
    [DataMember ()]
    [ValidateMaxLength (10, "El largo no puede superar 10 dígitos.")]
    [ValidateRequired ("Campo obligatorio.")]
    public long Id
    {
      get
      {
        return id;
      }
      set
      {
        if (id != value)
        {
          id = value;
          // Raised only by this setter in this class, marking that the value used for equality has
          // changed.
          IsKeyChanged = true;
          ChangePersistenceState (PersistenceStateEnum.Modified, "Id");
        }
      }
    }
    /// <summary>
    /// Same setter pattern as every property here: assignment and a Modified notice naming the
    /// property happen only when the new value differs, and string != compares contents, so
    /// reassigning an equal string records nothing.
    /// </summary>
    [ValidateMaxLength (255, "El largo no puede superar 255 caracteres.")]
    [DataMember ()]

    public String EMail
    {
      get
      {
        return eMail;
      }
      set
      {
        if (eMail != value)
        {
          eMail = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "EMail");
        }
      }
    }
    [ValidateMaxLength (100, "El largo no puede superar 100 caracteres.")]
    [DataMember ()]

    public String Nombre
    {
      get
      {
        return nombre;
      }
      set
      {
        if (nombre != value)
        {
          nombre = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "Nombre");
        }
      }
    }
    [DataMember ()]

    [ValidateMaxLength (100, "El largo no puede superar 100 caracteres.")]
    public String Pais
    {
      get
      {
        return pais;
      }
      set
      {
        if (pais != value)
        {
          pais = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "Pais");
        }
      }
    }
    [ValidateMaxLength (255, "El largo no puede superar 255 caracteres.")]
    [DataMember ()]

    public String RegistroPassword
    {
      get
      {
        return registroPassword;
      }
      set
      {
        if (registroPassword != value)
        {
          registroPassword = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "RegistroPassword");
        }
      }
    }
    /// <summary>
    /// Start of both day windows: isPeriodoEvaluacion and isPeriodoPagoPendiente count diasPrueba
    /// and diasGracia from this date, not from FechaSuscripcion.
    /// </summary>
    [DataMember ()]

    public DateTime FechaAlta
    {
      get
      {
        return fechaAlta;
      }
      set
      {
        if (fechaAlta != value)
        {
          fechaAlta = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "FechaAlta");
        }
      }
    }
    [DataMember ()]
    [ValidateMaxLength (3, "El largo no puede superar 3 dígitos.")]

    public int DiasPrueba
    {
      get
      {
        return diasPrueba;
      }
      set
      {
        if (diasPrueba != value)
        {
          diasPrueba = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "DiasPrueba");
        }
      }
    }
    [DataMember ()]
    [ValidateMaxLength (100, "El largo no puede superar 15 caracteres.")]

    public String IPServidorBBDD
    {
      get
      {
        return iPServidorBBDD;
      }
      set
      {
        if (iPServidorBBDD != value)
        {
          iPServidorBBDD = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "IPServidorBBDD");
        }
      }
    }
    [DataMember ()]
    [ValidateMaxLength (20, "El largo no puede superar 20 caracteres.")]

    public String InstanciaBBDD
    {
      get
      {
        return instanciaBBDD;
      }
      set
      {
        if (instanciaBBDD != value)
        {
          instanciaBBDD = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "InstanciaBBDD");
        }
      }
    }
    [DataMember ()]
    [ValidateMaxLength (255, "El largo no puede superar 255 caracteres.")]

    public String EsquemaNombre
    {
      get
      {
        return esquemaNombre;
      }
      set
      {
        if (esquemaNombre != value)
        {
          esquemaNombre = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "EsquemaNombre");
        }
      }
    }
    [DataMember ()]
    [ValidateMaxLength (255, "El largo no puede superar 255 caracteres.")]

    public String EsquemaPassword
    {
      get
      {
        return esquemaPassword;
      }
      set
      {
        if (esquemaPassword != value)
        {
          esquemaPassword = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "EsquemaPassword");
        }
      }
    }
    /// <summary>
    /// Read verbatim by isPeriodoEvaluacion and isPeriodoPagoPendiente, so a value differing from
    /// ESTADO_PRUEBA or ESTADO_PENDIENTE only in case or spacing makes both flags false.
    /// </summary>
    [DataMember ()]
    [ValidateMaxLength (11, "El largo no puede superar 11 caracteres.")]
    public String Estado
    {
      get
      {
        return estado;
      }
      set
      {
        if (estado != value)
        {
          estado = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "Estado");
        }
      }
    }
    [DataMember ()]

    public DateTime FechaSuscripcion
    {
      get
      {
        return fechaSuscripcion;
      }
      set
      {
        if (fechaSuscripcion != value)
        {
          fechaSuscripcion = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "FechaSuscripcion");
        }
      }
    }

    /// <summary>
    /// Cancellation date, carried through data-contract serialization like the other dates.
    /// </summary>
    [DataMember ()]
    public DateTime FechaBaja
    {
      get
      {
        return fechaBaja;
      }
      set
      {
        if (fechaBaja != value)
        {
          fechaBaja = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "FechaBaja");
        }
      }
    }
    [DataMember ()]

    public DateTime FechaUltimoPago
    {
      get
      {
        return fechaUltimoPago;
      }
      set
      {
        if (fechaUltimoPago != value)
        {
          fechaUltimoPago = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "FechaUltimoPago");
        }
      }
    }
    [DataMember ()]
    [ValidateMaxLength (3, "El largo no puede superar 3 caracteres.")]
    public String Idioma
    {
      get
      {
        return idioma;
      }
      set
      {
        if (idioma != value)
        {
          idioma = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "Idioma");
        }
      }
    }
    /// <summary>
    /// Number of trial users, capped by its validator at 999, the largest three-digit value.
    /// </summary>
    [DataMember ()]
    [ValidateMaxValue (999, "El valor máximo es number(3.0)")]

    public int UsuariosPrueba
    {
      get
      {
        return usuariosPrueba;
      }
      set
      {
        if (usuariosPrueba != value)
        {
          usuariosPrueba = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "UsuariosPrueba");
        }
      }
    }
    [DataMember ()]
    [ValidateMaxLength (15, "El largo no puede superar 15 caracteres.")]
    public String TelefonoPais
    {
      get
      {
        return telefonoPais;
      }
      set
      {
        if (telefonoPais != value)
        {
          telefonoPais = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "TelefonoPais");
        }
      }
    }
    [ValidateMaxLength (15, "El largo no puede superar 15 caracteres.")]
    [DataMember ()]

    public String TelefonoArea
    {
      get
      {
        return telefonoArea;
      }
      set
      {
        if (telefonoArea != value)
        {
          telefonoArea = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "TelefonoArea");
        }
      }
    }
    [ValidateMaxLength (20, "El largo no puede superar 20 caracteres.")]
    [DataMember ()]

    public String TelefonoNumero
    {
      get
      {
        return telefonoNumero;
      }
      set
      {
        if (telefonoNumero != value)
        {
          telefonoNumero = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "TelefonoNumero");
        }
      }
    }
    /// <summary>
    /// Required and limited to 5 characters; the parameterless constructor starts it as a single
    /// space, not empty.
    /// </summary>
    [DataMember ()]
    [ValidateMaxLength (5, "El largo no puede superar 5 caracteres.")]
    [ValidateRequired ("Campo obligatorio.")]
    public String Producto
    {
      get
      {
        return producto;
      }
      set
      {
        if (producto != value)
        {
          producto = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "Producto");
        }
      }
    }
    [DataMember ()]
    [ValidateMaxLength (5, "El largo no puede superar 5 caracteres.")]
    [ValidateRequired ("Campo obligatorio.")]
    public String Edicion
    {
      get
      {
        return edicion;
      }
      set
      {
        if (edicion != value)
        {
          edicion = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "Edicion");
        }
      }
    }
    [DataMember ()]
    [ValidateMaxLength (10, "El largo no puede superar 10 caracteres.")]
    public String Distribuidor
    {
      get
      {
        return distribuidor;
      }
      set
      {
        if (distribuidor != value)
        {
          distribuidor = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "Distribuidor");
        }
      }
    }
    [DataMember ()]
    [ValidateRequired ("Campo obligatorio.")]
    public bool InformacionComercial
    {
      get
      {
        return informacionComercial;
      }
      set
      {
        if (informacionComercial != value)
        {
          informacionComercial = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "InformacionComercial");
        }
      }
    }
    [DataMember ()]
    [ValidateMaxLength (255, "El largo no puede superar 255 caracteres.")]
    [ValidateRequired ("Campo obligatorio.")]
    public String AceptaCondiciones
    {
      get
      {
        return aceptaCondiciones;
      }
      set
      {
        if (aceptaCondiciones != value)
        {
          aceptaCondiciones = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "AceptaCondiciones");
        }
      }
    }
    [ValidateMaxLength (10, "El largo no puede superar 10 caracteres.")]
    [DataMember ()]

    public String Promocion
    {
      get
      {
        return promocion;
      }
      set
      {
        if (promocion != value)
        {
          promocion = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "Promocion");
        }
      }
    }
    [ValidateMaxLength (50, "El largo no puede superar 50 caracteres.")]
    [DataMember ()]

    public String Empresa
    {
      get
      {
        return empresa;
      }
      set
      {
        if (empresa != value)
        {
          empresa = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "Empresa");
        }
      }
    }
    /// <summary>
    /// Stored as free text rather than a number, under a declared 10-character limit; the longest
    /// entries of ListUsuariosDeseados, such as 11 a 20, have 7 characters.
    /// </summary>
    [DataMember ()]
    [ValidateMaxLength (10, "El largo no puede superar 10 caracteres.")]
    public String UsuariosDeseados
    {
      get
      {
        return usuariosDeseados;
      }
      set
      {
        if (usuariosDeseados != value)
        {
          usuariosDeseados = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "UsuariosDeseados");
        }
      }
    }
    /// <summary>
    /// Declared maximum of 99 days; the value sets the length of the isPeriodoPagoPendiente window.
    /// </summary>
    [DataMember ()]
    [ValidateMaxValue (99, "El valor máximo es 99.")]

    public int DiasGracia
    {
      get
      {
        return diasGracia;
      }
      set
      {
        if (diasGracia != value)
        {
          diasGracia = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "DiasGracia");
        }
      }
    }
    [DataMember ()]
    [ValidateMaxValue (999, "El valor máximo es 999.")]
    public int Perfil
    {
      get
      {
        return perfil;
      }
      set
      {
        if (perfil != value)
        {
          perfil = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "Perfil");
        }
      }
    }
    [DataMember ()]
    [ValidateMaxLength (1000, "El largo no puede superar 1000 caracteres.")]
    public String Tracking
    {
      get
      {
        return tracking;
      }
      set
      {
        if (tracking != value)
        {
          tracking = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "Tracking");
        }
      }
    }
    [DataMember ()]
    [ValidateMaxLength (255, "El largo no puede superar 255 caracteres.")]
    public String ContactoCuenta
    {
      get
      {
        return contactoCuenta;
      }
      set
      {
        if (contactoCuenta != value)
        {
          contactoCuenta = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "ContactoCuenta");
        }
      }
    }
    [DataMember ()]
    public String ContactoTipo
    {
      get
      {
        return contactoTipo;
      }
      set
      {
        if (contactoTipo != value)
        {
          contactoTipo = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "ContactoTipo");
        }
      }
    }

    #region Equals and GetHashCode implementation
    /// <summary>
    /// Two registrations are equal when both are WebRegistro with the same Id, whatever their other
    /// fields, so two unsaved objects still holding id 0 compare equal. A null argument fails the
    /// is test and returns false.
    /// </summary>
    public override bool Equals (object obj)
    {
      return (obj is WebRegistro && id.Equals (((WebRegistro)obj).Id));
    }

    /// <summary>
    /// Hashes the decimal text of id, so equal ids give equal strings and equal hashes, which keeps
    /// it consistent with Equals.
    /// </summary>
    public override int GetHashCode ()
    {
      return id.ToString ().GetHashCode ();
    }
    #endregion
 
    /// <summary>
    /// Replays each source property through this object's setters, so a property is marked Modified
    /// only where the values differ and a differing Id also raises IsKeyChanged. The cast throws
    /// InvalidCastException for any other BusinessObject type, and a null argument fails on the
    /// first read of c.Id.
    /// </summary>
    public override void Copy (BusinessObject objBO)
    {
      WebRegistro c = (WebRegistro)objBO;
Id = c.Id;
EMail = c.EMail;
Nombre = c.Nombre;
Pais = c.Pais;
FechaAlta = c.FechaAlta;
DiasPrueba = c.DiasPrueba;
IPServidorBBDD = c.IPServidorBBDD;
InstanciaBBDD = c.InstanciaBBDD;
EsquemaNombre = c.EsquemaNombre;
EsquemaPassword = c.EsquemaPassword;
Estado = c.Estado;
FechaSuscripcion = c.FechaSuscripcion;
FechaBaja = c.FechaBaja;
FechaUltimoPago = c.FechaUltimoPago;
Idioma = c.Idioma;
UsuariosPrueba = c.UsuariosPrueba;
TelefonoPais = c.TelefonoPais;
TelefonoArea = c.TelefonoArea;
// Reads the source's private field, which is reachable inside the class and holds the same value
// the TelefonoNumero getter returns.
TelefonoNumero = c.telefonoNumero;
Producto = c.Producto;
Edicion = c.Edicion;
Distribuidor = c.Distribuidor;
InformacionComercial = c.InformacionComercial;
AceptaCondiciones = c.AceptaCondiciones;
Promocion = c.Promocion;
Empresa = c.Empresa;
UsuariosDeseados = c.UsuariosDeseados;
DiasGracia = c.DiasGracia;
Perfil = c.Perfil;
Tracking = c.Tracking;
ContactoCuenta = c.ContactoCuenta;
ContactoTipo = c.ContactoTipo;
    }
    
    /// <summary>
    /// True only in the Prueba state while today lies between the registration day and the day
    /// diasPrueba days later, both ends included. Taking Date of both bounds drops the time of day:
    /// registered at 18:00 on day D with diasPrueba 15, the flag holds from D through D+15, 16
    /// calendar days, judged by DateTime.Today on the local clock.
    /// </summary>
    public bool isPeriodoEvaluacion
    {
      get
      {
        return ((estado == ESTADO_PRUEBA) && (fechaAlta.Date <= DateTime.Today) && (DateTime.Today <= fechaAlta.AddDays( diasPrueba).Date ));
      }
    }

    /// <summary>
    /// Same inclusive day window as isPeriodoEvaluacion but measured with diasGracia from
    /// fechaAlta, and only in the Pendiente state with a schema assigned; with diasGracia 0 it is
    /// true only on the registration day, and a registration day later than today gives false.
    /// </summary>
    public bool isPeriodoPagoPendiente
    {
      get
      {
        return ((estado == ESTADO_PENDIENTE) && (HasEsquemaAsignado)&& (fechaAlta.Date <= DateTime.Today) && (DateTime.Today <= fechaAlta.AddDays(diasGracia).Date));
      }
    }

    /// <summary>
    /// Counts a schema as assigned when the server address is neither null, empty nor a single
    /// space; any other content counts as assigned.
    /// </summary>
    public bool HasEsquemaAsignado
    {
      get
      {
        return (!string.IsNullOrEmpty(iPServidorBBDD) && iPServidorBBDD !=" ") ;
      }
    }

    /// <summary>
    /// Builds a fresh list on every read, so a caller may change what it gets without affecting
    /// later reads; the first entry, a single space, equals the default UsuariosDeseados set by the
    /// parameterless constructor.
    /// </summary>
    public static List<String> ListUsuariosDeseados
    {
      get
      {
        return new List<string>() { " ", "1 a 3", "4 a 10", "11 a 20", "20 a 50", "+50" };
      }
      
    }
  }
}
