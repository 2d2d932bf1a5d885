/*
 * Reads, truncates and deletes rows of the websuscripciones table by building SQL text and handing
 * it to the inherited read, truncate and delete helpers. The search methods fold case and Spanish
 * accents on both sides with upper and translate, then match the text as a substring across a
 * fixed list of columns. When rows arrive, load wraps each one in a WebSuscripcionesDataBase that
 * shares this container's dataBaseAccess and adds it to the container. readInfoSuscripciones is
 * the exception: it runs its own joined query and returns plain string arrays instead of filling
 * the container.
 */
namespace VelvoRia.Persistence.WebVentas {
	#region Usings
		using System;
		using System.Collections;
		using VelvoRia.Persistence.Access;
		using VelvoRia.Persistence.Util;
		using NumberUtil = VelvoRia.Utils.NumberUtil;
	#endregion

    public class WebSuscripcionesDataBaseContainer : GenericDataBaseContainer {
        /// <summary>
        /// Keeps the given dataBaseAccess in the base class, where load later passes it on to every
        /// row object it creates.
        /// </summary>
        public WebSuscripcionesDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){}

	    /// <summary>
	    /// Unfiltered read of every row with no ORDER BY, so the row order is whatever the database
	    /// returns.
	    /// </summary>
	    public override void read () {
		    string sqlSentence = "select * from websuscripciones";
		    read(sqlSentence);
	    }

