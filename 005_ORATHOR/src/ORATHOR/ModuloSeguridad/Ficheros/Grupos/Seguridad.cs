/*
 * Takes fifteen menu trees, one per module, and shows only the options the current user's group
 * may run. The constructor passes each tree from the incoming list through Arbol.CopiarArbol into
 * its own field, then applies Arbol.HacerInvisibleArbol to every one. LeerPermisosEjecucion then
 * turns nodes on from the permission table and returns the trees in the same order it received
 * them, so list position is what links a tree to its module. When the permission table is empty,
 * only Grupos and Usuarios are shown, so a first group can be set up. AnyadirNodos rebuilds a tree
 * branch, keying each node by its '@'-joined path of texts.
 */
using System;
using System.Data;
using System.Collections;

using Infragistics.Win.UltraWinTree;

using ORATHOR.Comunicacion;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.LogicaNegocio;
using Zalvovex.Interfaces;

namespace ORATHOR.ModuloSeguridad.Ficheros.Grupos
{
	/// <summary>
	/// Clase para el menú de Seguridad
	/// </summary>
	public class Seguridad
	{
		/// <summary>
		/// One field per module tree. The constructor fills them and LeerPermisosEjecucion returns
		/// them in the same fixed order as they are declared here.
		/// </summary>
		private UltraTree objUltraTreeModuloSeguridad;
		private UltraTree objUltraTreeModuloComunes;
		private UltraTree objUltraTreeModuloTerceros;
		private UltraTree objUltraTreeModuloContabilidad;
		private UltraTree objUltraTreeModuloCartera;
		private UltraTree objUltraTreeModuloFacturacion;
		private UltraTree objUltraTreeImputacionCostos;
		private UltraTree objUltraTreeModuloPromotora;
		private UltraTree objUltraTreePresupuestosPromotora;
		private UltraTree objUltraTreeModuloGestion;
        private UltraTree objUltraTreeGestionComercial;
        private UltraTree objUltraTreePresupuestosObra;
        private UltraTree objUltraTreeModuloInformes;
        private UltraTree objUltraTreeModuloCRM;
        private UltraTree objUltraTreeModuloWorkflow;

        #region Constructores
		/// <summary>
		/// Constructor
		/// </summary>
		public Seguridad(ArrayList objArrayListArboles) 
		{
			// The list must hold at least fifteen UltraTree items in this module order. A shorter
			// list throws ArgumentOutOfRangeException, and an item of another type throws
			// InvalidCastException on the cast.
			Arbol.CopiarArbol((UltraTree)objArrayListArboles[0],ref objUltraTreeModuloSeguridad);
			Arbol.CopiarArbol((UltraTree)objArrayListArboles[1],ref objUltraTreeModuloComunes);
			Arbol.CopiarArbol((UltraTree)objArrayListArboles[2],ref objUltraTreeModuloTerceros);
			Arbol.CopiarArbol((UltraTree)objArrayListArboles[3],ref objUltraTreeModuloContabilidad);
			Arbol.CopiarArbol((UltraTree)objArrayListArboles[4],ref objUltraTreeModuloCartera);
			Arbol.CopiarArbol((UltraTree)objArrayListArboles[5],ref objUltraTreeModuloFacturacion);
			Arbol.CopiarArbol((UltraTree)objArrayListArboles[6],ref objUltraTreeImputacionCostos);
			Arbol.CopiarArbol((UltraTree)objArrayListArboles[7],ref objUltraTreeModuloPromotora);
			Arbol.CopiarArbol((UltraTree)objArrayListArboles[8],ref objUltraTreePresupuestosPromotora);
			Arbol.CopiarArbol((UltraTree)objArrayListArboles[9],ref objUltraTreeModuloGestion);
            Arbol.CopiarArbol((UltraTree)objArrayListArboles[10], ref objUltraTreeGestionComercial);
            Arbol.CopiarArbol((UltraTree)objArrayListArboles[11], ref objUltraTreePresupuestosObra);
            Arbol.CopiarArbol((UltraTree)objArrayListArboles[12], ref objUltraTreeModuloInformes);
            Arbol.CopiarArbol((UltraTree)objArrayListArboles[13], ref objUltraTreeModuloCRM);
            Arbol.CopiarArbol((UltraTree)objArrayListArboles[14], ref objUltraTreeModuloWorkflow);

			// All fifteen fields are filled before any is hidden. LeerPermisosEjecucion only ever
			// sets nodes visible and never hides one, so it depends on every tree having been
			// through this step first.
			Arbol.HacerInvisibleArbol(objUltraTreeModuloSeguridad);
			Arbol.HacerInvisibleArbol(objUltraTreeModuloComunes);
			Arbol.HacerInvisibleArbol(objUltraTreeModuloTerceros);
			Arbol.HacerInvisibleArbol(objUltraTreeModuloContabilidad);
			Arbol.HacerInvisibleArbol(objUltraTreeModuloCartera);
			Arbol.HacerInvisibleArbol(objUltraTreeModuloFacturacion);			
			Arbol.HacerInvisibleArbol(objUltraTreeImputacionCostos);
			Arbol.HacerInvisibleArbol(objUltraTreeModuloPromotora);
			Arbol.HacerInvisibleArbol(objUltraTreePresupuestosPromotora);
			Arbol.HacerInvisibleArbol(objUltraTreeModuloGestion);
            Arbol.HacerInvisibleArbol(objUltraTreeGestionComercial);
            Arbol.HacerInvisibleArbol(objUltraTreePresupuestosObra);
            Arbol.HacerInvisibleArbol(objUltraTreeModuloInformes);
            Arbol.HacerInvisibleArbol(objUltraTreeModuloCRM);
            Arbol.HacerInvisibleArbol(objUltraTreeModuloWorkflow);
		}
		#endregion
		
