/*
 * Maps three tables, vl_costo_descompuestos, vl_venta_descompuestos and zonidesc, onto pairs of
 * classes: a row class that holds one record and a container that loads many. Each row class
 * builds its SQL text by joining its fields, strings through Converter.fixString and numbers
 * through NumberUtil.toString, and passes it to the inherited read, exists, write, update or
 * delete. getWhereCondition is the key filter that read, exists, update, delete and Lock all
 * share, so every key setter must be called before any of them. Containers run a select and, in
 * load, turn each result row into a new row object added to themselves.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
/*
doxid presupuestos_base
*/
/*
doxid vl_costo_descompuestos_base
*/
public class vl_costo_descompuestosDataBase: GenericDataBaseElement
{
	
	/// <summary>
	/// Obra, Presupuesto and Descompuesto together form the key used by getWhereCondition; Costo is
	/// the only column outside it.
	/// </summary>
	private string Obra;
	private string Presupuesto;
	private string Descompuesto;
	private decimal Costo;
	
	public vl_costo_descompuestosDataBase( DataBaseAccess dataBaseAccess ) : base( dataBaseAccess )
	{
	}
	
	/*
	doxid vl_costo_descompuestos_read
	*/
	public bool read()
	{
		// Filters on all three key fields, so the key setters must have been called first; the
		// returned flag is whatever the inherited read reports.
		string sql = "select * from vl_costo_descompuestos where " + getWhereCondition();
		return this.read( sql );
	}
	
	/*
	doxid vl_costo_descompuestos_exists
	*/
	public bool exists()
	{
		string sql = "select * from vl_costo_descompuestos where " + getWhereCondition();
		return this.exists( sql );
	}
	
	/// <summary>
	/// Reads only the current row, by column name; it never advances the reader, so the caller,
	/// such as the container load loop, must have positioned it on a row.
	/// </summary>
	internal override void load( NotNullDataReader reader )
	{
		this.Obra = reader.GetString("Obra");
		this.Presupuesto = reader.GetString("Presupuesto");
		this.Descompuesto = reader.GetString("Descompuesto");
		this.Costo = reader.GetDecimal("Costo");
	}
	
	/*
	doxid vl_costo_descompuestos_write
	*/
	public override void write()
	{
		// Strings are quoted after Converter.fixString, while Costo is written unquoted through
		// NumberUtil.toString, so that text has to form a numeric literal the database accepts.
		string sql = "insert into vl_costo_descompuestos(Obra,Presupuesto,Descompuesto,Costo)"
			+ " values ('" + Converter.fixString(this.Obra) + "','" + Converter.fixString(this.Presupuesto) + "','" + Converter.fixString(this.Descompuesto) + "'," + NumberUtil.toString(this.Costo) + ")";
		this.write( sql );
	}
	
	/*
	doxid vl_costo_descompuestos_update
	*/
	public override void update()
	{
		// The set list and the where clause both come from the current fields, so this only
		// rewrites Costo of the row matching the present key; setting a new key first makes the
		// statement look for a row with that new key instead.
		string sql = "update vl_costo_descompuestos"
			+ " set Obra = '" + Converter.fixString(this.Obra)
			+ "', Presupuesto = '" + Converter.fixString(this.Presupuesto)
			+ "', Descompuesto = '" + Converter.fixString(this.Descompuesto)
			+ "', Costo = " + NumberUtil.toString(this.Costo)+ " where " + this.getWhereCondition();
		this.update( sql );
	}
	
	/*
	doxid vl_costo_descompuestos_delete
	*/
	public override void delete()
	{
		string sql = "delete from vl_costo_descompuestos where " + getWhereCondition();
		this.delete( sql );
	}
	
	/// <summary>
	/// Appending for update nowait asks the database to lock the matching row and fail at once,
	/// rather than wait, when another session already holds it.
	/// </summary>
	public bool Lock()
	{
		string sql = "select * from vl_costo_descompuestos where " + getWhereCondition() + " for update nowait";
		return this.read( sql );
	}
	
