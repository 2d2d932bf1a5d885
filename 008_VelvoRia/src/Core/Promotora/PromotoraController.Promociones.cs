using System;
using VelvoRia.Core.Util;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
namespace VelvoRia.Core.Promotora {
	///<summary>
	///Esta clase implementa el controlador del manteminiento de la clase de negocios Promocion
	///</summary> 
	partial class PromotoraController : BaseController {
		///<summary>
		///Este método lee la clase de negocio Promocion 
		///</summary> 
		/// <param name="codigo">código</param>
		/// <returns>La clase Promocion</returns>
		public Promocion readPromocion(string codigo) {
			try {
				Persistence.Promotora.PromocioDataBase promocioDataBase =   
															new  Persistence.Promotora.PromocioDataBase(dataBaseAccess);
					promocioDataBase.setPromCod(codigo);
				bool ret = promocioDataBase.read();
				// A missing row gives null rather than an exception; callers must check for it.
				if (!ret) return null;
				Promocion promocion = this.objectDataBaseToObject(promocioDataBase);
				return promocion;
			} catch (PersistenceException ex) {
				// Both persistence and general errors are wrapped in OrathorException with the
				// original kept as the inner exception.
				throw new OrathorException(ex.Message,ex);
			} catch (Exception ex) {
				throw new OrathorException(ex.Message,ex);
			}
		}

		///<summary>
		///Este método lee un conjunto de registros de la clase
		///</summary>
		///<param name="begin">registro inicial</param>
		///<param name="end">registro final</param>
		///<returns>el contenedor de clases de negocio</returns>
		public BusinessContainer<Promocion> readPromocionPagination(string searchText, int begin, int end) {
			try {
				Persistence.Promotora.PromocioDataBaseContainer container =
							new Persistence.Promotora.PromocioDataBaseContainer(dataBaseAccess);
				// begin and end are passed straight through to the container; their range and
				// whether they are inclusive is decided by readPagination.
				container.readPagination(searchText, begin, end);
				BusinessContainer<Promocion> list = new BusinessContainer<Promocion>();
				foreach (Persistence.Promotora.PromocioDataBase row in container) {
					list.Add( this.objectDataBaseToObject(row));
				}
				return list;
			} catch (PersistenceException ex) {
				throw new OrathorException(ex.Message,ex);
			} catch (Exception ex) {
				throw new OrathorException(ex.Message,ex);
			}
		}

		///<summary>
		///Este método actualiza las propiedades de la clase en la base de datos.
		///</summary>
		///<param name="promocion"> Reference a la clase de database</param>
		public void updatePromocion(Promocion promocion) {
			// Invalid objects return without touching the database and without an exception, so
			// callers learn of the failure only through the object's own validation state.
			if (!this.isValidPromocion(promocion)) return;
			try {
				// The update runs inside its own transaction; any exception rolls it back before
				// being wrapped as an OrathorException.
				getInstance().beginTransaction();
				Persistence.Promotora.PromocioDataBase promocioDataBase = this.objectToObjectDataBase(promocion);
				promocioDataBase.update();
				getInstance().commitTransaction();
				// The state is set to persistent only after the commit succeeds, so a rollback
				// leaves the object's previous state in place.
				promocion.PersistenceState = PersistenceStateEnum.persistent;
			} catch (PersistenceException ex) {
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			} catch (Exception ex) {
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message,ex);
			}
		}

