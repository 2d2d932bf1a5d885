using System;
using System.Globalization;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.OracleClient;
using static Zalvovex.TiposDatos.GEnumerados;
using BrariTor;

namespace Zalvovex.BasesDatos
{
	/// <summary>
	/// Summary description for SQL.
	/// </summary>
	public class SQL
	{
		#region - miembros -

		/// <summary>
		/// Tipo de BD usada
		/// </summary>
		private TipoBD eTipoBD;

		#endregion

		#region - constructores -

		/// <summary>
		/// Constructor de la clase
		/// </summary>
		/// <param name="eTipoBD"></param>
		public SQL(TipoBD eTipoBD)
		{
			this.eTipoBD = eTipoBD;
		}

		#endregion

		#region - metodos publicos -

		/// <summary>
		/// Compara un campo caracter, en la SQl, con Nulo
		/// </summary>
		/// <param name="sNombreCampo">Argumento correspondiente a la variable 
		/// que será comparada con NULO</param>
		/// <returns>cadena en formato de SQL para la obtención de registros
		/// con un campo de tipo cacarter NULO</returns>
		public string NuloCaracter(string sNombreCampo)
		{
			return " (" + sNombreCampo + " IS NULL OR " + 
				sNombreCampo + " = ' ') ";
		}


		/// <summary>
		/// Compara un campo númerico, en la SQl, con Nulo
		/// </summary>
		/// <param ename="sNombreCampo">Nombre de la columna que será utilizada
		/// para la comparación</param>
		/// <returns>cadena en formato de SQL para la obtención de registros
		/// con una columna númerica</returns>
		public string NuloNumerico(string sNombreCampo)
		{
			return " (" + sNombreCampo + " IS NULL OR " + 
				sNombreCampo + " = 0) ";
		}


		/// <summary>
		/// Compara un campo de tipo fecha, decha-hora, en la SQl, con Nulo
		/// </summary>
		/// <param ename="sNombreCampo">Nombre de la columna que será utilizada
		/// para la comparación</param>
		/// <returns>cadena en formato de SQL para la obtención de registros
		/// con una columna folio</returns>
		public string NuloFecha(string sNombreCampo)
		{
			string sFechaNula = TratarFecha(null);
			return " (" + sNombreCampo + " IS NULL OR " + 
				sNombreCampo + " = " + sFechaNula + ") ";

		}


		/// <summary>
		/// Compara un campo caracter, en la SQl, con Nulo
		/// </summary>
		/// <param name="sNombreCampo">Argumento correspondiente a la variable 
		/// que será comparada con NULO</param>
		/// <returns>cadena en formato de SQL para la obtención de registros
		/// con un campo de tipo cacarter NULO</returns>
		public string NoNuloCaracter(string sNombreCampo)
		{
			return " (" + sNombreCampo + " IS NOT NULL AND " + 
				sNombreCampo + " <> ' ') ";
		}
		

		/// <summary>
		/// Compara un campo númerico, en la SQl, con Nulo
		/// </summary>
		/// <param ename="sNombreCampo">Nombre de la columna que será utilizada
		/// para la comparación</param>
		/// <returns>cadena en formato de SQL para la obtención de registros
		/// con una columna númerica</returns>
		public string NoNuloNumerico(string sNombreCampo)
		{
			return " (" + sNombreCampo + " IS NOT NULL AND " + 
				sNombreCampo + " <> 0) ";
		}

		/// <summary>
		/// Compara un campo caracter, en la SQl, con Nulo
		/// </summary>
		/// <param ename="sNombreCampo">Nombre de la columna que será utilizada
		/// para la comparación</param>
		/// <returns>cadena en formato de SQL para la obtención de registros
		/// con una columna númerica</returns>
		public string NoNuloFecha(string sNombreCampo)
		{
			string sFechaNula = TratarFecha(null);
			return " (" + sNombreCampo + " IS NOT NULL AND " + 
				sNombreCampo + " <> " + sFechaNula + ") ";
		}

		/// <summary>
		/// Devuielve un date nulo válido según el motor de bbdd
		/// en uso en ese momento 
		/// </summary>
		/// <returns>date acorde a ese motor</returns>
		public DateTime NuloFecha()
		{
			DateTime dtFechaDevolver;

			if (eTipoBD == TipoBD.SQLServer)
			{
				dtFechaDevolver = new DateTime(100, 1, 1);
			}
			else
			{
				dtFechaDevolver = new DateTime(1,1,1);
			}
			return dtFechaDevolver;

		}


