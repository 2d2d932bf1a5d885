/*
 * Maps rows of the confcostoestimadoobraunitarios table to objects and back, building every SQL
 * statement as concatenated text, with string values passed through Converter.fixString and
 * numbers through NumberUtil.toString. The element class holds one row in private fields. Callers
 * set ObrCod, IdVersion and optionally IdUniPar before calling read, exists, Lock, update or
 * delete, because getWhereCondition builds the row filter from those fields at call time. The
 * getCalculo methods take their keys as parameters instead and return one cost, the first nonzero
 * one in an order chosen by an integer code. The container class runs a multi-row query, builds
 * one element per reader row and passes each to Add.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Text;
using System.Data.OracleClient;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra
{
	/// <summary>
	/// Holds one row, keyed by ObrCod, IdVersion and IdUniPar. The getCalculo and count methods
	/// ignore these fields and use only their own parameters.
	/// </summary>
	public class ConfCostoEstimadoObraUnitariosDataBase : GenericDataBaseElement
	{
		/// <summary>
		/// ObrCod and IdVersion always appear in the where condition. IdUniPar is added only when
		/// it is non-null, so leaving it null widens every keyed operation to all rows of that
		/// ObrCod and version.
		/// </summary>
		private string ObrCod;
		private int IdVersion;
		private string IdUniPar;
		private string DescUniPar;
		private string TipoUniPar;
		private decimal Unidades;
		private decimal CostoPrevisto;
		private decimal CostoContratado;
		private decimal CostoUltimaCompra;
		private decimal CostoEstimado;
		/// <summary>
		/// The totals are stored and written exactly as set. Nothing here derives them from
		/// Unidades and the unit costs.
		/// </summary>
		private decimal TotalPrevisto;
		private decimal TotalContratado;
		private decimal TotalUltimaCompra;
		private decimal TotalEstimado;
		private string Comentario;

		public ConfCostoEstimadoObraUnitariosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}
		
		/// <summary>
		/// Uses the key fields as they are at call time, so set them first. With IdUniPar null the
		/// query can match several rows, and which one ends up loaded depends on the base read.
		/// </summary>
		public bool read()
		{
			string query = "select * from confcostoestimadoobraunitarios where " + getWhereCondition();
			return read(query);
		}
		
		public bool exists()
		{
			string query = "select * from confcostoestimadoobraunitarios where " + getWhereCondition();
			return exists(query);
		}
		
		/// <summary>
		/// Reads the reader's current row by column name, so the names must match the table's
		/// columns. The container calls this once for each row it advances to.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			ObrCod = reader.GetString("ObrCod");
			IdVersion = reader.GetInt32("IdVersion");
			IdUniPar = reader.GetString("IdUniPar");
			DescUniPar = reader.GetString("DescUniPar");
			TipoUniPar = reader.GetString("TipoUniPar");
			Unidades = reader.GetDecimal("Unidades");
			CostoPrevisto = reader.GetDecimal("CostoPrevisto");
			CostoContratado = reader.GetDecimal("CostoContratado");
			CostoUltimaCompra = reader.GetDecimal("CostoUltimaCompra");
			CostoEstimado = reader.GetDecimal("CostoEstimado");
			TotalPrevisto = reader.GetDecimal("TotalPrevisto");
			TotalContratado = reader.GetDecimal("TotalContratado");
			TotalUltimaCompra = reader.GetDecimal("TotalUltimaCompra");
			TotalEstimado = reader.GetDecimal("TotalEstimado");
			Comentario = reader.GetString("Comentario");
		}
		
		/// <summary>
		/// Inserts all fifteen columns in the order they are declared. String values are wrapped in
		/// single quotes and numbers are written unquoted.
		/// </summary>
		public override void write()
		{
			string query = "insert into confcostoestimadoobraunitarios(ObrCod,IdVersion,IdUniPar,DescUniPar,TipoUniPar,Unidades,CostoPrevisto,CostoContratado,CostoUltimaCompra,CostoEstimado,TotalPrevisto,TotalContratado,TotalUltimaCompra,TotalEstimado,Comentario) values ('" + Converter.fixString(ObrCod) + "'," + NumberUtil.toString(IdVersion) + ",'" + Converter.fixString(IdUniPar) + "','" + Converter.fixString(DescUniPar) + "','" + Converter.fixString(TipoUniPar) + "'," + NumberUtil.toString(Unidades) + "," + NumberUtil.toString(CostoPrevisto) + "," + NumberUtil.toString(CostoContratado) + "," + NumberUtil.toString(CostoUltimaCompra) + "," + NumberUtil.toString(CostoEstimado) + "," + NumberUtil.toString(TotalPrevisto) + "," + NumberUtil.toString(TotalContratado) + "," + NumberUtil.toString(TotalUltimaCompra) + "," + NumberUtil.toString(TotalEstimado) + ",'" + Converter.fixString(Comentario) + "')";
			write(query);
		}
		
		/// <summary>
		/// The set list rewrites every column, including the three key columns. The where clause is
		/// built from the same fields, so the row matched is the one with the current key values.
		/// Changing a key field before calling update targets a different row instead of renaming
		/// this one.
		/// </summary>
		public override void update()
		{
			string query = "update confcostoestimadoobraunitarios set " + "ObrCod = '" + Converter.fixString(ObrCod) + "'" + ", IdVersion = " + NumberUtil.toString(IdVersion) + "" + ", IdUniPar = '" + Converter.fixString(IdUniPar) + "'" + ", DescUniPar = '" + Converter.fixString(DescUniPar) + "'" + ", TipoUniPar = '" + Converter.fixString(TipoUniPar) + "'" + ", Unidades = " + NumberUtil.toString(Unidades) + "" + ", CostoPrevisto = " + NumberUtil.toString(CostoPrevisto) + "" + ", CostoContratado = " + NumberUtil.toString(CostoContratado) + "" + ", CostoUltimaCompra = " + NumberUtil.toString(CostoUltimaCompra) + "" + ", CostoEstimado = " + NumberUtil.toString(CostoEstimado) + "" + ", TotalPrevisto = " + NumberUtil.toString(TotalPrevisto) + "" + ", TotalContratado = " + NumberUtil.toString(TotalContratado) + "" + ", TotalUltimaCompra = " + NumberUtil.toString(TotalUltimaCompra) + "" + ", TotalEstimado = " + NumberUtil.toString(TotalEstimado) + "" + ", Comentario = '" + Converter.fixString(Comentario) + "'" + " where " + getWhereCondition();
			update(query);
		}
		
		/// <summary>
		/// If IdUniPar is null, this deletes every row for the ObrCod and version.
		/// </summary>
		public override void delete()
		{
			string query = "delete from confcostoestimadoobraunitarios where " + getWhereCondition();
			delete(query);
		}
		
		/// <summary>
		/// Oracle's "for update nowait" locks the matching rows for the current transaction. It
		/// fails at once, instead of waiting, when another session already holds a lock on them.
		/// The lock lasts until that transaction ends.
		/// </summary>
		public bool Lock()
		{
			string query = "select * from confcostoestimadoobraunitarios where " + getWhereCondition() + " for update nowait";
			return read(query);
		}

		/// <summary>
		/// For example, ObrCod A1, IdVersion 2 and IdUniPar null give "ObrCod = 'A1' and IdVersion
		/// = 2  " when fixString leaves A1 unchanged. Setting IdUniPar to X appends " and IdUniPar
		/// = 'X'".
		/// </summary>
		public string getWhereCondition()
		{
			string condition = "ObrCod = '" + Converter.fixString(ObrCod) + "' and IdVersion = " + NumberUtil.toString(IdVersion) + "  ";
			if(IdUniPar != null) {
				condition += " and IdUniPar = '" + Converter.fixString(IdUniPar) + "'";
			}
			return condition;
		}

        /// <summary>
        /// Counts rows for the given key whose TipoUniPar is exactly 'PAR'. The parameters shadow
        /// the fields of the same names, so this object's state plays no part. The count comes back
        /// through the Cantidad alias.
        /// </summary>
        public int getIgualParCantidad(string ObrCod, int IdVersion, string IdUniPar)
        {            
            string query = "SELECT COUNT(*) Cantidad FROM CONFCOSTOESTIMADOOBRAUNITARIOS WHERE ObrCod ='" + Converter.fixString(ObrCod) + "'";
            query += " AND IDVERSION =" + NumberUtil.toString(IdVersion);
            query += " AND IDUNIPAR ='" + Converter.fixString(IdUniPar) + "'";
            query += " AND TIPOUNIPAR = 'PAR'";
            int cantidad = readInt(query, "Cantidad");
            return cantidad;
        }

        /// <summary>
        /// Counterpart of getIgualParCantidad, using &lt;&gt; instead of =. Under SQL three-valued
        /// logic, a row with a null TipoUniPar satisfies neither comparison, so neither method
        /// counts it.
        /// </summary>
        public int getDiferenteParCantidad(string ObrCod, int IdVersion, string IdUniPar)
        {
            string query = "SELECT COUNT(*) Cantidad FROM CONFCOSTOESTIMADOOBRAUNITARIOS WHERE ObrCod ='" + Converter.fixString(ObrCod) + "'";
            query += " AND IDVERSION =" + NumberUtil.toString(IdVersion);
            query += " AND IDUNIPAR ='" + Converter.fixString(IdUniPar) + "'";
            query += " AND TIPOUNIPAR <> 'PAR'";
            int cantidad = readInt(query, "Cantidad");
            return cantidad;
        }
        /// <summary>
        /// The parameter order here is (ObrCod, IdUniPar, IdVersion), unlike the count methods,
        /// which take (ObrCod, IdVersion, IdUniPar). Swapped string arguments still compile.
        /// </summary>
        public decimal getCalculoCostoPrevisto(string ObrCod, string IdUniPar, int IdVersion)
        {
            string query = " SELECT CostoPrevisto FROM ConfCostoEstimadoObraUnitarios WHERE ";
            query += "ObrCod = '" + Converter.fixString(ObrCod) + "' and ";
            query += "IdVersion = " + NumberUtil.toString(IdVersion) + " and ";
            query += "IdUniPar= '" + Converter.fixString(IdUniPar) + "' ";

            decimal value = readDecimal(query, "CostoPrevisto");

            return value;
        }
        /// <summary>
        /// CostoContratado is always tested first. The Contratado code picks the order in which the
        /// other three costs are tried: 1 ultima compra, estimado, previsto; 2 ultima compra,
        /// previsto, estimado; 3 estimado, ultima compra, previsto; 4 estimado, previsto, ultima
        /// compra; 5 previsto, ultima compra, estimado; 6 previsto, estimado, ultima compra. The
        /// last cost in the chain is returned even if it is zero.
        /// </summary>
        public decimal getCalculoCostoContratado(string ObrCod, string IdUniPar, int IdVersion, int Contratado)
        {
            string query = string.Empty;
            // Worked example with code 1: contratado 0 and ultima compra 0 fall through. Estimado
            // is 150, which is nonzero, so 150 is returned and previsto, say 100, is never used.
            // Only the codes 1 to 6 build a select list.
            switch (Contratado)
            {
                case 1:
                    query = "SELECT (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOESTIMADO WHEN 0 THEN COSTOPREVISTO ELSE COSTOESTIMADO END) ELSE COSTOULTIMACOMPRA END) ELSE COSTOCONTRATADO END) AS COSTO";
                    break;
                case 2:                    
                    query = "SELECT (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN COSTOESTIMADO ELSE COSTOPREVISTO END) ELSE COSTOULTIMACOMPRA END) ELSE COSTOCONTRATADO END) AS COSTO";
                    break;
                case 3:                   
                    query = "SELECT (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOULTIMACOMPRA WHEN 0 THEN COSTOPREVISTO ELSE COSTOULTIMACOMPRA END) ELSE COSTOESTIMADO END) ELSE COSTOCONTRATADO END) AS COSTO";
                    break;
                case 4:                    
                    query = "SELECT (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN COSTOULTIMACOMPRA ELSE COSTOPREVISTO END) ELSE COSTOESTIMADO END) ELSE COSTOCONTRATADO END) AS COSTO";
                    break;
                case 5:                    
                    query = "SELECT (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN (CASE COSTOULTIMACOMPRA WHEN 0 THEN COSTOESTIMADO ELSE COSTOULTIMACOMPRA END) ELSE COSTOPREVISTO END) ELSE COSTOCONTRATADO END) AS COSTO";
                    break;
                case 6:                    
                    query = "SELECT (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN (CASE COSTOESTIMADO WHEN 0 THEN COSTOULTIMACOMPRA ELSE COSTOESTIMADO END) ELSE COSTOPREVISTO END) ELSE COSTOCONTRATADO END) AS COSTO";
                    break;
                default:
                    break;
            }
            // The same FROM and where tail is shared by the three getCalculo methods. Here
            // IdUniPar is always part of the filter, unlike in getWhereCondition.
            query += " FROM ConfCostoEstimadoObraUnitarios WHERE ";
            query += "ObrCod = '" + Converter.fixString(ObrCod) + "' and ";
            query += "IdVersion = " + NumberUtil.toString(IdVersion) + " and ";
            query += "IdUniPar= '" + Converter.fixString(IdUniPar) + "' ";
            
            decimal value = readDecimal(query, "COSTO");

            return value;
        }
        /// <summary>
        /// Same scheme as getCalculoCostoContratado, but CostoUltimaCompra is tested first. The
        /// code orders the rest: 1 contratado, estimado, previsto; 2 contratado, previsto,
        /// estimado; 3 estimado, contratado, previsto; 4 estimado, previsto, contratado; 5
        /// previsto, contratado, estimado; 6 previsto, estimado, contratado.
        /// </summary>
        public decimal getCalculoCostoUltCompra(string ObrCod, string IdUniPar, int IdVersion, int UltimaCompra)
        {
            string query = string.Empty;
            // Worked example with code 4: ultima compra 0 and estimado 0 fall through. Previsto is
            // 80, so 80 is returned even though contratado is 90.
            switch (UltimaCompra)
            {
                case 1:
                    query = "SELECT (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOESTIMADO WHEN 0 THEN COSTOPREVISTO ELSE COSTOESTIMADO END) ELSE COSTOCONTRATADO END) ELSE COSTOULTIMACOMPRA END) AS COSTO";
                    break;
                case 2:
                    query = "SELECT (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN COSTOESTIMADO ELSE COSTOPREVISTO END) ELSE COSTOCONTRATADO END) ELSE COSTOULTIMACOMPRA END) AS COSTO";
                    break;
                case 3:
                    query = "SELECT (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOCONTRATADO WHEN 0 THEN COSTOPREVISTO ELSE COSTOCONTRATADO END) ELSE COSTOESTIMADO END) ELSE COSTOULTIMACOMPRA END) AS COSTO";
                    break;
                case 4:
                    query = "SELECT (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN COSTOCONTRATADO ELSE COSTOPREVISTO END) ELSE COSTOESTIMADO END) ELSE COSTOULTIMACOMPRA END) AS COSTO";
                    break;
                case 5:
                    query = "SELECT (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN (CASE COSTOCONTRATADO WHEN 0 THEN COSTOESTIMADO ELSE COSTOCONTRATADO END) ELSE COSTOPREVISTO END) ELSE COSTOULTIMACOMPRA END) AS COSTO";
                    break;
                case 6:
                    query = "SELECT (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN (CASE COSTOESTIMADO WHEN 0 THEN COSTOCONTRATADO ELSE COSTOESTIMADO END) ELSE COSTOPREVISTO END) ELSE COSTOULTIMACOMPRA END) AS COSTO";
                    break;
                default:
                    break;
            }
            query += " FROM ConfCostoEstimadoObraUnitarios WHERE ";
            query += "ObrCod = '" + Converter.fixString(ObrCod) + "' and ";
            query += "IdVersion = " + NumberUtil.toString(IdVersion) + " and ";
            query += "IdUniPar= '" + Converter.fixString(IdUniPar) + "' ";
            
            decimal value = readDecimal(query, "COSTO");

            return value;
        }
        /// <summary>
        /// CostoEstimado is tested first. The int parameter shadows the CostoEstimado field and
        /// serves only as the order code: 1 contratado, ultima compra, previsto; 2 contratado,
        /// previsto, ultima compra; 3 ultima compra, contratado, previsto; 4 ultima compra,
        /// previsto, contratado; 5 previsto, contratado, ultima compra; 6 previsto, ultima compra,
        /// contratado.
        /// </summary>
        public decimal getCalculoCostoEstimado(string ObrCod, string IdUniPar, int IdVersion, int CostoEstimado)
        {
            string query = string.Empty;
            switch (CostoEstimado)
            {
                case 1:
                    query = "SELECT (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOULTIMACOMPRA WHEN 0 THEN COSTOPREVISTO ELSE COSTOULTIMACOMPRA END) ELSE COSTOCONTRATADO END) ELSE COSTOESTIMADO END) AS COSTO";
                    break;
                case 2:
                    query = "SELECT (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN COSTOULTIMACOMPRA ELSE COSTOPREVISTO END) ELSE COSTOCONTRATADO END) ELSE COSTOESTIMADO END) AS COSTO";
                    break;
                case 3:
                    query = "SELECT (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOCONTRATADO WHEN 0 THEN COSTOPREVISTO ELSE COSTOCONTRATADO END) ELSE COSTOULTIMACOMPRA END) ELSE COSTOESTIMADO END) AS COSTO";
                    break;
                case 4:
                    query = "SELECT (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN COSTOCONTRATADO ELSE COSTOPREVISTO END) ELSE COSTOULTIMACOMPRA END) ELSE COSTOESTIMADO END) AS COSTO";
                    break;
                case 5:
                    query = "SELECT (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN (CASE COSTOCONTRATADO WHEN 0 THEN COSTOULTIMACOMPRA ELSE COSTOCONTRATADO END) ELSE COSTOPREVISTO END) ELSE COSTOESTIMADO END) AS COSTO";
                    break;
                case 6:
                    query = "SELECT (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN (CASE COSTOULTIMACOMPRA WHEN 0 THEN COSTOCONTRATADO ELSE COSTOULTIMACOMPRA END) ELSE COSTOPREVISTO END) ELSE COSTOESTIMADO END) AS COSTO";
                    break;
                default:
                    break;
            }
            query += " FROM ConfCostoEstimadoObraUnitarios WHERE ";
            query += "ObrCod = '" + Converter.fixString(ObrCod) + "' and ";
            query += "IdVersion = " + NumberUtil.toString(IdVersion) + " and ";
            query += "IdUniPar= '" + Converter.fixString(IdUniPar) + "' ";
            
            // The value comes from the COSTO alias given by each CASE expression above.
            decimal value = readDecimal(query, "COSTO");

            return value;
        }

		// ***********************************************************************
		// Setter and Getters
		// ***********************************************************************
		
		public void setObrCod(string ObrCod)
		{
			// The setters only assign values. Setting ObrCod, IdVersion or IdUniPar changes which
			// rows the next read, exists, Lock, update or delete touches.
			this.ObrCod = ObrCod;
		}
		
		public void setIdVersion(int IdVersion)
		{
			this.IdVersion = IdVersion;
		}
		
		public void setIdUniPar(string IdUniPar)
		{
			this.IdUniPar = IdUniPar;
		}
		
		public void setDescUniPar(string DescUniPar)
		{
			this.DescUniPar = DescUniPar;
		}
		
		public void setTipoUniPar(string TipoUniPar)
		{
			this.TipoUniPar = TipoUniPar;
		}
		
		public void setUnidades(decimal Unidades)
		{
			this.Unidades = Unidades;
		}
		
		public void setCostoPrevisto(decimal CostoPrevisto)
		{
			this.CostoPrevisto = CostoPrevisto;
		}
		
		public void setCostoContratado(decimal CostoContratado)
		{
			this.CostoContratado = CostoContratado;
		}
		
		public void setCostoUltimaCompra(decimal CostoUltimaCompra)
		{
			this.CostoUltimaCompra = CostoUltimaCompra;
		}
		
		public void setCostoEstimado(decimal CostoEstimado)
		{
			this.CostoEstimado = CostoEstimado;
		}
		
		public void setTotalPrevisto(decimal TotalPrevisto)
		{
			this.TotalPrevisto = TotalPrevisto;
		}
		
		public void setTotalContratado(decimal TotalContratado)
		{
			this.TotalContratado = TotalContratado;
		}
		
		public void setTotalUltimaCompra(decimal TotalUltimaCompra)
		{
			this.TotalUltimaCompra = TotalUltimaCompra;
		}
		
		public void setTotalEstimado(decimal TotalEstimado)
		{
			this.TotalEstimado = TotalEstimado;
		}
		
		public void setComentario(string Comentario)
		{
			this.Comentario = Comentario;
		}
		
		public string getObrCod()
		{
			return ObrCod;
		}
		
		public int getIdVersion()
		{
			return IdVersion;
		}
		
		public string getIdUniPar()
		{
			return IdUniPar;
		}
		
		public string getDescUniPar()
		{
			return DescUniPar;
		}
		
		public string getTipoUniPar()
		{
			return TipoUniPar;
		}
		
		public decimal getUnidades()
		{
			return Unidades;
		}
		
		public decimal getCostoPrevisto()
		{
			return CostoPrevisto;
		}
		
		public decimal getCostoContratado()
		{
			return CostoContratado;
		}
		
		public decimal getCostoUltimaCompra()
		{
			return CostoUltimaCompra;
		}
		
		public decimal getCostoEstimado()
		{
			return CostoEstimado;
		}
		
		public decimal getTotalPrevisto()
		{
			return TotalPrevisto;
		}
		
		public decimal getTotalContratado()
		{
			return TotalContratado;
		}
		
		public decimal getTotalUltimaCompra()
		{
			return TotalUltimaCompra;
		}
		
		public decimal getTotalEstimado()
		{
			return TotalEstimado;
		}
		
		public string getComentario()
		{
			return Comentario;
		}
	}
	//***********************************************************************************
	// DataBaseContainer for ConfCostoEstimadoObraUnitariosDataBase
	//***********************************************************************************
	
	public class ConfCostoEstimadoObraUnitariosDataBaseContainer : GenericDataBaseContainer
	{
		/// <summary>
		/// Collection of row objects. Each one is created with this container's dataBaseAccess.
		/// </summary>
		public ConfCostoEstimadoObraUnitariosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}
		
		/// <summary>
		/// Loads every row of the table, with no filter and no ordering.
		/// </summary>
		public override void read()
		{
			string query = "select * from confcostoestimadoobraunitarios";
			read(query);
		}
		
		/// <summary>
		/// Matches searchText as a substring of any of five columns, joined by OR. Both sides go
		/// through upper and translate, which makes the match case-insensitive and folds the
		/// accented vowels and Ñ to plain letters. For example, "peña" becomes the pattern '%PENA%'
		/// and matches "Pena". An empty searchText applies no filter. A null searchText throws at
		/// the Length check.
		/// </summary>
		public void readByDesc(string searchText, int rows)
		{
			string query = "select * from confcostoestimadoobraunitarios";
			if(searchText.Length > 0) {
				query += " where translate(upper(ObrCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query += " or translate(upper(IdUniPar),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query += " or translate(upper(DescUniPar),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query += " or translate(upper(TipoUniPar),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query += " or translate(upper(Comentario),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			} 
			// A positive rows value limits the result through DBFormatter.selectTopRows. Zero or a
			// negative value returns every match.
			if(rows > 0) {
				query = DBFormatter.selectTopRows(query, rows);
			}
			read(query);
		}
		
		/// <summary>
		/// Unlike the element's load, this advances the reader itself. It builds one element per
		/// row until Read returns false, so an empty result adds nothing.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			while(reader.Read()) {
				ConfCostoEstimadoObraUnitariosDataBase ConfCostoEstimadoObraUnitariosDataBase = new ConfCostoEstimadoObraUnitariosDataBase(dataBaseAccess);
				ConfCostoEstimadoObraUnitariosDataBase.load(reader);
				Add(ConfCostoEstimadoObraUnitariosDataBase);
			}
		}
		
		/// <summary>
		/// Removes every row of the table, not just the rows loaded into this container.
		/// </summary>
		public override void truncate()
		{
			string query = "truncate table confcostoestimadoobraunitarios";
			truncate(query);
		}

        /// <summary>
        /// Loads all rows for one ObrCod and version, sorted by IdUniPar within them. idVersion is
        /// concatenated with its default int formatting instead of NumberUtil.toString.
        /// </summary>
        public void readByDesc(int idVersion,string obrCod)
        {
            string query = "select * from confcostoestimadoobraunitarios ";
            query += " WHERE obrCod ='" + Converter.fixString(obrCod)+"'";
            query += "  AND  IDVERSION =" + idVersion;
            query += "  ORDER BY OBRCOD,IDVERSION ,IDUNIPAR ";
            
            read(query);
        }


    }
}
