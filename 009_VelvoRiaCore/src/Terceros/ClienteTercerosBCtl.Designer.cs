using System;
using EvilAttributes;
using System.Runtime.Serialization;

using VelvoRia.Core;

namespace VelvoRia.Core.Terceros
{
  /// <summary>
  /// Descripción breve de ClienteTerceros.
  /// </summary>
  [DataContract(IsReference = true, Name = "Client", Namespace = "Core")]
  public class ClienteTercerosBCtl : ClienteTerceros
  {
    #region Attributes
    private string cltCodM;
    public bool _GenericoEditable = false;
    private string clienteToString = string.Empty;
    private bool activo = true;
    #endregion
    #region Constructors
    public ClienteTercerosBCtl()
      : base()
    {
    }
    #endregion 

    #region public invariant
    public bool GenericoEditable
    {
      get { return _GenericoEditable; }
      set { _GenericoEditable = value; }
    }
    /// <summary>
    /// Codigo manual para identificar en un elemento de nuestra base de datos.
    /// </summary>
    [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
    [DataMember(Name = "ManualCode", Order = 10)]
    public string CltCodM
    {
      get
      {
        return cltCodM;
      }
      set
      {
        if (cltCodM != value)
        {
          cltCodM = value;
          ChangePersistenceState(PersistenceStateEnum.Modified, "CltCodM");
        }
      }
    }

    [DataMember(Name = "Active", Order = 20)]
    public bool Activo
    {
      get
      {
        return activo;
      }
      set
      {
        if (activo != value)
        {
          activo = value;
          ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
        }
      }
    }

    #endregion


    #region Constructores parametrizados
    /// <summary>
    /// Constructor parametrizado con todos los campos disponibles.
    /// </summary>
    public ClienteTercerosBCtl(
    int codigo,
    string dNI,
    string nombre,
    string apellido1,
    string apellido2,
    string empresa,
    string direccion,
    long codPostal,
    string telefono,
    string fax,
    string telex,
    string mail,
    int contador,
    int codContadores,
    string nomApod,
    string ape1Apod,
    string ape2Apod,
    string direcApod,
    long codPosApod,
    string cargoApod,
    string notarioApod,
    DateTime fechaPoder,
    string nroEscritura,
    long inicio,
    string iVA,
    string codActividad,
    string codCauce,
    string denCauce,
    int nroCopias,
    string codActiv,
    string descActiv,
    string monedaLegal,
    string codFP,
    string nombrecomercial,
    string generico,
    string codigoExterno)
      : base(codigo, inicio, dNI, nombre, apellido1, apellido2, empresa, direccion, codPostal, telefono, fax, telex, mail, contador, codContadores, nomApod, ape1Apod,
      ape2Apod, direcApod, codPosApod, cargoApod, notarioApod, fechaPoder, nroEscritura, iVA, codActividad, codCauce, denCauce, nroCopias,
      codActiv, descActiv, monedaLegal, codFP, nombrecomercial, generico, codigoExterno)
    {
    }

    #endregion

    #region Actualizar colecciones hijas.

    protected override void ActualizarColeccionesHijas()
    {
      //Actualizamos nuestros contactos, porque podrían estar como null.
      if (ClienteContactos != null)
      {
        foreach (ClienteContacto contacto in ClienteContactos)
        {
          contacto.Codigo = this.Codigo;
        }
      }

      //Actualizamos nuestras direcciones de entrega, porque podrían estar como null.
      if (ClienteDireccionesEntrega != null)
      {
        foreach (ClienteDireccionEntrega delegacion in ClienteDireccionesEntrega)
        {
          delegacion.Codigo = this.Codigo;
        }
      }
    }
    #endregion

    #region Operaciones
    public override bool Equals(object obj)
    {
      return (obj is ClienteTercerosBCtl) && base.Equals(obj);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public ClienteTercerosBCtl Clone()
    {
      return (ClienteTercerosBCtl)GetClone();
    }
    /// <summary>
    /// Copy. 
    /// </summary>
    /// <param name="objBO">.</param>
    public override void Copy(BusinessObject objBO)
    {
      base.Copy(objBO);
      ClienteTercerosBCtl objClonado = objBO as ClienteTercerosBCtl;
      if (objClonado != null)
      {
        this.CltCodM = objClonado.CltCodM;
        this.Activo = objClonado.Activo;
      }
    }

    #endregion
    #region Metodos complementarios
    public void notifyChanges()
    {
      OnPropertyChanged("NombreCompuesto");
      OnPropertyChanged("Pais");
      OnPropertyChanged("CodigoPais");
      OnPropertyChanged("Pais_CodigoPais");
      OnPropertyChanged("Provincia");
      OnPropertyChanged("CodigoProvincia");
      OnPropertyChanged("Provincia_CodigoProvincia");
      OnPropertyChanged("Poblacion");
      OnPropertyChanged("CodigoPostal");
      OnPropertyChanged("Poblacion_CodigoPostal");

    }

    public string getNextDelegacCod()
    {
      int _ndel = 1;
      if (ClienteDireccionesEntrega != null)
      foreach (ClienteDireccionEntrega c in ClienteDireccionesEntrega)
      {
        if (int.Parse(c.CodDireccion) >= _ndel) _ndel = int.Parse(c.CodDireccion) + 1;
      }
      return _ndel.ToString();
    }

    public long getNextArchivoCod()
    {
      int _ndel = 1;
      foreach (ArchivoTercero c in ClienteArchivos)
      {
        if (int.Parse(c.IdArchivo.ToString()) >= _ndel) _ndel = int.Parse(c.IdArchivo.ToString()) + 1;
      }
      return _ndel;
    }

    public int getNextContactCod()
    {
      int _ndel = 1;
      if (ClienteContactos != null)
      foreach (ClienteContacto c in ClienteContactos)
      {
        if (c.Linea >= _ndel) _ndel = c.Linea + 1;
      }
      return _ndel;
    }
    #endregion

    /// <summary>
    /// Nombre del cliente seguido de su codigo manual entre corchetes.
    /// </summary>
    [DataMember(Name = "ClientAndCode", Order = 30)]
    public string ClienteToString
    {
      get
      {
        string strTemp = CltCodM;
        if (!this.empresa.Trim().Equals(""))
        {
          this.clienteToString = this.empresa.TrimEnd() + " [" + strTemp + "]";
        }
        else
        {
          String temp = this.nombre.TrimEnd();
          String auxp = this.apellido1.TrimEnd();
          String auxe = this.apellido2.TrimEnd();
          if (!auxp.Trim().Equals(String.Empty))
          {
            if (!auxe.Trim().Equals(String.Empty))
            {
              this.clienteToString = auxp + " " + auxe + " " + temp + " [" + strTemp + "]";
            }
            else
            {
              this.clienteToString = auxp + " " + temp + " [" + strTemp + "]";
            }
          }
          else
          {
            if (!auxe.Trim().Equals(String.Empty))
            {
              this.clienteToString = auxe + " " + temp + " [" + strTemp + "]";
            }
            else
            {
              this.clienteToString = temp + " [" + strTemp + "]";
            }
          }
        }
        return clienteToString;
      }
      set
      {
        this.clienteToString = value;
      }
    }

    public ClienteDireccionEntrega getDelegacionPredeterminada()
    {
      if ((ClienteDireccionesEntrega != null) && (ClienteDireccionesEntrega.Count > 0))
      {
        return ClienteDireccionesEntrega[0];
      }
      return null;
    }

    public ClienteDireccionEntrega getDelegacion(string codigoDireccion)
    {
      if (ClienteDireccionesEntrega != null)
      {
        foreach (ClienteDireccionEntrega DelegacionActual in ClienteDireccionesEntrega)
        {
          if (DelegacionActual.CodDireccion == codigoDireccion)
          {
            return DelegacionActual;
          }
        }
      }
      return null;
    }
  }

  #region ClientTarifas
   [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]  
    public class ClienteTarifas : BusinessObject 
    {     
    #region Atributos
		private int codigo;
		private string empresa;
		private int codTarifa;
		private System.DateTime fechaInicio;
		private System.DateTime fechaFin;
    private string descripcionTarifa = string.Empty;
		#endregion
    #region Constructores
      public ClienteTarifas():base()	
      {
        this.codigo = 0;
        this.empresa = string.Empty;
        this.codTarifa = 0;
        this.fechaInicio = Utils.DateUtil.MinValue;
        this.fechaFin = Utils.DateUtil.MinValue;
      }
      ///<summaru>
      ///Constructor que completa todos los campos al recuperar un dataset de la base de datos.
      ///</summaru>
      public ClienteTarifas(
       int codigo,
       string empresa,
       int codTarifa,
       System.DateTime fechaInicio,
       System.DateTime fechaFin)
      {
        this.codigo = codigo;
        this.empresa = empresa;
        this.codTarifa = codTarifa;
        this.fechaInicio = fechaInicio;
        this.fechaFin = fechaFin;
      }
	#endregion

    #region Invariant
    [ValidateRequired("Campo obligatorio.")]
    [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
    public int Codigo
    {
      get
      {
        return codigo;
      }
      set
      {
        if (codigo != value)
        {
          codigo = value;
          IsKeyChanged = true;
          ChangePersistenceState (PersistenceStateEnum.Modified, "Codigo");
        }
      }
    }
    [ValidateRequired("Campo obligatorio.")]
    [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
    [ValidateNotBlankString("El Código no puede quedar en blanco.")]      
    public string Empresa
    {
      get
      {
        return empresa;
      }
      set
      {
        if (empresa != value)
        {
          empresa = value;
          IsKeyChanged = true;
          ChangePersistenceState (PersistenceStateEnum.Modified, "Empresa");
        }
      }
    }
    [ValidateRequired("Campo obligatorio.")]
    [ValidateMaxValue(99999, "El largo no puede superar 5 dígitos.")]
    public int CodTarifa
    {
      get
      {
        return codTarifa;
      }
      set
      {
        if (codTarifa != value)
        {
          codTarifa = value;
          IsKeyChanged = true;
          ChangePersistenceState (PersistenceStateEnum.Modified, "CodTarifa");
        }
      }
    }

    public System.DateTime FechaInicio
    {
      get
      {
        return fechaInicio;
      }
      set
      {
        if (fechaInicio != value)
        {
          fechaInicio = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "FechaInicio");
        }
      }
    }

    public System.DateTime FechaFin
    {
      get
      {
        return fechaFin;
      }
      set
      {
        if (fechaFin != value)
        {
          fechaFin = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "FechaFin");
        }
      }
    }

    public string DescripcionTarifa
    {
      get
      {
        return this.descripcionTarifa;
      }
      set
      {
        if (this.descripcionTarifa != value)
        {
          this.descripcionTarifa = value;
        }
      }
    }
    #endregion
    #region Operaciones
    /// <summary>
    /// Equals. 
    /// </summary>
    /// <param name="obj">.</param>
    /// <returns>.</returns>
    public override bool Equals(object obj)
    {
      ClienteTarifas objClonado = obj as ClienteTarifas;
      if ((objClonado != null) && (this.codigo.Equals(objClonado.Codigo)) && (this.empresa.Equals(objClonado.Empresa)) && (this.codTarifa.Equals(objClonado.CodTarifa)))
      {
        return true;
      }
      else 
      {
        return false;
      }
    }
    /// <summary>
    /// GetHashCode. 
    /// </summary>
    /// <returns>.</returns>
    public override int GetHashCode()
    {
      return this.Codigo.ToString().GetHashCode() + this.Empresa.GetHashCode() + this.CodTarifa.ToString().GetHashCode();
    }

    public ClienteTarifas Clone()
    {
        return (ClienteTarifas)GetClone();
    }
    
    /// <summary>
    /// Copy. 
    /// </summary>
    /// <param name="objBO">.</param>
    public override void Copy(BusinessObject objBO)
    {
      ClienteTarifas objClonado = (ClienteTarifas)objBO;
      this.Codigo = objClonado.Codigo;
      this.Empresa = objClonado.Empresa;
      this.CodTarifa = objClonado.CodTarifa;        
      this.FechaInicio = objClonado.FechaInicio;
      this.FechaFin = objClonado.FechaFin;
    }

    public override bool IsValid()
    {
      CleanExternalErrors();
      bool result = base.IsValid();
      return result;
    }
    #endregion
  }
  #endregion
  #region Client Offers
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]  
    public class ClienteOfertas : BusinessObject 
    {     
    #region Atributos
		private int codigo;
		private string empresa;
		private string codArticulo;
		private System.DateTime inicioOferta;
		private System.DateTime finOferta;
		private decimal pVP;
    private string descripcion = string.Empty;
		#endregion
    #region Constructores
      public ClienteOfertas():base()	
      {
        this.codigo = 0;
        this.empresa = string.Empty;
        this.codArticulo = string.Empty;
        this.inicioOferta = Utils.DateUtil.MinValue; 
        this.finOferta = Utils.DateUtil.MinValue; 
        this.pVP = 0;
      }
      ///<summaru>
      ///Constructor que completa todos los campos al recuperar un dataset de la base de datos.
      ///</summaru>
      public ClienteOfertas(
       int codigo,
       string empresa,
       string codArticulo,
       System.DateTime inicioOferta,
       System.DateTime finOferta,
       decimal pVP)
      {
        this.codigo = codigo;
        this.empresa = empresa;
        this.codArticulo = codArticulo;
        this.inicioOferta = inicioOferta;
        this.finOferta = finOferta;
        this.pVP = pVP;
      }
	#endregion

