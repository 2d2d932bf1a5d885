/*
 * Implements the opportunity part of the ICore interface for the in-process facade by handing
 * every call to the controller that getCrmOportunidadesController returns and giving back its
 * result unchanged. The calls cover opportunities, their states, four class levels named Clase1 to
 * Clase4, and sub-class tables under Clase1, Clase2 and Clase3. Each of these offers some mix of
 * create, exists, single read, filtered read, count, paginated read, update, write, delete and
 * lock. The facade adds no validation, caching or ordering of its own, so null, empty or
 * out-of-range arguments reach the controller exactly as given. Because the class derives from
 * MarshalByRefObject, callers in another application domain reach it through a proxy, and each
 * call runs where the instance lives.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using VelvoRia.Core;
using VelvoRia.Utils.Enums;
using VelvoRia.Utils;
using VelvoRia.Core.CRM;
using VelvoRia.Core.Contabilidad;
using Google.GData.Client;

namespace VelvoRia.Core.Instances
{
	/// <summary>
	/// LOCAL CoreFacade
	/// </summary>
	/// <remarks>
	/// No code should be added to this class, only implement the ICore interface
	/// </remarks>
	internal partial class LocalCoreFacade : MarshalByRefObject , ICore
	{
		#region ICore Members
		/// <summary>
		/// Tries to lock an opportunity and returns the LockingResult that the controller produces;
		/// the bUpdate flag is passed through unchanged, so its effect on the lock is decided
		/// entirely by the controller.
		/// </summary>
		public VelvoRia.Utils.Enums.LockingResult  lockCrmOportunidades(CrmOportunidades  crmOportunidades,Boolean bUpdate)
		{
			// The controller getter is called again on every facade method rather than read from a
			// field here, so whatever instance the getter hands back at that moment serves the
			// call.
			return getCrmOportunidadesController().lockCrmOportunidades(crmOportunidades,bUpdate);
		}
		/// <summary>
		/// Free-text search over opportunities; the rows value is forwarded as is, so any cap on
		/// the number of returned items is applied by the controller.
		/// </summary>
		public BusinessContainer<CrmOportunidades> readCrmOportunidades(string searchText, int rows)
		{
			return this.getCrmOportunidadesController().readCrmOportunidades(searchText, rows);
		}
		/// <summary>
		/// Takes the same arguments as readCrmOportunidades but reaches a separate controller
		/// query; choosing this method selects the active-version variant, and the facade never
		/// merges the two result sets.
		/// </summary>
		public BusinessContainer<CrmOportunidades> readCrmOportunidadesVersionActivaByFilter(string searchText, int rows)
		{
			return this.getCrmOportunidadesController().readCrmOportunidadesVersionActivaByFilter(searchText, rows);
		}
		/// <summary>
		/// Counts report rows for a list of strings and a list of dates; the same list objects are
		/// handed to the controller, so a caller that pages with ReadCRMInformesOportunidades
		/// should pass identical lists to keep the count and the pages in step.
		/// </summary>
		public int CountCRMInformesOportunidades(List<string> lista, List<DateTime> listaFechas)
		{
			return this.getCrmOportunidadesController().CountCRMInformesOportunidades(lista, listaFechas);
		}
		/// <summary>
		/// Returns a BusinessReadResult rather than the BusinessContainer used by the other reads
		/// in this file, so callers unwrap a different type; begin and end are forwarded without
		/// checks.
		/// </summary>
		public BusinessReadResult<CrmOportunidades> ReadCRMInformesOportunidades(List<string> lista, List<DateTime> listaFechas,int begin, int end)
		{
			return this.getCrmOportunidadesController().ReadCRMInformesOportunidades(lista, listaFechas, begin, end);
		}
		/// <summary>
		/// Lock request for an opportunity state; like the other lock methods here it only relays
		/// the entity and bUpdate and returns the controller's LockingResult.
		/// </summary>
		public VelvoRia.Utils.Enums.LockingResult  lockCrmOportunidadesEstados(CrmOportunidadesEstados crmOportunidadesEstados, Boolean bUpdate)
		{
			return getCrmOportunidadesController().lockCrmOportunidadesEstados(crmOportunidadesEstados,bUpdate);
		}
		/// <summary>
		/// Returns whatever state object the controller builds; the entity goes back to the
		/// controller through writeCrmOportunidadesEstados or updateCrmOportunidadesEstados, which
		/// are separate calls.
		/// </summary>
		public CrmOportunidadesEstados createCrmOportunidadesEstados()
		{
			return getCrmOportunidadesController().createCrmOportunidadesEstados();
		}
		/// <summary>
		/// Both the numeric id and the name are forwarded; how they are combined in the existence
		/// test is up to the controller.
		/// </summary>
		public Boolean existsCrmOportunidadesEstados(long idOportunidadEstado, string nombre)
		{
			return getCrmOportunidadesController().existsCrmOportunidadesEstados(idOportunidadEstado, nombre);
		}
		/// <summary>
		/// The lower-case facade name forwards to the controller's upper-case
		/// ReadCrmOportunidadesEstadosByCodeDesc, and it looks up by a string code, unlike
		/// readCrmOportunidadesEstados below which takes a long id.
		/// </summary>
		public CrmOportunidadesEstados readCrmOportunidadesEstadosByCodeDesc(string code, string description)
		{
			return getCrmOportunidadesController().ReadCrmOportunidadesEstadosByCodeDesc(code, description);
		}
		public CrmOportunidadesEstados readCrmOportunidadesEstados(long idOportunidadEstado)
		{
			return getCrmOportunidadesController().readCrmOportunidadesEstados(idOportunidadEstado);
		}
		/// <summary>
		/// Pairs with readCrmOportunidadesEstadosByFilterAndEstadoPagination: passing the same
		/// searchText and activo to both keeps the total from this count consistent with the pages
		/// read.
		/// </summary>
		public int countCrmOportunidadesEstadosByFilterAndEstado(string searchText, bool activo)
		{
			return this.getCrmOportunidadesController().CountCrmOportunidadesEstadosByFilterAndEstado(searchText, activo);
		}
		public BusinessContainer<CrmOportunidadesEstados> readCrmOportunidadesEstadosByFilterAndEstadoPagination(string searchText, bool activo, int begin, int end)
		{
			return this.getCrmOportunidadesController().readCrmOportunidadesEstadosByFilterAndEstadoPagination(searchText, activo, begin, end);
		}
		/// <summary>
		/// Count without the activo flag; it matches readCrmOportunidadesEstadosByFilterPagination,
		/// not the estado-filtered pagination above.
		/// </summary>
		public int countCrmOportunidadesEstadosByFilter(string searchText)
		{
			return this.getCrmOportunidadesController().countCrmOportunidadesEstadosByFilter(searchText);
		}
		public BusinessContainer<CrmOportunidadesEstados> readCrmOportunidadesEstadosByFilterPagination(string searchText, int begin, int end)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesEstadosByFilterPagination(searchText, begin, end);
		}
		/// <summary>
		/// Update and write below reach two distinct controller methods; the facade does not choose
		/// between them, so the caller decides which operation applies to the entity.
		/// </summary>
		public void updateCrmOportunidadesEstados(CrmOportunidadesEstados crmOportunidadesEstados)
		{
			this.getCrmOportunidadesController().updateCrmOportunidadesEstados(crmOportunidadesEstados);
		}
		public void writeCrmOportunidadesEstados(CrmOportunidadesEstados crmOportunidadesEstados)
		{
			this.getCrmOportunidadesController().writeCrmOportunidadesEstados(crmOportunidadesEstados);
		}
		/// <summary>
		/// Two delete overloads, by id and name or by entity; C# picks one from the argument types
		/// at compile time and each forwards to the controller overload of the same shape.
		/// </summary>
		public void deleteCrmOportunidadesEstados(long idOportunidadEstado, string nombre)
		{
			this.getCrmOportunidadesController().deleteCrmOportunidadesEstados(idOportunidadEstado, nombre);
		}
		public void deleteCrmOportunidadesEstados(CrmOportunidadesEstados crmOportunidadesEstados)
		{
			this.getCrmOportunidadesController().deleteCrmOportunidadesEstados(crmOportunidadesEstados);
		}
		/// <summary>
		/// Filtered read with a row count, the same pattern as readCrmOportunidades but returning
		/// state entities.
		/// </summary>
		public BusinessContainer<VelvoRia.Core.CRM.CrmOportunidadesEstados> readCrmOportunidadesEstadosByFilter(string searchText, int rows)
		{
			return this.getCrmOportunidadesController().readCrmOportunidadesEstadosByFilter(searchText, rows);
		}
		/// <summary>
		/// The Clase1 level starts here; count and paginated read take the same searchText and
		/// activo and should be called with matching values.
		/// </summary>
		public int countOportunidadesClase1ByFiltroAndEstado(string searchText, bool activo)
		{
			return this.getCrmOportunidadesController().CountOportunidadesClase1ByFiltroAndEstado(searchText, activo);
		}
		public BusinessContainer<CrmOportunidadesClase1> ReadCrmOportunidadesClase1Pagination(string searchText, bool activo, int begin, int end)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase1Pagination(searchText, activo, begin, end);
		}
		/// <summary>
		/// Takes no arguments, so the controller alone defines which Clase1 entries count as
		/// active.
		/// </summary>
		public BusinessContainer<CrmOportunidadesClase1> readCrmOportunidadesClase1Activos()
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase1Activos();
		}
		/// <summary>
		/// One of three readCrmOportunidadesClase1 overloads, each reaching a different controller
		/// method: readCrmOportunidadesClase1(5) goes to ReadCrmOportunidadesClase1(5),
		/// readCrmOportunidadesClase1(5, name) to readCrmOportunidadesClase1(5, name), and a
		/// (string, int) call to the filtered read.
		/// </summary>
		public CrmOportunidadesClase1 readCrmOportunidadesClase1(long codigo)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase1(codigo);
		}
		/// <summary>
		/// Looks up by a string code and description, while the overload above takes the code as a
		/// long; both reach different controller methods.
		/// </summary>
		public CrmOportunidadesClase1 ReadCrmOportunidadesClase1ByCodDesc(string codigo, string descripcion)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase1ByCodDesc(codigo, descripcion);
		}
		public CrmOportunidadesClase1 createCrmOportunidadesClase1()
		{
			return getCrmOportunidadesController().createCrmOportunidadesClase1();
		}
		public Boolean existsCrmOportunidadesClase1(long idOportunidadClase1, string nombre)
		{
			return getCrmOportunidadesController().existsCrmOportunidadesClase1(idOportunidadClase1, nombre);
		}
		public CrmOportunidadesClase1 readCrmOportunidadesClase1(long idOportunidadClase1, string nombre)
		{
			return getCrmOportunidadesController().readCrmOportunidadesClase1(idOportunidadClase1, nombre);
		}
		public int countCrmOportunidadesClase1ByFilter(string searchText)
		{
			return this.getCrmOportunidadesController().countCrmOportunidadesClase1ByFilter(searchText);
		}
		public BusinessContainer<CrmOportunidadesClase1> readCrmOportunidadesClase1ByFilterPagination(string searchText, int begin, int end)
		{
			return this.getCrmOportunidadesController().readCrmOportunidadesClase1ByFilterPagination(searchText, begin, end);
		}
		public void updateCrmOportunidadesClase1(CrmOportunidadesClase1 crmOportunidadesClase1)
		{
			this.getCrmOportunidadesController().updateCrmOportunidadesClase1(crmOportunidadesClase1);
		}
		public void writeCrmOportunidadesClase1(CrmOportunidadesClase1 crmOportunidadesClase1)
		{
			this.getCrmOportunidadesController().writeCrmOportunidadesClase1(crmOportunidadesClase1);
		}
		public void deleteCrmOportunidadesClase1(long idOportunidadClase1, string nombre)
		{
			this.getCrmOportunidadesController().deleteCrmOportunidadesClase1(idOportunidadClase1, nombre);
		}
		public void deleteCrmOportunidadesClase1(CrmOportunidadesClase1 crmOportunidadesClase1)
		{
			this.getCrmOportunidadesController().deleteCrmOportunidadesClase1(crmOportunidadesClase1);
		}
		/// <summary>
		/// Relays a lock request on a Clase1 entity; the LockingResult comes straight from the
		/// controller.
		/// </summary>
		public VelvoRia.Utils.Enums.LockingResult  lockCrmOportunidadesClase1(CrmOportunidadesClase1 crmOportunidadesClase1, Boolean bUpdate)
		{
			return getCrmOportunidadesController().lockCrmOportunidadesClase1(crmOportunidadesClase1,bUpdate);
		}
		/// <summary>
		/// The (string, int) overload: a call such as readCrmOportunidadesClase1(text, 10) binds
		/// here because the first argument is a string, and 10 is forwarded as the row count.
		/// </summary>
		public BusinessContainer<VelvoRia.Core.CRM.CrmOportunidadesClase1> readCrmOportunidadesClase1(string searchText, int rows)
		{
			return this.getCrmOportunidadesController().readCrmOportunidadesClase1(searchText, rows);
		}
		/// <summary>
		/// Sub-class queries take the parent clase as an Int64 as well as the text and activo
		/// filter, so results are scoped to one Clase1 entry.
		/// </summary>
		public int CountOportunidadesClase1SubByFiltroAndEstado(string searchText, Int64 clase, bool activo)
		{
			return this.getCrmOportunidadesController().CountOportunidadesClase1SubByFiltroAndEstado(searchText, clase, activo);
		}
		public BusinessContainer<CrmOportunidadesClase1Sub> ReadCrmOportunidadesClase1SubPagination(string searchText, Int64 clase, bool activo, int begin, int end)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase1SubPagination(searchText, clase, activo, begin, end);
		}
		/// <summary>
		/// Active sub-classes for a single parent clase; the parent value is forwarded without
		/// checking that it exists.
		/// </summary>
		public BusinessContainer<CrmOportunidadesClase1Sub> ReadCrmOportunidadesClase1SubActivos(Int64 clase)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase1SubActivos(clase);
		}
		/// <summary>
		/// This method and readCrmOportunidadesClase1Sub(long, long) below have the same parameter
		/// types, since Int64 and long are one type, and differ only in the case of the first
		/// letter; C# treats them as two members that reach different controller methods.
		/// </summary>
		public CrmOportunidadesClase1Sub ReadCrmOportunidadesClase1Sub(Int64 codigoClase, Int64 codigo)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase1Sub(codigoClase, codigo);
		}
		public CrmOportunidadesClase1Sub createCrmOportunidadesClase1Sub()
		{
			return getCrmOportunidadesController().createCrmOportunidadesClase1Sub();
		}
		/// <summary>
		/// Existence is tested by the pair of parent class and sub-class values, which together
		/// identify a sub-class entry.
		/// </summary>
		public Boolean existsCrmOportunidadesClase1Sub(long clase1, long subClase1)
		{
			return getCrmOportunidadesController().existsCrmOportunidadesClase1Sub(clase1, subClase1);
		}
		public CrmOportunidadesClase1Sub readCrmOportunidadesClase1Sub(long clase1, long subClase1)
		{
			return getCrmOportunidadesController().readCrmOportunidadesClase1Sub(clase1, subClase1);
		}
		public int countCrmOportunidadesClase1SubByFilter(string searchText)
		{
			return this.getCrmOportunidadesController().countCrmOportunidadesClase1SubByFilter(searchText);
		}
		public BusinessContainer<CrmOportunidadesClase1Sub> readCrmOportunidadesClase1SubByFilterPagination(string searchText, int begin, int end)
		{
			return this.getCrmOportunidadesController().readCrmOportunidadesClase1SubByFilterPagination(searchText, begin, end);
		}
		public void updateCrmOportunidadesClase1Sub(CrmOportunidadesClase1Sub crmOportunidadesClase1Sub)
		{
			this.getCrmOportunidadesController().updateCrmOportunidadesClase1Sub(crmOportunidadesClase1Sub);
		}
		public void writeCrmOportunidadesClase1Sub(CrmOportunidadesClase1Sub crmOportunidadesClase1Sub)
		{
			this.getCrmOportunidadesController().writeCrmOportunidadesClase1Sub(crmOportunidadesClase1Sub);
		}
		/// <summary>
		/// Deletes by the same two-part key used by exists and read; the entity overload below
		/// forwards the object instead.
		/// </summary>
		public void deleteCrmOportunidadesClase1Sub(long clase1, long subClase1)
		{
			this.getCrmOportunidadesController().deleteCrmOportunidadesClase1Sub(clase1, subClase1);
		}
		public void deleteCrmOportunidadesClase1Sub(CrmOportunidadesClase1Sub crmOportunidadesClase1Sub)
		{
			this.getCrmOportunidadesController().deleteCrmOportunidadesClase1Sub(crmOportunidadesClase1Sub);
		}
		public VelvoRia.Utils.Enums.LockingResult  lockCrmOportunidadesClase1Sub(CrmOportunidadesClase1Sub crmOportunidadesClase1Sub, Boolean bUpdate)
		{
			return getCrmOportunidadesController().lockCrmOportunidadesClase1Sub(crmOportunidadesClase1Sub,bUpdate);
		}
		/// <summary>
		/// Filtered read of Clase1 sub-classes with a row count, the (string, int) overload of
		/// readCrmOportunidadesClase1Sub.
		/// </summary>
		public BusinessContainer<VelvoRia.Core.CRM.CrmOportunidadesClase1Sub> readCrmOportunidadesClase1Sub(string searchText, int rows)
		{
			return this.getCrmOportunidadesController().readCrmOportunidadesClase1Sub(searchText, rows);
		}
		/// <summary>
		/// The Clase2 level repeats the Clase1 set with Clase2 types, but its pagination method
		/// here is named readCrmOportunidadesClase2Pagination in lower case, while the Clase1 one
		/// is ReadCrmOportunidadesClase1Pagination.
		/// </summary>
		public int countOportunidadesClase2ByFiltroAndEstado(string searchText, bool activo)
		{
			return this.getCrmOportunidadesController().CountOportunidadesClase2ByFiltroAndEstado(searchText, activo);
		}
		public BusinessContainer<CrmOportunidadesClase2> readCrmOportunidadesClase2Pagination(string searchText, bool activo, int begin, int end)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase2Pagination(searchText, activo, begin, end);
		}
		public BusinessContainer<CrmOportunidadesClase2> readCrmOportunidadesClase2Activos()
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase2Activos();
		}
		public CrmOportunidadesClase2 readCrmOportunidadesClase2(long codigo)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase2(codigo);
		}
		public CrmOportunidadesClase2 ReadCrmOportunidadesClase2ByCodDesc(string codigo, string descripcion)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase2ByCodDesc(codigo, descripcion);
		}
		public CrmOportunidadesClase2 createCrmOportunidadesClase2()
		{
			return getCrmOportunidadesController().createCrmOportunidadesClase2();
		}
		public Boolean existsCrmOportunidadesClase2(long idOportunidadClase2, string nombre)
		{
			return getCrmOportunidadesController().existsCrmOportunidadesClase2(idOportunidadClase2, nombre);
		}
		public CrmOportunidadesClase2 readCrmOportunidadesClase2(long idOportunidadClase2, string nombre)
		{
			return getCrmOportunidadesController().readCrmOportunidadesClase2(idOportunidadClase2, nombre);
		}
		public int countCrmOportunidadesClase2ByFilter(string searchText)
		{
			return this.getCrmOportunidadesController().countCrmOportunidadesClase2ByFilter(searchText);
		}
		public BusinessContainer<CrmOportunidadesClase2> readCrmOportunidadesClase2ByFilterPagination(string searchText, int begin, int end)
		{
			return this.getCrmOportunidadesController().readCrmOportunidadesClase2ByFilterPagination(searchText, begin, end);
		}
		public void updateCrmOportunidadesClase2(CrmOportunidadesClase2 crmOportunidadesClase2)
		{
			this.getCrmOportunidadesController().updateCrmOportunidadesClase2(crmOportunidadesClase2);
		}
		public void writeCrmOportunidadesClase2(CrmOportunidadesClase2 crmOportunidadesClase2)
		{
			this.getCrmOportunidadesController().writeCrmOportunidadesClase2(crmOportunidadesClase2);
		}
		public void deleteCrmOportunidadesClase2(long idOportunidadClase2, string nombre)
		{
			this.getCrmOportunidadesController().deleteCrmOportunidadesClase2(idOportunidadClase2, nombre);
		}
		public void deleteCrmOportunidadesClase2(CrmOportunidadesClase2 crmOportunidadesClase2)
		{
			this.getCrmOportunidadesController().deleteCrmOportunidadesClase2(crmOportunidadesClase2);
		}
		public VelvoRia.Utils.Enums.LockingResult  lockCrmOportunidadesClase2(CrmOportunidadesClase2 crmOportunidadesClase2, Boolean bUpdate)
		{
			return getCrmOportunidadesController().lockCrmOportunidadesClase2(crmOportunidadesClase2,bUpdate);
		}
		public BusinessContainer<VelvoRia.Core.CRM.CrmOportunidadesClase2> readCrmOportunidadesClase2(string searchText, int rows)
		{
			return this.getCrmOportunidadesController().readCrmOportunidadesClase2(searchText, rows);
		}
		/// <summary>
		/// Clase2 sub-classes follow the Clase1 sub-class pattern: queries are scoped by the parent
		/// clase value, and entries are keyed by the parent and sub-class pair.
		/// </summary>
		public int CountOportunidadesClase2SubByFiltroAndEstado(string searchText, Int64 clase, bool activo)
		{
			return this.getCrmOportunidadesController().CountOportunidadesClase2SubByFiltroAndEstado(searchText, clase, activo);
		}
		public BusinessContainer<CrmOportunidadesClase2Sub> ReadCrmOportunidadesClase2SubPagination(string searchText, Int64 clase, bool activo, int begin, int end)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase2SubPagination(searchText, clase, activo, begin, end);
		}
		public BusinessContainer<CrmOportunidadesClase2Sub> ReadCrmOportunidadesClase2SubActivos(Int64 clase)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase2SubActivos(clase);
		}
		/// <summary>
		/// As with Clase1, this upper-case read and readCrmOportunidadesClase2Sub(long, long)
		/// differ only in letter case and reach separate controller methods.
		/// </summary>
		public CrmOportunidadesClase2Sub ReadCrmOportunidadesClase2Sub(Int64 codigoClase, Int64 codigo)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase2Sub(codigoClase, codigo);
		}
		public CrmOportunidadesClase2Sub createCrmOportunidadesClase2Sub()
		{
			return getCrmOportunidadesController().createCrmOportunidadesClase2Sub();
		}
		public Boolean existsCrmOportunidadesClase2Sub(long clase2, long subClase2)
		{
			return getCrmOportunidadesController().existsCrmOportunidadesClase2Sub(clase2, subClase2);
		}
		public CrmOportunidadesClase2Sub readCrmOportunidadesClase2Sub(long clase2, long subClase2)
		{
			return getCrmOportunidadesController().readCrmOportunidadesClase2Sub(clase2, subClase2);
		}
		public int countCrmOportunidadesClase2SubByFilter(string searchText)
		{
			return this.getCrmOportunidadesController().countCrmOportunidadesClase2SubByFilter(searchText);
		}
		public BusinessContainer<CrmOportunidadesClase2Sub> readCrmOportunidadesClase2SubByFilterPagination(string searchText, int begin, int end)
		{
			return this.getCrmOportunidadesController().readCrmOportunidadesClase2SubByFilterPagination(searchText, begin, end);
		}
		public void updateCrmOportunidadesClase2Sub(CrmOportunidadesClase2Sub crmOportunidadesClase2Sub)
		{
			this.getCrmOportunidadesController().updateCrmOportunidadesClase2Sub(crmOportunidadesClase2Sub);
		}
		public void writeCrmOportunidadesClase2Sub(CrmOportunidadesClase2Sub crmOportunidadesClase2Sub)
		{
			this.getCrmOportunidadesController().writeCrmOportunidadesClase2Sub(crmOportunidadesClase2Sub);
		}
		public void deleteCrmOportunidadesClase2Sub(long clase2, long subClase2)
		{
			this.getCrmOportunidadesController().deleteCrmOportunidadesClase2Sub(clase2, subClase2);
		}
		public void deleteCrmOportunidadesClase2Sub(CrmOportunidadesClase2Sub crmOportunidadesClase2Sub)
		{
			this.getCrmOportunidadesController().deleteCrmOportunidadesClase2Sub(crmOportunidadesClase2Sub);
		}
		/// <summary>
		/// Lock request for a Clase2 sub-class, relayed with bUpdate unchanged.
		/// </summary>
		public VelvoRia.Utils.Enums.LockingResult  lockCrmOportunidadesClase2Sub(CrmOportunidadesClase2Sub crmOportunidadesClase2Sub, Boolean bUpdate)
		{
			return getCrmOportunidadesController().lockCrmOportunidadesClase2Sub(crmOportunidadesClase2Sub,bUpdate);
		}
		public BusinessContainer<VelvoRia.Core.CRM.CrmOportunidadesClase2Sub> readCrmOportunidadesClase2Sub(string searchText, int rows)
		{
			return this.getCrmOportunidadesController().readCrmOportunidadesClase2Sub(searchText, rows);
		}
		/// <summary>
		/// The Clase3 level repeats the same forwarding set, including the three
		/// readCrmOportunidadesClase3 overloads that bind by argument types.
		/// </summary>
		public int countOportunidadesClase3ByFiltroAndEstado(string searchText, bool activo)
		{
			return this.getCrmOportunidadesController().CountOportunidadesClase3ByFiltroAndEstado(searchText, activo);
		}
		public BusinessContainer<CrmOportunidadesClase3> readCrmOportunidadesClase3Pagination(string searchText, bool activo, int begin, int end)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase3Pagination(searchText, activo, begin, end);
		}
		public BusinessContainer<CrmOportunidadesClase3> readCrmOportunidadesClase3Activos()
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase3Activos();
		}
		public CrmOportunidadesClase3 readCrmOportunidadesClase3(long codigo)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase3(codigo);
		}
		public CrmOportunidadesClase3 ReadCrmOportunidadesClase3ByCodDesc(string codigo, string descripcion)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase3ByCodDesc(codigo, descripcion);
		}
		public CrmOportunidadesClase3 createCrmOportunidadesClase3()
		{
			return getCrmOportunidadesController().createCrmOportunidadesClase3();
		}
		public Boolean existsCrmOportunidadesClase3(long idOportunidadClase3, string nombre)
		{
			return getCrmOportunidadesController().existsCrmOportunidadesClase3(idOportunidadClase3, nombre);
		}
		public CrmOportunidadesClase3 readCrmOportunidadesClase3(long idOportunidadClase3, string nombre)
		{
			return getCrmOportunidadesController().readCrmOportunidadesClase3(idOportunidadClase3, nombre);
		}
		public int countCrmOportunidadesClase3ByFilter(string searchText)
		{
			return this.getCrmOportunidadesController().countCrmOportunidadesClase3ByFilter(searchText);
		}
		public BusinessContainer<CrmOportunidadesClase3> readCrmOportunidadesClase3ByFilterPagination(string searchText, int begin, int end)
		{
			return this.getCrmOportunidadesController().readCrmOportunidadesClase3ByFilterPagination(searchText, begin, end);
		}
		public void updateCrmOportunidadesClase3(CrmOportunidadesClase3 crmOportunidadesClase3)
		{
			this.getCrmOportunidadesController().updateCrmOportunidadesClase3(crmOportunidadesClase3);
		}
		public void writeCrmOportunidadesClase3(CrmOportunidadesClase3 crmOportunidadesClase3)
		{
			this.getCrmOportunidadesController().writeCrmOportunidadesClase3(crmOportunidadesClase3);
		}
		public void deleteCrmOportunidadesClase3(long idOportunidadClase3, string nombre)
		{
			this.getCrmOportunidadesController().deleteCrmOportunidadesClase3(idOportunidadClase3, nombre);
		}
		public void deleteCrmOportunidadesClase3(CrmOportunidadesClase3 crmOportunidadesClase3)
		{
			this.getCrmOportunidadesController().deleteCrmOportunidadesClase3(crmOportunidadesClase3);
		}
		public VelvoRia.Utils.Enums.LockingResult  lockCrmOportunidadesClase3(CrmOportunidadesClase3 crmOportunidadesClase3, Boolean bUpdate)
		{
			return getCrmOportunidadesController().lockCrmOportunidadesClase3(crmOportunidadesClase3,bUpdate);
		}
		public BusinessContainer<VelvoRia.Core.CRM.CrmOportunidadesClase3> readCrmOportunidadesClase3(string searchText, int rows)
		{
			return this.getCrmOportunidadesController().readCrmOportunidadesClase3(searchText, rows);
		}
		/// <summary>
		/// Clase3 sub-class queries, again scoped by the parent clase and filtered by text and
		/// activo.
		/// </summary>
		public int CountOportunidadesClase3SubByFiltroAndEstado(string searchText, Int64 clase, bool activo)
		{
			return this.getCrmOportunidadesController().CountOportunidadesClase3SubByFiltroAndEstado(searchText, clase, activo);
		}
		public BusinessContainer<CrmOportunidadesClase3Sub> ReadCrmOportunidadesClase3SubPagination(string searchText, Int64 clase, bool activo, int begin, int end)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase3SubPagination(searchText, clase, activo, begin, end);
		}
		public BusinessContainer<CrmOportunidadesClase3Sub> ReadCrmOportunidadesClase3SubActivos(Int64 clase)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase3SubActivos(clase);
		}
		/// <summary>
		/// Upper-case twin of readCrmOportunidadesClase3Sub(long, long); the two names reach
		/// different controller methods.
		/// </summary>
		public CrmOportunidadesClase3Sub ReadCrmOportunidadesClase3Sub(Int64 codigoClase, Int64 codigo)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase3Sub(codigoClase, codigo);
		}
		public CrmOportunidadesClase3Sub createCrmOportunidadesClase3Sub()
		{
			return getCrmOportunidadesController().createCrmOportunidadesClase3Sub();
		}
		public Boolean existsCrmOportunidadesClase3Sub(long clase3, long subClase3)
		{
			return getCrmOportunidadesController().existsCrmOportunidadesClase3Sub(clase3, subClase3);
		}
		public CrmOportunidadesClase3Sub readCrmOportunidadesClase3Sub(long clase3, long subClase3)
		{
			return getCrmOportunidadesController().readCrmOportunidadesClase3Sub(clase3, subClase3);
		}
		public int countCrmOportunidadesClase3SubByFilter(string searchText)
		{
			return this.getCrmOportunidadesController().countCrmOportunidadesClase3SubByFilter(searchText);
		}
		public BusinessContainer<CrmOportunidadesClase3Sub> readCrmOportunidadesClase3SubByFilterPagination(string searchText, int begin, int end)
		{
			return this.getCrmOportunidadesController().readCrmOportunidadesClase3SubByFilterPagination(searchText, begin, end);
		}
		public void updateCrmOportunidadesClase3Sub(CrmOportunidadesClase3Sub crmOportunidadesClase3Sub)
		{
			this.getCrmOportunidadesController().updateCrmOportunidadesClase3Sub(crmOportunidadesClase3Sub);
		}
		public void writeCrmOportunidadesClase3Sub(CrmOportunidadesClase3Sub crmOportunidadesClase3Sub)
		{
			this.getCrmOportunidadesController().writeCrmOportunidadesClase3Sub(crmOportunidadesClase3Sub);
		}
		public void deleteCrmOportunidadesClase3Sub(long clase3, long subClase3)
		{
			this.getCrmOportunidadesController().deleteCrmOportunidadesClase3Sub(clase3, subClase3);
		}
		public void deleteCrmOportunidadesClase3Sub(CrmOportunidadesClase3Sub crmOportunidadesClase3Sub)
		{
			this.getCrmOportunidadesController().deleteCrmOportunidadesClase3Sub(crmOportunidadesClase3Sub);
		}
		/// <summary>
		/// Lock request for a Clase3 sub-class; the LockingResult is returned unmodified.
		/// </summary>
		public VelvoRia.Utils.Enums.LockingResult  lockCrmOportunidadesClase3Sub(CrmOportunidadesClase3Sub crmOportunidadesClase3Sub, Boolean bUpdate)
		{
			return getCrmOportunidadesController().lockCrmOportunidadesClase3Sub(crmOportunidadesClase3Sub,bUpdate);
		}
		public BusinessContainer<VelvoRia.Core.CRM.CrmOportunidadesClase3Sub> readCrmOportunidadesClase3Sub(string searchText, int rows)
		{
			return this.getCrmOportunidadesController().readCrmOportunidadesClase3Sub(searchText, rows);
		}
		/// <summary>
		/// The Clase4 level in this file has count, pagination, active list, reads, create, exists,
		/// update, write and delete, but no lock method, no (string, int) read and no sub-class
		/// operations.
		/// </summary>
		public int countOportunidadesClase4ByFiltroAndEstado(string searchText, bool activo)
		{
			return this.getCrmOportunidadesController().CountOportunidadesClase4ByFiltroAndEstado(searchText, activo);
		}
		public BusinessContainer<CrmOportunidadesClase4> readCrmOportunidadesClase4Pagination(string searchText, bool activo, int begin, int end)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase4Pagination(searchText, activo, begin, end);
		}
		public BusinessContainer<CrmOportunidadesClase4> readCrmOportunidadesClase4Activos()
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase4Activos();
		}
		/// <summary>
		/// Reads by a long code through the controller's ReadCrmOportunidadesClase4; the (long,
		/// string) overload further down reaches readCrmOportunidadesClase4 instead.
		/// </summary>
		public CrmOportunidadesClase4 readCrmOportunidadesClase4(long codigo)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase4(codigo);
		}
		public CrmOportunidadesClase4 ReadCrmOportunidadesClase4ByCodDesc(string codigo, string descripcion)
		{
			return this.getCrmOportunidadesController().ReadCrmOportunidadesClase4ByCodDesc(codigo, descripcion);
		}
		public CrmOportunidadesClase4 createCrmOportunidadesClase4()
		{
			return getCrmOportunidadesController().createCrmOportunidadesClase4();
		}
		public Boolean existsCrmOportunidadesClase4(long idOportunidadClase4, string nombre)
		{
			return getCrmOportunidadesController().existsCrmOportunidadesClase4(idOportunidadClase4, nombre);
		}
		public CrmOportunidadesClase4 readCrmOportunidadesClase4(long idOportunidadClase4, string nombre)
		{
			return getCrmOportunidadesController().readCrmOportunidadesClase4(idOportunidadClase4, nombre);
		}
		public int countCrmOportunidadesClase4ByFilter(string searchText)
		{
			return this.getCrmOportunidadesController().countCrmOportunidadesClase4ByFilter(searchText);
		}
		public BusinessContainer<CrmOportunidadesClase4> readCrmOportunidadesClase4ByFilterPagination(string searchText, int begin, int end)
		{
			return this.getCrmOportunidadesController().readCrmOportunidadesClase4ByFilterPagination(searchText, begin, end);
		}
		/// <summary>
		/// Update and write for Clase4 forward to separate controller methods, as at the other
		/// levels.
		/// </summary>
		public void updateCrmOportunidadesClase4(CrmOportunidadesClase4 crmOportunidadesClase4)
		{
			this.getCrmOportunidadesController().updateCrmOportunidadesClase4(crmOportunidadesClase4);
		}
		public void writeCrmOportunidadesClase4(CrmOportunidadesClase4 crmOportunidadesClase4)
		{
			this.getCrmOportunidadesController().writeCrmOportunidadesClase4(crmOportunidadesClase4);
		}
		/// <summary>
		/// Delete by id and name or by entity; these are the last members of this part of ICore.
		/// </summary>
		public void deleteCrmOportunidadesClase4(long idOportunidadClase4, string nombre)
		{
			this.getCrmOportunidadesController().deleteCrmOportunidadesClase4(idOportunidadClase4, nombre);
		}
		public void deleteCrmOportunidadesClase4(CrmOportunidadesClase4 crmOportunidadesClase4)
		{
			this.getCrmOportunidadesController().deleteCrmOportunidadesClase4(crmOportunidadesClase4);
		}
		#endregion // ICore Members
	}
}
