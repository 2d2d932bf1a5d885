/*
 * Holds one material transfer between a source and a destination, each located by a company or
 * delegation warehouse, a project warehouse, a project breakdown or a worker, with prices in two
 * currencies, exchange-rate data and audit users and dates. Each persisted setter compares the new
 * value with the stored one and, only when it differs, stores it and calls ChangePersistenceState
 * with Modified and the property name; the constructors write fields directly and raise nothing.
 * Origen and Destino run ordered checks over those fields to classify each end under an
 * ASIGNACION_ key with the values that identify it, and IsOrigenIgualDestino compares the two
 * results. Equality and hashing rest on the transfer identifier alone, and Copy replays every
 * persisted value through the setters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.Almacenes
{
    /// <summary>
    /// DataContract exposes the class under the contract name TransferOfMaterial, so serialized
    /// data uses that name and the English DataMember names below rather than the Spanish member
    /// names; IsReference = true makes DataContractSerializer write a shared instance once and
    /// refer back to it, so the same transfer reached twice in a graph stays one object after
    /// deserialization.
    /// </summary>
    [DataContract(IsReference = true, Name = ("TransferOfMaterial"))]
    public class TraspasoDeMaterial : BusinessObject
    {
        #region Constantes

        /// <summary>
        /// The five persisted ASIGNACION_ keys are the only values Origen and Destino put in the
        /// Key of their result; ASIGNACION_TODOS is never returned by either getter, and an
        /// unclassified end yields string.Empty instead.
        /// </summary>
        public const string ASIGNACION_ALMACEN_DE_EMPRESA = "almacen_de_empresa"; //Por validacion 
        public const string ASIGNACION_ALMACEN_DE_DELEGACION = "almacen_de_delegacion"; // Por Validacion 
        public const string ASIGNACION_ALMACEN_DE_PROYECTO = "almacen_de_proyecto"; // Por Validacion 
        public const string ASIGNACION_PROYECTO = "proyecto"; // Por Validacion 
        public const string ASIGNACION_PERSONAL = "personal"; // Por Validacion 
        public const string ASIGNACION_TODOS = "todos"; // No se persiste
        /// <summary>
        /// Each _DESC text pairs with the key of the same name without the suffix, for example
        /// ASIGNACION_PROYECTO with ASIGNACION_PROYECTO_DESC; nothing in this class maps one to the
        /// other, so keep the pairs aligned by name when adding a case.
        /// </summary>
        public const string ASIGNACION_ALMACEN_DE_EMPRESA_DESC = "Almacén de Empresa";
        public const string ASIGNACION_ALMACEN_DE_DELEGACION_DESC = "Almacén de Delegación";
        public const string ASIGNACION_ALMACEN_DE_PROYECTO_DESC = "Almacén de Proyecto";
        public const string ASIGNACION_PROYECTO_DESC = "Proyecto";
        public const string ASIGNACION_PERSONAL_DESC = "Personal";
        public const string ASIGNACION_TODOS_DESC = "Todos";

        /// <summary>
        /// Origen and Destino compare the allocation type against this value with plain ==, with no
        /// trimming and no case folding, so a type stored as "ob" or with surrounding spaces never
        /// selects the project branch.
        /// </summary>
        public const string TIPO_ASIGNACION_PROYECTO = "OB";
        /// <summary>
        /// Compared with exact == like TIPO_ASIGNACION_PROYECTO; only an exact match can lead
        /// Origen or Destino to the personal branch.
        /// </summary>
        public const string TIPO_ASIGNACION_PERSONAL = "GP";

        /// <summary>
        /// Single-letter filter codes; each pairs with the _DESC text of the same name, which
        /// states what the filter keeps, stock positive at the source for A and entries at the
        /// source for C, with T for all.
        /// </summary>
        public const string FILTRO_ARTICULOS_ALMACEN = "A";
        public const string FILTRO_ARTICULOS_CENTROCOSTO = "C";
        public const string FILTRO_ARTICULOS_TODOS = "T";
        /// <summary>
        /// Display texts for the three filter codes above, kept in the same order as the codes.
        /// </summary>
        public const string FILTRO_ARTICULOS_ALMACEN_DESC = "Con stock positivo en el origen";
        public const string FILTRO_ARTICULOS_CENTROCOSTO_DESC = "Con entradas en el origen";
        public const string FILTRO_ARTICULOS_TODOS_DESC = "Todos";

        #endregion

        #region Atributos

        /// <summary>
        /// Sole basis of Equals and GetHashCode, and the only field whose setter raises
        /// IsKeyChanged.
        /// </summary>
        long idTraspaso;
        long idArticulo;
        /// <summary>
        /// Starts at DateUtil.NullValueGenexus in the default constructor; FechaToString treats
        /// that value and DateUtil.MinValue as no date and shows an empty string.
        /// </summary>
        DateTime fecha;
        /// <summary>
        /// Stored as given; neither the setter nor the constructors check its sign or scale,
        /// leaving limits to the ValidateMaxLength attribute on the property.
        /// </summary>
        decimal cantidad;
        /// <summary>
        /// A company code that is not blank after trimming, with every other source field blank or
        /// not positive, classifies the source as a company warehouse in Origen; with a positive
        /// delegation it becomes a delegation warehouse instead.
        /// </summary>
        string almacenEmpresaOrigen;
        string almacenEmpresaDestino;
        /// <summary>
        /// Zero or negative means no delegation; Origen reads only the sign, so a value of 0 keeps
        /// a company-only source in the company-warehouse branch.
        /// </summary>
        int almacenDelegacionOrigen;
        int almacenDelegacionDestino;
        /// <summary>
        /// Project warehouse code; it classifies an end as a project warehouse only when the
        /// company code of the same end is blank.
        /// </summary>
        string almacenProyectoOrigen;
        string almacenProyectoDestino;
        string tipoAsignacionOrigen; // OB:Obra GP:Grupo Personal Vacío: aparece ALMACENEMPRESA
        string tipoAsignacionDestino; // OB:Obra GP:Grupo Personal Vacío: aparece ALMACENEMPRESA
        /// <summary>
        /// The five project fields of each end (code, chapter, task, contract, resource) become, in
        /// this order, the value array of the ASIGNACION_PROYECTO result.
        /// </summary>
        string proyectoCodigoOrigen;
        string proyectoCapituloOrigen;
        string proyectoUnidadObraOrigen;
        /// <summary>
        /// Kept as an int but handed to the classification as its decimal string, so 0 shows up as
        /// "0" rather than as an empty entry.
        /// </summary>
        int proyectoContratoOrigen;
        string proyectoUnitarioOrigen;
        string proyectoCodigoDestino;
        string proyectoCapituloDestino;
        string proyectoUnidadObraDestino;
        int proyectoContratoDestino;
        string proyectoUnitarioDestino;
        /// <summary>
        /// Worker codes; a positive value is required for the personal branch and forbidden in
        /// every other branch of Origen and Destino.
        /// </summary>
        int trabajadorOrigen;
        int trabajadorDestino;
        /// <summary>
        /// MO and MB prices are stored separately with their own currency codes; nothing in this
        /// class derives one from the other or from the exchange rate.
        /// </summary>
        decimal precioOrigenMO;
        string monedaOrigenMO;
        decimal precioOrigenMB;
        string monedaOrigenMB;
        /// <summary>
        /// Exchange rate and its date for the source side; stored as given, with no recalculation
        /// of the prices when either changes.
        /// </summary>
        decimal tipoCambioOrigen;
        DateTime fechaTipoCambioOrigen;
        decimal precioDestinoMO;
        string monedaDestinoMO;
        decimal precioDestinoMB;
        string monedaDestinoMB;
        decimal tipoCambioDestino;
        DateTime fechaTipoCambioDestino;
        /// <summary>
        /// Audit fields; the setters store what callers pass and never fill in a user or a date on
        /// their own.
        /// </summary>
        string usuarioAlta;
        DateTime fechaAlta;
        string usuarioCambio;
        DateTime fechaCambio;

        /// <summary>
        /// Display-oriented fields below are not set by either constructor or copied by Copy, so
        /// they start as null until a caller assigns them.
        /// </summary>
        string nombreArticulo;
        string umCodArticulo;
        /// <summary>
        /// The two image fields carry no DataMember attribute, so DataContractSerializer leaves
        /// them out of serialized data.
        /// </summary>
        string imagenTipoTraspasoOri;
        string imagenTipoTraspasoDest;
        string origenDesc;
        string destinoDesc;

        /// <summary>
        /// Budget codes for each end; like the display fields, neither constructor sets them and
        /// Copy leaves them untouched.
        /// </summary>
        string proyectoPresupuestoOrigen;
        string proyectoPresupuestoDestino;

        #endregion

        #region Constructores

        /// <summary>
        /// Builds an empty transfer with zero numbers, empty strings and DateUtil.NullValueGenexus
        /// dates, assigning fields directly so no ChangePersistenceState call and no IsKeyChanged
        /// change happen during construction.
        /// </summary>
        public TraspasoDeMaterial()
        {
            /*************************************************************************
             * TRASPASODEMATERIAL
             *************************************************************************
             * TRANSFERID                //PRIMARY KEY
             * ITEMID                     
             * DATE
             * QUANTITY
             * WAREHOUSECOMPANYORI
             * WAREHOUSECOMPANYDEST
             * WAREHOUSELOCATIONORI
             * WAREHOUSELOCATIONDEST
             * WAREHOUSERPROJECTORI
             * WAREHOUSEPROJECTDEST
             * ALLOCATIONTYPEORI
             * ALLOCATIONTYPEDEST
             * PROJECTCODEORI
             * PROJECTDIVISIONORI
             * PROJECTTASKORI
             * PROJECTCONTRACTORI
             * PROJECTRESOURCEORI
             * PROJECTCODEDEST
             * PROJECTDIVISIONDEST
             * PROJECTTASKDEST
             * PROJECTCONTRACTDEST
             * PROJECTRESOURCEDEST
             * STAFFCODEORI
             * STAFFCODEDEST
             * PRICEORIOC
             * CURRENCYCODEORIOC
             * PRICEORIBC
             * CURRENCYCODEORIBC
             * EXCHANGERATEORI
             * DATEEXCHANGERATEORI
             * PRICEDESTOC
             * CURRENCYCODEDESTOC
             * PRICEDESTBC
             * CURRENCYCODEDESTBC
             * EXCHANGERATEDEST
             * DATEEXCHANGERATEDEST
             * USERCREATOR
             * CREATIONDATE
             * USERMODIFIED
             * DATEMODIFIED             
             */

            idTraspaso = 0;
            idArticulo = 0;
            // The sentinel date rather than default(DateTime) is used so FechaToString recognises
            // it and shows an empty string.
            fecha = DateUtil.NullValueGenexus;
            cantidad = decimal.Zero;
            // Empty strings instead of null keep the string setters' first comparisons well
            // defined; with every field at its default no branch of Origen or Destino matches, so
            // both return (string.Empty, null) and IsOrigenIgualDestino returns null.
            almacenEmpresaOrigen = string.Empty;
            almacenEmpresaDestino = string.Empty;
            almacenDelegacionOrigen = 0;
            almacenDelegacionDestino = 0;
            almacenProyectoOrigen = string.Empty;
            almacenProyectoDestino = string.Empty;
            // Empty allocation types are what the three warehouse branches of Origen and Destino
            // require, since each tests that the trimmed type is blank.
            tipoAsignacionOrigen = string.Empty; // OB:Obra GP:Grupo Personal Vacío: aparece ALMACENEMPRESA
            tipoAsignacionDestino = string.Empty; // OB:Obra GP:Grupo Personal Vacío: aparece ALMACENEMPRESA
            proyectoCodigoOrigen = string.Empty;
            proyectoCapituloOrigen = string.Empty;
            proyectoUnidadObraOrigen = string.Empty;
            proyectoContratoOrigen = 0;
            proyectoUnitarioOrigen = string.Empty;
            proyectoCodigoDestino = string.Empty;
            proyectoCapituloDestino = string.Empty;
            proyectoUnidadObraDestino = string.Empty;
            proyectoContratoDestino = 0;
            proyectoUnitarioDestino = string.Empty;
            trabajadorOrigen = 0;
            trabajadorDestino = 0;
            precioOrigenMO = decimal.Zero;
            monedaOrigenMO = string.Empty;
            precioOrigenMB = decimal.Zero;
            monedaOrigenMB = string.Empty;
            tipoCambioOrigen = decimal.Zero;
            // Exchange-rate dates share the same sentinel as the transfer date.
            fechaTipoCambioOrigen = DateUtil.NullValueGenexus;
            precioDestinoMO = decimal.Zero;
            monedaDestinoMO = string.Empty;
            precioDestinoMB = decimal.Zero;
            monedaDestinoMB = string.Empty;
            tipoCambioDestino = decimal.Zero;
            fechaTipoCambioDestino = DateUtil.NullValueGenexus;
            usuarioAlta = string.Empty;
            fechaAlta = DateUtil.NullValueGenexus;
            usuarioCambio = string.Empty;
            // The display and budget fields are left unassigned here and keep their null default.
            fechaCambio = DateUtil.NullValueGenexus;
        }

        /// <summary>
        /// Takes every persisted value in DataMember order and assigns it as is, with no null
        /// replacement, trimming or validation, and without going through the setters, so the new
        /// object carries no Modified notification and no key change.
        /// </summary>
        public TraspasoDeMaterial(
                long idTraspaso,
                long idArticulo,
                DateTime fecha,
                decimal cantidad,
                string almacenEmpresaOrigen,
                string almacenEmpresaDestino,
                int almacenDelegacionOrigen,
                int almacenDelegacionDestino,
                string almacenProyectoOrigen,
                string almacenProyectoDestino,
                string tipoAsignacionOrigen,
                string tipoAsignacionDestino,
                string proyectoCodigoOrigen,
                string proyectoCapituloOrigen,
                string proyectoUnidadObraOrigen,
                int proyectoContratoOrigen,
                string proyectoUnitarioOrigen,
                string proyectoCodigoDestino,
                string proyectoCapituloDestino,
                string proyectoUnidadObraDestino,
                int proyectoContratoDestino,
                string proyectoUnitarioDestino,
                int trabajadorOrigen,
                int trabajadorDestino,
                decimal precioOrigenMO,
                string monedaOrigenMO,
                decimal precioOrigenMB,
                string monedaOrigenMB,
                decimal tipoCambioOrigen,
                DateTime fechaTipoCambioOrigen,
                decimal precioDestinoMO,
                string monedaDestinoMO,
                decimal precioDestinoMB,
                string monedaDestinoMB,
                decimal tipoCambioDestino,
                DateTime fechaTipoCambioDestino,
                string usuarioAlta,
                DateTime fechaAlta,
                string usuarioCambio,
                DateTime fechaCambio)
        {
            /*************************************************************************
             * TRASPASODEMATERIAL
             *************************************************************************
             * TRANSFERID                //PRIMARY KEY
             * ITEMID                     
             * DATE
             * QUANTITY
             * WAREHOUSECOMPANYORI
             * WAREHOUSECOMPANYDEST
             * WAREHOUSELOCATIONORI
             * WAREHOUSELOCATIONDEST
             * WAREHOUSERPROJECTORI
             * WAREHOUSEPROJECTDEST
             * ALLOCATIONTYPEORI
             * ALLOCATIONTYPEDEST
             * PROJECTCODEORI
             * PROJECTDIVISIONORI
             * PROJECTTASKORI
             * PROJECTCONTRACTORI
             * PROJECTRESOURCEORI
             * PROJECTCODEDEST
             * PROJECTDIVISIONDEST
             * PROJECTTASKDEST
             * PROJECTCONTRACTDEST
             * PROJECTRESOURCEDEST
             * STAFFCODEORI
             * STAFFCODEDEST
             * PRICEORIOC
             * CURRENCYCODEORIOC
             * PRICEORIBC
             * CURRENCYCODEORIBC
             * EXCHANGERATEORI
             * DATEEXCHANGERATEORI
             * PRICEDESTOC
             * CURRENCYCODEDESTOC
             * PRICEDESTBC
             * CURRENCYCODEDESTBC
             * EXCHANGERATEDEST
             * DATEEXCHANGERATEDEST
             * USERCREATOR
             * CREATIONDATE
             * USERMODIFIED
             * DATEMODIFIED             
             */
            this.idTraspaso = idTraspaso;
            // Null strings passed in are kept; Origen and Destino tolerate them because every
            // blank check tests for null before calling Trim.
            this.idArticulo = idArticulo;
            this.fecha = fecha;
            this.cantidad = cantidad;
            this.almacenEmpresaOrigen = almacenEmpresaOrigen;
            this.almacenEmpresaDestino = almacenEmpresaDestino;
            this.almacenDelegacionOrigen = almacenDelegacionOrigen;
            this.almacenDelegacionDestino = almacenDelegacionDestino;
            this.almacenProyectoOrigen = almacenProyectoOrigen;
            this.almacenProyectoDestino = almacenProyectoDestino;
            // The ValidateRegex attribute on the property is metadata only and is not applied by
            // this assignment, so any string passed in is stored.
            this.tipoAsignacionOrigen = tipoAsignacionOrigen; // OB:Obra GP:Grupo Personal Vacío: aparece ALMACENEMPRESA
            this.tipoAsignacionDestino = tipoAsignacionDestino; // OB:Obra GP:Grupo Personal Vacío: aparece ALMACENEMPRESA
            this.proyectoCodigoOrigen = proyectoCodigoOrigen;
            this.proyectoCapituloOrigen = proyectoCapituloOrigen;
            this.proyectoUnidadObraOrigen = proyectoUnidadObraOrigen;
            this.proyectoContratoOrigen = proyectoContratoOrigen;
            this.proyectoUnitarioOrigen = proyectoUnitarioOrigen;
            this.proyectoCodigoDestino = proyectoCodigoDestino;
            this.proyectoCapituloDestino = proyectoCapituloDestino;
            this.proyectoUnidadObraDestino = proyectoUnidadObraDestino;
            this.proyectoContratoDestino = proyectoContratoDestino;
            this.proyectoUnitarioDestino = proyectoUnitarioDestino;
            this.trabajadorOrigen = trabajadorOrigen;
            this.trabajadorDestino = trabajadorDestino;
            this.precioOrigenMO = precioOrigenMO;
            this.monedaOrigenMO = monedaOrigenMO;
            this.precioOrigenMB = precioOrigenMB;
            this.monedaOrigenMB = monedaOrigenMB;
            this.tipoCambioOrigen = tipoCambioOrigen;
            this.fechaTipoCambioOrigen = fechaTipoCambioOrigen;
            this.precioDestinoMO = precioDestinoMO;
            this.monedaDestinoMO = monedaDestinoMO;
            this.precioDestinoMB = precioDestinoMB;
            this.monedaDestinoMB = monedaDestinoMB;
            this.tipoCambioDestino = tipoCambioDestino;
            this.fechaTipoCambioDestino = fechaTipoCambioDestino;
            this.usuarioAlta = usuarioAlta;
            this.fechaAlta = fechaAlta;
            this.usuarioCambio = usuarioCambio;
            this.fechaCambio = fechaCambio;
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// Identificador del traspaso
        /// </summary>
        [ValidateRequired("El identificador del traspaso es obligatorio")]
        [DataMember(Name = ("TransferId"), Order = 10)]
        [ValidateMaxLength(10, "El identificador del traspaso no debe tener más de 10 dígitos")]
        public long IdTraspaso
        {
            // The attributes mark the identifier as required, limit it to 10 digits and serialize
            // it as TransferId at order 10.
            get
            {
                return this.idTraspaso;
            }
            set
            {
                // Skipping an unchanged value keeps a repeated assignment from raising
                // IsKeyChanged or a Modified notification.
                if (idTraspaso != value)
                {
                    idTraspaso = value;
                    // Because Equals and GetHashCode depend only on this value, an instance
                    // already used as a dictionary key or held in a HashSet will not be found
                    // after its identifier changes; remove it before changing the key and add it
                    // back afterwards.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdTraspaso");
                }
            }
        }

        /// <summary>
        /// Identificador del artículo
        /// </summary>
        [DataMember(Name = ("ItemId"), Order = 20)]
        [ValidateMaxLength(10, "El identificador del artículo no debe tener más de 10 dígitos")]
        public long IdArticulo
        {
            get
            {
                return this.idArticulo;
            }
            set
            {
                // Unlike IdTraspaso, a new article identifier marks the object Modified without
                // touching IsKeyChanged.
                if (idArticulo != value)
                {
                    idArticulo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticulo");
                }
            }
        }

        /// <summary>
        /// Fecha del traspaso
        /// </summary>
        [DataMember(Name = ("Date"), Order = 25)]
        public DateTime Fecha
        {
            get
            {
                return this.fecha;
            }
            set
            {
                // Besides the Modified state, a change also announces FechaToString, whose text is
                // derived from this value and has no setter of its own to raise the event.
                if (fecha != value)
                {
                    fecha = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                    OnPropertyChanged("FechaToString");
                }
            }
        }

        /// <summary>
        /// Cantidad
        /// </summary>
        [ValidateMaxLength(11, "La cantidad no debe tener más de 11 dígitos")]
        [DataMember(Name = ("Quantity"), Order = 30)]
        public decimal Cantidad
        {
            get
            {
                return this.cantidad;
            }
            set
            {
                // Decimal != compares numeric value, so 5 and 5.00 count as equal and assigning
                // one over the other raises nothing.
                if (cantidad != value)
                {
                    cantidad = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Cantidad");
                }
            }
        }

        /// <summary>
        /// Código de empresa: Contiene la empresa del movimiento de origen
        /// </summary>
        [ValidateMaxLength(10, "El código de empresa no debe tener más de 10 caracteres")]
        [DataMember(Name = ("WarehouseCompanyOri"), Order = 40)]
        public string AlmacenEmpresaOrigen
        {
            get
            {
                return this.almacenEmpresaOrigen;
            }
            set
            {
                // String != compares by value; null and "" count as different, so replacing one
                // with the other marks the object Modified even though Origen treats both as a
                // blank company.
                if (almacenEmpresaOrigen != value)
                {
                    almacenEmpresaOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "AlmacenEmpresaOrigen");
                }
            }
        }

        /// <summary>
        /// Código de empresa: Contiene la empresa del movimiento de destino
        /// </summary>
        [ValidateMaxLength(10, "El código de empresa no debe tener más de 10 caracteres")]
        [DataMember(Name = ("WarehouseCompanyDest"), Order = 50)]
        public string AlmacenEmpresaDestino
        {
            get
            {
                return this.almacenEmpresaDestino;
            }
            set
            {
                // Mirrors the source company for the Destino classification.
                if (almacenEmpresaDestino != value)
                {
                    almacenEmpresaDestino = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "AlmacenEmpresaDestino");
                }
            }
        }

        /// <summary>
        /// Código de delegación de origen
        /// </summary>
        [DataMember(Name = ("WarehouseLocationOri"), Order = 60)]
        [ValidateMaxLength(3, "El código de delegación no debe tener más de 3 dígitos")]
        public int AlmacenDelegacionOrigen
        {
            get
            {
                return this.almacenDelegacionOrigen;
            }
            set
            {
                // Any positive value turns a company source into a delegation source in Origen;
                // for example company "01" with delegation 3 gives the key
                // ASIGNACION_ALMACEN_DE_DELEGACION with values "01" and "3".
                if (almacenDelegacionOrigen != value)
                {
                    almacenDelegacionOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "AlmacenDelegacionOrigen");
                }
            }
        }

        /// <summary>
        /// Código de delegación
        /// </summary>
        [ValidateMaxLength(3, "El código de delegación no debe tener más de 3 dígitos")]
        [DataMember(Name = ("WarehouseLocationDest"), Order = 70)]
        public int AlmacenDelegacionDestino
        {
            get
            {
                return this.almacenDelegacionDestino;
            }
            set
            {
                // Same sign rule as the source delegation, applied by Destino.
                if (almacenDelegacionDestino != value)
                {
                    almacenDelegacionDestino = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "AlmacenDelegacionDestino");
                }
            }
        }

        /// <summary>
        /// Código de proyecto
        /// </summary>
        [DataMember(Name = ("WarehouseProjectOri"), Order = 80)]
        [ValidateMaxLength(5, "El código del proyecto no debe tener más de 5 caracteres")]
        public string AlmacenProyectoOrigen
        {
            get
            {
                return this.almacenProyectoOrigen;
            }
            set
            {
                // Non-blank here with a blank company yields ASIGNACION_ALMACEN_DE_PROYECTO; if a
                // company code is also filled, no branch of Origen matches.
                if (almacenProyectoOrigen != value)
                {
                    almacenProyectoOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "AlmacenProyectoOrigen");
                }
            }
        }

        /// <summary>
        /// El proyecto de los almacenes destino a los que llega el movimiento
        /// </summary>
        [ValidateMaxLength(5, "El código del proyecto no debe tener más de 5 caracteres")]
        [DataMember(Name = ("WarehouseProjectDest"), Order = 90)]
        public string AlmacenProyectoDestino
        {
            get
            {
                return this.almacenProyectoDestino;
            }
            set
            {
                // Mirrors the source project warehouse for Destino.
                if (almacenProyectoDestino != value)
                {
                    almacenProyectoDestino = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "AlmacenProyectoDestino");
                }
            }
        }

        /// <summary>
        /// El tipo de asignación de los almacenes de origen. "OB": OBRA / "GP": GRUPO PERSONAL / Vacío: ALMACENEMPRESA
        /// </summary>
        [DataMember(Name = ("AllocationTypeOri"), Order = 100)]
        [ValidateRegex("^$|OB|GP|[ ]", "El tipo de asignación debe ser 'OB' o 'GP'")]
        public string TipoAsignacionOrigen
        {
            get
            {
                return this.tipoAsignacionOrigen;
            }
            set
            {
                // The regex alternatives in the attribute are an empty string, OB, GP or a space;
                // the setter itself does not run it and stores any value.
                if (tipoAsignacionOrigen != value)
                {
                    tipoAsignacionOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoAsignacionOrigen");
                }
            }
        }

        /// <summary>
        /// El tipo de asignación de los almacenes de destino. "OB": OBRA / "GP": GRUPO PERSONAL / ""Vacío"": ALMACENEMPRESA
        /// </summary>
        [DataMember(Name = ("AllocationTypeDest"), Order = 110)]
        [ValidateRegex("^$|OB|GP|[ ]", "El tipo de asignación debe ser 'OB' o 'GP'")]
        public string TipoAsignacionDestino
        {
            get
            {
                return this.tipoAsignacionDestino;
            }
            set
            {
                // Only an exact OB or GP here can send Destino to the project or personal branch;
                // a blank type after trimming is what the warehouse branches need.
                if (tipoAsignacionDestino != value)
                {
                    tipoAsignacionDestino = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoAsignacionDestino");
                }
            }
        }

        /// <summary>
        /// El código del proyecto de origen. "Blanco" sino es proyecto
        /// </summary>
        [DataMember(Name = ("ProjectCodeOri"), Order = 120)]
        [ValidateMaxLength(5, "El código del proyecto no debe tener más de 5 caracteres")]
        public string ProyectoCodigoOrigen
        {
            get
            {
                return this.proyectoCodigoOrigen;
            }
            set
            {
                // The only project field the project branch requires to be non-blank; chapter,
                // task, contract and resource may be empty and are still returned in the value
                // array.
                if (proyectoCodigoOrigen != value)
                {
                    proyectoCodigoOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProyectoCodigoOrigen");
                }
            }
        }

        /// <summary>
        /// El código del capítulo de origen
        /// </summary>
        [ValidateMaxLength(68, "El código del capítulo no debe tener más de 68 caracteres")]
        [DataMember(Name = ("ProjectDivisionOri"), Order = 130)]
        public string ProyectoCapituloOrigen
        {
            get
            {
                return this.proyectoCapituloOrigen;
            }
            set
            {
                // Returned at index 1 of the project value array, as stored and untrimmed, so a
                // null chapter appears there as null.
                if (proyectoCapituloOrigen != value)
                {
                    proyectoCapituloOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProyectoCapituloOrigen");
                }
            }
        }

        /// <summary>
        /// El código de la unidad de obra de origen
        /// </summary>
        [DataMember(Name = ("ProjectTaskOri"), Order = 140)]
        [ValidateMaxLength(15, "El código de la unidad de obra no debe tener más de 15 caracteres")]
        public string ProyectoUnidadObraOrigen
        {
            get
            {
                return this.proyectoUnidadObraOrigen;
            }
            set
            {
                // Returned at index 2 of the project value array; for a company, delegation,
                // warehouse-project or personal classification it must be blank.
                if (proyectoUnidadObraOrigen != value)
                {
                    proyectoUnidadObraOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProyectoUnidadObraOrigen");
                }
            }
        }

        /// <summary>
        /// El código del contrato de origen
        /// </summary>
        [DataMember(Name = ("ProjectContractOri"), Order = 150)]
        [ValidateMaxLength(4, "El código del contrato no debe tener más de 4 dígitos")]
        public int ProyectoContratoOrigen
        {
            get
            {
                return this.proyectoContratoOrigen;
            }
            set
            {
                // Becomes index 3 of the project value array through ToString, so 12 yields "12";
                // outside the project branch it must be zero or negative.
                if (proyectoContratoOrigen != value)
                {
                    proyectoContratoOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProyectoContratoOrigen");
                }
            }
        }

        /// <summary>
        /// Código de unitario de origen
        /// </summary>
        [DataMember(Name = ("ProjectResourceOri"), Order = 160)]
        [ValidateMaxLength(15, "El código del unitario no debe tener más de 15 caracteres")]
        public string ProyectoUnitarioOrigen
        {
            get
            {
                return this.proyectoUnitarioOrigen;
            }
            set
            {
                // Returned at index 4 of the project value array and must be blank for every other
                // branch.
                if (proyectoUnitarioOrigen != value)
                {
                    proyectoUnitarioOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProyectoUnitarioOrigen");
                }
            }
        }

        /// <summary>
        /// El código del proyecto de destino. "Blanco" sino es proyecto
        /// </summary>
        [DataMember(Name = ("ProjectCodeDest"), Order = 170)]
        [ValidateMaxLength(5, "El código del proyecto no debe tener más de 5 caracteres")]
        public string ProyectoCodigoDestino
        {
            get
            {
                return this.proyectoCodigoDestino;
            }
            set
            {
                // Required non-blank, together with type OB, for Destino to report
                // ASIGNACION_PROYECTO.
                if (proyectoCodigoDestino != value)
                {
                    proyectoCodigoDestino = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProyectoCodigoDestino");
                }
            }
        }

        /// <summary>
        /// El código del capítulo de destino
        /// </summary>
        [ValidateMaxLength(68, "El código del capítulo no debe tener más de 68 caracteres")]
        [DataMember(Name = ("ProjectDivisionDest"), Order = 180)]
        public string ProyectoCapituloDestino
        {
            get
            {
                return this.proyectoCapituloDestino;
            }
            set
            {
                // Index 1 of the destination project array, compared by IsOrigenIgualDestino
                // against the source chapter.
                if (proyectoCapituloDestino != value)
                {
                    proyectoCapituloDestino = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProyectoCapituloDestino");
                }
            }
        }

        /// <summary>
        /// El código de la unidad de obra de destino
        /// </summary>
        [ValidateMaxLength(15, "El código de la unidad de obra no debe tener más de 15 caracteres")]
        [DataMember(Name = ("ProjectTaskDest"), Order = 190)]
        public string ProyectoUnidadObraDestino
        {
            get
            {
                return this.proyectoUnidadObraDestino;
            }
            set
            {
                // Index 2 of the destination project array.
                if (proyectoUnidadObraDestino != value)
                {
                    proyectoUnidadObraDestino = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProyectoUnidadObraDestino");
                }
            }
        }

        /// <summary>
        /// El contrato de destino
        /// </summary>
        [DataMember(Name = ("ProjectContractDest"), Order = 200)]
        [ValidateMaxLength(4, "El código del contrato no debe tener más de 4 dígitos")]
        public int ProyectoContratoDestino
        {
            get
            {
                return this.proyectoContratoDestino;
            }
            set
            {
                // Converted with ToString into index 3 of the destination project array; a
                // contract of 0 on both ends compares as "0" equal to "0".
                if (proyectoContratoDestino != value)
                {
                    proyectoContratoDestino = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProyectoContratoDestino");
                }
            }
        }

        /// <summary>
        /// El código del unitario de destino
        /// </summary>
        [DataMember(Name = ("ProjectResourceDest"), Order = 210)]
        [ValidateMaxLength(15, "El código del unitario no debe tener más de 15 caracteres")]
        public string ProyectoUnitarioDestino
        {
            get
            {
                return this.proyectoUnitarioDestino;
            }
            set
            {
                // Index 4 of the destination project array, the last element IsOrigenIgualDestino
                // checks for a project pair.
                if (proyectoUnitarioDestino != value)
                {
                    proyectoUnitarioDestino = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProyectoUnitarioDestino");
                }
            }
        }

        /// <summary>
        /// El código del trabajador de origen
        /// </summary>
        [DataMember(Name = ("StaffCodeOri"), Order = 220)]
        [ValidateMaxLength(5, "El código del trabajador no debe tener más de 5 dígitos")]
        public int TrabajadorOrigen
        {
            get
            {
                return this.trabajadorOrigen;
            }
            set
            {
                // Must be positive, with type GP and every warehouse and project field blank, for
                // the personal branch; the result holds only this number as a string.
                if (trabajadorOrigen != value)
                {
                    trabajadorOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TrabajadorOrigen");
                }
            }
        }

        /// <summary>
        /// El código del trabajador de destino
        /// </summary>
        [ValidateMaxLength(5, "El código del trabajador no debe tener más de 5 dígitos")]
        [DataMember(Name = ("StaffCodeDest"), Order = 230)]
        public int TrabajadorDestino
        {
            get
            {
                return this.trabajadorDestino;
            }
            set
            {
                // Same rule as the source worker, applied by Destino.
                if (trabajadorDestino != value)
                {
                    trabajadorDestino = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TrabajadorDestino");
                }
            }
        }

        /// <summary>
        /// El precio de origen en la moneda de origen
        /// </summary>
        [DataMember(Name = ("PriceOriOC"), Order = 240)]
        [ValidateMaxLength(17, "El precio no debe tener más de 17 dígitos")]
        public decimal PrecioOrigenMO
        {
            get
            {
                return this.precioOrigenMO;
            }
            set
            {
                // The attribute caps the price at 17 digits; the setter accepts any decimal.
                if (precioOrigenMO != value)
                {
                    precioOrigenMO = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioOrigenMO");
                }
            }
        }

        /// <summary>
        /// El código de moneda de origen
        /// </summary>
        [ValidateMaxLength(5, "El código de moneda no debe tener más de 5 caracteres")]
        [DataMember(Name = ("CurrencyCodeOriOC"), Order = 250)]
        public string MonedaOrigenMO
        {
            get
            {
                return this.monedaOrigenMO;
            }
            set
            {
                // Currency code for PrecioOrigenMO, limited by the attribute to 5 characters.
                if (monedaOrigenMO != value)
                {
                    monedaOrigenMO = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MonedaOrigenMO");
                }
            }
        }

        /// <summary>
        /// El precio en moneda base
        /// </summary>
        [ValidateMaxLength(17, "El precio no debe tener más de 17 dígitos")]
        [DataMember(Name = ("PriceOriBC"), Order = 260)]
        public decimal PrecioOrigenMB
        {
            get
            {
                return this.precioOrigenMB;
            }
            set
            {
                // Base-currency price stored independently of PrecioOrigenMO and TipoCambioOrigen.
                if (precioOrigenMB != value)
                {
                    precioOrigenMB = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioOrigenMB");
                }
            }
        }

        /// <summary>
        /// El código de la moneda base
        /// </summary>
        [ValidateMaxLength(5, "El código de moneda no debe tener más de 5 caracteres")]
        [DataMember(Name = ("CurrencyCodeOriBC"), Order = 270)]
        public string MonedaOrigenMB
        {
            get
            {
                return this.monedaOrigenMB;
            }
            set
            {
                // Currency code of the base-currency source price, limited by the attribute to 5
                // characters.
                if (monedaOrigenMB != value)
                {
                    monedaOrigenMB = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MonedaOrigenMB");
                }
            }
        }

        /// <summary>
        /// El tipo de cambio utilizado en la operación
        /// </summary>
        [DataMember(Name = ("ExchangeRateOri"), Order = 280)]
        [ValidateMaxLength(15, "El tipo de cambio no debe tener más de 15 dígitos")]
        public decimal TipoCambioOrigen
        {
            get
            {
                return this.tipoCambioOrigen;
            }
            set
            {
                // Changing the rate does not recompute either source price.
                if (tipoCambioOrigen != value)
                {
                    tipoCambioOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoCambioOrigen");
                }
            }
        }

        /// <summary>
        /// Fecha del tipo de cambio utilizado en la operación
        /// </summary>
        [DataMember(Name = ("DateExchangeRateOri"), Order = 290)]
        public DateTime FechaTipoCambioOrigen
        {
            get
            {
                return this.fechaTipoCambioOrigen;
            }
            set
            {
                // Unlike Fecha, this date announces no derived property, since no display string
                // is built from it here.
                if (fechaTipoCambioOrigen != value)
                {
                    fechaTipoCambioOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaTipoCambioOrigen");
                }
            }
        }

        /// <summary>
        /// El Precio en moneda de destino
        /// </summary>
        [DataMember(Name = ("PriceDestOC"), Order = 300)]
        [ValidateMaxLength(17, "El precio no debe tener más de 17 dígitos")]
        public decimal PrecioDestinoMO
        {
            get
            {
                return this.precioDestinoMO;
            }
            set
            {
                // Destination price in its own currency, stored independently of the source
                // prices.
                if (precioDestinoMO != value)
                {
                    precioDestinoMO = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioDestinoMO");
                }
            }
        }

        /// <summary>
        /// El código de la moneda de destino
        /// </summary>
        [ValidateMaxLength(5, "El código de moneda no debe tener más de 5 caracteres")]
        [DataMember(Name = ("CurrencyCodeDestOC"), Order = 310)]
        public string MonedaDestinoMO
        {
            get
            {
                return this.monedaDestinoMO;
            }
            set
            {
                // Currency code for PrecioDestinoMO.
                if (monedaDestinoMO != value)
                {
                    monedaDestinoMO = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MonedaDestinoMO");
                }
            }
        }

        /// <summary>
        /// El precio en la moneda base
        /// </summary>
        [ValidateMaxLength(17, "El precio no debe tener más de 17 dígitos")]
        [DataMember(Name = ("PriceDestBC"), Order = 320)]
        public decimal PrecioDestinoMB
        {
            get
            {
                return this.precioDestinoMB;
            }
            set
            {
                // Base-currency destination price; no rule here ties it to the source base price.
                if (precioDestinoMB != value)
                {
                    precioDestinoMB = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioDestinoMB");
                }
            }
        }

        /// <summary>
        /// El código de la moneda base
        /// </summary>
        [ValidateMaxLength(5, "El código de moneda no debe tener más de 5 caracteres")]
        [DataMember(Name = ("CurrencyCodeDestBC"), Order = 330)]
        public string MonedaDestinoMB
        {
            get
            {
                return this.monedaDestinoMB;
            }
            set
            {
                // Currency code of the base-currency destination price.
                if (monedaDestinoMB != value)
                {
                    monedaDestinoMB = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MonedaDestinoMB");
                }
            }
        }

        /// <summary>
        /// El tipo de cambio utilizado en la operación
        /// </summary>
        [ValidateMaxLength(15, "El tipo de cambio no debe tener más de 15 dígitos")]
        [DataMember(Name = ("ExchangeRateDest"), Order = 340)]
        public decimal TipoCambioDestino
        {
            get
            {
                return this.tipoCambioDestino;
            }
            set
            {
                // Destination exchange rate, stored as given with no effect on the destination
                // prices.
                if (tipoCambioDestino != value)
                {
                    tipoCambioDestino = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoCambioDestino");
                }
            }
        }

        /// <summary>
        /// La fecha del tipo de cambio utilizado en la operación
        /// </summary>
        [DataMember(Name = ("DateExchangeRateDest"), Order = 350)]
        public DateTime FechaTipoCambioDestino
        {
            get
            {
                return this.fechaTipoCambioDestino;
            }
            set
            {
                // Destination rate date; defaults to the same sentinel as the other dates.
                if (fechaTipoCambioDestino != value)
                {
                    fechaTipoCambioDestino = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaTipoCambioDestino");
                }
            }
        }

        /// <summary>
        /// Usuario que ha creado la línea del material
        /// </summary>
        [DataMember(Name = ("UserCreator"), Order = 360)]
        [ValidateMaxLength(255, "El código de usuario no debe tener más de 255 caracteres")]
        public string UsuarioAlta
        {
            get
            {
                return this.usuarioAlta;
            }
            set
            {
                // The audit user is not paired automatically with FechaAlta; callers must set
                // both.
                if (usuarioAlta != value)
                {
                    usuarioAlta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UsuarioAlta");
                }
            }
        }

        /// <summary>
        /// Fecha de la creación del registro
        /// </summary>
        [DataMember(Name = ("CreationDate"), Order = 370)]
        public DateTime FechaAlta
        {
            get
            {
                return this.fechaAlta;
            }
            set
            {
                // Setting the creation date marks the object Modified like any other persisted
                // field.
                if (fechaAlta != value)
                {
                    fechaAlta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaAlta");
                }
            }
        }

        /// <summary>
        /// Usuario que ha creado o modificado la última vez el registro
        /// </summary>
        [DataMember(Name = ("UserModified"), Order = 380)]
        [ValidateMaxLength(255, "El código de usuario no debe tener más de 255 caracteres")]
        public string UsuarioCambio
        {
            get
            {
                return this.usuarioCambio;
            }
            set
            {
                // Last modifying user; stored as given, with no update of FechaCambio.
                if (usuarioCambio != value)
                {
                    usuarioCambio = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UsuarioCambio");
                }
            }
        }

        /// <summary>
        /// Fecha de la última modificación del registro
        /// </summary>
        [DataMember(Name = ("DateModified"), Order = 390)]
        public DateTime FechaCambio
        {
            get
            {
                return this.fechaCambio;
            }
            set
            {
                // Last modification date; the class never stamps it by itself, so it keeps
                // whatever the caller or the constructor supplied.
                if (fechaCambio != value)
                {
                    fechaCambio = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaCambio");
                }
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Two transfers are equal when their identifiers match, whatever their other fields hold;
        /// null or an object of another type gives false, and two new objects both at identifier 0
        /// compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is TraspasoDeMaterial && this.idTraspaso.Equals((obj as TraspasoDeMaterial).IdTraspaso);
        }

        /// <summary>
        /// Hashing the identifier's decimal string keeps equal identifiers on equal hashes,
        /// matching Equals; string hash codes can differ between process runs, so the value should
        /// not be stored.
        /// </summary>
        public override int GetHashCode()
        {
            return this.idTraspaso.ToString().GetHashCode();
        }

        /// <summary>
        /// The as cast yields null instead of throwing if GetClone returns something other than a
        /// TraspasoDeMaterial.
        /// </summary>
        public TraspasoDeMaterial Clone()
        {
            return GetClone() as TraspasoDeMaterial;
        }

        /// <summary>
        /// Throws InvalidCastException when given another BusinessObject type, and fails on null
        /// when the first property of the source is read.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            TraspasoDeMaterial traspaso = (TraspasoDeMaterial)objBO;

            // Copying through the setters rather than the fields means only values that actually
            // differ raise a Modified notification, and a different identifier also raises
            // IsKeyChanged; copying an identical transfer changes no state.
            this.IdTraspaso = traspaso.IdTraspaso;
            this.IdArticulo = traspaso.IdArticulo;
            this.Fecha = traspaso.Fecha;
            this.Cantidad = traspaso.Cantidad;
            this.AlmacenEmpresaOrigen = traspaso.AlmacenEmpresaOrigen;
            this.AlmacenEmpresaDestino = traspaso.AlmacenEmpresaDestino;
            this.AlmacenDelegacionOrigen = traspaso.AlmacenDelegacionOrigen;
            this.AlmacenDelegacionDestino = traspaso.AlmacenDelegacionDestino;
            this.AlmacenProyectoOrigen = traspaso.AlmacenProyectoOrigen;
            this.AlmacenProyectoDestino = traspaso.AlmacenProyectoDestino;
            this.TipoAsignacionOrigen = traspaso.TipoAsignacionOrigen;
            this.TipoAsignacionDestino = traspaso.TipoAsignacionDestino;
            this.ProyectoCodigoOrigen = traspaso.ProyectoCodigoOrigen;
            this.ProyectoCapituloOrigen = traspaso.ProyectoCapituloOrigen;
            this.ProyectoUnidadObraOrigen = traspaso.ProyectoUnidadObraOrigen;
            this.ProyectoContratoOrigen = traspaso.ProyectoContratoOrigen;
            this.ProyectoUnitarioOrigen = traspaso.ProyectoUnitarioOrigen;
            this.ProyectoCodigoDestino = traspaso.ProyectoCodigoDestino;
            this.ProyectoCapituloDestino = traspaso.ProyectoCapituloDestino;
            this.ProyectoUnidadObraDestino = traspaso.ProyectoUnidadObraDestino;
            this.ProyectoContratoDestino = traspaso.ProyectoContratoDestino;
            this.ProyectoUnitarioDestino = traspaso.ProyectoUnitarioDestino;
            this.TrabajadorOrigen = traspaso.TrabajadorOrigen;
            this.TrabajadorDestino = traspaso.TrabajadorDestino;
            this.PrecioOrigenMO = traspaso.PrecioOrigenMO;
            this.MonedaOrigenMO = traspaso.MonedaOrigenMO;
            this.PrecioOrigenMB = traspaso.PrecioOrigenMB;
            this.MonedaOrigenMB = traspaso.MonedaOrigenMB;
            this.TipoCambioOrigen = traspaso.TipoCambioOrigen;
            this.FechaTipoCambioOrigen = traspaso.FechaTipoCambioOrigen;
            this.PrecioDestinoMO = traspaso.PrecioDestinoMO;
            this.MonedaDestinoMO = traspaso.MonedaDestinoMO;
            this.PrecioDestinoMB = traspaso.PrecioDestinoMB;
            this.MonedaDestinoMB = traspaso.MonedaDestinoMB;
            this.TipoCambioDestino = traspaso.TipoCambioDestino;
            this.FechaTipoCambioDestino = traspaso.FechaTipoCambioDestino;
            this.UsuarioAlta = traspaso.UsuarioAlta;
            this.FechaAlta = traspaso.FechaAlta;
            this.UsuarioCambio = traspaso.UsuarioCambio;
            // Only the forty persisted values are copied; NombreArticulo, UmCodArticulo, the
            // images, the descriptions and the budget codes of this object keep their current
            // values.
            this.FechaCambio = traspaso.FechaCambio;
        }

        #endregion

        #region Propiedades Extendidas

        // Indica el tipo de asignación del origen del traspaso y los valores que lo identifican
        public KeyValuePair<string, string[]> Origen
        {
            // Tries five cases in a fixed order and returns the first that matches; a string made
            // only of spaces counts as blank through Trim, and a number counts as absent when it
            // is zero or negative. A new pair is built on every read, since nothing is cached.
            get
            {
                // Default result when nothing matches: an empty key and a null value array, which
                // IsOrigenIgualDestino treats as unclassified.
                KeyValuePair<string, string[]> regimen = new KeyValuePair<string, string[]>(string.Empty, null);

                // Almacen de Empresa
                if ((AlmacenEmpresaOrigen != null && AlmacenEmpresaOrigen.Trim() != string.Empty) &&
                    (TipoAsignacionOrigen == null || TipoAsignacionOrigen.Trim() == string.Empty) &&
                    AlmacenDelegacionOrigen <= 0 &&
                    (AlmacenProyectoOrigen == null || AlmacenProyectoOrigen.Trim() == string.Empty) &&
                    (ProyectoCodigoOrigen == null || ProyectoCodigoOrigen.Trim() == string.Empty) &&
                    (ProyectoCapituloOrigen == null || ProyectoCapituloOrigen.Trim() == string.Empty) &&
                    (ProyectoUnidadObraOrigen == null || ProyectoUnidadObraOrigen.Trim() == string.Empty) &&
                    ProyectoContratoOrigen <= 0 &&
                    (ProyectoUnitarioOrigen == null || ProyectoUnitarioOrigen.Trim() == string.Empty) &&
                    TrabajadorOrigen <= 0)
                {
                    // A company-only source yields a one-element array holding the company code as
                    // stored, without trimming.
                    regimen = new KeyValuePair<string, string[]>(ASIGNACION_ALMACEN_DE_EMPRESA, new string[] { AlmacenEmpresaOrigen });
                    return regimen;
                }

                // Almacen de Delegación
                if ((AlmacenEmpresaOrigen != null && AlmacenEmpresaOrigen.Trim() != string.Empty) &&
                    (AlmacenDelegacionOrigen > 0) &&
                    (TipoAsignacionOrigen == null || TipoAsignacionOrigen.Trim() == string.Empty) &&
                    (AlmacenProyectoOrigen == null || AlmacenProyectoOrigen.Trim() == string.Empty) &&
                    (ProyectoCodigoOrigen == null || ProyectoCodigoOrigen.Trim() == string.Empty) &&
                    (ProyectoCapituloOrigen == null || ProyectoCapituloOrigen.Trim() == string.Empty) &&
                    (ProyectoUnidadObraOrigen == null || ProyectoUnidadObraOrigen.Trim() == string.Empty) &&
                    ProyectoContratoOrigen <= 0 &&
                    (ProyectoUnitarioOrigen == null || ProyectoUnitarioOrigen.Trim() == string.Empty) &&
                    TrabajadorOrigen <= 0)
                {
                    // Value array holds the company code and the delegation as a decimal string,
                    // for example "01" and "3".
                    regimen = new KeyValuePair<string, string[]>(ASIGNACION_ALMACEN_DE_DELEGACION, new string[] { AlmacenEmpresaOrigen, AlmacenDelegacionOrigen.ToString() });
                    return regimen;
                }

                // Almacen de Proyecto
                if ((AlmacenProyectoOrigen != null && AlmacenProyectoOrigen.Trim() != string.Empty) &&
                    (AlmacenEmpresaOrigen == null || AlmacenEmpresaOrigen.Trim() == string.Empty) &&
                    (TipoAsignacionOrigen == null || TipoAsignacionOrigen.Trim() == string.Empty) &&
                    AlmacenDelegacionOrigen <= 0 &&
                    (ProyectoCodigoOrigen == null || ProyectoCodigoOrigen.Trim() == string.Empty) &&
                    (ProyectoCapituloOrigen == null || ProyectoCapituloOrigen.Trim() == string.Empty) &&
                    (ProyectoUnidadObraOrigen == null || ProyectoUnidadObraOrigen.Trim() == string.Empty) &&
                    ProyectoContratoOrigen <= 0 &&
                    (ProyectoUnitarioOrigen == null || ProyectoUnitarioOrigen.Trim() == string.Empty) &&
                    TrabajadorOrigen <= 0)
                {
                    regimen = new KeyValuePair<string, string[]>(ASIGNACION_ALMACEN_DE_PROYECTO, new string[] { AlmacenProyectoOrigen });
                    return regimen;
                }

                // Proyecto
                if ((TipoAsignacionOrigen == TIPO_ASIGNACION_PROYECTO) &&
                    (ProyectoCodigoOrigen != null && ProyectoCodigoOrigen.Trim() != string.Empty) &&
                    (AlmacenEmpresaOrigen == null || AlmacenEmpresaOrigen.Trim() == string.Empty) &&
                    AlmacenDelegacionOrigen <= 0 &&
                    (AlmacenProyectoOrigen == null || AlmacenProyectoOrigen.Trim() == string.Empty) &&
                    TrabajadorOrigen <= 0)
                {
                    // The five-element array keeps the order code, chapter, task, contract,
                    // resource; IsOrigenIgualDestino compares by position, so this order must
                    // match the Destino branch.
                    regimen = new KeyValuePair<string, string[]>(ASIGNACION_PROYECTO, new string[] { ProyectoCodigoOrigen, ProyectoCapituloOrigen, ProyectoUnidadObraOrigen, ProyectoContratoOrigen.ToString(), ProyectoUnitarioOrigen });
                    return regimen;
                }

                // Personal
                if ((TipoAsignacionOrigen == TIPO_ASIGNACION_PERSONAL) &&
                    (TrabajadorOrigen > 0) &&
                    (AlmacenEmpresaOrigen == null || AlmacenEmpresaOrigen.Trim() == string.Empty) &&
                    AlmacenDelegacionOrigen <= 0 &&
                    (AlmacenProyectoOrigen == null || AlmacenProyectoOrigen.Trim() == string.Empty) &&
                    (ProyectoCodigoOrigen == null || ProyectoCodigoOrigen.Trim() == string.Empty) &&
                    (ProyectoCapituloOrigen == null || ProyectoCapituloOrigen.Trim() == string.Empty) &&
                    (ProyectoUnidadObraOrigen == null || ProyectoUnidadObraOrigen.Trim() == string.Empty) &&
                    ProyectoContratoOrigen <= 0 &&
                    (ProyectoUnitarioOrigen == null || ProyectoUnitarioOrigen.Trim() == string.Empty))
                {
                    // No early return is needed here, since this is the last case and the next
                    // statement returns the pair just built.
                    regimen = new KeyValuePair<string, string[]>(ASIGNACION_PERSONAL, new string[] { TrabajadorOrigen.ToString() });
                }

                // For example a source with company "01" and type OB fails every case, because the
                // warehouse cases need a blank type and the project case needs a blank company, so
                // the default pair comes back.
                return regimen;
            }
        }

        // Indica el tipo de asignación del destino del traspaso y los valores que lo identifican
        public KeyValuePair<string, string[]> Destino
        {
            // Applies exactly the same ordered cases as Origen to the destination fields; the two
            // getters must stay in step, or IsOrigenIgualDestino will compare arrays built by
            // different rules.
            get
            {
                // An unmatched destination yields an empty key and a null array.
                KeyValuePair<string, string[]> regimen = new KeyValuePair<string, string[]>(string.Empty, null);

                // Almacen de Empresa
                if ((AlmacenEmpresaDestino != null && AlmacenEmpresaDestino.Trim() != string.Empty) &&
                    (TipoAsignacionDestino == null || TipoAsignacionDestino.Trim() == string.Empty) &&
                    AlmacenDelegacionDestino <= 0 &&
                    (AlmacenProyectoDestino == null || AlmacenProyectoDestino.Trim() == string.Empty) &&
                    (ProyectoCodigoDestino == null || ProyectoCodigoDestino.Trim() == string.Empty) &&
                    (ProyectoCapituloDestino == null || ProyectoCapituloDestino.Trim() == string.Empty) &&
                    (ProyectoUnidadObraDestino == null || ProyectoUnidadObraDestino.Trim() == string.Empty) &&
                    ProyectoContratoDestino <= 0 &&
                    (ProyectoUnitarioDestino == null || ProyectoUnitarioDestino.Trim() == string.Empty) &&
                    TrabajadorDestino <= 0)
                {
                    // Company-only destination: one-element array with the company code.
                    regimen = new KeyValuePair<string, string[]>(ASIGNACION_ALMACEN_DE_EMPRESA, new string[] { AlmacenEmpresaDestino });
                    return regimen;
                }

                // Almacen de Delegación
                if ((AlmacenEmpresaDestino != null && AlmacenEmpresaDestino.Trim() != string.Empty) &&
                    (AlmacenDelegacionDestino > 0) &&
                    (TipoAsignacionDestino == null || TipoAsignacionDestino.Trim() == string.Empty) &&
                    (AlmacenProyectoDestino == null || AlmacenProyectoDestino.Trim() == string.Empty) &&
                    (ProyectoCodigoDestino == null || ProyectoCodigoDestino.Trim() == string.Empty) &&
                    (ProyectoCapituloDestino == null || ProyectoCapituloDestino.Trim() == string.Empty) &&
                    (ProyectoUnidadObraDestino == null || ProyectoUnidadObraDestino.Trim() == string.Empty) &&
                    ProyectoContratoDestino <= 0 &&
                    (ProyectoUnitarioDestino == null || ProyectoUnitarioDestino.Trim() == string.Empty) &&
                    TrabajadorDestino <= 0)
                {
                    // Delegation destination: company code followed by the delegation as a string,
                    // the same layout as in Origen.
                    regimen = new KeyValuePair<string, string[]>(ASIGNACION_ALMACEN_DE_DELEGACION, new string[] { AlmacenEmpresaDestino, AlmacenDelegacionDestino.ToString() });
                    return regimen;
                }

                // Almacen de Proyecto
                if ((AlmacenProyectoDestino != null && AlmacenProyectoDestino.Trim() != string.Empty) &&
                    (AlmacenEmpresaDestino == null || AlmacenEmpresaDestino.Trim() == string.Empty) &&
                    (TipoAsignacionDestino == null || TipoAsignacionDestino.Trim() == string.Empty) &&
                    AlmacenDelegacionDestino <= 0 &&
                    (ProyectoCodigoDestino == null || ProyectoCodigoDestino.Trim() == string.Empty) &&
                    (ProyectoCapituloDestino == null || ProyectoCapituloDestino.Trim() == string.Empty) &&
                    (ProyectoUnidadObraDestino == null || ProyectoUnidadObraDestino.Trim() == string.Empty) &&
                    ProyectoContratoDestino <= 0 &&
                    (ProyectoUnitarioDestino == null || ProyectoUnitarioDestino.Trim() == string.Empty) &&
                    TrabajadorDestino <= 0)
                {
                    // Project-warehouse destination: one-element array with the warehouse project
                    // code.
                    regimen = new KeyValuePair<string, string[]>(ASIGNACION_ALMACEN_DE_PROYECTO, new string[] { AlmacenProyectoDestino });
                    return regimen;
                }

                // Proyecto
                if ((TipoAsignacionDestino == TIPO_ASIGNACION_PROYECTO) &&
                    (ProyectoCodigoDestino != null && ProyectoCodigoDestino.Trim() != string.Empty) &&
                    (AlmacenEmpresaDestino == null || AlmacenEmpresaDestino.Trim() == string.Empty) &&
                    AlmacenDelegacionDestino <= 0 &&
                    (AlmacenProyectoDestino == null || AlmacenProyectoDestino.Trim() == string.Empty) &&
                    TrabajadorDestino <= 0)
                {
                    // Same five-element order as the source project array.
                    regimen = new KeyValuePair<string, string[]>(ASIGNACION_PROYECTO, new string[] { ProyectoCodigoDestino, ProyectoCapituloDestino, ProyectoUnidadObraDestino, ProyectoContratoDestino.ToString(), ProyectoUnitarioDestino });
                    return regimen;
                }

                // Personal
                if ((TipoAsignacionDestino == TIPO_ASIGNACION_PERSONAL) &&
                    (TrabajadorDestino > 0) &&
                    (AlmacenEmpresaDestino == null || AlmacenEmpresaDestino.Trim() == string.Empty) &&
                    AlmacenDelegacionDestino <= 0 &&
                    (AlmacenProyectoDestino == null || AlmacenProyectoDestino.Trim() == string.Empty) &&
                    (ProyectoCodigoDestino == null || ProyectoCodigoDestino.Trim() == string.Empty) &&
                    (ProyectoCapituloDestino == null || ProyectoCapituloDestino.Trim() == string.Empty) &&
                    (ProyectoUnidadObraDestino == null || ProyectoUnidadObraDestino.Trim() == string.Empty) &&
                    ProyectoContratoDestino <= 0 &&
                    (ProyectoUnitarioDestino == null || ProyectoUnitarioDestino.Trim() == string.Empty))
                {
                    // One-element array with the worker number as a string.
                    regimen = new KeyValuePair<string, string[]>(ASIGNACION_PERSONAL, new string[] { TrabajadorDestino.ToString() });
                }

                // Falls through to the default pair when no case matched.
                return regimen;
            }
        }

        /// <summary>
        /// Indica si el tipo de asignación de origen y destino son iguales o no
        /// </summary>
        public bool? IsOrigenIgualDestino
        {
            // Returns null when either end is unclassified, false when the two ends fall under
            // different keys or any element differs, and true only when key and every element
            // match.
            get
            {
                bool? resultado = null;

                // Both keys must be non-empty, which also guarantees both value arrays are
                // non-null, since only the unmatched default carries a null array.
                if (!string.IsNullOrEmpty(Origen.Key) && !string.IsNullOrEmpty(Destino.Key))
                {
                    // Different keys settle the answer at once, for example a company warehouse
                    // sent to a delegation warehouse gives false.
                    if (Origen.Key != Destino.Key)
                        resultado = false;
                    else if (Origen.Value.Length == Destino.Value.Length)
                    {
                        // Each key always produces an array of the same size on both ends (1, 2,
                        // 1, 5 or 1 elements), so once the keys match the lengths match as well.
                        resultado = true;

                        // Stops at the first mismatch; for example source project values P1, C1,
                        // U1, 0, R1 against destination P1, C1, U2, 0, R1 become false at index 2.
                        // String == compares ordinally and treats two null chapters as equal.
                        // Origen and Destino are rebuilt on every access inside the loop.
                        for (int i = 0; i < Origen.Value.Length && (resultado.HasValue && resultado.Value); i++)
                            resultado = Origen.Value[i] == Destino.Value[i];
                    }
                }

                // Still null when the keys were missing; otherwise holds the result of the key and
                // element checks.
                return resultado;
            }
        }

        /// <summary>
        /// Retorna el articulo.
        /// </summary>
        [DataMember(Name = ("ItemName"), Order = 400)]
        public string NombreArticulo
        {
            // Although serialized and marking the object Modified, the article name is not set by
            // either constructor or copied by Copy, so it stays null until assigned.
            get
            {
                return this.nombreArticulo;
            }
            set
            {
                if (nombreArticulo != value)
                {
                    nombreArticulo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NombreArticulo");
                }
            }
        }

        /// <summary>
        /// Retorna el articulo unidad de medida del articulo.
        /// </summary>
        [DataMember(Name = ("ItemUM"), Order = 410)]
        public string UmCodArticulo
        {
            // The unit of measure is serialized as ItemUM and, like the article name, is left out
            // of the constructors and of Copy.
            get
            {
                return this.umCodArticulo;
            }
            set
            {
                if (umCodArticulo != value)
                {
                    umCodArticulo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UMCodArticulo");
                }
            }
        }

        /// <summary>
        /// Retorna la url de la imagen que corresponde con la clase del traspaso de origen de material.
        /// </summary>
        public string ImagenTipoTraspasoOri
        {
            get
            {
                return this.imagenTipoTraspasoOri;
            }
            // Raises OnPropertyChanged on every assignment, even when the value is unchanged, and
            // never calls ChangePersistenceState, so setting an image does not mark the transfer
            // Modified.
            set
            {
                this.imagenTipoTraspasoOri = value;
                OnPropertyChanged("ImagenTipoTraspasoOri");
            }
        }

        /// <summary>
        /// Retorna la descripción de el origen del traspaso
        /// </summary>
        [DataMember(Name = ("OriginDesc"), Order = 420)]
        public string OrigenDesc
        {
            get
            {
                return this.origenDesc;
            }
            // Serialized as OriginDesc but only announced through OnPropertyChanged; changing it
            // does not alter the persistence state.
            set
            {
                this.origenDesc = value;
                OnPropertyChanged("OrigenDesc");
            }
        }

        /// <summary>
        /// Retorna la url de la imagen que corresponde con la clase del traspaso de destino de material.
        /// </summary>
        public string ImagenTipoTraspasoDest
        {
            get
            {
                return this.imagenTipoTraspasoDest;
            }
            // Same rule as the source image: unconditional notification, no persistence change,
            // not serialized.
            set
            {
                this.imagenTipoTraspasoDest = value;
                OnPropertyChanged("ImagenTipoTraspasoDest");
            }
        }

        /// <summary>
        /// Retorna la descripción del destino del traspaso
        /// </summary>
        [DataMember(Name = ("DestinationDesc"), Order = 430)]
        public string DestinoDesc
        {
            get
            {
                return this.destinoDesc;
            }
            // Serialized as DestinationDesc and only announced, like OrigenDesc.
            set
            {
                this.destinoDesc = value;
                OnPropertyChanged("DestinoDesc");
            }
        }

        /// <summary>
        /// El código del presupuesto del traspaso de origen
        /// </summary>
        [DataMember(Name = ("ProjectEstimateOri"), Order = 440)]
        public string ProyectoPresupuestoOrigen
        {
            get
            {
                return this.proyectoPresupuestoOrigen;
            }
            set
            {
                // Marks the object Modified when it changes, but neither constructor nor Copy
                // carries this value.
                if (proyectoPresupuestoOrigen != value)
                {
                    proyectoPresupuestoOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProyectoPresupuestoOrigen");
                }
            }
        }

        /// <summary>
        /// El código del presupuesto del traspaso de destino
        /// </summary>
        [DataMember(Name = ("ProjectEstimateDest"), Order = 450)]
        public string ProyectoPresupuestoDestino
        {
            get
            {
                return this.proyectoPresupuestoDestino;
            }
            set
            {
                // Destination budget code, with the same handling as the source one.
                if (proyectoPresupuestoDestino != value)
                {
                    proyectoPresupuestoDestino = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProyectoPresupuestoDestino");
                }
            }
        }

        /// <summary>
        /// Retorna la fecha en el formato corto.
        /// </summary>
        public string FechaToString
        {
            // Returns an empty string for either sentinel date, so a transfer built by the default
            // constructor shows no date; otherwise ToShortDateString formats Fecha with the
            // current culture, so the text changes with the thread culture.
            get
            {
                return (this.Fecha.Equals(DateUtil.MinValue) || this.Fecha.Equals(DateUtil.NullValueGenexus)) ? string.Empty : this.Fecha.ToShortDateString();
            }
        }

        #endregion
    }
}
