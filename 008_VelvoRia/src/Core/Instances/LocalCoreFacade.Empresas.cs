/*
 * Exposes postal-code, branch, direct-debit, company, company-file and language operations of the
 * core facade, almost all by forwarding their arguments unchanged to a controller and returning
 * its result. Controllers are created on first request and cached in controllersInstances under a
 * string key, each built from the facade's shared dataBaseAccess and commonAttributes, so later
 * calls on the same facade reuse one controller instance per key and share whatever state it
 * holds. Related-language and marketing-text operations go through the same language controller as
 * the general language ones. One direct-debit check bypasses the controllers, queries a
 * persistence object directly and wraps every failure in a single exception type.
 */
namespace VelvoRia.Core.Instances
{
	using System;
	using System.Collections.Generic;
    using System.Collections;
    
    using VelvoRia.Utils;
    using VelvoRia.Utils.Enums;
	using VelvoRia.Persistence;
    using VelvoRia.Persistence.Access;    
    using VelvoRia.Persistence.Comunes;
	using VelvoRia.Core.Comunes;
	using VelvoRia.Core.Util.Comunes;

	internal partial class LocalCoreFacade : System.MarshalByRefObject, ICore, System.IDisposable
	{			
        // --- CodigoPostal
		/// <summary>
		/// Leer CodigoPostal por id.
		/// </summary>
		public CodigoPostal readCodigoPostal(long id)
		{
			// The long parameter sets this overload apart from the string one below: an int
			// argument binds here by implicit widening, while a string argument binds to the
			// lookup by code.
			return this.getCodigoPostalController().readCodigoPostal(id);
		}

		/// <summary>
		/// Leer CodigoPostal por su codigo postal(el de España)
		/// </summary>
		public CodigoPostal readCodigoPostal(string codigoApostal)
		{
			// Passing the value as a string selects this overload, and the text goes to the
			// controller unchanged, with no trimming or format check here.
			return this.getCodigoPostalController().readCodigoPostal(codigoApostal);
		}

		public string[][] getCodigoPostalByDesc(string searchText, int rows)
		{
			// Results come back as a jagged array of string rows built by the controller; rows is
			// forwarded untouched and nothing here reshapes the array.
			return this.getCodigoPostalController().getCodigoPostalByDesc(searchText,rows);
		}

		public string[][] getCodigoPostalByFilter(string searchText, int rows)
		{
			return this.getCodigoPostalController().getCodigoPostalByFilter(searchText,rows);
		}

		/// <summary>
		/// scodpostal comes before searchText, and both are strings, so swapping them at a call
		/// site still compiles but changes the query.
		/// </summary>
		public string[][] getCodigoPostalByFilter(string scodpostal, string searchText, int rows)
		{
			return this.getCodigoPostalController().getCodigoPostalByFilter(scodpostal,searchText,rows);
		}

		public void updateCodigoPostal(CodigoPostal codigoPostal)
		{
			this.getCodigoPostalController().updateCodigoPostal(codigoPostal);
		}

		public void writeCodigoPostal(CodigoPostal codigoPostal)
		{
			this.getCodigoPostalController().writeCodigoPostal(codigoPostal);
		}

		public void deleteCodigoPostal(long id)
		{
			this.getCodigoPostalController().deleteCodigoPostal(id);
		}

		public void deleteCodigoPostal(CodigoPostal codigoPostal)
		{
			this.getCodigoPostalController().deleteCodigoPostal(codigoPostal);
		}

		public int getCodigoPostalSec()
		{
			// Returns the controller's int as is; nothing here caches or adjusts it between calls.
			return this.getCodigoPostalController().getCodigoPostalSec();
		}

		public int getCodigoPostalCount(string codigoApostal)
		{
			return this.getCodigoPostalController().getCodigoPostalCount(codigoApostal);
		}
		
		/// <summary>
		/// bUpdate and the resulting LockingResult both pass straight through, so whatever outcome
		/// the controller reports reaches the caller without interpretation here.
		/// </summary>
		public LockingResult lockCodigoPostal(CodigoPostal codigoPostal, bool bUpdate)
		{
			return this.getCodigoPostalController().lockCodigoPostal(codigoPostal, bUpdate);
		}

		public BusinessContainer<CodigoPostal> readCodigoPostal(string searchText, int rows)
		{
			// Shares its name with the id and code lookups; the extra int parameter selects this
			// overload, which returns a container of matches instead of a single record.
			return getCodigoPostalController().readCodigoPostal(searchText, rows);
		}

		public BusinessContainer<CodigoPostal> readCodigoPostalProvincia(long provincia, string filter, int rows)
		{
			return getCodigoPostalController().readCodigoPostalProvincia(provincia, filter, rows);
		}

		public string[][] getKeysCodigoPostal()
		{
			return getCodigoPostalController().getKeysCodigoPostal();
		}

		public BusinessContainer<CodigoPostal> readCodigoPostalPagination(long provincia, string searchText, int begin, int end)
		{
			// provincia and searchText match the first two parameters of countCodigoPostal, so a
			// caller can count with the same filter and then fetch slices by begin and end, which
			// are forwarded untouched.
			return getCodigoPostalController().readCodigoPostalPagination(provincia, searchText,begin,end);
		}

