using VelvoRia.Core.SysConfiguration.Numerador;
namespace VelvoRia.Core.Util
{
    using System;
    using VelvoRia.Core.Instances;
    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.SysConfiguration.Numerador;
    using VelvoRia.Persistence;


    /// <summary>
    /// Business-layer controller for per-company counters, keyed by company code and counter code.
    /// Every failure reaches the caller as an OrathorException, with the original exception as its
    /// inner exception.
    /// </summary>
    internal class NumeradorController : BaseController
    {
        #region constructor
        public NumeradorController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
            // no hay nada...
        }
        #endregion constructor

        #region funciones públicas

        /// <summary>
        /// Función que devuelve un nueva instancia de la clase Numerador.
        /// </summary>
        public Numerador createNumerador()
        {
            return new Numerador();
        }

        /// <summary>
        /// Función para comprobar si existe un numerador.
        /// </summary>
        public bool existsNumerador(string codEmpresa, string codigo)
        {
            NumeradorDataBase numeradorDataBase;

            try
            {
                numeradorDataBase = new NumeradorDataBase(dataBaseAccess);
                numeradorDataBase.setNum_Empresa(codEmpresa);
                numeradorDataBase.setNum_Codigo(codigo);

                return numeradorDataBase.exists();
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
        /// Función para obtener un numerador.
        /// </summary>
        public Numerador readNumerador(string codEmpresa, string codigo)
        {
            NumeradorDataBase numeradorDataBase;
            Numerador numerador;

            try
            {
                numeradorDataBase = new NumeradorDataBase(dataBaseAccess);
                numeradorDataBase.setNum_Empresa(codEmpresa);
                numeradorDataBase.setNum_Codigo(codigo);

                // When no row matches, read() returns false and the caller gets null rather than
                // an exception.
                if (!numeradorDataBase.read())
                {
                    return null;
                }

                numerador = objectDataBaseToObject(numeradorDataBase);
                return numerador;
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
        /// Función para obtener la empresa, el código y el valor de los numeradores a partir de un trozo de texto.
        /// </summary>
        public string[][] getNumeradorByDesc(string searchText, int rows)
        {
            NumeradorDataBaseContainer numeradorDataBaseContainer;
            string[][] entidadContainer;
            int i;
            NumeradorDataBase numeradorDataBase;
            string[] item;

            try
            {
                numeradorDataBaseContainer = new NumeradorDataBaseContainer(dataBaseAccess);
                numeradorDataBaseContainer.readByDesc(searchText, rows);

                // The array is sized from Count before the loop, so each slot is filled exactly
                // once. Each row is [company, code, value as text].
                entidadContainer = new string[numeradorDataBaseContainer.Count][];

                i = 0;
                foreach (object entidadObject in numeradorDataBaseContainer)
                {
                    numeradorDataBase = (NumeradorDataBase)entidadObject;
                    item = new string[3];
                    item[0] = numeradorDataBase.getNum_Empresa();
                    item[1] = numeradorDataBase.getNum_Codigo();
                    item[2] = numeradorDataBase.getNum_Valor().ToString();

                    entidadContainer[i] = item;
                    i++;
                }

                return entidadContainer;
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

        public Boolean isValidNumerador(Numerador numerador)
        {
            return numerador.IsValid();
        }

        /// <summary>
        /// Función para actualizar un numerador.
        /// </summary>
        public void updateNumerador(Numerador numerador)
        {
            NumeradorDataBase numeradorDataBase;

            // An invalid counter is skipped without notice: nothing is written, no transaction is
            // opened and no exception is raised.
            if (isValidNumerador(numerador))
            {
                try
                {
                    //la encargada de crear la transacción es la capa de negocio
                    getInstance().beginTransaction();

                    numeradorDataBase = objectToObjectDataBase(numerador);
                    numeradorDataBase.update();

                    //la encargada de cerrar la transacción es la capa de negocio. Si ha habido un error el catch se encarga del rollbackTransaction
                    getInstance().commitTransaction();

                    // The state is set only after the commit succeeds, so a failed update leaves
                    // the object's previous state untouched.
                    numerador.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException pe)
                {
                    //si ha habido un error en la capa de persistencia
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    //si hab ido un error en capa de negocio
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Función para escribir un numerador.
        /// </summary>
        public void writeNumerador(Numerador numerador)
        {
            NumeradorDataBase numeradorDataBase;

            // As in update, an invalid counter returns without writing or raising.
            if (isValidNumerador(numerador))
            {
                try
                {
                    //la encargada de crear la transacción es la capa de negocio
                    getInstance().beginTransaction();

                    numeradorDataBase = objectToObjectDataBase(numerador);
                    numeradorDataBase.write();

                    //la encargada de cerrar la transacción es la capa de negocio. Si ha habido un error el catch se encarga del rollbackTransaction
                    getInstance().commitTransaction();

                    numerador.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException pe)
                {
                    //si ha habido un error en la capa de persistencia
                    getInstance().rollbackTransaction();
                    // Only persistence errors flagged for the UI are shown to the user. They are
                    // also attached to the "Codigo" field so the form can mark it.
                    ActionOnCatch action = pe.PropagateToUI ? ActionOnCatch.ShowMessageError : ActionOnCatch.None;

                    if (pe.PropagateToUI)
                    {
                        numerador.AddExternalError("Codigo", pe.Message);
                    }

                    throw new OrathorException(pe.Message, pe, action);
                }
                catch (Exception e)
                {
                    //si ha habido un error en la capa de negocio
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Función para borrar un numerador.
        /// </summary>
        public void deleteNumerador(string codEmpresa, string codigo)
        {
            NumeradorDataBase numeradorDataBase;

            // No validity check is made here. The row is deleted by its company and code key
            // alone.
            try
            {
                //la encargada de crear la transacción es la capa de negocio
                getInstance().beginTransaction();

                numeradorDataBase = new NumeradorDataBase(dataBaseAccess);
                numeradorDataBase.setNum_Empresa(codEmpresa);
                numeradorDataBase.setNum_Codigo(codigo);
                numeradorDataBase.delete();

                //la encargada de cerrar la transacción es la capa de negocio. Si ha habido un error el catch se encarga del rollbackTransaction
                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                //si ha habido un error en la capa de persistencia
                getInstance().rollbackTransaction();
                ActionOnCatch action = pe.PropagateToUI ? ActionOnCatch.ShowMessageError : ActionOnCatch.None;
                throw new OrathorException(pe.Message, pe, action);
            }
            catch (Exception e)
            {
                //si ha habido un error en la capa de negocio
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }
        #endregion funciones públicas

        #region funciones privadas
        private Numerador objectDataBaseToObject(NumeradorDataBase numeradorDataBase)
        {
            return new Numerador
            {
                CodEmpresa = numeradorDataBase.getNum_Empresa(),
                Codigo = numeradorDataBase.getNum_Codigo(),
                Valor = numeradorDataBase.getNum_Valor()
            };
        }

        /// <summary>
        /// All three fields are copied, including Valor, so update() overwrites the stored counter
        /// value with whatever the object holds.
        /// </summary>
        private NumeradorDataBase objectToObjectDataBase(Numerador numerador)
        {
            NumeradorDataBase numeradorDataBase = new NumeradorDataBase(dataBaseAccess);
            numeradorDataBase.setNum_Empresa(numerador.CodEmpresa);
            numeradorDataBase.setNum_Codigo(numerador.Codigo);
            numeradorDataBase.setNum_Valor(numerador.Valor);

            return numeradorDataBase;
        }
        #endregion funciones privadas

        #region Funciones internas
        /// <summary>
        /// This returns the current value and stores the next one. For example, if 7 is stored, it
        /// returns 7 and leaves 8. A counter that does not exist is created with 1, so the first
        /// call returns 1 and leaves 2. No transaction is opened here, so the caller must wrap the
        /// read, the creation and the increment in one.
        /// </summary>
        internal Numerador getNextNumeradorInternal(String codEmpresa, String codigo)
        {
            NumeradorDataBase numeroDataBase;
            Numerador numero;

            try
            {
                numeroDataBase = new NumeradorDataBase(dataBaseAccess);
                numeroDataBase.setNum_Empresa(codEmpresa);
                numeroDataBase.setNum_Codigo(codigo);
                if (!numeroDataBase.read())
                {
                    numeroDataBase.setNum_Valor(1);
                    numeroDataBase.write();
                }
                // The snapshot is taken before the increment, so the returned object carries the
                // number being handed out, not the one stored afterwards.
                numero = objectDataBaseToObject(numeroDataBase);
                numeroDataBase.setNum_Valor(numeroDataBase.getNum_Valor() + 1);
                numeroDataBase.update();

                return numero;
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
        #endregion

        #region Funciones por SP

        /// <summary>
        /// Función para obtener un nuevo valor del numerador.
        /// </summary>
        public Numerador getNextNumerador(String codEmpresa, String codigo)
        {
            Numerador numero;
            ActionOnCatch action;

            try
            {
                // The read, the optional creation and the increment commit together in this single
                // transaction.
                getInstance().beginTransaction();

                numero = getNextNumeradorInternal(codEmpresa, codigo);

                getInstance().commitTransaction();

                return numero;
            }
            catch (PersistenceException pe)
            {
                //si ha habido un error en la capa de persistencia
                getInstance().rollbackTransaction();
                action = pe.PropagateToUI ? ActionOnCatch.ShowMessageError : ActionOnCatch.None;
                throw new OrathorException(pe.Message, pe, action);
            }
            catch (Exception e)
            {
                //si ha habido un error en la capa de negocio
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }
        #endregion funciones por SP
    }
}
