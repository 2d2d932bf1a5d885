/*
 * Represents one row of netplantillasword, a stored template document keyed by Codigo, and reads,
 * counts, inserts, updates, deletes and locks it with SQL built from its fields. Most key-based
 * statements use getWhereCondition, which matches Codigo only; exists2 also matches Tipo. The
 * write methods insert the text columns first. If Documento is non-null, they then store the bytes
 * with a separate update that binds them as a parameter. load never fills Documento;
 * getDocumentoPlantilla fetches the bytes on demand. write and update leave the language out,
 * while writeBCtl and updateBCtl include it.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Comunes
{
	/***************************************************************
	 * Data Base class: represent a netplantillasword
	 * 
	 * Date: 08-ene-2009 16:41:13
	***************************************************************/
	
	public class NetPlantillasWordDataBase:GenericDataBaseElement
	{	
		//Declaracion de variables
		int Codigo = default( int );

		string Tipo = default( string );

		string Descripcion = default( string );

		string NombreDocumento = default( string );

		/// <summary>
		/// Template bytes. load never sets this field; it is filled only through setDocumento.
		/// </summary>
		byte[] Documento = default( byte[] );

		string Idioma = default( string );
        
	    
		/**
		 * [constructor]
		 */
		public NetPlantillasWordDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}
	
		public bool read()
		{
			string query = "select * from netplantillasword where " + getWhereCondition();
			
			return read(query);
		}

		/// <summary>
		/// Counts templates whose TIPO belongs to the group named by tipo, for one language,
		/// optionally narrowed by a description search.
		/// </summary>
		public int countByFilter( string tipo , string idioma, string searchText)
		{
			string query = "SELECT count(*) as total FROM NETPLANTILLASWORD WHERE ";
			// Each group code expands to a fixed list of TIPO values. For example, "MP" gives four
			// variants, while "PO" and "MC" also include a HojaFinal type.
			switch (tipo)
			{
				case "PO":
					query += " TIPO IN ('POBasica','POCompleta','POConLineasDeMedicion','POConDescripcionesLargas','POHojaFinal') ";
				    break;
				case "MP":
					query += "TIPO IN ('MPBasica','MPCompleta','MPConLineasDeMedicion','MPConDescripcionesLargas') ";
				    break;
                case "MC":
                    query += "TIPO IN ('MCBasica','MCCompleta','MCConLineasDeMedicion','MCConDescripcionesLargas','MCHojaFinal') ";
                    break;
                case "Certificacion":
					query += "TIPO IN ('Certificacion') ";
				    break;
				case "Manuales":
					query += "TIPO IN ('Manuales') ";
				    break;
			}
			query +=" AND IDIOMA = '"+ Converter.fixString(idioma)+"'" ;
			
			if(searchText.Length >0)
			{
				// Applies the same accent- and case-insensitive substring match used elsewhere, on
				// DESCRIPCION only, joined with AND.
				query +=" AND translate(upper(DESCRIPCION ),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+ Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			return readInt(query, "total");
		}
		
		public bool exists()
		{
			string query = "select * from netplantillasword where " + getWhereCondition();
			
			return exists(query);			
		}

		/// <summary>
		/// A stricter existence check that requires both Codigo and Tipo to match, via
		/// getWhereCondition2.
		/// </summary>
		public bool exists2()
		{
			string query = "select * from netplantillasword where " + getWhereCondition2();
			
			return exists(query);			
		}

		/// <summary>
		/// Reads only the DOCUMENTO column for the current Codigo. The bytes are returned directly
		/// and not kept in Documento.
		/// </summary>
		public Byte[] getDocumentoPlantilla()
		{
			Byte[] blob = null;

			//Cagar la plantilla de oferta correspondiente
			string query = "SELECT DOCUMENTO FROM NETPLANTILLASWORD WHERE " + getWhereCondition();

			blob = readBlob(query,"DOCUMENTO");

			return blob;
		}

		/// <summary>
		/// Documento is not read here, so loading a row does not pull its binary content.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			Codigo = reader.GetInt32("Codigo");
			Tipo = reader.GetString("Tipo");
			Descripcion = reader.GetString("Descripcion");
			NombreDocumento = reader.GetString("NombreDocumento");
			Idioma = reader.GetString("Idioma");
		}

		public override void write()
		{

			// Idioma is not part of this insert, so the column gets whatever the table gives it by
			// default.
			string query = "insert into netplantillasword" +		           
		           "(" +		           
				  "Codigo," +		           
				  "Tipo," +		           
				  "Descripcion," +		           
				  "NombreDocumento" +
				  ") values (" +		           
				  "" + NumberUtil.toString(Codigo) + "," +		           
				  "'" + Converter.fixString(Tipo) + "'," +		           
				  "'" + Converter.fixString(Descripcion) + "'," +		           
				  "'" + Converter.fixString(NombreDocumento) + "')";
				  
			String queryUpdateBlob = 
				  "update netplantillasword set " +
				  "Documento=:Documento" +
				  " where " + getWhereCondition();

			
			// The dictionary key must equal the :Documento placeholder in queryUpdateBlob.
			Dictionary<string,byte[]> blobs = new Dictionary<string,byte[]>();
			blobs.Add(":Documento",Documento);
			
			
		    write(query);
			
			// When Documento is null the blob update is skipped, and DOCUMENTO stays as the insert
			// left it.
			if(Documento!=null)
				update(queryUpdateBlob,blobs);
		}
		
		/// <summary>
		/// Performs the same two steps as write, but also inserts IDIOMA. The upper-case names bind
		/// through the :DOCUMENTO key.
		/// </summary>
		public void writeBCtl()
		{

			string query = "insert into NETPLANTILLASWORD" +		           
		           "(" +		           
				  "CODIGO," +		           
				  "TIPO," +		           
				  "DESCRIPCION," +		           
				  "NOMBREDOCUMENTO," +
				  "IDIOMA" +
				  ") values (" +		           
				  "" + NumberUtil.toString(Codigo) + "," +		           
				  "'" + Converter.fixString(Tipo) + "'," +		           
				  "'" + Converter.fixString(Descripcion) + "'," +		           
				  "'" + Converter.fixString(NombreDocumento) + "'," +
				  "'" + Converter.fixString(Idioma) + "')";
					  

			String queryUpdateBlob = 
				  "update NETPLANTILLASWORD set " +
				  "DOCUMENTO=:DOCUMENTO" +
				  " where " + getWhereCondition();
			

			Dictionary<string,byte[]> blobs = new Dictionary<string,byte[]>();
			blobs.Add(":DOCUMENTO", Documento);
			
		    write(query);
			
			if(Documento!=null)
				update(queryUpdateBlob,blobs);		
		}
		

		public override void update()
		{
			// Codigo is set to its current value, which also forms the where clause, so the row
			// keeps its code; Idioma is not changed here.
			string query = "update netplantillasword set " +
						   "Codigo = " + NumberUtil.toString(Codigo) + "," +
						   "Tipo = '" + Converter.fixString(Tipo) + "'," +
						   "Descripcion = '" + Converter.fixString(Descripcion) + "'," +
						   "NombreDocumento = '" + Converter.fixString(NombreDocumento) + "'" +
						   " where " + getWhereCondition();

			Dictionary<string,byte[]> blobs = new Dictionary<string,byte[]>();
			string queryUpdateBlob = "update netplantillasword set " +
						   "Documento=:Documento" +
						   " where " + getWhereCondition();

			blobs.Add(":Documento",Documento);
			
			update(query);
			
			// A null Documento leaves the stored content untouched.
			if(Documento!=null)	
				update(queryUpdateBlob,blobs);
		}
		
		/// <summary>
		/// Also updates IDIOMA, but never writes DOCUMENTO.
		/// </summary>
		public void updateBCtl()
		{
			string query = "update NETPLANTILLASWORD set " +
						   "CODIGO = " + NumberUtil.toString(Codigo) + "," +
						   "TIPO = '" + Converter.fixString(Tipo) + "'," +
						   "DESCRIPCION = '" + Converter.fixString(Descripcion) + "'," +
						   "NOMBREDOCUMENTO = '" + Converter.fixString(NombreDocumento) + "'," +
						   "IDIOMA = '" + Converter.fixString(Idioma) + "'" +
						   " where " + getWhereCondition();

						
			update(query);
		}
		
		public override void delete()
		{
			string query = "delete from netplantillasword where " + getWhereCondition();
		
			delete(query);
		}
		
		public bool Lock()
		{
			// With nowait the select fails at once, instead of waiting, if another session holds
			// the row lock.
			string query = "select * from netplantillasword where " + getWhereCondition() + " for update nowait";
			
			return read(query);
		}
		
		public string getWhereCondition()
		{
			string query = 	"Codigo = " + NumberUtil.toString(Codigo);
			
			return query;
		}
		
		public string getWhereCondition2()
		{
			// Used only by exists2. It adds Tipo to the Codigo match, so a row with the right code
			// but another type does not count.
			string query = 	"Codigo = " + NumberUtil.toString(Codigo) + " AND " +
							"Tipo = '"+ Converter.fixString(Tipo) + "'";
			
			return query;
		}

		/***************************************************************
		 * Getters and setters methods
		 **************************************************************/
		
		public void setCodigo(int Codigo)
		{
			this.Codigo = Codigo;
		}

		public void setTipo(string Tipo)
		{
			this.Tipo = Tipo;
		}

		public void setDescripcion(string Descripcion)
		{
			this.Descripcion = Descripcion;
		}

		public void setNombreDocumento(string NombreDocumento)
		{
			this.NombreDocumento = NombreDocumento;
		}

		public void setDocumento(byte[] Documento)
		{
			this.Documento = Documento;
		}

		public void setIdioma(string Idioma)
		{
			this.Idioma = Idioma;
		}


		public int getCodigo()
		{
			return Codigo;
		}

		public string getTipo()
		{
			return Tipo;
		}

		public string getDescripcion()
		{
			return Descripcion;
		}

		public string getNombreDocumento()
		{
			return NombreDocumento;
		}

		public byte[] getDocumento()
		{
			return Documento;
		}

		public string getIdioma()
		{
			return Idioma;
		}

		
	}
}
