/*
 * Holds a flat record of thirty values: codes, descriptions, integers, decimal amounts and dates.
 * Each property setter writes its field only when the new value differs. It then reports the
 * change to the BusinessObject base through ChangePersistenceState, passing the property's name,
 * so the base can tell which values were edited. Codigo is the identity of the record: Equals and
 * GetHashCode use only Codigo, and changing it also raises IsKeyChanged. Copy reads every value
 * from another instance and writes it through these same setters, so a copy is recorded exactly
 * like a series of edits.
 */
using System;
using System.Runtime.Serialization;

using EvilAttributes;

using VelvoRia.Utils;


namespace VelvoRia.Core.Inmovilizados
{
  /// <summary>
  /// IsReference = true makes DataContractSerializer write each instance once and refer back to it
  /// on later appearances, so shared instances keep one identity in a serialized graph.
  /// </summary>
  [DataContract(IsReference = true)]
  public class NodoInformeInmovilizado : BusinessObject
  {
	#region Attributes
	  /// <summary>
	  /// Key field. Equals and GetHashCode call methods on it, so it must not be null when they
	  /// run.
	  /// </summary>
	  private string codigo;
	  private string descripcion;
	  private string empresa;
	  private string familia;
	  private string descFamilia;
	  private string subfamilia;
	  private string descSubfamilia;
	  private string tipoAmortizacion;
	  /// <summary>
	  /// Only the integer field besides anoAmortizacion. A value of 0 here means "not set" only by
	  /// convention of the default constructor.
	  /// </summary>
	  private int numComponente;
	  private string descComponente;
	  private string matricula;
	  /// <summary>
	  /// The decimal amounts start at zero and are compared by numeric value in their setters.
	  /// </summary>
	  private decimal valorAdquisicion;
	  private string numFactura;
	  /// <summary>
	  /// The date fields start at DateUtil.MinValue rather than default(DateTime), so code that
	  /// tests for an unset date should compare against DateUtil.MinValue.
	  /// </summary>
	  private DateTime fechaFactura;
	  private string tipoIva;
	  private int anoAmortizacion;
	  private decimal porcAmortizacion;
	  private DateTime fechaVenta;
	  private decimal totalVenta;
	  private decimal totalAmortizacion;
	  private DateTime ultimaAmortizacion;
	  private decimal vac;
	  /// <summary>
	  /// The eight string fields from ctaInmovilizado to consumos all declare the same 15-character
	  /// limit on their properties.
	  /// </summary>
	  private string ctaInmovilizado;
	  private string amortizacionAcum;
	  private string dotacionAmortizacion;
	  private string salidaPerdidas;
	  private string resultadoDebe;
	  private string resultadoHaber;
	  private string reparaciones;
	  private string consumos;
	#endregion

	#region Constructors

	  /// <summary>
	  /// Fills every string with string.Empty instead of null. This lets Equals, GetHashCode and
	  /// the setter comparisons run on a fresh instance without a NullReferenceException.
	  /// </summary>
	  public NodoInformeInmovilizado( )
	  {
		  codigo = string.Empty;
		  descripcion = string.Empty;
		  empresa = string.Empty;
		  familia = string.Empty;
		  descFamilia = string.Empty;
		  subfamilia = string.Empty;
		  descSubfamilia = string.Empty;
		  tipoAmortizacion = string.Empty;
		  numComponente = 0;
		  descComponente = string.Empty;
		  matricula = string.Empty;
		  valorAdquisicion = new decimal(0);
		  numFactura = string.Empty;
		  fechaFactura = DateUtil.MinValue;
		  tipoIva = string.Empty;
		  anoAmortizacion = 0;
		  porcAmortizacion = new decimal(0);
		  fechaVenta = DateUtil.MinValue;
		  totalVenta = new decimal(0);
		  totalAmortizacion = new decimal(0);
		  ultimaAmortizacion = DateUtil.MinValue;
		  vac = new decimal(0);
		  ctaInmovilizado = string.Empty;
		  amortizacionAcum = string.Empty;
		  dotacionAmortizacion = string.Empty;
		  salidaPerdidas = string.Empty;
		  resultadoDebe = string.Empty;
		  resultadoHaber = string.Empty;
		  reparaciones = string.Empty;
		  consumos = string.Empty;
	  }

