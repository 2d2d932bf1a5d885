/*
 * Holds one due-date line of a sales invoice: the invoice key (company, series, number, line), the
 * due and collection dates, the original and converted amounts, and text fields for display.
 * Setters on stored fields report each real change through ChangePersistenceState, and the four
 * key setters also raise IsKeyChanged. The *ToString, Estado and TipoCambio members are plain
 * holders for a view: nothing tracks them and Copy does not carry them. The two date-text
 * properties derive their text from the stored dates on every read.
 */
#region

using System;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Utils;

#endregion

namespace VelvoRia.Core.Facturacion {
    /// <summary>
    /// IsReference = true makes the data-contract serializer keep object identity, so an instance
    /// reached twice in one graph is written once and comes back as a single shared object.
    /// </summary>
    [DataContract(IsReference = true)]
    public class FacturaDeVentaVencimiento : BusinessObject {
        /// <summary>
        /// The stored fields feed the tracked properties. The *ToString fields that follow start as
        /// empty strings, so views never read null from them unless a caller assigns null.
        /// </summary>
        private string empresa;
        private string serie;
        private long nroFactura;
        private int codLinea;
        private DateTime fechaVencimiento;
        private string fechaFacturaToString = string.Empty;
        private string empresaToString = string.Empty;
        private string delegacionToString = string.Empty;
        private string clienteToString = string.Empty;
        private string formaDePagoToString = string.Empty;
        private string estado = string.Empty;
        private string monedaOriToString = string.Empty;
        private string monedaBaseToString = string.Empty;
        private string fechaTipoCambioToString = string.Empty;
        private string tipoRecibo;
        private string reciboRetencion;
        private decimal impMOrigen;
        private decimal impMConver;
        private long idTipoDocumento;
        private DateTime fechaCobro;
        private decimal tipoCambio;

        /// <summary>
        /// Both dates start at DateUtil.NullValueGenexus so that the date-text properties render
        /// them as empty until real dates are set.
        /// </summary>
        public FacturaDeVentaVencimiento() {
            empresa = string.Empty;
            serie = string.Empty;
            nroFactura = 0;
            codLinea = 0;
            fechaVencimiento = DateUtil.NullValueGenexus;
            tipoRecibo = string.Empty;
            reciboRetencion = string.Empty;
            impMOrigen = 0;
            impMConver = 0;
            fechaCobro = DateUtil.NullValueGenexus;
        } // FacturaDeVentaVencimiento

        /// <summary>
        /// Assigns the key fields directly, so no Modified state or key change is recorded. Fields
        /// this constructor does not set keep their language defaults: both dates are
        /// default(DateTime), tipoRecibo and reciboRetencion are null, and the amounts are 0.
        /// </summary>
        public FacturaDeVentaVencimiento(string empresa, string serie, long numero, int nroLinea) {
            this.empresa = empresa;
            this.serie = serie;
            nroFactura = numero;
            codLinea = nroLinea;
        } // FacturaDeVentaVencimiento

        //- Propiedad Empresa--#
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string Empresa {
            // A setter assigns and records a change only when the value differs. Writing the same
            // company again leaves the persistence state and IsKeyChanged untouched.
            get { return empresa; }
            set {
                if (empresa != value) {
                    empresa = value;
                    // Company is part of the key, so changing it marks the key as changed as well
                    // as the object as modified.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
                }
            }
        }

        //- Propiedad Serie --#
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string Serie {
            get { return serie; }
            set {
                if (serie != value) {
                    serie = value;
                    // Series is the second key part and follows the same rule as Empresa.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Serie");
                }
            }
        }

        //- Propiedad Numero --#
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public long NroFactura {
            get { return nroFactura; }
            set {
                if (nroFactura != value) {
                    nroFactura = value;
                    // The invoice number is the third key part.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroFactura");
                }
            }
        }

        //- Propiedad CodLinea --#
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int CodLinea {
            get { return codLinea; }
            set {
                if (codLinea != value) {
                    codLinea = value;
                    // The line code is the fourth key part. With the three above it identifies one
                    // due-date row.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodLinea");
                }
            }
        }

        //- Propiedad Fecha Vencimiento --#
        [DataMember]
        public DateTime FechaVencimiento {
            get { return fechaVencimiento; }
            set {
                // This date is not a key part, so a change marks the object Modified but leaves
                // IsKeyChanged as it was.
                if (fechaVencimiento != value) {
                    fechaVencimiento = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaVencimiento");
                }
            }
        }

        //- Propiedad Importe Origen --#
        [DataMember]
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal ImpMOrigen {
            get { return impMOrigen; }
            set {
                // The comparison is numeric, so 10.0 and 10.00 count as the same value and raise
                // no change.
                if (impMOrigen != value) {
                    impMOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImpMOrigen");
                }
            }
        }

        //- Propiedad Importe Conver --#
        [DataMember]
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal ImpMConver {
            get { return impMConver; }
            set {
                if (impMConver != value) {
                    impMConver = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImpMConver");
                }
            }
        }

        //- Propiedad Tipo Recibo --#
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracter.")]
        public string TipoRecibo {
            get { return tipoRecibo; }
            set {
                // The receipt type is compared with string equality, which is ordinal. "a" and "A"
                // are therefore different and count as a change.
                if (tipoRecibo != value) {
                    tipoRecibo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoRecibo");
                }
            }
        }

