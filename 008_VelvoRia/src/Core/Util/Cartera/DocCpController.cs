/*
 * Wraps the persistence layer for DocCp records, keyed by a company code and an integer counter.
 * Each public method builds a DocCpDataBase or DocCpDataBaseContainer over the shared
 * dataBaseAccess and copies values between it and the DocCp business object through the two
 * private mapping methods. Every PersistenceException or other exception is rethrown as an
 * OrathorException with the same message. Writes, updates and deletes open, commit and roll back
 * their own transaction only when commonAttributes says the caller is not handling it. The listing
 * methods turn rows into string arrays.
 */
using System;
using System.Collections;

using VelvoRia.Core.Cartera.Pagos;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Cartera.Pagos;
using VelvoRia.Utils;

namespace VelvoRia.Core.Util.Cartera {
	internal class DocCpController : BaseController {

        public DocCpController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes) {
        }

        public DocCp createDocCp() {
			return new DocCp();
        }

        public DocCpContainer createDocCpContainer() {
			return new DocCpContainer();
        }

		//*** DOC_CP ***
		public bool existsDocCp(string dCPEMP, int dCPCONT) {
            // Only the key pair is set before exists(), so the answer depends on company code and
            // counter alone.
            try {
                DocCpDataBase docCpDataBase = new DocCpDataBase(dataBaseAccess);
                docCpDataBase.setDCPEMP(dCPEMP);
                docCpDataBase.setDCPCONT(dCPCONT);
                return docCpDataBase.exists();
            } catch (PersistenceException e) {
                throw new OrathorException(e.Message, e);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }
        }

