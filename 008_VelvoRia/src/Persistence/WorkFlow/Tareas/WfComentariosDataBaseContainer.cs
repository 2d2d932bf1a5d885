/*
 * Loads wfcomentarios rows into a collection of WfComentariosDataBase elements, by reading all
 * rows, by text search or by instance.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Workflow.Tareas
{
	public class WfComentariosDataBaseContainer : GenericDataBaseContainer 
	{
		public WfComentariosDataBaseContainer ( DataBaseAccess dataBaseAccess ) : base ( dataBaseAccess )
		{
		}
		
		public override void read()
		{
			string sql = "select * from wfcomentarios";
			read(sql);
		}

		public void readByDesc ( string searchText, int rows )
		{
			string sql="select * from wfcomentarios";
			
			if(searchText.Length>0)
			{
				// Both sides are upper-cased, and Á, É, Í, Ó, Ú, Ü and Ñ map to plain letters. The
				// text may appear anywhere in the value, so "jose" becomes "%JOSE%" and matches
				// "José Pérez", which becomes "JOSE PEREZ".
				sql= sql + " where translate(upper(WFC_Workflow),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql= sql + " or translate(upper(WFC_Instancia),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql= sql + " or translate(upper(WFC_Comentario),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql= sql + " or translate(upper(WFC_Usuario),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			
			// A value of zero or below reads without a limit. Otherwise the whole filtered
			// statement is wrapped.
			if (rows>0)
			{
				sql= DBFormatter.selectTopRows(sql,rows);
			}
			read(sql);
		}

		public void readByInstance(string instance)
		{
			// The instance must match exactly, with no workflow filter. Comments come in ascending
			// WFC_Id order.
			string sql = "select * from wfcomentarios where WFC_Instancia = '" + Converter.fixString(instance) + "' order by WFC_Id";
			read(sql);
		}
		
		internal override void load(NotNullDataReader reader) 
		{
			// The reader is advanced before each element loads, so each element gets one row.
			while(reader.Read())
			{
				WfComentariosDataBase element=new WfComentariosDataBase(dataBaseAccess);
				element.load(reader);
				Add(element);
			}
		}

		public override void truncate()
		{
			string sql ="truncate table wfcomentarios";
			truncate(sql);
		}
	}
}
