/*
 * Collects a job code and, as the job requires, chapter, descompuesto and unitario codes, typed
 * into editors or picked through search dialogs, and writes them onto the BusinessObject passed to
 * the constructor. Choosing a job, either through its search dialog or by leaving the job editor,
 * runs ActualizarObra, which loads the budget code, sets niveles from the job's TipoParteTrabajo
 * and enables the lower editors. The Aceptar button runs dataOK, which checks that the job exists,
 * runs ControlarDatos against niveles and asks the core to validate the whole combination before
 * F2 closes the dialog with OK. The caller then calls getSelectedObject to copy the stored codes
 * onto a ParteTrabajador, FacturaDeCompraLinea or FacturaDeVentaLinea. A single ICore, created
 * lazily by getCore, is shared by these steps and disposed when the form closes.
 */
using System;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;

using VelvoRia.Core;
using BrariTor;
using General = BrariTor;
using WelriTor;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Obras;
using IxraRex;

namespace Zalvovex.WinForms.Util
{
	/// <summary>
	/// Form used to assign a business object to a job, chapter, item, contract and unit.
	/// </summary>
	public class ImputacionObraBoundForm : FormKey
	{
        #region Variables Locales
        /// <summary>
        /// Letters of the levels the current job requires: C chapter, D descompuesto, U unitario; O
        /// is always present and is never checked by ControlarDatos. Starts as "O" and is replaced
        /// only by ActualizarObra.
        /// </summary>
        private string niveles = "O";


        /// <summary>
        /// Created on first use by getCore and disposed by releaseCore; never assign it directly,
        /// or the lazy creation is bypassed.
        /// </summary>
        private VelvoRia.Core.ICore core;
        /// <summary>
        /// The object whose fields getSelectedObject fills in; may be null, in which case nothing
        /// is written.
        /// </summary>
        private VelvoRia.Core.BusinessObject bObject;

        /// <summary>
        /// Backing fields for the public properties. They start empty (contract 0) and are filled
        /// by the search handlers, ActualizarObra, ControlarDatos and dataOK.
        /// </summary>
        private string sCodObra = string.Empty;
        private string sCodPresupuesto = string.Empty;
        private string sCodCapitulo = string.Empty;
        private string sCodDescompuesto = string.Empty;
        private string sCodUnitario = string.Empty;
        private int iContrato = 0;

        /// <summary>
        /// Owns the four ErrorProviders, so Dispose releases them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
        private WelriTor.ZalvovexPanel objZalvovexPanelPrincipal;
        private WelriTor.ZalvovexLabel objZalvovexLabelContrato;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoContrato;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoUnitario;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionUnitario;
        private WelriTor.ZalvovexLabel objZalvovexLabelUnitario;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaUnitario;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoDescompuesto;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionDescompuesto;
        private WelriTor.ZalvovexLabel objZalvovexLabelDescompuesto;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaDescompuesto;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoCapitulo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionCapitulo;
        private WelriTor.ZalvovexLabel objZalvovexLabelCapitulo;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaCapitulo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
        private WelriTor.ZalvovexLabel objZalvovexLabelObra;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaObra;
        private System.Windows.Forms.ErrorProvider objErrorProviderUnitario;
        private System.Windows.Forms.ErrorProvider objErrorProviderDescompuesto;
        private System.Windows.Forms.ErrorProvider objErrorProviderObra;
        private System.Windows.Forms.ErrorProvider objErrorProviderCapitulo;

        #endregion

        #region Propiedades
        public string CodObra 
        {
            get { return sCodObra; }
            set { sCodObra = value; }
        }

        /// <summary>
        /// Never typed by the user; always derived from the job through readObraPres(...).TPreCod.
        /// </summary>
        public string CodPresupuesto 
        {
            get { return sCodPresupuesto; }
            set { sCodPresupuesto = value; }
        }

        public string CodCapitulo       
        {
            get { return sCodCapitulo; }
            set { sCodCapitulo = value; }
        }

        public string CodDescompuesto   
        {
            get { return sCodDescompuesto; }
            set { sCodDescompuesto = value; }
        }

        /// <summary>
        /// Set only from a selected descompuesto or unitario record, never from the contract
        /// editor's text.
        /// </summary>
        public int Contrato
        {
            get { return iContrato; }
            set { iContrato = value; }
        }

        public string CodUnitario      
        {
            get { return sCodUnitario; }
            set { sCodUnitario = value; }
        }
        #endregion


        /// <summary>
        /// Constructor
        /// </summary>
        public ImputacionObraBoundForm(BusinessObject objBo)
		{
			// Controls must exist before Regionalizar walks them and before InitializeForm sets
			// their images and error icon positions.
			InitializeComponent();
			bObject = objBo;
			Regionalizar.recorrerControles(this);
            this.InitializeForm();
		}

