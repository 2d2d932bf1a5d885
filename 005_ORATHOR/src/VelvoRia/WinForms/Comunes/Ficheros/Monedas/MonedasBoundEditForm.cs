using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using WelriTor;
using IxraRex;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.LogicaNegocio;
using VelvoRia.Utils.Enums;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

namespace VelvoRia.WinForms.Comunes.Ficheros.Monedas
{
	public partial class MonedasBoundEditForm : FormKey, IScreenId
	{
		//En esta propiedad tenemos el core ya que el WinGris lo necesita
		private Core.ICore core = null;

		private Moneda objMoneda = null;

		private ZalvovexHeaderDetailManager objZalvovexHeaderDetailManager;
		private ZalvovexUltraGridManager objZalvovexUltraGridManagerTipoCambio;
		#region Constructor

		//Devolvemos el estock del core, si no esta creado lo crea.
		private Core.ICore getCore()
		{
			// The core is created once on first use and reused. The header manager, the grid
			// manager and the lookups all share this one instance.
			if(core == null)
			{
				core = CoreFactory.createCore();
			}

			return(core);
		}

		//Por si en algun momento quisiera liberarlo, es decir destruirlo
		private void releaseCore()
		{
			if(core != null)
			{
				core.Dispose();
			}
		}
		
		//Cuando esta variable es true el manejador de datos principal-secundarios esta operando
		//en el modo de un solo objeto
		private bool bSingleObject = true;
		public MonedasBoundEditForm()
		{
			// The field already defaults to true and the other constructor leaves it unchanged, so
			// both constructors run in single-object mode.
			bSingleObject = true;
			InicializarForm();
		}

		public MonedasBoundEditForm(Moneda objMoneda)
		{
			this.objMoneda = objMoneda;
			InicializarForm();
		}

		private void InicializarForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			setScreenId();
			// The form is translated with module "02". The grid is translated later in Load with
			// the full screen id, once its columns exist.
			Regionalizar.recorrerControles(this, "02", DatosUser.Idioma);
			getCore();
		}
		#endregion

		public void setScreenId()
		{
			ScreenId objScreenId = new ScreenId("02","0200138");
			// The screen id is appended to the designer title, giving "Monedas/Tipo de Cambios"
			// followed by the id.
			this.Text+=objScreenId;
		}

		#region F(x) de eventos de controles

		private void MonedasBoundEditForm_Load(object sender, EventArgs e)
		{
			CargarDibujosBotones();
			CargarCheckEditor();
			// The grid manager must exist before iniciarCabezal, because Bind2Grid there hands it
			// objZalvovexUltraGridManagerTipoCambio.
			iniciarGrids();
			iniciarCabezal();
			//Si el objeto Moneda pasado como parametro es null signifca que queremos Añadir uno nuevo.
			if(objMoneda == null)
			{
				//Creamos una nueva Moneda
				objZalvovexHeaderDetailManager.New();
				// iniciarCabezal has already run by this point, so when adding, Start received the
				// null objMoneda. The object created here is only stored in the field, and later
				// code reads the bound object through CurrentObject.
				objMoneda = getCore().createMoneda();
				objZalvovexTextEditorCodigo.Focus();
				objZalvovexTextEditorCodigo.Enabled=true;
			}
			else
			{
				//Establecemos el foco en el nombre
				objZalvovexTextEditorNombre.Focus();
				// The code is the key, so it stays editable only while a new currency is being
				// added.
				objZalvovexTextEditorCodigo.Enabled=false;
			}

			// This runs after iniciarGrids, because the column captions it translates are only
			// created there.
			Regionalizar.recorrerControles(this.objZalvovexWinGridCambios, "0200138", DatosUser.Idioma);
		}

