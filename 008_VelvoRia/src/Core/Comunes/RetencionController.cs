/*
 * Maps retention records between the business objects Retencion and RetencionProvincia and their
 * record classes RetencioDataBase and Retenci2DataBase. Public methods either set key fields on a
 * new record or convert a whole object with the private helpers. They then call exists, read,
 * write, update, delete or Lock and convert any rows back into business objects or string arrays.
 * Writes and deletes run inside a transaction on the instance from getInstance() and roll back on
 * any exception. Failures reach callers as OrathorException, with an ActionOnCatch telling the UI
 * whether to show a message or append field errors.
 */
using System;
using System.Collections;
using System.Collections.Generic;


using VelvoRia.Core;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;

using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;

using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Comunes;


namespace VelvoRia.Core.Comunes
{
/// <summary>
/// Holds no state of its own: every record and container it creates gets the dataBaseAccess passed
/// up to BaseController in the constructor.
/// </summary>
internal class RetencionController : BaseController
{
   public RetencionController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes) {}

      //----------------- Inicio de métodos accedidos indirectamente por Retencio -----------------//

   public Retencion createRetencion()
   {
      // No database access happens here; the new object's persistence state is whatever its
      // constructor sets.
      return new Retencion();
   }

   public bool existsRetencion(String codRetencion)
   {
      try
      {
         RetencioDataBase retencioDataBase = new RetencioDataBase(dataBaseAccess);
         // Only the code is set, so exists() is asked about the record identified by that key
         // alone.
         retencioDataBase.setRETECOD(codRetencion);

         return retencioDataBase.exists();
      }
      catch(PersistenceException ex)
      {
         // Both catches wrap the same way, so any failure, persistence or not, reaches callers as
         // OrathorException carrying the original message and inner exception.
         throw new OrathorException(ex.Message, ex);
      }
      catch(Exception ex)
      {
         throw new OrathorException(ex.Message, ex);
      }
   }

   public Retencion readRetencion(String codRetencion)
   {
      try
      {
         RetencioDataBase retencioDataBase = new RetencioDataBase(dataBaseAccess);
         retencioDataBase.setRETECOD(codRetencion);

         // read() returning false means no row matched; callers get null rather than an exception
         // and must check for it.
         if (retencioDataBase.read())
         {
            Retencion retencion = objectDataBaseToObject(retencioDataBase);
            return retencion;
         }
         else return null;
      }
      catch(PersistenceException ex)
      {
         throw new OrathorException(ex.Message, ex);
      }
      catch(Exception ex)
      {
         throw new OrathorException(ex.Message, ex);
      }
   }

   public bool isValidRetencion(Retencion retencion)
   {
      return retencion.IsValid();
   }

   public void updateRetencion(Retencion retencion)
   {
      // An invalid object is skipped silently: no transaction is opened, nothing is thrown and its
      // state is left unchanged.
      if (isValidRetencion(retencion))
      {

         try
         {
            getInstance().beginTransaction();

            RetencioDataBase dataBase = objectToObjectDataBase(retencion);
            dataBase.update();

            getInstance().commitTransaction();

            // Set only after the commit succeeds; if update or commit throws, the object keeps its
            // earlier state.
            retencion.PersistenceState = PersistenceStateEnum.Persistent;

         }
         catch(PersistenceException ex)
         {
            // Rollback comes before wrapping so the transaction opened above is closed before
            // control leaves the controller.
            getInstance().rollbackTransaction();
            throw new OrathorException(ex.Message, ex);
         }
         catch(Exception ex)
         {
            getInstance().rollbackTransaction();
            throw new OrathorException(ex.Message, ex);
         }
      }
   }

