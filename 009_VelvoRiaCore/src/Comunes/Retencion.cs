/*
 * Holds a record keyed by CodRetencion, with Descripcion, CtaCliente, CtaProveedor and CodPais
 * alongside it. Setters report a Modified state only when the value actually changes.
 * CodRetencion, the only field that Equals and GetHashCode read, also raises IsKeyChanged. Copy
 * overwrites an existing instance through the setters, while Clone builds a new one from GetClone.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Comunes
{
[DataContract(IsReference= true)]
public class Retencion : BusinessObject
{
	#region Atributos

	private string codRetencion;
	private string descripcion;
	private string ctaCliente;
	private string ctaProveedor;
	private string codPais;

	#endregion

	#region Constructores

	/// <summary>
	/// Empty-string defaults keep codRetencion non-null, which Equals and GetHashCode dereference.
	/// </summary>
	public Retencion() 
	{
		codRetencion = string.Empty;
		descripcion = string.Empty;
		ctaCliente = string.Empty;
		ctaProveedor = string.Empty;
		codPais = string.Empty;
	}

	//Business Object Factory uses this constructor to instanciate a new BO object, so we can save it without calling Set for major security	
	internal Retencion(string codRetencion, string descripcion, string ctaCliente, string ctaProveedor, string codPais) 
	{
		// Assigns fields without the setters, so constructing from stored values flags neither a
		// change nor a key change.
		this.codRetencion = codRetencion;
		this.descripcion = descripcion;
		this.ctaCliente = ctaCliente;
		this.ctaProveedor = ctaProveedor;
		this.codPais = codPais;
	}

	#endregion

	#region Propiedades

	[ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
	[ValidateRequired("Campo obligatorio.")]
	[ValidateNotBlankString("El Código no puede quedar en blanco.")]
	public string CodRetencion 
	{
		get { return this.codRetencion;}

		set
		{
			if (this.codRetencion != value)
			{
				this.codRetencion = value;
				// CodRetencion alone is the identity, so changing it is a key change; the other
				// four setters only report Modified.
				this.IsKeyChanged = true;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodRetencion");
			}
		} 
	}

	[ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
	public string Descripcion 
	{
		get { return this.descripcion;}

		set
		{
			if (this.descripcion != value)
			{
				this.descripcion = value;

				this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
			}
		} 
	}

	[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
	public string CtaCliente 
	{
		get { return this.ctaCliente;}

		set
		{
			if (this.ctaCliente != value)
			{
				this.ctaCliente = value;

				this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaCliente");
			}
		} 
	}

	[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
	public string CtaProveedor 
	{
		get { return this.ctaProveedor;}

		set
		{
			if (this.ctaProveedor != value)
			{
				this.ctaProveedor = value;

				this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaProveedor");
			}
		} 
	}

	[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
	public string CodPais 
	{
		get { return this.codPais;}

		set
		{
			if (this.codPais != value)
			{
				this.codPais = value;

				this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPais");
			}
		} 
	}
	#endregion

    #region Métodos Heredados de Renrerix.Persistence.Business

        public override bool Equals(object obj) 
        {
            // Equal only when CodRetencion matches, so two records with code "01" but different
            // descriptions compare equal. A null codRetencion on this instance throws
            // NullReferenceException.
            return (obj is Retencion && this.codRetencion.Equals(((Retencion) obj).CodRetencion));
        }

        public override int GetHashCode() 
        {
            // Uses the string hash of codRetencion, which stays consistent with Equals comparing
            // that field alone.
            return this.codRetencion.GetHashCode();
        }

    #endregion

    #region Métodos Cloner

    /// <summary>
    /// Returs a NEW instance of the same class, with exactly the same attributes values
    /// </summary>
    /// <returns></returns>
    public Retencion Clone()
    {
        // Returns the GetClone result typed as Retencion.
        return (Retencion) this.GetClone(); 
    }

    #endregion

    #region Copy

    /// <summary>
    /// Copies from source(input argument) to target(object calling(this))
    /// </summary>
    /// <param name="objBO"> source</param>
    public override void Copy(BusinessObject objBO) 	
    {
        // Runs each setter on the target, so only differing fields report Modified, and a
        // different CodRetencion raises IsKeyChanged. An argument of another type makes the cast
        // throw InvalidCastException.
        Retencion objBufBO = (Retencion) objBO;
        this.CodRetencion = objBufBO.CodRetencion;
        this.Descripcion = objBufBO.Descripcion;
        this.CtaCliente = objBufBO.CtaCliente;
        this.CtaProveedor = objBufBO.CtaProveedor;
        this.CodPais = objBufBO.CodPais;
    }

    #endregion
} //class
} //namespace
