/*
 * Project (obra) business rules: deleting a project and its dependent data, checking project
 * codes, deciding whether a project's company or budgets may still be edited, counting projects
 * and loading them at several levels of detail. Deletion runs its blocking checks and then its
 * deletes inside one transaction opened and closed through getInstance(), and rolls everything
 * back on any failure. The editability rules each count related records (invoices, cost
 * imputations, work parts, measurements, certifications) and answer false at the first non-zero
 * count. The readers all start from the same Obras row lookup by code and differ in what they
 * attach afterwards. Every public method shares dataBaseAccess and rewraps persistence or other
 * errors as OrathorException, keeping the original as the inner exception.
 */
using System;
using System.Security.AccessControl;

using Google.GData.Photos;

using VelvoRia.Persistence;
using VelvoRia.Utils;
using VelvoRia.Core.Util;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.Seguridad;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Persistence.PresupuestosObra.Obras;
using VelvoRia.Persistence.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.Facturacion;
using VelvoRia.Persistence.ImputacionCostos;
using VelvoRia.Persistence.PresupuestosObra;

namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// Implementa las reglas de negocio para el manejo de obras
    /// </summary>
    partial class ObraController : BaseController
    {
        /// <summary>
        /// Borra una obra del sistema, si tiene presupuestos borrados también serán eliminados
        /// </summary>
        /// <param name="obra">Obra que se elimina</param>
        public void deleteObraBCtl(ObraBCtl obra)
        {
            try
            {
                // All checks and deletes share this one transaction, so a failed check or a failed
                // delete undoes every delete already done. The checks come before any delete, so a
                // blocked project loses nothing.
                getInstance().beginTransaction();

                //-----------------------------------
                //Se realizan las validaciones de avances
                //si la obra tiene cualquier tipo de avance o imputación de costos no se puede eliminar
                    MedProduDataBaseContainer medicionesProduContainer = new MedProduDataBaseContainer(dataBaseAccess);
                    // Each guard counts related rows for the project code and throws
                    // PersistenceException when the count is above zero. The catch below turns its
                    // message into the OrathorException message. Example: one production
                    // measurement gives a count of 1, so the call fails with "El proyecto tiene
                    // avances relacionados" and nothing is deleted.
                    if (medicionesProduContainer.countMedicionesByObra(obra.Codigo) > 0)
                    {
                        throw new PersistenceException("El proyecto tiene avances relacionados");
                    }
                //-----------------------------------
                //-----------------------------------
                //Se realizan las validaciones de certificaciones
                    CabCertiDataBaseContainer certificacionesContainer = new CabCertiDataBaseContainer(dataBaseAccess);
                    // Certifications are counted by project code only, whatever their company.
                    if (certificacionesContainer.countCertificacionesByObra(obra.Codigo) > 0)
                    {
                        throw new PersistenceException("El proyecto tiene certificaciones relacionadas");
                    }
                //-----------------------------------
                //-----------------------------------
                //Se realizan las validaciones de facturas relacionadas con certificaciones
                ImfraDataBaseContainer facturasCertificacionesContainer = new ImfraDataBaseContainer(dataBaseAccess);
                // Unlike the other guards, this count filters by both the company currently on the
                // object and the project code. Certification invoices for the same code under a
                // different company are not caught here.
                if (facturasCertificacionesContainer.countFacturasCertificacionEmitidasByEmpresaAndObra(obra.Empresa, obra.Codigo) > 0)
                {
                    throw new PersistenceException("El proyecto tiene facturas de certificaciones relacionadas");
                }
                //-----------------------------------

                //-----------------------------------
                //Se realizan las validaciones de facturas venta manuales
                Imfra1DataBaseContainer facturasVentaManuales = new Imfra1DataBaseContainer(dataBaseAccess);
                // Manual sales invoices block deletion whenever any exist for the code.
                if (facturasVentaManuales.countFacturasVentaManualesByObra(obra.Codigo) > 0)
                {
                    throw new PersistenceException("El proyecto tiene facturas de venta manuales relacionadas");
                }
                //-----------------------------------
                //-----------------------------------
                //Se realizan las validaciones de costos imputados
                CosfaolDataBaseContainer costosImputadosContainer = new CosfaolDataBaseContainer(dataBaseAccess);
                // Invoice-based cost imputations are counted for the whole project, not per
                // budget.
                if (costosImputadosContainer.countCostosImputadosFacturaByObra(obra.Codigo) > 0)
                {
                    throw new PersistenceException("El proyecto tiene imputaciones de costos relacionadas");
                }
                //-----------------------------------
                //-----------------------------------
                //Se realizan las validaciones de partes de trabajo
                PartraDataBaseContainer partraContainer = new PartraDataBaseContainer(dataBaseAccess);
                // Work-part costs for the project also block deletion. This is the last check
                // before rows start being removed.
                if (partraContainer.countCostosImputadosTrabajoByObra(obra.Codigo) > 0)
                {
                    throw new PersistenceException("El proyecto tiene partes de trabajo relacionados");
                }
                //-----------------------------------

                //Se eliminan los todos los elementos que impiden el borrado del proyecto
                Pardesc4DataBase parDesc4OrathorDataBase = new Pardesc4DataBase(dataBaseAccess);
                // Once the checks pass, every table keyed by the project code is cleared, one
                // container at a time, before the main project row at the end. Any new table that
                // references the project code belongs in this sequence, ahead of the Obras delete.
                parDesc4OrathorDataBase.deleteByObra(obra.Codigo);
                Pardesc3DataBase parDesc3OrathorDataBase = new Pardesc3DataBase(dataBaseAccess);
                parDesc3OrathorDataBase.deleteByObra(obra.Codigo);
                ParUnitDataBase parUnitOrathorDataBase = new ParUnitDataBase(dataBaseAccess);
                parUnitOrathorDataBase.deleteByObra(obra.Codigo);
                UnidadesDataBase unidOrathorDataBase = new UnidadesDataBase(dataBaseAccess);
                unidOrathorDataBase.deleteByObra(obra.Codigo);
                DescompDataBase descompOrathorDataBase = new DescompDataBase(dataBaseAccess);
                descompOrathorDataBase.deleteByObra(obra.Codigo);
                PardescoDataBase pardescoOrathorDataBase = new PardescoDataBase(dataBaseAccess);
                pardescoOrathorDataBase.deleteByObra(obra.Codigo);
                CapituloDataBase capituloOrathorDataBase = new CapituloDataBase(dataBaseAccess);
                capituloOrathorDataBase.deleteByObra(obra.Codigo);
                FinalpreDataBase finalpreOrathorDataBase = new FinalpreDataBase(dataBaseAccess);
                finalpreOrathorDataBase.deleteByObra(obra.Codigo);
                Obras2DataBase obras2OrathorDataBase = new Obras2DataBase(dataBaseAccess);
                obras2OrathorDataBase.deleteByObra(obra.Codigo);
                ObrContaDataBase obrContaOrathorDataBase = new ObrContaDataBase(dataBaseAccess);
                obrContaOrathorDataBase.deleteByObra(obra.Codigo);
                Net12ObrasArchivosDataBase archivosProyectoOrathorDataBase = new Net12ObrasArchivosDataBase(dataBaseAccess);
                archivosProyectoOrathorDataBase.deleteByObra(obra.Codigo);
                AcopNeceDataBase acopNeceOrathorDataBase = new AcopNeceDataBase(dataBaseAccess);
                // This container uses deleteAcopNece instead of deleteByObra, but it also receives
                // only the project code.
                acopNeceOrathorDataBase.deleteAcopNece(obra.Codigo);
                UserSg4DataBase userSg4OrathorDataBase = new UserSg4DataBase(dataBaseAccess);
                // User-to-project assignment rows for this code are removed here, so no user keeps
                // an entry for a project that no longer exists.
                userSg4OrathorDataBase.deleteByObra(obra.Codigo);

                // Budgets come from the Presupuestos collection on the object passed in, not from
                // a fresh query. Only budgets loaded into it are deleted. The readObraBCtl readers
                // fill it from PresupuestosBCtl. If it is null, the foreach throws, the general
                // catch rolls back, and nothing is deleted.
                foreach (PresupuestoBCtl presupuestoBCtl in obra.Presupuestos)
                {
                    getInstance().deletePresupuestoBCtl(presupuestoBCtl);
                }
                // The main Obras row is located by setting its code and then deleted. It comes
                // after every dependent row and budget.
                ObrasDataBase proyectoOrathorDataBase = new ObrasDataBase(dataBaseAccess);
                proyectoOrathorDataBase.setOBRCOD(obra.Codigo);
                proyectoOrathorDataBase.delete();
                // The commit is reached only after every check and delete succeeds. Any exception
                // skips it and goes to a rollback below.
                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                // Both catch blocks roll back and rewrap the exception. The persistence catch
                // comes first only because the general one would otherwise also match it. The
                // caller always receives OrathorException with the original message.
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        public bool existsObraBCtl(ObraBCtl obra)
        {
            // The check uses only the project's Codigo, so two objects with the same code give the
            // same answer.
            return existsObra(obra.Codigo);
        }

        public bool existsNewCodeObra(String newCode, String code)
        {
            try
            {
                // Both codes go straight to existsCodigoObra, and its answer is returned
                // unchanged. No transaction is opened, and any failure comes back as
                // OrathorException.
                ObrasDataBase proyectoOrathor = new ObrasDataBase(dataBaseAccess);
                return proyectoOrathor.existsCodigoObra(newCode, code);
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
        ///Regla que indica si la empresa de la obra puede ser cambiada
        /// </summary>
        /// <param name="obra">Obra que se crea o edita</param>
        /// <returns>
        ///true = se puede editar la empresa
        ///false = no se puede editar la empresa
        /// </returns>
        public bool canEditEmpresaObraBCtl(ObraBCtl obra)
        {

            try
            {
                // The company is editable only while three counts are zero: certification invoices
                // for this company and project, invoice cost imputations, and work-part costs.
                // Example: no invoices, 0 imputations, 2 work parts → the third check returns
                // false. The object's current Empresa is used, so asking after changing it in
                // memory checks the new company.
                ImfraDataBaseContainer facturasCertificacionesContainer = new ImfraDataBaseContainer(dataBaseAccess);
                if (facturasCertificacionesContainer.countFacturasCertificacionEmitidasByEmpresaAndObra(obra.Empresa, obra.Codigo) > 0)
                {
                    return false;
                }

                CosfaolDataBaseContainer costosImputadosContainer = new CosfaolDataBaseContainer(dataBaseAccess);
                if (costosImputadosContainer.countCostosImputadosFacturaByObra(obra.Codigo) > 0)
                {
                    return false;
                }

                PartraDataBaseContainer partraContainer = new PartraDataBaseContainer(dataBaseAccess);
                if (partraContainer.countCostosImputadosTrabajoByObra(obra.Codigo) > 0)
                {
                    return false;
                }
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            // Reached only when none of the three counts found anything.
            return true;
        }

        /// <summary>
        /// Regla que indica si el presupuesto de costo de una obra es editable o no
        /// </summary>
        /// <param name="obra">Codigo del proyecto en el que se ejecuta la regla</param>
        /// <param name="presupuesto">Codigo del presupuesto en el que se ejecuta la regla</param>
        /// <returns>
        ///true = se puede editar el presupuesto
        ///false = no se puede editar el presupuesto
        /// </returns>
        public bool canEditPresupuestoCostoObraBCtl(ObraBCtl obra, String presupuesto)
        {
            try
            {
                // The first two checks count by project only, so imputed costs on any budget lock
                // the cost budget of every budget in the project. Only the measurement check at
                // the end is narrowed to the given budget.
                CosfaolDataBaseContainer costosImputadosContainer = new CosfaolDataBaseContainer(dataBaseAccess);
                if (costosImputadosContainer.countCostosImputadosFacturaByObra(obra.Codigo) > 0)
                {
                    return false;
                }

                PartraDataBaseContainer partraContainer = new PartraDataBaseContainer(dataBaseAccess);
                if (partraContainer.countCostosImputadosTrabajoByObra(obra.Codigo) > 0)
                {
                    return false;
                }

                MedProduDataBaseContainer medicionesProduContainer = new MedProduDataBaseContainer(dataBaseAccess);
                // Example: no imputations or work parts, and 3 production measurements under
                // budget "P1" → editing "P1" returns false. A budget without measurements in the
                // same project returns true.
                if (medicionesProduContainer.countMedicionesByObraPresupuesto(obra.Codigo, presupuesto) > 0)
                {
                    return false;
                }
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return true;
        }

        /// <summary>
        /// Regla que indica si el presupuesto de venta de una obra es editable o no
        /// </summary>
        /// <param name="obra">Objeto que identifica el proyecto en el que se ejecuta la regla</param>
        /// <param name="presupuesto">Codigo del presupuesto en el que se ejecuta la regla</param>
        /// <returns>
        ///true = se puede editar el presupuesto
        ///false = no se puede editar el presupuesto
        /// </returns>
        public bool canEditPresupuestoVentaObraBCtl(ObraBCtl obra, String presupuesto)
        {
            try
            {
                // The sales budget locks once it has certifications of its own or once the project
                // has any certification invoice for its company. The second condition applies to
                // all budgets of the project.
                MedCertiDataBaseContainer medicionesProduContainer = new MedCertiDataBaseContainer(dataBaseAccess);
                if (medicionesProduContainer.countCertificacionesByObraPresupuesto(obra.Codigo, presupuesto) > 0)
                {
                    return false;
                }

                ImfraDataBaseContainer facturasCertificacionesContainer = new ImfraDataBaseContainer(dataBaseAccess);
                if (facturasCertificacionesContainer.countFacturasCertificacionEmitidasByEmpresaAndObra(obra.Empresa, obra.Codigo) > 0)
                {
                    return false;
                }
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            // Reached only when both counts are zero.
            return true;
        }

        /// <summary>
        /// Cuenta el número de obras recuperadas a partir de un filtro de búsqueda definido
        /// </summary>
        /// <param name="searchText">Filtro de búsqueda aplicado en la consulta</param>
        /// <returns>Número de obras encontradas</returns>
        public int countObraBCtl(String searchText)
        {
            try
            {
                ObrasDataBase proyectoOrathorDataBase = new ObrasDataBase(dataBaseAccess);
                // The search text is passed through unchanged, so empty-text behaviour is whatever
                // the count query does with it.
                return proyectoOrathorDataBase.count(searchText);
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
        /// Retorna los datos de una obra a partir de su código con todos sus datos complejos para el manejo del reporte de costos y certificaciones
        /// </summary>
        /// <param name="codigo">Código de la obra</param>
        /// <returns>BusinessReadResult{ObraBCtl}
        /// Wrapper que tiene la obra
        /// </returns>
        public BusinessReadResult<ObraBCtl> processReadObraBCtl(String codigo)
        {
            BusinessReadResult<ObraBCtl> result;

            try
            {
                // Any OrathorException from the full read is handled by the general catch below
                // and not rethrown. Callers of this method get a result object, never an
                // exception.
                ObraBCtl obraBCtl = readObraBCtl(codigo);
                result = new BusinessReadResult<ObraBCtl>();
                // When no project exists, the result is returned as constructed, with no object
                // added and Count and IsSuccess left as the constructor set them.
                if (obraBCtl != null)
                {
                    result.Count = 1;
                    result.Objects.Add(obraBCtl);
                    result.IsSuccess = true;
                }
            }
            catch (Exception e)
            {
                // The failure result is built from a translated message plus the user code, the
                // connection string and the caught exception. All of these are handed to the
                // helper.
                result = BusinessResultHelper<ObraBCtl>.GetBusinessReadResult(commonAttributes.Translator.Translate("El proyecto no pudo leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }

            return result;
        }

        /// <summary>
        /// Retorna los datos de una obra a partir de su código con todos sus datos complejos para el manejo del reporte de costos y certificaciones
        /// </summary>
        /// <param name="codigo">Código de la obra</param>
        /// <returns>La obra encontrada en caso de existir</returns>
        public ObraBCtl readObraBCtl(String codigo)
        {
            try
            {
                // Only the base row is read first. Everything below is attached only when a
                // project was found, and null is returned as is.
                ObraBCtl proyecto = readObraBCtlBase(codigo);
                if (proyecto != null)
                {
                    // All budgets are loaded with an empty filter and the same pagination
                    // arguments used by readObraBCtlConPresupuestos.
                    proyecto.PresupuestosBCtl = getInstance().readPresupuestosBCtlByFilterAndPagination(proyecto.Codigo, string.Empty, -1, -1);
                    proyecto.Contactos = readContactosObra(proyecto.Codigo);

                    // Both flags are set true here with no check at this point.
                    proyecto.CanEditControlCosto = true;
                    proyecto.CanEditCertificacion = true;

                    // GoogleId must not be null: Trim on null throws and ends up as
                    // OrathorException. The write runs before the image list is read, so images it
                    // records show up in Imagenes two lines later.
                    if (proyecto.GoogleId.Trim() != string.Empty)
                    {
                        getInstance().writeImagenesNuevasObra(proyecto.Codigo, proyecto.GoogleId);
                    }

                    // Images and other files come from one lookup, split by the type constant
                    // passed.
                    proyecto.Imagenes = getInstance().ReadProyectoArchivoByCodigoAndTipo(proyecto.Codigo, TIPO_IMAGEN);
                    proyecto.Archivos = getInstance().ReadProyectoArchivoByCodigoAndTipo(proyecto.Codigo, TIPO_OTRO);
                    proyecto.Documentos = readDocumentosObra(proyecto.Codigo);
                    proyecto.Niveles = readNivelesObra(proyecto.Codigo);

                    // This runs three count queries through canEditEmpresaObraBCtl on every full
                    // read.
                    proyecto.CanEditEmpresa = canEditEmpresaObraBCtl(proyecto);

                    ReadExternalAttributes(proyecto);

                    readDatosCostoYCertificacion(proyecto);
     
                    //Tomar los presupuestos para que cargue
                    proyecto.Presupuestos = new BusinessContainer<Core.PresupuestosObra.Presupuestos.Presupuesto>();
                    // Presupuestos is rebuilt from PresupuestosBCtl, so both collections hold the
                    // same budget objects. deleteObraBCtl iterates Presupuestos, so an object read
                    // here can be passed straight to it.
                    foreach (PresupuestoBCtl item in proyecto.PresupuestosBCtl)
                    {
                        proyecto.Presupuestos.Add(item);
                    }
                }
                return proyecto;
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
        /// Retorna los datos de una obra a partir de su código con todos sus datos complejos para el manejo del reporte de costos y certificaciones
        /// </summary>
        /// <param name="codigo">Código de la obra</param>
        /// <returns>La obra encontrada en caso de existir</returns>
        public ObraBCtl ReadObraBCtlConImagenPorDefecto(String codigo)
        {
            try
            {
                // The steps match readObraBCtl, plus a default image lookup before the external
                // attributes and cost data are read.
                ObraBCtl proyecto = readObraBCtlBase(codigo);
                if (proyecto != null)
                {
                    proyecto.PresupuestosBCtl = getInstance().readPresupuestosBCtlByFilterAndPagination(proyecto.Codigo, string.Empty, -1, -1);
                    proyecto.Contactos = readContactosObra(proyecto.Codigo);
                    proyecto.CanEditControlCosto = true;
                    proyecto.CanEditCertificacion = true;

                    if (proyecto.GoogleId.Trim() != string.Empty)
                    {
                        getInstance().writeImagenesNuevasObra(proyecto.Codigo, proyecto.GoogleId);
                    }

                    proyecto.Imagenes = getInstance().ReadProyectoArchivoByCodigoAndTipo(proyecto.Codigo, TIPO_IMAGEN);
                    proyecto.Archivos = getInstance().ReadProyectoArchivoByCodigoAndTipo(proyecto.Codigo, TIPO_OTRO);
                    proyecto.Documentos = readDocumentosObra(proyecto.Codigo);
                    proyecto.Niveles = readNivelesObra(proyecto.Codigo);
                    proyecto.CanEditEmpresa = canEditEmpresaObraBCtl(proyecto);

                    // The lookup uses the codigo argument rather than proyecto.Codigo.
                    // ImagenPorDefecto is assigned only when a record is found; otherwise it keeps
                    // whatever the mapping set.
                    ArchivoObra archivo = readImagenObraPorDefecto(codigo);

                    if (archivo != null)
                        proyecto.ImagenPorDefecto = archivo.Archivo;
                    
                    ReadExternalAttributes(proyecto);

                    readDatosCostoYCertificacion(proyecto);

                    //Tomar los presupuestos para que cargue
                    proyecto.Presupuestos = new BusinessContainer<Core.PresupuestosObra.Presupuestos.Presupuesto>();
                    // As in readObraBCtl, Presupuestos ends up holding the same objects as
                    // PresupuestosBCtl.
                    foreach (PresupuestoBCtl item in proyecto.PresupuestosBCtl)
                    {
                        proyecto.Presupuestos.Add(item);
                    }
                }
                return proyecto;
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
        /// Only the Obras row is mapped, with no budgets, contacts, files or editability flags.
        /// Null means no row matched the code.
        /// </summary>
        public ObraBCtl readObraBCtlBase(String codigo)
        {
            try
            {
                ObrasDataBase proyectoOrathorDataBase = new ObrasDataBase(dataBaseAccess);
                proyectoOrathorDataBase.setOBRCOD(codigo);
                if (!proyectoOrathorDataBase.read())
                {
                    return null;
                }

                var proyecto = objectBaseDataBaseToObjectBCtl(proyectoOrathorDataBase);
                return proyecto;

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
        public ObraBCtl readObraBCtlConPresupuestos(String codigo)
        {
            try
            {
                ObrasDataBase proyectoOrathorDataBase = new ObrasDataBase(dataBaseAccess);
                proyectoOrathorDataBase.setOBRCOD(codigo);
                if (!proyectoOrathorDataBase.read())
                {
                    return null;
                }

                var proyecto = objectBaseDataBaseToObjectBCtl(proyectoOrathorDataBase);
                // A fresh empty container is assigned first, so PresupuestosBCtl holds exactly the
                // budgets read below. Presupuestos is not filled by this method.
                proyecto.PresupuestosBCtl = new BusinessContainer<PresupuestoBCtl>();
                BusinessContainer<PresupuestoBCtl> presupuestos = getInstance().readPresupuestosBCtlByFilterAndPagination(proyecto.Codigo, "", -1, -1);

                // All budgets are added to PresupuestosBCtl, and PresupCod takes the code of the
                // first budget flagged as the cost budget. If none is flagged, PresupCod keeps its
                // earlier value.
                bool presupCostoAsignado = false;
                foreach (PresupuestoBCtl presupuesto in presupuestos)
                {
                    proyecto.PresupuestosBCtl.Add(presupuesto);
                    if (presupuesto.ObrTPreCos && !presupCostoAsignado)
                    {
                        proyecto.PresupCod = presupuesto.TPreCod;
                        presupCostoAsignado = true;
                    }
                }

                return proyecto;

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
        /// What this overload does depends on whether the user has any project assignment rows.
        /// Users with none get the project without AccesoValido being set. Users with some get
        /// AccesoValido true only for an assigned project or for the literal "usuariomaestro" user.
        /// </summary>
        public ObraBCtl readObraBCtl(string sObra, string sUsuario)
        {
            ObraBCtl oResultado = null;
          
            try
            {
                oResultado = null;
                UserSg4DataBaseContainer QryObrasUsuario = new UserSg4DataBaseContainer(dataBaseAccess);

                QryObrasUsuario.readByUsuario(sUsuario);

                // Example: user "u1" has rows for projects A and C only. Asking for B goes to the
                // else branch, the pair lookup fails, and the project is returned with
                // AccesoValido false. It is not withheld.
                if (QryObrasUsuario.Count == 0)
                {
                    ObrasDataBase QryObraMoneda = new ObrasDataBase(dataBaseAccess);
                    QryObraMoneda.setOBRCOD(sObra);
                    if (QryObraMoneda.read())
                    {
                        oResultado = objectBaseDataBaseToObjectBCtl(QryObraMoneda);
                        // ReadExternalObraMoneda's return value replaces the mapped object, so
                        // later steps work on whatever it returns.
                        oResultado = ReadExternalObraMoneda(oResultado);
                    }
                }
                else
                {
                    ObrasDataBase QryObra = new ObrasDataBase(dataBaseAccess);
                    QryObra.setOBRCOD(sObra);
                    if (QryObra.read())
                    {
                        UserSg4DataBase QryObraUsuario = new UserSg4DataBase(dataBaseAccess);
                        QryObraUsuario.setUserCod(sUsuario);
                        QryObraUsuario.setUsObraCod(sObra);

                        oResultado = objectBaseDataBaseToObjectBCtl(QryObra);
                        oResultado = ReadExternalObraMoneda(oResultado);

                        // The user-project pair is checked with exists() after both keys are set.
                        // The literal user name grants access even without a row.
                        if (QryObraUsuario.exists() || sUsuario.Equals("usuariomaestro") )
                        {
                            oResultado.AccesoValido = true;
                        }
                        else
                        {
                            oResultado.AccesoValido = false;
                        }
                    }
                }

                if (oResultado != null)
                {
                    // This loop does not copy budgets. It only picks the first cost budget to set
                    // PresupCod.
                    oResultado.Presupuestos = getInstance().readPresupuestosByObra(oResultado.Codigo);

                    foreach (Core.PresupuestosObra.Presupuestos.Presupuesto Pres in oResultado.Presupuestos)
                    {
                        if (Pres.ObrTPreCos == true)
                        {
                            oResultado.PresupCod = Pres.TPreCod;
                            break;
                        }
                    }

                    // The last production measurement is looked up for the project and the
                    // PresupCod chosen above. UltimaMedicionProduccion changes only when a
                    // measurement exists.
                    MedicionProduccion medicionProduccion = getInstance().getUltimaMedicionProduccion(oResultado.Codigo, oResultado.PresupCod);

                    if (medicionProduccion != null)
                    {
                        oResultado.UltimaMedicionProduccion = medicionProduccion.Fecha;
                    }   
                }
                if (oResultado != null)
                {
                    // setUnchanged is called after every assignment in this method and only when a
                    // project was found. Any new field loaded here should be set before this call.
                    oResultado.setUnchanged();
                }
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return oResultado;
        }
    }
}
