/*
 * Holds a cost-centre record identified by CodPrimerNivel and CodNivel2, with client, payment and
 * tax codes and a container of CentroCostosN3 children. Setters report changes through
 * ChangePersistenceState, and the two code setters also raise IsKeyChanged. The constructors write
 * fields directly and always start with an empty child container. Equals and GetHashCode use only
 * the two codes, and Copy replays the nine scalar values through the setters, leaving the child
 * container as it is. The class is a DataContract, but no member carries DataMember, so data
 * contract serialization writes none of its values.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Gestion
{
    #region CentroCostosN2
    /// <summary>
    /// CentroCostosN2.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CentroCostosN2: BusinessObject 
    {
        private string codPrimerNivel;
        private string codNivel2;
        private int ultTxt;
        private string descripcion;
        private int codCliente;
        private string nombreCliente;
        private string codFormaPago;
        private string descFormaPago;
        private string codIva;
		/// <summary>
		/// Created empty by both constructors, so it is null only if null is later assigned through
		/// CostosN3.
		/// </summary>
		private BusinessContainer <CentroCostosN3> costosN3;

        public CentroCostosN2()
        {
            codPrimerNivel = string.Empty;
            codNivel2 = string.Empty;
            ultTxt = 0;
            descripcion = string.Empty;
            codCliente = 0;
            nombreCliente = string.Empty;
            codFormaPago = string.Empty;
            descFormaPago = string.Empty;
            codIva = string.Empty;
			this.costosN3 = new BusinessContainer<CentroCostosN3>();
        }

        /// <summary>
        /// Has no parameter for the children; the container always starts empty and the fields are
        /// set without change tracking.
        /// </summary>
        public CentroCostosN2(string codPrimerNivel, string codNivel2, int ultTxt, string descripcion, int codCliente, string nombreCliente, string codFormaPago, string descFormaPago, string codIva)
        {
            this.codPrimerNivel = codPrimerNivel;
            this.codNivel2 = codNivel2;
            this.ultTxt = ultTxt;
            this.descripcion = descripcion;
            this.codCliente = codCliente;
            this.nombreCliente = nombreCliente;
            this.codFormaPago = codFormaPago;
            this.descFormaPago = descFormaPago;
            this.codIva = codIva;
			
			this.costosN3 = new BusinessContainer<CentroCostosN3>();
		}

		
        /// <summary>
        /// First half of the identity used by Equals and GetHashCode; a change here also raises
        /// IsKeyChanged.
        /// </summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CodPrimerNivel
        {
            get { return codPrimerNivel; }
            set
            {
                if (codPrimerNivel != value)
                {
                    codPrimerNivel = value;
                    IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodPrimerNivel");
                }
            }
        }

		
        /// <summary>
        /// Second half of the identity; like CodPrimerNivel it must stay non-null for Equals and
        /// GetHashCode to work.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        public string CodNivel2
        {
            get { return codNivel2; }
            set
            {
                if (codNivel2 != value)
                {
                    codNivel2 = value;
                    IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodNivel2");
                }
            }
        }

		
        /// <summary>
        /// An int checked by ValidateMaxLength with 9 as the limit; the setter itself does not
        /// enforce it.
        /// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int UltTxt
        {
            get { return ultTxt; }
            set
            {
                if (ultTxt != value)
                {
                    ultTxt = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "UltTxt");
                }
            }
        }

		
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string Descripcion
        {
            get { return descripcion; }
            set
            {
                if (descripcion != value)
                {
                    descripcion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

		
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int CodCliente
        {
            get { return codCliente; }
            set
            {
                if (codCliente != value)
                {
                    codCliente = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodCliente");
                }
            }
        }
		
        [ValidateMaxLength(72, "El largo no puede superar 72 caracteres.")]
        public string NombreCliente
        {
            get { return nombreCliente; }
            set
            {
                if (nombreCliente != value)
                {
                    nombreCliente = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "NombreCliente");
                }
            }
        }

		
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CodFormaPago
        {
            get { return codFormaPago; }
            set
            {
                if (codFormaPago != value)
                {
                    codFormaPago = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodFormaPago");
                }
            }
        }

        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string DescFormaPago
        {
            get { return descFormaPago; }
            set
            {
                if (descFormaPago != value)
                {
                    descFormaPago = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescFormaPago");
                }
            }

        }

		
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string CodIva
        {
            get { return codIva; }
            set
            {
                if (codIva != value)
                {
                    codIva = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodIva");
                }
            }
        }

		public BusinessContainer <CentroCostosN3> CostosN3
        {
            get { return costosN3; }
            // Unlike the other setters, this one does not compare values: assigning even the same
            // container marks the object Modified.
            set 
			{ 
				costosN3 = value;
				ChangePersistenceState(PersistenceStateEnum.Modified, "CostosN3");
			}
        }
        
        #region Private Methods

        public override bool Equals(object obj)
        {
            // Reads both codes through their properties; a null code on this instance throws
            // NullReferenceException, while a null obj just yields false.
            return (obj is CentroCostosN2 && (this.CodPrimerNivel.Equals(((CentroCostosN2)(obj)).CodPrimerNivel) && this.CodNivel2.Equals(((CentroCostosN2)(obj)).CodNivel2)));
        }


        public override int GetHashCode()
        {
            // Sums the two code hashes, so swapped values collide: ("A", "B") and ("B", "A") share
            // a hash code although Equals keeps them apart.
            return this.codPrimerNivel.GetHashCode() + this.codNivel2.GetHashCode();
        }

        public CentroCostosN2 Clone()
        {
            return (CentroCostosN2)this.GetClone();
        }

        /// <summary>
        /// Throws InvalidCastException for any other type. Each differing value is set through its
        /// setter and so marks the object Modified, and differing codes set IsKeyChanged. CostosN3
        /// is not copied, so the existing children stay in place.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            CentroCostosN2 entity = (CentroCostosN2)objBO;
            this.CodPrimerNivel = entity.CodPrimerNivel;
            this.CodNivel2 = entity.CodNivel2;
            this.UltTxt = entity.UltTxt;
            this.Descripcion = entity.Descripcion;
            this.CodCliente = entity.CodCliente;
            this.NombreCliente = entity.NombreCliente;
            this.CodFormaPago = entity.CodFormaPago;
            this.DescFormaPago = entity.DescFormaPago;
            this.CodIva = entity.CodIva; 
		}

        #endregion
    }
    #endregion CentroCostosN2
}
