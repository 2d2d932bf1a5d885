/*
 * Holds one invoice line: a four-part key (Empresa, Serie, NroFactura, CodLinea) plus coding,
 * amount and accounting fields, each exposed as a data-contract member with validation attributes.
 * Almost every setter first compares against the stored value. Only on a real change does it store
 * the value and call ChangePersistenceState with Modified and the property name; the four key
 * setters also raise IsKeyChanged. Equals and GetHashCode look only at the key. Copy assigns
 * through those same setters, so copying marks the fields that differ as modified. The
 * constructors write fields directly and so leave the persistence state untouched.
 */
using System;
using System.IO.Compression;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Facturacion
{
    /// <summary>
    /// IsReference = true makes the data-contract serializer preserve object identity: an instance
    /// reached twice in one graph is written once and referenced afterwards, which also lets cyclic
    /// graphs serialize.
    /// </summary>
    [DataContract(IsReference = true)]
	public class FacturaDeVentaLinea : BusinessObject
	{
        /// <summary>
        /// Both constants are two characters long, the same as the maximum length validated on
        /// CentroCosto.
        /// </summary>
        public const string CENTROCOSTOSOBRA = "OB";
        public const string CENTROCOSTOSGASTOPERSONALES = "GP";

        /// <summary>
        /// First key field; with serie, nroFactura and codLinea it drives Equals and GetHashCode.
        /// </summary>
        private string empresa;
		[DataMember]
        [ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string Empresa
		{
			get
			{
				return this.empresa;
			}
			set
			{
				// String != compares content, so assigning an equal string (for example "E1" over
				// "E1") changes nothing and does not mark the line modified.
				if (this.empresa != value)
				{
						this.empresa = value;
						// Only the four key setters raise IsKeyChanged. Nothing in this class
						// clears it again.
						this.IsKeyChanged = true;
						// The property name is passed as a string literal, so renaming the
						// property does not update it; the literal must be edited by hand.
						this.ChangePersistenceState(PersistenceStateEnum.Modified,"Empresa");
				}
			}
		}

		private string serie;
		[DataMember]
        [ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string Serie
		{
			get
			{
				return this.serie;
			}
			set
			{
				if (this.serie != value)
				{
					this.serie = value;
					this.IsKeyChanged = true;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"Serie");
				}
			}
		}

		/// <summary>
		/// Key field; the parameterless constructor leaves it at 0 and the three-argument
		/// constructor sets it from its numero argument.
		/// </summary>
		private long nroFactura;
		[ValidateRequired("Campo obligatorio.")]
		[DataMember]
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
		public long NroFactura
		{
			get
			{
				return this.nroFactura;
			}
			set
			{
				if (this.nroFactura != value)
				{
						this.nroFactura = value;
						this.IsKeyChanged = true;
						this.ChangePersistenceState(PersistenceStateEnum.Modified,"NroFactura");
				}
			}
		}

		/// <summary>
		/// Last key field. The three-argument constructor does not set it, so such lines start with
		/// CodLinea 0 until it is assigned.
		/// </summary>
		private int codLinea;
		[DataMember]
        [ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int CodLinea
		{
			get
			{
				return this.codLinea;
			}
			set
			{
				if (this.codLinea != value)
				{
					this.codLinea = value;
					this.IsKeyChanged = true;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"CodLinea");
				}
			}
		}

		/// <summary>
		/// Not part of the key, so changing it marks the line modified but leaves IsKeyChanged
		/// alone.
		/// </summary>
		private string concepto;
		[DataMember]
        [ValidateNotBlankString("El concepto no puede quedar vacío.")]
		[ValidateMaxLength(1000, "El largo no puede superar 1000 caracteres.")]
		public string Concepto
		{
			get
			{
				return this.concepto;
			}
			set
			{
				if (this.concepto != value)
				{
					this.concepto = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"Concepto");
				}
			}
		}

		private string tipoRetencion;
		[DataMember]
		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string TipoRetencion
		{
			get
			{
				return this.tipoRetencion;
			}
			set
			{
				if (this.tipoRetencion != value)
				{
					this.tipoRetencion = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"TipoRetencion");
				}
			}
		}

		/// <summary>
		/// Decimal fields use value equality, so 1.0m and 1.00m compare equal and assigning one
		/// over the other is not treated as a change.
		/// </summary>
		private decimal cantidad;
		[DataMember]
		[ValidateMaxLength(12, "El largo no puede superar 12 dígitos.")]
		public decimal Cantidad
		{
			get
			{
				return this.cantidad;
			}
			set
			{
				if (this.cantidad != value)
				{
					this.cantidad = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"Cantidad");
				}
			}
		}

		private decimal precioVentaMOrigen;
		[DataMember]
		[ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
		public decimal PrecioVentaMOrigen
		{
			get
			{
				return this.precioVentaMOrigen;
			}
			set
			{
				if (this.precioVentaMOrigen != value)
				{
					this.precioVentaMOrigen = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"PrecioVentaMOrigen");
				}
			}
		}

		/// <summary>
		/// The parameterless constructor starts this field as a single space rather than an empty
		/// string, so code testing for an empty string does not treat a fresh line as having no
		/// value.
		/// </summary>
		private string tipoIva;
		[DataMember]
        [ValidateNotBlankString("Debe seleccionar I.V.A.")]
		[ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		public string TipoIva
		{
			get
			{
				return this.tipoIva;
			}
			set
			{
				if (this.tipoIva != value)
				{
					this.tipoIva = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"TipoIva");
				}
			}
		}

		private string promocion;
		[DataMember]
		[ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		public string Promocion
		{
			get
			{
				return this.promocion;
			}
			set
			{
				if (this.promocion != value)
				{
					this.promocion = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"Promocion");
				}
			}
		}

		private string presupuesto;
		[DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string Presupuesto
		{
			get
			{
				return this.presupuesto;
			}
			set
			{
				if (this.presupuesto != value)
				{
					this.presupuesto = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"Presupuesto");
				}
			}
		}

		private string partida;
		[DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string Partida
		{
			get
			{
				return this.partida;
			}
			set
			{
				if (this.partida != value)
				{
					this.partida = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"Partida");
				}
			}
		}

		private string subPartida;
		[DataMember]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string SubPartida
		{
			get
			{
				return this.subPartida;
			}
			set
			{
				if (this.subPartida != value)
				{
					this.subPartida = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"SubPartida");
				}
			}
		}

		private string obraNivel1;
		[DataMember]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string ObraNivel1
		{
			get
			{
				return this.obraNivel1;
			}
			set
			{
				if (this.obraNivel1 != value)
				{
					this.obraNivel1 = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"ObraNivel1");
				}
			}
		}

		private string obraNivel2;
		[DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string ObraNivel2
		{
			get
			{
				return this.obraNivel2;
			}
			set
			{
				if (this.obraNivel2 != value)
				{
					this.obraNivel2 = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"ObraNivel2");
				}
			}
		}

		private string obraNivel3;
		[DataMember]
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string ObraNivel3
		{
			get
			{
				return this.obraNivel3;
			}
			set
			{
				if (this.obraNivel3 != value)
				{
					this.obraNivel3 = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"ObraNivel3");
				}
			}
		}

		private string obraNivel4;
		[DataMember]
		[ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
		public string ObraNivel4
		{
			get
			{
				return this.obraNivel4;
			}
			set
			{
				if (this.obraNivel4 != value)
				{
					this.obraNivel4 = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"ObraNivel4");
				}
			}
		}

		private string codInmovilizado;
		[DataMember]
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string CodInmovilizado
		{
			get
			{
				return this.codInmovilizado;
			}
			set
			{
				if (this.codInmovilizado != value)
				{
					this.codInmovilizado = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"CodInmovilizado");
				}
			}
		}

		private string cuenta;
		[DataMember]
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string Cuenta
		{
			get
			{
				return this.cuenta;
			}
			set
			{
				if (this.cuenta != value)
				{
					this.cuenta = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"Cuenta");
				}
			}
		}

		private string tipoGastoAlq;
		[DataMember]
		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string TipoGastoAlq
		{
			get
			{
				return this.tipoGastoAlq;
			}
			set
			{
				if (this.tipoGastoAlq != value)
				{
					this.tipoGastoAlq = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"TipoGastoAlq");
				}
			}
		}

		private long nroAsiento;
		[DataMember]
		[ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
		public long NroAsiento
		{
			get
			{
				return this.nroAsiento;
			}
			set
			{
				if (this.nroAsiento != value)
				{
					this.nroAsiento = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"NroAsiento");
				}
			}
		}

		private int nroMovimiento;
		[DataMember]
		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int NroMovimiento
		{
			get
			{
				return this.nroMovimiento;
			}
			set
			{
				if (this.nroMovimiento != value)
				{
					this.nroMovimiento = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"NroMovimiento");
				}
			}
		}

		private int compInmov;
		[DataMember]
		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int CompInmov
		{
			get
			{
				return this.compInmov;
			}
			set
			{
				if (this.compInmov != value)
				{
					this.compInmov = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"CompInmov");
				}
			}
		}

		private int codCliente;
		[DataMember]
		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int CodCliente
		{
			get
			{
				return this.codCliente;
			}
			set
			{
				if (this.codCliente != value)
				{
					this.codCliente = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"CodCliente");
				}
			}
		}

		/// <summary>
		/// Like TipoIva, the parameterless constructor starts this field as a single space, not
		/// empty.
		/// </summary>
		private string centroCosto;
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string CentroCosto
        {
            get { return this.centroCosto; }
            set
            {
                if (this.centroCosto != value)
                {
                    this.centroCosto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CentroCosto");
                }
            }
        }
		private string obra;
        [DataMember]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string Obra
		{
			get
			{
				return this.obra;
			}
			set
			{
				if (this.obra != value)
				{
					this.obra = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"Obra");
				}
			}
		}

		private string capitulo;
        [DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string Capitulo
		{
			get
			{
				return this.capitulo;
			}
			set
			{
				if (this.capitulo != value)
				{
					this.capitulo = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"Capitulo");
				}
			}
		}

		private string descompuesto;
        [DataMember]
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string Descompuesto
		{
			get
			{
				return this.descompuesto;
			}
			set
			{
				if (this.descompuesto != value)
				{
					this.descompuesto = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"Descompuesto");
				}
			}
		}

		private int contrato;
        [DataMember]
		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int Contrato
		{
			get
			{
				return this.contrato;
			}
			set
			{
				if (this.contrato != value)
				{
					this.contrato = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"Contrato");
				}
			}
		}

		private string unitario;
        [DataMember]
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string Unitario
		{
			get
			{
				return this.unitario;
			}
			set
			{
				if (this.unitario != value)
				{
					this.unitario = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"Unitario");
				}
			}
		}

		private string prodEnAlq;
        [DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string ProdEnAlq
		{
			get
			{
				return this.prodEnAlq;
			}
			set
			{
				if (this.prodEnAlq != value)
				{
					this.prodEnAlq = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"ProdEnAlq");
				}
			}
		}

		private string gtoEstruct1;
		[DataMember]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string GtoEstruct1
		{
			get
			{
				return this.gtoEstruct1;
			}
			set
			{
				if (this.gtoEstruct1 != value)
				{
					this.gtoEstruct1 = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"GtoEstruct1");
				}
			}
		}

		private string gtoEstruct2;
		[DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string GtoEstruct2
		{
			get
			{
				return this.gtoEstruct2;
			}
			set
			{
				if (this.gtoEstruct2 != value)
				{
					this.gtoEstruct2 = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"GtoEstruct2");
				}
			}
		}

		private string gtoEstruct3;
		[DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string GtoEstruct3
		{
			get
			{
				return this.gtoEstruct3;
			}
			set
			{
				if (this.gtoEstruct3 != value)
				{
					this.gtoEstruct3 = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"GtoEstruct3");
				}
			}
		}

		private string gtoEstruct4;
		[DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string GtoEstruct4
		{
			get
			{
				return this.gtoEstruct4;
			}
			set
			{
				if (this.gtoEstruct4 != value)
				{
					this.gtoEstruct4 = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"GtoEstruct4");
				}
			}
		}

		private string gtoEstruct5;
		[DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string GtoEstruct5
		{
			get
			{
				return this.gtoEstruct5;
			}
			set
			{
				if (this.gtoEstruct5 != value)
				{
					this.gtoEstruct5 = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"GtoEstruct5");
				}
			}
		}

		private string gpCategoria;
		[DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string GPCategoria
		{
			get
			{
				return this.gpCategoria;
			}
			set
			{
				if (this.gpCategoria != value)
				{
					this.gpCategoria = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"GPCategoria");
				}
			}
		}

		private int gpTrabajador;
		[DataMember]
		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int GPTrabajador
		{
			get
			{
				return this.gpTrabajador;
			}
			set
			{
				if (this.gpTrabajador != value)
				{
					this.gpTrabajador = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"GPTrabajador");
				}
			}
		}

		private string descCCosto;
		[DataMember]
		[ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
		public string DescCCosto
		{
			get
			{
				return this.descCCosto;
			}
			set
			{
				if (this.descCCosto != value)
				{
					this.descCCosto = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified,"DescCCosto");
				}
			}
		}

        /// <summary>
        /// This auto-property has no DataMember attribute, so the data-contract serializer skips
        /// it. Copy and the constructors do not set it either, so it stays null until code assigns
        /// it.
        /// </summary>
        public PersistenceStateEnum? PersistenceStateInicial { get; set; }

        private decimal impBIMOrigen;
        [DataMember]
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal ImpBIMOrigen
        {
            get { return impBIMOrigen; }
            set
            {
                if (impBIMOrigen != value)
                {
                    impBIMOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImpBIMOrigen");
                }
            }
        }

        /// <summary>
        /// The field name differs from the property name; the string passed to
        /// ChangePersistenceState below uses the property name ImpBIMConvertida.
        /// </summary>
        private decimal impBIMConver;
        [DataMember]
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal ImpBIMConvertida
        {
            get { return impBIMConver; }
            set
            {
                if (impBIMConver != value)
                {
                    impBIMConver = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImpBIMConvertida");
                }
            }
        }
        private string codigoImputacion;
        private string descTipoIva;
        /// <summary>
        /// This setter and MonedaLegal's have no equality check and no ChangePersistenceState call,
        /// so changing them never marks the line modified. Copy does not transfer them either.
        /// </summary>
        [DataMember]
        public string DescTipoIva
        {
            get { return descTipoIva; }
            set { descTipoIva = value; }
        }
        private string monedaLegal;
        [DataMember]
        public string MonedaLegal
        {
            get { return monedaLegal; }
            set { monedaLegal = value; }
        }

        #region Constructores
		/// <summary>
		/// Fields are assigned directly rather than through the setters, so building a line records
		/// no change and leaves IsKeyChanged untouched. The data-contract serializer does not run
		/// this constructor when deserializing, so members missing from the payload stay null or 0
		/// rather than taking these defaults.
		/// </summary>
		public FacturaDeVentaLinea ()
		{
			this.empresa = string.Empty;
			this.serie = string.Empty;
			this.nroFactura = 0;
			this.codLinea = 0;
			this.concepto = string.Empty;
			this.tipoRetencion = string.Empty;
			this.cantidad = 0;
			this.precioVentaMOrigen = 0;
            // Single-space default; see TipoIva. CentroCosto below gets the same.
            this.tipoIva = " ";
			this.promocion = string.Empty;
			this.presupuesto = string.Empty;
			this.partida = string.Empty;
			this.subPartida = string.Empty;
			this.obraNivel1 = string.Empty;
			this.obraNivel2 = string.Empty;
			this.obraNivel3 = string.Empty;
			this.obraNivel4 = string.Empty;
			this.codInmovilizado = string.Empty;
			this.cuenta = string.Empty;
			this.tipoGastoAlq = string.Empty;
			this.nroAsiento = 0;
			this.nroMovimiento = 0;
			this.compInmov = 0;
			this.codCliente = 0;
			this.centroCosto = " ";
			this.obra = string.Empty;
			this.capitulo = string.Empty;
			this.descompuesto = string.Empty;
			this.contrato = 0;
			this.unitario = string.Empty;
			this.prodEnAlq = string.Empty;
			this.gtoEstruct1 = string.Empty;
			this.gtoEstruct2 = string.Empty;
			this.gtoEstruct3 = string.Empty;
			this.gtoEstruct4 = string.Empty;
			this.gtoEstruct5 = string.Empty;
			this.gpCategoria = string.Empty;
			this.gpTrabajador = 0;
			this.descCCosto = string.Empty;
			this.impBIMConver = 0m;
			this.impBIMOrigen = 0m;
        }

        /// <summary>
        /// Only empresa, serie and nroFactura are set here. codLinea stays 0, and every other
        /// string field stays null rather than empty, unlike with the parameterless constructor.
        /// Passing a null empresa or serie makes a later Equals call on this instance throw
        /// NullReferenceException.
        /// </summary>
        public FacturaDeVentaLinea(string empresa, string serie, long numero)
		{
			this.empresa = empresa;
			this.serie = serie;
			this.nroFactura = numero;
		}
		#endregion

		#region Métodos
		/// <summary>
		/// The `is` test also accepts instances of derived classes. Only the key is compared: two
		/// lines with Empresa "E1", Serie "A", NroFactura 5 and CodLinea 1 are equal even when
		/// Cantidad or Concepto differ. The comparison calls Equals on this instance's own empresa
		/// and serie fields, so a null there throws, while a null on obj's side simply yields
		/// false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is FacturaDeVentaLinea)
                return	
					(
                        this.empresa.Equals(((FacturaDeVentaLinea)obj).Empresa) &&
						this.serie.Equals(((FacturaDeVentaLinea)obj).Serie) &&
						this.nroFactura.Equals(((FacturaDeVentaLinea)obj).NroFactura) &&
						this.codLinea.Equals(((FacturaDeVentaLinea)obj).CodLinea)
					);
			else
				return false;
		}
		/// <summary>
		/// Hashes the string formed by joining the four key values without a separator, with null
		/// Empresa or Serie read as "". Equal keys give equal strings and so equal hashes, which
		/// keeps hashing consistent with Equals. Serie "A1" with NroFactura 2 and Serie "A" with
		/// NroFactura 12 both yield "…A12…" and hash alike, but Equals still tells them apart.
		/// Because the key setters are public, changing a key field while the line sits in a
		/// hash-based collection moves it to another bucket, where lookups will no longer find it.
		/// </summary>
		public override int GetHashCode()
		{
			return getSHA1(
							((this.Empresa ?? "")) +
							((this.Serie ?? "")) +
							((this.nroFactura.ToString() ?? "")) +
							((this.codLinea.ToString() ?? ""))
					   ).GetHashCode();
		}
		/// <summary>
		/// Casts whatever the base GetClone returns to this type, so callers receive a typed copy
		/// without casting themselves.
		/// </summary>
		public FacturaDeVentaLinea Clone()
		{
			return(FacturaDeVentaLinea)this.GetClone();
		}
		/// <summary>
		/// The cast throws InvalidCastException when objBO is another BusinessObject type. A null
		/// objBO passes the cast and then fails with NullReferenceException on the first property
		/// read. Each value goes through this object's setters, so only fields that actually differ
		/// are marked modified, and a differing key field also raises IsKeyChanged. DescTipoIva,
		/// MonedaLegal and PersistenceStateInicial are not transferred.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
			FacturaDeVentaLinea copy = (FacturaDeVentaLinea)objBO;
			// The four key fields are copied first; from here on, Equals against the source is
			// true even before the remaining fields are copied.
			Empresa = copy.Empresa;
            Serie = copy.Serie;
            NroFactura = copy.NroFactura;
            CodLinea = copy.CodLinea;
            Concepto = copy.Concepto;
            TipoRetencion = copy.TipoRetencion;
            Cantidad = copy.Cantidad;
            PrecioVentaMOrigen = copy.PrecioVentaMOrigen;
            TipoIva = copy.TipoIva;
            Promocion = copy.Promocion;
            Presupuesto = copy.Presupuesto;
            Partida = copy.Partida;
            SubPartida = copy.SubPartida;
            ObraNivel1 = copy.ObraNivel1;
            ObraNivel2 = copy.ObraNivel2;
            ObraNivel3 = copy.ObraNivel3;
            ObraNivel4 = copy.ObraNivel4;
            CodInmovilizado = copy.CodInmovilizado;
            Cuenta = copy.Cuenta;
            TipoGastoAlq = copy.TipoGastoAlq;
            NroAsiento = copy.NroAsiento;
            NroMovimiento = copy.NroMovimiento;
            CompInmov = copy.CompInmov;
            CodCliente = copy.CodCliente;
            CentroCosto = copy.CentroCosto;
            Obra = copy.Obra;
            Capitulo = copy.Capitulo;
            Descompuesto = copy.Descompuesto;
            Contrato = copy.Contrato;
            Unitario = copy.Unitario;
            ProdEnAlq = copy.ProdEnAlq;
            GtoEstruct1 = copy.GtoEstruct1;
            GtoEstruct2 = copy.GtoEstruct2;
            GtoEstruct3 = copy.GtoEstruct3;
            GtoEstruct4 = copy.GtoEstruct4;
            GtoEstruct5 = copy.GtoEstruct5;
            GPCategoria = copy.GPCategoria;
            GPTrabajador = copy.GPTrabajador;
            DescCCosto = copy.DescCCosto;
            // The two amount fields are copied last, through setters that use decimal value
            // equality.
            ImpBIMOrigen = copy.ImpBIMOrigen;
            ImpBIMConvertida = copy.ImpBIMConvertida;

        }
		#endregion
	}
}
