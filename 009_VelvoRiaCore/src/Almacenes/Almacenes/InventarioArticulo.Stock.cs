/*
 * Holds one line of an inventory count for a single item in one warehouse. Six key fields identify
 * the line: company, warehouse type, warehouse id, date, inventory id and item id. The line
 * carries a calculated stock, a real stock, a value and a currency. Every stored property setter
 * ignores a value equal to the current one; otherwise it stores the value and calls the base
 * ChangePersistenceState with Modified and the property name, and key setters also set
 * IsKeyChanged. AjusteInventario, its text form and ValorUnitario are derived on read from the
 * stored stock and value. Copy goes through the same setters, so copying marks the target changed
 * field by field.
 */
using System;
using EvilAttributes;
using VelvoRia.Utils;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VelvoRia.Core.Almacenes.Almacenes{
	/// <summary>
	/// The DataContract and DataMember names, not the C# names, are what serialized data carries,
	/// so renaming a property is harmless but changing a Name or Order changes the wire format;
	/// IsReference = true makes DataContractSerializer write a shared instance once and refer to it
	/// afterwards.
	/// </summary>
	[DataContract(IsReference = true, Name = "InventoryItem")]
	public class InventarioArticulo : BusinessObject
	{
		/// <summary>
		/// Crea y devuelve una instancia de la clase InventarioArticulo.
		/// </summary>
		public InventarioArticulo()
		{
			// Fields are assigned directly instead of through the setters, so a new instance
			// raises no Modified state and no IsKeyChanged. Key strings start empty rather than
			// null because Equals and GetHashCode call methods on them.
			this.codEmpresa = string.Empty;
			this.tipoAlmacen = string.Empty;
			this.idAlmacen = string.Empty;
			this.fecha = DateUtil.MinValue;
			this.idInventario = 0;
			this.idArticulo = 0;
			this.stockCalculado = 0;
			this.stockReal = 0;
			this.valor = 0;
			this.moneda = string.Empty;
			this.movimientosNoIncluidos = false;
			this.fechaModificacion = DateUtil.MinValue;
			this.usuarioModificacion = string.Empty;
		}
		
		/// <summary>
		/// Crea y devuelve una instancia de la clase InventarioArticulo.
		/// </summary>
		/// <param name="codEmpresa">Cód. Empresa</param>
		/// <param name="tipoAlmacen">Tipo Almacén</param>
		/// <param name="idAlmacen">Id Almacén</param>
		/// <param name="fecha">Fecha</param>
		/// <param name="idInventario">Id Inventario</param>
		/// <param name="idArticulo">Id Artículo</param>
		/// <param name="stockCalculado">Stock Calculado</param>
		/// <param name="stockReal">Stock Real</param>
		/// <param name="valor">Valor</param>
		/// <param name="moneda">Moneda</param>
		/// <param name="movimientosNoIncluidos">Movimientos No Incluidos</param>
		/// <param name="fechaModificacion">Fecha Modificación</param>
		/// <param name="usuarioModificacion">Usuario Modificación</param>
		public InventarioArticulo(string codEmpresa, string tipoAlmacen, string idAlmacen, DateTime fecha, long idInventario, long idArticulo, decimal stockCalculado, decimal stockReal, decimal valor, string moneda, bool movimientosNoIncluidos, DateTime fechaModificacion, string usuarioModificacion)
		{
			// Also writes fields directly, with no null checks; a null key string passed here
			// makes a later Equals or GetHashCode call throw NullReferenceException.
			this.codEmpresa = codEmpresa;
			this.tipoAlmacen = tipoAlmacen;
			this.idAlmacen = idAlmacen;
			this.fecha = fecha;
			this.idInventario = idInventario;
			this.idArticulo = idArticulo;
			this.stockCalculado = stockCalculado;
			this.stockReal = stockReal;
			this.valor = valor;
			this.moneda = moneda;
			this.movimientosNoIncluidos = movimientosNoIncluidos;
			this.fechaModificacion = fechaModificacion;
			this.usuarioModificacion = usuarioModificacion;
		}

		#region Propiedades y atributos de instancia

		/// <summary>
		/// First of the six key fields that Equals compares and GetHashCode combines.
		/// </summary>
		private string codEmpresa;
		/// <summary>
		/// Get/Set Cód. Empresa.
		/// </summary>
		[DataMember(Name = "CompanyId", Order = 10)]
		[ValidateRequired("Campo obligatorio.")]
	    [ValidateNotBlankString("No puede quedar en blanco.")]
	    [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string CodEmpresa
		{
			get { return this.codEmpresa; }
			set { 
					// Assigning the value already held is a no-op, so it neither marks the object
					// Modified nor flags a key change.
					if (this.codEmpresa != value) 
					{ 
						this.codEmpresa = value; 

						// Only the six key setters raise IsKeyChanged; from StockCalculado on,
						// setters report only the Modified state. The property name passed next is
						// a plain string literal, so it must be kept in step by hand if the
						// property is renamed.
						this.IsKeyChanged = true;
						base.ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
					} 
	               }
		}

		private string tipoAlmacen;
		/// <summary>
		/// Get/Set Tipo Almacén.
		/// </summary>
		[DataMember(Name = "WarehouseType", Order = 20)]
		[ValidateRequired("Campo obligatorio.")]
	    [ValidateNotBlankString("No puede quedar en blanco.")]
	    [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
		public string TipoAlmacen
		{
			get { return this.tipoAlmacen; }
			set { 
					if (this.tipoAlmacen != value) 
					{ 
						this.tipoAlmacen = value; 

						this.IsKeyChanged = true;
						base.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoAlmacen");
					} 
	               }
		}

		private string idAlmacen;
		/// <summary>
		/// Get/Set Id Almacén.
		/// </summary>
		[DataMember(Name = "WarehouseId", Order = 30)]
		[ValidateRequired("Campo obligatorio.")]
	    [ValidateNotBlankString("No puede quedar en blanco.")]
	    [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string IdAlmacen
		{
			get { return this.idAlmacen; }
			set { 
					if (this.idAlmacen != value) 
					{ 
						this.idAlmacen = value; 

						this.IsKeyChanged = true;
						base.ChangePersistenceState(PersistenceStateEnum.Modified, "IdAlmacen");
					} 
	               }
		}

		private DateTime fecha;
		/// <summary>
		/// Get/Set Fecha.
		/// </summary>
		[DataMember(Name = "Date", Order = 40)]
		[ValidateRequired("Campo obligatorio.")]
		public DateTime Fecha
		{
			get { return this.fecha; }
			set { 
					// DateTime inequality compares ticks only, so a value with the same ticks but
					// a different Kind is not treated as a change.
					if (this.fecha != value) 
					{ 
						this.fecha = value; 

						this.IsKeyChanged = true;
						base.ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
					} 
	               }
		}

		private long idInventario;
		/// <summary>
		/// Get/Set Id Inventario.
		/// </summary>
		[DataMember(Name = "InventoryId", Order = 50)]
		[ValidateRequired("Campo obligatorio.")]
	    [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public long IdInventario
		{
			get { return this.idInventario; }
			set { 
					if (this.idInventario != value) 
					{ 
						this.idInventario = value; 

						this.IsKeyChanged = true;
						base.ChangePersistenceState(PersistenceStateEnum.Modified, "IdInventario");
					} 
	               }
		}

		private long idArticulo;
		/// <summary>
		/// Get/Set Id Artículo.
		/// </summary>
		[DataMember(Name = "ItemId", Order = 60)]
		[ValidateRequired("Campo obligatorio.")]
	    [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public long IdArticulo
		{
			get { return this.idArticulo; }
			set { 
					if (this.idArticulo != value) 
					{ 
						this.idArticulo = value; 

						this.IsKeyChanged = true;
						base.ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticulo");
					} 
	               }
		}

		/// <summary>
		/// Calculated quantity; AjusteInventario subtracts it from StockReal.
		/// </summary>
		private decimal stockCalculado;
		/// <summary>
		/// Get/Set Stock Calculado.
		/// </summary>
		[DataMember(Name = "CalculatedStock", Order = 70)]
	    [ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
		public decimal StockCalculado
		{
			get { return this.stockCalculado; }
			set { 
					if (this.stockCalculado != value) 
					{ 
						this.stockCalculado = value; 

						base.ChangePersistenceState(PersistenceStateEnum.Modified, "StockCalculado");
					} 
	               }
		}

		private decimal stockReal;
		/// <summary>
		/// Get/Set Stock Real.
		/// </summary>
		[DataMember(Name = "RealStock", Order = 80)]
	    [ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
		public decimal StockReal
		{
			get { return this.stockReal; }
			set
			{
				// Besides its own Modified state, this setter raises change notifications for the
				// three read-only properties computed from StockReal, which have no setters of
				// their own to announce a new value.
				if (this.stockReal != value)
				{
					this.stockReal = value;
					base.ChangePersistenceState(PersistenceStateEnum.Modified, "StockReal");
					base.OnPropertyChanged("AjusteInventario");
				    base.OnPropertyChanged("AjusteInventarioToStr");
				    base.OnPropertyChanged("ValorUnitario");
				} 
			}
		}

		/// <summary>
		/// Total value of the counted stock; ValorUnitario divides it by StockReal.
		/// </summary>
		private decimal valor;
		/// <summary>
		/// Get/Set Valor.
		/// </summary>
		[DataMember(Name = "Value", Order = 90)]
	    [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal Valor
		{
			get { return this.valor; }
			set { 
					if (this.valor != value) 
					{ 
						this.valor = value; 

						base.ChangePersistenceState(PersistenceStateEnum.Modified, "Valor");
					} 
	               }
		}

		private string moneda;
		/// <summary>
		/// Get/Set Moneda.
		/// </summary>
		[DataMember(Name = "Currency", Order = 100)]
	    [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string Moneda
		{
			get { return this.moneda; }
			set { 
					if (this.moneda != value) 
					{ 
						this.moneda = value; 

						base.ChangePersistenceState(PersistenceStateEnum.Modified, "Moneda");
					} 
	               }
		}

		private bool movimientosNoIncluidos;
		/// <summary>
		/// Get/Set Movimientos No Incluidos.
		/// </summary>
		[DataMember(Name = "MovementsNotIncluded", Order = 110)]
		public bool MovimientosNoIncluidos
		{
			get { return this.movimientosNoIncluidos; }
			set { 
					if (this.movimientosNoIncluidos != value) 
					{ 
						this.movimientosNoIncluidos = value; 

						base.ChangePersistenceState(PersistenceStateEnum.Modified, "MovimientosNoIncluidos");
					} 
	               }
		}

		/// <summary>
		/// Neither modification field is filled in automatically here; they change only through the
		/// constructor, the setters or Copy.
		/// </summary>
		private DateTime fechaModificacion;
		/// <summary>
		/// Get/Set Fecha Modificación.
		/// </summary>
		[DataMember(Name = "ModificationDate", Order = 120)]
		public DateTime FechaModificacion
		{
			get { return this.fechaModificacion; }
			set { 
					if (this.fechaModificacion != value) 
					{ 
						this.fechaModificacion = value; 

						base.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaModificacion");
					} 
	               }
		}

		private string usuarioModificacion;
		/// <summary>
		/// Get/Set Usuario Modificación.
		/// </summary>
		[DataMember(Name = "ModificationUser", Order = 130)]
	    [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		public string UsuarioModificacion
		{
			get { return this.usuarioModificacion; }
			set { 
					if (this.usuarioModificacion != value) 
					{ 
						this.usuarioModificacion = value; 

						base.ChangePersistenceState(PersistenceStateEnum.Modified, "UsuarioModificacion");
					} 
	               }
		}
		
		/// <summary>
		/// Not initialized, so it is null until set. It has no change tracking and is not copied by
		/// Copy, although it is serialized.
		/// </summary>
		private string articuloDescr;
		/// <summary>
		/// Get/Set Descripción Artículo.
		/// </summary>
		[DataMember(Name = "ItemDescription", Order = 140)]
		public string ArticuloDescr
		{
			get
			{
				return this.articuloDescr;
			}
			set
			{
				this.articuloDescr = value;
			}
		}
		
		/// <summary>
		/// Same plain pattern as ArticuloDescr: null by default, untracked and not copied by Copy.
		/// </summary>
		private string articuloUm;
		/// <summary>
		/// Get/Set UM.
		/// </summary>
		[DataMember(Name = "ItemUm", Order = 150)]
		public string ArticuloUm
		{
			get
			{
				return this.articuloUm;
			}
			set
			{
				this.articuloUm = value;
			}
		}
		
		public decimal AjusteInventario
		{
			// Positive when more was counted than calculated; for example, real 12 and calculated
			// 10 give 2, while real 8 and calculated 10 give -2.
			get { return (StockReal - StockCalculado); }
		}

		public string AjusteInventarioToStr
		{
			get{ 
				// Groups thousands and always shows three decimals using the current culture's
				// separators; with comma grouping and a dot decimal, 1234.5 becomes "1,234.500"
				// and -0.25 becomes "-0.250".
				return string.Format("{0:###,##0.000}", AjusteInventario);
			}
		}

		/// <summary>
		/// Diferencia de Ajuste Inventario.
		/// </summary>
		[DataMember(Name = "AdjustmentDiff", Order = 160)]
		public decimal AjusteDiferencia { get; set; }

		public decimal ValorUnitario
		{
			get
			{
				// Decimal division by zero throws DivideByZeroException, so zero real stock yields
				// 0 instead. For example, value 150 and real stock 12 give 12.5.
				if (StockReal != 0)
				{
					return Valor / StockReal;
				}
				return 0;
			}
		}

		#endregion Propiedades y atributos de instancia

		#region Operadores

		public override bool  Equals(object obj)
		{
			// Two lines are equal when their six key fields match; stock, value, currency and
			// audit fields are ignored. This keeps Equals consistent with GetHashCode, which
			// hashes the same six fields.
			return (obj is InventarioArticulo && this.codEmpresa.Equals(((InventarioArticulo)obj).CodEmpresa) && this.tipoAlmacen.Equals(((InventarioArticulo)obj).TipoAlmacen) && this.idAlmacen.Equals(((InventarioArticulo)obj).IdAlmacen) && this.fecha.Equals(((InventarioArticulo)obj).Fecha) && this.idInventario.Equals(((InventarioArticulo)obj).IdInventario) && this.idArticulo.Equals(((InventarioArticulo)obj).IdArticulo));
		}
		
		public override int GetHashCode()
		{
			// Sums the hash codes of the key fields, with the date and the numeric ids hashed
			// through their string forms, so equal keys give equal hashes within one culture.
			return this.codEmpresa.GetHashCode() + this.tipoAlmacen.GetHashCode() + this.idAlmacen.GetHashCode() + this.fecha.ToString().GetHashCode() + this.idInventario.ToString().GetHashCode() + this.idArticulo.ToString().GetHashCode();
		}
		
		#endregion Operadores

		#region Métodos

		public InventarioArticulo Clone()
		{
			// The cast assumes the base GetClone returns an InventarioArticulo.
			return (InventarioArticulo) this.GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// A direct cast, so passing any other BusinessObject throws InvalidCastException
			// before anything is copied.
			InventarioArticulo inventarioArticulo = (InventarioArticulo)objBO;
			// Assigning through the properties means only differing values are marked Modified,
			// and key changes set IsKeyChanged. ArticuloDescr, ArticuloUm and AjusteDiferencia are
			// not copied.
			this.CodEmpresa = inventarioArticulo.CodEmpresa;
			this.TipoAlmacen = inventarioArticulo.TipoAlmacen;
			this.IdAlmacen = inventarioArticulo.IdAlmacen;
			this.Fecha = inventarioArticulo.Fecha;
			this.IdInventario = inventarioArticulo.IdInventario;
			this.IdArticulo = inventarioArticulo.IdArticulo;
			this.StockCalculado = inventarioArticulo.StockCalculado;
			this.StockReal = inventarioArticulo.StockReal;
			this.Valor = inventarioArticulo.Valor;
			this.Moneda = inventarioArticulo.Moneda;
			this.MovimientosNoIncluidos = inventarioArticulo.MovimientosNoIncluidos;
			this.FechaModificacion = inventarioArticulo.FechaModificacion;
			this.UsuarioModificacion = inventarioArticulo.UsuarioModificacion;
		}
		#endregion Métodos	
	}
}