		public int countCodigoPostal(long provincia, string searchText)
		{
			return getCodigoPostalController().countCodigoPostal(provincia, searchText);
		}

		public long getDefaultCodPostal(string typeName)
		{
			// The id returned for typeName is chosen entirely by the controller.
			return getCodigoPostalController().getDefaultCodPostal(typeName);
		}

		public CodigoPostalInfo readCodigoPostalInfo(string tipo, string code)
		{
			return getCodigoPostalController().readCodigoPostalInfo(tipo, code);
		}

		public BusinessContainer<CodigoPostalInfo> readCodigosPostalesInfo(string tipo, string pais, long provincia, string searchText, int rows)
		{
			return getCodigoPostalController().readCodigosPostalesInfo(tipo, pais, provincia, searchText, rows);
		}

		public int CountCodigosPostalesInfoPaginacion(string tipo, string pais, long provincia, string searchText)
		{
			// Takes the same four filter arguments, in the same order, as
			// ReadCodigosPostalesInfoPaginacion below, so a count and a page can be computed from
			// one filter.
			return getCodigoPostalController().CountCodigosPostalesInfoPaginacion(tipo, pais, provincia, searchText);
		}

		public BusinessContainer<CodigoPostalInfo> ReadCodigosPostalesInfoPaginacion(string tipo, string pais, long provincia, string searchText, int begin, int end)
		{
			return getCodigoPostalController().ReadCodigosPostalesInfoPaginacion(tipo, pais, provincia, searchText, begin, end);
		}

		public CodigoPostalInfo saveDataCodigoPostal(CodigoPostalInfo codigoPostalInfoCP)
		{
			// Unlike the void write and update methods above, this one returns a CodigoPostalInfo,
			// handed back from the controller unchanged.
			return getCodigoPostalController().saveDataCodigoPostal(codigoPostalInfoCP);
		}

		public BusinessContainer<CodigoPostalInfo> readCodigosPostalesWithParameter(string tipo, string searchText, string parameter, int rows)
		{
			return getCodigoPostalController().readCodigosPostalesWithParameter(tipo, searchText, parameter, rows);
		}
		// ---

		// --- Delegacion
		public DelegacionController getDelegacionesController()
		{
			// The cache key here is the plural "DelegacionesController", not the class name; any
			// other getter reusing this key for a different type would make the cast below throw
			// InvalidCastException.
			if (this.controllersInstances.Contains("DelegacionesController"))
			{
				// Returns the cached instance, so every caller of this facade shares one branch
				// controller and any state it keeps.
				return (DelegacionController)this.controllersInstances["DelegacionesController"];
			}
			else
			{
				// Built from the facade's own dataBaseAccess and commonAttributes, so it works
				// against the same database access as every other controller created in this file.
				DelegacionController newController = new DelegacionController(this.dataBaseAccess, this.commonAttributes);
				// Storing the new controller before returning sends later calls to the cached
				// branch above; without this line each call would build a fresh controller.
				this.controllersInstances.Add("DelegacionesController", newController);
				return newController;
			}
		}		
		
		public Delegacion createDelegacion()
		{			
			return getDelegacionesController().createDelegacion();
		}
		
		public DelegacionContainer createDelegacionContainer()
		{			
			return getDelegacionesController().createDelegacionContainer();
		}

		public bool existsDelegacion(string sEmpCodigo, int dDelCodigo)
		{		
      // A branch is identified by a company code string plus an int branch code, both forwarded in
      // that order.
      return getDelegacionesController().existsDelegacion(sEmpCodigo, dDelCodigo);
		}

		public Delegacion readDelegacion(string sEmpCodigo, int dDelCodigo)
		{	
			return getDelegacionesController().readDelegacion(sEmpCodigo, dDelCodigo);			
		}
        
        public Delegacion readDelegacionDefault(string sEmpCod)
        {    
            // Only the company code is given; which branch counts as the default is decided by the
            // controller.
            return getDelegacionesController().readDelegacionDefault(sEmpCod);            
        }

		public void updateDelegacion(Delegacion delegaciones)
		{		
			getDelegacionesController().updateDelegacion(delegaciones);
		}
		
		public void updateDelegacionInternal(Delegacion delegaciones)
		{		
			// The Internal variants differ from the plain ones only in which controller method
			// they reach; the facade adds no checks of its own.
			getDelegacionesController().updateDelegacionInternal(delegaciones);		
		}
		
		public void writeDelegacion(Delegacion delegaciones)
		{		
			getDelegacionesController().writeDelegacion(delegaciones);
		}
		
		public void writeDelegacionInternal(Delegacion delegaciones)
		{		
			getDelegacionesController().writeDelegacionInternal(delegaciones);					
		}

		public void deleteDelegacion(string sEmpCodigo, int dDelCodigo)
		{		
			getDelegacionesController().deleteDelegacion(sEmpCodigo, dDelCodigo);
		}
		
		public void deleteDelegacionInternal(string sEmpCodigo, int dDelCodigo)
		{
			getDelegacionesController().deleteDelegacionInternal(sEmpCodigo, dDelCodigo);				
		}
		
