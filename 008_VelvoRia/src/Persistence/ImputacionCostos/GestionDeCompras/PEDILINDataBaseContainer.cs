/*
 * Loads rows of the pedilin table into this container as PEDILINDataBase elements, and can also
 * count matching rows or empty the table. Each read method builds a SELECT string and hands it to
 * the inherited read or readPagination. Given a reader, load walks it and adds one element per
 * row, and every element shares this container's dataBaseAccess. The three text-search methods
 * append one identical OR chain over the same columns, so countByFilter counts exactly the rows
 * the other two filter on for a given text. Apart from the elements added to the collection, no
 * state is kept here.
 */
using System;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;
 
namespace VelvoRia.Persistence.ImputacionCostos.GestionDeCompras
{
	/// <summary>
	/// Container over pedilin, built with the DataBaseAccess that load later passes to each element
	/// it creates.
	/// </summary>
	public class PEDILINDataBaseContainer: GenericDataBaseContainer
	{
		 public PEDILINDataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess)
		 {
		 }
		 /// <summary>
		 /// Unfiltered read of every row in pedilin.
		 /// </summary>
		 public override void read()
		 {
			String sql=	"select * from pedilin";
			read(sql);
		 }
		 /// <summary>
		 /// Selects the lines whose PEEMP equals codEmpresa and whose PECONT equals nroPedido. The
		 /// text value goes through Converter.fixString and is quoted, while the number is written
		 /// unquoted by NumberUtil.toString.
		 /// </summary>
		 public void readByNroPedido(String codEmpresa,long nroPedido)
		 {
	   		String sql="select * from pedilin"+
			" where PEEMP = '"+Converter.fixString(codEmpresa)+" ' and PECONT = "+NumberUtil.toString(nroPedido)+"";

			read(sql);
		 }
		  /// <summary>
		  /// Free-text search. An empty searchText reads all rows; otherwise a row matches when the
		  /// text occurs anywhere in any listed column. A positive rows caps the result. A null
		  /// searchText throws NullReferenceException at the Length check.
		  /// </summary>
		  public void readByDesc(String searchText,int rows)
		 {
	   		String sql="select * from pedilin";
			if(searchText.Length>0)
			{
				// Both sides are upper-cased and then passed through translate, which maps
				// Á,É,Í,Ó,Ú,Ü,Ñ to A,E,I,O,U,U,N by position, so matching ignores case and those
				// accents. For example, the search peña becomes %PENA% and matches a PEEMP of
				// Pena. The % on each side makes it a substring match. Only this first condition
				// opens with where, and each later one joins with or, so no parentheses are
				// needed.
				sql+=" where translate(upper(PEEMP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELFP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELCODART),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELCOSTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELCENDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELOBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELCAP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELCODUNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELUNIDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELIVAC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELAD1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELAD2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELAD3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELAD4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELPROM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELPR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELPAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELSUB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELINMO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELRECON),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELINQ),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELALQPRO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGE3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGE4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGE5),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				// Adding or removing a searched column here needs the same change in countByFilter
				// and readByFilterAndPagination, or counts and pages stop agreeing with this
				// search.
				sql+=" or translate(upper(PELCTA1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// With zero or a negative rows, the statement goes to read without this step. The cap
			// is applied only after the where clause is complete, because
			// DBFormatter.selectTopRows receives the whole statement.
			if(rows>0)
			{
				sql=DBFormatter.selectTopRows(sql,rows);
			}
			read(sql);
		 }
		 /// <summary>
		 /// Counts the rows that the readByDesc filter would match, with no row cap. An empty
		 /// searchText counts the whole table.
		 /// </summary>
		 public Int32 countByFilter(String searchText)
		 {
   		   	// The alias cantidad must stay equal to the column name passed to readInt below.
   		   	String sql="select count(*) as cantidad from pedilin";
			if(searchText.Length>0)
			{
				sql+=" where translate(upper(PEEMP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELFP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELCODART),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELCOSTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELCENDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELOBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELCAP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELCODUNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELUNIDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELIVAC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELAD1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELAD2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELAD3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELAD4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELPROM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELPR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELPAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELSUB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELINMO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELRECON),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELINQ),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELALQPRO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGE3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGE4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGE5),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELCTA1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			return readInt(sql,"cantidad");
		}
 
		 /// <summary>
		 /// Reads one page of the filtered rows. The where clause is built exactly as in
		 /// countByFilter, and begin and end go unchanged to the inherited readPagination. A caller
		 /// can use countByFilter with the same text to learn how many rows the pages cover.
		 /// </summary>
		 public void readByFilterAndPagination(String searchText,int begin,int end)
		 {
	   		String sql="select * from pedilin";
			if(searchText.Length>0)
			{
				sql+=" where translate(upper(PEEMP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELFP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELCODART),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELCOSTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELCENDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELOBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELCAP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELCODUNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELUNIDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELIVAC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELAD1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELAD2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELAD3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELAD4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELPROM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELPR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELPAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELSUB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELINMO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELRECON),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELINQ),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELALQPRO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGE3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGE4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGE5),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELGP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(PELCTA1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			// Unlike readByDesc, no top-rows cap is applied here; begin and end alone bound the
			// page.
			readPagination(sql,begin,end);
		 }
		 
		  /// <summary>
		  /// Runs over an open reader. Each Read that returns true moves to the next row, and a new
		  /// PEDILINDataBase takes its columns from that row before it is appended here. An empty
		  /// result adds nothing, and elements already in the container are not cleared.
		  /// </summary>
		  internal override void load(NotNullDataReader reader)
		 {
				while(reader.Read())
				{
					// Each element is given this container's dataBaseAccess, so all of them share
					// one access object.
					PEDILINDataBase pEDILINDataBase=new PEDILINDataBase(this.dataBaseAccess);
					pEDILINDataBase.load(reader);
					this.Add(pEDILINDataBase);
				}
		 }
 
		 /// <summary>
		 /// Empties pedilin with an Oracle TRUNCATE TABLE, which removes every row at once. Being
		 /// DDL, it commits implicitly and cannot be rolled back by the surrounding transaction.
		 /// </summary>
		 public override void truncate()
		 {
			String sql="truncate table pedilin";
			truncate(sql);
		 }
	}
}
