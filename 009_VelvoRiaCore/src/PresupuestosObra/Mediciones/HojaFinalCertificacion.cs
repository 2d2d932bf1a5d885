/*
 * Holds one line of a certification's final sheet, keyed by Obra, Presupuesto, Certificacion and
 * Linea; Equals, GetHashCode and the IsKeyChanged flag all follow those four values. The remaining
 * members describe the line's content: a literal text, an operation string, a percentage, two
 * referenced line numbers, and several totals and retention amounts, whose setters only report
 * changes through ChangePersistenceState. Nothing in this class computes those totals from Linea1,
 * Linea2 or Porcentaje; they hold whatever is assigned. Clone and Copy give typed duplication on
 * top of the base class.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra.Mediciones
{
    /// <summary>
    /// Línea de la hoja final de una certificación (tabla FINALCER): un literal, la operación sobre las líneas Linea1 y Linea2 o un porcentaje, y sus totales con y sin retención.
    /// </summary>
    [DataContract(IsReference = true)]
    public class HojaFinalCertificacion : BusinessObject
    {
        /// <summary>The name of the grid band that shows these objects (the class name).</summary>
        public const string NODE_NAME = "HojaFinalCertificacion";

        /// <summary>
        /// First of the four key fields; Equals calls this.obra.Equals, so it needs obra to be
        /// non-null, which the constructor provides by starting it empty.
        /// </summary>
        private string obra;
        private string presupuesto;
        private int certificacion;
        private int linea;
        private string literal;
        /// <summary>
        /// Kept as free text; this class neither parses it nor checks it against Linea1 and Linea2.
        /// </summary>
        private string operacion;
        private decimal porcentaje;
        /// <summary>
        /// Plain ints with no range check here; a new line starts with both at 0.
        /// </summary>
        private int linea1;
        private int linea2;
        private decimal total;
        /// <summary>
        /// Stored as a string, not a bool, and passed through unchanged; ImporteFijo below is
        /// handled the same way.
        /// </summary>
        private string aplicarRetencion;
        private decimal totalRetencion;
        private string importeFijo;
        private decimal totalExceso;
        private decimal importeRetencionExceso;
        private decimal totalReformado;
        private decimal importeRetencionReformado;

        /// <summary>
        /// Every string starts empty and every number at 0, so two freshly built lines share the
        /// key ("", "", 0, 0) and compare equal until their key is set.
        /// </summary>
        public HojaFinalCertificacion()
        {
            this.obra = string.Empty;
            this.presupuesto = string.Empty;
            this.certificacion = 0;
            this.linea = 0;
            this.literal = string.Empty;
            this.operacion = string.Empty;
            this.porcentaje = 0;
            this.linea1 = 0;
            this.linea2 = 0;
            this.total = 0;
            this.aplicarRetencion = string.Empty;
            this.totalRetencion = 0;
            this.importeFijo = string.Empty;
            this.totalExceso = 0;
            this.importeRetencionExceso = 0;
            this.totalReformado = 0;
            this.importeRetencionReformado = 0;
        }

        /// <summary>
        /// Required and NotBlank apply only to the two string key parts; Certificacion and Linea
        /// carry no validation attributes, so 0 passes.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [DataMember]
        public string Obra
        {
            get { return this.obra; }
            set
            {
                if (this.obra != value)
                {
                    this.obra = value;
                    // A key part changed: besides the Modified state, IsKeyChanged is raised,
                    // which the non-key setters never do, and nothing in this class clears it
                    // again.
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Obra");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [DataMember]
        public string Presupuesto
        {
            get { return this.presupuesto; }
            set
            {
                if (this.presupuesto != value)
                {
                    this.presupuesto = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Presupuesto");
                }
            }
        }

        [DataMember]
        public int Certificacion
        {
            get { return this.certificacion; }
            set
            {
                // Same no-op guard as the other setters: only a new value flags the key and the
                // state.
                if (this.certificacion != value)
                {
                    this.certificacion = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Certificacion");
                }
            }
        }

        [DataMember]
        public int Linea
        {
            get { return this.linea; }
            set
            {
                if (this.linea != value)
                {
                    this.linea = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Linea");
                }
            }
        }

        [DataMember]
        public string Literal
        {
            get { return this.literal; }
            set
            {
                // Non-key fields report Modified with their own property name and leave
                // IsKeyChanged alone.
                if (this.literal != value)
                {
                    this.literal = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Literal");
                }
            }
        }

        [DataMember]
        public string Operacion
        {
            get { return this.operacion; }
            set
            {
                if (this.operacion != value)
                {
                    this.operacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Operacion");
                }
            }
        }

        [DataMember]
        public decimal Porcentaje
        {
            get { return this.porcentaje; }
            set
            {
                if (this.porcentaje != value)
                {
                    this.porcentaje = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Porcentaje");
                }
            }
        }

        [DataMember]
        public int Linea1
        {
            get { return this.linea1; }
            set
            {
                if (this.linea1 != value)
                {
                    this.linea1 = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Linea1");
                }
            }
        }

        [DataMember]
        public int Linea2
        {
            get { return this.linea2; }
            set
            {
                if (this.linea2 != value)
                {
                    this.linea2 = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Linea2");
                }
            }
        }

        [DataMember]
        public decimal Total
        {
            get { return this.total; }
            set
            {
                // Total is a plain stored value; changing Porcentaje, Linea1 or Linea2 does not
                // recompute it.
                if (this.total != value)
                {
                    this.total = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Total");
                }
            }
        }

        [DataMember]
        public string AplicarRetencion
        {
            get { return this.aplicarRetencion; }
            set
            {
                if (this.aplicarRetencion != value)
                {
                    this.aplicarRetencion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "AplicarRetencion");
                }
            }
        }

        [DataMember]
        public decimal TotalRetencion
        {
            get { return this.totalRetencion; }
            set
            {
                if (this.totalRetencion != value)
                {
                    this.totalRetencion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TotalRetencion");
                }
            }
        }

        [DataMember]
        public string ImporteFijo
        {
            get { return this.importeFijo; }
            set
            {
                if (this.importeFijo != value)
                {
                    // The constructor's default is an empty string; this class attaches no meaning
                    // to any value.
                    this.importeFijo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteFijo");
                }
            }
        }

        [DataMember]
        public decimal TotalExceso
        {
            get { return this.totalExceso; }
            set
            {
                // Decimal comparison is by value, so 1.0 and 1.00 are equal and assigning one over
                // the other changes nothing.
                if (this.totalExceso != value)
                {
                    this.totalExceso = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TotalExceso");
                }
            }
        }

        [DataMember]
        public decimal ImporteRetencionExceso
        {
            get { return this.importeRetencionExceso; }
            set
            {
                if (this.importeRetencionExceso != value)
                {
                    this.importeRetencionExceso = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteRetencionExceso");
                }
            }
        }

        [DataMember]
        public decimal TotalReformado
        {
            get { return this.totalReformado; }
            set
            {
                if (this.totalReformado != value)
                {
                    this.totalReformado = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TotalReformado");
                }
            }
        }

        [DataMember]
        public decimal ImporteRetencionReformado
        {
            get { return this.importeRetencionReformado; }
            set
            {
                if (this.importeRetencionReformado != value)
                {
                    this.importeRetencionReformado = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteRetencionReformado");
                }
            }
        }

        /// <summary>
        /// Equality needs the same runtime type and the same four key values; the string parts
        /// compare ordinally, so "OB1" and "ob1" differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is HojaFinalCertificacion
                && this.obra.Equals(((HojaFinalCertificacion)obj).obra)
                && this.presupuesto.Equals(((HojaFinalCertificacion)obj).presupuesto)
                && this.certificacion.Equals(((HojaFinalCertificacion)obj).certificacion)
                && this.linea.Equals(((HojaFinalCertificacion)obj).linea);
        }

        public override int GetHashCode()
        {
            // Joins the key as text, e.g. Obra "A", Presupuesto "P1", Certificacion 3 and Linea 7
            // give "A|P1|3|7"; the bar keeps Obra "A1" with Presupuesto "2" apart from Obra "A"
            // with Presupuesto "12". Equal keys always build the same string, so the hash agrees
            // with Equals.
            return (this.obra + "|" + this.presupuesto + "|" + this.certificacion + "|" + this.linea).GetHashCode();
        }

        public HojaFinalCertificacion Clone()
        {
            // Typed form of GetClone; the cast expects the base to return an object of this class.
            return (HojaFinalCertificacion)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Copies all seventeen fields directly, bypassing the setters, so this call itself
            // neither raises IsKeyChanged nor changes the persistence state, even when the key
            // differs.
            HojaFinalCertificacion other = (HojaFinalCertificacion)objBO;
            this.obra = other.obra;
            this.presupuesto = other.presupuesto;
            this.certificacion = other.certificacion;
            this.linea = other.linea;
            this.literal = other.literal;
            this.operacion = other.operacion;
            this.porcentaje = other.porcentaje;
            this.linea1 = other.linea1;
            this.linea2 = other.linea2;
            this.total = other.total;
            this.aplicarRetencion = other.aplicarRetencion;
            this.totalRetencion = other.totalRetencion;
            this.importeFijo = other.importeFijo;
            this.totalExceso = other.totalExceso;
            this.importeRetencionExceso = other.importeRetencionExceso;
            this.totalReformado = other.totalReformado;
            this.importeRetencionReformado = other.importeRetencionReformado;
        }
    }
}
