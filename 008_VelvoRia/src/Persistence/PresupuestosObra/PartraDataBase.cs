/*
 * Holds one PARTRA row in private fields and maps it to SQL text built by concatenation. Callers
 * fill fields through the setters, or through load after a read. They then call write to insert,
 * or update, delete, exists or Lock to act on a row. The row is identified by PFech and PContLin
 * through getWhereCondition, so these two must be set before any keyed call. countByFilter and
 * getMaxId are the aggregate queries: countByFilter counts grouped rows matching a filter, and
 * getMaxId finds the highest line number on the current date. Text values pass through
 * Converter.fixString and are quoted. Numbers and dates are formatted by NumberUtil and DateUtil
 * and are left unquoted.
 */
using System;
using System.Text;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra
{
    ///<summary>
    /// Class to manage the table PARTRA
    ///</summary>
    public class PartraDataBase : GenericDataBaseElement
    {
        // Constructor
        public PartraDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        // Variables
	    private DateTime PFech;
	    /// <summary>
	    /// PContLin together with PFech forms the key that getWhereCondition uses. Both values are
	    /// written and updated like ordinary columns.
	    /// </summary>
	    private int PContLin;
	    private int TraOrden;
	    private String PComen;
	    private String PCenCos;
	    private String PObra;
	    private String PPres;
	    private String PCap;
	    private String PDes;
	    private int PCon;
	    private String PProm;
	    private String PPre;
	    private String PPar;
	    private String PSub;
	    private decimal PHorPrec;
	    private String PCenDes;
	    private decimal PHoras;
	    private int PCuaCod;
	    private String PTipHor;
	    private String PTipUni;
	    private String PAd1;
	    private String PAd2;
	    private String PAd3;
	    private String PAd4;
	    private String PInmCod;
	    private int PComCod;
	    private String PZonCod;
	    private String PEFim;
	    private String PSFim;
	    /// <summary>
	    /// PNFim is the only long field. load reads it with GetInt64, so the column must fit in 64
	    /// bits.
	    /// </summary>
	    private long PNFim;
	    private int PInt;
	    private decimal PVUni;
	    private decimal PVPre;
	    private int PLFim;
	    private String PUniCod;
	    private String PTCod;
	    private String PGe1;
	    private String PGe2;
	    private String PGe3;
	    private String PGe4;
	    private String PGe5;
	    private String PGp;
	    private String PCodg;
	    private String PDesg;
        private int PGpt;
        /// <summary>
        /// PLiquidado, PFecTCambio and PFech are DateTime values, which cannot be null. write and
        /// update therefore always send a date literal for them.
        /// </summary>
        private DateTime PLiquidado;
        private decimal PHorPrecTr;
        private String PMonCodO;
        private decimal PTCambio;
        private DateTime PFecTCambio;
        private decimal PHorPrecO;
        private String PMonCodD;

		
		/**
		 * Reads a record from the PARTRA table. Before calling this method the
		 * user must have set the fields that form the primary key.
		 */
		public bool read()
		{
			String sql;

			// Selects all columns, so load takes its full path and replaces every field. The
			// result is the bool returned by the inherited read.
			sql = "select * from PARTRA "+
				  "where " + getWhereCondition();
			
			return read(sql);
		}

		/**
		 * Retrieves if a record from the PARTRA table exists. Before calling this method 
		 * the user must have set the fileds that form the primary key.
		 */
		public bool exists()
		{
			String sql;

			// Uses the same key condition as read, but only checks for a row without loading
			// fields.
			sql = "select * from PARTRA "+
				  "where " + getWhereCondition();
			
			return exists(sql);
		}
		
		/// <summary>
		/// Returns the number of distinct groups, not raw rows. For example, three rows sharing
		/// date, worker, cost center, obra, presupuesto, capítulo and unit count as 1. Every string
		/// parameter is used with Trim or Equals, so none may be null.
		/// </summary>
		public int countByFilter(DateTime fechaIni, DateTime fechaFin,
							int codTrabajador, int gpTrab, String sObrCod, String sPresup, String sCapCod, 
							String sDesCod, int iContrato, String sUnitario, String tipoUnid, String tipoHora, String centroCostos)
        {
            // BETWEEN includes both fechaIni and fechaFin.
            String sql = "SELECT count(*) as total FROM PARTRA " +
            " WHERE PFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) +
            " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);

            // A value of zero or less for codTrabajador means all workers. gpTrab below works the
            // same way.
            if (codTrabajador > 0)
                sql += " AND TRAORDEN = " + NumberUtil.toString(codTrabajador);


            // The capítulo, destajo and unit filters apply only inside this block, so they are
            // ignored when sObrCod is blank. sPresup is always added with the obra, even if blank.
            if (!sObrCod.Trim().Equals(String.Empty))
            {
                sql += " AND trim(POBRA) = '" + Converter.fixString(sObrCod) + "' AND trim(PPRES) = '" + 
                    Converter.fixString(sPresup) + "' ";
                if (!sCapCod.Trim().Equals(String.Empty))
                    sql += " AND trim(PCAP) = '" + Converter.fixString(sCapCod) + "' ";
                // iContrato is added only together with a non-blank sDesCod.
                if (!sDesCod.Trim().Equals(String.Empty))
                    sql += " AND trim(PDES) = '" + Converter.fixString(sDesCod) + "' " +
                    "AND PCON = " + NumberUtil.toString(iContrato) + " ";
                if (!sUnitario.Trim().Equals(String.Empty))
                    sql += " AND trim(PUNICOD) = '" + Converter.fixString(sUnitario) + "' ";
            }

            if (gpTrab > 0)
                sql += " AND PGPT = " + NumberUtil.toString(gpTrab);
            // The exact value "TD", untrimmed, widens the filter to the cost centers OB, GP or
            // blank. Any other non-blank value is matched exactly after trimming.
            if (centroCostos.Equals("TD"))
                sql += " AND trim(PCENCOS) IN ('OB', 'GP', ' ') ";
            else if (!centroCostos.Trim().Equals(String.Empty))
                sql += " AND trim(PCENCOS) = '" + Converter.fixString(centroCostos) + "' ";
            if (!tipoUnid.Trim().Equals(String.Empty))
                sql += " AND PTIPUNI = '" + Converter.fixString(tipoUnid) + "' ";
            if (!tipoHora.Trim().Equals(String.Empty))
                sql += " AND PTIPHOR = '" + Converter.fixString(tipoHora) + "' ";

            // Grouping collapses rows that share these columns. The outer query sums the per-group
            // counts, and COALESCE turns the NULL sum of an empty result into 0.
            sql += " GROUP BY PFECH, TRAORDEN, PCENCOS, POBRA, PPRES, PCAP, PUNICOD ";
            sql = "SELECT COALESCE(SUM(total), 0) as total FROM (" + sql + ") T";
            
            
            return readInt(sql, "total");
        }

		internal override void load(NotNullDataReader reader)
		{
			// A result with a single column is treated as holding PFECH only. All other fields
			// keep whatever values they had before.
			if (reader.ColumnCount() == 1) 
			{	// Only PFECH del parte
				PFech = reader.GetDateTime("PFECH");
				return;
			}
			// Every column name below must exist in the result, so a query that selects a subset
			// of more than one column does not fit this path.
			PFech = reader.GetDateTime("PFECH");
			PContLin = reader.GetInt32("PCONTLIN");
			TraOrden = reader.GetInt32("TRAORDEN");
			PComen  = reader.GetString("PCOMEN");
			PCenCos  = reader.GetString("PCENCOS");
			PObra  = reader.GetString("POBRA");
			PPres  = reader.GetString("PPRES");
			PCap  = reader.GetString("PCAP");
			PDes  = reader.GetString("PDES");
			PCon = reader.GetInt32("PCON");
			PProm  = reader.GetString("PPROM");
			PPre  = reader.GetString("PPRE");
			PPar  = reader.GetString("PPAR");
			PSub  = reader.GetString("PSUB");
			PHorPrec = reader.GetDecimal("PHORPREC");
			PCenDes  = reader.GetString("PCENDES");
			PHoras = reader.GetDecimal("PHORAS");
			PCuaCod = reader.GetInt32("PCUACOD");
			PTipHor  = reader.GetString("PTIPHOR");
			PTipUni  = reader.GetString("PTIPUNI");
			PAd1  = reader.GetString("PAD1");
			PAd2  = reader.GetString("PAD2");
			PAd3  = reader.GetString("PAD3");
			PAd4  = reader.GetString("PAD4");
			PInmCod  = reader.GetString("PINMCOD");
			PComCod = reader.GetInt32("PCOMCOD");
			PZonCod  = reader.GetString("PZONCOD");
			PEFim  = reader.GetString("PEFIM");
			PSFim  = reader.GetString("PSFIM");
			PNFim = reader.GetInt64("PNFIM");
			PInt = reader.GetInt32("PINT");
			PVUni = reader.GetDecimal("PVUNI");
			PVPre = reader.GetDecimal("PVPRE");
			PLFim = reader.GetInt32("PLFIM");
			PUniCod  = reader.GetString("PUNICOD");
			PTCod  = reader.GetString("PTCOD");
			PGe1  = reader.GetString("PGE1");
			PGe2  = reader.GetString("PGE2");
			PGe3  = reader.GetString("PGE3");
			PGe4  = reader.GetString("PGE4");
			PGe5  = reader.GetString("PGE5");
			PGp  = reader.GetString("PGP");
			PCodg  = reader.GetString("PCODG");
			PDesg  = reader.GetString("PDESG");
            PGpt = reader.GetInt32("PGPT");
            PLiquidado = reader.GetDateTime("PLIQUIDADO");
            PHorPrecTr = reader.GetDecimal("PHORPRECTR");
            PMonCodO = reader.GetString("PMONCODO");
            PMonCodD = reader.GetString("PMONCODD");
            PTCambio = reader.GetDecimal("PTCAMBIO");
            PHorPrecO = reader.GetDecimal("PHORPRECO");
            PFecTCambio = reader.GetDateTime("PFECTCAMBIO");
        }
		
		/**
		 * Writes the in memory data to the table
		 */
		public override void write()
		{
			String query;
			// Inserts every field. The value order must match the column list exactly, because
			// values are paired by position. The last ones, PMONCODO then PTCAMBIO then
			// PFECTCAMBIO, differ from the field declaration order.
			query = "insert into PARTRA(PFECH,PCONTLIN,TRAORDEN,PCOMEN,PCENCOS,POBRA,PPRES,PCAP,PDES,PCON,PPROM,PPRE,PPAR,PSUB,PHORPREC,PCENDES,PHORAS,PCUACOD,PTIPHOR,PTIPUNI,PAD1,PAD2,PAD3,PAD4,PINMCOD,PCOMCOD,PZONCOD,PEFIM,PSFIM,PNFIM,PINT,PVUNI,PVPRE,PLFIM,PUNICOD,PTCOD,PGE1,PGE2,PGE3,PGE4,PGE5,PGP,PCODG,PDESG,PGPT,PLIQUIDADO,PHORPRECTR,PMONCODO,PTCAMBIO,PFECTCAMBIO,PHORPRECO,PMONCODD) values ("+
              DateUtil.getCompleteDateRepresentation(PFech)+","+
              NumberUtil.toString(PContLin)+","+NumberUtil.toString(TraOrden)+",'"+
              Converter.fixString(PComen)+"','"+
              Converter.fixString(PCenCos)+"','"+
              Converter.fixString(PObra)+"','"+
              Converter.fixString(PPres)+"','"+
              Converter.fixString(PCap)+"','"+
              Converter.fixString(PDes)+"',"+
              NumberUtil.toString(PCon)+",'"+
              Converter.fixString(PProm)+"','"+
              Converter.fixString(PPre)+"','"+
              Converter.fixString(PPar)+"','"+
              Converter.fixString(PSub)+"',"+
              NumberUtil.toString(PHorPrec)+",'"+
              Converter.fixString(PCenDes)+"',"+
              NumberUtil.toString(PHoras)+","+
              NumberUtil.toString(PCuaCod)+",'"+
              Converter.fixString(PTipHor)+"','"+
              Converter.fixString(PTipUni)+"','"+
              Converter.fixString(PAd1)+"','"+
              Converter.fixString(PAd2)+"','"+
              Converter.fixString(PAd3)+"','"+
              Converter.fixString(PAd4)+"','"+
              Converter.fixString(PInmCod)+"',"+
              NumberUtil.toString(PComCod)+",'"+
              Converter.fixString(PZonCod)+"','"+
              Converter.fixString(PEFim)+"','"+
              Converter.fixString(PSFim)+"',"+
              NumberUtil.toString(PNFim)+","+
              NumberUtil.toString(PInt)+","+
              NumberUtil.toString(PVUni)+","+
              NumberUtil.toString(PVPre)+","+
              NumberUtil.toString(PLFim)+",'"+
              Converter.fixString(PUniCod)+"','"+
              Converter.fixString(PTCod)+"','"+
              Converter.fixString(PGe1)+"','"+
              Converter.fixString(PGe2)+"','"+
              Converter.fixString(PGe3)+"','"+
              Converter.fixString(PGe4)+"','"+
              Converter.fixString(PGe5)+"','"+
              Converter.fixString(PGp)+"','"+
              Converter.fixString(PCodg)+"','"+
              Converter.fixString(PDesg)+"',"+
              NumberUtil.toString(PGpt)+","+
              DateUtil.getCompleteDateRepresentation(PLiquidado)+","+
              NumberUtil.toString(PHorPrecTr)+",'"+
              Converter.fixString(PMonCodO)+"',"+
              NumberUtil.toString(PTCambio)+","+
              DateUtil.getCompleteDateRepresentation(PFecTCambio)+","+
              NumberUtil.toString(PHorPrecO)+",'"+
              Converter.fixString(PMonCodD)+"')";
			write(query);
		}
		
		/**
		 * Updates the in memory data to the table
		 */
		public override void update()
		{
			String query;
			// Sets every column, including the key columns PFECH and PCONTLIN. The WHERE clause is
			// built from the same fields. Changing PFech or PContLin before calling update
			// therefore targets the row with the new key rather than moving the old row, and
			// moving a row takes delete and then write.
			query = "update PARTRA set "+
              "PFECH = "+DateUtil.getCompleteDateRepresentation(PFech)+", "+
              "PCONTLIN = "+NumberUtil.toString(PContLin)+", "+
              "TRAORDEN = "+NumberUtil.toString(TraOrden)+", "+
              "PCOMEN = '"+Converter.fixString(PComen)+"', "+
              "PCENCOS = '"+Converter.fixString(PCenCos)+"', "+
              "POBRA = '"+Converter.fixString(PObra)+"', "+
              "PPRES = '"+Converter.fixString(PPres)+"', "+
              "PCAP = '"+Converter.fixString(PCap)+"', "+
              "PDES = '"+Converter.fixString(PDes)+"', "+
              "PCON = "+NumberUtil.toString(PCon)+", "+
              "PPROM = '"+Converter.fixString(PProm)+"', "+
              "PPRE = '"+Converter.fixString(PPre)+"', "+
              "PPAR = '"+Converter.fixString(PPar)+"', "+
              "PSUB = '"+Converter.fixString(PSub)+"', "+
              "PHORPREC = "+NumberUtil.toString(PHorPrec)+", "+
              "PCENDES = '"+Converter.fixString(PCenDes)+"', "+
              "PHORAS = "+NumberUtil.toString(PHoras)+", "+
              "PCUACOD = "+NumberUtil.toString(PCuaCod)+", "+
              "PTIPHOR = '"+Converter.fixString(PTipHor)+"', "+
              "PTIPUNI = '"+Converter.fixString(PTipUni)+"', "+
              "PAD1 = '"+Converter.fixString(PAd1)+"', "+
              "PAD2 = '"+Converter.fixString(PAd2)+"', "+
              "PAD3 = '"+Converter.fixString(PAd3)+"', "+
              "PAD4 = '"+Converter.fixString(PAd4)+"', "+
              "PINMCOD = '"+Converter.fixString(PInmCod)+"', "+
              "PCOMCOD = "+NumberUtil.toString(PComCod)+", "+
              "PZONCOD = '"+Converter.fixString(PZonCod)+"', "+
              "PEFIM = '"+Converter.fixString(PEFim)+"', "+
              "PSFIM = '"+Converter.fixString(PSFim)+"', "+
              "PNFIM = "+NumberUtil.toString(PNFim)+", "+
              "PINT = "+NumberUtil.toString(PInt)+", "+
              "PVUNI = "+NumberUtil.toString(PVUni)+", "+
              "PVPRE = "+NumberUtil.toString(PVPre)+", "+
              "PLFIM = "+NumberUtil.toString(PLFim)+", "+
              "PUNICOD = '"+Converter.fixString(PUniCod)+"', "+
              "PTCOD = '"+Converter.fixString(PTCod)+"', "+
              "PGE1 = '"+Converter.fixString(PGe1)+"', "+
              "PGE2 = '"+Converter.fixString(PGe2)+"', "+
              "PGE3 = '"+Converter.fixString(PGe3)+"', "+
              "PGE4 = '"+Converter.fixString(PGe4)+"', "+
              "PGE5 = '"+Converter.fixString(PGe5)+"', "+
              "PGP = '"+Converter.fixString(PGp)+"', "+
              "PCODG = '"+Converter.fixString(PCodg)+"', "+
              "PDESG = '"+Converter.fixString(PDesg)+"', "+
              "PGPT = "+NumberUtil.toString(PGpt)+", "+
              "PLIQUIDADO = "+DateUtil.getCompleteDateRepresentation(PLiquidado)+", "+
              "PHORPRECTR = "+NumberUtil.toString(PHorPrecTr)+", "+
              "PMONCODO = '"+Converter.fixString(PMonCodO)+"', "+
              "PTCAMBIO = "+NumberUtil.toString(PTCambio)+", "+
              "PFECTCAMBIO = "+DateUtil.getCompleteDateRepresentation(PFecTCambio)+", "+
              "PHORPRECO = "+NumberUtil.toString(PHorPrecO)+", "+
              "PMONCODD = '"+Converter.fixString(PMonCodD)+"'"+
				" where "+
			  getWhereCondition();
			update(query);
		}

		/**
		 * Deletes a record from the PARTRA table. Before calling this method the
		 * user must have set the fields that form the primary key.
		 */
		public override void delete()
		{
			String sql;
			// Removes at most the single row matching the current key.
			sql = "delete from PARTRA "+
				  "where "+getWhereCondition();
			delete(sql);
		}

		/**
		 * Locks a record from the PARTRA table. Before calling this method the
		 * user must have set the fields that form the primary key.
		 */
		public bool Lock()
		{
			String sql;
			// for update nowait asks Oracle to lock the matching row until the transaction ends,
			// and to fail at once if another session holds it. How that failure reaches the caller
			// depends on the inherited read.
			sql = "select * from PARTRA "+
				  "where "+
				  getWhereCondition() +
				  " for update nowait";
			return read(sql);
		}

		/**
		 * Returns the where condition required to access the PARTRA table
		 */
		public String getWhereCondition()
		{
			// With PContLin 7, for example, the result is the PFECH date literal followed by "and
			// PCONTLIN = 7". Only these two fields identify a row in every keyed statement.
			String whereCondition = "PFECH = " + DateUtil.getCompleteDateRepresentation(PFech) + " and " +
 									"PCONTLIN = " + NumberUtil.toString(PContLin);
			return whereCondition;
		}
		
		
	/// <summary>
	/// Setters change only the in-memory copy. Nothing reaches the table until write or update is
	/// called.
	/// </summary>
	public void setPFech(DateTime PFech)
	{
		this.PFech = PFech;
	}

	public void setPContLin(int PContLin)
	{
		this.PContLin = PContLin;
	}

	public void setTraOrden(int TraOrden)
	{
		this.TraOrden = TraOrden;
	}

	public void setPComen(String PComen)
	{
		this.PComen = PComen;
	}

	public void setPCenCos(String PCenCos)
	{
		this.PCenCos = PCenCos;
	}

	public void setPObra(String PObra)
	{
		this.PObra = PObra;
	}

	public void setPPres(String PPres)
	{
		this.PPres = PPres;
	}

	public void setPCap(String PCap)
	{
		this.PCap = PCap;
	}

	public void setPDes(String PDes)
	{
		this.PDes = PDes;
	}

	public void setPCon(int PCon)
	{
		this.PCon = PCon;
	}

	public void setPProm(String PProm)
	{
		this.PProm = PProm;
	}

	public void setPPre(String PPre)
	{
		this.PPre = PPre;
	}

	public void setPPar(String PPar)
	{
		this.PPar = PPar;
	}

	public void setPSub(String PSub)
	{
		this.PSub = PSub;
	}

	public void setPHorPrec(decimal PHorPrec)
	{
		this.PHorPrec = PHorPrec;
	}

	public void setPCenDes(String PCenDes)
	{
		this.PCenDes = PCenDes;
	}

    public void setPHoras(decimal PHoras)
    {
        this.PHoras = PHoras;
    }

	public void setPCuaCod(int PCuaCod)
	{
		this.PCuaCod = PCuaCod;
	}

	public void setPTipHor(String PTipHor)
	{
		this.PTipHor = PTipHor;
	}

	public void setPTipUni(String PTipUni)
	{
		this.PTipUni = PTipUni;
	}

	public void setPAd1(String PAd1)
	{
		this.PAd1 = PAd1;
	}

	public void setPAd2(String PAd2)
	{
		this.PAd2 = PAd2;
	}

	public void setPAd3(String PAd3)
	{
		this.PAd3 = PAd3;
	}

	public void setPAd4(String PAd4)
	{
		this.PAd4 = PAd4;
	}

	public void setPInmCod(String PInmCod)
	{
		this.PInmCod = PInmCod;
	}

	public void setPComCod(int PComCod)
	{
		this.PComCod = PComCod;
	}

	public void setPZonCod(String PZonCod)
	{
		this.PZonCod = PZonCod;
	}

	public void setPEFim(String PEFim)
	{
		this.PEFim = PEFim;
	}

	public void setPSFim(String PSFim)
	{
		this.PSFim = PSFim;
	}

	public void setPNFim(long PNFim)
	{
		this.PNFim = PNFim;
	}

	public void setPInt(int PInt)
	{
		this.PInt = PInt;
	}

	public void setPVUni(decimal PVUni)
	{
		this.PVUni = PVUni;
	}

	public void setPVPre(decimal PVPre)
	{
		this.PVPre = PVPre;
	}

	public void setPLFim(int PLFim)
	{
		this.PLFim = PLFim;
	}

	public void setPUniCod(String PUniCod)
	{
		this.PUniCod = PUniCod;
	}

	public void setPTCod(String PTCod)
	{
		this.PTCod = PTCod;
	}

	public void setPGe1(String PGe1)
	{
		this.PGe1 = PGe1;
	}

	public void setPGe2(String PGe2)
	{
		this.PGe2 = PGe2;
	}

	public void setPGe3(String PGe3)
	{
		this.PGe3 = PGe3;
	}

	public void setPGe4(String PGe4)
	{
		this.PGe4 = PGe4;
	}

	public void setPGe5(String PGe5)
	{
		this.PGe5 = PGe5;
	}

	public void setPGp(String PGp)
	{
		this.PGp = PGp;
	}

	public void setPCodg(String PCodg)
	{
		this.PCodg = PCodg;
	}

	public void setPDesg(String PDesg)
	{
		this.PDesg = PDesg;
	}
    /// <summary>
    /// PGpt is stored in PGPT, the column that countByFilter filters on when gpTrab is positive.
    /// </summary>
    public void setPGpt(int PGpt)
    {
        this.PGpt = PGpt;
    }

    public void setPLiquidado(DateTime PLiquidado)
    {
        this.PLiquidado = PLiquidado;
    }

    public void setPHorPrecTr(decimal PHorPrecTr)
    {
        this.PHorPrecTr = PHorPrecTr;
    }


    public void setPMonCodO(String PMonCodO)
    {
        this.PMonCodO = PMonCodO;
    }

    public void setPTCambio(decimal PTCambio)
    {
        this.PTCambio = PTCambio;
    }

    public void setPFecTCambio(DateTime PFecTCambio)
    {
        this.PFecTCambio = PFecTCambio;
    }

    public void setPHorPrecO(decimal PHorPrecO)
    {
        this.PHorPrecO = PHorPrecO;
    }
    public void setPMonCodD(String PMonCodD)
    {
        this.PMonCodD = PMonCodD;
    }

    public int getMaxId()
    {
        String query = "select max(PCONTLIN) MAXIMO from partra" +
            " where PFECH = " + DateUtil.getCompleteDateRepresentation(PFech);
        return readInt(query, "MAXIMO");
    }

	/// <summary>
	/// Getters return the values as last loaded or set. After a one-column load, only PFech
	/// reflects the row read.
	/// </summary>
	public DateTime getPFech()
	{
		return PFech;
	}

	public int getPContLin()
	{
		return PContLin;
	}

	public int getTraOrden()
	{
		return TraOrden;
	}

	public String getPComen()
	{
		return PComen;
	}

	public String getPCenCos()
	{
		return PCenCos;
	}

	public String getPObra()
	{
		return PObra;
	}

	public String getPPres()
	{
		return PPres;
	}

	public String getPCap()
	{
		return PCap;
	}

	public String getPDes()
	{
		return PDes;
	}

	public int getPCon()
	{
		return PCon;
	}

	public String getPProm()
	{
		return PProm;
	}

	public String getPPre()
	{
		return PPre;
	}

	public String getPPar()
	{
		return PPar;
	}

	public String getPSub()
	{
		return PSub;
	}

	public decimal getPHorPrec()
	{
		return PHorPrec;
	}

	public String getPCenDes()
	{
		return PCenDes;
	}

    public decimal getPHoras()
    {
        return PHoras;
    }

	public int getPCuaCod()
	{
		return PCuaCod;
	}

	public String getPTipHor()
	{
		return PTipHor;
	}

	public String getPTipUni()
	{
		return PTipUni;
	}

	public String getPAd1()
	{
		return PAd1;
	}

	public String getPAd2()
	{
		return PAd2;
	}

	public String getPAd3()
	{
		return PAd3;
	}

	public String getPAd4()
	{
		return PAd4;
	}

	public String getPInmCod()
	{
		return PInmCod;
	}

	public int getPComCod()
	{
		return PComCod;
	}

	public String getPZonCod()
	{
		return PZonCod;
	}

	public String getPEFim()
	{
		return PEFim;
	}

	public String getPSFim()
	{
		return PSFim;
	}

	public long getPNFim()
	{
		return PNFim;
	}

	public int getPInt()
	{
		return PInt;
	}

	public decimal getPVUni()
	{
		return PVUni;
	}

	public decimal getPVPre()
	{
		return PVPre;
	}

	public int getPLFim()
	{
		return PLFim;
	}

	public String getPUniCod()
	{
		return PUniCod;
	}

	public String getPTCod()
	{
		return PTCod;
	}

	public String getPGe1()
	{
		return PGe1;
	}

	public String getPGe2()
	{
		return PGe2;
	}

	public String getPGe3()
	{
		return PGe3;
	}

	public String getPGe4()
	{
		return PGe4;
	}

	public String getPGe5()
	{
		return PGe5;
	}

	public String getPGp()
	{
		return PGp;
	}

	public String getPCodg()
	{
		return PCodg;
	}

	public String getPDesg()
	{
		return PDesg;
	}
    public int getPGpt()
    {
        return PGpt;
    }

    /// <summary>
    /// PLiquidado is filled only by the full load path or setPLiquidado.
    /// </summary>
    public DateTime getPLiquidado()
    {
        return PLiquidado;
    }

    public decimal getPHorPrecTr()
    {
        return PHorPrecTr;
    }


    public String getPMonCodO()
    {
        return PMonCodO;
    }

    public decimal getPTCambio()
    {
        return PTCambio;
    }

    public DateTime getPFecTCambio()
    {
        return PFecTCambio;
    }

    public decimal getPHorPrecO()
    {
        return PHorPrecO;
    }
    /// <summary>
    /// PMonCodD is the last column in both the insert and the update statements.
    /// </summary>
    public String getPMonCodD()
    {
        return PMonCodD;
    }
    }
}
