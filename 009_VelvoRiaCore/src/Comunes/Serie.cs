/*
 * Models an invoice series that belongs to a company and is identified by the pair of company code
 * and series code. Each property setter records a change only when the new value differs: it calls
 * ChangePersistenceState with the property name, and the two key setters also raise IsKeyChanged.
 * Equals and GetHashCode use only the key pair. Identicals compares all nine stored values. Copy
 * goes through the setters, so copying from another series marks the fields that differ as
 * modified.
 */
namespace VelvoRia.Core.Comunes
{
  using System;
  using System.Runtime.Serialization;
  using EvilAttributes;

[DataContract(Name = "InvoiceSerie", Namespace = "Core", IsReference = true)]
  public class Serie : BusinessObject
  {

    public const string SERIE_LIBRE_INICIAL = "001";

    /// <summary>
    /// Only this exact code makes TipoSerieString return the income description.
    /// </summary>
    public const string TIPO_SERIE_INGRESO = "I";

    public const string TIPO_SERIE_INGRESO_DESC = "Ingreso";

    public const string TIPO_SERIE_NOINGRESO = "N";

    public const string TIPO_SERIE_NOINGRESO_DESC = "No Ingreso";

    private string codEmpresa = null;

    private string serieLibre = null;

    private long cantFacturas = 0;

    private string promocion = null;

    private string presupuesto = null;

    private string partida = null;

    private string subpartida = null;

    private string cuentaVentas = null;

    private string tipoSerie = null;


    #region Constructores

    /// <summary>
    /// All strings start empty instead of null because Equals, GetHashCode and TipoSerieString call
    /// methods on the fields, and a null field would throw NullReferenceException there.
    /// </summary>
    public Serie()
    {
      codEmpresa = string.Empty;
      serieLibre = string.Empty;
      cantFacturas = 0;
      promocion = string.Empty;
      presupuesto = string.Empty;
      partida = string.Empty; 
      subpartida = string.Empty;
      cuentaVentas = string.Empty;
      tipoSerie = String.Empty;
    }

    /// <summary>
    /// Assigns the fields directly and skips the setters, so building an object this way neither
    /// changes its persistence state nor sets IsKeyChanged. Null arguments are stored as given, and
    /// contadorLibre becomes the invoice counter.
    /// </summary>
    public Serie(string codEmpresa, string serieLibre, long contadorLibre, string promocion, string presupuesto
      , string partida, string subpartida, string cuentaVentas, string tipoSerie)
    {
      this.codEmpresa = codEmpresa;
      this.serieLibre = serieLibre;
      this.cantFacturas = contadorLibre;
      this.promocion = promocion;
      this.presupuesto = presupuesto;
      this.partida = partida;
      this.subpartida = subpartida;
      this.cuentaVentas = cuentaVentas;
      this.tipoSerie = tipoSerie;
    }
    #endregion
    #region Propiedades

