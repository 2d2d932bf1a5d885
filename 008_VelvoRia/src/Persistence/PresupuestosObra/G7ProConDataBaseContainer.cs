/*
 * Loads rows of g7procon into this container as G7ProConDataBase elements. It can load all rows,
 * rows matching a free-text search with an optional row cap, or the rows of one contract code, and
 * it can group article unit data by prrcod for one obra and company code. Queries are SQL strings
 * with caller values passed through Converter.fixString or NumberUtil.toString, run through the
 * shared dataBaseAccess. The load override lets each element map its own columns, while
 * readContratosAnularse maps columns itself. Readers opened here are closed in a finally block,
 * and failures are rethrown as PersistenceException.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra
{
    public class G7ProConDataBaseContainer: GenericDataBaseContainer
    {
        public G7ProConDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {

        }

        /// <summary>
        /// Loads every g7procon row by passing an unfiltered select to the inherited read(string).
        /// </summary>
        public override void read()
        {
          string sql = "select * from g7procon";
          read(sql);
        }

        //Devuelve una consulta de las filas que contienen en alguno de sus campos el texto de búsqueda
        public void readByDesc(string searchText, int rows)
        {
          string sql = "select * from g7procon";
          // With an empty searchText no where clause is added, so all rows are read; a null
          // searchText throws NullReferenceException on Length.
          if (searchText.Length > 0)
          {
            // Each condition upper-cases the column and the %-wrapped pattern and maps Á, É, Í, Ó,
            // Ú, Ü and Ñ to plain letters on both sides, giving a substring match that ignores
            // case and those accents; the seven conditions are OR-ed. For example, searching
            // "niño" matches a column holding "NINO".
            sql += " where translate(upper(ObrCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            sql += " or translate(upper(EmibCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            sql += " or translate(upper(ArtCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            sql += " or translate(upper(FpCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            sql += " or translate(upper(Iva),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            sql += " or translate(upper(PreObser),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            sql += " or translate(upper(PosObser),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
          }

          // A positive rows value caps the result through DBFormatter.selectTopRows; zero or
          // negative leaves it uncapped.
          if (rows > 0)
          {
            sql = DBFormatter.selectTopRows(sql, rows);
          }

          read(sql);
        }

        /// <summary>
        /// Consumes the reader to its end, gives each row to a fresh G7ProConDataBase whose own
        /// load maps the columns, then adds it; an empty reader adds nothing.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
          while (reader.Read())
          {
            G7ProConDataBase element = new G7ProConDataBase(dataBaseAccess);
            element.load(reader);
            Add(element);
          }
        }

        public override void truncate()
        {
          string sql = "truncate table g7procon";
          truncate(sql);
        }

        public decimal precioCompraContratado(string sObra, string EmpCod, string ArtCod)
        {
            decimal precio = 0;

            string sql = "SELECT ROUND(G7PROCON.PRECIO * (1 - (G7PROCON.DESCUENT/100)),2) PRECIO " +
           " FROM G7PROCON INNER JOIN G7CONTRA ON (G7PROCON.CONTRCOD = G7CONTRA.CONTRCOD) " +
           " WHERE G7CONTRA.ESTADO = 'Firmado' AND " +
           " AND G7PROCON.OBRCOD =" + Converter.fixString(sObra) +
           " AND G7PROCON.EMIBCOD =" + Converter.fixString(EmpCod) +
           " AND G7PROCON.ARTCOD =" + Converter.fixString(ArtCod);
            
            return precio;
        }

        /// <summary>
        /// Appends one element per g7procon row whose ContrCod equals icontrato, mapping each
        /// listed column explicitly by name.
        /// </summary>
        public void readContratosAnularse(long icontrato)
        {
            NotNullDataReader dataReader = null;
            try
            {
                // consulta a realizar
                string sql = " SELECT " +
                             "   g7procon.ContrCod, " +
                             "   g7procon.EmibCod, " +
                             "   g7procon.ArtCod, " +
                             "   g7procon.ObrCod, " +
                             "   g7procon.PrrCod, " +
                             "   g7procon.Unidades, " +
                             "   g7procon.Precio, " +
                             "   g7procon.Descuent, " +
                             "   g7procon.IVA, " +
                             "   g7procon.FpCod, " +
                             "   g7procon.Retencio, " +
                             "   g7procon.Anticipo, " +
                             "   g7procon.Aval, " +
                             "   g7procon.PreObser, " +
                             "   g7procon.PosObser" +
                             " FROM  " +
                             "   g7procon" +
                             " WHERE g7procon.ContrCod=" + NumberUtil.toString(icontrato);
         
                // realizamos la consulta y la guardamos en el dataReader
                dataReader = dataBaseAccess.executeQuery(sql);
                // leemos mientras tengamos filas por leer
                while (dataReader.Read())
                {
                    G7ProConDataBase element = new G7ProConDataBase(dataBaseAccess);
                    // ContrCod is taken from the parameter rather than the row; the where clause
                    // makes the two equal.
                    element.setContrCod(icontrato);
                    element.setEmibCod(dataReader.GetString("EmibCod"));
                    element.setArtCod(dataReader.GetString("ArtCod"));
                    element.setObrCod(dataReader.GetString("ObrCod"));
                    element.setPrrCod(dataReader.GetInt32("PrrCod"));
                    element.setUnidades(dataReader.GetDecimal("Unidades"));
                    element.setPrecio(dataReader.GetDecimal("Precio"));
                    element.setDesCuent(dataReader.GetDecimal("Descuent"));
                    element.setIva(dataReader.GetString("IVA"));
                    element.setFpCod(dataReader.GetString("FpCod"));
                    element.setRetencio(dataReader.GetDecimal("Retencio"));
                    element.setAnticipo(dataReader.GetDecimal("Anticipo"));
                    element.setAval(dataReader.GetDecimal("Aval"));
                    element.setPreObser(dataReader.GetString("PreObser"));
                    element.setPosObser(dataReader.GetString("PosObser"));
                    Add(element);
                }
            }
            catch (Exception e)
            {
                // Any failure in the query, the reads or the setters is wrapped with the class
                // name and method tag, keeping the original as inner exception.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readContratosAnularse> : " + e.Message, e);
            }
            finally
            {
                // SIEMPRE cerramos el dataReader
                if (dataReader != null)
                {
                    // The null check covers a failure before executeQuery returned, so the finally
                    // block only closes a reader that was opened.
                    dataReader.Close();
                }
            }
        }

        // Función que devuelve un array asociativo de los proveedores (con clave 
        // = código proveedor y valor lista de 4 coordenadas (c/c) <artículo, unitario, tipo y unidad>)
        public System.Collections.SortedList getProveedoresArticulos(string codObra, string codEmpresa)
        {
            NotNullDataReader dataReader = null;
            // Keys are prrcod values as long, kept in ascending order by SortedList, each mapped
            // to an ArrayList of Elemento; articulos is the list being filled for the current
            // prrcod.
            System.Collections.SortedList sorted_pa = new System.Collections.SortedList();
            System.Collections.ArrayList articulos = new System.Collections.ArrayList();
            try
            {
                // Takes distinct prrcod and article rows of this obra and company joined to their
                // ACOPNECE unit data. An article is kept only if one of its rows passes the
                // FERECEPC tests and one has PROPUEST = 1 and AUTORIZA = 0. Ordering by prrcod
                // puts each code's rows in one run, which the grouping loop relies on.
                string sql = "select distinct R1.prrcod, R1.ARTCOD, ACOPNECE.ANUNICOD, ACOPNECE.ANTIPUNI, ACOPNECE.ANUNIDAD "
                           + "from  G7PROCON R1 INNER JOIN ACOPNECE ON ACOPNECE.ANARTCOD = R1.ARTCOD AND "
                           + "ACOPNECE.ANEMPCOD = R1.EMIBCOD AND ACOPNECE.OBRCOD = R1.OBRCOD "
                           + "WHERE"
                           + "\t R1.OBRCOD = '" + Converter.fixString(codObra)
                           + "' AND R1.EMIBCOD = '" + Converter.fixString(codEmpresa)
                           + "' AND ( select count(*) from G7PROCON R2 WHERE OBRCOD = '" + Converter.fixString(codObra)
                           + "' AND EMIBCOD = '" + Converter.fixString(codEmpresa)
                           + "' AND (FERECEPC <> null or  FERECEPC <> '01/01/0001') AND ARTCOD = R1.ARTCOD  ) > 0 "
                           + "AND ( select count(*) from G7PROCON R3 WHERE OBRCOD = '" + Converter.fixString(codObra)
                           + "' AND EMIBCOD = '" + Converter.fixString(codEmpresa)
                           + "' AND PROPUEST = 1 AND AUTORIZA = 0 AND ARTCOD = R1.ARTCOD ) > 0 "
                           + "order by prrcod, ARTCOD ";


                dataReader = dataBaseAccess.executeQuery(sql);

                // An empty cur_prrcod means no group has started; an Int32 turned into a string is
                // never empty, so it cannot clash with a real code.
                string cur_prrcod = "";
                string prrcod = "";
                string artcod = "";
                string anunicod = "";
                string antipuni = "";
                string anunidad = "";
                while (dataReader.Read())
                {
                    prrcod = dataReader.GetInt32(0).ToString();
                    artcod = dataReader.GetString(1);
                    anunicod = dataReader.GetString(2);
                    antipuni = dataReader.GetString(3);
                    // ANUNIDAD is stored as text formatted with the current culture.
                    anunidad = dataReader.GetDecimal(4).ToString();
                    // incialmente no guardamos el cur_prrcod ==================
                    // y no lo cogemos, pq nos interesa la primera el la ordeden
                    if (cur_prrcod.Equals(""))
                    {
                        cur_prrcod = prrcod;
                    }
                    // A row with the current code extends its list. A new code stores the finished
                    // list under the old code and starts a fresh one. Example: codes 5, 5, 7 store
                    // key 5 with two elements when 7 arrives, leaving 7 with one element pending.
                    if (prrcod.Equals(cur_prrcod))
                    {
                        Elemento e = new Elemento();
                        e.Articulo = artcod;
                        e.Unitario = anunicod;
                        e.Tipo = antipuni;
                        e.Unidad = anunidad;
                        articulos.Add(e);
                    }
                    else
                    {
                        // SortedList.Add throws on a duplicate key, so the grouping depends on
                        // each code appearing in a single run.
                        sorted_pa.Add(Convert.ToInt64(cur_prrcod), articulos);
                        //Si es el primer productor del presupuesto creo el array de produtos deste
                        articulos = new System.Collections.ArrayList();
                        //Almacenamos en el array asociativo
                        Elemento e = new Elemento();
                        e.Articulo = artcod;
                        e.Unitario = anunicod;
                        e.Tipo = antipuni;
                        e.Unidad = anunidad;
                        articulos.Add(e);
                        // After the last row, cur_prrcod equals prrcod, so the check after the
                        // loop stores the pending group. With no rows prrcod stays empty and an
                        // empty map is returned.
                        cur_prrcod = prrcod;
                    }
                }
                //Almacenamos el último
                if (!prrcod.Equals("") && !sorted_pa.ContainsKey(Convert.ToInt64(prrcod)))
                    sorted_pa.Add(Convert.ToInt64(cur_prrcod), articulos);

            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getProveedores> : " + e.Message, e);
            }
            catch (System.Data.DataException e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getProveedores> : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + "<getProveedores> : " + e.Message, e);
            }
            finally
            {
                // cerramos el dataReader, si es que no esta cerrado ya
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
            return sorted_pa;
        }
    }

    //Clase para almacenar los datos de un artículo
    public class Elemento
    {
        /// <summary>
        /// Filled only by getProveedoresArticulos: Articulo from ARTCOD, Unitario from ANUNICOD,
        /// Tipo from ANTIPUNI and Unidad from the ANUNIDAD decimal as text.
        /// </summary>
        public String Articulo;
        public String Unitario;
        public String Tipo;
        public String Unidad;
        public Elemento()
        {
        }

    }
}
