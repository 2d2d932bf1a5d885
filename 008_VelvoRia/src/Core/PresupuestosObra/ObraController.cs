/*
 * Maps obras between the persisted ObrasDataBase records and the ObraOrathor business objects, and
 * answers the questions asked about them: a single read, a read checked against the user's allowed
 * obras, text searches, and filters by company, activity, open or closed state. Every database
 * object is built on the dataBaseAccess held by the base controller, and the transactional steps
 * (row locking and level initialisation) go through the shared instance returned by getInstance().
 * Activity and closure are judged from the obra's end date, read fresh on each call, and for
 * activity also from whether costs were booked in a period. Persistence and other errors are
 * rethrown as OrathorException with the original as inner exception.
 */
#region

using System;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra.Obras;
using VelvoRia.Persistence.Seguridad;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;

#endregion

namespace VelvoRia.Core.PresupuestosObra
{
    internal partial class ObraController : BaseController
    {
        private const string TIPO_IMAGEN = "Imagen";
        private const string TIPO_OTRO = "Otros";

        public ObraController(DataBaseAccess dataBaseAccess,
            VelvoRia.Core.Instances.CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess,commonAtributes)
        {
        }

        /// <summary>
        /// Only constructs an empty ObraOrathor in memory; nothing is read or written until one of
        /// the write or update methods is called with it.
        /// </summary>
        public ObraOrathor createObraOrathor()
        {
            return new ObraOrathor();
        }

        /// <summary>
        /// lockObraOrathor uses this after a failed lock to tell a deleted obra from one held by
        /// someone else.
        /// </summary>
        public bool existsObraOrathor(string codigo)
        {
            return this.existsObra(codigo);
        }

