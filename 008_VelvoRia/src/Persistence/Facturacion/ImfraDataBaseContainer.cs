/*
 * Builds SQL over the IMFRA invoice table from optional filters and hands it to the inherited
 * read, readPagination, readInt and truncate calls. Each query method starts from a fixed select
 * and adds one clause for each filter that is set. It then appends an ORDER BY and, where asked, a
 * row limit or paging. load turns a reader's rows into ImfraDataBase items that share this
 * container's dataBaseAccess. Single values are quoted after Converter.fixString, while some list
 * arguments are inserted exactly as the caller builds them.
 */
namespace VelvoRia.Persistence.Facturacion
{
    using System;

    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.Util;

    public class ImfraDataBaseContainer : GenericDataBaseContainer
    {
    
		
		public ImfraDataBaseContainer(DataBaseAccess dataBaseAccess):  base(dataBaseAccess)
		{
		}
	

		public override void read()
		{
			string sql = "select * from imfra";
			base.read(sql);
		}
	


		/// <summary>
		/// Counts the rows whose EMIBCOD equals emibcod and whose SERFIM equals obrcod, and reads
		/// the total from the CANTIDAD alias.
		/// </summary>
		public int countFacturasCertificacionEmitidasByEmpresaAndObra(string emibcod, string obrcod)

		{
			
			
			string sql = "select count(*) CANTIDAD from IMFRA where ";
			sql += "EMIBCOD = \x27" + Converter.fixString(emibcod) + "\x27 ";

			sql += "and SERFIM = \x27" + Converter.fixString(obrcod) + "\x27";
			return readInt(sql, "CANTIDAD", false);
		}

		/// <summary>
		/// fechaDesde is always a lower bound, and the other filters apply only when set. empresas
		/// must already be a quoted, comma separated list, while series is quoted here as a single
		/// value.
		/// </summary>
		public void readByFilter(string empresas, string series, long numero, DateTime fechaDesde, DateTime fechaHasta, int rows)
		{
			string sql = "select * from imfra ";
			sql += "where FECFIM >= " + DateUtil.getCompleteDateRepresentation(fechaDesde);
			// A fechaHasta that is not later than DateUtil.NullValueGenexus counts as unset and
			// leaves the date range open at the top.
			if(fechaHasta > DateUtil.NullValueGenexus)
			{
				sql += " AND FECFIM <= " + DateUtil.getCompleteDateRepresentation(fechaHasta);
			}
			
			if(!empresas.Equals(string.Empty))
			{
				sql += " AND EMIBCOD in (" + empresas + ") ";
			}

			if(!series.Equals(string.Empty))
			{
				sql += " AND SERFIM in (\x27" + Converter.fixString(series) + "\x27) ";
			}
			
			if(numero > 0)
			{
				sql += " AND NROFIM = " + numero;
			}
			
			sql += " ORDER BY FECFIM desc, CLIFIM, NROFIM ";
			
			// selectTopRows receives the finished query with its ORDER BY included; a rows value
			// of zero or less reads the query as built.
			if(rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}

			base.read(sql);
		}

		
		/// <summary>
		/// Lee facturas, correspondientes a un rango de nros, de acuerdo a el filtro: empresas, series
		/// </summary>
		/// <param name="empresas"></param>
		/// <param name="series"></param>
		/// <param name="numeroDesde"></param>
		/// <param name="numeroHasta"></param>
		public void readByFilter(string empresas, string series, long numeroDesde, long numeroHasta)
		{
			// In this overload series is mandatory and empresas is quoted as one code. Both
			// clauses end in a space, which the following "AND NROFIM" relies on.
			string sql = "select * from imfra WHERE SERFIM in (\x27" + Converter.fixString(series) + "\x27) ";

			if(!empresas.Equals(string.Empty))
			{
				sql += " AND EMIBCOD in (\x27" + Converter.fixString(empresas) + "\x27) ";
			}

			// Setting only numeroDesde gives an exact match, and setting both gives an inclusive
			// range, so 100 and 150 read numbers 100 through 150. Any other pair adds no number
			// filter.
			if(numeroDesde > 0 && numeroHasta == 0)
			{
				sql += "AND NROFIM = " + numeroDesde;
			}
			else
			{
				if(numeroDesde > 0 && numeroHasta > 0)
				{
					sql += "AND (NROFIM >= " + numeroDesde + " AND NROFIM <= " + numeroHasta + ")";
				}
			}


			sql += " ORDER BY NROFIM ";
			base.read(sql);
		}

