/*
 * Loads sets of inmcomp rows into a collection of InmCompDataBase objects. Each reader method
 * builds a select and hands it to the inherited read(String). load then walks the reader row by
 * row: for each row it creates one element with this container's dataBaseAccess, lets that element
 * copy the row, and adds it. truncate empties the whole table.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Inmovilizados
{
    public class InmCompDataBaseContainer : GenericDataBaseContainer
    {
        public InmCompDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {

        }

        public override void read()
        {
            String query = "select * from inmcomp";
            read(query);
        }

        /// <summary>
        /// Joins inmovili on InmCod and filters on InmEmpCod, but selects only inmcomp.*, so each
        /// row carries the columns InmCompDataBase.load reads.
        /// </summary>
        public void readByEmpresa(String empresa)
        {
            String query = "select inmcomp.* from inmcomp inner join inmovili on (inmcomp.InmCod = inmovili.InmCod) where InmEmpCod = '" + Util.Converter.fixString(empresa) + "'";
            read(query);
        }

        /// <summary>
        /// An empty searchText leaves the query unfiltered. Otherwise each of the 22 string columns
        /// is prefix-matched and the tests are joined with OR, so "AB" keeps rows where any of them
        /// starts with AB. A null searchText throws on .Length. A rows value of 0 or less means no
        /// limit; above 0, the query goes through DBFormatter.selectTopRows.
        /// </summary>
        public void readByDesc(String searchText, int rows)
        {
            String query = "select * from inmcomp";
            if (searchText.Length > 0)
            {
                query = query + " where InmCod like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or InmComDes like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or InmComMat like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or InmComTip like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or InmComCGD like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or InmComCGDe like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or InmComCGAm like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or inmcomCGAd like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or InmComNroF like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or InmComCPCo like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or InmComCPDe like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or InmComTipA like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or InmComEst like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or ComCAGProm like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or ComCAGPre like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or ComCAGPar like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or ComCAGSub like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or InmComProd like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or ComEmpCod like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or ComCtaInm like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or ComFamInm like '" + Util.Converter.fixString(searchText) + "%'";
                query = query + " or ComSubInm like '" + Util.Converter.fixString(searchText) + "%'";
            }
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }
            read(query);
        }

        /// <summary>
        /// Advances the reader itself and adds one element per row until Read returns false; an
        /// empty result adds nothing.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                InmCompDataBase InmCompDataBase = new InmCompDataBase(dataBaseAccess);
                InmCompDataBase.load(reader);
                Add(InmCompDataBase);
            }
        }

        /// <summary>
        /// Removes every row of inmcomp, not only those held in this container.
        /// </summary>
        public override void truncate()
        {
            String query = "truncate table inmcomp";
            truncate(query);
        }
    }

}
