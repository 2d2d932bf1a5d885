/*
 * Loads many teclicta rows at once as TeCliCtaDataBase elements and counts a client's accounts.
 * Each read method builds a select and passes it to the inherited read overload; load walks the
 * reader and turns every row into a new element sharing the same dataBaseAccess.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.Terceros
{
	public class TeCliCtaDataBaseContainer: GenericDataBaseContainer
	{
		
		
		
		public TeCliCtaDataBaseContainer(VelvoRia.Persistence.Access.DataBaseAccess dataBaseAccess):base(dataBaseAccess){}
				
		public override void read(){
			string sql = "select * from teclicta";
			read(sql);
		}
		
		/// <summary>
		/// Matches searchText as a substring of any of seven text columns, ignoring case and the
		/// accents ÁÉÍÓÚÜ and Ñ on both sides, so 'jose' finds 'JOSÉ'. An empty searchText adds no
		/// where clause and returns every row; a null one throws at Length. rows above zero caps
		/// the result through DBFormatter.selectTopRows; zero or less leaves it unlimited.
		/// </summary>
		public void readByDesc(String searchText, int rows){
			string sql = "select * from teclicta";
			if(searchText.Length>0){
				sql+=" where translate(upper(clrCiEm),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(clrCiIvaC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(clrCBanc),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(clrCAgeC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(clrCDC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(clrCCtaB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql+=" or translate(upper(clrCAcep),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			if(rows>0){
				sql=DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}
		
		public void readByCliente(int icodCliente){
			string sql = "select * from teclicta where CLTCOD="+NumberUtil.toString(icodCliente);
			read(sql);
		}
		
		
		/// <summary>
		/// Advances the reader itself with Read, then lets each new element copy the current row
		/// before adding it.
		/// </summary>
		internal override void load(VelvoRia.Persistence.Access.NotNullDataReader reader) {
			while(reader.Read()){
				TeCliCtaDataBase teCliCtaDataBase=new TeCliCtaDataBase(dataBaseAccess);
				teCliCtaDataBase.load(reader);
				Add(teCliCtaDataBase);
			}
		}	
		
		/// <summary>
		/// Empties the whole teclicta table, not just the rows held in this container.
		/// </summary>
		public override void truncate(){
			string sql = "truncate table teclicta";
			truncate(sql);
		}
	
		/// <summary>
		/// Returns the number of rows with the given client code, or 0 if the query yields no row.
		/// Any exception is wrapped in a PersistenceException naming this class and method, and the
		/// reader is closed in finally whether or not an error occurs.
		/// </summary>
		public int getCantCuentas(int codCliente){
			VelvoRia.Persistence.Access.NotNullDataReader reader= null;
			int iCant=0;
			try{
				string sqlstmt = "Select Count(*) From TeCliCta Where CltCod = " + NumberUtil.toString(codCliente) + " ";
				reader = dataBaseAccess.executeQuery(sqlstmt);
				while(reader.Read())
					iCant = reader.GetInt32(0);
				
				}catch(System.Data.SqlClient.SqlException e){
				throw new PersistenceException("Error en clase"+this.GetType().Name +" <getCantCuentas> : "+e.Message,e);
			}catch(System.Data.DataException e){
				throw new PersistenceException("Error en clase"+this.GetType().Name +" <getCantCuentas> : "+e.Message,e );
			}catch(Exception e){
				throw new PersistenceException("Error en clase"+this.GetType().Name +"<getCantCuentas> : "+e.Message,e );
			}finally{
				if(reader!=null){
					reader.Close();
				}	
			}	
			return iCant;
		}
	}	
}
