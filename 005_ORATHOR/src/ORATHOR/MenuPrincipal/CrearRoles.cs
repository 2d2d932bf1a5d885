/*
 * Rebuilds the stored security roles from the existing user groups and their menu permissions.
 * exportarGruposARoles reads the groups and the permission rows, creates one role per group with
 * all eleven report, folder and menu flags set to "S", and then turns each permission's menu path
 * into a window code. fix maps known menu paths to fixed codes. Report paths are instead found by
 * walking a loaded report tree with getNodoInforme and ObtenerRutaNodo, and the matched node's key
 * is encoded with getIdInformes. Rows that yield no code, or that name a group without a role, are
 * skipped. Finally, inside one transaction, the security tables are cleared and every collected
 * role is written, with a rollback if any step throws.
 */
using System;
using System.Collections.Generic;
using Zalvovex.BasesDatos;
using System.Data;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.Core;
using System.Collections;
using VelvoRia.Core.Seguridad;
using WelriTor;
using Infragistics.Win.UltraWinTree;

namespace Orathor.MenuPrincipal
{
    /// <summary>
    /// Has no fields: every member is static, and all working state (the role table, the report
    /// tree and the core object) is local to exportarGruposARoles. Each call therefore starts from
    /// a fresh database read, and nothing carries over between calls.
    /// </summary>
    public class CrearRoles
    {
        /// <summary>
        /// Runs in three phases that must stay in this order. First it builds one role per group,
        /// then it attaches window codes taken from the permission rows, then it replaces the
        /// stored security data. Both reads and the tree load finish before the permission loop,
        /// because report codes are resolved by searching that tree and permissions can only attach
        /// to roles already in the table. An exception raised before the try block leaves the
        /// database untouched, since nothing is written until the transaction.
        /// </summary>
        public static void exportarGruposARoles()
        {
            // One connection object serves the group read, the permission read and the report tree
            // load. The later writes go through the core object, not through this variable.
            BBDD BBDDLocal = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(); 

            // Group rows are read by position: column 0 becomes the role code and column 1 its
            // name. If the column order of this query changed, the two values would be swapped
            // without any error.
            DataTable dtGrupos=GrupSG.dtObtenerGrupos(BBDDLocal);
            // Permission rows are also read by position. Column 1 holds the menu path, column 2 a
            // numeric id that gates the row, and column 3 the group code the permission belongs
            // to. Column 0 is never read in this method.
            DataTable dtPermisos=NetSeguridadOpcionesMenu.dtObtenerListaPermisos(BBDDLocal);
            // The same core instance creates the role and permission objects and later begins the
            // transaction, clears the tables, writes the roles and commits. All of these steps
            // must go through this one instance for the transaction to cover them.
            ICore core=CoreFactory.createCore();

            // Maps each trimmed group code to its role object. The permission loop looks roles up
            // here by the trimmed group code from the permission row, so both sides are normalised
            // the same way. The final write iterates this table's Values, whose order a Hashtable
            // does not define.
            Hashtable tablaRoles = new Hashtable();

            // An off-screen tree object used only as a lookup structure. It is never displayed;
            // its nodes are searched later to turn report paths into report codes.
            ZalvovexUltraTree objUltraTreeInformes = new ZalvovexUltraTree();
            GeneradorInformes.LogicaNegocio.Arbol gestionArbolInformes = new GeneradorInformes.LogicaNegocio.Arbol(ref objUltraTreeInformes, true,BBDDLocal); // para obtener el código del informe

            // The report lookups below read the nodes of objUltraTreeInformes, which was handed to
            // gestionArbolInformes by ref, so this load must run before the permission loop. If
            // the tree is empty, getNodoInforme finds no nodes to visit and returns null for every
            // report path, and those rows are skipped without any error.
            gestionArbolInformes.CargarArbolInformes();

            RolOrathor rol;
            // One role is built per group row. A group with no matching permission rows still gets
            // a role, and that role is written without any permissions added here.
            foreach (DataRow row in dtGrupos.Rows)
            {
                // RolPermisos is used later without being set in this method, so the role returned
                // by createRolOrathor must already hold a collection ready to take additions.
                rol = core.createRolOrathor();

                // Trimming matters because the permission rows' group codes are trimmed before
                // lookup; without it, a code padded in one table would never find its role.
                // ItemArray builds a new array on each access, so each row is copied twice here.
                rol.Codigo = row.ItemArray[0].ToString().Trim();
                // Column 1 is taken as the display name and trimmed like the code; it plays no
                // part in matching permissions.
                rol.Denominacion = row.ItemArray[1].ToString().Trim();

                // All eleven flags are set to "S" for every role, whatever the group's own data
                // says. Only the window permissions gathered below differ from one role to
                // another.
                rol.EditarInforme = "S";
                rol.CrearInforme = "S";
                rol.EliminarInforme = "S";
                rol.RenombrarInforme = "S";
                rol.AbrirInforme = "S";
                rol.CrearCarpeta = "S";
                rol.RenombrarCarpeta = "S";
                rol.EliminarCarpeta = "S";
                rol.CopiarInforme = "S";
                rol.ClonarInforme = "S";
                rol.ConfigMenu = "S";

                // Hashtable.Add throws ArgumentException when the key is already present. Two
                // group rows whose codes are equal after trimming therefore end the method here,
                // before anything is written.
                tablaRoles.Add(rol.Codigo, rol);
            }

            // These locals are reassigned on each permission row, and no iteration reads a value
            // left over from the previous one.
            string nuevoPermiso, cadena;
            int id;
            string grupo;
            string permiso;
            foreach (DataRow row in dtPermisos.Rows)
            {
                // Spaces are removed so the path can match the entries in fix, which contain no
                // spaces. For example, 'Módulo comunes@Ficheros@Tipos de IVA@@' becomes
                // 'Módulocomunes@Ficheros@TiposdeIVA@@'. Only the space character is removed; tabs
                // or other whitespace inside the path remain and would prevent a match.
                nuevoPermiso = row.ItemArray[1].ToString().Trim().Replace(" ", ""); 
                // This second copy keeps its interior spaces. Report paths are compared against
                // strings built from the tree's node texts, and ObtenerRutaNodo trims those texts
                // only at the ends.
                cadena = row.ItemArray[1].ToString().Trim(); 
                // int.Parse throws on an empty or non-numeric id. That ends the whole method
                // before the transaction starts, so a single malformed row prevents every role
                // from being written.
                id = int.Parse(row.ItemArray[2].ToString());
                // The group code is trimmed in the same way as the role codes, so padding in
                // either table does not keep a permission from reaching its role.
                grupo = row.ItemArray[3].ToString().Trim();



                // Rows with an id of zero or below are skipped entirely. For the remaining rows,
                // fix converts a known menu path into its window code; a path it does not know
                // comes back unchanged, still containing letters and '@'.
                if (id > 0)
                {
                    // PRIMERO ARREGLAMOS EL MENU
                    permiso = fix(nuevoPermiso).Trim();

                    if (nuevoPermiso.Contains("PlanGeneralContables"))
                    {
                        Console.WriteLine("");
                    }

                    int cod = 0;
                    // TryParse only tests whether fix produced a digit string; cod is never used
                    // afterwards. What gets stored is the string permiso, so leading zeros are
                    // kept: '0100013' is stored as written, whereas cod would hold 100013.
                    bool tryCatch = int.TryParse(permiso, out cod);
                    // Reached for any path that fix did not convert. Only report paths get a
                    // second chance here; all other paths are dropped.
                    if (!tryCatch) // hay que comprobar si el valor es el de la ventana de informes y ponerle el código que corresponde
                    {
                        // Both tests run on the copy with spaces removed. A report path must
                        // contain the report module name and end with '@@'. The lookup itself then
                        // uses cadena, the copy that keeps its spaces, because that is the form
                        // ObtenerRutaNodo builds from node texts.
                        if (nuevoPermiso.Contains("MóduloInformes") && nuevoPermiso.EndsWith("@@"))
                        {
                            // recuperamos el nodo del informe
                            UltraTreeNode objUltratreenode = getNodoInforme(cadena, objUltraTreeInformes);
                            // No leaf in the tree produced a matching path, so the row yields no
                            // code and is skipped. The same happens for every report row when the
                            // tree holds no nodes.
                            if (objUltratreenode == null)
                            {
                                continue;
                            }
                            // The matched leaf's Key, rather than its text or Tag, carries the
                            // report number and domain that getIdInformes turns into a window
                            // code. The key must have the form 'number;domain'.
                            permiso = getIdInformes(objUltratreenode.Key);
                        }
                        else
                        {
                            // Non-report paths that fix does not know are discarded here without
                            // logging. A menu entry missing from the fix table therefore silently
                            // loses its permission in the exported roles.
                            continue;
                        }
                    }

                    // Permissions for a group code missing from the group table are ignored,
                    // because roles are only ever created from group rows.
                    if (tablaRoles.ContainsKey(grupo))
                    {
                        // The Hashtable returns object, so the cast is required; every value
                        // stored in it is a RolOrathor created in the first loop.
                        RolOrathor rol2 = (RolOrathor)tablaRoles[grupo];
                        // A new permission object is built for each matching row, but it is
                        // attached only when rol2.tienePermisos(permiso) returns false. This keeps
                        // a code the role already reports from being added again, whether it comes
                        // from a repeated row or from two menu paths that fix maps to the same
                        // code.
                        RolPermiso rolPermiso = core.createRolOrathorPermiso();
                        rolPermiso.Rol = grupo;
                        // The permission stores the trimmed group code and the window code as a
                        // string. Report codes from getIdInformes are at least seven characters
                        // long: a four-digit prefix plus a number padded to three digits.
                        rolPermiso.CodVentana = permiso;

                        if (!rol2.tienePermisos(permiso))
                            rol2.RolPermisos.Add(rolPermiso);
                    }
                }
            }


            // Clearing the tables and rewriting them happen in one transaction, so a failure
            // partway through rolls the tables back rather than leaving them emptied or half
            // filled.
            try
            {
                // beginTransaction is inside the try, so a failure to start the transaction also
                // reaches the rollback call.
                core.beginTransaction();
                // The tables are cleared before any role is written, so the export replaces the
                // stored security data rather than merging with it. Moving this call after the
                // writes would wipe the roles just saved.
                core.borrarTablasSeguridad();

                // Roles are written in the Hashtable's enumeration order, which is unspecified and
                // can differ from one run to the next.
                foreach (RolOrathor rol2 in tablaRoles.Values)
                {
                    // writeRolOrathor receives the role object with its RolPermisos collection as
                    // filled in the permission loop.
                    core.writeRolOrathor(rol2);
                }
                // Only this commit makes the cleared tables and the new roles take effect
                // together.
                core.commitTransaction();
            }
            catch (Exception)
            {
                // Any exception in the try block ends up here, including one thrown by
                // beginTransaction itself. The exception is not rethrown, so the method returns
                // normally and the caller cannot tell a rollback from a successful export.
                core.rollbackTransaction();
            }

        }

