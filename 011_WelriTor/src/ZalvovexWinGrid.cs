/*
 * Extends the grid with personalisation flags, copying and Excel export. The constructor hooks two
 * handlers: each layout initialisation turns on the add-row template at the bottom, and Tab in the
 * last column of the last row appends a row, which works because IsInputKey lets Tab reach
 * KeyDown. Clone and CopiaSinDataSet rebuild a grid from a saved layout stream. The export methods
 * bind a DataSet and run the Excel exporter, with TratarCeldas blanking dates in year 1 or 100.
 * CopiarCeldasExcel and CopiarCeldasCSV turn the selected cells into a tab- or comma-separated
 * block on the clipboard.
 */
namespace WelriTor {
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Drawing;
using WelriTor.CalcManager;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
	/// <summary>
	/// Descripción breve de ZalvovexGrid
	/// </summary>
	/// 
	public class ZalvovexWinGrid : UltraGrid, ICloneable, ISHMControlPersonalizable
	{
		private Color objColorFondo;
		private bool bSoloLectura;
		private bool bModificableDiseño = true;
		private bool bModificableHabilitado = true;
		private bool bModificableVisible = true;
		private bool bVisibleDiseño = true;
		/// <summary>
		/// Opaque object held for callers through SetZalvovexGridClass and GetZalvovexGridClass;
		/// Clone and CopiaSinDataSet do not carry it to the copy.
		/// </summary>
		private object objZalvovexGridClass = null;
		/// <summary>
		/// Exposed through CalcManagerZALVOVEX, whose setter is internal, so only code in this
		/// assembly can attach one; copies start without it.
		/// </summary>
		private ZalvovexCalcManager objZalvovexCalcManager;
		private int iEventCount;

		/// <summary>
		/// The Infragistics grid this control is (the screens reach its layout through this name).
		/// </summary>
		public UltraGrid objUltraGrid
		{
			get { return this; }
		}


		/// <summary>
		/// Both handlers are attached here, so every instance, including clones and the hidden
		/// export grid, gets the bottom add-row template and the Tab-to-add behaviour.
		/// </summary>
		public ZalvovexWinGrid():base()
		{
			bModificableDiseño = true;	
			bModificableHabilitado = true;
			bSoloLectura = false;
			objZalvovexGridClass = null;
			this.InitializeLayout += new InitializeLayoutEventHandler(InitializeLayout_EventHandler);
			this.KeyDown += new KeyEventHandler(KeyDown_EventHandler);
		}		

		#region ICloneable Members
		/// <summary>
		/// Builds an unparented grid holding a copy of the DataSet, the same layout and the listed
		/// behaviour settings. DataSource must be a DataSet because it is cast directly. Handlers
		/// other than the two the constructor wires are not copied.
		/// </summary>
		public object Clone()
		{
			ZalvovexWinGrid objClone = new ZalvovexWinGrid();
			objClone.DataSource = BrariTor.General.ClonarDataSet((DataSet)this.DataSource);

			// Save leaves the stream at its end, so it is rewound to position 0 before Load reads
			// the layout back.
			MemoryStream stream = new MemoryStream();
			this.DisplayLayout.Save(stream);
			stream.Position=0;
			objClone.DisplayLayout.Load(stream);
			stream.Close();

			objClone.RowUpdateCancelAction = this.RowUpdateCancelAction;
			objClone.Size = this.Size;
			objClone.Location = this.Location;
			objClone.DataMember = this.DataMember;
			objClone.ExitEditModeOnLeave = this.ExitEditModeOnLeave;
			objClone.UpdateMode = this.UpdateMode;    
			return objClone;
		}
		#endregion

        /// <summary>
        /// Same as Clone, except that the very same DataSource object is assigned, so both grids
        /// show and edit one set of data; no cast is made, so any source type works.
        /// </summary>
        public ZalvovexWinGrid CopiaSinDataSet() {
            ZalvovexWinGrid objClone = new ZalvovexWinGrid();
            objClone.DataSource = this.DataSource;

            MemoryStream stream = new MemoryStream();
            this.DisplayLayout.Save(stream);
            stream.Position = 0;
            objClone.DisplayLayout.Load(stream);
            stream.Close();

            objClone.RowUpdateCancelAction = this.RowUpdateCancelAction;
            objClone.Size = this.Size;
            objClone.Location = this.Location;
            objClone.DataMember = this.DataMember;
            objClone.ExitEditModeOnLeave = this.ExitEditModeOnLeave;
            objClone.UpdateMode = this.UpdateMode;
            return objClone;
        }

