/*
 * Holds one row of a construction budget as a serializable business object that acts as a work
 * unit or, when Tipo is TIPO_SUB_DESCOMP, as a sub-item placed under a parent code. Nearly every
 * property setter first compares the new value with its backing field. Only on a real change does
 * it assign the value and call ChangePersistenceState with Modified and a name; setters of key
 * fields also raise IsKeyChanged. Tipo steers the dual-purpose members: Codigo and Unidades read
 * and write different fields by type, and Equals and GetHashCode add the parent and sub-item codes
 * to the five-part key when a sub-item is involved. Copy pulls most of another instance's values
 * through the same setters, so only differing values are flagged. Members marked DataMember form
 * the Task contract in namespace Core, which preserves object references, under English names with
 * explicit Order values; unmarked members stay out of it.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using NGenerics.DataStructures.General;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    /// <summary>
    ///  Objeto de Negocios Descompuesto.
    ///  Tabla [zalvovexDescompuesto]
    /// </summary>
    [DataContract(Namespace = "Core", Name="Task", IsReference = true)]
    public class Descompuesto : BusinessObject
    {

        #region "Campos Miembro Constantes"

        /// <summary>
        /// Default value of the tipo field, so every new instance starts as a work unit. Codigo,
        /// Unidades, Equals and GetHashCode all compare Tipo against this string.
        /// </summary>
        public const string TIPO_UNIDAD_OBRA = "1";
        /// <summary>
        /// Tipo value for a sub-item. When Tipo equals it, Codigo reads parDesCoH and Unidades
        /// reads UnidadesSubdescompuesto. The parent and sub-item codes also join the identity used
        /// by Equals and GetHashCode.
        /// </summary>
        public const string TIPO_SUB_DESCOMP = "2";
        public const int PARTIDA = 1;

        public const string UNIDAD_UNIDAD = "ud";
        public const string UNIDAD_METRO_L = "m.";
        public const string UNIDAD_METRO_2 = "m2";
        public const string UNIDAD_METRO_3 = "m3";
        
        /// <summary>
        /// The two declared values for CertificacionPorMediciones. The default constructor starts
        /// parDesCmed at the "S" value.
        /// </summary>
        public const string CERTIFICAR_MEDICION_SI = "S";
        public const string CERTIFICAR_MEDICION_NO = "N";
        
        public const int SUBCONTRATADO = 1;
        
        #endregion

        #region "Campos Miembro"

        /// <summary>
        /// obrCod, tpreCod, capCod, parDesCon and parDesCod make up the five-part key. Equals
        /// compares them, GetHashCode hashes their concatenation, and their setters raise
        /// IsKeyChanged.
        /// </summary>
        private string obrCod;
	    private string tpreCod;
	    private string capCod;
	    private int parDesCon;
	    private string parDesCod;
	    /// <summary>
	    /// Not initialised at declaration. The default constructor sets it to an empty string, but
	    /// the full constructor has no matching parameter, so there it stays null.
	    /// </summary>
	    private string idBaseDatos;
	    /// <summary>
	    /// Starts at 1 in the default constructor, unlike the other numeric fields, which start at
	    /// zero.
	    /// </summary>
	    private int parDesSit;
	    private decimal parDesUni;
	    private decimal parDesCost;
	    private decimal parDesVent;
	    /// <summary>
	    /// The five one-character access fields are parPar, parZon, parSubt, parUd and parPc. The
	    /// default constructor seeds them with "?", "Z", "S", " " and " ".
	    /// </summary>
	    private string parPar;
	    private string parZon;
	    private string parSubt;
	    private string parUd;
	    private string parPc;
	    private int dsCodL;
	    private string dsAcep;
	    private decimal dsUniCon;
	    private decimal dsUniPenEj;
	    private decimal dsPrepPro;
	    private decimal dsPv3;
	    private decimal dssUniMaq;
	    private decimal dssUniMo;
	    private decimal dssUniMt;
	    private decimal dssUniTot;
	    private decimal dssImpMaq;
	    private decimal dssImpMt;
	    private decimal dssImpMo;
	    private decimal dssImpTot;
	    private int dssUbtMo;
	    private int dssUbtMt;
	    private int dssUbtMq;
	    private int dssUbtTot;
	    private int medNumL;
	    private decimal parDesPor;
	    /// <summary>
	    /// pdlNum is the only long field here. CodigoDeLinea declares up to ten digits, which
	    /// covers values above the int limit of 2147483647.
	    /// </summary>
	    private long pdlNum;
		private int parDesPla;
	    private decimal dssUbtPa;
	    private decimal dssImpPa;
	    private int dssUniPa;
	    private string pardesDes;
	    private decimal parDesPC2;
	    private decimal parDesPv;
	    private decimal parDesPv2;
	    private string parDesTipu;
    	/// <summary>
    	/// parDesOPar is an int flag. IsPartida reports true only when it equals exactly 1.
    	/// </summary>
    	private int parDesOPar;
	    private string parDesCmed;
	    private int parDesNumL;
	    private decimal parDesPMOI;
	    private decimal parDesPMeA;
	    private string parDesSubD;
	    private string famDesCod;
	    private string famSDesCod;
	    private decimal parDesEsp;
	    private decimal parDesDen;
	    private string parDesLog;
	    private decimal parDesPd;
        private string descripcion;
        /// <summary>
        /// Parent code and own code of a sub-item. The Codigo setter writes parDesCoH together with
        /// parDesCod, and Copy assigns both fields directly with no change tracking.
        /// </summary>
        private string parDesCoP;
        private string parDesCoH;
        /// <summary>
        /// parDesUniH holds the quantity that Unidades uses for sub-items, while parDesUni serves
        /// work units.
        /// </summary>
        private decimal parDesUniH;
        private int parDesOrden;
        /// <summary>
        /// Initialised here and not in either constructor, so every new instance, however it is
        /// built, starts as a work unit.
        /// </summary>
        private string tipo = TIPO_UNIDAD_OBRA;
        /// <summary>
        /// Capitalised like a property, this field backs HayPadreSucontratado and is set from the
        /// dssCap constructor argument.
        /// </summary>
        private bool DssCap;
        /// <summary>
        /// Graph of string nodes from NGenerics. No constructor sets it, so it stays null until
        /// Grafo is assigned, and neither Copy nor the data contract carries it.
        /// </summary>
        private Graph<string> grafo;
        /// <summary>
        /// Starts empty, but the NombreCompuesto getter overwrites it on every read.
        /// </summary>
        private string _NombreCompuesto = string.Empty;
        /// <summary>
        /// Protected cache for DescripcionDescompuesto_CodigoDescompuesto. The getter rebuilds it
        /// on every read, so a value stored through the setter survives only until the next get.
        /// </summary>
        protected string _descripciondescompuesto_codigodescompuesto;
        #endregion


        #region "Constructore(s)"

        /// <summary>
        /// Builds a blank instance by assigning fields directly, so no setter runs and nothing is
        /// flagged as modified or key-changed. Most strings start empty, numbers start at zero and
        /// HayPadreSucontratado starts false. Tipo comes from the field initialiser as
        /// TIPO_UNIDAD_OBRA, and Grafo stays null.
        /// </summary>
        public Descompuesto()
        {

            obrCod = string.Empty;
            tpreCod = string.Empty;
            capCod = string.Empty;
            parDesCon = 0;
            parDesCod = string.Empty;
            idBaseDatos = string.Empty;
            parDesSit = 1;
            parDesUni = 0.0m;
            parDesCost = 0.0m;
            parDesVent = 0.0m;
            // The access flags start with placeholder characters rather than empty strings, so a
            // blank instance already holds one character in each of these one-character columns.
            parPar = "?";
            parZon = "Z";
            parSubt = "S";
            parUd = " ";
            parPc = " ";
            dsCodL = 0;
            dsAcep = " ";
            dsUniCon = 0.0m;
            dsUniPenEj = 0.0m;
            dsPrepPro = 0.0m;
            dsPv3 = 0.0m;
            dssUniMaq = 0.0m;
            dssUniMo = 0.0m;
            dssUniMt = 0.0m;
            dssUniTot = 0.0m;
            dssImpMaq = 0.0m;
            dssImpMt = 0.0m;
            dssImpMo = 0.0m;
            dssImpTot = 0.0m;
            dssUbtMo = 0;
            dssUbtMt = 0;
            dssUbtMq = 0;
            dssUbtTot = 0;
            medNumL = 0;
            parDesPor = 0.0m;
            pdlNum = 0;
            parDesPla = 0;
            dssUbtPa = 0.0m;
            dssImpPa = 0.0m;
            dssUniPa = 0;
            pardesDes = string.Empty;
            parDesPC2 = 0.0m;
            parDesPv = 0.0m;
            parDesPv2 = 0.0m;
            parDesTipu = string.Empty;
            parDesOPar = 0;
            // A new instance starts out marked for certification by measurement.
            parDesCmed = CERTIFICAR_MEDICION_SI;
            parDesNumL = 0;
            parDesPMOI = 0.0m;
            parDesPMeA = 0.0m;
            parDesSubD = string.Empty;
            famDesCod = string.Empty;
            famSDesCod = string.Empty;
            parDesEsp = 0.0m;
            parDesDen = 0.0m;
            parDesLog = string.Empty;
            parDesPd = 0.0m;
            descripcion = string.Empty;
            parDesCoP = string.Empty;
            parDesCoH = string.Empty;
            parDesUniH = 0.0m;
            parDesCod = string.Empty;
            parDesOrden = 0;
            this.DssCap = false;
        }

        /// <summary>
        /// Fills every field straight from its arguments except idBaseDatos, tipo, grafo and the
        /// two cached display strings, again bypassing the setters, so no change tracking runs.
        /// idBaseDatos stays null and tipo stays TIPO_UNIDAD_OBRA, so code that needs sub-item
        /// behaviour must set Tipo afterwards. The arguments are stored as given, with no null or
        /// length check.
        /// </summary>
        public Descompuesto(string obrCod,
                            string tpreCod,
                            string capCod,
                            int parDesCon,
                            string parDesCod,
                            int parDesSit,
                            decimal parDesUni,
                            decimal parDesCost,
                            decimal parDesVent,
                            string parPar,
                            string parZon,
                            string parSubt,
                            string parUd,
                            string parPc,
                            int dsCodL,
                            string dsAcep,
                            decimal dsUniCon,
                            decimal dsUniPenEj,
                            decimal dsPrepPro,
                            decimal dsPv3,
                            decimal dssUniMaq,
                            decimal dssUniMo,
                            decimal dssUniMt,
                            decimal dssUniTot,
                            decimal dssImpMaq,
                            decimal dssImpMt,
                            decimal dssImpMo,
                            decimal dssImpTot,
                            int dssUbtMo,
                            int dssUbtMt,
                            int dssUbtMq,
                            int dssUbtTot,
                            int medNumL,
                            decimal parDesPor,
                            long pdlNum,
                            int parDesPla,
                            decimal dssUbtPa,
                            decimal dssImpPa,
                            int dssUniPa,
                            string pardesDes,
                            decimal parDesPC2,
                            decimal parDesPv,
                            decimal parDesPv2,
                            string parDesTipu,
                            int parDesOPar,
                            string parDesCmed,
                            int parDesNumL,
                            decimal parDesPMOI,
                            decimal parDesPMeA,
                            string parDesSubD,
                            string famDesCod,
                            string famSDesCod,
                            decimal parDesEsp,
                            decimal parDesDen,
                            string parDesLog,
                            decimal parDesPd,
                            string descripcion,
                            string parDesCoP,
                            string parDesCoH,
                            decimal parDesUniH,
                            int parDesOrden,
                            bool dssCap)
        {

            this.obrCod = obrCod;
            this.tpreCod = tpreCod;
            this.capCod = capCod;
            this.parDesCon = parDesCon;
            this.parDesCod = parDesCod;
            this.parDesSit = parDesSit;
            this.parDesUni = parDesUni;
            this.parDesCost = parDesCost;
            this.parDesVent = parDesVent;
            this.parPar = parPar;
            this.parZon = parZon;
            this.parSubt = parSubt;
            this.parUd = parUd;
            this.parPc = parPc;
            this.dsCodL = dsCodL;
            this.dsAcep = dsAcep;
            this.dsUniCon = dsUniCon;
            this.dsUniPenEj = dsUniPenEj;
            this.dsPrepPro = dsPrepPro;
            this.dsPv3 = dsPv3;
            this.dssUniMaq = dssUniMaq;
            this.dssUniMo = dssUniMo;
            this.dssUniMt = dssUniMt;
            this.dssUniTot = dssUniTot;
            this.dssImpMaq = dssImpMaq;
            this.dssImpMt = dssImpMt;
            this.dssImpMo = dssImpMo;
            this.dssImpTot = dssImpTot;
            this.dssUbtMo = dssUbtMo;
            this.dssUbtMt = dssUbtMt;
            this.dssUbtMq = dssUbtMq;
            this.dssUbtTot = dssUbtTot;
            this.medNumL = medNumL;
            this.parDesPor = parDesPor;
            this.pdlNum = pdlNum;
            this.parDesPla = parDesPla;
            this.dssUbtPa = dssUbtPa;
            this.dssImpPa = dssImpPa;
            this.dssUniPa = dssUniPa;
            this.pardesDes = pardesDes;
            this.parDesPC2 = parDesPC2;
            this.parDesPv = parDesPv;
            this.parDesPv2 = parDesPv2;
            this.parDesTipu = parDesTipu;
            this.parDesOPar = parDesOPar;
            this.parDesCmed = parDesCmed;
            this.parDesNumL = parDesNumL;
            this.parDesPMOI = parDesPMOI;
            this.parDesPMeA = parDesPMeA;
            this.parDesSubD = parDesSubD;
            this.famDesCod = famDesCod;
            this.famSDesCod = famSDesCod;
            this.parDesEsp = parDesEsp;
            this.parDesDen = parDesDen;
            this.parDesLog = parDesLog;
            this.parDesPd = parDesPd;
            this.descripcion = descripcion;
            this.parDesCoP = parDesCoP;
            this.parDesCoH = parDesCoH;
            this.parDesUniH = parDesUniH;
            this.parDesOrden = parDesOrden;
            // The dssCap parameter lands in the DssCap field, which backs HayPadreSucontratado.
            this.DssCap = dssCap;
        }
        #endregion


        #region "Propiedades"

        /// <summary>
        /// Campo asociado: obrCod
        /// Clave Primaria de la Unidad de Obra.
        /// </summary>
        [DataMember(Name = "ProjectId", Order = 10)]
        [EvilAttributes.ValidateMaxLengthAttribute(5, "El largo no puede superar 5 caracteres.")]
        public string Obra
        {
            // Part of the identity key, so this setter raises IsKeyChanged as well as the modified
            // state, as do those of Presupuesto, Capitulo, Contrato and CodigoUnidadObra. Changing
            // it changes GetHashCode, so an instance held in a hashed collection has to be removed
            // before the change and added again after it.
            get { return this.obrCod; }
            set
            {
                // Uses the string inequality operator, so null and empty count as different
                // values, and switching between them is reported as a change.
                if (this.obrCod != value)
                {
                    this.obrCod = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Obra");
                }
            }
        }

        /// <summary>
        /// Campo asociado: tpreCod
        /// Clave Primaria de la Unidad de Obra.
        /// </summary>
        [DataMember(Name = "EstimateId", Order = 20)]
        [EvilAttributes.ValidateMaxLengthAttribute(10, "El largo no puede superar 10 caracteres.")]
        public string Presupuesto
        {
            // Key field exchanged as EstimateId. It follows the same change-only pattern as Obra,
            // so assigning the current value raises neither flag.
            get { return this.tpreCod; }
            set
            {
                if (this.tpreCod != value)
                {
                    this.tpreCod = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Presupuesto");
                }
            }
        }

        /// <summary>
        /// Campo asociado: capCod
        /// Clave Primaria de la Unidad de Obra.
        /// </summary>
        [DataMember(Name = "DivisionId", Order = 30)]
        [EvilAttributes.ValidateMaxLengthAttribute(10, "El largo no puede superar 10 caracteres.")]
        public string Capitulo
        {
            // Key field exchanged as DivisionId with Order 30. An unchanged value raises nothing.
            get { return this.capCod; }
            set
            {
                if (this.capCod != value)
                {
                    this.capCod = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Capitulo");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesCon
        /// Clave Primaria de la Unidad de Obra.
        /// </summary>
        [DataMember(Name = "ContractNum", Order = 40)]
        [EvilAttributes.ValidateMaxLengthAttribute(4, "El largo no puede superar 4 dígitos.")]
        public int Contrato
        {
            // Int key field. GetHashCode folds it in through ToString, so contract 7 contributes
            // the text "7" to the hashed string.
            get { return this.parDesCon; }
            set
            {
                if (this.parDesCon != value)
                {
                    this.parDesCon = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Contrato");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesCod
        /// Clave Primaria de la Unidad de Obra.
        /// </summary>
        [DataMember(Name = "TaskId", Order = 50)]
        [EvilAttributes.ValidateMaxLengthAttribute(15, "El largo no puede superar 15 caracteres.")]
        public string CodigoUnidadObra
        {
            // Always returns parDesCod, whatever Tipo is. Equals and GetHashCode use this value,
            // while Codigo returns parDesCoH for a sub-item.
            get { return this.parDesCod; }
            set
            {
                if(this.parDesCod != value)
                {
                    this.parDesCod = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoUnidadObra");
                }
            }
        }        

        /// <summary>
        /// A view of the code that depends on Tipo, exchanged as TaskCode. For example, with
        /// parDesCod "U01" and parDesCoH "S05", Codigo returns "S05" when Tipo is "2" and "U01"
        /// when Tipo is "1".
        /// </summary>
        [DataMember(Name = "TaskCode", Order = 60)]
        [EvilAttributes.ValidateMaxLengthAttribute(15, "El largo no puede superar 15 caracteres.")]
        public string Codigo
        {
            get
            {
                string ret = string.Empty;

                if (this.Tipo == Descompuesto.TIPO_UNIDAD_OBRA)
                    ret = this.parDesCod;
                else
                    ret = this.parDesCoH;

                return ret;
            }
            // Unlike the other setters, this one makes no equality check. It writes the same value
            // into both parDesCod and parDesCoH and always raises IsKeyChanged and a modified
            // state, even for an unchanged value. Because parDesCod is part of the five-part key,
            // setting Codigo on a sub-item also changes CodigoUnidadObra and therefore the Equals
            // and GetHashCode identity.
            set
            {
                this.parDesCod = value;
                this.parDesCoH = value;
                this.IsKeyChanged = true;
                // The reported name follows the field that the getter reads for the current Tipo,
                // although both fields were just written.
                if (this.Tipo == Descompuesto.TIPO_UNIDAD_OBRA)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ParDesCod");
                else
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ParDesCoH");
            }
        }        
        
        /// <summary>
        /// Campo asociado: IdBaseDatos
        /// </summary>
        [DataMember(Name = "DbPriceId", Order = 70)]
        [EvilAttributes.ValidateMaxLengthAttribute(15, "El largo no puede superar 15 caracteres.")]
        public string IdBaseDatos
        {
            // Not part of the key, so it raises no IsKeyChanged. After the full constructor this
            // getter returns null.
            get { return this.idBaseDatos; }
            set
            {
                if(this.idBaseDatos != value)
                {
                    this.idBaseDatos = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdBaseDatos");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesSit
        /// Situacion de la Unidad de Obra.
        /// </summary>
        [DataMember(Name = "Status", Order = 80)]
        public int Situacion
        {
            // Status code exchanged as Status. It starts at 1 from the default constructor.
            get { return this.parDesSit; }
            set
            {
                if(this.parDesSit != value)
                {
                    this.parDesSit = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Situacion");
                }
            }
        }
        
        /// <summary>
        /// Work-unit quantity exchanged as Quantity with Order 90. Its setter reports
        /// "UnidadesUnidadObra", whereas Unidades reports "ParDesUni" for the same field.
        /// </summary>
        [DataMember(Name = "Quantity", Order = 90)]
        [EvilAttributes.ValidateMaxLengthAttribute(11, "El largo no puede superar 11 dígitos.")]
        public decimal UnidadesUnidadObra
        {
            get { return this.parDesUni; }
            set 
            {
                if(this.parDesUni != value)
                {
                    this.parDesUni = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesUnidadObra");
                }
            }
        }

        /// <summary>
        /// Not a DataMember, so it stays out of the data contract. Serialized payloads carry the
        /// two underlying quantities, Quantity and SubTaskQuantity, instead.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(11, "El largo no puede superar 11 dígitos.")]
        public decimal Unidades
        {
            // Chooses by Tipo: work units read parDesUni, and any other Tipo value, not only
            // TIPO_SUB_DESCOMP, reads UnidadesSubdescompuesto.
            get 
            {
                if (this.Tipo == Descompuesto.TIPO_UNIDAD_OBRA)
                    return UnidadesUnidadObra;
                else
                    return UnidadesSubdescompuesto;
            }
            set 
            {
                // For work units it writes parDesUni directly, bypassing the UnidadesUnidadObra
                // setter, so the change is reported once under "ParDesUni".
                if (this.Tipo == Descompuesto.TIPO_UNIDAD_OBRA)
                {
                    if (this.parDesUni != value)
                    {
                        this.parDesUni = value;
                        this.ChangePersistenceState(PersistenceStateEnum.Modified, "ParDesUni");
                    }
                }
                else
                {
                    // For sub-items it goes through the UnidadesSubdescompuesto setter, which
                    // already reports "UnidadesSubdescompuesto". The following call then reports
                    // "ParDesUniH" as well, so one change yields two modified notifications.
                    if (UnidadesSubdescompuesto != value)
                    {
                        UnidadesSubdescompuesto = value;
                        this.ChangePersistenceState(PersistenceStateEnum.Modified, "ParDesUniH");
                    }
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesCost
        /// Campo utilizado para guardar el valor calculado del CostoReal de la U.O. al sobrecargar durante la Certificacion.
        /// </summary>
        [DataMember(Name = "ActualCost", Order = 100)]
        [EvilAttributes.ValidateMaxLengthAttribute(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioCostoReal
        {
            // Exchanged as ActualCost with Order 100, the same Order as SubcontractorLabor.
            // DataContractSerializer places members that share an Order in alphabetical order of
            // their names.
            get { return this.parDesCost; }
            set
            {
                if(this.parDesCost != value)
                {
                    this.parDesCost = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified,"PrecioCostoReal");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesVent
        /// Campo utilizado para guardar el valor manual del Precio de Venta al sobrecargar durante la Certificacion.
        /// </summary>
        [DataMember(Name = "ManualSalePrice", Order = 110)]
        [EvilAttributes.ValidateMaxLengthAttribute(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioVentaManual
        {
            // Shares Order 110 with SubcontractorMaterial, so the serializer falls back to
            // alphabetical order by member name for the pair.
            get { return this.parDesVent; }
            set
            {
                if(this.parDesVent != value)
                {
                    this.parDesVent = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioVentaManual");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parPar
        /// Campo que contiene los permisos de acceso a la Partida
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(1, "El largo no puede superar 1 caracteres.")]
        public string AccesoParticular
        {
            // None of the five access properties has a DataMember, so none of them is part of the
            // Task data contract.
            get { return this.parPar; }
            set
            {
                if(this.parPar != value)
                {
                    this.parPar = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "AccesoParticular");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parZon
        /// Campo que contiene los permisos de acceso a la Zonificacion
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(1, "El largo no puede superar 1 caracteres.")]
        public string AccesoZonificacion
        {
            // Defaults to "Z" from the default constructor. Its length attribute allows one
            // character.
            get { return this.parZon; }
            set
            {
                if(this.parZon != value)
                {
                    this.parZon = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "AccesoZonificacion");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parSubt
        /// Campo que contiene los permisos de acceso a la Descomposicion de la Partida.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(1, "El largo no puede superar 1 caracteres.")]
        public string AccesoSubcontratas
        {
            // Defaults to "S" from the default constructor and is outside the data contract.
            get { return this.parSubt; }
            set
            {
                if(this.parSubt != value)
                {
                    this.parSubt = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "AccesoSubcontratas");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parUd
        /// Campo que contiene los permisos de acceso a las Unidades de Medida.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(1, "El largo no puede superar 1 caracteres.")]
        public string AccesoUnidadesDeMedida
        {
            // Defaults to a single space rather than an empty string.
            get { return this.parUd; }
            set
            {
                if(this.parUd != value)
                {
                    this.parUd = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "AccesoUnidadesDeMedida");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parPc
        /// Campo que contiene los permisos de acceso al Precio Costo.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(1, "El largo no puede superar 1 caracteres.")]
        public string AccesoPrecioCosto
        {
            // Also defaults to a single space from the default constructor.
            get { return this.parPc; }
            set
            {
                if(this.parPc != value)
                {
                    this.parPc = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "AccesoPrecioCosto");
                }
            }
        }

        /// <summary>
        /// Campo asociado: dsCodL
        /// Ultima linea de la subdescripcion de la Unidad de Obra.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(3, "El largo no puede superar 3 dígitos.")]
        public int UltimaLineaSubDescripcion
        {
            // Reports its change as "DsCodL", the field name, rather than the property name that
            // most setters here use.
            get { return this.dsCodL; }
            set
            {
                if(this.dsCodL != value)
                {
                    this.dsCodL = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DsCodL");
                }
            }
        }

        /// <summary>
        /// Campo asociado: dsAcep
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(1, "El largo no puede superar 1 caracteres.")]
        public string Aceptado
        {
            // Defaults to a single space and carries no DataMember.
            get { return this.dsAcep; }
            set
            {
                if(this.dsAcep != value)
                {
                    this.dsAcep = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Aceptado");
                }
            }
        }

        /// <summary>
        /// Campo asociado: dsUniCon
        /// Unidades adjudicadas contractualmente.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(11, "El largo no puede superar 11 dígitos.")]
        public decimal UnidadesContratadas
        {
            // The contracted quantity is kept apart from the budgeted parDesUni; no member here
            // derives one from the other.
            get { return this.dsUniCon; }
            set
            {
                if(this.dsUniCon != value)
                {
                    this.dsUniCon = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesContratadas");
                }
            }
        }

        /// <summary>
        /// Campo asociado: dsUniPenEj
        /// Unidades pendientes de ejecucion.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(11, "El largo no puede superar 11 dígitos.")]
        public decimal UnidadesPendientesEjecucion
        {
            // Stored exactly as given. Nothing in this class keeps it consistent with
            // UnidadesContratadas or Unidades.
            get { return this.dsUniPenEj; }
            set
            {
                if(this.dsUniPenEj != value)
                {
                    this.dsUniPenEj = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesPendientesEjecucion");
                }
            }
        }

        /// <summary>
        /// Campo asociado: dsPrepPro
        /// Precio proyecto en caso de sobrecarga
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioPrevistoEnProyecto
        {
            // Only stored: it is not derived from the other price fields and is not in the data
            // contract.
            get { return this.dsPrepPro; }
            set
            {
                if(this.dsPrepPro != value)
                {
                    this.dsPrepPro = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioPrevistoEnProyecto");
                }
            }
        }

        /// <summary>
        /// Campo asociado: dsPv3
        /// Precio de venta 3.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioVenta3
        {
            // A third sale price, outside the data contract and separate from PrecioVenta and
            // PrecioVentaPartida.
            get { return this.dsPv3; }
            set
            {
                if(this.dsPv3 != value)
                {
                    this.dsPv3 = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioVenta3");
                }
            }
        }

        /// <summary>
        /// Campo asociado: dssUniMaq
        /// Unidades de sub.maquina.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(11, "El largo no puede superar 11 dígitos.")]
        public decimal UnidadesSubcontrataMaquinaria
        {
            // Reports the change as "UnidadesSubcontratadasMaquinaria", which is spelled
            // differently from this property's name, so anything keyed on the reported name must
            // use that spelling.
            get { return this.dssUniMaq; }
            set
            {
                if(this.dssUniMaq != value)
                {
                    this.dssUniMaq = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesSubcontratadasMaquinaria");
                }
            }
        }

        /// <summary>
        /// Campo asociado: dssUniMo
        /// Unidades de sub.m.o.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(11, "El largo no puede superar 11 dígitos.")]
        public decimal UnidadesSubcontrataManoObra
        {
            // The four subcontract quantity properties are decimal and outside the data contract,
            // unlike the int Subcontrata members below, which are exchanged.
            get { return this.dssUniMo; }
            set
            {
                if(this.dssUniMo != value)
                {
                    this.dssUniMo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesSubcontrataManoObra");
                }
            }
        }

        /// <summary>
        /// Campo asociado: dssUniMt
        /// Unidades de sub.materi.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(11, "El largo no puede superar 11 dígitos.")]
        public decimal UnidadesSubcontrataMaterial
        {
            // Also reports a spelling, "UnidadesSubcontratadasMaterial", that differs from the
            // property name.
            get { return this.dssUniMt; }
            set
            {
                if(this.dssUniMt != value)
                {
                    this.dssUniMt = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesSubcontratadasMaterial");
                }
            }
        }

        /// <summary>
        /// Campo asociado: dssUniTot
        /// Unidades de sub. total.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(11, "El largo no puede superar 11 dígitos.")]
        public decimal UnidadesSubcontrataTotal
        {
            // A stored total: nothing here adds the machinery, labour and material quantities into
            // it.
            get { return this.dssUniTot; }
            set
            {
                if(this.dssUniTot != value)
                {
                    this.dssUniTot = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesSubcontrataTotal");
                }
            }
        }

        /// <summary>
        /// Campo asociado: dssImpMaq
        /// Importe Subc. Maquinaria.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(17, "El largo no puede superar 17 dígitos.")]
        public decimal ImporteSubcontrataMaquinaria
        {
            // The subcontract amounts are stored rather than computed from quantity and price, and
            // they stay outside the data contract.
            get { return this.dssImpMaq; }
            set
            {
                if(this.dssImpMaq != value)
                {
                    this.dssImpMaq = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified,"ImporteSubcontrataMaquinaria");
                }
            }
        }

        /// <summary>
        /// Campo asociado: dssImpMt
        /// Importe Subc. Material.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(17, "El largo no puede superar 17 dígitos.")]
        public decimal ImporteSubcontrataMaterial
        {
            // Stored independently of UnidadesSubcontrataMaterial; no price links the two.
            get { return this.dssImpMt; }
            set
            {
                if(this.dssImpMt != value)
                {
                    this.dssImpMt = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteSubcontrataMaterial");
                }
            }
        }

        /// <summary>
        /// Campo asociado: dssImpMo
        /// Importe Subc. Mano de Obra.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(17, "El largo no puede superar 17 dígitos.")]
        public decimal ImporteSubcontrataManoObra
        {
            // Stored independently of UnidadesSubcontrataManoObra.
            get { return this.dssImpMo; }
            set
            {
                if(this.dssImpMo != value)
                {
                    this.dssImpMo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteSubcontrataManoObra");
                }
            }
        }

        /// <summary>
        /// Campo asociado: dssImpTot
        /// Importe Subc. Total.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(17, "El largo no puede superar 17 dígitos.")]
        public decimal ImporteSubcontrataTotal
        {
            // A stored total: nothing in this class adds the three amounts above into it.
            get { return this.dssImpTot; }
            set
            {
                if(this.dssImpTot != value)
                {
                    this.dssImpTot = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteSubcontrataTotal");
                }
            }
        }

        /// <summary>
        /// Int member exchanged as SubcontractorLabor. It shares Order 100 with ActualCost.
        /// </summary>
        [DataMember(Name = "SubcontractorLabor", Order = 100)]
        public int SubcontrataManoObra
        {
            get { return this.dssUbtMo; }
            set
            {
                if(this.dssUbtMo != value)
                {
                    this.dssUbtMo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SubcontrataManoObra");
                }
            }
        }

        /// <summary>
        /// Exchanged as SubcontractorMaterial with Order 110, which ManualSalePrice also uses.
        /// </summary>
        [DataMember(Name = "SubcontractorMaterial", Order = 110)]
        public int SubcontrataMaterial
        {
            get { return this.dssUbtMt; }
            set
            {
                if(this.dssUbtMt != value)
                {
                    this.dssUbtMt = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SubcontrataMaterial");
                }
            }
        }

        /// <summary>
        /// Exchanged as SubcontractorEquipment with Order 120; the change is reported as
        /// "SubcontrataMaquinaria".
        /// </summary>
        [DataMember(Name = "SubcontractorEquipment", Order = 120)]
        public int SubcontrataMaquinaria
        {
            get { return this.dssUbtMq; }
            set
            {
                if(this.dssUbtMq != value)
                {
                    this.dssUbtMq = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SubcontrataMaquinaria");
                }
            }
        }

        /// <summary>
        /// Exchanged as SubcontractorTotal. Like the other Subcontrata ints, it is stored and not
        /// computed from them.
        /// </summary>
        [DataMember(Name = "SubcontractorTotal", Order = 130)]
        public int SubcontrataTotal
        {
            get { return this.dssUbtTot; }
            set
            {
                if(this.dssUbtTot != value)
                {
                    this.dssUbtTot = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SubcontrataTotal");
                }
            }
        }

        /// <summary>
        /// Campo asociado: medNumL
        /// Numero de lineas del Subfile, solo válido si parPar es v.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(4, "El largo no puede superar 4 dígitos.")]
        public int NumeroDeLineasSubfile
        {
            // A line count outside the data contract, stored without reference to
            // AccesoParticular.
            get { return this.medNumL; }
            set
            {
                if(this.medNumL != value)
                {
                    this.medNumL = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroDeLineasSubfile");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesPor
        /// Porcentaje de Retencion.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(5, "El largo no puede superar 5 dígitos.")]
        public decimal PorcentajeDeRetencion
        {
            // A percentage stored as a decimal. Nothing here limits its range, so 15 and 0.15 are
            // both accepted as given.
            get { return this.parDesPor; }
            set
            {
                if(this.parDesPor != value)
                {
                    this.parDesPor = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PorcentajeDeRetencion");
                }
            }
        }

        [DataMember(Name = "Line", Order = 65)]
        [EvilAttributes.ValidateMaxLengthAttribute(10, "El largo no puede superar 10 dígitos.")]
        public long CodigoDeLinea
        {
            // Exchanged as Line with Order 65, which places it between TaskCode at 60 and the
            // description members at 66.
            get { return this.pdlNum; }
            set
            {
                if(this.pdlNum != value)
                {
                    this.pdlNum = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoDeLinea");
                }
            }
        }

        [EvilAttributes.ValidateMaxLengthAttribute(5, "El largo no puede superar 5 dígitos.")]
        public int CodigoDePlanificacion
        {
            // A planning code outside the data contract, stored as given.
            get { return this.parDesPla; }
            set
            {
                if(this.parDesPla != value)
                {
                    this.parDesPla = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoDePlanificacion");
                }
            }
        }

        /// <summary>
        /// Campo asociado: dssUbtPa
        /// Partida a la que pertenece el subdescompuesto.
        /// En el descompuesto su valor se forza a cero
        /// En las unidades de obra/subdescompuestos su valor se forza a 1
        /// </summary>
        [DataMember(Name="Resource", Order =140)]
        [EvilAttributes.ValidateMaxLengthAttribute(11, "El largo no puede superar 11 dígitos.")]
        public decimal Partida
        {
            // Exchanged as Resource. Although the name suggests a count, it is decimal, and the
            // setter stores whatever value it receives without forcing it to 0 or 1.
            get { return this.dssUbtPa; }
            set
            {
                if(this.dssUbtPa != value)
                {
                    this.dssUbtPa = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Partida");
                }
            }
        }

        /// <summary>
        /// Campo asociado: dssImpPa
        /// </summary>
        [DataMember(Name="ResourceTotal", Order =150)]
        [EvilAttributes.ValidateMaxLengthAttribute(17, "El largo no puede superar 17 dígitos.")]
        public decimal ImportePartida
        {
            // Exchanged as ResourceTotal with Order 150. It is stored and not computed from
            // Partida or the prices.
            get { return this.dssImpPa; }
            set
            {
                if(this.dssImpPa != value)
                {
                    this.dssImpPa = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImportePartida");
                }
            }
        }

        /// <summary>
        /// Campo asociado: dssUniPa
        /// Campo para indicar el numero de Unidades de la Partida
        /// No se modifica por parte del usuario.
        /// La aplicación lo utiliza para enviar la cantidad de unidades.
        /// A la Unidad de Obra/Subdescompuesto se le forza a valor 1.
        /// </summary>
        [DataMember(Name="ResourceQty", Order =160)]
        public int UnidadesPartida
        {
            // Int quantity exchanged as ResourceQty. As with Partida, the setter stores any value
            // without forcing it.
            get { return this.dssUniPa; }
            set
            {
                if(this.dssUniPa != value)
                {
                    this.dssUniPa = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesPartida");
                }
            }
        }

        [DataMember(Name = "Description", Order = 66)]
        [EvilAttributes.ValidateMaxLengthAttribute(200, "El largo no puede superar 200 caracteres.")]
        public string Descripcion
        {
            // Short description exchanged as Description. Both display strings below prepend it to
            // a code in brackets.
            get { return this.pardesDes; }
            set
            {
                if(this.pardesDes != value)
                {
                    this.pardesDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesPC2
        /// </summary>
        [DataMember(Name="ResourceCostPrice", Order =170)]
        [EvilAttributes.ValidateMaxLengthAttribute(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioCostoPartida
        {
            // Exchanged as ResourceCostPrice and stored as given.
            get { return this.parDesPC2; }
            set
            {
                if(this.parDesPC2 != value)
                {
                    this.parDesPC2 = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioCostoPartida");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesPv
        /// </summary>
        [DataMember(Name="SalePrice", Order =180)]
        [EvilAttributes.ValidateMaxLengthAttribute(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioVenta
        {
            // Sale price exchanged as SalePrice. It is independent of PrecioVentaManual and
            // PrecioVenta3.
            get { return this.parDesPv; }
            set
            {
                if(this.parDesPv != value)
                {
                    this.parDesPv = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioVenta");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesPv2
        /// </summary>
        [DataMember(Name="ResourceSalePrice", Order =190)]
        [EvilAttributes.ValidateMaxLengthAttribute(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioVentaPartida
        {
            // Exchanged as ResourceSalePrice and stored separately from PrecioVenta.
            get { return this.parDesPv2; }
            set
            {
                if(this.parDesPv2 != value)
                {
                    this.parDesPv2 = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioVentaPartida");
                }
            }
        }

        [DataMember(Name = "TaskType", Order = 68)]
        [EvilAttributes.ValidateMaxLengthAttribute(3, "El largo no puede superar 3 caracteres.")]
        public string TipoDescompuesto
        {
            // A free three-character type code exchanged as TaskType. It is distinct from Tipo,
            // which alone drives the choice between work-unit and sub-item logic.
            get { return this.parDesTipu; }
            set
            {
                if(this.parDesTipu != value)
                {
                    this.parDesTipu = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoDescompuesto");
                }
            }
        }
        
        /// <summary>
        /// Campo asociado: parDesOPar
        /// </summary>
        [DataMember(Name = "IsResourceType", Order = 139)]
        public int EsPartida
        {
            // Int flag behind IsPartida: only the value 1 reads as true there, so 2 or -1 read as
            // false. It is exchanged as IsResourceType with Order 139, which IsResource also uses.
            get { return this.parDesOPar; }
            set
            {
                if(this.parDesOPar != value)
                {
                    this.parDesOPar = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EsPartida");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesCmed
        /// Campo que indicará si la unidad de Obra se podrá ser medida en el proceso de 
        /// Cerfificación.
        /// </summary>
        [DataMember(Name="Certification" ,Order = 200)]
        [EvilAttributes.ValidateMaxLengthAttribute(1, "El largo no puede superar 1 caracteres.")]
        public string CertificacionPorMediciones
        {
            // Defaults to CERTIFICAR_MEDICION_SI. The setter accepts any string, not only the two
            // declared constants.
            get { return this.parDesCmed; }
            set
            {
                if(this.parDesCmed != value)
                {
                    this.parDesCmed = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CertificacionPorMediciones");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesNumL
        /// Campo que me indica el numero de lineas en la descripcion
        /// Se utiliza para dimensionar los recuadros de descripcion
        /// en el informe de salida de pdf.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(3, "El largo no puede superar 3 dígitos.")]
        public int NumeroDeLineasDescripcion
        {
            // A stored line count. Nothing here derives it from Descripcion or DescripcionLarga.
            get { return this.parDesNumL; }
            set
            {
                if(this.parDesNumL != value)
                {
                    this.parDesNumL = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroDeLineasDescripcion");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesPMOI
        /// Campo que me indica el porcentaje de Mano de Obra Indirecta
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(5, "El largo no puede superar 5 dígitos.")]
        public decimal PorcentajeManoObraIndirecta
        {
            // A percentage stored as given, without range checks.
            get { return this.parDesPMOI; }
            set
            {
                if(this.parDesPMOI != value)
                {
                    this.parDesPMOI = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PorcentajeManoObraIndirecta");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesPMeA
        /// Campo que me indica el porcentaje de Total Absoluto
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(5, "El largo no puede superar 5 dígitos.")]
        public decimal PorcentajeTotalAbsoluto
        {
            // Stored as given; it is not derived from any other field.
            get { return this.parDesPMeA; }
            set
            {
                if(this.parDesPMeA != value)
                {
                    this.parDesPMeA = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PorcentajeTotalAbsoluto");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesSubD
        /// Campo que me indica si existen más lineas de descripcion
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(1, "El largo no puede superar 1 caracteres.")]
        public string TieneDescripcionDeSubcontrata
        {
            // One-character flag, empty by default, stored as given.
            get { return this.parDesSubD; }
            set
            {
                if(this.parDesSubD != value)
                {
                    this.parDesSubD = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TieneDescripcionDeSubcontrata");
                }
            }
        }

        /// <summary>
        /// Campo asociado: famDesCod
        /// Campo que me indica la Familia
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(5, "El largo no puede superar 5 caracteres.")]
        public string CodigoFamilia
        {
            // Kept alongside CodigoSubFamilia; nothing here checks that the sub-family belongs to
            // this family.
            get { return this.famDesCod; }
            set
            {
                if(this.famDesCod != value)
                {
                    this.famDesCod = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoFamilia");
                }
            }
        }

        /// <summary>
        /// Campo asociado: famSDesCod
        /// Campo que me indica la Sub-Familia
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(5, "El largo no puede superar 5 caracteres.")]
        public string CodigoSubFamilia
        {
            // Defaults to empty and is stored independently of CodigoFamilia.
            get { return this.famSDesCod; }
            set
            {
                if(this.famSDesCod != value)
                {
                    this.famSDesCod = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoSubFamilia");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesEsp
        /// Espesor de la U.O.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(5, "El largo no puede superar 5 dígitos.")]
        public decimal Espesor
        {
            // Thickness and density are stored independently, and no quantity in this class is
            // derived from them.
            get { return this.parDesEsp; }
            set
            {
                if(this.parDesEsp != value)
                {
                    this.parDesEsp = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Espesor");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesDen
        /// Densidad de la U.O.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(5, "El largo no puede superar 5 dígitos.")]
        public decimal Densidad
        {
            // Defaults to zero in the default constructor and is stored as given.
            get { return this.parDesDen; }
            set
            {
                if(this.parDesDen != value)
                {
                    this.parDesDen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Densidad");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesLog
        /// Ruta del logotipo.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(60, "El largo no puede superar 60 caracteres.")]
        public string RutaLogotipo
        {
            // Stored as a string of up to 60 characters; the class never opens or checks the path.
            get { return this.parDesLog; }
            set
            {
                if(this.parDesLog != value)
                {
                    this.parDesLog = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "RutaLogotipo");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesPd
        /// Producción diaria de la U.O.
        /// </summary>
        [EvilAttributes.ValidateMaxLengthAttribute(11, "El largo no puede superar 11 dígitos.")]
        public decimal ProduccionDiara
        {
            // Daily production stored as a decimal without range checks.
            get { return this.parDesPd; }
            set
            {
                if(this.parDesPd != value)
                {
                    this.parDesPd = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ProduccionDiara");
                }
            }
        }

        [DataMember(Name = "LargeDescription", Order = 67)]
        [EvilAttributes.ValidateMaxLengthAttribute(4000, "El largo no puede superar 4000 caracteres.")]
        public string DescripcionLarga
        {
            // Long description exchanged as LargeDescription with Order 67. Neither display string
            // uses it.
            get { return this.descripcion; }
            set
            {
                if(this.descripcion != value)
                {
                    this.descripcion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescripcionLarga");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesCoP
        /// Clave Primaria de la Unidad de Obra.
        /// </summary>
        [DataMember(Name = "ParentId", Order = 85)]
        [EvilAttributes.ValidateMaxLengthAttribute(15, "El largo no puede superar 15 caracteres.")]
        public string CodigoPadreSubdescompuesto
        {
            // Parent code of a sub-item, exchanged as ParentId. Its setter raises IsKeyChanged
            // because Equals and GetHashCode include this code for sub-items.
            get { return this.parDesCoP; }
            set
            {
                if(this.parDesCoP != value)
                {
                    this.parDesCoP = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoPadreSubdescompuesto");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesCoH
        /// Clave Primaria de la Unidad de Obra.
        /// </summary>
        [DataMember(Name = "SubTaskId", Order = 86)]
        [EvilAttributes.ValidateMaxLengthAttribute(15, "El largo no puede superar 15 caracteres.")]
        public string CodigoSubdescompuesto
        {
            // The sub-item's own code. The Codigo setter also writes it, and then reports the
            // change as "ParDesCoH" rather than under this property's name.
            get { return this.parDesCoH; }
            set
            {
                if(this.parDesCoH != value)
                {
                    this.parDesCoH = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoSubdescompuesto");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesUniH
        /// Unidades del subdescompuesto.
        /// </summary>
        [DataMember(Name="SubTaskQuantity", Order =91)]
        [EvilAttributes.ValidateMaxLengthAttribute(11, "El largo no puede superar 11 dígitos.")]
        public decimal UnidadesSubdescompuesto
        {
            // Exchanged as SubTaskQuantity. Unidades reaches this setter for sub-items and then
            // adds its own "ParDesUniH" notification.
            get { return this.parDesUniH; }
            set
            {
                if(this.parDesUniH != value)
                {
                    this.parDesUniH = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesSubdescompuesto");
                }
            }
        }

        /// <summary>
        /// Campo asociado: parDesOrden
        /// Orden de la U.O. en el Presupuesto
        /// </summary>
        [DataMember(Name = "ORder", Order = 210)]
        [EvilAttributes.ValidateMaxLengthAttribute(3, "El largo no puede superar 3 dígitos.")]
        public int Orden
        {
            // Position within the budget, exchanged under the contract name "ORder"; that
            // mixed-case spelling is the element name the serializer writes.
            get { return this.parDesOrden; }
            set
            {
                if(this.parDesOrden != value)
                {
                    this.parDesOrden = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Orden");
                }
            }
        }

        /// <summary>
        /// Campo asociado: Tipo
        /// Tipo de Objeto Visualización.
        /// </summary>
        [DataMember(Name = "Type" , Order = 69)]
        public string Tipo
        { 
            // Plain field access with no equality check and no ChangePersistenceState call, so
            // switching Tipo is never reported as a modification. It still switches Codigo and
            // Unidades to the other pair of fields and changes Equals and GetHashCode. Any value
            // other than "1" behaves as a sub-item in Codigo and Unidades, but the sub-item keys
            // join Equals and GetHashCode only when the value is "2".
            get { return this.tipo; }
            set
            {
                this.tipo = value;
            }
        }

        #region "Nuevos campos v3"

        /// <summary>
        /// Campo asociado: dssCap
        /// Campo que identifica si este subdescompuesto depende de un padre subcontratado o no ( nuevo en v3)
        /// </summary>
        [DataMember(Name = "HasSubcontractParent", Order = 220)]
        public bool HayPadreSucontratado
        {
            // Exchanged as HasSubcontractParent with Order 220, the highest Order in the contract.
            get { return this.DssCap; }
            set
            {
                if(this.DssCap != value)
                {
                    this.DssCap = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified,"HayPadreSucontratado");
                }
            }
        }

        /// <summary>
        /// No change tracking and no DataMember, so assigning a graph never marks the object as
        /// modified.
        /// </summary>
        public Graph<string> Grafo
        {
            get { return grafo; }
            set { grafo = value; }
        }
        
        #endregion

        #region "alertColumns"

        /// <summary>
        /// Derived from EsPartida: 1 gives true and any other value gives false. It is exchanged as
        /// IsResource with Order 139, the same Order as IsResourceType.
        /// </summary>
        [DataMember(Name = "IsResource", Order = 139)]
        public bool IsPartida
        {
            get { return this.EsPartida == 1 ? true : false; }
            // Empty setter: it lets the serializer assign the member on deserialization, but the
            // value is dropped and the getter recomputes it from EsPartida.
            set { ; }
        }

        /// <summary>
        /// Shares Order 66 with Description and readonly_DescriptionAndCode. With equal Order, the
        /// serializer sorts these three by name.
        /// </summary>
        [DataMember(Name="readonly_DescriptionAndId", Order=66)]
        public string DescripcionDescompuesto_CodigoDescompuesto
        {
            get
            {
                // Rebuilds the cache on every read from Descripcion and the Codigo that matches
                // Tipo. For example, Descripcion "Muro", Tipo "2" and parDesCoH "S05" give "Muro
                // [S05]". A null Descripcion concatenates as empty, giving " [S05]".
                _descripciondescompuesto_codigodescompuesto = this.Descripcion + " [" + this.Codigo + "]";
                return _descripciondescompuesto_codigodescompuesto;
            }
            set
            {
                // Stores the value, but the next read replaces it with the rebuilt string.
                _descripciondescompuesto_codigodescompuesto = value;
            }
        }

        [DataMember(Name = "readonly_DescriptionAndCode", Order = 66)]
        public string NombreCompuesto
        {
            get
            {
                // Always uses CodigoUnidadObra, so for a sub-item it shows parDesCod where
                // DescripcionDescompuesto_CodigoDescompuesto shows parDesCoH. For example,
                // Descripcion "Muro" and parDesCod "U01" give "Muro [U01]" for either Tipo.
                _NombreCompuesto = this.Descripcion + " [" + this.CodigoUnidadObra + "]";
                return _NombreCompuesto;
            }
            set
            {
                // Overwritten by the next get, like the other display string.
                _NombreCompuesto = value;
            }
        }
        #endregion

        #endregion

        #region "Metodos Generados"
        
        /// <summary>
        /// Two items are equal when the five key fields match: Obra, Presupuesto, Capitulo,
        /// Contrato and CodigoUnidadObra. When either item's Tipo is TIPO_SUB_DESCOMP,
        /// CodigoPadreSubdescompuesto and CodigoSubdescompuesto must also match, so a sub-item
        /// never equals its work unit. A null or non-Descompuesto argument gives false. Each key field is read
        /// with Equals on this instance, so a null key string here throws NullReferenceException.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool resultadoComparacion = false;

            // The is test rejects null and other types before any cast, so the later as casts
            // never yield null.
            if (	obj is Descompuesto)
            {
                // Each key is compared through the other object's public getters, which return the
                // same fields, and the && chain stops at the first mismatch. Contrato compares
                // ints, so only the string keys can throw on null.
                resultadoComparacion = this.obrCod.Equals((obj as Descompuesto).Obra) &&
                                this.tpreCod.Equals((obj as Descompuesto).Presupuesto) &&
                                this.capCod.Equals((obj as Descompuesto).Capitulo) &&
                                this.parDesCon.Equals((obj as Descompuesto).Contrato) &&
                                this.parDesCod.Equals((obj as Descompuesto).CodigoUnidadObra);

                // The sub-item keys are compared only when either instance is a sub-item. Two
                // work units with different CodigoSubdescompuesto values still compare equal.
                if (this.Tipo == Descompuesto.TIPO_SUB_DESCOMP || (obj as Descompuesto).Tipo == Descompuesto.TIPO_SUB_DESCOMP)
                {
                    // Extends the result already computed, so a mismatch in the five base keys
                    // stays false even when the sub-item codes agree.
                    resultadoComparacion = resultadoComparacion &&
                                           this.parDesCoP.Equals((obj as Descompuesto).CodigoPadreSubdescompuesto) &&
                                           this.parDesCoH.Equals((obj as Descompuesto).CodigoSubdescompuesto);
                }
            }

            return resultadoComparacion;
        }

        ///<summary>
        /// El método GetHashCode es reemplazado con la finalidad de restringir
        /// la creación de objetos con los mismos valores miembro.
        /// El set de valores utilizados para la creación del Hash del objeto es:
        /// obrCod + tpreCod + capCod + parDesCon + parDesCod
        /// Esta composición es la clave primaria de este objeto de negocios.
        /// </summary>
        public override int GetHashCode()
        {
            // Hashes the concatenated key text rather than combining separate field hashes. For
            // example, Obra "O1", Presupuesto "P1", Capitulo "C1", Contrato 7 and CodigoUnidadObra
            // "U1" give "O1P1C17U1". Concatenation drops the boundaries, so keys ("A","BC") and
            // ("AB","C") hash alike, which only adds collisions. Null strings concatenate as
            // empty, so unlike Equals this does not throw on a null key.
            int hashCode = this.getSHA1(this.obrCod +
                                        this.tpreCod +
                                        this.capCod +
                                        this.parDesCon.ToString() +
                                        this.parDesCod).GetHashCode();

            // Only this instance's Tipo matters here, and only TIPO_SUB_DESCOMP adds the parent
            // and sub-item codes. Changing Tipo, a key or these codes changes the hash, so an
            // instance must not be mutated while it sits in a hash-based set or dictionary.
            if (this.Tipo == Descompuesto.TIPO_SUB_DESCOMP)
            {
                // Adds the second hash to the first. In C#'s default unchecked context, a sum that
                // overflows wraps around instead of throwing.
                hashCode += getSHA1(this.parDesCoP +
                                    this.CodigoSubdescompuesto).GetHashCode();
            }
            return hashCode;
        }

        /// <summary>
        /// Metodo utilizado para copiar los datos del objeto
        /// asociado a la clase en memoria -aka cache- en el
        /// cliente - solo los datos modificados.
        /// </summary>
        /// <param name="objBO"></param>
        public override void Copy(BusinessObject objBO)
        {
            // Direct cast: an argument of another BusinessObject type throws InvalidCastException.
            // A null argument passes the cast but throws NullReferenceException at the first read
            // below.
            Descompuesto temp = (Descompuesto)objBO;

            // Goes through the property setters, so only values that differ raise
            // ChangePersistenceState, and differing key values also raise IsKeyChanged. Copying
            // identical data therefore leaves this instance unflagged.
            this.Obra = temp.Obra;
            this.Presupuesto = temp.Presupuesto;
            this.Capitulo = temp.Capitulo;
            this.Contrato = temp.Contrato;
            // Copies CodigoUnidadObra rather than Codigo. parDesCoH is left to the direct field
            // assignment below, and the Codigo setter, which always flags, never runs.
            this.CodigoUnidadObra = temp.CodigoUnidadObra;
            this.Situacion = temp.Situacion;
            this.UnidadesUnidadObra = temp.UnidadesUnidadObra;
            this.PrecioCostoReal = temp.PrecioCostoReal;
            this.PrecioVentaManual = temp.PrecioVentaManual;
            this.AccesoParticular = temp.AccesoParticular;
            this.AccesoZonificacion = temp.AccesoZonificacion;
            this.AccesoSubcontratas = temp.AccesoSubcontratas;
            this.AccesoUnidadesDeMedida = temp.AccesoUnidadesDeMedida;
            this.AccesoPrecioCosto = temp.AccesoPrecioCosto;
            this.UltimaLineaSubDescripcion = temp.UltimaLineaSubDescripcion;
            this.Aceptado = temp.Aceptado;
            this.UnidadesContratadas = temp.UnidadesContratadas;
            this.UnidadesPendientesEjecucion = temp.UnidadesPendientesEjecucion;
            this.PrecioPrevistoEnProyecto = temp.PrecioPrevistoEnProyecto;
            this.PrecioVenta3 = temp.PrecioVenta3;
            this.UnidadesSubcontrataMaquinaria = temp.UnidadesSubcontrataMaquinaria;
            this.UnidadesSubcontrataManoObra = temp.UnidadesSubcontrataManoObra;
            this.UnidadesSubcontrataMaterial = temp.UnidadesSubcontrataMaterial;
            this.UnidadesSubcontrataTotal = temp.UnidadesSubcontrataTotal;
            this.ImporteSubcontrataMaquinaria = temp.ImporteSubcontrataMaquinaria;
            this.ImporteSubcontrataMaterial = temp.ImporteSubcontrataMaterial;
            this.ImporteSubcontrataManoObra = temp.ImporteSubcontrataManoObra;
            this.ImporteSubcontrataTotal = temp.ImporteSubcontrataTotal;
            this.SubcontrataManoObra = temp.SubcontrataManoObra;
            this.SubcontrataMaterial = temp.SubcontrataMaterial;
            this.SubcontrataMaquinaria = temp.SubcontrataMaquinaria;
            this.SubcontrataTotal = temp.SubcontrataTotal;
            this.NumeroDeLineasSubfile = temp.NumeroDeLineasSubfile;
            this.PorcentajeDeRetencion = temp.PorcentajeDeRetencion;
            this.CodigoDeLinea = temp.CodigoDeLinea;
            this.CodigoDePlanificacion = temp.CodigoDePlanificacion;
            this.Partida = temp.Partida;
            this.ImportePartida = temp.ImportePartida;
            this.UnidadesPartida = temp.UnidadesPartida;
            this.Descripcion = temp.Descripcion;
            this.PrecioCostoPartida = temp.PrecioCostoPartida;
            this.PrecioVenta = temp.PrecioVenta;
            this.PrecioVentaPartida = temp.PrecioVentaPartida;
            this.TipoDescompuesto = temp.TipoDescompuesto;
            this.EsPartida = temp.EsPartida;
            this.CertificacionPorMediciones = temp.CertificacionPorMediciones;
            this.NumeroDeLineasDescripcion = temp.NumeroDeLineasDescripcion;
            this.PorcentajeManoObraIndirecta = temp.PorcentajeManoObraIndirecta;
            this.PorcentajeTotalAbsoluto = temp.PorcentajeTotalAbsoluto;
            this.TieneDescripcionDeSubcontrata = temp.TieneDescripcionDeSubcontrata;
            this.CodigoFamilia = temp.CodigoFamilia;
            this.CodigoSubFamilia = temp.CodigoSubFamilia;
            this.Espesor = temp.Espesor;
            this.Densidad = temp.Densidad;
            this.RutaLogotipo = temp.RutaLogotipo;
            this.ProduccionDiara = temp.ProduccionDiara;
            // IdBaseDatos and HayPadreSucontratado are not in this list, so Copy leaves the
            // target's own values for them; Grafo is not copied either.
            this.DescripcionLarga = temp.DescripcionLarga;
            // These five fields are assigned directly rather than through their properties.
            // Changes to the sub-item codes, the sub-item quantity, the order and Tipo therefore
            // raise neither ChangePersistenceState nor IsKeyChanged, even though the sub-item
            // codes belong to the identity key. Reading temp's private fields is allowed because
            // both objects are Descompuesto.
            this.parDesCoP = temp.parDesCoP;
            this.parDesCoH = temp.parDesCoH;
            this.parDesUniH = temp.parDesUniH;
            this.parDesOrden = temp.parDesOrden;
            // From here on, this instance answers Equals, GetHashCode, Codigo and Unidades under
            // the source's Tipo.
            this.tipo = temp.tipo;    

        }

        #endregion

	}
}
