/*
 * Holds one resource-price record: identifiers, code, descriptions, purchase and sale prices,
 * nature, family, subfamily, unit, level, owning decomposition and quantity. Tracked setters store
 * a value only when it changes and then call ChangePersistenceState with the property name.
 * IdBaseDatos, IdUnitario, IdNivel and IdDescompuesto also set IsKeyChanged. Equality and hashing
 * use only IdBaseDatos and IdUnitario. Copy reuses the setters, so change tracking follows
 * whatever differs in the source.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra.Precios
{
	#region "UnitarioPrecios"

	/// <summary>
	/// IsReference = true lets DataContractSerializer write a shared instance once and refer back
	/// to it afterwards.
	/// </summary>
	[DataContract(IsReference = true, Name = "ResourcePrices",
	Namespace = "Core")]
	public class UnitarioPrecios : BusinessObject
	{
		public const long NO_PARENT_DESCOMP = -1;
		/// <summary>
		/// Three-letter codes for Naturaleza, each within its 3-character limit.
		/// </summary>
		public const string NATURALEZA_MAQUINARIA = "MAQ";
		public const string NATURALEZA_MANO_OBRA = "MAO";
		public const string NATURALEZA_MATERIAL = "MAT";
		public const string NATURALEZA_GASTO_GENERAL = "GGE";

		#region "Fields"
		string idBaseDatos;
		long idUnitario;
		string codigo;
		string descripcion;
		decimal precioCompra;
		decimal precioVenta;
		string naturaleza;
		string familia;
		string subFamilia;
		string descripcionLarga;
		string unidadMedida;
		long idNivel;
		long idDescompuesto;
		decimal unidades;

		#endregion

		#region Constructors
		/// <summary>
		/// idNivel, idDescompuesto and unidades are not assigned here and keep their default of 0.
		/// Strings start empty, so Equals does not hit a null idBaseDatos.
		/// </summary>
		public UnitarioPrecios()
		{
			this.idBaseDatos = string.Empty;
			this.idUnitario = 0;
			this.codigo = string.Empty;
			this.descripcion = string.Empty;
			this.precioCompra = 0;
			this.precioVenta = 0;
			this.naturaleza = string.Empty;
			this.familia = string.Empty;
			this.subFamilia = string.Empty;
			this.descripcionLarga = string.Empty;
			this.unidadMedida = string.Empty;
		}

		/// <summary>
		/// This constructor does not take level, decomposition or quantity, so those stay 0. Fields
		/// are written directly, so the new object is neither Modified nor key-changed.
		/// </summary>
		public UnitarioPrecios(string idBaseDatos, long idUnitario,
			string codigo, string descripcion, decimal precioCompra,
			decimal precioVenta, string naturaleza, string familia,
			string subFamilia, string descripcionLarga, string unidadMedida)
		{
			this.idBaseDatos = idBaseDatos;
			this.idUnitario = idUnitario;
			this.codigo = codigo;
			this.descripcion = descripcion;
			this.precioCompra = precioCompra;
			this.precioVenta = precioVenta;
			this.naturaleza = naturaleza;
			this.familia = familia;
			this.subFamilia = subFamilia;
			this.descripcionLarga = descripcionLarga;
			this.unidadMedida = unidadMedida;
		}
		#endregion

		#region Properties

		/// <summary>
		/// A new value is stored only when it differs from the current one, so repeating an
		/// assignment does not mark the object Modified. Being a key property, a real change also
		/// sets IsKeyChanged.
		/// </summary>
		[ValidateRequired(message: "Campo obligatorio.")]
		[ValidateNotBlankString(message: "El Código no puede quedar en blanco.")]
		[ValidateMaxLength(15, message: "El largo no puede superar 15 caracteres.")]
		[DataMember]
		public string IdBaseDatos
		{
			get { return idBaseDatos; }
			set
			{
				if (idBaseDatos != value)
				{
					idBaseDatos = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"IdBaseDatos");
				}
			}
		}

		[ValidateRequired(message: "Campo obligatorio.")]
		[ValidateMaxLength(10, message: "El largo no puede superar 10 dígitos.")]
		[DataMember]
		public long IdUnitario
		{
			get { return idUnitario; }
			set
			{
				if (idUnitario != value)
				{
					idUnitario = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"IdUnitario");
				}
			}
		}
		/// <summary>
		/// Not a key property, so a change here marks Modified but leaves IsKeyChanged alone.
		/// </summary>
		[ValidateMaxLength(15, message: "El largo no puede superar 15 caracteres.")]
		[DataMember]
		public string Codigo
		{
			get { return codigo; }
			set
			{
				if (codigo != value)
				{
					codigo = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"Codigo");
				}
			}
		}
		[ValidateMaxLength(200, message: "El largo no puede superar 200 caracteres.")]
		[DataMember]
		public string Descripcion
		{
			get { return descripcion; }
			set
			{
				if (descripcion != value)
				{
					descripcion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"Descripcion");
				}
			}
		}
		[ValidateMaxLength(17, message: "El largo no puede superar 17 dígitos.")]
		[DataMember]
		public decimal PrecioCompra
		{
			get { return precioCompra; }
			set
			{
				if (precioCompra != value)
				{
					precioCompra = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"PrecioCompra");
				}
			}
		}
		[ValidateMaxLength(17, message: "El largo no puede superar 17 dígitos.")]
		[DataMember]
		public decimal PrecioVenta
		{
			get { return precioVenta; }
			set
			{
				if (precioVenta != value)
				{
					precioVenta = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"PrecioVenta");
				}
			}
		}
		/// <summary>
		/// Expected to hold one of the NATURALEZA_ codes declared above.
		/// </summary>
		[ValidateMaxLength(3, message: "El largo no puede superar 3 caracteres.")]
		[DataMember]
		public string Naturaleza
		{
			get { return naturaleza; }
			set
			{
				if (naturaleza != value)
				{
					naturaleza = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"Naturaleza");
				}
			}
		}
		[ValidateMaxLength(5, message: "El largo no puede superar 5 caracteres.")]
		[DataMember]
		public string Familia
		{
			get { return familia; }
			set
			{
				if (familia != value)
				{
					familia = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"Familia");
				}
			}
		}
		[ValidateMaxLength(5, message: "El largo no puede superar 5 caracteres.")]
		[DataMember]
		public string SubFamilia
		{
			get { return subFamilia; }
			set
			{
				if (subFamilia != value)
				{
					subFamilia = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"SubFamilia");
				}
			}
		}
		[ValidateMaxLength(4000, message: "El largo no puede superar 4000 caracteres.")]
		[DataMember]
		public string DescripcionLarga
		{
			get { return descripcionLarga; }
			set
			{
				if (descripcionLarga != value)
				{
					descripcionLarga = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"DescripcionLarga");
				}
			}
		}
		/// <summary>
		/// Setting a new value raises IsKeyChanged, even though Equals and GetHashCode ignore this
		/// field.
		/// </summary>
		[ValidateMaxLength(10, message: "El largo no puede superar 10 dígitos.")]
		[DataMember]
		public long IdNivel
		{
			get { return idNivel; }
			set
			{
				if (idNivel != value)
				{
					idNivel = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"IdNivel");
				}
			}
		}
		/// <summary>
		/// Like IdNivel, this sets IsKeyChanged on change but takes no part in equality.
		/// </summary>
		[ValidateMaxLength(10, message: "El largo no puede superar 10 dígitos.")]
		[DataMember]
		public long IdDescompuesto
		{
			get { return idDescompuesto; }
			set
			{
				if (idDescompuesto != value)
				{
					idDescompuesto = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"IdDescompuesto");
				}
			}
		}
		[ValidateMaxLength(17, message: "El largo no puede superar 17 dígitos.")]
		[DataMember]
		public decimal Unidades
		{
			get { return unidades; }
			set
			{
				if (unidades != value)
				{
					unidades = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"Unidades");
				}
			}
		}
		[ValidateMaxLength(3, message: "El largo no puede superar 3 caracteres.")]
		[DataMember]
		public string UnidadMedida
		{
			get { return unidadMedida; }
			set
			{
				if (unidadMedida != value)
				{
					unidadMedida = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"UnidadMedida");
				}
			}
		}
		#endregion

		#region "Standard methods"
		/// <summary>
		/// Two records are equal when both IdBaseDatos and IdUnitario match. Level, decomposition
		/// and every price or text field are ignored, so the same resource under different
		/// decompositions compares equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is UnitarioPrecios)
			{
				return this.idBaseDatos.Equals(((UnitarioPrecios)obj).IdBaseDatos) &&
					this.idUnitario.Equals(((UnitarioPrecios)obj).IdUnitario);
			}
			else
				return false;
		}

		/// <summary>
		/// The hash is taken over the concatenated text, so "BD" with IdUnitario 7
		/// hashes "BD7".
		/// </summary>
		public override int GetHashCode()
		{
			// Concatenating without a separator lets different keys give the same text: "BD1" with
			// 2 and "BD" with 12 both produce "BD12". They share a hash, but Equals still tells
			// them apart.
			return this.getSHA1(this.idBaseDatos + this.idUnitario.ToString()).GetHashCode();
		}

		public UnitarioPrecios Clone()
		{
			// The base GetClone result must be a UnitarioPrecios, otherwise this cast throws
			// InvalidCastException.
			return (UnitarioPrecios)this.GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// Any argument that is not a UnitarioPrecios makes this cast throw
			// InvalidCastException before any field changes.
			UnitarioPrecios source = (UnitarioPrecios)objBO;

			// Copy simple properties
			this.IdBaseDatos = source.IdBaseDatos;
			this.IdUnitario = source.IdUnitario;
			this.Codigo = source.Codigo;
			this.Descripcion = source.Descripcion;
			this.PrecioCompra = source.PrecioCompra;
			this.PrecioVenta = source.PrecioVenta;
			this.Naturaleza = source.Naturaleza;
			this.Familia = source.Familia;
			this.SubFamilia = source.SubFamilia;
			this.DescripcionLarga = source.DescripcionLarga;
			// These two go through key-tracking setters, so copying a record from another level or
			// decomposition sets IsKeyChanged.
			this.IdNivel = source.IdNivel;
			this.IdDescompuesto = source.IdDescompuesto;
			this.Unidades = source.Unidades;
			this.UnidadMedida = source.UnidadMedida;

		}
		#endregion
	}
	#endregion

}
