/*
 * Holds one data point of a category label, a series label and a decimal value, serialized through
 * the Core data contract. Its setters do no change tracking, and Copy takes all three values from
 * another instance of the same type.
 */
namespace VelvoRia.Core.Comunes
{
    using System.Runtime.Serialization;

    [System.Runtime.Serialization.DataContractAttribute(IsReference = true, Namespace = "Core")]
    public class NodoDatosGraficoDosDimensiones : BusinessObject
    {
        private string categoria; 
        private string serie; 
        private decimal valor;

        public NodoDatosGraficoDosDimensiones()
        {
            this.categoria = string.Empty;
            this.serie = string.Empty;
            this.valor = 0;
        }

        [DataMember]
        public string Categoria 
        {
            get { return categoria; }
            set { categoria = value; }
        }

        [DataMember]
        public string Serie
        {
            get { return serie; }
            set { serie = value; }
        }

        [DataMember]
        public decimal Valor
        {
            get { return valor; }
            set { valor = value; }
        }

        /// <summary>
        /// Writes the fields directly. A BusinessObject of any other type throws
        /// InvalidCastException at the cast.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            NodoDatosGraficoDosDimensiones bo = (NodoDatosGraficoDosDimensiones)objBO;
            this.categoria = bo.Categoria;
            this.serie = bo.Serie;
            this.valor = bo.Valor;
        }
    }
}
