/*
 * Defines a change-tracked business record identified by the pair ObrCod and IdVersion. It carries
 * an Activa flag, a date, a description, a CreadaPor value and four integer cost fields. Each
 * property setter compares the new value with the stored one and, only on a real change, reports
 * the property name to ChangePersistenceState of the BusinessObject base as Modified. The two key
 * setters also raise IsKeyChanged. Equals and GetHashCode use only the two key fields, and Copy
 * pulls every field from another instance through the same setters so the change tracking sees
 * each difference.
 */
using System.Runtime.Serialization;
using EvilAttributes;
using NGenerics.DataStructures.General;
using VelvoRia.Utils;


namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// IsReference = true makes DataContractSerializer keep object identity, so an instance reached
    /// twice in one graph is written once and referenced afterwards.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ConfCostoEstimadoObra : BusinessObject
    {
        #region Campos

        string obrCod;
        int idVersion;
        string activa;
        System.DateTime fecha;
        string descripcion;
        string creadaPor;
        int costoPrevisto;
        int costoContratado;
        int costoUltimaCompra;
        int costoEstimado;
        
        #endregion

        #region Construcción e inicialización

        /// <summary>
        /// Strings start empty rather than null, so Equals and GetHashCode can call methods on
        /// obrCod in a fresh instance; Fecha starts at DateUtil.MinValue and every cost starts at
        /// zero.
        /// </summary>
        public ConfCostoEstimadoObra()
        {
            obrCod = string.Empty;
            idVersion = 0;
            activa = string.Empty;
            fecha = DateUtil.MinValue;
            descripcion = string.Empty;
            creadaPor = string.Empty;
            costoPrevisto = 0;
            costoContratado = 0;
            costoUltimaCompra = 0;
            costoEstimado = 0;
        }

        /// <summary>
        /// Writes the fields directly, not through the properties, so building an instance this way
        /// makes no ChangePersistenceState call and leaves IsKeyChanged untouched; a null obrCod
        /// passed here makes later Equals and GetHashCode calls throw NullReferenceException.
        /// </summary>
        public ConfCostoEstimadoObra(string obrCod, int idVersion, string activa, System.DateTime fecha, string descripcion, string creadaPor, int costoPrevisto, int costoContratado, int costoUltimaCompra, int costoEstimado)
        {
            this.obrCod = obrCod;
            this.idVersion = idVersion;
            this.activa = activa;
            this.fecha = fecha;
            this.descripcion = descripcion;
            this.creadaPor = creadaPor;
            this.costoPrevisto = costoPrevisto;
            this.costoContratado = costoContratado;
            this.costoUltimaCompra = costoUltimaCompra;
            this.costoEstimado = costoEstimado;

        }
        #endregion

        #region Propiedades

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string ObrCod
        {
            get { return obrCod; }
            // Assigning the same code again does nothing; a different code is a key change, so
            // IsKeyChanged is raised before Modified is reported under the name "ObrCod".
            set
            {
                if (this.obrCod != value)
                {
                    obrCod = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCod");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public int IdVersion
        {
            get { return idVersion; }
            // IdVersion is the second half of the key, so a change raises IsKeyChanged as well as
            // Modified.
            set
            {
                if (this.idVersion != value)
                {
                    idVersion = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdVersion");
                }
            }
        }

        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string Activa
        {
            get { return activa; }
            // Activa is not part of the key, so a change only reports Modified and leaves
            // IsKeyChanged as it was.
            set
            {
                if (this.activa != value)
                {
                    activa = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Activa");
                }
            }
        }

        public System.DateTime Fecha
        {
            get { return fecha; }
            set
            {
                if (this.fecha != value)
                {
                    fecha = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
        }

        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Descripcion
        {
            get { return descripcion; }
            set
            {
                if (this.descripcion != value)
                {
                    descripcion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CreadaPor
        {
            get { return creadaPor; }
            set
            {
                if (this.creadaPor != value)
                {
                    creadaPor = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CreadaPor");
                }
            }
        }

        [ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        public int CostoPrevisto
        {
            get { return costoPrevisto; }
            set
            {
                if (this.costoPrevisto != value)
                {
                    costoPrevisto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CostoPrevisto");
                }
            }
        }

        [ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        public int CostoContratado
        {
            get { return costoContratado; }
            set
            {
                if (this.costoContratado != value)
                {
                    costoContratado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CostoContratado");
                }
            }
        }

        [ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        public int CostoUltimaCompra
        {
            get { return costoUltimaCompra; }
            set
            {
                if (this.costoUltimaCompra != value)
                {
                    costoUltimaCompra = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CostoUltimaCompra");
                }
            }
        }

        [ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        public int CostoEstimado
        {
            get { return costoEstimado; }
            set
            {
                if (this.costoEstimado != value)
                {
                    costoEstimado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CostoEstimado");
                }
            }
        }

        #endregion

        #region Metodos        

        /// <summary>
        /// Equal only when the other object is this same type and both ObrCod (ordinal string
        /// comparison) and IdVersion match; all other fields are ignored, so two versions of one
        /// code differ while edited copies of one version compare equal. The is check runs first,
        /// so null or another type returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is ConfCostoEstimadoObra && obrCod.Equals((((ConfCostoEstimadoObra)obj)).ObrCod) && idVersion.Equals((((ConfCostoEstimadoObra)obj)).IdVersion));
        }

        /// <summary>
        /// Sums the hash of ObrCod with the hash of IdVersion's decimal text, the same fields
        /// Equals uses, so equal instances hash alike; the int addition wraps on overflow unless
        /// the project enables checked arithmetic.
        /// </summary>
        public override int GetHashCode()
        {
            return (obrCod.GetHashCode() + idVersion.ToString().GetHashCode());
        }
        
        /// <summary>
        /// Typed wrapper over the base GetClone; the cast throws if GetClone returns another type.
        /// </summary>
        public ConfCostoEstimadoObra Clone()
        {
            return (ConfCostoEstimadoObra)GetClone();
        }

        /// <summary>
        /// Casts the source, so another BusinessObject type throws InvalidCastException and null
        /// throws on the first read. Values go through the setters, so only fields that actually
        /// differ are reported as Modified, and a differing ObrCod or IdVersion also raises
        /// IsKeyChanged on this instance.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            ConfCostoEstimadoObra objSource = (ConfCostoEstimadoObra)objBO;
            this.ObrCod = objSource.ObrCod;
            this.IdVersion = objSource.IdVersion;
            this.Activa = objSource.Activa;
            this.Fecha = objSource.Fecha;
            this.Descripcion = objSource.Descripcion;
            this.CreadaPor = objSource.CreadaPor;
            this.CostoPrevisto = objSource.CostoPrevisto;
            this.CostoContratado = objSource.CostoContratado;
            this.CostoUltimaCompra = objSource.CostoUltimaCompra;
            this.CostoEstimado = objSource.CostoEstimado;

        }

        #endregion
    }
}
