using System;
using System.Collections.Generic;
using System.Collections;
using VelvoRia.Persistence;
using VelvoRia.Persistence.CRM;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.CRM
{
    internal partial class CrmOportunidadesController : BaseController
    {

        #region CrmOportunidadesNotas

       
        public void writeCrmOportunidadesNotasInternal(CrmOportunidadesNotas nota)
        {
            try
            {
                // An invalid note is skipped silently. No row is written and no exception is
                // raised.
                if (nota.IsValid())
                {
                    CrmOportunidadesNotasDataBase notaDB = this.objectToObjectDataBase(nota);
                    notaDB.write();
                }
            }
            catch (PersistenceException pe)
            {
                // These Internal methods do not begin a transaction; they rely on one opened by
                // the caller. On failure they roll back that caller's transaction before
                // rethrowing.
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
        /// Traduce un objeto de persistencia a un objeto CrmOportunidadesNotas
        /// </summary>
        /// <param name="crmOportunidadesNotasDataBase">Objeto de persistencia</param>
        /// <returns>Objeto de la capa negocio</returns>
        private CrmOportunidadesNotas objectDataBaseToObject(CrmOportunidadesNotasDataBase crmOportunidadesNotasDataBase)
        {

            CrmOportunidadesNotas crmOportunidadesNotas = new CrmOportunidadesNotas();
            crmOportunidadesNotas.IdOportunidad = crmOportunidadesNotasDataBase.getIDOPORTUNIDAD();
            crmOportunidadesNotas.IdOportunidadVersion = crmOportunidadesNotasDataBase.getIDOPORTUNIDADVERSION();
            crmOportunidadesNotas.IdNota = crmOportunidadesNotasDataBase.getIDNOTA();
            crmOportunidadesNotas.Fecha = crmOportunidadesNotasDataBase.getFECHA();
            crmOportunidadesNotas.Usuario = crmOportunidadesNotasDataBase.getUSUARIO();
            crmOportunidadesNotas.Nota = crmOportunidadesNotasDataBase.getNOTA();
            crmOportunidadesNotas.PersistenceState = PersistenceStateEnum.Unmodified;
            return crmOportunidadesNotas;

        }

        /// <summary>
        /// Transforma un objeto de la capa negocio en uno de persistencia
        /// </summary>
        /// <param name="crmOportunidadesNotas">Objeto de la capa negocio</param>
        /// <returns>Objeto de la capa persistencia</returns>
        private CrmOportunidadesNotasDataBase objectToObjectDataBase(CrmOportunidadesNotas crmOportunidadesNotas)
        {
            CrmOportunidadesNotasDataBase crmOportunidadesNotasDataBase = new CrmOportunidadesNotasDataBase(dataBaseAccess);
            crmOportunidadesNotasDataBase.setIDOPORTUNIDAD(crmOportunidadesNotas.IdOportunidad);
            crmOportunidadesNotasDataBase.setIDOPORTUNIDADVERSION(crmOportunidadesNotas.IdOportunidadVersion);
            crmOportunidadesNotasDataBase.setIDNOTA(crmOportunidadesNotas.IdNota);
            // Only the date part is stored. For example, a note dated at 14:30 is written with
            // time 00:00, so the time of day is lost on a round trip.
            crmOportunidadesNotasDataBase.setFECHA(crmOportunidadesNotas.Fecha.Date);
            crmOportunidadesNotasDataBase.setUSUARIO(crmOportunidadesNotas.Usuario);
            crmOportunidadesNotasDataBase.setNOTA(crmOportunidadesNotas.Nota);
            return crmOportunidadesNotasDataBase;
        }

        #endregion

        #region CrmOportunidadesContactos

        /// <summary>
        /// Lee todos los contactos de una oportunidad
        /// </summary>
        /// <param name="idOportunidad">identificador de la oportunidad</param>
        /// <param name="idOportunidadVersion">identificador de la version</param>
        /// <returns></returns>
        public BusinessContainer<CrmOportunidadesContactos> readContactosByOportunidad(long idOportunidad, long idOportunidadVersion)
        {
            try
            {
                CrmOportunidadesContactosDataBaseContainer contactosDB = new CrmOportunidadesContactosDataBaseContainer(dataBaseAccess);
                contactosDB.readByOportunidad(idOportunidad, idOportunidadVersion);
                BusinessContainer<CrmOportunidadesContactos> crmContactos = new BusinessContainer<CrmOportunidadesContactos>();
                IEnumerator iter = contactosDB.GetEnumerator();
                while (iter.MoveNext())
                {
                    CrmOportunidadesContactosDataBase data = (CrmOportunidadesContactosDataBase)iter.Current;
                    CrmOportunidadesContactos contacto = this.objectDataBaseToObject(data);
                    // Each contact costs one extra read to fill in the display fields from the
                    // contact record.
                    this.readExternalAttributes(contacto);
                    crmContactos.Add(contacto);
                }
                return crmContactos;
            }
            catch (PersistenceException pe)
            {
                // Reads do not touch the transaction. Failures are only wrapped in
                // OrathorException.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

}

        #endregion

        #region CrmOportunidadesContactosCompetidores

        /// <summary>
        /// Borra la relación que hay entre un contacto y una oportunidad
        /// </summary>
        /// <param name="contacto"></param>
        public void deleteCrmOportunidadesContactosInternal(CrmOportunidadesContactos contacto)
        {
            try
            {
                // Only the key fields are set, because the delete needs nothing else. Exceptions
                // other than OrathorException pass through unwrapped and no rollback is done here.
                CrmOportunidadesContactosDataBase cocDataBase = new CrmOportunidadesContactosDataBase(this.dataBaseAccess);
                cocDataBase.setIDOPORTUNIDAD(contacto.IdOportunidad);
                cocDataBase.setIDOPORTUNIDADVERSION(contacto.IdOportunidadVersion);
                cocDataBase.setIDCONTACTO(contacto.IdContacto);
                cocDataBase.delete();

            }
            catch (OrathorException ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Removes every contact link of the given opportunity and version in one call.
        /// </summary>
        private void deleteCrmOportunidadesContactosInternalByOportunidad(long idOportunidad, long idOportunidadVersion)
        {
            try
            {
                CrmOportunidadesContactosDataBase cocDataBase = new CrmOportunidadesContactosDataBase(this.dataBaseAccess);
                cocDataBase.setIDOPORTUNIDAD(idOportunidad);
                cocDataBase.setIDOPORTUNIDADVERSION(idOportunidadVersion);
                cocDataBase.deleteByOportunidad();
            }
            catch (OrathorException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Actualiza la informacion de un contacto de la oportunidad
        /// </summary>
        /// <param name="contacto">contacto con informacion actualizada</param>
        public void updateCrmOportunidadesContactosInternal(CrmOportunidadesContactos contacto)
        {
            try
            {
                // An invalid contact is skipped silently, and no update or exception follows.
                if (contacto.IsValid())
                {
                    CrmOportunidadesContactosDataBase crmOportunidadesContactosDataBase = this.objectToObjectDataBase(contacto);
                    crmOportunidadesContactosDataBase.update();
                }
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
        /// Escribe en BBDD un contacto de una oportunidad
        /// </summary>
        /// <param name="contacto"></param>
        public void writeCrmOportunidadesContactosInternal(CrmOportunidadesContactos contacto)
        {
            try
            {
                // An invalid contact is skipped silently, and no insert or exception follows.
                if (contacto.IsValid())
                {
                    CrmOportunidadesContactosDataBase crmOportunidadesContactosDataBase = this.objectToObjectDataBase(contacto);
                    crmOportunidadesContactosDataBase.write();
                }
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
        /// Traduce un CrmOportunidadesContactosDataBase a un CrmOportunidadesContactos
        /// </summary>
        /// <param name="crmOportunidadesContactosDataBase">objeto persistible</param>
        /// <returns>objeto de negocio</returns>
        private CrmOportunidadesContactos objectDataBaseToObject(CrmOportunidadesContactosDataBase crmOportunidadesContactosDataBase)
        {
            CrmOportunidadesContactos crmOportunidadesContactos = new CrmOportunidadesContactos();
            crmOportunidadesContactos.IdOportunidad = crmOportunidadesContactosDataBase.getIDOPORTUNIDAD();
            crmOportunidadesContactos.IdOportunidadVersion = crmOportunidadesContactosDataBase.getIDOPORTUNIDADVERSION();
            crmOportunidadesContactos.IdContacto = crmOportunidadesContactosDataBase.getIDCONTACTO();
            // Only "S" maps to true; any other stored value reads as false.
            crmOportunidadesContactos.Principal = crmOportunidadesContactosDataBase.getPRINCIPAL().Equals("S") ? true : false;
            crmOportunidadesContactos.PersistenceState = PersistenceStateEnum.Unmodified;
            return crmOportunidadesContactos;
        }

        /// <summary>
        /// Transforma un CrmOportunidadesContactos a un CrmOportunidadesContactosDataBase
        /// </summary>
        /// <param name="crmOportunidadesContactos">objeto de negocio</param>
        /// <returns>objeto persistible</returns>
        private CrmOportunidadesContactosDataBase objectToObjectDataBase(CrmOportunidadesContactos crmOportunidadesContactos)
        {
            CrmOportunidadesContactosDataBase crmOportunidadesContactosDataBase = new CrmOportunidadesContactosDataBase(dataBaseAccess);
            crmOportunidadesContactosDataBase.setIDOPORTUNIDAD(crmOportunidadesContactos.IdOportunidad);
            crmOportunidadesContactosDataBase.setIDOPORTUNIDADVERSION(crmOportunidadesContactos.IdOportunidadVersion);
            crmOportunidadesContactosDataBase.setIDCONTACTO(crmOportunidadesContactos.IdContacto);
            // Principal is stored as "S" or "N", matching the "S" test used when reading.
            crmOportunidadesContactosDataBase.setPRINCIPAL(crmOportunidadesContactos.Principal ? "S" : "N");
            return crmOportunidadesContactosDataBase;
        }

        /// <summary>
        /// Lee los atributos externos de un objeto CrmOportunidadesContactos y los guarda en él
        /// </summary>
        /// <param name="oportunidadContacto">objeto al que hay que obtener los datos</param>
        private void readExternalAttributes(CrmOportunidadesContactos oportunidadContacto)
        {
            // If no contact is found, the display fields keep their defaults and the link is still
            // returned.
            CrmContacto contacto = getInstance().readCrmContactoBase(oportunidadContacto.IdContacto);
            if (contacto != null)
            {
                oportunidadContacto.NombreCompuesto = contacto.NombreCompuesto;
                oportunidadContacto.Telefono = contacto.Telefono;
                oportunidadContacto.TelMovil = contacto.TelMovil;
                oportunidadContacto.Mail = contacto.Mail;
                oportunidadContacto.Cargo = contacto.Cargo;
                oportunidadContacto.Idioma = contacto.NombreIdioma;
                oportunidadContacto.Departamento = contacto.Departamento;
            }
            // The object is reset to Unmodified after the display fields are filled, so loading it
            // never counts as a pending change.
            oportunidadContacto.PersistenceState = PersistenceStateEnum.Unmodified;
        }

        #endregion

        #region CrmOportunidadesCompetidores

        /// <summary>
        /// Lee todos competidores de una oportunidad
        /// </summary>
        /// <param name="idOportunidad">identificador de la oportunidad</param>
        /// <param name="idOportunidadVersion">identificador de la version</param>
        /// <returns></returns>
        public BusinessContainer<CrmOportunidadesCompetidores> readCompetidoresByOportunidad(long idOportunidad,long idOportunidadVersion)
        {
            try
            {
                CrmOportunidadesCompetidoresDataBaseContainer competidoresDB = new CrmOportunidadesCompetidoresDataBaseContainer(dataBaseAccess);
                competidoresDB.readByOportunidad(idOportunidad, idOportunidadVersion);
                BusinessContainer<CrmOportunidadesCompetidores> competidores = new BusinessContainer<CrmOportunidadesCompetidores>();
                IEnumerator iter = competidoresDB.GetEnumerator();
                while (iter.MoveNext())
                {
                    CrmOportunidadesCompetidoresDataBase data = (CrmOportunidadesCompetidoresDataBase)iter.Current;
                    CrmOportunidadesCompetidores competidor = this.objectDataBaseToObject(data);
                    // Each competitor costs one extra read of its account to fill in the display
                    // fields.
                    this.readExternalAttributesCompetidor(competidor);
                    competidores.Add(competidor);
                }
                return competidores;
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
        /// Borra la relación que hay entre un competidor y una oportunidad
        /// </summary>
        /// <param name="competidor"></param>
        public void deleteCrmOportunidadesCompetidoresInternal(CrmOportunidadesCompetidores competidor)
        {
            try
            {
                // Only the key fields are set, because the delete needs nothing else. Exceptions
                // other than OrathorException pass through unwrapped and no rollback is done here.
                CrmOportunidadesCompetidoresDataBase cocDataBase = new CrmOportunidadesCompetidoresDataBase(this.dataBaseAccess);
                cocDataBase.setIDOPORTUNIDAD(competidor.IdOportunidad);
                cocDataBase.setIDOPORTUNIDADVERSION(competidor.IdOportunidadVersion);
                cocDataBase.setIDCUENTA(competidor.IdCuenta);
                cocDataBase.delete();
                
            }
            catch (OrathorException ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Removes every competitor link of the given opportunity and version in one call.
        /// </summary>
        private void deleteCrmOportunidadesCompetidoresInternalByOportunidad(long idOportunidad, long idOportunidadVersion)
        {
            try
            {
                CrmOportunidadesCompetidoresDataBase cocDataBase = new CrmOportunidadesCompetidoresDataBase(this.dataBaseAccess);
                cocDataBase.setIDOPORTUNIDAD(idOportunidad);
                cocDataBase.setIDOPORTUNIDADVERSION(idOportunidadVersion);
                cocDataBase.deleteByOportunidad();
            }
            catch (OrathorException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Actualiza la informacion de un competidor de la oportunidad
        /// </summary>
        /// <param name="competidor">competidor con informacion actualizada</param>
        public void updateCrmOportunidadesCompetidoresInternal(CrmOportunidadesCompetidores competidor)
        {
            try
            {
                // An invalid competitor is skipped silently, and no update or exception follows.
                if (competidor.IsValid())
                {
                    CrmOportunidadesCompetidoresDataBase crmOportunidadesCompetidoresDataBase = this.objectToObjectDataBase(competidor);
                    crmOportunidadesCompetidoresDataBase.update();
                }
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
        /// Escribe en BBDD un competidor de una oportunidad
        /// </summary>
        /// <param name="competidor"></param>
        public void writeCrmOportunidadesCompetidoresInternal(CrmOportunidadesCompetidores competidor)
        {
            try
            {
                // An invalid competitor is skipped silently, and no insert or exception follows.
                if (competidor.IsValid())
                {
                    CrmOportunidadesCompetidoresDataBase crmOportunidadesCompetidoresDataBase = this.objectToObjectDataBase(competidor);
                    crmOportunidadesCompetidoresDataBase.write();
                }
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
        /// Traduce un CrmOportunidadesCompetidoresDataBase a un CrmOportunidadesCompetidores
        /// </summary>
        /// <param name="crmOportunidadesCompetidoresDataBase">objeto persistible</param>
        /// <returns>objeto de negocio</returns>
        private CrmOportunidadesCompetidores objectDataBaseToObject(CrmOportunidadesCompetidoresDataBase crmOportunidadesCompetidoresDataBase)
        {
            CrmOportunidadesCompetidores crmOportunidadesCompetidores = new CrmOportunidadesCompetidores();
            crmOportunidadesCompetidores.IdOportunidad = crmOportunidadesCompetidoresDataBase.getIDOPORTUNIDAD();
            crmOportunidadesCompetidores.IdOportunidadVersion = crmOportunidadesCompetidoresDataBase.getIDOPORTUNIDADVERSION();
            crmOportunidadesCompetidores.IdCuenta = crmOportunidadesCompetidoresDataBase.getIDCUENTA();
            crmOportunidadesCompetidores.ImporteOferta = crmOportunidadesCompetidoresDataBase.getIMPORTEOFERTA();
            crmOportunidadesCompetidores.IdMonedaOferta = crmOportunidadesCompetidoresDataBase.getIDMONEDAOFERTA();
            crmOportunidadesCompetidores.ImporteReal = crmOportunidadesCompetidoresDataBase.getIMPORTEREAL();
            crmOportunidadesCompetidores.MargenTeorico = crmOportunidadesCompetidoresDataBase.getMARGENTEORICO();
            crmOportunidadesCompetidores.CalculoBaja = crmOportunidadesCompetidoresDataBase.getCALCULOBAJA();
            crmOportunidadesCompetidores.BajaTemeraria = crmOportunidadesCompetidoresDataBase.getBAJATEMERARIA();
            crmOportunidadesCompetidores.Puntuacion1 = crmOportunidadesCompetidoresDataBase.getPUNTUACION1();
            crmOportunidadesCompetidores.Puntuacion2 = crmOportunidadesCompetidoresDataBase.getPUNTUACION2();
            crmOportunidadesCompetidores.Puntuacion3 = crmOportunidadesCompetidoresDataBase.getPUNTUACION3();
            crmOportunidadesCompetidores.PuntuacionTotal = crmOportunidadesCompetidoresDataBase.getPUNTUACIONTOTAL();
            // Only "S" maps to true; any other stored value reads as false.
            crmOportunidadesCompetidores.Adjudicado = crmOportunidadesCompetidoresDataBase.getADJUDICADO().Equals("S") ? true : false;
            crmOportunidadesCompetidores.Comentario = crmOportunidadesCompetidoresDataBase.getCOMENTARIO();
            crmOportunidadesCompetidores.PersistenceState = PersistenceStateEnum.Unmodified;
            return crmOportunidadesCompetidores;
        }

        /// <summary>
        /// Transforma un CrmOportunidadesCompetidores a un CrmOportunidadesCompetidoresDataBase
        /// </summary>
        /// <param name="crmOportunidadesCompetidores">objeto de negocio</param>
        /// <returns>objeto persistible</returns>
        private CrmOportunidadesCompetidoresDataBase objectToObjectDataBase(CrmOportunidadesCompetidores crmOportunidadesCompetidores)
        {
            CrmOportunidadesCompetidoresDataBase crmOportunidadesCompetidoresDataBase = new CrmOportunidadesCompetidoresDataBase(dataBaseAccess);
            crmOportunidadesCompetidoresDataBase.setIDOPORTUNIDAD(crmOportunidadesCompetidores.IdOportunidad);
            crmOportunidadesCompetidoresDataBase.setIDOPORTUNIDADVERSION(crmOportunidadesCompetidores.IdOportunidadVersion);
            crmOportunidadesCompetidoresDataBase.setIDCUENTA(crmOportunidadesCompetidores.IdCuenta);
            crmOportunidadesCompetidoresDataBase.setIMPORTEOFERTA(crmOportunidadesCompetidores.ImporteOferta);
            crmOportunidadesCompetidoresDataBase.setIDMONEDAOFERTA(crmOportunidadesCompetidores.IdMonedaOferta);
            crmOportunidadesCompetidoresDataBase.setIMPORTEREAL(crmOportunidadesCompetidores.ImporteReal);
            crmOportunidadesCompetidoresDataBase.setMARGENTEORICO(crmOportunidadesCompetidores.MargenTeorico);
            crmOportunidadesCompetidoresDataBase.setCALCULOBAJA(crmOportunidadesCompetidores.CalculoBaja);
            crmOportunidadesCompetidoresDataBase.setBAJATEMERARIA(crmOportunidadesCompetidores.BajaTemeraria);
            crmOportunidadesCompetidoresDataBase.setPUNTUACION1(crmOportunidadesCompetidores.Puntuacion1);
            crmOportunidadesCompetidoresDataBase.setPUNTUACION2(crmOportunidadesCompetidores.Puntuacion2);
            crmOportunidadesCompetidoresDataBase.setPUNTUACION3(crmOportunidadesCompetidores.Puntuacion3);
            crmOportunidadesCompetidoresDataBase.setPUNTUACIONTOTAL(crmOportunidadesCompetidores.PuntuacionTotal);
            // Adjudicado is stored as "S" or "N", matching the "S" test used when reading.
            crmOportunidadesCompetidoresDataBase.setADJUDICADO(crmOportunidadesCompetidores.Adjudicado ? "S" : "N");
            crmOportunidadesCompetidoresDataBase.setCOMENTARIO(crmOportunidadesCompetidores.Comentario);
            return crmOportunidadesCompetidoresDataBase;
        }

        /// <summary>
        /// Lee los atributos externos de un objeto CrmOportunidadesCompetidores y los guarda en él
        /// </summary>
        /// <param name="competidor">objeto al que hay que obtener los datos</param>
        private void readExternalAttributesCompetidor(CrmOportunidadesCompetidores competidor)
        {
            CrmCuentas cuenta = getInstance().readCrmCuentasBase(competidor.IdCuenta);
            if (cuenta != null)
            {
                competidor.NombreCuenta =  cuenta.Nombre_CodigoNombre ;
                competidor.TelCuenta =  cuenta.Telefono ;
                competidor.TipoCuenta = cuenta.TipoCuenta_Desc ;
                competidor.FaxCuenta =  cuenta.Fax ;
                competidor.WebCuenta =  cuenta.Web ;
            }
            // The object is reset to Unmodified after the account fields are filled, so loading it
            // never counts as a pending change. If no account is found, those fields keep their
            // defaults.
            competidor.PersistenceState = PersistenceStateEnum.Unmodified;
        }
        #endregion

        #region CrmOportunidadesEstados

        /// <summary>
        /// Crea un objeto CrmOportunidadesEstados.
        /// </summary>
        /// <returns>Un objeto CrmOportunidadesEstados.</returns>
        public CrmOportunidadesEstados createCrmOportunidadesEstados()
        {
            return new CrmOportunidadesEstados();
        }

        /// <summary>
        /// Este método determina si existe o no un registro en BBDD de CrmOportunidadesEstados en función
        /// de la clave primaria del {@link CrmOportunidadesEstados}.
        /// </summary>
        /// <param name="idOportunidadEstado">Identificador de la CrmOportunidadesEstados.</param>
        /// <param name="nombre">nombre de la CrmOportunidadesEstados.</param>
        /// <returns>El valor true si existe el registro en BBDD, false en caso contrario.</returns>
        /// <exception cref="OrathorException">Error en la capa de negocio
        /// </exception>
        public bool existsCrmOportunidadesEstados(Int64 idOportunidadEstado, String nombre)
        {
            try
            {
                CrmOportunidadesEstadosDataBase crmOportunidadesEstadosDataBase = new CrmOportunidadesEstadosDataBase(this.dataBaseAccess);
                crmOportunidadesEstadosDataBase.setIDOPORTUNIDADESTADO(idOportunidadEstado);
                crmOportunidadesEstadosDataBase.setNOMBRE(nombre);
                // The lookup uses both the identifier and the name, so a matching identifier with
                // a different name counts as not existing.
                return crmOportunidadesEstadosDataBase.exists();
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
        /// Lee una tabla sin abrir la base de datos según los parámetros indicados en los filtros opcionales
        /// y devuelve el objeto CrmOportunidadesEstados seleccionado por los filtros.
        /// </summary>
        /// <param name="code"> codigo tabla</param>
        /// <param name="description"> descripcion tabla</param>
        /// <returns>El objeto de negocio CrmOportunidadesEstados seleccionado. En caso de no seleccionar ninguno, devuelve null.</returns>
        /// <exception cref="OrathorException">Error en la capa de negocio
        /// </exception>
        public CrmOportunidadesEstados ReadCrmOportunidadesEstadosByCodeDesc(string code, string description)
        {
            try
            {
                CrmOportunidadesEstadosDataBase crmOportunidadesEstadosDataBase = new CrmOportunidadesEstadosDataBase(this.dataBaseAccess);
                // The code must be numeric. A non-numeric or null code makes Int64.Parse throw,
                // and that is surfaced as OrathorException.
                crmOportunidadesEstadosDataBase.setIDOPORTUNIDADESTADO(Int64.Parse(code));
                crmOportunidadesEstadosDataBase.setNOMBRE(description);
                if (!crmOportunidadesEstadosDataBase.readByCodeDesc())
                {
                    // Returns null when no row matches, rather than throwing.
                    return null;
                }
                return this.objectDataBaseToObject(crmOportunidadesEstadosDataBase);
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
        /// Este método lee un objeto de negocio CrmOportunidadesEstados de BBDD en función de la clave primaria (idOportunidadEstado).
        /// </summary>
        /// <param name="idOportunidadEstado">Identificador de la CrmOportunidadesEstados.</param>
        /// <returns>El objeto CrmOportunidadesEstados.</returns>
        /// <exception cref="OrathorException">Error en la capa de negocio
        /// </exception>
        public CrmOportunidadesEstados readCrmOportunidadesEstados(Int64 idOportunidadEstado)
        {
            try
            {
                CrmOportunidadesEstadosDataBase crmOportunidadesEstadosDataBase = new CrmOportunidadesEstadosDataBase(this.dataBaseAccess);
                crmOportunidadesEstadosDataBase.setIDOPORTUNIDADESTADO(idOportunidadEstado);
                if (!crmOportunidadesEstadosDataBase.read())
                {
                    // Returns null when no row has this key, rather than throwing.
                    return null;
                }
                CrmOportunidadesEstados crmOportunidadesEstados = this.objectDataBaseToObject(crmOportunidadesEstadosDataBase);
                return crmOportunidadesEstados;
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
        /// Este método, para un texto de busqueda y un activo indicado nos devuelve el número de CrmOportunidadesEstados que hay
        /// en la BBDD con esas cararcterísticas.
        /// </summary>
        /// <param name="searchText">Texto en función del cual se hace el filtrado.</param>
        /// <param name="activo">Estado de CrmOportunidadesEstados, activo.</param>
        /// <returns>El número de CrmOportunidadesEstados encontrados con esos parámetros.</returns>
        /// <exception cref="OrathorException">Error en la capa de negocio
        /// </exception>
        public int CountCrmOportunidadesEstadosByFilterAndEstado(String searchText, bool activo)
        {
            try
            {
                CrmOportunidadesEstadosDataBaseContainer CrmOportunidadesEstadoDataBaseContainer = new CrmOportunidadesEstadosDataBaseContainer(this.dataBaseAccess);
                return CrmOportunidadesEstadoDataBaseContainer.countByFilterAndEstado(searchText, activo);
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
        /// Este método nos devuelve un conjunto de CrmOportunidadesEstados, paginados,que cumplen con los filtros que se especifican.
        /// </summary>
        /// <param name="searchText">Texto en función del cual se hace el filtrado.</param>
        /// <param name="activo">Estado de CrmOportunidadesEstados, activo.</param>
        /// <param name="begin">Entero que indica cual es el primer CrmOportunidadesEstados a leer.</param>
        /// <param name="end">Entero que indica cual es el últimlo CrmOportunidadesEstados a leer.</param>
        /// <returns>Un conjunto de CrmOportunidadesEstados que cumplen con las características de paginación (begin, end),
        /// texto y si estado.</returns>
        /// <exception cref="OrathorException">Error en la capa de negocio
        /// </exception>
        public BusinessContainer<CrmOportunidadesEstados> readCrmOportunidadesEstadosByFilterAndEstadoPagination(String searchText, bool activo, int begin, int end)
        {
            try
            {
                CrmOportunidadesEstadosDataBaseContainer CrmOportunidadesEstadoDataBaseContainer = new CrmOportunidadesEstadosDataBaseContainer(this.dataBaseAccess);
                CrmOportunidadesEstadoDataBaseContainer.readByFilterAndEstadoPagination(searchText, activo, begin, end);
                BusinessContainer<CrmOportunidadesEstados> CrmOportunidadesEstados = new BusinessContainer<CrmOportunidadesEstados>();
                IEnumerator iter = CrmOportunidadesEstadoDataBaseContainer.GetEnumerator();
                while (iter.MoveNext())
                {
                    CrmOportunidadesEstadosDataBase CrmOportunidadesEstadoDB = (CrmOportunidadesEstadosDataBase)iter.Current;
                    CrmOportunidadesEstados.Add(this.objectDataBaseToObject(CrmOportunidadesEstadoDB));
                }
                return CrmOportunidadesEstados;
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
        /// Este método nos devuelve el número de CrmOportunidadesEstados que cumplen unos filtros.
        /// </summary>
        /// <param name="searchText">Texto en función del cual se filtrará.</param>
        /// <returns>El númer de CrmOportunidadesEstados que cumplen la condición.</returns>
        /// <exception cref="OrathorException">Error en la capa de negocio
        /// </exception>
        public int countCrmOportunidadesEstadosByFilter(String searchText)
        {
            try
            {
                CrmOportunidadesEstadosDataBaseContainer CrmOportunidadesEstadoDataBaseContainer = new CrmOportunidadesEstadosDataBaseContainer(this.dataBaseAccess);
                return CrmOportunidadesEstadoDataBaseContainer.countByFilter(searchText);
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
        /// Este método lee un conjunto de registros paginados de una tabla que cumplen un determinado filtro. El filtro
        /// es por texto o por código.
        /// </summary>
        /// <param name="searchText">Texto por el que filtrar.</param>
        /// <param name="begin">Número de orden del primer objeto a devolver.</param>
        /// <param name="end">Número de orden del último objeto a devolver.</param>
        /// <returns>Contenedor de los registros de la tabla.</returns>
        /// <exception cref="OrathorException">Error en la capa de negocio
        /// </exception>
        public BusinessContainer<CrmOportunidadesEstados> ReadCrmOportunidadesEstadosByFilterPagination(String searchText, int begin, int end)
        {

            try
            {
                CrmOportunidadesEstadosDataBaseContainer CrmOportunidadesEstadoDataBaseContainer = new CrmOportunidadesEstadosDataBaseContainer(this.dataBaseAccess);
                CrmOportunidadesEstadoDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<CrmOportunidadesEstados> CrmOportunidadesEstados = new BusinessContainer<CrmOportunidadesEstados>();
                IEnumerator iter = CrmOportunidadesEstadoDataBaseContainer.GetEnumerator();
                while (iter.MoveNext())
                {
                    CrmOportunidadesEstadosDataBase CrmOportunidadesEstadoDB = (CrmOportunidadesEstadosDataBase)iter.Current;
                    CrmOportunidadesEstados.Add(this.objectDataBaseToObject(CrmOportunidadesEstadoDB));
                }
                return CrmOportunidadesEstados;
            }
            catch (PersistenceException pE)
            {
                throw new OrathorException(pE.Message, pE);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

        }

        /// <summary>
        /// Este método actualiza en BBDD un {@link CrmOportunidadesEstados} teniendo en cuenta que el valor de los campos de un
        /// CrmOportunidadesEstados ha podido cambiar por lo que el método lo que tiene que hacer es un UPDATE sobre el registro en
        /// función de la clave primaria de la tabla.
        /// </summary>
        /// <param name="crmOportunidadesEstados">El {@link CrmOportunidadesEstados} a actualizar.</param>
        /// <exception cref="OrathorException">Error en la capa de negocio
        /// </exception>
        /// <exception cref="PersistenceException">Error en la capa de persistencia
        /// </exception>
        /// <exception cref="OrathorPersistenceException">Error EntityManager
        /// </exception>
        public void updateCrmOportunidadesEstados(CrmOportunidadesEstados crmOportunidadesEstados)
        {
            // If the object is invalid, nothing is written, no transaction is opened and no
            // exception is raised.
            if (this.isValidCrmOportunidadesEstados(crmOportunidadesEstados))
            {
                try
                {
                    getInstance().beginTransaction();
                    CrmOportunidadesEstadosDataBase crmOportunidadesEstadosDataBase = this.objectToObjectDataBase(crmOportunidadesEstados);
                    crmOportunidadesEstadosDataBase.update();
                    getInstance().commitTransaction();
                    // PersistenceState becomes Unmodified only after the commit succeeds, so a
                    // rolled-back update leaves the object marked as it was.
                    crmOportunidadesEstados.PersistenceState = PersistenceStateEnum.Unmodified;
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
        /// Al igual que el método {@link #update(CrmOportunidadesEstados)} salvo que en este caso explícitamente
        /// se realiza un INSERT en base de datos.
        /// </summary>
        /// <param name="crmOportunidadesEstados">El {@link CrmOportunidadesEstados} a escribir.</param>
        /// <exception cref="OrathorException">Error en la capa de negocio
        /// </exception>
        /// <exception cref="PersistenceException">Error en la capa de persistencia
        /// </exception>
        /// <exception cref="OrathorPersistenceException">Error EntityManager
        /// </exception>
        public void writeCrmOportunidadesEstados(CrmOportunidadesEstados crmOportunidadesEstados)
        {
            if (this.isValidCrmOportunidadesEstados(crmOportunidadesEstados))
            {
                try
                {
                    // The transaction starts only after validation, so an invalid object opens no
                    // transaction and the method returns with nothing written.
                    getInstance().beginTransaction();
                    CrmOportunidadesEstadosDataBase crmOportunidadesEstadosDataBase = this.objectToObjectDataBase(crmOportunidadesEstados);
                    // The key written is the one from getNextCod. Any IdOportunidadEstado already
                    // set on the business object is replaced, in the row and, after the commit, in
                    // the object.
                    crmOportunidadesEstadosDataBase.setIDOPORTUNIDADESTADO(crmOportunidadesEstadosDataBase.getNextCod());
                    crmOportunidadesEstadosDataBase.write();
                    getInstance().commitTransaction();
                    crmOportunidadesEstados.IdOportunidadEstado = crmOportunidadesEstadosDataBase.getIDOPORTUNIDADESTADO();
                    // PersistenceState becomes Unmodified only after the commit. On failure the
                    // object keeps its previous state.
                    crmOportunidadesEstados.PersistenceState = PersistenceStateEnum.Unmodified;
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
        /// Este método determina si el contenido del objeto {@link CrmOportunidadesEstados} es valido o no desde el
        /// punto de vista de la capa de negocio.
        /// </summary>
        /// <param name="crmOportunidadesEstados">El {@link CrmOportunidadesEstados} a validar.</param>
        /// <returns>true si el objeto es valido en cuanto a sus campos, false en caso contrario.</returns>
        /// <exception cref="OrathorException">Error en la capa de negocio
        /// </exception>
        public bool isValidCrmOportunidadesEstados(CrmOportunidadesEstados crmOportunidadesEstados)
        {
            return crmOportunidadesEstados.IsValid();
        }


        /// <summary>
        /// Este metodo elimina un {@link CrmOportunidadesEstados} en la BBDD.
        /// </summary>
        /// <param name="idOportunidadEstado">Identificador de CrmOportunidadesEstados.</param>
        /// <param name="nombre">Nombre del CrmOportunidadesEstados.</param>
        /// <exception cref="OrathorException">Error en la capa de negocio
        /// </exception>
        /// <exception cref="PersistenceException">Capa de Persistencia
        /// </exception>
        /// <exception cref="OrathorPersistenceException">Error EntityManager
        /// </exception>
        public void deleteCrmOportunidadesEstados(Int64 idOportunidadEstado, String nombre)
        {
            try
            {
                // The delete is keyed on both the identifier and the name, and runs in its own
                // transaction.
                getInstance().beginTransaction();
                CrmOportunidadesEstadosDataBase crmOportunidadesEstadosDataBase = new CrmOportunidadesEstadosDataBase(this.dataBaseAccess);
                crmOportunidadesEstadosDataBase.setIDOPORTUNIDADESTADO(idOportunidadEstado);
                crmOportunidadesEstadosDataBase.setNOMBRE(nombre);
                crmOportunidadesEstadosDataBase.delete();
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
        /// Borra en base de datos el objeto de negocio que se pasa como parámetro. Sólo el método "update" de este
        /// controlador puede hacer un borrado lógico, este método realiza un borrado físico.
        /// </summary>
        /// <param name="crmOportunidadesEstados">El {@link CrmOportunidadesEstados} a eliminar.</param>
        /// <exception cref="OrathorException">Error en la capa de negocio
        /// </exception>
        /// <exception cref="PersistenceException">Error en la capa de persistencia
        /// </exception>
        /// <exception cref="OrathorPersistenceException">Error EntityManager
        /// </exception>
        public void deleteCrmOportunidadesEstados(CrmOportunidadesEstados crmOportunidadesEstados)
        {
            this.deleteCrmOportunidadesEstados(crmOportunidadesEstados.IdOportunidadEstado,crmOportunidadesEstados.Nombre);
            // The object is marked deleted only when the delete and commit above did not throw.
            crmOportunidadesEstados.setDeleted();
        }

        /// <summary>
        /// Este método intenta bloquear el registro correspondiente al CrmOportunidadesEstados y en caso de no conseguir el bloqueo
        /// comprueba si ese registro existe o no.
        /// </summary>
        /// <param name="crmOportunidadesEstados">El CrmOportunidadesEstados a bloquear en la tabla correspondiente.</param>
        /// <param name="bUpdate">Booleano que dice si es un UPDATE o no.</param>
        /// <returns>El enumerado LockingResult que contempla tres posibilidades: NoLock (No se pudo bloquear el registro
        /// porque no existe en BBDD), Locked (No se pudo bloquear el registro porque ya está bloqueado) y Lock (Se pudo 
        /// bloquear el registro).</returns>
        /// <exception cref="OrathorException">Error en la capa de negocio
        /// </exception>
        /// <exception cref="OrathorPersistenceException">Error EntityManager
        /// </exception>
        /// <exception cref="PersistenceException">Error en la capa de persistencia
        /// </exception>
        public LockingResult lockCrmOportunidadesEstados(CrmOportunidadesEstados crmOportunidadesEstados, Boolean bUpdate)
        {
            // Only the paths that return normally change this value. The catch blocks either
            // rethrow or set Locked themselves.
            LockingResult res = LockingResult.Locked;
            try
            {
                // The lock belongs to this transaction. Every path that does not succeed rolls it
                // back.
                getInstance().beginTransaction();
                CrmOportunidadesEstadosDataBase crmOportunidadesEstadosDataBase = this.objectToObjectDataBase(crmOportunidadesEstados);
                if (!crmOportunidadesEstadosDataBase.Lock())
                {
                    // The failed lock attempt's transaction is rolled back before
                    // existsCrmOportunidadesEstados runs. The exists query then runs outside it
                    // and can tell a missing row (NoLock) from one held elsewhere (Locked).
                    getInstance().rollbackTransaction();
                    if (!this.existsCrmOportunidadesEstados(crmOportunidadesEstados.IdOportunidadEstado, crmOportunidadesEstados.Nombre))
                    {
                        res = LockingResult.NoLock;
                    }
                    else
                    {
                        res = LockingResult.Locked;
                    }
                }
                else
                {
                    // On success the transaction begun above is left open so the row stays locked.
                    // The caller must later commit or roll back to release it.
                    res = LockingResult.Lock;
                }
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                //Comprueba si el problema es que el registro está bloqueado. En caso de estarlo devolvemos que está Locked
                getInstance().rollbackTransaction();
                // Oracle raises ORA-00054 when a row is already locked and the lock was requested
                // with NOWAIT. That case is reported as Locked instead of as an error; any other
                // OrathorException is wrapped and rethrown.
                if (oe.Message.Contains("ORA-00054"))
                {
                    res = LockingResult.Locked;
                }
                else
                {
                    throw new OrathorException(oe.Message, oe);
                }
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            return res;
        }

        /// <summary>
        /// Este método realiza una búsqueda sobre el campo Nombre de Oportunidades Estados indicado filtrando el resultado para traer un
        /// número de registros indicados en rows, desde el principio.
        /// </summary>
        /// <param name="searchText">Texto por el que buscar algun producto, si el texto esta vacio no se realizará busqueda alguna.</param>
        /// <param name="rows">Numero de filas a devolver.</param>
        /// <returns>Un contenedor de CrmOportunidadesEstados que cumplen los requisitos, si no encuentra ninguno devolverá un contenedor
        /// sin ninguno CrmOportunidadesEstados</returns>
        /// <exception cref="OrathorException">Error en la capa de negocio
        /// </exception>
        public BusinessContainer<CrmOportunidadesEstados> readCrmOportunidadesEstadosByFilter(String searchText, int rows)
        {
            try
            {
                CrmOportunidadesEstadosDataBaseContainer CrmOportunidadesEstadosDataBaseContainer = new CrmOportunidadesEstadosDataBaseContainer(this.dataBaseAccess);
                CrmOportunidadesEstadosDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<CrmOportunidadesEstados> CrmOportunidadesEstados = new BusinessContainer<CrmOportunidadesEstados>();
                IEnumerator iter = CrmOportunidadesEstadosDataBaseContainer.GetEnumerator();
                while (iter.MoveNext())
                {
                    CrmOportunidadesEstadosDataBase CrmOportunidadesEstadosDB = (CrmOportunidadesEstadosDataBase)iter.Current;
                    CrmOportunidadesEstados.Add(this.objectDataBaseToObject(CrmOportunidadesEstadosDB));
                }
                return CrmOportunidadesEstados;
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
        /// Este método traduce un {@link CrmOportunidadesEstadosDataBase CrmOportunidadesEstados} a un {@link CrmOportunidadesEstados
        /// CrmOportunidadesEstados}.
        /// </summary>
        /// <param name="crmOportunidadesEstadosDataBase">El {@link CrmOportunidadesEstadosDataBase} a traducir.</param>
        /// <returns>El {@link CrmOportunidadesEstados} traducido.</returns>
        private CrmOportunidadesEstados objectDataBaseToObject(CrmOportunidadesEstadosDataBase crmOportunidadesEstadosDataBase)
        {
            CrmOportunidadesEstados crmOportunidadesEstados = new CrmOportunidadesEstados();
            crmOportunidadesEstados.IdOportunidadEstado = crmOportunidadesEstadosDataBase.getIDOPORTUNIDADESTADO();
            crmOportunidadesEstados.Nombre = crmOportunidadesEstadosDataBase.getNOMBRE();
            // Only "N" maps to false; any other stored value, such as "S", reads as active. This
            // is the reverse of the "S" test used for Principal and Adjudicado.
            crmOportunidadesEstados.Activo = crmOportunidadesEstadosDataBase.getACTIVO().Equals("N") ? false : true;
            crmOportunidadesEstados.PersistenceState = PersistenceStateEnum.Unmodified;
            return crmOportunidadesEstados;
        }

        /// <summary>
        /// Este método traduce un {@link CrmOportunidadesEstados CrmOportunidadesEstados} a un {@link CrmOportunidadesEstadosDataBase
        /// CrmOportunidadesEstados}.
        /// </summary>
        /// <param name="crmOportunidadesEstados">El {@link CrmOportunidadesEstados} a traducir.</param>
        /// <returns>El {@link CrmOportunidadesEstadosDataBase} traducido.</returns>
        private CrmOportunidadesEstadosDataBase objectToObjectDataBase(CrmOportunidadesEstados crmOportunidadesEstados)
        {
            CrmOportunidadesEstadosDataBase crmOportunidadesEstadosDataBase = new CrmOportunidadesEstadosDataBase(dataBaseAccess);
            crmOportunidadesEstadosDataBase.setIDOPORTUNIDADESTADO(crmOportunidadesEstados.IdOportunidadEstado);
            crmOportunidadesEstadosDataBase.setNOMBRE(crmOportunidadesEstados.Nombre);
            // Activo is stored as "S" or "N"; reading treats everything except "N" as active.
            crmOportunidadesEstadosDataBase.setACTIVO(crmOportunidadesEstados.Activo ? "S" : "N");
            return crmOportunidadesEstadosDataBase;
        }

        #endregion
    }
}
