using System;
using Infragistics.Win.UltraWinTree;
using WelriTor;
using IxraRex;
using System.Data;
using GarlaVan;
using System.IO;
using BrariTor;



namespace Zalvovex.Interfaces
{
    /// <summary>
    /// Static helpers for UltraTree controls: styling, branch check and visibility, path lookup,
    /// copying and loading from XML or table data.
    /// </summary>
    public class Arbol
    {
       //************************************************************************************************************
       //Métodos usados por diferentes clases************************************************************************
        #region ESTRUCTURA ÁRBOL
        #region ESTÉTICA

        /// <summary>
        /// Método que pone la apariencia de un árbol
        /// </summary>
        public static void SetAparienciaArbol(ref ZalvovexUltraTree objZalvovexUltraTree)
        {
            // Only nodes present when this runs get their images; nodes added later keep the
            // defaults until this is called again.
            objZalvovexUltraTree.NodeConnectorStyle = NodeConnectorStyle.Solid;
            objZalvovexUltraTree.ShowRootLines = false;
            objZalvovexUltraTree.Override.ShowExpansionIndicator = ShowExpansionIndicator.CheckOnDisplay;
            objZalvovexUltraTree.Appearance.ImageBackground = IxraRex.Imagenes.GetImagenFondoArbol();
            objZalvovexUltraTree.Override.ExpandedNodeAppearance.Image = IxraRex.Imagenes.GetImagenNodoExpandidoArbol();
            foreach (UltraTreeNode objUltraTreeNode in objZalvovexUltraTree.Nodes)
            {
                // Nodes with children get the collapsed image and are walked recursively; leaves
                // get the leaf image at a fixed 3 by 5 size.
                if (objUltraTreeNode.HasNodes)
                {
                    objUltraTreeNode.Override.NodeAppearance.Image = IxraRex.Imagenes.GetImagenNodoNoExpandidoArbol();
                    setAparienciaHijo(objUltraTreeNode);
                }
                else
                {
                    objUltraTreeNode.Override.NodeAppearance.Image = IxraRex.Imagenes.GetImagenHojaArbol();
                    objUltraTreeNode.Override.ImageSize = new System.Drawing.Size(3, 5);

                }
            }
        }

        /// <summary>
        /// Método que pone la apariencia de un árbol
        /// </summary>
        public static void SetAparienciaArbol(ref UltraTree objUltraTree)
        {
            // Same styling as the ZalvovexUltraTree overload, for a plain UltraTree.
            objUltraTree.NodeConnectorStyle = NodeConnectorStyle.Solid;
            objUltraTree.ShowRootLines = false;
            objUltraTree.Override.ShowExpansionIndicator = ShowExpansionIndicator.CheckOnDisplay;
            objUltraTree.Appearance.ImageBackground = IxraRex.Imagenes.GetImagenFondoArbol();
            objUltraTree.Override.ExpandedNodeAppearance.Image = IxraRex.Imagenes.GetImagenNodoExpandidoArbol();
            foreach (UltraTreeNode objUltraTreeNode in objUltraTree.Nodes)
            {
                if (objUltraTreeNode.HasNodes)
                {
                    objUltraTreeNode.Override.NodeAppearance.Image = IxraRex.Imagenes.GetImagenNodoNoExpandidoArbol();
                    setAparienciaHijo(objUltraTreeNode);
                }
                else
                {
                    objUltraTreeNode.Override.NodeAppearance.Image = IxraRex.Imagenes.GetImagenHojaArbol();
                    objUltraTreeNode.Override.ImageSize = new System.Drawing.Size(3, 5);

                }
            }
        }

