/*
 * Describes a document number range: the codes it belongs to, an optional series, the first and
 * last numbers of the range, and the last number issued. Setters raise a Modified state only when
 * the value changes. Six of the eight setters also raise IsKeyChanged: every field except Serie
 * and UltimoNumero. Those same six fields are the ones Equals compares and GetHashCode combines,
 * so the identity matches the key flags.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Comunes
{
	[DataContract(IsReference= true)]
	public class RangosDocumentos : BusinessObject
	{

		#region Atributos

		private long codigo;
		private string codigoDomiciliacion;
		private string tipoDocumento;
		private string serie;
		private long numeroDesde;
		private long numeroHasta;
		private long ultimoNumero;
		private int codigoIdentificacion;

		#endregion

		#region Constructores

		/// <summary>
		/// Zero and empty defaults keep the string fields non-null, which Equals and GetHashCode
		/// rely on.
		/// </summary>
		public RangosDocumentos() 
		{
			codigo = 0;
			codigoDomiciliacion = string.Empty;
			tipoDocumento = string.Empty;
			serie = string.Empty;
			numeroDesde = 0;
			numeroHasta = 0;
			ultimoNumero = 0;
			codigoIdentificacion = 0;
		}

		//Business Object Factory uses this constructor to instanciate a new BO object, so we can save it without calling Set for major security	
		internal RangosDocumentos(long codigo, string codigoDomiciliacion, string tipoDocumento, string serie, long numeroDesde, long numeroHasta, long ultimoNumero, int codigoIdentificacion) 
		{
			// Direct assignment skips the setters, so loading a range from stored values flags no
			// change.
			this.codigo = codigo;
			this.codigoDomiciliacion = codigoDomiciliacion;
			this.tipoDocumento = tipoDocumento;
			this.serie = serie;
			this.numeroDesde = numeroDesde;
			this.numeroHasta = numeroHasta;
			this.ultimoNumero = ultimoNumero;
			this.codigoIdentificacion = codigoIdentificacion;
		}

		#endregion

		#region Propiedades

		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		[ValidateRequired("Campo obligatorio.")]
		public long Codigo 
		{
			get { return this.codigo;}

			set
			{
				if (this.codigo != value)
				{
					this.codigo = value;
					this.IsKeyChanged = true;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
				}
			}
		}

		[ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		[ValidateRequired("Campo obligatorio.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string CodigoDomiciliacion 
		{
			get { return this.codigoDomiciliacion;}

			set
			{
				if (this.codigoDomiciliacion != value)
				{
					this.codigoDomiciliacion = value;
					this.IsKeyChanged = true;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoDomiciliacion");
				}
			} 
		}

		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		[ValidateRequired("Campo obligatorio.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string TipoDocumento 
		{
			get { return this.tipoDocumento;}

			set
			{
				if (this.tipoDocumento != value)
				{
					this.tipoDocumento = value;
					this.IsKeyChanged = true;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoDocumento");
				}
			} 
		}

		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string Serie 
		{
			get { return this.serie;}

			set
			{
				if (this.serie != value)
				{
					this.serie = value;

					this.ChangePersistenceState(PersistenceStateEnum.Modified, "Serie");
				}
			} 
		}

		/// <summary>
		/// The ValidateLessThanOrEqualTo attribute names NumeroHasta as the property it is compared
		/// with, tying this lower bound to the upper bound of the same range.
		/// </summary>
		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		[ValidateRequired("Campo obligatorio.")]
		[ValidateLessThanOrEqualTo("NumeroHasta", "Número hasta debe ser mayor a número desde.")]
		public long NumeroDesde 
		{
			get { return this.numeroDesde;}

			set
			{
				if (this.numeroDesde != value)
				{
					this.numeroDesde = value;
					// The bounds belong to the identity, so moving the start of a range is a key
					// change, as is moving its end through NumeroHasta.
					this.IsKeyChanged = true;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroDesde");
				}
			} 
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		[ValidateRequired("Campo obligatorio.")]
		public long NumeroHasta 
		{
			get { return this.numeroHasta;}

			set
			{
				if (this.numeroHasta != value)
				{
					this.numeroHasta = value;
					this.IsKeyChanged = true;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroHasta");
				}
			} 
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public long UltimoNumero 
		{
			get { return this.ultimoNumero;}

			set
			{
				if (this.ultimoNumero != value)
				{
					// UltimoNumero is outside the identity: advancing it, say from 120 to 121
					// within a 1..500 range, marks the object modified but not key changed.
					this.ultimoNumero = value;

					this.ChangePersistenceState(PersistenceStateEnum.Modified, "UltimoNumero");
				}
			} 
		}

		[ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
		[ValidateRequired("Campo obligatorio.")]
		public int CodigoIdentificacion 
		{
			get { return this.codigoIdentificacion;}

			set
			{
				if (this.codigoIdentificacion != value)
				{
					this.codigoIdentificacion = value;
					this.IsKeyChanged = true;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoIdentificacion");
				}
			} 
		}
		#endregion

		#region Métodos Heredados de Renrerix.Persistence.Business

		public override bool Equals(object obj) 
		{
			// Compares the six key fields and ignores Serie and UltimoNumero. A 1..500 range that
			// has issued up to 120 therefore equals the same range once it has issued up to 121.
			return (obj is RangosDocumentos 
				&& this.codigo.Equals(((RangosDocumentos) obj).Codigo)
				&& this.codigoDomiciliacion.Equals(((RangosDocumentos) obj).CodigoDomiciliacion)
				&& this.tipoDocumento.Equals(((RangosDocumentos) obj).TipoDocumento)
				&& this.numeroDesde.Equals(((RangosDocumentos) obj).NumeroDesde)
				&& this.numeroHasta.Equals(((RangosDocumentos) obj).NumeroHasta)
				&& this.codigoIdentificacion.Equals(((RangosDocumentos) obj).CodigoIdentificacion));
		}

		public override int GetHashCode() 
		{
			// Sums the hashes of the six key fields, taking numbers through their decimal text.
			// The int addition can exceed the int range, and then it wraps in C#'s default
			// unchecked context. A null codigoDomiciliacion or tipoDocumento throws
			// NullReferenceException here.
			return (this.codigo.ToString().GetHashCode() + this.codigoDomiciliacion.GetHashCode()
					+ this.tipoDocumento.GetHashCode() + this.numeroDesde.ToString().GetHashCode()
					+ this.numeroHasta.ToString().GetHashCode() + this.codigoIdentificacion.ToString().GetHashCode());
		}

		#endregion


        #region Métodos Cloner

    /// <summary>
    /// Returs a NEW instance of the same class, with exactly the same attributes values
    /// </summary>
    /// <returns></returns>
    public RangosDocumentos Clone()
    {
        // Returns the GetClone result typed as RangosDocumentos.
        return (RangosDocumentos)this.GetClone(); 
    }

		#endregion


    #region Copy

    /// <summary>
    /// Copies from source(input argument) to target(object calling(this))
    /// </summary>
    /// <param name="objBO"> source</param>
    public override void Copy(BusinessObject objBO) 		
    {
        // Setters run in field order, so each differing field reports a Modified change and any
        // differing key field raises IsKeyChanged on the target. An argument of another type makes
        // the cast throw.
        RangosDocumentos objBufBO = (RangosDocumentos) objBO;
        this.Codigo = objBufBO.Codigo;
        this.CodigoDomiciliacion = objBufBO.CodigoDomiciliacion;
        this.TipoDocumento = objBufBO.TipoDocumento;
        this.Serie = objBufBO.Serie;
        this.NumeroDesde = objBufBO.NumeroDesde;
        this.NumeroHasta = objBufBO.NumeroHasta;
        this.UltimoNumero = objBufBO.UltimoNumero;
        this.CodigoIdentificacion = objBufBO.CodigoIdentificacion;
    }


    #endregion
	}
} //namespace VelvoRia.Core.Comunes