		/// <summary>
		/// Devuielve el signo SQL de concatenacion valido según el motor de bbdd
		/// en uso en ese momento 
		/// </summary>
		/// <returns>string con el signo a usar</returns>
		public string SimboloConcat()
		{
			if (eTipoBD == TipoBD.SQLServer)
			{
				return " + ";
			}
			else
			{
				return " || ";
			}

		}	
		
		/// <summary>
		/// Retorna la cadena concatenada en mayúscula, según el motor de base de datos
		/// en uso en ese momento
		/// </summary>
		/// <param name="objCadena"></param>
		/// <returns></returns>
		public string Mayusculas(string nombreCampo)
		{
			string resultado;
			if (eTipoBD == TipoBD.SQLServer)
			{
				resultado = " UCASE(" + nombreCampo + ") ";				 
			}
			else
			{
				resultado = " UPPER(" + nombreCampo + ") ";
			}

			return resultado;
		}

		/// <summary>
		/// Este método redondea el número sNumero según el número de decimales 
		/// enviado en el parámetro iNumeroDecimales
		/// </summary>
		/// <param ename="sNombreCampo">Nombre del campo a redondear</param>
		/// <param ename="iNumeroDecimales">Número de decimales</param>
		/// <returns>Cadena en formato SQL para realizar un redondeo</returns>
		public string Redondear(string sNombreCampo, int iNumeroDecimales)
		{
			string resultado;
			if (eTipoBD == TipoBD.SQLServer)
			{
				string multiploPotencia = "1";
				int contador;
				for (contador = 0; contador < iNumeroDecimales; contador++)
				{
					multiploPotencia += "0";
				}
				resultado = " INT(" + sNombreCampo + "* " + multiploPotencia + " + 0.5) / " + multiploPotencia + " ";

			}
			else
			{
				resultado = " ROUND(" + sNombreCampo + "," + 
					Convert.ToString(iNumeroDecimales) + ") ";
			}

			return resultado;
		}	

		/// <summary>
		/// Transforma un número en código SQL para ser insertado en un Query.
		/// </summary>
		/// <param name="objObjectNumero">Valor númerico</param>
		/// <returns>valor numérico en código SQL</returns>
		public string TratarNumeroNonQuery(object objObjectNumero)
		{
			string sNumeroEmpaquetado = string.Empty;

			if (objObjectNumero == null || objObjectNumero == System.DBNull.Value)
				sNumeroEmpaquetado = "'0'";

			else if (Convert.ToString(objObjectNumero).Trim() == "")
				sNumeroEmpaquetado = "'0'";

			else
				sNumeroEmpaquetado = "'" + Convert.ToString(objObjectNumero).Replace("'", "''") + "'";

			return sNumeroEmpaquetado;
		}

		/// <summary>
		/// Transforma un número en código SQL.
		/// </summary>
		/// <param ename="sCampo">Columna a comparar</param>
		/// <param name="objObjectNumero">Valor númerico</param>
		/// <returns>valor numérico en código SQL</returns>
		public string TratarNumero(string sCampo, object objObjectNumero)
		{
			string sNumeroEmpaquetado = string.Empty;

			if (objObjectNumero == null || objObjectNumero == System.DBNull.Value)
				sNumeroEmpaquetado = " (" + sCampo + " = 0 OR " + sCampo + " IS NULL) ";

			else if (Convert.ToString(objObjectNumero).Trim().Equals(""))
				sNumeroEmpaquetado = " (" + sCampo + " = 0 OR " + sCampo + " IS NULL) ";

			else
				sNumeroEmpaquetado = " " + sCampo + " = " + ValidarNumero(objObjectNumero) + " ";

			return sNumeroEmpaquetado;
		}

		/// <summary>
		/// Transforma un número en código SQL.
		/// </summary>
		/// <param ename="sCampo">Columna a comparar</param>
		/// <param name="objObjectNumero">Valor númerico</param>
		/// <returns>valor numérico en código SQL</returns>
		public string TratarNumero(object objObjectNumero)
		{
			string sNumeroEmpaquetado = string.Empty;

			if (objObjectNumero == null || objObjectNumero == System.DBNull.Value)
				sNumeroEmpaquetado = " 0 ";

			else if (Convert.ToString(objObjectNumero).Trim().Equals(""))
				sNumeroEmpaquetado = " 0 ";

			else
				sNumeroEmpaquetado = ValidarNumero(objObjectNumero);

			return sNumeroEmpaquetado;
		}	