	  /// <summary>
	  /// Assigns the fields directly, so the object is not marked Modified and IsKeyChanged stays
	  /// untouched. No validator runs here. Strings are stored exactly as passed, including null. A
	  /// null codigo makes later Equals and GetHashCode calls throw.
	  /// </summary>
	  public NodoInformeInmovilizado( string codigo, string descripcion, string empresa, string familia, string descFamilia, string subfamilia, string descSubfamilia, string tipoAmortizacion, int numComponente, string descComponente, string matricula, decimal valorAdquisicion, string numFactura, DateTime fechaFactura, string tipoIva, int anoAmortizacion, decimal porcAmortizacion, DateTime fechaVenta, decimal totalVenta, decimal totalAmortizacion, DateTime ultimaAmortizacion, decimal vac, string ctaInmovilizado, string amortizacionAcum, string dotacionAmortizacion, string salidaPerdidas, string resultadoDebe, string resultadoHaber, string reparaciones, string consumos )
	  {
		  this.codigo = codigo;
		  this.descripcion = descripcion;
		  this.empresa = empresa;
		  this.familia = familia;
		  this.descFamilia = descFamilia;
		  this.subfamilia = subfamilia;
		  this.descSubfamilia = descSubfamilia;
		  this.tipoAmortizacion = tipoAmortizacion;
		  this.numComponente = numComponente;
		  this.descComponente = descComponente;
		  this.matricula = matricula;
		  this.valorAdquisicion = valorAdquisicion;
		  this.numFactura = numFactura;
		  this.fechaFactura = fechaFactura;
		  this.tipoIva = tipoIva;
		  this.anoAmortizacion = anoAmortizacion;
		  this.porcAmortizacion = porcAmortizacion;
		  this.fechaVenta = fechaVenta;
		  this.totalVenta = totalVenta;
		  this.totalAmortizacion = totalAmortizacion;
		  this.ultimaAmortizacion = ultimaAmortizacion;
		  this.vac = vac;
		  this.ctaInmovilizado = ctaInmovilizado;
		  this.amortizacionAcum = amortizacionAcum;
		  this.dotacionAmortizacion = dotacionAmortizacion;
		  this.salidaPerdidas = salidaPerdidas;
		  this.resultadoDebe = resultadoDebe;
		  this.resultadoHaber = resultadoHaber;
		  this.reparaciones = reparaciones;
		  this.consumos = consumos;
	  }
	#endregion

	#region Properties

