/*
 * Maps one row of the parauxi3 table onto fields and writes it back with insert, update and delete
 * statements. Fields are filled either by the setters or by load from a reader row.
 * getWhereCondition builds the key from ObrCod, TPreCod, ParAuxCod and ParUniCod, and read,
 * exists, update, delete and Lock append that key to their SQL. Lock is meant to be called before
 * update or delete on the same row.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    public class Parauxi3DataBase : GenericDataBaseElement
    {
        #region >> Parámetros

        /// <summary>
        /// ObrCod, TPreCod, ParAuxCod and ParUniCod together form the row key used by
        /// getWhereCondition.
        /// </summary>
        private String ObrCod;
        private String TPreCod;
        private String ParAuxCod;
        private String ParUniCod;
        /// <summary>
        /// The only column outside the key, held as a decimal.
        /// </summary>
        private decimal ParAuxUniU;

        #endregion

        #region >> Constructor

        public Parauxi3DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        #endregion

        #region >> Metodos

        /// <summary>
        /// The four key fields must be set first; ParAuxUniU plays no part in the query.
        /// </summary>
        public Boolean read()
        {
            String strQuery = "select * from parauxi3 where " + getWhereCondition();

            return base.read(strQuery);
        }

        public Boolean exists()
        {
            String strQuery = "select * from parauxi3 where " + getWhereCondition();

            return exists(strQuery);
        }

        internal override void load(NotNullDataReader reader)
        {
            this.ObrCod = reader.GetString("ObrCod");
            this.TPreCod = reader.GetString("TPreCod");
            this.ParAuxCod = reader.GetString("ParAuxCod");
            this.ParUniCod = reader.GetString("ParUniCod");
            // ParAuxUniU is read with GetDecimal, so the column must be numeric.
            this.ParAuxUniU = reader.GetDecimal("ParAuxUniU");
        }

        //Método para insertar en la Base de Datos
        public override void write()
        {
            // The strings are quoted after Converter.fixString, while ParAuxUniU is inserted
            // unquoted through NumberUtil.toString.
            String strQuery = "insert into parauxi3(ObrCod,TPreCod,ParAuxCod,ParUniCod,ParAuxUniU) values ('" + Converter.fixString(this.ObrCod) + "','" + Converter.fixString(this.TPreCod) + "','" + Converter.fixString(this.ParAuxCod) + "','" + Converter.fixString(this.ParUniCod) + "'," + NumberUtil.toString(this.ParAuxUniU) + ")";

            base.write(strQuery);
        }

        public override void update()
        {
            // The where clause is built from the same fields the SET list writes, so the key
            // fields must still hold the row's existing key when update runs. Only ParAuxUniU is
            // changed in effect.
            String strQuery = "update parauxi3 set ObrCod = '" + Converter.fixString(this.ObrCod) + "', TPreCod = '" + Converter.fixString(this.TPreCod) + "', ParAuxCod = '" + Converter.fixString(this.ParAuxCod) + "', ParUniCod = '" + Converter.fixString(this.ParUniCod) + "', ParAuxUniU = " + NumberUtil.toString(this.ParAuxUniU) + " where " + getWhereCondition();

            base.update(strQuery);
        }

        // Método para borrar de la Base de Datos
        public override void delete()
        {
            // Deletes only the row that matches all four key fields.
            String strQuery = "delete from parauxi3 where " + getWhereCondition();

            base.delete(strQuery);
        }

        //Bloquea el registro que luego se debe de actualizar o borrar con update() o delete()
        public Boolean Lock()
        {
            String strQuery = "select * from parauxi3 where " + getWhereCondition() + " for update nowait";

            //nowait hace que te de un error al hacer el select si otro usuario ha bloqueado el registro
            return base.read(strQuery);
        }

        /// <summary>
        /// Obtiene la instrucción utilizada en el where que sirve para identificar una tupla de la tabla de forma univoca
        /// </summary>
        /// <returns>instrucción where</returns>
        public String getWhereCondition()
        {
            String strWhere;

            // All four key parts are strings, so each is quoted, unlike the numeric line key of
            // parauxi1.
            strWhere = "ObrCod = '" + Converter.fixString(this.ObrCod) + "' and TPreCod = '" + Converter.fixString(this.TPreCod) + "' and ParAuxCod = '" + Converter.fixString(this.ParAuxCod) + "' and ParUniCod = '" + Converter.fixString(this.ParUniCod) + "'";

            return strWhere;
        }

        #endregion

        #region >> Getters y setters

        /// <summary>
        /// Setters only assign fields, and nothing reaches the database until write, update or
        /// delete is called.
        /// </summary>
        public void setObrCod(String ObrCod)
        {
            this.ObrCod = ObrCod;
        }

        public void setTPreCod(String TPreCod)
        {
            this.TPreCod = TPreCod;
        }

        public void setParAuxCod(String ParAuxCod)
        {
            this.ParAuxCod = ParAuxCod;
        }

        public void setParUniCod(String ParUniCod)
        {
            this.ParUniCod = ParUniCod;
        }

        public void setParAuxUniU(decimal ParAuxUniU)
        {
            this.ParAuxUniU = ParAuxUniU;
        }

        /// <summary>
        /// Getters return the values last set or loaded, without querying the table.
        /// </summary>
        public String getObrCod()
        {
            return this.ObrCod;
        }

        public String getTPreCod()
        {
            return this.TPreCod;
        }

        public String getParAuxCod()
        {
            return this.ParAuxCod;
        }

        public String getParUniCod()
        {
            return this.ParUniCod;
        }

        public decimal getParAuxUniU()
        {
            return this.ParAuxUniU;
        }

        #endregion
    }
}
