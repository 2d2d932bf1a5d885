/*
 * Stores and posts weighbridge delivery-note records held in the Net10BasculaAlbaranesDataBase
 * table. The controller reads, counts, pages, updates, deletes and locks those rows, and
 * writeBasculaAlbaran also writes linked records into other modules. Depending on TipoArchivo and
 * CodClienteORA, it writes a one-line sales albaran (EscribirAlbaranDeVenta) and/or article
 * exchanges (EscribirIntercambio, with EscribirIntercambioPlantas first for files other than
 * "ARI"). It writes the scale row last, so that row stores the number each helper assigned.
 * isValidBasculaAlbaran fills CodClienteORA, TipoCCDestino, CCDestino and Cliente_CodDesc on the
 * object, and the write path branches on those fields. Every public method wraps failures in
 * OrathorException, and every writing method runs inside the transaction from getInstance().
 */
#region Using
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Core.Terceros;
using VelvoRia.Core.Gestion;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Gestion;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.GestionComercial;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Costos;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
#endregion

namespace VelvoRia.Core.Util.Gestion
{
    internal class BasculaAlbaranController : BaseController
    {
        #region Class Constants
        /// <summary>
        /// Single-space filler assigned to every text column of the generated albaran and exchange
        /// records that has no value, instead of null or an empty string.
        /// </summary>
        private const string NULO_GX = " ";
        #endregion

        /// <summary>
        /// Keeps the DataBaseAccess in the base class; every Net10 table object and container built
        /// below is created over that same access object.
        /// </summary>
        public BasculaAlbaranController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes) { }

        #region Public Methods
        /// <summary>
        /// Looks a record up by its four-part key (scale code, subdirectory, albaran number, type)
        /// without mapping it. lockBasculaAlbaran calls this to tell a deleted record from one
        /// locked by someone else.
        /// </summary>
        public bool existsBasculaAlbaran(string codigo, string codSubdirectorio, long numero, string tipo)
        {
            try
            {
                Net10BasculaAlbaranesDataBase net10BasculaAlbaranesDataBase = new Net10BasculaAlbaranesDataBase(dataBaseAccess);


                net10BasculaAlbaranesDataBase.setBASCODIGO(codigo);
                net10BasculaAlbaranesDataBase.setBASSDCOD(codSubdirectorio);
                net10BasculaAlbaranesDataBase.setBASALBNUM(numero);
                net10BasculaAlbaranesDataBase.setBASALBTIP(tipo);

                return net10BasculaAlbaranesDataBase.exists();
            }
            catch (PersistenceException persistenceException)
            {
                // Both catch branches wrap the cause, so callers only ever see OrathorException,
                // with the original exception kept as the inner one.
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception generalException)
            {
                throw new OrathorException(generalException.Message, generalException);
            }
        }

        /// <summary>
        /// Returns null, not an exception, when no row has the given key; otherwise returns a
        /// business object already marked PERSISTED by objectDataBaseToObject.
        /// </summary>
        public BasculaAlbaran readBasculaAlbaran(string codigo, string codSubdirectorio, long numero, string tipo)
        {
            try
            {
                Net10BasculaAlbaranesDataBase net10BasculaAlbaranesDataBase = new Net10BasculaAlbaranesDataBase(dataBaseAccess);


                net10BasculaAlbaranesDataBase.setBASCODIGO(codigo);
                net10BasculaAlbaranesDataBase.setBASSDCOD(codSubdirectorio);
                net10BasculaAlbaranesDataBase.setBASALBNUM(numero);
                net10BasculaAlbaranesDataBase.setBASALBTIP(tipo);
                // A false read means no matching row, and the method leaves before any mapping.
                if (!net10BasculaAlbaranesDataBase.read())
                    return null;

                BasculaAlbaran basculaAlbaran = objectDataBaseToObject(net10BasculaAlbaranesDataBase);

                return basculaAlbaran;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception generalException)
            {
                throw new OrathorException(generalException.Message, generalException);
            }

        }

        /// <summary>
        /// Delegates the filtered count to the table container; the same searchText given to
        /// readBasculaAlbaranByFilterPagination yields the rows being counted here.
        /// </summary>
        public int countBasculaAlbaranByFilter(string searchText)
        {
            try
            {
                Net10BasculaAlbaranesDataBaseContainer net10BasculaAlbaranesDataBaseContainer = new Net10BasculaAlbaranesDataBaseContainer(dataBaseAccess);

                return net10BasculaAlbaranesDataBaseContainer.countByFilter(searchText);
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception generalException)
            {
                throw new OrathorException(generalException.Message, generalException);
            }
        }

        /// <summary>
        /// Passes begin and end straight to the container, which decides how the bounds are read.
        /// Each returned row is mapped into a new BasculaAlbaran, in the order the container
        /// returns them.
        /// </summary>
        public BusinessContainer<BasculaAlbaran> readBasculaAlbaranByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                Net10BasculaAlbaranesDataBaseContainer net10BasculaAlbaranesDataBaseContainer = new Net10BasculaAlbaranesDataBaseContainer(dataBaseAccess);

                net10BasculaAlbaranesDataBaseContainer.readByFilterAndPagination(searchText, begin, end);

