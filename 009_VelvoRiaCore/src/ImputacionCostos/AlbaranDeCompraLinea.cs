using System;
using EvilAttributes;
using VelvoRia.Utils;
using System.Runtime.Serialization;

namespace VelvoRia.Core.ImputacionCostos
{
    /// <summary>
    /// Clase <c>AlbaranDeCompraLinea</c> Es el conjunto de lineas que representan datos de contabilidad referente a los items de una factura de compra.
    /// </summary>
    [DataContractAttribute(IsReference = true)]
    public class AlbaranDeCompraLinea : BusinessObject
    {
        /// <summary>
        /// The first six fields, from codEmpresa through contadorLineas, form the line's key and
        /// are the only ones that Equals and GetHashCode compare.
        /// </summary>
        private string codEmpresa;
        private string tipoDocumento;
        private int codProveedor;
        private string nroFactura;
        private DateTime fechaFactura;
        /// <summary>
        /// The line counter is part of the key. It tells apart several lines of the same invoice
        /// from the same supplier and company.
        /// </summary>
        private int contadorLineas;
        private string nroLinea;
        private DateTime fechaLinea;
        private long lineaAlbCont;
        private decimal lineaImporte;
        private decimal lineaImporteOrigen;

        /// <summary>
        /// Constructor de la clase <c>AlbaranDeCompraLinea</c>.
        /// </summary>
        /// <remarks>
        /// Antes de ejecutar una inicialización, debe asegurarse de que los miembros estén configurados con instancias vacías.
        /// </remarks>
        public AlbaranDeCompraLinea()
        {
            this.codEmpresa = string.Empty;
            this.tipoDocumento = string.Empty;
            this.codProveedor = 0;
            this.nroFactura = string.Empty;
            // Dates start at DateUtil.MinValue instead of being left unset, so an unset date has
            // one known value to test against.
            this.fechaFactura = DateUtil.MinValue;
            this.contadorLineas = 0;
            this.nroLinea = string.Empty;
            this.fechaLinea = DateUtil.MinValue;
            this.lineaAlbCont = 0;
            // Amounts are decimal so that money keeps exact base-10 digits and does not pick up
            // binary rounding.
            this.lineaImporte = (decimal)0;
            this.lineaImporteOrigen = (decimal)0;
        }

        /// <summary>
        /// Constructor de la clase  <c>AlbaranDeCompraLinea</c>.
        /// </summary>
        /// <param name="codEmpresa">Código de la Empresa relativa para el seguimiento de los totales de costos por centros de costos de la tabla Albaran de compra cabecera .</param>
        /// <param name="tipoDocumento">Tipo de documento de Factura.</param>
        /// <param name="codProveedor">Código de proveedor de x Factura.</param>
        /// <param name="nroFactura">Número de la factura de la Tabla Albaran de Compras .</param>
        /// <param name="fechaFactura">Fecha original en la que se genero la factura.</param>
        /// <param name="contadorLineas">Númerador de lineas cargadas en el sistema manual anterior.</param>
        /// <param name="nroLinea">Número de linea en formato texto.</param>
        /// <param name="fechaLinea">Fecha original sobre la imputación de costos de la linea.</param>
        /// <param name="lineaAlbCont">Numerador de la linea original de imputación de costos.</param>
        /// <param name="lineaImporte">Monto total de la imputación de costos de la linea.</param>
        /// <param name="lineaImporteOrigen">Monto en moneda origen de la factura.</param>
        /// <remarks>
        /// Llama a la inicializacion de las variables de la clase <c>AlbaranDeCompraLinea</c>.
        /// </remarks>
        public AlbaranDeCompraLinea(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, DateTime fechaFactura, int contadorLineas, string nroLinea, DateTime fechaLinea, long lineaAlbCont, decimal lineaImporte, decimal lineaImporteOrigen)
        {
            // The values are stored directly, with no change notification and no IsKeyChanged
            // flag. Null strings passed in remain null.
            this.codEmpresa = codEmpresa;
            this.tipoDocumento = tipoDocumento;
            this.codProveedor = codProveedor;
            this.nroFactura = nroFactura;
            this.fechaFactura = fechaFactura;
            this.contadorLineas = contadorLineas;
            this.nroLinea = nroLinea;
            this.fechaLinea = fechaLinea;
            this.lineaAlbCont = lineaAlbCont;
            this.lineaImporte = lineaImporte;
            this.lineaImporteOrigen = lineaImporteOrigen;
        }

