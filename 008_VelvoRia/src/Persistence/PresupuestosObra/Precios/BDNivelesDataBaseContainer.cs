/*
 * Loads sets of bdniveles rows: all of them, a text search, the children of one level, or the
 * levels tied to an IdDescompuesto or IdUnitario through BDNIVELESDESCOMPUESTOS or
 * BDNIVELESUNITARIOS. Every variant builds SQL text and passes it to the inherited read, and load
 * turns each reader row into a BDNivelesDataBase added to the container. truncate empties the
 * table, and deleteByBaseDatos removes the levels of one base.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

/// <summary>
/// This code was generated via xml definition. Please do not modify it
/// </summary>
namespace VelvoRia.Persistence.PresupuestosObra.Precios
{
    public class BDNivelesDataBaseContainer : GenericDataBaseContainer
    {

        public BDNivelesDataBaseContainer(DataBaseAccess dataBaseAccess) :
            base(dataBaseAccess) { }

        public override void read()
        {
            string QUERY = "select * from bdniveles";
            read(QUERY);
        }

        public void readByDesc(string searchText, int rows)
        {
            string QUERY = "select * from bdniveles";
            // Matches any of IdBaseDatos, Codigo or Descripcion, ignoring case and accents; empty
            // text adds no filter, and null text throws.
            if (searchText.Length > 0)
            {
                QUERY += " where translate(upper(IdBaseDatos),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                QUERY += " or translate(upper(Codigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                QUERY += " or translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // Seleccionar solo el número de filas indicado
            if (rows > 0)
            {
                QUERY = DBFormatter.selectTopRows(QUERY, rows);
            }

            read(QUERY);
        }


        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                BDNivelesDataBase tmp = new BDNivelesDataBase(dataBaseAccess);
                tmp.load(reader);
                this.Add(tmp);
            }
        }

        public override void truncate()
        {
            string QUERY = "truncate table bdniveles";
            truncate(QUERY);
        }


        public void readHijos(string sIdBaseDatos, long idNivelPadre)
        {
            // Returns direct children only, meaning levels in the given base whose IdNivelPadre
            // equals the argument, and no deeper descendants.
            string QUERY = "select * from bdniveles where ";

            QUERY += "IdBaseDatos = '" + Converter.fixString(sIdBaseDatos) + "' and ";
            QUERY += "IdNivelPadre = " + NumberUtil.toString(idNivelPadre);

            read(QUERY);
        }
            
        public void readPadresDescompuesto(string idBaseDatos, long idDescompuesto)
        {
            // Joins the link table to BDNIVELES on base and level, keeping the link rows for the
            // given base and IdDescompuesto. Only BDNIVELES columns are selected, so load can read
            // them, and an IdDescompuesto linked to two levels yields two elements.
            string QUERY = "select BDNIVELES.* from BDNIVELESDESCOMPUESTOS join BDNIVELES on ";

            QUERY += "BDNIVELESDESCOMPUESTOS.IDBASEDATOS = '" + Converter.fixString(idBaseDatos) + "' and ";
            QUERY += "BDNIVELESDESCOMPUESTOS.IDDESCOMPUESTO = " + NumberUtil.toString(idDescompuesto) + " ";
            QUERY += "and BDNIVELESDESCOMPUESTOS.IDBASEDATOS = BDNIVELES.IDBASEDATOS ";
            QUERY += "and BDNIVELESDESCOMPUESTOS.IDNIVEL = BDNIVELES.IDNIVEL";

            read(QUERY, false);
        }

        internal void readPadresUnitario(string idBaseDatos, long idUnitario)
        {
            string QUERY = "select BDNIVELES.* from BDNIVELESUNITARIOS join BDNIVELES on ";
            
            // The base is filtered on BDNIVELES instead of the link table, which gives the same
            // rows because the join also requires both IdBaseDatos columns to be equal.
            QUERY += "BDNIVELES.IDBASEDATOS = '" + Converter.fixString(idBaseDatos)+"' ";
            QUERY += "and BDNIVELESUNITARIOS.IDUNITARIO = " + NumberUtil.toString(idUnitario) + " ";
            QUERY += "and BDNIVELESUNITARIOS.IDBASEDATOS = BDNIVELES.IDBASEDATOS ";
            QUERY += "and BDNIVELESUNITARIOS.IDNIVEL = BDNIVELES.IDNIVEL";

            read(QUERY, false);
        }

        public void deleteByBaseDatos(string sIdBaseDatos)
        {
            string QUERY = "delete from bdniveles where IdBaseDatos='" + Converter.fixString(sIdBaseDatos) + "'";
            delete(QUERY);
        }
    }
}
