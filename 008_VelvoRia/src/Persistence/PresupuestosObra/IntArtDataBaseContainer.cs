/*
 * Loads lists of rows from the intart table, either all of them or those matching a free-text
 * search across many columns. Both read and readByDesc only build a select string and pass it to
 * the inherited read. load then walks a reader and wraps each row in a new IntArtDataBase, added
 * through the inherited Add. The search ignores case and the accents listed in its translate
 * calls, matches the text anywhere inside a column, and can be capped by a row count.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util ;

namespace VelvoRia.Persistence.PresupuestosObra {
    /// <summary>
    /// Declares no fields of its own; the dataBaseAccess that load hands to each element is
    /// inherited.
    /// </summary>
    public class IntArtDataBaseContainer : GenericDataBaseContainer {
	    
        
        public IntArtDataBaseContainer( DataBaseAccess dataBaseAccess ) : base( dataBaseAccess ) {
        }

        /// <summary>
        /// Unfiltered and unordered select of the whole table, so row order is whatever the
        /// database returns.
        /// </summary>
        public override void read() {
            string sQuery = "select * from intart";
            read( sQuery );
            
        }

        /// <summary>
        /// searchText must not be null, since its Length is read first; empty text leaves out the
        /// where clause, so the call lists every row, up to rows when positive.
        /// </summary>
        public void readByDesc( string searchText, int rows ) {
            string sQuery = "select * from intart";

            // Builds one where clause of 71 conditions joined only by or, so a row is kept when
            // any single listed column contains the text; only the first condition starts with
            // where, and any column added must be appended with a leading or.
            if ( searchText.Length > 0 ) {
                // Each condition uppercases the column, then translate swaps Á, É, Í, Ó, Ú, Ü and
                // Ñ for A, E, I, O, U, U and N, position by position across the two
                // seven-character lists; the pattern gets the same treatment, so matches ignore
                // case and these accents on either side.
                sQuery = sQuery + " where translate(upper(INTEMP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                // upper must run before translate: the lists hold only capital accented letters,
                // so a lowercase á or ñ is folded only after upper has turned it into Á or Ñ.
                sQuery = sQuery +" or translate(upper(IOOBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                // Trace for searchText peña: the pattern '%peña%' becomes '%PEÑA%' and then
                // '%PENA%'; a column holding Peña Sur becomes PENA SUR and matches, and so does
                // one holding Pena, so accented and plain spellings find each other.
                sQuery = sQuery +" or translate(upper(IOTPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOCAPCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                // The % on both sides of the text makes this a contains match anywhere in the
                // column, unlike the prefix-only searches of the CRM containers; upper and
                // translate leave % untouched, so the wildcards survive.
                sQuery = sQuery +" or translate(upper(IODESCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDOBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDTPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDCAPCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDDESCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(INTPMC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                // The terms are bare or conditions without parentheses, so under SQL precedence an
                // and condition appended after the last one would bind only to that last term; a
                // filter meant to apply to every match needs the whole chain enclosed first.
                sQuery = sQuery +" or translate(upper(IOAD1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOAD2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOAD3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOAD4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDAD1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDAD2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDAD3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDAD4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                // Every term calls Converter.fixString on the same searchText and repeats the same
                // translate lists; a change to the character lists has to be made in all 71 terms
                // alike, or the column and pattern sides of a term would fold differently.
                sQuery = sQuery +" or translate(upper(IOCOSTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDCOSTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOZ1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDZ1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOCTA1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDCTA1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOINMO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDINMO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IORECON),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDRECON),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOPROM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(iOPRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOPAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOSUB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDPROM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDPRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDPAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDSUB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                // A null column gives a null from upper and translate, and like on a null is not
                // true, so a row can only be found through its non-null columns.
                sQuery = sQuery +" or translate(upper(IOALQPRO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDALQPRO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IODESCOS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDDESCOS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOZ2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOZ3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOZ4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDZ2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDZ3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOINQ),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDINQ),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDZ4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(INTDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOGE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOGE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOGE3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOGE4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDGE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDGE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDGE3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDGE4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDGE5),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                // The pattern side is rebuilt in full inside each term, so the query text grows
                // with both the number of columns and the length of searchText.
                sQuery = sQuery +" or translate(upper(IOGP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDGP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOCODG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IODESG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDCODG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDDESG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOUCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDUCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                // Any % or _ that still sits in the text after Converter.fixString is read by like
                // as a wildcard, not as a literal character.
                sQuery = sQuery +" or translate(upper(INTOBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOEMP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IDEMP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(IOEJE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;
                sQuery = sQuery +" or translate(upper(iDEJE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" ;

            }

            // No order by is appended here, so which rows DBFormatter.selectTopRows keeps when
            // rows is positive depends on the order the database returns; zero or negative rows
            // means no cap.
            if ( rows > 0 ) {
                sQuery = DBFormatter.selectTopRows(sQuery, rows) ;
            }

            // Hands the finished string to the inherited read; nothing before this point touches
            // the database.
            read( sQuery );

        }

        /// <summary>
        /// Drains the reader: every Read that returns true yields one IntArtDataBase created with
        /// this container's dataBaseAccess, given the reader on that row and then added with Add.
        /// </summary>
        internal override void load( NotNullDataReader reader )	{
            
            while ( reader.Read() ) {
                IntArtDataBase intArtDataBase = new IntArtDataBase( dataBaseAccess );
                intArtDataBase.load(reader);
                Add( intArtDataBase );
            }
        }

        /// <summary>
        /// Empties the entire intart table, regardless of what this container has loaded.
        /// </summary>
        public override void truncate() {
            string sQuery = "truncate table intart";
            truncate( sQuery );
        }

	}
}
