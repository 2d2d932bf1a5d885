/*
 * Implements a modal search dialog that lists Descompuesto records from a work's own tree or
 * DescompuestoPrecios records from the price database in one Infragistics grid, and returns the
 * row the user picks. The constructor used fixes the mode: a database id opens it in price mode,
 * while work and budget codes open it in particular mode. Load builds the grid columns. F5, via
 * the Refrescar button, rebuilds the columns for the checked radio button and then fills the grid
 * through refrescarThread using the search text and record count. F2, Aceptar or a double-click
 * stores the selected row in objSelected and sets DialogResult, after which the caller reads it
 * with getSelectedObject. One lazily created core serves every read and is disposed when the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using WelriTor;
using Zalvovex.Interfaces;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Precios;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using Zalvovex.WinForms.Util;
using IxraRex;

using Imagenes = IxraRex;
using Zalvovex.BusinessUtils;
namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
   /// <summary>
   /// Descends from FormKey, whose F2, F5 and Escape overrides are bound here to accept, refresh
   /// and cancel, matching the button captions.
   /// </summary>
   public class FormSearchDescompuesto : FormKey
   {
      #region Constantes

      /// <summary>
      /// Grid column keys; they must match property names on Descompuesto or DescompuestoPrecios
      /// for the grid manager to bind them.
      /// </summary>
      private const string COL_ID_BBDD = "IdBaseDatos";
      private const string COL_CODIGO = "Codigo";
      private const string COL_PARTIDA = "IsPartida";
      private const string COL_DESCRIPCION = "Descripcion";
      private const string COL_DESCRIPCION_LARGA = "DescripcionLarga";
      private const string COL_TIPO = "TipoDescompuesto";
      private const string COL_UM = "UnidadMedida";

      #endregion Constantes

      #region Atributos

      /// <summary>
      /// Created on first use by getCore and disposed in FormClosing, so every grid and read in one
      /// dialog session shares it.
      /// </summary>
      private Core.ICore core;
      /// <summary>
      /// Stays null until F2 or a double-click stores the grid's selected row.
      /// </summary>
      private BusinessObject objSelected;
      /// <summary>
      /// Set only by the work/budget constructor; in price mode both codes stay empty, and
      /// getSelectedObject still copies them onto a returned Descompuesto.
      /// </summary>
      private string sObrCod = string.Empty;
      private string sTPreCod = string.Empty;
      /// <summary>
      /// Set only by the price-mode constructor, and passed to readDescompuestoPreciosByFilterByBD.
      /// </summary>
      private string sIdBaseDatos = string.Empty;
      private ZalvovexUltraGridManager objZalvovexUltraGridManager = null;
      /// <summary>
      /// True only through the idBaseDatos constructor; it disables the particular option and
      /// selects which price query refrescarThread runs.
      /// </summary>
      private bool bModoPrecios = false;
      /// <summary>
      /// F5 skips the whole load while this is true.
      /// </summary>
      private bool threadRunning = false;
      /// <summary>
      /// Records which source the last load used, so Grid_ClickCellButton casts rows to the type
      /// actually bound even if the radio button changed afterwards without a refresh.
      /// </summary>
      private bool bCargarParticulares = true;
      #endregion Atributos

      #region Controles

      private System.ComponentModel.IContainer components = null;
      private ZalvovexGroupBox zalvovexGroupBox2;
      private ZalvovexGroupBox zalvovexGroupBox3;
      private ZalvovexButton objZalvovexButton_Cancelar;
      private ZalvovexButton objZalvovexButton_Aceptar;
      private ZalvovexComboEditor objZalvovexComboEditor_tipo;
      private ZalvovexLabel zalvovexLabel3;
      private ZalvovexWinGrid objZalvovexWinGrid;
      private ZalvovexButton objZalvovexButton_refrescar;
      private ZalvovexStatusBar objZalvovexStatusBar;
      private ZalvovexGroupBox zalvovexGroupBox1;
      private System.Windows.Forms.RadioButton objRadioButtonPrecios;
      private System.Windows.Forms.RadioButton objRadioButtonParticular;
      private ZalvovexGroupBox zalvovexGroupBox4;
      private ZalvovexLabel zalvovexLabel1;
      private ZalvovexNumericEditor objZalvovexNumericEditor_nro;
      private ZalvovexTextEditor objZalvovexTextEditor_busqueda;

      #endregion Controles

      #region Constructores

      /// <summary>
      /// Price-mode entry: searches only the given price database.
      /// </summary>
      public FormSearchDescompuesto(string idBaseDatos)
      {
         this.InitializeComponent();
         Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
         this.sIdBaseDatos = idBaseDatos;
         bModoPrecios = true;
      }

      /// <summary>
      /// Particular-mode entry: searches the descompuestos of one work and budget, and can also
      /// switch to the general price search.
      /// </summary>
      public FormSearchDescompuesto(string sObrCod, string sTPreCod)
      {
         this.InitializeComponent();
         Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
         this.sObrCod = sObrCod;
         this.sTPreCod = sTPreCod;
      }

      #endregion Constructores

      #region Métodos Públicos

      /// <summary>
      /// Returns null when the dialog was cancelled or nothing was selected; a Descompuesto is
      /// stamped with the work and budget codes first, while a DescompuestoPrecios is returned as
      /// is.
      /// </summary>
      public BusinessObject getSelectedObject()
      {
         if (this.objSelected != null && this.objSelected is Descompuesto)
         {
            ((Descompuesto)this.objSelected).Obra = this.sObrCod;
            ((Descompuesto)this.objSelected).Presupuesto = this.sTPreCod;
         }

         return this.objSelected;
      }

      /// <summary>
      /// Tells the caller which type getSelectedObject will return: Descompuesto when true,
      /// DescompuestoPrecios when false.
      /// </summary>
      public Boolean isSearchParticular()
      {
         return this.objRadioButtonParticular.Checked;
      }

      #endregion Métodos Públicos

      #region Métodos Privados

      /// <summary>
      /// Lazy creation means no core exists until the first grid setup or read needs one.
      /// </summary>
      private Core.ICore getCore()
      {
         if (this.core == null)
         {
            this.core = CoreFactory.createCore();
         }

         return this.core;
      }

      private void disposeCore()
      {
         if (this.core != null)
         {
            this.core.Dispose();
         }
      }

      /// <summary>
      /// Runs once from Load; in price mode the particular radio button is disabled and unchecked,
      /// which overrides the designer default of Checked = true.
      /// </summary>
      private void iniciarApariencia()
      {
         this.objZalvovexWinGrid.DisplayLayout.GroupByBox.Hidden = true;
         this.objZalvovexWinGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
         this.objZalvovexWinGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
         this.objZalvovexButton_Aceptar.Appearance.Image = Imagenes.Imagenes.GetBotonConfirmar();
         this.objZalvovexButton_Cancelar.Appearance.Image = Imagenes.Imagenes.GetBotonSalir();
         this.objZalvovexButton_refrescar.Appearance.Image = Imagenes.Imagenes.GetBotonRefrescar();
         // The type combo and its label are hidden by the designer; this only picks its first
         // item.
         this.objZalvovexComboEditor_tipo.SelectedIndex = 0;

         // Handlers are attached here and nowhere else; a second call would attach them again and
         // each row or button event would run twice.
         this.inicializarEventos();

         this.objRadioButtonParticular.Enabled = !bModoPrecios;
         this.objRadioButtonParticular.Checked = !bModoPrecios;
         this.objRadioButtonPrecios.Checked = bModoPrecios;
      }

      /// <summary>
      /// Rebinds the grid to an empty Descompuesto container so the columns exist before
      /// refrescarThread swaps in the filtered data.
      /// </summary>
      private void iniciarGridDescompuestos()
      {
         ZalvovexUltraGridManager.StructColumnInfo objStructColumnInfo;

         BusinessContainer<Descompuesto> objBusinessContainer = this.getCore().createContainer<Descompuesto>();

         this.objZalvovexUltraGridManager.ClearColumns();

         // Grupo de Base de Datos
         objStructColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();
         objStructColumnInfo.BandName = "Descompuesto";
         objStructColumnInfo.ColHAlignment = ColHAlignment.Center;

         objStructColumnInfo.AllowFiltering = true;
         objStructColumnInfo.ReadOnly = true;

         objStructColumnInfo.ColumnName = COL_ID_BBDD;
         objStructColumnInfo.ColumnCaption = "Base de Datos";
         objStructColumnInfo.ColHAlignment = ColHAlignment.Left;
         objStructColumnInfo.MinWidth = 75;
         objStructColumnInfo.Width = 110;
         objStructColumnInfo.MaxWidth = 130;
         objZalvovexUltraGridManager.AddVisibleColumn(objStructColumnInfo);

         objStructColumnInfo.ColumnName = COL_CODIGO;
         objStructColumnInfo.ColumnCaption = "Código";
         objStructColumnInfo.MinWidth = 70;
         objStructColumnInfo.Width = 90;
         objStructColumnInfo.MaxWidth = 110;
         objZalvovexUltraGridManager.AddVisibleColumn(objStructColumnInfo);

         objStructColumnInfo.ColumnName = COL_DESCRIPCION;
         objStructColumnInfo.ColumnCaption = "Descripción";
         objStructColumnInfo.MinWidth = 100;
         objStructColumnInfo.Width = 215;
         objStructColumnInfo.MaxWidth = 250;
         // Gives Descripcion the cell button that opens the long description; it must be reset
         // before the next column or Partida would get one too.
         objStructColumnInfo.EditButton = true;
         objZalvovexUltraGridManager.AddVisibleColumn(objStructColumnInfo);

         objStructColumnInfo.ColumnName = COL_PARTIDA;
         objStructColumnInfo.ColumnCaption = "Partida";
         objStructColumnInfo.MinWidth = 70;
         objStructColumnInfo.Width = 70;
         objStructColumnInfo.MaxWidth = 70;
         objStructColumnInfo.EditButton = false;
         objZalvovexUltraGridManager.AddVisibleColumn(objStructColumnInfo);

         objStructColumnInfo.ColumnName = COL_TIPO;
         objStructColumnInfo.ColumnCaption = "U.M.";
         objStructColumnInfo.MinWidth = 55;
         objStructColumnInfo.Width = 55;
         objStructColumnInfo.MaxWidth = 55;
         objZalvovexUltraGridManager.AddVisibleColumn(objStructColumnInfo);

         // Locking, autosave, add-row and error info are all off because the grid is only used for
         // reading and picking.
         objZalvovexUltraGridManager.CoreAccess = this.getCore();
         objZalvovexUltraGridManager.UseLocking = false;
         objZalvovexUltraGridManager.Autosave = false;
         objZalvovexUltraGridManager.UseFixedAddRowFeature = false;
         objZalvovexUltraGridManager.SupportDataErrorInfo = SupportDataErrorInfo.None;
         objZalvovexUltraGridManager.SetSource(objBusinessContainer);
         objZalvovexUltraGridManager.Start();

      }

      /// <summary>
      /// Same layout as iniciarGridDescompuestos, except that the band is DescompuestoPrecios and
      /// the last column is bound to UnidadMedida.
      /// </summary>
      private void iniciarGridDescompuestoPrecios()
      {
         ZalvovexUltraGridManager.StructColumnInfo objStructColumnInfo;

         BusinessContainer<DescompuestoPrecios> objBusinessContainer = this.getCore().createContainer<DescompuestoPrecios>();

         this.objZalvovexUltraGridManager.ClearColumns();

         // Grupo de Base de Datos
         objStructColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();
         objStructColumnInfo.BandName = "DescompuestoPrecios";
         objStructColumnInfo.ColHAlignment = ColHAlignment.Center;

         objStructColumnInfo.AllowFiltering = true;
         objStructColumnInfo.ReadOnly = true;

         objStructColumnInfo.ColumnName = COL_ID_BBDD;
         objStructColumnInfo.ColumnCaption = "Base de Datos";
         objStructColumnInfo.ColHAlignment = ColHAlignment.Left;
         objStructColumnInfo.MinWidth = 75;
         objStructColumnInfo.Width = 110;
         objStructColumnInfo.MaxWidth = 130;
         objZalvovexUltraGridManager.AddVisibleColumn(objStructColumnInfo);

         objStructColumnInfo.ColumnName = COL_CODIGO;
         objStructColumnInfo.ColumnCaption = "Código";
         objStructColumnInfo.MinWidth = 70;
         objStructColumnInfo.Width = 90;
         objStructColumnInfo.MaxWidth = 110;
         objZalvovexUltraGridManager.AddVisibleColumn(objStructColumnInfo);

         objStructColumnInfo.ColumnName = COL_DESCRIPCION;
         objStructColumnInfo.ColumnCaption = "Descripción";
         objStructColumnInfo.MinWidth = 100;
         objStructColumnInfo.Width = 215;
         objStructColumnInfo.MaxWidth = 250;
         objStructColumnInfo.EditButton = true;
         objZalvovexUltraGridManager.AddVisibleColumn(objStructColumnInfo);

         objStructColumnInfo.ColumnName = COL_PARTIDA;
         objStructColumnInfo.ColumnCaption = "Partida";
         objStructColumnInfo.MinWidth = 70;
         objStructColumnInfo.Width = 70;
         objStructColumnInfo.MaxWidth = 70;
         objStructColumnInfo.EditButton = false;
         objZalvovexUltraGridManager.AddVisibleColumn(objStructColumnInfo);

         objStructColumnInfo.ColumnName = COL_UM;
         objStructColumnInfo.ColumnCaption = "U.M.";
         objStructColumnInfo.MinWidth = 55;
         objStructColumnInfo.Width = 55;
         objStructColumnInfo.MaxWidth = 55;
         objZalvovexUltraGridManager.AddVisibleColumn(objStructColumnInfo);

         objZalvovexUltraGridManager.CoreAccess = this.getCore();
         objZalvovexUltraGridManager.UseLocking = false;
         objZalvovexUltraGridManager.Autosave = false;
         objZalvovexUltraGridManager.UseFixedAddRowFeature = false;
         objZalvovexUltraGridManager.SupportDataErrorInfo = SupportDataErrorInfo.None;
         objZalvovexUltraGridManager.SetSource(objBusinessContainer);
         objZalvovexUltraGridManager.Start();
      }

      private void inicializarEventos()
      {
         this.objZalvovexWinGrid.InitializeRow += this.Grid_InitializeRow;
         this.objZalvovexWinGrid.ClickCellButton += this.Grid_ClickCellButton;
      }

      /// <summary>
      /// Runs for every row the grid binds; it applies the diagonal salmon gradient and sets the
      /// comment icon on the description column's cell button, chosen by the current radio state.
      /// </summary>
      private void Grid_InitializeRow(Object sender, InitializeRowEventArgs e)
      {
         UltraGridRow objUltraGridRow = e.Row;

         objUltraGridRow.Appearance.BackGradientStyle = GradientStyle.ForwardDiagonal;
         objUltraGridRow.Appearance.BackColor2 = System.Drawing.Color.LightSalmon;

         string sDescripcionColumnName = objRadioButtonParticular.Checked ? COL_DESCRIPCION : COL_DESCRIPCION_LARGA;
         objUltraGridRow.Cells[sDescripcionColumnName].Column.CellButtonAppearance.Image = Imagenes.Imagenes.GetComentario();
      }

      /// <summary>
      /// Opens the rich-text editor on the row's DescripcionLarga; the cast follows
      /// bCargarParticulares, the type loaded by the last refresh.
      /// </summary>
      private void Grid_ClickCellButton(Object sender, CellEventArgs e)
      {
         TextObject richText = new TextObject();
         if (bCargarParticulares)
         {
            richText.FormattedText = ((Descompuesto)e.Cell.Row.ListObject).DescripcionLarga;
         }
         else
         {
            richText.FormattedText = ((DescompuestoPrecios)e.Cell.Row.ListObject).DescripcionLarga;
         }
         using (FormRichTextAndRibbon f = new FormRichTextAndRibbon("Descripción enriquecida de un Descompuesto", richText))
         {
            f.EditMode = true;
            f.ShowDialog();
         }
      }

      private void refrescar()
      {
         this.F5();
      }

      /// <summary>
      /// Disables Aceptar and Cancelar and shows a wait cursor, rebuilds the columns for the
      /// checked source, then loads. refrescarThread's finally block restores the buttons, status
      /// text and cursor. Errors in column setup are shown in a FormException window, and the
      /// method always returns true.
      /// </summary>
      protected override Boolean F5()
      {
         try
         {
            if (!this.threadRunning)
            {
               this.Cursor = Cursors.WaitCursor;
               this.objZalvovexStatusBar.Text = "Cargando descompuestos ...";
               this.objZalvovexButton_Aceptar.Enabled = false;
               this.objZalvovexButton_Cancelar.Enabled = false;

               if (this.objRadioButtonParticular.Checked)
               {
                  this.iniciarGridDescompuestos();
               }
               else
               {
                  this.iniciarGridDescompuestoPrecios();
               }

               this.refrescarThread();
            }
         }
         catch (Exception e)
         {
            FormException f = new FormException(e);
            f.Show();
         }

         return true;
      }

      /// <summary>
      /// The lock on the form keeps two loads from running at once. Control values are read and
      /// written through ThreadSafeInvoker, so this works from any thread. An
      /// InvalidOperationException is swallowed with no message; any other error, including a
      /// failed Int32 cast of the count editor's value, opens a FormException.
      /// </summary>
      private void refrescarThread()
      {
         lock (this)
         {
            try
            {
               String text = ThreadSafeInvoker.GetControlText(this.objZalvovexTextEditor_busqueda);
               Int32 nro = (Int32)ThreadSafeInvoker.GetControlValue(this.objZalvovexNumericEditor_nro);
               // Captured here, not in F5, so the recorded mode matches the container that gets
               // bound below.
               bCargarParticulares = ThreadSafeInvoker.GetRadioButtonChecked(this.objRadioButtonParticular);
               
               if (bCargarParticulares)
               {
                  // Particular search: the one search text fills all three text filters, limited
                  // to nro records within this work and budget.
                  BusinessContainer<Descompuesto> objBusinessContainer = this.getCore().readDescompuestosByFilter(
                     this.sObrCod, this.sTPreCod, text, text, text, nro);
                  this.objZalvovexUltraGridManager.SetSource(objBusinessContainer);
               }
               else
               {
                  if (!bModoPrecios)
                  {
                     // General price search from the particular dialog: the same text fills four
                     // filters across all price databases.
                     BusinessContainer<DescompuestoPrecios> objBusinessContainer = this.getCore().readDescompuestoPreciosByFilter(
                        text, text, text, text, nro);
                     this.objZalvovexUltraGridManager.SetSource(objBusinessContainer);
                  }
                  else
                  {
                     // Price-mode search limited to sIdBaseDatos, with the text in the remaining
                     // three filters.
                     BusinessContainer<DescompuestoPrecios> objBusinessContainer = this.getCore().readDescompuestoPreciosByFilterByBD(
                        this.sIdBaseDatos, text, text, text, nro);
                     this.objZalvovexUltraGridManager.SetSource(objBusinessContainer);
                  }
               }               
            }
            catch (System.InvalidOperationException)
            { }
            catch (Exception e)
            {
               FormException f = new FormException(e);
               f.Show();
            }
            finally
            {
               ThreadSafeInvoker.SetControlEnable(this.objZalvovexButton_Aceptar, true);
               ThreadSafeInvoker.SetControlEnable(this.objZalvovexButton_Cancelar, true);
               ThreadSafeInvoker.SetControlText(this.objZalvovexStatusBar, "Terminado.");
               ThreadSafeInvoker.SetControlCursor(this, Cursors.Default);
            }
         }
      }

      #endregion Métodos Privados

      #region Eventos de FormK2

      /// <summary>
      /// The grid manager must exist before iniciarGridDescompuestos uses it. Particular columns
      /// are built even in price mode, and no rows appear until the first F5, which rebuilds the
      /// columns for the checked Precios option.
      /// </summary>
      private void FormSearchDescompuesto_Load(Object sender, System.EventArgs e)
      {
         this.objZalvovexUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGrid);
         this.iniciarApariencia();
         this.iniciarGridDescompuestos();
      }

      /// <summary>
      /// Closing the form is the only point where the core is released.
      /// </summary>
      private void FormSearchDescompuesto_FormClosing(Object sender, FormClosingEventArgs e)
      {
         // En este punto se descarga el core utilizado en los fórm. ya que los fórm.
         // son los que "típicamente" actuan de perspectivas.

         this.disposeCore();
      }

      private void objZalvovexButton_refrescar_Click(Object sender, System.EventArgs e)
      {
         this.refrescar();
      }

      /// <summary>
      /// On a modal form, assigning DialogResult closes it; with no row selected the result is
      /// Cancel, so the caller gets null.
      /// </summary>
      protected override Boolean F2()
      {
         objSelected = (BusinessObject)this.objZalvovexUltraGridManager.GetSelectedObject();
         this.DialogResult = objSelected != null ? DialogResult.OK : DialogResult.Cancel;
         return true;
      }

      private void objZalvovexButton_Aceptar_Click(Object sender, System.EventArgs e)
      {
         this.F2();
      }

    

      /// <summary>
      /// Only sets the Cancel result, which closes a modal dialog.
      /// </summary>
      protected override Boolean Escape()
      {
         this.DialogResult = DialogResult.Cancel;
         return false;
      }     

      private void objZalvovexButton_Cancelar_Click(Object sender, System.EventArgs e)
      {
         this.Escape();
      }

      #endregion Eventos de FormK2      

      /// <summary>
      /// Same selection rule as F2, with an explicit Close as well.
      /// </summary>
      private void objZalvovexWinGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
      {
         objSelected = (BusinessObject)this.objZalvovexUltraGridManager.GetSelectedObject();
         this.DialogResult = objSelected != null ? DialogResult.OK : DialogResult.Cancel;
         this.Close();
      }

      #region Diseñador

      /// <summary>
      /// Standard designer dispose; the core is released separately in FormClosing, not here.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer layout. CellClickAction set here is replaced by RowSelect in iniciarApariencia.
      /// The count editor's nine-digit mask caps input at 999,999,999, which fits in the Int32 that
      /// refrescarThread casts it to.
      /// </summary>
      private void InitializeComponent()
      {
         Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSearchDescompuesto));
         this.objZalvovexComboEditor_tipo = new ZalvovexComboEditor();
         this.zalvovexLabel3 = new ZalvovexLabel();
         this.objZalvovexButton_refrescar = new ZalvovexButton();
         this.zalvovexGroupBox2 = new ZalvovexGroupBox();
         this.objZalvovexWinGrid = new ZalvovexWinGrid();
         this.zalvovexGroupBox3 = new ZalvovexGroupBox();
         this.objZalvovexButton_Cancelar = new ZalvovexButton();
         this.objZalvovexButton_Aceptar = new ZalvovexButton();
         this.objZalvovexStatusBar = new ZalvovexStatusBar();
         this.zalvovexGroupBox1 = new ZalvovexGroupBox();
         this.objRadioButtonPrecios = new System.Windows.Forms.RadioButton();
         this.objRadioButtonParticular = new System.Windows.Forms.RadioButton();
         this.zalvovexGroupBox4 = new ZalvovexGroupBox();
         this.zalvovexLabel1 = new ZalvovexLabel();
         this.objZalvovexNumericEditor_nro = new ZalvovexNumericEditor();
         this.objZalvovexTextEditor_busqueda = new ZalvovexTextEditor();
         ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_tipo)).BeginInit();
         this.zalvovexGroupBox2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
         this.zalvovexGroupBox3.SuspendLayout();
         this.zalvovexGroupBox1.SuspendLayout();
         this.zalvovexGroupBox4.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_nro)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_busqueda)).BeginInit();
         this.SuspendLayout();
         // 
         // objZalvovexComboEditor_tipo
         // 
         this.objZalvovexComboEditor_tipo.Clave = false;
         this.objZalvovexComboEditor_tipo.ColorDeFondo = System.Drawing.Color.Empty;
         this.objZalvovexComboEditor_tipo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
         valueListItem1.DataValue = "";
         valueListItem1.DisplayText = "Todos";
         valueListItem2.DataValue = "ud";
         valueListItem2.DisplayText = "Unidad";
         valueListItem3.DataValue = "m2";
         valueListItem3.DisplayText = "Metros cuadrados";
         valueListItem4.DataValue = "m3";
         valueListItem4.DisplayText = "Metros cúbicos";
         valueListItem5.DataValue = "m.";
         valueListItem5.DisplayText = "Metro lineal";
         this.objZalvovexComboEditor_tipo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
         this.objZalvovexComboEditor_tipo.Location = new System.Drawing.Point(450, 15);
         this.objZalvovexComboEditor_tipo.ModificableDiseño = true;
         this.objZalvovexComboEditor_tipo.ModificableHabilitado = true;
         this.objZalvovexComboEditor_tipo.ModificableVisible = true;
         this.objZalvovexComboEditor_tipo.Name = "objZalvovexComboEditor_tipo";
         this.objZalvovexComboEditor_tipo.ZalvovexVisible = true;
         this.objZalvovexComboEditor_tipo.Size = new System.Drawing.Size(144, 21);
         this.objZalvovexComboEditor_tipo.SoloLectura = false;
         this.objZalvovexComboEditor_tipo.TabIndex = 5;
         this.objZalvovexComboEditor_tipo.Visible = false;
         // 
         // zalvovexLabel3
         // 
         this.zalvovexLabel3.Clave = false;
         this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
         this.zalvovexLabel3.Location = new System.Drawing.Point(420, 19);
         this.zalvovexLabel3.ModificableDiseño = true;
         this.zalvovexLabel3.ModificableHabilitado = true;
         this.zalvovexLabel3.ModificableVisible = true;
         this.zalvovexLabel3.Name = "zalvovexLabel3";
         this.zalvovexLabel3.ZalvovexVisible = true;
         this.zalvovexLabel3.Size = new System.Drawing.Size(47, 18);
         this.zalvovexLabel3.SoloLectura = false;
         this.zalvovexLabel3.TabIndex = 4;
         this.zalvovexLabel3.Text = "Tipo";
         this.zalvovexLabel3.Visible = false;
         // 
         // objZalvovexButton_refrescar
         // 
         this.objZalvovexButton_refrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.objZalvovexButton_refrescar.Clave = false;
         this.objZalvovexButton_refrescar.ColorDeFondo = System.Drawing.Color.Empty;
         this.objZalvovexButton_refrescar.Location = new System.Drawing.Point(500, 17);
         this.objZalvovexButton_refrescar.ModificableDiseño = true;
         this.objZalvovexButton_refrescar.ModificableHabilitado = true;
         this.objZalvovexButton_refrescar.ModificableVisible = true;
         this.objZalvovexButton_refrescar.Name = "objZalvovexButton_refrescar";
         this.objZalvovexButton_refrescar.ZalvovexVisible = true;
         this.objZalvovexButton_refrescar.Size = new System.Drawing.Size(112, 23);
         this.objZalvovexButton_refrescar.SoloLectura = false;
         this.objZalvovexButton_refrescar.TabIndex = 9;
         this.objZalvovexButton_refrescar.Text = "Refrescar [F5]";
         this.objZalvovexButton_refrescar.Click += new System.EventHandler(this.objZalvovexButton_refrescar_Click);
         // 
         // zalvovexGroupBox2
         // 
         this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.zalvovexGroupBox2.Clave = false;
         this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
         this.zalvovexGroupBox2.Controls.Add(this.objZalvovexWinGrid);
         this.zalvovexGroupBox2.Location = new System.Drawing.Point(2, 112);
         this.zalvovexGroupBox2.ModificableDiseño = true;
         this.zalvovexGroupBox2.ModificableHabilitado = true;
         this.zalvovexGroupBox2.ModificableVisible = true;
         this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
         this.zalvovexGroupBox2.ZalvovexVisible = true;
         this.zalvovexGroupBox2.Size = new System.Drawing.Size(623, 410);
         this.zalvovexGroupBox2.SoloLectura = false;
         this.zalvovexGroupBox2.TabIndex = 1;
         this.zalvovexGroupBox2.TabStop = false;
         this.zalvovexGroupBox2.Text = "Datos";
         // 
         // objZalvovexWinGrid
         // 
         this.objZalvovexWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.objZalvovexWinGrid.Clave = false;
         this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
         appearance1.BackColor = System.Drawing.SystemColors.Window;
         appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
         this.objZalvovexWinGrid.DisplayLayout.Appearance = appearance1;
         this.objZalvovexWinGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
         this.objZalvovexWinGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
         appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
         appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
         appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
         appearance2.BorderColor = System.Drawing.SystemColors.Window;
         this.objZalvovexWinGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
         appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
         this.objZalvovexWinGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
         this.objZalvovexWinGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
         appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
         appearance4.BackColor2 = System.Drawing.SystemColors.Control;
         appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
         appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
         this.objZalvovexWinGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
         this.objZalvovexWinGrid.DisplayLayout.MaxColScrollRegions = 1;
         this.objZalvovexWinGrid.DisplayLayout.MaxRowScrollRegions = 1;
         appearance5.BackColor = System.Drawing.SystemColors.Window;
         appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
         this.objZalvovexWinGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
         appearance6.BackColor = System.Drawing.SystemColors.Highlight;
         appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
         this.objZalvovexWinGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
         this.objZalvovexWinGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
         this.objZalvovexWinGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
         appearance7.BackColor = System.Drawing.SystemColors.Window;
         this.objZalvovexWinGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
         appearance8.BorderColor = System.Drawing.Color.Silver;
         appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         this.objZalvovexWinGrid.DisplayLayout.Override.CellAppearance = appearance8;
         this.objZalvovexWinGrid.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
         this.objZalvovexWinGrid.DisplayLayout.Override.CellPadding = 0;
         appearance9.BackColor = System.Drawing.SystemColors.Control;
         appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
         appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
         appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
         appearance9.BorderColor = System.Drawing.SystemColors.Window;
         this.objZalvovexWinGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
         appearance10.TextHAlignAsString = "Left";
         this.objZalvovexWinGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
         this.objZalvovexWinGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
         this.objZalvovexWinGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
         appearance11.BackColor = System.Drawing.SystemColors.Window;
         appearance11.BorderColor = System.Drawing.Color.Silver;
         this.objZalvovexWinGrid.DisplayLayout.Override.RowAppearance = appearance11;
         this.objZalvovexWinGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
         appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
         this.objZalvovexWinGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
         this.objZalvovexWinGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
         this.objZalvovexWinGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
         this.objZalvovexWinGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
         this.objZalvovexWinGrid.EventCounter = 0;
         this.objZalvovexWinGrid.Location = new System.Drawing.Point(3, 19);
         this.objZalvovexWinGrid.ModificableDiseño = true;
         this.objZalvovexWinGrid.ModificableHabilitado = true;
         this.objZalvovexWinGrid.ModificableVisible = true;
         this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
         this.objZalvovexWinGrid.ZalvovexVisible = true;
         this.objZalvovexWinGrid.Size = new System.Drawing.Size(617, 388);
         this.objZalvovexWinGrid.SoloLectura = false;
         this.objZalvovexWinGrid.TabIndex = 0;
         this.objZalvovexWinGrid.DoubleClickRow += new DoubleClickRowEventHandler(this.objZalvovexWinGrid_DoubleClickRow);
         // 
         // zalvovexGroupBox3
         // 
         this.zalvovexGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.zalvovexGroupBox3.Clave = false;
         this.zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
         this.zalvovexGroupBox3.Controls.Add(this.objZalvovexButton_Cancelar);
         this.zalvovexGroupBox3.Controls.Add(this.objZalvovexButton_Aceptar);
         this.zalvovexGroupBox3.Location = new System.Drawing.Point(2, 523);
         this.zalvovexGroupBox3.ModificableDiseño = true;
         this.zalvovexGroupBox3.ModificableHabilitado = true;
         this.zalvovexGroupBox3.ModificableVisible = true;
         this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
         this.zalvovexGroupBox3.ZalvovexVisible = true;
         this.zalvovexGroupBox3.Size = new System.Drawing.Size(623, 41);
         this.zalvovexGroupBox3.SoloLectura = false;
         this.zalvovexGroupBox3.TabIndex = 2;
         this.zalvovexGroupBox3.TabStop = false;
         // 
         // objZalvovexButton_Cancelar
         // 
         this.objZalvovexButton_Cancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.objZalvovexButton_Cancelar.Clave = false;
         this.objZalvovexButton_Cancelar.ColorDeFondo = System.Drawing.Color.Empty;
         this.objZalvovexButton_Cancelar.Location = new System.Drawing.Point(502, 12);
         this.objZalvovexButton_Cancelar.ModificableDiseño = true;
         this.objZalvovexButton_Cancelar.ModificableHabilitado = true;
         this.objZalvovexButton_Cancelar.ModificableVisible = true;
         this.objZalvovexButton_Cancelar.Name = "objZalvovexButton_Cancelar";
         this.objZalvovexButton_Cancelar.ZalvovexVisible = true;
         this.objZalvovexButton_Cancelar.Size = new System.Drawing.Size(110, 23);
         this.objZalvovexButton_Cancelar.SoloLectura = false;
         this.objZalvovexButton_Cancelar.TabIndex = 1;
         this.objZalvovexButton_Cancelar.Text = "Cancelar [Esc]";
         this.objZalvovexButton_Cancelar.Click += new System.EventHandler(this.objZalvovexButton_Cancelar_Click);
         // 
         // objZalvovexButton_Aceptar
         // 
         this.objZalvovexButton_Aceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.objZalvovexButton_Aceptar.Clave = false;
         this.objZalvovexButton_Aceptar.ColorDeFondo = System.Drawing.Color.Empty;
         this.objZalvovexButton_Aceptar.Location = new System.Drawing.Point(396, 12);
         this.objZalvovexButton_Aceptar.ModificableDiseño = true;
         this.objZalvovexButton_Aceptar.ModificableHabilitado = true;
         this.objZalvovexButton_Aceptar.ModificableVisible = true;
         this.objZalvovexButton_Aceptar.Name = "objZalvovexButton_Aceptar";
         this.objZalvovexButton_Aceptar.ZalvovexVisible = true;
         this.objZalvovexButton_Aceptar.Size = new System.Drawing.Size(100, 23);
         this.objZalvovexButton_Aceptar.SoloLectura = false;
         this.objZalvovexButton_Aceptar.TabIndex = 0;
         this.objZalvovexButton_Aceptar.Text = "Aceptar [F2]";
         this.objZalvovexButton_Aceptar.Click += new System.EventHandler(this.objZalvovexButton_Aceptar_Click);
         // 
         // objZalvovexStatusBar
         // 
         this.objZalvovexStatusBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
         this.objZalvovexStatusBar.Clave = false;
         this.objZalvovexStatusBar.ColorDeFondo = System.Drawing.Color.Empty;
         this.objZalvovexStatusBar.Location = new System.Drawing.Point(0, 569);
         this.objZalvovexStatusBar.ModificableDiseño = true;
         this.objZalvovexStatusBar.ModificableHabilitado = true;
         this.objZalvovexStatusBar.ModificableVisible = true;
         this.objZalvovexStatusBar.Name = "objZalvovexStatusBar";
         this.objZalvovexStatusBar.ZalvovexVisible = true;
         this.objZalvovexStatusBar.Size = new System.Drawing.Size(626, 23);
         this.objZalvovexStatusBar.SoloLectura = false;
         this.objZalvovexStatusBar.TabIndex = 3;
         // 
         // zalvovexGroupBox1
         // 
         this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.zalvovexGroupBox1.Clave = false;
         this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
         this.zalvovexGroupBox1.Controls.Add(this.objZalvovexComboEditor_tipo);
         this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel3);
         this.zalvovexGroupBox1.Controls.Add(this.objRadioButtonPrecios);
         this.zalvovexGroupBox1.Controls.Add(this.objRadioButtonParticular);
         this.zalvovexGroupBox1.Location = new System.Drawing.Point(2, 6);
         this.zalvovexGroupBox1.ModificableDiseño = true;
         this.zalvovexGroupBox1.ModificableHabilitado = true;
         this.zalvovexGroupBox1.ModificableVisible = true;
         this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
         this.zalvovexGroupBox1.ZalvovexVisible = true;
         this.zalvovexGroupBox1.Size = new System.Drawing.Size(623, 49);
         this.zalvovexGroupBox1.SoloLectura = false;
         this.zalvovexGroupBox1.TabIndex = 10;
         this.zalvovexGroupBox1.TabStop = false;
         this.zalvovexGroupBox1.Text = "Buscar en ...";
         // 
         // objRadioButtonPrecios
         // 
         this.objRadioButtonPrecios.AutoSize = true;
         this.objRadioButtonPrecios.Location = new System.Drawing.Point(166, 19);
         this.objRadioButtonPrecios.Name = "objRadioButtonPrecios";
         this.objRadioButtonPrecios.Size = new System.Drawing.Size(148, 17);
         this.objRadioButtonPrecios.TabIndex = 1;
         this.objRadioButtonPrecios.Text = "Base de Datos de Precios";
         this.objRadioButtonPrecios.UseVisualStyleBackColor = true;
         // 
         // objRadioButtonParticular
         // 
         this.objRadioButtonParticular.AutoSize = true;
         this.objRadioButtonParticular.Checked = true;
         this.objRadioButtonParticular.Location = new System.Drawing.Point(25, 19);
         this.objRadioButtonParticular.Name = "objRadioButtonParticular";
         this.objRadioButtonParticular.Size = new System.Drawing.Size(122, 17);
         this.objRadioButtonParticular.TabIndex = 0;
         this.objRadioButtonParticular.TabStop = true;
         this.objRadioButtonParticular.Text = "Árbol Particular Obra";
         this.objRadioButtonParticular.UseVisualStyleBackColor = true;
         // 
         // zalvovexGroupBox4
         // 
         this.zalvovexGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.zalvovexGroupBox4.Clave = false;
         this.zalvovexGroupBox4.ColorDeFondo = System.Drawing.Color.Empty;
         this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel1);
         this.zalvovexGroupBox4.Controls.Add(this.objZalvovexNumericEditor_nro);
         this.zalvovexGroupBox4.Controls.Add(this.objZalvovexTextEditor_busqueda);
         this.zalvovexGroupBox4.Controls.Add(this.objZalvovexButton_refrescar);
         this.zalvovexGroupBox4.Location = new System.Drawing.Point(2, 58);
         this.zalvovexGroupBox4.ModificableDiseño = true;
         this.zalvovexGroupBox4.ModificableHabilitado = true;
         this.zalvovexGroupBox4.ModificableVisible = true;
         this.zalvovexGroupBox4.Name = "zalvovexGroupBox4";
         this.zalvovexGroupBox4.ZalvovexVisible = true;
         this.zalvovexGroupBox4.Size = new System.Drawing.Size(623, 49);
         this.zalvovexGroupBox4.SoloLectura = false;
         this.zalvovexGroupBox4.TabIndex = 11;
         this.zalvovexGroupBox4.TabStop = false;
         this.zalvovexGroupBox4.Text = "Carga de Datos";
         // 
         // zalvovexLabel1
         // 
         this.zalvovexLabel1.Clave = false;
         this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
         this.zalvovexLabel1.Location = new System.Drawing.Point(308, 21);
         this.zalvovexLabel1.ModificableDiseño = true;
         this.zalvovexLabel1.ModificableHabilitado = true;
         this.zalvovexLabel1.ModificableVisible = true;
         this.zalvovexLabel1.Name = "zalvovexLabel1";
         this.zalvovexLabel1.ZalvovexVisible = true;
         this.zalvovexLabel1.Size = new System.Drawing.Size(59, 19);
         this.zalvovexLabel1.SoloLectura = false;
         this.zalvovexLabel1.TabIndex = 13;
         this.zalvovexLabel1.Text = "#Registros";
         // 
         // objZalvovexNumericEditor_nro
         // 
         this.objZalvovexNumericEditor_nro.Clave = false;
         this.objZalvovexNumericEditor_nro.ColorDeFondo = System.Drawing.Color.Empty;
         this.objZalvovexNumericEditor_nro.Location = new System.Drawing.Point(371, 18);
         this.objZalvovexNumericEditor_nro.MaskInput = "nnnnnnnnn";
         this.objZalvovexNumericEditor_nro.ModificableDiseño = true;
         this.objZalvovexNumericEditor_nro.ModificableHabilitado = true;
         this.objZalvovexNumericEditor_nro.ModificableVisible = true;
         this.objZalvovexNumericEditor_nro.Name = "objZalvovexNumericEditor_nro";
         this.objZalvovexNumericEditor_nro.PromptChar = ' ';
         this.objZalvovexNumericEditor_nro.ZalvovexVisible = true;
         this.objZalvovexNumericEditor_nro.Size = new System.Drawing.Size(58, 21);
         this.objZalvovexNumericEditor_nro.SoloLectura = false;
         this.objZalvovexNumericEditor_nro.TabIndex = 12;
         // 
         // objZalvovexTextEditor_busqueda
         // 
         this.objZalvovexTextEditor_busqueda.Clave = false;
         this.objZalvovexTextEditor_busqueda.ColorDeFondo = System.Drawing.Color.Empty;
         this.objZalvovexTextEditor_busqueda.Location = new System.Drawing.Point(25, 19);
         this.objZalvovexTextEditor_busqueda.ModificableDiseño = true;
         this.objZalvovexTextEditor_busqueda.ModificableHabilitado = true;
         this.objZalvovexTextEditor_busqueda.ModificableVisible = true;
         this.objZalvovexTextEditor_busqueda.Name = "objZalvovexTextEditor_busqueda";
         this.objZalvovexTextEditor_busqueda.ZalvovexVisible = true;
         this.objZalvovexTextEditor_busqueda.Size = new System.Drawing.Size(254, 21);
         this.objZalvovexTextEditor_busqueda.SoloLectura = false;
         this.objZalvovexTextEditor_busqueda.TabIndex = 10;
         // 
         // FormSearchDescompuesto
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(626, 592);
         this.Controls.Add(this.zalvovexGroupBox4);
         this.Controls.Add(this.zalvovexGroupBox1);
         this.Controls.Add(this.objZalvovexStatusBar);
         this.Controls.Add(this.zalvovexGroupBox2);
         this.Controls.Add(this.zalvovexGroupBox3);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormSearchDescompuesto";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Consulta Maestro/Particular Descompuesto";
         this.Load += new System.EventHandler(this.FormSearchDescompuesto_Load);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSearchDescompuesto_FormClosing);
         ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_tipo)).EndInit();
         this.zalvovexGroupBox2.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
         this.zalvovexGroupBox3.ResumeLayout(false);
         this.zalvovexGroupBox1.ResumeLayout(false);
         this.zalvovexGroupBox1.PerformLayout();
         this.zalvovexGroupBox4.ResumeLayout(false);
         this.zalvovexGroupBox4.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_nro)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_busqueda)).EndInit();
         this.ResumeLayout(false);
      }

      #endregion Diseñador
   }
}
