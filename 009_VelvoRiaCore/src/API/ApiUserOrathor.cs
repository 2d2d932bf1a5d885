/*
 * Holds a user and password pair as a business object whose key is the user name alone. Both are
 * serialized through the data contract as User and then Password. Changing User sets IsKeyChanged
 * and marks the object Modified. Changing Password only marks it Modified.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using VelvoRia.Core.API;

namespace VelvoRia.Core.API
{
    [DataContract(Name = "ApiUserOrathor", Namespace = "Core", IsReference = true)]
    public class ApiUserOrathor : BusinessObject
    {
        private string user;
        private string password;

        /// <summary>
        /// Both fields start empty so Equals and GetHashCode have a string to work on.
        /// </summary>
        public ApiUserOrathor()
        {
            this.user = string.Empty;
            this.password = string.Empty;
        }

        /// <summary>
        /// Stores the arguments directly without touching the persistence state.
        /// </summary>
        public ApiUserOrathor(string user, string password)
        {
            this.user = user;
            this.password = password;
        }

        /// <summary>
        /// Key field; Order 10 places it before Password in the serialized form.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 50 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [DataMember(Name = "User", Order = 10)]
        [ValidateRequired("Campo obligatorio.")]
        public string User
        {
            get { return this.user; }
            set
            {
                if (this.user != value)
                {
                    this.user = value;
                    /* CLAVE O NO CLAVE */
                    /* 1.Si el campo que modificamos es clave */
                    this.IsKeyChanged = true;
                    /* FIN CLAVE O NO CLAVE */
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "User");
                }
            }
        }

        /// <summary>
        /// Order 20 serializes it after User; a change marks the object Modified without setting
        /// IsKeyChanged.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 50 caracteres.")]
        [DataMember(Name = "Password", Order = 20)]
        public string Password
        {
            get { return this.password; }
            set
            {
                if (this.password != value)
                {
                    this.password = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Password");
                }
            }
        }

        /// <summary>
        /// Two objects with the same user and different passwords compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ApiUserOrathor)
                return this.user.Equals(((ApiUserOrathor)obj).user);
            else
                return false;
        }

        public override int GetHashCode()
        {
            // Consistent with Equals because both use only the user field.
            return this.user.GetHashCode();
        }

        public ApiUserOrathor Clone()
        {
            return (ApiUserOrathor)this.GetClone();
        }

        /// <summary>
        /// Copies both fields directly, bypassing the setters, so no state change is recorded.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            ApiUserOrathor objSrc = (ApiUserOrathor)objBO;
            this.user = objSrc.user;
            this.password = objSrc.password;
        }
    }

}
