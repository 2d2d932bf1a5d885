/*
 * PresupuestoFinal is a data-contract business object for one final line of an estimate,
 * identified by project code, estimate code and line number. Each setter stores a changed value
 * and passes the property name to ChangePersistenceState. It does nothing for an equal value. All
 * three key setters also set IsKeyChanged. Equals and GetHashCode rely on those three key values
 * only, while Copy applies a source object's values through the same setters.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// No Name or Namespace is given, so the contract uses the default type name. IsReference =
    /// true keeps shared instances as single references when serialized.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PresupuestoFinal : BusinessObject
    {
        #region Variables de Instancia

        /// <summary>
        /// obrCod, tPreCod and finLNum together form the identity used by Equals and GetHashCode.
        /// </summary>
        private string obrCod;
        private string tPreCod;
        private int finLNum;
        private string finLit;
        private string finOpe;
        private decimal finPor;
        private int finLin1;
        private int finLin2;
        private decimal finTot;
        private string finSN;

        #endregion Variables de Instancia

        #region Constructores y Destructores

        /// <summary>
        /// Strings start empty and numbers at zero. This gives Equals and GetHashCode non-null
        /// codes to work with.
        /// </summary>
        public PresupuestoFinal()
            : base()
        {
            obrCod = string.Empty;
            tPreCod = string.Empty;
            finLNum = 0;
            finLit = string.Empty;
            finOpe = string.Empty;
            finPor = (decimal)0;
            finLin1 = 0;
            finLin2 = 0;
            finTot = (decimal)0;
            finSN = string.Empty;
        }

        /// <summary>
        /// Values go straight into fields, so building an instance this way triggers no change
        /// tracking and no IsKeyChanged.
        /// </summary>
        public PresupuestoFinal(string obrCod,
                                string tPreCod,
                                int finLNum,
                                string finLit,
                                string finOpe,
                                decimal finPor,
                                int finLin1,
                                int finLin2,
                                decimal finTot,
                                string finSN)
        {
            this.obrCod = obrCod;
            this.tPreCod = tPreCod;
            this.finLNum = finLNum;
            this.finLit=finLit;
	        this.finOpe=finOpe;
	        this.finPor=finPor;
	        this.finLin1=finLin1;
	        this.finLin2=finLin2;
	        this.finTot=finTot;
            this.finSN=finSN;
        }        

        #endregion Constructores y Destructores

        #region Propiedades

        /// <summary>
        /// Required, non-blank key code of at most five characters. It is serialized under its
        /// property name because DataMember has no explicit Name.
        /// </summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco."), ValidateMaxLength(5, "El largo no puede superar 5 caracteres."), ValidateRequired("Campo obligatorio."), DataMember]
        public string ObrCod
        {
            get { return this.obrCod; }
            set { if (this.obrCod != value)
                    { this.obrCod = value;
                      this.IsKeyChanged = true;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCod"); } }
        }

        [ValidateNotBlankString("El Código no puede quedar en blanco."), ValidateMaxLength(10, "El largo no puede superar 10 caracteres."), ValidateRequired("Campo obligatorio."), DataMember]
        public string TPreCod
        {
            get { return this.tPreCod; }
            set{ if (this.tPreCod != value)
                    { this.tPreCod = value;
                      this.IsKeyChanged = true;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "TPreCod");} } 
        }

        /// <summary>
        /// Line number, the third part of the key. Changing it sets IsKeyChanged just like the two
        /// code fields.
        /// </summary>
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos."), ValidateRequired("Campo obligatorio."), DataMember]
        public int FinLNum
        {
            get { return this.finLNum; }
            set { if (this.finLNum != value)
                { this.finLNum = value;
                  this.IsKeyChanged = true;
                  ChangePersistenceState(PersistenceStateEnum.Modified, "FinLNum"); } }
        }

        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres."), ValidateRequired("Campo obligatorio"), DataMember]
        public string FinLit
        {
            get { return this.finLit; }
            set { if (this.finLit != value) 
                { this.finLit = value;
                  ChangePersistenceState(PersistenceStateEnum.Modified, "FinLit"); } }
        }

        /// <summary>
        /// Limited to a single character.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres."), DataMember]
        public string FinOpe
        {
            get { return this.finOpe; }
            set { if (this.finOpe != value)
                { this.finOpe = value;
                  ChangePersistenceState(PersistenceStateEnum.Modified, "FinOpe"); } }
        }

        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos."), DataMember]
        public decimal FinPor
        {
            get { return this.finPor; }
            set { if (this.finPor != value)
                { this.finPor = value;
                  ChangePersistenceState(PersistenceStateEnum.Modified, "FinPor"); } }
        }

        /// <summary>
        /// FinLin1 and FinLin2 are line references checked by ValidatePositiveNumber and limited to
        /// seven characters.
        /// </summary>
        [ValidateMaxLength(7, "El largo no puede superar 7 caracteres."), ValidatePositiveNumber(true, "El valor no es positivo."), DataMember]
        public int FinLin1
        {
            get { return this.finLin1; }
            set { if (this.finLin1 != value)
                { this.finLin1 = value;
                  ChangePersistenceState(PersistenceStateEnum.Modified, "FinLin1"); } }
        }

        [ValidateMaxLength(7, "El largo no puede superar 7 caracteres."), ValidatePositiveNumber(true, "El valor no es positivo."), DataMember]
        public int FinLin2
        {
            get { return this.finLin2; }
            set { if (this.finLin2 != value)      
                { this.finLin2 = value;
                  ChangePersistenceState(PersistenceStateEnum.Modified, "FinLin2"); } }
        }

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos."), DataMember]
        public decimal FinTot
        {
            get { return this.finTot; }
            set { if (this.finTot != value)
                { this.finTot = value;
                  ChangePersistenceState(PersistenceStateEnum.Modified, "FinTot");  } }
        }

        /// <summary>
        /// Single-character field, tracked like the others.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres."), DataMember]
        public string FinSN
        {
            get { return this.finSN; }
            set { if (this.finSN != value)
                { this.finSN = value;
                  ChangePersistenceState(PersistenceStateEnum.Modified, "FinSN"); } }
        }

        #endregion

        #region Métodos

        public override bool Equals(object obj)
        {
            // Two lines are equal only when project code, estimate code and line number all match.
            // Because of the `is` check, a non-PresupuestoFinal argument or null gives false.
            return (obj is PresupuestoFinal) && (this.obrCod.Equals(((PresupuestoFinal)obj).ObrCod)) && (this.tPreCod.Equals(((PresupuestoFinal)obj).TPreCod)) && (this.finLNum.Equals(((PresupuestoFinal)obj).FinLNum));
        }

        public override int GetHashCode()
        {
            // The line number enters through its string form, for example FinLNum 3 contributes
            // "3".GetHashCode(). The three hashes are added in C#'s default unchecked context, so
            // the sum wraps on overflow instead of throwing. Objects equal under Equals share all
            // three parts and therefore the same hash.
            return this.obrCod.GetHashCode() + this.tPreCod.GetHashCode() + this.finLNum.ToString().GetHashCode();
        }

        #endregion

        #region IClonable Members

        /// <summary>
        /// Hides the base Clone to return a typed copy from GetClone.
        /// </summary>
        public new PresupuestoFinal Clone()
        {
            return (PresupuestoFinal)base.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Casting to PresupuestoFinal throws InvalidCastException for another BusinessObject
            // type. Property assignment means only differing values are marked Modified, and any
            // differing key part sets IsKeyChanged.
            PresupuestoFinal objC = (PresupuestoFinal)objBO;
            this.ObrCod = objC.ObrCod;
            this.TPreCod = objC.TPreCod;
            this.FinLNum = objC.FinLNum;
            this.FinLit = objC.FinLit;
	        this.FinOpe=objC.FinOpe;
	        this.FinPor= objC.FinPor;
	        this.FinLin1=objC.FinLin1;
	        this.FinLin2=objC.FinLin2;
	        this.FinTot=objC.FinTot;
            this.FinSN=objC.FinSN;
        }

        #endregion
    }
}
