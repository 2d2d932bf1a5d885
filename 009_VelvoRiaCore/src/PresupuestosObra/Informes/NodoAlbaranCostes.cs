using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra.Informes
{
    #region Proxy
    /// <summary>
    /// A supplier cost total for reports. It has no change tracking, so its setters never mark
    /// persistence state.
    /// </summary>
    [DataContract(IsReference = true)]
    public class NodoAlbaranCostes : BusinessObject
    {
        #region Constructor
        ///<summary>
        ///Constructor por defecto de la Clase Nodo.
        ///</summary>
        public NodoAlbaranCostes()
        {
            this.codProveedor = string.Empty;
            this.cifProveedor = string.Empty;
            this.nombreProv = string.Empty;
            // "No delivery note" is stored as year 1, which equals DateTime.MinValue.
            this.fechaUltAlb = new DateTime(1, 1, 1, 0, 0, 0);
            this.importeTotal = 0;
        }
        #endregion

        #region Propiedades
        ///<summary>
        ///Gets or sets Name de la Propiedad "Código Proveedor"
        ///</summary>
        [DataMember]
        public String CodProveedor
        {
            get { return this.codProveedor; }
            set { this.codProveedor = value; }
        }

        ///<summary>
        ///Gets or sets Name de la Propiedad "CIF Proveedor"
        ///</summary>
        [DataMember]
        public String CifProveedor
        {
            get { return this.cifProveedor; }
            set { this.cifProveedor = value; }
        }

        ///<summary>
        ///Gets or sets Name de la Propiedad "Nombre Proveedor"
        ///</summary>
        [DataMember]
        public String NombreProv
        {
            get { return this.nombreProv; }
            set { this.nombreProv = value; }
        }

        ///<summary>
        ///Gets or sets Name de la Propiedad "Fecha último albarán"
        ///</summary>
        [DataMember]
        public DateTime FechaUltAlb
        {
            get { return this.fechaUltAlb; }
            set { this.fechaUltAlb = value; }
        }

        ///<summary>
        ///Gets or sets Name de la Propiedad "Importe Total"
        ///</summary>
        [DataMember]
        public decimal ImporteTotal
        {
            get { return this.importeTotal; }
            set { this.importeTotal = value; }
        }

        #endregion


        #region Methods
        /// <summary>
        /// Copies the fields directly without going through the setters. A different BusinessObject
        /// type throws InvalidCastException.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            NodoAlbaranCostes obj2Copy = (NodoAlbaranCostes)objBO;
            this.codProveedor = obj2Copy.codProveedor;
            this.cifProveedor = obj2Copy.cifProveedor;
            this.nombreProv = obj2Copy.nombreProv;
            this.fechaUltAlb = obj2Copy.fechaUltAlb;
            this.importeTotal = obj2Copy.importeTotal;
        }
        #endregion
        #region Private members

        private String codProveedor;
        private String cifProveedor;
        private String nombreProv;
        private DateTime fechaUltAlb;
        private decimal importeTotal;
        #endregion
    }
    #endregion


}