		/// <summary>
		/// Devuelve el valor como cadena comprobando que tiene formato numérico, escrita como SQL
		/// lee un número sin comillas (punto decimal, sin separador de miles)
		/// </summary>
		/// <param name="objObjectNumero">Valor númerico</param>
		/// <returns>valor numérico como cadena</returns>
		private static string ValidarNumero(object objObjectNumero)
		{
			string sNumero = Convert.ToString(objObjectNumero, CultureInfo.InvariantCulture);
			double dNumero;
			// Numbers, and text already written with a point decimal, go as they are; text in the
			// user's culture (comma decimal, point thousands) is written with a point.
			if (double.TryParse(sNumero, NumberStyles.Float, CultureInfo.InvariantCulture, out dNumero))
				return sNumero;
			if (double.TryParse(sNumero, NumberStyles.Any, CultureInfo.CurrentCulture, out dNumero))
				return dNumero.ToString(CultureInfo.InvariantCulture);
			if (!double.TryParse(sNumero, NumberStyles.Any, CultureInfo.InvariantCulture, out dNumero))
				throw new ArgumentException("El objeto no tiene formato numérico válido");
			return sNumero;
		}

		/// <summary>
		/// transforma un dato de tipo string en un codigo sql para compararlo
		/// con su columna respectiva.
		/// </summary>
		/// <param name="sCampo">columna a comparar</param>
		/// <param name="sCadena">cadena con el valor a comparar con la columna</param>
		/// <returns>cadena en formato sql para comparar un valor a una columna</returns>
		public string TratarCadena(string sCampo, string sCadena)
		{
			if (sCadena == null || sCadena.Trim().Equals(""))
				return " (" + sCampo + " = ' ' OR " + sCampo + " IS NULL) ";

			else
				return " " + sCampo + " = '" + ModificarCadena(sCadena) + "' ";
		}


		/// <summary>
		/// transforma un dato de tipo string en un codigo sql para compararlo
		/// con su columna respectiva.
		/// </summary>
		/// <param ename="sCampo">columa a comparar</param>
		/// <param name="sCadena">cadena con el valor a comparar con la columna</param>
		/// <param name="iMax"></param>
		/// <returns>Cadena en formato Sql para comparar un valor a una columna</returns>
		public string TratarCadena(string sCampo, string sCadena, int iMax)
		{
			string sCadenaTratar;
			if (sCadena == null || sCadena.Trim().Equals(""))
				return " (" + sCampo + " = ' ' OR " + sCampo + " IS NULL) ";

			sCadena = ModificarCadena(sCadena);

			if (sCadena.Length > iMax)
			{
				sCadenaTratar = sCadena.Substring(0, iMax);
				if ((sCadenaTratar.Length - sCadenaTratar.TrimEnd('\'').Length) % 2 == 1)
					sCadenaTratar = sCadenaTratar.Substring(0,sCadenaTratar.Length - 1);
			}
			else
				sCadenaTratar = sCadena;


			
			return " " + sCampo + " = '" +sCadenaTratar + "' ";

		}		
		/// <summary>
		/// transforma un dato de tipo string en un codigo sql para compararlo
		/// con su columna respectiva.
		/// </summary>
		/// <param name="sCampo">columa a comparar</param>
		/// <param name="sCadena">cadena con el valor a comparar con la columna</param>
		/// <returns>cadena en formato sql para comparar un valor a una columna</returns>
		public string TratarCadena(string sCampo, object objObjectCadena)
		{
			if (objObjectCadena == null || objObjectCadena == System.DBNull.Value || Convert.ToString(objObjectCadena).Trim().Equals(""))
				return " (" + sCampo + " = ' ' OR " + sCampo + " IS NULL) ";

			else
				return " " + sCampo + " = '" + ModificarCadena(Convert.ToString(objObjectCadena)) + "' ";
		}

