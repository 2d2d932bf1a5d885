/*
 * Loads lists of net07combositfamiliar rows into Net07ComboSitFamiliarDataBase elements. The read
 * methods build the query, the inherited read runs it, and load walks the reader adding one
 * element per row. Text searches ignore case and the accents ÁÉÍÓÚÜ and Ñ.
 */
using System;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;


namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
public class Net07ComboSitFamiliarDataBaseContainer : GenericDataBaseContainer
{

	public Net07ComboSitFamiliarDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
	{

	}

	public override void read()
	{
	    string sqlStatement = "select * from net07combositfamiliar";
	    read(sqlStatement);
	}

    /// <summary>
    /// Substring match on DESCRIPCION, so "viudo" finds "VIUDO/A". Empty text means no WHERE, and a
    /// positive rows limits the result via DBFormatter.selectTopRows.
    /// </summary>
    public void readByDesc(string searchText, int rows)
    {
        string sqlStatement = "select * from net07combositfamiliar";
        if (searchText.Length > 0)
            sqlStatement += " where translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        if (rows > 0)
            sqlStatement = DBFormatter.selectTopRows(sqlStatement, rows);
        read(sqlStatement);
    }

    /// <summary>
    /// New elements reuse this container's dataBaseAccess and read the row the loop is positioned
    /// on.
    /// </summary>
    internal override void load(NotNullDataReader reader)
	{
	    while(reader.Read())
	    {
	        Net07ComboSitFamiliarDataBase dataBaseElement = new Net07ComboSitFamiliarDataBase(dataBaseAccess);
	        
	        dataBaseElement.load(reader);
	        
	        this.Add(dataBaseElement);
	    }//fin while
	}

public override void truncate()
{
string sqlStatement = "truncate table net07combositfamiliar";
truncate(sqlStatement);
}

/// <summary>
/// Always filtered, so empty text gives '%%' and returns every row with a DESCRIPCION. The ORDER BY
/// gives base.readPagination a fixed order to cut pages from.
/// </summary>
public void readPagination(string searchText, int begin, int end)
{
string sqlStatement = " select CODIGO, DESCRIPCION from net07combositfamiliar ";
sqlStatement += "    where translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
sqlStatement += "    ORDER BY DESCRIPCION ";
base.readPagination(sqlStatement, begin, end);
}

}//fin clase

}//fin namespace
