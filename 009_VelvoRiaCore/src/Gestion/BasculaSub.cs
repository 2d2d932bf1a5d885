/*
 * Holds a record keyed by the pair CodBascula and CodSubdirectorio, and every property is marked
 * DataMember. When a tracked property's value actually changes, its setter calls
 * ChangePersistenceState with the Modified state and the property name; the two key setters also
 * raise IsKeyChanged. Validation rules are declared as attributes on the properties rather than
 * checked in the setters. The four properties at the end are stored without tracking. Copy moves
 * ten tracked values from another instance through the setters, so copying produces the same
 * change calls an edit would.
 */
using System;
using EvilAttributes;

namespace VelvoRia.Core.Gestion
{
    /// <summary>
    /// Clase que representa un BasculaSub, el maestro de Básculas Subdirectorios
    /// </summary>
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public class BasculaSub : BusinessObject
    {
        private string codBascula;
        private string codSubdirectorio;
        private string desSubdirectorio;
        private string tipoArchivo;
        private string codCentroCostos;
        private string codCliente;
        private bool facturaEnB;
        private string codOrigen;
        private string sdCodOrigen;
        private string empresas;
        /// <summary>
        /// nomBascula, desTipoArchivo, desCentroCostos and codAnulTraspaso are not set by either
        /// constructor, so they stay null until assigned.
        /// </summary>
        private string nomBascula;
        private string desTipoArchivo;
        private string desCentroCostos;
        private string codAnulTraspaso;

        #region "Construtores"
        public BasculaSub()
        {
            // The constructors write the fields directly and bypass the property setters, so
            // building an instance neither calls ChangePersistenceState nor sets IsKeyChanged.
            codBascula = String.Empty;
            codSubdirectorio = String.Empty;
            desSubdirectorio = String.Empty;
            tipoArchivo = String.Empty;
            codCentroCostos = String.Empty;
            codCliente = String.Empty;
            facturaEnB = false;
            codOrigen = String.Empty;
            sdCodOrigen = String.Empty;
            empresas = String.Empty;
        }

        public BasculaSub(string codigo, string codSubdirectorio, string desSubdirectorio, string tipoArchivo, string codCentroCostos, string codCliente, bool facturaEnB, string codOrigen, string sdCodOrigen, string empresas)
        {
            // codigo goes into codBascula and the other arguments into the fields of matching
            // name. Each is stored as given, null included, with no length or blank checks.
            codBascula = codigo;
            this.codSubdirectorio = codSubdirectorio;
            this.desSubdirectorio = desSubdirectorio;
            this.tipoArchivo = tipoArchivo;
            this.codCentroCostos = codCentroCostos;
            this.codCliente = codCliente;
            this.facturaEnB = facturaEnB;
            this.codOrigen = codOrigen;
            this.sdCodOrigen = sdCodOrigen;
            this.empresas = empresas;            
        }
        #endregion

        #region Campos

        /// <summary>
        /// The attributes declare the rules for this key: required, at most 5 characters, and not
        /// blank. The setter itself accepts any string.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [System.Runtime.Serialization.DataMember()]
        public string CodBascula
        {
            get {
                return codBascula;
            }
            set
            {
                // The != test compares string contents, so assigning an equal value does nothing
                // and leaves the persistence state untouched. A real change also raises
                // IsKeyChanged, because this field is half of the identity used by Equals.
                if (codBascula != value)
                {
                    codBascula = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodBascula");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [System.Runtime.Serialization.DataMember()]
        public string CodSubdirectorio
        {
            get
            {
                return codSubdirectorio;
            }
            set
            {
                // Same key handling as CodBascula, with a 10-character limit declared instead of
                // 5.
                if (codSubdirectorio != value)
                {
                    codSubdirectorio = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodSubdirectorio");
                }
            }
        }

        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [System.Runtime.Serialization.DataMember()]
        public string DesSubdirectorio
        {
            get
            {
                return desSubdirectorio;
            }
            set
            {
                // Descriptive fields like this one only report the change. IsKeyChanged is left as
                // it was, since Equals does not read them.
                if (desSubdirectorio != value)
                {
                    desSubdirectorio = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DesSubdirectorio");
                }
            }
        }

        /// <summary>
        /// Declared not blank but, unlike the key fields, not required; the rule also limits the
        /// value to 3 characters.
        /// </summary>
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        [ValidateNotBlankString("El Tipo no puede quedar en blanco.")]
        [System.Runtime.Serialization.DataMember()]
        public string TipoArchivo
        {

            get
            {
                return tipoArchivo;
            }
            set
            {
                if (tipoArchivo != value)
                {
                    tipoArchivo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoArchivo");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateNotBlankString("El Centro de Costos no puede quedar en blanco.")]
        [System.Runtime.Serialization.DataMember()]
        public string CodCentroCostos
        {

            get
            {
                return codCentroCostos;
            }
            set
            {
                if (codCentroCostos != value)
                {
                    codCentroCostos = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodCentroCostos");
                }
            }
        }

        [ValidateMaxLength(50, "El largo no puede superar 50 dígitos.")]
        [ValidateNotBlankString("El Código de Cliente no puede quedar en blanco.")]
        [System.Runtime.Serialization.DataMember()]
        public string CodCliente
        {
            get
            {
                return codCliente;
            }
            set
            {
                if (codCliente != value)
                {
                    codCliente = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodCliente");
                }
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public bool FacturaEnB
        {
            get
            {
                return facturaEnB;
            }
            set
            {
                // A bool has only two states, so the check passes only when the flag actually
                // flips.
                if (facturaEnB != value)
                {
                    facturaEnB = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FacturaEnB");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [System.Runtime.Serialization.DataMember()]
        public string CodigoOrigen
        {

            get
            {
                return codOrigen;
            }
            set
            {
                // CodigoOrigen and SDCodigoOrigen carry only length rules, 5 and 10 characters, so
                // blank values pass the declared rules. The name passed to ChangePersistenceState
                // is the property name, not the field name codOrigen.
                if (codOrigen != value)
                {
                    codOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoOrigen");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [System.Runtime.Serialization.DataMember()]
        public string SDCodigoOrigen
        {

            get
            {
                return sdCodOrigen;
            }
            set
            {
                if (sdCodOrigen != value)
                {
                    sdCodOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SDCodigoOrigen");
                }
            }
        }

        [ValidateMaxLength(50, "El largo no puede superar 50 dígitos.")]
        [System.Runtime.Serialization.DataMember()]
        public string Empresas
        {

            get
            {
                return empresas;
            }
            set
            {
                if (empresas != value)
                {
                    empresas = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Empresas");
                }
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public string NombreBascula
        {
            get
            {
                return nomBascula;
            }
            // These last four properties assign without an equality check or a
            // ChangePersistenceState call, so setting them does not go through the Modified
            // reporting the other setters use.
            set
            {
                nomBascula = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public string DesTipoArchivo
        {
            get
            {
                return desTipoArchivo;
            }
            set
            {
                desTipoArchivo = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public string DesCentroCostos
        {
            get
            {
                return desCentroCostos;
            }
            set
            {
                desCentroCostos = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public string CodAnulTraspaso
        {
            get
            {
                return codAnulTraspaso;
            }
            set
            {
                codAnulTraspaso = value;
            }
        }
        
        #endregion

        #region Metodos auxiliares

        public override bool Equals(object obj)
        {
            // Matches only another BasculaSub with the same CodBascula and CodSubdirectorio,
            // compared as case-sensitive ordinal strings. For example, scale "B1" with
            // subdirectory "S1" equals any other B1/S1 record, whatever their descriptions.
            return (obj is BasculaSub && codBascula.Equals(((BasculaSub)obj).CodBascula) && codSubdirectorio.Equals(((BasculaSub)obj).CodSubdirectorio));
        }

        public override int GetHashCode()
        {
            // Adds the two key hashes, so swapping values between the fields (B1/S1 versus S1/B1)
            // gives the same hash. Equals still tells the two apart.
            return (codBascula.GetHashCode() + codSubdirectorio.GetHashCode());
        }

        public BasculaSub Clone()
        {
            return (BasculaSub)this.GetClone();
        }

        #endregion

        #region Implementacion de Metodos Abstractos
        public override void Copy(BusinessObject objBO)
        {            
            // The cast throws InvalidCastException when objBO is some other BusinessObject. A null
            // objBO fails at the first property read.
            BasculaSub objGasto = (BasculaSub)objBO;
            // Because these assignments go through the properties, each differing value triggers
            // ChangePersistenceState, and a differing CodBascula or CodSubdirectorio also raises
            // IsKeyChanged on this instance.
            this.CodBascula = objGasto.CodBascula;
            this.CodSubdirectorio = objGasto.CodSubdirectorio;
            this.DesSubdirectorio = objGasto.DesSubdirectorio;
            this.TipoArchivo = objGasto.TipoArchivo;
            this.CodCentroCostos = objGasto.CodCentroCostos;
            this.CodCliente = objGasto.CodCliente;
            this.FacturaEnB = objGasto.FacturaEnB;
            this.Empresas = objGasto.Empresas;
            // NombreBascula, DesTipoArchivo, DesCentroCostos and CodAnulTraspaso are not
            // copied, so the target keeps its own values for these.
            this.CodigoOrigen = objGasto.CodigoOrigen;
            this.SDCodigoOrigen = objGasto.SDCodigoOrigen; 
        }
        #endregion
    }
}
