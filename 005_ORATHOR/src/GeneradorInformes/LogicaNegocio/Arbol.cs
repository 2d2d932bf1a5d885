/*
 * Builds and manages a report tree on top of the internal report database. The tree is filled
 * recursively from root and child rows, and each node is keyed as "<code>;<domain>"; most
 * operations split that key back into code and domain to query or change the database. Right-click
 * menus are rebuilt for the selected node. Their items are enabled by node type, by whether the
 * node is in the Orathor domain and by role permissions, and clicks dispatch to create, rename,
 * delete, open, clone, copy, paste and edit actions. Database changes run inside begin/commit
 * transactions with rollback on failure, and the matching tree node is changed after the database
 * call returns. Copy stores the source report in fields that paste reads later, so a copy has to
 * come before a paste.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Infragistics.Win.UltraWinTree;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using Zalvovex.BasesDatos;
using WelriTor;
using VelvoRia.LogicaNegocio;
using GarlaVan;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces.Util;
using TelraZo;

using Zalvovex.WinForms.Util;


using VelvoRia.Core;
using VelvoRia.Core.Seguridad;

namespace GeneradorInformes.LogicaNegocio
{
    /// <summary>
    /// Holds the tree control, the database accessor and state shared between menu actions: the
    /// report captured for pasting, which menu layout is showing, and the cached root keys.
    /// </summary>
    public class Arbol
    {
        /// <summary>
        /// The tree this class fills and reads the selection from; the parameterless constructor
        /// leaves it null.
        /// </summary>
        private ZalvovexUltraTree objZalvovexUltraTree = null;
        /// <summary>
        /// Only the three-argument constructor creates this. Loading, transactions, type lookups
        /// and the create, rename, delete and move actions all call it directly.
        /// </summary>
        private GeneradorInformes.AccesoDatos.BDInterna objBDInterna = null;
        /// <summary>
        /// Decides whether CalcularCodigosNodosRaiz also computes the Orathor root key.
        /// </summary>
        private bool bEsOrathor = false;

        /// <summary>
        /// Set to true by CopiarInforme and never reset in this class. It enables the paste item on
        /// non-Orathor folders and gates PegarInforme.
        /// </summary>
        private bool pasteEnabled = false;

        /// <summary>
        /// Domain of the report captured by CopiarInforme; PegarInforme reads it to build the
        /// report screen.
        /// </summary>
        private Enumerados.DominioInformeBIR eDominioInformeBIR;
        /// <summary>
        /// Report code captured by CopiarInforme and passed to the screen and to CrearCopiaInforme
        /// when pasting.
        /// </summary>
        private int iCodigoInforme;
        /// <summary>
        /// Database row of the copied report, handed to CrearCopiaInforme as the source of the
        /// paste.
        /// </summary>
        private DataRow informeOriginal;
        
        /// <summary>
        /// Menu built by CrearContextMenu and assigned to the tree, or null when no node is
        /// selected. aplicarSeguridadContextMenu and DeshabilitarMenu change its items afterwards.
        /// </summary>
        private ContextMenuStrip objContextMenu = null;
        /// <summary>
        /// 0 for the folder layout and 1 for the report layout, so aplicarSeguridadContextMenu
        /// knows what each item index stands for.
        /// </summary>
        private int tipoContextMenu;

        /// <summary>
        /// Created on first use by GetCore and released by KillCore.
        /// </summary>
        private ICore objCore = null;
        /// <summary>
        /// Overwritten by PermisosInforme with the current user's roles. The parameter of
        /// aplicarSeguridadContextMenu has the same name and hides this field inside that method.
        /// </summary>
        private BusinessContainer<RolOrathor> roles = null;


        /// <summary>
        /// Key of the personal root, "&lt;code&gt;;&lt;domain&gt;". Used as the parent when
        /// creating with no selection; stays null without a database accessor.
        /// </summary>
        private string sClaveNodoRaizInformesPersonales = null;
        /// <summary>
        /// Key of the Orathor root; computed only when bEsOrathor is true and a database accessor
        /// exists.
        /// </summary>
        private string sClaveNodoRaizInformesOrathor = null;
        
      
        /// <summary>
        /// Sets bEsOrathor but creates neither tree nor database accessor, so
        /// CalcularCodigosNodosRaiz returns at once and both root keys stay null.
        /// </summary>
        public Arbol()
        {
            this.bEsOrathor = true;
            this.CalcularCodigosNodosRaiz();
        }
     
        /// <summary>
        /// Keeps the caller's tree but creates no database accessor, so the root keys stay null and
        /// database-backed methods can't run on this instance.
        /// </summary>
        public Arbol(ref ZalvovexUltraTree objZalvovexUltraTreeArbol, bool bEsOrathor)
        {
            this.objZalvovexUltraTree = objZalvovexUltraTreeArbol;
            this.bEsOrathor = bEsOrathor;
            this.CalcularCodigosNodosRaiz();
        }


        /// <summary>
        /// The accessor is created before CalcularCodigosNodosRaiz runs, because that method
        /// returns early while objBDInterna is null.
        /// </summary>
        public Arbol(ref ZalvovexUltraTree objZalvovexUltraTreeArbol, bool bEsOrathor, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            this.objZalvovexUltraTree = objZalvovexUltraTreeArbol;
            this.bEsOrathor = bEsOrathor;
            this.objBDInterna = new GeneradorInformes.AccesoDatos.BDInterna(objBBDD);
            this.CalcularCodigosNodosRaiz();
        }

        
        /// <summary>
        /// Root keys are built in the same "&lt;code&gt;;&lt;domain&gt;" format as the node keys,
        /// so they can be compared with or split like any other key. This uses objBDInterna, so the
        /// root keys stay unset when called from the constructors that leave objBDInterna
        /// unset.
        /// </summary>
        private void CalcularCodigosNodosRaiz()
        {
            if (this.objBDInterna == null)
                return;
            // The personal root key comes from the "other" root code: if GetCodNodoRaizOtros
            // returns 7, the key becomes "7;Personales".
            int iCodNodoGeneralBD = this.objBDInterna.GetCodNodoRaizOtros();
            this.sClaveNodoRaizInformesPersonales = 
                iCodNodoGeneralBD + ";" + Enumerados.DominioInformeBIR.Personales.ToString();

            if (bEsOrathor)
            {
                int iCodNodoOrathorBD = this.objBDInterna.GetCodNodoRaizOrathor();
                // String concatenation calls ToString on the enum value, so this key has the same
                // form as the personal one, for example "3;Orathor".
                this.sClaveNodoRaizInformesOrathor =
                    iCodNodoOrathorBD + ";" + Enumerados.DominioInformeBIR.Orathor;
            }
        }


        /// <summary>
        /// Returns the same control object that was given to the constructor, typed as UltraTree.
        /// </summary>
        public UltraTree getArbolInformes()
        {
            return this.objZalvovexUltraTree;
        }


        /// <summary>
        /// Carga el árbol de informes a partir de los informes predeterminados maestros
        /// </summary>
        public void CargarArbolInformes()
        {
            // Existing nodes are removed first, so a reload starts from an empty tree instead of
            // appending to the previous one.
            if (this.objZalvovexUltraTree != null)
                this.objZalvovexUltraTree.Nodes.Clear();

            try
            {
                // The whole load, roots and every recursive child query, runs in one transaction.
                this.objBDInterna.GetConexion().beginTransaction(true);


                // Each root row supplies Codigo, Dominio and Descripcion; the same columns are
                // read for child rows.
                DataTable objDataTableNodosRaiz = this.objBDInterna.CargarNodosRaiz();
                
                foreach (DataRow drNodoRaiz in objDataTableNodosRaiz.Rows)
                {
                    // Codigo 12 and Dominio "Personales" give the key "12;Personales"; the
                    // displayed text is the translated description.
                    string sClaveNodo = Convert.ToString(drNodoRaiz["Codigo"]) + ";" + Convert.ToString(drNodoRaiz["Dominio"]);
                    string sTextoNodo = Regionalizar.traducirTexto(Convert.ToString(drNodoRaiz["Descripcion"]));
                    int iCodigoNodoPadre = Convert.ToInt32(drNodoRaiz["Codigo"]);
                    Enumerados.DominioInformeBIR eDominioNodoPadre =
                        Enumerados.ToDominioInformeBIR(Convert.ToString(drNodoRaiz["Dominio"]));

                    // Roots go at the top level of the tree; everything beneath them is added by
                    // AnyadirNodosRec.
                    UltraTreeNode objUltraTreeNodePadre = this.objZalvovexUltraTree.Nodes.Add(sClaveNodo, sTextoNodo);

                    this.AnyadirNodosRec(objUltraTreeNodePadre, iCodigoNodoPadre, eDominioNodoPadre);
                }

                // Committed only after the full tree has been built.
                this.objBDInterna.GetConexion().commitTransaction();

            }
            catch (ZalvovexException objZalvovexException)
            {
                // A ZalvovexException is rolled back, logged and rethrown as it is.
                this.objBDInterna.GetConexion().rollbackTransaction();
                Log.LogException(objZalvovexException);
                throw objZalvovexException;
            }
            catch (Exception objException)
            {
                // Any other exception is rolled back and logged, then replaced by a
                // ZalvovexBIRException with ARBOL_INFORMES_ERROR_CARGANDO, so the original
                // exception only reaches the log.
                this.objBDInterna.GetConexion().rollbackTransaction();
                Log.LogException(objException);
                throw new ZalvovexBIRException(Enumerados.CodigoMensajesErrorBIR.ARBOL_INFORMES_ERROR_CARGANDO);
            }
        }


        /// <summary>
        /// Añade de forma recursiva los nodos que son hijos del nodo padre pasado por parámetro
        /// </summary>
        /// <param name="objUltraTreeNodePadre">Nodo padre al q se tienen q añadir los hijos</param>
        /// <param name="iCodigoPadre">Código del nodo padre</param>
        /// <param name="eDominioInformeBIRPadre">Dominio del nodo padre</param>
        private void AnyadirNodosRec(UltraTreeNode objUltraTreeNodePadre, 
            int iCodigoPadre, Enumerados.DominioInformeBIR eDominioInformeBIRPadre)
        {
            // One query per node: the children of this code and domain. The recursion goes depth
            // first and stops at nodes that return no rows.
            DataTable objDataTableNodosHijos = 
                this.objBDInterna.CargarNodosHijos(iCodigoPadre, eDominioInformeBIRPadre);

            foreach (DataRow drNodoHijo in objDataTableNodosHijos.Rows)
            {
                // Child keys are built the same way as root keys, so every node in the tree can be
                // split into code and domain.
                string sClaveNodo = Convert.ToString(drNodoHijo["Codigo"]) + ";" + Convert.ToString(drNodoHijo["Dominio"]);
                string sTextoNodo = Regionalizar.traducirTexto(Convert.ToString(drNodoHijo["Descripcion"]));
                int iCodigoNodoHijo= Convert.ToInt32(drNodoHijo["Codigo"]);
                Enumerados.DominioInformeBIR eDominioNodoHijo =
                    Enumerados.ToDominioInformeBIR(Convert.ToString(drNodoHijo["Dominio"]));          

                UltraTreeNode objUltraTreeNodeHijo = objUltraTreeNodePadre.Nodes.Add(sClaveNodo, sTextoNodo);
                // The child's own code and domain select its children on the next level.
                this.AnyadirNodosRec(objUltraTreeNodeHijo, iCodigoNodoHijo, eDominioNodoHijo);
            }
        }
             

        /// <summary>
        /// Returns true when the text after the first ';' of the key, trimmed, equals the Orathor
        /// value's name. "5;Orathor" gives true and "5;Personales" gives false; a key without ';'
        /// throws IndexOutOfRangeException.
        /// </summary>
        private bool EsNodoOrathor(UltraTreeNode objUltraTreeNode)
        {
            string sDominio = objUltraTreeNode.Key.Split(';')[1].Trim();

            if (sDominio == Enumerados.DominioInformeBIR.Orathor.ToString())
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Orathor-domain nodes are never user roots, and for them no database query is made. For
        /// other domains EsNodoRaiz decides, using the code and domain from the key.
        /// </summary>
        private bool EsNodoRaizUsuario(UltraTreeNode objUltraTreeNode)
        {
            int iCodigo = Convert.ToInt32( objUltraTreeNode.Key.Split(';')[0] );
            Enumerados.DominioInformeBIR eDominioInformeBIR = 
                Enumerados.ToDominioInformeBIR(objUltraTreeNode.Key.Split(';')[1]);


            if (eDominioInformeBIR == Enumerados.DominioInformeBIR.Orathor)
                return false;

            else
                return this.objBDInterna.EsNodoRaiz(iCodigo, eDominioInformeBIR);
        }

        /// <summary>
        /// Crea el context menu en función del nodo seleccionado pudiendo ser un
        /// menu de carpeta o un menú de informe
        /// </summary>
        public void CrearContextMenu()
        {
            // Reset first, so that with no selected node the tree ends up with no menu at the
            // final assignment.
            this.objContextMenu = null;

            if (this.NodoSeleccionado != null)
            {
                // Marks the node selected.
                this.NodoSeleccionado.Selected = true;

                this.objContextMenu = new ContextMenuStrip();

                // GetTipoNodo queries the database; if that fails it returns Carpeta, so the
                // folder menu is shown.
                Enumerados.TipoNodoArbolInformes eTipoNodo = this.GetTipoNodo(this.NodoSeleccionado);
                if (eTipoNodo == Enumerados.TipoNodoArbolInformes.Carpeta)
                {
                    // Folder item order is fixed and the indexes below rely on it: 0 new report, 1
                    // new folder, 2 rename, 3 delete, 4 paste.
                    this.tipoContextMenu = 0;

                    this.objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Crear Nuevo Informe"), 
                        IxraRex.Imagenes.GetImagenAgregar()));
                    this.objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Crear Nueva Carpeta"), 
                        IxraRex.Imagenes.GetIconoCarpeta()));
                    this.objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Renombrar Carpeta")));                    
                    this.objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Eliminar Carpeta"), 
                        IxraRex.Imagenes.GetImagenMenuDelete()));
                    this.objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Pegar Informe"), 
                        IxraRex.Imagenes.GetImagenClip()));

                    // All items share one handler, which tells them apart by their translated
                    // text.
                    foreach (ToolStripItem item in this.objContextMenu.Items)
                    {
                        item.Click += new EventHandler(OptionClickCarpeta);
                    }


                    // In personal folders the paste item follows pasteEnabled. In Orathor folders
                    // new report, new folder and paste are disabled, while rename stays enabled.
                    if (!this.EsNodoOrathor(this.NodoSeleccionado))
                    {
                        this.objContextMenu.Items[4].Enabled = pasteEnabled;
                    }
                    else
                    {
                        this.objContextMenu.Items[0].Enabled = false;
                        this.objContextMenu.Items[1].Enabled = false;
                        this.objContextMenu.Items[4].Enabled = false;
                    }
                        

                    // Deleting is blocked for Orathor nodes and for user root folders. The ||
                    // short-circuit skips the root database query for Orathor nodes.
                    if (this.EsNodoOrathor(this.NodoSeleccionado) || this.EsNodoRaizUsuario(this.NodoSeleccionado))
                    {                        
                        this.objContextMenu.Items[3].Enabled = false;
                    }
                    else
                    {
                        this.objContextMenu.Items[3].Enabled = true;
                    }
                }

                //eTipoNodo == Enumerados.TipoNodoArbolInformes.Informe
                else
                {
                    // Report item order: 0 open, 1 rename, 2 delete, 3 clone, 4 copy, 5 edit.
                    this.tipoContextMenu = 1;
                    this.objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Abrir Informe"),
                        IxraRex.Imagenes.GetImagenDerecha()));
                    this.objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Renombrar Informe")));
                    this.objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Eliminar Informe"),
                        IxraRex.Imagenes.GetImagenMenuDelete()));
                    this.objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Clonar Informe")));
                    this.objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Copiar Informe"),
                        IxraRex.Imagenes.GetCopyIcon()));
                    this.objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Editar Informe"),
                        IxraRex.Imagenes.GetEditIcon()));

                    foreach (ToolStripItem item in this.objContextMenu.Items)
                    {
                        item.Click += new EventHandler(OptionClickInforme);
                    }

                    // For Orathor reports delete, clone and edit are disabled; open, rename and
                    // copy stay enabled.
                    if (this.EsNodoOrathor(this.NodoSeleccionado))
                    {
                        this.objContextMenu.Items[2].Enabled = false;
                        this.objContextMenu.Items[3].Enabled = false;
                        this.objContextMenu.Items[5].Enabled = false;
                    }
                    else
                    {
                        this.objContextMenu.Items[2].Enabled = true;
                        this.objContextMenu.Items[3].Enabled = true;
                        this.objContextMenu.Items[5].Enabled = true;
                    }
                }
            }

            // Assigns the new menu, or null when nothing was selected, to the tree.
            this.objZalvovexUltraTree.ContextMenuStrip = this.objContextMenu;
        }

        /// <summary>
        /// Aplica la seguridad del rol seleccionado al context menu
        /// </summary>
        public void aplicarSeguridadContextMenu(BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles)
        {
            // Does nothing when there is no menu or no role container. It only ever disables
            // items, so it must run after CrearContextMenu, and the result is the AND of the node
            // rules and the role rules.
            if (this.objContextMenu != null && roles != null)
            {
                // The folder indexes match the folder layout: 0 new report, 1 new folder, 2
                // rename, 3 delete. The paste item at 4 is not governed by any role.
                if (this.tipoContextMenu == 0)
                {
                    //NEW
                    if (!this.getCrearInforme(roles))
                    {
                        this.objContextMenu.Items[0].Enabled = false;
                    }
                    //CREATE
                    if (!this.getCrearCarpeta(roles))
                    {
                        this.objContextMenu.Items[1].Enabled = false;
                    }
                    //RENAME
                    if (!this.getRenombrarCarpeta(roles))
                    {
                        this.objContextMenu.Items[2].Enabled = false;
                    }
                    //DELETE
                    if (!this.getEliminarCarpeta(roles))
                    {
                        this.objContextMenu.Items[3].Enabled = false;
                    }
                }
                else
                {
                    //OPEN
                    if (!this.getAbrirInforme(roles))
                    {
                        this.objContextMenu.Items[0].Enabled = false;
                    }
                    //RENAME
                    if (!this.getRenombrarInforme(roles))
                    {
                        this.objContextMenu.Items[1].Enabled = false;
                    }
                    //DELETE
                    if (!this.getEliminarInforme(roles))
                    {
                        this.objContextMenu.Items[2].Enabled = false;
                    }
                    //CLONE
                    if (!this.getClonarInforme(roles))
                    {
                        this.objContextMenu.Items[3].Enabled = false;
                    }
                    //COPY
                    if (!this.getCopiarInforme(roles))
                    {
                        this.objContextMenu.Items[4].Enabled = false;
                    }
                    //EDIT
                    if (!this.getEditarInforme(roles))
                    {
                        this.objContextMenu.Items[5].Enabled = false;
                    }
                }
            }
        }



        //Funciones que leen los permisos del rol y devuelven SI/NO
        private bool getCrearInforme(VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles)
        {
            // Grants the action if any role has "S" in CrearInforme, and stops at the first one.
            // For roles whose values are "N" and then "S", i=0 gives false and i=1 gives true, so
            // the loop ends. An empty container returns false, which disables the item.
            bool flag = false;
            for (int i = 0; i < roles.getSize() && !flag; i++)
            {
                RolOrathor r = roles.getAt(i);
                flag = r.CrearInforme.Equals("S");
            }
            return flag;
        }
        private bool getCrearCarpeta(VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles)
        {
            // Same any-role "S" test as getCrearInforme, on CrearCarpeta.
            bool flag = false;
            for (int i = 0; i < roles.getSize() && !flag; i++)
            {
                RolOrathor r = roles.getAt(i);
                flag = r.CrearCarpeta.Equals("S");
            }
            return flag;
        }
        private bool getRenombrarCarpeta(VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles)
        {
            // Same any-role "S" test, on RenombrarCarpeta.
            bool flag = false;
            for (int i = 0; i < roles.getSize() && !flag; i++)
            {
                RolOrathor r = roles.getAt(i);
                flag = r.RenombrarCarpeta.Equals("S");
            }
            return flag;
        }
        private bool getEliminarCarpeta(VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles)
        {
            // Same any-role "S" test, on EliminarCarpeta.
            bool flag = false;
            for (int i = 0; i < roles.getSize() && !flag; i++)
            {
                RolOrathor r = roles.getAt(i);
                flag = r.EliminarCarpeta.Equals("S");
            }
            return flag;
        }

        //Informe
        private bool getAbrirInforme(VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles)
        {
            // Same any-role "S" test, on AbrirInforme.
            bool flag = false;
            for (int i = 0; i < roles.getSize() && !flag; i++)
            {
                RolOrathor r = roles.getAt(i);
                flag = r.AbrirInforme.Equals("S");
            }
            return flag;
        }
        private bool getRenombrarInforme(VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles)
        {
            // Same any-role "S" test, on RenombrarInforme.
            bool flag = false;
            for (int i = 0; i < roles.getSize() && !flag; i++)
            {
                RolOrathor r = roles.getAt(i);
                flag = r.RenombrarInforme.Equals("S");
            }
            return flag;
        }
        private bool getEliminarInforme(VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles)
        {
            // Same any-role "S" test, on EliminarInforme.
            bool flag = false;
            for (int i = 0; i < roles.getSize() && !flag; i++)
            {
                RolOrathor r = roles.getAt(i);
                flag = r.EliminarInforme.Equals("S");
            }
            return flag;
        }
        private bool getClonarInforme(VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles)
        {
            // Same any-role "S" test, on ClonarInforme.
            bool flag = false;
            for (int i = 0; i < roles.getSize() && !flag; i++)
            {
                RolOrathor r = roles.getAt(i);
                flag = r.ClonarInforme.Equals("S");
            }
            return flag;
        }
        private bool getCopiarInforme(VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles)
        {
            // Same any-role "S" test, on CopiarInforme.
            bool flag = false;
            for (int i = 0; i < roles.getSize() && !flag; i++)
            {
                RolOrathor r = roles.getAt(i);
                flag = r.CopiarInforme.Equals("S");
            }
            return flag;
        }
        private bool getEditarInforme(VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles)
        {
            // Same any-role "S" test, on EditarInforme.
            bool flag = false;
            for (int i = 0; i < roles.getSize() && !flag; i++)
            {
                RolOrathor r = roles.getAt(i);
                flag = r.EditarInforme.Equals("S");
            }
            return flag;
        }



            
        /// <summary>
        /// Returns the first option whose translation equals the menu text. If several options
        /// translate to the same text, the one listed first wins. If none matches, the menu text
        /// comes back unchanged, matches no case in the switch, and the click does nothing.
        /// </summary>
        private string TextoOriginalOpcion(string sTextoMenu, params string[] opciones)
        {
            foreach (string sOpcion in opciones)
            {
                if (Regionalizar.traducirTexto(sOpcion) == sTextoMenu)
                    return sOpcion;
            }
            return sTextoMenu;
        }

        /// <summary>
        /// As an event handler it shows errors in a message box instead of propagating them: a
        /// ZalvovexException shows GetMensaje, and any other exception shows its Message with a
        /// stop icon.
        /// </summary>
        private void OptionClickCarpeta(object sender, System.EventArgs e)
        {
            try
            {
                ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
                // The switch compares against the untranslated Spanish labels, so the translated
                // menu text is first mapped back to its untranslated label.
                switch (this.TextoOriginalOpcion(menuItem.Text, "Crear Nuevo Informe", "Crear Nueva Carpeta",
                    "Renombrar Carpeta", "Eliminar Carpeta", "Pegar Informe"))
                {
                    case "Crear Nuevo Informe":
                        this.CrearInforme();
                        break;
                    case "Crear Nueva Carpeta":
                        this.CrearNodoCarpeta();
                        break;
                    case "Renombrar Carpeta":
                        this.RenombrarNodoSeleccionado();
                        break;
                    case "Eliminar Carpeta":
                        this.EliminarCarpeta();
                        break;
                    case "Pegar Informe":
                        this.PegarInforme();
                        break;
                }
            }
            catch (ZalvovexException objZalvovexException)
            {
                Log.LogException(objZalvovexException);
                ZalvovexMessageBox.Show(objZalvovexException.GetMensaje(), Regionalizar.traducirTexto("error"), ZalvovexMessageBox.ZalvovexButtons.OK);
            }
            catch (Exception objException)
            {
                Log.LogException(objException);
                ZalvovexMessageBox.Show(objException.Message, Regionalizar.traducirTexto("error"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Stop);
            }
        }

        /// <summary>
        /// Lanza el form para crear informes
        /// </summary>
        private void CrearInforme()
        {
            // The dialog gets the database accessor and this tree, and the using block disposes it
            // once ShowDialog returns.
            using (Orathor.Reports.Interfaz.FormCrearInforme objFormCrearInforme = new Orathor.Reports.Interfaz.FormCrearInforme(this.objBDInterna))
            {
                objFormCrearInforme.SetTreeInforme(this.objZalvovexUltraTree);


                objFormCrearInforme.ShowDialog();
            }
        }

        /// <summary>
        /// Crea un nuevo nodo de informe
        /// </summary>
        /// <param name="iCodInforme">Codigo del informe BIR asociado al informe</param>
        /// <param name="sNombreInforme">Nombre del informe</param>
        public void CrearNodoInforme(int iCodInforme, string sNombreInforme)
        {
            try
            {
                // Insert and tree update share one transaction, opened with the argument true.
                this.objBDInterna.GetConexion().beginTransaction(true);
                int iCodigoPadre;
                // With no selected node, the code falls back to the personal root code and the
                // personal root node.
                UltraTreeNode objNodoPadre = this.NodoSeleccionado;
                if (objNodoPadre == null)
                {
                    objNodoPadre = this.objZalvovexUltraTree.GetNodeByKey(this.sClaveNodoRaizInformesPersonales);
                }
                if (this.NodoSeleccionado == null) 
                {
                    iCodigoPadre = Convert.ToInt32(this.sClaveNodoRaizInformesPersonales.Split(';')[0]);
                }
                else
                {
                    iCodigoPadre = Convert.ToInt32(this.NodoSeleccionado.Key.Split(';')[0]);
                }

                Enumerados.DominioInformeBIR eDominioInformeBIR;
                // The domain comes from the parent node: an Orathor parent gives Orathor, and
                // anything else gives Personales.
                if (this.EsNodoOrathor(objNodoPadre))
                {
                    eDominioInformeBIR = Enumerados.DominioInformeBIR.Orathor;
                }
                else
                {
                    eDominioInformeBIR = Enumerados.DominioInformeBIR.Personales;
                }

                // The code returned by the insert becomes the node key, so the tree node matches
                // the new row. Code 42 in Personales gives "42;Personales".
                int iCodNuevo = this.objBDInterna.InsertarNuevoNodoInforme(iCodigoPadre, eDominioInformeBIR, sNombreInforme, iCodInforme);

                string sClaveNodo = iCodNuevo + ";" + eDominioInformeBIR.ToString();
                UltraTreeNode nuevoNodo = new UltraTreeNode(sClaveNodo, sNombreInforme);
                this.DarImagenInforme(nuevoNodo);


                // The node is added to the parent before the commit.
                objNodoPadre.Nodes.Add(nuevoNodo);

                this.objBDInterna.GetConexion().commitTransaction();

            }
            catch (Exception objException)
            {
                // Logged, rolled back, then replaced by ZalvovexBIRException
                // ARBOL_INFORMES_ERROR_CREANDO_INFORME, so the original exception is only in the
                // log.
                Log.LogException(objException);
                this.objBDInterna.GetConexion().rollbackTransaction();                
                throw new ZalvovexBIRException(Enumerados.CodigoMensajesErrorBIR.ARBOL_INFORMES_ERROR_CREANDO_INFORME);
            }
        }


        /// <summary>
        /// Metodo que llama para crear una nueva Carpeta en el árbol.
        /// </summary>
        private void CrearNodoCarpeta()
        {
            // The dialog fills this list through its ref parameter. When it stays empty nothing is
            // created and no transaction is opened.
            ArrayList args = new ArrayList();
            Orathor.Reports.Interfaz.FormSolicitarNombre objFormSolicitarNombre = 
                new Orathor.Reports.Interfaz.FormSolicitarNombre(Regionalizar.traducirTexto("Nueva Carpeta"), 
                Regionalizar.traducirTexto("Introduzca el Nombre de la Nueva Carpeta"), ref args);
            // Pre-fills the name box with the translated default folder name.
            objFormSolicitarNombre.SetTextoCaja(Regionalizar.traducirTexto("Nueva Carpeta"));
            objFormSolicitarNombre.ShowDialog();
            
            if (args.Count > 0)
            {
                try
                {
                    this.objBDInterna.GetConexion().beginTransaction(true);

                    // The chosen name is at index 0.
                    string nombreNuevaCarpeta = (string)args[0];

                    // With no selection the parent is the personal root code, as in
                    // CrearNodoInforme.
                    int iCodigoPadre;
                    if (this.NodoSeleccionado == null)
                    {
                        iCodigoPadre = Convert.ToInt32(this.sClaveNodoRaizInformesPersonales.Split(';')[0]);
                    }
                    else
                    {
                        iCodigoPadre = Convert.ToInt32(this.NodoSeleccionado.Key.Split(';')[0]);
                    }

                    Enumerados.DominioInformeBIR eDominioInformeBIR;
                    // An Orathor folder gives Orathor; anything else gives Personales.
                    if (this.EsNodoOrathor(this.NodoSeleccionado))
                    {
                        eDominioInformeBIR = Enumerados.DominioInformeBIR.Orathor;
                    }
                    else
                    {
                        eDominioInformeBIR = Enumerados.DominioInformeBIR.Personales;
                    }


                    // The returned code builds the key of the new node, in the same
                    // "<code>;<domain>" form.
                    int iCodNuevo = this.objBDInterna.InsertarNuevoNodoCarpeta(iCodigoPadre, eDominioInformeBIR, nombreNuevaCarpeta);
                    

                    string sClaveNodo = iCodNuevo + ";" + eDominioInformeBIR.ToString();
                    UltraTreeNode nuevoNodo = new UltraTreeNode(sClaveNodo, nombreNuevaCarpeta);                    
                    this.DarImagenCarpeta(nuevoNodo);
                    
                    // The folder node is added under the selected node before the commit.
                    this.NodoSeleccionado.Nodes.Add(nuevoNodo);

                    this.objBDInterna.GetConexion().commitTransaction();
                }
                catch (Exception objException)
                {
                    Log.LogException(objException);
                    this.objBDInterna.GetConexion().rollbackTransaction();
                    // A failure here reports the same error code as report creation.
                    throw new ZalvovexBIRException(Enumerados.CodigoMensajesErrorBIR.ARBOL_INFORMES_ERROR_CREANDO_INFORME);

                }
            }
        }


        /// <summary>
        /// Función llamada cuando se pincha en Eliminar Carpeta en el context menu para eliminar una carpeta seleccionada.
        /// </summary>
        private void EliminarCarpeta()
        {
            // The folder name is concatenated before translation, so the translation lookup
            // receives the whole question including the name.
            if (ZalvovexMessageBox.Show(Regionalizar.traducirTexto("¿está seguro de que desea eliminar la siguiente carpeta?: " + this.NodoSeleccionado.Text),
                Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question) == DialogResult.Yes)
            {
                // A folder that still has child nodes in the tree is refused after the
                // confirmation, and no transaction is opened.
                if (this.NodoSeleccionado.Nodes.Count > 0)
                {
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("por cuestiones de seguridad, no puede borrar una carpeta hasta que no esté vacía", 
                        "por favor elimine todo el contenido de la carpeta antes de proceder a su eliminación"),
                        Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    return;
                }

                try
                {
                    // The transaction is opened without an argument, unlike the creation paths.
                    this.objBDInterna.GetConexion().beginTransaction();

                    // The deletion itself is done by the main form's
                    // EliminarNodoSeleccionadoArbolInformes, inside this transaction.
                    ORATHOR.Comunicacion.MenuPrincipal
                        .getFormMenuPrincipal().EliminarNodoSeleccionadoArbolInformes();

                    this.objBDInterna.GetConexion().commitTransaction();
                }
                catch (Exception objException)
                {
                    Log.LogException(objException);
                    this.objBDInterna.GetConexion().rollbackTransaction();
                    // Logged, rolled back and replaced by ARBOL_INFORMES_ERROR_ELIMINANDO_INFORME.
                    throw new ZalvovexBIRException(Enumerados.CodigoMensajesErrorBIR.ARBOL_INFORMES_ERROR_ELIMINANDO_INFORME);
                }
            }
        }

        /// <summary>
        /// Ejecuta la opción pulsada en el menú de un informe
        /// </summary>
        private void OptionClickInforme(object sender, System.EventArgs e)
        {
            // Same dispatch as OptionClickCarpeta. Here a ZalvovexException is shown with an error
            // icon, and other exceptions with a stop icon.
            try
            {
                ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
                // The switch matches the untranslated labels, so the translated text of the item
                // is first mapped back to its untranslated label.
                switch (this.TextoOriginalOpcion(menuItem.Text, "Abrir Informe", "Renombrar Informe",
                    "Eliminar Informe", "Clonar Informe", "Copiar Informe", "Editar Informe"))
                {
                    case "Abrir Informe":
                        this.AbrirInforme();
                        break;
                    case "Renombrar Informe":
                        this.RenombrarNodoSeleccionado();
                        break;
                    case "Eliminar Informe":
                        this.EliminarInforme();
                        break;
                    case "Clonar Informe":
                        this.ClonarInforme();
                        break;
                    case "Copiar Informe":
                        this.CopiarInforme();
                        break;
                    case "Editar Informe":
                        this.EditarInforme();
                        break;
                }
            }
            catch (ZalvovexException objZalvovexException)
            {
                Log.LogException(objZalvovexException);
                ZalvovexMessageBox.Show(objZalvovexException.GetMensaje(), Regionalizar.traducirTexto("error"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
            }
            catch (Exception objException)
            {
                Log.LogException(objException);
                ZalvovexMessageBox.Show(objException.Message, Regionalizar.traducirTexto("error"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Stop);
            }
        }


        /// <summary>
        /// Método que abre el informe correspondiente al nodo
        /// </summary>
        private void AbrirInforme()
        {
            UltraTreeNode objUltraTreeNode = this.NodoSeleccionado;
            Enumerados.TipoNodoArbolInformes eTipoNodo = this.GetTipoNodo(objUltraTreeNode);
            // Folders open nothing; since GetTipoNodo returns Carpeta on failure, a failed lookup
            // also opens nothing.
            if (eTipoNodo == Enumerados.TipoNodoArbolInformes.Informe)
            {
                try
                {
                    //Saco el código BIR a través del BD para saber que formulario mostrar
                    string sClave = Convert.ToString(objUltraTreeNode.Key);
                    string[] arrayClave = sClave.Split(';');
                    
                    Enumerados.DominioInformeBIR eDominioInformeBIR = 
                        Enumerados.ToDominioInformeBIR(arrayClave[1]);


                    // The node code is mapped to the code of the report attached to it, and the
                    // report screen is looked up by that code and domain.
                    int iCodigoNodoContable =  this.objBDInterna.GetCodInformeAsociadoANodo( 
                        Convert.ToInt32(arrayClave[0]), eDominioInformeBIR);
                    // ReportCaller picks the screen for this report; a null result means nothing
                    // is opened.
                    Orathor.Reports.Interfaz.GenericReport objGenericReport =
                        Orathor.Reports.Interfaz.ReportCaller.getReportScreen(iCodigoNodoContable, eDominioInformeBIR, this.objBDInterna);
                    
                    if (objGenericReport != null)
                    {           
                        //Poner Nombre del form
                        objGenericReport.IdScreen = this.objZalvovexUltraTree.SelectedNodes[0].Text;
                        objGenericReport.Text = objGenericReport.Text + " - " + this.objZalvovexUltraTree.SelectedNodes[0].Text;
                        
                        // Opened as an MDI child of the main form.
                        ORATHOR.Comunicacion.MenuPrincipal
                        .getFormMenuPrincipal().addFormMDI(objGenericReport);
                    }

                }
                catch (ZalvovexException objZalvovexException)
                {
                    // Exceptions are logged and rethrown. OptionClickInforme shows them; calls
                    // through DobleClickNodo pass them on to its caller.
                    Log.LogException(objZalvovexException);
                    throw objZalvovexException;
                }
                catch (Exception objException)
                {
                    Log.LogException(objException);
                    throw objException;
                }
            }
        }


        /// <summary>
        /// Elimina del Arbol el informe.
        /// </summary>
        private void EliminarInforme()
        {
            if (ZalvovexMessageBox.Show(Regionalizar.traducirTexto("¿está seguro de que desea eliminar el siguiente informe?: "
                + this.NodoSeleccionado.Text),
                Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question) == DialogResult.Yes)
            {
                // Code, domain and report code are read before the transaction, so a failure here
                // reaches OptionClickInforme directly, without a rollback.
                string Clave = this.NodoSeleccionado.Key;
                string[] arrayClave = Clave.Split(';');
                int iCodigoNodo = Convert.ToInt32(arrayClave[0]);

                Enumerados.DominioInformeBIR eDominioInforme =
                    Enumerados.ToDominioInformeBIR(arrayClave[1]);
                int iCodigoInforme =  this.objBDInterna.GetCodInformeAsociadoANodo(iCodigoNodo, eDominioInforme);
                
                try
                {
                    // The node text is read before the deletion step, which also calls the main
                    // form's EliminarNodoSeleccionadoArbolInformes. That text is then used to
                    // delete the template graphics by name.
                    string sTextoInforme = this.NodoSeleccionado.Text.Trim();
                    this.objBDInterna.GetConexion().beginTransaction();
                    // The public overload deletes the report, plus its template when the template
                    // is automatic.
                    this.EliminarInforme(iCodigoInforme, eDominioInforme);

                    this.objBDInterna.EliminarGraficosPlantilla(sTextoInforme);

                    // Actualizamos las reglas de seguridad del informe

                    this.PermisosInforme(iCodigoInforme, eDominioInforme);
                    // Report, graphics and permission changes commit together. Any failure rolls
                    // them all back and is replaced by a plain ELIMINANDO_INFORME error, which
                    // drops the code and domain details added by the inner overload.
                    this.objBDInterna.GetConexion().commitTransaction();
                }
                catch (Exception objException)
                {
                    Log.LogException(objException);
                    this.objBDInterna.GetConexion().rollbackTransaction();
                    throw new ZalvovexBIRException(Enumerados.CodigoMensajesErrorBIR.ARBOL_INFORMES_ERROR_ELIMINANDO_INFORME);
                }
                
            }
        }

        /**
         * Actualiza las reglas de seguridad/permiso del rol para el informe eliminado
         */
        private void PermisosInforme(int iCodArbolInforme, Enumerados.DominioInformeBIR eDominio)
        {
            //Obtiene rol seleccionado
            RolOrathor rol = null;
            // Reads the current user's roles into the roles field, using GetCore on each call.
            this.roles = GetCore().readRolesOrathorPorUsuarioPredeterminado(BrariTor.DatosUserGeneral.Nombre);
            // The loop leaves rol set to the last role in the container, so only that role's
            // permissions are changed.
            for (int i = 0; i < roles.getSize(); i++)
            {
                rol = roles.getAt(i);
            }

            //Calcula la ventana del informe
            string nodoInforme = iCodArbolInforme.ToString() + ";" + eDominio.ToString();
            // The main menu maps that key to the id of the report's window.
            string sId = ORATHOR.MenuPrincipal.FormMenuPrincipal.getInstance().getIdInformes(nodoInforme);

            // A new permission object carrying the role code and window id. Removing it depends on
            // how RolPermisos compares it with the stored entries.
            RolPermiso p = GetCore().createRolOrathorPermiso();
            p.Rol = rol.Codigo;
            p.CodVentana = sId;

            //Elimina el permiso de la ventana del informe y guarda el rol
            rol.RolPermisos.Remove(p);
            // The role is updated if it already exists and written otherwise.
            if (GetCore().existsRolOrathor(rol.Codigo))
            {
                GetCore().updateRolOrathor(rol);
            }
            else
            {
                GetCore().writeRolOrathor(rol);
            }
        }


        /// <summary>
        /// Nothing is copied in the database here. The source domain, report code and report row
        /// are stored in fields and paste is enabled for PegarInforme.
        /// </summary>
        private void CopiarInforme()
        {

            try
            {
                if (this.NodoSeleccionado != null)
                {
                    string sClave = this.NodoSeleccionado.Key;
                    string[] arrayClave = sClave.Split(';');
                    int iCodigoNodo = Convert.ToInt32(arrayClave[0]);

                    this.eDominioInformeBIR =
                        Enumerados.ToDominioInformeBIR(arrayClave[1]);

                    this.iCodigoInforme = this.objBDInterna.GetCodInformeAsociadoANodo(iCodigoNodo, eDominioInformeBIR);
                    informeOriginal = objBDInterna.GetInforme(iCodigoInforme, eDominioInformeBIR);

                    this.pasteEnabled = true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

        }


        private void PegarInforme()
        {
            try
            {
                // Repeats the menu conditions: a copy must exist, and the target must be a
                // selected non-Orathor folder.
                if (this.pasteEnabled && this.NodoSeleccionado != null &&
                    !this.EsNodoOrathor(this.NodoSeleccionado) &&
                    this.GetTipoNodo(this.NodoSeleccionado) == Enumerados.TipoNodoArbolInformes.Carpeta)
                {
                    ArrayList args = new ArrayList();
                    Orathor.Reports.Interfaz.FormSolicitarNombre objFormSolicitarNombre =
                        new Orathor.Reports.Interfaz.FormSolicitarNombre(Regionalizar.traducirTexto("Pegar Informe"),
                        Regionalizar.traducirTexto("Introduzca el nombre"), ref args);
                    objFormSolicitarNombre.ShowDialog();


                    if (args.Count > 0)
                    {
                        string copyName = (string) args[0];
                        // The name dialog is expected to return the name at index 0 and a
                        // subreport flag at index 1, whether it was closed with Enter, F2 or Aceptar.
                        bool bIncludeSubreports = (bool) args[1];

                        // The screen is built for the copied source report, not for the target
                        // folder.
                        Orathor.Reports.Interfaz.GenericReport objGenericReport =
                            Orathor.Reports.Interfaz.ReportCaller.getReportScreen(iCodigoInforme,
                            this.eDominioInformeBIR, this.objBDInterna);

                        objGenericReport.SetTreeInforme(this.objZalvovexUltraTree);
                        // The copy is always created in the Personales domain from the stored row.
                        // The tree goes to the screen through SetTreeInforme, and the selected
                        // folder is not passed.
                        int iCodigoNuevoInforme = objGenericReport.CrearCopiaInforme(iCodigoInforme, 
                            Enumerados.DominioInformeBIR.Personales, copyName, informeOriginal, bIncludeSubreports);

                        // Only a nonzero new code opens the screen.
                        if (iCodigoNuevoInforme != 0)
                        {
                            ORATHOR.Comunicacion.MenuPrincipal
                                .getFormMenuPrincipal().addFormMDI(objGenericReport);
                        }

                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

        }



        /// <summary>
        /// Works like paste but reads the source from the selected node at click time and keeps the
        /// source's domain. The local informeOriginal hides the field, so the copy buffer is left
        /// as it was.
        /// </summary>
        private void ClonarInforme()
        {
            try
            {
                if (this.NodoSeleccionado != null)
                {
                    ArrayList args = new ArrayList();
                    Orathor.Reports.Interfaz.FormSolicitarNombre objFormSolicitarNombre =
                        new Orathor.Reports.Interfaz.FormSolicitarNombre(Regionalizar.traducirTexto("Clonar Informe"),
                        Regionalizar.traducirTexto("Introduzca el nombre"), ref args);
                    objFormSolicitarNombre.ShowDialog();

                    if (args.Count > 0)
                    {
                        string copyName = (string)args[0];
                        // Index 1 is expected to hold the subreport flag, as in PegarInforme.
                        bool bIncludeSubreports = (bool)args[1];
                        string sClave = this.NodoSeleccionado.Key;
                        string[] arrayClave = sClave.Split(';');
                        int iCodigoNodo = Convert.ToInt32(arrayClave[0]);
                        Enumerados.DominioInformeBIR dominio =
                        Enumerados.ToDominioInformeBIR(arrayClave[1]);
                        int codInforme = this.objBDInterna.GetCodInformeAsociadoANodo(iCodigoNodo, dominio);
                        DataRow informeOriginal = objBDInterna.GetInforme(codInforme, dominio);
                        Orathor.Reports.Interfaz.GenericReport objGenericReport =Orathor.Reports.Interfaz.ReportCaller.getReportScreen(codInforme, dominio, this.objBDInterna);
                        objGenericReport.SetTreeInforme(this.objZalvovexUltraTree);
                        // Returns the new report code; 0 leaves the screen closed.
                        int iCodigoNuevoInforme = objGenericReport.CrearCopiaInforme(codInforme, dominio, copyName, informeOriginal, bIncludeSubreports);

                        if (iCodigoNuevoInforme != 0)
                        {
                            ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(objGenericReport);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Funcion que edita el informe seleccionado
        /// </summary>
        private void EditarInforme()
        {
            try
            {
                if (this.NodoSeleccionado != null)
                {
                    string sClave = this.NodoSeleccionado.Key;
                    string[] arrayClave = sClave.Split(';');
                    int iCodigoNodo = Convert.ToInt32(arrayClave[0]);

                    Enumerados.DominioInformeBIR eDominioInformeBIR =
                        Enumerados.ToDominioInformeBIR(arrayClave[1]);

                    int iCodigoInforme = this.objBDInterna.GetCodInformeAsociadoANodo(iCodigoNodo, eDominioInformeBIR);
                    DataRow informeSeleccionado = this.objBDInterna.GetInforme(iCodigoInforme, eDominioInformeBIR);

                    // Only reports whose NombreFuncion column is DBNull open in FormCrearInforme.
                    // Others get a warning and are not edited.
                    if (informeSeleccionado["NombreFuncion"] == System.DBNull.Value)
                    {
                        Orathor.Reports.Interfaz.FormCrearInforme objFormCrearInforme =
                            new Orathor.Reports.Interfaz.FormCrearInforme(informeSeleccionado, this.objBDInterna);
                        objFormCrearInforme.ShowDialog();
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("No se puede editar!", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                    

                    
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }



        /// <summary>
        /// Deletes the node's row and then removes the node from the tree, only after EliminarNodo
        /// returns. It opens no transaction of its own and asks for no confirmation.
        /// </summary>
        public void EliminarNodoSeleccionado()
        {
            if (this.NodoSeleccionado != null)
            {
                int iCodigoNodo = Convert.ToInt32(this.NodoSeleccionado.Key.Split(';')[0]);
                Enumerados.DominioInformeBIR eDominioInformeBIR =
                    Enumerados.ToDominioInformeBIR(this.NodoSeleccionado.Key.Split(';')[1]);
                this.objBDInterna.EliminarNodo(iCodigoNodo, eDominioInformeBIR);

                this.NodoSeleccionado.Remove();
            }
        }

        //Funciones específicas de UltraTreeNode para el comportamiento del árbol.


        private void RenombrarNodoSeleccionado()
        {
            if (this.NodoSeleccionado != null)
            {
                ArrayList args = new ArrayList();
                Orathor.Reports.Interfaz.FormSolicitarNombre objFormSolicitarNombre =
                new Orathor.Reports.Interfaz.FormSolicitarNombre(Regionalizar.traducirTexto("Nuevo Nombre"), Regionalizar.traducirTexto("Introduzca el Nuevo Nombre"), ref args);
                // Both branches pre-fill the current text, so node type doesn't change the
                // default.
                if (this.GetTipoNodo(this.NodoSeleccionado) == Enumerados.TipoNodoArbolInformes.Carpeta)
                {
                    objFormSolicitarNombre.SetTextoCaja(this.NodoSeleccionado.Text);
                }
                else
                {
                    objFormSolicitarNombre.SetTextoCaja(this.NodoSeleccionado.Text);
                }
                objFormSolicitarNombre.ShowDialog();



                if (args.Count > 0)
                {
                    string nuevoNombre = (string)args[0];

                    try
                    {
                        // The transaction is opened without an argument.
                        this.objBDInterna.GetConexion().beginTransaction();

                        int iCodigo = Convert.ToInt32(this.NodoSeleccionado.Key.Split(';')[0]);
                        Enumerados.DominioInformeBIR eDominioInformeBIR =
                            Enumerados.ToDominioInformeBIR(this.NodoSeleccionado.Key.Split(';')[1]);

                        // Renames the tree row through RenombrarNodoArbol for folders and reports
                        // alike. The displayed text changes only if this call returns.
                        this.objBDInterna.RenombrarNodoArbol(iCodigo, eDominioInformeBIR, nuevoNombre);

                        this.NodoSeleccionado.Text = nuevoNombre;

                        this.objBDInterna.GetConexion().commitTransaction();
                    }
                    catch (Exception objException)
                    {
                        Log.LogException(objException);
                        this.objBDInterna.GetConexion().rollbackTransaction();
                        // Rolled back, logged and rethrown unchanged.
                        throw objException;
                    }
                }
            }
        }
        public void SetAparienciaArbol()
        {
            // Hides connectors, root lines and expansion indicators, and sets the background and
            // the image for expanded nodes at tree level.
            this.objZalvovexUltraTree.NodeConnectorStyle = NodeConnectorStyle.None;
            this.objZalvovexUltraTree.ShowRootLines = false;
            this.objZalvovexUltraTree.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
            this.objZalvovexUltraTree.Appearance.ImageBackground = IxraRex.Imagenes.GetImagenFondoArbol();
            this.objZalvovexUltraTree.Override.ExpandedNodeAppearance.Image = IxraRex.Imagenes.GetImagenNodoExpandidoArbol();
           
            foreach (UltraTreeNode objUltraTreeNode in this.objZalvovexUltraTree.Nodes) //Para los padres que no se expanden
            {
                objUltraTreeNode.Expanded = false; //Esto es para que se pueda pintar de otro color 
                                                   //desde el principio un nodo padre que no se expanda.

                int iCodigoNodo = Convert.ToInt32(objUltraTreeNode.Key.Split(';')[0]);
                Enumerados.DominioInformeBIR eDominioInforme = 
                    Enumerados.ToDominioInformeBIR(objUltraTreeNode.Key.Split(';')[1]);

                // One database type query per node over the whole tree. Folders get the
                // collapsed-folder image and recurse into their children; reports get the leaf
                // image.
                if (this.objBDInterna.GetTipoNodo(iCodigoNodo, eDominioInforme) == Enumerados.TipoNodoArbolInformes.Carpeta)
                {
                    this.DarImagenCarpeta(objUltraTreeNode);
                    this.setAparienciaHijo(objUltraTreeNode);
                }
                else
                {
                    this.DarImagenInforme(objUltraTreeNode);
                }
            }
        }

        /// <summary>
        /// Applies the same folder or report rule level by level until reaching nodes that have no
        /// children.
        /// </summary>
        private void setAparienciaHijo(UltraTreeNode objUltraTreeNode)
        {
            foreach (UltraTreeNode objUltraTreeNodeHijo in objUltraTreeNode.Nodes) //Para los hijos que no se expanden
            {
                int iCodigoNodoHijo = Convert.ToInt32(objUltraTreeNodeHijo.Key.Split(';')[0]);
                Enumerados.DominioInformeBIR eDominioInformeHijo =
                    Enumerados.ToDominioInformeBIR(objUltraTreeNodeHijo.Key.Split(';')[1]);

                if (this.objBDInterna.GetTipoNodo(iCodigoNodoHijo, eDominioInformeHijo) == Enumerados.TipoNodoArbolInformes.Carpeta)
                {
                    this.DarImagenCarpeta(objUltraTreeNodeHijo);
                    this.setAparienciaHijo(objUltraTreeNodeHijo);
                }
                else
                {
                    this.DarImagenInforme(objUltraTreeNodeHijo);
                }
            }
        }


        /// <summary>
        /// Delegates to the tree control. The setter selects by key, so assigning null throws
        /// NullReferenceException on value.Key.
        /// </summary>
        public UltraTreeNode NodoSeleccionado
        {
            get { return this.objZalvovexUltraTree.GetNodoSeleccionado(); }
            set { this.objZalvovexUltraTree.SetNodoSeleccionado(value.Key); }
        }

        /// <summary>
        /// Opens the report like the menu item, but no handler here catches the exceptions that
        /// AbrirInforme rethrows.
        /// </summary>
        public void DobleClickNodo()
        {
            this.AbrirInforme();
        }

        public void ClickNodo()
        {

        }



        /// <summary>
        /// On any failure it shows a message, logs the key and returns Carpeta, so callers carry on
        /// with a folder instead of failing.
        /// </summary>
        private Enumerados.TipoNodoArbolInformes GetTipoNodo(UltraTreeNode objUltraTreeNode)
        {
            try
            {
                string sClave = objUltraTreeNode.Key;
                string[] arrayClave = sClave.Split(';');
                int iCodigo = Convert.ToInt32(arrayClave[0]);

                Enumerados.DominioInformeBIR eDominioInforme =
                    Enumerados.ToDominioInformeBIR(arrayClave[1]);


                // The type is stored in the database, not in the key.
                return this.objBDInterna.GetTipoNodo(iCodigo, eDominioInforme);
            }
            catch (Exception objException)
            {
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("error al analizar el tipo de nodo"),
                    Regionalizar.traducirTexto("error"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Stop);
                Log.LogException(objException, "No se pudo calcular el tipo de nodo de código " + objUltraTreeNode.Key);
                return Enumerados.TipoNodoArbolInformes.Carpeta;
            }
        }

        /// <summary>
        /// Returns the domain part of the key, without trimming it.
        /// </summary>
        private Enumerados.DominioInformeBIR GetDominio(UltraTreeNode objUltraTreeNode)
        {
            return Enumerados.ToDominioInformeBIR(objUltraTreeNode.Key.Split(';')[1]);
        }

        private void DarImagenCarpeta(UltraTreeNode objUltraTreeNode)
        {
            // Only the collapsed image is set per node; the expanded image comes from the
            // tree-level setting in SetAparienciaArbol.
            objUltraTreeNode.Override.NodeAppearance.Image = IxraRex.Imagenes.GetImagenNodoNoExpandidoArbol();
        }

        private void DarImagenInforme(UltraTreeNode objUltraTreeNode)
        {
            // Leaf image plus a 3 by 5 image size for this node.
            objUltraTreeNode.Override.NodeAppearance.Image = IxraRex.Imagenes.GetImagenHojaArbol();
            objUltraTreeNode.Override.ImageSize = new Size(3, 5);
        }





        public void DragDropIniciado()
        {
            // Starts a Move drag carrying the selected node, and does nothing when no node is
            // selected.
            if(this.NodoSeleccionado != null)
                this.objZalvovexUltraTree.DoDragDrop(this.NodoSeleccionado, 
                    DragDropEffects.Move);
        }

        public void DragDropTerminado(UltraTreeNode objUltraTreeNodeDestino)
        {
            // The destination key is parsed outside the try, so a malformed key throws to the
            // caller without a rollback or a message.
            string sClave = objUltraTreeNodeDestino.Key;
            string[] arrayClave = sClave.Split(';');
            int iCodigo = Convert.ToInt32(arrayClave[0]);

            Enumerados.DominioInformeBIR eDominioInformeBIR =
                Enumerados.ToDominioInformeBIR(arrayClave[1]);


            // This method does not itself call PermiteArrastrarDentro, so the drop rules apply
            // only if the caller checks them before the drop.
            try
            {
                int iCodigoNodoMovido = 
                            Convert.ToInt32(this.NodoSeleccionado.Key.Split(';')[0]);
                Enumerados.DominioInformeBIR eDominioInformeBIRMovido =
                            Enumerados.ToDominioInformeBIR(this.NodoSeleccionado.Key.Split(';')[1]);

                this.objBDInterna.GetConexion().beginTransaction();

                // The database move comes first; the tree changes only if it returns.
                this.objBDInterna.MoverNodoArbolInformes(iCodigoNodoMovido, eDominioInformeBIRMovido,
                    iCodigo, eDominioInformeBIR);
                // The dragged node is cloned, the original is removed, and the clone is added
                // under the destination.
                UltraTreeNode objUltraTreeNodePadreLocal = (UltraTreeNode)this.NodoSeleccionado.Clone();
                this.NodoSeleccionado.Remove();
                objUltraTreeNodeDestino.Nodes.Add(objUltraTreeNodePadreLocal);

                this.objBDInterna.GetConexion().commitTransaction();
            }
            catch (Exception objException)
            {
                // Errors are rolled back, logged and shown with the exception message, and are not
                // rethrown.
                this.objBDInterna.GetConexion().rollbackTransaction();
                Log.LogException(objException);
                ZalvovexMessageBox.Show(objException.Message);
            } 
        }

        /// <summary>
        /// Devuelve true si el nodo actual no es ancestro del nodo destino 
        /// y no es el mismo nodo, de lo contrario devuelve false
        /// </summary>
        /// <param name="objUltraTreeNodeDestino"></param>
        /// <returns></returns>
        public bool PermiteArrastrarDentro(UltraTreeNode objUltraTreeNodeDestino)
        {
            // Compares node references: dropping a node onto itself is refused.
            if(this.NodoSeleccionado == objUltraTreeNodeDestino)
            {
                return false;
            }
            string sClave = objUltraTreeNodeDestino.Key;
            string[] arrayClave = sClave.Split(';');
            int iCodigo = Convert.ToInt32(arrayClave[0]);
            Enumerados.DominioInformeBIR eDominioInformeBIR =
                Enumerados.ToDominioInformeBIR(arrayClave[1]);


            // An Orathor destination is refused before any database query. The domain of the
            // dragged node is not checked.
            if (eDominioInformeBIR == Enumerados.DominioInformeBIR.Orathor)
            {
                return false;
            }

            Enumerados.TipoNodoArbolInformes eTipoNodo =
                this.objBDInterna.GetTipoNodo(iCodigo, eDominioInformeBIR);
            // Only folders can receive a node.
            if (eTipoNodo != Enumerados.TipoNodoArbolInformes.Carpeta)
            {
                return false;
            }


            // Refuses drops into the node's own subtree: dragging folder A onto its grandchild
            // makes IsAncestorOf true and returns false.
            if (this.NodoSeleccionado.IsAncestorOf(objUltraTreeNodeDestino))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Elimina el informe dado su código BIR y Dominio.
        /// Obliga a que el codigo BIR este en el sistema
        /// </summary>
        /// <param name="iCodigo">Código del Informe</param>
        /// <param name="eDominioInformeBIR">Dominio del Informe</param>
        public void EliminarInforme(int iCodigo, Enumerados.DominioInformeBIR eDominioInformeBIR)
        {
            try
            {
                // The template type is read before the report row is deleted.
                Enumerados.TipoPlantilla eTipoPlantillaCodigo =
                            this.objBDInterna.GetTipoPlantillaInforme(iCodigo, eDominioInformeBIR);

                this.objBDInterna.EliminarInforme(iCodigo, eDominioInformeBIR);

                // Only automatic templates are deleted with the report; other template types are
                // left as they are.
                if (eTipoPlantillaCodigo == Enumerados.TipoPlantilla.Automatica)
                {
                    int iCodigoPlantilla = this.objBDInterna.GetCodigoPlantillaInforme(iCodigo, eDominioInformeBIR);
                    this.objBDInterna.EliminarPlantilla(iCodigoPlantilla, Enumerados.TipoPlantilla.Automatica);
                }


                // The main form is then asked to remove the selected tree node; this call passes
                // no code, so it acts on whatever node is selected.
                ORATHOR.Comunicacion.MenuPrincipal
                    .getFormMenuPrincipal().EliminarNodoSeleccionadoArbolInformes();
            }
            catch (Exception objException)
            {
                Log.LogException(objException);
                // Wraps the failure with the code and domain appended, for example
                // "\r\nCódigo=15;Dominio=Personales".
                throw new ZalvovexBIRException(Enumerados.CodigoMensajesErrorBIR.ARBOL_INFORMES_ERROR_ELIMINANDO_INFORME,
                    "\r\nCódigo=" + iCodigo + ";Dominio=" + eDominioInformeBIR.ToString());
            }
        }



        /// <summary>
        /// Renombra el informe dado el código y Dominio
        /// </summary>
        /// <param name="iCodInforme">Código del informe</param>
        /// <param name="eDominioInformeBIR">Dominio del informe</param>
        /// <param name="sNuevoNombre">Nuevo nombre del informe</param>
        public void RenombrarInforme(int iCodInforme, Enumerados.DominioInformeBIR eDominioInformeBIR, string sNuevoNombre)
        {
            // Renames only in the database; the tree node text is not changed here.
            this.objBDInterna.RenombrarInforme(iCodInforme, eDominioInformeBIR, sNuevoNombre);
        }


        /// <summary>
        /// Disables every item of the current menu and does nothing when there is none. The next
        /// CrearContextMenu builds a fresh menu with its own enabled states.
        /// </summary>
        public void DeshabilitarMenu()
        {
            if (this.objContextMenu != null)
            {
                for (int i = 0; i < this.objContextMenu.Items.Count; i++)
                {
                    this.objContextMenu.Items[i].Enabled = false;
                }
            }
        }


        #region [CORE]
        /// <summary>
        /// Gets the instance of the Core ICore, creating it on first use
        /// </summary>
        /// <returns>Core Implementation</returns>
        protected VelvoRia.Core.ICore GetCore()
        {
            // Created lazily, so repeated calls within PermisosInforme reuse one instance until
            // KillCore.
            if (this.objCore == null)
                objCore = CoreFactory.createCore();

            return objCore;
        }

        /// <summary>
        /// Releases the instance of ICore.
        /// </summary>
        protected void KillCore()
        {
            // Disposes the core and clears the field, so the next GetCore creates a new instance.
            if (this.objCore != null)
            {
                objCore.Dispose();
                objCore = null;
            }
        }
        #endregion
    }
}
