/*
 * Moves Word template records between the persistence object NetPlantillasWordDataBase and the
 * PlantillaWord business object, and supplies fixed catalogs of template groups and template
 * types. Reads use the injected dataBaseAccess, or, when origen equals BRICKCONTROL, a second
 * DataBaseAccess built from a separate connection string and disposed in a finally block. Writes,
 * updates, deletes and locks open a transaction through getInstance(), commit on success and roll
 * back when an exception is caught. Every exception leaves the public methods as an
 * OrathorException. The type codes from the two catalog methods drive readPlantillaWordByGrupo and
 * fill TipoDescripcion in the paginated reads.
 */
using MySql.Data.MySqlClient;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Utils.Enums;
using System;
using System.Collections.Generic;
using System.Data;

namespace VelvoRia.Core.Comunes
{
    internal partial class PlantillaWordController : BaseController
    {
        /// <summary>
        /// Template levels 1 to 5 returned by getNivelPlantilla; any unmatched type suffix yields 0
        /// instead of one of these.
        /// </summary>
        private const int G_BASICO = 1;
        private const int G_DESCRIP = 2;
        private const int G_MEDICIO = 3;
        private const int G_COMPLETO = 4;
        private const int G_HOJAFINAL = 5;
        /// <summary>
        /// Origin code compared against the origen argument to pick the secondary connection
        /// instead of the controller's own dataBaseAccess.
        /// </summary>
        private const string BRICKCONTROL = "BC";
        private const string PERSONALIZADA = "PS";
        private const string FAC_ALQUILERES = "A";
        private const string FAC_LETRAS = "L";
        private const string FAC_CCOSTO = "C";
        private const string FAC_MANUAL = "M";

        private Aspose.Words.License license;

