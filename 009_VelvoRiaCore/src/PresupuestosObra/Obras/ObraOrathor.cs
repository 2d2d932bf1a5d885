/*
 * Extends Obra with accounting, retention and measurement settings for a project. Every setter
 * here marks the object Modified through ChangePersistenceState, but only when the value actually
 * changes. Both constructors write the backing fields directly, so building an object records no
 * change. Copy goes through the setters, so copying marks every differing field as modified.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using EvilAttributes;

using VelvoRia.Utils;

namespace VelvoRia.Core.PresupuestosObra.Obras
{
    /// <summary>
    /// Serialized with references preserved, under the default contract name.
    /// </summary>
    [DataContractAttribute(IsReference = true)]
    public class ObraOrathor : Obra
    {

        #region atributos
        private string cuentaGastos;
        private DateTime devolucionRetenciones;
        private string codigoCuentaVenta;
        private decimal porcIncrMediciones;
        private decimal minimoUnidadesCertificar;
        private string desgloceMediciones;
        private string almacen;

        #endregion

        #region parametros
        #region CuentaGastos

        /// <summary>
        /// Declares a 15-character limit together with the message to report; the setter marks the
        /// object Modified only on an actual change, so re-assigning the same text does nothing.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [DataMember]
        public string CuentaGastos
        {
            get { return cuentaGastos; }
            set { if (cuentaGastos != value) { cuentaGastos = value; ChangePersistenceState(PersistenceStateEnum.Modified, "CuentaGastos"); } }
        }
        #endregion

        #region CodigoCuentaVenta
        [DataMember]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodigoCuentaVenta {
            get { return codigoCuentaVenta; }
            set { if (codigoCuentaVenta != value) { codigoCuentaVenta = value; ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoCuentaVenta"); } }
        }

        
        #endregion

        #region DevolucionRetenciones

        [DataMember]
        public DateTime DevolucionRetenciones
        {
            get { return devolucionRetenciones; }
            set { if (devolucionRetenciones != value) { devolucionRetenciones = value; ChangePersistenceState(PersistenceStateEnum.Modified, "DevolucionRetenciones"); } }
        }
        #endregion

        #region PorcIncrMediciones

        /// <summary>
        /// Declares a six-digit limit on this decimal, with its own message; the setter follows the
        /// same change-only pattern.
        /// </summary>
        [ValidateMaxLength(6, "El largo no puede superar 6 dígitos.")]
        [DataMember]
        public decimal PorcIncrMediciones
        {
            get { return porcIncrMediciones; }
            set { if (porcIncrMediciones != value) { porcIncrMediciones = value; ChangePersistenceState(PersistenceStateEnum.Modified, "PorcIncrMediciones"); } }
        }
        #endregion

        #region MinimoUnidadesCertificar

        /// <summary>
        /// Declares a 12-digit limit on this decimal; the setter follows the same change-only
        /// pattern.
        /// </summary>
        [ValidateMaxLength(12, "El largo no puede superar 12 dígitos.")]
        [DataMember]
        public decimal MinimoUnidadesCertificar
        {
            get { return minimoUnidadesCertificar; }
            set { if (minimoUnidadesCertificar != value) { minimoUnidadesCertificar = value; ChangePersistenceState(PersistenceStateEnum.Modified, "MinimoUnidadesCertificar"); } }
        }
        #endregion

        #region DesgloceMediciones

        /// <summary>
        /// Declares a two-character limit; the setter follows the same change-only pattern.
        /// </summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        [DataMember]
        public string DesgloceMediciones
        {
            get { return desgloceMediciones; }
            set { if (desgloceMediciones != value) { desgloceMediciones = value; ChangePersistenceState(PersistenceStateEnum.Modified, "DesgloceMediciones"); } }
        }

        #endregion

        #region Almacen

        /// <summary>
        /// Declares a one-character limit; the setter follows the same change-only pattern.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string Almacen
        {
            get { return almacen; }
            set { if (almacen != value) { almacen = value; ChangePersistenceState(PersistenceStateEnum.Modified, "Almacen"); } }
        }
        #endregion
        #endregion

        /// <summary>
        /// Fills the fields with empty strings, zeros and DateUtil.MinValue through the fields
        /// rather than the setters, so no persistence state change is raised. formaPagoRetencion is
        /// a base-class field, and codigoCuentaVenta stays null.
        /// </summary>
        public ObraOrathor() : base()
        {
            this.cuentaGastos = string.Empty;
            this.formaPagoRetencion = string.Empty;
            this.devolucionRetenciones = DateUtil.MinValue;
            this.porcIncrMediciones = 0M;
            this.minimoUnidadesCertificar = 0M;
            this.desgloceMediciones = string.Empty;
            this.almacen = string.Empty;
        }

        #region Constructor
        public ObraOrathor(string codigo, string codigoBD, string empresa, string descripcion, string direccion, int codigoPostal, string telefono, string fax, string eMail, bool costoBC3Pasado, bool ventaBC3Pasado, int numeroLineas, DateTime fechaAlta, DateTime finPrevisto, DateTime finReal, int numeroNiveles, int lineasNumeroNiveles, string tipoParteTrabajo, int codigoClientes, int codigoDelegacion, string codigoFormaPago, decimal porcentGtosGrales, decimal porcentGtosFinanc, string cuentaGastos, string nivelCosto, bool capitulosCreados, string tipoIVA, string formaPagoRetencion, string obrEnt, string codigoCuentaVenta, string numeroContrato, string jefeObra, string ayudante, string jefeProduccion, string administrativo, bool segurosSociales, bool certificadoSeguroSocial, bool certificadoHacienda, bool relMensualTrabajador, bool certHaberesONominas, int cierreMedicionAlDia, int entregaFacturasAntesDia, DateTime devolucionRetenciones, decimal porcIncrMediciones, int ultimaLineaDocumentos, decimal minimoUnidadesCertificar, bool entradaMedicCertific, DateTime fechaAdjudicacion, DateTime finObra, DateTime fechaRechazo, string tecnico, string delegacionCliente, string desgloceMediciones, string modelosInformes, string relacionPtos, int obrUniNL, int obrUNL, string almacen, string serieFacturaExceso, string serieFacturaReformado, string tipoCertificacion, string empresaFacturaReformado, string numeracionFacturas, string googleId)
            : base(codigo, codigoBD, empresa, descripcion, direccion, codigoPostal, telefono, fax, eMail, costoBC3Pasado, ventaBC3Pasado, numeroLineas, fechaAlta, finPrevisto, finReal, numeroNiveles, lineasNumeroNiveles, tipoParteTrabajo, codigoClientes, codigoDelegacion, codigoFormaPago, porcentGtosGrales, porcentGtosFinanc, nivelCosto, capitulosCreados, tipoIVA, obrEnt, numeroContrato, jefeObra, ayudante, jefeProduccion, administrativo, segurosSociales, certificadoSeguroSocial, certificadoHacienda, relMensualTrabajador, certHaberesONominas, cierreMedicionAlDia, entregaFacturasAntesDia, ultimaLineaDocumentos, entradaMedicCertific, fechaAdjudicacion, finObra, fechaRechazo, tecnico, delegacionCliente, modelosInformes, relacionPtos, obrUniNL, obrUNL, serieFacturaExceso, serieFacturaReformado, tipoCertificacion, empresaFacturaReformado, numeracionFacturas, googleId)
        {
            // The extra arguments not passed to the base constructor are stored here directly,
            // bypassing the setters and their Modified marking.
            this.cuentaGastos = cuentaGastos;
            this.formaPagoRetencion = formaPagoRetencion;
            this.devolucionRetenciones = devolucionRetenciones;
            this.porcIncrMediciones = porcIncrMediciones;
            this.minimoUnidadesCertificar = minimoUnidadesCertificar;
            this.desgloceMediciones = desgloceMediciones;
            this.codigoCuentaVenta = codigoCuentaVenta;
            this.almacen = almacen;
        }
        #endregion

        #region clone
        /// <summary>
        /// Relies on GetClone returning an ObraOrathor; any other type fails the cast.
        /// </summary>
        public ObraOrathor Clone()
        {
            return (ObraOrathor) this.GetClone();
        }
        #endregion Clone

        #region Copy
        public override void Copy(BusinessObject objBO)
        {
            // The cast runs before base.Copy, so a source that is not an ObraOrathor throws
            // InvalidCastException before anything is copied.
            ObraOrathor eprin = (ObraOrathor)objBO;   
            base.Copy(objBO);

            // Assigned through the setters, so each value that differs from the current one marks
            // the object Modified.
            this.CuentaGastos = eprin.CuentaGastos;
            this.FormaPagoRetencion = eprin.FormaPagoRetencion;
            this.CodigoCuentaVenta = eprin.CodigoCuentaVenta;
            this.DevolucionRetenciones = eprin.DevolucionRetenciones;
            this.PorcIncrMediciones = eprin.PorcIncrMediciones;
            this.MinimoUnidadesCertificar = eprin.MinimoUnidadesCertificar;
            this.DesgloceMediciones = eprin.DesgloceMediciones;
            // Reads the source's backing field, which holds the same value its Almacen property
            // returns.
            this.Almacen = eprin.almacen;

        }

        #endregion
    }
}
