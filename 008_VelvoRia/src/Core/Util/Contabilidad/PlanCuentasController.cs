/*
 * Reads, searches, compares and copies account rows keyed by empresa, ejercicio and account code,
 * through PlanCtasDataBase and related row classes. Single rows are turned into
 * Core.Contabilidad.PlanCuentas by the conversion methods, and searches return string arrays.
 * igualEstructuraPlanCuentas compares the level structure of two empresa and ejercicio pairs.
 * copiarPlanDeCtasInterno copies every account from one pair to another, optionally translating
 * codes through getCuentaCorrespondiente, and also copies relation rows, logs each account and may
 * rewrite movements. Failures reach callers as OrathorException, except in getDataPlanCuentas.
 */
using System;
using System.Collections;
using VelvoRia.Persistence.Contabilidad;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Utils;

namespace VelvoRia.Core.Util.Contabilidad
{
    internal class PlanCuentasController : BaseController
    {
        public PlanCuentasController(DataBaseAccess dataBaseAccess, 
            CommonAttributesContainer commonAtributes) : 
            base(dataBaseAccess, commonAtributes) {}

        /// <summary>
        /// Crea el objeto PlanCuentas.<br/>
        /// </summary>
        public Core.Contabilidad.PlanCuentas readPlanCuentas(string codEmpresa, string codEjercicio, 
            string codCuenta)
        {
            try
            {
                PlanCtasDataBase planCtasDataBase = new PlanCtasDataBase(dataBaseAccess);
                planCtasDataBase.setEMIBCOD(codEmpresa);
                planCtasDataBase.setEjCod(codEjercicio);
                planCtasDataBase.setCtaCod(codCuenta);
                // Returns null when no row has this three-part key.
                if (!planCtasDataBase.read()) { return null; }
                Core.Contabilidad.PlanCuentas planCuentas = objectDataBaseToObject(planCtasDataBase);
                return planCuentas;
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

        public string[][] getPlanCuentasByDesc(string empresa, string ejercicio, string searchText, int rows)
        {
            try
            {
                PlanCtasDataBaseContainer planCtasDataBaseContainer = new PlanCtasDataBaseContainer(dataBaseAccess);
                planCtasDataBaseContainer.readByDesc(empresa, ejercicio, searchText, rows);
                string[][] list = new string[planCtasDataBaseContainer.Count][];
                int i = 0;
                foreach (PlanCtasDataBase planCtasDataBase in planCtasDataBaseContainer)
                {
                    // Each result row has eleven columns in a fixed order. They are empresa,
                    // ejercicio, account code, description, the CtaAna, CtaPre, CtaCos and CtaITip
                    // values, then the three CtaT values turned to text with ToString. Callers
                    // read them by position, so the order must not change.
                    string[] item = new string[11];
                    item[0] = planCtasDataBase.getEMIBCOD();
                    item[1] = planCtasDataBase.getEjCod();
                    item[2] = planCtasDataBase.getCtaCod();
                    item[3] = planCtasDataBase.getCtaDes();
                    item[4] = planCtasDataBase.getCtaAna();
                    item[5] = planCtasDataBase.getCtaPre();
                    item[6] = planCtasDataBase.getCtaCos();
                    item[7] = planCtasDataBase.getCtaITip();
                    item[8] = planCtasDataBase.getCtaTCli().ToString();
                    item[9] = planCtasDataBase.getCtaTPro().ToString();
                    item[10] = planCtasDataBase.getCtaTBan().ToString();
                    list[i] = item;
                    i++;
                }
                return (string[][])list;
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
        /// Returns true only when both ejercicio rows report the same level count and the level
        /// lists match in length at every position. For example, lengths 1,2,3,5 against 1,2,3,6
        /// give false at the fourth level, and so does any difference in list size.
        /// </summary>
        public bool igualEstructuraPlanCuentas(string empOrigen, string ejOrigen, string empDestino, string ejDestino)
        {
            try
            {
                bool bIgual = true;
                EjerciciDataBase ejercicioOrigen = new EjerciciDataBase(dataBaseAccess);
                ejercicioOrigen.setEMIBCOD(empOrigen);
                ejercicioOrigen.setEjCod(ejOrigen);
                ejercicioOrigen.read();

                EjerciciDataBase ejercicioDestino = new EjerciciDataBase(dataBaseAccess);
                ejercicioDestino.setEMIBCOD(empDestino);
                ejercicioDestino.setEjCod(ejDestino);
                ejercicioDestino.read();

                if (ejercicioOrigen.getEjNNivel() == ejercicioDestino.getEjNNivel())
                {
                    NivelCtaDataBaseContainer niveles1 = new NivelCtaDataBaseContainer(dataBaseAccess);
                    niveles1.readByEmpresaEjercicio(empOrigen, ejOrigen);

                    NivelCtaDataBaseContainer niveles2 = new NivelCtaDataBaseContainer(dataBaseAccess);
                    niveles2.readByEmpresaEjercicio(empDestino, ejDestino);


                    // A size mismatch sets bIgual to false before the loop, so the loop condition
                    // stops it at once and niveles2 is never indexed past its end.
                    if (niveles1.Count != niveles2.Count) { bIgual = false; }

                    for (int i = 0; i < niveles1.Count && bIgual != false; i++)
                    {
                        NivelCtaDataBase dao1 = (NivelCtaDataBase)niveles1[i];
                        NivelCtaDataBase dao2 = (NivelCtaDataBase)niveles2[i];
                        // Levels are paired by position, so the order in which each container
                        // reads them decides which levels are compared.
                        if (dao1.getEjNLon() != dao2.getEjNLon()) { bIgual = false; }
                    }

                }
                else { bIgual = false; }

                return bIgual;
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

        #region Conversion methods.

        /// <summary>
        /// Copies all eleven columns into a new PlanCuentas; no persistence state is set here.
        /// </summary>
        private Core.Contabilidad.PlanCuentas objectDataBaseToObject(PlanCtasDataBase planCtasDataBase)
        {
            Core.Contabilidad.PlanCuentas planCuentas = new Core.Contabilidad.PlanCuentas
            {
                CodEmpresa = planCtasDataBase.getEMIBCOD(),
                CodEjercicio = planCtasDataBase.getEjCod(),
                CodCuenta = planCtasDataBase.getCtaCod(),
                Descripcion = planCtasDataBase.getCtaDes(),
                Analitica = planCtasDataBase.getCtaAna(),
                Presupuestaria = planCtasDataBase.getCtaPre(),
                Costos = planCtasDataBase.getCtaCos(),
                Tipo = planCtasDataBase.getCtaITip(),
                ClienteTerceros = planCtasDataBase.getCtaTCli(),
                ProveedorTerceros = planCtasDataBase.getCtaTPro(),
                BancoTerceros = planCtasDataBase.getCtaTBan()
            };
            return planCuentas;
        }

        /// <summary>
        /// The inverse of objectDataBaseToObject: it copies the same eleven fields into a new row
        /// object.
        /// </summary>
        private PlanCtasDataBase objectToObjectDataBase(Core.Contabilidad.PlanCuentas planCuentas)
        {
            PlanCtasDataBase planCtasDataBase = new PlanCtasDataBase(dataBaseAccess);
            planCtasDataBase.setEMIBCOD(planCuentas.CodEmpresa);
            planCtasDataBase.setEjCod(planCuentas.CodEjercicio);
            planCtasDataBase.setCtaCod(planCuentas.CodCuenta);
            planCtasDataBase.setCtaDes(planCuentas.Descripcion);
            planCtasDataBase.setCtaAna(planCuentas.Analitica);
            planCtasDataBase.setCtaPre(planCuentas.Presupuestaria);
            planCtasDataBase.setCtaCos(planCuentas.Costos);
            planCtasDataBase.setCtaITip(planCuentas.Tipo);
            planCtasDataBase.setCtaTCli(planCuentas.ClienteTerceros);
            planCtasDataBase.setCtaTPro(planCuentas.ProveedorTerceros);
            planCtasDataBase.setCtaTBan(planCuentas.BancoTerceros);
            return planCtasDataBase;
        }
        #endregion

        /// <summary>
        /// Returns the original codes of accounts that could not be converted. errorAlCopiar is
        /// only ever set to true here, so on return it is true if any account failed or if the
        /// caller passed it in as true.
        /// </summary>
        internal System.Collections.ArrayList copiarPlanDeCtasInterno(string codEmpresaOrigen,
            string codEjercicioOrigen, string codEmpresaDestino, string codEjercicioDest,
            bool conversionPlanContable, string usuario, string nombreArchivo, ref bool errorAlCopiar)
        {
            try
            {
                ArrayList lstError = new ArrayList();
                //comprobar si la empresa tiene ya un ejercicio activo
                EmpresasDataBase DaoEmpresa = new EmpresasDataBase(dataBaseAccess);
                DaoEmpresa.setEMIBCOD(codEmpresaDestino);
                bool bEjercicioCero = false;
                if (DaoEmpresa.read())
                {
                    string sEjercicio = DaoEmpresa.getEMACTEJE();
                    // A destination empresa whose active ejercicio is null, a single space or
                    // empty counts as having none. That flag later decides whether movements are
                    // rewritten.
                    if (sEjercicio == null || sEjercicio.Equals(" ") || sEjercicio.Equals(string.Empty))
                    {
                        bEjercicioCero = true;

                        // Borramos el plan de cuentas del ejercicio 0 para la conversion
                        if (conversionPlanContable)
                        {
                            PlanCtasDataBaseContainer PlanCtasContainer = new PlanCtasDataBaseContainer(dataBaseAccess);
                            // With conversion on, the destination plan is cleared before any
                            // account is copied, so rows under old codes do not stay next to the
                            // translated ones.
                            PlanCtasContainer.deletePlanCtas(codEmpresaDestino, codEjercicioDest);
                        }
                    }
                }

                //Recorrer el plan de cuentas
                PlanCtasDataBaseContainer container = new PlanCtasDataBaseContainer(dataBaseAccess);
                container.readPlanCtasEmpresaEjercicio(codEmpresaOrigen, codEjercicioOrigen);
                // Each origin row object is reused: its key and description are replaced and it is
                // written under the destination key, so its other columns keep the values read
                // from the origin.
                for (int i = 0; i < container.Count; i++)
                {
                    PlanCtasDataBase dao = (PlanCtasDataBase)container[i];
                    string sCodigoOriginal = dao.getCtaCod();
                    string sDescripcion = dao.getCtaDes();
                    string sCodigoDestino = string.Empty;
                    string sDescrpicionDestino = string.Empty;
                    Core.Contabilidad.RelacionCuentas rel = null;
                    //mirar si hay que hacer la correspondencia
                    if (conversionPlanContable)
                    {
                        rel = getInstance().getCuentaCorrespondiente(sCodigoOriginal);
                        sCodigoDestino = rel.getCuentaNueva();
                        sDescrpicionDestino = rel.getCuentaNuevaDescr();

                        // The original description is kept when the mapping gives none or when the
                        // new code is longer than four characters; for example, a six-character
                        // new code always takes the origin description.
                        if (sDescrpicionDestino.Equals(string.Empty) || sCodigoDestino.Length > 4)//si no tiene descripcion copio la original
                            sDescrpicionDestino = sDescripcion;

                        // A failed mapping is added to lstError, flagged through errorAlCopiar and
                        // logged with "ERROR" in the destination code position. The account is
                        // then skipped, so nothing is written for it.
                        if (rel == null || rel.getCodResultado().Equals("ERROR"))
                        {

                            lstError.Add(sCodigoOriginal);
                            errorAlCopiar = true;

                            LogContable.logCopiaPlanCuentas(codEmpresaOrigen, DateTime.Now, usuario, 
                                sCodigoOriginal, sDescripcion, "ERROR", sDescrpicionDestino, 
                                codEjercicioOrigen, codEjercicioDest, nombreArchivo);
                            continue;
                        }
                    }
                    else
                    {
                        sCodigoDestino = sCodigoOriginal;
                        sDescrpicionDestino = sDescripcion;
                    }

                    dao.setEMIBCOD(codEmpresaDestino);
                    dao.setCtaCod(sCodigoDestino);
                    dao.setEjCod(codEjercicioDest);
                    // Descriptions are cut to their first 60 characters, so a 75-character text
                    // keeps only characters 0 to 59.
                    if (sDescrpicionDestino.Length > 60) { sDescrpicionDestino = sDescrpicionDestino.Substring(0, 60); }
                    dao.setCtaDes(sDescrpicionDestino);
                    // Existing destination rows are updated and new ones written, so running the
                    // copy again overwrites rows instead of duplicating them.
                    if (dao.exists())
                    { dao.update(); }
                    else { dao.write(); }

                    //minear si la cuenta tiene relacion extracomptable
                    RelCtaDataBase relCuenta = new RelCtaDataBase(dataBaseAccess);
                    relCuenta.setEMIBCOD(codEmpresaOrigen);
                    relCuenta.setEjCod(codEjercicioOrigen);
                    relCuenta.setCtaRel(sCodigoOriginal);
                    // A relation row found under the origin key and original code is rekeyed to
                    // the destination and written only if absent there, so existing destination
                    // relations are left unchanged.
                    if (relCuenta.read())
                    {
                        relCuenta.setEMIBCOD(codEmpresaDestino);
                        relCuenta.setCtaRel(sCodigoDestino);
                        relCuenta.setEjCod(codEjercicioDest);
                        if (!relCuenta.exists()) { relCuenta.write(); }
                    }

                    //crear la cuenta en ctasrel1
                    RelCta1DataBase relCta1 = new RelCta1DataBase(dataBaseAccess);
                    // This row links the original code to the destination code within the
                    // destination empresa and ejercicio; without conversion both codes are the
                    // same.
                    relCta1.setEMIBCOD(codEmpresaDestino);
                    relCta1.setEjCod(codEjercicioDest);
                    relCta1.setCtaRel(sCodigoOriginal);
                    relCta1.setCtaDet(sCodigoDestino);
                    if (!relCta1.exists()) { relCta1.write(); }


                    // Each copied account is logged with its destination code and description,
                    // next to the "ERROR" entries logged for failed mappings.
                    LogContable.logCopiaPlanCuentas(codEmpresaOrigen, DateTime.Now, usuario, sCodigoOriginal,
                        sDescripcion, sCodigoDestino, sDescrpicionDestino, codEjercicioOrigen, codEjercicioDest, 
                        nombreArchivo);

                }

                //Actualizar los movimientos del ejercicio 0 al nuevo plan contable
                if (bEjercicioCero)
                {
                    // Only when the destination had no active ejercicio and conversion is on are
                    // its movements for codEjercicioDest rewritten, with each account code
                    // replaced by its mapping.
                    if (conversionPlanContable)
                    {
                        MovimienDataBaseContainer movContainer = new MovimienDataBaseContainer(dataBaseAccess);
                        movContainer.readMovimientosPorEmpresaEjercicio(codEmpresaDestino, codEjercicioDest);
                        for (int j = 0; j < movContainer.Count; j++)
                        {
                            MovimienDataBase movDao = (MovimienDataBase)movContainer[j];
                            // The mapping is looked up again for every movement, not once per
                            // distinct account.
                            string sCtaDestino = getInstance().getCuentaCorrespondiente(movDao.getMovCtaC()).getCuentaNueva();
                            movDao.setMovCtaC(sCtaDestino);
                            movDao.update();
                        }
                    }
                }
                return lstError;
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
        /// Devuelve el contenido del plan de cuentas de la empresa y ejercicio seleccionado
        /// </summary>
        /// <param name="codempresa"></param>
        /// <param name="ejercicio"></param>
        /// <returns></returns>
        public string getDataPlanCuentas(string codempresa, string ejercicio)
        {
            // Unlike the other public methods, this one does not wrap exceptions in
            // OrathorException, so errors from the container reach callers unchanged.
            PlanCtasDataBaseContainer container = new PlanCtasDataBaseContainer(dataBaseAccess);
            return container.getDataPlanCuentas(codempresa, ejercicio);
        }
    }
}
