/*
 * Reads NodoInformeInmovilizado records through the persistence layer and maps each row object
 * into a business object. A single read sets the code on a Vl_InmovilizadosDataBase and calls
 * read(). A list read fills a Vl_InmovilizadosDataBaseContainer and passes each entry through
 * objectDataBaseToObject. Both read paths rewrap failures as OrathorException, while
 * getDataNodoInformeInmovilizados hands back the container's string and lets any exception through
 * unchanged.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Inmovilizados;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Util;

namespace VelvoRia.Core.Inmovilizados
{
    class NodoInformeInmovilizadoController : BaseController
    {
        public NodoInformeInmovilizadoController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Looks up one record by code, which is the only value set on the row object before
        /// read(). A false result means no row matched, so the method returns null instead of
        /// throwing, and callers must check for null.
        /// </summary>
        public NodoInformeInmovilizado readNodoInformeInmovilizado(String codigo)
        {
            try
            {
                Vl_InmovilizadosDataBase objVl_InmovilizadosDataBase = new Vl_InmovilizadosDataBase(dataBaseAccess);

                objVl_InmovilizadosDataBase.setINMOVILIZADO_CODIGO(codigo);

                Boolean result = objVl_InmovilizadosDataBase.read();

                if (!result)
                {
                    return null;
                }
                else
                {
                    NodoInformeInmovilizado objInmovilizado = objectDataBaseToObject(objVl_InmovilizadosDataBase);

                    return objInmovilizado;
                }
            }
            catch (PersistenceException exc)
            {
                // A PersistenceException and any other exception are both rewrapped with the same
                // message, so callers only need to catch OrathorException.
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns one mapped object per row that readByDesc loaded into the container. When
        /// nothing matches, the container comes back empty, not null. searchText and rows go
        /// unchanged to readByDesc.
        /// </summary>
        public BusinessContainer<NodoInformeInmovilizado> readNodosInformeInmovilizados(String searchText, int rows)
        {
            try
            {
                Vl_InmovilizadosDataBaseContainer objVl_InmovilizadosDataBaseContainer = new Vl_InmovilizadosDataBaseContainer(dataBaseAccess);

                objVl_InmovilizadosDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<NodoInformeInmovilizado> objBusinessContainer = new BusinessContainer<NodoInformeInmovilizado>();

                System.Collections.IEnumerator enumInmoviliDataBase = objVl_InmovilizadosDataBaseContainer.GetEnumerator();

                while (enumInmoviliDataBase.MoveNext())
                {
                    // The container is walked through the untyped IEnumerator, so each entry is
                    // cast. An entry of another type would throw InvalidCastException, which the
                    // generic catch below turns into an OrathorException.
                    Vl_InmovilizadosDataBase objDataBase = (Vl_InmovilizadosDataBase)enumInmoviliDataBase.Current;

                    objBusinessContainer.Add(objectDataBaseToObject(objDataBase));
                }

                return objBusinessContainer;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Unlike the read methods this has no try/catch, so persistence errors reach the caller in
        /// their original type. The string comes straight from getDataInmovilizados, with the three
        /// arguments passed through.
        /// </summary>
        public String getDataNodoInformeInmovilizados(String empresa, Boolean retroactivo, DateTime fecha)
        {
            Vl_InmovilizadosDataBaseContainer objVl_InmovilizadosDataBaseContainer = new Vl_InmovilizadosDataBaseContainer(dataBaseAccess);
            return objVl_InmovilizadosDataBaseContainer.getDataInmovilizados(empresa, retroactivo, fecha);
        }

        /// <summary>
        /// Copies the row object's getters one to one onto a new business object, with no
        /// conversion or checks of its own. This file only reads, so this is the only mapping
        /// direction it needs.
        /// </summary>
        private NodoInformeInmovilizado objectDataBaseToObject(Vl_InmovilizadosDataBase vl_InmovilizadosDataBase)
        {
            NodoInformeInmovilizado objInmovilizado = new NodoInformeInmovilizado();

            
            objInmovilizado.Codigo = vl_InmovilizadosDataBase.getINMOVILIZADO_CODIGO();
            objInmovilizado.Descripcion = vl_InmovilizadosDataBase.getINMOVILIZADO_DESCRIPCION();
            objInmovilizado.Empresa = vl_InmovilizadosDataBase.getINMOVILIZADO_EMPRESA();
            objInmovilizado.Familia = vl_InmovilizadosDataBase.getFAMILIA_CODIGO();
            objInmovilizado.DescFamilia = vl_InmovilizadosDataBase.getFAMILIA_DESCRIPCION();
            objInmovilizado.Subfamilia = vl_InmovilizadosDataBase.getSUBFAMILIA_CODIGO();
            objInmovilizado.DescSubfamilia = vl_InmovilizadosDataBase.getSUBFAMILIA_DESCRIPCION();
            objInmovilizado.TipoAmortizacion = vl_InmovilizadosDataBase.getTIPO_AMORTIZACION();
            objInmovilizado.NumComponente = vl_InmovilizadosDataBase.getCOMPONENTE_NUMERO();
            objInmovilizado.DescComponente = vl_InmovilizadosDataBase.getCOMPONENTE_DESCRIPCION();
            objInmovilizado.Matricula = vl_InmovilizadosDataBase.getCOMPONENTE_MATRICULA();
            objInmovilizado.ValorAdquisicion = vl_InmovilizadosDataBase.getCOMPONENTE_VALORADQUISICION();
            objInmovilizado.NumFactura = vl_InmovilizadosDataBase.getCOMPONENTE_FACTURA_NUMERO();
            objInmovilizado.FechaFactura = vl_InmovilizadosDataBase.getCOMPONENTE_FACTURA_FECHA();
            objInmovilizado.TipoIva = vl_InmovilizadosDataBase.getCOMPONENTE_TIPO_IVA();
            objInmovilizado.AnoAmortizacion = vl_InmovilizadosDataBase.getCOMPONENTE_ANIOS_AMORTIZACION();
            objInmovilizado.PorcAmortizacion = vl_InmovilizadosDataBase.getCOMPONENTE_PORC_AMORTIZACION();
            objInmovilizado.FechaVenta = vl_InmovilizadosDataBase.getCOMPONENTE_FECHA_VENTA();
            objInmovilizado.CtaInmovilizado = vl_InmovilizadosDataBase.getCUENTA_INMOVILIZADO();
            objInmovilizado.AmortizacionAcum = vl_InmovilizadosDataBase.getCUENTA_AMORTIZACION_ACUMULADA();
            objInmovilizado.DotacionAmortizacion = vl_InmovilizadosDataBase.getCUENTA_DOTACION_AMORTIZACION();
            objInmovilizado.SalidaPerdidas = vl_InmovilizadosDataBase.getCUENTA_SALIDA_PERDIDAS();
            objInmovilizado.ResultadoDebe = vl_InmovilizadosDataBase.getCUENTA_RESULTADOS_DEBE();
            objInmovilizado.ResultadoHaber = vl_InmovilizadosDataBase.getCUENTA_RESULTADOS_HABER();
            objInmovilizado.Reparaciones = vl_InmovilizadosDataBase.getCUENTA_REPARACIONES();
            objInmovilizado.Consumos = vl_InmovilizadosDataBase.getCUENTA_CONSUMOS();

            // Marked Persisted because its values were just read from an existing row.
            objInmovilizado.PersistenceState = PersistenceStateEnum.Persisted;

            return objInmovilizado;
        }
    }
}