        /// <summary>
        /// Método que pone la apariencia de un árbol
        /// </summary>
        private static void setAparienciaHijo(UltraTreeNode objUltraTreeNode)
        {
            // Recursive walk below the roots, with the same rule: branch image for nodes with
            // children, 3 by 5 leaf image otherwise.
            foreach (UltraTreeNode objUltraTreeNodeHijo in objUltraTreeNode.Nodes)
            {
                if (objUltraTreeNodeHijo.HasNodes)
                {
                    objUltraTreeNodeHijo.Override.NodeAppearance.Image = IxraRex.Imagenes.GetImagenNodoNoExpandidoArbol();
                    setAparienciaHijo(objUltraTreeNodeHijo);
                }
                else
                {
                    objUltraTreeNodeHijo.Override.NodeAppearance.Image = IxraRex.Imagenes.GetImagenHojaArbol();
                    objUltraTreeNodeHijo.Override.ImageSize = new System.Drawing.Size(3, 5);
                }
            }
        }

        #endregion ESTÉTICA

        #region TRATAR HIJOS y PADRES
        #region CHECK

        /// <summary>
        /// Método que marca o desmarca el check de un nodo y de todos sus hijos
        /// </summary>
        /// <param name="objUltraTreeNode">Nodo desde el que parte el tratamiento</param>
        /// <param name="bActivar">Marcar o desmarcar el check de los nodos</param>
        public static void ActuarSobreRamaCheck(UltraTreeNode objUltraTreeNode, bool bActivar)
        {
            // Sets the node and every descendant to the same state, depth first; there is no
            // Indeterminate result here. Use ActuarSobreRamaPadreCheck afterwards to bring the
            // ancestors in line.
            if (bActivar)
            {
                objUltraTreeNode.CheckedState = System.Windows.Forms.CheckState.Checked;
                foreach (UltraTreeNode objUltraTreeNodeHijo in objUltraTreeNode.Nodes)
                {
                    ActuarSobreRamaCheck(objUltraTreeNodeHijo, true);
                }
            }
            else
            {
                objUltraTreeNode.CheckedState = System.Windows.Forms.CheckState.Unchecked;
                foreach (UltraTreeNode objUltraTreeNodeHijo in objUltraTreeNode.Nodes)
                {
                    ActuarSobreRamaCheck(objUltraTreeNodeHijo, false);
                }
            }
        }
        #endregion CHECK

        #region VISIBLE

        /// <summary>
        /// Método que activa o desactiva la visibilidad de un nodo y de todos sus hijos
        /// </summary>
        /// <param name="objUltraTreeNode">Nodo desde el que parte el tratamiento</param>
        /// <param name="bActivar">Activar o desactivar la visibilidad de los nodos</param>
        public static void ActuarSobreRamaVisible(UltraTreeNode objUltraTreeNode, bool bActivar)
        {
            // Sets visibility on the node and its whole subtree; ancestors are not touched.
            if (bActivar)
            {
                objUltraTreeNode.Visible = true;
                foreach (UltraTreeNode objUltraTreeNodeHijo in objUltraTreeNode.Nodes)
                {
                    ActuarSobreRamaVisible(objUltraTreeNodeHijo, true);
                }
            }
            else
            {
                objUltraTreeNode.Visible = false;
                foreach (UltraTreeNode objUltraTreeNodeHijo in objUltraTreeNode.Nodes)
                {
                    ActuarSobreRamaVisible(objUltraTreeNodeHijo, false);
                }
            }
        }

        #endregion VISIBLE

        #region PADRE
        #region CHECK

        /// <summary>
        /// Método que comprueba el check de el padre según sus hijos
        /// </summary>
        public static void ActuarSobreRamaPadreCheck(UltraTreeNode objUltraTreeNodeHijo)
        {
            // Walks up from the node to the root. At each level the parent becomes Unchecked when
            // no sibling is Checked, Checked when all are, and Indeterminate otherwise. Example: 2
            // of 3 siblings checked gives Indeterminate. Siblings in Indeterminate state count as
            // not checked.
            if (objUltraTreeNodeHijo.Parent != null)
            {
                // The count is taken over the siblings of objUltraTreeNodeHijo, which are the
                // parent's children; it is computed twice per level.
                if (NumHijosActivadosEnRamaCheck(objUltraTreeNodeHijo) == 0)
                {
                    objUltraTreeNodeHijo.Parent.CheckedState = System.Windows.Forms.CheckState.Unchecked;
                }
                else if (NumHijosActivadosEnRamaCheck(objUltraTreeNodeHijo) == objUltraTreeNodeHijo.Parent.Nodes.Count)
                {
                    objUltraTreeNodeHijo.Parent.CheckedState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    objUltraTreeNodeHijo.Parent.CheckedState = System.Windows.Forms.CheckState.Indeterminate;
                }
                ActuarSobreRamaPadreCheck(objUltraTreeNodeHijo.Parent);
            }
        }

