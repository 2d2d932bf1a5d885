/*
 * Models a representative identified by a company code plus a numeric code, with a name, address,
 * postal code, phone, Nif and the date of the last sale. Setters report a Modified state only on a
 * real change. Empresa and Codigo also raise IsKeyChanged, matching the pair that Equals and
 * GetHashCode use. Copy overwrites an instance through those setters, and Clone returns a new
 * instance from GetClone.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Comunes
{
[DataContract(IsReference= true)]
public class Representante : BusinessObject
{
#region Atributos

     
    private string empresa;
    private int codigo;
    private string nombre ;
    private string direccion;
    private long codPostal ;
    private long telefono;
    private string nif;
    private DateTime fechaUltimaVta;


#endregion

#region Constructor

    /// <summary>
    /// Defaults leave strings empty rather than null and set the last sale date from
    /// Utils.DateUtil.MinValue through an explicit DateTime cast.
    /// </summary>
    public Representante () 
    {
        empresa = String.Empty;
        codigo =  0;
        nombre = String.Empty;
        direccion = String.Empty;
        codPostal =  0;
        telefono =  0;
        nif = String.Empty;
        fechaUltimaVta = (DateTime) Utils.DateUtil.MinValue;
	}



	//Business Object Factory uses this constructor to instanciate a new BO object, so we can save it without calling Set for major security	
	internal Representante (string empresa, int codigo, string nombre, string direccion, long codPostal, long telefono, string nif, DateTime fechaUltimaVta )	
	{
        // Fields are assigned directly, bypassing the setters, so no Modified state or key change
        // is raised while building from stored values.
        this.empresa = empresa;
        this.codigo = codigo;
        this.nombre = nombre;
        this.direccion = direccion;
        this.codPostal = codPostal;
        this.telefono = telefono;
        this.nif = nif;
        this.fechaUltimaVta = fechaUltimaVta;
	}

	#endregion

	#region Propiedades
    [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
    [ValidateRequired("Campo obligatorio.")]
    [ValidateNotBlankString("El Código no puede quedar en blanco.")]
    public string Empresa 
    {
        get { return this.empresa;}

        set
        {
            if (this.empresa != value)
            {
                this.empresa = value;
                // Empresa forms the identity together with Codigo, hence the key change flag.
                this.IsKeyChanged = true;
                this.ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
            }
        } 
    }
    [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
    [ValidateRequired("Campo obligatorio.")]
    public int Codigo 
    {
        get { return this.codigo;}

        set
        {
            if (this.codigo != value)
            {
                this.codigo = value;
                this.IsKeyChanged = true;
                this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
            }
        } 
    }

    [ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
    public string Nombre
    {
        get { return this.nombre; }

        set
        {
            if (this.nombre != value)
            {
                this.nombre = value;

                this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
            }
        }
    }

    [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
    public string Direccion 
    {
        get { return this.direccion; }

        set
        {
            if (this.direccion != value)
            {
                this.direccion = value;

                this.ChangePersistenceState(PersistenceStateEnum.Modified, "Direccion");
            }
        }
    }
    [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
    public long CodPostal 
    {
        get { return this.codPostal; }

        set
        {
            if (this.codPostal != value)
            {
                this.codPostal = value;

                this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPostal");
            }
        }
    }
    [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
    public long Telefono 
    {
        get { return this.telefono; }

        set
        {
            if (this.telefono != value)
            {
                this.telefono = value;

                this.ChangePersistenceState(PersistenceStateEnum.Modified, "Telefono");
            }
        }
    }
    [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
    public string Nif 
    {
        get { return this.nif; }

        set
        {
            if (this.nif != value)
            {
                this.nif = value;

                this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nif");
            }
        }
    }

    public DateTime FechaUltimaVta
    {
        get
        {
            return fechaUltimaVta;
        }
        set
        {
            // DateTime values compare by ticks, so only a different moment counts as a change.
            // This date is not part of the identity and never raises IsKeyChanged.
            if (fechaUltimaVta != value)
            {
                fechaUltimaVta = value;
                this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaUltimaVta");
            }
        }
    }



	#endregion

	#region Métodos Heredados de Renrerix.Persistence.Business

	public override bool Equals(object obj) 
	{
        // Equal when both Empresa and Codigo match; other fields are ignored, and a null empresa
        // on this instance throws NullReferenceException.
        return (obj is Representante && 
                this.empresa.Equals(((Representante) obj).Empresa) &&
                this.codigo.Equals(((Representante) obj).Codigo));
	}

	public override int GetHashCode() 
	{
        // Adds the hash of Empresa to the hash of Codigo's decimal text; for codigo 5, the second
        // term is the hash of "5". The int sum wraps on overflow in C#'s default unchecked
        // context.
        return (this.empresa.GetHashCode() + 
                this.codigo.ToString().GetHashCode());
 
	}

#endregion


	#region Métodos Cloner

    /// <summary>
    /// Returs a NEW instance of the same class, with exactly the same attributes values
    /// </summary>
    /// <returns></returns>
    public Representante Clone()
    {
        // Casts the GetClone result to Representante.
        return (Representante) this.GetClone(); 
    }

	#endregion

    #region Copy

    /// <summary>
    /// Copies from source(input argument) to target(object calling(this))
    /// </summary>
    /// <param name="objBO"> source</param>
    public override void Copy(BusinessObject objBO) 	
    {
        // Copies every field, including FechaUltimaVta, through the setters, so a source with a
        // different Empresa or Codigo flags a key change on the target. A source of another type
        // makes the cast throw InvalidCastException.
        Representante objBufBO = (Representante) objBO;
        this.Empresa = objBufBO.Empresa;
        this.Codigo = objBufBO.Codigo;
        this.Nombre = objBufBO.Nombre;
        this.Direccion = objBufBO.Direccion;
        this.CodPostal = objBufBO.CodPostal;
        this.Telefono = objBufBO.Telefono;
        this.Nif = objBufBO.Nif;
        this.FechaUltimaVta = objBufBO.FechaUltimaVta;
    }


	#endregion

} // Class
} // Namespace
