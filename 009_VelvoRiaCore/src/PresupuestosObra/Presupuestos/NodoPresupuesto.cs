/*
 * Wraps one budget or price-list element behind a single node type, so that a tree or grid can
 * read and edit codes, descriptions, quantities, prices and totals without knowing which concrete
 * element it holds. Assigning Elemento sets TipoNodo from the element's runtime type name. Nearly
 * every property then switches on TipoNodo, casts Elemento to the matching class and reads or
 * writes that object's own fields. The private fields mostly serve as caches that setters compare
 * against before writing through and reporting the change to the BusinessObject base under the
 * property's name. Totals are computed on read from the rounded quantity and price, except for
 * chapters, whose totals are stored values assigned from outside. Elemento must be set before most
 * properties are read, because they cast it without a null check.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using EvilAttributes;
using System.ComponentModel;
using System.Runtime.Serialization;
using VelvoRia.Core.PresupuestosObra.Precios;
#endregion

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// Clase que representa un elemento de presupuesto
    /// </summary>
    [DataContract(IsReference = true,Name = "EstimateNode", Namespace = "Core")]
    public class NodoPresupuesto : BusinessObject
    {
        #region Constants (private)
        public const string ERROR_DESCOMP_CICLO = "1";
        /// <summary>
        /// These three values are what the Subcontrata getter returns: 0 when the element's
        /// SubcontrataTotal flag is 1, 1 when any partial flag or the partida flag is 1, and 2 when
        /// none of these applies.
        /// </summary>
        public const int SUBCONTRATA_TOTAL = 0;
        public const int SUBCONTRATA_PARCIAL = 1;
        public const int SUBCONTRATA_VACIO = 2;
        #endregion

        #region Members (private)
        /// <summary>
        /// Most of these fields are not the source of truth: getters read Elemento, and the fields
        /// hold the last value set or read, so that setters can skip writes when the value is
        /// unchanged. Some getters refresh their field and others do not, so the comparison base
        /// differs from property to property.
        /// </summary>
        private String codigo = String.Empty;
        private int codigoContrato = 0;
        private String descripcion = String.Empty;
        private String descripcionLarga=String.Empty;
        private String unidadMedida=String.Empty;
        private decimal unidades = 0.0m;
        private int estado = 0;
        /// <summary>
        /// Decimal places used by Math.Round in TotalCosto and TotalVenta, two by default.
        /// Math.Round accepts only 0 to 28 decimals and throws ArgumentOutOfRangeException outside
        /// that range.
        /// </summary>
        private int iDigitosTotalCosto = 2;
        private int iDigitosTotalVenta = 2;
        private int iDigitosCantidad = 2;
        private int iDigitosPCosto = 2;
        private int iDigitosPVenta = 2;
        private decimal precioCosto = 0.0m;
        private decimal precioVenta = 0.0m;
        /// <summary>
        /// Chapter totals are not derived from quantity and price. They are stored here through the
        /// TotalVenta and TotalCosto setters and returned as they are.
        /// </summary>
        private decimal totalVentaCap;
        private decimal totalCostoCap;
        private NodoPresupuesto objPadre;
        private BusinessObject objElemento;
        /// <summary>
        /// Capitulo is the default, so a node made with the parameterless constructor and no
        /// element throws NullReferenceException as soon as a property such as Codigo casts the
        /// null Elemento.
        /// </summary>
        private TipoNodoPres eTipoNodo = TipoNodoPres.Capitulo;
        private int iNivel_profundidad = 0;
        private bool bDisabled = false;
        private int subcontrata;
        private long nroLinea = 0;
        private String sErrorCode = String.Empty; // Código para indicar errores en la búsqueda de presupuestos
        /// <summary>
        /// Held next to Elemento and serialized with it. No computed property in this class reads
        /// these two fields.
        /// </summary>
        private DescompuestoPrecios descompuestoPrecios;
        private UnitarioPrecios unitarioPrecios;
        /// <summary>
        /// Set to true by the Unidades setter and by the PrecioCosto setter for unit types. Nothing
        /// in this class sets it back to false.
        /// </summary>
        private bool bCambioPrecio=false;
        private bool bHaySubcontrata = false;
        /// <summary>
        /// The last selection accepted by SelectedEstado. It is not refreshed when Estado changes
        /// by another path.
        /// </summary>
        private KeyValuePair<Object, Object> selectedEstado;
        private Origen origen=Origen.Ninguno;
        #endregion

        #region Constructors (public)
        /// <summary>
        /// Leaves Padre null, TipoNodo at Capitulo and Elemento unset, so the caller must assign
        /// Elemento before reading derived properties.
        /// </summary>
        public NodoPresupuesto()
        {
        }

        /// <summary>
        /// Inicializa el nodo de presupuesto para el tipo de presupuesto especificado
        /// </summary>
        /// <param name="eTipoPre"></param>
        public NodoPresupuesto(TipoNodoPres eTipoPre)
        {
            // The type given here holds only until Elemento is assigned, because the Elemento
            // setter overwrites TipoNodo from the element's own type name.
            this.TipoNodo = eTipoPre;
            // The node starts as its own parent, so Padre is never null right after this
            // constructor. IsReference on the data contract lets the serializer keep this
            // self-reference instead of looping.
            this.Padre = this;
        }
        #endregion
        /// <summary>
        /// Clasifica el elemento como presupuesto si es del tipo actualmente usado para almacenar la estructura
        /// </summary>
        public bool IsPresupuesto
        {
            get
            {
                bool bEsCompatible = false;
                // The match is on the exact runtime class name, so the price-list types and any
                // class with another name give false. A null Elemento throws
                // NullReferenceException at GetType.
                switch(this.Elemento.GetType().Name)
                {
                    case "Capitulo":
                        bEsCompatible = true;
                        break;
                    case "Descompuesto":
                        bEsCompatible = true;
                        break;
                    case "Unitario":
                        bEsCompatible = true;
                        break;
                }
                return bEsCompatible;
            }
        }
        /// <summary>
        /// Obtiene la Obra de la obra a la que perteneces
        /// </summary>
        public String Obra 
        {
            get
            {
                String sObra = String.Empty;
                // Only the three budget element types carry an Obra value. Price-list elements
                // fall through and yield an empty string.
                switch (this.Elemento.GetType().Name)
                {
                    case "Capitulo":
                        sObra = ((Capitulo)this.Elemento).Obra;
                        break;
                    case "Descompuesto":
                        sObra = ((Descompuesto)this.Elemento).Obra;
                        break;
                    case "Unitario":
                        sObra = ((Unitario)this.Elemento).Obra;
                        break;
                }
                return sObra;
            }
        }
        /// <summary>
        /// obtiene el presupuesto asociado
        /// </summary>
        public String Presupuesto 
        {
            get
            {
                String sPpto = String.Empty;
                // Same three-way dispatch as Obra. Any other element type returns an empty string.
                switch (this.Elemento.GetType().Name)
                {
                    case "Capitulo":
                        sPpto = ((Capitulo)this.Elemento).Presupuesto;
                        break;
                    case "Descompuesto":
                        sPpto = ((Descompuesto)this.Elemento).Presupuesto;
                        break;
                    case "Unitario":
                        sPpto = ((Unitario)this.Elemento).Presupuesto;
                        break;
                }
                return sPpto;
            }
        }
        /// <summary>
        /// Obtiene el id de la base de datos asociado
        /// </summary>
        public String IdBaseDatos
        {
            get
            {
                String sIdDb = String.Empty;
                // This is the reverse set from Obra and Presupuesto: only the three price-list
                // types carry a database id, and chapters, decomposed items and unit items yield
                // an empty string.
                switch (this.Elemento.GetType().Name)
                {
                    case "NivelPrecios":
                        sIdDb = ((NivelPrecios)this.Elemento).IdBaseDatos;
                        break;
                    case "DescompuestoPrecios":
                       sIdDb = ((DescompuestoPrecios)this.Elemento).IdBaseDatos;
                        break;
                    case "UnitarioPrecios":
                        sIdDb = ((UnitarioPrecios)this.Elemento).IdBaseDatos;
                        break;
                }
                return sIdDb;
            }
        }
        
        #region Properties (public)
       /// <summary>
        /// Nodo padre del nodo actual
        /// </summary>
        [DataMember(Order = 100, Name = "ParentNode")]
        public NodoPresupuesto Padre
        {
            get
            {
                return this.objPadre;
            }
            set
            {
                // Plain assignment with no change report, unlike most setters in this class.
                this.objPadre = value;
            }
        }
        /// <summary>
        /// Not a DataMember, so it is left out of the data contract, and nothing in this class
        /// reads it.
        /// </summary>
        public int NivelProfundidadNavegacion
        {
            get
            {
                return this.iNivel_profundidad;
            }
            set
            {
                this.iNivel_profundidad = value;
            }
        }
        /// <summary>
        /// Objeto de presupuesto del tipo indicado en TipoNodo
        /// </summary>
        [DataMember(Order = 110, Name = "Element")]
        [ValidateRequired("No se ha establecido un elemento contenido")]
        public BusinessObject Elemento
        {
            get
            {
                return this.objElemento;
            }
            set
            {
                // The element is stored before the null check, so assigning null clears it but
                // keeps the old TipoNodo and reports nothing.
                this.objElemento = value;
                if (value != null)
                {
                    // An element whose class name matches none of these cases keeps the previous
                    // TipoNodo. Later casts in other properties would then fail with
                    // InvalidCastException.
                    switch (this.objElemento.GetType().Name)
                    {
                        case "Capitulo":
                            this.TipoNodo = TipoNodoPres.Capitulo;
                            break;
                        case "Descompuesto":
                            this.TipoNodo = TipoNodoPres.Descompuesto;
                            break;
                        case "Unitario":
                            this.TipoNodo = TipoNodoPres.Unitario;
                            break;
                        case "NivelPrecios":
                            this.TipoNodo = TipoNodoPres.NivelPrecios;
                            break;
                        case "DescompuestoPrecios":
                            this.TipoNodo = TipoNodoPres.DescompuestoPrecios;
                            break;
                        case "UnitarioPrecios":
                            this.TipoNodo = TipoNodoPres.UnitarioPrecios;
                            break;
                    }
                    // After the element changes, every value read through it may differ, so the
                    // element itself is reported first and then each derived property through
                    // notificarPropiedades.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Elemento");
                    notificarPropiedades();
                }
            }
        }
        [DataMember(Order = 120, Name = "ElementDbPrice")]
        public DescompuestoPrecios ElementoDescompuestoPrecio
        {
            get
            {
                return this.descompuestoPrecios;
            }
            set
            {
                this.descompuestoPrecios = value;
            }
        }
        [DataMember(Order = 130, Name = "ElementResource")]
        public UnitarioPrecios ElementoUnitarioPrecio
        {
            get
            {
                return this.unitarioPrecios;
            }
            set
            {
                this.unitarioPrecios = value;
            }
        }
        /// <summary>
        /// Código del nodo
        /// </summary>
        [DataMember(Order = 10, Name = "Code")]
        public String Codigo
        {
            get
            {
                String scodigo = String.Empty;
                // For a Descompuesto, the Tipo field chooses the code: "1" reads CodigoUnidadObra
                // and any other value reads CodigoSubdescompuesto. Types that are not listed
                // return an empty string.
                switch(this.TipoNodo)
                {
                    case TipoNodoPres.Capitulo:
                        scodigo = ((Capitulo)this.Elemento).Codigo;
                        break;
                    case TipoNodoPres.Descompuesto:
                        if (((Descompuesto)this.Elemento).Tipo == "1")
                        {
                            scodigo = ((Descompuesto)this.Elemento).CodigoUnidadObra;
                        }
                        else
                        {
                            scodigo = ((Descompuesto)this.Elemento).CodigoSubdescompuesto;
                        }
                        break;
                    case TipoNodoPres.Unitario:
                        scodigo = ((Unitario)this.Elemento).Codigo;
                        break;
                    case TipoNodoPres.NivelPrecios:
                        scodigo = ((NivelPrecios)this.Elemento).Codigo;
                        break;
                    case TipoNodoPres.DescompuestoPrecios:
                        scodigo = ((DescompuestoPrecios)this.Elemento).Codigo;
                        break;
                    case TipoNodoPres.UnitarioPrecios:
                        scodigo = ((UnitarioPrecios)this.Elemento).Codigo;
                        break;
                }
                return scodigo;
            }
            set
            {
                
                // The comparison uses the codigo field, which only this setter writes, not the
                // element's current code. For example, after setting "A" here and the element
                // being changed to "B" elsewhere, setting "A" again is skipped.
                if (codigo != value)
                {
                    codigo = value;
                    switch (this.TipoNodo)
                    {
                        case TipoNodoPres.Capitulo:
                            // Every element type marks the key as changed. Chapters also copy the
                            // value into CodigoReal so that both code fields stay equal.
                            this.IsKeyChanged = true;
                            ((Capitulo)this.Elemento).Codigo = value;
                            ((Capitulo)this.Elemento).CodigoReal = value;
                            break;
                        case TipoNodoPres.Descompuesto:
                            this.IsKeyChanged = true;
                            // Uses the same Tipo test as the getter, so the code is written to the
                            // field that the getter reads back.
                            if (((Descompuesto)this.Elemento).Tipo == "1")
                            {
                                ((Descompuesto)this.Elemento).CodigoUnidadObra = value;
                            }
                            else
                            {
                                ((Descompuesto)this.Elemento).CodigoSubdescompuesto = value;
                            }                            
                            break;
                        case TipoNodoPres.Unitario:
                            this.IsKeyChanged = true;
                            ((Unitario)this.Elemento).Codigo = value;
                            break;
                        case TipoNodoPres.NivelPrecios:
                            ((NivelPrecios)this.Elemento).Codigo= value;
                            this.IsKeyChanged = true;
                            break;
                        case TipoNodoPres.DescompuestoPrecios:
                            ((DescompuestoPrecios)this.Elemento).Codigo = value;
                            this.IsKeyChanged = true;
                            break;
                        case TipoNodoPres.UnitarioPrecios:
                            ((UnitarioPrecios)this.Elemento).Codigo = value;
                            this.IsKeyChanged = true;
                            break;
                    }
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        /// <summary>
        /// Código de contrato a la que se asocia la partida
        /// </summary>
        [DataMember(Order = 20, Name = "ContractCode")]
        public int CodigoContrato
        {
            get
            {
                // Only decomposed items have a contract. Reading refreshes the cached field from
                // the element, or resets it to 0 for other types, so the setter's comparison
                // follows the last read.
                if (this.TipoNodo == TipoNodoPres.Descompuesto)
                {
                    codigoContrato = ((Descompuesto)this.Elemento).Contrato;
                }
                else
                {
                    codigoContrato = 0;
                }
                return codigoContrato;
            }
            set
            {

                if (this.TipoNodo == TipoNodoPres.Descompuesto)
                {
                    // Values below 1 are rejected, and so are values with more than four
                    // characters: 9999 is accepted and 10000 is not. Each rejection records an
                    // external error and returns, leaving the element unchanged. Other node types
                    // ignore the assignment without an error.
                    if (value < 1)
                    {
                        AddExternalError("CodigoContrato", "El código debe ser un número positivo");
                        return;
                    }
                    if (value.ToString().Length > 4)
                    {
                        AddExternalError("CodigoContrato", "El largo no puede superar 4 dígitos");
                        return;
                    }

                    // Writes only when the value differs from the cache, which the getter
                    // refreshes on each read.
                    if (codigoContrato != value)
                    {
                        codigoContrato = value;
                        ((Descompuesto)this.Elemento).Contrato = value;
                        this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoContrato");
                    }
                }
            }
        }
        /// <summary>
        /// Estado (situación) del descompuesto
        /// </summary>
        [DataMember(Order = 50, Name = "Status")]
        [ValidateMinValue(0, "El estado asignado está fuera del rango permitido")]
        [ValidateMaxValue(5, "El estado asignado está fuera del rango permitido")]
        public int Estado
        {
            get
            {
                int intEstado = 0;
                // Only a Descompuesto has a Situacion. Every other node type reports state 0.
                if (this.TipoNodo == TipoNodoPres.Descompuesto)
                {
                    intEstado = ((Descompuesto)this.Elemento).Situacion;
                }
                return intEstado;
            }
            set
            {
               
                if (this.TipoNodo == TipoNodoPres.Descompuesto)
                {

                    // The setter itself rejects only 0, recording an external error. The 0 to 5
                    // range in the attributes is not checked here, so 7 would be written to
                    // Situacion.
                    if (value != 0)
                    {
                        // estado is written only here, never by the getter, so it holds the last
                        // value accepted by this setter, not the element's current Situacion.
                        if (estado != value)
                        {
                            estado = value;
                            ((Descompuesto)this.Elemento).Situacion = value;
                            this.ChangePersistenceState(PersistenceStateEnum.Modified, "Estado");
                        }
                    }
                    else
                    {
                        AddExternalError("Estado", "Debe indicar un estado para el descompuesto");
                    }
                }
            }
        }
        /// <summary>
        /// Descripción del nodo
        /// </summary>
        [DataMember(Order = 30, Name = "Description")]
        [ValidateMaxLength(200, "El largo no puede superar 200 caracteres.")]
        public String Descripcion
        {
            get
            {
                // Each element type keeps its own Descripcion. An unmatched TipoNodo yields an
                // empty string rather than an exception.
                switch (this.TipoNodo)
                {
                    case TipoNodoPres.Capitulo:
                        return ((Capitulo)this.Elemento).Descripcion;
                    case TipoNodoPres.Descompuesto:
                        return ((Descompuesto)this.Elemento).Descripcion;
                    case TipoNodoPres.Unitario:
                        return ((Unitario)this.Elemento).Descripcion;
                    case TipoNodoPres.NivelPrecios:
                        return ((NivelPrecios)this.Elemento).Descripcion;
                    case TipoNodoPres.DescompuestoPrecios:
                        return ((DescompuestoPrecios)this.Elemento).Descripcion;
                    case TipoNodoPres.UnitarioPrecios:
                        return ((UnitarioPrecios)this.Elemento).Descripcion;
                    default:
                        return String.Empty;
                }
            }
            set
            {
                // Compared against the descripcion field, which the getter never refreshes, so the
                // element's own current text plays no part in the check.
                if (descripcion != value)
                {
                    descripcion = value;
                    switch (this.TipoNodo)
                    {
                        case TipoNodoPres.Capitulo:
                            ((Capitulo)this.Elemento).Descripcion = value;
                            break;
                        case TipoNodoPres.Descompuesto:
                            ((Descompuesto)this.Elemento).Descripcion = value;
                            break;
                        case TipoNodoPres.Unitario:
                            ((Unitario)this.Elemento).Descripcion = value;
                            break;
                        case TipoNodoPres.NivelPrecios:
                            ((NivelPrecios)this.Elemento).Descripcion = value;
                            break;
                        case TipoNodoPres.DescompuestoPrecios:
                            ((DescompuestoPrecios)this.Elemento).Descripcion = value;
                            break;
                        case TipoNodoPres.UnitarioPrecios:
                            ((UnitarioPrecios)this.Elemento).Descripcion = value;
                            break;
                    }
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }
        /// <summary>
        /// Descripción larga, actualmente realmente no es descripción larga sino descripción multilinea
        /// </summary>
        [ValidateMaxLength(4000, "El largo no puede superar 4000 caracteres.")]
        public String DescripcionLarga
        {
            get
            {
                // The cache is cleared on every read. Chapters and price levels have no long
                // description and always read as empty. The property has no DataMember, so it is
                // not part of the data contract.
                descripcionLarga = String.Empty;
                switch (this.TipoNodo)
                {
                    case TipoNodoPres.Descompuesto:
                        descripcionLarga = ((Descompuesto)this.Elemento).DescripcionLarga;
                        break;
                    case TipoNodoPres.Unitario:
                        descripcionLarga = ((Unitario)this.Elemento).DescripcionLarga;
                        break;
                    case TipoNodoPres.DescompuestoPrecios:
                        descripcionLarga = ((DescompuestoPrecios)this.Elemento).DescripcionLarga;
                        break;
                    case TipoNodoPres.UnitarioPrecios:
                        descripcionLarga = ((UnitarioPrecios)this.Elemento).DescripcionLarga;
                        break;

                }
                return descripcionLarga;
            }
            set
            {
                if (descripcionLarga != value)
                {
                    descripcionLarga = value;
                    // For chapters and price levels, only the cache changes and the change is
                    // still reported. The next read resets the value to empty.
                    switch (this.TipoNodo)
                    {
                        case TipoNodoPres.Descompuesto:
                            ((Descompuesto)this.Elemento).DescripcionLarga = value;
                            break;
                        case TipoNodoPres.Unitario:
                            ((Unitario)this.Elemento).DescripcionLarga = value;
                            break;
                        case TipoNodoPres.DescompuestoPrecios:
                            ((DescompuestoPrecios)this.Elemento).DescripcionLarga = value;
                            break;
                        case TipoNodoPres.UnitarioPrecios:
                            ((UnitarioPrecios)this.Elemento).DescripcionLarga = value;
                            break;
                    }
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescripcionLarga");
                }
            }
        }
        /// <summary>
        /// Unidad de medida del nodo
        /// </summary>
        [DataMember(Order = 60, Name = "Units")]
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public String UnidadMedida
        {
            get
            {
                // For decomposed items, the unit is stored in TipoDescompuesto. Chapters and price
                // levels fall through and return whatever was last cached, so the getter does not
                // read their element.
                switch (this.TipoNodo)
                {
                    case TipoNodoPres.Descompuesto:
                        unidadMedida = ((Descompuesto)this.Elemento).TipoDescompuesto;
                        break;
                    case TipoNodoPres.DescompuestoPrecios:
                        unidadMedida = ((DescompuestoPrecios)this.Elemento).UnidadMedida;
                        break;
                    case TipoNodoPres.Unitario:
                        unidadMedida = ((Unitario)this.Elemento).UnidadMedida;
                        break;
                    case TipoNodoPres.UnitarioPrecios:
                        unidadMedida = ((UnitarioPrecios)this.Elemento).UnidadMedida;
                        break;
                }
                return unidadMedida;
            }
            set
            {
                if (unidadMedida != value)
                {
                    // Null becomes an empty string before it reaches any element. Because null
                    // differs from an empty cached value, assigning null still passes the check
                    // and reports the change.
                    unidadMedida = (value == null) ?  String.Empty : value ;
                    switch (this.TipoNodo)
                    {
                        case TipoNodoPres.Descompuesto:
                            ((Descompuesto)this.Elemento).TipoDescompuesto = unidadMedida;
                            break;
                        case TipoNodoPres.DescompuestoPrecios:
                            ((DescompuestoPrecios)this.Elemento).UnidadMedida = unidadMedida;
                            break;
                        case TipoNodoPres.Unitario:
                            ((Unitario)this.Elemento).UnidadMedida = unidadMedida;
                            break;
                        case TipoNodoPres.UnitarioPrecios:
                            ((UnitarioPrecios)this.Elemento).UnidadMedida = unidadMedida;
                            break;

                    }
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadMedida");
                }
            }
        }
        /// <summary>
        /// Unidades del nodo
        /// </summary>
        [ValidateMaxLength(14, "El largo no puede superar 14 dígitos incluyendo el separador decimal.")]
        [DataMember(Order = 70, Name = "Quantity")]
        public Decimal Unidades
        {
            get
            {
                Decimal dUnidades = 0;
                // Decomposed items read the quantity field chosen by Tipo. Price-list
                // decompositions have a quantity only when Tipo is "2" and read 0 otherwise.
                // Chapters and price levels always read 0.
                switch (this.TipoNodo)
                {
                    case TipoNodoPres.Descompuesto:
                        if (((Descompuesto)this.Elemento).Tipo == "1")
                        {
                            dUnidades = ((Descompuesto)this.Elemento).UnidadesUnidadObra;
                        }
                        else
                        {
                            dUnidades = ((Descompuesto)this.Elemento).UnidadesSubdescompuesto;
                        }
                        break;
                    case TipoNodoPres.DescompuestoPrecios:
                        if (((DescompuestoPrecios)this.Elemento).Tipo == "2")
                        {
                            dUnidades = ((DescompuestoPrecios)this.Elemento).Unidades;
                        }
                        break;
                    case TipoNodoPres.Unitario:
                        dUnidades = ((Unitario)this.Elemento).Unidades;
                        break;
                    case TipoNodoPres.UnitarioPrecios:
                        dUnidades = ((UnitarioPrecios)this.Elemento).Unidades;
                        break;
                }
                unidades = dUnidades;
                return dUnidades;
            }
            set
            {
                
                // The getter refreshes this cache, so after a read the comparison runs against the
                // element's current quantity.
                if (unidades != value)
                {
                    unidades =value;
                    switch (this.TipoNodo)
                    {
                        // Both quantity fields receive the value whatever Tipo is, so the getter
                        // returns the new quantity whichever of the two it reads.
                        case TipoNodoPres.Descompuesto:
                            ((Descompuesto)this.Elemento).UnidadesUnidadObra = value;
                            ((Descompuesto)this.Elemento).UnidadesSubdescompuesto = value;
                            break;
                        case TipoNodoPres.DescompuestoPrecios:
                            // A price-list decomposition whose Tipo is not "2" keeps its quantity,
                            // yet the change below is still reported.
                            if (((DescompuestoPrecios)this.Elemento).Tipo == "2")
                            {
                                ((DescompuestoPrecios)this.Elemento).Unidades = value;
                            }
                            break;
                        case TipoNodoPres.Unitario:
                            ((Unitario)this.Elemento).Unidades = value;
                            break;
                        case TipoNodoPres.UnitarioPrecios:
                            ((UnitarioPrecios)this.Elemento).Unidades = value;
                            break;
                    }
                    // Quantity feeds both totals, so TotalCosto and TotalVenta are reported
                    // together with Unidades, and the price-change flag is raised.
                    this.HayCambioPrecio = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Unidades");
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TotalCosto");
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TotalVenta");
                }
            }
        }
        /// <summary>
        /// Precio de costo
        /// </summary>
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos incluyendo el separador decimal.")]
        [DataMember(Order = 80, Name = "CostPrice")]
        [ValidatePositiveNumber(true, "El precio de costo no puede ser negativo")]
        public Decimal PrecioCosto
        {
            get
            {
                Decimal decPrecioCosto = 0;
                // For decomposed items, the cost shown is PrecioCostoPartida. PrecioCostoReal is
                // written by the setter but never read here. Chapters and price levels read 0.
                switch (this.TipoNodo)
                {
                    case TipoNodoPres.Descompuesto:
                        decPrecioCosto = ((Descompuesto)this.Elemento).PrecioCostoPartida;
                        break;
                    case TipoNodoPres.Unitario:
                        decPrecioCosto = ((Unitario)this.Elemento).PrecioCompra;
                        break;
                    case TipoNodoPres.DescompuestoPrecios:
                        decPrecioCosto = ((DescompuestoPrecios)this.Elemento).PrecioCompra;
                        break;
                    case TipoNodoPres.UnitarioPrecios:
                        decPrecioCosto = ((UnitarioPrecios)this.Elemento).PrecioCompra;
                        break;
                }
                precioCosto = decPrecioCosto;
                return decPrecioCosto;
            }
            set
            {
                
                if (precioCosto != value)
                {
                    precioCosto =value;
                    switch (this.TipoNodo)
                    {
                        // Both cost fields receive the value. SetPrecioCostoDescompuesto is the
                        // path that can change only PrecioCostoReal.
                        case TipoNodoPres.Descompuesto:
                            ((Descompuesto)this.Elemento).PrecioCostoReal = value;
                            ((Descompuesto)this.Elemento).PrecioCostoPartida = value;
                            break;
                        case TipoNodoPres.DescompuestoPrecios:
                            ((DescompuestoPrecios)this.Elemento).PrecioCompra = value;
                            break;
                        case TipoNodoPres.Unitario:
                            ((Unitario)this.Elemento).PrecioCompra = value;
                            // Only the two unit types raise the price-change flag on a cost
                            // change. Decomposed items do not raise it here.
                            HayCambioPrecio = true;
                            break;
                        case TipoNodoPres.UnitarioPrecios:
                            ((UnitarioPrecios)this.Elemento).PrecioCompra = value;
                            HayCambioPrecio = true;
                            break;
                    }
                    
                    // TotalCosto is derived from this price, so it is reported with it.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioCosto");
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TotalCosto");
                }
            }
        }
        /// <summary>
        /// Indica si hay cambio de precio tras un cambio en la cantidad de la partida
        /// </summary>
        [DataMember(Order = 90, Name = "HasPriceChange")]
        public bool HayCambioPrecio
        {
            get
            {
                return this.bCambioPrecio;
            }
            set
            {
                this.bCambioPrecio = value;
            }
        }
        /// <summary>
        /// True si es elemento tiene subcontrata
        /// </summary>
        [DataMember(Order = 100, Name = "HasSubcontract")]
        public bool HaySubcontrata
        {
            get
            {
                return this.bHaySubcontrata;
            }
            set
            {
                this.bHaySubcontrata = value;
            }
        }
        /// <summary>
        /// Establece el valor de precio de costo
        /// </summary>
        /// <param name="value">nuevo valor</param>
        /// <param name="sobreescribePartida">si True también cambía el precio de partida</param>
        public void SetPrecioCostoDescompuesto(decimal value, bool sobreescribePartida)
        {
            // Bypasses the cache comparison and leaves precioCosto as it was. With
            // sobreescribePartida false, only PrecioCostoReal changes, so the PrecioCosto getter,
            // which reads PrecioCostoPartida, still returns the old figure. For example, setting
            // 12 with false while the partida price is 10 reads back as 10. Only PrecioCosto is
            // reported, not TotalCosto.
            switch (this.TipoNodo)
            {
                case TipoNodoPres.Descompuesto:
                    ((Descompuesto)this.Elemento).PrecioCostoReal = value;
                    if (sobreescribePartida)
                    {
                        ((Descompuesto)this.Elemento).PrecioCostoPartida = value;
                    }
                    break;
                case TipoNodoPres.DescompuestoPrecios:
                    ((DescompuestoPrecios)this.Elemento).PrecioCompra = value;
                    break;
            }
            this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioCosto");
        }
        /// <summary>
        /// Changes only the cache that the PrecioCosto setter compares against. The element is
        /// untouched and nothing is reported, so a following assignment of the same value through
        /// PrecioCosto is skipped until a read refreshes the cache.
        /// </summary>
        public void SetPrecioCosto(decimal value)
        {
            this.precioCosto =value;
        }
        /// <summary>
        /// Sets the flag that IsPartida reads: EsPartida on decomposed items and Partida on
        /// price-list decompositions. Other types change nothing but still report, and the report
        /// uses the name PrecioCosto.
        /// </summary>
        public void SetPartida()
        {
            switch (this.TipoNodo)
            {
                case TipoNodoPres.Descompuesto:
                    ((Descompuesto)this.Elemento).EsPartida = 1;
                    break;
                case TipoNodoPres.DescompuestoPrecios:
                    ((DescompuestoPrecios)this.Elemento).Partida = 1;
                    break;
            }
            this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioCosto");        
        }
        /// <summary>
        /// Mirror of SetPartida: clears the same flags and reports under the same name.
        /// </summary>
        public void QuitarPartida()
        {
            switch (this.TipoNodo)
            {
                case TipoNodoPres.Descompuesto:
                    ((Descompuesto)this.Elemento).EsPartida = 0;
                    break;
                case TipoNodoPres.DescompuestoPrecios:
                    ((DescompuestoPrecios)this.Elemento).Partida = 0;
                    break;
            }
            this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioCosto");
        }

        [DataMember(Order = 110, Name = "DailyProduction")]
        [ValidateMaxLength(14, "El largo no puede superar 14 dígitos incluyendo el separador decimal.")]
        public decimal ProdDiaria
        {
            get
            {
                decimal decProdDiaria = 0;
                // Daily production exists only on the two decomposition types, which store it
                // under differently spelled fields. Other types read 0.
                switch (this.TipoNodo)
                {
                    case TipoNodoPres.Descompuesto:
                        decProdDiaria = ((Descompuesto)this.Elemento).ProduccionDiara;
                        break;
                    case TipoNodoPres.DescompuestoPrecios:
                        decProdDiaria = ((DescompuestoPrecios)this.Elemento).ProduccionDiaria;
                        break;
                }
                return decProdDiaria;
            }
            set
            {
                // There is no equality check, so every assignment to a decomposition is written
                // and reported, even when the value is the same. Other types ignore it.
                switch (this.TipoNodo)
                {
                    case TipoNodoPres.Descompuesto:
                        ((Descompuesto)this.Elemento).ProduccionDiara = value;
                        this.ChangePersistenceState(PersistenceStateEnum.Modified, "ProdDiaria");
                        break;
                    case TipoNodoPres.DescompuestoPrecios:
                        ((DescompuestoPrecios)this.Elemento).ProduccionDiaria = value;
                        this.ChangePersistenceState(PersistenceStateEnum.Modified, "ProdDiaria");
                        break;
                }
            }
        }
        
        [DataMember(Order = 120, Name = "LineNumber")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [ValidatePositiveNumber(true, "El nro. de linea no puede ser negativo")]
        public Int64 NumeroLinea
        {
            get
            {
                Int64 numLine = 0;
                // Only decomposed items carry a line number, chosen by Tipo as with Codigo:
                // CodigoDeLinea for "1", otherwise Orden. Every other type reads 0.
                switch (this.TipoNodo)
                {
                    case TipoNodoPres.Descompuesto:
                        if (((Descompuesto)this.Elemento).Tipo == "1")
                        {
                            numLine = ((Descompuesto)this.Elemento).CodigoDeLinea;
                        }
                        else
                        {
                            numLine = ((Descompuesto)this.Elemento).Orden;
                        }
                        break;
                }
                nroLinea = numLine;
                return numLine;
            }
            set
            {
                // Both fields are written whatever Tipo is. Convert.ToInt32 throws
                // OverflowException above Int32.MaxValue, for example 3000000000. By then nroLinea
                // and CodigoDeLinea already hold the new value and no change has been reported.
                if (nroLinea != value)
                {
                    nroLinea = value;
                    switch (this.TipoNodo)
                    {
                        case TipoNodoPres.Descompuesto:
                            ((Descompuesto)this.Elemento).CodigoDeLinea = value;
                            ((Descompuesto)this.Elemento).Orden = System.Convert.ToInt32(value);
                            this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroLinea");
                            break;
                    }
                }
            }
        }
        
        [DataMember(Order = 130, Name = "SubcontractId")]
        public int Subcontrata
        {
            get
            {
                // Starts at 2 (no subcontracting). Any partial flag or the partida flag lowers it
                // to 1, and the total flag is checked last, so it wins. For example, a chapter
                // with SubcontrataMaterial 1 and SubcontrataTotal 1 goes 2, then 1, then 0.
                int intSub = 2;
                Capitulo objCap;
                Descompuesto objDescomp;
                switch (this.TipoNodo)
                {
                    case TipoNodoPres.Capitulo:
                        objCap = (Capitulo)this.Elemento;
                        if ((objCap.SubcontrataManoObra == 1 || objCap.SubcontrataMaquinaria == 1 || objCap.SubcontrataMaterial == 1 || objCap.Partida == 1))
                        {
                            intSub = 1;
                        }
                        if (objCap.SubcontrataTotal == 1)
                        {
                            intSub = 0;
                        }
                        break;
                    case TipoNodoPres.Descompuesto:
                        objDescomp = (Descompuesto)this.Elemento;
                        // Decomposed items whose Tipo is not "1" stay at 2 whatever their flags.
                        // Other node types also stay at 2.
                        if (objDescomp.Tipo == "1")
                        {
                            if ((objDescomp.SubcontrataManoObra == 1 || objDescomp.SubcontrataMaquinaria == 1 || objDescomp.SubcontrataMaterial == 1 || objDescomp.SubcontrataTotal == 1 || objDescomp.Partida == 1))
                            {
                                intSub = 1;
                            }
                            if (objDescomp.SubcontrataTotal == 1)
                            {
                                intSub = 0;
                            }
                        }                       
                        break;
                }
                subcontrata = intSub;
                return intSub;
            }
            set
            {
                
                // Assigning changes only the cache and reports it. No flag on the element is
                // touched, so the next read recomputes from the flags and overwrites the assigned
                // value.
                if (subcontrata != value)
                {
                    subcontrata = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Subcontrata");
                }
            }
        }
        
        [DataMember(Order = 140, Name = "TotalCost")]
        public Decimal TotalCosto
        {
            get
            {
                // Quantity and price are each rounded away from zero before multiplying, and the
                // product is rounded again. Example with 2 digits everywhere: 2.345 becomes 2.35,
                // 10.005 becomes 10.01, 2.35 × 10.01 = 23.5235, which gives a total of 23.52.
                Decimal decUnidades = Math.Round(Unidades , DigitosCantidad, MidpointRounding.AwayFromZero);
                Decimal decPrecio = Math.Round(PrecioCosto, DigitosPCosto, MidpointRounding.AwayFromZero);
                Decimal decTotal=0;
                switch (this.TipoNodo)
                {
                    // A chapter returns its stored total, so the rounded values computed above go
                    // unused for it.
                    case TipoNodoPres.Capitulo:
                        decTotal = totalCostoCap;
                        break;
                    case TipoNodoPres.DescompuestoPrecios:
                        // Price-list decompositions have a cost total only when Tipo is "2",
                        // matching the case where Unidades returns a quantity. Otherwise the total
                        // is 0.
                        if (((DescompuestoPrecios)this.Elemento).Tipo == "2")
                        {
                            decTotal = Math.Round(decUnidades * decPrecio, DigitosTotalCosto, MidpointRounding.AwayFromZero);
                        }
                        break;
                    case TipoNodoPres.Descompuesto:
                    case TipoNodoPres.Unitario:
                    case TipoNodoPres.UnitarioPrecios:
                        decTotal = Math.Round(decUnidades * decPrecio, DigitosTotalCosto, MidpointRounding.AwayFromZero);
                        break;

                }
                return decTotal;
            }
            set
            {
               
                // Only chapters accept an assigned total. For every other type the assignment is
                // ignored, since their total is always computed.
                switch (this.TipoNodo)
                {
                    case TipoNodoPres.Capitulo:
                        this.totalCostoCap = value;
                        break;
                }
            }
        }
        
        [DataMember(Order = 150, Name = "SalePrice")]
        public Decimal PrecioVenta
        {
            get
            {
                // Only the two decomposition types carry a sale price. Every other type reads 0.
                Decimal decPrecioVenta = 0;
                switch (this.TipoNodo)
                {
                    case TipoNodoPres.Descompuesto:
                        decPrecioVenta = ((Descompuesto)this.Elemento).PrecioVentaPartida;
                        break;
                    case TipoNodoPres.DescompuestoPrecios:
                        decPrecioVenta = ((DescompuestoPrecios)this.Elemento).PrecioVenta;
                        break;
                }
                precioVenta = decPrecioVenta;
                return decPrecioVenta;
            }
            set
            {
                
                if (precioVenta != value)
                {
                    precioVenta = value;
                    switch (this.TipoNodo)
                    {
                        case TipoNodoPres.Descompuesto:
                            // A decomposed item whose Tipo is not "1" keeps its price. Only the
                            // cache changes and nothing is reported, and the next read resets the
                            // cache from the element.
                            if (((Descompuesto)this.Elemento).Tipo == "1")
                            {
                                ((Descompuesto)this.Elemento).PrecioVentaManual = value;
                                ((Descompuesto)this.Elemento).PrecioVentaPartida = value;
                                this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioVenta");
                                this.ChangePersistenceState(PersistenceStateEnum.Modified, "TotalVenta");
                            }
                            break;
                        case TipoNodoPres.DescompuestoPrecios:
                            ((DescompuestoPrecios)this.Elemento).PrecioVenta = value;
                            this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioVenta");
                            this.ChangePersistenceState(PersistenceStateEnum.Modified, "TotalVenta");
                            break;
                    }
                }
            }
        }
        
        [DataMember(Order = 160, Name = "TotalSale")]
        public Decimal TotalVenta
        {
            get
            {
                // Same two-step rounding as TotalCosto, using the sale digit counts. Only chapters
                // (stored total) and decomposed items (computed) produce a value. All other types,
                // including price-list decompositions that have a PrecioVenta, return 0.
                Decimal decUnidades = Math.Round(Unidades, DigitosCantidad, MidpointRounding.AwayFromZero);
                Decimal decPrecio = Math.Round(PrecioVenta, DigitosPVenta, MidpointRounding.AwayFromZero);
                Decimal decTotal = 0;
                switch (this.TipoNodo)
                {
                    case TipoNodoPres.Capitulo:
                        decTotal = totalVentaCap;
                        break;
                    case TipoNodoPres.Descompuesto:
                        decTotal = Math.Round(decUnidades * decPrecio,DigitosTotalVenta, MidpointRounding.AwayFromZero);
                        break;

                }
                return decTotal;
            }
            set
            {
                // As with TotalCosto, only chapters store an assigned sale total.
                switch (this.TipoNodo)
                {
                    case TipoNodoPres.Capitulo:
                        this.totalVentaCap = value;
                        break;
                }
            }
        }
        
        [DataMember(Order = 170, Name = "TypeNode")]
        public TipoNodoPres TipoNodo
        {
            get
            {
                return eTipoNodo;
            }
            set
            {
                // Assigned without checking Elemento. If the type no longer matches the element's
                // class, the casts in the other properties throw InvalidCastException.
                eTipoNodo = value;
            }
        }
        /// <summary>
        /// Propiedad usada para emitir mensajes de error asociados a búsquedas
        /// </summary>
        [DataMember(Order = 300, Name = "ErrorCode")]
        public String ErrorCode
        {
            get
            {
                return sErrorCode;
            }
            set
            {
                // Stored and serialized as given. This class does not interpret the code.
                sErrorCode = value;
            }
        }
        /// <summary>
        /// Indica si el nodo está deshabilitado
        /// </summary>
        [DataMember(Order = 310, Name = "Disabled")]
        public bool Disabled
        {
            get
            {
                return bDisabled;
            }
            set
            {
                bDisabled = value;
            }
        }
        /// <summary>
        /// Dígitos en el total de costo
        /// </summary>
        [DataMember(Order = 180, Name = "DigitsTotalCost")]
        public int DigitosTotalCosto
        {
            get
            {
                // Read by TotalCosto as the decimal places of the final product.
                return iDigitosTotalCosto;
            }
            set
            {
                this.iDigitosTotalCosto = value;
            }
        }
         /// <summary>
        /// Dígitos en el total de venta
        /// </summary>
        [DataMember(Order = 190, Name = "DigitsTotalSAle")]
        public int DigitosTotalVenta
        {
            get
            {
                return iDigitosTotalVenta;
            }
            set
            {
                this.iDigitosTotalVenta = value;
            }
        }        
        /// <summary>
        /// Dígitos en la cantidad
        /// </summary>
        [DataMember(Order = 200, Name = "DigitsQuantity")]
        public int DigitosCantidad
        {
            get
            {
                // Used by both totals to round the quantity before multiplying.
                return iDigitosCantidad;
            }
            set
            {
                this.iDigitosCantidad = value;
            }
        }       
        /// <summary>
        /// Dígitos en el precio de costo
        /// </summary>
        [DataMember(Order = 210, Name = "DigitsCostPrice")]
        public int DigitosPCosto
        {
            get
            {
                // Rounds the cost price in TotalCosto. The sale price uses DigitosPVenta instead.
                return iDigitosPCosto;
            }
            set
            {
                this.iDigitosPCosto = value;
            }
        }        
        /// <summary>
        /// Dígitos en el precio de venta
        /// </summary>
        [DataMember(Order = 220, Name = "DigitsSalePrice")]
        public int DigitosPVenta
        {
            get
            {
                return iDigitosPVenta;
            }
            set
            {
                this.iDigitosPVenta = value;
            }
        }
        /// <summary>
        /// Propiedad usada para marcar los elementos de procedencia exterior
        /// </summary>
        [DataMember(Order = 230, Name = "Origin")]
        public Origen Origen
        {
            get
            {
                return origen;
            }
            set
            {
                origen = value;
            }
        }
        /// <summary>
        /// Indica si esta partida es de trabajos a riesgo y ventura
        /// </summary>
        public bool IsPartida
        {
	        get 
	        { 
		        // Short-circuit evaluation makes each cast happen only after its TipoNodo test
		        // passes, so nodes of other types return false without an InvalidCastException.
		        return ((this.TipoNodo == TipoNodoPres.Descompuesto && ((Descompuesto)this.Elemento).EsPartida == 1) || (this.TipoNodo == TipoNodoPres.DescompuestoPrecios && ((DescompuestoPrecios)this.Elemento).Partida == 1 ));
	        }
        }
	
        /// <summary>
        /// Propiedad para seleccionar un estado de descompuesto
        /// </summary>
        public KeyValuePair<Object, Object> SelectedEstado
        {
            get
            {
                return this.selectedEstado;
            }
            set
            {
                // The key is converted with Convert.ToInt32: a null key gives 0, a string "3"
                // gives 3, and a non-numeric string throws FormatException. When the converted
                // value equals the current Estado, the selection is neither stored nor announced.
                if (this.Estado != Convert.ToInt32(value.Key))
                {
                    // The Estado setter may reject the value, for example 0, or ignore it on nodes
                    // that are not decompositions. The selection is still stored and announced
                    // afterwards.
                    this.Estado = Convert.ToInt32(value.Key);
                    this.selectedEstado = value;
                    OnPropertyChanged("SelectedEstado");
                }
            }
        }
        
        #endregion
        #region Methods (private)

        /// <summary>
        /// Reports every property whose value is read through Elemento, so that anything bound to
        /// them picks up the values of a newly assigned element.
        /// </summary>
        private void notificarPropiedades()
        {
            this.ChangePersistenceState(PersistenceStateEnum.Modified, "Imagen");
            this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
            this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
            this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoContrato");
            this.ChangePersistenceState(PersistenceStateEnum.Modified, "Unidades");
            this.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadMedida");
            this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioCosto");
            this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioVenta");
            this.ChangePersistenceState(PersistenceStateEnum.Modified, "ProdDiaria");
            this.ChangePersistenceState(PersistenceStateEnum.Modified, "Estado");
            this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroLinea");
            this.ChangePersistenceState(PersistenceStateEnum.Modified, "Subcontrata");
        }
        #endregion
        
        #region Methods (public)
        /// <summary>
        /// Redefine el método Equals
        /// </summary>
        /// <param name="obj">objeto a comprobar</param>
        /// <returns>verdadero si el tipo de nodo y el código hash son idénticos</returns>
        public override bool Equals(object obj)
        {
            // Equality rests on TipoNodo and the hash code only. Two nodes whose elements have the
            // same hash compare equal, and two nodes of the same type with no element both hash to
            // int.MaxValue and are equal.
            return (obj is NodoPresupuesto &&
                this.TipoNodo == ((NodoPresupuesto)obj).TipoNodo && 
                this.GetHashCode() == obj.GetHashCode());
        }
        /// <summary>
        /// Redefine el método GetHashCode
        /// </summary>
        /// <returns>El código hash del elemento contenido, o int.MaxValue si no hay elemento.</returns>
        public override int GetHashCode()
        {
            // int.MaxValue stands in for a missing element so that nodes without an element still
            // hash consistently.
            int iHash = int.MaxValue;
            if (this.Elemento != null)
            {
                iHash = this.Elemento.GetHashCode();
            }
            return iHash;
        }
        /// <summary>
        /// Hace una copia de un nodo de estructura
        /// </summary>
        /// <param name="objBO">Nodo a copiar</param>
        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException when objBO is not a node. Only TipoNodo and Elemento are
            // copied. Padre, digit counts, chapter totals and flags keep this node's own values.
            NodoPresupuesto objBONP = (NodoPresupuesto)objBO;
            // Set first, but the Elemento assignment below derives the same type again from the
            // new element's class name.
            this.TipoNodo = objBONP.TipoNodo;
            switch (objBONP.TipoNodo)
            {
                case TipoNodoPres.Capitulo:
                    // A new element is created and filled through its own Copy, so this node does
                    // not hold the source node's element object.
                    this.Elemento = new Capitulo();
                    this.Elemento.Copy((Capitulo)objBONP.Elemento);
                    break;
                case TipoNodoPres.Descompuesto:
                    this.Elemento = new Descompuesto();
                    this.Elemento.Copy((Descompuesto)objBONP.Elemento);
                    break;
                case TipoNodoPres.Unitario:
                    this.Elemento = new Unitario();
                    this.Elemento.Copy((Unitario)objBONP.Elemento);
                    break;
                case TipoNodoPres.NivelPrecios:
                    this.Elemento = new NivelPrecios();
                    this.Elemento.Copy((NivelPrecios)objBONP.Elemento);
                    break;
                case TipoNodoPres.DescompuestoPrecios:
                    this.Elemento = new DescompuestoPrecios();
                    this.Elemento.Copy((DescompuestoPrecios)objBONP.Elemento);
                    break;
                case TipoNodoPres.UnitarioPrecios:
                    this.Elemento = new UnitarioPrecios();
                    this.Elemento.Copy((UnitarioPrecios)objBONP.Elemento);
                    break;
            }
        }
        #endregion
    }
}
