/*
 * Read-side queries for obras: each public method gets rows from an ObrasDataBaseContainer or
 * ObrasDataBase and turns each row into an ObraBCtl through objectBaseDataBaseToObjectBCtl. The
 * richer reads then attach the obra's presupuestos, the code of the first presupuesto flagged
 * ObrTPreCos and the date of the last production measurement for that code. The single-obra read
 * also sets access from UserSg4 records. The Activa, Abierta and Cerrada reads filter a company's
 * obras and then drop any obra for which an obra-user association exists. Failures are rethrown as
 * OrathorException, except in the process methods, which return a BusinessReadResult instead;
 * lockObraBCtl also rolls back the transaction it opens.
 */
using System;
using VelvoRia.Core.Util;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
using VelvoRia.Persistence.PresupuestosObra.Obras;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.PresupuestosObra.Mediciones;
using VelvoRia.Persistence.PresupuestosObra.Precios;
using VelvoRia.Persistence.Seguridad;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.PresupuestosObra.Precios;

namespace VelvoRia.Core.PresupuestosObra
{
    partial class ObraController : BaseController
    {
        // Obtiene obras dependiendo sobre el codigo de la Obra
        public ObraBCtl readObraBCtlByCodeDesc(string sObra, string sDesc, string sUsuario)
        {

            // Loads one obra by ObrCodM and enriches it. If sUsuario has no UserSg4 rows, the obra
            // is returned without AccesoValido being set; otherwise AccesoValido comes from a
            // per-obra check. When the read finds nothing, the method returns null and runs no
            // presupuesto or measurement query.
            try
            {
                ObraBCtl obra1 = null;

                UserSg4DataBaseContainer Cont = new UserSg4DataBaseContainer(this.dataBaseAccess);
                // The number of UserSg4 rows for this user chooses the branch: zero rows selects
                // the branch that never assigns AccesoValido.
                Cont.readByUsuario(sUsuario);

                if (Cont.Count == 0) 
                {
                    ObrasDataBase daObra = new ObrasDataBase(this.dataBaseAccess);
                    daObra.setObrCodM(sObra);


                    // readByCodeDesc reports success as a bool; on false, obra1 stays null and the
                    // method returns null further down.
                    if (daObra.readByCodeDesc())
                    {
                        obra1 = this.objectBaseDataBaseToObjectBCtl(daObra);
                        // The object returned by ReadExternalObraMoneda replaces obra1, so any
                        // later work uses that result rather than the freshly mapped object.
                        obra1 = ReadExternalObraMoneda(obra1);
                    }
                    }
                else
                {



                    ObrasDataBase daObra = new ObrasDataBase(this.dataBaseAccess);
                    daObra.setObrCodM(sObra);

                    if (daObra.readByCodeDesc())
                    {

                        // The key is the user code plus the obra code, so exists() checks that
                        // pair, not the user alone.
                        UserSg4DataBase userSg4 = new UserSg4DataBase(this.dataBaseAccess);
                        userSg4.setUserCod(sUsuario);
                        userSg4.setUsObraCod(sObra);

                        obra1 = this.objectBaseDataBaseToObjectBCtl(daObra);
                        obra1 = ReadExternalObraMoneda(obra1);

                        // The literal user "superadmin" gets access even without a matching pair;
                        // exists() is still evaluated first because it is the left operand of the
                        // OR.
                        if (userSg4.exists() || sUsuario.Equals("superadmin"))
                        {
                            obra1.AccesoValido = true;
                        }
                        else
                        {
                            obra1.AccesoValido = false;
                        }
                    }
                }




                
                // Both branches leave obra1 null when readByCodeDesc fails, and this return keeps
                // the enrichment below from running on a null object.
                if (obra1 == null)
                {
                    return null;
                }

                // Contiene las collections Presupuestos cuyo nombre esta compuesto por ObraCodigo  
                obra1.Presupuestos = getInstance().readPresupuestosByObra(obra1.Codigo);

                // Takes the first presupuesto with ObrTPreCos true and stops. For example, flags
                // [false, true, true] pick the second presupuesto's TPreCod. If none is flagged,
                // PresupCod keeps whatever value the mapping gave it.
                foreach (Presupuesto presupuesto in obra1.Presupuestos)
                {
                    if (presupuesto.ObrTPreCos == true)
                    {
                        obra1.PresupCod = presupuesto.TPreCod;
                        break;
                    }
                }

                // Depends on the PresupCod chosen just above, so it must stay after the loop; a
                // null result leaves UltimaMedicionProduccion as mapped.
                MedicionProduccion m1 = getInstance().getUltimaMedicionProduccion(obra1.Codigo, obra1.PresupCod);

                if (m1 != null)
                {
                   obra1.UltimaMedicionProduccion = m1.Fecha;
                }

                // Runs after every assignment, so the loaded presupuestos, PresupCod and date are
                // part of the state marked unchanged.
                obra1.setUnchanged();
                return obra1;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                // An OrathorException raised inside the try lands here as well and is wrapped
                // again with its own message.
                throw new OrathorException(e.Message, e);
            }
        }



