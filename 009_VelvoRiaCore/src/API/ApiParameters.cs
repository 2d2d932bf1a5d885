/*
 * Holds one named parameter value belonging to an object, as a business object. ObjectName and
 * Name form the key. Changing either one sets IsKeyChanged and marks the object Modified. Changing
 * Value only marks it Modified. Equals and GetHashCode use the two key fields and ignore Value, so
 * BusinessContainer treats two parameters with the same object and name as the same key.
 */
using System;
using VelvoRia.Core.API;
using EvilAttributes;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace VelvoRia.Core.API
{
    [DataContract(Name = "ApiParameters", Namespace = "Core", IsReference = true)]
    public class ApiParameters : BusinessObject
    {
        private string objectName;
        private string name;
        private string value;

        /// <summary>
        /// All three fields start as empty strings rather than null.
        /// </summary>
        public ApiParameters()
        {
            this.objectName = string.Empty;
            this.name = string.Empty;
            this.value = string.Empty;
        }

        /// <summary>
        /// The second argument is stored as Name. Nothing here changes the persistence state, so a
        /// freshly built object starts without a Modified mark.
        /// </summary>
        public ApiParameters(string objectName, string actionName, string value)
        {
            this.objectName = objectName;
            this.name = actionName;
            this.value = value;
        }
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(250, "El largo no puede superar 250 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string ObjectName
        {
            get { return this.objectName; }
            set
            {
                // The guard means reassigning an equal string leaves IsKeyChanged and the
                // persistence state as they were.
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
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(250, "El largo no puede superar 250 caracteres.")]
        public string Name
        {
            get { return this.name; }
            set
            {
                if (this.name != value)
                {
                    this.name = value;
                    /* CLAVE O NO CLAVE */
                    /* 1.Si el campo que modificamos es clave */
                    this.IsKeyChanged = true;
                    /* FIN CLAVE O NO CLAVE */
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Name");
                }
            }
        }

        /// <summary>
        /// Value is not part of the key, so editing it never sets IsKeyChanged.
        /// </summary>
        [ValidateMaxLength(1000, "El largo no puede superar 250 caracteres.")]
        public string Value
        {
            get { return this.value; }
            set
            {
                if (this.value != value)
                {
                    this.value = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Value");
                }
            }
        }

        /// <summary>
        /// Parameters that differ only in Value compare equal; a non-ApiParameters argument,
        /// including null, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ApiParameters)
                return this.objectName.Equals(((ApiParameters)obj).objectName) && this.name.Equals(((ApiParameters)obj).name);
            else
                return false;
        }

        /// <summary>
        /// Sum of the two key hashes, wrapping on overflow; equal objects share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.objectName.GetHashCode() + this.name.GetHashCode(); ;
        }

        public ApiParameters Clone()
        {
            return (ApiParameters)this.GetClone();
        }

        /// <summary>
        /// Fields are assigned directly, not through the setters, so neither IsKeyChanged nor the
        /// persistence state is touched by the copy.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            ApiParameters objSrc = (ApiParameters)objBO;
            this.objectName = objSrc.objectName;
            this.name = objSrc.name;
            this.value = objSrc.value;
        }
    }
}
