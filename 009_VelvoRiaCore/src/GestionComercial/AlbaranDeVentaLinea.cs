/*
 * Holds one line of an albarán, identified by company code, albarán number and line number, with
 * its date, article, account, customer, discount, prices, containers, units and two last-line
 * counters. Each setter compares the value first, stores it, and then calls ChangePersistenceState
 * with Modified and its property name. The CodEmpresa, NroAlbaran, Fecha, NroLinea and Empresa
 * setters also set IsKeyChanged. Equals and GetHashCode both use CodEmpresa, NroAlbaran and
 * NroLinea, and Copy replays every field through the setters.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.GestionComercial
{
	[Serializable]
	public class AlbaranDeVentaLinea : BusinessObject
	{
		#region Declaraciones

		private string codEmpresa;
		private long nroAlbaran;
		private DateTime fecha;
		private int nroLinea;
		private string codArticulo;
		private string cuentaVenta;
		private int codCliente;
		private decimal descuento;
		private decimal precioOrigen;
		private long precioBase;
		private int envases;
		private decimal unidades;
		private int ultLineaDescrip;
		private int ultLineaDesglose;
		private string empresa;

		#endregion Declaraciones

		#region Constructores

		/// <summary>
		/// Every field is set explicitly. Fecha starts at 1 January of year 1, which equals
		/// DateTime.MinValue, and both company strings start empty rather than null.
		/// </summary>
		public AlbaranDeVentaLinea()
		{
            this.codEmpresa = string.Empty;
            this.nroAlbaran = 0;
            this.fecha = new DateTime(1, 1, 1);
            this.nroLinea = 0;
            this.codArticulo = string.Empty;
            this.cuentaVenta = string.Empty;
            this.codCliente = 0;
            this.descuento = 0;
            this.precioOrigen = 0;
            this.precioBase = 0;
            this.envases = 0;
            this.unidades = 0;
            this.ultLineaDescrip = 0;
            this.ultLineaDesglose = 0;
            this.empresa = string.Empty;
		}

        /// <summary>
        /// nroAlbaran arrives as an int and widens implicitly into the long field, so this
        /// constructor only reaches numbers up to 2,147,483,647; larger numbers have to go through
        /// the NroAlbaran setter. Because the fields are assigned directly, no persistence state
        /// changes here.
        /// </summary>
        public AlbaranDeVentaLinea(string codEmpresa, int nroAlbaran, DateTime fecha, int nroLinea, string codArticulo, string cuentaVenta, int codCliente, decimal descuento, decimal precioOrigen, long precioBase, int envases, decimal unidades, int ultLineaDescrip, int ultLineaDesglose, string empresa)
        {
            this.codEmpresa = codEmpresa;
            this.nroAlbaran = nroAlbaran;
            this.nroLinea = nroLinea;
            this.fecha = fecha;
            this.codArticulo = codArticulo;
            this.cuentaVenta = cuentaVenta;
            this.codCliente = codCliente;
            this.descuento = descuento;
            this.precioOrigen = precioOrigen;
            this.precioBase = precioBase;
            this.envases = envases;
            this.unidades = unidades;
            this.ultLineaDescrip = ultLineaDescrip;
            this.ultLineaDesglose = ultLineaDesglose;
            this.empresa = empresa;
        }
        #endregion Constructores

        #region Propiedades

        [ValidateRequired("Campo obligatorio.")]
        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string CodEmpresa
        {
            get { return codEmpresa; }
            set
            {
                // String != is ordinal and case-sensitive. Changing "a" to "A" counts as a change,
                // and so does going from null to empty.
                if (codEmpresa != value)
                {
                    codEmpresa = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        [DataMember]
        public long NroAlbaran
        {
            get { return nroAlbaran; }
            set
            {
                if (nroAlbaran != value)
                {
                    nroAlbaran = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroAlbaran");
                }
            }
        }

        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        public DateTime Fecha
        {
            get { return fecha; }
            set
            {
                // DateTime equality compares ticks and ignores Kind. Moving only the time of day
                // marks the line Modified, while changing only Kind does not.
                if (fecha != value)
                {
                    fecha = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        public int NroLinea
        {
            get { return nroLinea; }
            set
            {
                // Like CodEmpresa, NroAlbaran, Fecha and Empresa, this setter sets
                // IsKeyChanged.
                if (nroLinea != value)
                {
                    nroLinea = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroLinea");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public string CodArticulo
        {
            get { return codArticulo; }
            set
            {
                // This field is not part of the key, so a change marks the line Modified but
                // leaves IsKeyChanged alone; the same holds down to UltLineaDesglose.
                if (codArticulo != value)
                {
                    codArticulo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodArticulo");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public string CuentaVenta
        {
            get { return cuentaVenta; }
            set
            {
                if (cuentaVenta != value)
                {
                    cuentaVenta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CuentaVenta");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int CodCliente
        {
            get { return codCliente; }
            set
            {
                if (codCliente != value)
                {
                    codCliente = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodCliente");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal Descuento
        {
            get { return descuento; }
            set
            {
                // Decimal equality ignores scale. Setting 5.0 over a stored 5.00 counts as no
                // change, so the old representation is kept and state is untouched.
                if (descuento != value)
                {
                    descuento = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descuento");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioOrigen
        {
            get { return precioOrigen; }
            set
            {
                if (precioOrigen != value)
                {
                    precioOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioOrigen");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public long PrecioBase
        {
            get { return precioBase; }
            set
            {
                // PrecioBase is a whole-number long while PrecioOrigen is a decimal. Each setter
                // tracks its own change, and nothing here converts one into the other.
                if (precioBase != value)
                {
                    precioBase = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioBase");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(8, "El largo no puede superar 8 dígitos.")]
        public int Envases
        {
            get { return envases; }
            set
            {
                if (envases != value)
                {
                    envases = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Envases");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal Unidades
        {
            get { return unidades; }
            set
            {
                if (unidades != value)
                {
                    unidades = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Unidades");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public int UltLineaDescrip
        {
            get { return ultLineaDescrip; }
            set
            {
                // The two last-line counters are stored as given, and nothing here relates them to
                // NroLinea.
                if (ultLineaDescrip != value)
                {
                    ultLineaDescrip = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UltLineaDescrip");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public int UltLineaDesglose
        {
            get { return ultLineaDesglose; }
            set
            {
                if (ultLineaDesglose != value)
                {
                    ultLineaDesglose = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UltLineaDesglose");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string Empresa
        {
            get { return empresa; }
            set
            {
                // Empresa is separate from CodEmpresa and plays no part in Equals, yet its setter
                // still sets IsKeyChanged.
                if (empresa != value)
                {
                    empresa = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
                }
            }
        }
         
        #endregion Propiedades

        #region Metodos

        /// <summary>
        /// All three of CodEmpresa, NroAlbaran and NroLinea must match. Date, Empresa and amounts
        /// are ignored, so line ("01", 500, 3) is equal across different dates.
        /// </summary>
        public override bool Equals(object obj)
		{
            return (obj is AlbaranDeVentaLinea && this.codEmpresa.Equals(((AlbaranDeVentaLinea)obj).CodEmpresa) && this.nroAlbaran.Equals(((AlbaranDeVentaLinea)obj).NroAlbaran) && this.nroLinea.Equals(((AlbaranDeVentaLinea)obj).NroLinea));
		}

		public override int GetHashCode()
		{
            return this.codEmpresa.GetHashCode() + this.nroAlbaran.ToString().GetHashCode() + this.nroLinea.ToString().GetHashCode();
        }

        /// <summary>
        /// The result of the base GetClone is cast, so anything other than an AlbaranDeVentaLinea
        /// throws InvalidCastException.
        /// </summary>
        public AlbaranDeVentaLinea Clone()
        {
            return (AlbaranDeVentaLinea)GetClone();
        }

        /// <summary>
        /// Every field goes through its setter. Only differing values mark this line Modified, and
        /// differing key values also set IsKeyChanged. A null argument throws at the first property
        /// read, and a wrong type fails at the cast.
        /// </summary>
        public override void Copy(BusinessObject objBO)
		{
            AlbaranDeVentaLinea objAlbaranVL = (AlbaranDeVentaLinea)objBO;
            this.CodEmpresa = objAlbaranVL.CodEmpresa;
            this.NroAlbaran = objAlbaranVL.NroAlbaran;
            this.Fecha = objAlbaranVL.Fecha;
            this.NroLinea = objAlbaranVL.NroLinea;
            this.CodArticulo = objAlbaranVL.CodArticulo;
            this.CuentaVenta = objAlbaranVL.CuentaVenta;
            this.CodCliente = objAlbaranVL.CodCliente;
            this.Descuento = objAlbaranVL.Descuento;
            this.PrecioOrigen = objAlbaranVL.PrecioOrigen;
            this.PrecioBase = objAlbaranVL.PrecioBase;
            this.Envases = objAlbaranVL.Envases;
            this.Unidades = objAlbaranVL.Unidades;
            this.UltLineaDescrip = objAlbaranVL.UltLineaDescrip;
            this.UltLineaDesglose = objAlbaranVL.UltLineaDesglose;
            this.Empresa = objAlbaranVL.Empresa;
		}

        #endregion Metodos
    }
}
