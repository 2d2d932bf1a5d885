/*
 * Holds an exchange rate between an origin and a destination currency on a quote date, with a
 * value and a sign that sets the direction. The sign "*" means Valor is used as is, and "/" means
 * its reciprocal. Identity is both currency codes plus the calendar day of the quote; the time of
 * day is ignored consistently by the date setter, Equals, GetHashCode and Copy. The Valor setter
 * turns a Dummy object into a New one and announces the derived Conversion value. TipoConversion,
 * Conversion and the DesCodigo properties are computed from the codes, descriptions, sign and
 * value.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Utils;
namespace VelvoRia.Core.Comunes
{
	[DataContract(IsReference=true)]
	public class TipoCambio	: BusinessObject
	{
		#region  Atributos de la Clase

		private string codMonedaO;
		private string codMonedaD;
		private DateTime fechaCotizacion;
		private decimal valor;
		private string signo;
		/// <summary>
		/// The descriptions and symbols start empty and the unit counts start at 0, because neither
		/// constructor sets them.
		/// </summary>
		private string descripcionMonedaO = string.Empty;
		private string descripcionMonedaD = string.Empty;
		private string simboloO = string.Empty;
		private string simboloD = string.Empty;
		private int unidadesO;
		private int unidadesD;
		#endregion  Atributos de la Clase
		#region  Constructores 
				
		public TipoCambio() : base()
		{
			codMonedaO = string.Empty;
			codMonedaD = string.Empty;
			// A new rate defaults to today's date and the "/" direction.
			fechaCotizacion = DateTime.Today;
			valor = 0;
			signo = "/";
		}
	
		/// <summary>
		/// Stores the arguments directly, without the setters, so no change is recorded and the
		/// descriptive fields keep their defaults.
		/// </summary>
		public TipoCambio(string codMonedaO,string codMonedaD,DateTime fechaCotizacion,decimal valor,string signo) : base()
		{
			this.codMonedaO = codMonedaO;
			this.codMonedaD = codMonedaD;
			this.fechaCotizacion = fechaCotizacion;
			this.valor = valor;
			this.signo = signo;
		}		

		#endregion  Constructores

		#region  Propiedades 
		
		[DataMember][ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(5,"El largo no puede superar 5 caracteres.")]
		public string CodMonedaO
		{
			get { return codMonedaO;	}
	
			set 
			{		
				if(codMonedaO != value)
				{
					codMonedaO = value;
					IsKeyChanged=true;
					ChangePersistenceState(PersistenceStateEnum.Modified,"CodMonedaO");
				}
			}
		}

		[DataMember][ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(5,"El largo no puede superar 5 caracteres.")]
		public string CodMonedaD
		{
			get { return codMonedaD;	}
	
			set 
			{		
				if(codMonedaD != value)
				{
					codMonedaD = value;
					IsKeyChanged=true;
					ChangePersistenceState(PersistenceStateEnum.Modified,"CodMonedaD");
				}
			}
		}

		[DataMember][ValidateDateTimeNullValue("FechaCotizacion", "Debe ingresar una fecha de cotización válida")]
		[ValidateRequired("Campo obligatorio.")]
		public DateTime FechaCotizacion
		{
			get { return fechaCotizacion;	}
	
			set 
			{		
				// Only the day is compared: moving from 10:00 to 15:00 on the same date does
				// nothing, and the stored time is not updated either.
				if(fechaCotizacion.Date != value.Date)
				{
					fechaCotizacion = value;
					IsKeyChanged=true;
					ChangePersistenceState(PersistenceStateEnum.Modified,"FechaCotizacion");
				}
			}
		}
		/// <summary>
		/// Returns an empty string for the DateUtil.MinValue sentinel and otherwise the short date
		/// in the current culture. The empty setter lets the property be a serialized member; any
		/// value written to it is discarded.
		/// </summary>
		[DataMember]
		public String FechaCotizacionToString
		{
			get 
			{
				if(fechaCotizacion.Equals(DateUtil.MinValue))
				{
					return String.Empty;
				}
				else
				{
					return fechaCotizacion.ToShortDateString();
				}
			}
			set { }
		}

		[DataMember][ValidatePositiveNumber(true, "El Valor de Cotización no pueden ser negativo")]
		[ValidateMaxValue(9999999999.000000, "El Valor de Cotización está fuera del rango permitido")]
		public decimal Valor
		{
			get { return valor;	}
	
			set 
			{		
				if(valor != value)
				{
					valor = value;
					// A Dummy object becomes New when it first gets a value, rather than Modified.
					// This is the only setter in the class that makes that promotion.
					if(PersistenceState == PersistenceStateEnum.Dummy)
					{
						ChangePersistenceState(PersistenceStateEnum.New,"Valor");
					}
					else
					{
						ChangePersistenceState(PersistenceStateEnum.Modified,"Valor");
					}
					// Conversion is computed from valor, so listeners are told that it changed
					// too.
					OnPropertyChanged("Conversion");
				}
			}
		}
		
		[DataMember][ValidateMaxLength(1,"El largo no puede superar 1 caracteres.")]
		[ValidateNotBlankString("Signo no puede quedar en blanco.")]
		[ValidateRequired("Campo obligatorio.")]
		public string Signo
		{
			get { return signo;	}
	
			set 
			{		
				if(signo != value)
				{
					signo = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Signo");
				}
			}
		}
		#endregion  Propiedades
		#region  Metodos Equals,GetHasCode,Clone
		
		public override bool Equals(object obj)
		{
			if(obj is TipoCambio)
			{
				// The codes are compared case-sensitively, and the date by its day only, so two
				// quotes taken on the same day at different times are equal.
				if(this.codMonedaO.Equals(((TipoCambio)obj).CodMonedaO) && this.codMonedaD.Equals(((TipoCambio)obj).CodMonedaD))
				{
					return (this.fechaCotizacion.Date.Equals(((TipoCambio)obj).FechaCotizacion.Date));
				}
				else
				{
					return false;
				}
			}
			else
				return false;
		}
	
		public override int GetHashCode()
		{			
			// Uses the text of the date part only, so objects that Equals treats as equal,
			// differing only in time of day, hash alike.
			return this.codMonedaO.GetHashCode() + this.codMonedaD.GetHashCode() + 
				this.fechaCotizacion.Date.ToString().GetHashCode();
		}
	
		public TipoCambio Clone()
		{
			return (TipoCambio)this.GetClone();
		}
		#endregion  Metodos

		#region  Copies
		public override void Copy(BusinessObject objBO)
		{
			TipoCambio obj = (TipoCambio)objBO;

			CodMonedaO = obj.CodMonedaO;
			CodMonedaD = obj.CodMonedaD;
			// The .Date strips the time. The setter skips the assignment when the day already
			// matches, and the descriptions, symbols and unit counts are not copied.
			FechaCotizacion = obj.FechaCotizacion.Date;
			Valor = obj.Valor;
			Signo = obj.Signo;
		}	
		
		[DataMember]
		public string DescripcionMonedaO
		{
			get {return descripcionMonedaO;	}		

			set
			{
				if(descripcionMonedaO != value)
				{
					descripcionMonedaO = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"DescripcionMonedaO");
				}
			}
		}

		[DataMember]
		public string DescripcionMonedaD
		{
			get {return descripcionMonedaD;	}		

			set
			{
				if(descripcionMonedaD != value)
				{
					descripcionMonedaD = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"DescripcionMonedaD");
				}
			}
		}
		[DataMember]
		public string SimboloO
		{
			get {return simboloO;	}		

			set
			{
				if(simboloO != value)
				{
					simboloO = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"SimboloO");
				}
			}
		}

		[DataMember]
		public string SimboloD
		{
			get {return simboloD;	}		

			set
			{
				if(simboloD != value)
				{
					simboloD = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"SimboloD");
				}
			}
		}
		
		[DataMember]
		public int UnidadesO
		{
			get {return unidadesO;	}		

			set
			{
				if(unidadesO != value)
				{
					unidadesO = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"UnidadesO");
				}
			}
		}

		[DataMember]
		public int UnidadesD
		{
			get {return unidadesD;	}		

			set
			{
				if(unidadesD != value)
				{
					unidadesD = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"UnidadesD");
				}
			}
		}
		
		/// <summary>
		/// For currencies A and B with sign "*", this reads "1 DescA [A] = x DescB [B]"; with "/"
		/// the two sides swap. Any other sign gives an empty string.
		/// </summary>
		public string TipoConversion
		{
			get 
			{
				string conversion = string.Empty; 
				if(this.signo == "*")
				{
					conversion = "1 "+ this.DescripcionMonedaO + " [" + this.CodMonedaO + "] = x "  + this.DescripcionMonedaD + " [" + this.CodMonedaD + "]";
				}				
				if(this.signo == "/")
				{
					conversion = "1 "+ this.DescripcionMonedaD + " [" + this.CodMonedaD + "] = x "  + this.DescripcionMonedaO + " [" + this.CodMonedaO + "]";
				}
				return conversion;
			}
		}

		/// <summary>
		/// With "*" the result is valor; with "/" and valor 4 it is 1/4 = 0.25. For "/" with valor
		/// 0 or below, or for any other sign, the result is 0, so no division by zero occurs.
		/// </summary>
		public decimal Conversion
		{
			get
			{
				decimal conv = 0;
				if(this.signo == "*")
				{
					conv = this.valor;
				}
				if(signo == "/" && valor > 0)
				{
					conv = 1/valor;
				}
				return conv;
			}
		}

		/// <summary>
		/// Shows the description followed by the code in brackets. The empty setter only allows the
		/// property to be serialized, the same as FechaCotizacionToString.
		/// </summary>
		[DataMember]
		public string DesCodigoMonedaO
		{
			get {return descripcionMonedaO + " [" + this.CodMonedaO +"]" ;}
			set {}
		}

		[DataMember]
		public string DesCodigoMonedaD
		{
			get {return descripcionMonedaD + " [" + this.CodMonedaD +"]" ;}
			set {}
		}
		#endregion
	}
}
