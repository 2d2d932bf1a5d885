/*
 * Holds one worker's timesheet entry for a day: hours of four kinds, kilometres, four flags, a
 * cost centre and, optionally, job codes. Each property setter writes its field. It reports a
 * Modified state to the base BusinessObject, under the property's own name, only when the value
 * actually changes. Copy pushes another node's values through those setters. Equals and
 * GetHashCode give the node an identity of date, worker and cost centre, widened by the job codes
 * when the centre is "OB". isEmpty tells whether the entry carries any hours, kilometres or flags.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// IsReference makes DataContractSerializer write an instance shared by several parents once
    /// and refer to it elsewhere. Members are written by their Order values, 10 through 220, under
    /// the English Name values. Renaming a C# property therefore keeps the wire format, while
    /// changing a Name or an Order changes it.
    /// </summary>
    [DataContract(IsReference = true, Name = "TimesheetNode", Namespace = "Core")]
    public class NodoParteTrabajador : BusinessObject
    {

        /// <summary>
        /// Holds a full DateTime: Equals compares it including the time of day, while GetHashCode
        /// uses only its date part.
        /// </summary>
        private DateTime fechaParte;
        private int codTrabajador;
        private string nombreTrab;
        private string comentario;
        private string centroCostos;
        private string descCCostos;
        /// <summary>
        /// The four hour amounts below, kilometres and the four flags are exactly what isEmpty
        /// checks; name, comment and codes play no part in it.
        /// </summary>
        private decimal hsNormales;
        private decimal hsExtras;
        private decimal hsNocturnas;
        private decimal hsFestivas;
        private bool dieta;
        private bool mediaDieta;
        private bool dietaExt;
        private bool gastos;
        private decimal kilometros;
        private int gpTrabajador;

        /// <summary>
        /// Compared with CentroCostos in Equals and GetHashCode, and only a centre exactly equal to
        /// this value brings the job fields into a node's identity.
        /// </summary>
        private const string IMPUTACION_OBRA = "OB";
        private const string IMPUTACION_PERSONAL = "GP";
        
        #region Campos relativos a la Obra

        /// <summary>
        /// Neither constructor assigns the job fields, so on a new node these strings start as null
        /// and codContrato as 0 until they are set or copied.
        /// </summary>
        private string codObra;
        private string presupObra;
        private string codCapitulo;
        private string codDescompuesto;
        private int codContrato;
        private string codUnitario;

        #endregion

        /// <summary>
        /// Constructor de NodoParteTrabajador.
        /// </summary>
        public NodoParteTrabajador() :
            base()
        {
            // Defaults to the current UTC instant including the time, so two nodes built this way
            // moments apart are not Equal until Fecha is set to the same value.
            this.fechaParte = DateTime.UtcNow;
            this.codTrabajador = 0;
            this.gpTrabajador = 0;
            this.nombreTrab = string.Empty;
            this.comentario = string.Empty;
            this.centroCostos = string.Empty;
            this.descCCostos = string.Empty;
            // Amounts are decimals, so the zero tests in isEmpty are exact comparisons, and 0.00
            // counts as zero just as 0 does.
            this.hsNormales = 0;
            this.hsExtras = 0;
            this.hsNocturnas = 0;
            this.hsFestivas = 0;
            this.kilometros = 0;
            this.dieta = false;
            this.mediaDieta = false;
            this.dietaExt = false;
            this.gastos = false;
            
           
        }

        /// <summary>
        /// Constructor de NodoParteTrabajador.
        /// </summary>
        internal NodoParteTrabajador(DateTime fechaParte, int codTrabajador,int gpTrabajador, string nombreTrab,
            string comentario, string centroCostos, string descCCostos, decimal hsNormales,
            decimal hsExtras, decimal hsNocturnas, decimal hsFestivas, bool dieta, bool mediaDieta,
            bool dietaExt, bool gastos, decimal kilometros) :
            base()
        {
            // Fields are written directly, so this constructor never calls ChangePersistenceState;
            // the job fields are not among the parameters and stay null or 0.
            this.fechaParte = fechaParte;
            this.codTrabajador = codTrabajador;
            this.gpTrabajador = gpTrabajador;
            this.nombreTrab = nombreTrab;
            this.comentario = comentario;
            this.centroCostos = centroCostos;
            this.descCCostos = descCCostos;
            this.hsNormales = hsNormales;
            this.hsExtras = hsExtras;
            this.hsNocturnas = hsNocturnas;
            this.hsFestivas = hsFestivas;
            this.kilometros = kilometros;
            this.dieta = dieta;
            this.mediaDieta = mediaDieta;
            this.dietaExt = dietaExt;
            this.gastos = gastos;

        }

        #region Properties

        /// <summary>
        /// Fecha de Parte Trabajador.
        /// </summary>
        [DataMember(Name = "TimesheetDate", Order = 10), ValidateRequired("Campo obligatorio."), ValidateDateTimeNullValue("TimesheetDate", "La fecha no es válida.")]
        public DateTime Fecha
        {
            get { return this.fechaParte; }
            set
            {
                // The change test keeps a repeated assignment of the same value, such as a Copy
                // from an identical node, from marking the node Modified; every setter below
                // follows this pattern with its own property name.
                if (this.fechaParte != value)
                {
                    this.fechaParte = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }

            }
        }

        /// <summary>
        /// Código de Trabajador.
        /// </summary>
        [DataMember(Name = "EmployeeId", Order = 20), ValidateRequired("Campo obligatorio."), ValidateMaxValue(99999, "El valor no puede superar los 5 digitos")]
        public int CodTrabajador
        {
            get { return this.codTrabajador; }
            set
            {
                // CodTrabajador is part of identity in both Equals branches and in the hash key,
                // so changing it on a node stored in a hash set or dictionary leaves the node
                // filed under its old hash.
                if (this.codTrabajador != value)
                {
                    this.codTrabajador = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodTrabajador");

                }
            }
        }

        /// <summary>
        /// Nombre de Trabajador.
        /// </summary>
        [DataMember(Name = "Name", Order = 30)]
        public string Nombre
        {
            get { return this.nombreTrab; }
            set
            {
                // String != compares contents, so assigning an equal string held in a different
                // instance is not treated as a change.
                if (this.nombreTrab != value)
                {
                    this.nombreTrab = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");

                }
            }
        }

        /// <summary>
        /// Comentario.
        /// </summary>
        [DataMember(Name = "Comment", Order = 40), ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string Comentario
        {
            get { return this.comentario; }
            set
            {
                if (this.comentario != value)
                {
                    this.comentario = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Comentario");

                }
            }
        }

        /// <summary>
        /// Código del CentroCostos.
        /// </summary>
        [DataMember(Name = "CostCenter", Order = 50), ValidateMaxLength(4, "El largo no puede superar 4 caracteres."), ValidateRequired("Campo obligatorio.")]
        public string CentroCostos
        {
            get
            {
                return centroCostos;
            }
            set
            {
                // Changing the centre to or from "OB" switches which branch Equals and GetHashCode
                // take, so the node's hash can change with this one assignment.
                if (this.centroCostos != value)
                {
                    this.centroCostos = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CentroCostos");

                }
            }
        }

        /// <summary>
        /// Descripción del Centro de Costos.
        /// </summary>
        [DataMember(Name = "CostCenterDesc", Order = 60)]
        public string DescCCostos
        {
            get { return this.descCCostos; }
            set
            {
                if (this.descCCostos != value)
                {
                    this.descCCostos = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescCCostos");

                }
            }
        }

        /// <summary>
        /// Número de Horas Normales.
        /// </summary>
        [DataMember(Name = "StandardWorkHours", Order = 70)]
        public decimal HsNormales
        {
            get { return this.hsNormales; }
            set
            {
                if (this.hsNormales != value)
                {
                    this.hsNormales = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "HsNormales");

                }
            }
        }

        /// <summary>
        /// Número de Horas Festivas.
        /// </summary>
        [DataMember(Name = "HolidayWorkHours", Order = 80)]
        public decimal HsFestivas
        {
            get { return this.hsFestivas; }
            set
            {
                if (this.hsFestivas != value)
                {
                    this.hsFestivas = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "HsFestivas");

                }
            }
        }

        /// <summary>
        /// Número deHoras Extras.
        /// </summary>
        [DataMember(Name = "OvertimeWorkHours", Order = 90)]
        public decimal HsExtras
        {
            get { return this.hsExtras; }
            set
            {
                if (this.hsExtras != value)
                {
                    this.hsExtras = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "HsExtras");

                }
            }
        }

        /// <summary>
        /// Número de Horas Nocturnas.
        /// </summary>
        [DataMember(Name = "NightWorkHours", Order = 100)]
        public decimal HsNocturnas
        {
            get { return this.hsNocturnas; }
            set
            {
                if (this.hsNocturnas != value)
                {
                    this.hsNocturnas = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "HsNocturnas");

                }
            }
        }

        /// <summary>
        /// Kilometros.
        /// </summary>
        [DataMember(Name = "Kilometers", Order = 110)]
        public decimal Kilometros
        {
            get { return this.kilometros; }
            set
            {
                if (this.kilometros != value)
                {
                    this.kilometros = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Kilometros");

                }
            }
        }

        /// <summary>
        /// IsDiet.
        /// </summary>
        [DataMember(Name = "IsDiet", Order = 120)]
        public bool Dieta
        {
            get { return this.dieta; }
            set
            {
                if (this.dieta != value)
                {
                    // Dieta, MediaDieta and DietaExt are stored independently, and nothing here
                    // stops more than one of them being true at once.
                    this.dieta = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Dieta");

                }
            }
        }

        /// <summary>
        /// IsAverageDiet.
        /// </summary>
        [DataMember(Name = "IsAverageDiet", Order = 130)]
        public bool MediaDieta
        {
            get { return this.mediaDieta; }
            set
            {
                if (this.mediaDieta != value)
                {
                    this.mediaDieta = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "MediaDieta");

                }
            }
        }

        /// <summary>
        /// IsForeignDiet.
        /// </summary>
        [DataMember(Name = "IsForeignDiet", Order = 140)]
        public bool DietaExt
        {
            get { return this.dietaExt; }
            set
            {
                if (this.dietaExt != value)
                {
                    this.dietaExt = value; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DietaExt");

                }
            }
        }

        /// <summary>
        /// Gastos.
        /// </summary>
        [DataMember(Name = "IsExpenses", Order = 150)]
        public bool Gastos
        {
            get { return this.gastos; }
            set
            {
                if (this.gastos != value)
                {
                    this.gastos = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Gastos");

                }
            }
        }

        /// <summary>
        /// Código del trabajador en Workspace.
        /// </summary>
        [DataMember(Name = "EmplooyeSE", Order = 160), ValidateMaxValue(99999, "El valor no puede superar los 5 digitos")]
        public int GPTrabajador
        {
            get
            {
                return this.gpTrabajador;
            }
            set
            {
                if (this.gpTrabajador != value)
                {
                    // GPTrabajador is compared in Equals only for "OB" entries and never takes
                    // part in GetHashCode.
                    this.gpTrabajador = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "GPTrabajador");
                }
            }
        }

        /// <summary>
        /// Código de Obra.
        /// </summary>
        [DataMember(Name = "ProjectId", Order = 170), ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CodObra
        {
            get
            {
                return this.codObra;
            }
            set
            {
                // CodObra, CodUnitario, CodDescompuesto and CodCapitulo enter both Equals and the
                // hash key, trimmed, when the centre is "OB". PresupObra and CodContrato enter
                // only Equals.
                if (this.codObra != value)
                {
                    this.codObra = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodObra");

                }
            }
        }

        /// <summary>
        /// Número de Presupuesto de Obra.
        /// </summary>
        [DataMember(Name = "EstimateId", Order = 180), ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PresupObra
        {
            get
            {
                return this.presupObra;
            }
            set
            {
                if (this.presupObra != value)
                {
                    this.presupObra = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PresupObra");

                }
            }
        }

        /// <summary>
        /// Código de Capitulo.
        /// </summary>
        [DataMember(Name = "DivisionId", Order = 190), ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodCapitulo
        {
            get
            {
                return this.codCapitulo;
            }
            set
            {
                if (this.codCapitulo != value)
                {
                    this.codCapitulo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodCapitulo");

                }
            }
        }

        /// <summary>
        /// Código de Descompuesto.
        /// </summary>
        [DataMember(Name = "TaskId", Order = 200), ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodDescompuesto
        {
            get
            {
                return this.codDescompuesto;
            }
            set
            {
                if (this.codDescompuesto != value)
                {
                    this.codDescompuesto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodDescompuesto");

                }
            }
        }

        /// <summary>
        /// Número de contrato.
        /// </summary>
        [DataMember(Name = "ContractNum", Order = 210), ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public int CodContrato
        {
            get
            {
                return this.codContrato;
            }
            set
            {
                if (this.codContrato != value)
                {
                    this.codContrato = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodContrato");

                }
            }
        }

        /// <summary>
        /// Código de unitario.
        /// </summary>
        [DataMember(Name = "ResourceId", Order = 220), ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodUnitario
        {
            get
            {
                return this.codUnitario;
            }
            set
            {
                if (this.codUnitario != value)
                {
                    this.codUnitario = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodUnitario");

                }
            }
        }
        #endregion

        /// <summary>
        /// The cast throws InvalidCastException unless objBO is a NodoParteTrabajador. A null objBO
        /// casts to null, and the first read of nodo.Fecha then throws NullReferenceException. All
        /// 22 properties are copied through their setters, so only fields whose value differs mark
        /// this node Modified.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            NodoParteTrabajador nodo = (NodoParteTrabajador)objBO;

            // After Copy every field Equals compares matches the source, so this node Equals the
            // source, provided that for "OB" entries the job strings are non-null.
            this.Fecha = nodo.Fecha;

            this.CodTrabajador = nodo.CodTrabajador;

            this.GPTrabajador = nodo.GPTrabajador;

            this.Nombre = nodo.Nombre;

            this.Comentario = nodo.Comentario;

            this.CentroCostos = nodo.CentroCostos;

            this.DescCCostos = nodo.DescCCostos;

            this.HsNormales = nodo.HsNormales;

            this.HsExtras = nodo.HsExtras;

            this.HsNocturnas = nodo.HsNocturnas;

            this.HsFestivas = nodo.HsFestivas;

            this.Kilometros = nodo.Kilometros;

            this.Dieta = nodo.Dieta;

            this.MediaDieta = nodo.MediaDieta;

            this.DietaExt = nodo.DietaExt;

            this.Gastos = nodo.Gastos;

            this.CodObra = nodo.CodObra;

            this.PresupObra = nodo.PresupObra;

            this.CodCapitulo = nodo.CodCapitulo;

            this.CodDescompuesto = nodo.CodDescompuesto;

            this.CodContrato = nodo.CodContrato;

            this.CodUnitario = nodo.CodUnitario;
        }

        /// <summary>
        /// The hash key uses only the date part, formatted in the current culture, plus worker,
        /// cost centre and, for job-charged entries only, the trimmed job codes. Null strings
        /// concatenate as empty. For example, a date of
        /// 3/2/2015 with worker 42, centre "OB", job "A1" and nulls elsewhere gives the key
        /// "3/2/201542OBA1". The SHA1 result's own hash is returned.
        /// </summary>
        public override int GetHashCode()
        {
            // Parts are joined with no separator, so worker 1 with centre "23" and worker 12 with
            // centre "3" build the same key; Equals still tells such nodes apart, and they only
            // share a bucket.
            string key = Fecha.ToShortDateString() + CodTrabajador.ToString() + CentroCostos;
            // The == test is ordinal and case-sensitive, so a centre of "ob" or "OB " takes the
            // short key and the short Equals branch.
            if (this.CentroCostos == IMPUTACION_OBRA)
                key += (CodObra ?? string.Empty).Trim() + (CodUnitario ?? string.Empty).Trim()
                    + (CodDescompuesto ?? string.Empty).Trim() + (CodCapitulo ?? string.Empty).Trim();
            // PresupObra, CodContrato and GPTrabajador are left out of the key, although Equals
            // compares them for "OB" entries. Nodes that are Equal still hash alike, because every
            // key part is also compared in Equals, with the same trimming and only the date part
            // of Fecha.
            return this.getSHA1(key).GetHashCode();
        }

        /// <summary>
        /// Returns true when every hour amount and kilometres are zero and all four flags are
        /// false; a node holding only a comment and a cost centre is empty, while one with 0.5
        /// night hours is not.
        /// </summary>
        public bool isEmpty()
        {
            return this.HsNormales == 0 && this.HsFestivas == 0 && this.HsExtras == 0
            && this.HsNocturnas == 0 && this.Dieta == false && this.MediaDieta == false
            && this.DietaExt == false && this.Gastos == false && this.Kilometros == 0;
        }

        /// <summary>
        /// Both branches require equal CentroCostos, so choosing the branch by this node's centre
        /// gives the same answer whichever node is compared first.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool equal = false;
            NodoParteTrabajador otroNodo = obj as NodoParteTrabajador;

            // A null obj, or an object of another type, fails the as-cast and compares unequal.
            if (otroNodo == null)
                return false;

            if (this.CentroCostos == IMPUTACION_OBRA)
            {
                // Trim is called on the job strings of both nodes, so for "OB" entries they must
                // be non-null on both sides. Padding is ignored, so "A1 " matches "A1".
                equal = (this.Fecha == otroNodo.Fecha)
                       && (this.CodTrabajador == otroNodo.CodTrabajador)
                       && (this.CentroCostos == otroNodo.CentroCostos)
                       && (this.CodObra.Trim() == otroNodo.CodObra.Trim())
                       && (this.PresupObra.Trim() == otroNodo.PresupObra.Trim())
                       && (this.CodCapitulo.Trim() == otroNodo.CodCapitulo.Trim())
                       && (this.CodDescompuesto.Trim() == otroNodo.CodDescompuesto.Trim())
                       && (this.CodContrato == otroNodo.CodContrato)
                       && (this.CodUnitario.Trim() == otroNodo.CodUnitario.Trim())
                       && (this.GPTrabajador == otroNodo.GPTrabajador);

            }
            else
            {
                // Outside "OB", two entries with the same worker, instant and centre are equal
                // whatever their hours, kilometres, flags or job codes.
                equal = (this.Fecha == otroNodo.Fecha) && (this.CodTrabajador == otroNodo.CodTrabajador)
                                && (this.CentroCostos == otroNodo.CentroCostos);
            }

            return equal;
        }
    }
}
