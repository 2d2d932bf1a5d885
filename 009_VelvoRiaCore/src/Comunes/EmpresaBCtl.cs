/*
 * Extends Empresa with four extra serialized company fields: payment method, webpage, manual code
 * and active flag. Their setters report a Modified persistence state only when the value actually
 * changes. Copy first copies the base object and then assigns these four fields through their
 * setters, so it triggers the same change tracking. The class also finds delegaciones by code or
 * by the "D" type, moves the "D" mark from one delegacion to another, and builds a display label
 * from denominacion and empCodM.
 */
using EvilAttributes;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VelvoRia.Core.Comunes
{
    [DataContract(IsReference = true, Name = "Company", Namespace = "Core")]
    public class EmpresaBCtl : Empresa
    {
        public const int ERROR_EXISTS_CODEMPRESA = 1;
        public const int ERROR_EXISTS_IDFISCAL = 2;
        public const int ERROR_EXISTS_CODEMPRESA_IDFISCAL = 3;
        public const int ERROR_EXISTS_CODEMPRESA_TEXT = 4;
       
        #region Atributos
       
        private string empFp;
        private string empWww;
        private string empCodM;
        /// <summary>
        /// Starts false; its property setter does not call ChangePersistenceState, so changing it
        /// never marks the object Modified.
        /// </summary>
        private bool isEmpresaAsociada = false;
        /// <summary>
        /// New instances start active; only changes made through Activo are tracked.
        /// </summary>
        private bool activo=true;
        /// <summary>
        /// Holds the last computed or assigned label. EmpresaToString only overwrites it when
        /// empCodM is non-empty, so with no manual code it returns this stored value, which starts
        /// empty.
        /// </summary>
        private string empresaToString = string.Empty;

        #endregion

        #region Constructores y Destructores
        /*************************************************************
         * CONSTRUCTORES Y DESTRUCTORES
         ************************************************************/
        public EmpresaBCtl()
            : base()
        {
        }

        public EmpresaBCtl(string codEmpresa, long contadorGI, long contReservas, string denominacion, int nroLineasCabecera, string datosFiscalesFactura,
                            int nroCopias, string domicilio, long codPostal, string cif, string telefono, string fax, string eMail, int serialConfiguracionCta,
                            int serialConfiguracionCPagos, string notario, long codPostalNotario, System.DateTime fechaConstitucion, string nroProtocolo,
                            string registroMercantil, string ivaNormal, string ivaReducido, decimal cambioEuro, string promocionVentas, string apoderadoPorDefecto,
                            string empresaApoderado, int rojo, int verde, int azul, long contAlbaranesVta, long contAlbaranDeCompra, int mesPetDeclRenta,
                            int mesesPreavisoFinContrato, int mesesPreavisoActRenta, string ctaClienteAlquiler, long contadorPedidos, string cuentaCliente,
                            string contabilizacionEscrituras, string logotipoEnInformesSN, long contVtaInmovilizado, string gastosDePersonal,
                            string codigoArticulo, string paisDeEmpresa, string ultPrecioCompraArtProve, string emcGPse, string emdGPse, string emcGPsa,
                            string emdGPsa, string calEfect, string cvEfect, string monedaLegal)
            : base(codEmpresa, contadorGI, contReservas, denominacion, nroLineasCabecera, datosFiscalesFactura, nroCopias, domicilio, codPostal, cif,
                   telefono, fax, eMail, serialConfiguracionCta, serialConfiguracionCPagos, notario, codPostalNotario, fechaConstitucion, nroProtocolo,
                   registroMercantil, ivaNormal, ivaReducido, cambioEuro, promocionVentas, apoderadoPorDefecto, empresaApoderado, rojo, verde, azul,
                   contAlbaranesVta, contAlbaranDeCompra, mesPetDeclRenta, mesesPreavisoFinContrato, mesesPreavisoActRenta, ctaClienteAlquiler,
                   contadorPedidos, cuentaCliente, contabilizacionEscrituras, logotipoEnInformesSN, contVtaInmovilizado, gastosDePersonal, codigoArticulo,
                   paisDeEmpresa, ultPrecioCompraArtProve, emcGPse, emdGPse, emcGPsa, emdGPsa, calEfect, cvEfect, monedaLegal)
        {
        }

        #endregion


        /*************************************************************
         *  PROPIEDADES
         ************************************************************/
        #region Propiedades

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [DataMember( Name="PaymentMethodDefault", Order=30)]
        public String EmpFp
        {
            get { return empFp; }
            set
            {
                // Assigning a value equal to the current one is a no-op, so an unchanged object is
                // not reported as Modified; the same pattern guards EmpWww, EmpCodM and Activo.
                if (empFp != value)
                {
                    empFp = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EmpFp");
                }
            }
        }		

        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        [DataMember( Name="Webpage", Order=20)]
        public String EmpWww
        {
            get { return empWww; }
            set
            {
                if (empWww != value)
                {
                    empWww = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EmpWww");
                }
            }
        }

        /// <summary>
        /// Auto-property with no change tracking, and Copy does not copy it.
        /// </summary>
        [DataMember( Name="User", Order=40)]
        public String Usuario { get; set; }

        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        [DataMember( Name="ManualCode", Order=10)]
        public String EmpCodM
        {
            get { return empCodM; }
            set
            {
                if (empCodM != value)
                {
                    empCodM = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EmpCodM");
                }
            }
        }

        [DataMember( Name="Active", Order=50)]
        public bool Activo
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

        #endregion

        #region Comportamiento

        public override bool IsValid()
        {
            return base.IsValid();
        }

        public override bool Equals(object obj)
        {
            // Requires the same subclass in addition to whatever base.Equals compares, so a plain
            // Empresa never equals an EmpresaBCtl.
            return obj is EmpresaBCtl && base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // The hash depends only on CodEmpresa, so equal instances must share CodEmpresa for
            // hashed collections to find them.
            return this.CodEmpresa.GetHashCode();
        }

        public EmpresaBCtl Clone()
        {
            // Casts the result of GetClone to EmpresaBCtl.
            return (EmpresaBCtl)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            base.Copy(objBO);

            // base.Copy has already run at this point, so a non-EmpresaBCtl argument throws
            // InvalidCastException after the base fields were copied.
            EmpresaBCtl objCompany = (EmpresaBCtl)objBO;

            // Going through the setters rather than the fields means each differing value calls
            // ChangePersistenceState on this instance.
            this.EmpFp = objCompany.EmpFp;
            this.EmpWww = objCompany.EmpWww;
            this.EmpCodM = objCompany.EmpCodM;
            this.Activo = objCompany.Activo;
        }


        #endregion

        [DataMember]
        public String CodigoPostalAlfanumerico { get; set; }

        [DataMember]
        public String NomProvinciaEmpresa { get; set; }

      

        /// <summary>
        /// Obtiene la delegacion predeterminada (tipo "D").
        /// </summary>
        /// <returns>delegacion predeterminada, si no encuentra devuelve null</returns>
        public Delegacion getDelegacionPredeterminada()
        {
            if (delegaciones != null)
            {
                // Returns the first delegacion whose Tipo is "D", even if several carry it.
                // Returns null when the collection is null or none matches.
                foreach (Delegacion delegacion in delegaciones)
                {
                    if (delegacion.Tipo == "D") /* DELEGACION_PREDETERMINADA */
                        return delegacion;
                }
            }

            return null;
        }

        public void setDelegacionPredeterminada(int codDelegacion)
        {
            if (delegaciones != null)
            {
                // Example: with codes 1, 2 and 3, calling with 2 leaves Tipo values " ", "D", " ".
                // An unknown code blanks all of them, and duplicate codes each receive "D".
                foreach (Delegacion delegacion in delegaciones)
                {
                    if (delegacion.Codigo == codDelegacion)
                    {
                        delegacion.Tipo = "D"; /* DELEGACION_PREDETERMINADA */
                    }
                    else
                    {
                        delegacion.Tipo = " ";
                    }
                }
            }
        }

        public Delegacion getDelegacion(int codigoDelegacion)
        {
            if (delegaciones != null)
            {
                // A linear scan that returns the first delegacion with the matching Codigo.
                // Returns null when there is none or the collection is null.
                foreach (Delegacion delegacion in delegaciones)
                    if (delegacion.Codigo == codigoDelegacion)
                        return delegacion;
            }

            return null;
        }

        [DataMember( Name="ContainAssociatedData", Order=70)]
        public bool IsEmpresaAsociada
        {
            get { return isEmpresaAsociada; }
            set { isEmpresaAsociada = value; }
        }

        [DataMember( Name="CompanyAndCode", Order=60)]
        public String EmpresaToString
        {
            get
            {
                // Example: denominacion "Norte" and empCodM "A1" give "Norte [A1]". An empty
                // denominacion gives "[A1]". An empty empCodM leaves the stored label unchanged.
                if (!String.IsNullOrEmpty(denominacion) && !String.IsNullOrEmpty(empCodM))
                {
                    empresaToString = denominacion + " [" + empCodM + "]";
                }
                else if (!String.IsNullOrEmpty(empCodM))
                {
                    empresaToString = "[" + empCodM + "]";
                }

                return empresaToString;
            }

            // A value assigned here is replaced on the next read whenever empCodM is non-empty,
            // and is kept only while it is empty.
            set { empresaToString = value; }
        }
    }
}
