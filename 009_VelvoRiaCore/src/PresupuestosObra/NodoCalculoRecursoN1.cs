/*
 * Defines a node with a five-part identity (ObrCod, AnCont, AnCapCod, AnDesCod, AnUniCod) plus
 * quantity, price and code fields, owning a BusinessContainer of NodoCalculoRecursoN2 children in
 * NodosCapitulo. Most properties carry DataMember, so DataContractSerializer writes them. Only
 * ObrCod, the An-prefixed fields, PrecioUnitario and NodosCapitulo report Modified on a real
 * change; the rest, Presupuesto included, are plain stored values. Total is recomputed from
 * PrecioUnitario and AnUnidad on every read. Equals and GetHashCode use the five identity fields,
 * while Copy moves only ObrCod and the An-prefixed fields.
 */
using System.Runtime.Serialization;
using EvilAttributes;
using NGenerics.DataStructures.General;
using VelvoRia.Utils;


namespace VelvoRia.Core.PresupuestosObra
{
    [DataContract(IsReference = true)]
    public class NodoCalculoRecursoN1 : BusinessObject
    {
        #region Campos

        string obrCod;
        string sPresupuesto;
        long anCont;
        string anCapCod;
        string anDesCod;
        int anDesCon;
        string anUniCod;
        /// <summary>
        /// Initialized at declaration, so it is empty rather than null under either constructor;
        /// the same holds for unidadMedida.
        /// </summary>
        string sDescripcionUnitario = string.Empty;
        decimal anUnidad;
        string anTipUni;
        decimal dPrecioUnitario;
        string unidadMedida = string.Empty;
        string anEmpCod;
        string anArtCod;
        int decimalesPrecio;
        int decimalesConsumo;
        int decimalesTotal;
        decimal unidadesPedidas;
        decimal unidadesRecibidas;
        /// <summary>
        /// idUniPar, tipoUniPar and imagen get no value in either constructor, so they read as null
        /// until assigned.
        /// </summary>
        string idUniPar;
        decimal consumoPend;
        string tipoUniPar;
        /// <summary>
        /// Both constructors create an empty container here; DataContractSerializer runs no
        /// constructor, so a deserialized node gets its children only from the serialized
        /// NodosCapitulo member.
        /// </summary>
        BusinessContainer<NodoCalculoRecursoN2> nodosCapitulo;
        
        #endregion

        #region Construcción e inicialización

        /// <summary>
        /// Sets the identity and code fields to empty or zero so Equals and GetHashCode can run on
        /// a fresh node; price, quantity and decimal-place fields keep their default zero.
        /// </summary>
        public NodoCalculoRecursoN1()
        {
            obrCod = string.Empty;
            sPresupuesto = string.Empty;
            anCont = 0;
            anCapCod = string.Empty;
            anDesCod = string.Empty;
            anDesCon = 0;
            anUniCod = string.Empty;
            anUnidad = 0;
            anTipUni = string.Empty;
            anEmpCod = string.Empty;
            anArtCod = string.Empty;

            nodosCapitulo = new BusinessContainer<NodoCalculoRecursoN2>();
        }

        /// <summary>
        /// Writes the identity and An-prefixed values straight to the fields, so no Modified state
        /// or key change is reported; PrecioUnitario and the other extra values stay at their
        /// defaults until set, and setting PrecioUnitario later does go through the tracking.
        /// </summary>
        public NodoCalculoRecursoN1(string obrCod, string sPresupuesto, long anCont, string anCapCod, string anDesCod, int anDesCon, string anUniCod, decimal anUnidad, string anTipUni, string anEmpCod, string anArtCod)
        {
            this.obrCod = obrCod;
            this.sPresupuesto = sPresupuesto;
            this.anCont = anCont;
            this.anCapCod = anCapCod;
            this.anDesCod = anDesCod;
            this.anDesCon = anDesCon;
            this.anUniCod = anUniCod;
            this.anUnidad = anUnidad;
            this.anTipUni = anTipUni;
            this.anEmpCod = anEmpCod;
            this.anArtCod = anArtCod;

            nodosCapitulo = new BusinessContainer<NodoCalculoRecursoN2>();
        }

