/*
 * Holds a short code with a description as a BusinessObject. Each setter reports a real change
 * through ChangePersistenceState. The code setter also sets IsKeyChanged, because equality and
 * hashing depend only on the code.
 */
using System;
using VelvoRia.Core;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    [DataContract(IsReference = true)]
    public class FamiliaDescompuesto : BusinessObject
    {
        private string famDesCod;
        private string famDesDes;

        public FamiliaDescompuesto()
        {
            famDesCod = string.Empty;
            famDesDes = string.Empty;
        }
        /// <summary>
        /// Writes the fields directly instead of going through the setters, so building an object
        /// this way leaves IsKeyChanged and the persistence state untouched.
        /// </summary>
        public FamiliaDescompuesto(string famDesCod, string famDesDes)
        {
            this.famDesCod = famDesCod;
            this.famDesDes = famDesDes;
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string FamDesCod
        {
            get { return famDesCod; }
            set
            {
                // Assigning an equal value does nothing. Setting "AB" over "AB" raises no change.
                if (this.famDesCod != value)
                {
                    famDesCod = value;
                    // The code is the identity used by Equals and GetHashCode, so a change here is
                    // flagged apart from ordinary edits.
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FamDesCod");
                }
            }
        }
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string FamDesDes
		{
			get { return famDesDes; }
			set { 
				if(this.famDesDes != value)
				{
					famDesDes = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "FamDesDes");
				}
			}
		}

        public override bool Equals(object obj)
        {
            // The is test is false for null, so Equals(null) returns false. Subclass instances
            // pass it.
            if (!(obj is FamiliaDescompuesto))
            {
                return false;
            }
            else
            {
                // String equality is ordinal and case-sensitive: codes "ab" and "AB" give unequal
                // objects.
                return famDesCod.Equals(((FamiliaDescompuesto)obj).FamDesCod);
            }
        }
        public override int GetHashCode()
        {
            return famDesCod.GetHashCode();
        }
        public FamiliaDescompuesto Clone()
        {
            return (FamiliaDescompuesto) GetClone();
        }
        public override void  Copy(BusinessObject objBO)
        {
            // A BusinessObject of another type throws InvalidCastException here. Copying goes
            // through the setters, so only values that differ mark the object Modified.
            FamiliaDescompuesto aCopiar = (FamiliaDescompuesto)objBO;
            FamDesCod = aCopiar.FamDesCod;
            FamDesDes = aCopiar.FamDesDes;
        }
    }
}
