/*
 * Holds one sisregionalizacion row in fields whose names lack the SR_ prefix of the columns. It
 * builds the SQL to read, test, insert, update and delete that row through GenericDataBaseElement.
 * The row is keyed by SR_Idioma, SR_ScreenId, SR_Clave and SR_Propietario together, so all four
 * setters must be called before read, exists, update or delete. SR_Texto is the only column
 * outside the key.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.SysConfiguration
{
    public class SisRegionalizacionDataBase:GenericDataBaseElement
    {
        /// <summary>
        /// The field names differ from the SR_ column names. load, write, update and
        /// getWhereCondition each map between them, so a new column has to be added in all four
        /// places.
        /// </summary>
        private string idioma;
        private string screenId;
        private string clave;
        private string propietario;
        private string texto;

        public SisRegionalizacionDataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
        {}

        public bool read()
        {
            string query="select * from sisregionalizacion where "+getWhereCondition();
            return base.read(query);
        }

        public bool exists()
        {
            string query="select * from sisregionalizacion where "+getWhereCondition();
            return base.exists(query);
        }

        /// <summary>
        /// Reads the five columns of the current row by their SR_ names without advancing the
        /// reader.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.idioma=reader.GetString("SR_Idioma");
            this.screenId=reader.GetString("SR_ScreenId");
            this.clave=reader.GetString("SR_Clave");
            this.propietario=reader.GetString("SR_Propietario");
            this.texto=reader.GetString("SR_Texto");
        }

        public override void write()
        {
                    string query="insert into sisregionalizacion(SR_Idioma,SR_ScreenId,SR_Clave,SR_Propietario,SR_Texto) values ('"+Converter.fixString(this.idioma)+"','"+Converter.fixString(this.screenId)+"','"+Converter.fixString(this.clave)+"','"+Converter.fixString(this.propietario)+"','"+Converter.fixString(this.texto)+"')";
                    base.write(query);
        }

        public override void update()
        {
                    // The four key columns are set from the same fields the where clause reads, so
                    // in effect update changes only SR_Texto.
                    string query="update sisregionalizacion set SR_Idioma = '"+Converter.fixString(this.idioma)+"', SR_ScreenId = '"+Converter.fixString(this.screenId)+"', SR_Clave = '"+Converter.fixString(this.clave)+"', SR_Propietario = '"+Converter.fixString(this.propietario)+"', SR_Texto = '"+Converter.fixString(this.texto)+"' where "+this.getWhereCondition();
                    base.update(query);
        }

        public override void delete()
        {
                    string query="delete from sisregionalizacion where "+getWhereCondition();
                    base.delete(query);
        }

        public string getWhereCondition()
        {
            // Four equality tests joined by and. For idioma "es", screenId "S1", clave "k" and
            // propietario "p", this matches only the row holding all four of those values.
            string where="SR_Idioma = '"+Converter.fixString(idioma)+"' and SR_ScreenId = '"+Converter.fixString(screenId)+"' and SR_Clave = '"+Converter.fixString(clave)+"' and SR_Propietario = '"+Converter.fixString(propietario)+"'";
            return where;
        }

        public void setIdioma(string idioma)
        {
                this.idioma=idioma;
        }
        public void setScreenId(string screenId)
        {
                this.screenId=screenId;
        }
        public void setClave(string clave)
        {
                this.clave=clave;
        }
        public void setTexto(string text)
        {
                this.texto=text;
        }
        public void setPropietario(string propietario)
        {
                this.propietario=propietario;
        }
        public string getIdioma()
        {
                return idioma;
        }
        public string getScreenId()
        {
                return screenId;
        }
        public string getClave()
        {
                return clave;
        }
        public string getTexto()
        {
                return texto;
        }
        public string getPropietario()
        {
                return propietario;
        }
    }
}