        // recupera el nodo informe concreto
        private static UltraTreeNode getNodoInforme(string nuevoPermiso , ZalvovexUltraTree objUltraTreeInformes)
        {
            // Holds the result across the recursion. The overload below writes it by ref when a
            // leaf matches, and the loop condition stops scanning root nodes once it is set.
            UltraTreeNode objUltraTreeNode = null;
  
            // Root nodes are visited in index order and each subtree is searched depth first. If
            // two leaves yield the same path, the first one found in that order wins.
            for (int i = 0; i < objUltraTreeInformes.Nodes.Count && objUltraTreeNode == null; i++)
            {
                // The root itself is passed in, so a root with no children is compared as a leaf
                // too.
                getNodoInforme(nuevoPermiso, objUltraTreeInformes.Nodes[i], ref objUltraTreeNode);
            }

            // Null means no leaf produced a path equal to the given string; the caller treats that
            // as a reason to skip the permission.
            return objUltraTreeNode;
        }

        /// <summary>
        /// A recursive depth-first search in which only leaves, nodes with no children, are
        /// compared. A parent node is never returned, even when its own path would equal the
        /// searched string.
        /// </summary>
        private static void getNodoInforme(string nuevoPermiso, UltraTreeNode treeNode, ref UltraTreeNode treeNodeResult)
        {
            // The leaf test depends only on the child count, so a folder node with no children is
            // treated as a report leaf and compared like one.
            if (treeNode.Nodes.Count == 0)
            {
                // es una hoja, hay que comprobar que es la carpeta por la key
                string key = ObtenerRutaNodo(Zalvovex.TiposDatos.NombresDeLosModulos.ModuloInformes, treeNode);
                // The comparison is an exact, case-sensitive ordinal match on the whole string, so
                // any difference in accents, casing or interior spacing means no match.
                if(nuevoPermiso.Equals(key))
                {
                    // Setting the ref result makes every enclosing loop stop at its next condition
                    // check, so no further siblings or subtrees are visited.
                    treeNodeResult = treeNode;
                }
            }
            else
            {
                // Children are searched only while nothing has been found, so the search stops
                // early once a match is set.
                for (int i = 0; i < treeNode.Nodes.Count && treeNodeResult == null; i++)
                {
                    // The same ref variable is passed down at every level, so a match set deep in
                    // the tree is visible to all enclosing calls.
                    getNodoInforme(nuevoPermiso, treeNode.Nodes[i], ref treeNodeResult);
                }
            }
        }

        /// <summary>
        /// Builds a report window code from a node key of the form 'number;domain'. The domain part
        /// selects one of three fixed prefixes, and the number is left-padded with zeros to three
        /// characters and appended to it.
        /// </summary>
        private static string getIdInformes(String value)
        {
            String sdominioInforme = String.Empty;
            // The key must contain at least one ';'. Without one, aKey has a single element, and
            // reading aKey[1] throws IndexOutOfRangeException, which propagates out of
            // exportarGruposARoles before the transaction begins.
            String[] aKey = value.Split(';');

            // The domain text is compared with the enum member's name by exact, case-sensitive
            // equality. For example, the key '7;PRIVADO' gives '1310' + '007', that is '1310007'.
            if (aKey[1].Equals(VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR.PRIVADO.ToString()))
            {
                sdominioInforme = "1310" + aKey[0].PadLeft(3, '0');
            }
            else if (aKey[1].Equals(VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR.PÚBLICO.ToString()))
            {
                // For example, '42;PÚBLICO' gives '1320' + '042', that is '1320042'. The accented
                // name must match exactly, so 'PUBLICO' without the accent falls through to the
                // last branch.
                sdominioInforme = "1320" + aKey[0].PadLeft(3, '0');
            }
            else
            {
                // Any other domain text takes this prefix. PadLeft never shortens its input:
                // '1234;X' yields '1330' + '1234', a code one digit longer than the padded cases.
                sdominioInforme = "1330" + aKey[0].PadLeft(3, '0');
            }
            return sdominioInforme;
        }