		///<summary>
		///Este método escribe las propiedades de la clase en la  base de datos.
		///</summary>
		///<param name="promocion">Reference a la clase de database</param>
		public void writePromocion(Promocion promocion) {
			// Invalid objects return silently with no write and no transaction.
			if (!this.isValidPromocion(promocion)) return;
			try {
				getInstance().beginTransaction();
				Persistence.Promotora.PromocioDataBase promocioDataBase = this.objectToObjectDataBase(promocion);
				promocioDataBase.write();
				getInstance().commitTransaction();
				// Persistent state is set only after a successful commit.
				promocion.PersistenceState = PersistenceStateEnum.persistent;
			} catch (PersistenceException ex) {
				getInstance().rollbackTransaction();
				// Errors the persistence layer marks for the UI are propagated; all others are
				// raised as a problem exception.
				ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.propagate : ActionOnCatch.problemException;
				// The error is attached to the codigo field so the UI can show it next to the
				// project code, which is the key that a duplicate insert would clash on.
				if (ex.PropagateToUI) promocion.AddExternalError("codigo", ex.Message);
				throw new OrathorException(ex.Message, ex, action);
			} catch (Exception ex) {
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message,ex);
			}
		}
		///<summary>
		///Este método comprueba si es válida la clase de negocios.
		///</summary>
		///<param name="promocion">Clase de negocio</param>
		///<returns>Si es válida o no</returns>
		public bool isValidPromocion(Promocion promocion) {
			return promocion.IsValid();
		}
		///<summary>
		///Este método borra  de la base de datos las propiedades de un registro.
		///</summary>
		///<param name="codigo">código</param>
		public void deletePromocion(string codigo) {
			try {
				// The delete uses only the project code as key; other fields of the record are not
				// read first.
				getInstance().beginTransaction();
				Persistence.Promotora.PromocioDataBase promocioDataBase = 
																new  Persistence.Promotora.PromocioDataBase(dataBaseAccess);
				promocioDataBase.setPromCod(codigo);
				promocioDataBase.delete();
				getInstance().commitTransaction();
			} catch (PersistenceException ex) {
				getInstance().rollbackTransaction();
				ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.propagate : ActionOnCatch.problemException;
				throw new OrathorException(ex.Message, ex, action);
			} catch (Exception ex) {
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
		}

		///<summary>
		///Este método borra  de la base de datos las propiedades de un registro.
		///</summary>
		///<param name="promocion">base de datos de la Promocion</param>
		public void deletePromocion(Promocion promocion) {
			this.deletePromocion(promocion.Codigo);   
			// setDeleted runs only after the delete has committed; if deletePromocion throws, the
			// object is not marked deleted.
			promocion.setDeleted();
		}

		///<summary>
		///Este método bloquea la tabla y por lo tanto el registro a actualizar se le pasa por parámetro la base de datos de la clase 
		///y un boleano que pone si exepciona o no si no existe el registro.
		///</summary>
		///<param name="promocion">base de datos de la Promocion</param>
		///<param name="bUpdate">si existe y esta bloqueado exepciona</param>
		public LockingResult lockPromocion(Promocion promocion, bool bUpdate) {
			// Starts as locked, so only the failure paths below change the result.
			LockingResult ret = LockingResult.bloqueado;
			try {
			   getInstance().beginTransaction();
			   Persistence.Promotora.PromocioDataBase promocioDataBase = this.objectToObjectDataBase(promocion);
			   // When Lock succeeds the transaction begun above is deliberately left open, so the
			   // row lock is held until the caller commits or rolls back; closing the transaction
			   // here would release the lock at once.
			   bool bOk = promocioDataBase.Lock();
			  if (bOk) {
				  ret = LockingResult.bloqueado;
			  } else {
				   // The transaction is rolled back before existsPromocion runs, so that existence
				   // check is done outside the failed lock attempt.
				   getInstance().rollbackTransaction();
				   // A lock that fails on a row that exists is reported as held by the database; a
				   // lock that fails on a missing row is reported as an error.
				   if (this.existsPromocion(promocion.Codigo)) ret = LockingResult.bloquedDataBase;
				   else ret = LockingResult.error;
			  }
			   
			} catch (PersistenceException ex) {
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			} catch (OrathorException ex) {
				// La tabla ya está bloqueada
				getInstance().rollbackTransaction();
				// Only an OrathorException whose message carries the Oracle code ORA-00054 becomes
				// a lock-busy result; any other OrathorException is wrapped again and rethrown, so
				// callers see an exception instead of a LockingResult.
				if (ex.Message.Contains("ORA-00054")) {
					ret = LockingResult.bloquedDataBase;
				} else {
					throw new OrathorException(ex.Message, ex);
				}
			} catch (Exception ex) {
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message,ex);
			}
		   return ret;
		}

		///<summary>
		///Este método lee la una tabulada con los registos del table que cumplan las condiciones de la query 
		///</summary>
		/// <param name="searchText">condición a buscar</param>
		/// <param name="rows">número de registros a retornar</param>
		/// <returns>BusinessContainer</returns>
		public BusinessContainer<Promocion> readPromocion(string searchText, int rows) {
			try {
				Persistence.Promotora.PromocioDataBaseContainer container =
							new Persistence.Promotora.PromocioDataBaseContainer(dataBaseAccess);
				// The rows limit is passed straight to readByDesc, which decides how the search
				// text is matched.
				container.readByDesc(searchText, rows);
				BusinessContainer<Promocion> list = new BusinessContainer<Promocion>();
				foreach (Persistence.Promotora.PromocioDataBase row in container) {
					list.Add(this.objectDataBaseToObject(row));
				}
				return list;
			} catch (PersistenceException ex) {
				throw new OrathorException(ex.Message, ex);
			} catch (Exception ex) {
				throw new OrathorException(ex.Message, ex);
			}
		}

		///<summary>
		///Este método lee la una tabulada con los registos del table que cumplan las condiciones de la query 
		///</summary>
		/// <param name="searchText">condición a buscar</param>
		/// <param name="rows">número de registros a retornar</param>
		/// <returns>string[][]</returns>
		public string[][] getPromocionByDesc(string searchText, int rows) {
			try {
				Persistence.Promotora.PromocioDataBaseContainer container =
							new Persistence.Promotora.PromocioDataBaseContainer(dataBaseAccess);
				container.readByDesc(searchText, rows);
				// The outer array is sized from the container count, so it holds exactly one entry
				// per row read; an empty result gives an empty array, never null.
				string[][] ret = new string[container.Count][];
				int cont = 0;
				foreach (Persistence.Promotora.PromocioDataBase row in container) {
					 // Each row becomes 73 strings, indices 0 to 72, in the same order as the
					 // mappings in objectDataBaseToObject; a column added there must also be added
					 // here with the array size raised.
					 string[] fields = new string[73];
					fields[0] = row.getPromCod();
					// Non-string columns are turned into text with ToString, so dates and numbers
					// use the current culture format.
					fields[1] = row.getPromNCli().ToString();
					fields[2] = row.getPromDen();
					fields[3] = row.getPromConNom();
					fields[4] = row.getPromConDir();
					fields[5] = row.getPromEPNom();
					fields[6] = row.getPromEPCP().ToString();
					fields[7] = row.getPromEPFec().ToString();
					fields[8] = row.getPromEPNPro();
					fields[9] = row.getPromPobJu();
					fields[10] = row.getPromNLin().ToString();
					fields[11] = row.getPromParc();
					fields[12] = row.getPromSist();
					fields[13] = row.getPromPer1();
					fields[14] = row.getPromPer2();
					fields[15] = row.getPromLog();
					fields[16] = row.getPromEmIBC();
					fields[17] = row.getPromDir();
					fields[18] = row.getPromCPCod().ToString();
					fields[19] = row.getPromTlf();
					fields[20] = row.getZonCod();
					fields[21] = row.getFasCod();
					fields[22] = row.getPromFec().ToString();
					fields[23] = row.getPromBanCod();
					fields[24] = row.getPromAgeCod();
					fields[25] = row.getPromNPres();
					fields[26] = row.getPromInt().ToString();
					fields[27] = row.getPromSeg();
					fields[28] = row.getPromPol();
					fields[29] = row.getPromFecEn().ToString();
					fields[30] = row.getPromTip();
					fields[31] = row.getPromPveG().ToString();
					fields[32] = row.getPromPveT().ToString();
					fields[33] = row.getPromFLOb().ToString();
					fields[34] = row.getPromFCPr().ToString();
					fields[35] = row.getPromNExCP();
					fields[36] = row.getPromFFinO().ToString();
					fields[37] = row.getPromDRON();
					fields[38] = row.getPromPluAn();
					fields[39] = row.getPromMaes();
					fields[40] = row.getPNotNom();
					fields[41] = row.getPNotPer();
					fields[42] = row.getPNotDir();
					fields[43] = row.getPNotCPC().ToString();
					fields[44] = row.getPNotTlf();
					fields[45] = row.getPNotDomC();
					fields[46] = row.getSCVPSot().ToString();
					fields[47] = row.getSCLPSot().ToString();
					fields[48] = row.getSCOPSot().ToString();
					fields[49] = row.getSCGPSot().ToString();
					fields[50] = row.getSCTPSot().ToString();
					fields[51] = row.getSCVPBaj().ToString();
					fields[52] = row.getSCLPBaj().ToString();
					fields[53] = row.getSCOPBaj().ToString();
					fields[54] = row.getSCGPBaj().ToString();
					fields[55] = row.getSCTPBaj().ToString();
					fields[56] = row.getSCVPEle().ToString();
					fields[57] = row.getSCLPEle().ToString();
					fields[58] = row.getSCOPEle().ToString();
					fields[59] = row.getSCGPEle().ToString();
					fields[60] = row.getSCTPEle().ToString();
					fields[61] = row.getSCVPCub().ToString();
					fields[62] = row.getSCLPCub().ToString();
					fields[63] = row.getSCOPCub().ToString();
					fields[64] = row.getSCGPCub().ToString();
					fields[65] = row.getSCTPCub().ToString();
					fields[66] = row.getUltCPSup().ToString();
					fields[67] = row.getPromLL80();
					fields[68] = row.getPromCL80();
					fields[69] = row.getPromFecCRE().ToString();
					fields[70] = row.getComboDistritoCodigo().ToString();
					fields[71] = row.getComboBarrioCodigo().ToString();
					fields[72] = row.getComboPlusvaliaCodigo().ToString();
					ret[cont] = fields;
					cont++;
				}
				return ret;
			} catch (PersistenceException ex) {
				throw new OrathorException(ex.Message, ex);
			} catch (Exception ex) {
				throw new OrathorException(ex.Message, ex);
			}
		}

		///<summary>
		///Este método lee la una tabulada con los registros del table que cumplan las condiciones de la query 
		///</summary>
		///<returns>string[][]</returns>
		public string[][] getKeysPromocion() {
			try {
				Persistence.Promotora.PromocioDataBaseContainer container =
							new Persistence.Promotora.PromocioDataBaseContainer(dataBaseAccess);
				// An empty search text with a row count of 0 is passed to read the keys; the
				// result carries only the project code of each row.
				container.readByDesc(String.Empty, 0);
				string[][] ret = new string[container.Count][];
				int cont = 0;
				foreach (Persistence.Promotora.PromocioDataBase row in container) {
					// Each entry is a one-element array so the result keeps the same string[][]
					// shape as getPromocionByDesc.
					string[] str = new string[1]	;
					str[0] = row.getPromCod();
					ret[cont] = str;
					cont++;
				}
				return ret;
			} catch (PersistenceException ex) {
				throw new OrathorException(ex.Message, ex);
			} catch (Exception ex) {
				throw new OrathorException(ex.Message, ex);
			}
		}

		

		///<summary>
		///Este método asigna la base de datos a la clase de negocio .
		///</summary>
		///<param name="promocioDataBase">la base de datos</param>
		/// <returns>Devuelve la clase de negocio</returns>
		private Promocion objectDataBaseToObject(Persistence.Promotora.PromocioDataBase promocioDataBase) {
			Promocion ret = new Promocion();
			  ret.Codigo = promocioDataBase.getPromCod() ;
			  ret.NroCliente = promocioDataBase.getPromNCli() ;
			  ret.Denominacion = promocioDataBase.getPromDen() ;
			  ret.NomConstructora = promocioDataBase.getPromConNom() ;
			  ret.DirConstructora = promocioDataBase.getPromConDir() ;
			  ret.NomNotarioEscrPublica = promocioDataBase.getPromEPNom() ;
			  ret.CodPostalNotarioEscrPublica = promocioDataBase.getPromEPCP() ;
			  ret.FechaEscrPublica = promocioDataBase.getPromEPFec() ;
			  ret.NroProtocoloEscrPublica = promocioDataBase.getPromEPNPro() ;
			  ret.PoblacionJudicial = promocioDataBase.getPromPobJu() ;
			  ret.NroLinDatosConstruct = promocioDataBase.getPromNLin() ;
			  ret.Parcela = promocioDataBase.getPromParc() ;
			  ret.Sistema = promocioDataBase.getPromSist() ;
			  ret.Pertenencia1 = promocioDataBase.getPromPer1() ;
			  ret.Pertenencia2 = promocioDataBase.getPromPer2() ;
			  ret.Logotipo = promocioDataBase.getPromLog() ;
			  ret.CodEmpresa = promocioDataBase.getPromEmIBC() ;
			  ret.Direccion = promocioDataBase.getPromDir() ;
			  ret.CodPostal = promocioDataBase.getPromCPCod() ;
			  ret.Telefono = promocioDataBase.getPromTlf() ;
			  ret.CodZona = promocioDataBase.getZonCod() ;
			  ret.CodFase = promocioDataBase.getFasCod() ;
			  ret.FechaInicio = promocioDataBase.getPromFec() ;
			  ret.CodBanco = promocioDataBase.getPromBanCod() ;
			  ret.CodAgencia = promocioDataBase.getPromAgeCod() ;
			  ret.NroPrestamo = promocioDataBase.getPromNPres() ;
			  ret.TipoInteres = promocioDataBase.getPromInt() ;
			  ret.CiaAseguradora = promocioDataBase.getPromSeg() ;
			  ret.NroPoliza = promocioDataBase.getPromPol() ;
			  ret.FechaEntrega = promocioDataBase.getPromFecEn() ;
			  ret.TipoPromocion = promocioDataBase.getPromTip() ;
			 ret.PrecioEstadisticoGaraje = promocioDataBase.getPromPveG() ;
			  ret.PrecioEstadisticoTrastero = promocioDataBase.getPromPveT() ;
			  ret.FechaLicenciaObras = promocioDataBase.getPromFLOb() ;
			  ret.FechaCalifProvisional = promocioDataBase.getPromFCPr() ;
			  ret.NumExpCalProvisional = promocioDataBase.getPromNExCP();
			  ret.FechaFinObras = promocioDataBase.getPromFFinO() ;
			  ret.DatosRegistralesYObraNueva = promocioDataBase.getPromDRON() ;
			  ret.PromPluAn = promocioDataBase.getPromPluAn() ;
			  ret.CodMaestro = promocioDataBase.getPromMaes() ;
			  ret.NomNotario = promocioDataBase.getPNotNom() ;
			  ret.PersonaContactoNotaria = promocioDataBase.getPNotPer() ;
			  ret.DirNotaria = promocioDataBase.getPNotDir() ;
			  ret.CodPostalNotaria = promocioDataBase.getPNotCPC() ;
			  ret.TelNotaria = promocioDataBase.getPNotTlf() ;
			  ret.DomNotaria = promocioDataBase.getPNotDomC() ;
			  ret.SuperficiePSotano = promocioDataBase.getSCVPSot() ;
			  // SuperficiePBaja is filled from the SCLPSot column and written back to it below, so
			  // the two mappings must stay paired.
			  ret.SuperficiePBaja = promocioDataBase.getSCLPSot() ;
			  ret.SuperficieOficinaPSotano = promocioDataBase.getSCOPSot() ;
			  ret.SuperficieGarajePSotano = promocioDataBase.getSCGPSot() ;
			  ret.SuperficieTrasteroPSotano = promocioDataBase.getSCTPSot() ;
			  ret.SuperficieViviendaPBaja = promocioDataBase.getSCVPBaj() ;
			  ret.SuperficieLocalPBaja = promocioDataBase.getSCLPBaj() ;
			  ret.SuperficieOficinaPBaja = promocioDataBase.getSCOPBaj() ;
			  ret.SuperficieGarajePBaja = promocioDataBase.getSCGPBaj() ;
			  ret.SuperficieTrasteroPBaja = promocioDataBase.getSCTPBaj() ;
			  ret.SuperficieViviendasPElevada = promocioDataBase.getSCVPEle() ;
			  ret.SuperficieLocalPElevada = promocioDataBase.getSCLPEle() ;
			  ret.SuperficieOficinaPElevada = promocioDataBase.getSCOPEle() ;
			  ret.SuperficieGarajePElevada = promocioDataBase.getSCGPEle() ;
			  ret.SuperficieTrasteroPElevada = promocioDataBase.getSCTPEle() ;
			  ret.SuperficieViviendaPCubierta = promocioDataBase.getSCVPCub() ;
			  ret.SuperficieLocalPCubierta = promocioDataBase.getSCLPCub() ;
			  ret.SuperficieOficinaPCubierta = promocioDataBase.getSCOPCub() ;
			  ret.SuperficieGarajePCubierta = promocioDataBase.getSCGPCub() ;
			  ret.SuperficieTrasteroPCubierta = promocioDataBase.getSCTPCub() ;
			  ret.ContUltLinea = promocioDataBase.getUltCPSup() ;
			  ret.Llega80 = promocioDataBase.getPromLL80() ;
			  ret.Contabilizado80 = promocioDataBase.getPromCL80() ;
			  ret.PromFecCRE = promocioDataBase.getPromFecCRE() ;
			  ret.ComboDistritoCodigo = promocioDataBase.getComboDistritoCodigo() ;
			  ret.ComboBarrioCodigo = promocioDataBase.getComboBarrioCodigo() ;
			  ret.ComboPlusvaliaCodigo = promocioDataBase.getComboPlusvaliaCodigo() ;
	
			// Objects built from a database row are marked persistent, so later saves are treated
			// as updates of an existing record.
			ret.PersistenceState = PersistenceStateEnum.persistent;
			return ret;
		}
		///<summary>
		///Este método asigna la base de datos a la clase de negocio .
		///</summary>
		///<param name="promocion">la clase de negocio </param>
		/// <returns>Devuelve el base de datos</returns>
		private Persistence.Promotora.PromocioDataBase objectToObjectDataBase(Promocion promocion) {
			// A fresh persistence object is built from every field of the business object, so
			// update and write send the full record, not only changed fields.
			Persistence.Promotora.PromocioDataBase ret = new Persistence.Promotora.PromocioDataBase(dataBaseAccess);
			ret.setPromCod(promocion.Codigo);
			ret.setPromNCli(promocion.NroCliente);
			ret.setPromDen(promocion.Denominacion);
			ret.setPromConNom(promocion.NomConstructora);
			ret.setPromConDir(promocion.DirConstructora);
			ret.setPromEPNom(promocion.NomNotarioEscrPublica);
			ret.setPromEPCP(promocion.CodPostalNotarioEscrPublica);
			ret.setPromEPFec(promocion.FechaEscrPublica);
			ret.setPromEPNPro(promocion.NroProtocoloEscrPublica);
			ret.setPromPobJu(promocion.PoblacionJudicial);
			ret.setPromNLin(promocion.NroLinDatosConstruct);
			ret.setPromParc(promocion.Parcela);
			ret.setPromSist(promocion.Sistema);
			ret.setPromPer1(promocion.Pertenencia1);
			ret.setPromPer2(promocion.Pertenencia2);
			ret.setPromLog(promocion.Logotipo);
			ret.setPromEmIBC(promocion.CodEmpresa);
			ret.setPromDir(promocion.Direccion);
			ret.setPromCPCod(promocion.CodPostal);
			ret.setPromTlf(promocion.Telefono);
			ret.setZonCod(promocion.CodZona);
			ret.setFasCod(promocion.CodFase);
			ret.setPromFec(promocion.FechaInicio);
			ret.setPromBanCod(promocion.CodBanco);
			ret.setPromAgeCod(promocion.CodAgencia);
			ret.setPromNPres(promocion.NroPrestamo);
			ret.setPromInt(promocion.TipoInteres);
			ret.setPromSeg(promocion.CiaAseguradora);
			ret.setPromPol(promocion.NroPoliza);
			ret.setPromFecEn(promocion.FechaEntrega);
			ret.setPromTip(promocion.TipoPromocion);
			ret.setPromPveG(promocion.PrecioEstadisticoGaraje);
			ret.setPromPveT(promocion.PrecioEstadisticoTrastero);
			ret.setPromFLOb(promocion.FechaLicenciaObras);
			ret.setPromFCPr(promocion.FechaCalifProvisional);
			ret.setPromNExCP(promocion.NumExpCalProvisional);
			ret.setPromFFinO(promocion.FechaFinObras);
			ret.setPromDRON(promocion.DatosRegistralesYObraNueva);
			ret.setPromPluAn(promocion.PromPluAn);
			ret.setPromMaes(promocion.CodMaestro);
			ret.setPNotNom(promocion.NomNotario);
			ret.setPNotPer(promocion.PersonaContactoNotaria);
			ret.setPNotDir(promocion.DirNotaria);
			ret.setPNotCPC(promocion.CodPostalNotaria);
			ret.setPNotTlf(promocion.TelNotaria);
			ret.setPNotDomC(promocion.DomNotaria);
			ret.setSCVPSot(promocion.SuperficiePSotano);
			// Paired with the SCLPSot read in objectDataBaseToObject; changing one side alone
			// would swap which column the value lands in.
			ret.setSCLPSot(promocion.SuperficiePBaja);
			ret.setSCOPSot(promocion.SuperficieOficinaPSotano);
			ret.setSCGPSot(promocion.SuperficieGarajePSotano);
			ret.setSCTPSot(promocion.SuperficieTrasteroPSotano);
			ret.setSCVPBaj(promocion.SuperficieViviendaPBaja);
			ret.setSCLPBaj(promocion.SuperficieLocalPBaja);
			ret.setSCOPBaj(promocion.SuperficieOficinaPBaja);
			ret.setSCGPBaj(promocion.SuperficieGarajePBaja);
			ret.setSCTPBaj(promocion.SuperficieTrasteroPBaja);
			ret.setSCVPEle(promocion.SuperficieViviendasPElevada);
			ret.setSCLPEle(promocion.SuperficieLocalPElevada);
			ret.setSCOPEle(promocion.SuperficieOficinaPElevada);
			ret.setSCGPEle(promocion.SuperficieGarajePElevada);
			ret.setSCTPEle(promocion.SuperficieTrasteroPElevada);
			ret.setSCVPCub(promocion.SuperficieViviendaPCubierta);
			ret.setSCLPCub(promocion.SuperficieLocalPCubierta);
			ret.setSCOPCub(promocion.SuperficieOficinaPCubierta);
			ret.setSCGPCub(promocion.SuperficieGarajePCubierta);
			ret.setSCTPCub(promocion.SuperficieTrasteroPCubierta);
			ret.setUltCPSup(promocion.ContUltLinea);
			ret.setPromLL80(promocion.Llega80);
			ret.setPromCL80(promocion.Contabilizado80);
			ret.setPromFecCRE(promocion.PromFecCRE);
			ret.setComboDistritoCodigo(promocion.ComboDistritoCodigo);
			ret.setComboBarrioCodigo(promocion.ComboBarrioCodigo);
			ret.setComboPlusvaliaCodigo(promocion.ComboPlusvaliaCodigo);
			return ret;
		}
		
		///<summary>
		///Este método crea una clase de negocios Ibis.
		///</summary> 
		///<returns>La clase </returns>
		public Ibis createIbis() {
			 // Returns a new, unsaved object; it is written only through writeIbis.
			 return new Ibis();
		}

		///<summary>
		///Este método comprueba si existe una clase de negocios. 
		///</summary> 
		/// <param name="iBIPROM">iBIPROM</param>
		/// <param name="iBICOM">iBICOM</param>
		/// <param name="iBITIPPROD">iBITIPPROD</param>
		/// <returns>Si existe la clase</returns>
		public bool existsIbis(string iBIPROM, string iBICOM, string iBITIPPROD) {
			try {
				Persistence.Promotora.IbisDataBase ibisDataBase =   
															new  Persistence.Promotora.IbisDataBase(dataBaseAccess);
					// The Ibis record is identified by three key parts, all of which are set
					// before the existence check.
					ibisDataBase.setIBIPROM(iBIPROM);
					ibisDataBase.setIBICOM(iBICOM);
					ibisDataBase.setIBITIPPROD(iBITIPPROD);
				return ibisDataBase.exists();
			} catch (PersistenceException ex) {
				throw new OrathorException(ex.Message,ex);
			} catch (Exception ex) {
				throw new OrathorException(ex.Message,ex);
			}
		}

		///<summary>
		///Este método lee la clase de negocio Ibis 
		///</summary> 
		/// <param name="iBIPROM">iBIPROM</param>
		/// <param name="iBICOM">iBICOM</param>
		/// <param name="iBITIPPROD">iBITIPPROD</param>
		/// <returns>La clase Ibis</returns>
		public Ibis readIbis(string iBIPROM, string iBICOM, string iBITIPPROD) {
			try {
				Persistence.Promotora.IbisDataBase ibisDataBase =   
															new  Persistence.Promotora.IbisDataBase(dataBaseAccess);
					ibisDataBase.setIBIPROM(iBIPROM);
					ibisDataBase.setIBICOM(iBICOM);
					ibisDataBase.setIBITIPPROD(iBITIPPROD);
				bool ret = ibisDataBase.read();
				// A missing row gives null rather than an exception; callers must check for it.
				if (!ret) return null;
				Ibis ibis = this.objectDataBaseToObject(ibisDataBase);
				return ibis;
			} catch (PersistenceException ex) {
				throw new OrathorException(ex.Message,ex);
			} catch (Exception ex) {
				throw new OrathorException(ex.Message,ex);
			}
		}

		///<summary>
		///Este método comprueba si es válido la clase de negocios. 
		///</summary> 
		/// <param name="ibis">Clase de negocio</param>
		/// <returns>Si es válida o no</returns>
		public bool isValidIbis(Ibis ibis) {
			return ibis.IsValid();
		}

		///<summary>
		///Este método actualiza las propiedades de la clase de negocios en la base de datos.
		///</summary> 
		/// <param name="ibis">Clase de negocio</param>
		public  void updateIbis(Ibis ibis) {
			// Invalid objects return silently with no update and no transaction.
			if (!this.isValidIbis(ibis)) return;
			try {
				getInstance().beginTransaction();
				Persistence.Promotora.IbisDataBase ibisDataBase = objectToObjectDataBase(ibis);
				ibisDataBase.update();
				getInstance().commitTransaction();
				ibis.PersistenceState = PersistenceStateEnum.persistent;
			} catch (PersistenceException ex) {
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			} catch (Exception ex) {
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message,ex);
			}
		}
		///<summary>
		///Este método escribe las propiedades de la clase de negocios en la  base de datos.
		///</summary> 
		/// <param name="ibis">Clase de negocio</param>
		public  void writeIbis(Ibis ibis) {
			// Invalid objects return silently with no write and no transaction.
			if (!this.isValidIbis(ibis)) return;
			try {
				getInstance().beginTransaction();
				Persistence.Promotora.IbisDataBase ibisDataBase = objectToObjectDataBase(ibis);
				ibisDataBase.write();
				getInstance().commitTransaction();
				ibis.PersistenceState = PersistenceStateEnum.persistent;
			} catch (PersistenceException ex) {
				getInstance().rollbackTransaction();
				ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.propagate : ActionOnCatch.problemException;
				// The error is attached to the IBIPROM field, the first part of the three-part
				// key, so the UI can show it there.
				if (ex.PropagateToUI) ibis.AddExternalError("IBIPROM", ex.Message);
				throw new OrathorException(ex.Message, ex, action);
			} catch (Exception ex) {
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message,ex);
			}
		}
		///<summary>
		///Este método borra  de la base de datos las propiedades de un registro.
		///</summary> 
		/// <param name="iBIPROM">iBIPROM</param>
		/// <param name="iBICOM">iBICOM</param>
		/// <param name="iBITIPPROD">iBITIPPROD</param>
		public  void deleteIbis( string iBIPROM, string iBICOM, string iBITIPPROD) {
			try {
				// The delete uses the three key parts IBIPROM, IBICOM and IBITIPPROD; all three
				// must be set for the row to be found.
				getInstance().beginTransaction();
				Persistence.Promotora.IbisDataBase ibisDataBase = 
																new  Persistence.Promotora.IbisDataBase(dataBaseAccess);
				ibisDataBase.setIBIPROM(iBIPROM);
				ibisDataBase.setIBICOM(iBICOM);
				ibisDataBase.setIBITIPPROD(iBITIPPROD);
				ibisDataBase.delete();
				getInstance().commitTransaction();
			} catch (PersistenceException ex) {
				getInstance().rollbackTransaction();
				ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.propagate : ActionOnCatch.problemException;
				throw new OrathorException(ex.Message, ex, action);
			} catch (Exception ex) {
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
		}
		
		///<summary>
		///Este método borra  de la base de datos las propiedades de un registro.
		///</summary>
		///<param name="ibis">base de datos del Ibis</param>
		public  void deleteIbis( Ibis ibis) {
			try {
			this.deleteIbis( ibis.IBIPROM, ibis.IBICOM, ibis.IBITIPPROD);   
			// setDeleted runs only after the delete has committed; if the delete throws, the
			// object keeps its previous state.
			ibis.setDeleted();
			} catch (OrathorException ex) {
				// Only errors flagged for propagation are attached to the business object; the
				// original exception is then rethrown with its action unchanged.
				if (ex.Action == ActionOnCatch.propagate) ibis.AddExternalError("IBIPROM", ex.Message);
				throw ex;
			}
		}

		///<summary>
		///Este método bloquea la tabla y por lo tanto el registro a actualizar se le pasa por parámetro la base de datos de la clase y un boleano que pone si exepciona o no si no existe el registro.
		///</summary>
		///<param name="ibis">base de datos del Ibis</param>
		///<param name="bUpdate">si existe y esta bloqueado exepciona</param>
		public LockingResult lockIbis(Ibis ibis, bool bUpdate) {
			// Starts as locked, so only the failure paths below change the result.
			LockingResult ret = LockingResult.bloqueado;
			try {
			   getInstance().beginTransaction();
			   Persistence.Promotora.IbisDataBase ibisDataBase = this.objectToObjectDataBase(ibis);
			   // When Lock succeeds the transaction begun above is left open, so the row lock is
			   // held until the caller commits or rolls back.
			   bool bOk = ibisDataBase.Lock();
			  if (bOk) {
				  ret = LockingResult.bloqueado;
			  } else {
				   // The transaction is rolled back before existsIbis runs, so that existence
				   // check is done outside the failed lock attempt.
				   getInstance().rollbackTransaction();
				   // A lock that fails on an existing row is reported as held by the database; one
				   // that fails on a missing row is reported as an error.
				   if (this.existsIbis(ibis.IBIPROM, ibis.IBICOM, ibis.IBITIPPROD)) ret = LockingResult.bloquedDataBase;
				   else ret = LockingResult.error;
			  }
			   
			} catch (PersistenceException ex) {
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			} catch (OrathorException ex) {
				// La tabla ya está bloqueada
				getInstance().rollbackTransaction();
				// Only an OrathorException whose message carries the Oracle code ORA-00054 becomes
				// a lock-busy result; any other one is wrapped again and rethrown.
				if (ex.Message.Contains("ORA-00054")) {
					ret = LockingResult.bloquedDataBase;
				} else {
					throw new OrathorException(ex.Message, ex);
				}
			} catch (Exception ex) {
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message,ex);
			}
		   return ret;
		}

		///<summary>
		///Este método lee la una tabulada con los registos del table que cumplan las condiciones de la query 
		///</summary>
		/// <param name="searchText">condición a buscar</param>
		/// <param name="rows">número de registros a retornar</param>
		/// <returns>BusinessContainer</returns>
		public BusinessContainer<Ibis> readIbis(string searchText, int rows) {
			try {
				Persistence.Promotora.IbisDataBaseContainer container =
							new Persistence.Promotora.IbisDataBaseContainer(dataBaseAccess);
				// The rows limit and search text go straight to readByDesc; every row found
				// becomes an Ibis object marked persistent.
				container.readByDesc(searchText, rows);
				BusinessContainer<Ibis> list = new BusinessContainer<Ibis>();
				foreach (Persistence.Promotora.IbisDataBase row in container) {
					list.Add(this.objectDataBaseToObject(row));
				}
				return list;
			} catch (PersistenceException ex) {
				throw new OrathorException(ex.Message, ex);
			} catch (Exception ex) {
				throw new OrathorException(ex.Message, ex);
			}
		}

	}
}
