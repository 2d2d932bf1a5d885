/*
 * Lets a user load, filter and edit worker time-sheet lines in a grid. The constructor fills the
 * cost-centre combo, registers the grid columns on a grid manager bound to bcNodoParteTrabajador,
 * and sets the start date to yesterday. Cargar reads nodes from the core using the date range, the
 * combo's code and parteTrabSearch, then replaces the grid source with the result. The combo
 * handler and the worker-code filter keep parteTrabSearch up to date. Each new add row is seeded
 * by Grid_InitializeRow, either from the filter panel or from an existing row chosen by the repeat
 * check boxes.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using VelvoRia.Core.PresupuestosObra;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using Zalvovex.Interfaces.Util;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador
{
  public partial class PartesTrabajadorBCtlBoundForm : FormKey
  {
    /// <summary>
    /// Each code is paired with the display text below it. Cargar reads the combo's DataValue (the
    /// code), but the combo and grid handlers switch on the display text, so changing a text
    /// constant changes which branch runs.
    /// </summary>
    private const string CC_TODOS = "TD";
    private const string CC_TODOS_TXT = "Todos";
    private const string CC_OBRAS = "OB";
    private const string CC_OBRAS_TXT = "Obras";
    private const string CC_GP = "GP";
    private const string CC_GP_TXT = "Gastos de Personal";
    /// <summary>
    /// Grid rows use this single space to mark obra codes as empty. The search object is cleared
    /// with empty strings instead.
    /// </summary>
    private const string NULO_GX = " ";

    /// <summary>
    /// Created on first use by getCore and reused for every later read.
    /// </summary>
    private ICore core = null;
    /// <summary>
    /// Cargar replaces this field with a new container, so the grid manager must be given SetSource
    /// and Start again after each replacement.
    /// </summary>
    private BusinessContainer<NodoParteTrabajador> bcNodoParteTrabajador = new BusinessContainer<NodoParteTrabajador>();
    /// <summary>
    /// Search criteria shared by the combo handler, the worker filter and Cargar. Confirmed picks
    /// in the combo handler swap in a different instance.
    /// </summary>
    private ParteTrabajadorBCtl parteTrabSearch = new ParteTrabajadorBCtl();
    private ZalvovexUltraGridManager objZalvovexUltraGridManager = null;

    public PartesTrabajadorBCtlBoundForm()
    {
      InitializeComponent();
      Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);

      objZalvovexComboCC.Items.Add(CC_TODOS, CC_TODOS_TXT);
      objZalvovexComboCC.Items.Add(CC_OBRAS, CC_OBRAS_TXT);
      objZalvovexComboCC.Items.Add(CC_GP, CC_GP_TXT);
      objZalvovexComboCC.SelectedIndex = 0;

      setScreenId();
      InicializarGrid();

      CargarDibujosBotones();

      objZalvovexDateTimeFechaDesde.DateTime = DateTime.Today.AddDays(-1);
      objZalvovexDateTimeFechaDesde.Focus();

      // DBNull, not 0, marks the worker filter as empty. Both Cargar and the add-row seeding test
      // for DBNull.
      objZalvovexNumericCodTrabajador.Value = DBNull.Value;
    }

    /// <summary>
    /// Every column is described by mutating the same StructColumnInfo variable before each
    /// AddVisibleColumn call. Settings such as ReadOnly, Width, EditButton and ValueList therefore
    /// carry over to later columns unless they are reset.
    /// </summary>
    private void InicializarGrid()
    {
      ZalvovexUltraGridManager.StructColumnInfo structColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

      objZalvovexUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridDatos);
      objZalvovexUltraGridManager.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objZalvovexUltraGridManager_ClickCellButton);
      objZalvovexUltraGridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
      objZalvovexUltraGridManager.Grid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRow);
      objZalvovexUltraGridManager.AvoidEditingKeys = true;
      objZalvovexUltraGridManager.UseFixedAddRowFeature = true;

      structColumnInfo.BandName = "NodoParteTrabajador";

      structColumnInfo.AllowFiltering = true;
      structColumnInfo.AllowGrouping = false;
      structColumnInfo.AllowSummary = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;

      structColumnInfo.ColumnName = "Fecha";
      structColumnInfo.ColumnCaption = "Fecha";
      structColumnInfo.ReadOnly = false;
      structColumnInfo.MinWidth = 50;
      structColumnInfo.Width = 60;
      structColumnInfo.MaxWidth = 150;
      structColumnInfo.ColHAlignment = ColHAlignment.Left;
      objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

      structColumnInfo.ColumnName = "CodTrabajador";
      structColumnInfo.ColumnCaption = "Código";
      structColumnInfo.MinWidth = 50;
      structColumnInfo.Width = 70;
      structColumnInfo.MaxWidth = 150;
      // Only this column has a cell button that raises the managed click, which opens the worker
      // search in objZalvovexUltraGridManager_ClickCellButton.
      structColumnInfo.EditButton = true;
      structColumnInfo.RaiseManagedClickCellButton = true;
      objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

      structColumnInfo.ColumnName = "Nombre";
      structColumnInfo.ColumnCaption = "Nombre";
      structColumnInfo.MinWidth = 50;
      structColumnInfo.Width = 170;
      structColumnInfo.MaxWidth = 250;
      // Resetting these fields keeps Nombre and the columns after it from inheriting the edit
      // button. It also makes them start read-only.
      structColumnInfo.EditButton = false;
      structColumnInfo.ReadOnly = true;
      structColumnInfo.RaiseManagedClickCellButton = false;
      structColumnInfo.ColHAlignment = ColHAlignment.Center;
      objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

      structColumnInfo.ColumnName = "Comentario";
      structColumnInfo.ColumnCaption = "Comentario";
      structColumnInfo.ReadOnly = false;
      structColumnInfo.Width = 170;
      objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

      Infragistics.Win.ValueList valueListCC = new Infragistics.Win.ValueList();
      valueListCC.ValueListItems.Add(CC_OBRAS, CC_OBRAS_TXT);
      valueListCC.ValueListItems.Add(CC_GP, CC_GP_TXT);
      structColumnInfo.ColumnName = "CentroCostos";
      structColumnInfo.ColumnCaption = "C.C.";
      structColumnInfo.Width = 70;
      structColumnInfo.ValueList = valueListCC;
      objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

      structColumnInfo.ColumnName = "DescCCostos";
      structColumnInfo.ColumnCaption = "Descripcion C.C.";
      structColumnInfo.ReadOnly = true;
      structColumnInfo.Width = 170;
      // Cleared so the numeric columns that follow do not inherit the cost-centre list.
      structColumnInfo.ValueList = null;
      objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

      structColumnInfo.ColumnName = "HsNormales";
      structColumnInfo.ColumnCaption = "Hs. Norm.";
      structColumnInfo.ReadOnly = false;
      structColumnInfo.Width = 70;
      structColumnInfo.ColHAlignment = ColHAlignment.Left;
      objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

      structColumnInfo.ColumnName = "HsExtras";
      structColumnInfo.ColumnCaption = "Hs. Extr.";
      structColumnInfo.Width = 70;
      objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

      structColumnInfo.ColumnName = "HsNocturnas";
      structColumnInfo.ColumnCaption = "Hs. Noct.";
      structColumnInfo.Width = 70;
      objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

      structColumnInfo.ColumnName = "HsFestivas";
      structColumnInfo.ColumnCaption = "Hs. Fest.";
      structColumnInfo.Width = 70;
      objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

      structColumnInfo.ColumnName = "Dieta";
      structColumnInfo.ColumnCaption = "Dietas";
      structColumnInfo.Width = 70;
      objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

      structColumnInfo.ColumnName = "MediaDieta";
      structColumnInfo.ColumnCaption = "M. Dietas";
      structColumnInfo.Width = 70;
      objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

      structColumnInfo.ColumnName = "DietaExt";
      structColumnInfo.ColumnCaption = "Dietas Ext.";
      structColumnInfo.Width = 70;
      objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

      structColumnInfo.ColumnName = "Gastos";
      structColumnInfo.ColumnCaption = "O. Gastos";
      structColumnInfo.Width = 70;
      objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

      structColumnInfo.ColumnName = "Kilometros";
      structColumnInfo.ColumnCaption = "Kms.";
      structColumnInfo.Width = 70;
      objZalvovexUltraGridManager.AddVisibleColumn(structColumnInfo);

      // The core and Autosave are set before the first SetSource and Start. Later source changes
      // repeat only SetSource and Start.
      objZalvovexUltraGridManager.CoreAccess = getCore();

      objZalvovexUltraGridManager.Autosave = false;
      objZalvovexUltraGridManager.SetSource(bcNodoParteTrabajador);
      objZalvovexUltraGridManager.Start();
    }

    /// <summary>
    /// Runs for every row, but changes only add rows. With more than one row present, each field
    /// group whose check box is ticked is copied from the row at index 1. With only Fecha and Hs.
    /// Norm. ticked, for example, the new row gets that row's date and normal hours plus blank obra
    /// codes. Without another row, the new row takes the filter's start date and, if one is set,
    /// the filter's worker code.
    /// </summary>
    private void Grid_InitializeRow(object sender, InitializeRowEventArgs e)
    {
      try
      {
        // Count > 1 ensures that index 1 exists before it is read.
        if (objZalvovexUltraGridManager.Grid.Rows.Count > 1 && e.Row.IsAddRow)
        {
          NodoParteTrabajador nodo = (NodoParteTrabajador)objZalvovexUltraGridManager.Grid.Rows[1].ListObject;
          NodoParteTrabajador nuevo = (NodoParteTrabajador)e.Row.ListObject;

          if (checkFecha.Checked)
          {
            nuevo.Fecha = nodo.Fecha;
          }

          if (checkCodigo.Checked)
          {
            // The name is copied with the code so that the read-only Nombre column matches the
            // copied worker.
            nuevo.CodTrabajador = nodo.CodTrabajador;
            nuevo.Nombre = nodo.Nombre;
          }

          if (checkComentario.Checked)
          {
            nuevo.Comentario = nodo.Comentario;
          }

          if (checkCC.Checked)
          {
            nuevo.CentroCostos = nodo.CentroCostos;
            nuevo.CodObra = nodo.CodObra;
            nuevo.PresupObra = nodo.PresupObra;
            nuevo.CodCapitulo = nodo.CodCapitulo;
            nuevo.CodDescompuesto = nodo.CodDescompuesto;
            nuevo.CodContrato = nodo.CodContrato;
            nuevo.CodUnitario = nodo.CodUnitario;
            nuevo.DescCCostos = nodo.DescCCostos;
            nuevo.GPTrabajador = nodo.GPTrabajador;
            nuevo.Nombre = nodo.Nombre;
          }
          else
          {
            // With C.C. unticked, only the obra codes are set to the one-space marker.
            // CentroCostos, CodContrato, DescCCostos and GPTrabajador keep the values the new node
            // already has.
            nuevo.CodObra = NULO_GX;
            nuevo.PresupObra = NULO_GX;
            nuevo.CodCapitulo = NULO_GX;
            nuevo.CodDescompuesto = NULO_GX;
            nuevo.CodUnitario = NULO_GX;
          }

          if (checkDietas.Checked)
          {
            nuevo.Dieta = nodo.Dieta;
          }

          if (checkDietasExt.Checked)
          {
            nuevo.DietaExt = nodo.DietaExt;
          }

          if (checkHsExtr.Checked)
          {
            nuevo.HsExtras = nodo.HsExtras;
          }

          if (checkHsFest.Checked)
          {
            nuevo.HsFestivas = nodo.HsFestivas;
          }

          if (checkHsNoct.Checked)
          {
            nuevo.HsNocturnas = nodo.HsNocturnas;
          }

          if (checkHsNorm.Checked)
          {
            nuevo.HsNormales = nodo.HsNormales;
          }

          if (checkKms.Checked)
          {
            nuevo.Kilometros = nodo.Kilometros;
          }

          if (checkMDietas.Checked)
          {
            nuevo.MediaDieta = nodo.MediaDieta;
          }

          if (checkOGastos.Checked)
          {
            nuevo.Gastos = nodo.Gastos;
          }
        }
        else if (e.Row.IsAddRow)
        {
          // The first row of an empty grid is seeded from the filter panel, since there is no row
          // to copy.
          NodoParteTrabajador nodo = (NodoParteTrabajador)e.Row.ListObject;

          nodo.Fecha = objZalvovexDateTimeFechaDesde.DateTime;

          // An empty worker filter leaves CodTrabajador as the new node already holds it.
          if (objZalvovexNumericCodTrabajador.Value != DBNull.Value)
          {
            nodo.CodTrabajador = Convert.ToInt32(objZalvovexNumericCodTrabajador.Value);
          }
        }
      }
      catch (Exception ex)
      {
        // The error is shown in a dialog and not rethrown. Assignments made before the failure
        // stay on the add row.
        ex.Source = "Error al inicializar fila";
        FormException fe = new FormException(ex);
        fe.ShowDialog();
      }
    }

    private void CargarDibujosBotones()
    {
      objZalvovexButtonConfirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
      objZalvovexButtonCargar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
      objZalvovexButtonBuscarTrabajador.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
    }

    /// <summary>
    /// Appends the screen identifier to the current caption, so each extra call would append it
    /// again.
    /// </summary>
    public void setScreenId()
    {
      VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("07", "0700180");

      Regionalizar.recorrerControles(this);

      this.Text = this.Text + screenId;
    }

    /// <summary>
    /// The first call creates the core through CoreFactory, and every later call returns that same
    /// instance.
    /// </summary>
    private ICore getCore()
    {
      if (core == null)
      {
        core = CoreFactory.createCore();
      }

      return core;
    }

    private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
    {
      // The locked object is cast to ParteTrabajadorBCtl so that its CodLinea can be named in the
      // message.
      ParteTrabajadorBCtl parteTrab = (ParteTrabajadorBCtl)e.AlreadyBlockedObject;
      string msg = "Otro usuario está editando el registro correspondiente a este parte de trabajo : " + parteTrab.CodLinea.ToString();

      ZalvovexMessageBox.Show(msg, "Información:", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Info);
    }

    /// <summary>
    /// Acts only when the lock result is Ok or ExistingObjectLocked, so a row that could not be
    /// locked never opens the search. For the CodTrabajador column, a confirmed search writes the
    /// worker's Orden into the cell and the full name into Nombre. Cancelling leaves both cells
    /// unchanged.
    /// </summary>
    private void objZalvovexUltraGridManager_ClickCellButton(object sender, Zalvovex.WinForms.Util.GridManagedClickCellButonEventArgs e)
    {
      if (e.BaseEvent.Cell != null)
      {
        if (e.LockingResult == VelvoRia.Utils.Enums.LockingResult.Ok ||
          e.LockingResult == VelvoRia.Utils.Enums.LockingResult.ExistingObjectLocked)
        {
          switch (e.BaseEvent.Cell.Column.Key)
          {
            case "CodTrabajador":

              using (TrabajadorSearchBoundForm frmTraba = new TrabajadorSearchBoundForm())
              {
                if (frmTraba.ShowDialog() == DialogResult.OK)
                {
                  VelvoRia.Core.ImputacionCostos.Ficheros.Trabajador trabajador = (VelvoRia.Core.ImputacionCostos.Ficheros.Trabajador)frmTraba.getSelectedObject();
                  e.BaseEvent.Cell.Value = trabajador.Orden;
                  e.BaseEvent.Cell.Row.Cells["Nombre"].Value = trabajador.NombreCompleto;
                }
              }

              break;
            default:
              break;
          }
        }
      }
    }

    /// <summary>
    /// Opens the same worker search as the grid button, but constructed with true. The chosen
    /// worker's Orden fills the code filter and the name fills the read-only name box.
    /// </summary>
    private void objZalvovexButtonBuscarTrabajador_Click(object sender, EventArgs e)
    {
      using (TrabajadorSearchBoundForm frmTraba = new TrabajadorSearchBoundForm(true))
      {
        if (frmTraba.ShowDialog() == DialogResult.OK)
        {
          VelvoRia.Core.ImputacionCostos.Ficheros.Trabajador trabajador = (VelvoRia.Core.ImputacionCostos.Ficheros.Trabajador)frmTraba.getSelectedObject();
          objZalvovexNumericCodTrabajador.Value = trabajador.Orden;
          objZalvovexTextEditorNombre.Text = trabajador.NombreCompleto;
        }
      }
    }

    /// <summary>
    /// Shows one message when the container holds rows and another when it is empty. In both cases
    /// it then rebinds the grid to the current container.
    /// </summary>
    private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
    {
      try
      {
        if (bcNodoParteTrabajador.Count > 0)
        {
          ZalvovexMessageBox.Show("Se cambió la firma del método para BrickControl");
        }
        else
        {
          ZalvovexMessageBox.Show("No existen datos para confirmar");
        }

        objZalvovexUltraGridManager.SetSource(bcNodoParteTrabajador);
        objZalvovexUltraGridManager.Start();
      }
      catch (Exception ex)
      {
        ex.Source = "Error al confirmar datos";
        FormException fe = new FormException(ex);
        fe.ShowDialog();
      }
    }

    /// <summary>
    /// The defaults apply only if reading the filter panel fails. Inside the try, all values come
    /// from the controls.
    /// </summary>
    private void objZalvovexButtonCargar_Click(object sender, EventArgs e)
    {
      DateTime fechaDesde = DateTime.Today.AddDays(-1);
      DateTime fechaHasta = DateTime.Today;
      string centroCostos = CC_TODOS;

      try
      {
        fechaDesde = objZalvovexDateTimeFechaDesde.DateTime;
        fechaHasta = objZalvovexDateTimeFechaHasta.DateTime;
        // DataValue gives the code (TD, OB or GP), not the display text that the combo handler
        // switches on.
        centroCostos = objZalvovexComboCC.SelectedItem.DataValue.ToString();

        if (objZalvovexNumericCodTrabajador.Value != DBNull.Value)
        {
          // 0 stands for no worker filter, which matches the Leave handler's reset of non-positive
          // codes to DBNull.
          parteTrabSearch.CodTrabajador = Convert.ToInt32(objZalvovexNumericCodTrabajador.Value);
        }
        else
        {
          parteTrabSearch.CodTrabajador = 0;
        }

        // The core returns a new container that replaces the old one. The grid manager is then
        // re-pointed and restarted, so rows only in the old container stop being shown.
        bcNodoParteTrabajador = getCore().readNodosPartesTrabajadorBCtl(fechaDesde, fechaHasta, parteTrabSearch, centroCostos, 1, Convert.ToInt32(objZalvovexNumericEditorRegistros.Value));

        objZalvovexUltraGridManager.SetSource(bcNodoParteTrabajador);
        objZalvovexUltraGridManager.Start();
      }
      catch (Exception ex)
      {
        ex.Source = "Error al cargar datos";
        FormException fe = new FormException(ex);
        fe.ShowDialog();
      }
    }

    /// <summary>
    /// Fills a grid node's imputation fields from a picker chosen by the display text. For Obras,
    /// the node gets the obra codes and description, and GPTrabajador is set to 0. For Gastos de
    /// Personal, it gets the cost centre, description and GPTrabajador, while the obra codes become
    /// the one-space marker and CodContrato 0. A cancelled picker, or any other text, leaves the
    /// node unchanged.
    /// </summary>
    private void cargarImputacion(string tipo, ref NodoParteTrabajador nodo)
    {
      // The picker receives a fresh object rather than parteTrabSearch, so row imputation never
      // starts from the filter's criteria.
      ParteTrabajadorBCtl parteTrabajador = new ParteTrabajadorBCtl();

      switch (tipo)
      {
        case CC_OBRAS_TXT:

          using (ImputacionObraBoundForm frmObras = new ImputacionObraBoundForm(parteTrabajador))
          {
            if (frmObras.ShowDialog() == DialogResult.OK)
            {
              parteTrabajador = (ParteTrabajadorBCtl)frmObras.getSelectedObject();

              nodo.DescCCostos = parteTrabajador.CentroCostoDes;
              nodo.CodObra = parteTrabajador.CodObra;
              nodo.PresupObra = parteTrabajador.PresupObra;
              nodo.CodCapitulo = parteTrabajador.CodCapitulo;
              nodo.CodDescompuesto = parteTrabajador.CodDescompuesto;
              nodo.CodContrato = parteTrabajador.CodContrato;
              nodo.CodUnitario = parteTrabajador.CodUnitario;
              nodo.GPTrabajador = 0;
            }
          }

          break;
        case CC_GP_TXT:

          using (ImputacionTrabajadorBoundForm frmTraba = new ImputacionTrabajadorBoundForm(parteTrabajador))
          {
            if (frmTraba.ShowDialog() == DialogResult.OK)
            {
              parteTrabajador = (ParteTrabajadorBCtl)frmTraba.getSelectedObject();

              nodo.CentroCostos = parteTrabajador.CentroCosto;
              nodo.DescCCostos = parteTrabajador.CentroCostoDes;
              nodo.GPTrabajador = parteTrabajador.GPTrabajador;

              nodo.CodObra = NULO_GX;
              nodo.PresupObra = NULO_GX;
              nodo.CodCapitulo = NULO_GX;
              nodo.CodDescompuesto = NULO_GX;
              nodo.CodContrato = 0;
              nodo.CodUnitario = NULO_GX;
            }
          }

          break;
      }
    }

    /// <summary>
    /// With every box ticked, the next add row copies all field groups from the row at index 1.
    /// </summary>
    private void objZalvovexButtonTodos_Click(object sender, EventArgs e)
    {
      checkFecha.Checked = true;
      checkCodigo.Checked = true;
      checkComentario.Checked = true;
      checkCC.Checked = true;
      checkDietas.Checked = true;
      checkDietasExt.Checked = true;
      checkHsExtr.Checked = true;
      checkHsFest.Checked = true;
      checkHsNoct.Checked = true;
      checkHsNorm.Checked = true;
      checkKms.Checked = true;
      checkMDietas.Checked = true;
      checkOGastos.Checked = true;
    }

    /// <summary>
    /// With every box clear, a new row copies nothing and gets blank obra codes.
    /// </summary>
    private void objZalvovexButtonNinguno_Click(object sender, EventArgs e)
    {
      checkFecha.Checked = false;
      checkCodigo.Checked = false;
      checkComentario.Checked = false;
      checkCC.Checked = false;
      checkDietas.Checked = false;
      checkDietasExt.Checked = false;
      checkHsExtr.Checked = false;
      checkHsFest.Checked = false;
      checkHsNoct.Checked = false;
      checkHsNorm.Checked = false;
      checkKms.Checked = false;
      checkMDietas.Checked = false;
      checkOGastos.Checked = false;
    }

    /// <summary>
    /// Deactivates the grid's active row if there is one. It returns true whether or not a row was
    /// active.
    /// </summary>
    protected override bool F7()
    {
      UltraGridRow activeRow = this.objZalvovexUltraGridManager.Grid.ActiveRow;

      if (activeRow != null)
      {
        activeRow.Activated = false;
      }

      return true;
    }

    /// <summary>
    /// A positive code is looked up through the core and shown with its full name. An unknown code
    /// shows a message but keeps the typed code. Zero, negative or empty input resets the filter to
    /// DBNull and clears the name box.
    /// </summary>
    private void objZalvovexNumericCodTrabajador_Leave(object sender, EventArgs e)
    {
      if (objZalvovexNumericCodTrabajador.Value != DBNull.Value && Convert.ToInt32(objZalvovexNumericCodTrabajador.Value) > 0)
      {
        TrabajadorBCtl trabBCtl = getCore().readTrabajadorBCtl(Convert.ToInt32(objZalvovexNumericCodTrabajador.Value));

        if (trabBCtl != null)
        {
          objZalvovexTextEditorNombre.Text = trabBCtl.NombreCompleto;
        }
        else
        {
          ZalvovexMessageBox.Show("El codigo de trabajador no existe" );
        }
      }
      else
      {
        objZalvovexNumericCodTrabajador.Value = DBNull.Value;
        objZalvovexTextEditorNombre.Text = string.Empty;
      }      
    }

    /// <summary>
    /// Keeps parteTrabSearch in line with the chosen cost-centre type. A confirmed Obras pick
    /// zeroes GPTrabajador, and a confirmed Gastos de Personal pick clears the obra fields. Both
    /// pickers start from the current criteria. If a picker is cancelled, parteTrabSearch and the
    /// description box keep their previous values.
    /// </summary>
    private void objZalvovexComboCC_AfterCloseUp(object sender, EventArgs e)
    {
      switch (objZalvovexComboCC.SelectedItem.DisplayText)
      {
        case CC_OBRAS_TXT:

          using (ImputacionObraBoundForm frmObras = new ImputacionObraBoundForm(parteTrabSearch))
          {
            if (frmObras.ShowDialog() == DialogResult.OK)
            {
              // The picker returns a new search object that replaces parteTrabSearch. Any worker
              // code set on the old object is overwritten later, in objZalvovexButtonCargar_Click.
              parteTrabSearch = (ParteTrabajadorBCtl)frmObras.getSelectedObject();
              parteTrabSearch.GPTrabajador = 0;
              objZalvovexTextEditorCC.Text = parteTrabSearch.CentroCostoDes;
            }
          }

          break;
        case CC_GP_TXT:

          using (ImputacionTrabajadorBoundForm frmTraba = new ImputacionTrabajadorBoundForm(parteTrabSearch))
          {
            if (frmTraba.ShowDialog() == DialogResult.OK)
            {
              parteTrabSearch = (ParteTrabajadorBCtl)frmTraba.getSelectedObject();

              parteTrabSearch.CodObra = string.Empty;
              parteTrabSearch.PresupObra = string.Empty;
              parteTrabSearch.CodCapitulo = string.Empty;
              parteTrabSearch.CodDescompuesto = string.Empty;
              parteTrabSearch.CodContrato = 0;
              parteTrabSearch.CodUnitario = string.Empty;
              objZalvovexTextEditorCC.Text = parteTrabSearch.CentroCostoDes;
            }
          }

          break;
        case CC_TODOS_TXT:

          parteTrabSearch.CodObra = string.Empty;
          parteTrabSearch.PresupObra = string.Empty;
          parteTrabSearch.CodCapitulo = string.Empty;
          parteTrabSearch.CodDescompuesto = string.Empty;
          parteTrabSearch.CodContrato = 0;
          parteTrabSearch.CodUnitario = string.Empty;
          parteTrabSearch.GPTrabajador = 0;
          parteTrabSearch.CentroCostoDes = string.Empty;
          objZalvovexTextEditorCC.Text = string.Empty;

          break;
      }
    }

    /// <summary>
    /// Acts only on existing rows: choosing a value in the CentroCostos list passes the cell's
    /// display text to cargarImputacion, which opens the matching picker. Add rows are skipped
    /// here.
    /// </summary>
    private void objZalvovexWinGridDatos_AfterCellListCloseUp(object sender, CellEventArgs e)
    {
      NodoParteTrabajador nodo = (NodoParteTrabajador)e.Cell.Row.ListObject;

      if (e.Cell != null && !e.Cell.Row.IsAddRow)
      {
        if (e.Cell.Column.Key == "CentroCostos")
        {
          this.cargarImputacion(e.Cell.Text, ref nodo);
        }
      }
    }
  }
}
