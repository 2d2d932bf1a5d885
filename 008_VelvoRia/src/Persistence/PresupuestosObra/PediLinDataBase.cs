/*
 * Maps one row of the pedilin table onto private fields and moves it to and from the database by
 * building SQL text. Callers set values through the setters, then call write to insert, or update
 * or delete to change the stored row. To fetch a row, they set the key values and call read,
 * exists or Lock, then use the getters. The key is peEmp, peCont and peLCont, and
 * getWhereCondition turns them into the where clause, so they must be set before any call except
 * write. The statements are passed as strings to base-class methods of GenericDataBaseElement,
 * which run them.
 */
namespace VelvoRia.Persistence.PresupuestosObra
{
	public class PediLinDataBase:VelvoRia.Persistence.Access.GenericDataBaseElement
	{

		/// <summary>
		/// peEmp, peCont and peLCont form the row key: getWhereCondition builds every where clause
		/// from these three fields alone.
		/// </summary>
		private string peEmp;
		/// <summary>
		/// Declared as Int64 to match reader.GetInt64 in load and the long taken by setpeCont and
		/// returned by getpeCont.
		/// </summary>
		private System.Int64 peCont;
		private int peLCont;
		private int peLPRRCod;
		private string peLFP;
		/// <summary>
		/// Both DateTime fields, this one and peLFec, go into SQL through
		/// DateUtil.getCompleteDateRepresentation without surrounding quotes, unlike the string
		/// fields.
		/// </summary>
		private System.DateTime peLFecEnt;
		private string peLCodArt;
		private string peLCosto;
		private string peLCenDes;
		private string peLObrCod;
		private string peLCap;
		private string peLDes;
		private string peLCodUni;
		private string peLUniDes;
		private int peLDL;
		/// <summary>
		/// The decimal fields peLPrecio, peLDto, peLImporte and peLUni are written through
		/// NumberUtil.toString, unquoted, like the int and long fields.
		/// </summary>
		private decimal peLPrecio;
		private decimal peLDto;
		private string peLIvac;
		private decimal peLImporte;
		private decimal peLUni;
		private int peLRec;
		private int peLContra;
		private string peLAD1;
		private string peLAD2;
		private string peLAD3;
		private string peLAD4;
		private string peLProm;
		private string peLPr;
		private string peLPar;
		private string peLSub;
		private string peLInmo;
		private System.DateTime peLFec;
		/// <summary>
		/// contrCod is declared, loaded and written like every other field; only its name lacks the
		/// peL prefix.
		/// </summary>
		private System.Int64 contrCod;
		private string peLReCon;
		private string peLInq;
		private string peLAlqPro;
		private string peLGE1;
		private string peLGE2;
		private string peLGE3;
		private string peLGE4;
		private string peLGE5;
		private int peLGPT;
		private string peLGP;
		/// <summary>
		/// Each of the 44 fields appears in six places: its declaration, load, the column and value
		/// lists of write, the set list of update, a setter and a getter. A new column must be
		/// added in all six.
		/// </summary>
		private string peLCTA1;
		
		/// <summary>
		/// Only hands the access object to the base class. Until setters run or a row is loaded,
		/// string fields are null, numbers are zero and dates are DateTime.MinValue.
		/// </summary>
		public PediLinDataBase(VelvoRia.Persistence.Access.DataBaseAccess dataBaseAccess): base (dataBaseAccess)
		{
		}
		
		/// <summary>
		/// Selects by the current key and returns the base read's result. Because it uses select *,
		/// column order does not matter: load reads each column by name.
		/// </summary>
		public bool read()
		{
			string sqlClause="select * from pedilin where " + getWhereCondition();
			return read(sqlClause);
		}
		
		/// <summary>
		/// Uses the same key query as read but hands it to the base exists method, which gives the
		/// boolean result.
		/// </summary>
		public bool exists()
		{
			string sqlClause="select * from pedilin where " + getWhereCondition();
			return exists(sqlClause);
		}
		