		#region Métodos
		/// <summary>
		/// Lee en base de datos los permisos de acceso para el grupo de usuarios
		/// </summary>
		/// <returns></returns>
		public ArrayList LeerPermisosEjecucion()
		{
			//Al principio solo es visible la opción Grupos y Usuarios
			if (NetSeguridadOpcionesMenu.TablaVacia(BBDDOrathor.GetConexionPrincipal()))
			{
				// Both nodes are looked up by key under the Ficheros node of the security tree.
				// Those keys must exist there for this first-run branch to work.
				objUltraTreeModuloSeguridad.Nodes["Ficheros"].Nodes["Grupos"].Visible = true;
				objUltraTreeModuloSeguridad.Nodes["Ficheros"].Nodes["Usuarios"].Visible = true;
				// One call is enough for both nodes, because Grupos and Usuarios share the parent
				// Ficheros.
				Arbol.ActuarSobreRamaPadreVisible(objUltraTreeModuloSeguridad.Nodes["Ficheros"].Nodes["Grupos"]);				
			}
			else
			{
                // Loads the permission rows for the group held in DatosUser.Grupo. Every row is
                // checked, in table order.
                DataTable dtPermisos = NetSeguridadOpcionesMenu.dtObtenerListaPermisos(DatosUser.Grupo, BBDDOrathor.GetConexionPrincipal());
				UltraTreeNode objUltraTreeNode;
				foreach (DataRow drPermiso in dtPermisos.Rows)
				{
					//Si es el campo que nos interesa y su valor es mayor que cero
					string sDescripcion = Convert.ToString(drPermiso["DescripcionOpcionMenu"]).Trim();
					// A DBNull in Ejecucion makes Convert.ToInt32 throw InvalidCastException,
					// which ends the whole read.
					int iEjecucion = Convert.ToInt32(drPermiso["Ejecucion"]);
                    // Only descriptions that end in "@@" and have Ejecucion above zero reveal a
                    // node. Rows with zero or a negative value are skipped, so their nodes stay
                    // hidden from the constructor step.
                    if (sDescripcion.EndsWith("@@") && iEjecucion > 0)
					{
                        // The text before the first '@' picks the tree. For example, "Módulo
                        // CRM@CRM@Productos@@" gives "Módulo CRM". The match is exact, including
                        // case and accents, and a module string with no matching case is skipped
                        // silently.
                        string modulo = sDescripcion.Split('@')[0];
						switch (modulo)
						{
							case "Módulo seguridad":
								// The whole description, trailing "@@" included, is passed to
								// BuscarNodo. Its result is used without a null check, so any
								// permitted description reaching a case has to resolve to a node
								// in that tree.
								objUltraTreeNode = Arbol.BuscarNodo(sDescripcion,objUltraTreeModuloSeguridad);								
								objUltraTreeNode.Visible = true;
								// After the node itself is shown, its chain of parents is passed
								// on as well, so a visible leaf is not left under a hidden branch.
								Arbol.ActuarSobreRamaPadreVisible(objUltraTreeNode);
								break;
							case "Módulo comunes":
								objUltraTreeNode = Arbol.BuscarNodo(sDescripcion,objUltraTreeModuloComunes);
								objUltraTreeNode.Visible = true;
								Arbol.ActuarSobreRamaPadreVisible(objUltraTreeNode);
								break;
							case "Módulo terceros":
								objUltraTreeNode = Arbol.BuscarNodo(sDescripcion,objUltraTreeModuloTerceros);
								objUltraTreeNode.Visible = true;
								Arbol.ActuarSobreRamaPadreVisible(objUltraTreeNode);
								break;
							case "Módulo contabilidad":
								objUltraTreeNode = Arbol.BuscarNodo(sDescripcion,objUltraTreeModuloContabilidad);
								objUltraTreeNode.Visible = true;
								Arbol.ActuarSobreRamaPadreVisible(objUltraTreeNode);
								break;
							case "Módulo cartera":
								objUltraTreeNode = Arbol.BuscarNodo(sDescripcion,objUltraTreeModuloCartera);
								objUltraTreeNode.Visible = true;
								Arbol.ActuarSobreRamaPadreVisible(objUltraTreeNode);
								break;
							case "Módulo facturación":
								objUltraTreeNode = Arbol.BuscarNodo(sDescripcion,objUltraTreeModuloFacturacion);
								objUltraTreeNode.Visible = true;
								Arbol.ActuarSobreRamaPadreVisible(objUltraTreeNode);
								break;
							case "Imputación de costos":
								objUltraTreeNode = Arbol.BuscarNodo(sDescripcion,objUltraTreeImputacionCostos);
								objUltraTreeNode.Visible = true;
								Arbol.ActuarSobreRamaPadreVisible(objUltraTreeNode);
								break;
							case "Módulo promotora":
								objUltraTreeNode = Arbol.BuscarNodo(sDescripcion,objUltraTreeModuloPromotora);
								objUltraTreeNode.Visible = true;
								Arbol.ActuarSobreRamaPadreVisible(objUltraTreeNode);
								break;
							case "Módulo presupuestos promotora":
								objUltraTreeNode = Arbol.BuscarNodo(sDescripcion,objUltraTreePresupuestosPromotora);
								objUltraTreeNode.Visible = true;
								Arbol.ActuarSobreRamaPadreVisible(objUltraTreeNode);
								break;
							case "Módulo gestión":
								// Same pattern as the other cases. Only the target tree changes.
								objUltraTreeNode = Arbol.BuscarNodo(sDescripcion, objUltraTreeModuloGestion);																
								objUltraTreeNode.Visible = true;
								Arbol.ActuarSobreRamaPadreVisible(objUltraTreeNode);
								break;
                            case "Gestión comercial":
                                objUltraTreeNode = Arbol.BuscarNodo(sDescripcion, objUltraTreeGestionComercial);
                                objUltraTreeNode.Visible = true;
                                Arbol.ActuarSobreRamaPadreVisible(objUltraTreeNode);
                                break;
                            case "Presupuestos de obra":
                                objUltraTreeNode = Arbol.BuscarNodo(sDescripcion, objUltraTreePresupuestosObra);
                                objUltraTreeNode.Visible = true;
                                Arbol.ActuarSobreRamaPadreVisible(objUltraTreeNode);
                                break;
                            case "Módulo Informes":
                                objUltraTreeNode = Arbol.BuscarNodo(sDescripcion, objUltraTreeModuloInformes);
                                objUltraTreeNode.Visible = true;
                                Arbol.ActuarSobreRamaPadreVisible(objUltraTreeNode);
                                break;
                            case "Módulo CRM":
                                // These two CRM descriptions end the case before any lookup, so
                                // Productos and Reglas stay hidden even when the group has
                                // permission for them.
                                if (sDescripcion.Equals("Módulo CRM@CRM@Productos@@") 
                                    || sDescripcion.Equals("Módulo CRM@CRM@Reglas@@"))
                                    break;
                                objUltraTreeNode = Arbol.BuscarNodo(sDescripcion, objUltraTreeModuloCRM);
                                objUltraTreeNode.Visible = true;
                                Arbol.ActuarSobreRamaPadreVisible(objUltraTreeNode);
                                break;
                            case "Módulo Workflow":
                                objUltraTreeNode = Arbol.BuscarNodo(sDescripcion, objUltraTreeModuloWorkflow);
                                objUltraTreeNode.Visible = true;
                                Arbol.ActuarSobreRamaPadreVisible(objUltraTreeNode);
                                break;

						}
					}
				}
			}

			// A new list is built on every call, but it holds the same tree objects that the
			// fields hold. Its order matches the constructor's input, so the caller can read index
			// 0 as security, index 14 as workflow, and so on.
			ArrayList objArrayListArboles = new ArrayList();
			objArrayListArboles.Add(objUltraTreeModuloSeguridad);
			objArrayListArboles.Add(objUltraTreeModuloComunes);
			objArrayListArboles.Add(objUltraTreeModuloTerceros);
			objArrayListArboles.Add(objUltraTreeModuloContabilidad);
			objArrayListArboles.Add(objUltraTreeModuloCartera);
			objArrayListArboles.Add(objUltraTreeModuloFacturacion);
			objArrayListArboles.Add(objUltraTreeImputacionCostos);
			objArrayListArboles.Add(objUltraTreeModuloPromotora);
			objArrayListArboles.Add(objUltraTreePresupuestosPromotora);
			objArrayListArboles.Add(objUltraTreeModuloGestion);
            objArrayListArboles.Add(objUltraTreeGestionComercial);
            objArrayListArboles.Add(objUltraTreePresupuestosObra);
            objArrayListArboles.Add(objUltraTreeModuloInformes);
            objArrayListArboles.Add(objUltraTreeModuloCRM);
            objArrayListArboles.Add(objUltraTreeModuloWorkflow);
			return objArrayListArboles;
		}

