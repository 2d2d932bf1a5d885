/*
 * Maps one row of the parauxil table onto eleven fields and writes it back with insert, update and
 * delete statements. Fields are filled either by the setters or by load from a reader row.
 * getWhereCondition builds the key from ObrCod, TPreCod and ParAuxCod, and read, exists, update,
 * delete and Lock append that key to their SQL. The other eight fields are simply copied to and
 * from their columns. ParAuxPc2 and ParAuxPv2 are decimals and ParAuxNumL is an int, and all three
 * are written unquoted.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    public class ParauxilDataBase : GenericDataBaseElement
    {
        #region >> Parámetros

        /// <summary>
        /// ObrCod, TPreCod and ParAuxCod form the row key used by getWhereCondition.
        /// </summary>
        private String ObrCod;
        private String TPreCod;
        private String ParAuxCod;
        /// <summary>
        /// Non-key columns start here, and update rewrites every one of them.
        /// </summary>
        private String ParAuxDes;
        private String ParAuxTip;
        /// <summary>
        /// ParAuxPc2 and ParAuxPv2 are read with GetDecimal and written through
        /// NumberUtil.toString, without quotes.
        /// </summary>
        private decimal ParAuxPc2;
        private decimal ParAuxPv2;
        /// <summary>
        /// Read with GetInt32, so the column must hold values in the int range.
        /// </summary>
        private int ParAuxNumL;
        private String FamAuxCod;
        private String FamSAuxCod;
        private String Descripcion;

        #endregion

        #region >> Constructor

        public ParauxilDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        #endregion

        #region >> Metodos

        /// <summary>
        /// The three key fields must be set first; the other eight fields play no part in the
        /// query.
        /// </summary>
        public Boolean read()
        {
            String strQuery = "select * from parauxil where " + getWhereCondition();

            return base.read(strQuery);
        }

        public Boolean exists()
        {
            String strQuery = "select * from parauxil where " + getWhereCondition();

            return exists(strQuery);
        }

        /// <summary>
        /// Every one of the eleven columns is read by name, so a renamed column breaks load.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.ObrCod = reader.GetString("ObrCod");
            this.TPreCod = reader.GetString("TPreCod");
            this.ParAuxCod = reader.GetString("ParAuxCod");
            this.ParAuxDes = reader.GetString("ParAuxDes");
            this.ParAuxTip = reader.GetString("ParAuxTip");
            this.ParAuxPc2 = reader.GetDecimal("ParAuxPc2");
            this.ParAuxPv2 = reader.GetDecimal("ParAuxPv2");
            this.ParAuxNumL = reader.GetInt32("ParAuxNumL");
            this.FamAuxCod = reader.GetString("FamAuxCod");
            this.FamSAuxCod = reader.GetString("FamSAuxCod");
            this.Descripcion = reader.GetString("Descripcion");
        }

        //Método para insertar en la Base de Datos
        public override void write()
        {
            // The column list and the value list must stay in the same order. String values are
            // passed through Converter.fixString and quoted, while the three numeric values are
            // inserted unquoted.
            String strQuery = "insert into parauxil(ObrCod,TPreCod,ParAuxCod,ParAuxDes,ParAuxTip,ParAuxPc2,ParAuxPv2,ParAuxNumL,FamAuxCod,FamSAuxCod,Descripcion) values ('" + Converter.fixString(this.ObrCod) + "','" + Converter.fixString(this.TPreCod) + "','" + Converter.fixString(this.ParAuxCod) + "','" + Converter.fixString(this.ParAuxDes) + "','" + Converter.fixString(this.ParAuxTip) + "'," + NumberUtil.toString(this.ParAuxPc2) + "," + NumberUtil.toString(this.ParAuxPv2) + "," + NumberUtil.toString(this.ParAuxNumL) + ",'" + Converter.fixString(this.FamAuxCod) + "','" + Converter.fixString(this.FamSAuxCod) + "','" + Converter.fixString(this.Descripcion) + "')";

            base.write(strQuery);
        }

        public override void update()
        {
            // The SET list and the where clause both use the current field values, so the three
            // key fields must still hold the row's existing key. Only the eight non-key columns
            // are changed in effect.
            String strQuery = "update parauxil set ObrCod = '" + Converter.fixString(this.ObrCod) + "', TPreCod = '" + Converter.fixString(this.TPreCod) + "', ParAuxCod = '" + Converter.fixString(this.ParAuxCod) + "', ParAuxDes = '" + Converter.fixString(this.ParAuxDes) + "', ParAuxTip = '" + Converter.fixString(this.ParAuxTip) + "', ParAuxPc2 = " + NumberUtil.toString(this.ParAuxPc2) + ", ParAuxPv2 = " + NumberUtil.toString(this.ParAuxPv2) + ", ParAuxNumL = " + NumberUtil.toString(this.ParAuxNumL) + ", FamAuxCod = '" + Converter.fixString(this.FamAuxCod) + "', FamSAuxCod = '" + Converter.fixString(this.FamSAuxCod) + "', Descripcion = '" + Converter.fixString(this.Descripcion) + "' where " + getWhereCondition();

            base.update(strQuery);
        }

        // Método para borrar de la Base de Datos
        public override void delete()
        {
            // Deletes only the row that matches all three key fields.
            String strQuery = "delete from parauxil where " + getWhereCondition();

            base.delete(strQuery);
        }

        //Bloquea el registro que luego se debe de actualizar o borrar con update() o delete()
        public Boolean Lock()
        {
            // Uses the same key as read, with the row lock clause added.
            String strQuery = "select * from parauxil where " + getWhereCondition() + " for update nowait";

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

            // Yields a clause of the form ObrCod = '..' and TPreCod = '..' and ParAuxCod = '..'.
            strWhere = "ObrCod = '" + Converter.fixString(this.ObrCod) + "' and TPreCod = '" + Converter.fixString(this.TPreCod) + "' and ParAuxCod = '" + Converter.fixString(this.ParAuxCod) + "'";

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

        public void setParAuxDes(String ParAuxDes)
        {
            this.ParAuxDes = ParAuxDes;
        }

        public void setParAuxTip(String ParAuxTip)
        {
            this.ParAuxTip = ParAuxTip;
        }

        public void setParAuxPc2(decimal ParAuxPc2)
        {
            this.ParAuxPc2 = ParAuxPc2;
        }

        public void setParAuxPv2(decimal ParAuxPv2)
        {
            this.ParAuxPv2 = ParAuxPv2;
        }

        public void setParAuxNumL(int ParAuxNumL)
        {
            this.ParAuxNumL = ParAuxNumL;
        }

        public void setFamAuxCod(String FamAuxCod)
        {
            this.FamAuxCod = FamAuxCod;
        }

        public void setFamSAuxCod(String FamSAuxCod)
        {
            this.FamSAuxCod = FamSAuxCod;
        }

        public void setDescripcion(String Descripcion)
        {
            this.Descripcion = Descripcion;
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

        public String getParAuxDes()
        {
            return this.ParAuxDes;
        }

        public String getParAuxTip()
        {
            return this.ParAuxTip;
        }

        public decimal getParAuxPc2()
        {
            return this.ParAuxPc2;
        }

        public decimal getParAuxPv2()
        {
            return this.ParAuxPv2;
        }

        public int getParAuxNumL()
        {
            return this.ParAuxNumL;
        }

        public String getFamAuxCod()
        {
            return this.FamAuxCod;
        }

        public String getFamSAuxCod()
        {
            return this.FamSAuxCod;
        }

        public String getDescripcion()
        {
            return this.Descripcion;
        }
        #endregion
    }
}
