/*
 * Pairs a unit-family code with its description as a BusinessObject. The setters report changes
 * through ChangePersistenceState. Only a code change sets IsKeyChanged, since Equals and
 * GetHashCode compare the code alone.
 */
using System;
using VelvoRia.Core;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    [DataContract(IsReference = true)]
    public class FamiliaUnitario : BusinessObject
    {
        private string famUniCod;
        private string famUniDes;

        public FamiliaUnitario()
        {
            famUniCod = string.Empty;
            famUniDes = string.Empty;
        }
        /// <summary>
        /// Assigns the fields directly, skipping the setters, so no change is reported and
        /// IsKeyChanged stays as it was.
        /// </summary>
        public FamiliaUnitario(string famUniCod, string famUniDes)
        {
            this.famUniCod = famUniCod;
            this.famUniDes = famUniDes;
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string FamUniCod
        {
            get { return famUniCod; }
            set
            {
                // Skips the update when the value is unchanged, so rewriting the same code leaves
                // the state as it was.
                if (this.famUniCod != value)
                {
                    famUniCod = value;
                    // Marks that the identity changed, since equality and hashing follow this
                    // code.
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FamUniCod");
                }
            }
        }
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string FamUniDes
		{
			get { return famUniDes; }
			set { 
				if(this.famUniDes != value)
				{
					famUniDes = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "FamUniDes");
				}
			}
		}

        public override bool Equals(object obj)
        {
            // Returns false for null and for other types, while instances of derived types still
            // reach the code comparison.
            if (!(obj is FamiliaUnitario))
            {
                return false;
            }
            else
            {
                // Ordinal comparison: "x1" and "X1" count as different families.
                return famUniCod.Equals(((FamiliaUnitario)obj).FamUniCod);
            }
        }
        public override int GetHashCode()
        {
            return famUniCod.GetHashCode();
        }
        public FamiliaUnitario Clone()
        {
            return (FamiliaUnitario) GetClone();
        }
        public override void  Copy(BusinessObject objBO)
        {
            // Any BusinessObject that is not a FamiliaUnitario throws InvalidCastException. The
            // values flow through the setters, so only differences are reported.
            FamiliaUnitario aCopiar = (FamiliaUnitario)objBO;
            FamUniCod = aCopiar.FamUniCod;
            FamUniDes = aCopiar.FamUniDes;
        }
    }
}
