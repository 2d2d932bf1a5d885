/*
 * Lets the user mark, number and print promissory notes and optional cover letters from RTF
 * templates, on two tabs: one for a list of pending notes passed in by the caller, one for notes
 * already stored and reloaded by series and number range. Each tab's state lives in its ListView:
 * the IMPRIMIR subitem holds SI/NO as the mark, SERIE and NUMEROPAGARE hold the numbering, and the
 * Tag holds either the caller's DataSet or the string[] from the reprint query. On both tabs the
 * flow is mark rows, number the marked rows consecutively, then print. Printing writes the note
 * number to the DocCp record through coreFactory and generates one document per marked row;
 * letters follow in a second pass after a paper-change prompt. Printed rows are removed from the
 * list after the last pass, and the one-argument constructor disables the first tab so only
 * reprinting is reachable.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.LogicaNegocio;
using ORATHOR.Comunicacion;
using BrariTor.GeneracionDeDocumentos;

namespace Orathor.ModuloCartera.ModuloCarteraPagos.Procesos.Pagares.GeneracionEimpresionPagares {

	public partial class PagaresConPlantillasForm : System.Windows.Forms.Form {

		/// <summary>
		/// Subitem indexes into the rows of both list views; index 0 is the item text, the provider
		/// code. The text at IMPRIMIR is the mark state, and every handler compares it against
		/// SI_IMPRIMO.
		/// </summary>
		private const int NOMPROV = 1;
		private const int FECHAVTO = 2;
		private const int IMPORTE = 3;
		private const int SERIE = 4;
		private const int NUMEROPAGARE = 5;
		private const int IMPRIMIR = 6;
		private const int EMPRESA = 7;
		private const int FACTURA = 8;
		private const int FECHAFACTURA = 9;
		private const int NUMERORECIBO = 10;

		/// <summary>
		/// Positions inside each object[] of the pagares list. loadGrid reads 0, 1, 3, 4, 5 and 6
		/// by number and COL_DATASET for the object it stores in the row's Tag, which printCheques
		/// and printCartas later cast to DataSet.
		/// </summary>
		private const int COL_PROVEEDOR = 0;
		private const int COL_NUMERORECIBO = 1;
		private const int COL_CODIGODOMICILIACION = 2;
		private const int COL_FECHAVENCIMIENTO = 3;
		private const int COL_IMPORTE = 4;
		private const int COL_NUMEROFACTURA = 5;
		private const int COL_FECHAFACTURA = 6;
		private const int COL_CUENTAORIGEN = 7;
		private const int COL_CODIGOOBRA = 8;
		private const int COL_NOMBREENTIDAD = 9;
		private const int COL_DIRECCIONENTIDAD = 10;
		private const int COL_CODIGOPOSTALENTIDAD = 11;
		private const int COL_CPALFAENTIDAD = 12;
		private const int COL_ENTIDAD = 13;
		private const int COL_OFICINA = 14;
		private const int COL_DCCUENTABANCARIA = 15;
		private const int COL_NUMEROCUENTA = 16;
		private const int COL_SERIE = 17;
		private const int COL_NUMEROPAGARE = 18;
		private const int COL_DCNUMEROPAGARE = 19;
		private const int COL_CODIGOIDENTIFICACION = 20;
		private const int COL_DCCODIGOIDENTIFICACION = 21;
		private const int COL_IBAN = 22;
		private const int COL_ANONIMO = 23;
		private const int COL_DATASET = 24;

		/// <summary>
		/// A row counts as marked only when its IMPRIMIR text equals SI_IMPRIMO exactly.
		/// </summary>
		private const string SI_IMPRIMO = "SI";
		private const string NO_IMPRIMO = "NO";

		/// <summary>
		/// Every database read and update in this form goes through this object, so it must exist
		/// before any lookup.
		/// </summary>
		private VelvoRia.Core.ICore coreFactory;

		/// <summary>
		/// domiciliacion and empresa feed the DocCp records, the reprint query and the generated
		/// header on both tabs; pagares is set only by the four-argument constructor and read only
		/// by loadGrid.
		/// </summary>
		DateTime emision;
		string domiciliacion;
		ArrayList pagares;
		string empresa;

		/// <summary>
		/// Opens on the printing tab with one row per entry of pagares, all unmarked, so the
		/// counter and total start at zero.
		/// </summary>
		public PagaresConPlantillasForm(DateTime emision, string domiciliacion, ArrayList pagares, string empresa) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			objZalvovexButtonBuscarPagare.Image = IxraRex.Imagenes.GetImagenBuscar();
			plantillaPagareButton.Image = IxraRex.Imagenes.GetImagenBuscar();
			plantillaCartaButton.Image = IxraRex.Imagenes.GetImagenBuscar();

			this.emision = emision;
			this.domiciliacion = domiciliacion;
			this.pagares = pagares;
			this.empresa = empresa;
			emisionDateTimePicker.Value = emision;
			cantDocsTextBox.Text = "0";
			objZalvovexCurrencyEditorImporte.Value = 0m;

			// Must come before refreshDomiciliacion and loadGrid, which both read through it.
			coreFactory = CoreFactory.createCore();
			refreshDomiciliacion(domiciliacion);
			hideColumnsGrids();
			loadGrid();

			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
		}

		/// <summary>
		/// Reprint-only entry: no list is loaded, the emission date is today and the company comes
		/// from BrariTor.DatosUserGeneral.Empresa.
		/// </summary>
		public PagaresConPlantillasForm(string domiciliacion) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			objZalvovexButtonBuscarPagare.Image = IxraRex.Imagenes.GetImagenBuscar();
			plantillaPagareButton.Image = IxraRex.Imagenes.GetImagenBuscar();
			plantillaCartaButton.Image = IxraRex.Imagenes.GetImagenBuscar();
			
			emision = DateTime.Today;
			this.domiciliacion = domiciliacion;
			empresa = BrariTor.DatosUserGeneral.Empresa;
			emisionDateTimePicker.Value = emision;
			cantDocsTextBox.Text = "0";
			objZalvovexCurrencyEditorImporte.Value = 0m;
			
			coreFactory = CoreFactory.createCore();
			refreshDomiciliacion(domiciliacion);

			hideColumnsGrids();
			// The printing tab is disabled and hidden and the reprint page selected, so only the
			// second tab's handlers can run; loadGrid is not called and pagares stays null.
			this.ultraTabPageControl1.Enabled = false;
			this.ultraTabPageControl1.Hide();
			this.ultraTabPageControl2.Select();

			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
		}

		/// <summary>
		/// Shows the code and, when readDomiciliacion returns null, a fixed error text in place of
		/// the description. Any exception is shown in a FormException dialog and not rethrown, so
		/// the calling constructor still finishes.
		/// </summary>
		private void refreshDomiciliacion(string domiciliacion) {			
			try {
				domiciliacionTextBox.Text = domiciliacion;
				VelvoRia.Core.Comunes.Domiciliacion dom = coreFactory.readDomiciliacion(domiciliacion);
				if(dom != null) {
					descDomiciliacionTextBox.Text = dom.Denominacion;
				}
				else {
					descDomiciliacionTextBox.Text = "ERROR !!!!!!!!!!";
				}
			}
			catch(Exception ex) { 
				 using(Zalvovex.WinForms.Util.FormException formExcp = new Zalvovex.WinForms.Util.FormException(ex)) {
                    formExcp.ShowDialog();
                }
			}
		}

		/// <summary>
		/// Zero width hides the company, invoice, invoice date and receipt columns in both lists;
		/// the subitems still exist, and printPagares reads them.
		/// </summary>
		private void hideColumnsGrids() {
			impresionListView.Columns[EMPRESA].Width = 0;
			impresionListView.Columns[FACTURA].Width = 0;
			impresionListView.Columns[FECHAFACTURA].Width = 0;
			impresionListView.Columns[NUMERORECIBO].Width = 0;
			objListViewReImp.Columns[EMPRESA].Width = 0;
			objListViewReImp.Columns[FACTURA].Width = 0;
			objListViewReImp.Columns[FECHAFACTURA].Width = 0;
			objListViewReImp.Columns[NUMERORECIBO].Width = 0;
		}

		/// <summary>
		/// Opens the selector with TipoPlantilla.PAGARE_LIBRE. On OK the code and description go
		/// into read-only boxes; Cancel leaves the previous choice. dataOk later checks only that
		/// the code box is not empty.
		/// </summary>
		private void plantillaPagareButton_Click(object sender, System.EventArgs e) {
			ORATHOR.ModuloComunes.Configuraciones.FormSeleccionPlantilla dlg = new ORATHOR.ModuloComunes.Configuraciones.FormSeleccionPlantilla(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PAGARE_LIBRE, "");
			dlg.ShowDialog();
			if(dlg.DialogResult == DialogResult.OK) {
				plantillaPagareTextBox.Text = dlg.getCodigo().ToString();
				descPlantillaPagareTextBox.Text = dlg.getDescripcion();
			}			
		}

		/// <summary>
		/// Same selector for the letter template. Its code is parsed as an int by printCartas and
		/// reprintCartas.
		/// </summary>
		private void plantillaCartaButton_Click(object sender, System.EventArgs e) {
			ORATHOR.ModuloComunes.Configuraciones.FormSeleccionPlantilla dlg = new ORATHOR.ModuloComunes.Configuraciones.FormSeleccionPlantilla(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PAGARE_LIBRE, "");
			dlg.ShowDialog();
			if(dlg.DialogResult == DialogResult.OK) {
				plantillaCartaTextBox.Text = dlg.getCodigo().ToString();
				descPlantillaCartaTextBox.Text = dlg.getDescripcion();
			}			
		}

		/// <summary>
		/// Marks every row and clears its series and number, so rows must be numbered again before
		/// printing. Count and total are rebuilt from scratch rather than adjusted, e.g. rows of
		/// 100, 50 and 25.5 give 3 and 175.5.
		/// </summary>
		private void marcarTodosButton_Click(object sender, System.EventArgs e) {
			int cant = 0;
			decimal total	 = 0;

			for (int i = 0; i < impresionListView.Items.Count; i++) {
				impresionListView.Items[i].SubItems[IMPRIMIR].Text	= SI_IMPRIMO;
				impresionListView.Items[i].SubItems[SERIE].Text			= "";
				impresionListView.Items[i].SubItems[NUMEROPAGARE].Text	= "";
				impresionListView.Items[i].BackColor					= Color.GreenYellow;
				cant++;
				// IMPORTE text is parsed with the current culture; an amount that doesn't parse
				// throws out of the handler.
				total	+=	decimal.Parse(impresionListView.Items[i].SubItems[IMPORTE].Text);
			}
			cantDocsTextBox.Text =	cant.ToString();
			objZalvovexCurrencyEditorImporte.Value = total;
		}

		/// <summary>
		/// Unmarks all rows, clears their numbering and resets both totals to zero.
		/// </summary>
		private void desmarcarTodosButton_Click(object sender, System.EventArgs e) {
			for (int i = 0; i < impresionListView.Items.Count; i++) {
				impresionListView.Items[i].SubItems[IMPRIMIR].Text = NO_IMPRIMO;
				impresionListView.Items[i].SubItems[SERIE].Text = "";
				impresionListView.Items[i].SubItems[NUMEROPAGARE].Text = "";
				impresionListView.Items[i].BackColor = Color.White;
			}
			cantDocsTextBox.Text = "0";
			objZalvovexCurrencyEditorImporte.Value = 0m;
		}

		/// <summary>
		/// Gives consecutive numbers to marked rows in list order, starting at the typed value;
		/// unmarked rows are skipped without using a number. Example: start 100 with rows 0 and 2
		/// marked gives 100 and 101.
		/// </summary>
		private void numerarMarcadosButton_Click(object sender, System.EventArgs e) {
			
			// The series is upper-cased, trimmed and written back, so the box shows exactly what
			// gets stamped. An empty series is accepted.
			serieTextBox.Text = serieTextBox.Text.ToUpper().Trim();
			string serie = serieTextBox.Text;

			int numero = 0;
			// A non-integer start sets an error marker and leaves every row unchanged; a valid one
			// clears the marker.
			if(!int.TryParse(numeroInicialTextBox.Text,out numero)){
				errorProvider.SetError(numeroInicialTextBox,"Numero Inicial invalido !!");
				return;}
			
			errorProvider.SetError(numeroInicialTextBox,"");
			

			for (int i = 0; i < impresionListView.Items.Count; i++) {
				if ((impresionListView.Items[i].SubItems[IMPRIMIR].Text.Equals(SI_IMPRIMO))) {					
					impresionListView.Items[i].SubItems[SERIE].Text			= serie;
					impresionListView.Items[i].SubItems[NUMEROPAGARE].Text	= numero.ToString();
					numero++;
				}
			}			
		}

		//##########################################################################################
		//##########################################################################################
		//##########################################################################################
		//IMPRIMIR
		private void imprimirButton_Click(object sender, System.EventArgs e) {
			// Order: both templates are validated, every marked row must have a number, then notes
			// print, and letters follow only when the box is checked. Any exception from these
			// steps ends in the FormException dialog, and DocCp records already updated stay
			// updated.
			try {
				if (this.dataOk()) {

					// gridImprimirOk looks only at the number, so a marked row with an empty
					// series still passes.
					if (!this.gridImprimirOk()) {
						ZalvovexMessageBox.Show("Hay items marcados para imprimir sin numerar !");
						return;
					}
							
					printPagares();

					if(cartasAlFinalCheckBox.Checked) {
						printCartas();
					}
				}
			}
			catch(Exception ex) {
				using(Zalvovex.WinForms.Util.FormException formExcp = new Zalvovex.WinForms.Util.FormException(ex)) {
                    formExcp.ShowDialog();
                }
			}
		}

		/// <summary>
		/// Shared by both tabs. The note template is always required; the letter template only when
		/// cartasAlFinalCheckBox is checked. Each check that passes clears its error marker, so
		/// stale markers disappear.
		/// </summary>
		private bool dataOk() {
			if(plantillaPagareTextBox.Text.Equals("")) {
				errorProvider.SetError(plantillaPagareTextBox,"Seleccione plantilla");
				return false;
			}
			errorProvider.SetError(plantillaPagareTextBox,"");
			if(cartasAlFinalCheckBox.Checked) {
				if(plantillaCartaTextBox.Text.Equals("")) {
					errorProvider.SetError(plantillaCartaTextBox,"Seleccione plantilla");
					return false;
				}
				errorProvider.SetError(plantillaCartaTextBox,"");
				return true;
			}
			errorProvider.SetError(plantillaCartaTextBox,"");
			return true;
		}

		/// <summary>
		/// For each marked row, builds a DocCp with type "P", the note number as series and number
		/// joined by an asterisk (e.g. "A*15"), a payment date of 1/1/1, and passes it to
		/// actualizarCarPagoDocCp with the row's invoice and receipt. Documents are generated only
		/// if at least one update returned true.
		/// </summary>
		private void printPagares() {
			bool markPrinted = false;
			DateTime now = DateTime.Now;

			for (int i=0; i < impresionListView.Items.Count;i++) {
				if (impresionListView.Items[i].SubItems[IMPRIMIR].Text.Equals(SI_IMPRIMO)) {
					//prv, venc, imp, nro pagare, facturas
					int p = int.Parse(impresionListView.Items[i].Text);
					DateTime vto = VelvoRia.Utils.DateUtil.parseDate(impresionListView.Items[i].SubItems[FECHAVTO].Text, 0);
					decimal imp  = decimal.Parse(impresionListView.Items[i].SubItems[IMPORTE].Text);
					string serie = impresionListView.Items[i].SubItems[SERIE].Text;
					int nro = int.Parse(impresionListView.Items[i].SubItems[NUMEROPAGARE].Text);
					// Read from the hidden EMPRESA subitem, which loadGrid fills from the field;
					// this local hides the field inside the loop.
					string empresa = impresionListView.Items[i].SubItems[EMPRESA].Text;
					string nroFactura = impresionListView.Items[i].SubItems[FACTURA].Text;
					DateTime fechaFactura = VelvoRia.Utils.DateUtil.parseDate(impresionListView.Items[i].SubItems[FECHAFACTURA].Text, 0);
					string nroRecibo = impresionListView.Items[i].SubItems[NUMERORECIBO].Text;
	
					DateTime pago = new DateTime(1,1,1);
					// Hides the emision field, so DocCp receives the current time rather than the
					// date shown in the picker.
					DateTime emision	= DateTime.Now;
					string cuentaOrigen	= "";
					string cuentaRecepcion  = " ";
					string codigoObra = "";
					VelvoRia.Core.Cartera.Pagos.DocCp doccp = coreFactory.createDocCp();
					doccp.setEmpresa(empresa);
					doccp.setNroPagare(serie + "*" + nro.ToString());
					doccp.setProveedor(p);
					doccp.setTipo("P");
					doccp.setFechaVto(vto);
					doccp.setImporte(imp);
					doccp.setFechaPago(pago);
					doccp.setDomiciliacion(domiciliacion);
					doccp.setFechaEmision(emision);
					doccp.setCuentaOrigen(cuentaOrigen);
					doccp.setCuentaRecepcion(cuentaRecepcion);
					doccp.setCodigoObra(codigoObra);
					// The call comes first in the OR, so it runs for every marked row even after
					// an earlier one returned true. int.Parse throws on an empty or non-numeric
					// receipt subitem.
					markPrinted = coreFactory.actualizarCarPagoDocCp(doccp, empresa, p, nroFactura, fechaFactura,int.Parse(nroRecibo)) || markPrinted;
				}
			}
			if(markPrinted) {
				printCheques();
			}
		}

		/// <summary>
		/// Generates one RTF per marked row from the note template, using the DataSet stored in the
		/// row's Tag. The number, series and grouped rows written into it here stay in that same
		/// object for printCartas.
		/// </summary>
		private void printCheques() {
			bool agrupados = false;
			int codigoPlantilla = int.Parse(plantillaPagareTextBox.Text);
			for (int i = 0; i < impresionListView.Items.Count; i++) {
				if (impresionListView.Items[i].SubItems[IMPRIMIR].Text.Equals(SI_IMPRIMO)) {		
					DataSet ds = (DataSet)impresionListView.Items[i].Tag;
					// Series "A" with number 15 gives "PagareA15.rtf".
					string filePath = "Pagare"+impresionListView.Items[i].SubItems[SERIE].Text+impresionListView.Items[i].SubItems[NUMEROPAGARE].Text+".rtf";
					
					DataRow dr = ds.Tables["Cabecera"].Rows[0];

					// A grouped row whose first date is "01/01/01" and whose invoice number is
					// empty marks the set as grouped. Its rows are then replaced by the invoices
					// read for the row's receipt number.
					foreach(DataRow row1 in ds.Tables["PagaresAgrupadosHijo"].Rows) {
						if(row1["FechaFactura1"].ToString().Equals("01/01/01")
							  && row1["NumeroFactura1"].ToString().Equals(string.Empty)) {
							agrupados = true;
							break;
						}
					}
					if(agrupados) {
						ds.Tables["PagaresAgrupadosHijo"].Rows.Clear();
						string [][] pags = coreFactory.getCarPagoNroAGRUByFilter(empresa,Convert.ToInt64(impresionListView.Items[i].SubItems[NUMERORECIBO].Text));
						int i1 = 0;
						foreach(string [] s in pags) {
							object [] values1 = new object [6];
							// The first seven results fill the left column set and results 8 to 14
							// the right one, each on its own row with the other half null; the
							// loop stops at the fifteenth. E.g. 9 results give 9 rows, 7 left and
							// 2 right.
							if(i1 < 7) {
								values1[0] = Convert.ToDateTime(s[4]).ToString("dd/MM/yy");
								values1[1] = s[3];
								values1[2] = s[7];
							}
							else if(i1 < 14) {
								values1[3] = Convert.ToDateTime(s[4]).ToString("dd/MM/yy");
								values1[4] = s[3];
								values1[5] = s[7];
							}
							else
								break;
							ds.Tables["PagaresAgrupadosHijo"].Rows.Add(values1);
							i1++;
						}
						// Reset so the next row is treated as ungrouped unless its own data says
						// otherwise.
						agrupados = false;
					}
					// The header row gets the number and series just assigned in the grid.
					dr["NumeroPagare"] = impresionListView.Items[i].SubItems[NUMEROPAGARE].Text;
					dr["SeriePagare"]  = impresionListView.Items[i].SubItems[SERIE].Text;					

					GeneradorDeDocumentos gen = new GeneradorDeDocumentos(codigoPlantilla, BBDDOrathor.GetConexionPrincipal(), filePath);
					PlantillaRTF plantilla = new PlantillaRTF(gen);
					plantilla.ReimpresionDePagares(ds, true, false);
				}
			}
			// When letters follow, rows stay for printCartas, which removes them; otherwise
			// printed rows are removed now. The loop runs backward so a removal doesn't shift rows
			// not yet visited. The counter and total boxes are not recomputed.
			if(!cartasAlFinalCheckBox.Checked) {
				for(int i = impresionListView.Items.Count - 1; i > -1; i--) {
					if(impresionListView.Items[i].SubItems[IMPRIMIR].Text.Equals(SI_IMPRIMO)) {
						impresionListView.Items[i].Remove();
					}
				}
			}
		}

		/// <summary>
		/// Shows a message first, so the paper can be changed before the letters print. Each letter
		/// uses the row's Tag DataSet as printCheques left it, with the same number and grouped
		/// invoices.
		/// </summary>
		private void printCartas() {
			if(cartasAlFinalCheckBox.Checked) {
				ZalvovexMessageBox.Show("Cambie el papel para imprimir Cartas \n Presione Aceptar cuando este listo","Atencion !!!!!!!!");
				int codigoPlantilla = int.Parse(plantillaCartaTextBox.Text);
				for (int i=0; i < impresionListView.Items.Count;i++) {
					if (impresionListView.Items[i].SubItems[IMPRIMIR].Text.Equals(SI_IMPRIMO)) {						
						DataSet ds = (DataSet)impresionListView.Items[i].Tag;
						string filePath = "Carta"+impresionListView.Items[i].SubItems[SERIE].Text+impresionListView.Items[i].SubItems[NUMEROPAGARE].Text+".rtf";

						GeneradorDeDocumentos gen = new GeneradorDeDocumentos(codigoPlantilla, BBDDOrathor.GetConexionPrincipal(), filePath);
						PlantillaRTF plantilla = new PlantillaRTF(gen);
						plantilla.ReimpresionDePagares(ds, true, false);
					}
				}
				// Removes the printed rows after both passes, backward for the same reason as in
				// printCheques.
				for(int i = impresionListView.Items.Count - 1; i > -1; i--) {
					if(impresionListView.Items[i].SubItems[IMPRIMIR].Text.Equals(SI_IMPRIMO)) {
						impresionListView.Items[i].Remove();
					}
				}
			}
		}

		//##########################################################################################
		//##########################################################################################
		//##########################################################################################
		//IMPRESION

		private void loadGrid() {
			// Each entry is an object[]; the provider name comes from one readProveedorOrathor
			// call per row, and dates are formatted by getDateRepresentation. A non-numeric
			// provider code throws out of the constructor.
			for (int i=0; i < pagares.Count;i++) {
				object[] values = (object[])pagares[i];
				string p = values[0].ToString();
				VelvoRia.Core.Terceros.Proveedor prv = coreFactory.readProveedorOrathor(Int32.Parse(p));
				string nomProv = prv.NombreCompleto;
				string venc = VelvoRia.Utils.DateUtil.getDateRepresentation((DateTime)values[3], 0);
				string imp  = values[4].ToString();
				string serie= "";
				string numero = "";
				// Rows load unmarked with blank series and number. Subitems are added in the order
				// of the column constants, so the hidden columns receive company, invoice, invoice
				// date and receipt.
				string impresion	=	NO_IMPRIMO;
				string nroFactura   =   values[5].ToString();
				string fechaDoc = VelvoRia.Utils.DateUtil.getDateRepresentation((DateTime)values[6], 0);
				string nrorecibo	= values[1].ToString();
				
				ListViewItem item1 = impresionListView.Items.Add(p);
				item1.SubItems.Add(nomProv);
				item1.SubItems.Add(venc);
				item1.SubItems.Add(imp);
				item1.SubItems.Add(serie);
				item1.SubItems.Add(numero); //coloco vacios serie y nro a pesar de que traigo valores no los debo imprimir, los levanto por si hace falta
				item1.SubItems.Add(impresion);
				item1.SubItems.Add(empresa);
				item1.SubItems.Add(nroFactura);
				item1.SubItems.Add(fechaDoc);
				item1.SubItems.Add(nrorecibo);
				// Stored as object; printCheques and printCartas cast it to DataSet.
				item1.Tag = values[COL_DATASET];
			}
		}

		/// <summary>
		/// Toggles the first selected row and adjusts the running count and total read back from
		/// the boxes; either direction clears series and number. Example: count 3, total 300,
		/// marking a row of 50 gives 4 and 350. With nothing selected the boxes are rewritten
		/// unchanged.
		/// </summary>
		private void impresionListView_DoubleClick(object sender, System.EventArgs e) {
			int cant = int.Parse(cantDocsTextBox.Text);
			decimal total	= Convert.ToDecimal(objZalvovexCurrencyEditorImporte.Value);
			if(impresionListView.SelectedItems.Count > 0) {
				if(impresionListView.SelectedItems[0].SubItems[IMPRIMIR].Text.Equals(SI_IMPRIMO)) {
					impresionListView.SelectedItems[0].SubItems[IMPRIMIR].Text = NO_IMPRIMO;
					impresionListView.SelectedItems[0].SubItems[SERIE].Text			   = "";
					impresionListView.SelectedItems[0].SubItems[NUMEROPAGARE].Text	   = "";
					impresionListView.SelectedItems[0].BackColor					   = Color.White;
					cant--;
					total-=decimal.Parse(impresionListView.SelectedItems[0].SubItems[IMPORTE].Text);
				}
				else {
					impresionListView.SelectedItems[0].SubItems[IMPRIMIR].Text		= SI_IMPRIMO;
					impresionListView.SelectedItems[0].SubItems[SERIE].Text			= "";
					impresionListView.SelectedItems[0].SubItems[NUMEROPAGARE].Text	= "";
					impresionListView.SelectedItems[0].BackColor					= Color.GreenYellow;
					cant++;
					total+=decimal.Parse(impresionListView.SelectedItems[0].SubItems[IMPORTE].Text);
				}
			}
			cantDocsTextBox.Text	= cant.ToString();
			objZalvovexCurrencyEditorImporte.Value = total;
		}

		//##########################################################################################
		//##########################################################################################
		//##########################################################################################
		//RE IMPRESION

		private void cargarButton_Click(object sender, System.EventArgs e) {
			// Validates the range and reloads the reprint list. A blank final number means a
			// single note: start 10 with final blank searches 10 to 10.
			try {
				serieReTextBox1.Text = serieReTextBox1.Text.ToUpper().Trim();
				string serie = serieReTextBox1.Text;
				int nroInicial = 0;
				int nroFinal = 0;
				if(nroInicialReTextBox1.Text.Trim().Equals("")) {
					errorProvider.SetError(nroInicialReTextBox1,"Ingrese Numero Inicial !");
					return;
				}
				if(!int.TryParse(nroInicialReTextBox1.Text,out nroInicial)){
					errorProvider.SetError(nroInicialReTextBox1,"Formato invalido !");
					return;
				}
				// A negative start is rejected, and so is a final below the start. Each rejection
				// sets a marker on its field and returns without loading.
				if(nroInicial < 0){
					errorProvider.SetError(nroInicialReTextBox1,"Inicial debe ser >= 0 !");
					return;
				}

				if(!nroFinalReTextBox1.Text.Trim().Equals("")) {
					if(!int.TryParse(nroFinalReTextBox1.Text,out nroFinal)){
						errorProvider.SetError(nroFinalReTextBox1,"Formato invalido !");
						return;
					}
					if(nroInicial > nroFinal){
						errorProvider.SetError(nroFinalReTextBox1,"Final debe ser >= Inicial !");
						return;
					}
					
				}
				else {
					nroFinal = nroInicial; 
				}


				// Markers are cleared only once every check has passed.
				errorProvider.SetError(nroInicialReTextBox1,"");
				errorProvider.SetError(nroFinalReTextBox1,"");

				// Filters by the form's company and domiciliation, the normalized series and the
				// checked range.
				ArrayList result = coreFactory.getPagaresByFilter(empresa,domiciliacion,0,VelvoRia.Utils.DateUtil.MinValue,serie,nroInicial,nroFinal);
				loadGridReimpresion(result);
			}
			catch(Exception ex) {
				using(Zalvovex.WinForms.Util.FormException formExcp = new Zalvovex.WinForms.Util.FormException(ex)) {
                    formExcp.ShowDialog();
                }
			}
		}

		/// <summary>
		/// Each result is a string[] of getPagaresByFilter: series at 2, number at 3, provider at 4,
		/// due date at 6 and amount at 7. The locals numero, serie, venc and imp read 6, 7, 2 and 3,
		/// so the subitems still come out in column order. Every loaded row starts marked. The whole array is
		/// kept in the Tag for the later readDocCp and generoDataSet calls. The three trailing
		/// empty subitems keep eleven columns so the hidden-column indexes exist.
		/// </summary>
		private void loadGridReimpresion(ArrayList result) {
			int cant = 0;
			decimal total = 0;
			// The previous load is discarded, so each Cargar replaces the list and the totals.
			objListViewReImp.Items.Clear();
			for (int i=0; i < result.Count;i++) {
				string[] rows = (string[])result[i];
				string p = rows[4].ToString();
				VelvoRia.Core.Terceros.Proveedor prv = coreFactory.readProveedorOrathor(Int32.Parse(p));
				string nomProv = prv.NombreCompleto;
				string numero = rows[6].ToString();
				string serie= rows[7].ToString();
				string venc = rows[2].ToString();
				string imp  = rows[3].ToString();
				string impresion	=	SI_IMPRIMO;
								
				ListViewItem item1 = objListViewReImp.Items.Add(p);
				item1.SubItems.Add(nomProv);
				item1.SubItems.Add(numero);	
				item1.SubItems.Add(serie);
				item1.SubItems.Add(venc);
				item1.SubItems.Add(imp);
				item1.SubItems.Add(impresion);
				item1.SubItems.Add(empresa);
				item1.SubItems.Add("");
				item1.SubItems.Add("");
				item1.SubItems.Add("");
				item1.Tag = rows;
				item1.BackColor					= Color.GreenYellow;
				cant++;
				total	+=	decimal.Parse(rows[7]);

			}
			textBox2.Text	=	cant.ToString();
			// objListViewReImp_DoubleClick parses this text back with decimal.Parse, so it must
			// stay parseable under the current culture.
			textBox1.Text     = VelvoRia.Utils.NumberUtil.toStringShow( total);
		}
		
		/// <summary>
		/// Unmarks all rows and clears their numbering; the totals are written as the literals "0"
		/// and "0,00".
		/// </summary>
		private void objButtonDT_Click(object sender, System.EventArgs e) {
			for (int i = 0; i < objListViewReImp.Items.Count; i++) {
				objListViewReImp.Items[i].SubItems[IMPRIMIR].Text	= NO_IMPRIMO;
				objListViewReImp.Items[i].SubItems[SERIE].Text			= "";
				objListViewReImp.Items[i].SubItems[NUMEROPAGARE].Text	= "";
				objListViewReImp.Items[i].BackColor					= Color.White;
			}
			textBox2.Text = "0";
			textBox1.Text = "0,00";
		}

		/// <summary>
		/// Unlike the printing tab, marking here keeps each row's series and number. Count and
		/// total are rebuilt from the IMPORTE subitems.
		/// </summary>
		private void objButtonMT_Click(object sender, System.EventArgs e) {
			int cant = 0;
			decimal total	 = 0;

			for (int i = 0; i < objListViewReImp.Items.Count; i++) {
				objListViewReImp.Items[i].SubItems[IMPRIMIR].Text	= SI_IMPRIMO;
				objListViewReImp.Items[i].BackColor					= Color.GreenYellow;
				cant++;
				total	+=	decimal.Parse(objListViewReImp.Items[i].SubItems[IMPORTE].Text);
			}
			textBox2.Text =	cant.ToString();
			textBox1.Text = VelvoRia.Utils.NumberUtil.toStringShow( total);
		}
		
		/// <summary>
		/// Toggles as on the printing tab, but the total comes from decimal.Parse of textBox1's
		/// text. Unmarking clears series and number; marking keeps them.
		/// </summary>
		private void objListViewReImp_DoubleClick(object sender, System.EventArgs e) {
			int cant = int.Parse(textBox2.Text);
			decimal total	= decimal.Parse(textBox1.Text);
			if(objListViewReImp.SelectedItems.Count > 0) {
				if(objListViewReImp.SelectedItems[0].SubItems[IMPRIMIR].Text.Equals(SI_IMPRIMO)) {
					objListViewReImp.SelectedItems[0].SubItems[IMPRIMIR].Text = NO_IMPRIMO;
					objListViewReImp.SelectedItems[0].SubItems[SERIE].Text			   = "";
					objListViewReImp.SelectedItems[0].SubItems[NUMEROPAGARE].Text	   = "";
					objListViewReImp.SelectedItems[0].BackColor					   = Color.White;
					cant--;
					total-=decimal.Parse(objListViewReImp.SelectedItems[0].SubItems[IMPORTE].Text);
				}
				else {
					objListViewReImp.SelectedItems[0].SubItems[IMPRIMIR].Text		= SI_IMPRIMO;
					objListViewReImp.SelectedItems[0].BackColor					= Color.GreenYellow;
					cant++;
					total+=decimal.Parse(objListViewReImp.SelectedItems[0].SubItems[IMPORTE].Text);
				}
			}
			textBox2.Text	= cant.ToString();
			textBox1.Text = VelvoRia.Utils.NumberUtil.toStringShow( total);
		}

		/// <summary>
		/// Same numbering as numerarMarcadosButton_Click, on the reprint list: series upper-cased
		/// and trimmed, consecutive numbers from the start value over marked rows only.
		/// </summary>
		private void objButtonNM_Click(object sender, System.EventArgs e) {
	
			serieReTextBox2.Text = serieReTextBox2.Text.ToUpper().Trim();
			string serie = serieReTextBox2.Text;

			int numero = 0;
			if(!int.TryParse(nroInicialReTextBox2.Text,out numero)){
				errorProvider.SetError(nroInicialReTextBox2,"Numero Inicial invalido !!");
				return;}
			
			errorProvider.SetError(nroInicialReTextBox2,"");
			

			for (int i = 0; i < objListViewReImp.Items.Count; i++) {
				if ((objListViewReImp.Items[i].SubItems[IMPRIMIR].Text.Equals(SI_IMPRIMO))) {					
					objListViewReImp.Items[i].SubItems[SERIE].Text			= serie;
					objListViewReImp.Items[i].SubItems[NUMEROPAGARE].Text	= numero.ToString();
					numero++;
				}
			}			
		}
		//##########################################################################################
		//##########################################################################################
		//##########################################################################################
		//RE IMPRIMIR
		private void button1_Click(object sender, System.EventArgs e) {
			// Same gate as imprimirButton_Click, using gridReImprimirOk and checkBox1; dataOk's
			// letter-template check follows cartasAlFinalCheckBox, the printing tab's box.
			try {
				if (this.dataOk()) {
					
					if (!this.gridReImprimirOk()) {
						ZalvovexMessageBox.Show("Hay items marcados para imprimir sin numerar !");
						return;
					}
							
					reprintPagares();

					if(checkBox1.Checked) {
						reprintCartas();
					}
				}
			}
			catch(Exception ex) {
				using(Zalvovex.WinForms.Util.FormException formExcp = new Zalvovex.WinForms.Util.FormException(ex)) {
                    formExcp.ShowDialog();
                }
			}
		}

		/// <summary>
		/// Each marked row's DocCp is read again by row[1] and its note number is replaced before
		/// documents are rebuilt. An error here goes to button1_Click, which shows it, so neither
		/// reprintCheques nor reprintCartas runs.
		/// </summary>
		private void reprintPagares() {
				DateTime now = DateTime.Now;
				for (int i=0; i < objListViewReImp.Items.Count;i++) {
					if (objListViewReImp.Items[i].SubItems[IMPRIMIR].Text.Equals(SI_IMPRIMO)) {
						string serie = objListViewReImp.Items[i].SubItems[SERIE].Text;
						int nro = int.Parse(objListViewReImp.Items[i].SubItems[NUMEROPAGARE].Text);
						string[] row = (string[])objListViewReImp.Items[i].Tag;
						// row[1] parsed as int is the key readDocCp uses; generoDataSet later
						// reads the same element as Int64 for the invoice lookup.
						int rango = int.Parse(row[1]);
						VelvoRia.Core.Cartera.Pagos.DocCp dcp = coreFactory.readDocCp(empresa,rango);
						dcp.setNroPagare(serie + "*" + nro.ToString());
						// The new number is saved before any document is built, so a later failure
						// leaves the stored numbers changed.
						coreFactory.updateDocCp(dcp);
					}
				}
			
			reprintCheques();
		}

		/// <summary>
		/// Unlike printCheques, each DataSet is built fresh by generoDataSet from the row's
		/// string[] Tag. File naming and row removal follow the same rules, keyed on checkBox1.
		/// </summary>
		private void reprintCheques() {
			int codigoPlantilla = int.Parse(plantillaPagareTextBox.Text);
			for (int i = 0; i < objListViewReImp.Items.Count; i++) {
				if (objListViewReImp.Items[i].SubItems[IMPRIMIR].Text.Equals(SI_IMPRIMO)) {		
					string serie = objListViewReImp.Items[i].SubItems[SERIE].Text;
					string nro = objListViewReImp.Items[i].SubItems[NUMEROPAGARE].Text;
					DataSet ds = generoDataSet((string[])objListViewReImp.Items[i].Tag,serie,nro);
					string filePath = "Pagare"+objListViewReImp.Items[i].SubItems[SERIE].Text+objListViewReImp.Items[i].SubItems[NUMEROPAGARE].Text+".rtf";

					GeneradorDeDocumentos gen = new GeneradorDeDocumentos(codigoPlantilla, BBDDOrathor.GetConexionPrincipal(), filePath);
					PlantillaRTF plantilla = new PlantillaRTF(gen);
					plantilla.ReimpresionDePagares(ds, true, false);
				}
			}
			if(!checkBox1.Checked) {
				for(int i = objListViewReImp.Items.Count - 1; i > -1; i--) {
					if(objListViewReImp.Items[i].SubItems[IMPRIMIR].Text.Equals(SI_IMPRIMO)) {
						objListViewReImp.Items[i].Remove();
					}
				}
			}
		}

		/// <summary>
		/// Builds the two tables the template reads: one "Cabecera" row with provider, company,
		/// bank, account and note fields, and up to 14 "PagaresAgrupadosHijo" invoice rows. Each
		/// lookup feeds the next: provider to postal code to province, company to postal code, and
		/// domiciliation to bank and agency, then agency postal code to province.
		/// </summary>
		private DataSet generoDataSet(string[] values, string serie, string numero) {			
			DataSet ds1 = new DataSet();		
			
			DataTable dt1 = new DataTable("Cabecera");
			DataTable dt2 = new DataTable("PagaresAgrupadosHijo");		

			int prv = int.Parse(values[4]);
			VelvoRia.Core.Terceros.ProveedorOrathor prov = coreFactory.readProveedorOrathor(prv);
			VelvoRia.Core.Comunes.CodigoPostal cp = coreFactory.readCodigoPostal(prov.CodPostal);
			VelvoRia.Core.Comunes.Provincia prvc = coreFactory.readProvincia(cp.Provincia);

			VelvoRia.Core.Comunes.EmpresaOrathor empr = coreFactory.readEmpresaOrathor(empresa);
			VelvoRia.Core.Comunes.CodigoPostal cpe = coreFactory.readCodigoPostal(empr.CodPostal);
			// Read by company code and the form's domiciliation; the bank and agency lookups below
			// take their keys from it.
			VelvoRia.Core.Comunes.Domiciliacion dom = coreFactory.readDomiciliacion(empr.CodEmpresa,domiciliacion);
			VelvoRia.Core.Comunes.Banco banc = coreFactory.readBanco(dom.Banco);
			VelvoRia.Core.Comunes.Agencia agen = coreFactory.readAgencia(dom.Banco, dom.Agencia);
			VelvoRia.Core.Comunes.CodigoPostal cpa = coreFactory.readCodigoPostal(agen.CodPostal);
			VelvoRia.Core.Comunes.Provincia prva = coreFactory.readProvincia(cpa.Provincia);
			
			dt1.Columns.Add(new DataColumn("proveedores", typeof(string)));
			dt1.Columns.Add(new DataColumn("NombreProveedor", typeof(string)));
			dt1.Columns.Add(new DataColumn("DireccionProveedor", typeof(string)));
			dt1.Columns.Add(new DataColumn("CodigoPostalProveedor", typeof(string)));
			dt1.Columns.Add(new DataColumn("ProvinciaProveedor", typeof(string)));
			dt1.Columns.Add(new DataColumn("CiudadProveedor", typeof(string)));
			dt1.Columns.Add(new DataColumn("CiudadEmpresa", typeof(string)));
			dt1.Columns.Add(new DataColumn("NombreEmpresa", typeof(string)));
			dt1.Columns.Add(new DataColumn("FechaEmision", typeof(string)));
			dt1.Columns.Add(new DataColumn("Anonimo", typeof(string)));
			dt1.Columns.Add(new DataColumn("NombreEntidad", typeof(string)));
			dt1.Columns.Add(new DataColumn("DireccionEntidad", typeof(string)));
			dt1.Columns.Add(new DataColumn("DireccionComplementariaEntidad", typeof(string)));
			dt1.Columns.Add(new DataColumn("Entidad", typeof(string)));
			dt1.Columns.Add(new DataColumn("Oficina", typeof(string)));
			dt1.Columns.Add(new DataColumn("DCCuentaBancaria", typeof(string)));
			dt1.Columns.Add(new DataColumn("NumeroCuenta", typeof(string)));
			dt1.Columns.Add(new DataColumn("IBAN", typeof(string)));
			dt1.Columns.Add(new DataColumn("NumeroPagare", typeof(string)));
			dt1.Columns.Add(new DataColumn("SeriePagare", typeof(string)));
			dt1.Columns.Add(new DataColumn("DCNumeroPagare", typeof(string)));
			dt1.Columns.Add(new DataColumn("CodigoIdentificacion", typeof(string)));
			dt1.Columns.Add(new DataColumn("DCCodigoIdentificacion", typeof(string)));		
			dt1.Columns.Add(new DataColumn("Importe", typeof(string)));
			dt1.Columns.Add(new DataColumn("FechaVencimiento", typeof(string)));
		
			//AGRUPADOS
			dt2.Columns.Add("FechaFactura1",typeof(string));
			dt2.Columns.Add("NumeroFactura1",typeof(string));
			dt2.Columns.Add("Importe1",typeof(Decimal));
			dt2.Columns.Add("FechaFactura2",typeof(string));
			dt2.Columns.Add("NumeroFactura2",typeof(string));
			dt2.Columns.Add("Importe2",typeof(Decimal));
			
			ds1.Tables.Add(dt1);
			ds1.Tables.Add(dt2);

			DataRow dr = dt1.NewRow();

			dr["NombreProveedor"] = prov.NombreCompleto;
			dr["DireccionProveedor"] = prov.Direccion;
			dr["CodigoPostalProveedor"] = cp.CodPos;
			dr["ProvinciaProveedor"] = prvc.REGIDEN;
			dr["CiudadProveedor"] = cp.Poblacion;

			dr["CiudadEmpresa"] = cpe.Poblacion;
			dr["NombreEmpresa"] = empr.Denominacion;

			// values[10] is copied as text; the "proveedores" column is left unset.
			dr["FechaEmision"] = values[10];
			dr["Anonimo"] = "N";

			dr["NombreEntidad"] = banc.Denominacion;
			dr["DireccionEntidad"] = agen.Direccion;
			dr["DireccionComplementariaEntidad"] = cpa.CodPos + "  " + cpa.Poblacion + "  " + prva.REGIDEN;
			dr["Entidad"] = dom.Banco;
			dr["Oficina"] = dom.Agencia;
			dr["DCCuentaBancaria"] = dom.DC;
			dr["NumeroCuenta"] = dom.Cuenta;
			// The IBAN is derived from entity, office, control digits and account, joined in that
			// order.
			string cts = Convert.ToString(dr["Entidad"]) + Convert.ToString(dr["Oficina"])
				+ Convert.ToString(dr["DCCuentaBancaria"]) + Convert.ToString(dr["NumeroCuenta"]);
			dr["IBAN"] = BrariTor.General.GetIBAN(cts);

			ArrayList datos = new ArrayList(4);
			// datos[1] is taken as the series string and datos[3] as the identification code; the
			// casts throw if the elements are of other types.
			datos = VelvoRia.SQLOrathor.Tablas.NetRangosDocumentos.GetDatosPagareLibre(dom.Codigo, BBDDOrathor.GetConexionPrincipal());
			string serieString = (string)datos[1];
			long codigoIdentificacion = (long)datos[3];
			dr["NumeroPagare"] = numero;
			// SeriePagare comes from datos[1], not from the serie argument, while NumeroPagare is
			// the number passed in.
			dr["SeriePagare"] = serieString;

			// Both control digits come from the identification code; the first also combines it
			// with the note number.
			dr["DCNumeroPagare"] = BrariTor.General.GetDigitoControlNumeroDocumento(codigoIdentificacion,Convert.ToInt64(numero));
			dr["CodigoIdentificacion"] = codigoIdentificacion;
			dr["DCCodigoIdentificacion"] = BrariTor.General.GetDigitoControlCodigoIdentificacion(codigoIdentificacion);		

			dr["Importe"] = values[7];
			dr["FechaVencimiento"] = values[6];

			dt1.Rows.Add(dr);
			
			string [][] pags = null;
			int i1 = 0;
			// Same seven-plus-seven layout as in printCheques, read for values[1] through
			// getCarPagoNroDCPByFilter.
			pags = coreFactory.getCarPagoNroDCPByFilter(empresa,Convert.ToInt64(values[1]));
			foreach(string [] s in pags) {
				object [] values1 = new object [6];
				if(i1 < 7) {
					values1[0] = Convert.ToDateTime(s[4]).ToString("dd/MM/yy");
					values1[1] = s[3];
					values1[2] = s[7];
				}
				else if(i1 < 14) {
					values1[3] = Convert.ToDateTime(s[4]).ToString("dd/MM/yy");
					values1[4] = s[3];
					values1[5] = s[7];
				}
				else
					break;
				dt2.Rows.Add(values1);
				i1++;
			}
			return ds1;
		}

		/// <summary>
		/// values is passed by ref. On OK, index 0 becomes the series and index 1 the start number
		/// in the load fields; the final number is left as typed.
		/// </summary>
		private void objZalvovexButtonBuscarPagare_Click(object sender, System.EventArgs e) {
			string[] values = new string[2];
			using(FormBusquedaPagares form = new FormBusquedaPagares(empresa, domiciliacion, ref values)) {
				if(form.ShowDialog() == DialogResult.OK) {
					serieReTextBox1.Text = values[0].ToString();
					nroInicialReTextBox1.Text = values[1].ToString();
				}
			}
		}

		/// <summary>
		/// Like printCartas, but each DataSet is rebuilt by generoDataSet, which repeats all its
		/// lookups; marked rows are removed after the pass.
		/// </summary>
		private void reprintCartas() {
			if(checkBox1.Checked) {
				ZalvovexMessageBox.Show("Cambie el papel para imprimir Cartas \n Presione Aceptar cuando este listo","Atencion !!!!!!!!");
				int codigoPlantilla = int.Parse(plantillaCartaTextBox.Text);
				for (int i=0; i < objListViewReImp.Items.Count;i++) {
					if (objListViewReImp.Items[i].SubItems[IMPRIMIR].Text.Equals(SI_IMPRIMO)) {		
						string serie = objListViewReImp.Items[i].SubItems[SERIE].Text;
						string nro = objListViewReImp.Items[i].SubItems[NUMEROPAGARE].Text;
						DataSet ds = generoDataSet((string[])objListViewReImp.Items[i].Tag,serie,nro);
						string filePath = "Carta"+objListViewReImp.Items[i].SubItems[SERIE].Text+objListViewReImp.Items[i].SubItems[NUMEROPAGARE].Text+".rtf";

						GeneradorDeDocumentos gen = new GeneradorDeDocumentos(codigoPlantilla, BBDDOrathor.GetConexionPrincipal(), filePath);
						PlantillaRTF plantilla = new PlantillaRTF(gen);
						plantilla.ReimpresionDePagares(ds, true, false);
					}
				}
				for(int i = objListViewReImp.Items.Count - 1; i > -1; i--) {
					if(objListViewReImp.Items[i].SubItems[IMPRIMIR].Text.Equals(SI_IMPRIMO)) {
						objListViewReImp.Items[i].Remove();
					}
				}
			}
		}
	
		/// <summary>
		/// Returns false at the first marked row with a blank number; an empty list, or one with no
		/// marks, passes.
		/// </summary>
		private bool gridImprimirOk() {
			for(int i = 0; i < impresionListView.Items.Count; i++) {
				if(impresionListView.Items[i].SubItems[IMPRIMIR].Text.Equals(SI_IMPRIMO) && impresionListView.Items[i].SubItems[NUMEROPAGARE].Text.Trim().Equals("")) {
					return false;
				}
			}
			return true;	
		}

		/// <summary>
		/// Same check on the reprint list, used by button1_Click.
		/// </summary>
		private bool gridReImprimirOk() {
			for(int i = 0; i < objListViewReImp.Items.Count; i++) {
				if(objListViewReImp.Items[i].SubItems[IMPRIMIR].Text.Equals(SI_IMPRIMO) && objListViewReImp.Items[i].SubItems[NUMEROPAGARE].Text.Trim().Equals("")) {
					return false;
				}
			}
			return true;	
		}
	}
}
