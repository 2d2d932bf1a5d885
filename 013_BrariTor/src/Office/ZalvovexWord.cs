/*
 * Collects parameters into a DataSet and saves it as XML with its schema. The constructor creates
 * the ParametrosGenerales table, whose single row gets its columns from the Set methods on demand.
 * It also creates the EtiquetasSustitucion table of tag, descriptive name and value, keyed by tag.
 * Each InicializarTabla call adds a copy of a caller's table under a tag, plus an empty header
 * table named tag + "Desc". ReemplazarColumnaTabla fills that header table, so it must run after
 * InicializarTabla for the same tag. GuardarDataSet writes everything to ParametrosWord.xml in a
 * directory that already exists.
 */
using System;
using System.IO;
using GarlaVan;
using System.Data;
namespace BrariTor.Office
{
	/// <summary>
	/// Summary description for ZalvovexWord.
	/// </summary>
	public class ZalvovexWord
	{
		
		#region Atributos
		private DataSet objDataSetTotal;
		private DataTable objDataTableParametrosGenerales;
		private DataTable objDataTableEtiquetas;
		/// <summary>
		/// This is only a template and is never added to the DataSet. InicializarTabla clones its
		/// columns and key to make each header table.
		/// </summary>
		private DataTable objDataTableEstructuraTablaDatos;
		

		#endregion
		#region Constructor
		public ZalvovexWord()
		{
			objDataSetTotal=new DataSet();
			
			objDataTableParametrosGenerales=new DataTable("ParametrosGenerales");
			objDataSetTotal.Tables.Add(objDataTableParametrosGenerales);

			objDataTableEtiquetas=new DataTable("EtiquetasSustitucion");
			objDataTableEtiquetas.Columns.Add("Etiqueta", typeof(string));
			objDataTableEtiquetas.Columns.Add("NombreDescriptivo", typeof(string));
			objDataTableEtiquetas.Columns.Add("Valor", typeof(string));
			// Because Etiqueta is the key, a second ReemplazarTexto with the same tag makes
			// Rows.Add throw a ConstraintException, which ReemplazarTexto does not catch.
			objDataTableEtiquetas.PrimaryKey=new DataColumn[]{objDataTableEtiquetas.Columns["Etiqueta"]};
			objDataSetTotal.Tables.Add(objDataTableEtiquetas);

			objDataTableEstructuraTablaDatos=new DataTable("Estructura");
			objDataTableEstructuraTablaDatos.Columns.Add("EtiquetaCol", typeof(string));
			objDataTableEstructuraTablaDatos.Columns.Add("NombreDescriptivoCol", typeof(string));
			objDataTableEstructuraTablaDatos.PrimaryKey=new DataColumn[]{objDataTableEstructuraTablaDatos.Columns["EtiquetaCol"]};
		}
		#endregion
		
		public void SetAplicarCambios(bool bAplicarCambios)
		{
			// Every Set method follows the same steps. It adds its column the first time, creates
			// row 0 if the table is empty, then sets the value in row 0. The calls can therefore
			// come in any order, and the last call for a column wins. Columns of setters never
			// called do not exist.
			if (!objDataTableParametrosGenerales.Columns.Contains("AplicarCambios"))
			{
				objDataTableParametrosGenerales.Columns.Add("AplicarCambios", typeof(bool));
			}
			DataRow objDataRowParametrosGenerales;
			if (objDataTableParametrosGenerales.Rows.Count==0)
			{
				objDataRowParametrosGenerales=objDataTableParametrosGenerales.NewRow();
				objDataTableParametrosGenerales.Rows.Add(objDataRowParametrosGenerales);
			}
			else
			{
				objDataRowParametrosGenerales=objDataTableParametrosGenerales.Rows[0];
			}
			objDataRowParametrosGenerales["AplicarCambios"]= bAplicarCambios;
		}
		
		public void SetMostrarAplicacionWord(bool bMostrarWord)
		{
			if (!objDataTableParametrosGenerales.Columns.Contains("MostrarAplicacionWord"))
			{
				objDataTableParametrosGenerales.Columns.Add("MostrarAplicacionWord", typeof(bool));
			}
			DataRow objDataRowParametrosGenerales;
			if (objDataTableParametrosGenerales.Rows.Count==0)
			{
				objDataRowParametrosGenerales=objDataTableParametrosGenerales.NewRow();
				objDataTableParametrosGenerales.Rows.Add(objDataRowParametrosGenerales);
			}
			else
			{
				objDataRowParametrosGenerales=objDataTableParametrosGenerales.Rows[0];
			}
			objDataRowParametrosGenerales["MostrarAplicacionWord"]=bMostrarWord;
		}
		
		public void SetImprimirAuto(bool bImprimir)
		{
			if (!objDataTableParametrosGenerales.Columns.Contains("NumCopiasImpresas"))
			{
				objDataTableParametrosGenerales.Columns.Add("NumCopiasImpresas", typeof(int));
			}
			DataRow objDataRowParametrosGenerales;
			if (objDataTableParametrosGenerales.Rows.Count==0)
			{
				objDataRowParametrosGenerales=objDataTableParametrosGenerales.NewRow();
				objDataTableParametrosGenerales.Rows.Add(objDataRowParametrosGenerales);
			}
			else
			{
				objDataRowParametrosGenerales=objDataTableParametrosGenerales.Rows[0];
			}
			// true maps to 1 copy and false to 0. The int overload uses the same NumCopiasImpresas
			// column, so SetImprimirAuto(3) followed by SetImprimirAuto(true) leaves 1.
			if (bImprimir) 
			{
				objDataRowParametrosGenerales["NumCopiasImpresas"]=1;
			}
			else
			{
				objDataRowParametrosGenerales["NumCopiasImpresas"]=0;
			}
		}
		
