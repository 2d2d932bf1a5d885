/*
 * Maps one usersgrol row, a pairing of SG_UserCod with SG_RolCod plus its SG_Predeterminado value,
 * to fields and back into insert, update, delete and lookup SQL for the inherited helpers.
 * getWhereCondition supplies the key for read, exists, update, delete and Lock, so both codes must
 * be set before any of these is called.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.Seguridad
{
    public class UserSgRolDataBase : GenericDataBaseElement
    {
        private System.String SG_UserCod;
        private System.String SG_RolCod;
        private System.String SG_Predeterminado;

        public UserSgRolDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        
        public Boolean read()
        {
            String sql = "select * from usersgrol where " + getWhereCondition();

            return read(sql);
        }

        public Boolean exists()
        {
            String sql = "select * from usersgrol where " + getWhereCondition();

            return exists(sql);
        }

        /// <summary>
        /// Columns are read by name, so any extra columns in a joined result, such as the SEGROLES
        /// columns the container's filter queries return, are ignored.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.SG_UserCod = reader.GetString("SG_UserCod");

            this.SG_RolCod = reader.GetString("SG_RolCod");

            this.SG_Predeterminado = reader.GetString("SG_Predeterminado");

        }

        public override void write()
        {
            String sql = "insert into usersgrol(SG_UserCod,SG_RolCod,SG_Predeterminado) values ('" + Converter.fixString(SG_UserCod) + "','" + Converter.fixString(SG_RolCod) + "','" + Converter.fixString(SG_Predeterminado) + "')";

            write(sql);
        }

        /// <summary>
        /// The WHERE comes from the current fields, so changing SG_UserCod or SG_RolCod before
        /// update makes it look for the new pair; only SG_Predeterminado is changed on a row that
        /// is found.
        /// </summary>
        public override void update()
        {
            String sql = "update usersgrol set SG_UserCod = '" + Converter.fixString(SG_UserCod) + "', SG_RolCod = '" + Converter.fixString(SG_RolCod) + "', SG_Predeterminado = '" + Converter.fixString(SG_Predeterminado) + "' where " + getWhereCondition();

            update(sql);
        }

        public override void delete()
        {
            String sql = "delete from usersgrol where " + getWhereCondition();

            delete(sql);
        }

        /// <summary>
        /// for update nowait locks the matching row for the current transaction and fails at once,
        /// instead of waiting, when another session holds it; the Boolean comes from read.
        /// </summary>
        public Boolean Lock()
        {
            String sql = "select * from usersgrol where " + getWhereCondition() + " for update nowait";

            return read(sql);
        }

        public String getWhereCondition()
        {
            String sql = "SG_UserCod = '" + Converter.fixString(SG_UserCod) + "' and SG_RolCod = '" + Converter.fixString(SG_RolCod) + "'";

            return sql;
        }

        public void setSG_UserCod(System.String SG_UserCod)
        {
            this.SG_UserCod = SG_UserCod;
        }

        public void setSG_RolCod(System.String SG_RolCod)
        {
            this.SG_RolCod = SG_RolCod;
        }

        public void setSG_Predeterminado(System.String SG_Predeterminado)
        {
            this.SG_Predeterminado = SG_Predeterminado;
        }


        public System.String getSG_UserCod()
        {
            return SG_UserCod;
        }

        public System.String getSG_RolCod()
        {
            return SG_RolCod;
        }

        public System.String getSG_Predeterminado()
        {
            return SG_Predeterminado;
        }
        /*This function returns the description of a code. */
        public String getSG_RolDesc()
        {
            // Only the role code is used. The join needs at least one usersgrol row holding that
            // code, and the first row's SG_DENOMINACION is returned, or an empty string when there
            // is none. The reader is closed in finally even when a failure is rethrown as
            // PersistenceException.
            String sql = "select segroles.SG_DENOMINACION from usersgrol, segroles " +
                            " where usersgrol.SG_ROLCOD = '" + Converter.fixString(this.SG_RolCod) + "' " +
                            " and usersgrol.SG_ROLCOD = segroles.SG_CODIGO";

            NotNullDataReader reader = null;
            String SG_Descripcion = "";

            try
            {
                reader = dataBaseAccess.executeQuery(sql);
                if (reader.Read())
                {
                    SG_Descripcion = reader.GetString("SG_DENOMINACION");
                }
                return SG_Descripcion;
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<read> : " + e.Message, e);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        public Boolean existsAsociacionRol()
        {
            // Ignores SG_UserCod: the result is true when any user is linked to this role code.
            String sql = "select * from usersgrol where SG_RolCod = '" + Converter.fixString(this.SG_RolCod) + "'";
            return exists(sql);
        }


    }
}