		/// <summary>
		/// Método para convertir una cadena a su correspondiente cadena SQL
		/// </summary>
		/// <param name="sCadena">cadena a convertir a formato SQL</param>
		/// <returns>cadena en formato SQL</returns>
		public string TratarCadena(string sCadena)
		{
			if (sCadena == null || sCadena.Trim().Equals(""))
				return " ' ' ";

			return " '" + ModificarCadena(sCadena) + "' ";
		}
		
		
		/// <summary>
		/// Método para convertir un objeto a su correspondiente cadena SQL
		/// </summary>
		/// <param name="sCadena">cadena a convertir a formato SQL</param>
		/// <returns>cadena en formato SQL</returns>
		public string TratarCadena(object objObjectCadena)
		{
			if (objObjectCadena == null || objObjectCadena == System.DBNull.Value || Convert.ToString(objObjectCadena).Trim().Equals(""))
				return " ' ' ";

			return " '" + ModificarCadena(Convert.ToString(objObjectCadena)) + "' ";
		}
		/// <summary>
		/// Método para convertir una cadena a su correspondiente cadena SQL
		/// </summary>
		/// <param name="sCadena">cadena a convertir a formato SQL</param>
		/// <returns>cadena en formato SQL</returns>
		public string TratarCadena(string sCadena, int iMax)
		{
			if (sCadena == null || sCadena.Trim().Equals(""))
				return " ' ' ";

			sCadena = ModificarCadena(sCadena);
			string sCadenaTratar;
			if (sCadena.Length > iMax)
			{

				sCadenaTratar = sCadena.Substring(0, iMax);
				if ((sCadenaTratar.Length - sCadenaTratar.TrimEnd('\'').Length) % 2 == 1)
					sCadenaTratar = sCadenaTratar.Substring(0,sCadenaTratar.Length - 1);
			}
			else
				sCadenaTratar = sCadena;




			return " '" + sCadenaTratar + "' ";

		}
		/// <summary>
		/// transforma un dato de tipo string en un codigo sql para compararlo
		/// con su columna respectiva.
		/// </summary>
		/// <param ename="sCampo">columa a comparar</param>
		/// <param name="sCadena">cadena con el valor a comparar con la columna</param>
		/// <param name="iMax"></param>
		/// <returns>Cadena en formato Sql para comparar un valor a una columna</returns>
		public string TratarCadena(string sCampo, object objObjectCadena, int iMax)
		{
			string sCadenaTratar;
			if (objObjectCadena == null || objObjectCadena == System.DBNull.Value || Convert.ToString(objObjectCadena).Trim().Equals(""))
				return " (" + sCampo + " = ' ' OR " + sCampo + " IS NULL) ";

			string sCadena = ModificarCadena(Convert.ToString(objObjectCadena));

			if (sCadena.Length > iMax)
			{
				sCadenaTratar = sCadena.Substring(0, iMax);
				if ((sCadenaTratar.Length - sCadenaTratar.TrimEnd('\'').Length) % 2 == 1)
					sCadenaTratar = sCadenaTratar.Substring(0,sCadenaTratar.Length - 1);
			}
			else
				sCadenaTratar = sCadena;


			return " " + sCampo + " = '" +sCadenaTratar + "' ";

		}		
		
		/// <summary>
		/// Método para convertir una cadena a su correspondiente cadena SQL
		/// </summary>
		/// <param name="sCadena">cadena a convertir a formato SQL</param>
		/// <returns>cadena en formato SQL</returns>
		public string TratarCadena(object objObjectCadena, int iMax)
		{
			if (objObjectCadena == null || objObjectCadena == System.DBNull.Value || Convert.ToString(objObjectCadena).Trim().Equals(""))
				return " ' ' ";
			string sCadena = ModificarCadena(Convert.ToString(objObjectCadena));
			string sCadenaTratar;
			if (sCadena.Length > iMax)
			{

					sCadenaTratar = sCadena.Substring(0, iMax);
				if (sCadenaTratar.EndsWith("''"))
					sCadenaTratar = sCadenaTratar.Substring(0,sCadenaTratar.Length - 2);
				if ((sCadenaTratar.Length - sCadenaTratar.TrimEnd('\'').Length) % 2 == 1)
					sCadenaTratar = sCadenaTratar.Substring(0,sCadenaTratar.Length - 1);
			}
			else
				sCadenaTratar = sCadena;




			return " '" + sCadenaTratar + "' ";

		}		
		
		
		/// <summary>
		/// Dada una cadena de un Query que contenga comillas simples, las sustituye
		/// por doble comilla simples para poder ser tratada en el query
		/// </summary>
		/// <param name="sQuery"></param>
		/// <returns></returns>
		public string TratarCadenaInsercionQuery(string sQuery)
		{
			string sCadenaTratada = sQuery.Replace("'", "''");
			return "'" + sCadenaTratada + "'";
		}
		
		
		/// <summary>
		/// Dada una cadena del Query, elimina la última comillas simple y la inicial
		/// lo necesario para obtner la cadena original dada a la BBDD
		/// </summary>
		/// <param name="sQuery"></param>
		/// <returns></returns>
		public string TratarCadenaRecuperacionQuery(string sQuery)
		{
			string sCadenaRetorno = sQuery;
			if (sCadenaRetorno.StartsWith("'"))
			{
				sCadenaRetorno = sQuery.Remove(0,1);
				sCadenaRetorno = sCadenaRetorno.Substring(0,sCadenaRetorno.Length - 1);
			}
			sCadenaRetorno = sCadenaRetorno.Replace("''", "'");
			return sCadenaRetorno;
		}