        /// <summary>
        /// Puts each error icon to the left of its code editor with 2 pixels of padding, so
        /// messages appear beside the field that failed.
        /// </summary>
        private void InitializeForm()
        {
            objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objZalvovexButtonBusquedaObra.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaCapitulo.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaDescompuesto.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaUnitario.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();


            objErrorProviderObra.SetIconAlignment(objZalvovexTextEditorCodigoObra, ErrorIconAlignment.MiddleLeft);
            objErrorProviderObra.SetIconPadding(objZalvovexTextEditorCodigoObra, 2);
            objErrorProviderCapitulo.SetIconAlignment(objZalvovexTextEditorCodigoCapitulo, ErrorIconAlignment.MiddleLeft);
            objErrorProviderCapitulo.SetIconPadding(objZalvovexTextEditorCodigoCapitulo, 2);
            objErrorProviderDescompuesto.SetIconAlignment(objZalvovexTextEditorCodigoDescompuesto, ErrorIconAlignment.MiddleLeft);
            objErrorProviderDescompuesto.SetIconPadding(objZalvovexTextEditorCodigoDescompuesto, 2);
            objErrorProviderUnitario.SetIconAlignment(objZalvovexTextEditorCodigoUnitario, ErrorIconAlignment.MiddleLeft);
            objErrorProviderUnitario.SetIconPadding(objZalvovexTextEditorCodigoUnitario, 2);
        }

        /// <summary>
        /// An empty message removes a provider's icon. This clears all four, the job's included, so
        /// only failures from the current check remain visible.
        /// </summary>
        private void LimpiarErrorProviders()
        {
            this.objErrorProviderObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
            this.objErrorProviderCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo, "");
            this.objErrorProviderDescompuesto.SetError(this.objZalvovexTextEditorCodigoDescompuesto, "");
            this.objErrorProviderUnitario.SetError(this.objZalvovexTextEditorCodigoUnitario, "");
        }

