/*
 * Maps one row of tarifas1, keyed by the pair TARICOD and TARITI, to fields with getters and
 * setters, and reads, checks, inserts, updates, deletes or row-locks it. Every statement except
 * the insert filters through getWhereCondition, so both key fields must be set before read,
 * exists, update, delete or Lock. load fills all six fields from the current reader row.
 */
using System;
using System.Data.OracleClient;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;
 
namespace VelvoRia.Persistence.Inmovilizados
{
	public class Tarifas1DataBase : GenericDataBaseElement
	{
			private String TARICOD;
			private String TARITI;
			private decimal TARIPVIN;
			private decimal TARIPVEXT;
			private decimal TMPVIN;
			private decimal TMPVEXT;
			
		    public Tarifas1DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		    {
		    }
		
			public bool read()
			{
				String sql = "select * from tarifas1 where "+getWhereCondition();
						
				return read(sql);
			}
					
			public bool exists()
			{
				String sql = "select * from tarifas1 where "+getWhereCondition();
						
				return exists(sql);
			}
		
		
			internal  override void load(NotNullDataReader reader)
			{
				TARICOD = reader.GetString("TARICOD");
				TARITI = reader.GetString("TARITI");
				TARIPVIN = reader.GetDecimal("TARIPVIN");
				TARIPVEXT = reader.GetDecimal("TARIPVEXT");
				TMPVIN = reader.GetDecimal("TMPVIN");
				TMPVEXT = reader.GetDecimal("TMPVEXT");
			}
			
			
			public override void write()
			{
				// The two text fields are quoted after Converter.fixString, and the four decimals
				// are written unquoted by NumberUtil.toString. The value order must match the
				// column list.
				String sql = "insert into tarifas1(TARICOD,TARITI,TARIPVIN,TARIPVEXT,TMPVIN,TMPVEXT) values ('"+
				Converter.fixString(TARICOD) +"','"+
				Converter.fixString(TARITI) +"',"+
				NumberUtil.toString(TARIPVIN) +","+
				NumberUtil.toString(TARIPVEXT) +","+
				NumberUtil.toString(TMPVIN) +","+
				NumberUtil.toString(TMPVEXT) +")";			
				write(sql);
			}
			
			public override void update()
			{
				// The where clause uses the current field values. Changing TARICOD or TARITI with
				// a setter and then calling update therefore targets the row with the new key, not
				// the old one.
				String sql ="update tarifas1 set " +
				"TARICOD = '"+Converter.fixString(TARICOD)+"', "+
				"TARITI = '"+Converter.fixString(TARITI)+"', "+
				"TARIPVIN = "+NumberUtil.toString(TARIPVIN)+", "+
				"TARIPVEXT = "+NumberUtil.toString(TARIPVEXT)+", "+
				"TMPVIN = "+NumberUtil.toString(TMPVIN)+", "+
				"TMPVEXT = "+NumberUtil.toString(TMPVEXT)+
				 " where "+getWhereCondition();
				update(sql);
			}
			
			public  override void delete()
			{				
				String sql = "delete from tarifas1 where "+getWhereCondition();
				delete(sql);
			}
			
			/// <summary>
			/// Selects the keyed row with for update nowait, so Oracle locks it for the current
			/// transaction or raises an error at once if another session already holds it. Because
			/// of new, this method hides the base Lock, so a call through a base-typed reference
			/// does not reach it.
			/// </summary>
			public new bool Lock()
			{
				String sql = "select * from tarifas1 where "+getWhereCondition()+" for update nowait";
				return read(sql);
			}
 
 			public String getWhereCondition()
			{
				// Both key values pass through Converter.fixString and are quoted, and the where
				// clause is joined with and, so it matches only a row where both columns are
				// equal.
				String whereCondition = "TARICOD = '"+Converter.fixString(TARICOD)+"'"+
				" and TARITI = '"+Converter.fixString(TARITI)+"'";
				return whereCondition;
			}
			
			
			public void setTARICOD(String TARICOD)
			{
				this.TARICOD = TARICOD;
			}
			
			public void setTARITI(String TARITI)
			{
				this.TARITI = TARITI;
			}
			
			public void setTARIPVIN(decimal TARIPVIN)
			{
				this.TARIPVIN = TARIPVIN;
			}
			
			public void setTARIPVEXT(decimal TARIPVEXT)
			{
				this.TARIPVEXT = TARIPVEXT;
			}
			
			public void setTMPVIN(decimal TMPVIN)
			{
				this.TMPVIN = TMPVIN;
			}
			
			public void setTMPVEXT(decimal TMPVEXT)
			{
				this.TMPVEXT = TMPVEXT;
			}
			
			
			public String getTARICOD()
			{
				return TARICOD;
			}
			

			public String getTARITI()
			{
				return TARITI;
			}
			

			public decimal getTARIPVIN()
			{
				return TARIPVIN;
			}
			

			public decimal getTARIPVEXT()
			{
				return TARIPVEXT;
			}
			

			public decimal getTMPVIN()
			{
				return TMPVIN;
			}
			

			public decimal getTMPVEXT()
			{
				return TMPVEXT;
			}
	}
}
