/*
 * Holds one warehouse item as a serializable business object. It has scalar fields mapped to
 * storage, seven child collections for notes, companies, files and prices, and display names for
 * its family and general class. Every mapped setter follows one pattern: an equal value is
 * ignored; otherwise the value is stored and ChangePersistenceState is called with Modified and
 * the property name. The key setter also sets IsKeyChanged. Labels such as DescFamilia are
 * recomputed on each read from a name field and an id field, so the name (for example FamiliaNom)
 * must be filled before the label shows anything. Equality, hashing and Copy all work through
 * IdArticulo and the public setters.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Core;
using EvilAttributes;

namespace VelvoRia.Core.Almacenes
{
    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so an instance
    /// reached twice in one graph is written once and shared. The contract Name, like each
    /// DataMember Name below, is what goes on the wire, so renaming the class or a property does
    /// not change the serialized form.
    /// </summary>
    [DataContract(IsReference = true, Name = "WarehouseItem")]
    public class AlmArticulo : BusinessObject
    {
        #region Constantes

        /// <summary>
        /// Item type codes. Each code has a matching display label among the _DESC constants below;
        /// the code and its label are kept as separate constants.
        /// </summary>
        public const string TIPO_PRODUCTO = "S";
        public const string TIPO_SERVICIO = "N";
        public const string TIPO_TODOS = "";
        public const string TIPO_PRODUCTO_DESC = "Producto";
        public const string TIPO_SERVICIO_DESC = "Servicio";
        public const string TIPO_TODOS_DESC = "Todos";

        #endregion

        #region Atributos

        #region campos mapeados

        /// <summary>
        /// The constructors write these backing fields directly, so building an object never calls
        /// ChangePersistenceState; only assignments through the properties report changes.
        /// </summary>
        private long idArticulo;
        private string codigo;
        private string nombre;
        private string descripcion;
        private string umCod;
        private string ivasCod;
        private bool stockeable;
        private bool controlaStock;
        private string idArticuloFamilia;
        private string idArticuloFamiliaSub;
        private string idArticuloClase1;
        private string idArticuloClase1Sub;
        private string idClaseGeneral;
        private string idClaseGeneralSub;
        private bool activo;
        private string usuario;
        private DateTime fechaAlta;
        private string usuarioNombre;
        /// <summary>
        /// Protected, so a derived class can write the default image here without going through the
        /// ImagenPorDefecto setter and its change reporting.
        /// </summary>
        protected byte[] imagenPorDefecto;
        private string claseGeneralSubNom;
        private string descClaseGeneralSub;
        private string tipoImagen;

        #region clases

        /// <summary>
        /// Both constructors give each container an empty instance, so callers can add to them at
        /// once; replacing a container through its property reports no change.
        /// </summary>
        private BusinessContainer<AlmArticuloNota> notas;
        private BusinessContainer<AlmArticuloEmpresa> empresas;
        private BusinessContainer<AlmArticuloArchivo> imagenes;
        private BusinessContainer<AlmArticuloArchivo> documentos;
        private BusinessContainer<AlmArticuloPrecio> preciosProveedor;
        private BusinessContainer<AlmArticuloPrecio> preciosEmpresa;
        private BusinessContainer<AlmArticuloPrecio> preciosMoneda;

        #endregion

        #endregion

        #region campos no mapeados

        private string descArticulo;
        private string familiaNom;
        private string descFamilia;
        private string familiaSubNom;
        private string descFamiliaSub;
        private string claseGeneralNom;
        private string descClaseGeneral;

        #endregion

        #endregion

        #region Constructores

        /// <summary>
        /// Defaults for a new item: text fields and ids are empty strings rather than null, id is
        /// 0, and the three flags Stockeable, ControlaStock and Activo start true. UsuarioNombre,
        /// ImagenPorDefecto and TipoImagen are not set here and stay null.
        /// </summary>
        public AlmArticulo()
            : base()
        {
            this.idArticulo = 0;
            this.codigo = string.Empty;
            this.nombre = string.Empty;
            this.descripcion = string.Empty;
            this.umCod = string.Empty;
            this.ivasCod = string.Empty;
            this.stockeable = true;
            this.controlaStock = true;
            this.idArticuloFamilia = string.Empty;

            this.idArticuloFamiliaSub = string.Empty;

            this.idArticuloClase1 = string.Empty;

            this.idArticuloClase1Sub = string.Empty;

            this.idClaseGeneral = string.Empty;

            this.idClaseGeneralSub = string.Empty;
            this.activo = true;

            this.usuario = string.Empty;

            // Local clock time at the moment of construction, so two items built at different
            // moments get different creation dates until FechaAlta is assigned.
            this.fechaAlta = DateTime.Now;

            this.Notas = new BusinessContainer<AlmArticuloNota>();
            this.Empresas = new BusinessContainer<AlmArticuloEmpresa>();
            this.Imagenes = new BusinessContainer<AlmArticuloArchivo>();
            this.Documentos = new BusinessContainer<AlmArticuloArchivo>();
            this.PreciosProveedor = new BusinessContainer<AlmArticuloPrecio>();
            this.PreciosEmpresa = new BusinessContainer<AlmArticuloPrecio>();
            this.PreciosMoneda = new BusinessContainer<AlmArticuloPrecio>();

            this.descArticulo = string.Empty;
            this.familiaNom = string.Empty;
            this.descFamilia = string.Empty;

            this.familiaSubNom = string.Empty;

            this.descFamiliaSub = string.Empty;

            this.claseGeneralNom = string.Empty;
            this.descClaseGeneral = string.Empty;

            this.claseGeneralSubNom = string.Empty;

            this.descClaseGeneralSub = string.Empty;
        }

        /// <summary>
        /// Builds an item from given values by writing fields directly, so no change is reported.
        /// Arguments are stored as passed, with no null or length checks. Collections and display
        /// names start empty exactly as in the default constructor.
        /// </summary>
        public AlmArticulo(
            long idArticulo,
            string codigo,
            string nombre,
            string descripcion,
            string umCod,
            string ivasCod,
            bool stockeable,
            bool controlaStock,
            string idArticuloFamilia,
            string idArticuloFamiliaSub,
            string idArticuloClase1,
            string idArticuloClase1Sub,
            string idClaseGeneral,
            string idClaseGeneralSub,
            bool activo,
            string usuario,
            DateTime fechaAlta
        )
        {

            this.idArticulo = idArticulo;
            this.codigo = codigo;
            this.nombre = nombre;
            this.descripcion = descripcion;
            this.umCod = umCod;
            this.ivasCod = ivasCod;
            this.stockeable = stockeable;
            this.controlaStock = controlaStock;
            this.idArticuloFamilia = idArticuloFamilia;

            this.idArticuloFamiliaSub = idArticuloFamiliaSub;

            this.idArticuloClase1 = idArticuloClase1;

            this.idArticuloClase1Sub = idArticuloClase1Sub;

            this.idClaseGeneral = idClaseGeneral;

            this.idClaseGeneralSub = idClaseGeneralSub;
            this.activo = activo;

            this.usuario = usuario;

            this.fechaAlta = fechaAlta;

            this.Notas = new BusinessContainer<AlmArticuloNota>();
            this.Empresas = new BusinessContainer<AlmArticuloEmpresa>();
            this.Imagenes = new BusinessContainer<AlmArticuloArchivo>();
            this.Documentos = new BusinessContainer<AlmArticuloArchivo>();
            this.PreciosProveedor = new BusinessContainer<AlmArticuloPrecio>();
            this.PreciosEmpresa = new BusinessContainer<AlmArticuloPrecio>();
            this.PreciosMoneda = new BusinessContainer<AlmArticuloPrecio>();

            this.descArticulo = string.Empty;
            this.familiaNom = string.Empty;
            this.descFamilia = string.Empty;

            this.familiaSubNom = string.Empty;

            this.descFamiliaSub = string.Empty;

            this.claseGeneralNom = string.Empty;
            this.descClaseGeneral = string.Empty;

            this.claseGeneralSubNom = string.Empty;

            this.descClaseGeneralSub = string.Empty;
        }

        #endregion

        #region Propiedades

        #region Campos Mapeados

        /// <summary>
        /// The item key, and the only value Equals and GetHashCode look at. A different value also
        /// sets IsKeyChanged, which no other setter in this class touches.
        /// </summary>
        [DataMember(Name = "ItemId", Order = 10)]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdArticulo
        {
            get
            {
                return this.idArticulo;
            }
            set
            {
                // Assigning the value already held returns here without marking anything, so
                // re-setting an unchanged id leaves both the key flag and the persistence state as
                // they were.
                if (idArticulo != value)
                {
                    this.idArticulo = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticulo");
                }
            }
        }

        /// <summary>
        /// The validation attribute limits the length to 50, but the setter itself stores any
        /// string, null included. The code is shown in brackets by DescArticulo and
        /// NombreCompuesto.
        /// </summary>
        [DataMember(Name = "Code", Order = 20)]
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Codigo
        {
            get
            {
                return this.codigo;
            }
            set
            {
                if (codigo != value)
                {
                    this.codigo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        /// <summary>
        /// When the name is null or empty, DescArticulo puts "----" in its place.
        /// </summary>
        [DataMember(Name = "Name", Order = 30)]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Nombre
        {
            get
            {
                return this.nombre;
            }
            set
            {
                if (nombre != value)
                {
                    this.nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        [DataMember(Name = "Description", Order = 40)]
        [ValidateMaxLength(1000, "El largo no puede superar 1000 caracteres.")]
        public string Descripcion
        {
            get
            {
                return this.descripcion;
            }
            set
            {
                if (descripcion != value)
                {
                    this.descripcion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        /// <summary>
        /// String setters compare with !=, which is ordinal and case-sensitive, so changing only
        /// the letter case of a code counts as a change and is reported as Modified.
        /// </summary>
        [DataMember(Name = "UnitOfMeasurementId", Order = 50)]
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public string UmCod
        {
            get
            {
                return this.umCod;
            }
            set
            {
                if (umCod != value)
                {
                    this.umCod = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UmCod");
                }
            }
        }

        [DataMember(Name = "TaxId", Order = 60)]
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string IvasCod
        {
            get
            {
                return this.ivasCod;
            }
            set
            {
                if (ivasCod != value)
                {
                    this.ivasCod = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IvasCod");
                }
            }
        }

        /// <summary>
        /// Stockeable and ControlaStock are independent flags; nothing in this class ties one to
        /// the other, so ControlaStock can be true while Stockeable is false.
        /// </summary>
        [DataMember(Name = "IsStock", Order = 70)]
        public bool Stockeable
        {
            get
            {
                return this.stockeable;
            }
            set
            {
                if (stockeable != value)
                {
                    this.stockeable = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Stockeable");
                }
            }
        }

        [DataMember(Name = "ControlledStock", Order = 80)]
        public bool ControlaStock
        {
            get
            {
                return this.controlaStock;
            }
            set
            {
                if (controlaStock != value)
                {
                    this.controlaStock = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ControlaStock");
                }
            }
        }

        /// <summary>
        /// The family, subfamily and class ids are strings limited to 10 by their attributes. The
        /// family and general class ids pair with the name fields further down to build the Desc*
        /// labels; the class-1 ids have no name field here.
        /// </summary>
        [DataMember(Name = "ItemFamilyId", Order = 90)]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public string IdArticuloFamilia
        {
            get
            {
                return this.idArticuloFamilia;
            }
            set
            {
                if (idArticuloFamilia != value)
                {
                    this.idArticuloFamilia = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticuloFamilia");
                }
            }
        }

        [DataMember(Name = "ItemFamilySubId", Order = 100)]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public string IdArticuloFamiliaSub
        {
            get
            {
                return this.idArticuloFamiliaSub;
            }
            set
            {
                if (idArticuloFamiliaSub != value)
                {
                    this.idArticuloFamiliaSub = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticuloFamiliaSub");
                }
            }
        }

        [DataMember(Name = "ItemClass1Id", Order = 110)]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public string IdArticuloClase1
        {
            get
            {
                return this.idArticuloClase1;
            }
            set
            {
                if (idArticuloClase1 != value)
                {
                    this.idArticuloClase1 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticuloClase1");
                }
            }
        }

        [DataMember(Name = "ItemClass1SubId", Order = 120)]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public string IdArticuloClase1Sub
        {
            get
            {
                return this.idArticuloClase1Sub;
            }
            set
            {
                if (idArticuloClase1Sub != value)
                {
                    this.idArticuloClase1Sub = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticuloClase1Sub");
                }
            }
        }

        [DataMember(Name = "GeneralClassId", Order = 130)]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public string IdClaseGeneral
        {
            get
            {
                return this.idClaseGeneral;
            }
            set
            {
                if (idClaseGeneral != value)
                {
                    this.idClaseGeneral = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdClaseGeneral");
                }
            }
        }

        [DataMember(Name = "GeneralClassSubId", Order = 140)]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public string IdClaseGeneralSub
        {
            get
            {
                return this.idClaseGeneralSub;
            }
            set
            {
                if (idClaseGeneralSub != value)
                {
                    this.idClaseGeneralSub = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdClaseGeneralSub");
                }
            }
        }

        [DataMember(Name = "Active", Order = 150)]
        public bool Activo
        {
            get
            {
                return this.activo;
            }
            set
            {
                if (activo != value)
                {
                    this.activo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
                }
            }
        }

        [DataMember(Name = "User", Order = 160)]
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string Usuario
        {
            get
            {
                return this.usuario;
            }
            set
            {
                if (usuario != value)
                {
                    this.usuario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Usuario");
                }
            }
        }

        /// <summary>
        /// DateTime != compares ticks only and ignores Kind, so assigning the same instant with a
        /// different Kind is treated as no change.
        /// </summary>
        [DataMember(Name = "CreationDate", Order = 170)]
        public DateTime FechaAlta
        {
            get
            {
                return this.fechaAlta;
            }
            set
            {
                if (fechaAlta != value)
                {
                    this.fechaAlta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaAlta");
                }
            }
        }

        #region Clases

        /// <summary>
        /// Copy does not carry any of these collections across, so after a Copy each object keeps
        /// its own containers.
        /// </summary>
        [DataMember(Name = "Notes", Order = 180)]
        public BusinessContainer<AlmArticuloNota> Notas
        {
            get
            {
                return this.notas;
            }
            set { this.notas = value; }
        }

        [DataMember(Name = "Companies", Order = 190)]
        public BusinessContainer<AlmArticuloEmpresa> Empresas
        {
            get
            {
                return this.empresas;
            }
            set { this.empresas = value; }
        }

        [DataMember(Name = "Images", Order = 200)]
        public BusinessContainer<AlmArticuloArchivo> Imagenes
        {
            get
            {
                return this.imagenes;
            }
            set { this.imagenes = value; }
        }

        [DataMember(Name = "Documents", Order = 210)]
        public BusinessContainer<AlmArticuloArchivo> Documentos
        {
            get
            {
                return this.documentos;
            }
            set { this.documentos = value; }
        }

        /// <summary>
        /// The three price lists share the element type AlmArticuloPrecio but are separate
        /// containers; a price added to one does not appear in the others.
        /// </summary>
        [DataMember(Name = "SupplierPrices", Order = 220)]
        public BusinessContainer<AlmArticuloPrecio> PreciosProveedor
        {
            get
            {
                return this.preciosProveedor;
            }
            set { this.preciosProveedor = value; }
        }

        [DataMember(Name = "CompanyPrices", Order = 230)]
        public BusinessContainer<AlmArticuloPrecio> PreciosEmpresa
        {
            get
            {
                return this.preciosEmpresa;
            }
            set { this.preciosEmpresa = value; }
        }

        [DataMember(Name = "CurrencyPrices", Order = 240)]
        public BusinessContainer<AlmArticuloPrecio> PreciosMoneda
        {
            get
            {
                return this.preciosMoneda;
            }
            set { this.preciosMoneda = value; }
        }

        #endregion

        #endregion

        #region Campos No Mapeados

        /// <summary>
        /// Computed on every read and not a DataMember, so it is never serialized. Example: Nombre
        /// "Bolt", Codigo "T01" gives "Bolt [T01]"; an empty Nombre gives "---- [T01]".
        /// </summary>
        public string DescArticulo
        {
            get
            {
                return (string.IsNullOrEmpty(this.Nombre) ? "----" : this.Nombre) + " [" + this.Codigo + "]";
            }
        }

        /// <summary>
        /// Serialized, but the setter skips ChangePersistenceState, so filling display names after
        /// loading leaves the object unmodified.
        /// </summary>
        [DataMember(Name = "FamilyName", Order = 250)]
        public string FamiliaNom
        {
            get
            {
                return this.familiaNom;
            }
            set
            {
                this.familiaNom = value;
            }
        }

        /// <summary>
        /// Empty whenever FamiliaNom is null or empty, even if the id is set. Example: FamiliaNom
        /// "Bolts", IdArticuloFamilia "12" gives "Bolts [12]".
        /// </summary>
        public string DescFamilia
        {
            get
            {
                if (string.IsNullOrEmpty(this.FamiliaNom)) return string.Empty;
                else return this.FamiliaNom + " [" + this.IdArticuloFamilia + "]";
            }
        }

        [DataMember(Name = "FamilySubName", Order = 260)]
        public string FamiliaSubNom
        {
            get
            {
                return this.familiaSubNom;
            }
            set
            {
                this.familiaSubNom = value;
            }
        }

        /// <summary>
        /// Same rule as DescFamilia, using the subfamily name and IdArticuloFamiliaSub.
        /// </summary>
        public string DescFamiliaSub
        {
            get
            {
                if (string.IsNullOrEmpty(this.FamiliaSubNom)) return string.Empty;
                else return this.FamiliaSubNom + " [" + this.IdArticuloFamiliaSub + "]";
            }
        }

        [DataMember(Name = "GeneralClassName", Order = 270)]
        public string ClaseGeneralNom
        {
            get
            {
                return this.claseGeneralNom;
            }
            set
            {
                this.claseGeneralNom = value;
            }
        }

        /// <summary>
        /// Same rule as DescFamilia, using the general class name and IdClaseGeneral.
        /// </summary>
        public string DescClaseGeneral
        {
            get
            {
                if (string.IsNullOrEmpty(this.ClaseGeneralNom)) return string.Empty;
                else return this.ClaseGeneralNom + " [" + this.IdClaseGeneral + "]";
            }
        }

        [DataMember(Name = "GeneralClassSubName", Order = 280)]
        public string ClaseGeneralSubNom
        {
            get
            {
                return this.claseGeneralSubNom;
            }
            set
            {
                this.claseGeneralSubNom = value;
            }
        }

        /// <summary>
        /// Same rule as DescFamilia, using the general subclass name and IdClaseGeneralSub.
        /// </summary>
        public string DescClaseGeneralSub
        {
            get
            {
                if (string.IsNullOrEmpty(this.ClaseGeneralSubNom)) return string.Empty;
                else return this.ClaseGeneralSubNom + " [" + this.IdClaseGeneralSub + "]";
            }
        }

        /// <summary>
        /// Unlike the other name fields in this region, this setter reports Modified. Its contract
        /// name starts in lower case, unlike most members here.
        /// </summary>
        [DataMember(Name = "userName", Order = 290)]
        public string UsuarioNombre
        {
            get
            {
                return this.usuarioNombre;
            }
            set
            {
                if (this.usuarioNombre != value)
                {
                    this.usuarioNombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UsuarioNombre");
                }
            }
        }

        /// <summary>
        /// != on arrays compares references, so assigning a new array with the same bytes is
        /// reported as Modified, while editing bytes inside the held array is not.
        /// </summary>
        [DataMember(Name = "defaultImage", Order = 300)]
        public byte[] ImagenPorDefecto
        {
            get
            {
                return this.imagenPorDefecto;
            }
            set
            {
                if (this.imagenPorDefecto != value)
                {
                    this.imagenPorDefecto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImagenPorDefecto");
                }
            }
        }

        /// <summary>
        /// Unlike DescArticulo, there is no "----" substitution: an empty Nombre with Codigo "T01"
        /// gives " [T01]". Assignments have no effect, because the value is always computed.
        /// </summary>
        public string NombreCompuesto
        {
            get
            {
                return this.Nombre + " [" + this.Codigo + "]";
            }
            set { }
        }

        /// <summary>
        /// Not a DataMember. The setter raises OnPropertyChanged on every assignment, even for an
        /// equal value, and does not call ChangePersistenceState.
        /// </summary>
        public string TipoImagen
        {
            get
            {
                return tipoImagen;
            }
            set
            {
                this.tipoImagen = value;
                OnPropertyChanged("TipoImagen");
            }
        }

        #endregion
        #endregion

        #region Metodos

        /// <summary>
        /// Identity is the id alone. Two items built with the default constructor both have id 0
        /// and compare equal. Null, or any object that is not an AlmArticulo, gives false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return (obj is AlmArticulo && this.idArticulo.Equals(((AlmArticulo)obj).IdArticulo));
        }

        /// <summary>
        /// Hashes the id's string form, so equal ids always give equal hashes, which keeps this
        /// consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.idArticulo.ToString().GetHashCode();
        }

        /// <summary>
        /// Casts whatever the base GetClone returns, so the result must be an AlmArticulo or the
        /// cast throws.
        /// </summary>
        public AlmArticulo Clone()
        {
            return (AlmArticulo)base.GetClone();
        }

        /// <summary>
        /// Copies the 17 mapped scalar fields through their setters, IdArticulo first, so only
        /// differing fields report Modified and a new id sets IsKeyChanged. Collections, display
        /// names, UsuarioNombre, ImagenPorDefecto and TipoImagen are not copied. A non-AlmArticulo
        /// argument throws InvalidCastException at the cast; null passes the cast and then throws
        /// at the first member read.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            AlmArticulo obj = (AlmArticulo)objBO;
            this.IdArticulo = obj.IdArticulo;
            this.Codigo = obj.Codigo;
            this.Nombre = obj.Nombre;
            this.Descripcion = obj.Descripcion;
            this.UmCod = obj.UmCod;
            this.IvasCod = obj.IvasCod;
            this.Stockeable = obj.Stockeable;
            this.ControlaStock = obj.ControlaStock;
            this.IdArticuloFamilia = obj.IdArticuloFamilia;
            this.IdArticuloFamiliaSub = obj.IdArticuloFamiliaSub;
            this.IdArticuloClase1 = obj.IdArticuloClase1;
            this.IdArticuloClase1Sub = obj.IdArticuloClase1Sub;
            this.IdClaseGeneral = obj.IdClaseGeneral;
            this.IdClaseGeneralSub = obj.IdClaseGeneralSub;
            this.Activo = obj.Activo;
            this.Usuario = obj.Usuario;
            this.FechaAlta = obj.FechaAlta;
        }

        #endregion
    }
}
