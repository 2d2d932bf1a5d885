/*
 * Holds one unidad de obra line of a report, listed under its capitulo. The line has codes and
 * descriptions, a unit of measure, a sale price, quantity and amount pairs for presupuesto,
 * certified, produced, pending certification and acopio, and four HF amounts. Values arrive
 * through the long constructor or through the property setters, and nothing computes an amount
 * from quantity and price. The long constructor fills only two of the four HF amounts, and Copy
 * changes nothing.
 */
using EvilAttributes;
using System.Runtime.Serialization;

namespace VelvoRia.Core.PresupuestosObra.Informes
{
    /// <summary>
    /// IsReference with no Namespace, so the contract uses the default namespace built from the CLR
    /// namespace, unlike the indicator nodes that use "Core".
    /// </summary>
    [DataContractAttribute(IsReference = true)]
    public class NodoInformeCPCAUnidadObra : BusinessObject
    {
        #region Campos

        /// <summary>
        /// The code and description fields carry no validation attributes, unlike those in the
        /// indicator nodes.
        /// </summary>
        private string codCapitulo;
        private string descCapitulo;
        private string codUnidadObra;
        private string descUnidadObra;
        private string unidMedida;
        /// <summary>
        /// Each cant field has a matching imp field for the same stage, and the two are set
        /// separately.
        /// </summary>
        private decimal precioVenta;
        private decimal cantPresup;
        private decimal impPresup;
        private decimal cantCerti;
        private decimal impCerti;
        private decimal cantProduc;
        private decimal impProduc;
        private decimal cantPendCerti;
        private decimal impPendCerti;
        private decimal cantAcopio;
        private decimal impAcopio;

        /// <summary>
        /// The long constructor sets only precioVentaHF and impCertifHF of these four.
        /// </summary>
        private decimal precioVentaHF;
        private decimal impCertifHF;
        private decimal impProducHF;
        private decimal impStockHF;

        #endregion

        #region Constructores

        /// <summary>
        /// Sets every string to empty and all fifteen amounts to zero.
        /// </summary>
        public NodoInformeCPCAUnidadObra()
        {
            codCapitulo = string.Empty;
            descCapitulo = string.Empty;
            codUnidadObra = string.Empty;
            descUnidadObra = string.Empty;
            unidMedida = string.Empty;

            precioVenta = 0;
            cantPresup = 0;
            impPresup = 0;
            cantCerti = 0;
            impCerti = 0;
            cantProduc = 0;
            impProduc = 0;
            cantPendCerti = 0;
            impPendCerti = 0;
            cantAcopio = 0;
            impAcopio = 0;

            precioVentaHF = 0;
            impCertifHF = 0;
            impProducHF = 0;
            impStockHF = 0;


        }

        /// <summary>
        /// precioPreHF goes to precioVentaHF and impPreHF to impCertifHF, while impProducHF and
        /// impStockHF keep the decimal default of zero. Arguments are stored as given, so impPresup
        /// is not checked against cantPresup times precioVenta.
        /// </summary>
        public NodoInformeCPCAUnidadObra(string codCapitulo, string descCapitulo, string codUnidadObra, string descUnidadObra, string unidMedida,
                                 decimal precioVenta, decimal cantPresup, decimal impPresup, decimal cantCerti, decimal impCerti, decimal cantProduc,
                                 decimal impProduc, decimal cantPendCerti, decimal impPendCerti, decimal cantAcopio, decimal impAcopio,
                                 decimal precioPreHF, decimal impPreHF)
        {
            this.codCapitulo = codCapitulo;
            this.descCapitulo = descCapitulo;
            this.codUnidadObra = codUnidadObra;
            this.descUnidadObra = descUnidadObra;
            this.unidMedida = unidMedida;

            this.precioVenta = precioVenta;
            this.cantPresup = cantPresup;
            this.impPresup = impPresup;
            this.cantCerti = cantCerti;
            this.impCerti = impCerti;
            this.cantProduc = cantProduc;
            this.impProduc = impProduc;
            this.cantPendCerti = cantPendCerti;
            this.impPendCerti = impPendCerti;
            this.cantAcopio = cantAcopio;
            this.impAcopio = impAcopio;

            this.precioVentaHF = precioPreHF;
            this.impCertifHF = impPreHF;
           

        }

        #endregion

        #region Propiedades

        [DataMember]
        public string CodCapitulo
        {
            get { return codCapitulo; }
            set { codCapitulo = value; }

        }

        [DataMember]
        public string DescCapitulo
        {
            get { return descCapitulo; }
            set { descCapitulo = value; }

        }

        [DataMember]
        public string CodUnidadObra
        {
            get { return codUnidadObra; }
            set { codUnidadObra = value; }

        }

        [DataMember]
        public string DescUnidadObra
        {
            get { return descUnidadObra; }
            set { descUnidadObra = value; }

        }

        /// <summary>
        /// Exposes unidMedida under the name UnidadMedida, which is also its data member name when
        /// serialized.
        /// </summary>
        [DataMember]
        public string UnidadMedida
        {
            get { return unidMedida; }
            set { unidMedida = value; }

        }

        [DataMember]
        public decimal PrecioVenta
        {
            get { return precioVenta; }
            set { precioVenta = value; }
        }

        [DataMember]
        public decimal CantPresup
        {
            get { return cantPresup; }
            set { cantPresup = value; } 
        }

        [DataMember]
        public decimal ImpPresup
        {
            get { return impPresup; }
            set { impPresup = value; }  
        }

        [DataMember]
        public decimal CantCerti
        {
            get { return cantCerti; }
            set { cantCerti = value; }
        }

        [DataMember]
        public decimal ImpCerti
        {
            get { return impCerti; }
            set { impCerti = value; }
        }      
     
        [DataMember]
        public decimal CantProduc
        {
            get { return cantProduc; }
            set { cantProduc = value; }
        }

        [DataMember]
        public decimal ImpProduc
        {
            get { return impProduc; }
            set { impProduc = value; }
        } 
      
        [DataMember]
        public decimal CantPendCerti
        {
            get { return cantPendCerti; }
            set { cantPendCerti = value; }
        }

        [DataMember]
        public decimal ImpPendCerti
        {
            get { return impPendCerti; }
            set { impPendCerti = value; }
        }
              
        [DataMember]
        public decimal CantAcopio
        {
            get { return cantAcopio; }
            set { cantAcopio = value; }
        }

        [DataMember]
        public decimal ImpAcopio
        {
            get { return impAcopio; }
            set { impAcopio = value; }
        }
             
        [DataMember]
        public decimal ImpCertifHF
        {
            get { return impCertifHF; }
            set { impCertifHF = value; }
        }

        [DataMember]
        public decimal PrecioVentaHF
        {
            get { return precioVentaHF; }
            set { precioVentaHF = value; }
        }

        

        /// <summary>
        /// This setter and ImpStockHF's are the only ways to give those two amounts a value other
        /// than zero.
        /// </summary>
        [DataMember]
        public decimal ImpProducHF
        {
            get { return impProducHF; }
            set { impProducHF = value; }
        }        
   
        [DataMember]
        public decimal ImpStockHF
        {
            get { return impStockHF; }
            set { impStockHF = value; }
        }

        #endregion

        #region Metodos Protegidos

        /// <summary>
        /// Empty: calling Copy does not read objBO and leaves every field of this node unchanged,
        /// so null or another type passes without an exception.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            
        }

        #endregion
    }
}
