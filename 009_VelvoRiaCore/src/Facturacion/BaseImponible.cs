/*
 * Holds one tax-base line of an invoice, identified by company, series, invoice number and VAT
 * type. Alongside these it stores the base amount and the percentage and amount for VAT, surcharge
 * and IGIC. The four identifying setters raise IsKeyChanged and report Modified, while the amount
 * setters only report Modified, and every setter skips the update when the value is unchanged.
 * Equals and GetHashCode use exactly the four identifying fields. Copy overwrites all eleven
 * fields from another instance directly, without going through the setters.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Facturacion
{
	/// <summary>
    /// Esta clase representa la tabla BASES_IMPONIBLES
    /// </summary>
    [DataContract(IsReference=true)]
	public class BaseImponible : BusinessObject
	{
        #region Propiedades
        /// <summary>
		/// Código de la empresa
        /// Tabla origen:BASES_IMPONIBLES
        /// Columna origen:CODEMP_CODEMP
        /// </summary>
		private string empresa;
        /// <summary>
        /// Empresa is one of the four fields that make up the identity compared in Equals, which is
        /// why its setter raises IsKeyChanged as well as reporting Modified.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
	    [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Empresa
	    {
			get{ return empresa;}
            set
            {
                // The comparison is by string value, so assigning an equal string does not mark
                // the object Modified.
                if (empresa != value) 
                {
                    empresa = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
                }
            }
	    }

        /// <summary>
        /// Serie de la factura
        /// Tabla origen:BASES_IMPONIBLES
        /// Columna origen:SERIE
        /// </summary>
        private string serie;
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Serie
        {
            get { return serie; }
            set
            {
                if (serie != value)
                {
                    serie = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Serie");
                }
            }
        }

        /// <summary>
        /// Número de factura
        /// Tabla origen:BASES_IMPONIBLES
        /// Columna origen:NROFACTU
        /// </summary>
        private long nroFactura;
        /// <summary>
        /// For a long, the attribute declares at most 15 digits, but the setter itself stores any
        /// long value.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        public long NroFactura
        {
            get { return nroFactura; }
            set
            {
                if (nroFactura != value)
                {
                    nroFactura = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroFactura");
                }
            }
        }

        /// <summary>
        /// Tipo de IVA
        /// Tabla origen:BASES_IMPONIBLES
        /// Columna origen:TIPOIVA
        /// </summary>
        private string tipoIva;
        /// <summary>
        /// TipoIva is the fourth identity field: two lines of the same invoice differ only by this
        /// code.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string TipoIva
        {
            get { return tipoIva; }
            set
            {
                if (tipoIva != value)
                {
                    tipoIva = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoIva");
                }
            }
        }

        /// <summary>
		/// Base imponible
        /// Tabla origen:BASES_IMPONIBLES
        /// Columna origen:BASEIMPON
		/// </summary>
		private decimal impBaseImponible;
        /// <summary>
        /// From here on the setters only report Modified and leave IsKeyChanged alone, which
        /// matches these amounts being absent from Equals and GetHashCode.
        /// </summary>
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal ImpBaseImponible
		{
			get{ return impBaseImponible;}
            set
			{
				// decimal inequality compares numeric value and ignores scale, so assigning 10.00m
				// over 10.0m counts as no change and nothing is recorded.
				if (impBaseImponible != value) 
                {
                    impBaseImponible = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "BaseImponible");
                }
			}
		}

        /// <summary>
        /// Porcentaje de IVA
        /// Tabla origen:BASES_IMPONIBLES
        /// Columna origen:PORCENTIVA
        /// </summary>
        private decimal porcIva;
        /// <summary>
        /// Percentages and amounts are independent stored values. Nothing in this class derives
        /// ImporteIva from ImpBaseImponible and PorcIva, so changing one leaves the other as it
        /// was.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public decimal PorcIva
        {
            get { return porcIva; }
            set
            {
                if (porcIva != value)
                {
                    porcIva = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PorcIva");
                }
            }
        }

        /// <summary>
        /// Importe de IVA
        /// Tabla origen:BASES_IMPONIBLES
        /// Columna origen:IMPORTEIVA
        /// </summary>
        private decimal importeIva;
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal ImporteIva
        {
            get { return importeIva; }
            set
            {
                if (importeIva != value)
                {
                    importeIva = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteIva");
                }
            }
        }

        /// <summary>
        /// Porcentaje de Recargo
        /// Tabla origen:BASES_IMPONIBLES
        /// Columna origen:PORCENTRECAR
        /// </summary>
        private decimal porcRecargo;
        /// <summary>
        /// The surcharge pair follows the same rule: PorcRecargo and ImporteRecargo are stored
        /// separately and are not recomputed from each other.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public decimal PorcRecargo
        {
            get { return porcRecargo; }
            set
            {
                if (porcRecargo != value)
                {
                    porcRecargo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PorcRecargo");
                }
            }
        }

        /// <summary>
        /// Importe de Recargo
        /// Tabla origen:BASES_IMPONIBLES
        /// Columna origen:IMPORTERECAR
        /// </summary>
        private decimal importeRecargo;
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal ImporteRecargo
        {
            get { return importeRecargo; }
            set
            {
                if (importeRecargo != value)
                {
                    importeRecargo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteRecargo");
                }
            }
        }

        /// <summary>
        /// Porcentaje de Igic
        /// Tabla origen:BASES_IMPONIBLES
        /// Columna origen:PORCENTIGIC
        /// </summary>
        private decimal porcIgic;
        /// <summary>
        /// The IGIC pair is likewise stored separately, so it can be set independently of the VAT
        /// pair.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public decimal PorcIgic
        {
            get { return porcIgic; }
            set
            {
                if (porcIgic != value)
                {
                    porcIgic = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PorcIgic");
                }
            }
        }

        /// <summary>
        /// Importe de Igic
        /// Tabla origen:BASES_IMPONIBLES
        /// Columna origen:IMPORTEIGIC
        /// </summary>
        private decimal importeIgic;
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal ImporteIgic
        {
            get { return importeIgic; }
            set
            {
                if (importeIgic != value)
                {
                    importeIgic = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteIgic");
                }
            }
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Strings start empty and amounts start at zero, so Equals and GetHashCode can call
        /// methods on the identifying strings of a newly built object.
        /// </summary>
        public BaseImponible() : base()
		{
			this.empresa = string.Empty;
            this.serie = string.Empty;
            this.nroFactura = default(long);
            this.tipoIva = string.Empty;
            this.impBaseImponible = default(decimal);
            this.porcIva = default(decimal);
            this.importeIva = default(decimal);
            this.porcRecargo = default(decimal);
            this.importeRecargo = default(decimal);
            this.porcIgic = default(decimal);
            this.importeIgic = default(decimal);
        }

        /// <summary>
        /// The setters are bypassed, so neither ChangePersistenceState nor IsKeyChanged is touched;
        /// note that the baseImponible parameter fills the field impBaseImponible.
        /// </summary>
        public BaseImponible(string empresa, string serie, long nroFactura,
			string tipoIva, decimal baseImponible, decimal porcIva, decimal importeIva,
			decimal porcRecargo, decimal importeRecargo, decimal porcIgic, decimal importeIgic)
		{
			this.empresa = empresa;
            this.serie = serie;
            this.nroFactura = nroFactura;
            this.tipoIva = tipoIva;
            this.impBaseImponible = baseImponible;
            this.porcIva = porcIva;
            this.importeIva = importeIva;
            this.porcRecargo = porcRecargo;
            this.importeRecargo = importeRecargo;
            this.porcIgic = porcIgic;
            this.importeIgic = importeIgic;
		}

        #endregion

        public override bool Equals(object obj)
        {
            // All four keys must match: company, series, invoice number and VAT type. For example,
            // two lines of invoice 42 in series "A" with VAT types "G" and "R" are different
            // objects. The string comparisons are ordinal and case-sensitive, and each needs the
            // field on this side to be non-null.
            return obj is BaseImponible
                && (empresa.Equals(((BaseImponible)obj).empresa) && serie.Equals(((BaseImponible)obj).serie)
                && nroFactura.Equals(((BaseImponible)obj).nroFactura)
            && tipoIva.Equals(((BaseImponible)obj).tipoIva));
        }

        public override int GetHashCode()
        {
            // Sums the hashes of the four identifying fields, so objects equal under Equals share
            // a hash, and the invoice number is hashed through its string form. The int sum wraps
            // on overflow in the default unchecked context. Because addition ignores order,
            // swapping the Empresa and Serie values gives the same hash, which is allowed, since
            // only equal objects are required to collide.
            return empresa.GetHashCode() + serie.GetHashCode() + nroFactura.ToString().GetHashCode()
                + tipoIva.GetHashCode();
        }

        public BaseImponible Clone()
        {
            // The cast assumes the inherited GetClone returns a BaseImponible.
            return (BaseImponible)GetClone();
        }
        
		public override void Copy(BusinessObject objBO)
		{
		    // The cast throws InvalidCastException if objBO is a BusinessObject of another type.
		    BaseImponible objOA = (BaseImponible)objBO;
            // Writing the fields rather than the properties copies all eleven values without
            // calling ChangePersistenceState or setting IsKeyChanged, even when the identity
            // itself changes.
            empresa = objOA.Empresa;
            serie = objOA.Serie;
            nroFactura = objOA.NroFactura;
            tipoIva = objOA.TipoIva;
            impBaseImponible = objOA.ImpBaseImponible;
            porcIva = objOA.PorcIva;
            importeIva = objOA.ImporteIva;
            porcRecargo = objOA.PorcRecargo;
            importeRecargo = objOA.ImporteRecargo;
            porcIgic = objOA.PorcIgic;
            importeIgic = objOA.ImporteIgic;
		}
	}
}
