/*
 * Represents one telephone number of an employee, keyed by employee code and phone type, as a
 * data-contract business object. Setters store only changed values and report a Modified state
 * with the property name. The employee code and the type also raise IsKeyChanged, because they
 * make up the identity that Equals and GetHashCode use; the number itself does not. Copy pushes
 * another instance's values through these setters.
 */
using System;
using System.Runtime.Serialization;
using System.Windows;
using EvilAttributes;

namespace VelvoRia.Core.ImputacionCostos.Empleados.Telefonos
{
    [Serializable()]
    [DataContract (IsReference=true,Name="Telephone",Namespace="Core")]
    public class TelefonoTrabajador : BusinessObject
	{
        #region Fields
        private int codTrabajador;
        /// <summary>
        /// Stored as an int; the default constructor fills it from the Personal member of the Tipo
        /// enum.
        /// </summary>
        private int tipo;
        private string nroTelefono;
        #endregion
        #region Constructors

        public TelefonoTrabajador()
		{
            this.codTrabajador = 0;
            this.tipo = (int)Telefonos.Tipo.Personal;
            this.nroTelefono = string.Empty;
        }

		/// <summary>
		/// Direct field assignment bypasses the setters, so no change state or key flag is raised.
		/// </summary>
		public TelefonoTrabajador(int codTrabajador, int tipo, string nroTelefono)
		{
				this.codTrabajador = codTrabajador;
				this.tipo = tipo;
				this.nroTelefono = nroTelefono;
		}
        #endregion //Constructors
        #region Propiedades

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [DataMember(Name="EmployeeId",Order=10)]
        public int CodTrabajador
        {
            get
            {
                return codTrabajador;
            }
            set
            {
                if (codTrabajador != value)
                {
                    codTrabajador = value;

                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodTrabajador");
                }
            }
        }


        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        [DataMember(Name="TelephoneType",Order=20)]
        public int Tipo
        {
            get
            {
                return tipo;
            }
            set
            {
                // Changing the type changes identity: the object stops equaling entries that have
                // the old type.
                if (tipo != value)
                {
                    tipo = value;

                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }
            }
        }


        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        [DataMember(Name="TelephoneNumber",Order=30)]
        public string NroTelefono
        {
            get
            {
                return nroTelefono;
            }
            set
            {
                // String inequality compares by value, so assigning an equal string is not
                // recorded.
                if (nroTelefono != value)
                {
                    nroTelefono = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroTelefono");
                }
            }
        }
        #endregion //Propiedades
        #region Metodos

        public override bool Equals(object obj)
        {
            if (!(obj is TelefonoTrabajador))
                return false;

            // Example: employee 7 with type 1 equals any other employee 7, type 1 entry, whatever
            // their numbers. A hashed collection therefore keeps only one of them.
            return (this.codTrabajador.Equals(((TelefonoTrabajador)obj).codTrabajador)
                    && this.tipo.Equals(((TelefonoTrabajador)obj).tipo));
        }

        public override int GetHashCode()
        {
            // Sums the hash codes of the two keys' decimal strings, matching the fields Equals
            // compares.
            return this.codTrabajador.ToString().GetHashCode()
                 + this.tipo.ToString().GetHashCode();
        }

        /// <summary>
        /// Devuelve una copia del BusinessObject que llama al método.
        /// </summary>
        public TelefonoTrabajador Clone()
        {
            return (TelefonoTrabajador)this.GetClone();
        }


        public override void Copy(BusinessObject objBO)
        {
            // A wrong type throws InvalidCastException; null passes the cast and fails on the
            // first property read.
            TelefonoTrabajador instanciaBO = (TelefonoTrabajador)objBO;

            this.CodTrabajador = instanciaBO.CodTrabajador;

            this.Tipo = instanciaBO.Tipo;

            this.NroTelefono = instanciaBO.NroTelefono;
        }

        #endregion //Metodos
    }
}
