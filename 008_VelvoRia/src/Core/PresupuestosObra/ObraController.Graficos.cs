/*
 * Turns stored works (obras) and their budgets and measurements into flat lists of
 * NodoDatosGrafico chart points, each made of a series name (Tipo), a category label (Item), and
 * either a number (Valor) or a date (Fecha). The count methods tally works in a Hashtable keyed by
 * state, or by state and company, and then emit one node for each of six fixed state labels, using
 * zero where nothing was counted. The budget method sums cost and sale totals for each budget row
 * of a work. The two date methods resolve the user, read the works and pass them to
 * CrearNodoFecha, which appends milestone and measurement dates to the caller's container. Every
 * public reader wraps any failure in an OrathorException that keeps the original as its inner
 * exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelvoRia.Core.Util;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Persistence;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.PresupuestosObra.Obras;
using VelvoRia.Persistence.Seguridad;

namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// Controlador para la obra
    /// </summary>
	partial class ObraController : BaseController
    {
        /// <summary>
        /// Leer el número de obras por empresa y estado para los gráficos
        /// </summary>
        /// <returns>Colección de nodos del gráfico</returns>
        public BusinessContainer<NodoDatosGrafico> readObrasBCtlGraficos(String sUsuario,String sEstado)
        {
            // Builds one group of six count nodes for each company that has at least one counted
            // work. When no state is given and the user has company rows, it reads every work and
            // keeps those of active companies listed for the user. Otherwise it runs a
            // state-filtered query for the user and keeps works of active companies.
            try
            {
                BusinessContainer<NodoDatosGrafico> nodos = new BusinessContainer<NodoDatosGrafico>();
                // Keys are "Estado;Empresa", for example "En estudio;E1". A key's first value is
                // stored as a boxed int 1, and every later increment stores a decimal, so reads
                // always go through Convert.ToDecimal.
                Hashtable tLeyenda = new Hashtable();
                // Company codes are kept in the order they are first met, and this order becomes
                // the order of the node groups in the result.
                List<string> lLeyenda = new List<string>();
                string sLeyenda = string.Empty;

                //filtro por empresa
                UserSg1DataBaseContainer usContainer = new UserSg1DataBaseContainer(dataBaseAccess);
                // Each row returned for the user carries one company code. Having any row at all
                // is what enables the unfiltered read below.
                usContainer.readByDesc(sUsuario, string.Empty, (int)UserSg1DataBase.USR_COD);
                bool tieneAccesoEmpresas = (usContainer.Count > 0);
                List<string> lcEmpresas = new List<string>();
                foreach (UserSg1DataBase usrData in usContainer)
                {
                    lcEmpresas.Add(usrData.getUSEMPCOD());
                }

                //fin filtro empreas

                ObrasDataBaseContainer objContainer = new ObrasDataBaseContainer(dataBaseAccess);
                // This branch needs both an empty state and at least one user row. A non-empty
                // state, or an empty state with no user rows, goes to the else branch.
                if (sEstado.Equals(string.Empty) && tieneAccesoEmpresas)
                {
                    objContainer.read();
                    foreach (ObrasDataBase obraData in objContainer)
                    {
                        // The database row is converted to the business object so that Estado and
                        // Empresa are read through the same mapping the rest of the controller
                        // uses.
                        ObraBCtl obra = objectBaseDataBaseToObjectBCtl(obraData);

                            EmpresaBCtl empresaControlador = getInstance().readEmpresaBCtlBase(obra.Empresa);
                        // A work is dropped when its company cannot be read or is not active, so
                        // it adds nothing to the counts or to the legend.
                        if (empresaControlador != null && empresaControlador.Activo)
                        {
                            sLeyenda = obra.Estado + ";" + obra.Empresa;

                            // Only companies found in the user's rows are counted here. All works
                            // were read without a filter, so this check is the only per-user
                            // restriction in this branch.
                            if (lcEmpresas.Contains(obra.Empresa))
                            {
                                if (!tLeyenda.Contains(sLeyenda))
                                {
                                    tLeyenda.Add(sLeyenda, 1);
                                    if (!lLeyenda.Contains(obra.Empresa))
                                    {
                                        lLeyenda.Add(obra.Empresa);
                                    }
                                }
                                else
                                {
                                    // Example: three works "En estudio" for company E1 store 1,
                                    // then 2, then 3 under "En estudio;E1".
                                    decimal actualValue = Convert.ToDecimal(tLeyenda[sLeyenda]);
                                    tLeyenda[sLeyenda] = ++actualValue;
                                    if (!lLeyenda.Contains(obra.Empresa))
                                    {
                                        lLeyenda.Add(obra.Empresa);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (sEstado.Equals(string.Empty))
                    {
                        // The state filter is only forced to "1" when the caller gave no state and
                        // the user has no company rows.
                        sEstado = "1";
                    }
                    
                    // Unlike the first branch, there is no check against lcEmpresas here. Any user
                    // restriction comes from the arguments passed to this query.
                    objContainer.readByFiltroEstadoAndPagination(string.Empty, sEstado, sUsuario, -1, -1);
                    foreach (ObrasDataBase obraData in objContainer)
                    {
                        ObraBCtl obra = objectBaseDataBaseToObjectBCtl(obraData);

                            EmpresaBCtl empresaControlador = getInstance().readEmpresaBCtlBase(obra.Empresa);
                        if (empresaControlador != null && empresaControlador.Activo)
                        {
                                sLeyenda = obra.Estado + ";" + obra.Empresa;
                                if (!tLeyenda.Contains(sLeyenda))
                                {
                                    tLeyenda.Add(sLeyenda, 1);
                                    if (!lLeyenda.Contains(obra.Empresa))
                                    {
                                        lLeyenda.Add(obra.Empresa);
                                    }
                                }
                                else
                                {
                                    decimal actualValue = Convert.ToDecimal(tLeyenda[sLeyenda]);
                                    tLeyenda[sLeyenda] = ++actualValue;
                                    if (!lLeyenda.Contains(obra.Empresa))
                                    {
                                        lLeyenda.Add(obra.Empresa);
                                    }
                                }
                        }
                    }
                }

                NodoDatosGrafico nuevoNodo = null;
                EmpresaBCtl empresa=null;
                string sDescripcion=string.Empty;
                // For each company, six nodes are added in a fixed order: No Adjudicados,
                // Finalizado, En estudio, Pendiente de Adjudicación, Adjudicado pendiente de
                // inicio, En Ejecución. The result therefore holds six times as many nodes as
                // there are companies, and it is empty when nothing was counted.
                foreach (string sEmpresa in lLeyenda)
                {
                    // The company is read again here only to build its label. A company that
                    // cannot be read is labelled with its bare code.
                    empresa = getInstance().readEmpresaBCtlBase(sEmpresa);
                    if (empresa != null)
                    {
                        // Example: denomination "Obras Norte" and code "7" give the label "Obras
                        // Norte", a line break, then "[7]".
                        sDescripcion = empresa.Denominacion+"\n["+empresa.EmpCodM+"]";
                    }
                    else
                    {
                        sDescripcion = sEmpresa;
                    }

                    nuevoNodo = new NodoDatosGrafico();
                    nuevoNodo.Tipo = "No Adjudicados";
                    nuevoNodo.Item = sDescripcion;
                    // A work is counted under a series only when its Estado text equals the series
                    // label exactly, character for character. Works in any other state are tallied
                    // in the table but never appear in the output.
                    if (tLeyenda.ContainsKey(nuevoNodo.Tipo + ";" + sEmpresa))
                    {
                        nuevoNodo.Valor = Convert.ToDecimal(tLeyenda[nuevoNodo.Tipo + ";" + sEmpresa]);
                    }
                    else
                    {
                        nuevoNodo.Valor = 0;
                    }
                    nodos.Add(nuevoNodo);

                    nuevoNodo = new NodoDatosGrafico();
                    nuevoNodo.Tipo = "Finalizado";
                    nuevoNodo.Item = sDescripcion;
                    if (tLeyenda.ContainsKey(nuevoNodo.Tipo + ";" + sEmpresa))
                    {
                        nuevoNodo.Valor = Convert.ToDecimal(tLeyenda[nuevoNodo.Tipo + ";" + sEmpresa]);
                    }
                    else
                    {
                        nuevoNodo.Valor = 0;
                    }
                    nodos.Add(nuevoNodo);

                    nuevoNodo = new NodoDatosGrafico();
                    nuevoNodo.Tipo = "En estudio";
                    nuevoNodo.Item = sDescripcion;
                    if (tLeyenda.ContainsKey(nuevoNodo.Tipo + ";" + sEmpresa))
                    {
                        nuevoNodo.Valor = Convert.ToDecimal(tLeyenda[nuevoNodo.Tipo + ";" + sEmpresa]);
                    }
                    else
                    {
                        nuevoNodo.Valor = 0;
                    }
                    nodos.Add(nuevoNodo);

                    nuevoNodo = new NodoDatosGrafico();
                    nuevoNodo.Tipo = "Pendiente de Adjudicación";
                    nuevoNodo.Item = sDescripcion;
                    if (tLeyenda.ContainsKey(nuevoNodo.Tipo + ";" + sEmpresa))
                    {
                        nuevoNodo.Valor = Convert.ToDecimal(tLeyenda[nuevoNodo.Tipo + ";" + sEmpresa]);
                    }
                    else
                    {
                        nuevoNodo.Valor = 0;
                    }
                    nodos.Add(nuevoNodo);

                    nuevoNodo = new NodoDatosGrafico();
                    nuevoNodo.Tipo = "Adjudicado pendiente de inicio";
                    nuevoNodo.Item = sDescripcion;
                    if (tLeyenda.ContainsKey(nuevoNodo.Tipo + ";" + sEmpresa))
                    {
                        nuevoNodo.Valor = Convert.ToDecimal(tLeyenda[nuevoNodo.Tipo + ";" + sEmpresa]);
                    }
                    else
                    {
                        nuevoNodo.Valor = 0;
                    }
                    nodos.Add(nuevoNodo);

                    nuevoNodo = new NodoDatosGrafico();
                    nuevoNodo.Tipo = "En Ejecución";
                    nuevoNodo.Item = sDescripcion;
                    if (tLeyenda.ContainsKey(nuevoNodo.Tipo + ";" + sEmpresa))
                    {
                        nuevoNodo.Valor = Convert.ToDecimal(tLeyenda[nuevoNodo.Tipo + ";" + sEmpresa]);
                    }
                    else
                    {
                        nuevoNodo.Valor = 0;
                    }
                    nodos.Add(nuevoNodo);
                }

                // Each company in lLeyenda contributes exactly six nodes, even when some of its
                // counts are zero.
                return nodos;
            }
            catch (PersistenceException ex)
            {
                // A persistence failure is rethrown as OrathorException with the same message and
                // the original as its inner exception.
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                // Every other exception, including one raised by the readers called above, is
                // wrapped in the same way.
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Leer el número de obras de una empresa por estado para los gráficos
        /// </summary>
        /// <returns>Colección de nodos del gráfico</returns>
        public BusinessContainer<NodoDatosGrafico> readObrasBCtlPorEstadoGraficos(string sEmpresa)
        {
            // Counts one company's works by state without checking whether the company is active,
            // then emits the same six state series used by the multi-company chart.
            try
            {
                BusinessContainer<NodoDatosGrafico> nodos = new BusinessContainer<NodoDatosGrafico>();
                Hashtable tLeyenda = new Hashtable();
                string sLeyenda = string.Empty;

                ObrasDataBaseContainer objContainer = new ObrasDataBaseContainer(dataBaseAccess);
                // Only the company given by the caller is read, so the table key is the state
                // alone rather than "Estado;Empresa".
                objContainer.readByObraEmpresa(sEmpresa);
                 
                foreach (ObrasDataBase obraData in objContainer)
                {
                    ObraBCtl obra = objectBaseDataBaseToObjectBCtl(obraData);
                    sLeyenda = obra.Estado;
                    if (!tLeyenda.Contains(sLeyenda))
                    {
                        tLeyenda.Add(sLeyenda, 1);
                    }
                    else
                    {
                        decimal actualValue = Convert.ToDecimal(tLeyenda[sLeyenda]);
                        // Example: two "Finalizado" works and one "En Ejecución" work produce the
                        // values 0, 2, 0, 0, 0, 1 in output order.
                        tLeyenda[sLeyenda] = ++actualValue;
                    }
                }

                NodoDatosGrafico nuevoNodo = null;
                string sEmp = sEmpresa;

                // When the company has no works, the result is an empty container rather than six
                // zero nodes.
                if (tLeyenda.Count > 0)
                {
                    nuevoNodo = new NodoDatosGrafico();
                    nuevoNodo.Tipo = "No Adjudicados";
                    // The label is the company code exactly as passed in. No company description
                    // is looked up.
                    nuevoNodo.Item = sEmp;
                    if (tLeyenda.ContainsKey(nuevoNodo.Tipo))
                    {
                        nuevoNodo.Valor = Convert.ToDecimal(tLeyenda[nuevoNodo.Tipo]);
                    }
                    else
                    {
                        nuevoNodo.Valor = 0;
                    }
                    nodos.Add(nuevoNodo);

                    nuevoNodo = new NodoDatosGrafico();
                    nuevoNodo.Tipo = "Finalizado";
                    nuevoNodo.Item = sEmp;
                    if (tLeyenda.ContainsKey(nuevoNodo.Tipo))
                    {
                        nuevoNodo.Valor = Convert.ToDecimal(tLeyenda[nuevoNodo.Tipo]);
                    }
                    else
                    {
                        nuevoNodo.Valor = 0;
                    }
                    nodos.Add(nuevoNodo);

                    nuevoNodo = new NodoDatosGrafico();
                    nuevoNodo.Tipo = "En estudio";
                    nuevoNodo.Item = sEmp;
                    if (tLeyenda.ContainsKey(nuevoNodo.Tipo))
                    {
                        nuevoNodo.Valor = Convert.ToDecimal(tLeyenda[nuevoNodo.Tipo]);
                    }
                    else
                    {
                        nuevoNodo.Valor = 0;
                    }
                    nodos.Add(nuevoNodo);

                    nuevoNodo = new NodoDatosGrafico();
                    nuevoNodo.Tipo = "Pendiente de Adjudicación";
                    nuevoNodo.Item = sEmp;
                    if (tLeyenda.ContainsKey(nuevoNodo.Tipo))
                    {
                        nuevoNodo.Valor = Convert.ToDecimal(tLeyenda[nuevoNodo.Tipo]);
                    }
                    else
                    {
                        nuevoNodo.Valor = 0;
                    }
                    nodos.Add(nuevoNodo);

                    nuevoNodo = new NodoDatosGrafico();
                    nuevoNodo.Tipo = "Adjudicado pendiente de inicio";
                    nuevoNodo.Item = sEmp;
                    if (tLeyenda.ContainsKey(nuevoNodo.Tipo))
                    {
                        nuevoNodo.Valor = Convert.ToDecimal(tLeyenda[nuevoNodo.Tipo]);
                    }
                    else
                    {
                        nuevoNodo.Valor = 0;
                    }
                    nodos.Add(nuevoNodo);

                    nuevoNodo = new NodoDatosGrafico();
                    nuevoNodo.Tipo = "En Ejecución";
                    nuevoNodo.Item = sEmp;
                    if (tLeyenda.ContainsKey(nuevoNodo.Tipo))
                    {
                        nuevoNodo.Valor = Convert.ToDecimal(tLeyenda[nuevoNodo.Tipo]);
                    }
                    else
                    {
                        nuevoNodo.Valor = 0;
                    }
                    nodos.Add(nuevoNodo);
                }

                return nodos;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Leer los totales de los presupuestos de una obra para los gráficos
        /// </summary>
        /// <returns>Colección de nodos del gráfico</returns>
        public BusinessContainer<NodoDatosGrafico> readPresupuestosDelProyectoGraficos(string codObra)
        {
            // Produces three nodes for each budget row of the work: total cost, total sale, and
            // expected profit. Rows are processed in the order the container returns them.
            BusinessContainer<NodoDatosGrafico> nodos = new BusinessContainer<NodoDatosGrafico>();
            BusinessContainer<NodoPresupuesto> nodosPresupuesto = new BusinessContainer<NodoPresupuesto>();
            NodoDatosGrafico nuevoNodo = null;
            decimal totalCos;
            decimal totalVen;

            try
            {
                List<string> lTipos = new List<string>();
                totalCos = 0;
                totalVen = 0;

                ObraPresDataBaseContainer obraPresDatabaseContainer = new ObraPresDataBaseContainer(dataBaseAccess);
                obraPresDatabaseContainer.readByObra(codObra);
                foreach (ObraPresDataBase obraPresDataBase in obraPresDatabaseContainer)
                {
                    // The totals are reset for every row, so each group of three nodes reflects
                    // that row's budget alone. Two rows with the same type give two separate
                    // groups with the same label.
                    totalCos = 0;
                    totalVen = 0;

                    if (!lTipos.Contains(obraPresDataBase.getTPreCod()))
                    {
                        lTipos.Add(obraPresDataBase.getTPreCod());
                    }

                    // The cast requires readNodosPresupuesto to return a BusinessContainer of
                    // NodoPresupuesto. Any other type fails here and is wrapped by the general
                    // catch.
                    nodosPresupuesto = (BusinessContainer<NodoPresupuesto>)getInstance().readNodosPresupuesto(obraPresDataBase.getObrCod(), obraPresDataBase.getTPreCod());

                    foreach (NodoPresupuesto nodoPresu in nodosPresupuesto)
                    {
                        totalCos += nodoPresu.TotalCosto;
                        totalVen += nodoPresu.TotalVenta;
                    }
                    string nombre = obraPresDataBase.getTPreCod();

                    // The label is "Descripcion [Codigo]" when the budget type can be read, and
                    // the raw type code otherwise.
                    TipoPresupuesto tipoPresupuesto = getInstance().readTipoPresupuesto(obraPresDataBase.getTPreCod());
                    if (tipoPresupuesto != null)
                    {
                        nombre = tipoPresupuesto.Descripcion + " [" + tipoPresupuesto.Codigo + "]";
                    }

                    nuevoNodo = new NodoDatosGrafico();
                    nuevoNodo.Tipo = "Total a Costo";
                    nuevoNodo.Item = nombre;
                    nuevoNodo.Valor = totalCos;
                    nodos.Add(nuevoNodo);

                    nuevoNodo = new NodoDatosGrafico();
                    nuevoNodo.Tipo = "Total a Venta";
                    nuevoNodo.Item = nombre;
                    nuevoNodo.Valor = totalVen;
                    nodos.Add(nuevoNodo);

                    nuevoNodo = new NodoDatosGrafico();
                    nuevoNodo.Tipo = "Beneficio previsto";
                    nuevoNodo.Item = nombre;
                    // Profit is sale minus cost. For example, a cost of 800 and a sale of 1000
                    // give 200, and it turns negative when cost exceeds sale.
                    nuevoNodo.Valor = (totalVen - totalCos);
                    nodos.Add(nuevoNodo);
                }

                return nodos;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns date nodes for the projects visible to a user. A non-empty sObra selects a
        /// single project and adds its measurement dates. Both arguments must be non-null, because
        /// the lookup and the Equals call below would otherwise throw, and that exception would be
        /// wrapped.
        /// </summary>
        public BusinessContainer<NodoDatosGrafico> readFechasProyectosLinea(String sUsuario, string sObra)
        {
            try
            {
                //Comprobamos si existe el usuario, si no mostramos todos los proyectos
                UserSg1DataBaseContainer usContainer = new UserSg1DataBaseContainer(dataBaseAccess);
                usContainer.readByDesc(sUsuario, string.Empty, (int)UserSg1DataBase.USR_COD);
                if (usContainer.Count == 0)
                {
                    // An unknown user is replaced by an empty string before the project query
                    // runs.
                    sUsuario = string.Empty;
                }

                BusinessContainer<NodoDatosGrafico> nodos = new BusinessContainer<NodoDatosGrafico>();

                ObrasDataBaseContainer objDBContainer = new ObrasDataBaseContainer(dataBaseAccess);
                objDBContainer.readProyectosByUsuario(sUsuario, sObra);

                // With no project given, the labels include the company, because several companies
                // may be listed. With a project given, the label is the work alone, followed by
                // its measurement events.
                if (sObra.Equals(string.Empty))
                {
                    CrearNodoFecha(false, nodos, objDBContainer);
                }
                else
                {
                    CrearNodoFecha(true, nodos, objDBContainer);
                }

                return nodos;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same flow as readFechasProyectosLinea, except that the works are selected by user and
        /// company. Measurement events are added only when a company code is given.
        /// </summary>
        public BusinessContainer<NodoDatosGrafico> readFechasProyectosEmpresa(String sUsuario, string sEmpresa)
        {
            try
            {
                //Comprobamos si existe el usuario, si no mostramos todos los proyectos

                UserSg1DataBaseContainer usContainer = new UserSg1DataBaseContainer(dataBaseAccess);
                usContainer.readByDesc(sUsuario, string.Empty, (int)UserSg1DataBase.USR_COD);
                if (usContainer.Count == 0)
                {
                    sUsuario = string.Empty;
                }

                BusinessContainer<NodoDatosGrafico> nodos = new BusinessContainer<NodoDatosGrafico>();

                ObrasDataBaseContainer objDBContainer = new ObrasDataBaseContainer(dataBaseAccess);

                // The user may already have been cleared to an empty string above when no user row
                // was found.
                objDBContainer.readObrasByUsrEmp(sUsuario, sEmpresa);

                // A given company makes the company part of each label redundant, so conMedicion
                // is true, which also turns on measurement nodes for every listed work.
                if (sEmpresa.Equals(string.Empty))
                {
                    CrearNodoFecha(false, nodos, objDBContainer);
                }
                else
                {
                    CrearNodoFecha(true, nodos, objDBContainer);
                }

                return nodos;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Crea los nodos de fechas de las obras para los gráficos
        /// </summary>
        private void CrearNodoFecha(Boolean conMedicion, BusinessContainer<NodoDatosGrafico> objNodos, ObrasDataBaseContainer objDBContainer)
        {
            EmpresaBCtl objEmpresa=null;
            string sDescripcionObra = string.Empty;

            NodoDatosGrafico objNodo = null;

            // Appends to the caller's container rather than returning a new one. Each work gets
            // five milestone nodes, plus one node per production header and one per certification
            // when conMedicion is true.
            foreach (ObrasDataBase obraData in objDBContainer)
            {
                if (conMedicion)
                {
                    // Label format is description then code in brackets, with no space between
                    // them. For example, "Nave" and "12" give "Nave[12]".
                    sDescripcionObra = obraData.getObrDes() + "[" + obraData.getObrCodM() + "]";
                }
                else
                {
                    // The company is looked up for every work in this mode. When it cannot be
                    // read, the label falls back to the work alone.
                    objEmpresa = getInstance().readEmpresaBCtlBase(obraData.getObrEmp());
                    if (objEmpresa != null)
                    {
                        sDescripcionObra = obraData.getObrDes() + "[" + obraData.getObrCodM() + "]\n" + objEmpresa.Denominacion + "[" + objEmpresa.EmpCodM + "]";
                    }
                    else
                    {
                        sDescripcionObra = obraData.getObrDes() + "[" + obraData.getObrCodM() + "]";
                    }
                }

                objNodo = new NodoDatosGrafico();
                objNodo.Tipo = "Presentado";
                objNodo.Item = sDescripcionObra;
                // Each milestone node takes its date straight from the work row, with no check for
                // missing values. The "Presentado" series is filled from getObrFinPrev.
                objNodo.Fecha = obraData.getObrFinPrev();
                objNodos.Add(objNodo);

                objNodo = new NodoDatosGrafico();
                objNodo.Tipo = "Adjudicado";
                objNodo.Item = sDescripcionObra;
                objNodo.Fecha = obraData.getObrFecAd();
                objNodos.Add(objNodo);

                objNodo = new NodoDatosGrafico();
                objNodo.Tipo = "Rechazado";
                objNodo.Item = sDescripcionObra;
                objNodo.Fecha = obraData.getObrFecRO();
                objNodos.Add(objNodo);

                objNodo = new NodoDatosGrafico();
                objNodo.Tipo = "Comenzado";
                objNodo.Item = sDescripcionObra;
                objNodo.Fecha = obraData.getObrFecAlt();
                objNodos.Add(objNodo);

                objNodo = new NodoDatosGrafico();
                objNodo.Tipo = "Finalizado";
                objNodo.Item = sDescripcionObra;
                objNodo.Fecha = obraData.getObrFecFO();
                objNodos.Add(objNodo);

                if (conMedicion)
                {
                    // Measurement headers are read using the work's primary code from getOBRCOD,
                    // not the code shown in the label.
                    BusinessContainer<MedicionProduccion> lProduccion = getInstance().readMedicionProduccionCabByObra(obraData.getOBRCOD());
                    foreach (MedicionProduccion nodo in lProduccion)
                    {
                        objNodo = new NodoDatosGrafico();
                        objNodo.Tipo = "Avance de proyecto";
                        objNodo.Item = sDescripcionObra;
                        objNodo.Fecha = nodo.Fecha;
                        objNodos.Add(objNodo);
                    }

                    BusinessContainer<MedicionCertificacion> lCertificacion = getInstance().readMedicionCertificacionCabByObra(obraData.getOBRCOD());
                    foreach (MedicionCertificacion nodo in lCertificacion)
                    {
                        objNodo = new NodoDatosGrafico();
                        // Each certification becomes its own series, because its code is written
                        // into Tipo, for example "Certificación de Proyecto [3]".
                        objNodo.Tipo = "Certificación de Proyecto [" + nodo.Codigo.ToString() + "]";
                        objNodo.Item = sDescripcionObra;
                        objNodo.Fecha = nodo.Fecha;
                        objNodos.Add(objNodo);
                    }
                }
            }
        }

        /// <summary>
        /// Leer los datos de las otras entidades que han sido 
        /// leidas directamente desde base de datos
        /// Activar en el container con: setUnchanged
        /// </summary>
        /// <param name="obra"></param>
        private void readDatosObra(Obra obra)
        {
            // Related data is loaded for the work's code: budgets through the shared instance, and
            // files, documents and levels through this controller.
            obra.Presupuestos = getInstance().readAllPresupuestosObra(obra.Codigo);
            obra.Archivos = readArchivosObra(obra.Codigo);
            obra.Documentos = readDocumentosObra(obra.Codigo);
            obra.Niveles = readNivelesObra(obra.Codigo);
            // setUnchanged runs after all four assignments, so the work ends this method in
            // whatever state setUnchanged sets. If it were moved earlier, the later assignments
            // would come after it.
            obra.setUnchanged();
        }

        /// <summary>
        /// Comprueba si existe una Obra
        /// </summary>
        /// <param name="codigo">Código de obra</param>
        /// <returns>Existe o no</returns>
        private Boolean existsObra(String codigo)
        {
            try
            {
                // Only the key field is set on a fresh row object before exists() is called. A
                // failure in the existence check is wrapped in OrathorException like the other
                // readers.
                ObrasDataBase obraDatabase = new ObrasDataBase(dataBaseAccess);
                obraDatabase.setOBRCOD(codigo);
                return obraDatabase.exists();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
    }
}
