/*
 * Holds a template group as a code and description pair serialized under the TemplateGroup
 * contract; unlike the other objects here, its setters assign fields without flagging any
 * persistence state.
 */
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Comunes
{
[DataContract(Name="TemplateGroup", Namespace="Core")]
public class GrupoPlantilla : BusinessObject
{
#region Atributos

	private string sCodigo;
	private string sDescripcion;

#endregion

#region Constructor

	public GrupoPlantilla(string codigo, string descripcion) 
	{
		this.sCodigo= codigo;
		this.sDescripcion= descripcion;
	}

#endregion

#region Propiedades	

	[DataMember(Name = "TemplateGroupId", Order = 10)]
	public string Codigo 
	{
		get { return this.sCodigo;}
		set { this.sCodigo = value;}    
	}	

	[DataMember(Name = "TemplateGroupDesc", Order = 20)]
	public string Descripcion 
	{
		get { return this.sDescripcion;}
		set { this.sDescripcion = value;}    
	}	

#endregion

#region Métodos Heredados de Renrerix.Persistence.Business

	/// <summary>
	/// The cast throws InvalidCastException when objBO is another BusinessObject type; both fields
	/// are copied through the plain setters, so no change is recorded.
	/// </summary>
	public override void Copy(BusinessObject objBO) 
	{
		GrupoPlantilla objBufBO= (GrupoPlantilla)objBO;
		this.Codigo= objBufBO.Codigo;
		this.Descripcion= objBufBO.Descripcion;
	}

#endregion

        
}
} //namespace VelvoRia.Core.Comunes
