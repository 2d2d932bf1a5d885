/*
 * Carries one record identified by the pair eMIBCOD and ejCod, together with three dates, two
 * decimal values, several String(1) fields, two level counts and a long run of string fields noted
 * as String(15). Data enters through the 42-argument constructor, or through the set methods after
 * the parameterless constructor, and leaves through the matching get methods. No step validates,
 * trims or change-tracks anything. Equals and GetHashCode both use the key pair only, so every
 * other field can differ between two equal instances. Clone relies on the inherited GetClone.
 */
using System;
using VelvoRia.Utils;
using EvilAttributes;


namespace VelvoRia.Core.Contabilidad
{
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public class Ejercicio : BusinessObject
    {
        /// <summary>
        /// The String(n) notes on these fields give expected widths only. No setter or constructor
        /// here checks a length, so a longer value is stored as given.
        /// </summary>
        private string eMIBCOD; //String(5) AÑO (CODIGO) PK
        private string ejCod; //String(15) code PK
        private int asi; //Int(9) Numero "1" es asientos anuales "2" asientos mensuales
        /// <summary>
        /// When the parameterless constructor builds the instance, the three dates start at
        /// DateUtil.MinValue rather than the DateTime default. No code here keeps ejFIni, ejFFin
        /// and ejFCie in any order relative to each other.
        /// </summary>
        private DateTime ejFIni; //datetime
        private DateTime ejFFin; //datetime
        private DateTime ejFCie; //datetime
        /// <summary>
        /// Both decimals start at 0 and accept any value, negatives included, with no range check.
        /// </summary>
        private decimal ejPProPro; //Decimal
        private decimal ejPProDev; //Decimal
        private string ejPre; //String(1)
        private string ejAna; //String(1)
        private string ejCos; //String(1)
        /// <summary>
        /// ejNNivel and ejCNiv are plain ints with no bound, starting at 0 in the parameterless
        /// constructor.
        /// </summary>
        private int ejNNivel; //Int(9)
        private int ejCNiv; //Int(9)
        private string ejAct; //String(1)
        /// <summary>
        /// From here down to ejCtaRes every field is a string, 28 in all. The parameterless
        /// constructor sets each to an empty string; otherwise each holds exactly what a caller
        /// passed, null included.
        /// </summary>
        private string ctaEmR; //String(15)
        private string ctaEjR; //String(15)
        private string ctaIRC; //String(15)
        private string ctaEmS; //String(15)
        private string ctaEjS; //String(15)
        private string ctaISC; //String(15)
        private string ctaEmDS; //String(15)
        private string ctaEjDS; //String(15)
        private string ctaIDSC; //String(15)
        private string ctaEmDR; //String(15)
        private string ctaEjDR; //String(15)
        private string ctaIDRC; //String(15)
        private string ctaEmIFA; //String(15)
        private string ctaEjIFA; //String(15)
        private string ctaIFAC; //String(15)
        private string ctaEmIFP; //String(15)
        private string ctaEjIFP; //String(15)
        private string ctaIFPC; //String(15)
        private string ctaEmIFT; //String(15)
        private string ctaEjIFT; //String(15)
        private string ctaIFTC; //String(15)
        private string ctaIRR; //String(15)
        private string ctaIRS; //String(15)
        private string ctaEmIRR; //String(15)
        private string ctaEjIRR; //String(15)
        private string ctaEmIRS; //String(15)
        private string ctaEjIRS; //String(15)
        private string ejCtaRes; //String(15)


        //Constructrores
        public Ejercicio()
        {
            // Every string starts as an empty string rather than null, and Equals dereferences
            // eMIBCOD and ejCod, so these defaults let a freshly built instance be compared. Two
            // instances built this way compare equal, since both keys are empty.
            this.eMIBCOD = "";
            this.ejCod = "";
            this.asi = 0;
            // All three dates share DateUtil.MinValue as their starting value, so an unfilled date
            // reads back as that value, not as default(DateTime).
            this.ejFIni = DateUtil.MinValue;
            this.ejFFin = DateUtil.MinValue;
            this.ejFCie = DateUtil.MinValue;
            this.ejPProPro = 0;
            this.ejPProDev = 0;
            this.ejPre = "";
            this.ejAna = "";
            this.ejCos = "";
            this.ejNNivel = 0;
            this.ejCNiv = 0;
            this.ejAct = "";
            this.ctaEmR = "";
            this.ctaEjR = "";
            this.ctaIRC = "";
            this.ctaEmS = "";
            this.ctaEjS = "";
            this.ctaISC = "";
            this.ctaEmDS = "";
            this.ctaEjDS = "";
            this.ctaIDSC = "";
            this.ctaEmDR = "";
            this.ctaEjDR = "";
            this.ctaIDRC = "";
            this.ctaEmIFA = "";
            this.ctaEjIFA = "";
            this.ctaIFAC = "";
            this.ctaEmIFP = "";
            this.ctaEjIFP = "";
            this.ctaIFPC = "";
            this.ctaEmIFT = "";
            this.ctaEjIFT = "";
            this.ctaIFTC = "";
            this.ctaIRR = "";
            this.ctaIRS = "";
            this.ctaEmIRR = "";
            this.ctaEjIRR = "";
            this.ctaEmIRS = "";
            this.ctaEjIRS = "";
            this.ejCtaRes = "";
        }//end


        /// <summary>
        /// Takes one argument per field, in the same order as the declarations, and stores each
        /// unchanged, so nulls stay null rather than becoming empty strings. Many neighbouring
        /// parameters are strings, so swapping two of them still compiles and silently puts values
        /// in the wrong fields; keep call sites in step with this order.
        /// </summary>
        public Ejercicio(string eMIBCOD, string ejCod, int asi, DateTime ejFIni, DateTime ejFFin, 
            DateTime ejFCie, decimal ejPProPro, decimal ejPProDev, string ejPre, string ejAna, string ejCos, 
            int ejNNivel, int ejCNiv, string ejAct, string ctaEmR, string ctaEjR, string ctaIRC,  string ctaEmS, string ctaEjS,
            string ctaISC, string ctaEmDS, string ctaEjDS, string ctaIDSC, string ctaEmDR, string ctaEjDR, string ctaIDRC, 
            string ctaEmIFA, string ctaEjIFA, string ctaIFAC, string ctaEmIFP, string ctaEjIFP, string ctaIFPC, 
            string ctaEmIFT, string ctaEjIFT, string ctaIFTC, string ctaIRR, string ctaIRS, string ctaEmIRR, 
            string ctaEjIRR, string ctaEmIRS, string ctaEjIRS, string ejCtaRes)
        {

            this.eMIBCOD = eMIBCOD;
            this.ejCod = ejCod;
            this.asi = asi;
            this.ejFIni = ejFIni;
            this.ejFFin = ejFFin;
            this.ejFCie = ejFCie;
            this.ejPProPro = ejPProPro;
            this.ejPProDev = ejPProDev;
            this.ejPre = ejPre;
            this.ejAna = ejAna;
            this.ejCos = ejCos;
            this.ejNNivel = ejNNivel;
            this.ejCNiv = ejCNiv;
            this.ejAct = ejAct;
            this.ctaEmR = ctaEmR;
            this.ctaEjR = ctaEjR;
            this.ctaIRC = ctaIRC;
            this.ctaEmS = ctaEmS;
            this.ctaEjS = ctaEjS;
            this.ctaISC = ctaISC;
            this.ctaEmDS = ctaEmDS;
            this.ctaEjDS = ctaEjDS;
            this.ctaIDSC = ctaIDSC;
            this.ctaEmDR = ctaEmDR;
            this.ctaEjDR = ctaEjDR;
            this.ctaIDRC = ctaIDRC;
            this.ctaEmIFA = ctaEmIFA;
            this.ctaEjIFA = ctaEjIFA;
            this.ctaIFAC = ctaIFAC;
            this.ctaEmIFP = ctaEmIFP;
            this.ctaEjIFP = ctaEjIFP;
            this.ctaIFPC = ctaIFPC;
            this.ctaEmIFT = ctaEmIFT;
            this.ctaEjIFT = ctaEjIFT;
            this.ctaIFTC = ctaIFTC;
            this.ctaIRR = ctaIRR;
            this.ctaIRS = ctaIRS;
            this.ctaEmIRR = ctaEmIRR;
            this.ctaEjIRR = ctaEjIRR;
            this.ctaEmIRS = ctaEmIRS;
            this.ctaEjIRS = ctaEjIRS;
            this.ejCtaRes = ejCtaRes;
        }//end

        // Metodos set
        public void setEMIBCOD(string eMIBCOD)
        {
            // Changing eMIBCOD or ejCod alters the value GetHashCode returns. An instance should
            // therefore not be re-keyed while it sits in a HashSet or serves as a Dictionary key,
            // or lookups will miss it.
            this.eMIBCOD = eMIBCOD;
        }

        public void setEjCod(string ejCod)
        {
            this.ejCod = ejCod;
        }

        public void setAsi(int asi)
        {
            // Stores any int. The codes 1 and 2 described at the field are not enforced, so other
            // values pass through, including the 0 set by the parameterless constructor.
            this.asi = asi;
        }

        public void setEjFIni(DateTime ejFIni)
        {
            // None of the date setters checks against the other dates, so ejFFin may be set
            // earlier than ejFIni.
            this.ejFIni = ejFIni;
        }

        public void setEjFFin(DateTime ejFFin)
        {
            this.ejFFin = ejFFin;
        }

        public void setEjFCie(DateTime ejFCie)
        {
            this.ejFCie = ejFCie;
        }

        public void setEjPProPro(decimal ejPProPro)
        {
            this.ejPProPro = ejPProPro;
        }

        public void setEjPProDev(decimal ejPProDev)
        {
            this.ejPProDev = ejPProDev;
        }

        public void setEjPre(string ejPre)
        {
            // The String(1) fields ejPre, ejAna, ejCos and ejAct accept strings of any length
            // here. The empty string from the default constructor is stored like any other value.
            this.ejPre = ejPre;
        }

        public void setEjAna(string ejAna)
        {
            this.ejAna = ejAna;
        }

        public void setEjCos(string ejCos)
        {
            this.ejCos = ejCos;
        }

        public void setEjNNivel(int ejNNivel)
        {
            this.ejNNivel = ejNNivel;
        }

        public void setEjCNiv(int ejCNiv)
        {
            this.ejCNiv = ejCNiv;
        }

        public void setEjAct(string ejAct)
        {
            this.ejAct = ejAct;
        }

        public void setCtaEmR(string ctaEmR)
        {
            // Like every set method in this class, these only assign the field. They do not call
            // ChangePersistenceState or set IsKeyChanged, unlike the property setters of
            // BasculaSub and CentroCostos.
            this.ctaEmR = ctaEmR;
        }

        public void setCtaEjR(string ctaEjR)
        {
            this.ctaEjR = ctaEjR;
        }

        public void setCtaIRC(string ctaIRC)
        {
            this.ctaIRC = ctaIRC;
        }

        public void setCtaEmS(string ctaEmS)
        {
            this.ctaEmS = ctaEmS;
        }

        public void setCtaEjS(string ctaEjS)
        {
            this.ctaEjS = ctaEjS;
        }

        public void setCtaISC(string ctaISC)
        {
            this.ctaISC = ctaISC;
        }

        public void setCtaEmDS(string ctaEmDS)
        {
            this.ctaEmDS = ctaEmDS;
        }

        public void setCtaEjDS(string ctaEjDS)
        {
            this.ctaEjDS = ctaEjDS;
        }

        public void setCtaIDSC(string ctaIDSC)
        {
            this.ctaIDSC = ctaIDSC;
        }

        public void setCtaEmDR(string ctaEmDR)
        {
            this.ctaEmDR = ctaEmDR;
        }

        public void setCtaEjDR(string ctaEjDR)
        {
            this.ctaEjDR = ctaEjDR;
        }

        public void setCtaIDRC(string ctaIDRC)
        {
            this.ctaIDRC = ctaIDRC;
        }

        public void setCtaEmIFA(string ctaEmIFA)
        {
            this.ctaEmIFA = ctaEmIFA;
        }

        public void setCtaEjIFA(string ctaEjIFA)
        {
            this.ctaEjIFA = ctaEjIFA;
        }

        public void setCtaIFAC(string ctaIFAC)
        {
            this.ctaIFAC = ctaIFAC;
        }

        public void setCtaEmIFP(string ctaEmIFP)
        {
            this.ctaEmIFP = ctaEmIFP;
        }

        public void setCtaEjIFP(string ctaEjIFP)
        {
            this.ctaEjIFP = ctaEjIFP;
        }

        public void setCtaIFPC(string ctaIFPC)
        {
            this.ctaIFPC = ctaIFPC;
        }

        public void setCtaEmIFT(string ctaEmIFT)
        {
            this.ctaEmIFT = ctaEmIFT;
        }

        public void setCtaEjIFT(string ctaEjIFT)
        {
            this.ctaEjIFT = ctaEjIFT;
        }

        public void setCtaIFTC(string ctaIFTC)
        {
            this.ctaIFTC = ctaIFTC;
        }

        public void setCtaIRR(string ctaIRR)
        {
            this.ctaIRR = ctaIRR;
        }

        public void setCtaIRS(string ctaIRS)
        {
            this.ctaIRS = ctaIRS;
        }

        public void setCtaEmIRR(string ctaEmIRR)
        {
            this.ctaEmIRR = ctaEmIRR;
        }

        public void setCtaEjIRR(string ctaEjIRR)
        {
            this.ctaEjIRR = ctaEjIRR;
        }

        public void setCtaEmIRS(string ctaEmIRS)
        {
            this.ctaEmIRS = ctaEmIRS;
        }

        public void setCtaEjIRS(string ctaEjIRS)
        {
            this.ctaEjIRS = ctaEjIRS;
        }

        public void setEjCtaRes(string ejCtaRes)
        {
            this.ejCtaRes = ejCtaRes;
        }


        // Métodos get

        public string getEMIBCOD()
        {
            // The get methods return the stored field directly. The DateTime and decimal getters
            // hand back copies because those are value types, while strings come back as the same
            // immutable instance.
            return this.eMIBCOD;
        }

        public string getEjCod()
        {
            return this.ejCod;
        }

        public int getAsi()
        {
            return this.asi;
        }

        public DateTime getEjFIni()
        {
            return this.ejFIni;
        }

        public DateTime getEjFFin()
        {
            return this.ejFFin;
        }

        public DateTime getEjFCie()
        {
            return this.ejFCie;
        }

        public decimal getEjPProPro()
        {
            return this.ejPProPro;
        }

        public decimal getEjPProDev()
        {
            return this.ejPProDev;
        }

        public string getEjPre()
        {
            return this.ejPre;
        }

        public string getEjAna()
        {
            return this.ejAna;
        }

        public string getEjCos()
        {
            return this.ejCos;
        }

        public int getEjNNivel()
        {
            return this.ejNNivel;
        }

        public int getEjCNiv()
        {
            return this.ejCNiv;
        }

        public string getEjAct()
        {
            return this.ejAct;
        }

        public string getCtaEmR()
        {
            // For an instance built by the parameterless constructor and never given a null, this
            // returns an empty string rather than null, so an unset code reads as empty.
            return this.ctaEmR;
        }

        public string getCtaEjR()
        {
            return this.ctaEjR;
        }

        public string getCtaIRC()
        {
            return this.ctaIRC;
        }

        public string getCtaEmS()
        {
            return this.ctaEmS;
        }

        public string getCtaEjS()
        {
            return this.ctaEjS;
        }

        public string getCtaISC()
        {
            return this.ctaISC;
        }

        public string getCtaEmDS()
        {
            return this.ctaEmDS;
        }

        public string getCtaEjDS()
        {
            return this.ctaEjDS;
        }

        public string getCtaIDSC()
        {
            return this.ctaIDSC;
        }

        public string getCtaEmDR()
        {
            return this.ctaEmDR;
        }

        public string getCtaEjDR()
        {
            return this.ctaEjDR;
        }

        public string getCtaIDRC()
        {
            return this.ctaIDRC;
        }

        public string getCtaEmIFA()
        {
            return this.ctaEmIFA;
        }

        public string getCtaEjIFA()
        {
            return this.ctaEjIFA;
        }

        public string getCtaIFAC()
        {
            return this.ctaIFAC;
        }

        public string getCtaEmIFP()
        {
            return this.ctaEmIFP;
        }

        public string getCtaEjIFP()
        {
            return this.ctaEjIFP;
        }

        public string getCtaIFPC()
        {
            return this.ctaIFPC;
        }

        public string getCtaEmIFT()
        {
            return this.ctaEmIFT;
        }

        public string getCtaEjIFT()
        {
            return this.ctaEjIFT;
        }

        public string getCtaIFTC()
        {
            return this.ctaIFTC;
        }

        public string getCtaIRR()
        {
            return this.ctaIRR;
        }

        public string getCtaIRS()
        {
            return this.ctaIRS;
        }

        public string getCtaEmIRR()
        {
            return this.ctaEmIRR;
        }

        public string getCtaEjIRR()
        {
            return this.ctaEjIRR;
        }

        public string getCtaEmIRS()
        {
            return this.ctaEmIRS;
        }

        public string getCtaEjIRS()
        {
            return this.ctaEjIRS;
        }

        public string getEjCtaRes()
        {
            return this.ejCtaRes;
        }


        // métodos específicos de la clase
        public override bool Equals(object obj)
        {
            // Returns false for null or any non-Ejercicio argument because the is test
            // short-circuits first; otherwise both keys must match by ordinal, case-sensitive
            // comparison. For example, "E1"/"A" equals "E1"/"A" but not "E1"/"a", and differences
            // in dates or account fields never matter.
            return (obj is Ejercicio && (eMIBCOD.Equals(((Ejercicio)obj).getEMIBCOD())) && (ejCod.Equals(((Ejercicio)obj).getEjCod())));
        }

        /// <summary>
        /// The hash comes from eMIBCOD and ejCod, the same key used by Equals.
        /// </summary>
        public override int GetHashCode()
        {
            // Combines the two key hashes as h(eMIBCOD) * 31 + h(ejCod), so hashes 2 and 5 give 2
            // * 31 + 5 = 67. A null key contributes 0, so a null eMIBCOD yields just the ejCod
            // hash. The unchecked keyword lets the multiplication wrap on overflow instead of
            // throwing in a checked build.
            return unchecked((eMIBCOD == null ? 0 : eMIBCOD.GetHashCode()) * 31 + (ejCod == null ? 0 : ejCod.GetHashCode()));
        }

        public Ejercicio Clone()
        {
            // Typed wrapper over the inherited GetClone. The cast throws InvalidCastException if
            // that method returns anything other than an Ejercicio.
            return (Ejercicio)this.GetClone();
        }

        #region Implementacion de Metodos Abstractos
        public override void Copy(BusinessObject objBO)
        {

        }
        #endregion
    }
}