        /// <summary>
        /// Produces the comparison path for a tree node in one of two forms, chosen by whether the
        /// node has a Tag. The untagged form rebuilds the path from the node texts up to the root;
        /// the tagged form uses the Tag alone, regardless of where the node sits in the tree.
        /// </summary>
        private static string ObtenerRutaNodo(string sModulo, UltraTreeNode objUltraTreeNode)
        {
            string result = "";

            // Untagged nodes are described by their position: the text of every node from the root
            // down to this one, separated by '@'.
            if (objUltraTreeNode.Tag == null)
            {
                // Texts are pushed starting from the node and moving upwards, so the root ends up
                // on top of the stack and comes out first.
                Stack stack = new Stack();
                // Each text is trimmed only at its ends; interior spaces remain, which is why the
                // caller compares against the copy of the path that keeps its spaces.
                stack.Push(objUltraTreeNode.Text.Trim());

                // The loop climbs until a node with no Parent, so the root node's text is always
                // included in the path.
                while (objUltraTreeNode.Parent != null)
                {
                    stack.Push(objUltraTreeNode.Parent.Text.Trim());
                    // The parameter variable itself is moved up the tree; from here on it no
                    // longer refers to the leaf that was passed in.
                    objUltraTreeNode = objUltraTreeNode.Parent;
                }

                string cadena = string.Empty;
                // Stack.ToArray returns items in pop order, top first, so the array runs from root
                // to leaf. For a leaf 'Ventas' under a root 'Listados', the array is ['Listados',
                // 'Ventas'] and cadena becomes 'Listados@Ventas@'.
                object[] myObjects = stack.ToArray();
                // foreach casts each element to string; every pushed value is a trimmed Text, so
                // the cast succeeds.
                foreach (string mytstr in myObjects)
                {
                    // Each segment is followed by one '@', so the last segment already carries a
                    // trailing '@'.
                    cadena += mytstr + "@";
                }
                    
                // The module name is followed by one '@', and the extra '@' after cadena's own
                // trailing '@' forms the '@@' ending that the caller checks for. Continuing the
                // example, with module name M the result is M + '@Listados@Ventas@@'.
                result = sModulo + "@" + cadena + "@";
            }
            else  //Pertenece a los informes BIR
            {
                // Tagged nodes use their Tag text followed by '@@', with no module prefix and no
                // ancestor texts, so such a node matches only a permission path equal to exactly
                // that string. The concatenation calls ToString on the Tag.
                result = Convert.ToString(objUltraTreeNode.Tag + "@@");
            }

            return result;
        }