        #endregion CHECK

        #region VISIBLE

        /// <summary>
        /// Método que comprueba la visibilidad de el padre según sus hijos
        /// </summary>
        public static void ActuarSobreRamaPadreVisible(UltraTreeNode objUltraTreeNodeHijo)
        {
            // A parent stays visible while at least one of its children is visible and is hidden
            // when none is; this repeats up to the root.
            if (objUltraTreeNodeHijo.Parent != null)
            {
                if (NumHijosActivadosEnRamaVisible(objUltraTreeNodeHijo) == 0)
                {
                    objUltraTreeNodeHijo.Parent.Visible = false;
                }
                else
                {
                    objUltraTreeNodeHijo.Parent.Visible = true;
                }
                ActuarSobreRamaPadreVisible(objUltraTreeNodeHijo.Parent);
            }
        }

        #endregion VISIBLE
        #endregion PADRE

        /// <summary>
        /// Método que devuelve el número opciones raìz que están visibles
        /// </summary>
        /// <param name="objUltraTree">Árbol sobre le que se quiere trabajar</param>
        /// <returns>Número de opciones raiz activadas</returns>
        public static int NumOpcionesRaizActivadasVisible(UltraTree objUltraTree)
        {
            // A null tree returns -1 so callers can tell it apart from a tree with no visible
            // roots.
            if (objUltraTree == null)
                return -1;
            int iActivadas = 0;
            foreach (UltraTreeNode objUltraTreeNodeRaiz in objUltraTree.Nodes)
            {
                if (objUltraTreeNodeRaiz.Visible)
                    iActivadas++;
            }
            return iActivadas;
        }

        /// <summary>
        /// Método que devuelve el número de hijos activados en la rama de un nodo con el check
        /// </summary>
        /// <param name="objUltraTreeNode">Nodo sobre el que se quiere trabajar</param>
        /// <returns>Número de hijos activados en la rama del nodo</returns>
        public static int NumHijosActivadosEnRamaCheck(UltraTreeNode objUltraTreeNode)
        {
            // Counts the siblings of the node, the node itself included, that are Checked. A node
            // with no parent returns -1.
            if (objUltraTreeNode.Parent == null)
                return -1;
            int iActivadas = 0;
            UltraTreeNode objUltraTreeHermanoMayor = objUltraTreeNode.Parent;
            foreach (UltraTreeNode objUltraTreeNodeHermano in objUltraTreeHermanoMayor.Nodes)
            {
                if (objUltraTreeNodeHermano.CheckedState == System.Windows.Forms.CheckState.Checked)
                    iActivadas++;
            }
            return iActivadas;
        }

        /// <summary>
        /// Método que devuelve el número de hijos activados en la rama de un nodo visible
        /// </summary>
        /// <param name="objUltraTreeNode">Nodo sobre el que se quiere trabajar</param>
        /// <returns>Número de hijos activados en la rama del nodo</returns>
        public static int NumHijosActivadosEnRamaVisible(UltraTreeNode objUltraTreeNode)
        {
            // Counts the siblings of the node, the node itself included, that are visible. A node
            // with no parent returns -1.
            if (objUltraTreeNode.Parent == null)
                return -1;
            int iActivadas = 0;
            UltraTreeNode objUltraTreeHermanoMayor = objUltraTreeNode.Parent;
            foreach (UltraTreeNode objUltraTreeNodeHermano in objUltraTreeHermanoMayor.Nodes)
            {
                if (objUltraTreeNodeHermano.Visible)
                    iActivadas++;
            }
            return iActivadas;
        }

