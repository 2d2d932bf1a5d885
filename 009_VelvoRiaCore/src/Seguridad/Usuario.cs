/*
 * Holds a user record keyed by Codigo, which is validated as an email-like string, together with
 * name, role text, version, password, status and language. Each tracked setter records a Modified
 * change only when the value differs, and Codigo also raises IsKeyChanged because Equals and
 * GetHashCode use it alone. EstadoUsuario presents the estado field as a Boolean.
 */
using System;

using VelvoRia.Utils;
using System.Runtime.Serialization;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Obras;

using EvilAttributes;

namespace VelvoRia.Core.Seguridad
{
    [DataContract(IsReference = true)]
    public class Usuario : BusinessObject
    {
        #region Variables
        protected String codigo;
        protected String nombre;
        /// <summary>
        /// Plain role text limited to 10 characters, not a role object.
        /// </summary>
        protected String rol;
        protected String version;
        /// <summary>
        /// Neither constructor assigns password, so it stays null until Password is set.
        /// </summary>
        protected String password;
        protected String estado;
        protected String idioma;
        protected String desIdioma;
        #endregion

        #region Constructores
        public Usuario()
        {
            codigo = String.Empty;
            nombre = String.Empty;
            rol = String.Empty;
            version = String.Empty;
            estado = String.Empty;
            idioma = String.Empty;
            desIdioma = String.Empty;
        }

        /// <summary>
        /// Values are stored without null checks, and password is not taken. A null estado later
        /// makes the EstadoUsuario getter throw when it calls Trim.
        /// </summary>
        public Usuario(String codigo, String nombre, String rol, String version, String estado, String idioma)
        {
          this.codigo = codigo;
          this.nombre = nombre;
          this.rol = rol;
          this.version = version;
          this.estado = estado;
          this.idioma = idioma;
          this.desIdioma = String.Empty;
        }
        #endregion

        #region Accesores
        /// <summary>
        /// The validators require a non-blank value of at most 255 characters that contains both
        /// "." and "@".
        /// </summary>
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateStringOcurrsOn(".", "El email no es correcto")]
        [ValidateStringOcurrsOn("@", "El email no es correcto")]
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public String Codigo
        {
            get { return (this.codigo); }
            set
            {
                if (this.codigo != value) 
                { 
                    this.codigo = value; 
                    // Raised because the code is the identity that Equals and GetHashCode use.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo"); 
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        [ValidateNotBlankString("El Nombre no puede quedar en blanco.")]
        public String Nombre
        {
            get { return (this.nombre); }
            set
            {
                if (this.nombre != value) 
                { 
                    this.nombre = value ;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public String Rol
        {
            get { return (this.rol); }
            set
            {
                if (this.rol != value) 
                { 
                    this.rol = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Rol");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public String Version
        {
            get { return (this.version); }
            set
            {
                if (this.version != value) 
                { 
                    this.version = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Version");
                }
            }
        }
        
        [DataMember]
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public String Password
        {
            get { return (this.password); }
            set
            {
                if (this.password != value) 
                { 
                    this.password = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Password");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public String Estado
        {
            get { return (this.estado); }
            set
            {
                if (this.estado != value) 
                { 
                    this.estado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Estado"); 
                }
            }
        }

        [DataMember]
        public Boolean EstadoUsuario
        {
            set
            {
                // Writes the field directly, so unlike Estado no Modified change is recorded.
                if (value)
                {
                    estado = Constants.ESTADO_ACTIVO;
                }
                else
                {
                    estado = Constants.ESTADO_INACTIVO;
                }
            }
            get 
            {
                // After trimming, an empty or whitespace-only value, or one equal to the inactive
                // constant, gives false. Any other text gives true, including codes that are
                // neither constant.
                if (estado.Trim().Equals(Constants.ESTADO_INACTIVO) || estado.Trim().Equals(string.Empty))
                {
                    return false;
                }
                return true;
            }
        }

        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("El Idioma no puede quedar en blanco.")]
        public String Idioma
        {
            get { return (this.idioma); }
            set
            {
                if (this.idioma != value) 
                { 
                    this.idioma = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Idioma");
                }
            }
        }

        [DataMember]
        public String DesIdioma
        {
            get { return (this.desIdioma); }
            set
            {
                // No ChangePersistenceState call is made, so changing only the language
                // description does not mark the user modified.
                if (this.desIdioma != value) 
                { 
                    this.desIdioma = value;
                }
            }
        }

        #endregion

        #region Metodos

        public override int GetHashCode()
        {
            // Codigo must not be null, or this throws.
            return (Codigo.GetHashCode());
        }
        
        public override bool Equals(object obj)
        {
            // Null or other types return false. Identity is the code alone.
            return ((obj is Usuario) && (codigo.Equals(((Usuario)obj).Codigo)));
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for other types. Copying through the setters
            // records a Modified change for each differing property, and a changed Codigo sets
            // IsKeyChanged. Password is not copied, so the target keeps its own.
            Usuario tmpUsuario = (Usuario)objBO;
            Codigo = tmpUsuario.Codigo;
            Nombre = tmpUsuario.Nombre;
            Rol = tmpUsuario.Rol;
            Version = tmpUsuario.Version;
            Estado = tmpUsuario.Estado;
            Idioma = tmpUsuario.Idioma;
            DesIdioma = tmpUsuario.DesIdioma;
        }

        #endregion
    }
}
