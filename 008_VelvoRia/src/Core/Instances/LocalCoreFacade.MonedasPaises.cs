using System;
using System.Collections.Generic;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Util.Comunes;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core.PresupuestosObra.Informes;
using VelvoRia.Core.Facturacion;
using VelvoRia.Core.WorkFlow;
using VelvoRia.Core.ImputacionCostos.GestionDeCompras;
using VelvoRia.Core.PresupuestosObra;
using System.Data.Common;

namespace VelvoRia.Core.Instances
{
	internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
	{
        #region Métodos

        #region Métodos de la clase IdiomaMarketing
        /// <summary>
        /// Escribir la parte de marketing de un idioma en la tabla IDIOMASMARKETING
        /// </summary>
        /// <param name="idiomaMarketing">Objeto de idioma a escribir.</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void writeIdiomaMarketing(IdiomaMarketing idiomaMarketing)
        {
            getIdiomaGenController().writeIdiomaMarketing(idiomaMarketing);
        }

        /// <summary>
        /// Método que borra un objeto IdiomaMarketing según sus claves.
        /// </summary>
        /// <param name="idioma">Campo clave de la tabla.</param>
        /// <param name="perfil">Campo clave de la tabla.</param>
        /// <param name="tipo">Campo clave de la tabla.</param>
        /// <param name="secuencia">Campo clave de la tabla.</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void deleteIdiomaMarketing(string idioma, int perfil, string tipo, int secuencia)
        {
            getIdiomaGenController().deleteIdiomaMarketing(idioma, perfil, tipo, secuencia);
        }

        /// <summary>
        /// Borra un idioma de la tabla IDIOMASMARKETING según una instancia de la clase.
        /// Nunca puede ser nula la instancia y los campos indicados como claves deben estar debidamente rellenos.
        /// </summary>
        /// <param name="idiomaMarketing">Instancia con los datos de la fila a borrar. No puede ser nula.</param> 
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void deleteIdiomaMarketing(IdiomaMarketing idiomaMarketing)
        {
            getIdiomaGenController().deleteIdiomaMarketing(idiomaMarketing);
        }

        /// <summary>
        /// Leer todos los idiomas de IDIOMASMARKETING filtrados por una cadena
        /// </summary>
        /// <param name="searchText">Cadena que se buscará.</param>
        ///<param name="rows">Número de registros que se quieren sacar.</param>
        /// <returns>Colección de IdiomasMarketing. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<IdiomaMarketing> readIdiomaMarketing(string searchText, int rows)
        {
            return getIdiomaGenController().readIdiomaMarketing(searchText, rows);
        }
        #endregion Métodos de la clase IdiomaMarketing

        #region Métodos de la clase MonedaConfiguracion
        /// <summary>
        /// Método que devuelve la instancia del controlador encargado de las
        /// operaciones de la clase <code>MonedaConfiguracion</code>
        /// </summary>
        /// <returns><code>MonedaConfiguracionController</code>. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public MonedaConfiguracionController getMonedaConfiguracionController()
        {
            // The controller is created on first request and kept in controllersInstances under
            // its class name, so every later call on this facade reuses the same instance, built
            // with this facade's dataBaseAccess and commonAttributes. The key string must be the
            // same here and on the Add line below, or the lookup will miss and a new controller
            // will be built.
            if (controllersInstances.Contains("MonedaConfiguracionController")) return (MonedaConfiguracionController)controllersInstances["MonedaConfiguracionController"];
                // This line is reached only when the key "MonedaConfiguracionController" is not
                // yet stored.
                MonedaConfiguracionController monedaConfiguracionController = new MonedaConfiguracionController(this.dataBaseAccess,this.commonAttributes);
                // Stores the new controller before returning it, so the next lookup returns this
                // same object.
                controllersInstances.Add("MonedaConfiguracionController",monedaConfiguracionController);
                return monedaConfiguracionController;
        }
    
        /// <summary>
        /// Crea una instancia vacia del tipo de datos <code>MonedaConfiguracion</code>. No se hace persistente.
        /// </summary>
        /// <returns><code>MonedaConfiguracion</code> vacía. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public MonedaConfiguracion createMonedaConfiguracion()
        {
            return getMonedaConfiguracionController().createMonedaConfiguracion();
        }

        /// <summary>
        /// Indica si existe un <code>MonedaConfiguracion</code> en la tabla MONEDASCONFIGURACION asociado con una llave dada.
        /// </summary>
        /// <param name="monedaOrigen">Valor que publicitado como llave de <code>MonedaConfiguracion</code> existirá en la tabla MONEDASCONFIGURACION si la operación elegida devuelve true.</param>
        /// <param name="monedaDestino">Valor que publicitado como llave de <code>MonedaConfiguracion</code> existirá en la tabla MONEDASCONFIGURACION si la operación elegida devuelve true.</param>
        /// <returns><code>true</code> si existe el dato; <code>false</code> en caso contrario.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public bool existsMonedaConfiguracion(string monedaOrigen,string monedaDestino)
        {
            // Checks the pair (monedaOrigen, monedaDestino), which is the composite key of
            // MONEDASCONFIGURACION.
            return getMonedaConfiguracionController().existsMonedaConfiguracion(monedaOrigen,monedaDestino);
        }

        /// <summary>
        /// Leer un objeto de la tabla MONEDASCONFIGURACION según su clave.
        /// </summary>
        /// <param name="monedaOrigen">Campo clave de la tabla.</param>
        /// <param name="monedaDestino">Campo clave de la tabla.</param>
        /// <returns>Objeto MonedaConfiguracion que puede ser nulo si no se encuentra en la BBDD.</returns>  
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public MonedaConfiguracion readMonedaConfiguracion(string monedaOrigen,string monedaDestino)
        {
            // Returns null when no row matches the pair, so callers must check the result before
            // using it.
            return getMonedaConfiguracionController().readMonedaConfiguracion(monedaOrigen,monedaDestino);
        }
 
        /// <summary>
        /// Actualiza la fila asociada a <code>MonedaConfiguracion</code> en la tabla MONEDASCONFIGURACION.
        /// </summary>
        /// <param name="monedaConfiguracion">Objeto con los datos de la fila a modificar. No puede ser nulo.</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void updateMonedaConfiguracion(MonedaConfiguracion monedaConfiguracion)
        {
            getMonedaConfiguracionController().updateMonedaConfiguracion(monedaConfiguracion);
        }
    
        /// <summary>
        /// Escribir un objeto en la tabla MONEDASCONFIGURACION del repositorio de datos.
        /// </summary>
        /// <param name="monedaConfiguracion">Objeto MonedaConfiguracion a escribir. No puede ser nulo.
        /// podemos llenarlo inicialmente con el método createMonedaConfiguracion</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void writeMonedaConfiguracion(MonedaConfiguracion monedaConfiguracion)
        {
            getMonedaConfiguracionController().writeMonedaConfiguracion(monedaConfiguracion);
        }

        /// <summary>
        /// Borra un objeto de la tabla MONEDASCONFIGURACION
        /// </summary>
        /// <param name="monedaOrigen">Campo clave de la tabla.</param>
        /// <param name="monedaDestino">Campo clave de la tabla.</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void deleteMonedaConfiguracion(string monedaOrigen,string monedaDestino)
        {
            getMonedaConfiguracionController().deleteMonedaConfiguracion(monedaOrigen,monedaDestino);
        }

        /// <summary>
        /// Borra un objeto de la tabla MONEDASCONFIGURACION a partir de una instancia de la clase.
        /// <param name="monedaConfiguracion">Instancia con los datos de la fila a borrar. No puede ser nula.</param>
        /// </summary>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void deleteMonedaConfiguracion(MonedaConfiguracion monedaConfiguracion)
        {
            getMonedaConfiguracionController().deleteMonedaConfiguracion(monedaConfiguracion);
        }

        /// <summary>
        /// Bloqueo optimista hacia un objeto existente en la tabla MONEDASCONFIGURACION con esta clave.
        /// </summary>
        /// <param name="monedaConfiguracion">Instancia con los datos de la fila a comprobar. No puede ser nula.</param>
        /// <param name="bUpdate">Se indica si se hará o no la actualización posteriormente.</param>
        /// <returns><code>LockingResult</code> 
        /// que indica si el dato ha sido modificado, si se debe crear o ha sido borrado. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public LockingResult lockMonedaConfiguracion(MonedaConfiguracion monedaConfiguracion,bool bUpdate)
        {
            // bUpdate is passed through as given. The LockingResult tells the caller whether the
            // row was modified, deleted or still has to be created, so the caller can decide
            // whether to update or write.
            return getMonedaConfiguracionController().lockMonedaConfiguracion(monedaConfiguracion,bUpdate);
        }

        /// <summary>
        /// Leer todos los objetos MONEDASCONFIGURACION que cumplen la condición del filtro.
        /// </summary>
        /// <param name="searchText">Texto de filtrado.</param>
        ///<param name="rows">Número de registros que se quieren sacar.</param>
        /// <returns>Colección de MonedaConfiguracion. @NotNull</returns>  
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<MonedaConfiguracion> readMonedaConfiguracion(string searchText, int rows)
        {
            return getMonedaConfiguracionController().readMonedaConfiguracion(searchText, rows);
        }
        /// <summary>
        /// Obtener las claves de los registros de la tabla MONEDASCONFIGURACION según su oid.
        /// </summary>
        /// <returns>Los valores de las claves</returns>                           
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public string[][] getKeysMonedaConfiguracion()
        {
            return getMonedaConfiguracionController().getKeysMonedaConfiguracion();
        }

        /// <summary>
        /// Seleccionar MONEDASCONFIGURACION paginando.
        /// </summary>
        /// <param name="searchText">Texto de filtrado.</param>
        /// <returns>Número total de MONEDASCONFIGURACION.</returns>  
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public int countMonedaConfiguracion(string searchText)
        {
            return getMonedaConfiguracionController().countMonedaConfiguracion(searchText);
        }

        /// <summary>
        /// Seleccionar MONEDASCONFIGURACION paginando.
        /// </summary>
        /// <param name="searchText">Texto de filtrado.</param>
        /// <returns>Número total de MONEDASCONFIGURACION.</returns>  
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public int countMonedaConfiguracion(string monedaDestino,string searchText)
        {
            // This overload also restricts the count by monedaDestino. It must be paired with the
            // paginated and row-limited reads that take the same monedaDestino, so the totals
            // match the pages.
            return getMonedaConfiguracionController().countMonedaConfiguracion(monedaDestino, searchText);
        }

        /// <summary>
        /// Checks existence from the key fields of the given instance rather than from separate
        /// values.
        /// </summary>
        public bool existsMonedaConfiguracion( MonedaConfiguracion objMonedaConfiguracion)
        {
            return getMonedaConfiguracionController().existsMonedaConfiguracion( objMonedaConfiguracion);
        }
        /// <summary>
        /// This overload takes a single currency code instead of the origin and destination pair.
        /// </summary>
        public bool existsMonedaConfiguracion(string moneda)
        {
            return getMonedaConfiguracionController().existsMonedaConfiguracion(moneda);
        }

        /// <summary>
        /// Leer todos los objetos MONEDASCONFIGURACION que cumplen la condición del filtro paginado.
        /// </summary>
        /// <param name="searchText">Texto de filtrado.</param>
        /// <param name="begin">Principio de la página.</param>
        /// <param name="end">Fin de la página.</param>
        /// <returns>Colección de MONEDASCONFIGURACION.</returns> 
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<MonedaConfiguracion> readMonedaConfiguracionPagination(string searchText, int begin, int end)
        {
            // begin and end mark the page window and are passed unchanged. Use the same searchText
            // here as in countMonedaConfiguracion(searchText) so the page count matches.
            return getMonedaConfiguracionController().readMonedaConfiguracionPagination(searchText, begin, end);
        }

        public BusinessContainer<MonedaConfiguracion> readMonedaConfiguracionPagination(string monedaDestino, string searchText, int begin, int end)
        {
            // This is the paginated read restricted to one monedaDestino. It goes with
            // countMonedaConfiguracion(monedaDestino, searchText).
            return getMonedaConfiguracionController().readMonedaConfiguracionPagination(monedaDestino, searchText, begin, end);
        }

        /// <summary>
        /// Leer todos los objetos de MONEDASCONFIGURACION filtrados por una cadena
        /// </summary>
        /// <param name="searchText">Cadena que se buscará.</param>
        ///<param name="rows">Número de registros que se quieren sacar.</param>
        /// <returns>Colección de MONEDASCONFIGURACION. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<MonedaConfiguracion> readMonedaConfiguracion(string monedaDestino, string searchText, int rows)
        {
            // This is the row-limited read restricted to one monedaDestino. rows caps how many
            // records come back.
            return getMonedaConfiguracionController().readMonedaConfiguracion(monedaDestino, searchText, rows);
        }
        #endregion Métodos de la clase MonedaConfiguracion
         #region Métodos de la clase Moneda
        /// <summary>
        /// Método que devuelve la instancia del controlador encargado de las
        /// operaciones de la clase <code>Moneda</code>
        /// </summary>
        /// <returns><code>MonedaController</code>. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public MonedaController getMonedaController()
        {
            // This is the same lazy, cached creation as the other controllers, keyed by
            // "MonedaController". The controller is built at most once per facade instance under
            // this key.
            if (controllersInstances.Contains("MonedaController")) return (MonedaController)controllersInstances["MonedaController"];
                // This line is reached only on the first request for this key.
                MonedaController monedaController = new MonedaController(this.dataBaseAccess,this.commonAttributes);
                // Caches the instance so later Moneda calls reuse it.
                controllersInstances.Add("MonedaController",monedaController);
                return monedaController;
        }
    
        /// <summary>
        /// Crea una instancia vacia del tipo de datos <code>Moneda</code>. No se hace persistente.
        /// </summary>
        /// <returns><code>Moneda</code> vacía. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public Moneda createMoneda()
        {
            return getMonedaController().createMoneda();
        }

        /// <summary>
        /// Indica si existe un <code>Moneda</code> en la tabla MONEDAS asociado con una llave dada.
        /// </summary>
        /// <param name="codigo">Valor que publicitado como llave de <code>Moneda</code> existirá en la tabla MONEDAS si la operación elegida devuelve true.</param>
        /// <returns><code>true</code> si existe el dato; <code>false</code> en caso contrario.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public bool existsMoneda(string codigo)
        {
            return getMonedaController().existsMoneda(codigo);
        }
         /// <summary>
        /// Indica si existe un <code>Moneda</code> en la tabla MONEDAS asociado con una llave dada
        /// comprobando las claves de la Moneda pasada como argumento.
        /// </summary>
        /// <param name="objMoneda">Objeto a comprobar su existencia en BBDD.</param>
        /// <returns><code>true</code> si existe el dato; <code>false</code> en caso contrario.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public bool existsMoneda(Moneda objMoneda)
        {
            return getMonedaController().existsMoneda(objMoneda);
        }
        /// <summary>
        /// Leer un objeto de la tabla MONEDAS según su clave.
        /// </summary>
        /// <param name="codigo">Campo clave de la tabla.</param>
        /// <returns>Objeto Moneda que puede ser nulo si no se encuentra en la BBDD.</returns> 
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public Moneda readMoneda(string codigo)
        {
            // Returns null when no currency has this code.
            return getMonedaController().readMoneda(codigo);
        }

        /// <summary>
        /// Leer un objeto de la tabla MONEDAS según su código.
        /// </summary>
        /// <returns>Objeto Moneda que puede ser nulo si no se encuentra en la BBDD.</returns> 
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public Moneda getMonedaByCodigo(string codigo)
        {
            // Looks the currency up by its code, as readMoneda(string) does, but through a
            // separate controller method. The result may be null.
            return getMonedaController().getMonedaByCodigo(codigo);
        }

        /// <summary>
        /// Leer un objeto de la tabla MONEDAS según su descripción.
        /// </summary>
        /// <param name="descripcion">Campo descripción de la tabla.</param>
        /// <returns>Objeto Moneda que puede ser nulo si no se encuentra en la BBDD.</returns> 
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public Moneda readMonedaByDesc(string descripcion)
        {
            // The facade name says "read", but the call goes to the controller's getMonedaByDesc.
            // The result is null when no description matches.
            return getMonedaController().getMonedaByDesc(descripcion);
        }

        /// <summary>
        /// Leer un objeto de la tabla MONEDAS segun su código o descripción.
        /// </summary>
        /// <param name="code">campo código de la tabla.</param>
        /// <param name="description">campo descripcion de la tabla.</param>
        /// <returns>Objeto Moneda que puede ser nulo si no se encuentra en la BBDD.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public Moneda readMonedaByCodeDesc(string code, string description)
        {
            // Takes both code and description. The result may be null when neither finds a row.
            return getMonedaController().readMonedaByCodeDesc(code,description);
        }

        /// <summary>
        /// Leer un objeto de la tabla MONEDAS a partir de una instancia de la clase.
        /// Nunca puede ser nula la instancia y los campos indicados como claves deben estar debidamente rellenos.
        /// <param name="moneda">Instancia con los datos de la fila a leer. No puede ser nula.</param>
        /// </summary>
        /// <returns>Objeto Moneda que puede ser nulo si no se encuentra en la BBDD.</returns> 
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public Moneda readMoneda(Moneda moneda)
        {
            // The key fields of the given instance must be filled in. The returned object comes
            // from the database and may be null.
            return getMonedaController().readMoneda(moneda);
        }
 
        /// <summary>
        /// Actualiza la fila asociada a <code>Moneda</code> en la tabla MONEDAS.
        ///<param name="moneda">Instancia con los datos de la fila a actualizar. No puede ser nula.</param>
        /// </summary>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void updateMoneda(Moneda moneda)
        {
            getMonedaController().updateMoneda(moneda);
        }
    
        /// <summary>
        /// Escribir un objeto en la tabla MONEDAS del repositorio de datos.
        /// <param name="moneda">Instancia con los datos de la fila a escribir. No puede ser nula.</param>
        /// podemos llenarlo inicialmente con el método createMoneda
        /// </summary>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void writeMoneda(Moneda moneda)
        {
            getMonedaController().writeMoneda(moneda);
        }

        /// <summary>
        /// Borra un objeto de la tabla MONEDAS a partir de una instancia de la clase.
        /// <param name="moneda">Instancia con los datos de la fila a borrar. No puede ser nula.</param>
        /// </summary>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void deleteMoneda(Moneda moneda)
        {
            getMonedaController().deleteMoneda(moneda);
        }

        /// <summary>
        /// Bloqueo optimista hacia un objeto existente en la tabla MONEDAS con esta clave.
        /// <param name="moneda">Instancia con los datos de la fila a comprobar. No puede ser nula.</param>
        /// </summary>
        /// <param name="bUpdate">Se indica si se hará o no la actualización posteriormente.</param>
        /// <returns><code>LockingResult</code> 
        /// que indica si el dato ha sido modificado, si se debe crear o ha sido borrado. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public LockingResult lockMoneda(Moneda moneda, bool bUpdate)
        {
            // Call this before updateMoneda to detect concurrent changes. bUpdate says whether an
            // update will follow.
            return getMonedaController().lockMoneda(moneda,bUpdate);
        }

        /// <summary>
        /// Leer todos los objetos MONEDAS que cumplen la condición del filtro.
        /// </summary>
        /// <param name="searchText">Texto de filtrado.</param>
        ///<param name="rows">Número de registros que se quieren sacar.</param>
        /// <returns>Colección de Moneda. @NotNull</returns>  
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<Moneda> readMoneda(string searchText, int rows)
        {
                        // rows limits how many records come back for searchText.
                        return getMonedaController().readMoneda( searchText, rows);
        }
        /// <summary>
        /// Obtener las claves de los registros de la tabla MONEDAS según su oid.
        /// </summary>
        /// <returns>Los valores de las claves</returns>                           
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public string[][] getKeysMoneda()
        {
            return getMonedaController().getKeysMoneda();
        }

        /// <summary>
        /// Leer todos los objetos MONEDAS que cumplen la condición del filtro paginado.
        /// </summary>
        /// <param name="searchText">Texto de filtrado.</param>
        /// <param name="begin">Principio de la página.</param>
        /// <param name="end">Fin de la página.</param>
        /// <returns>Colección de MONEDAS.</returns> 
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<Moneda> readMonedaPagination(string searchText, int begin, int end)
        {
            // begin and end delimit the page and are passed unchanged to the controller.
            return getMonedaController().readMonedaPagination(searchText, begin, end);
        }

        /// <summary>
        /// Seleccionar MONEDAS paginando.
        /// </summary>
        /// <param name="searchText">Texto de filtrado.</param>
        /// <returns>Número total de MONEDAS.</returns>  
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public int countMoneda(string searchText)
        {
            // Gives the total for searchText so paging with readMonedaPagination can be computed.
            return getMonedaController().countMoneda(searchText);
        }


        public Moneda readMonedaByObraPres(string obra, string presupuesto)
        {
            // Resolves the currency from a work and budget pair (obra, presupuesto) instead of
            // from the currency key.
            return getMonedaController().readMonedaByObraPres(obra,presupuesto);
        }
        
        #endregion Métodos de la clase Moneda

        #region Métodos de la clase Pais
        /// <summary>
        /// Método que devuelve la instancia del controlador encargado de las
        /// operaciones de la clase <code>Pais</code>
        /// </summary>
        /// <returns><code>PaisController</code>. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public PaisController getPaisController()
        {
            // This is a lazily created, cached controller keyed by "PaisController". The same
            // instance serves every country call on this facade.
            if (controllersInstances.Contains("PaisController")) return (PaisController)controllersInstances["PaisController"];
                // This line is reached only when the key is not yet cached.
                PaisController paisController = new PaisController(this.dataBaseAccess,this.commonAttributes);
                // Caches the controller under the same key that is checked above.
                controllersInstances.Add("PaisController",paisController);
                return paisController;
        }
    
        /// <summary>
        /// Crea una instancia vacia del tipo de datos <code>Pais</code>. No se hace persistente.
        /// </summary>
        /// <returns><code>Pais</code> vacía. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public Pais createPais()
        {
            return getPaisController().createPais();
        }
 
        /// <summary>
        /// Indica si existe un <code>Pais</code> en la tabla PAISES asociado con una llave dada.
        /// </summary>
        /// <param name="pais">Instancia cuyas claves se comprueban en la tabla PAISES.</param>
        /// <returns><code>true</code> si existe el dato; <code>false</code> en caso contrario.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public bool existsPais(Pais pais)
        {
            return getPaisController().existsPais(pais);
        }
        /// <summary>
        /// Comprueba la existencia del pais dado como parámetro.
        /// </summary>
        /// <param name="codPais">Primary key de Pais.</param>
        /// <returns>true si existe, false si no existe.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public bool existsPais(string codPais)
        {
            return getPaisController().existsPais(codPais);
        }

        /// <summary>
        /// Leer un objeto de la tabla PAISES según su clave.
        /// </summary>
        /// <param name="codPais">Campo clave de la tabla.</param>
        /// <returns>Objeto Pais que puede ser nulo si no se encuentra en la BBDD.</returns> 
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public Pais readPais(string codPais)
        {
            // Returns null when the country code is not found.
            return getPaisController().readPais(codPais);
        }
 
        /// <summary>
        /// Actualiza la fila asociada a <code>Pais</code> en la tabla PAISES.
        /// </summary>
        /// <param name="pais">Objeto con los datos de la fila a modificar. No puede ser nulo.</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void updatePais(Pais pais)
        {
            getPaisController().updatePais(pais);
        }
    
        /// <summary>
        /// Escribir un objeto en la tabla PAISES del repositorio de datos.
        /// </summary>
        /// <param name="pais">Objeto Pais a escribir. No puede ser nulo.
        /// podemos llenarlo inicialmente con el método createPais</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void writePais(Pais pais)
        {
            getPaisController().writePais(pais);
        }

        /// <summary>
        /// Borra un objeto de la tabla PAISES
        /// </summary>
        /// <param name="codPais">Campo clave de la tabla.</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void deletePais(string codPais)
        {
            getPaisController().deletePais(codPais);
        }

        /// <summary>
        /// Borra un objeto de la tabla PAISES a partir de una instancia de la clase.
        /// <param name="objPais">Instancia con los datos de la fila a borrar. No puede ser nula.</param>
        /// </summary>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void deletePais(Pais objPais)
        {
            getPaisController().deletePais(objPais);
        } 

        /// <summary>
        /// Leer todos los objetos PAISES que cumplen la condición del filtro.
        /// </summary>
        /// <param name="searchText">Texto de filtrado.</param>
        ///<param name="rows">Número de registros que se quieren sacar.</param>
        /// <returns>Colección de Pais. @NotNull</returns>  
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<Pais> readPaises(string searchText, int rows)
        {
                return getPaisController().readPaises( searchText, rows);
        }
        /// <summary>
        /// Bloqueo optimista hacia un objeto existente en la tabla PAISES con esta clave.
        /// </summary>
        /// <param name="objPaisParam">Instancia con los datos de la fila a comprobar. No puede ser nula.</param>
        /// <param name="bUpdate">Se indica si se hará o no la actualización posteriormente.</param>
        /// <returns><code>LockingResult</code> 
        /// que indica si el dato ha sido modificado, si se debe crear o ha sido borrado. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public LockingResult lockPais(Pais objPaisParam,bool bUpdate)
        {
            // The optimistic lock result says whether the row changed, was deleted or must be
            // created before updatePais.
            return getPaisController().lockPais(objPaisParam,  bUpdate);
        }

        /// <summary>
        /// Leer todos los objetos PAISES que cumplen la condición del filtro paginado.
        /// </summary>
        /// <param name="searchText">Texto de filtrado.</param>
        /// <param name="begin">Principio de la página.</param>
        /// <param name="end">Fin de la página.</param>
        /// <returns>Colección de PAISES.</returns> 
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<Pais> readPaisPagination(string searchText, int begin, int end)
        {
            // Paged read of countries. begin and end are passed unchanged.
            return getPaisController().readPaisPagination(searchText, begin, end);
        }

        /// <summary>
        /// Seleccionar PAISES paginando.
        /// </summary>
        /// <param name="searchText">Texto de filtrado.</param>
        /// <returns>Número total de PAISES.</returns>  
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public int countPais(string searchText)
        {
            // Total count for searchText, used together with readPaisPagination.
            return getPaisController().countPais(searchText);
        }

        /// <summary>
        /// Recupera una colección con el total de las sociedades que hay por país
        /// </summary>
        ///<param name="usuario">Usuario de la aplicación.</param>
        /// <returns>Colección de MapaInfo</returns> 
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<MapaInfo> readEmpresasPorPaisMapas(string usuario)
        {
            // usuario is passed through to the controller, so the per-country totals may depend on
            // the given user.
            return getPaisController().readEmpresasPorPaisMapas(usuario);
        }

        /// <summary>
        /// Recupera una colección con el total de las ventas (cliente de las sociedades) que
        /// hay por país
        /// </summary>
        ///<param name="usuario">Usuario de la aplicación.</param>
        /// <returns>Colección de MapaInfo</returns> 
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<MapaInfo> readVentasPorPaisClienteMapas(string usuario)
        {
            // Per-country sales totals grouped by customer country, for the given usuario.
            return getPaisController().readVentasPorPaisClienteMapas(usuario);
        }

        /// <summary>
        /// Recupera una colección con el total de las compras (proveedor de las sociedades) que
        /// hay por país
        /// </summary>
        ///<param name="usuario">Usuario de la aplicación.</param>
        /// <returns>Colección de MapaInfo</returns> 
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<MapaInfo> readComprasPorPaisProveedorMapas(string usuario)
        {
            // Per-country purchase totals grouped by supplier country, for the given usuario.
            return getPaisController().readComprasPorPaisProveedorMapas(usuario);
        }

        /// <summary>
        /// Recupera una colección con el total de las empresas que tienen obras en ejecución por país
        /// </summary>
        /// <param name="usuario">Usuario de la aplicación.</param>
        /// <returns>Colección de MapaInfo</returns> 
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<MapaInfo> readProyectosEnEjecPorPaisMapas(string usuario)
        {
            // Per-country totals of companies with works in execution, for the given usuario.
            return getPaisController().readProyectosEnEjecPorPaisMapas(usuario);
        }
        #endregion Métodos de la clase Pais

        #region Métodos de la clase PlantillaWord
        /// <summary>
        /// Método que devuelve la instancia del controlador encargado de las
        /// operaciones de la clase <code>PlantillaWord</code>
        /// </summary>
        /// <returns><code>PlantillaWordController</code>. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public PlantillaWordController getPlantillaWordController()
        {
            // This is a lazily created, cached controller keyed by "PlantillaWordController".
            // Every template and document generation call below goes through this single instance.
            if (controllersInstances.Contains("PlantillaWordController")) return (PlantillaWordController)controllersInstances["PlantillaWordController"];
                // This line is reached only on the first request for this key.
                PlantillaWordController plantillaWordController = new PlantillaWordController(this.dataBaseAccess,this.commonAttributes);
                // Caches it so template operations share one controller.
                controllersInstances.Add("PlantillaWordController",plantillaWordController);
                return plantillaWordController;
        }

        /// <summary>
        /// Lee los nombres de los grupos de plantillas de word del sistema.
        /// </summary>
        /// <returns>Grupos de plantillas de word del sistema.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<GrupoPlantilla> getGruposPlantillas()
        {
            return getPlantillaWordController().getGruposPlantillas();
        }
        /// <summary>
        /// Returns the template types of one group, as a dictionary keyed by string.
        /// </summary>
        public Dictionary<string,string> getTiposPlantilla(string codGrupo)
        {
            return getPlantillaWordController().getTiposPlantilla(codGrupo);
        }
        /// <summary>
        /// Returns the fields available for a template type, as a DataSet.
        /// </summary>
        public DataSet VerCamposDeLaPlantilla(string tipoPlantilla)
        {
            return (getPlantillaWordController().VerCamposDeLaPlantilla(tipoPlantilla));
        }

        /// <summary>
        /// Crea una instancia vacia del tipo de datos <code>PlantillaWord</code>. No se hace persistente.
        /// </summary>
        /// <returns><code>PlantillaWord</code> vacía. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public PlantillaWord createPlantillaWord()
        {
            return getPlantillaWordController().createPlantillaWord();
        }
 
        /// <summary>
        /// Indica si existe un <code>PlantillaWord</code> en la tabla PLANTILLASWORD asociado con una llave dada.
        /// </summary>
        /// <param name="codigo">Valor que publicitado como llave de <code>PlantillaWord</code> existirá en la tabla PLANTILLASWORD si la operación elegida devuelve true.</param>
        /// <returns><code>true</code> si existe el dato; <code>false</code> en caso contrario.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public bool existsPlantillaWord(int codigo)
        {
            return getPlantillaWordController().existsPlantillaWord(codigo);
        }
        /// <summary>
        /// This overload also matches the template type, not just the code.
        /// </summary>
        public bool existsPlantillaWord(int codigo, string tipo)
        {
            return getPlantillaWordController().existsPlantillaWord(codigo, tipo);
        }
        /// <summary>
        /// Indica si existe un <code>PlantillaWord</code> en la tabla PLANTILLASWORD asociado con una llave dada
        /// comprobando las claves del PlantillaWord pasada como argumento.
        /// </summary>
        /// <param name="plantillaWord">Objeto a comprobar su existencia en BBDD.</param>
        /// <returns><code>true</code> si existe el dato; <code>false</code> en caso contrario.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public bool existsPlantillaWord(PlantillaWord plantillaWord)
        {
            return getPlantillaWordController().existsPlantillaWord(plantillaWord);
        }

        /// <summary>
        /// Leer un objeto de la tabla PLANTILLASWORD según su clave.
        /// </summary>
        /// <param name="codigo">Campo clave de la tabla.</param>
        /// <returns>Objeto PlantillaWord que puede ser nulo si no se encuentra en la BBDD.</returns> 
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public PlantillaWord readPlantillaWord(int codigo)
        {
            // Returns null when no template has this code.
            return getPlantillaWordController().readPlantillaWord(codigo);
        }
        
        public PlantillaWord readPlantillaWordBC(string origen, int codigo)
        {
            // The lookup is qualified by origen as well as codigo.
            return getPlantillaWordController().readPlantillaWordBC(origen, codigo);
        }
        /// <summary>
        /// Actualiza la fila asociada a <code>PlantillaWord</code> en la tabla PLANTILLASWORD.
        /// </summary>
        /// <param name="plantillaWord">Objeto con los datos de la fila a modificar. No puede ser nulo.</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void updatePlantillaWord(PlantillaWord plantillaWord)
        {
            getPlantillaWordController().updatePlantillaWord(plantillaWord);
        }
        public void updatePlantillaWordBCtl(PlantillaWord plantillaWord)
        {
            // This is the BCtl variant of updatePlantillaWord. It goes to a separate controller
            // method.
            getPlantillaWordController().updatePlantillaWordBCtl(plantillaWord);
        }
        /// <summary>
        /// Escribir un objeto en la tabla PLANTILLASWORD del repositorio de datos.
        /// </summary>
        /// <param name="plantillaWord">Objeto PlantillaWord a escribir. No puede ser nulo.
        /// podemos llenarlo inicialmente con el método createPlantillaWord</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void writePlantillaWord(PlantillaWord plantillaWord)
        {
            getPlantillaWordController().writePlantillaWord(plantillaWord);
        }
        /// <summary>
        /// Escribir un objeto en la tabla PLANTILLASWORD del repositorio de datos.
        /// </summary>
        /// <param name="plantillaWord">Objeto PlantillaWord a escribir. No puede ser nulo.
        /// podemos llenarlo inicialmente con el método createPlantillaWord</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void writePlantillaWordBCtl(PlantillaWord plantillaWord)
        {
            // This is the BCtl variant of writePlantillaWord. It goes to a separate controller
            // method from the plain write.
            getPlantillaWordController().writePlantillaWordBCtl(plantillaWord);
        }
        /// <summary>
        /// Borra un objeto de la tabla PLANTILLASWORD
        /// </summary>
        /// <param name="codigo">Campo clave de la tabla.</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void deletePlantillaWord(int codigo)
        {
            getPlantillaWordController().deletePlantillaWord(codigo);
        }

        /// <summary>
        /// Borra un objeto de la tabla PLANTILLASWORD a partir de una instancia de la clase.
        /// <param name="plantillaWord">Instancia con los datos de la fila a borrar. No puede ser nula.</param>
        /// </summary>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void deletePlantillaWord(PlantillaWord plantillaWord)
        {
            getPlantillaWordController().deletePlantillaWord(plantillaWord);
        }
 
        /// <summary>
        /// Bloqueo optimista hacia un objeto existente en la tabla PLANTILLASWORD con esta clave.
        /// <param name="plantillaWord">Instancia con los datos de la fila a comprobar. No puede ser nula.</param>
        /// </summary>
        /// <param name="bUpdate">Se indica si se hará o no la actualización posteriormente.</param>
        /// <returns><code>LockingResult</code> 
        /// que indica si el dato ha sido modificado, si se debe crear o ha sido borrado. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public LockingResult lockPlantillaWord(PlantillaWord plantillaWord,bool bUpdate)
        {
            // Optimistic lock check before updating a template. bUpdate says whether an update
            // follows.
            return getPlantillaWordController().lockPlantillaWord(plantillaWord,bUpdate);
        }

        /// <summary>
        /// Lee todas las plantillas de Word que cumplen la condición del filtro.
        /// </summary>
        /// <param name="searchText">Texto de filtrado.</param>
        ///<param name="rows">Número de registros que se quieren sacar.</param>
        /// <returns>Colección de plantillas, @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<PlantillaWord> readPlantillaWord(String searchText, int rows)
        {
            return getPlantillaWordController().readPlantillaWord( searchText, rows);
        }
        /// <summary>
        /// Lists the templates that belong to one group code.
        /// </summary>
        public BusinessContainer<PlantillaWord> readPlantillaWordByGrupo(String codGrupo)
        {
            return getPlantillaWordController().readPlantillaWordByGrupo( codGrupo);
        }
        /// <summary>
        /// Lee los objetos de la tabla PLANTILLASWORD que cumplen la condición del filtro y del tipo pasado.
        /// </summary>
        /// <param name="searchText">Texto de filtrado.</param>
        /// <param name="rows">Número de registros que se quieren sacar.</param>
        /// <param name="tipo">Tipo de plantilla.</param>
        /// <returns>Colección de plantillas, @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<PlantillaWord> readPlantillaWord(string tipo, string searchText, int rows)
        {
            // Same as the filtered read, but restricted to one template type.
            return getPlantillaWordController().readPlantillaWord(tipo, searchText, rows);
        }
        /// <summary>
        /// Obtener las claves de los registros de la tabla PLANTILLASWORD según su oid.
        /// </summary>
        /// <returns>Los valores de las claves</returns>                           
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public string[][] getKeysPlantillaWord()
        {
            return getPlantillaWordController().getKeysPlantillaWord();
        }

        /// <summary>
        /// Lee los objetos de la tabla PLANTILLASWORD que cumplen la condición del filtro y del tipo pasado y con paginación de registros.
        /// </summary>
        /// <param name="searchText">Texto de filtrado.</param>
        /// <param name="begin">Número de plantilla en el que empezar.</param>
        /// <param name="end">Número de plantilla en el que finalizar.</param>
        /// <param name="tipo">Tipo de plantilla.</param>
        /// <param name="idioma">Idiomad e la plantilla.</param>
        /// <returns>Colección de plantillas, @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<PlantillaWord> readPlantillasWord(String tipo, string idioma, String searchText, int begin, int end)
        {
            // Paged read restricted by tipo and idioma. Use countPlantillasWord with the same
            // tipo, idioma and searchText for totals.
            return getPlantillaWordController().readPlantillasWord(tipo, idioma, searchText, begin, end);
        }

        public BusinessContainer<PlantillaWord> readPlantillasBC(string origen, String tipo, string idioma, String searchText, int begin, int end)
        {
            // This is the origen-qualified variant of readPlantillasWord, with the same paging
            // arguments.
            return getPlantillaWordController().readPlantillasBC(origen, tipo, idioma, searchText, begin, end);
        }


        /// <summary>
        /// Obtiene el número total de plantillas del sistema.
        /// </summary>
        /// <param name="tipo">Tipo de plantilla.</param>
        /// <param name="idioma">Idiomad e la plantilla.</param>
        /// <param name="searchText">Cadena de búsqueda de plantillas (Comienza por).</param>
        /// <returns>Número total de plantillas.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public int countPlantillasWord(string tipo, string idioma, string searchText)
        {
            // searchText matches templates that begin with it. Pass the same arguments as the
            // paged read so the counts line up.
            return getPlantillaWordController().countPlantillasWord(tipo, idioma, searchText);
        }

        /// <summary>
        /// Lee el documento binario que forma un objeto PlantillaWord.
        /// </summary>
        /// <param name="codigo">Código de plantilla a recuperar.</param>
        /// <returns>Array de bytes que forma el documento.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public byte[] getPlantillaWordDocumento(int codigo)
        {
            // Returns the raw stored bytes of the template document.
            return getPlantillaWordController().getPlantillaWordDocumento(codigo);
        }
        
        public byte[] getDocumentoBC(string origen, int codigo)
        {
            // Returns the document bytes for a template identified by origen and codigo.
            return getPlantillaWordController().getDocumentoBC(origen, codigo);
        }


        /// <summary>
        /// Devuelve el máximo secuencial de la tabla plantillasword.
        /// </summary>
        /// <returns>Número secuencial de plantillawords.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public int getPlantillaWordSec()
        {
            // Returns the highest sequence number currently in the templates table. The value is
            // read, not reserved.
            return getPlantillaWordController().getPlantillaWordSec();
        }

        public string ImprimirInformeBC(string sTipoInforme, string sUsuario, string[] sColumnas, string[] sParam, int iCont, DateTime fechaD, DateTime fechaH)
        {
            // Report printing with the given columns and parameters over the date range fechaD to
            // fechaH. The string result is passed through from the controller.
            return getPlantillaWordController().ImprimirInformeBC(sTipoInforme, sUsuario, sColumnas, sParam, iCont, fechaD, fechaH);
        }

        public string ImprimirInformeAnalisisCostos(NodoAnalisisCostos costos, CulturaInfo cultura)
        {
            // Prints the cost analysis tree rooted at costos, using the given culture.
            return getPlantillaWordController().ImprimirInformeAnalisisCostos(costos, cultura);
        }

        public PlantillaWordReportDTO EjecutarPlantillaPresupuestoConPrecios(string sCodigoObra, string sCodTipoPres, ConvertFileFormat format, ActionOnReturnReport action, int iGrado, int icodPlantilla, string fileName)
        {
            // Budget-with-prices document for one work and budget type. format selects the output
            // format, action what to do with the result, iGrado the grado value and icodPlantilla
            // the template.
            return getPlantillaWordController().EjecutarPlantillaPresupuestoConPrecios(sCodigoObra, sCodTipoPres, format, action, iGrado, icodPlantilla, fileName);
        }

        public PlantillaWordReportDTO HojaFinalPresupuestoConPrecios(string sCodigoObra, string sCodTipoPres, ConvertFileFormat format, ActionOnReturnReport action, int grado, int icodPlantilla, string fileName)
        {
            // Final summary sheet of the budget with prices. It takes the same kind of arguments
            // as the full budget document.
            return getPlantillaWordController().HojaFinalPresupuestoConPrecios(sCodigoObra, sCodTipoPres, format, action, grado, icodPlantilla, fileName);
        }

        public PlantillaWordReportDTO EjecutarPlantillaPresupuestoConPrecios(string sCodigoObra, string sCodTipoPres,ConvertFileFormat format,ActionOnReturnReport action)
        {
            // This shorter overload omits grado, template code and file name, and calls the
            // controller's matching overload.
            return getPlantillaWordController().EjecutarPlantillaPresupuestoConPrecios(sCodigoObra, sCodTipoPres,format ,action);
        }

        public string ImprimirPresupuestoConPreciosBC(string sUsuario, string sOrigen, string sCodigoObra, string sCodTipoPres, PlantillaWord objPlantilla, CulturaInfo cultureDestino)
        {
            // Prints the budget with prices using an already loaded template object and the
            // destination culture.
            return getPlantillaWordController().ImprimirPresupuestoConPreciosBC( sUsuario,  sOrigen,  sCodigoObra,  sCodTipoPres,  objPlantilla,  cultureDestino);
        }

        public PlantillaWordReportDTO EjecutarPlantillaMedicionesProduccion(string sCodigoObra, string sCodTipoPres, ConvertFileFormat format, ActionOnReturnReport action, int iGrado, int codPlantilla, string fileName, DateTime fecha)
        {
            // Production measurements document for one work and budget type at the given date.
            return getPlantillaWordController().EjecutarPlantillaMedicionesProduccion(sCodigoObra, sCodTipoPres, format, action, iGrado, codPlantilla, fileName, fecha);
        }

        public string ImprimirMedicionProduccionConPreciosBC(string sUsuario, string sOrigen, string sCodigoObra, string sCodTipoPres, DateTime dtFecha, PlantillaWord objPlantilla, CulturaInfo cultureDestino)
        {
            // Prints the production measurement with prices at dtFecha, using the given template
            // and culture.
            return getPlantillaWordController().ImprimirMedicionProduccionConPreciosBC(sUsuario, sOrigen, sCodigoObra, sCodTipoPres, dtFecha, objPlantilla, cultureDestino);
        }

        //CERTIFICACION
        public PlantillaWordReportDTO EjecutarPlantillaMedicionesCertificacion(string sCodigoObra, string sCodTipoPres,int iCodPlantilla,int iCodCertif,DateTime fecha, ConvertFileFormat format, ActionOnReturnReport action, string fileName)
        {
            // Certification measurements document for certification iCodCertif at the given date,
            // using template iCodPlantilla.
            return getPlantillaWordController().EjecutarPlantillaMedicionesCertificacion(sCodigoObra, sCodTipoPres, iCodPlantilla, iCodCertif, fecha, format, action, fileName);
        }
        public PlantillaWordReportDTO HojaFinalCertificacion(string sCodigoObra, string sCodTipoPres, int iCodPlantilla, ConvertFileFormat format, ActionOnReturnReport action, string fileName, int iCodCertif, DateTime fecha)
        {
            // Final summary sheet of a certification. The parameter order differs from the
            // measurements call, so match the argument positions carefully.
            return getPlantillaWordController().HojaFinalCertificacion(sCodigoObra, sCodTipoPres, iCodPlantilla, format, action, fileName, iCodCertif, fecha);
        }
        public string ImprimirMedicionCertificacionConPreciosBC(string sUsuario, string sOrigen, string sCodigoObra, string sCodTipoPres, int iCertificacion, DateTime dtFecha, PlantillaWord objPlantilla, CulturaInfo cultura)
        {
            // Prints a certification with prices for iCertificacion at dtFecha.
            return getPlantillaWordController().ImprimirMedicionCertificacionConPreciosBC(sUsuario, sOrigen, sCodigoObra, sCodTipoPres, iCertificacion, dtFecha, objPlantilla, cultura);
        }

        //FACTURA CERTIFICACION
        public PlantillaWordReportDTO PlantillaFacturaDeCertificacion(string sCodigoObra, string sCodTipoPres, int iCodPlantilla, int iCodCertif, DateTime fecha, ConvertFileFormat format, ActionOnReturnReport action, string fileName)
        {
            // Invoice document generated from a certification, identified by work, budget type,
            // certification and date.
            return getPlantillaWordController().PlantillaFacturaDeCertificacion(sCodigoObra, sCodTipoPres, iCodPlantilla, iCodCertif, fecha, format, action, fileName);
        }
        public string ImprimirFacturaCertificacionBC(string sUsuario, string sOrigen, string sCodigoObra, string sCodTipoPres, int iCertificacion, DateTime dtFecha, PlantillaWord objPlantilla, CulturaInfo cultureDestino)
        {
            // Prints the certification invoice with the given template and destination culture.
            return getPlantillaWordController().ImprimirFacturaCertificacionBC(sUsuario, sOrigen, sCodigoObra, sCodTipoPres, iCertificacion, dtFecha, objPlantilla, cultureDestino);
        }

        //FACTURA DE VENTA

        public string ImprimirFacturaDeVentaBC(string sUsuario, string sOrigen, string sEmpresa, string sSerie, long lNumero,  PlantillaWord objPlantilla, CulturaInfo cultureDestino)
        {
            // Prints a sales invoice identified by empresa, serie and lNumero.
            return getPlantillaWordController().ImprimirFacturaDeVentaBC(sUsuario, sOrigen, sEmpresa,  sSerie,  lNumero,  objPlantilla,  cultureDestino);
        }
        public PlantillaWordReportDTO PlantillaFacturaDeVenta(ConvertFileFormat format, ActionOnReturnReport action, int codPlantilla, string fileName, string sCodEmpresa, string sSerie, long lNumero)
        {
            // Builds the sales invoice document from its company, series and number. The
            // controller loads the invoice data.
            return getPlantillaWordController().PlantillaFacturaDeVenta(format, action, codPlantilla, fileName,  sCodEmpresa,  sSerie,  lNumero);
        }

        public PlantillaWordReportDTO PlantillaFacturaDeVenta(ConvertFileFormat format, ActionOnReturnReport action, int codPlantilla, string fileName, BusinessContainer<FacturaDeVenta> bcFacturaVenta)
        {
            // This overload takes the invoices already loaded in a container instead of their
            // keys.
            return getPlantillaWordController().PlantillaFacturaDeVenta(format, action, codPlantilla, fileName, bcFacturaVenta);
        }
        public PlantillaWordReportDTO PlantillaPedidoDeCompra(ConvertFileFormat format, ActionOnReturnReport action, int codPlantilla, string fileName, string sCodEmpresa, long lNumero)
        {
            // Builds a purchase order document from its company and number.
            return getPlantillaWordController().PlantillaPedidoDeCompra(format, action, codPlantilla, fileName, sCodEmpresa, lNumero);
        }
        public PlantillaWordReportDTO PlantillaPedidoDeCompra(ConvertFileFormat format, ActionOnReturnReport action, int codPlantilla, string fileName, BusinessContainer<Pedido> bcPedido)
        {
            // This overload takes the orders already loaded in a container instead of their keys.
            return getPlantillaWordController().PlantillaPedidoDeCompra(format, action, codPlantilla, fileName, bcPedido);
        }
        #endregion Métodos de la clase PlantillaWord
                
        #region Métodos de la clase Provincia
        /// <summary>
        /// Método que devuelve la instancia del controlador encargado de las
        /// operaciones de la clase <code>Provincia</code>
        /// </summary>
        /// <returns><code>ProvinciasController</code>. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public ProvinciaController getProvinciasController()
        {
            // This is a lazily created, cached controller. The key is "ProvinciaController", the
            // class name, not the plural getter name, so any other getter for this controller must
            // use the same key.
            if (controllersInstances.Contains("ProvinciaController")) return (ProvinciaController)controllersInstances["ProvinciaController"];
                // This line is reached only when the key is not yet cached.
                ProvinciaController provinciasController = new ProvinciaController(this.dataBaseAccess,this.commonAttributes);
                // Caches it under the key checked above.
                controllersInstances.Add("ProvinciaController",provinciasController);
                return provinciasController;
        }
    
        /// <summary>
        /// Crea una instancia vacia del tipo de datos <code>Provincia</code>. No se hace persistente.
        /// </summary>
        /// <returns><code>Provincia</code> vacía. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public Provincia createProvincia()
        {
            return getProvinciasController().createProvincia();
        }
 
        /// <summary>
        /// Indica si existe una <code>Provincia</code> en la tabla PROVINCIAS asociado con una llave dada.
        /// usando todos los valores de la instancia pasada como parámetro.
        /// </summary>
        /// <param name="provincia">Instancia usada en la comprobación</param>
        /// <returns><code>true</code> si existe el dato; <code>false</code> en caso contrario.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public bool existsProvincia(Provincia provincia)
        {
            // Uses all the values of the given instance for the check, not just the code.
            return getProvinciasController().existsProvincia(provincia);
        }
        /// <summary>
        /// Indica si existe un <code>Provincia</code> en la tabla PROVINCIAS asociado con una llave dada.
        /// </summary>
        /// <param name="regicod">Valor que publicitado como llave de <code>Provincia</code> existirá en la tabla PROVINCIAS si la operación elegida devuelve true.</param>
        /// <returns><code>true</code> si existe el dato; <code>false</code> en caso contrario.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public bool existsProvincia(long regicod)
        {
            // Checks existence by the numeric regicod key.
            return getProvinciasController().existsProvincia(regicod);
        }

        /// <summary>
        /// Indica si existe una <code>Provincia</code> en la tabla PROVINCIAS, 
        /// además de la llave pasada como parámetro, comprobamos que exista
        /// para que existsProvinciaEnPAis.
        /// </summary>
        /// <param name="provincia">Instancia que contiene el codigo a comprobar.</param>
        /// <returns><code>true</code> si existe el dato; <code>false</code> en caso contrario.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public bool existsProvinciaEnPais(Provincia provincia)
        {
            // Checks that the province exists within the country held by the given instance.
            return getProvinciasController().existsProvinciaEnPais(provincia);
        }

        /// <summary>
        /// Leer un objeto de la tabla PROVINCIAS según su clave.
        /// </summary>
        /// <param name="regicod">Campo clave de la tabla.</param>
        /// <returns>Objeto Provincia que puede ser nulo si no se encuentra en la BBDD.</returns> 
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public Provincia readProvincia(long regicod)
        {
            // Returns null when regicod is not found.
            return getProvinciasController().readProvincia(regicod);
        }
        /// <summary>
        /// Lee un objeto de la tabla PROVINCIAS según su regiacod
        /// </summary>
        /// <param name="regiacod">Valor que publicitado como llave de <code>Provincia</code> existirá en la tabla PROVINCIAS si la operación elegida devuelve true.</param>
        /// <returns>Provincia</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public Provincia readProvincia(string regiacod)
        {
            // This overload looks up by the string regiacod, a different field from the numeric
            // regicod.
            return getProvinciasController().readProvincia(regiacod);
        }

        /// <summary>
        /// Lee los objetos de la tabla PROVINCIAS que cumplen la condición
        /// recogida en searchText, y lo devuelve en forma de Array de String[][]
        /// </summary>
        /// <param name="searchText">Texto de filtrado.</param>
        ///<param name="rows">Número de registros que se quieren sacar.</param>
        /// <returns>Array de array de Strings.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public string[][] getProvinciaByDesc(string searchText, int rows)
        {
            // Returns plain string rows instead of Provincia objects. At most rows entries come
            // back.
            return getProvinciasController().getProvinciaByDesc(searchText, rows);
        }

        /// <summary>
        /// Actualiza la fila asociada a <code>Provincia</code> en la tabla PROVINCIAS.
        /// </summary>
        /// <param name="provincia">Objeto con los datos de la fila a modificar. No puede ser nulo.</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void updateProvincia(Provincia provincia)
        {
            getProvinciasController().updateProvincia(provincia);
        }
    
        /// <summary>
        /// Escribir un objeto en la tabla PROVINCIAS del repositorio de datos.
        /// </summary>
        /// <param name="provincias">Objeto Provincia a escribir. No puede ser nulo.
        /// podemos llenarlo inicialmente con el método createProvincia</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void writeProvincia(Provincia provincias)
        {
            getProvinciasController().writeProvincia(provincias);
        }

        /// <summary>
        /// Borra un objeto de la tabla PROVINCIAS
        /// </summary>
        /// <param name="regicod">Campo clave de la tabla.</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void deleteProvincia(long regicod)
        {
            getProvinciasController().deleteProvincia(regicod);
        }

        /// <summary>
        /// Borra un objeto de la tabla PROVINCIAS a partir de una instancia de la clase.
        /// <param name="provincias">Instancia con los datos de la fila a borrar. No puede ser nula.</param>
        /// </summary>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void deleteProvincia(Provincia provincias)
        {
            getProvinciasController().deleteProvincia(provincias);
        }
 
        /// <summary>
        /// Calcula la máxima secuencia de provincia de la tabla PROVINCIAS.
        /// </summary>
        /// <returns>Entero con la máxima secuencia.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public int getProvinciaSec()
        {
            // Returns the current maximum sequence. The value is read, not reserved.
            return getProvinciasController().getProvinciaSec();
        }

        /// <summary>
        /// Bloqueo optimista hacia un objeto existente en la tabla PROVINCIAS con esta clave.
        /// </summary>
        /// <param name="provincias">Instancia con los datos de la fila a comprobar. No puede ser nula.</param>
        /// <param name="bUpdate">Se indica si se hará o no la actualización posteriormente.</param>
        /// <returns><code>LockingResult</code> 
        /// que indica si el dato ha sido modificado, si se debe crear o ha sido borrado. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public LockingResult lockProvincia(Provincia provincias,bool bUpdate)
        {
            // Optimistic lock check before updating a province.
            return getProvinciasController().lockProvincia(provincias,bUpdate);
        }

        /// <summary>
        /// Leer todos los objetos PROVINCIAS que cumplen la condición del filtro.
        /// </summary>
        /// <param name="searchText">Texto de filtrado.</param>
        /// <param name="rows">Número máximo de row que jará en el BusinessContainer</param>
        /// <returns>Colección de Provincia. @NotNull</returns>  
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<Provincia> readProvincia(string searchText, int rows)
        {
                return getProvinciasController().readProvincia( searchText, rows);
        }
        /// <summary>
        /// Leer las provincias de un pais filtradas por código de pais y texto
        /// </summary>
        public BusinessContainer<Provincia> readProvinciaPais(string PaisCod, string filter, int rows)
        {
                // Restricts the results to the provinces of PaisCod and filters them by text. At
                // most rows entries come back.
                return getProvinciasController().readProvinciaPais( PaisCod, filter, rows);
        }
        /// <summary>
        /// Obtener las claves de los registros de la tabla PROVINCIAS según su oid.
        /// </summary>
        /// <returns>Los valores de las claves</returns>                           
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public string[][] getKeysProvincia()
        {
            return getProvinciasController().getKeysProvincia();
        }

        /// <summary>
        /// Leer todos los objetos PROVINCIAS que cumplen la condición del filtro paginado.
        /// </summary>
        /// <param name="codPais">Código del país al que pertenece la provincia</param>
        /// <param name="searchText">Texto de filtrado.</param>
        /// <param name="begin">Principio de la página.</param>
        /// <param name="end">Fin de la página.</param>
        /// <returns>Colección de PROVINCIAS.</returns>  
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public BusinessContainer<Provincia> readProvinciaPagination(string codPais, string searchText, int begin, int end)
        {
            // Paged read of the provinces of codPais. Pair it with countProvincia using the same
            // codPais and searchText.
            return getProvinciasController().readProvinciaPagination(codPais, searchText, begin, end);
        }

        /// <summary>
        /// Seleccionar PROVINCIAS paginando filtrando por código de país.
        /// </summary>
        /// <param name="codPais">Código del país a que pertenece la provincia</param>
        /// <param name="searchText">Texto de filtrado.</param>
        /// <returns>Número total de PROVINCIAS.</returns> 
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public int countProvincia(string codPais, string searchText)
        {
            // Total count for codPais and searchText, for paging.
            return getProvinciasController().countProvincia(codPais, searchText);
        }

        /// <summary>
        /// Devuelve las provincias que se corresponden con REGICOD's antiguos.
        /// </summary>
        /// Este código está asociado a provincias que antiguamente tenían esas provincias, valores que 
        /// se convierten en valores positivos en la tabla de provincias trasladada a Oracle a partir
        /// de la de SQLSERVER.
        /// <param name="provincias">Busca por provincias con los códigos negativos asociados.</param>
        public BusinessContainer<Provincia> getRegiCodProvinciasNuevas(BusinessContainer<Provincia> provincias)
        {
            // Maps provinces that carry the old negative codes to the current positive ones in the
            // table.
            return getProvinciasController().getRegiCodProvinciasNuevas(provincias);
        }
        #endregion Métodos de la clase Provincia

        #region Métodos de la clase RangosDocumentos
        /// <summary>
        /// Método que devuelve la instancia del controlador encargado de las
        /// operaciones de la clase <code>RangosDocumentos</code>
        /// </summary>
        /// <returns><code>RangosDocumentosController</code>. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public RangosDocumentosController getRangosDocumentosController()
        {
            // This is a lazily created, cached controller keyed by "RangosDocumentosController".
            // It is reused for every document range call.
            if (controllersInstances.Contains("RangosDocumentosController")) return (RangosDocumentosController)controllersInstances["RangosDocumentosController"];
                // This line is reached only on the first request.
                RangosDocumentosController rangosDocumentosController = new RangosDocumentosController(this.dataBaseAccess,this.commonAttributes);
                // Caches it under the same key that the check above reads.
                controllersInstances.Add("RangosDocumentosController",rangosDocumentosController);
                return rangosDocumentosController;
        }
    
        ///<summary>
        /// Crea una instancia vacia del tipo de datos <code>RangosDocumentos</code>. No se hace persistente.
        /// </summary>
        /// <returns><code>RangosDocumentos</code> vacía. @NotNull</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public RangosDocumentos createRangosDocumentos()
        {
            return getRangosDocumentosController().createRangosDocumentos();
        }
 
        ///<summary> Indica si existe un <code>RangosDocumentos</code> en la tabla RANGOSDOCUMENTOS asociado con una llave dada.
        /// </summary>
        /// <param name="codigo">Valor que publicitado como llave de <code>RangosDocumentos</code> existirá en la tabla RANGOSDOCUMENTOS si la operación elegida devuelve true.</param>
        /// <param name="codigoDomiciliacion">Valor que publicitado como llave de <code>RangosDocumentos</code> existirá en la tabla RANGOSDOCUMENTOS si la operación elegida devuelve true.</param>
        /// <param name="tipoDocumento">Valor que publicitado como llave de <code>RangosDocumentos</code> existirá en la tabla RANGOSDOCUMENTOS si la operación elegida devuelve true.</param>
        /// <param name="numeroDesde">Valor que publicitado como llave de <code>RangosDocumentos</code> existirá en la tabla RANGOSDOCUMENTOS si la operación elegida devuelve true.</param>
        /// <param name="numeroHasta">Valor que publicitado como llave de <code>RangosDocumentos</code> existirá en la tabla RANGOSDOCUMENTOS si la operación elegida devuelve true.</param>
        /// <param name="codigoIdentificacion">Valor que publicitado como llave de <code>RangosDocumentos</code> existirá en la tabla RANGOSDOCUMENTOS si la operación elegida devuelve true.</param>
        /// <returns><code>true</code> si existe el dato; <code>false</code> en caso contrario.</returns>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public bool existsRangosDocumentos(long codigo, string codigoDomiciliacion, string tipoDocumento, long numeroDesde, long numeroHasta, int codigoIdentificacion)
        {
            // The key has six parts, including the numeroDesde to numeroHasta bounds. All six must
            // match for a range to exist.
            return getRangosDocumentosController().existsRangosDocumentos(codigo, codigoDomiciliacion, tipoDocumento, numeroDesde, numeroHasta, codigoIdentificacion);
        }

        /// <summary>
        /// Leer un objeto de la tabla RANGOSDOCUMENTOS según su clave.
        /// </summary>
        /// <param name="codigo">Campo clave de la tabla.</param>
        /// <param name="codigoDomiciliacion">Campo clave de la tabla.</param>
        /// <param name="tipoDocumento">Campo clave de la tabla.</param>
        /// <param name="numeroDesde">Campo clave de la tabla.</param>
        /// <param name="numeroHasta">Campo clave de la tabla.</param>
        /// <param name="codigoIdentificacion">Campo clave de la tabla.</param>
        /// <returns>Objeto RangosDocumentos que puede ser nulo si no se encuentra en la BBDD.</returns> 
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public RangosDocumentos readRangosDocumentos(long codigo, string codigoDomiciliacion, string tipoDocumento, long numeroDesde, long numeroHasta, int codigoIdentificacion)
        {
            // All six key parts must match. Returns null when none does.
            return getRangosDocumentosController().readRangosDocumentos(codigo, codigoDomiciliacion, tipoDocumento, numeroDesde, numeroHasta, codigoIdentificacion);
        }
 
        /// <summary>
        /// Actualiza la fila asociada a <code>RangosDocumentos</code> en la tabla RANGOSDOCUMENTOS.
        /// </summary>
        /// <param name="rangosDocumentos">Objeto con los datos de la fila a modificar. No puede ser nulo.</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void updateRangosDocumentos(RangosDocumentos rangosDocumentos)
        {
            getRangosDocumentosController().updateRangosDocumentos(rangosDocumentos);
        }
    
        /// <summary>
        /// Escribir un objeto en la tabla RANGOSDOCUMENTOS del repositorio de datos.
        /// </summary>
        /// <param name="rangosDocumentos">Objeto RangosDocumentos a escribir. No puede ser nulo.
        /// podemos llenarlo inicialmente con el método createRangosDocumentos</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void writeRangosDocumentos(RangosDocumentos rangosDocumentos)
        {
            getRangosDocumentosController().writeRangosDocumentos(rangosDocumentos);
        }

        /// <summary>
        /// Borra un objeto de la tabla RANGOSDOCUMENTOS
        /// </summary>
        /// <param name="codigo">Campo clave de la tabla.</param>
        /// <param name="codigoDomiciliacion">Campo clave de la tabla.</param>
        /// <param name="tipoDocumento">Campo clave de la tabla.</param>
        /// <param name="numeroDesde">Campo clave de la tabla.</param>
        /// <param name="numeroHasta">Campo clave de la tabla.</param>
        /// <param name="codigoIdentificacion">Campo clave de la tabla.</param>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void deleteRangosDocumentos(long codigo, string codigoDomiciliacion, string tipoDocumento, long numeroDesde, long numeroHasta, int codigoIdentificacion)
        {
            // Deletes only the row whose six key parts all match.
            getRangosDocumentosController().deleteRangosDocumentos(codigo, codigoDomiciliacion, tipoDocumento, numeroDesde, numeroHasta, codigoIdentificacion);
        }

        /// <summary>
        /// Borra un objeto de la tabla RANGOSDOCUMENTOS a partir de una instancia de la clase.
        /// <param name="rangosDocumentos">Instancia con los datos de la fila a borrar. No puede ser nula.</param>
        /// </summary>
        /// <exception cref="DataBaseAccessException">En caso de error interno del sistema.</exception>
        public void deleteRangosDocumentos(RangosDocumentos rangosDocumentos)
        {
            getRangosDocumentosController().deleteRangosDocumentos(rangosDocumentos);
        }
 
        #endregion Métodos de la clase RangosDocumentos
        #endregion Métodos
    }
}
