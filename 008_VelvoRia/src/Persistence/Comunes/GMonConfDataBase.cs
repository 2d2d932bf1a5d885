using VelvoRia.Persistence.Access;
using System;
using System.Linq;
using System.Text;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{
    /// <summary>
    /// Maps one row of GMONCONF, keyed by MonCodO and MonCodD.
    /// </summary>
    public class GMonConfDataBase : GenericDataBaseElement
    {

	// Campos persistentes.
	private String MonCodO;
	private String MonCodD;
	private String MonSigno;

	public GMonConfDataBase(DataBaseAccess dataBaseAccess)
	    : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Recupera un registro de la tabla GMONCONF.
        /// </summary>
        /// <returns>Falso si el registro a recuperar no existe.</returns>
        public bool read()
        {
            string sql = "select * from gmonconf where " + getWhereCondition();
            return read(sql);
        }


        /// <summary>
        /// Comprueba si existe un registro a recuperar de la tabla GMONCONF.
        /// </summary>
        public bool exists()
        {
            string sql = "select * from gmonconf where " + getWhereCondition();
            return exists(sql);
        }


        /// <summary>
        /// True if any row has this code as MonCodD, whatever its MonCodO.
        /// </summary>
        public bool existsByMonedaDestino(String codigo)
        {
            string sql = "select * from gmonconf where " +
                "MonCodD = '" + Converter.fixString(codigo) + "'";
            return exists(sql);
        }
        /// <summary>
        /// True if any row has this code as MonCodO, whatever its MonCodD.
        /// </summary>
        public bool existsByMonedaOrigen(String codigo)
        {
            string sql = "select * from gmonconf where " +
                "MonCodO = '" + Converter.fixString(codigo) + "'";
            return exists(sql);
        }

        /// <summary>
        /// Carga los campos recuperados de la tabla GMONCONF en la instancia.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
		MonCodO = reader.GetString("MonCodO");
		MonCodD = reader.GetString("MonCodD");
		MonSigno = reader.GetString("MonSigno");
        }

        /// <summary>
        /// Almacena un registro en la tabla GMONCONF.
        /// </summary>
        public override void write()
        {
            string sql = "insert into gmonconf(MonCodO,MonCodD,MonSigno) values ("
            + "'" + Converter.fixString(MonCodO) + "'"
            + ",'" + Converter.fixString(MonCodD) + "'"
            + ",'" + Converter.fixString(MonSigno) + "'"
            + ")";
            write(sql);
        }

        /// <summary>
        /// Modifica un registro en la tabla GMONCONF.
        /// </summary>
        public override void update()
        {
            // The key columns are rewritten too, and the where clause uses the same fields, so
            // changing the key before calling matches no row.
            string sql = "update gmonconf set "
            + "MonCodO = '" + Converter.fixString(MonCodO) + "'"
            + ", MonCodD = '" + Converter.fixString(MonCodD) + "'"
            + ", MonSigno = '" + Converter.fixString(MonSigno) + "'"
            + " where "
            + getWhereCondition();
            update(sql);
        }

        /// <summary>
        /// Elimina un registro en la tabla GMONCONF.
        /// </summary>
        public override void delete()
        {
            string sql = "delete from gmonconf where " + getWhereCondition();
            delete(sql);
        }

        /// <summary>
        /// Bloquea un registro cuya clave está en la instancia.
        /// </summary>
        /// <returns>Falso si el registro a bloquear no existe</returns>
        public bool Lock()
        {
            // Locks the row until the transaction ends; with nowait the database raises an error
            // at once if another session holds the lock, instead of waiting.
            String sql = "select * from gmonconf where " + getWhereCondition() + " for update nowait";
            return  read(sql);
        }

        /// <summary>
        /// Devuelve la clausula WHERE para el registro a recuperar de GMONCONF.
        /// </summary>
        public string getWhereCondition()
        {
            string where = "MonCodO = '" + Converter.fixString(MonCodO) + "'"
            + " and MonCodD = '" + Converter.fixString(MonCodD) + "'";
            return where;
        }

        // Métodos setters para los campos persistentes.
        public void setMonCodO(string MonCodO)
	{
	    this.MonCodO = MonCodO;
	}

	public void setMonCodD(string MonCodD)
	{
	    this.MonCodD = MonCodD;
	}

	public void setMonSigno(string MonSigno)
	{
	    this.MonSigno = MonSigno;
	}

        // Métodos getters para los campos persistentes.
        public String getMonCodO()
	{
	    return(MonCodO);
	}

	public String getMonCodD()
	{
	    return(MonCodD);
	}

	public String getMonSigno()
	{
	    return(MonSigno);
	}

    /// <summary>
    /// Counts rows whose MonCodO, MonCodD or MonSigno contain searchText, ignoring case and the
    /// accents listed in translate.
    /// </summary>
    public int count(String monedaDestino, String searchText)
    {
        String sql = "select count(*) as total from gmonconf where ";

        // An empty monedaDestino drops the destination filter and counts across all destinations.
        if (!String.IsNullOrEmpty(monedaDestino))
        {
            sql += "MONCODD='" + Converter.fixString(monedaDestino) + "' and ";
        }

        // The outer parentheses keep the OR conditions under the destination filter; an empty
        // searchText gives '%%' and matches every non-null value.
        sql += " ((translate(upper(MonCodO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
            + " or translate(upper(MonCodD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
            + " or translate(upper(MonSigno),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')))";

        return readInt(sql, "total");
    }
    }
}
