/*
 * Holds one row of a cost analysis report, identified by a short type code, with planned, actual
 * and deviation amounts for both the Per and Ori figures plus the date range they cover. The
 * deviations are derived values: each setter for a planned or actual cost recomputes actual minus
 * planned for the same group, and the deviation setters ignore writes. FechaHasta also drives
 * FechaHOrigen, whose own setter is empty. Copy transfers every field except the image from
 * another instance of this type.
 */
using System;
using System.Windows;
using System.Runtime.Serialization;
using System.ServiceModel;

using EvilAttributes;


namespace VelvoRia.Core.PresupuestosObra.Informes
{
    /// <summary>
    /// IsReference makes the data contract serializer write object identities, so a node reached
    /// from several places is written once and comes back as a single instance.
    /// </summary>
    [DataContractAttribute(IsReference = true)]
    public class NodoAnalisisCostosDetalle : BusinessObject
    {
        #region Campos

        /// <summary>
        /// Type codes stored in tipo; each is three characters, which fits the ValidateMaxLength(3)
        /// rule on Tipo.
        /// </summary>
        public const string TIPO_MAQUINARIA = "MAQ";
        public const string TIPO_MANO_OBRA = "MAO";
        public const string TIPO_GASTOS = "GGE";
        public const string TIPO_MATERIAL = "MAT";
        public const string TIPO_SUBCONTRATA = "SUB";
        public const string TIPO_PARTIDA = "PAR";

        private string tipo;

        /// <summary>
        /// Not a DataMember, so it is not serialized, and Copy does not carry it over.
        /// </summary>
        private System.Drawing.Image imagen;
        private string descripcion;

        /// <summary>
        /// Per and Ori each hold a planned, actual and deviation triple; the cost setters keep the
        /// deviation equal to actual minus planned.
        /// </summary>
        private decimal costoPrevistoPer;
        private decimal costoRealPer;
        private decimal desviacionPer;

        private decimal costoPrevistoOri;
        private decimal costoRealOri;
        private decimal desviacionOri;

        private DateTime fechaDesde;
        private DateTime fechaHasta;
        /// <summary>
        /// Follows fechaHasta through the FechaHasta setter; only the constructors and Copy set it
        /// independently.
        /// </summary>
        private DateTime fechaHOrigen;
            

        #endregion

        #region Constructores

        /// <summary>
        /// Starts every text empty, every amount at zero and every date at DateTime.MinValue, which
        /// is what new DateTime() gives.
        /// </summary>
        public NodoAnalisisCostosDetalle()
        {
            tipo = string.Empty;

            descripcion = string.Empty;

            costoPrevistoPer = (decimal)0.0;
            costoRealPer = (decimal)0.0;
            desviacionPer = (decimal)0.0;

            costoPrevistoOri = (decimal)0.0;
            costoRealOri = (decimal)0.0;
            desviacionOri = (decimal)0.0;

            fechaDesde = new DateTime();
            fechaHasta = new DateTime();
            fechaHOrigen= new DateTime();
           
        }

        /// <summary>
        /// Sets tipo and derives a display label from it; amounts start at zero and dates at
        /// DateTime.MinValue.
        /// </summary>
        public NodoAnalisisCostosDetalle(string sTipo)
        {
            tipo = sTipo;

            // Only five codes get a label. TIPO_PARTIDA or any other code leaves descripcion null,
            // because this constructor does not assign an empty string first.
            switch (sTipo)
            {
                case TIPO_MANO_OBRA:
                    descripcion = "Mano de Obra";
                    break;

                case TIPO_MAQUINARIA:
                    descripcion = "Maquinaria";
                    break;


                case TIPO_MATERIAL:
                    descripcion = "Materiales";
                    break;

                case TIPO_SUBCONTRATA:
                    descripcion = "Subcontratas";
                    break;


                case TIPO_GASTOS:
                    descripcion = "Gastos Generales";
                    break;

               

            }

            costoPrevistoPer = (decimal)0.0;
            costoRealPer = (decimal)0.0;
            desviacionPer = (decimal)0.0;

            costoPrevistoOri = (decimal)0.0;
            costoRealOri = (decimal)0.0;
            desviacionOri = (decimal)0.0;

            fechaDesde = new DateTime();
            fechaHasta = new DateTime();
            fechaHOrigen = new DateTime();
        }

