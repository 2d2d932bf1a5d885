/*
 * Company-level data access over the Empresas table and related tables. Most readers come in
 * pairs: one takes a company code, and the other passes DatosUserGeneral.Empresa to it. Address
 * results chain from the stored numeric postal code CPosCod into CPostale and Provinci lookups.
 * Other members record the station's chosen company in EmpSg, store the order counter, and test
 * whether a promotion is referenced elsewhere. The numbered Construir steps add columns and then
 * fill them for existing rows, so in each step the ALTER must run before its UPDATE.
 */
using System ;
using BrariTor;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using System.Data ;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class Empresa
	{
		/// <summary>
		/// Returns true for any count above zero, so duplicated company codes still count as
		/// existing.
		/// </summary>
		public static bool Existe ( string sCodigoEmpresa, BBDD objBBDD )
		{
		    string sSQL = "SELECT COUNT(*) FROM Empresas WHERE" + objBBDD.SQL.TratarCadena("EmIBCod",sCodigoEmpresa);
		    if ( objBBDD.ExecuteInt64(sSQL)>0) 
		        return  true;
            else
                return false;
		}
		public static string Descripcion ( string sEmIBCod, BBDD objBBDD )
		{
			string sSQL = "SELECT EmIBDen AS Descripcion FROM Empresas WHERE" + objBBDD.SQL.TratarCadena("EmIBCod", sEmIBCod);
		    return objBBDD.ExecuteString(sSQL);
		}
		public static string Descripcion ( BBDD objBBDD )
		{
			return ( Empresa.Descripcion ( DatosUserGeneral.Empresa, objBBDD ) );
		}
        /// <summary>
        /// Finds the company through the OBRAS row whose OBRCOD equals the work-order code of the given subcontract.
        /// </summary>
        public static string Descripcion( long ICodSubcontrata, BBDD objBBDD  )
        {
            // The work code stays an object and goes straight to TratarCadena, so its SQL form
            // depends on what G12Subco returns.
            object oCodigoObra = G12Subco.CodigoObra ( ICodSubcontrata, objBBDD );
            string sSQL  = "SELECT EMIBDEN FROM EMPRESAS INNER JOIN OBRAS ON (EMPRESAS.EMIBCOD = OBRAS.OBREMP) WHERE OBRAS.OBRCOD = " + objBBDD.SQL.TratarCadena ( oCodigoObra );
            return objBBDD.ExecuteString ( sSQL );
        }
		public static string CIF ( string sCodigoEmpresa, BBDD objBBDD )
		{
			string sSQL = "SELECT EmIBCIF FROM Empresas WHERE" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa);
			return objBBDD.ExecuteString(sSQL);    
		}
		public static string CIF ( BBDD objBBDD )
		{
			return ( Empresa.CIF ( DatosUserGeneral.Empresa, objBBDD ) );
		}
        /// <summary>
        /// Reverse lookup that returns the company code for a tax id in EmIBCIF.
        /// </summary>
        public static string CodigoEmpresa ( string sCIF, BBDD objBBDD )
        {
            string sSQL = "SELECT EmIBCod FROM Empresas WHERE" + objBBDD.SQL.TratarCadena ( "EmIBCIF", sCIF );
            return objBBDD.ExecuteString ( sSQL );
        }
        /// <summary>
        /// This overload shares the CIF name but takes the tax id second and returns how many
        /// companies carry it, not a CIF. A result of 0 means none do.
        /// </summary>
        public static long CIF ( BBDD objBBDD , string sCodigoCIF )
        {
            string sSQL = "SELECT Count(*) FROM Empresas WHERE" + objBBDD.SQL.TratarCadena ( "EmIBCIF", sCodigoCIF );
            return objBBDD.ExecuteInt64 ( sSQL );
        }
		/// <summary>
		/// The numeric postal code is the key that the address helpers below pass to CPostale.
		/// </summary>
		public static long CodigoPostal ( string sCodigoEmpresa, BBDD objBBDD )
		{
			string sSQL = "SELECT CPosCod FROM Empresas WHERE" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa);
		    return objBBDD.ExecuteInt64(sSQL);
		}
		public static long CodigoPostal ( BBDD objBBDD )
		{
		    return Empresa.CodigoPostal(DatosUserGeneral.Empresa,objBBDD);
		}
		/// <summary>
		/// Follows the same path as Poblacion(BBDD): the current company's postal code goes to
		/// CPostale.Poblacion.
		/// </summary>
		public static string Ciudad ( BBDD objBBDD )
		{
		    return CPostale.Poblacion(Empresa.CodigoPostal(objBBDD),objBBDD);
		}
		/// <summary>
		/// Reads EmGp for the current company only; no overload takes a company code.
		/// </summary>
		public static string TipoGastoPersonal ( BBDD objBBDD )
		{
			string sSQL = "SELECT EmGp FROM Empresas WHERE" + objBBDD.SQL.TratarCadena("EmIBCod", DatosUserGeneral.Empresa);
		    return objBBDD.ExecuteString(sSQL);
		}
		public static string Direccion ( string sEmIBCod, BBDD objBBDD )
		{
			string sSQL = "SELECT EmIBDom FROM Empresas WHERE" + objBBDD.SQL.TratarCadena("EmIBCod", sEmIBCod);
		    return objBBDD.ExecuteString(sSQL);
		}
		public static string Direccion ( BBDD objBBDD )
		{
			return Empresa.Direccion (DatosUserGeneral.Empresa, objBBDD);
		}
        public static string Poblacion ( string sCodigoEmpresa, BBDD objBBDD )
		{
			long iCP = Empresa.CodigoPostal ( sCodigoEmpresa, objBBDD );
            return CPostale.Poblacion(iCP,objBBDD);
		}
		public static string Poblacion ( BBDD objBBDD )
		{
			return Empresa.Poblacion ( DatosUserGeneral.Empresa, objBBDD );
		}
		/// <summary>
		/// Returns the numeric province code derived from the company's postal code through
		/// CPostale.
		/// </summary>
		public static long Provincia ( string sEmIBCod, BBDD objBBDD )
		{
			long iCodigoPostal = Empresa.CodigoPostal ( sEmIBCod, objBBDD );
			return CPostale.Provincia ( iCodigoPostal, objBBDD );
		}
        public static string ProvinciaDesc ( string sEmIBCod, BBDD objBBDD )
        {
            long iProvincia = Provincia ( sEmIBCod, objBBDD );
            // The name is trimmed here. The BBDD-only overload below goes through
            // CPostale.ProvinciaDesc and applies no trim of its own.
            return Provinci.Nombre ( iProvincia, objBBDD ).Trim ( );
        }
		public static string ProvinciaDesc ( BBDD objBBDD )
		{
			return ( CPostale.ProvinciaDesc( Empresa.CodigoPostal ( objBBDD ), objBBDD ) );
		}
		public static string DireccionComplemento(string sCodigoEmpresa, BBDD objBBDD)
		{
			string sDomicilio = "";
			long iCodigoPostal = Empresa.CodigoPostal(sCodigoEmpresa, objBBDD);
			string sCP = CPostale.CodigoPostal(iCodigoPostal, objBBDD);
			// A zero postal code yields an empty string. Otherwise parts are appended only when
			// present: town T and province P give sCP followed by " T (P)", and an empty province
			// drops the parentheses.
			if ( iCodigoPostal != 0 )
			{
				string sPoblacion = CPostale.Poblacion(iCodigoPostal,objBBDD);
				string sProvinci = Provinci.Nombre(CPostale.Provincia(iCodigoPostal, objBBDD), objBBDD);        
				sDomicilio += sCP;
				if ( ! sPoblacion.Equals("") )
					sDomicilio += " " + sPoblacion;
				if ( ! sProvinci.Equals("") )
					sDomicilio += " (" + sProvinci + ")";
			}
			return sDomicilio;
		}

		public static string DireccionComplemento(BBDD objBBDD)
		{
			return( Empresa.DireccionComplemento(DatosUserGeneral.Empresa, objBBDD));
		}
		public static string Telefono ( string sEmIBCod, BBDD objBBDD )
		{
			string sSQL = "SELECT EmIBTel FROM Empresas WHERE" + objBBDD.SQL.TratarCadena("EmIBCod", sEmIBCod);
		    return objBBDD.ExecuteString(sSQL);
		}
		public static string Telefono ( BBDD objBBDD )
		{
			return Empresa.Telefono ( DatosUserGeneral.Empresa, objBBDD );
		}
		public static string Fax ( string sEmIBCod, BBDD objBBDD )
		{
			string sSQL = "SELECT EmIBFax FROM Empresas WHERE" + objBBDD.SQL.TratarCadena("EmIBCod",  sEmIBCod);
		    return objBBDD.ExecuteString(sSQL);
		}
		public static string Fax ( BBDD objBBDD )
		{
			return Empresa.Fax( DatosUserGeneral.Empresa, objBBDD );
		}
		public static string Email ( string sEmIBCod, BBDD objBBDD )
		{
			string sSQL = "SELECT EmIBMail FROM Empresas WHERE" + objBBDD.SQL.TratarCadena("EmIBCod", sEmIBCod);
		    return objBBDD.ExecuteString(sSQL);
		}
		public static string Email ( BBDD objBBDD )
		{
			return Empresa.Email ( DatosUserGeneral.Empresa, objBBDD );
		}
		public static string Apoderado ( BBDD objBBDD )
		{
			return ( Apoderado ( DatosUserGeneral.Empresa, objBBDD ) );
		}
		public static string Apoderado ( string sEmIBCod, BBDD objBBDD )
		{
			// Reads the EmIBApoD column of Empresas; the EmApo table is not consulted.
			string sSQL = "SELECT EmIBApoD FROM Empresas WHERE " + objBBDD.SQL.TratarCadena ( "EmIBCod", sEmIBCod );
			return objBBDD.ExecuteString ( sSQL );
		}
		/// <summary>
		/// These four account readers look up by tax id EmIBCIF, not by company code. The C
		/// variants read EMCGPSA and EMCGPSE, and the D variants read EMDGPSA and EMDGPSE.
		/// </summary>
		public static string CtaGtosSalariosC ( string sCIF, BBDD objBBDD )
		{
			string sSQL = "SELECT EMCGPSA FROM Empresas WHERE" + objBBDD.SQL.TratarCadena ( "EmIBCIF", sCIF );
			return objBBDD.ExecuteString ( sSQL );		    
		}
		public static string CtaGtosSeguridadC ( string sCIF, BBDD objBBDD )
		{
			string sSQL = "SELECT EMCGPSE FROM Empresas WHERE" + objBBDD.SQL.TratarCadena ( "EmIBCIF", sCIF );
			return objBBDD.ExecuteString ( sSQL );		    
		}
		public static string CtaGtosSalariosD ( string sCIF, BBDD objBBDD )
		{
			string sSQL = "SELECT EMDGPSA FROM Empresas WHERE" + objBBDD.SQL.TratarCadena ( "EmIBCIF", sCIF );
			return objBBDD.ExecuteString ( sSQL );		    
		}
		public static string CtaGtosSeguridadD ( string sCIF, BBDD objBBDD )
		{
			string sSQL = "SELECT EMDGPSE FROM Empresas WHERE" + objBBDD.SQL.TratarCadena ( "EmIBCIF", sCIF );
			return objBBDD.ExecuteString ( sSQL );		    
		}
		public static System.Drawing.Color Color ( string sEmpresaIN, BBDD objBBDD )
		{
			DataTable dt=new DataTable();
			string sSQL="SELECT EmIBR, EmIBG, EmIBB FROM Empresas WHERE" + objBBDD.SQL.TratarCadena ( "EmIBCod", sEmpresaIN );
			objBBDD.CargarDataTable(dt, sSQL);
			// The company row must exist, because Rows[0] is read without a check. No null default
			// or clamping is applied here, so a component outside 0..255 makes Color.FromArgb
			// throw.
			return System.Drawing.Color.FromArgb(System.Convert.ToInt32(dt.Rows[0] ["EmIBR"]), System.Convert.ToInt32(dt.Rows[0] ["EmIBG"]), System.Convert.ToInt32(dt.Rows[0] ["EmIBB"]));
		}
		public static System.Data.DataTable CodigoDesColor ( BBDD objBBDD )
		{
			/*  La consulta no da error aunque haya alguna empresa que tenga el cod con blancos comp. tipo '03  '  */
			DataTable dt=new DataTable();
			string sSQL="SELECT LTRIM(RTRIM((EmIBCod))) AS Empresa, LTRIM(RTRIM((EmIBDen))) AS Descripcion, EmIBR AS Red, EmIBG AS Green, EmIBB AS Blue " +
				" FROM Empresas WHERE EMIBCod IS NOT NULL AND EMIBCod <> ' ' ORDER BY EmIBCod";
			objBBDD.CargarDataTable(dt,sSQL);

			// Each colour component is normalised so it can feed Color.FromArgb. DBNull becomes
			// 127, and other values are clamped to 0..255: Red 300 becomes 255 and -4 becomes 0.
			foreach(DataRow dr in dt.Rows)
			{
				// DBNull must be replaced first, because Convert.ToInt64 on DBNull would throw in
				// the range check that follows.
				if(dr["Red"]==System.DBNull.Value)
					dr["Red"]=127;
				if(System.Convert.ToInt64(dr["Red"])<0)
					dr["Red"]=0;
				else if(System.Convert.ToInt64(dr["Red"])>255)
					dr["Red"]=255;

				if(dr["Green"]==System.DBNull.Value)
					dr["Green"]=127;

				if(System.Convert.ToInt64(dr["Green"])<0)
					dr["Green"]=0;
				else if(System.Convert.ToInt64(dr["Green"])>255)
					dr["Green"]=255;

				if(dr["Blue"]==System.DBNull.Value)
					dr["Blue"]=127;
				if(System.Convert.ToInt64(dr["Blue"])<0)
					dr["Blue"]=0;
				else if(System.Convert.ToInt64(dr["Blue"])>255)
					dr["Blue"]=255;
			}
			return dt;
		}
		public static void SetEmpresaBD ( string sEmpresa, BBDD objBBDD )
		{
			string sEstacion = DatosUserGeneral.NombreMaquina;
			string NombreSesion = DatosUserGeneral.NombreSesion;
			string sNombre = DatosUserGeneral.Nombre;
			// Works as an upsert keyed on the machine name, with the column passed through
			// SQL.Mayusculas. An existing station row gets its company replaced, and a new station
			// is inserted with fixed user values.
			string sSQL = "select count(*) as existe from empsg " + " where " + objBBDD.SQL.Mayusculas ( "estacion" ) + " = " + objBBDD.SQL.TratarCadena ( sEstacion );
			if ( objBBDD.ExecuteInt ( sSQL ) == 0 )
			{
				sSQL =
					"Insert into empsg" +
					" (ESTACION, IDUSUARIO, USUARIO, ESTAEMPIB) " +
					" values (" +
					objBBDD.SQL.TratarCadena ( sEstacion ) + ", " +
					"'UsuWin', " +
					"'UsuAthor', " +
					objBBDD.SQL.TratarCadena ( sEmpresa ) + ")";
			}
			else
			{
				sSQL =
					"Update EmpSg set EstaEmpIB = " + objBBDD.SQL.TratarCadena ( sEmpresa ) +
					" where " + objBBDD.SQL.Mayusculas ( "estacion" ) + " = " + objBBDD.SQL.TratarCadena ( sEstacion );
			}
			objBBDD.ExecuteNonQuery ( sSQL );
		}
		/// <summary>
		/// Returns the two-character EmIBPais code, which Construir1 fills with '00' for existing
		/// rows.
		/// </summary>
		public static string CodigoPais ( string sEmIBCod, BBDD objBBDD )
		{
			string sSQL = "SELECT EmIBPais FROM Empresas WHERE " + objBBDD.SQL.TratarCadena ( "EmIBCod", sEmIBCod );
			return objBBDD.ExecuteString ( sSQL );		    
		}
		public static string PaisDescripcion ( string sEmIBCod, BBDD objBBDD )
		{
			string sCodigoPais = Empresa.CodigoPais ( sEmIBCod, objBBDD );
			// Only '00' and '01' are mapped to a country name; any other code gives an empty
			// string.
			if ( sCodigoPais == "00" )
				return "España";
			if ( sCodigoPais == "01" )
				return "Ecuador";
			return "";
		}
		/// <summary>
		/// Unlike the overload above, this one does not read EmIBPais. It derives the country from
		/// the current company's postal code through CPostale.Pais.
		/// </summary>
		public static string PaisDescripcion ( BBDD objBBDD )
		{
			return ( CPostale.Pais ( Empresa.CodigoPostal ( objBBDD ), objBBDD ) );
		}
		public static void Construir1 ( BBDD objTransaccion )
		{
			string sSQL_Alter = "";
			string sSQL_Update = "";
			try
			{
				// The three engine branches issue identical statements. The column is added first
				// so that the UPDATE can then set '00' on every existing row.
				if ( objTransaccion.IsAccess ( ) )
				{
					sSQL_Alter = "ALTER TABLE EMPRESAS ADD EmIBPais CHAR(2)";
					sSQL_Update = "UPDATE EMPRESAS SET EmIBPais = '00'";
				}
				else if ( objTransaccion.IsOracle ( ) || objTransaccion.IsOracleMS ( ) || objTransaccion.IsOracleOleDB ( ) )
				{
					sSQL_Alter = "ALTER TABLE EMPRESAS ADD EmIBPais CHAR(2)";
					sSQL_Update = "UPDATE EMPRESAS SET EmIBPais = '00'";
				}
				else if ( objTransaccion.IsSqlServer ( ) )
				{
					sSQL_Alter = "ALTER TABLE EMPRESAS ADD EmIBPais CHAR(2)";
					sSQL_Update = "UPDATE EMPRESAS SET EmIBPais = '00'";
				}
				objTransaccion.ExecuteNonQuery ( sSQL_Alter );
				objTransaccion.ExecuteNonQuery ( sSQL_Update );
			}
			catch ( Exception objException )
			{
				Log.LogException ( objException, "Error al modificar la tabla EMPRESA" );
				throw ( objException );
			}
		}
		public static void Construir2 ( BBDD objTransaccion )
		{
			SQL sql = objTransaccion.SQL;
			try
			{
				// Each flag column is added with a CHECK that limits it to 'S' or 'N', and
				// existing rows are then set to 'N'. The ALTERs must run before the UPDATEs that
				// reference the new columns.
				string[] sSQL = 	{
									"ALTER TABLE EMPRESAS ADD EmCliExt Char(1) ADD CONSTRAINT CKEmpresaClientesExternos CHECK (EmCliExt in ('S','N'))",
									"ALTER TABLE EMPRESAS ADD EmFacFinal Char(1) ADD CONSTRAINT CKEmpresaFacturarAlFinal CHECK (EmFacFinal in ('S','N'))",
									"UPDATE EMPRESAS SET EmCliExt = 'N'",
									"UPDATE EMPRESAS SET EmFacFinal = 'N'",
								};
				foreach ( string s in sSQL )
				{
					objTransaccion.ExecuteNonQuery ( s );
				}
			}
			catch ( Exception objException )
			{
				Log.LogException ( objException, "Error al modificar Empresas" );
				throw ( objException );
			}
		}
		public static void Construir3 ( BBDD objTransaccion )
		{
			SQL sql = objTransaccion.SQL;
			try
			{
				// Here the column and its CHECK constraint are added as two statements before
				// existing rows default to 'N'.
				string[] sSQL = 	{
									"ALTER TABLE EMPRESAS ADD EmpReFact CHAR(1)",
									"ALTER TABLE EMPRESAS ADD CONSTRAINT ck_renumfact CHECK (EmpReFact IN ('S','N'))",
									"UPDATE EMPRESAS SET EmpReFact = 'N'"
								};
				foreach ( string s in sSQL )
				{
					objTransaccion.ExecuteNonQuery ( s );
				}
			}
			catch ( Exception objException )
			{
				Log.LogException ( objException, "Error al modificar Empresas" );
				throw ( objException );
			}
		}
        public static bool FacturableFinal(string sEmIBCod, BBDD objBBDD)
        {
            string sSQL="SELECT EMFACFINAL FROM EMPRESAS WHERE" + objBBDD.SQL.TratarCadena("EMIBCOD", sEmIBCod);
            // Only an exact "S" gives true; any other value gives false.
            if(objBBDD.ExecuteString(sSQL)=="S")
                return true;
            return false;
        }
        public static bool Externa(string sEmIBCod, BBDD objBBDD)
        {
            string sSQL="SELECT EMCLIEXT FROM EMPRESAS WHERE" + objBBDD.SQL.TratarCadena("EMIBCOD", sEmIBCod);
            if(objBBDD.ExecuteString(sSQL)=="S")
                return true;
            return false;
        }
		/// <summary>
		/// Runs seven counts in turn and returns true at the first table that references the
		/// promotion. The order is reservations of matching products, order lines, CosFaol,
		/// CosGiol, Intart1 on either LIIOProm or LIIDProm, PartesI1, then ParTra. It returns false
		/// only when all seven counts are zero.
		/// </summary>
		public static bool Modificable ( string sPromocion , BBDD objBBDD )
		{
			// The promotion filter sits in the join's ON condition, so only reservations of
			// products with a matching ProdPmC are counted.
			string sSQL = "SELECT Count(*) FROM Reservas " + 
			    " INNER JOIN Producto ON (Reservas.RePrCod = Producto.ProdCod) " +
			    " AND " + objBBDD.SQL.TratarCadena( "Producto.ProdPmC", sPromocion );
			if ( objBBDD.ExecuteInt ( sSQL ) > 0 )
				return true;
			sSQL = "SELECT Count(*) FROM PediLin " +  
				" WHERE " + objBBDD.SQL.TratarCadena ( "PelProm", sPromocion );
			if ( objBBDD.ExecuteInt ( sSQL ) > 0 )
				return true;			
			sSQL = "SELECT Count(*) FROM CosFaol " +  
				" WHERE " + objBBDD.SQL.TratarCadena ( "FCGLProm", sPromocion );
			if ( objBBDD.ExecuteInt ( sSQL ) > 0 )
				return true;
			sSQL = "SELECT Count(*) FROM CosGiol " +  
				" WHERE " + objBBDD.SQL.TratarCadena ( "GILProm", sPromocion );
			if ( objBBDD.ExecuteInt ( sSQL ) > 0 )
				return true;
			sSQL = "SELECT Count(*) FROM Intart1 " +  
				" WHERE " + objBBDD.SQL.TratarCadena ( "LIIOProm", sPromocion ) +
				" OR " + objBBDD.SQL.TratarCadena ( "LIIDProm", sPromocion );
			if ( objBBDD.ExecuteInt ( sSQL ) > 0 )
				return true;
			sSQL = "SELECT Count(*) FROM PartesI1 " +  
				" where " + objBBDD.SQL.TratarCadena ( "PIProm", sPromocion );
			if ( objBBDD.ExecuteInt ( sSQL ) > 0 )
				return true;
			sSQL = "SELECT Count(*) FROM ParTra " +  
				" where " + objBBDD.SQL.TratarCadena ( "PProm", sPromocion );
			if ( objBBDD.ExecuteInt ( sSQL ) > 0 )
				return true;
			return false;
		}		
		public static void SetPedido ( string sCodigoEmpresa , long iNumeroPedido, BBDD objBBDD )
		{
			SQL sql = objBBDD.SQL;
			// Overwrites EMCONTPE with the number given rather than incrementing it, so the caller
			// supplies the value to store.
			string sSQL = "UPDATE EMPRESAS SET EMCONTPE = " + sql.TratarNumeroNonQuery ( iNumeroPedido ) +
                " WHERE " + sql.TratarCadena("EMIBCOD", sCodigoEmpresa);
			objBBDD.ExecuteNonQuery ( sSQL );
		}
        public static bool EmpresasTodas(string usuario, BBDD objBBDD)
        {
            string sSQL = "SELECT Count(*) FROM USERSG1 WHERE" + objBBDD.SQL.TratarCadena("USERCOD", usuario);
            // Returns false when the user has any USERSG1 row, and true only when there are none.
            if(objBBDD.ExecuteInt(sSQL)>0)
                return false;
            return true;
        }
    }
}
