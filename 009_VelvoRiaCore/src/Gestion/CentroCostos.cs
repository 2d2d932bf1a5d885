/*
 * Holds a record keyed by CodPrimerNivel, with company, series, purchase and sales account codes
 * and descriptions, plus a container of CentroCostosN2 children. Each scalar property setter runs
 * only when the value changes; it then raises IsKeyChanged and calls ChangePersistenceState with
 * the property name. The CostosN2 setter reports on every assignment and leaves IsKeyChanged
 * alone. Both constructors write fields directly and give the instance its own empty child
 * container.
 */
using System;
using EvilAttributes;

namespace VelvoRia.Core.Gestion
{
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public class CentroCostos : BusinessObject
    {
        private string codPrimerNivel;
        private int ad1UltTxt;
        private string descPrimerNivel;
        private int nroNiveles;
        private string empresa;
        private string codCtaComprasCCosto;
        private string descCtaComprasCCosto;
        private string serie;
        private string denEmpresa;
        private string codCtaVentasCCosto;
        private string descCtaVentasCCosto;
        /// <summary>
        /// Starts as a fresh, empty BusinessContainer in both constructors, so CostosN2 is non-null
        /// until someone assigns null through the setter.
        /// </summary>
        private BusinessContainer<CentroCostosN2> costosN2;


        //Constructrores
        public CentroCostos()
        {
            // Strings start empty and ints at 0. Equals dereferences codPrimerNivel, so it works
            // on a default instance, and two default instances compare equal.
            this.codPrimerNivel = "";
            this.ad1UltTxt = 0;
            this.descPrimerNivel = "";
            this.nroNiveles = 0;
            this.empresa = "";
            this.codCtaComprasCCosto = "";
            this.descCtaComprasCCosto = "";
            this.serie = "";
            this.denEmpresa = "";
            this.codCtaVentasCCosto = "";
            this.descCtaVentasCCosto = "";
            this.costosN2 = new BusinessContainer<CentroCostosN2>();
        }//end

        /// <summary>
        /// Internal, so only code in this assembly can build a pre-filled instance; outside callers
        /// use the parameterless constructor and the properties. Values are stored as given,
        /// without the attribute checks or change tracking.
        /// </summary>
        internal CentroCostos(string codPrimerNivel, int ad1UltTxt, string descPrimerNivel, int nroNiveles, string empresa, string codCtaComprasCCosto, string descCtaComprasCCosto, string serie, string denEmpresa, string codCtaVentasCCosto, string descCtaVentasCCosto)
        {
            this.codPrimerNivel = codPrimerNivel;
            this.ad1UltTxt = ad1UltTxt;
            this.descPrimerNivel = descPrimerNivel;
            this.nroNiveles = nroNiveles;
            this.empresa = empresa;
            this.codCtaComprasCCosto = codCtaComprasCCosto;
            this.descCtaComprasCCosto = descCtaComprasCCosto;
            this.serie = serie;
            this.denEmpresa = denEmpresa;
            this.codCtaVentasCCosto = codCtaVentasCCosto;
            this.descCtaVentasCCosto = descCtaVentasCCosto;
            // The child container never comes from a parameter, so even a pre-filled instance
            // starts with no CentroCostosN2 entries.
            this.costosN2 = new BusinessContainer<CentroCostosN2>();
        }//end

        // Campos
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string CodPrimerNivel
        {
            get
            {
                return codPrimerNivel;
            }
            set
            {
                // String != compares contents, so re-assigning the same code does nothing. A new
                // code sets IsKeyChanged, and this field alone drives Equals.
                if (codPrimerNivel != value)
                {
                    codPrimerNivel = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"CodPrimerNivel");
                }
            }
        }//end

