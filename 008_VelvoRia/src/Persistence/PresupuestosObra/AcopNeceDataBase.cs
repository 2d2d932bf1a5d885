/*
 * Maps one row of the acopnece table to fields and builds literal SQL text for reading, inserting,
 * updating, locking and deleting it, handing each statement to the inherited read, exists, write,
 * update and delete helpers. Single-row operations find their row through getWhereCondition, so
 * ObrCod and AnCont must be set, by setters or an earlier load, before read, exists, update,
 * delete or Lock run. Other methods take the obra and codes as arguments and act on many rows, or
 * return counts and maxima. loadAcopNeceObra fills a second group of fields, description, price
 * and total, from an aliased result set, and none of the insert or update statements here write
 * those fields back.
 */
using System;
using System.Text; 
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra
{
    /// <summary>
    /// Every string value that reaches a query passes through Converter.fixString and every number
    /// through NumberUtil.toString before being joined into the SQL text, and each method builds
    /// its statement fresh from the field values current at call time.
    /// </summary>
    public class AcopNeceDataBase : GenericDataBaseElement 
    {
        private string ObrCod; // CHAR(10) NOT NULL FOREIGN KEY REFERENCES PROYECTO(PPYCOD) 
        /// <summary>
        /// Together with ObrCod this forms the filter of getWhereCondition, and obtieneContador
        /// returns the highest value stored for one obra.
        /// </summary>
        private long AnCont; // DECIMAL(8, 0) NOT NULL PRIMARY KEY 
        /// <summary>
        /// Blank marks a row with no chapter: writeBCtl stores NULL when this trims to empty, while
        /// deleteAcopNeceObra and countAcopNeceByFilter accept either NULL or a single space.
        /// </summary>
        private string AnCapCod; // CHAR(8) foreign key (ObrPres
        private string AnDesCod; // CHAR(8) 
        /// <summary>
        /// Compared as a number, in getWhereCondition2 and in getDuracionTareaUnidadDeObra.
        /// </summary>
        private int AnDesCon; // INTEGER 
        private string AnUniCod; // CHAR(15) NOT NULL 
        /// <summary>
        /// Overwritten in the table by updateUnidadesPedidas, and getDuracionTareaUnidadDeObra
        /// reads the maximum of this column.
        /// </summary>
        private Decimal AnUnidad; // DECIMAL(15, 3) NOT NULL 
        /// <summary>
        /// getDuracionTareaUnidadDeObra only considers rows whose type is 'MAO'.
        /// </summary>
        private string AnTipUni; // CHAR(3) 
        /// <summary>
        /// updateUnidadesPedidas matches on the current value of this and AnArtCod, then resets
        /// both columns to a single space.
        /// </summary>
        private string AnEmpCod; // CHAR(12) 
        private string AnArtCod; // CHAR(10)
        /// <summary>
        /// Starts as an empty string so its getter returns a non-null value before loadAcopNeceObra
        /// or the setter runs.
        /// </summary>
        private string sDescripcionUnitario = string.Empty;

        /// <summary>
        /// Filled from the Precio column by loadAcopNeceObra or by setPrecioUnitario, and absent
        /// from every insert and update.
        /// </summary>
        private Decimal dPrecioUnitario;
        /// <summary>
        /// Receives the Consumo column in loadAcopNeceObra rather than a value computed in this
        /// class.
        /// </summary>
        private Decimal dTotal;

        private int decimalesPrecio;
        private int decimalesConsumo;
        private int decimalesTotal;

        /// <summary>
        /// Apart from sDescripcionUnitario every string field starts null, so the key fields must
        /// be set before any where clause is built.
        /// </summary>
        public AcopNeceDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }


        ////////////////////////////////////////////////////////////////////////////////////////////////
        // @Data Base Methods
        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public bool read()
        {
            // Selects by the ObrCod and AnCont pair, and the boolean from the inherited read is
            // returned unchanged.
            string sQuery = "select * from acopnece where " +
                            getWhereCondition();
            return read(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public bool exists()
        {
            // Same filter as read, but the query goes to the inherited exists.
            string sQuery = "select * from acopnece where " +
                            getWhereCondition();
            return exists(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        ///////////////////////////////////////////////////////////////////////////

        internal override void load(NotNullDataReader reader)
        {
            // Columns are fetched by name, so they must match the acopnece table, and the caller
            // positions the reader on a row before calling.
            ObrCod = reader.GetString("ObrCod");
            AnCont = reader.GetInt64("AnCont");
            AnCapCod = reader.GetString("AnCapCod");
            AnDesCod = reader.GetString("AnDesCod");
            AnDesCon = reader.GetInt32("AnDesCon");
            AnUniCod = reader.GetString("AnUniCod");
            // AnUnidad passes through its string form and Convert.ToDecimal instead of a typed
            // getter, so whatever numeric type the reader returns ends up as a decimal.
            AnUnidad = Convert.ToDecimal(reader.GetValue("AnUnidad").ToString());
            AnTipUni = reader.GetString("AnTipUni");
            AnEmpCod = reader.GetString("AnEmpCod");
            AnArtCod = reader.GetString("AnArtCod");
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        internal void loadAcopNeceObra(NotNullDataReader reader)
        {
            // Reads columns by alias, so the query feeding this must expose Descripcion, AnDesCod,
            // AnCapCod, Precio, Consumo, Tipo, Cantidad and CodUnitario. ObrCod, AnCont, AnDesCon,
            // AnEmpCod and AnArtCod keep whatever values they already held, so a later
            // getWhereCondition uses those older values.
            sDescripcionUnitario = reader.GetString("Descripcion");
            AnDesCod = reader.GetString("AnDesCod");
            AnCapCod = reader.GetString("AnCapCod");
            dPrecioUnitario = Convert.ToDecimal(reader.GetValue("Precio").ToString());
            // Consumo lands in dTotal and, two lines down, Cantidad lands in AnUnidad, both
            // converted through their string form.
            dTotal = Convert.ToDecimal(reader.GetValue("Consumo").ToString());
            AnTipUni = reader.GetString("Tipo");
            AnUnidad = Convert.ToDecimal(reader.GetValue("Cantidad").ToString());
            AnUniCod = reader.GetString("CodUnitario");
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void writeBCtl()
        {            
            // Same column list and order as write; the only difference is how the chapter and
            // decomposed codes are stored.
            String sQuery = "insert into acopnece(ObrCod,AnCont,AnCapCod,AnDesCod,AnDesCon,AnUniCod,AnUnidad,AnTipUni,AnEmpCod,AnArtCod) values (";
            sQuery += "'" + Converter.fixString(ObrCod) + "',";
            sQuery += NumberUtil.toString(AnCont) + ",";
            // A code that trims to empty is stored as NULL, so '   ' becomes NULL while ' A1' is
            // stored quoted. AnCapCod and AnDesCod must not be null here, since Trim is called on
            // them.
            if (AnCapCod.Trim() != string.Empty)
            {
                sQuery += "'" + Converter.fixString(AnCapCod) + "',";  
            }else
            {
                sQuery += "NULL,";  
            }
            if (AnDesCod.Trim() != string.Empty)
            {
                sQuery += "'" + Converter.fixString(AnDesCod) + "',";  
            }else
            {
                sQuery += "NULL,";  
            }
            // The contract number, quantity and remaining codes follow exactly as in write, blank
            // strings included.
            sQuery +=  NumberUtil.toString(AnDesCon) + ",";
            sQuery += "'" + Converter.fixString(AnUniCod) + "',";
            sQuery += NumberUtil.toString(AnUnidad) + ",";
            sQuery += "'" + Converter.fixString(AnTipUni) + "',";
            sQuery += "'" + Converter.fixString(AnEmpCod) + "',";
            sQuery += "'" + Converter.fixString(AnArtCod) + "')";
            write(sQuery);
        }

        public override void write()
        {
            // Inserts every column quoted as it stands, blank codes included, unlike writeBCtl.
            // AnCont must already be chosen by the caller, since nothing here assigns it.
            String sQuery = "insert into acopnece(ObrCod,AnCont,AnCapCod,AnDesCod,AnDesCon,AnUniCod,AnUnidad,AnTipUni,AnEmpCod,AnArtCod) values (" +
                             "'" + Converter.fixString(ObrCod) + "'," +
                             NumberUtil.toString(AnCont) + "," +
                             "'" + Converter.fixString(AnCapCod) + "'," +
                             "'" + Converter.fixString(AnDesCod) + "'," +
                             NumberUtil.toString(AnDesCon) + "," +
                             "'" + Converter.fixString(AnUniCod) + "'," +
                             NumberUtil.toString(AnUnidad) + "," +
                             "'" + Converter.fixString(AnTipUni) + "'," +
                             "'" + Converter.fixString(AnEmpCod) + "'," +
                             "'" + Converter.fixString(AnArtCod) + "')";
            write(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public override void update()
        {
            // Rewrites every column, key columns included, and finds the row through
            // getWhereCondition built from the same fields. Changing ObrCod or AnCont before
            // calling therefore targets the row with the new key, not the one originally read.
            string sQuery = "update acopnece " +
                            "set ObrCod = '" + Converter.fixString(ObrCod) + "', " +
                            "AnCont = " + NumberUtil.toString(AnCont) + ", " +
                            "AnCapCod = '" + Converter.fixString(AnCapCod) + "', " +
                            "AnDesCod = '" + Converter.fixString(AnDesCod) + "', " +
                            "AnDesCon = " + NumberUtil.toString(AnDesCon) + ", " +
                            "AnUniCod = '" + Converter.fixString(AnUniCod) + "', " +
                            "AnUnidad = " + NumberUtil.toString(AnUnidad) + ", " +
                            "AnTipUni = '" + Converter.fixString(AnTipUni) + "', " +
                            "AnEmpCod = '" + Converter.fixString(AnEmpCod) + "', " +
                            "AnArtCod = '" + Converter.fixString(AnArtCod) + "' " +
                            "where " + getWhereCondition();
            update(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void updateUnidadesPedidas()
        {
            // Matches through getWhereCondition2, so every row sharing the obra, chapter,
            // decomposed code, contract and the current AnEmpCod and AnArtCod gets the new
            // AnUnidad. Both codes are then reset to a single space in the table, the blank value
            // that deleteAcopNeceObra tests for, while this object's own fields keep their old
            // values.
            string sQuery = "update acopnece " +
                            "set AnUnidad = " + NumberUtil.toString(AnUnidad) + ", " +                            
                            "AnEmpCod = ' ', " +
                            "AnArtCod = ' ' " +
                            "where " + getWhereCondition2();
            update(sQuery);
        }
        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public override void delete()
        {
            // Removes the row or rows matching getWhereCondition, so ObrCod and AnCont must be set
            // first.
            string sQuery = "delete from acopnece where " +
                            getWhereCondition();
            delete(sQuery);
        }
        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void deleteAcopNece(string sObra)
        {
            // Clears every acopnece row of the given obra, whatever the fields of this instance
            // hold.
            string sQuery = "delete FROM acopnece WHERE " +    
                            " obrcod = '" + Converter.fixString(sObra) + "'";
            delete(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void deleteAcopNeceObra(string sObra)
        {
            // Deletes only the obra's rows whose four codes, chapter, decomposed, AnEmpCod and
            // AnArtCod, are each NULL or a single space, leaving any row that carries one of them.
            string sQuery = "delete FROM acopnece WHERE " +
                            " obrcod = '" + Converter.fixString(sObra) + "' " +
                            " AND (AnCapCod IS NULL OR AnCapCod = ' ') " +
                            "  AND (AnDesCod IS NULL OR AnDesCod = ' ')  " +
                            "  AND (AnEmpCod IS NULL OR AnEmpCod = ' ') " +
                            "  AND (AnArtCod IS NULL OR AnArtCod = ' ') ";
            delete(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void deleteAcopNeceObraCapitulo(string sObra)
        {
            // Keeps the blank tests on AnDesCod, AnEmpCod and AnArtCod from deleteAcopNeceObra and
            // differs from it only in the AnCapCod test.
            string sQuery = "delete FROM acopnece WHERE " +
                            " obrcod = '" + Converter.fixString(sObra) + "' " +
                            " AND (AnCapCod != NULL OR AnCapCod != ' ') " +
                            "  AND (AnDesCod IS NULL OR AnDesCod = ' ')  " +
                            "  AND (AnEmpCod IS NULL OR AnEmpCod = ' ') " +
                            "  AND (AnArtCod IS NULL OR AnArtCod = ' ') ";
            delete(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void deleteAcopNeceObraCapituloDescompuesto(string sObra)
        {
            // Differs from deleteAcopNeceObraCapitulo only in the AnDesCod test, with the AnEmpCod
            // and AnArtCod blank tests unchanged.
            String sQuery = "delete FROM acopnece WHERE " +
                            " obrcod = '" + Converter.fixString(sObra) + "' " +
                            " AND (AnCapCod != NULL OR AnCapCod != ' ') " +
                            "  AND (AnDesCod != NULL OR AnDesCod != ' ')  " +
                            "  AND (AnEmpCod IS NULL OR AnEmpCod = ' ') " +
                            "  AND (AnArtCod IS NULL OR AnArtCod = ' ') ";
            delete(sQuery);
        }
        
        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public bool verificaRegistroAcopNeceGlobal(string sObra, string sUniCod)
        {
            // Filters the obra's rows by AnUniCod, with further tests on AnEmpCod and AnArtCod,
            // and the inherited exists supplies the boolean.
            string sQuery = @"SELECT * FROM ACOPNECE
                        WHERE OBRCOD = '" + Converter.fixString(sObra) + @"' AND 
                        ANUNICOD = '" + Converter.fixString(sUniCod) + @"' AND 
                        (AnEmpCod != NULL OR AnEmpCod != ' ') AND 
                        (AnArtCod != NULL OR AnArtCod != ' ')";
            return exists(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public bool verificaRegistroAcopNeceCapitulo(string sObra, string sUniCod, string sCapitulo)
        {
            // Adds the chapter to the filter of verificaRegistroAcopNeceGlobal, so for the same
            // obra and unit code a true here implies a true there.
            string sQuery = @"SELECT * FROM ACOPNECE
                        WHERE OBRCOD = '" + Converter.fixString(sObra) + @"' AND 
                        ANUNICOD = '" + Converter.fixString(sUniCod) + @"' AND 
                        ANCAPCOD = '" + Converter.fixString(sCapitulo) + @"' AND
                        (AnEmpCod != NULL OR AnEmpCod != ' ') AND 
                        (AnArtCod != NULL OR AnArtCod != ' ')";
            return exists(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public bool verificaRegistroAcopNeceUnidadObra(string sObra, string sUniCod, string sCapitulo, string sDescomp)
        {
            // Narrows further by decomposed code, each of the three verifica methods adding one
            // equality to the previous filter.
            string sQuery = @"SELECT * FROM ACOPNECE
                        WHERE OBRCOD = '" + Converter.fixString(sObra) + @"' AND 
                        ANUNICOD = '" + Converter.fixString(sUniCod) + @"' AND 
                        ANCAPCOD = '" + Converter.fixString(sCapitulo) + @"' AND
                        ANDESCOD = '" + Converter.fixString(sDescomp) + @"' AND
                        (AnEmpCod != NULL OR AnEmpCod != ' ') AND 
                        (AnArtCod != NULL OR AnArtCod != ' ')";
            return exists(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public long obtieneContador(string sObra)
        {
            // Aliases the maximum as ANCONT so readLong can fetch it by that name. MAX yields SQL
            // NULL when the obra has no rows.
            string sQuery = @"SELECT MAX(ANCONT) ANCONT FROM ACOPNECE
                            WHERE OBRCOD = '" + Converter.fixString(sObra) + "'";
            return readLong(sQuery, "ANCONT");
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public long getDuracionTareaUnidadDeObra(string sObra, string sCapitulo, string sDescompuesto, int iContrato)
        {
            // Takes the largest AnUnidad among 'MAO' rows with the same obra, chapter, decomposed
            // code and contract, aliased UNIDAD for readLong. The column is DECIMAL(15, 3), but
            // the value comes back through readLong as a long.
            String sQuery = "SELECT MAX(ANUNIDAD) UNIDAD FROM ACOPNECE " +
                "WHERE OBRCOD = '" + Converter.fixString(sObra) + "' " +
                "AND ANCAPCOD = '" + Converter.fixString(sCapitulo) + "' " +
                "AND ANDESCOD = '" + Converter.fixString(sDescompuesto) + "' " +
                "AND ANDESCON = " + NumberUtil.toString(iContrato) + " "+
                "AND ANTIPUNI = 'MAO'";
            return readLong(sQuery, "UNIDAD");
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public int countAcopNeceByFilter(string sObra, string sTPreCod, string sCapitulo, string sDescompuesto, int iContrato, string searchText)
        {
            string sQuery = @"SELECT COUNT(*) CANTIDAD FROM acopnece WHERE " +
                            " obrcod = '" + Converter.fixString(sObra) + "'";
            // An empty argument selects rows with a blank or NULL code instead of skipping the
            // filter: with sCapitulo "" and sDescompuesto "D1", only rows of the obra with no
            // chapter and decomposed code D1 are counted. Both arguments must be non-null, since
            // Equals is called on them.
            if (sCapitulo.Equals(string.Empty))
            {
                sQuery += " AND (ANCAPCOD = ' ' OR ANCAPCOD IS NULL) ";
            }
            else
            {
                sQuery = sQuery +
                         " AND ANCAPCOD  = '" + Converter.fixString(sCapitulo) + "'";
            }
            if(sDescompuesto.Equals(string.Empty))
            {
                sQuery += " AND (ANDESCOD = ' ' OR ANDESCOD IS NULL) ";
            }
            else
            {
                sQuery = sQuery +
                         " AND ANDESCOD  = '" + Converter.fixString(sDescompuesto) + "'";
            }
            // The parenthesis opened here closes after the last clause, so the four ORs form one
            // group joined by AND to the obra, chapter and decomposed filters. Without it a match
            // in any column would bypass those filters. translate maps accented capitals to plain
            // ones on both sides, so 'josé' finds 'JOSE', and an empty searchText yields '%%',
            // which matches any non-null value.
            sQuery = sQuery +
                     "    and (translate(upper(ANUniCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like " +
                     "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            sQuery = sQuery +
                     "    or translate(upper(AnTipUni),'ÁÉÍÓÚÜÑ','AEIOUUN') like " +
                     "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            sQuery = sQuery +
                     "    or translate(upper(AnEmpCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like " +
                     "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            sQuery = sQuery +
                     "    or translate(upper(AnArtCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like " +
                     "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";

            // COUNT(*) is aliased CANTIDAD so readInt can fetch it by name.
            return readInt(sQuery, "CANTIDAD");
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public string getCodigoPresupuestoCosto(string sObra)
        {
            // Reads OBRAPRES, not acopnece, returning the TPRECOD of the obra's budget row flagged
            // with OBRTPRECOS = 'S'. The instance's fields play no part.
            string sQuery = @"select * from OBRAPRES
                            where OBRCOD = '" + Converter.fixString(sObra) + "' AND OBRTPRECOS = 'S'";
            return readString(sQuery, "TPRECOD");
        }

        public bool readByUnitario()
        {
            // Finds the row by obra and unit code through getWhereCondition3 instead of the AnCont
            // counter, so ObrCod and AnUniCod must be set first.
            string sQuery = "select * from acopnece where " +
                            getWhereCondition3();
            return read(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public bool Lock()
        {
            // Oracle's for update nowait keeps the selected row locked in the current transaction
            // and makes the statement fail at once, instead of waiting, when another session
            // already holds it.
            string sQuery = "select * from acopnece where " +
                            getWhereCondition() + " for update nowait";
            return read(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public string getWhereCondition()
        {
            // read, exists, update, delete and Lock all share this key filter, so editing it
            // changes which row every one of them touches.
            string cad = "ObrCod = '" + Converter.fixString(ObrCod) + "' and " +
                         "AnCont = " + NumberUtil.toString(AnCont);
            return cad;
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public string getWhereCondition2()
        {
            // Compares every code column except AnUniCod, plus the contract number, with plain
            // equality, so it can match several rows, and updateUnidadesPedidas is its only user
            // here. A row with a NULL chapter or decomposed code, as writeBCtl stores, never
            // matches an equality test in SQL.
            string cad = "ObrCod = '" + Converter.fixString(ObrCod) + "' " +
                         "and AnCapCod = '" + Converter.fixString(AnCapCod) + "' " +
                         "and AnDesCod= '" + Converter.fixString(AnDesCod) + "' " +
                         "and AnDesCon = " + NumberUtil.toString(AnDesCon) + " " +
                         "and AnEmpCod = '" + Converter.fixString(AnEmpCod) + "' " +
                         "and AnArtCod= '" + Converter.fixString(AnArtCod) + "'";
            return cad;
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public string getWhereCondition3()
        {
            // Filters by obra and unit code only, for readByUnitario.
            string cad = "ObrCod = '" + Converter.fixString(ObrCod) + "' and " +
                         "AnUniCod= '" + Converter.fixString(AnUniCod) + "'";
            return cad;
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        // @Methods to set class variables.
        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void setObrCod(string ObrCod)
        {
            this.ObrCod = ObrCod;
        }


        /// <summary>
        /// With ObrCod this value feeds getWhereCondition, so set both before any single-row
        /// operation.
        /// </summary>
        public void setAnCont(long AnCont)
        {
            this.AnCont = AnCont;
        }


        /// <summary>
        /// writeBCtl calls Trim on this value, so pass an empty string rather than null for no
        /// chapter.
        /// </summary>
        public void setAnCapCod(string AnCapCod)
        {
            this.AnCapCod = AnCapCod;
        }


        /// <summary>
        /// Same rule as the chapter code: writeBCtl trims this value and stores NULL when it is
        /// blank.
        /// </summary>
        public void setAnDesCod(string AnDesCod)
        {
            this.AnDesCod = AnDesCod;
        }


        public void setAnDesCon(int AnDesCon)
        {
            this.AnDesCon = AnDesCon;
        }


        public void setAnUniCod(string AnUniCod)
        {
            this.AnUniCod = AnUniCod;
        }


        /// <summary>
        /// The value write, update and updateUnidadesPedidas put in the AnUnidad column.
        /// </summary>
        public void setAnUnidad(Decimal AnUnidad)
        {
            this.AnUnidad = AnUnidad;
        }


        public void setAnTipUni(string AnTipUni)
        {
            this.AnTipUni = AnTipUni;
        }

        public void setAnEmpCod(string AnEmpCod)
        {
            this.AnEmpCod = AnEmpCod;
        }

        public void setAnArtCod(string AnArtCod)
        {
            this.AnArtCod = AnArtCod;
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void setDescripcionUnitario(string DescripcionUnitario)
        {
            // This and the price and total setters fill in-memory fields that no statement in this
            // class stores.
            sDescripcionUnitario = DescripcionUnitario;
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void setPrecioUnitario(Decimal PrecioUnitario)
        {
            dPrecioUnitario = PrecioUnitario;
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void setTotal(Decimal Total)
        {
            dTotal = Total;
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void setDecimalesConsumo(int DecimalesConsumo)
        {
            decimalesConsumo = DecimalesConsumo;
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void setDecimalesPrecio(int DecimalesPrecio)
        {
            decimalesPrecio = DecimalesPrecio;
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void setDecimalesTotal(int DecimalesTotal)
        {
            decimalesTotal = DecimalesTotal;
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        // @Methods to get class variables.
        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public string getObrCod()
        {
            return ObrCod;
        }


        public long getAnCont()
        {
            return AnCont;
        }


        public string getAnCapCod()
        {
            return AnCapCod;
        }


        public string getAnDesCod()
        {
            return AnDesCod;
        }


        public int getAnDesCon()
        {
            return AnDesCon;
        }


        public string getAnUniCod()
        {
            return AnUniCod;
        }


        /// <summary>
        /// Holds the Cantidad column after loadAcopNeceObra, or the AnUnidad column after load.
        /// </summary>
        public Decimal getAnUnidad()
        {
            return AnUnidad;
        }


        public string getAnTipUni()
        {
            return AnTipUni;
        }


        public string getAnEmpCod()
        {
            return AnEmpCod;
        }

        public string getAnArtCod()
        {
            return AnArtCod;
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public Decimal getPrecioUnitario()
        {
            return dPrecioUnitario;
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public Decimal getTotal()
        {
            // Returns the Consumo value from loadAcopNeceObra, or whatever setTotal stored last.
            return dTotal;
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public string getDescripcionUnitario()
        {
            // Empty until loadAcopNeceObra or setDescripcionUnitario assigns it, never null unless
            // a null is passed in.
            return sDescripcionUnitario;
        }
    }
}
