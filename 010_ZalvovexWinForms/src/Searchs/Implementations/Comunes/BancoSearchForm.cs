using System;
using Zalvovex.WinForms.Searchs.Generic;
using Zalvovex.WinForms.Util;

namespace Zalvovex.WinForms.Searchs.Implementations.Comunes
{
    /// <summary>
    /// Búsqueda de Bancos: the rows of getBancoByDesc, code and name (BancoController and the
    /// bank branches form read column 0 as the code and column 1 as the name).
    /// </summary>
    public class BancoSearchForm : SearchForm
    {
        public BancoSearchForm()
            : base()
        {
            setCaptionFormSearch("Búsqueda de Bancos");
            setCaptionResultados("Bancos");
            Regionalizar.recorrerControles(this);
        }

        protected override string[][] getDataList(int nroReg)
        {
            string[][] listado = null;
            try
            {
                listado = getCore().getBancoByDesc(getSearchText(), nroReg);
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }
            return listado;
        }

        protected override string[][] getColumnsList()
        {
            return new string[][]{
                new string[]{"Código","80","0",TYPE_STRING},
                new string[]{"Denominación","300","0",TYPE_STRING}
            };
        }
    }
}
