/*
 * Defines a change-tracked business record keyed by ObrCod, IdVersion and IdUniPar. It holds
 * description and type text, a quantity in Unidades, four decimal unit costs, four stored decimal
 * totals and a free-text Comentario. Each setter reports Modified to the BusinessObject base only
 * when the value really changes, and the three key setters also raise IsKeyChanged.
 * TotalEstimadoCalculado is derived on each read from CostoEstimado and Unidades and never stored,
 * unlike the four Total properties, which keep whatever value was assigned. Equality, hashing and
 * Copy follow the same three-field key.
 */
using System.Runtime.Serialization;
using EvilAttributes;
using NGenerics.DataStructures.General;
using VelvoRia.Utils;


namespace VelvoRia.Core.PresupuestosObra
{
    [DataContract(IsReference = true)]
    public class ConfCostoEstimadoObraUnitarios : BusinessObject
    {
        #region Campos

        string obrCod;
        int idVersion;
        string idUniPar;
        string descUniPar;
        string tipoUniPar;
        decimal unidades;
        decimal costoPrevisto;
        decimal costoContratado;
        decimal costoUltimaCompra;
        decimal costoEstimado;
        decimal totalPrevisto;
        decimal totalContratado;
        decimal totalUltimaCompra;
        decimal totalEstimado;
        string comentario;

        #endregion

        #region Construcción e inicialización

        /// <summary>
        /// Every string starts empty rather than null, which Equals and GetHashCode rely on for
        /// obrCod and idUniPar; all amounts start at zero, so TotalEstimadoCalculado is 0 until
        /// both of its factors are set.
        /// </summary>
        public ConfCostoEstimadoObraUnitarios()
        {
            obrCod = string.Empty;
            idVersion = 0;
            idUniPar = string.Empty;
            descUniPar = string.Empty;
            tipoUniPar = string.Empty;
            unidades = 0;
            costoPrevisto = 0;
            costoContratado = 0;
            costoUltimaCompra = 0;
            costoEstimado = 0;
            totalPrevisto = 0;
            totalContratado = 0;
            totalUltimaCompra = 0;
            totalEstimado = 0;
            comentario = string.Empty;
        }

        /// <summary>
        /// Assigns the fields directly, bypassing the setters, so loading a full row this way
        /// reports no Modified state and no key change. The totals are taken as given and are not
        /// checked against the unit costs times Unidades.
        /// </summary>
        public ConfCostoEstimadoObraUnitarios(string obrCod, int idVersion, string idUniPar, string descUniPar, string tipoUniPar, decimal unidades, decimal costoPrevisto, decimal costoContratado, decimal costoUltimaCompra, decimal costoEstimado, decimal totalPrevisto, decimal totalContratado, decimal totalUltimaCompra, decimal totalEstimado, string comentario)
        {
            this.obrCod = obrCod;
            this.idVersion = idVersion;
            this.idUniPar = idUniPar;
            this.descUniPar = descUniPar;
            this.tipoUniPar = tipoUniPar;
            this.unidades = unidades;
            this.costoPrevisto = costoPrevisto;
            this.costoContratado = costoContratado;
            this.costoUltimaCompra = costoUltimaCompra;
            this.costoEstimado = costoEstimado;
            this.totalPrevisto = totalPrevisto;
            this.totalContratado = totalContratado;
            this.totalUltimaCompra = totalUltimaCompra;
            this.totalEstimado = totalEstimado;
            this.comentario = comentario;

        }
        #endregion