		#region ISHMControlPersonalizable Members

		public bool SoloLectura
		{
			get
			{
				return this.bSoloLectura;
			}
			set
			{
				this.bSoloLectura = value;
			}
		}

		public bool Clave
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public Color ColorDeFondo
		{
			get
			{
				return this.objColorFondo;
			}
			set
			{
				this.objColorFondo=value;
				this.BackColor=value;
			}
		}

		public bool ModificableDiseño
		{
			get
			{
				
				return this.bModificableDiseño;
			}
			set
			{
				this.bModificableDiseño=value;
			}
		}

		public bool ModificableHabilitado
		{
			get
			{
				if(Clave)
					return false;
				return this.bModificableHabilitado;
			}
			set
			{
				if (Clave)
				{
					this.bModificableHabilitado=false;
					return;
				}
				this.bModificableHabilitado=value;
			}
		}
		public bool ZalvovexVisible
		{
			get
			{
				return this.bVisibleDiseño;
			}
			set
			{
				this.bVisibleDiseño=value;
				this.Visible=value;
			}
		}
		public bool ModificableVisible
		{
			get
			{
				if(Clave)
					return false;
				return this.bModificableVisible;
			}
			set
			{
				if (Clave)
				{
					this.bModificableVisible=false;
					return;
				}
				this.bModificableVisible=value;
			}
		}
		#endregion

		/// <summary>
		/// Negative assignments are clamped: setting -3 stores 0, setting 5 stores 5. This class
		/// never changes the value by itself.
		/// </summary>
		public int EventCounter
		{
			get
			{
				return this.iEventCount;
			}
			set
			{
				this.iEventCount=value<0?0:value;
			}
		}

		public ZalvovexCalcManager CalcManagerZALVOVEX
		{
			get{return this.objZalvovexCalcManager;}
			internal set{this.objZalvovexCalcManager=value;}
		}

		public void SetZalvovexGridClass(object objZalvovexGridClassParam)
		{
			this.objZalvovexGridClass=objZalvovexGridClassParam;
		}

		public object GetZalvovexGridClass()
		{
			return this.objZalvovexGridClass;
		}

		/// <summary>
		/// Runs each time the grid raises InitializeLayout, so any earlier AllowAddNew setting is
		/// replaced by the bottom add-row template.
		/// </summary>
		public void InitializeLayout_EventHandler(object sender, InitializeLayoutEventArgs e){
			this.DisplayLayout.Override.AllowAddNew=Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
		}
		/// <summary>
		/// Adds a row when Tab is pressed in the last column of band 0 while the last top-level row
		/// is active. It depends on IsInputKey returning true; otherwise Tab would move focus
		/// before KeyDown fires. A band-level AddNew and the AddNewRow action are both issued.
		/// </summary>
		public void KeyDown_EventHandler(object sender, KeyEventArgs e){			
			if (this.ActiveRow == this.GetRow(ChildRow.Last)){
				if (this.ActiveCell != null && this.ActiveCell.Column.Index == this.DisplayLayout.Bands[0].Columns.Count - 1 && e.KeyCode == Keys.Tab){
					this.DisplayLayout.Bands[0].AddNew();
					this.PerformAction(UltraGridAction.AddNewRow, false, false);
				}
			}
		}

