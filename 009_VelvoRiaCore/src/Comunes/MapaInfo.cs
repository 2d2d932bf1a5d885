/*
 * Carries a country code, a map type and two decimal values as a plain data contract. Its
 * properties read and write the fields directly, with no validation attributes and no change
 * tracking.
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
    public class MapaInfo : BusinessObject
	{
		#region Declaración de variables

		private string codigoPais;
		private string tipoMapa;
		private decimal valor;
        private decimal valorAux;

			
		#endregion
		#region Constructores
			
		/// <summary>
		/// Strings start empty and both amounts start at 0.
		/// </summary>
		public MapaInfo()
		{
			codigoPais = String.Empty;
			tipoMapa = String.Empty;
            valor = 0;
            valorAux = 0;
		}
			
		#endregion

		#region Propiedades

        [DataMember]
        public string CodigoPais
        {
            get { return codigoPais; }
            set{ codigoPais = value; }
        }

        [DataMember]
        public string TipoMapa
        {
            get { return tipoMapa; }
            set { tipoMapa = value;  }
        }

        [DataMember]
        public Decimal Valor
        {
            get { return valor; }
            set { valor = value; }
        }

        [DataMember]
        public Decimal ValorAux
        {
            get { return valorAux; }
            set { valorAux = value; }
        }

        #endregion


        /// <summary>
        /// Copies the four values straight into the backing fields, so nothing is reported as
        /// Modified; a source of another type throws InvalidCastException.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            MapaInfo objCopy = (MapaInfo)objBO;

            this.codigoPais = objCopy.CodigoPais;
            this.tipoMapa = objCopy.TipoMapa;
            this.valor = objCopy.Valor;
            this.valorAux = objCopy.ValorAux;
        }
	}
}
