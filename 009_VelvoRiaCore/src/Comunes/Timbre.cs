/*
 * Represents a band of amounts from CantidadDesde to CantidadHasta, with an Importe and a
 * one-digit CodTablaContadores, identified only by Codigo. The rule that the lower bound must not
 * exceed the upper one is declared as a validation attribute, not enforced by the setters.
 * TimbreContainer.getByKey finds an entry by comparing this Codigo.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Comunes
{
	[DataContract(IsReference=true)]
	public class Timbre : BusinessObject
	{
		#region  Atributos de la Clase 

		/// <summary>
		/// The only field used by Equals and GetHashCode, and the only one whose setter sets
		/// IsKeyChanged.
		/// </summary>
		private int codigo;
		private decimal cantidadDesde;
		private decimal cantidadHasta;
		private decimal importe;
		private int codTablaContadores;

		#endregion  Atributos de la Clase

		#region  Constructores 

		public Timbre() : base()
		{
			codigo = 0;
			cantidadDesde = 0;
			cantidadHasta = 0;
			importe = 0;
			codTablaContadores = 0;
		}
	
		public Timbre(int codigo,decimal cantidadDesde,decimal cantidadHasta,decimal importe,int codTablaContadores) : base()
		{
			this.codigo = codigo;
			this.cantidadDesde = cantidadDesde;
			this.cantidadHasta = cantidadHasta;
			this.importe = importe;
			this.codTablaContadores = codTablaContadores;
		}		

		#endregion  Constructors
		#region  Properties
		
		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(5,"El largo no puede superar 5 dígitos.")]
		public int Codigo
		{
			get { return codigo;	}
	
			set 
			{		
				if(codigo != value)
				{
					codigo = value;
					IsKeyChanged=true;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Codigo");
				}
			}
		}

		/// <summary>
		/// This cross-field rule compares against CantidadHasta: Desde 100 with Hasta 50 fails,
		/// while 50 and 50 passes. The setters do not check it, so the bounds can be assigned in
		/// either order.
		/// </summary>
		[ValidateMaxLength(17,"El largo no puede superar 17 dígitos.")]
		[ValidateLessThanOrEqualTo("CantidadHasta", "Cantidad desde no puede ser mayor a cantida hasta")]
		public decimal CantidadDesde
		{
			get { return cantidadDesde;	}
	
			set 
			{		
				if(cantidadDesde != value)
				{
					cantidadDesde = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"CantidadDesde");
				}
			}
		}

		[ValidateMaxLength(17,"El largo no puede superar 17 dígitos.")]
		public decimal CantidadHasta
		{
			get { return cantidadHasta;	}
	
			set 
			{		
				if(cantidadHasta != value)
				{
					cantidadHasta = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"CantidadHasta");
				}
			}
		}

		[ValidateMaxLength(17,"El largo no puede superar 17 dígitos.")]
		public decimal Importe
		{
			get { return importe;	}
	
			set 
			{		
				if(importe != value)
				{
					importe = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Importe");
				}
			}
		}

		/// <summary>
		/// The one-digit limit allows values 0 through 9.
		/// </summary>
		[ValidateMaxLength(1,"El largo no puede superar 1 dígitos.")]
		public int CodTablaContadores
		{
			get { return codTablaContadores;	}
	
			set 
			{		
				if(codTablaContadores != value)
				{
					codTablaContadores = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"CodTablaContadores");
				}
			}
		}
		#endregion  Properties
		#region  Methods Equals,GetHasCode,Clone
			
		public override bool Equals(object obj)
		{
			// Two bands with the same Codigo are equal even if their amounts or Importe differ.
			return (obj is Timbre) && (this.codigo.Equals(((Timbre)obj).Codigo));
		}
	
		public override int GetHashCode()
		{			
			// Hashes the decimal text of Codigo, so equal codes give equal hashes, consistent with
			// Equals.
			return this.codigo.ToString().GetHashCode(); 
		}
	
		public Timbre Clone()
		{
			return (Timbre)this.GetClone();
		}
		#endregion  Methods

		#region  Copies
		
		/// <summary>
		/// CantidadDesde is copied before CantidadHasta. No setter validates the range, so this
		/// order cannot cause an intermediate error.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
			Timbre obj = (Timbre)objBO;
			Codigo = obj.Codigo;
			CantidadDesde = obj.CantidadDesde;
			CantidadHasta = obj.CantidadHasta;
			Importe = obj.Importe;
			CodTablaContadores = obj.CodTablaContadores;
		}
		#endregion
	}
}
