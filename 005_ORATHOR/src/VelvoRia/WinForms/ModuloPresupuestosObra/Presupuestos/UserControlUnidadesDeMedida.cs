using System;
using System.Collections.Generic;
using Zalvovex.WinForms.Util;
using System.Drawing;
using VelvoRia.Core;
using Zalvovex.Interfaces.Util;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;

using Imagenes = IxraRex;
namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    public partial class UserControlUnidadesDeMedida : UserControl
    {
        #region Constantes para la rejilla
        private const string COL_DESCRIPCION = "MedDes";
        private const string STR_COPIAR = "Copiar";
        private const string STR_PEGAR = "Pegar";
        private const string STR_KEY_CLIPBOARD = "List<Unidad>";
        private const string STR_NUEVA_LINEA = "Nueva Línea[F4]";
        private const string STR_SUBTOTAL_PARCIAL = "Nuevo SubTotal Parcial[Shift-F5]";
        private const string STR_SUBTOTAL_ACUMULADO = "Nuevo SubTotal Acumulado[Shift-F6]";
        private const string STR_SUBIR = "Subir Línea[Shift-F7]";
        private const string STR_BAJAR = "Bajar Línea[Shift-F8]";
        #endregion


        #region Eventos

        /// <summary>
        /// Receives the total quantity returned by the save, or 0 when no lines were left.
        /// </summary>
        public delegate void ConfirmEventHandler(object source, decimal UnidadesTotal);
        public event ConfirmEventHandler Confirm;

        public delegate void SubpantallaActivaEventHandler(object sender, SubPantallaActivaEventArgs e);
        public event SubpantallaActivaEventHandler SubpantallaActiva;

        #endregion


        #region Atributos y Constructores

        private bool bCollapsed = true;
        private string obra = string.Empty;
        private string tipoPresupuesto = string.Empty;
        private string capitulo = string.Empty;
        private string contratoDescompuesto = string.Empty;
        private string descompuesto = string.Empty;
        /// <summary>
        /// Decimal places used to round each line's Cantidad and to format the total. load
        /// overwrites it.
        /// </summary>
        private int iPrecision = 2;

        int iIndice;
        ICore core;

        ZalvovexUltraGridManager objGridManager;
        BusinessContainer<Unidad> objLineaContainer;
        System.Windows.Forms.ContextMenuStrip objContextMenu = new System.Windows.Forms.ContextMenuStrip();
        Descompuesto objDescomp;
        
        Unidad objLineaSelec;

        decimal dUnidades;
        bool bEditar;

        public UserControlUnidadesDeMedida()
        {
            InitializeComponent();

            //Recorro los controles
            Regionalizar.recorrerControles(objZalvovexGroupBoxTotal);
            Regionalizar.recorrerControles(objZalvovexGrid);

            //Inicializo el manager que se utiliza internamente para manejar la rejilla
            objGridManager = new ZalvovexUltraGridManager(objZalvovexGrid);
            // Autosave is off so the manager does not write on its own; saving goes through
            // confirmar.
            objGridManager.Autosave = false;
            objGridManager.UseFixedAddRowFeature = false;
            // Deletions made by the user through the manager are routed to borrarLinea.
            objGridManager.UserDeletedObjects += new GridUserDeletedObjectsEventHandler(objUltraGridManager_UserDeletedObjects);
        }

        #endregion


        #region Getters y Setters

        /// <summary>
        /// Botón de minimización de la ventana de descompuestos
        /// </summary>
        public WelriTor.ZalvovexButton BotonCerrar
        {
            get { return objZalvovexButtonCerrar; }
        }
        
        /// <summary>
        /// Botón que inserta una nueva línea
        /// </summary>
        public WelriTor.ZalvovexButton BotonInsertar
        {
            get { return objZalvovexButtonInsertar; }
        }

        /// <summary>
        /// Botón de confirmar que actua sobre la rejilla
        /// </summary>
        public WelriTor.ZalvovexButton BotonConfirmar
        {
            get { return objZalvovexButtonConfirmar; }
        }

        /// <summary>
        /// Acceso a la rejilla del control
        /// </summary>
        public WelriTor.ZalvovexWinGrid Grid
        {
            get { return objZalvovexGrid; }
        }

        /// <summary>
        /// Total Producido
        /// </summary>
        public WelriTor.ZalvovexCurrencyEditor CurrencyEditorTotal
        {
            get { return objZalvovexTotalProducido; }
        }

        /// <summary>
        /// Indice que ocupa el control en el array de controles
        /// </summary>
        public int Indice
        {
            get { return iIndice; }
            set { iIndice = value; }
        }

        /// <summary>
        /// Obra
        /// </summary>
        public string Obra
        {
            get { return obra; }
            set { obra = value; }
        }

        /// <summary>
        /// Tipo de Presupuesto
        /// </summary>
        public string TipoPresupuesto
        {
            get { return tipoPresupuesto; }
            set { tipoPresupuesto = value; }
        }

        /// <summary>
        /// Capitulo
        /// </summary>
        public string Capitulo
        {
            get { return capitulo; }
            set { capitulo = value; }
        }

        /// <summary>
        /// Contrato del descompuesto
        /// </summary>
        public string ContratoDescompuesto
        {
            get { return contratoDescompuesto; }
            set { contratoDescompuesto = value; }
        }

        /// <summary>
        /// Código del descompuesto
        /// </summary>
        public string Descompuesto
        {
            get { return descompuesto; }
            set { descompuesto = value; }
        }

        /// <summary>
        /// Indica si la rejilla se va a utilizar para editar o sólo para mostrar
        /// </summary>
        bool Editar
        {
            get { return bEditar; }
            set { bEditar = value; }
        }

        /// <summary>
        /// Indica la precisión con la que se deben de mostrar/operar los datos numéricos de las unidades
        /// </summary>
        public int Precision
        {
            get { return iPrecision; }
            set { iPrecision = value; }
        }

        /// <summary>
        /// Unidades Totales que se envían al confirmar las descompuestos
        /// </summary>
        public decimal UnidadesTotales
        {
            get { return dUnidades; }
            set { dUnidades = value; }
        }

        /// <summary>
        /// Indica si la pantalla está plegada o desplegada
        /// </summary>
        public bool Collapsed
        {
            get { return bCollapsed; }
            set { this.bCollapsed = value; }
        }

        #endregion


        #region Nuestros Métodos

        //Devuelve el core
        private ICore getCore()
        {
            return core;
        }



        #region Inicialización

        //Inicializa la rejilla que muestra las líneas de medición
        private void inicializarGrid()
        {
            // Columns are cleared first because load, and with it this method, runs again after
            // every confirm; otherwise the columns would be added a second time.
            objGridManager.ClearColumns();

            //Creo la estructura que defina la columna que quiero añadir
            ZalvovexUltraGridManager.StructColumnInfo estructuraColumna = new ZalvovexUltraGridManager.StructColumnInfo();

            //Inicializo los datos de la cabecera de la rejilla
            estructuraColumna.BandName = "Unidad";
            estructuraColumna.ColHAlignment = ColHAlignment.Left;
            estructuraColumna.AllowFiltering = true;
            estructuraColumna.AllowGrouping = false;
            // Every column is editable only when the panel was loaded for editing. SubTotal is
            // forced to read-only further down.
            estructuraColumna.ReadOnly = !Editar;

            //Inicializo la estructura con los datos de la primera columna
            estructuraColumna.ColumnName = COL_DESCRIPCION;
            estructuraColumna.ColumnCaption = "Descripción";
            estructuraColumna.MinWidth = 160;
            estructuraColumna.Width = 160;
            estructuraColumna.MaxWidth = 200;
            estructuraColumna.AllowSummary  = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;

            //Añado la columna al manager
            objGridManager.AddVisibleColumn(estructuraColumna);

            //Inicializo la estructura con los datos de la segunda columna
            estructuraColumna.AllowSummary = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            estructuraColumna.ColumnName = "MedUni";
            estructuraColumna.ColumnCaption = "Unidades";
            estructuraColumna.ColHAlignment = ColHAlignment.Right;
            estructuraColumna.MinWidth = 90;
            estructuraColumna.Width = 90;
            estructuraColumna.MaxWidth = 120;
            estructuraColumna.Decimal = true;
            estructuraColumna.Precision = Precision;

            //Añado la columna al manager
            objGridManager.AddVisibleColumn(estructuraColumna);
            
            //Inicializo la estructura con los datos de la tercera columna
            estructuraColumna.ColumnName = "MedAlt";
            estructuraColumna.ColumnCaption = "Altura";
            estructuraColumna.ColHAlignment = ColHAlignment.Right;
            estructuraColumna.MinWidth = 90;
            estructuraColumna.Width = 90;
            estructuraColumna.MaxWidth = 120;
            
            //Añado la columna al manager
            objGridManager.AddVisibleColumn(estructuraColumna);

            //Inicializo la estructura con los datos de la cuarta columna
            estructuraColumna.ColumnName = "MedLat";
            estructuraColumna.ColumnCaption = "Latitud";
            estructuraColumna.MinWidth = 100;
            estructuraColumna.Width = 120;
            estructuraColumna.MaxWidth = 150;
            
            //Añado la columna al manager
            objGridManager.AddVisibleColumn(estructuraColumna);
            
            //Inicializo la estructura con los datos de la quinta columna
            estructuraColumna.ColumnName = "MedLon";
            estructuraColumna.ColumnCaption = "Longitud";
            estructuraColumna.ColHAlignment = ColHAlignment.Right;
            estructuraColumna.MinWidth = 90;
            estructuraColumna.Width = 90;
            estructuraColumna.MaxWidth = 120;
            
            //Añado la columna al manager
            objGridManager.AddVisibleColumn(estructuraColumna);
            
            //Inicializo la estructura con los datos de la sexta columna
            estructuraColumna.ColumnName = "Cantidad";
            estructuraColumna.ColumnCaption = "Cantidad";
            estructuraColumna.ColHAlignment = ColHAlignment.Right;
            estructuraColumna.MinWidth = 90;
            estructuraColumna.Width = 90;
            estructuraColumna.MaxWidth = 120;

            //Añado la columna al manager
            objGridManager.AddVisibleColumn(estructuraColumna);

            //Inicializo la estructura con los datos de la séptima columna
            estructuraColumna.ColumnName = "SubTotal";
            estructuraColumna.ColumnCaption = "SubTotal";
            estructuraColumna.ColHAlignment = ColHAlignment.Right;
            estructuraColumna.ReadOnly = true;
            estructuraColumna.MinWidth = 90;
            estructuraColumna.Width = 90;
            estructuraColumna.MaxWidth = 120;

            //Añado la columna al manager
            objGridManager.AddVisibleColumn(estructuraColumna);

            //Añado un core de acceso
            objGridManager.CoreAccess = core;

            //Establezco la fuente de la rejilla
            objGridManager.SetSource(objLineaContainer);

            //Inicializo la rejilla
            objGridManager.Start();
        }


        //Inicializa una fila de la rejilla
        private void inicializarRow(UltraGridRow objRow)
        {
            // Rows whose description is "#+" or "#++" are subtotal rows. They are disabled so
            // values cannot be typed into them, and they are shaded by type below.
            if (objRow.Cells[COL_DESCRIPCION].Value != null)
            {   
                //Si es un subtotal la fila queda deshabilitada
                if (objRow.Cells[COL_DESCRIPCION].Value.ToString() == "#++" || objRow.Cells[COL_DESCRIPCION].Value.ToString() == "#+")
                {
                    objRow.Activation = Activation.Disabled;
                }  
            }

            if (objRow.Cells[COL_DESCRIPCION].Text != null)
            {
                switch (objRow.Cells[COL_DESCRIPCION].Text)
                {
                    case "#++":
                        objRow.Appearance.BackColor = Color.LightGreen;
                        objRow.Appearance.FontData.Bold = DefaultableBoolean.True;
                        break;
                    case "#+":
                        objRow.Appearance.BackColor = Color.LightYellow;
                        objRow.Appearance.FontData.Bold = DefaultableBoolean.True;
                        break;

                }
            }
        }

        #endregion

        #region Carga de datos

       
        //Carga/Recarga los datos de la grid
        public void load(Descompuesto objDescomp, ICore objCoreParam, bool bEdit, int iPrecision)
        {
            try
            {
                //Me quedo con el descompuesto
                this.objDescomp = objDescomp;

                //Asigno a las propiedades los valores de los identificadores del descompuesto
                Obra = objDescomp.Obra;
                TipoPresupuesto = objDescomp.Presupuesto;
                Capitulo = objDescomp.Capitulo;
                // The contract is kept as a string and parsed back to int wherever the store or
                // new lines need it.
                ContratoDescompuesto = objDescomp.Contrato.ToString();
                Descompuesto = objDescomp.CodigoUnidadObra;
                Editar = bEdit;
                
                //Me quedo con el core
                core = objCoreParam;

                //Asigno la precisión
                this.iPrecision = iPrecision;

                //Obtengo las líneas de la unidad
                objLineaContainer = getCore().readUnidades(Obra, TipoPresupuesto, Capitulo, int.Parse(ContratoDescompuesto), Descompuesto);

                //Asigno el título que debe mostrar el descompuesto seleccionado
                objshmTituloMedProd.Text = "Medición de Proyecto : [" + objDescomp.Codigo + "] " + objDescomp.Descripcion;

                //Inicializo la rejilla
                inicializarGrid();

                //Cálculo el subtotal
                calcularSubTotales(this.objLineaContainer);

                //Calculo la cantidad
                calcularCantidad(objLineaContainer);

                //Para esta pantalla creo un menú contextual
                crearContextMenu();
            }
            catch (Exception er)
            {
                FormException objForm = new FormException(er);
                objForm.Show();
            }

        }

        #endregion

        #region Inserción


        /// <summary>
        /// Obtiene el container con las líneas que contiene el desglose para guardarlo
        /// </summary>
        /// <returns></returns>
        public BusinessContainer<Unidad> getDesgloseUnidades()
        {
            BusinessContainer<Unidad> containerTemp = getCore().createContainer<Unidad>();
            int contador = 0;
            // Lines marked ToDelete are dropped and the rest are renumbered from 0 in their
            // current order. The original container is then emptied and refilled with the same
            // objects, so it changes in place and stays the grid's source.
            foreach (Unidad aLinea in objLineaContainer)
            {
                if (aLinea.PersistenceState != PersistenceStateEnum.ToDelete)
                {
                    containerTemp.Add(aLinea);
                    //Lo reordeno
                    aLinea.MedLNum = contador++;
                }
            }
            //limpio el container original
            objLineaContainer.Clear();
            //lleno el container original con los objetos que no se han borrado
            foreach (Unidad aLinea in containerTemp)
            {
                objLineaContainer.Add(aLinea);
            }
            return containerTemp;
        }

        //Confirmar
        public bool confirmar()
        {
            try
            {
                //Obtengo el container
                if (!Collapsed)
                {
                    BusinessContainer<Unidad> objLineaSalvarContainer = this.getDesgloseUnidades();
                    //Si no hay ninguna línea que salvar, no hay motivo para borrar las que había en la BBDD sino que añado una de cantidad cero
                    if (objLineaSalvarContainer.Count == 0)
                    {
                        int contratoDescompuestoInt = Convert.ToInt32(ContratoDescompuesto);
                        getCore().deleteLineasDeMedicion(Obra, TipoPresupuesto, Capitulo, contratoDescompuestoInt, Descompuesto);

                        getCore().insertLineaDeMedicion(Obra, TipoPresupuesto, Capitulo, contratoDescompuestoInt, Descompuesto, 0);

                        UnidadesTotales = 0;

                    }
                    else
                    {
                        //Salvo los cambios en la BBDD
                        UnidadesTotales = this.getCore().reemplazarLineasDeMedicion(objLineaSalvarContainer, Precision);
                    }
                    // The lines are read again from the store so the grid shows the saved
                    // numbering and states. Confirm then receives the total after that reload.
                    load(objDescomp, core, bEditar, iPrecision);
                    //Lanzo el evento de que se han confirmado las líneas
                    if (Confirm != null)
                    {
                        Confirm(this, UnidadesTotales);
                    }
                }
            }
            catch (Exception er)
            {
                ZalvovexMessageBox.Show(er.Message, "Aviso", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
            // The return value is always true, also when saving failed; a failure only shows up in
            // the message box.
            return true;
        }

        //Los pasos necesarios para poder añadir una nueva línea
        public bool nuevaLinea()
        {
           
            try
            {
                if (!Collapsed)
                {
                    //Al crear la línea, la insertamos previamente en la linea activa existente
                    objZalvovexGrid.Focus();
                    // The new line goes right after the active row. Grid row indexes are used as
                    // container positions, so this relies on the grid listing rows in container
                    // order.
                    int index = 0;
                    if (objZalvovexGrid.ActiveRow != null)
                    {
                       
                        index = this.objZalvovexGrid.ActiveRow.Index + 1;
                        
                        objLineaSelec = (Unidad)this.objZalvovexGrid.ActiveRow.ListObject;
                        agregarNuevaLinea(objLineaSelec, objLineaContainer, index);
                    }
                    else
                    {

                        // With no active row, the line is appended at the end, keyed to the
                        // current item, and numbered Count + 1 before it is added; with 3 lines it
                        // gets number 4.
                        Unidad objLineaNueva = getCore().createUnidad();
                        objLineaNueva.ObrCod = Obra;
                        objLineaNueva.CapCod = Capitulo;

                        objLineaNueva.TPreCod = TipoPresupuesto;
                        objLineaNueva.ParDesCod = Descompuesto;
                        objLineaNueva.ParDesCon = int.Parse(ContratoDescompuesto);

                        objLineaNueva.MedLNum = this.objLineaContainer.Count + 1;
                        objLineaContainer.Add(objLineaNueva);
                        //Me quedo con la posición de esa línea
                        index = this.objLineaContainer.Count - 1;

                    }
                    //Utilizo funciones de cálculo
                    this.calcularSubTotales(objLineaContainer);
                    this.calcularCantidad(objLineaContainer);

                    //Refresco y activo las líneas
                    this.objZalvovexGrid.Refresh();
                    // The new row is activated and its description cell opened for editing so that
                    // typing starts there.
                    this.objGridManager.Grid.Rows[index].Activated = true;
                    this.objGridManager.Grid.ActiveRow.Cells[COL_DESCRIPCION].Activate();
                    this.objGridManager.Grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            catch (Exception er)
            {
                FormException form = new FormException(er);
                form.Show();
            }

            return true;
        }

        #endregion

        #region Actualización

        //Borrar la línea activa
        public bool borrarLinea()
        {
            //es necesario antes de confirmar recalcular la cantidad y los subtotales
            this.calcularSubTotales(this.objLineaContainer);
            this.calcularCantidad(objLineaContainer);
            //antes de confirmar borra lo que es necesario
            return this.confirmar();
        }


        //Los pasos necesarios para poder añadir una nueva línea
        public bool nuevoSubTotalParcial()
        {
            try
            {
                 if (!Collapsed)
                 {
                    //Al crear la línea, la insertamos previamente en la linea activa existente
                    objZalvovexGrid.Focus();
                    // A subtotal row needs an active row to follow. Without one, nothing is
                    // inserted.
                    if (objZalvovexGrid.ActiveRow != null)
                    {
                        int index = this.objZalvovexGrid.ActiveRow.Index + 1;
                        objLineaSelec = (Unidad)this.objZalvovexGrid.ActiveRow.ListObject;
                        agregarNuevaLineaSubTotal(objLineaSelec, objLineaContainer, "#+", index);
                        //Utilizo funciones de cálculo
                        this.calcularSubTotales(objLineaContainer);
                        this.calcularCantidad(objLineaContainer);

                        //Refresco y activo las líneas
                        this.objZalvovexGrid.Refresh();
                        this.objGridManager.Grid.Rows[index].Activated = true;
                    }
                }
            }
            catch (Exception er)
            {
                FormException form = new FormException(er);
                form.Show();
            }

            return true;
        }


        //Los pasos necesarios para poder añadir una nueva línea
        public bool nuevoSubTotalAcumulado()
        {
            try
            {
                 if (!Collapsed)
                 {
                    //Al crear la línea, la insertamos previamente en la linea activa existente
                    objZalvovexGrid.Focus();
                    // A subtotal row needs an active row to follow. Without one, nothing is
                    // inserted.
                    if (objZalvovexGrid.ActiveRow != null)
                    {
                        int index = this.objZalvovexGrid.ActiveRow.Index + 1;
                        objLineaSelec = (Unidad)this.objZalvovexGrid.ActiveRow.ListObject;
                        agregarNuevaLineaSubTotal(objLineaSelec, objLineaContainer, "#++", index);
                        //Utilizo funciones de cálculo
                        this.calcularSubTotales(objLineaContainer);
                        this.calcularCantidad(objLineaContainer);

                        //Refresco y activo las líneas
                        this.objZalvovexGrid.Refresh();
                        this.objGridManager.Grid.Rows[index].Activated = true;
                    }
                }
            }
            catch (Exception er)
            {
                FormException form = new FormException(er);
                form.Show();
            }

            return true;
        }

        //Sube la línea hacia arriba
        public bool subirLineaActiva()
        {
            try
            {
                 if (!Collapsed)
                 {
                    objZalvovexGrid.Focus();
                    //Al crear la línea, la insertamos previamente en la linea activa existente
                    if (objZalvovexGrid.ActiveRow != null)
                    {
                        objLineaSelec = (Unidad)this.objZalvovexGrid.ActiveRow.ListObject;
                        subirLinea(objLineaSelec, objLineaContainer, this.objZalvovexGrid.ActiveRow.Index);
                        //Utilizo funciones de cálculo
                        this.calcularSubTotales(objLineaContainer);
                        this.calcularCantidad(objLineaContainer);

                        //Refresco y activo las líneas
                        this.objZalvovexGrid.Refresh();
                    }
                }
            }
            catch (Exception er)
            {
                FormException form = new FormException(er);
                form.Show();
            }

            return true;
        }


        //Baja la línea hacia abajo
        public bool bajarLineaActiva()
        {
            try
            {
                 if (!Collapsed)
                 {
                    objZalvovexGrid.Focus();
                    //Al crear la línea, la insertamos previamente en la linea activa existente
                    if (objZalvovexGrid.ActiveRow != null)
                    {
                        objLineaSelec = (Unidad)this.objZalvovexGrid.ActiveRow.ListObject;
                        bajarLinea(objLineaSelec, objLineaContainer, this.objZalvovexGrid.ActiveRow.Index);
                        //Utilizo funciones de cálculo
                        this.calcularSubTotales(objLineaContainer);
                        this.calcularCantidad(objLineaContainer);

                        //Refresco y activo las líneas
                        this.objZalvovexGrid.Refresh();
                    }
                }
            }
            catch (Exception er)
            {
                FormException form = new FormException(er);
                form.Show();
            }

            return true;
        }


        #endregion

        #region Cálculo

        //Calcular la cantidad en base a las unidades, alturas ..
        private void calcularCantidad(BusinessContainer<Unidad> objLineaContainer)
        {
            try
            {
                decimal dTotal = 0;
                foreach (Unidad aLinea in objLineaContainer)
                {
                    if (aLinea.PersistenceState != PersistenceStateEnum.ToDelete)
                    {
                        // Each line is rounded to the precision, away from zero, before it is
                        // added, so the total is the sum of rounded lines. With precision 2, two
                        // lines of 1.005 give 1.01 + 1.01 = 2.02, not the 2.01 that rounding the
                        // raw sum would give.
                        var d = Math.Round(aLinea.Cantidad, iPrecision, MidpointRounding.AwayFromZero);
                        dTotal += d;
                    }
                }

                string strFormat = string.Empty;
                if (Precision > 0)
                {
                    // "#,0." is followed by one zero per decimal place, so precision 3 gives
                    // "#,0.000". Precision 0 or below uses a pattern with no decimals.
                    strFormat = "#,0." + new string('0', Precision);
                }
                else
                {
                    strFormat = "#,###,##0";
                }

                objZalvovexTotalProducido.FormatString = strFormat;
                objZalvovexTotalProducido.Value = dTotal;
            }
            catch (Exception er)
            {
                FormException form = new FormException(er);
                form.Show();
            }
        }

        //Sube la línea un nivel en el contenedor
        //Salvo que sea la primera
        private void subirLinea(Unidad objLineaSelec, BusinessContainer<Unidad> objLineaContainer, int index)
        {
            //mientras no sea la primera línea, la posiciona un nivel por encima
            if (index > 0)
            {
                // At index 0 the line stays where it is, but the renumbering below still runs.
                objLineaContainer.RemoveAt(index);
                objLineaContainer.Insert(index - 1, objLineaSelec);
            }
            //Renumeramos las líneas
            int i = 0;
            foreach (Unidad aLinea in objLineaContainer)
            {
                aLinea.MedLNum = i++;
            }
        }

        //Baja la línea un nivel en el contenedor
        //Salvo que sea la última
        private void bajarLinea(Unidad objLineaSelec, BusinessContainer<Unidad> objLineaContainer, int index)
        {
            //mientras no sea la última línea, la posiciona un nivel por debajo
            if (index < objLineaContainer.Count - 1)
            {
                // On the last line nothing moves, but the renumbering below still runs.
                objLineaContainer.RemoveAt(index);
                objLineaContainer.Insert(index + 1, objLineaSelec);
            }
            //Renumeramos las líneas
            int i = 0;
            foreach (Unidad aLinea in objLineaContainer)
            {
                aLinea.MedLNum = i++;
            }
        }


        //Adiciona una nueva línea a la tabla controlando de dónde procede
        private void agregarNuevaLinea(Unidad objLineaSelec, BusinessContainer<Unidad> objLineaContainer, int index)
        {
            Unidad objNuevaLinea = new Unidad();
            //Vamos copiando los índices
            objNuevaLinea.ObrCod = objLineaSelec.ObrCod;
            objNuevaLinea.TPreCod = objLineaSelec.TPreCod;
            objNuevaLinea.CapCod = objLineaSelec.CapCod;
            objNuevaLinea.ParDesCod = objLineaSelec.ParDesCod;
            objNuevaLinea.ParDesCon = objLineaSelec.ParDesCon;
            //En el número de línea hay que buscarle sitio por lo que nos vale casi cualquier número
            objNuevaLinea.MedLNum = int.MaxValue;
            objNuevaLinea.setNew();
            
            //La otra batería de datos la dejamos a valores por defecto porque se van a introducir en la rejilla
            objLineaContainer.Insert(index, objNuevaLinea);
            //Vuelvo a recolocar las líneas adecuadamente
            int i = 0;
            foreach (Unidad aLinea in objLineaContainer)
            {
                aLinea.MedLNum = i++;
            }
        }


        //Adiciona una nueva línea de tipo subtotal
        private void agregarNuevaLineaSubTotal(Unidad objLineaSelec, BusinessContainer<Unidad> objLineaContainer, string tipoSubTotal, int index)
        {
            Unidad objNuevaLinea = new Unidad();
            //Vamos copiando los índices
            objNuevaLinea.ObrCod = objLineaSelec.ObrCod;
            objNuevaLinea.TPreCod = objLineaSelec.TPreCod;
            objNuevaLinea.CapCod = objLineaSelec.CapCod;
            objNuevaLinea.ParDesCod = objLineaSelec.ParDesCod;
            objNuevaLinea.ParDesCon = objLineaSelec.ParDesCon;
            //En el número de línea hay que buscarle sitio por lo que nos vale casi cualquier número
            objNuevaLinea.MedLNum = int.MaxValue;
            objNuevaLinea.MedDes = tipoSubTotal;
            // The description is set to the subtotal marker that calcularSubTotales and
            // inicializarRow look for, and the measurements are zeroed.
            objNuevaLinea.MedUni = 0;
            objNuevaLinea.MedAlt = 0;
            objNuevaLinea.MedLat = 0;
            objNuevaLinea.MedLon = 0;

            objNuevaLinea.setNew();

            //La otra batería de datos la dejamos a valores por defecto porque se van a introducir en la rejilla
            objLineaContainer.Insert(index, objNuevaLinea);
            //Vuelvo a recolocar las líneas adecuadamente
            int i = 0;
            foreach (Unidad aLinea in objLineaContainer)
            {
                aLinea.MedLNum = i++;
            }
        }

        //Calculamos los subtotales parciales y acumulados
        private void calcularSubTotales(BusinessContainer<Unidad> unidades)
        {
            // Two running sums walk the lines in container order and skip lines marked ToDelete.
            // Every line's Cantidad is added before the row is checked, including a subtotal row's
            // own. A "#+" row takes the partial sum since the previous "#+" and then restarts it.
            // A "#++" row takes everything so far and restarts nothing. For example, with Cantidad
            // 2 and 3, a "#+" row at 0, then 4, a "#+" row at 0 and a "#++" row at 0, the
            // SubTotals are 5, 4 and 9.
            decimal dSubTotalParcial  = 0;
            decimal dSubTotalAcumulado = 0;
            foreach (Unidad aLinea in unidades)
            {
                if (aLinea.PersistenceState != PersistenceStateEnum.ToDelete)
                {
                    dSubTotalParcial += aLinea.Cantidad;
                    dSubTotalAcumulado += aLinea.Cantidad;

                    switch (aLinea.MedDes)
                    {
                        case "#+":
                            aLinea.SubTotal = dSubTotalParcial;
                            dSubTotalParcial = 0;
                            break;
                        case "#++":
                            aLinea.SubTotal = dSubTotalAcumulado;
                            break;
                    }
                }
            }
        }

        #endregion


        #region eventos internos

        /// <summary>
        /// Raised on clicks and on mouse movement over the title and the grid, so the host knows
        /// which panel is in use.
        /// </summary>
        internal void RaiseSubpantallaActivaEvent()
        {
            if (SubpantallaActiva != null)
            {
                // Indice is passed so the listener can tell which panel in its array raised the
                // event.
                SubpantallaActiva(this, new SubPantallaActivaEventArgs(Indice));
            }
        }

        #endregion


        #endregion

        


        #region Eventos Internos del Control

        #region Carga inicial

        private void UserControlUnidadesDeMedida_Load(object sender, EventArgs e)
        {
            //Asigno la imagen de los botones
            this.objZalvovexButtonConfirmar.Appearance.Image = Imagenes.Imagenes.GetBotonConfirmar();
            this.objZalvovexButtonInsertar.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarLinea();
        }

        #endregion

        #region clicks de los botones

        private void objZalvovexButtonCerrar_Click(object sender, EventArgs e)
        {
            // The panel confirms before collapsing because confirmar does nothing once Collapsed
            // is true.
            RaiseSubpantallaActivaEvent();
            confirmar();
            Collapsed = true;
        }

        //Evento controlador de cuando se pulsa el botón insertar
        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
        {
            RaiseSubpantallaActivaEvent();
            nuevaLinea();
        }

        //Evento controlador de cuando se pulsa el botón confirmar
        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            RaiseSubpantallaActivaEvent();
            confirmar();
        }

        #endregion

        #region Eventos del manager

        private void objUltraGridManager_UserDeletedObjects(object sender, GridUserDeletedObjectsEventArgs objects)
        {
            // A deletion in the grid is written at once: borrarLinea recomputes the totals and
            // then calls confirmar, which saves the whole remaining set, including any other
            // pending edits.
            this.borrarLinea();
        }

        //cada vez que se inicializa la rejilla (cuando es nueva la línea)
        private void objZalvovexGrid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            //Sólo si la fila tiene un objeto asociado
            if (e.Row.ListObject != null)
            {
                inicializarRow(e.Row);
            }
        }

        #endregion

        #region Eventos de la rejilla

        /// <summary>
        /// Recomputing after each cell edit keeps SubTotal and the total current. Refresh redraws
        /// the subtotal rows, which were not the ones edited.
        /// </summary>
        private void objZalvovexGrid_AfterExitEditMode(object sender, EventArgs e)
        {  
            this.calcularSubTotales(objLineaContainer);
            
            //Después de que esté confirmada la línea, hay que volver a calcular la cantidad y el subtotal
            
            this.calcularCantidad(objLineaContainer);

            this.calcularSubTotales(objLineaContainer);
            
            objZalvovexGrid.Refresh();
           
        }

        void objZalvovexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            WelriTor.ZalvovexWinGrid grid = (WelriTor.ZalvovexWinGrid)sender;
            Point point = new Point(e.X, e.Y);
            UIElement element = grid.DisplayLayout.UIElement.ElementFromPoint(point);
            UltraGridCell cell = null;
            UltraGridRow row = null;
            
            if (e.Button == MouseButtons.Right)
            {
                   
                if (element != null)
                {


                    // A right click first activates and selects the row under the pointer, so the
                    // menu acts on that row rather than on the row that was active before.
                    cell = (UltraGridCell)element.GetContext(typeof(UltraGridCell));
                    row = (UltraGridRow)element.GetContext(typeof(UltraGridRow));

                    if (cell != null)
                    {
                        cell.Row.Activate();
                        cell.Row.Selected = true;
                    }                    
                    if (row != null)
                    {
                        row.Activate();
                        row.Selected = true;
                    }
                }
                if (objContextMenu != null)
                {
                    // Items are addressed by position, so these indexes follow the order in
                    // crearContextMenu: 1 is paste, 3 and 4 are the subtotals, 5 and 6 move up and
                    // down. Paste is enabled only when the clipboard holds data under
                    // STR_KEY_CLIPBOARD.
                    objContextMenu.Items[1].Enabled = (Clipboard.GetData(STR_KEY_CLIPBOARD) != null);

                    if (grid.Selected.Rows.Count > 0)
                    {
                        objContextMenu.Items[3].Enabled = true;
                        objContextMenu.Items[4].Enabled = true;
                        // Moving up is disabled on the first row and moving down on the last.
                        objContextMenu.Items[5].Enabled = grid.ActiveRow.Index == 0 ? false : true;
                        objContextMenu.Items[6].Enabled = grid.ActiveRow.Index == grid.Rows.Count - 1 ? false : true;
                    }
                    else
                    {
                        objContextMenu.Items[3].Enabled = false;
                        objContextMenu.Items[4].Enabled = false;
                        objContextMenu.Items[5].Enabled = false;
                        objContextMenu.Items[6].Enabled = false;
                    }
                }
                
                
            }
        }
        /// <summary>
        /// Crea un nuevo menú contextual para el grid
        /// </summary>
        void crearContextMenu()
        {
            // Items are cleared first because load runs again after every confirm and would
            // otherwise add the seven items again.
            objContextMenu.Items.Clear();
            objContextMenu.Items.Add(STR_COPIAR, Imagenes.Imagenes.GetCopyIcon(), optionClick);
            objContextMenu.Items.Add(STR_PEGAR, Imagenes.Imagenes.GetPaste(), optionClick);
            objContextMenu.Items.Add(STR_NUEVA_LINEA, Imagenes.Imagenes.GetImagenAgregar(), optionClick);
            objContextMenu.Items.Add(STR_SUBTOTAL_PARCIAL, Imagenes.Imagenes.GetImagenAgregar(), optionClick);
            objContextMenu.Items.Add(STR_SUBTOTAL_ACUMULADO, Imagenes.Imagenes.GetImagenAgregar(), optionClick);
            objContextMenu.Items.Add(STR_SUBIR, Imagenes.Imagenes.GetFlechaArriba(), optionClick);
            objContextMenu.Items.Add(STR_BAJAR, Imagenes.Imagenes.GetFlechaAbajo(), optionClick);
            objZalvovexGrid.ContextMenuStrip = objContextMenu;
        }
        void optionClick(object sender, EventArgs e)
        {
            try
            {

            
            List<Unidad> objRecursosCopiar = null;
            ToolStripDropDownItem menu = (ToolStripDropDownItem)sender;
            // The choice is made by the item's text, so the menu captions must stay equal to the
            // STR_ constants.
            switch (menu.Text)
            {
                case STR_COPIAR:
                    objRecursosCopiar = new List<Unidad>();
                    foreach (UltraGridRow aRow in this.objZalvovexGrid.Selected.Rows)
                    {
                        Unidad objUnidad = (Unidad)aRow.ListObject;
                        objRecursosCopiar.Add(objUnidad);
                    }
                    // Copying with no selected rows shows a warning and leaves the clipboard as it
                    // was.
                    if (objRecursosCopiar.Count > 0)
                    {
                        // The lines are placed on the clipboard as a Base64 string of their
                        // DataContractSerializer output under a custom format name, so paste only
                        // finds data written this way.
                        Clipboard.SetData(STR_KEY_CLIPBOARD, serialize(objRecursosCopiar));
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("Debe seleccionar al menos una fila", "Aviso", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                    break;
                case STR_PEGAR:
                    if (Clipboard.GetData(STR_KEY_CLIPBOARD) != null)
                    {
                        objRecursosCopiar = (List<Unidad>)deSerialize(Clipboard.GetData(STR_KEY_CLIPBOARD).ToString());
                        foreach (Unidad objUnidad in objRecursosCopiar)
                        {
                            try
                            {
                                // Pasted lines are appended at the end and rekeyed to the current
                                // item, so lines copied from another item land here. setNew marks
                                // each one as new.
                                this.objLineaContainer.Add(objUnidad);
                                objUnidad.ObrCod = Obra;
                                objUnidad.CapCod = Capitulo;

                                objUnidad.TPreCod = TipoPresupuesto;
                                objUnidad.ParDesCod = Descompuesto;
                                objUnidad.ParDesCon = int.Parse(ContratoDescompuesto);

                                // Every pasted line keeps number 0 until getDesgloseUnidades
                                // renumbers the lines on confirm.
                                objUnidad.MedLNum = 0;
                                objUnidad.setNew();
                            }
                            catch
                            {
                                // A failure on one line shows a message, and the remaining lines
                                // are still pasted.
                                ZalvovexMessageBox.Show("Línea Obra: " + objUnidad.ObrCod + " Capítulo: " + objUnidad.CapCod + " Tipo Presupuestos: " + objUnidad.TPreCod + " Parte Descompuesto Código: " + objUnidad.ParDesCod + " Parte Descompuesto: " + objUnidad.ParDesCon + " Número Línea: " + objUnidad.MedLNum + " ya existe", "Aviso", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                            }
                        }
                        this.calcularSubTotales(this.objLineaContainer);

                        //Después de que esté confirmada la línea, hay que volver a calcular la cantidad y el subtotal
                        this.calcularCantidad(objLineaContainer);
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("Elemento que desea agregar no es valido", "Aviso", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }

                    break;
                case STR_NUEVA_LINEA:
                    this.nuevaLinea();
                    break;
                case STR_SUBTOTAL_PARCIAL:
                    this.nuevoSubTotalParcial();
                    break;
                case STR_SUBTOTAL_ACUMULADO:
                    this.nuevoSubTotalAcumulado();
                    break;
                case STR_SUBIR:
                    this.subirLineaActiva();
                    break;
                case STR_BAJAR:
                    this.bajarLineaActiva();
                    break;


            }
            }
            catch (Exception er)
            {
                FormException form = new FormException(er);
                form.Show();
            }
        }

        private string serialize(object obj)
        {
            string strout = null;
            try
            {

                using (var target = new MemoryStream())
                {
                    var formatter = new DataContractSerializer(obj.GetType());
                    formatter.WriteObject(target, obj);
                    byte[] buffer = target.ToArray();
                    strout = Convert.ToBase64String(buffer);
                }
            }
            catch (Exception er)
            {
                FormException form = new FormException(er);
                form.Show();
            }

            // On failure the error form is shown and null is returned.
            return strout;

        }
        private object deSerialize(string stream)
        {
            object objout = null;
            try
            {
                byte[] buffer = Convert.FromBase64String(stream);

                using (var source = new MemoryStream(buffer))
                {
                    // The data is always read as List<Unidad>, which is the type copy writes.
                    var formatter = new DataContractSerializer(typeof(List<Unidad>));
                    objout = formatter.ReadObject(source);
                }



            }
            catch (Exception er)
            {
                FormException form = new FormException(er);
                form.Show();
            }
            // On failure the error form is shown and null is returned.
            return objout;

        }
        #endregion
        private void objshmTituloMedProd_MouseMove(object sender, MouseEventArgs e)
        {
            this.RaiseSubpantallaActivaEvent();
        }

        private void objshmTituloMedProd_MouseDown(object sender, MouseEventArgs e)
        {
           this.RaiseSubpantallaActivaEvent();
        }

        private void objZalvovexGrid_MouseDown(object sender, MouseEventArgs e)
        {
            this.RaiseSubpantallaActivaEvent();
        }

        private void objZalvovexGrid_MouseMove(object sender, MouseEventArgs e)
        {
            this.RaiseSubpantallaActivaEvent();
        }

        #endregion
    }
}
