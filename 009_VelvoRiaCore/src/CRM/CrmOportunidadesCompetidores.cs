/*
 * Holds one row keyed by opportunity id, version and account id. Besides the key, it carries
 * ImporteOferta with its currency id, ImporteReal, MargenTeorico, CalculoBaja, BajaTemeraria,
 * three scores with PuntuacionTotal, Adjudicado and a comment. The three ids alone drive Equals
 * and GetHashCode, and their setters raise IsKeyChanged, while every other persisted setter
 * reports only Modified. Account display fields are serialized but not tracked or copied. IsValid
 * calls CleanExternalErrors before handing off to the base validation.
 */
using System;
using EvilAttributes;
using NGenerics.DataStructures.General;
using System.Runtime.Serialization;

namespace VelvoRia.Core.CRM
{
    /// <summary>
    /// IsReference = true keeps object identity through data contract serialization, so one
    /// instance referenced twice is restored once.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CrmOportunidadesCompetidores : BusinessObject
    {
        #region Atributtes
        /// <summary>
        /// idOportunidad, idOportunidadVersion and idCuenta together identify the row; all other
        /// fields are data.
        /// </summary>
        private long idOportunidad;
        private long idOportunidadVersion;
        private long idCuenta;
        /// <summary>
        /// Amounts are decimal, so values such as 1234.56 are held exactly in base ten without
        /// binary rounding.
        /// </summary>
        private decimal importeOferta;
        /// <summary>
        /// The currency id is a string limited to 5 characters by its attribute, and it starts
        /// empty.
        /// </summary>
        private string idMonedaOferta;
        private decimal importeReal;
        private decimal margenTeorico;
        private decimal calculoBaja;
        private decimal bajaTemeraria;
        /// <summary>
        /// The scores are plain ints; nothing in this class sums puntuacion1 to puntuacion3 into
        /// puntuacionTotal, which is stored as given.
        /// </summary>
        private  int puntuacion1;
        private  int puntuacion2;
        private  int puntuacion3;
        private  int puntuacionTotal;
        private bool adjudicado;
        private string comentario;
        //para uso en visual
        private string nombreCuenta = string.Empty;
        /// <summary>
        /// Like nombreCuenta above, these display fields start empty through their initializers and
        /// stay outside persistence tracking.
        /// </summary>
        private string tipoCuenta = string.Empty;
        private string telCuenta = string.Empty;
        private string faxCuenta = string.Empty;
        private string webCuenta = string.Empty;
        #endregion Atributtes

        #region Contructor
        /// <summary>
        /// Every number starts at 0, the currency id and comment start as empty strings, and
        /// Adjudicado starts false.
        /// </summary>
        public CrmOportunidadesCompetidores()
        {
            idOportunidad = 0;
            idOportunidadVersion = 0;
            idCuenta = 0;
            importeOferta = 0;
            idMonedaOferta = string.Empty;
            importeReal = 0;
            margenTeorico = 0;
            calculoBaja = 0;
            bajaTemeraria = 0;
            puntuacion1 = 0;
            puntuacion2 = 0;
            puntuacion3 = 0;
            puntuacionTotal = 0;
            adjudicado = false;
            comentario = string.Empty;
        }

        /// <summary>
        /// Assigns all fifteen persisted fields directly, so no setter runs: nothing is reported as
        /// Modified and IsKeyChanged is untouched. The display fields keep their empty defaults.
        /// </summary>
        public CrmOportunidadesCompetidores(long idOportunidad, long idOportunidadVersion, long idCuenta,
            decimal importeOferta, string idMonedaOferta, decimal importeReal, decimal margenTeorico,
            decimal calculoBaja, decimal bajaTemeraria, int puntuacion1, int puntuacion2, int puntuacion3,
            int puntuacionTotal, bool adjudicado, string comentario)
        {
            this.idOportunidad = idOportunidad;
            this.idOportunidadVersion = idOportunidadVersion;
            this.idCuenta = idCuenta;
            this.importeOferta = importeOferta;
            this.idMonedaOferta = idMonedaOferta;
            this.importeReal = importeReal;
            this.margenTeorico = margenTeorico;
            this.calculoBaja = calculoBaja;
            this.bajaTemeraria = bajaTemeraria;
            this.puntuacion1 = puntuacion1;
            this.puntuacion2 = puntuacion2;
            this.puntuacion3 = puntuacion3;
            this.puntuacionTotal = puntuacionTotal;
            this.adjudicado = adjudicado;
            this.comentario = comentario;
        }
        #endregion Contructor

        #region Properties
        /// <summary>
        /// Attributes only declare the rules; the setter accepts any long value.
        /// </summary>
        [ValidateMaxLength(10, "Identificador de Oportunidad: El largo no puede superar 10 dígitos.")]
        [ValidateRequired("Identificador de Oportunidad: Campo Obligatorio.")]
        [DataMember]
        public long IdOportunidad
        {
            get { return idOportunidad; }
            set 
            {
                // Key setters act only on a real change, then flag IsKeyChanged and report
                // Modified with the property name.
                if (idOportunidad != value)
                {
                    idOportunidad = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidad");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(10, "Version de Oportunidad: El largo no puede superar 10 dígitos.")]
        [ValidateRequired("Version de Oportunidad: Campo obligatorio.")]
        public long IdOportunidadVersion
        {
            get { return idOportunidadVersion; }
            set 
            {
                if (idOportunidadVersion != value)
                {
                    idOportunidadVersion = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadVersion");
                }
            }
        }

        [ValidateRequired("Identificador de Cuenta: Campo obligatorio.")]
        [ValidateMaxLength(10, "Identificador de Cuenta: El largo no puede superar 10 dígitos.")]
        [DataMember]
        public long IdCuenta
        {
            get { return idCuenta; }
            set 
            {
                if (idCuenta != value)
                {
                    idCuenta = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdCuenta");
                }
            }
        }

        /// <summary>
        /// Besides the ids, ImporteOferta and IdMonedaOferta are the only fields declared required;
        /// the other amounts carry only a 14-digit limit.
        /// </summary>
        [DataMember]
        [ValidateRequired("Importe de Oferta: Campo obligatorio.")]
        [ValidateMaxLength(14, "Importe de Oferta: El largo no puede superar 14 dígitos.")]
        public decimal ImporteOferta
        {
            get { return importeOferta; }
            set 
            {
                // Decimal comparison is by value, so setting 10.0 over a stored 10.00 counts as no
                // change, reports nothing and keeps the stored scale.
                if (importeOferta != value)
                {
                    importeOferta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteOferta");
                }
            }
        }

        [DataMember]
        [ValidateRequired("Identificador de Moneda de Oferta: Campo obligatorio.")]
        [ValidateMaxLength(5, "Identificador de Moneda de Oferta: El largo no puede superar 5 caracteres.")]
        public string IdMonedaOferta
        {
            get { return idMonedaOferta; }
            set 
            {
                // The string comparison is ordinal and case-sensitive, so changing "abc" to "ABC"
                // is a change and reports Modified.
                if (idMonedaOferta != value)
                {
                    idMonedaOferta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdMonedaOferta");
                }
            }
        }

        /// <summary>
        /// ImporteReal, like MargenTeorico, CalculoBaja and BajaTemeraria, has no required
        /// attribute, so 0 is an acceptable value under the declared rules.
        /// </summary>
        [ValidateMaxLength(14, "Importe Real: El largo no puede superar 14 dígitos.")]
        [DataMember]
        public decimal ImporteReal
        {
            get { return importeReal; }
            set 
            {
                if (importeReal != value)
                {
                    importeReal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteReal");
                }
            }
        }

        [ValidateMaxLength(14, "Margen Teorico: El largo no puede superar 14 dígitos.")]
        [DataMember]
        public decimal MargenTeorico
        {
            get { return margenTeorico; }
            set 
            {
                if (margenTeorico != value)
                {
                    margenTeorico = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MargenTeorico");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(14, "Calculo de Baja: El largo no puede superar 14 dígitos.")]
        public decimal CalculoBaja
        {
            get { return calculoBaja; }
            set 
            {
                if (calculoBaja != value)
                {
                    calculoBaja = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CalculoBaja");
                }
            }
        }

        [ValidateMaxLength(14, "Baja Temeraria: El largo no puede superar 14 dígitos.")]
        [DataMember]
        public decimal BajaTemeraria
        {
            get { return bajaTemeraria; }
            set 
            {
                if (bajaTemeraria != value)
                {
                    bajaTemeraria = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "BajaTemeraria");
                }
            }
        }

        /// <summary>
        /// The 6-digit limit is only declared; an int can hold more digits, and the setter stores
        /// any value.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(6, "Puntuacion 1: El largo no puede superar 6 dígitos.")]
        public int Puntuacion1
        {
            get { return puntuacion1; }
            set 
            {
                if (puntuacion1 != value)
                {
                    puntuacion1 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Puntuacion1");
                }
            }
        }

        [ValidateMaxLength(6, "Puntuacion 2: El largo no puede superar 6 dígitos.")]
        [DataMember]
        public int Puntuacion2
        {
            get { return puntuacion2; }
            set 
            {
                if (puntuacion2 != value)
                {
                    puntuacion2 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Puntuacion2");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(6, "Puntuacion 3: El largo no puede superar 6 dígitos.")]
        public int Puntuacion3
        {
            get { return puntuacion3; }
            set 
            {
                if (puntuacion3 != value)
                {
                    puntuacion3 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Puntuacion3");
                }
            }
        }

        [ValidateMaxLength(6, "Puntuacion Total: El largo no puede superar 6 dígitos.")]
        [DataMember]
        public int PuntuacionTotal
        {
            get { return puntuacionTotal; }
            set 
            {
                if (puntuacionTotal != value)
                {
                    puntuacionTotal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PuntuacionTotal");
                }
            }
        }


        [DataMember]
        public bool Adjudicado
        {
            get { return adjudicado; }
            set 
            {
                // Adjudicado is not part of the key, so it reports Modified without raising
                // IsKeyChanged.
                if (adjudicado != value)
                {
                    adjudicado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Adjudicado");
                }
            }
        }

        [ValidateMaxLength(1000, "Comentario: El largo no puede superar 1000 caracteres.")]
        [DataMember]
        public string Comentario
        {
            get { return comentario; }
            set 
            {
                if (comentario != value)
                {
                    comentario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Comentario");
                }
            }
        }

        //datos extras
        [DataMember]
        public string NombreCuenta
        {
            get { return nombreCuenta; }
            set
            {
                // Display-field setters store the value only and never call
                // ChangePersistenceState, so editing them leaves the row's state as it was.
                if (nombreCuenta != value)
                {
                    nombreCuenta = value;
                }
            }
        }

        [DataMember]
        public string TipoCuenta
        {
            get { return tipoCuenta; }
            set
            {
                if (tipoCuenta != value)
                {
                    tipoCuenta = value;
                }
            }
        }

        [DataMember]
        public string TelCuenta
        {
            get { return telCuenta; }
            set
            {
                if (telCuenta != value)
                {
                    telCuenta = value;
                }
            }
        }

        [DataMember]
        public string FaxCuenta
        {
            get { return faxCuenta; }
            set
            {
                if (faxCuenta != value)
                {
                    faxCuenta = value;
                }
            }
        }

        [DataMember]
        public string WebCuenta
        {
            get { return webCuenta; }
            set
            {
                if (webCuenta != value)
                {
                    webCuenta = value;
                }
            }
        }
        #endregion Properties

        #region Methods
        public override bool Equals(Object obj)
        {
            // Equal when the three ids match; amounts, scores, Adjudicado and the display fields
            // are ignored, so two rows for the same account on the same version compare equal even
            // with different offers.
            return (obj is CrmOportunidadesCompetidores && 
                (
                (this.idOportunidad.Equals(((CrmOportunidadesCompetidores)obj).IdOportunidad)) &&
                (this.idOportunidadVersion.Equals(((CrmOportunidadesCompetidores)obj).IdOportunidadVersion)) &&
                (this.idCuenta.Equals(((CrmOportunidadesCompetidores)obj).IdCuenta))
                ));
        }

        public override int GetHashCode()
        {
            // Sum of the three ids' string hashes, consistent with Equals; e.g. ids (8, 2, 8) and
            // (8, 8, 2) hash alike yet are not equal.
            return (this.idOportunidad.ToString().GetHashCode() + this.idOportunidadVersion.ToString().GetHashCode() + this.idCuenta.ToString().GetHashCode());
        }

        /// <summary>
        /// Casts the base GetClone result to this class so callers get a typed copy.
        /// </summary>
        public CrmOportunidadesCompetidores Clone()
        {
            return (CrmOportunidadesCompetidores)this.GetClone();
        }

        /// <summary>
        /// Copies the fifteen persisted properties through their setters, ids first, so a differing
        /// id raises IsKeyChanged and each differing value reports Modified. Display fields are not
        /// copied. A wrong argument type throws InvalidCastException at the cast.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            CrmOportunidadesCompetidores objBOClass = (CrmOportunidadesCompetidores)objBO;
            this.IdOportunidad = objBOClass.IdOportunidad;
            this.IdOportunidadVersion = objBOClass.IdOportunidadVersion;
            this.IdCuenta = objBOClass.IdCuenta;
            this.ImporteOferta = objBOClass.ImporteOferta; 
            this.IdMonedaOferta = objBOClass.IdMonedaOferta;
            this.ImporteReal = objBOClass.ImporteReal;
            this.MargenTeorico = objBOClass.MargenTeorico;
            this.CalculoBaja= objBOClass.CalculoBaja;
            this.BajaTemeraria = objBOClass.BajaTemeraria;
            this.Puntuacion1 = objBOClass.Puntuacion1;
            this.Puntuacion2 = objBOClass.Puntuacion2;
            this.Puntuacion3= objBOClass.Puntuacion3;
            this.PuntuacionTotal = objBOClass.PuntuacionTotal;
            this.Adjudicado = objBOClass.Adjudicado;
            this.Comentario = objBOClass.Comentario;
        }

        /// <summary>
        /// Calls CleanExternalErrors first and then returns the base result, so that call runs on
        /// every validation of this class and always before the base checks.
        /// </summary>
        public override bool IsValid()
        {
            CleanExternalErrors();
            return base.IsValid();
        }
        #endregion Methods

    }
}
