/*
 * Holds one serializable record of five text values identified by Codigo, tracking edits through
 * its BusinessObject base. Setters store a differing value and call ChangePersistenceState with
 * Modified and their own name; the Codigo setter also raises IsKeyChanged. Equality and hashing
 * use codigo only. CodigoPrefijo joins two stored values into a display string, Clone delegates to
 * GetClone, and Copy reuses the setters so that unchanged values record nothing.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.WebVentas
{
    [DataContract(IsReference=true)]
    public class SusPaises : BusinessObject
    {
        private string codigo;
        private string nombre;
        private string zonaImpuestos;
        private string moneda;
        private string prefijo;

        /// <summary>
        /// All five strings start empty, never null, so the key can be compared and hashed
        /// immediately.
        /// </summary>
        public SusPaises()
        {
            codigo = string.Empty;
            nombre = string.Empty;
            zonaImpuestos = string.Empty;
            moneda = string.Empty;
            prefijo = string.Empty;
        }
        /// <summary>
        /// Stores arguments as given without the setters: no change is recorded, and a null codigo
        /// would make Equals and GetHashCode throw NullReferenceException.
        /// </summary>
        public SusPaises(string codigo, string nombre, string zonaImpuestos, string moneda, string prefijo)
        {
            this.codigo = codigo;
            this.nombre = nombre;
            this.zonaImpuestos = zonaImpuestos;
            this.moneda = moneda;
            this.prefijo = prefijo;
        }


        /// <summary>
        /// Key property with a five-character limit declared; changing it marks both IsKeyChanged
        /// and Modified.
        /// </summary>
        [DataMember]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5,"El largo no puede superar 5 caracteres.")]
        public string Codigo
        {
            get { return codigo; }
            set
            {
                if (codigo != value)
                {
                    codigo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Nombre
        {
            get { return nombre; }
            set
            {
                if (nombre != value)
                {
                    nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ZonaImpuestos
        {
            get { return zonaImpuestos; }
            set
            {
                // Only a value that differs from the stored one, by ordinal content, counts as an
                // edit.
                if (zonaImpuestos != value)
                {
                    zonaImpuestos = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ZonaImpuestos");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 3 caracteres.")]
        public string Moneda
        {
            get { return moneda; }
            set
            {
                if (moneda != value)
                {
                    moneda = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Moneda");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength( 20, "El largo no puede superar 20 caracteres.")]
        public string Prefijo
        {
            get { return prefijo; }
            set
            {
                if (prefijo != value)
                {
                    prefijo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Prefijo");
                }
            }
        }


        /// <summary>
        /// Derived and not serialized, since it has no DataMember. Codigo "AB" with Prefijo "12"
        /// gives "AB 12"; with an empty Prefijo the result keeps a trailing space, "AB ".
        /// </summary>
        public string CodigoPrefijo
		{
			get { return Codigo + " " + Prefijo ; }
		}
        #region Comparación

        /// <summary>
        /// Matches on the code only, ordinally and case-sensitively; Nombre, ZonaImpuestos, Moneda
        /// and Prefijo are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is SusPaises &&
               this.codigo.Equals(((SusPaises)obj).Codigo));
        }
        /// <summary>
        /// Consistent with Equals because both read codigo alone. Changing Codigo while the
        /// instance sits in a hashed collection strands it under its old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return codigo.GetHashCode() ;
        }
        #endregion


        /// <summary>
        /// Hides the base Clone with new, so the typed result is returned only when the call is
        /// made through a SusPaises reference.
        /// </summary>
        public new SusPaises Clone()
        {
            return (SusPaises)GetClone();
        }
        /// <summary>
        /// The argument must be a non-null SusPaises. Each value goes through a setter, so only
        /// differences call ChangePersistenceState.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            SusPaises otro = (SusPaises)objBO;
            this.Codigo = otro.Codigo;
            this.Nombre = otro.Nombre;
            this.ZonaImpuestos = otro.ZonaImpuestos;
            this.Moneda = otro.Moneda;
            this.Prefijo = otro.Prefijo;
        }
    }
}
