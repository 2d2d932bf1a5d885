/*
 * Holds one budget type record: a code, a description, three flags and a composed display name.
 * Each setter compares the new value first. Only when it differs does it store the value and call
 * ChangePersistenceState with Modified and the property name, and the Codigo setter also sets
 * IsKeyChanged. Identity rests on Codigo alone, which Equals and GetHashCode both use. Copy goes
 * through the setters, so copied differences are tracked like edits.
 */
using System;
using System.Runtime.Serialization;

using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    [DataContract(IsReference = true)]
    public class TipoPresupuesto: BusinessObject
    {
        private string codigo;
        private string descripcion;
        private bool pordefecto;
        private bool controlcosto;
        private bool certificacion;
        private string _NombreCompuesto = string.Empty;

        /// <summary>
        /// Starts every string empty and every flag false, so Codigo can be compared and hashed on
        /// a new object.
        /// </summary>
        public TipoPresupuesto()
        {
            codigo = string.Empty;
            descripcion = string.Empty;
            pordefecto = false;
            controlcosto = false;
            certificacion = false;
        }
        /// <summary>
        /// Assigns the fields directly rather than through the setters, so building an object this
        /// way neither marks it Modified nor sets IsKeyChanged.
        /// </summary>
        public TipoPresupuesto(string codigo, string descripcion, bool pordefecto, bool controlcosto, bool certificacion)
        {
            this.codigo = codigo; 
            this.descripcion = descripcion;
            this.pordefecto = pordefecto;
            this.controlcosto = controlcosto;
            this.certificacion = certificacion;
        }

        #region Propiedades

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember]
        public string Codigo
        {
            get { return codigo; }
            set {
                // An equal value leaves the persistence state untouched. Only a real change flags
                // the key as changed, since Codigo is what Equals and GetHashCode depend on.
                if (codigo != value)
                {
                    codigo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"Codigo");
                }
                
            }
        }

        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        public string Descripcion
        {
            get { return descripcion; }
            set {
                if (descripcion != value) 
                {
                    descripcion = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified,"Descripcion");
                }
            }
        }

        [DataMember]
        public bool PorDefecto
        {
            get { return pordefecto; }
            set {
                if (pordefecto != value)
                {
                    pordefecto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"PorDefecto");

                } 
                
            }
        }
        [DataMember]
        public bool ControlCosto
        {
            get { return controlcosto; }
            set {
                if (controlcosto != value) 
                {
                    controlcosto = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified,"ControlCosto");
                }
            }
        }
        [DataMember]
        public bool Certificacion
        {
            get { return certificacion; }
            set {
                if (certificacion != value)
                {
                    certificacion = value;
                    ChangePersistenceState( PersistenceStateEnum.Modified, "Certificacion");

                } 
                
            }
        }

        [DataMember]
        public string NombreCompuesto
        {
            // Rebuilt from Descripcion and Codigo on every read, overwriting whatever the setter
            // stored; for Descripcion "Base" and Codigo "B1" it returns "Base [B1]".
            get 
            {
                _NombreCompuesto = Descripcion + " [" + Codigo + "]";
                return _NombreCompuesto; 
            }
            set 
            {
                _NombreCompuesto = value;
            }
        }
        #endregion Propiedades

        #region Redefinidos

        /// <summary>
        /// Two budget types are equal when their codes match, whatever their description or flags;
        /// a null argument or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is TipoPresupuesto
                && codigo.Equals(((TipoPresupuesto)obj).Codigo);
        }

        public override int GetHashCode()
        {
            return codigo.GetHashCode();
        }

        public TipoPresupuesto Clone()
        {
            return (TipoPresupuesto)this.GetClone();
        }

        /// <summary>
        /// The cast throws InvalidCastException if objBO is not a TipoPresupuesto. Because each
        /// assignment runs its setter, only fields that differ mark this object Modified, and a
        /// different code also sets IsKeyChanged. NombreCompuesto needs no copy since its getter
        /// derives it.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            TipoPresupuesto objXX = (TipoPresupuesto)objBO;
            Codigo = objXX.Codigo;
            Descripcion = objXX.Descripcion;
            PorDefecto = objXX.PorDefecto;
            ControlCosto = objXX.ControlCosto;
            Certificacion = objXX.Certificacion;
        }

        #endregion Redefinidos

    }

    
}