		/// <summary>
		/// Arregla la cadena eliminando las comillas simples ya tratadas y 
		/// agregandole de nuevo para almacenarla en la base de datos
		/// </summary>
		/// <param name="sCadena">cadena tratada por el getString de la BBDD</param>
		/// <returns>cadena cruda para tratar en el formato SQL</returns>
		private static string ModificarCadena(string sCadena)
		{
			sCadena = sCadena.Replace("''", "'");
			sCadena = sCadena.Replace("'", "''");
			sCadena = sCadena.Replace("À", "");
			sCadena = sCadena.Replace("\0", "");
			sCadena = sCadena.Replace("Ð", "");
			sCadena = sCadena.Trim();
			return sCadena;
		}


		/// <summary>
		/// Transforma un objeto fecha en la cadena SQL para comparar con 
		/// una columan determinada. Si el objeto en null o nullDatetime, compara
		/// con la fecha de null valida según el motor de bbdd en uso. Si en 
		/// motor es Oracle, devuelve la cadena TO_DATE('DD/MM/YYYY') y si es 
		/// SQLSever DateValue()
		/// </summary>
		/// <param name="sCampo">columa a comparar</param>
		/// <param name="objObjectFecha">Valor de fecha; puede ser null o nullDatetimeBBDD</param>
		/// <returns>cadena SQL de comparación</returns>
		public string TratarFecha(string sCampo, object objObjectFecha)
		{
			if (objObjectFecha == null || objObjectFecha == System.DBNull.Value)
				if (eTipoBD == TipoBD.SQLServer)
					return " (" + sCampo + " = DateValue('01/01/0100') OR " + sCampo + " IS NULL) ";

				else
					return " (" + sCampo + " = TO_DATE('01/01/0001','DD/MM/YYYY') OR " + sCampo + " IS NULL) ";
			else
				if (eTipoBD == TipoBD.SQLServer)
					return " " + sCampo + " = CSTR(DateValue('" + Convert.ToDateTime(objObjectFecha).ToString("dd/MM/yyyy") + "')) + ' " + Convert.ToDateTime(objObjectFecha).ToString("HH:mm:ss") + "' ";

				else 
					if (eTipoBD == TipoBD.Odbc)
						return " " + sCampo + " = '" + Convert.ToDateTime(objObjectFecha).ToString("yyyyMMdd HH:mm:ss") + "' ";

					else
						return " " + sCampo + " = TO_DATE('" + General.ConvertToStringFechaHora(Convert.ToDateTime(objObjectFecha)) + "','DD/MM/YYYY HH24:MI:SS') ";
		}

		/// <summary>
		/// Transforma un objeto fecha Hora en la cadena SQL acorde al 
		/// motor de BBDD usado
		/// </summary>
		/// <param name="objFechaHora"></param>
		/// <returns></returns>
		public string TratarFechaHora(object objFechaHora)
		{
			string sFResultado = string.Empty;
			string sMensajeError = "El objeto no tiene formato de Fecha-Hora válido";
			// si el objeto es una fecha
			if (objFechaHora is DateTime)
			{
				DateTime dtFechaHora = Convert.ToDateTime(objFechaHora);
				// según la BBDD usada
				if (eTipoBD == TipoBD.SQLServer)
				{
					// si el valor de la fecha es "especial"
					if ( dtFechaHora.Equals(DateTime.Parse("01/01/0100 00:00")) 
						|| objFechaHora == null 
						|| objFechaHora == System.DBNull.Value)
					{
						// fecha "especial" para SQLServer
						sFResultado = " DateValue('01/01/0100 nn:ss') ";
					}
					else
					{
						sFResultado = " DateValue('" + Convert.ToString(dtFechaHora).Trim() + "') ";
					}

				}
					// en caso de que no sea SQLServer, asumo que será Oracle
				else
				{
					if ( dtFechaHora.Equals(DateTime.Parse("01/01/0001 00:00")) 
						|| objFechaHora == null 
						|| objFechaHora == System.DBNull.Value)
					{
						sFResultado = " TO_DATE('01/01/0001','DD/MM/YYYY:HH24:MI:SS') ";
					}
					else
					{
						sFResultado = " TO_DATE('" + General.ConvertToStringFechaHora(dtFechaHora) + "','DD/MM/YYYY:HH24:MI:SS') ";
					}
				}
			}
			else
			{
				// en caso de no ser una fecha devuelvo una excepción
				throw new ArgumentException(sMensajeError);
			}
			return sFResultado;
		}