        #endregion

        #region Propiedades

        [ValidateRequired("Campo obligatorio.")]
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string ObrCod
        {
            get { return obrCod; }
            set
            {
                if (this.obrCod != value)
                {
                    obrCod = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCod");
                }
            }
        }

        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string Presupuesto
        {
            get { return sPresupuesto; }
            // Updates the field only when the value differs, but reports nothing to
            // ChangePersistenceState, never counts as a key change and takes no part in Equals.
            set
            {
                if (this.sPresupuesto != value)
                {
                    sPresupuesto = value;
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long AnCont
        {
            get { return anCont; }
            // AnCont and ObrCod are the only setters here that raise IsKeyChanged; AnCapCod,
            // AnDesCod and AnUniCod also feed Equals but report only Modified.
            set
            {
                if (this.anCont != value)
                {
                    anCont = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "AnCont");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember]
        public string AnCapCod
        {
            get { return anCapCod; }
            set
            {
                if (this.anCapCod != value)
                {
                    anCapCod = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "AnCapCod");
                }
            }
        }

        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [DataMember]
        public string AnDesCod
        {
            get { return anDesCod; }
            set
            {
                if (this.anDesCod != value)
                {
                    anDesCod = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "AnDesCod");
                }
            }
        }

        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        [DataMember]
        public int AnDesCon
        {
            get { return anDesCon; }
            set
            {
                if (this.anDesCon != value)
                {
                    anDesCon = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "AnDesCon");
                }
            }
        }

        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        [DataMember]
        public string AnUniCod
        {
            get { return anUniCod; }
            set
            {
                if (this.anUniCod != value)
                {
                    anUniCod = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "AnUniCod");
                }
            }
        }

        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        [DataMember]
        public string AnTipUni
        {
            get { return anTipUni; }
            set
            {
                if (this.anTipUni != value)
                {
                    anTipUni = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "AnTipUni");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember]
        public string AnEmpCod
        {
            get { return anEmpCod; }
            set
            {
                if (this.anEmpCod != value)
                {
                    anEmpCod = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "AnEmpCod");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember]
        public string AnArtCod
        {
            get { return anArtCod; }
            set
            {
                if (this.anArtCod != value)
                {
                    anArtCod = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "AnArtCod");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public decimal AnUnidad
        {
            get { return anUnidad; }
            // AnUnidad is a factor of Total, so a change here shows up in Total on the next read.
            set { if (this.anUnidad != value) { anUnidad = value; ChangePersistenceState(PersistenceStateEnum.Modified, "AnUnidad"); } }
        }

        [DataMember]
        public string DescripcionUnitario
        {
            get { return sDescripcionUnitario; }
            set
            {
                sDescripcionUnitario = value;
            }
        }

        [DataMember]
        public decimal PrecioUnitario
        {
            get { return dPrecioUnitario; }
            // Tracked like the An-prefixed fields; it is the other factor of Total.
            set { if (this.dPrecioUnitario != value) { dPrecioUnitario = value; ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioUnitario"); } }
        }

        [DataMember]
        public decimal Total
        {
            get
            {
                // Recomputed on every read as PrecioUnitario times AnUnidad, for example 2.50
                // times 8 gives 20.00; decimal overflow throws OverflowException.
                return dPrecioUnitario * AnUnidad;
            }
            // The empty setter lets DataContractSerializer assign Total during deserialization
            // without error; the incoming value is discarded, so the result comes from the two
            // factors.
            set { }
        }

        /// <summary>
        /// The decimal-place counts are stored as given; nothing in this class rounds
        /// PrecioUnitario, AnUnidad or Total with them.
        /// </summary>
        [DataMember]
        public int DecimalesPrecio
        {
            get { return decimalesPrecio; }
            set { decimalesPrecio = value; }
        }

        [DataMember]
        public int DecimalesConsumo
        {
            get { return decimalesConsumo; }
            set { decimalesConsumo = value; }
        }

        [DataMember]
        public int DecimalesTotal
        {
            get { return decimalesTotal; }
            set { decimalesTotal = value; }
        }

        /// <summary>
        /// UnidadesPedidas, UnidadesRecibidas and ConsumoPend are plain values with no change
        /// tracking and no part in Total.
        /// </summary>
        [DataMember]
        public decimal UnidadesPedidas
        {
            get { return unidadesPedidas; }
            set { unidadesPedidas = value; }
        }

        [DataMember]
        public decimal UnidadesRecibidas
        {
            get { return unidadesRecibidas; }
            set { unidadesRecibidas = value; }
        }

        [DataMember]
        public string UnidadMedida
        {
            get { return unidadMedida; }
            set { unidadMedida = value; }
        }

        [DataMember]
        public string IdUniPar
        {
            get { return idUniPar; }
            set { idUniPar = value; }
        }

        [DataMember]
        public decimal ConsumoPend
        {
            get { return consumoPend; }
            set { consumoPend = value; }
        }

        [DataMember]
        public string TipoUniPar
        {
            get { return tipoUniPar; }
            set { tipoUniPar = value; }
        }

        /// <summary>
        /// imagen has no DataMember, so DataContractSerializer leaves it out and a deserialized
        /// node has it null.
        /// </summary>
        string imagen;

        public string Imagen
        {
            get { return imagen; }
            set { imagen = value; }
        }

        [DataMember]
        public BusinessContainer<NodoCalculoRecursoN2> NodosCapitulo
        {
            get { return nodosCapitulo; }
            // Replacing the container with a different instance reports Modified; adding or
            // removing children inside the current container does not go through this setter.
            set
            {
                if (nodosCapitulo != value)
                {
                    this.nodosCapitulo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NodosCapitulo");
                }
            }
        }

        #endregion

        #region Metodos        

        public override bool Equals(object obj)
        {
            // Equal when the other object is this type and ObrCod, AnCont, AnCapCod, AnDesCod and
            // AnUniCod all match; prices, quantities, Presupuesto and the children are ignored.
            // Comparison stops at the first mismatch, and a null string among these fields on this
            // instance throws once it is reached.
            return (obj is NodoCalculoRecursoN1 && obrCod.Equals((((NodoCalculoRecursoN1)obj)).ObrCod) && anCont.Equals((((NodoCalculoRecursoN1)obj)).AnCont) && anCapCod.Equals((((NodoCalculoRecursoN1)obj)).AnCapCod) && anDesCod.Equals((((NodoCalculoRecursoN1)obj)).AnDesCod) && anUniCod.Equals((((NodoCalculoRecursoN1)obj)).AnUniCod));
        }

        public override int GetHashCode()
        {
            // Adds the hashes of the same five fields, AnCont through its decimal text; ToString
            // on the string fields returns the same string, so a null in any of them throws here.
            return (obrCod.GetHashCode() + anCont.ToString().GetHashCode() + anCapCod.ToString().GetHashCode() + anDesCod.ToString().GetHashCode() + anUniCod.ToString().GetHashCode());
        }
        
        public NodoCalculoRecursoN1 Clone()
        {
            return (NodoCalculoRecursoN1)GetClone();
        }

        /// <summary>
        /// Copies ObrCod and the nine An-prefixed fields through their setters, so each difference
        /// is reported and ObrCod or AnCont changes raise IsKeyChanged; Presupuesto,
        /// PrecioUnitario, DescripcionUnitario, NodosCapitulo and the other plain values keep this
        /// node's own values. A source of another type throws InvalidCastException.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            NodoCalculoRecursoN1 objSource = (NodoCalculoRecursoN1)objBO;
            this.ObrCod = objSource.ObrCod;
            this.AnCont = objSource.AnCont;
            this.AnCapCod = objSource.AnCapCod;
            this.AnDesCod = objSource.AnDesCod;
            this.AnDesCon = objSource.AnDesCon;
            this.AnUniCod = objSource.AnUniCod;
            this.AnUnidad = objSource.AnUnidad;
            this.AnTipUni = objSource.AnTipUni;
            this.AnEmpCod = objSource.AnEmpCod;
            this.AnArtCod = objSource.AnArtCod;
        }

        #endregion
    }
}