		/// <summary>
		/// Riellenar per nivells l'arbre a partir de la llista de permissos
		/// </summary>
		/// <param name="objUltraTreeNodeRaiz"></param>
		/// <param name="sCadenaAcumulada"></param>
		private UltraTreeNode AnyadirNodos(UltraTreeNode objUltraTreeNodeRaiz, string sCadenaAcumulada)
		{
			// The copy takes the source node's text and uses the accumulated path as its key.
			// Children are copied before the node is returned, so the result is a full copy of the
			// branch.
			UltraTreeNode Arrel = new UltraTreeNode(sCadenaAcumulada, objUltraTreeNodeRaiz.Text);
			foreach (UltraTreeNode oNode in objUltraTreeNodeRaiz.Nodes)
			{
				// Each level appends "@" plus the child's text. For example, a root keyed "Módulo
				// CRM" with child "CRM" and grandchild "Productos" gives the keys "Módulo CRM@CRM"
				// and "Módulo CRM@CRM@Productos". These keys have no trailing "@@", unlike the
				// permission descriptions.
				string cadenaAcumulada = sCadenaAcumulada + "@"+oNode.Text;
				// The recursion goes as deep as the source tree. A node with no children returns
				// just its copy.
				Arrel.Nodes.Add(AnyadirNodos(oNode,cadenaAcumulada));
			}
			return Arrel;
		}
		#endregion
	}
}
