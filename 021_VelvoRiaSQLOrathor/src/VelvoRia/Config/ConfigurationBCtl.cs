/*
 * Loads the menu and palette settings once at start-up into static collections that other code
 * reads through the public properties. OnApplicationStart checks that menuBCtl.xml and Paletas.xml
 * exist under the configuration root. It then builds the module tree from the first file,
 * gathering each leaf's Tag as a permission. Finally it reads the estilo and diccionario elements
 * from the second file. Each loader replaces its collection before reading. Any failure while
 * loading surfaces as the same exception as a missing file.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;

using System.IO;
using System.Collections.Generic;
using BrariTor;
using VelvoRia.Utils.WCF;

namespace VelvoRia.Config
{
    public class ConfigurationBCtl
    {
        /// <summary>
        /// Element and attribute names looked up in Paletas.xml.
        /// </summary>
        const string ESTILO = "estilo";
        const string DICCIONARIO = "diccionario";
        const string TAG = "tag";
        const string DEBUG = "debug";
        
        /// <summary>
        /// Tags of leaf menu nodes in document order; a leaf without Tag adds an empty string, and
        /// repeated tags are kept.
        /// </summary>
        private static List<string> _permisos;
        /// <summary>
        /// Keyed by each Modulo element's Tag; a repeated Tag makes Dictionary.Add throw, which
        /// OnApplicationStart reports as its generic error.
        /// </summary>
        private static Dictionary<string, NodoInfoBCtl> _modulos;
        private static List<RecursoEstiloBCtl> _estilos;
        private static List<RecursoBCtl> _recursos;

        /// <summary>
        /// The setters let other code replace a loaded collection wholesale.
        /// </summary>
        public static List<string> Permisos
        {
            get { return _permisos; }
            set { _permisos = value; }
        }
        public static Dictionary<string, NodoInfoBCtl> Modulos
        {
            get { return _modulos; }
            set { _modulos = value; }
        }
        public static List<RecursoEstiloBCtl> Estilos
        {
            get { return _estilos; }
            set { _estilos = value; }
        }
        public static List<RecursoBCtl> Recursos
        {
            get { return _recursos; }
            set { _recursos = value; }
        }

        public static void OnApplicationStart()
        {
            string menuFile = string.Empty;
            string paletaFile = string.Empty;

            // The file names are joined to the configuration root with a backslash.
            menuFile = Configuration.getConfigRoot() + "\\menuBCtl.xml";
            paletaFile = Configuration.getConfigRoot() + "\\Paletas.xml";

            if (System.IO.File.Exists(menuFile) && System.IO.File.Exists(paletaFile))
            {
                try
                {
                    // The three loads run in this order and each parses its file afresh. If one
                    // throws, the collections of the later loads keep whatever they held before.
                    loadMenu(menuFile);
                    loadEstilos(paletaFile);
                    loadRecusosPaleta(paletaFile);
                }
                catch (Exception)
                {
                    // The original exception is not attached, so a bad attribute or a duplicate
                    // tag gives the same message as a missing file.
                    throw new Exception("No se encontraron los archivos de configuracion necesarios.");
                }
            }
            else
            {
                throw new Exception("No se encontraron los archivos de configuracion necesarios.");
            }
        }

        private static void loadMenu(string path)
        {
            XmlDocument XmlDoc = new XmlDocument();
            _modulos = new Dictionary<string, NodoInfoBCtl>();
            _permisos = new List<string>();

            // The list returned by GetElementsByTagName is live, so asking for it before Load
            // still yields the Modulo elements the load brings in, at any depth.
            XmlNodeList nodos = XmlDoc.GetElementsByTagName("Modulo");
            XmlDoc.Load(path);

            for (int x = 0; x < nodos.Count; x++)
            {
                XmlNode node = nodos[x];
                XmlAttribute attTag = node.Attributes["Tag"];
                if (node.ChildNodes != null)
                {
                    NodoInfoBCtl modulo = readChildNodes(null, node);
                    // A Modulo without Tag throws here. One without a Name attribute is stored
                    // with a null value, because createNodo returns null.
                    _modulos.Add(attTag.Value, modulo);
                }
            }

        }

        /// <summary>
        /// Builds a node for nodoAct and, when it has any child nodes, recurses into each child
        /// element named Nodo and adds the results to Hijos. A node with no child nodes at all is a
        /// leaf, and its Tag becomes a permission. For example, Modulo Tag=A holding one empty Nodo
        /// Tag=B gives A with one child B, and adds B to the permissions. A node whose only
        /// children are comments is not a leaf and adds nothing.
        /// </summary>
        private static NodoInfoBCtl readChildNodes(NodoInfoBCtl modulo, XmlNode nodoAct)
        {
            NodoInfoBCtl nodoModulo = null;

            if (nodoAct.ChildNodes.Count > 0)
            {
                // If nodoAct has no Name this is null, and the first Nodo child then throws on
                // Hijos.Add.
                nodoModulo = createNodo(nodoAct);

                for (int i = 0; i < nodoAct.ChildNodes.Count; i++)
                {
                    XmlNode node = nodoAct.ChildNodes[i];
                    if (node.LocalName == "Nodo")
                    {
                        NodoInfoBCtl nodoHijo = readChildNodes(nodoModulo, node);
                        // nodoHijo is null when the child has no Name; it is added as null.
                        nodoModulo.Hijos.Add(nodoHijo);
                    }
                }
            }
            else
            {
                nodoModulo = createNodo(nodoAct);
                addPermiso(nodoAct);
            }
            return nodoModulo;
        }


        private static void addPermiso(XmlNode nodoAct)
        {
            XmlAttribute attTag = nodoAct.Attributes["Tag"];
            string tag = attTag == null ? string.Empty : attTag.Value;
            _permisos.Add(tag);
        }

        /// <summary>
        /// Returns null when the Name attribute is absent; otherwise Nivel is always 0 and missing
        /// Tag or Img become empty strings.
        /// </summary>
        private static NodoInfoBCtl createNodo(XmlNode xmlNode)
        {
            NodoInfoBCtl newNodo = null;
            XmlAttribute attName = xmlNode.Attributes["Name"];
            XmlAttribute attTag = xmlNode.Attributes["Tag"];
            XmlAttribute attImg = xmlNode.Attributes["Img"];
            XmlAttribute attIsMult = xmlNode.Attributes["Multiple"];

            if (attName != null)
            {
                newNodo = new NodoInfoBCtl();
                newNodo.Nivel = 0;
                newNodo.Descripcion = attName.Value;
                newNodo.Tag = attTag == null ? string.Empty : attTag.Value;
                newNodo.Extra = attImg == null ? string.Empty : attImg.Value;
                // Convert.ToBoolean accepts only true or false in any letter case, so a value such
                // as 1 throws FormatException.
                newNodo.IsMultiple = attIsMult != null && Convert.ToBoolean(attIsMult.Value);
            }
            return newNodo;
        }

        /// <summary>
        /// Reads each estilo element with its child palettes. Tag and visible_name are required and
        /// each child must carry a tag attribute; comment children are skipped, but a text child has
        /// no attributes and throws.
        /// </summary>
        private static void loadEstilos(string path)
        {
            XmlDocument XmlDoc = new XmlDocument();
            _estilos = new List<RecursoEstiloBCtl>();
            // Live list again, so it is filled by the Load that follows.
            XmlNodeList nodos = XmlDoc.GetElementsByTagName(ESTILO);
            XmlDoc.Load(path);

            for (int x = 0; x < nodos.Count; x++)
            {
                XmlNode node = nodos[x];
                RecursoEstiloBCtl estilo = new RecursoEstiloBCtl();
                estilo.Tag = node.Attributes[TAG].Value;
                estilo.Name = node.Attributes["visible_name"].Value;
                estilo.IsRandom = false;
                if (node.ChildNodes != null)
                {
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        if (childNode.NodeType == XmlNodeType.Comment) continue;
                        RecursoEstiloBCtl paleta = new RecursoEstiloBCtl();
                        paleta.Tag = childNode.Attributes[TAG].Value;
                        // A palette has no visible name of its own, so its tag serves as both.
                        paleta.Name = paleta.Tag;
                        paleta.IsRandom = false;
                        estilo.Paletas.Add(paleta);
                    }
                }
                _estilos.Add(estilo);
            }
        }

        /// <summary>
        /// Reads each diccionario element into a RecursoBCtl whose Descripcion is its tag, with one
        /// child RecursoBCtl per non-comment child node. Each child must carry a tag attribute; a
        /// text child has no attributes and throws.
        /// </summary>
        private static void loadRecusosPaleta(string path)
        {
            XmlDocument XmlDoc = new XmlDocument();
            _recursos = new List<RecursoBCtl>();
            XmlNodeList nodos = XmlDoc.GetElementsByTagName(DICCIONARIO);
            XmlDoc.Load(path);

            for (int x = 0; x < nodos.Count; x++)
            {
                XmlNode node = nodos[x];
                RecursoBCtl recurso = new RecursoBCtl(string.Empty);
                recurso.Descripcion = node.Attributes[TAG].Value;
                if (node.ChildNodes != null)
                {
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        if (childNode.NodeType != XmlNodeType.Comment)
                        {
                            RecursoBCtl paleta = new RecursoBCtl(string.Empty);
                            paleta.Descripcion = childNode.Attributes[TAG].Value;
                            recurso.Diccionarios.Add(paleta);
                        }
                    }
                }
                _recursos.Add(recurso);
            }
        }

        /// <summary>
        /// Reads elements named by tag into the caller's list, which is appended to and not
        /// cleared. Each element's children go into a new Paletas or Diccionarios list, chosen by
        /// isEstilo. Comment children are not skipped here, so a comment or text child throws
        /// because it has no attributes.
        /// </summary>
        private static void loadInternal(string path, List<RecursoBCtl> list, bool isEstilo, string tag)
        {
            XmlDocument XmlDoc = new XmlDocument();
            XmlNodeList nodos = XmlDoc.GetElementsByTagName(tag);
            XmlDoc.Load(path);
            for (int x = 0; x < nodos.Count; x++)
            {
                XmlNode node = nodos[x];
                RecursoBCtl recurso = new RecursoBCtl(node.Attributes[TAG].Value);
                if (isEstilo) recurso.Paletas = new List<RecursoBCtl>();
                else recurso.Diccionarios = new List<RecursoBCtl>();

                if (node.ChildNodes != null)
                {
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        if (isEstilo) recurso.Paletas.Add(new RecursoBCtl(childNode.Attributes[TAG].Value));
                        else recurso.Diccionarios.Add(new RecursoBCtl(childNode.Attributes[TAG].Value));
                    }
                }
                list.Add(recurso);
            }
        }

    }
}
