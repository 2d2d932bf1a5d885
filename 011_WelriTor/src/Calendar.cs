/*
 * A month-view calendar control: a 6×7 grid with Sunday in column 0 shows the day numbers of one
 * month, and two buttons step the month back or forward within the same year. Day rows from three
 * DataTables tint their days' cells. CargarCalendario fills the grid and sets the shared year,
 * month and offset fields. Redibujar reloads the grid and then paints the holiday, special and
 * worker tables in that order, so a later table's color wins for a shared day. Selecting a grid
 * cell updates the chosen day and raises CellChange; button clicks redraw and raise MonthChange.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Globalization;
using IxraRex;

namespace WelriTor
{
    public class Calendar : System.Windows.Forms.UserControl
    {
        private ZalvovexButton objButtonIzq;
        private ZalvovexButton objButtonDer;
        private ZalvovexTextEditor objTextEditorMes;

        private System.Windows.Forms.DataGridView objDataGridCalendar;
        private System.Windows.Forms.DataGridViewTextBoxColumn DOMINGO;
        private System.Windows.Forms.DataGridViewTextBoxColumn LUNES;
        private System.Windows.Forms.DataGridViewTextBoxColumn MARTES;
        private System.Windows.Forms.DataGridViewTextBoxColumn MIERCOLES;
        private System.Windows.Forms.DataGridViewTextBoxColumn JUEVES;
        private System.Windows.Forms.DataGridViewTextBoxColumn VIERNES;
        private System.Windows.Forms.DataGridViewTextBoxColumn SABADO;

        private GregorianCalendar objGlobalCalendar = new GregorianCalendar();

        /// <summary>
        /// Weekday index of day 1 of the loaded month (0 Sunday to 6 Saturday), which is also the
        /// number of empty cells before day 1 in row 0; Pintar uses it to map a day to its cell.
        /// </summary>
        private int iDesplazamiento;
        private int iAnioActual;
        private int iMesActual;
        private int iDiaActual;
        /// <summary>
        /// Column cursor of the fill loop in CargarCalendario; after loading it holds the column
        /// where that loop stopped, and Redibujar selects that column in row 0.
        /// </summary>
        private int iColInicial;


        /// <summary>
        /// Rows are read by Pintar(DataTable) through the MES, DIA, CONFEST and JORNADA columns;
        /// each table is replaced wholesale by its setter method.
        /// </summary>
        DataTable Holidays = new DataTable();
        DataTable SpecialDays = new DataTable();
        DataTable WorkerDays = new DataTable();

        #region ChangeEvent

        public delegate void ChangeEventHandler(object sender, System.EventArgs e);

        public event ChangeEventHandler CellChange;
        public event ChangeEventHandler MonthChange;

        #endregion

        /// <summary>
        /// Opens on today's month; none of the tables is painted here, because only Redibujar
        /// paints them.
        /// </summary>
        public Calendar()
        {
            InitializeComponent();
            // Six rows fit any month: a 31-day month starting on Saturday needs 6 + 31 = 37 of the
            // 42 cells.
            objDataGridCalendar.RowCount = 6;

            this.CargarCalendario(System.DateTime.Today.Year, System.DateTime.Today.Month);
            this.Refresh();
        }

        #region Propiedades

        /// <summary>
        /// The DateTime constructor throws if iDiaActual is not a valid day of
        /// iAnioActual/iMesActual.
        /// </summary>
        public DateTime SelectedDate()
        {
            DateTime selectedDate = new DateTime(iAnioActual, iMesActual, iDiaActual, objGlobalCalendar);
            return selectedDate;
        }

        /// <summary>
        /// Selecting a cell fires SelectionChanged, which may overwrite iDiaActual and raises
        /// CellChange, so iDiaActual is assigned afterwards to leave iDia as the final value.
        /// </summary>
        public void Redibujar(int iAnio, int iMes, int iDia)
        {
            CargarCalendario(iAnio, iMes);
            Pintar(Holidays);
            Pintar(SpecialDays);
            Pintar(WorkerDays);

            objDataGridCalendar[iColInicial, 0].Selected = true;
            iDiaActual = iDia;
        }

        /// <summary>
        /// Position p = iDia + iDesplazamiento counts cells from the grid start. With offset 3 (the
        /// month starts on Wednesday), day 4 gives p = 7, row 1 and remainder 0, so it lands in
        /// column 6 of row 0; day 5 gives p = 8, so row 1, column 0.
        /// </summary>
        public void Pintar(int iDia, Color color)
        {
            int iFila = (iDia + iDesplazamiento) / 7;
            int iDivision = iDia + iDesplazamiento - (iFila * 7);

            // A remainder of 0 means the day is the Saturday cell of the previous row, because the
            // integer division has already advanced the row.
            if (iDivision == 0)
            {
                objDataGridCalendar[6, (iFila - 1)].Style.BackColor = color;
            }
            else
            {
                // The column expression equals iDivision - 1.
                objDataGridCalendar[(iDia + iDesplazamiento - (iFila * 7)) - 1, iFila].Style.BackColor = color;
            }
        }

        /// <summary>
        /// Only stores the reference; its colors appear on the next Redibujar.
        /// </summary>
        public void FestivosEmpresa(DataTable objDataTableFestivos)
        {
            Holidays = objDataTableFestivos;
        }

        public void DiasEspeciales(DataTable objDataTableDias)
        {
            SpecialDays = objDataTableDias;
        }

        public void DiasTrabajador(DataTable objDataTableDias)
        {
            WorkerDays = objDataTableDias;
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// The grid is read-only, with single-cell selection and no scrollbars; SelectionChanged
        /// and both button Click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.objDataGridCalendar = new System.Windows.Forms.DataGridView();
            this.DOMINGO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LUNES = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MARTES = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MIERCOLES = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JUEVES = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VIERNES = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SABADO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.objButtonIzq = new WelriTor.ZalvovexButton();
            this.objButtonDer = new WelriTor.ZalvovexButton();
            this.objTextEditorMes = new WelriTor.ZalvovexTextEditor();

            ((System.ComponentModel.ISupportInitialize)(this.objDataGridCalendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextEditorMes)).BeginInit();
            this.SuspendLayout();

            // objDataGridCalendar
            this.objDataGridCalendar.AllowUserToAddRows = false;
            this.objDataGridCalendar.AllowUserToDeleteRows = false;
            this.objDataGridCalendar.AllowUserToResizeColumns = false;
            this.objDataGridCalendar.AllowUserToResizeRows = false;
            this.objDataGridCalendar.BackgroundColor = System.Drawing.Color.White;
            this.objDataGridCalendar.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.objDataGridCalendar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.objDataGridCalendar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DOMINGO,
            this.LUNES,
            this.MARTES,
            this.MIERCOLES,
            this.JUEVES,
            this.VIERNES,
            this.SABADO});
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.objDataGridCalendar.DefaultCellStyle = dataGridViewCellStyle3;
            this.objDataGridCalendar.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.objDataGridCalendar.GridColor = System.Drawing.Color.Black;
            this.objDataGridCalendar.Location = new System.Drawing.Point(0, 20);
            this.objDataGridCalendar.MultiSelect = false;
            this.objDataGridCalendar.Name = "objDataGridCalendar";
            this.objDataGridCalendar.ReadOnly = true;
            this.objDataGridCalendar.RowHeadersVisible = false;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.objDataGridCalendar.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.objDataGridCalendar.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.objDataGridCalendar.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.objDataGridCalendar.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
            this.objDataGridCalendar.RowTemplate.DefaultCellStyle.Format = "N0";
            this.objDataGridCalendar.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            this.objDataGridCalendar.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.objDataGridCalendar.RowTemplate.Height = 20;
            this.objDataGridCalendar.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.objDataGridCalendar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.objDataGridCalendar.Size = new System.Drawing.Size(242, 138);
            this.objDataGridCalendar.TabIndex = 0;
            this.objDataGridCalendar.SelectionChanged += new System.EventHandler(this.SelectionChanged);
            //
            // DOMINGO
            //
            this.DOMINGO.FillWeight = 40f;
            this.DOMINGO.HeaderText = "DOM";
            this.DOMINGO.Name = "DOMINGO";
            this.DOMINGO.ReadOnly = true;
            this.DOMINGO.Width = 38;
            // 
            // LUNES
            // 
            this.LUNES.FillWeight = 40F;
            this.LUNES.HeaderText = "LUN";
            this.LUNES.Name = "LUNES";
            this.LUNES.ReadOnly = true;
            this.LUNES.Width = 35;
            // 
            // MARTES
            // 
            this.MARTES.FillWeight = 40F;
            this.MARTES.HeaderText = "MAR";
            this.MARTES.Name = "MARTES";
            this.MARTES.ReadOnly = true;
            this.MARTES.Width = 35;
            // 
            // MIERCOLES
            // 
            this.MIERCOLES.FillWeight = 40F;
            this.MIERCOLES.HeaderText = "MIE";
            this.MIERCOLES.Name = "MIERCOLES";
            this.MIERCOLES.ReadOnly = true;
            this.MIERCOLES.Width = 32;
            // 
            // JUEVES
            // 
            this.JUEVES.FillWeight = 40F;
            this.JUEVES.HeaderText = "JUE";
            this.JUEVES.Name = "JUEVES";
            this.JUEVES.ReadOnly = true;
            this.JUEVES.Width = 32;
            // 
            // VIERNES
            // 
            this.VIERNES.FillWeight = 40F;
            this.VIERNES.HeaderText = "VIE";
            this.VIERNES.Name = "VIERNES";
            this.VIERNES.ReadOnly = true;
            this.VIERNES.Width = 32;
            // 
            // SABADO
            // 
            this.SABADO.FillWeight = 40F;
            this.SABADO.HeaderText = "SAB";
            this.SABADO.Name = "SABADO";
            this.SABADO.ReadOnly = true;
            this.SABADO.Width = 35;
            // 
            // objButtonIzq
            //
            Infragistics.Win.Appearance objappearance6 = new Infragistics.Win.Appearance();
            objappearance6.BackColor = System.Drawing.Color.Gray;
            objappearance6.FontData.BoldAsString = "True";
            objappearance6.ForeColor = System.Drawing.Color.Black;
            objappearance6.TextHAlignAsString = "Center";
            this.objButtonIzq.Appearance = objappearance6;
            this.objButtonIzq.Clave = false;
            this.objButtonIzq.ColorDeFondo = System.Drawing.Color.Empty;
            this.objButtonIzq.Location = new System.Drawing.Point(0, 0);
            this.objButtonIzq.ModificableDiseño = true;
            this.objButtonIzq.ModificableHabilitado = true;
            this.objButtonIzq.ModificableVisible = true;
            this.objButtonIzq.Name = "objButtonIzq";
            this.objButtonIzq.ZalvovexVisible = true;
            this.objButtonIzq.Size = new System.Drawing.Size(24, 21);
            this.objButtonIzq.SoloLectura = false;
            this.objButtonIzq.TabIndex = 1;
            this.objButtonIzq.Text = "<";
            this.objButtonIzq.Click += new System.EventHandler(this.objButtonIzq_Click);
            // 
            // objButtonDer
            // 
            Infragistics.Win.Appearance objappearance7 = new Infragistics.Win.Appearance();
            objappearance7.BackColor = System.Drawing.Color.Gray;
            objappearance7.BorderColor = System.Drawing.Color.Black;
            objappearance7.FontData.BoldAsString = "True";
            objappearance7.ForeColor = System.Drawing.Color.Black;
            objappearance7.TextHAlignAsString = "Center";
            this.objButtonDer.Appearance = objappearance7;
            this.objButtonDer.Clave = false;
            this.objButtonDer.ColorDeFondo = System.Drawing.Color.Empty;
            this.objButtonDer.Location = new System.Drawing.Point(218, 0);
            this.objButtonDer.ModificableDiseño = true;
            this.objButtonDer.ModificableHabilitado = true;
            this.objButtonDer.ModificableVisible = true;
            this.objButtonDer.Name = "objButtonDer";
            this.objButtonDer.ZalvovexVisible = true;
            this.objButtonDer.Size = new System.Drawing.Size(24, 21);
            this.objButtonDer.SoloLectura = false;
            this.objButtonDer.TabIndex = 2;
            this.objButtonDer.Text = ">";
            this.objButtonDer.Click += new System.EventHandler(this.objButtonDer_Click);
            // 
            // objTextEditorMes
            // 
            Infragistics.Win.Appearance objappearance4 = new Infragistics.Win.Appearance();
            objappearance4.BackColor = System.Drawing.Color.Silver;
            objappearance4.TextHAlignAsString = "Center";
            this.objTextEditorMes.Appearance = objappearance4;
            this.objTextEditorMes.BackColor = System.Drawing.Color.Silver;
            this.objTextEditorMes.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objTextEditorMes.Clave = false;
            this.objTextEditorMes.ColorDeFondo = System.Drawing.Color.Silver;
            this.objTextEditorMes.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objTextEditorMes.Location = new System.Drawing.Point(24, 1);
            this.objTextEditorMes.ModificableDiseño = true;
            this.objTextEditorMes.ModificableHabilitado = true;
            this.objTextEditorMes.ModificableVisible = true;
            this.objTextEditorMes.Name = "objTextEditorMes";
            this.objTextEditorMes.ZalvovexVisible = true;
            this.objTextEditorMes.Size = new System.Drawing.Size(194, 19);
            this.objTextEditorMes.SoloLectura = false;
            this.objTextEditorMes.TabIndex = 3;
            // 
            // Calendar
            // 
            this.Controls.Add(this.objButtonIzq);
            this.Controls.Add(this.objButtonDer);
            this.Controls.Add(this.objTextEditorMes);
            this.Controls.Add(this.objDataGridCalendar);
            this.Name = "Calendar";
            this.Size = new System.Drawing.Size(242, 159);
            ((System.ComponentModel.ISupportInitialize)(this.objDataGridCalendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextEditorMes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void CargarCalendario(int iAnio, int iMes)
        {
            iAnioActual = iAnio;
            iMesActual = iMes;
            // Navigation is confined to months 1 to 12 of a single year, since the year never
            // changes here.
            objButtonIzq.Enabled = iMes > 1;
            objButtonDer.Enabled = iMes < 12;

            int iDiaSemana = 0;
            DateTime objDateTime = new DateTime(iAnio, iMes, 1, objGlobalCalendar);
            int iTamanoMes = objGlobalCalendar.GetDaysInMonth(iAnio, iMes);
            objTextEditorMes.Text = this.DescripcionMes(iMes);

            // DayOfWeek is mapped to the grid column, with Sunday in column 0.
            switch (objDateTime.DayOfWeek)
            {
                case System.DayOfWeek.Sunday: iDiaSemana = 0; break;
                case System.DayOfWeek.Monday: iDiaSemana = 1; break;
                case System.DayOfWeek.Tuesday: iDiaSemana = 2; break;
                case System.DayOfWeek.Wednesday: iDiaSemana = 3; break;
                case System.DayOfWeek.Thursday: iDiaSemana = 4; break;
                case System.DayOfWeek.Friday: iDiaSemana = 5; break;
                case System.DayOfWeek.Saturday: iDiaSemana = 6; break;
            }

            iDesplazamiento = iDiaSemana;
            int iDia = 1;

            // Clearing first empties the cells past the last day and removes colors painted for
            // the previous month.
            LimpiarGrid();

            for (int iFila = 0; iFila < 6; iFila++)
            {
                // Row 0 starts at the weekday column of day 1 and later rows start at column 0;
                // iDia carries across rows and stops after iTamanoMes, so the remaining cells stay
                // empty.
                if (iFila == 0) { iColInicial = iDiaSemana; iDiaActual = 1; }
                else { iColInicial = 0; }
                while ((iColInicial < 7) && (iDia < iTamanoMes + 1))
                {
                    objDataGridCalendar[iColInicial, iFila].Value = iDia.ToString();
                    iDia = iDia + 1;
                    iColInicial = iColInicial + 1;
                }
            }

            objDataGridCalendar.Refresh();
        }

        private void Pintar(System.Data.DataTable objDataTable)
        {
            int iDia = 0;

            if (objDataTable.Rows.Count > 0)
            {
                // The filter compares MES with a zero-padded two-digit string, so month 3 becomes
                // '03'; an empty table is skipped.
                DataRow[] objDataRows = objDataTable.Select("MES = '" + iMesActual.ToString().PadLeft(2, '0') + "'");
                for (int indice = 0; indice < objDataRows.Length; indice++)
                {
                    iDia = Convert.ToInt32(objDataRows[indice]["DIA"]);

                    // A non-null CONFEST means red whatever JORNADA holds. Otherwise a positive
                    // JORNADA means yellow, and anything else is light gray, the same color as the
                    // weekend columns.
                    if (!Convert.IsDBNull(objDataRows[indice]["CONFEST"]))
                    {
                        Pintar(iDia, Color.Red);
                    }
                    else if (Convert.ToInt64(objDataRows[indice]["JORNADA"]) > 0)
                    {
                        Pintar(iDia, Color.Yellow);
                    }
                    else
                    {
                        Pintar(iDia, Color.LightGray);
                    }
                }
            }
        }

        private void LimpiarGrid()
        {
            for (int iFila = 0; iFila < 6; iFila++)
            {
                for (int iColumna = 0; iColumna < 7; iColumna++)
                {
                    objDataGridCalendar[iColumna, iFila].Value = string.Empty;

                    // Sunday and Saturday columns reset to light gray; the other columns reset to
                    // white.
                    if (iColumna == 0 || iColumna == 6)
                    {
                        if (iColumna == 0)
                        {
                            objDataGridCalendar[iColumna, iFila].Style.BackColor = Color.LightGray;
                        }
                        if (iColumna == 6)
                        {
                            objDataGridCalendar[iColumna, iFila].Style.BackColor = Color.LightGray;
                        }
                    }
                    else
                    {
                        objDataGridCalendar[iColumna, iFila].Style.BackColor = Color.White;
                    }
                }
            }
            objDataGridCalendar.Refresh();
        }

        /// <summary>
        /// Returns an empty string for numbers outside 1 to 12.
        /// </summary>
        private string DescripcionMes(int iMes)
        {
            string sDescripcion = string.Empty;
            switch (iMes)
            {
                case 1: sDescripcion = "ENERO"; break;
                case 2: sDescripcion = "FEBRERO"; break;
                case 3: sDescripcion = "MARZO"; break;
                case 4: sDescripcion = "ABRIL"; break;
                case 5: sDescripcion = "MAYO"; break;
                case 6: sDescripcion = "JUNIO"; break;
                case 7: sDescripcion = "JULIO"; break;
                case 8: sDescripcion = "AGOSTO"; break;
                case 9: sDescripcion = "SEPTIEMPRE"; break;
                case 10: sDescripcion = "OCTUBRE"; break;
                case 11: sDescripcion = "NOVIEMBRE"; break;
                case 12: sDescripcion = "DICIEMBRE"; break;
            }
            return sDescripcion;
        }

        #endregion

        #region Eventos Botones

        private void objButtonDer_Click(object sender, EventArgs e)
        {
            objButtonIzq.Enabled = true;
            // The field is incremented before Redibujar, and reaching 12 disables the forward
            // button; CargarCalendario then sets the same button states again.
            if ((++iMesActual) == 12)
            {
                objButtonDer.Enabled = false;
            }
            Redibujar(iAnioActual, iMesActual, 1);
            
            // Raised after the redraw, with the clicked button as sender.
            if (MonthChange != null)
            {
                MonthChange(sender, e);
            }
        }

        private void objButtonIzq_Click(object sender, EventArgs e)
        {
            objButtonDer.Enabled = true;
            // Mirrors the forward click: reaching month 1 disables the back button.
            if ((--iMesActual) == 1)
            {
                objButtonIzq.Enabled = false;
            }
            Redibujar(iAnioActual, iMesActual, 1);
            
            if (MonthChange != null)
            {
                MonthChange(sender, e);
            }
        }

        #endregion

        #region Selecciones

        void SelectionChanged(object sender, EventArgs e)
        {
            // Selecting an empty cell (before day 1 or after the last day) keeps the previous
            // iDiaActual, but CellChange is still raised.
            if (objDataGridCalendar.SelectedCells.Count > 0 && !Convert.ToString(objDataGridCalendar.SelectedCells[0].Value).Equals(string.Empty))
            {
                iDiaActual = Convert.ToInt32(objDataGridCalendar.SelectedCells[0].Value);

            }
            if (CellChange != null)
            {
                CellChange(sender, e);
            }
        }

        #endregion
    }
}
