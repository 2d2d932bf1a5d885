/*
 * Holds a chapter-level record identified by four values: CodObra, CodPresupuesto, IdVersion and
 * CodCapitulo, which Equals and GetHashCode combine. Each setter stores a differing value and
 * records Modified through ChangePersistenceState. None of them, key parts included, sets
 * IsKeyChanged. The typed Copy(PlanifCapitulo) writes the fields directly, so it copies values
 * without any change tracking.
 */
using System;
using System.Runtime.Serialization;

using EvilAttributes;

using VelvoRia.Utils;


namespace VelvoRia.Core.PlanificacionObra.Gantt
{
    [DataContract(IsReference = true)]
    public class PlanifCapitulo : BusinessObject
    {
        #region Attributes
        private string codObra;
        private string codPresupuesto;
        private int idVersion;
        private string codCapitulo;
        private string descCapitulo;
        #endregion

        #region Constructors

        /// <summary>
        /// Empty strings rather than null let Equals and GetHashCode run on a new instance.
        /// </summary>
        public PlanifCapitulo()
        {
            codObra = string.Empty;
            codPresupuesto = string.Empty;
            idVersion = 0;
            codCapitulo = string.Empty;
            descCapitulo = string.Empty;
        }

        /// <summary>
        /// Stores the arguments as given, without change tracking or validation. Null strings would
        /// make Equals and GetHashCode throw later.
        /// </summary>
        public PlanifCapitulo(string codObra, string codPresupuesto, int idVersion, string codCapitulo, string descCapitulo)
        {
            this.codObra = codObra;
            this.codPresupuesto = codPresupuesto;
            this.idVersion = idVersion;
            this.codCapitulo = codCapitulo;
            this.descCapitulo = descCapitulo;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Allows 5 characters, the same limit as CodObra in PlanifCabezal. CodPresupuesto below
        /// allows 10, matching CodPres there.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco")]
        [ValidateRequired("Campo obligatorio.")]
        public string CodObra
        {
            get { return codObra; }
            set
            {
                if (codObra != value)
                {
                    codObra = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodObra");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco")]
        [ValidateRequired("Campo obligatorio.")]
        public string CodPresupuesto
        {
            get { return codPresupuesto; }
            set
            {
                if (codPresupuesto != value)
                {
                    codPresupuesto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPresupuesto");
                }
            }
        }

        /// <summary>
        /// A key part with a default of 0. Changing it only records Modified.
        /// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        public int IdVersion
        {
            get { return idVersion; }
            set
            {
                if (idVersion != value)
                {
                    idVersion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdVersion");
                }
            }
        }

        /// <summary>
        /// Fourth key part, at most 10 characters, and it must not be blank.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco")]
        [ValidateRequired("Campo obligatorio.")]
        public string CodCapitulo
        {
            get { return codCapitulo; }
            set
            {
                if (codCapitulo != value)
                {
                    codCapitulo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodCapitulo");
                }
            }
        }

        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string DescCapitulo
        {
            get { return descCapitulo; }
            set
            {
                if (descCapitulo != value)
                {
                    descCapitulo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescCapitulo");
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Needs all four key parts to match, and DescCapitulo is ignored. ("OB1","P1",2,"C01")
        /// equals a record with those same four values but not one with "C02".
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is PlanifCapitulo && ((codObra.Equals(((PlanifCapitulo)obj).CodObra)) && (codPresupuesto.Equals(((PlanifCapitulo)obj).CodPresupuesto)) && (idVersion.Equals(((PlanifCapitulo)obj).IdVersion)) && (codCapitulo.Equals(((PlanifCapitulo)obj).CodCapitulo)));
        }
        /// <summary>
        /// Sums the four parts' hash codes, with idVersion hashed through its string form. Equal
        /// keys give equal sums. Moving the same strings between the string parts can also give
        /// equal sums.
        /// </summary>
        public override int GetHashCode()
        {
            return codObra.GetHashCode() + codPresupuesto.GetHashCode() + idVersion.ToString().GetHashCode() + codCapitulo.GetHashCode();
        }
        public PlanifCapitulo Clone()
        {
            return (PlanifCapitulo)GetClone();
        }
        /// <summary>
        /// A call whose argument has static type PlanifCapitulo binds to this overload under C#
        /// overload resolution. It writes fields directly, so the target is not marked Modified
        /// even if every value differs. A null argument throws NullReferenceException.
        /// </summary>
        public void Copy(PlanifCapitulo planifCapitulo)
        {
            codObra = planifCapitulo.CodObra;
            codPresupuesto = planifCapitulo.CodPresupuesto;
            idVersion = planifCapitulo.IdVersion;
            codCapitulo = planifCapitulo.CodCapitulo;
            descCapitulo = planifCapitulo.DescCapitulo;
        }

        public override void Copy(BusinessObject objBO)
        {
        }

        #endregion
    }
}
