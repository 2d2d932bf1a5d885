namespace VelvoRia.Core.Comunes
{
  using System;
  using System.Runtime.Serialization;
  using EvilAttributes;

[DataContract(IsReference = true)]
  public class Zona : BusinessObject
  {

    [DataMember]
    private string codigo = null;

    [DataMember]
    private string denominacion = null;
    #region Constructores

    public Zona()
    {
      // Empty strings avoid null failures in Equals and GetHashCode on new zones.
      codigo = string.Empty;
      denominacion = string.Empty;
    }

    public Zona(string codigo, string denominacion)
    {
      // Values are stored without validation or change tracking; nulls are kept and would make
      // Equals and GetHashCode throw.
      this.codigo = codigo;
      this.denominacion = denominacion;
    }
    #endregion
    #region Propiedades
    
    [ValidateRequired("Campo obligatorio.")]
    [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
    [ValidateNotBlankString("El Código no puede quedar en blanco.")]
    public string Codigo
    {
      get { return this.codigo; }
      set
      {
        if (codigo != value)
        {
          this.codigo = value;
          // The code is the key used by Equals and GetHashCode, so changing it is flagged as a key
          // change.
          this.IsKeyChanged = true;
          this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
        }
      }
    }
    
    [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
    public string Denominacion
    {
      get { return this.denominacion; }
      set
      {
        if (this.denominacion != value)
        {
          this.denominacion = value;
          this.ChangePersistenceState(PersistenceStateEnum.Modified, "Denominacion");
        }
      }
    }
    #endregion
    #region Métodos

    public override bool Equals(object obj)
    {
      // Zones are equal when their codes match; the name is ignored. A null code throws.
      return (obj is Zona && this.codigo.Equals(((Zona)obj).codigo));  
    }

    public override int GetHashCode()
    {
      return this.codigo.GetHashCode();  
    }

    // Si exponemos el método público Clone() con tipo de retorno Object, el binding no funciona.
    /// <summary>
    /// Crea un objeto nuevo copia del objeto actual.
    /// </summary>
    /// <returns>Una copia del objeto actual.</returns>
    public Zona Clone()
    {
      return (Zona)this.GetClone();
    }

    /// <summary>
    /// Copia el objeto pasado como parámetro a el objeto actual.
    /// </summary>
    /// <param name="objBO">Objeto a copiar.</param>
    public override void Copy(BusinessObject objBO)
    {
      Zona zona = (Zona)objBO;
      // Unlike Serie.Copy, fields are assigned directly, so copying neither marks the object
      // modified nor sets IsKeyChanged.
      this.codigo = zona.codigo;
      this.denominacion = zona.denominacion;
    }
    #endregion
  }
}
