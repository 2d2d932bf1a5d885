using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// Representa un asistente de la tabla unitfam1
    /// </summary>
    public class Unitfam1DataBase : GenericDataBaseElement
    {
        /// <summary>
        /// A subfamily is keyed by FamUniCod together with FamSUniCod, so the same subfamily code
        /// may appear under different families.
        /// </summary>
        private string FamUniCod;
        private string FamSUniCod;
        private string FamSUniDes;

        /// <summary>
        /// Crea un asistente de la tabla unitfam1
        /// </summary>
        /// <param name="dataBaseAccess">DataBaseAccess con la que crear el asistente</param>
        public Unitfam1DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Realiza una consulta de la tabla unitfam1.
        /// </summary>
        /// <returns>True obtenido los datos correctamente.</returns>
        public bool read()
        {
            // Both key fields must be set before reading, since the where clause uses both.
            string sSql = "select * from unitfam1 where " + getWhereCondition();
            return read(sSql);
        }

        /// <summary>
        /// Comprueba si existe un codigo de entidad con estos datos.
        /// </summary>
        public bool exists()
        {
            string sSql = "select * from unitfam1 where " + getWhereCondition();
            return exists(sSql);
        }

        /// <summary>
        /// Carga la entidad <c>Unitfam1</c>.
        /// </summary>
        /// <param name="reader">Lector de datos.</param>
        internal override void load(NotNullDataReader reader)
        {
            // The column names must stay in step with write and update.
            FamUniCod = reader.GetString("FamUniCod");
            FamSUniCod = reader.GetString("FamSUniCod");
            FamSUniDes = reader.GetString("FamSUniDes");
        }
     
        /// <summary>
        /// Guarda en la tabla unitfam1 la entidad.
        /// </summary>
        public override void write()
        {
            // The column and value lists are matched by position.
            string sSql = "insert into unitfam1(FamUniCod,FamSUniCod,FamSUniDes) values ('" + Converter.fixString(FamUniCod) + "','" + Converter.fixString(FamSUniCod) + "','" + Converter.fixString(FamSUniDes) + "')";
            write(sSql);
        }

        /// <summary>
        /// Actualiza  en la tabla unitfam1 la entidad.
        /// </summary>
        public override void update()
        {
            // Both key columns are rewritten, but the where clause uses the current field values.
            // Changing either key with a setter makes update target the row holding the new key.
            string sSql = "update unitfam1 set FamUniCod = '" + Converter.fixString(FamUniCod) + "', FamSUniCod = '" + Converter.fixString(FamSUniCod) + "', FamSUniDes = '" + Converter.fixString(FamSUniDes) + "' where " + getWhereCondition();
            update(sSql);
        }

        /// <summary>
        /// Borra en la tabla unitfam1 la entidad.
        /// </summary>
        public override void delete()
        {
            // Removes only the single family and subfamily pair.
            string sSql = "delete from unitfam1 where " + getWhereCondition();
            delete(sSql);
        }


        /// <summary>
        /// Bloquea el registro.
        /// </summary>
        public bool Lock()
        {
            // The lock fails immediately if another session holds the row, and lasts until the
            // transaction ends.
            string sSql = "select * from unitfam1 where " + getWhereCondition() + " for update nowait";
            return read(sSql);
        }



        /// <summary>
        /// Obtiene la condicion with para formar la sentencia.
        /// </summary>
        /// <returns>condicion con parametros.</returns>
        public string getWhereCondition()
        {
            // Both parts are required. With only FamUniCod, update and delete would affect every
            // subfamily of the family.
            string sSql = "FamUniCod = '" + Converter.fixString(FamUniCod) + "' and FamSUniCod = '" + Converter.fixString(FamSUniCod) + "'";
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
        /// Fija el valor de la subfamilia.
        /// </summary>
        public void setFamSUniCod(string FamSUniCod)
        {
            this.FamSUniCod = FamSUniCod;
        }
        
        ///<summary>
        /// Fija el valor de la descripción.
        /// </summary>
        public void setFamSUniDes(string FamSUniDes)
        {
            this.FamSUniDes = FamSUniDes;
        }
        
        ///<summary>
        /// Obtiene el valor de la familia.
        /// </summary>
        public string getFamUniCod()
        {
            return FamUniCod;
        }

        ///<summary>
        /// Obtiene el valor de la subfamilia.
        /// </summary>
        public string getFamSUniCod()
        {
            return FamSUniCod;
        }

        ///<summary>
        /// Obtiene el valor de la descripción.
        /// </summary>
        public string getFamSUniDes()
        {
            return FamSUniDes;
        }
    }
}
