/*
 * Maps one sisidioma row to seven string fields and turns that state into single-row SQL keyed on
 * SI_Idioma. Setters or load fill the fields, and write inserts all seven. read, exists, update,
 * delete and Lock share getWhereCondition, so SI_Idioma must hold the target code first. load
 * takes the reader's current row by column name and does not advance the reader.
 */
namespace VelvoRia.Persistence.Comunes
{
    using VelvoRia.Persistence.Access;
    using System;
    using System.Data;

    public class SisIdiomaGenDataBase : GenericDataBaseElement
    {
        // Fields
        private string SI_Idioma;
        /// <summary>
        /// Each field holds the sisidioma column of the same name as text. This includes
        /// SI_IdiomaActivo, which the container compares with 'S' to find active rows.
        /// </summary>
        private string SI_Nombre;
        private string SI_Descripcion;
        private string SI_FormatoFecha;
        private string SI_PuntoDecimal;
        private string SI_PuntoMillar;
        private string SI_IdiomaActivo;

        // Methods
        public SisIdiomaGenDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Reads by the SI_Idioma key. The bool is whatever the inherited read returns for this
        /// query.
        /// </summary>
        public bool read()
        {
            string qry = "select * from sisidioma where " + this.getWhereCondition();
            return this.read(qry);
        }

        /// <summary>
        /// Uses the same select as read but hands it to the inherited exists instead.
        /// </summary>
        public bool exists()
        {
            string qry = "select * from sisidioma where " + this.getWhereCondition();
            return this.exists(qry);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Each value is fetched by column name. Renaming a column in sisidioma needs the same
            // change here, in write and in update.
            this.SI_Idioma = reader.GetString("SI_Idioma");
            this.SI_Nombre = reader.GetString("SI_Nombre");
            this.SI_Descripcion = reader.GetString("SI_Descripcion");
            this.SI_FormatoFecha = reader.GetString("SI_FormatoFecha");
            this.SI_PuntoDecimal = reader.GetString("SI_PuntoDecimal");
            this.SI_PuntoMillar = reader.GetString("SI_PuntoMillar");
            this.SI_IdiomaActivo = reader.GetString("SI_IdiomaActivo");
        }

        public override void write()
        {
            // The column list and the values list must stay aligned: seven columns and seven
            // quoted values, each value passed through Converter.fixString.
            string sql = "insert into sisidioma(SI_Idioma,SI_Nombre,SI_Descripcion,SI_FormatoFecha,SI_PuntoDecimal,SI_PuntoMillar,SI_IdiomaActivo) values ('" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_Idioma) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_Nombre) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_Descripcion) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_FormatoFecha) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_PuntoDecimal) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_PuntoMillar) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_IdiomaActivo) + "')";
            this.write(sql);
        }

        public 
 override void update()
        {
            // SI_Idioma is set from the same field that the where clause matches, so it is written
            // back to its own value. Changing a code therefore needs delete followed by write.
            string sql = "update sisidioma set SI_Idioma = '" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_Idioma) + "', SI_Nombre = '" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_Nombre) + "', SI_Descripcion = '" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_Descripcion) + "', SI_FormatoFecha = '" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_FormatoFecha) + "', SI_PuntoDecimal = '" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_PuntoDecimal) + "', SI_PuntoMillar = '" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_PuntoMillar) + "', SI_IdiomaActivo = '" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_IdiomaActivo) + "' where " + this.getWhereCondition();
            this.update(sql);
        }

        public override void delete()
        {
            string sql = "delete from sisidioma where " + this.getWhereCondition();
            this.delete(sql);
        }

        public bool Lock()
        {
            // for update nowait locks the matching row for the current transaction. If another
            // session already holds the row, it fails at once instead of waiting.
            string qry = "select * from sisidioma where " + this.getWhereCondition() + " for update nowait";
            return this.read(qry);
        }

        public string getWhereCondition()
        {
            // An SI_Idioma of ES gives SI_Idioma = 'ES', provided fixString returns ES unchanged.
            string str2 = "SI_Idioma = '" + VelvoRia.Persistence.Util.Converter.fixString(this.SI_Idioma) + "'";
            string whereCondition =str2;
            return whereCondition;
        }

        public void setSI_Idioma(string SI_Idioma)
        {
            this.SI_Idioma = SI_Idioma;
        }

        public void setSI_Nombre(string SI_Nombre)
        {
            this.SI_Nombre = SI_Nombre;
        }

        public void setSI_Descripcion(string SI_Descripcion)
        {
            this.SI_Descripcion = SI_Descripcion;
        }

        public void setSI_FormatoFecha(string SI_FormatoFecha)
        {
            this.SI_FormatoFecha = SI_FormatoFecha;
        }

        public void setSI_PuntoDecimal(string SI_PuntoDecimal)
        {
            this.SI_PuntoDecimal = SI_PuntoDecimal;
        }

        public void setSI_PuntoMillar(string SI_PuntoMillar)
        {
            this.SI_PuntoMillar = SI_PuntoMillar;
        }

        public void setSI_IdiomaActivo(string SI_IdiomaActivo)
        {
            this.SI_IdiomaActivo = SI_IdiomaActivo;
        }


        public string getSI_Idioma()
        {
            return this.SI_Idioma;
        }
        
        public string getSI_Nombre()
        {
            return this.SI_Nombre;
        }

        public string getSI_Descripcion()
        {
            return this.SI_Descripcion;
        }

        public string getSI_FormatoFecha()
        {
            return this.SI_FormatoFecha;
        }

        public string getSI_PuntoDecimal()
        {
            return this.SI_PuntoDecimal;
        }

        public string getSI_PuntoMillar()
        {
            return this.SI_PuntoMillar;
        }

        public string getSI_IdiomaActivo()
        {
            return this.SI_IdiomaActivo;
        }
    }
}