        #region Propiedades

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string ObrCod
        {
            get { return obrCod; }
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

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string IdUniPar
        {
            get { return idUniPar; }
            set
            {
                // IdUniPar completes the three-part key with ObrCod and IdVersion, so changing it
                // raises IsKeyChanged; the setter itself accepts empty or null text, and only the
                // Required and NotBlank attributes describe that rule.
                if (this.idUniPar != value)
                {
                    idUniPar = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdUniPar");
                }
            }
        }

        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string DescUniPar
        {
            get { return descUniPar; }
            set
            {
                // Descriptive fields such as DescUniPar only report Modified and never mark the
                // key as changed.
                if (this.descUniPar != value)
                {
                    descUniPar = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescUniPar");
                }
            }
        }

        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public string TipoUniPar
        {
            get { return tipoUniPar; }
            set
            {
                if (this.tipoUniPar != value)
                {
                    tipoUniPar = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoUniPar");
                }
            }
        }

        [ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
        public decimal Unidades
        {
            get { return unidades; }
            set
            {
                // Unidades is one factor of TotalEstimadoCalculado, so changing it changes that
                // derived value at once, while TotalEstimado keeps its stored value until set
                // separately.
                if (this.unidades != value)
                {
                    unidades = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Unidades");
                }
            }
        }

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal CostoPrevisto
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

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal CostoContratado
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

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal CostoUltimaCompra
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

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal CostoEstimado
        {
            get { return costoEstimado; }
            set
            {
                // CostoEstimado is the other factor of TotalEstimadoCalculado; decimal comparison
                // is by value, so assigning 5.00 over a stored 5.0 counts as no change, reports
                // nothing and keeps the old scale.
                if (this.costoEstimado != value)
                {
                    costoEstimado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CostoEstimado");
                }
            }
        }

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal TotalPrevisto
        {
            get { return totalPrevisto; }
            set
            {
                // The stored totals are independent fields: nothing in this class recalculates
                // them from the unit costs and Unidades.
                if (this.totalPrevisto != value)
                {
                    totalPrevisto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TotalPrevisto");
                }
            }
        }

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal TotalContratado
        {
            get { return totalContratado; }
            set
            {
                if (this.totalContratado != value)
                {
                    totalContratado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TotalContratado");
                }
            }
        }

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal TotalUltimaCompra
        {
            get { return totalUltimaCompra; }
            set
            {
                if (this.totalUltimaCompra != value)
                {
                    totalUltimaCompra = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TotalUltimaCompra");
                }
            }
        }

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal TotalEstimado
        {
            get { return totalEstimado; }
            set
            {
                if (this.totalEstimado != value)
                {
                    totalEstimado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TotalEstimado");
                }
            }
        }

        /// <summary>
        /// Computed on every read as CostoEstimado times Unidades, with no setter and no backing
        /// field; for example a cost of 12.50 and 4 units gives 50.00. Decimal multiplication
        /// throws OverflowException instead of wrapping if the product leaves the decimal range,
        /// and this value can differ from the stored TotalEstimado.
        /// </summary>
        public decimal TotalEstimadoCalculado
        {
            get { return this.CostoEstimado * this.Unidades; }
        }

        [ValidateMaxLength(4000, "El largo no puede superar 4000 caracteres.")]
        public string Comentario
        {
            get { return comentario; }
            set
            {
                if (this.comentario != value)
                {
                    // Comentario may hold up to 4000 characters by its attribute; like the other
                    // non-key fields it reports Modified only when the text differs.
                    comentario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Comentario");
                }
            }
        }

        #endregion

        #region Metodos        

        /// <summary>
        /// Equal only for another instance of this type with the same ObrCod, IdVersion and
        /// IdUniPar, strings compared ordinally; costs, totals and Comentario are ignored. A null
        /// obrCod, or a null idUniPar once the first two fields match, makes the call throw
        /// NullReferenceException instead of returning false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is ConfCostoEstimadoObraUnitarios && obrCod.Equals((((ConfCostoEstimadoObraUnitarios)obj)).ObrCod) && idVersion.Equals((((ConfCostoEstimadoObraUnitarios)obj)).IdVersion) && idUniPar.Equals((((ConfCostoEstimadoObraUnitarios)obj)).IdUniPar));
        }

        public override int GetHashCode()
        {
            // Adds the hashes of ObrCod, of IdVersion's text and of IdUniPar; addition ignores
            // order, so two records whose ObrCod and IdUniPar values are swapped hash alike and
            // are told apart only by Equals.
            return (obrCod.GetHashCode() + idVersion.ToString().GetHashCode() + idUniPar.GetHashCode());
        }
        
        public ConfCostoEstimadoObraUnitarios Clone()
        {
            return (ConfCostoEstimadoObraUnitarios)GetClone();
        }

        /// <summary>
        /// Casts the source to this type, so another BusinessObject type throws
        /// InvalidCastException. All fifteen stored fields are copied through their setters, key
        /// fields first, so differences are reported per property and TotalEstimadoCalculado
        /// follows from the copied CostoEstimado and Unidades.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            ConfCostoEstimadoObraUnitarios objSource = (ConfCostoEstimadoObraUnitarios)objBO;
            this.ObrCod = objSource.ObrCod;
            this.IdVersion = objSource.IdVersion;
            this.IdUniPar = objSource.IdUniPar;
            this.DescUniPar = objSource.DescUniPar;
            this.TipoUniPar = objSource.TipoUniPar;
            this.Unidades = objSource.Unidades;
            this.CostoPrevisto = objSource.CostoPrevisto;
            this.CostoContratado = objSource.CostoContratado;
            this.CostoUltimaCompra = objSource.CostoUltimaCompra;
            this.CostoEstimado = objSource.CostoEstimado;
            this.TotalPrevisto = objSource.TotalPrevisto;
            this.TotalContratado = objSource.TotalContratado;
            this.TotalUltimaCompra = objSource.TotalUltimaCompra;
            this.TotalEstimado = objSource.TotalEstimado;
            this.Comentario = objSource.Comentario;

        }

        #endregion
    }
}
