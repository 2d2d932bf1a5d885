/*
 * Reads cost figures for decomposed items, keyed by obra, presupuesto and descompuesto, from
 * Vl_Costo_Descompuestos records and turns them into CostoDescompuestos objects. The class
 * provides existence checks, single and multiple reads, and a key list. None of its methods begins
 * a transaction. Every failure, persistence or otherwise, is rewrapped as OrathorException with
 * the original kept as the inner exception.
 */
using System;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;

namespace VelvoRia.Core.PresupuestosObra
{
    class CostoDescompuestosController : BaseController
    {
        public CostoDescompuestosController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Sets the three key parts and asks the record whether a matching row exists, without
        /// building a business object.
        /// </summary>
        public bool existsCostoDescompuestos(String obra, String presupuesto, String descompuesto)
        {
            try
            {
                Vl_Costo_DescompuestosDataBase vl_Costo_DescompuestosDataBase = new Vl_Costo_DescompuestosDataBase(dataBaseAccess);
                vl_Costo_DescompuestosDataBase.setOBRA(obra);
                vl_Costo_DescompuestosDataBase.setPRESUPUESTO(presupuesto);
                vl_Costo_DescompuestosDataBase.setDESCOMPUESTO(descompuesto);
                return vl_Costo_DescompuestosDataBase.exists();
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
        /// Returns null when no row has this key. Otherwise it returns the converted object,
        /// already marked UpToDate.
        /// </summary>
        public CostoDescompuestos readCostoDescompuestos(String obra, String presupuesto, String descompuesto)
        {
            try
            {
                Vl_Costo_DescompuestosDataBase vl_Costo_DescompuestosDataBase = new Vl_Costo_DescompuestosDataBase(dataBaseAccess);
                vl_Costo_DescompuestosDataBase.setOBRA(obra);
                vl_Costo_DescompuestosDataBase.setPRESUPUESTO(presupuesto);
                vl_Costo_DescompuestosDataBase.setDESCOMPUESTO(descompuesto);
                if (!vl_Costo_DescompuestosDataBase.read())
                    return null;

                CostoDescompuestos costoDescompuestos = objectDataBaseToObject(vl_Costo_DescompuestosDataBase);

                return costoDescompuestos;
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
        #region Read Many
        /// <summary>
        /// Fills the record container through readByDesc with the caller's search text and row
        /// count, then converts each record in container order.
        /// </summary>
        public BusinessContainer<CostoDescompuestos> readCostoDescompuestos(String searchText, int rows)
        {
            try
            {
                Vl_Costo_DescompuestosDataBaseContainer vl_Costo_DescompuestosDataBaseContainer = new Vl_Costo_DescompuestosDataBaseContainer(dataBaseAccess);
                vl_Costo_DescompuestosDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<CostoDescompuestos> costoDescompuestosContainer = new BusinessContainer<CostoDescompuestos>();

                foreach (Vl_Costo_DescompuestosDataBase vl_Costo_DescompuestosDataBase in vl_Costo_DescompuestosDataBaseContainer)
                {
                    costoDescompuestosContainer.Add(objectDataBaseToObject(vl_Costo_DescompuestosDataBase));
                }

                return costoDescompuestosContainer;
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
        #endregion Read Many

        #region Keys
        /// <summary>
        /// Uses the same empty-text, zero-row read, then builds one three-string key per record in
        /// the order obra, presupuesto, descompuesto. The array length comes from Count, so the
        /// loop fills every slot.
        /// </summary>
        public String[][] getKeysCostoDescompuestos()
        {
            try
            {
                Vl_Costo_DescompuestosDataBaseContainer vl_Costo_DescompuestosDataBaseContainer = new Vl_Costo_DescompuestosDataBaseContainer(dataBaseAccess);
                vl_Costo_DescompuestosDataBaseContainer.readByDesc(string.Empty, 0);

                String[][] keys = new String[vl_Costo_DescompuestosDataBaseContainer.Count][];

                int i = 0;
                foreach (Vl_Costo_DescompuestosDataBase vl_Costo_DescompuestosDataBase in vl_Costo_DescompuestosDataBaseContainer)
                {
                    String[] key = new String[3];
                    key[0] = vl_Costo_DescompuestosDataBase.getOBRA();
                    key[1] = vl_Costo_DescompuestosDataBase.getPRESUPUESTO();
                    key[2] = vl_Costo_DescompuestosDataBase.getDESCOMPUESTO();
                    keys[i] = key;
                    i++;
                }

                return keys;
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
        #endregion Keys

        #region Conversion
        /// <summary>
        /// Copies the three key parts and COSTO, and marks the result UpToDate because the values
        /// come straight from a read.
        /// </summary>
        private CostoDescompuestos objectDataBaseToObject(Vl_Costo_DescompuestosDataBase vl_Costo_DescompuestosDataBase)
        {
            CostoDescompuestos costoDescompuestos = new CostoDescompuestos();
            costoDescompuestos.Obra = vl_Costo_DescompuestosDataBase.getOBRA();
            costoDescompuestos.Presupuesto = vl_Costo_DescompuestosDataBase.getPRESUPUESTO();
            costoDescompuestos.Descompuesto = vl_Costo_DescompuestosDataBase.getDESCOMPUESTO();
            costoDescompuestos.Costo = vl_Costo_DescompuestosDataBase.getCOSTO();
            costoDescompuestos.PersistenceState = PersistenceStateEnum.UpToDate;

            return costoDescompuestos;
        }

        /// <summary>
        /// Builds a new record bound to dataBaseAccess from the object's four values, without
        /// touching the database.
        /// </summary>
        private Vl_Costo_DescompuestosDataBase objectToObjectDataBase(CostoDescompuestos costoDescompuestos)
        {
            Vl_Costo_DescompuestosDataBase vl_Costo_DescompuestosDataBase = new Vl_Costo_DescompuestosDataBase(dataBaseAccess);
            vl_Costo_DescompuestosDataBase.setOBRA(costoDescompuestos.Obra);
            vl_Costo_DescompuestosDataBase.setPRESUPUESTO(costoDescompuestos.Presupuesto);
            vl_Costo_DescompuestosDataBase.setDESCOMPUESTO(costoDescompuestos.Descompuesto);
            vl_Costo_DescompuestosDataBase.setCOSTO(costoDescompuestos.Costo);
            return vl_Costo_DescompuestosDataBase;
        }
        #endregion Conversion
    }
}
