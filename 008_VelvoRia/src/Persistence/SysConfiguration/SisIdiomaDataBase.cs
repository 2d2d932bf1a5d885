/*
 * Maps one row of the sisidioma table to an object with six string fields. The setters fill the
 * fields, and read, exists, write, update, delete and Lock each build a SQL string and pass it to
 * the matching GenericDataBaseElement method. Every single-row statement ends in
 * getWhereCondition, which keys on SI_Idioma alone, so SI_Idioma must be set before read, exists,
 * update, delete or Lock. load copies the columns of the reader's current row into the fields.
 * count and getIdiomaUsuario add a search count and a lookup through a join with usersg.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.SysConfiguration
{
    public class SisIdiomaDataBase:GenericDataBaseElement
    {
        /// <summary>
        /// Sole key column: getWhereCondition builds its condition from this field alone, so it
        /// picks the row for read, exists, update, delete and Lock.
        /// </summary>
        private string SI_Idioma;
        private string SI_Nombre;
        private string SI_Descripcion;
        private string SI_FormatoFecha;
        private string SI_PuntoDecimal;
        private string SI_PuntoMillar;

        public SisIdiomaDataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
        {}

        public bool read()
        {
            string query="select * from sisidioma where "+getWhereCondition();
            return base.read(query);
        }

        public bool exists()
        {
            string query="select * from sisidioma where "+getWhereCondition();
            return base.exists(query);
        }

        /// <summary>
        /// Reads only the row the reader is currently on and never advances it.
        /// SisIdiomaDataBaseContainer.load calls reader.Read first and then calls this once for
        /// each row.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.SI_Idioma=reader.GetString("SI_Idioma");
            this.SI_Nombre=reader.GetString("SI_Nombre");
            this.SI_Descripcion=reader.GetString("SI_Descripcion");
            this.SI_FormatoFecha=reader.GetString("SI_FormatoFecha");
            this.SI_PuntoDecimal=reader.GetString("SI_PuntoDecimal");
            this.SI_PuntoMillar=reader.GetString("SI_PuntoMillar");
        }

        public override void write()
        {
                    // All six fields go in as single-quoted literals, each passed through
                    // Converter.fixString first. The column list and the values list must stay in
                    // the same order when a column is added.
                    string query="insert into sisidioma(SI_Idioma,SI_Nombre,SI_Descripcion,SI_FormatoFecha,SI_PuntoDecimal,SI_PuntoMillar) values ('"+Converter.fixString(this.SI_Idioma)+"','"+Converter.fixString(this.SI_Nombre)+"','"+Converter.fixString(this.SI_Descripcion)+"','"+Converter.fixString(this.SI_FormatoFecha)+"','"+Converter.fixString(this.SI_PuntoDecimal)+"','"+Converter.fixString(this.SI_PuntoMillar)+"')";
                    base.write(query);
        }

        public override void update()
        {
                    // The set clause and the where clause both read SI_Idioma from the same field,
                    // so update cannot rename a language code. If setSI_Idioma is called with a
                    // new code before update, the where clause looks for the new code instead of
                    // the old one.
                    string query="update sisidioma set SI_Idioma = '"+Converter.fixString(this.SI_Idioma)+"', SI_Nombre = '"+Converter.fixString(this.SI_Nombre)+"', SI_Descripcion = '"+Converter.fixString(this.SI_Descripcion)+"', SI_FormatoFecha = '"+Converter.fixString(this.SI_FormatoFecha)+"', SI_PuntoDecimal = '"+Converter.fixString(this.SI_PuntoDecimal)+"', SI_PuntoMillar = '"+Converter.fixString(this.SI_PuntoMillar)+"' where "+this.getWhereCondition();
                    base.update(query);
        }

        public override void delete()
        {
                    string query="delete from sisidioma where "+getWhereCondition();
                    base.delete(query);
        }

        public bool Lock()
        {
           // Uses the same select as read with "for update nowait" appended. This asks the
           // database to lock the matching row, and to fail at once rather than wait if another
           // transaction already holds it. The outcome is the bool returned by base.read.
           string query="select * from sisidioma where "+getWhereCondition()+" for update nowait";                        
           return base.read(query);
        }

        public string getWhereCondition()
        {
            // Single-column key: for SI_Idioma "es" the condition is SI_Idioma = 'es', with the
            // value first passed through Converter.fixString.
            string where="SI_Idioma = '"+Converter.fixString(SI_Idioma)+"'";
            return where;
        }

        public void setSI_Idioma(string SI_Idioma)
        {
                this.SI_Idioma=SI_Idioma;
        }
        public void setSI_Nombre(string SI_Nombre)
        {
                this.SI_Nombre=SI_Nombre;
        }
        public void setSI_Descripcion(string SI_Descripcion)
        {
                this.SI_Descripcion=SI_Descripcion;
        }
        public void setSI_FormatoFecha(string SI_FormatoFecha)
        {
                this.SI_FormatoFecha=SI_FormatoFecha;
        }
        public void setSI_PuntoDecimal(string SI_PuntoDecimal)
        {
                this.SI_PuntoDecimal=SI_PuntoDecimal;
        }
        public void setSI_PuntoMillar(string SI_PuntoMillar)
        {
                this.SI_PuntoMillar=SI_PuntoMillar;
        }
        public string getSI_Idioma()
        {
                return SI_Idioma;
        }
        public string getSI_Nombre()
        {
                return SI_Nombre;
        }
        public string getSI_Descripcion()
        {
                return SI_Descripcion;
        }
        public string getSI_FormatoFecha()
        {
                return SI_FormatoFecha;
        }
        public string getSI_PuntoDecimal()
        {
                return SI_PuntoDecimal;
        }
        public string getSI_PuntoMillar()
        {
                return SI_PuntoMillar;
        }
        /// <summary>
        /// With an empty searchText no where clause is added and the whole table is counted. A null
        /// searchText throws NullReferenceException at the Length check. The result is taken from
        /// the column aliased total through readInt.
        /// </summary>
        public int count(string searchText)
        {
            string query = "select count(*) as total from sisidioma  ";

            if (searchText.Length > 0)
            {
                // Matching ignores case and accents: both sides go through upper and then
                // translate, which maps the listed accented capitals to plain letters. For
                // example, searchText "espa" becomes the pattern '%ESPA%', and a SI_Nombre of
                // "Español" becomes "ESPANOL", so the row is counted. The parenthesis opened here
                // closes on the last condition and groups all six ORs.
                query = query + " where (translate(upper(SI_Idioma),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(SI_Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(SI_Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(SI_FormatoFecha),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(SI_PuntoDecimal),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(SI_PuntoMillar),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";

            } 
            return readInt(query, "total");
        }
        
        /// <summary>
        /// Joins sisidioma to usersg on UserIdioma and filters by UserCod to load the language of
        /// one user. It calls the inherited read(string), and the bool that read returns is not
        /// passed back to the caller.
        /// </summary>
        public void getIdiomaUsuario(string usuario)
        {
            string query = "select * from sisidioma, usersg where sisidioma.SI_Idioma = usersg.UserIdioma and usersg.UserCod = '" + Converter.fixString(usuario) + "'";
            read(query);
        }

    }
}
