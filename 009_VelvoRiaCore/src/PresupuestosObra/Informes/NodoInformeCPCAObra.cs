/*
 * Holds one obra-level node of the CPCA report. It carries identifying text, two measurement dates
 * with a measurement number, a set of decimal amounts and a container of NodoInformeCPCAUnidadObra
 * children. Neither constructor takes children, so they are added to UnidadesDeObra after the node
 * is built. Every public property is a DataMember, so the whole tree travels through data-contract
 * serialization. No member computes or checks anything, so the totals are only as consistent as
 * the code that fills them.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Core.PresupuestosObra.Presupuestos;

namespace VelvoRia.Core.PresupuestosObra.Informes
{
    /// <summary>
    /// IsReference = true makes the serializer write each instance once and refer back to it by id,
    /// so a node reachable twice in one graph is restored as a single object rather than
    /// duplicated.
    /// </summary>
    [DataContract(IsReference = true)]
    public class NodoInformeCPCAObra : BusinessObject
    {
        private string codObra;
        private string descObra;
        private string presupuestoVenta;
        private string presupuestoCosto;
        /// <summary>
        /// The default constructor sets both dates to 1/1/0001 00:00, which equals
        /// DateTime.MinValue, the same value an unassigned DateTime field holds.
        /// </summary>
        private DateTime fechaMedProdu;
        private DateTime fechaMedCerti;
        private int nroMedCerti;

        private decimal impTotalPresup;
        private decimal impTotalCerti;
        private decimal impTotalProduc;
        private decimal impProdFirmeProy;
        private decimal impProdFirmeComp;
        private decimal impProdTramProy;
        private decimal impProdTramComp;
        private decimal impTotalPendCerti;
        private decimal impTotalAcopio;

        /// <summary>
        /// Both constructors create this as an empty container, so children can be added straight
        /// away; the setter accepts any replacement, null included.
        /// </summary>
        private BusinessContainer <NodoInformeCPCAUnidadObra> unidades;


        /// <summary>
        /// Sets every text field to an empty string rather than null and every amount to zero.
        /// Data-contract deserialization does not run constructors, so these defaults apply only to
        /// objects built in code.
        /// </summary>
        public NodoInformeCPCAObra()
        {
            this.codObra = string.Empty;
            this.descObra = string.Empty;
            this.presupuestoVenta = string.Empty;
            this.presupuestoCosto = string.Empty;
            this.fechaMedProdu = new DateTime(1, 1, 1, 0, 0, 0);
            this.fechaMedCerti = new DateTime(1, 1, 1, 0, 0, 0);
            this.nroMedCerti = 0;
            this.impTotalPresup = 0;
            this.impTotalCerti = 0;
            this.impTotalProduc = 0;
            this.impProdFirmeComp = 0;
            this.impProdFirmeProy = 0;
            this.impProdTramComp = 0;
            this.impProdTramProy = 0;
            this.impTotalPendCerti = 0;
            this.impTotalAcopio = 0;

            this.unidades = new BusinessContainer<NodoInformeCPCAUnidadObra>();
        }

        /// <summary>
        /// The arguments come in a different order from the fields: impProdFirmeComp comes before
        /// impProdFirmeProy, the Tram pair follows the same order, and impTotalCerti comes before
        /// impTotalPresup, so callers passing arguments by position must follow this signature.
        /// impTotalProduc has no parameter and keeps its default of 0 until ImpTotalProduc is set.
        /// </summary>
        public NodoInformeCPCAObra(string codObra, string descObra, string presupuestoVta, string presupuestoCto, DateTime fechaMedProdu, DateTime fechaMedCerti,
                                 int nroMedCerti, decimal impProdFirmeComp, decimal impProdFirmeProy, decimal impProdTramComp, decimal impProdTramProy, decimal impTotalCerti,
                                 decimal impTotalPresup, decimal impTotalPendCerti, decimal impTotalAcopio)
        {
            // Strings are stored exactly as passed, so a null argument stays null here, unlike in
            // the default constructor.
            this.codObra = codObra;
            this.descObra = descObra;
            this.presupuestoVenta = presupuestoVta;
            this.presupuestoCosto = presupuestoCto;
            this.fechaMedProdu = fechaMedProdu;
            this.fechaMedCerti = fechaMedCerti;
            this.nroMedCerti = nroMedCerti;
            this.impTotalPresup = impTotalPresup;
            this.impTotalCerti = impTotalCerti;
            this.impProdFirmeComp = impProdFirmeComp;
            this.impProdFirmeProy = impProdFirmeProy;
            this.impProdTramComp = impProdTramComp;
            this.impProdTramProy = impProdTramProy;
            this.impTotalPendCerti = impTotalPendCerti;
            this.impTotalAcopio = impTotalAcopio;

            this.unidades = new BusinessContainer<NodoInformeCPCAUnidadObra>();
        }

        [DataMember]
        public string CodObra
        {
            get { return codObra; }
            set { codObra = value; }
        }

        [DataMember]
        public string DescObra
        {
            get { return descObra; }
            set { descObra = value; }
        }

        [DataMember]
        public string PresupuestoVenta
        {
            get { return presupuestoVenta; }
            set { presupuestoVenta = value; }
        }

        [DataMember]
        public string PresupuestoCosto
        {
            get { return presupuestoCosto; }
            set { presupuestoCosto = value; }
        }

        [DataMember]
        public DateTime FechaMedProdu
        {
            get { return fechaMedProdu; }
            set { fechaMedProdu = value; }
        }

        [DataMember]
        public DateTime FechaMedCerti
        {
            get { return fechaMedCerti; }
            set { fechaMedCerti = value; }
        }

        [DataMember]
        public int NroMedCerti
        {
            get { return nroMedCerti; }
            set { nroMedCerti = value; }
        }

        [DataMember]
        public decimal ImpTotalPresup
        {
            get { return impTotalPresup; }
            set { impTotalPresup = value; }
        }

        [DataMember]
        public decimal ImpTotalCerti
        {
            get { return impTotalCerti; }
            set { impTotalCerti = value; }
        }

        [DataMember]
        public decimal ImpTotalProduc
        {
            get { return impTotalProduc; }
            set { impTotalProduc = value; }
        }

        [DataMember]
        public decimal ImpProdFirmeProy
        {
            get { return impProdFirmeProy; }
            set { impProdFirmeProy = value; }
        }

        [DataMember]
        public decimal ImpProdFirmeComp
        {
            get { return impProdFirmeComp; }
            set { impProdFirmeComp = value; }
        }

        [DataMember]
        public decimal ImpProdTramProy
        {
            get { return impProdTramProy; }
            set { impProdTramProy = value; }
        }

        [DataMember]
        public decimal ImpProdTramComp
        {
            get { return impProdTramComp; }
            set { impProdTramComp = value; }
        }

        [DataMember]
        public decimal ImpTotalPendCerti
        {
            get { return impTotalPendCerti; }
            set { impTotalPendCerti = value; }
        }

        [DataMember]
        public decimal ImpTotalAcopio
        {
            get { return impTotalAcopio; }
            set { impTotalAcopio = value; }
        }

        /// <summary>
        /// The getter returns the node's own container, not a copy, so children added through it
        /// change this node directly.
        /// </summary>
        [DataMember]
        public BusinessContainer<NodoInformeCPCAUnidadObra> UnidadesDeObra
        {
            get { return unidades; }
            set { unidades = value; }
        }

        public override void Copy(BusinessObject objBO)
        {
          
        }
    }
}
