/*
 * Represents one report row identified by a code and a concept and carrying four decimal amounts:
 * ImpPeriodo, ImpAnio, ImpOrigen and ImpProduc. Values arrive through either constructor or the
 * setters. Copy overwrites all six fields from another instance of the same type, and nothing is
 * derived or checked here.
 */
using System.Runtime.Serialization;

namespace VelvoRia.Core.PresupuestosObra.Informes
{
    [DataContract(IsReference = true)]
    public class NodoProdCertifCobro:BusinessObject 
    {
        private string codigo;
        private string concepto;
        private decimal importePeriodo;
        private decimal importeAnio;
        private decimal importeOrigen;
        private decimal importeProduc;
        
        /// <summary>
        /// Starts with empty strings and zero amounts, so a new row can be shown or added into
        /// totals without null checks.
        /// </summary>
        public NodoProdCertifCobro()
        {
            codigo = string.Empty;
            concepto = string.Empty;
            importeAnio = 0;
            importeOrigen = 0;
            importePeriodo = 0;
            importeProduc = 0;
        }

        /// <summary>
        /// Parameter order is period, year, origin, production. The strings are kept as passed,
        /// null included.
        /// </summary>
        public NodoProdCertifCobro(string codigo, string concepto, decimal impPeriodo, decimal impAnio, decimal impOrigen, decimal impProduc)
        {
            this.codigo = codigo;
            this.concepto = concepto;
            this.importeAnio = impAnio;
            this.importeOrigen = impOrigen;
            this.importePeriodo = impPeriodo;
            this.importeProduc = impProduc;
        }

        #region Propiedades

        [DataMember]
        public string Codigo 
        {
            get { return codigo; }
            set { codigo = value; } 
        }

        [DataMember]
        public string Concepto
        {
            get { return concepto; }
            set { concepto = value; }
        }

        [DataMember]
        public decimal ImpPeriodo
        {
            get { return importePeriodo; }
            set { importePeriodo = value; }
        }

        [DataMember]
        public decimal ImpAnio
        {
            get { return importeAnio; }
            set { importeAnio = value; }
        }

        [DataMember]
        public decimal ImpOrigen
        {
            get { return importeOrigen; }
            set { importeOrigen = value; }
        }

        [DataMember]
        public decimal ImpProduc
        {
            get { return importeProduc; }
            set { importeProduc = value; }
        }

        #endregion

        /// <summary>
        /// objBO must be a NodoProdCertifCobro: any other type makes the cast throw
        /// InvalidCastException. A null passes the cast but then throws NullReferenceException on
        /// the first property read. All six values are copied, and the strings are shared by
        /// reference, which is harmless because strings are immutable.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            NodoProdCertifCobro aux = (NodoProdCertifCobro)objBO;
            this.codigo = aux.Codigo;
            this.concepto = aux.Concepto;
            this.importePeriodo = aux.ImpPeriodo;
            this.importeAnio = aux.ImpAnio;
            this.importeOrigen = aux.ImpOrigen;
            this.importeProduc = aux.ImpProduc;
        }
    }
}