		public void ExportarGridAExcel(System.Windows.Forms.Form objForm, string sNombreTabla){
			WelriTor.ZalvovexWinGrid objGridNuevo = new WelriTor.ZalvovexWinGrid();
			objForm.Controls.Add(objGridNuevo);
			objGridNuevo.Visible = false;
			UltraGridExcelExporter objExporter = new UltraGridExcelExporter();
			objExporter.CellExporting += new CellExportingEventHandler(TratarCeldas); 
			string filename;

			SaveFileDialog objSaveFile = new SaveFileDialog();
			objSaveFile.Filter = "Ficheros de texto (xls)|*.xls";
			objSaveFile.InitialDirectory = @"C:\";
			System.Windows.Forms.DialogResult objResultado = objSaveFile.ShowDialog();
			if(objResultado == System.Windows.Forms.DialogResult.OK)
			{	
				filename = objSaveFile.FileName;
				if (sNombreTabla.ToUpper().Equals("TODO"))
                    objGridNuevo.DataSource = (DataSet)this.DataSource;
				else{
					DataSet objDacSet = new DataSet();
					// Copy() detaches the table, since a DataTable can belong to only one DataSet
					// and adding the original would throw.
					objDacSet.Tables.Add(((DataSet)this.DataSource).Tables[sNombreTabla].Copy());
					objGridNuevo.DataSource =objDacSet;
					objGridNuevo.DataMember = objDacSet.Tables[sNombreTabla].TableName;
				}
				objGridNuevo.DataBind();
				objExporter.Export(objGridNuevo,filename);
				Process.Start(filename);
			}
		}


		/// <summary>
		/// Unlike ExportarGridAExcel, this rebinds the grid itself to objDataSet, and that binding
		/// remains after export. An iNivel of 2 switches DataMember to the second table, which must
		/// exist; any other value leaves DataMember as it was. Cancelling the dialog leaves the
		/// grid unchanged.
		/// </summary>
		public void ExportarGrid(DataSet objDataSet, int iNivel)
		{
			UltraGridExcelExporter objExporter = new UltraGridExcelExporter();
			objExporter.CellExporting += new CellExportingEventHandler(TratarCeldas); 
			string filename;

			SaveFileDialog objSaveFile = new SaveFileDialog();
			objSaveFile.Filter = "Ficheros de texto (xls)|*.xls";
			System.Windows.Forms.DialogResult objResultado = objSaveFile.ShowDialog();
			if(objResultado == System.Windows.Forms.DialogResult.OK)
			{	
				filename = objSaveFile.FileName;
				this.DataSource = objDataSet;
				if (iNivel==2)
					this.DataMember = objDataSet.Tables[1].TableName;
				DataBind();
				objExporter.Export(this,filename);
				objExporter.Dispose();
				Process.Start(filename);
			}
		}

		/// <summary>
		/// Writes straight to sPathFile with no dialog and without opening the file; the grid keeps
		/// the new binding, as in the other overload.
		/// </summary>
		public void ExportarGrid(DataSet objDataSet, int iNivel, string sPathFile)
		{			
			UltraGridExcelExporter objExporter = new UltraGridExcelExporter();
			objExporter.CellExporting += new CellExportingEventHandler(TratarCeldas); 
			
			this.DataSource = objDataSet;
			if (iNivel==2)
				this.DataMember = objDataSet.Tables[1].TableName;
			DataBind();
			
			objExporter.Export(this,sPathFile);
			objExporter.Dispose();
		}

		/// <summary>
		/// Returns the chosen path, or string.Empty when the dialog is cancelled, in which case
		/// nothing is bound or exported.
		/// </summary>
		public string ExportarGridAndGetPath(DataSet objDataSet, int iNivel)
		{			
			UltraGridExcelExporter objExporter = new UltraGridExcelExporter();
			objExporter.CellExporting += new CellExportingEventHandler(TratarCeldas); 

			string filename = string.Empty;

			SaveFileDialog objSaveFile = new SaveFileDialog();
			objSaveFile.Filter = "Ficheros de texto (xls)|*.xls";
			System.Windows.Forms.DialogResult objResultado = objSaveFile.ShowDialog();
			if(objResultado == System.Windows.Forms.DialogResult.OK)
			{	
				filename = objSaveFile.FileName;
				this.DataSource = objDataSet;
				if (iNivel==2)
					this.DataMember = objDataSet.Tables[1].TableName;
				DataBind();
				objExporter.Export(this,filename);
				objExporter.Dispose();
				Process.Start(filename);
			}
			return filename;
		}

