/*
 * Links a user's email address to a registration id and an API key as a persistable business
 * object. Setters assign and report a Modified change only when the value differs, and
 * UsuarioEMail and ApiKey also raise IsKeyChanged; equality and hashing use the email alone, and
 * Copy replays another instance through the setters.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EvilAttributes;
using VelvoRia.Utils;
namespace VelvoRia.Core.WebVentas
{ /// <summary>
  /// Registro web site.
  /// </summary>
  [DataContract(IsReference = true)]
  public class WebRegistroUsuarios : BusinessObject
  {

    private String usuarioEMail;
    private long regId;
    private String apiKey;
    

    public WebRegistroUsuarios ()
    {
      usuarioEMail = String.Empty;
      regId = 0;
      apiKey = String.Empty;
    }


    public WebRegistroUsuarios (String usuarioEMail, long regId, String apiKey)
    {
      this.usuarioEMail = usuarioEMail;
      this.regId = regId;
      this.apiKey = apiKey;
    }
    [DataMember ()]
    [ValidateRequired ("Campo obligatorio.")]
    [ValidateMaxLength (255, "El largo no puede superar 255 caracteres.")]
    [ValidateNotBlankString ("El Email no puede quedar en blanco.")]
    public String UsuarioEMail
    {
      get
      {
        return usuarioEMail;
      }
      set
      {
        if (usuarioEMail != value)
        {
          usuarioEMail = value;
          IsKeyChanged = true;
          ChangePersistenceState (PersistenceStateEnum.Modified, "UsuarioEMail");
        }
      }
    }
    [DataMember ()]
    [ValidateMaxLength (10, "El largo no puede superar 10 dígitos.")]
    public long RegId
    {
      get
      {
        return regId;
      }
      set
      {
        if (regId != value)
        {
          regId = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "RegId");
        }
      }
    }
    [DataMember ()]
    [ValidateMaxLength (32, "El largo no puede superar 32 caracteres.")]
    public String ApiKey
    {
      get
      {
        return apiKey;
      }
      set
      {
        if (apiKey != value)
        {
          apiKey = value;
          IsKeyChanged = true;
          ChangePersistenceState (PersistenceStateEnum.Modified, "ApiKey");
        }
      }
    }

    #region Equals and GetHashCode implementation
    public override bool Equals (object obj)
    {
      // Email comparison is ordinal and case-sensitive, so addresses differing only in letter case
      // are unequal; a null usuarioEMail on this object makes both Equals and GetHashCode throw
      // NullReferenceException.
      return (obj is WebRegistroUsuarios && usuarioEMail.Equals (((WebRegistroUsuarios)obj).UsuarioEMail));
    }

    public override int GetHashCode ()
    {
      return usuarioEMail.GetHashCode ();
    }
    #endregion
  
    /// <summary>
    /// Goes through the setters, so only differing values are marked and a changed email or key
    /// raises IsKeyChanged; an argument of another type throws InvalidCastException.
    /// </summary>
    public override void Copy (BusinessObject objBO)
    {
      WebRegistroUsuarios c = (WebRegistroUsuarios)objBO;

UsuarioEMail = c.UsuarioEMail;
RegId = c.RegId;
ApiKey = c.ApiKey;

    }
  }
}
