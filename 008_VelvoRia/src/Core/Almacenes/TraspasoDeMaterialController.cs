/*
 * Creates, reads, counts, updates and deletes material transfer records, each with an origin and a
 * destination, and prices each write or update before saving it. Each public process method calls
 * a private or public worker and turns any exception into a BusinessReadResult or BusinessResult,
 * which carries a translated message, the user code and the connection string. The workers wrap
 * persistence and other exceptions in OrathorException, so process methods never let an exception
 * escape. Writes and updates run in this order: validate, then value through the lookups reached
 * by getInstance(), then open a transaction, save and commit, rolling back on failure. Reads turn
 * each persistence row into a TraspasoDeMaterial and most read paths then fill in article, origin
 * and destination descriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Almacenes;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Utils;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.Instances;

namespace VelvoRia.Core.Almacenes
{
    /// <summary>
    /// Keeps no state of its own: every method builds fresh persistence objects over the
    /// dataBaseAccess and commonAttributes members, which are not declared in this class and so
    /// come from BaseController.
    /// </summary>
    class TraspasoDeMaterialController : BaseController
    {
        #region Constructors

        /// <summary>
        /// Passes both arguments straight to BaseController; nothing else needs setting before the
        /// methods below are used.
        /// </summary>
        public TraspasoDeMaterialController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }
        #endregion

        #region ExistsTraspasoDeMaterial
        /// <summary>
        /// Checks for a transfer by building a persistence object that has only its id set and
        /// asking it whether a matching row exists. Both catch blocks rethrow as OrathorException
        /// with the same message, so callers only ever see that one exception type.
        /// </summary>
        public bool existsTraspasoDeMaterial(long idTraspaso)
        {
            try
            {
                TraspasosMaterialesDataBase traspasosMaterialesDataBase;
                traspasosMaterialesDataBase = new TraspasosMaterialesDataBase(dataBaseAccess);
                traspasosMaterialesDataBase.setIdTraspaso(idTraspaso);
                return traspasosMaterialesDataBase.exists();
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
        #endregion

        #region ProcessReadTraspasosMateriales
        #region ReadTraspasosMateriales
        /// <summary>
        /// A missing id is not an error here: readTraspasoDeMaterial returns null, and the result
        /// comes back with no objects and without IsSuccess being set to true by this method. Any
        /// exception becomes a failed result through BusinessResultHelper, with the translated
        /// message and the user code.
        /// </summary>
        public BusinessReadResult<TraspasoDeMaterial> processReadTraspasoDeMaterial(long idTraspaso)
        {
            BusinessReadResult<TraspasoDeMaterial> businessReadResult;
            try
            {
                TraspasoDeMaterial TraspasoDeMaterial = readTraspasoDeMaterial(idTraspaso);
                businessReadResult = new BusinessReadResult<TraspasoDeMaterial>();
                // Count is set to 1 only when the row exists, so callers can tell "not found" from
                // "found" by Count and Objects as well as by IsSuccess.
                if (TraspasoDeMaterial != null)
                {
                    businessReadResult.Count = 1;
                    businessReadResult.Objects.Add(TraspasoDeMaterial);
                    businessReadResult.IsSuccess = true;
                }
            }
            catch (Exception ex)
            {
                businessReadResult = Utils.BusinessResultHelper<TraspasoDeMaterial>.GetBusinessReadResult(
                         commonAttributes.Translator.Translate("El traspaso de material no se pudo leer, ocurrió un error interno"),
                         commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }
            return businessReadResult;
        }

        /// <summary>
        /// Returns null when no row matches idTraspaso. Otherwise it converts the row and fills in
        /// the display fields through readInformacionExterna, which makes further lookups for the
        /// article, the origin and the destination.
        /// </summary>
        public TraspasoDeMaterial readTraspasoDeMaterial(long idTraspaso)
        {
            try
            {
                TraspasosMaterialesDataBase traspasosMaterialesDataBase;
                traspasosMaterialesDataBase = new TraspasosMaterialesDataBase(dataBaseAccess);
                traspasosMaterialesDataBase.setIdTraspaso(idTraspaso);
                // read() returning false means no row was found for the id; null is returned
                // before any conversion or extra lookups happen.
                if (!traspasosMaterialesDataBase.read())
                {
                    return null;
                }
                TraspasoDeMaterial TraspasoDeMaterial = objectDataBaseToObject(traspasosMaterialesDataBase);
                // Must run after objectDataBaseToObject, because it reads the copied ids (article,
                // warehouses, project codes, workers) to look up names and descriptions.
                readInformacionExterna(TraspasoDeMaterial);
                return TraspasoDeMaterial;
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
        #endregion

        #region CountTraspasosMaterialesByFilter
        /// <summary>
        /// Returns only a total Count, with no objects, for the same filters that
        /// processReadTraspasoDeMaterialByFilter accepts. This lets a caller get the full number of
        /// matches that the paged read does not report.
        /// </summary>
        public BusinessReadResult<TraspasoDeMaterial> processCountTraspasoDeMaterialByFilter(long idArticulo, long idArticuloFamilia, long idArticuloFamiliaSub, DateTime fromDate, DateTime toDate, KeyValuePair<string, string[]> origen, KeyValuePair<string, string[]> destino)
        {
            BusinessReadResult<TraspasoDeMaterial> businessReadResult;
            try
            {
                int count = countTraspasoDeMaterialByFilter(idArticulo, idArticuloFamilia, idArticuloFamiliaSub, fromDate, toDate, origen, destino);
                businessReadResult = new BusinessReadResult<TraspasoDeMaterial>();
                businessReadResult.Count = count;
                businessReadResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                businessReadResult = Utils.BusinessResultHelper<TraspasoDeMaterial>.GetBusinessReadResult(
                          commonAttributes.Translator.Translate("Los traspasos de materiales no pudieron leerse, ocurrió un error interno"),
                          commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }
            return businessReadResult;
        }

        /// <summary>
        /// Passes every filter argument unchanged to
        /// TraspasosMaterialesDataBaseContainer.countByFilter, so the meaning of each filter value
        /// (for example an id of 0) depends on that method. Exceptions are rethrown as
        /// OrathorException.
        /// </summary>
        private int countTraspasoDeMaterialByFilter(long idArticulo, long idArticuloFamilia, long idArticuloFamiliaSub, DateTime fromDate, DateTime toDate, KeyValuePair<string, string[]> origen, KeyValuePair<string, string[]> destino)
        {
            try
            {
                TraspasosMaterialesDataBaseContainer TraspasosMaterialesDataBaseContainer;
                TraspasosMaterialesDataBaseContainer = new TraspasosMaterialesDataBaseContainer(dataBaseAccess);
                return TraspasosMaterialesDataBaseContainer.countByFilter(idArticulo, idArticuloFamilia, idArticuloFamiliaSub, fromDate, toDate, origen, destino);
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
        #endregion

        #region ReadArticulosByFilterAndPagination
        /// <summary>
        /// Reads one page of transfers that match the article, family, sub-family, date range,
        /// origin and destination filters. begin and end go through unchanged to the persistence
        /// container, which decides how they bound the page.
        /// </summary>
        public BusinessReadResult<TraspasoDeMaterial> processReadTraspasoDeMaterialByFilter(long idArticulo, long idArticuloFamilia, long idArticuloFamiliaSub, DateTime fromDate, DateTime toDate, KeyValuePair<string, string[]> origen, KeyValuePair<string, string[]> destino, int begin, int end)
        {
            BusinessReadResult<TraspasoDeMaterial> businessReadResult;
            try
            {
                // Each returned transfer already carries its descriptions, because the worker runs
                // readInformacionExterna on every row.
                BusinessContainer<TraspasoDeMaterial> traspasoDeMaterialContainer = readTraspasoDeMaterialByFilterPagination(idArticulo, idArticuloFamilia, idArticuloFamiliaSub, fromDate, toDate, origen, destino, begin, end);
                businessReadResult = new BusinessReadResult<TraspasoDeMaterial>();
                businessReadResult.Count = traspasoDeMaterialContainer.Count; //cuenta sobre la pagina no el 'total' de registros.
                foreach (TraspasoDeMaterial traspasoDeMaterial in traspasoDeMaterialContainer)
                {
                    businessReadResult.Objects.Add(traspasoDeMaterial);
                }
                businessReadResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                businessReadResult = Utils.BusinessResultHelper<TraspasoDeMaterial>.GetBusinessReadResult(
             commonAttributes.Translator.Translate("Los traspasos de materiales no pudieron leerse, ocurrió un error interno"),
             commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }
            return businessReadResult;
        }

        /// <summary>
        /// Converts each row from readByFilterAndPagination and enriches it one at a time. A page
        /// of N rows therefore costs N runs of readInformacionExterna, each with several lookups of
        /// its own.
        /// </summary>
        private BusinessContainer<TraspasoDeMaterial> readTraspasoDeMaterialByFilterPagination(long idArticulo, long idArticuloFamilia, long idArticuloFamiliaSub, DateTime fromDate, DateTime toDate, KeyValuePair<string, string[]> origen, KeyValuePair<string, string[]> destino, int begin, int end)
        {
            try
            {
                TraspasosMaterialesDataBaseContainer traspasoDeMaterialDataBaseContainer;
                traspasoDeMaterialDataBaseContainer = new TraspasosMaterialesDataBaseContainer(dataBaseAccess);
                traspasoDeMaterialDataBaseContainer.readByFilterAndPagination(idArticulo, idArticuloFamilia, idArticuloFamiliaSub, fromDate, toDate, origen, destino, begin, end);
                BusinessContainer<TraspasoDeMaterial> businessContainer;
                businessContainer = new BusinessContainer<TraspasoDeMaterial>();
                foreach (TraspasosMaterialesDataBase TraspasoDeMaterialDataBase in traspasoDeMaterialDataBaseContainer)
                {
                    TraspasoDeMaterial TraspasoDeMaterial = objectDataBaseToObject(TraspasoDeMaterialDataBase);
                    readInformacionExterna(TraspasoDeMaterial);
                    businessContainer.Add(TraspasoDeMaterial);
                }
                return businessContainer;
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
        #endregion
        #endregion

        #region ProcessReadTraspasoDeMaterialesByUsuario
        #region CountTraspasoDeMaterialesByUsuario
        /// <summary>
        /// Counts the transfers linked to the given user through countByUsuario, and returns only
        /// the total so it can be paired with the paged read by user.
        /// </summary>
        public BusinessReadResult<TraspasoDeMaterial> processCountTraspasoDeMaterialByUsuario(string usuario)
        {
            BusinessReadResult<TraspasoDeMaterial> businessReadResult;
            try
            {
                int count = countTraspasoDeMaterialByFilter(usuario);
                businessReadResult = new BusinessReadResult<TraspasoDeMaterial>();
                businessReadResult.Count = count;
                businessReadResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                businessReadResult = Utils.BusinessResultHelper<TraspasoDeMaterial>.GetBusinessReadResult(
                          commonAttributes.Translator.Translate("Los traspasos de materiales no pudieron leerse, ocurrió un error interno"),
                          commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }
            return businessReadResult;
        }

        /// <summary>
        /// Overload of the filter count that takes only a user string; despite its name it calls
        /// countByUsuario, not countByFilter.
        /// </summary>
        private int countTraspasoDeMaterialByFilter(string usuario)
        {
            try
            {
                TraspasosMaterialesDataBaseContainer TraspasosMaterialesDataBaseContainer;
                TraspasosMaterialesDataBaseContainer = new TraspasosMaterialesDataBaseContainer(dataBaseAccess);
                return TraspasosMaterialesDataBaseContainer.countByUsuario(usuario);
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
        #endregion

        #region Read
        /// <summary>
        /// Paged read of the transfers for one user. begin and end go through unchanged to
        /// readByUsuario, and Count is set from the page returned.
        /// </summary>
        public BusinessReadResult<TraspasoDeMaterial> processReadTraspasoDeMaterialByUsuario(string usuario, int begin, int end)
        {
            BusinessReadResult<TraspasoDeMaterial> businessReadResult;
            try
            {
                BusinessContainer<TraspasoDeMaterial> traspasoDeMaterialContainer = readTraspasoDeMaterialByUsuario(usuario, begin, end);
                businessReadResult = new BusinessReadResult<TraspasoDeMaterial>();
                businessReadResult.Count = traspasoDeMaterialContainer.Count; //cuenta sobre la pagina no el 'total' de registros.
                foreach (TraspasoDeMaterial traspasoDeMaterial in traspasoDeMaterialContainer)
                {
                    businessReadResult.Objects.Add(traspasoDeMaterial);
                }
                businessReadResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                businessReadResult = Utils.BusinessResultHelper<TraspasoDeMaterial>.GetBusinessReadResult(
             commonAttributes.Translator.Translate("Los traspasos de materiales no pudieron leerse, ocurrió un error interno"),
             commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }
            return businessReadResult;
        }

        /// <summary>
        /// Same conversion loop as the filtered page read: each row is converted and then enriched
        /// with its external descriptions before it is added.
        /// </summary>
        private BusinessContainer<TraspasoDeMaterial> readTraspasoDeMaterialByUsuario(string usuario, int begin, int end)
        {
            try
            {
                TraspasosMaterialesDataBaseContainer traspasoDeMaterialDataBaseContainer;
                traspasoDeMaterialDataBaseContainer = new TraspasosMaterialesDataBaseContainer(dataBaseAccess);
                traspasoDeMaterialDataBaseContainer.readByUsuario(usuario, begin, end);
                BusinessContainer<TraspasoDeMaterial> businessContainer;
                businessContainer = new BusinessContainer<TraspasoDeMaterial>();
                foreach (TraspasosMaterialesDataBase TraspasoDeMaterialDataBase in traspasoDeMaterialDataBaseContainer)
                {
                    TraspasoDeMaterial TraspasoDeMaterial = objectDataBaseToObject(TraspasoDeMaterialDataBase);
                    readInformacionExterna(TraspasoDeMaterial);
                    businessContainer.Add(TraspasoDeMaterial);
                }
                return businessContainer;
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
        #endregion
        #endregion

        #region ProcessUpdateTraspasoDeMaterial
        /// <summary>
        /// Updates an existing transfer and reports its IdTraspaso under the key name "TransferId",
        /// whether it succeeds or fails. An InvalidObjectException, from validation or valuation,
        /// gets the "invalid" message and its broken rules are passed in through ex. Any other
        /// failure gets the generic update error message.
        /// </summary>
        public BusinessResult processUpdateTraspasoDeMaterial(TraspasoDeMaterial traspasoDeMaterial)
        {
            BusinessResult businessResult;
            try
            {
                updateTraspasoDeMaterial(traspasoDeMaterial);
                businessResult = new BusinessResult();
                businessResult.PrimaryKey.Add(new FieldValuePair { Name = "TransferId", Value = traspasoDeMaterial.IdTraspaso.ToString() });
                businessResult.IsSuccess = true;
            }
            catch (InvalidObjectException ex)
            {
                businessResult = Utils.BusinessResultHelper<TraspasoDeMaterial>.GetBusinessResult(
                              new List<FieldValuePair> { new FieldValuePair { Name = "TransferId", Value = traspasoDeMaterial.IdTraspaso.ToString() } },
                              commonAttributes.Translator.Translate("El Traspaso de Materiales es inválido."),
                              commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
            }
            catch (Exception ex)
            {
                businessResult = Utils.BusinessResultHelper<TraspasoDeMaterial>.GetBusinessResult(
                              new List<FieldValuePair> { new FieldValuePair { Name = "TransferId", Value = traspasoDeMaterial.IdTraspaso.ToString() } },
                              commonAttributes.Translator.Translate("El traspaso de material no se pudo actualizar, ocurrió un error interno"),
                              commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
            }
            return businessResult;
        }

        /// <summary>
        /// Validation runs first and throws InvalidObjectException outside the try when rules are
        /// broken. Valuation comes next and fills in every price, currency and exchange-rate field
        /// from fresh lookups, so values sent by the caller for those fields are replaced. Only
        /// then does the transaction begin around the update.
        /// </summary>
        public void updateTraspasoDeMaterial(TraspasoDeMaterial traspasoDeMaterial)
        {
            if (isValidTraspasoDeMaterial(traspasoDeMaterial) == true)
            {
                try
                {
                    // Runs before beginTransaction, so an InvalidObjectException thrown here is
                    // rethrown by the first catch without any rollback being needed for it.
                    valorizarTraspasoDeMaterial(traspasoDeMaterial);
                    getInstance().beginTransaction();
                    TraspasosMaterialesDataBase traspasosMaterialesDataBase;
                    traspasosMaterialesDataBase = objectToObjectDataBase(traspasoDeMaterial);
                    traspasosMaterialesDataBase.update();
                    getInstance().commitTransaction();
                    // Marks the entity as stored once the commit succeeds; this is the same state
                    // objectDataBaseToObject gives to rows read from the database.
                    traspasoDeMaterial.PersistenceState = PersistenceStateEnum.Modified;
                }
                catch (InvalidObjectException ex)
                {
                    // InvalidObjectException is caught separately so that it keeps its type, which
                    // processUpdateTraspasoDeMaterial relies on to pick the "invalid" message.
                    throw ex;
                }
                catch (PersistenceException ex)
                {
                    // Persistence failures during update or commit undo the transaction before
                    // being wrapped in OrathorException.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
            else
            {
                // Broken rules collected by isValidTraspasoDeMaterial (plus any that the entity's
                // own IsValid adds) go into the exception for the result helper to report.
                throw new InvalidObjectException(traspasoDeMaterial.GetBrokenRules());
            }
        }
        #endregion

        #region ProcesWriteTraspasoDeMaterial
        /// <summary>
        /// Creates a transfer. On success the new IdTraspaso, assigned inside
        /// writeTraspasoDeMaterial, is returned under "TransferId". The failure results carry no
        /// primary key, because no id exists yet.
        /// </summary>
        public BusinessResult processWriteTraspasoDeMaterial(TraspasoDeMaterial traspasoDeMaterial)
        {
            BusinessResult businessResult;
            try
            {
                writeTraspasoDeMaterial(traspasoDeMaterial);
                businessResult = new BusinessResult();
                businessResult.PrimaryKey.Add(new FieldValuePair { Name = "TransferId", Value = traspasoDeMaterial.IdTraspaso.ToString() });
                businessResult.IsSuccess = true;
            }
            catch (InvalidObjectException ex)
            {
                businessResult = Utils.BusinessResultHelper<TraspasoDeMaterial>.GetBusinessResult(
                             null,
                              commonAttributes.Translator.Translate("El Traspaso de Materiales es inválido."),
                              commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
                // Other is set to the origin and destination base currencies joined by ";", for
                // example "EUR;USD". valorizarTraspasoDeMaterial sets both fields just before it
                // throws when no exchange rate is found; for other validation failures they keep
                // whatever values the object held.
                businessResult.Other = traspasoDeMaterial.MonedaOrigenMB + ";" + traspasoDeMaterial.MonedaDestinoMB;
            }
            catch (Exception ex)
            {
                businessResult = Utils.BusinessResultHelper<TraspasoDeMaterial>.GetBusinessResult(
                             null,
                              commonAttributes.Translator.Translate("El traspaso de material no se pudo guardar, ocurrió un error interno"),
                              commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
            }
            return businessResult;
        }

        /// <summary>
        /// Same validate, value, begin, save, commit order as the update. The difference is that
        /// the id is taken from getNextId inside the transaction and copied back to the business
        /// object before the commit.
        /// </summary>
        private void writeTraspasoDeMaterial(TraspasoDeMaterial traspasoDeMaterial)
        {
            if (isValidTraspasoDeMaterial(traspasoDeMaterial) == true)
            {
                try
                {
                    valorizarTraspasoDeMaterial(traspasoDeMaterial);
                    getInstance().beginTransaction();
                    TraspasosMaterialesDataBase traspasosMaterialesDataBase;
                    traspasosMaterialesDataBase = objectToObjectDataBase(traspasoDeMaterial);
                    // Replaces whatever IdTraspaso objectToObjectDataBase copied from the entity,
                    // so the caller's id is ignored on create.
                    traspasosMaterialesDataBase.setIdTraspaso(traspasosMaterialesDataBase.getNextId());
                    traspasosMaterialesDataBase.write();
                    // Copying the id back is what lets processWriteTraspasoDeMaterial report the
                    // new key after the call returns.
                    traspasoDeMaterial.IdTraspaso = traspasosMaterialesDataBase.getIdTraspaso();
                    getInstance().commitTransaction();
                    traspasoDeMaterial.PersistenceState = PersistenceStateEnum.Modified;
                }
                catch (InvalidObjectException ex)
                {
                    throw ex;
                }
                catch (PersistenceException ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
            else
            {
                throw new InvalidObjectException(traspasoDeMaterial.GetBrokenRules());
            }
        }
        #endregion

        #region ValorizarTraspasoDeMaterial
        /// <summary>
        /// Works out the unit price at the origin, the base currency on each side and the
        /// origin-to-destination exchange rate, then writes all twelve price, currency, rate and
        /// date fields. Any failure is added to the entity as an external error and thrown as
        /// InvalidObjectException. Origin keys other than the five handled ones leave the price at
        /// 0 and the origin currency empty.
        /// </summary>
        private void valorizarTraspasoDeMaterial(TraspasoDeMaterial traspasoDeMaterial)
        {
            decimal precioOrigen = 0;
            decimal tipoCambio = 0;
            DateTime fechaTipoCambio = DateUtil.NullValueGenexus;

            

            string tipoAlmacen;
            string codAlmacen;
            string codEmpresa;
            string monedaBaseOrigen = string.Empty;

            string tipoAlmacenDestino;
            string codAlmacenDestino;
            string codEmpresaDestino;
            string monedaBaseDestino = string.Empty;

            string tipoCentroCosto;
            string codCentroCosto;
            string codEmpresaCentroCosto;

            KeyValuePair<string, string[]> origen = traspasoDeMaterial.Origen;
            KeyValuePair<string, string[]> destino = traspasoDeMaterial.Destino;

            // Warehouse origins are priced from stock; cost-centre origins ("proyecto",
            // "personal") are priced from purchases, in the else-if below.
            if (origen.Key == "almacen_de_empresa" || origen.Key == "almacen_de_delegacion" || origen.Key == "almacen_de_proyecto")
            {
                // Resolves the warehouse type, code, company and base currency. An
                // "almacen_de_proyecto" whose project is not found gives empty strings here.
                getInfoAlmacen(origen, out tipoAlmacen, out codAlmacen, out codEmpresa, out monedaBaseOrigen);

                // Rejects the transfer when existenInventariosYMovimientos reports false for that
                // warehouse, article and date, before any stock figure is computed.
                if (!getInstance().existenInventariosYMovimientos(tipoAlmacen, codAlmacen, codEmpresa, traspasoDeMaterial.IdArticulo, traspasoDeMaterial.Fecha))
                {
                    traspasoDeMaterial.AddExternalError(string.Empty,
                       string.Concat("No hay movimientos de Entrada para el Almacén Origen, Artículo y Fecha seleccionada."));
                    throw new InvalidObjectException(traspasoDeMaterial.GetBrokenRules());
                }

                decimal CantInvKgr;
                // calcularStock returns StkKgr and also fills CantInvKgr through its out
                // parameter; the price is CantInvKgr divided by StkKgr.
                decimal StkKgr = getInstance().calcularStock(tipoAlmacen, codAlmacen, codEmpresa, traspasoDeMaterial.IdArticulo, traspasoDeMaterial.Fecha, out CantInvKgr);

                // Both values must be non-zero, which avoids a division by zero and leaves the
                // price at 0 otherwise. For example, CantInvKgr 500 and StkKgr 200 give a price of
                // 2.5.
                if (StkKgr != 0 && CantInvKgr != 0)
                {
                    precioOrigen = CantInvKgr / StkKgr;
                }
            }
            else if (origen.Key == "proyecto" || origen.Key == "personal")
            {
                // Resolves the cost-centre type ("OB" or "GP"), code, company and base currency
                // for the origin.
                getInfoCentroCosto(origen, out tipoCentroCosto, out codCentroCosto, out codEmpresaCentroCosto, out monedaBaseOrigen);

                AlmArticulo almArticulo =
                    getInstance().readAlmArticuloByCentroCosto(traspasoDeMaterial.IdArticulo, tipoCentroCosto, codCentroCosto);

                // A null article for that cost centre is treated as "no incoming movements" and
                // stops the valuation before any price lookup.
                if (almArticulo == null)
                {
                    traspasoDeMaterial.AddExternalError(string.Empty,
                       string.Concat("No hay movimientos de Entrada para el Centro de Costos, Artículo y Fecha seleccionada."));
                    throw new InvalidObjectException(traspasoDeMaterial.GetBrokenRules());
                }

                // The price comes straight from getPrecioPromedioPonderadoCompra for the article,
                // cost centre and transfer date, without the zero guard used on the warehouse
                // branch.
                precioOrigen = getInstance().getPrecioPromedioPonderadoCompra(traspasoDeMaterial.IdArticulo, tipoCentroCosto, codCentroCosto, traspasoDeMaterial.Fecha);
            }

            // Applies to both origin branches. A price of exactly 0 is accepted; only a negative
            // price is rejected.
            if (precioOrigen < 0)
            {
                traspasoDeMaterial.AddExternalError(string.Empty, string.Concat("El precio de traspaso que se obtiene es negativo."));
                throw new InvalidObjectException(traspasoDeMaterial.GetBrokenRules());
            }

            // Any destination key that is not one of the three warehouse kinds, including an empty
            // or unknown key, goes to getInfoCentroCosto.
            if (destino.Key == "almacen_de_empresa" || destino.Key == "almacen_de_delegacion" || destino.Key == "almacen_de_proyecto")
            {
                getInfoAlmacen(destino, out tipoAlmacenDestino, out codAlmacenDestino, out codEmpresaDestino, out monedaBaseDestino);
            }
            else 
            {
                getInfoCentroCosto(destino, out tipoCentroCosto, out codCentroCosto, out codEmpresaCentroCosto, out monedaBaseDestino);

                // Only cost-centre destinations fall back to the origin currency. A warehouse
                // destination with no company currency stays empty, and the check below then
                // forces a rate of 1.
                if (string.IsNullOrEmpty(monedaBaseDestino))
                {
                    monedaBaseDestino = monedaBaseOrigen;
                }
            }

            // A rate of 1 dated on the transfer date is used when either currency is unknown or
            // both are the same. For example, origin "EUR" with destination "EUR" gives 1, and
            // origin "EUR" with destination "" also gives 1, with no rate lookup.
            if (string.IsNullOrEmpty(monedaBaseOrigen) ||
                string.IsNullOrEmpty(monedaBaseDestino) || monedaBaseOrigen == monedaBaseDestino) 
            {
                tipoCambio = 1m;
                fechaTipoCambio = traspasoDeMaterial.Fecha;
            }
            else
            {
                TipoCambio tipoCambioRead;

                // Only reached when both currencies are known and different.
                tipoCambioRead = getInstance().getTipoDeCambio(monedaBaseOrigen, monedaBaseDestino, traspasoDeMaterial.Fecha);

                // An empty Error string is the success signal from getTipoDeCambio; the rate and
                // its quote date are then taken from the result.
                if (tipoCambioRead.Error.Equals(string.Empty))
                {
                    tipoCambio = tipoCambioRead.Valor;
                    fechaTipoCambio = tipoCambioRead.FechaCotizacion;
                }
                else
                {
                    // Stored before throwing so that processWriteTraspasoDeMaterial can return the
                    // currency pair in Other.
                    traspasoDeMaterial.MonedaOrigenMB = monedaBaseOrigen;
                    traspasoDeMaterial.MonedaDestinoMB = monedaBaseDestino;
                    traspasoDeMaterial.AddExternalError(string.Empty, string.Concat("No hay Tipo de Cambio válido para la Moneda Origen, Moneda Destino y Fecha."));
                    throw new InvalidObjectException(traspasoDeMaterial.GetBrokenRules());
                }
            }


            // The origin side is always stated in its own base currency: the MO and MB prices are
            // equal, the rate is fixed at 1, and the rate date is the transfer date.
            traspasoDeMaterial.PrecioOrigenMO = precioOrigen;
            traspasoDeMaterial.MonedaOrigenMO = monedaBaseOrigen;
            traspasoDeMaterial.PrecioOrigenMB = precioOrigen;
            traspasoDeMaterial.MonedaOrigenMB = monedaBaseOrigen;
            traspasoDeMaterial.TipoCambioOrigen = 1m;
            traspasoDeMaterial.FechaTipoCambioOrigen = traspasoDeMaterial.Fecha;

            // The destination MO fields mirror the origin MB price and currency. Only the MB price
            // is converted: for example, 2.5 at a rate of 1.1 gives PrecioDestinoMB 2.75 in
            // monedaBaseDestino.
            traspasoDeMaterial.PrecioDestinoMO = traspasoDeMaterial.PrecioOrigenMB;
            traspasoDeMaterial.MonedaDestinoMO = traspasoDeMaterial.MonedaOrigenMB;
            traspasoDeMaterial.PrecioDestinoMB = traspasoDeMaterial.PrecioOrigenMB * tipoCambio;
            traspasoDeMaterial.MonedaDestinoMB = monedaBaseDestino;
            traspasoDeMaterial.TipoCambioDestino = tipoCambio;
            traspasoDeMaterial.FechaTipoCambioDestino = fechaTipoCambio;
        }
        
        /// <summary>
        /// Maps a warehouse origin or destination to a type code, warehouse code and company, then
        /// reads that company's legal currency. "almacen_de_empresa" uses Value[0] for both the
        /// warehouse and the company. "almacen_de_delegacion" uses Value[0] as the company and
        /// Value[1] as the warehouse, so it needs at least two entries. "almacen_de_proyecto" looks
        /// up the project in Value[0]. An unknown key or a missing project leaves every output
        /// empty.
        /// </summary>
        private void getInfoAlmacen(KeyValuePair<string, string[]> data, out string tipoAlmacen, out string codAlmacen, out string codEmpresa, 
            out string monedaBase)
        {
            tipoAlmacen = string.Empty;
            codAlmacen = string.Empty;
            codEmpresa = string.Empty;
            monedaBase = string.Empty;

            switch (data.Key) 
            {
                case "almacen_de_empresa":
                    tipoAlmacen = "EMP";
                    codAlmacen = data.Value[0];
                    codEmpresa = data.Value[0];
                    break;
                case "almacen_de_delegacion":
                    tipoAlmacen = "DEL";
                    codAlmacen = data.Value[1];
                    codEmpresa = data.Value[0];
                    break;
                case "almacen_de_proyecto":
                    // The company of a project warehouse is not in the key data; it comes from the
                    // project record, and all outputs stay empty when that record is missing.
                    ObraBCtl obraBCtlOrigen = getInstance().readObraBCtl(data.Value[0]);
                    
                    if(obraBCtlOrigen != null)
                    {
                        tipoAlmacen = "PRO";
                        codAlmacen = data.Value[0];
                        codEmpresa = obraBCtlOrigen.Empresa;
                    }
                    break;
            }

            // Runs even when codEmpresa is still empty. monedaBase is only filled when a company
            // record comes back.
            EmpresaBCtl empresaBCtlOrigen = getInstance().readEmpresaBCtl(codEmpresa);

            if (empresaBCtlOrigen != null)
            {
                monedaBase = empresaBCtlOrigen.MonedaLegal;
            }
        }

        /// <summary>
        /// Maps a cost-centre origin or destination: "proyecto" becomes type "OB" with the project
        /// code Value[0]; "personal" becomes type "GP" with the worker number Value[0]. The company
        /// comes from the project or the worker, and the base currency from that company's legal
        /// currency. Any other key leaves every output empty.
        /// </summary>
        private void getInfoCentroCosto(KeyValuePair<string, string[]> data, out string tipoCentroCosto, out string codCentroCosto, out string codEmpresa,
            out string monedaBase)
        {
            tipoCentroCosto = string.Empty;
            codCentroCosto = string.Empty;
            codEmpresa = string.Empty;
            monedaBase = string.Empty;

            switch (data.Key)
            {
                case "proyecto":
                    tipoCentroCosto = "OB";
                    codCentroCosto = data.Value[0];
                    ObraBCtl obraBCtlOrigen;
                    obraBCtlOrigen = getInstance().readObraBCtl(codCentroCosto);

                    if (obraBCtlOrigen != null)
                    {
                        codEmpresa = obraBCtlOrigen.Empresa;
                    }
                    break;
                case "personal":
                    tipoCentroCosto = "GP";
                    codCentroCosto = data.Value[0];

                    // int.Parse throws FormatException when Value[0] is not a whole number. Inside
                    // valorizarTraspasoDeMaterial that ends as an OrathorException, not as an
                    // InvalidObjectException.
                    TrabajadorBCtl TrabajadorBCtl = getInstance().readTrabajadorBCtl(int.Parse(codCentroCosto));

                    // A worker with no company list, or an empty one, leaves codEmpresa empty, and
                    // so monedaBase ends up empty too.
                    if (TrabajadorBCtl != null && TrabajadorBCtl.Empresas != null && TrabajadorBCtl.Empresas.Count > 0)
                    {
                        // Only the first company in the worker's list is used, whatever other
                        // entries follow it.
                        codEmpresa = TrabajadorBCtl.Empresas[0].Empresa;
                    }
                    break;
            }

            EmpresaBCtl empresaBCtlOrigen = getInstance().readEmpresaBCtl(codEmpresa);

            if (empresaBCtlOrigen != null)
            {
                monedaBase = empresaBCtlOrigen.MonedaLegal;
            }
        }
        #endregion

        #region IsValid
        /// <summary>
        /// Adds external errors for an empty origin key, an empty destination key, and an origin
        /// equal to the destination. All three checks run before the entity's own IsValid() decides
        /// the result, so every broken rule found here is reported together rather than only the
        /// first one.
        /// </summary>
        private bool isValidTraspasoDeMaterial(TraspasoDeMaterial traspasoDeMaterial)
        {
            KeyValuePair<string,string[]> origen = traspasoDeMaterial.Origen;
            if (string.IsNullOrEmpty(origen.Key)) 
            {
                traspasoDeMaterial.AddExternalError(string.Empty, "Origen del traspaso de material es inválido");
            }

            KeyValuePair<string, string[]> destino = traspasoDeMaterial.Destino;
            if (string.IsNullOrEmpty(destino.Key))
            {
                traspasoDeMaterial.AddExternalError(string.Empty, "Destino del traspaso de material es inválido");
            }

            // IsOrigenIgualDestino is worked out by the entity itself; this method only turns a
            // true value into an error message.
            if (traspasoDeMaterial.IsOrigenIgualDestino == true)
            {
                traspasoDeMaterial.AddExternalError(string.Empty, "Origen y Destino son iguales");
            }

            return traspasoDeMaterial.IsValid();
        }
        #endregion

        #region ProcessDeleteTraspasoDeMaterial
        /// <summary>
        /// Deletes by id and reports the id under "TransferId" on success and on failure alike.
        /// Every exception from the worker ends up as a failed BusinessResult.
        /// </summary>
        public BusinessResult processDeleteTraspasoDeMaterial(long idTraspaso)
        {
            BusinessResult businessResult;
            try
            {
                deleteTraspasoDeMaterial(idTraspaso);
                businessResult = new BusinessResult();
                businessResult.PrimaryKey.Add(new FieldValuePair { Name = "TransferId", Value = idTraspaso.ToString() });
                businessResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                businessResult = Utils.BusinessResultHelper<TraspasoDeMaterial>.GetBusinessResult(
                              new List<FieldValuePair> { new FieldValuePair { Name = "TransferId", Value = idTraspaso.ToString() } },
                              "El traspaso de material no se pudo borrar, ocurrió un error interno",
                              commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
            }
            return businessResult;
        }

        /// <summary>
        /// Builds a persistence object with only its id and deletes it inside a transaction. Any
        /// exception rolls the transaction back and is rethrown as OrathorException. No existence
        /// check is made here first.
        /// </summary>
        private void deleteTraspasoDeMaterial(long idTraspaso)
        {
            try
            {
                getInstance().beginTransaction();
                TraspasosMaterialesDataBase traspasosMaterialesDataBase = new TraspasosMaterialesDataBase(dataBaseAccess);
                traspasosMaterialesDataBase.setIdTraspaso(idTraspaso);
                traspasosMaterialesDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        #region ObjectConverter
        /// <summary>
        /// Copies every stored column onto a new TraspasoDeMaterial and marks it Modified, meaning
        /// it already exists in the database. Display fields such as NombreArticulo, OrigenDesc and
        /// DestinoDesc are not set here; they are filled only when readInformacionExterna runs
        /// afterwards.
        /// </summary>
        private TraspasoDeMaterial objectDataBaseToObject(VelvoRia.Persistence.Almacenes.TraspasosMaterialesDataBase traspasosMaterialesDataBase)
        {
            TraspasoDeMaterial TraspasoDeMaterial;
            TraspasoDeMaterial = new TraspasoDeMaterial();
            TraspasoDeMaterial.IdTraspaso = traspasosMaterialesDataBase.getIdTraspaso();
            TraspasoDeMaterial.IdArticulo = traspasosMaterialesDataBase.getIdArticulo();
            TraspasoDeMaterial.Fecha = traspasosMaterialesDataBase.getFecha();
            TraspasoDeMaterial.Cantidad = traspasosMaterialesDataBase.getCantidad();
            TraspasoDeMaterial.AlmacenEmpresaOrigen = traspasosMaterialesDataBase.getAlmacenEmpresaOrigen();
            TraspasoDeMaterial.AlmacenEmpresaDestino = traspasosMaterialesDataBase.getAlmacenEmpresaDestino();
            TraspasoDeMaterial.AlmacenDelegacionOrigen = traspasosMaterialesDataBase.getAlmacenDelegacionOrigen();
            TraspasoDeMaterial.AlmacenDelegacionDestino = traspasosMaterialesDataBase.getAlmacenDelegacionDestino();
            TraspasoDeMaterial.AlmacenProyectoOrigen = traspasosMaterialesDataBase.getAlmacenProyectoOrigen();
            TraspasoDeMaterial.AlmacenProyectoDestino = traspasosMaterialesDataBase.getAlmacenProyectoDestino();
            TraspasoDeMaterial.TipoAsignacionOrigen = traspasosMaterialesDataBase.getTipoAsignacionOrigen();
            TraspasoDeMaterial.TipoAsignacionDestino = traspasosMaterialesDataBase.getTipoAsignacionDestino();
            TraspasoDeMaterial.ProyectoCodigoOrigen = traspasosMaterialesDataBase.getProyectoCodigoOrigen();
            TraspasoDeMaterial.ProyectoCapituloOrigen = traspasosMaterialesDataBase.getProyectoCapituloOrigen();
            TraspasoDeMaterial.ProyectoUnidadObraOrigen = traspasosMaterialesDataBase.getProyectoUnidadObraOrigen();
            TraspasoDeMaterial.ProyectoContratoOrigen = traspasosMaterialesDataBase.getProyectoContratoOrigen();
            TraspasoDeMaterial.ProyectoUnitarioOrigen = traspasosMaterialesDataBase.getProyectoUnitarioOrigen();
            TraspasoDeMaterial.ProyectoCodigoDestino = traspasosMaterialesDataBase.getProyectoCodigoDestino();
            TraspasoDeMaterial.ProyectoCapituloDestino = traspasosMaterialesDataBase.getProyectoCapituloDestino();
            TraspasoDeMaterial.ProyectoUnidadObraDestino = traspasosMaterialesDataBase.getProyectoUnidadObraDestino();
            TraspasoDeMaterial.ProyectoContratoDestino = traspasosMaterialesDataBase.getProyectoContratoDestino();
            TraspasoDeMaterial.ProyectoUnitarioDestino = traspasosMaterialesDataBase.getProyectoUnitarioDestino();
            TraspasoDeMaterial.TrabajadorOrigen = traspasosMaterialesDataBase.getTrabajadorOrigen();
            TraspasoDeMaterial.TrabajadorDestino = traspasosMaterialesDataBase.getTrabajadorDestino();
            TraspasoDeMaterial.PrecioOrigenMO = traspasosMaterialesDataBase.getPrecioOrigenMO();
            TraspasoDeMaterial.MonedaOrigenMO = traspasosMaterialesDataBase.getMonedaOrigenMO();
            TraspasoDeMaterial.PrecioOrigenMB = traspasosMaterialesDataBase.getPrecioOrigenMB();
            TraspasoDeMaterial.MonedaOrigenMB = traspasosMaterialesDataBase.getMonedaOrigenMB();
            TraspasoDeMaterial.TipoCambioOrigen = traspasosMaterialesDataBase.getTipoCambioOrigen();
            TraspasoDeMaterial.FechaTipoCambioOrigen = traspasosMaterialesDataBase.getFechaTipoCambioOrigen();
            TraspasoDeMaterial.PrecioDestinoMO = traspasosMaterialesDataBase.getPrecioDestinoMO();
            TraspasoDeMaterial.MonedaDestinoMO = traspasosMaterialesDataBase.getMonedaDestinoMO();
            TraspasoDeMaterial.PrecioDestinoMB = traspasosMaterialesDataBase.getPrecioDestinoMB();
            TraspasoDeMaterial.MonedaDestinoMB = traspasosMaterialesDataBase.getMonedaDestinoMB();
            TraspasoDeMaterial.TipoCambioDestino = traspasosMaterialesDataBase.getTipoCambioDestino();
            TraspasoDeMaterial.FechaTipoCambioDestino = traspasosMaterialesDataBase.getFechaTipoCambioDestino();
            TraspasoDeMaterial.UsuarioAlta = traspasosMaterialesDataBase.getUsuarioAlta();
            TraspasoDeMaterial.FechaAlta = traspasosMaterialesDataBase.getFechaAlta();
            TraspasoDeMaterial.UsuarioCambio = traspasosMaterialesDataBase.getUsuarioCambio();
            TraspasoDeMaterial.FechaCambio = traspasosMaterialesDataBase.getFechaCambio();
            TraspasoDeMaterial.PersistenceState = PersistenceStateEnum.Modified;
            return TraspasoDeMaterial;
        }

        /// <summary>
        /// Reverse of objectDataBaseToObject, column by column, into a new persistence object over
        /// the same dataBaseAccess. PersistenceState and the display-only fields are not copied.
        /// Any column added to the record has to be added to both converters, or it will be lost on
        /// the round trip.
        /// </summary>
        private VelvoRia.Persistence.Almacenes.TraspasosMaterialesDataBase objectToObjectDataBase(TraspasoDeMaterial traspasoDeMaterial)
        {
            VelvoRia.Persistence.Almacenes.TraspasosMaterialesDataBase traspasosMaterialesDataBase;
            traspasosMaterialesDataBase = new TraspasosMaterialesDataBase(dataBaseAccess);
            traspasosMaterialesDataBase.setIdTraspaso(traspasoDeMaterial.IdTraspaso);
            traspasosMaterialesDataBase.setIdArticulo(traspasoDeMaterial.IdArticulo);
            traspasosMaterialesDataBase.setFecha(traspasoDeMaterial.Fecha);
            traspasosMaterialesDataBase.setCantidad(traspasoDeMaterial.Cantidad);
            traspasosMaterialesDataBase.setAlmacenEmpresaOrigen(traspasoDeMaterial.AlmacenEmpresaOrigen);
            traspasosMaterialesDataBase.setAlmacenEmpresaDestino(traspasoDeMaterial.AlmacenEmpresaDestino);
            traspasosMaterialesDataBase.setAlmacenDelegacionOrigen(traspasoDeMaterial.AlmacenDelegacionOrigen);
            traspasosMaterialesDataBase.setAlmacenDelegacionDestino(traspasoDeMaterial.AlmacenDelegacionDestino);
            traspasosMaterialesDataBase.setAlmacenProyectoOrigen(traspasoDeMaterial.AlmacenProyectoOrigen);
            traspasosMaterialesDataBase.setAlmacenProyectoDestino(traspasoDeMaterial.AlmacenProyectoDestino);
            traspasosMaterialesDataBase.setTipoAsignacionOrigen(traspasoDeMaterial.TipoAsignacionOrigen);
            traspasosMaterialesDataBase.setTipoAsignacionDestino(traspasoDeMaterial.TipoAsignacionDestino);
            traspasosMaterialesDataBase.setProyectoCodigoOrigen(traspasoDeMaterial.ProyectoCodigoOrigen);
            traspasosMaterialesDataBase.setProyectoCapituloOrigen(traspasoDeMaterial.ProyectoCapituloOrigen);
            traspasosMaterialesDataBase.setProyectoUnidadObraOrigen(traspasoDeMaterial.ProyectoUnidadObraOrigen);
            traspasosMaterialesDataBase.setProyectoContratoOrigen(traspasoDeMaterial.ProyectoContratoOrigen);
            traspasosMaterialesDataBase.setProyectoUnitarioOrigen(traspasoDeMaterial.ProyectoUnitarioOrigen);
            traspasosMaterialesDataBase.setProyectoCodigoDestino(traspasoDeMaterial.ProyectoCodigoDestino);
            traspasosMaterialesDataBase.setProyectoCapituloDestino(traspasoDeMaterial.ProyectoCapituloDestino);
            traspasosMaterialesDataBase.setProyectoUnidadObraDestino(traspasoDeMaterial.ProyectoUnidadObraDestino);
            traspasosMaterialesDataBase.setProyectoContratoDestino(traspasoDeMaterial.ProyectoContratoDestino);
            traspasosMaterialesDataBase.setProyectoUnitarioDestino(traspasoDeMaterial.ProyectoUnitarioDestino);
            traspasosMaterialesDataBase.setTrabajadorOrigen(traspasoDeMaterial.TrabajadorOrigen);
            traspasosMaterialesDataBase.setTrabajadorDestino(traspasoDeMaterial.TrabajadorDestino);
            traspasosMaterialesDataBase.setPrecioOrigenMO(traspasoDeMaterial.PrecioOrigenMO);
            traspasosMaterialesDataBase.setMonedaOrigenMO(traspasoDeMaterial.MonedaOrigenMO);
            traspasosMaterialesDataBase.setPrecioOrigenMB(traspasoDeMaterial.PrecioOrigenMB);
            traspasosMaterialesDataBase.setMonedaOrigenMB(traspasoDeMaterial.MonedaOrigenMB);
            traspasosMaterialesDataBase.setTipoCambioOrigen(traspasoDeMaterial.TipoCambioOrigen);
            traspasosMaterialesDataBase.setFechaTipoCambioOrigen(traspasoDeMaterial.FechaTipoCambioOrigen);
            traspasosMaterialesDataBase.setPrecioDestinoMO(traspasoDeMaterial.PrecioDestinoMO);
            traspasosMaterialesDataBase.setMonedaDestinoMO(traspasoDeMaterial.MonedaDestinoMO);
            traspasosMaterialesDataBase.setPrecioDestinoMB(traspasoDeMaterial.PrecioDestinoMB);
            traspasosMaterialesDataBase.setMonedaDestinoMB(traspasoDeMaterial.MonedaDestinoMB);
            traspasosMaterialesDataBase.setTipoCambioDestino(traspasoDeMaterial.TipoCambioDestino);
            traspasosMaterialesDataBase.setFechaTipoCambioDestino(traspasoDeMaterial.FechaTipoCambioDestino);
            traspasosMaterialesDataBase.setUsuarioAlta(traspasoDeMaterial.UsuarioAlta);
            traspasosMaterialesDataBase.setFechaAlta(traspasoDeMaterial.FechaAlta);
            traspasosMaterialesDataBase.setUsuarioCambio(traspasoDeMaterial.UsuarioCambio);
            traspasosMaterialesDataBase.setFechaCambio(traspasoDeMaterial.FechaCambio);
            return traspasosMaterialesDataBase;
        }

        #endregion

        

        #region ReadInformacionExterna
        /// <summary>
        /// Fills the display fields: the article name and unit (empty strings when the article is
        /// missing), then OrigenDesc and DestinoDesc, chosen by each side's key. When a lookup
        /// returns null the description is left as it was, and an unknown key adds nothing.
        /// </summary>
        private void readInformacionExterna(TraspasoDeMaterial traspasoDeMaterial)
        {
            AlmArticulo almArticulo = getInstance().readAlmArticulo(traspasoDeMaterial.IdArticulo);

            traspasoDeMaterial.NombreArticulo = almArticulo != null ? almArticulo.DescArticulo : string.Empty;
            traspasoDeMaterial.UmCodArticulo = almArticulo != null ? almArticulo.UmCod : string.Empty;

            EmpresaBCtl empresaOrigen;
            Delegacion delegacionOrigen;
            ObraBCtl obraOrigen;
            Presupuesto presupuestoObraOrigen;
            BusinessContainer<Presupuesto> presupuestosOrigen;
            TrabajadorBCtl trabajadorOrigen;

            KeyValuePair<string, string[]> origen = traspasoDeMaterial.Origen;
            switch (origen.Key) 
            {
                case "almacen_de_empresa":
                    // Company warehouses are described by the company text from
                    // readEmpresaBCtlBase, keyed only by AlmacenEmpresaOrigen.
                    empresaOrigen = getInstance().readEmpresaBCtlBase(traspasoDeMaterial.AlmacenEmpresaOrigen);
                    if (empresaOrigen != null)
                    {
                        traspasoDeMaterial.OrigenDesc = empresaOrigen.EmpresaToString;
                    }
                    break;
                case "almacen_de_delegacion":
                    // Branch warehouses need both the company and the branch code, because
                    // readDelegacion is keyed by the pair.
                    delegacionOrigen = getInstance().readDelegacion(
                        traspasoDeMaterial.AlmacenEmpresaOrigen, traspasoDeMaterial.AlmacenDelegacionOrigen);
                    if (delegacionOrigen != null)
                    {
                        traspasoDeMaterial.OrigenDesc = delegacionOrigen.DescrDelegacion;
                    }
                    break;
                case "almacen_de_proyecto":
                    obraOrigen = getInstance().readObraBCtlBase(traspasoDeMaterial.AlmacenProyectoOrigen);
                    if (obraOrigen != null)
                    {
                        traspasoDeMaterial.OrigenDesc = obraOrigen.DescripcionObra_CodigoObra;
                    }
                    break;
                case "proyecto":
                    // Project origins are looked up with readObraBCtl rather than the Base variant
                    // used for project warehouses, because the project's Codigo and ObrCodM are
                    // needed below.
                    obraOrigen = getInstance().readObraBCtl(traspasoDeMaterial.ProyectoCodigoOrigen);
                    if (obraOrigen != null)
                    {
                        presupuestoObraOrigen = null;
                        presupuestosOrigen = getInstance().readPresupuestosByObra(obraOrigen.Codigo);
                        // The first budget with ObrTPreCos true wins and the loop stops there.
                        // With no such budget, neither ProyectoPresupuestoOrigen nor OrigenDesc is
                        // set.
                        foreach (Presupuesto presupuesto in presupuestosOrigen)
                        {
                            if (presupuesto.ObrTPreCos == true)
                            {
                                presupuestoObraOrigen = presupuesto;
                                break;
                            }
                        }
                        if (presupuestoObraOrigen != null)
                        {
                            traspasoDeMaterial.ProyectoPresupuestoOrigen = presupuestoObraOrigen.TPreCod;
                            // Two spaces follow the project code and single spaces separate the
                            // rest; for example, "X1", "P", "01", "A", "C", "U" give "X1  P 01 A C
                            // U".
                            traspasoDeMaterial.OrigenDesc =
                                 string.Concat(obraOrigen.ObrCodM, "  ", presupuestoObraOrigen.TPreCod, " ", traspasoDeMaterial.ProyectoCapituloOrigen, " ",
                                 traspasoDeMaterial.ProyectoUnidadObraOrigen, " ", traspasoDeMaterial.ProyectoContratoOrigen, " ", traspasoDeMaterial.ProyectoUnitarioOrigen);
                        }
                    }
                    break;
                case "personal":
                    // Workers are described by TrabajadorToString, looked up from the
                    // TrabajadorOrigen field rather than from the key data.
                    trabajadorOrigen = getInstance().readTrabajadorBCtlBase(traspasoDeMaterial.TrabajadorOrigen);
                    if (trabajadorOrigen != null)
                    {
                        traspasoDeMaterial.OrigenDesc = trabajadorOrigen.TrabajadorToString;
                    }
                    break;
            }

            // The destination side repeats the origin lookups case by case, reading the *Destino
            // fields and writing DestinoDesc and ProyectoPresupuestoDestino.
            EmpresaBCtl empresaDestino;
            Delegacion delegacionDestino;
            ObraBCtl obraDestino;
            BusinessContainer<Presupuesto> presupuestosDestino;
            Presupuesto presupuestoObraDestino;
            TrabajadorBCtl trabajadorDestino;


            KeyValuePair<string, string[]> destino = traspasoDeMaterial.Destino;
            switch (destino.Key)
            {
                case "almacen_de_empresa":
                    empresaDestino = getInstance().readEmpresaBCtlBase(traspasoDeMaterial.AlmacenEmpresaDestino);
                    if (empresaDestino != null)
                    {
                        traspasoDeMaterial.DestinoDesc = empresaDestino.EmpresaToString;
                    }
                    break;
                case "almacen_de_delegacion":
                    delegacionDestino = getInstance().readDelegacion(
                        traspasoDeMaterial.AlmacenEmpresaDestino, traspasoDeMaterial.AlmacenDelegacionDestino);
                    if (delegacionDestino != null)
                    {
                        traspasoDeMaterial.DestinoDesc = delegacionDestino.DescrDelegacion;
                    }
                    break;
                case "almacen_de_proyecto":
                    obraDestino = getInstance().readObraBCtlBase(traspasoDeMaterial.AlmacenProyectoDestino);
                    if (obraDestino != null)
                    {
                        traspasoDeMaterial.DestinoDesc = obraDestino.DescripcionObra_CodigoObra;
                    }
                    break;
                case "proyecto":
                    obraDestino = getInstance().readObraBCtl(traspasoDeMaterial.ProyectoCodigoDestino);
                    if (obraDestino != null)
                    {
                        presupuestoObraDestino = null;
                        presupuestosDestino = getInstance().readPresupuestosByObra(obraDestino.Codigo);
                        // Same first-match rule as the origin: only the first budget with
                        // ObrTPreCos true is used, and nothing is set when none matches.
                        foreach (Presupuesto presupuesto in presupuestosDestino)
                        {
                            if (presupuesto.ObrTPreCos == true)
                            {
                                presupuestoObraDestino = presupuesto;
                                break;
                            }
                        }
                        if (presupuestoObraDestino != null)
                        {
                            traspasoDeMaterial.ProyectoPresupuestoDestino = presupuestoObraDestino.TPreCod;
                            // Built the same way as OrigenDesc, from the destination project code,
                            // the budget code and the four destination project fields.
                            traspasoDeMaterial.DestinoDesc =
                                 string.Concat(obraDestino.ObrCodM, "  ", presupuestoObraDestino.TPreCod, " ", traspasoDeMaterial.ProyectoCapituloDestino, " ",
                                 traspasoDeMaterial.ProyectoUnidadObraDestino, " ", traspasoDeMaterial.ProyectoContratoDestino, " ", traspasoDeMaterial.ProyectoUnitarioDestino);
                        }
                    }
                    break;
                case "personal":
                    trabajadorDestino = getInstance().readTrabajadorBCtlBase(traspasoDeMaterial.TrabajadorDestino);
                    if (trabajadorDestino != null)
                    {
                        traspasoDeMaterial.DestinoDesc = trabajadorDestino.TrabajadorToString;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns transfers whose origin is the given project, budget, chapter and breakdown
        /// within the date range and cost type, as selected by the persistence container. Rows are
        /// converted but not enriched, so NombreArticulo and the descriptions are not filled, which
        /// saves the extra lookups per row.
        /// </summary>
        public BusinessContainer<TraspasoDeMaterial> readTraspasosMaterialesProyectoOrigen(string sObrCod, string TPreCod,
            string sCapCod, string sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            try
            {
                TraspasosMaterialesDataBaseContainer TraspasosMaterialesDataBaseContainer;
                TraspasosMaterialesDataBaseContainer = new TraspasosMaterialesDataBaseContainer(dataBaseAccess);
                TraspasosMaterialesDataBaseContainer.readTraspasosMaterialesProyectoOrigen(sObrCod, TPreCod, sCapCod, sDesCod, fechaIni, fechaFin,
                    tipoCosto);
                BusinessContainer<TraspasoDeMaterial> businessContainer;
                businessContainer = new BusinessContainer<TraspasoDeMaterial>();
                foreach (TraspasosMaterialesDataBase TraspasosMaterialesDataBase in TraspasosMaterialesDataBaseContainer)
                {
                    // Unlike the paged reads, readInformacionExterna is not called here, so
                    // callers needing descriptions must fill them in themselves.
                    businessContainer.Add(objectDataBaseToObject(TraspasosMaterialesDataBase));
                }
                return businessContainer;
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
        /// Destination-side twin of readTraspasosMaterialesProyectoOrigen: same arguments, same
        /// conversion without enrichment, and the rows are selected by
        /// readTraspasosMaterialesProyectoDestino.
        /// </summary>
        public BusinessContainer<TraspasoDeMaterial> readTraspasosMaterialesProyectoDestino(string sObrCod, string TPreCod,
            string sCapCod, string sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            try
            {
                TraspasosMaterialesDataBaseContainer TraspasosMaterialesDataBaseContainer;
                TraspasosMaterialesDataBaseContainer = new TraspasosMaterialesDataBaseContainer(dataBaseAccess);
                TraspasosMaterialesDataBaseContainer.readTraspasosMaterialesProyectoDestino(sObrCod, TPreCod, sCapCod, sDesCod, fechaIni, fechaFin,
                    tipoCosto);
                BusinessContainer<TraspasoDeMaterial> businessContainer;
                businessContainer = new BusinessContainer<TraspasoDeMaterial>();
                foreach (TraspasosMaterialesDataBase TraspasosMaterialesDataBase in TraspasosMaterialesDataBaseContainer)
                {
                    // Each row becomes a Modified TraspasoDeMaterial carrying only stored columns;
                    // any exception is rethrown as OrathorException.
                    businessContainer.Add(objectDataBaseToObject(TraspasosMaterialesDataBase));
                }
                return businessContainer;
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

        #endregion
    }
}
