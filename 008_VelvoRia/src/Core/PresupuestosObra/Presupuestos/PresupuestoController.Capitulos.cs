namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    using System;
    using System.Collections;
    using VelvoRia.Core;
    using VelvoRia.Core.Util;
    using VelvoRia.Persistence;
    using VelvoRia.Persistence.PresupuestosObra.Obras;
    using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
    using VelvoRia.Utils.Enums;

    internal partial class PresupuestoController : BaseController
    {
         #region TABLA: Capitulos
        /// <summary> Bloquea un registo de la tabla</summary>
        /// <param name="capitulo">Objeto de negocio capitulo</param>
        /// <returns>Información del registro</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public LockingResult lockCapitulo(Capitulo capitulo, bool bUpdate)
        {
            // Starts as unexpectedError, but every path below either overwrites it or throws, so
            // that value is never returned.
            LockingResult lockingResult = LockingResult.unexpectedError;
            try
            {
                // The transaction is committed only on failure paths, where it is rolled back.
                // When the lock succeeds it stays open, so the row lock is held until the caller
                // commits or rolls back.
                getInstance().beginTransaction();
                // crear el objeto
                CapituloDataBase capituloDataBase = this.objectToObjectDataBase(capitulo);

                // bloquear registro
                if (!capituloDataBase.Lock())
                {
                    // Rolls back before the existence check so that the read in existsCapitulo
                    // runs outside the transaction that failed to lock.
                    getInstance().rollbackTransaction();
                    // A failed Lock() can mean two things: the row is missing, or another session
                    // holds it. The existence check tells them apart.
                    if (!existsCapitulo(capitulo.Obra, capitulo.Presupuesto, capitulo.Codigo))
                    {
                        lockingResult = LockingResult.notExists;
                    }
                    else
                    {
                        lockingResult = LockingResult.locked;
                    }
                }
                else
                {
                    // The transaction is deliberately left open here to keep the lock.
                    lockingResult = LockingResult.ok;
                }
            }
            catch (PersistenceException exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
            catch (OrathorException exception)
            {
                getInstance().rollbackTransaction();
                // ORA-00054 is Oracle's "resource busy" error, raised when a NOWAIT lock finds the
                // row already locked. That error is reported as locked instead of thrown; any
                // other OrathorException is wrapped and rethrown.
                if (!exception.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(exception.Message, exception);
                }
                lockingResult = LockingResult.locked;
            }
            catch (Exception exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }

            return lockingResult;
        }

        /// <summary> Obtiene capitulos según criteros </summary>
        /// <param name="searchText">Texto a buscar</param>
        /// <param name="rows">Maxima cantidad de registros a obtener</param>
        /// <returns>Lista de capitulos</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public BusinessContainer<Capitulo> readCapitulo(String searchText, int rows)
        {
            try
            {
                CapituloDataBaseContainer capituloDataBaseContainer = new CapituloDataBaseContainer(dataBaseAccess);
                capituloDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<Capitulo> businessContainer = new BusinessContainer<Capitulo>();
                IEnumerator enumerator = capituloDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CapituloDataBase capituloDataBase = (CapituloDataBase)enumerator.Current;
                    businessContainer.Add(this.objectDataBaseToObject(capituloDataBase));
                }

                return businessContainer;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary> Obtiene los capitulos ordenados por código </summary>
        /// <param name="sObrCod">Código de obra</param>
        /// <returns>Lista de capitulos</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public BusinessContainer<Capitulo> readCapitulosOrder(string sObrCod, string sTpreCod)
        {
            try
            {
                CapituloDataBaseContainer capituloDataBaseContainer = new CapituloDataBaseContainer(dataBaseAccess);
                capituloDataBaseContainer.readOrderByCapCod(sObrCod, sTpreCod);
                BusinessContainer<Capitulo> businessContainer = new BusinessContainer<Capitulo>();
                IEnumerator enumerator = capituloDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CapituloDataBase capituloDataBase = (CapituloDataBase)enumerator.Current;
                    businessContainer.Add(this.objectDataBaseToObject(capituloDataBase));
                }

                return businessContainer;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary> Obtiene los capitulos </summary>
        /// <param name="sObrCod">Código de obra</param>
        /// <param name="sTpreCod">Código de presupuesto</param>
        /// <returns>Lista de capitulos</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public BusinessContainer<Capitulo> readCapitulos(string sObrCod, string sTpreCod)
        {
            try
            {
                BusinessContainer<Capitulo> businessContainer = new BusinessContainer<Capitulo>();

                // determinar el número de dígitos del código de obra
                Obras2DataBase obras2DataBase = new Obras2DataBase(dataBaseAccess);
                // The lowest level number defined for the work is used to read the row that holds
                // its digit count.
                int miNivel = obras2DataBase.getMinNumeroNivel(sObrCod);

                obras2DataBase.setObrCod(sObrCod);
                obras2DataBase.setObr2Num(miNivel);
                // If the work has no level definition, an empty list is returned instead of an
                // error.
                if (!obras2DataBase.read())
                {
                    return businessContainer;
                }

                // The digit count of the top level selects the codes that are top-level chapters.
                int iObrNumDig = obras2DataBase.getObrNumDig();

                CapituloDataBaseContainer capituloDataBaseContainer = new CapituloDataBaseContainer(dataBaseAccess);
                capituloDataBaseContainer.readCapitulos(sObrCod, sTpreCod, iObrNumDig);

                // Determinar los niveles y el código del nivel actual
                Obras2DataBaseContainer obras2DataBaseContainer = new Obras2DataBaseContainer(dataBaseAccess);
                int[] iNiveles = obras2DataBaseContainer.getNiveles(sObrCod);

                IEnumerator enumerator = capituloDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CapituloDataBase capituloDataBase = (CapituloDataBase)enumerator.Current;

                    Capitulo capitulo = this.objectDataBaseToObject(capituloDataBase);
                    // Top-level chapters are always marked Nivel 0, which
                    // getCodigoCapituloNivelActualMaximo uses as an index into the level widths.
                    capitulo.Nivel = 0; // nivel=0 es el nivel convencional de capitulo
                    // Every chapter gets the same level-width array, so later code can split its
                    // code by level without another query.
                    capitulo.Niveles = iNiveles;

                    businessContainer.Add(capitulo);
                }

                return businessContainer;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary> Obtiene los capitulos (Se ordena por CapCod asc) </summary>
        /// <param name="sObrCod">Código de obra</param>
        /// <returns>Lista de capitulos</returns>
        /// <remarks>Se quieren ver los capitulos y subcapitulos de cualquier nivel</remarks>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public BusinessContainer<Capitulo> readCapitulosSearch(string sObrCod)
        {
            try
            {
                // If the work has no budget, an empty budget code is used for the query rather
                // than failing.
                String sTpreCod = String.Empty;
                Presupuesto objPresupuesto = getInstance().readObraPres(sObrCod);
                if (objPresupuesto != null)
                    sTpreCod = objPresupuesto.TPreCod;

                BusinessContainer<Capitulo> businessContainer = new BusinessContainer<Capitulo>();

                CapituloDataBaseContainer capituloDataBaseContainer = new CapituloDataBaseContainer(dataBaseAccess);
                capituloDataBaseContainer.readOrderByCapCod(sObrCod, sTpreCod);

                IEnumerator enumerator = capituloDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CapituloDataBase capituloDataBase = (CapituloDataBase)enumerator.Current;

                    Capitulo capitulo = this.objectDataBaseToObject(capituloDataBase);

                    businessContainer.Add(capitulo);
                }

                return businessContainer;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }
        /// <summary> Obtiene los capitulos (Se ordena por CapCod asc) </summary>
        /// <param name="sObrCod">Código de obra</param>
        /// <returns>Lista de capitulos</returns>
        /// <remarks>Se quieren ver los capitulos y subcapitulos de cualquier nivel</remarks>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public BusinessContainer<Capitulo> readCapitulosSearchPagination(string sObrCod, int begin, int end)
        {
            try
            {
                // Same budget lookup as readCapitulosSearch. begin and end are passed unchanged to
                // the paging query.
                String sTpreCod = String.Empty;
                Presupuesto objPresupuesto = getInstance().readObraPres(sObrCod);
                if (objPresupuesto != null)
                    sTpreCod = objPresupuesto.TPreCod;

                BusinessContainer<Capitulo> businessContainer = new BusinessContainer<Capitulo>();

                CapituloDataBaseContainer capituloDataBaseContainer = new CapituloDataBaseContainer(dataBaseAccess);
                capituloDataBaseContainer.readOrderByCapCodPagination(sObrCod, sTpreCod, begin, end);

                IEnumerator enumerator = capituloDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CapituloDataBase capituloDataBase = (CapituloDataBase)enumerator.Current;

                    Capitulo capitulo = this.objectDataBaseToObject(capituloDataBase);

                    businessContainer.Add(capitulo);
                }

                return businessContainer;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// This method has no try/catch, so persistence exceptions reach the caller unwrapped.
        /// </summary>
        public int countCapitulosByFilterObraAndPres(string searchText, string sObrCod, string sTpreCod)
        {
            CapituloDataBaseContainer capituloDataBaseContainer = new CapituloDataBaseContainer(dataBaseAccess);
            return capituloDataBaseContainer.countBySearchObraAndPres(searchText, sObrCod, sTpreCod);
        }

        /// <summary>
        /// Like countCapitulosByFilterObraAndPres, this has no try/catch, so exceptions are not
        /// converted to OrathorException.
        /// </summary>
        public BusinessContainer<Capitulo> readCapitulosByFilterObraAndPresPagination(string searchText, string sObrCod, string sTpreCod, int begin, int end)
        {
            CapituloDataBaseContainer capituloDataBaseContainer = new CapituloDataBaseContainer(dataBaseAccess);
            capituloDataBaseContainer.readBySearchObraAndPresPagination(searchText, sObrCod, sTpreCod, begin, end);
            BusinessContainer<Capitulo> businessContainer = new BusinessContainer<Capitulo>();
            IEnumerator enumerator = capituloDataBaseContainer.GetEnumerator();
            while (enumerator.MoveNext())
            {
                CapituloDataBase capituloDataBase = (CapituloDataBase)enumerator.Current;
                businessContainer.Add(this.objectDataBaseToObject(capituloDataBase));
            }

            return businessContainer;
        }

        /// <summary> Obtiene los subcapitulos de un capitulo </summary>
        /// <param name="sCapCod">Código del capitulo</param>
        /// <returns>Lista de subcapitulos</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public BusinessContainer<Capitulo> readSubCapitulos(string sObrCod, string sTpreCod, string sCapCod)
        {
            try
            {
                BusinessContainer<Capitulo> businessContainer = new BusinessContainer<Capitulo>();

                Obras2DataBase obras2DataBase = new Obras2DataBase(dataBaseAccess);

                // buscar el nivel superior del capítulo
                int iNivel = obras2DataBase.calcularCodigoNivelActual(sObrCod, sCapCod);

                // Determinar el nivel actual
                int iNiveles2 = sCapCod.Trim().Length;

                // Determinar el número de dígitos del nivel inferior
                int iNiveles1 = obras2DataBase.calcularDigitosNivelSiguiente(sObrCod, iNivel);

                CapituloDataBaseContainer capituloDataBaseContainer = new CapituloDataBaseContainer(dataBaseAccess);
                capituloDataBaseContainer.readCapitulos(sObrCod, sTpreCod, sCapCod, iNiveles2, iNiveles1);

                // Determinar los niveles y el código del nivel actual
                Obras2DataBaseContainer obras2DataBaseContainer = new Obras2DataBaseContainer(dataBaseAccess);
                int[] iNiveles = obras2DataBaseContainer.getNiveles(sObrCod);

                IEnumerator enumerator = capituloDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CapituloDataBase capituloDataBase = (CapituloDataBase)enumerator.Current;

                    Capitulo capitulo = this.objectDataBaseToObject(capituloDataBase);
                    // Subchapters carry the parent's level number, not one more than it.
                    capitulo.Nivel = iNivel;
                    capitulo.Niveles = iNiveles;

                    businessContainer.Add(capitulo);
                }

                return businessContainer;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary> Obtiene los subcapitulos de un capitulo </summary>
        /// <param name="sCapCod">Código del capitulo</param>
        /// <returns>Lista de subcapitulos</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public BusinessContainer<Capitulo> readSubCapitulosDeCapitulo(string sObrCod, string sTpreCod, string sCapCod)
        {
            try
            {
                BusinessContainer<Capitulo> businessContainer = new BusinessContainer<Capitulo>();

                CapituloDataBaseContainer capituloDataBaseContainer = new CapituloDataBaseContainer(dataBaseAccess);
                capituloDataBaseContainer.readSubCapitulosDeCapitulo(sObrCod, sTpreCod, sCapCod);

                // Determinar los niveles y el código del nivel actual
                Obras2DataBaseContainer obras2DataBaseContainer = new Obras2DataBaseContainer(dataBaseAccess);
                obras2DataBaseContainer.getNiveles(sObrCod);

                IEnumerator enumerator = capituloDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CapituloDataBase capituloDataBase = (CapituloDataBase)enumerator.Current;

                    Capitulo capitulo = this.objectDataBaseToObject(capituloDataBase);
                    businessContainer.Add(capitulo);
                }

                return businessContainer;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary> Copia un capitulo </summary>
        /// <param name="objCapOrg">Objeto de negocio "capitulo" de origen</param>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public void copiarCapitulo(Capitulo objCapOrg, string sObrCod, string sTPreCod, string sCapCod, int iDigsCant, int iDigsPCosto, 
            int iDecimalesPVenta, bool copiaLinea, string sNuevoCodigo)
        {
            // Builds the destination code by replacing the leading part of the source code with
            // the target prefix and keeping the rest. For example, sCapCod "01" and source "0305"
            // give "01" + "05" = "0105". The source code must be at least as long as the prefix,
            // otherwise Substring throws.
            String sCodigoDestino = String.IsNullOrEmpty(sNuevoCodigo) ? sCapCod + objCapOrg.Codigo.Substring(sCapCod.Length) : sNuevoCodigo + objCapOrg.Codigo.Substring(sNuevoCodigo.Length);
            CapituloDataBase objCapDB = this.objectToObjectDataBase(objCapOrg);
            // Only the three key fields are rewritten. Every other column is copied from the
            // source chapter.
            objCapDB.setObrCod(sObrCod); objCapDB.setTPreCod(sTPreCod); objCapDB.setCapCod(sCodigoDestino);
            
            // Upserts: the copy overwrites a chapter that already exists under the destination
            // code, so copying twice does not fail.
            if (!objCapDB.exists())
            {
                objCapDB.write();
            }
            else
            {
                objCapDB.update();
            }

            BusinessContainer<Descompuesto> objDescompuestos = this.readDescompuestosDeCapitulo(objCapOrg.Obra, objCapOrg.Presupuesto, objCapOrg.Codigo);
            // New line numbers start from the highest line number found under sCapCod in the
            // target budget. They grow by one for each copied item, in the order
            // readDescompuestosDeCapitulo returns them.
            long lMaxNroLinea = this.getMaxNroLineaDescompuesto(sObrCod, sTPreCod, sCapCod);
            foreach (Descompuesto objDesOrg in objDescompuestos)
            {
                // An empty string is passed as the new code, so each line item keeps its own code
                // inside the destination chapter.
                this.copiarDescompuesto(objDesOrg, sObrCod, sTPreCod, sCodigoDestino, lMaxNroLinea, iDigsCant, iDigsPCosto, 
                    iDecimalesPVenta, "", copiaLinea);
                lMaxNroLinea++;
            }

            // Recurses into the direct subchapters of the source. Each subchapter copies its own
            // line items and deeper subchapters, so the whole subtree is copied.
            BusinessContainer<Capitulo> objCapitulos = this.readSubCapitulos(objCapOrg.Obra, objCapOrg.Presupuesto, objCapOrg.Codigo);
            foreach (Capitulo objSubCap in objCapitulos)
            {
                // Without a new code, the child's prefix argument is the computed destination code.
                // With a new code, the child gets the computed destination as its prefix. For
                // example, destination "0105" and child "030501" give "0105" + "01" = "010501".
                if (String.IsNullOrEmpty(sNuevoCodigo))
                    this.copiarCapitulo(objSubCap, sObrCod, sTPreCod, sCodigoDestino, iDigsCant, iDigsPCosto, iDecimalesPVenta, copiaLinea, String.Empty);
                else
                    this.copiarCapitulo(objSubCap, sObrCod, sTPreCod, objCapOrg.Codigo, iDigsCant, iDigsPCosto, iDecimalesPVenta, copiaLinea, sCodigoDestino);
            }
        }

        /// <summary> Obtiene el importe total de venta de un capítulo</summary>
        /// <param name="objCapitulo">Objeto de negocio "capitulo"</param>
        /// <returns>Total de venta</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public decimal getTotalVenta(Capitulo objCapitulo, int iDigsTotVenta, int iDigsCant, int iDigsPVenta)
        {
            // Rounding and digit counts are decided in the data layer. The three widths are passed
            // through unchanged.
            decimal dTotalVenta = 0;
            CapituloDataBase objCapDB = new CapituloDataBase(dataBaseAccess);
            dTotalVenta = objCapDB.getTotalVenta(objCapitulo.Obra, objCapitulo.Presupuesto, objCapitulo.Codigo, iDigsTotVenta, iDigsCant, iDigsPVenta);
            return dTotalVenta;
        }

        /// <summary> Obtiene el importe total de costo de un capítulo</summary>
        /// <param name="objCapitulo">Objeto de negocio "capitulo"</param>
        /// <returns>Total de Costo</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public decimal getTotalCosto(Capitulo objCapitulo, int iDigsTotCosto, int iDigsCant, int iDigsPCosto)
        {
            // Same as getTotalVenta, for cost: the digit widths are passed through unchanged.
            decimal dTotalCosto = 0;
            CapituloDataBase objCapDB = new CapituloDataBase(dataBaseAccess);
            dTotalCosto = objCapDB.getTotalCosto(objCapitulo.Obra, objCapitulo.Presupuesto, objCapitulo.Codigo, iDigsTotCosto, iDigsCant, iDigsPCosto);
            return dTotalCosto;
        }

        /// <summary> Marca la subcontratación de los hijos del capítulo </summary>
        /// <param name="capitulo">Objeto de negocio capítulo</param>
        /// <param name="value">Valor a asingar: true o false</param>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public void subcontratarCapitulo(Capitulo capitulo, Boolean value)
        {
            try
            {
                getInstance().beginTransaction();

                // The business object passed in is changed as well, so the caller's copy shows the
                // new flag even if the update fails and is rolled back.
                capitulo.HayHijosSubcontratados = value;
                CapituloDataBase capituloDataBase = this.objectToObjectDataBase(capitulo);
                // Only existing chapters are updated. A chapter that is not stored is silently
                // skipped, never inserted.
                if (capituloDataBase.exists())
                    capituloDataBase.update();

                getInstance().commitTransaction();
            }
            catch (PersistenceException exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary> Marca la subcontratación del padre en las unidades de obra del capítulo </summary>
        /// <param name="capitulo">Objeto de negocio capítulo</param>
        /// <param name="value">Valor a asingar: true o false</param>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public void subcontratarUnidadesDeObra(Capitulo capitulo, Boolean value)
        {
            try
            {
                // The line items are read before the transaction begins. The updates then apply
                // all together or, on any error, not at all.
                BusinessContainer<Descompuesto> businessContainer = this.readDescompuestosDeCapitulo(capitulo.Obra, capitulo.Presupuesto, capitulo.Codigo);

                getInstance().beginTransaction();
                foreach (Descompuesto descompuesto in businessContainer)
                {
                    descompuesto.HayPadreSucontratado = value;
                    DescompDataBase descompDataBase = this.objectToObjectDataBase(descompuesto);
                    // Each line item is updated without an existence check, unlike
                    // subcontratarCapitulo.
                    descompDataBase.update();
                }

                getInstance().commitTransaction();
            }
            catch (PersistenceException exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary> Obtiene El codigo maximo del capitulo a inferir</summary>
        /// <param name="capitulo">Capitulo en el que se desea obtener el codigo maximo</param>
        /// <returns>Codigo calculado maximo para el capitulo</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public string getCodigoCapituloNivelActualMaximo(Capitulo capitulo)
        {
            try
            {
                string codigoMaximo = string.Empty;
                // Nivel is used as a zero-based index into the level widths, so it must be less
                // than the number of levels.
                int nivel = capitulo.Nivel;

                Obras2DataBaseContainer daoObras2 = new Obras2DataBaseContainer(this.dataBaseAccess);

                int[] anchosNiveles = daoObras2.getNiveles(capitulo.Obra);

                // The parent prefix is the code cut to the width of the level above. For example,
                // widths {2,4,6}, Nivel 1 and code "0305" give "03". At Nivel 0 there is no
                // parent, so the prefix is empty.
                string vcCodCapPren = capitulo.Nivel > 0 ? capitulo.Codigo.Substring(0, anchosNiveles[capitulo.Nivel - 1]) : string.Empty;

                CapituloDataBase daoCapitulo = new CapituloDataBase(dataBaseAccess);

                // Finds the highest code under that prefix whose length equals the current level's
                // width, for example 4 in the case above.
                codigoMaximo = daoCapitulo.getCodigoCapituloMaximoByLength(capitulo.Obra, capitulo.Presupuesto, vcCodCapPren, anchosNiveles[capitulo.Nivel]);
                                
                return codigoMaximo;
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary> Valida si el codigo de capitulo introducido no esta dentro de los anteriores</summary>
        /// <param name="capitulo">Capitulo en el que se desea insertar</param>
        /// <param name="sCodigo">Codigo a insertar</param>
        /// <returns>true si el codigo es el maximal calculado , false en el caso contrario</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public bool esCodigoCapituloNivelActualMaximal(Capitulo capitulo, string sCodigo)
        {
            bool esMaximo = false;
            string vcMax = this.getCodigoCapituloNivelActualMaximo(capitulo);

            long iValor1 = 0;
            long iValor2 = 0;

            // Both codes are compared as numbers, so leading zeros do not matter. If either code
            // is not numeric, or is empty, the result is false.
            if (long.TryParse(sCodigo, out iValor1) && long.TryParse(vcMax, out iValor2))
            {
                // Equal to the current maximum also counts as maximal. For example, "0306" against
                // a maximum of "0305" gives 306 >= 305, which is true.
                esMaximo = iValor1 >= iValor2;
            }

            return esMaximo;
        }

        /// <summary> Convierte de persistencia object a búsines object </summary>
        /// <param name="capituloDataBase">Objeto persistencia capitulo</param>
        /// <returns>Objeto negocio capitulo </returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        private Capitulo objectDataBaseToObject(VelvoRia.Persistence.PresupuestosObra.Presupuestos.CapituloDataBase capituloDataBase)
        {
            Capitulo capitulo = new Capitulo();
            capitulo.Obra = capituloDataBase.getObrCod();
            capitulo.Presupuesto = capituloDataBase.getTPreCod();
            capitulo.Codigo = capituloDataBase.getCapCod();
            capitulo.Descripcion = capituloDataBase.getCapDes();
            capitulo.NumeroDeLineas = capituloDataBase.getCapNumL();

            capitulo.AccesoDescompuestos = capituloDataBase.getCapDesp();
            capitulo.AccesoZonificacion = capituloDataBase.getCapZon();
            capitulo.AccesoSubcontratas = capituloDataBase.getCapSubt();

            capitulo.UltimaLineaSubfile = capituloDataBase.getCSCodL();
            capitulo.UnidadesContratadas = capituloDataBase.getCSUniCon();
            capitulo.UnidadesPendientesEjecucion = capituloDataBase.getCSUniPenEj();
            capitulo.PrecioPrevistoProyecto = capituloDataBase.getCSPrePPro();
            capitulo.PrecioVenta = capituloDataBase.getCSPv3();

            capitulo.UnidadesSubcontrataMaquinaria = capituloDataBase.getCSSUniMaq();
            capitulo.UnidadesSubcontrataManoObra = capituloDataBase.getCSSUniMO();
            capitulo.UnidadesSubcontrataMaterial = capituloDataBase.getCSSUniMT();
            capitulo.UnidadesSubcontrataTotal = capituloDataBase.getCSSUniTot();

            capitulo.ImporteSubcontrataMaquinaria = capituloDataBase.getCSSImpMaq();
            capitulo.ImporteSubcontrataMaterial = capituloDataBase.getCSSImpMT();
            capitulo.ImporteSubcontrataManoObra = capituloDataBase.getCSSImpMO();
            capitulo.ImporteSubcontrataTotal = capituloDataBase.getCSSImpTot();

            capitulo.SubcontrataManoObra = capituloDataBase.getCSSubtMO();
            capitulo.SubcontrataMaterial = capituloDataBase.getCSSubtMT();
            capitulo.SubcontrataMaquinaria = capituloDataBase.getCSSubtMQ();
            capitulo.SubcontrataTotal = capituloDataBase.getCSSubtTot();

            // Flags are stored as "S" for true. Any other stored value reads as false.
            capitulo.HayDescripcionesSubcontrata = capituloDataBase.getCapSubDes() == "S";

            capitulo.UltimaLinea = capituloDataBase.getPDNumL();

            capitulo.CodigoReal = capituloDataBase.getCCod();
            capitulo.CodigoAuxiliar = capituloDataBase.getACod();

            capitulo.Partida = capituloDataBase.getCSSubtPA();
            capitulo.ImportePartida = capituloDataBase.getCSSImpPA();
            capitulo.UnidadesPartida = capituloDataBase.getCSSUniPA();

            // Read with the same "S" rule, so a write followed by a read keeps the flag.
            capitulo.HayHijosSubcontratados = capituloDataBase.getCSSDes() == "S";

            // Objects built from a database row are marked persistent.
            capitulo.PersistenceState = Core.PersistenceStateEnum.persistent;
            return capitulo;
        }

        /// <summary> Convierte de búsines object a respecto persistencia object </summary>
        /// <param name="capitulo">Objeto de negocio capitulo</param>
        /// <returns>Objeto persistencia capitulo</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public CapituloDataBase objectToObjectDataBase(Capitulo capitulo)
        {
            CapituloDataBase capituloDataBase = new CapituloDataBase(dataBaseAccess);
            capituloDataBase.setObrCod(capitulo.Obra);
            capituloDataBase.setTPreCod(capitulo.Presupuesto);
            capituloDataBase.setCapCod(capitulo.Codigo);
            capituloDataBase.setCapDes(capitulo.Descripcion);
            capituloDataBase.setCapNumL(capitulo.NumeroDeLineas);

            capituloDataBase.setCapDesp(capitulo.AccesoDescompuestos);
            capituloDataBase.setCapZon(capitulo.AccesoZonificacion);
            capituloDataBase.setCapSubt(capitulo.AccesoSubcontratas);

            capituloDataBase.setCSCodL(capitulo.UltimaLineaSubfile);
            capituloDataBase.setCSUniCon(capitulo.UnidadesContratadas);
            capituloDataBase.setCSUniPenEj(capitulo.UnidadesPendientesEjecucion);
            capituloDataBase.setCSPrePPro(capitulo.PrecioPrevistoProyecto);
            capituloDataBase.setCSPv3(capitulo.PrecioVenta);

            capituloDataBase.setCSSUniMaq(capitulo.UnidadesSubcontrataMaquinaria);
            capituloDataBase.setCSSUniMO(capitulo.UnidadesSubcontrataManoObra);
            capituloDataBase.setCSSUniMT(capitulo.UnidadesSubcontrataMaterial);
            capituloDataBase.setCSSUniTot(capitulo.UnidadesSubcontrataTotal);

            capituloDataBase.setCSSImpMaq(capitulo.ImporteSubcontrataMaquinaria);
            capituloDataBase.setCSSImpMT(capitulo.ImporteSubcontrataMaterial);
            capituloDataBase.setCSSImpMO(capitulo.ImporteSubcontrataManoObra);
            capituloDataBase.setCSSImpTot(capitulo.ImporteSubcontrataTotal);

            capituloDataBase.setCSSubtMO(capitulo.SubcontrataManoObra);
            capituloDataBase.setCSSubtMT(capitulo.SubcontrataMaterial);
            capituloDataBase.setCSSubtMQ(capitulo.SubcontrataMaquinaria);
            capituloDataBase.setCSSubtTot(capitulo.SubcontrataTotal);

            // False is written as a single space, not "N". Readers only test for "S".
            capituloDataBase.setCapSubDes(capitulo.HayDescripcionesSubcontrata ? "S" : " ");
            capituloDataBase.setPDNumL(capitulo.UltimaLinea);
            capituloDataBase.setCCod(capitulo.CodigoReal);
            capituloDataBase.setACod(capitulo.CodigoAuxiliar);

            capituloDataBase.setCSSubtPA(capitulo.Partida);
            capituloDataBase.setCSSImpPA(capitulo.ImportePartida);
            capituloDataBase.setCSSUniPA(capitulo.UnidadesPartida);

            // Same "S" or space encoding as CapSubDes.
            capituloDataBase.setCSSDes(capitulo.HayHijosSubcontratados ? "S" : " ");
            return capituloDataBase;
        }


        #endregion

        #region TABLA: Descompuestos

        /// <summary> Crear un objeto descompuesto</summary>
        /// <returns>Objeto descompuesto</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public Descompuesto createDescompuesto()
        {
            Descompuesto descompuesto = new Descompuesto();
            return descompuesto;
        }

        /// <summary> Determinar si existe parDesco </summary>
        /// <param name="sObrCod">Código de obra</param>
        /// <param name="sTPreCod">Código de presupuesto</param>
        /// <param name="sParDesCod">Código de parDesco</param>
        /// <returns>true: si existe; false, en caso contrario</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public Boolean existsParDesco(string sObrCod, string sTPreCod, string sParDesCod)
        {
            try
            {
                bool exists = false;

                PardescoDataBase pardescoDataBase = new PardescoDataBase(dataBaseAccess);
                pardescoDataBase.setObrCod(sObrCod);
                pardescoDataBase.setTPreCod(sTPreCod);
                pardescoDataBase.setPardesCod(sParDesCod);
                // Checks only the three-part key of the unit definition, which is not tied to any
                // chapter.
                exists = pardescoDataBase.exists();

                return exists;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary> Determina si existe un descompuesto </summary>
        /// <param name="sObrCod">Obracod del descompuesto</param>
        /// <param name="sTPreCod">TPrecod del descompuesto</param>
        /// <param name="sCapCod">Codigo del capitulo que lo contiene</param>
        /// <param name="iParDesCon">Secuencia en la que se ha colocado el descompuesto dentro del capitulo</param>
        /// <param name="sParDesCod">Codigo de la unidad de obra</param>
        /// <returns>true: si existe; false, en caso contrario</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public Boolean existsDescomp(string sObrCod, string sTPreCod, string sCapCod, int iParDesCon, string sParDesCod)
        {
            try
            {
                DescompDataBase descompDataBase = new DescompDataBase(dataBaseAccess);

                descompDataBase.setObrCod(sObrCod);
                descompDataBase.setTpreCod(sTPreCod);
                descompDataBase.setCapCod(sCapCod);
                // The full key includes the sequence inside the chapter, so a unit used twice in
                // one chapter is told apart by position.
                descompDataBase.setPardesCon(iParDesCon);
                descompDataBase.setPardesCod(sParDesCod);

                return descompDataBase.exists();
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary> Determina si existe un descompuesto </summary>
        /// <param name="sObrCod">Obracod del descompuesto</param>
        /// <param name="sTPreCod">TPrecod del descompuesto</param>
        /// <param name="sCapCod">Codigo del capitulo que lo contiene</param>
        /// <param name="sParDesCod">Codigo de la unidad de obra</param>
        /// <returns>true: si existe; false, en caso contrario</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public Boolean existsDescomp(string sObrCod, string sTPreCod, string sCapCod, string sParDesCod)
        {
            try
            {
                DescompDataBase descompDataBase = new DescompDataBase(dataBaseAccess);

                descompDataBase.setObrCod(sObrCod);
                descompDataBase.setTpreCod(sTPreCod);
                descompDataBase.setCapCod(sCapCod);
                descompDataBase.setPardesCod(sParDesCod);

                // This overload has no sequence number, so it matches the unit anywhere in the
                // chapter through existsBySearch.
                return descompDataBase.existsBySearch();
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary> Leer un registro tabla parDesco por teclas </summary>
        /// <param name="sObrCod">Código de obra</param>
        /// <param name="sTPreCod">Código de presupuesto</param>
        /// <param name="sParDesCod">Código de parDesco</param>
        /// <returns>Información del registro</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public PardescoDataBase readParDesco(string sObrCod, string sTPreCod, string sParDesCod)
        {
            try
            {
                PardescoDataBase pardescoDataBase = new PardescoDataBase(dataBaseAccess);
                pardescoDataBase.setObrCod(sObrCod);
                pardescoDataBase.setTPreCod(sTPreCod);
                pardescoDataBase.setPardesCod(sParDesCod);

                if (!pardescoDataBase.read())
                {
                    // A missing row gives null, not an exception. Callers must check for it.
                    return null;
                }

                return pardescoDataBase;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary> Obtiene un descompuesto cuya unidad de obra recibida </summary>
        /// <param name="sObrCod">Código de obra</param>
        /// <param name="sTPreCod">Código de presupuesto</param>
        /// <param name="sParDesCod">Código del parDes</param>
        /// <returns>Descompuesto</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public Descompuesto readDescompuesto(string sObrCod, string sTPreCod, string sParDesCod)
        {
            try
            {
                PardescoDataBase pardescoDataBase = new PardescoDataBase(dataBaseAccess);
                pardescoDataBase.setObrCod(sObrCod);
                pardescoDataBase.setTPreCod(sTPreCod);
                pardescoDataBase.setPardesCod(sParDesCod);

                if (!pardescoDataBase.read())
                {
                    // Null when the unit definition does not exist. Only the unit definition is
                    // read, not its placement in any chapter.
                    return null;
                }

                return objectDataBaseToObject(pardescoDataBase);
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary> Obtiene un descompuesto cuya unidad de obra recibida </summary>
        /// <param name="sObrCod">Código de obra</param>
        /// <param name="sTPreCod">Código de presupuesto</param>
        /// <param name="sParDesCod">Código del parDes</param>
        /// <returns>Descompuesto</returns>
        /// <exception cref="OrathorException">Si se produce algun error</exception>
        public Descompuesto readDescompuesto(string sObrCod, string sTPreCod, string sCapCod, int iParDesCon, string sParDesCod)
        {
            try
            {
                // Leer de PARDESCO
                PardescoDataBase pardescoDataBase = new PardescoDataBase(dataBaseAccess);
                pardescoDataBase.setObrCod(sObrCod);
                pardescoDataBase.setTPreCod(sTPreCod);
                pardescoDataBase.setPardesCod(sParDesCod);

                // The unit definition is read first, and if it is missing the chapter row is never
                // queried.
                if (!pardescoDataBase.read())
                {
                    return null;
                }

                // Leer de DESCOMP
                DescompDataBase descompDataBase = new DescompDataBase(dataBaseAccess);
                descompDataBase.setObrCod(sObrCod);
                descompDataBase.setTpreCod(sTPreCod);
                descompDataBase.setCapCod(sCapCod);
                descompDataBase.setPardesCon(iParDesCon);
                descompDataBase.setPardesCod(sParDesCod);

                // If the unit exists but has no row at this chapter and sequence, the result is
                // also null.
                if (!descompDataBase.read())
                {
                    return null;
                }

                // unir valores
                return objectDataBaseToObject(descompDataBase, pardescoDataBase);
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }
        #endregion

    }
}
