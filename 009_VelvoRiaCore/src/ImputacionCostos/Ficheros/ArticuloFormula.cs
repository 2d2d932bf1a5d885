/*
 * Holds one component line of an article's formula: a company code, the article, the component
 * article it consumes and the amount consumed. It is serialized as a data contract with object
 * references preserved. The three codes act as the key, so each of their setters sets IsKeyChanged
 * as well as calling ChangePersistenceState with Modified and the property name, while Consumo
 * only does the latter. Equals and GetHashCode are built on the same three codes, and Copy moves
 * all four values without passing through the setters.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    /// <summary>
    /// Componente de la fórmula de un artículo: el artículo que consume y cuánto (tabla GAFORMUL).
    /// </summary>
    [DataContract(IsReference = true)]
    public class ArticuloFormula : BusinessObject
    {
        private String codEmpresa;
        private String codArticulo;
        private String codArtFormula;
        private decimal consumo;

        /// <summary>
        /// Every code starts as an empty string rather than null, so Equals and GetHashCode, which
        /// call methods on these fields, already work on a fresh instance.
        /// </summary>
        public ArticuloFormula()
        {
            this.codEmpresa = string.Empty;
            this.codArticulo = string.Empty;
            this.codArtFormula = string.Empty;
            this.consumo = 0;
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember]
        public String CodEmpresa
        {
            get { return this.codEmpresa; }
            set
            {
                // The setter only acts when the value really differs, so assigning the same code
                // again leaves IsKeyChanged and the persistence state as they were.
                if (this.codEmpresa != value)
                {
                    this.codEmpresa = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [DataMember]
        public String CodArticulo
        {
            get { return this.codArticulo; }
            set
            {
                if (this.codArticulo != value)
                {
                    this.codArticulo = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodArticulo");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [DataMember]
        public String CodArtFormula
        {
            get { return this.codArtFormula; }
            set
            {
                if (this.codArtFormula != value)
                {
                    this.codArtFormula = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodArtFormula");
                }
            }
        }

        [DataMember]
        public decimal Consumo
        {
            get { return this.consumo; }
            set
            {
                // Decimal comparison is numeric, so setting 1.00 over a stored 1.0 counts as no
                // change and keeps the stored value and its scale.
                if (this.consumo != value)
                {
                    this.consumo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Consumo");
                }
            }
        }

        public override bool Equals(object obj)
        {
            // Two components are equal when company, article and component article all match under
            // ordinal string comparison; Consumo takes no part, so lines that differ only in
            // amount compare equal.
            return obj is ArticuloFormula
                && this.codEmpresa.Equals(((ArticuloFormula)obj).codEmpresa)
                && this.codArticulo.Equals(((ArticuloFormula)obj).codArticulo)
                && this.codArtFormula.Equals(((ArticuloFormula)obj).codArtFormula);
        }

        public override int GetHashCode()
        {
            // Joins the three key codes with "|", e.g. "01", "A1", "B2" hash as "01|A1|B2"; the
            // separator keeps ("1", "23") apart from ("12", "3"), and using only key fields keeps
            // the hash consistent with Equals.
            return (this.codEmpresa + "|" + this.codArticulo + "|" + this.codArtFormula).GetHashCode();
        }

        public ArticuloFormula Clone()
        {
            return (ArticuloFormula)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for any other BusinessObject type; the fields
            // are written directly, so Copy raises neither IsKeyChanged nor
            // ChangePersistenceState.
            ArticuloFormula other = (ArticuloFormula)objBO;
            this.codEmpresa = other.codEmpresa;
            this.codArticulo = other.codArticulo;
            this.codArtFormula = other.codArtFormula;
            this.consumo = other.consumo;
        }
    }
}
