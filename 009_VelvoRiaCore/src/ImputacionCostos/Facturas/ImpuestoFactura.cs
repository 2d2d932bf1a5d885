/*
 * Holds one tax entry of an invoice: a VAT code, a description, and four independent decimals for
 * amount, taxable base, VAT amount and percentage. Each setter raises OnPropertyChanged only when
 * the value actually differs, and none of them touches persistence state or IsKeyChanged. The
 * Descripcion getter appends the code in brackets, which is why Copy reads the raw field.
 */
namespace VelvoRia.Core.ImputacionCostos.Facturas
{
    public class ImpuestoFactura : BusinessObject
    {
        #region Declaraciones

        private string codigoIva;
        private string descripcion;
        private decimal importe;
        private decimal importeBaseImponible;
        private decimal importeIva;
        private decimal porcentajeIva;
        #endregion

        #region Constructores

        /// <summary>
        /// Strings start empty and amounts start at zero, and this is the only constructor.
        /// </summary>
        public ImpuestoFactura()
        {
            codigoIva = string.Empty;
            descripcion = string.Empty;
            importe = 0;
            importeBaseImponible = 0;
            importeIva = 0;
            porcentajeIva = 0;
        }

        #endregion Constructores

        #region Propiedades

        public string CodigoIva
        {
            get { return codigoIva; }
            set
            {
                if (codigoIva != value)
                {
                    codigoIva = value;
                    OnPropertyChanged("CodigoIva");
                }
            }
        }

        /// <summary>
        /// Propiedad Descripcion.
        /// </summary>
        public string Descripcion
        {
            // The stored text is followed by the current code in brackets: "Tipo general" with
            // CodigoIva "21" gives "Tipo general [21]", and an empty code gives "Tipo general []".
            get { return string.Format("{0} [{1}]", descripcion, CodigoIva); }
            set
            {
                // The comparison is against the raw text. Writing the formatted getter value back
                // therefore counts as a change and stores the brackets inside the text.
                if (descripcion != value)
                {
                    descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }

        public decimal Importe
        {
            get { return importe; }
            set
            {
                if (importe != value)
                {
                    importe = value;
                    OnPropertyChanged("Importe");
                }
            }
        }

        public decimal ImporteIva
        {
            get { return importeIva; }
            set
            {
                if (importeIva != value)
                {
                    importeIva = value;
                    OnPropertyChanged("ImporteIva");
                }
            }
        }

        public decimal ImporteBaseImponible
        {
            get { return importeBaseImponible; }
            set
            {
                if (importeBaseImponible != value)
                {
                    importeBaseImponible = value;
                    OnPropertyChanged("ImporteBaseImponible");
                }
            }
        }

        /// <summary>
        /// No setter derives one amount from another, so ImporteIva is not recomputed when the base
        /// or percentage changes.
        /// </summary>
        public decimal PorcentajeIva
        {
            get { return porcentajeIva; }
            set
            {
                if (porcentajeIva != value)
                {
                    porcentajeIva = value;
                    OnPropertyChanged("PorcentajeIva");
                }
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Copies CodigoIva, descripcion, Importe, the base, the VAT amount and the percentage.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            ImpuestoFactura tmpImpuesto = (ImpuestoFactura)objBO;
            this.CodigoIva = tmpImpuesto.CodigoIva;
            // The private field is read instead of the property, because the property returns
            // "text [code]" and each copy would append another bracketed code.
            this.Descripcion = tmpImpuesto.descripcion;
            this.Importe = tmpImpuesto.Importe;
            this.ImporteBaseImponible = tmpImpuesto.ImporteBaseImponible;
            this.ImporteIva = tmpImpuesto.ImporteIva;
            this.PorcentajeIva = tmpImpuesto.PorcentajeIva;
        }

        #endregion
    }
}
