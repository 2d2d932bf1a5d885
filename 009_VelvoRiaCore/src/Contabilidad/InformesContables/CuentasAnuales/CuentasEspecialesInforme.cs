/*
 * Represents a special account entry of a report configuration. A code and an account form the
 * key, and two further ids name a debit-side node and a credit-side node. Only the four fields
 * marked DataMember take part in data-contract serialization; the three description strings are
 * held alongside for display. Every setter marks the object Modified on a real change. The Codigo
 * and Cuenta setters and the three description setters also flag IsKeyChanged. Copy transfers the
 * key and both node ids through those setters.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales
{
    [DataContract(IsReference = true)]
    public class CuentasEspecialesInforme : BusinessObject
    {
        #region Private fields

        [DataMember]
        private Int64 codigo;
        [DataMember]
        private String cuenta;
        [DataMember]
        private Int64 saldoDeudor;
        [DataMember]
        private Int64 saldoAcreedor;
        /// <summary>
        /// Not marked DataMember, so these three descriptions are left out when the data-contract
        /// serializer writes the object. Each starts as an empty string.
        /// </summary>
        private String descripcionCuenta = String.Empty;
        private String descripcionNodoDeudor = String.Empty;
        private String descripcionNodoAcreedor = String.Empty;
        #endregion

        #region Constructors

        public CuentasEspecialesInforme()
        {
            codigo = 0;
            cuenta = String.Empty;
            saldoDeudor = 0;
            saldoAcreedor = 0;
        }

        public CuentasEspecialesInforme(Int64 codigo,
                             String cuenta,
                             Int64 saldoDeudor,
                             Int64 saldoAcreedor)
        {
            this.codigo = codigo;
            this.cuenta = cuenta;
            this.saldoDeudor = saldoDeudor;
            this.saldoAcreedor = saldoAcreedor;
        }

        #endregion

        #region Public properties

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public Int64 Codigo
        {
            get { return codigo; }
            set
            {
                // A real change to the code or the account sets IsKeyChanged as well as the
                // Modified state.
                if (this.codigo != value)
                {
                    this.codigo = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public String Cuenta
        {
            get { return cuenta; }
            set
            {
                if (this.cuenta != value)
                {
                    this.cuenta = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Cuenta");
                }
            }
        }

        /// <summary>
        /// Reads and writes the saldoDeudor field. Because the node id is not part of the key, this
        /// setter changes the Modified state but not IsKeyChanged.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMinValue(1, "El código no pueden ser negativo ni cero")]
        public Int64 IdNodoDeudor
        {
            get { return saldoDeudor; }
            set
            {
                if (this.saldoDeudor != value)
                {
                    this.saldoDeudor = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdNodoDeudor");
                }
            }
        }

        /// <summary>
        /// Backed by the saldoAcreedor field, and works the same way as IdNodoDeudor.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [ValidateMinValue(1, "El código no pueden ser negativo ni cero")]
        public Int64 IdNodoAcreedor
        {
            get { return saldoAcreedor; }
            set
            {
                if (this.saldoAcreedor != value)
                {
                    this.saldoAcreedor = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdNodoAcreedor");
                }
            }
        }

        public String DescripcionCuenta
        {
            get
            {
                return this.descripcionCuenta;
            }
            set
            {
                // Besides marking the object Modified, a real change here sets IsKeyChanged, the
                // same flag the Codigo and Cuenta setters raise. The two node description setters
                // below do likewise.
                if (this.descripcionCuenta != value)
                {
                    this.descripcionCuenta = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescripcionCuenta");
                }
            }
        }

        public String DescripcionNodoDeudor
        {
            get
            {
                return this.descripcionNodoDeudor;
            }
            set
            {
                if (this.descripcionNodoDeudor != value)
                {
                    this.descripcionNodoDeudor = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescripcionNodoDeudor");
                }
            }
        }

        public String DescripcionNodoAcreedor
        {
            get
            {
                return this.descripcionNodoAcreedor;
            }
            set
            {
                if (this.descripcionNodoAcreedor != value)
                {
                    this.descripcionNodoAcreedor = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescripcionNodoAcreedor");
                }
            }
        }

        public override bool Equals(Object obj)
        {
            // Equal when code and account both match; node ids and descriptions are ignored.
            // cuenta must not be null, because Equals is called on it.
            return (obj is CuentasEspecialesInforme && codigo.Equals(((CuentasEspecialesInforme)obj).Codigo)
                                         && cuenta.Equals(((CuentasEspecialesInforme)obj).Cuenta));
        }

        public override int GetHashCode()
        {
            // Adds the hash of the code's string form to the account's hash. For example, codigo 5
            // and cuenta "570" combine the hashes of "5" and "570", which are exactly the values
            // Equals compares.
            return codigo.ToString().GetHashCode() + cuenta.GetHashCode();
        }

        public CuentasEspecialesInforme Clone()
        {
            return (CuentasEspecialesInforme)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException for any other type. The three descriptions are not
            // copied, so this instance keeps its own.
            CuentasEspecialesInforme objInv = (CuentasEspecialesInforme)objBO;
            this.Codigo = objInv.Codigo;
            this.Cuenta = objInv.Cuenta;
            this.IdNodoDeudor = objInv.IdNodoDeudor;
            this.IdNodoAcreedor = objInv.IdNodoAcreedor;
        }


        #endregion
    }
}
