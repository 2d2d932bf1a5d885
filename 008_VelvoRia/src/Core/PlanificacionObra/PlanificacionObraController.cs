/*
 * Reads construction-planning data for a work and returns it to callers as plain strings, string
 * arrays, counts or a duration. Every public method except getFechaRealDescompuesto does the same
 * three things. It builds a fresh persistence container or record over the dataBaseAccess held by
 * BaseController and runs one read on it. It then returns that result directly or copies each
 * record into a two-element string row. Any failure in those methods is rethrown as
 * OrathorException, with the original message and the original exception as inner.
 * getFechaRealDescompuesto builds its own SQL text, escapes string literals through escapeSql,
 * reads at most one aggregate value and reports failures as PersistenceException instead.
 */
using System;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Core.PlanificacionObra
{
    class PlanificacionObraController : BaseController 
    {
        /// <summary>
        /// The controller keeps no state of its own; the database access handed in is stored by
        /// BaseController and read by every method as base.dataBaseAccess, with no opening step
        /// here.
        /// </summary>
        public PlanificacionObraController(DataBaseAccess dataBaseAccess, Instances.CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes) 
        {
        }

        #region EDT

        /// <summary>
        /// Obtiene los capítulos de obra
        /// </summary>
        /// <returns>Lista de códigos y descripciones de los capítulos</returns>
        public string[][] getCapitulosDeObra(string idObra, string idPresupuesto)
        {
            try
            {
                var caps = new Persistence.PresupuestosObra.Presupuestos.CapituloDataBaseContainer(base.dataBaseAccess);
                caps.readOrderByCapCod(idObra, idPresupuesto);
                // The array is sized from caps.Count before the loop, and each enumerated record
                // fills the next slot; when the read finds no chapters the result is an empty
                // array, not null.
                string[][] res = new string[caps.Count][];
                int i = 0;
                foreach (Persistence.PresupuestosObra.Presupuestos.CapituloDataBase cap in caps)
                {
                    // Each row is [code, description], so two chapters give {{cod1, des1}, {cod2,
                    // des2}} in the order the container enumerates them after readOrderByCapCod.
                    string[] aux = new string[2];
                    aux[0] = cap.getCapCod();
                    aux[1] = cap.getCapDes();
                    res[i] = aux; 
                    i++;
                }
                return res;
            }
            catch (PersistenceException pe)
            {
                // Persistence errors and any other error both end as OrathorException with the
                // same message, so callers catch one type and find the cause in InnerException.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        // Obtiene los recursos unidad de obra
        public string[][] getRecursosDeObra(string idObra,
                                      string idCapitulo,
                                      string idDescompuesto,
                                      int idContrato)
        {
            try
            {
                var acops = new Persistence.PresupuestosObra.AcopNeceDataBaseContainer(base.dataBaseAccess);
                // This call fills the container in place; the loop below then reads what it
                // loaded.
                acops.getRecursosUnidadDeObra(idObra, idCapitulo, idDescompuesto, idContrato);
                string[][] res = new string[acops.Count][];
                int i = 0;
                foreach (Persistence.PresupuestosObra.AcopNeceDataBase acop in acops)
                {
                    // Each row pairs the resource code with getAnUnidad() turned to text through
                    // ToString, so its format is whatever that value's ToString produces.
                    string[] aux = new string[2];
                    aux[0] = acop.getAnUniCod();
                    aux[1] = acop.getAnUnidad().ToString();
                    res[i] = aux;
                    i++;
                }
                return res;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Obtiene la duracion de la tarea de la unidad de obra 
        /// </summary>
        /// <returns>Duración de la tarea</returns>
        public long getDuracionTareaUnidadDeObra(string idObra,
                                      string idCapitulo,
                                      string idDescompuesto,
                                      int idContrato)
        {
            try
            {
                var acop = new Persistence.PresupuestosObra.AcopNeceDataBase(base.dataBaseAccess);
                // The record is built only over the database access, and the duration is the
                // call's return value, passed back unchanged.
                return acop.getDuracionTareaUnidadDeObra(idObra, idCapitulo, idDescompuesto, idContrato);
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #endregion

        #region PERT-COSTES

        // Obtiene los presupuestos de la obra
        public string[][] getObraIdPresupuestoACosto(string idObra)
        {
            try
            {
                var obrasPres = new Persistence.PresupuestosObra.Presupuestos.ObraPresDataBaseContainer(base.dataBaseAccess);
                // The container builds the string rows itself, and they are returned exactly as it
                // produces them.
                return obrasPres.getPresupuestoObra(idObra);
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        // Obtiene el número de descompuestos de un capítulo de una obra
        public int getCantDescompuestos(string idObra,
                                               string idPresupuesto,
                                               string idCapitulo)
        {
            try
            {
                var desc = new Persistence.PresupuestosObra.Presupuestos.DescompDataBaseContainer(base.dataBaseAccess);
                // The count comes from loading every matching descompuesto and taking Count, so it
                // is zero when the chapter has none.
                desc.readDescompuestos(idObra, idPresupuesto, idCapitulo);
                return desc.Count;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        // Dada una obra, obtiene los descompuestos que tiene el capítulo indicado
        public string[][] getDescompuestosCapitulo(string codObra, string codPresupuesto, string codCapitulo)
        {
            try
            {
                var descompuestos = new Persistence.PresupuestosObra.Presupuestos.DescompDataBaseContainer(base.dataBaseAccess);
                // The rows come ready-made from the container; this method only wraps its errors.
                return descompuestos.getDescompuestosCapitulo(codObra, codPresupuesto, codCapitulo);
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        // Obtiene los unitarios de un descompuesto
        public string[][] getUnitariosDescompuesto(string codObra, string codPresupuesto, string codDescompuesto)
        {
            try
            {
                var pardesc = new Persistence.PresupuestosObra.Presupuestos.Pardesc3DataBaseContainer(base.dataBaseAccess);
                return pardesc.getUnitariosDescompuesto(codObra, codPresupuesto, codDescompuesto);
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        // Dada una obra, obtiene sus unitarios
        public string[][] getUnitariosObra(string codObra, string codPresupuesto)
        {
            try
            {
                var unit = new Persistence.PresupuestosObra.Presupuestos.ParUnitDataBaseContainer(base.dataBaseAccess);
                return unit.getUnitariosObra(codObra, codPresupuesto);
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        // Obtiene la fecha real medida del descompuesto indicado
        public string getFechaRealDescompuestoObra(string codObra,
            string codPresupuesto, string codDescompuesto, string codCapitulo, int codContrato)
        {
            try
            {
                var med = new Persistence.PresupuestosObra.Mediciones.MedProduDataBaseContainer(base.dataBaseAccess);
                return med.getFechaRealDescompuesto(codObra, codPresupuesto, codDescompuesto, codCapitulo, codContrato);
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Builds its query text directly over dataBaseAccess and returns as text the earliest
        /// MedFecha in medprodu for the given work, budget, chapter, descompuesto and contract.
        /// Unlike the rest of the class, failures surface as PersistenceException rather than
        /// OrathorException.
        /// </summary>
        public string getFechaRealDescompuesto(string codObra,
            string codPresupuesto, string codDescompuesto, string codCapitulo, int codContrato)
        {
            // The reader is declared outside the try so that finally can close it; it stays null
            // when executeQuery throws, hence the null check there.
            Persistence.Access.NotNullDataReader dataReaderAux = null;
            try
            {
                string sqlQuery = "select min(MedFecha) from medprodu";
                // Every string code passes through escapeSql, so a quote inside a code stays part
                // of the literal; a null code concatenates as empty text, giving ObrCod = ''.
                sqlQuery += " where ObrCod = '" + escapeSql(codObra) + "'";
                sqlQuery += " and TPreCod = '" + escapeSql(codPresupuesto) + "'";
                sqlQuery += " and MedCapCod = '" + escapeSql(codCapitulo) + "'";
                sqlQuery += " and MedDesCod = '" + escapeSql(codDescompuesto) + "'";
                // codContrato is an int and is written without escaping, so 7 becomes MedDesCon =
                // '7' and is compared as a quoted literal.
                sqlQuery += " and MedDesCon = '" + codContrato + "'";
                // Rows whose MedMeter is '0' are left out, so only rows with another value there
                // count toward the earliest date.
                sqlQuery += " and MedMeter != '0'";
                sqlQuery += " having min(MedFecha) is not null";
                dataReaderAux = dataBaseAccess.executeQuery(sqlQuery);
                // This stays empty when no line matches, as the HAVING clause drops the null row
                // MIN gives then. Otherwise it holds the date formatted by DateTime.ToString() in
                // the current culture.
                string fechaMedida = "";

                // An aggregate with no GROUP BY yields at most one row, so this loop runs once or
                // not at all.
                while (dataReaderAux.Read())
                {
                    fechaMedida = dataReaderAux.GetDateTime(0).ToString();
                }
                return fechaMedida;

            }
            catch (Exception ex)
            {
                // The message reads like "Error in class
                // PlanificacionObraController<getFechaRealDescompuesto> : " plus the cause;
                // GetType gives the runtime type, so a subclass would show its own name.
                throw new Persistence.PersistenceException("Error in class " + this.GetType().Name + "<getFechaRealDescompuesto> : " + ex.Message, ex);
            }
            finally
            {
                // This runs on success and on failure alike, so the reader is closed either way.
                if (dataReaderAux != null)
                    dataReaderAux.Close();
            }
        }

        // Duplica las comillas simples de un valor literal de la consulta
        private static string escapeSql(string value)
        {
            // For example, A'B becomes A''B, which SQL reads back as A'B inside the quotes; null
            // is returned unchanged as null.
            return value == null ? null : value.Replace("'", "''");
        }

        // Obtiene el porcentaje construido en el descompuesto indicado
        public string getPorcentConstruidoDescompuesto(string codObra,
                                    string codPresupuesto, string codDescompuesto, string codCapitulo, int codContrato)
        {
            try
            {
                var med = new Persistence.PresupuestosObra.Mediciones.MedProduDataBaseContainer(base.dataBaseAccess);
                // The percentage text comes straight from the container; only its errors are
                // rewrapped here as OrathorException.
                return med.getPorcentConstruidoDescompuesto(codObra, codPresupuesto, codDescompuesto, codCapitulo, codContrato);
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        #endregion
    }
}