		public void deleteDelegacion(Delegacion delegac)
		{
			// Deletes by passing the whole object, while the overload above deletes by the company
			// and branch code pair.
			getDelegacionesController().deleteDelegacion(delegac);
		}
		
		public BusinessContainer<Delegacion> readDelegaciones(string searchText, int rows)
		{			
			return getDelegacionesController().readDelegaciones(searchText, rows);			
		}
		
    public BusinessContainer<Delegacion> readDelegacionesByEmpresa(string codEmpresa, string filtro, int maxCount)
    {      
      // Parameter order here is codEmpresa, filtro, maxCount.
      return getDelegacionesController().readDelegacionesByEmpresa(codEmpresa, filtro, maxCount);      
    }
        
    public int countDelegacionesByEmpresa(string filtro, string codEmpresa)
    {      
      // This count takes filtro before codEmpresa, the reverse of readDelegacionesByEmpresa; both
      // are strings, so a swapped call compiles silently.
      return getDelegacionesController().countDelegacionesByEmpresa(filtro, codEmpresa);    
    }
    
    public BusinessContainer<Delegacion> readDelegacionesByEmpresaPagination(string filtro, int begin, int end, string codEmpresa)
    {      
      // The paged read puts codEmpresa last, after the begin and end bounds.
      return getDelegacionesController().readDelegacionesByEmpresaPagination(filtro, begin, end, codEmpresa);  
    }
		// ---
        
		// --- Domiciliaciones
		public DomiciliacionController getDomiciliacionController()
		{
			// Same create-once-then-cache pattern as the branch controller, here keyed by the
			// class name itself.
			if (this.controllersInstances.Contains("DomiciliacionController"))
			{
				return (DomiciliacionController)this.controllersInstances["DomiciliacionController"];
			}
			else
			{
				DomiciliacionController newController = new DomiciliacionController(this.dataBaseAccess, this.commonAttributes);
				this.controllersInstances.Add("DomiciliacionController", newController);
				return newController;
			}
		}

		public Domiciliacion createDomiciliacion()
		{
			return getDomiciliacionController().createDomiciliacion();
		}

		public bool existsDomiciliacion(string codigo)
		{
			// Checks by debit code alone; existsDomiciliacionParaEmpresa below narrows the check
			// to one company.
			return getDomiciliacionController().existsDomiciliacion(codigo);
		}

		public Domiciliacion readDomiciliacion(string codigo)
		{
			return getDomiciliacionController().readDomiciliacion(codigo);
      }

      public Domiciliacion readDomiciliacion(string empresa, string codigo)
      {
          // Two-string overload with empresa first; passing a single string selects the code-only
          // lookup above.
          return getDomiciliacionController().readDomiciliacion(empresa, codigo);
      }

		public void updateDomiciliacion(Domiciliacion domiciliacion)
		{
			getDomiciliacionController().updateDomiciliacion(domiciliacion);
		}

		public void writeDomiciliacion(Domiciliacion domiciliacion)
		{
			getDomiciliacionController().writeDomiciliacion(domiciliacion);
		}

      public BusinessContainer<Domiciliacion> readDomiciliaciones(string searchText, int rows)
      {
          return getDomiciliacionController().readDomiciliaciones(searchText, rows);
      }

      public BusinessContainer<Domiciliacion> readDomiciliaciones(string empresa, string searchText, int rows)
      {
          return getDomiciliacionController().readDomiciliaciones(empresa, searchText, rows);
      }

      public bool existsDomiciliacionParaEmpresa(string domcod, string sEmpresaCod) 
      {
            // Skips the cached direct-debit controller and asks the persistence layer directly.
            try 
            {
                // A new persistence object is created on every call over the shared dataBaseAccess
                // and is not stored in controllersInstances.
                DomiciliDataBase db = new DomiciliDataBase(this.dataBaseAccess);
                // The debit code is set on the object first, because existsParaEmpresa receives
                // only the company code.
                db.setDomCod(domcod);
                return db.existsParaEmpresa(sEmpresaCod);
            } 
            catch (PersistenceException pe) 
            {
                // PersistenceException must be caught before the general Exception, since C#
                // rejects a specific catch after a broader one; both branches keep the message and
                // attach the original as the inner exception.
                throw new OrathorException(pe.Message, pe);
	        } 
            catch (Exception e) 
            {
		        // Any other failure, including one from the constructor or setDomCod, is wrapped
		        // the same way, so callers see a single exception type from this method.
		        throw new OrathorException(e.Message, e);
	        }
      }

		public void deleteDomiciliacion(string codigo)
		{
			getDomiciliacionController().deleteDomiciliacion(codigo);
		}

		public void deleteDomiciliacion(Domiciliacion domiciliacion)
		{
			getDomiciliacionController().deleteDomiciliacion(domiciliacion);
		}
		
		public LockingResult lockDomiciliacion(Domiciliacion domiciliacion, bool bUpdate)
		{
			return getDomiciliacionController().lockDomiciliacion(domiciliacion, bUpdate);
		}
		
		public string[][] getKeysDomiciliacion()
		{
			return getDomiciliacionController().getKeysDomiciliacion();
		}
		
