/*
 * Represents one measurement line of a budget item, keyed by six values: ObrCod, TPreCod, CapCod,
 * ParDesCon, ParDesCod and MedLNum. A line whose MedDes equals SUBTOTAL_PARCIAL or
 * SUBTOTAL_ACUMULADO reads its three dimensions as zero. Cantidad multiplies the unit count by
 * each non-zero dimension, so such a line yields just its unit count. Setters report real changes
 * through ChangePersistenceState, and the six key setters also set IsKeyChanged. Equals,
 * GetHashCode and Copy all work from the same six-field key.
 */
using System;
using System.Runtime.Serialization;


using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    [DataContract(IsReference=true)]
    [Serializable]
    public class Unidad : BusinessObject
    {

        /// <summary>
        /// Marker values for MedDes; when MedDes equals either one exactly, the dimension getters
        /// return zero. The string comparison is ordinal and whole-string, so "#++" is not also
        /// taken as "#+".
        /// </summary>
        public const string SUBTOTAL_PARCIAL = "#+";
        public const string SUBTOTAL_ACUMULADO = "#++";

        private string obrCod;
        private string tPreCod;
        private string capCod;
        private int parDesCon;
        private string parDesCod;
        private int medLNum;
        private string medDes;
        private decimal medUni;
        private decimal medAlt;
        private decimal medLat;
        private decimal medLon;
        /// <summary>
        /// Neither constructor sets it, so it starts at zero.
        /// </summary>
        private decimal subTotal;

        /// <summary>
        /// Codes start empty and numbers at zero, so Equals and GetHashCode can run on a fresh
        /// object.
        /// </summary>
        public Unidad()
        {
            obrCod = string.Empty;
            tPreCod = string.Empty;
            capCod = string.Empty;
            parDesCon = 0;
            parDesCod = string.Empty;
            medLNum = 0;
            medDes = string.Empty;
            medUni = 0;
            medAlt = 0;
            medLat = 0;
            medLon = 0;
        }
        /// <summary>
        /// Writes the fields directly, bypassing the setters' change tracking; subTotal stays zero.
        /// </summary>
        public Unidad(string obrCod, string tPreCod, string capCod, int parDesCon, string parDesCod, int medLNum, string medDes, decimal medUni, decimal medAlt, decimal medLat,decimal medLon)
        {
            this.obrCod = obrCod;
            this.tPreCod = tPreCod;
            this.capCod = capCod;
            this.parDesCon = parDesCon;
            this.parDesCod = parDesCod;
            this.medLNum = medLNum;
            this.medDes = medDes;
            this.medUni = medUni;
            this.medAlt = medAlt;
            this.medLat = medLat;
            this.medLon = medLon;
        }

        
        #region Propiedades

        /// <summary>
        /// One of the six key fields. Like the other five key setters, its setter flags
        /// IsKeyChanged because Equals and GetHashCode depend on it.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [DataMember]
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

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember]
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

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember]
        public string CapCod
        {
            get { return capCod; }
            set 
            {
                if (capCod != value)
                {
                    capCod = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CapCod");
                } 
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        [DataMember]
        public int ParDesCon
        {
            get { return parDesCon; }
            set 
            {
                if (parDesCon != value)
                {
                    parDesCon = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ParDesCon");
                } 
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [DataMember]
        public string ParDesCod
        {
            get { return parDesCod; }
            set 
            {
                if (parDesCod != value)
                {
                    parDesCod = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ParDesCod");
                } 
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        [DataMember]
        public int MedLNum
        {
            get { return medLNum; }
            set 
            {
                if (medLNum != value)
                {
                    medLNum = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MedLNum");
                } 
            }
        }

        [ValidateMaxLength(200, "El largo no puede superar 200 caracteres.")]
        [DataMember]
        public string MedDes
        {
            get { return medDes; }
            set 
            {
                if (medDes != value)
                {
                    medDes = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MedDes");
                }
            }
        }

        /// <summary>
        /// Unlike the three dimensions, this value is not zeroed for subtotal lines, so it remains
        /// the factor Cantidad returns for them.
        /// </summary>
        [ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
        [DataMember]
        public decimal MedUni
        {
            get { return medUni; }
            set 
            {
                if (medUni != value)
                {
                    medUni = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MedUni");
                } 
            }
        }

        [ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
        [DataMember]
        public decimal MedAlt
        {
            // The stored medAlt is kept and only the value read becomes zero for subtotal lines.
            // Setting MedDes back to ordinary text makes the stored height visible again. MedLat
            // and MedLon follow the same rule.
            get 
            {
                decimal result = medAlt;

                if (medDes ==SUBTOTAL_PARCIAL||medDes==SUBTOTAL_ACUMULADO)
                {
                    result = 0;
                }
                return result; 
            }
            set 
            {
                if (medAlt != value)
                {
                    medAlt = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MedAlt");
                } 
            }
        }

        [ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
        [DataMember]
        public decimal MedLat
        {
            get 
            {
                decimal result = medLat;

                if (medDes ==SUBTOTAL_PARCIAL||medDes==SUBTOTAL_ACUMULADO)
                {
                    result = 0;
                }
                return result; 
            }
            set 
            {
                if (medLat != value)
                {
                    medLat = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MedLat");
                } 
            }
        }

        [ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
        [DataMember]
        public decimal MedLon
        {
            get 
            {
                decimal result = medLon;

                if (medDes ==SUBTOTAL_PARCIAL||medDes==SUBTOTAL_ACUMULADO)
                {
                    result = 0;
                }
                return result; 
            }
            set 
            {
                if (medLon != value)
                {
                    medLon = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MedLon");
                } 
            }
        }

        /// <summary>
        /// Computed on every read, with no DataMember, so it is not part of the data contract. A
        /// dimension of zero counts as one, so an unused dimension does not wipe out the product.
        /// For example, MedUni 3 with MedAlt 0, MedLat 2 and MedLon 5 gives 3 × 1 × 2 × 5 = 30.
        /// Because it reads the getters, a subtotal line with MedUni 4 gives 4 whatever dimensions
        /// are stored.
        /// </summary>
        public decimal Cantidad
        {
            get 
            {
                decimal alto = 1;
                decimal ancho = 1;
                decimal largo = 1;

                if (MedAlt !=0)
                {
                    alto = MedAlt;
                }
                if (MedLat!=0)
                {
                    ancho = MedLat;
                }
                if (MedLon != 0)
                {
                    largo = MedLon;
                }
                
                return MedUni*alto*ancho*largo; 
            }
        }

        /// <summary>
        /// Unlike the other setters, this one never calls ChangePersistenceState, so assigning a
        /// new SubTotal does not mark the line Modified.
        /// </summary>
        [DataMember]
        public decimal SubTotal
        {
            get { return subTotal; }
            set 
            {
                if (subTotal != value)
                {
                    subTotal = value;
                } 
            }
        }

        #endregion Propiedades

        #region Redefinidos

        /// <summary>
        /// Compares the six key fields and ignores description, measurements and SubTotal; null or
        /// another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is Unidad
                && (obrCod.Equals(((Unidad)obj).ObrCod)
                && tPreCod.Equals(((Unidad)obj).TPreCod)
                && capCod.Equals(((Unidad)obj).CapCod)
                && parDesCon.Equals(((Unidad)obj).ParDesCon)
                && parDesCod.Equals(((Unidad)obj).ParDesCod) 
                && medLNum.Equals(((Unidad)obj).MedLNum));
        }

        /// <summary>
        /// Sums the hash codes of the same six key fields, hashing the two integers through their
        /// string form. Objects equal under Equals therefore get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return obrCod.GetHashCode() 
                + tPreCod.GetHashCode() 
                + capCod.GetHashCode()
                + parDesCon.ToString().GetHashCode()
                + parDesCod.GetHashCode()
                + medLNum.ToString().GetHashCode();
        }

        public Unidad Clone()
        {
            return (Unidad)this.GetClone();
        }

        /// <summary>
        /// Reads the source's dimensions through its getters, so when the source is a subtotal
        /// line, zeros are stored here instead of its stored height, width and length. SubTotal is
        /// not copied. The cast throws InvalidCastException if objBO is not a Unidad.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            Unidad objXX = (Unidad)objBO;
            ObrCod = objXX.ObrCod;
            TPreCod = objXX.TPreCod;
            CapCod = objXX.CapCod;
            ParDesCon = objXX.ParDesCon;
            ParDesCod = objXX.ParDesCod;
            MedLNum = objXX.MedLNum;
            MedDes = objXX.MedDes;
            MedUni = objXX.MedUni;
            MedAlt = objXX.MedAlt;
            MedLat = objXX.MedLat;
            MedLon = objXX.MedLon;
        }
        #endregion Redefinidos

    }

    
}
