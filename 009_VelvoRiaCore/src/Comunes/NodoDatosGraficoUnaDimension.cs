/*
 * Holds one data point of a category label and a decimal value, serialized through the Core data
 * contract. Unlike the two-label variant it has no series, and its setters do no change tracking.
 */
namespace VelvoRia.Core.Comunes
{
    using System.Runtime.Serialization;

    [System.Runtime.Serialization.DataContractAttribute(IsReference = true, Namespace = "Core")]
    public class NodoDatosGraficoUnaDimension : BusinessObject
    {
        private string categoria;
        private decimal valor;

        public NodoDatosGraficoUnaDimension()
        {
            this.categoria = string.Empty;
            this.valor = 0;
        }

        [DataMember]
        public string Categoria
        {
            get { return categoria; }
            set { categoria = value; }
        }

        [DataMember]
        public decimal Valor
        {
            get { return valor; }
            set { valor = value; }
        }

        /// <summary>
        /// Copies both fields directly. A BusinessObject of any other type fails the cast.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            NodoDatosGraficoUnaDimension bo = (NodoDatosGraficoUnaDimension)objBO;
            this.categoria = bo.Categoria;
            this.valor = bo.Valor;
        }
    }
}
