/*
 * Extends Obra with the presentation and selection state that a WCF client sees for a project,
 * serialized as the "Project" data contract. Several computed or auto-implemented properties hold
 * descriptive "description [code]" strings. The CodigoMonedaEmpresa, PresupuestoCosto and
 * PresupuestoVenta setters keep each Presupuesto's ObrTPreCos and ObrTPreCer flags and currency in
 * step, matching budgets by TPreCod. createItemsPresupuestos reads those flags back from
 * PresupuestosBCtl to build a pick list and select ControlCosto and Certificacion, then resets the
 * persistence state. Estado is derived on every read from the five project dates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;


using System.Runtime.Serialization;
using System.ServiceModel;

using VelvoRia.Utils;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Obras;



namespace VelvoRia.Core.PresupuestosObra.Obras
{
    /// <summary>
    /// IsReference = true keeps shared object references intact when serialized; the DataMember
    /// Name values below are the wire names clients use, not the C# property names.
    /// </summary>
    [DataContractAttribute(IsReference = true, Name = "Project", Namespace = "Core")]
    public class ObraBCtl : Obra
    {

        public const string ESTADO_TODAS = "1";

        /// <summary>
        /// Backing store for PresupuestosBCtl; createItemsPresupuestos enumerates it, so it must be
        /// assigned before that call.
        /// </summary>
        protected BusinessContainer<PresupuestoBCtl> presupuestosbctl;
        /// <summary>
        /// Stays null until createItemsPresupuestos builds it; there is no setter.
        /// </summary>
        private ObservableCollection<KeyValuePair<string, string>> itemsPresupuestos;
        private string presupCod;
        private decimal totalPresupCentroCosto;
        private decimal totalPresupCertificacion;
        protected string _descripcionobra_codigoobra;

        /// <summary>
        /// Set through PresupuestoCosto, including from the CodigoMonedaEmpresa setter when it
        /// finds the budget flagged ObrTPreCos.
        /// </summary>
        private Presupuesto _PresupuestoCosto;
        private Presupuesto _PresupuestoVenta;


        protected string _estado;
        protected string _AuxEstado;
        /// <summary>
        /// Starts true for every new instance.
        /// </summary>
        private bool bAccesoValido = true;
        /// <summary>
        /// Both pairs start with an empty key, so the key-comparing setters ignore a later
        /// assignment of another empty-key pair until a real selection has been made.
        /// </summary>
        private KeyValuePair<string, string> controlCosto = new KeyValuePair<string, string>(string.Empty, string.Empty);
        private KeyValuePair<string, string> certificacion = new KeyValuePair<string, string>(string.Empty, string.Empty);
        private string monedaCertificacion = string.Empty;
        private string titulo = string.Empty;
        protected string _CodigoMonedaEmpresa = string.Empty;
        protected string _DescripcionMonedaEmpresa = string.Empty;

        public ObraBCtl()
            : base()
        {
        }

        public ObraBCtl(string codigo, string codigoBD, string empresa, string descripcion, string direccion, int codigoPostal, string telefono, string fax, string eMail, bool costoBC3Pasado, bool ventaBC3Pasado, int numeroLineas, DateTime fechaAlta, DateTime finPrevisto, DateTime finReal, int numeroNiveles, int lineasNumeroNiveles, string tipoParteTrabajo, int codigoClientes, int codigoDelegacion, string codigoFormaPago, decimal porcentGtosGrales, decimal porcentGtosFinanc, string nivelCosto, bool capitulosCreados, string tipoIVA, string obrEnt, string numeroContrato, string jefeObra, string ayudante, string jefeProduccion, string administrativo, bool segurosSociales, bool certificadoSeguroSocial, bool certificadoHacienda, bool relMensualTrabajador, bool certHaberesONominas, int cierreMedicionAlDia, int entregaFacturasAntesDia, int ultimaLineaDocumentos, bool entradaMedicCertific, DateTime fechaAdjudicacion, DateTime finObra, DateTime fechaRechazo, string tecnico, string delegacionCliente, string modelosInformes, string relacionPtos, int obrUniNL, int obrUNL, string serieFacturaExceso, string serieFacturaReformado, string tipoCertificacion, string empresaFacturaReformado, string numeracionFacturas, string googleId)
            : base(codigo, codigoBD, empresa, descripcion, direccion, codigoPostal, telefono, fax, eMail, costoBC3Pasado, ventaBC3Pasado, numeroLineas, fechaAlta, finPrevisto, finReal, numeroNiveles, lineasNumeroNiveles, tipoParteTrabajo, codigoClientes, codigoDelegacion, codigoFormaPago, porcentGtosGrales, porcentGtosFinanc, nivelCosto, capitulosCreados, tipoIVA, obrEnt, numeroContrato, jefeObra, ayudante, jefeProduccion, administrativo, segurosSociales, certificadoSeguroSocial, certificadoHacienda, relMensualTrabajador, certHaberesONominas, cierreMedicionAlDia, entregaFacturasAntesDia, ultimaLineaDocumentos, entradaMedicCertific, fechaAdjudicacion, finObra, fechaRechazo, tecnico, delegacionCliente, modelosInformes, relacionPtos, obrUniNL, obrUNL, serieFacturaExceso, serieFacturaReformado, tipoCertificacion, empresaFacturaReformado, numeracionFacturas, googleId)
        {

        }

        #region Propiedad AccesoValido
        public bool AccesoValido
        {
            get { return bAccesoValido; }
            set { bAccesoValido = value; }
        }
        #endregion

        #region Propiedad Descripcion_Obra_Codigo
        [DataMember(Order = 10, Name = "readonly_ProjectDescription")]
        public string DescripcionObra_CodigoObra
        {
            get
            {
                // Rebuilt on every read, so a value assigned through the setter is overwritten on
                // the next get; e.g. Descripcion "Puente" and ObrCodM "P01" give "Puente [P01]".
                _descripcionobra_codigoobra = this.Descripcion + " [" + this.ObrCodM + "]";
                return _descripcionobra_codigoobra;

            }
            set
            {
                _descripcionobra_codigoobra = value;
            }
        }
        #endregion

        #region Propiedad Descripcion Empresa Codigo Empresa
        [DataMember(Order = 20, Name = "readonly_CompanyDescription")]
        public string DescripcionEmpresa_CodigoEmpresa{
            get;
            set;
        }
        #endregion

        #region Propiedad Codigo Moneda Empresa

        [DataMember(Order = 30, Name = "CostCurrency")]
        public string CodigoMonedaEmpresa
        {
            get
            {
                return _CodigoMonedaEmpresa;
            }
            set
            {
                // Acts only on a real change. It then walks every budget: the cost budget always
                // takes the new currency and becomes PresupuestoCosto. The certification budget
                // becomes PresupuestoVenta and takes the currency only if its ObrMonPC is blank,
                // as does any other budget. ObrMonPC is trimmed, so it must not be null here.
                if (_CodigoMonedaEmpresa != value)
                {
                    _CodigoMonedaEmpresa = value;
                    OnPropertyChanged("CodigoMonedaEmpresa");
                    foreach (Presupuesto pres in this.Presupuestos)
                    {
                        if (pres.ObrTPreCos)
                        {
                            pres.EmMonCod = value;
                            pres.ObrMonPC = value;
                            // Runs the PresupuestoCosto setter inside this loop, which re-flags
                            // every budget by TPreCod and stamps the matching ones with the
                            // company currency. Only budget properties change, not the collection,
                            // so the enumeration continues.
                            this.PresupuestoCosto = pres;
                        }
                        else if (pres.ObrTPreCer)
                        {
                            // Assigned before the currency check, so the certification budget is
                            // selected whether or not its currency is filled in.
                            this.PresupuestoVenta = pres;
                            if (string.IsNullOrEmpty(pres.ObrMonPC.Trim()))
                            {
                                pres.EmMonCod = value;
                                pres.ObrMonPC = value;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(pres.ObrMonPC.Trim()))
                            {
                                pres.EmMonCod = value;
                                pres.ObrMonPC = value;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Propiedad Descripcion Moneda Codigo Moneda
        [DataMember(Order = 40, Name = "readonly_CostCurrencyDescription")]
        public string DescripcionMoneda_CodigoMoneda{
            get;
            set;
        }

        #endregion

        #region Propiedad Descripcion Moneda Codigo Moneda Empresa

        [DataMember(Order = 50, Name = "readonly_CostCurrencyDescription2")]
        public string DescripcionMonedaEmpresa
        {
            get
            {
                return this._DescripcionMonedaEmpresa;
            }
            set
            {
                if (this._DescripcionMonedaEmpresa != value)
                {
                    this._DescripcionMonedaEmpresa = value;
                    this.OnPropertyChanged("DescripcionMonedaEmpresa");
                }
            }
        }
        #endregion


        #region Propiedad Nombre Cliente Codigo Cliente
        [DataMember(Order = 60, Name = "readonly_ClientDescription")]
        public string NombreCliente_CodigoCliente{
            get;
            set;
        }

        #endregion

        #region Propiedad Pais Codigo Pais

        [DataMember(Order = 70, Name = "readonly_CountryDescription")]
        public string Pais_CodigoPais{
            get;
            set;
        }
        #endregion


        #region Propiedad Presupuesto a Costo
        [DataMember(Order = 80, Name = "readonly_EstimateCostDescription")]
        public string PresupuestoACosto
        {
            get;
            set;
        }

        #endregion


        #region Propiedad Presupuesto a Venta
        [DataMember(Order = 90, Name = "readonly_EstimateSaleDescription")]
        public string PresupuestoAVenta
        {
            get;
            set;
        }

        #endregion

        #region Propiedad Presupuesto a Costo Nuevo
        [DataMember(Order = 100, Name = "EstimateCost")]
        public Presupuesto PresupuestoCosto
        {
            get
            {
                return this._PresupuestoCosto;
            }
            set
            {
                // On a non-null value, ObrTPreCos is cleared on every budget and set only on those
                // whose TPreCod equals the new one, which also take the company currency. With
                // budgets A and B, assigning B leaves A false and B true. Assigning null only
                // drops the reference and leaves the flags as they were.
                this._PresupuestoCosto = value;
                if (value != null)
                {
                    foreach (Presupuesto pres in this.Presupuestos)
                    {
                        pres.ObrTPreCos = false;
                        if (pres.TPreCod== value.TPreCod)
                        {
                            pres.ObrTPreCos = true;
                            pres.ObrMonPC = this.CodigoMonedaEmpresa;
                        }

                    }
                    // The assigned object itself is stamped too, even when it is not one of the
                    // entries in Presupuestos.
                    this._PresupuestoCosto.ObrMonPC = this.CodigoMonedaEmpresa;
                }
            }
        }

        #endregion

        #region Propiedad Presupuesto a Venta
        [DataMember(Order = 110, Name = "EstimateSale")]
        public Presupuesto PresupuestoVenta
        {
            get
            {
                return this._PresupuestoVenta;
            }
            set
            {
                // Same flag handling as PresupuestoCosto, but on ObrTPreCer and without touching
                // any currency.
                this._PresupuestoVenta = value;
                if (value != null)
                {
                    foreach (Presupuesto pres in this.Presupuestos)
                    {
                        pres.ObrTPreCer= false;
                        if (pres.TPreCod== value.TPreCod)
                        {
                            pres.ObrTPreCer = true;
                        }

                    }
                }
            }
        }

        #endregion

        #region Estado
        /// <summary>
        /// The five dates are tested in this order on every read, and the first match wins. Only
        /// FechaAdjudicacion set gives "Adjudicado pendiente de inicio"; FechaAlta and FinObra set
        /// with no FechaRechazo gives "Finalizado". If no branch matches, e.g. FechaRechazo
        /// together with FechaAlta, the last stored _estado is returned.
        /// </summary>
        [DataMember(Order = 5, Name = "readonly_Status")]
        public string Estado{
            get
            {
                if (DateUtil.IsNulo(this.FinPrevisto) && DateUtil.IsNulo(this.FechaAdjudicacion) && DateUtil.IsNulo(this.FechaRechazo) && DateUtil.IsNulo(this.FechaAlta) && DateUtil.IsNulo(this.FinObra))
                {
                    _estado = "En estudio";
                }
                else if (!DateUtil.IsNulo(this.FinPrevisto) && DateUtil.IsNulo(this.FechaAdjudicacion) && DateUtil.IsNulo(this.FechaRechazo) && DateUtil.IsNulo(this.FechaAlta) && DateUtil.IsNulo(this.FinObra))
                {
                    _estado = "Pendiente de Adjudicación";
                }
                else if (!DateUtil.IsNulo(this.FechaAdjudicacion) && DateUtil.IsNulo(this.FechaRechazo) && DateUtil.IsNulo(this.FechaAlta) && DateUtil.IsNulo(this.FinObra))
                {
                    _estado = "Adjudicado pendiente de inicio";
                }
                else if (DateUtil.IsNulo(this.FechaRechazo) && !DateUtil.IsNulo(this.FechaAlta) && DateUtil.IsNulo(this.FinObra))
                {
                    _estado = "En Ejecución";
                }
                else if (DateUtil.IsNulo(this.FechaRechazo) && !DateUtil.IsNulo(this.FechaAlta) && !DateUtil.IsNulo(this.FinObra))
                {
                    _estado = "Finalizado";
                }
                else if (!DateUtil.IsNulo(this.FechaRechazo) && DateUtil.IsNulo(this.FechaAlta) && DateUtil.IsNulo(this.FinObra))
                {
                    _estado = "No Adjudicados";
                }
                return _estado;
            }
            set
            {
                _estado = value;
            }
        }

        /// <summary>
        /// Plain holder; notifyChanges raises PropertyChanged for it, because its setter does not.
        /// </summary>
        public string AuxEstado
        {
            get { return _AuxEstado; }
            set { _AuxEstado = value; }
        }
        #endregion

        #region CodigoPostalAlfanumerico

        [DataMember(Order = 130, Name = "readonly_PostCodeName")]
        public string CodigoPostalAlfanumerico{
            get;
            set;
        }
        #endregion

        #region CodigoPoblacion
        [DataMember(Order = 140, Name = "readonly_CityCode")]
        public string CodigoPoblacion{
            get;
            set;
        }

        #endregion

        #region Provincia_CodigoProvincia
        [DataMember(Order = 150, Name = "readonly_StateCode")]
        public string Provincia_CodigoProvincia{
            get;
            set;
        }
        #endregion

        #region EmpresaDesc
        public string EmpresaDesc { 
            get; 
            set; 
        }
        #endregion

        #region ClienteDesc
        public string ClienteDesc { 
            get; 
            set; 
        }
        #endregion

        #region MaestroDesc
        public string MaestroDesc { 
            get; 
            set; 
        }
        #endregion

        #region Usuario
        [DataMember(Order = 310, Name = "CurrentUser")]
        public string Usuario{ 
            get; 
            set; 
        }
        #endregion

        #region CodigoClientesStr
        /// <summary>
        /// A client code of 0 reads as an empty string. The setter parses with TryParse, so empty
        /// or non-numeric text stores 0; "42" stores 42, and "abc" stores 0 and then reads back as
        /// "".
        /// </summary>
        public string CodigoClientesStr { 
            get
            {
                string cod = string.Empty;
                if (this.CodigoClientes != 0)
                {
                    cod = this.CodigoClientes.ToString();
                }
                return cod;
            }set
            {
                int cod = 0;
                int.TryParse(value,out cod);
                this.CodigoClientes = cod;
            }
        }
        #endregion

        #region CanEditEmpresa
        [DataMember(Order = 170, Name = "readonly_CanEditCompany")]
        public bool CanEditEmpresa{
            get;
            set;
        }
        #endregion

        #region CanEditControlCosto

        [DataMember(Order = 180, Name = "readonly_CanEditCostManagement")]
        public bool CanEditControlCosto{
            get;
            set;
        }
        #endregion

        #region CanEditCertificacion

        [DataMember(Order = 190, Name = "readonly_CanEditCertification")]
        public bool CanEditCertificacion{
            get;
            set;
        }
        #endregion

        #region ControlCostoKey

        [DataMember(Order = 200, Name = "CostManagementId")]
        public string ControlCostoKey{
            get;
            set;
        }
        /// <summary>
        /// Only the keys are compared, so a pair with the same key but different display text is
        /// ignored. A real change copies the key into the serialized ControlCostoKey and marks the
        /// object Modified. Setting ControlCostoKey directly does not update this pair.
        /// </summary>
        public KeyValuePair<string, string> ControlCosto
        {
            get
            {
                return this.controlCosto;
            }
            set
            {
                if (this.controlCosto.Key != value.Key)
                {
                    this.controlCosto = value;
                    this.ControlCostoKey = value.Key;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ControlCosto");
                }
            }
        }
        #endregion

        #region CertificacionKey

        [DataMember(Order = 210, Name = "CertificationId")]
        public string CertificacionKey{
            get;
            set;
        }
        /// <summary>
        /// Mirrors ControlCosto: key-only comparison, copies the key into CertificacionKey and
        /// marks the object Modified.
        /// </summary>
        public KeyValuePair<string, string> Certificacion{
            get
            {
                return this.certificacion;
            }
            set
            {
                if (this.certificacion.Key != value.Key)
                {
                    this.certificacion = value;
                    this.CertificacionKey = value.Key;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Certificacion");
                }
            }
        }

        #endregion

        #region MonedaCertificacion

        /// <summary>
        /// Marks the object Modified only when the text actually differs.
        /// </summary>
        [DataMember(Order = 220, Name = "CertificationCurrency")]
        public string MonedaCertificacion{
            get
            {
                return this.monedaCertificacion;
            }
            set
            {
                if (this.monedaCertificacion != value)
                {
                    this.monedaCertificacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "MonedaCertificacion");
                }
            }
        }
        #endregion

        #region ItemsPresupuestos
        /// <summary>
        /// Null until createItemsPresupuestos or createItemsPresupuestosNew has run.
        /// </summary>
        public ObservableCollection<KeyValuePair<string, string>> ItemsPresupuestos
        {
            get
            {
                return this.itemsPresupuestos;
            }
        }

        /// <summary>
        /// Rebuilds the pick list with a blank first entry, then adds one "description [code]"
        /// entry per budget. The budgets flagged ObrTPreCos and ObrTPreCer become ControlCosto and
        /// Certificacion; if several are flagged, the last one wins. When budgets exist but none is
        /// flagged, the previous selection is kept.
        /// </summary>
        public void createItemsPresupuestos()
        {
            this.itemsPresupuestos = new ObservableCollection<KeyValuePair<string, string>>();
            this.itemsPresupuestos.Add(new KeyValuePair<string, string>(string.Empty, string.Empty));
            // Defaults to the company currency; a flagged certification budget below replaces it
            // with its own ObrMonPC.
            this.MonedaCertificacion = this.CodigoMonedaEmpresa;
            if (this.PresupuestosBCtl.Count == 0)
            {
                // With no budgets both selections are reset to empty pairs; because the setters
                // compare keys, this clears any earlier non-empty choice.
                this.Certificacion = new KeyValuePair<string, string>(string.Empty, string.Empty);
                this.ControlCosto = new KeyValuePair<string, string>(string.Empty, string.Empty);
            }
            else
            {
                foreach (PresupuestoBCtl preBC in this.PresupuestosBCtl)
                {
                    this.itemsPresupuestos.Add(new KeyValuePair<string, string>(preBC.TPreCod, preBC.TPreDes + " [" + preBC.TPreCod + "]"));
                    if (preBC.ObrTPreCos){
                        this.ControlCosto = new KeyValuePair<string, string>(preBC.TPreCod, preBC.TPreDes + " [" + preBC.TPreCod + "]");
                    }
                    if (preBC.ObrTPreCer)
                    {
                        this.Certificacion = new KeyValuePair<string, string>(preBC.TPreCod, preBC.TPreDes + " [" + preBC.TPreCod + "]");
                        this.MonedaCertificacion = preBC.ObrMonPC;
                    }
                }
            }
            // Called last so that the Modified state raised by the setters above is discarded and
            // merely loading the list does not count as an edit.
            this.setUnchanged();
        }

        /// <summary>
        /// Builds the list as usual and then marks the object as new, overriding the unchanged
        /// state set by createItemsPresupuestos.
        /// </summary>
        public void createItemsPresupuestosNew()
        {
            this.createItemsPresupuestos();
            this.setNew();
        }

        #endregion

        #region Titulo
        [DataMember(Order = 6, Name = "readonly_Title")]
        public string Titulo
        {
            get
            {
                // A blank or whitespace description shows the "<Nombre>" placeholder; Descripcion
                // is trimmed, so it must not be null. Otherwise the result matches
                // DescripcionObra_CodigoObra.
                if (string.IsNullOrEmpty(this.Descripcion.Trim()))
                {
                    this.titulo = "<Nombre>";
                }
                else
                {
                    this.titulo = this.Descripcion + " [" + this.ObrCodM + "]";
                }
                return this.titulo;
            }
            set
            {
                this.titulo = value;
            }
        }
        #endregion

        #region PresupCod

        [DataMember(Order = 240, Name = "EstimateCode")]
        public string PresupCod
        {
            get
            {
                return this.presupCod;
            }
            set
            {
                this.presupCod = value;
            }
        }
        #endregion

        #region DescripcionVersion

        [DataMember(Order = 250, Name = "Version")]
        public string DescripcionVersion{
            get;
            set;
        }
        #endregion

        #region IdVersion

        [DataMember(Order = 260, Name = "VersionId")]
        public long IdVersion{
            get;
            set;
        }
        #endregion

        #region FechaInicio
        [DataMember(Order = 270, Name = "PlanningStartDate")]
        public DateTime FechaInicio{
            get;
            set;
          }

        [DataMember(Order = 280, Name = "PlanningEndDate")]
        public DateTime FechaFin {
            get; set;
        }

        [DataMember(Order = 285, Name = "readonly_LastProjectProgress")]
        public DateTime UltimaMedicionProduccion {
            get;
            set;
        }

        /// <summary>
        /// Both DateUtil sentinel values are treated as "no date" and shown as an empty string;
        /// other dates use the current culture's short date format.
        /// </summary>
        public string FechaInicioToString
        {
            get { 
                if (FechaInicio.Equals(DateUtil.MinValue) || FechaInicio.Equals(DateUtil.NullValueGenexus))
                {
                    return string.Empty;
                }
                return FechaInicio.ToShortDateString(); }
        }


        /// <summary>
        /// Same sentinel handling as FechaInicioToString, applied to FechaFin.
        /// </summary>
        public string FechaFinToString
        {
            get
            {
                if (FechaFin.Equals(DateUtil.MinValue) || FechaFin.Equals(DateUtil.NullValueGenexus))
                {
                    return string.Empty;
                }
                return FechaFin.ToShortDateString();
            }
        }
        #endregion

        #region TotalPresupCentroCosto
        /// <summary>
        /// Marks the object Modified only when the total actually changes.
        /// </summary>
        [DataMember(Order = 29, Name = "EstimateCostAnalysisTotal")]
        public decimal TotalPresupCentroCosto
        {
            get
            {
                return this.totalPresupCentroCosto;
            }
            set
            {
                if (this.totalPresupCentroCosto != value)
                {
                    this.totalPresupCentroCosto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TotalPresupCentroCosto");
                }
            }
        }

        #endregion

        #region TotalPresupCertificacion
        /// <summary>
        /// Same change-only persistence marking as TotalPresupCentroCosto.
        /// </summary>
        [DataMember(Order = 219, Name = "EstimateCertificationTotal")]
        public decimal TotalPresupCertificacion
        {
            get
            {
                return this.totalPresupCertificacion;
            }
            set
            {
                if (this.totalPresupCertificacion != value)
                {
                    this.totalPresupCertificacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TotalPresupCertificacion");
                }
            }
        }

        #endregion

        #region PresupuestosBCtl

        [DataMember(Order = 310, Name = "EstimatesBCtl")]
        public BusinessContainer<PresupuestoBCtl> PresupuestosBCtl{
            get { return presupuestosbctl; }
            set { presupuestosbctl = value; }
        }
        #endregion

        #region Martillo

        /// <summary>
        /// Only another ObraBCtl can be equal; the comparison itself is left to the base class, and
        /// GetHashCode also delegates to the base so equal objects hash alike.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ObraBCtl ? base.Equals(obj) : false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Copies only what the base Copy handles; the fields declared in this class keep their
        /// current values.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
             base.Copy(objBO);       
        }

        /// <summary>
        /// Raises PropertyChanged for properties that do not raise it themselves, so bound views
        /// refresh after these values are set or the dates behind Estado change.
        /// </summary>
        public void notifyChanges()
        {
            this.OnPropertyChanged("DescripcionEmpresa_CodigoEmpresa");
            this.OnPropertyChanged("NombreCliente_CodigoCliente");
            this.OnPropertyChanged("Pais_CodigoPais");
            this.OnPropertyChanged("Estado");
            this.OnPropertyChanged("AuxEstado");
        }

        public int getNextContactCod() {
            int i = 1;
            foreach (ContactoProyecto c in this.Contactos) {
                if (c.Linea >= i) {
                    i = c.Linea + 1;
                }
            }
            return i;
        }
        #endregion
    }
}
