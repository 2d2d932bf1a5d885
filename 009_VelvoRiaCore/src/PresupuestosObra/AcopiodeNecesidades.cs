/*
 * Models one serializable acopio row and ties its setters to the BusinessObject change tracking.
 * Most code and quantity setters store a value only when it differs, then call
 * ChangePersistenceState with the property name. ObrCod and AnCont also set IsKeyChanged.
 * Descriptions, precision counts, ordered and received units and pending consumption are stored
 * with no tracking. Total and NombreCompuesto are rebuilt from other properties on every read.
 * Equals and GetHashCode use the same five fields, and Copy goes through the tracked setters so
 * the target records each difference as a modification.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity, so an instance
    /// reached twice in one graph is written once and then referenced.
    /// </summary>
    [DataContract(IsReference=true)]
    public class AcopiodeNecesidades : BusinessObject
    {
        #region Members
        /// <summary>
        /// The fields from obrCod to anArtCod are the ones the full constructor sets; Copy
        /// transfers all of them except sPresupuesto, and the remaining fields keep their defaults
        /// until assigned through properties.
        /// </summary>
        private string obrCod;
        private string sPresupuesto;
        private long anCont;
        private string anCapCod;
        private string anDesCod;
        private int anDesCon;
        private string anUniCod;
        private decimal anUnidad;
        private string anTipUni;
        private string anEmpCod;
        private string anArtCod;
        private string sDescripcionUnitario = string.Empty;
        private decimal dPrecioUnitario;
        /// <summary>
        /// The three precision counts are plain stored ints with no change tracking, and Total does
        /// not use them, so Total is never rounded here.
        /// </summary>
        private int decimalesPrecio;
        private int decimalesConsumo;
        private int decimalesTotal;
        private string unidadMedida = string.Empty;
        private decimal unidadesPedidas;
        private decimal unidadesRecibidas;
        /// <summary>
        /// idUniPar, consumoPend's neighbours and tipoUniPar have no initializer, so the two
        /// strings read null until something assigns them.
        /// </summary>
        private string idUniPar;
        private decimal consumoPend;
        private string tipoUniPar;
        private string _NombreCompuesto = string.Empty;
        #endregion

        #region Tipos
        /// <summary>
        /// TIPOUNIPAR and TIPO_PARTIDA hold the same string, so comparing AnTipUni against either
        /// one gives the same result.
        /// </summary>
        public const String TIPOUNIPAR = "PAR";
        public const String TIPO_MAQUINARIA = "MAQ";
        public const String TIPO_MANO_DE_OBRA = "MAO";
        public const String TIPO_MATERIALES = "MAT";
        public const String TIPO_GASTOS_GENERALES = "GGE";
        public const String TIPO_PARTIDA = "PAR";
        public const String TIPO_SUBCONTRATA = "SUB";
        #endregion

        #region Constructors
        /// <summary>
        /// Every code string starts empty rather than null, so Equals, which calls Equals on these
        /// fields, and GetHashCode can run on a freshly built instance; numeric fields start at
        /// zero.
        /// </summary>
        public AcopiodeNecesidades()
        {
            this.obrCod = string.Empty;
            this.sPresupuesto = string.Empty;
            this.anCont = 0;
            this.anCapCod = string.Empty;
            this.anDesCod = string.Empty;
            this.anDesCon = 0;
            this.anUniCod = string.Empty;
            this.anUnidad = 0;
            this.anTipUni = string.Empty;
            this.anEmpCod = string.Empty;
            this.anArtCod = string.Empty;
        }
        /// <summary>
        /// Arguments go straight into the fields and bypass the setters, so an object built this
        /// way has not called ChangePersistenceState and has not set IsKeyChanged.
        /// </summary>
        public AcopiodeNecesidades(string obrCod, string sPresupuesto, long anCont, string anCapCod,
            string anDesCod, int anDesCon, string anUniCod, decimal anUnidad, string anTipUni,
            string anEmpCod, string anArtCod)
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
        }
        #endregion

        #region Properties

        /// <summary>
        /// Código de obra asociado al acopio (Requerimiento)
        /// </summary>
        [DataMember]
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        public string ObrCod
        {
            get { return this.obrCod; }
            set
            {
                // Only a real change reaches the tracking calls, so assigning the same code again
                // leaves the persistence state alone; ObrCod also sets IsKeyChanged because Equals
                // and GetHashCode depend on it.
                if (this.obrCod != value)
                {
                    this.obrCod = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCod");
                }
            }
        }

        /// <summary>
        /// Código Presupuesto
        /// </summary>
        [DataMember]
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 5 caracteres.")]
        public string Presupuesto
        {
            get { return this.sPresupuesto; }
            set
            {
                // This setter only stores the value: it neither sets IsKeyChanged nor calls
                // ChangePersistenceState, and Copy does not transfer Presupuesto.
                if (this.sPresupuesto != value)
                {
                    this.sPresupuesto = value;
                }
            }
        }
        /// <summary>
        /// Identificador del Acopio
        /// </summary>
        [DataMember]
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        public long AnCont
        {
            get { return this.anCont; }
            set
            {
                // AnCont is the numeric identity field next to ObrCod, so a change sets
                // IsKeyChanged as well as marking the property modified.
                if (this.anCont != value)
                {
                    this.anCont = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnCont");
                }
            }
        }

        /// <summary>
        /// CodigoCategoria Jerarquica
        /// </summary>
        [DataMember]
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string AnCapCod
        {
            get { return this.anCapCod; }
            set
            {
                // AnCapCod, AnDesCod and AnUniCod also take part in Equals and GetHashCode, yet
                // their setters only mark the property modified and leave IsKeyChanged untouched.
                if (this.anCapCod != value)
                {
                    this.anCapCod = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnCapCod");
                }
            }
        }

        /// <summary>
        /// Código de la Unidad de Obra
        /// </summary>
        [DataMember]
        [EvilAttributes.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string AnDesCod
        {
            get { return this.anDesCod; }
            set
            {
                if (this.anDesCod != value)
                {
                    this.anDesCod = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnDesCod");
                }
            }
        }

        /// <summary>
        /// Línea de la Unidad de Obra
        /// </summary>
        [DataMember]
        [EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public int AnDesCon
        {
            get { return this.anDesCon; }
            set
            {
                if (this.anDesCon != value)
                {
                    this.anDesCon = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnDesCon");
                }
            }
        }

        /// <summary>
        /// Codigo Unidad de Obra del Presupuestos que cuelga
        /// </summary>
        [DataMember]
        [EvilAttributes.ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public string AnUniCod
        {
            get { return this.anUniCod; }
            set
            {
                if (this.anUniCod != value)
                {
                    this.anUniCod = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnUniCod");
                }
            }
        }
        /// <summary>
        /// Descrición Unitario Requerimiento
        /// </summary>
        [DataMember]
        public string DescripcionUnitario
        {
            get { return this.sDescripcionUnitario; }
            set 
            {
                // Stored with no comparison or tracking; the value is read back by
                // NombreCompuesto.
                this.sDescripcionUnitario = value;
            }
        }

        /// <summary>
        /// Cantidad requerida de Unidad de Obra hija que cuelga del Presupuesto
        /// </summary>
        [DataMember]
        [EvilAttributes.ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public decimal AnUnidad
        {
            get { return this.anUnidad; }
            set
            {
                if (this.anUnidad != value)
                {
                    this.anUnidad = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnUnidad");
                }
            }
        }

        /// <summary>
        /// Precio Unitario
        /// </summary>
        [DataMember]
        public decimal PrecioUnitario
        {
            get { return this.dPrecioUnitario; }
            set
            {
                // A changed price alters Total, but only PrecioUnitario is reported as modified.
                if (this.dPrecioUnitario != value)
                {
                    this.dPrecioUnitario = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioUnitario");
                }
            }
        }

        /// <summary>
        /// Calcular el total precio Unitario * Cantidad
        /// </summary>
        [DataMember]
        public decimal Total
        {
            // Computed on each read as price times quantity, with no rounding: a price of 2.50 and
            // 4 units give 10.00.
            get
            { return (this.dPrecioUnitario * this.AnUnidad); }
            // The empty setter lets Total be a data member that deserialization can assign, while
            // any assigned value is discarded.
            set
            {
                
            }
        }

        /// <summary>
        /// Decimales Precio 
        /// </summary>
        [DataMember]
        public int DecimalesPrecio
        {
            get { return this.decimalesPrecio; }
            set
            {
                this.decimalesPrecio = value;
            }
        }

        /// <summary>
        /// Decimales Consumo 
        /// </summary>
        [DataMember]
        public int DecimalesConsumo
        {
            get { return this.decimalesConsumo; }
            set
            {
                this.decimalesConsumo = value;
            }
        }

        /// <summary>
        /// Decimales Total 
        /// </summary>
        [DataMember]
        public int DecimalesTotal
        {
            get { return this.decimalesTotal; }
            set
            {
                this.decimalesTotal = value;
            }
        }

        /// <summary>
        /// Tipo de unidad
        /// </summary>
        [DataMember]
        [EvilAttributes.ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public string AnTipUni
        {
            get { return this.anTipUni; }
            set
            {
                if (this.anTipUni != value)
                {
                    this.anTipUni = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnTipUni");
                }
            }
        }

        /// <summary>
        /// Unidades Pedidas
        /// </summary>
        [DataMember]
        public decimal UnidadesPedidas
        {
            get { return this.unidadesPedidas; }
            set
            {
                // Ordered and received units are plain stores; changing them does not call
                // ChangePersistenceState, and Copy does not transfer them.
                this.unidadesPedidas = value;
            }
        }

        /// <summary>
        /// Unidades Recibidas
        /// </summary>
        [DataMember]
        public decimal UnidadesRecibidas
        {
            get { return this.unidadesRecibidas; }
            set
            {
                this.unidadesRecibidas = value;
            }
        }
        /// <summary>
        /// Unidad de medida
        /// </summary>
        [DataMember]
        public string UnidadMedida
        {
            get { return this.unidadMedida; }
            set
            {
                this.unidadMedida = value;
            }
        }

        [DataMember]
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string AnEmpCod
        {
            get { return this.anEmpCod; }
            set
            {
                // Like the other tracked codes, an unchanged assignment does nothing, and Copy
                // transfers AnEmpCod and AnArtCod.
                if (this.anEmpCod != value)
                {
                    this.anEmpCod = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnEmpCod");
                }
            }
        }

        [DataMember]
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string AnArtCod
        {
            get { return this.anArtCod; }
            set
            {
                if (this.anArtCod != value)
                {
                    this.anArtCod = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnArtCod");
                }
            }
        }

        /// <summary>
        /// Código Unidad Partida Cruce
        /// </summary>
        [DataMember]
        public string IdUniPar
        {
            get { return idUniPar; }
            set 
            {
                idUniPar = value;
            }
        }

        /// <summary>
        /// Consumo Pendiente de asignar a pedido
        /// </summary>
        [DataMember]
        public decimal ConsumoPend
        {
            get { return consumoPend; }
            set 
            {
                // Plain store with no tracking, like IdUniPar and TipoUniPar.
                consumoPend = value;
            }
        }

        /// <summary>
        /// Tipo Unidad Partida
        /// </summary>
        [DataMember]
        public string TipoUniPar
        {
            get { return tipoUniPar; }
            set 
            {
                tipoUniPar = value;
            }
        }

        /// <summary>
        /// Imagen por tipo de unidad y pedidos asociados
        /// </summary>
        [DataMember]
        public string Imagen
        {
            // Auto-property with no initializer, so it reads null until set.
            get;
            set;
        }

        /// <summary>
        /// Nombre Unidad de obra
        /// </summary>
        [DataMember]
        public string NombreCompuesto
        {
            get { 
                // The field is rebuilt on every read as the description plus the unit code in
                // brackets: "Cemento" and "U01" give "Cemento [U01]". A null code gives "Cemento
                // []".
                _NombreCompuesto = DescripcionUnitario + " [" + AnUniCod + "]";
                return _NombreCompuesto;
            }
            set
            {
                // A value written here lasts only until the next read overwrites it.
                _NombreCompuesto = value;
            }
        }
        #endregion

        #region Overwrite

        /// <summary>
        /// Si son iguales o no
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override Boolean Equals(Object obj)
        {
            // Matches only another AcopiodeNecesidades with equal ObrCod, AnCont, AnCapCod,
            // AnDesCod and AnUniCod. The string comparisons are ordinal and case-sensitive.
            // Presupuesto, AnDesCon, prices, quantities and descriptions are ignored.
            return obj is AcopiodeNecesidades &&
            (obrCod.Equals(((AcopiodeNecesidades)obj).ObrCod) &&
            anCont.Equals(((AcopiodeNecesidades)obj).AnCont) &&
            anCapCod.Equals(((AcopiodeNecesidades)obj).AnCapCod) &&
            anDesCod.Equals(((AcopiodeNecesidades)obj).AnDesCod) &&
            anUniCod.Equals(((AcopiodeNecesidades)obj).AnUniCod));
        }

        public override int GetHashCode()
        {
            // Concatenates the same five fields Equals compares, with AnCont as decimal text, then
            // takes GetHashCode of what getSHA1 returns for that string. Codes "OB1", 12, "C1",
            // "D1", "U1" give "OB112C1D1U1", so equal objects produce equal hash codes.
            return this.getSHA1((obrCod + anCont.ToString() + anCapCod + anDesCod + anUniCod)).GetHashCode();
        }

        /// <summary>
        /// Clona el objeto
        /// </summary>
        /// <returns></returns>
        public AcopiodeNecesidades Clone()
        {
            // The cast requires GetClone to return an AcopiodeNecesidades; any other runtime type
            // throws InvalidCastException.
            return (AcopiodeNecesidades)GetClone();
        }

        /// <summary>
        /// Copia objeto
        /// </summary>
        /// <param name="objBO"></param>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for any other BusinessObject type. Values go
            // through the setters, so each differing field marks this object Modified, and a
            // changed ObrCod or AnCont also sets IsKeyChanged.
            AcopiodeNecesidades acopio_de_necesidades = (AcopiodeNecesidades)objBO;
            this.ObrCod = acopio_de_necesidades.ObrCod;
            this.AnCont = acopio_de_necesidades.AnCont;
            this.AnCapCod = acopio_de_necesidades.AnCapCod;
            this.AnDesCod = acopio_de_necesidades.AnDesCod;
            this.AnDesCon = acopio_de_necesidades.AnDesCon;
            this.AnUniCod = acopio_de_necesidades.AnUniCod;
            this.AnUnidad = acopio_de_necesidades.AnUnidad;
            this.AnTipUni = acopio_de_necesidades.AnTipUni;
            this.AnEmpCod = acopio_de_necesidades.AnEmpCod;
            this.AnArtCod = acopio_de_necesidades.AnArtCod;
        }
        #endregion
    }
}
