/*
 * Keeps a worker's child lists (employer history, medical checks, courses, files, images, phones
 * and notes) in line with storage, copies worker fields to and from their table row, and fills
 * display text from lookup tables. The two save methods choose an action for each child from its
 * PersistenceState. The create method writes every child and the delete method deletes every
 * child, whatever their state. Employer history also has its own exists, read, update and write
 * calls. The update and write calls open a transaction through getInstance(), commit, and only
 * then mark the item Persisted; on failure they roll back and rethrow as OrathorException.
 */
using System;
using VelvoRia.Utils;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence.ImputacionCostos.Ficheros;
using VelvoRia.Core.Util;
using VelvoRia.Core.ImputacionCostos.Empleados.Observaciones;
using VelvoRia.Core.ImputacionCostos.Empleados.Telefonos;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    internal partial class TrabajadorController : BaseController
    {

        /// <summary>
        /// Applies each child list's pending change to storage by its PersistenceState: removed and
        /// not-persistable rows are deleted, modified rows updated, new rows written, and persisted
        /// rows skipped. Empresas and ReconocimientosMedicos get the worker's Orden first so their
        /// keys follow the parent.
        /// </summary>
        private void updateTrabajadorColeccionesHijasBCtl(Trabajador trabajador)
        {
            // A null list is skipped and an empty list does nothing, so a worker loaded without
            // its children saves without touching child rows.
            if (trabajador.Empresas != null)
            {
                foreach (HistorialEmpresa empresa in trabajador.Empresas)
                {
                    // CodTrabajador is overwritten before the switch, so the delete key below uses
                    // the worker's Orden and not the value the item came with. For example, an
                    // item holding CodTrabajador 5 under a worker with Orden 12 is deleted as (12,
                    // FechaAlta).
                    empresa.CodTrabajador = trabajador.Orden;
                    // States not named in the switch, such as Persisted, match no case, so the
                    // item is neither read nor written.
                    switch (empresa.PersistenceState)
                    {
                        case PersistenceStateEnum.PersistableRemoved:
                            // Employer history rows are addressed by worker and FechaAlta, so
                            // editing FechaAlta on an item changes which row this delete reaches.
                            deleteHistorialEmpresaInternal(empresa.CodTrabajador, empresa.FechaAlta);
                            break;
                        case PersistenceStateEnum.NotPersistable:
                            deleteHistorialEmpresaInternal(empresa.CodTrabajador, empresa.FechaAlta);
                            break;
                        case PersistenceStateEnum.PersistableModified:
                            // The update gets the whole item, including the CodTrabajador just
                            // stamped from the worker.
                            updateHistorialEmpresaInternal(empresa);
                            break;
                        case PersistenceStateEnum.PersistableNew:
                            writeHistorialEmpresaInternal(empresa);
                            break;
                    }
                }
            }

            if (trabajador.ReconocimientosMedicos != null)
            {
                foreach (HistorialMedico historialMedico in trabajador.ReconocimientosMedicos)
                {
                    // Medical rows are stamped with the worker's Orden in the same way before
                    // their state is checked.
                    historialMedico.CodTrabajador = trabajador.Orden;
                    switch (historialMedico.PersistenceState)
                    {
                        case PersistenceStateEnum.PersistableRemoved:
                            // Medical rows are addressed by worker and NroLinea.
                            deleteHistorialMedicoInternal(historialMedico.CodTrabajador, historialMedico.NroLinea);
                            break;
                        case PersistenceStateEnum.NotPersistable:
                            deleteHistorialMedicoInternal(historialMedico.CodTrabajador, historialMedico.NroLinea);
                            break;
                        case PersistenceStateEnum.PersistableModified:
                            updateHistorialMedicoInternal(historialMedico);
                            break;
                        case PersistenceStateEnum.PersistableNew:
                            writeHistorialMedicoInternal(historialMedico);
                            break;
                    }
                }
            }
            // Courses here are deleted by NroLinea, while the sibling method deletes them by
            // CodCurso, so the two paths remove by different keys.
            if (trabajador.Cursos != null)
            {
                // Unlike employer and medical rows, courses, files, phones and notes keep their
                // own CodTrabajador here; it must already be set on each item.
                foreach (CursoTrabajador cursoTrabajador in trabajador.Cursos)
                {
                    // The same four-way dispatch applies, with the key taken from the item as it
                    // stands.
                    switch (cursoTrabajador.PersistenceState)
                    {
                        case PersistenceStateEnum.PersistableRemoved:
                            // The delete key is the item's own CodTrabajador with NroLinea, so a
                            // course whose CodTrabajador was never set is looked up under that
                            // value.
                            deleteCursoTrabajadorInternal(cursoTrabajador.CodTrabajador, cursoTrabajador.NroLinea);
                            break;
                        case PersistenceStateEnum.NotPersistable:
                            deleteCursoTrabajadorInternal(cursoTrabajador.CodTrabajador, cursoTrabajador.NroLinea);
                            break;
                        case PersistenceStateEnum.PersistableModified:
                            updateCursoTrabajadorInternal(cursoTrabajador);
                            break;
                        case PersistenceStateEnum.PersistableNew:
                            writeCursoTrabajadorInternal(cursoTrabajador);
                            break;
                    }
                }
            }
            // Files are handed over whole to the calls below, so the fields that form the delete
            // key are chosen inside deleteArchivoTrabajador and not here.
            if (trabajador.Archivos != null)
            {
                foreach (ArchivoTrabajador archivoTrabajador in trabajador.Archivos)
                {
                    switch (archivoTrabajador.PersistenceState)
                    {
                        case PersistenceStateEnum.PersistableRemoved:
                            // Both PersistableRemoved and NotPersistable reach this same delete.
                            deleteArchivoTrabajador(archivoTrabajador);
                            break;
                        case PersistenceStateEnum.NotPersistable:
                            deleteArchivoTrabajador(archivoTrabajador);
                            break;
                        case PersistenceStateEnum.PersistableModified:
                            updateArchivoTrabajadorBCtl(archivoTrabajador);
                            break;
                        case PersistenceStateEnum.PersistableNew:
                            writeArchivoTrabajadorBCtl(archivoTrabajador);
                            break;
                    }
                }
            }

            // Images share the ArchivoTrabajador type and the same delete, update and write
            // calls as files.
            if (trabajador.Imagenes != null)
            {
                // Each image is an ArchivoTrabajador, and its CodTrabajador is not stamped here
                // either.
                foreach (ArchivoTrabajador imagenTrabajador in trabajador.Imagenes)
                {
                    switch (imagenTrabajador.PersistenceState)
                    {
                        case PersistenceStateEnum.PersistableRemoved:
                            deleteArchivoTrabajador(imagenTrabajador);
                            break;
                        case PersistenceStateEnum.NotPersistable:
                            deleteArchivoTrabajador(imagenTrabajador);
                            break;
                        case PersistenceStateEnum.PersistableModified:
                            updateArchivoTrabajadorBCtl(imagenTrabajador);
                            break;
                        case PersistenceStateEnum.PersistableNew:
                            writeArchivoTrabajadorBCtl(imagenTrabajador);
                            break;
                    }
                }
            }

            // This if has no braces, so it controls only the foreach that follows.
            if (trabajador.Telefonos != null)
                foreach (TelefonoTrabajador telefono in trabajador.Telefonos)
                {
                    switch (telefono.PersistenceState)
                    {
                        case PersistenceStateEnum.PersistableRemoved:
                            // Phones are addressed by worker and Tipo, so the delete reaches the
                            // row stored for that worker under that Tipo.
                            deleteTelefonoTrabajadorInternal(telefono.CodTrabajador, telefono.Tipo);
                            break;
                        case PersistenceStateEnum.NotPersistable:
                            deleteTelefonoTrabajadorInternal(telefono.CodTrabajador, telefono.Tipo);
                            break;
                        case PersistenceStateEnum.PersistableModified:
                            updateTelefonoTrabajadorInternal(telefono);
                            break;
                        case PersistenceStateEnum.PersistableNew:
                            writeTelefonoTrabajadorInternal(telefono);
                            break;
                    }
                }
            if (trabajador.Observaciones != null)
            {
                // The loop variable is named telefono but holds ObservacionTrabajador items from
                // Observaciones.
                foreach (ObservacionTrabajador telefono in trabajador.Observaciones)
                {
                    switch (telefono.PersistenceState)
                    {
                        case PersistenceStateEnum.PersistableRemoved:
                            // Notes are addressed by worker and NroObservacion.
                            deleteObservacionTrabajadorInternal(telefono.CodTrabajador, telefono.NroObservacion);
                            break;
                        case PersistenceStateEnum.NotPersistable:
                            deleteObservacionTrabajadorInternal(telefono.CodTrabajador, telefono.NroObservacion);
                            break;
                        case PersistenceStateEnum.PersistableModified:
                            updateObservacionTrabajadorInternal(telefono);
                            break;
                        case PersistenceStateEnum.PersistableNew:
                            writeObservacionTrabajadorInternal(telefono);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Same dispatch by PersistenceState as the method above, but files go through the internal
        /// table calls keyed by CodArchivo, courses are deleted by CodCurso, and images are not
        /// handled.
        /// </summary>
        private void updateTrabajadorColeccionesHijas(Trabajador trabajador)
        {
            // Employer and medical rows are handled as in the method above, including the stamping
            // of Orden before each switch.
            if (trabajador.Empresas != null)
            {
                foreach (HistorialEmpresa empresa in trabajador.Empresas)
                {
                    empresa.CodTrabajador = trabajador.Orden;
                    switch (empresa.PersistenceState)
                    {
                        case PersistenceStateEnum.PersistableRemoved:
                            deleteHistorialEmpresaInternal(empresa.CodTrabajador, empresa.FechaAlta);
                            break;
                        case PersistenceStateEnum.NotPersistable:
                            deleteHistorialEmpresaInternal(empresa.CodTrabajador, empresa.FechaAlta);
                            break;
                        case PersistenceStateEnum.PersistableModified:
                            updateHistorialEmpresaInternal(empresa);
                            break;
                        case PersistenceStateEnum.PersistableNew:
                            writeHistorialEmpresaInternal(empresa);
                            break;
                    }
                }
            }

            if (trabajador.ReconocimientosMedicos != null)
            {
                foreach (HistorialMedico historialMedico in trabajador.ReconocimientosMedicos)
                {
                    historialMedico.CodTrabajador = trabajador.Orden;
                    switch (historialMedico.PersistenceState)
                    {
                        case PersistenceStateEnum.PersistableRemoved:
                            deleteHistorialMedicoInternal(historialMedico.CodTrabajador, historialMedico.NroLinea);
                            break;
                        case PersistenceStateEnum.NotPersistable:
                            deleteHistorialMedicoInternal(historialMedico.CodTrabajador, historialMedico.NroLinea);
                            break;
                        case PersistenceStateEnum.PersistableModified:
                            updateHistorialMedicoInternal(historialMedico);
                            break;
                        case PersistenceStateEnum.PersistableNew:
                            writeHistorialMedicoInternal(historialMedico);
                            break;
                    }
                }
            }
            // Courses keep their own CodTrabajador, and removal uses CodCurso as the second key.
            if (trabajador.Cursos != null)
            {
                foreach (CursoTrabajador cursoTrabajador in trabajador.Cursos)
                {
                    switch (cursoTrabajador.PersistenceState)
                    {
                        case PersistenceStateEnum.PersistableRemoved:
                            // With CodCurso as the key, a worker whose Cursos holds two items with
                            // the same CodCurso gets the same delete twice.
                            deleteCursoTrabajadorInternal(cursoTrabajador.CodTrabajador, cursoTrabajador.CodCurso);
                            break;
                        case PersistenceStateEnum.NotPersistable:
                            deleteCursoTrabajadorInternal(cursoTrabajador.CodTrabajador, cursoTrabajador.CodCurso);
                            break;
                        case PersistenceStateEnum.PersistableModified:
                            updateCursoTrabajadorInternal(cursoTrabajador);
                            break;
                        case PersistenceStateEnum.PersistableNew:
                            writeCursoTrabajadorInternal(cursoTrabajador);
                            break;
                    }
                }
            }
            // Files use the table-level calls keyed by worker and CodArchivo. Imagenes is never
            // visited in this method, so changes to images are not saved on this path.
            if (trabajador.Archivos != null)
                foreach (ArchivoTrabajador archivoTrabajador in trabajador.Archivos)
                {
                    switch (archivoTrabajador.PersistenceState)
                    {
                        case PersistenceStateEnum.PersistableRemoved:
                            // The delete key is the item's CodTrabajador plus CodArchivo.
                            deleteTrabajadorArchivosInternal(archivoTrabajador.CodTrabajador, archivoTrabajador.CodArchivo);
                            break;
                        case PersistenceStateEnum.NotPersistable:
                            deleteTrabajadorArchivosInternal(archivoTrabajador.CodTrabajador, archivoTrabajador.CodArchivo);
                            break;
                        case PersistenceStateEnum.PersistableModified:
                            // The update gets the whole item, so its own CodTrabajador and
                            // CodArchivo decide which row changes.
                            updateTrabajadorArchivosInternal(archivoTrabajador);
                            break;
                        case PersistenceStateEnum.PersistableNew:
                            writeTrabajadorArchivosInternal(archivoTrabajador);
                            break;
                    }
                }
            // Phones and notes below use the same calls and keys as in the method above.
            if (trabajador.Telefonos != null)
                foreach (TelefonoTrabajador telefono in trabajador.Telefonos)
                {
                    switch (telefono.PersistenceState)
                    {
                        case PersistenceStateEnum.PersistableRemoved:
                            deleteTelefonoTrabajadorInternal(telefono.CodTrabajador, telefono.Tipo);
                            break;
                        case PersistenceStateEnum.NotPersistable:
                            deleteTelefonoTrabajadorInternal(telefono.CodTrabajador, telefono.Tipo);
                            break;
                        case PersistenceStateEnum.PersistableModified:
                            updateTelefonoTrabajadorInternal(telefono);
                            break;
                        case PersistenceStateEnum.PersistableNew:
                            writeTelefonoTrabajadorInternal(telefono);
                            break;
                    }
                }
            if (trabajador.Observaciones != null)
            {
                foreach (ObservacionTrabajador telefono in trabajador.Observaciones)
                {
                    // The loop variable named telefono again holds a note; the note's
                    // CodTrabajador is used unchanged.
                    switch (telefono.PersistenceState)
                    {
                        case PersistenceStateEnum.PersistableRemoved:
                            deleteObservacionTrabajadorInternal(telefono.CodTrabajador, telefono.NroObservacion);
                            break;
                        case PersistenceStateEnum.NotPersistable:
                            deleteObservacionTrabajadorInternal(telefono.CodTrabajador, telefono.NroObservacion);
                            break;
                        case PersistenceStateEnum.PersistableModified:
                            updateObservacionTrabajadorInternal(telefono);
                            break;
                        case PersistenceStateEnum.PersistableNew:
                            writeObservacionTrabajadorInternal(telefono);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Writes every child of a newly created worker without looking at PersistenceState,
        /// stamping each item with the worker's Orden first so it is keyed to the parent row.
        /// </summary>
        private void writeTrabajadorColeccionesHijas(Trabajador trabajador)
        {
            // Every child copies trabajador.Orden, so Orden must already hold the new worker's key
            // before this runs. A worker with Orden 0 would have all its children written under 0.
            if (trabajador.Empresas != null)
            {
                foreach (HistorialEmpresa empresa in trabajador.Empresas)
                {
                    empresa.CodTrabajador = trabajador.Orden;
                    // PersistenceState is not read on this path, so an item marked
                    // PersistableRemoved or NotPersistable is still written.
                    writeHistorialEmpresaInternal(empresa);
                }
            }
            if (trabajador.ReconocimientosMedicos != null)
            {
                foreach (HistorialMedico historialMedico in trabajador.ReconocimientosMedicos)
                {
                    historialMedico.CodTrabajador = trabajador.Orden;
                    writeHistorialMedicoInternal(historialMedico);
                }
            }
            // Unlike the update paths, courses are stamped with the worker's Orden here.
            if (trabajador.Cursos != null)
            {
                foreach (CursoTrabajador cursoTrabajador in trabajador.Cursos)
                {
                    cursoTrabajador.CodTrabajador = trabajador.Orden;
                    // A zero for the next course is rewritten to int.MinValue before the write, so
                    // zero is never stored here; other code may treat int.MinValue as "no value",
                    // so keep the two in step.
                    if (cursoTrabajador.ProxCursoRealizar == 0)
                        cursoTrabajador.ProxCursoRealizar = int.MinValue;
                    writeCursoTrabajadorInternal(cursoTrabajador);
                }
            }
            if (trabajador.Archivos != null)
            {
                foreach (ArchivoTrabajador archivoTrabajador in trabajador.Archivos)
                {
                    // Files are stamped and written through the table-level call. Imagenes is not
                    // visited, so images of a new worker are not written by this method.
                    archivoTrabajador.CodTrabajador = trabajador.Orden;
                    writeTrabajadorArchivosInternal(archivoTrabajador);
                }
            }
            // Phones and notes are also stamped with Orden before their write.
            if (trabajador.Telefonos != null)
            {
                foreach (TelefonoTrabajador telefono in trabajador.Telefonos)
                {
                    telefono.CodTrabajador = trabajador.Orden;
                    writeTelefonoTrabajadorInternal(telefono);
                }
            }
            if (trabajador.Observaciones != null)
            {
                foreach (ObservacionTrabajador telefono in trabajador.Observaciones)
                {
                    telefono.CodTrabajador = trabajador.Orden;
                    // Notes are written through writeObservacionTrabajador and not through the
                    // Internal variant used by the save methods.
                    writeObservacionTrabajador(telefono);
                }
            }
        }
        /// <summary>
        /// Deletes every child row using the CodTrabajador already on each item, not the worker's
        /// Orden, so items must carry their parent key. Images are not handled.
        /// </summary>
        private void deleteTrabajadorColeccionesHijas(Trabajador trabajador)
        {
            // Only child rows are deleted here. Each delete uses the key the item already carries,
            // so a child whose CodTrabajador differs from the worker's Orden is removed under its
            // own value.
            if (trabajador.Empresas != null)
            {
                foreach (HistorialEmpresa empresa in trabajador.Empresas)
                {
                    // This uses the same worker and FechaAlta key as the save methods.
                    deleteHistorialEmpresaInternal(empresa.CodTrabajador, empresa.FechaAlta);
                }
            }

            if (trabajador.ReconocimientosMedicos != null)
            {
                foreach (HistorialMedico historialMedico in trabajador.ReconocimientosMedicos)
                {
                    deleteHistorialMedicoInternal(historialMedico.CodTrabajador, historialMedico.NroLinea);
                }
            }
            if (trabajador.Cursos != null)
            {
                foreach (CursoTrabajador cursoTrabajador in trabajador.Cursos)
                {
                    // Courses are removed by CodCurso, as in the second save method.
                    deleteCursoTrabajadorInternal(cursoTrabajador.CodTrabajador, cursoTrabajador.CodCurso);
                }
            }
            // This brace-less if guards only the foreach below. Files are removed by worker and
            // CodArchivo, and images are not removed.
            if (trabajador.Archivos != null)
                foreach (ArchivoTrabajador archivoTrabajador in trabajador.Archivos)
                {
                    deleteTrabajadorArchivosInternal(archivoTrabajador.CodTrabajador, archivoTrabajador.CodArchivo);
                }
            if (trabajador.Telefonos != null)
                foreach (TelefonoTrabajador telefono in trabajador.Telefonos)
                {
                    // Phones are removed by worker and Tipo.
                    deleteTelefonoTrabajadorInternal(telefono.CodTrabajador, telefono.Tipo);
                }
            if (trabajador.Observaciones != null)
            {
                foreach (ObservacionTrabajador telefono in trabajador.Observaciones)
                {
                    // Notes are removed by passing the whole item, not by separate key fields.
                    deleteObservacionTrabajador(telefono);
                }
            }
        }

        /// <summary>
        /// Copies every stored worker field into the row object; the read method below must map the
        /// same fields in reverse or a round trip will lose data.
        /// </summary>
        protected void writeCommonAttributesToObjectDataBase(Trabajador objBaseTrabajador, TrabajadDataBase trabajadDataBase)
        {

            // Orden goes into TRAORDEN, the same column the employer-history calls below set as
            // the worker key.
            trabajadDataBase.setTRAORDEN(objBaseTrabajador.Orden);
            trabajadDataBase.setTRACOD(objBaseTrabajador.Codigo);
            trabajadDataBase.setTRAPUES(objBaseTrabajador.Puesto);
            trabajadDataBase.setTRANOM(objBaseTrabajador.Nombre);
            trabajadDataBase.setTRAAP1(objBaseTrabajador.Apellido1);
            trabajadDataBase.setTRAAP2(objBaseTrabajador.Apellido2);
            trabajadDataBase.setTRADOM(objBaseTrabajador.Domicilio);
            // Only the postal code is stored. Country, town and province are filled later by
            // readExternalAttributes from this code.
            trabajadDataBase.setTRACP(objBaseTrabajador.CodigoPostal);
            trabajadDataBase.setTRATEL(objBaseTrabajador.Telefono);
            trabajadDataBase.setTRANAC(objBaseTrabajador.FechaNacimiento);
            trabajadDataBase.setTRADNI(objBaseTrabajador.DNI);
            trabajadDataBase.setTRANROSS(objBaseTrabajador.NroSeguridadSocial);
            trabajadDataBase.setTRAMAIL(objBaseTrabajador.Email);
            trabajadDataBase.setTRASIT(objBaseTrabajador.Situacion);
            // Both the category code and its description are stored on the row.
            // readExternalAttributes later looks the category up again by CodCategoria.
            trabajadDataBase.setPTRACOD(objBaseTrabajador.CodCategoria);
            trabajadDataBase.setPTRACAT(objBaseTrabajador.DescCategoria);
            // The four cost amounts (allowance, half allowance, other expenses, per kilometre) are
            // copied as they are, with no conversion between the object and the row.
            trabajadDataBase.setTRADIIMP(objBaseTrabajador.CostoDieta);
            trabajadDataBase.setTRAMDIMP(objBaseTrabajador.CostoMediaDieta);
            trabajadDataBase.setTRAOGIMP(objBaseTrabajador.CostoOtrosGastos);
            trabajadDataBase.setTRAKIIMP(objBaseTrabajador.CostoKilometro);
            trabajadDataBase.setTRAULTL1(objBaseTrabajador.UltLinea1);
            trabajadDataBase.setTRAULTL2(objBaseTrabajador.UltLinea2);
            trabajadDataBase.setTRADIETAEX(objBaseTrabajador.DietaExtranjero);
            trabajadDataBase.setTRAHIJOS(objBaseTrabajador.Hijos);
            trabajadDataBase.setTRASITFA(objBaseTrabajador.SituacionFamiliar);
            // Formacion, SituacionFamiliar and Moneda are stored as codes. Their descriptions come
            // only from the lookups in readExternalAttributes.
            trabajadDataBase.setTRAFOR(objBaseTrabajador.Formacion);
            trabajadDataBase.setTRAMON(objBaseTrabajador.Moneda);

        }

        /// <summary>
        /// Fills the worker from its row and marks it Persisted, so later saves see it as unchanged
        /// until a field is edited.
        /// </summary>
        protected void readCommonAttributesFromObjectDataBase(Trabajador objBaseTrabajador, TrabajadDataBase trabajadDataBase)
        {
            // The reads run in the same order and over the same columns as the writes above.
            // Fields filled from lookups, such as Pais or DescripcionMoneda, are not set here.
            objBaseTrabajador.Orden = trabajadDataBase.getTRAORDEN();
            objBaseTrabajador.Codigo = trabajadDataBase.getTRACOD();
            objBaseTrabajador.Puesto = trabajadDataBase.getTRAPUES();
            objBaseTrabajador.Nombre = trabajadDataBase.getTRANOM();
            objBaseTrabajador.Apellido1 = trabajadDataBase.getTRAAP1();
            objBaseTrabajador.Apellido2 = trabajadDataBase.getTRAAP2();
            objBaseTrabajador.Domicilio = trabajadDataBase.getTRADOM();
            // CodigoPostal is read back as stored, and readExternalAttributes turns it to text for
            // its lookup.
            objBaseTrabajador.CodigoPostal = trabajadDataBase.getTRACP();
            objBaseTrabajador.Telefono = trabajadDataBase.getTRATEL();
            objBaseTrabajador.FechaNacimiento = trabajadDataBase.getTRANAC();
            objBaseTrabajador.DNI = trabajadDataBase.getTRADNI();
            objBaseTrabajador.NroSeguridadSocial = trabajadDataBase.getTRANROSS();
            objBaseTrabajador.Email = trabajadDataBase.getTRAMAIL();
            objBaseTrabajador.Situacion = trabajadDataBase.getTRASIT();
            objBaseTrabajador.CodCategoria = trabajadDataBase.getPTRACOD();
            objBaseTrabajador.DescCategoria = trabajadDataBase.getPTRACAT();
            objBaseTrabajador.CostoDieta = trabajadDataBase.getTRADIIMP();
            objBaseTrabajador.CostoMediaDieta = trabajadDataBase.getTRAMDIMP();
            objBaseTrabajador.CostoOtrosGastos = trabajadDataBase.getTRAOGIMP();
            objBaseTrabajador.CostoKilometro = trabajadDataBase.getTRAKIIMP();
            objBaseTrabajador.UltLinea1 = trabajadDataBase.getTRAULTL1();
            objBaseTrabajador.UltLinea2 = trabajadDataBase.getTRAULTL2();
            objBaseTrabajador.DietaExtranjero = trabajadDataBase.getTRADIETAEX();
            objBaseTrabajador.Hijos = trabajadDataBase.getTRAHIJOS();
            objBaseTrabajador.SituacionFamiliar = trabajadDataBase.getTRASITFA();
            objBaseTrabajador.Formacion = trabajadDataBase.getTRAFOR();
            objBaseTrabajador.Moneda = trabajadDataBase.getTRAMON();

            // Set last so the setters above do not leave the worker flagged as modified.
            objBaseTrabajador.PersistenceState = PersistenceStateEnum.Persisted;

        }

        /// <summary>
        /// Adds display values from lookup tables; none of these are stored with the worker.
        /// </summary>
        private void readExternalAttributes(Trabajador objBaseTrabajador)
        {
            // The postal code result is used without a null check, so this lookup must return an
            // object even when the code is not found.
            VelvoRia.Core.Comunes.CodigoPostalInfo infoCodigoPostal = getInstance().readCodigoPostalInfo("CodigoPostal", objBaseTrabajador.CodigoPostal.ToString());
            // CodigoAPostal is set from the lookup result. It is kept apart from the stored
            // CodigoPostal, which is not changed here.
            objBaseTrabajador.CodPais = infoCodigoPostal.CodPais;
            objBaseTrabajador.Pais = infoCodigoPostal.NomPais;
            objBaseTrabajador.Poblacion = infoCodigoPostal.Poblacion;
            objBaseTrabajador.CodigoAPostal = infoCodigoPostal.CodigoPostal;
            objBaseTrabajador.Provincia = infoCodigoPostal.NomProvincia;

            // The category is looked up by the stored CodCategoria, not by DescCategoria.
            CategoriaTrabajador categoriaTrabajador = getInstance().readCategoriaTrabajador(objBaseTrabajador.CodCategoria);
            // Category, training, family situation and currency lookups may return null; the
            // matching fields then keep their previous values.
            if (categoriaTrabajador != null)
            {
                // Only the Categoria value of the lookup is kept on the worker.
                objBaseTrabajador.CategoriaTrabajador = categoriaTrabajador.Categoria;
            }

            Formacion formacion = getInstance().readFormacion(objBaseTrabajador.Formacion);
            if (formacion != null)
            {
                // Shown as description then code, e.g. "Grado [3]".
                objBaseTrabajador.FormacionToString = formacion.Descripcion + " [" + formacion.Codigo + "]";
                // DescripcionFormacion holds the bare description, without the bracketed code.
                objBaseTrabajador.DescripcionFormacion = formacion.Descripcion;
            }

            SituacionFamiliar situacionFamiliar = getInstance().readSituacionFamiliar(objBaseTrabajador.SituacionFamiliar);
            if (situacionFamiliar != null)
            {
                // This uses the same "description [code]" form as Formacion, e.g. "Casado [2]".
                objBaseTrabajador.SituacionFamiliarToString = situacionFamiliar.Descripcion + " [" + situacionFamiliar.Codigo + "]";
                objBaseTrabajador.DescripcionSituacionFamiliar = situacionFamiliar.Descripcion;
            }

            // Only the description is copied from the currency lookup. The worker's Moneda code is
            // not changed.
            VelvoRia.Core.Comunes.Moneda moneda = getInstance().readMoneda(objBaseTrabajador.Moneda);
            if (moneda != null)
            {
                objBaseTrabajador.DescripcionMoneda = moneda.Descripcion;
            }
        
        }


        /// <summary>
        /// This returns a new item without saving it. Nothing here sets its CodTrabajador,
        /// FechaAlta or PersistenceState.
        /// </summary>
        public HistorialEmpresa createHistorialEmpresa()
        {
            return new HistorialEmpresa();
        }

        /// <summary>
        /// Wraps every failure, persistence or otherwise, in OrathorException so callers handle one
        /// exception type.
        /// </summary>
        public bool existsHistorialEmpresa(int codTrabajdor, DateTime fechaAlta)
        {
            try
            {
                // The row object is keyed by worker (TRAORDEN) and start date (TRAFEAL), the same
                // pair the delete calls use.
                Trabaja1DataBase base1 = new Trabaja1DataBase(dataBaseAccess);
                base1.setTRAORDEN(codTrabajdor);
                base1.setTRAFEAL(fechaAlta);
                // Both catch blocks wrap the error the same way, keeping its message and the
                // original exception as the inner cause.
                return base1.exists();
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
        /// Looks up one employer history row by worker and start date; returns null when no row
        /// matches.
        /// </summary>
        public HistorialEmpresa readHistorialEmpresa(int codTrabajdor, DateTime fechaAlta)
        {
            try
            {
                Trabaja1DataBase base1 = new Trabaja1DataBase(dataBaseAccess);
                base1.setTRAORDEN(codTrabajdor);
                base1.setTRAFEAL(fechaAlta);
                // read returns false when no row has this worker and start date, and the method
                // then returns null.
                if (!base1.read())
                    return null;
                // objectDataBaseToObject builds the item from the loaded row.
                HistorialEmpresa result = objectDataBaseToObject(base1);

                return result;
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
        /// Reads by worker only; which row comes back when the worker has several is decided by
        /// readByCodTrabajador.
        /// </summary>
        public HistorialEmpresa readHistorialEmpresa(int codTrabajdor)
        {
            try
            {
                Trabaja1DataBase base1 = new Trabaja1DataBase(dataBaseAccess);
                base1.setTRAORDEN(codTrabajdor);
                // With several rows for the worker, readByCodTrabajador decides which one is
                // loaded. Null comes back when it finds none.
                if (!base1.readByCodTrabajador())
                    return null;

                HistorialEmpresa result = objectDataBaseToObject(base1);

                return result;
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
        /// Errors are not thrown here; they come back in the result with a translated message and
        /// IsSuccess left unset.
        /// </summary>
        public BusinessReadResult<HistorialEmpresa> processReadHistorialEmpresas(int codTrabajdor)
        {
            BusinessReadResult<HistorialEmpresa> readResult;

            try
            {
                // Any failure in readHistorialEmpresas arrives here as an OrathorException and is
                // caught by the catch below.
                BusinessContainer<HistorialEmpresa> container = readHistorialEmpresas(codTrabajdor);
                readResult = new BusinessReadResult<HistorialEmpresa>();
                // Count is taken from the container before copying, so it matches the number of
                // objects added.
                readResult.Count = container.Count;
                foreach (HistorialEmpresa empresa in container)
                {
                    readResult.Objects.Add(empresa);
                }
                // IsSuccess is set only after every item has been copied, so a failure partway
                // leaves it unset in the error result built below.
                readResult.IsSuccess = true;
            }
            catch (Exception e)
            {
                // The error result gets a translated message, the current user code, the
                // connection string and the exception, with no rethrow.
                readResult = BusinessResultHelper<HistorialEmpresa>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los historiales de empresas no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, e);
            }
            return readResult;
        }

        /// <summary>
        /// Returns an empty container, not null, when the worker has no employer history.
        /// </summary>
        public BusinessContainer<HistorialEmpresa> readHistorialEmpresas(int codTrabajdor)
        {
            // The container is created before the try, so a worker with no rows gets an empty
            // container.
            BusinessContainer<HistorialEmpresa> result = new BusinessContainer<HistorialEmpresa>();

            try
            {
                Trabaja1DataBaseContainer container = new Trabaja1DataBaseContainer(this.dataBaseAccess);
                // Every row found for the worker is loaded into the container, and each is
                // converted to a HistorialEmpresa in the loop.
                container.readByCodTrabajador(codTrabajdor);
                foreach (Trabaja1DataBase dataBase in container)
                {
                    result.Add(objectDataBaseToObject(dataBase));
                }
               
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return result;
        }





        /// <summary>
        /// The check is delegated entirely to the item's own IsValid.
        /// </summary>
        private bool isValidHistorialEmpresa(HistorialEmpresa empresa)
        {
            return empresa.IsValid();
        }

        /// <summary>
        /// Invalid entries are skipped silently, with no error raised and the state left unchanged.
        /// </summary>
        public void updateHistorialEmpresa(HistorialEmpresa trabajador1)
        {
            // An invalid item returns before any transaction is opened, so there is nothing to
            // roll back.
            if (!isValidHistorialEmpresa(trabajador1))
                return;

            try
            {
                // Each call opens and commits its own transaction. Save paths that call the
                // Internal variants do not go through this method.
                getInstance().beginTransaction();
                Trabaja1DataBase dataBase = objectToObjectDataBase(trabajador1);
                // The update addresses the row by the key fields copied from the item by
                // objectToObjectDataBase.
                dataBase.update();
                getInstance().commitTransaction();
                // Set only after commit so a failed save leaves the item still marked for update.
                trabajador1.PersistenceState = PersistenceStateEnum.Persisted;
            }
            catch (PersistenceException e)
            {
                // Roll back before wrapping so the open transaction is not left behind.
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }


        /// <summary>
        /// Invalid entries are skipped silently; a valid one is inserted in its own transaction.
        /// </summary>
        public void writeHistorialEmpresa(HistorialEmpresa trabajador1)
        {
            // An invalid item makes this return without a write and without raising an error.
            if (!isValidHistorialEmpresa(trabajador1))
                return;

            try
            {
                getInstance().beginTransaction();
                Trabaja1DataBase dataBase = objectToObjectDataBase(trabajador1);
                // write inserts a new row. An item whose worker and FechaAlta are already stored
                // ends in the PersistenceException branch.
                dataBase.write();
                getInstance().commitTransaction();
                // Persisted is set only after the commit, so a failed insert leaves the item with
                // the state it had.
                trabajador1.PersistenceState = PersistenceStateEnum.Persisted;
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                // Errors meant for the UI are attached to the item under CodTrabajador and raised
                // with ReturnFalse, so the caller can show them instead of treating them as a
                // crash.
                ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.ReturnFalse : ActionOnCatch.ThrowException;
                if (e.PropagateToUI)
                    trabajador1.AddExternalError("CodTrabajador", e.Message);
                throw new OrathorException(e.Message, e, action);
            }
            catch (Exception e)
            {
                // Any other failure is always thrown, after the rollback.
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

    }

}