        /// <summary>
        /// Returns null, not an exception, when no row matches the code.
        /// </summary>
        public ObraOrathor readObraOrathor(string codigo)
        {
            try
            {
                ObrasDataBase obrasDataBase = new ObrasDataBase(this.dataBaseAccess);

                obrasDataBase.setOBRCOD(codigo);
                if (!obrasDataBase.read())
                {
                    return null;
                }

                // Base and specific attributes are mapped first so that readDatosObra, which the
                // comment below describes, works on an already populated object.
                ObraOrathor obraOrathor = this.objectDataBaseToObject(obrasDataBase);

                //datos obra lee datos extendidos de la obra
                this.readDatosObra(obraOrathor);

                return obraOrathor;
            }
            catch (PersistenceException e)
            {
                // Both catch blocks wrap into OrathorException, so callers only need to handle
                // that one type.
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns null in two cases that bAccesoValido tells apart: it stays true when the obra
        /// simply does not exist, and becomes false only when the obra exists but the user may not
        /// see it. Unlike the single-code overload, readDatosObra is not called here.
        /// </summary>
        public ObraOrathor readObraOrathor(string sObra, string sUsuario, out bool bAccesoValido)
        {
            try
            {
                ObraOrathor obraOrathor = null;
                bAccesoValido = true;

                //Comprobar si el usuario tiene todas las obras
                UserSg4DataBaseContainer myUserSg4DataBaseContainer = new UserSg4DataBaseContainer(this.dataBaseAccess);

                myUserSg4DataBaseContainer.readByUsuario(sUsuario);
                // A user with no rows in this association table is unrestricted, so any existing
                // obra is returned.
                if (myUserSg4DataBaseContainer.Count == 0)
                {
                    ObrasDataBase myObrasDataBase = new ObrasDataBase(this.dataBaseAccess);
                    myObrasDataBase.setOBRCOD(sObra);

                    if (myObrasDataBase.read())
                    {
                        obraOrathor = this.objectDataBaseToObject(myObrasDataBase);
                    }
                }
                else
                {
                    ObrasDataBase myObrasDataBase = new ObrasDataBase(this.dataBaseAccess);
                    myObrasDataBase.setOBRCOD(sObra);
                    if (myObrasDataBase.read())
                    {
                        UserSg4DataBase myUserSg4DataBase = new UserSg4DataBase(this.dataBaseAccess);
                        myUserSg4DataBase.setUserCod(sUsuario);
                        myUserSg4DataBase.setUsObraCod(sObra);

                        // A restricted user needs an association row for this obra, unless the
                        // user code equals the hard-coded name compared here, which always passes.
                        if (myUserSg4DataBase.exists() || sUsuario.Equals("usrsoporte"))
                        {
                            obraOrathor = this.objectDataBaseToObject(myObrasDataBase);
                        }
                        else
                        {
                            bAccesoValido = false;
                        }
                    }
                }

                return obraOrathor;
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

        public void updateObraOrathor(ObraOrathor obra)
        {
            this.updateObra(obra);
        }

        public void writeObraOrathor(ObraOrathor obra)
        {
            this.writeObra(obra);
        }

        /// <summary>
        /// setDeleted runs only after deleteObra returns, so if deleteObra throws the object is not
        /// marked deleted.
        /// </summary>
        public void deleteObraOrathor(ObraOrathor obra)
        {
            this.deleteObra(obra);
            obra.setDeleted();
        }

        /// <summary>
        /// Opens a transaction and asks for a database lock on the obra's row. On success the
        /// transaction begun here is left open and BloqueoOK is returned; every failure path rolls
        /// it back first. A failed lock gives ObjetoBorrado if the code no longer exists and
        /// BloqueoFallido otherwise. The bUpdate parameter is not read in this method.
        /// </summary>
        public LockingResult lockObraOrathor(ObraOrathor obra, bool bUpdate)
        {
            LockingResult lockingResult = LockingResult.Error;
            try
            {
                this.getInstance().beginTransaction();
                ObrasDataBase myObrasDataBase = this.objectToObjectDataBase(obra);
                //Se hace el bloqueo
                if (!myObrasDataBase.Lock())
                {
                    // The rollback comes before the existence check, so that check runs outside
                    // the transaction that just failed.
                    this.getInstance().rollbackTransaction();
                    if (
                        !this.existsObraOrathor(obra.Codigo))
                    {
                        lockingResult = LockingResult.ObjetoBorrado;
                    }
                    else
                    {
                        lockingResult = LockingResult.BloqueoFallido;
                    }
                }
                else
                {
                    lockingResult = LockingResult.BloqueoOK;
                }
            }
            catch (PersistenceException e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                this.getInstance().rollbackTransaction();
                // An OrathorException whose message contains this Oracle error code is turned into
                // BloqueoFallido rather than rethrown; any other OrathorException is wrapped
                // again.
                if (e.Message.Contains("ORA-00054"))
                {
                    lockingResult = LockingResult.BloqueoFallido;
                }
                else
                {
                    throw new OrathorException(e.Message, e);
                }
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return lockingResult;
        }

        /// <summary>
        /// Converts every record returned by readByDesc, in order; readObrasOrathorEnProceso passes
        /// an empty text and -1 rows to this overload.
        /// </summary>
        public BusinessContainer<ObraOrathor> readObraOrathor(string searchText, int rows)
        {
            try
            {
                ObrasDataBaseContainer obrasDataBaseContainer = new ObrasDataBaseContainer(this.dataBaseAccess);
                obrasDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<ObraOrathor> businessContainer = new BusinessContainer<ObraOrathor>();

                foreach (ObrasDataBase obrasDataBase in obrasDataBaseContainer)
                {
                    businessContainer.Add(this.objectDataBaseToObject(obrasDataBase));
                }

                return businessContainer;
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
        /// Returns one positional string row per obra instead of business objects, so callers
        /// depend on each index. Slot 0 is the code, 1 the master code, 2 the company and 3 the
        /// description. Numeric and date values are turned into text with ToString, so their format
        /// follows the current culture.
        /// </summary>
        public string[][] readObrasOrathorByDescAndFiltro(string searchText, int rows, string sEstadoFiltro, string sUsuario)
        {
            try
            {
                ObrasDataBaseContainer obrasDataBaseContainer = new ObrasDataBaseContainer(this.dataBaseAccess);
                obrasDataBaseContainer.readByFiltroAndEstado(searchText, rows, sEstadoFiltro, sUsuario);
                // The outer array is sized from Count and filled by a separate counter i, which
                // requires the enumeration to yield exactly Count records.
                string[][] listaObras = new string[obrasDataBaseContainer.Count][];
                int i = 0;

                foreach (ObrasDataBase obraDB in obrasDataBaseContainer)
                {
                    // This layout has 63 slots and differs from getObrasByDesc: there the
                    // description is at 1 and the master code at 2, and getObrFecFO, ObrSerFE,
                    // ObrSerFR, ObrTipCer, ObrEmpFR and ObrNumFac appear only here, at 48 and 58
                    // to 62.
                    string[] obra = new string[63];
                    obra[0] = obraDB.getOBRCOD();
                    obra[1] = obraDB.getMaeUniBDat();
                    obra[2] = obraDB.getObrEmp();
                    obra[3] = obraDB.getObrDes();
                    obra[4] = obraDB.getObrDir();
                    obra[5] = obraDB.getObrCP().ToString();
                    obra[6] = obraDB.getObrTel();
                    obra[7] = obraDB.getObrFax();
                    obra[8] = obraDB.getObrMail();
                    obra[9] = obraDB.getObrCBc3().ToString();
                    obra[10] = obraDB.getObrVBc3().ToString();
                    obra[11] = obraDB.getObrNuml().ToString();
                    obra[12] = obraDB.getObrFecAlt().ToString();
                    obra[13] = obraDB.getObrFinPrev().ToString();
                    obra[14] = obraDB.getObrfinObr().ToString();
                    obra[15] = obraDB.getObrNumNiv().ToString();
                    obra[16] = obraDB.getObrNum2().ToString();
                    obra[17] = obraDB.getObrTipParT();
                    obra[18] = obraDB.getObrCliCod().ToString();
                    obra[19] = obraDB.getObrDel().ToString();
                    obra[20] = obraDB.getObrFPCod();
                    obra[21] = obraDB.getObrGtsGen().ToString();
                    obra[22] = obraDB.getObrGtsFin().ToString();
                    obra[23] = obraDB.getObrCtaG();
                    obra[24] = obraDB.getObrImpCos();
                    obra[25] = obraDB.getObrCapSN().ToString();
                    obra[26] = obraDB.getObrTipIVA();
                    obra[27] = obraDB.getObrFPRet();
                    obra[28] = obraDB.getObrEnt();
                    obra[29] = obraDB.getObrVCtaC();
                    obra[30] = obraDB.getObrNCon();
                    obra[31] = obraDB.getObrJObr();
                    obra[32] = obraDB.getObrAyud();
                    obra[33] = obraDB.getObrJPro();
                    obra[34] = obraDB.getObrAdm();
                    obra[35] = obraDB.getObrSeSo().ToString();
                    obra[36] = obraDB.getObrCSSo().ToString();
                    obra[37] = obraDB.getObrCHa().ToString();
                    obra[38] = obraDB.getObrRMTO().ToString();
                    obra[39] = obraDB.getObrCHN().ToString();
                    obra[40] = obraDB.getObrCMD().ToString();
                    obra[41] = obraDB.getObrEFAD().ToString();
                    obra[42] = obraDB.getObrDR().ToString();
                    obra[43] = obraDB.getObrInM().ToString();
                    obra[44] = obraDB.getObrDNumL().ToString();
                    obra[45] = obraDB.getObrUMC().ToString();
                    obra[46] = obraDB.getObrCAut().ToString();
                    obra[47] = obraDB.getObrFecAd().ToString();
                    obra[48] = obraDB.getObrFecFO().ToString();
                    obra[49] = obraDB.getObrFecRO().ToString();
                    obra[50] = obraDB.getObrTec();
                    obra[51] = obraDB.getObrDiCod();
                    obra[52] = obraDB.getObrMCer();
                    obra[53] = obraDB.getObrInf();
                    obra[54] = obraDB.getObrRel();
                    obra[55] = obraDB.getObrUniNL().ToString();
                    obra[56] = obraDB.getObrUNL().ToString();
                    obra[57] = obraDB.getObrAlm();
                    obra[58] = obraDB.getObrSerFE();
                    obra[59] = obraDB.getObrSerFR();
                    obra[60] = obraDB.getObrTipCer();
                    obra[61] = obraDB.getObrEmpFR();
                    obra[62] = obraDB.getObrNumFac();
                    listaObras[i] = obra;
                    i++;
                }

                return listaObras;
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
        /// Returns String.Empty rather than null when the obra does not exist, so callers cannot
        /// tell a missing obra from one whose master code is itself empty.
        /// </summary>
        public string getCodigoMaestroObraOrathor(string sObrCod)
        {
            try
            {

                ObrasDataBase obrasDataBase =
                    new ObrasDataBase(this.dataBaseAccess);

                obrasDataBase.setOBRCOD(sObrCod);
                if (!obrasDataBase.read())
                {
                    return String.Empty;
                }
                return obrasDataBase.getMaeUniBDat();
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
        /// Retorna un conjunto con las obras dadas de alta cuya fecha de fin es null
        /// o es posterior a la pasada como parámetro
        /// </summary>
        /// <param name="fechaIn"></param>
        /// <returns></returns>
        public BusinessContainer<ObraOrathor> readObrasOrathorEnProceso(DateTime fechaIn)
        {
            BusinessContainer<ObraOrathor> result = new BusinessContainer<ObraOrathor>();
            //Recuperar todas las obras
            BusinessContainer<ObraOrathor> obras = this.readObraOrathor("", -1);
            //Devolver aquellas obras que su fecha es null o es posterior
            //a fechaIn
            foreach (ObraOrathor obraOrathor in obras)
            {
                // An obra with no registration date is skipped entirely, whatever its end date.
                if (!DateUtil.IsNulo(obraOrathor.FechaAlta))
                {
                    if (!DateUtil.IsNulo(obraOrathor.FinObra))
                    {
                        // An end date equal to fechaIn gives CompareTo 0 and excludes the obra, so
                        // only end dates strictly after fechaIn, or no end date at all, keep it.
                        if (obraOrathor.FinObra.CompareTo(fechaIn) <= 0)
                        {
                            continue;
                        }
                    }
                    result.Add(obraOrathor);
                }
            }

            return result;
        }

        /// <summary>
        /// Retorna el conjunto de obras de la empresa ObrEmp
        /// </summary>
        /// <param name="ObrEmp"></param>
        /// <returns></returns>
        public BusinessContainer<ObraOrathor> readObrasOrathorByEmpresa(string ObrEmp)
        {
            try
            {
                ObrasDataBaseContainer obrasDataBaseContainer =
                    new ObrasDataBaseContainer(this.dataBaseAccess);

                obrasDataBaseContainer.readByObraEmpresa(ObrEmp);

                BusinessContainer<ObraOrathor> result =
                    new BusinessContainer<ObraOrathor>();

                foreach (ObrasDataBase obra in obrasDataBaseContainer)
                {
                    result.Add(this.objectDataBaseToObject(obra));
                }

                return result;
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
        /// Retorna el conjunto de obras de la empresa ObrEmp activas en el intervalo
        /// que puede visualizar el usuario Usuario
        /// </summary>
        /// <param name="Usuario"></param>
        /// <param name="ObrEmp"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <returns></returns>
        public BusinessContainer<ObraOrathor> readObraOrathorByActiva(string Usuario, string ObrEmp, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            // Two passes: first keep the company's obras that are active in the interval, then,
            // for restricted users, drop the ones the user is not associated with.
            BusinessContainer<ObraOrathor> result = new BusinessContainer<ObraOrathor>();

            try
            {
                BusinessContainer<ObraOrathor> ObrasActivas;

                // getObraOrathorIsActiva reads the end date and possibly the costs per obra, so
                // this costs at least one query for each obra of the company.
                ObrasActivas = this.readObrasOrathorByEmpresa(ObrEmp);

                foreach (ObraOrathor obra in ObrasActivas)
                {
                    if (this.getObraOrathorIsActiva(obra.Codigo, objDateTimeInicio, objDateTimeFin))
                        result.Add(obra);
                }

                //Determinar qué obras puede visualizar el usuario
                if (this.getInstance().getObrasUsuarioOrathor(Usuario).Count > 0)
                {
                    // The user filter applies only when getObrasUsuarioOrathor returns at least
                    // one entry; an empty list means the user sees every obra.
                    for (int z = 0; z < result.Count; z++)
                    {
                        if (!this.getInstance().existsAsociacionObraUsuario(Usuario, result[z].Codigo))
                        {
                            result.RemoveAt(z);
                            // Stepping z back after RemoveAt keeps the next element from being
                            // skipped. With [A, B, C] and B not allowed, z=1 removes B, z becomes
                            // 0, the loop moves to 1 and checks C.
                            z--;
                        }
                    }
                }

                return result;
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
        /// Same two-pass shape as readObraOrathorByActiva, but the first pass keeps obras that
        /// getObraOrathorIsCerrada reports as not closed, with no date interval.
        /// </summary>
        public BusinessContainer<ObraOrathor> readObraOrathorByAbierta(string Usuario, string ObrEmp)
        {
            BusinessContainer<ObraOrathor> result = new BusinessContainer<ObraOrathor>();

            try
            {
                BusinessContainer<ObraOrathor> ObrasAbiertas;

                ObrasAbiertas = this.readObrasOrathorByEmpresa(ObrEmp);

                foreach (ObraOrathor obra in ObrasAbiertas)
                {
                    // Open is simply the negation of closed, so an obra with no end date, or one
                    // ending today or later, counts as open.
                    if (!this.getObraOrathorIsCerrada(obra.Codigo))
                        result.Add(obra);
                }

                //Determinar qué obras puede visualizar el usuario
                if (this.getInstance().getObrasUsuarioOrathor(Usuario).Count > 0)
                {
                    for (int z = 0; z < result.Count; z++)
                    {
                        if (!this.getInstance().existsAsociacionObraUsuario(Usuario, result[z].Codigo))
                        {
                            result.RemoveAt(z);
                            z--;
                        }
                    }
                }

                return result;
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
        /// Complement of readObraOrathorByAbierta over the same company list, followed by the same
        /// user filter.
        /// </summary>
        public BusinessContainer<ObraOrathor> readObraOrathorByCerrada(string Usuario, string ObrEmp)
        {
            BusinessContainer<ObraOrathor> result = new BusinessContainer<ObraOrathor>();

            try
            {
                BusinessContainer<ObraOrathor> ObrasCerradas;

                ObrasCerradas = this.readObrasOrathorByEmpresa(ObrEmp);

                foreach (ObraOrathor obra in ObrasCerradas)
                {
                    if (this.getObraOrathorIsCerrada(obra.Codigo))
                        result.Add(obra);
                }

                //Determinar qué obras puede visualizar el usuario
                if (this.getInstance().getObrasUsuarioOrathor(Usuario).Count > 0)
                {
                    for (int z = 0; z < result.Count; z++)
                    {
                        if (!this.getInstance().existsAsociacionObraUsuario(Usuario, result[z].Codigo))
                        {
                            result.RemoveAt(z);
                            z--;
                        }
                    }
                }

                return result;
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
        /// Obtiene si una obra está activa durante el intervalo de tiempo (dInicio, dFin).
        /// </summary>
        /// <param name="ObrCod"></param>
        /// <param name="dInicio"></param>
        /// <param name="dFin"></param>
        /// <returns></returns>
        public bool getObraOrathorIsActiva(string ObrCod, DateTime dInicio, DateTime dFin)
        {
            // Reversed bounds are swapped, so calling with (fin, inicio) gives the same answer as
            // (inicio, fin).
            if (dInicio > dFin)
            {
                DateTime tmpDateTime;
                tmpDateTime = dInicio;
                dInicio = dFin;
                dFin = tmpDateTime;
            }

            ObrasDataBase myObrasDataBase = new ObrasDataBase(this.dataBaseAccess);
            // The end date is read by code through a separate query rather than taken from an
            // already loaded ObraOrathor, so it reflects the database at the moment of the call.
            DateTime dtFechaFinObra = myObrasDataBase.getFechaFinalizacion(ObrCod);

            //si todavía no hay fecha fin de la obra
            if (DateUtil.IsNulo(dtFechaFinObra))
                return this.getObraOrathorIsActivaTieneCostos(ObrCod, dInicio, dFin);

            //la obra acaba antes del intervalo
            if (dtFechaFinObra < dInicio)
                return false;

            //la obra acaba después del intervalo
            if (dtFechaFinObra > dFin)
                return true;

            //la obra acaba dentro del intervalo, sólo está activa
            //si en el tiempo que ha estado viva ha tenido costos.

            return this.getObraOrathorIsActivaTieneCostos(ObrCod, dInicio, dtFechaFinObra);
        }

        /// <summary>
        /// Closed means the end date is set and falls strictly before DateTime.Today, which has no
        /// time part; an obra whose end date is today at any hour is still open.
        /// </summary>
        public bool getObraOrathorIsCerrada(string ObrCod)
        {
            bool bIsCerrada = false;

            ObrasDataBase myObrasDataBase = new ObrasDataBase(this.dataBaseAccess);
            DateTime dtFechaFinObra = myObrasDataBase.getFechaFinalizacion(ObrCod);

            if (!DateUtil.IsNulo(dtFechaFinObra) && dtFechaFinObra < DateTime.Today)
            {
                bIsCerrada = true;
            }


            return bIsCerrada;
        }


        /// <summary>
        /// Evalua si la obra ha tenido costos entre dos fechas.
        /// </summary>
        /// <param name="ObrCod"></param>
        /// <param name="dInicio"></param>
        /// <param name="dFin"></param>
        /// <returns></returns>
        private bool getObraOrathorIsActivaTieneCostos(string ObrCod, DateTime dInicio, DateTime dFin)
        {
            // The result comes entirely from the database query getIsActivaTieneCostos over the
            // given period, with both bounds passed unchanged.
            ObrasDataBase myObrasDataBase = new ObrasDataBase(this.dataBaseAccess);
            return myObrasDataBase.getIsActivaTieneCostos(ObrCod, dInicio, dFin);
        }

        /// <summary>
        /// Same search as readObraOrathor(searchText, rows), but returned as 57-slot string rows
        /// instead of business objects.
        /// </summary>
        public String[][] getObrasByDesc(String searchText, int rows)
        {
            try
            {
                ObrasDataBaseContainer obrasDataBaseContainer = new ObrasDataBaseContainer(this.dataBaseAccess);
                obrasDataBaseContainer.readByDesc(searchText, rows);
                String[][] listaObras = new String[obrasDataBaseContainer.Count][];
                int i = 0;

                foreach (ObrasDataBase obraDB in obrasDataBaseContainer)
                {
                    // Several fields that the 63-slot layout converts with ToString are assigned
                    // directly here, so their getters return strings; slot 48 holds getObrFecRO,
                    // not the end-of-work date used in the other layout.
                    String[] obra = new String[57];
                    obra[0] = obraDB.getOBRCOD();
                    obra[1] = obraDB.getObrDes();
                    obra[2] = obraDB.getMaeUniBDat();
                    obra[3] = obraDB.getObrEmp();
                    obra[4] = obraDB.getObrDir();
                    obra[5] = obraDB.getObrCP().ToString();
                    obra[6] = obraDB.getObrTel();
                    obra[7] = obraDB.getObrFax();
                    obra[8] = obraDB.getObrMail();
                    obra[9] = obraDB.getObrCBc3();
                    obra[10] = obraDB.getObrVBc3();
                    obra[11] = obraDB.getObrNuml().ToString();
                    obra[12] = obraDB.getObrFecAlt().ToString();
                    obra[13] = obraDB.getObrFinPrev().ToString();
                    obra[14] = obraDB.getObrfinObr().ToString();
                    obra[15] = obraDB.getObrNumNiv().ToString();
                    obra[16] = obraDB.getObrNum2().ToString();
                    obra[17] = obraDB.getObrTipParT();
                    obra[18] = obraDB.getObrCliCod().ToString();
                    obra[19] = obraDB.getObrDel().ToString();
                    obra[20] = obraDB.getObrFPCod();
                    obra[21] = obraDB.getObrGtsGen().ToString();
                    obra[22] = obraDB.getObrGtsFin().ToString();
                    obra[23] = obraDB.getObrCtaG();
                    obra[24] = obraDB.getObrImpCos();
                    obra[25] = obraDB.getObrCapSN();
                    obra[26] = obraDB.getObrTipIVA();
                    obra[27] = obraDB.getObrFPRet();
                    obra[28] = obraDB.getObrEnt();
                    obra[29] = obraDB.getObrVCtaC();
                    obra[30] = obraDB.getObrNCon();
                    obra[31] = obraDB.getObrJObr();
                    obra[32] = obraDB.getObrAyud();
                    obra[33] = obraDB.getObrJPro();
                    obra[34] = obraDB.getObrAdm();
                    obra[35] = obraDB.getObrSeSo();
                    obra[36] = obraDB.getObrCSSo();
                    obra[37] = obraDB.getObrCHa();
                    obra[38] = obraDB.getObrRMTO();
                    obra[39] = obraDB.getObrCHN();
                    obra[40] = obraDB.getObrCMD().ToString();
                    obra[41] = obraDB.getObrEFAD().ToString();
                    obra[42] = obraDB.getObrDR().ToString();
                    obra[43] = obraDB.getObrInM().ToString();
                    obra[44] = obraDB.getObrDNumL().ToString();
                    obra[45] = obraDB.getObrUMC().ToString();
                    obra[46] = obraDB.getObrCAut();
                    obra[47] = obraDB.getObrFecAd().ToString();
                    obra[48] = obraDB.getObrFecRO().ToString();
                    obra[49] = obraDB.getObrTec();
                    obra[50] = obraDB.getObrDiCod();
                    obra[51] = obraDB.getObrMCer();
                    obra[52] = obraDB.getObrInf();
                    obra[53] = obraDB.getObrRel();
                    obra[54] = obraDB.getObrUniNL().ToString();
                    obra[55] = obraDB.getObrUNL().ToString();
                    obra[56] = obraDB.getObrAlm();

                    listaObras[i] = obra;
                    i++;
                }
                return listaObras;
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
        /// Common attributes are copied first, then the seven obra-specific properties, which
        /// overwrite anything the common copy set on the same properties.
        /// </summary>
        private ObraOrathor objectDataBaseToObject(ObrasDataBase obrasDataBase)
        {
            ObraOrathor obraOrathor = new ObraOrathor();

            this.readCommonAttributesFromObjectDataBase(obraOrathor, obrasDataBase);

            obraOrathor.CuentaGastos = obrasDataBase.getObrCtaG();
            obraOrathor.CodigoCuentaVenta = obrasDataBase.getObrVCtaC();
            obraOrathor.DevolucionRetenciones = obrasDataBase.getObrDR();
            obraOrathor.PorcIncrMediciones = obrasDataBase.getObrInM();
            obraOrathor.MinimoUnidadesCertificar = obrasDataBase.getObrUMC();
            obraOrathor.DesgloceMediciones = obrasDataBase.getObrMCer();
            obraOrathor.Almacen = obrasDataBase.getObrAlm();

            return obraOrathor;
        }

        /// <summary>
        /// The order is the reverse of objectDataBaseToObject: the specific setters run first and
        /// writeCommonAttributesToObjectDataBase last, so common values win wherever both touch the
        /// same column.
        /// </summary>
        private ObrasDataBase objectToObjectDataBase(ObraOrathor obraOrathor)
        {
            ObrasDataBase obrasDataBase = new ObrasDataBase(this.dataBaseAccess);

            obrasDataBase.setObrCtaG(obraOrathor.CuentaGastos);
            obrasDataBase.setObrVCtaC(obraOrathor.CodigoCuentaVenta);
            obrasDataBase.setObrDR(obraOrathor.DevolucionRetenciones);
            obrasDataBase.setObrInM(obraOrathor.PorcIncrMediciones);
            obrasDataBase.setObrUMC(obraOrathor.MinimoUnidadesCertificar);
            obrasDataBase.setObrMCer(obraOrathor.DesgloceMediciones);
            obrasDataBase.setObrAlm(obraOrathor.Almacen);

            this.writeCommonAttributesToObjectDataBase(obraOrathor, obrasDataBase);

            return obrasDataBase;
        }

        /// <summary>
        /// Variant for ObraBCtl objects: only the ObrCodM column is set explicitly, and everything
        /// else comes from the common attribute writer.
        /// </summary>
        private ObrasDataBase objectToObjectDataBase(ObraBCtl objObraBCtl)
        {
            var obrasDataBase = new ObrasDataBase(this.dataBaseAccess);

            obrasDataBase.setObrCodM(objObraBCtl.ObrCodM);

            this.writeCommonAttributesToObjectDataBase(objObraBCtl, obrasDataBase);

            return obrasDataBase;
        }

        /// <summary>
        /// Makes sure the obra has its level definitions. If none exist it writes five default
        /// levels inside one transaction, so on failure the rollback keeps a partial set of levels
        /// from remaining.
        /// </summary>
        public void verificarObraOrathor2Inicializada(String sCodObra)
        {
            try
            {
                this.getInstance().beginTransaction();
                Obras2DataBaseContainer obras2DataBaseContainer = new Obras2DataBaseContainer(this.dataBaseAccess);

                int[] arrayNiveles = obras2DataBaseContainer.getNiveles(sCodObra);

                // Defaults are written only when the obra has no levels at all; an obra with one
                // or more levels is left unchanged, even if it has fewer than five.
                if (arrayNiveles.Length == 0)
                {
                    // Digit count per level, indexed by level number minus one: level 1 gets 3,
                    // level 2 gets 5 and level 5 gets 10.
                    int[] arrayNumDig = {3, 5, 7, 9, 10};

                    // One Obras2DataBase instance is reused; each pass overwrites number, digits
                    // and description before write, while the obra code set once stays the same.
                    Obras2DataBase obras2DataBase = new Obras2DataBase(this.dataBaseAccess);
                    obras2DataBase.setObrCod(sCodObra);

                    for (int i = 1; i < 6; i++)
                    {
                        obras2DataBase.setObr2Num(i);
                        obras2DataBase.setObrNumDig(arrayNumDig[i - 1]);
                        obras2DataBase.setObrDescap("Nivel " + i);
                        obras2DataBase.write();
                    }
                }
                // The commit also runs when no levels were written, closing the transaction opened
                // above.
                this.getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns an empty ObraBCtl built only in memory, like createObraOrathor.
        /// </summary>
        public ObraBCtl createObraBCtl()
        {
            return new ObraBCtl();
        }
    }
}
