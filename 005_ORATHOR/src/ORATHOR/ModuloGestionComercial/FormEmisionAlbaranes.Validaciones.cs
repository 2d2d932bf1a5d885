/*
 * Sets up the albaran emission form, fills it from a stored albaran, and checks its input fields,
 * marking a faulty field through an ErrorProvider of its own. InitializeForm prepares button
 * images, error icon placement, read-only lookup fields and the business centre combos, then sets
 * the Venta Cliente check box and loads the last record. CargarRegistroAlbaran reads one albaran
 * through the table classes on the main connection and copies the values into the editors and the
 * record counter label. ComprobacionesErrorProvider runs the per-field checks and folds them into
 * one result. The Venta Cliente check box decides which destination fields are checked and how
 * long the albaran number may be.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ORATHOR.Comunicacion;
using WelriTor;
using BrariTor;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinChart;

namespace ORATHOR.ModuloGestionComercial
{
    public partial class FormEmisionAlbaranes : Form, IScreenId
    {
        /// <summary>
        /// Inicio del formulario.
        /// </summary>
        private void InitializeForm()
        {

            // Botones
            this.objZalvovexButtonVisualizar.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
            this.objZalvovexButtonImprimir.Appearance.Image = IxraRex.Imagenes.GetBotonImprimir();

            // ErrorProvider
            this.objErrorProviderNumeroAlbaran.SetIconAlignment(this.objZalvovexTextEditorNumeroAlbaran, ErrorIconAlignment.MiddleLeft);
            // Every error icon sits to the left of its editor with a padding of 2, so a message
            // appears at the same place for each field; an editor added later needs the same pair
            // of calls to match.
            this.objErrorProviderNumeroAlbaran.SetIconPadding(this.objZalvovexTextEditorNumeroAlbaran, 2);

            this.objErrorProviderFecha.SetIconAlignment(this.objZalvovexDateTimeEditorFechaHora, ErrorIconAlignment.MiddleLeft);
            this.objErrorProviderFecha.SetIconPadding(this.objZalvovexDateTimeEditorFechaHora, 2);

            this.objErrorProviderMatricula.SetIconAlignment(this.objZalvovexTextEditorMatricula, ErrorIconAlignment.MiddleLeft);
            this.objErrorProviderMatricula.SetIconPadding(this.objZalvovexTextEditorMatricula, 2);

            this.objErrorProviderConductor.SetIconAlignment(this.objZalvovexComboEditorConductor, ErrorIconAlignment.MiddleLeft);
            this.objErrorProviderConductor.SetIconPadding(this.objZalvovexComboEditorConductor, 2);

            this.objErrorProviderDescripcionCentroNegocio.SetIconAlignment(this.objZalvovexTextEditorDescripcionCentroNegocioDestino, ErrorIconAlignment.MiddleLeft);
            this.objErrorProviderDescripcionCentroNegocio.SetIconPadding(this.objZalvovexTextEditorDescripcionCentroNegocioDestino, 2);

            this.objErrorProviderDescripcionCentroCosto.SetIconAlignment(this.objZalvovexTextEditorDescripcionCentroCostoOrigen, ErrorIconAlignment.MiddleLeft);
            this.objErrorProviderDescripcionCentroCosto.SetIconPadding(this.objZalvovexTextEditorDescripcionCentroCostoOrigen, 2);

            this.objErrorProviderCodigoCliente.SetIconAlignment(this.objZalvovexTextEditorCodigoCliente, ErrorIconAlignment.MiddleLeft);
            this.objErrorProviderCodigoCliente.SetIconPadding(this.objZalvovexTextEditorCodigoCliente, 2);

            this.objErrorProviderCodigoDelegacion.SetIconAlignment(this.objZalvovexTextEditorCodigoDelegacion, ErrorIconAlignment.MiddleLeft);
            this.objErrorProviderCodigoDelegacion.SetIconPadding(this.objZalvovexTextEditorCodigoDelegacion, 2);

            this.objErrorProviderCodigoArticulo.SetIconAlignment(this.objZalvovexTextEditorCodigoArticulo, ErrorIconAlignment.MiddleLeft);
            this.objErrorProviderCodigoArticulo.SetIconPadding(this.objZalvovexTextEditorCodigoArticulo, 2);

            this.objErrorProviderPesoBruto.SetIconAlignment(this.objZalvovexNumericEditorPesoBruto, ErrorIconAlignment.MiddleLeft);
            this.objErrorProviderPesoBruto.SetIconPadding(this.objZalvovexNumericEditorPesoBruto, 2);

            this.objErrorProviderCodigoEmpresa.SetIconAlignment(this.objZalvovexTextEditorCodigoEmpresa, ErrorIconAlignment.MiddleLeft);
            this.objErrorProviderCodigoEmpresa.SetIconPadding(this.objZalvovexTextEditorCodigoEmpresa, 2);

            // Deshabilitar text editors
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            // These editors show values that are looked up or derived (descriptions, company,
            // tara, net weight, record number), so the user cannot type into them;
            // CargarRegistroAlbaran and the checks fill or clear them in code.
            this.objZalvovexComboEditorConductor.Enabled = false;
            this.objZalvovexTextEditorDescripcionCentroCostoOrigen.Enabled = false;
            this.objZalvovexTextEditorDescripcionCentroNegocioDestino.Enabled = false;
            this.objZalvovexTextEditorDescripcionCliente.Enabled = false;
            this.objZalvovexTextEditorDescripcionDelegacion.Enabled = false;
            this.objZalvovexTextEditorDireccion.Enabled = false;
            this.objZalvovexTextEditorDescripcionArticulo.Enabled = false;
            this.objZalvovexTextEditorCodigoEmpresa.Enabled = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Enabled = false;
            this.objZalvovexNumericEditorTara.Enabled = false;
            this.objZalvovexNumericEditorPesoNeto.Enabled = false;
            this.objZalvovexComboEditorCodigoCentroCostoOrigen.Enabled = false;

            // Cargar combos de centro de negocio
            Combos.CargarComboCentrosDeNegocio(this.objZalvovexComboEditorCodigoCentroNegocioDestino);
            // Both combos are filled by the same loader, so before the removal below their items
            // line up with the same indexes.
            Combos.CargarComboCentrosDeNegocio(this.objZalvovexComboEditorCodigoCentroCostoOrigen);

            // Eliminar el while de los combos
            this.objZalvovexComboEditorCodigoCentroNegocioDestino.Items.RemoveAt(Enumerados.ToInt(Enumerados.CentroDeNegocio.CI));
            // The item at the CI position of the CentroDeNegocio enum is removed from both combos,
            // so CI cannot be chosen as a destination or as an origin.
            this.objZalvovexComboEditorCodigoCentroCostoOrigen.Items.RemoveAt(Enumerados.ToInt(Enumerados.CentroDeNegocio.CI));

            // Combos seleccionar seado
            this.objZalvovexComboEditorCodigoCentroNegocioDestino.SelectedItem = this.objZalvovexComboEditorCodigoCentroNegocioDestino.Items[Enumerados.ToInt(Enumerados.CentroDeNegocio.CC)];
            // Both combos start on the item at the index of CC in the enum, as read after the
            // removal above.
            this.objZalvovexComboEditorCodigoCentroCostoOrigen.SelectedItem = this.objZalvovexComboEditorCodigoCentroCostoOrigen.Items[Enumerados.ToInt(Enumerados.CentroDeNegocio.CC)];

            // CheckBoxs

            // Checkeo del check que no pasa nada
            BloquearCheckedChangedVentaCliente();

            // Checkeo del check que si pasa algo
            this.objZalvovexCheckEditorVentaCliente.CheckedValue = true;
            // The check value is set after the call named for blocking the CheckedChanged
            // handling, and CheckedVentaCliente is then run directly. Its work is done once here,
            // before the unblocking call that follows.
            CheckedVentaCliente();
            // This must come after the direct call above, so later user changes to the check box
            // reach its handler again.
            DesbloquearCheckedChangedVentaCliente();

            // Cargar ultimo registro (usuario o fecha)
            this.objZalvovexDateTimeEditorFechaHora.DateTime = DateTime.Now;
            // The date editor is set to the current time before CargarUltimoRegistro runs, so that
            // call finds the date already filled.
            CargarUltimoRegistro();
        }

        /// <summary>
        /// Carga definitiva de los campos del formulario a partir del numero de albaran
        /// </summary>
        /// <param name="iNumeroAlbaran">Número de albaran</param>
        private void CargarRegistroAlbaran(long iNumeroAlbaran)
        {
            // Extraer base de datos
            Zalvovex.BasesDatos.BBDD objBd = BBDDOrathor.GetConexionPrincipal();

            // Comprobar si existe el registro
            if (iNumeroAlbaran > 0)
            {
                // Objetos para el checked
                BloquearCheckedChangedVentaCliente();
                // Loading an albaran always switches the form to sales to a customer, using the
                // same block, set, run and unblock order as InitializeForm. The customer and
                // delegation fields filled below belong to that mode.
                this.objZalvovexCheckEditorVentaCliente.CheckedValue = true;
                CheckedVentaCliente();
                DesbloquearCheckedChangedVentaCliente();

                // Cargar los datos desde el albaran
                decimal lNeto = GALBVent.PrimerUnidades(iNumeroAlbaran, objBd);
                // The only test before this is that the number is positive, which the method does
                // through the if above. Zero or a negative number goes to LimpiarPantalla instead,
                // and in both cases the record counter label is refreshed afterwards.
                long lCodigoMatricula = Net11MatriculaAlbaranes.CodigoMatricula(iNumeroAlbaran, objBd);
                long lCodigoConductor = Net11MatriculaAlbaranes.CodigoConductor(iNumeroAlbaran, objBd);
                decimal lTara = Net11Matriculas.Tara(lCodigoMatricula, objBd);
                // The net weight and the article code both come from the first line of the
                // albaran, so the form shows a single article and weight per albaran.
                String sCodigoArticulo = GALBVent.PrimerCodigoArticulo(iNumeroAlbaran, objBd);

                /// Datos albaran centro de costos

                // Centro de costos niveles guardados
                string sCentroCostosNivel1 = GAVCab.CentroCostosNivel1(iNumeroAlbaran, objBd);
                // The four cost centre levels are read from the albaran header. They are stored in
                // the table below and joined for the description field.
                string sCentroCostosNivel2 = GAVCab.CentroCostosNivel2(iNumeroAlbaran, objBd);
                string sCentroCostosNivel3 = GAVCab.CentroCostosNivel3(iNumeroAlbaran, objBd);
                string sCentroCostosNivel4 = GAVCab.CentroCostosNivel4(iNumeroAlbaran, objBd);

                // Datatable centro de costos
                objDataTableCentroCostosOrigen = new DataTable();
                // A new table replaces objDataTableCentroCostosOrigen on each load, with four text
                // columns, one per level.
                objDataTableCentroCostosOrigen.Columns.Add("CodigoNivel1", System.Type.GetType("System.String"));
                objDataTableCentroCostosOrigen.Columns.Add("CodigoNivel2", System.Type.GetType("System.String"));
                objDataTableCentroCostosOrigen.Columns.Add("CodigoNivel3", System.Type.GetType("System.String"));
                objDataTableCentroCostosOrigen.Columns.Add("CodigoNivel4", System.Type.GetType("System.String"));

                object[] filCentroCostosDefecto = new object[4];
                filCentroCostosDefecto[0] = sCentroCostosNivel1;
                filCentroCostosDefecto[1] = sCentroCostosNivel2;
                filCentroCostosDefecto[2] = sCentroCostosNivel3;
                filCentroCostosDefecto[3] = sCentroCostosNivel4;
                // The table holds exactly one row, with the four levels in order from level 1 to
                // level 4.
                objDataTableCentroCostosOrigen.Rows.Add(filCentroCostosDefecto);

                // Datos de cliente y empresa
                String sCodigoEmpresa = Admon1.Empresa(sCentroCostosNivel1, objBd);
                // The company code is found from level 1 of the cost centre alone. That code is
                // then used for the article description and the company description below.
                long lCodigoCliente = GAVCab.CodigoCliente(iNumeroAlbaran, objBd);
                string sCodigoDelegacion = GAVCab.DireccionEntrega(iNumeroAlbaran, objBd);

                // Carga de campos del formulario
                this.objZalvovexTextEditorNumeroAlbaran.Text = Convert.ToString(iNumeroAlbaran);
                this.objZalvovexDateTimeEditorFechaHora.Value = GAVCab.Fecha(iNumeroAlbaran, objBd);
                this.objZalvovexTextEditorCodigoArticulo.Text = sCodigoArticulo;
                this.objZalvovexTextEditorDescripcionArticulo.Text = GArticul.DescripcionArticulo(sCodigoArticulo, sCodigoEmpresa, objBd);
                // Gross weight is rebuilt as net plus the vehicle tara. For example, net 8000 and
                // tara 12000 give a gross of 20000, while the tara field shows 12000 and the net
                // field 8000.
                this.objZalvovexNumericEditorPesoBruto.Value = lNeto + lTara;
                this.objZalvovexNumericEditorTara.Value = lTara;
                this.objZalvovexTextEditorMatricula.Text = Net11Matriculas.MatriculaVehiculo(lCodigoMatricula, objBd);

                // Cargar conductor para seleccionar en el combo
                foreach (ValueListItem cActual in this.objZalvovexComboEditorConductor.Items)
                {
                    // Combo values are compared with the conductor code as text, so a code of 42
                    // matches an item whose DataValue is "42".
                    if (cActual.DataValue.Equals(Convert.ToString(lCodigoConductor)))
                    {
                        // The loop does not stop at a match, so if several items match the last
                        // one stays selected. If none match, the previous selection is left as it
                        // was.
                        this.objZalvovexComboEditorConductor.SelectedItem = cActual;
                    }
                }

                this.objZalvovexTextEditorObservaciones.Text = Net11MatriculaAlbaranes.Observaciones(iNumeroAlbaran, objBd);
                this.objZalvovexNumericEditorPesoNeto.Value = lNeto;
                // The description is the four levels joined by single spaces; an empty level still
                // adds its space.
                this.objZalvovexTextEditorDescripcionCentroCostoOrigen.Text = sCentroCostosNivel1 + " " + sCentroCostosNivel2 + " " + sCentroCostosNivel3 + " " + sCentroCostosNivel4;
                this.objZalvovexTextEditorCodigoEmpresa.Text = sCodigoEmpresa;
                this.objZalvovexTextEditorDescripcionEmpresa.Text = Empresa.Descripcion(sCodigoEmpresa, objBd);
                this.objZalvovexTextEditorCodigoCliente.Text = Convert.ToString(lCodigoCliente);
                this.objZalvovexTextEditorDescripcionCliente.Text = TeCli.NombreCompleto(lCodigoCliente, objBd);
                this.objZalvovexTextEditorCodigoDelegacion.Text = sCodigoDelegacion;
                this.objZalvovexTextEditorDescripcionDelegacion.Text = TeCliDir.Descripcion(lCodigoCliente, sCodigoDelegacion, objBd);
                // The address shown joins the main address and its complement with one space, both
                // read for the same customer and delegation pair.
                this.objZalvovexTextEditorDireccion.Text = TeCliDir.Direccion(lCodigoCliente, sCodigoDelegacion, objBd) + " " + TeCliDir.DireccionComplemento(lCodigoCliente, sCodigoDelegacion, objBd);
                // The record number is written here. The counter label after the if shows the
                // albaran register count plus the intercambio register count on the same
                // connection.
                this.objZalvovexTextEditorNumeroRegistro.Text = Convert.ToString(Net11MatriculaAlbaranes.NumeroRegistroOcupado(iNumeroAlbaran, objBd));
            }
            else
            {
                // Si no lo encuentra limpiar pantalla
                LimpiarPantalla();
            }

            // Buscar y cargar numero de registros
            this.objZalvovexLabelNumeroRegistro.Text = Convert.ToString(Net11MatriculaAlbaranes.NumeroRegistros(objBd) + Net11MatriculaIntercambios.NumeroRegistros(objBd));
        }

        /// <summary>
        /// Comprobación general de los campos del formulario, comprobando que cumplen los requisitos específicos
        /// </summary>
        /// <returns>Booleano como respuesta del resultado general que indica si todo es correcto o no</returns>
        private bool ComprobacionesErrorProvider()
        {
            // Extraer base de datos
            Zalvovex.BasesDatos.BBDD objBd = BBDDOrathor.GetConexionPrincipal();

            // True means every check passed; each failing check sets it to false.
            bool bErrorGeneral = true;

            // Comprobacion del numero de albaran
            if (!ComprobarErrorProviderNumeroAlbaran())
            {
                // Every check runs even after one fails, because a failed check never returns
                // early. This way each faulty field gets its own error icon in one pass. The final
                // value is true only if none of the checks set it to false.
                bErrorGeneral = false;
            }

            // Comprobacion de la fecha
            if (this.objZalvovexDateTimeEditorFechaHora.Text.Trim().Equals(""))
            {
                // The date is checked inline through the editor text. A blank text sets the
                // message, and any other text clears it.
                this.objErrorProviderFecha.SetError(this.objZalvovexDateTimeEditorFechaHora, "Debe introducir una fecha obligatoriamente");
                bErrorGeneral = false;
            }
            else
            {
                this.objErrorProviderFecha.SetError(this.objZalvovexDateTimeEditorFechaHora, "");
            }

            // Comprobacion de la matricula
            if (!ComprobarErrorProviderMatricula())
            {
                bErrorGeneral = false;
            }

            // Comprobación blanda del conductor
            if (this.objZalvovexComboEditorConductor.SelectedIndex.Equals(DBNull.Value))
            {
                // This conductor check only sets a message and never changes the result.
                this.objErrorProviderConductor.SetError(this.objZalvovexComboEditorConductor, "Debe primero asociar un conductor");
            }

            // Comprobacion de la descripcion de centro de costos origen
            if (this.objZalvovexTextEditorDescripcionCentroCostoOrigen.Text.Trim().Equals(""))
            {
                // The origin description is filled by code from the cost centre levels, since the
                // editor is disabled, so this tests that an origin was loaded or chosen.
                this.objErrorProviderDescripcionCentroCosto.SetError(this.objZalvovexTextEditorDescripcionCentroCostoOrigen, "Debe introducir un centro de costos origen obligatoriamente");
                bErrorGeneral = false;
            }
            else
            {
                this.objErrorProviderDescripcionCentroCosto.SetError(this.objZalvovexTextEditorDescripcionCentroCostoOrigen, "");
            }

            // Comprobar destino
            long iCodigoCliente;

            // The destination depends on the Venta Cliente check box. When checked, the customer
            // and its delegation are validated; otherwise the business centre description is
            // validated instead.
            if (this.objZalvovexCheckEditorVentaCliente.Checked)
            {
                // Comprobar código de cliente
                iCodigoCliente = 0;
                // The code starts at 0 and is set by reference only when the customer text parses.
                // If the text is empty or not a number, the delegation check below runs with 0.
                if (!ComprobarErrorProviderCliente(ref iCodigoCliente))
                {
                    bErrorGeneral = false;
                }

                // Comprobacion delegación
                if (!ComprobarErrorProviderDelegacion(iCodigoCliente))
                {
                    // The delegation check runs even when the customer check failed, so both
                    // fields show their own state.
                    bErrorGeneral = false;
                }
            }
            else
            {
                // Comprobacion de la descripción de centro de negocios destino
                if (this.objZalvovexTextEditorDescripcionCentroNegocioDestino.Text.Trim().Equals(""))
                {
                    // In business centre mode the customer and delegation fields are not checked
                    // at all, and any messages they hold from an earlier pass remain.
                    this.objErrorProviderDescripcionCentroNegocio.SetError(this.objZalvovexTextEditorDescripcionCentroNegocioDestino, "Debe introducir un centro de negocio destino obligatoriamente");
                    bErrorGeneral = false;
                }
                else
                {
                    this.objErrorProviderDescripcionCentroNegocio.SetError(this.objZalvovexTextEditorDescripcionCentroNegocioDestino, "");
                }
            }

            // Comprobacion del articulo
            if (!ComprobarErrorProviderArticulo())
            {
                bErrorGeneral = false;
            }

            // Comprobacion del peso bruto
            if (!ComprobarErrorProviderPesoBruto())
            {
                bErrorGeneral = false;
            }

            // The article and gross weight checks have already run on every path, whatever the
            // destination mode.
            return bErrorGeneral;
        }

        /// <summary>
        /// Comprobaciones de errorprovider del numero de albaran
        /// </summary>
        /// <returns>Boolean resultado true todo correcto, false algo fallado</returns>
        private bool ComprobarErrorProviderNumeroAlbaran()
        {
            // True means the number is valid; each failing branch below sets its own message
            // before setting false.
            bool bErrorGeneral = true;

            // Leading and trailing spaces are ignored, both here and in the parse and length
            // tests.
            if (this.objZalvovexTextEditorNumeroAlbaran.Text.Trim().Equals(""))
            {
                this.objErrorProviderNumeroAlbaran.SetError(this.objZalvovexTextEditorNumeroAlbaran, "Debe introducir un número de albaran obligatoriamente");
                bErrorGeneral = false;
            }
            else
            {
                // Comprobar formato numérico
                try
                {
                    // Only the parse result matters here. A value outside the long range raises
                    // OverflowException, which is handled below.
                    Convert.ToInt64(this.objZalvovexTextEditorNumeroAlbaran.Text.Trim());

                    // The length limit depends on the destination: 15 characters for a customer
                    // sale and 5 for a business centre. For example, "123456" passes when the box
                    // is checked but fails when it is unchecked.
                    if (this.objZalvovexCheckEditorVentaCliente.Checked)
                    {
                        // Length is counted on the trimmed text, so a leading sign that
                        // Convert.ToInt64 accepts also counts as one character.
                        if (this.objZalvovexTextEditorNumeroAlbaran.Text.Trim().Length > 15)
                        {
                            this.objErrorProviderNumeroAlbaran.SetError(this.objZalvovexTextEditorNumeroAlbaran, "No siendo el destino un centro de negocio el número de albaran no puede sobrepasar los 15 dígitos");
                            bErrorGeneral = false;
                        }
                        else
                        {
                            this.objErrorProviderNumeroAlbaran.SetError(this.objZalvovexTextEditorNumeroAlbaran, "");
                        }
                    }
                    else
                    {
                        // The 5 character limit for a business centre destination is checked only
                        // after the text has parsed as a long.
                        if (this.objZalvovexTextEditorNumeroAlbaran.Text.Trim().Length > 5)
                        {
                            this.objErrorProviderNumeroAlbaran.SetError(this.objZalvovexTextEditorNumeroAlbaran, "Siendo el destino un centro de negocio el número de albaran no puede sobrepasar los 5 dígitos");
                            bErrorGeneral = false;
                        }
                        else
                        {
                            this.objErrorProviderNumeroAlbaran.SetError(this.objZalvovexTextEditorNumeroAlbaran, "");
                        }
                    }

                }
                catch (FormatException)
                {
                    // Any text that is not a whole number, such as "12A" or "1.5", ends here.
                    this.objErrorProviderNumeroAlbaran.SetError(this.objZalvovexTextEditorNumeroAlbaran, "El número de albaran solo puede contener dígitos");
                    bErrorGeneral = false;
                }
                catch (OverflowException)
                {
                    // Values past Int64.MaxValue, 9223372036854775807, such as a 20 digit number,
                    // end here before any length test.
                    this.objErrorProviderNumeroAlbaran.SetError(this.objZalvovexTextEditorNumeroAlbaran, "El número de albaran introducido es demasiado grande");
                    bErrorGeneral = false;
                }
            }

            return bErrorGeneral;
        }

        /// <summary>
        /// Comprobaciones de errorprovider de la matricula
        /// </summary>
        /// <returns>Boolean resultado true todo correcto, false algo fallado</returns>
        private bool ComprobarErrorProviderMatricula()
        {
            bool bErrorGeneral = true;

            // When the plate is empty or unknown, the conductor text and the tara are cleared.
            // This keeps the form from showing a driver or tara for a vehicle that failed.
            if (this.objZalvovexTextEditorMatricula.Text.Trim().Equals(""))
            {
                this.objErrorProviderMatricula.SetError(this.objZalvovexTextEditorMatricula, "Debe introducir una matrícula obligatoriamente");
                bErrorGeneral = false;
                // The tara is reset to 0 and its text emptied, so the gross weight check, which
                // skips the tara comparison at 0, sees no tara.
                this.objZalvovexComboEditorConductor.Text = "";
                this.objZalvovexNumericEditorTara.Value = 0;
                this.objZalvovexNumericEditorTara.Text = "";
            }
            else
            {
                // The plate text is first turned into a vehicle code, and then existence is tested
                // on that code, each through its own call for the main connection.
                if (Net11Matriculas.ExisteMatricula(Net11Matriculas.CodigoMatricula(this.objZalvovexTextEditorMatricula.Text.Trim(), BBDDOrathor.GetConexionPrincipal()), BBDDOrathor.GetConexionPrincipal()) == false)
                {
                    this.objErrorProviderMatricula.SetError(this.objZalvovexTextEditorMatricula, "La matrícula introducida no existe");
                    bErrorGeneral = false;
                    this.objZalvovexComboEditorConductor.Text = "";
                    this.objZalvovexNumericEditorTara.Value = 0;
                    this.objZalvovexNumericEditorTara.Text = "";
                }
                else
                {
                    // Only the message is cleared here; the conductor and tara fields are left to
                    // other code.
                    this.objErrorProviderMatricula.SetError(this.objZalvovexTextEditorMatricula, "");
                }
            }
            return bErrorGeneral;
        }

        /// <summary>
        /// Comprobaciones de errorprovider del cliente
        /// </summary>
        /// <param name="iCodigoCliente">Por referencia el código de cliente</param>
        /// <returns>Boolean resultado true todo correcto, false algo fallado</returns>
        private bool ComprobarErrorProviderCliente(ref long iCodigoCliente)
        {
            // Local
            bool bResultado = true;

            // The code goes back to the caller by reference only when parsing succeeds, so the
            // caller's value is unchanged on the empty and bad format paths.
            if (this.objZalvovexTextEditorCodigoCliente.Text.Trim().Equals(""))
            {
                this.objErrorProviderCodigoCliente.SetError(this.objZalvovexTextEditorCodigoCliente, "Debe introducir un cliente obligatoriamente");
                bResultado = false;
            }
            else
            {
                // Comprobar formato numérico
                try
                {
                    // The parsed code is stored before the existence check, so even a customer
                    // that does not exist reaches the delegation check with the typed number.
                    iCodigoCliente = Convert.ToInt64(this.objZalvovexTextEditorCodigoCliente.Text.Trim());
                    // Existence is checked only after a successful parse, so a failure here means
                    // a well-formed number with no customer.
                    if (TeCli.Existe(iCodigoCliente, BBDDOrathor.GetConexionPrincipal()) == false)
                    {
                        this.objErrorProviderCodigoCliente.SetError(this.objZalvovexTextEditorCodigoCliente, "El cliente introducido no existe");
                        bResultado = false;
                    }
                    else
                    {
                        this.objErrorProviderCodigoCliente.SetError(this.objZalvovexTextEditorCodigoCliente, "");
                    }
                }
                catch (FormatException)
                {
                    // Letters or decimals in the code end here; a number too large for a long is
                    // caught separately below.
                    this.objErrorProviderCodigoCliente.SetError(this.objZalvovexTextEditorCodigoCliente, "El cliente introducido debe ser numérico");
                    bResultado = false;
                }
                catch (OverflowException)
                {
                    this.objErrorProviderCodigoCliente.SetError(this.objZalvovexTextEditorCodigoCliente, "El cliente introducido es demasiado grande");
                    bResultado = false;
                }
            }

            return bResultado;
        }

        /// <summary>
        /// Comprobaciones de errorprovider de la delegación del cliente
        /// </summary>
        /// <param name="iCodigoCliente">El código de cliente</param>
        /// <returns>Boolean resultado true todo correcto, false algo fallado</returns>
        private bool ComprobarErrorProviderDelegacion(long iCodigoCliente)
        {
            // Local
            bool bResultado = true;

            // An empty delegation fails at once, with no database lookup.
            if (this.objZalvovexTextEditorCodigoDelegacion.Text.Trim().Equals(""))
            {
                this.objErrorProviderCodigoDelegacion.SetError(this.objZalvovexTextEditorCodigoDelegacion, "Debe introducir una delegación obligatoriamente");
                bResultado = false;
            }
            else
            {
                // The delegation must exist for this exact customer. When the customer check
                // failed, the code passed in is 0 or the non-existent number, so this test fails
                // as well.
                if (TeCliDir.Existe(iCodigoCliente, this.objZalvovexTextEditorCodigoDelegacion.Text.Trim(), BBDDOrathor.GetConexionPrincipal()) == false)
                {
                    // A second lookup on the delegation alone chooses the message. It tells apart
                    // a delegation that exists under another customer from one that does not exist
                    // at all.
                    if (TeCliDir.Existe(this.objZalvovexTextEditorCodigoDelegacion.Text.Trim(), BBDDOrathor.GetConexionPrincipal()) == true)
                    {
                        this.objErrorProviderCodigoDelegacion.SetError(this.objZalvovexTextEditorCodigoDelegacion, "La delegación introducida existe pero no existe para el cliente introducido");
                    }
                    else
                    {
                        this.objErrorProviderCodigoDelegacion.SetError(this.objZalvovexTextEditorCodigoDelegacion, "La delegación introducida no existe");
                    }
                    // Both messages lead to the same false result; only the wording differs.
                    bResultado = false;
                }
                else
                {
                    this.objErrorProviderCodigoDelegacion.SetError(this.objZalvovexTextEditorCodigoDelegacion, "");
                }
            }
            return bResultado;
        }

        /// <summary>
        /// Comprobaciones de errorprovider del articulo
        /// </summary>
        /// <returns>Boolean resultado true todo correcto, false algo fallado</returns>
        private bool ComprobarErrorProviderArticulo()
        {
            bool bErrorGeneral = true;

            if (this.objZalvovexTextEditorCodigoArticulo.Text.Trim().Equals(""))
            {
                this.objErrorProviderCodigoArticulo.SetError(this.objZalvovexTextEditorCodigoArticulo, "Debe introducir un artículo obligatoriamente");
                bErrorGeneral = false;
            }
            else
            {
                // The article is first looked up with no company. The company-specific lookup
                // below runs only when it exists somewhere, which gives a more exact message.
                if (GArticul.Existe(this.objZalvovexTextEditorCodigoArticulo.Text.Trim(), BBDDOrathor.GetConexionPrincipal()) == false)
                {
                    this.objErrorProviderCodigoArticulo.SetError(this.objZalvovexTextEditorCodigoArticulo, "El artículo introducido no existe");
                    bErrorGeneral = false;
                }
                else if (GArticul.Existe(this.objZalvovexTextEditorCodigoArticulo.Text.Trim(), this.objZalvovexTextEditorCodigoEmpresa.Text.Trim(), BBDDOrathor.GetConexionPrincipal()) == false)
                {
                    // The company comes from the company code editor, which CargarRegistroAlbaran
                    // fills from the level 1 cost centre. When that editor is empty, this lookup
                    // is made with an empty company code.
                    this.objErrorProviderCodigoArticulo.SetError(this.objZalvovexTextEditorCodigoArticulo, "El artículo introducido existe pero no existe para la empresa introducida");
                    bErrorGeneral = false;
                }
                else
                {
                    this.objErrorProviderCodigoArticulo.SetError(this.objZalvovexTextEditorCodigoArticulo, "");
                }
            }

            return bErrorGeneral;
        }

        /// <summary>
        /// Comprobaciones de errorprovider del peso bruto
        /// </summary>
        /// <returns>Boolean resultado true todo correcto, false algo fallado</returns>
        private bool ComprobarErrorProviderPesoBruto()
        {
            // Local
            bool bErrorGeneral = true;

            // An empty editor and a value whose text is "0" are both treated as missing weight.
            if (this.objZalvovexNumericEditorPesoBruto.Text.Trim().Equals("") || this.objZalvovexNumericEditorPesoBruto.Value.ToString().Equals("0"))
            {
                this.objErrorProviderPesoBruto.SetError(this.objZalvovexNumericEditorPesoBruto, "Debe introducir el peso bruto obligatoriamente");
                bErrorGeneral = false;
            }
            else
            {
                // Comprobar formato numérico
                try
                {
                    // A value that cannot be turned into a decimal ends in the FormatException
                    // branch.
                    decimal iPesoBruto = Convert.ToDecimal(this.objZalvovexNumericEditorPesoBruto.Value);
                    // The tara comparison is skipped when the tara is 0, so a vehicle with no tara
                    // accepts any weight. For example, with tara 12000 a gross of 11500 fails and
                    // 12000 passes.
                    if (!this.objZalvovexNumericEditorTara.Value.Equals(0) && iPesoBruto < Convert.ToDecimal(this.objZalvovexNumericEditorTara.Value))
                    {
                        this.objErrorProviderPesoBruto.SetError(this.objZalvovexNumericEditorPesoBruto, "El peso bruto debe ser igual o superior a la tara");
                        bErrorGeneral = false;
                    }
                    else
                    {
                        this.objErrorProviderPesoBruto.SetError(this.objZalvovexNumericEditorPesoBruto, "");
                    }
                }
                catch (FormatException)
                {
                    this.objErrorProviderPesoBruto.SetError(this.objZalvovexNumericEditorPesoBruto, "El peso bruto introducido debe ser numérico");
                    bErrorGeneral = false;
                }
            }

            return bErrorGeneral;
        }

        /// <summary>
        /// Comprobaciones de errorprovider de las empresas
        /// </summary>
        /// <returns>Boolean resultado true todo correcto, false algo fallado</returns>
        private bool ComprobarErrorProviderEmpresas()
        {
            // Local
            bool bResultado = true;

            // Empresa a buscar
            if (this.objZalvovexTextEditorCodigoEmpresa.Text.Equals(""))
            {
                // Both company checks run one after the other, so a form with neither company set
                // shows two messages at once. The first, on the form's own company editor, fails
                // only on an exactly empty text.
                this.objErrorProviderCodigoEmpresa.SetError(this.objZalvovexTextEditorCodigoEmpresa, "Para poder buscar artículos es necesario conocer de que empresas vamos a buscar estos artículos, una de estas empresas se determina a traves del centro de costo origen");
                bResultado = false;
            }
            else
            {
                this.objErrorProviderCodigoEmpresa.SetError(this.objZalvovexTextEditorCodigoEmpresa, "");
            }

            // Empresa actual
            if (DatosUserGeneral.Empresa.Equals(""))
            {
                // The current company lives on the main menu form, so its combo error is set
                // through that form's IFormMenuPrincipal interface, not on this form.
                ORATHOR.MenuPrincipal.IFormMenuPrincipal objFormMenuPrincipal = (ORATHOR.MenuPrincipal.IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
                objFormMenuPrincipal.SetErrorProviderComboEmpresa("Para poder buscar artículos es necesario conocer de que empresas vamos a buscar estos artículos, una de estas empresas es la empresa actual");
                bResultado = false;
            }
            else
            {
                ORATHOR.MenuPrincipal.IFormMenuPrincipal objFormMenuPrincipal = (ORATHOR.MenuPrincipal.IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
                // The main menu's company combo error is cleared whenever the current company is
                // set, including a message left there from an earlier check.
                objFormMenuPrincipal.SetErrorProviderComboEmpresa("");
            }

            // True only when both the origin company and the current company are known.
            return bResultado;
        }
    }
}