                BusinessContainer<BasculaAlbaran> businessContainer = new BusinessContainer<BasculaAlbaran>();
                // The container exposes a non-generic enumerator, so each item is cast; an item of
                // another type raises InvalidCastException, which the general catch wraps.
                IEnumerator enumerator = net10BasculaAlbaranesDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Net10BasculaAlbaranesDataBase net10BasculaAlbaranesDataBase = (Net10BasculaAlbaranesDataBase)enumerator.Current;
                    businessContainer.Add(objectDataBaseToObject(net10BasculaAlbaranesDataBase));
                }

                return businessContainer;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception generalException)
            {
                throw new OrathorException(generalException.Message, generalException);
            }
        }

        /// <summary>
        /// Validation runs first and can change the object: CodClienteORA is one of the values it
        /// resolves that objectToObjectDataBase copies into the row. A record that fails validation
        /// opens no transaction and carries its errors through AddExternalError.
        /// </summary>
        public void updateBasculaAlbaran(BasculaAlbaran basculaAlbaran)
        {
            if (isValidBasculaAlbaran(basculaAlbaran))
                try
                {
                    getInstance().beginTransaction();

                    Net10BasculaAlbaranesDataBase net10BasculaAlbaranesDataBase = objectToObjectDataBase(basculaAlbaran);
                    net10BasculaAlbaranesDataBase.update();

                    getInstance().commitTransaction();

                    // The state becomes PERSISTED only after the commit; on failure the object
                    // keeps its previous state.
                    basculaAlbaran.PersistenceState = PersistenceStateEnum.PERSISTED;
                }
                catch (PersistenceException dbException)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(dbException.Message, dbException);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            else
                throw new OrathorException();

        }

        /// <summary>
        /// Posts the record and stores it as one unit of work: delegation counter, sales albaran or
        /// exchange lines, and the scale row are all written between beginTransaction and
        /// commitTransaction, and any exception leads to rollbackTransaction. It does not validate;
        /// it relies on fields isValidBasculaAlbaran has set.
        /// </summary>
        public void writeBasculaAlbaran(BasculaAlbaran basculaAlbaran)
        {
            try
            {
                getInstance().beginTransaction();

                // An "ARI" file posts only the sales albaran or the exchange. Any other type first
                // writes the plant exchange, then posts the same way; for example, type "AGL" with
                // CodClienteORA 0 runs EscribirIntercambioPlantas and then EscribirIntercambio.
                if (basculaAlbaran.TipoArchivo.Equals("ARI"))
                {
                    // CodClienteORA is non-zero when validation mapped the external client to an
                    // internal one; it stays 0 when the client is in the scale's own list, in
                    // which case the goods move to a cost center or obra instead.
                    if (basculaAlbaran.CodClienteORA != 0)
                    {
                        EscribirAlbaranDeVenta(basculaAlbaran);
                    }
                    else
                    {
                        EscribirIntercambio(basculaAlbaran);
                    }
                }
                else
                {
                    EscribirIntercambioPlantas(basculaAlbaran);

                    if (basculaAlbaran.CodClienteORA != 0)
                    {
                        EscribirAlbaranDeVenta(basculaAlbaran);
                    }
                    else
                    {
                        EscribirIntercambio(basculaAlbaran);
                    }
                }

                // The scale row is written last, so it stores the NroAlbaranORA or
                // CodIntercambioORA set by the helpers above.
                Net10BasculaAlbaranesDataBase net10BasculaAlbaranesDataBase = objectToObjectDataBase(basculaAlbaran);
                net10BasculaAlbaranesDataBase.write();

                getInstance().commitTransaction();

                basculaAlbaran.PersistenceState = PersistenceStateEnum.PERSISTED;
            }
            catch (PersistenceException dbException)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(dbException.Message, dbException);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Builds and writes a sales albaran with a single line for the net weight. If the company
        /// has no default delegation, it writes nothing and leaves NroAlbaranORA unchanged.
        /// </summary>
        private void EscribirAlbaranDeVenta(BasculaAlbaran basculaAlbaran)
        {
            try
            {
                Delegacion delegacion = getInstance().readDelegacionDefault(basculaAlbaran.EmpresaBascula);

                if (!(delegacion == null))
                {
                    AlbaranDeVenta albaranVenta = new AlbaranDeVenta();
                    albaranVenta.CodEmpresa = basculaAlbaran.EmpresaBascula;
                    albaranVenta.CodDelegacion = delegacion.Codigo;
                    // Numbers come from the delegation counter: with ContadorAlvaranesVenta at 41
                    // the new albaran is 42, and the delegation is saved with 42 before the
                    // albaran itself is written. The caller's transaction is what ties the counter
                    // update to the albaran write.
                    long nroAlbaran = delegacion.ContadorAlvaranesVenta + 1;
                    albaranVenta.NroAlbaran = nroAlbaran;
                    delegacion.ContadorAlvaranesVenta = nroAlbaran;
                    getInstance().updateDelegacionInternal(delegacion);
                    albaranVenta.Fecha = basculaAlbaran.Fecha;
                    albaranVenta.CodCliente = basculaAlbaran.CodClienteORA;
                    // The payment method is copied only when the internal client record exists;
                    // otherwise CodFormaPago keeps its default.
                    ClienteTercerosOrathor clienteTercero = getInstance().readClienteTercerosOrathor(basculaAlbaran.CodClienteORA);
                    if (!(clienteTercero == null))
                    {
                        albaranVenta.CodFormaPago = clienteTercero.CodFP;
                    }
                    
                    albaranVenta.EstadoFactura = NULO_GX;
                    // Cost-center levels 1 and 2 come from the scale's CCSubD and the untrimmed
                    // article code; levels 3 and 4 get the filler.
                    albaranVenta.CentroCostos1 = basculaAlbaran.CCSubD;
                    albaranVenta.CentroCostos2 = basculaAlbaran.CodArticulo;
                    albaranVenta.CentroCostos3 = NULO_GX;
                    albaranVenta.CentroCostos4 = NULO_GX;
                    albaranVenta.CodMoneda = NULO_GX;
                    albaranVenta.CodEmpFactura = NULO_GX;
                    albaranVenta.SerieFactura = NULO_GX;
                    albaranVenta.DirecEntregaCliente = NULO_GX;

                    AlbaranDeVentaLinea linea = new AlbaranDeVentaLinea();

                    linea.NroLinea = 1;
                    linea.CodEmpresa = albaranVenta.CodEmpresa;
                    linea.NroAlbaran = albaranVenta.NroAlbaran;
                    linea.Fecha = albaranVenta.Fecha;
                    linea.Empresa = albaranVenta.CodEmpresa;
                    linea.CodCliente = albaranVenta.CodCliente;
                    linea.Unidades = basculaAlbaran.PesoNeto;
                    linea.Descuento = 0;
                    // The article code is trimmed and cut to 15 characters for lookup. If no
                    // article matches, the line is still added, but without article code, sales
                    // account or price.
                    string codArticulo = CodArticuloBuscado(basculaAlbaran);
                    Articulo articulo = getInstance().readArticulo(albaranVenta.CodEmpresa, codArticulo);

                    if (!(articulo == null))
                    {
                        linea.CodArticulo = codArticulo;
                        linea.CuentaVenta = articulo.CuentaVentas;
                        // The delegation code is passed as a string because PrecioVentaArticulo
                        // and the delegation price lookup take it in that form.
                        linea.PrecioOrigen = PrecioVentaArticulo(articulo.CodEmpresa, codArticulo, albaranVenta.CodCliente, albaranVenta.CodDelegacion.ToString(), albaranVenta.Fecha);
                    }

                    albaranVenta.Lineas.Add(linea);
                    
                    getInstance().writeInternalAlbaranDeVenta(albaranVenta);

                    // Records the new albaran number so the scale row written next in
                    // writeBasculaAlbaran links to it.
                    basculaAlbaran.NroAlbaranORA = albaranVenta.NroAlbaran;
                }
            }
            catch (Exception generalException)
            {
                // Rethrows so that writeBasculaAlbaran's catch rolls back the transaction and
                // wraps the error.
                throw generalException;
            }
        }

        /// <summary>
        /// Finds a sale price by trying four sources in order and moving on whenever the result is
        /// 0: delegation price, a client offer valid on the date, the client's tariffs, then the
        /// article's PrecioVenta. A genuine price of 0 at one level therefore falls through to the
        /// next. Example: delegation price 0 and an active offer with PVP 12.50 gives 12.50;
        /// tariffs and article are not read.
        /// </summary>
        private decimal PrecioVentaArticulo(string codEmpresa, string codArticulo, int codCliente, string codDelegacion, DateTime fechaAlbaran)
        {
            decimal result;
            ArticulosDelegacion articuloDelegacion = getInstance().readArticulosDelegacion(codEmpresa, codArticulo, codCliente, codDelegacion);
            if (!(articuloDelegacion == null))
            {
                result = articuloDelegacion.Precio;
            }
            else
            {
                result = 0;
            }

            if (result == 0)
            {
                ClienteOfertas clienteOferta = getInstance().readClienteOfertas(codCliente, codEmpresa, codArticulo);
                // The offer must have started on or before the albaran date. The end date must be
                // either DateUtil.NullValueGenexus, treated as open-ended, or on or after the
                // albaran date.
                if (!(clienteOferta == null) && clienteOferta.InicioOferta <= fechaAlbaran)
                {
                    if (clienteOferta.FinOferta.Equals(DateUtil.NullValueGenexus) || clienteOferta.FinOferta >= fechaAlbaran)
                    {
                        result = clienteOferta.PVP;
                    }
                }
            }

            if (result == 0)
            {
                BusinessContainer<ClienteTarifas> clienteTarifas = new BusinessContainer<ClienteTarifas>();
                clienteTarifas = getInstance().readTarifasByClienteEmpresa(codCliente, codEmpresa);
                // Every tariff active on the date overwrites the result, so the last active one in
                // container order wins, even when its price is 0, which then falls through to the
                // article price.
                foreach (ClienteTarifas clienteTarifa in clienteTarifas)
                {
                    if (clienteTarifa.FechaInicio <= fechaAlbaran)
                    {
                        if (clienteTarifa.FechaFin.Equals(DateUtil.NullValueGenexus) || clienteTarifa.FechaFin >= fechaAlbaran)
                        {
                            result = getInstance().getTarifaPrecioVenta(codEmpresa, clienteTarifa.CodTarifa, codArticulo);
                        }
                    }
                }
            }

            // Last fallback: the article's list price, or 0 if the article does not exist.
            if (result == 0)
            {
                Articulo articulo = getInstance().readArticulo(codEmpresa, codArticulo);
                if (!(articulo == null))
                {
                    result = articulo.PrecioVenta;
                }
            }
            return result;
        }

        /// <summary>
        /// Explodes the weighed article into its formula components. It writes one exchange line
        /// per component with units PesoNeto × Consumo, all sharing one new exchange counter,
        /// moving stock from the plant's cost center to the scale's CCSubD. The header object is
        /// not written here; its fields are only copied onto each line.
        /// </summary>
        private void EscribirIntercambioPlantas(BasculaAlbaran basculaAlbaran)
        {
            try
            {
                long contador = getInstance().getContadorIntercambio();

                IntercambioArtCab cabezal = new IntercambioArtCab();

                cabezal.Contador = contador;
                cabezal.CodEmpresa = NULO_GX;
                cabezal.DenEmpresa = NULO_GX;
                cabezal.FechaIntercambio = basculaAlbaran.Fecha;
                cabezal.CentroDestino = "CC";
                cabezal.ObraDestino = NULO_GX;
                cabezal.PresupuestoDestino = NULO_GX;
                cabezal.CapituloDestino = NULO_GX;
                cabezal.DescompuestoDestino = NULO_GX;
                cabezal.CCostos1Destino = basculaAlbaran.CCSubD;
                cabezal.CCostos2Destino = NULO_GX;
                cabezal.CCostos3Destino = NULO_GX;
                cabezal.CCostos4Destino = NULO_GX;
                cabezal.DescCCostosDes = basculaAlbaran.CCDestino;
                cabezal.CentroOrigen = "CC";
                cabezal.ObraOrigen = NULO_GX;
                cabezal.PresupuestoOrigen = NULO_GX;
                cabezal.CapituloOrigen = NULO_GX;
                cabezal.DescompuestoOrigen = NULO_GX;
                cabezal.CodUnitarioOri = NULO_GX;
                cabezal.CodUnitarioDes = NULO_GX;

                // The origin cost center comes from the plant linked to this scale and
                // subdirectory; if that link is missing, CCostos1Origen stays unset.
                BasculaSub basculaSub = getInstance().readBasculaSub(basculaAlbaran.CodBascula, basculaAlbaran.CodSubdirectorio);
                if (!(basculaSub == null))
                    cabezal.CCostos1Origen = getInstance().readCCPlanta(basculaSub.CodigoOrigen, basculaSub.SDCodigoOrigen);
                cabezal.CCostos2Origen = NULO_GX;
                cabezal.CCostos3Origen = NULO_GX;
                cabezal.CCostos4Origen = NULO_GX;
                cabezal.DescCCostosOri = NULO_GX;

                IntercambioArticulo intercambio = null;
                string codArtSurtidor = CodArticuloBuscado(basculaAlbaran);
                Articulo articuloSurtidor = getInstance().readArticulo(basculaAlbaran.EmpresaBascula, codArtSurtidor);
                // An article that is missing or has no formula writes no lines and raises no error
                // here.
                if ((!(articuloSurtidor == null)) && (articuloSurtidor.Formula.Count > 0))
                {
                    foreach (ArticuloFormula articuloFormula in articuloSurtidor.Formula)
                    {
                        intercambio = new IntercambioArticulo();
                        intercambio.Contador = contador;
                        intercambio.CodArticulo = articuloFormula.CodArtFormula;
                        // Example: PesoNeto 20 and Consumo 0.05 give 1 unit of that component.
                        intercambio.UniArticulo = basculaAlbaran.PesoNeto * articuloFormula.Consumo;
                        intercambio.PrecCostoIntercambio = getInstance().getPrecioCostoArticulo(basculaAlbaran.EmpresaBascula, articuloFormula.CodArtFormula);
                        CompletarDatosIntercambio(intercambio, cabezal);
                        getInstance().writeInternalIntercambioArticulo(intercambio);
                    }
                }
            }
            catch (Exception generalException)
            {
                throw generalException;
            }
        }

        /// <summary>
        /// Writes a single exchange line moving PesoNeto of the article from the scale's cost
        /// center (CCSubD plus article code) to the destination chosen during validation, under a
        /// new exchange counter.
        /// </summary>
        private void EscribirIntercambio(BasculaAlbaran basculaAlbaran)
        {
            try
            {
                long contador = getInstance().getContadorIntercambio();

                IntercambioArtCab cabezal = new IntercambioArtCab();

                cabezal.Contador = contador;
                cabezal.CodEmpresa = NULO_GX;
                cabezal.DenEmpresa = NULO_GX;
                cabezal.FechaIntercambio = basculaAlbaran.Fecha;
                cabezal.CentroDestino = basculaAlbaran.TipoCCDestino;

                // TipoCCDestino is "OB" when validation matched CodObra to an obra and "CC" when
                // it matched a cost center. Obra destinations fill obra and budget fields; any
                // other value fills cost-center level 1.
                if (basculaAlbaran.TipoCCDestino.Equals("OB"))
                {
                    cabezal.ObraDestino = basculaAlbaran.CCDestino;
                    // If the obra has no budget, PresupuestoDestino and DescCCostosDes stay unset.
                    // Otherwise the description joins obra and budget codes, for example "123" and
                    // "A" give "123 A".
                    Presupuesto presupuesto = getInstance().readObraPres(cabezal.ObraDestino);
                    if (!(presupuesto == null))
                    {
                        cabezal.PresupuestoDestino = presupuesto.TPreCod;
                        cabezal.DescCCostosDes = presupuesto.ObrCod + " " + presupuesto.TPreCod;
                    }
                    cabezal.CapituloDestino = NULO_GX;
                    cabezal.DescompuestoDestino = NULO_GX;
                }
                else
                {
                    cabezal.CCostos1Destino = basculaAlbaran.CCDestino;
                    cabezal.CCostos2Destino = NULO_GX;
                    cabezal.CCostos3Destino = NULO_GX;
                    cabezal.CCostos4Destino = NULO_GX;
                    cabezal.DescCCostosDes = basculaAlbaran.CCDestino;
                }

                cabezal.CentroOrigen = "CC";
                cabezal.CCostos1Origen = basculaAlbaran.CCSubD;
                cabezal.CCostos2Origen = basculaAlbaran.CodArticulo;
                // For example, CCSubD "C01" and article "ZAH" give the origin description "C01
                // ZAH".
                cabezal.DescCCostosOri = basculaAlbaran.CCSubD + " " + basculaAlbaran.CodArticulo;
                cabezal.CCostos3Origen = NULO_GX;
                cabezal.CCostos4Origen = NULO_GX;
                cabezal.ObraOrigen = NULO_GX;
                cabezal.PresupuestoOrigen = NULO_GX;
                cabezal.CapituloOrigen = NULO_GX;
                cabezal.DescompuestoOrigen = NULO_GX;
                cabezal.CodUnitarioOri = NULO_GX;
                cabezal.CodUnitarioDes = NULO_GX;


                IntercambioArticulo intercambio = new IntercambioArticulo();
                intercambio.Contador = contador;
                string codArticulo = CodArticuloBuscado(basculaAlbaran);
                intercambio.CodArticulo = codArticulo;
                intercambio.UniArticulo = basculaAlbaran.PesoNeto;
                intercambio.PrecCostoIntercambio = getInstance().getPrecioCostoArticulo(basculaAlbaran.EmpresaBascula, codArticulo);
                CompletarDatosIntercambio(intercambio, cabezal);
                getInstance().writeInternalIntercambioArticulo(intercambio);

                // CodIntercambioORA takes the scale albaran's own NroAlbaran, not the exchange
                // counter used for the line.
                basculaAlbaran.CodIntercambioORA = basculaAlbaran.NroAlbaran;
            }
            catch (Exception generalException)
            {
                throw generalException;
            }
        }

        /// <summary>
        /// Lookup form of the article code: trimmed, then cut to its first 15 characters. For
        /// example, a 17-character code after trimming keeps only 15. A null CodArticulo throws at
        /// Trim.
        /// </summary>
        private static string CodArticuloBuscado(BasculaAlbaran basculaAlbaran)
        {
            string codArticulo = basculaAlbaran.CodArticulo.Trim();
            return codArticulo.Length > 15 ? codArticulo.Substring(0, 15) : codArticulo;
        }

        /// <summary>
        /// Copies every origin, destination, cost-center, description and unit-code field from the
        /// header onto the line. Contador, article, units and cost price are left for the caller to
        /// set.
        /// </summary>
        private static void CompletarDatosIntercambio(IntercambioArticulo intercambio, IntercambioArtCab cabezal)
        {
            intercambio.CodEmpresa = cabezal.CodEmpresa;
            intercambio.FechaIntercambio = cabezal.FechaIntercambio;
            intercambio.ObraOrigen = cabezal.ObraOrigen;
            intercambio.PresupuestoOrigen = cabezal.PresupuestoOrigen;
            intercambio.CapituloOrigen = cabezal.CapituloOrigen;
            intercambio.ContratoOrigen = cabezal.ContratoOrigen;
            intercambio.DescompuestoOrigen = cabezal.DescompuestoOrigen;
            intercambio.ObraDestino = cabezal.ObraDestino;
            intercambio.PresupuestoDestino = cabezal.PresupuestoDestino;
            intercambio.CapituloDestino = cabezal.CapituloDestino;
            intercambio.ContratoDestino = cabezal.ContratoDestino;
            intercambio.DescompuestoDestino = cabezal.DescompuestoDestino;
            intercambio.CCostos1Origen = cabezal.CCostos1Origen;
            intercambio.CCostos2Origen = cabezal.CCostos2Origen;
            intercambio.CCostos3Origen = cabezal.CCostos3Origen;
            intercambio.CCostos4Origen = cabezal.CCostos4Origen;
            intercambio.CCostos1Destino = cabezal.CCostos1Destino;
            intercambio.CCostos2Destino = cabezal.CCostos2Destino;
            intercambio.CCostos3Destino = cabezal.CCostos3Destino;
            intercambio.CCostos4Destino = cabezal.CCostos4Destino;
            intercambio.CentroOrigen = cabezal.CentroOrigen;
            intercambio.CentroDestino = cabezal.CentroDestino;
            intercambio.DescCCostosOri = cabezal.DescCCostosOri;
            intercambio.DescCCostosDes = cabezal.DescCCostosDes;
            intercambio.CodUnitarioOri = cabezal.CodUnitarioOri;
            intercambio.CodUnitarioDes = cabezal.CodUnitarioDes;
        }

        /// <summary>
        /// Maps an external client code to the internal one through the client relation table;
        /// isValidBasculaAlbaran treats a result of 0 as no mapping.
        /// </summary>
        public int getCodCliente(long codExterno)
        {
            try
            {
                Net10RelacionClientesDataBase net10RelacionClientesDataBase = new Net10RelacionClientesDataBase(dataBaseAccess);

                return net10RelacionClientesDataBase.readCodCliente(codExterno);
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception generalException)
            {
                throw new OrathorException(generalException.Message, generalException);
            }
        }

        /// <summary>
        /// Checks a record and also fills derived fields on it, so calling it changes the object.
        /// After the object's own IsValid, it classifies the client and then checks the article. A
        /// client in the scale's comma list makes the note internal and resolves CodObra to an obra
        /// or cost center; any other client must map to an internal code. Each failure adds an
        /// external error, so several can accumulate.
        /// </summary>
        public bool isValidBasculaAlbaran(BasculaAlbaran basculaAlbaran)
        {
            bool isValid = true;
            string codClienteBascula = string.Empty;
            if (basculaAlbaran.IsValid())
            {
                BasculaSub basculaSub = getInstance().readBasculaSub(basculaAlbaran.CodBascula, basculaAlbaran.CodSubdirectorio);
                // Entries are compared with the client code's string form without trimming, so a
                // list "12, 34" matches 12 but not 34.
                string[] codClientes = basculaSub.CodCliente.Split(',');
                if (codClientes.Length > 0)
                {
                    foreach (string codCliente in codClientes)
                    {
                        if (basculaAlbaran.CodCliente.ToString().Equals(codCliente))
                        {
                            codClienteBascula = codCliente;
                        }
                    }
                }
                // No match in the scale's own list means an outside customer, which must have an
                // internal client code for a sales albaran to be posted.
                if (codClienteBascula.Equals(string.Empty))
                {
                    int codCliente = getCodCliente(basculaAlbaran.CodCliente);
                    if (codCliente != 0)
                    {
                        basculaAlbaran.CodClienteORA = codCliente;
                        // For example, external client 5001 mapped to 17 shows as "5001 > 17".
                        basculaAlbaran.Cliente_CodDesc = basculaAlbaran.CodCliente + " > " +
                                                     codCliente.ToString();
                    }
                    else
                    {
                        basculaAlbaran.AddExternalError("CodCliente", "No existe el código de cliente Orathor para el cliente externo " + basculaAlbaran.CodCliente.ToString());
                        isValid = false;
                    }
                }
                else
                {
                    // Internal clients show their code followed by " *", and CodClienteORA is left
                    // as it was.
                    basculaAlbaran.Cliente_CodDesc = codClienteBascula + " *";
                    // Only the first 5 characters of CodObra's string form are used, so 1234567
                    // becomes "12345". An obra is tried before a cost center, so a code that
                    // matches both becomes "OB".
                    string codCCostos = basculaAlbaran.CodObra.ToString();
                    if (codCCostos.Length > 5)
                        codCCostos = basculaAlbaran.CodObra.ToString().Substring(0, 5);
                    ObraOrathor obraOrathor = getInstance().readObraOrathor(codCCostos);

                    if (!(obraOrathor == null))
                    {
                        basculaAlbaran.TipoCCDestino = "OB";
                        basculaAlbaran.CCDestino = codCCostos;
                    }
                    else
                    {
                        CentroCostos centroCostos = getInstance().readCentroCostos(codCCostos);
                        if (!(centroCostos == null))
                        {
                            basculaAlbaran.TipoCCDestino = "CC";
                            basculaAlbaran.CCDestino = codCCostos;
                        }
                        else
                        {
                            basculaAlbaran.AddExternalError("CodObra", "Centro de costos no válido");
                            isValid = false;
                        }
                    }
                }
                // Article checks run only when client and destination have passed, so a client
                // error hides any article error.
                if (isValid)
                {
                    string codArtSurtidor = CodArticuloBuscado(basculaAlbaran);
                    Articulo articuloSurtidor = getInstance().readArticulo(basculaAlbaran.EmpresaBascula, codArtSurtidor);

                    if (!(articuloSurtidor == null))
                    {
                        // Requires the exact state text "Activo"; any other value, including a
                        // different case, rejects the article.
                        if (articuloSurtidor.Estado.Equals("Activo"))
                        {
                            #region Verifica Cuenta de CC2
                            // Verifica Cuenta de CC2
                            CentroCostosN2 centroCostosN2 = getInstance().readCentroCostosN2(basculaAlbaran.CCSubD, articuloSurtidor.CodArticulo);
                            // CCSubD together with the article code must exist as a level-2 cost
                            // center; otherwise the record fails before any component checks run.
                            if (centroCostosN2 == null)
                            {
                                basculaAlbaran.AddExternalError("CodArticulo", "No existe el centro de costos de 2° nivel");
                                isValid = false;
                            }
                            else if (basculaAlbaran.TipoArchivo.Equals("AGL"))
                            {
                                // "AGL" files need a non-empty formula. Each component must exist,
                                // be "Activo" and differ from the article itself, and each bad
                                // component adds its own error.
                                if (articuloSurtidor.Formula.Count > 0)
                                {
                                    #region Verifica Articulos
                                    foreach (ArticuloFormula componenteArticulo in articuloSurtidor.Formula)
                                    {
                                        //Verifica Articulos
                                        Articulo articuloComponente = getInstance().readArticulo(componenteArticulo.CodEmpresa, componenteArticulo.CodArtFormula);
                                        if (!(articuloComponente == null))
                                        {
                                            if (!articuloComponente.Estado.Equals("Activo") ||
                                                (componenteArticulo.CodArtFormula.Equals(articuloSurtidor.CodArticulo)))
                                            {
                                                basculaAlbaran.AddExternalError("CodArticulo", "El componente " + componenteArticulo.CodArtFormula + " no es válido o no está activo");
                                                isValid = false;
                                            }
                                        }
                                        else
                                        {
                                            basculaAlbaran.AddExternalError("CodArticulo", "El artículo componente " + componenteArticulo.CodArtFormula + " no existe");
                                            isValid = false;
                                        }
                                    }

                                    #endregion
                                }
                                else
                                {
                                    basculaAlbaran.AddExternalError("CodArticulo", "El articulo no tiene componentes");
                                    isValid = false;
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            basculaAlbaran.AddExternalError("CodArticulo", "El artículo no está activo");
                            isValid = false;
                        }
                    }
                    else
                    {
                        basculaAlbaran.AddExternalError("CodArticulo", "El artículo no existe");
                        isValid = false;
                    }
                }

                // Errors were only recorded along the way; the overall result comes out here.
                return isValid;
            }
            else
                return false;
        }

        /// <summary>
        /// Deletes by key inside its own transaction. A PersistenceException marked PropagateToUI
        /// becomes a RETRY action and any other becomes ABORT, so the UI can tell whether to try
        /// again.
        /// </summary>
        public void deleteBasculaAlbaran(string codigo, string codSubdirectorio, long numero, string tipo)
        {
            try
            {
                getInstance().beginTransaction();

                Net10BasculaAlbaranesDataBase net10BasculaAlbaranesDataBase = new Net10BasculaAlbaranesDataBase(dataBaseAccess);

                net10BasculaAlbaranesDataBase.setBASCODIGO(codigo);
                net10BasculaAlbaranesDataBase.setBASSDCOD(codSubdirectorio);
                net10BasculaAlbaranesDataBase.setBASALBNUM(numero);
                net10BasculaAlbaranesDataBase.setBASALBTIP(tipo);

                net10BasculaAlbaranesDataBase.delete();

                getInstance().commitTransaction();
            }
            catch (PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();
                ActionOnCatch catchAction = persistenceException.PropagateToUI ? ActionOnCatch.RETRY : ActionOnCatch.ABORT;
                throw new OrathorException(persistenceException.Message, persistenceException, catchAction);
            }
            catch (Exception generalException)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(generalException.Message, generalException);
            }
        }

        /// <summary>
        /// setDeleted runs only when the delete returns; if it throws, the object stays in its
        /// previous state.
        /// </summary>
        public void deleteBasculaAlbaran(BasculaAlbaran basculaAlbaran)
        {
            deleteBasculaAlbaran(basculaAlbaran.CodBascula, basculaAlbaran.CodSubdirectorio, basculaAlbaran.NroAlbaran, basculaAlbaran.TipoAlbaran);
            basculaAlbaran.setDeleted();
        }

        /// <summary>
        /// On OK the transaction is left open, which keeps the lock until the caller commits or
        /// rolls back. On failure it rolls back, then checks whether the row still exists: missing
        /// gives DELETED, present gives LOCKED.
        /// </summary>
        public LockingResult lockBasculaAlbaran(BasculaAlbaran basculaAlbaran, bool bUpdate)
        {
            LockingResult LockingResult;

            LockingResult = LockingResult.UNEXPECTED;

            try
            {
                getInstance().beginTransaction();

                Net10BasculaAlbaranesDataBase net10BasculaAlbaranesDataBase = objectToObjectDataBase(basculaAlbaran);
                if (!net10BasculaAlbaranesDataBase.Lock())
                {
                    // The record could not be locked
                    getInstance().rollbackTransaction();

                    // May be due the record does not exist anymore
                    if (!existsBasculaAlbaran(basculaAlbaran.CodBascula, basculaAlbaran.CodSubdirectorio, basculaAlbaran.NroAlbaran, basculaAlbaran.TipoAlbaran))
                        LockingResult = LockingResult.DELETED;
                    else
                        // The record exists and it could not be locked
                        LockingResult = LockingResult.LOCKED;
                }
                else
                    LockingResult = LockingResult.OK;
            }
            catch (PersistenceException dbException)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(dbException.Message, dbException);
            }
            catch (OrathorException busException)
            {
                getInstance().rollbackTransaction();
                if (busException.Message.Contains("ORA-00054"))
                    LockingResult = LockingResult.LOCKED;
                else
                    throw new OrathorException(busException.Message, busException);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return LockingResult;
        }

        /// <summary>
        /// Reads up to the requested number of rows matching searchText through the container's
        /// readByDesc and maps each one like the paged overload.
        /// </summary>
        public BusinessContainer<BasculaAlbaran> readBasculaAlbaran(string searchText, int rows)
        {
            try
            {
                Net10BasculaAlbaranesDataBaseContainer net10BasculaAlbaranesDataBaseContainer = new Net10BasculaAlbaranesDataBaseContainer(dataBaseAccess);

                net10BasculaAlbaranesDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<BasculaAlbaran> businessContainer = new BusinessContainer<BasculaAlbaran>();
                IEnumerator enumerator = net10BasculaAlbaranesDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Net10BasculaAlbaranesDataBase net10BasculaAlbaranesDataBase = (Net10BasculaAlbaranesDataBase)enumerator.Current;
                    businessContainer.Add(objectDataBaseToObject(net10BasculaAlbaranesDataBase));
                }

                return businessContainer;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception generalException)
            {
                throw new OrathorException(generalException.Message, generalException);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Copies each column into the business object; ORAAGLOM "S" maps to true and any other
        /// value to false. The result is marked PERSISTED because it came from the table.
        /// </summary>
        private BasculaAlbaran objectDataBaseToObject(Net10BasculaAlbaranesDataBase net10BasculaAlbaranesDataBase)
        {
            BasculaAlbaran businessObject = new BasculaAlbaran();


            businessObject.CodBascula = net10BasculaAlbaranesDataBase.getBASCODIGO();
            businessObject.CodSubdirectorio = net10BasculaAlbaranesDataBase.getBASSDCOD();
            businessObject.NroAlbaran = net10BasculaAlbaranesDataBase.getBASALBNUM();
            businessObject.TipoAlbaran = net10BasculaAlbaranesDataBase.getBASALBTIP();
            businessObject.CodArticulo = net10BasculaAlbaranesDataBase.getBASARTCOD();
            businessObject.DesArticulo = net10BasculaAlbaranesDataBase.getBASARTDES();
            businessObject.Fecha = net10BasculaAlbaranesDataBase.getBASFECHA();
            businessObject.CodCliente = net10BasculaAlbaranesDataBase.getBASCLICOD();
            businessObject.NombreCliente = net10BasculaAlbaranesDataBase.getBASCLINOM();
            businessObject.PesoBruto = net10BasculaAlbaranesDataBase.getBASPESOBRUTO();
            businessObject.PesoTara = net10BasculaAlbaranesDataBase.getBASPESOTARA();
            businessObject.PesoNeto = net10BasculaAlbaranesDataBase.getBASPESONETO();
            businessObject.Precio = net10BasculaAlbaranesDataBase.getBASPRECIO();
            businessObject.CodObra = net10BasculaAlbaranesDataBase.getBASOBRACOD();
            businessObject.NombreObra = net10BasculaAlbaranesDataBase.getBASOBRANOM();
            businessObject.MatriculaCamion = net10BasculaAlbaranesDataBase.getBASCAMMAT();
            businessObject.MatriculaRemolque = net10BasculaAlbaranesDataBase.getBASREMMAT();
            businessObject.DniConductor = net10BasculaAlbaranesDataBase.getBASCONDNI();
            businessObject.NombreConductor = net10BasculaAlbaranesDataBase.getBASCONNOM();
            businessObject.CodArticuloORA = net10BasculaAlbaranesDataBase.getORACODART();
            businessObject.EsAglomerado = net10BasculaAlbaranesDataBase.getORAAGLOM() == "S" ? true : false;
            businessObject.CodClienteORA = net10BasculaAlbaranesDataBase.getORACODCLI();
            businessObject.CodObraORA = net10BasculaAlbaranesDataBase.getORACODOBR();
            businessObject.CodCamionORA = net10BasculaAlbaranesDataBase.getORACODINMC();
            businessObject.CodRemolqueORA = net10BasculaAlbaranesDataBase.getORACODINMR();
            businessObject.CodTrabajadorORA = net10BasculaAlbaranesDataBase.getORACODTRA();
            businessObject.CodIntercambioORA = net10BasculaAlbaranesDataBase.getORAINTCOD();
            businessObject.FueDescompuesto = net10BasculaAlbaranesDataBase.getORAINTDES();
            businessObject.NroAlbaranORA = net10BasculaAlbaranesDataBase.getORAALBNRO();


            businessObject.PersistenceState = PersistenceStateEnum.PERSISTED;
            return businessObject;
        }

        /// <summary>
        /// Builds a fresh table object from the business fields for update, write and lock.
        /// TipoArchivo, EmpresaBascula, CCSubD, TipoCCDestino, CCDestino and Cliente_CodDesc are
        /// not mapped, so they are never stored in this row. EsAglomerado is written as "S" or "N".
        /// </summary>
        private Net10BasculaAlbaranesDataBase objectToObjectDataBase(BasculaAlbaran basculaAlbaran)
        {
            Net10BasculaAlbaranesDataBase net10BasculaAlbaranesDataBase = new Net10BasculaAlbaranesDataBase(dataBaseAccess);


            net10BasculaAlbaranesDataBase.setBASCODIGO(basculaAlbaran.CodBascula);
            net10BasculaAlbaranesDataBase.setBASSDCOD(basculaAlbaran.CodSubdirectorio);
            net10BasculaAlbaranesDataBase.setBASALBNUM(basculaAlbaran.NroAlbaran);
            net10BasculaAlbaranesDataBase.setBASALBTIP(basculaAlbaran.TipoAlbaran);
            net10BasculaAlbaranesDataBase.setBASARTCOD(basculaAlbaran.CodArticulo);
            net10BasculaAlbaranesDataBase.setBASARTDES(basculaAlbaran.DesArticulo);
            net10BasculaAlbaranesDataBase.setBASFECHA(basculaAlbaran.Fecha);
            net10BasculaAlbaranesDataBase.setBASCLICOD(basculaAlbaran.CodCliente);
            net10BasculaAlbaranesDataBase.setBASCLINOM(basculaAlbaran.NombreCliente);
            net10BasculaAlbaranesDataBase.setBASPESOBRUTO(basculaAlbaran.PesoBruto);
            net10BasculaAlbaranesDataBase.setBASPESOTARA(basculaAlbaran.PesoTara);
            net10BasculaAlbaranesDataBase.setBASPESONETO(basculaAlbaran.PesoNeto);
            net10BasculaAlbaranesDataBase.setBASPRECIO(basculaAlbaran.Precio);
            net10BasculaAlbaranesDataBase.setBASOBRACOD(basculaAlbaran.CodObra);
            net10BasculaAlbaranesDataBase.setBASOBRANOM(basculaAlbaran.NombreObra);
            net10BasculaAlbaranesDataBase.setBASCAMMAT(basculaAlbaran.MatriculaCamion);
            net10BasculaAlbaranesDataBase.setBASREMMAT(basculaAlbaran.MatriculaRemolque);
            net10BasculaAlbaranesDataBase.setBASCONDNI(basculaAlbaran.DniConductor);
            net10BasculaAlbaranesDataBase.setBASCONNOM(basculaAlbaran.NombreConductor);
            net10BasculaAlbaranesDataBase.setORACODART(basculaAlbaran.CodArticuloORA);
            net10BasculaAlbaranesDataBase.setORAAGLOM(basculaAlbaran.EsAglomerado ? "S" : "N");
            net10BasculaAlbaranesDataBase.setORACODCLI(basculaAlbaran.CodClienteORA);
            net10BasculaAlbaranesDataBase.setORACODOBR(basculaAlbaran.CodObraORA);
            net10BasculaAlbaranesDataBase.setORACODINMC(basculaAlbaran.CodCamionORA);
            net10BasculaAlbaranesDataBase.setORACODINMR(basculaAlbaran.CodRemolqueORA);
            net10BasculaAlbaranesDataBase.setORACODTRA(basculaAlbaran.CodTrabajadorORA);
            net10BasculaAlbaranesDataBase.setORAINTCOD(basculaAlbaran.CodIntercambioORA);
            net10BasculaAlbaranesDataBase.setORAINTDES(basculaAlbaran.FueDescompuesto);
            net10BasculaAlbaranesDataBase.setORAALBNRO(basculaAlbaran.NroAlbaranORA);


            return net10BasculaAlbaranesDataBase;
        }
        #endregion
    }
}