	  /// <summary>
	  /// The only property that is blank-checked and required, with at most 15 characters. Its
	  /// setter is also the only one that raises IsKeyChanged besides recording Modified. Nothing
	  /// here resets that flag.
	  /// </summary>
	  [ValidateNotBlankString( "El Código no puede quedar en blanco." )]
	  [ValidateRequired( "Campo obligatorio." )]
	  [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
	  public string Codigo
	  {
		  get { return codigo; }
		  set 
		  { 
			  // String != compares by value, so assigning "A1" over an existing "A1" changes
			  // nothing and records nothing. Comparison is case-sensitive, so "a1" over "A1"
			  // counts as a change.
			  if (codigo != value) 
			  { 
				  codigo = value; 
				  this.IsKeyChanged = true; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo"); 
			  }
		  }
	  }

	  /// <summary>
	  /// The 40-character limit is declared only as an attribute. The setter itself accepts any
	  /// length, and the limit takes effect only where the validators are evaluated.
	  /// </summary>
	  [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
	  public string Descripcion
	  {
		  get { return descripcion; }
		  set 
		  { 
			  if (descripcion != value) 
			  { 
				  descripcion = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion"); 
			  }
		  }
	  }

	  /// <summary>
	  /// Holds up to 10 characters and takes no part in identity. Two records that differ only in
	  /// Empresa are still Equal.
	  /// </summary>
	  [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
	  public string Empresa
	  {
		  get { return empresa; }
		  set 
		  { 
			  if (empresa != value) 
			  { 
				  empresa = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa"); 
			  }
		  }
	  }

	  /// <summary>
	  /// Familia and Subfamilia each allow 5 characters, and their description properties allow 30.
	  /// </summary>
	  [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
	  public string Familia
	  {
		  get { return familia; }
		  set 
		  { 
			  if (familia != value) 
			  { 
				  familia = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "Familia"); 
			  }
		  }
	  }

	  [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
	  public string DescFamilia
	  {
		  get { return descFamilia; }
		  set 
		  { 
			  if (descFamilia != value) 
			  { 
				  descFamilia = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescFamilia"); 
			  }
		  }
	  }

	  [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
	  public string Subfamilia
	  {
		  get { return subfamilia; }
		  set 
		  { 
			  if (subfamilia != value) 
			  { 
				  subfamilia = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "Subfamilia"); 
			  }
		  }
	  }

	  [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
	  public string DescSubfamilia
	  {
		  get { return descSubfamilia; }
		  set 
		  { 
			  if (descSubfamilia != value) 
			  { 
				  descSubfamilia = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescSubfamilia"); 
			  }
		  }
	  }

	  /// <summary>
	  /// Like every non-key setter, this one only records Modified with its own property name.
	  /// </summary>
	  [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
	  public string TipoAmortizacion
	  {
		  get { return tipoAmortizacion; }
		  set 
		  { 
			  if (tipoAmortizacion != value) 
			  { 
				  tipoAmortizacion = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoAmortizacion"); 
			  }
		  }
	  }

	  /// <summary>
	  /// An int with a 3-digit length attribute. Its setter compares integers, so the same number
	  /// assigned again is ignored.
	  /// </summary>
	  [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
	  public int NumComponente
	  {
		  get { return numComponente; }
		  set 
		  { 
			  if (numComponente != value) 
			  { 
				  numComponente = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumComponente"); 
			  }
		  }
	  }

	  [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
	  public string DescComponente
	  {
		  get { return descComponente; }
		  set 
		  { 
			  if (descComponente != value) 
			  { 
				  descComponente = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescComponente"); 
			  }
		  }
	  }

	  /// <summary>
	  /// Holds up to 15 characters, the same limit as Codigo and NumFactura.
	  /// </summary>
	  [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
	  public string Matricula
	  {
		  get { return matricula; }
		  set 
		  { 
			  if (matricula != value) 
			  { 
				  matricula = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "Matricula"); 
			  }
		  }
	  }

	  /// <summary>
	  /// Decimal != compares numeric value and ignores scale. Assigning 100.00m over a stored 100m
	  /// is not a change, so the stored value keeps the scale 100 and nothing is recorded.
	  /// </summary>
	  [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
	  public decimal ValorAdquisicion
	  {
		  get { return valorAdquisicion; }
		  set 
		  { 
			  if (valorAdquisicion != value) 
			  { 
				  valorAdquisicion = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "ValorAdquisicion"); 
			  }
		  }
	  }

	  [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
	  public string NumFactura
	  {
		  get { return numFactura; }
		  set 
		  { 
			  if (numFactura != value) 
			  { 
				  numFactura = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumFactura"); 
			  }
		  }
	  }

	  /// <summary>
	  /// Has no validator. DateTime != compares only ticks, not Kind, so a Utc value with the same
	  /// ticks as the stored Local value counts as unchanged.
	  /// </summary>
	  public DateTime FechaFactura
	  {
		  get { return fechaFactura; }
		  set 
		  { 
			  if (fechaFactura != value) 
			  { 
				  fechaFactura = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFactura"); 
			  }
		  }
	  }

	  /// <summary>
	  /// Allows at most 2 characters.
	  /// </summary>
	  [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
	  public string TipoIva
	  {
		  get { return tipoIva; }
		  set 
		  { 
			  if (tipoIva != value) 
			  { 
				  tipoIva = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoIva"); 
			  }
		  }
	  }

	  /// <summary>
	  /// The message speaks of 2 digits for this int.
	  /// </summary>
	  [ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
	  public int AnoAmortizacion
	  {
		  get { return anoAmortizacion; }
		  set 
		  { 
			  if (anoAmortizacion != value) 
			  { 
				  anoAmortizacion = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnoAmortizacion"); 
			  }
		  }
	  }

	  /// <summary>
	  /// A decimal with a 5-digit limit in its attribute. The setter applies the same value
	  /// comparison as ValorAdquisicion.
	  /// </summary>
	  [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
	  public decimal PorcAmortizacion
	  {
		  get { return porcAmortizacion; }
		  set 
		  { 
			  if (porcAmortizacion != value) 
			  { 
				  porcAmortizacion = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "PorcAmortizacion"); 
			  }
		  }
	  }

	  /// <summary>
	  /// FechaVenta and UltimaAmortizacion, like FechaFactura, carry no validator. No order between
	  /// them is checked.
	  /// </summary>
	  public DateTime FechaVenta
	  {
		  get { return fechaVenta; }
		  set 
		  { 
			  if (fechaVenta != value) 
			  { 
				  fechaVenta = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaVenta"); 
			  }
		  }
	  }

	  /// <summary>
	  /// TotalVenta, TotalAmortizacion and Vac share the 17-digit limit of ValorAdquisicion.
	  /// </summary>
	  [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
	  public decimal TotalVenta
	  {
		  get { return totalVenta; }
		  set 
		  { 
			  if (totalVenta != value) 
			  { 
				  totalVenta = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "TotalVenta"); 
			  }
		  }
	  }

	  [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
	  public decimal TotalAmortizacion
	  {
		  get { return totalAmortizacion; }
		  set 
		  { 
			  if (totalAmortizacion != value) 
			  { 
				  totalAmortizacion = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "TotalAmortizacion"); 
			  }
		  }
	  }

	  public DateTime UltimaAmortizacion
	  {
		  get { return ultimaAmortizacion; }
		  set 
		  { 
			  if (ultimaAmortizacion != value) 
			  { 
				  ultimaAmortizacion = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaAmortizacion"); 
			  }
		  }
	  }

	  [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
	  public decimal Vac
	  {
		  get { return vac; }
		  set 
		  { 
			  if (vac != value) 
			  { 
				  vac = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "Vac"); 
			  }
		  }
	  }

	  [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
	  public string CtaInmovilizado
	  {
		  get { return ctaInmovilizado; }
		  set 
		  { 
			  if (ctaInmovilizado != value) 
			  { 
				  ctaInmovilizado = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaInmovilizado"); 
			  }
		  }
	  }

	  [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
	  public string AmortizacionAcum
	  {
		  get { return amortizacionAcum; }
		  set 
		  { 
			  if (amortizacionAcum != value) 
			  { 
				  amortizacionAcum = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "AmortizacionAcum"); 
			  }
		  }
	  }

	  [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
	  public string DotacionAmortizacion
	  {
		  get { return dotacionAmortizacion; }
		  set 
		  { 
			  if (dotacionAmortizacion != value) 
			  { 
				  dotacionAmortizacion = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "DotacionAmortizacion"); 
			  }
		  }
	  }

	  [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
	  public string SalidaPerdidas
	  {
		  get { return salidaPerdidas; }
		  set 
		  { 
			  if (salidaPerdidas != value) 
			  { 
				  salidaPerdidas = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "SalidaPerdidas"); 
			  }
		  }
	  }

	  [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
	  public string ResultadoDebe
	  {
		  get { return resultadoDebe; }
		  set 
		  { 
			  if (resultadoDebe != value) 
			  { 
				  resultadoDebe = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "ResultadoDebe"); 
			  }
		  }
	  }

	  [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
	  public string ResultadoHaber
	  {
		  get { return resultadoHaber; }
		  set 
		  { 
			  if (resultadoHaber != value) 
			  { 
				  resultadoHaber = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "ResultadoHaber"); 
			  }
		  }
	  }

	  [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
	  public string Reparaciones
	  {
		  get { return reparaciones; }
		  set 
		  { 
			  if (reparaciones != value) 
			  { 
				  reparaciones = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "Reparaciones"); 
			  }
		  }
	  }

	  [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
	  public string Consumos
	  {
		  get { return consumos; }
		  set 
		  { 
			  if (consumos != value) 
			  { 
				  consumos = value; 
				  this.ChangePersistenceState(PersistenceStateEnum.Modified, "Consumos"); 
			  }
		  }
	  }
	#endregion

	#region Methods
    /// <summary>
    /// Compares only the code, with ordinal case-sensitive string equality. Two records with code
    /// "A1" but different amounts are Equal, while "a1" and "A1" are not. A null obj fails the type
    /// test and yields false.
    /// </summary>
    public override bool Equals(object obj)
    {
      return obj is NodoInformeInmovilizado && codigo.Equals(((NodoInformeInmovilizado)obj).Codigo);
    }
    /// <summary>
    /// Agrees with Equals by hashing the code alone. Changing Codigo on an instance already stored
    /// in a HashSet or used as a Dictionary key leaves it under the old hash, where lookups no
    /// longer find it.
    /// </summary>
    public override int GetHashCode()
    {
      return codigo.GetHashCode();
    }
    /// <summary>
    /// Returns the base GetClone result cast to this type. The cast throws InvalidCastException if
    /// GetClone returns any other type.
    /// </summary>
    public NodoInformeInmovilizado Clone()
    {
      return (NodoInformeInmovilizado)GetClone();
    }
    /// <summary>
    /// The cast throws InvalidCastException for any other BusinessObject subtype. A null argument
    /// passes the cast and then throws NullReferenceException on the first read. Because values go
    /// through the setters, the target records Modified only for values that differ, and raises
    /// IsKeyChanged only if Codigo differs.
    /// </summary>
    public override void Copy(BusinessObject objBO)
    {
        NodoInformeInmovilizado nodoInformeInmovilizado = (NodoInformeInmovilizado)objBO;
        Codigo = nodoInformeInmovilizado.Codigo;
        Descripcion = nodoInformeInmovilizado.Descripcion;
        Empresa = nodoInformeInmovilizado.Empresa;
        Familia = nodoInformeInmovilizado.Familia;
        DescFamilia = nodoInformeInmovilizado.DescFamilia;
        Subfamilia = nodoInformeInmovilizado.Subfamilia;
        DescSubfamilia = nodoInformeInmovilizado.DescSubfamilia;
        TipoAmortizacion = nodoInformeInmovilizado.TipoAmortizacion;
        NumComponente = nodoInformeInmovilizado.NumComponente;
        DescComponente = nodoInformeInmovilizado.DescComponente;
        Matricula = nodoInformeInmovilizado.Matricula;
        ValorAdquisicion = nodoInformeInmovilizado.ValorAdquisicion;
        NumFactura = nodoInformeInmovilizado.NumFactura;
        FechaFactura = nodoInformeInmovilizado.FechaFactura;
        TipoIva = nodoInformeInmovilizado.TipoIva;
        AnoAmortizacion = nodoInformeInmovilizado.AnoAmortizacion;
        PorcAmortizacion = nodoInformeInmovilizado.PorcAmortizacion;
        FechaVenta = nodoInformeInmovilizado.FechaVenta;
        TotalVenta = nodoInformeInmovilizado.TotalVenta;
        TotalAmortizacion = nodoInformeInmovilizado.TotalAmortizacion;
        UltimaAmortizacion = nodoInformeInmovilizado.UltimaAmortizacion;
        Vac = nodoInformeInmovilizado.Vac;
        CtaInmovilizado = nodoInformeInmovilizado.CtaInmovilizado;
        AmortizacionAcum = nodoInformeInmovilizado.AmortizacionAcum;
        DotacionAmortizacion = nodoInformeInmovilizado.DotacionAmortizacion;
        SalidaPerdidas = nodoInformeInmovilizado.SalidaPerdidas;
        ResultadoDebe = nodoInformeInmovilizado.ResultadoDebe;
        ResultadoHaber = nodoInformeInmovilizado.ResultadoHaber;
        Reparaciones = nodoInformeInmovilizado.Reparaciones;
        Consumos = nodoInformeInmovilizado.Consumos;
    }

	#endregion

  }
}
