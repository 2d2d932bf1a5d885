/*
 * Edits one category record of the PueTra table: a code, a description, a database code, a
 * unitario code and thirteen decimal cost values. The user picks a code by typing it or through a
 * search. Leaving the code field loads the stored record with Refrescar, or clears the form with
 * Limpiar when the code is new. Choosing a database enables the unitario controls. Both the
 * Aceptar button and F2 run ComprobacionesErrorProvider and then Grabar. Grabar inserts or updates
 * inside one transaction and reports success only through bGrabado. Grabar builds dArrayValores in
 * the same column order that Refrescar reads back, so the two lists must change together.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ORATHOR.LogicaDeNegocio;
using VelvoRia.LogicaNegocio;
using WelriTor;
using Zalvovex.WinForms.Util;
using GarlaVan;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador
{
    public class FormPuestoTrabajador : FormKey, IScreenId
    {
        /// <summary>
        /// Holds the thirteen values in the order Grabar passes them to Insert and Update: 0–3 are
        /// the Empresa hour costs, 4–7 the Trabajador hour costs, 8 Dieta, 9 Media Dieta, 10 Dieta
        /// en el Extranjero, 11 Otros Gastos, 12 Costo Kilometro. Refrescar reads columns 0–12 in
        /// this same order.
        /// </summary>
        private decimal[] dArrayValores;
        /// <summary>
        /// Grabar sets this to false on entry and to true only after commit. F2 and the Aceptar
        /// handler read it right after calling Grabar, because Grabar swallows database errors and
        /// returns nothing.
        /// </summary>
        private bool bGrabado;
        /// <summary>
        /// Owns the three ErrorProviders, which are created with this container, so Dispose
        /// releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxSeleccion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigo;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaCodigo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorUnitario;
        private WelriTor.ZalvovexLabel objZalvovexLabelPeriodo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionUnitario;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCategoria;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaUnitario;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigo;
        private WelriTor.ZalvovexLabel objZalvovexLabelEmpresa;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxCostosHoras;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxAcciones;
        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
        private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxTrabajador;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxEmpresa;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTMediaDieta;
        private WelriTor.ZalvovexLabel zalvovexLabel7;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTDieta;
        private WelriTor.ZalvovexLabel zalvovexLabel8;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTHorasNocturnas;
        private WelriTor.ZalvovexLabel zalvovexLabel9;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTHorasFestivas;
        private WelriTor.ZalvovexLabel zalvovexLabel10;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTExtrasNormales;
        private WelriTor.ZalvovexLabel zalvovexLabel11;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTHorasNormales;
        private WelriTor.ZalvovexLabel zalvovexLabel12;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorEHorasNocturnas;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorEHorasFestivas;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorEExtrasNormales;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorEHorasNormales;
        private WelriTor.ZalvovexLabel zalvovexLabel13;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTCostoKm;
        private WelriTor.ZalvovexLabel zalvovexLabel14;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTOGastos;
        private WelriTor.ZalvovexLabel zalvovexLabel15;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTDietaEx;
        private WelriTor.ZalvovexLabel zalvovexLabel16;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorBDatos;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaBDatos;
        /// <summary>
        /// There is one provider per validated field, so each icon can be set and cleared on its
        /// own. ComprobacionesErrorProvider sets all three. The code icon is cleared only by its
        /// ValueChanged handler; the other two are also cleared when their check passes.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderCodigo;
        private System.Windows.Forms.ErrorProvider objErrorProviderBD;
        private System.Windows.Forms.ErrorProvider objErrorProviderUnitario;

        public FormPuestoTrabajador()
        {
            // InitializeComponent must run first, because InitializeForm and the calls below use
            // the controls it creates.
            InitializeComponent();
            InitializeForm();

            // This passes the same screen code, "0700156", that setScreenId uses, together with
            // the user's language.
            Regionalizar.recorrerControles(this, "0700156", DatosUser.Idioma);
            // setScreenId appends to the Text set by the designer, and the save message later uses
            // that Text as its caption.
            setScreenId();
        }

        /// <summary>
        /// This is the F2 shortcut. It returns true and sets DialogResult OK only when validation
        /// passes and Grabar commits the save. An exception resets DialogResult to None, so the form
        /// stays open.
        /// </summary>
        protected override bool F2()
        {
            try
            {
                // Validation runs here and again inside Grabar, so the database existence lookups
                // run twice for each save.
                if (ComprobacionesErrorProvider())
                {
                    Grabar();
                    if (bGrabado)
                    {
                        this.DialogResult = DialogResult.OK;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
                this.DialogResult = DialogResult.None;
            }
            // F2 reaches this line when validation fails or when Grabar caught its own database
            // error and left bGrabado false.
            return false;
        }

        #region Eventos de formulario

        /// <summary>
        /// Closes without saving. FormClosed then releases the form's reference.
        /// </summary>
        protected override bool Escape()
        {
            this.Close();
            return true;
        }

        #endregion

        /// <summary>
        /// Called once from the constructor. It gives the three search buttons the same image, then
        /// positions the error icons.
        /// </summary>
        private void InitializeForm()
        {
            objZalvovexButtonBusquedaBDatos.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaCodigo.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaUnitario.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();

            objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objZalvovexButtonCancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();

            ConfigurarErrorProviders();
        }

        /// <summary>
        /// Each icon sits to the right of its field with 2 pixels of padding. Without this, the
        /// providers use their default placement.
        /// </summary>
        private void ConfigurarErrorProviders()
        {
            objErrorProviderCodigo.SetIconAlignment(objZalvovexTextEditorCodigo, ErrorIconAlignment.MiddleRight);
            objErrorProviderCodigo.SetIconPadding(objZalvovexTextEditorCodigo, 2);
            objErrorProviderBD.SetIconAlignment(objZalvovexTextEditorBDatos, ErrorIconAlignment.MiddleRight);
            objErrorProviderBD.SetIconPadding(objZalvovexTextEditorBDatos, 2);
            objErrorProviderUnitario.SetIconAlignment(objZalvovexTextEditorUnitario, ErrorIconAlignment.MiddleRight);
            objErrorProviderUnitario.SetIconPadding(objZalvovexTextEditorUnitario, 2);
        }

        /// <summary>
        /// Reads the thirteen editor values, validates, then writes one row. It inserts when the
        /// trimmed code is not yet stored and updates otherwise.
        /// </summary>
        private void Grabar()
        {
            // This reset means a skipped save (validation failed) or a failed save both read as
            // false to the caller.
            bGrabado = false;

            // The array is rebuilt on every call, so values from an earlier save never leak into
            // this one.
            dArrayValores = new decimal[13];

            // Each value goes through its string form and back to decimal. Both conversions use
            // the current culture, so a value such as 12.50 makes the round trip unchanged. These
            // lines sit outside the try block, so an exception here reaches the caller. F2 catches
            // it and shows FormException.
            dArrayValores[0] = decimal.Parse(objZalvovexCurrencyEditorEHorasNormales.Value.ToString());
            dArrayValores[1] = decimal.Parse(objZalvovexCurrencyEditorEExtrasNormales.Value.ToString());
            dArrayValores[2] = decimal.Parse(objZalvovexCurrencyEditorEHorasFestivas.Value.ToString());
            dArrayValores[3] = decimal.Parse(objZalvovexCurrencyEditorEHorasNocturnas.Value.ToString());
            dArrayValores[4] = decimal.Parse(objZalvovexCurrencyEditorTHorasNormales.Value.ToString());
            dArrayValores[5] = decimal.Parse(objZalvovexCurrencyEditorTExtrasNormales.Value.ToString());
            dArrayValores[6] = decimal.Parse(objZalvovexCurrencyEditorTHorasFestivas.Value.ToString());
            dArrayValores[7] = decimal.Parse(objZalvovexCurrencyEditorTHorasNocturnas.Value.ToString());
            dArrayValores[8] = decimal.Parse(objZalvovexCurrencyEditorTDieta.Value.ToString());
            dArrayValores[9] = decimal.Parse(objZalvovexCurrencyEditorTMediaDieta.Value.ToString());
            dArrayValores[10] = decimal.Parse(objZalvovexCurrencyEditorTDietaEx.Value.ToString());
            dArrayValores[11] = decimal.Parse(objZalvovexCurrencyEditorTOGastos.Value.ToString());
            dArrayValores[12] = decimal.Parse(objZalvovexCurrencyEditorTCostoKm.Value.ToString());

            // This repeats the check the callers already made, so Grabar also refuses to write
            // when it is called on its own.
            if (ComprobacionesErrorProvider())
            {
                Zalvovex.BasesDatos.BBDD dbConexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
                try
                {
                    // The fields are trimmed before writing, and the trimmed code is also the one
                    // checked with Existe.
                    string Codigo = objZalvovexTextEditorCodigo.Text.Trim();
                    string Descripcion = objZalvovexTextEditorCategoria.Text.Trim();
                    string BaseDatos = objZalvovexTextEditorBDatos.Text.Trim();
                    string Unitario = objZalvovexTextEditorUnitario.Text.Trim();

                    // The existence check runs inside the transaction, so the check and the
                    // following insert or update share one unit of work.
                    dbConexion.beginTransaction();
                    // For example, a code not yet in PueTra goes to Insert; saving the same code a
                    // second time goes to Update with the same arguments.
                    if (!VelvoRia.SQLOrathor.Tablas.PueTra.Existe(Codigo, dbConexion))
                    {
                        VelvoRia.SQLOrathor.Tablas.PueTra.Insert(Codigo, Descripcion, BaseDatos, Unitario, dArrayValores, dbConexion);
                    }
                    else
                    {
                        VelvoRia.SQLOrathor.Tablas.PueTra.Update(Codigo, Descripcion, BaseDatos, Unitario, dArrayValores, dbConexion);
                    }
                    dbConexion.commitTransaction();
                    // bGrabado is set only after commitTransaction returns, so a failure during
                    // commit leaves it false.
                    bGrabado = true;
                }
                catch (Exception ex)
                {
                    // On failure the transaction is rolled back, and the error is logged and shown
                    // here. It is not rethrown; callers check bGrabado to know whether the save
                    // committed.
                    dbConexion.rollbackTransaction();

                    BrariTor.Log.LogException(ex);
                    LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
        }

        /// <summary>
        /// Fills the form from the stored record for the current code. Each text field comes from
        /// its own query on the untrimmed code text.
        /// </summary>
        private void Refrescar()
        {
            Zalvovex.BasesDatos.BBDD dbConexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            objZalvovexTextEditorCategoria.Text = VelvoRia.SQLOrathor.Tablas.PueTra.Descripcion(objZalvovexTextEditorCodigo.Text, dbConexion);
            objZalvovexTextEditorBDatos.Text = VelvoRia.SQLOrathor.Tablas.PueTra.BaseDatos(objZalvovexTextEditorCodigo.Text, dbConexion);
            objZalvovexTextEditorUnitario.Text = VelvoRia.SQLOrathor.Tablas.PueTra.CodUnitario(objZalvovexTextEditorCodigo.Text, dbConexion);
            // The description lookup reads the database and unitario text written by the two lines
            // above, so these lines must stay in this order.
            objZalvovexTextEditorDescripcionUnitario.Text = VelvoRia.SQLOrathor.Tablas.BDUnitarios.DescripcionUnitario(objZalvovexTextEditorBDatos.Text, objZalvovexTextEditorUnitario.Text, dbConexion);

            // If no cost row comes back, the currency editors keep whatever values they already
            // showed.
            DataTable dtCostosHoras = VelvoRia.SQLOrathor.Tablas.PueTra.CostoHoras(objZalvovexTextEditorCodigo.Text, dbConexion);
            if (dtCostosHoras.Rows.Count > 0)
            {
                // Column indexes 0–12 match the dArrayValores positions used by Grabar.
                objZalvovexCurrencyEditorEHorasNormales.Value = Convert.ToDecimal(dtCostosHoras.Rows[0][0]);
                objZalvovexCurrencyEditorEExtrasNormales.Value = Convert.ToDecimal(dtCostosHoras.Rows[0][1]);
                objZalvovexCurrencyEditorEHorasFestivas.Value = Convert.ToDecimal(dtCostosHoras.Rows[0][2]);
                objZalvovexCurrencyEditorEHorasNocturnas.Value = Convert.ToDecimal(dtCostosHoras.Rows[0][3]);
                objZalvovexCurrencyEditorTHorasNormales.Value = Convert.ToDecimal(dtCostosHoras.Rows[0][4]);
                objZalvovexCurrencyEditorTExtrasNormales.Value = Convert.ToDecimal(dtCostosHoras.Rows[0][5]);
                objZalvovexCurrencyEditorTHorasFestivas.Value = Convert.ToDecimal(dtCostosHoras.Rows[0][6]);
                objZalvovexCurrencyEditorTHorasNocturnas.Value = Convert.ToDecimal(dtCostosHoras.Rows[0][7]);
                objZalvovexCurrencyEditorTDieta.Value = Convert.ToDecimal(dtCostosHoras.Rows[0][8]);
                objZalvovexCurrencyEditorTMediaDieta.Value = Convert.ToDecimal(dtCostosHoras.Rows[0][9]);
                objZalvovexCurrencyEditorTDietaEx.Value = Convert.ToDecimal(dtCostosHoras.Rows[0][10]);
                objZalvovexCurrencyEditorTOGastos.Value = Convert.ToDecimal(dtCostosHoras.Rows[0][11]);
                objZalvovexCurrencyEditorTCostoKm.Value = Convert.ToDecimal(dtCostosHoras.Rows[0][12]);
            }
        }

        /// <summary>
        /// Runs when the typed code is not stored. It clears every field except the code itself, so
        /// the user can enter a new record under that code.
        /// </summary>
        private void Limpiar()
        {
            objZalvovexTextEditorCategoria.Text = string.Empty;
            objZalvovexTextEditorBDatos.Text = string.Empty;
            objZalvovexTextEditorUnitario.Text = string.Empty;
            objZalvovexTextEditorDescripcionUnitario.Text = string.Empty;

            objZalvovexCurrencyEditorEHorasNormales.Value = 0;
            objZalvovexCurrencyEditorEExtrasNormales.Value = 0;
            objZalvovexCurrencyEditorEHorasFestivas.Value = 0;
            objZalvovexCurrencyEditorEHorasNocturnas.Value = 0;
            objZalvovexCurrencyEditorTHorasNormales.Value = 0;
            objZalvovexCurrencyEditorTExtrasNormales.Value = 0;
            objZalvovexCurrencyEditorTHorasFestivas.Value = 0;
            objZalvovexCurrencyEditorTHorasNocturnas.Value = 0;
            objZalvovexCurrencyEditorTDieta.Value = 0;
            objZalvovexCurrencyEditorTMediaDieta.Value = 0;
            objZalvovexCurrencyEditorTDietaEx.Value = 0;
            objZalvovexCurrencyEditorTOGastos.Value = 0;
            objZalvovexCurrencyEditorTCostoKm.Value = 0;

            // The unitario controls stay disabled until a database is chosen again, either through
            // its search button or by leaving the database field with an existing code. Refrescar
            // does not change this state.
            objZalvovexButtonBusquedaUnitario.Enabled = false;
            objZalvovexTextEditorUnitario.Enabled = false;
        }

        /// <summary>
        /// Checks all three fields without stopping at the first failure, so every error icon shows
        /// at once. For example, an empty code and a missing database set two icons and return
        /// false. The code check only tests for empty text, because an unknown code is valid and
        /// leads to an insert.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            Zalvovex.BasesDatos.BBDD dbConexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            bool success = true;

            // Comprueba si se ha seleccionado una categoria
            if (objZalvovexTextEditorCodigo.Text.Equals(""))
            {
                objErrorProviderCodigo.SetError(objZalvovexTextEditorCodigo, "Debe seleccionar una categoría");
                success = false;
            }

            // Comprueba que se haya seleccionado el codigo de la base de datos.
            if (objZalvovexTextEditorBDatos.Text.Equals(""))
            {
                objErrorProviderBD.SetError(objZalvovexTextEditorBDatos, "Debe seleccionar una base de datos");
                success = false;
            }
            else if (!VelvoRia.SQLOrathor.Tablas.BDMaestro.Existe(objZalvovexTextEditorBDatos.Text, dbConexion))
            {
                objErrorProviderBD.SetError(objZalvovexTextEditorBDatos, "La base de datos seleccionada no existe");
                success = false;
            }
            else
            {
                // Limpiamos el mensaje de error
                objErrorProviderBD.SetError(objZalvovexTextEditorBDatos, "");
            }

            // Comprueba que se haya seleccionado el codigo del unitario
            if (objZalvovexTextEditorUnitario.Text.Equals(""))
            {
                objErrorProviderUnitario.SetError(objZalvovexTextEditorUnitario, "Debe seleccionar un código de unitario");
                success = false;
            }
            else if (!VelvoRia.SQLOrathor.Tablas.BDUnitarios.Existe(objZalvovexTextEditorBDatos.Text, objZalvovexTextEditorUnitario.Text, dbConexion))
            {
                objErrorProviderUnitario.SetError(objZalvovexTextEditorUnitario, "El código de unitario seleccionado no existe");
                success = false;
            }
            else
            {
                // Limpiamos el mensaje de error
                objErrorProviderUnitario.SetError(objZalvovexTextEditorUnitario, "");
            }

            return success;
        }

        #region Eventos de Usuario

        /// <summary>
        /// Takes column 0 of the first returned row as the code and loads that record with
        /// Refrescar. An empty result leaves the form unchanged. Both catch clauses show the same
        /// dialog. The BrariTorException clause must stay before the general one for the code to
        /// compile.
        /// </summary>
        private void objZalvovexButtonBusquedaCodigo_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtCategorias;

                dtCategorias = Busquedas.Categorias();

                if (dtCategorias.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodigo.Text = Convert.ToString(dtCategorias.Rows[0][0]);
                    Refrescar();
                }
            }
            catch (BrariTorException ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Sets the database from column 0 of the first row and enables the unitario controls. Any
        /// unitario text already entered stays as it is; it is checked against the new database
        /// only at validation time.
        /// </summary>
        private void objZalvovexButtonBusquedaBDatos_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtBDMaestro;

                dtBDMaestro = Busquedas.BDMaestro();

                if (dtBDMaestro.Rows.Count > 0)
                {
                    objZalvovexTextEditorBDatos.Text = Convert.ToString(dtBDMaestro.Rows[0][0]);

                    //Habilitar unitario
                    objZalvovexTextEditorUnitario.Enabled = true;
                    objZalvovexButtonBusquedaUnitario.Enabled = true;
                }
            }
            catch (BrariTorException ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// The search is filtered by the trimmed database code. Column 2 gives the unitario code
        /// and column 3 its description.
        /// </summary>
        private void objZalvovexButtonBusquedaUnitario_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtBDUnitarios;

                dtBDUnitarios = Busquedas.BDUnitarios(objZalvovexTextEditorBDatos.Text.Trim());

                if (dtBDUnitarios.Rows.Count > 0)
                {
                    objZalvovexTextEditorUnitario.Text = Convert.ToString(dtBDUnitarios.Rows[0][2]);
                    objZalvovexTextEditorDescripcionUnitario.Text = Convert.ToString(dtBDUnitarios.Rows[0][3]);
                }
            }
            catch (BrariTorException ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// A blank code does nothing. Otherwise the code's existence decides between clearing the
        /// form for a new entry and loading the stored one. This handler has no try block.
        /// </summary>
        private void objZalvovexTextEditorCodigo_Leave(object sender, EventArgs e)
        {
            if (!objZalvovexTextEditorCodigo.Text.Trim().Equals(""))
            {
                Zalvovex.BasesDatos.BBDD dbConexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
                if (!VelvoRia.SQLOrathor.Tablas.PueTra.Existe(objZalvovexTextEditorCodigo.Text, dbConexion))
                {
                    Limpiar();
                }
                else
                {
                    Refrescar();
                }
            }
        }

        /// <summary>
        /// Clearing the error on each edit removes the icon as soon as the user changes the field.
        /// These handlers are the only place the code icon is cleared.
        /// </summary>
        private void objZalvovexTextEditorCodigo_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderCodigo.SetError(objZalvovexTextEditorCodigo, "");
        }

        private void objZalvovexTextEditorBDatos_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderBD.SetError(objZalvovexTextEditorBDatos, "");
        }

        private void objZalvovexTextEditorUnitario_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderUnitario.SetError(objZalvovexTextEditorUnitario, "");
        }

        private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            // This shows the same save message whether Grabar inserted or updated. Grabar handles
            // its own errors, so the message is shown only when the save committed.
            if (ComprobacionesErrorProvider())
            {
                Grabar();

                // Unlike F2, this leaves DialogResult untouched, so the form stays open after the
                // message.
                if (bGrabado)
                {
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(
                            this,
                            Regionalizar.traducirTexto("Los datos se guardaron satisfactoriamente"),
                            Regionalizar.traducirTexto(this.Text.ToLower()),
                            Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Aceptar,
                            Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
                }
            }
        }

        /// <summary>
        /// This does the same as Escape.
        /// </summary>
        private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// Releases the form by its Name, "FormPuestoTrabajador" as set in InitializeComponent.
        /// </summary>
        private void FormPuestoTrabajador_FormClosed(object sender, FormClosedEventArgs e)
        {
            Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }

        /// <summary>
        /// Appends the ScreenId's string form to the title. The code "0700156" matches the one
        /// passed to Regionalizar. A second call would append it a second time.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("07", "0700156");
            this.Text = this.Text + screenId;
        }

        /// <summary>
        /// Runs on every exit from the database field, including when it is empty. The unitario
        /// editor and its button are enabled only when the code exists in BDMaestro.
        /// </summary>
        private void objZalvovexTextEditorBDatos_Leave(object sender, EventArgs e)
        {
            Zalvovex.BasesDatos.BBDD dbConexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            if (!VelvoRia.SQLOrathor.Tablas.BDMaestro.Existe(objZalvovexTextEditorBDatos.Text, dbConexion))
            {
                objZalvovexTextEditorUnitario.Enabled = false;
                objZalvovexButtonBusquedaUnitario.Enabled = false;
            }
            else
            {
                objZalvovexTextEditorUnitario.Enabled = true;
                objZalvovexButtonBusquedaUnitario.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the unitario description when the pair of database and unitario exists, and clears
        /// it otherwise. Each lookup asks GetConexionPrincipal for the connection again.
        /// </summary>
        private void objZalvovexTextEditorUnitario_Leave(object sender, EventArgs e)
        {
            if (VelvoRia.SQLOrathor.Tablas.BDUnitarios.Existe(objZalvovexTextEditorBDatos.Text, objZalvovexTextEditorUnitario.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                objZalvovexTextEditorDescripcionUnitario.Text = VelvoRia.SQLOrathor.Tablas.BDUnitarios.DescripcionUnitario(objZalvovexTextEditorBDatos.Text, objZalvovexTextEditorUnitario.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            }
            else
            {
                objZalvovexTextEditorDescripcionUnitario.Text = string.Empty;
            }
        }

        /// <summary>
        /// Disposing components also disposes the three ErrorProviders created with it.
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
        /// Builds the layout: the selection group, the Empresa and Trabajador cost groups, and the
        /// action buttons. It wires the Click, Leave, ValueChanged and FormClosed handlers. Every
        /// currency editor uses the mask {currency:9.2}. The code, database, unitario and category
        /// editors are limited to 10, 15, 15 and 20 characters. The unitario editor, its search
        /// button and its description start disabled, which matches the state Limpiar restores.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexGroupBoxAcciones = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxCostosHoras = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexGroupBoxTrabajador = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCurrencyEditorTCostoKm = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel14 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTOGastos = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel15 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTDietaEx = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel16 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTMediaDieta = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTDieta = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTHorasNocturnas = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel9 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTHorasFestivas = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel10 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTExtrasNormales = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel11 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTHorasNormales = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel12 = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxEmpresa = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCurrencyEditorEHorasNocturnas = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorEHorasFestivas = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorEExtrasNormales = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorEHorasNormales = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxSeleccion = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorBDatos = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaBDatos = new WelriTor.ZalvovexButton();
            this.zalvovexLabel13 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaCodigo = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorUnitario = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPeriodo = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionUnitario = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCategoria = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaUnitario = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelCodigo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
            this.objErrorProviderCodigo = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderBD = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderUnitario = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexGroupBoxAcciones.SuspendLayout();
            this.objZalvovexGroupBoxCostosHoras.SuspendLayout();
            this.objZalvovexGroupBoxTrabajador.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTCostoKm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTOGastos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTDietaEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTMediaDieta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTDieta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTHorasNocturnas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTHorasFestivas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTExtrasNormales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTHorasNormales)).BeginInit();
            this.objZalvovexGroupBoxEmpresa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorEHorasNocturnas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorEHorasFestivas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorEExtrasNormales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorEHorasNormales)).BeginInit();
            this.objZalvovexGroupBoxSeleccion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorBDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorUnitario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionUnitario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderUnitario)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxAcciones
            // 
            this.objZalvovexGroupBoxAcciones.Clave = false;
            this.objZalvovexGroupBoxAcciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonCancelar);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonAceptar);
            this.objZalvovexGroupBoxAcciones.Location = new System.Drawing.Point(10, 458);
            this.objZalvovexGroupBoxAcciones.ModificableDiseño = true;
            this.objZalvovexGroupBoxAcciones.ModificableHabilitado = true;
            this.objZalvovexGroupBoxAcciones.ModificableVisible = true;
            this.objZalvovexGroupBoxAcciones.Name = "objZalvovexGroupBoxAcciones";
            this.objZalvovexGroupBoxAcciones.ZalvovexVisible = true;
            this.objZalvovexGroupBoxAcciones.Size = new System.Drawing.Size(685, 53);
            this.objZalvovexGroupBoxAcciones.SoloLectura = false;
            this.objZalvovexGroupBoxAcciones.TabIndex = 2;
            this.objZalvovexGroupBoxAcciones.TabStop = false;
            this.objZalvovexGroupBoxAcciones.Text = "Acciones";
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(562, 16);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(105, 26);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 2;
            this.objZalvovexButtonCancelar.Text = "Cancelar [Esc]";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(453, 16);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(99, 26);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 1;
            this.objZalvovexButtonAceptar.Text = "Aceptar [F2]";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexGroupBoxCostosHoras
            // 
            this.objZalvovexGroupBoxCostosHoras.Clave = false;
            this.objZalvovexGroupBoxCostosHoras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxCostosHoras.Controls.Add(this.objZalvovexGroupBoxTrabajador);
            this.objZalvovexGroupBoxCostosHoras.Controls.Add(this.objZalvovexGroupBoxEmpresa);
            this.objZalvovexGroupBoxCostosHoras.Location = new System.Drawing.Point(11, 122);
            this.objZalvovexGroupBoxCostosHoras.ModificableDiseño = true;
            this.objZalvovexGroupBoxCostosHoras.ModificableHabilitado = true;
            this.objZalvovexGroupBoxCostosHoras.ModificableVisible = true;
            this.objZalvovexGroupBoxCostosHoras.Name = "objZalvovexGroupBoxCostosHoras";
            this.objZalvovexGroupBoxCostosHoras.ZalvovexVisible = true;
            this.objZalvovexGroupBoxCostosHoras.Size = new System.Drawing.Size(684, 330);
            this.objZalvovexGroupBoxCostosHoras.SoloLectura = false;
            this.objZalvovexGroupBoxCostosHoras.TabIndex = 1;
            this.objZalvovexGroupBoxCostosHoras.TabStop = false;
            this.objZalvovexGroupBoxCostosHoras.Text = "Costos en Horas";
            // 
            // objZalvovexGroupBoxTrabajador
            // 
            this.objZalvovexGroupBoxTrabajador.Clave = false;
            this.objZalvovexGroupBoxTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.objZalvovexCurrencyEditorTCostoKm);
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.zalvovexLabel14);
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.objZalvovexCurrencyEditorTOGastos);
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.zalvovexLabel15);
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.objZalvovexCurrencyEditorTDietaEx);
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.zalvovexLabel16);
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.objZalvovexCurrencyEditorTMediaDieta);
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.zalvovexLabel7);
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.objZalvovexCurrencyEditorTDieta);
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.zalvovexLabel8);
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.objZalvovexCurrencyEditorTHorasNocturnas);
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.zalvovexLabel9);
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.objZalvovexCurrencyEditorTHorasFestivas);
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.zalvovexLabel10);
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.objZalvovexCurrencyEditorTExtrasNormales);
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.zalvovexLabel11);
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.objZalvovexCurrencyEditorTHorasNormales);
            this.objZalvovexGroupBoxTrabajador.Controls.Add(this.zalvovexLabel12);
            this.objZalvovexGroupBoxTrabajador.Location = new System.Drawing.Point(348, 19);
            this.objZalvovexGroupBoxTrabajador.ModificableDiseño = true;
            this.objZalvovexGroupBoxTrabajador.ModificableHabilitado = true;
            this.objZalvovexGroupBoxTrabajador.ModificableVisible = true;
            this.objZalvovexGroupBoxTrabajador.Name = "objZalvovexGroupBoxTrabajador";
            this.objZalvovexGroupBoxTrabajador.ZalvovexVisible = true;
            this.objZalvovexGroupBoxTrabajador.Size = new System.Drawing.Size(323, 296);
            this.objZalvovexGroupBoxTrabajador.SoloLectura = false;
            this.objZalvovexGroupBoxTrabajador.TabIndex = 1;
            this.objZalvovexGroupBoxTrabajador.TabStop = false;
            this.objZalvovexGroupBoxTrabajador.Text = "Trabajador";
            // 
            // objZalvovexCurrencyEditorTCostoKm
            // 
            this.objZalvovexCurrencyEditorTCostoKm.AutoSize = false;
            this.objZalvovexCurrencyEditorTCostoKm.Clave = false;
            this.objZalvovexCurrencyEditorTCostoKm.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTCostoKm.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTCostoKm.Location = new System.Drawing.Point(158, 247);
            this.objZalvovexCurrencyEditorTCostoKm.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTCostoKm.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTCostoKm.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTCostoKm.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTCostoKm.Name = "objZalvovexCurrencyEditorTCostoKm";
            this.objZalvovexCurrencyEditorTCostoKm.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTCostoKm.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTCostoKm.Size = new System.Drawing.Size(119, 21);
            this.objZalvovexCurrencyEditorTCostoKm.SoloLectura = false;
            this.objZalvovexCurrencyEditorTCostoKm.TabIndex = 9;
            this.objZalvovexCurrencyEditorTCostoKm.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel14
            // 
            this.zalvovexLabel14.Clave = false;
            this.zalvovexLabel14.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel14.Location = new System.Drawing.Point(45, 251);
            this.zalvovexLabel14.ModificableDiseño = true;
            this.zalvovexLabel14.ModificableHabilitado = true;
            this.zalvovexLabel14.ModificableVisible = true;
            this.zalvovexLabel14.Name = "zalvovexLabel14";
            this.zalvovexLabel14.ZalvovexVisible = true;
            this.zalvovexLabel14.Size = new System.Drawing.Size(99, 14);
            this.zalvovexLabel14.SoloLectura = false;
            this.zalvovexLabel14.TabIndex = 16;
            this.zalvovexLabel14.Text = "Costo Kilometro";
            // 
            // objZalvovexCurrencyEditorTOGastos
            // 
            this.objZalvovexCurrencyEditorTOGastos.AutoSize = false;
            this.objZalvovexCurrencyEditorTOGastos.Clave = false;
            this.objZalvovexCurrencyEditorTOGastos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTOGastos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTOGastos.Location = new System.Drawing.Point(158, 220);
            this.objZalvovexCurrencyEditorTOGastos.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTOGastos.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTOGastos.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTOGastos.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTOGastos.Name = "objZalvovexCurrencyEditorTOGastos";
            this.objZalvovexCurrencyEditorTOGastos.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTOGastos.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTOGastos.Size = new System.Drawing.Size(119, 21);
            this.objZalvovexCurrencyEditorTOGastos.SoloLectura = false;
            this.objZalvovexCurrencyEditorTOGastos.TabIndex = 8;
            this.objZalvovexCurrencyEditorTOGastos.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel15
            // 
            this.zalvovexLabel15.Clave = false;
            this.zalvovexLabel15.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel15.Location = new System.Drawing.Point(45, 224);
            this.zalvovexLabel15.ModificableDiseño = true;
            this.zalvovexLabel15.ModificableHabilitado = true;
            this.zalvovexLabel15.ModificableVisible = true;
            this.zalvovexLabel15.Name = "zalvovexLabel15";
            this.zalvovexLabel15.ZalvovexVisible = true;
            this.zalvovexLabel15.Size = new System.Drawing.Size(99, 14);
            this.zalvovexLabel15.SoloLectura = false;
            this.zalvovexLabel15.TabIndex = 14;
            this.zalvovexLabel15.Text = "Otros Gastos";
            // 
            // objZalvovexCurrencyEditorTDietaEx
            // 
            this.objZalvovexCurrencyEditorTDietaEx.AutoSize = false;
            this.objZalvovexCurrencyEditorTDietaEx.Clave = false;
            this.objZalvovexCurrencyEditorTDietaEx.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTDietaEx.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTDietaEx.Location = new System.Drawing.Point(158, 193);
            this.objZalvovexCurrencyEditorTDietaEx.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTDietaEx.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTDietaEx.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTDietaEx.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTDietaEx.Name = "objZalvovexCurrencyEditorTDietaEx";
            this.objZalvovexCurrencyEditorTDietaEx.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTDietaEx.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTDietaEx.Size = new System.Drawing.Size(119, 21);
            this.objZalvovexCurrencyEditorTDietaEx.SoloLectura = false;
            this.objZalvovexCurrencyEditorTDietaEx.TabIndex = 7;
            this.objZalvovexCurrencyEditorTDietaEx.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel16
            // 
            this.zalvovexLabel16.Clave = false;
            this.zalvovexLabel16.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel16.Location = new System.Drawing.Point(45, 197);
            this.zalvovexLabel16.ModificableDiseño = true;
            this.zalvovexLabel16.ModificableHabilitado = true;
            this.zalvovexLabel16.ModificableVisible = true;
            this.zalvovexLabel16.Name = "zalvovexLabel16";
            this.zalvovexLabel16.ZalvovexVisible = true;
            this.zalvovexLabel16.Size = new System.Drawing.Size(117, 14);
            this.zalvovexLabel16.SoloLectura = false;
            this.zalvovexLabel16.TabIndex = 12;
            this.zalvovexLabel16.Text = "Dieta en el Extranjero";
            // 
            // objZalvovexCurrencyEditorTMediaDieta
            // 
            this.objZalvovexCurrencyEditorTMediaDieta.AutoSize = false;
            this.objZalvovexCurrencyEditorTMediaDieta.Clave = false;
            this.objZalvovexCurrencyEditorTMediaDieta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTMediaDieta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTMediaDieta.Location = new System.Drawing.Point(158, 163);
            this.objZalvovexCurrencyEditorTMediaDieta.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTMediaDieta.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTMediaDieta.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTMediaDieta.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTMediaDieta.Name = "objZalvovexCurrencyEditorTMediaDieta";
            this.objZalvovexCurrencyEditorTMediaDieta.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTMediaDieta.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTMediaDieta.Size = new System.Drawing.Size(119, 21);
            this.objZalvovexCurrencyEditorTMediaDieta.SoloLectura = false;
            this.objZalvovexCurrencyEditorTMediaDieta.TabIndex = 6;
            this.objZalvovexCurrencyEditorTMediaDieta.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel7
            // 
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Location = new System.Drawing.Point(45, 167);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.ZalvovexVisible = true;
            this.zalvovexLabel7.Size = new System.Drawing.Size(99, 14);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 10;
            this.zalvovexLabel7.Text = "Media Dieta";
            // 
            // objZalvovexCurrencyEditorTDieta
            // 
            this.objZalvovexCurrencyEditorTDieta.AutoSize = false;
            this.objZalvovexCurrencyEditorTDieta.Clave = false;
            this.objZalvovexCurrencyEditorTDieta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTDieta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTDieta.Location = new System.Drawing.Point(158, 136);
            this.objZalvovexCurrencyEditorTDieta.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTDieta.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTDieta.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTDieta.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTDieta.Name = "objZalvovexCurrencyEditorTDieta";
            this.objZalvovexCurrencyEditorTDieta.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTDieta.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTDieta.Size = new System.Drawing.Size(119, 21);
            this.objZalvovexCurrencyEditorTDieta.SoloLectura = false;
            this.objZalvovexCurrencyEditorTDieta.TabIndex = 5;
            this.objZalvovexCurrencyEditorTDieta.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel8
            // 
            this.zalvovexLabel8.Clave = false;
            this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel8.Location = new System.Drawing.Point(45, 140);
            this.zalvovexLabel8.ModificableDiseño = true;
            this.zalvovexLabel8.ModificableHabilitado = true;
            this.zalvovexLabel8.ModificableVisible = true;
            this.zalvovexLabel8.Name = "zalvovexLabel8";
            this.zalvovexLabel8.ZalvovexVisible = true;
            this.zalvovexLabel8.Size = new System.Drawing.Size(99, 14);
            this.zalvovexLabel8.SoloLectura = false;
            this.zalvovexLabel8.TabIndex = 8;
            this.zalvovexLabel8.Text = "Dieta";
            // 
            // objZalvovexCurrencyEditorTHorasNocturnas
            // 
            this.objZalvovexCurrencyEditorTHorasNocturnas.AutoSize = false;
            this.objZalvovexCurrencyEditorTHorasNocturnas.Clave = false;
            this.objZalvovexCurrencyEditorTHorasNocturnas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTHorasNocturnas.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTHorasNocturnas.Location = new System.Drawing.Point(158, 109);
            this.objZalvovexCurrencyEditorTHorasNocturnas.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTHorasNocturnas.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTHorasNocturnas.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTHorasNocturnas.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTHorasNocturnas.Name = "objZalvovexCurrencyEditorTHorasNocturnas";
            this.objZalvovexCurrencyEditorTHorasNocturnas.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTHorasNocturnas.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTHorasNocturnas.Size = new System.Drawing.Size(119, 21);
            this.objZalvovexCurrencyEditorTHorasNocturnas.SoloLectura = false;
            this.objZalvovexCurrencyEditorTHorasNocturnas.TabIndex = 4;
            this.objZalvovexCurrencyEditorTHorasNocturnas.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel9
            // 
            this.zalvovexLabel9.Clave = false;
            this.zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel9.Location = new System.Drawing.Point(45, 113);
            this.zalvovexLabel9.ModificableDiseño = true;
            this.zalvovexLabel9.ModificableHabilitado = true;
            this.zalvovexLabel9.ModificableVisible = true;
            this.zalvovexLabel9.Name = "zalvovexLabel9";
            this.zalvovexLabel9.ZalvovexVisible = true;
            this.zalvovexLabel9.Size = new System.Drawing.Size(99, 14);
            this.zalvovexLabel9.SoloLectura = false;
            this.zalvovexLabel9.TabIndex = 6;
            this.zalvovexLabel9.Text = "Horas Nocturnas";
            // 
            // objZalvovexCurrencyEditorTHorasFestivas
            // 
            this.objZalvovexCurrencyEditorTHorasFestivas.AutoSize = false;
            this.objZalvovexCurrencyEditorTHorasFestivas.Clave = false;
            this.objZalvovexCurrencyEditorTHorasFestivas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTHorasFestivas.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTHorasFestivas.Location = new System.Drawing.Point(158, 82);
            this.objZalvovexCurrencyEditorTHorasFestivas.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTHorasFestivas.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTHorasFestivas.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTHorasFestivas.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTHorasFestivas.Name = "objZalvovexCurrencyEditorTHorasFestivas";
            this.objZalvovexCurrencyEditorTHorasFestivas.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTHorasFestivas.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTHorasFestivas.Size = new System.Drawing.Size(119, 21);
            this.objZalvovexCurrencyEditorTHorasFestivas.SoloLectura = false;
            this.objZalvovexCurrencyEditorTHorasFestivas.TabIndex = 3;
            this.objZalvovexCurrencyEditorTHorasFestivas.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel10
            // 
            this.zalvovexLabel10.Clave = false;
            this.zalvovexLabel10.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel10.Location = new System.Drawing.Point(45, 86);
            this.zalvovexLabel10.ModificableDiseño = true;
            this.zalvovexLabel10.ModificableHabilitado = true;
            this.zalvovexLabel10.ModificableVisible = true;
            this.zalvovexLabel10.Name = "zalvovexLabel10";
            this.zalvovexLabel10.ZalvovexVisible = true;
            this.zalvovexLabel10.Size = new System.Drawing.Size(99, 14);
            this.zalvovexLabel10.SoloLectura = false;
            this.zalvovexLabel10.TabIndex = 4;
            this.zalvovexLabel10.Text = "Horas Festivas";
            // 
            // objZalvovexCurrencyEditorTExtrasNormales
            // 
            this.objZalvovexCurrencyEditorTExtrasNormales.AutoSize = false;
            this.objZalvovexCurrencyEditorTExtrasNormales.Clave = false;
            this.objZalvovexCurrencyEditorTExtrasNormales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTExtrasNormales.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTExtrasNormales.Location = new System.Drawing.Point(158, 55);
            this.objZalvovexCurrencyEditorTExtrasNormales.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTExtrasNormales.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTExtrasNormales.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTExtrasNormales.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTExtrasNormales.Name = "objZalvovexCurrencyEditorTExtrasNormales";
            this.objZalvovexCurrencyEditorTExtrasNormales.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTExtrasNormales.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTExtrasNormales.Size = new System.Drawing.Size(119, 21);
            this.objZalvovexCurrencyEditorTExtrasNormales.SoloLectura = false;
            this.objZalvovexCurrencyEditorTExtrasNormales.TabIndex = 2;
            this.objZalvovexCurrencyEditorTExtrasNormales.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel11
            // 
            this.zalvovexLabel11.Clave = false;
            this.zalvovexLabel11.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel11.Location = new System.Drawing.Point(45, 59);
            this.zalvovexLabel11.ModificableDiseño = true;
            this.zalvovexLabel11.ModificableHabilitado = true;
            this.zalvovexLabel11.ModificableVisible = true;
            this.zalvovexLabel11.Name = "zalvovexLabel11";
            this.zalvovexLabel11.ZalvovexVisible = true;
            this.zalvovexLabel11.Size = new System.Drawing.Size(99, 14);
            this.zalvovexLabel11.SoloLectura = false;
            this.zalvovexLabel11.TabIndex = 2;
            this.zalvovexLabel11.Text = "Extras Normales";
            // 
            // objZalvovexCurrencyEditorTHorasNormales
            // 
            this.objZalvovexCurrencyEditorTHorasNormales.AutoSize = false;
            this.objZalvovexCurrencyEditorTHorasNormales.Clave = false;
            this.objZalvovexCurrencyEditorTHorasNormales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTHorasNormales.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTHorasNormales.Location = new System.Drawing.Point(158, 28);
            this.objZalvovexCurrencyEditorTHorasNormales.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTHorasNormales.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTHorasNormales.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTHorasNormales.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTHorasNormales.Name = "objZalvovexCurrencyEditorTHorasNormales";
            this.objZalvovexCurrencyEditorTHorasNormales.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTHorasNormales.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTHorasNormales.Size = new System.Drawing.Size(119, 21);
            this.objZalvovexCurrencyEditorTHorasNormales.SoloLectura = false;
            this.objZalvovexCurrencyEditorTHorasNormales.TabIndex = 1;
            this.objZalvovexCurrencyEditorTHorasNormales.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel12
            // 
            this.zalvovexLabel12.Clave = false;
            this.zalvovexLabel12.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel12.Location = new System.Drawing.Point(45, 32);
            this.zalvovexLabel12.ModificableDiseño = true;
            this.zalvovexLabel12.ModificableHabilitado = true;
            this.zalvovexLabel12.ModificableVisible = true;
            this.zalvovexLabel12.Name = "zalvovexLabel12";
            this.zalvovexLabel12.ZalvovexVisible = true;
            this.zalvovexLabel12.Size = new System.Drawing.Size(99, 14);
            this.zalvovexLabel12.SoloLectura = false;
            this.zalvovexLabel12.TabIndex = 0;
            this.zalvovexLabel12.Text = "Horas Normales";
            // 
            // objZalvovexGroupBoxEmpresa
            // 
            this.objZalvovexGroupBoxEmpresa.Clave = false;
            this.objZalvovexGroupBoxEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexCurrencyEditorEHorasNocturnas);
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.zalvovexLabel4);
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexCurrencyEditorEHorasFestivas);
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.zalvovexLabel3);
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexCurrencyEditorEExtrasNormales);
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexCurrencyEditorEHorasNormales);
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBoxEmpresa.Location = new System.Drawing.Point(14, 21);
            this.objZalvovexGroupBoxEmpresa.ModificableDiseño = true;
            this.objZalvovexGroupBoxEmpresa.ModificableHabilitado = true;
            this.objZalvovexGroupBoxEmpresa.ModificableVisible = true;
            this.objZalvovexGroupBoxEmpresa.Name = "objZalvovexGroupBoxEmpresa";
            this.objZalvovexGroupBoxEmpresa.ZalvovexVisible = true;
            this.objZalvovexGroupBoxEmpresa.Size = new System.Drawing.Size(323, 296);
            this.objZalvovexGroupBoxEmpresa.SoloLectura = false;
            this.objZalvovexGroupBoxEmpresa.TabIndex = 0;
            this.objZalvovexGroupBoxEmpresa.TabStop = false;
            this.objZalvovexGroupBoxEmpresa.Text = "Empresa";
            // 
            // objZalvovexCurrencyEditorEHorasNocturnas
            // 
            this.objZalvovexCurrencyEditorEHorasNocturnas.AutoSize = false;
            this.objZalvovexCurrencyEditorEHorasNocturnas.Clave = false;
            this.objZalvovexCurrencyEditorEHorasNocturnas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorEHorasNocturnas.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorEHorasNocturnas.Location = new System.Drawing.Point(159, 108);
            this.objZalvovexCurrencyEditorEHorasNocturnas.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorEHorasNocturnas.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorEHorasNocturnas.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorEHorasNocturnas.ModificableVisible = true;
            this.objZalvovexCurrencyEditorEHorasNocturnas.Name = "objZalvovexCurrencyEditorEHorasNocturnas";
            this.objZalvovexCurrencyEditorEHorasNocturnas.PromptChar = ' ';
            this.objZalvovexCurrencyEditorEHorasNocturnas.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorEHorasNocturnas.Size = new System.Drawing.Size(119, 21);
            this.objZalvovexCurrencyEditorEHorasNocturnas.SoloLectura = false;
            this.objZalvovexCurrencyEditorEHorasNocturnas.TabIndex = 4;
            this.objZalvovexCurrencyEditorEHorasNocturnas.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(44, 112);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(99, 14);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 6;
            this.zalvovexLabel4.Text = "Horas Nocturnas";
            // 
            // objZalvovexCurrencyEditorEHorasFestivas
            // 
            this.objZalvovexCurrencyEditorEHorasFestivas.AutoSize = false;
            this.objZalvovexCurrencyEditorEHorasFestivas.Clave = false;
            this.objZalvovexCurrencyEditorEHorasFestivas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorEHorasFestivas.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorEHorasFestivas.Location = new System.Drawing.Point(159, 81);
            this.objZalvovexCurrencyEditorEHorasFestivas.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorEHorasFestivas.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorEHorasFestivas.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorEHorasFestivas.ModificableVisible = true;
            this.objZalvovexCurrencyEditorEHorasFestivas.Name = "objZalvovexCurrencyEditorEHorasFestivas";
            this.objZalvovexCurrencyEditorEHorasFestivas.PromptChar = ' ';
            this.objZalvovexCurrencyEditorEHorasFestivas.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorEHorasFestivas.Size = new System.Drawing.Size(119, 21);
            this.objZalvovexCurrencyEditorEHorasFestivas.SoloLectura = false;
            this.objZalvovexCurrencyEditorEHorasFestivas.TabIndex = 3;
            this.objZalvovexCurrencyEditorEHorasFestivas.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(44, 85);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(99, 14);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 4;
            this.zalvovexLabel3.Text = "Horas Festivas";
            // 
            // objZalvovexCurrencyEditorEExtrasNormales
            // 
            this.objZalvovexCurrencyEditorEExtrasNormales.AutoSize = false;
            this.objZalvovexCurrencyEditorEExtrasNormales.Clave = false;
            this.objZalvovexCurrencyEditorEExtrasNormales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorEExtrasNormales.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorEExtrasNormales.Location = new System.Drawing.Point(159, 54);
            this.objZalvovexCurrencyEditorEExtrasNormales.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorEExtrasNormales.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorEExtrasNormales.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorEExtrasNormales.ModificableVisible = true;
            this.objZalvovexCurrencyEditorEExtrasNormales.Name = "objZalvovexCurrencyEditorEExtrasNormales";
            this.objZalvovexCurrencyEditorEExtrasNormales.PromptChar = ' ';
            this.objZalvovexCurrencyEditorEExtrasNormales.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorEExtrasNormales.Size = new System.Drawing.Size(119, 21);
            this.objZalvovexCurrencyEditorEExtrasNormales.SoloLectura = false;
            this.objZalvovexCurrencyEditorEExtrasNormales.TabIndex = 2;
            this.objZalvovexCurrencyEditorEExtrasNormales.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(44, 58);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(99, 14);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 2;
            this.zalvovexLabel2.Text = "Extras Normales";
            // 
            // objZalvovexCurrencyEditorEHorasNormales
            // 
            this.objZalvovexCurrencyEditorEHorasNormales.AutoSize = false;
            this.objZalvovexCurrencyEditorEHorasNormales.Clave = false;
            this.objZalvovexCurrencyEditorEHorasNormales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorEHorasNormales.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorEHorasNormales.Location = new System.Drawing.Point(159, 27);
            this.objZalvovexCurrencyEditorEHorasNormales.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorEHorasNormales.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorEHorasNormales.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorEHorasNormales.ModificableVisible = true;
            this.objZalvovexCurrencyEditorEHorasNormales.Name = "objZalvovexCurrencyEditorEHorasNormales";
            this.objZalvovexCurrencyEditorEHorasNormales.PromptChar = ' ';
            this.objZalvovexCurrencyEditorEHorasNormales.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorEHorasNormales.Size = new System.Drawing.Size(119, 21);
            this.objZalvovexCurrencyEditorEHorasNormales.SoloLectura = false;
            this.objZalvovexCurrencyEditorEHorasNormales.TabIndex = 1;
            this.objZalvovexCurrencyEditorEHorasNormales.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(44, 31);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(99, 14);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 0;
            this.zalvovexLabel1.Text = "Horas Normales";
            // 
            // objZalvovexGroupBoxSeleccion
            // 
            this.objZalvovexGroupBoxSeleccion.Clave = false;
            this.objZalvovexGroupBoxSeleccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexTextEditorBDatos);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexButtonBusquedaBDatos);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.zalvovexLabel13);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexTextEditorCodigo);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexButtonBusquedaCodigo);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexTextEditorUnitario);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexLabelPeriodo);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexTextEditorDescripcionUnitario);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexTextEditorCategoria);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexButtonBusquedaUnitario);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexLabelCodigo);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexLabelEmpresa);
            this.objZalvovexGroupBoxSeleccion.Location = new System.Drawing.Point(10, 10);
            this.objZalvovexGroupBoxSeleccion.ModificableDiseño = true;
            this.objZalvovexGroupBoxSeleccion.ModificableHabilitado = true;
            this.objZalvovexGroupBoxSeleccion.ModificableVisible = true;
            this.objZalvovexGroupBoxSeleccion.Name = "objZalvovexGroupBoxSeleccion";
            this.objZalvovexGroupBoxSeleccion.ZalvovexVisible = true;
            this.objZalvovexGroupBoxSeleccion.Size = new System.Drawing.Size(685, 109);
            this.objZalvovexGroupBoxSeleccion.SoloLectura = false;
            this.objZalvovexGroupBoxSeleccion.TabIndex = 0;
            this.objZalvovexGroupBoxSeleccion.TabStop = false;
            this.objZalvovexGroupBoxSeleccion.Text = "Selección de datos";
            // 
            // objZalvovexTextEditorBDatos
            // 
            this.objZalvovexTextEditorBDatos.Clave = false;
            this.objZalvovexTextEditorBDatos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorBDatos.Location = new System.Drawing.Point(93, 59);
            this.objZalvovexTextEditorBDatos.MaxLength = 15;
            this.objZalvovexTextEditorBDatos.ModificableDiseño = true;
            this.objZalvovexTextEditorBDatos.ModificableHabilitado = true;
            this.objZalvovexTextEditorBDatos.ModificableVisible = false;
            this.objZalvovexTextEditorBDatos.Name = "objZalvovexTextEditorBDatos";
            this.objZalvovexTextEditorBDatos.ZalvovexVisible = true;
            this.objZalvovexTextEditorBDatos.Size = new System.Drawing.Size(98, 21);
            this.objZalvovexTextEditorBDatos.SoloLectura = false;
            this.objZalvovexTextEditorBDatos.TabIndex = 2;
            this.objZalvovexTextEditorBDatos.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorBDatos_ValueChanged);
            this.objZalvovexTextEditorBDatos.Leave += new System.EventHandler(this.objZalvovexTextEditorBDatos_Leave);
            // 
            // objZalvovexButtonBusquedaBDatos
            // 
            this.objZalvovexButtonBusquedaBDatos.Clave = false;
            this.objZalvovexButtonBusquedaBDatos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaBDatos.Location = new System.Drawing.Point(196, 59);
            this.objZalvovexButtonBusquedaBDatos.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaBDatos.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaBDatos.ModificableVisible = true;
            this.objZalvovexButtonBusquedaBDatos.Name = "objZalvovexButtonBusquedaBDatos";
            this.objZalvovexButtonBusquedaBDatos.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaBDatos.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaBDatos.SoloLectura = false;
            this.objZalvovexButtonBusquedaBDatos.TabIndex = 3;
            this.objZalvovexButtonBusquedaBDatos.TabStop = false;
            this.objZalvovexButtonBusquedaBDatos.Text = "B";
            this.objZalvovexButtonBusquedaBDatos.Click += new System.EventHandler(this.objZalvovexButtonBusquedaBDatos_Click);
            // 
            // zalvovexLabel13
            // 
            this.zalvovexLabel13.Clave = false;
            this.zalvovexLabel13.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel13.Location = new System.Drawing.Point(233, 26);
            this.zalvovexLabel13.ModificableDiseño = true;
            this.zalvovexLabel13.ModificableHabilitado = true;
            this.zalvovexLabel13.ModificableVisible = true;
            this.zalvovexLabel13.Name = "zalvovexLabel13";
            this.zalvovexLabel13.ZalvovexVisible = true;
            this.zalvovexLabel13.Size = new System.Drawing.Size(53, 14);
            this.zalvovexLabel13.SoloLectura = false;
            this.zalvovexLabel13.TabIndex = 1;
            this.zalvovexLabel13.Text = "Categoría";
            // 
            // objZalvovexTextEditorCodigo
            // 
            this.objZalvovexTextEditorCodigo.Clave = false;
            this.objZalvovexTextEditorCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigo.Location = new System.Drawing.Point(93, 23);
            this.objZalvovexTextEditorCodigo.MaxLength = 10;
            this.objZalvovexTextEditorCodigo.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigo.ModificableVisible = false;
            this.objZalvovexTextEditorCodigo.Name = "objZalvovexTextEditorCodigo";
            this.objZalvovexTextEditorCodigo.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigo.Size = new System.Drawing.Size(98, 21);
            this.objZalvovexTextEditorCodigo.SoloLectura = false;
            this.objZalvovexTextEditorCodigo.TabIndex = 0;
            this.objZalvovexTextEditorCodigo.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigo_ValueChanged);
            this.objZalvovexTextEditorCodigo.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigo_Leave);
            // 
            // objZalvovexButtonBusquedaCodigo
            // 
            this.objZalvovexButtonBusquedaCodigo.Clave = false;
            this.objZalvovexButtonBusquedaCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaCodigo.Location = new System.Drawing.Point(196, 23);
            this.objZalvovexButtonBusquedaCodigo.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaCodigo.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaCodigo.ModificableVisible = true;
            this.objZalvovexButtonBusquedaCodigo.Name = "objZalvovexButtonBusquedaCodigo";
            this.objZalvovexButtonBusquedaCodigo.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaCodigo.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaCodigo.SoloLectura = false;
            this.objZalvovexButtonBusquedaCodigo.TabIndex = 1;
            this.objZalvovexButtonBusquedaCodigo.TabStop = false;
            this.objZalvovexButtonBusquedaCodigo.Text = "B";
            this.objZalvovexButtonBusquedaCodigo.Click += new System.EventHandler(this.objZalvovexButtonBusquedaCodigo_Click);
            // 
            // objZalvovexTextEditorUnitario
            // 
            this.objZalvovexTextEditorUnitario.Clave = false;
            this.objZalvovexTextEditorUnitario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorUnitario.Enabled = false;
            this.objZalvovexTextEditorUnitario.Location = new System.Drawing.Point(290, 59);
            this.objZalvovexTextEditorUnitario.MaxLength = 15;
            this.objZalvovexTextEditorUnitario.ModificableDiseño = true;
            this.objZalvovexTextEditorUnitario.ModificableHabilitado = true;
            this.objZalvovexTextEditorUnitario.ModificableVisible = false;
            this.objZalvovexTextEditorUnitario.Name = "objZalvovexTextEditorUnitario";
            this.objZalvovexTextEditorUnitario.ZalvovexVisible = true;
            this.objZalvovexTextEditorUnitario.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexTextEditorUnitario.SoloLectura = false;
            this.objZalvovexTextEditorUnitario.TabIndex = 4;
            this.objZalvovexTextEditorUnitario.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorUnitario_ValueChanged);
            this.objZalvovexTextEditorUnitario.Leave += new System.EventHandler(this.objZalvovexTextEditorUnitario_Leave);
            // 
            // objZalvovexLabelPeriodo
            // 
            this.objZalvovexLabelPeriodo.Clave = false;
            this.objZalvovexLabelPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPeriodo.Location = new System.Drawing.Point(12, 61);
            this.objZalvovexLabelPeriodo.ModificableDiseño = true;
            this.objZalvovexLabelPeriodo.ModificableHabilitado = true;
            this.objZalvovexLabelPeriodo.ModificableVisible = true;
            this.objZalvovexLabelPeriodo.Name = "objZalvovexLabelPeriodo";
            this.objZalvovexLabelPeriodo.ZalvovexVisible = true;
            this.objZalvovexLabelPeriodo.Size = new System.Drawing.Size(78, 14);
            this.objZalvovexLabelPeriodo.SoloLectura = false;
            this.objZalvovexLabelPeriodo.TabIndex = 2;
            this.objZalvovexLabelPeriodo.Text = "Base de Datos";
            // 
            // objZalvovexTextEditorDescripcionUnitario
            // 
            this.objZalvovexTextEditorDescripcionUnitario.Clave = false;
            this.objZalvovexTextEditorDescripcionUnitario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionUnitario.Enabled = false;
            this.objZalvovexTextEditorDescripcionUnitario.Location = new System.Drawing.Point(399, 58);
            this.objZalvovexTextEditorDescripcionUnitario.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionUnitario.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionUnitario.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionUnitario.Name = "objZalvovexTextEditorDescripcionUnitario";
            this.objZalvovexTextEditorDescripcionUnitario.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionUnitario.Size = new System.Drawing.Size(267, 21);
            this.objZalvovexTextEditorDescripcionUnitario.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionUnitario.TabIndex = 5;
            // 
            // objZalvovexTextEditorCategoria
            // 
            this.objZalvovexTextEditorCategoria.Clave = false;
            this.objZalvovexTextEditorCategoria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCategoria.Location = new System.Drawing.Point(290, 23);
            this.objZalvovexTextEditorCategoria.MaxLength = 20;
            this.objZalvovexTextEditorCategoria.ModificableDiseño = true;
            this.objZalvovexTextEditorCategoria.ModificableHabilitado = true;
            this.objZalvovexTextEditorCategoria.ModificableVisible = false;
            this.objZalvovexTextEditorCategoria.Name = "objZalvovexTextEditorCategoria";
            this.objZalvovexTextEditorCategoria.ZalvovexVisible = true;
            this.objZalvovexTextEditorCategoria.Size = new System.Drawing.Size(376, 21);
            this.objZalvovexTextEditorCategoria.SoloLectura = false;
            this.objZalvovexTextEditorCategoria.TabIndex = 1;
            // 
            // objZalvovexButtonBusquedaUnitario
            // 
            this.objZalvovexButtonBusquedaUnitario.Clave = false;
            this.objZalvovexButtonBusquedaUnitario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaUnitario.Enabled = false;
            this.objZalvovexButtonBusquedaUnitario.Location = new System.Drawing.Point(368, 58);
            this.objZalvovexButtonBusquedaUnitario.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaUnitario.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaUnitario.ModificableVisible = true;
            this.objZalvovexButtonBusquedaUnitario.Name = "objZalvovexButtonBusquedaUnitario";
            this.objZalvovexButtonBusquedaUnitario.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaUnitario.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaUnitario.SoloLectura = false;
            this.objZalvovexButtonBusquedaUnitario.TabIndex = 5;
            this.objZalvovexButtonBusquedaUnitario.TabStop = false;
            this.objZalvovexButtonBusquedaUnitario.Text = "B";
            this.objZalvovexButtonBusquedaUnitario.Click += new System.EventHandler(this.objZalvovexButtonBusquedaUnitario_Click);
            // 
            // objZalvovexLabelCodigo
            // 
            this.objZalvovexLabelCodigo.Clave = false;
            this.objZalvovexLabelCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigo.Location = new System.Drawing.Point(12, 26);
            this.objZalvovexLabelCodigo.ModificableDiseño = true;
            this.objZalvovexLabelCodigo.ModificableHabilitado = true;
            this.objZalvovexLabelCodigo.ModificableVisible = true;
            this.objZalvovexLabelCodigo.Name = "objZalvovexLabelCodigo";
            this.objZalvovexLabelCodigo.ZalvovexVisible = true;
            this.objZalvovexLabelCodigo.Size = new System.Drawing.Size(55, 14);
            this.objZalvovexLabelCodigo.SoloLectura = false;
            this.objZalvovexLabelCodigo.TabIndex = 0;
            this.objZalvovexLabelCodigo.Text = "Código";
            // 
            // objZalvovexLabelEmpresa
            // 
            this.objZalvovexLabelEmpresa.Clave = false;
            this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(233, 61);
            this.objZalvovexLabelEmpresa.ModificableDiseño = true;
            this.objZalvovexLabelEmpresa.ModificableHabilitado = true;
            this.objZalvovexLabelEmpresa.ModificableVisible = true;
            this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
            this.objZalvovexLabelEmpresa.ZalvovexVisible = true;
            this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(58, 14);
            this.objZalvovexLabelEmpresa.SoloLectura = false;
            this.objZalvovexLabelEmpresa.TabIndex = 4;
            this.objZalvovexLabelEmpresa.Text = "Unitario";
            // 
            // objErrorProviderCodigo
            // 
            this.objErrorProviderCodigo.ContainerControl = this;
            // 
            // objErrorProviderBD
            // 
            this.objErrorProviderBD.ContainerControl = this;
            // 
            // objErrorProviderUnitario
            // 
            this.objErrorProviderUnitario.ContainerControl = this;
            // 
            // FormPuestoTrabajador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(708, 523);
            this.Controls.Add(this.objZalvovexGroupBoxAcciones);
            this.Controls.Add(this.objZalvovexGroupBoxCostosHoras);
            this.Controls.Add(this.objZalvovexGroupBoxSeleccion);
            this.Name = "FormPuestoTrabajador";
            this.Text = "A/B/C/M Categorías del Trabajador";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPuestoTrabajador_FormClosed);
            this.objZalvovexGroupBoxAcciones.ResumeLayout(false);
            this.objZalvovexGroupBoxCostosHoras.ResumeLayout(false);
            this.objZalvovexGroupBoxTrabajador.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTCostoKm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTOGastos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTDietaEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTMediaDieta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTDieta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTHorasNocturnas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTHorasFestivas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTExtrasNormales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTHorasNormales)).EndInit();
            this.objZalvovexGroupBoxEmpresa.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorEHorasNocturnas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorEHorasFestivas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorEExtrasNormales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorEHorasNormales)).EndInit();
            this.objZalvovexGroupBoxSeleccion.ResumeLayout(false);
            this.objZalvovexGroupBoxSeleccion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorBDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorUnitario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionUnitario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderUnitario)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