		/// <summary>
		/// Transforma un objeto fecha en la cadena SQL para comparar con 
		/// una columan determinada. Si el objeto en null o nullDatetime, compara
		/// con la fecha de null valida según el motor de bbdd en uso. Si en 
		/// motor es Oracle, devuelve la cadena TO_DATE('DD/MM/YYYY') y si es 
		/// SQLSever DateValue()
		/// </summary>
		/// <param name="objObjectFecha">Valor de fecha; puede ser null o nullDatetimeBBDD</param>
		/// <returns>cadena SQL de comparación</returns>
		public string TratarFecha(object objObjectFecha)
		{
			if (objObjectFecha == null || objObjectFecha == System.DBNull.Value)
				if (eTipoBD == TipoBD.SQLServer)
					return " DateValue('01/01/0100') ";
				else
					if (eTipoBD == TipoBD.Odbc)
						return " NULL ";
					else
						return " TO_DATE('01/01/0001','DD/MM/YYYY') ";
			else
				if (eTipoBD == TipoBD.SQLServer)
					return " CSTR(DateValue('" + Convert.ToDateTime(objObjectFecha).ToString("dd/MM/yyyy") + "')) + ' " + Convert.ToDateTime(objObjectFecha).ToString("HH:mm:ss") + "' ";
				else
					if (eTipoBD == TipoBD.Odbc)
						return " '" + Convert.ToDateTime(objObjectFecha).ToString("yyyyMMdd HH:mm:ss") + "' ";
					else 
						return " TO_DATE('" + General.ConvertToStringFechaHora(Convert.ToDateTime(objObjectFecha)) + "','DD/MM/YYYY HH24:MI:SS') ";
		}

		/// <summary>
		/// Tratar fecha en formado DD/MM/YY de acuerdo con el motor de bbdd.
		/// </summary>
		/// <param name="sCampo">Campo de la base de datos</param>
		/// <param name="objObjectFecha">Fecha a tratar</param>
		/// <returns>Cadena Sql de la fecha</returns>
		public string TratarFecha2(string sCampo, object objObjectFecha)
		{
			if (eTipoBD == TipoBD.SQLServer)
				if (objObjectFecha == null || objObjectFecha == System.DBNull.Value)
					return " (" + sCampo + " = DateValue('01/01/0100') OR " + sCampo + " IS NULL) ";
				else
					return " " + sCampo + " = DateValue('" + Convert.ToDateTime(objObjectFecha).ToString("dd/MM/yy") + "') ";

			else
				if (objObjectFecha == null || objObjectFecha == System.DBNull.Value)
					return " (" + sCampo + " = TO_DATE('01/01/0001','DD/MM/YYYY') OR " + sCampo + " IS NULL) ";
				else
					return " " + sCampo + " = TO_DATE('" + General.ConvertToStringFecha(Convert.ToDateTime(objObjectFecha)) + "','DD/MM/YY') ";

		}


		/// <summary>
		/// Tratar fecha en formado DD/MM/YY de acuerdo con el motor de bbdd.
		/// </summary>
		/// <param name="sCampo">Campo de la base de datos</param>
		/// <param name="objObjectFecha">Fecha a tratar</param>
		/// <returns>Cadena Sql de la fecha</returns>
		public string TratarFecha2(object objObjectFecha)
		{
			if (eTipoBD == TipoBD.SQLServer)
				if (objObjectFecha == null || objObjectFecha == System.DBNull.Value)
					return " DateValue('01/01/0100') ";
				else
					return " DateValue('" + Convert.ToDateTime(objObjectFecha).ToString("dd/MM/yy") + "') ";

			else
				if (objObjectFecha == null || objObjectFecha == System.DBNull.Value)
					return " TO_DATE('01/01/0001','DD/MM/YYYY') ";
				else
					return " TO_DATE('" + General.ConvertToStringFecha(Convert.ToDateTime(objObjectFecha)) + "','DD/MM/YY') ";

		}

		/// <summary>
		/// Convierte un campo númerico a caracter para la comparacion con otros campos de la misma
		/// naturaleza.
		/// </summary>
		/// <param name="sCampo">Campo númerico</param>
		/// <returns>Cadena Sql del campo convertido</returns>
		public string ToChar(string sCampo)
		{
			if (eTipoBD == TipoBD.SQLServer)
				return " CSTR(" + sCampo + ") ";
			else
				return " TO_CHAR(" + sCampo + ") ";
		}