	/*
	doxid vl_costo_descompuestos_where
	*/
	public string getWhereCondition()
	{
		// With keys A1, P2 and D3 this yields Obra = 'A1' and Presupuesto = 'P2' and Descompuesto
		// = 'D3', the three tests joined by and.
		string str = "Obra = '" + Converter.fixString(this.Obra) 
			+ "' and Presupuesto = '" + Converter.fixString(this.Presupuesto) 
			+ "' and Descompuesto = '" + Converter.fixString(this.Descompuesto) 
			+ "'";
		return str;
	}
	
	/*
	doxid vl_costo_descompuestos_set_methods
	*/
	public void setObra( string Obra )
	{
		this.Obra = Obra;
	}
	
	public void setPresupuesto( string Presupuesto )
	{
		this.Presupuesto = Presupuesto;
	}
	
	public void setDescompuesto( string Descompuesto )
	{
		this.Descompuesto = Descompuesto;
	}
	
	public void setCosto( decimal Costo )
	{
		this.Costo = Costo;
	}

	/*
	doxid vl_costo_descompuestos_get_methods
	*/
	public string getObra()
	{
		return this.Obra;
	}
	
	public string getPresupuesto()
	{
		return this.Presupuesto;
	}
	
	public string getDescompuesto()
	{
		return this.Descompuesto;
	}
	
	public decimal getCosto()
	{
		return this.Costo;
	}
}

/*
doxid vl_costo_descompuestos_container_base
*/
public class vl_costo_descompuestosDataBaseContainer: GenericDataBaseContainer
{
	
	public vl_costo_descompuestosDataBaseContainer( DataBaseAccess dataBaseAccess ) : base( dataBaseAccess )
	{
	}
	
	/*
	doxid vl_costo_descompuestos_container_read_all
	*/
	public override void read()
	{
		// No filter and no limit, so every row of the table is loaded into the container.
		string sql = "select * from vl_costo_descompuestos";
		this.read( sql );
	}
	
