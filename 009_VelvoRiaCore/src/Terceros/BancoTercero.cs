/*
 * Holds one record keyed by an integer codBanco, with denominacion, banco and agencia texts and
 * two integer counters, exposed through get/set method pairs instead of properties. The setters
 * only store values and report nothing to the base change tracking. Identity is codBanco alone:
 * Equals and GetHashCode read only that field, and BancoTerceroContainer.getByKey searches on the
 * same value.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Terceros
{
    /// <summary>
    /// No member declared in this class carries DataMember, so the data-contract serializer writes
    /// none of these fields.
    /// </summary>
    [DataContract(IsReference = true)]
	public class BancoTercero : BusinessObject
	{
		private int codBanco;
		private string denominacion;
		private string banco;
		private string agencia;
		private int contDomiciliacion;
		private int codTablaContadores;

		/// <summary>
		/// There is no explicit base call, but C# still runs the parameterless base constructor
		/// first; strings start empty and numbers at zero.
		/// </summary>
		public BancoTercero()
		{
			// constructor por defecto
			this.codBanco = 0;
			this.denominacion = "";
			this.banco = "";
			this.agencia = "";
			this.contDomiciliacion = 0;
			this.codTablaContadores = 0;
		}

		public BancoTercero( int codBanco, string denominacion, string banco, string agencia,
			int contDomiciliacion, int codTablaContadores )
		{
			// constructor con paramertros
			this.codBanco = codBanco;
			this.denominacion = denominacion;
			this.banco = banco;
			this.agencia = agencia;
			this.contDomiciliacion = contDomiciliacion;
			this.codTablaContadores = codTablaContadores;
		}

		// setters
		public void setCodBanco( int codBanco )
		{
			this.codBanco = codBanco;
		}

		public void setDenominacion( string denominacion )
		{
			this.denominacion = denominacion;
		}

		public void setBanco( string banco )
		{
			this.banco = banco;
		}

		public void setAgencia( string agencia )
		{
			this.agencia = agencia;
		}

		public void setContDomiciliacion( int contDomiciliacion )
		{
			this.contDomiciliacion = contDomiciliacion;
		}

		public void setCodTablaContadores( int codTablaContadores )
		{
			this.codTablaContadores = codTablaContadores;
		}

		// getters
		public int getCodBanco()
		{
			return codBanco;
		}

		public string getDenominacion()
		{
			return denominacion;
		}

		public string getBanco()
		{
			return banco;
		}

		public string getAgencia()
		{
			return agencia;
		}

		public int getContDomiciliacion()
		{
			return contDomiciliacion;
		}

		public int getCodTablaContadores()
		{
			return codTablaContadores;
		}

		// redefinicion de Equals y GetHashCode
		public override bool Equals( object obj )
		{
			// Compares only the integer codes, so two instances with the same codBanco and
			// different texts count as equal.
			return obj is BancoTercero && 
				this.codBanco.Equals( ((BancoTercero)obj).getCodBanco() );
		}

		/// <summary>
		/// Hashes codBanco alone, so two BancoTerceros that are Equal hash the same.
		/// </summary>
		public override int GetHashCode()
		{
			return codBanco.GetHashCode();
		}

		// redefinicion de Clone del padre
		public new BancoTercero Clone()
		{
			// Types the base GetClone result as BancoTercero; callers holding a BusinessObject
			// reference reach the base Clone instead.
			return (BancoTercero)this.GetClone();
		}

		public override void Copy(BusinessObject objBO)
        {            
        }
	}
}
