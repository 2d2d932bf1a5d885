/*
 * Maps three kinds of language records (general language settings, origin-to-related-language
 * mappings, and marketing texts keyed by language) between business objects and their Sis…DataBase
 * row objects. It reads, counts, pages, writes, updates and deletes them. The data methods build a
 * fresh row or container object, set its key fields, call one persistence operation, and turn any
 * failure into OrathorException with the original kept as InnerException. Writes, updates and
 * deletes run between beginTransaction and commitTransaction on getInstance() and roll back before
 * rethrowing. Most methods use the connection given to the constructor, but a few open their own
 * translations connection and dispose it in finally. Private converter overloads, chosen by
 * parameter type, copy fields each way.
 */
using System;
using VelvoRia.Core;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Core.Instances;

namespace VelvoRia.Core.Comunes
{
   /// <summary>
   /// Declares no fields of its own: it uses the dataBaseAccess and commonAttributes it receives
   /// from BaseController, so every call starts from freshly created row or container objects and
   /// nothing carries over between calls.
   /// </summary>
   internal class IdiomaGenController : BaseController
   {
        /// <summary>
        /// Hands both arguments unchanged to BaseController, which exposes them here as
        /// dataBaseAccess and commonAttributes. getIdiomaRelacionadoToTranslate relies on this to
        /// build a second controller bound to a different connection while sharing the same
        /// commonAttributes.
        /// </summary>
        public IdiomaGenController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base( dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Returns a new IdiomaGen without touching the database. The caller fills its fields and
        /// passes it to writeIdiomaGen or updateIdiomaGen.
        /// </summary>
        public IdiomaGen createIdiomaGen()
        {
            return new IdiomaGen();
        }

        /// <summary>
        /// Checks only the key set through setSI_Idioma, and does so on this controller's
        /// connection. Unlike readIdiomaGen it neither follows related-language mappings nor
        /// switches to the translations database, so for the same code the two methods can give
        /// different answers.
        /// </summary>
        public Boolean existsIdiomaGen(String idioma)
        {
            try
            {
                 SisIdiomaGenDataBase   sisIdiomaGenDataBase=new  SisIdiomaGenDataBase(dataBaseAccess);
                 sisIdiomaGenDataBase.setSI_Idioma(idioma);
                 return sisIdiomaGenDataBase.exists();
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
         /// Looks a language up in the translations database and falls back once through the
         /// related-language table. Example: if code X has no general row but maps to Y, and Y has
         /// a general row, the result holds Y's settings with Idioma equal to Y, not X. It returns
         /// null when X has neither a general row nor a mapping, or when the mapped Y has no
         /// general row. The mapping is followed only one step, never chained.
         /// </summary>
         public IdiomaGen readIdiomaGen(String idioma)
        {
            // Declared outside the try so that finally can dispose the connection this method
            // opens, on every path, including both early null returns.
            DataBaseAccess dataBaseAccessRenrerix = null;
            try
            {
                // Se intenta leer con la base de datos de traducciones
                dataBaseAccessRenrerix= new DataBaseAccess(Zalvovex.BasesDatos.Conexion.EsqTaduccionCadenaConexion);

                SisIdiomaGenDataBase sisIdiomaGenDataBase = new SisIdiomaGenDataBase(dataBaseAccessRenrerix);
                sisIdiomaGenDataBase.setSI_Idioma(idioma);
                
                // On a hit the row object already holds the row, and control jumps straight to the
                // conversion below with the requested code.
                if (!sisIdiomaGenDataBase.read())
                {
                    // Si el idioma no existe puede ser un idioma que solo tenga traducciones
                    // pero usa como idioma generico otro, por ejemplo Catalán/Vasco/Gallego-> castellano
                    SisIdiomasRelacionadosDataBase  sisIdiomasRelacionadosDataBase = new SisIdiomasRelacionadosDataBase(dataBaseAccessRenrerix);
                    sisIdiomasRelacionadosDataBase.setSI_Idioma_Origen(idioma);
                   
                    if (!sisIdiomasRelacionadosDataBase.read())
                        return null;

                    

                    // Leer como generico el que ha encontrado.
                    sisIdiomaGenDataBase = new SisIdiomaGenDataBase(dataBaseAccessRenrerix);
                    // A fresh row object keyed by the related code replaces the one whose read
                    // failed. It stays on the translations connection, so the second read cannot
                    // pick up fields left over from the first.
                    sisIdiomaGenDataBase.setSI_Idioma(sisIdiomasRelacionadosDataBase.getSI_Idioma_Relacionado());

                    if (!sisIdiomaGenDataBase.read())
                        return null;

                }


                // Reached after a direct hit or after a successful fallback; the converter copies
                // whichever row was read last, so the Idioma in the result is the code actually
                // found.
                return this.objectDataBaseToObject(sisIdiomaGenDataBase);
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            finally
            {
                // The null check covers a failure inside the DataBaseAccess constructor, where no
                // connection was ever assigned.
                if (dataBaseAccessRenrerix != null)
                    dataBaseAccessRenrerix.Dispose();
            }
        }

        /// <summary>
        /// Counts general-language rows that match searchText on this controller's connection.
        /// searchText is passed unchanged, and the matching rule belongs to the container's
        /// countByFilter.
        /// </summary>
        public Int32 countIdiomaGenByFilter(String searchText)
        {
            try
            {
                // Busqueda por Descripcion
                SisIdiomaGenDataBaseContainer sisIdiomaGenDataBaseContainer = new SisIdiomaGenDataBaseContainer(this.dataBaseAccess);
                return sisIdiomaGenDataBaseContainer.countByFilter(searchText);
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
        /// Reads one page of matching rows. begin and end go unchanged to
        /// readByFilterAndPagination, and each row is converted, in the order the container yields
        /// them, into a PERSISTENT IdiomaGen. With no matches the result is an empty container, not
        /// null.
        /// </summary>
        public BusinessContainer<IdiomaGen> readIdiomaGenByFilterPagination(String searchText, Int32 begin, Int32 end)
        {
            try
            {
                // Busqueda por Descripcion
                SisIdiomaGenDataBaseContainer sisIdiomaGenDataBaseContainer = new SisIdiomaGenDataBaseContainer(this.dataBaseAccess);
                sisIdiomaGenDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<IdiomaGen> idiomaGenBusinessContainer = new BusinessContainer<IdiomaGen>();
                foreach (SisIdiomaGenDataBase sisIdiomaGenDataBase in sisIdiomaGenDataBaseContainer)
                {
                    idiomaGenBusinessContainer.Add(this.objectDataBaseToObject(sisIdiomaGenDataBase));
                }
                return idiomaGenBusinessContainer;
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
        /// Unlike the other list reads, this one uses the translations database and takes no
        /// filter. Which rows count as active is decided inside the container's readIdiomasActivos,
        /// not by the S/N check in the converter.
        /// </summary>
        public BusinessContainer<IdiomaGen> readIdiomasActivos()
        {
            DataBaseAccess dataBaseAccessRenrerix = null;
            try
            {
                // Se lee con la base de datos de traducciones
                dataBaseAccessRenrerix = new DataBaseAccess(Zalvovex.BasesDatos.Conexion.EsqTaduccionCadenaConexion);
                SisIdiomaGenDataBaseContainer sisIdiomaGenDataBaseContainer = new SisIdiomaGenDataBaseContainer(dataBaseAccessRenrerix);
                sisIdiomaGenDataBaseContainer.readIdiomasActivos();
                // The connection is released right after the read and before the conversion loop.
                // The loop below therefore only reads values the container has already loaded.
                dataBaseAccessRenrerix.Dispose();

                 BusinessContainer<IdiomaGen> idiomaGenBusinessContainer = new BusinessContainer<IdiomaGen>();

                foreach (SisIdiomaGenDataBase sisIdiomaGenDataBase in sisIdiomaGenDataBaseContainer)
                {   
                    idiomaGenBusinessContainer.Add(this.objectDataBaseToObject(sisIdiomaGenDataBase));
                }

                return idiomaGenBusinessContainer;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            finally
            {
                if (dataBaseAccessRenrerix != null)
                    dataBaseAccessRenrerix.Dispose();
            }
        }

        

        /// <summary>
        /// Saves changes to an existing general-language row in one transaction. If
        /// isValidIdiomaGen returns false, the method returns without touching the database or the
        /// object and without throwing, so callers that need to know must check validity first.
        /// PersistenceState becomes PERSISTENT only after the commit succeeds; on failure the
        /// object keeps whatever state it had.
        /// </summary>
        public void updateIdiomaGen(IdiomaGen idiomaGen)
        {
            if (this.isValidIdiomaGen(idiomaGen))
            {
                try
                {
                    getInstance().beginTransaction();

                    // The row object is built on this controller's dataBaseAccess, with the
                    // IdiomaActivo boolean stored as S or N.
                    SisIdiomaGenDataBase sisIdiomaGenDataBase = this.objectToObjectDataBase(idiomaGen);
                    
                    sisIdiomaGenDataBase.update();

                    getInstance().commitTransaction();

                    idiomaGen.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException pe)
                {
                    // Both handlers roll back before rethrowing, so callers see OrathorException
                    // with the original exception kept as InnerException.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe); 
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Follows the same flow as updateIdiomaGen but calls write() on the row. Invalid objects
        /// are skipped silently, and PERSISTENT is set only once the commit has returned.
        /// </summary>
        public void writeIdiomaGen(IdiomaGen idiomaGen)
        {
            if (this.isValidIdiomaGen(idiomaGen))
            {
                try
                {
                    getInstance().beginTransaction();
                    SisIdiomaGenDataBase sisIdiomaGenDataBase= this.objectToObjectDataBase(idiomaGen);
                 
                    sisIdiomaGenDataBase.write();
                    
                    getInstance().commitTransaction();
                    idiomaGen.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Delegates entirely to IdiomaGen.IsValid. A null argument throws NullReferenceException
        /// here, before any transaction has begun.
        /// </summary>
        public Boolean isValidIdiomaGen(IdiomaGen idiomaGen)
        { 
            return idiomaGen.IsValid();        
        }

        /// <summary>
        /// Deletes by key only, with no validity check and no read beforehand. What happens when no
        /// row has that code is up to the row class's delete().
        /// </summary>
        public void deleteIdiomaGen(String idioma)
        {
            try
            {
                // The transaction starts before the row object is built, so an exception from any
                // step inside the try, even setSI_Idioma, goes through a rollback.
                getInstance().beginTransaction();

                SisIdiomaGenDataBase  sisIdiomaGenDataBase= new  SisIdiomaGenDataBase(this.dataBaseAccess); 
                sisIdiomaGenDataBase.setSI_Idioma(idioma);
                
                sisIdiomaGenDataBase.delete();

                getInstance().commitTransaction();

             }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Only the Idioma key is used and the other fields are ignored. setDeleted runs only after
        /// the delete returns normally, so if the delete throws, the object keeps its previous
        /// state.
        /// </summary>
        public void deleteIdiomaGen(IdiomaGen idiomaGen)
        {
            this.deleteIdiomaGen(idiomaGen.Idioma);

            idiomaGen.setDeleted();
        }


        /// <summary>
        /// This list overload of readIdiomaGen passes searchText and rows unchanged to readByDesc
        /// and converts each row into a PERSISTENT IdiomaGen. It uses this controller's connection
        /// and does no related-language fallback, unlike the single-code readIdiomaGen.
        /// </summary>
        public BusinessContainer<IdiomaGen> readIdiomaGen(String searchText, Int32 rows)
        {
            try
            {
                 SisIdiomaGenDataBaseContainer sisIdiomaGenDataBaseContainer = new  SisIdiomaGenDataBaseContainer( this.dataBaseAccess); 

                 sisIdiomaGenDataBaseContainer.readByDesc(searchText,rows);

                 BusinessContainer<IdiomaGen> idiomaGenBusinessContainer = new BusinessContainer<IdiomaGen>();

                foreach (SisIdiomaGenDataBase sisIdiomaGenDataBase in sisIdiomaGenDataBaseContainer)
                {   
                    idiomaGenBusinessContainer.Add(this.objectDataBaseToObject(sisIdiomaGenDataBase));
                }

                return idiomaGenBusinessContainer;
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
        /// Resolves which language code to use for idioma, on this controller's connection. A row
        /// that exists and whose active flag is exactly S returns its own code. Otherwise, whether
        /// the row is missing or inactive, the related-language table is tried. Example: X inactive
        /// and mapped to Y returns Y, while X inactive with no mapping returns String.Empty. The
        /// mapped code is returned as read, without checking that it is active or has a general
        /// row.
        /// </summary>
        public String getIdiomaRelacionado(String idioma)
        {
            try
            {
                // String.Empty rather than null is the not-found result, and
                // getIdiomaRelacionadoToTranslate tests for it with IsNullOrEmpty.
                String idiomaRel = String.Empty;

                SisIdiomaGenDataBase sisIdiomaGenDataBase = new SisIdiomaGenDataBase(this.dataBaseAccess);
                sisIdiomaGenDataBase.setSI_Idioma(idioma);

                // The && short-circuits, so the active flag is read only after a successful
                // read(). The == comparison is ordinal and case-sensitive, so a lowercase s or an
                // S with padding counts as inactive.
                if (sisIdiomaGenDataBase.read() && sisIdiomaGenDataBase.getSI_IdiomaActivo()=="S")
                    idiomaRel=sisIdiomaGenDataBase.getSI_Idioma();
                else
                {
                    SisIdiomasRelacionadosDataBase  sisIdiomasRelacionadosDataBase = new SisIdiomasRelacionadosDataBase(this.dataBaseAccess);
                    sisIdiomasRelacionadosDataBase.setSI_Idioma_Origen(idioma);
                    if (sisIdiomasRelacionadosDataBase.read())
                     idiomaRel=sisIdiomasRelacionadosDataBase.getSI_Idioma_Relacionado();

                }

                return idiomaRel;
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


        // Devuelve el idioma generico a traducir, o "en" en caso de que no se encuentre ninguno
        public String getIdiomaRelacionadoToTranslate(String idioma)
        {
            // The translations connection opened below belongs to this method alone and is
            // released in finally, whatever the inner controller does.
            DataBaseAccess dataBaseAccessRenrerix = null;
            try
            {
                // Se lee con la base de datos de traducciones
                dataBaseAccessRenrerix = new DataBaseAccess(Zalvovex.BasesDatos.Conexion.EsqTaduccionCadenaConexion);
                 
                // A second controller on the translations connection makes getIdiomaRelacionado
                // query that database instead of this one's, sharing commonAttributes. Its
                // failures already arrive as OrathorException and are wrapped again below, so the
                // original error sits two InnerException levels down.
                IdiomaGenController idiomaGenController = new   IdiomaGenController(dataBaseAccessRenrerix,commonAttributes);
                 
                  String idiomaRelacionado=idiomaGenController.getIdiomaRelacionado(idioma);

                  // IsNullOrEmpty catches both the String.Empty not-found result and a null code
                  // read from a mapping row. Example: an unknown X with no mapping becomes en,
                  // while X mapped to Y stays Y.
                  if (String.IsNullOrEmpty(idiomaRelacionado))
                      idiomaRelacionado="en";

                dataBaseAccessRenrerix.Dispose();

                return idiomaRelacionado;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            finally
            {
                if (dataBaseAccessRenrerix != null)
                    dataBaseAccessRenrerix.Dispose();
            }
        }

    


   
 

        // Este metodo convierte la representación logica de la BD del idioma generico
        // en el contenedor de los parametros generico
        private IdiomaGen objectDataBaseToObject(SisIdiomaGenDataBase sisIdiomaGenDataBase)
        {
            // Every caller in this class passes a row it has just read, which is why the result is
            // marked PERSISTENT below.
            IdiomaGen idiomaGen = new IdiomaGen();

                idiomaGen.Idioma=sisIdiomaGenDataBase.getSI_Idioma();
                idiomaGen.Nombre=sisIdiomaGenDataBase.getSI_Nombre();
                idiomaGen.Descripcion=sisIdiomaGenDataBase.getSI_Descripcion();
                idiomaGen.FormatoFecha=sisIdiomaGenDataBase.getSI_FormatoFecha();
                idiomaGen.PuntoDecimal=sisIdiomaGenDataBase.getSI_PuntoDecimal();
                idiomaGen.PuntoMillar = sisIdiomaGenDataBase.getSI_PuntoMillar();
                // Only the exact string S maps to true; N, null or any other value gives false.
                idiomaGen.IdiomaActivo = sisIdiomaGenDataBase.getSI_IdiomaActivo() == "S"?true:false;

            idiomaGen.PersistenceState = PersistenceStateEnum.PERSISTENT;
            return idiomaGen;
        }

         // Este metodo convierte el idioma generico en su representación logica de la BD
         private SisIdiomaGenDataBase objectToObjectDataBase(IdiomaGen idiomaGen)
        {
             // Built on this controller's dataBaseAccess, so writes and updates through it go to
             // that connection. The instance created in getIdiomaRelacionadoToTranslate would use
             // the translations connection instead.
             SisIdiomaGenDataBase  sisIdiomaGenDataBase= new  SisIdiomaGenDataBase(dataBaseAccess);

                 sisIdiomaGenDataBase.setSI_Idioma(idiomaGen.Idioma);
                 sisIdiomaGenDataBase.setSI_Nombre(idiomaGen.Nombre);
                 sisIdiomaGenDataBase.setSI_Descripcion(idiomaGen.Descripcion);
                 sisIdiomaGenDataBase.setSI_FormatoFecha(idiomaGen.FormatoFecha);
                 sisIdiomaGenDataBase.setSI_PuntoDecimal(idiomaGen.PuntoDecimal);
                 sisIdiomaGenDataBase.setSI_PuntoMillar(idiomaGen.PuntoMillar);
                 // Stores the boolean as S or N, the inverse of the mapping in
                 // objectDataBaseToObject, so a read-modify-write round trip keeps the value.
                 sisIdiomaGenDataBase.setSI_IdiomaActivo(idiomaGen.IdiomaActivo ? "S":"N");
            
            return sisIdiomaGenDataBase;
        }


        /// <summary>
        ///  Creación de un idioma relacionado
        /// </summary>
        public IdiomaRelacionado createIdiomaRelacionado()
        {
            return new IdiomaRelacionado();
        }

        /// <summary>
        /// Checks for a mapping by its origin code alone, on this controller's connection.
        /// </summary>
        public Boolean existsIdiomaRelacionado(String idiomaOrigen)
        {
            try
            {
                SisIdiomasRelacionadosDataBase sisIdiomasRelacionadosDataBase = new SisIdiomasRelacionadosDataBase(dataBaseAccess);

                sisIdiomasRelacionadosDataBase.setSI_Idioma_Origen(idiomaOrigen);

                return sisIdiomasRelacionadosDataBase.exists();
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
        /// Returns null when idiomaOrigen has no mapping. Otherwise it returns a PERSISTENT
        /// IdiomaRelacionado from the converter overload that takes SisIdiomasRelacionadosDataBase,
        /// chosen by the argument's type.
        /// </summary>
        public IdiomaRelacionado readIdiomaRelacionado(String idiomaOrigen)
        {
            try
            {
                SisIdiomasRelacionadosDataBase sisIdiomasRelacionadosDataBase = new SisIdiomasRelacionadosDataBase(dataBaseAccess);

                sisIdiomasRelacionadosDataBase.setSI_Idioma_Origen(idiomaOrigen);

                if (!sisIdiomasRelacionadosDataBase.read())
                    return null;

                return this.objectDataBaseToObject(sisIdiomasRelacionadosDataBase);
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
        /// Counts mapping rows that match searchText. The matching rule belongs to the container's
        /// countByFilter.
        /// </summary>
        public Int32 countIdiomaRelacionadoByFilter(String searchText)
        {
            try
            {
                // Busqueda  
                SisIdiomasRelacionadosDataBaseContainer sisIdiomasRelacionadosDataBaseContainer = new SisIdiomasRelacionadosDataBaseContainer(this.dataBaseAccess);
                return  sisIdiomasRelacionadosDataBaseContainer.countByFilter(searchText);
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
        /// Uses the same paging flow as readIdiomaGenByFilterPagination, applied to the mapping
        /// table. begin and end reach the container unchanged, and each row is converted in order.
        /// </summary>
        public BusinessContainer<IdiomaRelacionado> readIdiomaRelacionadoByFilterPagination(String searchText, Int32 begin, Int32 end)
        {
            try
            {
                // Busqueda por Descripcion
                SisIdiomasRelacionadosDataBaseContainer sisIdiomasRelacionadosDataBaseContainer = new SisIdiomasRelacionadosDataBaseContainer(this.dataBaseAccess);
                sisIdiomasRelacionadosDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<IdiomaRelacionado> idiomaIdiomaRelacionadoBusinessContainer = new BusinessContainer<IdiomaRelacionado>();
                foreach (SisIdiomasRelacionadosDataBase sisIdiomasRelacionadosDataBase in sisIdiomasRelacionadosDataBaseContainer)
                {
                    idiomaIdiomaRelacionadoBusinessContainer.Add(this.objectDataBaseToObject(sisIdiomasRelacionadosDataBase));
                }
                return idiomaIdiomaRelacionadoBusinessContainer;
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
        /// Validity is checked before the transaction starts, so an invalid mapping returns
        /// silently with no transaction begun and no state change.
        /// </summary>
        public void updateIdiomaRelacionado(IdiomaRelacionado idiomaRelacionado)
        {
            if (this.isValidIdiomaRelacionado(idiomaRelacionado))
            {
                try
                {
                    getInstance().beginTransaction();

                       // The overload picked here is the one taking IdiomaRelacionado, which
                       // builds a mapping row on this controller's connection.
                       SisIdiomasRelacionadosDataBase
                    sisIdiomasRelacionadosDataBase = this.objectToObjectDataBase(idiomaRelacionado);

                    sisIdiomasRelacionadosDataBase.update();

                     getInstance().commitTransaction();

                    idiomaRelacionado.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Works like updateIdiomaRelacionado but calls write(). PERSISTENT is set only after the
        /// commit, and invalid input is skipped without an error.
        /// </summary>
        public void writeIdiomaRelacionado(IdiomaRelacionado idiomaRelacionado)
        {
            if (this.isValidIdiomaRelacionado(idiomaRelacionado))
            {
                try
                {
                    getInstance().beginTransaction();

                        SisIdiomasRelacionadosDataBase
                            sisIdiomasRelacionadosDataBase = this.objectToObjectDataBase(idiomaRelacionado);

                    sisIdiomasRelacionadosDataBase.write();

                    getInstance().commitTransaction();
                    idiomaRelacionado.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }
        /// <summary>
        /// Delegates to IdiomaRelacionado.IsValid. A null argument throws before any transaction
        /// has begun.
        /// </summary>
        public Boolean isValidIdiomaRelacionado(IdiomaRelacionado idiomaRelacionado)
        {
            return idiomaRelacionado.IsValid();
        }
        /// <summary>
        /// Removes a mapping by its origin code only, inside its own transaction, and rolls back
        /// before wrapping any failure.
        /// </summary>
        public void deleteIdiomaRelacionado(String idiomaOrigen)
        {
            try
            {
                getInstance().beginTransaction();

                SisIdiomasRelacionadosDataBase sisIdiomasRelacionadosDataBase = new SisIdiomasRelacionadosDataBase(this.dataBaseAccess);
                sisIdiomasRelacionadosDataBase.setSI_Idioma_Origen(idiomaOrigen);

                sisIdiomasRelacionadosDataBase.delete();

                getInstance().commitTransaction();

            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Only IdiomaOrigen is passed on. setDeleted follows only if the delete returned normally.
        /// </summary>
        public void deleteIdiomaRelacionado(IdiomaRelacionado idiomaRelacionado)
        {
            this.deleteIdiomaRelacionado(idiomaRelacionado.IdiomaOrigen);
             idiomaRelacionado.setDeleted();
        }
        /// <summary>
        ///  Si rows=-1, entonces devuelve toda la información.
        /// </summary>
        public BusinessContainer<IdiomaRelacionado> readIdiomaRelacionado(String searchText, Int32 rows)
        {
            try
            {
                // searchText and rows reach readByDesc unchanged, so the -1 convention described
                // above is honoured by the container, not by this method.
                SisIdiomasRelacionadosDataBaseContainer sisIdiomasRelacionadosDataBaseContainer = new SisIdiomasRelacionadosDataBaseContainer(this.dataBaseAccess);

                sisIdiomasRelacionadosDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<IdiomaRelacionado> IdiomaRelacionadoBusinessContainer = new BusinessContainer<IdiomaRelacionado>();

                foreach (SisIdiomasRelacionadosDataBase sisIdiomasRelacionadosDataBase in sisIdiomasRelacionadosDataBaseContainer)
                {
                    IdiomaRelacionadoBusinessContainer.Add(this.objectDataBaseToObject(sisIdiomasRelacionadosDataBase));
                }

                return IdiomaRelacionadoBusinessContainer;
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

        // Este metodo convierte la representación logica de la BD del IdiomaRelacionado
        // en el contenedor de los parametros generico
        private IdiomaRelacionado objectDataBaseToObject(SisIdiomasRelacionadosDataBase sisIdiomasRelacionadosDataBase)
        {
            // Copies the origin code, origin name and related code. The related code lands in
            // IdiomaRelacionadoCod, the same column that readIdiomaGen and getIdiomaRelacionado
            // follow as their fallback.
            IdiomaRelacionado IdiomaRelacionado = new IdiomaRelacionado();

            IdiomaRelacionado.IdiomaOrigen = sisIdiomasRelacionadosDataBase.getSI_Idioma_Origen();
            IdiomaRelacionado.IdiomaOrigenNombre = sisIdiomasRelacionadosDataBase.getSI_Idioma_Origen_Nombre();
            IdiomaRelacionado.IdiomaRelacionadoCod = sisIdiomasRelacionadosDataBase.getSI_Idioma_Relacionado();
 

            IdiomaRelacionado.PersistenceState = PersistenceStateEnum.PERSISTENT;
            return IdiomaRelacionado;
        }

        // Este metodo convierte el IdiomaRelacionado en su representación logica de la BD
        private SisIdiomasRelacionadosDataBase objectToObjectDataBase(IdiomaRelacionado IdiomaRelacionado)
        {
            // The three fields set here mirror the three read in the reverse converter, so a
            // mapping round-trips without loss.
            SisIdiomasRelacionadosDataBase  sisIdiomasRelacionadosDataBase = new SisIdiomasRelacionadosDataBase(this.dataBaseAccess);

            sisIdiomasRelacionadosDataBase.setSI_Idioma_Origen(IdiomaRelacionado.IdiomaOrigen);
            sisIdiomasRelacionadosDataBase.setSI_Idioma_Origen_Nombre(IdiomaRelacionado.IdiomaOrigenNombre);
            sisIdiomasRelacionadosDataBase.setSI_Idioma_Relacionado(IdiomaRelacionado.IdiomaRelacionadoCod);
 
            return sisIdiomasRelacionadosDataBase;
        }


        /// <summary>
        ///  Textos de marketing por idioma.
        /// </summary>
        public IdiomaMarketing createIdiomaMarketing()
        {
            return new IdiomaMarketing();
        }

        /// <summary>
        /// A marketing text is identified by four values together: language, profile, type and
        /// sequence. All four must be set before exists() is called.
        /// </summary>
        public Boolean existsIdiomaMarketing(String idioma, Int32 perfil, String tipo, Int32 secuencia)
        {
            try
            {
                SisIdiomasMarketingDataBase sisIdiomasMarketingDataBase = new SisIdiomasMarketingDataBase(dataBaseAccess);

                sisIdiomasMarketingDataBase.setSI_Idioma(idioma);
                sisIdiomasMarketingDataBase.setSI_Perfil(perfil);
                sisIdiomasMarketingDataBase.setSI_Tipo(tipo);
                sisIdiomasMarketingDataBase.setSI_Secuencia(secuencia);

                return sisIdiomasMarketingDataBase.exists();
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
        /// Reads one marketing text by its four-part key on this controller's connection and
        /// returns null when it is absent. No language fallback happens here, unlike
        /// readIdiomaMarketingEsqTraduccion.
        /// </summary>
        public IdiomaMarketing readIdiomaMarketing(String idioma,Int32 perfil,String tipo,Int32 secuencia)
        {
            try
            {
                SisIdiomasMarketingDataBase sisIdiomasMarketingDataBase = new SisIdiomasMarketingDataBase(dataBaseAccess);

                sisIdiomasMarketingDataBase.setSI_Idioma(idioma);
                sisIdiomasMarketingDataBase.setSI_Perfil(perfil);
                sisIdiomasMarketingDataBase.setSI_Tipo(tipo);
                sisIdiomasMarketingDataBase.setSI_Secuencia(secuencia);

                if (!sisIdiomasMarketingDataBase.read())
                    return null;

                IdiomaMarketing IdiomaMarketing = this.objectDataBaseToObject(sisIdiomasMarketingDataBase);

                return IdiomaMarketing;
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
        /// Lee en el lenguaje especificado, o lee en ingles en caso de no encontrarlo.
        /// </summary>
        public IdiomaMarketing readIdiomaMarketingEsqTraduccion(String idioma, Int32 perfil, String tipo, Int32 secuencia)
        {
            // Holds the translations connection this method opens, so finally can dispose it on
            // every path.
            DataBaseAccess dataBaseAccessRenrerix = null;
            try
            {
                // Se lee con la base de datos de traducciones
                dataBaseAccessRenrerix = new DataBaseAccess(Zalvovex.BasesDatos.Conexion.EsqTaduccionCadenaConexion);

                SisIdiomasMarketingDataBase sisIdiomasMarketingDataBase = new SisIdiomasMarketingDataBase(dataBaseAccessRenrerix);

                sisIdiomasMarketingDataBase.setSI_Idioma(idioma);
                sisIdiomasMarketingDataBase.setSI_Perfil(perfil);
                sisIdiomasMarketingDataBase.setSI_Tipo(tipo);
                sisIdiomasMarketingDataBase.setSI_Secuencia(secuencia);

                IdiomaMarketing IdiomaMarketing = null;
                // Example: asking for X/1/T/2 with no such row next tries en/1/T/2. Profile, type
                // and sequence stay as set, and only the language changes.
                if(sisIdiomasMarketingDataBase.read())
                    IdiomaMarketing = this.objectDataBaseToObject(sisIdiomasMarketingDataBase);
                else
                {   
                    // The same row object is re-keyed and read a second time. If the en row is
                    // missing too, the method returns null. When the fallback succeeds, the
                    // returned object's Idioma is en, not the requested code.
                    sisIdiomasMarketingDataBase.setSI_Idioma("en");
                    if (sisIdiomasMarketingDataBase.read())
                    {
                        IdiomaMarketing = this.objectDataBaseToObject(sisIdiomasMarketingDataBase);
                    }

                }

                dataBaseAccessRenrerix.Dispose();

                return IdiomaMarketing;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            finally
            {
                if (dataBaseAccessRenrerix != null)
                    dataBaseAccessRenrerix.Dispose();
            }
        }
        /// <summary>
        /// Counts marketing rows that match searchText on this controller's connection. The
        /// matching rule belongs to the container.
        /// </summary>
        public Int32 countIdiomaMarketingByFilter(String searchText)
        {
            try
            {
                // Busqueda  
                SisIdiomasMarketingDataBaseContainer sisIdiomasMarketingDataBaseContainer = new SisIdiomasMarketingDataBaseContainer(this.dataBaseAccess);
                return sisIdiomasMarketingDataBaseContainer.countByFilter(searchText);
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
        /// Reads one page of marketing texts, with begin and end passed unchanged, and converts
        /// each row in the container's order.
        /// </summary>
        public BusinessContainer<IdiomaMarketing> readIdiomaMarketingByFilterPagination(String searchText, Int32 begin, Int32 end)
        {
            try
            {
                // Busqueda por Descripcion
                SisIdiomasMarketingDataBaseContainer sisIdiomasMarketingDataBaseContainer = new SisIdiomasMarketingDataBaseContainer(this.dataBaseAccess);
                sisIdiomasMarketingDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<IdiomaMarketing> idiomaIdiomaMarketingBusinessContainer = new BusinessContainer<IdiomaMarketing>();
                foreach (SisIdiomasMarketingDataBase sisIdiomasMarketingDataBase in sisIdiomasMarketingDataBaseContainer)
                {
                    idiomaIdiomaMarketingBusinessContainer.Add(this.objectDataBaseToObject(sisIdiomasMarketingDataBase));
                }
                return idiomaIdiomaMarketingBusinessContainer;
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
        /// Updates one marketing text in a transaction. Invalid objects are skipped silently, and
        /// PERSISTENT is set only after the commit.
        /// </summary>
        public void updateIdiomaMarketing(IdiomaMarketing idiomaMarketing)
        {
            if (this.isValidIdiomaMarketing(idiomaMarketing))
            {
                try
                {
                    getInstance().beginTransaction();

                    SisIdiomasMarketingDataBase
                    sisIdiomasMarketingDataBase = this.objectToObjectDataBase(idiomaMarketing);

                    sisIdiomasMarketingDataBase.update();



                    getInstance().commitTransaction();

                    idiomaMarketing.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Works like updateIdiomaMarketing but calls write(), with the same validity gate and
        /// rollback on failure.
        /// </summary>
        public void writeIdiomaMarketing(IdiomaMarketing idiomaMarketing)
        {
            if (this.isValidIdiomaMarketing(idiomaMarketing))
            {
                try
                {
                    getInstance().beginTransaction();

                        SisIdiomasMarketingDataBase
                            sisIdiomasMarketingDataBase = this.objectToObjectDataBase(idiomaMarketing);

                    sisIdiomasMarketingDataBase.write();

                    getInstance().commitTransaction();
                    idiomaMarketing.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }
        /// <summary>
        /// Delegates to IdiomaMarketing.IsValid. A null argument throws before any transaction has
        /// begun.
        /// </summary>
        public Boolean isValidIdiomaMarketing(IdiomaMarketing idiomaMarketing)
        {
            return idiomaMarketing.IsValid();
        }
        /// <summary>
        /// All four key parts select the row to remove. The delete runs in its own transaction and
        /// is rolled back if it throws.
        /// </summary>
        public void deleteIdiomaMarketing(String idioma, Int32 perfil, String tipo, Int32 secuencia)
        {
            try
            {
                getInstance().beginTransaction();

                SisIdiomasMarketingDataBase sisIdiomasMarketingDataBase = new SisIdiomasMarketingDataBase(this.dataBaseAccess);
                sisIdiomasMarketingDataBase.setSI_Idioma(idioma);
                sisIdiomasMarketingDataBase.setSI_Perfil(perfil);
                sisIdiomasMarketingDataBase.setSI_Tipo(tipo);
                sisIdiomasMarketingDataBase.setSI_Secuencia(secuencia);

                sisIdiomasMarketingDataBase.delete();

                getInstance().commitTransaction();

            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Passes the object's four key fields to the keyed overload. setDeleted runs only if that
        /// call returned normally.
        /// </summary>
        public void deleteIdiomaMarketing(IdiomaMarketing idiomaMarketing)
        {
            this.deleteIdiomaMarketing(idiomaMarketing.Idioma, idiomaMarketing.Perfil, idiomaMarketing.Tipo, idiomaMarketing.Secuencia);
            idiomaMarketing.setDeleted();
        }
        /// <summary>
        ///  Si rows=-1, entonces devuelve toda la información.
        /// </summary>
        public BusinessContainer<IdiomaMarketing> readIdiomaMarketing(String searchText, Int32 rows)
        {
            try
            {
                // searchText and rows reach readByDesc unchanged, so the -1 meaning described
                // above is applied by the container.
                SisIdiomasMarketingDataBaseContainer sisIdiomasMarketingDataBaseContainer = new SisIdiomasMarketingDataBaseContainer(this.dataBaseAccess);

                sisIdiomasMarketingDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<IdiomaMarketing> IdiomaMarketingBusinessContainer = new BusinessContainer<IdiomaMarketing>();

                foreach (SisIdiomasMarketingDataBase sisIdiomasMarketingDataBase in sisIdiomasMarketingDataBaseContainer)
                {
                    IdiomaMarketingBusinessContainer.Add(this.objectDataBaseToObject(sisIdiomasMarketingDataBase));
                }

                return IdiomaMarketingBusinessContainer;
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

        // Este metodo convierte la representación logica de la BD del IdiomaMarketing
        // en el contenedor de los parametros generico
        private IdiomaMarketing objectDataBaseToObject(SisIdiomasMarketingDataBase sisIdiomasMarketingDataBase)
        {
            // Copies Proveedor and Valor together with the four key fields, then marks the object
            // PERSISTENT.
            IdiomaMarketing IdiomaMarketing = new IdiomaMarketing();

            IdiomaMarketing.Idioma= sisIdiomasMarketingDataBase.getSI_Idioma();
            IdiomaMarketing.Perfil = sisIdiomasMarketingDataBase.getSI_Perfil();
            IdiomaMarketing.Tipo = sisIdiomasMarketingDataBase.getSI_Tipo();
            IdiomaMarketing.Secuencia = sisIdiomasMarketingDataBase.getSI_Secuencia();
            IdiomaMarketing.Proveedor = sisIdiomasMarketingDataBase.getSI_Proveedor();
            IdiomaMarketing.Valor = sisIdiomasMarketingDataBase.getSI_Valor();
             
            IdiomaMarketing.PersistenceState = PersistenceStateEnum.PERSISTENT;
            return IdiomaMarketing;
        }

        // Este metodo convierte el IdiomaMarketing en su representación logica de la BD
        private SisIdiomasMarketingDataBase objectToObjectDataBase(IdiomaMarketing IdiomaMarketing)
        {
            // Sets the four key fields and the two value fields on a new row object bound to this
            // controller's connection, mirroring the reverse converter.
            SisIdiomasMarketingDataBase  sisIdiomasMarketingDataBase = new SisIdiomasMarketingDataBase(this.dataBaseAccess);

            sisIdiomasMarketingDataBase.setSI_Idioma(IdiomaMarketing.Idioma);
            sisIdiomasMarketingDataBase.setSI_Perfil(IdiomaMarketing.Perfil);
            sisIdiomasMarketingDataBase.setSI_Tipo(IdiomaMarketing.Tipo);
            sisIdiomasMarketingDataBase.setSI_Secuencia(IdiomaMarketing.Secuencia);
            sisIdiomasMarketingDataBase.setSI_Proveedor(IdiomaMarketing.Proveedor);
            sisIdiomasMarketingDataBase.setSI_Valor(IdiomaMarketing.Valor);
            
            return sisIdiomasMarketingDataBase;
        }
    }
}
