/*
 * Validates and persists an Obra aggregate: the header record plus its Presupuestos, Archivos,
 * Documentos and Niveles collections. isValidObra checks date ordering, child validity, how many
 * budgets carry the cost and certification flags, and whether ObrCodM is already taken; it writes
 * every problem onto the obra as an external error. writeObra and updateObra call it first and
 * touch the database only when it passes. They then run all header and child writes inside a
 * single transaction obtained through getInstance(), roll back and wrap any failure in
 * OrathorException, and mark every object Clean only after commit. The two private helpers map
 * Obra properties to and from ObrasDataBase setters and getters.
 */
using System;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Persistence;
using VelvoRia.Persistence.PresupuestosObra.Obras;
using VelvoRia.Core.Util;
using VelvoRia.Utils;
using DateUtil = VelvoRia.Utils.DateUtil;

namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// Controller for Obra
    /// </summary>
    internal partial class ObraController : Util.BaseController
    {
        /// <summary>
        /// Runs every check without stopping at the first failure, so a single call reports all
        /// problems at once. Each failure is recorded with AddExternalError under a key such as
        /// "FechaRechazo" or "Presupuestos". Also queries the database for a duplicate ObrCodM, so
        /// it needs a usable dataBaseAccess even when the dates are fine.
        /// </summary>
        public bool isValidObra(Obra obra)
        {
            bool valid = true;
            // Previous external errors are cleared first; otherwise messages from an earlier
            // failed attempt would linger after the user corrects the data.
            obra.CleanExternalErrors();
            
            // With an award date set, it may not be earlier than FinPrevisto, and a rejection date
            // cannot coexist with it. For example, FechaAdjudicacion 01/03 with FinPrevisto 15/03
            // compares below zero and is flagged.
            if (!DateUtil.IsNulo(obra.FechaAdjudicacion))
            {
                if (DateTime.Compare(obra.FechaAdjudicacion, obra.FinPrevisto) < 0)
                {
                    obra.AddExternalError("FechaAdjudicacion", "La fecha de adjudicación no puede ser menor a la fecha de presentación");
                    valid = false;
                }

                if (!DateUtil.IsNulo(obra.FechaRechazo))
                {
                    obra.AddExternalError("FechaRechazo", "La obra fue adjudicada, no puede tener fecha de rechazo");
                    valid = false;
                }
            }
            else if ((!DateUtil.IsNulo(obra.FechaRechazo)) && (DateTime.Compare(obra.FechaRechazo, obra.FinPrevisto) < 0))
            {
                obra.AddExternalError("FechaRechazo", "La fecha de rechazo no puede ser menor a la fecha de presentación");
                valid = false;
            }
                
            
            // Once FechaAlta is set, it must not be earlier than the award date or FinPrevisto,
            // when each of those is set, and no rejection date is allowed. Several of these errors
            // share the key "Fecha Adjudicacion", so callers grouping by key will see them
            // together.
            if (!DateUtil.IsNulo(obra.FechaAlta))
            {
                if ((!DateUtil.IsNulo(obra.FechaAdjudicacion)) && (DateTime.Compare(obra.FechaAlta, obra.FechaAdjudicacion) < 0))
                {
                    obra.AddExternalError("Fecha Adjudicacion", "La fecha de adjudicación no puede ser posterior a la fecha de comienzo");
                    valid = false;
                }
                
                if ((!DateUtil.IsNulo(obra.FinPrevisto)) && (DateTime.Compare(obra.FechaAlta, obra.FinPrevisto) < 0))
                {
                    obra.AddExternalError("Fecha Adjudicacion", "La fecha de presentación no puede ser posterior a la fecha de comienzo");
                    valid = false;
                }

                if (!DateUtil.IsNulo(obra.FechaRechazo))
                {
                    obra.AddExternalError("FechaRechazo", "La obra tiene fecha de comienzo, no puede tener fecha de rechazo");
                    valid = false;
                }
            }

            // A FinObra value requires a non-null FechaAlta that is not later than it. FinObra
            // must also not be earlier than the award date or FinPrevisto when those are set, and
            // the obra may not carry a rejection date.
            if (!DateUtil.IsNulo(obra.FinObra))
            {
                if ((DateUtil.IsNulo(obra.FechaAlta)) || (DateTime.Compare(obra.FinObra, obra.FechaAlta) < 0))
                {
                    obra.AddExternalError("Fecha Fin", "La fecha de comienzo de obra es nula o es menor a la fecha de fin");
                    valid = false;
                }

                if ((!DateUtil.IsNulo(obra.FechaAdjudicacion)) && (DateTime.Compare(obra.FinObra, obra.FechaAdjudicacion) < 0))
                {
                    obra.AddExternalError("Fecha Adjudicacion", "La fecha de adjudicación no puede ser posterior a la fecha de fin");
                    valid = false;
                }
                if ((!DateUtil.IsNulo(obra.FinPrevisto)) && (DateTime.Compare(obra.FinObra, obra.FinPrevisto) < 0))
                {
                    obra.AddExternalError("Fecha Adjudicacion", "La fecha de presentación no puede ser posterior a la fecha de fin");
                    valid = false;
                }

                if (!DateUtil.IsNulo(obra.FechaRechazo))
                {
                    obra.AddExternalError("FechaRechazo", "La obra tiene fecha de finalización, no puede tener fecha de rechazo");
                    valid = false;
                }
            }

            // Counts the budgets flagged as cost (ObrTPreCos) and as certification (ObrTPreCer).
            // Each count may be at most one; zero is accepted.
            int numPresupuestosCosto = 0;
            int numPresupuestosCer = 0;
            // A null collection is skipped here, so validation alone does not require the child
            // lists to exist.
            if (obra.Presupuestos != null)
            {
                foreach (Presupuesto presupuesto in obra.Presupuestos)
                {
                    // A child's own validation message is copied onto the obra under
                    // "Presupuestos", so the caller only needs to read the obra's errors.
                    if (!presupuesto.IsValid())
                    {
                        obra.AddExternalError("Presupuestos", presupuesto.Error);
                        valid = false;
                    }
                   
                    if (presupuesto.ObrTPreCos)
                        numPresupuestosCosto++;
                    if (presupuesto.ObrTPreCer)
                        numPresupuestosCer++;

                    // A budget flagged as both cost and certification must have EmMonCod equal to
                    // ObrMonPC; a budget with only one flag is not checked.
                    if (presupuesto.ObrTPreCos && presupuesto.ObrTPreCer)
                        if (presupuesto.EmMonCod != presupuesto.ObrMonPC)
                        {
                            obra.AddExternalError("Presupuestos", "La moneda del presupuesto de costo no es igual a la moneda del presupuesto de certificacion");
                            valid = false;
                        }
                }
            }
            // Two budgets both marked as cost give numPresupuestosCosto = 2, which raises this
            // error once, not once per extra budget.
            if (numPresupuestosCosto > 1)
            {
                obra.AddExternalError("Presupuestos", "El proyecto solo puede tener un presupuesto marcado como presupuesto de costo");
                valid = false;
            }
            if (numPresupuestosCer > 1)
            {
                obra.AddExternalError("Presupuestos", "El proyecto solo puede tener un presupuesto marcado como presupuesto de certificacion");
                valid = false;
            }

            // Documentos, Archivos and Niveles get the same treatment: every invalid child adds
            // its Error text under the collection's key.
            if (obra.Documentos != null)
            {
                foreach (DocumentoObra documento in obra.Documentos)
                {
                    if (!documento.IsValid())
                    {
                        obra.AddExternalError("Documentos", documento.Error);
                        valid = false;
                    }
                }
            }

            if (obra.Archivos != null)
            {
                foreach (ArchivoObra archivo in obra.Archivos)
                {
                    if (!archivo.IsValid())
                    {
                        obra.AddExternalError("Archivos", archivo.Error);
                        valid = false;
                    }
                }
            }

            if (obra.Niveles != null)
            {
                foreach (NivelObra nivel in obra.Niveles)
                {
                    if (!nivel.IsValid())
                    {
                        obra.AddExternalError("Niveles", nivel.Error);
                        valid = false;
                    }
                }
            }

            // The duplicate-code lookup depends on the persistence state. A new obra passes "0" as
            // the second argument, while an update passes the obra's own Codigo. Any other state,
            // such as Clean, skips the lookup entirely.
            ObrasDataBase obrasDataBase = new ObrasDataBase(dataBaseAccess);
            if ((obra.PersistenceState == PersistenceStateEnum.New) && (obrasDataBase.existsCodigoObra(obra.ObrCodM, "0")))
            {
                obra.AddExternalError("CodigoObra", "Codigo de obra duplicado");
                // Two errors are added: a readable message under "CodigoObra" and the conflicting
                // code itself under "CodigoObraExist", which a caller can use to show or locate
                // the existing obra.
                obra.AddExternalError("CodigoObraExist", obra.ObrCodM);
                valid = false;
            }
            if ((obra.PersistenceState == PersistenceStateEnum.Update) && (obrasDataBase.existsCodigoObra(obra.ObrCodM, obra.Codigo)))
            {
                obra.AddExternalError("CodigoObra", "Codigo de obra duplicado");
                obra.AddExternalError("CodigoObraExist", obra.ObrCodM);
                valid = false;
            }

            // Both the obra's own IsValid and every check above must pass. A false from either
            // side blocks writeObra and updateObra.
            return obra.IsValid() && valid;
        }

        /// <summary>
        /// Saves changes to an existing obra. If validation fails it returns silently without
        /// writing or throwing, so callers must read the obra's external errors to detect the
        /// rejection.
        /// </summary>
        public void updateObra(Obra obra)
        {
            if (isValidObra(obra))
            {
                try
                {
                    // From here on, all writes share one transaction. Any exception below is
                    // caught, rolled back and rethrown as OrathorException, so partial header or
                    // child writes are not committed.
                    getInstance().beginTransaction();
                    ObrasDataBase obrasDataBase = null;
                    // The database record is built by the mapper matching the runtime subtype,
                    // ObraOrathor or ObraBCtl. Each mapper presumably adds its own fields on top
                    // of writeCommonAttributesToObjectDataBase.
                    if (obra is ObraOrathor)
                    {
                        obrasDataBase = objectToObjectDataBase((ObraOrathor)obra);
                    }
                    else if (obra is ObraBCtl)
                    {
                        obrasDataBase = objectToObjectDataBaseBCtl((ObraBCtl)obra);
                    }
                    obrasDataBase.update();

                    // Each child is dispatched by its PersistenceState. Delete and Dirty both
                    // remove the row, Update rewrites it and New inserts it, while Clean children
                    // are left untouched. The child collections are iterated directly here,
                    // without the null checks done during validation.
                    foreach (Presupuesto presupuesto in obra.Presupuestos)
                        switch (presupuesto.PersistenceState)
                        {
                            case PersistenceStateEnum.Delete:
                                // Budget rows are addressed by the budget's own ObrCod together
                                // with TPreCod, whereas files, documents and levels below use
                                // obra.Codigo with their own line or id key.
                                getInstance().deletePresupuestoObraInternal(presupuesto.ObrCod, presupuesto.TPreCod);
                                break;
                            case PersistenceStateEnum.Dirty:
                                getInstance().deletePresupuestoObraInternal(presupuesto.ObrCod, presupuesto.TPreCod);
                                break;
                            case PersistenceStateEnum.Update:
                                getInstance().updatePresupuestoObraInternal(presupuesto);
                                break;
                            case PersistenceStateEnum.New:
                                getInstance().writePresupuestoObraInternal(presupuesto);
                                break;
                        }
                    foreach (ArchivoObra archivo in obra.Archivos)
                        switch (archivo.PersistenceState)
                        {
                            case PersistenceStateEnum.Delete:
                                deleteArchivoObraInternal(obra.Codigo, archivo.IdArchivo);
                                break;
                            case PersistenceStateEnum.Dirty:
                                deleteArchivoObraInternal(obra.Codigo, archivo.IdArchivo);
                                break;
                            case PersistenceStateEnum.Update:
                                updateArchivoObraInternal(archivo);
                                break;
                            case PersistenceStateEnum.New:
                                writeArchivoObraInternal(archivo);
                                break;
                        }

                    foreach (DocumentoObra documento in obra.Documentos)
                        switch (documento.PersistenceState)
                        {
                            case PersistenceStateEnum.Delete:
                                deleteDocumentoObraInternal(obra.Codigo, documento.NroLinea);
                                break;
                            case PersistenceStateEnum.Dirty:
                                deleteDocumentoObraInternal(obra.Codigo, documento.NroLinea);
                                break;
                            case PersistenceStateEnum.Update:
                                updateDocumentoObraInternal(documento);
                                break;
                            case PersistenceStateEnum.New:
                                writeDocumentoObraInternal(documento);
                                break;
                        }

                    foreach (NivelObra nivel in obra.Niveles)
                        switch (nivel.PersistenceState)
                        {
                            case PersistenceStateEnum.Delete:
                                deleteNivelObraInternal(obra.Codigo, nivel.NroNivel);
                                break;
                            case PersistenceStateEnum.Dirty:
                                deleteNivelObraInternal(obra.Codigo, nivel.NroNivel);
                                break;
                            case PersistenceStateEnum.Update:
                                updateNivelObraInternal(nivel);
                                break;
                            case PersistenceStateEnum.New:
                                writeNivelObraInternal(nivel);
                                break;
                        }

                    // States are reset to Clean only after the commit succeeds. If anything
                    // throws, the obra and its children keep their New, Update, Delete or Dirty
                    // markers, so the same call can be retried with the same pending changes.
                    getInstance().commitTransaction();
                    obra.PersistenceState = PersistenceStateEnum.Clean;
                    foreach (Presupuesto presupuesto in obra.Presupuestos)
                        presupuesto.PersistenceState = PersistenceStateEnum.Clean;
                    foreach (ArchivoObra archivo in obra.Archivos)
                        archivo.PersistenceState = PersistenceStateEnum.Clean;
                    foreach (DocumentoObra documento in obra.Documentos)
                        documento.PersistenceState = PersistenceStateEnum.Clean;
                    foreach (NivelObra nivel in obra.Niveles)
                        nivel.PersistenceState = PersistenceStateEnum.Clean;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Inserts a new obra with all of its children. As with updateObra, a failed validation
        /// returns without writing or throwing.
        /// </summary>
        public void writeObra(Obra obra)
        {
            if (isValidObra(obra))
            {
                try
                {
                    getInstance().beginTransaction();
                    ObrasDataBase obrasDataBase = null;
                    if (obra is ObraOrathor)
                    {
                        obrasDataBase = objectToObjectDataBase((ObraOrathor)obra);
                    }
                    else if(obra is ObraBCtl)
                    {
                        obrasDataBase = objectToObjectDataBaseBCtl((ObraBCtl)obra);
                    }
                    // The header row is written first, then every child in each collection is
                    // written as new regardless of its individual PersistenceState.
                    obrasDataBase.write();

                    foreach (Presupuesto presupuesto in obra.Presupuestos)
                        getInstance().writePresupuestoObraInternal(presupuesto);
                    foreach (ArchivoObra archivo in obra.Archivos)
                        writeArchivoObraInternal(archivo);
                    foreach (DocumentoObra documento in obra.Documentos)
                        writeDocumentoObraInternal(documento);
                    foreach (NivelObra nivel in obra.Niveles)
                        writeNivelObraInternal(nivel);

                    // After commit the whole aggregate is marked Clean, so a later updateObra on
                    // the same instance will not insert the same rows again.
                    getInstance().commitTransaction();
                    obra.PersistenceState = PersistenceStateEnum.Clean;
                    foreach (Presupuesto presupuesto in obra.Presupuestos)
                        presupuesto.PersistenceState = PersistenceStateEnum.Clean;
                    foreach (ArchivoObra archivo in obra.Archivos)
                        archivo.PersistenceState = PersistenceStateEnum.Clean;
                    foreach (DocumentoObra documento in obra.Documentos)
                        documento.PersistenceState = PersistenceStateEnum.Clean;
                    foreach (NivelObra nivel in obra.Niveles)
                        nivel.PersistenceState = PersistenceStateEnum.Clean;
                }
                catch (PersistenceException e)
                {
                    // The rollback happens first. When the exception asks to reach the UI, its
                    // message is also stored on the obra under "Codigo" and the rethrow carries
                    // PropagateToUI; otherwise the rethrow uses LogAndContinue.
                    getInstance().rollbackTransaction();
                    ActionOnCatch propagate = (e.PropagateToUI) ? ActionOnCatch.PropagateToUI : ActionOnCatch.LogAndContinue;
                    if (e.PropagateToUI)
                        obra.AddExternalError("Codigo", e.Message);
                    throw new OrathorException(e.Message, e, propagate);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Removes an obra and all of its child rows in one transaction. It runs no validation and
        /// does not change any PersistenceState afterwards.
        /// </summary>
        public void deleteObra(Obra obra)
        {
            try
            {
                getInstance().beginTransaction();
                // Children are deleted in the order files, documents, levels, budgets, and the
                // header row is removed only after all of them. File rows are keyed by each file's
                // own CodObra, while the other collections use obra.Codigo.
                foreach (ArchivoObra archivo in obra.Archivos)
                    deleteArchivoObraInternal(archivo.CodObra, archivo.IdArchivo);
                foreach (DocumentoObra documento in obra.Documentos)
                    deleteDocumentoObraInternal(obra.Codigo, documento.NroLinea);
                foreach (NivelObra nivel in obra.Niveles)
                    deleteNivelObraInternal(obra.Codigo, nivel.NroNivel);
                foreach (Presupuesto presupuesto in obra.Presupuestos)
                    getInstance().deletePresupuestoObraInternal(obra.Codigo, presupuesto.TPreCod);
                // A fresh ObrasDataBase with only OBRCOD set is enough for delete, so this path
                // does not use the subtype mappers.
                ObrasDataBase obrasDataBase = new ObrasDataBase(dataBaseAccess);
                obrasDataBase.setOBRCOD(obra.Codigo);
                obrasDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                ActionOnCatch propagate = (e.PropagateToUI) ? ActionOnCatch.PropagateToUI : ActionOnCatch.LogAndContinue;
                throw new OrathorException(e.Message, e, propagate);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Copies the fields shared by all Obra subtypes into the database record. Booleans are
        /// stored as "S" for true and "N" for false, and readCommonAttributesFromObjectDataBase
        /// reverses this mapping.
        /// </summary>
        private void writeCommonAttributesToObjectDataBase(Obra obra, ObrasDataBase obrasDataBase)
        {
            obrasDataBase.setOBRCOD(obra.Codigo);
            obrasDataBase.setMaeUniBDat(obra.CodigoBD);
            obrasDataBase.setObrEmp(obra.Empresa);
            obrasDataBase.setObrDes(obra.Descripcion);
            obrasDataBase.setObrDir(obra.Direccion);
            obrasDataBase.setObrCP(obra.CodigoPostal);
            obrasDataBase.setObrTel(obra.Telefono);
            obrasDataBase.setObrFax(obra.Fax);
            obrasDataBase.setObrMail(obra.EMail);
            obrasDataBase.setObrCBc3(obra.CostoBC3Pasado ? "S" : "N");
            obrasDataBase.setObrVBc3(obra.VentaBC3Pasado ? "S" : "N");
            obrasDataBase.setObrNuml(obra.NumeroLineas);
            obrasDataBase.setObrFecAlt(obra.FechaAlta);
            obrasDataBase.setObrFinPrev(obra.FinPrevisto);
            // FinReal and FinObra go to two different columns, setObrfinObr here and setObrFecFO
            // further down, so the two dates are stored separately.
            obrasDataBase.setObrfinObr(obra.FinReal);
            obrasDataBase.setObrNumNiv(obra.NumeroNiveles);
            obrasDataBase.setObrNum2(obra.LineasNumeroNiveles);
            obrasDataBase.setObrTipParT(obra.TipoParteTrabajo);
            obrasDataBase.setObrCliCod(obra.CodigoClientes);
            obrasDataBase.setObrDel(obra.CodigoDelegacion);
            obrasDataBase.setObrFPCod(obra.CodigoFormaPago);
            obrasDataBase.setObrFPRet(obra.FormaPagoRetencion);
            obrasDataBase.setObrGtsGen(obra.PorcentGtosGrales);
            obrasDataBase.setObrGtsFin(obra.PorcentGtosFinanc);
            obrasDataBase.setObrImpCos(obra.NivelCosto);
            obrasDataBase.setObrCapSN(obra.CapitulosCreados ? "S" : "N");
            obrasDataBase.setObrTipIVA(obra.TipoIVA);
            obrasDataBase.setObrEnt(obra.ObrEnt);
            obrasDataBase.setObrNCon(obra.NumeroContrato);
            obrasDataBase.setObrJObr(obra.JefeObra);
            obrasDataBase.setObrAyud(obra.Ayudante);
            obrasDataBase.setObrJPro(obra.JefeProduccion);
            obrasDataBase.setObrAdm(obra.Administrativo);
            obrasDataBase.setObrSeSo(obra.SegurosSociales ? "S" : "N");
            obrasDataBase.setObrCSSo(obra.CertificadoSeguroSocial ? "S" : "N");
            obrasDataBase.setObrCHa(obra.CertificadoHacienda ? "S" : "N");
            obrasDataBase.setObrRMTO(obra.RelMensualTrabajador ? "S" : "N");
            obrasDataBase.setObrCHN(obra.CertHaberesONominas ? "S" : "N");
            obrasDataBase.setObrCMD(obra.CierreMedicionAlDia);
            obrasDataBase.setObrEFAD(obra.EntregaFacturasAntesDia);
            obrasDataBase.setObrDNumL(obra.UltimaLineaDocumentos);
            obrasDataBase.setObrCAut(obra.EntradaMedicCertific ? "S" : "N");
            obrasDataBase.setObrFecAd(obra.FechaAdjudicacion);
            obrasDataBase.setObrFecFO(obra.FinObra);
            obrasDataBase.setObrFecRO(obra.FechaRechazo);
            obrasDataBase.setObrTec(obra.Tecnico);
            obrasDataBase.setObrDiCod(obra.DelegacionCliente);
            obrasDataBase.setObrInf(obra.ModelosInformes);
            obrasDataBase.setObrRel(obra.RelacionPtos);
            obrasDataBase.setObrUniNL(obra.ObrUniNL);
            obrasDataBase.setObrUNL(obra.ObrUNL);
            obrasDataBase.setObrSerFE(obra.SerieFacturaExceso);
            obrasDataBase.setObrSerFR(obra.SerieFacturaReformado);
            obrasDataBase.setObrTipCer(obra.TipoCertificacion);
            obrasDataBase.setObrEmpFR(obra.EmpresaFacturaReformado);
            obrasDataBase.setObrNumFac(obra.NumeracionFacturas);
            obrasDataBase.setObrWWW(obra.SitioWeb);
            obrasDataBase.setObrComen(obra.Comentario);
            obrasDataBase.setObrIdGoogle(obra.GoogleId);
        }

        /// <summary>
        /// Fills an Obra from a loaded database record, field for field in the same order as the
        /// write mapping.
        /// </summary>
        private void readCommonAttributesFromObjectDataBase(Obra obra, ObrasDataBase obrasDataBase)
        {
            obra.Codigo = obrasDataBase.getOBRCOD();
            obra.CodigoBD = obrasDataBase.getMaeUniBDat();
            obra.Empresa = obrasDataBase.getObrEmp();
            obra.Descripcion = obrasDataBase.getObrDes();
            obra.Direccion = obrasDataBase.getObrDir();
            obra.CodigoPostal = obrasDataBase.getObrCP();
            obra.Telefono = obrasDataBase.getObrTel();
            obra.Fax = obrasDataBase.getObrFax();
            obra.EMail = obrasDataBase.getObrMail();
            // Flags read as true only when the stored value is exactly "S". Any other value,
            // including null or "s", reads as false.
            obra.CostoBC3Pasado = obrasDataBase.getObrCBc3() == "S";
            obra.VentaBC3Pasado = obrasDataBase.getObrVBc3() == "S";
            obra.NumeroLineas = obrasDataBase.getObrNuml();
            obra.FechaAlta = obrasDataBase.getObrFecAlt();
            obra.FinPrevisto = obrasDataBase.getObrFinPrev();
            obra.FinReal = obrasDataBase.getObrfinObr();
            obra.NumeroNiveles = obrasDataBase.getObrNumNiv();
            obra.LineasNumeroNiveles = obrasDataBase.getObrNum2();
            obra.TipoParteTrabajo = obrasDataBase.getObrTipParT();
            obra.CodigoClientes = obrasDataBase.getObrCliCod();
            obra.CodigoDelegacion = obrasDataBase.getObrDel();
            obra.CodigoFormaPago = obrasDataBase.getObrFPCod();
            obra.FormaPagoRetencion = obrasDataBase.getObrFPRet();
            obra.PorcentGtosGrales = obrasDataBase.getObrGtsGen();
            obra.PorcentGtosFinanc = obrasDataBase.getObrGtsFin();
            obra.NivelCosto = obrasDataBase.getObrImpCos();
            obra.CapitulosCreados = obrasDataBase.getObrCapSN() == "S";
            obra.TipoIVA = obrasDataBase.getObrTipIVA();
            obra.ObrEnt = obrasDataBase.getObrEnt();
            obra.NumeroContrato = obrasDataBase.getObrNCon();
            obra.JefeObra = obrasDataBase.getObrJObr();
            obra.Ayudante = obrasDataBase.getObrAyud();
            obra.JefeProduccion = obrasDataBase.getObrJPro();
            obra.Administrativo = obrasDataBase.getObrAdm();
            obra.SegurosSociales = obrasDataBase.getObrSeSo() == "S";
            obra.CertificadoSeguroSocial = obrasDataBase.getObrCSSo() == "S";
            obra.CertificadoHacienda = obrasDataBase.getObrCHa() == "S";
            obra.RelMensualTrabajador = obrasDataBase.getObrRMTO() == "S";
            obra.CertHaberesONominas = obrasDataBase.getObrCHN() == "S";
            obra.CierreMedicionAlDia = obrasDataBase.getObrCMD();
            obra.EntregaFacturasAntesDia = obrasDataBase.getObrEFAD();
            obra.UltimaLineaDocumentos = obrasDataBase.getObrDNumL();
            // This flag is inverted relative to the others: it is false only for exactly "N". A
            // null or empty column therefore reads as true, and the next save writes it back as
            // "S".
            obra.EntradaMedicCertific = (obrasDataBase.getObrCAut() == "N") ? false : true;
            obra.FechaAdjudicacion = obrasDataBase.getObrFecAd();
            obra.FinObra = obrasDataBase.getObrFecFO();
            obra.FechaRechazo = obrasDataBase.getObrFecRO();
            obra.Tecnico = obrasDataBase.getObrTec();
            obra.DelegacionCliente = obrasDataBase.getObrDiCod();
            obra.ModelosInformes = obrasDataBase.getObrInf();
            obra.RelacionPtos = obrasDataBase.getObrRel();
            obra.ObrUniNL = obrasDataBase.getObrUniNL();
            obra.ObrUNL = obrasDataBase.getObrUNL();
            obra.SerieFacturaExceso = obrasDataBase.getObrSerFE();
            obra.SerieFacturaReformado = obrasDataBase.getObrSerFR();
            obra.TipoCertificacion = obrasDataBase.getObrTipCer();
            obra.EmpresaFacturaReformado = obrasDataBase.getObrEmpFR();
            obra.NumeracionFacturas = obrasDataBase.getObrNumFac();
            obra.SitioWeb = obrasDataBase.getObrWWW();
            obra.Comentario = obrasDataBase.getObrComen();
            obra.GoogleId = obrasDataBase.getObrIdGoogle();
            // The loaded object is marked Clean, so updateObra does not treat a freshly read obra
            // as New or Update.
            obra.PersistenceState = PersistenceStateEnum.Clean;
        }
    }
}
