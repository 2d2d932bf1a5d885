/*
 * Defines a serializable tree node. Each GanttTree carries a code, a contract number, a
 * description, a quantity, a unit string, a duration, a decimals count and a completion value. It
 * also holds two lists of further GanttTree nodes, Hijos and Recursos, so a whole tree can be
 * built and serialized from its root. Its setters only store values and never notify the
 * BusinessObject base.
 */
using System;
using System.Runtime.Serialization;

using EvilAttributes;

using VelvoRia.Utils;


using System.Collections.Generic;

namespace VelvoRia.Core.PlanificacionObra.Gantt
{
  [DataContract(IsReference = true)]
  public class GanttTree : BusinessObject
  {
	#region Attributes
	  private string codigo;
	  private int contrato;
	  private string descripcion;
	  private decimal unidades;
	  private string medida;
	  private Int64 duracion;
	  private int decimales;
	  private decimal completado;
	  /// <summary>
	  /// Starts as an empty list. The setter also accepts null, so code that walks the tree after
	  /// an assignment must allow for a null list.
	  /// </summary>
	  private List<GanttTree> hijos;
	  private List<GanttTree> recursos;
	#endregion

	#region Constructors
	#endregion

	#region Properties

	  [DataMember]
	  public string Codigo
	  {
		  get { return codigo; }
		  set { codigo = value; }
	  }

	  [DataMember]
	  public int Contrato
	  {
		  get { return contrato; }
		  set { contrato = value; }
	  }

	  [DataMember]
	  public string Descripcion
	  {
		  get { return descripcion; }
		  set { descripcion = value; }
	  }

	  [DataMember]
	  public decimal Unidades
	  {
		  get { return unidades; }
		  set { unidades = value; }
	  }

	  [DataMember]
	  public string Medida
	  {
		  get { return medida; }
		  set { medida = value; }
	  }

	  [DataMember]
	  public Int64 Duracion
	  {
		  get { return duracion; }
		  set { duracion = value; }
	  }

	  [DataMember]
	  public int Decimales
	  {
		  get { return decimales; }
		  set { decimales = value; }
	  }

	  [DataMember]
	  public decimal Completado
	  {
		  get { return completado; }
		  set { completado = value; }
	  }

	  [DataMember]
	  public List<GanttTree> Hijos
	  {
		  get { return hijos; }
		  set { hijos = value; }
	  }

	  [DataMember]
	  public List<GanttTree> Recursos
	  {
		  get { return recursos; }
		  set { recursos = value; }
	  }
	#endregion

	#region Methods

	  /// <summary>
	  /// Creates both lists so that children and resources can be added to a new node right away.
	  /// DataContractSerializer does not run this constructor, so a deserialized node gets its
	  /// lists only from the serialized data.
	  /// </summary>
	  public GanttTree( )
	  {
		  codigo = string.Empty;
		  contrato = 0;
		  descripcion = string.Empty; 
		  unidades = new decimal(0);
		  medida = string.Empty; 
		  duracion = 0;
		  decimales = 0;
		  completado = new decimal(0);
		  hijos = new List<GanttTree>();
		  recursos = new List<GanttTree>();
	  }

    /// <summary>
    /// Hijos and Recursos copy list references, not contents. After Copy, both nodes share the same
    /// lists, so adding a child to one shows up in the other. GanttTree has no Equals override, so
    /// nodes compare by reference.
    /// </summary>
    public override void Copy(BusinessObject objBO)
    {
        GanttTree ganttTree = (GanttTree) objBO;
        Codigo = ganttTree.Codigo;
        Contrato = ganttTree.Contrato;
        Descripcion = ganttTree.Descripcion;
        Unidades = ganttTree.Unidades;
        Medida = ganttTree.Medida;
        Duracion = ganttTree.Duracion;
        Decimales = ganttTree.Decimales;
        Completado = ganttTree.Completado;
        Hijos = ganttTree.Hijos;
        Recursos = ganttTree.Recursos;    
    }

	#endregion

  }
}
