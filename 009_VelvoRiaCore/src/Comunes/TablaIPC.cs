/*
 * Holds a percentage for one year and month pair. The year and month identify the row: their
 * setters flag a key change, and they alone drive Equals and GetHashCode, so Porcentaje never
 * affects identity. The private fields carry DataMember with explicit names, so they serialize
 * under the property names.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Comunes
{
	[DataContract(IsReference=true)]
	public class TablaIPC : BusinessObject
	{
		#region  Atributos de la Clase 

		/// <summary>
		/// The explicit Name makes the serialized member "Anio" rather than the field spelling
		/// "anio"; the same applies to the two fields below.
		/// </summary>
		[DataMember(Name="Anio")]
		private int anio;
		[DataMember(Name="Mes")]
		private int mes;
		[DataMember(Name="Porcentaje")]
		private decimal porcentaje;

		#endregion  Atributos de la Clase

		#region  Constructores 

		public TablaIPC() : base()
		{
			anio = 0;
			mes = 0;
			porcentaje = 0;
		}
	
		/// <summary>
		/// Assigns the fields directly without the setters, so no change is recorded.
		/// </summary>
		public TablaIPC(int anio,int mes,decimal porcentaje) : base()
		{
			this.anio = anio;
			this.mes = mes;
			this.porcentaje = porcentaje;
		}		

		#endregion  Constructors
		#region  Properties
		
		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(4,"El largo no puede superar 4 dígitos.")]
		public int Anio
		{
			get { return anio;	}
	
			set 
			{		
				if(anio != value)
				{
					anio = value;
					IsKeyChanged=true;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Anio");
				}
			}
		}

		/// <summary>
		/// Only an upper bound of 12 is declared here; no lower bound is declared for Mes.
		/// </summary>
		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(2,"El largo no puede superar 2 dígitos.")]
		[ValidateMaxValue(12, "Mes no puede ser mayor a 12 ")]
		public int Mes
		{
			get { return mes;	}
	
			set 
			{		
				if(mes != value)
				{
					mes = value;
					IsKeyChanged=true;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Mes");
				}
			}
		}

		[ValidateMaxLength(5,"El largo no puede superar 5 dígitos.")]
		public decimal Porcentaje
		{
			get { return porcentaje;	}
	
			set 
			{		
				if(porcentaje != value)
				{
					porcentaje = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Porcentaje");
				}
			}
		}
		#endregion  Properties

		#region  Methods Equals,GetHasCode,Clone
			
		public override bool Equals(object obj)
		{
			return (obj is TablaIPC) && 
				(this.anio.Equals(((TablaIPC)obj).Anio) && 
				 this.mes.Equals(((TablaIPC)obj).Mes));
		}
	
		public override int GetHashCode()
		{			

			// The string hashes of the year and the month are added together, so Anio=1, Mes=12
			// and Anio=12, Mes=1 hash alike while Equals still tells them apart.
			return this.anio.ToString().GetHashCode() + this.mes.ToString().GetHashCode();
		}
	
		public TablaIPC Clone()
		{
			return (TablaIPC)this.GetClone();
		}
		#endregion  Methods

		#region  Copies
		/// <summary>
		/// The cast throws for a non-TablaIPC argument. The setters record a change only for fields
		/// that differ.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
			TablaIPC obj = (TablaIPC)objBO;

			Anio = obj.Anio;
			Mes = obj.Mes;
			Porcentaje = obj.Porcentaje;
		}
		#endregion
	}
}
