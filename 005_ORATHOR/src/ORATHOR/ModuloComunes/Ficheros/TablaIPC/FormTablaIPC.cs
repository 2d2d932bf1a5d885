/*
 * Lets a user view, add, delete and save the year, month and percentage rows of table IPC1 in a
 * grid. InitializeForm creates a grid helper for a query ordered by year. It defines the three
 * columns, the month drop-down and the user's role, then loads the rows, and from then on the
 * helper does the inserting, reloading and saving. Every save goes through
 * ComprobacionesErrorProvider first, whether from Confirmar, from Refrescar after a Yes, or from
 * closing after a Yes. That check writes any problem to the grid's error icon and blocks the save.
 * BeforeCellDeactivate rewrites oversized percentage values through DecimalesTablaIPC.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using Zalvovex.WinForms.Util;
using Zalvovex.TiposDatos;
using Zalvovex.Interfaces;
using ZalvovexMessageBox = Zalvovex.Interfaces.Util.ZalvovexMessageBox;
using WelriTor;
using IxraRex;
using BrariTor;
using ORATHOR.Comunicacion;
using VelvoRia.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;

namespace ORATHOR.ModuloComunes.Ficheros.TablaIPC
{
	/// <summary>
	/// Implements IScreenId through setScreenId, which the constructor calls last.
	/// </summary>
	public class FormTablaIPC : System.Windows.Forms.Form, IScreenId
	{
		private System.ComponentModel.Container components;
		private ZalvovexButton objZalvovexButton_Refrescar;
		private ZalvovexButton objZalvovexButton_Confirmar;
		private ZalvovexButton objZalvovexButton_InsertarLinea;
        private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
        private ZalvovexWinGrid objZalvovexWinGrid_TablaIPC;
		/// <summary>
		/// Grid helper that loads, inserts, saves and reloads the rows shown in the grid; it is
		/// created once, in InitializeForm.
		/// </summary>
		ZalvovexGridSoloClass objZalvovexGridSoloClass;
        /// <summary>
        /// Roles of the current user, read in InitializeForm to choose the role handed to the grid
        /// helper.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore.
        /// </summary>
        private ICore objCore;		

		public FormTablaIPC()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
            InitializeForm();
            // Translates the controls under the id 0200098, the same id used for permissions, the
            // grid and the screen id. It runs before setScreenId, so the screen id is appended to
            // whatever text this call leaves in the title.
            Regionalizar.recorrerControles(this, "0200098", DatosUser.Idioma);
            setScreenId();
		}
		private void InitializeForm()
        {
            this.objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
            this.objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
            this.objZalvovexButton_InsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGrid_TablaIPC, ErrorIconAlignment.TopRight);
            this.objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGrid_TablaIPC, 2);

            DataSet dataSetGrid = new DataSet();
            string sSQL = "SELECT IPCAN,IPCMES,IPCPOR FROM IPC1 ORDER BY IPCAN";
            // The helper is given the grid, the DataSet, the main connection and the IPC1 table
            // name; rows come back ordered by year only.
            objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGrid_TablaIPC,
                sSQL, ref dataSetGrid, false, BBDDOrathor.GetConexionPrincipal(), new string[] { "IPC1" });
            objZalvovexGridSoloClass.inicializarEventos();
            objZalvovexGridSoloClass.InsertarColumnaGrid("IPCAN", "Año", 80, 50, 140,
               4, false, false, true,
               "Centro", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("IPCMES", "Mes", 100, 50, 190,
              2, 
               false, false, true,
               "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("IPCPOR", "Porcentaje", 100, 50, 190,
            6,false, false, true, "Derecha",
            0);

            objZalvovexGridSoloClass.setDecimal("IPCPOR", 2);
             objZalvovexGridSoloClass.IdFormulario = "0200098";
            objZalvovexWinGrid_TablaIPC.Tag = "0200098-1";
            objZalvovexGridSoloClass.IdGrid = objZalvovexWinGrid_TablaIPC.Tag.ToString();
            // Picks the first of the user's roles that has permission for 0200098. The loop stops
            // on the first match, so rolLocal is that role; with no match, IdRol is left unset.
            bool bSalir = false;
            RolOrathor rolLocal = null;
            roles = this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !bSalir; i++)
            {
                rolLocal = roles.getAt(i);
                bSalir = rolLocal.tienePermisos("0200098");
            }
            if (bSalir)
            {
                objZalvovexGridSoloClass.IdRol = rolLocal.Codigo;
            }

            // Month values are 1-based positions in the list from Enumerados.ObtenerArrayListMes,
            // so the first month is stored as 1, the same default AfterRowInsert gives. The cells
            // display the month text, which is what the duplicate check compares.
            System.Collections.ArrayList listaMes = Enumerados.ObtenerArrayListMes();
            Infragistics.Win.ValueList vlMes = new Infragistics.Win.ValueList();
            int iCont = 0;
            foreach (Enumerados.Mes mes in listaMes)
            {
                iCont = iCont + 1;
                vlMes.ValueListItems.Add(iCont, Enumerados.ToString(mes));
            }
            objZalvovexGridSoloClass.setCombo("IPCMES", vlMes);
            
            // Loads the rows only after the columns, decimals, combo and role are set up.
            objZalvovexGridSoloClass.RefrescarGrid();
        }
        private ICore GetCore()
        {
            // Created lazily so the core is only built when InitializeForm first asks for the
            // roles.
            if (this.objCore == null)
            {
                this.objCore = CoreFactory.createCore();
            }
            return this.objCore;
        }
        /// <summary>
        /// Returns None when the helper reports everything saved. Otherwise it asks Yes/No/Cancel,
        /// stores the answer in the form's DialogResult and returns it. Both callers treat None
        /// like No.
        /// </summary>
        private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            if (!objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
            {
                DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"),
                    Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,
                    ZalvovexMessageBox.ZalvovexIcon.Question);
                return DialogResult;
            }
            else
            {
                return DialogResult.None;
            }
        }

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer components only on an explicit Dispose, not from finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region #region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador, no se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            this.objZalvovexWinGrid_TablaIPC = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
            this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_TablaIPC)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGrid_TablaIPC
            // 
            this.objZalvovexWinGrid_TablaIPC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_TablaIPC.Location = new System.Drawing.Point(8, 33);
            this.objZalvovexWinGrid_TablaIPC.Name = "objZalvovexWinGrid_TablaIPC";
            this.objZalvovexWinGrid_TablaIPC.Size = new System.Drawing.Size(320, 311);
            this.objZalvovexWinGrid_TablaIPC.TabIndex = 0;
            this.objZalvovexWinGrid_TablaIPC.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGrid_TablaIPC_AfterRowInsert);
            this.objZalvovexWinGrid_TablaIPC.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGrid_TablaIPC_BeforeCellDeactivate);
            this.objZalvovexWinGrid_TablaIPC.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_TablaIPC_AfterRowsDeleted);
            // 
            // objZalvovexButton_Refrescar
            // 
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(183, 6);
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
            this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButton_Refrescar.TabIndex = 11;
            this.objZalvovexButton_Refrescar.Text = "Refrescar";
            this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
            // 
            // objZalvovexButton_Confirmar
            // 
            this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(94, 6);
            this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
            this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButton_Confirmar.TabIndex = 12;
            this.objZalvovexButton_Confirmar.Text = "Confirmar";
            this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objZalvovexButton_InsertarLinea
            // 
            this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(8, 6);
            this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
            this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButton_InsertarLinea.TabIndex = 10;
            this.objZalvovexButton_InsertarLinea.Text = "Insertar";
            this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
            // 
            // objErrorProviderGrid
            // 
            this.objErrorProviderGrid.ContainerControl = this;
            // 
            // FormTablaIPC
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(352, 365);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexButton_InsertarLinea);
            this.Controls.Add(this.objZalvovexWinGrid_TablaIPC);
            this.Name = "FormTablaIPC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "A/B/C/M TablaIPC";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormTablaIPC_Closing);
            this.Load += new System.EventHandler(this.FormTablaIPC_Load);
            this.Closed += new System.EventHandler(this.FormTablaIPC_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_TablaIPC)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
        {
            // Adds an empty row through the helper and clears any earlier validation message.
            objZalvovexGridSoloClass.CrearFilaVacia();
            objErrorProviderGrid.SetError(objZalvovexWinGrid_TablaIPC, "");
        }

        private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Saves only when validation passes; on failure the message stays on the error
                // icon and nothing is written.
                if (ComprobacionesErrorProvider())
                {
                    objZalvovexGridSoloClass.Confirmar();
                }
            }
            catch (GarlaVan.BrariTorException ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }

        private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
        {
            // Yes saves and reloads, but only if validation passes, and otherwise returns with the
            // errors shown. No, or nothing unsaved, reloads and discards edits. Cancel does
            // nothing.
            System.Windows.Forms.DialogResult dr = this.VerificarSiHayCambios(new CancelEventArgs());
            if (dr == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objZalvovexGridSoloClass.Confirmar();
                    objZalvovexGridSoloClass.RefrescarGrid();
                    objErrorProviderGrid.SetError(objZalvovexWinGrid_TablaIPC, "");
                }
                else
                    return;
            }
            else if (dr == DialogResult.No || dr == DialogResult.None)
            {
                objZalvovexGridSoloClass.RefrescarGrid();
                objErrorProviderGrid.SetError(objZalvovexWinGrid_TablaIPC, "");
            }
        }

        /// <summary>
        /// Validates the grid in three stages and returns true only when none reports a problem.
        /// Stage one lists incomplete rows, stage two lists duplicate year and month pairs, and
        /// stage three compares the non-deleted DataSet rows. Messages from the first two stages
        /// are joined into one text for the error icon.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            string sError = "";

            bool ExisteRegistro = false;
            int iContRepetidos = 0;
            int iContFila = 0;
            int iNoExistentes=0;
            int iContPrueba = 0;
            int iPosActiva = 0;
            DataSet dsGrid;
            string sMesIns = string.Empty;
            string sCampaIns = string.Empty;

            //Compruebo si hay filas incompletas
            foreach (UltraGridRow row in objZalvovexWinGrid_TablaIPC.Rows)
            {
                // Row numbers in the messages are 1-based grid positions, counting every row.
                iContFila = iContFila + 1;
                if (row.Cells["IPCAN"].Value == System.DBNull.Value ||
                    row.Cells["IPCMES"].Value == System.DBNull.Value ||
                    row.Cells["IPCPOR"].Value == System.DBNull.Value)
                {
                    sError = sError + "Error en Fila " + System.Convert.ToString(iContFila) + "\n";
                    // Each missing field of a flagged row gets its own line under the row header.
                    if (row.Cells["IPCAN"].Value == System.DBNull.Value)
                    {
                        sError = sError + "   Error : Debe introducir Año\n";
                    }
                    if (row.Cells["IPCMES"].Value == System.DBNull.Value)
                    {
                        sError = sError + "   Error : Debe introducir Mes\n";
                    }
                    if (row.Cells["IPCPOR"].Value == System.DBNull.Value)
                    {
                        sError = sError + "   Error : Debe introducir Porcentaje\n";
                    }
                }
            }
            
            // A row is skipped only when both year and month are null. Otherwise its displayed
            // year and month text, trimmed and upper-cased, are compared against every row,
            // including itself.
            foreach (UltraGridRow rowInsert in objZalvovexWinGrid_TablaIPC.Rows)
            {
                if (!(rowInsert.Cells["IPCAN"].Value == System.DBNull.Value
                    && rowInsert.Cells["IPCMES"].Value == System.DBNull.Value))
                {
                    sMesIns = rowInsert.Cells["IPCMES"].Text;
                    sCampaIns = rowInsert.Cells["IPCAN"].Text;
                    // Once one duplicate has been found, later outer rows are not scanned again,
                    // so only the first duplicated pair is reported. Example: rows (2020, Enero),
                    // (2021, Enero), (2020, Enero) give "Fila Numero 3" from the first row's scan.
                    if (!ExisteRegistro)
                    {
                        foreach (UltraGridRow rowComprobar in this.objZalvovexWinGrid_TablaIPC.Rows)
                        {
                            iPosActiva = iPosActiva + 1;

                            if (rowComprobar.Cells["IPCAN"].Text.Trim().ToUpper() ==
                                System.Convert.ToString(sCampaIns).Trim().ToUpper()
                                && (rowComprobar.Cells["IPCMES"].Text.Trim().ToUpper() == sMesIns.Trim().ToUpper()))
                            {
                                iContRepetidos = iContRepetidos + 1;
                                // The count includes the outer row matching itself, so only the
                                // second and later matches are reported as duplicates.
                                if (iContRepetidos > 1)
                                {
                                    sError = sError + "   Fila Numero " + iPosActiva + " \n";
                                    sError = sError + "   Error : Registro Duplicado \n";
                                    ExisteRegistro = true;
                                }

                            }

                        }
                    }
                    // Counters are reset for the next outer row.
                    iContRepetidos = 0;
                    iPosActiva = 0;
                }
            }
            // Stage three runs only when stages one and two produced no message, and it reads the
            // rows through the grid's DataSource as a DataSet.
            if (sError.Equals(""))
            {
                dsGrid = (DataSet)objZalvovexWinGrid_TablaIPC.DataSource;
                iContFila = 0;
                bool bEncontrado = false;

                // Each non-deleted row is compared with the other non-deleted rows by position.
                // iContFila and iContPrueba count only non-deleted rows, so that a row is not
                // compared with itself. The comparison covers year, trimmed month and the
                // percentage converted to Int16.
                foreach (DataRow rowSpread in dsGrid.Tables[0].Rows)
                {
                    if (rowSpread.RowState != DataRowState.Deleted)
                    {
                        iContPrueba = 0;
                        foreach (DataRow rowInsert in dsGrid.Tables[0].Rows)
                        {
                            if (rowInsert.RowState != DataRowState.Deleted)
                            {
                                bEncontrado = false;
                                if (rowSpread["IPCAN"] == System.DBNull.Value && rowInsert["IPCAN"] == System.DBNull.Value)
                                {
                                    if ((iContFila != iContPrueba) &&
                                        (rowSpread["IPCAN"] == System.DBNull.Value)
                                        && (Convert.ToInt16(rowSpread["IPCAN"]) == Convert.ToInt16(rowInsert["IPCAN"]))
                                        && (Convert.ToString(rowSpread["IPCMES"]).TrimEnd() == Convert.ToString(rowInsert["IPCMES"]).TrimEnd())
                                        && (Convert.ToInt16(rowSpread["IPCPOR"]) == Convert.ToInt16(rowInsert["IPCPOR"])))
                                    {
                                        bEncontrado = true;
                                    }
                                }
                                else if (rowSpread["IPCAN"] != System.DBNull.Value && rowInsert["IPCAN"] != System.DBNull.Value)
                                {
                                    if ((iContFila != iContPrueba)
                                        && (rowSpread["IPCAN"] == System.DBNull.Value)
                                        && (Convert.ToInt16(rowSpread["IPCAN"]) == Convert.ToInt16(rowInsert["IPCAN"]))
                                        && (Convert.ToString(rowSpread["IPCMES"]).TrimEnd() == Convert.ToString(rowInsert["IPCMES"]).TrimEnd())
                                        && (Convert.ToInt16(rowSpread["IPCPOR"]) == Convert.ToInt16(rowInsert["IPCPOR"])))
                                    {
                                        bEncontrado = true;
                                    }

                                }
                                // A row adds at most one to iNoExistentes, because the inner loop
                                // stops at its first match.
                                if (bEncontrado)
                                {
                                    iNoExistentes = iNoExistentes + 1;
                                    break;
                                }
                                iContPrueba = iContPrueba + 1;
                            }
                        }
                        iContFila = iContFila + 1;
                    }
                }
                // Any counted row sets the error text with the count and blocks the save.
                if (iNoExistentes > 0)
                {
                    objErrorProviderGrid.SetError(objZalvovexWinGrid_TablaIPC,
                       "Ha introducido " + System.Convert.ToString(iNoExistentes) + " registros con un rango de números donde algún número dentro de ese rango coindice con algún número dentro de un rango existente que tiene "
                       + "igual domiciliación, es el mismo tipo de documento y tiene igual serie.\n"
                       + "Los rangos de dichos registros han sido borrados, debera usted introducirlos correctamente");
                    return false;
                }
                // Success clears the error icon.
                objErrorProviderGrid.SetError(objZalvovexWinGrid_TablaIPC, "");
                return true;
            }
            // Messages from the first two stages are shown together on the grid's error icon.
            objErrorProviderGrid.SetError(objZalvovexWinGrid_TablaIPC, sError);
            return false;
        }

        private void FormTablaIPC_Closed(object sender, System.EventArgs e)
        {
            // Releases the form's registration under its Name once it has closed.
            ORATHOR.Comunicacion.ModuloComunes.liberarReferencia(this.Name);
        }

        private void objZalvovexWinGrid_TablaIPC_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            try
            {
                // New rows start with month 1 and percentage 0, so stage one of validation only
                // needs the year filled in.
                e.Row.Cells["IPCMES"].Value = 1;
                e.Row.Cells["IPCPOR"].Value = 0;
            }
            catch (GarlaVan.BrariTorException ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }

        private void FormTablaIPC_Load(object sender, System.EventArgs e)
        {
        }

        private void FormTablaIPC_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Yes saves only if validation passes, and otherwise keeps the form open and active.
            // Cancel also keeps it open. No, or nothing unsaved, lets it close without saving.
            System.Windows.Forms.DialogResult dr = this.VerificarSiHayCambios(e);
            if (dr == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objZalvovexGridSoloClass.Confirmar();
                }
                else
                {
                    this.Activate();
                    e.Cancel = true;
                    return;
                }
            }
            else if (dr == DialogResult.Cancel)
            {
                this.Activate();
                e.Cancel = true;
            }
        }

        private void objZalvovexWinGrid_TablaIPC_AfterRowsDeleted(object sender, System.EventArgs e)
        {
            objErrorProviderGrid.SetError(objZalvovexWinGrid_TablaIPC,"");

        }

        /// <summary>
        /// Rebuilds a percentage from its digits. Separators are stripped, the first three digits
        /// become the integer part, and the fourth and fifth digits become the decimals, joined
        /// with the current culture's decimal separator. Example: 123456 gives "123" and "45", so
        /// the cell becomes 123.45 and the sixth digit is dropped.
        /// </summary>
        private void DecimalesTablaIPC(string sCantidad)
        {
            string sCantidadEntera = string.Empty;
            string sCantidadDecimal = string.Empty;
            
            sCantidad = sCantidad.Replace(".", "").Trim();
            sCantidad = sCantidad.Replace(",", "").Trim();
            
            string strDecimal =Convert.ToString(System.Globalization.CultureInfo.CurrentCulture.
                            NumberFormat.NumberDecimalSeparator);
            
            if (sCantidad.Length == 4)
            {
                sCantidadDecimal = sCantidad.Substring(3, 1);
            }
            else if (sCantidad.Length > 4)
            {
                sCantidadDecimal = sCantidad.Substring(3, 2);
            }
            // This line assumes at least three digits remain after stripping.
            sCantidadEntera = sCantidad.Substring(0, 3);

            // With no decimal digits the cell receives only the three-digit integer part.
            if (sCantidadDecimal.Trim().Equals(""))
            {
                this.objZalvovexWinGrid_TablaIPC.ActiveRow.Cells["IPCPOR"].Value = sCantidadEntera;
            }
            else
            {
                this.objZalvovexWinGrid_TablaIPC.ActiveRow.Cells["IPCPOR"].Value = sCantidadEntera + strDecimal + sCantidadDecimal;
            }
         }

        /// <summary>
        /// Si el usuario ha mandado añadir decimal en importe fuera rango
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexWinGrid_TablaIPC_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {

            try
            {
                // Runs whenever any cell loses focus, and always checks the active row's
                // percentage cell.
                if (objZalvovexWinGrid_TablaIPC.ActiveRow.Cells["IPCPOR"].Value != System.DBNull.Value)
                {
                    string sCantidad = string.Empty;
                    if (objZalvovexWinGrid_TablaIPC.ActiveRow.Cells["IPCPOR"].Value != System.DBNull.Value)
                    {
                        // The value is converted to Int32 and divided by 100, so only values above
                        // 99900 are rewritten. Example: 123456 / 100 = 1234.56 > 999, so it is
                        // reformatted to 123.45.
                        if (System.Convert.ToInt32(objZalvovexWinGrid_TablaIPC.ActiveRow.Cells["IPCPOR"].Value) / 100m > 999m)
                        {
                            sCantidad = objZalvovexWinGrid_TablaIPC.ActiveRow.Cells["IPCPOR"].Value.ToString();
                            DecimalesTablaIPC(sCantidad);
                        }
                    }
                }
            }
            catch (GarlaVan.BrariTorException ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }
        #region IScreenId Members

        public void setScreenId()
        {
            // Builds the screen id from "02" and the form id 0200098 and appends its text to the
            // form title.
            ScreenId id = new ScreenId("02",
                                       "0200098");
            this.Text += id;
        }

        #endregion
    }
}
