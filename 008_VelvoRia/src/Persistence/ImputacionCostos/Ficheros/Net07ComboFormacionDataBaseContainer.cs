/*
 * Loads lists of net07comboformacion rows. Each read method builds a query and hands it to
 * GenericDataBaseContainer, which calls load back with the reader; load turns each row into a
 * Net07ComboFormacionDataBase and adds it to this collection. Searches on DESCRIPCION ignore case
 * and the accents ÁÉÍÓÚÜ and Ñ.
 */
using System;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;


namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
public class Net07ComboFormacionDataBaseContainer : GenericDataBaseContainer
{

	public Net07ComboFormacionDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
	{

	}

	public override void read()
	{
	    string sqlStatement = "select * from net07comboformacion";
	    read(sqlStatement);
	}

    /// <summary>
    /// Substring search, so "basica" finds "BÁSICA". An empty searchText drops the WHERE clause,
    /// and rows above zero caps the result through DBFormatter.selectTopRows.
    /// </summary>
    public void readByDesc(string searchText, int rows)
    {
        string sqlStatement = "select * from net07comboformacion";
        if (searchText.Length > 0)
            sqlStatement += " where translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        if (rows > 0)
            sqlStatement = DBFormatter.selectTopRows(sqlStatement, rows);
        read(sqlStatement);
    }

    /// <summary>
    /// Each element shares this container's dataBaseAccess and copies the row the loop has just
    /// advanced to.
    /// </summary>
    internal override void load(NotNullDataReader reader)
	{
	    while(reader.Read())
	    {
	        Net07ComboFormacionDataBase dataBaseElement = new Net07ComboFormacionDataBase(dataBaseAccess);
	        
	        dataBaseElement.load(reader);
	        
	        this.Add(dataBaseElement);
	    }//fin while
	}

    public override void truncate()
    {
        string sqlStatement = "truncate table net07comboformacion";
        truncate(sqlStatement);
    }

    /// <summary>
    /// The filter is always present, so an empty searchText becomes '%%', which matches every row
    /// with a non-null DESCRIPCION. Ordering by DESCRIPCION keeps the rows between begin and end
    /// stable from one call to the next.
    /// </summary>
    public void readPagination(string searchText, int begin, int end)
    {
        string sqlStatement = " select ";
        sqlStatement += "    CODIGO, DESCRIPCION from net07comboformacion ";
        sqlStatement += "    where translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        sqlStatement += "    ORDER BY DESCRIPCION ";
        base.readPagination(sqlStatement, begin, end);
    }

}//fin clase

}//fin namespace
