/*
 * Converts CRM opportunity rows into CrmOportunidades objects and back. CrmOportunidadesDataBase
 * handles single versioned rows, keyed by opportunity id plus version id, and
 * CrmOportunidadesDataBaseContainer handles counts and paged lists. A single read builds a full
 * object by loading the client, competitor, partner, contact, guarantee, note, file, image and
 * activity collections, while most list reads only map each row and call readExternalAttributes.
 * Writes go through updateCrmOportunidades, which validates, brackets the row and collection
 * updates with begin and commit on getInstance(), and ends by reading the stored state again. The
 * data methods wrap PersistenceException and any other exception in an OrathorException with the
 * same message and the original as inner exception; processUpdateCrmOportunidades instead returns
 * failures inside a BusinessResult.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using VelvoRia.Core.Util;
using VelvoRia.Core.CRM;
using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.CRM;
using VelvoRia.Utils;


namespace VelvoRia.Core.CRM
{
	/// <summary> 
	/// Objeto de negocio CrmOportunidadesController (read, write) 
	/// </summary> 
	internal partial class CrmOportunidadesController : BaseController
	{ 
		#region "--- Constructors ---"
		/// <summary> 
		/// Constructor 
		/// </summary> 
		public CrmOportunidadesController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes) {
		}
		#endregion
	
		#region "--- Methods ---"
		#region "Metodo createCRMOportunidades"

		/// Metodo para crear nuevos objetos de tipo CrmOportunidades
		public CrmOportunidades createCrmOportunidades() {
			// Builds an empty instance in memory only; nothing is read from or written to the
			// database here.
			return new CrmOportunidades();
		}

		#endregion

		#region "--- Methods CrmOportunidadesDataBase ---"

		#region "Metodo existsCRMOportunidades(long idOportunidad, long idOportunidadVersion) "
		/// <summary> 
		/// Metodo para verificar la existencia de una oportunidad
		/// </summary> 
		public bool existsCrmOportunidades(long idOportunidad, long idOportunidadVersion) {
			// Both keys are needed because a row is identified by the opportunity id together with
			// its version id; the answer comes straight from exists() on a fresh persistence
			// object.
			try 
			{
				CrmOportunidadesDataBase crmOportunidadesDataBase = new CrmOportunidadesDataBase(dataBaseAccess);

                crmOportunidadesDataBase.setIDOPORTUNIDAD(idOportunidad);
                crmOportunidadesDataBase.setIDOPORTUNIDADVERSION(idOportunidadVersion);

                return crmOportunidadesDataBase.exists();
			}
			catch(PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
        }
        #endregion
		
        #region "Metodo existsCrmOportunidadesAsociadas(long idOportunidad, long idOportunidadAsociada)"
        /// <summary>
        /// Answers whether the opportunity takes part in any link, checking two directions in
        /// order: first whether other opportunities hang from it as children, then whether its own
        /// related record points to an associated opportunity. It returns true as soon as one test
        /// passes.
        /// </summary>
        public bool existsCrmOportunidadesAsociadas(long idOportunidad, long idOportunidadAsociada)
        {
            try
            {
                bool encontradas = false;
                CrmOportunidadesDataBase crmOportunidadesDataBase = new CrmOportunidadesDataBase(dataBaseAccess);

                // Both keys are set on the one persistence object that both checks below run
                // against.
                crmOportunidadesDataBase.setIDOPORTUNIDAD(idOportunidad);
                crmOportunidadesDataBase.setIDOPORTUNIDADASOCIADA(idOportunidadAsociada);

                //Comprobamos si existen oportunidades HIJAS.
                if (crmOportunidadesDataBase.existsOportunidadesHijas())
                {
                    // A positive child check ends the method at once, so the related-record read
                    // below is skipped.
                    encontradas = true;
                    return encontradas;
                }

                //Comprobamos si la Oportunidad PADRE contiene oportunidades asociadas (esto se incluye para poder
                //eliminar una oportunidad que no tenga vinculos, ya que la oportunidad padre si que contiene algún
                //vinculo con su hija.
                if (crmOportunidadesDataBase.readOportunidadesRelacionadas() && crmOportunidadesDataBase.getIDOPORTUNIDADASOCIADA() > 0)
                {
                    // Reached only when readOportunidadesRelacionadas returned true and the
                    // associated id it left on the object is above zero; because &&
                    // short-circuits, the id is not examined when the read fails. Example: no
                    // children, read succeeds, associated id 0, so the method falls through to
                    // false.
                    encontradas = true;
                    return encontradas;
                }

                // False means no children were found and no positive associated id was read.
                return encontradas;
            }
            catch (PersistenceException e) {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
		#endregion

		#region "Metodo existsCRMOportunidadesVersionActivaBase(long idOportunidad) "
		/// <summary> 
		/// Metodo para verificar la existencia de la version activa para una oportunidad
		/// </summary> 
		public bool existsCrmOportunidadesVersionActivaBase(long idOportunidad) {
			try 
			{
				CrmOportunidadesDataBase crmOportunidadesDataBase = new CrmOportunidadesDataBase(dataBaseAccess);

				crmOportunidadesDataBase.setIDOPORTUNIDAD(idOportunidad);
				// Only the opportunity id is set, so existsVersionActiva is asked about the
				// opportunity as a whole, with no version key.
				return crmOportunidadesDataBase.existsVersionActiva();
			}
			catch(PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
        }

		#endregion

		#region "Metodo ReadCRMOportunidades(long, long)"
		/// <summary> 
		/// Metodo para recuperar los atributos de un objeto 
		/// </summary> 
		public CrmOportunidades readCrmOportunidades(long idOportunidad, long idOportunidadVersion) {
			try
			{
				CrmOportunidadesDataBase crmOportunidadesDataBase = new CrmOportunidadesDataBase(dataBaseAccess);
				crmOportunidadesDataBase.setIDOPORTUNIDAD(idOportunidad);
                crmOportunidadesDataBase.setIDOPORTUNIDADVERSION(idOportunidadVersion);
				// read() returning false means there is no row for this id and version pair. The
				// method then returns null rather than throwing, so callers must check for null.
				bool ret = crmOportunidadesDataBase.read();
				if (!ret)
				{
					return null;			
				}
				// The main row is mapped first. Each collection below is then loaded by its own
				// call and assigned over whatever the mapping left in that property.
				CrmOportunidades crmOportunidades = objectDataBaseToObject(crmOportunidadesDataBase);
				
				crmOportunidades.Clientes = readClientesByOportunidad(idOportunidad, idOportunidadVersion);
                crmOportunidades.Competidores = readCompetidoresByOportunidad(idOportunidad, idOportunidadVersion);
                crmOportunidades.Socios = readSociosByOportunidad(idOportunidad, idOportunidadVersion);
                crmOportunidades.Contactos = readContactosByOportunidad(idOportunidad, idOportunidadVersion);
                crmOportunidades.Garantias = readGarantiasByOportunidad(idOportunidad, idOportunidadVersion);
                // Associated opportunities are looked up with the associated id taken from the row
                // just read, not with the version id, so this line depends on the mapping above.
                crmOportunidades.Asociadas = readCrmOportunidadesAsociadas(idOportunidad, crmOportunidades.IdOportunidadAsociada);
                crmOportunidades.Notas = readNotasByOportunidad(idOportunidad, idOportunidadVersion);
                // Images and other files come from the same archive read and are split only by the
                // type string passed: "Imagen" for images and "Otros" for the rest.
                crmOportunidades.Imagenes = getInstance().readCrmOportunidadesArchivoByCodigoAndTipo(idOportunidad, idOportunidadVersion, "Imagen");
                crmOportunidades.Archivos = getInstance().readCrmOportunidadesArchivoByCodigoAndTipo(idOportunidad, idOportunidadVersion, "Otros");
                // Activities are fetched by opportunity id alone, so every version of the same
                // opportunity gets the same activity list.
                crmOportunidades.Actividades = getInstance().readCRMActividadByOportunidad(idOportunidad);

                CrmOportunidadesArchivos archivo = getInstance().readImagenOportunidadPorDefecto(idOportunidad, idOportunidadVersion);

                // When no default image is found, the property keeps the value from the mapping
                // instead of being cleared.
                if (archivo != null)
                {
                    crmOportunidades.ImagenPorDefecto = archivo.Archivo;
                }


                // The child check runs on the persistence object that already holds the
                // opportunity id. TieneRelacion is only ever set to true here, never reset to
                // false.
                if (crmOportunidadesDataBase.existsOportunidadesHijas())
                {
                    crmOportunidades.TieneRelacion = true;
                }
                //Read External Attibutes
                readExternalAttributes(crmOportunidades);

				// External attributes are loaded last, after all collections, on the object that
				// is returned.
				return crmOportunidades;
			}
			catch(PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}			
        }
        /// <summary>
        /// Returns only the mapped main row of the active version, without collections or external
        /// attributes, or null when readVersionActiva finds none. It does less work than
        /// readCrmOportunidadesVersionActiva, which builds the full object.
        /// </summary>
        public CrmOportunidades readCrmOportunidadesVersionActivaBase(long idOportunidad)
        {
            try
            {
                CrmOportunidadesDataBase db = new CrmOportunidadesDataBase(dataBaseAccess);
                db.setIDOPORTUNIDAD(idOportunidad);

                if (!db.readVersionActiva())
                {
                    return null;
                }

                return objectDataBaseToObject(db);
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
        /// Finds which version is active and then reads it again in full through
        /// readCrmOportunidades using the mapped row's keys, so each call does two reads. It
        /// returns null when there is no active version.
        /// </summary>
        public CrmOportunidades readCrmOportunidadesVersionActiva(long idOportunidad)
        {
            try
            {
                CrmOportunidadesDataBase db = new CrmOportunidadesDataBase(dataBaseAccess);
                db.setIDOPORTUNIDAD(idOportunidad);

                if (!db.readVersionActiva())
                {
                    return null;
                }

                CrmOportunidades db2 = objectDataBaseToObject(db);
                // This can still return null if readCrmOportunidades finds no row for those keys.
                return readCrmOportunidades(db2.IdOportunidad, db2.IdOportunidadVersion);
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
        /// Looks up one opportunity by code and name and returns only the mapped row, or null when
        /// readByCodeDesc finds nothing.
        /// </summary>
        public CrmOportunidades readCrmOportunidadesVersionActivaByCodeDesc(string code, string description)
        {
            try
            {
                CrmOportunidadesDataBase db = new CrmOportunidadesDataBase(dataBaseAccess);
                // long.Parse throws on a null, non-numeric or out-of-range code, and the general
                // catch turns that into an OrathorException, so a bad code fails instead of
                // returning null. Example: "123" becomes 123, while "12a" fails.
                db.setIDOPORTUNIDAD(long.Parse(code));
                db.setNOMBRE(description);

                if (!db.readByCodeDesc())
                {
                    return null;
                }

                return objectDataBaseToObject(db);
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
        /// Counts the versions of one opportunity that match the search text. It pairs with
        /// readCrmOportunidadesVersiones, which takes the same filter plus begin and end to fetch
        /// one page, so a caller can size the pager first.
        /// </summary>
        public int countCrmOportunidadesVersiones(string searchtext, long idOportunidad)
        {
            try
            {
                CrmOportunidadesDataBaseContainer cont = new CrmOportunidadesDataBaseContainer(dataBaseAccess);
                return cont.CountCrmOportunidadVersiones(searchtext, idOportunidad);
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

        public BusinessContainer<CrmOportunidades> readCrmOportunidadesVersiones(string searchtext, long idOportunidad, int begin, int end)
        {
            try
            {
                CrmOportunidadesDataBaseContainer cont = new CrmOportunidadesDataBaseContainer(dataBaseAccess);
                // begin and end are passed through unchanged; the container decides how they bound
                // the page.
                cont.ReadCrmOportunidadVersiones(searchtext, idOportunidad, begin, end);

                BusinessContainer<CrmOportunidades> oportunidades = new BusinessContainer<CrmOportunidades>();
                // Each row is mapped and given its external attributes before it is added, so the
                // result keeps the container's order.
                foreach (CrmOportunidadesDataBase oportunidad in cont)
                {
                    CrmOportunidades o = objectDataBaseToObject(oportunidad);
                    readExternalAttributes(o);
                    oportunidades.Add(o);
                }

                return oportunidades;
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
        /// Lists the opportunities linked to a contact, mapped with external attributes but without
        /// the child collections that readCrmOportunidades loads. An empty container comes back
        /// when nothing matches.
        /// </summary>
        public BusinessContainer<CrmOportunidades> readCrmOportunidadesByContacto(long idContacto)
        {
            try
            {
                CrmOportunidadesDataBaseContainer cont = new CrmOportunidadesDataBaseContainer(dataBaseAccess);
                cont.readCrmOportunidadesByContacto(idContacto);

                BusinessContainer<CrmOportunidades> oportunidades = new BusinessContainer<CrmOportunidades>();
                foreach (CrmOportunidadesDataBase oportunidad in cont)
                {
                    CrmOportunidades o = objectDataBaseToObject(oportunidad);
                    readExternalAttributes(o);
                    oportunidades.Add(o);
                }

                return oportunidades;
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
        /// Same flow as the contact lookup, but filtered by account id.
        /// </summary>
        public BusinessContainer<CrmOportunidades> readCrmOportunidadesByCuenta(long idCuenta)
        {
            try
            {
                CrmOportunidadesDataBaseContainer cont = new CrmOportunidadesDataBaseContainer(dataBaseAccess);
                cont.readCrmOportunidadesByCuenta(idCuenta);

                BusinessContainer<CrmOportunidades> oportunidades = new BusinessContainer<CrmOportunidades>();
                foreach (CrmOportunidadesDataBase oportunidad in cont)
                {
                    CrmOportunidades o = objectDataBaseToObject(oportunidad);
                    readExternalAttributes(o);
                    oportunidades.Add(o);
                }

                return oportunidades;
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
        /// Counts opportunities that match the search text and active flag. It pairs with
        /// readCrmOportunidadesByFilterPagination, which takes the same two filters plus begin and
        /// end.
        /// </summary>
        public int countCrmOportunidadesByFiltroAndEstado(string searchText, bool activo)
        {
            try
            {
                CrmOportunidadesDataBaseContainer cont = new CrmOportunidadesDataBaseContainer(dataBaseAccess);
                return cont.countByFiltroAndEstado(searchText, activo);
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
        /// Count counterpart of ReadCrmOportunidadesByFiltroActivoClasificacionEstadoPagination.
        /// The eight filters must be passed with the same values to both methods for the total to
        /// agree with the pages.
        /// </summary>
        public int CountCrmOportunidadesByFiltroActivoClasificacionEstado(
                                                string searchText,
                                                bool activo,
                                                string clasificacion,
                                                string estado,
                                                int probabilidadini,
                                                int probabilidadfin,
                                                DateTime fechaini,
                                                DateTime fechafin)
        {
            try
            {
                CrmOportunidadesDataBaseContainer cont = new CrmOportunidadesDataBaseContainer(dataBaseAccess);
                return cont.CountCrmOportunidadesByFiltroActivoClasificacionEstado(searchText, activo, clasificacion, estado, probabilidadini, probabilidadfin, fechaini, fechafin);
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
        /// Paged grid read that, unlike the other list reads, skips readExternalAttributes. It
        /// fills display fields from the account and state columns that the container returns with
        /// each row.
        /// </summary>
        public BusinessContainer<CrmOportunidades> ReadCrmOportunidadesByFiltroActivoClasificacionEstadoPagination(
                                                string searchText,
                                                bool activo,
                                                string clasificacion,
                                                string estado,
                                                int probabilidadini,
                                                int probabilidadfin,
                                                DateTime fechaini,
                                                DateTime fechafin,
                                                int begin, 
                                                int end)
        {
            try
            {
                CrmOportunidadesDataBaseContainer cont = new CrmOportunidadesDataBaseContainer(dataBaseAccess);
                cont.ReadCrmOportunidadesByFiltroActivoClasificacionEstadoPagination(searchText, 
                                                                    activo, 
                                                                    clasificacion,
                                                                    estado,
                                                                    probabilidadini,
                                                                    probabilidadfin,
                                                                    fechaini,
                                                                    fechafin,
                                                                    begin, 
                                                                    end);
                BusinessContainer<CrmOportunidades> oportunidades = new BusinessContainer<CrmOportunidades>();
                foreach (CrmOportunidadesDataBase oportunidad in cont)
                {
                    CrmOportunidades o = objectDataBaseToObject(oportunidad);
                    // Example: name "Venta" with id 42 gives "Venta [42]". The account and state
                    // labels follow the same pattern of name followed by bracketed code.
                    o.Nombre_CodigoNombre = o.Nombre + " [" + o.IdOportunidad + "]";
                    o.Cliente_DescCuenta = oportunidad.NombreCuenta + " [" + oportunidad.CodigoCuenta + "]";
                    o.Estado_NombreCompuesto = oportunidad.NombreEstado + " [" + o.Estado + "]";
                    // The account id comes from the persistence row rather than from the mapped
                    // object, so it is copied here explicitly.
                    o.Cliente_IdCuenta = oportunidad.IdCuenta;

                    oportunidades.Add(o);
                }

                return oportunidades;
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
        /// Paged list filtered by search text and active flag, with external attributes loaded for
        /// each row.
        /// </summary>
        public BusinessContainer<CrmOportunidades> readCrmOportunidadesByFilterPagination(string searchText, bool activo, int begin, int end)
        {
            try
            {
                CrmOportunidadesDataBaseContainer cont = new CrmOportunidadesDataBaseContainer(dataBaseAccess);
                cont.readByFilterAndPagination(searchText, activo, begin, end);

                BusinessContainer<CrmOportunidades> oportunidades = new BusinessContainer<CrmOportunidades>();
                foreach (CrmOportunidadesDataBase oportunidad in cont)
                {
                    CrmOportunidades o = objectDataBaseToObject(oportunidad);
                    readExternalAttributes(o);
                    oportunidades.Add(o);
                }

                return oportunidades;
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
        #endregion
		
		#region "--- Methods Non-Standard ---"
        /// <summary>
        /// Returns the next version number for the opportunity as computed by getNextVersionCod;
        /// CrearVersion uses it to number a new copy.
        /// </summary>
        public int ObtenerIdentificadorVersion(long idOportunidad)
        {
            try
            {
                CrmOportunidadesDataBase cli = new CrmOportunidadesDataBase(dataBaseAccess);
                cli.setIDOPORTUNIDAD(idOportunidad);
                return cli.getNextVersionCod();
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
        /// Saves the given opportunity as a new version. The attachments are reloaded with their
        /// stored content first; then a fresh version number and creation time are set, and
        /// writeCrmOportunidades stores the result.
        /// </summary>
        public CrmOportunidades CrearVersion(CrmOportunidades crmOportunidades)
        {
            try
            {
                // Each attachment's content is replaced with the content stored under its own
                // opportunity, version and file keys, so the new version carries the stored
                // content rather than whatever the caller sent. If no stored file is found, o is
                // null and the call ends in an OrathorException.
                foreach (CrmOportunidadesArchivos c in crmOportunidades.Archivos)
                {
                    CrmOportunidadesArchivos o = getInstance().readCrmOportunidadesArchivos(c.IdOportunidad, c.IdOportunidadVersion, c.IdArchivo);
                    c.Archivo = o.Archivo;
                }

                // Images get the same reload as the other files, since both lists hold
                // CrmOportunidadesArchivos items.
                foreach (CrmOportunidadesArchivos c in crmOportunidades.Imagenes)
                {
                    CrmOportunidadesArchivos o = getInstance().readCrmOportunidadesArchivos(c.IdOportunidad, c.IdOportunidadVersion, c.IdArchivo);
                    c.Archivo = o.Archivo;
                }

                // The version id from ObtenerIdentificadorVersion and the local-time FechaAlta
                // overwrite whatever the caller supplied, and this happens only after the
                // attachments are loaded.
                crmOportunidades.IdOportunidadVersion = ObtenerIdentificadorVersion(crmOportunidades.IdOportunidad);
                crmOportunidades.FechaAlta = DateTime.Now;
                return writeCrmOportunidades(crmOportunidades);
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
        #endregion

        #region "--- Methods WCF Metadatos ---"

        /// <summary>
        /// Wrapper for service callers that runs updateCrmOportunidades and reports the outcome in
        /// a BusinessResult instead of throwing. On success, Other holds the object read again from
        /// storage, and the primary key lists the input's opportunity and version ids.
        /// </summary>
        public BusinessResult processUpdateCrmOportunidades(CrmOportunidades crmOportunidad)
        {
            BusinessResult result;
            try
            {
                result = new BusinessResult();
                result.Other = this.updateCrmOportunidades(crmOportunidad);
                result.PrimaryKey.Add(new FieldValuePair { Name = "OpportunityId", Value = crmOportunidad.IdOportunidad.ToString() });
                result.PrimaryKey.Add(new FieldValuePair { Name = "OpportunityVersionId", Value = crmOportunidad.IdOportunidadVersion.ToString() });
                result.IsSuccess = true;
            }
            catch (InvalidObjectException ex)
            {
                // Reached when the first validity check in updateCrmOportunidades fails and throws
                // InvalidObjectException. The helper gets a translated "not valid" message, the
                // same keys, the user code, the connection string, the translator and the
                // exception.
                result = BusinessResultHelper<CrmOportunidades>.GetBusinessResult(
                    new List<FieldValuePair> { 
                        new FieldValuePair { Name = "OpportunityId", Value = crmOportunidad.IdOportunidad.ToString() },
                        new FieldValuePair { Name = "OpportunityVersionId", Value = crmOportunidad.IdOportunidadVersion.ToString() }
                    },
                    commonAttributes.Translator.Translate("Oportunidad") + ": " + commonAttributes.Translator.Translate("El objeto no es valido"),
                    this.commonAttributes.UserCode,
                    this.dataBaseAccess.ConnectionString,
                    this.commonAttributes.Translator,
                    ex);
            }
            catch (Exception ex)
            {
                // Any other failure ends up here, including the OrathorException the update raises
                // after calling rollback, and gets the translated internal-error message.
                result = BusinessResultHelper<CRMActividad>.GetBusinessResult(
                    new List<FieldValuePair> { 
                        new FieldValuePair { Name = "OpportunityId", Value = crmOportunidad.IdOportunidad.ToString() },
                        new FieldValuePair { Name = "OpportunityVersionId", Value = crmOportunidad.IdOportunidadVersion.ToString() }
                    },
                    commonAttributes.Translator.Translate("Oportunidad") + ": " + commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"),
                    this.commonAttributes.UserCode,
                    this.dataBaseAccess.ConnectionString,
                    this.commonAttributes.Translator,
                    ex);
            }
            return result;
        }

        /// <summary>
        /// Validates the object, then updates the row and its collections between begin and commit.
        /// After the commit it makes sure the opportunity has an active version, marks the input
        /// and its collection items as Updated, and returns a fresh full read.
        /// </summary>
        public CrmOportunidades updateCrmOportunidades(CrmOportunidades crmOportunidades) {

            // When validation fails, nothing is written and InvalidObjectException carries the
            // broken rules. That throw sits outside the try, so no rollback is called for it.
            if (isValidCrmOportunidades(crmOportunidades)) {
                try {
                    CrmOportunidadesDataBase crmOportunidadesDataBase = new CrmOportunidadesDataBase(dataBaseAccess);
                    if (isValidCrmOportunidades(crmOportunidades))
                    {
                        // The transaction is opened on the object returned by getInstance(), and
                        // the handlers below call rollbackTransaction on that same instance.
                        getInstance().beginTransaction();

                        crmOportunidadesDataBase = objectToObjectDataBase(crmOportunidades);
                        // When the object is flagged as the active version,
                        // ActualizarOportunidadVersionActiva runs on the mapped object before
                        // update().
                        if (crmOportunidades.IdOportunidadVersionActiva)
                        {
                            crmOportunidadesDataBase.ActualizarOportunidadVersionActiva();
                        }
                        crmOportunidadesDataBase.update();

                        // Collection changes are written after the main row and before the commit,
                        // inside the same begin and commit bracket.
                        updateCrmOportunidadesColecciones(crmOportunidades);

                        getInstance().commitTransaction();

                        // The active-version check runs after the commit. If no active version is
                        // found, this version is made active, so an opportunity saved without one
                        // still ends up with one. Example: the first save of version 1 with the
                        // flag false and no earlier active version makes version 1 active.
                        if (readCrmOportunidadesVersionActiva(crmOportunidades.IdOportunidad) == null)
                        {
                            crmOportunidadesDataBase.EstablecerOportunidadVersionActiva(crmOportunidades.IdOportunidad, crmOportunidades.IdOportunidadVersion);
                        }

                        // States are set on the caller's object and its items, not on the returned
                        // instance, which comes from a new read.
                        crmOportunidades.PersistenceState = PersistenceStateEnum.Updated;
                        foreach (CrmOportunidadesClientes colItem in crmOportunidades.Clientes) {
                            colItem.PersistenceState = PersistenceStateEnum.Updated;
                        }
                        foreach (CrmOportunidadesCompetidores colItem in crmOportunidades.Competidores)
                        {
                            colItem.PersistenceState = PersistenceStateEnum.Updated;
                        }
                        foreach (CrmOportunidadesSocios colItem in crmOportunidades.Socios)
                        {
                            colItem.PersistenceState = PersistenceStateEnum.Updated;
                        }
                        foreach (CrmOportunidadesContactos colItem in crmOportunidades.Contactos)
                        {
                            colItem.PersistenceState = PersistenceStateEnum.Updated;
                        }
                        foreach (CrmOportunidadesGarantias colItem in crmOportunidades.Garantias)
                        {
                            colItem.PersistenceState = PersistenceStateEnum.Updated;
                        }
                        foreach (CrmOportunidadesNotas colItem in crmOportunidades.Notas)
                        {
                            colItem.PersistenceState = PersistenceStateEnum.Updated;
                        }
                        foreach (CrmOportunidadesArchivos colItem in crmOportunidades.Archivos)
                        {
                            colItem.PersistenceState = PersistenceStateEnum.Updated;
                        }
                        foreach (CrmOportunidadesArchivos colItem in crmOportunidades.Imagenes)
                        {
                            colItem.PersistenceState = PersistenceStateEnum.Updated;
                        }
                       
                        // The return value is a new read from storage, so it reflects what the
                        // database holds, including collections and the default image.
                        return readCrmOportunidades(crmOportunidades.IdOportunidad, crmOportunidades.IdOportunidadVersion);
                    } 
                    else {
						throw new OrathorException(crmOportunidades.Error);
					}			
				}
				catch(PersistenceException e)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
				catch(Exception e)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			} 
			else {
				throw new InvalidObjectException(crmOportunidades.GetBrokenRules());
			}
		}
		#endregion

		#endregion

		#endregion
	}
}
