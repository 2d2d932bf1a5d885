/*
 * Shows the login dialog that takes a user name, password and application, and lets the user in
 * only after a chain of database and licence checks. The constructor fills the application combo
 * and preselects the last choice saved in ComboInicio.dat. The Entrar button, Enter in either
 * editor and F2 all go through entrada, which copies the inputs into shared static user data and
 * then runs ValidarEntrada. ValidarEntrada checks the CIF, the user, open sessions, program dates
 * and free concurrent licences in turn. On success it registers the session as active and closes
 * with DialogResult.OK, and callers read getAccesoPermitido afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using Zalvovex.BasesDatos;
using WelriTor;
using GarlaVan;
using Zalvovex.Interfaces.Util;
using BrariTor;
using Zalvovex.WinForms.Util;
using IxraRex;

using VelvoRia.SQLOrathor.EstructuraLogica;


namespace ORATHOR.MenuPrincipal
{
	/// <summary>
	/// Derives from FormKey, whose F2 and Escape hooks are overridden at the end to submit or
	/// abandon the login.
	/// </summary>
	public class FormIntroducirUsuario : FormKey
	{
        #region Estructuras
        /// <summary>
        /// Holds the client record taken from the first row returned to CargarLicencia; its fields
        /// are filled from columns 0 to 11 in declaration order, with codCli and vecesSobrePasado
        /// parsed as integers and both dates parsed with a day-first culture.
        /// </summary>
        private struct strClienteZALVOVEX
        {
            public int codCli;
            public DateTime fecCaducProg;
            public DateTime fecCaducMante;
            public string tipoBD;
            public string versionBd;
            public string tarjetaRed;
            public string iPPublica;
            public string nombreEquipo;
            public string cIFIntroducido;
            public string versionAnterior;
            public string versionActual;
            public int vecesSobrePasado;
        }
        /// <summary>
        /// One licence parameter row: code, integer value and display flag; CargarLicencia keeps
        /// only rows whose flag is greater than zero.
        /// </summary>
        private struct parametroLic
        {
            public string CodigoParam;
            public Int32 ValorParam;
            public Int32 MostrarParam;
        }
        #endregion
        #region Atributos
        /// <summary>
        /// Becomes true only when ValidarEntrada registers the session as an active user; read by
        /// getAccesoPermitido and by Escape, which closes the main menu while it is still false.
        /// </summary>
        private bool bAccesoPermitido = false;
        /// <summary>
        /// Written only by CargarLicencia, so it stays false until that method has run and received
        /// a non-null result.
        /// </summary>
        private bool bLicenciaValida = false;
        /// <summary>
        /// Filled by CargarLicencia from the second row onwards and turned into combo items by
        /// CargarComboAplicaciones, so that method shows nothing unless CargarLicencia ran first.
        /// </summary>
        private IList<parametroLic> objListParamsLic = new List<parametroLic>();
        private strClienteZALVOVEX objStrClienteZALVOVEX = new strClienteZALVOVEX();
        #endregion
        #region Controles Visuales
        private WelriTor.ZalvovexTextEditor objshmTextEditor_Usuario;
        private WelriTor.ZalvovexTextEditor objshmTextEditor_Contrasena;
        private WelriTor.ZalvovexLabel objshmLabel_Usuario;
        private WelriTor.ZalvovexLabel objshmLabel_Contrasena;
        private WelriTor.ZalvovexButton objshmButton_Entrar;
        private WelriTor.ZalvovexComboEditor objZalvovexComboAplicaciones;
        private WelriTor.ZalvovexLabel zalvovexLabel_Aplicacion;
        private WelriTor.ZalvovexButton objshmButton_Cancelar;
        private WelriTor.ZalvovexPanel objshmPanel;
        private System.ComponentModel.Container components = null;
        #endregion
        #region Constructor
        public FormIntroducirUsuario()
		{
			InitializeComponent();
            ((Infragistics.Win.UltraWinEditors.UltraTextEditor)objshmTextEditor_Contrasena).PasswordChar = '*';
            // Regionalizar.recorrerControles is applied here and again at the end of the
            // constructor, after the combo items and icon have been set.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);

            // The combo must be filled before its Text is assigned below.
            VelvoRia.LogicaNegocio.Combos.CargarComboAplicaciones(ref objZalvovexComboAplicaciones);
            String sNombreArchivo = Application.StartupPath + "\\VariablesEntorno\\ComboInicio.dat";
            BrariTor.Ficheros oFich = new Ficheros();
            string sCampo = "";
            // The file is optional; when it is absent sCampo stays empty and the default below
            // applies.
            if (System.IO.File.Exists(sNombreArchivo))
            {
                oFich.abrirArchivoTxt(sNombreArchivo);
                sCampo = oFich.LeerArchivoTxtCompleto();
                oFich.cerrarArchivoTxt();
            }
            // Only an exact match with one of the three names is accepted; any other content,
            // including an empty file, falls back to "Orathor". ValidarEntrada rewrites this file
            // with the chosen name after each attempt.
            if (sCampo == "Olimpo" || sCampo == "Athor" || sCampo == "Orathor")
            {
                objZalvovexComboAplicaciones.Text = sCampo;
            }
            else
            {
                objZalvovexComboAplicaciones.Text = "Orathor";
            }
            this.Icon = IxraRex.Imagenes.GetIconoEjecutable();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
		}
        #endregion
        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Reads the encrypted licence rows over the main connection and returns bLicenciaValida. A
        /// null result shows the not-registered warning and returns false; a non-null empty list
        /// returns true with nothing loaded. Number and date conversion errors are not caught here
        /// and reach the caller.
        /// </summary>
        private bool CargarLicencia()
        {
            Int32 iContRegistros = 0;
            //obtenemos la licencia encriptada de la base de datos
            System.Collections.ArrayList resultado = VelvoRia.SQLOrathor.EstructuraLogica.Seguridad.LeerLicenciaEncriptada(ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            if (resultado != null)
            {
                foreach (string[] strRegistro in resultado)
                {
                    // The counter separates the first row (client data) from the parameter rows;
                    // it grows after every row, skipped ones included. Example: rows [client, A
                    // with flag 1, B with flag 0] leave only A in the list.
                    if (iContRegistros > 0)
                    {
                        Int32 iMostrarParam = Convert.ToInt32(strRegistro[2]);
                        if (iMostrarParam > 0)
                        {
                            parametroLic oParametroLic = new parametroLic();
                            oParametroLic.CodigoParam = strRegistro[0];
                            oParametroLic.ValorParam = Convert.ToInt32(strRegistro[1]);
                            oParametroLic.MostrarParam = iMostrarParam;
                            this.objListParamsLic.Add(oParametroLic);
                        }
                    }
                    else //el primer registro contiene datos del cliente.
                    {
                        // The culture's short pattern is overridden to day/month/year with a '/'
                        // separator, so the day is read before the month.
                        CultureInfo culture = new System.Globalization.CultureInfo("es-ES");
                        culture.DateTimeFormat.ShortDatePattern = "dd/MM/yyy";
                        culture.DateTimeFormat.DateSeparator = "/";

                        // resultado[0] is the same row as strRegistro here, because this branch
                        // runs only while the counter is 0.
                        String[] strDatosClienteZALVOVEX = (string[])resultado[0];
                        objStrClienteZALVOVEX.codCli = Convert.ToInt32(strDatosClienteZALVOVEX[0]);
                        objStrClienteZALVOVEX.fecCaducProg = Convert.ToDateTime(strDatosClienteZALVOVEX[1], culture);
                        objStrClienteZALVOVEX.fecCaducMante = Convert.ToDateTime(strDatosClienteZALVOVEX[2], culture);
                        objStrClienteZALVOVEX.tipoBD = strDatosClienteZALVOVEX[3];
                        objStrClienteZALVOVEX.versionBd = strDatosClienteZALVOVEX[4];
                        objStrClienteZALVOVEX.tarjetaRed = strDatosClienteZALVOVEX[5];
                        objStrClienteZALVOVEX.iPPublica = strDatosClienteZALVOVEX[6];
                        objStrClienteZALVOVEX.nombreEquipo = strDatosClienteZALVOVEX[7];
                        objStrClienteZALVOVEX.cIFIntroducido = strDatosClienteZALVOVEX[8];
                        objStrClienteZALVOVEX.versionAnterior = strDatosClienteZALVOVEX[9];
                        objStrClienteZALVOVEX.versionActual = strDatosClienteZALVOVEX[10];
                        objStrClienteZALVOVEX.vecesSobrePasado = Convert.ToInt32(strDatosClienteZALVOVEX[11]);
                    }
                    iContRegistros++;
                }
                this.bLicenciaValida = true;
            }
            else
            {
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Su licencia aún no ha sido registrada.\nSi Ud. ya ha realizado el proceso de registro de licencia\ny aún así recibe este mensaje, por favor\ncontacte con el soporte de ZALVOVEX.\nTeléfono:  +34 900 000 000\nhttp://www.zalvovex.example", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                this.bLicenciaValida = false;
            }
            return this.bLicenciaValida;
        }
        /// <summary>
        /// Appends one item per kept parameter, keyed 1, 2, 3 in list order with the code as
        /// display text, and selects the first one when any were added; with an empty list the
        /// combo is left as it was.
        /// </summary>
        private void CargarComboAplicaciones()
        {
            int iContador = 0;
            foreach (parametroLic objParametroLic in this.objListParamsLic)
            {
                iContador++;
                this.objZalvovexComboAplicaciones.Items.Add(iContador, objParametroLic.CodigoParam);
            }
            if (iContador > 0)
            {
                this.objZalvovexComboAplicaciones.SelectedIndex = 0;
            }
        }
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Lays out the controls, sets the tab order user (1), password (2), combo (4), Entrar (6),
		/// Cancelar (7), and wires KeyDown on both editors, both button clicks, Load and Closed to
		/// the handlers below.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIntroducirUsuario));
            this.objshmTextEditor_Usuario = new WelriTor.ZalvovexTextEditor();
            this.objshmTextEditor_Contrasena = new WelriTor.ZalvovexTextEditor();
            this.objshmLabel_Usuario = new WelriTor.ZalvovexLabel();
            this.objshmLabel_Contrasena = new WelriTor.ZalvovexLabel();
            this.objshmButton_Entrar = new WelriTor.ZalvovexButton();
            this.zalvovexLabel_Aplicacion = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboAplicaciones = new WelriTor.ZalvovexComboEditor();
            this.objshmButton_Cancelar = new WelriTor.ZalvovexButton();
            this.objshmPanel = new WelriTor.ZalvovexPanel();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditor_Usuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditor_Contrasena)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboAplicaciones)).BeginInit();
            this.SuspendLayout();
            // 
            // objshmTextEditor_Usuario
            // 
            this.objshmTextEditor_Usuario.AutoSize = false;
            this.objshmTextEditor_Usuario.Clave = false;
            this.objshmTextEditor_Usuario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTextEditor_Usuario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objshmTextEditor_Usuario.Location = new System.Drawing.Point(150, 85);
            this.objshmTextEditor_Usuario.ModificableDiseño = true;
            this.objshmTextEditor_Usuario.ModificableHabilitado = true;
            this.objshmTextEditor_Usuario.ModificableVisible = false;
            this.objshmTextEditor_Usuario.Name = "objshmTextEditor_Usuario";
            this.objshmTextEditor_Usuario.ZalvovexVisible = true;
            this.objshmTextEditor_Usuario.Size = new System.Drawing.Size(136, 20);
            this.objshmTextEditor_Usuario.SoloLectura = false;
            this.objshmTextEditor_Usuario.TabIndex = 1;
            this.objshmTextEditor_Usuario.KeyDown += new System.Windows.Forms.KeyEventHandler(this.objshmTextEditor_Usuario_KeyDown);
            // 
            // objshmTextEditor_Contrasena
            // 
            this.objshmTextEditor_Contrasena.AutoSize = false;
            this.objshmTextEditor_Contrasena.Clave = false;
            this.objshmTextEditor_Contrasena.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTextEditor_Contrasena.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objshmTextEditor_Contrasena.Location = new System.Drawing.Point(150, 116);
            this.objshmTextEditor_Contrasena.ModificableDiseño = true;
            this.objshmTextEditor_Contrasena.ModificableHabilitado = true;
            this.objshmTextEditor_Contrasena.ModificableVisible = false;
            this.objshmTextEditor_Contrasena.Name = "objshmTextEditor_Contrasena";
            this.objshmTextEditor_Contrasena.ZalvovexVisible = true;
            this.objshmTextEditor_Contrasena.Size = new System.Drawing.Size(136, 20);
            this.objshmTextEditor_Contrasena.SoloLectura = false;
            this.objshmTextEditor_Contrasena.TabIndex = 2;
            this.objshmTextEditor_Contrasena.KeyDown += new System.Windows.Forms.KeyEventHandler(this.objshmTextEditor_Contrasena_KeyDown);
            // 
            // objshmLabel_Usuario
            // 
            this.objshmLabel_Usuario.Clave = false;
            this.objshmLabel_Usuario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmLabel_Usuario.Location = new System.Drawing.Point(73, 89);
            this.objshmLabel_Usuario.ModificableDiseño = true;
            this.objshmLabel_Usuario.ModificableHabilitado = true;
            this.objshmLabel_Usuario.ModificableVisible = true;
            this.objshmLabel_Usuario.Name = "objshmLabel_Usuario";
            this.objshmLabel_Usuario.ZalvovexVisible = true;
            this.objshmLabel_Usuario.Size = new System.Drawing.Size(62, 16);
            this.objshmLabel_Usuario.SoloLectura = false;
            this.objshmLabel_Usuario.TabIndex = 0;
            this.objshmLabel_Usuario.Text = "Usuario";
            // 
            // objshmLabel_Contrasena
            // 
            this.objshmLabel_Contrasena.Clave = false;
            this.objshmLabel_Contrasena.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmLabel_Contrasena.Location = new System.Drawing.Point(73, 119);
            this.objshmLabel_Contrasena.ModificableDiseño = true;
            this.objshmLabel_Contrasena.ModificableHabilitado = true;
            this.objshmLabel_Contrasena.ModificableVisible = true;
            this.objshmLabel_Contrasena.Name = "objshmLabel_Contrasena";
            this.objshmLabel_Contrasena.ZalvovexVisible = true;
            this.objshmLabel_Contrasena.Size = new System.Drawing.Size(71, 18);
            this.objshmLabel_Contrasena.SoloLectura = false;
            this.objshmLabel_Contrasena.TabIndex = 3;
            this.objshmLabel_Contrasena.Text = "Contraseña";
            // 
            // objshmButton_Entrar
            // 
            this.objshmButton_Entrar.Clave = false;
            this.objshmButton_Entrar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButton_Entrar.Location = new System.Drawing.Point(85, 180);
            this.objshmButton_Entrar.ModificableDiseño = true;
            this.objshmButton_Entrar.ModificableHabilitado = true;
            this.objshmButton_Entrar.ModificableVisible = true;
            this.objshmButton_Entrar.Name = "objshmButton_Entrar";
            this.objshmButton_Entrar.ZalvovexVisible = true;
            this.objshmButton_Entrar.Size = new System.Drawing.Size(85, 25);
            this.objshmButton_Entrar.SoloLectura = false;
            this.objshmButton_Entrar.TabIndex = 6;
            this.objshmButton_Entrar.Text = "Entrar";
            this.objshmButton_Entrar.Click += new System.EventHandler(this.objshmButton_Entrar_Click);
            // 
            // zalvovexLabel_Aplicacion
            // 
            this.zalvovexLabel_Aplicacion.Clave = false;
            this.zalvovexLabel_Aplicacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel_Aplicacion.Location = new System.Drawing.Point(73, 150);
            this.zalvovexLabel_Aplicacion.ModificableDiseño = true;
            this.zalvovexLabel_Aplicacion.ModificableHabilitado = true;
            this.zalvovexLabel_Aplicacion.ModificableVisible = true;
            this.zalvovexLabel_Aplicacion.Name = "zalvovexLabel_Aplicacion";
            this.zalvovexLabel_Aplicacion.ZalvovexVisible = true;
            this.zalvovexLabel_Aplicacion.Size = new System.Drawing.Size(62, 18);
            this.zalvovexLabel_Aplicacion.SoloLectura = false;
            this.zalvovexLabel_Aplicacion.TabIndex = 5;
            this.zalvovexLabel_Aplicacion.Text = "Aplicación";
            // 
            // objZalvovexComboAplicaciones
            // 
            this.objZalvovexComboAplicaciones.Clave = false;
            this.objZalvovexComboAplicaciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboAplicaciones.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexComboAplicaciones.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboAplicaciones.Location = new System.Drawing.Point(150, 146);
            this.objZalvovexComboAplicaciones.ModificableDiseño = true;
            this.objZalvovexComboAplicaciones.ModificableHabilitado = true;
            this.objZalvovexComboAplicaciones.ModificableVisible = false;
            this.objZalvovexComboAplicaciones.Name = "objZalvovexComboAplicaciones";
            this.objZalvovexComboAplicaciones.ZalvovexVisible = true;
            this.objZalvovexComboAplicaciones.Size = new System.Drawing.Size(136, 21);
            this.objZalvovexComboAplicaciones.SoloLectura = false;
            this.objZalvovexComboAplicaciones.TabIndex = 4;
            // 
            // objshmButton_Cancelar
            // 
            this.objshmButton_Cancelar.Clave = false;
            this.objshmButton_Cancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButton_Cancelar.Location = new System.Drawing.Point(188, 180);
            this.objshmButton_Cancelar.ModificableDiseño = true;
            this.objshmButton_Cancelar.ModificableHabilitado = true;
            this.objshmButton_Cancelar.ModificableVisible = true;
            this.objshmButton_Cancelar.Name = "objshmButton_Cancelar";
            this.objshmButton_Cancelar.ZalvovexVisible = true;
            this.objshmButton_Cancelar.Size = new System.Drawing.Size(85, 25);
            this.objshmButton_Cancelar.SoloLectura = false;
            this.objshmButton_Cancelar.TabIndex = 7;
            this.objshmButton_Cancelar.Text = "Cancelar";
            this.objshmButton_Cancelar.Click += new System.EventHandler(this.objshmButton_Cancelar_Click);
            // 
            // objshmPanel
            // 
            this.objshmPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.objshmPanel.Clave = false;
            this.objshmPanel.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.objshmPanel.Location = new System.Drawing.Point(0, 0);
            this.objshmPanel.ModificableDiseño = true;
            this.objshmPanel.ModificableHabilitado = true;
            this.objshmPanel.ModificableVisible = true;
            this.objshmPanel.Name = "objshmPanel";
            this.objshmPanel.ZalvovexVisible = true;
            this.objshmPanel.Size = new System.Drawing.Size(360, 68);
            this.objshmPanel.SoloLectura = false;
            this.objshmPanel.TabIndex = 8;
            // 
            // FormIntroducirUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(360, 217);
            this.Controls.Add(this.objshmTextEditor_Contrasena);
            this.Controls.Add(this.objshmPanel);
            this.Controls.Add(this.objshmButton_Cancelar);
            this.Controls.Add(this.zalvovexLabel_Aplicacion);
            this.Controls.Add(this.objZalvovexComboAplicaciones);
            this.Controls.Add(this.objshmButton_Entrar);
            this.Controls.Add(this.objshmLabel_Contrasena);
            this.Controls.Add(this.objshmLabel_Usuario);
            this.Controls.Add(this.objshmTextEditor_Usuario);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormIntroducirUsuario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Validar Usuario";
            this.Load += new System.EventHandler(this.FormIntroducirUsuario_Load);
            this.Closed += new System.EventHandler(this.FormIntroducirUsuario_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditor_Usuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditor_Contrasena)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboAplicaciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
        #region Métodos Públicos
        /// <summary>
        /// Meaningful after the dialog closes; true only if ValidarEntrada reached the registration
        /// step.
        /// </summary>
        public bool getAccesoPermitido()
        {
            return bAccesoPermitido;
        }
        /// <summary>
        /// Reports the outcome of the last CargarLicencia call; false if it has never run.
        /// </summary>
        public bool getLicenciaValida()
        {
            return this.bLicenciaValida;
        }
        /// <summary>
        /// Runs the checks in a fixed order; each failure shows a warning and leaves access denied
        /// with the dialog open for another try, except a missing CIF, which exits the application.
        /// It relies on entrada having already set the static user data and AplicacionEnUso.
        /// </summary>
        public void ValidarEntrada()
        {
            try
            {
                // The purge runs before the session lookup and the occupied-licence count below,
                // so both read the table after old rows are removed.
                VelvoRia.SQLOrathor.Tablas.Net01UsuariosActivos.EliminarUsuariosAntiguos(5, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    
                //si no hay licencia general salimos.
                if (!Seguridad.TieneCif(ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    // The only check that ends the application instead of allowing a retry; the
                    // return also skips the ComboInicio.dat write.
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No se han encontrado las licencias disponibles. Ejecute en el servidor el LanzadorUpdateServidor.exe", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    bAccesoPermitido = false;
                    Application.Exit();
                    return;
                }

                
                //is verified user
                if (Seguridad.IsUsuarioValido(ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    //is the user active ?
                    if (Seguridad.IsUsuarioActivo(ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                    {
                        //el usuario con este nombre de estación puede estar conectado
                        bool bEstaConectado = VelvoRia.SQLOrathor.Tablas.Net01UsuariosActivos.UsuarioEstaConectado(DatosUserGeneral.NombreSesion, DatosUserGeneral.NombreMaquina, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                        // A row for the same session and machine name blocks a second login from
                        // this station.
                        if (!bEstaConectado)
                        {
                            BrariTor.EncripcionHexadecimal oEncrip = new BrariTor.EncripcionHexadecimal();
                            string sstr = VelvoRia.SQLOrathor.Tablas.NetConfiguraciones.ObtenerDatosZalvovex(ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                            // The && short-circuits, so usuarioHabilitado, which may delete the
                            // licence, runs only when the configuration data is non-empty; both
                            // failing cases share the not-registered message.
                            if (sstr != "" && usuarioHabilitado())
                            {
                                // The decrypted text is split on '|': VerificarFechaPrograma reads
                                // field 5 and ObtenerCantidadLicencias reads field 2, 3 or 4.
                                string sDatosXML = oEncrip.Desencriptar(sstr);
                                if (VerificarFechaPrograma(sDatosXML))
                                {
                                    //verificamos cantidad de licencias disponibles para esta conexion.
                                    long CantidadLicenciasDisponibles = this.ObtenerCantidadLicencias(sDatosXML, VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso);
                                    //verificamos cantidad de licencias ocupadas.
                                    long CantidadLicenciasOcupadas = VelvoRia.SQLOrathor.Tablas.Net01UsuariosActivos.CantidadUsuariosActivos(VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                                    // Strict comparison: with 5 licences and 4 occupied the user
                                    // gets in and takes the fifth; with 5 occupied access is
                                    // refused and the count of attempts without licence goes up. A
                                    // count of 0 always refuses.
                                    if (CantidadLicenciasDisponibles > CantidadLicenciasOcupadas)
                                    {
                                        //registramos al usuario activo.
                                        VelvoRia.SQLOrathor.Tablas.Net01UsuariosActivos.RegistrarComoUsuarioActivo(DatosUserGeneral.NombreMaquina, DatosUserGeneral.NombreSesion, DatosUserGeneral.Nombre, VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                                        bAccesoPermitido = true;
                                        this.DialogResult = DialogResult.OK;
                                        // Close does not end this method; execution continues to
                                        // the ComboInicio.dat write below.
                                        Close();
                                    }
                                    else
                                    {
                                        VelvoRia.SQLOrathor.Tablas.NetConfiguraciones.IncrementarIntentosAccesoSinLicencia(ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Se alcanzó la máxima cantidad de usuarios concurrentes permitida", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                                    }
                                }
                                else
                                {
                                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Su licencia ha expirado.\n\nContacte con el soporte de ZALVOVEX.\nTeléfono:  +34 900 000 000\nhttp://www.zalvovex.example", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                                }
                            }
                            else
                            {
                                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Su licencia aún no ha sido registrada.\nSi Ud. ya ha realizado el proceso de registro de licencia\ny aún así recibe este mensaje, por favor\nContacte con el soporte de ZALVOVEX.\nTeléfono:  +34 900 000 000\nhttp://www.zalvovex.example", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                            }
                        }
                        else
                        {
                            Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Usted ya tiene una sesión activa en el sistema en este equipo, o el\nsistema se cerró de forma incorrecta. Si éste fuera el caso, aguarde unos\nminutos y vuelva a intentarlo.", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                        }
                    }
                    else
                    {
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Usuario inactivo", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                }
                else
                {
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Usuario o contraseña incorrectos", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                }
                // Reached after every outcome except the missing-CIF exit and exceptions, saving
                // the chosen application so the constructor preselects it next time.
                BrariTor.Ficheros oFich = new Ficheros();

                String sNombreArchivo = Application.StartupPath + "\\VariablesEntorno\\ComboInicio.dat";
                oFich.crearArchivoTxt(sNombreArchivo, true);
                oFich.EscribirArchivoTxtCompleto(this.objZalvovexComboAplicaciones.Text);
                oFich.cerrarArchivoTxt();

            }
            catch (ZalvovexExceptionOld ex)
            {
                // The library's own exception type is caught before the general one; both handlers
                // show the exception form and then clean up the same way.
                Zalvovex.WinForms.Util.FormException fEx = new Zalvovex.WinForms.Util.FormException(ex);
                fEx.ShowDialog();

                // Removes this session's active-user row in case the failure came after
                // RegistrarComoUsuarioActivo, so a failed login does not keep a licence occupied.
                VelvoRia.SQLOrathor.Tablas.Net01UsuariosActivos.EliminarUsuarioActivo(DatosUserGeneral.NombreSesion, VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso, DatosUserGeneral.NombreMaquina, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            }
            catch (System.Exception ex)
            {
                Zalvovex.WinForms.Util.FormException fEx = new Zalvovex.WinForms.Util.FormException(ex);
                fEx.ShowDialog();

                VelvoRia.SQLOrathor.Tablas.Net01UsuariosActivos.EliminarUsuarioActivo(DatosUserGeneral.NombreSesion, VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso, DatosUserGeneral.NombreMaquina, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            }
        }
        /// <summary>
        /// Returns false when no CIF is stored. For one specific decrypted CIF it compares the
        /// database date, not the local clock, with a fixed cutoff; on or after it, the licence is
        /// deleted inside a transaction and false is returned. Any other CIF, or that one before
        /// the cutoff, returns true.
        /// </summary>
        private bool usuarioHabilitado()
        {
            BBDD bdOrathorPrincipal = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            DateTime dFechaDB = VelvoRia.SQLOrathor.Tablas.NetConfiguraciones.getDatabaseDate(bdOrathorPrincipal);
            DateTime dFechaLimite = new DateTime(2008, 3, 10);
            string sCIF = VelvoRia.SQLOrathor.Tablas.NetConfiguraciones.TieneCIF(bdOrathorPrincipal);
            if (sCIF == null || sCIF.Equals(""))
            {
                return false;
            }
            BrariTor.EncripcionHexadecimal oEncrip = new BrariTor.EncripcionHexadecimal();
            string strDesencriptado = oEncrip.Desencriptar(sCIF);
            switch (strDesencriptado)
            {
                case "84241100-9":
                    //Limpiar tablas para evitar que entren en Orathor
                    if (dFechaDB.CompareTo(dFechaLimite) >= 0)
                    {
                        bdOrathorPrincipal.beginTransaction();
                        VelvoRia.SQLOrathor.Tablas.NetConfiguraciones.BorrarLicencia(bdOrathorPrincipal);
                        bdOrathorPrincipal.commitTransaction();
                        return false;
                    }
                    break;
                default:
                    break;
            }
            return true;
        }
        /// <summary>
        /// Name and password lose trailing spaces only and have single quotes doubled, as SQL
        /// string literals need; the application name is only trimmed. These statics must be set
        /// before ValidarEntrada, which reads AplicacionEnUso and DatosUserGeneral.Nombre from them
        /// rather than from the controls.
        /// </summary>
        private void entrada()
		{
            BrariTor.DatosUserGeneral.Nombre = objshmTextEditor_Usuario.Text.TrimEnd().Replace("'", "''");
            BrariTor.DatosUserGeneral.Password = objshmTextEditor_Contrasena.Text.TrimEnd().Replace("'","''");
            VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso = objZalvovexComboAplicaciones.Text.TrimEnd();
            this.ValidarEntrada();
            
		}
        /// <summary>
        /// Warns about server backups: takes the path on the first line of PathServidor.dat, adds
        /// CopiasDeSeguridad, and looks for *.dmp* files there. A warning appears when the file or
        /// folder is missing, when no dump exists, or when no dump is recent enough.
        /// </summary>
        private void VerificarCopias()
        {
            string sColorgirl = "Para configurar correctamente las copias de seguridad mire la FAQ: Copias de Seguridad.\n\nSi no consigue solucionarlo ponga una consulta en nuestra web de soporte:  http://soporte.zalvovex.example \n\nNOTA:  ZALVOVEX no se responsabiliza de sus copias de seguridad.  Esta copia es para uso interno del sistema pero sin ninguna responsabilidad por parte de ZALVOVEX hacia el Cliente.\n\nEs necesario que su administrador de sistemas defina correctamente las políticas de copia de seguridad para evitar problemas de pérdida de información.\n\nAnte la pérdida de información por cualquier infortunio, ZALVOVEX se compromete a poner a su disposición todo el Software que corresponda a los contratos firmados.  ZALVOVEX nunca podrá asumir el recuperar su información salvo que exista una copia de seguridad válida de la base de datos Oracle";
            System.IO.FileInfo ff;
            DateTime UltimoGuardado2;
            DateTime UltimoGuardado = DateTime.MinValue;
            long CantidadArchivos = 0;
            string Mensaje2 = "";
            Boolean pimerBool = true;
            string ArchivoLECTURA = Application.StartupPath + "\\PathServidor.dat";
            if (System.IO.File.Exists(ArchivoLECTURA))
            {
                System.IO.FileStream fsFicheroE = new System.IO.FileStream(ArchivoLECTURA, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.StreamReader mMyStreamReaderManejo = new System.IO.StreamReader(fsFicheroE);
                string sTemp = mMyStreamReaderManejo.ReadLine();
                sTemp += @"\CopiasDeSeguridad";
                if (!System.IO.Directory.Exists(sTemp))
                {
                    Mensaje2 = "La carpeta " + sTemp + " no existe" + "\nLas copias de seguridad no se estan realizando.";
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Mensaje2, "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                }
                else
                {
                    string[] files = System.IO.Directory.GetFiles(sTemp, @"*.dmp*");
                    if (files.Length > 0)
                    {
                        foreach (string s in files)
                        {
                            ff = new System.IO.FileInfo(s);
                            UltimoGuardado2 = ff.LastWriteTime;

                            // The first file seeds the newest timestamp so the comparison starts
                            // from a real value instead of MinValue.
                            if (pimerBool)
                            {
                                UltimoGuardado = UltimoGuardado2;
                                pimerBool = false;
                            }
                            if (UltimoGuardado2 > UltimoGuardado)
                            {
                                UltimoGuardado = UltimoGuardado2;
                            }
                            // Days truncates and is measured from midnight today. Example: a dump
                            // written five days back at 23:00 is 4 days 1 hour old, Days is 4 and
                            // it counts; one written five days back at 00:00 gives exactly 5 and
                            // does not.
                            if (System.DateTime.Today.Subtract(UltimoGuardado2).Days < 5)
                            {
                                CantidadArchivos++;
                            }
                        }
                        if (CantidadArchivos == 0)
                        {
                            // UltimoGuardado is the newest write time across all dumps, including
                            // those too old to count.
                            Mensaje2 = "Las copias de seguridad no se estan realizando correctamente. La ultima copia es del día: " + UltimoGuardado.ToString("yyyy.MM.dd") + "\n\n" + sColorgirl;

                            Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Mensaje2, "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                        }
                    }
                    else
                    {
                        Mensaje2 = "Las copias de seguridad no se estan realizando correctamente.\n\n" + sColorgirl;

                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Mensaje2, "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                }
            }
            else
            {
                Mensaje2 = "El archivo " + ArchivoLECTURA + " no existe.\nLas copias de seguridad no se estan realizando.";
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Mensaje2, "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
        }
        /// <summary>
        /// Picks field 2, 3 or 4 of the '|' separated data by application name. Example:
        /// "x|y|7|3|12" with "Orathor" gives index 4 and returns 12. An unknown name leaves index
        /// 0, so the first field is converted. A missing or non-numeric field returns 0 through the
        /// catch, which ValidarEntrada treats as no licences.
        /// </summary>
        private long ObtenerCantidadLicencias(string sDatosXML, string sAplicacion)
        {
            string[] aDatos = sDatosXML.Split('|');
            long nDato = 0;
            switch (sAplicacion)
            {
                case "Athor":
                    nDato = 2;
                    break;
                case "Olimpo":
                    nDato = 3;
                    break;
                case "Orathor":
                    nDato = 4;
                    break;
                default:
                    break;
            }
            long lRetorno = 0;
            try
            {
                lRetorno = Convert.ToInt64(aDatos[nDato]);
            }
            catch
            {
                lRetorno = 0;
            }
            return lRetorno;
        }
        /// <summary>
        /// Field 5 is the expiry date, read day first, and must be today or later. Then Version.dat
        /// one folder above the startup path must have been written within 60 days; if that file is
        /// absent only the expiry date counts. Any parsing error shows the exception form and
        /// returns false.
        /// </summary>
        private bool VerificarFechaPrograma(string sDatosXML)
        {
            bool bRetorno = true;
            string[] aDatos = sDatosXML.Split('|');
            try
            {
                CultureInfo culture = new System.Globalization.CultureInfo("es-ES");
                culture.DateTimeFormat.ShortDatePattern = "dd/MM/yyy";
                culture.DateTimeFormat.DateSeparator = "/";

                DateTime dFechaCaducPrograma = Convert.ToDateTime(aDatos[5], culture);
                if (dFechaCaducPrograma >= DateTime.Today)
                {
                    System.String programaFecha = Application.StartupPath + "\\..\\Version.dat";
                    if (System.IO.File.Exists(programaFecha))
                    {

                        System.IO.FileInfo ArchInfo = new System.IO.FileInfo(programaFecha);
                        DateTime UltimoGuardado = ArchInfo.LastWriteTime;
                        // Example: written at 10:00 sixty-one calendar days before today gives 60
                        // days 14 hours, Days is 60 and it passes; written at 00:00 that day gives
                        // Days 61 and fails.
                        TimeSpan tsResta = DateTime.Today - UltimoGuardado;
                        if (tsResta.Days <= 60)
                        {
                            bRetorno = true;
                        }
                        else
                        {
                            bRetorno = false;
                        }
                    }
                }
                else
                {
                    bRetorno = false;
                }
            }
            catch (Exception e)
            {
                Zalvovex.WinForms.Util.FormException oFE = new Zalvovex.WinForms.Util.FormException(e);
                oFE.ShowDialog();
                bRetorno = false;
            }
            return bRetorno;
        }
        #endregion
        #region Métodos Eventos
        private void FormIntroducirUsuario_Load(object sender, System.EventArgs e)
        {
            this.objshmPanel.BackgroundImage = IxraRex.Imagenes.GetLogoIntroducirUsuario();
            this.objshmPanel.BackgroundImageLayout = ImageLayout.Stretch;
            // The single-instance check is skipped in development mode; otherwise an already open
            // application closes this dialog with Cancel during Load, before the user can type.
            if (!VelvoRia.Config.Configuration.DevelopmentMode)
            {
                if (VelvoRia.SQLOrathor.EstructuraLogica.Seguridad.IsAplicacionAbierta(ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("La aplicación ya está abierta");
                    this.DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
        }
        /// <summary>
        /// Entrar, Enter in either editor and F2 all call entrada, so every way of submitting
        /// behaves the same.
        /// </summary>
        private void objshmButton_Entrar_Click(object sender, System.EventArgs e)
        {
            entrada();
        }
        private void objshmTextEditor_Contrasena_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter)
            {
                entrada();
            }
        }
        private void objshmTextEditor_Usuario_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter)
            {
                entrada();
            }
        }
        
        private void FormIntroducirUsuario_Closed(object sender, System.EventArgs e)
        {
        }
        private void objshmButton_Cancelar_Click(object sender, System.EventArgs e)
        {
            // Leaves bAccesoPermitido false, so the caller sees access denied.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Submits like Entrar and reports the key as handled by returning true.
        /// </summary>
        protected override bool F2()
        {
            entrada();
            return true;
        }
        /// <summary>
        /// In development mode Escape only closes this dialog; otherwise, while access has not been
        /// granted, it closes the main menu form instead. It returns false in both cases.
        /// </summary>
        protected override bool Escape()
        {
            if (VelvoRia.Config.Configuration.DevelopmentMode)
            {
                this.Close();
            }
            else
            {
                if (!bAccesoPermitido)
                {
                    ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().Close();
                }
            }
            return false;
        }
        #endregion

    }
}