    [ValidateRequired("Campo obligatorio.")]
    [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
    [ValidateNotBlankString("El Código no puede quedar en blanco.")]
    [DataMember(Order=0, Name="CompanyCode")]
    public string CodEmpresa
    {
      get { return this.codEmpresa; }
      set
      {
        // String == compares by value, so assigning the same text again leaves the object
        // unmodified.
        if (this.codEmpresa != value)
        {   
            this.codEmpresa = value;
            // The company code is half of the identity used by Equals and GetHashCode, so a change
            // here is reported as a key change as well as a modification.
            this.IsKeyChanged = true;
            this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
        }
      }
    }

    [ValidateRequired("Campo obligatorio.")]
    [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
    [ValidateNotBlankString("El Código no puede quedar en blanco.")]
    [DataMember(Order=1, Name="InvoiceSeriesCode")]
    public string SerieLibre
    {
      get { return this.serieLibre; }
      set
      {
        if (this.serieLibre != value)
        {
          this.serieLibre = value;
          // Same key-change rule as CodEmpresa, since the series code is the other half of the
          // identity.
          this.IsKeyChanged = true;
          this.ChangePersistenceState(PersistenceStateEnum.Modified, "SerieLibre");
        }
      }
    }

    [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
    [DataMember(Order = 2, Name = "Counter")]
    public long CantFacturas
    {
       get { return this.cantFacturas; }
       set
       {
         if (this.cantFacturas != value)
         {
           this.cantFacturas = value;
           this.ChangePersistenceState(PersistenceStateEnum.Modified, "CantFacturas");
         }
       }
    }

    [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
    public string Promocion
    {
       get { return this.promocion; }
       set
       {
         if (this.promocion != value)
         {
           this.promocion = value;
           this.ChangePersistenceState(PersistenceStateEnum.Modified, "Promocion");
         }
       }
    }

    [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
    public string Presupuesto
    {
       get { return this.presupuesto; }
       set
       {
         if (this.presupuesto != value)
         {
           this.presupuesto = value;
           this.ChangePersistenceState(PersistenceStateEnum.Modified, "Presupuesto");
         }
       }
    }

    [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
    public string Partida
    {
       get { return this.partida; }
       set
       {
         if (this.partida != value)
         {
           this.partida = value;
           this.ChangePersistenceState(PersistenceStateEnum.Modified, "Partida");
         }
       }
    }

    [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
    public string Subpartida
    {
       get { return this.subpartida; }
       set
       {
         if (this.subpartida != value)
         {
           this.subpartida = value;
           this.ChangePersistenceState(PersistenceStateEnum.Modified, "Subpartida");
         }
       }
    }

    [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
    public string CuentaVentas
    {
       get { return this.cuentaVentas; }
       set
       {
         if (this.cuentaVentas != value)
         {
           this.cuentaVentas = value;
           this.ChangePersistenceState(PersistenceStateEnum.Modified, "CuentaVentas");
         }
       }
    }

    public string TipoSerieString
    {
      // Any value other than "I" maps to the non-income description, so "N", "" and "X" all give
      // "No Ingreso". A null tipoSerie throws. The setter is empty, so assigning this property has
      // no effect.
      get { return this.tipoSerie.Equals(TIPO_SERIE_INGRESO) ? TIPO_SERIE_INGRESO_DESC : TIPO_SERIE_NOINGRESO_DESC; }
      set { }
    }

    /// <summary>
    /// Only CodEmpresa, SerieLibre, CantFacturas and TipoSerie carry DataMember, so Promocion,
    /// Presupuesto, Partida, Subpartida and CuentaVentas are left out of the serialized contract.
    /// </summary>
    [DataMember(Order = 3, Name = "SerieType")]
    [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
    public string TipoSerie
    {
      get { return this.tipoSerie; }
      set
      {
        if (this.tipoSerie != value)
        {
          this.tipoSerie = value;
          this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoSerie");
        }
      }
    }

    private string _NombreCompuesto = string.Empty;

    public string NombreCompuesto
    {
      get
      {
        // Each read overwrites the backing field with SerieLibre, so a value assigned through the
        // setter is never returned.
        this._NombreCompuesto = SerieLibre;
        return _NombreCompuesto;
      }
      set { this._NombreCompuesto = value; }
    }
    #endregion
    #region Métodos

    public override bool Equals(object obj)
    {
      // Two series are equal when both company code and series code match, compared ordinally.
      // Counter, account and type are ignored, so ("01","A",5) equals ("01","A",9).
      return (obj is Serie && this.codEmpresa.Equals(((Serie)obj).codEmpresa) && this.serieLibre.Equals(((Serie)obj).serieLibre)); 
    }

    public override int GetHashCode()
    {
      // Matches Equals by hashing the same two fields. Because the key setters are public,
      // changing a key while the object sits in a hash-based collection leaves it under its old
      // hash.
      return this.codEmpresa.GetHashCode() + this.serieLibre.GetHashCode();  
    }

    public Serie Clone()
    {
      // GetClone comes from BusinessObject. The cast throws InvalidCastException if it does not
      // return a Serie.
      return (Serie)this.GetClone();
    }

    public override void Copy(BusinessObject objBO)
    {
      // The cast throws if objBO is not a Serie. Assigning through the properties lets each setter
      // flag the fields whose values actually differ.
      Serie serie = (Serie)objBO;
      this.CodEmpresa = serie.CodEmpresa;
      this.SerieLibre = serie.SerieLibre;
      this.CantFacturas = serie.CantFacturas;
      this.Promocion = serie.Promocion;
      this.Presupuesto = serie.Presupuesto;
      this.Partida = serie.Partida;
      this.Subpartida = serie.Subpartida;
      this.CuentaVentas = serie.CuentaVentas;
      this.TipoSerie = serie.TipoSerie;
    }

    public bool Identicals(Serie serie)
    {
      // Unlike Equals, this compares every stored value, so two series with the same key but
      // different counters are equal yet not identical. A null argument throws.
      bool ret = this.CodEmpresa == serie.CodEmpresa 
                && this.SerieLibre == serie.SerieLibre
                && this.CantFacturas == serie.CantFacturas
                && this.Promocion == serie.Promocion
                && this.Presupuesto == serie.Presupuesto
                && this.Partida == serie.Partida
                && this.Subpartida == serie.Subpartida
                && this.CuentaVentas == serie.CuentaVentas
                && this.TipoSerie == serie.TipoSerie;

      return ret;
    }
    #endregion
  }
}
