/*
 * Builds ADO.NET DataSets entirely in memory. Each static method defines a schema, fills rows and
 * returns a new set, and none of them reads a database. Three methods build a parent table of
 * fifteen string columns and a child Lineas table, joined by a relation on the parent's key
 * column, then add forty parents followed by five children. Three others build one flat table of
 * string columns with five rows. One builds a table mixing string and numeric columns with three
 * fixed rows, and one returns an empty typed schema. The methods share no state, so they can be
 * called in any order and every call yields an independent DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ORATHOR.ModuloPresupuestosObra
{
	/// <summary>
	/// Every member besides the constructor is static and works only on its own local variables, so
	/// an instance of this class carries no data.
	/// </summary>
	public class ClassCrearDataSet
	{
		/// <summary>
		/// Creating an instance does nothing. The static builders are called on the class itself
		/// and need no object.
		/// </summary>
		public ClassCrearDataSet()
		{
		}

		/// <summary>
		/// Returns a DataSet named Obras with two tables, Obras and Lineas, related one-to-many
		/// through their Obra column. Every cell is a string made by appending the loop index to a
		/// column label, so a row's values show which iteration produced it.
		/// </summary>
		public static DataSet CrearDataSetObras()
		{
			// The DataSet and its first table share the name Obras. Later lookups such as
			// ds.Tables["Obras"] resolve by the table's name, not the set's, and return the same
			// object as drObras.
			DataSet ds = new DataSet("Obras");
			DataTable drObras=new DataTable("Obras");
			ds.Tables.Add(drObras);
			

			//Creo la tabla de Obras
			DataColumn dwObra=new DataColumn("Obra",System.Type.GetType("System.String"));
			// System.Type.GetType("System.String") yields typeof(string), so all fifteen columns
			// of this table store strings. The names added here must match the indexer keys used
			// when filling rows, because a name that differs makes the DataRow indexer throw
			// ArgumentException.
			ds.Tables["Obras"].Columns.Add(dwObra);
			dwObra=new DataColumn("PeriodoDesde",System.Type.GetType("System.String"));
			ds.Tables["Obras"].Columns.Add(dwObra);
			dwObra=new DataColumn("PeriodoHasta",System.Type.GetType("System.String"));
			ds.Tables["Obras"].Columns.Add(dwObra);
			dwObra=new DataColumn("PeriodoCostePrevisto",System.Type.GetType("System.String"));
			ds.Tables["Obras"].Columns.Add(dwObra);
			dwObra=new DataColumn("PeriodoCosteReal",System.Type.GetType("System.String"));
			ds.Tables["Obras"].Columns.Add(dwObra);
			dwObra=new DataColumn("PeriodoDesviacion",System.Type.GetType("System.String"));
			ds.Tables["Obras"].Columns.Add(dwObra);
			dwObra=new DataColumn("OrigenHasta",System.Type.GetType("System.String"));
			ds.Tables["Obras"].Columns.Add(dwObra);
			dwObra=new DataColumn("OrigenCostePrevisto",System.Type.GetType("System.String"));
			ds.Tables["Obras"].Columns.Add(dwObra);
			dwObra=new DataColumn("OrigenCosteReal",System.Type.GetType("System.String"));
			ds.Tables["Obras"].Columns.Add(dwObra);
			dwObra=new DataColumn("OrigenDesviacion",System.Type.GetType("System.String"));
			ds.Tables["Obras"].Columns.Add(dwObra);
			dwObra=new DataColumn("EjercicioDesde",System.Type.GetType("System.String"));
			ds.Tables["Obras"].Columns.Add(dwObra);
			dwObra=new DataColumn("EjercicioHasta",System.Type.GetType("System.String"));
			ds.Tables["Obras"].Columns.Add(dwObra);
			dwObra=new DataColumn("EjercicioCostePrevisto",System.Type.GetType("System.String"));
			ds.Tables["Obras"].Columns.Add(dwObra);
			dwObra=new DataColumn("EjercicioCosteReal",System.Type.GetType("System.String"));
			ds.Tables["Obras"].Columns.Add(dwObra);
			dwObra=new DataColumn("EjercicioDesviacion",System.Type.GetType("System.String"));
			ds.Tables["Obras"].Columns.Add(dwObra);
			

			
			//Creo la tabla de lineas de presup.
			DataTable drLineas = ds.Tables.Add("Lineas");
			
			
			//Creo la tabla de Lineas
			DataColumn dwLineas=new DataColumn("Obra",System.Type.GetType("System.String"));
			// Lineas.Obra must keep the same type as Obras.Obra (both string), because the
			// relation added after this schema pairs the two columns and Relations.Add rejects
			// columns of different types.
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("CentroCosto",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("Desde",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("Hasta",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("CostoPrevisto",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("CostoReal",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("Desviacion",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			


			//Relacionamos las tablas
			ds.Relations.Add("drObrasLineas", 
				drObras.Columns["Obra"],
				drLineas.Columns["Obra"],true);

			
			//Llenamos las tablas
			
			//Llenamos la tabla de obras

			for(int i=0;i<40;i++)
			{
				// The relation drObrasLineas was created with createConstraints true. This puts a
				// unique constraint on Obras.Obra and a foreign key on Lineas.Obra, which is why
				// every parent row is added before any child: a Lineas row whose Obra has no
				// matching parent is rejected when added.
				DataRow dwFilaObras= drObras.NewRow();
				// For i = 7 this row gets Obra "Obra7", PeriodoDesde "PeriodoDesde7" and so on.
				// Because i takes each value from 0 to 39 once, the forty keys are distinct and
				// pass the unique constraint.
				dwFilaObras["Obra"]="Obra" + Convert.ToString(i);
				dwFilaObras["PeriodoDesde"]="PeriodoDesde" + Convert.ToString(i);
				dwFilaObras["PeriodoHasta"]="PeriodoHasta" + Convert.ToString(i);
				dwFilaObras["PeriodoCostePrevisto"]="PeriodoCostePrevisto" + Convert.ToString(i);
				dwFilaObras["PeriodoCosteReal"]="PeriodoCosteReal" + Convert.ToString(i);
				dwFilaObras["PeriodoDesviacion"]="PeriodoDesviacion" + Convert.ToString(i);
				dwFilaObras["OrigenHasta"]="OrigenHasta" + Convert.ToString(i);
				dwFilaObras["OrigenCostePrevisto"]="OrigenCostePrevisto" + Convert.ToString(i);
				dwFilaObras["OrigenCosteReal"]="OrigenCosteReal" + Convert.ToString(i);
				dwFilaObras["OrigenDesviacion"]="OrigenDesviacion" + Convert.ToString(i);
				dwFilaObras["EjercicioDesde"]="EjercicioDesde" + Convert.ToString(i);
				dwFilaObras["EjercicioHasta"]="EjercicioHasta" + Convert.ToString(i);
				dwFilaObras["EjercicioCostePrevisto"]="EjercicioCostePrevisto" + Convert.ToString(i);
				dwFilaObras["EjercicioCosteReal"]="EjercicioCosteReal" + Convert.ToString(i);
				dwFilaObras["EjercicioDesviacion"]="EjercicioDesviacion" + Convert.ToString(i);
				// NewRow only creates a detached row with this table's schema. The row joins the
				// table and is checked against the constraints at this call, where a repeated Obra
				// value would throw ConstraintException.
				drObras.Rows.Add(dwFilaObras);
			}


			//Llenamos la tabla de lineas
			for(int i=0;i<5;i++)
			{
				// Only i = 0 to 4 are used, so the children point to Obra0 through Obra4, one line
				// each. Parents Obra5 to Obra39 end up with no child rows, and GetChildRows on
				// them returns an empty array.
				DataRow dwFilaLineas= drLineas.NewRow();
				dwFilaLineas["Obra"]="Obra" + Convert.ToString(i);
				// Every line in this set gets the same CentroCosto text. The other two
				// hierarchical builders differ at this step only in the constant they write.
				dwFilaLineas["CentroCosto"]="Maquinaria";
				dwFilaLineas["Desde"]="Desde" + Convert.ToString(i);
				dwFilaLineas["Hasta"]="Hasta" + Convert.ToString(i);
				dwFilaLineas["CostoPrevisto"]="CostoPrevisto" + Convert.ToString(i);
				dwFilaLineas["CostoReal"]="CostoReal" + Convert.ToString(i);
				dwFilaLineas["Desviacion"]="Desviacion" + Convert.ToString(i);
				// Adding the row enforces the foreign key. If the Obra string were changed to one
				// absent from the parent table, for example "Obra40", this call would throw
				// InvalidConstraintException.
				drLineas.Rows.Add(dwFilaLineas);
			}
			
			
			// The caller receives a populated set with 40 Obras rows and 5 Lineas rows.
			return ds;

		}

		/// <summary>
		/// Same construction as CrearDataSetObras, with Capitulo as the key column: a Capitulos
		/// parent table of fifteen string columns, a Lineas child table, the relation
		/// drCapitulosLineas, forty parents and five children. Only the names and the CentroCosto
		/// text change.
		/// </summary>
		public static DataSet CrearDataSetCapitulos()
		{
			DataSet ds = new DataSet("Capitulos");
			DataTable drCapitulos=new DataTable("Capitulos");
			ds.Tables.Add(drCapitulos);
			

			//Creo la tabla de Capitulos
			DataColumn dwCapitulo=new DataColumn("Capitulo",System.Type.GetType("System.String"));
			// As in the Obras set, these column names are the keys the fill loop indexes by, so
			// renaming one means renaming it in the loop too.
			ds.Tables["Capitulos"].Columns.Add(dwCapitulo);
			dwCapitulo=new DataColumn("PeriodoDesde",System.Type.GetType("System.String"));
			ds.Tables["Capitulos"].Columns.Add(dwCapitulo);
			dwCapitulo=new DataColumn("PeriodoHasta",System.Type.GetType("System.String"));
			ds.Tables["Capitulos"].Columns.Add(dwCapitulo);
			dwCapitulo=new DataColumn("PeriodoCostePrevisto",System.Type.GetType("System.String"));
			ds.Tables["Capitulos"].Columns.Add(dwCapitulo);
			dwCapitulo=new DataColumn("PeriodoCosteReal",System.Type.GetType("System.String"));
			ds.Tables["Capitulos"].Columns.Add(dwCapitulo);
			dwCapitulo=new DataColumn("PeriodoDesviacion",System.Type.GetType("System.String"));
			ds.Tables["Capitulos"].Columns.Add(dwCapitulo);
			dwCapitulo=new DataColumn("OrigenHasta",System.Type.GetType("System.String"));
			ds.Tables["Capitulos"].Columns.Add(dwCapitulo);
			dwCapitulo=new DataColumn("OrigenCostePrevisto",System.Type.GetType("System.String"));
			ds.Tables["Capitulos"].Columns.Add(dwCapitulo);
			dwCapitulo=new DataColumn("OrigenCosteReal",System.Type.GetType("System.String"));
			ds.Tables["Capitulos"].Columns.Add(dwCapitulo);
			dwCapitulo=new DataColumn("OrigenDesviacion",System.Type.GetType("System.String"));
			ds.Tables["Capitulos"].Columns.Add(dwCapitulo);
			dwCapitulo=new DataColumn("EjercicioDesde",System.Type.GetType("System.String"));
			ds.Tables["Capitulos"].Columns.Add(dwCapitulo);
			dwCapitulo=new DataColumn("EjercicioHasta",System.Type.GetType("System.String"));
			ds.Tables["Capitulos"].Columns.Add(dwCapitulo);
			dwCapitulo=new DataColumn("EjercicioCostePrevisto",System.Type.GetType("System.String"));
			ds.Tables["Capitulos"].Columns.Add(dwCapitulo);
			dwCapitulo=new DataColumn("EjercicioCosteReal",System.Type.GetType("System.String"));
			ds.Tables["Capitulos"].Columns.Add(dwCapitulo);
			dwCapitulo=new DataColumn("EjercicioDesviacion",System.Type.GetType("System.String"));
			ds.Tables["Capitulos"].Columns.Add(dwCapitulo);
			

			
			//Creo la tabla de lineas de presup.
			DataTable drLineas = ds.Tables.Add("Lineas");
			
			
			//Creo la tabla de Lineas
			DataColumn dwLineas=new DataColumn("Capitulo",System.Type.GetType("System.String"));
			// This Capitulo column is the child side of drCapitulosLineas and must stay a string
			// to pair with Capitulos.Capitulo.
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("CentroCosto",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("Desde",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("Hasta",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("CostoPrevisto",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("CostoReal",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("Desviacion",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			


			//Relacionamos las tablas
			ds.Relations.Add("drCapitulosLineas", 
				drCapitulos.Columns["Capitulo"],
				drLineas.Columns["Capitulo"],true);

			
			//Llenamos las tablas
			
			//Llenamos la tabla de Capitulos

			for(int i=0;i<40;i++)
			{
				// Parents go in first because the relation created constraints: Capitulos.Capitulo
				// must be unique, and each Lineas.Capitulo must already exist among the parents.
				// For i = 12 the key is "Capitulo12".
				DataRow dwFilaCapitulos= drCapitulos.NewRow();
				dwFilaCapitulos["Capitulo"]="Capitulo" + Convert.ToString(i);
				dwFilaCapitulos["PeriodoDesde"]="PeriodoDesde" + Convert.ToString(i);
				dwFilaCapitulos["PeriodoHasta"]="PeriodoHasta" + Convert.ToString(i);
				dwFilaCapitulos["PeriodoCostePrevisto"]="PeriodoCostePrevisto" + Convert.ToString(i);
				dwFilaCapitulos["PeriodoCosteReal"]="PeriodoCosteReal" + Convert.ToString(i);
				dwFilaCapitulos["PeriodoDesviacion"]="PeriodoDesviacion" + Convert.ToString(i);
				dwFilaCapitulos["OrigenHasta"]="OrigenHasta" + Convert.ToString(i);
				dwFilaCapitulos["OrigenCostePrevisto"]="OrigenCostePrevisto" + Convert.ToString(i);
				dwFilaCapitulos["OrigenCosteReal"]="OrigenCosteReal" + Convert.ToString(i);
				dwFilaCapitulos["OrigenDesviacion"]="OrigenDesviacion" + Convert.ToString(i);
				dwFilaCapitulos["EjercicioDesde"]="EjercicioDesde" + Convert.ToString(i);
				dwFilaCapitulos["EjercicioHasta"]="EjercicioHasta" + Convert.ToString(i);
				dwFilaCapitulos["EjercicioCostePrevisto"]="EjercicioCostePrevisto" + Convert.ToString(i);
				dwFilaCapitulos["EjercicioCosteReal"]="EjercicioCosteReal" + Convert.ToString(i);
				dwFilaCapitulos["EjercicioDesviacion"]="EjercicioDesviacion" + Convert.ToString(i);
				drCapitulos.Rows.Add(dwFilaCapitulos);
			}


			//Llenamos la tabla de lineas
			for(int i=0;i<5;i++)
			{
				// Children refer to Capitulo0 through Capitulo4, one line each, and all carry the
				// CentroCosto text "Mano de Obra". The remaining thirty-five chapters have no
				// lines.
				DataRow dwFilaLineas= drLineas.NewRow();
				dwFilaLineas["Capitulo"]="Capitulo" + Convert.ToString(i);
				dwFilaLineas["CentroCosto"]="Mano de Obra";
				dwFilaLineas["Desde"]="Desde" + Convert.ToString(i);
				dwFilaLineas["Hasta"]="Hasta" + Convert.ToString(i);
				dwFilaLineas["CostoPrevisto"]="CostoPrevisto" + Convert.ToString(i);
				dwFilaLineas["CostoReal"]="CostoReal" + Convert.ToString(i);
				dwFilaLineas["Desviacion"]="Desviacion" + Convert.ToString(i);
				drLineas.Rows.Add(dwFilaLineas);
			}
			
			
			// The set holds 40 Capitulos rows and 5 Lineas rows, with constraints active.
			return ds;

		}


		/// <summary>
		/// Third copy of the hierarchical pattern, keyed on Descompuesto: parent table
		/// Descompuestos, child table Lineas, relation drDescompuestosLineas, and "Materiales" as
		/// the CentroCosto of every line.
		/// </summary>
		public static DataSet CrearDataSetDescompuestos()
		{
			DataSet ds = new DataSet("Descompuestos");
			DataTable drDescompuestos=new DataTable("Descompuestos");
			ds.Tables.Add(drDescompuestos);
			

			//Creo la tabla de Descompuestos
			DataColumn dwDescompuesto=new DataColumn("Descompuesto",System.Type.GetType("System.String"));
			ds.Tables["Descompuestos"].Columns.Add(dwDescompuesto);
			dwDescompuesto=new DataColumn("PeriodoDesde",System.Type.GetType("System.String"));
			ds.Tables["Descompuestos"].Columns.Add(dwDescompuesto);
			dwDescompuesto=new DataColumn("PeriodoHasta",System.Type.GetType("System.String"));
			ds.Tables["Descompuestos"].Columns.Add(dwDescompuesto);
			dwDescompuesto=new DataColumn("PeriodoCostePrevisto",System.Type.GetType("System.String"));
			ds.Tables["Descompuestos"].Columns.Add(dwDescompuesto);
			dwDescompuesto=new DataColumn("PeriodoCosteReal",System.Type.GetType("System.String"));
			ds.Tables["Descompuestos"].Columns.Add(dwDescompuesto);
			dwDescompuesto=new DataColumn("PeriodoDesviacion",System.Type.GetType("System.String"));
			ds.Tables["Descompuestos"].Columns.Add(dwDescompuesto);
			dwDescompuesto=new DataColumn("OrigenHasta",System.Type.GetType("System.String"));
			ds.Tables["Descompuestos"].Columns.Add(dwDescompuesto);
			dwDescompuesto=new DataColumn("OrigenCostePrevisto",System.Type.GetType("System.String"));
			ds.Tables["Descompuestos"].Columns.Add(dwDescompuesto);
			dwDescompuesto=new DataColumn("OrigenCosteReal",System.Type.GetType("System.String"));
			ds.Tables["Descompuestos"].Columns.Add(dwDescompuesto);
			dwDescompuesto=new DataColumn("OrigenDesviacion",System.Type.GetType("System.String"));
			ds.Tables["Descompuestos"].Columns.Add(dwDescompuesto);
			dwDescompuesto=new DataColumn("EjercicioDesde",System.Type.GetType("System.String"));
			ds.Tables["Descompuestos"].Columns.Add(dwDescompuesto);
			dwDescompuesto=new DataColumn("EjercicioHasta",System.Type.GetType("System.String"));
			ds.Tables["Descompuestos"].Columns.Add(dwDescompuesto);
			dwDescompuesto=new DataColumn("EjercicioCostePrevisto",System.Type.GetType("System.String"));
			ds.Tables["Descompuestos"].Columns.Add(dwDescompuesto);
			dwDescompuesto=new DataColumn("EjercicioCosteReal",System.Type.GetType("System.String"));
			ds.Tables["Descompuestos"].Columns.Add(dwDescompuesto);
			dwDescompuesto=new DataColumn("EjercicioDesviacion",System.Type.GetType("System.String"));
			ds.Tables["Descompuestos"].Columns.Add(dwDescompuesto);
			

			
			//Creo la tabla de lineas de presup.
			DataTable drLineas = ds.Tables.Add("Lineas");
			
			
			//Creo la tabla de Lineas
			DataColumn dwLineas=new DataColumn("Descompuesto",System.Type.GetType("System.String"));
			// Child side of drDescompuestosLineas. Its type and name must stay in step with
			// Descompuestos.Descompuesto for the relation to be created.
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("CentroCosto",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("Desde",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("Hasta",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("CostoPrevisto",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("CostoReal",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			dwLineas=new DataColumn("Desviacion",System.Type.GetType("System.String"));
			ds.Tables["Lineas"].Columns.Add(dwLineas);
			


			//Relacionamos las tablas
			ds.Relations.Add("drDescompuestosLineas", 
				drDescompuestos.Columns["Descompuesto"],
				drLineas.Columns["Descompuesto"],true);

			
			//Llenamos las tablas
			
			//Llenamos la tabla de Descompuestos

			for(int i=0;i<40;i++)
			{
				// Keys run from "Descompuesto0" to "Descompuesto39", one per iteration, so the
				// unique constraint on the parent column is never violated.
				DataRow dwFilaDescompuestos= drDescompuestos.NewRow();
				dwFilaDescompuestos["Descompuesto"]="Descompuesto" + Convert.ToString(i);
				dwFilaDescompuestos["PeriodoDesde"]="PeriodoDesde" + Convert.ToString(i);
				dwFilaDescompuestos["PeriodoHasta"]="PeriodoHasta" + Convert.ToString(i);
				dwFilaDescompuestos["PeriodoCostePrevisto"]="PeriodoCostePrevisto" + Convert.ToString(i);
				dwFilaDescompuestos["PeriodoCosteReal"]="PeriodoCosteReal" + Convert.ToString(i);
				dwFilaDescompuestos["PeriodoDesviacion"]="PeriodoDesviacion" + Convert.ToString(i);
				dwFilaDescompuestos["OrigenHasta"]="OrigenHasta" + Convert.ToString(i);
				dwFilaDescompuestos["OrigenCostePrevisto"]="OrigenCostePrevisto" + Convert.ToString(i);
				dwFilaDescompuestos["OrigenCosteReal"]="OrigenCosteReal" + Convert.ToString(i);
				dwFilaDescompuestos["OrigenDesviacion"]="OrigenDesviacion" + Convert.ToString(i);
				dwFilaDescompuestos["EjercicioDesde"]="EjercicioDesde" + Convert.ToString(i);
				dwFilaDescompuestos["EjercicioHasta"]="EjercicioHasta" + Convert.ToString(i);
				dwFilaDescompuestos["EjercicioCostePrevisto"]="EjercicioCostePrevisto" + Convert.ToString(i);
				dwFilaDescompuestos["EjercicioCosteReal"]="EjercicioCosteReal" + Convert.ToString(i);
				dwFilaDescompuestos["EjercicioDesviacion"]="EjercicioDesviacion" + Convert.ToString(i);
				drDescompuestos.Rows.Add(dwFilaDescompuestos);
			}


			//Llenamos la tabla de lineas
			for(int i=0;i<5;i++)
			{
				// The five children reference Descompuesto0 to Descompuesto4, all of which were
				// added in the loop above, so the foreign key check passes.
				DataRow dwFilaLineas= drLineas.NewRow();
				dwFilaLineas["Descompuesto"]="Descompuesto" + Convert.ToString(i);
				dwFilaLineas["CentroCosto"]="Materiales";
				dwFilaLineas["Desde"]="Desde" + Convert.ToString(i);
				dwFilaLineas["Hasta"]="Hasta" + Convert.ToString(i);
				dwFilaLineas["CostoPrevisto"]="CostoPrevisto" + Convert.ToString(i);
				dwFilaLineas["CostoReal"]="CostoReal" + Convert.ToString(i);
				dwFilaLineas["Desviacion"]="Desviacion" + Convert.ToString(i);
				drLineas.Rows.Add(dwFilaLineas);
			}
			
			
			return ds;

		}

		/// <summary>
		/// Builds a single ManoDeObra table of seven string columns with five rows. There is no
		/// relation and no key, so duplicate values would be accepted without error.
		/// </summary>
		public static DataSet CrearDataSetManoDeObra()
		{
			
			
			DataSet ds = new DataSet("ManoDeObra");
			DataTable dt = new DataTable("ManoDeObra");
			ds.Tables.Add(dt);


			// FF is reused only as a variable, and each assignment creates a new DataColumn. This
			// matters because a column object can belong to only one table.
			DataColumn FF = new DataColumn("Pfech",System.Type.GetType("System.String"));
			ds.Tables["ManoDeObra"].Columns.Add(FF);
			
			FF = new DataColumn("TraOrden",System.Type.GetType("System.String"));
			ds.Tables["ManoDeObra"].Columns.Add(FF);

			FF = new DataColumn("Nombre",System.Type.GetType("System.String"));
			ds.Tables["ManoDeObra"].Columns.Add(FF);
			
			FF = new DataColumn("Pcomen",System.Type.GetType("System.String"));
			ds.Tables["ManoDeObra"].Columns.Add(FF);

			FF = new DataColumn("PHoras",System.Type.GetType("System.String"));
			ds.Tables["ManoDeObra"].Columns.Add(FF);
			
			FF = new DataColumn("PHorPrec",System.Type.GetType("System.String"));
			ds.Tables["ManoDeObra"].Columns.Add(FF);

			FF = new DataColumn("Importe",System.Type.GetType("System.String"));
			ds.Tables["ManoDeObra"].Columns.Add(FF);
			
					
			for(int i=0;i<5;i++)
			{
				DataRow drInvent ;
				// NewRow is called on dt, while the add below goes through
				// ds.Tables["ManoDeObra"]. Both name the same table, so the row is added to the
				// table that created it, as DataRowCollection.Add requires.
				drInvent = dt.NewRow();
				// For i = 2 the row reads Fecha2, Trabajador2, Nombre2, Comentario2, Horas2,
				// ImporteHora2 and ImporteTotal2.
				drInvent["Pfech"]="Fecha" + Convert.ToString(i);
				drInvent["TraOrden"]="Trabajador" + Convert.ToString(i);
				drInvent["Nombre"]="Nombre" + Convert.ToString(i);
				drInvent["Pcomen"]="Comentario" + Convert.ToString(i);
				drInvent["PHoras"]="Horas" + Convert.ToString(i);
				drInvent["PHorPrec"]="ImporteHora" + Convert.ToString(i);
				drInvent["Importe"]="ImporteTotal" + Convert.ToString(i);
				
				ds.Tables["ManoDeObra"].Rows.Add(drInvent);
				
			}
			
			return ds;

		}

		/// <summary>
		/// Same shape as CrearDataSetManoDeObra for a Maquinaria table: seven string columns, five
		/// rows and no constraints.
		/// </summary>
		public static DataSet CrearDataSetMaquinaria()
		{
			
			
			DataSet ds = new DataSet("Maquinaria");
			DataTable dt = new DataTable("Maquinaria");
			ds.Tables.Add(dt);


			DataColumn FF = new DataColumn("Pifech",System.Type.GetType("System.String"));
			ds.Tables["Maquinaria"].Columns.Add(FF);
			
			FF = new DataColumn("InmCod",System.Type.GetType("System.String"));
			ds.Tables["Maquinaria"].Columns.Add(FF);

			FF = new DataColumn("InmDes",System.Type.GetType("System.String"));
			ds.Tables["Maquinaria"].Columns.Add(FF);
			
			FF = new DataColumn("PIComen",System.Type.GetType("System.String"));
			ds.Tables["Maquinaria"].Columns.Add(FF);

			// PIHorPrec is added before PIHoras, the reverse of the ManoDeObra table's PHoras then
			// PHorPrec. Code that reads these tables by column position rather than by name
			// therefore sees a different order.
			FF = new DataColumn("PIHorPrec",System.Type.GetType("System.String"));
			ds.Tables["Maquinaria"].Columns.Add(FF);
			
			FF = new DataColumn("PIHoras",System.Type.GetType("System.String"));
			ds.Tables["Maquinaria"].Columns.Add(FF);

			FF = new DataColumn("Importe",System.Type.GetType("System.String"));
			ds.Tables["Maquinaria"].Columns.Add(FF);
			
			for(int i=0;i<5;i++)
			{
				DataRow drInvent ;
				drInvent = dt.NewRow();
				drInvent["Pifech"]="Fecha" + Convert.ToString(i);
				drInvent["InmCod"]="Inmovilizado" + Convert.ToString(i);
				drInvent["InmDes"]="Descripcion" + Convert.ToString(i);
				drInvent["PIComen"]="Comentario" + Convert.ToString(i);
				drInvent["PIHorPrec"]="ImporteHora" + Convert.ToString(i);
				drInvent["PIHoras"]="Horas" + Convert.ToString(i);
				drInvent["Importe"]="Importe" + Convert.ToString(i);

				ds.Tables["Maquinaria"].Rows.Add(drInvent);
				
			}
			
			return ds;

		}
		/// <summary>
		/// Builds a flat Materiales table of eight string columns with five rows, without keys or
		/// relations.
		/// </summary>
		public static DataSet CrearDataSetMateriales()
		{
			
			
			DataSet ds = new DataSet("Materiales");
			DataTable dt = new DataTable("Materiales");
			ds.Tables.Add(dt);


			DataColumn FF = new DataColumn("Proveedor",System.Type.GetType("System.String"));
			ds.Tables["Materiales"].Columns.Add(FF);
			
			FF = new DataColumn("Fecha",System.Type.GetType("System.String"));
			ds.Tables["Materiales"].Columns.Add(FF);

			FF = new DataColumn("Articulo",System.Type.GetType("System.String"));
			ds.Tables["Materiales"].Columns.Add(FF);
			
			FF = new DataColumn("Concepto",System.Type.GetType("System.String"));
			ds.Tables["Materiales"].Columns.Add(FF);

			FF = new DataColumn("Factura",System.Type.GetType("System.String"));
			ds.Tables["Materiales"].Columns.Add(FF);
			
			FF = new DataColumn("NumArt",System.Type.GetType("System.String"));
			ds.Tables["Materiales"].Columns.Add(FF);

			FF = new DataColumn("PrecArt",System.Type.GetType("System.String"));
			ds.Tables["Materiales"].Columns.Add(FF);

			FF = new DataColumn("Importe",System.Type.GetType("System.String"));
			ds.Tables["Materiales"].Columns.Add(FF);
			
			for(int i=0;i<5;i++)
			{
				DataRow drInvent ;
				drInvent = dt.NewRow();
				drInvent["Proveedor"]="Proveedor" + Convert.ToString(i);
				drInvent["Fecha"]="Fecha" + Convert.ToString(i);
				drInvent["Articulo"]="Articulo" + Convert.ToString(i);
				drInvent["Concepto"]="Concepto" + Convert.ToString(i);
				drInvent["Factura"]="Factura" + Convert.ToString(i);
				// NumArt and PrecArt are string columns, and values like "Unidades3" are text, so
				// no arithmetic or numeric sorting can be done on them without parsing.
				drInvent["NumArt"]="Unidades" + Convert.ToString(i);
				drInvent["PrecArt"]="Precio Articulo" + Convert.ToString(i);
				drInvent["Importe"]="Importe" + Convert.ToString(i);
 	
				ds.Tables["Materiales"].Rows.Add(drInvent);
				
			}
			
			return ds;

		}
		

		/// <summary>
		/// Builds a Costos table whose quantity columns are Int32 and whose price, amount and
		/// deviation columns are Double, then adds three rows of fixed values.
		/// </summary>
		public static DataSet CrearDataSetCostos()
		{
			
			
			DataSet ds = new DataSet("Costos");
			DataTable dt = new DataTable("Costos");
			ds.Tables.Add(dt);


			DataColumn FF = new DataColumn("CodUnitario",System.Type.GetType("System.String"));
			ds.Tables["Costos"].Columns.Add(FF);
			
			FF = new DataColumn("DesUnitario",System.Type.GetType("System.String"));
			ds.Tables["Costos"].Columns.Add(FF);

			// Because these columns are typed, sorting, filtering and DataColumn expressions on
			// them work numerically rather than as text.
			FF = new DataColumn("NumUnitarios",System.Type.GetType("System.Int32"));
			ds.Tables["Costos"].Columns.Add(FF);
			
			FF = new DataColumn("PrecioUnitario",System.Type.GetType("System.Double"));
			ds.Tables["Costos"].Columns.Add(FF);

			FF = new DataColumn("ImporteUnitario",System.Type.GetType("System.Double"));
			ds.Tables["Costos"].Columns.Add(FF);
			
			FF = new DataColumn("CodArticulo",System.Type.GetType("System.String"));
			ds.Tables["Costos"].Columns.Add(FF);

			FF = new DataColumn("DesArticulo",System.Type.GetType("System.String"));
			ds.Tables["Costos"].Columns.Add(FF);
			
			FF = new DataColumn("NumArticulos",System.Type.GetType("System.Int32"));
			ds.Tables["Costos"].Columns.Add(FF);

			FF = new DataColumn("PrecioArticulo",System.Type.GetType("System.Double"));
			ds.Tables["Costos"].Columns.Add(FF);
			
			FF = new DataColumn("ImporteArticulo",System.Type.GetType("System.Double"));
			ds.Tables["Costos"].Columns.Add(FF);

			FF = new DataColumn("DesvPrecios",System.Type.GetType("System.Double"));
			ds.Tables["Costos"].Columns.Add(FF);
			
			FF = new DataColumn("DesvConsumo",System.Type.GetType("System.Double"));
			ds.Tables["Costos"].Columns.Add(FF);
			
			FF = new DataColumn("Desviacion",System.Type.GetType("System.Double"));
			ds.Tables["Costos"].Columns.Add(FF);
			
			
			
			DataRow drInvent ;
			drInvent = dt.NewRow();

			drInvent["CodUnitario"]="bombeo";
			drInvent["DesUnitario"]="bombeo hormigon";
			// Integer literals written to Double columns, such as 18 into PrecioUnitario, are
			// converted to the column's type when set.
			drInvent["NumUnitarios"]=200;
			drInvent["PrecioUnitario"]=18;
			// Derived figures are stored as literals, not computed: ImporteUnitario 3600 = 200 ×
			// 18, ImporteArticulo 4200 = 210 × 20, Desviacion −600 = 3600 − 4200, DesvConsumo −10
			// = 200 − 210 and DesvPrecios −2 = 18 − 20. Changing one input means updating the
			// related figures by hand.
			drInvent["ImporteUnitario"]=3600;
			// "0003" keeps its leading zeros because CodArticulo is a string column.
			drInvent["CodArticulo"]="0003";
			drInvent["DesArticulo"]="Ladrillos rojos";
			drInvent["NumArticulos"]=210;
			drInvent["PrecioArticulo"]=20;
			drInvent["ImporteArticulo"]=4200;
			drInvent["DesvPrecios"]=-2;
			drInvent["DesvConsumo"]=-10;
			drInvent["Desviacion"]=-600;
				
				
			dt.Rows.Add(drInvent);

			drInvent = dt.NewRow();
			// Second row: ImporteUnitario 139.81 = 11 × 12.71, ImporteArticulo 87.50 = 7 × 12.50,
			// Desviacion 52.31 = 139.81 − 87.50, and DesvConsumo 4 = 11 − 7.
			drInvent["CodUnitario"]="B0001.0060";
			drInvent["DesUnitario"]="Peon especializado";
			drInvent["NumUnitarios"]=11;
			drInvent["PrecioUnitario"]=12.71;
			drInvent["ImporteUnitario"]=139.81;
			drInvent["CodArticulo"]="ROS12MM";
			drInvent["DesArticulo"]="Tuerca de 12 mm";
			drInvent["NumArticulos"]=7;
			drInvent["PrecioArticulo"]=12.50;
			drInvent["ImporteArticulo"]=87.50;
			drInvent["DesvPrecios"]=0.021;
			drInvent["DesvConsumo"]=4;
			drInvent["Desviacion"]=52.31;

			dt.Rows.Add(drInvent);

			drInvent = dt.NewRow();
			// Third row: 4.55 = 7 × 0.65, 40 = 20 × 2, Desviacion −35.45 = 4.55 − 40, DesvConsumo
			// −13 = 7 − 20, and DesvPrecios −1.35 = 0.65 − 2.
			drInvent["CodUnitario"]="B1502.0010";
			drInvent["DesUnitario"]="bovedilla hourdis caliz 61x20x20";
			drInvent["NumUnitarios"]=7;
			drInvent["PrecioUnitario"]=0.65;
			drInvent["ImporteUnitario"]=4.55;
			drInvent["CodArticulo"]="I33";
			drInvent["DesArticulo"]="Inventario 3";
			drInvent["NumArticulos"]=20;
			drInvent["PrecioArticulo"]=2;
			drInvent["ImporteArticulo"]=40;
			drInvent["DesvPrecios"]=-1.35;
			drInvent["DesvConsumo"]=-13;
			drInvent["Desviacion"]=-35.45;

			dt.Rows.Add(drInvent);
			
			// The returned table holds exactly the three rows added above.
			return ds;

		}


		/// <summary>
		/// Defines a Unitarios table of six columns, two strings plus an Int32 Numero and Double
		/// Precio and Importe, and fills no rows.
		/// </summary>
		public static DataSet CrearDataSetUnitarios()
		{
			
			
			DataSet ds = new DataSet("Unitarios");
			DataTable dt = new DataTable("Unitarios");
			ds.Tables.Add(dt);


			DataColumn FF = new DataColumn("CodUnitario",System.Type.GetType("System.String"));
			ds.Tables["Unitarios"].Columns.Add(FF);
			
			FF = new DataColumn("Capitulo",System.Type.GetType("System.String"));
			ds.Tables["Unitarios"].Columns.Add(FF);
			
			FF = new DataColumn("Descompuesto",System.Type.GetType("System.String"));
			ds.Tables["Unitarios"].Columns.Add(FF);

			FF = new DataColumn("Numero",System.Type.GetType("System.Int32"));
			ds.Tables["Unitarios"].Columns.Add(FF);
			
			FF = new DataColumn("Precio",System.Type.GetType("System.Double"));
			ds.Tables["Unitarios"].Columns.Add(FF);

			FF = new DataColumn("Importe",System.Type.GetType("System.Double"));
			ds.Tables["Unitarios"].Columns.Add(FF);
			
			
			
			// No rows are added, so Rows.Count is zero and callers get an empty table to fill or
			// display.
			return ds;

		}
	}
}
