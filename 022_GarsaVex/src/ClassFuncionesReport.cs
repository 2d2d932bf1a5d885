using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using WelriTor;

namespace GarsaVex

{
	/// <summary>
	/// class que nos formaliza el report que nosotros necesitamos
	/// </summary>
	public class ClassFuncionesReport
	{
        #region ATRIBUTOS DEL MENBER
		private float coorx;
		private float coory;
		private string sSeccionActual;
		private Reporte rpt;
		private DataDynamics.ActiveReports.Label objLabel;
		private DataDynamics.ActiveReports.Line	objLine;
		private DataDynamics.ActiveReports.TextBox objTextBox;
		private float fAnchoPagina=0;
		private float fLongitudPagina=0;
		private System.Data.DataSet	objDataSet=new System.Data.DataSet(); //return datasetData
		private bool bHayGrupos=false;
        #endregion
        #region CONSTRUCTOR
        /// <summary>
        /// constructor donde construimos el DataSource y DataMember para poder visualizar el contenido de la tabla
        /// para ello antes necesitamos el DataSetInforme que se genera con WelriTor.Inf.ClassInforme que cargan la tabla del informe
        /// </summary>
        /// <param name="objDataSetInforme">Data set creado  que contiene el Data Table con el contenido del grid</param>
        /// <param name="bExistenGrupos">Boolean que nos indica si hay grupos o no</param>
        public ClassFuncionesReport(System.Data.DataSet objDataSetInforme, Boolean bExistenGrupos)
		{
			try
			{
				objDataSet=objDataSetInforme; //asignamos el nuestro a nosotros 
				rpt=new Reporte(); //creamos la instancia del Report
				//asignamos el datasource con el objDataSet porque se lo mandamos de parametro en el constructor
                rpt.DataSource=objDataSet; 
				rpt.DataMember="Informe"; //y como data member Informe que es el Data Table del objDataSetInforme
                //asignamos el ancho de la pagina que le restamos los margenes de la pagina
                fAnchoPagina=rpt.PageSettings.PaperWidth-rpt.PageSettings.Margins.Left-rpt.PageSettings.Margins.Right;
				fLongitudPagina=rpt.PageSettings.PaperHeight-rpt.PageSettings.Margins.Bottom; //la longitud de pagina
				sSeccionActual="";
				bHayGrupos=bExistenGrupos;
            }
			catch(Exception)
			{
				// If construction fails, rpt may stay unassigned and later calls on this instance
				// depend on it.
				MessageBox.Show("Error de inicializacion del report","Error de construccion");
			}
		}
        #endregion
        #region METODOS
        /// <summary>
        /// Mostrar el report generado en el grid de parametro ya con el formato establecido
        /// </summary>
        /// <param name="objZalvovexWinGrid">Pasamos el ZalvovexWinGrig</param>
        /// <param name="objDataTable">Tabla con las propiedades del report seleccionado</param>
        /// <param name="objArrayList">tabla de informacion de la cabecera del report</param> 
		public void MostrarReport(ZalvovexWinGrid objZalvovexWinGrid,DataTable objDataTable, ArrayList objArrayList)
        {//mostrar y generar el report
			CrearInforme(objZalvovexWinGrid,objDataTable,objArrayList); //procedemos a crear el informe	
			FormViewer objShowReport=new FormViewer();
			objShowReport.setDocumentVisorInformes(rpt.Document);
            objShowReport.Show(); 
            objShowReport.Activate();            
		}
        /// <summary>
        /// Mame por si lo queremos imprimir en un documento
        /// </summary>
        /// <param name="objZalvovexWinGrid">grid al cual aplicamos el report</param>
        /// <param name="objDataTable">Tabla de configuracion del report</param>
        /// <param name="objArrayList">Tabla de la cabecera del report</param>
        /// <returns>Document</returns>
        public Document getDocumentReport(ZalvovexWinGrid objZalvovexWinGrid,DataTable objDataTable, ArrayList objArrayList)
        {
            // Each call adds controls to the same rpt instance before it runs.
            CrearInforme(objZalvovexWinGrid,objDataTable,objArrayList);
            return rpt.Document; //retorno el report en formato Document
        }
        /// <summary>
        /// metodo para construir el report lo primero a crear es la cabecera despues el cuerpo si es que hay grupos o no
        /// y por ultimo el pie de pagina
        /// </summary>
        /// <param name="objZalvovexWinGrid">el grid al cual se le va aplicar</param>
        /// <param name="objDataTable">la tabla de configuracion del report</param>
        /// <param name="objArrayList">la tabla con la cabecera</param>
		private void CrearInforme(ZalvovexWinGrid objZalvovexWinGrid,DataTable objDataTable, ArrayList objArrayList)
        {//constructor del report para formarlo y asignar el valor a lo que mostramos visualmente
            try
			{			
                //comprobar que el dataset si tiene datos en el nuestro rpt.Datasource=objDataSet y tiene rows
				if (objDataSet.Tables["Informe"].Rows.Count!=0)
				{ 	//establecimos las prop del report
					EstablecerPropGenerales(objDataTable); //propiedades de color y tipo de letra etc
					CrearCabeceraInforme(objZalvovexWinGrid,objDataTable,objArrayList); //formar la cabecera
					if (bHayGrupos==false)
					{   //crear cuerpo sin grupos
						// The closing block with the summary lines is only built for reports
						// without groups.
						CrearCuerpoInformeSinGrupos(objZalvovexWinGrid,objDataTable); 			
						CrearCierreInforme(objZalvovexWinGrid,objDataTable); //crear el cierre del informe				
					}
					else
						CrearCuerpoInformeConGrupos(objZalvovexWinGrid,objDataTable);
					CrearPiePagina(objDataTable);
				}
				// Run executes only after all controls are added. The controls placed before it
				// decide the report's content.
				rpt.Run(); //una vez creado el report procedemos a llamar al metodo run donde genera el report
            }
			catch(Exception)
			{
				MessageBox.Show("Formato de datos de entrada para contruir el report incorrecto","Error de construccion");
			}
		}
        /// <summary>
        /// guardar el diseño del report que se ha creado
        /// </summary>
        /// <param name="sRuta">Ruta donde guardar el report</param>
		public void GuardarInformeDiseñador(string sRuta)
        { 
            // The layout holds the controls added up to this call, so the report is built before
            // it is saved.
            rpt.SaveLayout (sRuta);
		}
        /// <summary>
        /// establece el color el tipo de papel orientacion etc al report
        /// </summary>
        /// <param name="objDataTableProp"> Data table de las propiedades generales</param>
		private void EstablecerPropGenerales(DataTable objDataTableProp)
        {
            // The orientation and the other text options are compared as exact strings, so any
            // other value leaves the report in portrait.
            if (Convert.ToString(objDataTableProp.Rows[0]["Orientacion"]).Equals("Horizontal")) //si es horizontal
            {	//le seteamos a los del report las propiedades en funcion del objetoRport.xxxx la orientacion del report
				rpt.PageSettings.Duplex = System.Drawing.Printing.Duplex.Horizontal; //forma de imprimir en horizontal
				rpt.PageSettings.Orientation=PageOrientation.Landscape; 
                // In landscape the printable width is taken from the paper height minus the left
                // and right margins, and the header and footer end 1 short of it, as in portrait.
                rpt.PrintWidth = rpt.PageSettings.PaperHeight - rpt.PageSettings.Margins.Left - rpt.PageSettings.Margins.Right;
                fLongitudPagina = rpt.PrintWidth - 1;
            }
            if (!Convert.ToString(objDataTableProp.Rows[0]["ImagenReport"]).Trim().Equals("") &&	File.Exists(Convert.ToString(objDataTableProp.Rows[0]["ImagenReport"]))) //logotipo report
			{//logotipo del report que se le va a asignar le cargamos el fichero entero de imagen
				// Bitmap.FromFile keeps the image file open while the image is in use.
				rpt.Watermark=Bitmap.FromFile(Convert.ToString(objDataTableProp.Rows[0]["ImagenReport"]));
				rpt.WatermarkAlignment=PictureAlignment.Center;
				rpt.WatermarkSizeMode=SizeModes.Stretch;
            }else
                if(!Convert.ToString(objDataTableProp.Rows[0]["ImagenReport"]).Trim().Equals(""))//si es distinta de null
                    MessageBox.Show("No se ha podido cargar la imagen elegida para la pagina, compruebe que esta bien la ruta", "Imagen erronea", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// introduce el logotipo en la cabecera
        /// </summary>
        /// <param name="objDataTableProp">tabla de propiedades</param>
		private void IntroducirLogotipo(DataTable objDataTableProp)
        {
			if (Convert.ToBoolean(objDataTableProp.Rows[0]["MostrarLogotipo"])==true) //si esta marcado logotipo
			{	//creamos el logotipo
				CrearPicture(sSeccionActual,(float)objDataTableProp.Rows[0]["AnchoLogotipo"],(float)objDataTableProp.Rows[0]["AltoLogotipo"],Convert.ToString(objDataTableProp.Rows[0]["Alineacion"]),Convert.ToString(objDataTableProp.Rows[0]["ImagenLogotipo"]));
				// The next row of header text starts just below the logo, for example 0.3 + 1.0 =
				// 1.3 when AltoLogotipo is 1.0. EnmarcarCabecera and CrearCuerpoInformeSinGrupos
				// keep building downward from this coorx.
				coorx=0.3f+(float)objDataTableProp.Rows[0]["AltoLogotipo"]; //reestablecemos el valor para la posicion de la x 
			}
			else
				coorx=0.4f; //si no esta marcado el logotipo el valor de las x lo cierro a 0.4
        }
        /// <summary>
        /// Va ha ser la primera funcion que va llamar a los metodos del report  y la que hace la seccion de la cabecera
        /// </summary>
        /// <param name="objZalvovexWinGrid">grid que queremos aplicar</param>
        /// <param name="objDataTableProp">Tabla de datos del informe que contiene las propiedades</param>
        /// <param name="objArrayListInforme">ArrayList de informacion que introduciremos en la cabecera</param>
		private void CrearCabeceraInforme(ZalvovexWinGrid objZalvovexWinGrid,DataTable objDataTableProp, ArrayList objArrayListInforme)
        {//cremaos la cabecera del informe
			InicializarCabecera(objDataTableProp,objArrayListInforme); //INVOCACION AL METODO DONDE INICIALIZAMOS LA CABECERA
            // InicializarCabecera has already run at this point whatever the setting, so the
            // header sections can grow or shrink even when no header data is shown.
            if (!Convert.ToString(objDataTableProp.Rows[0]["MostrarEnc"]).Equals("No mostrar"))
            {
                IntroducirDatosCabecera(objZalvovexWinGrid, objDataTableProp, objArrayListInforme);  //introducir en la cabecera los datos                        
                EnmarcarCabecera(objDataTableProp); //enmarcar la cabecera                
            }
		}
        /// <summary>
        /// inicializar la cabecera 
        /// </summary>
        /// <param name="objDataTableProp">Tabla de propiedades</param>
        /// <param name="objArrayListInforme">ArrayList donde estan los datos de la cabecera</param>
		private void InicializarCabecera(DataTable objDataTableProp, ArrayList objArrayListInforme)
        {
            rpt.Sections["PageHeader"].CanGrow=true; //no podemos hacer PageHeader.Visible=false
			rpt.Sections["PageHeader"].CanShrink=true;
			// With "No mostrar" neither branch runs, so sSeccionActual stays "" and only the
			// section growth settings are applied.
			if (Convert.ToString(objDataTableProp.Rows[0]["MostrarEnc"]).Equals("Mostrar en todas las paginas"))
			{
				// The section height is the space CalcularEspacio computes plus 2.0. That extra
				// space holds the column headings, which share this section with the header data.
				rpt.Sections["PageHeader"].Height=CalcularEspacio(objDataTableProp,objArrayListInforme)+2.0f;
				sSeccionActual="PageHeader";
			}else
				if (Convert.ToString(objDataTableProp.Rows[0]["MostrarEnc"]).Equals("Mostrar solo en primera pagina"))
				{
					rpt.Sections["ReportHeader"].CanGrow=true;
					rpt.Sections["ReportHeader"].CanShrink=true;
					rpt.Sections["ReportHeader"].Height=CalcularEspacio(objDataTableProp,objArrayListInforme)+1.0f;
					// The column headings are always added to the PageHeader, so it keeps a fixed
					// 2.0 of height even when the header data moves to the ReportHeader.
					rpt.Sections["PageHeader"].Height=2.0f;
					sSeccionActual="ReportHeader";
				}
		}
        /// <summary>
        /// Introducir en la cabecera los datos que necesitamos
        /// </summary>
        /// <param name="objZalvovexWinGrid">grid con el que trabajamos</param>
        /// <param name="objDataTableProp">tabla de propiedades</param>
        /// <param name="objArrayListInforme">ArrayList con los datos de la cabecera</param>
		private void IntroducirDatosCabecera(ZalvovexWinGrid objZalvovexWinGrid,DataTable objDataTableProp, ArrayList objArrayListInforme)
        {
			coory=0.5f;
			float fSize=0.0f;
			int i;

			if (Convert.ToString(objDataTableProp.Rows[0]["Orientacion"]).Equals("Horizontal"))
				fSize=fLongitudPagina;
			else
				fSize=fAnchoPagina-1.0f;

			IntroducirLogotipo(objDataTableProp); //si esta activo introducir logotipo

			CrearLabel(sSeccionActual,objZalvovexWinGrid.Text,coory,coorx,TextAlignment.Center,fSize,Convert.ToString(objDataTableProp.Rows[0]["TipoLetraNomInforme"]),Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["ColorNomInforme"])), Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["FondoNomInforme"]))); //cabecera de informe datagridview