		public string[][] getDomiciliacionesByFilter(string empresa, string searchText, int rows)
		{
			// Returns string rows filtered by company and search text, unlike readDomiciliaciones,
			// which returns a typed container.
			return getDomiciliacionController().getDomiciliacionesByFilter(empresa, searchText, rows);
		}

		public DomiciliacionContainer readDomiciliacionesByDesc(string searchText, int rows)
		{
			return getDomiciliacionController().readDomiciliacionesByDesc(searchText, rows);
		}
	
		public string generarArchivoCuaderno68(string codOrdenante, string codDomiciliacion, string nroPago, SortedList carPagoContainerHash, bool bAgrupar) 
      {          
            // Takes a SortedList, ordered by key, plus a bAgrupar flag, and returns the generated
            // file content as the controller builds it.
            return getDomiciliacionController().generarArchivoCuaderno68(codOrdenante, codDomiciliacion, nroPago, carPagoContainerHash, bAgrupar);
        }
        
        public string generarArchivoConfirmingCajaMadrid(string sCodOrdenante, string codDomiciliacion, string nroPago, string medioPago, Hashtable carPagoContainerHash)
        {
            // This generator takes a Hashtable, which keeps no key order; because SortedList and
            // Hashtable are not assignable to each other, one collection cannot be passed to both
            // generators without conversion.
            return getDomiciliacionController().generarArchivoConfirmingCajaMadrid(sCodOrdenante, codDomiciliacion, nroPago, medioPago, carPagoContainerHash);
        }
        
        public string getNroPago(string codDomiciliacion, string sDcpTip)
        {   
            // Both codes are forwarded, and the returned string is whatever the controller
            // produces.
            return getDomiciliacionController().getNroPago(codDomiciliacion, sDcpTip);
        }
		// ---
        
        // --- Empresa
        public EmpresaController getEmpresaController()
        {
            // Same cached-controller pattern; every company, company-file and own-company method
            // below shares this single instance.
            if (this.controllersInstances.Contains("EmpresaController"))
            {
                return(EmpresaController)this.controllersInstances["EmpresaController"];
            }
            else
            {
                EmpresaController newController = new EmpresaController(this.dataBaseAccess, this.commonAttributes);
                this.controllersInstances.Add("EmpresaController", newController);
                return newController;
            }
        }

        /// <summary>
        /// Leer empresa propia sin absorber excepciones
        /// </summary>
        
        public Empresa readEmpresa(string codEmpresa)
        {
            // Returns the base Empresa type; the EmpresaBCtl reads further down return a different
            // type through the same controller.
            return getEmpresaController().readEmpresa(codEmpresa);
		}

		// ---- Empresa Orathor --------//
		/// <summary>
		/// Creates a new EmpresaOrathor
		/// </summary>
		public EmpresaOrathor createEmpresaOrathor()
		{
			// The methods in this block work with a separate company type from the EmpresaBCtl
			// block below, yet run on the same company controller instance.
			return this.getEmpresaController().createEmpresaOrathor();
		}

		/// <summary>
		/// Obtiene un registro EMPRESA con el APPRSACOD especificado.
		/// </summary>
		public bool existsEmpresaOrathor(string codEmpresa)
		{
			return this.getEmpresaController().existsEmpresaOrathor(codEmpresa);
		}

		/// <summary>
		/// Obtiene un registro EMPRESA con el APPRSACOD especificado.
		/// </summary>
		public EmpresaOrathor readEmpresaOrathor(string codEmpresa)
		{
			return this.getEmpresaController().readEmpresaOrathor(codEmpresa);
		}

		
		/// <summary>
		/// Lee EmpresasOrathor con filtros indicados en BBDD
		/// </summary>
		public BusinessContainer<EmpresaOrathor> readEmpresaOrathor(string searchText, int rows)
		{
			// Overload by search text and row count returning a container, as opposed to the
			// single-code read above.
			return this.getEmpresaController().readEmpresaOrathor(searchText, rows);
		}

		/// <summary>
		/// Actualiza el registro EMPRESA especificado.
		/// </summary>
		public void updateEmpresaOrathor(EmpresaOrathor empresa)
		{
			this.getEmpresaController().updateEmpresaOrathor(empresa);
		}

		public void updateEmpresaOrathorDocCP(EmpresaOrathor empresa)
		{
			// A separate controller method from updateEmpresaOrathor; the facade passes the same
			// object to either without choosing between them.
			this.getEmpresaController().updateEmpresaOrathorDocCP(empresa);
		}
		/// <summary>
    		/// Escribe el registro EMPRESA especificado especificado.
		/// </summary>
		public void writeEmpresaOrathor(EmpresaOrathor empresa)
		{
			this.getEmpresaController().writeEmpresaOrathor(empresa);
		}
		
		/// <summary>
		/// Elimina el registro EMPRESA contenido en esta clase
		/// </summary>
		public void deleteEmpresaOrathor(EmpresaOrathor empresa)
		{
			this.getEmpresaController().deleteEmpresaOrathor(empresa);
		}

		/// <summary>
		/// Bloquea el registro EMPRESA ORATHOR instanciado en esta clase especificando el tipo de  bloqueo si de actualizacion o no.
		/// </summary>
		public LockingResult lockEmpresaOrathor(EmpresaOrathor empresa, bool bUpdate)
		{
			return this.getEmpresaController().lockEmpresaOrathor(empresa, bUpdate);
		}
		
