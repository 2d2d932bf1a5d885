/*
 * Holds one record identified by four text codes (ObrCod, TPreCod, ParDesCod, ParUniCod) plus a
 * decimal quantity, Unidades. It is serialized as a data contract that preserves object
 * references. Each setter acts only when the new value differs: it stores the value and reports
 * Modified to the base through ChangePersistenceState, and the four code setters also raise
 * IsKeyChanged. Equals and GetHashCode look only at the four codes. Copy replays every property
 * through its setter, so change tracking sees a copy as ordinary edits.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.PresupuestosObra
{
    [DataContract(IsReference = true)]
    public class ParDesUnion : BusinessObject
    {
        /// <summary>
        /// The four key codes; their property attributes require a non-blank value and cap them at
        /// 5, 10, 15 and 15 characters in turn.
        /// </summary>
        private string obrCod;
        private string tPreCod;
        private string parDesCod;
        private string parUniCod;
        private decimal unidades;

        public ParDesUnion()
        {
            // Empty strings rather than null keep Equals and GetHashCode from throwing on a new
            // instance.
            obrCod = String.Empty;
            tPreCod = String.Empty;
            parDesCod = String.Empty;
            parUniCod = String.Empty;
            unidades = 0;
        }

        public ParDesUnion(string obrCod, string tPreCod, string parDesCod,
                           string parUniCod, decimal unidades)
        {
            // Assigns fields directly, bypassing the setters, so this constructor itself records
            // no Modified state, raises no IsKeyChanged and keeps any null argument exactly as
            // given.
            this.obrCod = obrCod;
            this.tPreCod = tPreCod;
            this.parDesCod = parDesCod;
            this.parUniCod = parUniCod;
            this.unidades = unidades;
        }

        // KEY
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [DataMember]
        public string ObrCod
        {
            get { return obrCod; }
            set
            {
                // String != compares by value, so assigning equal text records nothing; the other
                // three key setters follow the same pattern.
                if (obrCod != value)
                {
                    obrCod = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCod");
                }
            }
        }

        // KEY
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
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TPreCod");
                }
            }
        }

        // KEY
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
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ParDesCod");
                }
            }
        }

        // KEY
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [DataMember]
        public string ParUniCod
        {
            get { return parUniCod; }
            set
            {
                if (parUniCod != value)
                {
                    parUniCod = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ParUniCod");
                }
            }
        }

        [ValidateMaxLength(14, "El largo no puede superar 14 dígitos.")]
        [DataMember]
        public decimal Unidades
        {
            get { return unidades; }
            set
            {
                // Decimal comparison is numeric: changing 2.0m to 2.00m alters only the scale,
                // counts as equal and is not recorded. Unlike the key setters, this one never
                // raises IsKeyChanged.
                if (unidades != value)
                {
                    unidades = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Unidades");
                }
            }
        }

        #region "Equals"

        public override bool Equals(object obj)
        {
            // Reads this object's fields and the other object's properties. Unidades is ignored,
            // so (A,B,C,D,5) equals (A,B,C,D,7). A null key field on this side throws
            // NullReferenceException.
            return (obj is ParDesUnion &&
                obrCod.Equals(((ParDesUnion)obj).ObrCod) &&
                tPreCod.Equals(((ParDesUnion)obj).TPreCod) &&
                parDesCod.Equals(((ParDesUnion)obj).ParDesCod) &&
                parUniCod.Equals(((ParDesUnion)obj).ParUniCod));
        }

        public override int GetHashCode()
        {
            // Summing gives equal records equal hashes. Because addition ignores order, swapping
            // codes between positions yields the same hash, although Equals still tells the
            // records apart. Changing a key on an object held in a hash-based collection changes
            // its hash and can leave it unreachable there.
            return obrCod.GetHashCode() + tPreCod.GetHashCode() +
                parDesCod.GetHashCode() + parUniCod.GetHashCode();
        }

        #endregion

        #region "Helpers"

        public ParDesUnion Clone()
        {
            return (ParDesUnion)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException for another BusinessObject subtype. Each assignment runs
            // its setter, so only differing values mark the object Modified, and only differing
            // codes raise IsKeyChanged.
            ParDesUnion c = (ParDesUnion)objBO;
            ObrCod = c.ObrCod;
            TPreCod = c.TPreCod;
            ParDesCod = c.ParDesCod;
            ParUniCod = c.ParUniCod;
            Unidades = c.Unidades;
        }

        #endregion
    }
}
