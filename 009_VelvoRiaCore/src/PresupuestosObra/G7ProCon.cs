/*
 * Represents one record keyed by ObrCod, PrrCod, EmibCod, ArtCod and Unidades, holding a contract
 * code, two dates, payment and tax codes, amounts and two notes. Every persisted setter compares
 * the new value with the old one and only on a real change stores it and reports
 * ChangePersistenceState(Modified, name). The five key setters also raise IsKeyChanged. Attributes
 * declare validation limits that the EvilAttributes library checks outside this class. Equals and
 * GetHashCode use the same five key fields, and Copy drives every persisted setter, so copying
 * marks the target modified only for the fields that differ.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.PresupuestosObra
{
    [DataContract(IsReference = true)]
    public class G7ProCon : BusinessObject
    {
        /// <summary>
        /// Of these fields, obrCod, prrCod, emibCod, artCod and unidades form the identity that
        /// Equals and GetHashCode use. The rest are plain data.
        /// </summary>
        private string obrCod;
        private int prrCod;
        private string emibCod;
        private string artCod;
        private long contrCod;
        private DateTime fepeTiCi;
        private DateTime fereCePc;
        private int diasEntr;
        private string fpCod;
        private decimal desCuent;
        private string iva;
        private decimal retencio;
        private decimal anticipo;
        private decimal unidades;
        private decimal precio;
        private decimal aval;
        private int avalaCep;
        private int propuest;
        private int autoriza;
        private string preObser;
        private string posObser;
        /// <summary>
        /// These three quantities are not set by either constructor and are not copied by Copy.
        /// Their setters report nothing to the persistence state.
        /// </summary>
        private decimal unidadesPedidas;
        private decimal unidadesRecibidas;
        private decimal unidadesPendientes;

        #region Constructores

        /// <summary>
        /// Both dates start at DateUtil.MinValue and the strings start at "". The three quantities
        /// at the end of the field list are not assigned here, so they keep the language default of
        /// 0.
        /// </summary>
        public G7ProCon()
        {
            obrCod = string.Empty;
            prrCod = 0;
            emibCod = string.Empty;
            artCod = string.Empty;
            contrCod = 0;
            fepeTiCi = DateUtil.MinValue;
            fereCePc = DateUtil.MinValue;
            diasEntr = 0;
            fpCod = string.Empty;
            desCuent = 0;
            iva = string.Empty;
            retencio = 0;
            anticipo = 0;
            unidades = 0;
            precio = 0;
            aval = 0;
            avalaCep = 0;
            propuest = 0;
            autoriza = 0;
            preObser = string.Empty;
            posObser = string.Empty;
        }

        /// <summary>
        /// Assigns fields directly and bypasses the setters. A freshly built object is therefore
        /// neither marked modified nor flagged with IsKeyChanged, whatever the arguments are.
        /// </summary>
        public G7ProCon(string obrCod, int prrCod, string emibCod, string artCod, long contrCod, DateTime fepeTiCi, DateTime fereCePc, int diasEntr, string fpCod, decimal desCuent, string iva, decimal retencio, decimal anticipo, decimal unidades, decimal precio, decimal aval, int avalaCep, int propuest, int autoriza, string preObser, string posObser)
        {
            this.obrCod = obrCod;
            this.prrCod = prrCod;
            this.emibCod = emibCod;
            this.artCod = artCod;
            this.contrCod = contrCod;
            this.fepeTiCi = fepeTiCi;
            this.fereCePc = fereCePc;
            this.diasEntr = diasEntr;
            this.fpCod = fpCod;
            this.desCuent = desCuent;
            this.iva = iva;
            this.retencio = retencio;
            this.anticipo = anticipo;
            this.unidades = unidades;
            this.precio = precio;
            this.aval = aval;
            this.avalaCep = avalaCep;
            this.propuest = propuest;
            this.autoriza = autoriza;
            this.preObser = preObser;
            this.posObser = posObser;
        }
        #endregion
        #region Propiedades

        /// <summary>
        /// Setter pattern shared by the key fields. Assigning "A1" when obrCod is already "A1" does
        /// nothing. Assigning "a1" counts as a change, because string != is ordinal and
        /// case-sensitive, so it sets IsKeyChanged and reports "ObrCod" as modified.
        /// </summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        public string ObrCod
        {
            get { return obrCod; }
            set
            {
                if (obrCod != value)
                {
                    obrCod = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCod");
                }
            }
        }

        /// <summary>
        /// An int key. Setting it from 3 to 4 raises IsKeyChanged and reports "PrrCod" as modified.
        /// Setting 3 again leaves the state untouched.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        public int PrrCod
        {
            get { return prrCod; }
            set
            {
                if (prrCod != value)
                {
                    prrCod = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrrCod");
                }
            }
        }

        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EmibCod
        {
            get { return emibCod; }
            set
            {
                if (emibCod != value)
                {
                    emibCod = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EmibCod");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string ArtCod
        {
            get { return artCod; }
            set
            {
                if (artCod != value)
                {
                    artCod = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ArtCod");
                }
            }
        }

        /// <summary>
        /// Not part of the key, so a change only reports "ContrCod" as modified and leaves
        /// IsKeyChanged alone.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long ContrCod
        {
            get { return contrCod; }
            set
            {
                if (contrCod != value)
                {
                    contrCod = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContrCod");
                }
            }
        }

        /// <summary>
        /// DateTime != compares only ticks and ignores Kind. Assigning the same instant with a
        /// different DateTimeKind therefore counts as no change, and the old Kind is kept.
        /// </summary>
        public DateTime FepeTiCi
        {
            get { return fepeTiCi; }
            set
            {
                if (fepeTiCi != value)
                {
                    fepeTiCi = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FepeTiCi");
                }
            }
        }

        public DateTime FereCePc
        {
            get { return fereCePc; }
            set
            {
                if (fereCePc != value)
                {
                    fereCePc = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FereCePc");
                }
            }
        }

        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public int DiasEntr
        {
            get { return diasEntr; }
            set
            {
                if (diasEntr != value)
                {
                    diasEntr = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DiasEntr");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string FpCod
        {
            get { return fpCod; }
            set
            {
                if (fpCod != value)
                {
                    fpCod = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FpCod");
                }
            }
        }

        /// <summary>
        /// Decimal != compares numeric value and ignores scale. With desCuent holding 5, assigning
        /// 5.0 is treated as no change, so the field keeps 5 with scale 0 and no modification is
        /// reported.
        /// </summary>
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal DesCuent
        {
            get { return desCuent; }
            set
            {
                if (desCuent != value)
                {
                    desCuent = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DesCuent");
                }
            }
        }

        /// <summary>
        /// The setter stores whatever string it receives, null included. The two-character limit is
        /// only declared by the attribute and is not enforced by the setter.
        /// </summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string Iva
        {
            get { return iva; }
            set
            {
                if (iva != value)
                {
                    iva = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Iva");
                }
            }
        }

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal Retencio
        {
            get { return retencio; }
            set
            {
                if (retencio != value)
                {
                    retencio = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Retencio");
                }
            }
        }

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal Anticipo
        {
            get { return anticipo; }
            set
            {
                if (anticipo != value)
                {
                    anticipo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Anticipo");
                }
            }
        }

        /// <summary>
        /// Unidades is a decimal yet counts toward equality and the key, so 5 and 5.0 compare equal
        /// through Equals and also hash alike.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal Unidades
        {
            get { return unidades; }
            set
            {
                if (unidades != value)
                {
                    unidades = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Unidades");
                }
            }
        }

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal Precio
        {
            get { return precio; }
            set
            {
                if (precio != value)
                {
                    precio = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Precio");
                }
            }
        }

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal Aval
        {
            get { return aval; }
            set
            {
                if (aval != value)
                {
                    aval = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Aval");
                }
            }
        }

        /// <summary>
        /// None of these three int flags has a validation attribute. Any int is accepted, and only
        /// a different value is reported as modified.
        /// </summary>
        public int AvalaCep
        {
            get { return avalaCep; }
            set
            {
                if (avalaCep != value)
                {
                    avalaCep = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "AvalaCep");
                }
            }
        }

        public int Propuest
        {
            get { return propuest; }
            set
            {
                if (propuest != value)
                {
                    propuest = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Propuest");
                }
            }
        }

        public int Autoriza
        {
            get { return autoriza; }
            set
            {
                if (autoriza != value)
                {
                    autoriza = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Autoriza");
                }
            }
        }

        /// <summary>
        /// The 255-character limit is only declared by the attribute. The setter itself stores a
        /// longer string without complaint.
        /// </summary>
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string PreObser
        {
            get { return preObser; }
            set
            {
                if (preObser != value)
                {
                    preObser = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PreObser");
                }
            }
        }

        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string PosObser
        {
            get { return posObser; }
            set
            {
                if (posObser != value)
                {
                    posObser = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PosObser");
                }
            }
        }

        /// <summary>
        /// Unlike the persisted properties, a change to this value is not reported to
        /// ChangePersistenceState. Altering it leaves the object's persistence state as it was.
        /// </summary>
        public decimal UnidadesPedidas
        {
            get { return unidadesPedidas; }
            set
            {
                if (unidadesPedidas != value)
                {
                    unidadesPedidas = value;
                }
            }
        }

        public decimal UnidadesRecibidas
        {
            get { return unidadesRecibidas; }
            set
            {
                if (unidadesRecibidas != value)
                {
                    unidadesRecibidas = value;
                }
            }
        }

        public decimal UnidadesPendientes
        {
            get { return unidadesPendientes; }
            set
            {
                if (unidadesPendientes != value)
                {
                    unidadesPendientes = value;
                }
            }
        }
        #endregion
        /// <summary>
        /// Any object that is not a G7ProCon, null included, gives false, while a derived instance
        /// passes the type test. Strings are compared ordinally and case-sensitively, so "A1" and
        /// "a1" differ. A null ObrCod, EmibCod or ArtCod on this instance throws
        /// NullReferenceException. A null on the other instance only gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is G7ProCon)
                return this.ObrCod.Equals(((G7ProCon)obj).ObrCod) && this.PrrCod.Equals(((G7ProCon)obj).PrrCod) && this.EmibCod.Equals(((G7ProCon)obj).EmibCod) && this.ArtCod.Equals(((G7ProCon)obj).ArtCod) && this.Unidades.Equals(((G7ProCon)obj).Unidades);
            return false;
        }

        /// <summary>
        /// Uses the same five fields as Equals. Summing int hashes may overflow, which wraps in the
        /// default unchecked context rather than throwing. Decimals that are equal but differently
        /// scaled, such as 5 and 5.0, produce the same decimal hash, so equal objects hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            // PrrCod is hashed through its decimal text, so 42 hashes as "42". Equal ints give
            // equal text, which keeps the hash consistent with Equals. Changing any of the five
            // key properties while the object sits in a hashed collection leaves it under its old
            // hash, so lookups stop finding it.
            return this.ObrCod.GetHashCode() + this.PrrCod.ToString().GetHashCode() + this.EmibCod.GetHashCode() + this.ArtCod.GetHashCode() + this.Unidades.GetHashCode();
        }

        /// <summary>
        /// Only casts the result of the inherited GetClone to this type. Whether the copy is deep
        /// or shallow depends on GetClone.
        /// </summary>
        public G7ProCon Clone()
        {
            return (G7ProCon)GetClone();
        }

        /// <summary>
        /// Assigns through the setters, so each value that differs from the target reports its
        /// field as modified, and differing key values also raise IsKeyChanged. Identical values
        /// leave the state untouched. It copies the 21 values the full constructor takes. A wrong
        /// source type throws InvalidCastException, and a null source throws NullReferenceException
        /// at the first read.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            G7ProCon oSource = (G7ProCon)objBO;
            this.ObrCod = oSource.ObrCod;
            this.PrrCod = oSource.PrrCod;
            this.EmibCod = oSource.EmibCod;
            this.ArtCod = oSource.ArtCod;
            this.ContrCod = oSource.ContrCod;
            this.FepeTiCi = oSource.FepeTiCi;
            this.FereCePc = oSource.FereCePc;
            this.DiasEntr = oSource.DiasEntr;
            this.FpCod = oSource.FpCod;
            this.DesCuent = oSource.DesCuent;
            this.Iva = oSource.Iva;
            this.Retencio = oSource.Retencio;
            this.Anticipo = oSource.Anticipo;
            this.Unidades = oSource.Unidades;
            this.Precio = oSource.Precio;
            this.Aval = oSource.Aval;
            this.AvalaCep = oSource.AvalaCep;
            this.Propuest = oSource.Propuest;
            this.Autoriza = oSource.Autoriza;
            this.PreObser = oSource.PreObser;
            this.PosObser = oSource.PosObser;
        }
    }
}
