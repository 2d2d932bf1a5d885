/*
 * Maps one row of table sisidiomasmarketing to six fields and builds the SQL for it by string
 * concatenation. Callers set the four key fields (SI_Idioma, SI_Perfil, SI_Tipo, SI_Secuencia)
 * before calling read, exists, Lock, update or delete, because getWhereCondition builds the row
 * filter from them. Write inserts all six fields. String values pass through Converter.fixString
 * and integers through NumberUtil.toString before they are placed in the SQL text.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Comunes
{
    public class SisIdiomasMarketingDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// The first four fields form the row key used by getWhereCondition; SI_Proveedor and
        /// SI_Valor are data only.
        /// </summary>
        private string SI_Idioma;

        private int SI_Perfil;

        private string SI_Tipo;

        private int SI_Secuencia;

        private string SI_Proveedor;

        private string SI_Valor;

        public SisIdiomasMarketingDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }
        
        public bool read()
        {
            string query = "select * from sisidiomasmarketing where " + getWhereCondition();
            return read(query);
        }

        public bool exists()
        {
            string query = "select * from sisidiomasmarketing where " + getWhereCondition();
            return exists(query);
        }

        /// <summary>
        /// Columns are read by name, so the column order of select * does not matter. The container
        /// also calls this once per row of a multi-row query.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            SI_Idioma = reader.GetString("SI_Idioma");
            SI_Perfil = reader.GetInt32("SI_Perfil");
            SI_Tipo = reader.GetString("SI_Tipo");
            SI_Secuencia = reader.GetInt32("SI_Secuencia");
            SI_Proveedor = reader.GetString("SI_Proveedor");
            SI_Valor = reader.GetString("SI_Valor");
        }

        public override void write()
        {
            // String columns are wrapped in single quotes in the SQL text and integer columns are
            // not.
            string query = "insert into sisidiomasmarketing(SI_Idioma,SI_Perfil,SI_Tipo,SI_Secuencia,SI_Proveedor,SI_Valor) values ('" + Converter.fixString(SI_Idioma) + "'," + NumberUtil.toString(SI_Perfil) + ",'" + Converter.fixString(SI_Tipo) + "'," + NumberUtil.toString(SI_Secuencia) + ",'" + Converter.fixString(SI_Proveedor) + "','" + Converter.fixString(SI_Valor) + "')";
            write(query);
        }

        public override void update()
        {
            // The set list rewrites the key columns with the same field values that the where
            // clause uses, so update cannot move a row to a different key.
            string query = "update sisidiomasmarketing set SI_Idioma = '" + Converter.fixString(SI_Idioma) + "', SI_Perfil = " + NumberUtil.toString(SI_Perfil) + ", SI_Tipo = '" + Converter.fixString(SI_Tipo) + "', SI_Secuencia = " + NumberUtil.toString(SI_Secuencia) + ", SI_Proveedor = '" + Converter.fixString(SI_Proveedor) + "', SI_Valor = '" + Converter.fixString(SI_Valor) + "' where " + getWhereCondition() + "";
            update(query);
        }

        public override void delete()
        {
            string query = "delete from sisidiomasmarketing where " + getWhereCondition();
            delete(query);
        }

        public Boolean Lock()
        {
            // for update nowait locks the matched row for the current transaction and makes the
            // query fail at once, instead of waiting, when another transaction already holds the
            // lock.
            string query = "select * from sisidiomasmarketing where " + getWhereCondition() + " for update nowait";
            return read(query);
        }

        public string getWhereCondition()
        {
            // Only the four key fields take part, and read, exists, Lock, update and delete all
            // share this text, so they always address the same row.
            string where = "SI_Idioma = '" + Converter.fixString(SI_Idioma) + "' and SI_Perfil = " + NumberUtil.toString(SI_Perfil) + " and SI_Tipo = '" + Converter.fixString(SI_Tipo) + "' and SI_Secuencia = " + NumberUtil.toString(SI_Secuencia);
            return where;
        }

        public void setSI_Idioma(string SI_Idioma)
        {
           this.SI_Idioma = SI_Idioma;
        }

        public void setSI_Perfil(int SI_Perfil)
        {
           this.SI_Perfil = SI_Perfil;
        }

        public void setSI_Tipo(string SI_Tipo)
        {
           this.SI_Tipo = SI_Tipo;
        }

        public void setSI_Secuencia(int SI_Secuencia)
        {
           this.SI_Secuencia = SI_Secuencia;
        }

        public void setSI_Proveedor(string SI_Proveedor)
        {
           this.SI_Proveedor = SI_Proveedor;
        }

        public void setSI_Valor(string SI_Valor)
        {
           this.SI_Valor = SI_Valor;
        }

        public string getSI_Idioma()
        {
            return this.SI_Idioma;
        }

        public int getSI_Perfil()
        {
            return this.SI_Perfil;
        }

        public string getSI_Tipo()
        {
            return this.SI_Tipo;
        }

        public int getSI_Secuencia()
        {
            return this.SI_Secuencia;
        }

        public string getSI_Proveedor()
        {
            return this.SI_Proveedor;
        }

        public string getSI_Valor()
        {
            return this.SI_Valor;
        }
    }
}