        //Obtenemos el cif de una empresa propia
		public string getCifEmpresaOrathor(string codEmpresa)
		{
			// Returns the identifier as a plain string taken from the controller.
			return this.getEmpresaController().getCifEmpresaOrathor(codEmpresa);
		}

		// ---- Empresa ---------------- //
        /// <summary>
        /// Creates a new Empresa
        /// </summary>
        public EmpresaBCtl createEmpresaBCtl()
        {
            // From here on, methods work with EmpresaBCtl, still through the same company
            // controller.
            return this.getEmpresaController().createEmpresaBCtl();
        }

		/// <summary>
		/// Obtiene un registro EMPRESA con el APPRSACOD especificado.
		/// </summary>
		public bool existsEmpresaBCtl(string codEmpresa)
		{
			// Checks existence by code string; the overload below takes the object and extracts
			// the code from it.
			return this.getEmpresaController().existsEmpresaBCtl(codEmpresa);
        }

        /// <summary>
        /// Obtiene un registro EMPRESA con el APPRSACOD especificado.
        /// </summary>
        public bool existsEmpresaBCtl(EmpresaBCtl empresa)
        {
            // Casts the argument to Empresa to read CodEmpresa, so the object must be convertible
            // to Empresa or an InvalidCastException is thrown; a null argument casts to null and
            // then throws NullReferenceException when the property is read.
            return this.getEmpresaController().existsEmpresaBCtl(((Empresa)empresa).CodEmpresa);
        }
        
        public int existsEmpresaByCodCif(EmpresaBCtl empresa)
        {
            // Returns an int, not a bool; what each value means is decided by the controller.
            return this.getEmpresaController().existsEmpresaByCodCif(empresa);
        }
        
        public bool ExistsIdentificadorFiscalEmpresa(EmpresaBCtl empresa)
        {
            return this.getEmpresaController().ExistsIdentificadorFiscalEmpresa(empresa);
        }
        
        public bool existsNewCodeEmpresa(string newCode, string code)
        {
            // newCode and code are both strings, so their order at the call site matters and is
            // not checked by the compiler.
            return this.getEmpresaController().existsNewCodeEmpresa(newCode, code);
        }


		/// <summary>
		/// Obtiene un registro EMPRESA con el APPRSACOD especificado.
		/// </summary>
        public BusinessReadResult<EmpresaBCtl> processReadEmpresaBCtl(string companyCode)
        {
            // The process variants return BusinessReadResult or BusinessResult wrappers, while the
            // plain read, update and delete methods return the entity or nothing.
            return this.getEmpresaController().processReadEmpresaBCtl(companyCode);
		}


		/// <summary>
		/// Obtiene un registro EMPRESA con el APPRSACOD especificado.
		/// </summary>
		public EmpresaBCtl readEmpresaBCtl(string codEmpresa)
		{
			// Plain read returning the entity directly, as opposed to the wrapped
			// processReadEmpresaBCtl above.
			return this.getEmpresaController().readEmpresaBCtl(codEmpresa);
        }
        
        public EmpresaBCtl readEmpresaBCtlByNewCode(string newCodEmpresa)
        {
            return this.getEmpresaController().readEmpresaBCtlByNewCode(newCodEmpresa);
        }

        public EmpresaBCtl ReadEmpresaBCtlConImagenPorDefecto(string codEmpresa)
        {
            return getEmpresaController().ReadEmpresaBCtlConImagenPorDefecto(codEmpresa);
        }

        //Devuelve una empresa, pero no relacionada con listas, ni imágenes, ni números.
        public EmpresaBCtl readEmpresaBCtlBase(string codEmpresa)
        {
            return getEmpresaController().readEmpresaBCtlBase(codEmpresa);
        }

        public string[][] readEmpresaBCtlDataByFilter(string searchText, int rows)
        {
            // Returns raw string rows instead of entities.
            return this.getEmpresaController().readEmpresaBCtlDataByFilter(searchText, rows);
        }

        public BusinessReadResult<EmpresaBCtl> processReadEmpresaBCtlPagination(string searchText, int begin, int end, string usuario, string estado)
        {
            // Shares all five parameters, in the same order, with readEmpresaBCtlPagination and
            // differs only in its wrapped return type.
            return this.getEmpresaController().processReadEmpresaBCtlPagination(searchText, begin, end, usuario, estado);
        }

        public BusinessContainer<EmpresaBCtl> readEmpresaBCtlPagination(string searchText, int begin, int end, string usuario, string estado)
        {
            return this.getEmpresaController().readEmpresaBCtlPagination(searchText, begin, end, usuario, estado);
        }

        //Leemos todas las empresas (sin filtrar por usuario ni estado de las empresas)
        public BusinessContainer<EmpresaBCtl> readEmpresaBCtlAllPagination(string searchText, int begin, int end)
        {
            return this.getEmpresaController().readEmpresaBCtlAllPagination(searchText, begin, end);
        }
        
        //Leemos las empresas asociadas a un usuario
        public BusinessContainer<EmpresaBCtl> readEmpresaBCtlByUser(string usuario)
        {
            return this.getEmpresaController().readEmpresaBCtlByUser(usuario);
        }

