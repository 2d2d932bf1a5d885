/*
 * Keeps one flat record of many values, most of them in pairs named with Origen/Destino or
 * Ori/Des, and tracks which values change after the object is built. The parameterless constructor
 * seeds each field with a start value. The full constructor stores each argument as given. Both
 * write the fields directly, so building an object reports nothing to the persistence state. From
 * then on, each property setter compares the old and new value and, only on a real change, stores
 * it and reports its own property name as Modified through ChangePersistenceState; the Contador
 * setter also raises IsKeyChanged. Equals and GetHashCode read only the counter, and Copy pulls
 * values through the same setters, so copying reports only the properties whose values differ.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EvilAttributes;

using VelvoRia.Utils;

namespace VelvoRia.Core.Costos
{
    /// <summary>
    /// IsReference = true makes DataContractSerializer give this object an id and write later
    /// appearances as references to it, so an instance shared by several parents, or part of a
    /// cycle, comes back as one instance after a round trip rather than as separate copies.
    /// </summary>
    [DataContract(IsReference = true)]
        public class IntercambioArtCab : BusinessObject
    {
        /// <summary>
        /// A single-space placeholder that the parameterless constructor gives to many string
        /// fields, while others get string.Empty. The two are not equal, so a test against "" does
        /// not treat a NULO_GX default as empty, and a length check counts it as one character.
        /// </summary>
        private const string NULO_GX = " ";

        /// <summary>
        /// The backing value for Contador. It is the only value that Equals and GetHashCode read,
        /// and its setter is the only one that raises IsKeyChanged. The parameterless constructor
        /// starts it at 0.
        /// </summary>
        private long contador;
        private string codEmpresa;
        /// <summary>
        /// Starts at DateUtil.MinValue, not DateTime.MinValue like fechaCon and fechaCD, so each
        /// date field has to be tested for "unset" against the constant it was seeded with.
        /// </summary>
        private DateTime fechaIntercambio;
        private string obraOrigen;
        private string presupuestoOrigen;
        private string capituloOrigen;
        private Int32 contratoOrigen;
        private string descompuestoOrigen;
        private string obraDestino;
        private string presupuestoDestino;
        private string capituloDestino;
        private Int32 contratoDestino;
        private string descompuestoDestino;
        /// <summary>
        /// Unlike its neighbours, this one-character field starts as "N" rather than as empty or a
        /// space, which fits the one-character limit on PrecioMedioCompra.
        /// </summary>
        private string precioMedioCompra;
        private string cCostos1Origen;
        private string cCostos2Origen;
        private string cCostos3Origen;
        private string cCostos4Origen;
        private string cCostos1Destino;
        private string cCostos2Destino;
        private string cCostos3Destino;
        private string cCostos4Destino;
        private string centroOrigen;
        private string centroDestino;
        /// <summary>
        /// obraZon1Ori and obraZon1Des are the first fields that the parameterless constructor
        /// seeds with NULO_GX. Further down, descCCostosOri, descCCostosDes, denEmpresa,
        /// codUnitarioOri and codUnitarioDes are the later string fields that get string.Empty
        /// instead.
        /// </summary>
        private string obraZon1Ori;
        private string obraZon1Des;
        private string ctaLineaOrigen;
        private string ctaLineaDestino;
        private string inmoviOrigen;
        private string inmoviDestino;
        private string repConsumoOri;
        private string repConsumoDes;
        private string promocionOri;
        private string presupuestoOri;
        private string partidaOri;
        private string subPartidaOri;
        private string promocionDes;
        private string presupuestoDes;
        private string partidaDes;
        private string subPartidaDes;
        private string codProductoOri;
        private string codProductoDes;
        private string descCCostosOri;
        private string descCCostosDes;
        private string obraZon2Ori;
        private string obraZon3Ori;
        private string obraZon4Ori;
        private string obraZon2Des;
        private string obraZon3Des;
        /// <summary>
        /// A one-character field that starts as NULO_GX, so its single space already fills the
        /// whole limit.
        /// </summary>
        private string ctaPropInquilOri;
        private string ctaPropInquilDes;
        /// <summary>
        /// Declared after the ctaPropInquil pair rather than next to the other zone fields. The
        /// constructor parameters and Copy keep it in this same position.
        /// </summary>
        private string obraZon4Des;
        private string denEmpresa;
        private string n1GEstructuraOri;
        private string n2GEstructuraOri;
        private string n3GEstructuraOri;
        private string n4GEstructuraOri;
        private string n5GEstructuraOri;
        private string n1GEstructuraDes;
        private string n2GEstructuraDes;
        private string n3GEstructuraDes;
        private string n4GEstructuraDes;
        private string n5GEstructuraDes;
        private string gPCategoriaOri;
        private string gPCategoriaDes;
        private string codGastoOrigen;
        private string descripGastoOri;
        private string codGastoDestino;
        private string descripGastoDestino;
        /// <summary>
        /// Declared here, but the constructor parameters and Copy place this pair right after
        /// denEmpresa.
        /// </summary>
        private string codUnitarioOri;
        private string codUnitarioDes;
        private Int32 gPTrabajadorOri;
        private Int32 gPTrabajadorDes;
        /// <summary>
        /// The only field in this area without an Ori/Des or Origen/Destino partner, so the setter
        /// reports a single name for it.
        /// </summary>
        private string codAlmacenObra;
        /// <summary>
        /// Starts at DateTime.MinValue, like fechaCD. fechaIntercambio starts at DateUtil.MinValue
        /// instead.
        /// </summary>
        private DateTime fechaCon;
        private string oriEmp;
        private string desEmp;
        /// <summary>
        /// A long like contador, while the contract and worker numbers are Int32. A value above
        /// Int32.MaxValue fits here but would not fit in those fields.
        /// </summary>
        private long oriAsiNum;
        private long desAsiNum;
        private string oriEje;
        private string desEje;
        private DateTime fechaCD;

    /// <summary>
    /// Writes each field directly instead of going through the properties. A new object therefore
    /// has nothing reported to ChangePersistenceState, and IsKeyChanged is not raised here. Strings
    /// start as string.Empty, NULO_GX or "N", numbers as 0, and dates as a minimum value.
    /// </summary>
    public IntercambioArtCab() { //incorporando defaults de los campos
             // The first values seeded here are string.Empty, 0 and DateUtil.MinValue. So
             // assigning "" to CodEmpresa, or 0 to ContratoOrigen, on a fresh object is equal to
             // the current value and reports nothing.
             contador=0;  codEmpresa=string.Empty;  fechaIntercambio=DateUtil.MinValue;  obraOrigen=string.Empty ; presupuestoOrigen=string.Empty; capituloOrigen=string.Empty; contratoOrigen=0;
             // precioMedioCompra is the only field seeded with "N". Assigning "N" to
             // PrecioMedioCompra on a new object is therefore not a change.
             descompuestoOrigen=string.Empty; obraDestino=string.Empty; presupuestoDestino=string.Empty; capituloDestino=string.Empty; contratoDestino=0; descompuestoDestino=string.Empty; precioMedioCompra="N";
             cCostos1Origen=string.Empty; cCostos2Origen=string.Empty; cCostos3Origen=string.Empty; cCostos4Origen=string.Empty; cCostos1Destino=string.Empty; cCostos2Destino=string.Empty;
             // The NULO_GX run starts at obraZon1Ori. From here, assigning " " to these fields on
             // a fresh object reports nothing, while assigning "" reports a change from one
             // character to zero.
             cCostos3Destino=string.Empty; cCostos4Destino=string.Empty; centroOrigen=string.Empty; centroDestino=string.Empty; obraZon1Ori=NULO_GX; obraZon1Des=NULO_GX;
             ctaLineaOrigen=NULO_GX; ctaLineaDestino=NULO_GX; inmoviOrigen=NULO_GX; inmoviDestino=NULO_GX; repConsumoOri=NULO_GX; repConsumoDes=NULO_GX; promocionOri=NULO_GX;
             presupuestoOri=NULO_GX; partidaOri=NULO_GX; subPartidaOri=NULO_GX; promocionDes=NULO_GX; presupuestoDes=NULO_GX; partidaDes=NULO_GX; subPartidaDes=NULO_GX; codProductoOri=NULO_GX;
             // descCCostosOri and descCCostosDes break the NULO_GX run and get string.Empty, so ""
             // is their no-change value rather than a space.
             codProductoDes=NULO_GX; descCCostosOri=string.Empty; descCCostosDes=string.Empty; obraZon2Ori=NULO_GX; obraZon3Ori=NULO_GX; obraZon4Ori=NULO_GX; obraZon2Des=NULO_GX;
             obraZon3Des=NULO_GX; ctaPropInquilOri=NULO_GX; ctaPropInquilDes=NULO_GX; obraZon4Des=NULO_GX; denEmpresa=string.Empty; 
             // codUnitarioOri and codUnitarioDes are seeded in the constructor's parameter
             // position, after denEmpresa, not where they are declared. Both take string.Empty.
             codUnitarioOri=string.Empty; codUnitarioDes=string.Empty; n1GEstructuraOri=NULO_GX; n2GEstructuraOri=NULO_GX; n3GEstructuraOri=NULO_GX; n4GEstructuraOri=NULO_GX;
             n5GEstructuraOri=NULO_GX; n1GEstructuraDes=NULO_GX; n2GEstructuraDes=NULO_GX; n3GEstructuraDes=NULO_GX; n4GEstructuraDes=NULO_GX; n5GEstructuraDes=NULO_GX;
             gPCategoriaOri=NULO_GX; gPCategoriaDes=NULO_GX; codGastoOrigen=NULO_GX; descripGastoOri=NULO_GX; codGastoDestino=NULO_GX; descripGastoDestino=NULO_GX;
             // The worker and entry numbers start at 0, and fechaCon at DateTime.MinValue. Because
             // setters skip equal values, assigning 0 or DateTime.MinValue to a fresh object
             // reports nothing.
             gPTrabajadorOri=0; gPTrabajadorDes=0; codAlmacenObra=NULO_GX; fechaCon=DateTime.MinValue; oriEmp=NULO_GX; desEmp=NULO_GX; oriAsiNum=0; desAsiNum=0;
             oriEje=NULO_GX; desEje=NULO_GX; fechaCD=DateTime.MinValue;

             }
    /// <summary>
    /// Stores each argument directly in its field. Nothing here checks the values, so null strings,
    /// strings longer than the attribute limits and negative numbers are kept as given, and nothing
    /// is marked modified. The parameter order matches the field order except that codUnitarioOri
    /// and codUnitarioDes come right after denEmpresa. With this many adjacent string parameters, a
    /// positional caller that swaps two of them still compiles.
    /// </summary>
    public IntercambioArtCab( long contador, string codEmpresa, DateTime fechaIntercambio, string obraOrigen, string presupuestoOrigen, string capituloOrigen, Int32 contratoOrigen, string descompuestoOrigen, string obraDestino, string presupuestoDestino, string capituloDestino, Int32 contratoDestino, string descompuestoDestino, string precioMedioCompra, string cCostos1Origen, string cCostos2Origen, string cCostos3Origen, string cCostos4Origen, string cCostos1Destino, string cCostos2Destino, string cCostos3Destino, string cCostos4Destino, string centroOrigen, string centroDestino, string obraZon1Ori, string obraZon1Des, string ctaLineaOrigen, string ctaLineaDestino, string inmoviOrigen, string inmoviDestino, string repConsumoOri, string repConsumoDes, string promocionOri, string presupuestoOri, string partidaOri, string subPartidaOri, string promocionDes, string presupuestoDes, string partidaDes, string subPartidaDes, string codProductoOri, string codProductoDes, string descCCostosOri, string descCCostosDes, string obraZon2Ori, string obraZon3Ori, string obraZon4Ori, string obraZon2Des, string obraZon3Des, string ctaPropInquilOri, string ctaPropInquilDes, string obraZon4Des, string denEmpresa, string codUnitarioOri, string codUnitarioDes, string n1GEstructuraOri, string n2GEstructuraOri, string n3GEstructuraOri, string n4GEstructuraOri, string n5GEstructuraOri, string n1GEstructuraDes, string n2GEstructuraDes, string n3GEstructuraDes, string n4GEstructuraDes, string n5GEstructuraDes, string gPCategoriaOri, string gPCategoriaDes, string codGastoOrigen, string descripGastoOri, string codGastoDestino, string descripGastoDestino, Int32 gPTrabajadorOri, Int32 gPTrabajadorDes, string codAlmacenObra, DateTime fechaCon, string oriEmp, string desEmp, long oriAsiNum, long desAsiNum, string oriEje, string desEje, DateTime fechaCD)
		{
            //asignando valores a campos
			this.contador=contador;  this.codEmpresa=codEmpresa;  this.fechaIntercambio=fechaIntercambio;  this.obraOrigen=obraOrigen; this.presupuestoOrigen=presupuestoOrigen; this.capituloOrigen=capituloOrigen;
             // contratoOrigen and contratoDestino take Int32 arguments, while contador takes a
             // long. Passing a long counter value where a contract number is expected needs an
             // explicit cast, and the cast can lose digits.
             this.contratoOrigen=contratoOrigen; this.descompuestoOrigen=descompuestoOrigen; this.obraDestino=obraDestino; this.presupuestoDestino=presupuestoDestino; this.capituloDestino=capituloDestino;
             this.contratoDestino=contratoDestino; this.descompuestoDestino=descompuestoDestino; this.precioMedioCompra=precioMedioCompra; this.cCostos1Origen=cCostos1Origen; this.cCostos2Origen=cCostos2Origen;
             this.cCostos3Origen=cCostos3Origen; this.cCostos4Origen=cCostos4Origen; this.cCostos1Destino=cCostos1Destino; this.cCostos2Destino=cCostos2Destino; this.cCostos3Destino=cCostos3Destino; this.cCostos4Destino=cCostos4Destino;
             this.centroOrigen=centroOrigen; this.centroDestino=centroDestino; this.obraZon1Ori=obraZon1Ori; this.obraZon1Des=obraZon1Des; this.ctaLineaOrigen=ctaLineaOrigen;
             this.ctaLineaDestino=ctaLineaDestino; this.inmoviOrigen=inmoviOrigen; this.inmoviDestino=inmoviDestino; this.repConsumoOri=repConsumoOri; this.repConsumoDes=repConsumoDes;
             this.promocionOri=promocionOri; this.presupuestoOri=presupuestoOri; this.partidaOri=partidaOri; this.subPartidaOri=subPartidaOri; this.promocionDes=promocionDes; this.presupuestoDes=presupuestoDes;
             this.partidaDes=partidaDes; this.subPartidaDes=subPartidaDes; this.codProductoOri=codProductoOri; this.codProductoDes=codProductoDes; this.descCCostosOri=descCCostosOri; this.descCCostosDes=descCCostosDes;
             this.obraZon2Ori=obraZon2Ori; this.obraZon3Ori=obraZon3Ori; this.obraZon4Ori=obraZon4Ori; this.obraZon2Des=obraZon2Des; this.obraZon3Des=obraZon3Des; this.ctaPropInquilOri=ctaPropInquilOri;
             // The codUnitario pair is assigned here, between denEmpresa and the structure levels,
             // following the parameter list rather than the field declarations.
             this.ctaPropInquilDes=ctaPropInquilDes; this.obraZon4Des=obraZon4Des; this.denEmpresa=denEmpresa; this.codUnitarioOri=codUnitarioOri; this.codUnitarioDes=codUnitarioDes; this.n1GEstructuraOri=n1GEstructuraOri;
             this.n2GEstructuraOri=n2GEstructuraOri; this.n3GEstructuraOri=n3GEstructuraOri; this.n4GEstructuraOri=n4GEstructuraOri; this.n5GEstructuraOri=n5GEstructuraOri; this.n1GEstructuraDes=n1GEstructuraDes;
             this.n2GEstructuraDes=n2GEstructuraDes; this.n3GEstructuraDes=n3GEstructuraDes; this.n4GEstructuraDes=n4GEstructuraDes; this.n5GEstructuraDes=n5GEstructuraDes; this.gPCategoriaOri=gPCategoriaOri;
             this.gPCategoriaDes=gPCategoriaDes; this.codGastoOrigen=codGastoOrigen; this.descripGastoOri=descripGastoOri; this.codGastoDestino=codGastoDestino; this.descripGastoDestino=descripGastoDestino;
             this.gPTrabajadorOri=gPTrabajadorOri; this.gPTrabajadorDes=gPTrabajadorDes; this.codAlmacenObra=codAlmacenObra; this.fechaCon=fechaCon; this.oriEmp=oriEmp; this.desEmp=desEmp; this.oriAsiNum=oriAsiNum;
             // The last assignments cover the entry numbers, the two Eje values and fechaCD. No
             // state-change call follows, so the object leaves this constructor with no property
             // reported as modified.
             this.desAsiNum=desAsiNum; this.oriEje=oriEje; this.desEje=desEje; this.fechaCD=fechaCD;
		}
        ///<summary>
        /// Propiedad del campo Contador, Minimo 1 Máximo 5 dígitos (Requerido)
        ///</summary>
        /// <remarks>
        /// Validaciones
        /// 1. Campo obligatorio.
        /// 2. El largo no puede superar 5 dígitos.
        /// </remarks>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 5 dígitos.")]
        public long Contador
        {
            // Equals and GetHashCode read the counter through this field. Changing it changes how
            // the object compares and hashes, so an object kept in a HashSet or used as a
            // Dictionary key is no longer found under its old hash after the change.
            get { return contador; }
            set
            { 
                // An equal value exits with no state change. For example, setting 7 on an object
                // that already holds 7 neither raises IsKeyChanged nor reports Contador.
                if (this.contador != value)
                {
                    contador = value;
                    // This is the only setter that raises IsKeyChanged, and it does so before
                    // reporting Modified. Nothing in this class sets it back to false, so
                    // assigning the old counter value again afterwards does not undo it.
                    IsKeyChanged = true;
                    // The property name is passed as a plain string literal, and every setter does
                    // the same with its own name. Renaming a property does not update the literal
                    // unless it is edited too.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Contador"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CodEmpresa, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        /// <remarks>
        /// Validaciones
        /// 1. El largo no puede superar 10 caracteres.
        /// </remarks>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodEmpresa
        {
            get { return codEmpresa; }
            set
            { 
                // String inequality compares content ordinally and is case-sensitive. A new string
                // instance with the same characters is not a change, but "ABC" replacing "abc" is.
                if (this.codEmpresa != value)
                {
                    // The value is stored as given, without trimming or truncation. A string
                    // longer than 10 characters is kept here; the limit is stated only by the
                    // attribute on the property.
                    codEmpresa = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo FechaIntercambio, Minimo 0 Máximo 0 Date/Time (Requerido)
        ///</summary>
        public DateTime FechaIntercambio
        {
            get { return fechaIntercambio; }
            set
            { 
                // DateTime inequality compares ticks only and ignores Kind. Assigning the same
                // instant with a different Kind but equal ticks is therefore not a change and
                // reports nothing.
                if (this.fechaIntercambio != value)
                {
                    fechaIntercambio = value;
                    // This property has no validation attribute. Its only rule in this class is
                    // the change check, so any DateTime, including DateTime.MinValue, is accepted.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaIntercambio"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo ObraOrigen, Minimo 1 Máximo 5 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraOrigen
        {
            get { return obraOrigen; }
            set
            { 
                // On a new object the field is string.Empty, so assigning "" reports nothing.
                // Assigning null is reported, because null and "" differ under string comparison.
                if (this.obraOrigen != value)
                {
                    obraOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraOrigen"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo PresupuestoOrigen, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PresupuestoOrigen
        {
            get { return presupuestoOrigen; }
            set
            { 
                // Repeat assignments report once. Assigning "P1" and then "P1" again reports
                // PresupuestoOrigen on the first call; the second call finds equal content and
                // exits.
                if (this.presupuestoOrigen != value)
                {
                    presupuestoOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PresupuestoOrigen"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CapituloOrigen, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CapituloOrigen
        {
            get { return capituloOrigen; }
            set
            { 
                if (this.capituloOrigen != value)
                {
                    capituloOrigen = value;
                    // The report comes after the store, so anything that ChangePersistenceState
                    // reads from this object already sees the new value.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CapituloOrigen"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo ContratoOrigen, Minimo 1 Máximo 4 dígitos (Requerido)
        ///</summary>
        /// <remarks>
        /// Validaciones
        /// 1. El largo no puede superar 4 dígitos.
        /// </remarks>
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public Int32 ContratoOrigen
        {
            get { return contratoOrigen; }
            set
            { 
                // A plain Int32 comparison. A negative value such as -1 is stored like any other,
                // because nothing in the setter limits sign or digit count.
                if (this.contratoOrigen != value)
                {
                    contratoOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContratoOrigen"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo DescompuestoOrigen, Minimo 1 Máximo 15 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string DescompuestoOrigen
        {
            get { return descompuestoOrigen; }
            set
            { 
                // The limit is 15 characters. A 16-character value is still stored here, and only
                // the attribute expresses the limit.
                if (this.descompuestoOrigen != value)
                {
                    descompuestoOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescompuestoOrigen"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo ObraDestino, Minimo 1 Máximo 5 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraDestino
        {
            get { return obraDestino; }
            set
            { 
                // Pairs with ObraOrigen, but each setter reports only its own name. Changing both
                // therefore makes two reports, ObraOrigen and ObraDestino.
                if (this.obraDestino != value)
                {
                    obraDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraDestino"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo PresupuestoDestino, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PresupuestoDestino
        {
            get { return presupuestoDestino; }
            set
            { 
                // Separate from PresupuestoDes, which has its own field and name. Setting one
                // never changes the other.
                if (this.presupuestoDestino != value)
                {
                    presupuestoDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PresupuestoDestino"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CapituloDestino, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CapituloDestino
        {
            get { return capituloDestino; }
            set
            { 
                // Starts as string.Empty like CapituloOrigen. After a parameterless construction,
                // both report a change only for a value other than "".
                if (this.capituloDestino != value)
                {
                    capituloDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CapituloDestino"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo ContratoDestino, Minimo 1 Máximo 4 dígitos (Requerido)
        ///</summary>
        /// <remarks>
        /// Validaciones
        /// 1. El largo no puede superar 4 dígitos.
        /// </remarks>
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public Int32 ContratoDestino
        {
            get { return contratoDestino; }
            set
            { 
                // Starts at 0 in the parameterless constructor. Assigning 0 right after
                // construction is not a change.
                if (this.contratoDestino != value)
                {
                    contratoDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContratoDestino"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo DescompuestoDestino, Minimo 1 Máximo 15 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string DescompuestoDestino
        {
            get { return descompuestoDestino; }
            set
            { 
                // Same 15-character limit as DescompuestoOrigen. The setter stores a longer value
                // unchanged.
                if (this.descompuestoDestino != value)
                {
                    descompuestoDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescompuestoDestino"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo PrecioMedioCompra, Minimo 1 Máximo 1 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string PrecioMedioCompra
        {
            get { return precioMedioCompra; }
            set
            { 
                // Starts as "N". Assigning "N" to a new object reports nothing, while "n" differs
                // by case and is reported.
                if (this.precioMedioCompra != value)
                {
                    precioMedioCompra = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioMedioCompra"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CCostos1Origen, Minimo 1 Máximo 5 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CCostos1Origen
        {
            get { return cCostos1Origen; }
            set
            { 
                // The four cost-centre levels have different limits: 5, 10, 15 and 6 characters
                // for levels 1 to 4. A value that fits level 3 can be too long for level 1.
                if (this.cCostos1Origen != value)
                {
                    cCostos1Origen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCostos1Origen"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CCostos2Origen, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CCostos2Origen
        {
            get { return cCostos2Origen; }
            set
            { 
                // Level 2 allows 10 characters. It starts as string.Empty, so "" is the no-change
                // value on a fresh object.
                if (this.cCostos2Origen != value)
                {
                    cCostos2Origen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCostos2Origen"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CCostos3Origen, Minimo 1 Máximo 15 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CCostos3Origen
        {
            get { return cCostos3Origen; }
            set
            { 
                // Level 3 has the largest limit of the four, 15 characters.
                if (this.cCostos3Origen != value)
                {
                    cCostos3Origen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCostos3Origen"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CCostos4Origen, Minimo 1 Máximo 6 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string CCostos4Origen
        {
            get { return cCostos4Origen; }
            set
            { 
                // Level 4 allows 6 characters, fewer than levels 2 and 3.
                if (this.cCostos4Origen != value)
                {
                    cCostos4Origen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCostos4Origen"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CCostos1Destino, Minimo 1 Máximo 5 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CCostos1Destino
        {
            get { return cCostos1Destino; }
            set
            { 
                // The destination levels repeat the origin limits of 5, 10, 15 and 6, so a value
                // copied from the matching origin level fits the same limit.
                if (this.cCostos1Destino != value)
                {
                    cCostos1Destino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCostos1Destino"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CCostos2Destino, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CCostos2Destino
        {
            get { return cCostos2Destino; }
            set
            { 
                // Stored separately from CCostos2Origen. Copying a value between the two sides
                // needs one assignment on each side.
                if (this.cCostos2Destino != value)
                {
                    cCostos2Destino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCostos2Destino"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CCostos3Destino, Minimo 1 Máximo 15 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CCostos3Destino
        {
            get { return cCostos3Destino; }
            set
            { 
                // Level 3 on the destination side, with 15 characters like its origin partner.
                if (this.cCostos3Destino != value)
                {
                    cCostos3Destino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCostos3Destino"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CCostos4Destino, Minimo 1 Máximo 6 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string CCostos4Destino
        {
            get { return cCostos4Destino; }
            set
            { 
                // Level 4 on the destination side, with the 6-character limit.
                if (this.cCostos4Destino != value)
                {
                    cCostos4Destino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCostos4Destino"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CentroOrigen, Minimo 1 Máximo 2 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string CentroOrigen
        {
            get { return centroOrigen; }
            set
            { 
                // A two-character limit that starts as string.Empty. A value such as "A" is one
                // character and within the limit.
                if (this.centroOrigen != value)
                {
                    centroOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CentroOrigen"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CentroDestino, Minimo 1 Máximo 2 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string CentroDestino
        {
            get { return centroDestino; }
            set
            { 
                // Mirrors CentroOrigen, with the same two-character limit and the same empty start
                // value.
                if (this.centroDestino != value)
                {
                    centroDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CentroDestino"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo ObraZon1Ori, Minimo 1 Máximo 5 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZon1Ori
        {
            get { return obraZon1Ori; }
            set
            { 
                // Starts as NULO_GX. Assigning " " to a new object reports nothing, but assigning
                // "" reports a change from one space to none.
                if (this.obraZon1Ori != value)
                {
                    obraZon1Ori = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZon1Ori"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo ObraZon1Des, Minimo 1 Máximo 5 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZon1Des
        {
            get { return obraZon1Des; }
            set
            { 
                // The destination zone 1 value, with the same NULO_GX start and 5-character limit
                // as ObraZon1Ori.
                if (this.obraZon1Des != value)
                {
                    obraZon1Des = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZon1Des"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CtaLineaOrigen, Minimo 1 Máximo 15 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaLineaOrigen
        {
            get { return ctaLineaOrigen; }
            set
            { 
                // Starts as NULO_GX with a 15-character limit. A test for "no value" must look for
                // a single space here, not for "".
                if (this.ctaLineaOrigen != value)
                {
                    ctaLineaOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaLineaOrigen"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CtaLineaDestino, Minimo 1 Máximo 15 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaLineaDestino
        {
            get { return ctaLineaDestino; }
            set
            { 
                // The destination partner of CtaLineaOrigen, with the same start value and limit.
                if (this.ctaLineaDestino != value)
                {
                    ctaLineaDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaLineaDestino"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo InmoviOrigen, Minimo 1 Máximo 15 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string InmoviOrigen
        {
            get { return inmoviOrigen; }
            set
            { 
                // Starts as NULO_GX. The length-15 limit leaves 14 characters beyond the
                // placeholder space.
                if (this.inmoviOrigen != value)
                {
                    inmoviOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "InmoviOrigen"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo InmoviDestino, Minimo 1 Máximo 15 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string InmoviDestino
        {
            get { return inmoviDestino; }
            set
            { 
                // Reported under its own name only. Setting InmoviOrigen does not touch this
                // field.
                if (this.inmoviDestino != value)
                {
                    inmoviDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "InmoviDestino"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo RepConsumoOri, Minimo 1 Máximo 1 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string RepConsumoOri
        {
            get { return repConsumoOri; }
            set
            { 
                // A one-character field that starts as NULO_GX, so the space already fills the
                // limit. Any other single character replaces it and is reported.
                if (this.repConsumoOri != value)
                {
                    repConsumoOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "RepConsumoOri"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo RepConsumoDes, Minimo 1 Máximo 1 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string RepConsumoDes
        {
            get { return repConsumoDes; }
            set
            { 
                // The destination partner, also one character and starting as a space.
                if (this.repConsumoDes != value)
                {
                    repConsumoDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "RepConsumoDes"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo PromocionOri, Minimo 1 Máximo 4 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string PromocionOri
        {
            get { return promocionOri; }
            set
            { 
                // A four-character limit that starts as NULO_GX. A value such as "0001" fits, and
                // "00001" exceeds the attribute.
                if (this.promocionOri != value)
                {
                    promocionOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PromocionOri"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo PresupuestoOri, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PresupuestoOri
        {
            get { return presupuestoOri; }
            set
            { 
                // Separate from PresupuestoOrigen: different field, different reported name, and
                // NULO_GX instead of string.Empty as the start value.
                if (this.presupuestoOri != value)
                {
                    presupuestoOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PresupuestoOri"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo PartidaOri, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PartidaOri
        {
            get { return partidaOri; }
            set
            { 
                // A ten-character limit that starts as NULO_GX, like PresupuestoOri.
                if (this.partidaOri != value)
                {
                    partidaOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PartidaOri"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo SubPartidaOri, Minimo 1 Máximo 5 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string SubPartidaOri
        {
            get { return subPartidaOri; }
            set
            { 
                // Five characters, half the limit of PartidaOri.
                if (this.subPartidaOri != value)
                {
                    subPartidaOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SubPartidaOri"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo PromocionDes, Minimo 1 Máximo 4 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string PromocionDes
        {
            get { return promocionDes; }
            set
            { 
                // The destination four-character partner of PromocionOri.
                if (this.promocionDes != value)
                {
                    promocionDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PromocionDes"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo PresupuestoDes, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PresupuestoDes
        {
            get { return presupuestoDes; }
            set
            { 
                // Separate from PresupuestoDestino. It starts as a space while that one starts
                // empty, so the same assignment can be a change for one and not the other.
                if (this.presupuestoDes != value)
                {
                    presupuestoDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PresupuestoDes"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo PartidaDes, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PartidaDes
        {
            get { return partidaDes; }
            set
            { 
                // The destination ten-character partner of PartidaOri.
                if (this.partidaDes != value)
                {
                    partidaDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PartidaDes"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo SubPartidaDes, Minimo 1 Máximo 5 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string SubPartidaDes
        {
            get { return subPartidaDes; }
            set
            { 
                // The destination five-character partner of SubPartidaOri.
                if (this.subPartidaDes != value)
                {
                    subPartidaDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SubPartidaDes"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CodProductoOri, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodProductoOri
        {
            get { return codProductoOri; }
            set
            { 
                // A ten-character limit that starts as NULO_GX.
                if (this.codProductoOri != value)
                {
                    codProductoOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodProductoOri"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CodProductoDes, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodProductoDes
        {
            get { return codProductoDes; }
            set
            { 
                // The destination partner of CodProductoOri. Both sides report separately.
                if (this.codProductoDes != value)
                {
                    codProductoDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodProductoDes"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo DescCCostosOri, Minimo 1 Máximo 30 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string DescCCostosOri
        {
            get { return descCCostosOri; }
            set
            { 
                // Thirty characters, starting as string.Empty rather than NULO_GX, so "" is its
                // no-change value on a fresh object.
                if (this.descCCostosOri != value)
                {
                    descCCostosOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescCCostosOri"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo DescCCostosDes, Minimo 1 Máximo 30 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string DescCCostosDes
        {
            get { return descCCostosDes; }
            set
            { 
                // The destination partner, also 30 characters and starting empty.
                if (this.descCCostosDes != value)
                {
                    descCCostosDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescCCostosDes"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo ObraZon2Ori, Minimo 1 Máximo 5 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZon2Ori
        {
            get { return obraZon2Ori; }
            set
            { 
                // Zones 2 to 4 share the five-character limit of zone 1 and all start as NULO_GX.
                if (this.obraZon2Ori != value)
                {
                    obraZon2Ori = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZon2Ori"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo ObraZon3Ori, Minimo 1 Máximo 5 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZon3Ori
        {
            get { return obraZon3Ori; }
            set
            { 
                // Zone 3 on the origin side, stored and reported on its own.
                if (this.obraZon3Ori != value)
                {
                    obraZon3Ori = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZon3Ori"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo ObraZon4Ori, Minimo 1 Máximo 5 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZon4Ori
        {
            get { return obraZon4Ori; }
            set
            { 
                // Zone 4 on the origin side. Its destination partner, ObraZon4Des, appears later
                // in the class.
                if (this.obraZon4Ori != value)
                {
                    obraZon4Ori = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZon4Ori"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo ObraZon2Des, Minimo 1 Máximo 5 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZon2Des
        {
            get { return obraZon2Des; }
            set
            { 
                // Zone 2 on the destination side, with the five-character limit.
                if (this.obraZon2Des != value)
                {
                    obraZon2Des = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZon2Des"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo ObraZon3Des, Minimo 1 Máximo 5 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZon3Des
        {
            get { return obraZon3Des; }
            set
            { 
                // Zone 3 on the destination side, with the five-character limit.
                if (this.obraZon3Des != value)
                {
                    obraZon3Des = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZon3Des"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CtaPropInquilOri, Minimo 1 Máximo 1 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string CtaPropInquilOri
        {
            get { return ctaPropInquilOri; }
            set
            { 
                // One character, starting as NULO_GX. Any single non-space character is a reported
                // change.
                if (this.ctaPropInquilOri != value)
                {
                    ctaPropInquilOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaPropInquilOri"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CtaPropInquilDes, Minimo 1 Máximo 1 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string CtaPropInquilDes
        {
            get { return ctaPropInquilDes; }
            set
            { 
                // The destination one-character partner.
                if (this.ctaPropInquilDes != value)
                {
                    ctaPropInquilDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaPropInquilDes"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo ObraZon4Des, Minimo 1 Máximo 5 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZon4Des
        {
            get { return obraZon4Des; }
            set
            { 
                // Placed after the CtaPropInquil pair in this class, in the constructor and in
                // Copy. A positional constructor call must pass it after ctaPropInquilDes.
                if (this.obraZon4Des != value)
                {
                    obraZon4Des = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZon4Des"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo DenEmpresa, Minimo 1 Máximo 30 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string DenEmpresa
        {
            get { return denEmpresa; }
            set
            { 
                // Starts as string.Empty and allows 30 characters. It is independent of
                // CodEmpresa, so changing one never updates the other.
                if (this.denEmpresa != value)
                {
                    denEmpresa = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DenEmpresa"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo N1GEstructuraOri, Minimo 1 Máximo 6 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string N1GEstructuraOri
        {
            get { return n1GEstructuraOri; }
            set
            { 
                // Structure level 1 allows 6 characters, and levels 2 to 5 allow 10. All start as
                // NULO_GX.
                if (this.n1GEstructuraOri != value)
                {
                    n1GEstructuraOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N1GEstructuraOri"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo N2GEstructuraOri, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string N2GEstructuraOri
        {
            get { return n2GEstructuraOri; }
            set
            { 
                // Level 2 on the origin side, with 10 characters.
                if (this.n2GEstructuraOri != value)
                {
                    n2GEstructuraOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N2GEstructuraOri"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo N3GEstructuraOri, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string N3GEstructuraOri
        {
            get { return n3GEstructuraOri; }
            set
            { 
                // Level 3 on the origin side, with 10 characters.
                if (this.n3GEstructuraOri != value)
                {
                    n3GEstructuraOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N3GEstructuraOri"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo N4GEstructuraOri, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string N4GEstructuraOri
        {
            get { return n4GEstructuraOri; }
            set
            { 
                // Level 4 on the origin side, with 10 characters.
                if (this.n4GEstructuraOri != value)
                {
                    n4GEstructuraOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N4GEstructuraOri"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo N5GEstructuraOri, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string N5GEstructuraOri
        {
            get { return n5GEstructuraOri; }
            set
            { 
                // Level 5 on the origin side, with 10 characters.
                if (this.n5GEstructuraOri != value)
                {
                    n5GEstructuraOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N5GEstructuraOri"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo N1GEstructuraDes, Minimo 1 Máximo 6 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string N1GEstructuraDes
        {
            get { return n1GEstructuraDes; }
            set
            { 
                // The destination level 1, with the same 6-character limit as its origin partner.
                if (this.n1GEstructuraDes != value)
                {
                    n1GEstructuraDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N1GEstructuraDes"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo N2GEstructuraDes, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string N2GEstructuraDes
        {
            get { return n2GEstructuraDes; }
            set
            { 
                // The destination level 2, with 10 characters.
                if (this.n2GEstructuraDes != value)
                {
                    n2GEstructuraDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N2GEstructuraDes"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo N3GEstructuraDes, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string N3GEstructuraDes
        {
            get { return n3GEstructuraDes; }
            set
            { 
                // The destination level 3, with 10 characters.
                if (this.n3GEstructuraDes != value)
                {
                    n3GEstructuraDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N3GEstructuraDes"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo N4GEstructuraDes, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string N4GEstructuraDes
        {
            get { return n4GEstructuraDes; }
            set
            { 
                // The destination level 4, with 10 characters.
                if (this.n4GEstructuraDes != value)
                {
                    n4GEstructuraDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N4GEstructuraDes"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo N5GEstructuraDes, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string N5GEstructuraDes
        {
            get { return n5GEstructuraDes; }
            set
            { 
                // The destination level 5, with 10 characters.
                if (this.n5GEstructuraDes != value)
                {
                    n5GEstructuraDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N5GEstructuraDes"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo GPCategoriaOri, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GPCategoriaOri
        {
            get { return gPCategoriaOri; }
            set
            { 
                // Ten characters, starting as NULO_GX.
                if (this.gPCategoriaOri != value)
                {
                    gPCategoriaOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "GPCategoriaOri"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo GPCategoriaDes, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GPCategoriaDes
        {
            get { return gPCategoriaDes; }
            set
            { 
                // The destination partner of GPCategoriaOri, with the same limit and start value.
                if (this.gPCategoriaDes != value)
                {
                    gPCategoriaDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "GPCategoriaDes"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CodGastoOrigen, Minimo 1 Máximo 6 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string CodGastoOrigen
        {
            get { return codGastoOrigen; }
            set
            { 
                // A six-character code. Its description, DescripGastoOri, is a separate property,
                // and nothing here keeps the two consistent.
                if (this.codGastoOrigen != value)
                {
                    codGastoOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodGastoOrigen"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo DescripGastoOri, Minimo 1 Máximo 40 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string DescripGastoOri
        {
            get { return descripGastoOri; }
            set
            { 
                // Forty characters, the largest limit in the class, starting as NULO_GX.
                if (this.descripGastoOri != value)
                {
                    descripGastoOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescripGastoOri"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CodGastoDestino, Minimo 1 Máximo 6 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string CodGastoDestino
        {
            get { return codGastoDestino; }
            set
            { 
                // The destination six-character code. Changing it does not change
                // DescripGastoDestino.
                if (this.codGastoDestino != value)
                {
                    codGastoDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodGastoDestino"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo DescripGastoDestino, Minimo 1 Máximo 40 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string DescripGastoDestino
        {
            get { return descripGastoDestino; }
            set
            { 
                // The destination forty-character description, set on its own.
                if (this.descripGastoDestino != value)
                {
                    descripGastoDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescripGastoDestino"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CodUnitarioOri, Minimo 1 Máximo 15 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodUnitarioOri
        {
            get { return codUnitarioOri; }
            set
            { 
                // Fifteen characters, starting as string.Empty, so "" is the no-change value after
                // a parameterless construction.
                if (this.codUnitarioOri != value)
                {
                    codUnitarioOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodUnitarioOri"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CodUnitarioDes, Minimo 1 Máximo 15 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodUnitarioDes
        {
            get { return codUnitarioDes; }
            set
            { 
                // The destination partner, also starting as string.Empty.
                if (this.codUnitarioDes != value)
                {
                    codUnitarioDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodUnitarioDes"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo GPTrabajadorOri, Minimo 1 Máximo 5 dígitos (Requerido)
        ///</summary>
        /// <remarks>
        /// Validaciones
        /// 1. El largo no puede superar 5 dígitos.
        /// </remarks>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public Int32 GPTrabajadorOri
        {
            get { return gPTrabajadorOri; }
            set
            { 
                // An Int32 that starts at 0 and carries a limit of 5 on the attribute. The setter
                // stores any int, negative values included.
                if (this.gPTrabajadorOri != value)
                {
                    gPTrabajadorOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "GPTrabajadorOri"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo GPTrabajadorDes, Minimo 1 Máximo 5 dígitos (Requerido)
        ///</summary>
        /// <remarks>
        /// Validaciones
        /// 1. El largo no puede superar 5 dígitos.
        /// </remarks>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public Int32 GPTrabajadorDes
        {
            get { return gPTrabajadorDes; }
            set
            { 
                // The destination worker number, also starting at 0.
                if (this.gPTrabajadorDes != value)
                {
                    gPTrabajadorDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "GPTrabajadorDes"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo CodAlmacenObra, Minimo 1 Máximo 5 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CodAlmacenObra
        {
            get { return codAlmacenObra; }
            set
            { 
                // Five characters, starting as NULO_GX. It is the single value with no Ori/Des
                // partner.
                if (this.codAlmacenObra != value)
                {
                    codAlmacenObra = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodAlmacenObra"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo FechaCon, Minimo 0 Máximo 0 Date/Time (Requerido)
        ///</summary>
        public DateTime FechaCon
        {
            get { return fechaCon; }
            set
            { 
                // Starts at DateTime.MinValue, so assigning DateTime.MinValue to a fresh object
                // reports nothing. The same comparison ignores Kind, as in FechaIntercambio.
                if (this.fechaCon != value)
                {
                    fechaCon = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaCon"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo OriEmp, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string OriEmp
        {
            get { return oriEmp; }
            set
            { 
                // Uses Ori/Des as a prefix rather than a suffix. It starts as NULO_GX with a
                // ten-character limit.
                if (this.oriEmp != value)
                {
                    oriEmp = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "OriEmp"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo DesEmp, Minimo 1 Máximo 10 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string DesEmp
        {
            get { return desEmp; }
            set
            { 
                // The destination partner of OriEmp, with the same start value and limit.
                if (this.desEmp != value)
                {
                    desEmp = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DesEmp"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo OriAsiNum, Minimo 1 Máximo 10 dígitos (Requerido)
        ///</summary>
        /// <remarks>
        /// Validaciones
        /// 1. El largo no puede superar 10 dígitos.
        /// </remarks>
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long OriAsiNum
        {
            get { return oriAsiNum; }
            set
            { 
                // A long starting at 0, with a limit of 10 on the attribute. The setter stores any
                // long.
                if (this.oriAsiNum != value)
                {
                    oriAsiNum = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "OriAsiNum"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo DesAsiNum, Minimo 1 Máximo 10 dígitos (Requerido)
        ///</summary>
        /// <remarks>
        /// Validaciones
        /// 1. El largo no puede superar 10 dígitos.
        /// </remarks>
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long DesAsiNum
        {
            get { return desAsiNum; }
            set
            { 
                // The destination partner of OriAsiNum, also starting at 0.
                if (this.desAsiNum != value)
                {
                    desAsiNum = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DesAsiNum"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo OriEje, Minimo 1 Máximo 2 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string OriEje
        {
            get { return oriEje; }
            set
            { 
                // Two characters, starting as NULO_GX, so one character of room remains after the
                // placeholder.
                if (this.oriEje != value)
                {
                    oriEje = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "OriEje"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo DesEje, Minimo 1 Máximo 2 caracteres (Requerido)
        ///</summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string DesEje
        {
            get { return desEje; }
            set
            { 
                // The destination two-character partner of OriEje.
                if (this.desEje != value)
                {
                    desEje = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DesEje"); 
                }		
            }
        }

        ///<summary>
        /// Propiedad del campo FechaCD, Minimo 0 Máximo 0 Date/Time (Requerido)
        ///</summary>
        public DateTime FechaCD
        {
            get { return fechaCD; }
            set
            { 
                // Starts at DateTime.MinValue like FechaCon. Ticks-only comparison means a change
                // of Kind alone is not reported.
                if (this.fechaCD != value)
                {
                    fechaCD = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaCD"); 
                }		
            }
        }

        /// <summary>
        /// Compares only the counter. An object that passes the IntercambioArticulo type test and
        /// holds the same Contador is equal even if every other value differs. null fails the is
        /// test and gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is IntercambioArticulo && this.contador.Equals(((IntercambioArticulo)obj).Contador));
        }
        /// <summary>
        /// Hashes the decimal text of contador, so equal counters give equal hash codes as Equals
        /// requires; for example, 42 hashes as the string "42". Where string hashing is randomized
        /// per process, as on .NET Core, the result must not be stored or compared across runs.
        /// </summary>
        public override int GetHashCode()
        {
            return this.contador.ToString().GetHashCode();
        }
		/// <summary>
		/// Returns the base class's GetClone result cast to IntercambioArticulo. Which values end
		/// up in the copy is decided by GetClone, not by this method.
		/// </summary>
		public IntercambioArticulo Clone() {
			return (((IntercambioArticulo)(this.GetClone())));
		}
		/// <summary>
		/// Copies by assigning each property from the source through the setters, in
		/// constructor-parameter order, so only values that differ are reported as Modified. A null
		/// objBO passes the cast and then throws NullReferenceException at the first read. An
		/// object that is not an IntercambioArticulo throws InvalidCastException at the cast.
		/// </summary>
		public override void Copy(BusinessObject objBO) {
            IntercambioArticulo c = (IntercambioArticulo)objBO;
			 // Contador is copied first. If the counters differ, IsKeyChanged is raised before any
			 // other property is reported.
			 this.Contador = c.Contador; this.CodEmpresa = c.CodEmpresa; this.FechaIntercambio = c.FechaIntercambio; this.ObraOrigen = c.ObraOrigen; this.PresupuestoOrigen = c.PresupuestoOrigen;
             this.CapituloOrigen = c.CapituloOrigen; this.ContratoOrigen = c.ContratoOrigen; this.DescompuestoOrigen = c.DescompuestoOrigen; this.ObraDestino = c.ObraDestino; this.PresupuestoDestino = c.PresupuestoDestino;
            this.CapituloDestino = c.CapituloDestino; this.ContratoDestino = c.ContratoDestino; this.DescompuestoDestino = c.DescompuestoDestino; this.PrecioMedioCompra = c.PrecioMedioCompra; this.CCostos1Origen = c.CCostos1Origen;
             this.CCostos2Origen = c.CCostos2Origen; this.CCostos3Origen = c.CCostos3Origen; this.CCostos4Origen = c.CCostos4Origen; this.CCostos1Destino = c.CCostos1Destino; this.CCostos2Destino = c.CCostos2Destino;
             this.CCostos3Destino = c.CCostos3Destino; this.CCostos4Destino = c.CCostos4Destino; this.CentroOrigen = c.CentroOrigen; this.CentroDestino = c.CentroDestino; this.ObraZon1Ori = c.ObraZon1Ori;
             this.ObraZon1Des = c.ObraZon1Des; this.CtaLineaOrigen = c.CtaLineaOrigen; this.CtaLineaDestino = c.CtaLineaDestino; this.InmoviOrigen = c.InmoviOrigen; this.InmoviDestino = c.InmoviDestino; this.RepConsumoOri = c.RepConsumoOri; this.RepConsumoDes = c.RepConsumoDes;
            this.PromocionOri = c.PromocionOri; this.PresupuestoOri = c.PresupuestoOri; this.PartidaOri = c.PartidaOri; this.SubPartidaOri = c.SubPartidaOri; this.PromocionDes = c.PromocionDes;
             this.PresupuestoDes = c.PresupuestoDes; this.PartidaDes = c.PartidaDes; this.SubPartidaDes = c.SubPartidaDes; this.CodProductoOri = c.CodProductoOri; this.CodProductoDes = c.CodProductoDes; this.DescCCostosOri = c.DescCCostosOri;
             this.DescCCostosDes = c.DescCCostosDes; this.ObraZon2Ori = c.ObraZon2Ori; this.ObraZon3Ori = c.ObraZon3Ori; this.ObraZon4Ori = c.ObraZon4Ori; this.ObraZon2Des = c.ObraZon2Des;
             this.ObraZon3Des = c.ObraZon3Des; this.CtaPropInquilOri = c.CtaPropInquilOri; this.CtaPropInquilDes = c.CtaPropInquilDes; this.ObraZon4Des = c.ObraZon4Des; this.DenEmpresa = c.DenEmpresa;
            // The codUnitario pair is copied here, after DenEmpresa, in the same position as in
            // the constructor parameters.
            this.CodUnitarioOri = c.CodUnitarioOri; this.CodUnitarioDes = c.CodUnitarioDes; this.N1GEstructuraOri = c.N1GEstructuraOri; this.N2GEstructuraOri = c.N2GEstructuraOri; this.N3GEstructuraOri = c.N3GEstructuraOri;
            this.N4GEstructuraOri = c.N4GEstructuraOri; this.N5GEstructuraOri = c.N5GEstructuraOri; this.N1GEstructuraDes = c.N1GEstructuraDes; this.N2GEstructuraDes = c.N2GEstructuraDes; this.N3GEstructuraDes = c.N3GEstructuraDes;
             this.N4GEstructuraDes = c.N4GEstructuraDes; this.N5GEstructuraDes = c.N5GEstructuraDes; this.GPCategoriaOri = c.GPCategoriaOri; this.GPCategoriaDes = c.GPCategoriaDes; this.CodGastoOrigen = c.CodGastoOrigen;
             this.DescripGastoOri = c.DescripGastoOri; this.CodGastoDestino = c.CodGastoDestino; this.DescripGastoDestino = c.DescripGastoDestino; this.GPTrabajadorOri = c.GPTrabajadorOri; this.GPTrabajadorDes = c.GPTrabajadorDes;
             this.CodAlmacenObra = c.CodAlmacenObra; this.FechaCon = c.FechaCon; this.OriEmp = c.OriEmp; this.DesEmp = c.DesEmp; this.OriAsiNum = c.OriAsiNum; this.DesAsiNum = c.DesAsiNum;
             // FechaCD is copied last. For example, copying from an object that differs only in
             // DesEje and FechaCD reports exactly those two names, in that order.
             this.OriEje = c.OriEje; this.DesEje = c.DesEje; this.FechaCD = c.FechaCD;
		}
	}
}
