/*
 * Provides the window for editing the delegations (rows of GDelegac) of one company taken from the
 * empresas table, moving between company records with first, back, next and last buttons.
 * InitializeForm builds a ZalvovexGridClass over the grid, with column layout, postal-code lookup
 * columns, combos and role, and then a ClassCabecera that pairs the company query with the
 * delegation query and drives the record counter editors. Every refresh, navigation and close
 * handler first asks about unsaved changes through VerificarSiHayCambios; on Yes it runs
 * comprobacionesErrorProvider and calls Confirmar only if that passes. A postal code typed in the
 * CODIGOPOSTAL column is turned into the stored DELCPC key when the cell is left, and the lookup
 * columns are then refreshed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using GarlaVan;

using Zalvovex.BasesDatos;

using WelriTor;

using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;

using IxraRex;

using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;

using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Util;

using Zalvovex.TiposDatos;

using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloComunes.Ficheros.Delegaciones
{
	/// <summary>
	/// Edits the delegations of the company shown in the header editors, with screen id 0200091
	/// shared by permissions, translation and the title.
	/// </summary>
	public class FormDelegaciones : ZalvovexFormPersonalizable, IScreenId
	{
      private System.ComponentModel.Container components = null;
      private ZalvovexButton objZalvovexButton_Refrescar;
      private ZalvovexButton objZalvovexButton_Confirmar;
      private ZalvovexButton objZalvovexButton_InsertarLinea;
      /// <summary>
      /// Grid helper over the delegation rows; it is created before objClassCabecera, which
      /// receives it by ref.
      /// </summary>
      private ZalvovexGridClass objZalvovexGridClass;
      /// <summary>
      /// Header helper that loads the company record, moves between records and saves through
      /// Confirmar.
      /// </summary>
      private ClassCabecera objClassCabecera;
      private ZalvovexWinGrid objZalvovexWinGrid_Delegaciones;
      private ZalvovexTextEditor objZalvovexTextEditorCodigoEmpresa;
      private ZalvovexTextEditor objZalvovexTextEditorEmpresa;
      private ZalvovexLabel objZalvovexLabelEmpresa;
      private ZalvovexButton objZalvovexButtonBusquedaEmpresa;
      private ZalvovexPanel objZalvovexPanelEmpresa;
      private ZalvovexLabel objZalvovexLabelDe;
      private ZalvovexButton objZalvovexButtonUltimo;
      private ZalvovexButton objZalvovexButtonAdelante;
      private ZalvovexButton objZalvovexButtonAtras;
      private ZalvovexButton objZalvovexButtonPrimero;
      private ZalvovexLabel objZalvovexLabelNumeroRegistro;
      private ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
      /// <summary>
      /// Shows every validation message for the grid as a single error tooltip on the whole grid,
      /// not on separate cells.
      /// </summary>
      private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
      /// <summary>
      /// Roles of the current user, kept after InitializeForm uses them to find the grid's role.
      /// </summary>
      private BusinessContainer<RolOrathor> roles;
      #region PRIVATEDATA
      /// <summary>
      /// Filled on first use by GetCore and then reused.
      /// </summary>
      private ICore objCore = null;
      #endregion

      #region FUNCIONES PRIVADAS.

      #region comprobacionesErrorProvider
      /// <summary>
      /// LLamada a los metodos de comprobacion de los datos del grid y actualiza la propiedad del errorProvider
      /// </summary>
      private Boolean comprobacionesErrorProvider()
      {
        Boolean bResultado = true;
        String sCodError = "";
        string codpostal = "";
        int numFila = 0;
        // numFila starts at 1 for the first row, so messages use the row numbers the user sees.
        foreach (UltraGridRow fila in objZalvovexWinGrid_Delegaciones.Rows)
        {
          numFila++;
          // Each missing field adds its own line. For example, if row 2 has no description and no
          // postal code, two lines that both start with "Fila 2" are added.
          if ((fila.Cells["EMIBCOD"].Value == System.DBNull.Value) || (fila.Cells["DELDES"].Value == System.DBNull.Value) || (fila.Cells["CODIGOPOSTAL"].Text.Equals("")))
          {
            if (fila.Cells["EMIBCOD"].Value == System.DBNull.Value) { sCodError = sCodError + "Fila " + Convert.ToString(numFila) + "  Columna \\Empresa\\: Debe introducir una empresa\n"; };
            if (fila.Cells["DELDES"].Value == System.DBNull.Value) { sCodError = sCodError + "Fila " + Convert.ToString(numFila) + "  Columna \\Descripción\\: Debe introducir una descripción\n"; };
            if (fila.Cells["CODIGOPOSTAL"].Text.Equals("")) { sCodError = sCodError + "Fila " + Convert.ToString(numFila) + "  Columna \\C. Postal\\: Debe introducir un código postal\n"; };
          }
          // Each non-empty postal code is checked against the database, one query per row. A blank
          // code was already reported above and is not looked up.
          if (!fila.Cells["CODIGOPOSTAL"].Text.Equals(""))
          {
            codpostal = fila.Cells["CODIGOPOSTAL"].Text.Trim();
            if (!CPostale.ExistePoblacion(codpostal, BBDDOrathor.GetConexionPrincipal()))
            {
              sCodError = sCodError + "Fila " + Convert.ToString(numFila) + "  Columna \\C. Postal\\: " + fila.Cells["CODIGOPOSTAL"].Text + " Código Inválido\n";
            }
          }
        }

        // Any message at all fails the check. An empty text clears the grid's error icon left by
        // an earlier failed check.
        if (!sCodError.Equals(""))
        {
          objErrorProviderGrid.SetError(objZalvovexWinGrid_Delegaciones, sCodError);
          bResultado = false;
        }
        else
        {
          objErrorProviderGrid.SetError(objZalvovexWinGrid_Delegaciones, "");
        }
        return bResultado;
      }
      #endregion

      #region VerificarSiHayCambios
      /// <summary>
      /// Comprueba si la pantalla tiene cambios sin guardar y pregunta si se desean guardar en la base de datos.
      /// </summary>
      /// <returns>DialogResult</returns>
      private DialogResult VerificarSiHayCambios(CancelEventArgs e)
      {

        // Unsaved work in either the grid or the header counts as a change.
        if (!this.objZalvovexGridClass.IsDatosGuardadosEnBaseDatos() || !this.objClassCabecera.IsDatosGuardadosEnBaseDatos())
        {
          // The answer is stored in the form's DialogResult property as well as returned.
          DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,
              ZalvovexMessageBox.ZalvovexIcon.Question);
          return DialogResult;
        }
        // None means nothing is pending, and callers handle it the same way as No.
        return DialogResult.None;
      }
      #endregion

      #region INICIALIZAR LA PANTALLA

      /// <summary>
      /// TODOS LOS METODOS DE INICIALIZAR.
      /// </summary>
      private void InitializeForm()
      {
        Combos.CargarComboTipoDelegacion();
        Combos.CargarComboAlmacen();

        // This single connection is passed to both the grid helper and the header helper.
        BBDD bbdd = BBDDOrathor.GetConexionPrincipal();

        objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
        objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
        objZalvovexButton_InsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();

        this.objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGrid_Delegaciones, ErrorIconAlignment.TopRight);
        this.objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGrid_Delegaciones, 2);
        DataSet dataset = new DataSet();

        DataTable tabla = new DataTable();
        // EMIBCOD is selected in both the company and the delegation queries that the header
        // helper is given.
        string selectPadre = "select EMIBCOD,EMIBDEN from  empresas";
        string selectHijo = "SELECT EMIBCOD,DELCOD, DELDES ,DELTIP,DELDIR,DELCPC,DELALM,DELREC FROM GDelegac ";

        // The grid helper fills the shared dataset, and its table list names GDelegac as the table
        // it works on.
        this.objZalvovexGridClass = new ZalvovexGridClass(ref objZalvovexWinGrid_Delegaciones, ref dataset, false, bbdd, new string[] { "GDelegac" });
        this.objZalvovexGridClass.inicializarEventos();
        objZalvovexGridClass.InsertarColumnaGrid("EMIBCOD", "Código", 60, 50, 140, 10, false, false, false, "Derecha");
        objZalvovexGridClass.InsertarColumnaGrid("DELCOD", "Cod Del.", 60, 50, 140, 3, true, false, false, "Derecha");
        objZalvovexGridClass.InsertarColumnaGrid("DELDES", "Descripción", 120, 50, 190, 60, false, false, true, "Izquierda");
        // The key DElTIP is written with a lowercase l here and in setCombo below. The two must
        // stay identical or the combo will not attach to this column.
        objZalvovexGridClass.InsertarColumnaGrid("DElTIP", "Tipo", 95, 50, 190, 1, false, false, true, "Derecha");
        objZalvovexGridClass.InsertarColumnaGrid("DELDIR", "Dirección", 180, 50, 190, 30, false, false, true, "Izquierda");
        // DELCPC holds the stored postal key. CODIGOPOSTAL and DELCPD are lookup columns defined
        // below.
        objZalvovexGridClass.InsertarColumnaGrid("DELCPC", "C. Postal", 100, 50, 190, 10, false, false, false, "Derecha");
        objZalvovexGridClass.InsertarColumnaGrid("CODIGOPOSTAL", "C. Postal", 90, 50, 190, 10, false, false, true, "Derecha");
        objZalvovexGridClass.InsertarColumnaGrid("DELCPD", "Población", 120, 50, 726, 300, false, true, true, "Izquierda");

        objZalvovexGridClass.InsertarColumnaGrid("DELALM", "Almacén ", 195, 50, 160, 1, false, false, true, "Derecha");
        objZalvovexGridClass.InsertarColumnaGrid("DELREC", "Num. Recibo", 113, 50, 160, 10, false, false, true, "Derecha");

        // CODIGOPOSTAL shows CPOSACOD from cpostale for the row whose CPOSCOD equals the row's
        // DELCPC.
        objZalvovexGridClass.setColumnaExterna("CODIGOPOSTAL", true, 6);
        ArrayList keys = new ArrayList();
        ArrayList keysVista = new ArrayList();
        keys.Add("CPOSCOD");
        keysVista.Add("DELCPC");
        objZalvovexGridClass.setParametrosColExterna("CODIGOPOSTAL", "CPOSACOD", "cpostale", keys, keysVista);

        // DELCPD shows the population (CPOSPOB) from the same cpostale row, matched on the same
        // key pair.
        objZalvovexGridClass.setColumnaExterna("DELCPD", true, 7);
        ArrayList keysPoblacion = new ArrayList();
        ArrayList keysVistaPoblacion = new ArrayList();
        keysPoblacion.Add("CPOSCOD");
        keysVistaPoblacion.Add("DELCPC");

        objZalvovexGridClass.setParametrosColExterna("DELCPD", "CPOSPOB", "cpostale", keysPoblacion, keysVistaPoblacion);

        // The button in this column raises ClickCellButton, which opens the postal-code search.
        objZalvovexGridClass.setBotonEditar("CODIGOPOSTAL", Imagenes.GetBotonBuscarConcreto());

        objZalvovexGridClass.setCombo("DElTIP", Combos.CargarComboTipoDelegacion());
        objZalvovexGridClass.setCombo("DELALM", Combos.CargarComboAlmacen());

        // The grid id is built from the grid's Tag, so the Tag has to be set before IdGrid is
        // read.
        objZalvovexGridClass.IdFormulario = "0200091";
        objZalvovexWinGrid_Delegaciones.Tag = "0200091-1";
          objZalvovexGridClass.IdGrid = objZalvovexWinGrid_Delegaciones.Tag.ToString();
          
            bool encontradorRol = false;
            RolOrathor rol = null;
            roles = this.GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            // The loop stops at the first role that has permission for 0200091. If no role has it,
            // IdRol is left unset, even though rol still holds the last role checked.
            for (int i = 0; (i < roles.getSize() && !encontradorRol); i++)
            {
                rol = roles.getAt(i);
                encontradorRol = rol.tienePermisos("0200091"); 
            }
            if (encontradorRol)
            { 
                objZalvovexGridClass.IdRol = rol.Codigo;
            }

        // Needs the grid helper to exist already. The number editor and label passed here show the
        // current record position.
        objClassCabecera = new ClassCabecera("EMPRESAS", "GDELEGAC", selectPadre, selectHijo,
          ref tabla, ref dataset, ref objZalvovexTextEditorNumeroRegistro, ref objZalvovexLabelNumeroRegistro, ref objZalvovexGridClass, bbdd);
        // All six anular…Click calls are made before the editors are wired and Inicializar runs.
        // The form's own buttons call Confirmar and the navigation methods directly.
        objClassCabecera.anularBotonAnterior_Click();
        objClassCabecera.anularBotonConfirmar_Click();
        objClassCabecera.anularBotonPrimero_Click();
        objClassCabecera.anularBotonRefrescar_Click();
        objClassCabecera.anularBotonSiguiente_Click();
        objClassCabecera.anularBotonUltimo_Click();
        // The company code editor is the key (EMIBCOD) used by TabularClave and RefrescarPorClave.
        // The name editor shows EMIBDEN.
        objClassCabecera.InsertarClaveEditor(ref objZalvovexTextEditorCodigoEmpresa, "EMIBCOD", "System.String");
        objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorEmpresa, "EMIBDEN", "System.String");
        objClassCabecera.Inicializar();
      }
      #endregion
      #endregion

      #region CONSTRUCTOR
      public FormDelegaciones()
      {
         // InitializeComponent must run first because InitializeForm uses the controls it creates.
         InitializeComponent();
         this.InitializeForm();
         Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0200091", DatosUser.Idioma);
         // Runs after translation, so the screen id is added to the already translated title.
         this.setScreenId();
      }
      #endregion

      #region DESTRUCTOR.
      /// <summary>
      /// Limpiar los recursos que se estén utilizando.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion

      #region INICIALIZARMODULO

      #region Diseñador de Windows
      /// <summary>
      /// Método necesario para admitir el Diseñador. No se puede modificar
      /// el contenido del método con el editor de código.
      /// </summary>
      private void InitializeComponent()
      {
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
        this.objZalvovexWinGrid_Delegaciones = new WelriTor.ZalvovexWinGrid();
        this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
        this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
        this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
        this.objZalvovexPanelEmpresa = new WelriTor.ZalvovexPanel();
        this.objZalvovexTextEditorCodigoEmpresa = new WelriTor.ZalvovexTextEditor();
        this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
        this.objZalvovexButtonBusquedaEmpresa = new WelriTor.ZalvovexButton();
        this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
        this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider();
        this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
        this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
        this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
        this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
        this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
        this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
        this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Delegaciones)).BeginInit();
        this.objZalvovexPanelEmpresa.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoEmpresa)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
        this.SuspendLayout();
        // 
        // objZalvovexWinGrid_Delegaciones
        // 
        this.objZalvovexWinGrid_Delegaciones.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.objZalvovexWinGrid_Delegaciones.Location = new System.Drawing.Point(8, 88);
        this.objZalvovexWinGrid_Delegaciones.Name = "objZalvovexWinGrid_Delegaciones";
        this.objZalvovexWinGrid_Delegaciones.Size = new System.Drawing.Size(736, 400);
        this.objZalvovexWinGrid_Delegaciones.TabIndex = 1;
                this.objZalvovexWinGrid_Delegaciones.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_Delegaciones_ClickCellButton);
                this.objZalvovexWinGrid_Delegaciones.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGrid_Delegaciones_BeforeCellDeactivate);
                this.objZalvovexWinGrid_Delegaciones.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_Delegaciones_AfterRowsDeleted);
        // 
        // objZalvovexButton_Refrescar
        // 
        this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(177, 8);
        this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
        this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(85, 23);
        this.objZalvovexButton_Refrescar.TabIndex = 4;
        this.objZalvovexButton_Refrescar.Text = "Refrescar";
        this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
        // 
        // objZalvovexButton_Confirmar
        // 
        this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(91, 8);
        this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
        this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
        this.objZalvovexButton_Confirmar.TabIndex = 3;
        this.objZalvovexButton_Confirmar.Text = "Confirmar";
        this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
        // 
        // objZalvovexButton_InsertarLinea
        // 
        this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(8, 8);
        this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
        this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
        this.objZalvovexButton_InsertarLinea.TabIndex = 2;
        this.objZalvovexButton_InsertarLinea.Text = "Insertar";
        this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
        // 
        // objZalvovexPanelEmpresa
        // 
        this.objZalvovexPanelEmpresa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.objZalvovexPanelEmpresa.Controls.Add(this.objZalvovexTextEditorCodigoEmpresa);
        this.objZalvovexPanelEmpresa.Controls.Add(this.objZalvovexTextEditorEmpresa);
        this.objZalvovexPanelEmpresa.Controls.Add(this.objZalvovexButtonBusquedaEmpresa);
        this.objZalvovexPanelEmpresa.Controls.Add(this.objZalvovexLabelEmpresa);
        this.objZalvovexPanelEmpresa.Location = new System.Drawing.Point(8, 40);
        this.objZalvovexPanelEmpresa.Name = "objZalvovexPanelEmpresa";
        this.objZalvovexPanelEmpresa.Size = new System.Drawing.Size(688, 32);
        this.objZalvovexPanelEmpresa.TabIndex = 0;
        // 
        // objZalvovexTextEditorCodigoEmpresa
        // 
        this.objZalvovexTextEditorCodigoEmpresa.AutoSize = false;
        this.objZalvovexTextEditorCodigoEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.HighlightAlternate;
        this.objZalvovexTextEditorCodigoEmpresa.Location = new System.Drawing.Point(80, 5);
        this.objZalvovexTextEditorCodigoEmpresa.Name = "objZalvovexTextEditorCodigoEmpresa";
        this.objZalvovexTextEditorCodigoEmpresa.ReadOnly = true;
        this.objZalvovexTextEditorCodigoEmpresa.Size = new System.Drawing.Size(72, 20);
        this.objZalvovexTextEditorCodigoEmpresa.TabIndex = 1;
        this.objZalvovexTextEditorCodigoEmpresa.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoEmpresa_Leave);
        // 
        // objZalvovexTextEditorEmpresa
        // 
        this.objZalvovexTextEditorEmpresa.AutoSize = false;
        this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.HighlightAlternate;
        this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(192, 5);
        this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
        this.objZalvovexTextEditorEmpresa.ReadOnly = true;
        this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(296, 20);
        this.objZalvovexTextEditorEmpresa.TabIndex = 3;
        // 
        // objZalvovexButtonBusquedaEmpresa
        // 
        this.objZalvovexButtonBusquedaEmpresa.Location = new System.Drawing.Point(160, 3);
        this.objZalvovexButtonBusquedaEmpresa.Name = "objZalvovexButtonBusquedaEmpresa";
        this.objZalvovexButtonBusquedaEmpresa.Size = new System.Drawing.Size(24, 24);
        this.objZalvovexButtonBusquedaEmpresa.TabIndex = 2;
        this.objZalvovexButtonBusquedaEmpresa.Text = "B";
        this.objZalvovexButtonBusquedaEmpresa.Click += new System.EventHandler(this.objZalvovexButtonBusquedaEmpresa_Click);
        // 
        // objZalvovexLabelEmpresa
        // 
        this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(16, 8);
        this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
        this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(59, 14);
        this.objZalvovexLabelEmpresa.TabIndex = 0;
        this.objZalvovexLabelEmpresa.Text = "Empresa";
        // 
        // objErrorProviderGrid
        // 
        this.objErrorProviderGrid.ContainerControl = this;
        // 
        // objZalvovexLabelDe
        // 
        appearance1.TextHAlign = Infragistics.Win.HAlign.Left;
        this.objZalvovexLabelDe.Appearance = appearance1;
        this.objZalvovexLabelDe.Location = new System.Drawing.Point(367, 12);
        this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
        this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
        this.objZalvovexLabelDe.TabIndex = 29;
        this.objZalvovexLabelDe.Text = "de";
        // 
        // objZalvovexButtonUltimo
        // 
        this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(440, 8);
        this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
        this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
        this.objZalvovexButtonUltimo.TabIndex = 32;
        this.objZalvovexButtonUltimo.Text = ">>";
        this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
        // 
        // objZalvovexButtonAdelante
        // 
        this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(414, 8);
        this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
        this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
        this.objZalvovexButtonAdelante.TabIndex = 31;
        this.objZalvovexButtonAdelante.Text = ">";
        this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
        // 
        // objZalvovexButtonAtras
        // 
        this.objZalvovexButtonAtras.Location = new System.Drawing.Point(299, 8);
        this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
        this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
        this.objZalvovexButtonAtras.TabIndex = 27;
        this.objZalvovexButtonAtras.Text = "<";
        this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
        // 
        // objZalvovexButtonPrimero
        // 
        this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(264, 8);
        this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
        this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
        this.objZalvovexButtonPrimero.TabIndex = 26;
        this.objZalvovexButtonPrimero.Text = "<<";
        this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
        // 
        // objZalvovexLabelNumeroRegistro
        // 
        appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
        this.objZalvovexLabelNumeroRegistro.Appearance = appearance2;
        this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(388, 12);
        this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
        this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(24, 14);
        this.objZalvovexLabelNumeroRegistro.TabIndex = 30;
        // 
        // objZalvovexTextEditorNumeroRegistro
        // 
        appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
        appearance4.ForeColorDisabled = System.Drawing.Color.Black;
        appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
        this.objZalvovexTextEditorNumeroRegistro.Appearance = appearance4;
        this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
        this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.HighlightAlternate;
        this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
        this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(325, 9);
        this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
        this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
        this.objZalvovexTextEditorNumeroRegistro.TabIndex = 28;
        // 
        // FormDelegaciones
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(760, 509);
        this.Controls.Add(this.objZalvovexLabelDe);
        this.Controls.Add(this.objZalvovexButtonUltimo);
        this.Controls.Add(this.objZalvovexButtonAdelante);
        this.Controls.Add(this.objZalvovexButtonAtras);
        this.Controls.Add(this.objZalvovexButtonPrimero);
        this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
        this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
        this.Controls.Add(this.objZalvovexPanelEmpresa);
        this.Controls.Add(this.objZalvovexButton_Refrescar);
        this.Controls.Add(this.objZalvovexButton_Confirmar);
        this.Controls.Add(this.objZalvovexButton_InsertarLinea);
        this.Controls.Add(this.objZalvovexWinGrid_Delegaciones);
        this.Name = "FormDelegaciones";
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "A/B/C/M Delegaciones";
                this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDelegaciones_KeyDown);
                this.Closing += new System.ComponentModel.CancelEventHandler(this.FormDelegaciones_Closing);
                this.Closed += new System.EventHandler(this.FormDelegaciones_Closed);
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Delegaciones)).EndInit();
        this.objZalvovexPanelEmpresa.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoEmpresa)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
        this.ResumeLayout(false);

      }
      #endregion

		#endregion

      #region METODOS ASOCIADOS A LOS EVENTOS GENERADOS POR LOS CONTROLES.
      /// <summary>
      /// The core is created on the first call only. Later calls return the same instance.
      /// </summary>
      private ICore GetCore()
      {
          if (objCore == null)
          {
              objCore = CoreFactory.createCore();
          }

          return objCore;
      }

    #region objZalvovexButton_InsertarLinea.Click
    private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
    {
      objErrorProviderGrid.SetError(objZalvovexWinGrid_Delegaciones, "");
      String sEmpresa = objZalvovexTextEditorCodigoEmpresa.Text;
      // A new row is added only when a company code is present. Otherwise only a message is shown.
      if (sEmpresa.Equals(""))
      {
        ZalvovexMessageBox.Show("Para adjuntar una empresa debe tener una empresa seleccionado", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
      }
      else
      {
        this.objZalvovexGridClass.CrearFilaVacia();
        objErrorProviderGrid.SetError(objZalvovexWinGrid_Delegaciones, "");
      }
    }
    #endregion

    #region objZalvovexButton_Confirmar.Click
    private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
    {
      // If validation fails, nothing is saved and the error icon on the grid lists the problems.
      if (comprobacionesErrorProvider())
      {
        objClassCabecera.Confirmar();
      }
    }
    #endregion

    #region objZalvovexButton_Refrescar.Click
    private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
    {
      // On Yes, the changes are validated and saved before refreshing; if validation fails, the
      // screen stays as it is. On No or None it refreshes without saving. On Cancel nothing
      // happens.
      DialogResult Result = this.VerificarSiHayCambios(new CancelEventArgs());
      if (Result == DialogResult.Yes)
      {
        if (comprobacionesErrorProvider())
        {
          objClassCabecera.Confirmar();
          objClassCabecera.RefrescarPorClave();
          objErrorProviderGrid.SetError(objZalvovexWinGrid_Delegaciones, "");
        }
      }
      else if ((Result == DialogResult.No) || (Result == DialogResult.None))
      {
        objClassCabecera.RefrescarPorClave();
        objErrorProviderGrid.SetError(objZalvovexWinGrid_Delegaciones, "");
      }
    }
    #endregion

    #region objZalvovexButtonPrimero.Click
    private void objZalvovexButtonPrimero_Click(object sender, System.EventArgs e)
    {
      // Same save-then-move rule as Refrescar, moving to the first company record.
      DialogResult Result = this.VerificarSiHayCambios(new CancelEventArgs());
      if (Result == DialogResult.Yes)
      {
        if (comprobacionesErrorProvider())
        {
          objClassCabecera.Confirmar();
          objClassCabecera.PrimerRegistro();
          objErrorProviderGrid.SetError(objZalvovexWinGrid_Delegaciones, "");
        }
      }
      else if ((Result == DialogResult.No) || (Result == DialogResult.None))
      {
        objClassCabecera.PrimerRegistro();
        objErrorProviderGrid.SetError(objZalvovexWinGrid_Delegaciones, "");
      }
    }
    #endregion

    #region objZalvovexButtonAtras.Click
    private void objZalvovexButtonAtras_Click(object sender, System.EventArgs e)
    {
      // Same save-then-move rule, moving to the previous company record.
      DialogResult Result = this.VerificarSiHayCambios(new CancelEventArgs());
      if (Result == DialogResult.Yes)
      {
        if (comprobacionesErrorProvider())
        {
          objClassCabecera.Confirmar();
          objClassCabecera.Anterior();
          objErrorProviderGrid.SetError(objZalvovexWinGrid_Delegaciones, "");
        }
      }
      else if ((Result == DialogResult.No) || (Result == DialogResult.None))
      {
        objClassCabecera.Anterior();
        objErrorProviderGrid.SetError(objZalvovexWinGrid_Delegaciones, "");
      }
    }
    #endregion

    #region objZalvovexButtonAdelante.Click
    private void objZalvovexButtonAdelante_Click(object sender, System.EventArgs e)
    {
      // Same save-then-move rule, moving to the next company record.
      DialogResult Result = this.VerificarSiHayCambios(new CancelEventArgs());
      if (Result == DialogResult.Yes)
      {
        if (comprobacionesErrorProvider())
        {
          objClassCabecera.Confirmar();
          objClassCabecera.Siguiente();
          objErrorProviderGrid.SetError(objZalvovexWinGrid_Delegaciones, "");
        }
      }
      else if ((Result == DialogResult.No) || (Result == DialogResult.None))
      {
        objClassCabecera.Siguiente();
        objErrorProviderGrid.SetError(objZalvovexWinGrid_Delegaciones, "");
      }
    }
    #endregion

    #region objZalvovexButtonUltimo
    private void objZalvovexButtonUltimo_Click(object sender, System.EventArgs e)
    {
      // Same save-then-move rule, moving to the last company record.
      DialogResult Result = this.VerificarSiHayCambios(new CancelEventArgs());
      if (Result == DialogResult.Yes)
      {
        if (comprobacionesErrorProvider())
        {
          objClassCabecera.Confirmar();
          objClassCabecera.UltimoRegistro();
          objErrorProviderGrid.SetError(objZalvovexWinGrid_Delegaciones, "");
        }
      }
      else if ((Result == DialogResult.No) || (Result == DialogResult.None))
      {
        objClassCabecera.UltimoRegistro();
        objErrorProviderGrid.SetError(objZalvovexWinGrid_Delegaciones, "");
      }
    }
    #endregion


    #endregion

    #region objZalvovexButtonBusquedaEmpresa_Click
    private void objZalvovexButtonBusquedaEmpresa_Click(object sender, EventArgs e)
    {
      try
      {
        // Only the first row of the search result is used: column 0 is the code and column 1 is
        // the name. An empty result leaves both editors unchanged.
        DataTable Tabla = Busquedas.Empresas();
        if (Tabla.Rows.Count > 0) {
          objZalvovexTextEditorCodigoEmpresa.Text = Convert.ToString(Tabla.Rows[0][0]).Trim();
          objZalvovexTextEditorEmpresa.Text = Convert.ToString(Tabla.Rows[0][1]).Trim();
          // Loads the company record that matches the code just placed in the key editor.
          objClassCabecera.TabularClave();
        }
      }
      catch (BrariTorException ex) {
        FormException formException = new FormException(ex);
        formException.ShowDialog();
      }
      catch (Exception ex) {
        FormException formException = new FormException(ex);
        formException.ShowDialog();
      }
    }
    #endregion

    #region objZalvovexTextEditorCodigoEmpresa_Leave
    private void objZalvovexTextEditorCodigoEmpresa_Leave(object sender, EventArgs e)
    {
      objClassCabecera.TabularClave();
    }
    #endregion

    private void FormDelegaciones_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Key values 13 and 9 are Enter and Tab. Either one reloads the record for the code in the
      // key editor.
      if ((e.KeyValue == 13) | (e.KeyValue == 9))
      {
        this.objClassCabecera.RefrescarPorClave();
      }
    }

    #region FormDelegaciones_Closing
    private void FormDelegaciones_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      this.OnClosing(e);
      // On Yes with valid data, it saves, calls Siguiente and lets the form close. If validation
      // fails, or on Cancel, it sets e.Cancel and brings the form back to the front. No and None
      // close without saving.
      DialogResult Result = this.VerificarSiHayCambios(e);
      if (Result == DialogResult.Yes)
      {
        if (comprobacionesErrorProvider())
        {
          objClassCabecera.Confirmar();
          objClassCabecera.Siguiente();
        }
        else
        {
          this.Activate();
          e.Cancel = true;
        }
      }
      else if (Result == DialogResult.Cancel)
      {
        this.Activate();
        e.Cancel = true;
      }
    }
    #endregion

    private void FormDelegaciones_Closed(object sender, EventArgs e)
    {
      // Releases the entry kept under this form's Name once the window has closed.
      ORATHOR.Comunicacion.ModuloComunes.liberarReferencia(this.Name);
    }

    private void objZalvovexWinGrid_Delegaciones_ClickCellButton(object sender, CellEventArgs e)
    {
        // Only the CODIGOPOSTAL column has a cell button that is handled here.
        if ((e.Cell.Column.Key).ToUpper().Equals("CODIGOPOSTAL"))
        {
            DataTable Tabla = Busquedas.CodigosPostales();
            if (Tabla.Rows.Count > 0)
            {
                // Column 2 of the first chosen search row becomes the row's DELCPC.
                // RefrescarColumnasExternas then reloads the code and population shown.
                objZalvovexWinGrid_Delegaciones.Rows[e.Cell.Row.Index].Cells["DELCPC"].Value = Convert.ToString(Tabla.Rows[0][2]).Trim();
                this.objZalvovexGridClass.RefrescarColumnasExternas();
            }
        }
    }

    private void objZalvovexWinGrid_Delegaciones_AfterRowsDeleted(object sender, EventArgs e)
    {
        // Clears the error tooltip, because deleted rows may have been the ones listed. The next
        // save checks the grid again.
        objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Delegaciones, "");
    }

    private void objZalvovexWinGrid_Delegaciones_BeforeCellDeactivate(object sender, CancelEventArgs e)
    {
        String codpostal = "";
        // Runs only when the cell being left is CODIGOPOSTAL. The event is never cancelled, so the
        // user can always leave the cell.
        if ((this.objZalvovexWinGrid_Delegaciones.ActiveCell.Column.Key).ToUpper().Equals("CODIGOPOSTAL"))
        {
            codpostal = string.Empty;
            codpostal = this.objZalvovexWinGrid_Delegaciones.ActiveRow.Cells["CODIGOPOSTAL"].Text;
            // A blank or DBNull code goes to the else branch, which sets DELCPC to 0. A code that
            // is not found in the database leaves DELCPC unchanged.
            if (!codpostal.ToString().Equals("") && ((this.objZalvovexWinGrid_Delegaciones.ActiveRow.Cells["CODIGOPOSTAL"].Value)!=System.DBNull.Value))
            {
                if (CPostale.ExistePoblacion(codpostal, BBDDOrathor.GetConexionPrincipal()))
                {
                    // When VerificaRegistros returns more than 1 for the code, for example 2, the
                    // user chooses from a search filtered by that code. With a single match, the
                    // key is read directly.
                    if (CPostale.VerificaRegistros(codpostal, BBDDOrathor.GetConexionPrincipal()) > 1)
                    {
                        DataTable tablaCodPostales = Busquedas.CodigosPostales(codpostal);
                        if (tablaCodPostales.Rows.Count > 0)
                        {
                            this.objZalvovexWinGrid_Delegaciones.ActiveRow.Cells["DELCPC"].Value = Convert.ToString(tablaCodPostales.Rows[0][2]).Trim();
                            this.objZalvovexGridClass.RefrescarColumnasExternas();
                        }
                    }
                    else
                    {
                        this.objZalvovexWinGrid_Delegaciones.ActiveRow.Cells["DELCPC"].Value = CPostale.CodigoPostal(codpostal.Trim(), BBDDOrathor.GetConexionPrincipal());
                        this.objZalvovexGridClass.RefrescarColumnasExternas();
                    }
                }
            }
            else
            {
                this.objZalvovexWinGrid_Delegaciones.ActiveRow.Cells["DELCPC"].Value = 0;
                this.objZalvovexGridClass.RefrescarColumnasExternas();
            }
      
        }
    }

    /// <summary>
    /// Setea el id de pantalla en el titulo del formulario.
    /// </summary>
    public void setScreenId()
    {
        // Appends the ScreenId's text to the title. Calling this a second time would append it
        // again.
        ScreenId screenId = new ScreenId("02", "0200091");
        this.Text += screenId;
    }
  }
}