        /// <summary>
        /// The declared maximum of 999 caps non-negative values at three digits; no minimum is
        /// declared.
        /// </summary>
        [ValidateMaxValue(999, "El largo no puede superar los 3 dígitos.")]
        public int Ad1UltTxt
        {
            get
            {
                return ad1UltTxt;
            }
            set
            {
                if (ad1UltTxt != value)
                {
                    ad1UltTxt = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Ad1UltTxt");
                }
            }
        }//end

        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string DescPrimerNivel
        {
            get
            {
                return descPrimerNivel;
            }
            set
            {
                // As in every scalar setter of this class, a change here raises IsKeyChanged as
                // well as reporting Modified. Equals, by contrast, reads only CodPrimerNivel.
                if (descPrimerNivel != value)
                {
                    descPrimerNivel = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescPrimerNivel");
                }
            }
        }//end

        /// <summary>
        /// A maximum value of 9 keeps the count to one non-negative digit.
        /// </summary>
        [ValidateMaxValue(9, "El largo no puede superar 1 dígito.")]
        public int NroNiveles
        {
            get
            {
                return nroNiveles;
            }
            set
            {
                if (nroNiveles != value)
                {
                    nroNiveles = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroNiveles");
                }
            }
        }//end

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string Empresa
        {
            get
            {
                return empresa;
            }
            set
            {
                if (empresa != value)
                {
                    // Empresa is limited to 10 characters and DenEmpresa, further down, to 30. The
                    // two are stored independently, and nothing here keeps them in agreement.
                    empresa = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
                }
            }
        }//end

        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodCtaComprasCCosto
        {
            get
            {
                return codCtaComprasCCosto;
            }
            set
            {
                if (codCtaComprasCCosto != value)
                {
                    // Purchase and sales account codes share a 15-character limit, and their
                    // descriptions a 60-character one. Each code and its description are separate
                    // fields, set independently.
                    codCtaComprasCCosto = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodCtaComprasCCosto");
                }
            }
        }//end

        [ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string DescCtaComprasCCosto
        {
            get
            {
                return descCtaComprasCCosto;
            }
            set
            {
                if (descCtaComprasCCosto != value)
                {
                    descCtaComprasCCosto = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescCtaComprasCCosto");
                }
            }
        }//end

        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string Serie
        {
            get
            {
                return serie;
            }
            set
            {
                if (serie != value)
                {
                    // Serie carries only a 4-character limit, so an empty series passes the
                    // declared rules.
                    serie = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Serie");
                }
            }
        }//end

        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string DenEmpresa
        {
            get
            {
                return denEmpresa;
            }
            set
            {
                if (denEmpresa != value)
                {
                    denEmpresa = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DenEmpresa");
                }
            }
        }//end

        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodCtaVentasCCosto
        {
            get
            {
                return codCtaVentasCCosto;
            }
            set
            {
                if (codCtaVentasCCosto != value)
                {
                    codCtaVentasCCosto = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodCtaVentasCCosto");
                }
            }
        }//end

        [ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string DescCtaVentasCCosto
        {
            get
            {
                return descCtaVentasCCosto;
            }
            set
            {
                if (descCtaVentasCCosto != value)
                {
                    descCtaVentasCCosto = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescCtaVentasCCosto");
                }
            }
        }//end

        // referencias que surgen de las asociaciones

        public BusinessContainer<CentroCostosN2> CostosN2
        {
            get
            {
                return costosN2;
            }
            set
            {
                // There is no equality check, so assigning even the same container calls
                // ChangePersistenceState. Adding or removing items through the getter bypasses
                // this setter entirely.
                costosN2 = value;
                ChangePersistenceState(PersistenceStateEnum.Modified, "CostosN2");
            }
        }//end

        // métodos específicos de la clase

        public override bool Equals(object obj)
        {
            // Only CodPrimerNivel decides equality, compared ordinally and case-sensitively. Two
            // records with code "C1" are equal even if their companies, accounts or children
            // differ, and a non-CentroCostos argument gives false.
            return (obj is CentroCostos && codPrimerNivel.Equals(((CentroCostos)obj).CodPrimerNivel));
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public CentroCostos Clone()
        {
            // The cast throws InvalidCastException if the inherited GetClone returns anything
            // other than a CentroCostos.
            return (CentroCostos)this.GetClone();
        }

        #region Implementacion de Metodos Abstractos
        public override void Copy(BusinessObject objBO)
        {

        }
        #endregion


    }//end
}