		/// <summary>
		/// Called for each exported cell: a DateTime in year 1, the year of DateTime.MinValue, or
		/// in year 100 is replaced by DBNull and written as an empty cell; every other value passes
		/// through unchanged.
		/// </summary>
		public void TratarCeldas(object sender, CellExportingEventArgs e)
		{
			if (e.Value is DateTime)
			{
				DateTime objHora = (DateTime)e.Value;
					if (objHora.Year == 100 || objHora.Year == 1)
					{
                    e.Value = DBNull.Value;
					}
			}
		}

		/// <summary>
		/// Treating every key as input keeps Tab, the arrow keys and Enter in the grid instead of
		/// using them for dialog navigation; KeyDown_EventHandler needs this in order to see Tab.
		/// </summary>
		protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
		{
				return true;
		}

		/// <summary>
		/// Snapshot of one selected cell, holding its row index, column index and display text,
		/// which is sorted before the text block is built.
		/// </summary>
		private struct CellData
		{
			public int fila;
			public int columna;
			public string Text;
		}

		//Comparador utilizado para ordenar un array de CellData por renglón y
		//columna.
		private class CellDataComparer : IComparer
		{
			/// <summary>
			/// Orders by row and then by column: (1,5) comes before (2,0), and (2,0) before (2,3);
			/// equal positions compare as 0.
			/// </summary>
			public int Compare(Object x, Object y)
			{
				CellData objCell1 = (CellData)x;
				CellData objCell2 = (CellData)y;

				if (objCell1.fila < objCell2.fila)
					return -1;
				else if (objCell1.fila == objCell2.fila)
				{
					if (objCell1.columna < objCell2.columna)
						return -1;
					else if (objCell1.columna == objCell2.columna)
						return 0;
					else
						return 1;
				}
				else
					return 1;
			}
		}

		/// <summary>
		/// Copies the selected cells as a tab-separated block, with one line per row and empty
		/// fields filling the gaps from the leftmost selected column. Example: cells (0,1 'A'),
		/// (0,3 'B') and (1,2 'C') give A, tab, tab, B, newline, tab, C, newline, then a NUL. With
		/// no selection the clipboard is left alone.
		/// </summary>
		public void CopiarCeldasExcel()
		{
            CellData[] objCells = new CellData[this.Selected.Cells.Count];
			if (objCells.Length == 0)
				return;
			int i = 0;
			int iMinColumn = int.MaxValue;
			int iMaxColumn = 0;
			StringBuilder objRenglon = new StringBuilder();

			foreach(UltraGridCell objCell in this.Selected.Cells) 
			{
				objCells[i].fila = objCell.Row.Index;
				objCells[i].columna = objCell.Column.Index;
				objCells[i].Text = objCell.Text;
				if (objCells[i].columna < iMinColumn)
                    iMinColumn = objCells[i].columna;
				if (objCells[i].columna> iMaxColumn)
                    iMaxColumn = objCells[i].columna;
				i++;
			}

			//Ordenamos nuestro array de CellData por renglón y columna.
			Array.Sort(objCells, new CellDataComparer());

			//Llenado de buffer con lo cortado.
			int iRenglonActual = objCells[objCells.GetLowerBound(0)].fila;
			// Each row counts from the smallest selected column, so columns to the left of the
			// selection produce no empty fields.
			int iColumnaActual = iMinColumn;

			for(int k = objCells.GetLowerBound(0); k <= objCells.GetUpperBound(0); k++)
			{
				if (objCells[k].fila != iRenglonActual)
				{
					// Drops the tab written after the previous row's last cell before the line
					// break.
					objRenglon.Remove(objRenglon.Length - 1, 1);
					objRenglon.Append(Environment.NewLine);
					iRenglonActual = objCells[k].fila;
					iColumnaActual = iMinColumn;
				}

				// Writes one empty field for each column skipped between the last written cell and
				// this one.
				if (iColumnaActual < objCells[k].columna)
				{
					for (int j = iColumnaActual; j < objCells[k].columna; j++)
					{
						iColumnaActual++;
						objRenglon.Append("\t");
					}
				}

				// Leading and trailing spaces are trimmed; the tab after each cell is removed
				// again at the next row break or at the end.
				objRenglon.Append(objCells[k].Text.TrimEnd(' ').TrimStart(' ') + "\t");
				iColumnaActual++;
			}
			objRenglon.Remove(objRenglon.Length - 1, 1);
			objRenglon.Append(Environment.NewLine);
			objRenglon.Append('\0');
            System.Windows.Forms.Clipboard.SetText(objRenglon.ToString());

		}

