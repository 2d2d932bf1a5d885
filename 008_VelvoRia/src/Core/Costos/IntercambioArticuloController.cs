/// Description  : Implementación de las funciones del Controlador de Intercambios de Artículos

using System;

using VelvoRia.Core;
using VelvoRia.Core.Costos;
using VelvoRia.Core.Instances;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Gestion;
using VelvoRia.Persistence.Terceros;
using VelvoRia.Persistence;
using System.Collections;
using VelvoRia.Persistence.Almacenes;

namespace VelvoRia.Core.Costos
{
    /// <summary>
    /// Manages article exchanges between an origin and a destination. Each exchange is stored as a
    /// header row keyed by the exchange counter, plus one line row per article keyed by that
    /// counter and the article code. Paired mapping methods copy business objects field by field
    /// into persistence records and back; the header record is built from the header-level fields
    /// that each line object also carries. Write, update, delete, lock and counter operations open
    /// a transaction through getInstance(), roll it back on any failure and rethrow as
    /// OrathorException, while writeInternalIntercambioArticulo leaves transaction control to its
    /// caller.
    /// </summary>
    class IntercambioArticuloController : BaseController
    {        
        /// <summary>Constructor de IntercambioArticuloController</summary>
        /// <param name="dataBaseAccess">Encapsulador de acceso a una base de datos</param>
        /// <param name="commonAtributes">Encapsulador de atributos comunes</param>
        public IntercambioArticuloController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes):base(dataBaseAccess, commonAtributes)
        {
        }
             

        /// <summary>Obtener el valor a utilizar como código del próximo intercambio</summary>
        /// <returns>Contador que sirve como código para el próximo intercambio</returns>
        public Int64 getContadorIntercambio()
        {
            // The counter row is locked, read and advanced inside one transaction, so the read and
            // the increment are committed or rolled back together; the value returned is the one
            // found before the increment.
            try
            {
                getInstance().beginTransaction();

                ContTerDataBase contTerDB = new ContTerDataBase(this.dataBaseAccess);                

                // The counter lives in the record with key 0; this is the only row this method
                // reads and advances.
                contTerDB.setCONTCOD(0);
                // When the lock cannot be taken, the bare OrathorException thrown here is caught
                // by the general catch below, which rolls back and wraps it again.
                if (!contTerDB.Lock())
                {
                    throw new OrathorException();
                }
                contTerDB.read();
                Int64 contador = contTerDB.getCONTINT();
                // Example: a stored CONTINT of 41 gives contador 41, the row is updated to 42, and
                // 41 is returned to the caller.
                contTerDB.setCONTINT(contador + 1);
                contTerDB.update();

                // The commit comes after the update so the increment persists; a failure at any
                // earlier step is rolled back and the stored counter keeps its old value.
                getInstance().commitTransaction();

                return contador;
            }
            catch (PersistenceException pe)
            {
                // Rollback happens before rethrowing so no partial increment is kept.
                getInstance().rollbackTransaction();

                // The original exception becomes the inner exception and its message is reused;
                // the same wrapping pattern appears throughout this class.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                // Any other failure, including the failed lock above, gets the same rollback
                // before it is rethrown.
                getInstance().rollbackTransaction();

                throw new OrathorException(ex.Message, ex);
            }
        }

        /**
         * Intercambio Articulo Cabezera
         *  */
        public IntercambioArtCab createIntercambioCab()
        {
            // Returns a blank header object; nothing is read from or written to persistence.
            return new IntercambioArtCab();
        }