        /// <summary>
        /// Método que activa un nodo con el check 
        /// </summary>
        /// <param name="sRuta">Ruta del nodo que se quiere activar</param>
        /// <param name="objUltraTreeNode">Nodo sobre el que se quiere trabajar</param>
        /// <param name="cSeparador">Char separador </param>
        public static void ActivarNodoCheck(string sRuta, UltraTreeNode objUltraTreeNode, char cSeparador)
        {
            // An empty path or a lone separator means the current node is the target. Example:
            // "A@B" with '@' checks child B of child A. Matching uses Text, not Key, and stops at
            // the first child with that text. A path with no match changes nothing.
            if (sRuta == "" || sRuta == "@")
            {
                objUltraTreeNode.CheckedState = System.Windows.Forms.CheckState.Checked;
                return;
            }
            //separo la primera rama del resto
            string[] sRutaPartida = sRuta.Split(cSeparador);
            string sRutaActual = sRutaPartida[0];
            // Only the first separator is cut; the rest of the path goes on to the matching child.
            int iIndice = sRuta.IndexOf(cSeparador);
            string sRutaSiguiente;
            if (iIndice == -1)
            {
                sRutaSiguiente = "";
            }
            else
                sRutaSiguiente = sRuta.Substring(iIndice + 1);
            //tratamiento de ramas
            foreach (UltraTreeNode objUltraTreeNodeHijo in objUltraTreeNode.Nodes)
            {
                if (objUltraTreeNodeHijo.Text.Equals(sRutaActual))
                {
                    ActivarNodoCheck(sRutaSiguiente, objUltraTreeNodeHijo, cSeparador);
                    return;
                }
            }
        }

        /// <summary>
        /// Método que hace visible un nodo
        /// </summary>
        /// <param name="sRuta">Ruta del nodo que se quiere activar</param>
        /// <param name="objUltraTreeNode">Nodo sobre el que se quiere trabajar</param>
        /// <param name="cSeparador">Char separador </param>
        private void ActivarNodoVisible(string sRuta, UltraTreeNode objUltraTreeNode, char cSeparador)
        {
            // Same path walk as ActivarNodoCheck, but it sets only the target node visible; its
            // ancestors keep their state.
            if (sRuta == "" || sRuta == "@")
            {
                objUltraTreeNode.Visible = true;
                return;
            }
            //separo la primera rama del resto
            string[] sRutaPartida = sRuta.Split(cSeparador);
            string sRutaActual = sRutaPartida[0];
            int iIndice = sRuta.IndexOf(cSeparador);
            string sRutaSiguiente;
            if (iIndice == -1)
            {
                sRutaSiguiente = "";
            }
            else
                sRutaSiguiente = sRuta.Substring(iIndice + 1);
            //tratamiento de ramas
            foreach (UltraTreeNode objUltraTreeNodeHijo in objUltraTreeNode.Nodes)
            {
                if (objUltraTreeNodeHijo.Text.Equals(sRutaActual))
                {
                    ActivarNodoVisible(sRutaSiguiente, objUltraTreeNodeHijo, cSeparador);
                    return;
                }
            }
        }

        /// <summary>
        /// Método que copia un árbol sobre otro
        /// </summary>
        /// <param name="objUltraTreeOrigen">Árbol a partir del que se quiere realizar la copia</param>
        /// <param name="objUltraTreeDestino">Árbol clonado</param>
        public static void CopiarArbol(UltraTree objUltraTreeOrigen, ref UltraTree objUltraTreeDestino)
        {
            // A null destination gets a new tree; otherwise its existing nodes are removed first,
            // so the result holds only the cloned roots.
            if (objUltraTreeDestino == null)
            {
                objUltraTreeDestino = new UltraTree();
            }
            else
            {
                objUltraTreeDestino.Nodes.Clear();
            }
            foreach (UltraTreeNode objUltraTreeNode in objUltraTreeOrigen.Nodes)
            {
                // Each root is cloned, so the destination gets its own node instances rather than
                // the source nodes.
                objUltraTreeDestino.Nodes.Add((UltraTreeNode)objUltraTreeNode.Clone());
            }
        }

