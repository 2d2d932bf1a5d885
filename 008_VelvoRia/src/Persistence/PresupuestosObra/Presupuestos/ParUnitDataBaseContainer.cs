/*
 * Reads, searches, costs and bulk-updates parunit rows, building each SQL statement as text. Most
 * statements go to the inherited read, readPagination, delete, update and truncate helpers; the
 * rest go to dataBaseAccess.executeQuery directly. Rows reach this container through load or, in
 * readUnitariosDeDescompuesto and getDetalleCostoDescompuesto, as hand-built items added without
 * clearing what the container already holds. The cost methods join the descompuesto lines in
 * PARDESC3 to their units in PARUNIT and return the database's rounded sum of PARUNIPC times
 * PARDUNIUNI as a decimal, or 0 when no row is read. Every method that opens a reader closes it in
 * finally and rethrows any failure as PersistenceException.
 */
using System;
using System.Collections;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
	public class ParUnitDataBaseContainer : GenericDataBaseContainer
	{
		public ParUnitDataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess)
		{}

		/// <summary>
		/// Loads every parunit row with no filter; the rows reach this container through load
		/// below.
		/// </summary>
		public override void read()
		{
			string query = "select * from parunit";
			read(query);
		}

        /// <summary>
        /// Matches searchText as a prefix against seven columns joined by OR, so a row matching in
        /// any one of them is returned. An empty searchText skips the where clause and reads the
        /// whole table, and a null searchText throws on Length before any query runs.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string query = "select * from parunit";
            if (searchText.Length > 0)
            {
                // The trailing % makes each condition a prefix match, so 'AB' finds 'AB12' but not
                // 'XAB'.
                query += " where ObrCod like '" + Converter.fixString(searchText) + "%'";
                query += " or TpreCod like '" + Converter.fixString(searchText) + "%'";
                query += " or ParUniCod like '" + Converter.fixString(searchText) + "%'";
                query += " or ParUniDes like '" + Converter.fixString(searchText) + "%'";
                query += " or ParUniTip like '" + Converter.fixString(searchText) + "%'";
                query += " or FamUniCod like '" + Converter.fixString(searchText) + "%'";
                query += " or FamSUniCod like '" + Converter.fixString(searchText) + "%'";
            }
            // A rows value of 0 or less leaves the result unlimited; a positive value is passed to
            // DBFormatter.selectTopRows to cap the row count.
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }
            read(query);
        }

		/// <summary>
		/// Turns each reader row into its own ParUnitDataBase, lets the element read its own
		/// columns, then adds it here; an empty result adds nothing.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{
				ParUnitDataBase elem = new ParUnitDataBase(dataBaseAccess);
				elem.load(reader);
				this.Add(elem);
			}
		}

		/// <summary>
		/// Empties the whole parunit table, for every obra and presupuesto alike.
		/// </summary>
		public override void truncate()
		{
			string query = "truncate table parunit";
			truncate(query);
		}

        /// <summary>
        /// Returns the units of one obra and presupuesto as text rows of eight cells rather than as
        /// ParUnitDataBase objects. The query is select * and cells are read by position 0 to 7, so
        /// the result depends on the physical column order of parunit. Positions 4 and 5 must hold
        /// decimals and position 7 an integer, or the reader throws and the call ends in
        /// PersistenceException. No matching rows give an empty array.
        /// </summary>
        public string[][] getUnitariosObra(string codObra, string codPresupuesto)
        {
            ArrayList cols = new ArrayList();
            NotNullDataReader dr = null;
            try
            {
                string query = "select * from parunit  where ObrCod = '" + Converter.fixString(codObra) +
                                    "' and TPreCod = '" + Converter.fixString(codPresupuesto) + "'";
                dr = this.dataBaseAccess.executeQuery(query);
                while (dr.Read())
                {
                    string[] col = new string[8];
                    col[0] = dr.GetString(0);
                    col[1] = dr.GetString(1);
                    col[2] = dr.GetString(2);
                    col[3] = dr.GetString(3);
                    // The decimals and the integer become text through ToString, which formats
                    // with the current culture, so 12.5 can come out as 12,5 under a culture that
                    // uses a decimal comma.
                    col[4] = dr.GetDecimal(4).ToString();
                    col[5] = dr.GetDecimal(5).ToString();
                    col[6] = dr.GetString(6);
                    col[7] = dr.GetInt32(7).ToString();
                    cols.Add(col);
                }
                // ToArray with typeof(string[]) builds a typed array that can be cast to
                // string[][]; the plain ToArray() would return object[] and the cast would fail.
                return (string[][])cols.ToArray(typeof(string[]));
            }
            catch (Exception e)
            {
                // Any failure, including a type mismatch on a cell, is rethrown with the original
                // as inner exception, and the finally block still closes the reader.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getDescompuestosCapitulo> : " + e.Message, e);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// Adds to this container the units used by one descompuesto, one item per PARDESC3 line of
        /// the given obra, presupuesto and descompuesto. The three key fields come from the
        /// arguments, not the reader. PARDUNIUNI is copied from PARDESC3 so each item carries its
        /// quantity within that descompuesto.
        /// </summary>
        public void readUnitariosDeDescompuesto(string sObrCod, string sTPreCod, string sParDesCod)
        {
            NotNullDataReader dr = null;
            try
            {
                // The left join keeps every PARDESC3 line of the descompuesto even when no PARUNIT
                // row shares its obra, presupuesto and unit code.
                String query = "SELECT PARUNIT.OBRCOD,PARUNIT.TPRECOD,PARDESC3.PARDESCOD,PARUNIT.PARUNICOD,PARUNIT.PARUNIDES,PARUNIT.PARUNIPC,PARDESC3.PARDUNIUNI,PARUNIT.PARUNIPV,PARUNIT.PARUNITIP,PARUNIT.PARUNINUML,PARUNIT.FAMUNICOD,PARUNIT.FAMSUNICOD,PARUNIT.DESCRIPCION,PARUNIT.PARUNITIPUNI FROM PARDESC3 LEFT JOIN PARUNIT ON (PARDESC3.OBRCOD=PARUNIT.OBRCOD AND PARDESC3.TPRECOD=PARUNIT.TPRECOD AND PARDESC3.PARUNICOD=PARUNIT.PARUNICOD) " +
                 " WHERE PARDESC3.OBRCOD='" + Converter.fixString(sObrCod) +
                 "' AND PARDESC3.TPRECOD='" + Converter.fixString(sTPreCod) +
                 "' AND PARDESC3.PARDESCOD='" + Converter.fixString(sParDesCod) + "'";
                dr = this.dataBaseAccess.executeQuery(query);
                while (dr.Read())
                {
                    ParUnitDataBase item = new ParUnitDataBase(dataBaseAccess);
                    item.setObrCod(sObrCod);
                    item.setTpreCod(sTPreCod);
                    item.setParDesCod(sParDesCod);
                    item.setParUniCod(dr.GetString("PARUNICOD"));
                    item.setParUniDes(dr.GetString("PARUNIDES"));
                    item.setParUniPc(dr.GetDecimal("PARUNIPC"));
                    item.setParDUniUni(dr.GetDecimal("PARDUNIUNI"));
                    item.setParUniPv(dr.GetDecimal("PARUNIPV"));
                    item.setParUniTip(dr.GetString("PARUNITIP"));
                    item.setParUniNumL(dr.GetInt32("PARUNINUML"));
                    item.setFamUniCod(dr.GetString("FAMUNICOD"));
                    item.setFamSUniCod(dr.GetString("FAMSUNICOD"));
                    item.setDescripcion(dr.GetString("DESCRIPCION"));
                    // PARUNITIPUNI is the only column trimmed, so surrounding spaces in it are
                    // removed before it is stored on the item.
                    item.setParUniTipUni(dr.GetString("PARUNITIPUNI").Trim());
                    this.Add(item);
                }
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readUnitariosDeDescompuesto> : " + e.Message, e);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        public decimal getCostoTotalUnitariosDeDescompuesto(string sObrCod, string sTPreCod, string sParDesCod, int iDecimales)
        {
            NotNullDataReader dr = null;
            decimal dCostoTotal = 0;
            try
            {
                String query = "SELECT round(sum(PARUNIT.PARUNIPC*PARDESC3.PARDUNIUNI)," + NumberUtil.toString(iDecimales) + ") AS PRECIOCOMPRATOTAL " +
                                " FROM PARDESC3 LEFT JOIN PARUNIT ON " +
                                "   (PARDESC3.OBRCOD=PARUNIT.OBRCOD AND " +
                                "   PARDESC3.TPrecod=PARUNIT.TPrecod AND " +
                                "   PARDESC3.ParUniCod=PARUNIT.ParUniCod) " +
                                " WHERE Pardesc3.OBRCOD='" + Converter.fixString(sObrCod) +
                                "'  AND Pardesc3.TPRECOD='" + Converter.fixString(sTPreCod) +
                                "'  AND Pardesc3.ParDesCod='" + Converter.fixString(sParDesCod) + "'";

                dr = this.dataBaseAccess.executeQuery(query);
                // An aggregate without GROUP BY yields a single row, so only that first row is
                // read.
                if (dr.Read())
                {
                    dCostoTotal = dr.GetDecimal("PRECIOCOMPRATOTAL");
                }
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getCostoTotalUnitariosDeDescompuesto> : " + e.Message, e);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
            return dCostoTotal;
        }

        /// <summary>
        /// Runs a case-insensitive contains search within one obra and presupuesto: each of the
        /// three texts is matched against its own column, ParUniCod, ParUniDes or ParUniTip, and a
        /// row qualifies if any of them matches. An empty text becomes '%%', which matches every
        /// non-null value of its column. So a single empty text returns every row of the pair that
        /// has a value in that column.
        /// </summary>
        public void readSearchUnitario(string sObrCod, string sTPreCod, string sParUniCod, string sParUniDes, string sParUniTip, int rows)
        {

            string query = "select * from parunit";
            query += " where ObrCod = '" + Converter.fixString(sObrCod) + "'";
            // The parenthesis opened here and closed after the last LIKE keep the OR group
            // together, so the ObrCod and TPreCod tests apply to all three alternatives.
            query += " and TPreCod = '" + Converter.fixString(sTPreCod) + "' and (";
            query += " upper(ParUniCod) like upper('%" + Converter.fixString(sParUniCod) + "%')";
            query += " or upper(ParUniDes) like upper('%" + Converter.fixString(sParUniDes) + "%')";
            query += " or upper(ParUniTip) like upper('%" + Converter.fixString(sParUniTip) + "%')" + ")";
            // Ordering by the key columns means the top-rows cap keeps a repeatable subset.
            query += " order by ObrCod,TPreCod,ParUniCod";
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }
            read(query);
        }

        /// <summary>
        /// Paged form of readSearchUnitario that searches one text in all three columns. The begin
        /// and end values go unchanged to readPagination, and the fixed order by gives that window
        /// the same row order on every call.
        /// </summary>
        public void readSearchUnitarioPagination(string sObrCod, string sTPreCod, string search, int begin, int end)
        {
            string query = "select * from parunit";
            query += " where ObrCod = '" + Converter.fixString(sObrCod) + "'";
            query += " and TPreCod = '" + Converter.fixString(sTPreCod) + "' and (";
            query += " upper(ParUniCod) like upper('%" + Converter.fixString(search) + "%')";
            query += " or upper(ParUniDes) like upper('%" + Converter.fixString(search) + "%')";
            query += " or upper(ParUniTip) like upper('%" + Converter.fixString(search) + "%')" + " )";
            query += " order by ObrCod,TPreCod,ParUniCod";
            readPagination(query, begin, end);
        }

        /// <summary>
        /// Removes every unit of the obra and presupuesto pair in one statement, whatever this
        /// container currently holds.
        /// </summary>
        public void delete(string sObrCod, string sTpreCod)
        {
            String query = "DELETE FROM parunit WHERE ObrCod = '" + Converter.fixString(sObrCod) + "' " +
                           "AND TPreCod = '" + Converter.fixString(sTpreCod) + "'";
            delete(query);
        }

        /// <summary>
        /// Moves each unit's ParUniPC into ParUniPV and zeroes ParUniPC for the whole obra and
        /// presupuesto pair. ParUniPV is assigned before ParUniPC is cleared, so it gets the old
        /// value whether the database reads the pre-update row or applies assignments left to
        /// right. For example, a unit at PC 12.40 ends with PV 12.40 and PC 0.
        /// </summary>
        public void convertirAVenta(string sObrCod, string sTpreCod)
        {
            String query = "UPDATE parunit SET ParUniPV=ParUniPC, ParUniPC=0 WHERE ObrCod = '" + Converter.fixString(sObrCod) + "' " +
                           "AND TPreCod = '" + Converter.fixString(sTpreCod) + "'";
            update(query);
        }

        /// <summary>
        /// Computes the same sum as the four-argument overload, restricted to units whose PARUNITIP
        /// equals sTipoNat. The type test sits in the LEFT JOIN's ON clause, so a line whose unit
        /// has another type still survives the join with null PARUNIT columns. Its product is null
        /// and SUM skips it, so it adds nothing to the total.
        /// </summary>
        public decimal getCostoTotalUnitariosDeDescompuesto(string sObrCod, string sTPreCod, string sParDesCod, string sTipoNat, int iDecimales)
        {
            NotNullDataReader dr = null;
            decimal dCostoTotal = 0;
            try
            {
                String query = "SELECT round(sum(PARUNIT.PARUNIPC*PARDESC3.PARDUNIUNI)," + NumberUtil.toString(iDecimales) + ") AS PRECIOCOMPRATOTAL " +
                                " FROM PARDESC3 LEFT JOIN PARUNIT ON " +
                                "   (PARDESC3.OBRCOD=PARUNIT.OBRCOD AND " +
                                "   PARDESC3.TPRECOD=PARUNIT.TPRECOD AND " +
                                "   PARDESC3.PARUNICOD=PARUNIT.PARUNICOD AND " +
                                "   PARUNIT.PARUNITIP = '" + Converter.fixString(sTipoNat) + "') " +
                                " WHERE PARDESC3.OBRCOD='" + Converter.fixString(sObrCod) +
                                "'  AND PARDESC3.TPRECOD='" + Converter.fixString(sTPreCod) +
                                "'  AND PARDESC3.PARDESCOD='" + Converter.fixString(sParDesCod) + "'";

                dr = this.dataBaseAccess.executeQuery(query);
                if (dr.Read())
                {
                    dCostoTotal = dr.GetDecimal("PRECIOCOMPRATOTAL");
                }
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getCostoTotalUnitariosDeDescompuesto> : " + e.Message, e);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
            return dCostoTotal;
        }

        /// <summary>
        /// Sums the cost of one descompuesto for one type, counted only when chapter sCapCod has
        /// both its type-specific CSSUBT flag and CSSUBTTOT at 0. The ON clause built first ends in
        /// AND, and only the MAO, MAQ and MAT branches supply its last condition. So sTipoNat must
        /// be exactly one of those three; Equals compares case-sensitively.
        /// </summary>
        public decimal getCostoTotalDescompuesto(string sObrCod, string sTPreCod, string sCapCod, string sParDesCod, string sTipoNat, int iDecimales)
        {
            NotNullDataReader dr = null;
            decimal dCostoTotal = 0;
            try
            {
                String query = "SELECT round(sum(PARUNIT.PARUNIPC*PARDESC3.PARDUNIUNI)," + NumberUtil.toString(iDecimales) + ") AS COSTO " +
                                " FROM PARDESC3 LEFT JOIN PARUNIT ON " +
                                "   PARDESC3.OBRCOD=PARUNIT.OBRCOD AND " +
                                "   PARDESC3.TPRECOD=PARUNIT.TPRECOD AND " +
                                "   PARDESC3.PARUNICOD=PARUNIT.PARUNICOD AND ";
                // Each branch tests the flag column paired with its type: CSSUBTMO for MAO,
                // CSSUBTMQ for MAQ and CSSUBTMT for MAT.
                if (sTipoNat.Equals("MAO"))
                {
                    // The CAPITULO join ties only obra and presupuesto to the line, so it acts as
                    // a gate. If chapter sCapCod fails the flag test no line survives, and if it
                    // passes each line is kept once per matching CAPITULO row.
                    query += " PARUNIT.PARUNITIP = '" + Converter.fixString(sTipoNat) + "' " +
                            " INNER JOIN CAPITULO ON " +
                            "PARDESC3.OBRCOD = CAPITULO.OBRCOD AND " +
                            "PARDESC3.TPRECOD = CAPITULO.TPRECOD  AND " +
                            "CAPITULO.CAPCOD = '" + Converter.fixString(sCapCod) + "' AND " +
                            "CAPITULO.CSSUBTMO = 0 AND CAPITULO.CSSUBTTOT = 0 ";
                }
                if (sTipoNat.Equals("MAQ"))
                {
                    query += " PARUNIT.PARUNITIP = '" + Converter.fixString(sTipoNat) + "' " +
                            " INNER JOIN CAPITULO ON " +
                            "PARDESC3.OBRCOD = CAPITULO.OBRCOD AND " +
                            "PARDESC3.TPRECOD = CAPITULO.TPRECOD  AND " +
                            "CAPITULO.CAPCOD = '" + Converter.fixString(sCapCod) + "' AND " +
                            "CAPITULO.CSSUBTMQ = 0 AND CAPITULO.CSSUBTTOT = 0 ";
                }
                // MAT also accepts units typed GGE, which the SUB variant below does not.
                if (sTipoNat.Equals("MAT"))
                {
                    query += " (PARUNIT.PARUNITIP = '" + Converter.fixString(sTipoNat) + "' OR PARUNIT.PARUNITIP = 'GGE') " +
                            " INNER JOIN CAPITULO ON " +
                            "PARDESC3.OBRCOD = CAPITULO.OBRCOD AND " +
                            "PARDESC3.TPRECOD = CAPITULO.TPRECOD  AND " +
                            "CAPITULO.CAPCOD = '" + Converter.fixString(sCapCod) + "' AND " +
                            "CAPITULO.CSSUBTMT = 0 AND CAPITULO.CSSUBTTOT = 0 ";
                }
                query += " WHERE PARDESC3.OBRCOD='" + Converter.fixString(sObrCod) +
                                "'  AND PARDESC3.TPRECOD='" + Converter.fixString(sTPreCod) +
                                "'  AND PARDESC3.PARDESCOD='" + Converter.fixString(sParDesCod) + "'";

                dr = this.dataBaseAccess.executeQuery(query);
                if (dr.Read())
                {
                    dCostoTotal = dr.GetDecimal("COSTO");
                }
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getCostoTotalUnitariosDeDescompuesto> : " + e.Message, e);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
            return dCostoTotal;
        }


        /// <summary>
        /// Counterpart of getCostoTotalDescompuesto for chapters whose flags are set: here the type
        /// filter is always part of the ON clause, and the CAPITULO join needs the type flag and
        /// CSSUBTTOT to be nonzero. A chapter with one flag at 0 and the other nonzero is counted
        /// by neither method. For a sTipoNat other than MAO, MAQ or MAT, no CAPITULO join is added,
        /// and the sum covers every line of the descompuesto whose unit has that type, whatever the
        /// chapter.
        /// </summary>
        public decimal getCostoTotalDescompuestoSUB(string sObrCod, string sTPreCod, string sCapCod, string sParDesCod, string sTipoNat, int iDecimales)
        {
            NotNullDataReader dr = null;
            decimal dCostoTotal = 0;
            try
            {
                String query = "SELECT round(sum(PARUNIT.PARUNIPC*PARDESC3.PARDUNIUNI)," + NumberUtil.toString(iDecimales) + ") AS COSTO " +
                                " FROM PARDESC3 LEFT JOIN PARUNIT ON " +
                                "   PARDESC3.OBRCOD=PARUNIT.OBRCOD AND " +
                                "   PARDESC3.TPRECOD=PARUNIT.TPRECOD AND " +
                                "   PARDESC3.PARUNICOD=PARUNIT.PARUNICOD AND " +
                                "   PARUNIT.PARUNITIP = '" + Converter.fixString(sTipoNat) + "' ";
                if (sTipoNat.Equals("MAO"))
                {
                    query += " INNER JOIN CAPITULO ON " +
                            "PARDESC3.OBRCOD = CAPITULO.OBRCOD AND " +
                            "PARDESC3.TPRECOD = CAPITULO.TPRECOD  AND " +
                            "CAPITULO.CAPCOD = '" + Converter.fixString(sCapCod) + "' AND " +
                            "CAPITULO.CSSUBTMO != 0 AND CAPITULO.CSSUBTTOT != 0 ";
                }
                if (sTipoNat.Equals("MAQ"))
                {
                    query += " INNER JOIN CAPITULO ON " +
                            "PARDESC3.OBRCOD = CAPITULO.OBRCOD AND " +
                            "PARDESC3.TPRECOD = CAPITULO.TPRECOD  AND " +
                            "CAPITULO.CAPCOD = '" + Converter.fixString(sCapCod) + "' AND " +
                            "CAPITULO.CSSUBTMQ != 0 AND CAPITULO.CSSUBTTOT != 0 ";
                }
                if (sTipoNat.Equals("MAT"))
                {
                    query += " INNER JOIN CAPITULO ON " +
                            "PARDESC3.OBRCOD = CAPITULO.OBRCOD AND " +
                            "PARDESC3.TPRECOD = CAPITULO.TPRECOD  AND " +
                            "CAPITULO.CAPCOD = '" + Converter.fixString(sCapCod) + "' AND " +
                            "CAPITULO.CSSUBTMT != 0 AND CAPITULO.CSSUBTTOT != 0 ";
                }
                query += " WHERE PARDESC3.OBRCOD='" + Converter.fixString(sObrCod) +
                                "'  AND PARDESC3.TPRECOD='" + Converter.fixString(sTPreCod) +
                                "'  AND PARDESC3.PARDESCOD='" + Converter.fixString(sParDesCod) + "'";

                dr = this.dataBaseAccess.executeQuery(query);
                if (dr.Read())
                {
                    dCostoTotal = dr.GetDecimal("COSTO");
                }
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getCostoTotalUnitariosDeDescompuesto> : " + e.Message, e);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
            return dCostoTotal;
        }

        /// <summary>
        /// Returns nothing; instead it adds to this container one item per matching line, holding
        /// PARUNICOD, PARUNIDES, PARUNIPC and PARDUNIUNI plus the three key arguments. Unlike the
        /// cost methods it joins PARUNIT with INNER JOIN, so lines without a unit of the requested
        /// type are dropped rather than kept with nulls. The chapter gate and the three accepted
        /// sTipoNat values match getCostoTotalDescompuesto, so these items are the terms of that
        /// method's sum.
        /// </summary>
        public void getDetalleCostoDescompuesto(string sObrCod, string sTPreCod, string sCapCod, string sParDesCod, string sTipoNat)
        {
            NotNullDataReader dr = null;

            try
            {
                String query = "SELECT PARUNIT.PARUNICOD, PARUNIT.PARUNIDES, PARUNIT.PARUNIPC, PARDESC3.PARDUNIUNI " +
                                " FROM PARDESC3 INNER JOIN PARUNIT ON " +
                                "   PARDESC3.OBRCOD=PARUNIT.OBRCOD AND " +
                                "   PARDESC3.TPRECOD=PARUNIT.TPRECOD AND " +
                                "   PARDESC3.PARUNICOD=PARUNIT.PARUNICOD AND ";
                if (sTipoNat.Equals("MAO"))
                {
                    query += " PARUNIT.PARUNITIP = '" + Converter.fixString(sTipoNat) + "' " +
                            " INNER JOIN CAPITULO ON " +
                            "PARDESC3.OBRCOD = CAPITULO.OBRCOD AND " +
                            "PARDESC3.TPRECOD = CAPITULO.TPRECOD  AND " +
                            "CAPITULO.CAPCOD = '" + Converter.fixString(sCapCod) + "' AND " +
                            "CAPITULO.CSSUBTMO = 0 AND CAPITULO.CSSUBTTOT = 0 ";
                }
                if (sTipoNat.Equals("MAQ"))
                {
                    query += " PARUNIT.PARUNITIP = '" + Converter.fixString(sTipoNat) + "' " +
                            " INNER JOIN CAPITULO ON " +
                            "PARDESC3.OBRCOD = CAPITULO.OBRCOD AND " +
                            "PARDESC3.TPRECOD = CAPITULO.TPRECOD  AND " +
                            "CAPITULO.CAPCOD = '" + Converter.fixString(sCapCod) + "' AND " +
                            "CAPITULO.CSSUBTMQ = 0 AND CAPITULO.CSSUBTTOT = 0 ";
                }
                if (sTipoNat.Equals("MAT"))
                {
                    query += " (PARUNIT.PARUNITIP = '" + Converter.fixString(sTipoNat) + "' OR PARUNIT.PARUNITIP = 'GGE') " +
                            " INNER JOIN CAPITULO ON " +
                            "PARDESC3.OBRCOD = CAPITULO.OBRCOD AND " +
                            "PARDESC3.TPRECOD = CAPITULO.TPRECOD  AND " +
                            "CAPITULO.CAPCOD = '" + Converter.fixString(sCapCod) + "' AND " +
                            "CAPITULO.CSSUBTMT = 0 AND CAPITULO.CSSUBTTOT = 0 ";
                }
                query += " WHERE PARDESC3.OBRCOD='" + Converter.fixString(sObrCod) +
                                "'  AND PARDESC3.TPRECOD='" + Converter.fixString(sTPreCod) +
                                "'  AND PARDESC3.PARDESCOD='" + Converter.fixString(sParDesCod) + "'";
                
                dr = this.dataBaseAccess.executeQuery(query);
                while (dr.Read())
                {
                    ParUnitDataBase item = new ParUnitDataBase(dataBaseAccess);
                    item.setObrCod(sObrCod);
                    item.setTpreCod(sTPreCod);
                    item.setParDesCod(sParDesCod);
                    item.setParUniCod(dr.GetString("PARUNICOD"));
                    item.setParUniDes(dr.GetString("PARUNIDES"));
                    item.setParUniPc(dr.GetDecimal("PARUNIPC"));
                    item.setParDUniUni(dr.GetDecimal("PARDUNIUNI"));
                    this.Add(item);
                }
               
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getCostoTotalUnitariosDeDescompuesto> : " + e.Message, e);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

    }
}