        /// <summary>
        /// Get y Set de la propiedad <c>CodEmpresa</c> de la clase <c>AlbaranDeCompraLinea</c>.
        /// </summary>
        /// <remarks>
        /// Código de la Empresa relativa para el seguimiento de los totales de costos por centros de costos de la tabla Albaran de compra cabecera .
        /// </remarks>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember]
        public string CodEmpresa
        {
            get { return codEmpresa; }
            set
            {
                // Only a real change goes further, so assigning an equal company code leaves the
                // persistence state unchanged.
                if (this.codEmpresa != value)
                {
                    this.codEmpresa = value;
                    // The company code is part of the key. Changing it raises IsKeyChanged so the
                    // original row can still be addressed.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>TipoDocumento</c> de la clase <c>AlbaranDeCompraLinea</c>.
        /// </summary>
        /// <remarks>
        /// Tipo de documento de Factura.
        /// </remarks>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [DataMember]
        public string TipoDocumento
        {
            get { return tipoDocumento; }
            set
            {
                if (this.tipoDocumento != value)
                {
                    // The document type allows only a single character and belongs to the key.
                    this.tipoDocumento = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoDocumento");
                }
            }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>CodProveedor</c> de la clase <c>AlbaranDeCompraLinea</c>.
        /// </summary>
        /// <remarks>
        /// Código de proveedor de x Factura.
        /// </remarks>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [DataMember]
        public int CodProveedor
        {
            get { return codProveedor; }
            // The supplier code is part of the key and is limited to 5 digits, which is well
            // inside int range.
            set { if (this.codProveedor != value) { this.codProveedor = value; IsKeyChanged = true; ChangePersistenceState(PersistenceStateEnum.Modified, "CodProveedor"); } }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>NroFactura</c> de la clase <c>AlbaranDeCompraLinea</c>.
        /// </summary>
        /// <remarks>
        /// Número de la factura de la Tabla Albaran de Compras .
        /// </remarks>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [DataMember]
        public string NroFactura
        {
            get { return nroFactura; }
            set
            {
                if (this.nroFactura != value)
                {
                    this.nroFactura = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroFactura");
                }
            }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>FechaFactura</c> de la clase <c>AlbaranDeCompraLinea</c>.
        /// </summary>
        /// <remarks>
        /// Fecha original en la que se genero la factura.
        /// </remarks>
        [ValidateRequired("Campo obligatorio.")]
        [DataMember]
        public DateTime FechaFactura
        {
            get { return fechaFactura; }
            // The invoice date is part of the key. The comparison and equality use the full
            // DateTime, including the time part and ticks, not just the calendar day.
            set { if (this.fechaFactura != value) { this.fechaFactura = value; IsKeyChanged = true; ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFactura"); } }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>ContadorLineas</c> de la clase <c>AlbaranDeCompraLinea</c>.
        /// </summary>
        /// <remarks>
        /// Númerador de lineas cargadas en el sistema manual anterior.
        /// </remarks>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        [DataMember]
        public int ContadorLineas
        {
            get { return contadorLineas; }
            // The line counter is limited to 3 digits and belongs to the key, so a change raises
            // IsKeyChanged.
            set { if (this.contadorLineas != value) { this.contadorLineas = value; IsKeyChanged = true; ChangePersistenceState(PersistenceStateEnum.Modified, "ContadorLineas"); } }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>NroLinea</c> de la clase <c>AlbaranDeCompraLinea</c>.
        /// </summary>
        /// <remarks>
        /// Número de linea en formato texto.
        /// </remarks>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [DataMember]
        public string NroLinea
        {
            get { return nroLinea; }
            // From here on, fields are not part of the key. A change marks the entity as modified
            // but does not set IsKeyChanged.
            set { if (this.nroLinea != value) { this.nroLinea = value; ChangePersistenceState(PersistenceStateEnum.Modified, "NroLinea"); } }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>FechaLinea</c> de la clase <c>AlbaranDeCompraLinea</c>.
        /// </summary>
        /// <remarks>
        /// Fecha original sobre la imputación de costos de la linea.
        /// </remarks>
        [DataMember]
        public DateTime FechaLinea
        {
            get { return fechaLinea; }
            set { if (this.fechaLinea != value) { this.fechaLinea = value; ChangePersistenceState(PersistenceStateEnum.Modified, "FechaLinea"); } }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>LineaAlbCont</c> de la clase <c>AlbaranDeCompraLinea</c>.
        /// </summary>
        /// <remarks>
        /// Numerador de la linea original de imputación de costos.
        /// </remarks>
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        [DataMember]
        public long LineaAlbCont
        {
            get { return lineaAlbCont; }
            // The 18-digit limit fits in long, whose maximum has 19 digits.
            set { if (this.lineaAlbCont != value) { this.lineaAlbCont = value; ChangePersistenceState(PersistenceStateEnum.Modified, "LineaAlbCont"); } }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>LineaImporte</c> de la clase <c>AlbaranDeCompraLinea</c>.
        /// </summary>
        /// <remarks>
        /// Monto total de la imputación de costos de la linea.
        /// </remarks>
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        [DataMember]
        public decimal LineaImporte
        {
            get { return lineaImporte; }
            // The line amount and the amount in the invoice's original currency are kept in
            // separate fields and never derived from each other.
            set { if (this.lineaImporte != value) { this.lineaImporte = value; ChangePersistenceState(PersistenceStateEnum.Modified, "LineaImporte"); } }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>LineaImporteOrigen</c> de la clase <c>AlbaranDeCompraLinea</c>.
        /// </summary>
        /// <remarks>
        /// Monto en moneda origen de la factura.
        /// </remarks>
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        [DataMember]
        public decimal LineaImporteOrigen
        {
            get { return lineaImporteOrigen; }
            set { if (this.lineaImporteOrigen != value) { this.lineaImporteOrigen = value; ChangePersistenceState(PersistenceStateEnum.Modified, "LineaImporteOrigen"); } }
        }

        /// <summary>
        /// Método <c>Equals</c>, reemplazo del propio equals de la clase.
        /// </summary>
        /// <param name="obj">Instancia a comparar.</param>
        /// <returns>Booleano verdadero en caso de que este iguales las instancias, falso en caso contrario.</returns>
        /// <remarks>
        /// Reemplaza el equals por defecto de la clase <c>AlbaranDeCompraLinea</c> para que este sea más acorde a la aplicación.
        /// </remarks>
        public override bool Equals(object obj)
        {
            // Two lines are equal when company, document type, supplier, invoice number, invoice
            // date and line counter all match. Amounts, line dates and the text line number are
            // ignored. A null string key on this instance throws NullReferenceException.
            return (obj is AlbaranDeCompraLinea) && (this.codEmpresa.Equals(((AlbaranDeCompraLinea)obj).CodEmpresa) && this.tipoDocumento.Equals(((AlbaranDeCompraLinea)obj).TipoDocumento) && this.codProveedor.Equals(((AlbaranDeCompraLinea)obj).CodProveedor) && this.nroFactura.Equals(((AlbaranDeCompraLinea)obj).NroFactura) && this.fechaFactura.Equals(((AlbaranDeCompraLinea)obj).FechaFactura) && this.contadorLineas.Equals(((AlbaranDeCompraLinea)obj).ContadorLineas));
        }

        /// <summary>
        /// Método <c>GetHashCode</c>, para compatibilidad con comportamientos generales del framework de .NET.
        /// </summary>
        /// <remarks>
        /// Reemplaza el GetHashCode por defecto de la clase <c>AlbaranDeCompraLinea</c> para que este sea más acorde a la aplicación.
        /// </remarks>
        public override int GetHashCode()
        {
            // Numeric and date keys are hashed through their text form, so equal values always
            // give equal strings within one process. The parts are summed, and the sum wraps on
            // overflow. Lines whose keys differ can still share a hash.
            return this.codEmpresa.GetHashCode() + this.tipoDocumento.GetHashCode() + this.codProveedor.ToString().GetHashCode() + this.nroFactura.GetHashCode() + this.fechaFactura.ToString().GetHashCode() + this.contadorLineas.ToString().GetHashCode();
        }

        /// <summary>
        /// Método <c>Clone</c>, Clonador del propio método GetClone.
        /// </summary>
        /// <returns>Objeto <c>AlbaranDeCompraLinea</c> clonado.</returns>
        /// <remarks>
        /// Extiende el método clonar por defecto del framework asegurandose de retornar un objeto del mismo tipo a la clase.
        /// </remarks>
        public AlbaranDeCompraLinea Clone()
        {
            // The result of the base cloning is returned typed as AlbaranDeCompraLinea.
            return (AlbaranDeCompraLinea)this.GetClone();
        }

/// <summary>
/// Método <c>Copy</c>, utilizado para hacer la copia en profundidad de una instancia a otra trasladando todos sus valores por miembros.
/// </summary>
/// <param name="objBO">Objeto BussinesObject a copiar los datos propios.</param>
/// <remarks>
/// Método de implementación obligatoria que permite la integración los miembros de una instacia a otra instancia.
/// </remarks>
        public override void Copy(BusinessObject objBO)
        {
            // Passing another BusinessObject type throws InvalidCastException. A null argument
            // fails at the first property read.
            AlbaranDeCompraLinea tmp = (AlbaranDeCompraLinea)objBO;
            // Every value is assigned through its setter. Only values that really differ mark the
            // line as modified, and key fields that differ set IsKeyChanged.
            this.CodEmpresa = tmp.CodEmpresa;
            this.TipoDocumento = tmp.TipoDocumento;
            this.CodProveedor = tmp.CodProveedor;
            this.NroFactura = tmp.NroFactura;
            this.FechaFactura = tmp.FechaFactura;
            this.ContadorLineas = tmp.ContadorLineas;
            this.NroLinea = tmp.NroLinea;
            this.FechaLinea = tmp.FechaLinea;
            this.LineaAlbCont = tmp.LineaAlbCont;
            this.LineaImporte = tmp.LineaImporte;
            this.LineaImporteOrigen = tmp.LineaImporteOrigen;
        }
    }
}