		/// <summary>
		/// Asociamos los controles visuales a las propiedades del BusinessObject
		/// </summary>
		private void iniciarCabezal()
		{
			try
			{
				objZalvovexHeaderDetailManager = 
					new ZalvovexHeaderDetailManager(getCore() , typeof(VelvoRia.Core.Comunes.Moneda));
				
				objZalvovexHeaderDetailManager.BindProperty2Control(objZalvovexTextEditorCodigo , ZalvovexHeaderDetailManager.PropertyControl.Text ,  "Codigo" , true);
				objZalvovexHeaderDetailManager.BindProperty2Control(objZalvovexTextEditorNombre , ZalvovexHeaderDetailManager.PropertyControl.Text ,  "Descripcion");
				objZalvovexHeaderDetailManager.BindProperty2Control(objZalvovexTextEditorSimbolo , ZalvovexHeaderDetailManager.PropertyControl.Text ,  "Simbolo");
				objZalvovexHeaderDetailManager.BindProperty2Control(objZalvovexNumericEditorUnidades , ZalvovexHeaderDetailManager.PropertyControl.Text ,  "Unidades");
				objZalvovexHeaderDetailManager.BindProperty2Control(objZalvovexNumericEditorDecimales , ZalvovexHeaderDetailManager.PropertyControl.Text ,  "Decimales");
				objZalvovexHeaderDetailManager.BindProperty2Control(objZalvovexTextEditorDescFraccion , ZalvovexHeaderDetailManager.PropertyControl.Text ,  "FraccionDecimal");
				objZalvovexHeaderDetailManager.BindProperty2Control(objZalvovexNumericEditorIntervalos , ZalvovexHeaderDetailManager.PropertyControl.Text ,  "IntervaloCotizacion");
				objZalvovexHeaderDetailManager.BindProperty2Control(objZalvovexCheckEditorCInversa , ZalvovexHeaderDetailManager.PropertyControl.Checked ,  "CambiosInversos");
				
				// This must be set before Start, because the branch below picks Start(objMoneda)
				// or Start() from the same flag.
				objZalvovexHeaderDetailManager.SingleObject = bSingleObject;
				
				// TipoCambios is the detail collection shown in the grid. Its rows are TipoCambio
				// objects, which InitializeRow and AfterExitEditMode cast from ListObject.
				objZalvovexHeaderDetailManager.Bind2Grid(objZalvovexUltraGridManagerTipoCambio, "TipoCambios");				

				//Si el manager funciona en modo de un unico objeto
				if(bSingleObject)
				{
					objZalvovexHeaderDetailManager.Start(objMoneda);
				}
				else //Si funciona en modo en el que Añadir y eliminar siempre trabajan sobre la coleccion
				{
					objZalvovexHeaderDetailManager.Start();
				}
			} 
			catch (Exception exc)
			{
				FormException exForm = new FormException(exc);
				exForm.Show();
			}
		}