	/*
	doxid vl_costo_descompuestos_container_by_desc
	*/
	public void readByDesc( string searchText, int rows )
	{
		string sql = "select * from vl_costo_descompuestos";
		// searchText must not be null because Length is read; an empty string skips the where
		// clause so every row matches.
		if ( searchText.Length > 0 )
		{
			// Both sides are upper-cased and then stripped of accents by translate, so a search
			// for camion becomes %CAMION% and matches a column holding Camión, which folds to
			// CAMION; the three clauses are joined with or, so a hit in any one column is enough.
			sql += " where translate(upper(Obra),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sql += " or translate(upper(Presupuesto),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sql += " or translate(upper(Descompuesto),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		// Zero or a negative count means no limit; otherwise DBFormatter.selectTopRows rewrites
		// the statement to cap the result at that many rows.
		if ( rows > 0 )
		{
			sql = DBFormatter.selectTopRows( sql, rows );
		}
		this.read( sql );
	}
	
	internal override void load( NotNullDataReader reader )
	{
		// Each reader row gets its own row object sharing this container's dataBaseAccess, added
		// in the order the reader returns the rows.
		while( reader.Read() )
		{
			vl_costo_descompuestosDataBase item = new vl_costo_descompuestosDataBase( this.dataBaseAccess );
			item.load( reader );
			this.Add( item );
		}
	}
	
	/*
	doxid vl_costo_descompuestos_container_truncate
	*/
	public override void truncate()
	{
		// Empties the whole table in the database, not just the rows held in this container.
		string sql = "truncate table vl_costo_descompuestos";
		this.truncate( sql );
	}
}
/*
doxid vl_venta_descompuestos_base
*/
public class vl_venta_descompuestosDataBase: GenericDataBaseElement
{
	
	/// <summary>
	/// Same three-field key as the cost table; Venta is the only column outside it, and this class
	/// repeats the cost row class statement for statement.
	/// </summary>
	private string Obra;
	private string Presupuesto;
	private string Descompuesto;
	private decimal Venta;
	
	public vl_venta_descompuestosDataBase( DataBaseAccess dataBaseAccess ) : base( dataBaseAccess )
	{
	}
	
	/*
	doxid vl_venta_descompuestos_read
	*/
	public bool read()
	{
		string sql = "select * from vl_venta_descompuestos where " + getWhereCondition();
		return this.read( sql );
	}
	
	/*
	doxid vl_venta_descompuestos_exists
	*/
	public bool exists()
	{
		// Uses the same key filter as read.
		string sql = "select * from vl_venta_descompuestos where " + getWhereCondition();
		return this.exists( sql );
	}
	
	internal override void load( NotNullDataReader reader )
	{
		this.Obra = reader.GetString("Obra");
		this.Presupuesto = reader.GetString("Presupuesto");
		this.Descompuesto = reader.GetString("Descompuesto");
		this.Venta = reader.GetDecimal("Venta");
	}
	
	/*
	doxid vl_venta_descompuestos_write
	*/
	public override void write()
	{
		// Venta is written unquoted through NumberUtil.toString; the key strings are quoted.
		string sql = "insert into vl_venta_descompuestos(Obra,Presupuesto,Descompuesto,Venta)"
			+ " values ('" + Converter.fixString(this.Obra) + "','" + Converter.fixString(this.Presupuesto) + "','" + Converter.fixString(this.Descompuesto) + "'," + NumberUtil.toString(this.Venta) + ")";
		this.write( sql );
	}
	
	/*
	doxid vl_venta_descompuestos_update
	*/
	public override void update()
	{
		// As with the cost table, only Venta can really change here, since the where clause is
		// rebuilt from the same key fields that the set list writes.
		string sql = "update vl_venta_descompuestos"
			+ " set Obra = '" + Converter.fixString(this.Obra)
			+ "', Presupuesto = '" + Converter.fixString(this.Presupuesto)
			+ "', Descompuesto = '" + Converter.fixString(this.Descompuesto)
			+ "', Venta = " + NumberUtil.toString(this.Venta)+ " where " + this.getWhereCondition();
		this.update( sql );
	}
	
	/*
	doxid vl_venta_descompuestos_delete
	*/
	public override void delete()
	{
		string sql = "delete from vl_venta_descompuestos where " + getWhereCondition();
		this.delete( sql );
	}
	
	public bool Lock()
	{
		// Requests the row lock without waiting, exactly as the cost class does.
		string sql = "select * from vl_venta_descompuestos where " + getWhereCondition() + " for update nowait";
		return this.read( sql );
	}
	
	/*
	doxid vl_venta_descompuestos_where
	*/
	public string getWhereCondition()
	{
		string str = "Obra = '" + Converter.fixString(this.Obra) 
			+ "' and Presupuesto = '" + Converter.fixString(this.Presupuesto) 
			+ "' and Descompuesto = '" + Converter.fixString(this.Descompuesto) 
			+ "'";
		return str;
	}
	
	/*
	doxid vl_venta_descompuestos_set_methods
	*/
	public void setObra( string Obra )
	{
		this.Obra = Obra;
	}
	
	public void setPresupuesto( string Presupuesto )
	{
		this.Presupuesto = Presupuesto;
	}
	
	public void setDescompuesto( string Descompuesto )
	{
		this.Descompuesto = Descompuesto;
	}
	
	public void setVenta( decimal Venta )
	{
		this.Venta = Venta;
	}

	/*
	doxid vl_venta_descompuestos_get_methods
	*/
	public string getObra()
	{
		return this.Obra;
	}
	
	public string getPresupuesto()
	{
		return this.Presupuesto;
	}
	
	public string getDescompuesto()
	{
		return this.Descompuesto;
	}
	
	public decimal getVenta()
	{
		return this.Venta;
	}
}

/*
doxid vl_venta_descompuestos_container_base
*/
public class vl_venta_descompuestosDataBaseContainer: GenericDataBaseContainer
{
	
	public vl_venta_descompuestosDataBaseContainer( DataBaseAccess dataBaseAccess ) : base( dataBaseAccess )
	{
	}
	
	/*
	doxid vl_venta_descompuestos_container_read_all
	*/
	public override void read()
	{
		string sql = "select * from vl_venta_descompuestos";
		this.read( sql );
	}
	
	/*
	doxid vl_venta_descompuestos_container_by_desc
	*/
	public void readByDesc( string searchText, int rows )
	{
		string sql = "select * from vl_venta_descompuestos";
		if ( searchText.Length > 0 )
		{
			// Same accent-folding, case-blind match as the cost container, applied to the same
			// three columns.
			sql += " where translate(upper(Obra),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sql += " or translate(upper(Presupuesto),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sql += " or translate(upper(Descompuesto),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		// A count of zero or less leaves the query unlimited.
		if ( rows > 0 )
		{
			sql = DBFormatter.selectTopRows( sql, rows );
		}
		this.read( sql );
	}
	
	internal override void load( NotNullDataReader reader )
	{
		while( reader.Read() )
		{
			// One new row object per reader row, each sharing this container's dataBaseAccess.
			vl_venta_descompuestosDataBase item = new vl_venta_descompuestosDataBase( this.dataBaseAccess );
			item.load( reader );
			this.Add( item );
		}
	}
	
	/*
	doxid vl_venta_descompuestos_container_truncate
	*/
	public override void truncate()
	{
		string sql = "truncate table vl_venta_descompuestos";
		this.truncate( sql );
	}
}
/*
doxid zonidesc_base
*/
public class ZoniDescDataBase: GenericDataBaseElement
{
	
	/// <summary>
	/// The first six fields form the key in getWhereCondition; ZONDESPOR is the only column left
	/// out of it, so it is the only value update can change on an existing row.
	/// </summary>
	private string OBRCOD;
	private string TPRECOD;
	private string CAPCOD;
	private int PARDESCON;
	private string PARDESCOD;
	private string ZONDESCOD;
	private decimal ZONDESPOR;
	
	public ZoniDescDataBase( DataBaseAccess dataBaseAccess ) : base( dataBaseAccess )
	{
	}
	
	/*
	doxid zonidesc_read
	*/
	public bool read()
	{
		string sql = "select * from zonidesc where " + getWhereCondition();
		return this.read( sql );
	}
	
	/*
	doxid zonidesc_exists
	*/
	public bool exists()
	{
		string sql = "select * from zonidesc where " + getWhereCondition();
		return this.exists( sql );
	}
	
	internal override void load( NotNullDataReader reader )
	{
		this.OBRCOD = reader.GetString("OBRCOD");
		this.TPRECOD = reader.GetString("TPRECOD");
		this.CAPCOD = reader.GetString("CAPCOD");
		// PARDESCON is the only integer column and is read with GetInt32; the others are strings
		// except the decimal ZONDESPOR.
		this.PARDESCON = reader.GetInt32("PARDESCON");
		this.PARDESCOD = reader.GetString("PARDESCOD");
		this.ZONDESCOD = reader.GetString("ZONDESCOD");
		this.ZONDESPOR = reader.GetDecimal("ZONDESPOR");
	}
	
	/*
	doxid zonidesc_write
	*/
	public override void write()
	{
		// PARDESCON and ZONDESPOR go in unquoted through NumberUtil.toString; the five string
		// columns are quoted after fixString.
		string sql = "insert into zonidesc(OBRCOD,TPRECOD,CAPCOD,PARDESCON,PARDESCOD,ZONDESCOD,ZONDESPOR)"
			+ " values ('" + Converter.fixString(this.OBRCOD) + "','" + Converter.fixString(this.TPRECOD) + "','" + Converter.fixString(this.CAPCOD) + "'," + NumberUtil.toString(this.PARDESCON) + ",'" + Converter.fixString(this.PARDESCOD) + "','" + Converter.fixString(this.ZONDESCOD) + "'," + NumberUtil.toString(this.ZONDESPOR) + ")";
		this.write( sql );
	}
	
	/*
	doxid zonidesc_update
	*/
	public override void update()
	{
		// Rewrites all seven columns, but the where clause uses the six current key fields, so the
		// row found is the one whose key already equals these values.
		string sql = "update zonidesc"
			+ " set OBRCOD = '" + Converter.fixString(this.OBRCOD)
			+ "', TPRECOD = '" + Converter.fixString(this.TPRECOD)
			+ "', CAPCOD = '" + Converter.fixString(this.CAPCOD)
			+ "', PARDESCON = " + NumberUtil.toString(this.PARDESCON)
			+ ", PARDESCOD = '" + Converter.fixString(this.PARDESCOD)
			+ "', ZONDESCOD = '" + Converter.fixString(this.ZONDESCOD)
			+ "', ZONDESPOR = " + NumberUtil.toString(this.ZONDESPOR)+ " where " + this.getWhereCondition();
		this.update( sql );
	}
	
	/*
	doxid zonidesc_delete
	*/
	public override void delete()
	{
		string sql = "delete from zonidesc where " + getWhereCondition();
		this.delete( sql );
	}
	
	public bool Lock()
	{
		// Locks the row matched by the six-field key, failing at once if another session holds it.
		string sql = "select * from zonidesc where " + getWhereCondition() + " for update nowait";
		return this.read( sql );
	}
	
	/*
	doxid zonidesc_where
	*/
	public string getWhereCondition()
	{
		// Joins six tests with and; PARDESCON is compared as an unquoted number while the five
		// string keys are quoted.
		string str = "OBRCOD = '" + Converter.fixString(this.OBRCOD) 
			+ "' and TPRECOD = '" + Converter.fixString(this.TPRECOD) 
			+ "' and CAPCOD = '" + Converter.fixString(this.CAPCOD) 
			+ "' and PARDESCON = " + NumberUtil.toString(this.PARDESCON) 
			+ " and PARDESCOD = '" + Converter.fixString(this.PARDESCOD) 
			+ "' and ZONDESCOD = '" + Converter.fixString(this.ZONDESCOD) 
			+ "'";
		return str;
	}
	
	/*
	doxid zonidesc_set_methods
	*/
	public void setOBRCOD( string OBRCOD )
	{
		this.OBRCOD = OBRCOD;
	}
	
	public void setTPRECOD( string TPRECOD )
	{
		this.TPRECOD = TPRECOD;
	}
	
	public void setCAPCOD( string CAPCOD )
	{
		this.CAPCOD = CAPCOD;
	}
	
	public void setPARDESCON( int PARDESCON )
	{
		this.PARDESCON = PARDESCON;
	}
	
	public void setPARDESCOD( string PARDESCOD )
	{
		this.PARDESCOD = PARDESCOD;
	}
	
	public void setZONDESCOD( string ZONDESCOD )
	{
		this.ZONDESCOD = ZONDESCOD;
	}
	
	public void setZONDESPOR( decimal ZONDESPOR )
	{
		this.ZONDESPOR = ZONDESPOR;
	}

	/*
	doxid zonidesc_get_methods
	*/
	public string getOBRCOD()
	{
		return this.OBRCOD;
	}
	
	public string getTPRECOD()
	{
		return this.TPRECOD;
	}
	
	public string getCAPCOD()
	{
		return this.CAPCOD;
	}
	
	public int getPARDESCON()
	{
		return this.PARDESCON;
	}
	
	public string getPARDESCOD()
	{
		return this.PARDESCOD;
	}
	
	public string getZONDESCOD()
	{
		return this.ZONDESCOD;
	}
	
	public decimal getZONDESPOR()
	{
		return this.ZONDESPOR;
	}
}

/*
doxid zonidesc_container_base
*/
public class ZoniDescDataBaseContainer: GenericDataBaseContainer
{
	
	public ZoniDescDataBaseContainer( DataBaseAccess dataBaseAccess ) : base( dataBaseAccess )
	{
	}
	
	/*
	doxid zonidesc_container_read_all
	*/
	public override void read()
	{
		string sql = "select * from zonidesc";
		this.read( sql );
	}
	
	/*
	doxid zonidesc_container_by_desc
	*/
	public void readByDesc( string searchText, int rows )
	{
		string sql = "select * from zonidesc";
		if ( searchText.Length > 0 )
		{
			// Only the five string columns are searched; PARDESCON and ZONDESPOR take no part in
			// the text match.
			sql += " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sql += " or translate(upper(TPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sql += " or translate(upper(CAPCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sql += " or translate(upper(PARDESCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			sql += " or translate(upper(ZONDESCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		}
		if ( rows > 0 )
		{
			// rows above zero caps the result through DBFormatter.selectTopRows.
			sql = DBFormatter.selectTopRows( sql, rows );
		}
		this.read( sql );
	}
	
	internal override void load( NotNullDataReader reader )
	{
		while( reader.Read() )
		{
			// Builds one row object per reader row, in reader order.
			ZoniDescDataBase item = new ZoniDescDataBase( this.dataBaseAccess );
			item.load( reader );
			this.Add( item );
		}
	}
	
	/*
	doxid zonidesc_container_truncate
	*/
	public override void truncate()
	{
		// Removes every row of zonidesc, whatever this container currently holds.
		string sql = "truncate table zonidesc";
		this.truncate( sql );
	}
}
}