        private bool dataOK()
        {
            // Trimming makes a code of spaces count as empty.
            if (this.objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
            {
                this.objErrorProviderObra.SetError(this.objZalvovexTextEditorCodigoObra, "Debe introducir al menos la obra");
                return false;
            }
            else if (!this.getCore().existsObraOrathor(objZalvovexTextEditorCodigoObra.Text.Trim()))
            {
                this.objErrorProviderObra.SetError(this.objZalvovexTextEditorCodigoObra, "La obra introducida no existe");
                return false;
            }
            else
            {
                // CodObra and CodPresupuesto are stored before the level checks, so they stay set
                // even when a later check fails.
                Presupuesto oPre = this.getCore().readObraPres(objZalvovexTextEditorCodigoObra.Text.Trim());
                this.objErrorProviderObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
                this.CodObra = this.objZalvovexTextEditorCodigoObra.Text.Trim();
                this.CodPresupuesto = oPre.TPreCod;

                // ControlarDatos clears every error icon, including the job's cleared above, and
                // reports each required level left empty.
                if (this.ControlarDatos())
                {
                    VelvoRia.Core.PresupuestosObra.Obras.Obra oObra = this.getCore().readObraBCtl(this.CodObra);

                    // Validation uses the stored properties, not the editors; a level absent from
                    // niveles keeps whatever a search handler last stored, or empty.
                    if (getCore().validarImputacionObra(oObra, this.CodPresupuesto, this.CodCapitulo, this.CodDescompuesto, this.Contrato, this.CodUnitario))
                    {
                        return true;
                    }
                    // The core's rejection text is read from oObra.Error; returning false keeps
                    // the dialog open.
                    MessageBox.Show(oObra.Error);
                }
                return false;
            }
        }

		/// <summary>
		/// Copies the selected assignment into the business object and returns it.
		/// </summary>
		public BusinessObject getSelectedObject()
		{
			// With no business object the method returns null and writes nothing.
			if (bObject != null)
			{
				// The three type checks are independent ifs, so an object is filled by every
				// branch whose type it matches. The description joins the codes with single spaces
				// except chapter and descompuesto, which run together: job "A1", budget "P",
				// chapter "03", descompuesto "07", contract 2, unitario "U9" gives "A1 P 0307 2
				// U9".
				if (bObject is VelvoRia.Core.PresupuestosObra.ParteTrabajador)
				{
					((VelvoRia.Core.PresupuestosObra.ParteTrabajador)bObject).CodObra = this.CodObra;
					((VelvoRia.Core.PresupuestosObra.ParteTrabajador)bObject).PresupObra = this.CodPresupuesto;
					((VelvoRia.Core.PresupuestosObra.ParteTrabajador)bObject).CodCapitulo = this.CodCapitulo;
					((VelvoRia.Core.PresupuestosObra.ParteTrabajador)bObject).CodDescompuesto = this.CodDescompuesto;
					((VelvoRia.Core.PresupuestosObra.ParteTrabajador)bObject).CodContrato = this.Contrato;
					((VelvoRia.Core.PresupuestosObra.ParteTrabajador)bObject).CodUnitario = this.CodUnitario;
					((VelvoRia.Core.PresupuestosObra.ParteTrabajador)bObject).CentroCostoDes = this.CodObra + " " + this.CodPresupuesto + " " + this.CodCapitulo + this.CodDescompuesto + " " + this.Contrato.ToString() + " " + this.CodUnitario;
				}
                // The invoice-line branches set CentroCosto to "OB" and have no budget field; the
                // budget code only appears inside DescCCosto.
                if (bObject is VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea)
				{
                    ((VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea)bObject).Obra = this.CodObra;
                    ((VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea)bObject).Capitulo = this.CodCapitulo;
                    ((VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea)bObject).Descompuesto = this.CodDescompuesto;
                    ((VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea)bObject).Contrato = Convert.ToInt32(this.Contrato);
                    ((VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea)bObject).Unitario = this.CodUnitario;
                    ((VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea)bObject).CentroCosto = "OB";
                    ((VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea)bObject).DescCCosto = this.CodObra + " " + this.CodPresupuesto + " " + this.CodCapitulo + this.CodDescompuesto + " " + this.Contrato.ToString() + " " + this.CodUnitario;
				}
                if (bObject is VelvoRia.Core.Facturacion.FacturaDeVentaLinea)
                {
                    ((VelvoRia.Core.Facturacion.FacturaDeVentaLinea)bObject).Obra = this.CodObra;
                    ((VelvoRia.Core.Facturacion.FacturaDeVentaLinea)bObject).Capitulo = this.CodCapitulo;
                    ((VelvoRia.Core.Facturacion.FacturaDeVentaLinea)bObject).Descompuesto = this.CodDescompuesto;
                    ((VelvoRia.Core.Facturacion.FacturaDeVentaLinea)bObject).Contrato = Convert.ToInt32(this.Contrato);
                    ((VelvoRia.Core.Facturacion.FacturaDeVentaLinea)bObject).Unitario = this.CodUnitario;
                    ((VelvoRia.Core.Facturacion.FacturaDeVentaLinea)bObject).CentroCosto = "OB";
                    ((VelvoRia.Core.Facturacion.FacturaDeVentaLinea)bObject).DescCCosto = this.CodObra + " " + this.CodPresupuesto + " " + this.CodCapitulo + this.CodDescompuesto + " " + this.Contrato.ToString() + " " + this.CodUnitario;
				}
			}
			// The same instance passed to the constructor is returned, now modified; other types
			// come back unchanged.
			return bObject;
		}

		/// <summary>
		/// Close form when operation is OK.
		/// </summary>
		protected override bool F2()
		{
			// Setting DialogResult on a modal form closes it, so ShowDialog returns OK to the
			// caller.
			this.DialogResult = DialogResult.OK;
			return true;
		}

		/// <summary>
		/// Close form when operation is cancelled
		/// </summary>
		protected override bool Escape()
		{
			// Cancel closes the dialog without any field being copied, as getSelectedObject is not
			// involved.
			this.DialogResult = DialogResult.Cancel;
			return false;
		}

        private void objZalvovexButtonBusquedaObra_Click(object sender, EventArgs e)
        {
            try
            {
                this.objErrorProviderObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
                
                // The search form is disposed by the using block whether or not a job is chosen.
                using (ObraSearchBoundForm oForm = new ObraSearchBoundForm(General.DatosUserGeneral.Nombre))
                {
                    if (oForm.ShowDialog() == DialogResult.OK)
                    {
                        ObraOrathor oSelected = (ObraOrathor)oForm.getSelectedObject();
                        // Only an OK result updates the form; cancelling leaves the previous job
                        // and niveles untouched.
                        this.ActualizarObra((ObraOrathor)oSelected);
                    }
                }
            }
            catch (Exception error)
            {
                // Exceptions from searching are shown non-modally instead of escaping the click
                // handler.
                FormException oFormError = new FormException(error);
                oFormError.Show();
            }
        }

        private void ActualizarObra(ObraOrathor obraSeleccionada)
        {
            this.CodObra = obraSeleccionada.Codigo;
            // The budget code is fetched from the core for the job code just taken from the
            // selection.
            this.CodPresupuesto = this.getCore().readObraPres(this.CodObra).TPreCod;

            this.objZalvovexTextEditorCodigoObra.Text = obraSeleccionada.Codigo;
            this.objZalvovexTextEditorDescripcionObra.Text = obraSeleccionada.Descripcion;

            // Maps the job's work-sheet type to the levels it requires. A type not listed requires
            // only the job.
            switch (obraSeleccionada.TipoParteTrabajo)
            {
                // "Z" and "W" both give "OU": unitario required, chapter and descompuesto
                // optional. "X" requires all three.
                case "Z": niveles = "OU";
                    break;
                case "C": niveles = "OC";
                    break;
                case "Y": niveles = "OCU";
                    break;
                case "D": niveles = "OCD";
                    break;
                case "X": niveles = "OCUD";
                    break;
                case "W": niveles = "OU";
                    break;
                default: niveles = "O";
                    break;
            }

            // These are enabled for every job type, including types needing only the job; which
            // levels are compulsory is enforced only in ControlarDatos.
            this.objZalvovexTextEditorCodigoCapitulo.Enabled = true;
            this.objZalvovexTextEditorCodigoDescompuesto.Enabled = true;
            this.objZalvovexTextEditorCodigoUnitario.Enabled = true;
            this.objZalvovexButtonBusquedaCapitulo.Enabled = true;
            this.objZalvovexButtonBusquedaDescompuesto.Enabled = true;
            this.objZalvovexButtonBusquedaUnitario.Enabled = true;
        }

        private void objZalvovexButtonBusquedaCapitulo_Click(object sender, EventArgs e)
        {
            try
            {
                this.objErrorProviderCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo, "");
                // The chapter search is scoped by the trimmed job editor text rather than by
                // CodObra.
                using (CapituloSearchBoundForm oForm = new CapituloSearchBoundForm(this.objZalvovexTextEditorCodigoObra.Text.Trim()))
                {
                    if (oForm.ShowDialog() == DialogResult.OK)
                    {
                        Capitulo oSelected = (Capitulo)oForm.getSelectedObject();
                        this.objZalvovexTextEditorCodigoCapitulo.Text = oSelected.Codigo;
                        this.objZalvovexTextEditorDescripcionCapitulo.Text = oSelected.Descripcion;
                        this.CodCapitulo = oSelected.Codigo;
                    }
                }
            }
            catch (Exception error)
            {
                FormException oFormError = new FormException(error);
                oFormError.Show();
            }
        }