   public void writeRetencion(Retencion retencion)
   {
      if (isValidRetencion(retencion))
      {

         try
         {
            getInstance().beginTransaction();

            RetencioDataBase retencioDataBase = objectToObjectDataBase(retencion);
            retencioDataBase.write();

            getInstance().commitTransaction();

            retencion.PersistenceState = PersistenceStateEnum.Persistent;
         }
         catch(PersistenceException ex)
         {
            getInstance().rollbackTransaction();

            ActionOnCatch actionOnCatch = ActionOnCatch.ShowMessage;
            // When the persistence layer flags the error for the UI, the message is attached to
            // the object's CodRetencion field and callers are told to append errors; otherwise
            // they are told to show a message.
            if(ex.PropagateToUI)
            {
               actionOnCatch = ActionOnCatch.AppendErrors;
               retencion.AddExternalError("CodRetencion", ex.Message);
            }
            throw new OrathorException(ex.Message, ex, actionOnCatch);
         }
         catch(Exception ex)
         {
            getInstance().rollbackTransaction();
            throw new OrathorException(ex.Message, ex);
         }
      }
   }

   public void deleteRetencion(String codRetencion)
   {
      try
      {
         getInstance().beginTransaction();

         RetencioDataBase retencioDataBase = new RetencioDataBase(dataBaseAccess);
         retencioDataBase.setRETECOD(codRetencion);
         retencioDataBase.delete();

         getInstance().commitTransaction();
      }
      catch(PersistenceException ex)
      {
         getInstance().rollbackTransaction();
         // No field error is attached here because only the code is known; the object overload
         // below records it.
         ActionOnCatch actionOnCatch = ActionOnCatch.ShowMessage;
         if(ex.PropagateToUI)
         {
            actionOnCatch = ActionOnCatch.AppendErrors;
         }

         throw new OrathorException(ex.Message, ex, actionOnCatch);
      }
      catch(Exception ex)
      {
         getInstance().rollbackTransaction();
         throw new OrathorException(ex.Message, ex);
      }
   }

   public void deleteRetencion(Retencion retencion)
   {
      try
      {
         // Delegates to the key overload, so the transaction and rollback happen there.
         deleteRetencion(retencion.CodRetencion);

         // Reached only after the delete committed; on failure the object is not marked deleted.
         retencion.setDeleted();
      }
      catch(OrathorException ex)
      {
         // Only failures flagged AppendErrors are recorded on the object, under the Codigo key;
         // every failure is rethrown either way.
         if (ex.Action.Equals(ActionOnCatch.AppendErrors))
         {
            retencion.AddExternalError("Codigo", ex.Message);
         }
         throw ex;
      }
   }

   public LockingResult lockRetencion(Retencion retencion, Boolean bUpdate)
   {
      LockingResult lockResult = LockingResult.Error;

      try
      {
         // Rolled back on every failure path, but left open by this method when Lock() succeeds,
         // so ending it is up to a later call on the same instance.
         getInstance().beginTransaction();

         RetencioDataBase retencioDataBase = objectToObjectDataBase(retencion);
         
            // A false Lock() can mean the record is missing or held elsewhere, so the transaction
            // is rolled back first and existsRetencion then tells the two cases apart.
            if (!retencioDataBase.Lock())
            {
                 getInstance().rollbackTransaction();
               
               // Its failures arrive as OrathorException and are handled by the matching catch
               // below.
               if (!existsRetencion(retencion.CodRetencion))
               {
                  lockResult = LockingResult.DoNotExist;
               }
               else
               {
                  lockResult = LockingResult.MarkedByOther;
               }

               
            }
            else
            {
               lockResult = LockingResult.Success;  
            }
         


      }
      catch(PersistenceException ex)
      {
         // A PersistenceException from Lock() is always rethrown, never mapped to MarkedByOther;
         // only OrathorException messages are checked for the busy code.
         getInstance().rollbackTransaction();
         throw new OrathorException(ex.Message, ex);
      }
      catch(OrathorException ex)
      {
         getInstance().rollbackTransaction();
         // ORA-00054 is the Oracle resource-busy error for a lock that cannot be taken without
         // waiting; it is treated like a failed Lock(), so another session holding the row yields
         // MarkedByOther instead of an exception.
         if (ex.Message.Contains("ORA-00054"))
         {
            lockResult = LockingResult.MarkedByOther;
         }
         else
         {
            throw new OrathorException(ex.Message, ex);
         }
         
      }
      catch(Exception ex)
      {
         getInstance().rollbackTransaction();
         throw new OrathorException(ex.Message, ex);
      }
      return lockResult;
   }