		/// <summary>
		/// Both dates always apply, and BETWEEN includes each end. empresa must not be null,
		/// because its Length is read.
		/// </summary>
		public void readByFilterEmp(string empresa, bool tieneEmpresas, string usuario, DateTime fechaDesde, DateTime fechaHasta)
		{
			string sql = "select * from IMFRA ";
			sql += "where FECFIM between " + DateUtil.getCompleteDateRepresentation(fechaDesde);            
			sql += " AND " + DateUtil.getCompleteDateRepresentation(fechaHasta);

			if (tieneEmpresas)
			{
				sql += " AND EMIBCOD in (select  USEMPCOD from USERSG1 where USERCOD = \x27" + Converter.fixString(usuario) + "\x27) ";
			}

			if (empresa.Length > 0)
			{
				// Upper-casing and translating the accented letters on both sides makes the match
				// ignore case and accents, so peña finds PENA. The quote is written as \x0027
				// because a C# \x escape takes up to four hex digits, and \x27A would swallow the
				// letters after it.
				sql += " AND translate(upper(EMIBCOD),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper(\x27%" + Converter.fixString(empresa) + "%\x27),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";
			}

            sql += " ORDER BY FECFIM ";

			base.read(sql, false);
		}

        /// <summary>
        /// Works like readByFilterEmp, but matches on the client column, skips a null or empty
        /// cliente, and orders by MONFIM before date.
        /// </summary>
        public void readByFilter(string cliente, bool tieneEmpresas, string usuario, DateTime fechaDesde, DateTime fechaHasta)
        {
            string sql = "Select * from IMFRA where ";
            sql += " FECFIM between " + DateUtil.getCompleteDateRepresentation(fechaDesde);
            sql += " AND " + DateUtil.getCompleteDateRepresentation(fechaHasta);

            if (tieneEmpresas)
            {
                sql += " AND EMIBCOD in (select  USEMPCOD from USERSG1 where USERCOD = \x27" + Converter.fixString(usuario) + "\x27) ";
            }

            if (!string.IsNullOrEmpty(cliente))
            {
                sql += " AND translate(upper(CLIFIM),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper(\x27%" + Converter.fixString(cliente) + "%\x27),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";
            }

            sql += " ORDER BY MONFIM, FECFIM ";

            base.read(sql, false);
        }
		/// <summary>
		/// Each row gets its own new ImfraDataBase, which maps its own columns; an empty reader
		/// adds nothing to the container.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			while(reader.Read())
			{
				ImfraDataBase imfra = new ImfraDataBase(this.dataBaseAccess);
				imfra.load(reader);
				this.Add(imfra);
			}
		}
				

		public override void truncate()
		{
			string sql = "truncate table imfra";
			base.truncate(sql);
		}
	


