/*
 * Turns grouped promissory-note rows into printed documents: a parent table of notes, an optional
 * child table of invoices and, for generation, a table of domiciliation codes. Both batch methods
 * reuse one empty copy of the parent and child schemas as a scratch DataSet. They load it with a
 * single parent row plus its matching children, then pass it through GetDataSetFormateado, which
 * builds the two report tables that the print and preview calls receive. Generation also passes
 * each note to Pagares.InsertarDocumentoPagare before printing it and writes the resulting row
 * back into the caller's DataSet. Reprinting only formats and prints.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ORATHOR.Comunicacion;
using Zalvovex.BasesDatos;
using GarlaVan;
using Zalvovex.Interfaces.Util;
using VelvoRia.SQLOrathor.EstructuraLogica;
using VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR.ModuloCartera
{
	public class LogicaGeneracionEimpresionPagares
	{
		/// <summary>
		/// Returns how many notes went through the insert call, counted as soon as that call
		/// returns, so a note whose printing then fails is still counted. Codes are compared as
		/// strings. A parent row whose code appears in no Domiciliaciones row is never processed,
		/// and a code listed twice processes its notes twice.
		/// </summary>
		public static long GenerarEimprimirPagares( DataSet objDataSetPagares, DateTime objDateTimeFechaEmision, bool bALaOrden )
		{
			// Scratch holder for one note at a time. It is built once from the caller's schema so
			// that ItemArray copies line up column by column.
			DataSet dsPagareFormateado		= ClonarSegundoYtercerNivel( objDataSetPagares ); 
			long lCuentaPagaresGenerados	= 0;
			// Only the first document printed in the whole call gets true, across all
			// domiciliations.
			bool bPrimeraImpresionPagare	= true;
			string strCodigoDomiciliacion;
			DataRow drPagaresAgrupados;

			foreach( DataRow drDomiciliaciones in objDataSetPagares.Tables[ "Domiciliaciones" ].Rows )
			{
				strCodigoDomiciliacion = Convert.ToString( drDomiciliaciones[ "CodigoDomiciliacion" ] );
				// The try wraps a whole domiciliation. A ZalvovexExceptionOld from inserting or
				// printing abandons the rest of that code's notes, but the outer loop goes on and
				// notes already handled stay counted. Other exception types leave the method.
				try
				{
 
					foreach( DataRow dr in objDataSetPagares.Tables[ "PagaresAgrupadoPadre" ].Rows )
					{						 
						drPagaresAgrupados = dr; 
 
						if( Convert.ToString(drPagaresAgrupados[ "CodigoDomiciliacion" ]).Equals( strCodigoDomiciliacion ) )
						{
 
							// Clear empties both scratch tables, dropping the previous note's
							// parent row and children.
							dsPagareFormateado.Clear(); 
							dsPagareFormateado.Tables[ "PagaresAgrupadoPadre" ].Rows.Add( drPagaresAgrupados.ItemArray );
 
							Pagares.InsertarDocumentoPagare( dsPagareFormateado, objDateTimeFechaEmision, BBDDOrathor.GetConexionPrincipal() ); 
 
							// drPagaresAgrupados is the caller's own row, so this writes the
							// values present after the insert call back into the caller's DataSet.
							// The checks and printing below then see them too.
							drPagaresAgrupados.ItemArray = dsPagareFormateado.Tables[ "PagaresAgrupadoPadre" ].Rows[0].ItemArray;
 
							lCuentaPagaresGenerados ++; 
 
							// Child invoices are gathered only when the note has neither an
							// invoice number nor an invoice date of its own. Otherwise the
							// formatter prints the note's own invoice line.
							if( BBDDOrathor.GetConexionPrincipal().IsNulo( Convert.ToString( drPagaresAgrupados[ "NumeroFactura" ] ), typeof(string) ) && 
								BBDDOrathor.GetConexionPrincipal().IsNulo( Convert.ToDateTime( drPagaresAgrupados[ "FechaFactura" ] ), typeof(DateTime) ) )
							{
								foreach( DataRow drPagaresAgrupadosHijo in objDataSetPagares.Tables[ "PagaresAgrupadosHijo" ].Rows )
								{
									// A child belongs to this note when Proveedor matches,
									// NumeroReciboPadre equals the note's NumeroRecibo and the
									// domiciliation codes are equal. The whole child table is
									// scanned again for each note.
									if( ( Convert.ToInt64( drPagaresAgrupados[ "Proveedor" ] ) == Convert.ToInt64( drPagaresAgrupadosHijo[ "Proveedor" ] ) ) && 
										( Convert.ToInt64( drPagaresAgrupados[ "NumeroRecibo" ] ) == Convert.ToInt64( drPagaresAgrupadosHijo[ "NumeroReciboPadre" ] ) ) &&
										Convert.ToString( drPagaresAgrupados[ "CodigoDomiciliacion" ] ).Equals( Convert.ToString( drPagaresAgrupadosHijo[ "CodigoDomiciliacion" ] ) ) )
									{
										dsPagareFormateado.Tables[ "PagaresAgrupadosHijo" ].Rows.Add( drPagaresAgrupadosHijo.ItemArray ); 
									}
								}
							}
 
							// bALaOrden is passed through unchanged. The scratch set now holds
							// exactly this note and its selected children.
							InformeDocumentoPagare.ImprimirDocumentoPagare( LogicaGeneracionEimpresionPagares.GetDataSetFormateado( dsPagareFormateado, objDateTimeFechaEmision ), 	 
								bPrimeraImpresionPagare, bALaOrden);
 
							bPrimeraImpresionPagare = false; 
						}
					}
				}
				catch(ZalvovexExceptionOld ex01)				
				{ 
					// The user is told that the remaining notes of this domiciliation are skipped.
					// Execution then resumes with the next Domiciliaciones row.
					ZalvovexMessageBox.Show( ex01.Message+"\n"+ "No se seguiran generando pagares de esta domiciliación.\n" + "Se Seguira con la siguiente domiciliación si es que la hay.",  
						ex01.GetTitleException(), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Stop );
				}  
			}
 
			return lCuentaPagaresGenerados;
		} 
		#region Funciones 05/01/09
		/// <summary>
		/// Preview path: formats one already loaded note, using the current date and time as
		/// emission date, and hands it to the display call instead of the print call. It expects
		/// the same parent and child tables as the batch methods.
		/// </summary>
		public static void MostrarPagare( DataSet objDataSetUnPagare )
		{
			InformeDocumentoPagare.MostrarDocumentoPagare( GetDataSetFormateado( objDataSetUnPagare, DateTime.Now ) );
		}
		/// <summary>
		/// Reprints every parent row with no insert call and no domiciliation filter. bALaOrden is
		/// always true and there is no try/catch, so any failure stops the batch. The count rises
		/// after each print, so it equals the documents printed.
		/// </summary>
		public static long ReimprimirUltimosPagaresGenerados( DataSet objDataSetUltimosPagaresGenerados, DateTime objDateTimeFechaEmision )
		{
			DataSet dsPagareFormateado		= ClonarSegundoYtercerNivel( objDataSetUltimosPagaresGenerados ); 
			long lCuentaPagaresGenerados	= 0;
			bool bPrimeraImpresionPagare	= true;

			foreach( DataRow drPagaresAgrupados in objDataSetUltimosPagaresGenerados.Tables[ "PagaresAgrupadoPadre" ].Rows )
			{ 
				dsPagareFormateado.Clear(); 
				dsPagareFormateado.Tables[ "PagaresAgrupadoPadre" ].Rows.Add( drPagaresAgrupados.ItemArray );

				// Same child-selection rule as in generation, applied to each parent row in turn.
				if( BBDDOrathor.GetConexionPrincipal().IsNulo( Convert.ToString( drPagaresAgrupados[ "NumeroFactura" ] ), typeof(string) ) && 
					BBDDOrathor.GetConexionPrincipal().IsNulo( Convert.ToDateTime( drPagaresAgrupados[ "FechaFactura" ] ), typeof(DateTime) ) )
				{
					foreach( DataRow drPagaresAgrupadosHijo in objDataSetUltimosPagaresGenerados.Tables[ "PagaresAgrupadosHijo" ].Rows )
					{
						if( ( Convert.ToInt64( drPagaresAgrupados[ "Proveedor" ] ) == Convert.ToInt64( drPagaresAgrupadosHijo[ "Proveedor" ] ) ) && 
							( Convert.ToInt64( drPagaresAgrupados[ "NumeroRecibo" ] ) == Convert.ToInt64( drPagaresAgrupadosHijo[ "NumeroReciboPadre" ] ) ) &&
							Convert.ToString( drPagaresAgrupados[ "CodigoDomiciliacion" ] ).Equals( Convert.ToString( drPagaresAgrupadosHijo[ "CodigoDomiciliacion" ] ) ) )
						{
							dsPagareFormateado.Tables[ "PagaresAgrupadosHijo" ].Rows.Add( drPagaresAgrupadosHijo.ItemArray ); 
						}
					}
				}
 
				InformeDocumentoPagare.ImprimirDocumentoPagare( LogicaGeneracionEimpresionPagares.GetDataSetFormateado( dsPagareFormateado, objDateTimeFechaEmision ), 	 
					bPrimeraImpresionPagare, true);
 
				bPrimeraImpresionPagare = false; 
				lCuentaPagaresGenerados ++; 
			} 
			return lCuentaPagaresGenerados;
		} 

		#endregion Funciones 05/01/09
		#region GetDataSetFormateadoPrincipal
		/// <summary>
		/// Mapea un dataset de los pagares originales a otro formateado para el informe.
		/// </summary>
		internal static DataSet GetDataSetFormateado( DataSet objDataSetUnPagare, DateTime objDateTimeFechaEmision )
		{
			// Builds a new DataSet in report layout: Cabecera holds one header row and
			// PagaresAgrupadosHijo holds a fixed seven-row grid of invoice lines. Only row 0 of
			// the input parent table is read, so callers pass a dataset holding one note. An empty
			// parent table makes Rows[0] throw.
			BBDD objConexionBBDD	= BBDDOrathor.GetConexionPrincipal();
			DataRow drPagaresAgrupados;
			DataRow drCabeceraNivel3;
			object[] drNivel3;
			DataSet dsDS3Niveles		= new DataSet();
			DataTable dtCabecera		= new DataTable("Cabecera");
			// This table shares its name with the source child table, but its columns differ: each
			// row carries two invoice slots side by side, suffixed 1 and 2.
			DataTable dtSegundoNivel	= new DataTable("PagaresAgrupadosHijo");
			dtCabecera.Columns.Add( "NombreProveedor", typeof(string) ); 
			dtCabecera.Columns.Add( "DireccionProveedor", typeof(string) );
			dtCabecera.Columns.Add( "CodigoPostalProveedor", typeof(string) );
			dtCabecera.Columns.Add( "ProvinciaProveedor", typeof(string) ); 
			dtCabecera.Columns.Add( "CiudadProveedor", typeof(string) ); 
			dtCabecera.Columns.Add( "CiudadEmpresa", typeof(string) ); 
			dtCabecera.Columns.Add( "NombreEmpresa", typeof(string) ); 
			dtCabecera.Columns.Add( "FechaEmision", typeof(string) ); 

			dtCabecera.Columns.Add( "Anonimo", typeof(bool) ); 
			dtCabecera.Columns.Add( "NombreEntidad", typeof(string) ); 
			dtCabecera.Columns.Add( "DireccionEntidad", typeof(string) ); 
			dtCabecera.Columns.Add( "DireccionComplementariaEntidad", typeof(string) ); 
			dtCabecera.Columns.Add( "Entidad", typeof(long) ); 
			dtCabecera.Columns.Add( "Oficina", typeof(long) ); 
			dtCabecera.Columns.Add( "DCCuentaBancaria", typeof(string) ); 
			dtCabecera.Columns.Add( "NumeroCuenta", typeof(long) ); 
			dtCabecera.Columns.Add( "IBAN", typeof(string) ); 
			dtCabecera.Columns.Add( "NumeroPagare", typeof(long) ); 
			dtCabecera.Columns.Add( "SeriePagare", typeof(string) ); 
			dtCabecera.Columns.Add( "DCNumeroPagare", typeof(long) ); 
			dtCabecera.Columns.Add( "CodigoIdentificacion",	typeof(long) );  
			dtCabecera.Columns.Add( "DCCodigoIdentificacion", typeof(long) ); 
			dtCabecera.Columns.Add( "Importe", typeof(decimal) ); 
			dtCabecera.Columns.Add( "FechaVencimiento", typeof(string) ); 
			dtSegundoNivel.Columns.Add( "FechaFactura1", typeof(string) ); 
			dtSegundoNivel.Columns.Add( "NumeroFactura1", typeof(string) ); 
			dtSegundoNivel.Columns.Add( "Importe1", typeof(decimal) ); 
			dtSegundoNivel.Columns.Add( "FechaFactura2", typeof(string) ); 
			dtSegundoNivel.Columns.Add( "NumeroFactura2", typeof(string) ); 
			dtSegundoNivel.Columns.Add( "Importe2", typeof(decimal) ); 
			dsDS3Niveles.Tables.Add( dtCabecera );
			dsDS3Niveles.Tables.Add( dtSegundoNivel );
			long lProveedor; 
			drPagaresAgrupados	= objDataSetUnPagare.Tables[ "PagaresAgrupadoPadre"].Rows[0];
			drCabeceraNivel3	= dtCabecera.NewRow();
 
			// A null or DBNull supplier becomes 0, which is then the key for every supplier lookup
			// below.
			if(drPagaresAgrupados[ "Proveedor" ]!=null && !drPagaresAgrupados[ "Proveedor" ].Equals(DBNull.Value))
				 lProveedor= Convert.ToInt64(drPagaresAgrupados[ "Proveedor" ]); 
			else lProveedor= 0;  
 
			drCabeceraNivel3[ "NombreProveedor" ] = RePro.NombreCompleto( lProveedor, objConexionBBDD );
			drCabeceraNivel3[ "DireccionProveedor"]	= RePro.Direccion( lProveedor, objConexionBBDD ); 
			// The supplier's postal-code value is passed through CPostale.CodigoPostal to obtain
			// the value that gets printed.
			drCabeceraNivel3[ "CodigoPostalProveedor"] = CPostale.CodigoPostal( RePro.CodigoPostal( lProveedor, objConexionBBDD ), objConexionBBDD ); 
			drCabeceraNivel3[ "ProvinciaProveedor"]	= RePro.Provincia( lProveedor, objConexionBBDD ); 
			drCabeceraNivel3[ "CiudadProveedor"] = RePro.Ciudad( lProveedor, objConexionBBDD ); 
			drCabeceraNivel3[ "CiudadEmpresa"] = Empresa.Ciudad( objConexionBBDD ); 
			drCabeceraNivel3[ "NombreEmpresa"] = Empresa.Descripcion( objConexionBBDD ); 
			// Dates are stored as preformatted text with two-digit day, month and year, not as
			// DateTime values.
			drCabeceraNivel3[ "FechaEmision"]= objDateTimeFechaEmision.ToString("dd/MM/yy"); 

			drCabeceraNivel3[ "Anonimo"] = Convert.ToString( drPagaresAgrupados[ "Anonimo"] ); 
			drCabeceraNivel3[ "NombreEntidad"] = Convert.ToString( drPagaresAgrupados[ "NombreEntidad"] ); 
			drCabeceraNivel3[ "DireccionEntidad"] = Convert.ToString( drPagaresAgrupados[ "DireccionEntidad"] ); 
			// The complementary address is resolved from the entity's numeric and alphanumeric
			// postal codes.
			drCabeceraNivel3[ "DireccionComplementariaEntidad"] = Agencias.DireccionComplemento(
				Convert.ToInt64( drPagaresAgrupados[ "CodigoPostalEntidad"] ), 
				Convert.ToString( drPagaresAgrupados[ "CPAlfaEntidad"] ), objConexionBBDD); 
			drCabeceraNivel3[ "Entidad"] = Convert.ToInt64( drPagaresAgrupados[ "Entidad"] ); 
			drCabeceraNivel3[ "Oficina"] = Convert.ToInt64( drPagaresAgrupados[ "Oficina"] ); 
			drCabeceraNivel3[ "DCCuentaBancaria"] = Convert.ToString( drPagaresAgrupados[ "DCCuentaBancaria"] ); 
			drCabeceraNivel3[ "NumeroCuenta"] = Convert.ToInt64( drPagaresAgrupados[ "NumeroCuenta"] ); 
			drCabeceraNivel3[ "IBAN"] = Convert.ToString( drPagaresAgrupados[ "IBAN"] ); 
			drCabeceraNivel3[ "NumeroPagare"] = Convert.ToInt64( drPagaresAgrupados[ "NumeroPagare"] ); 
			drCabeceraNivel3[ "SeriePagare"] = Convert.ToString( drPagaresAgrupados[ "Serie"] ); 
			drCabeceraNivel3[ "DCNumeroPagare"] = Convert.ToInt64( drPagaresAgrupados[ "DCNumeroPagare"] ); 
			drCabeceraNivel3[ "CodigoIdentificacion"] = Convert.ToInt64( drPagaresAgrupados[ "CodigoIdentificacion"] ); 
			drCabeceraNivel3[ "DCCodigoIdentificacion"] = Convert.ToInt64( drPagaresAgrupados[ "DCCodigoIdentificacion"] ); 
			drCabeceraNivel3[ "Importe"] = Convert.ToDecimal( drPagaresAgrupados[ "Importe"] ); 
			drCabeceraNivel3[ "FechaVencimiento"] = Convert.ToDateTime( drPagaresAgrupados[ "FechaVencimiento"] ).ToString("dd/MM/yy"); 
			dtCabecera.Rows.Add( drCabeceraNivel3 );

			// Either the child invoices fill the grid, or the note's own invoice fills its first
			// line.
			if( objDataSetUnPagare.Tables[ "PagaresAgrupadosHijo" ].Rows.Count > 0 )	
			{
				int i=0;  
				foreach( DataRow dr in objDataSetUnPagare.Tables[ "PagaresAgrupadosHijo" ].Rows )
				{

					drNivel3=new object[6];
					// Children 0–6 fill slot 1 of new rows 0–6, children 7–13 fill slot 2 of those
					// same rows, and the loop stops at the fifteenth child. With 10 children,
					// i=0..6 create rows 0..6, i=7..9 write slot 2 of rows 0..2, and i ends at 10.
					if(i < 7)			
					{ 
						drNivel3[ 0] = Convert.ToDateTime( dr[ "FechaFacturaRellena" ] ).ToString("dd/MM/yy");
						drNivel3[1] = dr[ "NumeroFacturaRellena" ];
						drNivel3[ 2] = dr[ "Importe" ];
						dtSegundoNivel.Rows.Add( drNivel3 );
					} 
					else
					{
						if(i >= 14)
							break;
						// Row i-7 already exists, because i reaches 7 only after seven rows have
						// been added.
						dtSegundoNivel.Rows[i-7]["FechaFactura2"]= Convert.ToDateTime( dr[ "FechaFacturaRellena" ] ).ToString("dd/MM/yy");
						dtSegundoNivel.Rows[i-7]["NumeroFactura2"]= dr[ "NumeroFacturaRellena" ];
						dtSegundoNivel.Rows[i-7]["Importe2"]= dr[ "Importe" ];		
					}
					i++;
				}
				// Pads the grid to seven rows. With 3 children, iFilasFaltantes is 7-3=4, so four
				// blank rows are added. When i is 7 or more, the grid already has seven rows.
				if(i < 7)
				{
					drNivel3=new object[6];
					int iFilasFaltantes = 7 - dtSegundoNivel.Rows.Count;
					for(int j=0; //Deberia empezar en 0.  
						j < iFilasFaltantes; 
						j++ )
					{
						// The same blank array is reused for every Add, because each Add creates
						// its own row from the values.
						dtSegundoNivel.Rows.Add( drNivel3 );
					}
				}
			} 
			else
			{
				// With no children, the note's own invoice date, number and amount form the single
				// filled row. Six blank rows then bring the grid to seven, as in the other branch.
				drNivel3=new object[6]; 
				drNivel3[ 0 ] = Convert.ToDateTime( drPagaresAgrupados[ "FechaFactura" ] ).ToString("dd/MM/yy");
				drNivel3[ 1 ] = drPagaresAgrupados[ "NumeroFactura" ];
				drNivel3[ 2 ] = drPagaresAgrupados[ "Importe" ];
				dtSegundoNivel.Rows.Add( drNivel3 ); 
				drNivel3=new object[6];
				for(int j=0; j<6; j++)
				{
					dtSegundoNivel.Rows.Add( drNivel3 );
 
				}
			}
 
 
			return dsDS3Niveles; 
		}
		#endregion	


		#region ClonarSegundoYtercerNivel
		/// <summary>
		/// Devuelve un dataset vacio con los mismos niveles de profundidad del pasado por parámetros.
		/// </summary>
		internal static DataSet ClonarSegundoYtercerNivel( DataSet objDataSetAclonar )
		{
			// Clone copies each table's name and columns without rows, so the result can take
			// ItemArray copies from the source tables. Both named tables must exist in the source,
			// and relations are not copied.
			DataSet dsClonado	= new DataSet(); 
			DataTable dtCabecera =  objDataSetAclonar.Tables[ "PagaresAgrupadoPadre" ].Clone();  
			DataTable dtDetalle	=   objDataSetAclonar.Tables[ "PagaresAgrupadosHijo" ].Clone();
			dsClonado.Tables.Add( dtCabecera );  
			dsClonado.Tables.Add( dtDetalle );
 
			return dsClonado; 
		}
		#endregion
	}
}