        public int countAllEmpresaBCtl(string searchText)
        {
            // Takes only searchText, matching readEmpresaBCtlAllPagination, so both can be driven
            // by one filter.
            return this.getEmpresaController().countAllEmpresaBCtl(searchText);
        }

        public BusinessReadResult<EmpresaBCtl> processCountEmpresaBCtl(string searchText, string usuario, string estado)
        {
            // processCountEmpresaBCtl and countEmpresaBCtl take the same three arguments; the
            // first wraps the count in a BusinessReadResult.
            return this.getEmpresaController().processCountEmpresaBCtl(searchText, usuario, estado);
        }

        public int countEmpresaBCtl(string searchText, string usuario, string estado)
        {
            return this.getEmpresaController().countEmpresaBCtl(searchText, usuario, estado);
        }

        public int countEmpresasBCtlByFiltro(string codPais, string codProvincia, string codPoblacion, string codPostal, string estado, string usuario)
        {
            // The six filter arguments follow the same order as the first six parameters of
            // readEmpresaBCtlByFiltroAndExternalAttributesPagination, so one filter can feed both
            // the count and the paged read.
            return this.getEmpresaController().countEmpresasBCtlByFiltro(codPais, codProvincia, codPoblacion, codPostal, estado, usuario);
        }

		/// <summary>
		/// Lee los registros EMPRESA que cumplen el filtro indicado.
		/// </summary>
		public BusinessContainer<EmpresaBCtl> readEmpresaBCtl(string searchText, int rows)
		{
			return this.getEmpresaController().readEmpresaBCtl(searchText, rows);
        }

        /// <summary>
        /// Devuelve empresas en función de que el código o la descripción comiencen igual que los parámetros indicados
        /// </summary>
        public BusinessContainer<EmpresaBCtl> readEmpresasBCtlByFilter(string codigo, string descripcion, int rows)
        {
            // codigo and descripcion are separate strings forwarded in this order, together with
            // the row count.
            return this.getEmpresaController().readEmpresasBCtlByFilter(codigo, descripcion, rows);
        }

		public BusinessContainer<EmpresaBCtl> readEmpresaBCtlByFiltroAndExternalAttributesPagination(string codPais, string codProvincia, 
                                                                                                string codPoblacion, 
                                                                                                string codPostal, 
                                                                                                string estado,
                                                                                                string usuario,
                                                                                                int begin, int end)
        {
            // All eight arguments are forwarded in declaration order with no defaults filled in
            // here.
            return this.getEmpresaController().readEmpresaBCtlByFiltroAndExternalAttributesPagination(
                                                            codPais, codProvincia, codPoblacion, codPostal, estado, usuario, begin, end);
        }

		/// <summary>
		/// Actualiza el registro EMPRESA especificado.
		/// </summary>
        public BusinessResult processSaveEmpresaBCtl(EmpresaBCtl empresa)
        {
            // Returns the controller's BusinessResult, while updateEmpresaBCtl below returns the
            // updated entity.
            return this.getEmpresaController().processSaveEmpresaBCtl(empresa);
		}

		/// <summary>
		/// Actualiza el registro EMPRESA especificado.
		/// </summary>
		public EmpresaBCtl updateEmpresaBCtl(EmpresaBCtl empresa)
		{
			// Returns an EmpresaBCtl from the controller, so callers can keep using the returned
			// object after the update.
			return this.getEmpresaController().updateEmpresaBCtl(empresa);
		}

		/// <summary>
		/// Escribe el registro EMPRESA especificado especificado.
		/// </summary>
		public BusinessResult writeEmpresaBCtl(EmpresaBCtl empresa)
		{
			// Despite its name, this goes to the controller's processWriteEmpresaBCtl, which is
			// why it returns a BusinessResult rather than nothing.
			return this.getEmpresaController().processWriteEmpresaBCtl(empresa);
		}

		/// <summary>
		/// Elimina el registro EMPRESA contenido en esta clase
		/// </summary>
        public BusinessResult processDeleteEmpresaBCtl(string companyCode)
        {
            // Deletes by company code and reports through a BusinessResult, whereas
            // deleteEmpresaBCtl below takes the object and returns nothing.
            return this.getEmpresaController().processDeleteEmpresaBCtl(companyCode);
		}

		/// <summary>
		/// Elimina el registro EMPRESA contenido en esta clase
		/// </summary>
		public void deleteEmpresaBCtl(EmpresaBCtl empresa)
		{
			this.getEmpresaController().deleteEmpresaBCtl(empresa);
		}

		//Obtenemos el cif de una empresa
		public string getCifEmpresaBCtl(string codEmpresa)
		{
			return this.getEmpresaController().getCifEmpresaBCtl(codEmpresa);
		}

		/// <summary>
		/// Bloquea el registro EMPRESA instanciado en esta clase especificando el tipo de  bloqueo si de actualizacion o no.
		/// </summary>
		public LockingResult lockEmpresaBCtl(EmpresaBCtl empresa, bool bUpdate)
		{
			return this.getEmpresaController().lockEmpresaBCtl(empresa, bUpdate);
		}
		
