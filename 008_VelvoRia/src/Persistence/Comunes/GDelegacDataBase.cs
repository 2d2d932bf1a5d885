/*
 * Holds one gdelegac row and builds SQL text to read, check, insert, update and delete it, plus
 * two extra lookups. Field names differ from the column names they map to: sEmpCod maps to EMIBCOD
 * and dDelCod to DELCOD, for example, and load, write and update must stay consistent on this. The
 * key is the company code plus DELCOD, which getWhereCondition supplies to read, exists, update
 * and delete. getNextDelCod returns one above a company's current maximum DELCOD, and readDefault
 * loads that company's row with DELTIP 'D'.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Comunes
{
    public class GDelegacDataBase : GenericDataBaseElement
    {

	// Campos persistentes.
	private string sEmpCod;
	/// <summary>
	/// The numeric part of the key; it is compared and written unquoted, unlike the quoted company
	/// code.
	/// </summary>
	private int dDelCod;
	private string sDescripcion;
	private string sDireccion;
	private long dCodPos;
	private string sTipo;
	private string sAlmacen;
	private long dAlvaVenta;
	private long dAlvaCompra;
	private long dRecargo;

	public GDelegacDataBase(DataBaseAccess dataBaseAccess)
	    : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Recupera un registro de la tabla GDELEGAC.
        /// </summary>
        /// <returns>Falso si el registro a recuperar no existe.</returns>
        public bool read()
        {
            string sql = "select * from gdelegac where " + getWhereCondition();
            return read(sql);
        }


        /// <summary>
        /// Comprueba si existe un registro a recuperar de la tabla GDELEGAC.
        /// </summary>
        public bool exists()
        {
            string sql = "select * from gdelegac where " + getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// Carga los campos recuperados de la tabla GDELEGAC en la instancia.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
		// The reader must already sit on a row. Four columns are read as 64-bit integers with
		// GetInt64 and DELCOD as a 32-bit one.
		sEmpCod = reader.GetString("EMIBCOD");
		dDelCod = reader.GetInt32("DELCOD");
		sDescripcion = reader.GetString("DELDES");
		sDireccion = reader.GetString("DELDIR");
		dCodPos = reader.GetInt64("DELCPC");
		sTipo = reader.GetString("DELTIP");
		sAlmacen = reader.GetString("DELALM");
		dAlvaVenta = reader.GetInt64("DELCONAV");
		dAlvaCompra = reader.GetInt64("DELCONAC");
		dRecargo = reader.GetInt64("DELREC");
        }

        /// <summary>
        /// Starts at 1 and keeps that value if the query yields no row; otherwise it returns the
        /// company's maximum DELCOD plus one, so existing codes 1, 2 and 5 give 6.
        /// </summary>
        public int getNextDelCod(string codEmpresa)
        {
            NotNullDataReader reader = null;
            int delCod = 1;
            try
            {
                string sql = "select MAX(DelCod) as MaxDelCod from gdelegac where EmibCod = '" + Converter.fixString(codEmpresa) + "'";
                // The reader comes straight from dataBaseAccess rather than through the base read
                // helpers, so this method has to close it itself in finally.
                reader = dataBaseAccess.executeQuery(sql);
                if (reader.Read())
                {
                    delCod = reader.GetInt32("MaxDelCod") + 1;
                }
            }
            catch (Exception e)
            {
                // Any failure, including in Read or GetInt32, is rethrown as a
                // PersistenceException tagged with the class and method name, with the original
                // exception kept as the inner exception.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getNextDelCod> : " + e.Message, e);
            }
            finally
            {
                // reader is still null if executeQuery threw, so Close is only called on a reader
                // that was actually opened.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return delCod;
        }
        /// <summary>
        /// Almacena un registro en la tabla GDELEGAC.
        /// </summary>
        public override void write()
        {
		// The values follow the column order EMIBCOD through DELREC; strings are quoted after
		// Converter.fixString, and numbers go unquoted through NumberUtil.toString.
		string sql = "insert into gdelegac(" 
		+ "EMIBCOD,DELCOD,DELDES,DELDIR,DELCPC,DELTIP,DELALM,DELCONAV"
		+ ",DELCONAC,DELREC"
		+ ") values ("		
		+ "'"+Converter.fixString(sEmpCod)+"'"
		+ ","+NumberUtil.toString(dDelCod)+""
		+ ",'"+Converter.fixString(sDescripcion)+"'"
		+ ",'"+Converter.fixString(sDireccion)+"'"
		+ ","+NumberUtil.toString(dCodPos)+""
		+ ",'"+Converter.fixString(sTipo)+"'"
		+ ",'"+Converter.fixString(sAlmacen)+"'"
		+ ","+NumberUtil.toString(dAlvaVenta)+""
		+ ","+NumberUtil.toString(dAlvaCompra)+""
		+ ","+NumberUtil.toString(dRecargo)+""
		+ ")";
            write(sql);
        }

        /// <summary>
        /// Modifica un registro en la tabla GDELEGAC.
        /// </summary>
        public override void update()
        {
            // EMIBCOD and DELCOD are rewritten in SET, but the WHERE part comes from the same
            // fields, so changing the key through the setters makes this target a different row.
            string sql = "update gdelegac set"
	    + " EMIBCOD = '"+Converter.fixString(sEmpCod)+"'"
	    + ", DELCOD = "+NumberUtil.toString(dDelCod)+""
	    + ", DELDES = '"+Converter.fixString(sDescripcion)+"'"
	    + ", DELDIR = '"+Converter.fixString(sDireccion)+"'"
	    + ", DELCPC = "+NumberUtil.toString(dCodPos)+""
	    + ", DELTIP = '"+Converter.fixString(sTipo)+"'"
	    + ", DELALM = '"+Converter.fixString(sAlmacen)+"'"
	    + ", DELCONAV = "+NumberUtil.toString(dAlvaVenta)+""
	    + ", DELCONAC = "+NumberUtil.toString(dAlvaCompra)+""
	    + ", DELREC = "+NumberUtil.toString(dRecargo)+""
	    + " where "	    
	    + getWhereCondition();
            update(sql);
        }

        /// <summary>
        /// Elimina un registro en la tabla GDELEGAC.
        /// </summary>
        public override void delete()
        {
            string sql = "delete from gdelegac where " + getWhereCondition();
            delete(sql);
        }
        /// <summary>
        /// Devuelve la clausula WHERE para el registro a recuperar de GDELEGAC.
        /// </summary>
        public string getWhereCondition()
        {
            // e.g. company code 01 with dDelCod 3 gives EMIBCOD = '01' and DELCOD = 3, with the
            // company code first passed through Converter.fixString.
            string where = "EMIBCOD = '" + Converter.fixString(sEmpCod) + "'"
            + " and DELCOD = " + NumberUtil.toString(dDelCod);
            return where;
        }

        // Métodos setters para los campos persistentes.
	public void setsEmpCod(string sEmpCod)
	{
	    this.sEmpCod = sEmpCod;
	}

	public void setdDelCod(int dDelCod)
	{
	    this.dDelCod = dDelCod;
	}

	public void setsDescripcion(string sDescripcion)
	{
	    this.sDescripcion = sDescripcion;
	}

	public void setsDireccion(string sDireccion)
	{
	    this.sDireccion = sDireccion;
	}

	public void setdCodPos(long dCodPos)
	{
	    this.dCodPos = dCodPos;
	}

	public void setsTipo(string sTipo)
	{
	    this.sTipo = sTipo;
	}

	public void setsAlmacen(string sAlmacen)
	{
	    this.sAlmacen = sAlmacen;
	}

	public void setdAlvaVenta(long dAlvaVenta)
	{
	    this.dAlvaVenta = dAlvaVenta;
	}

	public void setdAlvaCompra(long dAlvaCompra)
	{
	    this.dAlvaCompra = dAlvaCompra;
	}

	public void setdRecargo(long dRecargo)
	{
	    this.dRecargo = dRecargo;
	}

        // Métodos getters para los campos persistentes.
        public string getsEmpCod()
	{
	    return(sEmpCod);
	}

	public int getdDelCod()
	{
	    return(dDelCod);
	}

	public string getsDescripcion()
	{
	    return(sDescripcion);
	}

	public string getsDireccion()
	{
	    return(sDireccion);
	}

	public long getdCodPos()
	{
	    return(dCodPos);
	}

	public string getsTipo()
	{
	    return(sTipo);
	}

	public string getsAlmacen()
	{
	    return(sAlmacen);
	}

	public long getdAlvaVenta()
	{
	    return(dAlvaVenta);
	}

	public long getdAlvaCompra()
	{
	    return(dAlvaCompra);
	}

    	public long getdRecargo()
	{
	    return(dRecargo);
	}

    /// <summary>
    /// Recupera la delegación por defecto (DELTIP = 'D') de la empresa de la instancia.
    /// </summary>
    /// <returns>Falso si el registro a recuperar no existe.</returns>
    public bool readDefault()
    {
        // Only sEmpCod needs to be set, because dDelCod is not part of the condition; a successful
        // read replaces all the fields with the row found.
        string sql = "select * from gdelegac where " +
            "EMIBCOD = '" + Converter.fixString(sEmpCod) + "'" +
            " and DELTIP = 'D'";
        return  read(sql);
    }
}
}
