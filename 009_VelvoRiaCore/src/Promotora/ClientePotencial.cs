/*
 * Records a prospective customer of a promotion as a serializable business object: details of a
 * representative, of the customer, of the home or premises wanted and of household finances. Each
 * setter stores a value only when it differs from the current one and then reports the change to
 * the base class by name through ChangePersistenceState. Identity rests on a single numeric code,
 * which alone drives equality, hashing and the key-changed flag, while the other thirty-seven
 * fields are plain data. Copy transfers all thirty-eight fields from another instance directly,
 * without passing through the setters, and Clone relies on the base class.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Promotora
{
    /// <summary>
    /// Cliente potencial de una promoción, con su apoderado y lo que demanda (tabla CLIPOTEN).
    /// </summary>
    [DataContract(IsReference = true)]
    public class ClientePotencial : BusinessObject
    {
        private long codigo;
        /// <summary>
        /// The fields from nombreApoderado through cargoApoderado describe the representative and
        /// are stored separately from the customer's own name, DNI, company and address fields that
        /// follow; nothing in the class links or checks one set against the other.
        /// </summary>
        private string nombreApoderado;
        private string apellido1Apoderado;
        private string apellido2Apoderado;
        private string domicilioApoderado;
        /// <summary>
        /// Postal codes here are long numbers, not text, and default to 0, so an unset code and a
        /// code of 0 read the same, and a code typed as 08001 is held as 8001.
        /// </summary>
        private long postalApoderado;
        private string dniApoderado;
        private string cargoApoderado;
        private string tipoCliente;
        private string dniCliente;
        private string nombreCliente;
        private string apellido1Cliente;
        private string apellido2Cliente;
        private string empresaCliente;
        private string direccionCliente;
        private long codPostalCliente;
        /// <summary>
        /// Telephone numbers, by contrast, are strings, so they keep any leading zeros, spaces or
        /// prefixes exactly as assigned.
        /// </summary>
        private string telefonoParticular;
        private string telefonoTrabajo;
        private string profesion;
        private string estadoCivil;
        /// <summary>
        /// Age, number of children, parking space number, bedrooms and the number of earners are
        /// plain ints with no range enforced anywhere in the class; a negative value is stored like
        /// any other.
        /// </summary>
        private int edad;
        private int hijos;
        private DateTime fechaContrato;
        private int codContador;
        private string tipoVivienda;
        private int numeroPlazaGaraje;
        /// <summary>
        /// The demand-related fields from tipoDemanda through actividadOficina are free text or
        /// numbers with no cross-checks, so a housing demand may still carry office square metres
        /// and the reverse.
        /// </summary>
        private string tipoDemanda;
        private string medioContacto;
        private string llaveEnMano;
        private string codigoZona;
        private int numeroDormitorios;
        private decimal metros2Local;
        private decimal metros2Oficina;
        private string actividad;
        private string actividadOficina;
        private decimal capacidadAhorroMensual;
        private int numeroPersonasIngresan;
        private string observaciones;

        /// <summary>
        /// Strings start as string.Empty, numbers at 0 and fechaContrato at today's date, so no
        /// field of a newly constructed object is null; an instance made by DataContractSerializer
        /// skips this constructor and starts with null strings and DateTime.MinValue.
        /// </summary>
        public ClientePotencial()
        {
            this.codigo = 0;
            this.nombreApoderado = string.Empty;
            this.apellido1Apoderado = string.Empty;
            this.apellido2Apoderado = string.Empty;
            this.domicilioApoderado = string.Empty;
            this.postalApoderado = 0;
            this.dniApoderado = string.Empty;
            this.cargoApoderado = string.Empty;
            this.tipoCliente = string.Empty;
            this.dniCliente = string.Empty;
            this.nombreCliente = string.Empty;
            this.apellido1Cliente = string.Empty;
            this.apellido2Cliente = string.Empty;
            this.empresaCliente = string.Empty;
            this.direccionCliente = string.Empty;
            this.codPostalCliente = 0;
            this.telefonoParticular = string.Empty;
            this.telefonoTrabajo = string.Empty;
            this.profesion = string.Empty;
            this.estadoCivil = string.Empty;
            this.edad = 0;
            this.hijos = 0;
            this.fechaContrato = DateTime.Today;
            this.codContador = 0;
            this.tipoVivienda = string.Empty;
            this.numeroPlazaGaraje = 0;
            this.tipoDemanda = string.Empty;
            this.medioContacto = string.Empty;
            this.llaveEnMano = string.Empty;
            this.codigoZona = string.Empty;
            this.numeroDormitorios = 0;
            this.metros2Local = 0;
            this.metros2Oficina = 0;
            this.actividad = string.Empty;
            this.actividadOficina = string.Empty;
            this.capacidadAhorroMensual = 0;
            this.numeroPersonasIngresan = 0;
            this.observaciones = string.Empty;
        }

        /// <summary>
        /// Codigo is the only property whose setter raises IsKeyChanged, and the only value Equals
        /// and GetHashCode read.
        /// </summary>
        [DataMember]
        public long Codigo
        {
            get { return this.codigo; }
            set
            {
                // Assigning the current code is skipped entirely, leaving both IsKeyChanged and
                // the persistence state untouched; only a different code sets the flag before
                // reporting the change.
                if (this.codigo != value)
                {
                    this.codigo = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        [DataMember]
        public string NombreApoderado
        {
            get { return this.nombreApoderado; }
            set
            {
                // Each string setter in this class uses string !=, which compares contents, so
                // assigning equal text is not a change, while assigning null over string.Empty is
                // a change and stores null.
                if (this.nombreApoderado != value)
                {
                    this.nombreApoderado = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NombreApoderado");
                }
            }
        }

        [DataMember]
        public string Apellido1Apoderado
        {
            get { return this.apellido1Apoderado; }
            set
            {
                if (this.apellido1Apoderado != value)
                {
                    this.apellido1Apoderado = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Apellido1Apoderado");
                }
            }
        }

        [DataMember]
        public string Apellido2Apoderado
        {
            get { return this.apellido2Apoderado; }
            set
            {
                if (this.apellido2Apoderado != value)
                {
                    this.apellido2Apoderado = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Apellido2Apoderado");
                }
            }
        }

        [DataMember]
        public string DomicilioApoderado
        {
            get { return this.domicilioApoderado; }
            set
            {
                if (this.domicilioApoderado != value)
                {
                    this.domicilioApoderado = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DomicilioApoderado");
                }
            }
        }

        [DataMember]
        public long PostalApoderado
        {
            get { return this.postalApoderado; }
            set
            {
                // Long != compares numerically, so assigning 8001 when 8001 is stored is skipped
                // no matter how the caller obtained the number.
                if (this.postalApoderado != value)
                {
                    this.postalApoderado = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PostalApoderado");
                }
            }
        }

        [DataMember]
        public string DniApoderado
        {
            get { return this.dniApoderado; }
            set
            {
                if (this.dniApoderado != value)
                {
                    this.dniApoderado = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DniApoderado");
                }
            }
        }

        [DataMember]
        public string CargoApoderado
        {
            get { return this.cargoApoderado; }
            set
            {
                if (this.cargoApoderado != value)
                {
                    this.cargoApoderado = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CargoApoderado");
                }
            }
        }

        [DataMember]
        public string TipoCliente
        {
            get { return this.tipoCliente; }
            set
            {
                if (this.tipoCliente != value)
                {
                    this.tipoCliente = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoCliente");
                }
            }
        }

        [DataMember]
        public string DniCliente
        {
            get { return this.dniCliente; }
            set
            {
                if (this.dniCliente != value)
                {
                    this.dniCliente = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DniCliente");
                }
            }
        }

        /// <summary>
        /// This is the only validated property in the class: it carries the not-blank rule without
        /// the required rule that the other classes in this document pair with it.
        /// </summary>
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [DataMember]
        public string NombreCliente
        {
            get { return this.nombreCliente; }
            set
            {
                if (this.nombreCliente != value)
                {
                    this.nombreCliente = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NombreCliente");
                }
            }
        }

        [DataMember]
        public string Apellido1Cliente
        {
            get { return this.apellido1Cliente; }
            set
            {
                if (this.apellido1Cliente != value)
                {
                    this.apellido1Cliente = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Apellido1Cliente");
                }
            }
        }

        [DataMember]
        public string Apellido2Cliente
        {
            get { return this.apellido2Cliente; }
            set
            {
                if (this.apellido2Cliente != value)
                {
                    this.apellido2Cliente = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Apellido2Cliente");
                }
            }
        }

        [DataMember]
        public string EmpresaCliente
        {
            get { return this.empresaCliente; }
            set
            {
                if (this.empresaCliente != value)
                {
                    this.empresaCliente = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaCliente");
                }
            }
        }

        [DataMember]
        public string DireccionCliente
        {
            get { return this.direccionCliente; }
            set
            {
                if (this.direccionCliente != value)
                {
                    this.direccionCliente = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DireccionCliente");
                }
            }
        }

        [DataMember]
        public long CodPostalCliente
        {
            get { return this.codPostalCliente; }
            set
            {
                if (this.codPostalCliente != value)
                {
                    this.codPostalCliente = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPostalCliente");
                }
            }
        }

        [DataMember]
        public string TelefonoParticular
        {
            get { return this.telefonoParticular; }
            set
            {
                if (this.telefonoParticular != value)
                {
                    this.telefonoParticular = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TelefonoParticular");
                }
            }
        }

        [DataMember]
        public string TelefonoTrabajo
        {
            get { return this.telefonoTrabajo; }
            set
            {
                if (this.telefonoTrabajo != value)
                {
                    this.telefonoTrabajo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TelefonoTrabajo");
                }
            }
        }

        [DataMember]
        public string Profesion
        {
            get { return this.profesion; }
            set
            {
                if (this.profesion != value)
                {
                    this.profesion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Profesion");
                }
            }
        }

        [DataMember]
        public string EstadoCivil
        {
            get { return this.estadoCivil; }
            set
            {
                if (this.estadoCivil != value)
                {
                    this.estadoCivil = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EstadoCivil");
                }
            }
        }

        [DataMember]
        public int Edad
        {
            get { return this.edad; }
            set
            {
                // No range check sits in this setter; the equality guard is the only condition, so
                // any int, including negative values, is stored and reported.
                if (this.edad != value)
                {
                    this.edad = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Edad");
                }
            }
        }

        [DataMember]
        public int Hijos
        {
            get { return this.hijos; }
            set
            {
                if (this.hijos != value)
                {
                    this.hijos = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Hijos");
                }
            }
        }

        [DataMember]
        public DateTime FechaContrato
        {
            get { return this.fechaContrato; }
            set
            {
                // DateTime != compares ticks and ignores Kind, so the same moment marked Local
                // instead of Utc is not a change, while adding a time of day to the default
                // midnight value is.
                if (this.fechaContrato != value)
                {
                    this.fechaContrato = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaContrato");
                }
            }
        }

        [DataMember]
        public int CodContador
        {
            get { return this.codContador; }
            set
            {
                if (this.codContador != value)
                {
                    this.codContador = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodContador");
                }
            }
        }

        [DataMember]
        public string TipoVivienda
        {
            get { return this.tipoVivienda; }
            set
            {
                if (this.tipoVivienda != value)
                {
                    this.tipoVivienda = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoVivienda");
                }
            }
        }

        [DataMember]
        public int NumeroPlazaGaraje
        {
            get { return this.numeroPlazaGaraje; }
            set
            {
                if (this.numeroPlazaGaraje != value)
                {
                    this.numeroPlazaGaraje = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroPlazaGaraje");
                }
            }
        }

        [DataMember]
        public string TipoDemanda
        {
            get { return this.tipoDemanda; }
            set
            {
                if (this.tipoDemanda != value)
                {
                    this.tipoDemanda = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoDemanda");
                }
            }
        }

        [DataMember]
        public string MedioContacto
        {
            get { return this.medioContacto; }
            set
            {
                if (this.medioContacto != value)
                {
                    this.medioContacto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "MedioContacto");
                }
            }
        }

        [DataMember]
        public string LlaveEnMano
        {
            get { return this.llaveEnMano; }
            set
            {
                if (this.llaveEnMano != value)
                {
                    this.llaveEnMano = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "LlaveEnMano");
                }
            }
        }

        [DataMember]
        public string CodigoZona
        {
            get { return this.codigoZona; }
            set
            {
                if (this.codigoZona != value)
                {
                    this.codigoZona = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoZona");
                }
            }
        }

        [DataMember]
        public int NumeroDormitorios
        {
            get { return this.numeroDormitorios; }
            set
            {
                if (this.numeroDormitorios != value)
                {
                    this.numeroDormitorios = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroDormitorios");
                }
            }
        }

        [DataMember]
        public decimal Metros2Local
        {
            get { return this.metros2Local; }
            set
            {
                // Decimal != compares value regardless of scale: with 80.0 stored, assigning 80.00
                // is skipped and 80.0 is kept, while 80.01 is a change.
                if (this.metros2Local != value)
                {
                    this.metros2Local = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Metros2Local");
                }
            }
        }

        [DataMember]
        public decimal Metros2Oficina
        {
            get { return this.metros2Oficina; }
            set
            {
                if (this.metros2Oficina != value)
                {
                    this.metros2Oficina = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Metros2Oficina");
                }
            }
        }

        [DataMember]
        public string Actividad
        {
            get { return this.actividad; }
            set
            {
                if (this.actividad != value)
                {
                    this.actividad = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Actividad");
                }
            }
        }

        [DataMember]
        public string ActividadOficina
        {
            get { return this.actividadOficina; }
            set
            {
                if (this.actividadOficina != value)
                {
                    this.actividadOficina = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ActividadOficina");
                }
            }
        }

        [DataMember]
        public decimal CapacidadAhorroMensual
        {
            get { return this.capacidadAhorroMensual; }
            set
            {
                // Stored as assigned; no member of the class relates the monthly saving capacity
                // to NumeroPersonasIngresan or to any price.
                if (this.capacidadAhorroMensual != value)
                {
                    this.capacidadAhorroMensual = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CapacidadAhorroMensual");
                }
            }
        }

        [DataMember]
        public int NumeroPersonasIngresan
        {
            get { return this.numeroPersonasIngresan; }
            set
            {
                if (this.numeroPersonasIngresan != value)
                {
                    this.numeroPersonasIngresan = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroPersonasIngresan");
                }
            }
        }

        [DataMember]
        public string Observaciones
        {
            get { return this.observaciones; }
            set
            {
                // Observaciones is free text of any length; no maximum length or not-blank rule
                // applies to it in this class.
                if (this.observaciones != value)
                {
                    this.observaciones = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Observaciones");
                }
            }
        }

        public override bool Equals(object obj)
        {
            // Any two instances with the same codigo are equal whatever their other fields hold,
            // and null or another type gives false because the is test fails first; two freshly
            // constructed objects both have codigo 0 and therefore compare equal.
            return obj is ClientePotencial
                && this.codigo.Equals(((ClientePotencial)obj).codigo);
        }

        public override int GetHashCode()
        {
            // long.GetHashCode combines the upper and lower 32 bits, so code 5 hashes to 5; equal
            // codes always give equal hashes, which keeps hashing consistent with Equals, and the
            // hash changes when Codigo is reassigned.
            return this.codigo.GetHashCode();
        }

        public ClientePotencial Clone()
        {
            // Casts the base class's GetClone result, so InvalidCastException is thrown if that
            // result is not a ClientePotencial.
            return (ClientePotencial)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for any other BusinessObject type, and a null
            // objBO passes the cast but fails with NullReferenceException on the first field read.
            ClientePotencial other = (ClientePotencial)objBO;
            // Direct field assignment bypasses every setter, so IsKeyChanged and the persistence
            // state stay as they were even when codigo or any other field takes a new value;
            // strings are shared, which is harmless because .NET strings are immutable.
            this.codigo = other.codigo;
            this.nombreApoderado = other.nombreApoderado;
            this.apellido1Apoderado = other.apellido1Apoderado;
            this.apellido2Apoderado = other.apellido2Apoderado;
            this.domicilioApoderado = other.domicilioApoderado;
            this.postalApoderado = other.postalApoderado;
            this.dniApoderado = other.dniApoderado;
            this.cargoApoderado = other.cargoApoderado;
            this.tipoCliente = other.tipoCliente;
            this.dniCliente = other.dniCliente;
            this.nombreCliente = other.nombreCliente;
            this.apellido1Cliente = other.apellido1Cliente;
            this.apellido2Cliente = other.apellido2Cliente;
            this.empresaCliente = other.empresaCliente;
            this.direccionCliente = other.direccionCliente;
            this.codPostalCliente = other.codPostalCliente;
            this.telefonoParticular = other.telefonoParticular;
            this.telefonoTrabajo = other.telefonoTrabajo;
            this.profesion = other.profesion;
            this.estadoCivil = other.estadoCivil;
            this.edad = other.edad;
            this.hijos = other.hijos;
            this.fechaContrato = other.fechaContrato;
            this.codContador = other.codContador;
            this.tipoVivienda = other.tipoVivienda;
            this.numeroPlazaGaraje = other.numeroPlazaGaraje;
            this.tipoDemanda = other.tipoDemanda;
            this.medioContacto = other.medioContacto;
            this.llaveEnMano = other.llaveEnMano;
            this.codigoZona = other.codigoZona;
            this.numeroDormitorios = other.numeroDormitorios;
            this.metros2Local = other.metros2Local;
            this.metros2Oficina = other.metros2Oficina;
            this.actividad = other.actividad;
            this.actividadOficina = other.actividadOficina;
            this.capacidadAhorroMensual = other.capacidadAhorroMensual;
            this.numeroPersonasIngresan = other.numeroPersonasIngresan;
            this.observaciones = other.observaciones;
        }
    }
}