		/// <summary>
		/// Devuelve el registro EMPRESA o un null... en función del codigo y la descripción indicados
		/// </summary>
		public EmpresaBCtl readEmpresaByCodeDesc(string code, string description)
		{
			// Both strings are forwarded as given; the match rules are the controller's.
			return this.getEmpresaController().readEmpresaByCodeDesc(code, description);
		}

		/// <summary>
        /// Devuelve el registro EMPRESA o un null... en función de la descripción indicada
		/// </summary>
		public EmpresaBCtl readEmpresaByDesc(string description)
		{
			return this.getEmpresaController().readEmpresaByDesc(description);
        }
        
        public ArchivoEmpresa createArchivoEmpresa()
		{
			// Company files are also handled by the company controller rather than a controller of
			// their own.
			return this.getEmpresaController().createArchivoEmpresa();
		}

		public bool existsArchivoEmpresa(string codEmpresa, long idArchivo)
		{
			// A file is keyed by company code plus a long file id, the same pair
			// readArchivoEmpresa uses.
			return this.getEmpresaController().existsArchivoEmpresa(codEmpresa, idArchivo);
		}

		public ArchivoEmpresa readArchivoEmpresa(string codEmpresa, long idArchivo)
		{
			return this.getEmpresaController().readArchivoEmpresa(codEmpresa, idArchivo);
		}

		public void updateArchivoEmpresa(ArchivoEmpresa archivoEmpresa)
		{
			this.getEmpresaController().updateArchivoEmpresa(archivoEmpresa);
		}

        public void updateArchivoEmpresaBCtl(ArchivoEmpresa archivoEmpresa)
        {
            // The BCtl update and write variants reach separate controller methods, while taking
            // the same ArchivoEmpresa argument as the plain ones.
            this.getEmpresaController().updateArchivoEmpresaBCtl(archivoEmpresa);
        }
		
		public void writeArchivoEmpresa(ArchivoEmpresa archivoEmpresa)
		{
			this.getEmpresaController().writeArchivoEmpresa(archivoEmpresa);
		}

        public void writeArchivoEmpresaBCtl(ArchivoEmpresa archivoEmpresa)
        {
            this.getEmpresaController().writeArchivoEmpresaBCtl(archivoEmpresa);
        }
		
		public void deleteArchivoEmpresa(ArchivoEmpresa archivoEmpresa)
		{
			this.getEmpresaController().deleteArchivoEmpresa(archivoEmpresa);
		}

		public LockingResult lockArchivoEmpresa(ArchivoEmpresa archivoEmpresa, bool bUpdate)
		{
			// Passes bUpdate and the LockingResult through unchanged, like the other lock methods
			// here.
			return this.getEmpresaController().lockArchivoEmpresa(archivoEmpresa, bUpdate);
        }

        public BusinessContainer<ArchivoEmpresa> readArchivosEmpresa(string codEmpresa)
        {
            return this.getEmpresaController().readArchivosEmpresa(codEmpresa);
        }

        public BusinessContainer<ArchivoEmpresa> readArchivosEmpresaByTipo(string codEmpresa, bool imagen)
        {
            // The imagen flag is forwarded as is; how it filters the files is decided by the
            // controller.
            return this.getEmpresaController().readArchivosEmpresaByTipo(codEmpresa, imagen);
        }

        public BusinessContainer<ArchivoEmpresa> ReadEmpresaArchivoByCodigoAndTipo(string codigo, string tipo)
        {
            // Filters by a code and a type string, in that order.
            return this.getEmpresaController().ReadEmpresaArchivoByCodigoAndTipo(codigo, tipo);
        }
        // ---
        
        // --- IdiomaGen
        public IdiomaGenController getIdiomaGenController()
		{
			// Same cached-controller pattern; the related-language and marketing methods further
			// down reuse this instance.
			if (this.controllersInstances.Contains("IdiomaGenController"))
			{
				return (IdiomaGenController)this.controllersInstances["IdiomaGenController"];
			}
			else
			{
				IdiomaGenController newController = new IdiomaGenController(this.dataBaseAccess, this.commonAttributes);
				this.controllersInstances.Add("IdiomaGenController", newController);
				return newController;
			}
		}

		public IdiomaGen createIdiomaGen()
		{
			return getIdiomaGenController().createIdiomaGen();
		}

		public bool existsIdiomaGen(string idioma)
		{
			// Languages are keyed by a single code string used across the exists, read and delete
			// methods.
			return getIdiomaGenController().existsIdiomaGen(idioma);
		}

		public IdiomaGen readIdiomaGen(string idioma)
		{
			return getIdiomaGenController().readIdiomaGen(idioma);
		}

		public int countIdiomaGenByFilter(string searchText)
		{
			// Pairs with readIdiomaGenByFilterPagination through the shared searchText.
			return getIdiomaGenController().countIdiomaGenByFilter(searchText);
		}

		public BusinessContainer<IdiomaGen> readIdiomaGenByFilterPagination(string searchText, int begin, int end)
		{
			return getIdiomaGenController().readIdiomaGenByFilterPagination(searchText, begin, end);
		}

		public BusinessContainer<IdiomaGen> readIdiomasActivos()
		{
			// Takes no filter; the controller decides what counts as active.
			return getIdiomaGenController().readIdiomasActivos();
		}

