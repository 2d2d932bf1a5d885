/*
 * Holds one CRM contact as a serializable business object: personal, contact, assistant and
 * address data, plus child collections of notes, files, images, account links, opportunities and
 * activities. The scalar setters with backing fields write only when the value differs, then
 * report the property name to the base class through ChangePersistenceState. Several of them also
 * set IsKeyChanged. Display strings such as NombreCompleto, NombreCompuesto,
 * Asistente_NombreCompleto and FechaNacimiento are rebuilt from the fields on every read. Equality
 * and hashing rest on the code alone. Helper methods scan the loaded collections to pick the next
 * free note and file ids.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EvilAttributes;
using NGenerics;


namespace VelvoRia.Core.CRM
{
    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity: an instance
    /// reached more than once in the serialized graph is written once and referenced after that. On
    /// the wire the contract is named CRMContact in namespace Core, not by the class name.
    /// </summary>
    [DataContractAttribute(Name = "CRMContact", Namespace = "Core", IsReference = true)]
    public class CrmContacto : BusinessObject
    {

        private Int64 codigo;
        private string nombre;
        private string apellido1;
        private string apellido2;
        private string departamento;
        private string cargo;
        private string idioma;
        private string ididioma;
        private string telefono;
        private string telMovil;
        private string mail;
        private string fax;
        private string web;
        private string nombreAsistente;
        private string apelAsistente;
        private string telAsistente;
        private string emailAsistente;
        private string direccion1;
        private Int64 codPostal1;
        private string direccion2;
        private Int64 codPostal2;
        /// <summary>
        /// The constructor leaves this at DateTime.MinValue, and FechaNacimiento treats that value
        /// as "no date" and shows an empty string.
        /// </summary>
        private DateTime fechaNac;
        private string clase;
        private string subClase;
        private string origenDato;
        private bool activo;
        private string  usuario;
        private DateTime fechaAlta;
        private string nombreCompleto;
        private string nombreCompuesto;
        private string codigoPostal = string.Empty;        
        private string nombreCuentaActiva;
        private string nombreIdioma;
        private string nombreCuentaUnica;
        private Int64 idCuentaActiva;
        private string pais_CodigoPais;
        private string provincia_CodigoProvincia;
        private string poblacion_CodigoPostal;
        /// <summary>
        /// Unlike the other fields this one is protected, so derived types can read or assign it
        /// directly without passing through the ImagenPorDefecto setter and its change reporting.
        /// </summary>
        protected byte[] imagenPorDefecto;

        /// <summary>
        /// The constructor creates each child container empty. Code that enumerates them, such as
        /// getNextIdNota, getNextArchivoCod and resetPrincipal, therefore works on a fresh contact
        /// without extra checks.
        /// </summary>
        private BusinessContainer<CrmContactosNotas> notas;        
        private BusinessContainer<CrmContactosArchivos> imagenes;
        private BusinessContainer<CrmContactosArchivos> archivos;
        private BusinessContainer<CrmCuentasContactos> cuentas;
        private BusinessContainer<CrmOportunidades> oportunidades;
        private BusinessContainer<CRMActividad> actividades;

        private string _Asistente_NombreCompleto;

        private string _FechaNacimiento;

        /// <summary>
        /// Strings start empty rather than null because NombreCompleto and NombreCompuesto call
        /// TrimEnd on nombre and both surnames. Fields not set here keep their defaults: usuario is
        /// null, codPostal1 and codPostal2 are 0, and fechaNac is DateTime.MinValue.
        /// </summary>
        public CrmContacto()
        {
            this.codigo = 0;
            this.nombre = string.Empty;
            this.apellido1 = string.Empty;
            this.apellido2 = string.Empty;
            this.departamento = string.Empty;
            this.cargo = string.Empty;
            this.idioma = string.Empty;
            this.ididioma = string.Empty;
            this.telefono = string.Empty;
            this.mail = string.Empty;
            this.telMovil = string.Empty;
            this.fax = string.Empty;
            this.web = string.Empty;
            this.nombreAsistente = string.Empty;
            this.apelAsistente = string.Empty;
            this.telAsistente = string.Empty;
            this.emailAsistente = string.Empty;
            this.direccion1 = string.Empty;
            this.direccion2 = string.Empty;
            // The registration stamp comes from the local clock at construction, so a contact
            // built in memory keeps that time until FechaAlta is set or copied over.
            this.fechaAlta = DateTime.Now;
            // This goes through the property, not the field. activo starts false, so assigning
            // true differs and calls ChangePersistenceState while the object is still being
            // constructed.
            this.Activo = true;
            this.clase = string.Empty;
            this.subClase = string.Empty;
            this.origenDato = string.Empty;
            this.notas = new BusinessContainer<CrmContactosNotas>();
            this.archivos = new BusinessContainer<CrmContactosArchivos>();
            this.imagenes = new BusinessContainer<CrmContactosArchivos>();
            this.cuentas = new BusinessContainer<CrmCuentasContactos>();
            this.oportunidades = new BusinessContainer<CrmOportunidades>();
            this.actividades = new BusinessContainer<CRMActividad>();
            
        }



        /// <summary>
        /// This code is the contact's identity: Equals and GetHashCode compare only this value, and
        /// a change to it sets IsKeyChanged as well as reporting Modified.
        /// </summary>
        [DataMember]

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public Int64 Codigo
        {
            get { return codigo; }
            set
            {
                // The inequality guard, repeated in each scalar setter with a backing field, turns
                // reassigning the current value into a no-op. Copy and data binding that reapply
                // unchanged values therefore report nothing.
                if (codigo != value)
                {
                    codigo = value;
                    // IsKeyChanged is set before the base call, so it is already true while
                    // ChangePersistenceState runs. No setter in this class ever sets it back to
                    // false.
                    this.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]        
        public string Nombre
        {
            get { return nombre; }
            set
            {
                if (nombre != value)
                {
                    nombre = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        [DataMember]        
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Apellido1
        {
            get { return apellido1; }
            set
            {
                if (apellido1 != value)
                {
                    apellido1 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Apellido1");
                }
            }
        }

        [DataMember]        
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Apellido2
        {
            get { return apellido2; }
            set
            {
                if (apellido2 != value)
                {
                    apellido2 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Apellido2");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Departamento
        {
            get { return departamento; }
            set
            {
                if (departamento != value)
                {
                    departamento = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Departamento");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Cargo
        {
            get { return cargo; }
            set
            {
                if (cargo != value)
                {
                    cargo = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Cargo");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(50, "El largo no puede superar 30 caracteres.")]
        public string Idioma
        {
            get { return idioma; }
            set
            {
                if (idioma != value)
                {
                    idioma = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Idioma");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(10, "El largo del campo IdIdioma no puede superar 10 dígitos.")]
        public string IdIdioma
        {
            get { return ididioma; }
            set
            {
                if (ididioma != value)
                {
                    ididioma = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "IdIdioma");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(50, "El largo del campo Telefono no puede superar 50 caracteres.")]
        public string Telefono
        {
            get { return telefono; }
            set
            {
                if (telefono != value)
                {
                    telefono = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Telefono");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(255, "El largo del campo Mail no puede superar 255 caracteres.")]
        public string Mail
        {
            get { return mail; }
            set
            {
                if (mail != value)
                {
                    mail = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Mail");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(50, "El largo del campo TelMovil no puede superar 50 caracteres.")]
        public string TelMovil
        {
            get { return telMovil; }
            set
            {
                if (telMovil != value)
                {
                    telMovil = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "TelMovil");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(50, "El largo del campo Fax no puede superar 50 caracteres.")]
        public string Fax
        {
            get { return fax; }
            set
            {
                if (fax != value)
                {
                    fax = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Fax");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(255, "El largo del campo Web no puede superar 255 caracteres.")]
        public string Web
        {
            get { return web; }
            set
            {
                if (web != value)
                {
                    web = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Web");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(50, "El largo no del campo Nombre Asistente puede superar 50 caracteres.")]
        public string NombreAsistente
        {
            get { return nombreAsistente; }
            set
            {
                if (nombreAsistente != value)
                {
                    nombreAsistente = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "NombreAsistente");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(50, "El largo del campo Apellido Asistente no puede superar 50 caracteres.")]
        public string ApelAsistente
        {
            get { return apelAsistente; }
            set
            {
                if (apelAsistente != value)
                {
                    apelAsistente = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "ApelAsistente");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(50, "El largo del campo Telefono Asistente no puede superar 50 caracteres.")]
        public string TelAsistente
        {
            get { return telAsistente; }
            set
            {
                if (telAsistente != value)
                {
                    telAsistente = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "TelAsistente");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(100, "El largo del campo Mail Asistente no puede superar 100 caracteres.")]
        public string MailAsistente
        {
            get { return emailAsistente; }
            set
            {
                if (emailAsistente != value)
                {
                    emailAsistente = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "MailAsistente");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(255, "El largo del campo Direccion 1 no puede superar 255 caracteres.")]
        public string Direccion1
        {
            get { return direccion1; }
            set
            {
                if (direccion1 != value)
                {
                    direccion1 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Direccion1");
                }
            }
        }

        /// <summary>
        /// The postcode is stored as Int64, so only its numeric value survives; a text code 08001
        /// would be held as 8001. The string properties CodigoPostal and Poblacion_CodigoPostal are
        /// separate values and are not kept in step with it.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(10, "El largo del campo Codigo Postal 1 no puede superar 10 dígitos.")]
        [ValidateRequired("El campo 'Codigo Postal 1' es obligatorio")]
        public Int64 CodPostal1
        {
            get { return codPostal1; }
            set
            {
                if (codPostal1 != value)
                {
                    codPostal1 = value;
                    this.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPostal1");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(255, "El largo del campo Direccion 2 no puede superar 255 caracteres.")]
        public string Direccion2
        {
            get { return direccion2; }
            set
            {
                if (direccion2 != value)
                {
                    direccion2 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Direccion2");
                }
            }
        }

        /// <summary>
        /// Unlike CodPostal1 this has no ValidateRequired attribute, so only the length rule is
        /// declared for the second address postcode.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(10, "El largo del campo Codigo Postal 2 no puede superar 10 dígitos.")]
        public Int64 CodPostal2
        {
            get { return codPostal2; }
            set
            {
                if (codPostal2 != value)
                {
                    codPostal2 = value;
                    this.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPostal2");
                }
            }
        }

        [DataMember]
        public DateTime FechaNac
        {
            get { return fechaNac; }
            set
            {
                if (fechaNac != value)
                {
                    fechaNac = value;
                    this.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaNac");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(10, "El largo del campo Clase no puede superar 10 dígitos.")]
        public string Clase
        {
            get { return clase; }
            set
            {
                if (clase != value)
                {
                    clase = value;
                    this.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Clase");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(10, "El largo del campo Sub Clase no puede superar 10 dígitos.")]
        public string SubClase
        {
            get { return subClase; }
            set
            {
                if (subClase != value)
                {
                    subClase = value;
                    this.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "SubClase");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(10, "El largo del campo Origen Dato no puede superar 10 dígitos.")]
        public string OrigenDato
        {
            get { return origenDato; }
            set
            {
                if (origenDato != value)
                {
                    origenDato = value;
                    this.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "OrigenDato");
                }
            }
        }

        [DataMember]
        public bool Activo
        {
            get { return activo; }
            set
            {
                if (activo != value)
                {
                    activo = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
                }
            }

        }

        [DataMember]
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string Usuario
        {
            get { return usuario; }
            set
            {
                if (usuario != value)
                {
                    usuario = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Usuario");
                }
            }

        }

        [DataMember]
        public DateTime FechaAlta
        {
            get { return fechaAlta; }
            set
            {
                if (fechaAlta != value)
                {
                    fechaAlta = value;
                    this.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaAlta");
                }
            }
        }

        /// <summary>
        /// The collection setters replace the container directly, with no inequality guard and no
        /// ChangePersistenceState call. Swapping a whole collection is therefore not reported as a
        /// modification of the contact.
        /// </summary>
        [DataMember]
        public BusinessContainer<CrmContactosNotas> Notas
        {
            get { return notas; }
            set
            {
                notas = value;
            }
        }

        [DataMember]
        public BusinessContainer<CrmContactosArchivos> Imagenes
        {
            get { return imagenes; }
            set
            {
                imagenes = value;
            }
        }

        [DataMember]
        public BusinessContainer<CrmContactosArchivos> Archivos
        {
            get { return archivos; }
            set
            {
                archivos = value;
            }
        }

        [DataMember]
        public BusinessContainer<CrmCuentasContactos> Cuentas
        {
            get { return cuentas; }
            set
            {
                cuentas = value;
            }
        }

        [DataMember]
        public BusinessContainer<CrmOportunidades> Oportunidades
        {
            get { return oportunidades; }
            set
            {
                oportunidades = value;
            }
        }

        [DataMember]
        public BusinessContainer<CRMActividad> Actividades
        {
            get { return actividades; }
            set
            {
                actividades = value;
            }
        }

        /// <summary>
        /// This is rebuilt on every read as surnames, then name, then the code in brackets, and the
        /// result is also kept in nombreCompuesto. For example nombre "A ", apellido1 "B",
        /// apellido2 "" and codigo 42 give "B A [42]".
        /// </summary>
        [DataMember]
        public string NombreCompuesto
        {
            get
            {
                string codigoCadena = (this.codigo).ToString();
                // TrimEnd cuts only trailing spaces; leading spaces stay in the output. The
                // emptiness tests below use Trim, so a surname made only of spaces counts as
                // missing and is left out.
                string nombreX = this.nombre.TrimEnd();
                string apellido1X = this.apellido1.TrimEnd();
                string apellido2X = this.apellido2.TrimEnd();

                
                // When both surnames are present: apellido1 "B", apellido2 "C", nombre "A", codigo
                // 7 give "B C A [7]".
                if (apellido1X.Trim() != string.Empty)
                {
                    if (apellido2X.Trim() != string.Empty)
                    {
                        nombreCompuesto = apellido1X + " " + apellido2X + " " + nombreX + " [" + codigoCadena + "]";
                    }
                    else
                    {
                        nombreCompuesto = apellido1X + " " + nombreX + " [" + codigoCadena + "]";
                    }
                }
                else if (apellido2X.Trim() != string.Empty)
                {
                    nombreCompuesto = apellido2X + " " + nombreX + " [" + codigoCadena + "]";
                }
                else
                {
                    // With neither surname present, only the name and the code remain, for example
                    // "A [7]". With an empty name as well, the result is " [7]".
                    nombreCompuesto = nombreX +  " [" + codigoCadena + "]";
                }

                return nombreCompuesto;
            }
            set { nombreCompleto = value; }
        }

        /// <summary>
        /// This uses the same surname ordering as NombreCompuesto, without the bracketed code. Each
        /// read overwrites nombreCompleto with the computed value, so a value given through the
        /// setter is replaced the next time the getter runs. Example: apellido1 "B", apellido2 "C",
        /// nombre "A" give "B C A".
        /// </summary>
        [DataMember]
        public string NombreCompleto
        {
            get
            {
                string nombreX = this.nombre.TrimEnd();
                string apellido1X = this.apellido1.TrimEnd();
                string apellido2X = this.apellido2.TrimEnd();

                if (apellido1X.Trim() != string.Empty)
                {
                    if (apellido2X.Trim() != string.Empty)
                    {
                        nombreCompleto = apellido1X + " " + apellido2X + " " + nombreX;
                    }
                    else
                    {
                        nombreCompleto = apellido1X + " " + nombreX;
                    }
                }
                else if (apellido2X.Trim() != string.Empty)
                {
                    nombreCompleto = apellido2X + " " + nombreX;
                }
                else
                {
                    // With no surnames the result is the trimmed-right name alone. If Nombre is
                    // also empty, the result is an empty string.
                    nombreCompleto = nombreX;
                }
                

                return nombreCompleto;
            }
            set { nombreCompleto = value; }
        }

        [DataMember]
        public string NombreCuentaActiva
        {
            get { return this.nombreCuentaActiva; }
            set
            {
                if (nombreCuentaActiva != value)
                {
                    nombreCuentaActiva = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "NombreCuentaActiva");
                }
            }
        }

        [DataMember]
        public string NombreCuentaUnica
        {
            get { return this.nombreCuentaActiva; }
            set
            {
                if (nombreCuentaActiva != value)
                {
                    nombreCuentaActiva = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "NombreCuentaUnica");
                }
            }
        }

        [DataMember]
        public string NombreIdioma
        {
            get { return this.nombreIdioma; }
            set
            {
                if (nombreIdioma != value)
                {
                    nombreIdioma = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "NombreIdioma");
                }
            }
        }

        [DataMember]
        public Int64 IdCuentaActiva
        {
            get { return this.idCuentaActiva; }
            set
            {
                if (idCuentaActiva != value)
                {
                    idCuentaActiva = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "IdCuentaActiva");
                }
            }
        }

        /// <summary>
        /// NombreClase and NombreSubClase are plain auto-properties with no change reporting,
        /// unlike Clase and SubClase, which report changes and set IsKeyChanged.
        /// </summary>
        [DataMember]
        public string NombreClase { get; set; }

        [DataMember]
        public string NombreSubClase { get; set; }

        /// <summary>
        /// This is recomputed on each read as surname, a space character, then name, and it
        /// replaces whatever the setter stored. With both parts empty the result is a single space,
        /// not an empty string. Example: ApelAsistente "B" and NombreAsistente "A" give "B A".
        /// </summary>
        [DataMember]
        public string Asistente_NombreCompleto
        {
            get {
                _Asistente_NombreCompleto = this.ApelAsistente + ' ' + this.NombreAsistente;
                return _Asistente_NombreCompleto;
            }
            set { _Asistente_NombreCompleto = value; }
        }       

        /// <summary>
        /// This is the text form of FechaNac: empty when the date is DateTime.MinValue, otherwise
        /// the short date pattern of the current thread culture. The same birth date can therefore
        /// render differently under different cultures.
        /// </summary>
        [DataMember]
        public string FechaNacimiento
        {
            get
            {
                if (this.FechaNac == DateTime.MinValue)
                {
                    return "";
                }
                else
                {
                    return this.FechaNac.ToShortDateString();
                }
            }
            set
            {
                _FechaNacimiento = value;
            }
        }

        [DataMember]
        public string CodigoPostal { get; set; }

        /// <summary>
        /// Unlike the auto-properties around them, these three location codes are guarded and
        /// report changes. notifyChanges raises property-changed notices for the same three names.
        /// </summary>
        [DataMember]
        public string Pais_CodigoPais
        {
            get { return this.pais_CodigoPais; }
            set
            {
                if (this.pais_CodigoPais != value)
                {
                    this.pais_CodigoPais = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Pais_CodigoPais");
                }
            }
        }

        [DataMember]
        public string Provincia_CodigoProvincia
        {
            get { return this.provincia_CodigoProvincia; }
            set
            {
                if (this.provincia_CodigoProvincia != value)
                {
                    this.provincia_CodigoProvincia = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Provincia_CodigoProvincia");
                }
            }
        }

        [DataMember]
        public string Poblacion_CodigoPostal
        {
            get { return this.poblacion_CodigoPostal; }
            set
            {
                if (this.poblacion_CodigoPostal != value)
                {
                    this.poblacion_CodigoPostal = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Poblacion_CodigoPostal");
                }
            }
        }

        /// <summary>
        /// Poblacion and the second-address properties below are plain auto-properties. Setting
        /// them does not call ChangePersistenceState and does not touch IsKeyChanged.
        /// </summary>
        [DataMember]
        public string Poblacion { get; set; }

        [DataMember]
        public string CodigoPostal2 { get; set; }

        [DataMember]
        public string Pais_CodigoPais2 { get; set; }

        [DataMember]
        public string Provincia_CodigoProvincia2 { get; set; }

        [DataMember]
        public string Poblacion_CodigoPostal2 { get; set; }

        [DataMember]
        public string Poblacion2 { get; set; }

        /// <summary>
        /// The guard compares array references, not contents. Assigning a new array with identical
        /// bytes still counts as a change, while editing bytes inside the current array is not
        /// reported.
        /// </summary>
        [DataMember]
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
        /// Two contacts are equal when their Codigo values match, whatever their other fields hold.
        /// New contacts all start with code 0 and so compare equal to each other. Null or any
        /// object that is not a CrmContacto gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is CrmContacto)
            {
                return codigo.Equals(((CrmContacto)obj).Codigo);
            }

            return false;
        }

        /// <summary>
        /// This hashes the decimal text of codigo, so equal codes always give equal hashes. That
        /// keeps hashing consistent with Equals for sets and dictionary keys.
        /// </summary>
        public override int GetHashCode()
        {
            return codigo.ToString().GetHashCode();
        }

        /// <summary>
        /// This casts the result of the base GetClone to CrmContacto, so callers get the concrete
        /// type without casting themselves.
        /// </summary>
        public CrmContacto Clone()
        {
            return (CrmContacto)this.GetClone();
        }

        /// <summary>
        /// Scalar fields are copied through the public setters, so each differing value is reported
        /// as Modified; codes, postcodes, dates, Clase, SubClase and OrigenDato also set
        /// IsKeyChanged. Child collections, IdIdioma and the lookup and display properties are not
        /// copied. A source of another type throws InvalidCastException at the cast.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            CrmContacto obj = (CrmContacto)objBO;
            this.Codigo = obj.Codigo;
            this.Nombre = obj.Nombre;
            this.Apellido1 = obj.Apellido1;
            this.Apellido2 = obj.Apellido2;
            this.Departamento = obj.Departamento;
            this.Cargo = obj.Cargo;
            this.Idioma = obj.Idioma;
            this.Telefono = obj.Telefono;
            this.Mail = obj.Mail;
            this.TelMovil = obj.TelMovil;
            this.Fax = obj.Fax;
            this.Web = obj.Web;
            this.NombreAsistente = obj.NombreAsistente;
            this.ApelAsistente = obj.ApelAsistente;
            this.TelAsistente = obj.TelAsistente;
            this.MailAsistente = obj.MailAsistente;
            this.Direccion1 = obj.Direccion1;
            this.CodPostal1 = obj.CodPostal1;
            this.Direccion2 = obj.Direccion2;
            this.CodPostal2 = obj.CodPostal2;
            this.FechaNac = obj.fechaNac;
            this.FechaAlta = obj.FechaAlta;
            this.Clase = obj.Clase;
            this.SubClase = obj.SubClase;
            this.OrigenDato = obj.OrigenDato;
            this.Activo = obj.Activo;            
            this.Usuario = obj.Usuario;
        }

        /// <summary>
        /// This raises property-changed notices for three location codes and for NombreCompleto
        /// without changing any value. NombreCompleto is derived from other fields in its getter,
        /// and no setter shown raises a notice under that name.
        /// </summary>
        public void notifyChanges()
        {
            OnPropertyChanged("Poblacion_CodigoPostal");
            OnPropertyChanged("Provincia_CodigoProvincia");
            OnPropertyChanged("Pais_CodigoPais");
            OnPropertyChanged("NombreCompleto");            
        }

        /// <summary>
        /// Busca el siguiente valor disponible para el campo 
        /// </summary>
        public Int64 getNextIdNota()
        {
            // The scan starts at 1 and moves past each id it meets, so the result is the largest
            // IdNota plus one, or 1 when the list is empty or holds no id of 1 or more. Item order
            // does not matter: ids 3, 7, 5 step the value to 4, then 8, and 5 leaves it at 8.
            Int64 IdNota = 1;
            foreach (CrmContactosNotas nota in this.Notas)
            {
                if (nota.IdNota >= IdNota)
                {
                    IdNota = nota.IdNota + 1;
                }
            }
            return IdNota;
        }

        /// <summary>
        /// Busca el siguiente valor disponible para el campo
        /// </summary>
        public Int64 getNextArchivoCod()
        {
            // This is the same scan over Archivos only. Imagenes holds the same item type but is
            // not scanned, so image ids never affect the result. Example: ids 2 and 2 give 3.
            Int64 IdArchivo = 1;
            foreach (CrmContactosArchivos archivo in this.Archivos)
            {
                if (archivo.IdArchivo >= IdArchivo)
                {
                    IdArchivo = archivo.IdArchivo + 1;
                }
            }            

            return IdArchivo;
        }

        /// <summary>
        /// Desmarca como princial a todas las cuentas del contacto
        /// </summary>
        public void resetPrincipal()
        {
            // Each linked account has PrincipalCuenta cleared, so after this call no entry in
            // Cuentas is marked as principal.
            foreach (var cuenta in this.Cuentas)
            {
                cuenta.PrincipalCuenta = false;
            }
        }

        /// <summary>
        /// CleanExternalErrors is called first and the base result is returned after it, so that
        /// cleanup runs on every validation call, before base.IsValid.
        /// </summary>
        public override bool IsValid()
        {
            this.CleanExternalErrors();
            return base.IsValid();
        }
    }
}
