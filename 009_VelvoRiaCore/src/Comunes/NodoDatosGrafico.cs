/*
 * Carries one data point, made of a type, an item label, a decimal value and a date, as a plain
 * data contract. Its properties read and write the fields directly, with no validation and no
 * change tracking.
 */
using System;

namespace VelvoRia.Core.Comunes
{
	using System.Xml.XPath;

	#region Validaciones Automaticas
	using EvilAttributes;
	#endregion

	using System.Runtime.Serialization;

	[DataContract (IsReference = true)]
    public class NodoDatosGrafico : BusinessObject
	{
		#region Declaración de variables

		private string tipo;
        private string item;
        private decimal valor;
        private DateTime fecha;
			
		#endregion
		#region Constructores
			
		/// <summary>
		/// Strings start empty, the value at 0 and the date at DateTime.MinValue.
		/// </summary>
		public NodoDatosGrafico()
		{
			tipo = String.Empty;
            item = String.Empty;
            valor = 0;
            fecha = DateTime.MinValue;
		}
			
		#endregion

		#region Propiedades

        [DataMember]
        public string Tipo
        {
            get { return tipo; }
            set{ tipo = value; }
        }

        [DataMember]
        public string Item
        {
            get { return item; }
            set { item = value;  }
        }

        [DataMember]
        public Decimal Valor
        {
            get { return valor; }
            set { valor = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return fecha; }
            set { fecha = value; }
        }
        #endregion


        /// <summary>
        /// Writes the four source values straight into the fields, so nothing is reported as
        /// Modified; a source of another BusinessObject type throws InvalidCastException.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            NodoDatosGrafico objCopy = (NodoDatosGrafico)objBO;

            this.tipo = objCopy.Tipo;
            this.item = objCopy.Item;
            this.valor = objCopy.Valor;
            this.fecha = objCopy.Fecha;            
        }
	}
}
