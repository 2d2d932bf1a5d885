/*
 * Maps one sisidiomasrelacionados row to three string fields: SI_Idioma_Origen,
 * SI_Idioma_Origen_Nombre and SI_Idioma_Relacionado. It builds single-table SQL from them. write
 * inserts the three values. read, exists, update, delete and Lock select rows through
 * getWhereCondition, which tests SI_Idioma_Origen only. load copies the reader's current row into
 * the fields by column name.
 */
namespace VelvoRia.Persistence.Comunes
{
    using VelvoRia.Persistence.Access;
    using System;
    using System.Data;

    public class SisIdiomasRelacionadosDataBase : GenericDataBaseElement
    {
        // Fields
        private string SI_Idioma_Origen;
        private string SI_Idioma_Origen_Nombre;
        /// <summary>
        /// SI_Idioma_Relacionado is stored and written but is never part of the key, so it cannot
        /// tell apart two rows with the same SI_Idioma_Origen.
        /// </summary>
        private string SI_Idioma_Relacionado;

        // Methods
        public SisIdiomasRelacionadosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        public bool read()
        {
            string qry = "select * from sisidiomasrelacionados where " + this.getWhereCondition();
            return this.read(qry);
        }

        public bool exists()
        {
            string qry = "select * from sisidiomasrelacionados where " + this.getWhereCondition();
            return this.exists(qry);
        }

        internal override void load(NotNullDataReader reader)
        {
            this.SI_Idioma_Origen = reader.GetString("SI_Idioma_Origen");
            this.SI_Idioma_Origen_Nombre = reader.GetString("SI_Idioma_Origen_Nombre");
            this.SI_Idioma_Relacionado = reader.GetString("SI_Idioma_Relacionado");
        }

        public override void write()
        {
            // Values are quoted text in column order, and each one passes through
            // Converter.fixString.
            string sql = "insert into sisidiomasrelacionados(SI_Idioma_Origen,SI_Idioma_Origen_Nombre,SI_Idioma_Relacionado) values ('" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_Idioma_Origen) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_Idioma_Origen_Nombre) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_Idioma_Relacionado) + "')";
            this.write(sql);
        }

        public  override void update()
        {
            // Every row whose SI_Idioma_Origen equals the field is rewritten with these three
            // values. If several rows share that value, they all end up identical.
            string sql = "update sisidiomasrelacionados set SI_Idioma_Origen = '" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_Idioma_Origen) + "', SI_Idioma_Origen_Nombre = '" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_Idioma_Origen_Nombre) + "', SI_Idioma_Relacionado = '" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_Idioma_Relacionado) + "' where " + this.getWhereCondition();
            this.update(sql);
        }

        public override void delete()
        {
            // Deletes every row that shares this SI_Idioma_Origen, not one specific pair of
            // SI_Idioma_Origen and SI_Idioma_Relacionado.
            string sql = "delete from sisidiomasrelacionados where " + this.getWhereCondition();
            this.delete(sql);
        }

        public bool Lock()
        {
            // Locks, with nowait, every row matching SI_Idioma_Origen for the current transaction.
            // It fails at once if another session holds any of them.
            string qry = "select * from sisidiomasrelacionados where " + this.getWhereCondition() + " for update nowait";
            return this.read(qry);
        }

        public string getWhereCondition()
        {
            // An SI_Idioma_Origen of EN gives SI_Idioma_Origen = 'EN', provided fixString returns
            // EN unchanged.
            string str2 = "SI_Idioma_Origen = '" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_Idioma_Origen) + "'";
            string whereCondition =str2;
            return whereCondition;
        }

        public void setSI_Idioma_Origen(string SI_Idioma_Origen)
        {
            this.SI_Idioma_Origen = SI_Idioma_Origen;
        }

        public void setSI_Idioma_Origen_Nombre(string SI_Idioma_Origen_Nombre)
        {
            this.SI_Idioma_Origen_Nombre = SI_Idioma_Origen_Nombre;
        }

        public void setSI_Idioma_Relacionado(string SI_Idioma_Relacionado)
        {
            this.SI_Idioma_Relacionado = SI_Idioma_Relacionado;
        }

        public string getSI_Idioma_Origen()
        {
            return this.SI_Idioma_Origen;
        }

        public string getSI_Idioma_Origen_Nombre()
        {
            return this.SI_Idioma_Origen_Nombre;
        }

        public string getSI_Idioma_Relacionado()
        {
            return this.SI_Idioma_Relacionado;
        }
    }
}