        //- Propiedad Recibo Retencion --#
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracter.")]
        public string ReciboRetencion {
            get { return reciboRetencion; }
            set {
                if (reciboRetencion != value) {
                    reciboRetencion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ReciboRetencion");
                }
            }
        }

        //- Propiedad Tipo Documento --#
        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdTipoDocumento {
            get { return idTipoDocumento; }
            set {
                if (idTipoDocumento != value) {
                    idTipoDocumento = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdTipoDocumento");
                }
            }
        }

        //- Propiedad Fecha Cobro --#
        [DataMember]
        public DateTime FechaCobro {
            get { return fechaCobro; }
            set {
                if (fechaCobro != value) {
                    fechaCobro = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaCobro");
                }
            }
        }

        //- Propiedad para la vista Fecha Vencimiento --#
        [DataMember]
        public string FechaVencimientoToString {
            get {
                // The empty string stands for "no date" in two cases: the date equals
                // DateUtil.MinValue or equals the GeneXus null marker. Any other date is formatted
                // with the current culture's short date pattern.
                if (fechaVencimiento.Equals(DateUtil.MinValue) || fechaVencimiento == DateUtil.NullValueGenexus) {
                    return string.Empty;
                }
                return fechaVencimiento.ToShortDateString();
            }
            // The empty setter exists only so the data-contract serializer can treat the member as
            // writable. Incoming text is discarded, and a read always recomputes the text from
            // fechaVencimiento.
            set { }
        }

        //- Propiedad para la vista Fecha Cobro --#
        [DataMember]
        public string FechaCobroToString {
            get {
                // Unlike the due-date text, this test uses <=, so any collection date at or before
                // DateUtil.MinValue also shows as empty.
                if (fechaCobro <= DateUtil.MinValue || fechaCobro == DateUtil.NullValueGenexus) {
                    return string.Empty;
                }
                return fechaCobro.ToShortDateString();
            }
            // As with the due-date text, an assigned value is ignored and the text comes from
            // fechaCobro.
            set { }
        }

        //- Propiedad para la vista Fecha de la Factura
        [DataMember]
        public string FechaFacturaToString {
            // This and the following view properties are plain pass-throughs with no change
            // tracking. Setting them never marks the object Modified.
            get { return fechaFacturaToString; }
            set { fechaFacturaToString = value; }
        }

        //- Propiedad para la vista Empresa
        [DataMember]
        public string EmpresaToString {
            get { return empresaToString; }
            set { empresaToString = value; }
        }

        //- Propiedad para la vista Delegación
        [DataMember]
        public string DelegacionToString {
            get { return delegacionToString; }
            set { delegacionToString = value; }
        }

        //- Propiedad para la vista Cliente
        [DataMember]
        public string ClienteToString {
            get { return clienteToString; }
            set { clienteToString = value; }
        }

        //- Propiedad para la vista Forma de Pago
        [DataMember]
        public string FormaDePagoToString {
            get { return formaDePagoToString; }
            set { formaDePagoToString = value; }
        }

        //- Propiedad para la vista Estado del vencimiento
        [DataMember]
        public string Estado {
            get { return estado; }
            set { estado = value; }
        }

        //- Propiedad para la vista Moneda
        [DataMember]
        public string MonedaOriToString {
            get { return monedaOriToString; }
            set { monedaOriToString = value; }
        }

        //- Propiedad para la vista Moneda
        [DataMember]
        public string MonedaBaseToString {
            get { return monedaBaseToString; }
            set { monedaBaseToString = value; }
        }

        //- Propiedad para la vista Fecha Tipo Cambio
        [DataMember]
        public string FechaTipoCambioToString {
            get { return fechaTipoCambioToString; }
            set { fechaTipoCambioToString = value; }
        }

        //- Propiedad para la vista Tipo Cambio
        [DataMember]
        public decimal TipoCambio {
            // The exchange rate is also view-only. It is not reported to ChangePersistenceState
            // and is not copied by Copy.
            get { return tipoCambio; }
            set { tipoCambio = value; }
        }

        /// <summary>
        /// Copies through the public setters, so each differing value marks the object Modified,
        /// and a differing key part sets IsKeyChanged. The cast throws InvalidCastException if
        /// objBO is another BusinessObject type. The view-only members are left as they were on
        /// this instance.
        /// </summary>
        public override void Copy(BusinessObject objBO) {
            var bo = (FacturaDeVentaVencimiento) objBO;
            Empresa = bo.Empresa;
            Serie = bo.Serie;
            NroFactura = bo.NroFactura;
            CodLinea = bo.CodLinea;
            FechaVencimiento = bo.FechaVencimiento;
            ImpMOrigen = bo.ImpMOrigen;
            ImpMConver = bo.ImpMConver;
            TipoRecibo = bo.TipoRecibo;
            ReciboRetencion = bo.ReciboRetencion;
            IdTipoDocumento = bo.IdTipoDocumento;
            FechaCobro = bo.FechaCobro;
        }
    } // FacturaDeVentaVencimiento
} // namespace