		/// <summary>
		/// Voy a definir el grid de Tipos de Cambio
		/// </summary>
		private void iniciarGridTipoCambio()
		{
			objZalvovexUltraGridManagerTipoCambio = new ZalvovexUltraGridManager(this.objZalvovexWinGridCambios);
			objZalvovexUltraGridManagerTipoCambio.AvoidEditingKeys = true;
			//Y añadimos los eventos que queremos gestionar...
			objZalvovexUltraGridManagerTipoCambio.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(this.objZalvovexUltraGridManager_ClickCellButton);

			//Creamos nuestra columna
			ZalvovexUltraGridManager.StructColumnInfo objColumnInfoCodMonedaD = new ZalvovexUltraGridManager.StructColumnInfo();
			objColumnInfoCodMonedaD.BandName = "TipoCambio";
			objColumnInfoCodMonedaD.AllowFiltering=true;
			objColumnInfoCodMonedaD.AllowGrouping=false;
			objColumnInfoCodMonedaD.AllowSummary = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			objColumnInfoCodMonedaD.ColumnName = "CodMonedaD";		
			objColumnInfoCodMonedaD.ColumnCaption = "Moneda";
			objColumnInfoCodMonedaD.IsKeyColumn = true;
			objColumnInfoCodMonedaD.MaxLength=5;
			objColumnInfoCodMonedaD.MinWidth = 30;
			objColumnInfoCodMonedaD.Width = 60;
			objColumnInfoCodMonedaD.MaxWidth = 150;
			objColumnInfoCodMonedaD.EditButton=true;
			objColumnInfoCodMonedaD.RaiseManagedClickCellButton=true;
			objColumnInfoCodMonedaD.ColHAlignment=ColHAlignment.Left;
			objZalvovexUltraGridManagerTipoCambio.AddVisibleColumn(objColumnInfoCodMonedaD);

			// Each column starts as a copy of the previous column's settings. Any field not set
			// again carries over; for example, Signo inherits ReadOnly=false from Fecha.
			ZalvovexUltraGridManager.StructColumnInfo objColumnInfoDescripcionMonedaD = objColumnInfoCodMonedaD;
			objColumnInfoDescripcionMonedaD.ColumnName = "DescripcionMonedaD";		
			objColumnInfoDescripcionMonedaD.ColumnCaption = "Nombre";
			objColumnInfoDescripcionMonedaD.IsKeyColumn = true;
			objColumnInfoDescripcionMonedaD.MaxLength=30;
			objColumnInfoDescripcionMonedaD.MinWidth = 90;
			objColumnInfoDescripcionMonedaD.Width = 130;
			objColumnInfoDescripcionMonedaD.MaxWidth = 250;
			objColumnInfoDescripcionMonedaD.ReadOnly=true;
			objColumnInfoDescripcionMonedaD.EditButton=false;
			objColumnInfoDescripcionMonedaD.RaiseManagedClickCellButton=false;
			objZalvovexUltraGridManagerTipoCambio.AddVisibleColumn(objColumnInfoDescripcionMonedaD);

			//Columna de SIMBOLO D
			ZalvovexUltraGridManager.StructColumnInfo objColumnInfoSimbolo = objColumnInfoDescripcionMonedaD;
			objColumnInfoSimbolo.ColumnName = "SimboloD";		
			objColumnInfoSimbolo.ColumnCaption = "Símbolo";
			objColumnInfoSimbolo.MaxLength=3;
			objColumnInfoSimbolo.MinWidth = 40;
			objColumnInfoSimbolo.Width = 60;
			objColumnInfoSimbolo.MaxWidth = 150;
			objZalvovexUltraGridManagerTipoCambio.AddVisibleColumn(objColumnInfoSimbolo);

			//Columna Fecha
			ZalvovexUltraGridManager.StructColumnInfo objColumnInfoFechaCotizacion = objColumnInfoSimbolo;
			objColumnInfoFechaCotizacion.ColumnName = "FechaCotizacion";		
			objColumnInfoFechaCotizacion.ColumnCaption = "Fecha";
			objColumnInfoFechaCotizacion.IsKeyColumn = true;
			objColumnInfoFechaCotizacion.MaxLength=20;
			objColumnInfoFechaCotizacion.MinWidth = 50;
			objColumnInfoFechaCotizacion.Width = 80;
			objColumnInfoFechaCotizacion.MaxWidth = 150;
			objColumnInfoFechaCotizacion.ReadOnly=false;
			objColumnInfoFechaCotizacion.ColHAlignment=ColHAlignment.Center;
			objZalvovexUltraGridManagerTipoCambio.AddVisibleColumn(objColumnInfoFechaCotizacion);

			//Columna Valor
			ZalvovexUltraGridManager.StructColumnInfo objColumnInfoValor = objColumnInfoFechaCotizacion;
			objColumnInfoValor.ColumnName = "Valor";		
			objColumnInfoValor.ColumnCaption = "Valor";
			objColumnInfoValor.IsKeyColumn = false;
			objColumnInfoValor.MinWidth = 80;
			objColumnInfoValor.Width = 120;
			objColumnInfoValor.MaxWidth = 200;
			// -1 means no length mask, so Valor's width is governed by Precision instead.
			objColumnInfoValor.MaxLength=-1; //Sin mascara
			objColumnInfoValor.Decimal=true;
			//Precision de seis digitos
			objColumnInfoValor.Precision = 6;
			objZalvovexUltraGridManagerTipoCambio.AddVisibleColumn(objColumnInfoValor);

			//Columna Signo con comboBox de valores
			Infragistics.Win.ValueList objList = new Infragistics.Win.ValueList();
			objList.ValueListItems.Add("*", "*");
			objList.ValueListItems.Add("/", "/");
			// The mask is cleared before Valor's settings are copied into Signo, so Signo starts
			// without an input mask.
			objColumnInfoValor.InputMask="";
			ZalvovexUltraGridManager.StructColumnInfo objColumnInfoSigno = objColumnInfoValor;
			objColumnInfoSigno.ColumnName = "Signo";		
			objColumnInfoSigno.ColumnCaption = "Signo";
			objColumnInfoSigno.MaxLength=1;
			objColumnInfoSigno.MinWidth = 40;
			objColumnInfoSigno.Width = 60;
			objColumnInfoSigno.MaxWidth = 150;
			objColumnInfoSigno.Decimal=false;
			// The value list limits the sign to "*" or "/", one character each, matching
			// MaxLength=1.
			objColumnInfoSigno.ValueList=objList;
			objColumnInfoSigno.ColHAlignment=ColHAlignment.Center;
			objZalvovexUltraGridManagerTipoCambio.AddVisibleColumn(objColumnInfoSigno);
			//Utilizaremos el Core del ZalvovexGrid en los metodos eliminar
			objZalvovexUltraGridManagerTipoCambio.CoreAccess= getCore();
			// New lines come only from Nueva Línea, not from a fixed add row in the grid.
			objZalvovexUltraGridManagerTipoCambio.UseFixedAddRowFeature = false;
		}

