/*
 * Lets the user void one sales invoice, identified by company, client, number, series and date,
 * which the constructor stores for the other methods to read. InitializeForm fills the read-only
 * invoice fields from client lookups and, when a RetRep row exists for the invoice, overwrites the
 * voucher type and series fields from that row and sets bExisteRetRep. The confirm handler
 * validates the two required inputs, then in one transaction inserts the FacVenAnu record and
 * either deletes the invoice and voids its linked records, or only marks it "Anulada". It removes
 * the RetRep row when one was found, then commits, or rolls back on any failure or exception.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zalvovex.Interfaces.Util;
using WelriTor;
using Zalvovex.WinForms.Util;

using GarlaVan;
using Zalvovex.BasesDatos;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using IxraRex;

namespace ORATHOR.ModuloFacturacion.Facturacion
{
    /// <summary>
	/// Summary description for FormAnulacionComprobantes.
	/// </summary>
	public partial class FormAnulacionComprobantes : System.Windows.Forms.Form, IScreenId
	{
        /// <summary>
        /// Invoice key, fixed in the constructor and reused unchanged by InitializeForm and every
        /// database call in the confirm handler.
        /// </summary>
        private string sCodEmp;
        private string sNroFac;
        private string sNroSerie;
        private string sEjercicio;
        private long iCodCli;
        private DateTime dFechaFactura;
        /// <summary>
        /// Set only by InitializeForm; the confirm handler deletes the RetRep row only when this is
        /// true, so it reflects the state at form load, not at confirm time.
        /// </summary>
        private bool bExisteRetRep;

		public FormAnulacionComprobantes( string sEmpresa, long iCliente, string sNumero, string sSerie, DateTime objFecha )
		{
			// Required for Windows Form Designer support
			InitializeComponent();

            // These must be assigned before InitializeForm, which reads all of them to fill the
            // controls and query RetRep.
            sCodEmp = sEmpresa;
            iCodCli = iCliente;
            sNroFac = sNumero;
            sNroSerie = sSerie;
            dFechaFactura = objFecha;
            InitializeForm();
            // Runs after the controls are filled; the screen code passed here is the same one
            // setScreenId appends to the title.
            Regionalizar.recorrerControles(this, "0600108", DatosUser.Idioma);
            setScreenId();
        }

        /// <summary>
        /// Inicializa los datos del interfaz
        /// </summary>
        private void InitializeForm()
        {
            // Icon placement is set once here; ComprobacionErrorProvider later only sets the error
            // texts.
            ConfigurarErrorProviders();
            BBDD objBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();

            objZalvovexButtonConfirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
            objZalvovexButtonCancelar.Appearance.Image = Imagenes.GetBotonSalir();

            // The first entry is preselected so the combo has a value on confirm; a RetRep row
            // replaces it below.
            Combos.cargarComboTipoComprobante( ref objZalvovexComboTipoComp );
            objZalvovexComboTipoComp.SelectedIndex = 0;

            objZalvovexTextEditorCodCli.Text = iCodCli.ToString();           
            objZalvovexTextEditorNomCli.Text = TeCli.NombreCompleto( iCodCli, objBBDD );
            objZalvovexTextEditorNroId.Text = TeCli.DNI( iCodCli, objBBDD );
            objZalvovexTextEditorNroFac.Text = sNroFac;
            objZalvovexDateTimeFechaFac.DateTime = dFechaFactura;
            // Default series fields: the second gets the invoice series, the third the invoice
            // number, and the first stays empty unless a RetRep row is found.
            objZalvovexTextEditorNumSerie2.Text = sNroSerie;
            objZalvovexTextEditorNumSerie3.Text = sNroFac;

            bExisteRetRep = false;
            objBBDD.beginTransaction();
            // Existe takes number before series, while GetSerie and Delete differ in order
            // (GetSerie takes series first), so keep each call's argument order when editing.
            if( RetRep.Existe( sCodEmp, sNroFac, sNroSerie, dFechaFactura, objBBDD ) )
            {
                DataTable objDataTable = RetRep.GetSerie( sCodEmp, sNroSerie, sNroFac, dFechaFactura, objBBDD );
                // Only the first returned row is read; its type code must exist among the combo's
                // loaded values.
                objZalvovexComboTipoComp.Value = objDataTable.Rows[0]["RRCODTC"].ToString();
                objZalvovexTextEditorNumSerie1.Text = objDataTable.Rows[0]["RRCVESTNRO"].ToString();
                objZalvovexTextEditorNumSerie2.Text = objDataTable.Rows[0]["RRCVPENRO"].ToString();
                objZalvovexTextEditorNumSerie3.Text = objDataTable.Rows[0]["RRCVSEC"].ToString();

                bExisteRetRep = true;
            }
            objBBDD.commitTransaction();

            // Defaults to today, so the null check in ComprobacionErrorProvider fails only if the
            // user clears the date.
            objZalvovexDateTimeEditorFechaAnulac.DateTime = DateTime.Today;
            sEjercicio = string.Empty;
        }

        /// <summary>
        /// configura los error provaider del formulario
        /// </summary>
        private void ConfigurarErrorProviders()
        {
            this.objErrorProviderFechaAnulac.SetIconAlignment( this.objZalvovexDateTimeEditorFechaAnulac, ErrorIconAlignment.TopRight );
            this.objErrorProviderFechaAnulac.SetIconPadding( this.objZalvovexDateTimeEditorFechaAnulac, 2 );
            this.objErrorProviderNroAuto.SetIconAlignment( this.objZalvovexTextEditorNroAutorizacion, ErrorIconAlignment.TopRight );
            this.objErrorProviderNroAuto.SetIconPadding( this.objZalvovexTextEditorNroAutorizacion, 2 );
        }

        /// <summary>
        /// Comprueba que no hay error provider y si los hay  los muestra
        /// </summary>
        private bool ComprobacionErrorProvider()
        {
            // Both checks always run, so both error icons can show at once; the result is false if
            // either fails.
            Boolean bResultado = true;
            if( objZalvovexDateTimeEditorFechaAnulac.Value == null )
            {
                objErrorProviderFechaAnulac.SetError( this.objZalvovexDateTimeEditorFechaAnulac, "Debe introducir fecha de anulación" );
                bResultado = false;
            }
            // A text of only spaces counts as empty after Trim.
            if( objZalvovexTextEditorNroAutorizacion.Text.Trim().Equals( "" ) )
            {
                objErrorProviderNroAuto.SetError( objZalvovexTextEditorNroAutorizacion, "Debe introducir número de autorización" );
                bResultado = false;
            }
            return bResultado;
        }
      
        /// <summary>
        /// Evento click del botón confirmar para generar los datos para el SRI de la anulación del comprobante
        /// </summary>
        private void objZalvovexButtonConfirmar_Click( object sender, EventArgs e )
        {
            Boolean bBorradoCorrecto = false;

            // Nothing is opened or written when validation fails; the error icons stay visible.
            if( ComprobacionErrorProvider() )
            {
                BBDD _objBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();
                
                try
                {
                    // Every write below uses this one connection and transaction, so a rollback
                    // also undoes the FacVenAnu insert.
                    _objBBDD.beginTransaction();

                    string _sCodTCompro = objZalvovexComboTipoComp.Value.ToString();
                    // This reads the second series field, which holds either the invoice series or
                    // the RetRep value loaded at start.
                    string _sVESTNro = objZalvovexTextEditorNumSerie2.Text;
                    string _sNroAutori = objZalvovexTextEditorNroAutorizacion.Text;
                    DateTime _dFechaAnul = objZalvovexDateTimeEditorFechaAnulac.DateTime;
                    // A return of zero or less skips all deletion and status changes and rolls
                    // back.
                    if( FacVenAnu.Insert(  sCodEmp,  sNroSerie,  sNroFac,  dFechaFactura, _sCodTCompro,
                                           _sVESTNro, _sNroAutori, _dFechaAnul, _objBBDD ) > 0 )
                    {
                        if( objZalvovexCheckEditorEliminar.Checked )
                        {

                            // GFACVen1 is checked first and ImFra only when the invoice is not
                            // there; if neither holds it, bBorradoCorrecto stays false and the
                            // whole operation rolls back. In each branch the header table is
                            // deleted last, after its related tables.
                            if( GFACVen1.ExisteFactura( sCodEmp, sNroSerie, sNroFac, _objBBDD ) )
                            {
                                GFAVe11.BorrarFactura( sCodEmp, sNroSerie, sNroFac, _objBBDD );
                                GFAVe1.BorrarFactura( sCodEmp, sNroSerie, sNroFac, _objBBDD );
                                GFacVen2.BorrarFactura( sCodEmp, sNroSerie, sNroFac, _objBBDD );
                                GFACVen1.BorrarFactura( sCodEmp, sNroSerie, sNroFac, _objBBDD );

                                bBorradoCorrecto = true;
                            }
                            else if( ImFra.ExisteFactura( sCodEmp, sNroSerie, sNroFac, _objBBDD ) )
                            {
                                ImFra1.BorrarFactura( sCodEmp, sNroSerie, sNroFac, _objBBDD );
                                ImFra11.BorrarFactura( sCodEmp, sNroSerie, sNroFac, _objBBDD );
                                ImFra2.BorrarFactura( sCodEmp, sNroSerie, sNroFac, _objBBDD );
                                ImFra.BorrarFactura( sCodEmp, sNroSerie, sNroFac, _objBBDD );

                                bBorradoCorrecto = true;
                            }
                            if( bBorradoCorrecto )
                            {
                                // Linked records are voided only after the invoice rows were
                                // deleted in one of the two branches above.
                                Realqm.Anular( sCodEmp, sNroSerie, sNroFac, _objBBDD );
                                Sennales.Anular( sCodEmp, sNroSerie, sNroFac, _objBBDD );
                                Res_F2.Anular( sCodEmp, sNroSerie, sNroFac, _objBBDD );
                                Reservas.AnularReservasContado( sCodEmp, sNroSerie, sNroFac, _objBBDD );
                                Reservas.AnularReservasHipoteca( sCodEmp, sNroSerie, sNroFac, _objBBDD );
                                Reservas.AnularReservasFase4( sCodEmp,sNroSerie,sNroFac, _objBBDD );
                                CabCert.Anular( sNroSerie, sNroFac,_objBBDD );
                                Cosfaol.Anular( sCodEmp,sNroSerie,sNroFac, _objBBDD );

                                bBorradoCorrecto = true;
                            }
                        }
                        else
                        {
                            // Without the checkbox both tables get the status update whichever
                            // holds the invoice, and success is assumed regardless of what the
                            // updates return.
                            ImFra.UpdateEstado( "Anulada", sCodEmp, sNroSerie, sNroFac, _objBBDD );
                            GFACVen1.UpdateEstado("Anulada", sCodEmp, sNroSerie, sNroFac, _objBBDD );
                            bBorradoCorrecto = true;
                        }

                        // The RetRep row is removed only when it existed at load and the invoice
                        // was deleted or marked void.
                        if( bBorradoCorrecto && bExisteRetRep )
                        {
                            RetRep.Delete( sCodEmp, sNroFac, sNroSerie, dFechaFactura, _objBBDD );
                        }
                        
                        if( bBorradoCorrecto )
                        {
                            // Commit happens before the message so the data is saved even if the
                            // dialog is dismissed abnormally.
                            _objBBDD.commitTransaction();
                            ZalvovexMessageBox.Show( Regionalizar.traducirTexto( "La anulación del comprobante se realizó exitosamente" ),
                                                Regionalizar.traducirTexto( "Información" ),
                                                ZalvovexMessageBox.ZalvovexButtons.Aceptar,
                                                ZalvovexMessageBox.ZalvovexIcon.Informacion );
                            // Disabling Confirm also makes the Cancel handler close without
                            // asking.
                            objZalvovexButtonConfirmar.Enabled = false;
                            this.Close();
                        }
                        else
                        {
                            // Reached when the checkbox was set but the invoice was found in
                            // neither GFACVen1 nor ImFra.
                            _objBBDD.rollbackTransaction();
                            ZalvovexMessageBox.Show( Regionalizar.traducirTexto( "La anulación del comprobante no pudo realizarse" ),
                                                Regionalizar.traducirTexto( "Información" ),
                                                ZalvovexMessageBox.ZalvovexButtons.Aceptar,
                                                ZalvovexMessageBox.ZalvovexIcon.Informacion );
                        }
                    }
                    else
                    {
                        _objBBDD.rollbackTransaction();
                        ZalvovexMessageBox.Show( Regionalizar.traducirTexto( "La anulación del comprobante no pudo realizarse" ),
                                            Regionalizar.traducirTexto( "Información" ),
                                            ZalvovexMessageBox.ZalvovexButtons.Aceptar,
                                            ZalvovexMessageBox.ZalvovexIcon.Informacion );
                    }
				}
				catch( BrariTorException e1 )
				{
                    // This catch is listed before the general one; both roll back the same
                    // transaction and show the error in FormException.
                    _objBBDD.rollbackTransaction();
					FormException formEx = new FormException( e1 );
					formEx.ShowDialog();
				}
				catch( Exception e1 )
				{
                    _objBBDD.rollbackTransaction();
					FormException formEx = new FormException( e1 );
					formEx.ShowDialog();
				}
			}
        }

        /// <summary>
        /// Evento click  del boton salir
        /// </summary>
        private void objZalvovexButtonCancelar_Click( object sender, EventArgs e )
        {
            // While Confirm is still enabled nothing has been saved, so the user is asked before
            // closing.
            if( objZalvovexButtonConfirmar.Enabled )
            {
                DialogResult result = ZalvovexMessageBox.Show( Regionalizar.traducirTexto( "¿Desea cancelar la anulación del comprobante?" ),
                                                          Regionalizar.traducirTexto( "Atención" ),
                                                          ZalvovexMessageBox.ZalvovexButtons.SiNo,
                                                          ZalvovexMessageBox.ZalvovexIcon.Pregunta );
                if( result == DialogResult.Yes )
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        private void objZalvovexTextEditorNroAutorizacion_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Clears the authorization error as soon as the field enters edit mode, so the icon
            // does not remain while the user types.
            objErrorProviderNroAuto.SetError(objZalvovexTextEditorNroAutorizacion, "");
        }

        public void setScreenId()
        {
            // The screen code is appended to the title set by the designer, so calling this twice
            // would append it twice.
            ScreenId objScreenId = new ScreenId( "06", "0600108" );
            Text += objScreenId.ToString();
        }

        /*  Código generado automáticamente  */


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container, which owns both ErrorProvider instances created
			// with it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAnulacionComprobantes));
            this.zalvovexGroupBox5 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxDatosFactura = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorNroId = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel27 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNomCli = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNombre = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeFechaFac = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexTextEditorNroFac = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumero = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodCli = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelProveedor = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexDateTimeEditorFechaAnulac = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexLabel31 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumSerie3 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorNumSerie2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorNroAutorizacion = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel25 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumSerie1 = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel26 = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboTipoComp = new WelriTor.ZalvovexComboEditor();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objErrorProviderNroAuto = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderFechaAnulac = new System.Windows.Forms.ErrorProvider(this.components);
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCheckEditorEliminar = new WelriTor.ZalvovexCheckEditor();
            this.zalvovexGroupBox5.SuspendLayout();
            this.objZalvovexGroupBoxDatosFactura.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNroId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNomCli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaFac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNroFac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodCli)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaAnulac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumSerie3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumSerie2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNroAutorizacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumSerie1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboTipoComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNroAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFechaAnulac)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // zalvovexGroupBox5
            // 
            this.zalvovexGroupBox5.Clave = false;
            this.zalvovexGroupBox5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox5.Controls.Add(this.objZalvovexButtonConfirmar);
            this.zalvovexGroupBox5.Controls.Add(this.objZalvovexButtonCancelar);
            this.zalvovexGroupBox5.Location = new System.Drawing.Point(9, 248);
            this.zalvovexGroupBox5.ModificableDiseño = true;
            this.zalvovexGroupBox5.ModificableHabilitado = true;
            this.zalvovexGroupBox5.ModificableVisible = true;
            this.zalvovexGroupBox5.Name = "zalvovexGroupBox5";
            this.zalvovexGroupBox5.ZalvovexVisible = true;
            this.zalvovexGroupBox5.Size = new System.Drawing.Size(555, 45);
            this.zalvovexGroupBox5.SoloLectura = false;
            this.zalvovexGroupBox5.TabIndex = 3;
            this.zalvovexGroupBox5.TabStop = false;
            this.zalvovexGroupBox5.Text = "Acciones";
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(334, 16);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(100, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 0;
            this.objZalvovexButtonConfirmar.Text = "Aceptar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(440, 16);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(100, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 1;
            this.objZalvovexButtonCancelar.TabStop = false;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // objZalvovexGroupBoxDatosFactura
            // 
            this.objZalvovexGroupBoxDatosFactura.Clave = false;
            this.objZalvovexGroupBoxDatosFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorNroId);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.zalvovexLabel27);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorNomCli);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelNombre);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexDateTimeFechaFac);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorNroFac);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelNumero);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorCodCli);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelFecha);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelProveedor);
            this.objZalvovexGroupBoxDatosFactura.Location = new System.Drawing.Point(9, 6);
            this.objZalvovexGroupBoxDatosFactura.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatosFactura.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatosFactura.ModificableVisible = true;
            this.objZalvovexGroupBoxDatosFactura.Name = "objZalvovexGroupBoxDatosFactura";
            this.objZalvovexGroupBoxDatosFactura.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatosFactura.Size = new System.Drawing.Size(555, 80);
            this.objZalvovexGroupBoxDatosFactura.SoloLectura = false;
            this.objZalvovexGroupBoxDatosFactura.TabIndex = 0;
            this.objZalvovexGroupBoxDatosFactura.TabStop = false;
            this.objZalvovexGroupBoxDatosFactura.Text = "Datos Factura";
            // 
            // objZalvovexTextEditorNroId
            // 
            this.objZalvovexTextEditorNroId.AutoSize = false;
            this.objZalvovexTextEditorNroId.Clave = false;
            this.objZalvovexTextEditorNroId.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNroId.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNroId.Location = new System.Drawing.Point(363, 48);
            this.objZalvovexTextEditorNroId.MaxLength = 4;
            this.objZalvovexTextEditorNroId.ModificableDiseño = true;
            this.objZalvovexTextEditorNroId.ModificableHabilitado = true;
            this.objZalvovexTextEditorNroId.ModificableVisible = false;
            this.objZalvovexTextEditorNroId.Name = "objZalvovexTextEditorNroId";
            this.objZalvovexTextEditorNroId.ReadOnly = true;
            this.objZalvovexTextEditorNroId.ZalvovexVisible = true;
            this.objZalvovexTextEditorNroId.Size = new System.Drawing.Size(184, 21);
            this.objZalvovexTextEditorNroId.SoloLectura = true;
            this.objZalvovexTextEditorNroId.TabIndex = 9;
            this.objZalvovexTextEditorNroId.TabStop = false;
            // 
            // zalvovexLabel27
            // 
            this.zalvovexLabel27.Clave = false;
            this.zalvovexLabel27.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel27.Location = new System.Drawing.Point(328, 53);
            this.zalvovexLabel27.ModificableDiseño = true;
            this.zalvovexLabel27.ModificableHabilitado = true;
            this.zalvovexLabel27.ModificableVisible = true;
            this.zalvovexLabel27.Name = "zalvovexLabel27";
            this.zalvovexLabel27.ZalvovexVisible = true;
            this.zalvovexLabel27.Size = new System.Drawing.Size(48, 16);
            this.zalvovexLabel27.SoloLectura = false;
            this.zalvovexLabel27.TabIndex = 8;
            this.zalvovexLabel27.Text = "Nº Id";
            // 
            // objZalvovexTextEditorNomCli
            // 
            this.objZalvovexTextEditorNomCli.AutoSize = false;
            this.objZalvovexTextEditorNomCli.Clave = false;
            this.objZalvovexTextEditorNomCli.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNomCli.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNomCli.Location = new System.Drawing.Point(224, 16);
            this.objZalvovexTextEditorNomCli.MaxLength = 4;
            this.objZalvovexTextEditorNomCli.ModificableDiseño = true;
            this.objZalvovexTextEditorNomCli.ModificableHabilitado = true;
            this.objZalvovexTextEditorNomCli.ModificableVisible = false;
            this.objZalvovexTextEditorNomCli.Name = "objZalvovexTextEditorNomCli";
            this.objZalvovexTextEditorNomCli.ReadOnly = true;
            this.objZalvovexTextEditorNomCli.ZalvovexVisible = true;
            this.objZalvovexTextEditorNomCli.Size = new System.Drawing.Size(323, 21);
            this.objZalvovexTextEditorNomCli.SoloLectura = true;
            this.objZalvovexTextEditorNomCli.TabIndex = 3;
            this.objZalvovexTextEditorNomCli.TabStop = false;
            // 
            // objZalvovexLabelNombre
            // 
            this.objZalvovexLabelNombre.Clave = false;
            this.objZalvovexLabelNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNombre.Location = new System.Drawing.Point(168, 21);
            this.objZalvovexLabelNombre.ModificableDiseño = true;
            this.objZalvovexLabelNombre.ModificableHabilitado = true;
            this.objZalvovexLabelNombre.ModificableVisible = true;
            this.objZalvovexLabelNombre.Name = "objZalvovexLabelNombre";
            this.objZalvovexLabelNombre.ZalvovexVisible = true;
            this.objZalvovexLabelNombre.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelNombre.SoloLectura = false;
            this.objZalvovexLabelNombre.TabIndex = 2;
            this.objZalvovexLabelNombre.Text = "Nombre";
            // 
            // objZalvovexDateTimeFechaFac
            // 
            this.objZalvovexDateTimeFechaFac.Clave = false;
            this.objZalvovexDateTimeFechaFac.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeFechaFac.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeFechaFac.Location = new System.Drawing.Point(224, 48);
            this.objZalvovexDateTimeFechaFac.ModificableDiseño = true;
            this.objZalvovexDateTimeFechaFac.ModificableHabilitado = true;
            this.objZalvovexDateTimeFechaFac.ModificableVisible = true;
            this.objZalvovexDateTimeFechaFac.Name = "objZalvovexDateTimeFechaFac";
            this.objZalvovexDateTimeFechaFac.ReadOnly = true;
            this.objZalvovexDateTimeFechaFac.ZalvovexVisible = true;
            this.objZalvovexDateTimeFechaFac.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeFechaFac.SoloLectura = true;
            this.objZalvovexDateTimeFechaFac.TabIndex = 7;
            this.objZalvovexDateTimeFechaFac.TabStop = false;
            this.objZalvovexDateTimeFechaFac.Value = null;
            // 
            // objZalvovexTextEditorNroFac
            // 
            this.objZalvovexTextEditorNroFac.AutoSize = false;
            this.objZalvovexTextEditorNroFac.Clave = false;
            this.objZalvovexTextEditorNroFac.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNroFac.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNroFac.Location = new System.Drawing.Point(80, 48);
            this.objZalvovexTextEditorNroFac.MaxLength = 4;
            this.objZalvovexTextEditorNroFac.ModificableDiseño = true;
            this.objZalvovexTextEditorNroFac.ModificableHabilitado = true;
            this.objZalvovexTextEditorNroFac.ModificableVisible = false;
            this.objZalvovexTextEditorNroFac.Name = "objZalvovexTextEditorNroFac";
            this.objZalvovexTextEditorNroFac.ReadOnly = true;
            this.objZalvovexTextEditorNroFac.ZalvovexVisible = true;
            this.objZalvovexTextEditorNroFac.Size = new System.Drawing.Size(72, 21);
            this.objZalvovexTextEditorNroFac.SoloLectura = true;
            this.objZalvovexTextEditorNroFac.TabIndex = 5;
            this.objZalvovexTextEditorNroFac.TabStop = false;
            // 
            // objZalvovexLabelNumero
            // 
            this.objZalvovexLabelNumero.Clave = false;
            this.objZalvovexLabelNumero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumero.Location = new System.Drawing.Point(16, 53);
            this.objZalvovexLabelNumero.ModificableDiseño = true;
            this.objZalvovexLabelNumero.ModificableHabilitado = true;
            this.objZalvovexLabelNumero.ModificableVisible = true;
            this.objZalvovexLabelNumero.Name = "objZalvovexLabelNumero";
            this.objZalvovexLabelNumero.ZalvovexVisible = true;
            this.objZalvovexLabelNumero.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelNumero.SoloLectura = false;
            this.objZalvovexLabelNumero.TabIndex = 4;
            this.objZalvovexLabelNumero.Text = "Número";
            // 
            // objZalvovexTextEditorCodCli
            // 
            this.objZalvovexTextEditorCodCli.AutoSize = false;
            this.objZalvovexTextEditorCodCli.Clave = false;
            this.objZalvovexTextEditorCodCli.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodCli.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodCli.Location = new System.Drawing.Point(80, 16);
            this.objZalvovexTextEditorCodCli.MaxLength = 4;
            this.objZalvovexTextEditorCodCli.ModificableDiseño = true;
            this.objZalvovexTextEditorCodCli.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodCli.ModificableVisible = false;
            this.objZalvovexTextEditorCodCli.Name = "objZalvovexTextEditorCodCli";
            this.objZalvovexTextEditorCodCli.ReadOnly = true;
            this.objZalvovexTextEditorCodCli.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodCli.Size = new System.Drawing.Size(72, 21);
            this.objZalvovexTextEditorCodCli.SoloLectura = true;
            this.objZalvovexTextEditorCodCli.TabIndex = 1;
            this.objZalvovexTextEditorCodCli.TabStop = false;
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Clave = false;
            this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(168, 53);
            this.objZalvovexLabelFecha.ModificableDiseño = true;
            this.objZalvovexLabelFecha.ModificableHabilitado = true;
            this.objZalvovexLabelFecha.ModificableVisible = true;
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.ZalvovexVisible = true;
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelFecha.SoloLectura = false;
            this.objZalvovexLabelFecha.TabIndex = 6;
            this.objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexLabelProveedor
            // 
            this.objZalvovexLabelProveedor.Clave = false;
            this.objZalvovexLabelProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProveedor.Location = new System.Drawing.Point(16, 21);
            this.objZalvovexLabelProveedor.ModificableDiseño = true;
            this.objZalvovexLabelProveedor.ModificableHabilitado = true;
            this.objZalvovexLabelProveedor.ModificableVisible = true;
            this.objZalvovexLabelProveedor.Name = "objZalvovexLabelProveedor";
            this.objZalvovexLabelProveedor.ZalvovexVisible = true;
            this.objZalvovexLabelProveedor.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelProveedor.SoloLectura = false;
            this.objZalvovexLabelProveedor.TabIndex = 0;
            this.objZalvovexLabelProveedor.Text = "Cliente";
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexDateTimeEditorFechaAnulac);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel31);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorNumSerie3);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorNumSerie2);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorNroAutorizacion);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel25);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorNumSerie1);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel26);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexComboTipoComp);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel4);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(9, 91);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(555, 106);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 1;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Datos adicionales para el S.R.I.";
            // 
            // objZalvovexDateTimeEditorFechaAnulac
            // 
            this.objZalvovexDateTimeEditorFechaAnulac.Clave = false;
            this.objZalvovexDateTimeEditorFechaAnulac.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaAnulac.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaAnulac.Location = new System.Drawing.Point(452, 75);
            this.objZalvovexDateTimeEditorFechaAnulac.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaAnulac.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaAnulac.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaAnulac.Name = "objZalvovexDateTimeEditorFechaAnulac";
            this.objZalvovexDateTimeEditorFechaAnulac.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaAnulac.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaAnulac.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaAnulac.TabIndex = 9;
            this.objZalvovexDateTimeEditorFechaAnulac.Value = null;
            // 
            // zalvovexLabel31
            // 
            this.zalvovexLabel31.Clave = false;
            this.zalvovexLabel31.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel31.Location = new System.Drawing.Point(363, 79);
            this.zalvovexLabel31.ModificableDiseño = true;
            this.zalvovexLabel31.ModificableHabilitado = true;
            this.zalvovexLabel31.ModificableVisible = true;
            this.zalvovexLabel31.Name = "zalvovexLabel31";
            this.zalvovexLabel31.ZalvovexVisible = true;
            this.zalvovexLabel31.Size = new System.Drawing.Size(97, 15);
            this.zalvovexLabel31.SoloLectura = false;
            this.zalvovexLabel31.TabIndex = 8;
            this.zalvovexLabel31.Text = "Fecha Anulación";
            // 
            // objZalvovexTextEditorNumSerie3
            // 
            this.objZalvovexTextEditorNumSerie3.AutoSize = false;
            this.objZalvovexTextEditorNumSerie3.Clave = false;
            this.objZalvovexTextEditorNumSerie3.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumSerie3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumSerie3.Location = new System.Drawing.Point(290, 48);
            this.objZalvovexTextEditorNumSerie3.MaxLength = 7;
            this.objZalvovexTextEditorNumSerie3.ModificableDiseño = true;
            this.objZalvovexTextEditorNumSerie3.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumSerie3.ModificableVisible = false;
            this.objZalvovexTextEditorNumSerie3.Name = "objZalvovexTextEditorNumSerie3";
            this.objZalvovexTextEditorNumSerie3.ReadOnly = true;
            this.objZalvovexTextEditorNumSerie3.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumSerie3.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexTextEditorNumSerie3.SoloLectura = true;
            this.objZalvovexTextEditorNumSerie3.TabIndex = 5;
            this.objZalvovexTextEditorNumSerie3.TabStop = false;
            // 
            // objZalvovexTextEditorNumSerie2
            // 
            this.objZalvovexTextEditorNumSerie2.AutoSize = false;
            this.objZalvovexTextEditorNumSerie2.Clave = false;
            this.objZalvovexTextEditorNumSerie2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumSerie2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumSerie2.Location = new System.Drawing.Point(224, 48);
            this.objZalvovexTextEditorNumSerie2.MaxLength = 3;
            this.objZalvovexTextEditorNumSerie2.ModificableDiseño = true;
            this.objZalvovexTextEditorNumSerie2.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumSerie2.ModificableVisible = false;
            this.objZalvovexTextEditorNumSerie2.Name = "objZalvovexTextEditorNumSerie2";
            this.objZalvovexTextEditorNumSerie2.ReadOnly = true;
            this.objZalvovexTextEditorNumSerie2.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumSerie2.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexTextEditorNumSerie2.SoloLectura = true;
            this.objZalvovexTextEditorNumSerie2.TabIndex = 4;
            this.objZalvovexTextEditorNumSerie2.TabStop = false;
            // 
            // objZalvovexTextEditorNroAutorizacion
            // 
            this.objZalvovexTextEditorNroAutorizacion.AutoSize = false;
            this.objZalvovexTextEditorNroAutorizacion.Clave = false;
            this.objZalvovexTextEditorNroAutorizacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNroAutorizacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNroAutorizacion.Location = new System.Drawing.Point(156, 75);
            this.objZalvovexTextEditorNroAutorizacion.MaxLength = 7;
            this.objZalvovexTextEditorNroAutorizacion.ModificableDiseño = true;
            this.objZalvovexTextEditorNroAutorizacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorNroAutorizacion.ModificableVisible = false;
            this.objZalvovexTextEditorNroAutorizacion.Name = "objZalvovexTextEditorNroAutorizacion";
            this.objZalvovexTextEditorNroAutorizacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorNroAutorizacion.Size = new System.Drawing.Size(194, 21);
            this.objZalvovexTextEditorNroAutorizacion.SoloLectura = false;
            this.objZalvovexTextEditorNroAutorizacion.TabIndex = 7;
            this.objZalvovexTextEditorNroAutorizacion.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditorNroAutorizacion_AfterEnterEditMode);
            // 
            // zalvovexLabel25
            // 
            this.zalvovexLabel25.Clave = false;
            this.zalvovexLabel25.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel25.Location = new System.Drawing.Point(14, 76);
            this.zalvovexLabel25.ModificableDiseño = true;
            this.zalvovexLabel25.ModificableHabilitado = true;
            this.zalvovexLabel25.ModificableVisible = true;
            this.zalvovexLabel25.Name = "zalvovexLabel25";
            this.zalvovexLabel25.ZalvovexVisible = true;
            this.zalvovexLabel25.Size = new System.Drawing.Size(116, 15);
            this.zalvovexLabel25.SoloLectura = false;
            this.zalvovexLabel25.TabIndex = 6;
            this.zalvovexLabel25.Text = "Nº Autorización";
            // 
            // objZalvovexTextEditorNumSerie1
            // 
            this.objZalvovexTextEditorNumSerie1.AutoSize = false;
            this.objZalvovexTextEditorNumSerie1.Clave = false;
            this.objZalvovexTextEditorNumSerie1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumSerie1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumSerie1.Location = new System.Drawing.Point(156, 48);
            this.objZalvovexTextEditorNumSerie1.MaxLength = 3;
            this.objZalvovexTextEditorNumSerie1.ModificableDiseño = true;
            this.objZalvovexTextEditorNumSerie1.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumSerie1.ModificableVisible = false;
            this.objZalvovexTextEditorNumSerie1.Name = "objZalvovexTextEditorNumSerie1";
            this.objZalvovexTextEditorNumSerie1.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumSerie1.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexTextEditorNumSerie1.SoloLectura = false;
            this.objZalvovexTextEditorNumSerie1.TabIndex = 3;
            // 
            // zalvovexLabel26
            // 
            this.zalvovexLabel26.Clave = false;
            this.zalvovexLabel26.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel26.Location = new System.Drawing.Point(14, 51);
            this.zalvovexLabel26.ModificableDiseño = true;
            this.zalvovexLabel26.ModificableHabilitado = true;
            this.zalvovexLabel26.ModificableVisible = true;
            this.zalvovexLabel26.Name = "zalvovexLabel26";
            this.zalvovexLabel26.ZalvovexVisible = true;
            this.zalvovexLabel26.Size = new System.Drawing.Size(146, 18);
            this.zalvovexLabel26.SoloLectura = false;
            this.zalvovexLabel26.TabIndex = 2;
            this.zalvovexLabel26.Text = "Serie y Nº de Comprobante";
            // 
            // objZalvovexComboTipoComp
            // 
            this.objZalvovexComboTipoComp.Clave = false;
            this.objZalvovexComboTipoComp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboTipoComp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboTipoComp.Location = new System.Drawing.Point(156, 21);
            this.objZalvovexComboTipoComp.ModificableDiseño = true;
            this.objZalvovexComboTipoComp.ModificableHabilitado = true;
            this.objZalvovexComboTipoComp.ModificableVisible = false;
            this.objZalvovexComboTipoComp.Name = "objZalvovexComboTipoComp";
            this.objZalvovexComboTipoComp.ZalvovexVisible = true;
            this.objZalvovexComboTipoComp.Size = new System.Drawing.Size(194, 21);
            this.objZalvovexComboTipoComp.SoloLectura = false;
            this.objZalvovexComboTipoComp.TabIndex = 1;
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(14, 24);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(116, 15);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 0;
            this.zalvovexLabel4.Text = "Tipo de Comprobante";
            // 
            // objErrorProviderNroAuto
            // 
            this.objErrorProviderNroAuto.ContainerControl = this;
            // 
            // objErrorProviderFechaAnulac
            // 
            this.objErrorProviderFechaAnulac.ContainerControl = this;
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexCheckEditorEliminar);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(9, 203);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(555, 39);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 2;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Datos de eliminación";
            // 
            // objZalvovexCheckEditorEliminar
            // 
            this.objZalvovexCheckEditorEliminar.Clave = false;
            this.objZalvovexCheckEditorEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorEliminar.Location = new System.Drawing.Point(14, 13);
            this.objZalvovexCheckEditorEliminar.ModificableDiseño = true;
            this.objZalvovexCheckEditorEliminar.ModificableHabilitado = true;
            this.objZalvovexCheckEditorEliminar.ModificableVisible = true;
            this.objZalvovexCheckEditorEliminar.Name = "objZalvovexCheckEditorEliminar";
            this.objZalvovexCheckEditorEliminar.ZalvovexVisible = true;
            this.objZalvovexCheckEditorEliminar.Size = new System.Drawing.Size(191, 20);
            this.objZalvovexCheckEditorEliminar.SoloLectura = false;
            this.objZalvovexCheckEditorEliminar.TabIndex = 0;
            this.objZalvovexCheckEditorEliminar.Text = "Eliminar comprobante";
            // 
            // FormAnulacionComprobantes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 305);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.zalvovexGroupBox5);
            this.Controls.Add(this.objZalvovexGroupBoxDatosFactura);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAnulacionComprobantes";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Anulación de Comprobantes (Repercutido)";
            this.zalvovexGroupBox5.ResumeLayout(false);
            this.objZalvovexGroupBoxDatosFactura.ResumeLayout(false);
            this.objZalvovexGroupBoxDatosFactura.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNroId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNomCli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaFac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNroFac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodCli)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaAnulac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumSerie3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumSerie2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNroAutorizacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumSerie1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboTipoComp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNroAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFechaAnulac)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