		/// <summary>
		/// Copies the current reader row into all 44 fields, one by one, by column name. The reader
		/// type is chosen to match each field: GetInt64 for peCont and contrCod, GetInt32 for the
		/// int fields, GetDecimal for amounts and GetDateTime for the two dates.
		/// </summary>
		internal override void load(VelvoRia.Persistence.Access.NotNullDataReader reader)
		{
			peEmp=reader.GetString("peEmp");
			peCont=reader.GetInt64("peCont");
			peLCont=reader.GetInt32("peLCont");
			peLPRRCod=reader.GetInt32("peLPRRCod");
			peLFP=reader.GetString("peLFP");
			peLFecEnt = reader.GetDateTime("peLFecEnt");
			peLCodArt=reader.GetString("peLCodArt");
			peLCosto=reader.GetString("peLCosto");
			peLCenDes=reader.GetString("peLCenDes");
			peLObrCod=reader.GetString("peLObrCod");
			peLCap=reader.GetString("peLCap");
			peLDes=reader.GetString("peLDes");
			peLCodUni=reader.GetString("peLCodUni");
			peLUniDes=reader.GetString("peLUniDes");
			peLDL=reader.GetInt32("peLDL");
			peLPrecio=reader.GetDecimal("peLPrecio");
			peLDto=reader.GetDecimal("peLDto");
			peLIvac=reader.GetString("peLIvac");
			peLImporte=reader.GetDecimal("peLImporte");
			peLUni=reader.GetDecimal("peLUni");
			peLRec=reader.GetInt32("peLRec");
			peLContra=reader.GetInt32("peLContra");
			peLAD1=reader.GetString("peLAD1");
			peLAD2=reader.GetString("peLAD2");
			peLAD3=reader.GetString("peLAD3");
			peLAD4=reader.GetString("peLAD4");
			peLProm=reader.GetString("peLProm");
			peLPr=reader.GetString("peLPr");
			peLPar=reader.GetString("peLPar");
			peLSub=reader.GetString("peLSub");
			peLInmo=reader.GetString("peLInmo");
			peLFec = reader.GetDateTime("peLFec");
			contrCod=reader.GetInt64("contrCod");
			peLReCon=reader.GetString("peLReCon");
			peLInq=reader.GetString("peLInq");
			peLAlqPro=reader.GetString("peLAlqPro");
			peLGE1=reader.GetString("peLGE1");
			peLGE2=reader.GetString("peLGE2");
			peLGE3=reader.GetString("peLGE3");
			peLGE4=reader.GetString("peLGE4");
			peLGE5=reader.GetString("peLGE5");
			peLGPT=reader.GetInt32("peLGPT");
			peLGP=reader.GetString("peLGP");
			peLCTA1=reader.GetString("peLCTA1");
		}
		