		/// <summary>
		/// Returns null rather than throwing when no row matches the key; a found row is copied
		/// field by field into a new DocCp.
		/// </summary>
		public DocCp readDocCp(string dCPEMP, int dCPCONT) {
            try {
                DocCpDataBase docCpDataBase = new DocCpDataBase(dataBaseAccess);
                docCpDataBase.setDCPEMP(dCPEMP);
                docCpDataBase.setDCPCONT(dCPCONT);
                if (!docCpDataBase.read()) {
                    return null;
                } else {
                    DocCp docCp = objectDataBaseToObject(docCpDataBase);
                    return docCp;
                }
            } catch (PersistenceException e) {
                throw new OrathorException(e.Message, e);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Passes searchText and rows to the container's description search and returns one array
        /// per row, with 13 columns in the same field order as the mapping methods; dates and
        /// numbers use plain ToString, unlike the filtered listings.
        /// </summary>
        public String[][] getDocCpByDesc(string searchText, int rows) {

            try {
                DocCpDataBaseContainer container = new DocCpDataBaseContainer(dataBaseAccess);
                container.readByDesc(searchText, rows);
                // The array is sized from container.Count before iterating, and each row fills the
                // next slot through index.
                String[][] info = new String[container.Count][];
                int index = 0;
                foreach (DocCpDataBase docCpDataBase in container) {
                    String[] infoDocCp = { docCpDataBase.getDCPEMP(), docCpDataBase.getDCPCONT().ToString(), docCpDataBase.getDCPNRO(), docCpDataBase.getDCPPRO().ToString(),
                    docCpDataBase.getDCPTIP(), docCpDataBase.getDCPFECVTO().ToString(), docCpDataBase.getDCPIMP().ToString(), docCpDataBase.getDCPFECPAG().ToString(), 
                            docCpDataBase.getDCPDOM(), docCpDataBase.getDCPFECEMI().ToString(), docCpDataBase.getDCPCTAORI(), docCpDataBase.getDCPCTAREC(),
                            docCpDataBase.getDCPOBRCOD()
                    };
                    info[index] = infoDocCp;
                    index++;
                }
                return info;
            } catch (PersistenceException e) {
                throw new OrathorException(e.Message, e);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Unlike writeDocCp, the counter already on docCp is kept as it is, so it must identify an
        /// existing row.
        /// </summary>
        public void updateDocCp(DocCp docCp) {
            try {
                // When the caller handles the transaction, this method neither begins, commits nor
                // rolls back, leaving the whole unit of work to the caller.
                if (!commonAttributes.IsUserHandledTransaction) {
                    dataBaseAccess.beginTransaction();
                }
                DocCpDataBase docCpDataBase = objectToObjectDataBase(docCp);
                docCpDataBase.update();
                if (!commonAttributes.IsUserHandledTransaction) {
                    dataBaseAccess.commitTransaction();
                }
            } catch (PersistenceException e) {
                // Rollback happens only on the path where this method began the transaction, so a
                // caller-owned transaction is left for the caller to end.
                if (!commonAttributes.IsUserHandledTransaction) {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(e.Message, e);
            } catch (Exception e) {
                if (!commonAttributes.IsUserHandledTransaction) {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Inserts a new row; any counter already set on docCp is overwritten by
        /// writeDocCpInternal.
        /// </summary>
        public void writeDocCp(DocCp docCp) {
            try {
                if (!commonAttributes.IsUserHandledTransaction) {
                    dataBaseAccess.beginTransaction();
                }
                writeDocCpInternal(docCp);	
                if (!commonAttributes.IsUserHandledTransaction) {
                    dataBaseAccess.commitTransaction();
                }
            } catch (PersistenceException e) {
                if (!commonAttributes.IsUserHandledTransaction) {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(e.Message, e);
            } catch (Exception e) {
                if (!commonAttributes.IsUserHandledTransaction) {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Assigns the next counter and inserts, with no transaction handling of its own, so direct
        /// callers must supply the transaction that keeps the maximum read and the insert together.
        /// </summary>
        public void writeDocCpInternal(DocCp docCp) {

            DocCpDataBase aux = new DocCpDataBase(dataBaseAccess);
            aux.setDCPEMP(docCp.getEmpresa());
            // The counter is the current maximum for docCp's company plus one, e.g. a maximum of
            // 41 gives 42; only the company is set on aux, so numbering is per company.
            // Convert.ToInt32 throws OverflowException above Int32.MaxValue.
            long maxCont = (aux.getMaxDcpCont() + 1);
            docCp.setContadorDoc(Convert.ToInt32(maxCont));

            DocCpDataBase docCpDataBase = objectToObjectDataBase(docCp);
            docCpDataBase.write();
        }

        /// <summary>
        /// Only the key is set before delete(), so no other field plays a part.
        /// </summary>
        public void deleteDocCp(string dCPEMP, int dCPCONT) {
            try {
                if (!commonAttributes.IsUserHandledTransaction) {
                    dataBaseAccess.beginTransaction();
                }
                DocCpDataBase docCpDataBase = new DocCpDataBase(dataBaseAccess);
                docCpDataBase.setDCPEMP(dCPEMP);
                docCpDataBase.setDCPCONT(dCPCONT);
                docCpDataBase.delete();
                if (!commonAttributes.IsUserHandledTransaction) {
                    dataBaseAccess.commitTransaction();
                }
            } catch (PersistenceException e) {
                if (!commonAttributes.IsUserHandledTransaction) {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(e.Message, e);
            } catch (Exception e) {
                if (!commonAttributes.IsUserHandledTransaction) {
                    dataBaseAccess.rollbackTransaction();
                }
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Maps each DCP getter to its DocCp setter; objectToObjectDataBase does the reverse with
        /// the same pairs, so a new field must be added to both.
        /// </summary>
        private DocCp objectDataBaseToObject(DocCpDataBase docCpDataBase) {
			DocCp docCp = new DocCp ();
            docCp.setEmpresa(docCpDataBase.getDCPEMP());
            docCp.setContadorDoc(docCpDataBase.getDCPCONT());
            docCp.setNroPagare(docCpDataBase.getDCPNRO());
            docCp.setProveedor(docCpDataBase.getDCPPRO());
            docCp.setTipo(docCpDataBase.getDCPTIP());
            docCp.setFechaVto(docCpDataBase.getDCPFECVTO());
            docCp.setImporte(docCpDataBase.getDCPIMP());
            docCp.setFechaPago(docCpDataBase.getDCPFECPAG());
            docCp.setDomiciliacion(docCpDataBase.getDCPDOM());
            docCp.setFechaEmision(docCpDataBase.getDCPFECEMI());
            docCp.setCuentaOrigen(docCpDataBase.getDCPCTAORI());
            docCp.setCuentaRecepcion(docCpDataBase.getDCPCTAREC());
            docCp.setCodigoObra(docCpDataBase.getDCPOBRCOD());
			return docCp;
		}

        private DocCpDataBase objectToObjectDataBase(DocCp docCp) {
            DocCpDataBase docCpDataBase = new DocCpDataBase(dataBaseAccess);
            docCpDataBase.setDCPEMP(docCp.getEmpresa());
            docCpDataBase.setDCPCONT(docCp.getContadorDoc());
            docCpDataBase.setDCPNRO(docCp.getNroPagare());
            docCpDataBase.setDCPPRO(docCp.getProveedor());
            docCpDataBase.setDCPTIP(docCp.getTipo());
            docCpDataBase.setDCPFECVTO(docCp.getFechaVto());
            docCpDataBase.setDCPIMP(docCp.getImporte());
            docCpDataBase.setDCPFECPAG(docCp.getFechaPago());
            docCpDataBase.setDCPDOM(docCp.getDomiciliacion());
            docCpDataBase.setDCPFECEMI(docCp.getFechaEmision());
            docCpDataBase.setDCPCTAORI(docCp.getCuentaOrigen());
            docCpDataBase.setDCPCTAREC(docCp.getCuentaRecepcion());
            docCpDataBase.setDCPOBRCOD(docCp.getCodigoObra());
			return docCpDataBase;
		}

        /// <summary>
        /// Reads candidates by company, domiciliation, supplier and due date, then filters them in
        /// memory by series and number range taken from DCPNRO.
        /// </summary>
        public ArrayList getPagaresByFilter(string empresa, string domiciliacion, int proveedor, DateTime vencimiento, string serie, int desde, int hasta) {


            //**** INI CGN1014 - Filtrado por serié ****
            try {
                DocCpDataBaseContainer container = new DocCpDataBaseContainer(dataBaseAccess);
                container.readByFilter(empresa, domiciliacion, proveedor, vencimiento);

                ArrayList info = new ArrayList();
                foreach (DocCpDataBase docCpDataBase in container) {

                    // DCPNRO is read as "series*number". Split always returns at least one
                    // element, so the series is the text before the first asterisk, trimmed and
                    // upper-cased; text after a second asterisk is ignored. For "ab *15" the
                    // series is "AB" and the number "15".
                    string[] nroDoc = docCpDataBase.getDCPNRO().Split("*".ToCharArray());
                    string serieDoc = "";
                    if (nroDoc.Length > 0) {
                        serieDoc = nroDoc[0].Trim().ToUpper();
                    }

                    // A value with no asterisk gets number "0". int.Parse accepts surrounding
                    // spaces but throws on other non-numeric text, which ends the whole call with
                    // an OrathorException.
                    string numeroDoc = "0";
                    if (nroDoc.Length > 1) {
                        numeroDoc = nroDoc[1];
                    }
                    int numeroDocInt = int.Parse(numeroDoc);

                    // With desde and hasta both zero and serie empty, every row is kept. Otherwise
                    // the number must lie in desde..hasta inclusive and the normalized series must
                    // equal serie exactly, which is not trimmed or upper-cased here. E.g. serie
                    // "AB", desde 10, hasta 20 keeps "ab *15" but drops "AB*21"; serie "AB" with
                    // both bounds 0 keeps only number 0.
                    if ((desde == 0 && hasta == 0 && serie.Equals("")) || (numeroDocInt >= desde && numeroDocInt <= hasta && serieDoc.Equals(serie))) {
                        // Fourteen columns: company, counter, series, the number text as split,
                        // then the remaining fields in mapping order, with the three dates
                        // formatted by DateUtil.getDateRepresentation.
                        string[] infoDocCp = {
                                                docCpDataBase.getDCPEMP(),
                                                docCpDataBase.getDCPCONT().ToString(),
                                                serieDoc,
                                                numeroDoc,
                    docCpDataBase.getDCPPRO().ToString(),
                    docCpDataBase.getDCPTIP(),
                    DateUtil.getDateRepresentation(docCpDataBase.getDCPFECVTO(),0), 
                    docCpDataBase.getDCPIMP().ToString(), 
                    DateUtil.getDateRepresentation(docCpDataBase.getDCPFECPAG(),0), 
                    docCpDataBase.getDCPDOM(), 
                    DateUtil.getDateRepresentation(docCpDataBase.getDCPFECEMI(),0), 
                    docCpDataBase.getDCPCTAORI(), 
                    docCpDataBase.getDCPCTAREC(),
                            docCpDataBase.getDCPOBRCOD(),
                             };
                        info.Add(infoDocCp);
                    }
                }
                return info;
            } catch (PersistenceException e) {
                throw new OrathorException(e.Message, e);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }
        }


        /// <summary>
        /// Same row shape as getPagaresByFilter but read through readByFilterVto with no series or
        /// range filter; the number part is never parsed, so non-numeric text is returned instead
        /// of failing.
        /// </summary>
        public ArrayList getPagaresByFilterVto(string empresa, string domiciliacion, int proveedor, DateTime vencimiento) {


            try {
                DocCpDataBaseContainer container = new DocCpDataBaseContainer(dataBaseAccess);
                container.readByFilterVto(empresa, domiciliacion, proveedor, vencimiento);

                ArrayList info = new ArrayList();
                foreach (DocCpDataBase docCpDataBase in container) {

                    string[] nroDoc = docCpDataBase.getDCPNRO().Split("*".ToCharArray());
                    string serieDoc = "";
                    if (nroDoc.Length > 0) {
                        serieDoc = nroDoc[0].Trim().ToUpper();
                    }

                    string numeroDoc = "0";
                    if (nroDoc.Length > 1) {
                        numeroDoc = nroDoc[1];
                    }


                        string[] infoDocCp = {
                                                docCpDataBase.getDCPEMP(),
                                                docCpDataBase.getDCPCONT().ToString(),
                                                serieDoc,
                                                numeroDoc,
                    docCpDataBase.getDCPPRO().ToString(),
                    docCpDataBase.getDCPTIP(),
                    DateUtil.getDateRepresentation(docCpDataBase.getDCPFECVTO(),0), 
                    docCpDataBase.getDCPIMP().ToString(), 
                    DateUtil.getDateRepresentation(docCpDataBase.getDCPFECPAG(),0), 
                    docCpDataBase.getDCPDOM(), 
                    DateUtil.getDateRepresentation(docCpDataBase.getDCPFECEMI(),0), 
                    docCpDataBase.getDCPCTAORI(), 
                    docCpDataBase.getDCPCTAREC(),
                            docCpDataBase.getDCPOBRCOD(),
                             };
                        info.Add(infoDocCp);

                }
                return info;
            } catch (PersistenceException e) {
                throw new OrathorException(e.Message, e);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }
        }

    }
}
