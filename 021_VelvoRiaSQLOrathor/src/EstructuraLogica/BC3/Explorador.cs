/*
 * Navigates a tree of price databases stored in relational tables and builds and deletes parts of
 * it, one level at a time. Each level is handed around as a DataTable: its first row identifies
 * the current position, and its TableName ("INICIO", "MAESTRAS", "MAESTRA", "CENTINELA", and so
 * on) says which level it is. The children and parents loaders return freshly loaded tables tagged
 * with these names, so a later call can dispatch on that tag. Relation rows link to each other
 * through a parent relation code, with 0 marking the top level of a price base. Path building
 * walks up that link recursively, and deletion removes a relation subtree depth-first and then any
 * elements nothing refers to any more, on the BBDD object's open transaction.
 */
using System;
using System.Windows.Forms;

using System.Data;

using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.EstructuraLogica.BC3
{
    /// <summary>
    /// A stateless holder of static helpers; every method receives the BBDD connection object and
    /// the current-position table as parameters, and no field is kept between calls.
    /// </summary>
    public class Explorador
    {
        public Explorador() { }


        /// <summary>
        /// Devuelve la ruta del elemento de la posicion actual, desde el elemento raiz hasta el.
        /// </summary>
        /// <param name="paobjBBDD"></param>
        /// <param name="paDataTablePosicionActual"></param>
        public static string sGetRuta(Zalvovex.BasesDatos.BBDD paobjBBDD, DataTable paDataTablePosicionActual)
        {
            string sRuta;
            Zalvovex.BasesDatos.BBDD objBBDD;
            DataTable dtPosicion = new DataTable();
            DataRow dr;
            Int64 int64Codigo;
            Int64 int64CodigoPadre;
            string sBaseElemento;
            string sNivel;
            string sConceptoMAESTRA = "Base de Datos de Precios Maestra";
            string sSQL;
            DataTable dtPadre = new DataTable();

            dtPosicion = paDataTablePosicionActual;
            objBBDD = paobjBBDD;

            // Only the first row is read, so a multi-row level table is treated as the position of
            // its first element.
            if (dtPosicion.Rows.Count > 0)
            {
                dr = dtPosicion.Rows[0];
                int64Codigo = System.Convert.ToInt64(dr["Codigo"]);
                sNivel = System.Convert.ToString(dr["Nivel"]);
                // Convert.ToInt64 throws on a DBNull or non-numeric parent code, and the catch
                // turns any such failure into 0, so a row without a parent is handled as a root.
                try
                {
                    int64CodigoPadre = System.Convert.ToInt64(dr["Codigo_Base_Relacion_Padre"]);
                }
                catch
                {
                    int64CodigoPadre = 0;
                }
                sBaseElemento = System.Convert.ToString(dr["Base_Elemento"]);

                // A root contributes just its own element name, and this is where the recursion
                // stops.
                if (int64CodigoPadre == 0)
                {
                    sRuta = sBaseElemento;
                }
                else if (sNivel.Equals(sConceptoMAESTRA))
                {
                    // Builds a one-row table for the parent relation with the same column names
                    // this method reads (nivel, codigo, CODIGO_BASE_RELACION_PADRE,
                    // base_elemento), so the recursive call lands in this same branch. Example:
                    // element "C" with parent relation 7 in price base 1 loads relation 7; if that
                    // row's parent is 0 the call returns its name "A" and the result is "A -> C".
                    sSQL = "SELECT '" + sConceptoMAESTRA + "' nivel, re.CODIGO_BASE_ELEMENTO, re.CODIGO_BASE_PRECIO codigo, re.CODIGO_BASE_RELACION_ELEMENTO, re.CODIGO_BASE_RELACION_PADRE, re.FACTOR, re.RENDIMIENTO, e.codigo_identificador, e.base_elemento FROM NET12BASESRELACIONESELEMENTOS re, net12baseselementos e WHERE re.codigo_base_elemento = e.codigo_base_elemento AND re.codigo_base_precio = e.codigo_base_precio AND re.codigo_base_precio = " + int64Codigo.ToString()
                                                      + " AND re.codigo_base_relacion_elemento = " + int64CodigoPadre.ToString();
                    objBBDD.CargarDataTable(dtPadre, sSQL);
                    // The recursion runs once per ancestor. If the parent query finds no row, the
                    // recursive call returns the empty-table message, and that message becomes the
                    // leftmost part of the path.
                    sRuta = sGetRuta(objBBDD, dtPadre) + " -> " + sBaseElemento;
                }
                else
                {
                    // A non-root row whose Nivel is not the price-base concept gets this
                    // placeholder, with no lookup.
                    sRuta = "Nivel - Sin clasificar aun";
                }
            }
            else
            {
                sRuta = "DataTable sin Registros - No se puede determinar el Path";
            }

            return sRuta;
        }


        /// <summary>
        /// Carga los elementos que cuelgan de la posicion actual del explorador.
        /// Sin posicion actual se cargan los grupos del INICIO (bases de datos de precios y presupuestos).
        /// </summary>
        /// <param name="paobjBBDD"></param>
        /// <param name="paDataTablePosicionActual"></param>
        public static DataTable getEstructuraElementosHijos(Zalvovex.BasesDatos.BBDD paobjBBDD, DataTable paDataTablePosicionActual)
        {

            // These labels double as data and as dispatch keys. The DESCRIPCION values written by
            // sSQLINICIO are compared later in this method, and sTituloINICIO1 is also the CODIGO
            // of every price-base row, so they must stay equal to the copies in
            // getEstructuraElementosPadres.
            string sCodigoINICIO = "INICIO";
            string sTituloINICIO1 = "BASES de DATOS de PRECIOS";
            string sTituloINICIO2 = "PRESUPUESTOS";
            string sConceptoMAESTRA = "MAESTRA";
            
            // Two constant rows selected from Oracle's dual table form the root level. Both have
            // CODIGO "INICIO", so only DESCRIPCION tells the two groups apart.
            string sSQLINICIO = "SELECT '" + sCodigoINICIO + "' CODIGO, '"
                                           + sTituloINICIO1 + "' DESCRIPCION, null TIPO_BD_PRECIOS, null ESTADO, null OBRA FROM dual UNION ALL SELECT '"
                                           + sCodigoINICIO + "' CODIGO, '"
                                           + sTituloINICIO2 + "' DESCRIPCION, null TIPO_BD_PRECIOS, null ESTADO, null OBRA FROM dual";

            // Lists every price base, with CODIGO set to sTituloINICIO1 so that selecting one of
            // these rows routes the next call to the price-base branch below.
            string sSQLMAESTRA = "SELECT '" + sTituloINICIO1 + "' CODIGO, codigo_base_precio CODIGO_BD_PRECIOS, base_precio BD_PRECIOS, '"
                                           + sConceptoMAESTRA + "' TIPO_BD_PRECIOS FROM net12basesprecios ORDER BY base_precio ASC";

            // A fallback level returned for positions that are not handled. Its rows carry the
            // fixed values of this SELECT, and the caller tells it apart by the "CENTINELA" table
            // name.
            string sSQLCENTINELA = "SELECT 'CENTINELA' CODIGO, 'JULIAN - Debes Corregir la Navegacion' DESCRIPCION FROM dual";



            Zalvovex.BasesDatos.BBDD objBBDD = paobjBBDD;

            DataTable dtINICIO = new DataTable();
            DataTable dtMaestra = new DataTable();

            string sCodigo;
            string sDescripcion;

            // These defaults only feed the template below. The branches that load data rebuild
            // their SQL from the selected row.
            string sCodigoBDPrecios = "1";
            string sCodigoRelacion = "0";

            string sSQLMAESTRATotales = "SELECT '" + sConceptoMAESTRA + "' CODIGO, re.codigo_base_precio CODIGO_BD_PRECIOS, re.codigo_base_elemento CODIGO_ELEMENTO, re.codigo_base_relacion_elemento CODIGO_RELACION, re.codigo_base_relacion_padre CODIGO_PADRE, e.codigo_identificador IDENTIFICADOR, te.descripcion TIPO_ELEMENTO, u.unidad TIPO_UNIDAD, u.descripcion DESCRIPCION, re.factor CANTIDAD, e.precio PRECIO, re.factor * e.precio IMPORTE FROM net12basesrelacioneselementos re, net12baseselementos e, net12basestiposelementos te, net12unidades u WHERE re.codigo_base_precio = " + sCodigoBDPrecios
                                                      + " AND re.codigo_base_relacion_padre = " + sCodigoRelacion
                                                      + " AND re.codigo_base_elemento = e.codigo_base_elemento AND e.codigo_unidad = u.codigo_unidad AND e.codigo_base_tipo_elemento = te.codigo_base_tipo_elemento";

            string sSQL;

            // A null position means "start at the root". Otherwise the table must contain at least
            // one row, because Rows[0] is read without a count check.
            dtINICIO = paDataTablePosicionActual;

            if (dtINICIO == null)
            {
                objBBDD.CargarDataTable(dtMaestra, sSQLINICIO);
                dtMaestra.TableName = sCodigoINICIO;
                return dtMaestra;
            }
            else
            {
                // Dispatches on the CODIGO column of the first row. "INICIO" comes from the root
                // rows, sTituloINICIO1 from the price-base list, and "MAESTRA" from relation rows
                // loaded by this method itself.
                sCodigo = System.Convert.ToString(dtINICIO.Rows[0]["CODIGO"]);
                // por ahora primer nivel INICIO o MAESTRA TOP

                // desde el INICIO se cargan las MAESTRAS
                if (sCodigo.Equals(sCodigoINICIO))
                {
                    sDescripcion = System.Convert.ToString(dtINICIO.Rows[0]["DESCRIPCION"]);
                    
                    // Las Maestras
                    if (sDescripcion.Equals(sTituloINICIO1))
                    {
                        objBBDD.CargarDataTable(dtMaestra, sSQLMAESTRA);
                        dtMaestra.TableName = "MAESTRAS";
                        return dtMaestra;
                    }
                    // Los Presupuestos
                    else if (sDescripcion.Equals(sTituloINICIO2))
                    {
                        // The budgets group has no data of its own yet. It reloads the root rows
                        // but tags them "PRESUPUESTOS", so getEstructuraElementosPadres sends the
                        // user back to the root from there.
                        MessageBox.Show("En Inicio -> PRESUPUESTOS ¿¿¿???");

                        objBBDD.CargarDataTable(dtMaestra, sSQLINICIO);
                        dtMaestra.TableName = "PRESUPUESTOS";
                        return dtMaestra;
                    }
                    else
                    {
                        // An INICIO row with an unknown description falls back to the root level,
                        // tagged "INICIO".
                        MessageBox.Show("En Inicio deberia ser Base de Precios o Presupuesto. ¿Que paso?");
                        objBBDD.CargarDataTable(dtMaestra, sSQLINICIO);
                        dtMaestra.TableName = sCodigoINICIO;
                        return dtMaestra;
                    }

                }
                // Desde una base de precios se cargan los elementos que cuelgan de la relacion raiz

                else if (sCodigo.Equals(sTituloINICIO1))
                {
                    // From a selected price base, the children are the relations whose parent code
                    // is 0, which form that base's top level.
                    sCodigoBDPrecios = System.Convert.ToString(dtINICIO.Rows[0]["CODIGO_BD_PRECIOS"]);
                    sCodigoRelacion = "0";

                    // Each returned row carries CODIGO_RELACION, used to go one level down, and
                    // CODIGO_PADRE, used to come back up. IMPORTE is factor times price, for
                    // example a factor of 2.5 and a price of 10 give 25.
                    sSQL = "SELECT '" + sConceptoMAESTRA + "' CODIGO, re.codigo_base_precio CODIGO_BD_PRECIOS, re.codigo_base_elemento CODIGO_ELEMENTO, re.codigo_base_relacion_elemento CODIGO_RELACION, re.codigo_base_relacion_padre CODIGO_PADRE, e.codigo_identificador IDENTIFICADOR, te.descripcion TIPO_ELEMENTO, u.unidad TIPO_UNIDAD, u.descripcion DESCRIPCION, re.factor CANTIDAD, e.precio PRECIO, re.factor * e.precio IMPORTE FROM net12basesrelacioneselementos re, net12baseselementos e, net12basestiposelementos te, net12unidades u WHERE re.codigo_base_precio = " + sCodigoBDPrecios
                                                      + " AND re.codigo_base_relacion_padre = " + sCodigoRelacion
                                                      + " AND re.codigo_base_elemento = e.codigo_base_elemento AND e.codigo_unidad = u.codigo_unidad AND e.codigo_base_tipo_elemento = te.codigo_base_tipo_elemento";

                    objBBDD.CargarDataTable(dtMaestra, sSQL);
                    dtMaestra.TableName = sConceptoMAESTRA;
                    return dtMaestra;
                }
                else if (sCodigo.Equals(sConceptoMAESTRA))
                {
                    sCodigoBDPrecios = System.Convert.ToString(dtINICIO.Rows[0]["CODIGO_BD_PRECIOS"]);
                    // Going down from a relation row: the new level is every relation in the same
                    // price base whose parent equals the selected row's relation code. The table
                    // keeps the "MAESTRA" tag, so the same branch handles every deeper level.
                    sCodigoRelacion = System.Convert.ToString(dtINICIO.Rows[0]["CODIGO_RELACION"]);

                    sSQL = "SELECT '" + sConceptoMAESTRA + "' CODIGO, re.codigo_base_precio CODIGO_BD_PRECIOS, re.codigo_base_elemento CODIGO_ELEMENTO, re.codigo_base_relacion_elemento CODIGO_RELACION, re.codigo_base_relacion_padre CODIGO_PADRE, e.codigo_identificador IDENTIFICADOR, te.descripcion TIPO_ELEMENTO, u.unidad TIPO_UNIDAD, u.descripcion DESCRIPCION, re.factor CANTIDAD, e.precio PRECIO, re.factor * e.precio IMPORTE FROM net12basesrelacioneselementos re, net12baseselementos e, net12basestiposelementos te, net12unidades u WHERE re.codigo_base_precio = " + sCodigoBDPrecios
                                                      + " AND re.codigo_base_relacion_padre = " + sCodigoRelacion
                                                      + " AND re.codigo_base_elemento = e.codigo_base_elemento AND e.codigo_unidad = u.codigo_unidad AND e.codigo_base_tipo_elemento = te.codigo_base_tipo_elemento";

                    objBBDD.CargarDataTable(dtMaestra, sSQL);
                    dtMaestra.TableName = sConceptoMAESTRA;
                    return dtMaestra;
                }
                else
                {
                    // An unrecognised CODIGO shows a message and returns the sentinel table, so
                    // the caller still receives a table with a known tag.
                    MessageBox.Show("Funcion Hijos. Sin definir aun");
                    objBBDD.CargarDataTable(dtMaestra, sSQLCENTINELA);
                    dtMaestra.TableName = "CENTINELA";
                    return dtMaestra;
                }
            }
        }
       
        /// <summary>
        /// Loads the child level using a different column scheme (Nivel, Categoria, Codigo,
        /// Codigo_Padre) and longer labels than getEstructuraElementosHijos. A null or empty
        /// position returns the root rows, and the rows it loads are tagged "MAESTRA" or
        /// "CENTINELA".
        /// </summary>
        public static DataTable old_getEstructuraElementosHijos(Zalvovex.BasesDatos.BBDD paobjBBDD, DataTable paDataTablePosicionActual)
        {

            string sCodigoINICIO = "INICIO";
            string sTituloINICIO1 = "Base de Datos de Precios";
            string sTituloINICIO2 = "Presupuestos - POR AHORA NO";
            string sConceptoMAESTRA = "Base de Datos de Precios Maestra";

            // The two root rows share Codigo "INICIO" and differ only in Descripcion.
            string sSQLINICIO = "SELECT '" + sCodigoINICIO + "' Codigo , '" + sTituloINICIO1 + "' Descripcion, null TipoBDPrecios, null Estado, null Obra FROM dual UNION ALL SELECT '" + sCodigoINICIO + "' Codigo , '" + sTituloINICIO2 + "' Descripcion, null TipoBDPrecios, null Estado, null Obra FROM dual";
            string sSQLCENTINELA = "SELECT 'Centinela' Nivel , 'Julian - Debes Corregir la Navegacion' Categoria FROM dual";



            Zalvovex.BasesDatos.BBDD objBBDD = paobjBBDD;

            DataTable dtINICIO = new DataTable();
            DataTable dtMaestra = new DataTable();

            string sSQL;
            string sNivel;
            string sCategoria;

            string sCodigo;
            string sCodigoPadre;

            dtINICIO = paDataTablePosicionActual;

            // Unlike getEstructuraElementosHijos, an empty table is accepted here as well and is
            // treated like null, returning the root.
            if (dtINICIO == null)
            {
                objBBDD.CargarDataTable(dtMaestra, sSQLINICIO);
                dtMaestra.TableName = "INICIO";
                return dtMaestra;
            }
            else if (dtINICIO.Rows.Count == 0)
            {
                objBBDD.CargarDataTable(dtMaestra, sSQLINICIO);
                dtMaestra.TableName = "INICIO";
                return dtMaestra;
            }
            else
            {
                // Nivel, Categoria and Codigo must all exist as columns of the first row, because
                // all three are read before any branch is chosen.
                sNivel = System.Convert.ToString(dtINICIO.Rows[0]["Nivel"]);
                sCategoria = System.Convert.ToString(dtINICIO.Rows[0]["Categoria"]);
                sCodigo = System.Convert.ToString(dtINICIO.Rows[0]["Codigo"]);

                if (sNivel.Equals(sCodigoINICIO))
                {
                    // Only an INICIO-level row whose Categoria matches the price-base concept
                    // opens a price base. Its Codigo_Padre column gives the parent relation whose
                    // children are listed.
                    if(sCategoria.Equals(sConceptoMAESTRA))
                    {
                        sCodigoPadre = System.Convert.ToString(dtINICIO.Rows[0]["Codigo_Padre"]);
    
                        // Loads the elements of price base sCodigo that hang from the given
                        // parent, ordered by identifier. The Nivel column of every row is set to
                        // the concept label, so selecting one of them routes the next call to the
                        // branch below.
                        sSQL = "SELECT '" + sConceptoMAESTRA + "' Nivel, te.base_tipo_elemento Categoria, e.codigo_base_precio Codigo, e.codigo_identificador, e.base_elemento, e.codigo_base_elemento, e.codigo_base_tipo_elemento, e.codigo_unidad, e.descripcion, e.fecha_precio, e.precio, e.tipo_concepto, re.codigo_base_relacion_elemento, re.codigo_base_relacion_padre, re.factor, re.rendimiento FROM net12baseselementos e, NET12BASESRELACIONESELEMENTOS re, net12basestiposelementos te WHERE e.codigo_base_precio = " + sCodigo
                                + " AND e.codigo_base_elemento = re.codigo_base_elemento AND e.codigo_base_precio = re.codigo_base_precio AND re.codigo_base_relacion_padre = " + sCodigoPadre + " AND e.codigo_base_tipo_elemento = te.codigo_base_tipo_elemento ORDER BY e.codigo_identificador ASC";
                        
                        objBBDD.CargarDataTable(dtMaestra, sSQL);
                        dtMaestra.TableName = "MAESTRA";
                        return dtMaestra;
                    }
                    else
                    {
                        objBBDD.CargarDataTable(dtMaestra, sSQLCENTINELA);
                        dtMaestra.TableName = "CENTINELA";
                        return dtMaestra;
                    }
                }
                else if (sNivel.Equals(sConceptoMAESTRA))
                {
                    // Going one level deeper: the selected row's own relation code becomes the
                    // parent filter, and Codigo still holds the price base taken from the row.
                    sCodigoPadre = System.Convert.ToString(dtINICIO.Rows[0]["Codigo_Base_Relacion_Elemento"]);

                    sSQL = "SELECT '" + sConceptoMAESTRA + "' Nivel, te.base_tipo_elemento Categoria, e.codigo_base_precio Codigo, e.codigo_identificador, e.base_elemento, e.codigo_base_elemento, e.codigo_base_tipo_elemento, e.codigo_unidad, e.descripcion, e.fecha_precio, e.precio, e.tipo_concepto, re.codigo_base_relacion_elemento, re.codigo_base_relacion_padre, re.factor, re.rendimiento FROM net12baseselementos e, NET12BASESRELACIONESELEMENTOS re, net12basestiposelementos te WHERE e.codigo_base_precio = " + sCodigo
                                + " AND e.codigo_base_elemento = re.codigo_base_elemento AND e.codigo_base_precio = re.codigo_base_precio AND re.codigo_base_relacion_padre = " + sCodigoPadre + " AND e.codigo_base_tipo_elemento = te.codigo_base_tipo_elemento ORDER BY e.codigo_identificador ASC";
                    
                    objBBDD.CargarDataTable(dtMaestra, sSQL);
                    dtMaestra.TableName = "MAESTRA";
                    return dtMaestra;
                }
                else
                {
                    // Any other Nivel returns the sentinel table tagged "CENTINELA" and shows a
                    // message.
                    objBBDD.CargarDataTable(dtMaestra, sSQLCENTINELA);
                    dtMaestra.TableName = "CENTINELA";
                    MessageBox.Show("HIJO: Centinela NO es Inicio - NI Maestra");
                    return dtMaestra;
                }
            }
        }

        /// <summary>
        /// Carga el nivel que contiene a la posicion actual del explorador.
        /// </summary>
        /// <param name="paobjBBDD"></param>
        /// <param name="paobjDataTableParametro"></param>
        public static DataTable getEstructuraElementosPadres(Zalvovex.BasesDatos.BBDD paobjBBDD, DataTable paobjDataTableParametro)
        {

            // These labels and sSQLMAESTRA must stay identical to those in
            // getEstructuraElementosHijos, because this method returns the same kinds of levels
            // that the children loader produces.
            string sCodigoINICIO = "INICIO";
            string sTituloINICIO1 = "BASES de DATOS de PRECIOS";
            string sTituloINICIO2 = "PRESUPUESTOS";
            string sConceptoMAESTRA = "MAESTRA";

            string sSQLINICIO = "SELECT '" + sCodigoINICIO + "' CODIGO, '" + sTituloINICIO1 + "' DESCRIPCION, null TIPO_BD_PRECIOS, null ESTADO, null OBRA FROM dual UNION ALL SELECT '" + sCodigoINICIO + "' CODIGO, '" + sTituloINICIO2 + "' DESCRIPCION, null TIPO_BD_PRECIOS, null ESTADO, null OBRA FROM dual";


            string sSQLMAESTRA = "SELECT '" + sTituloINICIO1 + "' CODIGO, codigo_base_precio CODIGO_BD_PRECIOS, base_precio BD_PRECIOS, '" + sConceptoMAESTRA + "' TIPO_BD_PRECIOS FROM net12basesprecios ORDER BY base_precio ASC";

            string sCodigoBDPrecios = "1";
            string sCodigoRelacion = "0";

            string sSQLMAESTRATotales = "SELECT '" + sConceptoMAESTRA + "' CODIGO, re.codigo_base_precio CODIGO_BD_PRECIOS, re.codigo_base_elemento CODIGO_ELEMENTO, re.codigo_base_relacion_elemento CODIGO_RELACION, re.codigo_base_relacion_padre CODIGO_PADRE, e.codigo_identificador IDENTIFICADOR, te.descripcion TIPO_ELEMENTO, u.unidad TIPO_UNIDAD, u.descripcion DESCRIPCION, re.factor CANTIDAD, e.precio PRECIO, re.factor * e.precio IMPORTE FROM net12basesrelacioneselementos re, net12baseselementos e, net12basestiposelementos te, net12unidades u WHERE re.codigo_base_precio = " + sCodigoBDPrecios
                                      + " AND re.codigo_base_relacion_padre = " + sCodigoRelacion
                                      + " AND re.codigo_base_elemento = e.codigo_base_elemento AND e.codigo_unidad = u.codigo_unidad AND e.codigo_base_tipo_elemento = te.codigo_base_tipo_elemento";

            string sSQLCenturiaPadre = "SELECT CODIGO_BASE_RELACION_PADRE FROM net12basesrelacioneselementos WHERE codigo_base_relacion_elemento = " + sCodigoRelacion + " AND codigo_base_precio = " + sCodigoBDPrecios;

            string sSQLCENTINELA = "SELECT 'CENTINELA' CODIGO, 'JULIAN - Debes Corregir la Navegacion' DESCRIPCION FROM dual";

            Zalvovex.BasesDatos.BBDD objBBDD = paobjBBDD;

            DataTable dtINICIO = new DataTable();

            string sSQL;

            // Dispatches only on the TableName of the level being shown, not on its rows.
            // Root-level and group-level tags rebuild the root by calling
            // getEstructuraElementosHijos with null.
            if (paobjDataTableParametro.TableName.Equals("INICIO"))
            {
                MessageBox.Show("En la pantalla inicial, no vuelvo atras solo refresco. Mejor evitar llegar aqui.");
                dtINICIO = getEstructuraElementosHijos(objBBDD, null);
                return dtINICIO;
            }
            else if (paobjDataTableParametro.TableName.Equals("MAESTRAS"))
            {
                dtINICIO = getEstructuraElementosHijos(objBBDD, null);
                return dtINICIO;
            }
            else if (paobjDataTableParametro.TableName.Equals("MAESTRA"))
            {
                // Every row of a "MAESTRA" table was loaded by a single parent code, so the first
                // row's CODIGO_PADRE identifies the level the user is in. A value of "0" means a
                // top level, whose parent level is the list of price bases.
                sCodigoRelacion = System.Convert.ToString(paobjDataTableParametro.Rows[0]["CODIGO_PADRE"]);
                MessageBox.Show("En la pantalla Maestra. Padre = " + sCodigoRelacion + ". Testeando.");
                if (sCodigoRelacion.Equals("0"))
                {
                    objBBDD.CargarDataTable(dtINICIO, sSQLMAESTRA);
                    dtINICIO.TableName = "MAESTRAS";
                    return dtINICIO;
                }
                else
                {
                    // Going up takes two steps. First look up the parent relation's own parent
                    // (the grandparent), then load all children of that grandparent. Example: the
                    // rows have CODIGO_PADRE 7 and relation 7 has parent 3, so the children of 3
                    // are loaded, which is the level that contains relation 7.
                    sCodigoBDPrecios = System.Convert.ToString(paobjDataTableParametro.Rows[0]["CODIGO_BD_PRECIOS"]);
                    sSQLCenturiaPadre = "SELECT CODIGO_BASE_RELACION_PADRE FROM net12basesrelacioneselementos WHERE codigo_base_relacion_elemento = " + sCodigoRelacion + " AND codigo_base_precio = " + sCodigoBDPrecios;
                    Int64 int64Padre = objBBDD.ExecuteInt64(sSQLCenturiaPadre);
                    sCodigoRelacion = int64Padre.ToString();
                    
                    sSQL = "SELECT '" + sConceptoMAESTRA + "' CODIGO, re.codigo_base_precio CODIGO_BD_PRECIOS, re.codigo_base_elemento CODIGO_ELEMENTO, re.codigo_base_relacion_elemento CODIGO_RELACION, re.codigo_base_relacion_padre CODIGO_PADRE, e.codigo_identificador IDENTIFICADOR, te.descripcion TIPO_ELEMENTO, u.unidad TIPO_UNIDAD, u.descripcion DESCRIPCION, re.factor CANTIDAD, e.precio PRECIO, re.factor * e.precio IMPORTE FROM net12basesrelacioneselementos re, net12baseselementos e, net12basestiposelementos te, net12unidades u WHERE re.codigo_base_precio = " + sCodigoBDPrecios
                                                      + " AND re.codigo_base_relacion_padre = " + sCodigoRelacion
                                                      + " AND re.codigo_base_elemento = e.codigo_base_elemento AND e.codigo_unidad = u.codigo_unidad AND e.codigo_base_tipo_elemento = te.codigo_base_tipo_elemento";
                    objBBDD.CargarDataTable(dtINICIO, sSQL);
                    
                    // The result keeps the "MAESTRA" tag, so repeated calls keep climbing until a
                    // CODIGO_PADRE of 0 switches to "MAESTRAS".
                    dtINICIO.TableName = sConceptoMAESTRA;
                    return dtINICIO;
                }
            }
            else if (paobjDataTableParametro.TableName.Equals("PARTICULARES"))
            {
                dtINICIO = getEstructuraElementosHijos(objBBDD, null);
                return dtINICIO;
            }
            else if (paobjDataTableParametro.TableName.Equals("PARTICULAR"))
            {
                // Single-item particular and budget levels are not navigable upward yet. They
                // return the sentinel table after a message.
                MessageBox.Show("En la pantalla Particular. No implementada aun.");
                objBBDD.CargarDataTable(dtINICIO, sSQLCENTINELA);
                dtINICIO.TableName = "CENTINELA";
                return dtINICIO;
            }
            else if (paobjDataTableParametro.TableName.Equals("PRESUPUESTOS"))
            {
                MessageBox.Show("En la pantalla Presupuestos, No implementado Presupuestos aun pero si Padres.");
                dtINICIO = getEstructuraElementosHijos(objBBDD, null);
                return dtINICIO;
            }
            else if (paobjDataTableParametro.TableName.Equals("PRESUPUESTO"))
            {
                MessageBox.Show("En la pantalla Presupuesto, No implementada aun.");
                objBBDD.CargarDataTable(dtINICIO, sSQLCENTINELA);
                dtINICIO.TableName = "CENTINELA";
                return dtINICIO;
            }
            else
            {
                MessageBox.Show("Funcion Padres. Sin definir aun");
                objBBDD.CargarDataTable(dtINICIO, sSQLCENTINELA);
                dtINICIO.TableName = "CENTINELA";
                return dtINICIO;
            }



        }


        /// <summary>
        /// Goes up one level using codes instead of a level table. srefpaCodigoPadre carries the
        /// current parent relation code in and the new parent code out, with "I" standing for the
        /// root, and spaBaseOPresupuesto selects the data source ("BASE" is the only one handled).
        /// </summary>
        public static DataTable oldgetEstructuraElementosPadres(Zalvovex.BasesDatos.BBDD paobjBBDD, ref string srefpaCodigoPadre, string spaCodigo, string spaBaseOPresupuesto)
        {

            string sTituloINICIO1 = "Base de Datos de Precios Maestra";
            // Centinela es volver al caso del incio de la maquina de estados
            string sSQLCENTINELA = "SELECT 'Centinela' Nivel , 'Julian - Debes Corregir la Navegacion' Categoria FROM dual";

            string sCodigoPadre = srefpaCodigoPadre;
            string sCodigo = spaCodigo;
            string sTablaConOrigenDeDatos = spaBaseOPresupuesto;

            Zalvovex.BasesDatos.BBDD objBBDD = paobjBBDD;

            DataTable dtINICIO = new DataTable();

            string sSQL;
            string sCodigoINICIO;

            // Already at the root: reload the two root groups and leave the parent marker as "I".
            if (sCodigoPadre.Equals("I"))
            {
                dtINICIO = getEstructuraElementosHijos(objBBDD, null);
                sCodigoINICIO = "I"; // el INICIO se queda igual, sigue habiendo (AUN '<0') 2 grupos
                srefpaCodigoPadre = sCodigoINICIO;
                return dtINICIO;
            }

            if (sTablaConOrigenDeDatos.Equals("BASE"))
            {
                // Con codigopadre y codigo me busco la clave del padre del padre (codigo_relacion = codigopadre and codigo = codigo)
                sSQL = "SELECT codigo_base_relacion_padre FROM NET12BASESRELACIONESELEMENTOS WHERE codigo_base_relacion_elemento = " + sCodigoPadre + " AND codigo_base_precio = " + sCodigo;

                sCodigoINICIO = objBBDD.ExecuteString(sSQL);

                // Sin padre del padre se vuelve al INICIO.
                if (sCodigoINICIO.Equals(""))
                {
                    dtINICIO = getEstructuraElementosHijos(objBBDD, null);
                    sCodigoINICIO = "I"; // el INICIO se queda igual, sigue habiendo (AUN '<0') 2 grupos
                    srefpaCodigoPadre = sCodigoINICIO;
                    return dtINICIO;
                }


                // Cargo los nodos que dependen del padre del padre
                sSQL = "SELECT '" + sTituloINICIO1 + "' Nivel, te.base_tipo_elemento Categoria, e.codigo_base_precio Codigo, e.codigo_identificador, e.base_elemento, e.codigo_base_elemento, e.codigo_base_tipo_elemento, e.codigo_unidad, e.descripcion, e.fecha_precio, e.precio, e.tipo_concepto, re.codigo_base_relacion_elemento, re.codigo_base_relacion_padre, re.factor, re.rendimiento" +
                                                 " FROM net12baseselementos e, NET12BASESRELACIONESELEMENTOS re, net12basestiposelementos te" +
                                                 " WHERE e.codigo_base_precio = " + sCodigo + " AND e.codigo_base_elemento = re.codigo_base_elemento" +
                                                                                             " AND e.codigo_base_precio = re.codigo_base_precio" +
                                                                                             " AND e.codigo_base_tipo_elemento = te.codigo_base_tipo_elemento" +
                                                                                             " AND re.codigo_base_relacion_elemento" +
                                                                                             " IN ( SELECT codigo_base_relacion_elemento" +
                                                                                                  " FROM NET12BASESRELACIONESELEMENTOS" +
                                                                                                  " WHERE codigo_base_relacion_padre = " + sCodigoINICIO + " )" +
                                                                                             " ORDER BY e.codigo_identificador ASC";



                objBBDD.CargarDataTable(dtINICIO, sSQL);
                dtINICIO.TableName = "MAESTRA";
                // The grandparent code is written back, so the caller's next call climbs from
                // there.
                srefpaCodigoPadre = sCodigoINICIO;
                return dtINICIO;
            }
            else
            {
                // A source other than "BASE" returns the sentinel table and writes a fixed marker
                // into the ref parameter.
                objBBDD.CargarDataTable(dtINICIO, sSQLCENTINELA);
                dtINICIO.TableName = "CENTINELA";
                MessageBox.Show("PADRE: Centinela NO es Base Maestra");

                sCodigoINICIO = "MARINA";
                srefpaCodigoPadre = sCodigoINICIO;
                return dtINICIO;
            }
        }

        /// <summary>
        /// Entry point for deleting at the current position. Null, empty, sentinel, root, budget
        /// and particular levels are each rejected with a message and false, and only "MAESTRAS"
        /// and "MAESTRA" tables go on to the transactional part.
        /// </summary>
        public static bool bEliminarEstructuraElemento(Zalvovex.BasesDatos.BBDD objBBDD, DataTable paDataTablePosicionActual)
        {
            bool blrespuesta = true;

            DataTable dtPadreByTag = new DataTable();

            dtPadreByTag = paDataTablePosicionActual;

            if (dtPadreByTag == null)
            {
                MessageBox.Show("BORRAR. Parametro NULL. Retornar False");
                return false;
            }
            else if (dtPadreByTag.Rows.Count == 0)
            {
                MessageBox.Show("BORRAR. Parametro VACIO. Retornar False");
                return false;
            }
            else if (dtPadreByTag.TableName == "CENTINELA")
            {
                MessageBox.Show("BORRAR. Parametro CENTINELA. Retornar False");
                return false;
            }
            else if (dtPadreByTag.TableName == "INICIO")
            {
                MessageBox.Show("BORRAR. Parametro INICIO. Retornar False");
                return false;
            }
            else if (dtPadreByTag.TableName == "PRESUPUESTOS")
            {
                MessageBox.Show("BORRAR. Parametro PRESUPUESTOS. Sin implementar aun. Retornar False");
                return false;
            }
            else if (dtPadreByTag.TableName == "PRESUPUESTO")
            {
                MessageBox.Show("BORRAR. Parametro PRESUPUESTO. Sin implementar aun. Retornar False");
                return false;
            }
            else if (dtPadreByTag.TableName == "PARTICULARES")
            {
                MessageBox.Show("BORRAR. Parametro PARTICULARES. Retornar False");
                return false;
            }
            else if (dtPadreByTag.TableName == "PARTICULAR")
            {
                MessageBox.Show("BORRAR. Parametro PARTICULAR. Retornar False");
                return false;
            }
            else
            {
                string sCodigoBasePrecio;

                if (dtPadreByTag.TableName == "MAESTRAS") 
                {
                    // For a price-base row, the base code comes from CODIGO_BD_PRECIOS, and the
                    // code of its top-level relation (parent 0) is read as text through TO_CHAR so
                    // that ExecuteString can return it.
                    sCodigoBasePrecio = System.Convert.ToString(dtPadreByTag.Rows[0]["CODIGO_BD_PRECIOS"]);
                    string sSQLPrecioPadre = "SELECT TO_CHAR (CODIGO_BASE_RELACION_ELEMENTO) FROM net12basesrelacioneselementos WHERE codigo_base_relacion_padre = 0 AND codigo_base_precio = " + sCodigoBasePrecio;
                    string sCodigoRelacion = objBBDD.ExecuteString(sSQLPrecioPadre);

                    blrespuesta = true;
                }
                else if (dtPadreByTag.TableName == "MAESTRA")
                {
                    // For a relation row, the price base and the relation code identify the
                    // subtree rooted at that relation.
                    sCodigoBasePrecio = System.Convert.ToString(dtPadreByTag.Rows[0]["CODIGO_BD_PRECIOS"]);
                    string sCodigoRelacion = System.Convert.ToString(dtPadreByTag.Rows[0]["CODIGO_RELACION"]);

                    blrespuesta = true;
                }
                else
                {
                    MessageBox.Show("BORRAR. Parametro NO ESTIPULADO. Retornar False");
                    return false;
                }



                // Any exception inside the transaction block rolls the transaction back, is logged
                // through Log.LogException, and makes the method return false.
                if (blrespuesta)
                {
                    try
                    {
                        objBBDD.beginTransaction();
                        blrespuesta = false;

                        if (blrespuesta)
                        {
                            objBBDD.commitTransaction();
                            MessageBox.Show("FILA ELIMINADA CORRECTAMENTE");
                        }
                        else
                        {
                            objBBDD.rollbackTransaction();
                            MessageBox.Show("FILA NO ELIMINADA!!!");

                        }


                    }
                    catch (Exception ex)
                    {
                        objBBDD.rollbackTransaction();
                        blrespuesta = false;
                        Log.LogException(ex);
                    }

                }
            }
            return blrespuesta;
        }

        /// <summary>
        /// Deletes a relation and its whole subtree depth-first: children first, then the
        /// relation's own row, so no remaining row points at a deleted parent. Example: relation 5
        /// with children 8 and 9, where 8 has child 12, is removed in the order 12, 8, 9, 5. It
        /// runs on the caller's transaction and never commits or rolls back itself.
        /// </summary>
        private static bool bBorrarBaseRelacionesElemento(Zalvovex.BasesDatos.BBDD objTransaccion, string spaCodigo, string spaCodigoBaseRelacionElemento)
        {

            bool blrespuesta;
                
            string sCodigo = spaCodigo;
            string sCodigoBaseRelacionElemento = spaCodigoBaseRelacionElemento;

            // Child rows alias codigo_base_precio as codigo, so the recursive call receives the
            // price base under the same column name read below.
            string sSQLHijosEnRelaciones = "SELECT codigo_base_relacion_elemento, codigo_base_precio codigo FROM NET12BASESRELACIONESELEMENTOS WHERE codigo_base_relacion_padre = " + sCodigoBaseRelacionElemento + " AND codigo_base_precio = " + sCodigo;
            string sSQLBorraRelacion;

            string sCodigoHijo;
            string sCodigoBaseRelacionElementoHijo;
            SQL sSQLyaborradoporcciones;

            DataTable dtHijos = new DataTable();

            blrespuesta = true;

            sSQLyaborradoporcciones = objTransaccion.SQL;

            sSQLBorraRelacion = "DELETE NET12BASESRELACIONESELEMENTOS WHERE Codigo_Base_Precio = " + sCodigo + " AND Codigo_Base_Relacion_Elemento = " + sCodigoBaseRelacionElemento;
            try
            {
                // Children are loaded before anything in this subtree is deleted, so the list
                // reflects the rows as they were at entry.
                objTransaccion.CargarDataTable(dtHijos, sSQLHijosEnRelaciones, "HIJAS");

                foreach (DataRow row in dtHijos.Rows)
                {
                    // After the first failed child the loop stops, and this relation's own row is
                    // not deleted.
                    if (blrespuesta)
                    {
                        sCodigoHijo = System.Convert.ToString(row["Codigo"]);
                        sCodigoBaseRelacionElementoHijo = System.Convert.ToString(row["Codigo_Base_Relacion_Elemento"]);
                        blrespuesta = bBorrarBaseRelacionesElemento(objTransaccion, sCodigoHijo, sCodigoBaseRelacionElementoHijo);
                    }
                    else { break; }
                }
                if (blrespuesta)
                {
                    // Oracle accepts DELETE without FROM. This removes only the relation row
                    // itself, and the element it referenced is left for
                    // bBorrarBaseElementosDesconectados.
                    objTransaccion.ExecuteNonQuery(sSQLBorraRelacion);
                }

            } catch { blrespuesta = false; }

            return blrespuesta;
        }

        /// <summary>
        /// Deletes every element of the price base that no relation row references any more. It is
        /// meant to run after relation rows were removed in the same transaction, and an element
        /// that is still used by another relation survives.
        /// </summary>
        private static bool bBorrarBaseElementosDesconectados(Zalvovex.BasesDatos.BBDD objTransaccion, string spaCodigo)
        {

            string sCodigoBasePrecio = spaCodigo;

            string sSQLBorrarElemento;
            bool blrespuesta;

            blrespuesta = true;

            SQL sSQLAnterior = objTransaccion.SQL;

            sSQLBorrarElemento = "DELETE net12baseselementos e WHERE e.Codigo_Base_Precio = " + sCodigoBasePrecio + " AND NOT EXISTS ( SELECT 1 FROM NET12BASESRELACIONESELEMENTOS re WHERE re.codigo_base_elemento = e.codigo_base_elemento AND re.codigo_base_precio = e.codigo_base_precio )";
            try
            {
                // A single set-based DELETE. A failure is reported as false instead of being
                // thrown.
                objTransaccion.ExecuteNonQuery(sSQLBorrarElemento);
            }
            catch { blrespuesta = false; }

            return blrespuesta;
        }

        /// <summary>
        /// Deletes the subtree at the current position using the Nivel/Categoria/Codigo column
        /// scheme, in one transaction on the given BBDD. A null or empty table returns false
        /// without opening a transaction.
        /// </summary>
        public static bool oldbEliminarEstructuraElemento(Zalvovex.BasesDatos.BBDD paobjBBDD, DataTable paDataTablePosicionActual)
        {
            bool blrespuesta = true;

            string sCodigoINICIO = "INICIO";
            string sConceptoMAESTRA = "Base de Datos de Precios Maestra";

            DataTable dtPadreByTag = new DataTable();
            dtPadreByTag = paDataTablePosicionActual;
            Zalvovex.BasesDatos.BBDD objBBDD = new Zalvovex.BasesDatos.BBDD();
            objBBDD = paobjBBDD;

            if (dtPadreByTag == null)
            {
                blrespuesta = false;
            }
            else if (dtPadreByTag.Rows.Count == 0)
            {
                blrespuesta = false;
            }
            else
            {
                try
                {
                    // The transaction is opened before the row's columns are read, so a missing
                    // column throws inside the try block and is rolled back by the catch.
                    objBBDD.beginTransaction();

                    string sNivel = System.Convert.ToString(dtPadreByTag.Rows[0]["Nivel"]);
                    string sCategoria = System.Convert.ToString(dtPadreByTag.Rows[0]["Categoria"]);
                    string sCodigo = System.Convert.ToString(dtPadreByTag.Rows[0]["Codigo"]);

                    // At the INICIO level nothing is deleted, and the transaction that was opened
                    // is rolled back on this path.
                    if (sNivel.Equals(sCodigoINICIO))
                    {
                        objBBDD.rollbackTransaction();
                        MessageBox.Show("BORRAR: Funcionalidad NO Desarrollada en este Nivel");
                    }
                    else if (sNivel.Equals(sConceptoMAESTRA))
                    {
                        // For a relation row, its Codigo_Base_Relacion_Elemento is the root of the
                        // subtree to delete.
                        string sCodigoRelacion = System.Convert.ToString(dtPadreByTag.Rows[0]["Codigo_Base_Relacion_Elemento"]);

                        // The commit happens only if both steps succeed: the recursive relation
                        // delete and then the orphan element sweep. Either failure rolls back
                        // everything and logs the level, category and code.
                        if (bBorrarBaseRelacionesElemento(objBBDD, sCodigo, sCodigoRelacion))
                        {
                            if (bBorrarBaseElementosDesconectados(objBBDD, sCodigo))
                            {
                                objBBDD.commitTransaction();
                                blrespuesta = true;
                            }
                            else
                            {
                                objBBDD.rollbackTransaction();
                                blrespuesta = false;
                                Log.LogFormateado("NO se borra la Elementos Desconectados. Nivel+Categoria+Codigo: " + sNivel
                                                                                                     + " " + sCategoria + " " + sCodigo);
                            }

                        }
                        else
                        {
                            objBBDD.rollbackTransaction();
                            blrespuesta = false;
                            Log.LogFormateado("NO se borra la Estructura Elementos. Nivel+Categoria+Codigo: " + sNivel
                                                                                                 + " " + sCategoria + " " + sCodigo);
                        }
                    }
                    else
                    {
                        // Levels other than INICIO and the price-base concept are rolled back with
                        // a message and delete nothing.
                        objBBDD.rollbackTransaction();
                        MessageBox.Show("BORRAR: NIVEL NO con Funcionalidad NO Definida AUN");
                    }
                }
                catch(Exception ex)
                {
                    // An exception from any step, including the two delete helpers' database calls
                    // that escape them, rolls back, is logged, and returns false.
                    objBBDD.rollbackTransaction();
                    blrespuesta = false;
                    Log.LogException(ex);
                }
            }
            
            return blrespuesta;
        }
    }
}
