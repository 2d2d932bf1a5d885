/*
 * Holds a client's FPEmpresa code for one company, keyed by Codigo plus Empresa. The key setters
 * raise IsKeyChanged, and FPEmpresa is tracked with ChangePersistenceState only when it changes.
 * The two description properties have untracked setters and are not transferred by Copy, while
 * equality and hashing use the key only.
 */
using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Terceros
{
    [DataContract(IsReference = true)]
    public class ClienteFinanciero : BusinessObject
    {
        private int codigo;
        private string empresa;
        private string fPEmpresa;
        private string descripcionEmpresa = string.Empty;
        private string descripcionFPago = string.Empty;
        private string descripcionDomiciliacion = string.Empty;
        /// <summary>
        /// Leaves the description fields at their empty initializers.
        /// </summary>
        public ClienteFinanciero()
        {
            this.codigo = 0;
            this.empresa = string.Empty;
            this.fPEmpresa = string.Empty;			
        }
        /// <summary>
        /// Stores the arguments directly, bypassing change tracking and IsKeyChanged.
        /// </summary>
        public ClienteFinanciero(int codigo, string empresa, string fPEmpresa)
        {
            this.codigo = codigo;
            this.empresa = empresa;
            this.fPEmpresa = fPEmpresa;

        }
        #region Propiedades
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int Codigo
        {
            get
            {
                return this.codigo;
            }
            set
            {
                if (this.codigo != value)
                {
                    this.codigo = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }
        /// <summary>
        /// Second key part: required, non-blank and at most 10 characters.
        /// </summary>
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Empresa
        {
            get
            {
                return this.empresa;
            }
            set
            {
                if (this.empresa != value)
                {
                    this.empresa = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
                }
            }
        }
        /// <summary>
        /// Not part of the key, so changing it marks the object modified without setting
        /// IsKeyChanged.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string FPEmpresa
        {
            get
            {
                return this.fPEmpresa;
            }
            set
            {
                if (this.fPEmpresa != value)
                {
                    this.fPEmpresa = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FPEmpresa");
                }
            }
        }
        /// <summary>
        /// The setter skips ChangePersistenceState, so setting a description never marks the object
        /// modified.
        /// </summary>
        public string DescripcionEmpresa
        {
            get
            {
                return this.descripcionEmpresa;
            }
            set
            {
                if (this.descripcionEmpresa != value)
                {
                    this.descripcionEmpresa = value;
                }
            }
        }
        public string DescripcionFPago
        {
            get
            {
                return this.descripcionFPago;
            }
            set
            {
                if (this.descripcionFPago != value)
                {
                    this.descripcionFPago = value;
                }
            }
        }
        #endregion
        /// <summary>
        /// Devuelve la igualdad de dos objetos del tipo 'ClienteFinanciero'
        /// </summary>
        /// <returns>Verdadero si son iguales, falso en caso contrario</returns>
        public override bool Equals(object obj)
        {
            if (obj is ClienteFinanciero)
            {
                // The same Codigo and Empresa mean equal, regardless of FPEmpresa.
                return (((this.Codigo.Equals(((ClienteFinanciero)obj).Codigo) && (this.Empresa.Equals(((ClienteFinanciero)obj).Empresa))) ? true : false));
            }
            return false;
        }
        public override int GetHashCode()
        {
            // Sum of the two key hashes, consistent with Equals; overflow wraps silently.
            return this.codigo.ToString().GetHashCode() + this.empresa.GetHashCode();
        }
        public ClienteFinanciero Clone()
        {
            return (ClienteFinanciero)GetClone();
        }
        public override void Copy(BusinessObject objBO)
        {
            // The cast fails for other types; the keys and FPEmpresa go through the tracked
            // setters, and the descriptions stay as they are.
            ClienteFinanciero objBOTemp = (ClienteFinanciero)objBO;
            this.Codigo = objBOTemp.Codigo;
            this.Empresa = objBOTemp.Empresa;
            this.FPEmpresa = objBOTemp.FPEmpresa;
        }
        /// <summary>
        /// Valida el objeto
        /// </summary>
        public override bool IsValid()
        {
            // Clears external errors, then returns the base validation result.
            this.CleanExternalErrors();
            return base.IsValid();
        }
    }
}
