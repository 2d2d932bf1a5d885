/*
 * Holds one auxiliary budget line, keyed by four codes: ObrCod, TPreCod, ParAuxCod and ParUniCod.
 * Alongside the key it carries quantity, description, type, two prices, a line number and family
 * and subfamily codes. Each setter changes the field only when the new value differs, then calls
 * ChangePersistenceState with the property name. The four key setters also set IsKeyChanged.
 * Equals and GetHashCode both use exactly those four codes, and Copy reuses the setters so
 * tracking follows the copied values.
 */
using System;
using System.Runtime.Serialization;
using NGenerics.DataStructures.General;
using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    #region "Auxiliar"

    /// <summary>
    /// IsReference = true makes DataContractSerializer preserve object identity for this type.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Auxiliar : BusinessObject
    {

        #region "Fields"
        string obrCod;
        string tPreCod;
        string parAuxCod;
        string parUniCod;
        decimal parAuxUniU;
        string parAuxDes;
        string parAuxTip;
        decimal parAuxPc2;
        decimal parAuxPv2;
        int parAuxNumL;
        string famAuxCod;
        string famSAuxCod;
        #endregion


        #region Constructors
        /// <summary>
        /// Every string starts empty rather than null, because Equals and GetHashCode call methods
        /// on the four key strings.
        /// </summary>
        public Auxiliar()
        {
            this.obrCod = string.Empty;
            this.tPreCod = string.Empty;
            this.parAuxCod = string.Empty;
            this.parUniCod = string.Empty;
            this.parAuxUniU = 0;
            this.parAuxDes = string.Empty;
            this.parAuxTip = string.Empty;
            this.parAuxPc2 = 0;
            this.parAuxPv2 = 0;
            this.parAuxNumL = 0;
            this.famAuxCod = string.Empty;
            this.famSAuxCod = string.Empty;
        }
        /// <summary>
        /// Assigns the fields without going through the setters, so building the object does not
        /// mark it Modified or key-changed. Null key arguments are stored as given.
        /// </summary>
        public Auxiliar(string obrCod, string tPreCod, string parAuxCod, string parUniCod, decimal parAuxUniU, string parAuxDes, string parAuxTip, decimal parAuxPc2, decimal parAuxPv2, int parAuxNumL, string famAuxCod, string famSAuxCod)
        {
            this.obrCod = obrCod;
            this.tPreCod = tPreCod;
            this.parAuxCod = parAuxCod;
            this.parUniCod = parUniCod;
            this.parAuxUniU = parAuxUniU;
            this.parAuxDes = parAuxDes;
            this.parAuxTip = parAuxTip;
            this.parAuxPc2 = parAuxPc2;
            this.parAuxPv2 = parAuxPv2;
            this.parAuxNumL = parAuxNumL;
            this.famAuxCod = famAuxCod;
            this.famSAuxCod = famSAuxCod;
        }
        #endregion

        #region Properties

        /// <summary>
        /// First of the four key properties. Like the other three, a real change stores the value,
        /// sets IsKeyChanged and marks the object Modified, while assigning the current value again
        /// does nothing.
        /// </summary>
        [ValidateRequired(message: "Campo obligatorio.")]
        [ValidateNotBlankString(message: "El Código no puede quedar en blanco.")]
        [ValidateMaxLength(5, message: "El largo no puede superar 5 caracteres.")]
        public string ObrCod
        {
            get { return obrCod; }
            set
            {
                if (obrCod != value)
                {
                    obrCod = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCod");
                }
            }
        }

        /// <summary>
        /// Second key code, limited to 10 characters.
        /// </summary>
        [ValidateRequired(message: "Campo obligatorio.")]
        [ValidateNotBlankString(message: "El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, message: "El largo no puede superar 10 caracteres.")]
        public string TPreCod
        {
            get { return tPreCod; }
            set
            {
                if (tPreCod != value)
                {
                    tPreCod = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TPreCod");
                }
            }
        }

        /// <summary>
        /// Third key code. Equals compares it exactly, so case matters.
        /// </summary>
        [ValidateRequired(message: "Campo obligatorio.")]
        [ValidateNotBlankString(message: "El Código no puede quedar en blanco.")]
        [ValidateMaxLength(15, message: "El largo no puede superar 15 caracteres.")]
        public string ParAuxCod
        {
            get { return parAuxCod; }
            set
            {
                if (parAuxCod != value)
                {
                    parAuxCod = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ParAuxCod");
                }
            }
        }

        /// <summary>
        /// Fourth key code. It takes part in both Equals and GetHashCode.
        /// </summary>
        [ValidateRequired(message: "Campo obligatorio.")]
        [ValidateNotBlankString(message: "El Código no puede quedar en blanco.")]
        [ValidateMaxLength(15, message: "El largo no puede superar 15 caracteres.")]
        public string ParUniCod
        {
            get { return parUniCod; }
            set
            {
                if (parUniCod != value)
                {
                    parUniCod = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ParUniCod");
                }
            }
        }

        /// <summary>
        /// Not a key property, so a change marks Modified without setting IsKeyChanged.
        /// </summary>
        [ValidateMaxLength(11, message: "El largo no puede superar 11 dígitos.")]
        public decimal ParAuxUniU
        {
            get { return parAuxUniU; }
            set
            {
                if (parAuxUniU != value)
                {
                    parAuxUniU = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ParAuxUniU");
                }
            }
        }
        [ValidateMaxLength(40, message: "El largo no puede superar 40 caracteres.")]
        public string ParAuxDes
        {
            get { return parAuxDes; }
            set
            {
                if (parAuxDes != value)
                {
                    parAuxDes = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ParAuxDes");
                }
            }
        }
        [ValidateMaxLength(3, message: "El largo no puede superar 3 caracteres.")]
        public string ParAuxTip
        {
            get { return parAuxTip; }
            set
            {
                if (parAuxTip != value)
                {
                    parAuxTip = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ParAuxTip");
                }
            }
        }
        [ValidateMaxLength(17, message: "El largo no puede superar 17 dígitos.")]
        public decimal ParAuxPc2
        {
            get { return parAuxPc2; }
            set
            {
                if (parAuxPc2 != value)
                {
                    parAuxPc2 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ParAuxPc2");
                }
            }
        }
        [ValidateMaxLength(17, message: "El largo no puede superar 17 dígitos.")]
        public decimal ParAuxPv2
        {
            get { return parAuxPv2; }
            set
            {
                if (parAuxPv2 != value)
                {
                    parAuxPv2 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ParAuxPv2");
                }
            }
        }
        /// <summary>
        /// The line number is stored as an int.
        /// </summary>
        [ValidateMaxLength(3, message: "El largo no puede superar 3 dígitos.")]
        public int ParAuxNumL
        {
            get { return parAuxNumL; }
            set
            {
                if (parAuxNumL != value)
                {
                    parAuxNumL = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ParAuxNumL");
                }
            }
        }
        [ValidateMaxLength(5, message: "El largo no puede superar 5 caracteres.")]
        public string FamAuxCod
        {
            get { return famAuxCod; }
            set
            {
                if (famAuxCod != value)
                {
                    famAuxCod = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FamAuxCod");
                }
            }
        }
        [ValidateMaxLength(5, message: "El largo no puede superar 5 caracteres.")]
        public string FamSAuxCod
        {
            get { return famSAuxCod; }
            set
            {
                if (famSAuxCod != value)
                {
                    famSAuxCod = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FamSAuxCod");
                }
            }
        }
        #endregion

        #region "Standard methods"
        /// <summary>
        /// Compares the four key codes with string.Equals, which is ordinal and case-sensitive.
        /// "ab" and "AB" in any code therefore make two lines different. None of the non-key fields
        /// are compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Auxiliar)
            {
                return this.obrCod.Equals(((Auxiliar)obj).ObrCod) &&
                    this.tPreCod.Equals(((Auxiliar)obj).TPreCod) &&
                    this.parAuxCod.Equals(((Auxiliar)obj).ParAuxCod) &&
                    this.parUniCod.Equals(((Auxiliar)obj).ParUniCod);
            }
            else
                return false;
        }

        /// <summary>
        /// Adds the four string hashes. Addition ignores order, so ObrCod "A" with TPreCod "B"
        /// hashes the same as "B" with "A", and Equals separates them. Equal objects share all four
        /// strings, so they always get the same sum. In C#'s default unchecked context the sum
        /// wraps around instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            return this.obrCod.GetHashCode() + this.tPreCod.GetHashCode() + this.parAuxCod.GetHashCode() + this.parUniCod.GetHashCode();
        }

        public Auxiliar Clone()
        {
            // The cast requires GetClone to return an Auxiliar, otherwise InvalidCastException is
            // thrown.
            return (Auxiliar)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Passing any other BusinessObject makes this cast throw InvalidCastException before
            // anything is copied.
            Auxiliar source = (Auxiliar)objBO;

            // Copy simple properties
            this.ObrCod = source.ObrCod;
            // The key codes are copied through their setters, so any code that differs in the
            // source sets IsKeyChanged on this object.
            this.TPreCod = source.TPreCod;
            this.ParAuxCod = source.ParAuxCod;
            this.ParUniCod = source.ParUniCod;
            this.ParAuxUniU = source.ParAuxUniU;
            this.ParAuxDes = source.ParAuxDes;
            this.ParAuxTip = source.ParAuxTip;
            this.ParAuxPc2 = source.ParAuxPc2;
            this.ParAuxPv2 = source.ParAuxPv2;
            this.ParAuxNumL = source.ParAuxNumL;
            this.FamAuxCod = source.FamAuxCod;
            // The family codes are copied last, and like all other fields they mark Modified only
            // when they differ.
            this.FamSAuxCod = source.FamSAuxCod;
        }
        #endregion
    }

    #endregion

}
