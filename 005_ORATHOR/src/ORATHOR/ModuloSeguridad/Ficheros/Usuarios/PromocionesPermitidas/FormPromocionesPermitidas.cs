/*
 * Edits the list of promotion codes one user may access, kept as USERCOD/USPROMCOD rows of table
 * UserSg2. The constructor that takes a user code loads that user's rows into a grid through a
 * ZalvovexGridSoloClass helper, which also fills a read-only description column from table
 * Promocio; the parameterless constructor only builds, translates and titles the controls. New
 * rows get the user code automatically, and a promotion lookup button fills the code cell.
 * Confirm, Refresh and closing all validate with ComprobacionesErrorProvider before saving through
 * the helper. An empty list is shown as the user having access to every promotion.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using System.Data;
using WelriTor;
using VelvoRia.LogicaNegocio;
using ORATHOR.LogicaDeNegocio;

using ORATHOR.Comunicacion;
using IxraRex;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.WinForms.Util;
using GarlaVan;
using BrariTor;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using Zalvovex.Interfaces;

namespace ORATHOR.ModuloSeguridad.Ficheros.Usuarios.PromocionesPermitidas
{
  public class FormPromocionesPermitidas : Form, IScreenId
  {
    #region Variables
		private System.ComponentModel.IContainer components = null;

		private WelriTor.ZalvovexButton objZalvovexButton_Refrescar;
		private WelriTor.ZalvovexButton objZalvovexButton_Confirmar;

        private WelriTor.ZalvovexButton objZalvovexButton_InsertarLinea;

        private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_PromocionesPermitidas;
      /// <summary>
      /// User code that the SQL filter is built from and that is copied into USERCOD of each
      /// inserted row; it stays empty unless the second constructor sets it.
      /// </summary>
      private string objstringUsuario=string.Empty;
      private ZalvovexLabel objZalvovexLabelMensaje;
      /// <summary>
      /// Roles of the logged-in user, read in InitializeForm only to choose the helper's IdRol.
      /// </summary>
      private BusinessContainer<RolOrathor> roles;
      /// <summary>
      /// Created on first use by GetCore and reused afterwards.
      /// </summary>
      private ICore objCore = null;
    #endregion

    #region Constructor/Destructor/Inicialización
    public FormPromocionesPermitidas()
    {
      InitializeComponent();

      // Translates the controls registered under form id "0100007" into the session language; the
      // same id is later used as IdFormulario and as the permission code checked on roles.
      Regionalizar.recorrerControles(this, "0100007", VelvoRia.LogicaNegocio.DatosUser.Idioma);

      // Appends the screen code to Text, and Text then becomes the title of the unsaved-changes
      // question.
      setScreenId();
    }

    public FormPromocionesPermitidas(string objstringParUsuario)
    {
      InitializeComponent();

      Regionalizar.recorrerControles(this, "0100007", VelvoRia.LogicaNegocio.DatosUser.Idioma);

      setScreenId();
      // The user code must be stored before InitializeForm, which builds the WHERE clause from it.
      // VerificarPromociones must run after InitializeForm, because it counts the rows that
      // RefrescarGrid has loaded.
      objstringUsuario=objstringParUsuario;
      InitializeForm();
      VerificarPromociones();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.objZalvovexWinGrid_PromocionesPermitidas = new WelriTor.ZalvovexWinGrid();
      this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
      this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
      this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
      this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
      this.objZalvovexLabelMensaje = new WelriTor.ZalvovexLabel();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_PromocionesPermitidas)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
      this.SuspendLayout();
      // 
      // objZalvovexWinGrid_PromocionesPermitidas
      // 
      this.objZalvovexWinGrid_PromocionesPermitidas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.objZalvovexWinGrid_PromocionesPermitidas.Clave = false;
      this.objZalvovexWinGrid_PromocionesPermitidas.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexWinGrid_PromocionesPermitidas.Location = new System.Drawing.Point(8, 33);
      this.objZalvovexWinGrid_PromocionesPermitidas.ModificableDiseño = true;
      this.objZalvovexWinGrid_PromocionesPermitidas.ModificableHabilitado = true;
      this.objZalvovexWinGrid_PromocionesPermitidas.ModificableVisible = false;
      this.objZalvovexWinGrid_PromocionesPermitidas.Name = "objZalvovexWinGrid_PromocionesPermitidas";
      this.objZalvovexWinGrid_PromocionesPermitidas.Size = new System.Drawing.Size(597, 319);
      this.objZalvovexWinGrid_PromocionesPermitidas.SoloLectura = false;
      this.objZalvovexWinGrid_PromocionesPermitidas.TabIndex = 0;
      this.objZalvovexWinGrid_PromocionesPermitidas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this.objZalvovexWinGrid_PromocionesPermitidas.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGrid_PromocionesPermitidas_AfterExitEditMode);
      this.objZalvovexWinGrid_PromocionesPermitidas.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_ObrasPermitidas_ClickCellButton);
      this.objZalvovexWinGrid_PromocionesPermitidas.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGrid_ObrasPermitidas_AfterRowInsert);
      this.objZalvovexWinGrid_PromocionesPermitidas.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_PromocionesPermitidas_AfterRowsDeleted);
      // 
      // objZalvovexButton_Refrescar
      // 
      this.objZalvovexButton_Refrescar.Clave = false;
      this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(183, 6);
      this.objZalvovexButton_Refrescar.ModificableDiseño = true;
      this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
      this.objZalvovexButton_Refrescar.ModificableVisible = true;
      this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
      this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(85, 23);
      this.objZalvovexButton_Refrescar.SoloLectura = false;
      this.objZalvovexButton_Refrescar.TabIndex = 11;
      this.objZalvovexButton_Refrescar.Text = "Refrescar";
      this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
      // 
      // objZalvovexButton_Confirmar
      // 
      this.objZalvovexButton_Confirmar.Clave = false;
      this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(94, 6);
      this.objZalvovexButton_Confirmar.ModificableDiseño = true;
      this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
      this.objZalvovexButton_Confirmar.ModificableVisible = true;
      this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
      this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
      this.objZalvovexButton_Confirmar.SoloLectura = false;
      this.objZalvovexButton_Confirmar.TabIndex = 12;
      this.objZalvovexButton_Confirmar.Text = "Confirmar";
      this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
      // 
      // objZalvovexButton_InsertarLinea
      // 
      this.objZalvovexButton_InsertarLinea.Clave = false;
      this.objZalvovexButton_InsertarLinea.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(8, 6);
      this.objZalvovexButton_InsertarLinea.ModificableDiseño = true;
      this.objZalvovexButton_InsertarLinea.ModificableHabilitado = true;
      this.objZalvovexButton_InsertarLinea.ModificableVisible = true;
      this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
      this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
      this.objZalvovexButton_InsertarLinea.SoloLectura = false;
      this.objZalvovexButton_InsertarLinea.TabIndex = 10;
      this.objZalvovexButton_InsertarLinea.Text = "Insertar";
      this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
      // 
      // objErrorProviderGrid
      // 
      this.objErrorProviderGrid.ContainerControl = this;
      // 
      // objZalvovexLabelMensaje
      // 
      this.objZalvovexLabelMensaje.Clave = false;
      this.objZalvovexLabelMensaje.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexLabelMensaje.Location = new System.Drawing.Point(304, 9);
      this.objZalvovexLabelMensaje.ModificableDiseño = true;
      this.objZalvovexLabelMensaje.ModificableHabilitado = true;
      this.objZalvovexLabelMensaje.ModificableVisible = true;
      this.objZalvovexLabelMensaje.Name = "objZalvovexLabelMensaje";
      this.objZalvovexLabelMensaje.Size = new System.Drawing.Size(304, 16);
      this.objZalvovexLabelMensaje.SoloLectura = false;
      this.objZalvovexLabelMensaje.TabIndex = 15;
      // 
      // FormPromocionesPermitidas
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(624, 365);
      this.Controls.Add(this.objZalvovexLabelMensaje);
      this.Controls.Add(this.objZalvovexButton_Refrescar);
      this.Controls.Add(this.objZalvovexButton_Confirmar);
      this.Controls.Add(this.objZalvovexButton_InsertarLinea);
      this.Controls.Add(this.objZalvovexWinGrid_PromocionesPermitidas);
      this.Name = "FormPromocionesPermitidas";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Promociones Permitidas";
      this.Closing += new System.ComponentModel.CancelEventHandler(this.FormPromocionesPermitidas_Closing);
      this.Load += new System.EventHandler(this.FormPromocionesPermitidas_Load);
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_PromocionesPermitidas)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Builds the grid helper, its columns and its lookup, then chooses the role and loads the
    /// data. Every later grid operation in this form goes through objZalvovexGridSoloClass.
    /// </summary>
    private void InitializeForm()
    {
      StartPosition = FormStartPosition.CenterScreen;
      objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
      objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
      objZalvovexButton_InsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();

      objErrorProviderGrid.SetIconAlignment(objZalvovexWinGrid_PromocionesPermitidas, System.Windows.Forms.ErrorIconAlignment.TopRight);
      objErrorProviderGrid.SetIconPadding(objZalvovexWinGrid_PromocionesPermitidas, 2);

      System.Data.DataSet objDataSetPromocionesPermitidas=new System.Data.DataSet();
      string strSQLPromocionesPermitidas="SELECT USERCOD,USPROMCOD FROM UserSg2 WHERE ";
      // TratarCadena produces the USERCOD condition for the stored user, so only that user's rows
      // are selected.
      strSQLPromocionesPermitidas+=BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("USERCOD", objstringUsuario);
      objZalvovexGridSoloClass = new ZalvovexGridSoloClass (
                    				ref objZalvovexWinGrid_PromocionesPermitidas, 
                    				strSQLPromocionesPermitidas, 
                    				ref objDataSetPromocionesPermitidas, 
                    				false, 
                    				BBDDOrathor.GetConexionPrincipal(), 
                    				new string[] { "UserSg2" }
                    				);

      objZalvovexGridSoloClass.inicializarEventos();

      objZalvovexGridSoloClass.InsertarColumnaGrid("USERCOD", "Usuario", 80, 50, 140, 10, false, false, false, "Izquierda", 0);
      objZalvovexGridSoloClass.InsertarColumnaGrid("USPROMCOD", "Cod. Promoción", 130, 50, 190, 4, false, false, true, "Izquierda", 0);
      // Denominacion is not part of the SELECT; the helper fills it as an external column
      // configured below.
      objZalvovexGridSoloClass.InsertarColumnaGrid("Denominacion", "Den. Promoción Permitida", 250, 50, 726, 300, false, true, true, "Izquierda", 0);

      objZalvovexGridSoloClass.setColumnaExterna("Denominacion", true, 2);

      ArrayList arrColumProp=new ArrayList();
      ArrayList arrColumExt=new ArrayList();
      arrColumProp.Add("PROMCOD");
      arrColumExt.Add("USPROMCOD");
      // The two lists pair columns by position: Promocio.PROMCOD is matched to the row's
      // USPROMCOD, and PROMDEN is shown in Denominacion.
      objZalvovexGridSoloClass.setParametrosColExterna("Denominacion", "PROMDEN", "Promocio", arrColumProp, arrColumExt);

      // Puts a search button in the USPROMCOD cells; clicking it raises ClickCellButton, handled
      // by objZalvovexWinGrid_ObrasPermitidas_ClickCellButton.
      objZalvovexGridSoloClass.setBotonEditar ( "USPROMCOD" , Imagenes.GetBotonBuscarConcreto ( ) ) ;

      // Registers the three toolbar buttons in the helper's list of buttons to disable.
      objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_Confirmar);
      objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_Refrescar);
      objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_InsertarLinea);

      objZalvovexGridSoloClass.IdFormulario = "0100007";
      objZalvovexWinGrid_PromocionesPermitidas.Tag = "0100007-1";
      objZalvovexGridSoloClass.IdGrid=objZalvovexWinGrid_PromocionesPermitidas.Tag.ToString();

      bool roleWithPermissionFound=false;
      RolOrathor objRolOrathor=null;
      roles=GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
      // Stops at the first role that has permission "0100007". If no role has it, IdRol is left
      // unset; objRolOrathor then holds the last role checked, but it is not used.
      for(int i = 0 ; i < roles.getSize() && !roleWithPermissionFound ; i++ )
        {
          objRolOrathor=roles.getAt(i);
          roleWithPermissionFound=objRolOrathor.tienePermisos("0100007");
        }

      if ( roleWithPermissionFound )
          objZalvovexGridSoloClass.IdRol = objRolOrathor.Codigo;

      objZalvovexGridSoloClass.RefrescarGrid();
    }

    private ICore GetCore()
    {
      if ( objCore == null )
        objCore = CoreFactory.createCore ( );
      return objCore;
    }

    #endregion

    #region Funciones Locales

    /// <summary>
    /// Returns None when the helper reports nothing unsaved, otherwise the Yes/No/Cancel answer.
    /// The answer is also stored in the form's DialogResult property.
    /// </summary>
    private DialogResult VerificarSiHayCambios(CancelEventArgs e)
    {
      if (objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos()==false)
        {
          DialogResult=Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this,
                                          Regionalizar.traducirTexto("¿desea guardar los cambios?"),
                                          Regionalizar.traducirTexto(Text.ToLower()),
                                          Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,
                                          Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
          return DialogResult;
        }
      else
      {
          return DialogResult.None;
      }
    }

    private void VerificarPromociones()
    {
      // No rows means no restriction, so the red message says the user can reach every promotion.
      if (objZalvovexWinGrid_PromocionesPermitidas.Rows.Count==0)
        {
          objZalvovexLabelMensaje.Text=Regionalizar.traducirTexto("El Usuario tiene acceso total a todas las promociones");
          objZalvovexLabelMensaje.Appearance.ForeColor=Color.Red;
        }
      else
        {
          objZalvovexLabelMensaje.Text=string.Empty;
        }
    }
    #endregion

    #region Eventos de controles

    private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
    {
      // Adding the row raises AfterRowInsert, which fills USERCOD. The old error icon is cleared
      // because its row numbers no longer match the grid.
      objZalvovexGridSoloClass.CrearFilaVacia();
      objErrorProviderGrid.SetError(objZalvovexWinGrid_PromocionesPermitidas, "");
    }

    private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
    {
      // On Yes the grid is saved and reloaded only if validation passes; otherwise nothing reloads
      // and the errors stay on the icon. On No or None unsaved edits are discarded by reloading.
      // On Cancel nothing happens.
      DialogResult objresultado=VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
      if (objresultado==System.Windows.Forms.DialogResult.Yes)
        {
          if (ComprobacionesErrorProvider())
            {
              objZalvovexGridSoloClass.Confirmar();
              objZalvovexGridSoloClass.RefrescarGrid();
              objErrorProviderGrid.SetError(objZalvovexWinGrid_PromocionesPermitidas, "");
            }
        }
      else if (objresultado==System.Windows.Forms.DialogResult.No || objresultado== System.Windows.Forms.DialogResult.None)
        {
          objZalvovexGridSoloClass.RefrescarGrid();
          objErrorProviderGrid.SetError(objZalvovexWinGrid_PromocionesPermitidas, "");
        }
    }

    private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
    {
      try
      {
        if (ComprobacionesErrorProvider())
        {
            // Saves without reloading, then updates the full-access message to match the current
            // row count.
            objZalvovexGridSoloClass.Confirmar();
            VerificarPromociones();
        }
      }
      catch(BrariTorException ex)
      {
        Log.LogException(ex);
        LogicaNegocio.MensajeErrorEstandar(ex);
      }
      catch(System.Exception ex)
      {
        Log.LogException(ex);
        LogicaNegocio.MensajeErrorEstandar(ex);
      }
    }

    /// <summary>
    /// Validates every row in two passes and puts the messages on the grid's error icon. The first
    /// pass flags empty codes and codes missing from Promocio. The second pass flags duplicates,
    /// comparing codes trimmed and upper-cased. Returns true only when no message was produced.
    /// </summary>
    private bool ComprobacionesErrorProvider()
    {
      bool bolDatosCorrectos=true;
      //Inicializamos la cadena de error que luego pasaremos al grid
      //Filas donde se producen errores
      string strRegistrosError="";
      //Numero de fila que recorreremos por la columna del grid
      int intIndiceFila=0;
      //Codigo de reemplazo
      string strCodDestino=string.Empty;
      int intNumCoincidencias=0;
      //Se controla que todos los datos insertados en el grid sean correctos
      int intNumeroCamposVacio=0;


      //Se recorre el grid para comprobar campos vacios y códigos inexistentes

      foreach (UltraGridRow objUGridSelectedRow in objZalvovexWinGrid_PromocionesPermitidas.Rows)
        {
          // Row numbers in the messages are 1-based.
          intIndiceFila++;
          intNumeroCamposVacio=0;

          if (objUGridSelectedRow.Cells["USPROMCOD"].Value == DBNull.Value)
            {
              intNumeroCamposVacio+=1;
              strRegistrosError+="Error en Fila "+Convert.ToString(intIndiceFila)+"\n";
              strRegistrosError+="   Error : Debe introducir código de  Promociones Permitidas\n";
            }
            if (objUGridSelectedRow.Cells["USPROMCOD"].Value != DBNull.Value)
            {
                strCodDestino = objUGridSelectedRow.Cells["USPROMCOD"].Text;
                // Checks for the trimmed, upper-cased code, so a code is accepted whatever its
                // case or padding.
                if (!Promocio.Existe(strCodDestino.Trim().ToUpper(), BBDDOrathor.GetConexionPrincipal()))
                {
                    if (intNumeroCamposVacio == 0)
                    {
                        strRegistrosError += "Error en Fila " + Convert.ToString(intIndiceFila) + "\n";
                    }
                    strRegistrosError += "   Error : Cod. Promoción no existe \n";
                }

                strCodDestino = string.Empty;
            }
        }

      intIndiceFila=0;
      //Se recorre el grid para comprobar si hay registros Duplicados
      foreach (UltraGridRow objUGridSelectedRow in objZalvovexWinGrid_PromocionesPermitidas.Rows)
        {
          if (objUGridSelectedRow.Cells["USPROMCOD"].Value != DBNull.Value)
            {
              strCodDestino = objUGridSelectedRow.Cells["USPROMCOD"].Text;
              //Nos recorremos todo el grid buscando coincidencias del código
              if (bolDatosCorrectos)
                {
                  // The inner scan counts matches over all rows, the current one included, so the
                  // first match is the row itself and each further match is reported with its
                  // 1-based position. Once a duplicate is found, bolDatosCorrectos turns false and
                  // later outer rows skip the scan. Example: with codes A, B, A, outer row 1 finds
                  // matches at 1 and 3 and reports "Fila Número 3", and nothing more is reported.
                  foreach (UltraGridRow objUGridSelectedRow2 in objZalvovexWinGrid_PromocionesPermitidas.Rows)
                    {
                      intIndiceFila+=1;
                      if (objUGridSelectedRow2.Cells["USPROMCOD"].Text.Trim().ToUpper()==strCodDestino.Trim().ToUpper())
                        {
                          intNumCoincidencias+=1;
                          if (intNumCoincidencias>1)
                            {
                              strRegistrosError+="   Fila Número "+intIndiceFila+"\n";
                              strRegistrosError+="   Error : Registro Duplicado \n";
                              bolDatosCorrectos=false;
                            }
                        }
                    }
                }
              intNumCoincidencias=0;
              intIndiceFila=0;
            }
        }

      // Every failure adds text, so a non-empty message always means false; otherwise
      // bolDatosCorrectos is still true.
      if (!strRegistrosError.Equals(""))
        {
          objErrorProviderGrid.SetError(objZalvovexWinGrid_PromocionesPermitidas, strRegistrosError);
          return (false);
        }
      else
        {
          objErrorProviderGrid.SetError(objZalvovexWinGrid_PromocionesPermitidas, "");
          return(bolDatosCorrectos);
        }
    }


    /// <summary>
    /// Evento producido cuando se clicka el botón de buscar código de Promoción
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void objZalvovexWinGrid_ObrasPermitidas_ClickCellButton( object sender , Infragistics.Win.UltraWinGrid.CellEventArgs e )
    {
      if (e.Cell.Column.Key.ToUpper().Equals("USPROMCOD"))
        {
          // Only the first column of the first returned row is used. When the search returns no
          // rows, the cell keeps its value.
          System.Data.DataTable objDataTableNaviera=Busquedas.PromocionesPermitidas();
          if (objDataTableNaviera.Rows.Count>0)
            {
              objZalvovexWinGrid_PromocionesPermitidas.Rows[e.Cell.Row.Index].Cells["USPROMCOD"].Value=Convert.ToString(objDataTableNaviera.Rows[0][0]).Trim();
              // Reloads Denominacion for the code just placed in the cell.
              objZalvovexGridSoloClass.RefrescarColumnasExternas ( );
            }
        }
    }

    private void objZalvovexWinGrid_ObrasPermitidas_AfterRowInsert(object sender,Infragistics.Win.UltraWinGrid.RowEventArgs e)
    {
      try
      {
        // Fills the user code on the active row, which keeps the inserted rows tied to the user
        // whose list is being edited.
        objZalvovexWinGrid_PromocionesPermitidas.ActiveRow.Cells["USERCOD"].Value=this.objstringUsuario;
      }
      catch (BrariTorException ex)
      {
        Log.LogException(ex);
        LogicaNegocio.MensajeErrorEstandar(ex);
      }
      catch(System.Exception ex)
      {
        Log.LogException(ex);
        LogicaNegocio.MensajeErrorEstandar(ex);
      }
    }

    #endregion

    private void FormPromocionesPermitidas_Load(object sender, System.EventArgs e)
    {

    }

    private void objZalvovexWinGrid_PromocionesPermitidas_AfterExitEditMode(object sender, System.EventArgs e)
    {
      // Reloads the description only when a code is present, so a cleared cell does not trigger a
      // lookup.
      if (objZalvovexWinGrid_PromocionesPermitidas.ActiveRow.Cells["USPROMCOD"].Value!=DBNull.Value)
        {
          objZalvovexGridSoloClass.RefrescarColumnasExternas();
        }
    }

    private void FormPromocionesPermitidas_Closing(object sender, CancelEventArgs e)
    {
      // On Yes with valid data the grid is saved and the form closes; with invalid data closing is
      // cancelled and the form is brought back to the front. On Cancel the form stays open. On No
      // or None it closes without saving.
      DialogResult objresultado = VerificarSiHayCambios(e);
      if (objresultado == System.Windows.Forms.DialogResult.Yes)
      {
          if (ComprobacionesErrorProvider()==true)
          {
            objZalvovexGridSoloClass.Confirmar();


          }
          else
          {
            this.Activate() ;
            e.Cancel = true ;
          }
      }
      else if (objresultado == System.Windows.Forms.DialogResult.Cancel)
      {
        this.Activate();
        e.Cancel = true;
      }
    }

    private void objZalvovexWinGrid_PromocionesPermitidas_AfterRowsDeleted(object sender, System.EventArgs e)
    {
      // Clears the error icon after deletions, because its row numbers refer to the rows as they
      // were before.
      objErrorProviderGrid.SetError(objZalvovexWinGrid_PromocionesPermitidas, "");
    }

    #region Implementación de la interfaz IScreenId
    /// <summary>
    /// Añade al formulario el texto con el codigo de la pantalla
    /// </summary>
    public void setScreenId()
    {
      // Built from module "01" and this screen's id; its string form is appended to the title.
      VelvoRia.WinForms.Util.ScreenId objScreenId =
        new VelvoRia.WinForms.Util.ScreenId("01", "0100007");

      Text = Text + objScreenId;
    }
    #endregion
  }
}
