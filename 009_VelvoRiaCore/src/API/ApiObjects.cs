/*
 * Holds one object-name and action-name pair, plus an enabled flag, as a business object. The two
 * names form the key. Setting either one sets IsKeyChanged and marks the object Modified through
 * ChangePersistenceState. Enabled only marks it Modified. Equality and hashing use the two names
 * alone, and BusinessContainer relies on that hash as the item key when it checks for duplicate
 * keys.
 */
using System;
using VelvoRia.Core.API;
using EvilAttributes;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace VelvoRia.Core.API
{
    [DataContract(Name = "ApiObjects", Namespace = "Core", IsReference = true)]
    public class ApiObjects : BusinessObject
    {
        private string objectName;
        private string actionName;
        private bool enabled;

        /// <summary>
        /// Starts both names as empty strings so that Equals and GetHashCode have strings to call
        /// into; enabled starts false.
        /// </summary>
        public ApiObjects()
        {
            this.objectName = string.Empty;
            this.actionName = string.Empty;
        }

        /// <summary>
        /// Writes the fields directly, so an object built here has neither IsKeyChanged set nor a
        /// Modified state, and enabled stays false.
        /// </summary>
        public ApiObjects(string objectName, string actionName)
        {
            this.objectName = objectName;
            this.actionName = actionName;
        }

        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(250, "El largo no puede superar 250 caracteres.")]
        public string ObjectName
        {
            get { return this.objectName; }
            set
            {
                // Assigning the current value again does nothing, so the persistence state changes
                // only on a real edit.
                if (this.objectName != value)
                {
                    this.objectName = value;
                    /* CLAVE O NO CLAVE */
                    /* 1.Si el campo que modificamos es clave */
                    this.IsKeyChanged = true;
                    /* FIN CLAVE O NO CLAVE */
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObjectName");
                }
            }
        }

        [ValidateMaxLength(250, "El largo no puede superar 250 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        public string ActionName
        {
            get { return this.actionName; }
            set
            {
                if (this.actionName != value)
                {
                    this.actionName = value;
                    /* CLAVE O NO CLAVE */
                    /* 1.Si el campo que modificamos es clave */
                    this.IsKeyChanged = true;
                    /* FIN CLAVE O NO CLAVE */
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ActionName");
                }
            }
        }

        public bool Enabled
        {
            get { return this.enabled; }
            set
            {
                if (this.enabled != value)
                {
                    this.enabled = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Enabled");
                }
            }
        }

        /// <summary>
        /// Two instances with the same names but different Enabled values are equal; anything that
        /// is not an ApiObjects, null included, is not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ApiObjects)
                return this.objectName.Equals(((ApiObjects)obj).objectName) && this.actionName.Equals(((ApiObjects)obj).actionName);
            else
                return false;
        }

        /// <summary>
        /// Adds the two string hashes, which wraps on overflow under C#'s default unchecked
        /// arithmetic; objects that are equal under Equals always get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.objectName.GetHashCode() + this.actionName.GetHashCode(); ;
        }

        /// <summary>
        /// Casts the result of the base GetClone to this type so callers need no cast.
        /// </summary>
        public ApiObjects Clone()
        {
            return (ApiObjects)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // All three fields are copied directly, so the state is not marked Modified.
            ApiObjects objSrc = (ApiObjects)objBO;
            this.objectName = objSrc.objectName;
            this.actionName = objSrc.actionName;
            this.enabled = objSrc.enabled;
        }
    }
}
