/*
 * Maps one row of the parauxi1 table onto fields and writes it back with insert, update and delete
 * statements. Callers fill the fields either through the setters or through load from a reader
 * row. getWhereCondition then builds the row key from ObrCod, TPreCod, ParAuxCod and ParAuxLNum,
 * and read, exists, update, delete and Lock all append that key to their SQL. Lock is meant to be
 * called before update or delete on the same row.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    public class Parauxi1DataBase : GenericDataBaseElement
    {
        #region >> Parámetros

        /// <summary>
        /// ObrCod, TPreCod, ParAuxCod and ParAuxLNum together form the row key used by
        /// getWhereCondition.
        /// </summary>
        private String ObrCod;
        private String TPreCod;
        private String ParAuxCod;
        private int ParAuxLNum;
        /// <summary>
        /// The only column outside the key.
        /// </summary>
        private String ParAuxLDes;

        #endregion

        #region >> Constructor

        public Parauxi1DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        #endregion

        #region >> Metodos

        /// <summary>
        /// The four key fields must be set first; ParAuxLDes plays no part in the query.
        /// </summary>
        public Boolean read()
        {
            String strQuery = "select * from parauxi1 where " + getWhereCondition();

            return base.read(strQuery);
        }

        public Boolean exists()
        {
            String strQuery = "select * from parauxi1 where " + getWhereCondition();

            return exists(strQuery);
        }

        /// <summary>
        /// Column names must match those of parauxi1, and ParAuxLNum is read as a 32-bit integer.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.ObrCod = reader.GetString("ObrCod");
            this.TPreCod = reader.GetString("TPreCod");
            this.ParAuxCod = reader.GetString("ParAuxCod");
            this.ParAuxLNum = reader.GetInt32("ParAuxLNum");
            this.ParAuxLDes = reader.GetString("ParAuxLDes");
        }

        //Método para insertar en la Base de Datos
        public override void write()
        {
            // String values are passed through Converter.fixString and quoted, while ParAuxLNum is
            // inserted unquoted through NumberUtil.toString.
            String strQuery = "insert into parauxi1(ObrCod,TPreCod,ParAuxCod,ParAuxLNum,ParAuxLDes) values ('" + Converter.fixString(this.ObrCod) + "','" + Converter.fixString(this.TPreCod) + "','" + Converter.fixString(this.ParAuxCod) + "'," + NumberUtil.toString(this.ParAuxLNum) + ",'" + Converter.fixString(this.ParAuxLDes) + "')";

            base.write(strQuery);
        }

        public override void update()
        {
            // The SET list and the where clause both use the current field values, so the key
            // fields must still hold the row's existing key. If a key setter is called before
            // update, the where clause searches for the new key instead. In effect only ParAuxLDes
            // is changed.
            String strQuery = "update parauxi1 set ObrCod = '" + Converter.fixString(this.ObrCod) + "', TPreCod = '" + Converter.fixString(this.TPreCod) + "', ParAuxCod = '" + Converter.fixString(this.ParAuxCod) + "', ParAuxLNum = " + NumberUtil.toString(this.ParAuxLNum) + ", ParAuxLDes = '" + Converter.fixString(this.ParAuxLDes) + "' where " + getWhereCondition();

            base.update(strQuery);
        }

        // Método para borrar de la Base de Datos
        public override void delete()
        {
            // Deletes only the row that matches all four key fields.
            String strQuery = "delete from parauxi1 where " + getWhereCondition();

            base.delete(strQuery);
        }

        //Bloquea el registro que luego se debe de actualizar o borrar con update() o delete()
        public Boolean Lock()
        {
            String strQuery = "select * from parauxi1 where " + getWhereCondition() + " for update nowait";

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

            // Yields a clause of the form ObrCod = '..' and TPreCod = '..' and ParAuxCod = '..'
            // and ParAuxLNum = n, with the number unquoted.
            strWhere = "ObrCod = '" + Converter.fixString(this.ObrCod) + "' and TPreCod = '" + Converter.fixString(this.TPreCod) + "' and ParAuxCod = '" + Converter.fixString(this.ParAuxCod) + "' and ParAuxLNum = " + NumberUtil.toString(this.ParAuxLNum);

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

        public void setParAuxLNum(int ParAuxLNum)
        {
            this.ParAuxLNum = ParAuxLNum;
        }

        public void setParAuxLDes(String ParAuxLDes)
        {
            this.ParAuxLDes = ParAuxLDes;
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

        public int getParAuxLNum()
        {
            return this.ParAuxLNum;
        }

        public String getParAuxLDes()
        {
            return this.ParAuxLDes;
        }

        #endregion
    }
}
