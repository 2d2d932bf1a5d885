/*
 * Edits one role: its code, description, "S"/"N" flags for report and folder actions and menu
 * customization, and the screens it may open. The screen tree is built from the left-menu XML
 * file, with each node's Key set to its dotted level and its Tag to a window code. A copy of the
 * report tree, loaded from the main database, is added below it, and those nodes get their tags
 * from getIdInformes. objectToScreen copies a loaded role into the controls and ticks the matching
 * nodes, and screenToObject turns the controls and checked nodes back into the role. F2 then
 * writes or updates the role through the core factory.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using WelriTor;
using VelvoRia.Config;
using VelvoRia.Config.Encrypters;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.WinForms.Util;
using Zalvovex.TiposDatos;
using Infragistics.Win.UltraWinTree;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces;
using GeneradorInformes.LogicaNegocio;
using BrariTor;
using Zalvovex.Interfaces.Util;
using Interfaces = Zalvovex.Interfaces;
using ORATHOR.Comunicacion;


namespace VelvoRia.WinForms.Seguridad.Ficheros.Grupos
{
    public class RolesEditForm : FormKey, IScreenId
    {
        /// <summary>
        /// Role being edited. For a new role it stays null until screenToObject creates it through
        /// the core factory.
        /// </summary>
        private RolOrathor rol;
        private ICore coreFactory = CoreFactory.createCore();
        /// <summary>
        /// Permissions read by the editing constructor; when not null they replace rol.RolPermisos
        /// before the screen is filled.
        /// </summary>
        private BusinessContainer<RolPermiso> objrolpermiso;
        /// <summary>
        /// Menu nodes keyed by their dotted level string, filled by readXmlSetting; keys without a
        /// dot are the roots later put into the tree.
        /// </summary>
        private Hashtable menuOptionsHash = new Hashtable();
        /// <summary>
        /// Node under the pointer at the last MouseDown, read by the following Click; it is null
        /// when the press missed every node.
        /// </summary>
        private UltraTreeNode NodoClick;

        /// <summary>
        /// True only when the parameterless constructor ran; F2 uses it to choose between refusing
        /// an existing code and updating it.
        /// </summary>
        private bool bNuevo;

        /// <summary>
        /// Decrypts the text and tag attributes of menu entries marked encrypted="true".
        /// </summary>
        private IEncrypter defaultEncrypter;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TextBox descTextBox;
        private System.Windows.Forms.TextBox codeTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox editarInformeCheckBox;
        private System.Windows.Forms.CheckBox crearCarpetaCheckBox;
        private System.Windows.Forms.CheckBox abrirInformeCheckBox;
        private System.Windows.Forms.CheckBox crearInformeCheckBox;
        private System.Windows.Forms.CheckBox eliminarInformeCheckBox;
        private System.Windows.Forms.CheckBox renombrarInformeCheckBox;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox renombrarCarpetaCheckBox;
        private System.Windows.Forms.CheckBox eliminarCarpetaCheckBox;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox copiarInformeCheckBox;
        private System.Windows.Forms.CheckBox clonarInformeCheckBox;
        private ZalvovexTabControl zalvovexTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private UltraTree screensTreeView;
        private ZalvovexGroupBox zalvovexGroupBox1;
        private ZalvovexGroupBox objZalvovexGroupBox_personalizar;
        private System.Windows.Forms.CheckBox objCheckBox_enableMenu;
        private CheckBox modificarfiltroCheckBox;

        
        /// <summary>
        /// New-role form: the code box is editable, rol stays null and the tree starts with nothing
        /// ticked.
        /// </summary>
        public RolesEditForm()
        {
            InitializeComponent();
            defaultEncrypter = new Encrypter();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0100014", LogicaNegocio.DatosUser.Idioma);
            this.setScreenId();
            bNuevo = true;
            codeTextBox.Enabled = true;
            loadTreeStructure();
        }

        /// <summary>
        /// Editing form; rol must not be null. objectToScreen has to run after loadTreeStructure,
        /// because it ticks nodes that must already exist in the tree.
        /// </summary>
        public RolesEditForm(RolOrathor rol)
        {
            defaultEncrypter = new Encrypter();
            this.rol = rol;
            objrolpermiso = coreFactory.readPermisoByRolOrathor(rol.Codigo);
            if (objrolpermiso != null)
                rol.RolPermisos = objrolpermiso;
            InitializeComponent();
            Regionalizar.recorrerControles(this, "0100014", LogicaNegocio.DatosUser.Idioma);
            this.setScreenId();
            // The code is the role's identity, so it cannot change while editing; F2 relies on it
            // to find the stored row.
            codeTextBox.Enabled = false;
            loadTreeStructure();
            objectToScreen();
        }

       

        /// <summary>
        /// Appends the screen id to the designer title "Roles".
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("01", "0100014");
            Text += screenId;
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            F2();
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            Escape();
        }

        /// <summary>
        /// A new role whose code already exists is only reported, not written. An empty code, that
        /// duplicate or any exception (shown in FormException) keeps the form open, because the
        /// DialogResult and Close lines are skipped.
        /// </summary>
        protected override bool F2()
        {
            try
            {
                if (dataOk())
                {
                    // screenToObject runs before the existence check so that rol, created here on
                    // a new form, holds the typed code.
                    screenToObject();
                    if (bNuevo)
                    {
                        if (coreFactory.existsRolOrathor(rol.Codigo))
                        {
                            ZalvovexMessageBox.Show(this, "El Rol <" + rol.Codigo + "> ya exite, vuelva a crear uno nuevo", "Información", Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
                            return true;
                        }
                        else
                        {
                            coreFactory.writeRolOrathor(rol);
                        }
                    }
                    else
                    {
                        // For an edited role whose stored row is no longer found, the role is
                        // written as new instead of updated.
                        if (coreFactory.existsRolOrathor(rol.Codigo))
                        {
                            coreFactory.updateRolOrathor(rol);
                        }
                        else
                        {
                            coreFactory.writeRolOrathor(rol);
                        }
                    }

                    // Setting OK before Close makes the FormClosing handler skip its
                    // unsaved-changes prompt.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (OrathorException ex)
            {
                using (FormException f = new FormException(ex))
                {
                    f.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                using (FormException f = new FormException(ex))
                {
                    f.ShowDialog();
                }
            }

            return true;
        }

        /// <summary>
        /// Only the code is required; an empty description passes. The code box limits input to 10
        /// characters.
        /// </summary>
        private bool dataOk()
        {
            if ((codeTextBox.Text != null) && (!codeTextBox.Text.Equals("")) )
                return true;
            return false;
        }

        /// <summary>
        /// Rebuilds the role from the controls: each checkbox becomes "S" or "N", and the
        /// permission list is replaced by a new container, so a screen left unticked is dropped.
        /// The closing handler also calls it, only to detect changes.
        /// </summary>
        private void screenToObject()
        {
            if (rol == null)
            {
                rol = coreFactory.createRolOrathor();
            }
            rol.Codigo = codeTextBox.Text;
            rol.Denominacion = descTextBox.Text;

            rol.EditarInforme = editarInformeCheckBox.Checked ? "S" : "N";
            rol.CrearInforme = crearInformeCheckBox.Checked ? "S" : "N";
            rol.EliminarInforme = eliminarInformeCheckBox.Checked ? "S" : "N";
            rol.RenombrarInforme = renombrarInformeCheckBox.Checked ? "S" : "N";
            rol.AbrirInforme = abrirInformeCheckBox.Checked ? "S" : "N";
            rol.CrearCarpeta = crearCarpetaCheckBox.Checked ? "S" : "N";
            rol.RenombrarCarpeta = renombrarCarpetaCheckBox.Checked ? "S" : "N";
            rol.EliminarCarpeta = eliminarCarpetaCheckBox.Checked ? "S" : "N";
            rol.CopiarInforme = copiarInformeCheckBox.Checked ? "S" : "N";
            rol.ClonarInforme = clonarInformeCheckBox.Checked ? "S" : "N";
            rol.ConfigMenu = objCheckBox_enableMenu.Checked ? "S" : "N";

            BusinessContainer<RolPermiso> myBusinessContainer = new BusinessContainer<RolPermiso>();
            rol.ModificarFiltro = modificarfiltroCheckBox.Checked ? "S" : "N";
            // Root nodes are not examined themselves; getCheckedItems looks only at their
            // descendants.
            for (int i = 0; i < screensTreeView.Nodes.Count; i++)
            {
                getCheckedItems(screensTreeView.Nodes[i], myBusinessContainer);
            }

            rol.RolPermisos = myBusinessContainer;
        }

        /// <summary>
        /// Any stored flag other than "S" leaves its box unchecked. Leaves are ticked first from
        /// the saved permissions, and then checkSubMenu ticks the parents whose children all ended
        /// up ticked.
        /// </summary>
        private void objectToScreen()
        {
            codeTextBox.Text = rol.Codigo;
            descTextBox.Text = rol.Denominacion;
            editarInformeCheckBox.Checked = rol.EditarInforme.Equals("S");
            crearInformeCheckBox.Checked = rol.CrearInforme.Equals("S");
            eliminarInformeCheckBox.Checked = rol.EliminarInforme.Equals("S");
            renombrarInformeCheckBox.Checked = rol.RenombrarInforme.Equals("S");
            abrirInformeCheckBox.Checked = rol.AbrirInforme.Equals("S");
            crearCarpetaCheckBox.Checked = rol.CrearCarpeta.Equals("S");
            renombrarCarpetaCheckBox.Checked = rol.RenombrarCarpeta.Equals("S");
            eliminarCarpetaCheckBox.Checked = rol.EliminarCarpeta.Equals("S");
            copiarInformeCheckBox.Checked = rol.CopiarInforme.Equals("S");
            clonarInformeCheckBox.Checked = rol.ClonarInforme.Equals("S");
            objCheckBox_enableMenu.Checked = rol.ConfigMenu.Equals("S");

            
            modificarfiltroCheckBox.Checked = rol.ModificarFiltro.Equals("S"); 
            screensTreeView.BeginUpdate();
            BusinessContainer<RolPermiso> rolpermisos = rol.RolPermisos;
            // Every permission is searched across all roots, so the work grows with permissions
            // times nodes.
            for (int j = 0; j < rolpermisos.getSize(); j++)
            {
                RolPermiso rolPermiso = rolpermisos.getAt(j);
                for (int i = 0; i < screensTreeView.Nodes.Count; i++)
                {
                    checkOptionTree(screensTreeView.Nodes[i], rolPermiso);
                }
            }
            for (int i = 0; i < screensTreeView.Nodes.Count; i++)
            {
                checkSubMenu(screensTreeView.Nodes[i]);
            }
            screensTreeView.EndUpdate();
        }

        /// <summary>
        /// Depth-first search below treeNode for a child whose Tag equals the window code. A match
        /// ends the loop at that level, so later siblings and the matched node's children are not
        /// searched; branches further up still are.
        /// </summary>
        private void checkOptionTree(UltraTreeNode treeNode, RolPermiso rolPermiso)
        {
            for (int i = 0; i < treeNode.Nodes.Count; i++)
            {
                if (rolPermiso.CodVentana.Equals(treeNode.Nodes[i].Tag.ToString()))
                {
                    treeNode.Nodes[i].CheckedState = CheckState.Checked;
                    break;
                }
                else
                {
                    checkOptionTree(treeNode.Nodes[i], rolPermiso);
                }
            }
        }

        /// <summary>
        /// Post-order, so children are settled before their parent. It only ever sets Checked and
        /// never unchecks. Example: with 3 children of which 2 are checked, cont is 2, not 3, and
        /// the parent is left as it was.
        /// </summary>
        private void checkSubMenu(UltraTreeNode treeNode)
        {
            if (treeNode.Nodes.Count == 0)
            {
                return;
            }
            int cont = 0;
            for (int i = 0; i < treeNode.Nodes.Count; i++)
            {
                checkSubMenu(treeNode.Nodes[i]);
                if (treeNode.Nodes[i].CheckedState == CheckState.Checked)
                {
                    cont++;
                }
            }
            if (treeNode.Nodes.Count == cont)
            {
                treeNode.CheckedState = CheckState.Checked;
            }
        }
        /// <summary>
        /// Close raises FormClosing, which may still offer to save changes or cancel the close.
        /// </summary>
        protected override bool Escape()
        {
            Close();
            return true;
        }

        /// <summary>
        /// Hashtable order is arbitrary, so roots are sorted through a SortedList keyed by the
        /// level parsed as an int. That gives numeric order ("2" before "10"). A non-numeric or
        /// repeated root level throws. Children keep the order of the XML file, and the report
        /// subtree is added last.
        /// </summary>
        private void loadTreeStructure()
        {
            readLeftMenuFromXML();
            screensTreeView.BeginUpdate();
            SortedList myList = new SortedList();
            IDictionaryEnumerator myKeys = menuOptionsHash.GetEnumerator();
            while (myKeys.MoveNext())
            {
                UltraTreeNode unit = (UltraTreeNode)myKeys.Value;
                string s = ((string)myKeys.Key).ToString();
                if (!s.Contains("."))
                    myList.Add(int.Parse(s), unit);
            }
            foreach (UltraTreeNode unit in myList.Values)
            {
                screensTreeView.Nodes.Add(unit);
            }
            getEstructuraInformes();
            Interfaces.Arbol.SetAparienciaArbol(ref screensTreeView);
            screensTreeView.EndUpdate();
        }

        private void readLeftMenuFromXML()
        {
            // A missing file throws FileNotFoundException, which leaves both constructors.
            string filePath = Configuration.getLeftMenuPath();
            if (System.IO.File.Exists(filePath))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external resources referenced by the document are not
                    // fetched while loading.
                    doc.XmlResolver = null;
                    doc.Load(filePath);
                    XmlElement root = doc.DocumentElement;
                    XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                    readXmlSetting(root, nsmgr);
                }
                catch (System.Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                throw new System.IO.FileNotFoundException("El archivo no existe : " + filePath, "loadLeftMenu.xml");
            }
        }

        /// <summary>
        /// Reads only the direct children of root. Each element needs encrypted, level, text and
        /// tag attributes, because the indexer yields null for a missing one. debug="true" entries
        /// are skipped outside development mode. An entry with an internal attribute is kept only
        /// when internal usage is on, the value is "true" and usuarioDISHM holds.
        /// </summary>
        private void readXmlSetting(XmlNode root, XmlNamespaceManager nsmgr)
        {
            try
            {
                string sIsEncrypted, text, level, tag;
                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node.NodeType.Equals(XmlNodeType.Element))
                    {
                        sIsEncrypted = node.Attributes["encrypted"].InnerText;
                        text = "";
                        level = node.Attributes["level"].InnerText;
                        tag = "";

                        if (node.Attributes["debug"] != null)
                        {
                            string debug = node.Attributes["debug"].InnerText;
                            if (!Configuration.DevelopmentMode && debug.Equals("true")) continue;
                        }

                        if (node.Attributes["internal"] != null)
                        {
                            string internalMenu = node.Attributes["internal"].InnerText;
                            // añadimos la última comporbación para que sólo se cargue internalMenu si el usuario es DISHM
                            if (!Configuration.InternalUsage || !internalMenu.Equals("true") ||
                                !usuarioDISHM()) continue;
                        }

                        if (sIsEncrypted.Equals("true"))
                        {
                            text = defaultEncrypter.DecryptString(node.Attributes["text"].InnerText, null);
                            // When encrypted, an empty tag is not decrypted and stays "".
                            if (node.Attributes["tag"].InnerText.Length > 0)
                            {
                                tag = defaultEncrypter.DecryptString(node.Attributes["tag"].InnerText, null);
                            }
                        }
                        else
                        {
                            text = node.Attributes["text"].InnerText;
                            tag = node.Attributes["tag"].InnerText;
                        }

                        // Example: level "3.2" gives parent "3". If "3" is already stored, the
                        // node goes under it. If not, the node is stored but attached nowhere and,
                        // having a dot, never becomes a root, so it does not show. Parents must
                        // therefore precede children in the file. A repeated level throws in
                        // Hashtable.Add.
                        if (level.IndexOfAny(".".ToCharArray()) > -1)
                        {

                            int fin = level.LastIndexOf('.');
                            string levelPadre = level.Substring(0, fin);
                            UltraTreeNode unit = crearNodoMenu(text, level, tag);
                            if (!menuOptionsHash.ContainsKey(levelPadre))
                            {
                                menuOptionsHash.Add(level, unit);
                            }
                            else
                            {
                                UltraTreeNode obj = (UltraTreeNode)menuOptionsHash[levelPadre];
                                obj.Nodes.Add(unit);
                                menuOptionsHash.Add(level, unit);
                            }
                        }
                        else
                        {
                            UltraTreeNode unit = crearNodoMenu(text, level, tag);
                            menuOptionsHash.Add(level, unit);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Key holds the level and Tag the tag text; getCheckedItems skips tags MENU and SUBMENU in
        /// any case.
        /// </summary>
        private UltraTreeNode crearNodoMenu(string text, string level, string tag)
        {
            UltraTreeNode unit = new UltraTreeNode(text);
            unit.Key = level;
            unit.Tag = tag;
            return unit;
        }
 
        /// <summary>
        /// Adds one permission per checked descendant with a non-null Tag that is not MENU or
        /// SUBMENU, comparing case-insensitively through ToUpper. It recurses under skipped nodes
        /// too, so their checked children still count.
        /// </summary>
        private void getCheckedItems(UltraTreeNode treeNode, BusinessContainer<RolPermiso> rolPermisoContainer)
        {
            for (int i = 0; i < treeNode.Nodes.Count; i++)
            {
                if (treeNode.Nodes[i].CheckedState == CheckState.Checked && treeNode.Nodes[i].Tag != null && !treeNode.Nodes[i].Tag.ToString().ToUpper().Equals("MENU") && !treeNode.Nodes[i].Tag.ToString().ToUpper().Equals("SUBMENU"))
                {
                    RolPermiso rolPermiso = coreFactory.createRolOrathorPermiso();
                    rolPermiso.Rol = rol.Codigo;
                    rolPermiso.CodVentana = treeNode.Nodes[i].Tag.ToString();
                    rolPermisoContainer.Add(rolPermiso);
                }
                getCheckedItems(treeNode.Nodes[i], rolPermisoContainer);
            }
        }

        /// <summary>
        /// Loads the report tree into a temporary control and copies each folder and its
        /// descendants into new nodes. These go under a root labelled with the reports module name.
        /// That root has no Tag and, being a root, is never turned into a permission.
        /// </summary>
        private void getEstructuraInformes()
        {
            ZalvovexUltraTree tempZalvovexUltraTree = new ZalvovexUltraTree();
            GeneradorInformes.LogicaNegocio.Arbol arbol = new GeneradorInformes.LogicaNegocio.Arbol(ref tempZalvovexUltraTree, true, BBDDOrathor.GetConexionPrincipal());
            arbol.CargarArbolInformes();
            UltraTreeNode nodoInformes = new UltraTreeNode(NombresDeLosModulos.ModuloInformes);


            foreach (UltraTreeNode nodoCarpeta in tempZalvovexUltraTree.Nodes)
            {
                // añado la carpeta a mi arbol
                UltraTreeNode nodoCarpetaCompleto = new UltraTreeNode(nodoCarpeta.Key, nodoCarpeta.Text);
                // Every copied Key must split on ';' into at least two parts, otherwise
                // getIdInformes throws IndexOutOfRangeException.
                nodoCarpetaCompleto.Tag = getIdInformes(nodoCarpeta.Key);
                nodoInformes.Nodes.Add(nodoCarpetaCompleto);
                agregarHijos(nodoCarpetaCompleto, nodoCarpeta);
            }

            screensTreeView.Nodes.Add(nodoInformes);
        }

        /// <summary>
        /// Recursive copy that keeps each Key and Text and derives Tag from the Key.
        /// </summary>
        private void agregarHijos(UltraTreeNode treeNode, UltraTreeNode ultraTreeNode)
        {
            for (int i = 0; i < ultraTreeNode.Nodes.Count; i++)
            {
                UltraTreeNode uTreeNode = new UltraTreeNode(ultraTreeNode.Nodes[i].Key, ultraTreeNode.Nodes[i].Text);
                uTreeNode.Tag = getIdInformes(ultraTreeNode.Nodes[i].Key);
                treeNode.Nodes.Add(uTreeNode);
                agregarHijos(uTreeNode, ultraTreeNode.Nodes[i]);
            }
        }

        #region getIdInformes
        /// <summary>
        /// The prefix depends on the part after ';', and the number before it is padded to 3
        /// digits. Example: "7;Listado" gives "1310007", "42;Etiqueta" gives "1320042", and any
        /// other domain gives a "1330" prefix. PadLeft never truncates, so "1234;Listado" gives
        /// "13101234".
        /// </summary>
        private string getIdInformes(string value)
        {
            string id = string.Empty;
            string[] valores = value.Split(';');

            if (valores[1].Equals(DominioInformeBIR.Listado.ToString()))
            {
                id = "1310" + valores[0].PadLeft(3, '0');
            }
            else
            {
                if (valores[1].Equals(DominioInformeBIR.Etiqueta.ToString()))
                {
                    id = "1320" + valores[0].PadLeft(3, '0');
                }
                else
                {
                    id = "1330" + valores[0].PadLeft(3, '0');

                }
            }
            return id;
        }
        #endregion

        #region eventos
        /// <summary>
        /// Any state other than Checked, Indeterminate included, takes the second branch and clears
        /// the direct children. The ancestors are then recomputed from the bottom up.
        /// </summary>
        private void screensTreeView_AfterCheck(object sender, NodeEventArgs e)
        {
            if (e.TreeNode.CheckedState == CheckState.Checked)
            {
                for (int i = 0; i < e.TreeNode.Nodes.Count; i++)
                {
                    e.TreeNode.Nodes[i].CheckedState = CheckState.Checked;
                }
            }
            else
            {
                for (int i = 0; i < e.TreeNode.Nodes.Count; i++)
                {
                    e.TreeNode.Nodes[i].CheckedState = CheckState.Unchecked;
                }
            }
            if (e.TreeNode.Parent != null)
            {
                checkParent(e.TreeNode.Parent);
            }
        }

        /// <summary>
        /// The handler is detached while this node's state is set. Otherwise
        /// screensTreeView_AfterCheck would run for it and push the new state down onto its
        /// children, which would clear them when the state is Indeterminate. All children checked
        /// gives Checked, any Indeterminate child or a partial count gives Indeterminate, and none
        /// gives Unchecked. Example: 4 children with 1 checked gives Indeterminate.
        /// </summary>
        private void checkParent(UltraTreeNode treeNode)
        {
            screensTreeView.AfterCheck -= new AfterNodeChangedEventHandler(this.screensTreeView_AfterCheck);
            int cont = 0;
            int i;
            for (i = 0; i < treeNode.Nodes.Count; i++)
            {
                if (treeNode.Nodes[i].CheckedState == CheckState.Checked)
                {
                    cont++;
                }
            }
            int k = 0;
            for (int j = 0; j < treeNode.Nodes.Count; j++)
                if (treeNode.Nodes[j].CheckedState == CheckState.Indeterminate) k++;

            if (treeNode.Nodes.Count == cont)
            {
                treeNode.CheckedState = CheckState.Checked;
            }
            else
            {
                if ((k > 0) || ((cont > 0) && (cont < treeNode.Nodes.Count)))
                {
                    treeNode.CheckedState = CheckState.Indeterminate;
                }
                else
                {
                    treeNode.CheckedState = CheckState.Unchecked;
                }

            }
            screensTreeView.AfterCheck += new AfterNodeChangedEventHandler(this.screensTreeView_AfterCheck);
            if (treeNode.Parent != null)
            {
                checkParent(treeNode.Parent);
            }
        }

        /// <summary>
        /// Runs only while DialogResult is Cancel, which is the state when closing without a
        /// successful save. Yes saves through F2 and keeps the form open if that save fails. No
        /// reverts the role. Cancel keeps the form open.
        /// </summary>
        private void RolesEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.Cancel)
            {
                try
                {
                    // Called first so hasChanged sees the current controls; on a new form this
                    // also creates rol.
                    this.screenToObject();
                    if (rol.hasChanged())
                    {
                        DialogResult respuesta = ZalvovexMessageBox.Show(this, "¿Desea guardar los cambios realizados?", "Se han detectado cambios", ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
                        switch (respuesta)
                        {
                            case DialogResult.No:
                                {
                                    rol.undoChanges();
                                    DialogResult = DialogResult.Cancel;
                                    break;
                                }
                            case DialogResult.Yes:
                                {
                                    this.F2();
                                    if (this.DialogResult != DialogResult.OK)
                                    {
                                        e.Cancel = true;
                                    }
                                    break;
                                }
                            case DialogResult.Cancel:
                                {
                                    e.Cancel = true;
                                    break;
                                }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Shown without a modal loop, and the close goes ahead anyway.
                    FormException f = new FormException(ex);
                    f.Show();
                }
            }
        }

        private void screensTreeView_Click(object sender, EventArgs e)
        {
            try
            {
                ClickArbol();
            }
            catch (Exception ex)
            {
                FormException nets = new FormException(ex);
                nets.ShowDialog();
            }
        }

        /// <summary>
        /// Clicking a node that has children toggles its expansion, using the node captured at
        /// MouseDown.
        /// </summary>
        private void ClickArbol()
        {
            if (NodoClick != null && NodoClick.HasNodes)
            {
                if (NodoClick.Expanded == true)
                {
                    NodoClick.Expanded = false;
                }
                else
                {
                    NodoClick.Expanded = true;
                }
            }
        }

        private void screensTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            NodoClick = screensTreeView.GetNodeFromPoint(e.X, e.Y);
        }
        #endregion

        /// <summary>
        /// Compares the current user's name and password with fixed values; it is only consulted
        /// for menu entries that carry an internal attribute.
        /// </summary>
        private bool usuarioDISHM()
        {
            return DatosUserGeneral.Nombre == "dishm" && DatosUserGeneral.Password == "<INTERNAL_USER_PASSWORD>";
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RolesEditForm));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.screensTreeView = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexGroupBox_personalizar = new WelriTor.ZalvovexGroupBox();
            this.modificarfiltroCheckBox = new System.Windows.Forms.CheckBox();
            this.objCheckBox_enableMenu = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.crearCarpetaCheckBox = new System.Windows.Forms.CheckBox();
            this.renombrarCarpetaCheckBox = new System.Windows.Forms.CheckBox();
            this.eliminarCarpetaCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.clonarInformeCheckBox = new System.Windows.Forms.CheckBox();
            this.copiarInformeCheckBox = new System.Windows.Forms.CheckBox();
            this.editarInformeCheckBox = new System.Windows.Forms.CheckBox();
            this.renombrarInformeCheckBox = new System.Windows.Forms.CheckBox();
            this.abrirInformeCheckBox = new System.Windows.Forms.CheckBox();
            this.eliminarInformeCheckBox = new System.Windows.Forms.CheckBox();
            this.crearInformeCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.descTextBox = new System.Windows.Forms.TextBox();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.zalvovexTabControl1 = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.screensTreeView)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.zalvovexGroupBox1.SuspendLayout();
            this.objZalvovexGroupBox_personalizar.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControl1)).BeginInit();
            this.zalvovexTabControl1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.screensTreeView);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(704, 335);
            // 
            // screensTreeView
            // 
            this.screensTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.screensTreeView.Location = new System.Drawing.Point(0, 0);
            this.screensTreeView.Name = "screensTreeView";
            override1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            this.screensTreeView.Override = override1;
            this.screensTreeView.Size = new System.Drawing.Size(704, 335);
            this.screensTreeView.TabIndex = 0;
            this.screensTreeView.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.screensTreeView_AfterCheck);
            this.screensTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.screensTreeView_MouseDown);
            this.screensTreeView.Click += new System.EventHandler(this.screensTreeView_Click);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.zalvovexGroupBox1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(704, 335);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexGroupBox_personalizar);
            this.zalvovexGroupBox1.Controls.Add(this.groupBox6);
            this.zalvovexGroupBox1.Controls.Add(this.groupBox7);
            this.zalvovexGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(704, 335);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 0;
            this.zalvovexGroupBox1.TabStop = false;
            // 
            // objZalvovexGroupBox_personalizar
            // 
            this.objZalvovexGroupBox_personalizar.Clave = false;
            this.objZalvovexGroupBox_personalizar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_personalizar.Controls.Add(this.modificarfiltroCheckBox);
            this.objZalvovexGroupBox_personalizar.Controls.Add(this.objCheckBox_enableMenu);
            this.objZalvovexGroupBox_personalizar.Location = new System.Drawing.Point(319, 19);
            this.objZalvovexGroupBox_personalizar.ModificableDiseño = true;
            this.objZalvovexGroupBox_personalizar.ModificableHabilitado = true;
            this.objZalvovexGroupBox_personalizar.ModificableVisible = true;
            this.objZalvovexGroupBox_personalizar.Name = "objZalvovexGroupBox_personalizar";
            this.objZalvovexGroupBox_personalizar.ZalvovexVisible = true;
            this.objZalvovexGroupBox_personalizar.Size = new System.Drawing.Size(295, 183);
            this.objZalvovexGroupBox_personalizar.SoloLectura = false;
            this.objZalvovexGroupBox_personalizar.TabIndex = 10;
            this.objZalvovexGroupBox_personalizar.TabStop = false;
            this.objZalvovexGroupBox_personalizar.Text = "Personalización";
            // 
            // modificarfiltroCheckBox
            // 
            this.modificarfiltroCheckBox.AutoSize = true;
            this.modificarfiltroCheckBox.Location = new System.Drawing.Point(15, 42);
            this.modificarfiltroCheckBox.Name = "modificarfiltroCheckBox";
            this.modificarfiltroCheckBox.Size = new System.Drawing.Size(245, 17);
            this.modificarfiltroCheckBox.TabIndex = 9;
            this.modificarfiltroCheckBox.Text = "Permitir modificar filtros en Informes Personales";
            this.modificarfiltroCheckBox.UseVisualStyleBackColor = true;
            // 
            // objCheckBox_enableMenu
            // 
            this.objCheckBox_enableMenu.AutoSize = true;
            this.objCheckBox_enableMenu.Location = new System.Drawing.Point(15, 20);
            this.objCheckBox_enableMenu.Name = "objCheckBox_enableMenu";
            this.objCheckBox_enableMenu.Size = new System.Drawing.Size(176, 17);
            this.objCheckBox_enableMenu.TabIndex = 8;
            this.objCheckBox_enableMenu.Text = "Habilitar configuración de Menu";
            this.objCheckBox_enableMenu.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.crearCarpetaCheckBox);
            this.groupBox6.Controls.Add(this.renombrarCarpetaCheckBox);
            this.groupBox6.Controls.Add(this.eliminarCarpetaCheckBox);
            this.groupBox6.Location = new System.Drawing.Point(168, 19);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(134, 183);
            this.groupBox6.TabIndex = 8;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Carpetas de Informes";
            // 
            // crearCarpetaCheckBox
            // 
            this.crearCarpetaCheckBox.AutoSize = true;
            this.crearCarpetaCheckBox.Location = new System.Drawing.Point(11, 20);
            this.crearCarpetaCheckBox.Name = "crearCarpetaCheckBox";
            this.crearCarpetaCheckBox.Size = new System.Drawing.Size(51, 17);
            this.crearCarpetaCheckBox.TabIndex = 5;
            this.crearCarpetaCheckBox.Text = "Crear";
            this.crearCarpetaCheckBox.UseVisualStyleBackColor = true;
            // 
            // renombrarCarpetaCheckBox
            // 
            this.renombrarCarpetaCheckBox.AutoSize = true;
            this.renombrarCarpetaCheckBox.Location = new System.Drawing.Point(11, 43);
            this.renombrarCarpetaCheckBox.Name = "renombrarCarpetaCheckBox";
            this.renombrarCarpetaCheckBox.Size = new System.Drawing.Size(81, 17);
            this.renombrarCarpetaCheckBox.TabIndex = 6;
            this.renombrarCarpetaCheckBox.Text = "Renombrar ";
            this.renombrarCarpetaCheckBox.UseVisualStyleBackColor = true;
            // 
            // eliminarCarpetaCheckBox
            // 
            this.eliminarCarpetaCheckBox.AutoSize = true;
            this.eliminarCarpetaCheckBox.Location = new System.Drawing.Point(11, 65);
            this.eliminarCarpetaCheckBox.Name = "eliminarCarpetaCheckBox";
            this.eliminarCarpetaCheckBox.Size = new System.Drawing.Size(65, 17);
            this.eliminarCarpetaCheckBox.TabIndex = 7;
            this.eliminarCarpetaCheckBox.Text = "Eliminar ";
            this.eliminarCarpetaCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.clonarInformeCheckBox);
            this.groupBox7.Controls.Add(this.copiarInformeCheckBox);
            this.groupBox7.Controls.Add(this.editarInformeCheckBox);
            this.groupBox7.Controls.Add(this.renombrarInformeCheckBox);
            this.groupBox7.Controls.Add(this.abrirInformeCheckBox);
            this.groupBox7.Controls.Add(this.eliminarInformeCheckBox);
            this.groupBox7.Controls.Add(this.crearInformeCheckBox);
            this.groupBox7.Location = new System.Drawing.Point(18, 19);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(134, 183);
            this.groupBox7.TabIndex = 9;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Informes";
            // 
            // clonarInformeCheckBox
            // 
            this.clonarInformeCheckBox.AutoSize = true;
            this.clonarInformeCheckBox.Location = new System.Drawing.Point(11, 154);
            this.clonarInformeCheckBox.Name = "clonarInformeCheckBox";
            this.clonarInformeCheckBox.Size = new System.Drawing.Size(56, 17);
            this.clonarInformeCheckBox.TabIndex = 6;
            this.clonarInformeCheckBox.Text = "Clonar";
            this.clonarInformeCheckBox.UseVisualStyleBackColor = true;
            // 
            // copiarInformeCheckBox
            // 
            this.copiarInformeCheckBox.AutoSize = true;
            this.copiarInformeCheckBox.Location = new System.Drawing.Point(11, 131);
            this.copiarInformeCheckBox.Name = "copiarInformeCheckBox";
            this.copiarInformeCheckBox.Size = new System.Drawing.Size(56, 17);
            this.copiarInformeCheckBox.TabIndex = 5;
            this.copiarInformeCheckBox.Text = "Copiar";
            this.copiarInformeCheckBox.UseVisualStyleBackColor = true;
            // 
            // editarInformeCheckBox
            // 
            this.editarInformeCheckBox.AutoSize = true;
            this.editarInformeCheckBox.Location = new System.Drawing.Point(11, 20);
            this.editarInformeCheckBox.Name = "editarInformeCheckBox";
            this.editarInformeCheckBox.Size = new System.Drawing.Size(53, 17);
            this.editarInformeCheckBox.TabIndex = 0;
            this.editarInformeCheckBox.Text = "Editar";
            this.editarInformeCheckBox.UseVisualStyleBackColor = true;
            // 
            // renombrarInformeCheckBox
            // 
            this.renombrarInformeCheckBox.AutoSize = true;
            this.renombrarInformeCheckBox.Location = new System.Drawing.Point(11, 86);
            this.renombrarInformeCheckBox.Name = "renombrarInformeCheckBox";
            this.renombrarInformeCheckBox.Size = new System.Drawing.Size(78, 17);
            this.renombrarInformeCheckBox.TabIndex = 1;
            this.renombrarInformeCheckBox.Text = "Renombrar";
            this.renombrarInformeCheckBox.UseVisualStyleBackColor = true;
            // 
            // abrirInformeCheckBox
            // 
            this.abrirInformeCheckBox.AutoSize = true;
            this.abrirInformeCheckBox.Location = new System.Drawing.Point(11, 108);
            this.abrirInformeCheckBox.Name = "abrirInformeCheckBox";
            this.abrirInformeCheckBox.Size = new System.Drawing.Size(47, 17);
            this.abrirInformeCheckBox.TabIndex = 4;
            this.abrirInformeCheckBox.Text = "Abrir";
            this.abrirInformeCheckBox.UseVisualStyleBackColor = true;
            // 
            // eliminarInformeCheckBox
            // 
            this.eliminarInformeCheckBox.AutoSize = true;
            this.eliminarInformeCheckBox.Location = new System.Drawing.Point(11, 64);
            this.eliminarInformeCheckBox.Name = "eliminarInformeCheckBox";
            this.eliminarInformeCheckBox.Size = new System.Drawing.Size(62, 17);
            this.eliminarInformeCheckBox.TabIndex = 2;
            this.eliminarInformeCheckBox.Text = "Eliminar";
            this.eliminarInformeCheckBox.UseVisualStyleBackColor = true;
            // 
            // crearInformeCheckBox
            // 
            this.crearInformeCheckBox.AutoSize = true;
            this.crearInformeCheckBox.Location = new System.Drawing.Point(11, 42);
            this.crearInformeCheckBox.Name = "crearInformeCheckBox";
            this.crearInformeCheckBox.Size = new System.Drawing.Size(51, 17);
            this.crearInformeCheckBox.TabIndex = 3;
            this.crearInformeCheckBox.Text = "Crear";
            this.crearInformeCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.descTextBox);
            this.groupBox1.Controls.Add(this.codeTextBox);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(714, 91);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Descripción";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Código";
            // 
            // descTextBox
            // 
            this.descTextBox.Location = new System.Drawing.Point(99, 53);
            this.descTextBox.MaxLength = 30;
            this.descTextBox.Name = "descTextBox";
            this.descTextBox.Size = new System.Drawing.Size(402, 20);
            this.descTextBox.TabIndex = 2;
            // 
            // codeTextBox
            // 
            this.codeTextBox.Location = new System.Drawing.Point(99, 24);
            this.codeTextBox.MaxLength = 10;
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Size = new System.Drawing.Size(202, 20);
            this.codeTextBox.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.zalvovexTabControl1);
            this.groupBox2.Location = new System.Drawing.Point(0, 90);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(714, 380);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // zalvovexTabControl1
            // 
            this.zalvovexTabControl1.Clave = false;
            this.zalvovexTabControl1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.zalvovexTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.zalvovexTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.zalvovexTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zalvovexTabControl1.Location = new System.Drawing.Point(3, 16);
            this.zalvovexTabControl1.ModificableDiseño = true;
            this.zalvovexTabControl1.ModificableHabilitado = true;
            this.zalvovexTabControl1.ModificableVisible = true;
            this.zalvovexTabControl1.Name = "zalvovexTabControl1";
            this.zalvovexTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.zalvovexTabControl1.ZalvovexVisible = true;
            this.zalvovexTabControl1.Size = new System.Drawing.Size(708, 361);
            this.zalvovexTabControl1.SoloLectura = false;
            this.zalvovexTabControl1.TabIndex = 3;
            ultraTab1.Key = "VENTANAS";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Ventanas";
            ultraTab2.Key = "OTROS";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Otros";
            this.zalvovexTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(704, 335);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.okButton);
            this.groupBox3.Controls.Add(this.cancelButton);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox3.Location = new System.Drawing.Point(0, 476);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(714, 50);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(544, 17);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "Aceptar [F2]";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(625, 17);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Cerrar [Esc]";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // RolesEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 526);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RolesEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Roles";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RolesEditForm_FormClosing);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.screensTreeView)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.objZalvovexGroupBox_personalizar.ResumeLayout(false);
            this.objZalvovexGroupBox_personalizar.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControl1)).EndInit();
            this.zalvovexTabControl1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
