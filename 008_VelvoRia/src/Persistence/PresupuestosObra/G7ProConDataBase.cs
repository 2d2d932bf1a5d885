/*
 * Maps one row of the g7procon table to a mutable object and builds the SQL to read, check, lock,
 * insert, update and delete it. Fields are filled through setters or by load. Each operation
 * builds its statement from the current values and hands it to the matching inherited method. Most
 * operations match on ObrCod, PrrCod, EmibCod and ArtCod through getWhereCondition; deleteContrato
 * alone uses getWhereCondition2, which drops PrrCod and so can reach several rows.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NGenerics.DataStructures.General;
using System.Data.SqlClient;
using System.Data;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra
{
	public class G7ProConDataBase : GenericDataBaseElement
	{
		/// <summary>
		/// ObrCod, PrrCod, EmibCod and ArtCod form the key of getWhereCondition; the other fields
		/// are data only.
		/// </summary>
		private String ObrCod;
		private int PrrCod;
		private String EmibCod;
		private String ArtCod;
		/// <summary>
		/// Held as a long and read through GetInt64, so the column's values must fit a 64-bit
		/// integer; no where condition uses it.
		/// </summary>
		private long ContrCod;
		/// <summary>
		/// Dates left unset hold default(DateTime), 01/01/0001, and write and update send that
		/// value to DateUtil.getCompleteDateRepresentation like any other.
		/// </summary>
		private DateTime FepeTiCi;
		private DateTime FereCePc;
		private int DiasEntr;
		private String FpCod;
		private decimal DesCuent;
		private String Iva;
		private decimal Retencio;
		private decimal Anticipo;
		private decimal Unidades;
		private decimal Precio;
		private decimal Aval;
		private int AvalaCep;
		private int Propuest;
		private int Autoriza;
		private String PreObser;
		private String PosObser;

		public G7ProConDataBase(DataBaseAccess dataBaseAccess)
			: base(dataBaseAccess)
		{
		}

		#region Metodos

		/// <summary>
		/// Builds a select on the four-field key and returns the inherited read's result unchanged.
		/// </summary>
		public bool read()
		{
			string sql = "select * from g7procon where " + getWhereCondition();
			return this.read(sql);
		}

		/// <summary>
		/// Uses the same keyed select as read but hands it to the inherited exists.
		/// </summary>
		public bool exists()
		{
			string sql = "select * from g7procon where " + getWhereCondition();
			return this.exists(sql);
		}

		/// <summary>
		/// Copies 21 columns by name into their fields, so the result set must contain all of these
		/// names; their order does not matter.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			ObrCod = reader.GetString("ObrCod");
			PrrCod = reader.GetInt32("PrrCod");
			EmibCod = reader.GetString("EmibCod");
			ArtCod = reader.GetString("ArtCod");
			ContrCod = reader.GetInt64("ContrCod");
			FepeTiCi = reader.GetDateTime("FepeTiCi");
			FereCePc = reader.GetDateTime("FereCePc");
			DiasEntr = reader.GetInt32("DiasEntr");
			FpCod = reader.GetString("FpCod");
			DesCuent = reader.GetDecimal("DesCuent");
			Iva = reader.GetString("Iva");
			Retencio = reader.GetDecimal("Retencio");
			Anticipo = reader.GetDecimal("Anticipo");
			Unidades = reader.GetDecimal("Unidades");
			Precio = reader.GetDecimal("Precio");
			Aval = reader.GetDecimal("Aval");
			AvalaCep = reader.GetInt32("AvalaCep");
			Propuest = reader.GetInt32("Propuest");
			Autoriza = reader.GetInt32("Autoriza");
			PreObser = reader.GetString("PreObser");
			PosObser = reader.GetString("PosObser");
		}

		public override void write()
		{
			// Text values are quoted around Converter.fixString output, while numbers and dates go
			// in bare, so NumberUtil.toString and DateUtil.getCompleteDateRepresentation must
			// return complete SQL literals; ContrCod 12345 appears as ,12345, in the values list.
			string sql = "insert into g7procon(ObrCod,PrrCod,EmibCod,ArtCod,ContrCod,FepeTiCi,FereCePc,DiasEntr,FpCod,DesCuent,Iva,Retencio,Anticipo,Unidades,Precio,Aval,AvalaCep,Propuest,Autoriza,PreObser,PosObser) values ('" + Converter.fixString(ObrCod) + "'," + NumberUtil.toString(PrrCod) + ",'" + Converter.fixString(EmibCod) + "','" + Converter.fixString(ArtCod) + "'," + NumberUtil.toString(ContrCod) + "," + DateUtil.getCompleteDateRepresentation(FepeTiCi) + "," + DateUtil.getCompleteDateRepresentation(FereCePc) + "," + NumberUtil.toString(DiasEntr) + ",'" + Converter.fixString(FpCod) + "'," + NumberUtil.toString(DesCuent) + ",'" + Converter.fixString(Iva) + "'," + NumberUtil.toString(Retencio) + "," + NumberUtil.toString(Anticipo) + "," + NumberUtil.toString(Unidades) + "," + NumberUtil.toString(Precio) + "," + NumberUtil.toString(Aval) + "," + NumberUtil.toString(AvalaCep) + "," + NumberUtil.toString(Propuest) + "," + NumberUtil.toString(Autoriza) + ",'" + Converter.fixString(PreObser) + "','" + Converter.fixString(PosObser) + "')";
			this.write(sql);
		}

		public override void update()
		{
			// The key columns are rewritten with the same field values the where clause matches
			// on, so this call cannot move a row to another key; changing a key setter first makes
			// it target a different row instead.
			string sql = "update g7procon set ObrCod = '" + Converter.fixString(ObrCod) + "', PrrCod = " + NumberUtil.toString(PrrCod) + ", EmibCod = '" + Converter.fixString(EmibCod) + "', ArtCod = '" + Converter.fixString(ArtCod) + "', ContrCod = " + NumberUtil.toString(ContrCod) + ", FepeTiCi = " + DateUtil.getCompleteDateRepresentation(FepeTiCi) + ", FereCePc = " + DateUtil.getCompleteDateRepresentation(FereCePc) + ", DiasEntr = " + NumberUtil.toString(DiasEntr) + ", FpCod = '" + Converter.fixString(FpCod) + "', DesCuent = " + NumberUtil.toString(DesCuent) + ", Iva = '" + Converter.fixString(Iva) + "', Retencio = " + NumberUtil.toString(Retencio) + ", Anticipo = " + NumberUtil.toString(Anticipo) + ", Unidades = " + NumberUtil.toString(Unidades) + ", Precio = " + NumberUtil.toString(Precio) + ", Aval = " + NumberUtil.toString(Aval) + ", AvalaCep = " + NumberUtil.toString(AvalaCep) + ", Propuest = " + NumberUtil.toString(Propuest) + ", Autoriza = " + NumberUtil.toString(Autoriza) + ", PreObser = '" + Converter.fixString(PreObser) + "', PosObser = '" + Converter.fixString(PosObser) + "' where " + getWhereCondition();
			this.update(sql);
		}

		public override void delete()
		{
			// Deletes only the row matching all four key fields.
			string sql = "delete from g7procon where " + getWhereCondition();
			this.delete(sql);
		}

		public void deleteContrato()
		{
			// getWhereCondition2 leaves out PrrCod, so this removes every row with the same
			// ObrCod, EmibCod and ArtCod; rows with PrrCod 1 and PrrCod 2 under one such triple
			// are both deleted.
			string sql = "delete from g7procon where " + getWhereCondition2();
			this.delete(sql);
		}
		
		public bool Lock()
		{
			// Appends for update nowait to the keyed select, asking the database to lock the
			// matched row and to fail at once, rather than wait, if another session already holds
			// it; the result is whatever the inherited read returns.
			string sql = "select * from g7procon where " + getWhereCondition() +" for update nowait";
			return this.read(sql);
		}

		public String getWhereCondition()
		{
			// PrrCod is written unquoted as a number, while the three text keys are quoted after
			// Converter.fixString.
			String whereCondition = "ObrCod = '" + Converter.fixString(ObrCod) + "' and PrrCod = " + NumberUtil.toString(PrrCod) + " and EmibCod = '" + Converter.fixString(EmibCod) + "' and ArtCod = '" + Converter.fixString(ArtCod) + "'";
			return whereCondition;
		}
		
		public String getWhereCondition2()
		{
			// Same as getWhereCondition minus PrrCod, with the column names written in upper case.
			String whereCondition = "OBRCOD = '" + Converter.fixString(ObrCod) + "' and EMIBCOD = '" + Converter.fixString(EmibCod) + "' and ARTCOD = '" + Converter.fixString(ArtCod) + "'";
			return whereCondition;
		}


		#endregion

		#region SetGets
		/// <summary>
		/// The setters only store the value; changing ObrCod, PrrCod, EmibCod or ArtCod changes
		/// which row a later read, exists, Lock, update or delete targets.
		/// </summary>
		public void setObrCod(String ObrCod)
		{
			this.ObrCod = ObrCod;
		}

		public void setPrrCod(int PrrCod)
		{
			this.PrrCod = PrrCod;
		}

		public void setEmibCod(String EmibCod)
		{
			this.EmibCod = EmibCod;
		}

		public void setArtCod(String ArtCod)
		{
			this.ArtCod = ArtCod;
		}

		/// <summary>
		/// Setting ContrCod changes only the value written, never which row update or delete
		/// matches.
		/// </summary>
		public void setContrCod(long ContrCod)
		{
			this.ContrCod = ContrCod;
		}

		public void setFepeTiCi(DateTime FepeTiCi)
		{
			this.FepeTiCi = FepeTiCi;
		}

		public void setFereCePc(DateTime FereCePc)
		{
			this.FereCePc = FereCePc;
		}

		public void setDiasEntr(int DiasEntr)
		{
			this.DiasEntr = DiasEntr;
		}

		public void setFpCod(String FpCod)
		{
			this.FpCod = FpCod;
		}

		public void setDesCuent(decimal DesCuent)
		{
			this.DesCuent = DesCuent;
		}

		public void setIva(String Iva)
		{
			this.Iva = Iva;
		}

		public void setRetencio(decimal Retencio)
		{
			this.Retencio = Retencio;
		}

		public void setAnticipo(decimal Anticipo)
		{
			this.Anticipo = Anticipo;
		}

		public void setUnidades(decimal Unidades)
		{
			this.Unidades = Unidades;
		}

		public void setPrecio(decimal Precio)
		{
			this.Precio = Precio;
		}

		public void setAval(decimal Aval)
		{
			this.Aval = Aval;
		}

		public void setAvalaCep(int AvalaCep)
		{
			this.AvalaCep = AvalaCep;
		}

		public void setPropuest(int Propuest)
		{
			this.Propuest = Propuest;
		}

		public void setAutoriza(int Autoriza)
		{
			this.Autoriza = Autoriza;
		}

		public void setPreObser(String PreObser)
		{
			this.PreObser = PreObser;
		}

		public void setPosObser(String PosObser)
		{
			this.PosObser = PosObser;
		}

		/// <summary>
		/// The getters return the stored field as set directly or as filled by load.
		/// </summary>
		public String getObrCod()
		{
			return ObrCod;
		}

		public int getPrrCod()
		{
			return PrrCod;
		}

		public String getEmibCod()
		{
			return EmibCod;
		}

		public String getArtCod()
		{
			return ArtCod;
		}

		public long getContrCod()
		{
			return ContrCod;
		}

		public DateTime getFepeTiCi()
		{
			return FepeTiCi;
		}

		public DateTime getFereCePc()
		{
			return FereCePc;
		}

		public int getDiasEntr()
		{
			return DiasEntr;
		}

		public String getFpCod()
		{
			return FpCod;
		}

		public decimal getDesCuent()
		{
			return DesCuent;
		}

		public String getIva()
		{
			return Iva;
		}

		public decimal getRetencio()
		{
			return Retencio;
		}

		public decimal getAnticipo()
		{
			return Anticipo;
		}

		public decimal getUnidades()
		{
			return Unidades;
		}

		public decimal getPrecio()
		{
			return Precio;
		}

		public decimal getAval()
		{
			return Aval;
		}

		public int getAvalaCep()
		{
			return AvalaCep;
		}

		public int getPropuest()
		{
			return Propuest;
		}

		public int getAutoriza()
		{
			return Autoriza;
		}

		public String getPreObser()
		{
			return PreObser;
		}

		public String getPosObser()
		{
			return PosObser;
		}

		#endregion
	}
}