		/// <summary>
		/// Escoge un número de carácteres por la izquierda de una cadena.
		/// </summary>
		/// <param name="sCampo">Campo de la tabla que se le requiere obtener los caracteres</param>
		/// <param name="iNum">Número de caracteres a obtener</param>
		/// <returns></returns>
		public string LeftString(string sCampo, int iNum)
		{
			if (eTipoBD == TipoBD.SQLServer)
				return " LEFT(" + sCampo + "," + Convert.ToString(iNum) + ") ";
			else
				return " LPAD(" + sCampo + ", " + Convert.ToString(iNum) + ") ";
		}

		/// <summary>
		/// Escoge un número de carácteres por la izquierda de una cadena. El número
		/// de cáracteres se pasa por un campo del query, una función o una expresión númerica.
		/// </summary>
		/// <param name="sCampo">Campo de la tabla que se le requiere obtener los caracteres</param>
		/// <param name="sExpresion">Campo de tipo numérico, variable o alguna instrucción numérica
		/// que contenga el número de caracteres a obtener</param>
		/// <returns></returns>
		public string LeftString(string sCampo, string sExpresion)
		{
			if (eTipoBD == TipoBD.SQLServer)
				return " LEFT(" + sCampo + "," + sExpresion + ") ";
			else
				return " LPAD(" + sCampo + ", " + sExpresion + ") ";
		}
	

		/// <summary>
		/// Escoge un número de carácteres por la derecha de una cadena.
		/// </summary>
		/// <param name="sCampo">Campo de la tabla que se le requiere obtener los caracteres</param>
		/// <param name="iNum">Número de caracteres a obtener</param>
		/// <returns></returns>
		public string RightString(string sCampo, int iNum)
		{
			if (eTipoBD == TipoBD.SQLServer)
				return " RIGHT(" + sCampo + "," + Convert.ToString(iNum) + ") ";
			else
				return " RPAD(" + sCampo + ", " + Convert.ToString(iNum) + ") ";
		}

		/// <summary>
		/// Escoge un número de carácteres por la derecha de una cadena. El número
		/// de cáracteres se pasa por un campo del query, una función o una expresión númerica.
		/// </summary>
		/// <param name="sCampo">Campo de la tabla que se le requiere obtener los caracteres</param>
		/// <param name="sExpresion">Campo de tipo numérico, variable o alguna instrucción numérica
		/// que contenga el número de caracteres a obtener</param>
		/// <returns></returns>
		public string RightString(string sCampo, string sExpresion)
		{
			if (eTipoBD == TipoBD.SQLServer)
				return " RIGHT(" + sCampo + "," + sExpresion + ") ";
			else
				return " RPAD(" + sCampo + ", " + sExpresion + ") ";
		}

		/// <summary>
		/// Obtiene una cadena desde una posición en un campo tipo cadena,
		/// desde la posición inicial menos uno hasta una posición que se indica.
		/// </summary>
		/// <param name="sCampo">Campo de la tabla a obtener</param>
		/// <param name="iPosIni">Posición inicial</param>
		/// <param name="iNumCaracteres">Número de carácteres a obtener</param>
		/// <returns></returns>
		public string SubString(string sCampo, int iPosIni, int iNumCaracteres)
		{
			if (eTipoBD == TipoBD.SQLServer)
				return " MID(" + sCampo + "," + iPosIni + "," + iNumCaracteres + ") ";
			else
				return " SUBSTR(" + sCampo + "," + iPosIni + "," + iNumCaracteres + ") ";
		}


		/// <summary>
		/// Obtiene una cadena desde una posición en un campo tipo cadena,
		/// desde la posición inicial menos uno hasta el final de la cadena
		/// </summary>
		/// <param name="sCampo">Campo de la tabla a obtener</param>
		/// <param name="iPosIni">Posición inicial menos uno</param>
		/// <returns></returns>
		public string SubString(string sCampo, int iPosIni)
		{
			if (eTipoBD == TipoBD.SQLServer)
				return " MID(" + sCampo + "," + iPosIni + ") ";
			else
				return " SUBSTR(" + sCampo + "," + iPosIni + ") ";
		}


