/*
 * Holds a code of up to 5 characters and a description of up to 40. Unlike the code-only identity
 * of the CRM types, Equals and GetHashCode here use both the code and the description. Copy pulls
 * both values from another instance through the setters, so each real change sets IsKeyChanged and
 * records Modified.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.Contabilidad
{
    [DataContract(IsReference = true)]
    public class ZonaTributaria : BusinessObject
    {
        #region Declaraciones
        private string zTCOD;
        private string zTDES;
        #endregion

        #region Constructores
        public ZonaTributaria() 
        {
            this.zTCOD = string.Empty;
            this.zTDES = string.Empty;
        }

        public ZonaTributaria(string zTCOD, string zTDES) 
        {
            this.zTCOD = zTCOD;
            this.zTDES = zTDES;
        }
        #endregion // Constructores

        #region Propiedades
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        public string ZTCOD
        {
            get { return zTCOD; }
            set
            {
                if (zTCOD != value)
                {
                    zTCOD = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ZTCOD");
                }
            }
        }

        [EvilAttributes.ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string ZTDES
        {
            get { return zTDES; }
            set
            {
                if (zTDES != value)
                {
                    zTDES = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ZTDES");
                }
            }
        }
        #endregion // Propiedades

        /// <summary>
        /// Both fields must match for equality. Zones with code "Z1" but descriptions "A" and "B"
        /// are not equal. GetHashCode below combines the same two fields, so equal objects always
        /// hash alike.
        /// </summary>
        public override bool Equals(object obj) 
        {
            return ((obj is ZonaTributaria) && (zTCOD.Equals(((ZonaTributaria)obj).ZTCOD) && zTDES.Equals(((ZonaTributaria)obj).ZTDES)));
        }

        public override int GetHashCode() 
        {
            return zTCOD.GetHashCode() + zTDES.GetHashCode();
        }

        public ZonaTributaria Clone() 
        {
            return (ZonaTributaria)GetClone();
        }

        /// <summary>
        /// Copy sets ZTCOD before ZTDES through the properties, so each value that differs sets
        /// IsKeyChanged and records Modified. An argument of another type throws
        /// InvalidCastException at the cast.
        /// </summary>
        public override void Copy(BusinessObject objBO) 
        {
            ZonaTributaria temp = (ZonaTributaria)objBO;

            this.ZTCOD = temp.ZTCOD;
            this.ZTDES = temp.ZTDES;
        }
    }
}