        /// <summary>
        /// Checks the header table by counter alone. It neither begins nor ends a transaction, so
        /// it runs inside whatever transaction its caller has open, and its failures reach the
        /// caller as OrathorException.
        /// </summary>
        private bool existsIntercambioArtCab(Int64 contador)
        {
            try
            {
                IntArtDataBase intDB = new IntArtDataBase(this.dataBaseAccess);

                intDB.setINTCOD(contador);

                // exists() answers only for the header table; article lines are checked separately
                // through IntArt1DataBase in existsIntercambioArticulo.
                return intDB.exists();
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
        /// Overwrites the header row from the header-level fields of a line object. It has no
        /// transaction of its own and relies on updateIntercambioArticulo, its caller, for begin,
        /// commit and rollback.
        /// </summary>
        private void updateIntercambioArtCab(IntercambioArticulo intercambiosDet)
        {
            try
            {
                // The header key is the line's Contador, so every line of the same exchange maps
                // to the same header row.
                IntArtDataBase itc = objectToObjectDataBaseCab(intercambiosDet);
                itc.update();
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
        /// Inserts the header row built from a line object, with no transaction of its own; both
        /// callers invoke it only after existsIntercambioArtCab reports no header for that counter.
        /// </summary>
        private void writeIntercambioArtCab(IntercambioArticulo intercambiosDet)
        {
            try
            {
                IntArtDataBase itc = objectToObjectDataBaseCab(intercambiosDet);
                itc.write();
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
        /// Copies each header column into a new IntercambioArtCab. The columns mirror those set by
        /// objectToObjectDataBaseCab, but the source here is the header-only record, which carries
        /// no article code, units, cost price or invoice references.
        /// </summary>
        private IntercambioArtCab objectDataBaseToObject(IntArtDataBase intArtDataBase)
        {
            IntercambioArtCab intercambiosDet = new IntercambioArtCab();

            // Contador comes from INTCOD, the column that existsIntercambioArtCab and
            // objectToObjectDataBaseCab use to identify the header.
            intercambiosDet.Contador = intArtDataBase.getINTCOD();
            intercambiosDet.CodEmpresa = intArtDataBase.getINTEMP();
            intercambiosDet.FechaIntercambio = intArtDataBase.getINTFEC();
            intercambiosDet.ObraOrigen = intArtDataBase.getIOOBRCOD();
            intercambiosDet.PresupuestoOrigen = intArtDataBase.getIOTPRECOD();
            intercambiosDet.CapituloOrigen = intArtDataBase.getIOCAPCOD();
            intercambiosDet.ContratoOrigen = intArtDataBase.getIODESCON();
            intercambiosDet.DescompuestoOrigen = intArtDataBase.getIODESCOD();
            intercambiosDet.ObraDestino = intArtDataBase.getIDOBRCOD();
            intercambiosDet.PresupuestoDestino = intArtDataBase.getIDTPRECOD();
            intercambiosDet.CapituloDestino = intArtDataBase.getIDCAPCOD();
            intercambiosDet.ContratoDestino = intArtDataBase.getIDDESCON();
            intercambiosDet.DescompuestoDestino = intArtDataBase.getIDDESCOD();
            // The average purchase price is kept on the header as INTPMC and is also repeated on
            // each line as LIINTPMC.
            intercambiosDet.PrecioMedioCompra = intArtDataBase.getINTPMC();
            intercambiosDet.CCostos1Origen = intArtDataBase.getIOAD1();
            intercambiosDet.CCostos2Origen = intArtDataBase.getIOAD2();
            intercambiosDet.CCostos3Origen = intArtDataBase.getIOAD3();
            intercambiosDet.CCostos4Origen = intArtDataBase.getIOAD4();
            intercambiosDet.CCostos1Destino = intArtDataBase.getIDAD1();
            intercambiosDet.CCostos2Destino = intArtDataBase.getIDAD2();
            intercambiosDet.CCostos3Destino = intArtDataBase.getIDAD3();
            intercambiosDet.CCostos4Destino = intArtDataBase.getIDAD4();
            intercambiosDet.CentroOrigen = intArtDataBase.getIOCOSTO();
            intercambiosDet.CentroDestino = intArtDataBase.getIDCOSTO();
            intercambiosDet.ObraZon1Ori = intArtDataBase.getIOZ1();
            intercambiosDet.ObraZon1Des = intArtDataBase.getIDZ1();
            intercambiosDet.CtaLineaOrigen = intArtDataBase.getIOCTA1();
            intercambiosDet.CtaLineaDestino = intArtDataBase.getIDCTA1();
            intercambiosDet.InmoviOrigen = intArtDataBase.getIOINMO();
            intercambiosDet.InmoviDestino = intArtDataBase.getIDINMO();
            intercambiosDet.RepConsumoOri = intArtDataBase.getIORECON();
            intercambiosDet.RepConsumoDes = intArtDataBase.getIDRECON();
            intercambiosDet.PromocionOri = intArtDataBase.getIOPROM();
            intercambiosDet.PresupuestoOri = intArtDataBase.getIOPRE();
            intercambiosDet.PartidaOri = intArtDataBase.getIOPAR();
            intercambiosDet.SubPartidaOri = intArtDataBase.getIOSUB();
            intercambiosDet.PromocionDes = intArtDataBase.getIDPROM();
            intercambiosDet.PresupuestoDes = intArtDataBase.getIDPRE();
            intercambiosDet.PartidaDes = intArtDataBase.getIDPAR();
            intercambiosDet.SubPartidaDes = intArtDataBase.getIDSUB();
            intercambiosDet.CodProductoOri = intArtDataBase.getIOALQPRO();
            intercambiosDet.CodProductoDes = intArtDataBase.getIDALQPRO();
            intercambiosDet.DescCCostosOri = intArtDataBase.getIODESCOS();
            intercambiosDet.DescCCostosDes = intArtDataBase.getIDDESCOS();
            intercambiosDet.ObraZon2Ori = intArtDataBase.getIOZ2();
            intercambiosDet.ObraZon3Ori = intArtDataBase.getIOZ3();
            intercambiosDet.ObraZon4Ori = intArtDataBase.getIOZ4();
            intercambiosDet.ObraZon2Des = intArtDataBase.getIDZ2();
            intercambiosDet.ObraZon3Des = intArtDataBase.getIDZ3();
            intercambiosDet.CtaPropInquilOri = intArtDataBase.getIOINQ();
            intercambiosDet.CtaPropInquilDes = intArtDataBase.getIDINQ();
            intercambiosDet.ObraZon4Des = intArtDataBase.getIDZ4();
            intercambiosDet.DenEmpresa = intArtDataBase.getINTDEN();
            intercambiosDet.CodUnitarioOri = intArtDataBase.getIOUCOD();
            intercambiosDet.CodUnitarioDes = intArtDataBase.getIDUCOD();
            intercambiosDet.N1GEstructuraOri = intArtDataBase.getIOGE1();
            intercambiosDet.N2GEstructuraOri = intArtDataBase.getIOGE2();
            intercambiosDet.N3GEstructuraOri = intArtDataBase.getIOGE3();
            intercambiosDet.N4GEstructuraOri = intArtDataBase.getIOGE4();
            intercambiosDet.N5GEstructuraOri = intArtDataBase.getIOGE5();
            intercambiosDet.N1GEstructuraDes = intArtDataBase.getIDGE1();
            intercambiosDet.N2GEstructuraDes = intArtDataBase.getIDGE2();
            intercambiosDet.N3GEstructuraDes = intArtDataBase.getIDGE3();
            intercambiosDet.N4GEstructuraDes = intArtDataBase.getIDGE4();
            intercambiosDet.N5GEstructuraDes = intArtDataBase.getIDGE5();
            intercambiosDet.GPCategoriaOri = intArtDataBase.getIOGP();
            intercambiosDet.GPCategoriaDes = intArtDataBase.getIDGP();
            intercambiosDet.CodGastoOrigen = intArtDataBase.getIOCODG();
            intercambiosDet.DescripGastoOri = intArtDataBase.getIODESG();
            intercambiosDet.CodGastoDestino = intArtDataBase.getIDCODG();
            intercambiosDet.DescripGastoDestino = intArtDataBase.getIDDESG();
            intercambiosDet.GPTrabajadorOri = intArtDataBase.getIOGPT();
            intercambiosDet.GPTrabajadorDes = intArtDataBase.getIDGPT();
            intercambiosDet.CodAlmacenObra = intArtDataBase.getINTOBRCOD();
            intercambiosDet.FechaCon = intArtDataBase.getINTFECCON();
            intercambiosDet.OriEmp = intArtDataBase.getIOEMP();
            intercambiosDet.DesEmp = intArtDataBase.getIDEMP();
            intercambiosDet.OriAsiNum = intArtDataBase.getIOASINRO();
            intercambiosDet.DesAsiNum = intArtDataBase.getIDASINRO();
            intercambiosDet.OriEje = intArtDataBase.getIOEJE();
            intercambiosDet.DesEje = intArtDataBase.getIDEJE();
            intercambiosDet.FechaCD = intArtDataBase.getINTFECCD();

            // The state is set after all the assignments, so the result ends up marked Unmodified
            // however the property setters above affect it.
            intercambiosDet.PersistenceState = PersistenceStateEnum.Unmodified;

            return intercambiosDet;
        }

        /// <summary>
        /// Builds a header record from a line object, taking only the header-level fields; article
        /// code, units, prices and invoice references stay on the line record. Both
        /// updateIntercambioArtCab and writeIntercambioArtCab go through here, so a new header
        /// column needs its setter here and its getter in the header read mapping.
        /// </summary>
        private IntArtDataBase objectToObjectDataBaseCab(IntercambioArticulo intercambiosDet)
        {
            IntArtDataBase intDB = new IntArtDataBase(this.dataBaseAccess);

            // INTCOD is the only field set before exists() in existsIntercambioArtCab, so it acts
            // as the header lookup key; the remaining setters fill data columns.
            intDB.setINTCOD(intercambiosDet.Contador);
            intDB.setINTEMP(intercambiosDet.CodEmpresa);
            intDB.setINTFEC(intercambiosDet.FechaIntercambio);
            intDB.setIOOBRCOD(intercambiosDet.ObraOrigen);
            intDB.setIOTPRECOD(intercambiosDet.PresupuestoOrigen);
            intDB.setIOCAPCOD(intercambiosDet.CapituloOrigen);
            intDB.setIODESCON(intercambiosDet.ContratoOrigen);
            intDB.setIODESCOD(intercambiosDet.DescompuestoOrigen);
            intDB.setIDOBRCOD(intercambiosDet.ObraDestino);
            intDB.setIDTPRECOD(intercambiosDet.PresupuestoDestino);
            intDB.setIDCAPCOD(intercambiosDet.CapituloDestino);
            intDB.setIDDESCON(intercambiosDet.ContratoDestino);
            intDB.setIDDESCOD(intercambiosDet.DescompuestoDestino);
            intDB.setINTPMC(intercambiosDet.PrecioMedioCompra);
            intDB.setIOAD1(intercambiosDet.CCostos1Origen);
            intDB.setIOAD2(intercambiosDet.CCostos2Origen);
            intDB.setIOAD3(intercambiosDet.CCostos3Origen);
            intDB.setIOAD4(intercambiosDet.CCostos4Origen);
            intDB.setIDAD1(intercambiosDet.CCostos1Destino);
            intDB.setIDAD2(intercambiosDet.CCostos2Destino);
            intDB.setIDAD3(intercambiosDet.CCostos3Destino);
            intDB.setIDAD4(intercambiosDet.CCostos4Destino);
            intDB.setIOCOSTO(intercambiosDet.CentroOrigen);
            intDB.setIDCOSTO(intercambiosDet.CentroDestino);
            intDB.setIOZ1(intercambiosDet.ObraZon1Ori);
            intDB.setIDZ1(intercambiosDet.ObraZon1Des);
            intDB.setIOCTA1(intercambiosDet.CtaLineaOrigen);
            intDB.setIDCTA1(intercambiosDet.CtaLineaDestino);
            intDB.setIOINMO(intercambiosDet.InmoviOrigen);
            intDB.setIDINMO(intercambiosDet.InmoviDestino);
            intDB.setIORECON(intercambiosDet.RepConsumoOri);
            intDB.setIDRECON(intercambiosDet.RepConsumoDes);
            intDB.setIOPROM(intercambiosDet.PromocionOri);
            intDB.setIOPRE(intercambiosDet.PresupuestoOri);
            intDB.setIOPAR(intercambiosDet.PartidaOri);
            intDB.setIOSUB(intercambiosDet.SubPartidaOri);
            intDB.setIDPROM(intercambiosDet.PromocionDes);
            intDB.setIDPRE(intercambiosDet.PresupuestoDes);
            intDB.setIDPAR(intercambiosDet.PartidaDes);
            intDB.setIDSUB(intercambiosDet.SubPartidaDes);
            intDB.setIOALQPRO(intercambiosDet.CodProductoOri);
            intDB.setIDALQPRO(intercambiosDet.CodProductoDes);
            intDB.setIODESCOS(intercambiosDet.DescCCostosOri);
            intDB.setIDDESCOS(intercambiosDet.DescCCostosDes);
            intDB.setIOZ2(intercambiosDet.ObraZon2Ori);
            intDB.setIOZ3(intercambiosDet.ObraZon3Ori);
            intDB.setIOZ4(intercambiosDet.ObraZon4Ori);
            intDB.setIDZ2(intercambiosDet.ObraZon2Des);
            intDB.setIDZ3(intercambiosDet.ObraZon3Des);
            intDB.setIOINQ(intercambiosDet.CtaPropInquilOri);
            intDB.setIDINQ(intercambiosDet.CtaPropInquilDes);
            intDB.setIDZ4(intercambiosDet.ObraZon4Des);
            intDB.setINTDEN(intercambiosDet.DenEmpresa);
            intDB.setIOGE1(intercambiosDet.N1GEstructuraOri);
            intDB.setIOGE2(intercambiosDet.N2GEstructuraOri);
            intDB.setIOGE3(intercambiosDet.N3GEstructuraOri);
            intDB.setIOGE4(intercambiosDet.N4GEstructuraOri);
            intDB.setIOGE5(intercambiosDet.N5GEstructuraOri);
            intDB.setIDGE1(intercambiosDet.N1GEstructuraDes);
            intDB.setIDGE2(intercambiosDet.N2GEstructuraDes);
            intDB.setIDGE3(intercambiosDet.N3GEstructuraDes);
            intDB.setIDGE4(intercambiosDet.N4GEstructuraDes);
            intDB.setIDGE5(intercambiosDet.N5GEstructuraDes);
            intDB.setIOGP(intercambiosDet.GPCategoriaOri);
            intDB.setIDGP(intercambiosDet.GPCategoriaDes);
            intDB.setIOCODG(intercambiosDet.CodGastoOrigen);
            intDB.setIODESG(intercambiosDet.DescripGastoOri);
            intDB.setIDCODG(intercambiosDet.CodGastoDestino);
            intDB.setIDDESG(intercambiosDet.DescripGastoDestino);
            intDB.setIOUCOD(intercambiosDet.CodUnitarioOri);
            intDB.setIDUCOD(intercambiosDet.CodUnitarioDes);
            intDB.setIOGPT(intercambiosDet.GPTrabajadorOri);
            intDB.setIDGPT(intercambiosDet.GPTrabajadorDes);
            intDB.setINTOBRCOD(intercambiosDet.CodAlmacenObra);
            intDB.setINTFECCON(intercambiosDet.FechaCon);
            intDB.setIOEMP(intercambiosDet.OriEmp);
            intDB.setIDEMP(intercambiosDet.DesEmp);
            intDB.setIOASINRO(intercambiosDet.OriAsiNum);
            intDB.setIDASINRO(intercambiosDet.DesAsiNum);
            intDB.setIOEJE(intercambiosDet.OriEje);
            intDB.setIDEJE(intercambiosDet.DesEje);
            intDB.setINTFECCD(intercambiosDet.FechaCD);

            return intDB;
        }




        /// <summary>Crear un nuevo IntercambioArticulo</summary>
        /// <returns>IntercambioArticulo</returns>
        public IntercambioArticulo createIntercambioArticulo()
        {
            // Returns a blank line object; nothing touches persistence until one of the write
            // methods is called with it.
            return new IntercambioArticulo();
        }

        /// <summary>Comprobar si existe un determinado IntercambioArticulo en la persistencia</summary>
        /// <param name="contador">contador del intercambio a comprobar</param>
        /// <param name="codArticulo">Claves principales del IntercambioArticulo</param>
        /// <returns>true si el IntercambioArticulo existe en la persistencia o false en caso contrario</returns> 
        public bool existsIntercambioArticulo(Int64 contador, string codArticulo)
        {
            try
            {
                // Lines are looked up by the pair counter plus article code; for example (15,
                // "A01") and (15, "B02") are two separate lines of exchange 15.
                IntArt1DataBase intDB = new IntArt1DataBase(this.dataBaseAccess);

                intDB.setINTCOD(contador);
                intDB.setLIARTCOD(codArticulo);

                // No transaction is begun here, so lockIntercambioArticulo can call this after
                // rolling back its own transaction.
                return intDB.exists();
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

        /// <summary>Recuperar un IntercambioArticulo en base al identificador</summary>
        /// <param name="contador">Identificador del Intercambio</param>        
        /// <param name="codArticulo">Identificador de Articulo</param>
        /// <returns>El IntercambioArticulo encontrado</returns>
        public IntercambioArticulo readIntercambioArticulo(Int64 contador, string codArticulo)
        {
            try
            {
                IntArt1DataBase intDB = new IntArt1DataBase(this.dataBaseAccess);

                intDB.setINTCOD(contador);
                intDB.setLIARTCOD(codArticulo);                
               
                // A missing row yields null instead of an exception, so callers must test the
                // result before using it.
                if (!intDB.read())
                {
                    return null;
                }

                // The mapped object comes back marked Unmodified, matching the stored row.
                IntercambioArticulo intercambiosDet = objectDataBaseToObject(intDB);

                return intercambiosDet;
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

        /// <summary>Comprobar si un detalle es válido</summary>
        /// <param name="intercambiosDet">detalle a comprobar</param>
        /// <returns>true si el detalle es válido, false en caso contrario</returns> 
        public bool isValidIntercambioArticulo(IntercambioArticulo intercambiosDet)
        {            
            // Delegates entirely to the object's own IsValid; a null argument throws
            // NullReferenceException here, outside any try block.
            return intercambiosDet.IsValid();
        }

        /// <summary>Actualizar IntercambioArticulo en la persistencia</summary>
        /// <param name="intercambiosDet">IntercambioArticulo</param>
        public void updateIntercambioArticulo(IntercambioArticulo intercambiosDet)
        {
            // Only IsValid is checked on update; the company and article checks in
            // ValidarIntercambio run only on the write path.
            if (isValidIntercambioArticulo(intercambiosDet))
            {
                try
                {
                    // The header and line updates share one transaction, so they commit or roll
                    // back together.
                    getInstance().beginTransaction();

                    // The header row is rewritten from this line's header-level fields, so the
                    // header takes this line's values for the fields shared across the exchange.
                    updateIntercambioArtCab(intercambiosDet);

                    IntArt1DataBase intDB = objectToObjectDataBase(intercambiosDet);                    

                    // The line update runs after the header update; if it fails, the header change
                    // is rolled back with it.
                    intDB.update();

                    getInstance().commitTransaction();

                    // The state is cleared only after a successful commit; on failure the
                    // exception skips this line and the object keeps its previous state.
                    intercambiosDet.PersistenceState = PersistenceStateEnum.Unmodified;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();

                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();

                    throw new OrathorException(ex.Message, ex);
                }
            }
            else
            {
                // Invalid objects raise an OrathorException with no message, and no transaction is
                // opened.
                throw new OrathorException();
            }
        }

        /// <summary>Escribir IntercambioArticulo en la persistencia</summary>
        /// <param name="intercambiosDet">IntercambioArticulo</param>
        public void writeIntercambioArticulo(IntercambioArticulo intercambiosDet)
        {
            // The && short-circuits, so ValidarIntercambio, which may read obra or cost centre
            // data, runs only for objects that already pass IsValid.
            if (isValidIntercambioArticulo(intercambiosDet) && ValidarIntercambio(intercambiosDet))
            {
                try
                {
                    getInstance().beginTransaction();

                    // The header is inserted only when no header exists yet for this counter;
                    // later lines of the same exchange skip this step, so their header-level
                    // fields do not overwrite the stored header on write.
                    if (!existsIntercambioArtCab(intercambiosDet.Contador))
                    {
                        writeIntercambioArtCab(intercambiosDet);
                    }

                    IntArt1DataBase intDB = objectToObjectDataBase(intercambiosDet);

                    // The line insert follows the header insert, so within the transaction the
                    // header already exists when its line is written.
                    intDB.write();

                    getInstance().commitTransaction();

                    intercambiosDet.PersistenceState = PersistenceStateEnum.Unmodified;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();

                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();

                    throw new OrathorException(ex.Message, ex);
                }
            }
            else
            {
                // Objects rejected by either check raise OrathorException before any transaction
                // begins.
                throw new OrathorException();
            }
        }

        /// <summary>Escribir IntercambioArticulo en la persistencia</summary>
        /// <param name="intercambiosDet">IntercambioArticulo</param>
        public void writeInternalIntercambioArticulo(IntercambioArticulo intercambiosDet)
        {
            // Performs the same header-then-line write as writeIntercambioArticulo, but with no
            // validation and no begin, commit or rollback. Transaction control rests entirely with
            // the caller, which must roll back itself when this throws.
            try
            {
                if (!existsIntercambioArtCab(intercambiosDet.Contador))
                {
                    writeIntercambioArtCab(intercambiosDet);
                }

                IntArt1DataBase intDB = objectToObjectDataBase(intercambiosDet);

                // Unlike writeIntercambioArticulo, this method does not reset the object's
                // PersistenceState after writing.
                intDB.write();
            }
            catch (PersistenceException pe)
            {                

                // Errors are wrapped again without any rollback, so the caller's transaction is
                // left exactly as it is.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {                

                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Applies write-time rules beyond IsValid. A line that names both an origin and a
        /// destination centre together with a company is rejected outright. Otherwise, an origin of
        /// "OB" or "CC" requires the article to exist in the company of the origin obra or cost
        /// centre. Trim is called on CentroOrigen, CentroDestino and CodEmpresa, so these are
        /// expected to be non-null.
        /// </summary>
        private bool ValidarIntercambio(IntercambioArticulo inter)
        {
            string validacion = string.Empty;                                

            // Example: CentroOrigen "CC", CentroDestino "OB" and CodEmpresa "01" returns false
            // here, while CentroOrigen "OB", a blank CentroDestino and CodEmpresa "01" passes on
            // to the origin checks below.
            if ((!inter.CentroOrigen.Trim().Equals(string.Empty) && 
                !inter.CentroDestino.Trim().Equals(string.Empty)) &&
                (!inter.CodEmpresa.Trim().Equals(string.Empty)))
            {
                return false;
            }

            if ((inter.CentroOrigen.Trim().Equals(string.Empty) && 
                !inter.CentroDestino.Trim().Equals(string.Empty)) &&
                (!inter.CodEmpresa.Trim().Equals(string.Empty)))
            {
                validacion = string.Empty;
            }

            if ((!inter.CentroOrigen.Trim().Equals(string.Empty) && 
                inter.CentroDestino.Trim().Equals(string.Empty)) &&
                (!inter.CodEmpresa.Trim().Equals(string.Empty)))
            {
                validacion = string.Empty;
            }

            // The comparison is exact, untrimmed and case-sensitive, unlike the blank checks
            // above, so an origin of "OB " with a trailing space does not match.
            if (inter.CentroOrigen.Equals("OB"))
            {
                // If the origin obra is not found, the check is skipped and the line passes. A
                // line is rejected only when the obra is found and its company lacks the article,
                // for example an obra of company "02" whose article list has no CodArticulo.
                ObraOrathor oOrigen = getInstance().readObraOrathor(inter.ObraOrigen);

                if ((oOrigen != null) && (!getInstance().existsArticulo(oOrigen.Empresa, inter.CodArticulo)))
                {
                    return false;
                }
            }

            if (inter.CentroOrigen.Equals("CC"))
            {
                // The cost centre is looked up by CCostos1Origen alone; levels 2 to 4 are not
                // consulted, and a missing cost centre again lets the line pass.
                CentroCostos ccOrigen = getInstance().readCentroCostos(inter.CCostos1Origen);
                if ((ccOrigen != null) && (!getInstance().existsArticulo(ccOrigen.Empresa, inter.CodArticulo)))
                {
                    return false;
                }
            }

            // This is reached when the origin is neither "OB" nor "CC", when the article exists in
            // the origin's company, or when the origin record was not found.
            return true;
        }

        /// <summary>Borrar un determinado IntercambioArticulo de la persistencia</summary>
        /// <param name="contador">contador del intercambio a borrar</param>
        /// <param name="codArticulo">Identificador de Articulo</param>
        public void deleteIntercambioArticulo(Int64 contador, string codArticulo)
        {
            try
            {
                // Only the line record is deleted; nothing in this method touches the header row
                // for the counter.
                getInstance().beginTransaction();

                IntArt1DataBase intDB = new IntArt1DataBase(this.dataBaseAccess);

                intDB.setINTCOD(contador);
                intDB.setLIARTCOD(codArticulo);

                intDB.delete();

                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();

                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();

                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>Borrar el IntercambioArticulo de la persistencia</summary>
        /// <param name="intercambiosDet">IntercambioArticulo a borrar</param>
        public void deleteIntercambioArticulo(IntercambioArticulo intercambiosDet)
        {
            // The object is flagged deleted only after the delete has committed; if the delete
            // throws, setDeleted is never reached.
            deleteIntercambioArticulo(intercambiosDet.Contador, intercambiosDet.CodArticulo);

            intercambiosDet.setDeleted();
        }

        /// <summary>Bloquear el IntercambioArticulo de la persistencia</summary>
        /// <param name="intercambiosDet">IntercambioArticulo a bloquear</param>
        /// <param name="bUpdate">Indica si se quieren actualizar los datos mostrados por pantalla con los de la base de datos</param>
        /// <returns>Resultado del bloqueo</returns>
        public LockingResult lockIntercambioArticulo(IntercambioArticulo intercambiosDet, bool bUpdate)
        {
            LockingResult result = LockingResult.UnknownError;

            try
            {
                // When Ok is returned, the transaction begun here is still open; this method does
                // not commit it on the success path.
                getInstance().beginTransaction();

                // The record is filled from the whole business object, but its Contador and
                // CodArticulo are the line key that identifies which row is locked.
                IntArt1DataBase intDB = objectToObjectDataBase(intercambiosDet);

                if (!intDB.Lock())
                {
                    // The method rolls back first, then checks existence to tell a row that exists
                    // but could not be locked (UsedError) from one that no longer exists
                    // (DeletedError).
                    getInstance().rollbackTransaction();

                    // existsIntercambioArticulo can itself throw OrathorException, which the
                    // OrathorException catch below then handles.
                    if (existsIntercambioArticulo(intercambiosDet.Contador, intercambiosDet.CodArticulo))
                    {
                        result = LockingResult.UsedError;
                    }
                    else
                    {
                        result = LockingResult.DeletedError;
                    }

                    return result;
                }
                
                IntercambioArticulo auxintercambiosDet = objectDataBaseToObject(intDB);
                if (bUpdate)
                {
                    intercambiosDet = auxintercambiosDet;
                }

                result = LockingResult.Ok;
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();

                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();

                // ORA-00054 is Oracle's resource-busy error for a row locked by another session,
                // so it becomes UsedError and is returned below instead of being thrown.
                if (oe.Message.Contains("ORA-00054"))
                {
                    result = LockingResult.UsedError;
                }
                else
                {
                    // Any other OrathorException, for example one from existsIntercambioArticulo,
                    // is rethrown after the rollback.
                    throw new OrathorException(oe.Message, oe);
                }
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();

                throw new OrathorException(ex.Message, ex);
            }

            // Reached with Ok after a successful lock, or with UsedError after ORA-00054.
            return result;
        }

        /// <summary>Recuperar los IntercambioArticulo cuya descripción o código concuerden con la descripción de búsqueda o contador de intercambio</summary>
        /// <param name="searchText">parámetro de búsqueda</param>
        /// <param name="rows">número máximo de filas a recuperar</param>
        /// <returns>Los IntercambioArticulo encontrados</returns>
        public BusinessContainer<IntercambioArticulo> readIntercambioArticulo(string searchText, int rows)
        {
            try
            {
                // searchText and rows are passed unchanged to the container's readByDesc; this
                // method only converts the rows it returns.
                IntArt1DataBaseContainer conDB = new IntArt1DataBaseContainer(this.dataBaseAccess);

                conDB.readByDesc(searchText, rows);

                BusinessContainer<IntercambioArticulo> conBusiness = new BusinessContainer<IntercambioArticulo>();

                foreach (IntArt1DataBase intDB in conDB)
                {
                    // Rows are mapped in the order the container yields them, and each one arrives
                    // marked Unmodified.
                    conBusiness.Add(objectDataBaseToObject(intDB));
                }
                return conBusiness;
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

        /// <summary>Obtener los intercambios cuyo Obra Origen sean la indicada en parámetros</summary>
        /// <param name="sObrCod">Código de Obra</param>
        /// <param name="TPreCod">Código de Presupuesto</param>
        /// <param name="sCapCod">Código de Capítulo</param>
        /// <param name="sDesCod">Código de Descompuesto</param>
        /// <param name="fechaIni">Rango de fechas de búsqueda</param>
        /// <param name="fechaFin">Rango de fechas de búsqueda</param>
        /// <param name="tipoCosto">Tipo de costo</param>
        /// <returns>Los IntercambioArticulo encontrados</returns>
        public BusinessContainer<IntercambioArticulo> readIntercambioArticuloObraOrigen(
            string sObrCod
            ,string TPreCod
            ,string sCapCod
            ,string sDesCod
            ,DateTime fechaIni
            ,DateTime fechaFin
            ,string tipoCosto)
        {
            try
            {
                // The filter values go unchanged to the container query; this method only maps the
                // rows, and an empty result gives an empty container, not null.
                IntArt1DataBaseContainer conDB = new IntArt1DataBaseContainer(this.dataBaseAccess);

                conDB.readIntercambiosObraOrigen(sObrCod,TPreCod,sCapCod,
                    sDesCod,fechaIni,fechaFin,tipoCosto);

                BusinessContainer<IntercambioArticulo> conBusiness = new BusinessContainer<IntercambioArticulo>();

                foreach (IntArt1DataBase intDB in conDB)
                {
                    conBusiness.Add(objectDataBaseToObject(intDB));
                }
                return conBusiness;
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

        /// <summary>Obtener los intercambios cuyo Obra Destino sean la indicada en parámetros</summary>
        /// <param name="sObrCod">Código de Obra</param>
        /// <param name="TPreCod">Código de Presupuesto</param>
        /// <param name="sCapCod">Código de Capítulo</param>
        /// <param name="sDesCod">Código de Descompuesto</param>
        /// <param name="fechaIni">Rango de fechas de búsqueda</param>
        /// <param name="fechaFin">Rango de fechas de búsqueda</param>
        /// <param name="tipoCosto">Tipo de costo</param>
        /// <returns>Los IntercambioArticulo encontrados</returns>
        public BusinessContainer<IntercambioArticulo> readIntercambioArticuloObraDestino(
            string sObrCod
            ,string TPreCod
            ,string sCapCod
            ,string sDesCod
            ,DateTime fechaIni
            ,DateTime fechaFin
            ,string tipoCosto)
        {
            try
            {
                IntArt1DataBaseContainer conDB = new IntArt1DataBaseContainer(this.dataBaseAccess);

                // This uses the same mapping as the origin query, with the container's
                // destination-side query.
                conDB.readIntercambiosObraDestino(sObrCod, TPreCod, sCapCod,
                    sDesCod, fechaIni, fechaFin, tipoCosto);

                BusinessContainer<IntercambioArticulo> conBusiness = new BusinessContainer<IntercambioArticulo>();

                foreach (IntArt1DataBase intDB in conDB)
                {
                    conBusiness.Add(objectDataBaseToObject(intDB));
                }
                return conBusiness;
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

        /// <summary>Obtenemos el coste de los intercambios de EntradaSalida tomando como principal la Obra indicada</summary>
        /// <param name="sObrCod">Código de Obra</param>
        /// <param name="TPreCod">Código de Presupuesto</param>
        /// <param name="fechaIni">Rango de fechas de búsqueda</param>
        /// <param name="fechaFin">Rango de fechas de búsqueda</param>
        /// <param name="tipoCosto">Aplica el tipo de costo para que sea tomado como principal en base a este</param>
        /// <returns>Coste de los intercambios EntradaSalida</returns>
        public decimal readCostoIntercambiosObra(
            string sObrCod
            ,string TPreCod
            ,DateTime fechaIni
            ,DateTime fechaFin
            ,string tipoCosto)
        {          
            // Starts at zero and adds two independent totals; for example, 1200.50 from exchanges
            // plus 300.00 from material transfers returns 1500.50.
            decimal result = 0;
            
            try
            {
                IntArt1DataBaseContainer conDB = new IntArt1DataBaseContainer(this.dataBaseAccess);
                result = conDB.readCostoIntercambiosObra(sObrCod,TPreCod,fechaIni,fechaFin,tipoCosto);

                TraspasosMaterialesDataBaseContainer tmdbc = new TraspasosMaterialesDataBaseContainer(this.dataBaseAccess);
                // Material transfers for the same project, budget, dates and cost type are added
                // on top. The two reads are separate queries with no transaction around them.
                result += tmdbc.readCostoTraspasosMaterialesProyecto(sObrCod, TPreCod, fechaIni, fechaFin, tipoCosto);
                return result;
            }
            catch (PersistenceException pe)
            {
                // A failure in either read discards both totals, so no partial sum is returned.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }            
        }

        /// <summary>
        /// Computes a net cost over the date range for the codes codN1 and codN2. Destination rows
        /// add units times cost price, and origin rows subtract it. For example, destination rows
        /// 10×5.00 and 2×3.00 give 56.00, and an origin row of 4×5.00 takes off 20.00, leaving
        /// 36.00; the result can be negative. There is no try/catch here, so persistence errors
        /// reach the caller unwrapped rather than as OrathorException.
        /// </summary>
        public decimal getGastoEstructN2Intercambios(string codN1, string codN2, DateTime fechaIni, DateTime fechaFin)
        {
            decimal result = 0;

            IntArt1DataBaseContainer conDB1 = new IntArt1DataBaseContainer(this.dataBaseAccess);

            // This is the destination-side query; each row it returns increases the total.
            conDB1.readCostoEstructuraN2Destino(codN1, codN2, fechaIni, fechaFin);

            foreach (IntArt1DataBase intDB in conDB1)
            {
                result = result + (intDB.getLIARTUNI() * intDB.getLIARTPC());
            }

            IntArt1DataBaseContainer conDB2 = new IntArt1DataBaseContainer(this.dataBaseAccess);

            // This is the origin-side query with the same codes and dates, read into a separate
            // container; each row it returns is subtracted.
            conDB2.readCostoEstructuraN2Origen(codN1, codN2, fechaIni, fechaFin);

            foreach (IntArt1DataBase intDB in conDB2)
            {
                result = result - (intDB.getLIARTUNI() * intDB.getLIARTPC());
            }

            return result;

        }

        /// <summary>Recuperar la lista de IntercambioArticulo existentes en la persistencia</summary>
        /// <returns>Lista de IntercambioArticulo existentes</returns>
        public string[][] getKeysIntercambioArticulo()
        {
            try
            {
                IntArt1DataBaseContainer conDB = new IntArt1DataBaseContainer(this.dataBaseAccess);

                // The array is sized from the container's Count after the read, so it has exactly
                // one slot per row returned.
                conDB.readByDesc(string.Empty, 0);

                string[][] result = new string[conDB.Count][];
                int i = 0;

                foreach (IntArt1DataBase intDB in conDB)
                {
                    string[] claves = new string[2];
                    // Each entry is {counter as text, article code}; for example, counter 15 with
                    // article "A01" gives {"15", "A01"}, the same pair that
                    // existsIntercambioArticulo and readIntercambioArticulo take as their key.
                    claves[0] = intDB.getINTCOD().ToString();
                    claves[1] = intDB.getLIARTCOD();

                    result[i] = claves;
                    i++;
                }

                // An empty read gives a zero-length array, not null.
                return result;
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
        /// Copies each line column into a new IntercambioArticulo. This includes the header-level
        /// fields the line keeps its own copy of, plus the article code, units, cost price, invoice
        /// references, and sales units and prices. The read, search and lock methods all use this
        /// overload, since they pass IntArt1DataBase records.
        /// </summary>
        private IntercambioArticulo objectDataBaseToObject(IntArt1DataBase intArt1DataBase)
        {
            IntercambioArticulo intercambiosDet = new IntercambioArticulo();

            intercambiosDet.Contador = intArt1DataBase.getINTCOD();
            // LIARTCOD comes back as CodArticulo, the second key part that
            // deleteIntercambioArticulo and lockIntercambioArticulo read from the object.
            intercambiosDet.CodArticulo = intArt1DataBase.getLIARTCOD();
            // UniArticulo and PrecCostoIntercambio come from LIARTUNI and LIARTPC, the two columns
            // that getGastoEstructN2Intercambios multiplies.
            intercambiosDet.UniArticulo = intArt1DataBase.getLIARTUNI();
            intercambiosDet.PrecCostoIntercambio = intArt1DataBase.getLIARTPC();
            intercambiosDet.EmpresaOrigenFac = intArt1DataBase.getLIOEFIM();
            intercambiosDet.SerieOrigenFac = intArt1DataBase.getLIOSFIM();
            intercambiosDet.NumOrigenFac = intArt1DataBase.getLIONFIM();
            intercambiosDet.EmpDestinoFac = intArt1DataBase.getLIDEFIM();
            intercambiosDet.SerieDestinoFac = intArt1DataBase.getLIDSFIM();
            intercambiosDet.NumDestinoFac = intArt1DataBase.getLIDNFIM();
            intercambiosDet.CodIntercambioOri = intArt1DataBase.getLIOINT();
            intercambiosDet.CodIntercambioDes = intArt1DataBase.getLIDINT();
            intercambiosDet.CodEmpresa = intArt1DataBase.getLIINTEMP();
            intercambiosDet.FechaIntercambio = intArt1DataBase.getLIINTFEC();
            intercambiosDet.ObraOrigen = intArt1DataBase.getLIIOOBR();
            intercambiosDet.PresupuestoOrigen = intArt1DataBase.getLIIOTPRE();
            intercambiosDet.CapituloOrigen = intArt1DataBase.getLIIOCAP();
            intercambiosDet.ContratoOrigen = intArt1DataBase.getLIIODCON();
            intercambiosDet.DescompuestoOrigen = intArt1DataBase.getLIIODCOD();
            intercambiosDet.ObraDestino = intArt1DataBase.getLIIDOBR();
            intercambiosDet.PresupuestoDestino = intArt1DataBase.getLIIDTPRE();
            intercambiosDet.CapituloDestino = intArt1DataBase.getLIIDCAP();
            intercambiosDet.ContratoDestino = intArt1DataBase.getLIIDDCON();
            intercambiosDet.DescompuestoDestino = intArt1DataBase.getLIIDDCOD();
            intercambiosDet.PrecioMedioCompra = intArt1DataBase.getLIINTPMC();
            intercambiosDet.CCostos1Origen = intArt1DataBase.getLIIOAD1();
            intercambiosDet.CCostos2Origen = intArt1DataBase.getLIIOAD2();
            intercambiosDet.CCostos3Origen = intArt1DataBase.getLIIOAD3();
            intercambiosDet.CCostos4Origen = intArt1DataBase.getLIIOAD4();
            intercambiosDet.CCostos1Destino = intArt1DataBase.getLIIDAD1();
            intercambiosDet.CCostos2Destino = intArt1DataBase.getLIIDAD2();
            intercambiosDet.CCostos3Destino = intArt1DataBase.getLIIDAD3();
            intercambiosDet.CCostos4Destino = intArt1DataBase.getLIIDAD4();
            intercambiosDet.CentroOrigen = intArt1DataBase.getLIIOCOST();
            intercambiosDet.CentroDestino = intArt1DataBase.getLIIDCOST();
            intercambiosDet.ObraZon1Ori = intArt1DataBase.getLIIOZ1();
            intercambiosDet.ObraZon1Des = intArt1DataBase.getLIIDZ1();
            intercambiosDet.CtaLineaOrigen = intArt1DataBase.getLIIOCTA1();
            intercambiosDet.CtaLineaDestino = intArt1DataBase.getLIIDCTA1();
            intercambiosDet.InmoviOrigen = intArt1DataBase.getLIIOINMO();
            intercambiosDet.InmoviDestino = intArt1DataBase.getLIIDINMO();
            intercambiosDet.RepConsumoOri = intArt1DataBase.getLIIORECO();
            intercambiosDet.RepConsumoDes = intArt1DataBase.getLIIDRECO();
            intercambiosDet.PromocionOri = intArt1DataBase.getLIIOPROM();
            intercambiosDet.PresupuestoOri = intArt1DataBase.getLIIOPRE();
            intercambiosDet.PartidaOri = intArt1DataBase.getLIIOPAR();
            intercambiosDet.SubPartidaOri = intArt1DataBase.getLIIOSUB();
            intercambiosDet.PromocionDes = intArt1DataBase.getLIIDPROM();
            intercambiosDet.PresupuestoDes = intArt1DataBase.getLIIDPRE();
            intercambiosDet.PartidaDes = intArt1DataBase.getLIIDPAR();
            intercambiosDet.SubPartidaDes = intArt1DataBase.getLIIDSUB();
            intercambiosDet.CodProductoOri = intArt1DataBase.getLIIOALQP();
            intercambiosDet.CodProductoDes = intArt1DataBase.getLIIDALQP();
            intercambiosDet.DescCCostosOri = intArt1DataBase.getLIIODESC();
            intercambiosDet.DescCCostosDes = intArt1DataBase.getLIIDDESC();
            intercambiosDet.ObraZon2Ori = intArt1DataBase.getLIIOZ2();
            intercambiosDet.ObraZon3Ori = intArt1DataBase.getLIIOZ3();
            intercambiosDet.ObraZon4Ori = intArt1DataBase.getLIIOZ4();
            intercambiosDet.ObraZon2Des = intArt1DataBase.getLIIDZ2();
            intercambiosDet.ObraZon3Des = intArt1DataBase.getLIIDZ3();
            intercambiosDet.CtaPropInquilOri = intArt1DataBase.getLIIOINQ();
            intercambiosDet.CtaPropInquilDes = intArt1DataBase.getLIIDINQ();
            intercambiosDet.ObraZon4Des = intArt1DataBase.getLIIDZ4();
            intercambiosDet.DenEmpresa = intArt1DataBase.getLIINTDEN();
            // The sales units and prices come in three pairs: overall, origin side and destination
            // side.
            intercambiosDet.UniVendidas = intArt1DataBase.getLIVUNI();
            intercambiosDet.PrecioVenta = intArt1DataBase.getLIVPRE();
            intercambiosDet.UniVendidasOri = intArt1DataBase.getLIOVUNI();
            intercambiosDet.PrecioVentaOri = intArt1DataBase.getLIOVPRE();
            intercambiosDet.UniVendidasDes = intArt1DataBase.getLIDVUNI();
            intercambiosDet.PrecioVentaDes = intArt1DataBase.getLIDVPRE();
            intercambiosDet.NumLineaImfraOri = intArt1DataBase.getLIOLFIM();
            intercambiosDet.NumLineaImfraDes = intArt1DataBase.getLIDLFIM();
            intercambiosDet.CodUnitarioOri = intArt1DataBase.getLIOUCOD();
            intercambiosDet.CodUnitarioDes = intArt1DataBase.getLIDUCOD();
            intercambiosDet.N1GEstructuraOri = intArt1DataBase.getLIOGE1();
            intercambiosDet.N2GEstructuraOri = intArt1DataBase.getLIOGE2();
            intercambiosDet.N3GEstructuraOri = intArt1DataBase.getLIOGE3();
            intercambiosDet.N4GEstructuraOri = intArt1DataBase.getLIOGE4();
            intercambiosDet.N5GEstructuraOri = intArt1DataBase.getLIOGE5();
            intercambiosDet.N1GEstructuraDes = intArt1DataBase.getLIDGE1();
            intercambiosDet.N2GEstructuraDes = intArt1DataBase.getLIDGE2();
            intercambiosDet.N3GEstructuraDes = intArt1DataBase.getLIDGE3();
            intercambiosDet.N4GEstructuraDes = intArt1DataBase.getLIDGE4();
            intercambiosDet.N5GEstructuraDes = intArt1DataBase.getLIDGE5();
            intercambiosDet.GPCategoriaOri = intArt1DataBase.getLIOGP();
            intercambiosDet.GPCategoriaDes = intArt1DataBase.getLIDGP();
            intercambiosDet.CodGastoOrigen = intArt1DataBase.getLIOCODG();
            intercambiosDet.DescripGastoOri = intArt1DataBase.getLIODESG();
            intercambiosDet.CodGastoDestino = intArt1DataBase.getLIDCODG();
            intercambiosDet.DescripGastoDestino = intArt1DataBase.getLIDDESG();
            intercambiosDet.GPTrabajadorOri = intArt1DataBase.getLIOGPT();
            intercambiosDet.GPTrabajadorDes = intArt1DataBase.getLIDGPT();
            intercambiosDet.CodAlmacenObra = intArt1DataBase.getLIINTOBRCO();
            intercambiosDet.FechaCon = intArt1DataBase.getLIINTFECCO();
            intercambiosDet.OriEmp = intArt1DataBase.getLIIOEMP();
            intercambiosDet.DesEmp = intArt1DataBase.getLIIDEMP();
            intercambiosDet.OriAsiNum = intArt1DataBase.getLIIOASINRO();
            intercambiosDet.DesAsiNum = intArt1DataBase.getLIIDASINRO();
            intercambiosDet.OriEje = intArt1DataBase.getLIIOEJE();
            intercambiosDet.DesEje = intArt1DataBase.getLIIDEJE();
            intercambiosDet.FechaCD = intArt1DataBase.getLIINTFECCD();

            // The state is set after every copy, so the object reports no pending changes.
            intercambiosDet.PersistenceState = PersistenceStateEnum.Unmodified;

            return intercambiosDet;
        }

        /// <summary>
        /// The inverse of the line read mapping, filling a new line record from the business
        /// object. Write, update and lock all go through it, so a new line column needs its setter
        /// here and its getter in objectDataBaseToObject.
        /// </summary>
        private IntArt1DataBase objectToObjectDataBase(IntercambioArticulo intercambiosDet)
        {
            IntArt1DataBase intDB = new IntArt1DataBase(this.dataBaseAccess);
            
            // INTCOD together with LIARTCOD forms the line key used by exists, read, delete and
            // lock.
            intDB.setINTCOD(intercambiosDet.Contador);
            intDB.setLIARTCOD(intercambiosDet.CodArticulo);
            // These two values feed the LIARTUNI × LIARTPC products summed in
            // getGastoEstructN2Intercambios, so the units and cost price stored here drive that
            // total.
            intDB.setLIARTUNI(intercambiosDet.UniArticulo);
            intDB.setLIARTPC(intercambiosDet.PrecCostoIntercambio); 
            intDB.setLIOEFIM(intercambiosDet.EmpresaOrigenFac);
            intDB.setLIOSFIM(intercambiosDet.SerieOrigenFac);
            intDB.setLIONFIM(intercambiosDet.NumOrigenFac);
            intDB.setLIDEFIM(intercambiosDet.EmpDestinoFac);
            intDB.setLIDSFIM(intercambiosDet.SerieDestinoFac);
            intDB.setLIDNFIM(intercambiosDet.NumDestinoFac);
            intDB.setLIOINT(intercambiosDet.CodIntercambioOri);
            intDB.setLIDINT(intercambiosDet.CodIntercambioDes);
            intDB.setLIINTEMP(intercambiosDet.CodEmpresa);
            intDB.setLIINTFEC(intercambiosDet.FechaIntercambio);
            intDB.setLIIOOBR(intercambiosDet.ObraOrigen);
            intDB.setLIIOTPRE(intercambiosDet.PresupuestoOrigen);
            intDB.setLIIOCAP(intercambiosDet.CapituloOrigen);
            intDB.setLIIODCON(intercambiosDet.ContratoOrigen);
            intDB.setLIIODCOD(intercambiosDet.DescompuestoOrigen);
            intDB.setLIIDOBR(intercambiosDet.ObraDestino);
            intDB.setLIIDTPRE(intercambiosDet.PresupuestoDestino);
            intDB.setLIIDCAP(intercambiosDet.CapituloDestino);
            intDB.setLIIDDCON(intercambiosDet.ContratoDestino);
            intDB.setLIIDDCOD(intercambiosDet.DescompuestoDestino);
            intDB.setLIINTPMC(intercambiosDet.PrecioMedioCompra);
            intDB.setLIIOAD1(intercambiosDet.CCostos1Origen);
            intDB.setLIIOAD2(intercambiosDet.CCostos2Origen);
            intDB.setLIIOAD3(intercambiosDet.CCostos3Origen);
            intDB.setLIIOAD4(intercambiosDet.CCostos4Origen);
            intDB.setLIIDAD1(intercambiosDet.CCostos1Destino);
            intDB.setLIIDAD2(intercambiosDet.CCostos2Destino);
            intDB.setLIIDAD3(intercambiosDet.CCostos3Destino);
            intDB.setLIIDAD4(intercambiosDet.CCostos4Destino);
            intDB.setLIIOCOST(intercambiosDet.CentroOrigen);
            intDB.setLIIDCOST(intercambiosDet.CentroDestino);
            intDB.setLIIOZ1(intercambiosDet.ObraZon1Ori);
            intDB.setLIIDZ1(intercambiosDet.ObraZon1Des);
            intDB.setLIIOCTA1(intercambiosDet.CtaLineaOrigen);
            intDB.setLIIDCTA1(intercambiosDet.CtaLineaDestino);
            intDB.setLIIOINMO(intercambiosDet.InmoviOrigen);
            intDB.setLIIDINMO(intercambiosDet.InmoviDestino);
            intDB.setLIIORECO(intercambiosDet.RepConsumoOri);
            intDB.setLIIDRECO(intercambiosDet.RepConsumoDes);
            intDB.setLIIOPROM(intercambiosDet.PromocionOri);
            intDB.setLIIOPRE(intercambiosDet.PresupuestoOri);
            intDB.setLIIOPAR(intercambiosDet.PartidaOri);
            intDB.setLIIOSUB(intercambiosDet.SubPartidaOri);
            intDB.setLIIDPROM(intercambiosDet.PromocionDes);
            intDB.setLIIDPRE(intercambiosDet.PresupuestoDes);
            intDB.setLIIDPAR(intercambiosDet.PartidaDes);
            intDB.setLIIDSUB(intercambiosDet.SubPartidaDes);
            intDB.setLIIOALQP(intercambiosDet.CodProductoOri);
            intDB.setLIIDALQP(intercambiosDet.CodProductoDes);
            intDB.setLIIODESC(intercambiosDet.DescCCostosOri);
            intDB.setLIIDDESC(intercambiosDet.DescCCostosDes);
            intDB.setLIIOZ2(intercambiosDet.ObraZon2Ori);
            intDB.setLIIOZ3(intercambiosDet.ObraZon3Ori);
            intDB.setLIIOZ4(intercambiosDet.ObraZon4Ori);
            intDB.setLIIDZ2(intercambiosDet.ObraZon2Des);
            intDB.setLIIDZ3(intercambiosDet.ObraZon3Des);
            intDB.setLIIOINQ(intercambiosDet.CtaPropInquilOri);
            intDB.setLIIDINQ(intercambiosDet.CtaPropInquilDes);
            intDB.setLIIDZ4(intercambiosDet.ObraZon4Des);
            intDB.setLIINTDEN(intercambiosDet.DenEmpresa);
            intDB.setLIVUNI(intercambiosDet.UniVendidas);
            intDB.setLIVPRE(intercambiosDet.PrecioVenta);
            intDB.setLIOVUNI(intercambiosDet.UniVendidasOri);
            intDB.setLIOVPRE(intercambiosDet.PrecioVentaOri);
            intDB.setLIDVUNI(intercambiosDet.UniVendidasDes);
            intDB.setLIDVPRE(intercambiosDet.PrecioVentaDes);
            intDB.setLIOLFIM(intercambiosDet.NumLineaImfraOri);           
            intDB.setLIOUCOD(intercambiosDet.CodUnitarioOri);
            intDB.setLIDUCOD(intercambiosDet.CodUnitarioDes);
            intDB.setLIOGE1(intercambiosDet.N1GEstructuraOri);
            intDB.setLIOGE2(intercambiosDet.N2GEstructuraOri);
            intDB.setLIOGE3(intercambiosDet.N3GEstructuraOri);
            intDB.setLIOGE4(intercambiosDet.N4GEstructuraOri);
            intDB.setLIOGE5(intercambiosDet.N5GEstructuraOri);
            intDB.setLIDGE1(intercambiosDet.N1GEstructuraDes);
            intDB.setLIDGE2(intercambiosDet.N2GEstructuraDes);
            intDB.setLIDGE3(intercambiosDet.N3GEstructuraDes);
            intDB.setLIDGE4(intercambiosDet.N4GEstructuraDes);
            intDB.setLIDGE5(intercambiosDet.N5GEstructuraDes);
            intDB.setLIOGP(intercambiosDet.GPCategoriaOri);
            intDB.setLIDGP(intercambiosDet.GPCategoriaDes);
            intDB.setLIOCODG(intercambiosDet.CodGastoOrigen);
            intDB.setLIODESG(intercambiosDet.DescripGastoOri);
            intDB.setLIDCODG(intercambiosDet.CodGastoDestino);
            intDB.setLIDDESG(intercambiosDet.DescripGastoDestino);
            intDB.setLIOGPT(intercambiosDet.GPTrabajadorOri);
            intDB.setLIDGPT(intercambiosDet.GPTrabajadorDes);
            intDB.setLIINTOBRCO(intercambiosDet.CodAlmacenObra);
            intDB.setLIINTFECCO(intercambiosDet.FechaCon);
            intDB.setLIIOEMP(intercambiosDet.OriEmp);
            intDB.setLIIDEMP(intercambiosDet.DesEmp);
            intDB.setLIIOASINRO(intercambiosDet.OriAsiNum);
            intDB.setLIIDASINRO(intercambiosDet.DesAsiNum);
            intDB.setLIIOEJE(intercambiosDet.OriEje);
            intDB.setLIIDEJE(intercambiosDet.DesEje);
            intDB.setLIINTFECCD(intercambiosDet.FechaCD);            

            // The record is returned unsaved; each caller decides whether to write, update or lock
            // it.
            return intDB;
        }


        /// <summary>Obtenemos un ArrayList con los intercambios de entrada salida para la
        /// impresión del informe de Intercambios de Entrada/Salida</summary>
        /// <param name="tipoCentroCostos">Origen o Destino</param>
        /// <param name="codCentroCostos">Código del CC</param>
        /// <param name="fechaIni">Rango de fechas</param>
        /// <param name="fechaFin">Rango de fechas</param>
        /// <param name="empresaCC">Empresa del CC</param>
        /// <returns>ArrayList con los intercambios de entrada salida para la
        /// impresión del informe de Intercambios de Entrada/Salida</returns>
        public ArrayList getIntercambiosEntradaSalida(string tipoCentroCostos,
            string codCentroCostos, DateTime fechaIni, DateTime fechaFin, string empresaCC)
        {
            try
            {
                // A tipoCentroCostos of "TT" selects the overload without a cost centre filter,
                // and codCentroCostos is not passed. Any other value goes to the query together
                // with the code. A null tipoCentroCostos throws inside the try and comes back
                // wrapped in OrathorException.
                IntArt1DataBaseContainer intDB = new IntArt1DataBaseContainer(this.dataBaseAccess);

                if (tipoCentroCostos.Equals("TT"))
                {
                    return intDB.readIntercambiosEntradaSalida(fechaIni, fechaFin, empresaCC);
                }
                else
                {
                    // The type and the code are passed together here, so codCentroCostos only
                    // takes effect when the type is not "TT".
                    return intDB.readIntercambiosEntradaSalida(tipoCentroCostos, codCentroCostos,
                        fechaIni, fechaFin, empresaCC);
                }
                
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
    }
}
