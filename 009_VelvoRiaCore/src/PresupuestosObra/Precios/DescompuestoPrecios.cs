/*
 * Holds one price-decomposition record: identifiers, code, descriptions, purchase and sale prices,
 * unit, daily production, level, parent and quantity. Each tracked setter stores a new value only
 * when it differs from the old one, then reports the property name through ChangePersistenceState.
 * The two identifier setters also raise IsKeyChanged. Equals compares the identifiers plus one
 * more field, chosen by Tipo. GetHashCode covers only the identifiers, and Copy reuses the setters
 * so change tracking follows each copied value.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;
using NGenerics.DataStructures.General;

namespace VelvoRia.Core.PresupuestosObra.Precios
{
	#region "DescompuestoPrecios"

	/// <summary>
	/// IsReference = true makes DataContractSerializer keep object identity, so an instance reached
	/// twice is written once and later referenced.
	/// </summary>
	[DataContract(IsReference = true, Name = "TaskPrices",
	Namespace = "Core")]
	public class DescompuestoPrecios : BusinessObject
	{
		/// <summary>
		/// These are the values Tipo takes. Equals checks only for TIPO_UNIDAD_OBRA, so "2" or any
		/// other text falls into the parent-id branch.
		/// </summary>
		public const string TIPO_UNIDAD_OBRA = "1";
		public const string TIPO_SUB_DESCOMP = "2";
		/// <summary>
		/// Values for Partida. IsPartida is true only when Partida equals 1, so any other number
		/// reads as not a partida.
		/// </summary>
		public const int NO_PARTIDA = 0;
		public const int PARTIDA = 1;
		/// <summary>
		/// Unit strings, each no longer than the 3 characters UnidadMedida allows.
		/// </summary>
		public const string UNIDAD_UNIDAD = "ud";
		public const string UNIDAD_METRO_L = "m.";
		public const string UNIDAD_METRO_2 = "m2";
		public const string UNIDAD_METRO_3 = "m3";

		#region "Fields"
		string idBaseDatos;
		long idDescompuesto;
		string codigo;
		string descripcion;
		decimal precioCompra;
		decimal precioVenta;
		string unidadMedida;
		int partida;
		decimal produccionDiaria;
		string descripcionLarga;
		long idNivel;
		long idDescompuestoPadre;
		decimal unidades;
		/// <summary>
		/// Neither constructor sets it, so it stays null until Grafo is assigned.
		/// </summary>
		private Graph<string> grafo;

		/// <summary>
		/// The field initializer runs for both constructors, so every new instance starts with Tipo
		/// "1".
		/// </summary>
		private string tipo = DescompuestoPrecios.TIPO_UNIDAD_OBRA;
		#endregion

		#region Constructors
		/// <summary>
		/// Strings start empty rather than null, because Equals calls idBaseDatos.Equals and needs
		/// a non-null value.
		/// </summary>
		public DescompuestoPrecios()
		{
			this.idBaseDatos = string.Empty;
			this.idDescompuesto = 0;
			this.codigo = string.Empty;
			this.descripcion = string.Empty;
			this.precioCompra = 0;
			this.precioVenta = 0;
			this.unidadMedida = string.Empty;
			this.partida = NO_PARTIDA;
			this.produccionDiaria = 0;
			this.descripcionLarga = string.Empty;
			this.idNivel = 0;
			this.idDescompuestoPadre = 0;
			this.unidades = 0;
		}
		/// <summary>
		/// Writes the fields directly instead of going through the setters, so a freshly built
		/// object is not marked Modified or key-changed. Tipo keeps its default and Grafo stays
		/// null.
		/// </summary>
		public DescompuestoPrecios(string idBaseDatos, long idDescompuesto,
			string codigo, string descripcion, decimal precioCompra,
			decimal precioVenta, string unidadMedida, int partida,
			decimal produccionDiaria, string descripcionLarga, long idNivel,
			long idDescompuestoPadre, decimal unidades)
		{
			this.idBaseDatos = idBaseDatos;
			this.idDescompuesto = idDescompuesto;
			this.codigo = codigo;
			this.descripcion = descripcion;
			this.precioCompra = precioCompra;
			this.precioVenta = precioVenta;
			this.unidadMedida = unidadMedida;
			this.partida = partida;
			this.produccionDiaria = produccionDiaria;
			this.descripcionLarga = descripcionLarga;
			this.idNivel = idNivel;
			this.idDescompuestoPadre = idDescompuestoPadre;
			this.unidades = unidades;
		}
		#endregion

		#region Properties

		/// <summary>
		/// This setter compares before assigning, so setting the same value again leaves the
		/// persistence state untouched. Because this is a key property, a real change also sets
		/// IsKeyChanged.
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
		/// <summary>
		/// Codigo is not part of the key, so a change marks the object Modified without setting
		/// IsKeyChanged.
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
		[DataMember]
		public int Partida
		{
			get { return partida; }
			set
			{
				if (partida != value)
				{
					partida = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"Partida");
				}
			}
		}
		[ValidateMaxLength(11, message: "El largo no puede superar 11 dígitos.")]
		[DataMember]
		public decimal ProduccionDiaria
		{
			get { return produccionDiaria; }
			set
			{
				if (produccionDiaria != value)
				{
					produccionDiaria = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"ProduccionDiaria");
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
		/// IdNivel is compared by Equals when Tipo is "1", yet changing it does not set
		/// IsKeyChanged.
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
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"IdNivel");
				}
			}
		}
		/// <summary>
		/// Equals compares this value in place of IdNivel whenever Tipo is anything other than "1".
		/// </summary>
		[ValidateMaxLength(10, message: "El largo no puede superar 10 dígitos.")]
		[DataMember]
		public long IdDescompuestoPadre
		{
			get { return idDescompuestoPadre; }
			set
			{
				if (idDescompuestoPadre != value)
				{
					idDescompuestoPadre = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,
						"IdDescompuestoPadre");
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

		/// <summary>
		/// The setter neither compares values nor calls ChangePersistenceState, so switching Tipo
		/// leaves the state as it was. It does change which field Equals compares.
		/// </summary>
		[DataMember]
		public string Tipo
		{
			get { return tipo; }
			set { tipo = value; }
		}

		public bool IsPartida
		{
			get { return partida == PARTIDA; }
		}

		/// <summary>
		/// It has no DataMember attribute, so the data contract does not serialize it, and Copy
		/// does not transfer it.
		/// </summary>
		public Graph<string> Grafo
		{
			set { this.grafo = value; }
			get { return this.grafo; }
		}
		#endregion

		#region "Standard methods"
		/// <summary>
		/// Take two objects with "BD" and 42. With this.Tipo "1" they are equal only if IdNivel
		/// matches. With any other Tipo, IdNivel is ignored and IdDescompuestoPadre decides. Only
		/// this object's Tipo picks the branch.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is DescompuestoPrecios)
			{
				bool resultado = this.idBaseDatos.Equals(((DescompuestoPrecios)obj).IdBaseDatos)
					&& this.idDescompuesto.Equals(((DescompuestoPrecios)obj).IdDescompuesto);
				if (this.Tipo == TIPO_UNIDAD_OBRA)
				{
					resultado = resultado && this.idNivel.Equals(((DescompuestoPrecios)obj).idNivel);
				}
				else
				{
					resultado = resultado && this.idDescompuestoPadre.Equals(((DescompuestoPrecios)obj).idDescompuestoPadre);
				}
				return resultado;
			}
			else
				return false;
		}

		/// <summary>
		/// The hash is taken over the concatenated text, so IdBaseDatos "BD" and IdDescompuesto 42
		/// hash "BD42". A null IdBaseDatos concatenates as empty.
		/// </summary>
		public override int GetHashCode()
		{
			// Hashing only the two identifiers keeps equal objects hashing alike, because Equals
			// always requires both identifiers to match. Objects that differ only in IdNivel or
			// parent therefore share a hash.
			return this.getSHA1(this.idBaseDatos + this.idDescompuesto.ToString()).GetHashCode();
		}

		public DescompuestoPrecios Clone()
		{
			// The cast means the base GetClone result must be a DescompuestoPrecios, or this
			// throws InvalidCastException.
			return (DescompuestoPrecios)this.GetClone();
		}

		/// <summary>
		/// Assigns through the setters, so every field that differs, except Tipo, marks this object Modified and
		/// key fields set IsKeyChanged. Any argument that is not a DescompuestoPrecios throws
		/// InvalidCastException.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
			DescompuestoPrecios source = (DescompuestoPrecios)objBO;

			// Copy simple properties
			this.IdBaseDatos = source.IdBaseDatos;
			this.IdDescompuesto = source.IdDescompuesto;
			this.Codigo = source.Codigo;
			this.Descripcion = source.Descripcion;
			this.PrecioCompra = source.PrecioCompra;
			this.PrecioVenta = source.PrecioVenta;
			this.UnidadMedida = source.UnidadMedida;
			this.Partida = source.Partida;
			this.ProduccionDiaria = source.ProduccionDiaria;
			this.DescripcionLarga = source.DescripcionLarga;
			this.IdNivel = source.IdNivel;
			this.IdDescompuestoPadre = source.IdDescompuestoPadre;
			this.Unidades = source.Unidades;
			// Tipo is assigned last without any tracking, and Grafo is left as the target already
			// had it.
			this.Tipo = source.Tipo;
		}

		#endregion
	}

	#endregion

}