		/// <summary>
		/// Rows with a TIPFIM of 'O' are always excluded. empresa, cliente and moneda match
		/// exactly, serie matches in part while ignoring case and accents, and codUsuActivo limits
		/// the rows to that user's companies in USERSG1.
		/// </summary>
		public void readByFilterFacturasPagination(string empresa, string cliente, string serie, long numero, string moneda, DateTime fechaDesde, DateTime fechaHasta, int registros, int begin, int end, string codUsuActivo)
		{
			string sql = "Select * from IMFRA where TIPFIM <> \x27O\x27 and";
			sql += "    FECFIM >=  " + DateUtil.getCompleteDateRepresentation(fechaDesde);
			if(fechaHasta > DateUtil.NullValueGenexus)
			{
				sql += " AND FECFIM <= " + DateUtil.getCompleteDateRepresentation(fechaHasta);
			}
	         
			if(!empresa.Equals(string.Empty))
			{
				sql += " AND " + " EMIBCOD IN (\x27" + Converter.fixString(empresa) + "\x27) ";
			}

			if (!string.IsNullOrEmpty(cliente))
			{
				sql += " AND " + " CLIFIM IN (\x27" + Converter.fixString(cliente) + "\x27) ";
			}

			if (!string.IsNullOrEmpty(serie))
			{
				sql += " AND translate(upper(SERFIM),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper(\x27%" + Converter.fixString(serie) + "%\x27),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";
			}

			if(numero > 0)
			{
				sql += " AND NROFIM in (" + numero + ") ";
			}

			if (!string.IsNullOrEmpty(moneda))
			{
				sql += " AND MONFIM IN (\x27" + Converter.fixString(moneda) + "\x27) ";
			}

			if (!string.IsNullOrEmpty(codUsuActivo))

			{
				sql += " AND EMIBCOD in (select  USEMPCOD from USERSG1 where USERCOD = \x27" + Converter.fixString(codUsuActivo) + "\x27) ";
			}

			sql += " ORDER BY FECFIM desc, CLIFIM  ";
			
			base.readPagination(sql, begin, end,false);
		}

		
	

		/// <summary>
		/// Método readByFilterInformeFacturas
		/// </summary>
		/// <param name="empresas"></param>
		/// <param name="clientes"></param>
		/// <param name="monedas"></param>
		/// <param name="serie"></param>
		/// <param name="fechaDesde"></param>
		/// <param name="fechaHasta"></param>
		/// <param name="begin"></param>
		/// <param name="end"></param>
		public void readByFilterInformeFacturas(string empresas, string clientes, string monedas, string serie, DateTime fechaDesde, DateTime fechaHasta, int begin, int end)
		{
			// The 1=1 condition lets every optional filter start with AND, whatever was added
			// before it.
			string sql = " select * from IMFRA where 1=1";

			if(fechaDesde > DateUtil.NullValueGenexus)
			{
				sql += " AND FECFIM >= " + DateUtil.getDateRepresentation(fechaDesde);
			}
			if(fechaHasta > DateUtil.NullValueGenexus)
			{
				sql += " AND FECFIM <= " + DateUtil.getDateRepresentation(fechaHasta);
			}
	         
			if(!empresas.Equals(string.Empty))
			{
				sql += " AND EMIBCOD in (" + empresas + ") ";
			}

			if (!clientes.Equals(string.Empty))
			{
				sql += " AND CLIFIM in (" + clientes + ") ";
			}

			if(!serie.Equals(string.Empty))
			{
				sql += " AND SERFIM LIKE \x27%" + Converter.fixString(serie) + "%\x27 ";
			}

			if(!string.IsNullOrEmpty(monedas))
			{
				sql += " AND MONFIM IN (" + monedas + ") ";
			}

			sql += " ORDER BY FECFIM desc, EMIBCOD, CLIFIM ";
			
			// When both bounds are -1, every matching row is read; any other pair, such as -1 and
			// 20, goes to readPagination.
			if(begin == -1 && end == -1)
			{
				base.read(sql);
			}
			else
			{
				base.readPagination(sql, begin, end);
			}
		}

		/// <summary>
		/// A non-empty usuario joins USERSG1 to keep only that user's companies, so SELECT * also
		/// returns the USERSG1 columns. When both arguments are empty, every invoice is read.
		/// </summary>
		public void readFacturasDeVentaCliente(string cliente, string usuario) 
		{
			string sql = "SELECT * FROM IMFRA ";

			if (!usuario.Equals(string.Empty))
			{
				sql += " INNER JOIN USERSG1 ON IMFRA.EMIBCOD = USERSG1.USEMPCOD AND USERSG1.USERCOD = \x27" + Converter.fixString(usuario) + "\x27 ";
			}

			if (!cliente.Equals(string.Empty))
			{
				sql += " WHERE IMFRA.CLIFIM = \x27" + Converter.fixString(cliente) + "\x27";
			}

			sql += " ORDER BY IMFRA.CLIFIM, IMFRA.FECFIM";

			base.read(sql, false);
		}
	}
}