        /// <summary>
        /// Busca un nodo en el árbol y si lo encuentra lo devuelve
        /// </summary>
        /// <param name="sRuta">Ruta del nodo que queremos buscar</param>
        /// <param name="objUltraTree">Árbol</param>
        /// <returns>Nodo buscado</returns>
        public static UltraTreeNode BuscarNodo(string sRuta, UltraTree objUltraTree)
        {
            //separo la primera rama del resto
            string[] sRutaPartida = sRuta.Split('@');
            // The path is expected to start with '@': the root name is taken from index 1, the
            // text after the first '@'. Example: "@A@B" looks for root "A" and then goes on with
            // "A@B".
            if (sRutaPartida.Length == 0)
                return new UltraTreeNode();
            string sRutaActual = sRutaPartida[1];
            int iIndice = sRuta.IndexOf('@');
            string sRutaSiguiente;
            if (iIndice == -1)
            {
                sRutaSiguiente = "";
            }
            else
                sRutaSiguiente = sRuta.Substring(iIndice + 1);

            //busco la rama a la que tiene que ir
            foreach (UltraTreeNode objUltraTreeNodeHijo in objUltraTree.Nodes)
            {
                if (objUltraTreeNodeHijo.Text.Equals(sRutaActual))
                    return BuscarNodo(sRutaSiguiente, objUltraTreeNodeHijo);
            }
            // When no node matches, a new, detached empty node is returned rather than null.
            return new UltraTreeNode();
        }

        /// <summary>
        /// Busca un nodo en el árbol y si lo encuentra lo devuelve
        /// </summary>
        /// <param name="sRuta">Ruta del nodo que queremos buscar</param>
        /// <param name="objUltraTreeNode">Árbol</param>
        /// <returns>Nodo buscado</returns>
        private static UltraTreeNode BuscarNodo(string sRuta, UltraTreeNode objUltraTreeNode)
        {
            // The node-level search takes over the rest of the path, which still starts with the
            // current node's text. A split into three parts, as in "B@@", or a single name, as in "B",
            // ends the search at the current node.
            if (sRuta == "" || sRuta == "@")
            {
                return objUltraTreeNode;
            }

            //separo la primera rama del resto
            string[] sRutaPartida = sRuta.Split('@');
            if (sRutaPartida.Length == 3 || sRutaPartida.Length == 1)
            {
                return objUltraTreeNode;
            }
            // Index 1 is the name after the current node's text, so one level is consumed per
            // call.
            string sRutaActual = sRutaPartida[1];
            int iIndice = sRuta.IndexOf('@');
            string sRutaSiguiente;
            if (iIndice == -1)
            {
                sRutaSiguiente = "";
            }
            else
                sRutaSiguiente = sRuta.Substring(iIndice + 1);

            //busco la rama a la que tiene que ir
            foreach (UltraTreeNode objUltraTreeNodeHijo in objUltraTreeNode.Nodes)
            {
                if (objUltraTreeNodeHijo.Text.Equals(sRutaActual))
                {
                    return BuscarNodo(sRutaSiguiente, objUltraTreeNodeHijo);
                }
            }
            return new UltraTreeNode();
        }

        /// <summary>
        /// Hides every node of the tree, roots and descendants.
        /// </summary>
        public static void HacerInvisibleArbol(UltraTree objUltraTree)
        {
            foreach (UltraTreeNode objUltraTreeNode in objUltraTree.Nodes)
            {
                HacerInvisibleRama(objUltraTreeNode);
            }
        }

