/*
 * Builds SQL text against the PARTRA table and, depending on the method, loads matching rows into
 * this container, returns a count or a sum, or returns rows as string arrays. Each query is
 * assembled by string concatenation: text arguments pass through Converter.fixString, dates
 * through DateUtil, and integers through NumberUtil. A filter is appended only when its argument
 * is non-blank or positive. Methods that call the inherited read turn each row into a
 * PartraDataBase through load. The report methods open a NotNullDataReader from dataBaseAccess
 * themselves, copy chosen columns, and close the reader in a finally block where one is present.
 */
using System;
using System.Text;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Collections;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.PresupuestosObra
{

    /// <summary>
    /// Holds PartraDataBase items added through the base class Add; the dataBaseAccess field used
    /// by every query here is reached through GenericDataBaseContainer.
    /// </summary>
    public class PartraDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// Compared with the tipoCosto argument of both readPartesTrabajadorObra overloads; when
        /// equal, only rows whose PCAP starts with '#' are kept, otherwise those rows are excluded.
        /// </summary>
        private const String TIPO_GASTOS = "GGE";

        #region Constructors
        /// <summary>
        /// Hands the access object to the base class, which every query method below uses to
        /// execute its SQL.
        /// </summary>
        public PartraDataBaseContainer(DataBaseAccess dataBaseAccess)    
		    : base(dataBaseAccess){ }

        #endregion
        #region Methods Databsase
		/// <summary>
		/// Method for read partes with no filter.
		/// </summary>
		public override void read()
		{
			// Unfiltered select over PARTRA; every row is loaded through the one-argument read
			// overload and load.
			String databaseQuery = "select * from PARTRA";
			read(databaseQuery);
		}

		public int countCostosImputadosTrabajoByObra(String obcod)
		{
			// Counts rows with PCENCOS 'OB' and the given POBRA; the alias CANTIDAD must match the
			// column name passed to readInt below.
			String databaseQuery = "select count(*) CANTIDAD from PARTRA where ";
            databaseQuery += "PCENCOS = 'OB' ";
            databaseQuery += "and POBRA = '" + Converter.fixString(obcod) + "'";

            return readInt(databaseQuery, "CANTIDAD", false);
		}

		/// <summary>
		/// Free-text search over almost every text column of PARTRA, optionally capped at a number
		/// of rows.
		/// </summary>
		public void readByDesc(String searchText, int rows)
		{
			String databaseQuery = "select * from PARTRA";

			// An empty searchText adds no WHERE clause, so every row is returned, still subject to
			// the row cap.
			if(searchText.Length > 0)
			{
				// Both sides are upper-cased and then passed through translate, which maps each
				// accented letter in ÁÉÍÓÚÜÑ to the letter at the same position in AEIOUUN. A
				// search for "año" becomes "ANO" and matches a stored "Año". Each following line
				// ORs in another column with the same wrapped pattern, so a hit in any one column
				// selects the row.
				databaseQuery+= " where translate(upper(PCOMEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PCEBCOS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(POBRA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PPRES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PCAP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PPROM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PPRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PPAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PSUB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PCENDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PTIPHOR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PTIPUNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PAD1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PAD2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PAD3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PAD4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PINMCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PZONCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PEFIM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PSFIM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PNFIM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PUNICOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PTCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PGE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PGE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PGE3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PGE4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PGE5),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PGP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PCODG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				databaseQuery+= " or translate(upper(PDESG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			// When rows is zero or negative the full result is read; otherwise
			// DBFormatter.selectTopRows rewrites the query to return at most rows rows.
			if(rows > 0)
			{
				databaseQuery = DBFormatter.selectTopRows(databaseQuery,rows);
			}
			read(databaseQuery);
		}

		//Abstract methods
		/// <summary>
		/// Called by read(String databaseQuery, List<databaseQuery>) (Access layer). The reader is already open, do not close the reader into this method.
		/// </summary>
		internal override void load(NotNullDataReader reader) 
		{ 
			// The access layer calls this with the reader already positioned before the first row
			// and closes it afterwards. Each row becomes a new PartraDataBase that fills itself
			// from the current reader position and is appended to this container.
			while (reader.Read())
			{
				PartraDataBase partradatabase = new PartraDataBase(dataBaseAccess);    
				
				partradatabase.load(reader);  
				Add(partradatabase);        
			}
		}

		/// <summary>
		/// Delete database in the table. Generated by a rule Genexus.
		/// </summary>
		public override void truncate( )
		{
			// Removes every row of PARTRA through the base truncate, not only the rows loaded in
			// this container.
			String databaseQuery = "truncate table PARTRA";
			truncate(databaseQuery);
		}
		#endregion

		/// <summary>
		/// Loads the PARTRA rows with PCENCOS 'OB', the given POBRA and PUNICOD, and the latest
		/// PFECH found for that same pair.
		/// </summary>
		public void readByDesc(String sObra, String sUnitario)
		{
			String databaseQuery = "SELECT * FROM PARTRA ";
            databaseQuery += " WHERE PCENCOS = 'OB' ";
            databaseQuery += " AND POBRA ='" + Converter.fixString(sObra) + "'";
			databaseQuery += " AND PUNICOD='" + Converter.fixString(sUnitario) + "'";
			// The subquery repeats the PCENCOS, POBRA and PUNICOD filters so the maximum date is
			// taken within that set. Without them the maximum would come from the whole table and
			// could match no row of the pair.
			databaseQuery += " AND PFECH = (SELECT MAX(PFECH) FROM PARTRA WHERE PCENCOS = 'OB' ";
			databaseQuery += " AND POBRA ='" + Converter.fixString(sObra) + "'";
            databaseQuery += " AND PUNICOD='" + Converter.fixString(sUnitario) + "'";
			// Sorting by PHORPREC descending puts the highest PHORPREC of that latest date first
			// in the container.
			databaseQuery += ") ORDER BY PHORPREC DESC ";
			read(databaseQuery,false);
		}

		/// <summary>
		/// Loads one page of PARTRA rows for a date range. Paging counts groups keyed by date,
		/// TRAORDEN and the POBRA/PPRES/PCAP/PDES/PCON/PUNICOD columns. All rows of the same dates
		/// and TRAORDEN values are then brought back through a join.
		/// </summary>
		public void readPartesTrabajadorByFechas(DateTime fechaIni,DateTime fechaFin, int codTrabajador, int gpTrab,
			String sObrCod, String sPresup, String sCapCod, String sDesCod, int iContrato, String sUnitario, String tipoUnid, 
			String tipoHora, String centroCostos, int begin, int end)
		{
			// centroCostos is placed inside IN ( ) without added quotes, so the caller must pass
			// an already quoted, comma-separated list such as 'OB','GP'. The date bounds come from
			// DateUtil.getCompleteDateRepresentation.
			String databaseQuerySelPU = "SELECT * FROM PARTRA JOIN (SELECT * FROM PARTRA " +
                " WHERE PFECH BETWEEN " +
                DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " +
                DateUtil.getCompleteDateRepresentation(fechaFin) + " AND trim(PCENCOS) IN ("+centroCostos + ") ";

			// Filtro por Trabajador
			if(codTrabajador > 0)
			{
				databaseQuerySelPU+= " AND TRAORDEN = "+NumberUtil.toString(codTrabajador);
			}
			// Filtros por Centro de Costos o Obra
			if ( !sObrCod.Trim().Equals(string.Empty) )
			{
				// Se selecciona obra
				databaseQuerySelPU += " AND trim(POBRA) = '" + Converter.fixString(sObrCod) +"' " ;

				// The PPRES, PCAP, PDES and PUNICOD filters are nested under the POBRA check. They
				// are ignored when sObrCod is blank, even if they have values.
				if ( !sPresup.Trim().Equals(string.Empty) )
				{
					databaseQuerySelPU += " AND trim(PPRES) = '" + Converter.fixString(sPresup) +"' " ;
				}

				if ( !sCapCod.Trim().Equals(string.Empty) )
				{
					databaseQuerySelPU += " AND trim(PCAP) = '" + Converter.fixString(sCapCod) +"' " ;
				}

				if ( !sDesCod.Trim().Equals(string.Empty) )
				{
					// A PDES filter always carries the iContrato value on PCON, so the PDES code
					// and contract number are matched together.
					databaseQuerySelPU += " AND trim(PDES) = '" + Converter.fixString(sDesCod) +"' AND PCON = "
						+ NumberUtil.toString(iContrato) + " ";
				}
				if ( !sUnitario.Trim().Equals(string.Empty) )
				{
					databaseQuerySelPU += " AND trim(PUNICOD) = '" + Converter.fixString(sUnitario) +"' " ;
				}
			}

			if (gpTrab > 0)
			{
				// Filtro por Grupo de Trabajo
				databaseQuerySelPU += " AND PGPT = " + NumberUtil.toString(gpTrab);
			}

			if(!tipoUnid.Trim().Equals(string.Empty))
			{
				databaseQuerySelPU+= " AND PTIPUNI = '"+Converter.fixString(tipoUnid)+"' ";
			}

			if(!tipoHora.Trim().Equals(string.Empty))
			{
				databaseQuerySelPU+= " AND PTIPHOR = '"+Converter.fixString(tipoHora)+"' ";
			}

			//para evitar errores en paginación
			if ( begin <= 0)
				begin = 1;
			// Normalises the page bounds before they reach LIMIT. A begin of 0 becomes 1, and an
			// end that is non-positive or below begin becomes begin + 1. For example, begin 0 and
			// end 0 end up as 1 and 2.
			if ( end <= 0 || end < begin)
				end = begin + 1;

			// LIMIT takes a zero-based offset and a count. For begin 11 and end 20 this gives
			// LIMIT 10,10, that is groups 11 to 20 inclusive. The inner SELECT * with GROUP BY
			// yields one row per group.
			databaseQuerySelPU += " GROUP BY PFECH, TRAORDEN, PCENCOS, POBRA, PPRES, PCAP, PDES, PCON, PUNICOD " +
				"LIMIT " + (begin - 1).ToString() + "," +
				(end - begin + 1).ToString() + ") AS PARTESTRABAJO";

			// Joining back on PFECH and TRAORDEN only means every PARTRA row of a paged date and
			// TRAORDEN pair returns. This includes rows outside the inner filters, such as other
			// PCENCOS or POBRA values.
			databaseQuerySelPU += " ON (PARTRA.PFECH = PARTESTRABAJO.PFECH AND PARTRA.TRAORDEN = PARTESTRABAJO.TRAORDEN)";

			// The outer grouping adds PTIPHOR and PTIPUNI to the key, so one row per combination
			// of those columns within each paged pair reaches the container.
			databaseQuerySelPU += " GROUP BY PARTRA.PFECH, PARTRA.TRAORDEN, PARTRA.PCENCOS, "+
				"PARTRA.POBRA, PARTRA.PPRES, PARTRA.PCAP, PARTRA.PDES, PARTRA.PCON, PARTRA.PUNICOD, PARTRA.PTIPHOR, PARTRA.PTIPUNI ";

			//ordenamos por nercesidad de paginación. Para evitar errores.
			databaseQuerySelPU += " ORDER BY PARTRA.PFECH, PARTRA.TRAORDEN, PARTRA.PCENCOS, "+
				"PARTRA.POBRA, PARTRA.PPRES, PARTRA.PCAP, PARTRA.PDES, PARTRA.PCON, PARTRA.PUNICOD, PARTRA.PGPT ";

			// The fixed ORDER BY keeps page contents stable between calls. The query is handed to
			// the two-argument read, which feeds load.
			read(databaseQuerySelPU, false);
		}

		/// <summary>
		/// Report query for a date range. It filters by PCENCOS type, TRAORDEN text, the POBRA or
		/// PGPT text, unit type and hour type, and fills each PartraDataBase field by field instead
		/// of through load.
		/// </summary>
		public void readInformePartesTrabajadorByFechas(DateTime fechaIni,DateTime fechaFin, String trabajador, String tipoUnid, 
			String tipoHora, String ccostos, String costo, int begin, int end)
		{
			// The inner join to TRABAJAD drops rows whose TRAORDEN has no TRABAJAD entry. The left
			// joins to GMONEDAS, TRAB1 and OBRAS keep rows even when the currency, PGPT or POBRA
			// lookup finds nothing. WHERE 1=1 lets every later filter start with AND.
			String databaseQuerySelPU = "SELECT PARTRA.PFECH, PARTRA.TRAORDEN, PARTRA.PCOMEN, PARTRA.PTIPUNI, PARTRA.PTIPHOR, "+
				"PARTRA.PHORAS, PARTRA.PMONCODO, MONEDASO.MONDES AS MONEDAO, PARTRA.PHORPRECO, "+
				"PARTRA.PMONCODD, MONEDASD.MONDES AS MONEDAD, PARTRA.PHORPREC, PARTRA.PCENCOS, "+
				"PARTRA.PCENDES, OBRAS.OBRCODM as OBRAM, OBRAS.OBRDES as OBRA, PARTRA.PCAP, PARTRA.PDES, PARTRA.PCON, " +
				"PARTRA.PUNICOD, PARTRA.PGPT "+
				"FROM PARTRA "+
				// comprobación de la existencia del trabajador. Para no obtener partes erróneos
				"INNER JOIN TRABAJAD as TRAB ON PARTRA.TRAORDEN = TRAB.TRAORDEN "+
                " LEFT OUTER JOIN GMONEDAS as MONEDASO ON PARTRA.PMONCODO = MONEDASO.MONCOD " +
                " LEFT OUTER JOIN GMONEDAS as MONEDASD ON PARTRA.PMONCODD = MONEDASD.MONCOD " +

				//Descripción del grupo de trabajo
				" LEFT OUTER JOIN TRABAJAD as TRAB1 ON PARTRA.PGPT = TRAB1.TRAORDEN " +

				//Descripción del la obra
				" LEFT OUTER JOIN OBRAS ON PARTRA.POBRA = OBRAS.OBRCOD " +

                " WHERE 1=1 ";

			// Filtro fechas
			if ( fechaIni > DateUtil.NullValueGenexus )
				databaseQuerySelPU += " AND PFECH >= " + DateUtil.getDateRepresentation(fechaIni);

			// Each date bound is applied only when it is later than DateUtil.NullValueGenexus, so
			// passing that value leaves that side of the range open. The bounds use
			// getDateRepresentation, not the complete representation used by the other methods.
			if ( fechaFin > DateUtil.NullValueGenexus )
				databaseQuerySelPU += " AND PFECH <= " + DateUtil.getDateRepresentation(fechaFin);

			// Filtro por tipo de centro de coste
			if ( ccostos.Equals("TD"))
				databaseQuerySelPU += " AND trim(PCENCOS) IN ('OB', 'GP', ' ') ";
			else
				databaseQuerySelPU += " AND trim(PCENCOS) = '" + Converter.fixString(ccostos) + "' " ;

			// Filtro por trabajador
			if (!trabajador.Equals(string.Empty))
			{
				// A non-empty trabajador text is matched, with the same accent folding as
				// readByDesc, against TRAORDENM, TRANOM, TRAAP1 and TRAAP2 of the joined TRABAJAD
				// row; any one match keeps the row.
				databaseQuerySelPU +=
				" AND (translate(upper(TRAB.TRAORDENM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(trabajador)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"+
				" or translate(upper(TRAB.TRANOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(trabajador)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN') "+
				" or translate(upper(TRAB.TRAAP1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(trabajador)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN') "+
				" or translate(upper(TRAB.TRAAP2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(trabajador)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";
			}

			//Centro de costos
			if(ccostos.Equals("OB"))
			{
				// For ccostos 'OB' a non-empty costo is matched against the joined OBRAS code and
				// description. For 'GP' it is matched against the TRAB1 row joined on PGPT. For
				// other ccostos values costo is not used.
				if (!costo.Equals(string.Empty))
				{
					databaseQuerySelPU +=
					" AND (translate(upper(OBRAS.OBRCODM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(costo)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"+
					" or translate(upper(OBRAS.OBRDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(costo)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";
				}
			}
	
			if(ccostos.Equals("GP"))
			{
                if (!costo.Equals(string.Empty))
				{
					databaseQuerySelPU +=
					" AND (translate(upper(TRAB1.TRAORDENM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(costo)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"+
					" or translate(upper(TRAB1.TRANOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(costo)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN') "+
					" or translate(upper(TRAB1.TRAAP1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(costo)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN') "+
					" or translate(upper(TRAB1.TRAAP2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(costo)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";
				}
			}

			// PTIPUNI and PTIPHOR are compared exactly, not by LIKE, and only when the argument is
			// not blank after trimming.
			if(!tipoUnid.Trim().Equals(string.Empty))
			{
				databaseQuerySelPU+= " AND PTIPUNI = '"+Converter.fixString(tipoUnid)+"' ";
			}

			if(!tipoHora.Trim().Equals(string.Empty))
			{
				databaseQuerySelPU+= " AND PTIPHOR = '"+Converter.fixString(tipoHora)+"' ";
			}

			// The order matches readPartesTrabajadorByFechas, so paged results come in the same
			// sequence.
			databaseQuerySelPU += " ORDER BY PFECH, TRAORDEN, PCENCOS, POBRA, PPRES, PCAP, PDES, PCON, PUNICOD, PGPT ";

			// Declared outside the try so the finally block can close it when executeQuery or a
			// read fails part way.
			NotNullDataReader reader = null;
			try
			{
				//Para evitar errores en la paginación
			
				if ( begin == -1 && end == -1)
					reader = dataBaseAccess.executeQuery(databaseQuerySelPU,false);
				else
				{
					// begin and end both equal to -1 request every row. Any other pair goes
					// through DBFormatter.selectPaginationRows, which receives the bounds as
					// given.
					String query = DBFormatter.selectPaginationRows(databaseQuerySelPU,begin,end);
					reader = dataBaseAccess.executeQuery(query,false);
				}

				// Each row is copied column by column into a new PartraDataBase and added to this
				// container.
				while (reader.Read())
				{
					PartraDataBase partradatabase = new PartraDataBase(dataBaseAccess);
					
					partradatabase.setPFech(reader.GetDateTime("PFECH"));
					partradatabase.setTraOrden(reader.GetInt32("TRAORDEN"));
					partradatabase.setPComen(reader.GetString("PCOMEN"));
					partradatabase.setPTipHor(reader.GetString("PTIPHOR"));
					partradatabase.setPTipUni(reader.GetString("PTIPUNI"));
					partradatabase.setPHoras(reader.GetDecimal("PHORAS"));
					// The currency fields store a display string rather than a code: a description
					// of X and a code of 1 become "X [1]". The origin pair uses MONEDAO/PMONCODO
					// and the destination pair uses MONEDAD/PMONCODD.
					partradatabase.setPMonCodO(reader.GetString("MONEDAO")+" ["+reader.GetString("PMONCODO")+"]");
					partradatabase.setPHorPrecO(reader.GetDecimal("PHORPRECO"));
					partradatabase.setPMonCodD(reader.GetString("MONEDAD")+" ["+reader.GetString("PMONCODD")+"]");
					partradatabase.setPHorPrec(reader.GetDecimal("PHORPREC"));
					partradatabase.setPCenCos(reader.GetString("PCENCOS"));
					partradatabase.setPCenDes(reader.GetString("PCENDES"));
					// POBRA is likewise stored as the OBRAS description followed by OBRCODM in
					// brackets, not the raw POBRA code.
					partradatabase.setPObra(reader.GetString("OBRA")+" ["+reader.GetString("OBRAM")+"]");
					partradatabase.setPCap(reader.GetString("PCAP"));
					partradatabase.setPDes(reader.GetString("PDES"));
					partradatabase.setPCon(reader.GetInt32("PCON"));
					partradatabase.setPUniCod(reader.GetString("PUNICOD"));
					partradatabase.setPGpt(reader.GetInt32("PGPT"));
					Add(partradatabase);        
				}
			}
			catch (Exception exception)
			{
				// Any failure while building the reader or copying rows is rethrown as a
				// PersistenceException that keeps the original as inner exception.
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readHorasTrabajadasPorObraMes> : " + exception.Message, exception);
			}
			finally
			{
				if(reader != null)
					reader.Close();
			}
		}


		/// <summary>
		/// Counts PARTRA rows in the date range that have a TRABAJAD row, using the same PCENCOS
		/// list and POBRA-nested filters as readPartesTrabajadorByFechas. The worker is chosen here
		/// by name text instead of by number.
		/// </summary>
		public int countPartesTrabajadorByFechas(DateTime fechaIni,DateTime fechaFin, String nomTrabajador, int gpTrab,
			String sObrCod, String sPresup, String sCapCod, String sDesCod, int iContrato, String sUnitario, String tipoUnid, 
			String tipoHora, String centroCostos)
		{
			/// Obtengo la cantidad de resultados de la SELECT anterior (Para la paginación y reporte)
			String databaseQueryCount = "SELECT COUNT(*) as cantidad FROM PARTRA, TRABAJAD " +
				" WHERE PARTRA.TRAORDEN = TRABAJAD.TRAORDEN AND PFECH BETWEEN " +
				DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " +
				DateUtil.getCompleteDateRepresentation(fechaFin) + " AND trim(PCENCOS) IN ("+centroCostos + ") ";

			// A non-blank nomTrabajador matches by substring on TRANOM, TRAAP1 or TRAAP2 without
			// accent folding, or by exact equality with TRAORDEN.
			if (nomTrabajador.Trim().Length > 0)
			{
				databaseQueryCount += 
					" AND (TRABAJAD.TRANOM LIKE '%" + Converter.fixString(nomTrabajador) + "%' OR " + 
					" TRABAJAD.TRAAP1 LIKE '%" +Converter.fixString(nomTrabajador) + "%' OR " + 
					" TRABAJAD.TRAAP2 LIKE '%" +Converter.fixString(nomTrabajador) + "%' OR " + 
					"TRABAJAD.TRAORDEN = '" + Converter.fixString(nomTrabajador) + "' ) ";
			}

			// Filtros por Centro de Costos o Obra
			if ( !sObrCod.Trim().Equals(string.Empty) )
			{
				// Se selecciona obra
				databaseQueryCount += " AND trim(POBRA) = '" + Converter.fixString(sObrCod) +"' ";

				if ( !sPresup.Trim().Equals(string.Empty) )
				{
					databaseQueryCount += " AND trim(PPRES) = '" + Converter.fixString(sPresup) +"' ";
				}

				if ( !sCapCod.Trim().Equals(string.Empty) )
				{
					databaseQueryCount += " AND trim(PCAP) = '" + Converter.fixString(sCapCod) +"' ";
				}

				if ( !sDesCod.Trim().Equals(string.Empty) )
				{
					databaseQueryCount += " AND trim(PDES) = '" + Converter.fixString(sDesCod) +"' AND PCON = "
						+ NumberUtil.toString(iContrato) + " ";
				}
				if ( !sUnitario.Trim().Equals(string.Empty) )
				{
					databaseQueryCount += " AND trim(PUNICOD) = '" + Converter.fixString(sUnitario) +"' " ;
				}
			}

			// PGPT filtering applies only for a positive gpTrab, so 0 counts rows of every PGPT.
			if (gpTrab > 0)
			{
				// Obtengo la cantidad de las Horas/Partes que son del grupo de trabajo
				databaseQueryCount += " AND PGPT = " + NumberUtil.toString(gpTrab);
			}

			if(!tipoUnid.Trim().Equals(string.Empty))
			{
				databaseQueryCount+= " AND PTIPUNI = '"+Converter.fixString(tipoUnid)+"' ";
			}

			if(!tipoHora.Trim().Equals(string.Empty))
			{
				databaseQueryCount+= " AND PTIPHOR = '"+Converter.fixString(tipoHora)+"' ";
			}

			// The lower-case alias cantidad must match the name given to readInt.
			return readInt(databaseQueryCount, "cantidad", false); 
		}

        /// <summary>
        /// Devuelve las horas de un trabajador en un rango de fechas por tipo de hora
        /// </summary>
        public void readPartesTrabajadorTipoHora(DateTime fechaDesde, DateTime fechaHasta, int codTrabajador)
        {
            // Loads every PARTRA row of one TRAORDEN in the date range whose PTIPUNI is 'HO',
            // sorted by date and then PTIPHOR.
            String consulta = "SELECT PARTRA.* FROM PARTRA " +
                              "WHERE PARTRA.TRAORDEN = " + NumberUtil.toString(codTrabajador) +
                              " AND PFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaDesde) + " AND " + DateUtil.getCompleteDateRepresentation(fechaHasta) +
                              " AND PTIPUNI = 'HO' "+
                              " ORDER BY PFECH, PTIPHOR ";
             
            read(consulta, false);
        }
        /// <summary>
        /// Sums PHORAS per date and POBRA for one TRAORDEN, limited to PCENCOS 'OB' and PTIPUNI
        /// 'HO'.
        /// </summary>
        public void readHorasTrabajadasPorObraMes(DateTime fechaDesde, DateTime fechaHasta, int codTrabajador)
        {
            // Grouping by PFECH and POBRA means two rows on the same day and POBRA, with 3 and 5
            // hours, come back as one row of 8.
            String consulta = "SELECT PFECH AS FECHA, POBRA AS OBRA, SUM(PHORAS) AS HORAS FROM PARTRA " +
                              " WHERE TRAORDEN = " + NumberUtil.toString(codTrabajador) + 
                              " AND PCENCOS = 'OB' AND PTIPUNI = 'HO' " +
                              "  AND PFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaDesde) + " AND " + DateUtil.getCompleteDateRepresentation(fechaHasta) +
                             " GROUP BY PFECH, POBRA "+
                              " ORDER BY PFECH ";

            NotNullDataReader reader = null;

            try
            {
                reader = dataBaseAccess.executeQuery(consulta, false);

                while (reader.Read())
                {
                    PartraDataBase partradatabase = new PartraDataBase(dataBaseAccess);

                    // Only the date, POBRA and summed hours are set on each item; the other fields
                    // of the PartraDataBase are left as its constructor sets them.
                    partradatabase.setPFech(reader.GetDateTime("FECHA"));
                    partradatabase.setPObra(reader.GetString("OBRA"));
                    partradatabase.setPHoras(reader.GetDecimal("HORAS"));
                    
                    Add(partradatabase);
                }
            }
            catch (Exception exception)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readHorasTrabajadasPorObraMes> : " + exception.Message, exception);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

		/// <summary>
		/// Returns SUM(PHORAS * PHORPREC) for PCENCOS 'OB', one POBRA and PPRES, and a date range.
		/// Rows with null or zero hours or price are skipped, so 2 hours at 15 add 30.
		/// </summary>
		public decimal readPartesTrabajadorObra(String sObrCod, String TPreCod, DateTime fechaIni, DateTime fechaFin, String tipoCosto)
		{
			// Without the TIPO_GASTOS match, a row counts when PCAP does not start with '#', is
			// null or blank, or appears in CAPITULO for the same POBRA and PPRES.
			String databaseQuery = "SELECT SUM(PHORAS * PHORPREC) AS COSTO FROM PARTRA " +
				" WHERE PCENCOS = 'OB' " + 
				" AND POBRA ='" + Converter.fixString(sObrCod) + "' AND PPRES = '" + Converter.fixString(TPreCod) + "' " +
				"AND PHORAS IS NOT NULL AND PHORAS != 0 " +
				"AND PHORPREC IS NOT NULL AND PHORPREC != 0 " +
				"AND PFECH BETWEEN " +
				DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " +
				DateUtil.getCompleteDateRepresentation(fechaFin);

			//Filtro por el tipo de costo para el cual estamos imputando
			if (tipoCosto.Equals(TIPO_GASTOS))
				databaseQuery += " AND PCAP LIKE '#%'";
			else
				databaseQuery += " AND (PCAP NOT LIKE '#%' OR PCAP IS NULL OR PCAP = ' ' OR " + 
					" PCAP in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = PARTRA.POBRA AND CAPITULO.TPRECOD = PARTRA.PPRES AND CAPCOD NOT LIKE '#%') )";

			// A row counts only when PDES is null or blank, or is listed in DESCOMP for the same
			// POBRA, PCAP and PPRES.
			databaseQuery += " AND (PDES IS NULL OR PDES = ' ' OR " + 
				" PDES in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = PARTRA.POBRA AND DESCOMP.CAPCOD = PARTRA.PCAP AND DESCOMP.TPRECOD = PARTRA.PPRES) )";

			// The query is run directly on dataBaseAccess, so nothing is added to this container.
			NotNullDataReader reader = dataBaseAccess.executeQuery(databaseQuery, false);

			// Starts at 0 so that a query returning no row yields 0.
			decimal acum = 0;

			if (reader.Read())
				acum = reader.GetDecimal("COSTO");

			if ( reader != null ) 
				reader.Close();

			// The reader has been closed before the sum is returned.
			return acum;
		}

		/// <summary>
		/// Loads the PARTRA rows that make up the sum above. Optional PCAP and PDES arguments
		/// narrow it; a single space selects blank or null values, and an empty string falls back
		/// to the TIPO_GASTOS and DESCOMP rules.
		/// </summary>
		public void  readPartesTrabajadorObra(String sObrCod, String TPreCod, String sCapCod, String sDesCod, DateTime fechaIni, DateTime fechaFin, String tipoCosto)
		{
			String databaseQuery = "SELECT * FROM PARTRA " +
				" WHERE PCENCOS = 'OB' " + 
				" AND POBRA ='" + Converter.fixString(sObrCod) + "' AND PPRES = '" + Converter.fixString(TPreCod) + "' " +
				"AND PHORAS IS NOT NULL AND PHORAS != 0 " +
				"AND PHORPREC IS NOT NULL AND PHORPREC != 0 " +
				"AND PFECH BETWEEN " +
				DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " +
				DateUtil.getCompleteDateRepresentation(fechaFin);

			//Filtro por el tipo de costo para el cual estamos imputando
			if (sCapCod != string.Empty)
			{
				// A single-space sCapCod selects rows whose PCAP is blank or null.
				if(sCapCod.Equals(" " ))
				{
					databaseQuery+= " AND (PCAP = ' ' OR PCAP IS NULL)";
				}
				else if ( sDesCod == " " )
				{
						// When sDesCod is a single space, PCAP must equal sCapCod exactly.
						databaseQuery+= " AND PCAP = '"+Converter.fixString(sCapCod)+"'";
				}
				else
				{
					// In every other case sCapCod is a prefix, so "01" matches "01" and "011".
					databaseQuery+= " AND PCAP LIKE '"+Converter.fixString(sCapCod)+"%'";
				}
			}
			else
			{
				// With no sCapCod, the PCAP rule of the sum overload is used unchanged.
				if (tipoCosto.Equals(TIPO_GASTOS))
				{
					databaseQuery += " AND PCAP LIKE '#%'";
				}
				else
				{
					databaseQuery += " AND (PCAP NOT LIKE '#%' OR PCAP IS NULL OR PCAP = ' ' OR " + 
						" PCAP in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = PARTRA.POBRA AND CAPITULO.TPRECOD = PARTRA.PPRES AND CAPCOD NOT LIKE '#%') )";
				}
			}

			if (sDesCod != string.Empty)
			{			
				// A single-space sDesCod selects blank or null PDES, any other value must match
				// PDES exactly, and an empty sDesCod applies the DESCOMP membership rule.
				if(sDesCod.Equals(" " ))
				{
					databaseQuery+= " AND (PDES = ' ' OR PDES IS NULL)";
				}
				else
				{
				databaseQuery+= " AND PDES ='"+Converter.fixString(sDesCod)+"'";
				}
			}
			else
			{
				databaseQuery += " AND (PDES IS NULL OR PDES = ' ' OR " + 
					" PDES in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = PARTRA.POBRA AND DESCOMP.CAPCOD = PARTRA.PCAP AND DESCOMP.TPRECOD = PARTRA.PPRES) )";
			}


			// Rows go through the two-argument read and are loaded by load.
			read(databaseQuery, false);

		}


		/// <summary>
		/// Loads every PARTRA row whose PFECH equals the given date, through the one-argument read.
		/// </summary>
		public void readPartesTrabajador(DateTime fecha)
		{
			String databaseQuery = "SELECT * FROM PARTRA " +
				" WHERE  PFECH = " + DateUtil.getCompleteDateRepresentation(fecha) ;

			read(databaseQuery);
		}

		public void readByFecha()
		{
			// Selects only PFECH, one row per distinct date, newest first, and hands those rows to
			// read.
			String databaseQuery = "select PFECH from PARTRA group by PFECH order by PFECH desc";
			read(databaseQuery);
		}

		/// <summary>
		/// Loads the rows for one date that match the given PCENCOS code, TRAORDEN, PGPT and the
		/// POBRA-nested filters; only rows with a TRABAJAD entry are kept.
		/// </summary>
		public void readParteTrabajadorByCustomKey(DateTime fecha, int gpTrab, int codTrabajador, 
			String sObrCod, String sPresup, String sCapCod, String sDesCod, int iContrato, String sUnitario,
			String centroCostos)
		{
			// Here centroCostos is wrapped in quotes inside IN ( ), so it must be a single code,
			// unlike the pre-quoted list taken by readPartesTrabajadorByFechas.
			String databaseQuery = "SELECT PARTRA.* FROM PARTRA, TRABAJAD " +
				" WHERE PARTRA.TRAORDEN = TRABAJAD.TRAORDEN AND PFECH = " + 
				DateUtil.getCompleteDateRepresentation(fecha) + " AND trim(PCENCOS) IN ('"+ centroCostos + "') ";
			
			// Filtro por el trabajador
			if (codTrabajador > 0)
			{
				databaseQuery+= " AND PARTRA.TRAORDEN = "+NumberUtil.toString(codTrabajador);
			}
			
			// Filtros por Centro de Costos o Obra
			if ( !sObrCod.Trim().Equals(string.Empty) )
			{
				// Se selecciona obra
				databaseQuery += " AND trim(POBRA) = '" + Converter.fixString(sObrCod) +"' ";

				if ( !sPresup.Trim().Equals(string.Empty) )
				{
					databaseQuery += " AND trim(PPRES) = '" + Converter.fixString(sPresup) +"' ";
				}

				if ( !sCapCod.Trim().Equals(string.Empty) )
				{
					databaseQuery += " AND trim(PCAP) = '" + Converter.fixString(sCapCod) +"' ";
				}

				if ( !sDesCod.Trim().Equals(string.Empty) )
				{
					databaseQuery += " AND trim(PDES) = '" + Converter.fixString(sDesCod) +"' AND PCON = "
						+ NumberUtil.toString(iContrato) + " ";
				}
				if ( !sUnitario.Trim().Equals(string.Empty) )
				{
					databaseQuery += " AND trim(PUNICOD) = '" + Converter.fixString(sUnitario) +"' " ;
				}
			}

			// Filtro por el Grupo de Trabajo
			if (gpTrab > 0)
			{
				// PGPT is matched only when gpTrab is positive.
				databaseQuery += " AND PGPT = " + NumberUtil.toString(gpTrab);
			}
			// ordenamos por nercesidad de paginación. Para evitar errores
			databaseQuery += " ORDER BY PFECH, PARTRA.TRAORDEN, PCENCOS, POBRA, PPRES, PCAP, PDES, PCON, PUNICOD, PGPT ";

			// Sorted in the same key order as the other worker queries so repeated reads list rows
			// consistently.
			read(databaseQuery, false);
		}

        /// <summary>
        /// Returns one string[6] per CENTRO and EMPRESA holding TIPO 'GP', CENTRO, EMPRESA, an
        /// empty CUENTA, the text 'Ingresos' and the summed PHORAS * PHORPREC.
        /// </summary>
        public ArrayList getIngresosTrabajador(String codCentroCostos, DateTime fechaIni, DateTime fechaFin, String empresaCC)
        {
            // For each PARTRA row, CENTRO is the trimmed TRAORDEN. EMPRESA is the highest TRAEMP
            // among TRABAJA1 rows of that TRAORDEN whose TRAFEAL is on or before PFECH and whose
            // TRAFEBA is on or after it or equals '01/01/0001'.
            String databaseQuery = "SELECT 'GP' TIPO, CENTRO, EMPRESA, '' CUENTA, 'Ingresos' DESCRIPCION, SUM(HORAS * PRECIO) SALDO " +
                "FROM ( SELECT 'GP' TIPO, TRIM(PARTRA.TRAORDEN) CENTRO, ( SELECT MAX(TRAEMP) FROM TRABAJA1 WHERE TRAORDEN = PARTRA.TRAORDEN AND (TRAFEAL <= PARTRA.PFECH AND (TRAFEBA >= PARTRA.PFECH OR TRAFEBA = '01/01/0001')) ) EMPRESA, '' CUENTA, 'Ingresos' DESCRIPCION, PHORAS HORAS, PHORPREC PRECIO FROM PARTRA WHERE ";
            
            // Filtro por el Centro de Coste
            if (!codCentroCostos.Equals(string.Empty))
            {
                // An empty codCentroCostos leaves out the TRAORDEN filter, so every TRAORDEN is
                // summed; the trailing AND joins to the date condition that follows.
                databaseQuery += "PARTRA.TRAORDEN = '" + Converter.fixString(codCentroCostos) + "' AND ";
            }

            // The closing parenthesis ends the derived table; the optional EMPRESA filter and the
            // grouping apply to its rows.
            databaseQuery += "PARTRA.PFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + ") ";
            
            // empresaCC goes inside IN ( ) as given, so it must already be a comma-separated list
            // in SQL form.
            if ( !empresaCC.Equals(string.Empty) )
                databaseQuery += " WHERE EMPRESA IN (" + empresaCC + ")";

            // Grouping by CENTRO and EMPRESA means a TRAORDEN whose rows resolve to two EMPRESA
            // values produces two entries.
            databaseQuery += " GROUP BY 'GP', CENTRO, EMPRESA";

            NotNullDataReader reader = null;
            ArrayList result = new ArrayList();

            reader = dataBaseAccess.executeQuery(databaseQuery);
            while (reader.Read())
            {
                string[] datos = new string[6];
                datos[0] = reader.GetString("TIPO");
                datos[1] = reader.GetString("CENTRO");
                datos[2] = reader.GetString("EMPRESA");
                datos[3] = reader.GetString("CUENTA");
                datos[4] = reader.GetString("DESCRIPCION");
                // The sum is turned into text with decimal.ToString(), which formats with the
                // current culture.
                datos[5] = reader.GetDecimal("SALDO").ToString();
                result.Add(datos);
            }
            reader.Close();
            return result;
        }
        /// <summary>
        /// Pide todos los partes de trabajadores de todos los centros de costo
        /// </summary>
        public ArrayList readPartesTrabajadores(DateTime fechaIni, DateTime fechaFin, String empresaCC)
        {
            try
            {
                // Calls the per-type overload for every code with no code filter and appends the
                // results in a fixed order: OB, PR, GI, GE, GP, CC and finally the single-space
                // code. The list therefore keeps that order.
                ArrayList resultado = new ArrayList();

                // OBRAS
                ArrayList aux = readPartesTrabajadores("OB", string.Empty, fechaIni, fechaFin, empresaCC);
                resultado.AddRange(aux);
                
                //Proyectos
                aux = readPartesTrabajadores("PR", string.Empty, fechaIni, fechaFin, empresaCC);
                resultado.AddRange(aux);

                // Inmuebles
                aux = readPartesTrabajadores("GI", string.Empty, fechaIni, fechaFin, empresaCC);
                resultado.AddRange(aux);

                // Estructuras
                aux = readPartesTrabajadores("GE", string.Empty, fechaIni, fechaFin, empresaCC);
                resultado.AddRange(aux);

                // Grupos de trabajo
                aux = readPartesTrabajadores("GP", string.Empty, fechaIni, fechaFin, empresaCC);
                resultado.AddRange(aux);

                // Costes compartidos
                aux = readPartesTrabajadores("CC", string.Empty, fechaIni, fechaFin, empresaCC);
                resultado.AddRange(aux);

                // Sin centro de coste (PARTRAS ANULADOS)
                aux = readPartesTrabajadores(" ", string.Empty, fechaIni, fechaFin, empresaCC);
                // The single-space code collects rows whose PCENCOS is a space, returned with TIPO
                // ' ' and an empty CENTRO.
                resultado.AddRange(aux);

                // Any exception from the per-type calls is wrapped again in a PersistenceException
                // with the message prefix shown in the handlers below.
                return resultado;
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readFacturasGlobalesYDetalladas> : " + sqlException.Message, sqlException);
            }
            catch (System.Data.DataException dataException)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readFacturasGlobalesYDetalladas>  : " + dataException.Message, dataException);
            }
            catch (Exception exception)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readFacturasGlobalesYDetalladas> : " + exception.Message, exception);
            }
        }

		/// <summary>
		/// Pide todos los partes de trabajadores de todos los centros de costo o el indicado.
		/// </summary>
		public ArrayList readPartesTrabajadores(String tipoCentroCostos, String codCentroCostos, DateTime fechaIni, DateTime fechaFin, 
            String empresaCC)
        {
            // Returns one string[6] per TIPO, CENTRO and EMPRESA for a single PCENCOS code, with
            // SALDO the sum of per-row rounded PHORPREC * PHORAS in the date range.
            NotNullDataReader data = null;
            try
            {
                String databaseQuery;

                // CUENTA is always empty and DESCRIPCION is always 'Partes de Trabajadores' in the
                // returned arrays.
                databaseQuery = "SELECT TIPO, CENTRO, EMPRESA, '' CUENTA, 'Partes de Trabajadores' DESCRIPCION, SUM(SALDO) SALDO ";
				// Chooses which PARTRA column becomes CENTRO: POBRA for OB, PPROM for PR, PINMCOD
				// for GI, PGE1 for GE, PAD1 for CC and PGPT for GP. tipoCentroCostos must be one
				// of the seven codes in this switch; any other value adds no FROM clause.
				switch (tipoCentroCostos)
				{
					case "OB":
						databaseQuery += "FROM (SELECT PARTRA.PCENCOS TIPO, TRIM(PARTRA.POBRA) CENTRO, (SELECT MAX(TRAEMP) FROM TRABAJA1 ";
					break;
					case "PR":
						databaseQuery += "FROM (SELECT PARTRA.PCENCOS TIPO, TRIM(PARTRA.PPROM) CENTRO, (SELECT MAX(TRAEMP) FROM TRABAJA1 ";
					break;
					case "GI":
						databaseQuery += "FROM (SELECT PARTRA.PCENCOS TIPO, TRIM(PARTRA.PINMCOD) CENTRO, (SELECT MAX(TRAEMP) FROM TRABAJA1 ";
					break;
					case "GE":
						databaseQuery += "FROM (SELECT PARTRA.PCENCOS TIPO, TRIM(PARTRA.PGE1) CENTRO, (SELECT MAX(TRAEMP) FROM TRABAJA1 ";
					break;
					case "CC":
						databaseQuery += "FROM (SELECT PARTRA.PCENCOS TIPO, TRIM(PARTRA.PAD1) CENTRO, (SELECT MAX(TRAEMP) FROM TRABAJA1 ";
					break;
					case "GP":
						databaseQuery += "FROM (SELECT PARTRA.PCENCOS TIPO, TRIM(PARTRA.PGPT) CENTRO, (SELECT MAX(TRAEMP) FROM TRABAJA1 ";
					break;
					case " ":
						databaseQuery += "FROM (SELECT ' ' TIPO, '' CENTRO, (SELECT MAX(TRAEMP) FROM TRABAJA1 ";
					break;
				}
                // EMPRESA takes the highest TRAEMP of TRABAJA1 rows valid on PFECH, where TRAFEBA
                // may also be null or '01/01/0001'. Each row's amount is rounded before summing,
                // so 7.5 hours at 12.333 contribute 92.50. Rows dated '01/01/0001' are excluded.
                databaseQuery += "WHERE (TRABAJA1.TRAFEAL <= PARTRA.PFECH) and (TRABAJA1.TRAFEBA >= PARTRA.PFECH " +
                    " or TRABAJA1.TRAFEBA = '01/01/0001' or TRABAJA1.TRAFEBA is null) and TRABAJA1.TRAORDEN = PARTRA.TRAORDEN) EMPRESA, ROUND(PHORPREC * PHORAS, 2) SALDO " +
					" FROM PARTRA WHERE PARTRA.PFECH BETWEEN " +
                    DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " +
                    DateUtil.getCompleteDateRepresentation(fechaFin) + " AND PARTRA.PFECH <> '01/01/0001' " + 
					" AND PARTRA.PCENCOS = '" + Converter.fixString(tipoCentroCostos) + "' ";

				// A non-empty codCentroCostos restricts rows to that code in the same column
				// chosen for CENTRO; the single-space case takes no code filter.
				switch (tipoCentroCostos)
				{
					case "OB":
                        if (!codCentroCostos.Equals(string.Empty))
                            databaseQuery += "AND PARTRA.POBRA = '" + Converter.fixString(codCentroCostos) + "' ";
                        break;
					case "PR":
						if (!codCentroCostos.Equals(string.Empty))
						  databaseQuery += "AND PARTRA.PPROM = '" + Converter.fixString(codCentroCostos) + "' ";
					break;
					case "GI":
						if (!codCentroCostos.Equals(string.Empty))
						databaseQuery += "AND PARTRA.PINMCOD = '" + Converter.fixString(codCentroCostos) + "' ";
					break;
					case "GE":
						if (!codCentroCostos.Equals(string.Empty))
						databaseQuery += "AND PARTRA.PGE1 = '" + Converter.fixString(codCentroCostos) + "' ";
					break;
					case "CC":
						if (!codCentroCostos.Equals(string.Empty))
						databaseQuery += "AND PARTRA.PAD1 = '" + Converter.fixString(codCentroCostos) + "' ";
					break;
					case "GP":
						if (!codCentroCostos.Equals(string.Empty))
						databaseQuery += "AND PARTRA.PGPT = " + NumberUtil.toString(Int32.Parse(codCentroCostos)) + " ";
					break;
				}

            // Closes the derived table so that the EMPRESA filter and grouping act on its computed
            // EMPRESA column.
            databaseQuery += ") ";

            // As in getIngresosTrabajador, empresaCC must be a ready-made SQL list for IN.
            if (!empresaCC.Equals(string.Empty))
                databaseQuery += " WHERE EMPRESA IN (" + empresaCC + ")";

            databaseQuery += " GROUP BY TIPO, CENTRO, EMPRESA";

            data = dataBaseAccess.executeQuery(databaseQuery);
            ArrayList resultado = new ArrayList();
            while (data.Read())
            {
                // Each array holds TIPO, CENTRO, EMPRESA, CUENTA, DESCRIPCION and the SALDO text
                // formatted with the current culture, in that order.
                string[] datos = new string[6];
                datos[0] = data.GetString("TIPO");
                datos[1] = data.GetString("CENTRO");
                datos[2] = data.GetString("EMPRESA");
                datos[3] = data.GetString("CUENTA");
                datos[4] = data.GetString("DESCRIPCION");
                datos[5] = data.GetDecimal("SALDO").ToString();
                resultado.Add(datos);
            }
            return resultado;
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readPartesTrabajadores> : " + sqlException.Message, sqlException);
            }
            catch (System.Data.DataException dataException)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readPartesTrabajadores>  : " + dataException.Message, dataException);
            }
            catch (Exception exception)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readPartesTrabajadores> : " + exception.Message, exception);
            }
            finally
            {
                // Closing here covers both the normal return and every exception path.
                if(data != null)
                    data.Close();
            }
        }

		public void  readCostoEstructuraN2(String codN1, String codN2, DateTime fechaIni, DateTime fechaFin)
		{
			// Loads PARTRA rows with PCENCOS 'GE' whose PGE1 and PGE2 both equal the given codes
			// within the date range.
			String databaseQuery = "SELECT * FROM PARTRA " +
				" WHERE PCENCOS = 'GE' " + 
				" AND PGE1 ='" + Converter.fixString(codN1) + "' " 
				+ " AND PGE2 ='" + Converter.fixString(codN2) + "' " 
				+ " AND PFECH BETWEEN " 
				+ DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " 
				+ DateUtil.getCompleteDateRepresentation(fechaFin);

			read(databaseQuery);

		}

		/// <summary>
		/// Looks up a TRAORDEN equal to searchText and returns each result row as an array of
		/// strings, without touching this container.
		/// </summary>
		public string[][] readByFilterCustomData(String searchText, int rows)
		{
			
			NotNullDataReader dataReader=null;
			
			
			string[][] empresas=null;				

			System.Collections.ArrayList aux = new System.Collections.ArrayList();
			try
			{
				// The nested joins start from TRABAJAD, adding CPOSTALE, PROVINCI and PAIS by
				// postal code and EMPRESAS through TRABAJA1. There is one result row per TRABAJA1
				// link, holding the eleven selected columns in SELECT order.
				String databaseQuery = "select TRABAJAD.TRANOM, TRABAJAD.TRAAP1, TRABAJAD.TRAAP2, TRABAJAD.TRATEL, EMPRESAS.EMIBDEN, TRABAJAD.PTRACAT, TRABAJAD.TRADNI "+
                    ",CPOSTALE.CPOSPOB, CPOSTALE.CPOSACOD, PROVINCI.REGIDEN, PAIS.PAISNOM " + 
					" from EMPRESAS RIGHT JOIN (TRABAJA1 RIGHT JOIN " + 
					" (TRABAJAD  LEFT JOIN (CPOSTALE LEFT JOIN " +
                    " (PROVINCI INNER JOIN PAIS ON PROVINCI.PAISCOD = PAIS.PAISCOD)  " +
                    " ON CPOSTALE.REGICOD = PROVINCI.REGICOD) ON TRABAJAD.TRACP = CPOSTALE.CPOSCOD) ON TRABAJAD.TRAORDEN = TRABAJA1.TRAORDEN)" + 
					" ON TRABAJA1.TRAEMP = EMPRESAS.EMIBCOD where TRABAJAD.TRAORDEN = '" + Converter.fixString(searchText) + "'";



				

				// A positive rows value caps the result through DBFormatter.selectTopRows; zero or
				// less reads all rows.
				if(rows > 0)
				{
					databaseQuery = VelvoRia.Persistence.Util.DBFormatter.selectTopRows(databaseQuery,rows);
				}
				dataReader=dataBaseAccess.executeQuery(databaseQuery,false);
				while (dataReader.Read()) 
				{
					// Every column is turned into text with ToString on its value, sized by the
					// reader's column count, so array positions follow the SELECT list.
					String[] datos = new String [dataReader.ColumnCount()];
					for(int i = 0; i < datos.Length; i++)
						datos[i] = dataReader.GetValue(i).ToString();

					aux.Add(datos);
				}

				// ToArray on an empty list gives a zero-length array, so a TRAORDEN with no match
				// returns an empty array, not null.
				empresas = (string[][]) aux.ToArray(typeof(string[]));

				return empresas;

			}
			catch (Exception exception)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readByFilterCustomData> : " + exception.Message, exception);
			}
			finally
			{
				if(dataReader != null)
					dataReader.Close();
            }
		}


		/// <summary>
		/// Elimina todos los partes para un día y trabajador y lo imputado según el filtro de opciones 
		/// </summary>
		public void deletePartesTrabajador(DateTime fechaIni, int codTrabajador, int gpTrab,
			String sObrCod, String sPresup, String sCapCod, String sDesCod, int iContrato, String sUnitario, String tipoUnid, 
			String tipoHora, String centroCostos)
		{
			// Builds a DELETE over one date with the same PCENCOS code, TRAORDEN, POBRA-nested,
			// PGPT, PTIPUNI and PTIPHOR filters as the reads. Each filter left blank or zero
			// widens the set of rows removed. The statement is passed to the same read call the
			// queries use.
			String databaseQuery = "DELETE FROM PARTRA" +
				" WHERE PFECH = " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND trim(PCENCOS) IN ('"+ centroCostos + "') ";
			
			// Filtro por el trabajador
			if (codTrabajador > 0)
			{
				databaseQuery+= " AND TRAORDEN = "+NumberUtil.toString(codTrabajador);
			}
			
			// Filtros por Centro de Costos o Obra
			if ( !sObrCod.Trim().Equals(string.Empty) )
			{
				// Se selecciona obra
				databaseQuery += " AND trim(POBRA) = '" + Converter.fixString(sObrCod) +"' ";

				if ( !sPresup.Trim().Equals(string.Empty) )
				{
					databaseQuery += " AND trim(PPRES) = '" + Converter.fixString(sPresup) +"' ";
				}

				if ( !sCapCod.Trim().Equals(string.Empty) )
				{
					databaseQuery += " AND trim(PCAP) = '" + Converter.fixString(sCapCod) +"' ";
				}

				if ( !sDesCod.Trim().Equals(string.Empty) )
				{
					databaseQuery += " AND trim(PDES) = '" + Converter.fixString(sDesCod) +"' AND PCON = "
						+ NumberUtil.toString(iContrato) + " ";
				}
				if ( !sUnitario.Trim().Equals(string.Empty) )
				{
					databaseQuery += " AND trim(PUNICOD) = '" + Converter.fixString(sUnitario) +"' " ;
				}
			}

			// Filtro por el Grupo de Trabajo
			if (gpTrab > 0)
			{
				databaseQuery += " AND PGPT = " + NumberUtil.toString(gpTrab);
			}


			if(!tipoUnid.Trim().Equals(string.Empty))
			{
				databaseQuery+= " AND PTIPUNI = '"+Converter.fixString(tipoUnid)+"' ";
			}

			if(!tipoHora.Trim().Equals(string.Empty))
			{
				databaseQuery+= " AND PTIPHOR = '"+Converter.fixString(tipoHora)+"' ";
			}

			// Ejecutamos el borrado
			read(databaseQuery);
		}

		// Esta es para los partes de ctl
		public void countParteTrabajadorBCtlAgrupado(DateTime fechaIni,DateTime fechaFin, int codTrabajador, int gpTrab,
			String sObrCod, String sPresup, String sCapCod, String sDesCod, int iContrato, String sUnitario, String tipoUnid, 
			String tipoHora, String centroCostos)
		{
			// Loads rows in the date range for the given filters, grouped by date, TRAORDEN,
			// PCENCOS, POBRA, PPRES, PCAP and PUNICOD. Unlike the other methods, a non-blank
			// sObrCod always adds a PPRES match, so a blank sPresup selects only rows whose
			// trimmed PPRES is empty. centroCostos is not added to the query.
			String databaseQuery = "SELECT * FROM PARTRA " +
				" WHERE PFECH BETWEEN " +
				DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " +
				DateUtil.getCompleteDateRepresentation(fechaFin);

			// Filtro por Trabajador
			if(codTrabajador > 0)
			{
				databaseQuery+= " AND TRAORDEN = "+NumberUtil.toString(codTrabajador);
			}

			// Filtros por Centro de Costos o Obra
			if ( !sObrCod.Trim().Equals(string.Empty) )
			{
				// Obtengo la cantidad de Horas/Partes que son de obra
				databaseQuery += " AND trim(POBRA) = '" + Converter.fixString(sObrCod) +"' " + 
					"AND trim(PPRES) = '" + Converter.fixString(sPresup) +"' ";

				if ( !sCapCod.Trim().Equals(string.Empty) )
				{
					databaseQuery += " AND trim(PCAP) = '" + Converter.fixString(sCapCod) +"' ";
				}

				if ( !sDesCod.Trim().Equals(string.Empty) )
				{
					databaseQuery += " AND trim(PDES) = '" + Converter.fixString(sDesCod) +"' AND PCON = "
						+ NumberUtil.toString(iContrato) + " ";
				}
				if ( !sUnitario.Trim().Equals(string.Empty) )
				{
					databaseQuery += " AND trim(PUNICOD) = '" + Converter.fixString(sUnitario) +"' " ;
				}
			}

			if (gpTrab > 0)
			{
				// Obtengo la cantidad de las Horas/Partes que son del grupo de trabajo
				databaseQuery += " AND PGPT = " + NumberUtil.toString(gpTrab);
			}

			if(!tipoUnid.Trim().Equals(string.Empty))
			{
				databaseQuery+= " AND PTIPUNI = '"+Converter.fixString(tipoUnid)+"' ";
			}

			if(!tipoHora.Trim().Equals(string.Empty))
			{
				databaseQuery+= " AND PTIPHOR = '"+Converter.fixString(tipoHora)+"' ";
			}

            // With SELECT * and this GROUP BY, one row is returned per key combination, and rows
            // differing only in other columns collapse into one.
            databaseQuery += " GROUP BY PFECH, TRAORDEN, PCENCOS, POBRA, PPRES, PCAP, PUNICOD ";

			// The grouped rows go through the two-argument read and are loaded into the container
			// by load.
			read(databaseQuery, false);

		}
	}
}