        /// <summary>
        /// This function executes a query to retrieve the Obras matching a description.
        /// Returns: Collection of ObraBCtl
        /// </summary>
        /// <param name="searchText">Table key and also text used as SEARCH PARAMETER</param>
        /// <param name="rows">Rows to SELECT</param>
        /// <returns>Collection of Obras</returns>
        public BusinessContainer<ObraBCtl> readObraBCtl(string searchText, int rows)
        {
            // Maps the readByDesc results only; no moneda, presupuestos or measurement data is
            // loaded, so those properties stay as the mapping left them.
            try
            {
                ObrasDataBaseContainer obras = new ObrasDataBaseContainer(this.dataBaseAccess);
                obras.readByDesc(searchText, rows);
                BusinessContainer<ObraBCtl> obraBCtl = new BusinessContainer<ObraBCtl>();
                foreach (ObrasDataBase obraDataBase in obras)
                {
                    obraBCtl.Add(this.objectBaseDataBaseToObjectBCtl(obraDataBase));
                }
                return obraBCtl;

            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        public BusinessContainer<ObraBCtl> readObrasBCtlByFiltroAndUsuario(String searchText, string sUsuario, string sEstadoFiltro, int rows)
        {
            try
            {
                BusinessContainer<ObraBCtl> BObras = new BusinessContainer<ObraBCtl>();
                ObrasDataBaseContainer obras = new ObrasDataBaseContainer(this.dataBaseAccess);
                // The container's argument order differs from this method's: rows comes before the
                // estado filter and the user.
                obras.readByFiltroAndEstado(searchText, rows, sEstadoFiltro, sUsuario);
                foreach (ObrasDataBase obraDataBase in obras)
                {
                    // Each obra gets the same moneda, presupuesto and measurement enrichment as
                    // readObraBCtlByCodeDesc, but no access check, so AccesoValido is not set. Two
                    // extra queries run per row, so the cost grows with rows.
                    ObraBCtl obraBCtl1 = this.objectBaseDataBaseToObjectBCtl(obraDataBase);
                    obraBCtl1 = ReadExternalObraMoneda(obraBCtl1);
                    obraBCtl1.Presupuestos = getInstance().readPresupuestosByObra(obraBCtl1.Codigo);

                    foreach (Presupuesto presupuesto in obraBCtl1.Presupuestos)
                    {
                        if (presupuesto.ObrTPreCos == true)
                        {
                            obraBCtl1.PresupCod = presupuesto.TPreCod;
                            break;
                        }
                    }

                    MedicionProduccion m1 = getInstance().getUltimaMedicionProduccion(obraBCtl1.Codigo, obraBCtl1.PresupCod);

                    if (m1 != null)
                    {
                        obraBCtl1.UltimaMedicionProduccion = m1.Fecha;
                    }

                    // Marks each obra unchanged only after all its derived values are assigned.
                    obraBCtl1.setUnchanged();
                    BObras.Add(obraBCtl1);
                }
                return BObras;

            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        public BusinessContainer<ObraBCtl> readObrasBCtlByEmpresa(string ObrEmp)
        {
            try
            {
                // Mapping only, with no enrichment. The Activa, Abierta and Cerrada reads build on
                // this list, so their obras carry no presupuestos or moneda either.
                ObrasDataBaseContainer obras = new ObrasDataBaseContainer(this.dataBaseAccess);
                obras.readByObraEmpresa(ObrEmp);
                BusinessContainer<ObraBCtl> obraBCtl = new BusinessContainer<ObraBCtl>();
                foreach (ObrasDataBase obraDataBase in obras)
                {
                    obraBCtl.Add(this.objectBaseDataBaseToObjectBCtl(obraDataBase));
                }
                return obraBCtl;

            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        public BusinessContainer<ObraBCtl> readObraBCtlByActiva(String Usuario, string ObrEmp, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            BusinessContainer<ObraBCtl> containerObra = getInstance().createContainer<ObraBCtl>();
            try
            {
                BusinessContainer<ObraBCtl> obras = readObrasBCtlByEmpresa(ObrEmp);

                foreach (var obra in obras)
                {
                    // Each obra is tested against the date range with its own call, so a company
                    // with n obras costs n checks.
                    bool bIsObraActiva = getObraOrathorIsActiva(obra.Codigo, objDateTimeInicio, objDateTimeFin);
                    
                    if (bIsObraActiva == true)
                    {
                        containerObra.Add(obra);
                    }
                }

                // RemoveAt shifts later items down, so i-- makes the next pass recheck position i.
                // For [A,B,C] with only B associated: at i=1, B is removed, i drops to 0 and is
                // incremented back to 1, and C is then checked.
                for (int i = 0; i < containerObra.Count; i++)
                {
                    // An obra is dropped when an association with Usuario exists, so the result
                    // keeps only obras without one.
                    if (getInstance().existsAsociacionObraUsuario(Usuario, containerObra[i].Codigo) == true)
                    {
                        containerObra.RemoveAt(i);
                        i--;
                    }
                }
                return containerObra;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public BusinessContainer<ObraBCtl> readObraBCtlByAbierta(String Usuario, string ObrEmp)
        {
            BusinessContainer<ObraBCtl> containerObra = getInstance().createContainer<ObraBCtl>();
            try
            {
                BusinessContainer<ObraBCtl> obras = readObrasBCtlByEmpresa(ObrEmp);

                foreach (var obra in obras)
                {
                    // Keeps obras whose closed check returns false; readObraBCtlByCerrada keeps
                    // those returning true, so the two split one company's obras before the
                    // association filter is applied.
                    bool bIsCerrada = getObraOrathorIsCerrada(obra.Codigo);

                    if (bIsCerrada == false)
                    {
                        containerObra.Add(obra);
                    }
                }

                // Same backward-stepping removal as in readObraBCtlByActiva, so adjacent
                // associated obras are all removed.
                for (int i = 0; i < containerObra.Count; i++)
                {
                    if (getInstance().existsAsociacionObraUsuario(Usuario, containerObra[i].Codigo) == true)
                    {
                        containerObra.RemoveAt(i);
                        i--;
                    }
                }
                return containerObra;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public BusinessContainer<ObraBCtl> readObraBCtlByCerrada(String Usuario, string ObrEmp)
        {
            BusinessContainer<ObraBCtl> containerObra = getInstance().createContainer<ObraBCtl>();
            try
            {
                BusinessContainer<ObraBCtl> obras = readObrasBCtlByEmpresa(ObrEmp);

                foreach (var obra in obras)
                {
                    bool bIsCerrada = getObraOrathorIsCerrada(obra.Codigo);

                    // The complement of readObraBCtlByAbierta's test; each obra is checked with
                    // one call.
                    if (bIsCerrada == true)
                    {
                        containerObra.Add(obra);
                    }
                }

                for (int i = 0; i < containerObra.Count; i++)
                {
                    // Same association filter as the other two company reads.
                    if (getInstance().existsAsociacionObraUsuario(Usuario, containerObra[i].Codigo) == true)
                    {
                        containerObra.RemoveAt(i);
                        i--;
                    }
                }
                return containerObra;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Builds the persistence object from a business obra. ObrCodM is set explicitly and
        /// everything else goes through writeCommonAttributesToObjectDataBase; lockObraBCtl locks
        /// through the object built here.
        /// </summary>
        private ObrasDataBase objectToObjectDataBaseBCtl(ObraBCtl obra)
        {
            ObrasDataBase obrasDataBase = new ObrasDataBase(this.dataBaseAccess);
            obrasDataBase.setObrCodM(obra.ObrCodM);
            this.writeCommonAttributesToObjectDataBase(obra, obrasDataBase);
            return obrasDataBase;
        }

        /// <summary>
        /// The reverse mapping, used by every read here. It sets ObrCodM explicitly and the rest
        /// through readCommonAttributesFromObjectDataBase, leaving derived data such as
        /// Presupuestos for the callers to fill.
        /// </summary>
        private ObraBCtl objectBaseDataBaseToObjectBCtl(ObrasDataBase obrasDataBase)
        {
            ObraBCtl obra = new ObraBCtl();
            obra.ObrCodM = obrasDataBase.getObrCodM();
            this.readCommonAttributesFromObjectDataBase(obra, obrasDataBase);
            return obra;
        }

        /// <summary>
        /// This function executes a paginated query to retrieve the Obras matching a search text.
        /// Returns: Collection of ObraBCtl
        /// </summary>
        /// <param name="searchText">Text used as SEARCH PARAMETER</param>
        /// <param name="begin">First row to SELECT</param>
        /// <param name="end">Last row to SELECT</param>
        /// <returns>Collection of Obras</returns>
        public BusinessContainer<ObraBCtl> readObraBCtlPagination(string searchText, int begin, int end)
        {
            try
            {
                ObrasDataBaseContainer obras = new ObrasDataBaseContainer(this.dataBaseAccess);
                // The page bounds go to readPagination unchanged, and the rows are mapped without
                // enrichment.
                obras.readPagination(searchText, begin, end);
                BusinessContainer<ObraBCtl> obraBCtl = new BusinessContainer<ObraBCtl>();
                foreach (ObrasDataBase obraDataBase in obras)
                {
                    ObraBCtl obraBCtl1 = this.objectBaseDataBaseToObjectBCtl(obraDataBase);
                    obraBCtl.Add(obraBCtl1);
                }
                return obraBCtl;

            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Lee una o más ObrasDataBase de la base de datos filtrando por atributos concretos de la misma
        /// </summary>
        /// <param name="codigo">Código parcial de la obra.</param>
        /// <param name="denominacion">Denominación parcial de la obra.</param>
        /// <param name="direccion">Dirección parcial de la obra.</param>
        /// <param name="telefono">Telefono parcial de la obra.</param>
        /// <param name="rows">número de filas (rows) que se devolverán de la base de datos.</param>
        /// <returns>Una colección de ObrasDataBase aplicando los filtros indicados.</returns>
        public BusinessContainer<ObraBCtl> readObraBCtlByFilter(string codigo, string denominacion,
            string direccion, string telefono, int rows)
        {
            try
            {
                ObrasDataBaseContainer obras = new ObrasDataBaseContainer(this.dataBaseAccess);
                // The four partial filters and rows go to readByFilter unchanged; the results are
                // mapped only.
                obras.readByFilter(codigo, denominacion, direccion, telefono, rows);
                BusinessContainer<ObraBCtl> obraBCtl = new BusinessContainer<ObraBCtl>();
                foreach (ObrasDataBase obraDataBase in obras)
                {
                    obraBCtl.Add(this.objectBaseDataBaseToObjectBCtl(obraDataBase));
                }
                return obraBCtl;

            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// This function locks a specific ObraBCtl.
        /// Returns: LockingResult
        /// </summary>
        /// <param name="obra">Requests the specific ObraBCtl to be locked</param>
        public LockingResult lockObraBCtl(ObraBCtl obra, bool bUpdate)
        {
            // Starts as LOCK_OK and is reassigned on each path that reaches the return.
            LockingResult lr = LockingResult.LOCK_OK;
            try
            {

                // The transaction is opened before the lock attempt. On LOCK_OK it is neither
                // committed nor rolled back in this method, so it is still open on return.
                getInstance().beginTransaction();
                ObrasDataBase obraDB = this.objectToObjectDataBaseBCtl(obra);
                // When Lock() returns false, the transaction is rolled back, and an existence
                // check then chooses between LOCK_DOESNT_EXIST and LOCK_DENIED.
                if (!obraDB.Lock())
                {
                    getInstance().rollbackTransaction();
                    // This check runs after the rollback, outside the transaction opened above.
                    if (!existsObraBCtl(obra))
                    {
                        lr = LockingResult.LOCK_DOESNT_EXIST;
                    }
                    else
                    {
                        lr = LockingResult.LOCK_DENIED;
                    }
                }
                else
                {
                    lr = LockingResult.LOCK_OK;
                }
            }
            catch (PersistenceException e)
            {
                // Every failure path rolls back before it leaves or decides the result.
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                getInstance().rollbackTransaction();
                // An OrathorException whose message contains this code becomes LOCK_DENIED instead
                // of propagating; any other message is rethrown wrapped.
                if (!e.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(e.Message, e);
                }
                else
                {
                    lr = LockingResult.LOCK_DENIED;
                }
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            return lr;
        }

        /// <summary>
        /// This function executes a query to retrieve all required columns from the Obras table, considering a searchText
        /// as a possible Código parcial, Denominación parcial, Dirección parcial or a Teléfono parcial.
        /// Returns: array of columns/string
        /// </summary>
        /// <param name="searchText">Table key and also text used as SEARCH PARAMETER</param>
        /// <param name="rows">Rows to SELECT</param>
        /// <returns>Collection of Obras</returns>
        public string[][] readObraBCtlDataByFilter(string searchText, int rows)
        {
            try
            {
                ObrasDataBaseContainer obras = new ObrasDataBaseContainer(this.dataBaseAccess);
                // Returns the jagged array from readByFilterCustomData as it comes, without
                // mapping to ObraBCtl; the layout of each row is decided there.
                string[][] data = obras.readByFilterCustomData(searchText, rows);
                return data;

            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns the album URL from createAlbum. Invalid credentials give string.Empty instead of
        /// an exception, while any other exception reaches the caller.
        /// </summary>
        private string createAlbumPicasaObra(string name, string desc)
        {
            try
             {
                 string albumUrl = string.Empty;
                 albumUrl = getInstance().createAlbum(name, desc);
                 return albumUrl;
             }
            catch (Google.GData.Client.InvalidCredentialsException)
            {
                return string.Empty;
            }
             
        }

        public BusinessReadResult<ObraBCtl> processCountObraBCtl(string searchText, string estado, string usuario)
        {
            try
            {
                // Gives the total count for the filter, unlike the paginated process methods,
                // whose Count holds only one page.
                int count = countObrasBCtlByFiltroAndEstado(searchText, estado, usuario);
                BusinessReadResult<ObraBCtl> retVal = new BusinessReadResult<ObraBCtl>();
                retVal.Count = count;
                retVal.IsSuccess = true;
                return retVal;
            }
            catch (Exception e)
            {
                // On any failure, the result is built from a message translated through
                // commonAttributes.Translator, the user code, the connection string and the
                // exception, rather than being thrown.
                return BusinessResultHelper<ObraBCtl>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los proyectos no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, e);
            }
        }


        public int countObrasBCtlByFiltroAndEstado(string searchText, string sEstado, string sUsuario)
        {
            try
            {
                ObrasDataBaseContainer obras = new ObrasDataBaseContainer(this.dataBaseAccess);
                // The count comes straight from countByFiltroAndEstado, with no rows materialised.
                return obras.countByFiltroAndEstado(searchText, sEstado, sUsuario);

            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        public BusinessReadResult<ObraBCtl> processReadObrasBCtlByFiltroEstadoAndPagination(String searchText, string sEstado, string sUsuario, int begin, int end)
        {
            try
            {
                // Count is the size of this page, not the total. For example, a page of 20 obras
                // gives Count 20 even if 500 match, so callers take totals from
                // processCountObraBCtl.
                BusinessContainer<ObraBCtl> cRetObrasBCtlByFiltroAndPagination = this.readObrasBCtlByFiltroEstadoAndPagination(searchText, sEstado, sUsuario, begin, end);
                BusinessReadResult<ObraBCtl> bReadResult = new BusinessReadResult<ObraBCtl>();
                bReadResult.Count = cRetObrasBCtlByFiltroAndPagination.Count;

                foreach (var oBCtl in cRetObrasBCtlByFiltroAndPagination)
                {
                    bReadResult.Objects.Add(oBCtl);
                }

                bReadResult.IsSuccess = true;
                return bReadResult;
            }
            catch (Exception e)
            {
                // This message is passed as a literal and is not run through the Translator,
                // unlike the other process methods.
                return BusinessResultHelper<ObraBCtl>.GetBusinessReadResult("The projects could not be read, an internal error occurred", commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, e);
            }
        }

        public BusinessContainer<ObraBCtl> readObrasBCtlByFiltroEstadoAndPagination(string searchText, string sEstado, string sUsuario, int begin, int end)
        {
            try
            {
                ObrasDataBaseContainer obras = new ObrasDataBaseContainer(this.dataBaseAccess);
                // Each page row then gets presupuestos, PresupCod and the last measurement date,
                // then ReadExternalAttributes. Unlike readObrasBCtlByFiltroAndUsuario, it skips
                // ReadExternalObraMoneda and setUnchanged.
                obras.readByFiltroEstadoAndPagination(searchText, sEstado, sUsuario, begin, end);
                BusinessContainer<ObraBCtl> obraBCtl = new BusinessContainer<ObraBCtl>();
                foreach (ObrasDataBase obraDataBase in obras)
                {
                    ObraBCtl obraBCtl1 = this.objectBaseDataBaseToObjectBCtl(obraDataBase);

                    obraBCtl1.Presupuestos = getInstance().readPresupuestosByObra(obraBCtl1.Codigo);

                    foreach (Presupuesto presupuesto in obraBCtl1.Presupuestos)
                    {
                        if (presupuesto.ObrTPreCos == true)
                        {
                            obraBCtl1.PresupCod = presupuesto.TPreCod;
                            break;
                        }
                    }

                    // Must follow the presupuesto loop, because it reads the PresupCod chosen
                    // there.
                    MedicionProduccion m = getInstance().getUltimaMedicionProduccion(obraBCtl1.Codigo, obraBCtl1.PresupCod);
                    if (m != null)
                    {
                        obraBCtl1.UltimaMedicionProduccion = m.Fecha;
                    }
                    // Runs after the measurement date is set; its return value is not used, so any
                    // effect comes from changes to the object passed in.
                    this.ReadExternalAttributes(obraBCtl1);
                    obraBCtl.Add(obraBCtl1);
                }
                return obraBCtl;

            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public BusinessReadResult<ObraBCtl> processReadObraBCtlPagination(string searchText, string estado, string usuario, int begin, int end)
        {
            try
            {
                // Delegates to the five-argument readObraBCtlPagination overload with estado and
                // usuario. As above, Count is the number of obras in this page, and failures
                // return a translated error result instead of throwing.
                BusinessContainer<ObraBCtl> cRetObrasBCtlByFiltroAndPagination = readObraBCtlPagination(searchText, estado, usuario, begin, end);
                BusinessReadResult<ObraBCtl> bReadResult = new BusinessReadResult<ObraBCtl>();
                bReadResult.Count = cRetObrasBCtlByFiltroAndPagination.Count;

                foreach (var oBCtl in cRetObrasBCtlByFiltroAndPagination)
                {
                    bReadResult.Objects.Add(oBCtl);
                }

                bReadResult.IsSuccess = true;
                return bReadResult;
            }
            catch (Exception e)
            {
                return BusinessResultHelper<ObraBCtl>
                    .GetBusinessReadResult(commonAttributes.Translator.Translate("Los proyectos no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
        }


    }
}