    #region Invariant
    [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
    [ValidateRequired("Campo obligatorio.")]       
    public int Codigo
    {
      get
      {
        return codigo;
      }
      set
      {
        if (codigo != value)
        {
          codigo = value;
          IsKeyChanged = true;
          ChangePersistenceState (PersistenceStateEnum.Modified, "Codigo");
        }
      }
    }
    [ValidateRequired("Campo obligatorio.")]
    [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
    [ValidateNotBlankString("El Código no puede quedar en blanco.")]      
    public string Empresa
    {
      get
      {
        return empresa;
      }
      set
      {
        if (empresa != value)
        {
          empresa = value;
          IsKeyChanged = true;
          ChangePersistenceState (PersistenceStateEnum.Modified, "Empresa");
        }
      }
    }
    [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
    [ValidateRequired("Campo obligatorio.")]
    [ValidateNotBlankString("El Código no puede quedar en blanco.")]      
    public string CodArticulo
    {
      get
      {
        return codArticulo;
      }
      set
      {
        if (codArticulo != value)
        {
          codArticulo = value;
          IsKeyChanged = true;
          ChangePersistenceState (PersistenceStateEnum.Modified, "CodArticulo");
        }
      }
    }

    public System.DateTime InicioOferta
    {
      get
      {
        return inicioOferta;
      }
      set
      {
        if (inicioOferta != value)
        {
          inicioOferta = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "InicioOferta");
        }
      }
    }
    
    public System.DateTime FinOferta
    {
      get
      {
        return finOferta;
      }
      set
      {
        if (finOferta != value)
        {
          finOferta = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "FinOferta");
        }
      }
    }

    [ValidateMaxValue(100000000000000, "El largo no puede superar 18 dígitos.")]
    public decimal PVP
    {
      get
      {
        return pVP;
      }
      set
      {
        if (pVP != value)
        {
          pVP = value;
          ChangePersistenceState (PersistenceStateEnum.Modified, "PVP");
        }
      }
    }

    public string Descripcion
    {
      get
      {
        return this.descripcion;
      }
      set
      {
        if (this.descripcion != value)
        {
          this.descripcion = value;
        }
      }
    }
    #endregion
    #region Operaciones

    /// <summary>
    /// Equals. 
    /// </summary>
    /// <param name="obj">.</param>
    /// <returns>.</returns>
    public override bool Equals(object obj)
    {
      ClienteOfertas objClonado = obj as ClienteOfertas;
      if ((objClonado != null) && (this.codigo.Equals(objClonado.Codigo)) && (this.empresa.Equals(objClonado.Empresa)) && (this.codArticulo.Equals(objClonado.CodArticulo)))
      {
        return true;
      }
      else 
      {
        return false;
      }
    }
    /// <summary>
    /// GetHashCode. 
    /// </summary>
    /// <returns>.</returns>
    public override int GetHashCode()
    {
      return this.Codigo.ToString().GetHashCode() + this.Empresa.GetHashCode() + this.CodArticulo.GetHashCode();
    }

    public ClienteOfertas Clone()
    {
        return (ClienteOfertas)GetClone();
    }
    
    /// <summary>
    /// Copy. 
    /// </summary>
    /// <param name="objBO">.</param>
    public override void Copy(BusinessObject objBO)
    {
      ClienteOfertas objClonado = (ClienteOfertas)objBO;
      this.Codigo = objClonado.Codigo;
      this.Empresa = objClonado.Empresa;
      this.CodArticulo = objClonado.CodArticulo;        
      this.InicioOferta = objClonado.InicioOferta;
      this.FinOferta = objClonado.FinOferta;
      this.PVP = objClonado.PVP;
    }

    public override bool IsValid()
    {
      CleanExternalErrors();
      bool result = base.IsValid();
      return result;
    }
    #endregion
  }
  #endregion
}