	    /// <summary>
	    /// An empty searchText skips the WHERE clause, and rows of zero or less skips the limit, so
	    /// readByDesc("", 0) reads the whole table ordered by RegId, SusId.
	    /// </summary>
	    public void readByDesc(string searchText, int rows) {
		    string sqlSentence = "select * from websuscripciones";
		    if (searchText.Length>0) {
			    // The OR chain has no outer parentheses, which is fine here because it is the only
			    // condition. Example: a search for "canción" becomes CANCION on the pattern side
			    // and matches a stored "Cancion" or "CANCIÓN".
			    sqlSentence = sqlSentence + " where translate(upper(SusMedioPago),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusSuscripcionId),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusPagadorId),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusPagadorEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusPeriodoPrueba1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusPeriodoRegular),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusMontoMoneda),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusMail),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusUsuario),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusPassword),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusApellido),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusDireccion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusCiudad),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusProvinciaEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusCodigoPostal),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusPais),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusNombreEmpresa),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		    }
		    // The ORDER BY is appended before the limit is applied, so the top rows are taken from
		    // the sorted result.
		    sqlSentence = sqlSentence + " order by RegId, SusId";
		    if (rows>0) {
			    // DBFormatter.selectTopRows receives the whole statement, ORDER BY included, and
			    // returns the limited form that is actually executed.
			    sqlSentence = DBFormatter.selectTopRows(sqlSentence, rows); 
		    }
            read(sqlSentence);
	    }

	    /// <summary>
	    /// Uses the same filter as readByDesc, but this statement has no ORDER BY and pages with
	    /// begin and end instead of a row count.
	    /// </summary>
	    public void readByPagination (string searchText, int begin, int end) {
		    string sqlSentence = "select * from websuscripciones";
		    if (searchText.Length>0) {
			    sqlSentence = sqlSentence + " where translate(upper(SusMedioPago),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusSuscripcionId),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusPagadorId),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusPagadorEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusPeriodoPrueba1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusPeriodoRegular),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusMontoMoneda),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusMail),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusUsuario),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusPassword),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusApellido),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusDireccion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusCiudad),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusProvinciaEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusCodigoPostal),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusPais),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    sqlSentence = sqlSentence + " or translate(upper(SusNombreEmpresa),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		    }
		    // Paging applies only when begin is positive and not past end. For example, begin 0,
		    // or begin 11 with end 10, reads every matching row unpaged.
		    if (begin>0 && begin <= end) {
			    sqlSentence= DBFormatter.selectPaginationRows(sqlSentence,begin,end);
		    }
            read(sqlSentence);
	    }

	    /// <summary>
	    /// Plain equality with none of the upper/translate folding, so estado has to match the
	    /// stored SusEstado text exactly as the database compares it.
	    /// </summary>
	    public void readByEstado(string estado) {
		    string sqlSentence = "select * from websuscripciones where SusEstado = '" + Converter.fixString(estado) + "'";
		    read(sqlSentence);
	    }

	    /// <summary>
	    /// Each call to reader.Read() moves to the next row, and the new object's load reads the
	    /// current row's columns before Add appends it. An empty reader leaves the container
	    /// unchanged.
	    /// </summary>
	    internal override void load (NotNullDataReader reader) {
		    while (reader.Read()) {
			    WebSuscripcionesDataBase WebSuscripcionesDataBase = new WebSuscripcionesDataBase(dataBaseAccess);
			    WebSuscripcionesDataBase.load(reader);
			    Add(WebSuscripcionesDataBase);
		    }
	    }

	    /// <summary>
	    /// Truncating removes every row in the table, not just the rows loaded into this container.
	    /// </summary>
	    public override void truncate () {
		    string sqlSentence = "truncate table websuscripciones";
		    truncate (sqlSentence);
	    }

	    /// <summary>
	    /// The join with webregistro means a RegId with no webregistro row yields nothing, even if
	    /// subscriptions exist. The number is turned into text and quoted like a string literal.
	    /// </summary>
	    public void readActivasByRegId(long regId) {
		    string sqlSentence = "select s.* from websuscripciones s, webregistro r where s.RegId = r.RegId and r.RegId = '"+Converter.fixString(regId.ToString())+"' and s.SusEstado = 'Activa'";
		    read(sqlSentence);
	    }

	    /// <summary>
	    /// Unlike readByDesc, rows whose SusEstado is 'Inactiva' are always excluded, and the
	    /// search is limited to a single RegId.
	    /// </summary>
	    public void readByRegId(long regId, string searchText, int rows) {
		    string sqlSentence = "select * from websuscripciones where RegId = "+NumberUtil.toString(regId) + " and SusEstado <> 'Inactiva'";
		    if (searchText.Length>0) {
			     // The opening parenthesis here and the closing one at the end of the
			     // SusNombreEmpresa clause group the whole OR chain. Because AND binds tighter
			     // than OR, dropping them would let rows of any RegId or state through whenever a
			     // later column matched.
			     sqlSentence = sqlSentence + " and (translate(upper(SusMedioPago),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusSuscripcionId),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusPagadorId),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusPagadorEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusPeriodoPrueba1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusPeriodoRegular),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusMontoMoneda),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusMail),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusUsuario),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusPassword),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusApellido),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusDireccion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusCiudad),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusProvinciaEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusCodigoPostal),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusPais),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			     sqlSentence = sqlSentence + " or translate(upper(SusNombreEmpresa),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
		    }
		    sqlSentence = sqlSentence + " order by RegId, SusId";
		    if (rows>0) {
			    sqlSentence = DBFormatter.selectTopRows(sqlSentence, rows); 
		    }
            read(sqlSentence);
	    }

	    /// <summary>
	    /// Returns one String[] per current product line of an active or free-trial subscription
	    /// for regId. On no matches it returns an empty array, and any failure is thrown, never
	    /// returned as null.
	    /// </summary>
	    public String[][] readInfoSuscripciones(long regId) {
		    String[][] arrayInfo = null;
		    NotNullDataReader reader = null;
		    ArrayList array = new ArrayList();
		    try {
			    // Joins subscriptions to their history rows on both RegId and SusId, then to
			    // product and edition names through the history's product and edition codes.
			    string sqlSentence =  "select websuscripcioneshistorico.SusProductoCantidad, websuscripciones.SusId, websuscripciones.SusComentario, productos.ProductoNombre, productosediciones.EdicionNombre from websuscripciones, websuscripcioneshistorico, productos, productosediciones where websuscripciones.RegId = websuscripcioneshistorico.RegId and websuscripciones.SusId = websuscripcioneshistorico.SusId and websuscripciones.RegId= '"+Converter.fixString(regId.ToString())+"'";
			    // Only history lines that have already started by today are kept. The DateUtil
			    // representation is spliced in as is, with no quotes added here.
			    sqlSentence = sqlSentence + " and websuscripciones.SusEstado in ('Activa','Prueba Gratuita') and websuscripcioneshistorico.SusProductoFechaDesde <= " + DateUtil.getCompleteDateRepresentation(DateTime.Today);
			    sqlSentence = sqlSentence + " and (websuscripcioneshistorico.SusProductoFechaHasta >= " + DateUtil.getCompleteDateRepresentation(DateTime.Today) + " or websuscripcioneshistorico.SusProductoFechaHasta is null";
			    // A line also counts as open when SusProductoFechaHasta is null or at or below
			    // DateUtil.MinValue, as well as when it ends today or later.
			    sqlSentence = sqlSentence + " or websuscripcioneshistorico.SusProductoFechaHasta <= " + DateUtil.getCompleteDateRepresentation(DateUtil.MinValue) + ")";
			    sqlSentence = sqlSentence + " and productos.ProductoCodigo = websuscripcioneshistorico.SusProductoCodigo and productosediciones.ProductoCodigo = websuscripcioneshistorico.SusProductoCodigo and productosediciones.EdicionCodigo = websuscripcioneshistorico.SusEdicionCodigo";
			    reader = dataBaseAccess.executeQuery(sqlSentence);
			    while(reader.Read()) {
				    // The query selects five columns, so each row gets 4 slots. For example, (2,
				    // 7, "x", "Pro", "Anual") becomes ["2", "7", "x", "Pro Anual"].
				    String[] info = new String[reader.ColumnCount()-1];
				    for (int i=0;i<info.Length;i++) {
					    // Slot 3 joins ProductoNombre with EdicionNombre at column 4. This is why
					    // the array is one shorter than the column count, and why the loop never
					    // reads past column 4.
					    if(i==3) {
						    info[i]=reader.GetValue(i).ToString()+" "+reader.GetValue(i+1).ToString();
					    } else {
						    info[i]=reader.GetValue(i).ToString();
					    }
				    }
				    array.Add(info);
			    }
			    // The ArrayList contains only String[] entries, so asking ToArray for
			    // typeof(String[]) produces an array that can be cast to String[][].
			    arrayInfo = (String[][])array.ToArray(typeof(String[]));
		    } catch(Exception ex) {
			    // Wraps every failure, including query errors, in a PersistenceException that
			    // names this class and method and keeps the original as the inner exception.
			    throw new PersistenceException("Error in class " +this.GetType().Name+ "<readInfoSuscripciones> : "+ex.Message,ex);
		    } finally {
			    // Runs on success and on failure, so the reader is closed before the result is
			    // returned or the wrapped exception leaves the method.
			    if (reader!=null) reader.Close();
		    }
		    return arrayInfo;
	    }

	    /// <summary>
	    /// Removes every row for regId whatever its SusEstado, so inactive subscriptions are
	    /// deleted too, unlike the rows readByRegId shows.
	    /// </summary>
	    public void deleteByRegId(long regId) {
		    string query = "delete from WEBSUSCRIPCIONES where RegId = "+ NumberUtil.toString(regId);
		    delete (query, false);
	    }
    }
}