        private void objZalvovexButtonBusquedaDescompuesto_Click(object sender, EventArgs e)
        {
            try
            {
                this.objErrorProviderDescompuesto.SetError(this.objZalvovexTextEditorCodigoDescompuesto, "");
                // Scoped by the job and chapter editor texts as they currently stand.
                using (DescompuestoSearchBoundForm oForm = new DescompuestoSearchBoundForm(this.objZalvovexTextEditorCodigoObra.Text.Trim(), this.objZalvovexTextEditorCodigoCapitulo.Text.Trim()))
                {
                    if (oForm.ShowDialog() == DialogResult.OK)
                    {
                        Descompuesto oSelected = (Descompuesto)oForm.getSelectedObject();
                        this.objZalvovexTextEditorCodigoDescompuesto.Text = oSelected.CodigoUnidadObra;
                        // The long description is preferred; the short one is used only when the
                        // long one is blank after trimming.
                        if (oSelected.DescripcionLarga.Trim() != String.Empty)
                        {
                            this.objZalvovexTextEditorDescripcionDescompuesto.Text = oSelected.DescripcionLarga;
                        }
                        else
                        {
                            this.objZalvovexTextEditorDescripcionDescompuesto.Text = oSelected.Descripcion;
                        }
                        
                        // The contract editor is disabled, so this is how it gets a value; the
                        // unitario search later reads it back from here.
                        this.objZalvovexTextEditorCodigoContrato.Text = oSelected.Contrato.ToString();
                        // The chapter comes from the selected record, not from the chapter editor,
                        // whose text this handler leaves as it was.
                        this.CodCapitulo = oSelected.Capitulo;
                        this.CodDescompuesto = oSelected.CodigoUnidadObra;
                        this.Contrato = oSelected.Contrato;

                    }
                }
            }
            catch (Exception error)
            {
                FormException oFormError = new FormException(error);
                oFormError.Show();
            }
        }

        private void objZalvovexButtonBusquedaUnitario_Click(object sender, EventArgs e)
        {
            try
            {
                this.objErrorProviderUnitario.SetError(this.objZalvovexTextEditorCodigoUnitario, "");
                // Contract 0 is passed when the editor is blank, e.g. before any descompuesto was
                // chosen.
                int contrato = 0;

                if (this.objZalvovexTextEditorCodigoContrato.Text.Trim() != String.Empty)
                {
                    // Non-numeric text makes int.Parse throw FormatException, caught below before
                    // any search form opens.
                    contrato = int.Parse(this.objZalvovexTextEditorCodigoContrato.Text.Trim());
                }

                using (UnitarioSearchBoundForm oForm = new UnitarioSearchBoundForm(this.objZalvovexTextEditorCodigoObra.Text.Trim(), this.objZalvovexTextEditorCodigoCapitulo.Text.Trim(), this.objZalvovexTextEditorCodigoDescompuesto.Text.Trim(), contrato))
                {
                    if (oForm.ShowDialog() == DialogResult.OK)
                    {
                        // Chapter, descompuesto and contract are overwritten from the selected
                        // record, but their editors keep their old text.
                        AcopiodeNecesidades oSelected = (AcopiodeNecesidades)oForm.getSelectedObject();
                        this.objZalvovexTextEditorCodigoUnitario.Text = oSelected.AnUniCod;
                        this.objZalvovexTextEditorDescripcionUnitario.Text = oSelected.DescripcionUnitario;
                        this.CodUnitario = oSelected.AnUniCod;
                        this.CodCapitulo = oSelected.AnCapCod;
                        this.CodDescompuesto = oSelected.AnDesCod;
                        this.Contrato = oSelected.AnDesCon;
                    }
                }
            }
            catch (System.FormatException)
            {
                // The error is placed on the contract editor through the unitario provider; no
                // exception dialog appears.
                this.objErrorProviderUnitario.SetError(this.objZalvovexTextEditorCodigoContrato, "El código de contrato debe ser numérico");
            }
            catch (Exception error)
            {
                FormException oFormError = new FormException(error);
                oFormError.Show();
            }
        }