		private void iniciarGrids()
		{
			iniciarGridTipoCambio();
		}
		#endregion

		#region Metodos privados

		/// <summary>
		/// Nuesto metodo de comprovacion de datos
		/// IMPORTANTE Siempre que implementamos estos metodos la primera sentencia debe ser
		/// si el valor es true (Suponiendo que tenemos el visto bueno por defecto)
		/// </summary>
		/// <returns></returns>
		private bool ValidarDatos()
		{
			bool bValor = true;
			return bValor;
		}

		/// <summary>
		/// Cargamos las imagenes en todos los botones
		/// </summary>
		private void CargarDibujosBotones()
		{
			//Botones formulario
			objZalvovexButtonConfirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
			objZalvovexButtonRefrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
			objZalvovexButtonCerrar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
		}

		private void CargarCheckEditor()
		{
			// The check editor's Tag is set to "N" when the form loads.
			objZalvovexCheckEditorCInversa.Tag = "N";
		}

		#endregion

		#region Eventos UltraGrid
		private void objZalvovexWinGridCambios_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			try
			{	//Para todas las filas recogemos los datos de la Moneda Destino
				TipoCambio objTipoCambio;
				Moneda objMoneda;

				objTipoCambio = (TipoCambio) e.Row.ListObject;
				// This runs once per row initialization, and each run reads the target currency
				// from the core. An unknown or missing code leaves the description and symbol as
				// they were.
				objMoneda = getCore().readMoneda(objTipoCambio.CodMonedaD);
				//SI existe una linea la guardamos los valores en la fila
				if (objMoneda!=null)
				{
					objTipoCambio.DescripcionMonedaD =objMoneda.Descripcion;
					objTipoCambio.SimboloD = objMoneda.Simbolo;
				}
			}
			catch (Exception exc)
			{
				FormException exForm = new FormException(exc);
				exForm.Show();
			}

		}


		#endregion

		#region metodos de la clase UltraGridManager
		private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
		{
			ZalvovexMessageBox.Show("Otro usuario está editando el registro " , "Información:" , ZalvovexMessageBox.ZalvovexButtons.OK , ZalvovexMessageBox.ZalvovexIcon.Warning);
		}

		

		private void objZalvovexUltraGridManager_ClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
		{
			if (e.BaseEvent.Cell!=null)
			{			
				// Both Ok and AlreadyLocked open the lookup. The single | evaluates both
				// comparisons, which gives the same result as || here.
				if ((e.LockingResult==LockingResult.Ok)|(e.LockingResult==LockingResult.AlreadyLocked))
				{
					//Primero vemos la columna en la que estamos
					String columna =((UltraGridColumn) e.BaseEvent.Cell.Column).Key; 
					Zalvovex.WinForms.Util.MonedaSearchBoundForm search;
					switch (columna)
					{
							//En caso de la columna CodMoneda abrimos...
						case "CodMonedaD":
							search = new Zalvovex.WinForms.Util.MonedaSearchBoundForm();
							try
							{
								if (search.ShowDialog()== DialogResult.OK)
								{				
									//En caso de que el usuario elija un elemento en el pop-up		
									e.BaseEvent.Cell.Value = search.getSelectedRow()[0];
								}  
							}
							finally
							{
								if (search!=null)
								{
									search.Dispose();
								}
							}
							break;
					}
				}
			}
		}

		private void objZalvovexButtonNuevaLinea_Click(object sender, EventArgs e)
		{
			try
			{
				//Comprovaremos que el Codigo de la moneda exista, ya que para 
				//a~adir tipos de cambio debemos tener la moneda.
				String codigoMoneda=this.objZalvovexTextEditorCodigo.Text.TrimEnd();
				// Only trailing spaces are trimmed. An empty or all-space code counts as no
				// currency, and nothing is checked against the database.
				if(codigoMoneda.Equals(""))
				{
					ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Para anotar tipos de cambios debe ingresar la moneda."),
										Regionalizar.traducirTexto("Advertencia de seguridad"),
										ZalvovexMessageBox.ZalvovexButtons.OK,
										ZalvovexMessageBox.ZalvovexIcon.Warning);
				}
				else
				{
					if(this.getCore().existsMoneda(codigoMoneda))
					{	 
						// Pending grid edits are saved before a new line is created, so the new
						// row is not mixed with unsaved changes.
						this.objZalvovexUltraGridManagerTipoCambio.SaveToDataBase();
						TipoCambio objNuevaLinea = this.getCore().createTipoCambio();					
						// The origin code comes from the object bound to the header, not from the
						// text box. The line therefore belongs to the currency on screen, as last
						// bound.
						objNuevaLinea.CodMonedaO = ((Moneda) this.objZalvovexHeaderDetailManager.CurrentObject).Codigo;
						this.objZalvovexWinGridCambios.Refresh();		//Tenemos que refrescarla para que se actualice la
																	//descripcion que está a nula y salta excepcion.
					}
					else
					{
						DialogResult respuestaUsuario=ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Para anotar tipos de cambio a la moneda debe estar en BBDD, si esta usted creandolo por primera vez primero debera Confirmar.\n\n¿Desea Confirmar ahora?"),
											Regionalizar.traducirTexto("Advertencia de seguridad"),
											ZalvovexMessageBox.ZalvovexButtons.YesNo,
											ZalvovexMessageBox.ZalvovexIcon.Warning);
						if(respuestaUsuario.Equals(DialogResult.Yes)) //Si el usuario ha selecionado SI.
						{
							// This only saves the header. No line is added, so the user has to
							// press Nueva Línea again once the currency exists.
							this.objZalvovexHeaderDetailManager.Confirm();  //Grabamos el cabezal.
						}
					}
				}
			
			}
			catch (Exception exc)
			{
				FormException exForm = new FormException(exc);
				exForm.Show();
			}
		}
		#endregion

		#region Botones formulario
		private void objZalvovexButtonCerrar_Click(object sender, EventArgs e)
		{
			Escape();
		}

		private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
		{
			objZalvovexHeaderDetailManager.Confirm();
		}

		private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
		{
			objMoneda = (Moneda) this.objZalvovexHeaderDetailManager.CurrentObject;
			// Refresh only reloads a currency that is already stored. An unsaved new one keeps
			// whatever was typed.
			if(getCore().existsMoneda(objMoneda.Codigo))
			{
				this.objZalvovexHeaderDetailManager.Refresh();
			}
		}
		#endregion

		#region Eventos del grid de tipo de cambio
		
		/// <summary>
		/// Metodo que comproba si la la moneda destino existe o no.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexWinGridCambios_AfterExitEditMode(object sender, EventArgs e)
		{
			try
			{
				TipoCambio objTipoCambioAux;
				//Recogemos el tipo de cambio de la linea activa del grid.
				objTipoCambioAux=(TipoCambio) this.objZalvovexWinGridCambios.ActiveRow.ListObject;
				// The row gets an external error on CodMonedaD instead of the edit being rejected.
				// The check runs only when that cell is the active one and its text is not empty.
				if((this.objZalvovexWinGridCambios.ActiveRow!=null) && (this.objZalvovexWinGridCambios.ActiveRow.Cells["CodMonedaD"]!=null))
				{
					if(this.objZalvovexWinGridCambios.ActiveRow.Cells["CodMonedaD"].IsActiveCell) //Estamos editando la CodMonedaD de destino.
					{
						String texto=this.objZalvovexWinGridCambios.ActiveCell.Text;
						if(!texto.Equals(String.Empty))
						{
							if(!this.getCore().existsMoneda(objTipoCambioAux.CodMonedaD))
							{
								//Lo añadimos como un error externo a la linea.
								objTipoCambioAux.AddExternalError("CodMonedaD","Codigo de moneda invalido");
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				FormException exForm = new FormException(exc);
				exForm.Show();
			}
		}
		#endregion
	}
}