   public BusinessContainer<Retencion> readRetencion(String searchText, int rows)
   {
      try
      {
         RetencioDataBaseContainer retencionContainer = new RetencioDataBaseContainer(dataBaseAccess);
         // Search text and row count are passed on unchanged; how they filter and limit the rows
         // is decided by readByDesc.
         retencionContainer.readByDesc(searchText,rows);

         BusinessContainer<Retencion> retenciones = new BusinessContainer<Retencion>();

         IEnumerator iter = retencionContainer.GetEnumerator();
         while (iter.MoveNext())
         {
            RetencioDataBase retencioDataBase = (RetencioDataBase)iter.Current;
            // Uses the same converter as the single read, so every object in the result is marked
            // Persistent.
            retenciones.Add(objectDataBaseToObject(retencioDataBase));
         }
         return retenciones;
      }
      catch(PersistenceException ex)
      {
         throw new OrathorException(ex.Message, ex);
      }
      catch(Exception ex)
      {
         throw new OrathorException(ex.Message, ex);
      }
   }




      public String[][] getRetencionByDesc(String searchText, int rows)
      {
          try
          {
              RetencioDataBaseContainer dataBaseContainer = new RetencioDataBaseContainer(dataBaseAccess);
              dataBaseContainer.readByDesc(searchText, rows);


              // Sized from Count before enumeration and filled one slot per record; three matches,
              // for example, give a 3 by 5 array.
              String[][] result = new String[dataBaseContainer.Count][];
              int countRow = 0;

              IEnumerator iter = dataBaseContainer.GetEnumerator();
              while (iter.MoveNext())
              {
                  RetencioDataBase dataBaseObject = (RetencioDataBase)iter.Current;

                  // Column order is code, description, client account, supplier account, country
                  // code; callers get only positions, so reordering changes what each column means
                  // to them.
                  String[] registro = new String[5];

                  registro[0] = dataBaseObject.getRETECOD();
                  registro[1] = dataBaseObject.getRETEDES();
                  registro[2] = dataBaseObject.getRETECTACLI();
                  registro[3] = dataBaseObject.getRETECTAPRO();
                  registro[4] = dataBaseObject.getRETECPAIS();

                  result[countRow] = registro;
                  countRow++;
              }

              return result;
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


      public String[][] getKeysRetencion()
      {
          try
          {
              RetencioDataBaseContainer dataBaseContainer = new RetencioDataBaseContainer(dataBaseAccess);
              // Runs the search query with an empty text and a row count of 0, and keeps only the
              // code of each record.
              dataBaseContainer.readByDesc(String.Empty, 0);


              String[][] result = new String[dataBaseContainer.Count][];
              int countRow = 0;

              IEnumerator iter = dataBaseContainer.GetEnumerator();
              while (iter.MoveNext())
              {
                  RetencioDataBase dataBaseObject = (RetencioDataBase)iter.Current;

                  String[] registro = new String[1];

                  registro[0] = dataBaseObject.getRETECOD();

                  result[countRow] = registro;
                  countRow++;
              }

              return result;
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



   //----------------- Fin de métodos accedidos indirectamente por Retencio -----------------//

   //------------- Inicio de manejo interno de persistencia en capa lógica ---------------------//

   private Retencion objectDataBaseToObject(RetencioDataBase retencioDataBase)
   {
      // Marked Persistent because the data came from a stored record.
      Retencion retencio = new Retencion();

      retencio.CodRetencion = retencioDataBase.getRETECOD();
      retencio.Descripcion = retencioDataBase.getRETEDES();
      retencio.CtaCliente = retencioDataBase.getRETECTACLI();
      retencio.CtaProveedor = retencioDataBase.getRETECTAPRO();
      retencio.CodPais = retencioDataBase.getRETECPAIS();

      retencio.PersistenceState = PersistenceStateEnum.Persistent;

      return retencio;
   }

   private RetencioDataBase objectToObjectDataBase(Retencion retencion)
   {
      // Builds a fresh record bound to the controller's dataBaseAccess; the object's persistence
      // state is not carried over.
      RetencioDataBase retencioDataBase = new RetencioDataBase(dataBaseAccess);

      retencioDataBase.setRETECOD(retencion.CodRetencion);
      retencioDataBase.setRETEDES(retencion.Descripcion);
      retencioDataBase.setRETECTACLI(retencion.CtaCliente);
      retencioDataBase.setRETECTAPRO(retencion.CtaProveedor);
      retencioDataBase.setRETECPAIS(retencion.CodPais);

      return retencioDataBase;
   }

   //------------- Fin de manejo interno de persistencia en capa lógica ---------------------//

   //----------------- Inicio de métodos accedidos indirectamente por RetencionProvincia -----------------//

         public RetencionProvincia createRetencionProvincia()
         {
             return new RetencionProvincia();
         }

         public Boolean existsRetencionProvincia(String codRetencion, long codProvincia, decimal porcentaje)
         {
             try
             {
                 // This record's key has three parts, code, province and percentage, and all three
                 // are set before exists() as they are for delete.
                 Retenci2DataBase retenci2DataBase = new Retenci2DataBase(dataBaseAccess);
                 retenci2DataBase.setRETECOD(codRetencion);
                 retenci2DataBase.setRETEPROV(codProvincia);
                 retenci2DataBase.setRETEPOR(porcentaje);

                 return retenci2DataBase.exists();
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

         public RetencionProvincia readRetencionProvincia(String codRetencion, long codProvincia)
         {
             try
             {
                 // Only code and province are set here; percentage, which exists and delete also
                 // set, is left unset.
                 Retenci2DataBase retenci2DataBase = new Retenci2DataBase(dataBaseAccess);
                 retenci2DataBase.setRETECOD(codRetencion);
                 retenci2DataBase.setRETEPROV(codProvincia);

                 if (retenci2DataBase.read())
                 {
                     RetencionProvincia retencionProvincia = objectDataBaseToObject(retenci2DataBase);
                     return retencionProvincia;
                 }
                 else return null;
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

         public Boolean isValidRetencionProvincia(RetencionProvincia retencionProvincia)
         {
             return retencionProvincia.IsValid();
         }

         public void updateRetencionProvincia(RetencionProvincia retencionProvincia)
         {
             // As with Retencion, an invalid object is skipped without a transaction or exception.
             if (isValidRetencionProvincia(retencionProvincia))
             {

                 try
                 {
                     getInstance().beginTransaction();

                     Retenci2DataBase dataBase = objectToObjectDataBase(retencionProvincia);
                     dataBase.update();

                     getInstance().commitTransaction();

                     retencionProvincia.PersistenceState = PersistenceStateEnum.Persistent;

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
         }

         public void writeRetencionProvincia(RetencionProvincia retencionProvincia)
         {
             if (isValidRetencionProvincia(retencionProvincia))
             {

                 try
                 {
                     getInstance().beginTransaction();

                     Retenci2DataBase retenci2DataBase = objectToObjectDataBase(retencionProvincia);
                     retenci2DataBase.write();

                     getInstance().commitTransaction();

                     retencionProvincia.PersistenceState = PersistenceStateEnum.Persistent;
                 }
                 catch (PersistenceException ex)
                 {
                     getInstance().rollbackTransaction();

                     ActionOnCatch actionOnCatch = ActionOnCatch.ShowMessage;
                     if (ex.PropagateToUI)
                     {
                         actionOnCatch = ActionOnCatch.AppendErrors;
                         // Same rule as writeRetencion: UI-flagged errors go on the CodRetencion
                         // field and callers are asked to append errors.
                         retencionProvincia.AddExternalError("CodRetencion", ex.Message);
                     }
                     throw new OrathorException(ex.Message, ex, actionOnCatch);
                 }
                 catch (Exception ex)
                 {
                     getInstance().rollbackTransaction();
                     throw new OrathorException(ex.Message, ex);
                 }
             }
         }

         public void deleteRetencionProvincia(String codRetencion, long codProvincia, decimal porcentaje)
         {
             try
             {
                 getInstance().beginTransaction();

                 Retenci2DataBase retenci2DataBase = new Retenci2DataBase(dataBaseAccess);
                 retenci2DataBase.setRETECOD(codRetencion);
                 retenci2DataBase.setRETEPROV(codProvincia);
                 retenci2DataBase.setRETEPOR(porcentaje);
                 retenci2DataBase.delete();

                 getInstance().commitTransaction();
             }
             catch (PersistenceException ex)
             {
                 getInstance().rollbackTransaction();
                 // No field error is attached here; the object overload records it when the action
                 // is AppendErrors.
                 ActionOnCatch actionOnCatch = ActionOnCatch.ShowMessage;
                 if (ex.PropagateToUI)
                 {
                     actionOnCatch = ActionOnCatch.AppendErrors;
                 }

                 throw new OrathorException(ex.Message, ex, actionOnCatch);
             }
             catch (Exception ex)
             {
                 getInstance().rollbackTransaction();
                 throw new OrathorException(ex.Message, ex);
             }
         }

         public void deleteRetencionProvincia(RetencionProvincia retencionProvincia)
         {
             try
             {
                 // Passes all three key parts from the object, so its percentage must match the
                 // stored one for the right row to be deleted.
                 deleteRetencionProvincia(retencionProvincia.CodRetencion, retencionProvincia.CodProvincia,retencionProvincia.Porcentaje);

                 retencionProvincia.setDeleted();
             }
             catch (OrathorException ex)
             {
                 if (ex.Action.Equals(ActionOnCatch.AppendErrors))
                 {
                     // The field key here is CodRetencion, matching writeRetencionProvincia rather
                     // than the Codigo key of deleteRetencion.
                     retencionProvincia.AddExternalError("CodRetencion", ex.Message);
                 }
                 throw ex;
             }
         }

         public LockingResult lockRetencionProvincia(RetencionProvincia retencionProvincia, Boolean bUpdate)
         {
             LockingResult lockResult = LockingResult.Error;

             try
             {
                 getInstance().beginTransaction();

                 Retenci2DataBase retenci2DataBase = objectToObjectDataBase(retencionProvincia);

                 // Same sequence as lockRetencion: roll back, then use the three-part exists check
                 // to choose DoNotExist or MarkedByOther; on success the transaction stays open.
                 if (!retenci2DataBase.Lock())
                 {
                     getInstance().rollbackTransaction();

                     if (!existsRetencionProvincia(retencionProvincia.CodRetencion, retencionProvincia.CodProvincia, retencionProvincia.Porcentaje))
                     {
                         lockResult = LockingResult.DoNotExist;
                     }
                     else
                     {
                         lockResult = LockingResult.MarkedByOther;
                     }


                 }
                 else
                 {
                     lockResult = LockingResult.Success;
                 }



             }
             catch (PersistenceException ex)
             {
                 getInstance().rollbackTransaction();
                 throw new OrathorException(ex.Message, ex);
             }
             catch (OrathorException ex)
             {
                 getInstance().rollbackTransaction();
                 // Treated like a failed Lock(): the busy error means another session holds the
                 // row.
                 if (ex.Message.Contains("ORA-00054"))
                 {
                     lockResult = LockingResult.MarkedByOther;
                 }
                 else
                 {
                     throw new OrathorException(ex.Message, ex);
                 }

             }
             catch (Exception ex)
             {
                 getInstance().rollbackTransaction();
                 throw new OrathorException(ex.Message, ex);
             }
             return lockResult;
         }






         public BusinessContainer<RetencionProvincia> readRetencionProvincia(String searchText, int rows)
         {
             try
             {
                 Retenci2DataBaseContainer retenci2DataBaseContainer = new Retenci2DataBaseContainer(dataBaseAccess);
                 retenci2DataBaseContainer.readByDesc(searchText, rows);

                 BusinessContainer<RetencionProvincia> retenciones = new BusinessContainer<RetencionProvincia>();

                 IEnumerator iter = retenci2DataBaseContainer.GetEnumerator();
                 while (iter.MoveNext())
                 {
                     Retenci2DataBase retenciDataBase = (Retenci2DataBase)iter.Current;
                     // Converted with the private helper, so end date and mode are filled and each
                     // object is Persistent, unlike the search-form overload below.
                     retenciones.Add(objectDataBaseToObject(retenciDataBase));
                 }
                 return retenciones;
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




      public String[][] getRetencionProvinciaByDesc(String sReteCod, String searchText, int rows)
      {
         try
         {
            Retenci2DataBaseContainer dataBaseContainer = new Retenci2DataBaseContainer(dataBaseAccess);
            // Takes the retention code as well as the search text, unlike readByDesc used by the
            // overload above.
            dataBaseContainer.readBySearchForm(sReteCod, searchText, rows);

            String[][] result = new String[dataBaseContainer.Count][];
            int countRow = 0;

            IEnumerator iter = dataBaseContainer.GetEnumerator();
            while (iter.MoveNext())
            {
               Retenci2DataBase dataBaseObject = (Retenci2DataBase)iter.Current;

               String[] registro = new String[5];

               registro[0] = dataBaseObject.getRETEPROV().ToString();
               // A new province query runs for every row, so a result of n rows costs n extra
               // reads.
               ProvinciDataBaseContainer provinciDataBaseContainer = new ProvinciDataBaseContainer(dataBaseAccess);

               provinciDataBaseContainer.readByCodigo(dataBaseObject.getRETEPROV());
               IEnumerator iterProvincia = provinciDataBaseContainer.GetEnumerator();
               // If several province rows match, the last one's values win; if none match, columns
               // 1 and 2 stay null.
               while (iterProvincia.MoveNext())
               {
                  ProvinciDataBase provinciDataBaseObject = (ProvinciDataBase)iterProvincia.Current;
                  registro[1] = provinciDataBaseObject.getREGIACOD();
                  registro[2] = provinciDataBaseObject.getREGIDEN();
               }
               // Percentage and start date are formatted with the current culture through decimal
               // ToString and ToShortDateString, so the text differs between locales.
               registro[3] = dataBaseObject.getRETEPOR().ToString();
               registro[4] = dataBaseObject.getRETEFECI().ToShortDateString();

               result[countRow] = registro;
               countRow++;
            }

            return result;
         }
         catch(PersistenceException ex)
         {
            throw new OrathorException(ex.Message, ex);
         }
         catch(Exception ex)
         {
            throw new OrathorException(ex.Message, ex);
         }
      }


      public BusinessContainer<RetencionProvincia> readRetencionProvincia(String sReteCod, String searchText, int rows)
      {
         try
         {
            Retenci2DataBaseContainer retenci2DataBaseContainer = new Retenci2DataBaseContainer(dataBaseAccess);
            retenci2DataBaseContainer.readBySearchForm(sReteCod, searchText, rows);

            BusinessContainer<RetencionProvincia> retencionProvincias = new BusinessContainer<RetencionProvincia>();

            IEnumerator iter = retenci2DataBaseContainer.GetEnumerator();
            while (iter.MoveNext())
            {
               RetencionProvincia retencionProvincia = new RetencionProvincia();

               Retenci2DataBase retenci2DataBaseObject = (Retenci2DataBase)iter.Current;

               // CodRetencion is copied from the parameter, not read from the row.
               retencionProvincia.CodRetencion = sReteCod;
               retencionProvincia.CodProvincia = retenci2DataBaseObject.getRETEPROV();

               ProvinciDataBaseContainer provinciDataBaseContainer = new ProvinciDataBaseContainer(dataBaseAccess);

               provinciDataBaseContainer.readByCodigo(retenci2DataBaseObject.getRETEPROV());
               IEnumerator iterProvincia = provinciDataBaseContainer.GetEnumerator();
               while (iterProvincia.MoveNext())
               {
                  ProvinciDataBase provinciDataBaseObject = (ProvinciDataBase)iterProvincia.Current;
                  retencionProvincia.Provincia = provinciDataBaseObject.getREGIACOD();
                  retencionProvincia.Poblacion = provinciDataBaseObject.getREGIDEN();
                  // readPais is called for each matching province; if it returned null, reading
                  // Nombre would throw and the generic catch would wrap that too.
                  retencionProvincia.Pais = getInstance().readPais(provinciDataBaseObject.getPAISCOD()).Nombre;

               }
               // Only percentage and start date come from the row here; end date, mode and
               // PersistenceState are not set, unlike objectDataBaseToObject.
               retencionProvincia.Porcentaje = retenci2DataBaseObject.getRETEPOR();
               retencionProvincia.FechaInicio = retenci2DataBaseObject.getRETEFECI();
               retencionProvincias.Add(retencionProvincia);
            }
            return retencionProvincias;
         }
         catch(PersistenceException ex)
         {
            throw new OrathorException(ex.Message, ex);
         }
         catch(Exception ex)
         {
            throw new OrathorException(ex.Message, ex);
         }
      }




      public String[][] getKeysRetencionProvincia()
      {
          try
          {
              Retenci2DataBaseContainer dataBaseContainer = new Retenci2DataBaseContainer(dataBaseAccess);
              // Same empty-text, zero-row query as getKeysRetencion, applied to the province
              // records.
              dataBaseContainer.readByDesc(String.Empty, 0);


              String[][] result = new String[dataBaseContainer.Count][];
              int countRow = 0;

              IEnumerator iter = dataBaseContainer.GetEnumerator();
              while (iter.MoveNext())
              {
                  Retenci2DataBase dataBaseObject = (Retenci2DataBase)iter.Current;

                  // Each key row holds code, province and percentage as text, the same three parts
                  // that exists and delete take.
                  String[] registro = new String[3];

                  registro[0] = dataBaseObject.getRETECOD();
                  registro[1] = dataBaseObject.getRETEPROV().ToString();
                  registro[2] = dataBaseObject.getRETEPOR().ToString();

                  result[countRow] = registro;
                  countRow++;
              }

              return result;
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



   //----------------- Fin de métodos accedidos indirectamente por RetencionProvincia -----------------//

   //------------- Inicio de manejo interno de persistencia en capa lógica ---------------------//

         private RetencionProvincia objectDataBaseToObject(Retenci2DataBase retenci2DataBase)
         {
             RetencionProvincia retencionProvincia = new RetencionProvincia();

             retencionProvincia.CodRetencion = retenci2DataBase.getRETECOD();
             retencionProvincia.CodProvincia = retenci2DataBase.getRETEPROV();
             retencionProvincia.Porcentaje = retenci2DataBase.getRETEPOR();
             retencionProvincia.FechaInicio = retenci2DataBase.getRETEFECI();
             retencionProvincia.FechaFin = retenci2DataBase.getRETEFECF();
             retencionProvincia.Modo = retenci2DataBase.getRETEMODD();

             // Marked Persistent because the values came from a stored record.
             retencionProvincia.PersistenceState = PersistenceStateEnum.Persistent;

             return retencionProvincia;
         }

         private Retenci2DataBase objectToObjectDataBase(RetencionProvincia retencionProvincia)
         {
             // Copies all six fields, including end date and mode, so an update or write stores
             // them as they stand on the object.
             Retenci2DataBase retenci2DataBase = new Retenci2DataBase(dataBaseAccess);

             retenci2DataBase.setRETECOD(retencionProvincia.CodRetencion);
             retenci2DataBase.setRETEPROV(retencionProvincia.CodProvincia);
             retenci2DataBase.setRETEPOR(retencionProvincia.Porcentaje);
             retenci2DataBase.setRETEFECI(retencionProvincia.FechaInicio);
             retenci2DataBase.setRETEFECF(retencionProvincia.FechaFin);
             retenci2DataBase.setRETEMODD(retencionProvincia.Modo);

             return retenci2DataBase;
         }

   //------------- Fin de manejo interno de persistencia en capa lógica ---------------------//

}
}
