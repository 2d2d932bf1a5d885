/*
 * Holds one authorization record of a supplier, keyed by the pair of supplier code and SRI code,
 * with type, two series, authorization number, registration and emission dates, an expiry held as
 * text of up to seven characters, and an active flag. Setters follow a change-check pattern and
 * report Modified by property name only when the value differs. The two key setters also raise
 * IsKeyChanged. Equals and GetHashCode use only the two key codes. IsValid puts a date-order rule
 * ahead of the base validation.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;


namespace VelvoRia.Core.Terceros
{
    /// <summary>
    /// Objeto de negocio ProveedorSRI
    /// </summary>
    [DataContract(IsReference = true)]
    public class ProveedorSRI : BusinessObject
    {
        /// <summary>
        /// codProveedor together with sriCodigo form the identity used by Equals and GetHashCode.
        /// </summary>
        int codProveedor; 
        int sriCodigo; 
        string tipo; 
        string serie1; 
        string serie2;
        DateTime fechaRegistro;
        string numAutorizacion;
        DateTime fechaEmision;
        /// <summary>
        /// Kept as a string, not a DateTime, limited to seven characters by its attribute.
        /// </summary>
        string fechaCaducidad;
        string activo;

        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public ProveedorSRI()
        {
            // Both dates default to today, so a fresh object holds equal dates and passes the date
            // check in IsValid.
            codProveedor = 0; sriCodigo = 0; tipo = string.Empty; serie1 = string.Empty; 
            serie2 = string.Empty; fechaRegistro = DateTime.Today; numAutorizacion = string.Empty; 
            fechaEmision = DateTime.Today; fechaCaducidad = string.Empty;
            activo = string.Empty;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ProveedorSRI(int codProveedor, int sriCodigo, string tipo, string serie1, string serie2,
        DateTime fechaRegistro, string numAutorizacion, DateTime fechaEmision, string fechaCaducidad, string activo)
        {
            // Direct field writes: neither IsKeyChanged nor a persistence change is raised during
            // construction.
            this.codProveedor = codProveedor;
            this.sriCodigo = sriCodigo;
            this.tipo = tipo;
            this.serie1 = serie1;
            this.serie2 = serie2;
            this.fechaRegistro = fechaRegistro;
            this.numAutorizacion = numAutorizacion;
            this.fechaEmision = fechaEmision;
            this.fechaCaducidad = fechaCaducidad;
            this.activo = activo;
        }



        /// <summary>
        /// Código del proveedor
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int CodProveedor
        {
            get { return codProveedor; }
            set
            {
                // Changing either key code raises IsKeyChanged as well as the Modified state.
                if (codProveedor != value)
                {
                    codProveedor = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodProveedor");
                }
            }
        }

        /// <summary>
        /// Código SRI
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public int SriCodigo
        {
            get { return sriCodigo; }
            set
            {
                if (sriCodigo != value)
                {
                    sriCodigo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SriCodigo");
                }
            }
        }

        /// <summary>
        /// Código tipo
        /// </summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string Tipo
        {
            get { return tipo; }
            set
            {
                if (tipo != value)
                {
                    tipo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }
            }
        }

        /// <summary>
        /// Serie 1
        /// </summary>
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public string Serie1
        {
            get { return serie1; }
            set
            {
                if (serie1 != value)
                {
                    serie1 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Serie1");
                }
            }
        }

        /// <summary>
        /// Serie 2
        /// </summary>
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public string Serie2
        {
            get { return serie2; }
            set
            {
                if (serie2 != value)
                {
                    serie2 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Serie2");
                }
            }
        }

        /// <summary>
        /// Fecha de registro
        /// </summary>
        public DateTime FechaRegistro
        {
            get { return fechaRegistro; }
            set
            {
                // DateTime comparison includes the time of day, so the same date with a different
                // time still counts as a change.
                if (fechaRegistro != value)
                {
                    fechaRegistro = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaRegistro");
                }
            }
        }

        /// <summary>
        /// Nro. Autorización
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string NumAutorizacion
        {
            get { return numAutorizacion; }
            set
            {
                if (numAutorizacion != value)
                {
                    numAutorizacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NumAutorizacion");
                }
            }
        }

        /// <summary>
        /// Fecha de emisión
        /// </summary>
        public DateTime FechaEmision
        {
            get { return fechaEmision; }
            set
            {
                if (fechaEmision != value)
                {
                    fechaEmision = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaEmision");
                }
            }
        }

        /// <summary>
        /// fecha de caducidad
        /// </summary>
        [ValidateMaxLength(7, "El largo no puede superar 7 caracteres.")]
        public string FechaCaducidad
        {
            get { return fechaCaducidad; }
            set
            {
                if (fechaCaducidad != value)
                {
                    fechaCaducidad = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaCaducidad");
                }
            }
        }

        /// <summary>
        /// Estado de activado/desactivado
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string Activo
        {
            get { return activo; }
            set
            {
                if (activo != value)
                {
                    activo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
                }
            }
        }


        #region "Equals Overridden"
        /// <summary>
        /// Compara este objeto con el indicado aplicando criterios de igualdad
        /// propios de esta clase de objeto.
        /// </summary>
        /// <param name="obj">Objeto con el cual se va a comparar</param>
        public override bool Equals(object obj)
        {
            // Both key codes must match; type, series, dates and the remaining fields are ignored.
            return ((obj is ProveedorSRI) && (codProveedor.Equals(((ProveedorSRI)obj).CodProveedor)) &&
                (sriCodigo.Equals(((ProveedorSRI)obj).SriCodigo)));
        }

        /// <summary>
        /// Retorna el código HASH asociado a este objeto.
        /// </summary>
        public override int GetHashCode()
        {
            // Sums the string hashes of the two codes, in line with Equals; for codProveedor 12
            // and sriCodigo 3 it adds the hashes of "12" and "3", and an overflowing sum wraps.
            return this.codProveedor.ToString().GetHashCode() + this.sriCodigo.ToString().GetHashCode();
        }


        #endregion

        /// <summary>
        /// Retorna un nuevo objeto ProveedorSRI desde el objeto actual
        /// </summary>
        public ProveedorSRI Clone()
        {
            // GetClone builds the copy and the result is cast back to ProveedorSRI.
            return (ProveedorSRI)this.GetClone();
        }

        /// <summary>
        /// Copia los datos desde el objeto indicado a este objeto.
        /// </summary>
        /// <param name="objBO">Objeto con los datos a copiar.</param>
        public override void Copy(BusinessObject objBO)
        {
            // A source of another type throws InvalidCastException here, before any property is
            // assigned.
            ProveedorSRI obj = (ProveedorSRI)objBO;

            // Key codes are copied through their setters, so a differing source also raises
            // IsKeyChanged on this object.
            this.CodProveedor = obj.CodProveedor;
            this.SriCodigo = obj.SriCodigo;
            this.Tipo = obj.Tipo;
            this.Serie1 = obj.Serie1;
            this.Serie2 = obj.Serie2;
            this.FechaRegistro = obj.FechaRegistro;
            this.NumAutorizacion = obj.NumAutorizacion;
            this.FechaEmision = obj.FechaEmision;
            this.FechaCaducidad = obj.FechaCaducidad;
            this.Activo = obj.Activo;
        }


        /// <summary>
        /// Valida el objeto.
        /// </summary>
        /// <returns>bool</returns>
        public override bool IsValid()
        {
            // Errors are cleared before the rule below, which may add one.
            this.CleanExternalErrors();
            // Strict comparison: equal dates pass, and a registration one day before the emission
            // fails.
            if (this.FechaRegistro < this.FechaEmision)
            {
                // The error is attached to FechaEmision, not to FechaRegistro.
                this.AddExternalError("FechaEmision", "La fecha de registro debe ser mayor a la fecha de emisión");
                // Returns before base.IsValid, so when the dates are out of order the attribute
                // rules on the other properties are not evaluated.
                return false;
            }
            // With the dates in order, the result comes from the base validation of the attribute
            // rules.
            return base.IsValid();
        }
    } //End of Class
}
