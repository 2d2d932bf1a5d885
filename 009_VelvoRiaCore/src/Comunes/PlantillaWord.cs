/*
 * Models a document template whose file content travels as a byte array, serialized under the
 * RtfTemplate contract. Each setter compares the old and new value, and only on a change does it
 * report the property name through ChangePersistenceState; the Codigo setter also raises
 * IsKeyChanged. Identity rests on Codigo alone, which Equals and GetHashCode share. Copy reuses
 * the setters, so copying flags the same changes an edit would.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Comunes
{
[DataContract(IsReference= true, Name="RtfTemplate", Namespace="Core")]
public class PlantillaWord : BusinessObject
{
    #region Atributos

    private int codigo;
    private string tipo;
    private string descripcion;
    private string nombreDocumento;
    private byte[] documento;
    private string idioma;

    /// <summary>
    /// Display text kept outside the persisted state: its setter never calls
    /// ChangePersistenceState, and Copy does not carry it over.
    /// </summary>
    private string tipoDescripcion = string.Empty;

    #endregion

    #region Constructor

    /// <summary>
    /// Starts every text field empty and the document as a zero-length array, so getters never
    /// return null on a fresh instance.
    /// </summary>
    public PlantillaWord()
    {
        codigo = 0;
        tipo = string.Empty;
        descripcion = string.Empty;
        nombreDocumento = string.Empty;
        documento = new byte[] { };
        idioma = string.Empty;
    }

    //Business Object Factory uses this constructor to instanciate a new BO object, so we can save it without calling Set for major security	
    internal PlantillaWord(int codigo, string tipo, string descripcion, string nombreDocumento, byte[] documento, string idioma)
    {
        // Assigns fields directly and bypasses the setters, so building from stored values raises
        // neither IsKeyChanged nor a Modified state change.
        this.codigo = codigo;
        this.tipo = tipo;
        this.descripcion = descripcion;
        this.nombreDocumento = nombreDocumento;
        this.documento = documento;
        this.idioma = idioma;
    }

    #endregion

    #region Propiedades
    
    [DataMember(Name = "RtfTemplateId", Order = 10)]
    [ValidateRequired("Campo obligatorio.")]
    [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
    public int Codigo 
    {
        get { return this.codigo;}

        set
        {
            if (this.codigo != value)
            {
                this.codigo = value;
                // Codigo is the identity used by Equals and GetHashCode, so changing it is flagged
                // as a key change before the state change is reported.
                this.IsKeyChanged = true;
                this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
            }
        }
    }

    [DataMember(Name = "Type", Order = 20)]
    [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
    [ValidateNotBlankString("Tipo de documento no puede quedar en blanco.")]
    public string Tipo 
    { 
        get { return this.tipo;}

        set
        {
            if (this.tipo != value)
            {
                this.tipo = value;
                this.ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
            }
        } 
    }


    [DataMember(Name = "Description", Order = 30)]
    [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
    [ValidateNotBlankString("Descripción no puede quedar en blanco.")]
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

    [DataMember(Name = "DocumentName", Order = 40)]
    [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
    public string NombreDocumento 
    {
        get { return this.nombreDocumento;}

        set
        {
            if (this.nombreDocumento != value)
            {
                this.nombreDocumento = value;

                this.ChangePersistenceState(PersistenceStateEnum.Modified, "NombreDocumento");
            }
        } 
    }

    [DataMember(Name = "Document", Order = 50)]
    public byte[] Documento
    {
        get { return this.documento; }

        set
        {
            // For arrays, != compares references. Assigning a new array with identical bytes still
            // counts as a change, while editing the current array in place triggers nothing.
            if (this.documento != value)
            {
                this.documento = value;

                this.ChangePersistenceState(PersistenceStateEnum.Modified, "Documento");
            }
        } 
    }

    [DataMember(Name = "Language", Order = 60)]
    [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
    public string Idioma  
    {
        get { return this.idioma;}
        set
        {
            if (this.idioma != value)
            {
                this.idioma = value;
                this.ChangePersistenceState(PersistenceStateEnum.Modified, "Idioma");
            }
        } 
    }

    [DataMember(Name = "DescriptionType", Order = 70)]
    public string TipoDescripcion
    {
        get
        {
            return tipoDescripcion;
        }
        set
        {
            if (tipoDescripcion != value)
            {
                tipoDescripcion = value;
            }
        }
    }
    #endregion

    #region Métodos Heredados de Renrerix.Persistence.Business

    public override bool Equals(object obj) 
    {
        // Two templates are equal when both have the same Codigo; type, description, document and
        // language are ignored.
        return (obj is PlantillaWord && this.codigo.Equals(((PlantillaWord) obj).Codigo));
    }

    public override int GetHashCode() 
    {
        // Hashes the decimal text of Codigo, so equal codes give equal hashes; for Codigo 7 this
        // is the hash of "7".
        return this.codigo.ToString().GetHashCode();
    }

    public override void Copy(BusinessObject objBO) 
    {
        PlantillaWord objBufBO= (PlantillaWord)objBO;

        // Codigo is assigned through its setter, so a copy from a template with a different code
        // marks this one as key changed. A source that is not a PlantillaWord makes the cast throw
        // InvalidCastException.
        this.Codigo = objBufBO.Codigo;
        this.Tipo = objBufBO.Tipo;
        this.Descripcion = objBufBO.Descripcion;
        this.NombreDocumento = objBufBO.NombreDocumento;
        this.Documento = objBufBO.Documento;
        this.Idioma = objBufBO.Idioma;
    }

    #endregion

} //class
}
