/*
 * Represents one location of a company, keyed by company code and a numeric location code. It also
 * holds a description, address, postal code id, type, Almacen flag, two counters and a receipt
 * number. The data contract renames the type to Location in namespace Core and gives members
 * English names with explicit order. Tipo, Almacen, both counters and NumeroRecibo have no
 * DataMember attribute, so the serializer does not carry them. Persisted setters report
 * ChangePersistenceState only when the value actually changes. Predeterminada is a boolean view
 * over Tipo, and CPostal, Poblacion, Provincia and Pais are untracked display text.
 */
namespace VelvoRia.Core.Comunes
{
    using System;
    using System.Runtime.Serialization;
    using EvilAttributes;

    /// <summary>
    /// Delegación
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true, Namespace = "Core", Name="Location")]
    public class Delegacion : BusinessObject
    {
        /// <summary>
        /// Constante que indica si el almacén es Principal
        /// </summary>
        public const string DELEGACION_PRINCIPAL = "D";

        /// <summary>
        /// Constante cuyo valor muestra el literal del tipo Principal
        /// </summary>
        public const string DELEGACION_PRINCIPAL_DESC = "Principal";

        /// <summary>
        /// Constante que indica si el almacén es Secundario
        /// </summary>
        public const string DELEGACION_SECUNDARIA = " ";

        /// <summary>
        /// Constante cuyo valor muestra el literal del tipo Secundario
        /// </summary>
        public const string DELEGACION_SECUNDARIA_DESC = "Secundaria";

        /// <summary>
        /// DAA tabla paratultima<br/>Código empresa
        /// </summary>
        private string sEmibcod;

        /// <summary>
        /// DAA tabla paratultima<br/>Código delegación
        /// </summary>
        private int dCodigo;

        /// <summary>
        /// DAA tabla paratultima</br>Descripción delegación
        /// </summary>
        private string sDescripcion;

        /// <summary>
        /// DAA tabla paratultima<br/>Dirección de la delegación
        /// </summary>
        private string sDireccion;

        /// <summary>
        /// DAA tabla paratultima<br/>Código postal
        /// </summary>
        private long dCodPostal;

        /// <summary>
        /// DAA tabla paratultima<br/>Principal (D) o Secundario( )
        /// </summary>
        private string sTipo;

        /// <summary>
        /// DAA tabla paratultima<br/>Principal (D) o Secundario( )
        /// </summary>
        private string sAlmacen;

        /// <summary>
        /// DAA tabla paratultima<br/>AlvaranVenta
        /// </summary>
        private long dAlvaVenta;

        /// <summary>
        /// DAA tabla paratultima<br/>AlvaranCompra
        /// </summary>
        private long dAlvaCompra;

        /// <summary>
        /// DAA tabla paratultima<br/>Número del recibo
        /// </summary>
        private long dRecibo;

        /// <summary>
        /// Display text for the postal code, town, province and country. Neither constructor sets
        /// these fields, so they start null. Their setters neither track changes nor call
        /// OnPropertyChanged.
        /// </summary>
        private string cPostal;
        private string poblacion;
        private string provincia;
        private string pais;

        /// <summary>
        /// Constructor
        /// </summary>
        public Delegacion()
        {
            // Tipo starts as empty text, which is neither DELEGACION_PRINCIPAL nor
            // DELEGACION_SECUNDARIA, so Predeterminada reads false.
            sEmibcod = "";
            dCodigo = 0;
            sDescripcion = "";
            sDireccion = "";
            dCodPostal = 0;
            sTipo = "";
            sAlmacen = "";
            dAlvaVenta = 0;
            dAlvaCompra = 0;
            dRecibo = 0;
        }

        /// <summary>
        /// Constructor interno.
        /// </summary>
        /// <param name="codigo">código</param>
        /// <param name="delCodigo">código de la delegación</param>
        /// <param name="descripcion">descripción</param>
        /// <param name="direccion">dirección física</param>
        /// <param name="codPostal">código postal</param>
        /// <param name="tipo">tipo</param>
        /// <param name="almacen">almacen</param>
        /// <param name="alvaVenta">álbaran venta</param>
        /// <param name="alvaCompra">alvarán compra</param>
        /// <param name="recibo">recibo</param>
        internal Delegacion(string codigo, int delCodigo, string descripcion, string direccion, long codPostal, string tipo, string almacen, long alvaVenta, long alvaCompra, long recibo)
        {
            // Assigns the fields directly without using the setters, so the new instance reports
            // no persistence-state change. Note that alvaVenta comes before alvaCompra in the
            // parameter list, so callers must pass the arguments in that order.
            sEmibcod = codigo;
            dCodigo = delCodigo;
            sDescripcion = descripcion;
            sDireccion = direccion;
            dCodPostal = codPostal;
            sTipo = tipo;
            sAlmacen = almacen;
            dAlvaVenta = alvaVenta;
            dAlvaCompra = alvaCompra;
            dRecibo = recibo;
        }

        /// <summary>
        /// Serialized as CompanyCode. Together with Codigo, it forms the identity used by Equals,
        /// GetHashCode and DelegacionContainer.getByKey.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "CompanyCode", Order = 10)]

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodigoEmpresa
        {
            get
            {
                return sEmibcod;
            }
            set
            {
                // As in every persisted setter here, Modified is reported only on a real change,
                // so assigning the current value leaves the state alone.
                if (value != sEmibcod)
                {
                    sEmibcod = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoEmpresa");
                }
            }
        }

        /// <summary>
        /// The validation attributes bound this value to 1 through 999. The constructor default of
        /// zero lies below the ValidateMinValue bound.
        /// </summary>
        [ValidateMaxValue(999,"El valor máximo es 999")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMinValue(1, "El Código no puede ser 0")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "LocationCode", Order = 20)]
        public int Codigo
        {
            get
            {
                return dCodigo;
            }
            set
            {
                if (value != dCodigo)
                {
                    dCodigo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "Description", Order = 30)]
        [ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string Descripcion
        {
            get
            {
                return sDescripcion;
            }
            set
            {
                if (value != sDescripcion)
                {
                    sDescripcion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                    // DescrDelegacion is built from Descripcion, so listeners are told to reread
                    // it as well.
                    OnPropertyChanged("DescrDelegacion");
                }
            }
        }

        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "Address", Order = 40)]
        public string Direccion
        {
            get
            {
                return sDireccion;
            }
            set
            {
                if (value != sDireccion)
                {
                    sDireccion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Direccion");
                }
            }
        }

        /// <summary>
        /// Holds the numeric postal code id, serialized as PostalCodeId. The postal code text shown
        /// next to it is kept separately in CPostal.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "PostalCodeId", Order = 50)]
        public long CodigoPostal
        {
            get
            {
                return dCodPostal;
            }
            set
            {
                if (value != dCodPostal)
                {
                    dCodPostal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoPostal");
                }
            }
        }

        /// <summary>
        /// Holds DELEGACION_PRINCIPAL ("D") or DELEGACION_SECUNDARIA (" "). Predeterminada reads
        /// and writes through this property.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string Tipo
        {
            get
            {
                return sTipo;
            }
            set
            {
                if (value != sTipo)
                {
                    sTipo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }
            }
        }

        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string Almacen
        {
            get
            {
                return sAlmacen;
            }
            set
            {
                if (value != sAlmacen)
                {
                    sAlmacen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Almacen");
                }
            }
        }

        /// <summary>
        /// Backed by the alvaCompra constructor argument, while ContadorAlvaranesVenta is backed by
        /// alvaVenta.
        /// </summary>
        [ValidateMaxLength(12, "El largo no puede superar 12 dígitos.")]
        public long ContadorAlvaranesCompra
        {
            get
            {
                return dAlvaCompra;
            }
            set
            {
                if (value != dAlvaCompra)
                {
                    dAlvaCompra = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ContadorAlvaranesCompra");
                }
            }
        }

        [ValidateMaxLength(12, "El largo no puede superar 12 dígitos.")]
        public long ContadorAlvaranesVenta
        {
            get
            {
                return dAlvaVenta;
            }
            set
            {
                if (value != dAlvaVenta)
                {
                    dAlvaVenta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ContadorAlvaranesVenta");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long NumeroRecibo
        {
            get
            {
                return dRecibo;
            }
            set
            {
                if (value != dRecibo)
                {
                    dRecibo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroRecibo");
                }
            }
        }

        /// <summary>
        /// Sobrecarga del Equals
        /// </summary>
        /// <param name="obj">Objeto</param>
        /// <returns>True: son el mismo objeto, False: son diferentes; False: son diferentes objetos.</returns>
        public override bool Equals(object obj)
        {

            // Compares only the company code and the location code. Use Identicals to compare
            // every persisted field.
            return (
                    obj is Delegacion &&
                    sEmibcod.Equals(((Delegacion)obj).CodigoEmpresa) &&
                    dCodigo.Equals(((Delegacion)obj).Codigo)
                    );

        }

        /// <summary>
        /// Sobrecarga del GetHashCode
        /// </summary>
        /// <returns>Valor del hash específico</returns>
        public override int GetHashCode()
        {
            // Adds the two hashes using default unchecked int arithmetic, so a sum past
            // int.MaxValue wraps around. It covers the same two fields as Equals, so equal
            // locations hash alike.
            return sEmibcod.GetHashCode() + dCodigo.GetHashCode();
        }


        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Instancia de Delegación copia</returns>
        public Delegacion Clone()
        {
            return (Delegacion)GetClone();
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="objBO">Instancia del BO del que se copian los valores</param>
        public override void Copy(BusinessObject objBO)
        {
            // Goes through each setter, so every field that differs is marked modified one at a
            // time. Predeterminada follows from Tipo, and the display fields CPostal through Pais
            // are not copied.
            Delegacion objDel = (Delegacion)objBO;
            this.CodigoEmpresa = objDel.CodigoEmpresa;
            this.Codigo = objDel.Codigo;
            this.Descripcion = objDel.Descripcion;
            this.Direccion = objDel.Direccion;
            this.CodigoPostal = objDel.CodigoPostal;
            this.Tipo = objDel.Tipo;
            this.Almacen = objDel.Almacen;
            this.ContadorAlvaranesVenta = objDel.ContadorAlvaranesVenta;
            this.ContadorAlvaranesCompra = objDel.ContadorAlvaranesCompra;
            this.NumeroRecibo = objDel.NumeroRecibo;
        }

        /// <summary>
        /// Identicals
        /// </summary>
        /// <param name="delegacion">Delegación</param>
        /// <returns>Son iguales</returns>
        public bool Identicals(Delegacion delegacion)
        {
            // Compares all ten fields that Copy transfers, using == on strings, which compares
            // their text. The display fields are not included. delegacion must not be null.
            bool identicals = this.CodigoEmpresa == delegacion.CodigoEmpresa &&
                              this.Codigo == delegacion.Codigo &&
                              this.Descripcion == delegacion.Descripcion &&
                              this.Direccion == delegacion.Direccion &&
                              this.CodigoPostal == delegacion.CodigoPostal &&
                              this.Tipo == delegacion.Tipo &&
                              this.Almacen == delegacion.Almacen &&
                              this.ContadorAlvaranesVenta == delegacion.ContadorAlvaranesVenta &&
                              this.ContadorAlvaranesCompra == delegacion.ContadorAlvaranesCompra &&
                              this.NumeroRecibo == delegacion.NumeroRecibo;

            return identicals;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "DefaultLocation", Order = 60)]
        public bool Predeterminada
        {
            // True only when Tipo is exactly "D". An empty or any other Tipo reads as false.
            get { return this.Tipo == DELEGACION_PRINCIPAL; }
            set
            {
                // false maps to " ", so setting false on a fresh instance changes Tipo from "" to
                // " ". The Tipo setter then reports "Tipo", and this setter reports
                // "Predeterminada" as well, even though the getter already returned false before
                // the change.
                string val = value == true ? DELEGACION_PRINCIPAL : DELEGACION_SECUNDARIA;
                if (this.Tipo != val)
                {
                    Tipo = val;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Predeterminada");
                }
            }
        }

        /// <summary>
        /// CPostal, Poblacion, Provincia and Pais are serialized as PostalCode, City, Province and
        /// Country. Their setters only store the value, so call notifyChanges after filling them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "PostalCode", Order = 70)]
        public string CPostal
        {
            get
            {
                return cPostal;
            }
            set
            {
                cPostal = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "City", Order = 80)]
        public string Poblacion
        {
            get
            {
                return poblacion;
            }
            set
            {
                poblacion = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "Province", Order = 90)]
        public string Provincia
        {
            get
            {
                return provincia;
            }
            set
            {
                provincia = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "Country", Order = 100)]
        public string Pais
        {
            get
            {
                return pais;
            }
            set
            {
                pais = value;
            }
        }

        /// <summary>
        /// Comunica que las propiedades adjuntas a CodigoPostal han cambiado.
        /// </summary>
        public void notifyChanges()
        {
            // Calls OnPropertyChanged for the four display fields and Direccion. It changes no
            // state, so it can be called any number of times.
            this.OnPropertyChanged("CPostal");
            this.OnPropertyChanged("Poblacion");
            this.OnPropertyChanged("Provincia");
            this.OnPropertyChanged("Pais");
            this.OnPropertyChanged("Direccion");
        }

        public string DescrDelegacion {
            get
            {
                // A description "Central" with code 3 gives "Central [3]". An empty description,
                // or a code of zero or less, gives a single space rather than empty text. This
                // property is not serialized.
                return !string.IsNullOrEmpty(this.Descripcion) && this.Codigo > 0 ? this.Descripcion + " [" + this.Codigo + "]" : " ";
            }
        }
    }
}
