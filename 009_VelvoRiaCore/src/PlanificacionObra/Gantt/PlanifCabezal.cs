/*
 * Holds a header record identified by three values: CodObra, CodPres and IdVersion, which together
 * drive Equals and GetHashCode. Changing any of the three through its setter raises IsKeyChanged
 * as well as recording Modified through ChangePersistenceState. The description, the three dates
 * and EsLineaBase only record Modified. The DataMember marks sit on the private fields, so
 * DataContractSerializer reads and writes the fields directly and bypasses the setters' change
 * tracking. Copy goes through the setters, so copying is recorded like edits.
 */
using System;
using System.Runtime.Serialization;

using EvilAttributes;

using VelvoRia.Utils;


namespace VelvoRia.Core.PlanificacionObra.Gantt
{
  [DataContract(IsReference = true)]
  public class PlanifCabezal : BusinessObject
  {
	#region Attributes

	  [DataMember]
	  private string codObra;
	  [DataMember]
	  private string codPres;
	  [DataMember]
	  private int idVersion;
	  [DataMember]
	  private string descObra;
	  [DataMember]
	  private DateTime fecha;
	  [DataMember]
	  private DateTime fechaIni;
	  [DataMember]
	  private DateTime fechaFin;
	  /// <summary>
	  /// Stored as an int rather than a bool, with 0 as its default. The attribute only caps it at
	  /// 9 digits, so any value up to that passes.
	  /// </summary>
	  [DataMember]
	  private int esLineaBase;

	#endregion

	#region Constructors

	  /// <summary>
	  /// Empty strings rather than null let Equals and GetHashCode run on a new header without
	  /// throwing.
	  /// </summary>
	  public PlanifCabezal( )
	  {
		  codObra = string.Empty;
		  codPres = string.Empty;
		  idVersion = 0;
		  descObra = string.Empty;
		  fecha = DateUtil.MinValue;
		  fechaIni = DateUtil.MinValue;
		  fechaFin = DateUtil.MinValue;
		  esLineaBase = 0;
	  }

	/// <summary>
	/// Assigns the fields directly, so neither Modified nor IsKeyChanged is recorded and no
	/// validator runs. Null strings passed here would make Equals and GetHashCode throw.
	/// </summary>
	public PlanifCabezal( string codObra, string codPres, int idVersion, string descObra, DateTime fecha, DateTime fechaIni, DateTime fechaFin, int esLineaBase )
	{
		this.codObra = codObra;
		this.codPres = codPres;
		this.idVersion = idVersion;
		this.descObra = descObra;
		this.fecha = fecha;
		this.fechaIni = fechaIni;
		this.fechaFin = fechaFin;
		this.esLineaBase = esLineaBase;
	}
	#endregion

	#region Properties

	  /// <summary>
	  /// First key part, at most 5 characters, and it must not be blank.
	  /// </summary>
	  [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
	  [ValidateNotBlankString("El Código no puede quedar en blanco.")]
	  [ValidateRequired("Campo obligatorio.")]
	  public string CodObra
	  {
		  get { return codObra; }
		  set 
		  { 
			  if (codObra != value) 
			  { 
				  codObra = value; 
				  this.IsKeyChanged = true; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodObra"); 
			  }
		  }
	  }

	  /// <summary>
	  /// Second key part, at most 10 characters, and it must not be blank.
	  /// </summary>
	  [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
	  [ValidateNotBlankString("El Código no puede quedar en blanco.")]
	  [ValidateRequired("Campo obligatorio.")]
	  public string CodPres
	  {
		  get { return codPres; }
		  set 
		  { 
			  if (codPres != value) 
			  { 
				  codPres = value; 
				  this.IsKeyChanged = true; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPres"); 
			  }
		  }
	  }

	  /// <summary>
	  /// Third key part. Its default of 0 still satisfies ValidateRequired as far as this code
	  /// shows, since an int is never null.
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
				  this.IsKeyChanged = true; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdVersion"); 
			  }
		  }
	  }

	  [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
	  public string DescObra
	  {
		  get { return descObra; }
		  set 
		  { 
			  if (descObra != value) 
			  { 
				  descObra = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescObra"); 
			  }
		  }
	  }

	  /// <summary>
	  /// Fecha, FechaIni and FechaFin have no validators. No order is checked, so a FechaFin
	  /// earlier than FechaIni is accepted.
	  /// </summary>
	  public DateTime Fecha
	  {
		  get { return fecha; }
		  set 
		  { 
			  if (fecha != value) 
			  { 
				  fecha = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha"); 
			  }
		  }
	  }

	  public DateTime FechaIni
	  {
		  get { return fechaIni; }
		  set 
		  { 
			  if (fechaIni != value) 
			  { 
				  fechaIni = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaIni"); 
			  }
		  }
	  }

	  public DateTime FechaFin
	  {
		  get { return fechaFin; }
		  set 
		  { 
			  if (fechaFin != value) 
			  { 
				  fechaFin = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFin"); 
			  }
		  }
	  }

	  [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
	  public int EsLineaBase
	  {
		  get { return esLineaBase; }
		  set 
		  { 
			  if (esLineaBase != value) 
			  { 
				  esLineaBase = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "EsLineaBase"); 
			  }
		  }
	  }
	#endregion

	#region Methods
    /// <summary>
    /// All three key parts must match, and the dates and description are ignored. ("OB1","P1",2)
    /// equals another ("OB1","P1",2) whatever their dates, but not ("OB1","P1",3). A null obj gives
    /// false.
    /// </summary>
    public override bool Equals(object obj)
    {
      return obj is PlanifCabezal && ((codObra.Equals(((PlanifCabezal)obj).CodObra)) && (codPres.Equals(((PlanifCabezal)obj).CodPres)) && (idVersion.Equals(((PlanifCabezal)obj).IdVersion)));
    }
    /// <summary>
    /// Adds the hash codes of the three parts, hashing idVersion through its decimal string, for
    /// example 2 through "2". Equal keys give equal sums. Swapping the same two strings between
    /// codObra and codPres gives the same sum, because addition is order-free.
    /// </summary>
    public override int GetHashCode()
    {
        return codObra.GetHashCode() + codPres.GetHashCode() + idVersion.ToString().GetHashCode();
    }
    public PlanifCabezal Clone()
    {
      return (PlanifCabezal)GetClone();
    }
    /// <summary>
    /// Key setters run first. The target raises IsKeyChanged if any key part differs and marks
    /// Modified only for differing values. Any non-PlanifCabezal argument makes the cast throw.
    /// </summary>
    public override void Copy(BusinessObject objBO)
    {
        PlanifCabezal planifCabezal = (PlanifCabezal)objBO;
        CodObra = planifCabezal.CodObra;
        CodPres = planifCabezal.CodPres;
        IdVersion = planifCabezal.IdVersion;
        DescObra = planifCabezal.DescObra;
        Fecha = planifCabezal.Fecha;
        FechaIni = planifCabezal.FechaIni;
        FechaFin = planifCabezal.FechaFin;
        EsLineaBase = planifCabezal.EsLineaBase;
    }
	#endregion

  }
}
