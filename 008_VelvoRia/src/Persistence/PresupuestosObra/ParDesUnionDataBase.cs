/*
 * Holds one row of the units result: work code, budget type code, part codes ParDesCod and
 * ParUniCod, and a decimal Unidades. Its values are filled by load from the query that
 * ParDesUnionDataBaseContainer builds, and read back through the getters. getWhereCondition
 * identifies a row by the four code fields and leaves Unidades out.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra
{
    public class ParDesUnionDataBase : GenericDataBaseElement
    {
        private String ObrCod;
        private String TPreCod;
        private String ParDesCod;
        private String ParUniCod;
        /// <summary>
        /// Unidades is decimal, so fractional quantities survive the read, such as the products
        /// computed in the container query.
        /// </summary>
        private decimal Unidades;

        public ParDesUnionDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }
        #region Metodos de tipo DataBase

        public bool read()
        { 
            string sql = string.Empty;
            return read(sql);
        }

        public bool exists()
        {
            string sql = string.Empty;
            return exists(sql);
        }

        /// <summary>
        /// The names read here must match the columns and the UNIDADES alias returned by the
        /// container's union query. Each of its two branches supplies all five names.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            ObrCod = reader.GetString("ObrCod");
            TPreCod = reader.GetString("TPreCod");
            ParDesCod = reader.GetString("ParDesCod");
            ParUniCod = reader.GetString("ParUniCod");
            Unidades = reader.GetDecimal("Unidades");
        }

        public override void write()
        {
            string sql = string.Empty;

            write(sql);
        }

        public override void update()
        {
            string sql = string.Empty;
            update(sql);
        }

        public override void delete()
        {
            string sql = string.Empty;
            delete(sql);
        }

        public bool Lock()
        {
            string sql = string.Empty;
            return read(sql);
        }
        #endregion


        #region Métodos auxiliares
        
        /// <summary>
        /// Combines the four code fields with and. Unidades is not part of the key.
        /// </summary>
        public string getWhereCondition()
        {
            string sql = "ObrCod = '" + Converter.fixString(ObrCod) + "'"
                         + " and TPreCod = '" + Converter.fixString(TPreCod) + "'"
                         + " and ParDesCod = '" + Converter.fixString(ParDesCod) + "'"
                         + " and ParUniCod = '" + Converter.fixString(ParUniCod) + "'";
            return sql;
        }

        #endregion
        #region getter's y Setter's
        public void setObrCod(string ObrCod) { this.ObrCod = ObrCod; }
        public void setTPreCod(string TPreCod) { this.TPreCod = TPreCod; }
        public void setParDesCod(string ParDesCod) { this.ParDesCod = ParDesCod; }
        public void setParUniCod(string ParUniCod) { this.ParUniCod = ParUniCod; }
        public void setUnidades(decimal Unidades) { this.Unidades = Unidades; }
        

        public string getObrCod() { return ObrCod; }
        public string getTPreCod() { return TPreCod; }  
        public string getParDesCod() { return ParDesCod; }
        public string getParUniCod() { return ParUniCod; }
        public decimal getUnidades() {return Unidades;}
        #endregion
    }
}
