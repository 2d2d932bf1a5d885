/*
 * Links a client (Codigo) and a company (Empresa) to a branch number (CodDelegacion). All three
 * values form the key, so each of their setters, on a real change, raises IsKeyChanged and calls
 * ChangePersistenceState. Two constant pairs give a code and label for principal and secondary
 * branches. The description fields are serialized but untracked, and equality, hashing and Copy
 * work only on the three key values.
 */
using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Terceros
{
    [DataContract(IsReference = true)]
    public class ClienteDelegacion : BusinessObject
    {
        /// <summary>
        /// Delegación principal
        /// </summary>
        public const string DELEGACION_PRINCIPAL = "D";
        /// <summary>
        /// Display label paired with the D code.
        /// </summary>
        public const string DELEGACION_PRINCIPAL_DESC = "Principal";
        /// <summary>
        /// Delegación secundaria
        /// </summary>
        public const string DELEGACION_SECUNDARIA = " ";
        /// <summary>
        /// The secondary code is a single space, not an empty string, so any comparison against it
        /// must keep the space; Trim would turn it into empty.
        /// </summary>
        public const string DELEGACION_SECUNDARIA_DESC = "Secundaria";
        /// <summary>
        /// DataMember names are explicit; the contract name Empresa maps to the empresaDeleg field.
        /// </summary>
        [DataMember(Name = "Codigo")]
        private int codigo;
        [DataMember(Name = "Empresa")]
        private string empresaDeleg;
        [DataMember(Name = "CodDelegacion")]
        private int codDelegacion;
        [DataMember(Name = "DescDelegacion")]
        private string descDelegacion = string.Empty;
        [DataMember(Name = "DescripcionEmpresa")]
        private string descripcionEmpresa = string.Empty;
        /// <summary>
        /// Only the key fields are set here; the description fields keep their empty-string
        /// initializers.
        /// </summary>
        public ClienteDelegacion()
        {
            this.codigo = 0;
            this.empresaDeleg = string.Empty;
            this.codDelegacion = 0;			
        }
        /// <summary>
        /// Direct field assignment, so construction does no change tracking.
        /// </summary>
        public ClienteDelegacion(int codigo, string empresaDeleg, int codDelegacion)
        {
            this.codigo = codigo;
            this.empresaDeleg = empresaDeleg;
            this.codDelegacion = codDelegacion;

        }
        #region Propiedades
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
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
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string Empresa
        {
            get
            {
                return this.empresaDeleg;
            }
            set
            {
                if (this.empresaDeleg != value)
                {
                    this.empresaDeleg = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaDeleg");
                }
            }
        }
        /// <summary>
        /// Third key part, required and limited to length 3; changing it also sets IsKeyChanged.
        /// </summary>
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public int CodDelegacion
        {
            get
            {
                return this.codDelegacion;
            }
            set
            {
                if (this.codDelegacion != value)
                {
                    this.codDelegacion = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodDelegacion");
                }
            }
        }
        /// <summary>
        /// Untracked setter: changing the branch description does not mark the object modified, and
        /// Copy leaves it alone.
        /// </summary>
        public string DescDelegacion
        {
            get
            {
                return this.descDelegacion;
            }
            set
            {
                if (this.descDelegacion != value)
                {
                    this.descDelegacion = value;
                }
            }
        }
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
        #endregion
        /// <summary>
        /// Devuelve la igualdad de dos objetos del tipo 'ClienteDelegacion'
        /// </summary>
        /// <returns>Verdadero si son iguales, falso en caso contrario</returns>
        public override bool Equals(object obj)
        {
            if (obj is ClienteDelegacion)
            {
                // All three keys must match; for example (10, "A", 1) and (10, "A", 2) are
                // different branches of the same client and company.
                return (((this.Codigo.Equals(((ClienteDelegacion)obj).Codigo) && (this.Empresa.Equals(((ClienteDelegacion)obj).Empresa))&& (this.CodDelegacion.Equals(((ClienteDelegacion)obj).CodDelegacion))) ? true : false));
            }
            return false;
        }
        public override int GetHashCode()
        {
            // Adds three hash codes, so equal keys give equal sums; overflow wraps silently.
            return this.codigo.ToString().GetHashCode() + this.empresaDeleg.GetHashCode() + this.codDelegacion.ToString().GetHashCode();
        }
        public ClienteDelegacion Clone()
        {
            return (ClienteDelegacion)GetClone();
        }
        public override void Copy(BusinessObject objBO)
        {
            // The cast fails for other types; only the three keys are transferred, through the
            // tracked setters.
            ClienteDelegacion objBOTemp = (ClienteDelegacion)objBO;
            this.Codigo = objBOTemp.Codigo;
            this.Empresa = objBOTemp.Empresa;
            this.CodDelegacion = objBOTemp.CodDelegacion;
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
