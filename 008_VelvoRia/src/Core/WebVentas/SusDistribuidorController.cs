/*
 * Moves distributor records between persistence row objects (DistribuidoresDataBase,
 * DistribuidoresDataBaseContainer) and SusDistribuidor business objects. Each operation builds its
 * own row object or container from the dataBaseAccess handed to the base class. Reads fill that
 * object by code or by a text filter, and objectDataBaseToObject turns each row into a
 * SusDistribuidor marked PERSISTENT. Writes, updates and deletes run their database call between
 * beginTransaction and commitTransaction on getInstance(), and roll back when anything throws.
 * Writes and updates first run isValidSusDistribuidor, then convert through
 * objectToObjectDataBase. The active flag is kept as "S"/"N" in storage and as a bool in the
 * business object.
 */
using System;
using VelvoRia.Core;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.WebVentas;
using VelvoRia.Core.Util;

namespace VelvoRia.Core.WebVentas
{
    /// <summary>
    /// Business-side access to distributor records. Every public method turns any failure into a
    /// OrathorException that keeps the original as its inner exception, so callers only need to
    /// catch one type.
    /// </summary>
    internal class SusDistribuidorController : BaseController
    {
        /// <summary>
        /// Both arguments go straight to the base class. The dataBaseAccess kept there is what
        /// every row object and container in this class is built from.
        /// </summary>
        public SusDistribuidorController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Builds a row object that carries only the code and lets it decide whether a matching row
        /// exists. No transaction is opened because nothing is written.
        /// </summary>
        public bool existsSusDistribuidor(string codigo)
        {
            try
            {
                DistribuidoresDataBase dataBaseObject = new DistribuidoresDataBase(this.dataBaseAccess);
                dataBaseObject.setDistribuidorCodigo(codigo);
                return dataBaseObject.exists();
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Same path as existsSusDistribuidor, but the check is delegated to existsActivo, so which
        /// rows count as active is decided by the persistence object.
        /// </summary>
        public bool existsSusDistribuidorActivo(string codigo)
        {
            try
            {
                DistribuidoresDataBase dataBaseObject = new DistribuidoresDataBase(this.dataBaseAccess);
                dataBaseObject.setDistribuidorCodigo(codigo);
                return dataBaseObject.existsActivo();
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// A missing code is not an error: read() returns false and this method returns null, so
        /// callers must null-check the result.
        /// </summary>
        public SusDistribuidor readSusDistribuidor(string codigo)
        {
            try
            {
                DistribuidoresDataBase distribuidoresDataBase = new DistribuidoresDataBase(this.dataBaseAccess);
                distribuidoresDataBase.setDistribuidorCodigo(codigo);

                bool readValue = distribuidoresDataBase.read();
                if (!readValue)
                {
                    return null;
                }
                // The code must be set before read(), because it is the only key the row object
                // gets.
                SusDistribuidor susDistribuidor = objectDataBaseToObject(distribuidoresDataBase);

                return susDistribuidor;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Meant to pair with readSusDistribuidorByFilterPagination: count the matches once, then
        /// page through them. searchText is passed unchanged, so both calls must use the same text
        /// to agree.
        /// </summary>
        public int countSusDistribuidorByFilter(string searchText)
        {
            try
            {
                DistribuidoresDataBaseContainer dataBaseObjectContainer = new DistribuidoresDataBaseContainer(this.dataBaseAccess);
                return dataBaseObjectContainer.countByFilter(searchText);
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// begin and end are passed unchanged to the container, which decides whether they are
        /// zero-based or inclusive. If nothing matches, the loop never runs and an empty container
        /// is returned rather than null.
        /// </summary>
        public BusinessContainer<SusDistribuidor> readSusDistribuidorByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                DistribuidoresDataBaseContainer susDistribuidoresDataBaseContainer = new DistribuidoresDataBaseContainer(this.dataBaseAccess);
                susDistribuidoresDataBaseContainer.readByFilterAndPagination(searchText, begin, end);

                BusinessContainer<SusDistribuidor> businessObjectContainer = new BusinessContainer<SusDistribuidor>();

                // Each row is converted on its own into a new SusDistribuidor marked PERSISTENT.
                // The result keeps the order in which the container yields its rows.
                foreach (DistribuidoresDataBase id in susDistribuidoresDataBaseContainer)
                {
                    businessObjectContainer.Add(objectDataBaseToObject(id));
                }
                return businessObjectContainer;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Saves changes to an existing distributor through update(). The flow matches
        /// writeSusDistribuidor, and both rely on the same validation and conversion helpers.
        /// </summary>
        public void updateSusDistribuidor(SusDistribuidor susDistribuidor)
        {
            // Validation runs outside the try block. A null argument therefore raises a
            // NullReferenceException directly instead of a OrathorException.
            if (isValidSusDistribuidor(susDistribuidor))
            {
                try
                {
                    // The transaction starts before the row object is built, so a failure in the
                    // conversion or in update() both reach a catch that rolls back.
                    this.getInstance().beginTransaction();
                    DistribuidoresDataBase distribuidoresDataBase = objectToObjectDataBase(susDistribuidor);
                    distribuidoresDataBase.update();
                    this.getInstance().commitTransaction();
                    // The state is set only after the commit succeeds. If any step throws, the
                    // object keeps whatever state it had before.
                    susDistribuidor.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException exception)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
                catch (Exception exception)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
            }
            else
            {
                // The object has just been validated, so the reason for the rejection is left on
                // it as an error with an empty key. The OrathorException that follows has no
                // message or inner exception, so callers must read the object's errors to learn
                // why.
                susDistribuidor.AddExternalError(String.Empty, "Objeto inválido");
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Inserts a new distributor through write(). Validation, the transaction and the
        /// PERSISTENT marking follow the same order as in updateSusDistribuidor.
        /// </summary>
        public void writeSusDistribuidor(SusDistribuidor susDistribuidor)
        {
            if (isValidSusDistribuidor(susDistribuidor))
            {
                try
                {
                    this.getInstance().beginTransaction();
                    DistribuidoresDataBase susDistribuidoresDataBase = objectToObjectDataBase(susDistribuidor);
                    susDistribuidoresDataBase.write();
                    this.getInstance().commitTransaction();
                    susDistribuidor.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException exception)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
                catch (Exception exception)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
            }
            else
            {
                susDistribuidor.AddExternalError(String.Empty, "Objeto inválido");
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Antes de grabar un objeto se comprueban los datos introducidos, validando la entrada.
        /// </summary>
        private bool isValidSusDistribuidor(SusDistribuidor susDistribuidor)
        {
            // Clearing first stops errors from an earlier attempt from sticking, including the
            // "Objeto inválido" entry added by the callers, so IsValid judges only the current
            // data.
            susDistribuidor.CleanExternalErrors();
            return susDistribuidor.IsValid();
        }

        /// <summary>
        /// Deletes by code alone, without reading the row first. What happens when no row matches
        /// is left to delete().
        /// </summary>
        public void deleteSusDistribuidor(string codigo)
        {
            try
            {
                this.getInstance().beginTransaction();

                DistribuidoresDataBase susDistribuidoresDataBase = new DistribuidoresDataBase(this.dataBaseAccess);
                susDistribuidoresDataBase.setDistribuidorCodigo(codigo);

                susDistribuidoresDataBase.delete();
                this.getInstance().commitTransaction();
            }
            catch (PersistenceException exception)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// setDeleted runs only after the delete has committed; if deleteSusDistribuidor throws,
        /// the object is left unchanged. A null argument fails on the Codigo access before any
        /// transaction starts.
        /// </summary>
        public void deleteSusDistribuidor(SusDistribuidor susDistribuidor)
        {
            deleteSusDistribuidor(susDistribuidor.Codigo);
            susDistribuidor.setDeleted();
        }

        /// <summary>
        /// Overload that reads by description text, with rows passed unchanged as the limit to
        /// readByDesc. Its results are converted the same way as the paged read.
        /// </summary>
        public BusinessContainer<SusDistribuidor> readSusDistribuidor(string searchText, int rows)
        {
            try
            {
                DistribuidoresDataBaseContainer susDistribuidoresDataBaseContainer = new DistribuidoresDataBaseContainer(this.dataBaseAccess);
                susDistribuidoresDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<SusDistribuidor> businessObjectContainer = new BusinessContainer<SusDistribuidor>();

                foreach (DistribuidoresDataBase id in susDistribuidoresDataBaseContainer)
                {
                    businessObjectContainer.Add(objectDataBaseToObject(id));
                }
                return businessObjectContainer;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Copies every stored field into a new business object. The object is marked PERSISTENT
        /// because its data came straight from storage.
        /// </summary>
        private SusDistribuidor objectDataBaseToObject(DistribuidoresDataBase distribuidoresDataBase)
        {
            SusDistribuidor susDistribuidor = new SusDistribuidor();
            susDistribuidor.Codigo = distribuidoresDataBase.getDistribuidorCodigo();
            susDistribuidor.Nombre = distribuidoresDataBase.getDistribuidorNombre();
            susDistribuidor.Empresa = distribuidoresDataBase.getDistribuidorEmpresa();
            susDistribuidor.Email = distribuidoresDataBase.getDistribuidorEmail();
            susDistribuidor.Pais = distribuidoresDataBase.getDistribuidorPais();
            // Only an exact "S" gives true. For example, "N", "s", an empty string or null all
            // give false.
            susDistribuidor.Activo = distribuidoresDataBase.getDistribuidorActivo() == "S" ? true : false;
            susDistribuidor.TelefonoPais = distribuidoresDataBase.getDistribuidorTelefonoPais();
            susDistribuidor.TelefonoArea = distribuidoresDataBase.getDistribuidorTelefonoArea();
            susDistribuidor.TelefonoNumero = distribuidoresDataBase.getDistribuidorTelefonoNumero();
            susDistribuidor.IdFiscal = distribuidoresDataBase.getDistribuidorIdFiscal();
            susDistribuidor.Direccion = distribuidoresDataBase.getDistribuidorDireccion();
            susDistribuidor.Ciudad = distribuidoresDataBase.getDistribuidorCiudad();
            susDistribuidor.CodigoPostal = distribuidoresDataBase.getDistribuidorCodigoPostal();
            susDistribuidor.Provincia = distribuidoresDataBase.getDistribuidorProvincia();

            susDistribuidor.PersistenceState = PersistenceStateEnum.PERSISTENT;

            return susDistribuidor;
        }

        /// <summary>
        /// Builds a row object from the business object's fields. PersistenceState and the object's
        /// errors are not copied, since storage has no place for them.
        /// </summary>
        private DistribuidoresDataBase objectToObjectDataBase(SusDistribuidor susDistribuidor)
        {
            DistribuidoresDataBase distribuidoresDataBase = new DistribuidoresDataBase(this.dataBaseAccess);
            distribuidoresDataBase.setDistribuidorCodigo(susDistribuidor.Codigo);
            distribuidoresDataBase.setDistribuidorNombre(susDistribuidor.Nombre);
            distribuidoresDataBase.setDistribuidorEmpresa(susDistribuidor.Empresa);
            distribuidoresDataBase.setDistribuidorEmail(susDistribuidor.Email);
            distribuidoresDataBase.setDistribuidorPais(susDistribuidor.Pais);
            // This mirrors the read side: true is stored as "S" and false as "N". A bool therefore
            // survives a write followed by a read unchanged.
            distribuidoresDataBase.setDistribuidorActivo(susDistribuidor.Activo ? "S" : "N");
            distribuidoresDataBase.setDistribuidorTelefonoPais(susDistribuidor.TelefonoPais);
            distribuidoresDataBase.setDistribuidorTelefonoArea(susDistribuidor.TelefonoArea);
            distribuidoresDataBase.setDistribuidorTelefonoNumero(susDistribuidor.TelefonoNumero);
            distribuidoresDataBase.setDistribuidorIdFiscal(susDistribuidor.IdFiscal);
            distribuidoresDataBase.setDistribuidorDireccion(susDistribuidor.Direccion);
            distribuidoresDataBase.setDistribuidorCiudad(susDistribuidor.Ciudad);
            distribuidoresDataBase.setDistribuidorCodigoPostal(susDistribuidor.CodigoPostal);
            distribuidoresDataBase.setDistribuidorProvincia(susDistribuidor.Provincia);

            return distribuidoresDataBase;
        }
    }
}