			if (objArrayListInforme.Count>0){
				coorx+=0.22f;
			    // The label width grows with the text at 12 characters per report unit, so a
			    // 24-character company name gets a width of 2.0.
			    CrearLabel(sSeccionActual,Convert.ToString(objArrayListInforme[0]),coory,coorx,TextAlignment.Left,Convert.ToString(objArrayListInforme[0]).Length/12f,Convert.ToString(objDataTableProp.Rows[0]["TipoLetraNomEmpresa"]),Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["ColorNomEmpresa"])), Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["FondoNomEmpresa"])));
				for (i=1;i<objArrayListInforme.Count;i++)
				{
					// Items after the first are laid out three per row. When i is 1, 4, 7 and so
					// on, a new row starts 0.22 lower at the left edge (0.5). The other two items
					// step across by a third of the usable width; with fSize 6 they land at 0.5,
					// 2.5 and 4.5.
					if (i%3==1){
						coorx+=0.22f;
						coory=0.5f;
					}else{
						coory+=fSize/3;
					}
				    CrearLabel(sSeccionActual,Convert.ToString(objArrayListInforme[i]),coory,coorx,TextAlignment.Left,Convert.ToString(objArrayListInforme[i]).Length/12f,Convert.ToString(objDataTableProp.Rows[0]["TipoLetraFiltros"]),Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["ColorFiltros"])), Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["FondoFiltros"])));
				}
			}
        }
        /// <summary>
        /// enmarcar la cabecera 
        /// </summary>
        /// <param name="objDataTableProp">tabla de propiedades de la cabecera</param>
		private void EnmarcarCabecera(DataTable objDataTableProp)
        {
			float fLongitudEnc;
			float fCoorxAux;
			if (Convert.ToString(objDataTableProp.Rows[0]["TipoMarcoEnc"]).Equals("No enmarcar")==false) //si se enmarca
			{
				fLongitudEnc=0;
				if (Convert.ToString(objDataTableProp.Rows[0]["Orientacion"]).Equals("Horizontal"))
					fLongitudEnc=fLongitudPagina;
				else
					fLongitudEnc=fAnchoPagina-1;
				fCoorxAux=0;
				if (Convert.ToBoolean(objDataTableProp.Rows[0]["MostrarLogotipo"])==true)
					fCoorxAux=(float)objDataTableProp.Rows[0]["AltoLogotipo"]+0.25f;
				else
					fCoorxAux=0.363f;

				// The frame runs from just above the first header row down to 0.22 below the last
				// row placed (coorx). It uses the same top offset as the logo-dependent start of
				// the text, so everything in the header sits inside it.
				CrearMarco(sSeccionActual,0.395f,fCoorxAux,new SizeF(fLongitudEnc,coorx-fCoorxAux+0.22f),(float)objDataTableProp.Rows[0]["AnchoMarcoEnc"],Convert.ToString(objDataTableProp.Rows[0]["TipoMarcoEnc"]),Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["ColorMarcoEnc"])));
			}
        }
        /// <summary>
        /// Calcular el espacio de la cabecera para poder establecer el height de esta
        /// </summary>
        /// <param name="objDataTableProp">Propiedades de la cabecera</param>
        /// <param name="objArrayListInforme">los valores de la cabecera</param>
        /// <returns>float con la longitud de la cabecera</returns>
		private float CalcularEspacio(DataTable objDataTableProp, ArrayList objArrayListInforme)
        {
			//calcular los valores del array list en las posiciones que va a ir colocada la informacion
			int ifilas=objArrayListInforme.Count/3; //calcular el numero de filas que tendra la cabecera de datos de informe
			// Count%3 is the number of items in an incomplete last row. For 7 items ifilas is 2
			// and icolumnas is 1, so the height is 2*0.2 + 0.2 + 0.3 = 0.9 plus the logo height.
			int icolumnas=objArrayListInforme.Count%3; //datos de informe que se mostraran en la ultima fila
			float fAltoLogotipo=(float)objDataTableProp.Rows[0]["AltoLogotipo"]; //el alto del logotipo
			// A full last row needs no extra 0.2. For 6 items the height is 2*0.2 + 0.3 = 0.7 plus
			// the logo height.
			if (icolumnas==0)
				return (float)(ifilas*0.2+0.3)+fAltoLogotipo; //sumar el logotipo a 0.2 que es la medida en la que inserta cada dato
			else
				return (float)(ifilas*0.2+0.2+0.3)+fAltoLogotipo; //sumar el logotipo a 0.4 que es la medida en la que inserta los datos
        }        
        #region METODOS DETALLE
        /// <summary>
        /// crear el cuerpo del informe sin grupos en el cual recogemos los datos y generamos el cuerpo del 
        /// grid en la medida de nuestras fuerzas
        /// </summary>
        /// <param name="objZalvovexWinGrid">grid al que aplicamos el report </param>
        /// <param name="objDataTableProp">propiedades de la seccion cuerpo del informe</param>
        private void CrearCuerpoInformeSinGrupos(ZalvovexWinGrid objZalvovexWinGrid,DataTable objDataTableProp)
        {//cuerpo para informes sin grupos
			float fLongitudCampo;
			if (Convert.ToBoolean(objDataTableProp.Rows[0]["MostrarCuerpo"])==true)
			{ //necesitamos ver en que seccion estamos para posicionarnos
				fLongitudCampo=0;
				// When the header goes only in the ReportHeader, the PageHeader holds nothing but
				// the column headings, so they start near its top. When the header repeats in the
				// PageHeader, the headings go 0.45 below the last header row.
				if (sSeccionActual.Equals("ReportHeader"))
					coorx=0.2f;
				else
					if (sSeccionActual.Equals("PageHeader"))
						coorx+=0.45f;

				coory=0.4f; //asignamos al coory al principio 0.4 porque no hay mas labels en pageheader
				// These are the left edges of the table: a vertical line 0.21 high in the heading
				// row and one 0.27 high in the detail row. The detail line is the same height as
				// the detail textboxes.
				CrearLinea("PageHeader",coory-0.005f,coorx,0.5f,0.0f,0.210f,Color.Black,"Fijo");
				CrearLinea("Detail",coory-0.005f,0.0f,0.5f,0.0f,0.27f,Color.Black,"Fijo");

				foreach(DataColumn objDataColumn in objDataSet.Tables["Informe"].Columns)
				{//recoger de las columnas y calcular la anchura de cada columna para luego asignar el valor y crear el textbox 
                    //y label con el cual iremos generando el objeto report
					fLongitudCampo=objZalvovexWinGrid.DisplayLayout.Bands["Informe"].Columns[objDataColumn.ColumnName].Width/100f;
					CrearLabel("PageHeader",objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[objDataColumn.ColumnName].Header.Caption,coory,coorx,TextAlignment.Center,fLongitudCampo,Convert.ToString(objDataTableProp.Rows[0]["TipoLetraColumnas"]),Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["ColorColumnas"])), Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["FondoColumnas"])));
					CrearTextBox("Detail",objDataColumn.ColumnName,coory,0.0f,new SizeF(fLongitudCampo,0.271f),false,objDataColumn.DataType,Convert.ToString(objDataTableProp.Rows[0]["TipoLetraDatos"]),Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["ColorDatos"])), Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["FondoDatos"])),SummaryType.None);
					// coory adds up the column widths. After the loop it equals 0.4 plus the total
					// table width, and the closing lines below use coory - 0.4 as that width.
					coory+=fLongitudCampo; //calculamos la opsicion de la y
			        if (Convert.ToBoolean(objDataTableProp.Rows[0]["LineasDivisionV"])==true)
					{	//si hay lineas de division en verticales 
						CrearLinea("PageHeader",coory,coorx,0.5f,0.0f,0.210f,Color.Black,"Fijo");
						CrearLinea("Detail",coory,0.0f,0.5f,0.0f,0.27f,Color.Black,"Fijo");
					}
				}
				if (Convert.ToBoolean(objDataTableProp.Rows[0]["LineasDivisionH"])==true) //lineas divisorias horizontales
					CrearLinea("Detail",0.4f,0.27f,0.8f,coory-0.4f,0.0f,Color.Black,"Fijo");

                //crear lineas y cerrarlo
				if (Convert.ToBoolean(objDataTableProp.Rows[0]["LineasDivisionV"])==false)
				{
					CrearLinea("PageHeader",coory-0.005f,coorx,0.5f,0.0f,0.210f,Color.Black,"Fijo");
					CrearLinea("Detail",coory-0.005f,0.0f,0.5f,0.0f,0.27f,Color.Black,"Fijo");
				}
				
				// These are the top and bottom lines of the heading row, at coorx and 0.2 below
				// it, across the full table width.
				CrearLinea("PageHeader",0.4f,coorx,0.8f,coory-0.4f,0.0f,Color.Black,"Fijo");
				CrearLinea("PageHeader",0.4f,coorx+0.2f,0.8f,coory-0.4f,0.0f,Color.Black,"Fijo");				
			}
        }
        /// <summary>
        /// crear el cuerpo del informe con grupos
        /// </summary>
        /// <param name="objZalvovexWinGrid">grid al que aplicamos el report </param>
        /// <param name="objDataTableProp">propiedades de la seccion cuerpo del informe</param>
        private void CrearCuerpoInformeConGrupos(ZalvovexWinGrid objZalvovexWinGrid,DataTable objDataTableProp)
        {
        }
        /// <summary>
        /// Metodo que genera el pie de pagina de nuestro informe en funcion de la informacion 
        /// marcada anteriormente en el panel de diseño organizado todo por sus propios Panel
        /// </summary>
        /// <param name="objDataTableProp">propiedades para el pie de pagina</param>
        private void CrearPiePagina(DataTable objDataTableProp)
        {
			float fLongitud=0;
			SizeF objSizeTextBox;
			if (Convert.ToBoolean(objDataTableProp.Rows[0]["MostrarPie"])==true)
			{
				sSeccionActual="PageFooter";
				fLongitud=0;
				if (Convert.ToString(objDataTableProp.Rows[0]["Orientacion"]).Equals("Horizontal"))
					fLongitud=fLongitudPagina;
				else
					fLongitud=fAnchoPagina-1;
				if (Convert.ToBoolean(objDataTableProp.Rows[0]["MostrarLineaSep"])==true)
				{
					CrearLinea(sSeccionActual,0.4f,0.1f,(float)objDataTableProp.Rows[0]["AnchoLineaSep"],fLongitud,0.0f,Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["ColorLineaSep"])),Convert.ToString(objDataTableProp.Rows[0]["TipoLineaSep"])); //linea
				}
				if (Convert.ToBoolean(objDataTableProp.Rows[0]["MostrarFecha"])==true)
				{	
					// The date is always written as dd/MM/yyyy, whatever the machine's culture.
					CrearLabel(sSeccionActual,"Fecha: "+DateTime.Now.Date.ToString("dd/MM/yyyy"),0.5f,0.15f,TextAlignment.Left,Convert.ToString("Fecha: "+DateTime.Now.Date.ToString("dd/MM/yyyy")).Length/12f,Convert.ToString(objDataTableProp.Rows[0]["TipoLetraFecha"]),Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["ColorFecha"])), Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["FondoFecha"])));
				}
				if (Convert.ToBoolean(objDataTableProp.Rows[0]["MostrarHora"])==true)
				{
					// With InvariantInfo, "T" gives a 24-hour HH:mm:ss time, independent of the
					// machine's culture.
					CrearLabel(sSeccionActual,"Hora: "+DateTime.Now.ToString("T", System.Globalization.DateTimeFormatInfo.InvariantInfo),2.5f,0.15f,TextAlignment.Left,Convert.ToString("Hora: "+DateTime.Now.ToString("T", System.Globalization.DateTimeFormatInfo.InvariantInfo)).Length/12f,Convert.ToString(objDataTableProp.Rows[0]["TipoLetraHora"]),Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["ColorHora"])), Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["FondoHora"])));
				}
				if (Convert.ToBoolean(objDataTableProp.Rows[0]["MostrarNumPag"])==true)
				{
					objSizeTextBox=new SizeF(0.3f,0.21f);
                    // This label and the textbox after it are shown side by side as "n / total".
                    // The textbox uses SummaryType.PageCount to print the total.
                    CrearLabel(sSeccionActual,Convert.ToString(rpt.PageNumber) + " /",fLongitud-0.3f,0.15f,TextAlignment.Right,0.3f,Convert.ToString(objDataTableProp.Rows[0]["TipoLetraNumPag"]),Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["ColorNumPag"])), Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["FondoNumPag"])));
                    DataDynamics.ActiveReports.Label objLabelNumPag=objLabel;
                    rpt.Sections[sSeccionActual].Format+=delegate(object sender,EventArgs e){ objLabelNumPag.Text=Convert.ToString(rpt.PageNumber) + " /"; };
					// The total is placed right after the label, which ends at fLongitud.
					CrearTextBox(sSeccionActual,"",fLongitud,0.15f,objSizeTextBox,true,Type.GetType("System.String"),Convert.ToString(objDataTableProp.Rows[0]["TipoLetraNumPag"]),Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["ColorNumPag"])), Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["FondoNumPag"])),SummaryType.PageCount);
				}
			}
        }
        /// <summary>
        /// metodo que genera el cierre del informe.
        /// </summary>
        /// <param name="objZalvovexWinGrid">tabla que contiene los datos</param>
        /// <param name="objDataTableProp">table de las propiedades que defines</param>
		private void CrearCierreInforme(ZalvovexWinGrid objZalvovexWinGrid,DataTable objDataTableProp)
        {
			InicializarCierre();
			if (Convert.ToBoolean(objDataTableProp.Rows[0]["MostrarCuerpo"])==true)
				CrearLinea("ReportFooter",0.4f,0.0f,0.8f,coory-0.4f,0.0f,Color.Black,"Fijo");

            if (Convert.ToBoolean(objDataTableProp.Rows[0]["MostrarCierre"])==true)
            {
                // Each summary row takes two steps of 0.21 (one for its label, one for its
                // values), plus 0.2 of margin; 3 rows give 3*0.42 + 0.2 = 1.46.
                rpt.Sections["ReportFooter"].Height = (float)(objDataSet.Tables["Sumarios"].Rows.Count * 0.42 + 0.2);                
                IntroducirCamposCierre(objZalvovexWinGrid, objDataTableProp);
            }
        }
        /// <summary>
        /// introducir los campos en el cierre y las orpopiedades de este mismo
        /// </summary>
        /// <param name="objZalvovexWinGrid">grid que contiene los datos</param>
        /// <param name="objDataTableProp">datos de configuracion del report</param>
		private void IntroducirCamposCierre(ZalvovexWinGrid objZalvovexWinGrid,DataTable objDataTableProp)
        {
			float fLongitud;
			if (objDataSet.Tables["Sumarios"].Rows.Count>0){
				coorx=0.15f;
				fLongitud=0;
				foreach(DataRow objDataRow in objDataSet.Tables["Sumarios"].Rows)
				{
					// Each summary row restarts at 0.4 across so that its values fall under the
					// matching columns of the body.
					coory=0.4f;
					CrearLabel("ReportFooter",objDataRow["TipoSumario"].ToString(),0.4f,coorx,TextAlignment.Left,objDataRow["TipoSumario"].ToString().Length/10f,Convert.ToString(objDataTableProp.Rows[0]["TipoLetraCierre"]),Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["ColorLetrasCierre"])), Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["FondoLetrasCierre"])));
					coorx+=0.21f;
					foreach(DataColumn objDataSetColumn in objDataSet.Tables["Sumarios"].Columns)
					{
						// TipoSumario holds the row's label, which is shown separately, so it
						// takes no column slot.
						if (!objDataSetColumn.Caption.Equals("TipoSumario"))
						{
							fLongitud=objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[objDataSetColumn.ColumnName].Width/100f;
							// Empty values get no textbox, but coory still advances by the column
							// width so the later values stay under their columns.
							if (!objDataRow[objDataSetColumn].ToString().Equals(""))
							{
								CrearTextBox("ReportFooter","",coory,coorx,new SizeF(fLongitud,0.2f),true,objDataSetColumn.DataType,Convert.ToString(objDataTableProp.Rows[0]["TipoLetraCierre"]),Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["ColorLetrasCierre"])), Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["FondoLetrasCierre"])),SummaryType.None);
                                // objTextBox is the textbox CrearTextBox has just created. The
                                // value is fixed text because the DataField is empty.
                                objTextBox.Text = objDataRow[objDataSetColumn].ToString();
							}
							// The grid width of the summary column decides the step, so summary
							// columns are looked up in band 0 of the grid by name.
							coory+=fLongitud;						
						}
					}
					coorx+=0.21f;
				}
				if (Convert.ToString(objDataTableProp.Rows[0]["TipoMarcoCierre"]).Equals("No enmarcar")==false)
					CrearMarco("ReportFooter",0.395f,0.065f,new SizeF(coory-0.4f,coorx),(float)objDataTableProp.Rows[0]["AnchoMarcoCierre"],Convert.ToString(objDataTableProp.Rows[0]["TipoMarcoCierre"]),Color.FromArgb(Convert.ToInt32(objDataTableProp.Rows[0]["ColorMarcoCierre"])));
			}
        }
        /// <summary>
        /// Establecer las propiedades iniciales para el cierre
        /// </summary>
		private void InicializarCierre()
		{
			rpt.Sections["ReportFooter"].Height=0.5f;
			rpt.Sections["ReportFooter"].CanGrow=true;
			rpt.Sections["ReportFooter"].CanShrink=true;
        }
        /// <summary>
        /// metodo que crea el Shape que utilizan las secciones de la cabecera y el pie 
        /// </summary>
        /// <param name="sSeccion">nombre de la seccion</param>
        /// <param name="fCoory">posicion en la x de la seccion</param>
        /// <param name="fCoorx">posicion en la y de la seccion</param>
        /// <param name="objSizeF">la longitud de lo que contiene la seccion</param>
        /// <param name="fAncho">anchura de la seccion</param>
        /// <param name="sTipo">tipo de marco que estamos constriyendo</param>
        /// <param name="sColor">sColor de la seccion</param>
        private void CrearMarco(string sSeccion,float fCoory, float fCoorx, SizeF objSizeF,float fAncho,string sTipo,Color sColor)
        {
	        Shape objShape=new Shape();
	        // fCoory is the horizontal position and fCoorx the vertical one; objSizeF is width
	        // then height.
	        objShape.Location=new PointF(fCoory,fCoorx);
	        objShape.LineWeight=fAncho;
	        objShape.LineColor=sColor;
	        objShape.Size=objSizeF;
            // Any other frame type keeps the Shape's default style.
            if (sTipo.Equals("Rectangular"))
                objShape.Style = ShapeType.Rectangle;
            else
                if (sTipo.Equals("Ovalado"))
                    objShape.Style = ShapeType.Ellipse;
	        rpt.Sections[sSeccion].Controls.Add(objShape);
        }
        /// <summary>
        /// Metodo que crea los Line que estructuramos en secciones(cabecera y pie)
        /// </summary>
        /// <param name="sSeccion">seccion en la que queremos introducir el Line</param>
        /// <param name="fCoory">posicion en la y de la seccion</param>
        /// <param name="fCoorx">posicion en la x de la seccion</param>
        /// <param name="fAncho">anchura de los line</param>
        /// <param name="fSizex">tamaño en ancho</param>
        /// <param name="fSizey">tamaño en alto</param>
        /// <param name="sColor">sColor para los line</param>
        /// <param name="sTipo">tipo de line si quieres composicionarlos </param>
		private void CrearLinea(string sSeccion,float fCoory,float fCoorx,float fAncho,float fSizex,float fSizey,Color sColor,string sTipo)
        {
			objLine=new DataDynamics.ActiveReports.Line();
	        objLine.LineWeight=fAncho;
	        // Same order as in CrearLabel: fCoory is the horizontal start and fCoorx the vertical
	        // one. A line with fSizex 0 is vertical and one with fSizey 0 is horizontal.
	        objLine.Location=new PointF(fCoory, fCoorx);	
			// Unknown line types keep the Line's default style.
			if (sTipo.Equals("Fijo"))
				objLine.LineStyle=DataDynamics.ActiveReports.LineStyle.Solid;
			else
				if (sTipo.Equals("Particionada1"))
					objLine.LineStyle=DataDynamics.ActiveReports.LineStyle.Dash;
				else
					if (sTipo.Equals("Particionada2"))
						objLine.LineStyle=DataDynamics.ActiveReports.LineStyle.Dot;
					else
						if (sTipo.Equals("Mixto1"))
						    objLine.LineStyle=DataDynamics.ActiveReports.LineStyle.DashDot;
						else
							if (sTipo.Equals("Mixto2"))
						        objLine.LineStyle=DataDynamics.ActiveReports.LineStyle.DashDotDot;
	        objLine.LineColor=sColor;	        
            objLine.Size=new SizeF(fSizex, fSizey);
            rpt.Sections[sSeccion].Controls.Add(objLine); //añadimos la propiedad a la seccion el line	
        }
        /// <summary>
        /// primer metodo instanciado que crea el label, a la hora de darle el formato
        /// a la cabecera el creado especificamente para la seccion cabecera
        /// </summary>
        /// <param name="sSeccion">seccion</param>
        /// <param name="sTexto">dato a introducir</param>
        /// <param name="fCoory">posicion y</param>
        /// <param name="fCoorx">posicion x</param>
        /// <param name="alineacion">alinear el label</param>
        /// <param name="fSizex">longitud del label</param>
        /// <param name="sEstilo">tipo de estilo</param>
        /// <param name="sColorLetra">sColor de la letra</param>
        /// <param name="sColorFondo">sColor del fondo</param>
		private void CrearLabel(string sSeccion,string sTexto,float fCoory,float fCoorx,TextAlignment alineacion,float fSizex,string sEstilo,Color sColorLetra,Color sColorFondo)
        {
			objLabel=new DataDynamics.ActiveReports.Label();
			objLabel.Text=sTexto;
			// The first PointF argument is the horizontal position, so fCoory is the offset across
			// the page and fCoorx the offset down it. Every caller in this class passes its values
			// in that order.
			objLabel.Location=new PointF(fCoory,fCoorx);
	        objLabel.Size=new SizeF(fSizex, 0.21f);
	        objLabel.Style=sEstilo;
			objLabel.Alignment=alineacion;
            //para poner los colores del report por si queremos ponerlo en funcion del tipo de la aplicacion
            objLabel.ForeColor = sColorLetra; //el color de la letra
            if (sColorFondo.ToArgb()!=0xFFFFFF) //si esta en blanco no lo asignamos 
                objLabel.BackColor = sColorFondo; //el color del background
	        rpt.Sections[sSeccion].Controls.Add(objLabel);
        }
        /// <summary>
        /// metodo utilizado para poder crear los datos del report, asignar colores, alinear etc...
        /// </summary>
        /// <param name="sSeccion">seccionspropiedades de los objetos</param>
        /// <param name="sDataField">titulo de data field que contendra la columna del grid</param>
        /// <param name="fCoory">posicion y de las columnas</param>
        /// <param name="fCoorx">posicion x de las columnas</param>
        /// <param name="objSizeF">si queremos utilizar caracteristicas de tamaño</param>
        /// <param name="bMultiline">datos en multilinea si/no</param>
        /// <param name="objType">tipo de dato de la columna</param>
        /// <param name="sEstilo">estilo de la letra</param>
        /// <param name="sColorLetra">sColor de letra</param>
        /// <param name="sColorFondo">sColor de fondo</param>
        /// <param name="objSummaryType">poner datos de tipo sumario</param>
		private void CrearTextBox(string sSeccion,string sDataField,float fCoory, float fCoorx,SizeF objSizeF,Boolean bMultiline, Type objType,string sEstilo,Color sColorLetra, Color sColorFondo,SummaryType objSummaryType)
        {
			objTextBox=new DataDynamics.ActiveReports.TextBox();
            objTextBox.DataField=sDataField; //con la propiedad marcada el data field le indicas cual es la columna a mostrar
	        // fCoory is the horizontal offset and fCoorx the vertical one, so consecutive columns
	        // placed by adding widths to fCoory sit side by side.
	        objTextBox.Location=new PointF(fCoory,fCoorx);
	        objTextBox.Size=objSizeF;
	        objTextBox.Style=sEstilo;
            objTextBox.MultiLine = bMultiline;
	        // Text columns are aligned left and every other data type right, so numbers and dates
	        // line up on their right edge.
	        if (objType.Equals(System.Type.GetType("System.String"))) //si queremos poner el tipo de datos
		        objTextBox.Alignment=TextAlignment.Left;
	        else
		        objTextBox.Alignment=TextAlignment.Right;
            //para poner los colores del report por si queremos ponerlo en funcion del tipo de la aplicacion
            objTextBox.ForeColor = sColorLetra; //el color de la letra
            if (sColorFondo.ToArgb()!=0xFFFFFF) //si esta en blanco no lo asignamos 
                objTextBox.BackColor = sColorFondo; //el color del background
            // SummaryType.None shows the field value as it is; the page footer passes PageCount to
            // show the total number of pages.
            objTextBox.SummaryType = objSummaryType; //tipo de sumario del componente
	        rpt.Sections[sSeccion].Controls.Add(objTextBox); //añadimos el textbox a la seccion
        }
        /// <summary>
        /// crear el picture para añadir en la seccion indicada el logotipo
        /// </summary>
        /// <param name="sSeccion">seccion en la que le queremos añadir</param>
        /// <param name="fAncho">anchura del picture</param>
        /// <param name="fAlto">altura del picture</param>
        /// <param name="sAlineacion">alineacion</param>
        /// <param name="sImage">imagen en si</param>
		private void CrearPicture(string sSeccion,float fAncho,float fAlto,string sAlineacion,string sImage)
        {
			DataDynamics.ActiveReports.Picture objPicture=new DataDynamics.ActiveReports.Picture();
			float fLongitud=0;
			fLongitud=rpt.PrintWidth;
			// The logo is never wider than the printable width. For example, a width of 9 on a 7.5
			// page is reduced to 7.5.
			if (fAncho>fLongitud)
				fAncho=fLongitud;
			if (sAlineacion.Equals("Izquierda"))
				objPicture.Location=new PointF(0.4f,0.2f);
			else
				if (sAlineacion.Equals("Centro"))
					objPicture.Location=new PointF((fLongitud-fAncho)/1.9f,0.2f);
				else
					if (sAlineacion.Equals("Derecha"))
					{
						objPicture.Location=new PointF(fLongitud-fAncho,0.2f);
					}
			objPicture.Size=new SizeF(fAncho,fAlto);
			if (!sImage.Trim().Equals("") && File.Exists(sImage))
				objPicture.Image=Bitmap.FromFile(sImage);
            else//si es distinta de null
                if (!sImage.Trim().Equals(""))
                    MessageBox.Show("No se ha podido cargar la imagen elegida para el logotipo, compruebe que esta bien la ruta", "Imagen erronea", MessageBoxButtons.OK, MessageBoxIcon.Error);
	        rpt.Sections[sSeccion].Controls.Add(objPicture);
        }
        #endregion
        #endregion                
    }//end class ClassFuncionesReport
}