		/// <summary>
		/// Follows the same row, gap and trailing-separator rules as CopiarCeldasExcel, using
		/// commas. Example: cells (0,0 'x') and (0,2 '1,5') give x, comma, comma, then "1,5" in
		/// quotes, newline, NUL.
		/// </summary>
		public void CopiarCeldasCSV()
		{
            CellData[] objCells = new CellData[this.Selected.Cells.Count];
			if (objCells.Length == 0)
				return;
			int i = 0;
			int iMinColumn = int.MaxValue;
			int iMaxColumn = 0;
			StringBuilder objRenglon = new StringBuilder();

			foreach(UltraGridCell objCell in this.Selected.Cells) 
			{
				objCells[i].fila = objCell.Row.Index;
				objCells[i].columna = objCell.Column.Index;
				objCells[i].Text = objCell.Text;
				if (objCells[i].columna < iMinColumn)
                    iMinColumn = objCells[i].columna;
				if (objCells[i].columna> iMaxColumn)
                    iMaxColumn = objCells[i].columna;
				i++;
			}

			//Ordenamos nuestro array de CellData por renglón y columna.
			Array.Sort(objCells, new CellDataComparer());

			//Llenado de buffer con lo cortado.
			int iRenglonActual = objCells[objCells.GetLowerBound(0)].fila;
			int iColumnaActual = iMinColumn;

			for(int k = objCells.GetLowerBound(0); k <= objCells.GetUpperBound(0); k++)
			{
				if (objCells[k].fila != iRenglonActual)
				{
					objRenglon.Remove(objRenglon.Length - 1, 1);
					objRenglon.Append(Environment.NewLine);
					iRenglonActual = objCells[k].fila;
					iColumnaActual = iMinColumn;
				}

				if (iColumnaActual < objCells[k].columna)
				{
					for (int j = iColumnaActual; j < objCells[k].columna; j++)
					{
						iColumnaActual++;
						objRenglon.Append(",");
					}
				}
				// Text containing a comma is wrapped in double quotes so it stays one field; the
				// comma test runs on the untrimmed text.
				if (objCells[k].Text.Contains(","))
					objRenglon.Append("\"" + objCells[k].Text.TrimEnd(' ').TrimStart(' ') + "\"" + ",");
				else
					objRenglon.Append(objCells[k].Text.TrimEnd(' ').TrimStart(' ') + ",");
				iColumnaActual++;
			}
			objRenglon.Remove(objRenglon.Length - 1, 1);
			objRenglon.Append(Environment.NewLine);
			objRenglon.Append('\0');
            System.Windows.Forms.Clipboard.SetText(objRenglon.ToString());

		}

		/// <summary>
		/// Appends an unbound column with this key at the end of band 0, then looks it up by key to
		/// set its format, horizontal alignment and width; a width of 0 also hides it.
		/// </summary>
		public void addColumn(string key, Infragistics.Win.HAlign alineacion, string formato, int ancho)
		{
			this.DisplayLayout.Bands[0].Columns.Insert(this.DisplayLayout.Bands[0].Columns.Count, key);
			this.DisplayLayout.Bands[0].Columns[key].Format = formato;
			this.DisplayLayout.Bands[0].Columns[key].CellAppearance.TextHAlign = alineacion;
			this.DisplayLayout.Bands[0].Columns[key].Width = ancho;
			if (ancho == 0)
				this.DisplayLayout.Bands[0].Columns[key].Hidden = true;
		}

		/// <summary>
		/// Adds the column as the other overload does, then sets its header caption to texto.
		/// </summary>
		public void addColumn(string key, string texto, Infragistics.Win.HAlign alineacion, string formato, int ancho)
		{
			addColumn(key, alineacion, formato, ancho);
			this.DisplayLayout.Bands[0].Columns[key].Header.Caption = texto;
		}


	} // Fin de la Clase
} // Fin del Namespace