        private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataOK())
                {
                    // F2 runs only when every check in dataOK passed.
                    this.F2();
                }
            }
            catch (Exception error)
            {
                FormException oFormError = new FormException(error);
                oFormError.Show();
            }
        }

        /// <summary>
        /// Creates the core once on first request and returns the same instance afterwards.
        /// </summary>
        private ICore getCore()
        {
            if (core == null)
            {
                core = CoreFactory.createCore();
            }
            return core;
        }

        /// <summary>
        /// Disposes the core only if getCore ever created one; called from FormClosing.
        /// </summary>
        private void releaseCore()
        {
            if (core != null)
            {
                core.Dispose();
            }
        }

        /// <summary>
        /// Fires when focus leaves the job editor, so typing a code works like picking one through
        /// the search dialog.
        /// </summary>
        private void objZalvovexTextEditorCodigoObra_Leave(object sender, EventArgs e)
        {
            objErrorProviderObra.SetError(objZalvovexTextEditorCodigoObra, "");
            if (!this.objZalvovexTextEditorCodigoObra.Text.Trim().Equals(string.Empty))
            {
                // If no job is found nothing changes: niveles, the enabled editors and the stored
                // codes keep the previous job's values.
                ObraOrathor oObra = this.getCore().readObraOrathor(this.objZalvovexTextEditorCodigoObra.Text.Trim());
                if (oObra != null)
                {
                    this.ActualizarObra(oObra);
                }
            }
            else
            {
                // Leaving the editor empty shows an error but does not reset niveles or disable
                // the lower editors.
                objErrorProviderObra.SetError(objZalvovexTextEditorCodigoObra, "Debe ingresar el código de obra");
            }
        }

        /// <summary>
        /// Runs the full ControlarDatos, which re-checks all levels and clears every icon,
        /// including one set by leaving the job editor.
        /// </summary>
        private void objZalvovexTextEditorCodigoCapitulo_Leave(object sender, EventArgs e)
        {
            this.ControlarDatos();
        }

        private void objZalvovexTextEditorCodigoDescompuesto_Leave(object sender, EventArgs e)
        {
            this.ControlarDatos();
        }

        private void objZalvovexTextEditorCodigoUnitario_Leave(object sender, EventArgs e)
        {
            this.ControlarDatos();
        }

        /// <summary>
        /// Returns false if any level in niveles has an empty editor, flagging each empty one.
        /// Every failure is reported, not just the first. Example: niveles "OCU" with chapter "03"
        /// and unitario blank stores CodCapitulo "03", flags unitario and returns false.
        /// </summary>
        private bool ControlarDatos()
        {
            bool ret = true;
            this.LimpiarErrorProviders();
            
            // Contains tests single letters, so level order in niveles does not matter.
            if (niveles.Contains("C"))
            {
                if (objZalvovexTextEditorCodigoCapitulo.Text.Trim().Equals(string.Empty))
                {
                    objErrorProviderCapitulo.SetError(objZalvovexTextEditorCodigoCapitulo, "Debe ingresar el código de capítulo");
                    ret = false;
                }
                else
                {
                    // Editor text is copied into the property only when the level is required and
                    // non-empty; otherwise the property keeps its earlier value.
                    this.CodCapitulo = objZalvovexTextEditorCodigoCapitulo.Text.Trim();
                }
            }
            if (niveles.Contains("D"))
            {
                if (objZalvovexTextEditorCodigoDescompuesto.Text.Trim().Equals(string.Empty))
                {
                    objErrorProviderDescompuesto.SetError(objZalvovexTextEditorCodigoDescompuesto, "Debe ingresar el código de descompuesto");
                    ret = false;
                }
                else
                {
                    this.CodDescompuesto = objZalvovexTextEditorCodigoDescompuesto.Text.Trim();
                }
            }
            if (niveles.Contains("U"))
            {
                if (objZalvovexTextEditorCodigoUnitario.Text.Trim().Equals(string.Empty))
                {
                    objErrorProviderUnitario.SetError(objZalvovexTextEditorCodigoUnitario, "Debe ingresar al código de unitario");
                    ret = false;
                }
                else
                {
                    this.CodUnitario = objZalvovexTextEditorCodigoUnitario.Text.Trim();
                }
            }
            return ret;
        }

        private void ImputacionObraBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the core on any close, OK or Cancel, after dataOK has finished with it.
            this.releaseCore();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the ErrorProviders created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out four rows, job, chapter, descompuesto and unitario, each with code editor,
        /// description editor and search button, plus the contract editor. Only the job editor and
        /// job search button start enabled; the other code editors and buttons wait for
        /// ActualizarObra, and the description and contract editors stay disabled. Leave handlers
        /// on the four code editors and the FormClosing handler are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexPanelPrincipal = new WelriTor.ZalvovexPanel();
            this.objZalvovexLabelContrato = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoContrato = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigoUnitario = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionUnitario = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelUnitario = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaUnitario = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoDescompuesto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionDescompuesto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDescompuesto = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaDescompuesto = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoCapitulo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionCapitulo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCapitulo = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaCapitulo = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaObra = new WelriTor.ZalvovexButton();
            this.objErrorProviderUnitario = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderDescompuesto = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderObra = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCapitulo = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexPanelPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoContrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoUnitario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionUnitario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoDescompuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDescompuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCapitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCapitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderUnitario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescompuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCapitulo)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(575, 139);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 3;
            this.objZalvovexButtonAceptar.Text = "Aceptar";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexPanelPrincipal
            // 
            this.objZalvovexPanelPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelPrincipal.Clave = false;
            this.objZalvovexPanelPrincipal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelContrato);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoContrato);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoUnitario);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionUnitario);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelUnitario);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaUnitario);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoDescompuesto);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionDescompuesto);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelDescompuesto);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaDescompuesto);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoCapitulo);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionCapitulo);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelCapitulo);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaCapitulo);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoObra);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelObra);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaObra);
            this.objZalvovexPanelPrincipal.Location = new System.Drawing.Point(7, 6);
            this.objZalvovexPanelPrincipal.ModificableDiseño = true;
            this.objZalvovexPanelPrincipal.ModificableHabilitado = true;
            this.objZalvovexPanelPrincipal.ModificableVisible = false;
            this.objZalvovexPanelPrincipal.Name = "objZalvovexPanelPrincipal";
            this.objZalvovexPanelPrincipal.ZalvovexVisible = true;
            this.objZalvovexPanelPrincipal.Size = new System.Drawing.Size(644, 124);
            this.objZalvovexPanelPrincipal.SoloLectura = false;
            this.objZalvovexPanelPrincipal.TabIndex = 2;
            // 
            // objZalvovexLabelContrato
            // 
            this.objZalvovexLabelContrato.Clave = false;
            this.objZalvovexLabelContrato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelContrato.Location = new System.Drawing.Point(554, 64);
            this.objZalvovexLabelContrato.ModificableDiseño = true;
            this.objZalvovexLabelContrato.ModificableHabilitado = true;
            this.objZalvovexLabelContrato.ModificableVisible = true;
            this.objZalvovexLabelContrato.Name = "objZalvovexLabelContrato";
            this.objZalvovexLabelContrato.ZalvovexVisible = true;
            this.objZalvovexLabelContrato.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelContrato.SoloLectura = false;
            this.objZalvovexLabelContrato.TabIndex = 12;
            this.objZalvovexLabelContrato.Text = "Contrato";
            // 
            // objZalvovexTextEditorCodigoContrato
            // 
            this.objZalvovexTextEditorCodigoContrato.AutoSize = false;
            this.objZalvovexTextEditorCodigoContrato.Clave = false;
            this.objZalvovexTextEditorCodigoContrato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoContrato.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoContrato.Enabled = false;
            this.objZalvovexTextEditorCodigoContrato.Location = new System.Drawing.Point(602, 62);
            this.objZalvovexTextEditorCodigoContrato.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoContrato.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoContrato.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoContrato.Name = "objZalvovexTextEditorCodigoContrato";
            this.objZalvovexTextEditorCodigoContrato.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoContrato.Size = new System.Drawing.Size(34, 20);
            this.objZalvovexTextEditorCodigoContrato.SoloLectura = false;
            this.objZalvovexTextEditorCodigoContrato.TabIndex = 13;
            // 
            // objZalvovexTextEditorCodigoUnitario
            // 
            this.objZalvovexTextEditorCodigoUnitario.AutoSize = false;
            this.objZalvovexTextEditorCodigoUnitario.Clave = false;
            this.objZalvovexTextEditorCodigoUnitario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoUnitario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoUnitario.Enabled = false;
            this.objZalvovexTextEditorCodigoUnitario.Location = new System.Drawing.Point(91, 91);
            this.objZalvovexTextEditorCodigoUnitario.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoUnitario.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoUnitario.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoUnitario.Name = "objZalvovexTextEditorCodigoUnitario";
            this.objZalvovexTextEditorCodigoUnitario.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoUnitario.Size = new System.Drawing.Size(140, 20);
            this.objZalvovexTextEditorCodigoUnitario.SoloLectura = false;
            this.objZalvovexTextEditorCodigoUnitario.TabIndex = 19;
            this.objZalvovexTextEditorCodigoUnitario.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoUnitario_Leave);
            // 
            // objZalvovexTextEditorDescripcionUnitario
            // 
            this.objZalvovexTextEditorDescripcionUnitario.AutoSize = false;
            this.objZalvovexTextEditorDescripcionUnitario.Clave = false;
            this.objZalvovexTextEditorDescripcionUnitario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionUnitario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionUnitario.Enabled = false;
            this.objZalvovexTextEditorDescripcionUnitario.Location = new System.Drawing.Point(275, 91);
            this.objZalvovexTextEditorDescripcionUnitario.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionUnitario.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionUnitario.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionUnitario.Name = "objZalvovexTextEditorDescripcionUnitario";
            this.objZalvovexTextEditorDescripcionUnitario.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionUnitario.Size = new System.Drawing.Size(361, 20);
            this.objZalvovexTextEditorDescripcionUnitario.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionUnitario.TabIndex = 21;
            // 
            // objZalvovexLabelUnitario
            // 
            this.objZalvovexLabelUnitario.Clave = false;
            this.objZalvovexLabelUnitario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelUnitario.Location = new System.Drawing.Point(8, 93);
            this.objZalvovexLabelUnitario.ModificableDiseño = true;
            this.objZalvovexLabelUnitario.ModificableHabilitado = true;
            this.objZalvovexLabelUnitario.ModificableVisible = true;
            this.objZalvovexLabelUnitario.Name = "objZalvovexLabelUnitario";
            this.objZalvovexLabelUnitario.ZalvovexVisible = true;
            this.objZalvovexLabelUnitario.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexLabelUnitario.SoloLectura = false;
            this.objZalvovexLabelUnitario.TabIndex = 18;
            this.objZalvovexLabelUnitario.Text = "Unitario";
            // 
            // objZalvovexButtonBusquedaUnitario
            // 
            this.objZalvovexButtonBusquedaUnitario.Clave = false;
            this.objZalvovexButtonBusquedaUnitario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaUnitario.Enabled = false;
            this.objZalvovexButtonBusquedaUnitario.Location = new System.Drawing.Point(233, 89);
            this.objZalvovexButtonBusquedaUnitario.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaUnitario.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaUnitario.ModificableVisible = true;
            this.objZalvovexButtonBusquedaUnitario.Name = "objZalvovexButtonBusquedaUnitario";
            this.objZalvovexButtonBusquedaUnitario.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaUnitario.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaUnitario.SoloLectura = false;
            this.objZalvovexButtonBusquedaUnitario.TabIndex = 20;
            this.objZalvovexButtonBusquedaUnitario.Text = "B";
            this.objZalvovexButtonBusquedaUnitario.Click += new System.EventHandler(this.objZalvovexButtonBusquedaUnitario_Click);
            // 
            // objZalvovexTextEditorCodigoDescompuesto
            // 
            this.objZalvovexTextEditorCodigoDescompuesto.AutoSize = false;
            this.objZalvovexTextEditorCodigoDescompuesto.Clave = false;
            this.objZalvovexTextEditorCodigoDescompuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoDescompuesto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoDescompuesto.Enabled = false;
            this.objZalvovexTextEditorCodigoDescompuesto.Location = new System.Drawing.Point(91, 62);
            this.objZalvovexTextEditorCodigoDescompuesto.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoDescompuesto.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoDescompuesto.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoDescompuesto.Name = "objZalvovexTextEditorCodigoDescompuesto";
            this.objZalvovexTextEditorCodigoDescompuesto.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoDescompuesto.Size = new System.Drawing.Size(140, 20);
            this.objZalvovexTextEditorCodigoDescompuesto.SoloLectura = false;
            this.objZalvovexTextEditorCodigoDescompuesto.TabIndex = 9;
            this.objZalvovexTextEditorCodigoDescompuesto.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoDescompuesto_Leave);
            // 
            // objZalvovexTextEditorDescripcionDescompuesto
            // 
            this.objZalvovexTextEditorDescripcionDescompuesto.AutoSize = false;
            this.objZalvovexTextEditorDescripcionDescompuesto.Clave = false;
            this.objZalvovexTextEditorDescripcionDescompuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionDescompuesto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionDescompuesto.Enabled = false;
            this.objZalvovexTextEditorDescripcionDescompuesto.Location = new System.Drawing.Point(275, 62);
            this.objZalvovexTextEditorDescripcionDescompuesto.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionDescompuesto.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionDescompuesto.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionDescompuesto.Name = "objZalvovexTextEditorDescripcionDescompuesto";
            this.objZalvovexTextEditorDescripcionDescompuesto.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionDescompuesto.Size = new System.Drawing.Size(270, 20);
            this.objZalvovexTextEditorDescripcionDescompuesto.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionDescompuesto.TabIndex = 11;
            // 
            // objZalvovexLabelDescompuesto
            // 
            this.objZalvovexLabelDescompuesto.Clave = false;
            this.objZalvovexLabelDescompuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDescompuesto.Location = new System.Drawing.Point(8, 64);
            this.objZalvovexLabelDescompuesto.ModificableDiseño = true;
            this.objZalvovexLabelDescompuesto.ModificableHabilitado = true;
            this.objZalvovexLabelDescompuesto.ModificableVisible = true;
            this.objZalvovexLabelDescompuesto.Name = "objZalvovexLabelDescompuesto";
            this.objZalvovexLabelDescompuesto.ZalvovexVisible = true;
            this.objZalvovexLabelDescompuesto.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexLabelDescompuesto.SoloLectura = false;
            this.objZalvovexLabelDescompuesto.TabIndex = 8;
            this.objZalvovexLabelDescompuesto.Text = "Descompuesto";
            // 
            // objZalvovexButtonBusquedaDescompuesto
            // 
            this.objZalvovexButtonBusquedaDescompuesto.Clave = false;
            this.objZalvovexButtonBusquedaDescompuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaDescompuesto.Enabled = false;
            this.objZalvovexButtonBusquedaDescompuesto.Location = new System.Drawing.Point(233, 60);
            this.objZalvovexButtonBusquedaDescompuesto.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaDescompuesto.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaDescompuesto.ModificableVisible = true;
            this.objZalvovexButtonBusquedaDescompuesto.Name = "objZalvovexButtonBusquedaDescompuesto";
            this.objZalvovexButtonBusquedaDescompuesto.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaDescompuesto.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaDescompuesto.SoloLectura = false;
            this.objZalvovexButtonBusquedaDescompuesto.TabIndex = 10;
            this.objZalvovexButtonBusquedaDescompuesto.Text = "B";
            this.objZalvovexButtonBusquedaDescompuesto.Click += new System.EventHandler(this.objZalvovexButtonBusquedaDescompuesto_Click);
            // 
            // objZalvovexTextEditorCodigoCapitulo
            // 
            this.objZalvovexTextEditorCodigoCapitulo.AutoSize = false;
            this.objZalvovexTextEditorCodigoCapitulo.Clave = false;
            this.objZalvovexTextEditorCodigoCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoCapitulo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoCapitulo.Enabled = false;
            this.objZalvovexTextEditorCodigoCapitulo.Location = new System.Drawing.Point(91, 34);
            this.objZalvovexTextEditorCodigoCapitulo.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoCapitulo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoCapitulo.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoCapitulo.Name = "objZalvovexTextEditorCodigoCapitulo";
            this.objZalvovexTextEditorCodigoCapitulo.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoCapitulo.Size = new System.Drawing.Size(96, 20);
            this.objZalvovexTextEditorCodigoCapitulo.SoloLectura = false;
            this.objZalvovexTextEditorCodigoCapitulo.TabIndex = 5;
            this.objZalvovexTextEditorCodigoCapitulo.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoCapitulo_Leave);
            // 
            // objZalvovexTextEditorDescripcionCapitulo
            // 
            this.objZalvovexTextEditorDescripcionCapitulo.AutoSize = false;
            this.objZalvovexTextEditorDescripcionCapitulo.Clave = false;
            this.objZalvovexTextEditorDescripcionCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionCapitulo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionCapitulo.Enabled = false;
            this.objZalvovexTextEditorDescripcionCapitulo.Location = new System.Drawing.Point(275, 34);
            this.objZalvovexTextEditorDescripcionCapitulo.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionCapitulo.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionCapitulo.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionCapitulo.Name = "objZalvovexTextEditorDescripcionCapitulo";
            this.objZalvovexTextEditorDescripcionCapitulo.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionCapitulo.Size = new System.Drawing.Size(361, 20);
            this.objZalvovexTextEditorDescripcionCapitulo.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionCapitulo.TabIndex = 7;
            // 
            // objZalvovexLabelCapitulo
            // 
            this.objZalvovexLabelCapitulo.Clave = false;
            this.objZalvovexLabelCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCapitulo.Location = new System.Drawing.Point(8, 36);
            this.objZalvovexLabelCapitulo.ModificableDiseño = true;
            this.objZalvovexLabelCapitulo.ModificableHabilitado = true;
            this.objZalvovexLabelCapitulo.ModificableVisible = true;
            this.objZalvovexLabelCapitulo.Name = "objZalvovexLabelCapitulo";
            this.objZalvovexLabelCapitulo.ZalvovexVisible = true;
            this.objZalvovexLabelCapitulo.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexLabelCapitulo.SoloLectura = false;
            this.objZalvovexLabelCapitulo.TabIndex = 4;
            this.objZalvovexLabelCapitulo.Text = "Capítulo";
            // 
            // objZalvovexButtonBusquedaCapitulo
            // 
            this.objZalvovexButtonBusquedaCapitulo.Clave = false;
            this.objZalvovexButtonBusquedaCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaCapitulo.Enabled = false;
            this.objZalvovexButtonBusquedaCapitulo.Location = new System.Drawing.Point(189, 32);
            this.objZalvovexButtonBusquedaCapitulo.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaCapitulo.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaCapitulo.ModificableVisible = true;
            this.objZalvovexButtonBusquedaCapitulo.Name = "objZalvovexButtonBusquedaCapitulo";
            this.objZalvovexButtonBusquedaCapitulo.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaCapitulo.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaCapitulo.SoloLectura = false;
            this.objZalvovexButtonBusquedaCapitulo.TabIndex = 6;
            this.objZalvovexButtonBusquedaCapitulo.Text = "B";
            this.objZalvovexButtonBusquedaCapitulo.Click += new System.EventHandler(this.objZalvovexButtonBusquedaCapitulo_Click);
            // 
            // objZalvovexTextEditorCodigoObra
            // 
            this.objZalvovexTextEditorCodigoObra.AutoSize = false;
            this.objZalvovexTextEditorCodigoObra.Clave = false;
            this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(91, 6);
            this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
            this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(52, 20);
            this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
            this.objZalvovexTextEditorCodigoObra.TabIndex = 2;
            this.objZalvovexTextEditorCodigoObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_Leave);
            // 
            // objZalvovexTextEditorDescripcionObra
            // 
            this.objZalvovexTextEditorDescripcionObra.AutoSize = false;
            this.objZalvovexTextEditorDescripcionObra.Clave = false;
            this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionObra.Enabled = false;
            this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(275, 6);
            this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
            this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(361, 20);
            this.objZalvovexTextEditorDescripcionObra.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionObra.TabIndex = 3;
            // 
            // objZalvovexLabelObra
            // 
            this.objZalvovexLabelObra.Clave = false;
            this.objZalvovexLabelObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelObra.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelObra.ModificableDiseño = true;
            this.objZalvovexLabelObra.ModificableHabilitado = true;
            this.objZalvovexLabelObra.ModificableVisible = true;
            this.objZalvovexLabelObra.Name = "objZalvovexLabelObra";
            this.objZalvovexLabelObra.ZalvovexVisible = true;
            this.objZalvovexLabelObra.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexLabelObra.SoloLectura = false;
            this.objZalvovexLabelObra.TabIndex = 0;
            this.objZalvovexLabelObra.Text = "Obra";
            // 
            // objZalvovexButtonBusquedaObra
            // 
            this.objZalvovexButtonBusquedaObra.Clave = false;
            this.objZalvovexButtonBusquedaObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaObra.Location = new System.Drawing.Point(145, 4);
            this.objZalvovexButtonBusquedaObra.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaObra.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaObra.ModificableVisible = true;
            this.objZalvovexButtonBusquedaObra.Name = "objZalvovexButtonBusquedaObra";
            this.objZalvovexButtonBusquedaObra.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaObra.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaObra.SoloLectura = false;
            this.objZalvovexButtonBusquedaObra.TabIndex = 1;
            this.objZalvovexButtonBusquedaObra.Text = "B";
            this.objZalvovexButtonBusquedaObra.Click += new System.EventHandler(this.objZalvovexButtonBusquedaObra_Click);
            // 
            // objErrorProviderUnitario
            // 
            this.objErrorProviderUnitario.ContainerControl = this;
            // 
            // objErrorProviderDescompuesto
            // 
            this.objErrorProviderDescompuesto.ContainerControl = this;
            // 
            // objErrorProviderObra
            // 
            this.objErrorProviderObra.ContainerControl = this;
            // 
            // objErrorProviderCapitulo
            // 
            this.objErrorProviderCapitulo.ContainerControl = this;
            // 
            // ImputacionObraBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(658, 170);
            this.Controls.Add(this.objZalvovexButtonAceptar);
            this.Controls.Add(this.objZalvovexPanelPrincipal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImputacionObraBoundForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Busqueda de Obras";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImputacionObraBoundForm_FormClosing);
            this.objZalvovexPanelPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoContrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoUnitario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionUnitario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoDescompuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDescompuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCapitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCapitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderUnitario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescompuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCapitulo)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
	}
}