        private static void HacerInvisibleRama(UltraTreeNode objUltraTreeNode)
        {
            objUltraTreeNode.Visible = false;
            foreach (UltraTreeNode objUltraTreeNodeHijo in objUltraTreeNode.Nodes)
            {
                HacerInvisibleRama(objUltraTreeNodeHijo);
            }
        }
        #endregion ESTRUCTURA ÁRBOL

        #region XML

    /// <summary>
    /// Método que llena un ultratree con datos extraídos de un Xml
    /// </summary>
    /// <param name="sRutaFicheroEsquemaXml">Ruta del esquema que siguen los archivos de dias festivos</param>
    /// <param name="sRutaFicheroXml">Ruta del archivo con los días festivos</param>
        public static DataSet CargarArbolDesdeXml(ref ZalvovexUltraTree objZalvovexUltraTree, string sRutaFicheroEsquemaXml, string sRutaFicheroXml)
        {
            // The tree must exist; it is filled in place and the loaded DataSet is returned.
            if (objZalvovexUltraTree == null)
                throw new AlnoTraException(AlnoTraException.ArbolNulo);

            DataSet objDataSet = new DataSet();
            //compruebo que existan y los cargo
            if (!System.IO.File.Exists(sRutaFicheroEsquemaXml))
                throw new AlnoTraException(AlnoTraException.ArbolErrorCargaXml, "\r\nEl fichero " + sRutaFicheroEsquemaXml + " no existe");
            if (!System.IO.File.Exists(sRutaFicheroXml))
                throw new AlnoTraException(AlnoTraException.ArbolErrorCargaXml, "\r\nEl fichero " + sRutaFicheroXml + " no existe");

            // The schema is read before the data so column types come from the schema and not from
            // inference.
            objDataSet.ReadXmlSchema(sRutaFicheroEsquemaXml);
            objDataSet.ReadXml(sRutaFicheroXml);

            // The tree is filled before the primary key is set, so duplicate Codigo values are
            // only rejected at this point, after nodes were already added.
            CargarArbolDesdeXml(ref objZalvovexUltraTree, objDataSet);
            //creo la PrimaryKey
            DataColumn[] objDataColumns = new DataColumn[1];
            // Codigo becomes the key of the first table; the stream overload does not set this
            // key.
            objDataColumns[0] = objDataSet.Tables[0].Columns["Codigo"];
            objDataSet.Tables[0].PrimaryKey = objDataColumns;
            return objDataSet;
        }

        /// <summary>
        /// Método que llena un ultratree con datos extraídos de un MemoryStream
        /// </summary>
        public static DataSet CargarArbolDesdeXml(ref ZalvovexUltraTree objZalvovexUltraTree, MemoryStream objMemoryStreamEsquema, MemoryStream objMemoryStreamDatos)
        {
            if (objZalvovexUltraTree == null)
                throw new AlnoTraException(AlnoTraException.ArbolNulo);

            DataSet objDataSet = new DataSet();
            //compruebo que existan y los cargo
            if (!objMemoryStreamEsquema.CanRead)
                throw new AlnoTraException(AlnoTraException.ArbolErrorCargaXml, "\r\nEl flujo de datos del esquema xml está cerrado");
            if (!objMemoryStreamDatos.CanRead)
                throw new AlnoTraException(AlnoTraException.ArbolErrorCargaXml, "\r\nEl flujo de datos de los datos xml está cerrado");

            //Vuelvo al inicio de los flujos para asegurarme que están disponibles
            objMemoryStreamEsquema.Position = 0;
            objMemoryStreamDatos.Position = 0;
            //Cargo los datos
            objDataSet.ReadXmlSchema(objMemoryStreamEsquema);
            objDataSet.ReadXml(objMemoryStreamDatos);

            CargarArbolDesdeXml(ref objZalvovexUltraTree, objDataSet);

            return objDataSet;
        }

