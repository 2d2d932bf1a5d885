/*
 * Creates, indexes, drops, seeds and clears Net13ArbolInformes, a tree of folder and report nodes
 * keyed by (Codigo, Dominio), whose parent key (CodigoPadre, DominioPadre) points back into the
 * same table. Construir picks the CREATE TABLE text by database dialect, Construir1 indexes the
 * parent columns, and Destruir drops the table only when it exists.
 * InsertarNodosInformesOrathorPorDefecto seeds the Orathor domain through InsertarNodoCarpeta and
 * InsertarNodoInforme, which give each new node the domain's MAX(Codigo)+1. Its hard-coded parent
 * numbers therefore depend on call order and on the domain starting empty, which
 * BorrarArbolInformesOrathor can provide. TraspasoInformesUsuarioInicial builds an Otros-domain
 * folder with code 1 and places the Otros reports listed in Net13Informes under it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using GarlaVan;
using VelvoRia.LogicaNegocio;
using BrariTor;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Holds only static methods, each taking the open database object, so there is no state shared
	/// between calls.
	/// </summary>
	public class Net13ArbolInformes
	{
		/// <summary>
		/// Runs at most one CREATE TABLE: when none of the dialect checks matches, nothing is
		/// executed and no error is raised. The self-referencing foreign key means a non-null
		/// parent pair must name an existing node. Visible defaults to 1.
		/// </summary>
		public static void Construir(BasesDatos.BBDD objBBDD) 
		{
			string sql;
			if (objBBDD.IsAccess())
			{
				sql = "CREATE TABLE Net13ArbolInformes (Codigo INTEGER,Dominio VARCHAR(50),CodigoPadre INTEGER,DominioPadre VARCHAR(50),Descripcion VARCHAR(255)," +
						"TipoNodo VARCHAR(50),CodInforme INTEGER,Visible INTEGER DEFAULT 1," +
						"CONSTRAINT PKNet13ArbolInformes PRIMARY KEY (Codigo,Dominio),CONSTRAINT FKNet13ArbolInformes FOREIGN KEY (CodigoPadre,DominioPadre) REFERENCES Net13ArbolInformes(Codigo,Dominio))";
				objBBDD.ExecuteNonQuery(sql);
			}
			else if (objBBDD.IsOracle()  || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB() )
			{
				// Unlike the INTEGER/INT columns of the other dialects, NUMBER(5) caps Codigo at
				// 99999 and NUMBER(4) caps CodInforme at 9999 on Oracle.
				sql = "CREATE TABLE Net13ArbolInformes (Codigo NUMBER(5),Dominio VARCHAR2(50),CodigoPadre NUMBER(5),DominioPadre VARCHAR2(50),Descripcion VARCHAR2(255)," +
						"TipoNodo VARCHAR2(50),CodInforme NUMBER(4),Visible NUMBER(1) DEFAULT 1," +
						"CONSTRAINT PKNet13ArbolInformes PRIMARY KEY (Codigo,Dominio),CONSTRAINT FKNet13ArbolInformes FOREIGN KEY (CodigoPadre,DominioPadre) REFERENCES Net13ArbolInformes(Codigo,Dominio))";
				objBBDD.ExecuteNonQuery(sql);
			}
			else if (objBBDD.IsSqlServer())
			{
				sql = "CREATE TABLE Net13ArbolInformes (Codigo INT,Dominio VARCHAR(50),CodigoPadre INT,DominioPadre VARCHAR(50),Descripcion VARCHAR(255)," +
						"TipoNodo VARCHAR(50),CodInforme INT,Visible INT DEFAULT 1," +
						"CONSTRAINT PKNet13ArbolInformes PRIMARY KEY (Codigo,Dominio),CONSTRAINT FKNet13ArbolInformes FOREIGN KEY (CodigoPadre,DominioPadre) REFERENCES Net13ArbolInformes(Codigo,Dominio))";
				objBBDD.ExecuteNonQuery(sql);
			}
		}
		/// <summary>
		/// Adds an index on the parent key columns, which children lookups filter on; the table
		/// must already exist. Any failure is logged and then rethrown to the caller.
		/// </summary>
		public static void Construir1(BasesDatos.BBDD objBBDD)
		{
			try 
			{
				string[] sql = {"CREATE INDEX NET13ARBOLINFORMES_INDEX ON NET13ARBOLINFORMES (CODIGOPADRE,DOMINIOPADRE)"};
				// Statements run in array order, and the first one that throws skips the rest.
				foreach (string s in sql)
				{
					objBBDD.ExecuteNonQuery(s);
				}
			}
			catch (Exception e)
			{ 
				Log.LogException(e, "Error al modificar la tabla NET13INFORMES");
				throw e;
			}
		}

		/// <summary>
		/// When the table is absent, it only logs a message instead of issuing a DROP that would
		/// fail.
		/// </summary>
		public static void Destruir(BasesDatos.BBDD objBBDD)
		{
			
			string Tabla = "Net13ArbolInformes";
			if (objBBDD.ExisteTabla(Tabla))
			{
				objBBDD.ExecuteNonQuery("DROP TABLE " + Tabla);
				Log.LogFormateado("Tabla " + Tabla + " eliminada");
			}
			else
			{
				Log.LogFormateado("La tabla " + Tabla + " no se eliminó porque no existe actualemente en Base de Datos");
			}
		}

		/// <summary>
		/// The parent numbers assume the root gets code 1 and each later folder the next code in
		/// call order. Seguridad is second and gets 2, so Logs, Roles and Usuarios hang from 2.
		/// Cartera is 7, Cartera Pagos 8, Procesos 9, Pagarés 10, Cartera Cobros 11, Promotora 12,
		/// Reservas 13, Flujo de Caja 14, CRM 15, Presupuestos de Obra 16 and Gestión Comercial 17.
		/// Running it on a non-empty Orathor domain shifts every code and breaks these links.
		/// </summary>
		public static void InsertarNodosInformesOrathorPorDefecto(BasesDatos.BBDD objBBDD)
		{
            // Nodos Carpetas
			InsertarNodoCarpeta(0,Enumerados.DominioInformeBIR.Orathor,"Orathor",objBBDD);
			InsertarNodoCarpeta(1,Enumerados.DominioInformeBIR.Orathor,"Seguridad",objBBDD);
			InsertarNodoCarpeta(1,Enumerados.DominioInformeBIR.Orathor,"Comunes",objBBDD);
			InsertarNodoCarpeta(1,Enumerados.DominioInformeBIR.Orathor,"Terceros",objBBDD);
			InsertarNodoCarpeta(1,Enumerados.DominioInformeBIR.Orathor,"Contabilidad",objBBDD);
			InsertarNodoCarpeta(1,Enumerados.DominioInformeBIR.Orathor,"Imputación Costos",objBBDD);
			InsertarNodoCarpeta(1,Enumerados.DominioInformeBIR.Orathor,"Cartera",objBBDD);
			// Folders that reference a folder code must come after that folder, since the code
			// only exists once its row is inserted.
			InsertarNodoCarpeta(7,Enumerados.DominioInformeBIR.Orathor,"Cartera Pagos",objBBDD);
			InsertarNodoCarpeta(8,Enumerados.DominioInformeBIR.Orathor,"Procesos",objBBDD);
			InsertarNodoCarpeta(9,Enumerados.DominioInformeBIR.Orathor,"Pagarés",objBBDD);
			InsertarNodoCarpeta(7,Enumerados.DominioInformeBIR.Orathor,"Cartera Cobros",objBBDD);
			InsertarNodoCarpeta(1,Enumerados.DominioInformeBIR.Orathor,"Promotora",objBBDD);
			InsertarNodoCarpeta(12,Enumerados.DominioInformeBIR.Orathor,"Reservas",objBBDD);
			InsertarNodoCarpeta(7,Enumerados.DominioInformeBIR.Orathor,"Flujo de Caja",objBBDD);
			InsertarNodoCarpeta(1,Enumerados.DominioInformeBIR.Orathor,"CRM",objBBDD);
			InsertarNodoCarpeta(1,Enumerados.DominioInformeBIR.Orathor,"Presupuestos de Obra",objBBDD);
			InsertarNodoCarpeta(1,Enumerados.DominioInformeBIR.Orathor,"Gestión Comercial",objBBDD);

			// Nodos Informes
			InsertarNodoInforme(2,Enumerados.DominioInformeBIR.Orathor,12,"Logs",objBBDD);
			InsertarNodoInforme(2,Enumerados.DominioInformeBIR.Orathor,13,"Roles",objBBDD);
			InsertarNodoInforme(2,Enumerados.DominioInformeBIR.Orathor,14,"Usuarios",objBBDD);
			InsertarNodoInforme(3,Enumerados.DominioInformeBIR.Orathor,1,"Agencias Bancarias",objBBDD);
			InsertarNodoInforme(3,Enumerados.DominioInformeBIR.Orathor,2,"Códigos postales",objBBDD);
			InsertarNodoInforme(3,Enumerados.DominioInformeBIR.Orathor,3,"Domiciliaciones",objBBDD);
			InsertarNodoInforme(3,Enumerados.DominioInformeBIR.Orathor,4,"Formas de pago",objBBDD);
			InsertarNodoInforme(3,Enumerados.DominioInformeBIR.Orathor,5,"Provincias",objBBDD);
			InsertarNodoInforme(3,Enumerados.DominioInformeBIR.Orathor,6,"Timbres",objBBDD);
			InsertarNodoInforme(3,Enumerados.DominioInformeBIR.Orathor,7,"Tipos de IVA",objBBDD);
			InsertarNodoInforme(4,Enumerados.DominioInformeBIR.Orathor,15,"Bancos",objBBDD);
			InsertarNodoInforme(4,Enumerados.DominioInformeBIR.Orathor,16,"Clientes",objBBDD);
			InsertarNodoInforme(4,Enumerados.DominioInformeBIR.Orathor,17,"Proveedores",objBBDD);
			InsertarNodoInforme(5,Enumerados.DominioInformeBIR.Orathor,8,"Extracto Movimientos",objBBDD);
			InsertarNodoInforme(5,Enumerados.DominioInformeBIR.Orathor,9,"Listado de Diario",objBBDD);
			InsertarNodoInforme(5,Enumerados.DominioInformeBIR.Orathor,31,"Listado de Facturas Recibidas",objBBDD);
			InsertarNodoInforme(5,Enumerados.DominioInformeBIR.Orathor,32,"Listado de Facturas Emitidas",objBBDD);
			InsertarNodoInforme(5,Enumerados.DominioInformeBIR.Orathor,56,"Inmovilizados",objBBDD);
			InsertarNodoInforme(5,Enumerados.DominioInformeBIR.Orathor,58,"Plan de Cuentas",objBBDD);
			InsertarNodoInforme(6,Enumerados.DominioInformeBIR.Orathor,18,"Partes de Trabajadores",objBBDD);
			InsertarNodoInforme(6,Enumerados.DominioInformeBIR.Orathor,10,"Trabajadores por Empresa",objBBDD);
			InsertarNodoInforme(6,Enumerados.DominioInformeBIR.Orathor,19,"Facturas de Compra",objBBDD);
			InsertarNodoInforme(6,Enumerados.DominioInformeBIR.Orathor,20,"Stock de Artículos",objBBDD);
			InsertarNodoInforme(6,Enumerados.DominioInformeBIR.Orathor,30,"Relación Pedidos con Albaranes",objBBDD);
			InsertarNodoInforme(6,Enumerados.DominioInformeBIR.Orathor,34,"Imputación de Costos entre Empresas",objBBDD);
			InsertarNodoInforme(6,Enumerados.DominioInformeBIR.Orathor,35,"Pedidos de Compra",objBBDD);
			InsertarNodoInforme(6,Enumerados.DominioInformeBIR.Orathor,45,"Albaranes Pendientes",objBBDD);
			InsertarNodoInforme(6,Enumerados.DominioInformeBIR.Orathor,53,"Partes de Inmovilizados",objBBDD);
			InsertarNodoInforme(6,Enumerados.DominioInformeBIR.Orathor,59,"Intercambio de Artículos",objBBDD);
			InsertarNodoInforme(6,Enumerados.DominioInformeBIR.Orathor,60,"Movimientos de Artículos por Centros de Costos",objBBDD);
			InsertarNodoInforme(6,Enumerados.DominioInformeBIR.Orathor,61,"Stock de Artículos por Centros de Costos",objBBDD);
			InsertarNodoInforme(6,Enumerados.DominioInformeBIR.Orathor,62,"Artículos",objBBDD);
			InsertarNodoInforme(6,Enumerados.DominioInformeBIR.Orathor,63,"Tarifas de Inmovilizados",objBBDD);
			InsertarNodoInforme(10,Enumerados.DominioInformeBIR.Orathor,21,"Pagarés por Domiciliación",objBBDD);
			InsertarNodoInforme(8,Enumerados.DominioInformeBIR.Orathor,22,"Efectos Pendientes de Pago",objBBDD);
			InsertarNodoInforme(8,Enumerados.DominioInformeBIR.Orathor,23,"Pagos Pendientes",objBBDD);
			InsertarNodoInforme(8,Enumerados.DominioInformeBIR.Orathor,24,"Documentos Remitidos Pendientes",objBBDD);
			InsertarNodoInforme(8,Enumerados.DominioInformeBIR.Orathor,50,"Documentos Emitidos",objBBDD);
			InsertarNodoInforme(8,Enumerados.DominioInformeBIR.Orathor,65,"Pagos de Facturas de Compra",objBBDD);
			InsertarNodoInforme(11,Enumerados.DominioInformeBIR.Orathor,25,"Cobros Pendientes",objBBDD);
			InsertarNodoInforme(11,Enumerados.DominioInformeBIR.Orathor,29,"Facturas Pendientes",objBBDD);
			InsertarNodoInforme(13,Enumerados.DominioInformeBIR.Orathor,26,"Reservas Alquiler a Facturar",objBBDD);
			InsertarNodoInforme(13,Enumerados.DominioInformeBIR.Orathor,27,"Reservas Alquiler a No Facturar",objBBDD);
			InsertarNodoInforme(13,Enumerados.DominioInformeBIR.Orathor,28,"Reservas Alquiler No Activas",objBBDD);
			InsertarNodoInforme(12,Enumerados.DominioInformeBIR.Orathor,33,"Estado Productos Promotora",objBBDD);
			InsertarNodoInforme(12,Enumerados.DominioInformeBIR.Orathor,57,"Productos Anexos",objBBDD);
			InsertarNodoInforme(12,Enumerados.DominioInformeBIR.Orathor,51,"Histórico de Ingresos por Alquileres",objBBDD);
			InsertarNodoInforme(12,Enumerados.DominioInformeBIR.Orathor,52,"Ingresos de Alquileres por Producto",objBBDD);
			InsertarNodoInforme(12,Enumerados.DominioInformeBIR.Orathor,55,"Información de Reservas",objBBDD);
			InsertarNodoInforme(15,Enumerados.DominioInformeBIR.Orathor,47,"Gestiones CRM",objBBDD);
			InsertarNodoInforme(15,Enumerados.DominioInformeBIR.Orathor,49,"Clientes CRM",objBBDD);
			InsertarNodoInforme(14,Enumerados.DominioInformeBIR.Orathor,48,"Flujo de Caja Previsto",objBBDD);
			InsertarNodoInforme(16,Enumerados.DominioInformeBIR.Orathor,54,"Totales de Presupuestos",objBBDD);
			InsertarNodoInforme(17,Enumerados.DominioInformeBIR.Orathor,64,"Albaranes de Venta",objBBDD);
		}

		/// <summary>
		/// Returns the new node's code so callers can attach children to it. A parent of 0 marks a
		/// root: that branch leaves CodigoPadre and DominioPadre out of the INSERT, and the table
		/// gives them no default. A child's parent domain is always written equal to its own
		/// domain, so cross-domain links cannot be made here.
		/// </summary>
		public static long InsertarNodoCarpeta(long iCodigoPadre, Enumerados.DominioInformeBIR eDominioInformeBIR, string sDescripcion,BasesDatos.BBDD objBBDD)
		{
			string sSQL;
			long iMax;
			// The MAX is filtered by domain, so codes are numbered separately in each domain,
			// which the composite primary key allows. Reading MAX and then inserting are two
			// separate statements.
			sSQL = "SELECT MAX(Codigo) FROM Net13ArbolInformes WHERE " + objBBDD.SQL.TratarCadena("Dominio",eDominioInformeBIR.ToString());
			// The next free code is one above the highest existing code in the domain, e.g. 17
			// becomes 18.
			iMax = objBBDD.ExecuteInt64(sSQL) + 1;
			// A parent value of 0 selects the root branch; any other value is written as the
			// parent code.
			if (iCodigoPadre != 0)
			{
				// InsertarNodoCarpeta
				sSQL = "INSERT INTO Net13ArbolInformes (Codigo,Dominio,CodigoPadre,DominioPadre,Descripcion,TipoNodo,Visible) VALUES("
					+ objBBDD.SQL.TratarNumeroNonQuery(iMax) + "," 
					+ objBBDD.SQL.TratarCadena(eDominioInformeBIR.ToString()) + "," 
					+ objBBDD.SQL.TratarNumeroNonQuery( iCodigoPadre) + "," 
					+ objBBDD.SQL.TratarCadena(eDominioInformeBIR.ToString()) + "," 
					+ objBBDD.SQL.TratarCadena(sDescripcion,255) + "," 
					+ objBBDD.SQL.TratarCadena(Enumerados.TipoNodoArbolInformes.Carpeta.ToString()) + "," 
					+ objBBDD.SQL.TratarNumeroNonQuery(1) + ")";
			}
			else
			{
				sSQL = "INSERT INTO Net13ArbolInformes (Codigo,Dominio,Descripcion,TipoNodo,Visible) VALUES("
					+ objBBDD.SQL.TratarNumeroNonQuery(iMax) + ","
					+ objBBDD.SQL.TratarCadena(eDominioInformeBIR.ToString()) + "," 
					+ objBBDD.SQL.TratarCadena(sDescripcion,255) + "," 
					+ objBBDD.SQL.TratarCadena(Enumerados.TipoNodoArbolInformes.Carpeta.ToString()) + "," 
					+ objBBDD.SQL.TratarNumeroNonQuery(1) + ")";
			}
			// The returned code is the one just inserted, the same value computed above.
			objBBDD.ExecuteNonQuery(sSQL);
			return iMax;
		}

		/// <summary>
		/// Same code allocation as InsertarNodoCarpeta, but it always writes a parent and also
		/// stores iCodigoInforme in CodInforme, tying the node to a report. It has no root branch,
		/// so a parent of 0 is stored as a real parent code.
		/// </summary>
		public static long InsertarNodoInforme(long iCodigoPadre, Enumerados.DominioInformeBIR eDominioInformeBIR, long iCodigoInforme, string sDescripcion,BasesDatos.BBDD objBBDD)
		{
			string sSQL;
			long iMax;
			sSQL = "SELECT MAX(Codigo) FROM Net13ArbolInformes WHERE " + objBBDD.SQL.TratarCadena("Dominio",eDominioInformeBIR.ToString());
			iMax  = objBBDD.ExecuteInt64(sSQL) + 1;
			// InsertarNodoInforme
			sSQL = "INSERT INTO Net13ArbolInformes (Codigo,Dominio,CodigoPadre,DominioPadre,Descripcion,TipoNodo,CodInforme,Visible) VALUES("
				+ objBBDD.SQL.TratarNumeroNonQuery(iMax) + "," 
				+ objBBDD.SQL.TratarCadena(eDominioInformeBIR.ToString()) + "," 
				+ objBBDD.SQL.TratarNumeroNonQuery(iCodigoPadre) + "," 
				+ objBBDD.SQL.TratarCadena(eDominioInformeBIR.ToString())+ "," 
				+ objBBDD.SQL.TratarCadena(sDescripcion,255) + "," 
				+ objBBDD.SQL.TratarCadena(Enumerados.TipoNodoArbolInformes.Informe.ToString())+ "," 
				+ objBBDD.SQL.TratarNumeroNonQuery(iCodigoInforme) + "," 
				+ objBBDD.SQL.TratarNumeroNonQuery(1)+ ")";
			objBBDD.ExecuteNonQuery(sSQL);
			return iMax;

		}
		/// <summary>
		/// Removes every Orathor-domain row, root included, in one statement. It matches only if
		/// the literal "Orathor" equals the text that
		/// Enumerados.DominioInformeBIR.Orathor.ToString() writes during seeding. Errors are logged
		/// and rethrown.
		/// </summary>
		public static void BorrarArbolInformesOrathor(BasesDatos.BBDD objBBDD)
		{
			try 
			{
				string sSQL = "DELETE FROM Net13ArbolInformes WHERE " + objBBDD.SQL.TratarCadena("Dominio","Orathor");
				objBBDD.ExecuteNonQuery(sSQL);
			}
			catch (Exception e)
			{
				Log.LogException(e,"Error al borrar el Arbol de Informes Orathor");
				throw e;
			}
		}
		/// <summary>
		/// Inserts the Otros root folder with the fixed code 1 rather than MAX+1, so a second run
		/// hits the primary key on (1, Otros). It then copies each Otros report from Net13Informes
		/// beneath it and returns how many rows were loaded.
		/// </summary>
		public static int TraspasoInformesUsuarioInicial(BasesDatos.BBDD objBBDD)
		{
			BasesDatos.SQL objSQL = objBBDD.SQL;
			string sSQL;
			int iMax;
			sSQL = "INSERT INTO Net13ArbolInformes (Codigo,Dominio,Descripcion,TipoNodo,Visible) " + 
				" VALUES ("
				+ objSQL.TratarNumeroNonQuery(1) + ","
				+ objSQL.TratarCadena(Enumerados.DominioInformeBIR.Otros.ToString()) + ","
				+ objSQL.TratarCadena("Informes personales") + "," 
				+ objSQL.TratarCadena(Enumerados.TipoNodoArbolInformes.Carpeta.ToString()) + ","
				+ objSQL.TratarNumeroNonQuery(1) + ")";
			objBBDD.ExecuteNonQuery(sSQL);
			DataTable objDT;
			objDT = new DataTable();
			// Only reports whose DominioInforme is the Otros text are read; their Nombre becomes
			// the node description.
			sSQL = "SELECT CodInforme,Nombre FROM Net13Informes WHERE " + objSQL.TratarCadena("DominioInforme",Enumerados.DominioInformeBIR.Otros.ToString());
			objBBDD.CargarDataTable(objDT,sSQL);
			sSQL = "SELECT MAX(Codigo) FROM Net13ArbolInformes WHERE " + objSQL.TratarCadena("Dominio",Enumerados.DominioInformeBIR.Otros.ToString());
			// The maximum is read once, after the root insert, and advanced locally instead of
			// being queried per row. With only the root present, the first report gets 2, and
			// three reports get 2, 3 and 4. This uses ExecuteInt, where the other methods use
			// ExecuteInt64.
			iMax = objBBDD.ExecuteInt(sSQL) + 1;
			foreach (DataRow objDR in objDT.Rows)
			{
				// iMax++ writes the current code and then advances it for the next row. Every
				// report gets parent (1, Otros), the root inserted above.
				sSQL = "INSERT INTO Net13ArbolInformes(Codigo,Dominio,CodigoPadre,DominioPadre,Descripcion,TipoNodo,CodInforme,Visible) VALUES ("
					+ objSQL.TratarNumeroNonQuery(iMax++) + ","
					+ objSQL.TratarCadena(Enumerados.DominioInformeBIR.Otros.ToString()) + ","
					+ objSQL.TratarNumeroNonQuery(1) + ","
					+ objSQL.TratarCadena(Enumerados.DominioInformeBIR.Otros.ToString()) + ","
					+ objSQL.TratarCadena(objDR["Nombre"],255) + ","
					+ objSQL.TratarCadena(Enumerados.TipoNodoArbolInformes.Informe.ToString()) + ","
					+ objSQL.TratarNumeroNonQuery(objDR["CodInforme"]) + ","
					+ objSQL.TratarNumeroNonQuery(1) + ")";
				objBBDD.ExecuteNonQuery(sSQL);
			}
			// The count comes from the loaded rows; an INSERT that throws leaves the loop before
			// this point, so the logged and returned figure always matches the rows inserted.
			int iNuevos = objDT.Rows.Count;
			Log.LogFormateado("Insertados correctamente " + iNuevos + " informes que existían previamente");
			return iNuevos;
		}
	}

}