        private static string fix(string menuOpcion)
        {
            // Módulo seguridad
            menuOpcion = menuOpcion.Replace("Móduloseguridad@Ficheros@Grupos@@", "0100013");
            // fix is a fixed lookup table written as a chain of String.Replace calls, which
            // compare ordinally and case-sensitively. Each line swaps one exact, space-free menu
            // path for its window code. Every entry begins with a module segment and ends with
            // '@@', so a pattern can only match text that contains that complete path. Once one
            // has matched, the result is a bare digit string that no later pattern can touch.
            menuOpcion = menuOpcion.Replace("Móduloseguridad@Ficheros@Usuarios@@", "0100009");
            menuOpcion = menuOpcion.Replace("Móduloseguridad@Ficheros@EcharUsuarios@@", "0100010");
            menuOpcion = menuOpcion.Replace("Móduloseguridad@Ficheros@Editarsettings.xml@@", "0100001");
            menuOpcion = menuOpcion.Replace("Móduloseguridad@Ficheros@GruposdeUsuarios2@@", "0100003");
            // This path maps to the same code as the Grupos entry above it. For a group holding
            // both permissions, the caller adds the code only while tienePermisos reports it
            // absent, so it is not added twice.
            menuOpcion = menuOpcion.Replace("Móduloseguridad@Ficheros@Roles@@", "0100013");

            // modulo comunes
            menuOpcion = menuOpcion.Replace("Módulocomunes@Configuraciones@PlantillasWord@@", "0200084");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Configuraciones@SeparadordeDecimales@@", "0200086");
            // Each entry spells the labels exactly as they appear once spaces are removed,
            // including accents and punctuation. A path spelling 'Países' without the accent would
            // not match, and the caller would drop that row.
            menuOpcion = menuOpcion.Replace("Módulocomunes@Ficheros@Países@@", "0200095");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Ficheros@Provincias@@", "0200096");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Ficheros@C.Postales@@", "0200090");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Ficheros@Delegaciones@@", "0200127");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Ficheros@HistóricodeIntereses@@", "0200120");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Ficheros@AgenciasBancarias@@", "0200089");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Ficheros@TiposdeIVA@@", "0200125");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Ficheros@Domiciliaciones@Domiciliaciones@@", "0200092");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Ficheros@Domiciliaciones@RangosdeDocumentos@@", "0200093");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Ficheros@TablaTimbres@@", "0200100");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Ficheros@FormasdePago@@", "0200131");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Ficheros@ModelosImpresiónPagaré-Talón@@", "0200112");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Ficheros@ZonasTributarias@@", "0200102");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Ficheros@Retenciones@@", "0200097");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Ficheros@TablaIPC@@", "0200098");
            // Paths vary in depth; this one has five segments and a slash inside a label. Replace
            // treats '/' and every other character literally, with no pattern syntax, so labels
            // such as 'A/B/C/M...' need no escaping.
            menuOpcion = menuOpcion.Replace("Módulocomunes@Ficheros@TablasCambiosdeIBI-Comunidad@Alta/Consulta/Modificacion@@", "0200099");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Ficheros@A/C/MSubvencionesAlquileres@@", "0200088");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Listados@L.Provincias@@", "0200113");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Listados@L.C.Postales@@", "0200114");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Listados@L.AgenciasBancarias@@", "0200115");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Listados@L.TiposIVA@@", "0200116");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Listados@L.Domiciliaciones@@", "0200117");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Listados@L.TablaTimbres@@", "0200118");
            menuOpcion = menuOpcion.Replace("Módulocomunes@Listados@L.FormasPago@@", "0200119");

            // Módulo terceros
            menuOpcion = menuOpcion.Replace("Móduloterceros@Terceros@Clientes@@", "0300005");
            menuOpcion = menuOpcion.Replace("Móduloterceros@Terceros@Proveedores@@", "0300006");
            // This entry cannot collide with the plain Proveedores entry above it. That pattern
            // ends with 'Proveedores@@', which does not occur inside 'Proveedores(Anterior)@@'.
            // The '@@' ending is what keeps labels with a shared beginning apart.
            menuOpcion = menuOpcion.Replace("Móduloterceros@Terceros@Proveedores(Anterior)@@", "0300023");
            menuOpcion = menuOpcion.Replace("Móduloterceros@Terceros@Bancos@@", "0300004");
            menuOpcion = menuOpcion.Replace("Móduloterceros@Terceros@AnalisisdeCIF/NIFerroneos@@", "0300016");
            menuOpcion = menuOpcion.Replace("Móduloterceros@Terceros@ComprobaciondeDatosdel347@@", "0300017");
            menuOpcion = menuOpcion.Replace("Móduloterceros@Terceros@TiposdeCualificación@@", "0300002");
            // The same leaf label under different parents maps to different codes. 'L.Clientes'
            // appears here, under the promotora F.Maestros listings and under ModuloComercial,
            // each with its own code, so the full path rather than the label decides the result.
            menuOpcion = menuOpcion.Replace("Móduloterceros@Listados@L.Clientes@@", "0300018");
            menuOpcion = menuOpcion.Replace("Móduloterceros@Listados@L.Proveedores@@", "0300019");
            menuOpcion = menuOpcion.Replace("Móduloterceros@Listados@L.Bancos@@", "0300020");

            // Módulo contabilidad
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ConfiguracionContable@Ficheros@Empresas@@", "0400117");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ConfiguracionContable@Ficheros@MaestroCuentas@@", "0400118");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ConfiguracionContable@Ficheros@PlanGeneralContable@@", "0400119");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ConfiguracionContable@Ficheros@ActualizaDescripcionCtasenblanco@@", "0400120");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ConfiguracionContable@Ficheros@CopiarPlandeCuentas@@", "0400121");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ConfiguracionContable@Ficheros@InformaciónFiscalEmpresaSRI@@", "0400244");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ConfiguracionContable@Ficheros@PorcentajedeRetencióndeIRPF@@", "0400245");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ConfiguracionContable@Ficheros@MaestrosdeCuentasSectoriales@@", "0400248");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ConfiguracionContable@Listados@L.Maestro@@", "0400122");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ConfiguracionContable@Listados@L.PlanGeneralContables@@", "0400123");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@Asientos@Alta@@", "0400124");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@Asientos@Modificacion/Consulta@@", "0400125");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@Asientos@Descuadre@@", "0400126");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@Asientos@C.NumeroAsiento@@", "0400127");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@Asientos@BusquedadeAsientos@@", "0400128");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@Asientos@CopiadodeAsientosentreEmpresas@@", "0400104");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@Procesos@ContabilizaciónReservas@@", "0400129");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@Procesos@ContabilizacionContratos@@", "0400130");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@Procesos@ContabilizacionContratosdeAlquiler@@", "0400131");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@Procesos@ContabilizacionMod.Contratos@@", "0400132");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@Procesos@ContabilizacionEscrituras@@", "0400133");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@Procesos@ContabilizaciónIntercambios@@", "0400134");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@Procesos@ContabilizacióndeAlbaranes@@", "0400135");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@Procesos@ReversarEscritura@@", "0400136");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@ConciliacionCuentas@ConciliacióndeBancos@@", "0400137");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@ConciliacionCuentas@DeshacerconciliacióndeBancos@@", "0400138");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@ConciliacionCuentas@ConciliacióndeProveedores@@", "0400106");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@ProcesosEspeciales@BajaIVASptedevengarC.dePagos@@", "0400139");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@ProcesosEspeciales@BajaIVASptedevengarC.deCobros@@", "0400140");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@Informes@ExtractodeCuentas@@", "0400141");
            // 'ListadodeDiario' also appears below under InformesContables with a different code;
            // only the middle segments tell the two apart.
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosDiarios@Informes@ListadodeDiario@@", "0400142");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@Informes@ExtractoCuentas@@", "0400143");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@Informes@ListadodeDiario@@", "0400144");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@Informes@CuentadeGastoseIngresos@@", "0400145");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@Informes@BalanceSumasySaldos@DeUnNivel@@", "0400146");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@Informes@BalanceSumasySaldos@Multinivel@@", "0400147");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@ProcesosIVA@L.FacturasEmitidas@@", "0400148");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@ProcesosIVA@L.FacturasRecibidas@@", "0400149");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@ProcesosIVA@DeclaracionIVA@@", "0400150");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@ProcesosIVA@ListadoRetenciones@@", "0400151");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@ProcesosIVA@ListadoRetencionesenFacturas@@", "0400152");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@ProcesosIVA@ListadoRetencionesAntesdeIVA@@", "0400153");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@ProcesosIVA@ListadoIVAPendientedeDevengoalCierredelEjercicio@@", "0400154");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@ProcesosIVA@OperacionesAnualesconTerceros@@", "0400155");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@ProcesosIVA@DeclaraciónI.V.A./I.R.P.F.(S.R.I.)@@", "0400246");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@CuentasAnuales@ConfiguracionInformes@@", "0400156");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@CuentasAnuales@AsignaciondeCuentas@@", "0400157");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@CuentasAnuales@ListadoConfiguracion@@", "0400158");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@CuentasAnuales@ImpresionInformes@@", "0400159");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@Consolidacion@CopiadodeAsientos@@", "0400160");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@Consolidacion@BorradodeAsientos@@", "0400161");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@InformesContables@SaldosdeGestión@SaldosdeGestión@@", "0400250");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@Regularizacion@Procesos@RegularizacionCuentas@@", "0400162");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@Regularizacion@Procesos@AsientoCierreyApertura@@", "0400163");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@Regularizacion@Procesos@AsientoProvisionaldeApertura@@", "0400164");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@Regularizacion@Procesos@BorradodeAsientos@@", "0400165");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@Regularizacion@Procesos@ProcesodeFindeEjercicioContable@@", "0400247");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@GastosdeEstructuras@GastosdeEstructuras@A/B/C/MGastosdeEstructura@@", "0400166");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@GastosdeEstructuras@GastosdeEstructuras@ImputacionPresupuestaria@@", "0400167");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@GastosdeEstructuras@GastosdeEstructuras@CuentaExplotaciondeGastosdeEstructura@@", "0400168");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@GastosdeEstructuras@Listados@ConfiguracionPresupuestariaGastosdeEstructura@@", "0400169");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@GastosdeEstructuras@Listados@PlanificacionGeneraldeG/IporGastosdeEstructura@@", "0400170");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@GastosdeEstructuras@Listados@AnalisisdeG/IporGastosdeEstructura@@", "0400171");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@Inmovilizado@Familias@A/B/C/MFamilias@@", "0400172");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@Inmovilizado@Familias@A/B/C/MSubFamilias@@", "0400173");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@Inmovilizado@Inmovilizado@A/B/C/MInmovilizado@@", "0400174");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@Inmovilizado@Inmovilizado@AmortizacionInmovilizado@@", "0400175");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@Inmovilizado@Inmovilizado@VentaInmovilizado@@", "0400176");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@Inmovilizado@Listados@Inventario@@", "0400177");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@Inmovilizado@Listados@ConfiguracionContabledelInmovilizado@@", "0400178");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@Inmovilizado@Listados@ListadodelaSituaciondelInmovilizado@@", "0400179");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@Calidad@IndicadoresDeCalidad@@", "0400103");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@BorrarProveedorCero@@", "0400180");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@BorrarClienteCero@@", "0400181");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@TablasdeBalance@@", "0400182");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@ActualizacionFechaAsiento@@", "0400183");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@AsientoAutomatico@@", "0400184");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@OrigenPagos@@", "0400185");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@CarteraCobrosAceptada@@", "0400186");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@CarteraCobrosF.Vto@@", "0400187");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@VerificoCtar.CarteraPagos@@", "0400188");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@ListadoAsientosErroneos@@", "0400189");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@BorradoAsientosMasivo@@", "0400190");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@ListadoMovimientosL.Cuenta@@", "0400191");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@ActualizarClienteenFactura@@", "0400192");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@PlanCuentas-RelacionCuentas@@", "0400193");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@ListadoCuentasErroneas@@", "0400194");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@ActualizarFacturasconClientes@@", "0400195");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@ActualizarFacturasconProveedores@@", "0400196");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@ListadoFacturasRepercutidas@@", "0400197");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@ContratosNexus@@", "0400198");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@AltaCarteraPagos@@", "0400199");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@ProcesoIVA@@", "0400200");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@ActualizoDoc.PagaresPago@@", "0400201");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@ActualizoPlanta,Piso,Portal@@", "0400202");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@TraspasoContableSedes@@", "0400203");
            // This entry reuses the code of the TraspasoContableSedes entry just above, so both
            // menu paths grant the same window code.
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@TraspasoCostosEdisa@@", "0400203");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@ContabilizacionContratosAntiguos@@", "0400204");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@AmpliacionAsientos@@", "0400205");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@CambioCta.Asientos@@", "0400206");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@TraspasoRetenciones@@", "0400207");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@CopiaClientesTercerosaClientesReservas@@", "0400208");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@GeneraciondeCtaTerceros@@", "0400209");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@A/B/C/MRetencionesantesdeIva@@", "0400210");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@ContabilizacionEspecialLizar@@", "0400211");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspeciales@DesbloqueodeperiododeIVAliquidado@@", "0400107");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@GeneracionAlquilerenCurso@@", "0400212");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@RegularizacionyBalance@@", "0400213");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@RegeneraciondeCarteraCobros@@", "0400214");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@ActualizaNIFenFacturas@@", "0400215");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@ActualizaFechaAsientoenFacturas@@", "0400216");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@ActualizaPromocionenRetaiva@@", "0400217");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@CoordinaProductosconInmovilizado@@", "0400218");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@ModificaciondeDocumentos@@", "0400219");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@ActualizaP,Pr,Par,SPyCtaenFras.@@", "0400220");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@ActualizarTeTabNoz@@", "0400221");
            // This path likewise shares its code with the ActualizarTeTabNoz line before it. The
            // caller adds the code only when tienePermisos reports it absent.
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@PartesdeTrabajoCategoriayUnitario@@", "0400221");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@PartesdeInmovilizadoUnitario@@", "0400222");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@ActualizarC.CostoenlasFacturas@@", "0400223");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@ActualizarComprasInmovilizado@@", "0400224");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@ActualizarPromocionesPlurianuales@@", "0400225");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@ActualizaFras.deCompra(Global/Detallada)@@", "0400226");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@ActualizaG/Ideamortizaciones@@", "0400227");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesII@GenerarCodigoAutomaticoObras@@", "0400228");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesIII@ActualizarNumerodeAsientoenG/I@@", "0400229");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesIII@ActualizarClienteenFacturasdeVenta@@", "0400230");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesIII@ActualizarFacturacionCentrosdeCostos@@", "0400231");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesIII@InicializarPlanificacion@@", "0400232");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesIII@ActualizarConf.Obras@@", "0400233");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesIII@ActualizarCapitulos@@", "0400234");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesIII@ActualizarTipodeInformeenObras@@", "0400235");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesIII@ActualizarPreciosMed.Produccion@@", "0400236");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesIII@ModificacionDocumentosCC@@", "0400237");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesIII@ModificacionDocumentosCP@@", "0400238");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesIII@ActualizarRelacionesdeObras@@", "0400239");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesIII@ActualizarUnidadesyPrecioFacturasGlobales@@", "0400240");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesIII@ActualizarPartesMaquinaria@@", "0400241");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesIII@ActualizarLargoCuentasContables@@", "0400242");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesIII@ActualizarvalorhoraporCategoría@@", "0400243");
            menuOpcion = menuOpcion.Replace("Módulocontabilidad@ProcesosEspecialesIII@ActualizacióndeConfiguracióndeInmovilizados@@", "0400249");

            // módulo cartera
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Procesos@ModificacionEfectos@@", "0500093");
            // Cartera entries are split by their second segment, CarteraCobros or CarteraPagos.
            // Leaf names such as 'ModificacionEfectos' and 'AgrupaciondeEfectos' exist under both,
            // with different codes.
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Procesos@ModificacionDocumentos@@", "0500094");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Procesos@AgrupaciondeEfectos@@", "0500095");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Procesos@RecepcionEfectosAceptados@@", "0500096");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Procesos@RecepcionPagares@@", "0500097");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Procesos@RecepcionTalones/Cheques@@", "0500098");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Procesos@RecepcionTransferencias@@", "0500099");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Procesos@RecepcionImpagados@@", "0500100");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Procesos@SalidaRiesgos@@", "0500101");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Remesas@Descuento@@", "0500102");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Remesas@Pignoracion@@", "0500103");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Remesas@GestiondeCobro@@", "0500104");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Remesas@CobroCesionEfectos@@", "0500105");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Reclamaciones@EfectosDescontados@@", "0500106");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Reclamaciones@RecepcionEfectosReclamados@@", "0500107");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Reclamaciones@EfectosPignorados@@", "0500108");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Reclamaciones@RecepcionEfectosPignorados@@", "0500109");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@SituaciondeCaja@@", "0500110");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@EfectosDtos.porDomiciliacion@@", "0500111");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@EfectosPignoradosporDomiciliacion@@", "0500112");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@EfectosAceptadosNoRecibidos@@", "0500113");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@DocumentosNoRecibidos@@", "0500114");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@EfecosPtes.EnviarCartas@@", "0500115");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@EfecosPtes.Recibir@@", "0500116");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@EfecosPtes.Remesar@@", "0500117");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@EfectosDescontados@@", "0500118");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@EfectosDtos.Reclamados@@", "0500119");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@EfectosDtos.Anulados@@", "0500120");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@EfectosPignorados@@", "0500121");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@EfectosPignoradosNoReclamados@@", "0500122");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@EfectosPignoradosReclamados@@", "0500123");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@EfectosPignoradosAnulados@@", "0500124");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@EfecosBloqueados@@", "0500125");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@PrevisionRemesasMensuales@@", "0500126");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@HistoricoCliente@@", "0500127");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@SituacionRiesgosCliente@@", "0500128");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@SituacionRiesgosEmpresa@@", "0500129");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@DistribucionRiesgosporDomiciliacion@@", "0500130");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@DistribucionRiesgosporEmpresa@@", "0500131");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraCobros@Listados@ControldeImpagados@@", "0500132");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@ModificacionEfectos@@", "0500133");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@AceptacionEfectos@@", "0500134");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@PagoEfectos@@", "0500135");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@DomiciliacionEfectos@@", "0500136");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@AgrupaciondeEfectos@@", "0500137");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@DesagrupaciondeEfectos@@", "0500138");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@LiquidacionRetenciones@@", "0500139");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@ConformidadFacturas@@", "0500140");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@Pagares@PagaresManuales@@", "0500141");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@Pagares@DomiciliaciónPagarés@@", "0500142");
            // This entry and the next differ only in the 'Antiguo' suffix. Because '@@' follows
            // each label directly, neither pattern occurs inside the other's path, so each maps to
            // its own code.
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@Pagares@GeneracioneImpresiondePagaresAntiguo@@", "0500143");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@Pagares@GeneracioneImpresiondePagares@@", "0500081");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@Pagares@ReimpresionPagares@@", "0500144");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@Pagares@ContabilizacionPagares@@", "0500145");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@Pagares@AnulaciónDocumentoEmitido@@", "0500146");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@Pagares@Cuaderno68/Confirming@@", "0500080");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@Transferencias@DomiciliacionTransferencias@@", "0500147");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Procesos@Transferencias@RecepcionTransferenciasEmitidas@@", "0500148");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Listados@EfectosPtes.dePago@@", "0500149");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Listados@EfectosPtes.PagoporDomiciliacion@@", "0500150");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Listados@EfectosPtes.PagoporProveedor@@", "0500151");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Listados@EfectosPtes.DomiciliarporProveedor@@", "0500152");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Listados@EfectosBloqueados@@", "0500153");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Listados@ListadoporProveedoryObra(Ret)@@", "0500154");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Listados@ListadoTransferenciasGeneradas@@", "0500155");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Listados@ListadoTransferenciasPendientes@@", "0500156");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Listados@Previsiondepagosdetodaslassociedades@@", "0500157");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Listados@L.PrevisionesdePagoPendientes(SoloRecibos)@@", "0500158");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Listados@L.PrevisionesdePagoPendientes@@", "0500159");
            menuOpcion = menuOpcion.Replace("Módulocartera@CarteraPagos@Listados@ReclamacionFacturasdeAbonodeProveedores@@", "0500160");
            menuOpcion = menuOpcion.Replace("Módulocartera@Tesoreria@Cobros@PrevisionCobros@@", "0500161");
            menuOpcion = menuOpcion.Replace("Módulocartera@Tesoreria@Cobros@RiesgosconTerceros@@", "0500162");
            menuOpcion = menuOpcion.Replace("Módulocartera@Tesoreria@Pagos@PrevisionPagos@@", "0500163");

            // módulo facturación
            menuOpcion = menuOpcion.Replace("Módulofacturación@Facturacion@FacturacionManual@@", "0600122");
            menuOpcion = menuOpcion.Replace("Módulofacturación@Facturacion@ImpresionFacturasManuales@@", "0600123");
            menuOpcion = menuOpcion.Replace("Módulofacturación@Facturacion@FacturacionMensual@@", "0600124");
            menuOpcion = menuOpcion.Replace("Módulofacturación@Facturacion@ReimpresionFacturasComercial@@", "0600125");
            menuOpcion = menuOpcion.Replace("Módulofacturación@Facturacion@ConsultaFacturasComercialporCliente@@", "0600126");
            menuOpcion = menuOpcion.Replace("Módulofacturación@Facturacion@ContabilizaciondeFacturas@@", "0600127");
            menuOpcion = menuOpcion.Replace("Módulofacturación@Facturacion@ReimpresionFacturasCertificacion@@", "0600128");
            menuOpcion = menuOpcion.Replace("Módulofacturación@Facturacion@ContabilizacionFacturasCertificacion@@", "0600129");
            menuOpcion = menuOpcion.Replace("Módulofacturación@Facturacion@Renumeracióndefacturas@@", "0600111");
            // 'Recibos@Impresion' also appears under Módulogestión and Gestióncomercial with other
            // codes; the leading module segment is what separates them.
            menuOpcion = menuOpcion.Replace("Módulofacturación@Recibos@Impresion@@", "0600130");
            menuOpcion = menuOpcion.Replace("Módulofacturación@Recibos@Reimpresion@@", "0600131");
            menuOpcion = menuOpcion.Replace("Módulofacturación@Listados@ListadoFacturasEmitidas@@", "0600112");

            // Imputación de costos
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Ficheros@A/B/C/MArticulos@@", "0700130");
            // This section's first segment has no 'Módulo' prefix. Every pattern must reproduce
            // the first segment exactly as the menu path begins, since nothing here adds or strips
            // a prefix.
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Ficheros@A/B/C/MFamilias@@", "0700129");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Ficheros@AsignacionaProveedor@@", "0700127");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Ficheros@AsignacionaProveedor-Obra@@", "0700128");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Ficheros@CopiadeArticulos@@", "0700166");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@GestióndeCompras@Necesidadesdecompra@@", "0700141");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@GestióndeCompras@IntroduccióndeCondicionesRecibidas@@", "0700136");
            // 'AsignacióndeProveedores' also appears in the subcontracting section further down.
            // Its first and middle segments differ there, so each path keeps its own code.
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@GestióndeCompras@AsignacióndeProveedores@@", "0700132");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@GestióndeCompras@AutorizacióndeProveedores@@", "0700203");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@GestióndeCompras@GeneracióndeContratos@@", "0700135");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@GestióndeCompras@ValidacióndeContratos@@", "0700144");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@GestióndeCompras@MantenimientodeContratos@@", "0700138");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@GestióndeCompras@Emisióndepedidos@@", "0700133");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@Retenciones@@", "0700208");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@FacturasGlobales@@", "0700167");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@FacturasDetalladas@@", "0700168");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@GastosoIngresos@@", "0700131");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@CostosPendientesRecibir@@", "0700169");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@ExistenciasFinales@@", "0700170");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@A/B/C/MPedidos@@", "0700171");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@ConsultaPedidos@@", "0700172");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@Albaranes@@", "0700173");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@RecepcionFacturas@@", "0700174");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@Intercambios@@", "0700175");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@AnalisisdeCostosdeArticulos@@", "0700176");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@ContabilizarFacturasdeCompra@@", "0700177");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@ComprobantesdeRetencióndeI.V.A.@@", "0700122");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@Borrarfactura@@", "0700119");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@ImputaciondeCostos@FacturasGlobales2@@", "0700155");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@DatosPersonales(anterior)@@", "0700205");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@DatosPersonales@@", "0700159");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@A/B/C/MCategoríasdelTrabajador(anterior)@@", "0700206");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@A/B/C/MCategoríasdelTrabajador@@", "0700156");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@ListadodeTrabajadores@@", "0700179");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@PartesdelTrabajador@@", "0700180");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@PartesdelTrabajador(2)@@", "0700181");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@PartesdelTrabajador(3)@@", "0700182");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@CuentaExplotaciondePersonal@@", "0700183");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@ListadoPartesTrabajador@@", "0700184");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@ListadoPartes-Med.Produccion@@", "0700185");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@ListadoIncidencias@@", "0700186");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@PartesdeTrabajoporObra@@", "0700187");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@Calendario@ParámetrosdeCalendario@@", "0700149");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@Calendario@CalendarioLaboral@@", "0700153");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@Calendario@CalendariodelTrabajador@@", "0700151");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@CostosaNóminas@ImportacióndeCostosdeNóminas@@", "0700150");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Trabajador@CostosaNóminas@GeneracióndeNovedadesdePersonal@@", "0700157");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Inmovilizado@Tarifas@@", "0700146");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Inmovilizado@AsignaciondeTarifas@@", "0700188");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Inmovilizado@PartesdeMaquinaria@@", "0700145");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Inmovilizado@PartesdeMaquinariaporObra@@", "0700189");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Inmovilizado@ImputacionCostosInmovilizado@@", "0700190");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Inmovilizado@MovimientosInmovilizadoaObra@@", "0700191");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Inmovilizado@MovimientoInmovilizadoporObra@@", "0700192");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Inmovilizado@CuentaExplotacionPartesMaquinaria@@", "0700193");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Inmovilizado@ListadosInmovilizado@@", "0700194");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Inmovilizado@ListadoInmovilizadoporUbicacion@@", "0700195");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Consulta@ConsultaaFacturas@@", "0700196");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Consulta@MovimientosdeArtículos@@", "0700126");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModulodeImputaciondeCostos@Consulta@StockdeArtículos@@", "0700197");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModuloOrdenesdeTrabajo@OrdenesdeTrabajo@GenerarOrdenesdeTrabajo@@", "0700198");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModuloOrdenesdeTrabajo@OrdenesdeTrabajo@ConsultarOrdenesdeTrabajo@@", "0700199");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModuloOrdenesdeTrabajo@OrdenesdeTrabajo@ActualizarOrdenesdeTrabajo@@", "0700200");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModuloOrdenesdeTrabajo@Informes@ImpressiondelContrato@@", "0700201");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModuloOrdenesdeTrabajo@Informes@PrevisiondeProduccion@@", "0700202");
            menuOpcion = menuOpcion.Replace("Imputacióndecostos@ModuloOrdenesdeTrabajo@Informes@IncidenciasenlaImputaciondeCostos@@", "0700204");

            // módulo promotora F. Maestros
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@EmpresasInmobiliaria@@", "0800038");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@ClavesAccesoCamposEspeciales@@", "0800039");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@Arquitectos@@", "0800001");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@Fases@@", "0800002");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@Zonas@@", "0800009");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@GruposdeVendedores@@", "0800003");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@Vendedores@@", "0800040");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@Promociones(antigua)@@", "0800041");
            // 'Promociones@@' is not contained in 'Promociones(antigua)@@' or
            // 'PromocionesModoAdministrador@@', because in both the label continues before '@@'.
            // The three entries therefore convert independently.
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@Promociones@@", "0800007");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@PromocionesModoAdministrador@@", "0800108");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@Productos(antigua)@@", "0800042");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@Productos@@", "0800010");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@ProductosModoAdministrador@@", "0800110");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@ProductosModoSeguro@@", "0800109");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@DuplicarProductos@@", "0800016");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@CambioFechaEntrega@@", "0800043");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@CertificadoparaDeclaraciondeRentadeInquilinos@@", "0800044");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@CertificadoparaDeclaraciondeRentadeCompradores@@", "0800045");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@CertificadosdeRentadeProveedores@@", "0800046");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Ficheros@RazonesporPromoción@@", "0800047");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@L.Empresa@@", "0800048");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@L.Arquitectos@@", "0800049");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@L.Fases@@", "0800050");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@L.Zonas@@", "0800051");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@L.GruposdeVendedores@@", "0800052");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@L.Vendedores@@", "0800053");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@L.Clientes@@", "0800054");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@L.Clientes(II)@@", "0800055");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@ConsultaReservas-Contratos@@", "0800056");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@L.ProductosporTipoyPromocion@@", "0800057");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@L.Productoportipo(nro.dormitorios)@@", "0800058");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@L.ProductosDetallado(FICHA)@@", "0800059");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@FichaNotaria@@", "0800060");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@L.Garajes,TrasterosporPromocion@@", "0800061");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@ExcelResumenporPromocion@@", "0800062");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@GenerarHojaExceldeVendedores@@", "0800063");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@ExcelInformeporPlanta@@", "0800064");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@ExcelPlanificacionComercial@@", "0800065");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@ExcelInformeComercial@@", "0800066");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@SolicituddeSubvenciones@@", "0800067");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@ListadoI.A.E.(mconstruidosvendidos)@@", "0800068");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@ListadodeCifradeNegociosdelEjercicio@@", "0800069");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@ListadodeInventario@@", "0800070");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@ListadodePromociones@@", "0800071");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@ListadoInversionMediaAnualporObraEjecutada@@", "0800072");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@ListadoEvolucionContratosdeAlquiler@@", "0800073");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Listados@ListadodeEstadisticasdeDevoluciones@@", "0800074");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Informes@CaracteristicasdeProductos@@", "0800075");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Informes@FichasProductos@@", "0800076");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Informes@CaracteristicasdePromocion@@", "0800077");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloF.Maestros@Informes@InformesAgrupados-D.101@@", "0800078");

            // módulo promotora comercial
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloComercial@Potenciales@Clientes@@", "0800079");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloComercial@Listados@L.Clientes@@", "0800080");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloComercial@Listados@RealizacionMailings@@", "0800081");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloComercial@Listados@SeleccionC.PotencialesporZona@@", "0800082");
            // Characters such as 'º' and '.' are also matched literally. The permission path must
            // contain the very same characters, since Replace compares them ordinally without any
            // normalisation.
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloComercial@Listados@SeleccionC.P.porNºHab.porZona@@", "0800083");

            // módulo promotora reservas
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloReservas@Clientes@Altas/Modificacion@@", "0800112");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloReservas@Clientes@Listado@@", "0800084");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloReservas@Reservas@Alta/Modificacion@@", "0800085");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloReservas@Reservas@Renovacion/AnulacionAlquileres@@", "0800086");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloReservas@Reservas@ModificacionContratosdeAlquiler@@", "0800087");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloReservas@Reservas@ListadosdeSituacion@@", "0800088");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloReservas@Reservas@CuadroSeguimiento@@", "0800089");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloReservas@Reservas@InformacionReservas@@", "0800090");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloReservas@Reservas@Disponibilidades@@", "0800020");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloReservas@Reservas@ModificacióndeReservas@@", "0800022");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloReservas@SubvencionesAlquileres@Alta/Consulta/Modificacion@@", "0800091");

            // módulo promotora contratos
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloContratos@Clientes@Altas/Modificacion@@", "0800092");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloContratos@Clientes@Listado@@", "0800093");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloContratos@Contratos@Modificacion@@", "0800094");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloContratos@Contratos@LetrasaFinanciar@@", "0800095");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloContratos@Contratos@ModificaciondeAlquileres@@", "0800096");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloContratos@Contratos@CambioIVA@@", "0800097");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloContratos@Contratos@CobroSubvenciones@@", "0800098");
            // '%' has no special meaning to String.Replace, so this label matches as plain text.
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloContratos@Contratos@Liquidaciondel80%@@", "0800099");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloContratos@Listados@ControlFinalizacionContratosAlquiler@@", "0800100");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloContratos@Listados@ControlRenovacionContratosAlquiler@@", "0800101");

            // módulo promotora escrituras
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloEscrituras@Procesos@Escrituras@@", "0800102");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloEscrituras@Procesos@CitacionesFirmaEscrituras@@", "0800103");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloEscrituras@Listados@ListadoSituacionContratos@@", "0800104");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloEscrituras@Listados@GestionPrestamoHipotecario@@", "0800105");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloEscrituras@Listados@CitaaFirmadeEscrituras@@", "0800106");
            menuOpcion = menuOpcion.Replace("Módulopromotora@ModuloEscrituras@Listados@SituacionDeudaconClientes@@", "0800111");

            // módulo presupuestos promotora
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Procesos@A/B/C/MPresupuestos@@", "0900013");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Procesos@CopiadePresupuestos@@", "0900014");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Procesos@VisualizacionDevengosPartidas@@", "0900015");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Procesos@VisualizacionVencimientosPartidas@@", "0900016");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Procesos@ActualizarDevengosSubpartidas@@", "0900017");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Procesos@Configuracióndeanálisisdeviabilidad@@", "0900002");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Procesos@AnalisisdeViabilidad@@", "0900001");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Listados@ConfiguracionPresupuestariadelaPromocion@@", "0900018");
            // The leaves 'Modulo1' and 'Modulo2' each sit under two different listing nodes, so
            // these four entries need their full five-segment paths to stay distinct.
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Listados@ListadoPresupuestosPromocion@Modulo1@@", "0900019");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Listados@ListadoPresupuestosPromocion@Modulo2@@", "0900020");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Listados@ListadoPresup.hastanivelSubpartida@Modulo1@@", "0900021");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Listados@ListadoPresup.hastanivelSubpartida@Modulo2@@", "0900022");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Listados@AnalisisG/IporCentrosdeCoste@@", "0900023");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Listados@AnalisisG/IporCentrosdeCoste-Resumen@@", "0900024");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Listados@AnalisisG/ICentrosdeCosteporEmpresa@@", "0900025");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Listados@AnalisisG/ICentrosdeCosteporPromocion@@", "0900026");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Listados@PlanificacionGeneraldeG/I@@", "0900027");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Listados@AnalisisdeG/IdePromociones@@", "0900028");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Listados@PlanificacionGeneralG/IporPromocion@@", "0900029");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Listados@AnalisisdeG/IporPromociones@@", "0900030");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Listados@EstudioEconomicodePromociones@@", "0900031");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Listados@ControlPresupuestario@@", "0900032");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Consultas@ListadodeDiferencias@@", "0900033");
            menuOpcion = menuOpcion.Replace("Módulopresupuestospromotora@ModuloEstructuraPresupuestaria@Consultas@ListadoCostos@@", "0900034");

            // módulo de gestión
            menuOpcion = menuOpcion.Replace("Módulogestión@CentrosdeCostos@Configuracion@@", "1000001");
            menuOpcion = menuOpcion.Replace("Módulogestión@CentrosdeCostos@Facturacion@@", "1000002");
            menuOpcion = menuOpcion.Replace("Módulogestión@CentrosdeCostos@ImpresionFacturas@@", "1000003");
            menuOpcion = menuOpcion.Replace("Módulogestión@CentrosdeCostos@A/B/C/MFacturas@@", "1000004");
            menuOpcion = menuOpcion.Replace("Módulogestión@CentrosdeCostos@PreciosdeVenta@@", "1000005");
            menuOpcion = menuOpcion.Replace("Módulogestión@CentrosdeCostos@Contabilizacion@@", "1000006");
            menuOpcion = menuOpcion.Replace("Módulogestión@Recibos@Impresion@@", "1000007");
            menuOpcion = menuOpcion.Replace("Módulogestión@Recibos@Reimpresion@@", "1000008");
            menuOpcion = menuOpcion.Replace("Módulogestión@Costos@AnalisisdeCostos@@", "1000009");
            menuOpcion = menuOpcion.Replace("Módulogestión@Informes@ParteDiario@@", "1000010");

            // Gestión comercial
            menuOpcion = menuOpcion.Replace("Gestióncomercial@ProcesosDiarios@Albaranesdeventa@@", "1100128");
            // 'Contabilizacion' is also a leaf under Módulogestión@CentrosdeCostos with another
            // code; the first two segments keep them apart.
            menuOpcion = menuOpcion.Replace("Gestióncomercial@ProcesosDiarios@Facturaciondeventa@@", "1100117");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@ProcesosDiarios@Contabilizacion@@", "1100129");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@ProcesosDiarios@ConsultaFacturacionVta.@@", "1100130");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Recibos@Impresion@@", "1100131");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Recibos@Reimpresion@@", "1100132");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Inventario@A/B/C/MInventarioAlmacénGeneral@@", "1100133");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Inventario@ListadodeInventario@@", "1100134");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Ficheros@Articulos@@", "1100135");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Ficheros@Articulo-Proveedor@@", "1100136");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Ficheros@Articulo-Proveedor-Obra@@", "1100137");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Ficheros@Familias@@", "1100138");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Ficheros@Tarifas@@", "1100139");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Ficheros@Delegaciones@@", "1100140");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Ficheros@Representantes@@", "1100141");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Ficheros@Monedas@@", "1100142");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Listados@L.Tarifas@@", "1100143");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Listados@L.Articulos@@", "1100144");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Listados@L.Delegaciones@@", "1100145");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Listados@L.Representantes@@", "1100146");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Listados@L.Monedas@@", "1100147");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Listados@L.FacturasdeVenta@@", "1100148");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Listados@L.AlbaranesVta.Ptes.@@", "1100149");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Listados@MovimientosdeArtículos@@", "1100150");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Gestióndecantera@Conductores@@", "1100115");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Gestióndecantera@Matrículas@@", "1100116");
            menuOpcion = menuOpcion.Replace("Gestióncomercial@Gestióndecantera@Emisióndealbaranes@@", "1100113");

            // Módulo presupuestos
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@ArbolMaestro@A/B/C/MBasesDatos@@", "1200198");
            // Labels such as 'A/B/C/MUnitarios' occur under both ArbolMaestro and Presupuestos,
            // each with its own code.
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@ArbolMaestro@A/B/C/MUnitarios@@", "1200199");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@ArbolMaestro@A/B/C/MAuxiliares@@", "1200200");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@ArbolMaestro@A/B/C/MDescompuestos@@", "1200201");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@ArbolMaestro@CopiaB.D.delArbolMaestro@@", "1200202");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@ArbolMaestro@CopiaArbolParticularenB.D.Maestro@@", "1200203");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@ArbolMaestro@CopiaDescompuestodeB.D.enB.D.@@", "1200204");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Presupuestos@A/B/C/MObra@@", "1200205");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Presupuestos@EliminarObra@@", "1200206");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Presupuestos@A/B/C/MPresupuestos@@", "1200207");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Presupuestos@A/B/C/MUnitarios@@", "1200208");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Presupuestos@A/B/C/MRelaciones@@", "1200209");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Presupuestos@ActualizarPreciosUnitarios@@", "1200210");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Presupuestos@Porcentajes@@", "1200211");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Presupuestos@CopiarPresupuestoaPresupuesto@@", "1200212");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Presupuestos@CopiarCapituloaPresupuesto@@", "1200213");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Presupuestos@CopiarPartidaaCapitulo@@", "1200214");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Presupuestos@ImportacionPresupuestos(BC3)@@", "1200166");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Presupuestos@PresupuestosaWord@@", "1200215");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Presupuestos@BorrarPresupuesto@@", "1200172");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Mediciones@MedicionesProduccion@@", "1200216");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Mediciones@MedicionesCertificacion@@", "1200217");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Mediciones@FacturacionCertificacion@@", "1200218");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Mediciones@BorrarMedicionesProduccion@@", "1200219");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPresupuestosdeObra@Mediciones@BorrarMedicionesCertificacion@@", "1200220");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloInformesdeObra@Informes@InformesdeObra@@", "1200221");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloInformesdeObra@Informes@InformesdeObraII@@", "1200222");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloInformesdeObra@Informes@InformesArbolMaestro@@", "1200223");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloInformesdeObra@Informes@InformesdeObra/Presupuesto@@", "1200224");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloInformesdeObra@Informes@AcopiodeNecesidades@@", "1200225");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloInformesdeObra@Informes@InformesdeCostosporDescompuesto@DesglosedeCostosporDescompuesto@@", "1200226");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloInformesdeObra@Informes@InformesdeCostosporDescompuesto@AcumuladodeCostosporDescompuesto@@", "1200227");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloInformesdeObra@Informes@InformesdeCostosporDescompuesto@CuentadeExplotacionporDescompuesto@@", "1200228");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloInformesdeObra@Informes@ObrasAdjudicadasconUnidadesPtes.dePlanificar@@", "1200229");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloInformesdeObra@Informes@DescompuestosPtes.deApobrarEconomicamente@@", "1200230");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloInformesdeObra@Informes@CierredeMedicionesdeCertificacion@@", "1200231");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloInformesdeObra@Informes@FechaEntregadeFacturas@@", "1200232");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloInformesdeObra@OtrosInformes@ListadodeComprasaOrigen@@", "1200233");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloInformesdeObra@OtrosInformes@RendimientosporTrabajador@@", "1200234");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloInformesdeObra@Costos@AnalisisdeCostos@@", "1200161");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloInformesdeObra@Costos@InformeProduccionPorHoraInmovilizado@@", "1200163");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPlanificacion@Planificacion@A/B/C/MEstructura@@", "1200235");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPlanificacion@Planificacion@A/B/C/MPlanificacionporObra@@", "1200236");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPlanificacion@Planificacion@A/B/C/MPlanificacionporEmpresa@@", "1200237");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@ModuloPlanificacion@Planificacion@InformedePlanificacióndeNecesidades@@", "1200165");

            // Módulo de subcontratación
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@MóduloSubcontratas@NecesidadesdeCompra@@", "1200182");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@MóduloSubcontratas@IntroduccióndeCondicionesRecibidas@@", "1200175");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@MóduloSubcontratas@AsignacióndeProveedores@@", "1200173");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@MóduloSubcontratas@AutorizacióndeProveedores@@", "1200238");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@MóduloSubcontratas@GeneracióndeSubcontratas@@", "1200174");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@MóduloSubcontratas@MantenimientodeSubcontratas@@", "1200181");
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@MóduloSubcontratas@IntroduccióndeFacturasdeProveedores@@", "1200176");

            // Módulo de presupuestos de CRP
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@Presupuestos@ExploradordePresupuestos@@", "1200187");
            // A path under ModuloPresupuestosdeObra with the same 'ImportacionPresupuestos(BC3)'
            // leaf has already been replaced on an earlier line. Its segments also differ in case
            // from this pattern, so this entry applies only to a path that begins exactly
            // 'Presupuestosdeobra@Presupuestos@'.
            menuOpcion = menuOpcion.Replace("Presupuestosdeobra@Presupuestos@ImportacionPresupuestos(BC3)@@", "1200188");

            // Modulo CRM
            menuOpcion = menuOpcion.Replace("MóduloCRM@CRM@Clientes@@", "140001");
            menuOpcion = menuOpcion.Replace("MóduloCRM@CRM@ClientesPendientes@@", "140002");
            menuOpcion = menuOpcion.Replace("MóduloCRM@CRM@Tareas@@", "140003");
            menuOpcion = menuOpcion.Replace("MóduloCRM@CRM@Productos@@", "140004");
            menuOpcion = menuOpcion.Replace("MóduloCRM@CRM@Reglas@@", "140005");
            menuOpcion = menuOpcion.Replace("MóduloCRM@CRM@CallCenter@Campañas@@", "140006");
            menuOpcion = menuOpcion.Replace("MóduloCRM@CRM@CallCenter@ClientesPotenciales@@", "140007");
            menuOpcion = menuOpcion.Replace("MóduloCRM@CRM@CallCenter@TareasPendientes@@", "140008");
            menuOpcion = menuOpcion.Replace("MóduloCRM@CRM@CallCenter@TiposdeContactos@@", "140009");

            // Returns the converted code when a pattern matched, or the input unchanged otherwise.
            // The caller tells the two cases apart only by whether the trimmed result parses as an
            // int.
            return menuOpcion;
        }

    }
}
