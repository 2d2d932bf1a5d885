/*
 * Models a supplier as a business object whose properties record their own changes and are
 * serialized under the Core data contract as generalSupplier. Each tracked setter compares the new
 * value with its field and, only when they differ, stores it and calls ChangePersistenceState with
 * Modified and the property name. Changing Codigo also sets IsKeyChanged and runs the overridable
 * ActualizarColeccionesHijas hook. Lookup texts for location, tax, currency and payment, and the
 * five child containers, are plain properties with no tracking. Display strings are rebuilt on
 * every read from the name and lookup fields, Copy pulls tracked values from another supplier
 * through the same setters, and equality and hashing rest on Codigo alone.
 */
using System;
using EvilAttributes;
using System.Windows;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Terceros
{
    /// <summary>
    /// IsReference=true makes the serializer write each instance once and refer back to it, so a
    /// supplier reached from several places in one graph comes back as one object. Only members
    /// marked DataMember are serialized, in ascending Order; properties without the attribute, such
    /// as Fecha, the Apoderado group, PtjeRetencionDefecto and ProveedorRentas, are not part of the
    /// contract.
    /// </summary>
    [DataContract(IsReference=true, Name = "generalSupplier", Namespace="Core")]
    public class Proveedor : BusinessObject
    {
        /// <summary>
        /// Public one-character constant, the same width that the validation on Generico allows.
        /// </summary>
        public const string PROVEEDOR_GENERICO = "S";

        /// <summary>
        /// Sets every string to empty, every number to zero and every date to DateTime.MinValue (1
        /// January of year 1), and creates empty child containers, so the name getters find
        /// non-null text to trim. Fields are written directly instead of through the properties, so
        /// building an object this way makes no ChangePersistenceState call. The data contract
        /// serializer does not run constructors when it deserializes, so these defaults apply only
        /// to objects created in code.
        /// </summary>
        public Proveedor()
        {
            codigo = 0;
            fecha = new DateTime(0001, 1, 1, 0, 0, 0);
            dni = string.Empty;
            nombre = string.Empty;
            apellido1 = string.Empty;
            apellido2 = string.Empty;
            empresa = string.Empty;
            direccion = string.Empty;
            codPostal = 0;
            telefono = string.Empty;
            fax = string.Empty;
            email = string.Empty;
            telex = string.Empty;
            nroContactos = 0;
            apoderadoNom = string.Empty;
            apoderadoApe1 = string.Empty;
            apoderadoApe2 = string.Empty;
            apoderadoDir = string.Empty;
            apoderadoCodPostal = 0;
            apoderadoCargo = string.Empty;
            apoderadoNotario = string.Empty;
            apoderadoFechaPoder = new DateTime(0001, 1, 1, 0, 0, 0);
            apoderadoNroEscritura = string.Empty;
            ivaDefecto = string.Empty;
            ptjeRetencionDefecto = 0;
            fpDefecto = string.Empty;
            codTablaContadores = 0;
            codActividad = string.Empty;
            descrActividad = string.Empty;
            fechaAlta = new DateTime(0001, 1, 1, 0, 0, 0);
            monedaLegal = string.Empty;
            nombrecomercial = string.Empty;
            generico = string.Empty;
            codigoExterno = string.Empty;
            // The containers exist from construction so callers can add children without a null
            // check; the other constructor creates the same five.
            proveedorContacto = new BusinessContainer<ProveedorContacto>();
            proveedorSRI = new BusinessContainer<ProveedorSRI>();
            proveedorImagenes = new BusinessContainer<ArchivoTercero>();
            proveedorArchivos = new BusinessContainer<ArchivoTercero>();
            proveedorDireccion = new BusinessContainer<ProveedorDireccion>(); 
        }

        /// <summary>
        /// Stores every tracked scalar as given, in field order, with no null check; the validation
        /// attributes on the properties are metadata and do not run here. Assignment goes to the
        /// fields, not the setters, so a supplier built here has no Modified calls and IsKeyChanged
        /// stays unset. Pass empty strings rather than null for empresa, nombre, apellido1 and
        /// apellido2, because NombreCompleto and NombreCompuesto call Trim on them.
        /// ImagenPorDefecto and the lookup texts are not parameters and keep their field
        /// initializers.
        /// </summary>
        public Proveedor(
            int codigo,
            DateTime fecha,
            string dni,
            string nombre,
            string apellido1,
            string apellido2,
            string empresa,
            string direccion,
            long codPostal,
            string telefono,
            string fax,
            string email,
            string telex,
            int nroContactos,
            string apoderadoNom,
            string apoderadoApe1,
            string apoderadoApe2,
            string apoderadoDir,
            long apoderadoCodPostal,
            string apoderadoCargo,
            string apoderadoNotario,
            DateTime apoderadoFechaPoder,
            string apoderadoNroEscritura,
            string ivaDefecto,
            decimal ptjeRetencionDefecto,
            string fpDefecto,
            int codTablaContadores,
            string codActividad,
            string descrActividad,
            DateTime fechaAlta,
            string monedaLegal,
            string nombrecomercial,
            string generico,
            string codigoExterno
            )
        {
            this.codigo = codigo;
            this.fecha = fecha;
            this.dni = dni;
            this.nombre = nombre;
            this.apellido1 = apellido1;
            this.apellido2 = apellido2;
            this.empresa = empresa;
            this.direccion = direccion;
            this.codPostal = codPostal;
            this.telefono = telefono;
            this.fax = fax;
            this.email = email;
            this.telex = telex;
            this.nroContactos = nroContactos;
            this.apoderadoNom = apoderadoNom;
            this.apoderadoApe1 = apoderadoApe1;
            this.apoderadoApe2 = apoderadoApe2;
            this.apoderadoDir = apoderadoDir;
            this.apoderadoCodPostal = apoderadoCodPostal;
            this.apoderadoCargo = apoderadoCargo;
            this.apoderadoNotario = apoderadoNotario;
            this.apoderadoFechaPoder = apoderadoFechaPoder;
            this.apoderadoNroEscritura = apoderadoNroEscritura;
            this.ivaDefecto = ivaDefecto;
            this.ptjeRetencionDefecto = ptjeRetencionDefecto;
            this.fpDefecto = fpDefecto;
            this.codTablaContadores = codTablaContadores;
            this.codActividad = codActividad;
            this.descrActividad = descrActividad;
            this.fechaAlta = fechaAlta;
            this.monedaLegal = monedaLegal;
            this.nombrecomercial = nombrecomercial;
            this.generico = generico;
            this.codigoExterno = codigoExterno;
            // Child collections are not parameters, so children are added after construction into
            // these fresh containers.
            proveedorContacto = new BusinessContainer<ProveedorContacto>();
            proveedorSRI = new BusinessContainer<ProveedorSRI>();
            
            proveedorImagenes = new BusinessContainer<ArchivoTercero>();
            proveedorArchivos = new BusinessContainer<ArchivoTercero>();
            proveedorDireccion = new BusinessContainer<ProveedorDireccion>();    
        }

        /// <summary>
        /// Key of the supplier; Equals, GetHashCode and the bracketed suffix of NombreCompuesto all
        /// read it.
        /// </summary>
        protected int codigo;
        /// <summary>
        /// Codigo must be present, positive and at most 99999, so 100000 fails the limit; the
        /// message is assembled from resource texts around the literal 5, the digit count of 99999.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidatePositiveNumber("Debe ingresar un codigo para el proveedor")]
        [ValidateMaxValue(99999, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "5" + Nornezo.Utils.StringResources.Mensajes.Validacion_Digitos)]
        [DataMember(Name = "Id", Order = 40)]
        public int Codigo
        {
            get { return codigo; }
            set 
            { 
                // Assigning the current value is a no-op, so reloading the same key neither flags
                // the key nor reruns the hook.
                if (codigo != value)
                {
                    codigo = value;
                    // Only this setter raises the key flag, which keeps a change of identity
                    // distinct from an ordinary field edit.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                    // Runs after the new code is stored, so an override reads the new codigo; the
                    // base version does nothing.
                    ActualizarColeccionesHijas();
                }
            }
        }
        /// <summary>
        /// Empty hook for subclasses, reached only from the Codigo setter when the key really
        /// changes, which includes Copy assigning a different code.
        /// </summary>
        protected virtual void ActualizarColeccionesHijas()
        {
        }

        /// <summary>
        /// Tracked but not a data member, so it stays in process; its default is DateTime.MinValue.
        /// </summary>
        protected DateTime fecha;
        public DateTime Fecha
        {
            get { return fecha; }
            set 
            { 
                // DateTime equality compares ticks, so assigning the same instant again does not
                // mark the object Modified.
                if (fecha != value)
                {
                    fecha = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
        }

        /// <summary>
        /// Serialized as TaxID. String != compares text, so assigning a new string with the same
        /// characters records no change, while moving between null and empty does count as a
        /// change.
        /// </summary>
        protected string dni;
        [DataMember(Name="TaxID", Order = 60)]
        [ValidateMaxLength(100, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "100" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string Dni
        {
            get { return dni; }
            set 
            {
                if (dni != value)
                {
                    dni = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Dni");
                }
            }
        }

        /// <summary>
        /// Given name, up to 100 characters; the composed names place it after the surnames.
        /// </summary>
        protected string nombre;
        [DataMember(Name = "SupplierName", Order=70)]
        [ValidateMaxLength(100, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "100" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string Nombre
        {
            get { return nombre; }
            set 
            {
                if (nombre != value)
                {
                    nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        /// <summary>
        /// First surname, up to 50 characters, serialized as SuppliertFirstName; when non-blank it
        /// leads both composed names.
        /// </summary>
        protected string apellido1;
        [ValidateMaxLength(50, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "50" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        [DataMember(Name = "SuppliertFirstName", Order = 80)]
        public string Apellido1
        {
            get { return apellido1; }
            set 
            { 
                if (apellido1 != value)
                {
                    apellido1 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Apellido1");
                }
            }
        }

        /// <summary>
        /// Second surname, up to 50 characters; it follows the first surname in the composed names,
        /// or leads them when the first surname is blank.
        /// </summary>
        protected string apellido2;
        [DataMember(Name = "SupplierLastName", Order=90)]
        [ValidateMaxLength(50, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "50" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string Apellido2
        {
            get { return apellido2; }
            set 
            {
                if (apellido2 != value)
                {
                    apellido2 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Apellido2");
                }
            }
        }

        /// <summary>
        /// Company name of up to 255 characters; any non-whitespace content here replaces the
        /// personal name parts in both composed names. With Order 65 it is written between TaxID
        /// (60) and SupplierName (70).
        /// </summary>
        protected string empresa;
        [DataMember(Name = "SupplierCompany", Order = 65)]
        [ValidateMaxLength(255, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "255" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string Empresa
        {
            get { return empresa; }
            set 
            {
                if (empresa != value)
                {
                    empresa = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
                }
            }
        }

        /// <summary>
        /// Free-text street address; the city, province and country texts below are separate fields
        /// and are not taken from it.
        /// </summary>
        protected string direccion;
        [ValidateMaxLength(255, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
    + "255" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        [DataMember(Name = "Address", Order = 110)]
        public string Direccion
        {
            get { return direccion; }
            set 
            { 
                if (direccion != value)
                {
                    direccion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Direccion");
                }
            }
        }

        /// <summary>
        /// Numeric postal code, tracked and capped at 9999999999, the ten digits named in the
        /// message. It is a separate value from the untracked CodigoPostal text, and nothing in
        /// this class keeps the two in step.
        /// </summary>
        protected long codPostal;
        [DataMember(Name = "PostalCodeId", Order = 120)]
        [ValidateMaxValue(9999999999, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "10" + Nornezo.Utils.StringResources.Mensajes.Validacion_Digitos)]
        public long CodPostal
        {
            get { return codPostal; }
            set 
            { 
                if (codPostal != value)
                {
                    codPostal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodPostal");
                }
            }
        }

        /// <summary>
        /// Phone text of up to 50 characters, written as Telephone after the postal code members.
        /// </summary>
        protected string telefono;
        [ValidateMaxLength(50, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "50" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        [DataMember(Name = "Telephone", Order = 130)]
        public string Telefono
        {
            get { return telefono; }
            set 
            {
                if (telefono != value)
                {
                    telefono = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Telefono");
                }
            }
        }

        /// <summary>
        /// Fax text of up to 50 characters, tracked like the phone.
        /// </summary>
        protected string fax;
        [DataMember(Name = "Fax", Order = 140)]
        [ValidateMaxLength(50, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "50" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string Fax
        {
            get { return fax; }
            set 
            {
                if (fax != value)
                {
                    fax = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fax");
                }
            }
        }

        /// <summary>
        /// Email text, limited to 50 characters by its validation attribute.
        /// </summary>
        protected string email;
        [DataMember(Name = "Email", Order = 150)]
        [ValidateMaxLength(50, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "50" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string Email
        {
            get { return email; }
            set 
            {
                if (email != value)
                {
                    email = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Email");
                }
            }
        }

        /// <summary>
        /// Kept in the field telex but carried under the contract name WebSite, so clients of the
        /// contract see this value under that name.
        /// </summary>
        protected string telex;
        [DataMember(Name = "WebSite", Order = 160)]
        [ValidateMaxLength(50, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "50" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string Telex
        {
            get { return telex; }
            set 
            {
                if (telex != value)
                {
                    telex = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Telex");
                }
            }
        }

        /// <summary>
        /// A stored count with its own tracking, capped at 99; it is not computed from
        /// ProveedorContactos and is not a data member.
        /// </summary>
        protected int nroContactos;
        [ValidateMaxValue(99, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "2" + Nornezo.Utils.StringResources.Mensajes.Validacion_Digitos)]
        public int NroContactos
        {
            get { return nroContactos; }
            set 
            { 
                if (nroContactos != value)
                {
                    nroContactos = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroContactos");
                }
            }
        }

        /// <summary>
        /// The Apoderado fields form a group with tighter limits (20, 30 or 50 characters) and no
        /// DataMember, so none of them is serialized.
        /// </summary>
        protected string apoderadoNom;
        [ValidateMaxLength(30, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "30" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string ApoderadoNom
        {
            get { return apoderadoNom; }
            set 
            {
                if (apoderadoNom != value)
                {
                    apoderadoNom = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ApoderadoNom");
                }
            }
        }

        /// <summary>
        /// First surname within the Apoderado group, capped at 20 characters.
        /// </summary>
        protected string apoderadoApe1;
        [ValidateMaxLength(20, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe
            + "20" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string ApoderadoApe1
        {
            get { return apoderadoApe1; }
            set 
            { 
                if (apoderadoApe1 != value)
                {
                    apoderadoApe1 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ApoderadoApe1");
                }
            }
        }

        protected string apoderadoApe2;
        [ValidateMaxLength(20, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "20" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string ApoderadoApe2
        {
            get { return apoderadoApe2; }
            set 
            { 
                if (apoderadoApe2 != value)
                {
                    apoderadoApe2 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ApoderadoApe2");
                }
            }
        }

        /// <summary>
        /// Address text within the Apoderado group, capped at 30 characters, shorter than the 255
        /// allowed for Direccion.
        /// </summary>
        protected string apoderadoDir;
        [ValidateMaxLength(30, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "30" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string ApoderadoDir
        {
            get { return apoderadoDir; }
            set 
            {
                if (apoderadoDir != value)
                {
                    apoderadoDir = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ApoderadoDir");
                }
            }
        }

        /// <summary>
        /// Same ten-digit cap as CodPostal, applied to the postal code of the Apoderado group.
        /// </summary>
        protected long apoderadoCodPostal;
        [ValidateMaxValue(9999999999,Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "10" + Nornezo.Utils.StringResources.Mensajes.Validacion_Digitos)]
        public long ApoderadoCodPostal
        {
            get { return apoderadoCodPostal; }
            set 
            {
                if (apoderadoCodPostal != value)
                {
                    apoderadoCodPostal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ApoderadoCodPostal");
                }
            }
        }

        protected string apoderadoCargo;
        [ValidateMaxLength(50, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "50" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string ApoderadoCargo
        {
            get { return apoderadoCargo; }
            set 
            {
                if (apoderadoCargo != value)
                {
                    apoderadoCargo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ApoderadoCargo");
                }
            }
        }

        protected string apoderadoNotario;
        [ValidateMaxLength(50, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "50" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string ApoderadoNotario
        {
            get { return apoderadoNotario; }
            set
            {
                if (apoderadoNotario != value)
                {
                    apoderadoNotario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ApoderadoNotario");
                }
            }
        }

        /// <summary>
        /// Date within the Apoderado group; like the other dates it starts at DateTime.MinValue and
        /// has no validation rule.
        /// </summary>
        protected DateTime apoderadoFechaPoder;
        public DateTime ApoderadoFechaPoder
        {
            get { return apoderadoFechaPoder; }
            set 
            {
                if (apoderadoFechaPoder != value)
                {
                    apoderadoFechaPoder = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ApoderadoFechaPoder");
                }
            }
        }

        /// <summary>
        /// Text number of up to 20 characters within the Apoderado group, stored as text rather
        /// than as a number.
        /// </summary>
        protected string apoderadoNroEscritura;
        [ValidateMaxLength(20, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "20" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string ApoderadoNroEscritura
        {
            get { return apoderadoNroEscritura; }
            set 
            {
                if (apoderadoNroEscritura != value)
                {
                    apoderadoNroEscritura = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ApoderadoNroEscritura");
                }
            }
        }

        /// <summary>
        /// Default tax code of at most two characters, serialized as DefaultTax; its text lives in
        /// DescripcionTipoIVA (Order 171), which is set from outside and not derived from this
        /// code.
        /// </summary>
        protected string ivaDefecto;
        [DataMember(Name="DefaultTax", Order = 170)]
        [ValidateMaxLength(2, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "2" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string IvaDefecto
        {
            get { return ivaDefecto; }
            set
            {
                if (ivaDefecto != value)
                {
                    ivaDefecto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IvaDefecto");
                }
            }
        }

        /// <summary>
        /// Decimal default retention percentage, not a data member; the five-digit length attribute
        /// is the only rule declared on it, and it starts at zero.
        /// </summary>
        protected decimal ptjeRetencionDefecto;
        [ValidateMaxLength(5, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "5" + Nornezo.Utils.StringResources.Mensajes.Validacion_Digitos)]
        public decimal PtjeRetencionDefecto
        {
            get { return ptjeRetencionDefecto; }
            set
            {
                if (ptjeRetencionDefecto != value)
                {
                    ptjeRetencionDefecto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PtjeRetencionDefecto");
                }
            }
        }

        /// <summary>
        /// Payment method code of up to five characters; its display text sits in
        /// DescripcionFormaPago and is not looked up here.
        /// </summary>
        protected string fpDefecto;
        [DataMember(Name = "PaymentMethodCode", Order = 180)]
        [ValidateMaxLength(5, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "5" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string FpDefecto
        {
            get { return fpDefecto; }
            set
            {
                if (fpDefecto != value)
                {
                    fpDefecto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FpDefecto");
                }
            }
        }

        /// <summary>
        /// Tracked integer with no validation and no DataMember, so it only lives in process.
        /// </summary>
        protected int codTablaContadores;
        public int CodTablaContadores
        {
            get { return codTablaContadores; }
            set 
            {
                if (codTablaContadores != value)
                {
                    codTablaContadores = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodTablaContadores");
                }
            }
        }

        /// <summary>
        /// Activity code of up to five characters, stored independently of DescrActividad; setting
        /// one does not change the other.
        /// </summary>
        protected string codActividad;
        [ValidateMaxLength(5, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "5" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string CodActividad
        {
            get { return codActividad; }
            set 
            {
                if (codActividad != value)
                {
                    codActividad = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodActividad");
                }
            }
        }

        /// <summary>
        /// Activity description of up to 30 characters, tracked separately from CodActividad.
        /// </summary>
        protected string descrActividad;
        [ValidateMaxLength(30, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "30" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string DescrActividad
        {
            get { return descrActividad; }
            set 
            {
                if (descrActividad != value)
                {
                    descrActividad = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescrActividad");
                }
            }
        }

        /// <summary>
        /// Tracked date that starts at DateTime.MinValue in both the default constructor and Copy
        /// of a new object.
        /// </summary>
        protected DateTime fechaAlta;
        public DateTime FechaAlta
        {
            get { return fechaAlta; }
            set 
            { 
                if (fechaAlta != value)
                {
                    fechaAlta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaAlta");
                }
            }
        }

        /// <summary>
        /// Currency code of up to five characters, serialized as Currency; its description travels
        /// in DescripcionMoneda.
        /// </summary>
        protected string monedaLegal;
        [DataMember(Name = "Currency", Order = 190)]
        [ValidateMaxLength(5, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "5" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        public string MonedaLegal
        {
            get { return monedaLegal; }
            set 
            {
                if (monedaLegal != value)
                {
                    monedaLegal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MonedaLegal");
                }
            }
        }

        /// <summary>
        /// Trade name, serialized as Tradename; the composed names below use empresa and the
        /// personal names, never this field.
        /// </summary>
        protected string nombrecomercial;
        [ValidateMaxLength(50, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "50" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        [DataMember(Name = "Tradename", Order = 200)]
        public string NombreComercial
        {
            get { return nombrecomercial; }
            set 
            {
                if (nombrecomercial != value)
                {
                    nombrecomercial = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NombreComercial");
                }
            }
        }

        /// <summary>
        /// Tracked single-character text with no DataMember, so it is not part of the contract.
        /// </summary>
        protected string generico;
        [ValidateMaxLength(1, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "1" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracter)]
        public string Generico
        {
            get { return generico; }
            set 
            {
                if (generico != value)
                {
                    generico = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Generico");
                }
            }
        }

        /// <summary>
        /// External code of up to 50 characters, serialized as ExternalCode at Order 210.
        /// </summary>
        protected string codigoExterno;
        [ValidateMaxLength(50, Nornezo.Utils.StringResources.Mensajes.Validacion_MaximoDe 
            + "50" + Nornezo.Utils.StringResources.Mensajes.Validacion_Caracteres)]
        [DataMember(Name = "ExternalCode", Order = 210)]
        public string CodigoExterno
        {
            get { return codigoExterno; }
            set
            {
                if (codigoExterno != value)
                {
                    codigoExterno = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoExterno");
                }
            }
        }

        /// <summary>
        /// Raw image bytes, null until assigned because neither constructor sets it. The setter's
        /// != compares array references, so a different array with identical bytes still marks the
        /// object Modified, while editing bytes inside the current array records nothing.
        /// </summary>
        protected byte[] imagenPorDefecto;
        [DataMember(Name = "DefaultImage", Order = 270)]
        public byte[] ImagenPorDefecto
        {
            get { return imagenPorDefecto; }
            set
            {
                if (imagenPorDefecto != value)
                {
                    imagenPorDefecto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImagenPorDefecto");
                }
            }
        }

        /// <summary>
        /// Holds the last text built by the NombreCompleto getter, or a value set through the
        /// property until the next read.
        /// </summary>
        private string nombrecompleto = string.Empty;

        /// <summary>
        /// A DataMember property needs a set accessor for the data contract serializer to fill it;
        /// the getter rebuilds the text on every read, so a deserialized or assigned value is
        /// replaced as soon as the property is read.
        /// </summary>
        [DataMember(Name = "readonly_FullName", Order = 220)]
        public string NombreCompleto
        {
            get
            {
                // Any non-whitespace company text wins and is trimmed only at the end: empresa "
                // Norte  " gives "  Norte", keeping the leading spaces.
                if (!empresa.Trim().Equals(""))
                {
                    nombrecompleto = empresa.TrimEnd();
                }
                else
                {
                    // Each part loses only trailing spaces before the parts are joined with single
                    // spaces.
                    string _nombre = nombre.TrimEnd();
                    string _apellido1 = apellido1.TrimEnd();
                    string _apellido2 = apellido2.TrimEnd();
                    // Order is apellido1, apellido2, nombre, skipping blank surnames: Lara, Gomez,
                    // Eva gives "Lara Gomez Eva"; a blank apellido1 with Gomez gives "Gomez Eva";
                    // both blank gives "Eva"; all three blank gives an empty string.
                    if (!_apellido1.Trim().Equals(string.Empty))
                    {
                        if (!_apellido2.Trim().Equals(string.Empty))
                        {
                            nombrecompleto = _apellido1 + " " + _apellido2 + " " + _nombre;
                        }
                        else
                        {
                            nombrecompleto = _apellido1 + " " + _nombre;
                        }
                    }
                    else if (!_apellido2.Trim().Equals(string.Empty))
                    {
                        nombrecompleto = _apellido2 + " " + _nombre;
                    }
                    else
                    {
                        nombrecompleto = _nombre;
                    }
                }
                return nombrecompleto;
            }
            set
            {
                nombrecompleto = (value);
            }
        }

        private string _nombrecompuesto = string.Empty;
        /// <summary>
        /// Same choice of parts as NombreCompleto with " [code]" appended in every branch, so
        /// empresa "Norte" with codigo 42 gives "Norte [42]" and a blank company with only nombre
        /// "Eva" gives "Eva [42]". The setter exists for deserialization; the getter overwrites it
        /// on each read.
        /// </summary>
        [DataMember(Name = "readonly_FullNameAndCode", Order = 230)]
        public string NombreCompuesto
        {
            get
            {
                // Formatted once up front because every branch below appends it.
                string _codigo = codigo.ToString();
                if (!empresa.Trim().Equals(""))
                {
                    _nombrecompuesto = empresa.TrimEnd() + " [" + _codigo + "]";
                }
                else
                {
                    string _nombre = nombre.TrimEnd();
                    string _apellido1 = apellido1.TrimEnd();
                    string _apellido2 = apellido2.TrimEnd();
                    if (!_apellido1.Trim().Equals(string.Empty))
                    {
                        if (!_apellido2.Trim().Equals(string.Empty))
                        {
                            _nombrecompuesto = _apellido1 + " " + _apellido2 + " " + _nombre + " [" + _codigo + "]";
                        }
                        else
                        {
                            _nombrecompuesto = _apellido1 + " " + _nombre + " [" + _codigo + "]";
                        }
                    }
                    else if (!_apellido2.Trim().Equals(string.Empty))
                    {
                        _nombrecompuesto = _apellido2 + " " + _nombre + " [" + _codigo + "]";
                    }
                    else
                    {
                        _nombrecompuesto = _nombre + " [" + _codigo + "]";
                    }
                }
                return _nombrecompuesto;
            }
            set
            {
                _nombrecompuesto = (value);
            }
        }

        /// <summary>
        /// Location lookup texts with no change tracking; they are reached only through the plain
        /// properties further down and the three combined getters. They start empty, though their
        /// setters accept null.
        /// </summary>
        protected string codigoPostal = string.Empty;
        protected string poblacion = string.Empty;
        protected string codigoprovincia = string.Empty;
        protected string provincia = string.Empty;
        protected string codigopais = string.Empty;
        protected string pais = string.Empty;
        protected string _poblacion_codigopostal;
        [DataMember(Name = "readonly_CityAndPostalCode", Order = 240)]
        public string Poblacion_CodigoPostal
        {
            // Null and empty values are both turned into empty strings first, so missing lookups
            // never throw here. With poblacion "Lima" and codigoPostal "15001" the result is "Lima
            // [15001]".
            get
            {
                string codpos = "";
                if (codigoPostal == "" || codigoPostal == null)
                {
                    codpos = "";
                }
                else
                {
                    codpos = codigoPostal.ToString();
                }
                string pobl = "";
                if (poblacion == "" || poblacion == null)
                {
                    pobl = "";
                }
                else
                {
                    pobl = poblacion.ToString();
                }
                _poblacion_codigopostal = pobl + " [" + codpos + "]";

                // The suffix is added only when the code has a non-whitespace character, so "   "
                // counts as missing and the result is just the city; an empty city with a code
                // gives " [15001]" with a leading space.
                if (codpos.Trim() != "")
                {
                    _poblacion_codigopostal = pobl + " [" + codpos + "]";
                }
                else
                {
                    _poblacion_codigopostal = pobl;
                }
                return _poblacion_codigopostal;
            }
            // Kept for deserialization; the getter replaces this value on the next read.
            set
            {
                _poblacion_codigopostal = value;
            }
        }

        protected string _pais_codigopais;
        [DataMember(Name = "readonly_CountryAndCountryCode", Order = 250)]
        public string Pais_CodigoPais
        {
            // Same pattern for the country: pais "Peru" with codigopais "PE" gives "Peru [PE]", a
            // blank code gives "Peru", and both missing give an empty string.
            get
            {
                string codpais = "";
                if (codigopais == "" || codigopais == null)
                {
                    codpais = "";
                }
                else
                {
                    codpais = codigopais.ToString();
                }
                string _pais = "";
                if (pais == "" || pais == null)
                {
                    _pais = "";
                }
                else
                {
                    _pais = pais.ToString();
                }
                _pais_codigopais = _pais + " [" + codpais + "]";

                // A whitespace-only country code passes the empty check above but is dropped here,
                // leaving only the country text.
                if (codpais.Trim() != "")
                {
                    _pais_codigopais = _pais + " [" + codpais + "]";
                }
                else
                {
                    _pais_codigopais = _pais;
                }
                return _pais_codigopais;
            }
            set
            {
                _pais_codigopais = value;
            }
        }

        
        protected string _provincia_codigoprovincia;
        [DataMember(Name = "readonly_StateAndStateCode", Order = 260)]
        public string Provincia_CodigoProvincia
        {
            // Same pattern for the province: provincia "Cusco" with codigoprovincia "08" gives
            // "Cusco [08]"; a code without a name gives " [08]".
            get
            {
                string codprov = "";
                if (codigoprovincia == "" || codigoprovincia == null)
                {
                    codprov = "";
                }
                else
                {
                    codprov = codigoprovincia.ToString();
                }
                string _provincia = "";
                if (provincia == "" || provincia == null)
                {
                    _provincia = "";
                }
                else
                {
                    _provincia = provincia.ToString();
                }
                _provincia_codigoprovincia = _provincia + " [" + codprov + "]";

                // A whitespace-only province code is treated as missing, so only the province text
                // is returned.
                if (codprov.Trim() != "")
                {
                    _provincia_codigoprovincia = _provincia + " [" + codprov + "]";
                }
                else
                {
                    _provincia_codigoprovincia = _provincia;
                }
                return _provincia_codigoprovincia;
            }
            set
            {
                _provincia_codigoprovincia = value;
            }
        }

        /// <summary>
        /// Display text for the tax code; the setter only stores and never calls
        /// ChangePersistenceState, so editing it leaves the persistence state as it was.
        /// </summary>
        protected string _descripciontipoiva;
        [DataMember(Name = "readonly_TaxDescription", Order = 171)]
        public string DescripcionTipoIVA
        {
            get { return _descripciontipoiva; }
            set
            {
                if (_descripciontipoiva != value)
                {
                    _descripciontipoiva = value;
                }
            }
        }

        /// <summary>
        /// Display text for the currency, set from outside like the tax description and equally
        /// untracked.
        /// </summary>
        protected string _descripcionmoneda;
        [DataMember(Name = "readonly_CurrencyDescription", Order = 181)]
        public string DescripcionMoneda
        {
            get { return _descripcionmoneda; }
            set
            {
                if (_descripcionmoneda != value)
                {
                    _descripcionmoneda = value;
                }
            }
        }

        
        /// <summary>
        /// Display text for the payment method, untracked like the other descriptions.
        /// </summary>
        protected string _descripcionformapago;
        [DataMember(Name = "readonly_PaymentMethodDescription", Order = 191)]
        public string DescripcionFormaPago
        {
            get { return _descripcionformapago; }
            set
            {
                if (_descripcionformapago != value)
                {
                    _descripcionformapago = value;
                }
            }
        }

        /// <summary>
        /// Text postal code that feeds Poblacion_CodigoPostal; its setter assigns without
        /// comparing, and like its neighbours it records no change.
        /// </summary>
        [DataMember(Name = "PostalCode", Order = 121)]
        public string CodigoPostal
        {
            get
            {
                return codigoPostal;
            }
            set
            {
                codigoPostal = value;
            }
        }

        /// <summary>
        /// Setting the city changes what Poblacion_CodigoPostal returns on its next read; no change
        /// is recorded.
        /// </summary>
        [DataMember(Name = "City", Order = 122)]
        public string Poblacion
        {
            get
            {
                return poblacion;
            }
            set
            {
                if (poblacion != value)
                {
                    poblacion = value;
                }
            }
        }

        /// <summary>
        /// Province code feeding the suffix of Provincia_CodigoProvincia.
        /// </summary>
        [DataMember(Name = "StateCode", Order = 123)]
        public string CodigoProvincia
        {
            get
            {
                return codigoprovincia;
            }
            set
            {
                if (codigoprovincia != value)
                {
                    codigoprovincia = value;
                }
            }
        }

        /// <summary>
        /// Province name feeding the text part of Provincia_CodigoProvincia.
        /// </summary>
        [DataMember(Name = "StateDescription", Order = 124)]
        public string Provincia
        {
            get
            {
                return provincia;
            }
            set
            {
                if (provincia != value)
                {
                    provincia = value;
                }
            }
        }

        /// <summary>
        /// Country code feeding the suffix of Pais_CodigoPais.
        /// </summary>
        [DataMember(Name = "CountryCode", Order = 125)]
        public string CodigoPais
        {
            get
            {
                return codigopais;
            }
            set
            {
                if (codigopais != value)
                {
                    codigopais = value;
                }
            }
        }

        /// <summary>
        /// Country name feeding the text part of Pais_CodigoPais.
        /// </summary>
        [DataMember(Name = "CountryDescription", Order = 126)]
        public string Pais
        {
            get
            {
                return pais;
            }
            set
            {
                if (pais != value)
                {
                    pais = value;
                }
            }
        }

        /// <summary>
        /// Child containers are replaced wholesale by their setters with no state change, and
        /// assigning null leaves the property null for later readers.
        /// </summary>
        protected BusinessContainer<ProveedorContacto> proveedorContacto;
        [DataMember(Name = "SupplierContacts", Order = 300)]
        public BusinessContainer<ProveedorContacto> ProveedorContactos
        {
            get
            {
                return proveedorContacto;
            }
            set
            {
                proveedorContacto = value;
            }
        }

        /// <summary>
        /// Address children, serialized as SupplierLocations after the contacts (Order 310).
        /// </summary>
        protected BusinessContainer<ProveedorDireccion> proveedorDireccion;
        [DataMember(Name = "SupplierLocations", Order = 310)]
        public BusinessContainer<ProveedorDireccion> ProveedorDirecciones
        {
            get
            {
                return proveedorDireccion;
            }
            set
            {
                proveedorDireccion = value;
            }
        }

        protected BusinessContainer<ProveedorSRI> proveedorSRI;
        /// <summary>
        /// Unlike the other four containers this one has no DataMember, so its children are left
        /// out of serialization.
        /// </summary>
        public BusinessContainer<ProveedorSRI> ProveedorRentas
        {
            get
            {
                return proveedorSRI;
            }
            set
            {
                proveedorSRI = value;
            }
        }

        protected BusinessContainer<ArchivoTercero> proveedorImagenes;
        /// <summary>
        /// Images and documents share the ArchivoTercero type but live in separate containers,
        /// serialized at Orders 320 and 330.
        /// </summary>
        [DataMember(Name = "SupplierImages", Order = 320)]
        public BusinessContainer<ArchivoTercero> ProveedorImagenes
        {
            get
            {
                return proveedorImagenes;
            }
            set
            {
                proveedorImagenes = value;
            }
        }

        protected BusinessContainer<ArchivoTercero> proveedorArchivos;
        /// <summary>
        /// Document children, kept apart from the image container even though both hold
        /// ArchivoTercero items.
        /// </summary>
        [DataMember(Name = "SupplierDocuments", Order = 330)]
        public BusinessContainer<ArchivoTercero> ProveedorArchivos
        {
            get
            {
                return proveedorArchivos;
            }
            set
            {
                proveedorArchivos = value;
            }
        }

        /// <summary>
        /// Two suppliers are equal when their codes match, whatever else differs: two objects with
        /// code 42 and different names compare equal. A null or non-Proveedor argument gives false
        /// because the is test fails before the cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is Proveedor) && codigo.Equals(((Proveedor)obj).Codigo);
        }

        public override int GetHashCode()
        {
            // Hashes the decimal text of the code, so equal codes give equal hashes, matching
            // Equals; changing Codigo while the object is a key in a dictionary or set changes its
            // hash.
            return codigo.ToString().GetHashCode();
        }

        /// <summary>
        /// Casts the argument, so a non-Proveedor throws InvalidCastException and null fails on the
        /// first property read. Values go through the public setters, so each one that differs
        /// calls ChangePersistenceState and unchanged ones do not.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            Proveedor objProveedor = (Proveedor)objBO;
            // Codigo is copied first, so IsKeyChanged and the ActualizarColeccionesHijas hook fire
            // while the remaining fields still hold this object's old values.
            Codigo = objProveedor.Codigo;
            Fecha = objProveedor.Fecha;
            Dni = objProveedor.Dni;
            Nombre = objProveedor.Nombre;
            Apellido1 = objProveedor.Apellido1;
            Apellido2 = objProveedor.Apellido2;
            Empresa = objProveedor.Empresa;
            Direccion = objProveedor.Direccion;
            CodPostal = objProveedor.CodPostal;
            Telefono = objProveedor.Telefono;
            Fax = objProveedor.Fax;
            Email = objProveedor.Email;
            Telex = objProveedor.Telex;
            NroContactos = objProveedor.NroContactos;
            ApoderadoNom = objProveedor.ApoderadoNom;
            ApoderadoApe1 = objProveedor.ApoderadoApe1;
            ApoderadoApe2 = objProveedor.ApoderadoApe2;
            ApoderadoDir = objProveedor.ApoderadoDir;
            ApoderadoCodPostal = objProveedor.ApoderadoCodPostal;
            ApoderadoCargo = objProveedor.ApoderadoCargo;
            ApoderadoNotario = objProveedor.ApoderadoNotario;
            ApoderadoFechaPoder = objProveedor.ApoderadoFechaPoder;
            ApoderadoNroEscritura = objProveedor.ApoderadoNroEscritura;
            IvaDefecto = objProveedor.IvaDefecto;
            PtjeRetencionDefecto = objProveedor.PtjeRetencionDefecto;
            FpDefecto = objProveedor.FpDefecto;
            CodTablaContadores = objProveedor.CodTablaContadores;
            CodActividad = objProveedor.CodActividad;
            DescrActividad = objProveedor.DescrActividad;
            FechaAlta = objProveedor.FechaAlta;
            MonedaLegal = objProveedor.MonedaLegal;
            // The external code goes through its tracked setter like the fields above.
            // NombreComercial, Generico, ImagenPorDefecto, the lookup texts and the child
            // collections are not copied here.
            CodigoExterno = objProveedor.CodigoExterno;
        }
    }
}