        /// <summary>
        /// Método auxiliar para el tratamiento del xml
        /// </summary>
        private static void CargarArbolDesdeXml(ref ZalvovexUltraTree objZalvovexUltraTree, DataSet objDataSet)
        {
            try
            {
                UltraTreeNode objNuevoNodo;
                UltraTreeNode objUltraTreeNodeEncontrado;
                // Rows must come parent first: a parent is found by Key only among nodes added
                // earlier. A CodigoPadre of 0 makes the row a root. Any other parent not yet
                // loaded raises ArbolErrorCarga with the row's data. A CodigoPadre that is not
                // numeric fails the conversion and ends as ArbolErrorCargaXml.
                foreach (DataRow objDataRow in objDataSet.Tables[0].Rows)
                {
                    objNuevoNodo = new UltraTreeNode(Convert.ToString(objDataRow["Codigo"]), Convert.ToString(objDataRow["Descripcion"]));
                    objUltraTreeNodeEncontrado = objZalvovexUltraTree.GetNodeByKey(Convert.ToString(objDataRow["CodigoPadre"]));
                    if (objUltraTreeNodeEncontrado != null)
                    {
                        objUltraTreeNodeEncontrado.Nodes.Add(objNuevoNodo);
                    }
                    //está colgado del nodo raiz, lo añado al árbol
                    else if (Convert.ToInt32(objDataRow["CodigoPadre"]) == 0)
                    {
                        objZalvovexUltraTree.Nodes.Add(objNuevoNodo);
                    }
                    else
                    {
                        throw new AlnoTraException(AlnoTraException.ArbolErrorCarga,
                            "\r\nDatos del nodo que provocó la excepción:\r\nCódigo: " + objDataRow["Codigo"] +
                            "\r\nCódigo del padre: " + objDataRow["CodigoPadre"] +
                            "\r\nDescripción: " + objDataRow["Descripcion"]);
                    }
                }
            }
            catch (ZalvovexException objE)
            {
                Log.LogException(objE);
                throw objE;
            }
            catch (Exception objE)
            {
                Log.LogException(objE);
                throw new AlnoTraException(AlnoTraException.ArbolErrorCargaXml);
            }
        }

     
        #endregion XML


        #region GENERACION DESDE TABLA

        /// <summary>
        /// Método que carga los nodos hijo de una rama de un árbol
        /// </summary>
        private static void CargarNodosHijo(ref UltraTreeNode objUltraTreeNodePadre, DataTable objDataTableArbol)
        {
            //busco todos los hijos del mismo
            long lPadre = Convert.ToInt64(objUltraTreeNodePadre.Key);
            // Children are added ordered by Codigo, and each child's own children are loaded
            // recursively before the next sibling.
            DataRow[] objDataRowHijos = objDataTableArbol.Select("CodigoPadre=" + lPadre, "Codigo");
            foreach (DataRow objDataRowHijo in objDataRowHijos)
            {
                UltraTreeNode objUltraTreeNodeHijo;
                objUltraTreeNodeHijo = objUltraTreeNodePadre.Nodes.Add(Convert.ToString(objDataRowHijo["Codigo"]), Convert.ToString(objDataRowHijo["Descripcion"]));
                CargarNodosHijo(ref objUltraTreeNodeHijo, objDataTableArbol);
            }
        }

        #endregion GENERACION DESDE TABLA

        #region UTIL

        /// <summary>
        /// Método que devuelve el primer código libre de la tabla, no busca lagunas
        /// </summary>
        public static int GetCodNuevoElemento(DataSet objDataSetArbol)
        {
            try
            {
                // Max of Codigo plus one, so gaps are never reused. Example: codes 1, 2 and 7 give
                // 8. An empty table yields DBNull, which cannot be converted and ends as
                // NoCodigoLibre.
                object objMaximo = objDataSetArbol.Tables[0].Compute("Max(Codigo)", "");
                return Convert.ToInt32(objMaximo) + 1;
            }
            catch (Exception objE)
            {
                Log.LogException(objE);
                throw new AlnoTraException(AlnoTraException.NoCodigoLibre);
            }
        }
        #endregion UTIL


        #endregion Métodos usados por diferentes clases
        //***************************************************************************************************************

    }
}
