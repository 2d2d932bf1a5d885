/*
 * Edits a single company record. A search dialog loads the full company through the shared core
 * into the editors and into two grids (branches and series). Confirmar copies the editors back
 * into the object, validates it, and either updates or inserts it. Eliminar deletes it and blanks
 * the screen. Two pieces of state are shared across the methods: `core`, which getCore creates
 * lazily and FormClosing disposes, and `empresa`, where null means no company is loaded. Each grid
 * must be rebuilt by its iniciarGrid method before its manager's Start is called. Both Agregar
 * buttons refuse to work until a company exists.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using WelriTor;
using VelvoRia.WinForms.Comunes.Ficheros.Delegaciones;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using Infragistics.Win.UltraWinMaskedEdit;


namespace ORATHOR.ModuloComunes.Ficheros.Empresas
{
    public partial class  EmpresaBoundFormTest  : Form
    {
       

        /// <summary>
        /// Created on first use by getCore and reused by every lookup, grid manager and write in
        /// the form. releaseCore disposes it when the form closes.
        /// </summary>
        private ICore core;
        /// <summary>
        /// The company being edited. Null means nothing is loaded: Confirmar then builds a new one,
        /// both Agregar buttons show a message instead of opening their editor, and Refrescar
        /// blanks the screen.
        /// </summary>
        private EmpresaBCtl empresa;
        /// <summary>
        /// Replaced with a new manager each time iniciarGridDelegaciones runs, so it always refers
        /// to the setup for the most recently loaded company.
        /// </summary>
        private ZalvovexUltraGridManager objZalvovexUltraGridManagerDelegac;
        /// <summary>
        /// Replaced with a new manager each time iniciarGridSeries runs, the same way as the
        /// branches manager.
        /// </summary>
        private ZalvovexUltraGridManager objZalvovexUltraGridManagerSeries;

        /// <summary>
        /// Controls are created first so that Regionalizar.recorrerControles has a populated tree
        /// to walk when it swaps texts for screen 0200142 into the user's language. The core is
        /// then opened here, and every later getCore call reuses it.
        /// </summary>
        public EmpresaBoundFormTest()
        {
            InitializeComponent();
            // Seleccionar Caption de la ventana
            ScreenId screenId = new ScreenId("02","0200142");
            // Recorre los controles cambiando el texto
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this,"0200142",DatosUser.Idioma);

            // Acceso al Core, conexión a BBDD y estado de la aplicación
            this.getCore();

            
        }


       

        /// <summary>
        /// Builds a new manager over the branches grid, declares five visible columns in band
        /// "Delegacion", and binds the grid to empresa.Delegaciones. empresa must be non-null. The
        /// caller must call Start on the manager afterwards, as both the load path and Refrescar
        /// do.
        /// </summary>
        private void iniciarGridDelegaciones() 
        {
 

            this.objZalvovexUltraGridManagerDelegac = new ZalvovexUltraGridManager(this.objZalvovexWinGridDelegaciones);

            //Se asocia el grid con la base de datos. 
            ZalvovexUltraGridManager.StructColumnInfo structColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            // One StructColumnInfo is reused for every column. Each later block changes only the
            // name, caption and width, so the band, alignment, filtering, grouping and summary
            // settings made here apply to all five columns.
            structColumnInfo.BandName = "Delegacion";
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
            structColumnInfo.AllowFiltering = true;
            structColumnInfo.AllowGrouping = false;
            structColumnInfo.AllowSummary = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;

            structColumnInfo.ColumnName = "Codigo";
            structColumnInfo.ColumnCaption = "Código";
            // ReadOnly is set once here and never set back, so Descripcion, Direccion, Tipo and
            // CodigoPostal are added as read-only too.
            structColumnInfo.ReadOnly = true;
            structColumnInfo.Width = 80;
            this.objZalvovexUltraGridManagerDelegac.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "Descripcion";
            structColumnInfo.ColumnCaption = "Descripción";
            structColumnInfo.Width = 150;
            this.objZalvovexUltraGridManagerDelegac.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "Direccion";
            structColumnInfo.ColumnCaption = "Dirección";
            structColumnInfo.Width = 100;
            this.objZalvovexUltraGridManagerDelegac.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "Tipo";
            structColumnInfo.ColumnCaption = "Tipo";
            structColumnInfo.Width = 100;
            this.objZalvovexUltraGridManagerDelegac.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "CodigoPostal";
            structColumnInfo.ColumnCaption = "Código Postal";
            structColumnInfo.Width = 100;
            this.objZalvovexUltraGridManagerDelegac.AddVisibleColumn(structColumnInfo);

            // The manager gets the form's own core instance rather than a separate one.
            this.objZalvovexUltraGridManagerDelegac.CoreAccess = this.getCore();
            this.objZalvovexUltraGridManagerDelegac.Autosave = false;
            this.objZalvovexUltraGridManagerDelegac.UseFixedAddRowFeature = false;
            // The grid is bound to the company object's live Delegaciones collection, so rows
            // added to that collection elsewhere belong to the same source.
            this.objZalvovexUltraGridManagerDelegac.SetSource(this.empresa.Delegaciones);

        }

   
        /// <summary>
        /// Follows the same pattern as iniciarGridDelegaciones for band "Serie" with four columns.
        /// It also hooks InitializeRow so the Copias column, which the Serie records do not supply,
        /// gets a value in each row.
        /// </summary>
        private void iniciarGridSeries()
        {


            this.objZalvovexUltraGridManagerSeries = new ZalvovexUltraGridManager(this.objZalvovexWinGridSeries);
            // The handler is attached before SetSource binds the data, so it is in place when the
            // bound rows are initialised.
            objZalvovexUltraGridManagerSeries.Grid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(Grid_InitializeRow);
          
            //Se asocia el grid con la base de datos. 
            ZalvovexUltraGridManager.StructColumnInfo structColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            structColumnInfo.BandName = "Serie";
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
            structColumnInfo.AllowFiltering = true;
            structColumnInfo.AllowGrouping = false;
            structColumnInfo.AllowSummary = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;

            // As in the branches grid, the settings here and ReadOnly below carry forward to every
            // later column in this method.
            structColumnInfo.ColumnName = "SerieLibre";
            structColumnInfo.ColumnCaption = "Código";
            structColumnInfo.ReadOnly = true;
            structColumnInfo.Width = 80;
            this.objZalvovexUltraGridManagerSeries.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "CantFacturas";
            structColumnInfo.ColumnCaption = "Ultima Factura";
            structColumnInfo.Width = 150;
            this.objZalvovexUltraGridManagerSeries.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "TipoSerie";
            structColumnInfo.ColumnCaption = "Tipo";
            structColumnInfo.Width = 100;
            this.objZalvovexUltraGridManagerSeries.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "Copias";
            structColumnInfo.ColumnCaption = "Copias";
            // ExternalColumn is set only from this point on, and Copias is the last column added,
            // so it is the only column affected. LeerGrillas never reads this column back.
            structColumnInfo.ExternalColumn = true;
            structColumnInfo.Width = 100;
            this.objZalvovexUltraGridManagerSeries.AddVisibleColumn(structColumnInfo);


            this.objZalvovexUltraGridManagerSeries.CoreAccess = this.getCore();
            this.objZalvovexUltraGridManagerSeries.Autosave = false;
            this.objZalvovexUltraGridManagerSeries.UseFixedAddRowFeature = false;
         
          
            this.objZalvovexUltraGridManagerSeries.SetSource(this.empresa.Series);

        }

        /// <summary>
        /// Writes the company-wide empresa.NroCopias into each row's Copias cell. For example, a
        /// company with NroCopias 2 shows 2 on every one of its series rows.
        /// </summary>
        void Grid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            e.Row.Cells["Copias"].Value = empresa.NroCopias;
        }

        /// <summary>
        /// Lazy creation: the first call runs CoreFactory.createCore, and later calls return the
        /// same instance until the form closes.
        /// </summary>
        private ICore getCore()
        {

            if (this.core == null)
            {
                this.core = CoreFactory.createCore();
            }

            return this.core;
        }

        /// <summary>
        /// Disposes the core if one was created. Does nothing when getCore was never called.
        /// </summary>
        private void releaseCore()
        {
            if (this.core != null)
            {
                this.core.Dispose();
            }
        }


        /// <summary>
        /// Company search. On OK, only the selected company's code is used; the full EmpresaBCtl,
        /// including its branches and series, is re-read through the core before the editors and
        /// grids are filled.
        /// </summary>
        private void objZalvovexButtonBuscarEmpresa_Click(object sender, EventArgs e)
        {
            // Se llama al formulario de búsqueda
            using (EmpresasSearchBoundForm form = new EmpresasSearchBoundForm())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Se recupera el objeto que viene del form
                    Empresa objEmpresa = (Empresa)form.getSelectedObject();
                    

                    // Overwrites empresa even when the read returns null, which leaves the form in
                    // its "no company" state for Confirmar and both Agregar buttons.
                    empresa = this.getCore().readEmpresaBCtl(objEmpresa.CodEmpresa);
                    if (empresa != null)
                    {
                        this.objZalvovexTextEditorCodEmp.Text = this.empresa.CodEmpresa;
                        this.objZalvovexTextEditorDen.Text = this.empresa.Denominacion;
                        // Locks the code editor once a company is loaded. Refrescar's empty branch
                        // unlocks it again.
                        this.objZalvovexTextEditorCodEmp.SoloLectura = true;
                        this.objZalvovexTextEditorCIF.Text = this.empresa.Cif;
                        this.objZalvovexTextEditorPaisEmp.Text = this.empresa.PaisDeEmpresa;
                        this.objZalvovexTextEditorMonCod.Text = this.empresa.MonedaLegal;
                        // The currency description is looked up only for a non-blank code. For a
                        // blank code the description editor keeps whatever text it already had.
                        if (!empresa.MonedaLegal.Trim().Equals(string.Empty))
                        {
                            this.objZalvovexTextEditorMonDes.Text = this.getCore().readMoneda(this.empresa.MonedaLegal).Descripcion;
                        }
                        this.objZalvovexTextEditorDom.Text = this.empresa.Domicilio;
                        // The editor holds the postal code record's numeric Id. Its ValueChanged
                        // handler is wired to fill description, town, province and country from
                        // that Id.
                        this.objZalvovexNumericEditorCodPos.Value = this.empresa.CodPostal;
                        this.objZalvovexTextEditorTel.Text = this.empresa.Telefono;
                        this.objZalvovexTextEditorMail.Text = this.empresa.EMail;
                        this.objZalvovexTextEditorFax.Text = this.empresa.Fax;
                        // The grids are rebuilt after empresa is replaced, so they bind to the new
                        // company's collections rather than the previous one's.
                        this.iniciarGridDelegaciones();
                        this.iniciarGridSeries();
                        this.objZalvovexUltraGridManagerDelegac.Start();
                        this.objZalvovexUltraGridManagerSeries.Start();
                    }
                    else
                    { this.objZalvovexTextEditorDen.SoloLectura = false; }
                    
                }
            }
        }



        /// <summary>
        /// Postal code search. A null selection after OK leaves every field unchanged.
        /// </summary>
        private void objZalvovexButton_BuscarCodigoPostal_Click(object sender, EventArgs e)
        {
            // Se llama al formulario de búsqueda
            using (CodigoPostalSearchBoundForm form = new CodigoPostalSearchBoundForm())
            {

                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Se recupera el objeto que viene del form
                    CodigoPostal objCP = (CodigoPostal)form.getSelectedObject();

                    if (objCP != null)
                    {
                        this.ActualizaCodigoPostal(objCP);
                    }
                }

            }
        }

        /// <summary>
        /// Fills the postal code editors from a CodigoPostal record. The numeric editor takes the
        /// record's Id, and the visible code text goes to the read-only DesCodPos editor. The
        /// province and country names are resolved through the core.
        /// </summary>
        private void ActualizaCodigoPostal(CodigoPostal codPostal)
        {
            this.objZalvovexNumericEditorCodPos.Value = codPostal.Id;
            this.objZalvovexTextEditorDesCodPos.Text = codPostal.CodPos;
            this.objZalvovexTextEditorPob.Text = codPostal.Poblacion;
            // Province names come from the REGIDEN field of the record read for
            // codPostal.Provincia.
            this.objZalvovexTextEditorProv.Text = this.getCore().readProvincia(codPostal.Provincia).REGIDEN;
            // The province is read a second time here, this time for its PAISCOD, which is passed
            // to readPais to get the country name.
            this.objZalvovexTextEditorPais.Text = this.getCore().readPais(this.getCore().readProvincia(codPostal.Provincia).PAISCOD).Nombre;
        }


        /// <summary>
        /// Currency search. It fills both the code and its description. A code typed by hand gets
        /// no description until the company is loaded again or refreshed.
        /// </summary>
        private void objZalvovexButtonBuscarMoneda_Click(object sender, EventArgs e)
        {
            // Se llama al formulario de búsqueda
            using (MonedaSearchBoundForm form = new MonedaSearchBoundForm())
            {

                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Se recupera el objeto que viene del form
                    Moneda mdaOut = (Moneda)form.getSelectedObject();
                    if (mdaOut != null)
                    {
                        this.objZalvovexTextEditorMonCod.Text = mdaOut.Codigo;
                        this.objZalvovexTextEditorMonDes.Text =mdaOut.Descripcion;
                    }
                }
            }
        }

        /// <summary>
        /// Copies every editor into the given object, including CodEmpresa. An empty postal code
        /// editor (Value null) becomes 0 through Convert.ToInt64, and ValidarDatos then rejects it.
        /// </summary>
        private void LeerDatosEmpresa(EmpresaBCtl empresa)
        {
            empresa.CodEmpresa = this.objZalvovexTextEditorCodEmp.Text;
            empresa.Denominacion = this.objZalvovexTextEditorDen.Text;
            empresa.Cif = this.objZalvovexTextEditorCIF.Text;
            empresa.PaisDeEmpresa = this.objZalvovexTextEditorPaisEmp.Text;
            empresa.MonedaLegal = this.objZalvovexTextEditorMonCod.Text;
            empresa.Domicilio = this.objZalvovexTextEditorDom.Text;
            // Convert.ToInt64 also accepts the boxed numeric value the editor holds, so both the
            // Id set by ActualizaCodigoPostal and a typed number pass through.
            empresa.CodPostal = Convert.ToInt64(this.objZalvovexNumericEditorCodPos.Value);
            empresa.Telefono = this.objZalvovexTextEditorTel.Text;
            empresa.EMail = this.objZalvovexTextEditorMail.Text;
            empresa.Fax = this.objZalvovexTextEditorFax.Text;


        }

        /// <summary>
        /// Turns every row of both grids into new Delegacion and Serie objects and appends them to
        /// the company's collections. Each object is tagged with empresa.CodEmpresa as it is at the
        /// moment of the call. Confirmar calls this only when it has just created a new company.
        /// </summary>
        private void LeerGrillas(EmpresaBCtl empresa)
        {

            Delegacion delegacion;

            foreach(UltraGridRow row in this.objZalvovexWinGridDelegaciones.Rows)
            {
                delegacion = new Delegacion();
                

                delegacion.CodigoEmpresa = empresa.CodEmpresa;
                // A null cell value converts to 0 rather than throwing. The same applies to
                // CodigoPostal and CantFacturas below.
                delegacion.Codigo = Convert.ToInt32(row.Cells["Codigo"].Value);
                delegacion.Descripcion = row.Cells["Descripcion"].Text;
                delegacion.Tipo = row.Cells["Tipo"].Text;
                delegacion.Direccion = row.Cells["Direccion"].Text;
                delegacion.CodigoPostal = Convert.ToInt64(row.Cells["CodigoPostal"].Value);
               

                // Appends to the existing collection without clearing it first, so whatever the
                // collection already held stays in place.
                empresa.Delegaciones.Add(delegacion);

            }

            Serie serie;


            foreach (UltraGridRow row in this.objZalvovexWinGridSeries.Rows)
            {
                serie = new Serie();


                serie.CodEmpresa = empresa.CodEmpresa;
                serie.SerieLibre = row.Cells["SerieLibre"].Text;
                serie.CantFacturas = Convert.ToInt64(row.Cells["CantFacturas"].Value);
                // Copias is not copied back; it is a display-only column filled from NroCopias.
                serie.TipoSerie = row.Cells["TipoSerie"].Text;
              



                empresa.Series.Add(serie);

            }
        }

        /// <summary>
        /// Save. With no company loaded, it creates one and collects the grid rows. It then reads
        /// the editors, validates, and asks the core whether the company exists to choose between
        /// update and insert. If validation fails, nothing is written.
        /// </summary>
        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            try
            {

                if (this.empresa == null)
                {
                    this.empresa = new EmpresaBCtl();
                    this.LeerGrillas(empresa);
                }

                this.LeerDatosEmpresa(empresa);


                if (ValidarDatos())
                {
                    if (this.getCore().existsEmpresaBCtl(empresa))
                    {
                        this.getCore().updateEmpresaBCtl(empresa);
                    }
                    else
                    {
                        this.getCore().writeEmpresaBCtl(empresa);
                    }
                }
            }
            catch (Exception ex)
            {
                // Replaces the exception's Source with a fixed text before the exception is handed
                // to FormException. This catch covers reading, validating and writing alike.
                ex.Source = "Error al grabar los datos";
                
                FormException formException = new FormException(ex);
                formException.ShowDialog();
            }


        }

        /// <summary>
        /// Checks the fields already copied into empresa, not the editors, so LeerDatosEmpresa must
        /// run first. It does not stop at the first failure: each blank field shows its own message
        /// box. For example, a blank CIF and a blank country give two boxes and a false result.
        /// </summary>
        private bool ValidarDatos()
        {
            bool ok=true;

            if (this.empresa.CodEmpresa.Trim().Equals(string.Empty))
            {
                MessageBox.Show("Debe ingresar el código de empresa");
                ok = false;
            }

            if (this.empresa.Denominacion.Trim().Equals(string.Empty))
            {
                MessageBox.Show("Debe ingresar el nombre de la empresa");
                ok = false;
            }

            if (this.empresa.Domicilio.Trim().Equals(string.Empty))
            {
                MessageBox.Show("Debe ingresar el domicilio de la empresa");
                ok = false;
            }

            if (this.empresa.Cif.Trim().Equals(string.Empty))
            {
                MessageBox.Show("Debe ingresar CIF de la empresa");
                ok = false;
            }

            if (this.empresa.PaisDeEmpresa.Trim().Equals(string.Empty))
            {
                MessageBox.Show("Debe ingresar el pais de la empresa");
                ok = false;
            }

            // A postal code of 0 is what an empty numeric editor yields through Convert.ToInt64,
            // so this catches a missing value.
            if (this.empresa.CodPostal==0)
            {
                MessageBox.Show("Debe ingresar el código postal de la empresa");
                ok = false;
            }

            if (this.empresa.MonedaLegal.Trim().Equals(string.Empty))
            {
                MessageBox.Show("Debe ingresar la moneda legal de la empresa");
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// Opens the branch editor for the current company code. On OK, the screen is rebuilt
        /// through Refrescar from the empresa object already held in memory.
        /// </summary>
        private void objZalvovexButtonAgregarDel_Click(object sender, EventArgs e)
        {
            if (this.empresa != null)
            {
                using (DelegacionesEditForm form = new DelegacionesEditForm(this.empresa.CodEmpresa))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        Refrescar();
                        
                    }
                }
            }
            else
            {
                MessageBox.Show("Debe crear primero la empresa");
            }
        }

        
       

        /// <summary>
        /// Runs a postal code lookup for every value the editor takes. Unknown codes (a null
        /// result) leave the dependent fields as they were.
        /// </summary>
        private void objZalvovexNumericEditorCodPos_ValueChanged(object sender, EventArgs e)
        {

            CodigoPostal cp= this.getCore().readCodigoPostal(Convert.ToInt64(objZalvovexNumericEditorCodPos.Value));
       
            if (cp != null)
            {
                this.ActualizaCodigoPostal(cp);
            }
          
        }

        /// <summary>
        /// Repeats the same lookup when focus leaves the editor, so the dependent fields are
        /// refreshed even if the value did not change.
        /// </summary>
        private void objZalvovexNumericEditorCodPos_Leave(object sender, EventArgs e)
        {
            CodigoPostal cp = this.getCore().readCodigoPostal(Convert.ToInt64(objZalvovexNumericEditorCodPos.Value));

            if (cp != null)
            {
                this.ActualizaCodigoPostal(cp);
            }
        }

        /// <summary>
        /// Closing the form raises FormClosing, which releases the core.
        /// </summary>
        private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void EmpresaBoundFormTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.releaseCore();
        }

        /// <summary>
        /// On OK, the company's series are re-read from the core before Refrescar rebuilds the
        /// grids. This way the series grid includes whatever the dialog stored.
        /// </summary>
        private void objZalvovexButtonAgregarSerie_Click(object sender, EventArgs e)
        {
            if (this.empresa != null)
            {
                using (SeriesEditForm form = new SeriesEditForm(this.empresa.CodEmpresa))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        this.empresa.Series = this.getCore().readSeriesByEmpresa(this.empresa.CodEmpresa);
                        Refrescar();

                    }
                }
            }
            else
            {
                MessageBox.Show("Debe crear primero la empresa");
            }
        }


        /// <summary>
        /// Country search. Only the code is written to the country editor.
        /// </summary>
        private void objZalvovexButtonBuscarPais_Click(object sender, EventArgs e)
        {
            using (PaisSearchBoundForm form = new PaisSearchBoundForm())
            {

                if (form.ShowDialog() == DialogResult.OK)
                {
                    Pais po = (Pais)form.getSelectedObject();
                    if (po != null)
                    {
                        this.objZalvovexTextEditorPaisEmp.Text = po.Codigo;
                    }
                }

            }
        }

        /// <summary>
        /// Deletes only a company the core reports as existing. A company built in memory but never
        /// saved is left untouched, and the screen is not cleared.
        /// </summary>
        private void objZalvovexButtonEliminar_Click(object sender, EventArgs e)
        {
            if (this.empresa != null)
            {
                if (this.getCore().existsEmpresaBCtl(empresa))
                {
                    this.getCore().deleteEmpresaBCtl(this.empresa);
                    // The company is cleared to null, so Refrescar takes its empty branch and
                    // clears the fields.
                    this.empresa = null;
                    this.Refrescar();
                }
            }
        }

        #region Methods

        /// <summary>
        /// Repaints the screen from empresa. A loaded company refills the editors and rebuilds and
        /// restarts both grids; a null company clears everything.
        /// </summary>
        private void Refrescar()
        {
            // Lo re iniciamos por que si no limpiar los datos de la grilla corre el riesgo
            // de borrar datos reales de lo que hay en la ddbb
            if (this.empresa != null)
            {
                this.objZalvovexTextEditorCodEmp.Text = this.empresa.CodEmpresa;
                this.objZalvovexTextEditorDen.Text = this.empresa.Denominacion;
                this.objZalvovexTextEditorCodEmp.SoloLectura = true;
                this.objZalvovexTextEditorCIF.Text = this.empresa.Cif;
                this.objZalvovexTextEditorPaisEmp.Text = this.empresa.PaisDeEmpresa;
                this.objZalvovexTextEditorMonCod.Text = this.empresa.MonedaLegal;

                // Same rule as on load: the currency description is refreshed only for a non-blank
                // currency code.
                if (!empresa.MonedaLegal.Trim().Equals(string.Empty))
                {
                    this.objZalvovexTextEditorMonDes.Text = this.getCore().readMoneda(this.empresa.MonedaLegal).Descripcion;
                }

                this.objZalvovexTextEditorDom.Text = this.empresa.Domicilio;
                this.objZalvovexNumericEditorCodPos.Value = this.empresa.CodPostal;

                // lo dejamos vacios estos campos
                // como estaban no tiene sentido
                this.objZalvovexTextEditorDesCodPos.Text = string.Empty;
                // These derived fields are blanked after the postal code Value is assigned. They
                // end up empty even where the ValueChanged handler has just filled them. The
                // province editor is not included in this clearing.
                this.objZalvovexTextEditorPais.Text = string.Empty;
                this.objZalvovexTextEditorPob.Text = string.Empty;

                this.objZalvovexTextEditorTel.Text = this.empresa.Telefono;
                this.objZalvovexTextEditorMail.Text = this.empresa.EMail;
                this.objZalvovexTextEditorFax.Text = this.empresa.Fax;

                // Both grids get new managers bound to the current collections. This is how the
                // series list re-read after SeriesEditForm becomes visible.
                this.iniciarGridDelegaciones();
                this.iniciarGridSeries();

                this.objZalvovexUltraGridManagerDelegac.Start();
                this.objZalvovexUltraGridManagerSeries.Start();


            }
            else
            {
                // Resets every editor to its empty state. The numeric postal code goes back to 0,
                // and the code editor is unlocked so a new company code can be typed.
                this.objZalvovexTextEditorCodEmp.Text = string.Empty;
                this.objZalvovexTextEditorDen.Text = string.Empty;
                this.objZalvovexTextEditorCodEmp.SoloLectura = false;
                this.objZalvovexTextEditorCIF.Text = string.Empty;
                this.objZalvovexTextEditorPaisEmp.Text = string.Empty;
                this.objZalvovexTextEditorMonCod.Text = string.Empty;
                this.objZalvovexTextEditorMonDes.Text = string.Empty;
                this.objZalvovexTextEditorDom.Text = string.Empty;
                this.objZalvovexNumericEditorCodPos.Value = 0;
                this.objZalvovexTextEditorDesCodPos.Text = string.Empty;
                this.objZalvovexTextEditorPais.Text = string.Empty;
                this.objZalvovexTextEditorPob.Text = string.Empty;
                this.objZalvovexTextEditorTel.Text = string.Empty;
                this.objZalvovexTextEditorMail.Text = string.Empty;
                this.objZalvovexTextEditorFax.Text = string.Empty;
                // The grids let go of the last company's branches and series, as when the screen opens.
                this.objZalvovexWinGridDelegaciones.DataSource = null;
                this.objZalvovexWinGridSeries.DataSource = null;
            }
        }

     
        #endregion


    }
}