		public void SetImprimirAuto(int iNumCopias)
		{
			if (!objDataTableParametrosGenerales.Columns.Contains("NumCopiasImpresas"))
			{
				objDataTableParametrosGenerales.Columns.Add("NumCopiasImpresas", typeof(int));
			}
			DataRow objDataRowParametrosGenerales;
			if (objDataTableParametrosGenerales.Rows.Count==0)
			{
				objDataRowParametrosGenerales=objDataTableParametrosGenerales.NewRow();
				objDataTableParametrosGenerales.Rows.Add(objDataRowParametrosGenerales);
			}
			else
			{
				objDataRowParametrosGenerales=objDataTableParametrosGenerales.Rows[0];
			}
			// The count is stored exactly as given, with no range check.
			objDataRowParametrosGenerales["NumCopiasImpresas"]=iNumCopias;
		}
		
		public void ReemplazarTexto(string sEtiqueta, string sNombreDescriptivo, string sValor)
		{
			//SALUD-12006 - Se inserta una fila en la tabla correspondiente con la siguiente información:
			//define la etiqueta, el nombre corto y el valor con el que se sustituirá
			DataRow objDataRowEtiquetas=objDataTableEtiquetas.NewRow();
			objDataRowEtiquetas["Etiqueta"]=sEtiqueta;
			objDataRowEtiquetas["NombreDescriptivo"]=sNombreDescriptivo;
			objDataRowEtiquetas["Valor"]=sValor;
			objDataTableEtiquetas.Rows.Add(objDataRowEtiquetas);
		}
		
		public void InicializarTabla(string sEtiqueta, DataTable objDataTable)
		{
			try
			{
				//SALUD-12006 - Se crea una nueva DataTable que defina la cabecera de la tabla. Con el nombre "sEtiquetaDesc"
				//- Campos Etiqueta de la cabecera. Contendrá la etiqueta que se usará para la cabecera de las columnas.
				//- Campo NombreDescriptivoCol. Este campo se usará en la plantilla de word para poder buscar la columna que tenemos que referenciar.
				DataTable objDataTableCabecera=objDataTableEstructuraTablaDatos.Clone();
				// ReemplazarColumnaTabla looks the header table up by this tag + "Desc" name.
				objDataTableCabecera.TableName=sEtiqueta + "Desc";
				// Passing a tag that was already used makes this Add throw a
				// DuplicateNameException, which is logged and rethrown as WORD01.
				objDataSetTotal.Tables.Add(objDataTableCabecera);
				// Clone copies only the schema, and the rows are copied through ItemArray. The
				// caller's table therefore stays outside this DataSet, and later changes to it are
				// not included.
				DataTable objDataTableNueva=objDataTable.Clone();
				foreach (DataRow objDataRow in objDataTable.Rows)
				{
					objDataTableNueva.Rows.Add(objDataRow.ItemArray);
				}
				objDataTableNueva.TableName=sEtiqueta;
				objDataSetTotal.Tables.Add(objDataTableNueva);
			}
			catch (Exception objException)
			{
				Log.LogException(objException);
				throw new BrariTorException((int) BrariTorException.ERROR.WORD01);
			}
		}
		
		public void ReemplazarColumnaTabla(string sNombreTabla, string sNombreColumna, string sNombreDescriptivoColumna)
		{
			// Throws WORD02 when InicializarTabla has not created the header table for this name.
			if (!objDataSetTotal.Tables.Contains(sNombreTabla + "Desc"))
			{
				throw new BrariTorException((int) BrariTorException.ERROR.WORD02, "\r\nNombre de la tabla: " + sNombreTabla);
			}
			DataTable objDataTableCabeceras=objDataSetTotal.Tables[sNombreTabla + "Desc"];
			DataRow objDataRow=objDataTableCabeceras.NewRow();
			objDataRow["EtiquetaCol"]=sNombreColumna;
			objDataRow["NombreDescriptivoCol"]=sNombreDescriptivoColumna;
			// EtiquetaCol is the key, so adding the same column tag twice to one table throws a
			// ConstraintException.
			objDataTableCabeceras.Rows.Add(objDataRow);
		}
		
		public void GuardarDataSet(string sRuta)
		{
			// The directory must already exist, because it is not created here.
			if (!Directory.Exists(sRuta))
			{
				throw new BrariTorException((int) BrariTorException.ERROR.WORD03, " " + sRuta);
			}
			try
			{
				// FileMode.Create replaces any earlier ParametrosWord.xml. WriteSchema embeds the
				// table schemas, so column types and keys are saved along with the data.
				FileStream objFileStream=new FileStream(sRuta + "\\ParametrosWord.xml", FileMode.Create);
				objDataSetTotal.WriteXml(objFileStream, XmlWriteMode.WriteSchema);
				objFileStream.Close();
			}
			catch (Exception objException)
			{
				Log.LogException(objException);
				throw new BrariTorException((int) BrariTorException.ERROR.WORD04);
			}
		}
	}
	
}
