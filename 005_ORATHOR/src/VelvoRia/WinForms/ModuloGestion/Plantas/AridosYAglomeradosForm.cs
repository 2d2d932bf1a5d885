/*
 * Weighbridge notes are typed into editors, checked against their scale and subdirectory, and
 * stored. They are listed in a grid filtered by search text. CargarAlbaranes keeps the loaded
 * notes in bcAlbaranes and binds a row per note to the grid in the same order, and Borrar relies
 * on that order to find the note behind the active row. Guardar builds a note from the editors,
 * looks up the scale and subdirectory, rejects duplicates, fills the derived fields, validates,
 * writes and reloads. F2 saves, F5 reloads and Escape closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VelvoRia.Core;
using VelvoRia.Core.Gestion;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;

namespace VelvoRia.WinForms.ModuloGestion.Plantas
{
    /// <summary>
    /// Áridos y aglomerados (option 1000012 of the plants menu): the weighbridge delivery notes of aggregates (files
    /// ARI) and asphalt mixes (AGL, HOR) of a scale's subdirectory (Net10BasculaAlbaranes), through
    /// BasculaAlbaranController. A note entered is checked by isValidBasculaAlbaran (customer, destination works or
    /// cost centre, article and its components) and written by writeBasculaAlbaran, which also writes the sales
    /// note or the material transfers it stands for. The list shows the notes stored; a note can be deleted.
    /// </summary>
    public class AridosYAglomeradosForm : FormKey, IScreenId
    {
        /// <summary>
        /// One core instance serves the form for its whole life; every read, check, write and
        /// delete below goes through it.
        /// </summary>
        private ICore coreFactory = CoreFactory.createCore();
        /// <summary>
        /// This holds the notes last loaded; grid row N shows element N, and it is replaced after
        /// each save or delete.
        /// </summary>
        private BusinessContainer<BasculaAlbaran> bcAlbaranes;

        public AridosYAglomeradosForm()
        {
            InitializeComponent();
            setScreenId();
            // The date editor gets today's date before the first list load, so a new note defaults
            // to today.
            objZalvovexDateTimeEditorFecha.Value = DateTime.Today;
            CargarAlbaranes();
        }

        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("10", "1000012");
            this.Text = this.Text + screenId;
        }

        private void CargarAlbaranes()
        {
            // The trimmed search box is the filter; an empty box passes an empty string.
            bcAlbaranes = coreFactory.readBasculaAlbaran(objZalvovexTextEditorBuscar.Text.Trim(), -1);
            // The columns are added without a type, so they are string columns and the grid shows
            // and sorts their values as text.
            DataTable dtAlbaranes = new DataTable("Albaranes");
            foreach (string sColumna in new[] { "Bascula", "Subdirectorio", "Numero", "Tipo", "Fecha", "Articulo", "Cliente", "Obra", "PesoNeto", "AlbaranVenta", "Intercambio" })
                dtAlbaranes.Columns.Add(sColumna);
            // One row is added per note in collection order, which keeps grid index and collection
            // index equal.
            foreach (BasculaAlbaran objAlbaran in bcAlbaranes)
                dtAlbaranes.Rows.Add(objAlbaran.CodBascula.Trim(), objAlbaran.CodSubdirectorio.Trim(), objAlbaran.NroAlbaran, objAlbaran.TipoAlbaran,
                    objAlbaran.Fecha.ToShortDateString(), objAlbaran.Articulo_CodDesc, objAlbaran.CodCliente + " " + objAlbaran.NombreCliente,
                    objAlbaran.Obra_CodDesc, objAlbaran.PesoNeto, objAlbaran.NroAlbaranORA, objAlbaran.CodIntercambioORA);
            objZalvovexWinGridAlbaranes.DataSource = dtAlbaranes;
        }

        /// <summary>
        /// The note takes the company of its scale and the file type and cost centre of its subdirectory, as the
        /// controller reads them; what the controller refuses is shown with the note's errors and nothing is stored.
        /// </summary>
        private void Guardar()
        {
            BasculaAlbaran objAlbaran = new BasculaAlbaran();
            objAlbaran.CodBascula = objZalvovexTextEditorBascula.Text.Trim();
            objAlbaran.CodSubdirectorio = objZalvovexTextEditorSubdirectorio.Text.Trim();
            // Convert.ToInt64 turns a null editor value into 0, so an empty number field gives
            // note number 0.
            objAlbaran.NroAlbaran = Convert.ToInt64(objZalvovexNumericEditorNumero.Value);
            // The type is upper-cased, so "e" and "E" are stored and checked for duplicates as the
            // same type.
            objAlbaran.TipoAlbaran = objZalvovexTextEditorTipo.Text.Trim().ToUpper();
            // Only the date part is kept, dropping any time the editor holds.
            objAlbaran.Fecha = Convert.ToDateTime(objZalvovexDateTimeEditorFecha.Value).Date;
            objAlbaran.CodArticulo = objZalvovexTextEditorArticulo.Text.Trim();
            objAlbaran.DesArticulo = objZalvovexTextEditorDesArticulo.Text.Trim();
            objAlbaran.CodCliente = Convert.ToInt64(objZalvovexNumericEditorCliente.Value);
            objAlbaran.NombreCliente = objZalvovexTextEditorNombreCliente.Text.Trim();
            objAlbaran.CodObra = Convert.ToInt64(objZalvovexNumericEditorObra.Value);
            objAlbaran.NombreObra = objZalvovexTextEditorNombreObra.Text.Trim();
            objAlbaran.PesoBruto = Convert.ToDecimal(objZalvovexNumericEditorPesoBruto.Value);
            objAlbaran.PesoTara = Convert.ToDecimal(objZalvovexNumericEditorPesoTara.Value);
            // The net weight is derived, not typed: 32000 gross minus 12000 tare gives 20000; a
            // tare above the gross gives a negative net here.
            objAlbaran.PesoNeto = objAlbaran.PesoBruto - objAlbaran.PesoTara;
            objAlbaran.Precio = Convert.ToDecimal(objZalvovexNumericEditorPrecio.Value);
            objAlbaran.MatriculaCamion = objZalvovexTextEditorCamion.Text.Trim();
            objAlbaran.MatriculaRemolque = objZalvovexTextEditorRemolque.Text.Trim();
            objAlbaran.DniConductor = objZalvovexTextEditorDniConductor.Text.Trim();
            objAlbaran.NombreConductor = objZalvovexTextEditorNombreConductor.Text.Trim();
            try
            {
                // The subdirectory is read only when the scale exists, so a null objSub covers
                // both an unknown scale and an unknown subdirectory with one message.
                Bascula objBascula = coreFactory.readBascula(objAlbaran.CodBascula);
                BasculaSub objSub = objBascula == null ? null : coreFactory.readBasculaSub(objAlbaran.CodBascula, objAlbaran.CodSubdirectorio);
                if (objSub == null)
                {
                    ZalvovexMessageBox.Show("No existe el subdirectorio " + objAlbaran.CodSubdirectorio + " de la báscula " + objAlbaran.CodBascula, "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Info);
                    return;
                }
                // The duplicate check uses scale, subdirectory, number and type, so the same
                // number may exist once for each type.
                if (coreFactory.existsBasculaAlbaran(objAlbaran.CodBascula, objAlbaran.CodSubdirectorio, objAlbaran.NroAlbaran, objAlbaran.TipoAlbaran))
                {
                    ZalvovexMessageBox.Show("El albarán " + objAlbaran.NroAlbaran + " ya está registrado", "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Info);
                    return;
                }
                // objBascula cannot be null here, because objSub is only non-null when the scale
                // was found.
                objAlbaran.EmpresaBascula = objBascula.Empresa.Trim();
                objAlbaran.TipoArchivo = objSub.TipoArchivo.Trim();
                objAlbaran.CCSubD = objSub.CodCentroCostos.Trim();
                // The comparison is exact and case-sensitive after trimming: only "ARI" is an
                // aggregate, and any other file type counts as a mix.
                objAlbaran.EsAglomerado = !objAlbaran.TipoArchivo.Equals("ARI");
                // Mixes are written as the components of their formula.
                objAlbaran.FueDescompuesto = objAlbaran.EsAglomerado ? "S" : "N";
                // When validation fails, its reasons are read back from the note through GetError.
                if (!coreFactory.isValidBasculaAlbaran(objAlbaran))
                {
                    ZalvovexMessageBox.Show(objAlbaran.GetError(), "Datos no válidos", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Error);
                    return;
                }
                // After the write the list is reloaded, so the new note appears in the grid and in
                // bcAlbaranes.
                coreFactory.writeBasculaAlbaran(objAlbaran);
                CargarAlbaranes();
            }
            catch (Exception ex)
            {
                // Any exception from the reads, the validation or the write ends here; the editors
                // keep their values so the note can be corrected and saved again.
                using (FormException formException = new FormException(ex))
                {
                    formException.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Without an active row nothing happens; otherwise the note is taken from bcAlbaranes at
        /// the row's index and deleted only after a Yes.
        /// </summary>
        private void Borrar()
        {
            if (objZalvovexWinGridAlbaranes.ActiveRow == null) return;
            BasculaAlbaran objAlbaran = bcAlbaranes[objZalvovexWinGridAlbaranes.ActiveRow.Index];
            if (ZalvovexMessageBox.Show("¿Desea eliminar el item seleccionado?", "Confirmación", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                coreFactory.deleteBasculaAlbaran(objAlbaran);
                CargarAlbaranes();
            }
            catch (Exception ex)
            {
                using (FormException formException = new FormException(ex))
                {
                    formException.ShowDialog();
                }
            }
        }

        /// <summary>
        /// F2 runs the same save as the Guardar button.
        /// </summary>
        protected override bool F2()
        {
            Guardar();
            return true;
        }

        /// <summary>
        /// F5 reloads the list with the current search text, as the Buscar button does.
        /// </summary>
        protected override bool F5()
        {
            CargarAlbaranes();
            return true;
        }

        /// <summary>
        /// Escape closes the form without saving the editors.
        /// </summary>
        protected override bool Escape()
        {
            this.Close();
            return true;
        }

        #region Designer

        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorBuscar;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridAlbaranes;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorBascula;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorSubdirectorio;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorNumero;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTipo;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorArticulo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDesArticulo;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCliente;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombreCliente;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombreObra;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorPesoBruto;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorPesoTara;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorPrecio;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCamion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorRemolque;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDniConductor;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombreConductor;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscar;
        private WelriTor.ZalvovexButton objZalvovexButtonGuardar;
        private WelriTor.ZalvovexButton objZalvovexButtonBorrar;

        /// <summary>
        /// Layout is suspended while every control is created through Editor, Numero and Boton,
        /// which also add them to Controls. The grid is read-only and a click selects the whole
        /// row. The Buscar, Guardar and Borrar buttons are bound to CargarAlbaranes, Guardar and
        /// Borrar.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // The notes stored, found by text
            // 
            this.objZalvovexTextEditorBuscar = Editor("objZalvovexTextEditorBuscar", "Buscar", 12, 12, 200);
            this.objZalvovexButtonBuscar = Boton("objZalvovexButtonBuscar", "Buscar", 336, 10);
            this.objZalvovexButtonBuscar.Click += delegate { CargarAlbaranes(); };
            this.objZalvovexWinGridAlbaranes = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexWinGridAlbaranes.Name = "objZalvovexWinGridAlbaranes";
            this.objZalvovexWinGridAlbaranes.Location = new System.Drawing.Point(12, 42);
            this.objZalvovexWinGridAlbaranes.Size = new System.Drawing.Size(900, 200);
            this.objZalvovexWinGridAlbaranes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridAlbaranes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.objZalvovexWinGridAlbaranes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridAlbaranes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.Controls.Add(this.objZalvovexWinGridAlbaranes);
            // 
            // A new note
            // 
            this.objZalvovexTextEditorBascula = Editor("objZalvovexTextEditorBascula", "Báscula", 12, 254, 80);
            this.objZalvovexTextEditorSubdirectorio = Editor("objZalvovexTextEditorSubdirectorio", "Subdirectorio", 312, 254, 100);
            this.objZalvovexNumericEditorNumero = Numero("objZalvovexNumericEditorNumero", "Albarán", 612, 254, Infragistics.Win.UltraWinEditors.NumericType.Integer);
            this.objZalvovexTextEditorTipo = Editor("objZalvovexTextEditorTipo", "Tipo (E/S)", 12, 282, 30);
            this.Controls.Add(new WelriTor.ZalvovexLabel { Text = "Fecha", Location = new System.Drawing.Point(312, 285), Size = new System.Drawing.Size(105, 18) });
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(422, 282);
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(110, 21);
            this.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.objZalvovexTextEditorArticulo = Editor("objZalvovexTextEditorArticulo", "Artículo", 12, 310, 150);
            this.objZalvovexTextEditorDesArticulo = Editor("objZalvovexTextEditorDesArticulo", "Descripción", 312, 310, 300);
            this.objZalvovexNumericEditorCliente = Numero("objZalvovexNumericEditorCliente", "Cliente", 12, 338, Infragistics.Win.UltraWinEditors.NumericType.Integer);
            this.objZalvovexTextEditorNombreCliente = Editor("objZalvovexTextEditorNombreCliente", "Nombre cliente", 312, 338, 300);
            this.objZalvovexNumericEditorObra = Numero("objZalvovexNumericEditorObra", "Obra", 12, 366, Infragistics.Win.UltraWinEditors.NumericType.Integer);
            this.objZalvovexTextEditorNombreObra = Editor("objZalvovexTextEditorNombreObra", "Nombre obra", 312, 366, 300);
            this.objZalvovexNumericEditorPesoBruto = Numero("objZalvovexNumericEditorPesoBruto", "Peso bruto", 12, 394, Infragistics.Win.UltraWinEditors.NumericType.Decimal);
            this.objZalvovexNumericEditorPesoTara = Numero("objZalvovexNumericEditorPesoTara", "Peso tara", 312, 394, Infragistics.Win.UltraWinEditors.NumericType.Decimal);
            this.objZalvovexNumericEditorPrecio = Numero("objZalvovexNumericEditorPrecio", "Precio", 612, 394, Infragistics.Win.UltraWinEditors.NumericType.Decimal);
            this.objZalvovexTextEditorCamion = Editor("objZalvovexTextEditorCamion", "Camión", 12, 422, 100);
            this.objZalvovexTextEditorRemolque = Editor("objZalvovexTextEditorRemolque", "Remolque", 312, 422, 100);
            this.objZalvovexTextEditorDniConductor = Editor("objZalvovexTextEditorDniConductor", "DNI conductor", 12, 450, 100);
            this.objZalvovexTextEditorNombreConductor = Editor("objZalvovexTextEditorNombreConductor", "Conductor", 312, 450, 300);
            this.objZalvovexButtonGuardar = Boton("objZalvovexButtonGuardar", "Guardar", 728, 488);
            this.objZalvovexButtonGuardar.Click += delegate { Guardar(); };
            this.objZalvovexButtonBorrar = Boton("objZalvovexButtonBorrar", "Borrar", 818, 488);
            this.objZalvovexButtonBorrar.Click += delegate { Borrar(); };
            // 
            // AridosYAglomeradosForm
            // 
            this.ClientSize = new System.Drawing.Size(924, 526);
            this.Name = "AridosYAglomeradosForm";
            this.Text = "Áridos y aglomerados";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The label goes at (x, y+3) and the editor 110 pixels to its right: x 312 puts the editor
        /// at 422, with the given width and height 21.
        /// </summary>
        private WelriTor.ZalvovexTextEditor Editor(string sNombre, string sEtiqueta, int x, int y, int ancho)
        {
            this.Controls.Add(new WelriTor.ZalvovexLabel { Text = sEtiqueta, Location = new System.Drawing.Point(x, y + 3), Size = new System.Drawing.Size(105, 18) });
            WelriTor.ZalvovexTextEditor editor = new WelriTor.ZalvovexTextEditor();
            editor.Name = sNombre;
            editor.Location = new System.Drawing.Point(x + 110, y);
            editor.Size = new System.Drawing.Size(ancho, 21);
            this.Controls.Add(editor);
            return editor;
        }

        /// <summary>
        /// This follows the same layout as Editor with a fixed width of 120; integer type is used
        /// for codes and the note number, decimal for weights and price.
        /// </summary>
        private WelriTor.ZalvovexNumericEditor Numero(string sNombre, string sEtiqueta, int x, int y, Infragistics.Win.UltraWinEditors.NumericType tipo)
        {
            this.Controls.Add(new WelriTor.ZalvovexLabel { Text = sEtiqueta, Location = new System.Drawing.Point(x, y + 3), Size = new System.Drawing.Size(105, 18) });
            WelriTor.ZalvovexNumericEditor editor = new WelriTor.ZalvovexNumericEditor();
            editor.Name = sNombre;
            editor.NumericType = tipo;
            editor.Location = new System.Drawing.Point(x + 110, y);
            editor.Size = new System.Drawing.Size(120, 21);
            this.Controls.Add(editor);
            return editor;
        }

        /// <summary>
        /// The button is 84 by 26 at the given point and is added to the form before it is
        /// returned.
        /// </summary>
        private WelriTor.ZalvovexButton Boton(string sNombre, string sTexto, int x, int y)
        {
            WelriTor.ZalvovexButton boton = new WelriTor.ZalvovexButton();
            boton.Name = sNombre;
            boton.Text = sTexto;
            boton.Location = new System.Drawing.Point(x, y);
            boton.Size = new System.Drawing.Size(84, 26);
            this.Controls.Add(boton);
            return boton;
        }

        #endregion
    }
}
