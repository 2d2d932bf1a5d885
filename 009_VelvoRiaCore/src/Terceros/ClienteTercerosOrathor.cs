/*
 * Extends the shared client entity with fiscal and commercial settings (withholdings, tax type,
 * zone, currency, risk) and five child containers for delegations, representatives, rates, offers
 * and delivery addresses. Each setter of a non-flag scalar compares against the stored value and
 * calls ChangePersistenceState with Modified and the property name only on a real change, so
 * change tracking depends on writes going through the properties rather than the fields. Five
 * yes/no settings are stored as "S"/"N" strings but exposed as bool, and their setters mark the
 * object modified on every write. Both constructors start with empty containers, and Copy applies
 * the scalar settings after the base copy.
 */
using System;

using EvilAttributes;
using System.Runtime.Serialization;

using VelvoRia.Core;
using VelvoRia.Core.Terceros;

namespace VelvoRia.Core.Terceros
{
	/// <summary>
	/// Descripción breve de ClienteTerceros.
	/// </summary>
    [DataContract(IsReference=true)]
    public class ClienteTercerosOrathor : ClienteTerceros
	{
	#region Atributos
		/// <summary>
		/// Backing fields; gIVA, gRecargo, gAceptacion, seguroVenta and factSinDirec hold the
		/// "S"/"N" text read and written by the matching bool properties.
		/// </summary>
		private decimal retencion;
		private string codRetencion;
		private long codProvincia;
		private decimal retencionIRPF;
		private int tipoIdentificador;
		private string tipoIVA;
		private int tipoDto;
		private string codZona;
		private string codMoneda;
		private string gIVA;
		private string gRecargo;
		private string gAceptacion;
		private decimal riesgo;
		private string seguroVenta;
		private string factSinDirec;
    /// <summary>
    /// The long constructor takes no value for this field, so objects built from a database row
    /// start at 0 until CodClienteExterno or Copy assigns it.
    /// </summary>
    private long codClienteExterno;
	#endregion
    #region Constructores
      /// <summary>
      /// Fields are assigned directly rather than through the properties, so building a new object
      /// raises no Modified change for these values.
      /// </summary>
      public ClienteTercerosOrathor():base()
      {
        retencion = 0;
        codRetencion="";
        codProvincia = 0;
        retencionIRPF = 0;
        tipoIdentificador = 0;
        tipoIVA = "R";
        tipoDto = 0;
        codZona ="";
        codMoneda ="";
        // The flags start as empty strings, not "N"; the getters read both "" and "N" as false, so
        // the difference only disappears once a setter writes a value.
        gIVA = "";
        gRecargo ="";
        gAceptacion ="";
        riesgo = 0;
        seguroVenta = "";
        factSinDirec = "";
        codClienteExterno = 0;
        // Containers start empty rather than null, so callers can enumerate or add to them at
        // once; one can only become null if null is assigned through its collection property.
        clienteDelegacion = new BusinessContainer<ClienteDelegacion>();
        clienteRepresentante = new BusinessContainer<ClienteRepresentante>();
        clienteTarifas = new BusinessContainer<ClienteTarifas>();
        clienteOfertas = new BusinessContainer<ClienteOfertas>();
        clienteDireccionEntrega = new BusinessContainer<ClienteDireccionEntrega>();
      }
      ///<summaru>
      ///Constructor que completa todos los campos al recuperar un dataset de la base de datos.
      ///</summaru>
      public ClienteTercerosOrathor(int codigo, string dNI, string nombre, string apellido1, string apellido2, string empresa, string direccion, 
        long codPostal, string telefono, string fax, string telex, string mail, int contador, 
        int codContadores, string nomApod, string ape1Apod, string ape2Apod, string direcApod, long codPosApod, string cargoApod,
        string notarioApod, DateTime fechaPoder, string nroEscritura,long inicio ,string iVA, decimal retencion, 
        string codRetencion, long codProvincia, decimal retencionIRPF, int tipoIdentificador, string tipoIVA, int tipoDto, 
        string codZona, string codMoneda, string codActividad, string codCauce, string denCauce, 
        int nroCopias, string gIVA, string gRecargo, string gAceptacion,
        decimal riesgo, string seguroVenta, string factSinDirec, string codActiv, string descActiv, string monedaLegal, string codFP, string nombrecomercial,
        string generico, string codigoExterno)
        : base(codigo, inicio, dNI, nombre, apellido1, apellido2, empresa, direccion, codPostal, telefono,fax, telex, 
        mail, contador, codContadores, nomApod, ape1Apod, ape2Apod, direcApod, codPosApod, cargoApod, 
        notarioApod, fechaPoder, nroEscritura, iVA, codActividad, codCauce, denCauce, nroCopias, 
        codActiv, descActiv, monedaLegal, codFP, nombrecomercial, generico, codigoExterno)
      {
        // Row values are stored as given, with no validation and no state change. The flag getters
        // call Equals on their field, so the five flag strings must not be null here.
        this.retencion = retencion;
        this.codRetencion = codRetencion;
        this.codProvincia = codProvincia;
        this.retencionIRPF = retencionIRPF;
        this.tipoIdentificador = tipoIdentificador;
        this.tipoIVA = tipoIVA;
        this.tipoDto = tipoDto;
        this.codZona = codZona;
        this.codMoneda = codMoneda;
        this.gIVA = gIVA;
        this.gRecargo = gRecargo;
        this.gAceptacion = gAceptacion;
        this.riesgo = riesgo;
        this.seguroVenta = seguroVenta;
        this.factSinDirec = factSinDirec;
        // This constructor does not chain to the parameterless one, so it has to create the five
        // containers itself.
        clienteDelegacion = new BusinessContainer<ClienteDelegacion>();
        clienteRepresentante = new BusinessContainer<ClienteRepresentante>();
        clienteTarifas = new BusinessContainer<ClienteTarifas>();
        clienteOfertas = new BusinessContainer<ClienteOfertas>();
        clienteDireccionEntrega = new BusinessContainer<ClienteDireccionEntrega>();
      }
	#endregion

