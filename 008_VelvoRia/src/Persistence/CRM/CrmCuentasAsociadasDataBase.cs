using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
    /// Este archivo ha sido generado por el Orathor, basado en la entidad P.CrmCuentasAsociadas
    /// Esto es peligroso, modificar este fichero cada vez que ejecutamos el Orathor
    /// sobreescribe todo el código incluido lo que hubiera manualmente
    public class CrmCuentasAsociadasDataBase : GenericDataBaseElement
    {
		// Tabla en mapeada: CRMCUENTASASOCIADAS

        /// <summary>
        /// Mapeo de base de datos en el campo IDCUENTA
        /// Este campo es de tipo clave primaria
        /// </summary> 
        public long IDCUENTA { get; set; }

        /// <summary>
        /// Mapeo de base de datos en el campo IDCUENTAASOCIADA
        /// Este campo es de tipo clave primaria
        /// </summary> 
        public long IDCUENTAASOCIADA { get; set; }

        /// <summary>
        /// Mapeo de base de datos en el campo IDCUENTATIPO
        /// </summary> 
        public long IDCUENTATIPO { get; set; }

        /// <summary>
        /// Mapeo de base de datos en el campo COMENTARIO
        /// </summary> 
        public string COMENTARIO { get; set; }

        public CrmCuentasAsociadasDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Este método lee la tabla en función de los campos marcados como clave primaria
        /// </summary> 
        public bool read()
        {
            // Mapeamos la clave primaria de la tabla
            var stmt = "select * from CRMCUENTASASOCIADAS where " + getWhereCondition();
            return read(stmt);
        }

        /// <summary>
        /// Este método solo comprueba la existencia del objeto en la tabla
        /// </summary>
        public bool exists()
        {
            var stmt = "select * from CRMCUENTASASOCIADAS where " + getWhereCondition();
            return exists(stmt);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Column names here must match the columns returned by the select statements above.
            IDCUENTA = reader.GetInt64("IDCUENTA");
            IDCUENTAASOCIADA = reader.GetInt64("IDCUENTAASOCIADA");
            IDCUENTATIPO = reader.GetInt64("IDCUENTATIPO");
            COMENTARIO = reader.GetString("COMENTARIO");
        }

        public override void write()
        {
            // COMENTARIO goes through Converter.fixString before it is embedded in the SQL text.
            var stmt = "insert into CRMCUENTASASOCIADAS (IDCUENTA,IDCUENTAASOCIADA,IDCUENTATIPO,COMENTARIO) values (" + NumberUtil.toString(IDCUENTA) + ",'" + NumberUtil.toString(IDCUENTAASOCIADA) + "','" + NumberUtil.toString(IDCUENTATIPO) + "','" + Converter.fixString(COMENTARIO) + "')";
            write(stmt);
        }

        public override void update()
        {
            // The key columns are rewritten with the same values the where clause matches on, so
            // this never moves a row to a new key.
            var stmt = "update CRMCUENTASASOCIADAS set IDCUENTA = " + NumberUtil.toString(IDCUENTA) + ", IDCUENTAASOCIADA = '" + NumberUtil.toString(IDCUENTAASOCIADA) + "', IDCUENTATIPO = '" + NumberUtil.toString(IDCUENTATIPO) + "', COMENTARIO = '" + Converter.fixString(COMENTARIO) + "' where " + getWhereCondition();
            update(stmt);
        }

        public override void delete()
        {
            var stmt = "delete from CRMCUENTASASOCIADAS where " + getWhereCondition();
            delete(stmt);
        }
        public void deleteByIdCuenta(long idCuenta)
        {
            // Removes every association of the account whatever its IDCUENTAASOCIADA, and ignores
            // this instance's own key fields.
            var stmt = "delete from CRMCUENTASASOCIADAS where IDCUENTA = " + NumberUtil.toString(idCuenta);
            delete(stmt);
        }
        /// <summary>
        /// Bloquea la fila sin pasarla a memoria
        /// Devuelve falso si esta bloqueada
        /// </summary>
        public bool Lock()
        {
            // With "for update nowait" the database fails at once instead of waiting when another
            // transaction holds the row, and the lock lasts until the current transaction ends.
            var stmt = "select * from CRMCUENTASASOCIADAS where " + getWhereCondition() + " for update nowait";
            return read(stmt);
        }

        public string getWhereCondition()
        {
            // Both key columns must be set before read, exists, update, delete or Lock, because
            // all of them build their filter from this pair.
            string stmt = " IDCUENTA = " + NumberUtil.toString(IDCUENTA) + " AND IDCUENTAASOCIADA = " + NumberUtil.toString(IDCUENTAASOCIADA) ;
            return stmt;
        }
    }
}