		/// <summary>
		/// Inserts a new row holding every field. The column list and the value list follow the
		/// same order, so their positions must stay matched. String values are passed through
		/// fixString and wrapped in single quotes. Numbers come from NumberUtil.toString and dates
		/// from DateUtil.getCompleteDateRepresentation, and both go in as they stand.
		/// </summary>
		public override void write()
		{
			// peLGPT is an int, yet here its NumberUtil text sits between single quotes, the same
			// way update writes it.
			string sqlClause="insert into pedilin(peEmp,peCont,peLCont,peLPRRCod,peLFP,peLFecEnt,peLCodArt,peLCosto,peLCenDes,peLObrCod,peLCap,peLDes,peLCodUni,peLUniDes,peLDL,peLPrecio,peLDto,peLIvac,peLImporte,peLUni,peLRec,peLContra,peLAD1,peLAD2,peLAD3,peLAD4,peLProm,peLPr,peLPar,peLSub,peLInmo,peLFec,contrCod,peLReCon,peLInq,peLAlqPro,peLGE1,peLGE2,peLGE3,peLGE4,peLGE5,peLGPT,peLGP,peLCTA1) values ('" + VelvoRia.Persistence.Util.Converter.fixString(peEmp) + "'," + VelvoRia.Utils.NumberUtil.toString(peCont) + "," + VelvoRia.Utils.NumberUtil.toString(peLCont) + "," + VelvoRia.Utils.NumberUtil.toString(peLPRRCod) + ",'" + VelvoRia.Persistence.Util.Converter.fixString(peLFP) + "'," + VelvoRia.Persistence.Util.DateUtil.getCompleteDateRepresentation(peLFecEnt) + ",'" + VelvoRia.Persistence.Util.Converter.fixString(peLCodArt) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLCosto) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLCenDes) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLObrCod) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLCap) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLDes) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLCodUni) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLUniDes) + "'," + VelvoRia.Utils.NumberUtil.toString(peLDL) + "," + VelvoRia.Utils.NumberUtil.toString(peLPrecio) + "," + VelvoRia.Utils.NumberUtil.toString(peLDto) + ",'" + VelvoRia.Persistence.Util.Converter.fixString(peLIvac) + "'," + VelvoRia.Utils.NumberUtil.toString(peLImporte) + "," + VelvoRia.Utils.NumberUtil.toString(peLUni) + "," + VelvoRia.Utils.NumberUtil.toString(peLRec) + "," + VelvoRia.Utils.NumberUtil.toString(peLContra) + ",'" + VelvoRia.Persistence.Util.Converter.fixString(peLAD1) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLAD2) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLAD3) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLAD4) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLProm) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLPr) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLPar) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLSub) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLInmo) + "'," + VelvoRia.Persistence.Util.DateUtil.getCompleteDateRepresentation(peLFec) + "," + VelvoRia.Utils.NumberUtil.toString(contrCod) + ",'" + VelvoRia.Persistence.Util.Converter.fixString(peLReCon) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLInq) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLAlqPro) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLGE1) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLGE2) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLGE3) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLGE4) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLGE5) + "','" + VelvoRia.Utils.NumberUtil.toString(peLGPT) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLGP) + "','" + VelvoRia.Persistence.Util.Converter.fixString(peLCTA1) + "')";
			write(sqlClause);
		}
		
		/// <summary>
		/// Rewrites every column, key columns included, of the row that matches getWhereCondition.
		/// The where clause uses the current field values, so changing a key field first moves the
		/// target. For example, a row stored with peLCont 3, after setpeLCont(5), is left alone and
		/// the statement targets peLCont = 5.
		/// </summary>
		public override void update()
		{
			string sqlClause="update pedilin set peEmp = '" + VelvoRia.Persistence.Util.Converter.fixString(peEmp) + "', peCont = " + VelvoRia.Utils.NumberUtil.toString(peCont) + ", peLCont = " + VelvoRia.Utils.NumberUtil.toString(peLCont) + ", peLPRRCod = " + VelvoRia.Utils.NumberUtil.toString(peLPRRCod) + ", peLFP = '" + VelvoRia.Persistence.Util.Converter.fixString(peLFP) + "', peLFecEnt = " + VelvoRia.Persistence.Util.DateUtil.getCompleteDateRepresentation(peLFecEnt) + ", peLCodArt = '" + VelvoRia.Persistence.Util.Converter.fixString(peLCodArt) + "', peLCosto = '" + VelvoRia.Persistence.Util.Converter.fixString(peLCosto) + "', peLCenDes = '" + VelvoRia.Persistence.Util.Converter.fixString(peLCenDes) + "', peLObrCod = '" + VelvoRia.Persistence.Util.Converter.fixString(peLObrCod) + "', peLCap = '" + VelvoRia.Persistence.Util.Converter.fixString(peLCap) + "', peLDes = '" + VelvoRia.Persistence.Util.Converter.fixString(peLDes) + "', peLCodUni = '" + VelvoRia.Persistence.Util.Converter.fixString(peLCodUni) + "', peLUniDes = '" + VelvoRia.Persistence.Util.Converter.fixString(peLUniDes) + "', peLDL = " + VelvoRia.Utils.NumberUtil.toString(peLDL) + ", peLPrecio = " + VelvoRia.Utils.NumberUtil.toString(peLPrecio) + ", peLDto = " + VelvoRia.Utils.NumberUtil.toString(peLDto) + ", peLIvac = '" + VelvoRia.Persistence.Util.Converter.fixString(peLIvac) + "', peLImporte = " + VelvoRia.Utils.NumberUtil.toString(peLImporte) + ", peLUni = " + VelvoRia.Utils.NumberUtil.toString(peLUni) + ", peLRec = " + VelvoRia.Utils.NumberUtil.toString(peLRec) + ", peLContra = " + VelvoRia.Utils.NumberUtil.toString(peLContra) + ", peLAD1 = '" + VelvoRia.Persistence.Util.Converter.fixString(peLAD1) + "', peLAD2 = '" + VelvoRia.Persistence.Util.Converter.fixString(peLAD2) + "', peLAD3 = '" + VelvoRia.Persistence.Util.Converter.fixString(peLAD3) + "', peLAD4 = '" + VelvoRia.Persistence.Util.Converter.fixString(peLAD4) + "', peLProm = '" + VelvoRia.Persistence.Util.Converter.fixString(peLProm) + "', peLPr = '" + VelvoRia.Persistence.Util.Converter.fixString(peLPr) + "', peLPar = '" + VelvoRia.Persistence.Util.Converter.fixString(peLPar) + "', peLSub = '" + VelvoRia.Persistence.Util.Converter.fixString(peLSub) + "', peLInmo = '" + VelvoRia.Persistence.Util.Converter.fixString(peLInmo) + "', peLFec = " + VelvoRia.Persistence.Util.DateUtil.getCompleteDateRepresentation(peLFec) + ", contrCod = " + VelvoRia.Utils.NumberUtil.toString(contrCod) + ", peLReCon = '" + VelvoRia.Persistence.Util.Converter.fixString(peLReCon) + "', peLInq = '" + VelvoRia.Persistence.Util.Converter.fixString(peLInq) + "', peLAlqPro = '" + VelvoRia.Persistence.Util.Converter.fixString(peLAlqPro) + "', peLGE1 = '" + VelvoRia.Persistence.Util.Converter.fixString(peLGE1) + "', peLGE2 = '" + VelvoRia.Persistence.Util.Converter.fixString(peLGE2) + "', peLGE3 = '" + VelvoRia.Persistence.Util.Converter.fixString(peLGE3) + "', peLGE4 = '" + VelvoRia.Persistence.Util.Converter.fixString(peLGE4) + "', peLGE5 = '" + VelvoRia.Persistence.Util.Converter.fixString(peLGE5) + "', peLGPT = '" + VelvoRia.Utils.NumberUtil.toString(peLGPT) + "', peLGP = '" + VelvoRia.Persistence.Util.Converter.fixString(peLGP) + "', peLCTA1 = '" + VelvoRia.Persistence.Util.Converter.fixString(peLCTA1) + "' where " + getWhereCondition();
			update(sqlClause);
		}
		
		/// <summary>
		/// Removes what matches the three current key values. Other field values play no part.
		/// </summary>
		public override void delete()
		{
			string sqlClause="delete from pedilin where " + getWhereCondition();
			delete(sqlClause);
		}
		
		/// <summary>
		/// Same select as read, plus "for update nowait". In SQL that locks the selected row for
		/// the current transaction and fails at once instead of waiting when another transaction
		/// already holds it. Returns whatever the base read returns.
		/// </summary>
		public bool Lock()
		{
			string sqlClause="select * from pedilin where " + getWhereCondition() + " for update nowait";
			return read(sqlClause);
		}
		
		/// <summary>
		/// Builds the condition shared by read, exists, Lock, update and delete. For example, peEmp
		/// "01", peCont 12 and peLCont 3 give "peEmp = '01' and peCont = 12 and peLCont = 3",
		/// assuming fixString leaves "01" as is. The string value is quoted and the two numbers are
		/// not.
		/// </summary>
		public string getWhereCondition()
		{
			string whereCondition="peEmp = '" + VelvoRia.Persistence.Util.Converter.fixString(peEmp) + "' and peCont = " + VelvoRia.Utils.NumberUtil.toString(peCont) + " and peLCont = " + VelvoRia.Utils.NumberUtil.toString(peLCont);
			return whereCondition;
		}

		/// <summary>
		/// Setters only assign the field and run no SQL. Values reach the database only when write
		/// or update is called. Setting peEmp, peCont or peLCont also changes which row the next
		/// read, exists, Lock, update or delete will target.
		/// </summary>
		public void setpeEmp(string peEmp)
		{
			this.peEmp=peEmp;
		}

		/// <summary>
		/// Takes a long, matching the Int64 field and the GetInt64 read in load.
		/// </summary>
		public void setpeCont(long peCont)
		{
			this.peCont=peCont;
		}

		public void setpeLCont(int peLCont)
		{
			this.peLCont=peLCont;
		}

		public void setpeLPRRCod(int peLPRRCod)
		{
			this.peLPRRCod=peLPRRCod;
		}

		public void setpeLFP(string peLFP)
		{
			this.peLFP=peLFP;
		}

		/// <summary>
		/// The date set here is later turned into SQL text by
		/// DateUtil.getCompleteDateRepresentation in write and update.
		/// </summary>
		public void setpeLFecEnt(System.DateTime peLFecEnt)
		{
			this.peLFecEnt=peLFecEnt;
		}

		public void setpeLCodArt(string peLCodArt)
		{
			this.peLCodArt=peLCodArt;
		}

		public void setpeLCosto(string peLCosto)
		{
			this.peLCosto=peLCosto;
		}

		public void setpeLCenDes(string peLCenDes)
		{
			this.peLCenDes=peLCenDes;
		}

		public void setpeLObrCod(string peLObrCod)
		{
			this.peLObrCod=peLObrCod;
		}

		public void setpeLCap(string peLCap)
		{
			this.peLCap=peLCap;
		}

		public void setpeLDes(string peLDes)
		{
			this.peLDes=peLDes;
		}

		public void setpeLCodUni(string peLCodUni)
		{
			this.peLCodUni=peLCodUni;
		}

		public void setpeLUniDes(string peLUniDes)
		{
			this.peLUniDes=peLUniDes;
		}

		public void setpeLDL(int peLDL)
		{
			this.peLDL=peLDL;
		}

		/// <summary>
		/// Decimal values like this one are written through NumberUtil.toString with no quotes.
		/// </summary>
		public void setpeLPrecio(decimal peLPrecio)
		{
			this.peLPrecio=peLPrecio;
		}

		public void setpeLDto(decimal peLDto)
		{
			this.peLDto=peLDto;
		}

		public void setpeLIvac(string peLIvac)
		{
			this.peLIvac=peLIvac;
		}

		public void setpeLImporte(decimal peLImporte)
		{
			this.peLImporte=peLImporte;
		}

		public void setpeLUni(decimal peLUni)
		{
			this.peLUni=peLUni;
		}

		public void setpeLRec(int peLRec)
		{
			this.peLRec=peLRec;
		}

		public void setpeLContra(int peLContra)
		{
			this.peLContra=peLContra;
		}

		public void setpeLAD1(string peLAD1)
		{
			this.peLAD1=peLAD1;
		}

		public void setpeLAD2(string peLAD2)
		{
			this.peLAD2=peLAD2;
		}

		public void setpeLAD3(string peLAD3)
		{
			this.peLAD3=peLAD3;
		}

		public void setpeLAD4(string peLAD4)
		{
			this.peLAD4=peLAD4;
		}

		public void setpeLProm(string peLProm)
		{
			this.peLProm=peLProm;
		}

		public void setpeLPr(string peLPr)
		{
			this.peLPr=peLPr;
		}

		public void setpeLPar(string peLPar)
		{
			this.peLPar=peLPar;
		}

		public void setpeLSub(string peLSub)
		{
			this.peLSub=peLSub;
		}

		public void setpeLInmo(string peLInmo)
		{
			this.peLInmo=peLInmo;
		}

		/// <summary>
		/// Second date field, handled in SQL the same way as peLFecEnt.
		/// </summary>
		public void setpeLFec(System.DateTime peLFec)
		{
			this.peLFec=peLFec;
		}

		/// <summary>
		/// Takes a long, matching the Int64 read of contrCod in load.
		/// </summary>
		public void setcontrCod(long contrCod)
		{
			this.contrCod=contrCod;
		}

		public void setpeLReCon(string peLReCon)
		{
			this.peLReCon=peLReCon;
		}

		public void setpeLInq(string peLInq)
		{
			this.peLInq=peLInq;
		}

		public void setpeLAlqPro(string peLAlqPro)
		{
			this.peLAlqPro=peLAlqPro;
		}

		public void setpeLGE1(string peLGE1)
		{
			this.peLGE1=peLGE1;
		}

		public void setpeLGE2(string peLGE2)
		{
			this.peLGE2=peLGE2;
		}

		public void setpeLGE3(string peLGE3)
		{
			this.peLGE3=peLGE3;
		}

		public void setpeLGE4(string peLGE4)
		{
			this.peLGE4=peLGE4;
		}

		public void setpeLGE5(string peLGE5)
		{
			this.peLGE5=peLGE5;
		}

		/// <summary>
		/// Stored as an int, though write and update put its text inside quotes.
		/// </summary>
		public void setpeLGPT(int peLGPT)
		{
			this.peLGPT=peLGPT;
		}

		public void setpeLGP(string peLGP)
		{
			this.peLGP=peLGP;
		}

		public void setpeLCTA1(string peLCTA1)
		{
			this.peLCTA1=peLCTA1;
		}

		/// <summary>
		/// Getters return the value last assigned by a setter or by load. Nothing is read again
		/// from the database.
		/// </summary>
		public string getpeEmp()
		{
			return peEmp;
		}

		/// <summary>
		/// Returns the long key part, which is also used in getWhereCondition.
		/// </summary>
		public long getpeCont()
		{
			return peCont;
		}

		/// <summary>
		/// Returns the third key part. The value last set here decides which row update and delete
		/// touch.
		/// </summary>
		public int getpeLCont()
		{
			return peLCont;
		}

		public int getpeLPRRCod()
		{
			return peLPRRCod;
		}

		public string getpeLFP()
		{
			return peLFP;
		}

		public System.DateTime getpeLFecEnt()
		{
			return peLFecEnt;
		}

		public string getpeLCodArt()
		{
			return peLCodArt;
		}

		public string getpeLCosto()
		{
			return peLCosto;
		}

		public string getpeLCenDes()
		{
			return peLCenDes;
		}

		public string getpeLObrCod()
		{
			return peLObrCod;
		}

		public string getpeLCap()
		{
			return peLCap;
		}

		public string getpeLDes()
		{
			return peLDes;
		}

		public string getpeLCodUni()
		{
			return peLCodUni;
		}

		public string getpeLUniDes()
		{
			return peLUniDes;
		}

		public int getpeLDL()
		{
			return peLDL;
		}

		public decimal getpeLPrecio()
		{
			return peLPrecio;
		}

		public decimal getpeLDto()
		{
			return peLDto;
		}

		public string getpeLIvac()
		{
			return peLIvac;
		}

		public decimal getpeLImporte()
		{
			return peLImporte;
		}

		public decimal getpeLUni()
		{
			return peLUni;
		}

		public int getpeLRec()
		{
			return peLRec;
		}

		public int getpeLContra()
		{
			return peLContra;
		}

		public string getpeLAD1()
		{
			return peLAD1;
		}

		public string getpeLAD2()
		{
			return peLAD2;
		}

		public string getpeLAD3()
		{
			return peLAD3;
		}

		public string getpeLAD4()
		{
			return peLAD4;
		}

		public string getpeLProm()
		{
			return peLProm;
		}

		public string getpeLPr()
		{
			return peLPr;
		}

		public string getpeLPar()
		{
			return peLPar;
		}

		public string getpeLSub()
		{
			return peLSub;
		}

		public string getpeLInmo()
		{
			return peLInmo;
		}

		public System.DateTime getpeLFec()
		{
			return peLFec;
		}

		/// <summary>
		/// Returns the long contrCod as loaded by GetInt64 or set by setcontrCod.
		/// </summary>
		public long getcontrCod()
		{
			return contrCod;
		}

		public string getpeLReCon()
		{
			return peLReCon;
		}

		public string getpeLInq()
		{
			return peLInq;
		}

		public string getpeLAlqPro()
		{
			return peLAlqPro;
		}

		public string getpeLGE1()
		{
			return peLGE1;
		}

		public string getpeLGE2()
		{
			return peLGE2;
		}

		public string getpeLGE3()
		{
			return peLGE3;
		}

		public string getpeLGE4()
		{
			return peLGE4;
		}

		public string getpeLGE5()
		{
			return peLGE5;
		}

		/// <summary>
		/// Returns the int form, whatever quoting write and update give it in SQL.
		/// </summary>
		public int getpeLGPT()
		{
			return peLGPT;
		}

		public string getpeLGP()
		{
			return peLGP;
		}

		/// <summary>
		/// Returns the last of the 44 fields, which is also the last column in both the insert and
		/// the update statements.
		/// </summary>
		public string getpeLCTA1()
		{
			return peLCTA1;
		}

	}
}