        string monedaAC = string.Empty;
        DataTable datosPeriodo;
        DataTable datosOrigen;
        DataTable cPrevistos;
        DataTable vPrevista;
        DataTable datosInc;
        public PlantillaWordController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
        {
        }
        /// <summary>
        /// Builds a new container on each call with ten fixed groups; each group code is one of the
        /// case labels that getTiposPlantilla understands.
        /// </summary>
        public BusinessContainer<GrupoPlantilla> getGruposPlantillas()
        {
            BusinessContainer<GrupoPlantilla> grupos = new BusinessContainer<GrupoPlantilla>();
            grupos.Add(new GrupoPlantilla("GC", "Gestión de Compras"));
            grupos.Add(new GrupoPlantilla("GS", "Gestión de SubContratas"));
            grupos.Add(new GrupoPlantilla("SR", "S.R.I."));
            grupos.Add(new GrupoPlantilla("RV", "Reservas"));
            grupos.Add(new GrupoPlantilla("CT", "Cartera"));
            grupos.Add(new GrupoPlantilla("TB", "Trabajadores"));
            grupos.Add(new GrupoPlantilla("PO", "Presupuestos de Obra"));
            grupos.Add(new GrupoPlantilla("MP", "Mediciones de Producción"));
            grupos.Add(new GrupoPlantilla("MC", "Mediciones de Certificación"));
            grupos.Add(new GrupoPlantilla("FV", "Facturas de Venta"));
            return grupos;
        }
        /// <summary>
        /// Keys are the type codes stored in a template's Tipo and values are lowercase labels. A
        /// group code that matches no case, including null (a C# string switch does not throw on
        /// null), returns an empty dictionary.
        /// </summary>
        public Dictionary<string, string> getTiposPlantilla(string codGrupo)
        {
            Dictionary<string, string> tiposPlantillas = new Dictionary<string, string>();
            switch (codGrupo)
            {
                case "GC":
                    tiposPlantillas.Add("PeticionPrecioArticulos", "petición precios artículo");
                    tiposPlantillas.Add("SuministroArticulos", "suministro artículos");
                    tiposPlantillas.Add("PedidoArticulos", "pedido de artículos");
                    tiposPlantillas.Add("PedidosManuales", "pedidos manuales");
                    break;
                case "GS":
                    tiposPlantillas.Add("PeticionPrecioDescompuestos", "petición precios descompuestos");
                    tiposPlantillas.Add("GeneracionSubcontratas", "generación subcontratas");
                    break;
                case "SR":
                    tiposPlantillas.Add("RetencionDeIVA", "retención de i.v.a.s");
                    tiposPlantillas.Add("FacturasDeVentaFacturas", "facturas de ventas (facturas)");
                    tiposPlantillas.Add("FacturasDeVentaAlbaranes", "facturas de ventas (albaranes)");
                    break;
                case "RV":
                    tiposPlantillas.Add("DocumentoDeReserva", "documento de reservas");
                    tiposPlantillas.Add("CotizacionProducto", "cotización de producto");
                    break;
                case "CT":
                    tiposPlantillas.Add("Pagares", "pagarés");
                    break;
                case "TB":
                    tiposPlantillas.Add("DatosDeTrabajadores", "datos de trabajadores");
                    break;
                case "PO":
                    tiposPlantillas.Add("POBasica", "básica");
                    tiposPlantillas.Add("POConDescripcionesLargas", "con descripciones largas");
                    tiposPlantillas.Add("POConLineasDeMedicion", "con líneas de medición");
                    tiposPlantillas.Add("POCompleta", "completa");
                    tiposPlantillas.Add("POHojaFinal", "hoja final");
                    break;
                case "MP":
                    tiposPlantillas.Add("MPBasica", "básica");
                    tiposPlantillas.Add("MPConDescripcionesLargas", "con descripciones largas");
                    tiposPlantillas.Add("MPConLineasDeMedicion", "con líneas de medición");
                    tiposPlantillas.Add("MPCompleta", "completa");
                    break;
                case "MC":
                    tiposPlantillas.Add("MCBasica", "básica");
                    tiposPlantillas.Add("MCConDescripcionesLargas", "con descripciones largas");
                    tiposPlantillas.Add("MCConLineasDeMedicion", "con líneas de medición");
                    tiposPlantillas.Add("MCCompleta", "completa");
                    tiposPlantillas.Add("MCHojaFinal", "hoja final");
                    break;
                case "FV":
                    tiposPlantillas.Add("Certificacion", "certificación");
                    tiposPlantillas.Add("Manuales", "manuales");
                    tiposPlantillas.Add("CentroDeCostos", "centros de costos");
                    tiposPlantillas.Add("Letras", "letras");
                    tiposPlantillas.Add("Alquileres", "alquileres");
                    break;
            }
            return tiposPlantillas;
        }
        /// <summary>
        /// Capitalised-label variant covering only the PO, MP and MC groups, plus two type codes
        /// accepted in place of a group: "Certificacion" and "Manuales" each return one entry keyed
        /// by that same code. Any other code returns an empty dictionary.
        /// </summary>
        public Dictionary<string, string> getTiposPlantillaBCtl(string codGrupo)
        {
            Dictionary<string, string> tiposPlantillas = new Dictionary<string, string>();
            switch (codGrupo)
            {
                case "PO":
                    tiposPlantillas.Add("POBasica", "Básica");
                    tiposPlantillas.Add("POConDescripcionesLargas", "Con Descripciones Largas");
                    tiposPlantillas.Add("POConLineasDeMedicion", "Con Líneas de Medición");
                    tiposPlantillas.Add("POCompleta", "Completa");
                    tiposPlantillas.Add("POHojaFinal", "Hoja Final");
                    break;
                case "MP":
                    tiposPlantillas.Add("MPBasica", "Básica");
                    tiposPlantillas.Add("MPConDescripcionesLargas", "Con Descripciones Largas");
                    tiposPlantillas.Add("MPConLineasDeMedicion", "Con Líneas de Medición");
                    tiposPlantillas.Add("MPCompleta", "Completa");
                    break;
                case "MC":
                    tiposPlantillas.Add("MCBasica", "Básica");
                    tiposPlantillas.Add("MCConDescripcionesLargas", "Con Descripciones Largas");
                    tiposPlantillas.Add("MCConLineasDeMedicion", "Con Líneas de Medición");
                    tiposPlantillas.Add("MCCompleta", "Completa");
                    tiposPlantillas.Add("MCHojaFinal", "Hoja Final");
                    break;
                case "Certificacion":
                    tiposPlantillas.Add("Certificacion", "Certificación");
                    break;
                case "Manuales":
                    tiposPlantillas.Add("Manuales", "Manual");
                    break;
            }
            return tiposPlantillas;
        }
        /// <summary>
        /// Drops the first two characters and matches the rest, so "MCHojaFinal" becomes
        /// "HojaFinal" and maps to 5, and "POBasica" maps to 1. "Certificacion" becomes
        /// "rtificacion" and maps to 0. A tipo shorter than two characters makes Substring throw,
        /// and a null tipo throws before the switch.
        /// </summary>
        private int getNivelPlantilla(string tipo)
        {
            int nivel = 0;
            switch (tipo.Substring(2))
            {
                case "Basica":
                    nivel = G_BASICO;
                    break;
                case "ConDescripcionesLargas":
                    nivel = G_DESCRIP;
                    break;
                case "ConLineasDeMedicion":
                    nivel = G_MEDICIO;
                    break;
                case "Completa":
                    nivel = G_COMPLETO;
                    break;
                case "HojaFinal":
                    nivel = G_HOJAFINAL;
                    break;
            }
            return nivel;
        }
        public PlantillaWord createPlantillaWord()
        {
            return new PlantillaWord();
        }
        /// <summary>
        /// Checks by code alone; persistence and other exceptions are both rethrown as
        /// OrathorException carrying the same message and the original as inner exception.
        /// </summary>
        public bool existsPlantillaWord(int codigo)
        {
            try
            {
                NetPlantillasWordDataBase plantilla = new NetPlantillasWordDataBase(dataBaseAccess);
                plantilla.setCodigo(codigo);
                return plantilla.exists();
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Sets both code and tipo before calling exists2, so the check depends on both values
        /// rather than on the code only.
        /// </summary>
        public bool existsPlantillaWord(int codigo, string tipo)
        {
            try
            {
                NetPlantillasWordDataBase plantilla = new NetPlantillasWordDataBase(dataBaseAccess);
                plantilla.setCodigo(codigo);
                plantilla.setTipo(tipo);
                return plantilla.exists2();
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Uses only Codigo; the template's Tipo plays no part in this check.
        /// </summary>
        public bool existsPlantillaWord(PlantillaWord plantilla)
        {
            return existsPlantillaWord(plantilla.Codigo);
        }
        /// <summary>
        /// Returns the next code from the container's sequence; writePlantillaWord and
        /// writePlantillaWordBCtl reach the same value through getInstance().
        /// </summary>
        public int getPlantillaWordSec()
        {
            try
            {
                NetPlantillasWordDataBaseContainer plantilla = new NetPlantillasWordDataBaseContainer(dataBaseAccess);
                return plantilla.getPlantillaWordSec();
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Returns null when read() finds no row for the code. Otherwise the mapped object carries
        /// metadata only, because objectDataBaseToObject does not copy Documento; the file content
        /// comes from getPlantillaWordDocumento.
        /// </summary>
        public PlantillaWord readPlantillaWord(int codigo)
        {
            try
            {
                NetPlantillasWordDataBase plantillaDataBase = new NetPlantillasWordDataBase(dataBaseAccess);
                plantillaDataBase.setCodigo(codigo);
                if (!plantillaDataBase.read())
                    return null;
                PlantillaWord plantilla = objectDataBaseToObject(plantillaDataBase);
                return plantilla;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// origen is compared with Equals, so a null origen throws NullReferenceException, which
        /// the general catch turns into an OrathorException.
        /// </summary>
        public PlantillaWord readPlantillaWordBC(string origen, int codigo)
        {
            DataBaseAccess dataBaseAccessImportacion = null;
            try
            {
                if (origen.Equals(BRICKCONTROL))
                {
                    // Secondary connection built from the connection string in
                    // Zalvovex.BasesDatos.Conexion; the finally block disposes it on every exit
                    // path, including the early null return.
                    dataBaseAccessImportacion = new DataBaseAccess(Zalvovex.BasesDatos.Conexion.EsqTaduccionCadenaConexion);
                    NetPlantillasWordDataBase plantillaDataBase = new NetPlantillasWordDataBase(dataBaseAccessImportacion);
                    plantillaDataBase.setCodigo(codigo);
                    if (!plantillaDataBase.read())
                        return null;
                    PlantillaWord plantilla = objectDataBaseToObject(plantillaDataBase);
                    dataBaseAccessImportacion.Dispose();
                    return plantilla;
                }
                else
                {
                    // Any other origen reads through the controller's own connection, which this
                    // method never disposes.
                    NetPlantillasWordDataBase plantillaDataBase = new NetPlantillasWordDataBase(dataBaseAccess);
                    plantillaDataBase.setCodigo(codigo);
                    if (!plantillaDataBase.read())
                        return null;
                    PlantillaWord plantilla = objectDataBaseToObject(plantillaDataBase);

                    return plantilla;
                }
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            finally
            {
                if (dataBaseAccessImportacion != null)
                    dataBaseAccessImportacion.Dispose();
            }
        }
        /// <summary>
        /// Delegates to PlantillaWord.IsValid; the update and write methods use it as a silent
        /// gate.
        /// </summary>
        public bool isValidPlantillaWord(PlantillaWord plantillaWord)
        {
            return plantillaWord.IsValid();
        }
        /// <summary>
        /// When validation fails, the method returns without opening a transaction, raising an
        /// exception or changing PersistenceState.
        /// </summary>
        public void updatePlantillaWord(PlantillaWord plantillaWord)
        {
            try
            {
                if (isValidPlantillaWord(plantillaWord))
                {
                    this.getInstance().beginTransaction();
                    // The persistence object is always bound to the controller's dataBaseAccess,
                    // so the update runs on the same connection as the transaction opened through
                    // getInstance().
                    NetPlantillasWordDataBase plantillaDataBase = objectToObjectDataBase(plantillaWord);
                    plantillaDataBase.update();
                    this.getInstance().commitTransaction();
                    // PersistenceState becomes PERSISTENT only after the commit succeeds; an
                    // exception leaves the previous state in place.
                    plantillaWord.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
            }
            catch (OrathorException e)
            {
                // An OrathorException is rethrown as-is after rollback, while persistence and
                // other exceptions are wrapped so callers only ever see OrathorException.
                this.getInstance().rollbackTransaction();
                throw e;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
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
        /// Same flow as updatePlantillaWord, but calls updateBCtl on the persistence object instead
        /// of update.
        /// </summary>
        public void updatePlantillaWordBCtl(PlantillaWord plantillaWord)
        {
            try
            {
                if (isValidPlantillaWord(plantillaWord))
                {
                    this.getInstance().beginTransaction();
                    NetPlantillasWordDataBase plantillaDataBase = objectToObjectDataBase(plantillaWord);
                    plantillaDataBase.updateBCtl();
                    this.getInstance().commitTransaction();
                    plantillaWord.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
            }
            catch (OrathorException e)
            {
                this.getInstance().rollbackTransaction();
                throw e;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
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
        /// Upsert. If no row exists for Codigo, a new code from the sequence replaces the one on
        /// the persistence object and write() inserts it; otherwise update() overwrites the
        /// existing row. For example, a new template whose Codigo is not yet stored is inserted
        /// under the next sequence value.
        /// </summary>
        public void writePlantillaWord(PlantillaWord plantillaWord)
        {
            try
            {
                if (isValidPlantillaWord(plantillaWord))
                {
                    this.getInstance().beginTransaction();
                    NetPlantillasWordDataBase plantillaDataBase = objectToObjectDataBase(plantillaWord);
                    // The existence check runs after beginTransaction, so the lookup and the
                    // insert or update take place inside the same open transaction.
                    if (!existsPlantillaWord(plantillaWord.Codigo))
                    {
                        // The new code is set only on the persistence object; plantillaWord.Codigo
                        // keeps the value it had before the call.
                        plantillaDataBase.setCodigo(this.getInstance().getPlantillaWordSec());
                        plantillaDataBase.write();
                    }
                    else
                        plantillaDataBase.update();
                    this.getInstance().commitTransaction();
                    plantillaWord.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
            }
            catch (OrathorException e)
            {
                this.getInstance().rollbackTransaction();
                throw e;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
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
        /// Always inserts under a freshly taken sequence code through writeBCtl, with no existence
        /// check. Calling it twice for the same template therefore produces two rows.
        /// </summary>
        public void writePlantillaWordBCtl(PlantillaWord plantillaWord)
        {
            try
            {
                if (isValidPlantillaWord(plantillaWord))
                {
                    this.getInstance().beginTransaction();
                    NetPlantillasWordDataBase plantillaDataBase = objectToObjectDataBase(plantillaWord);
                    plantillaDataBase.setCodigo(this.getInstance().getPlantillaWordSec());
                    plantillaDataBase.writeBCtl();
                    this.getInstance().commitTransaction();
                    plantillaWord.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
            }
            catch (OrathorException e)
            {
                this.getInstance().rollbackTransaction();
                throw e;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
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
        /// Deletes by code inside its own transaction; the code is passed to the persistence layer
        /// without any existence check.
        /// </summary>
        public void deletePlantillaWord(int codigo)
        {
            try
            {
                this.getInstance().beginTransaction();
                NetPlantillasWordDataBase plantillaDataBase = new NetPlantillasWordDataBase(dataBaseAccess);
                plantillaDataBase.setCodigo(codigo);
                plantillaDataBase.delete();
                this.getInstance().commitTransaction();
            }
            catch (OrathorException e)
            {
                this.getInstance().rollbackTransaction();
                throw e;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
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
        /// setDeleted runs only after the delete has committed; if the delete fails, its overload
        /// has already rolled back and the exception propagates with the object unchanged.
        /// </summary>
        public void deletePlantillaWord(PlantillaWord plantillaWord)
        {
            try
            {
                deletePlantillaWord(plantillaWord.Codigo);
                plantillaWord.setDeleted();
            }
            catch (OrathorException e)
            {
                throw e;
            }
        }
        /// <summary>
        /// On success the transaction opened here is neither committed nor rolled back, so the lock
        /// stays held until the caller ends the transaction. When Lock() fails, the method rolls
        /// back first and then checks existence to tell DELETED apart from LOCKED_BY_OTHER_USER.
        /// </summary>
        public LockingResult lockPlantillaWord(PlantillaWord plantillaWord, bool bUpdate)
        {
            // Default result; it is replaced on every path that returns normally.
            LockingResult answer = LockingResult.LOCKED_BY_OTHER_USER;
            try
            {
                this.getInstance().beginTransaction();
                NetPlantillasWordDataBase plantillaDataBase = objectToObjectDataBase(plantillaWord);
                if (!plantillaDataBase.Lock())
                {
                    this.getInstance().rollbackTransaction();
                    // This runs after the rollback, so the existence check takes place outside the
                    // failed locking transaction.
                    if (!existsPlantillaWord(plantillaWord.Codigo))
                        answer = LockingResult.DELETED;
                    else
                        answer = LockingResult.LOCKED_BY_OTHER_USER;
                }
                else
                    answer = LockingResult.Success;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                // PersistenceException is caught before the OrathorException handler, so only
                // OrathorException instances reach the message test below.
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                this.getInstance().rollbackTransaction();
                // An Oracle ORA-00054 message (resource busy, NOWAIT) means another session holds
                // the row. It is reported as LOCKED_BY_OTHER_USER instead of an exception, and
                // every other OrathorException is wrapped and rethrown.
                if (!e.Message.Contains("ORA-00054"))
                    throw new OrathorException(e.Message, e);
                else
                    answer = LockingResult.LOCKED_BY_OTHER_USER;
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            return answer;
        }
        /// <summary>
        /// searchText and rows go unchanged to readByDesc; each returned row is mapped without its
        /// document bytes or TipoDescripcion.
        /// </summary>
        public BusinessContainer<PlantillaWord> readPlantillaWord(string searchText, int rows)
        {
            try
            {
                NetPlantillasWordDataBaseContainer plantillaContainer = new NetPlantillasWordDataBaseContainer(dataBaseAccess);
                plantillaContainer.readByDesc(searchText, rows);
                BusinessContainer<PlantillaWord> container = new BusinessContainer<PlantillaWord>();
                foreach (NetPlantillasWordDataBase plantillaDataBase in plantillaContainer)
                    container.Add(objectDataBaseToObject(plantillaDataBase));
                return container;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Same as the overload above, with tipo passed as an extra filter to readByDesc.
        /// </summary>
        public BusinessContainer<PlantillaWord> readPlantillaWord(string tipo, string searchText, int rows)
        {
            try
            {
                NetPlantillasWordDataBaseContainer plantillaContainer = new NetPlantillasWordDataBaseContainer(dataBaseAccess);
                plantillaContainer.readByDesc(tipo, searchText, rows);
                BusinessContainer<PlantillaWord> container = new BusinessContainer<PlantillaWord>();
                foreach (NetPlantillasWordDataBase plantillaDataBase in plantillaContainer)
                    container.Add(objectDataBaseToObject(plantillaDataBase));
                return container;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Paginated read. begin, end and the filters are passed unchanged to
        /// readPaginationByFilter, and countPlantillasWord takes the same three filters for the
        /// total.
        /// </summary>
        public BusinessContainer<PlantillaWord> readPlantillasWord(string tipo, string idioma, string searchText, int begin, int end)
        {
            try
            {
                NetPlantillasWordDataBaseContainer plantillaContainer = new NetPlantillasWordDataBaseContainer(dataBaseAccess);
                plantillaContainer.readPaginationByFilter(tipo, idioma, searchText, begin, end);
                BusinessContainer<PlantillaWord> container = new BusinessContainer<PlantillaWord>();
                foreach (NetPlantillasWordDataBase plantillaDataBase in plantillaContainer)
                {
                    PlantillaWord pWord = objectDataBaseToObject(plantillaDataBase);
                    // Labels come from the tipo filter, not from each row's own group. With tipo
                    // "MC", a row whose Tipo is "MCCompleta" gets "Completa", while a row whose
                    // Tipo is not a key of that dictionary keeps whatever TipoDescripcion it had
                    // by default.
                    Dictionary<string, string> tipos = getTiposPlantillaBCtl(tipo);
                    foreach (KeyValuePair<string, string> tipoPlantilla in tipos)
                    {
                        if (tipoPlantilla.Key == pWord.Tipo)
                        {
                            pWord.TipoDescripcion = tipoPlantilla.Value;
                        }
                    }
                    container.Add(pWord);
                }
                return container;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Paginated read that can come from either connection. The container is created before the
        /// try block, so rows already added are discarded only when an exception is thrown.
        /// </summary>
        public BusinessContainer<PlantillaWord> readPlantillasBC(string origen, string tipo, string idioma, string searchText, int begin, int end)
        {
            DataBaseAccess dataBaseAccessImportacion = null;
            BusinessContainer<PlantillaWord> container = new BusinessContainer<PlantillaWord>();
            try
            {
                if (origen.Equals(BRICKCONTROL))
                {
                    dataBaseAccessImportacion = new DataBaseAccess(Zalvovex.BasesDatos.Conexion.EsqTaduccionCadenaConexion);

                    NetPlantillasWordDataBaseContainer plantillaContainer = new NetPlantillasWordDataBaseContainer(dataBaseAccessImportacion);
                    plantillaContainer.readPaginationByFilter(tipo, idioma, searchText, begin, end);

                    foreach (NetPlantillasWordDataBase plantillaDataBase in plantillaContainer)
                    {
                        PlantillaWord pWord = objectDataBaseToObject(plantillaDataBase);
                        // When end is -1, TipoDescripcion is not filled, so such reads return rows
                        // without labels.
                        if (end != -1)
                        {
                            Dictionary<string, string> tipos = getTiposPlantillaBCtl(tipo);
                            foreach (KeyValuePair<string, string> tipoPlantilla in tipos)
                            {
                                if (tipoPlantilla.Key == pWord.Tipo)
                                {
                                    pWord.TipoDescripcion = tipoPlantilla.Value;
                                }
                            }
                        }
                        container.Add(pWord);
                    }
                    dataBaseAccessImportacion.Dispose();
                }
                else
                {
                    // Controller-connection branch; its body matches the BRICKCONTROL branch apart
                    // from the connection used.
                    NetPlantillasWordDataBaseContainer plantillaContainer = new NetPlantillasWordDataBaseContainer(dataBaseAccess);
                    plantillaContainer.readPaginationByFilter(tipo, idioma, searchText, begin, end);

                    foreach (NetPlantillasWordDataBase plantillaDataBase in plantillaContainer)
                    {
                        PlantillaWord pWord = objectDataBaseToObject(plantillaDataBase);
                        if (end != -1)
                        {
                            Dictionary<string, string> tipos = getTiposPlantillaBCtl(tipo);
                            foreach (KeyValuePair<string, string> tipoPlantilla in tipos)
                            {
                                if (tipoPlantilla.Key == pWord.Tipo)
                                {
                                    pWord.TipoDescripcion = tipoPlantilla.Value;
                                }
                            }
                        }
                        container.Add(pWord);
                    }
                }
                return container;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            finally
            {
                if (dataBaseAccessImportacion != null)
                    dataBaseAccessImportacion.Dispose();
            }
        }
        /// <summary>
        /// Runs one readByDesc per type code of the group, with an empty search text and -1 as
        /// rows, and appends the results in dictionary enumeration order. A group unknown to
        /// getTiposPlantilla returns an empty container without querying.
        /// </summary>
        public BusinessContainer<PlantillaWord> readPlantillaWordByGrupo(string codGrupo)
        {
            try
            {
                BusinessContainer<PlantillaWord> container = new BusinessContainer<PlantillaWord>();
                Dictionary<string, string> tipos = getTiposPlantilla(codGrupo);
                foreach (string key in tipos.Keys)
                {
                    NetPlantillasWordDataBaseContainer plantillaContainer = new NetPlantillasWordDataBaseContainer(dataBaseAccess);
                    plantillaContainer.readByDesc(key, string.Empty, -1);
                    foreach (NetPlantillasWordDataBase plantillaDataBase in plantillaContainer)
                        container.Add(objectDataBaseToObject(plantillaDataBase));
                }
                return container;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Counts with the same tipo, idioma and searchText filters that readPlantillasWord passes
        /// to readPaginationByFilter, so the total lines up with the paginated rows.
        /// </summary>
        public int countPlantillasWord(string tipo, string idioma, string searchText)
        {
            try
            {
                NetPlantillasWordDataBase plantillaDataBase = new NetPlantillasWordDataBase(dataBaseAccess);
                return plantillaDataBase.countByFilter(tipo, idioma, searchText);
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Returns one inner array per row, sized from Count after readByDesc with an empty search
        /// text and 0 as rows.
        /// </summary>
        public string[][] getKeysPlantillaWord()
        {
            try
            {
                NetPlantillasWordDataBaseContainer plantillaContainer = new NetPlantillasWordDataBaseContainer(dataBaseAccess);
                plantillaContainer.readByDesc(string.Empty, 0);
                string[][] keys = new string[plantillaContainer.Count][];
                int i = 0;
                foreach (NetPlantillasWordDataBase plantillaDataBase in plantillaContainer)
                {
                    // Each inner array has four slots; the first three are filled with the code as
                    // a string, the type and the description.
                    string[] detailKeys = new string[4];
                    detailKeys[0] = plantillaDataBase.getCodigo().ToString();
                    detailKeys[1] = plantillaDataBase.getTipo();
                    detailKeys[2] = plantillaDataBase.getDescripcion();
                    keys[i++] = detailKeys;
                }
                return keys;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Loads the stored document bytes for a code on their own, apart from the metadata
        /// mapping, which never carries them.
        /// </summary>
        public byte[] getPlantillaWordDocumento(int codigo)
        {
            byte[] documento = null;
            try
            {
                NetPlantillasWordDataBase plantillaDataBase = new NetPlantillasWordDataBase(dataBaseAccess);
                plantillaDataBase.setCodigo(codigo);
                documento = plantillaDataBase.getDocumentoPlantilla();
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return documento;
        }
        /// <summary>
        /// Same as getPlantillaWordDocumento, but picks the connection by origen as the other BC
        /// readers do, with disposal guaranteed by the finally block.
        /// </summary>
        public byte[] getDocumentoBC(string origen, int codigo)
        {
            DataBaseAccess dataBaseAccessImportacion = null;
            byte[] documento = null;
            try
            {
                if (origen.Equals(BRICKCONTROL))
                {
                    dataBaseAccessImportacion = new DataBaseAccess(Zalvovex.BasesDatos.Conexion.EsqTaduccionCadenaConexion);
                    NetPlantillasWordDataBase plantillaDataBase = new NetPlantillasWordDataBase(dataBaseAccessImportacion);
                    plantillaDataBase.setCodigo(codigo);
                    documento = plantillaDataBase.getDocumentoPlantilla();
                    dataBaseAccessImportacion.Dispose();
                }
                else
                {
                    NetPlantillasWordDataBase plantillaDataBase = new NetPlantillasWordDataBase(dataBaseAccess);
                    plantillaDataBase.setCodigo(codigo);
                    documento = plantillaDataBase.getDocumentoPlantilla();
                }
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            finally
            {
                if (dataBaseAccessImportacion != null)
                    dataBaseAccessImportacion.Dispose();
            }
            return documento;
        }
        /// <summary>
        /// Copies code, type, description, document name and language, and marks the result
        /// PERSISTENT because it came from a stored row. Documento and TipoDescripcion are left
        /// unset here.
        /// </summary>
        private PlantillaWord objectDataBaseToObject(NetPlantillasWordDataBase netPlantillasWordDataBase)
        {
            PlantillaWord plantillaWord = new PlantillaWord();
            plantillaWord.Codigo = netPlantillasWordDataBase.getCodigo();
            plantillaWord.Tipo = netPlantillasWordDataBase.getTipo();
            plantillaWord.Descripcion = netPlantillasWordDataBase.getDescripcion();
            plantillaWord.NombreDocumento = netPlantillasWordDataBase.getNombreDocumento();
            plantillaWord.Idioma = netPlantillasWordDataBase.getIdioma();
            plantillaWord.PersistenceState = PersistenceStateEnum.PERSISTENT;
            return plantillaWord;
        }
        /// <summary>
        /// Always binds to the controller's dataBaseAccess, never to the secondary connection, so
        /// every write, update, delete and lock goes to the main database whatever origin a
        /// template was read from.
        /// </summary>
        private NetPlantillasWordDataBase objectToObjectDataBase(PlantillaWord plantillaWord)
        {
            NetPlantillasWordDataBase plantillaDataBase = new NetPlantillasWordDataBase(dataBaseAccess);
            plantillaDataBase.setCodigo(plantillaWord.Codigo);
            plantillaDataBase.setTipo(plantillaWord.Tipo);
            plantillaDataBase.setDescripcion(plantillaWord.Descripcion);
            plantillaDataBase.setNombreDocumento(plantillaWord.NombreDocumento);
            plantillaDataBase.setDocumento(plantillaWord.Documento);
            plantillaDataBase.setIdioma(plantillaWord.Idioma);
            // Writes back into plantillaWord.Documento whatever the persistence object returns
            // after setDocumento, so the business object carries the value the persistence object
            // will store.
            plantillaWord.Documento = plantillaDataBase.getDocumento();
            return plantillaDataBase;
        }
    }
}