        /// <summary>
        /// Stores every value as given, so the deviation arguments are not checked against actual
        /// minus planned; they match that difference only after a cost setter runs.
        /// </summary>
        internal NodoAnalisisCostosDetalle(string tipo, string descripcion,
                                            decimal costoPrevistoPer, decimal costoRealPer, decimal desviacionPer,
                                            decimal costoPrevistoOri, decimal costoRealOri,decimal desviacionOri,  
                                            DateTime fechaDesde,DateTime fechaHasta,  DateTime fechaHOrigen
                                            )
        {
            this.tipo = tipo;
            this.descripcion = descripcion;
          
            this.costoPrevistoPer = costoPrevistoPer;
            this.costoRealPer = costoRealPer;
            this.desviacionPer = desviacionPer;

            this.costoPrevistoOri = costoPrevistoOri;
            this.costoRealOri = costoRealOri;
            this.desviacionOri = desviacionOri;
                        
            this.fechaDesde = fechaDesde;
            this.fechaHasta = fechaHasta;
            this.fechaHOrigen = fechaHOrigen;
        }

        #endregion

        #region Propiedades

        [DataMember]
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        public string Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }

        public System.Drawing.Image Imagen
        {
            get { return imagen; }
            set { imagen = value; }
        }

        [DataMember]
        public string Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }

        [DataMember]
        public decimal CostoPrevistoPer
        {
            get { return costoPrevistoPer; }
            // Recomputes desviacionPer after each write, so the order of assignment does not
            // matter: setting CostoRealPer = 120 gives 120 - 0 = 120, then CostoPrevistoPer = 100
            // gives 120 - 100 = 20.
            set 
            { 
                costoPrevistoPer = value;
                desviacionPer = costoRealPer - costoPrevistoPer;
            }
        }

        [DataMember]
        public decimal CostoRealPer
        {
            get { return costoRealPer; }
            set 
            { 
                costoRealPer = value;
                desviacionPer = costoRealPer - costoPrevistoPer;
            }
        }

        [DataMember]
        public decimal DesviacionPer
        {
            get { return desviacionPer; }
            // Writes are discarded, so the value changes only through CostoPrevistoPer and
            // CostoRealPer; a deserialized value is replaced by what those setters compute.
            set { }
        }

        [DataMember]
        public decimal CostoPrevistoOri
        {
            get { return costoPrevistoOri; }
            // Same rule as the Per pair: desviacionOri = costoRealOri - costoPrevistoOri after
            // every write, so 50 planned and 45 actual give -5.
            set 
            { 
                costoPrevistoOri = value;
                desviacionOri = costoRealOri - costoPrevistoOri;
            }
        }

        [DataMember]
        public decimal CostoRealOri
        {
            get { return costoRealOri; }
            set 
            { 
                costoRealOri = value;
                desviacionOri = costoRealOri - costoPrevistoOri;
            }
        }

        [DataMember]
        public decimal DesviacionOri
        {
            get { return desviacionOri; }
            // Ignores writes, like DesviacionPer.
            set { }
        }

        [DataMember]
        public DateTime FechaDesde
        {
            get { return fechaDesde; }
            set { fechaDesde = value; }
        }

        [DataMember]
        public DateTime FechaHasta
        {
            get { return fechaHasta; }
            // Also overwrites fechaHOrigen, so the two end dates match after any assignment
            // through this property.
            set 
            {
                fechaHasta = value;
                fechaHOrigen = value;
            }
        }

        [DataMember]
        public DateTime FechaHOrigen
        {
            get { return fechaHOrigen; }
            // Empty setter: FechaHOrigen changes only through FechaHasta, the internal constructor
            // or Copy.
            set { }
        }

        #endregion

        #region Metodos Protegidos
     
        /// <summary>
        /// Casts objBO to this type, so a different BusinessObject type throws InvalidCastException
        /// and null throws NullReferenceException on the first field read. Fields are copied
        /// directly rather than through the setters, so the deviations come over exactly as stored
        /// in the source, and imagen keeps its current value.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            NodoAnalisisCostosDetalle o = (NodoAnalisisCostosDetalle)objBO;

            this.tipo = o.tipo;
            this.descripcion = o.descripcion;

            this.costoPrevistoPer = o.costoPrevistoPer;
            this.costoRealPer = o.costoRealPer;
            this.desviacionPer = o.desviacionPer;

            this.costoPrevistoOri = o.costoPrevistoOri;
            this.costoRealOri = o.costoRealOri;
            this.desviacionOri = o.desviacionOri;

            this.fechaDesde = o.fechaDesde;
            this.fechaHasta = o.fechaHasta;
            this.fechaHOrigen = o.fechaHOrigen;
        }
               

        #endregion

      
    }
}
