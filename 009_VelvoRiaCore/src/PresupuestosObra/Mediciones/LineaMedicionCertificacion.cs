/*
 * Holds one measurement row of a certification item: a five-part key (Obra, Presupuesto, Codigo,
 * LineaDescomp, Linea), a description and four numeric factors. Every key setter raises
 * IsKeyChanged, every setter reports real changes through ChangePersistenceState, and Equals and
 * GetHashCode use exactly the key. Cantidad derives the measured quantity from the factors on each
 * read, while SubTotal is a free slot outside change tracking and Copy.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra.Mediciones
{
    /// <summary>
    /// Línea de medición (unidades y dimensiones) de una partida en la certificación de una obra (tabla UNIMEDCE).
    /// </summary>
    [DataContract(IsReference = true)]
    public class LineaMedicionCertificacion : BusinessObject
    {
        /// <summary>The name of the grid band that shows these objects (the class name).</summary>
        public const string NODE_NAME = "LineaMedicionCertificacion";

        /// <summary>
        /// The key fields run from obra to linea; a new row has them all empty or 0.
        /// </summary>
        private string obra;
        private string presupuesto;
        private int codigo;
        private int lineaDescomp;
        private int linea;
        private string descripcion;
        /// <summary>
        /// The four factors default to 0, so a new row's Cantidad is 0 because Unidades is 0.
        /// </summary>
        private decimal unidades;
        private decimal longitud;
        private decimal latitud;
        private decimal altura;

        /// <summary>
        /// Every key part starts empty or 0, so two fresh rows are Equal and hash alike until a key
        /// is set.
        /// </summary>
        public LineaMedicionCertificacion()
        {
            this.obra = string.Empty;
            this.presupuesto = string.Empty;
            this.codigo = 0;
            this.lineaDescomp = 0;
            this.linea = 0;
            this.descripcion = string.Empty;
            this.unidades = 0;
            this.longitud = 0;
            this.latitud = 0;
            this.altura = 0;
        }

        /// <summary>
        /// Only Obra and Presupuesto are validated as required and non-blank; the three int key
        /// parts accept 0.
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
                    // IsKeyChanged is raised on every key change and never cleared in this class,
                    // so setting Obra back to its old value leaves it true.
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
        public int Codigo
        {
            get { return this.codigo; }
            set
            {
                if (this.codigo != value)
                {
                    this.codigo = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        [DataMember]
        public int LineaDescomp
        {
            get { return this.lineaDescomp; }
            set
            {
                if (this.lineaDescomp != value)
                {
                    this.lineaDescomp = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "LineaDescomp");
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

        /// <summary>
        /// Descripcion may be empty; its only rule is a length of at most 200.
        /// </summary>
        [ValidateMaxLength(200, "El largo no puede superar 200 caracteres.")]
        [DataMember]
        public string Descripcion
        {
            get { return this.descripcion; }
            set
            {
                if (this.descripcion != value)
                {
                    this.descripcion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        [DataMember]
        public decimal Unidades
        {
            get { return this.unidades; }
            set
            {
                // Decimals compare by amount, so setting 2.0 over 2.00 counts as no change.
                if (this.unidades != value)
                {
                    this.unidades = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Unidades");
                }
            }
        }

        [DataMember]
        public decimal Longitud
        {
            get { return this.longitud; }
            set
            {
                if (this.longitud != value)
                {
                    this.longitud = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Longitud");
                }
            }
        }

        [DataMember]
        public decimal Latitud
        {
            get { return this.latitud; }
            set
            {
                if (this.latitud != value)
                {
                    this.latitud = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Latitud");
                }
            }
        }

        [DataMember]
        public decimal Altura
        {
            get { return this.altura; }
            set
            {
                if (this.altura != value)
                {
                    this.altura = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Altura");
                }
            }
        }

        /// <summary>
        /// Units times each dimension, a zero dimension counting as 1 (as in Presupuestos.Unidad):
        /// Unidades 2, Longitud 3, Latitud 0 and Altura 4 give 2*3*1*4 = 24.
        /// </summary>
        public decimal Cantidad
        {
            get
            {
                // Only an exact 0 is replaced by 1; negative factors multiply as they are, so
                // Longitud -2 flips the sign, and Unidades 0 gives 0 whatever the dimensions.
                return this.unidades
                    * (this.longitud != 0 ? this.longitud : 1)
                    * (this.latitud != 0 ? this.latitud : 1)
                    * (this.altura != 0 ? this.altura : 1);
            }
        }

        /// <summary>
        /// Setting SubTotal has no equality guard and calls no ChangePersistenceState, and Copy
        /// does not carry it, so a copied row keeps its own subtotal.
        /// </summary>
        private decimal subTotal;
        /// <summary>
        /// Running total the measurement screens write on subtotal rows; not stored.
        /// </summary>
        [DataMember]
        public decimal SubTotal
        {
            get { return this.subTotal; }
            set { this.subTotal = value; }
        }

        public override bool Equals(object obj)
        {
            // Same runtime type plus all five key parts; strings compare ordinally and ints by
            // value.
            return obj is LineaMedicionCertificacion
                && this.obra.Equals(((LineaMedicionCertificacion)obj).obra)
                && this.presupuesto.Equals(((LineaMedicionCertificacion)obj).presupuesto)
                && this.codigo.Equals(((LineaMedicionCertificacion)obj).codigo)
                && this.lineaDescomp.Equals(((LineaMedicionCertificacion)obj).lineaDescomp)
                && this.linea.Equals(((LineaMedicionCertificacion)obj).linea);
        }

        public override int GetHashCode()
        {
            // Concatenates the key with bars, e.g. "O1|P1|12|2|5" for Codigo 12, LineaDescomp 2
            // and Linea 5; equal keys give equal strings, which keeps the hash in step with
            // Equals.
            return (this.obra + "|" + this.presupuesto + "|" + this.codigo + "|" + this.lineaDescomp + "|" + this.linea).GetHashCode();
        }

        public LineaMedicionCertificacion Clone()
        {
            // Typed form of GetClone.
            return (LineaMedicionCertificacion)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Copies the ten stored fields past the setters, so neither IsKeyChanged nor the
            // persistence state moves here, and subTotal is left as it was.
            LineaMedicionCertificacion other = (LineaMedicionCertificacion)objBO;
            this.obra = other.obra;
            this.presupuesto = other.presupuesto;
            this.codigo = other.codigo;
            this.lineaDescomp = other.lineaDescomp;
            this.linea = other.linea;
            this.descripcion = other.descripcion;
            this.unidades = other.unidades;
            this.longitud = other.longitud;
            this.latitud = other.latitud;
            this.altura = other.altura;
        }
    }
}
