/*
 * Holds one subscription payment record as a serializable business object: three numeric keys,
 * transaction, subscription and payer identifiers, payment date, status, amount and currency, and
 * invoice company, series, number and date. Each property setter writes its field only when the
 * new value differs, then calls ChangePersistenceState with Modified and the property name, and
 * the three key setters also raise IsKeyChanged. Equals and GetHashCode look only at those three
 * keys, and Copy goes through the setters, so copying marks just the fields that actually differ.
 * Read-only helper properties turn the stored values into display text: dates, the amount with a
 * currency symbol, and the transaction type as a description.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.WebVentas
{
    /// <summary>
    /// With IsReference set, the data contract serializer keeps object identity, so an instance
    /// reached twice in a graph is written once and referenced after that. Only members marked
    /// DataMember are serialized, which leaves out the ToString and ToDescr helpers further down.
    /// </summary>
    [DataContract(IsReference = true)]
    public class WebSuscripcionesPagos : BusinessObject
    {

        #region atributos
                        /// <summary>
                        /// regId, susId and susPagoId together are the identity of the record:
                        /// Equals and GetHashCode use only these three, and their setters are the
                        /// only ones that set IsKeyChanged.
                        /// </summary>
                        private long regId ;
                        private long susId ;
                        private long susPagoId ;
                        /// <summary>
                        /// These two strings get no initializer here, so they are empty only
                        /// because the default constructor sets them; the full constructor stores
                        /// whatever it is given, null included.
                        /// </summary>
                        private string susPagoTransaccionId ;
                        private string susSuscripcionId ;
                        /// <summary>
                        /// Must not be null when SusTransaccionTipoToDescr is read, because that
                        /// getter calls Equals on this field directly. Null can only arrive through
                        /// the full constructor or the setter.
                        /// </summary>
                        private string susPagoTransaccionTipo = string.Empty ;
                        /// <summary>
                        /// Both DateTime fields start at DateUtil.NullValueGenexus in the default
                        /// constructor; the display helpers return an empty string for any date at
                        /// or before DateUtil.MinValue.
                        /// </summary>
                        private DateTime susPagoFecha ;
                        private string susPagoEstado = string.Empty ;
                        /// <summary>
                        /// Amount paid; it is shown with two decimals and the symbol for
                        /// susPagoMoneda by SusPagoImporteToString.
                        /// </summary>
                        private decimal susPagoImporte;
                        private string susPagoMoneda = string.Empty;
                        private string susPagoTipo = string.Empty;
                        private string susPagoNombreEmpresa = string.Empty;
                        private string susPagoPagadorId = string.Empty;
                        private string susPagoPagadorEstado = string.Empty;
                        private string susPagoEmpresaFactura = string.Empty;
                        private string susPagoFacturaSerie = string.Empty;
                        private long susPagoFacturaNumero ;
                        private DateTime susPagoFacturaFecha ;
        #endregion atributos

        /// <summary>
        /// Sets every field directly, not through the properties, so building an empty object never
        /// calls ChangePersistenceState or sets IsKeyChanged. Strings become empty, numbers zero,
        /// and both dates DateUtil.NullValueGenexus.
        /// </summary>
        public WebSuscripcionesPagos()
            : base()
        {
                            this.regId = 0 ;
                            this.susId = 0 ;
                            this.susPagoId = 0 ;
                            this.susPagoTransaccionId = string.Empty ;
                            this.susSuscripcionId = string.Empty ;
                            this.susPagoTransaccionTipo = string.Empty ;
                            this.susPagoFecha = DateUtil.NullValueGenexus ;
                            this.susPagoEstado = string.Empty ;
                            this.susPagoImporte = 0 ;
                            this.susPagoMoneda = string.Empty ;
                            this.susPagoTipo = string.Empty ;
                            this.susPagoNombreEmpresa = string.Empty ;
                            this.susPagoPagadorId = string.Empty ;
                            this.susPagoPagadorEstado = string.Empty ;
                            this.susPagoEmpresaFactura = string.Empty ;
                            this.susPagoFacturaSerie = string.Empty ;
                            this.susPagoFacturaNumero = 0 ;
                            this.susPagoFacturaFecha = DateUtil.NullValueGenexus ;
                  
        }

        /// <summary>
        /// Also writes fields directly and skips the setters, so a record built from loaded values
        /// is not flagged as modified or as having a changed key. No argument is checked or
        /// normalised: a null string stays null and no length rule from the attributes is applied
        /// here. The parameterless base constructor still runs implicitly.
        /// </summary>
        public WebSuscripcionesPagos(long regId, long susId, long susPagoId, string susPagoTransaccionId, string susSuscripcionId, string susPagoTransaccionTipo, DateTime susPagoFecha, string susPagoEstado, decimal susPagoImporte, string susPagoMoneda, string susPagoTipo, string susPagoNombreEmpresa, string susPagoPagadorId, string susPagoPagadorEstado, string susPagoEmpresaFactura, string susPagoFacturaSerie, long susPagoFacturaNumero, DateTime susPagoFacturaFecha)
        {
                          this.regId = regId ;
                          this.susId = susId ;
                          this.susPagoId = susPagoId ;
                          this.susPagoTransaccionId = susPagoTransaccionId ;
                          this.susSuscripcionId = susSuscripcionId ;
                          this.susPagoTransaccionTipo = susPagoTransaccionTipo ;
                          this.susPagoFecha = susPagoFecha ;
                          this.susPagoEstado = susPagoEstado ;
                          this.susPagoImporte = susPagoImporte ;
                          this.susPagoMoneda = susPagoMoneda ;
                          this.susPagoTipo = susPagoTipo ;
                          this.susPagoNombreEmpresa = susPagoNombreEmpresa ;
                          this.susPagoPagadorId = susPagoPagadorId ;
                          this.susPagoPagadorEstado = susPagoPagadorEstado ;
                          this.susPagoEmpresaFactura = susPagoEmpresaFactura ;
                          this.susPagoFacturaSerie = susPagoFacturaSerie ;
                          this.susPagoFacturaNumero = susPagoFacturaNumero ;
                          this.susPagoFacturaFecha = susPagoFacturaFecha ;
                    
        }

        #region Propiedades


                        /// <summary>
                        /// Declares the key as required with a 10-digit limit; the attributes only
                        /// carry the rule and its message, nothing in this class reads them.
                        /// </summary>
                        [ValidateRequired( "Campo obligatorio.")]
                        [ValidateMaxLength( 10, "El largo no puede superar 10 dígitos.")]
                        [DataMember]
                        public long RegId
                        {
                            get
                            {
                                return regId;
                            }
                            set
                            {
                                // Comparing first means that assigning the value already held does
                                // nothing: no state change and no key flag. For example, setting
                                // RegId to 7 when it is already 7 leaves the object as it was.
                                if (this.regId != value)
                                {
                                    this.regId = value;
                                    // Records that part of the identity moved, separately from the
                                    // general Modified state. Nothing in this class sets it back
                                    // to false.
                                    IsKeyChanged = true;
                                    // The property name passed here identifies which member caused
                                    // the Modified state.
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "RegId");
                                }
                            }
                        }
                        [ValidateRequired( "Campo obligatorio.")]
                        [ValidateMaxLength( 10, "El largo no puede superar 10 dígitos.")]
                        [DataMember]
                        public long SusId
                        {
                            get
                            {
                                return susId;
                            }
                            set
                            {
                                if (this.susId != value)
                                {
                                    this.susId = value;
                                    IsKeyChanged = true;
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusId");
                                }
                            }
                        }
                        [ValidateRequired( "Campo obligatorio.")]
                        [ValidateMaxLength( 10, "El largo no puede superar 10 dígitos.")]
                        [DataMember]
                        public long SusPagoId
                        {
                            get
                            {
                                return susPagoId;
                            }
                            set
                            {
                                if (this.susPagoId != value)
                                {
                                    this.susPagoId = value;
                                    IsKeyChanged = true;
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPagoId");
                                }
                            }
                        }
                        /// <summary>
                        /// For strings, != compares text by value and case-sensitively, so changing
                        /// "abc" to "ABC" counts as a change, and so does null to empty.
                        /// </summary>
                        [ValidateMaxLength( 30, "El largo no puede superar 30 caracteres.")]
                        [DataMember]
                        public string SusPagoTransaccionId
                        {
                            get
                            {
                                return susPagoTransaccionId;
                            }
                            set
                            {
                                if (this.susPagoTransaccionId != value)
                                {
                                    this.susPagoTransaccionId = value;
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPagoTransaccionId");
                                }
                            }
                        }
                        [ValidateMaxLength( 30, "El largo no puede superar 30 caracteres.")]
                        [DataMember]
                        public string SusSuscripcionId
                        {
                            get
                            {
                                return susSuscripcionId;
                            }
                            set
                            {
                                if (this.susSuscripcionId != value)
                                {
                                    this.susSuscripcionId = value;
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusSuscripcionId");
                                }
                            }
                        }
                        [ValidateMaxLength( 50, "El largo no puede superar 50 caracteres.")]
                        [DataMember]
                        public string SusPagoTransaccionTipo
                        {
                            get
                            {
                                return susPagoTransaccionTipo;
                            }
                            set
                            {
                                if (this.susPagoTransaccionTipo != value)
                                {
                                    this.susPagoTransaccionTipo = value;
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPagoTransaccionTipo");
                                }
                            }
                        }
                        /// <summary>
                        /// The two DateTime properties carry no length or required rule, only
                        /// DataMember.
                        /// </summary>
                        [DataMember]
                        public DateTime SusPagoFecha
                        {
                            get
                            {
                                return susPagoFecha;
                            }
                            set
                            {
                                // DateTime equality compares ticks only and ignores Kind, so
                                // assigning the same instant with a different Kind does not mark
                                // the property modified.
                                if (this.susPagoFecha != value)
                                {
                                    this.susPagoFecha = value;
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPagoFecha");
                                }
                            }
                        }
                        [ValidateMaxLength( 50, "El largo no puede superar 50 caracteres.")]
                        [DataMember]
                        public string SusPagoEstado
                        {
                            get
                            {
                                return susPagoEstado;
                            }
                            set
                            {
                                if (this.susPagoEstado != value)
                                {
                                    this.susPagoEstado = value;
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPagoEstado");
                                }
                            }
                        }
                        /// <summary>
                        /// The 18-digit limit is declared on a decimal and, like the others, is
                        /// only metadata here.
                        /// </summary>
                        [ValidateMaxLength( 18, "El largo no puede superar 18 dígitos.")]
                        [DataMember]
                        public decimal SusPagoImporte
                        {
                            get
                            {
                                return susPagoImporte;
                            }
                            set
                            {
                                // Decimal equality ignores scale: 10.5m and 10.50m are equal, so
                                // changing only the number of stored decimals does not mark the
                                // property modified.
                                if (this.susPagoImporte != value)
                                {
                                    this.susPagoImporte = value;
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPagoImporte");
                                }
                            }
                        }
                        [ValidateMaxLength( 10, "El largo no puede superar 10 caracteres.")]
                        [DataMember]
                        public string SusPagoMoneda
                        {
                            get
                            {
                                return susPagoMoneda;
                            }
                            set
                            {
                                if (this.susPagoMoneda != value)
                                {
                                    this.susPagoMoneda = value;
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPagoMoneda");
                                }
                            }
                        }
                        [ValidateMaxLength( 30, "El largo no puede superar 30 caracteres.")]
                        [DataMember]
                        public string SusPagoTipo
                        {
                            get
                            {
                                return susPagoTipo;
                            }
                            set
                            {
                                if (this.susPagoTipo != value)
                                {
                                    this.susPagoTipo = value;
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPagoTipo");
                                }
                            }
                        }
                        [ValidateMaxLength( 255, "El largo no puede superar 255 caracteres.")]
                        [DataMember]
                        public string SusPagoNombreEmpresa
                        {
                            get
                            {
                                return susPagoNombreEmpresa;
                            }
                            set
                            {
                                if (this.susPagoNombreEmpresa != value)
                                {
                                    this.susPagoNombreEmpresa = value;
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPagoNombreEmpresa");
                                }
                            }
                        }
                        [ValidateMaxLength( 50, "El largo no puede superar 50 caracteres.")]
                        [DataMember]
                        public string SusPagoPagadorId
                        {
                            get
                            {
                                return susPagoPagadorId;
                            }
                            set
                            {
                                if (this.susPagoPagadorId != value)
                                {
                                    this.susPagoPagadorId = value;
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPagoPagadorId");
                                }
                            }
                        }
                        [ValidateMaxLength( 50, "El largo no puede superar 50 caracteres.")]
                        [DataMember]
                        public string SusPagoPagadorEstado
                        {
                            get
                            {
                                return susPagoPagadorEstado;
                            }
                            set
                            {
                                if (this.susPagoPagadorEstado != value)
                                {
                                    this.susPagoPagadorEstado = value;
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPagoPagadorEstado");
                                }
                            }
                        }
                        /// <summary>
                        /// This invoice company code, together with the 5-character series and the
                        /// 15-digit number below, describes the invoice tied to the payment.
                        /// </summary>
                        [ValidateMaxLength( 10, "El largo no puede superar 10 caracteres.")]
                        [DataMember]
                        public string SusPagoEmpresaFactura
                        {
                            get
                            {
                                return susPagoEmpresaFactura;
                            }
                            set
                            {
                                if (this.susPagoEmpresaFactura != value)
                                {
                                    this.susPagoEmpresaFactura = value;
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPagoEmpresaFactura");
                                }
                            }
                        }
                        [ValidateMaxLength( 5, "El largo no puede superar 5 caracteres.")]
                        [DataMember]
                        public string SusPagoFacturaSerie
                        {
                            get
                            {
                                return susPagoFacturaSerie;
                            }
                            set
                            {
                                if (this.susPagoFacturaSerie != value)
                                {
                                    this.susPagoFacturaSerie = value;
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPagoFacturaSerie");
                                }
                            }
                        }
                        /// <summary>
                        /// A long holds up to 19 digits, so the declared 15-digit limit is narrower
                        /// than the type.
                        /// </summary>
                        [ValidateMaxLength( 15, "El largo no puede superar 15 dígitos.")]
                        [DataMember]
                        public long SusPagoFacturaNumero
                        {
                            get
                            {
                                return susPagoFacturaNumero;
                            }
                            set
                            {
                                if (this.susPagoFacturaNumero != value)
                                {
                                    this.susPagoFacturaNumero = value;
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPagoFacturaNumero");
                                }
                            }
                        }
                        [DataMember]
                        public DateTime SusPagoFacturaFecha
                        {
                            get
                            {
                                return susPagoFacturaFecha;
                            }
                            set
                            {
                                if (this.susPagoFacturaFecha != value)
                                {
                                    this.susPagoFacturaFecha = value;
                                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPagoFacturaFecha");
                                }
                            }
                        }
 
        #endregion Propiedades

        #region Const SuscripcionesPagos.Propiedades

                /// <summary>
                /// Exact values that SusTransaccionTipoToDescr compares against
                /// susPagoTransaccionTipo; the _DESCR constants below are the texts it returns for
                /// each match.
                /// </summary>
                public const string SUSCRIPCION_PAGO_CUOTA = "subscr_payment";
                public const string SUSCRIPCION_PAGO_PUNTUAL = "web_accept";

                public const string SUSCRIPCION_PAGO_CUOTA_DESCR = "Cuota Periódica";
                public const string SUSCRIPCION_PAGO_PUNTUAL_DESCR = "Pago Puntual";

                public const string SUSCRIPCION_PAGO_COMPLETO = "Completed";
                public const string SUSCRIPCION_PAGO_PENDIENTE = "Pending";
        #endregion Const SuscripcionesPagos.Propiedades

        
        /// <summary>
        /// The is check returns false for null and for any other type, but accepts subclasses. Two
        /// records with the same three keys are equal even if amount, status or invoice data
        /// differ.
        /// </summary>
        public override bool Equals(object obj)
        {
	        if (!(obj is WebSuscripcionesPagos))
	        {
		        return false;
	        }

			// Reads this object's fields but the other object's properties; both return the same
			// stored values, so the result is the same.
			return (this.regId.Equals(((WebSuscripcionesPagos)obj).RegId) && this.susId.Equals(((WebSuscripcionesPagos)obj).SusId) && this.susPagoId.Equals(((WebSuscripcionesPagos)obj).SusPagoId)) ;
        }

        public override int GetHashCode()
        {
            // The hash sums the string hashes of the three keys, so equal keys give equal hashes,
            // which keeps it consistent with Equals. The sum wraps on overflow in the default
            // unchecked context. String hashes can differ between process runs in .NET Core, so
            // this value must not be stored. Because the key setters change these fields, a record
            // whose key changes while it sits in a hash-based collection is no longer found there.
            return regId.ToString().GetHashCode() + susId.ToString().GetHashCode() + susPagoId.ToString().GetHashCode() ;
        }

        #region Clone
           public WebSuscripcionesPagos Clone()
           {
                // The cast throws InvalidCastException if GetClone returns an object of another
                // type.
                return (WebSuscripcionesPagos)GetClone();
           }
        #endregion Clone

        /// <summary>
        /// MemberWise copy of WebSuscripcionesPagos
        /// </summary>
        /// <param name="objBO"></param>
        /// <seealso cref="WebSuscripcionesPagos"/>
        public override void Copy(BusinessObject objBO)
        {
            // A direct cast: an argument of another type throws InvalidCastException, and a null
            // argument gets through the cast but throws NullReferenceException on the first
            // property read.
            WebSuscripcionesPagos objWebSuscripcionesPagos = (WebSuscripcionesPagos)objBO;
                        // Assigning through the properties, not the fields, runs each setter's
                        // comparison, so only values that differ are marked Modified, and a
                        // differing key also sets IsKeyChanged on this object.
                        this.RegId = objWebSuscripcionesPagos.RegId;
                        this.SusId = objWebSuscripcionesPagos.SusId;
                        this.SusPagoId = objWebSuscripcionesPagos.SusPagoId;
                        this.SusPagoTransaccionId = objWebSuscripcionesPagos.SusPagoTransaccionId;
                        this.SusSuscripcionId = objWebSuscripcionesPagos.SusSuscripcionId;
                        this.SusPagoTransaccionTipo = objWebSuscripcionesPagos.SusPagoTransaccionTipo;
                        this.SusPagoFecha = objWebSuscripcionesPagos.SusPagoFecha;
                        this.SusPagoEstado = objWebSuscripcionesPagos.SusPagoEstado;
                        this.SusPagoImporte = objWebSuscripcionesPagos.SusPagoImporte;
                        this.SusPagoMoneda = objWebSuscripcionesPagos.SusPagoMoneda;
                        this.SusPagoTipo = objWebSuscripcionesPagos.SusPagoTipo;
                        this.SusPagoNombreEmpresa = objWebSuscripcionesPagos.SusPagoNombreEmpresa;
                        this.SusPagoPagadorId = objWebSuscripcionesPagos.SusPagoPagadorId;
                        this.SusPagoPagadorEstado = objWebSuscripcionesPagos.SusPagoPagadorEstado;
                        this.SusPagoEmpresaFactura = objWebSuscripcionesPagos.SusPagoEmpresaFactura;
                        this.SusPagoFacturaSerie = objWebSuscripcionesPagos.SusPagoFacturaSerie;
                        this.SusPagoFacturaNumero = objWebSuscripcionesPagos.SusPagoFacturaNumero;
                        this.SusPagoFacturaFecha = objWebSuscripcionesPagos.SusPagoFacturaFecha;
        }


        #region Propiedades Auxiliares

                #region Propiedades Tipo Datetime
                /// <summary>
                /// Any date at or before DateUtil.MinValue, which covers default(DateTime), gives
                /// an empty string; other dates use ToShortDateString, so the text follows the
                /// current culture. The setter is empty, so assigning a value is accepted and
                /// ignored.
                /// </summary>
                public string SusPagoFechaToString
                {
                    get
                    {
				        if (this.susPagoFecha <= DateUtil.MinValue)
				        {
					        return string.Empty;
				        }
				        return  this.susPagoFecha.ToShortDateString() ;

                    }
                    set
                    {
                    }

                }
                /// <summary>
                /// Same rule as SusPagoFechaToString, applied to the invoice date.
                /// </summary>
                public string SusPagoFacturaFechaToString
                {
                    get
                    {
				        if (this.susPagoFacturaFecha <= DateUtil.MinValue)
				        {
					        return string.Empty;
				        }
				        return  this.susPagoFacturaFecha.ToShortDateString() ;

                    }
                    set
                    {
                    }

                }
                #endregion Propiedades Tipo Datetime
                #region Propiedades para la vista

                public string SusPagoImporteToString
                {
                    get
                    {
                        // The symbol comes from getCurrencySymbol and is placed in front with no
                        // space; the "0.00" format always shows two decimals and rounds extra
                        // ones. With moneda "EUR" and importe 12.5 the result is "€12.50", using
                        // the current culture's decimal separator; with "MXN", or null, no symbol
                        // matches and it is just "12.50".
                        return this.getCurrencySymbol( this.susPagoMoneda ) + this.susPagoImporte.ToString( "0.00" );
                    }
                    set { }
                }

               /// <summary>
               /// Turns the stored transaction type into a readable label; like the other helpers,
               /// its setter ignores assignments and it is not a DataMember.
               /// </summary>
               public string SusTransaccionTipoToDescr
                {
                    get
                    { 
                        string descr = string.Empty ;

						// Equals here is ordinal and case-sensitive, so "Subscr_Payment" does not
						// match and falls through to the empty result.
						if (this.susPagoTransaccionTipo.Equals(WebSuscripcionesPagos.SUSCRIPCION_PAGO_CUOTA))
						{
							return descr = SUSCRIPCION_PAGO_CUOTA_DESCR ;
						}

						if (this.susPagoTransaccionTipo.Equals(WebSuscripcionesPagos.SUSCRIPCION_PAGO_PUNTUAL))
						{
							return descr = SUSCRIPCION_PAGO_PUNTUAL_DESCR ;
						}

						// Any type other than the two constants, including the empty default,
						// gives an empty description.
						return descr ;
                    }
                    set { }
                }

                #endregion Propiedades para la vista
                
        #endregion Propiedades Auxiliares


                #region metodos privados

                /// <summary>
                /// Maps a currency code to its symbol. USD, AUD and CAD all give "$", so the text
                /// alone cannot tell them apart. Matching is case-sensitive: "usd", an unlisted
                /// code, or null gives an empty string, because there is no default branch.
                /// </summary>
                private string getCurrencySymbol(string currency)
                {
                    string iconCurrency = string.Empty;
                    switch (currency)
                    {
                        case "USD":
                        case "AUD":
                        case "CAD":
                            iconCurrency = "$";
                            break;
                        case "EUR":
                            iconCurrency = "€";
                            break;
                        case "GBP":
                            iconCurrency = "£";
                            break;
                        case "JPY":
                            iconCurrency = "¥";
                            break;
                    }

                    return iconCurrency;
                }
                #endregion metodos privados



   }
}
