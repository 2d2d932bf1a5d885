/*
 * Loads, searches, empties and writes back rows of the webregistro table as a collection of
 * WebRegistroDataBase elements. Each query method builds a SQL string and hands it to the
 * inherited read, which calls load to turn each returned row into an element held by the
 * container. getEsquemasAsignados instead queries the shared dataBaseAccess directly and returns
 * plain schema names without filling the container, and update writes the held elements back one
 * by one.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Collections.Generic;

namespace VelvoRia.Persistence.WebVentas
{
    public class WebRegistroDataBaseContainer : GenericDataBaseContainer
    {
        public WebRegistroDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        
        public override void read()
        {
            string sql = "select * from webregistro";
            read(sql);
        }

        /// <summary>
        /// searchText must not be null, since its Length is read. An empty string skips the filter
        /// and returns the whole table, and rows of zero or less leaves the query without a row
        /// limit.
        /// </summary>
        public void readByDesc(string searchText,int rows)
        {
            string sql = "select * from webregistro";
            if (searchText.Length > 0)
            {
				// Both the column and the search text are upper-cased and have Á, É, Í, Ó, Ú, Ü
				// and Ñ mapped to plain letters, so a search for "nuñez" matches a stored "NUNEZ"
				// and the reverse. The text is wrapped in % so it may appear anywhere in the
				// value.
				sql += " where translate(upper(RegEMail),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				// The conditions are joined with or, so a row matches when any one of the listed
				// columns contains the text.
				sql += " or translate(upper(RegNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegPais),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegTelefono),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegIPServidorBBDD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegInstanciaBBDD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegEsquemaNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegEsquemaPassword),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegTCreditoTipo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegTCreditoNumero),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegTCreditoCVV2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegTCreditoTitularDireccion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegTCreditoTitularCiudad),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegTCreditoTitularEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegTCreditoTitularPais),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegTCreditoTitularCodigoPostal),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegTCreditoTitularEMail),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegTCreditoTitularNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(RegTCreditoTitularApellidos),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0)
            {
                // Applied only after the where clause is complete, so the limit covers the
                // filtered query.
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Consumes every remaining row of the reader, creating one element per row that shares
            // this container's dataBaseAccess and reads its own columns from the current row.
            while (reader.Read())
            {
                WebRegistroDataBase element = new WebRegistroDataBase(dataBaseAccess);
                element.load(reader);
                Add(element);
            }
        }

        public override void truncate()
        {
            string sql = "truncate table webregistro";
            truncate(sql);
        }

        /// <summary>
        /// Returns the RegEsquemaNombre of each row on the given server whose schema name starts
        /// with esquemaPrefijo and whose RegEstado is not 'Baja'. With the prefix "VR", the names
        /// "VR01" and "VR02" would both be returned. An empty list comes back when nothing matches.
        /// </summary>
        internal List<string> getEsquemasAsignados(string servidorBdIpInterna, string esquemaPrefijo)
        {
            NotNullDataReader reader = null;
            List<string> resultados = new List<string>();
            string sql = "select RegEsquemaNombre from WEBREGISTRO where RegIPServidorBBDD = '" + Converter.fixString(servidorBdIpInterna) + "' and RegEsquemaNombre like '" + Converter.fixString(esquemaPrefijo) + "%' and RegEstado <> 'Baja'";
            try
            {
                reader = dataBaseAccess.executeQuery(sql, false);
                while (reader.Read())
                {
                    resultados.Add(reader.GetString("RegEsquemaNombre"));
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, including one raised while reading a row, is rethrown as
                // PersistenceException with the original as inner exception.
                throw new PersistenceException("Error in class WebRegistroDataBaseContainer <getEsquemasAsignados> : " + ex.Message, ex);
            }
            finally
            {
                // Runs on success and on failure, so the reader is closed whenever executeQuery
                // managed to return one.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return resultados;
        }

        /// <summary>
        /// Writes back every registration held.
        /// </summary>
        public void update()
        {
            // An exception from one element ends the loop, so the elements after it are not
            // written.
            foreach (WebRegistroDataBase registro in this)
            {
                registro.update();
            }
        }
    }
}