	#region Invariant
		[ValidateMaxLength(6, "El largo no puede superar 6 dígitos.")]
		public decimal Retencion
		{
			get
			{
				return retencion;
			} 
			set
			{
				// Writing the current value again is a no-op, so rebinding an unchanged value
				// leaves the persistence state as it was.
				if(retencion != value)
				{
					retencion = value;
					ChangePersistenceState (PersistenceStateEnum.Modified, "Retencion");
				}
			}
		}
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		public string CodRetencion
		{
			get
			{
				return codRetencion;
			} 
			set
			{
				if(codRetencion != value)
				{
					codRetencion = value;
					ChangePersistenceState (PersistenceStateEnum.Modified, "CodRetencion");
				}
			}
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public long CodProvincia
		{
			get
			{
				return codProvincia;
			} 
			set
			{
				if(codProvincia != value)
				{
					codProvincia = value;
					ChangePersistenceState (PersistenceStateEnum.Modified, "CodProvincia");
				}
			}
		}

		[ValidateMaxLength(6, "El largo no puede superar 6 dígitos.")]
		public decimal RetencionIRPF
		{
			get
			{
				return retencionIRPF;
			} 
			set
			{
				if(retencionIRPF != value)
				{
					retencionIRPF = value;
					ChangePersistenceState (PersistenceStateEnum.Modified, "RetencionIRPF");
				}
			}
		}

		[ValidateMaxLength(1, "El largo no puede superar 1 dígito.")]
		public int TipoIdentificador
		{
			get
			{
				return tipoIdentificador;
			} 
			set
			{
				if(tipoIdentificador != value)
				{
					tipoIdentificador = value;
					ChangePersistenceState (PersistenceStateEnum.Modified, "TipoIdentificador");
				}
			}
		}
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		public string TipoIVA
		{
			get
			{
				return tipoIVA;
			} 
			set
			{
				if(tipoIVA != value)
				{
					tipoIVA = value;
					ChangePersistenceState (PersistenceStateEnum.Modified, "TipoIVA");
				}
			}
		}

		[ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
		public int TipoDto
		{
			get
			{
				return tipoDto;
			} 
			set
			{
				if(tipoDto != value)
				{
					tipoDto = value;
					ChangePersistenceState (PersistenceStateEnum.Modified, "TipoDto");
				}
			}
		}
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string CodZona
		{
			get
			{
				return codZona;
			} 
			set
			{
				if(codZona != value)
				{
					codZona = value;
					ChangePersistenceState (PersistenceStateEnum.Modified, "CodZona");
				}
			}
		}
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string CodMoneda
		{
			get
			{
				return codMoneda;
			} 
			set
			{
				if(codMoneda != value)
				{
					codMoneda = value;
					ChangePersistenceState (PersistenceStateEnum.Modified, "CodMoneda");
				}
			}
		}

		public bool GIVA
		{
			get
			{
				// Only the exact text "S" reads as true; "N", "", lowercase "s" or any other value
				// reads as false, because string.Equals here is ordinal and case-sensitive.
				if(gIVA.Equals("S"))
				{
					return true;
				}
				else
				{
					return false;
				}
			} 
			set
			{
				if(value)
				{
					gIVA = "S";
				}
				else
				{
					gIVA = "N";
				}
				// There is no change check: assigning false over an existing "N" still calls
				// ChangePersistenceState, so any write to a flag marks the object Modified.
				ChangePersistenceState (PersistenceStateEnum.Modified, "GIVA");
			}
		}

		public bool GRecargo
		{
			get
			{
				if(gRecargo.Equals("S"))
				{
					return true;
				}
				else
				{
					return false;
				}
			} 
			set
			{
				if(value)
				{
					gRecargo = "S";
				}
				else
				{
					gRecargo = "N";
				}
				ChangePersistenceState (PersistenceStateEnum.Modified, "GRecargo");
			}
		}

		public bool GAceptacion
		{
			get
			{
				if(gAceptacion.Equals("S"))
				{
					return true;
				}
				else
				{
					return false;
				}
			} 
			set
			{
				if(value)
				{
					gAceptacion = "S";
				}
				else
				{
					gAceptacion = "N";
				}
				ChangePersistenceState (PersistenceStateEnum.Modified, "GAceptacion");
			}
		}

		[ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal Riesgo
		{
			get
			{
				return riesgo;
			} 
			set
			{
				if(riesgo != value)
				{
					riesgo = value;
					ChangePersistenceState (PersistenceStateEnum.Modified, "Riesgo");
				}
			}
		}

		public bool SeguroVenta
		{
			get
			{
				if(seguroVenta.Equals("S"))
				{
					return true;
				}
				else
				{
					return false;
				}
			} 
			set
			{
				if(value)
				{
					seguroVenta = "S";
				}
				else
				{
					seguroVenta = "N";
				}
				ChangePersistenceState (PersistenceStateEnum.Modified, "SeguroVenta");
			}
		}

		public bool FactSinDirec
		{
			get
			{
				if(factSinDirec.Equals("S"))
				{
					return true;
				}
				else
				{
					return false;
				}
			} 
			set
			{
				if(value)
				{
					factSinDirec = "S";
				}
				else
				{
					factSinDirec = "N";
				}
				ChangePersistenceState (PersistenceStateEnum.Modified, "FactSinDirec");
			}
		}

    /// <summary>
    /// This is the only member declared in this class with DataMember, so it is the only one of
    /// this class's own settings that the data contract serializer writes or reads.
    /// </summary>
    [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
    [DataMember]
    public long CodClienteExterno
    {
      get
      {
        return codClienteExterno;
      }
      set
      {
        if (codClienteExterno != value)
        {
          codClienteExterno = value;
          ChangePersistenceState(PersistenceStateEnum.Modified, "CodClienteExterno");
        }
      }
    }
    #endregion
    #region Operaciones
    
    /// <summary>
    /// The other object must be a ClienteTercerosOrathor or a subclass, and the rest is left to the
    /// base comparison; none of the fields declared in this class are compared in this method.
    /// </summary>
    public override bool Equals(object obj)
    {
      return (obj is ClienteTercerosOrathor) && base.Equals(obj);
    }

    /// <summary>
    /// Delegating to base keeps hashing consistent with Equals, which also requires base equality,
    /// so equal objects share a hash code.
    /// </summary>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// GetClone produces the copy; the cast throws InvalidCastException if the object it returns is
    /// not of this type.
    /// </summary>
    public ClienteTercerosOrathor Clone()
    {
      return (ClienteTercerosOrathor)GetClone();
    }
    
    /// <summary>
    /// Copy. 
    /// </summary>
    /// <param name="objBO">.</param>
    public override void Copy(BusinessObject objBO)
    {
      // The cast runs before base.Copy, so a source of another type throws InvalidCastException
      // before any base field is overwritten. A null source passes the cast and goes on to
      // base.Copy.
      ClienteTercerosOrathor objClonado = (ClienteTercerosOrathor)objBO;
      base.Copy (objBO);
      // Values are written through the properties, so among non-flag settings only those that
      // actually differ raise a Modified change.
      this.Retencion =objClonado.Retencion;
      this.CodRetencion =objClonado.CodRetencion;
      this.CodProvincia =objClonado.CodProvincia;
      this.RetencionIRPF =objClonado.RetencionIRPF;
      this.TipoIdentificador =objClonado.TipoIdentificador;
      this.TipoIVA =objClonado.TipoIVA;
      this.TipoDto =objClonado.TipoDto;
      this.CodZona =objClonado.CodZona;
      this.CodMoneda =objClonado.CodMoneda;
      // Flags travel as bool. For example, a source holding "" reads as false and is stored here
      // as "N", and each flag assignment marks this object Modified even when the value is the
      // same.
      this.GIVA =objClonado.GIVA;
      this.GRecargo =objClonado.GRecargo;
      this.GAceptacion =objClonado.GAceptacion;
      this.Riesgo = objClonado.Riesgo;
      this.SeguroVenta = objClonado.SeguroVenta;
      // The child containers are not copied. The target keeps its own collections.
      this.FactSinDirec = objClonado.FactSinDirec;
      this.CodClienteExterno = objClonado.CodClienteExterno;
    }
    #endregion
    #region Contenedores Hijos

    /// <summary>
    /// Left empty, so no parent value is pushed into the items of the five containers from here;
    /// those items keep whatever codes they already hold.
    /// </summary>
    protected override void  ActualizarColeccionesHijas()
    {
    }
    #region Child ClienteDelegacion collection
    BusinessContainer<ClienteDelegacion> clienteDelegacion;
    /// <summary>
    /// Child ClienteDelegacion collection
    /// </summary>
    public BusinessContainer<ClienteDelegacion> ClienteDelegaciones
    {
      get { return clienteDelegacion; }
      // There is no state change and no null check: assigning a container replaces the whole child
      // list without marking the parent Modified.
      set  {  clienteDelegacion = value;  }
    }
    #endregion

    #region Child ClienteRepresentante collection
    BusinessContainer<ClienteRepresentante> clienteRepresentante;
    
    /// <summary>
    /// Colección ClienteRepresentante hija.
    /// </summary>
    public BusinessContainer<ClienteRepresentante> ClienteRepresentantes
    {
      get { return clienteRepresentante; }
      set { clienteRepresentante = value; }
    }
    #endregion

    #region Child ClienteTarifas collection
    BusinessContainer<ClienteTarifas> clienteTarifas;
    /// <summary>
    /// Child ClienteTarifas collection
    /// </summary>
    public BusinessContainer<ClienteTarifas> ClienteTarifas
    {
      get
      {
        return clienteTarifas;
      }
      set
      {
        clienteTarifas = value;
      }
    }
    #endregion

    #region Child ClienteOfertas collection
    BusinessContainer<ClienteOfertas> clienteOfertas;
    /// <summary>
    /// Child ClienteOfertas collection
    /// </summary>
    public BusinessContainer<ClienteOfertas> ClienteOfertas
    {
      get
      {
        return clienteOfertas;
      }
      set
      {
        clienteOfertas = value;
      }
    }

    #endregion

    #region Child Delegacion collection
    BusinessContainer<ClienteDireccionEntrega> clienteDireccionEntrega;

    /// <summary>
    /// The delivery-address container is exposed under this name; like the others, both
    /// constructors give it an empty container.
    /// </summary>
    public BusinessContainer<ClienteDireccionEntrega> ClienteDirecciones
    {
      get { return clienteDireccionEntrega; }
      set { clienteDireccionEntrega = value; }
    }
    #endregion
    #endregion
  }
}
