using System;
using System.Collections;

using VelvoRia;
using VelvoRia.Core.Contabilidad;
using VelvoRia.Core.Contabilidad.InformesContables;
using VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales;
using VelvoRia.Core.Contabilidad.InformesContables.SaldosDeGestion;
using VelvoRia.Core.CRM;
using VelvoRia.Core.Util.Contabilidad;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.Instances
{
    /// <summary>
    /// Implements the  Core instance class
    /// </summary>
    internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
    {
        /// <summary>
        /// Reads CuentasEspecialesInforme list of a certain informe
        /// </summary>
        public BusinessContainer<CuentasEspecialesInforme> readCuentasEspecialesInforme(long icodInforme)
        {
            return getConfigInformeController().readCuentasEspecialesInforme(icodInforme);
        }

        /// <summary>
        /// Gets CuentasEspecialesInforme already assigned to a certain informe and cuenta contable
        /// </summary>
        public BusinessContainer<CuentasEspecialesInforme> getCuentasEspecialesYaAsignadasInforme(long IdInforme, string cuentaContable)
        {
            return getConfigInformeController().getCuentasEspecialesYaAsignadasInforme(IdInforme, cuentaContable);
        }

        /// <summary>
        /// Gets keys of CuentasEspecialesInforme
        /// </summary>
        public string[][] getKeysCuentasEspecialesInforme()
        {
            return getConfigInformeController().getKeysCuentasEspecialesInforme();
        }

        ///<summary>
        /// Retrieves ContabilidadController instance
        ///</summary>
        public ContabilidadController getContabilidadController()
        {
            // The same literal key is used to look up and to store this controller. Changing one
            // without the other means the cached instance is never found.
            if (controllersInstances.Contains("ContabilidadController"))
            {
                return (ContabilidadController)controllersInstances["ContabilidadController"];
            }

            // The controller is built with this facade's database access and common attributes, so
            // every call made through this facade shares that one instance.
            ContabilidadController internalReference = new ContabilidadController(this.dataBaseAccess, this.commonAttributes);
            // The controller is cached only after it has been built. If the constructor throws,
            // nothing is stored, and the next call tries again.
            controllersInstances.Add("ContabilidadController", internalReference);

            // The first call returns the new instance directly. Later calls take the cached branch
            // above, so callers always get the same object for the life of this facade.
            return internalReference;
        }
        #region Cuenta

        ///<summary>
        /// Creates a new instance on Cuenta
        ///</summary>
        public Cuenta createCuenta()
        {
            return getContabilidadController().createCuenta();
        }

        ///<summary>
        /// Checks if a certain instance of Cuenta exists in data store.
        ///</summary>
        public bool existsCuenta(string sCodProducto)
        {
            return getContabilidadController().existsCuenta(sCodProducto);
        }

        ///<summary>
        /// Reads a certain instance of Cuenta from data store given its key.
        ///</summary>
        public Cuenta readCuenta(string sCodProducto)
        {
            return getContabilidadController().readCuenta(sCodProducto);
        }

        ///<summary>
        /// Updates a certain instance of Cuenta in data store given a Business object.
        ///</summary>
        public void updateCuenta(Cuenta Cuenta)
        {
            getContabilidadController().updateCuenta(Cuenta);
        }

        /// <summary>
        /// Writes a certain instance of Cuenta in data store given a Business object.
        /// </summary>
        public void writeCuenta(Cuenta Cuenta)
        {
            getContabilidadController().writeCuenta(Cuenta);
        }

        ///<summary>
        /// Deletes a certain instance of Cuenta in data store given a Business object.
        ///</summary>
        public void deleteCuenta(string sCodProducto)
        {
            getContabilidadController().deleteCuenta(sCodProducto);
        }

        /// <summary>
        /// Genera las cuentas relacionadas con el proveedor indicado, en las empresas indicadas
        /// </summary>
        public string generarCuentasProveedor(int codProveedor, ArrayList empresas, bool nivel1)
        {
            // The empresas list is passed on as given. What it may contain, and what the returned
            // string holds, is decided by ContabilidadController.
            return getContabilidadController().generarCuentasProveedor(codProveedor, empresas, nivel1);
        }

        /// <summary>
        ///  Genera las cuentas relacionadas con el cliente indicado, en las empresas indicadas
        /// </summary>
        public string generarCuentasCliente(int codCliente, ArrayList empresas)
        {
            return getContabilidadController().generarCuentasCliente(codCliente, empresas);
        }

        /// <summary>
        /// Calcula el importe del intereses, de la formaPago indicada, en funcion del total pasado.        
        /// ???? =Total * irp ?? /(1 – (irp ?? * (D + (n – 1 ) * e ?? ))))- Total  
        /// </summary>
        public decimal calculaInteres(string formaPago, decimal total)
        {
            // The whole calculation is done by the controller. This facade adds no rounding or
            // validation to the total.
            return getContabilidadController().calculaInteres(formaPago, total);
        }

        /// <summary>
        /// Metodo que devuelve la tabla hash que relaciona las cuentas del nivel 6 a nivel 4
        /// </summary>
        public Hashtable getTablaRelacionCuentas()
        {
            // The name of this method and of cargarTablaRelacionCuentas below suggest a cached
            // read versus a reload. Both only forward to the controller, so any difference lives
            // there.
            return getContabilidadController().getTablaRelacionCuentas();
        }

        /// <summary>
        /// Metodo que devuelve la tabla hash que relaciona las cuentas del nivel 6 a nivel 4
        /// </summary>
        public Hashtable cargarTablaRelacionCuentas()
        {
            return getContabilidadController().cargarTablaRelacionCuentas();
        }

        /// <summary>
        /// Metodo que obtiene el RelacionCuentas para la cuenta actual indicada
        /// </summary>
        public RelacionCuentas getCuentaCorrespondiente(string cuentaActual)
        {
            return getContabilidadController().getCuentaCorrespondiente(cuentaActual);
        }

        /// <summary>
        /// Proceso encargado de actualizar la configuración de los inmovilizados. ES UN PROCESO INTERACTIVO
        /// Se actualiza la CuentasInmovilizado.  
        /// </summary>
        /// <param name="empresa">Empresa actual</param>
        /// <param name="usuario">Usuario del sistema</param> 
        /// <returns>ArrayList con errores encontradoss</returns>
        public ArrayList updateConfiguracionInmovilizados(string empresa, string usuario, ArrayList datosUser)
        {
            // The datosUser list is handed to the controller, which may add entries to it. Callers
            // should pass a list they are prepared to see modified.
            return getContabilidadController().updateConfiguracionInmovilizados(empresa, usuario, datosUser);
        }

        /// <summary>
        /// Metodo encargado generar un asiento de apertura con los saldos del ejercicio anterior.
        /// Para poder generar un asiento nuevo para un ejercicio, el ejercicio contable del asiento deberá tener 
        /// la fecha de vencimiento anterior ó en el mismo día que el último ejercicio generado, y 
        /// la fecha de entrada en vigor posterior o en el mismo dia que el último ejercicio.
        /// busca los registros en contabilidad.cuenta cuyo creador no acabe en LISTin, con saldo distintos de 0 y fecha de creación anterior a la fecha del 
        /// primer ejercicio y así con todos los registros con saldo distinto de 0.
        /// </summary>
        /// <param name="codEmpresa">Código de empresa en la que se realiza la generación del asiento</param>
        /// <param name="codEjercicioOrigen">Código del ejercicio que se va a clonar</param>
        /// <param name="codEjercicioDest">Código del Ejercicio Destino</param>
        /// <param name="nroDocumento">Número del documento para el asiento</param>
        /// <param name="fechaEjercicioIni">Fecha del primer dia del ejercicio</param>
        /// <param name="ctaResultado">Cuenta de regularización del Asiento</param>
        /// <param name="usuario">Identificador del usuario</param>
        /// <param name="datosUser">Texto donde se acumularan los resultados del proceso del balance de la cuenta</param>
        public ArrayList generacionAsientoProvApertura(string codEmpresa, string codEjercicioOrigen, string codEjercicioDest, string nroDocumento, string ctaResultado,
            DateTime fechaEjercicioIni, bool copiarPlan, string usuario, ArrayList datosUser)
        {
            // The arguments are forwarded in the controller's own order, where ctaResultado comes
            // before fechaEjercicioIni. Keep this order if the signature changes.
            return getContabilidadController().generacionAsientoProvApertura(codEmpresa, codEjercicioOrigen, codEjercicioDest, nroDocumento, ctaResultado,
                                                                             fechaEjercicioIni, copiarPlan, usuario, datosUser);
        }

        /// <summary>
        /// Comprueba que exista el asiento detrminado en la bd.
        /// </summary>
        public bool existsAsiento(string empresa, string ejercicio, string tipo, int nroAsiento)
        {
            return getContabilidadController().existsAsiento(empresa, ejercicio, tipo, nroAsiento);
        }

        /// <summary>
        /// Metodo encargado de generar el asiento de regularización
        /// </summary>
        /// <param name="empresa">Empresa contable</param>
        /// <param name="ejercicio">Ejercicio Contable</param>
        /// <param name="cuentaResultados">Cuenta de Regularización</param>
        /// <param name="fecha">Fecha del asiento</param>
        /// <param name="documento">Documento de regularización</param>
        /// <param name="datosUser">Arraylist de resultados del proceso </param>        
        public void generacionAsientoRegularizacion(string empresa, string ejercicio, string cuentaResultados, DateTime fecha,
                                                    string documento, ArrayList datosUser)
        {
            // This method returns nothing. Results and messages can only come back through
            // datosUser.
            getContabilidadController().generacionAsientoRegularizacion(empresa, ejercicio, cuentaResultados, fecha, documento, datosUser);
        }

        /// <summary>
        /// Proceso encargado de copiar el plan de cuentas de una empresa a un ejercicio determinado.
        /// (Importante los ejercicios no tienen que pertenecer a la misma empresa)
        /// Muy Importante. Ejercicio origen EXISTE; Ejercicio Destino NO se crea en este proceso.
        /// - en el Ejercicio destino se guardan las cuentas del plan de cuentas.
        /// - En el CSV quedan aquellas cuentas no procesadas.
        /// </summary>
        /// <param name="codEmpresaOrigen">Código de empresa en la que se buscan las cuentas</param>
        /// <param name="codEmpresaDestino">Código de empresa a la que se copiaran las cuentas + info</param>
        /// <param name="codEjercicioOrigen">Código del Ejercicio Origen</param>
        /// <param name="codEjercicioDest">Código del Ejercicio Destino</param>
        /// <param name="fechaIniEjercicio">Fecha Inicio del ejercicio</param>
        /// <param name="usuario">Identificador del usuario</param>
        /// <param name="datosUser">Texto donde se acumularan los resultados del proceso</param>
        /// <returns>Cadena con mensajes de las cuentas no procesadas.</returns>
        public ArrayList copiarPlanDeCtas(string codEmpresaOrigen, string codEmpresaDestino, string codEjercicioOrigen, string codEjercicioDest,
           DateTime fechaIniEjercicio, string usuario, ArrayList datosUser)
        {
            // The destination ejercicio is not created by this call, so it must already exist. The
            // returned list collects the accounts that were not processed.
            return getContabilidadController().copiarPlanDeCtas(codEmpresaOrigen, codEmpresaDestino, codEjercicioOrigen, codEjercicioDest,
           fechaIniEjercicio, usuario, datosUser);
        }

        /// <summary>
        /// Metodo que crea un archivo que guarda información de las tablas temporales -necesarias para el proceso- dejando el archivo comprimido 
        /// y que éste es devuelto para que el cliente pueda descargárselo y verlo.
        /// </summary>
        /// <param name="codEmpresa">Código de la empresa</param>
        /// <param name="fechaEjercicioIni">Fecha de inicio del ejercicio</param>
        /// <param name="codPais">Código de pais al que se quiere convertir</param>
        public bool aplicarConversionPlanContable(string codEmpresa, DateTime fechaEjercicioIni, string codPais)
        {
            return getContabilidadController().aplicarConversionPlanContable(codEmpresa, fechaEjercicioIni, codPais);
        }

        /// <summary>
        /// Proceso encargado de generar un asiento de cierre con los saldos actuales del ejercicio indicado. ES UN PROCESO INTERACTIVO
        /// y a su acabar, genera un asiento de apertura del ejercicio siguiente
        /// - Se Actualizan las cuentas descartadas para cierre y/o apertura                
        /// </summary>
        /// <param name="codEmpresa">Código de la empresa</param> 
        /// <param name="codEjercicioOrigen">Código del ejercicio</param>
        /// <param name="codEjercicioDest">Código del ejercicio Destino</param>   
        /// <param name="fechaEjercicioIni">Fecha del primer dia del ejercicio(destino)</param>   
        /// <param name="nroDocumentoCierre">Número del documento del asiento de cierre</param>
        /// <param name="nroDocumentoApertura">Número del documento del asiento de apertura</param>
        /// <param name="usuario">Usuario del sistema</param>
        /// <param name="datosUser">Texto donde se acumularan los resultados del proceso</param>
        /// <returns>ArrayList con errores encontradoss</returns>
        public ArrayList generacionAsientoCierreYApertura(string codEmpresa, string codEjercicioOrigen, string codEjercicioDest, DateTime fechaEjercicioIni,
            string nroDocumentoCierre, string nroDocumentoApertura, string usuario, ArrayList datosUser)
        {
            // Closing and the following opening are requested in one call. Both document numbers
            // must be supplied together.
            return getContabilidadController().generacionAsientoCierreYApertura(codEmpresa, codEjercicioOrigen, codEjercicioDest, fechaEjercicioIni,
            nroDocumentoCierre, nroDocumentoApertura, usuario, datosUser);
        }

        /// <summary>
        /// Metodo encargado de generar el informe de cuentas descartadas. 
        /// Metodo al que se le pasa el arrayList de las cuentas no procesadas 
        /// y éste dejará toda la info del proceso en un archivo CSV que será devuelto al cliente para que éste pueda descargárselo y verlo.        
        /// </summary>
        /// <param name="codEmpresa">Código de empresa que se ha procesado</param>
        /// <param name="usuario">usuario que ha generado el proceso</param>
        /// <param name="codEjercicio">Ejercicio que se ha procesado (destino)</param>
        /// <param name="ctasNoProcesadas">ArrayList de las cuentas que se han dejado de lado</param>
        public string generarReporteCtasDescartadas(string codEmpresa, string usuario, string codEjercicio, ArrayList ctasNoProcesadas)
        {
            // The ctasNoProcesadas list is normally the one returned by the copy, opening or
            // closing processes above.
            return getContabilidadController().generarReporteCtasDescartadas(codEmpresa, usuario, codEjercicio, ctasNoProcesadas);
        }

        /// <summary>
        /// Nos indica si la empresa indicada en el sistema tiene un plan de cuenta definido
        /// de manera contabilidad y contabilidad presupuestaria.
        /// 
        /// - Para la contabilidad tenemos que comprobar si la cuenta en la que hemos pagado la factura de compra, la empresa,
        ///  es una cuenta de contabilidad.
        /// - Para la contabilidad presupuestaria tenemos que comprobar si la cuenta en la que hemos pagado la factura de compra, la empresa,
        ///  es una cuenta de contabilidad presupuestaria.
        /// </summary>
        /// <param name="ejercicioFIni">Fecha inicio del ejercicio actual</param>
        public bool tienePlanCuentaDefinido(string sCodEmpresa, DateTime ejercicioFIni)
        {
            return getContabilidadController().tienePlanCuentaDefinido(sCodEmpresa, ejercicioFIni);
        }

        /// <summary>
        /// Comprueba que la empresa indicada tenga configurado en contabilidad el inmovilizado para amortizar.
        /// </summary>
        /// <param name="sCodEmpresa">String con el codigo de la empresa</param>
        /// <returns>Indica si la empresa tiene configurado o no</returns>
        public bool tieneAmortizacionInmovilizado(string sCodEmpresa)
        {
            return getContabilidadController().tieneAmortizacionInmovilizado(sCodEmpresa);
        }

        /// <summary>
        /// Metodo encargado de actualizar las configuraciones por defecto
        /// </summary>        
        /// <param name="codEmpresa">Código de la empresa</param>
        /// <param name="codEjercicio">Código del ejercicio</param>
        /// <param name="usuario">Usuario activo</param>
        /// <returns>Devuelve un ArrayList con los mensajes de error producidos en el proceso</returns>
        public ArrayList actualizarConfiguraciones(string codEmpresa, string codEjercicio, string usuario)
        {
            return getContabilidadController().actualizarConfiguraciones(codEmpresa, codEjercicio, usuario);
        }

        /// <summary>
        /// Metodo encargado de buscar cuentas contables por descripción segun el maestro de cuentas, no si empieza por caracter alfabetico y el tipo de informe con false
        /// </summary>
        /// <param name="rows"> rows == -1 , devuelve todos los resultados; rows > 0 , devuelve solo los resultados obtenidos</param>
        public string[][] getCuentasContablesByMaestroAndInforme(string sMaestroCta, string sTipoInforme, string sSearch, int rows)
        {
            // A rows value of -1 returns every match. A positive value limits the number of rows
            // returned.
            return getContabilidadController().getCuentasContablesByMaestroAndInforme(sMaestroCta, sTipoInforme, sSearch, rows);
        }

        /// <summary>
        ///  Metodo encargado de buscar cuentas contables por descripción segun el maestro de cuentas, no si empieza por caracter alfabetico y el tipo de informe con true (EctendidoGrupoEmpresas)
        /// </summary>
        /// <param name="rows"> rows == -1 , devuelve todos los resultados; rows > 0 , devuelve solo los resultados obtenidos</param>
        public string[][] getCuentasContablesByMaestroAndInformeEspecial(string sMaestroCta, string sTipoInforme, string sSearch, int rows)
        {
            // Same as the previous lookup, with the same rows rule, but it goes through the
            // controller's special variant.
            return getContabilidadController().getCuentasContablesByMaestroAndInformeEspecial(sMaestroCta, sTipoInforme, sSearch, rows);
        }

        /// <summary>
        /// Metodo encargado de devolver la descripcion de una cuenta segun el maestro de cuentas
        /// </summary>
        public string getDescripcionCuentaContable(string sMaestroCta, string sCta)
        {
            return getContabilidadController().getDescripcionCuentaContable(sMaestroCta, sCta);
        }

        /// <summary>
        /// Metodo encargado de indicar si una cuenta contable está dentro del maestro de cuentas pasado
        /// </summary>
        public bool isCuentaEnMaestro(string sMaestroCuenta, string sTipoInforme, string sCuentaContable)
        {
            return getContabilidadController().isCuentaEnMaestro(sMaestroCuenta, sTipoInforme, sCuentaContable);
        }

        /// <summary>
        /// Metodo encargado de obtener el importe de los cobros entre las fechas indicadas
        /// </summary>
        public decimal importeCobrosDocumentos(string codObra, DateTime fDesde, DateTime fHasta)
        {
            return getContabilidadController().importeCobrosDocumentos(codObra, fDesde, fHasta);
        }

        /// <summary>
        /// Metodo encargado de obtener el importe de los efectos generados entre las fechas indicadas
        /// </summary>
        public decimal importeEfectosGenerados(string codObra, DateTime fDesde, DateTime fHasta)
        {
            return getContabilidadController().importeEfectosGenerados(codObra, fDesde, fHasta);
        }

        /// <summary>
        /// Metodo encargado de obtener el importe de las retenciones generadas entre las fechas indicadas
        /// </summary>
        public decimal importeRetencionesGenerados(string codObra, DateTime fDesde, DateTime fHasta)
        {
            return getContabilidadController().importeRetencionesGenerados(codObra, fDesde, fHasta);
        }

        /// <summary>
        /// Metodo encargado de obtener el importe de los cobros de facturas de venta entre las fechas indicadas
        /// </summary>
        public decimal importeCobrosFacturasVenta(string codObra, DateTime fDesde, DateTime fHasta)
        {
            return getContabilidadController().importeCobrosFacturasVenta(codObra, fDesde, fHasta);
        }

        /// <summary>
        /// Metodo encargado de obtener los efectos generados de factura de venta entre las fechas indicadas
        /// </summary>
        public decimal importeEfectosFacturasVenta(string codObra, DateTime fDesde, DateTime fHasta)
        {
            return getContabilidadController().importeEfectosFacturasVenta(codObra, fDesde, fHasta);
        }

        /// <summary>
        /// Metodo encargado de obtener las retenciones generadas de factura de venta entre las fechas indicadas
        /// </summary>
        public decimal importeRetencionesFacturasVenta(string codObra, DateTime fDesde, DateTime fHasta)
        {
            return getContabilidadController().importeRetencionesFacturasVenta(codObra, fDesde, fHasta);
        }

        #endregion

        ///<summary>
        /// Retrieves EjercicioController instance
        ///</summary>
        public EjercicioController getEjercicioController()
        {
            // The same lazy caching is used here as for ContabilidadController. The key must match
            // in both Contains and Add.
            if (controllersInstances.Contains("EjercicioController"))
            {
                return (EjercicioController)controllersInstances["EjercicioController"];
            }

            // The controller is constructed here and added to the cache on the next line.
            EjercicioController internalReference = new EjercicioController(this.dataBaseAccess, this.commonAttributes);
            // Caching happens only after a successful construction.
            controllersInstances.Add("EjercicioController", internalReference);

            return internalReference;
        }
        #region Ejercicio

        ///<summary>
        /// Creates a new instance on Ejercicio
        ///</summary>
        public Ejercicio createEjercicio()
        {
            return getEjercicioController().createEjercicio();
        }

        ///<summary>
        /// Creates a new instance on EjercicioContainer
        ///</summary>
        public EjercicioContainer createEjercicioContainer()
        {
            return getEjercicioController().createEjercicioContainer();
        }

        ///<summary>
        /// Checks if a certain instance of Ejercicio exists in data store.
        ///</summary>
        public bool existsEjercicio(string eMIBCOD, string ejCod)
        {
            return getEjercicioController().existsEjercicio(eMIBCOD, ejCod);
        }

        ///<summary>
        /// Reads a certain instance of Ejercicio from data store given its key.
        ///</summary>
        public Ejercicio readEjercicio(string eMIBCOD, string ejCod)
        {
            return getEjercicioController().readEjercicio(eMIBCOD, ejCod);
        }

        ///<summary>
        /// Updates a certain instance of Ejercicio in data store given a Business object.
        ///</summary>
        public void updateEjercicio(Ejercicio ejercicio)
        {
            getEjercicioController().updateEjercicio(ejercicio);
        }

        /// <summary>
        /// Writes a certain instance of Ejercicio in data store given a Business object.
        /// </summary>
        public void writeEjercicio(Ejercicio ejercicio)
        {
            getEjercicioController().writeEjercicio(ejercicio);
        }

        ///<summary>
        /// Deletes a certain instance of Ejercicio in data store given a Business object.
        ///</summary>
        public void deleteEjercicio(string eMIBCOD, string ejCod)
        {
            getEjercicioController().deleteEjercicio(eMIBCOD, ejCod);
        }

        /// <summary>
        /// Proximo ejercicio disponible
        /// </summary>
        /// <param name="fechaFinEjercico">Ultima fecha disponible</param>
        /// <returns>El codigo del Ejercicio</returns>
        public string getProximoEjercicio(string codEmpresa, DateTime fechaFinEjercico)
        {
            // The result is an ejercicio code, not a date.
            return getEjercicioController().getProximoEjercicio(codEmpresa, fechaFinEjercico);
        }

        ///<summary>
        /// Retrives Ejercicios that match a searchText string
        ///</summary>
        public string[][] getEjercicioByDesc(string empresa, string ejercicioActivo, string searchText, int rows)
        {
            return getEjercicioController().getEjercicioByDesc(empresa, ejercicioActivo, searchText, rows);
        }

        /// <summary>
        /// Obtenemos el numero de asiento de un ejercicio
        /// </summary>
        public int getNroAsiento(string empresa, string ejercicio)
        {
            return getEjercicioController().getNroAsiento(empresa, ejercicio);
        }

        /// <summary>
        /// Obtiene la fecha de la ultima amortización generada registrada en la BD
        /// </summary>
        /// <param name="codEmpresa">Código de la codEmpresa</param>
        /// <returns>devuelve la fecha</returns>
        public DateTime getFechaUltAmortizacion(string codEmpresa)
        {
            return getEjercicioController().getFechaUltAmortizacion(codEmpresa);
        }

        /// <summary>
        /// Obtiene la primera fecha de la BD, sacado del menor campo EJIFECHA
        /// </summary>
        public DateTime getPrimeraFecha(string codEmpresa)
        {
            return getEjercicioController().getPrimeraFecha(codEmpresa);
        }

        /// <summary>
        /// Obtiene el numero de asiento máximo
        /// </summary>
        internal int getNroAsientoInt(string empresa, string ejercicio)
        {
            // This method is internal, so it is reachable from inside the assembly but is not part
            // of the public facade surface used by remote callers.
            return getEjercicioController().getNroAsientoInt(empresa, ejercicio);
        }
        #endregion

        ///<summary>
        /// Retrieves MaestroCuentasSectController instance
        ///</summary>
        public MaestroCuentasSectController getMaestroCuentasSectController()
        {
            // This follows the same lazy-cache pattern, with a key string that matches the type
            // name.
            if (controllersInstances.Contains("MaestroCuentasSectController"))
            {
                return (MaestroCuentasSectController)controllersInstances["MaestroCuentasSectController"];
            }

            // The controller is constructed here and added to the cache on the next line.
            MaestroCuentasSectController internalReference = new MaestroCuentasSectController(this.dataBaseAccess, this.commonAttributes);
            controllersInstances.Add("MaestroCuentasSectController", internalReference);

            return internalReference;
        }
        #region MaestroCuentasSect

        ///<summary>
        /// Creates a new instance on MaestroCuentasSect
        ///</summary>
        public MaestroCuentasSect createMaestroCuentasSect()
        {
            return getMaestroCuentasSectController().createMaestroCuentasSect();
        }

        ///<summary>
        /// Checks if a certain instance of MaestroCuentasSect exists in data store.
        ///</summary>
        public bool existsMaestroCuentasSect(string codigo)
        {
            return getMaestroCuentasSectController().existsMaestroCuentasSect(codigo);
        }

        ///<summary>
        /// Reads a certain instance of MaestroCuentasSect from data store given its key.
        ///</summary>
        public MaestroCuentasSect readMaestroCuentasSect(string codigo)
        {
            return getMaestroCuentasSectController().readMaestroCuentasSect(codigo);
        }

        ///<summary>
        /// Retrives MaestroCuentasSect that match a searchText string
        ///</summary>
        public string[][] getMaestroCuentasSectByDesc(string searchText, int rows)
        {
            return getMaestroCuentasSectController().getMaestroCuentasSectByDesc(searchText, rows);
        }

        ///<summary>
        /// Updates a certain instance of MaestroCuentasSect in data store given a Business object.
        ///</summary>
        public void updateMaestroCuentasSect(MaestroCuentasSect maestroCuentasSect)
        {
            getMaestroCuentasSectController().updateMaestroCuentasSect(maestroCuentasSect);
        }

        /// <summary>
        /// Writes a certain instance of MaestroCuentasSect in data store given a Business object.
        /// </summary>
        public void writeMaestroCuentasSect(MaestroCuentasSect maestroCuentasSect)
        {
            getMaestroCuentasSectController().writeMaestroCuentasSect(maestroCuentasSect);
        }

        ///<summary>
        /// Deletes a certain instance of MaestroCuentasSect in data store given a Business object.
        ///</summary>
        public void deleteMaestroCuentasSect(string codigo)
        {
            // This delete overload takes the key. The overload below takes the business object.
            // Both forward to the controller unchanged.
            getMaestroCuentasSectController().deleteMaestroCuentasSect(codigo);
        }

        ///<summary>
        /// Deletes a certain instance of MaestroCuentasSect in data store given a Business object.
        ///</summary>
        public void deleteMaestroCuentasSect(MaestroCuentasSect maestroCuentasSect)
        {
            getMaestroCuentasSectController().deleteMaestroCuentasSect(maestroCuentasSect);
        }

        ///<summary>
        /// Locks a certain instance of MaestroCuentasSect in data store given a Business object.
        ///</summary>
        public LockingResult lockMaestroCuentasSect(MaestroCuentasSect maestroCuentasSect, bool bUpdate)
        {
            // When bUpdate is passed, the lock outcome is reported through LockingResult rather
            // than by an exception from this facade.
            return getMaestroCuentasSectController().lockMaestroCuentasSect(maestroCuentasSect, bUpdate);
        }
        #endregion

        ///<summary>
        /// Retrieves PlanCuentasController instance
        ///</summary>
        public PlanCuentasController getPlanCuentasController()
        {
            // This follows the same lazy-cache pattern, keyed by the type name.
            if (controllersInstances.Contains("PlanCuentasController"))
            {
                return (PlanCuentasController)controllersInstances["PlanCuentasController"];
            }

            // The controller is constructed here and added to the cache on the next line.
            PlanCuentasController internalReference = new PlanCuentasController(this.dataBaseAccess, this.commonAttributes);
            controllersInstances.Add("PlanCuentasController", internalReference);

            return internalReference;
        }
        #region PlanCuentas

        ///<summary>
        /// Reads a certain instance of PlanCuentas from data store given its key.
        ///</summary>
        public PlanCuentas readPlanCuentas(string codEmpresa, string codEjercicio, string codCuenta)
        {
            return getPlanCuentasController().readPlanCuentas(codEmpresa, codEjercicio, codCuenta);
        }

        ///<summary>
        /// Retrives PlanCuentass that match a searchText string
        ///</summary>
        public string[][] getPlanCuentasByDesc(string empresa, string ejercicio, string searchText, int rows)
        {
            return getPlanCuentasController().getPlanCuentasByDesc(empresa, ejercicio, searchText, rows);
        }

        /// <summary>
        /// Comprueba si los ejercicios dados de alta en BD tienen el mismo plan de cuentas configurado
        /// a nivel de grupo(hasta 4 digitos) y subgrupo(hasta 6 digitos).
        /// Para comprobar en las dos BD. Solo se mira en el Plan Cuentas "CUENTAS DE EXISTENCIAS PROPIAS"
        /// </summary>
        /// <param name="empOrigen">Código de empresa</param>
        /// <param name="ejOrigen">Código de ejercicio anterior</param>
        /// <param name="empDestino">Código de empresa</param>
        /// <param name="ejDestino">Código de ejercicio siguiente</param>
        public bool igualEstructuraPlanCuentas(string empOrigen, string ejOrigen, string empDestino, string ejDestino)
        {
            return getPlanCuentasController().igualEstructuraPlanCuentas(empOrigen, ejOrigen, empDestino, ejDestino);
        }
                
        /// <summary>
        /// Copia el plan de cuentas de una empresa a un ejercicio determinado.
        /// (Importante los ejercicios no tienen que pertenecer a la misma empresa)
        /// Muy Importante. Ejercicio origen EXISTE; Ejercicio Destino NO se crea en este proceso.
        /// - en el Ejercicio destino se guardan las cuentas del plan de cuentas.
        /// - En el CSV quedan aquellas cuentas no procesadas.
        /// </summary>
        /// <param name="codEmpresaOrigen">Código de empresa en la que se buscan las cuentas</param>
        /// <param name="codEjercicioOrigen">Código de Ejercicio Origen</param>
        /// <param name="codEmpresaDestino">Código de empresa a la que se copiaran las cuentas + info</param>
        /// <param name="codEjercicioDest">Código de Ejercicio Destino (Hasta 4 Digitos)</param>
        /// <param name="usuario">Identificador del usuario</param>
        /// <returns>Cadena con mensajes de las cuentas no procesadas.</returns>
        internal ArrayList copiarPlanDeCtasInterno(string codEmpresaOrigen, string codEjercicioOrigen, string codEmpresaDestino, string codEjercicioDest, bool conversionPlanContable,
            string usuario, string nombreArchivo, ref bool errorAlCopiar)
        {
            // errorAlCopiar is passed by reference, so the controller's value for it reaches the
            // caller even though the return value is the list of messages.
            return getPlanCuentasController().copiarPlanDeCtasInterno(codEmpresaOrigen, codEjercicioOrigen, codEmpresaDestino, codEjercicioDest, conversionPlanContable, usuario, nombreArchivo, ref errorAlCopiar);
        }

        /// <summary>
        /// Metodo que obtine las lineas del plan de cuentas
        /// </summary>
        public string getDataPlanCuentas(string codempresa, string ejercicio)
        {
            return getPlanCuentasController().getDataPlanCuentas(codempresa, ejercicio);
        }
        #endregion

        /// <summary>
        /// Retrieves SaldosDeGestionController instance
        /// </summary>
        public SaldosDeGestionController getSaldosDeGestionController()
        {
            // This follows the same lazy-cache pattern, keyed by the type name.
            if (controllersInstances.Contains("SaldosDeGestionController"))
            {
                return (SaldosDeGestionController)controllersInstances["SaldosDeGestionController"];
            }

            // The controller is constructed here and added to the cache on the next line.
            SaldosDeGestionController internalReference = new SaldosDeGestionController(this.dataBaseAccess, this.commonAttributes);
            controllersInstances.Add("SaldosDeGestionController", internalReference);

            return internalReference;
        }

        /// <summary>
        /// Obtenemos las ventas correspondiente a la PK_Empresa y PK_COD indicados en el rango de fechas indicado.
        /// </summary>
        public ArrayList getVentas(string tipoCC, string codCentroCosto, DateTime fechaIni,
           DateTime fechaFin, bool bContabilizados, string empresaCC)
        {
            return getSaldosDeGestionController().getVentas(tipoCC, codCentroCosto, fechaIni, fechaFin, bContabilizados, empresaCC);
        }

        /// <summary>
        /// Retrieves SriController instance
        /// </summary>
        public SriController getSriController()
        {
            // This follows the same lazy-cache pattern, keyed by the type name.
            if (controllersInstances.Contains("SriController"))
            {
                return (SriController)controllersInstances["SriController"];
            }

            // The controller is constructed here and added to the cache on the next line.
            SriController internalReference = new SriController(this.dataBaseAccess, this.commonAttributes);
            controllersInstances.Add("SriController", internalReference);

            return internalReference;
        }

        /// <summary>
        /// Metodo indicado para obtener las facturas de la empresa indicada en el rango de fechas pasados
        /// </summary>
        public string[][] getComprasByFilter(string sCodEmpresa, DateTime fechaIni, DateTime fechaFin, bool bSoloSRI, int rows)
        {
            return getSriController().getComprasByFilter(sCodEmpresa, fechaIni, fechaFin, bSoloSRI, rows);
        }

        /// <summary>
        /// Metodo indicado para obtendr las facturas de la empresa indicada en el rango de fechas pasados
        /// </summary>
        public string[][] getVentasByFilter(string sCodEmpresa, DateTime fechaIni, DateTime fechaFin, bool bSoloSRI, int rows)
        {
            return getSriController().getVentasByFilter(sCodEmpresa, fechaIni, fechaFin, bSoloSRI, rows);
        }

        /// <summary>
        /// Metodo indicado para obtendr las facturas de la empresa indicada en el rango de fechas pasados
        /// </summary>
        public ArrayList getVentasGroupByFilter(string sCodEmpresa, DateTime fechaIni, DateTime fechaFin, bool bSoloSRI, int rows)
        {
            return getSriController().getVentasGroupByFilter(sCodEmpresa, fechaIni, fechaFin, bSoloSRI, rows);
        }

        /// <summary>
        /// Metodo indicado para obtener las facturas de la empresa indicada en el rango de fechas pasados
        /// </summary>
        public string[][] getAnulacionesVentasByFilter(string sCodEmpresa, DateTime fechaIni, DateTime fechaFin, bool bSoloSRI, int rows)
        {
            return getSriController().getAnulacionesVentasByFilter(sCodEmpresa, fechaIni, fechaFin, bSoloSRI, rows);
        }

        /// <summary>
        /// Metodo indicado para obtendr las facturas de la empresa indicada en el rango de fechas pasados
        /// </summary>
        public string[][] getAnulacionesVentasGroupByFilter(string sCodEmpresa, DateTime fechaIni, DateTime fechaFin, bool bSoloSRI, int rows)
        {
            return getSriController().getAnulacionesVentasGroupByFilter(sCodEmpresa, fechaIni, fechaFin, bSoloSRI, rows);
        }

        /// <summary>
        /// Metodo indicado para obtener el tipo de identificación del representante legal
        /// </summary>
        public string getTipoIdRepresentanteLegal(string sCodEmpresa, string sIdRepresentante)
        {
            return getSriController().getTipoIdRepresentanteLegal(sCodEmpresa, sIdRepresentante);
        }

        /// <summary>
        /// Indica en que fecha la declaracion ha sido procesada.
        /// </summary>
        /// <param name="fechaIni">Fecha Inicial</param>
        /// <param name="fechaFin">Fecha Final</param>
        public void writeDeclaracionesSriProcesadas(string sCodEmpresa, DateTime fechaIni, DateTime fechaFin, bool bSoloSRI)
        {
            // The date range and the bSoloSRI flag are forwarded as given. This facade does not
            // check that fechaIni is on or before fechaFin.
            getSriController().writeDeclaracionesSriProcesadas(sCodEmpresa, fechaIni, fechaFin, bSoloSRI);
        }

        /// <summary>
        /// Modifica el campo tipodocumento de las declaraciones sri
        /// </summary>
        public void updateDeclaracionesSriX(string sCodEmpresa, int iNumero, DateTime fecha)
        {
            getSriController().updateDeclaracionesSriX(sCodEmpresa, iNumero, fecha);
        }

        ///<summary>
        /// Retrieves ZonaTributariaController instance
        ///</summary>
        public ZonaTributariaController getZonaTributariaController()
        {
            // This follows the same lazy-cache pattern, keyed by the type name.
            if (controllersInstances.Contains("ZonaTributariaController"))
            {
                return (ZonaTributariaController)controllersInstances["ZonaTributariaController"];
            }

            // The controller is constructed here and added to the cache on the next line.
            ZonaTributariaController internalReference = new ZonaTributariaController(this.dataBaseAccess, this.commonAttributes);
            controllersInstances.Add("ZonaTributariaController", internalReference);

            return internalReference;
        }
        #region ZonaTributaria

        ///<summary>
        /// Creates a new instance on ZonaTributaria
        ///</summary>
        public ZonaTributaria createZonaTributaria()
        {
            return getZonaTributariaController().createZonaTributaria();
        }

        ///<summary>
        /// Checks if a certain instance of ZonaTributaria exists in data store.
        ///</summary>
        public bool existsZonaTributaria(string zTCOD)
        {
            return getZonaTributariaController().existsZonaTributaria(zTCOD);
        }

        ///<summary>
        /// Reads a certain instance of ZonaTributaria from data store given its key.
        ///</summary>
        public ZonaTributaria readZonaTributaria(string zTCOD)
        {
            return getZonaTributariaController().readZonaTributaria(zTCOD);
        }

        ///<summary>
        /// Retrives ZonaTributaria that match a searchText string
        ///</summary>
        public string[][] getZonaTributariaByDesc(string searchText, int rows)
        {
            return getZonaTributariaController().getZonaTributariaByDesc(searchText, rows);
        }

        ///<summary>
        /// Updates a certain instance of ZonaTributaria in data store given a Business object.
        ///</summary>
        public void updateZonaTributaria(ZonaTributaria zonaTributaria)
        {
            getZonaTributariaController().updateZonaTributaria(zonaTributaria);
        }

        /// <summary>
        /// Writes a certain instance of ZonaTributaria in data store given a Business object.
        /// </summary>
        public void writeZonaTributaria(ZonaTributaria zonaTributaria)
        {
            getZonaTributariaController().writeZonaTributaria(zonaTributaria);
        }

        ///<summary>
        /// Deletes a certain instance of ZonaTributaria in data store given a Business object.
        ///</summary>
        public void deleteZonaTributaria(string zTCOD)
        {
            getZonaTributariaController().deleteZonaTributaria(zTCOD);
        }

        ///<summary>
        /// Deletes a certain instance of ZonaTributaria in data store given a Business object.
        ///</summary>
        public void deleteZonaTributaria(ZonaTributaria zonaTributaria)
        {
            getZonaTributariaController().deleteZonaTributaria(zonaTributaria);
        }

        ///<summary>
        /// Locks a certain instance of ZonaTributaria in data store given a Business object.
        ///</summary>
        public LockingResult lockZonaTributaria(ZonaTributaria zonaTributaria, bool bUpdate)
        {
            return getZonaTributariaController().lockZonaTributaria(zonaTributaria, bUpdate);
        }
        #endregion

        /// <summary>
        /// Reads ZonaTributaria list. If searchText == null, all records are retrieved.
        /// If rows == -1, all records that match searchText are retrieved;
        /// otherwise only 'rows' results are returned
        /// </summary>
        /// <param name="searchText">Values to search for</param>
        /// <param name="rows">-1 or number of results to return </param>
        public BusinessContainer<ZonaTributaria> readZonaTributaria(string searchText, int rows)
        {
            // This overload of readZonaTributaria returns a list. A null searchText returns all
            // records, and a rows value of -1 returns every match.
            return getZonaTributariaController().readZonaTributaria(searchText, rows);
        }

        /// <summary>
        /// Gets keys of ZonaTributaria
        /// </summary>
        public string[][] getKeysZonaTributaria()
        {
            return getZonaTributariaController().getKeysZonaTributaria();
        }

        ///<summary>
        /// Retrieves CrmContactoArchivoController instance
        ///</summary>
        public CrmContactoArchivoController getCrmArchivoController()
        {
            // The cache key here is "ArchivoCrmContactoController", not the type name
            // CrmContactoArchivoController. Any other code that reads this controller from
            // controllersInstances must use the same literal.
            if (controllersInstances.Contains("ArchivoCrmContactoController"))
            {
                return (CrmContactoArchivoController)controllersInstances["ArchivoCrmContactoController"];
            }

            // The controller is constructed here and stored under that key on the next line.
            CrmContactoArchivoController internalReference = new CrmContactoArchivoController(this.dataBaseAccess, this.commonAttributes);
            controllersInstances.Add("ArchivoCrmContactoController", internalReference);

            return internalReference;
        }
        #region ArchivoCrmContacto

        ///<summary>
        /// Creates a new instance on CrmContactosArchivos
        ///</summary>
        public CrmContactosArchivos createArchivoCrmContacto()
        {
            return getCrmArchivoController().createArchivoCrmContacto();
        }

        ///<summary>
        /// Checks if a certain instance of CrmContactoArchivo exists in data store.
        ///</summary>
        public bool existsCrmContactoArchivo(long idContacto, long idArchivo)
        {
            return getCrmArchivoController().existsCrmContactoArchivo(idContacto, idArchivo);
        }

        ///<summary>
        /// Reads a certain instance of ArchivoCrmContacto from crmContactoArchivo given its key.
        ///</summary>
        public CrmContactosArchivos readCrmContactoArchivo(long idContacto, long idArchivo)
        {
            return getCrmArchivoController().readCrmContactoArchivo(idContacto, idArchivo);
        }

        /// <summary>
        /// Metodo que obtiene la imagen del contacto por defecto
        /// </summary>
        public CrmContactosArchivos readImagenCrmContactoPorDefecto(long idContacto)
        {
            return getCrmArchivoController().readImagenCrmContactoPorDefecto(idContacto);
        }

        ///<summary>
        /// Updates a certain instance of CrmContactoArchivo in data store given a Business object.
        ///</summary>
        public void updateCrmContactoArchivo(CrmContactosArchivos crmContactoArchivo)
        {
            getCrmArchivoController().updateCrmContactoArchivo(crmContactoArchivo);
        }

        /// <summary>
        /// Updates a certain instance of CrmContactoArchivo in data store given a Business object.
        /// </summary>
        public void updateCrmContactoArchivoInternal(CrmContactosArchivos crmContactoArchivo)
        {
            getCrmArchivoController().updateCrmContactoArchivoInternal(crmContactoArchivo);
        }

        /// <summary>
        /// Writes a certain instance of CrmContactoArchivo in data store given a Business object.
        /// </summary>
        public void writeCrmContactoArchivo(CrmContactosArchivos crmContactoArchivo)
        {
            getCrmArchivoController().writeCrmContactoArchivo(crmContactoArchivo);
        }

        /// <summary>
        /// Writes a certain instance of CrmContactoArchivo in data store given a Business object.
        /// </summary>
        public void writeCrmContactoArchivoInternal(CrmContactosArchivos crmContactoArchivo)
        {
            getCrmArchivoController().writeCrmContactoArchivoInternal(crmContactoArchivo);
        }

        ///<summary>
        /// Deletes a certain instance of CrmContactoArchivo in data store given a Business object.
        ///</summary>
        public void deleteCrmContactoArchivo(long idContacto, long idArchivo)
        {
            getCrmArchivoController().deleteCrmContactoArchivo(idContacto, idArchivo);
        }

        /// <summary>
        /// Deletes a certain instance of CrmContactoArchivo in data store given a Business object.
        /// </summary>
        public void deleteCrmContactoArchivoInternal(long idContacto, long idArchivo)
        {
            // The Internal variants forward to the controller's Internal methods. Which of the two
            // paths is taken is decided by the caller.
            getCrmArchivoController().deleteCrmContactoArchivoInternal(idContacto, idArchivo);
        }

        /// <summary>
        /// Deletes a certain instance of CrmContactoArchivo in data store given a Business object.
        /// </summary>
        public void deleteCrmContactoArchivoInternal(long idContacto)
        {
            // This overload takes only idContacto and forwards it to the controller's
            // single-argument Internal delete.
            getCrmArchivoController().deleteCrmContactoArchivoInternal(idContacto);
        }

        ///<summary>
        /// Deletes a certain instance of CrmContactoArchivo in data store given a Business object.
        ///</summary>
        public void deleteCrmContactoArchivo(CrmContactosArchivos crmContactoArchivo)
        {
            getCrmArchivoController().deleteCrmContactoArchivo(crmContactoArchivo);
        }

        ///<summary>
        /// Locks a certain instance of CrmContactoArchivo in data store given a Business object.
        ///</summary>
        public LockingResult lockCrmContactoArchivo(CrmContactosArchivos crmContactoArchivo, bool bUpdate)
        {
            return getCrmArchivoController().lockCrmContactoArchivo(crmContactoArchivo, bUpdate);
        }
        #endregion

        /// <summary>
        /// Reads CrmContactoArchivo list. If searchText == null, all records are retrieved.
        /// If rows == -1, all records that match searchText are retrieved;
        /// otherwise only 'rows' results are returned
        /// </summary>
        /// <param name="searchText">Values to search for</param>
        /// <param name="rows">-1 or number of results to return </param>
        public BusinessContainer<CrmContactosArchivos> readCrmContactoArchivo(string searchText, int rows)
        {
            // A null searchText returns all records. A rows value of -1 returns every match, and a
            // positive value limits the count.
            return getCrmArchivoController().readCrmContactoArchivo(searchText, rows);
        }

        /// <summary>
        /// Reads ArchivoCrmContacto list. All records that match idContacto are retrieved;        
        /// </summary>
        public BusinessContainer<CrmContactosArchivos> readCrmContactoArchivoById(long idContacto)
        {
            return getCrmArchivoController().readCrmContactoArchivoById(idContacto);
        }

        /// <summary>
        /// Reads CrmContactoArchivo list. All records that match codigo and tipo are retrieved;        
        /// </summary>
        /// <param name="codigo">Codigo del contacto, puede ser el normal o el cod1 o cod2</param>
        /// <param name="tipo">Tipo del codigo (codigo, cod1, cod2)</param>
        public BusinessContainer<CrmContactosArchivos> readCrmContactoArchivoByCodigoAndTipo(long codigo, string tipo)
        {
            // The tipo argument says which code the codigo value is: codigo, cod1 or cod2.
            return getCrmArchivoController().readCrmContactoArchivoByCodigoAndTipo(codigo, tipo);
        }

        ///<summary>
        /// Guarda un container de archivos ligado a un cliente.
        ///</summary>
        public void SaveCrmContactoArchivo(BusinessContainer<CrmContactosArchivos> crmContactoArchivo)
        {
            getCrmArchivoController().SaveCrmContactoArchivo(crmContactoArchivo);
        }

        /// <summary>
        /// Deletes a certain instance of CrmContactoArchivo in data store given a Business object.
        /// Así mismo borra el archivo ligado con las trazas de auditoria pertinentes.
        /// </summary>
        public void deleteArchivoCrmContacto(CrmContactosArchivos crmContactoArchivo)
        {
            // Unlike deleteCrmContactoArchivo, this method is documented to also remove the linked
            // file and record audit traces.
            getCrmArchivoController().deleteArchivoCrmContacto(crmContactoArchivo);
        }

        /// <summary>
        /// Checks if a certain instance of tipo archivo exists in data store.
        /// </summary>
        public bool existsTipoArchivoCrmContacto(int idTipoArchivo)
        {
            return getCrmArchivoController().existsTipoArchivoCrmContacto(idTipoArchivo);
        }

        ///<summary>
        /// Retrieves CrmCuentaArchivoController instance
        ///</summary>
        public CrmCuentaArchivoController getCrmCuentaArchivoController()
        {
            // This follows the same lazy-cache pattern, and this key matches its type name.
            if (controllersInstances.Contains("CrmCuentaArchivoController"))
            {
                return (CrmCuentaArchivoController)controllersInstances["CrmCuentaArchivoController"];
            }

            // The controller is constructed here and added to the cache on the next line.
            CrmCuentaArchivoController internalReference = new CrmCuentaArchivoController(this.dataBaseAccess, this.commonAttributes);
            controllersInstances.Add("CrmCuentaArchivoController", internalReference);

            return internalReference;
        }
        #region CrmCuentaArchivo

        ///<summary>
        /// Creates a new instance on CrmCuentasArchivos
        ///</summary>
        public CrmCuentasArchivos createArchivoCrmCuenta()
        {
            return getCrmCuentaArchivoController().createArchivoCrmCuenta();
        }

        ///<summary>
        /// Checks if a certain instance of CrmCuentaArchivo exists in data store.
        ///</summary>
        public bool existsCrmCuentaArchivo(long idcuenta, long idArchivo)
        {
            return getCrmCuentaArchivoController().existsCrmCuentaArchivo(idcuenta, idArchivo);
        }

        ///<summary>
        /// Reads a certain instance of ArchivoCrmCuenta from crmcuentaArchivo given its key.
        ///</summary>
        public CrmCuentasArchivos readCrmCuentaArchivo(long idcuenta, long idArchivo)
        {
            return getCrmCuentaArchivoController().readCrmCuentaArchivo(idcuenta, idArchivo);
        }

        /// <summary>
        /// Metodo que obtiene la imagen de la cuenta por defecto
        /// </summary>
        public CrmCuentasArchivos readImagenCrmCuentaPorDefecto(long idcuenta)
        {
            return getCrmCuentaArchivoController().readImagenCrmCuentaPorDefecto(idcuenta);
        }

        ///<summary>
        /// Updates a certain instance of CrmCuentaArchivo in data store given a Business object.
        ///</summary>
        public void updateCrmCuentaArchivo(CrmCuentasArchivos crmContactoArchivo)
        {
            getCrmCuentaArchivoController().updateCrmCuentaArchivo(crmContactoArchivo);
        }

        /// <summary>
        /// Updates a certain instance of CrmCuentaArchivo in data store given a Business object.
        /// </summary>
        public void updateCrmCuentaArchivoInternal(CrmCuentasArchivos crmContactoArchivo)
        {
            getCrmCuentaArchivoController().updateCrmCuentaArchivoInternal(crmContactoArchivo);
        }

        /// <summary>
        /// Writes a certain instance of CrmCuentaArchivo in data store given a Business object.
        /// </summary>
        public void writeCrmCuentaArchivo(CrmCuentasArchivos crmContactoArchivo)
        {
            getCrmCuentaArchivoController().writeCrmCuentaArchivo(crmContactoArchivo);
        }

        /// <summary>
        /// Writes a certain instance of CrmCuentaArchivo in data store given a Business object.
        /// </summary>
        public void writeCrmCuentaArchivoInternal(CrmCuentasArchivos crmContactoArchivo)
        {
            getCrmCuentaArchivoController().writeCrmCuentaArchivoInternal(crmContactoArchivo);
        }

        ///<summary>
        /// Deletes a certain instance of CrmCuentaArchivo in data store given a Business object.
        ///</summary>
        public void deleteCrmCuentaArchivo(long idcuenta, long idArchivo)
        {
            getCrmCuentaArchivoController().deleteCrmCuentaArchivo(idcuenta, idArchivo);
        }

        /// <summary>
        /// Deletes a certain instance of CrmCuentaArchivo in data store given a Business object.
        /// </summary>
        public void deleteCrmCuentaArchivoInternal(long idcuenta, long idArchivo)
        {
            getCrmCuentaArchivoController().deleteCrmCuentaArchivoInternal(idcuenta, idArchivo);
        }

        /// <summary>
        /// Deletes a certain instance of CrmCuentaArchivo in data store given a Business object.
        /// </summary>
        public void deleteCrmCuentaArchivoInternal(long idcuenta)
        {
            // This overload takes only idcuenta and forwards it to the controller's
            // single-argument Internal delete.
            getCrmCuentaArchivoController().deleteCrmCuentaArchivoInternal(idcuenta);
        }

        ///<summary>
        /// Deletes a certain instance of CrmCuentaArchivo in data store given a Business object.
        ///</summary>
        public void deleteCrmCuentaArchivo(CrmCuentasArchivos crmContactoArchivo)
        {
            getCrmCuentaArchivoController().deleteCrmCuentaArchivo(crmContactoArchivo);
        }

        ///<summary>
        /// Locks a certain instance of CrmCuentaArchivo in data store given a Business object.
        ///</summary>
        public LockingResult lockCrmCuentaArchivo(CrmCuentasArchivos crmContactoArchivo, bool bUpdate)
        {
            return getCrmCuentaArchivoController().lockCrmCuentaArchivo(crmContactoArchivo, bUpdate);
        }
        #endregion

        /// <summary>
        /// Reads CrmCuentaArchivo list. If searchText == null, all records are retrieved.
        /// If rows == -1, all records that match searchText are retrieved;
        /// otherwise only 'rows' results are returned
        /// </summary>
        /// <param name="searchText">Values to search for</param>
        /// <param name="rows">-1 or number of results to return </param>
        public BusinessContainer<CrmCuentasArchivos> readCrmCuentaArchivo(string searchText, int rows)
        {
            // A null searchText returns all records. A rows value of -1 returns every match.
            return getCrmCuentaArchivoController().readCrmCuentaArchivo(searchText, rows);
        }

        /// <summary>
        /// Reads CrmCuentaArchivo list. All records that match idcuenta are retrieved;        
        /// </summary>
        public BusinessContainer<CrmCuentasArchivos> readCrmCuentaArchivoById(long idcuenta)
        {
            return getCrmCuentaArchivoController().readCrmCuentaArchivoById(idcuenta);
        }

        /// <summary>
        /// Reads CrmCuentaArchivo list. All records that match codigo and tipo are retrieved;        
        /// </summary>
        /// <param name="codigo">Codigo del cuenta, puede ser el normal o el cod1 o cod2</param>
        /// <param name="tipo">Tipo del codigo (codigo, cod1, cod2)</param>
        public BusinessContainer<CrmCuentasArchivos> readCrmCuentaArchivoByCodigoAndTipo(long codigo, string tipo)
        {
            // The tipo argument says which code the codigo value is: codigo, cod1 or cod2.
            return getCrmCuentaArchivoController().readCrmCuentaArchivoByCodigoAndTipo(codigo, tipo);
        }
    }
}
