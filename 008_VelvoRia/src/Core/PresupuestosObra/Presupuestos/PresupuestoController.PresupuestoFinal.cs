/*
 * Maps budget unit data (Unitario, UnitarioPrecios) to and from its ParUnit, Pardesc3 and Munitari
 * persistence rows, and gives create, exists, read, write, update, delete and lock operations for
 * PresupuestoFinal closing lines stored through FinalpreDataBase. Each public operation builds a
 * FinalpreDataBase or FinalpreDataBaseContainer from key values, calls one persistence method on
 * it, and wraps any PersistenceException or other exception in an OrathorException that keeps the
 * original as inner exception. Operations that change data run between beginTransaction and
 * commitTransaction on getInstance() and roll back before rethrowing; reads and existence checks
 * open no transaction. The private objectDataBaseToObject and objectToObjectDataBase converters
 * for PresupuestoFinal are shared by the read and write paths, so a field added to one must be
 * added to the other.
 */
using System;
using System.Linq;
using VelvoRia.Persistence;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Core.Util;
using System.Data.Common;
using VelvoRia.Core.PresupuestosObra.Precios;
using VelvoRia.Persistence.PresupuestosObra.Obras;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    internal partial class PresupuestoController : BaseController
    {
        /// <summary>
        /// Builds a Unitario from two rows. Identity, prices, type, line number, family and
        /// descriptions come from the ParUnit row. The parent decomposed code and the quantity come
        /// from the Pardesc3 link row. The result is marked Stored because it mirrors data already
        /// in the database.
        /// </summary>
        private Unitario objectDataBaseToObject(ParUnitDataBase parUnitDataBase, Pardesc3DataBase pardesc3DataBase)
        {
            Unitario unitario = new Unitario();
            unitario.Obra = parUnitDataBase.getObrCod();
            unitario.Presupuesto = parUnitDataBase.getTpreCod();
            unitario.Codigo = parUnitDataBase.getParUniCod();
            unitario.DescompuestoPadre = pardesc3DataBase.getParDesCod();
            unitario.Unidades = pardesc3DataBase.getParDUniUni();
            unitario.Descripcion = parUnitDataBase.getParUniDes();
            unitario.PrecioCompra = parUnitDataBase.getParUniPc();
            unitario.PrecioVenta = parUnitDataBase.getParUniPv();
            unitario.Naturaleza = parUnitDataBase.getParUniTip();
            unitario.NumeroLinea = parUnitDataBase.getParUniNumL();
            unitario.Familia = parUnitDataBase.getFamUniCod();
            unitario.SubFamilia = parUnitDataBase.getFamSUniCod();
            unitario.DescripcionLarga = parUnitDataBase.getDescripcion();
            unitario.UnidadMedida = parUnitDataBase.getParUniTipUni();
            unitario.PersistenceState = PersistenceStateEnum.Stored;
            return unitario;
        }

        /// <summary>
        /// Produces only the Pardesc3 link row: obra, budget, unit code, parent code and quantity.
        /// The unit's own attributes go through objectToObjectDataBase2, so persisting a whole
        /// Unitario needs both rows.
        /// </summary>
        private Pardesc3DataBase objectToObjectDataBase(Unitario unitario)
        {
            Pardesc3DataBase pardesc3DataBase = new Pardesc3DataBase(dataBaseAccess);
            pardesc3DataBase.setObrCod(unitario.Obra);
            pardesc3DataBase.setTPreCod(unitario.Presupuesto);
            pardesc3DataBase.setParUniCod(unitario.Codigo);
            pardesc3DataBase.setParDesCod(unitario.DescompuestoPadre);
            pardesc3DataBase.setParDUniUni(unitario.Unidades);
            return pardesc3DataBase;
        }

        /// <summary>
        /// UnitarioPrecios variant sets only the unit code and quantity. Obra, budget and parent
        /// code keep whatever a new Pardesc3DataBase starts with, so a caller must set them before
        /// the row is written.
        /// </summary>
        private Pardesc3DataBase objectToObjectDataBase(UnitarioPrecios unitario)
        {
            Pardesc3DataBase pardesc3DataBase = new Pardesc3DataBase(dataBaseAccess);
            pardesc3DataBase.setParUniCod(unitario.Codigo);
            pardesc3DataBase.setParDUniUni(unitario.Unidades);
            return pardesc3DataBase;
        }

        /// <summary>
        /// ParUnit row for a Unitario, keyed by obra, budget and unit code. DescompuestoPadre and
        /// Unidades are not carried here; they belong to the Pardesc3 row.
        /// </summary>
        private ParUnitDataBase objectToObjectDataBase2(Unitario unitario)
        {
            ParUnitDataBase parUnitDataBase = new ParUnitDataBase(dataBaseAccess);
            parUnitDataBase.setObrCod(unitario.Obra);
            parUnitDataBase.setTpreCod(unitario.Presupuesto);
            parUnitDataBase.setParUniCod(unitario.Codigo);
            parUnitDataBase.setParUniDes(unitario.Descripcion);
            parUnitDataBase.setParUniPc(unitario.PrecioCompra);
            parUnitDataBase.setParUniPv(unitario.PrecioVenta);
            parUnitDataBase.setParUniTip(unitario.Naturaleza);
            parUnitDataBase.setParUniNumL(unitario.NumeroLinea);
            parUnitDataBase.setFamUniCod(unitario.Familia);
            parUnitDataBase.setFamSUniCod(unitario.SubFamilia);
            parUnitDataBase.setDescripcion(unitario.DescripcionLarga);
            parUnitDataBase.setParUniTipUni(unitario.UnidadMedida);
            return parUnitDataBase;
        }

        /// <summary>
        /// UnitarioPrecios variant leaves obra, budget and line number unset on the row; only
        /// descriptive, price and classification fields are copied.
        /// </summary>
        private ParUnitDataBase objectToObjectDataBase2(UnitarioPrecios unitario)
        {
            ParUnitDataBase parUnitDataBase = new ParUnitDataBase(dataBaseAccess);
            parUnitDataBase.setParUniCod(unitario.Codigo);
            parUnitDataBase.setParUniDes(unitario.Descripcion);
            parUnitDataBase.setParUniPc(unitario.PrecioCompra);
            parUnitDataBase.setParUniPv(unitario.PrecioVenta);
            parUnitDataBase.setParUniTip(unitario.Naturaleza);
            parUnitDataBase.setFamUniCod(unitario.Familia);
            parUnitDataBase.setFamSUniCod(unitario.SubFamilia);
            parUnitDataBase.setDescripcion(unitario.DescripcionLarga);
            parUnitDataBase.setParUniTipUni(unitario.UnidadMedida);
            return parUnitDataBase;
        }

        /// <summary>
        /// Maps a Unitario to a master unit row. The master data base identifier is not held by the
        /// Unitario, so it is looked up from the obra's own row. DescripcionLarga and UnidadMedida
        /// are not copied to this row.
        /// </summary>
        private MunitariDataBase objectToObjectDataBase3(Unitario unitario)
        {
            MunitariDataBase mUnitariDataBase = new MunitariDataBase(dataBaseAccess);
            ObrasDataBase oObrasDataBase = new ObrasDataBase(dataBaseAccess);
            oObrasDataBase.setOBRCOD(unitario.Obra);
            // When the obra row is not found, MaeUniBDat is not set and keeps the new object's
            // initial value; no exception is raised here.
            if (oObrasDataBase.read())
            {
                mUnitariDataBase.setMaeUniBDat(oObrasDataBase.getMaeUniBDat());
            }
            mUnitariDataBase.setMaeUniCod(unitario.Codigo);
            mUnitariDataBase.setMaeUniDes(unitario.Descripcion);
            mUnitariDataBase.setMaeUniPc(unitario.PrecioCompra);
            mUnitariDataBase.setMaeUniPv(unitario.PrecioVenta);
            mUnitariDataBase.setMaeUniTip(unitario.Naturaleza);
            mUnitariDataBase.setMaeUniNumL(unitario.NumeroLinea);
            mUnitariDataBase.setFamUniCod(unitario.Familia);
            mUnitariDataBase.setFamSUniCod(unitario.SubFamilia);
            return mUnitariDataBase;
        }

        /*
         * PresupuestoFinal
         */
        public PresupuestoFinal createPresupuestoFinal()
        {
            // Returns a blank, unsaved object with whatever state its constructor gives; nothing
            // is read or written.
            return new PresupuestoFinal();
        }

        /// <summary>
        /// Existence check on the full key: obra, budget and line number.
        /// </summary>
        public bool existsPresupuestoFinal(String obrCod, String tPreCod, int finLNum)
        {
            try
            {
                FinalpreDataBase finalpreDataBase = new FinalpreDataBase(dataBaseAccess);
                finalpreDataBase.setObrCod(obrCod);
                finalpreDataBase.setTPreCod(tPreCod);
                finalpreDataBase.setFinLNum(finLNum);
                return finalpreDataBase.exists();
            }
            catch (PersistenceException pe)
            {
                // Both catch blocks wrap the failure the same way, so callers only have to handle
                // OrathorException; the original exception stays reachable as the inner exception.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
        }

        /// <summary>
        /// No line number is set and exists2 is called instead of exists. lockPresupuestoFinal
        /// relies on this check to tell a deleted budget from a locked one.
        /// </summary>
        public bool existsPresupuestoFinal(String obrCod, String tPreCod)
        {
            try
            {
                FinalpreDataBase finalpreDataBase = new FinalpreDataBase(dataBaseAccess);
                finalpreDataBase.setObrCod(obrCod);
                finalpreDataBase.setTPreCod(tPreCod);
                return finalpreDataBase.exists2();
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
        }

        /// <summary>
        /// A missing row yields null rather than an exception, so callers must check the result
        /// before use.
        /// </summary>
        public PresupuestoFinal readPresupuestoFinal(String obrCod, String tPreCod, int finLNum)
        {
            try
            {
                FinalpreDataBase finalpreDataBase = new FinalpreDataBase(dataBaseAccess);
                finalpreDataBase.setObrCod(obrCod);
                finalpreDataBase.setTPreCod(tPreCod);
                finalpreDataBase.setFinLNum(finLNum);
                if (!finalpreDataBase.read())
                {
                    return null;
                }
                PresupuestoFinal presupuestoFinal = objectDataBaseToObject(finalpreDataBase);
                return presupuestoFinal;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
        }

        /// <summary>
        /// With no line number set, which closing line comes back is decided by
        /// FinalpreDataBase.read; null means no row was read.
        /// </summary>
        public PresupuestoFinal readPresupuestoFinal(String obrCod, String tPreCod)
        {
            try
            {
                FinalpreDataBase finalpreDataBase = new FinalpreDataBase(dataBaseAccess);
                finalpreDataBase.setObrCod(obrCod);
                finalpreDataBase.setTPreCod(tPreCod);
                if (!finalpreDataBase.read())
                {
                    return null;
                }
                PresupuestoFinal presupuestoFinal = objectDataBaseToObject(finalpreDataBase);
                return presupuestoFinal;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
        }

        public bool isValidPresupuestoFinal(PresupuestoFinal presupuestoFinal)
        {
            // Validation is entirely the object's own IsValid; a null argument throws here before
            // any transaction starts.
            return presupuestoFinal.IsValid();
        }

        public void updatePresupuestoFinal(PresupuestoFinal presupuestoFinal)
        {
            // An invalid object throws a message-less OrathorException before any transaction is
            // opened, so nothing needs rolling back on that path.
            if (this.isValidPresupuestoFinal(presupuestoFinal))
            {
                try
                {
                    getInstance().beginTransaction();
                    FinalpreDataBase dataBase = this.objectToObjectDataBase(presupuestoFinal);
                    dataBase.update();
                    getInstance().commitTransaction();
                    // Stored is set only after commit; if update or commit throws, the object
                    // keeps its previous state.
                    presupuestoFinal.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (PersistenceException pe)
                {
                    // Rolling back before rethrowing keeps a failed update from leaving the
                    // transaction open for later calls on the same instance.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
            }
            else
            {
                throw new OrathorException();
            }
        }

        public void writePresupuestoFinal(PresupuestoFinal presupuestoFinal)
        {
            // Same validation, transaction and error handling as updatePresupuestoFinal, but the
            // row goes through write() instead of update().
            if (isValidPresupuestoFinal(presupuestoFinal))
            {
                try
                {
                    getInstance().beginTransaction();
                    FinalpreDataBase finalpreDataBase = objectToObjectDataBase(presupuestoFinal);
                    finalpreDataBase.write();
                    getInstance().commitTransaction();
                    presupuestoFinal.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
            }
            else
            {
                throw new OrathorException();
            }
        }

        public void deletePresupuestoFinal(String obrCod, String tPreCod, int finLNum)
        {
            try
            {
                // Deletes a single closing line identified by its full key inside its own
                // transaction.
                getInstance().beginTransaction();
                FinalpreDataBase finalpreDataBase = new FinalpreDataBase(dataBaseAccess);
                finalpreDataBase.setObrCod(obrCod);
                finalpreDataBase.setTPreCod(tPreCod);
                finalpreDataBase.setFinLNum(finLNum);
                finalpreDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
        }

        /// <summary>
        /// Takes no line number, so the delete covers every closing line of the obra and budget.
        /// </summary>
        public void deletePresupuestoFinal(String obrCod, String tPreCod)
        {
            try
            {
                // deleteByPresupuesto runs inside one transaction, so either every line of the
                // budget is removed or the rollback below restores them all.
                getInstance().beginTransaction();
                FinalpreDataBaseContainer finalpreDataBaseContainer = new FinalpreDataBaseContainer(dataBaseAccess);
                finalpreDataBaseContainer.deleteByPresupuesto(obrCod, tPreCod);
                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
        }

        public void deletePresupuestoFinal(PresupuestoFinal presupuestoFinal)
        {
            try
            {
                // setDeleted runs only after the delete committed; if it throws, the object's
                // state is left unchanged.
                this.deletePresupuestoFinal(presupuestoFinal.ObrCod, presupuestoFinal.TPreCod, presupuestoFinal.FinLNum);
                presupuestoFinal.setDeleted();
            }
            catch (OrathorException oe)
            {
                throw oe;
            }
        }

        public VelvoRia.Utils.Enums.LockingResult lockPresupuestoFinal(PresupuestoFinal presupuestoFinal, bool bUpdate)
        {
            // Every path below either assigns another result or throws.
            VelvoRia.Utils.Enums.LockingResult result = VelvoRia.Utils.Enums.LockingResult.Error;
            try
            {
                getInstance().beginTransaction();
                FinalpreDataBase dataBase = this.objectToObjectDataBase(presupuestoFinal);
                // When Lock succeeds, the transaction begun above stays open; this method neither
                // commits nor rolls it back on that path.
                if (!dataBase.Lock())
                {
                    // A failed lock is rolled back first, then existence is checked by obra and
                    // budget only. No remaining lines gives Deleted; otherwise the row is treated
                    // as held by someone else and the result is Locked.
                    getInstance().rollbackTransaction();
                    if (!this.existsPresupuestoFinal(presupuestoFinal.ObrCod, presupuestoFinal.TPreCod))
                    {
                        result = VelvoRia.Utils.Enums.LockingResult.Deleted;
                    }
                    else
                    {
                        result = VelvoRia.Utils.Enums.LockingResult.Locked;
                    }
                }
                else
                {
                    result = VelvoRia.Utils.Enums.LockingResult.NoError;
                }
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();
                // ORA-00054 is the Oracle error for a resource that is busy when locking without
                // waiting. A message containing it is reported as Locked instead of thrown; any
                // other OrathorException is wrapped again.
                if (!oe.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(oe.Message, oe);
                }
                else
                {
                    result = VelvoRia.Utils.Enums.LockingResult.Locked;
                }
            }
            catch (Exception pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            return result;
        }

        /// <summary>
        /// Free-text search limited by rows; every returned row is converted with
        /// objectDataBaseToObject, so the results are marked Stored.
        /// </summary>
        public BusinessContainer<PresupuestoFinal> readPresupuestoFinal(String searchText, int rows)
        {
            try
            {
                FinalpreDataBaseContainer dataBaseContainer = new FinalpreDataBaseContainer(dataBaseAccess);
                dataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<PresupuestoFinal> businessContainer = new BusinessContainer<PresupuestoFinal>();
                foreach (FinalpreDataBase finalpreDataBase in dataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(finalpreDataBase));
                }
                return businessContainer;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
        }

        public String[][] getKeysPresupuestoFinal()
        {
            String[][] result;
            try
            {
                FinalpreDataBaseContainer dataBaseContainer  = new FinalpreDataBaseContainer(dataBaseAccess);
                // The search text is empty and the row limit is 0; which rows that returns is
                // decided by readByDesc.
                dataBaseContainer.readByDesc(String.Empty, 0);
                // The outer array is sized from the container after reading, giving exactly one
                // slot per row returned.
                String[][] keys = new String[dataBaseContainer.Count][];
                int i = 0;
                foreach (FinalpreDataBase finalpreDataBase in dataBaseContainer)
                {
                    // Each key is obra, budget and line number as text; a row with line number 3
                    // gives {obra, budget, "3"}.
                    String[] keyStr = new String[]
                    {
                        finalpreDataBase.getObrCod(), finalpreDataBase.getTPreCod(), finalpreDataBase.getFinLNum().ToString()
                    };
                    keys[i] = keyStr;
                    i++;
                }
                result =  keys;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            return result;
        }

        /// <summary>
        /// FinLin1 and FinLin2 are held as text in the row but as integers on the business object,
        /// so they are converted here.
        /// </summary>
        private PresupuestoFinal objectDataBaseToObject(FinalpreDataBase finalpreDataBase)
        {
            PresupuestoFinal presupuestoFinal = new PresupuestoFinal();
            presupuestoFinal.ObrCod = finalpreDataBase.getObrCod();
            presupuestoFinal.TPreCod = finalpreDataBase.getTPreCod();
            presupuestoFinal.FinLNum = finalpreDataBase.getFinLNum();
            presupuestoFinal.FinLit = finalpreDataBase.getFinLit();
            presupuestoFinal.FinOpe = finalpreDataBase.getFinOpe();
            presupuestoFinal.FinPor = finalpreDataBase.getFinPor();

            // Trim runs before both the check and the conversion, so padded digits convert by
            // their value; text that isIntegerNumber rejects becomes 0 instead of making
            // Convert.ToInt32 throw.
            if (VelvoRia.Utils.NumberUtil.isIntegerNumber(finalpreDataBase.getFinLin1().Trim()))
            {
                presupuestoFinal.FinLin1 = Convert.ToInt32(finalpreDataBase.getFinLin1().Trim());
            }
            else
            {
                presupuestoFinal.FinLin1 = 0;
            }

            if (VelvoRia.Utils.NumberUtil.isIntegerNumber(finalpreDataBase.getFinLin2().Trim()))
            {
                presupuestoFinal.FinLin2 = Convert.ToInt32(finalpreDataBase.getFinLin2().Trim());
            }
            else
            {
                presupuestoFinal.FinLin2 = 0;
            }
            
            presupuestoFinal.FinTot = finalpreDataBase.getFinTot();
            presupuestoFinal.FinSN = finalpreDataBase.getFinSN();
            presupuestoFinal.PersistenceState = PersistenceStateEnum.Stored;
            return presupuestoFinal;
        }

        /// <summary>
        /// FinLin1 and FinLin2 are written back through ToString, so a line read as 0 from
        /// non-numeric text is stored as "0" on the next write.
        /// </summary>
        private FinalpreDataBase objectToObjectDataBase(PresupuestoFinal presupuestoFinal)
        {
            FinalpreDataBase finalpreDataBase = new FinalpreDataBase(dataBaseAccess);
            finalpreDataBase.setObrCod(presupuestoFinal.ObrCod);
            finalpreDataBase.setTPreCod(presupuestoFinal.TPreCod);
            finalpreDataBase.setFinLNum(presupuestoFinal.FinLNum);
            finalpreDataBase.setFinLit(presupuestoFinal.FinLit);
            finalpreDataBase.setFinOpe(presupuestoFinal.FinOpe);
            finalpreDataBase.setFinPor(presupuestoFinal.FinPor);
            finalpreDataBase.setFinLin1(presupuestoFinal.FinLin1.ToString());
            finalpreDataBase.setFinLin2(presupuestoFinal.FinLin2.ToString());
            finalpreDataBase.setFinTot(presupuestoFinal.FinTot);
            finalpreDataBase.setFinSN(presupuestoFinal.FinSN);
            return finalpreDataBase;
        }

        public BusinessContainer<PresupuestoFinal> readPresupuestoFinalDePresupuesto(String sObrCod, String sTPreCod)
        {
            try
            {
                FinalpreDataBaseContainer dataBaseContainer = new FinalpreDataBaseContainer(dataBaseAccess);
                dataBaseContainer.readByPresupuesto(sObrCod, sTPreCod);
                BusinessContainer<PresupuestoFinal> businessContainer = new BusinessContainer<PresupuestoFinal>();
                foreach (FinalpreDataBase finalpreDataBase in dataBaseContainer)
                {
                    // The total is set on the row object before conversion, so it changes only the
                    // in-memory result; nothing is written to the database here.
                    if (finalpreDataBase.getFinLNum() == 1)
                    {
                        finalpreDataBase.setFinTot(this.getTotalVentaPresupuesto(sObrCod, sTPreCod));
                    }
                    businessContainer.Add(objectDataBaseToObject(finalpreDataBase));
                }
                if (businessContainer.Count == 0)
                {
                    PresupuestoFinal presupuestoFinal = new PresupuestoFinal();
                    presupuestoFinal.ObrCod = sObrCod;
                    presupuestoFinal.TPreCod = sTPreCod;
                    presupuestoFinal.FinLit = "Importe Presupuesto";
                    presupuestoFinal.FinLNum = 1;
                    presupuestoFinal.FinTot = this.getTotalVentaPresupuesto(sObrCod, sTPreCod);
                    businessContainer.Add(presupuestoFinal);
                }
                return businessContainer;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
        }

        /// <summary>
        /// Replaces all closing lines of a budget with the container's contents. The container must
        /// hold at least one element, and all elements must belong to the same obra and budget,
        /// because only the first element's keys choose what is deleted.
        /// </summary>
        public void writePresupuestoFinalDePresupuesto(BusinessContainer<PresupuestoFinal> objContainer)
        {
            try
            {
                getInstance().beginTransaction();
                String sObrCod = objContainer[0].ObrCod;
                String sTPreCod = objContainer[0].TPreCod;
                FinalpreDataBaseContainer dataBaseContainer = new FinalpreDataBaseContainer(dataBaseAccess);
                // Delete, add and write run in one transaction, so a failed write rolls back the
                // delete as well and the old lines remain. The PersistenceState of the written
                // objects is not updated here.
                dataBaseContainer.deleteByPresupuesto(sObrCod, sTPreCod);
                foreach (PresupuestoFinal presupuestoFinal in objContainer)
                {
                    dataBaseContainer.Add(this.objectToObjectDataBase(presupuestoFinal));
                }
                dataBaseContainer.write();
                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
        }
    }
}
