/*
 * Gives the facade its Idiomas queries, each forwarded to the controller returned by
 * getIdiomasController. The public methods return BusinessReadResult<Idiomas> from the
 * controller's process methods, covering reads by id or by code and description, filtered counts,
 * paged reads and the active list. readIdiomaByCodigo is internal and returns the Idiomas itself.
 */
using VelvoRia.Core.CRM;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade
    {
        #region CoreServices

        #region Idioma

        public BusinessReadResult<Idiomas> ReadIdiomaById(long idIdioma)
        {
            return getIdiomasController().processReadIdioma(idIdioma);
        }

        internal Idiomas readIdiomaByCodigo(string codigo)
        {
            return getIdiomasController().readIdiomaByCodigo(codigo);
        }

        public BusinessReadResult<Idiomas> ReadIdiomaByCodDesc(string codigo, string nombre)
        {
            return getIdiomasController().processReadIdiomaByCodDesc(codigo, nombre);
        }

        /// <summary>
        /// Counts come back as a BusinessReadResult&lt;Idiomas&gt;, not as an int.
        /// </summary>
        public BusinessReadResult<Idiomas> CountIdiomasByFiltro(string searchText)
        {
            return getIdiomasController().processCountIdiomasByFiltro(searchText);
        }

        /// <summary>
        /// begin and end are forwarded unchanged; the controller decides whether end is inclusive.
        /// </summary>
        public BusinessReadResult<Idiomas> ReadIdiomasByFiltroPagination(string searchText, int begin, int end)
        {
            return getIdiomasController().processReadIdiomasByFiltroPagination(searchText, begin, end);
        }

        /// <summary>
        /// Works like the previous pair, with the added bool activo passed through.
        /// </summary>
        public BusinessReadResult<Idiomas> CountIdiomasByFiltroAndEstado(string searchText, bool activo)
        {
            return getIdiomasController().processCountIdiomasByFiltroAndEstado(searchText, activo);
        }

        public BusinessReadResult<Idiomas> ReadIdiomasByFiltroAndEstadoPagination(string searchText, bool activo, int begin, int end)
        {
            return getIdiomasController().processReadIdiomasByFiltroAndEstadoPagination(searchText, activo, begin, end);
        }

        public BusinessReadResult<Idiomas> ReadIdiomasActivos()
        {
            return getIdiomasController().processReadIdiomasActivos();
        }

        public BusinessReadResult<Idiomas> ReadIdiomas(string searchText, int rows)
        {
            return getIdiomasController().processReadIdiomas(searchText, rows);
        }
        #endregion
        #endregion
    }
}
