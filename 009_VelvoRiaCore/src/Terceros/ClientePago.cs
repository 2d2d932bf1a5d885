/*
 * Pairs a client code with a payment day, and both values form the key: each setter sets
 * IsKeyChanged and calls ChangePersistenceState only when the value changes. Equality, hashing and
 * Copy use just these two fields, and IsValid clears external errors before the base validation.
 */
using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Terceros
{
    [DataContract(IsReference = true)]
    public class ClientePago : BusinessObject
    {
        private int codigo;
        private int diaPago;
        public ClientePago()
        {
            this.codigo = 0;
            this.diaPago = 0;			
        }
        /// <summary>
        /// Direct field assignment, so construction does no change tracking.
        /// </summary>
        public ClientePago(int codigo, int diaPago)
        {
            this.codigo = codigo;
            this.diaPago = diaPago;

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
        /// Also part of the key, so changing the day sets IsKeyChanged and makes the object unequal
        /// to its former state.
        /// </summary>
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        public int DiaPago
        {
            get
            {
                return this.diaPago;
            }
            set
            {
                if (this.diaPago != value)
                {
                    this.diaPago = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DiaPago");
                }
            }
        }
        #endregion
        /// <summary>
        /// Devuelve la igualdad de dos objetos del tipo 'ClientePago'
        /// </summary>
        /// <returns>Verdadero si son iguales, falso en caso contrario</returns>
        public override bool Equals(object obj)
        {
            if (obj is ClientePago)
            {
                // For example (5, 10) and (5, 20) are different payment days of the same client.
                return (((this.Codigo.Equals(((ClientePago)obj).Codigo) && (this.DiaPago.Equals(((ClientePago)obj).DiaPago))) ? true : false));
            }
            return false;
        }
        public override int GetHashCode()
        {
            // Equal pairs give equal sums of the two text hashes; overflow wraps silently.
            return this.codigo.ToString().GetHashCode() + this.diaPago.ToString().GetHashCode();
        }
        public ClientePago Clone()
        {
            return (ClientePago)GetClone();
        }
        public override void Copy(BusinessObject objBO)
        {
            // The cast fails for other types; both keys are copied through the tracked setters.
            ClientePago objBOTemp = (ClientePago)objBO;
            this.Codigo = objBOTemp.Codigo;
            this.DiaPago = objBOTemp.DiaPago;
        }
        /// <summary>
        /// Valida el objeto
        /// </summary>
        public override bool IsValid()
        {
            this.CleanExternalErrors();
            return base.IsValid();
        }
    }
}
