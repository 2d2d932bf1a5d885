/*
 * Loads rows of the pedilin table into this container as PediLinDataBase elements. It can read
 * every row, rows matching a free-text search, or rows matching exact values in up to five code
 * columns. Each public read method only builds an SQL string and passes it to the inherited
 * read(string). load then walks a reader row by row, creating one element per row, letting it fill
 * itself from that row, and adding it. Text values go through Converter.fixString before being
 * placed between quotes.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Util;

//Este PediLinDataBase fue generado por código 
//Si usted lo modifica las actualizaciones no se verán reflejadas
namespace VelvoRia.Persistence.PresupuestosObra
{
	public class PediLinDataBaseContainer : GenericDataBaseContainer {

        public PediLinDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string query = "select * from pedilin";
            read(query);
        }
		
		/// <summary>
		/// Builds a substring search over 31 columns joined with OR, so a row qualifies when any
		/// one of them contains the text. Case and accents are ignored because both the column and
		/// the pattern are upper-cased, and translate then maps Á, É, Í, Ó, Ú, Ü and Ñ to A, E, I,
		/// O, U, U and N. For example, a search for 'camion' becomes '%CAMION%' and matches a
		/// stored 'Camión', which becomes 'CAMION'. searchText must not be null, because its Length
		/// is read.
		/// </summary>
		public void readByDesc(string searchText,int rows)
		{
			string queryString="select * from pedilin";
			
			// An empty search text adds no where clause, so every row is selected, limited only by
			// rows.
			if(searchText.Length>0)
			{
				queryString+=" where translate(upper(peEmp),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLFP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLCodArt),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLCosto),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLCenDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLObrCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLCap),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLCodUni),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLUniDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLIvac),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLAD1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLAD2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLAD3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLAD4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLProm),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLPr),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLPar),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLSub),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLInmo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLReCon),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLInq),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLAlqPro),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLGE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLGE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLGE3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLGE4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLGE5),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLGPT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLGP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryString+=" or translate(upper(peLCTA1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			// A rows value of zero or less leaves the query uncapped. A positive value has
			// DBFormatter.selectTopRows rewrite the finished query, so the cap applies after the
			// where clause is in place.
			if(rows>0)
			{				
				queryString=DBFormatter.selectTopRows(queryString,rows);				
			}
			
			read(queryString);
		}
        

		//SQL generico que filtra por Obra y Unitario
		public void readPediLinbyAcopNeceGlobal(string sObra, string sUnitario)
		{
			
			// Exact equality of PELOBRCOD with sObra and of PELCODUNI with sUnitario. The embedded
			// line breaks and spaces only lay out the SQL text.
			string queryString="SELECT * FROM PEDILIN\r\n                        WHERE PELOBRCOD = '" + Converter.fixString(sObra)  + "'\r\n                        AND PELCODUNI = '" + Converter.fixString(sUnitario)  + "'"    ;
			
			read(queryString);
		}


		//SQL generico que filtra por Obra, Unitario y Capitulo
		public void readPediLinbyAcopNeceCapitulo(string sObra, string sUnitario, string sCapitulo)
		{
			
			// Same two conditions as readPediLinbyAcopNeceGlobal plus equality of PELCAP with
			// sCapitulo. For the same codes it therefore returns a subset of that method's rows.
			string queryString="SELECT * FROM PEDILIN\r\n                        WHERE PELOBRCOD = '" + Converter.fixString(sObra)  + "'\r\n                        AND PELCODUNI = '" + Converter.fixString(sUnitario)  + "' \r\n                        AND PELCAP = '" + Converter.fixString(sCapitulo)  + "'"    ;
			
			read(queryString);
		}
		
		
		
		//SQL generico que filtra por Obra, Capitulo, DescomposiciOn, Unitario y Contrato
		public void readPediLinbyAcopNeceUnidObra(string sObra, string sUnitario, string sCapitulo, string sDecomp, string sContrato)
		{
			
			// Arguments map to columns in signature order: sObra to PELOBRCOD, sUnitario to
			// PELCODUNI, sCapitulo to PELCAP, sDecomp to PELDES and sContrato to PELCONTRA. All
			// five equality conditions are joined with AND, so none of them is optional.
			string queryString="SELECT * FROM PEDILIN\r\n                        WHERE PELOBRCOD = '" + Converter.fixString(sObra)  + "'\r\n                        AND PELCODUNI = '" + Converter.fixString(sUnitario)  + "' \r\n                        AND PELCAP = '" + Converter.fixString(sCapitulo)  + "'\r\n                        AND PELDES = '" + Converter.fixString(sDecomp)  + "'\r\n                        AND PELCONTRA  = '" + Converter.fixString(sContrato)  + "'";
			
			read(queryString);
		}


        /// <summary>
        /// Consumes the reader until Read returns false. Each row gets its own PediLinDataBase
        /// sharing this container's dataBaseAccess, which loads its fields from the current row
        /// before being added, so elements keep the reader's row order.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                PediLinDataBase pedilinDataBase=new PediLinDataBase(dataBaseAccess);
                pedilinDataBase.load(reader);
                Add(pedilinDataBase);
            }
        }
        
        public override void truncate()
        {
            // truncate table clears all of pedilin in one statement with no where clause, so it is
            // not limited to the rows this container has loaded.
            string queryString="truncate table pedilin";
            truncate(queryString);
        }    
	}
}
