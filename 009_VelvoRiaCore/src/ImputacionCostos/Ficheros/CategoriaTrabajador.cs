/*
 * Holds a worker category: its code, name, two further string references, thirteen decimal amounts
 * and a currency code, serialized as a data contract with references preserved. Codigo is the only
 * key, so only its setter sets IsKeyChanged; each other stored property's setter calls
 * ChangePersistenceState with Modified and its own name, and only when the value actually changes.
 * Descripcion sits outside that tracking as a plain property. Equals and GetHashCode depend on
 * Codigo alone, and Copy moves every stored field except Descripcion without going through the
 * setters.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    /// <summary>
    /// Categoría (puesto) de los trabajadores con sus importes de nómina, dietas y horas (tabla PUETRA).
    /// </summary>
    [DataContract(IsReference = true)]
    public class CategoriaTrabajador : BusinessObject
    {
        /// <summary>
        /// Codigo is the key field; every other field below is data that Equals and GetHashCode
        /// ignore.
        /// </summary>
        private string codigo;
        private string categoria;
        private string bdUnitarios;
        private string codUnitario;
        /// <summary>
        /// The thirteen decimal fields from here on each back a property capped by the same
        /// ValidateMaxValue of 999999999999999.99, which its message ties to number(17.2): fifteen
        /// integer digits and two decimals.
        /// </summary>
        private decimal pueTraImpf;
        private decimal pueTriMpno;
        private decimal pueTraImpe;
        private decimal pueTraImpn;
        private decimal pueTraKil;
        private decimal pueTraOg;
        private decimal pueTraDiee;
        private decimal pueTraMedi;
        private decimal pueTraDie;
        private decimal pueImpFes;
        private decimal pueImpNoc;
        private decimal pueImpEx;
        private decimal pueImpNor;
        private string pueTraMon;

        /// <summary>
        /// Strings start empty and amounts at zero, so a fresh category already compares and hashes
        /// on an empty Codigo without a null reference.
        /// </summary>
        public CategoriaTrabajador()
        {
            this.codigo = string.Empty;
            this.categoria = string.Empty;
            this.bdUnitarios = string.Empty;
            this.codUnitario = string.Empty;
            this.pueTraImpf = 0;
            this.pueTriMpno = 0;
            this.pueTraImpe = 0;
            this.pueTraImpn = 0;
            this.pueTraKil = 0;
            this.pueTraOg = 0;
            this.pueTraDiee = 0;
            this.pueTraMedi = 0;
            this.pueTraDie = 0;
            this.pueImpFes = 0;
            this.pueImpNoc = 0;
            this.pueImpEx = 0;
            this.pueImpNor = 0;
            this.pueTraMon = string.Empty;
        }

        /// <summary>
        /// Codigo is required and must not be blank, but unlike PueTraMon it has no maximum length
        /// attribute.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [DataMember]
        public string Codigo
        {
            get { return this.codigo; }
            set
            {
                // Only a real change of code sets IsKeyChanged, so re-assigning the same code
                // leaves the key untouched.
                if (this.codigo != value)
                {
                    this.codigo = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        /// <summary>
        /// Categoria, BDunitarios and CodUnitario carry no validation attributes, so their setters
        /// only record the change.
        /// </summary>
        [DataMember]
        public string Categoria
        {
            get { return this.categoria; }
            set
            {
                if (this.categoria != value)
                {
                    this.categoria = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Categoria");
                }
            }
        }

        [DataMember]
        public string BDunitarios
        {
            get { return this.bdUnitarios; }
            set
            {
                // The name passed to ChangePersistenceState is the property name BDunitarios, not
                // the field name bdUnitarios.
                if (this.bdUnitarios != value)
                {
                    this.bdUnitarios = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "BDunitarios");
                }
            }
        }

        [DataMember]
        public string CodUnitario
        {
            get { return this.codUnitario; }
            set
            {
                if (this.codUnitario != value)
                {
                    this.codUnitario = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodUnitario");
                }
            }
        }

        /// <summary>
        /// This cap applies to the maximum only; no minimum is stated, so negative amounts carry no
        /// attribute against them.
        /// </summary>
        [ValidateMaxValue(999999999999999.99, "El valor máximo es number(17.2)")]
        [DataMember]
        public decimal PueTraImpf
        {
            get { return this.pueTraImpf; }
            set
            {
                // Decimal equality is numeric, so setting 12.50 over a stored 12.5 is treated as
                // unchanged and nothing is recorded; the same holds for every amount below.
                if (this.pueTraImpf != value)
                {
                    this.pueTraImpf = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PueTraImpf");
                }
            }
        }

        /// <summary>
        /// The property name PueTriMpno, with its own spelling, is what this setter passes to
        /// ChangePersistenceState.
        /// </summary>
        [ValidateMaxValue(999999999999999.99, "El valor máximo es number(17.2)")]
        [DataMember]
        public decimal PueTriMpno
        {
            get { return this.pueTriMpno; }
            set
            {
                if (this.pueTriMpno != value)
                {
                    this.pueTriMpno = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PueTriMpno");
                }
            }
        }

        [ValidateMaxValue(999999999999999.99, "El valor máximo es number(17.2)")]
        [DataMember]
        public decimal PueTraImpe
        {
            get { return this.pueTraImpe; }
            set
            {
                if (this.pueTraImpe != value)
                {
                    this.pueTraImpe = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PueTraImpe");
                }
            }
        }

        [ValidateMaxValue(999999999999999.99, "El valor máximo es number(17.2)")]
        [DataMember]
        public decimal PueTraImpn
        {
            get { return this.pueTraImpn; }
            set
            {
                if (this.pueTraImpn != value)
                {
                    this.pueTraImpn = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PueTraImpn");
                }
            }
        }

        [ValidateMaxValue(999999999999999.99, "El valor máximo es number(17.2)")]
        [DataMember]
        public decimal PueTraKil
        {
            get { return this.pueTraKil; }
            set
            {
                if (this.pueTraKil != value)
                {
                    this.pueTraKil = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PueTraKil");
                }
            }
        }

        [ValidateMaxValue(999999999999999.99, "El valor máximo es number(17.2)")]
        [DataMember]
        public decimal PueTraOg
        {
            get { return this.pueTraOg; }
            set
            {
                if (this.pueTraOg != value)
                {
                    this.pueTraOg = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PueTraOg");
                }
            }
        }

        [ValidateMaxValue(999999999999999.99, "El valor máximo es number(17.2)")]
        [DataMember]
        public decimal PueTraDiee
        {
            get { return this.pueTraDiee; }
            set
            {
                if (this.pueTraDiee != value)
                {
                    this.pueTraDiee = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PueTraDiee");
                }
            }
        }

        [ValidateMaxValue(999999999999999.99, "El valor máximo es number(17.2)")]
        [DataMember]
        public decimal PueTraMedi
        {
            get { return this.pueTraMedi; }
            set
            {
                if (this.pueTraMedi != value)
                {
                    this.pueTraMedi = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PueTraMedi");
                }
            }
        }

        [ValidateMaxValue(999999999999999.99, "El valor máximo es number(17.2)")]
        [DataMember]
        public decimal PueTraDie
        {
            get { return this.pueTraDie; }
            set
            {
                if (this.pueTraDie != value)
                {
                    this.pueTraDie = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PueTraDie");
                }
            }
        }

        [ValidateMaxValue(999999999999999.99, "El valor máximo es number(17.2)")]
        [DataMember]
        public decimal PueImpFes
        {
            get { return this.pueImpFes; }
            set
            {
                if (this.pueImpFes != value)
                {
                    this.pueImpFes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PueImpFes");
                }
            }
        }

        [ValidateMaxValue(999999999999999.99, "El valor máximo es number(17.2)")]
        [DataMember]
        public decimal PueImpNoc
        {
            get { return this.pueImpNoc; }
            set
            {
                if (this.pueImpNoc != value)
                {
                    this.pueImpNoc = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PueImpNoc");
                }
            }
        }

        [ValidateMaxValue(999999999999999.99, "El valor máximo es number(17.2)")]
        [DataMember]
        public decimal PueImpEx
        {
            get { return this.pueImpEx; }
            set
            {
                if (this.pueImpEx != value)
                {
                    this.pueImpEx = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PueImpEx");
                }
            }
        }

        [ValidateMaxValue(999999999999999.99, "El valor máximo es number(17.2)")]
        [DataMember]
        public decimal PueImpNor
        {
            get { return this.pueImpNor; }
            set
            {
                if (this.pueImpNor != value)
                {
                    this.pueImpNor = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PueImpNor");
                }
            }
        }

        /// <summary>
        /// PueTraMon is the only string here limited in length, to 5 characters.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [DataMember]
        public string PueTraMon
        {
            get { return this.pueTraMon; }
            set
            {
                // As with the amounts, an unchanged currency code records nothing.
                if (this.pueTraMon != value)
                {
                    this.pueTraMon = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PueTraMon");
                }
            }
        }

        /// <summary>
        /// Initialized inline instead of in the constructor; its setter assigns without comparing
        /// and without calling ChangePersistenceState, so setting it never marks the category as
        /// modified.
        /// </summary>
        private string descripcion = string.Empty;
        /// <summary>
        /// Moneda de los importes como se muestra ("Euro (€)"); la pone quien lee la categoría, no se guarda.
        /// </summary>
        [DataMember]
        public string Descripcion
        {
            get { return this.descripcion; }
            set { this.descripcion = value; }
        }

        public override bool Equals(object obj)
        {
            // Two categories are equal when their Codigo strings match ordinally; name, amounts
            // and currency are ignored.
            return obj is CategoriaTrabajador && this.codigo.Equals(((CategoriaTrabajador)obj).codigo);
        }

        public override int GetHashCode()
        {
            // Hashes Codigo alone, the same single field Equals uses, so equal categories always
            // share a hash.
            return this.codigo.GetHashCode();
        }

        public CategoriaTrabajador Clone()
        {
            // Casts whatever GetClone returns back to CategoriaTrabajador.
            return (CategoriaTrabajador)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for other types; the code, the three other
            // strings, all thirteen amounts and PueTraMon are copied, Descripcion keeps this
            // instance's value, and direct field writes record no persistence change.
            CategoriaTrabajador other = (CategoriaTrabajador)objBO;
            this.codigo = other.codigo;
            this.categoria = other.categoria;
            this.bdUnitarios = other.bdUnitarios;
            this.codUnitario = other.codUnitario;
            this.pueTraImpf = other.pueTraImpf;
            this.pueTriMpno = other.pueTriMpno;
            this.pueTraImpe = other.pueTraImpe;
            this.pueTraImpn = other.pueTraImpn;
            this.pueTraKil = other.pueTraKil;
            this.pueTraOg = other.pueTraOg;
            this.pueTraDiee = other.pueTraDiee;
            this.pueTraMedi = other.pueTraMedi;
            this.pueTraDie = other.pueTraDie;
            this.pueImpFes = other.pueImpFes;
            this.pueImpNoc = other.pueImpNoc;
            this.pueImpEx = other.pueImpEx;
            this.pueImpNor = other.pueImpNor;
            this.pueTraMon = other.pueTraMon;
        }
    }
}
