using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// Representa un asistente de la tabla unitfam
    /// </summary>
    public class UnitfamDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// A family row is keyed by FamUniCod alone. Its subfamilies refer to that code in
        /// unitfam1.
        /// </summary>
        private string FamUniCod;
        private string FamUniDes;

        /// <summary>
        /// Crea un asistente de la tabla unitfam
        /// </summary>
        /// <param name="dataBaseAccess">DataBaseAccess con la que crear el asistente</param>
        public UnitfamDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Realiza una consulta de la tabla unitfam.
        /// </summary>
        /// <returns>True obtenido los datos correctamente.</returns>
        public bool read()
        {
            // FamUniCod must be set before reading, since it is the whole where clause.
            string sSql = "select * from unitfam where " + getWhereCondition();
            return read(sSql);
        }

        /// <summary>
        /// Comprueba si existe un codigo de entidad con estos datos.
        /// </summary>
        public bool exists()
        {
            string sSql = "select * from unitfam where " + getWhereCondition();
            return exists(sSql);
        }

        /// <summary>
        /// Carga la entidad <c>Unitfam</c>.
        /// </summary>
        /// <param name="reader">Lector de datos.</param>
        internal override void load(NotNullDataReader reader)
        {
            // The column names must stay in step with write and update.
            FamUniCod = reader.GetString("FamUniCod");
            FamUniDes = reader.GetString("FamUniDes");
        }
     
        /// <summary>
        /// Guarda en la tabla unitfam la entidad.
        /// </summary>
        public override void write()
        {
            // The column and value lists are matched by position.
            string sSql = "insert into unitfam(FamUniCod,FamUniDes) values ('" + Converter.fixString(FamUniCod) + "','" + Converter.fixString(FamUniDes) + "')";
            write(sSql);
        }

        /// <summary>
        /// Actualiza  en la tabla unitfam la entidad.
        /// </summary>
        public override void update()
        {
            // FamUniCod is rewritten with the same value the where clause uses. After
            // setFamUniCod, update targets the row with the new code.
            string sSql = "update unitfam set FamUniCod = '" + Converter.fixString(FamUniCod) + "', FamUniDes = '" + Converter.fixString(FamUniDes) + "' where " + getWhereCondition();
            update(sSql);
        }

        /// <summary>
        /// Borra en la tabla unitfam la entidad.
        /// </summary>
        public override void delete()
        {
            // Removes only this family row. Rows in unitfam1 that use the same code are not
            // touched here.
            string sSql = "delete from unitfam where " + getWhereCondition();
            delete(sSql);
        }


        /// <summary>
        /// Bloquea el registro.
        /// </summary>
        public bool Lock()
        {
            // The lock fails immediately if another session holds the row, and lasts until the
            // transaction ends.
            string sSql = "select * from unitfam where " + getWhereCondition() + " for update nowait";
            return read(sSql);
        }



        /// <summary>
        /// Obtiene la condicion with para formar la sentencia.
        /// </summary>
        /// <returns>condicion con parametros.</returns>
        public string getWhereCondition()
        {
            // read, exists, update, delete and Lock all rely on this single-column key.
            string sSql = "FamUniCod = '" + Converter.fixString(FamUniCod) + "'";
            return sSql;
        }
        
        ///<summary>
        /// Fija el valor de la familia.
        /// </summary>
        public void setFamUniCod(string FamUniCod)
        {
            this.FamUniCod = FamUniCod;
        }
        
        ///<summary>
        /// Fija el valor de la descripción.
        /// </summary>
        public void setFamUniDes(string FamUniDes)
        {
            this.FamUniDes = FamUniDes;
        }
        
        ///<summary>
        /// Obtiene el valor de la familia.
        /// </summary>
        public string getFamUniCod()
        {
            return FamUniCod;
        }

        ///<summary>
        /// Obtiene el valor de la descripción.
        /// </summary>
        public string getFamUniDes()
        {
            return FamUniDes;
        }
    }
}