		public void updateIdiomaGen(IdiomaGen idiomaGen)
		{
			getIdiomaGenController().updateIdiomaGen(idiomaGen);
		}

		public void writeIdiomaGen(IdiomaGen idiomaGen)
		{
			getIdiomaGenController().writeIdiomaGen(idiomaGen);
		}

		public void deleteIdiomaGen(string idioma)
		{
			getIdiomaGenController().deleteIdiomaGen(idioma);
		}

		/// <summary>
		/// Deletes by object, while the overload above deletes by code.
		/// </summary>
		public void deleteIdiomaGen(IdiomaGen idiomaGen)
		{
			getIdiomaGenController().deleteIdiomaGen(idiomaGen);
		}

		public BusinessContainer<IdiomaGen> readIdiomaGen(string searchText, int rows)
		{
			return getIdiomaGenController().readIdiomaGen(searchText, rows);
		}

		public string getIdiomaRelacionado(string idioma)
		{
			// Two related-language lookups call distinct controller methods and may return
			// different strings for the same input.
			return getIdiomaGenController().getIdiomaRelacionado(idioma);
		}

		public string getIdiomaRelacionadoToTranslate(string idioma)
		{
			return getIdiomaGenController().getIdiomaRelacionadoToTranslate(idioma);
		}

		public IdiomaRelacionado createIdiomaRelacionado()
		{
			// Related-language records go through the language controller too, keyed by the origin
			// language code.
			return getIdiomaGenController().createIdiomaRelacionado();
		}

		public bool existsIdiomaRelacionado(string idiomaOrigen)
		{
			return getIdiomaGenController().existsIdiomaRelacionado(idiomaOrigen);
		}

		public IdiomaRelacionado readIdiomaRelacionado(string idiomaOrigen)
		{
			return getIdiomaGenController().readIdiomaRelacionado(idiomaOrigen);
		}

		public int countIdiomaRelacionadoByFilter(string searchText)
		{
			// Pairs with readIdiomaRelacionadoByFilterPagination through the same searchText.
			return getIdiomaGenController().countIdiomaRelacionadoByFilter(searchText);
		}

		public BusinessContainer<IdiomaRelacionado> readIdiomaRelacionadoByFilterPagination(string searchText, int begin, int end)
		{
			return getIdiomaGenController().readIdiomaRelacionadoByFilterPagination(searchText, begin, end);
		}

		public void updateIdiomaRelacionado(IdiomaRelacionado idiomaRelacionado)
		{
			getIdiomaGenController().updateIdiomaRelacionado(idiomaRelacionado);
		}

		public void writeIdiomaRelacionado(IdiomaRelacionado idiomaRelacionado)
		{
			getIdiomaGenController().writeIdiomaRelacionado(idiomaRelacionado);
		}

		public void deleteIdiomaRelacionado(string idiomaOrigen)
		{
			getIdiomaGenController().deleteIdiomaRelacionado(idiomaOrigen);
		}

		public void deleteIdiomaRelacionado(IdiomaRelacionado idiomaRelacionado)
		{
			getIdiomaGenController().deleteIdiomaRelacionado(idiomaRelacionado);
		}

		public BusinessContainer<IdiomaRelacionado> readIdiomaRelacionado(string searchText, int rows)
		{
			return getIdiomaGenController().readIdiomaRelacionado(searchText, rows);
		}

		// ---

		// --- IdiomaMarketing
		public IdiomaMarketing createIdiomaMarketing()
		{
			// Marketing texts also run on the shared language controller.
			return getIdiomaGenController().createIdiomaMarketing();
		}

		public bool existsIdiomaMarketing(string idioma, int perfil, string tipo, int secuencia)
		{
			// A marketing text is identified by four parts, language, profile, type and sequence,
			// forwarded in that order by each keyed method below.
			return getIdiomaGenController().existsIdiomaMarketing(idioma, perfil, tipo, secuencia);
		}

		public IdiomaMarketing readIdiomaMarketing(string idioma, int perfil, string tipo, int secuencia)
		{
			return getIdiomaGenController().readIdiomaMarketing(idioma, perfil, tipo, secuencia);
		}

		public IdiomaMarketing readIdiomaMarketingEsqTraduccion(string idioma, int perfil, string tipo, int secuencia)
		{
			// Same four-part key as readIdiomaMarketing, routed to a separate controller method.
			return getIdiomaGenController().readIdiomaMarketingEsqTraduccion(idioma, perfil, tipo, secuencia);
		}

		public int countIdiomaMarketingByFilter(string searchText)
		{
			// Pairs with readIdiomaMarketingByFilterPagination through the shared searchText.
			return getIdiomaGenController().countIdiomaMarketingByFilter(searchText);
		}

		public BusinessContainer<IdiomaMarketing> readIdiomaMarketingByFilterPagination(string searchText, int begin, int end)
		{
			return getIdiomaGenController().readIdiomaMarketingByFilterPagination(searchText, begin, end);
		}

		public void updateIdiomaMarketing(IdiomaMarketing idiomaMarketing)
		{
			// The object is forwarded as is; the controller reads its key from the object itself.
			getIdiomaGenController().updateIdiomaMarketing(idiomaMarketing);
		}
	}
}