		/// <summary>
		/// Devuelve el valor que se le pasa, tratándolo con un TO_CHAR en SQL
		/// para evitar un error de SQL que no puede procesar un campo decimal
		/// como parámetro en la función SUM, cuando se ejecuta con .NET
		/// </summary>
		/// <param name="sCampo">el campo que se va a tratar</param>
		/// <returns></returns>
		public string BugDecimal(string sCampo)
		{
			if (eTipoBD == TipoBD.SQLServer)
				return sCampo;
			else
				return " TO_CHAR(" + sCampo + ") ";
		}

		/// <summary>
		/// Devuelve la longitud de una campo tipo string
		/// </summary>
		/// <param name="sCampo">Nombre de un campo del QUERY tipo string cuya
		/// longitud se requiere.</param>		
		/// <returns></returns>
		public string Lenght(string sCampo)
		{
			if (eTipoBD == TipoBD.SQLServer)
				return " LEN(" + sCampo + ") ";
			else
				return " LENGTH(TRIM(" + sCampo + ")) ";
		}



		/// <summary>
		/// Devuelve una sentencia válida para SQL que convierte un campo nulo
		/// en un valor especificado por el parámetro
		/// </summary>
		/// <param name="sCampo">Campo en SQL</param>
		/// <param name="sValorConversion">Valor al se que se convertirá el valor nulo</param>
		/// <param name="sValorDefecto">valor que se devolve cuando el campo es distinto de nulo</param>
		/// <returns></returns>
		public string ConvertirNuloA(string sCampo, string sValorConversion, string sValorDefecto)
		{
			// si es SQLServer
			if (eTipoBD == TipoBD.SQLServer)
				return " IIF(ISNULL(" + sCampo + "), '" + sValorConversion + "'," + sValorDefecto + ")";

			else
				// si no lo és, es Oracle: devuelvo la sentencia
				return " NVL(" + sCampo + ", '" + sValorConversion + "') ";

		}

	
		/// <summary>
		/// Devuelve una sentencia válida para SQL que convierte un campo nulo
		/// en un valor especificado por el parámetro. El valos de retorno es el mismo
		/// campo pasado como parámetro.
		/// </summary>
		/// <param name="sCampo">Campo en SQL</param>
		/// <param name="sValorConversion">Valor al se que se convertirá el valor nulo</param>
		/// <returns></returns>
		public string ConvertirNuloA(string sCampo, string sValorConversion)
		{
			return ConvertirNuloA(sCampo, sValorConversion, sCampo);

		}

		/// <summary>
		/// Devuelve una sentencia válida para SQL que convierte un campo nulo
		/// en un valor especificado por el parámetro
		/// </summary>
		/// <param name="sCampo">Campo en SQL</param>
		/// <param name="sValorConversion">Valor al se que se convertirá el valor nulo</param>
		/// <param name="sValorDefecto">valor que se devolve cuando el campo es distinto de nulo</param>
		/// <returns></returns>
		public string ConvertirNuloA(string sCampo, long iValorConversion, string sValorDefecto)
		{
			// si es SQLServer
			if (eTipoBD == TipoBD.SQLServer)
				return " IIF(ISNULL(" + sCampo + "), " + Convert.ToString(iValorConversion) + ","+sValorDefecto+")";

			else
				// si no lo és, es Oracle: devuelvo la sentencia
				return " NVL(" + sCampo + ", " + Convert.ToString(iValorConversion) + ") ";

		}

		/// <summary>
		/// Devuelve una sentencia válida para SQL que convierte un campo nulo
		/// en un valor especificado por el parámetro. El valos de retorno es el mismo
		/// campo pasado como parámetro.
		/// </summary>
		/// <param name="sCampo">Campo en SQL</param>
		/// <param name="sValorConversion">Valor al se que se convertirá el valor nulo</param>
		/// <returns></returns>
		public string ConvertirNuloA(string sCampo, long iValorConversion)
		{
			return ConvertirNuloA(sCampo, iValorConversion, sCampo);

		}


		/// <summary>
		/// Devuelve una sentencia SQL válida que ejecutará un IIF según
		/// la condición pasada como parámetro.
		/// </summary>
		/// <param name="sCondicion">Condición del IIf</param>
		/// <param name="sValor1">Valor de retorno si se cumple la condición</param>
		/// <param name="sValor2">Valor de retorno si no se cumple la condición</param>
		/// <returns></returns>
		public string IIf(string sCondicion, string sValor1, string sValor2)
		{
			if (eTipoBD == TipoBD.SQLServer)
				return " IIF (" + sCondicion + ", " + sValor1 + ", " + sValor2 + ") ";
			else
				return " (CASE WHEN " + sCondicion + " THEN " + sValor1 + " ELSE " + sValor2 + " END) ";

		}

		#endregion


	}
}
