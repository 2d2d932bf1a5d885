/*
 * Holds one numbered level of a work, keyed by work code and level number, with a digit count and
 * a description. It serializes as data contract "LevelProject" in namespace "Core", with members
 * renamed and ordered as their attributes declare. Setters act only on a real change and report it
 * under the field's name, and the two key setters also raise IsKeyChanged. Copy writes the fields
 * directly, so unlike the setters it records nothing.
 */
using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.PresupuestosObra.Obras
{
    [DataContract(IsReference = true, Name = "LevelProject", Namespace = "Core")]
    public class NivelObra : BusinessObject
    {
        private string codObra;
        private int nroNivel;
        private int nroDigitos;
        private string descripcion;

        public NivelObra()
        {
            this.codObra = string.Empty;
            this.nroNivel = 0;
            this.nroDigitos = 0;
            this.descripcion = string.Empty;
        }

        /// <summary>
        /// Assigns the fields as given without going through the setters, so no change tracking is
        /// triggered and null strings are kept as passed.
        /// </summary>
        public NivelObra(string codObra, int nroNivel, int nroDigitos, string descripcion)
        {
            this.codObra = codObra;
            this.nroNivel = nroNivel;
            this.nroDigitos = nroDigitos;
            this.descripcion = descripcion;
        }

        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [DataMemberAttribute(Name = "ProjectId", Order = 10)]
        public string CodObra
        {
            get { return this.codObra; }
            set
            {
                if ((this.codObra != value))
                {
                    this.codObra = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "codObra");
                }
            }
        }

        /// <summary>
        /// Second key property: a change sets IsKeyChanged as well as marking the level modified.
        /// </summary>
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        [DataMemberAttribute(Name = "LevelNum", Order = 20)]
        public int NroNivel
        {
            get { return this.nroNivel; }
            set
            {
                if ((this.nroNivel != value))
                {
                    this.nroNivel = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "nroNivel");
                }
            }
        }

        /// <summary>
        /// Outside the key, so a change marks the level modified without raising IsKeyChanged.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        [DataMemberAttribute(Name = "Digits", Order = 30)]
        public int NroDigitos
        {
            get { return this.nroDigitos; }
            set
            {
                if ((this.nroDigitos != value))
                {
                    this.nroDigitos = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "nroDigitos");
                }
            }
        }

        [EvilAttributes.ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        [DataMemberAttribute(Name = "Description", Order = 40)]
        public string Descripcion
        {
            get { return this.descripcion; }
            set
            {
                if ((this.descripcion != value))
                {
                    this.descripcion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "descripcion");
                }
            }
        }

        /// <summary>
        /// Matches on work code and level number only; the is test short-circuits, so a null or
        /// non-NivelObra argument gives false before any cast runs.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is NivelObra && this.codObra.Equals(((NivelObra)obj).CodObra) 
                && this.nroNivel.Equals(((NivelObra)obj).NroNivel));
        }

        /// <summary>
        /// Sums the work code's hash and the hash of the level number's text, so level 2 adds the
        /// hash of "2"; objects equal under Equals therefore hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return this.codObra.GetHashCode() + this.nroNivel.ToString().GetHashCode();
        }

        /// <summary>
        /// Writes the backing fields directly, so copying raises neither IsKeyChanged nor a
        /// Modified state, unlike MedCerti.Copy, which uses its setters. The argument must be a
        /// NivelObra or the cast throws.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            NivelObra objCopied = (NivelObra)objBO;
            this.codObra = objCopied.CodObra;
            this.nroNivel = objCopied.NroNivel;
            this.nroDigitos = objCopied.NroDigitos;
            this.descripcion = objCopied.Descripcion;
        }
    }
}
