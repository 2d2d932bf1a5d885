/*
 * Duplicates a product: the user types or looks up an existing source code, types a new code, and
 * the duplicate button copies the source product under the new code. Before copying,
 * ComprobacionesErrorProvider checks that the source code is filled in and exists in the main
 * database, and that the new code is filled in and does not exist yet. Each failure is marked on
 * its own error provider. The search button fills the source box from a product lookup. Editing
 * either box clears only that box's error, and closing the form passes the form name to
 * liberarReferencia.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BrariTor;
using GarlaVan;

using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using ORATHOR.Comunicacion;

using VelvoRia.SQLOrathor.Tablas;


namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros
{
	/// <summary>
	/// Descripción breve de FormDuplicarProducto.
	/// </summary>
    public class FormDuplicarProducto : System.Windows.Forms.Form, IScreenId
	{
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarProducto;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProductoOrigen;
        private WelriTor.ZalvovexLabel objZalvovexLabelProductoOrigen;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProductoNuevo;
        private WelriTor.ZalvovexLabel objZalvovexLabelProductoNuevo;
        private WelriTor.ZalvovexButton objZalvovexButtonDuplicarProducto;
        /// <summary>
        /// The source-code error is attached to the search button, not the source text box, so the
        /// checks, the clearing and the ValueChanged handler all target the button.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderProductoOrigen;
        /// <summary>
        /// The new-code error is attached directly to its text box.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderProductoNuevo;
        /// <summary>
        /// Owns both error providers, so Dispose releases them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        //------------------------------------------------------
        //                       Constructor
        //------------------------------------------------------
        
        #region -2) Constructor
        
        /// <summary>
        /// Constructor de la Clase FormDuplicarProducto, inicializa los componentes
        /// </summary>
		public FormDuplicarProducto()
		{
			InitializeComponent();
			InitializeForm();
            // Walks the form's controls with screen code 0800016 and the user's language after the
            // images and icons are set and before the screen id is added to the title.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0800016", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            setScreenId();
        }

		#endregion // 2) Fin Constructor

		/// <summary>
		/// Limpiar los recursos que se estén usando.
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

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexButtonBuscarProducto = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorProductoOrigen = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelProductoOrigen = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorProductoNuevo = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelProductoNuevo = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonDuplicarProducto = new WelriTor.ZalvovexButton();
			this.objErrorProviderProductoOrigen = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderProductoNuevo = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProductoOrigen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProductoNuevo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderProductoOrigen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderProductoNuevo)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexButtonBuscarProducto
			// 
			this.objZalvovexButtonBuscarProducto.Clave = false;
			this.objZalvovexButtonBuscarProducto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarProducto.Location = new System.Drawing.Point(200, 12);
			this.objZalvovexButtonBuscarProducto.ModificableDiseño = true;
			this.objZalvovexButtonBuscarProducto.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarProducto.ModificableVisible = true;
			this.objZalvovexButtonBuscarProducto.Name = "objZalvovexButtonBuscarProducto";
			this.objZalvovexButtonBuscarProducto.ZalvovexVisible = true;
			this.objZalvovexButtonBuscarProducto.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBuscarProducto.SoloLectura = false;
			this.objZalvovexButtonBuscarProducto.TabIndex = 2;
			this.objZalvovexButtonBuscarProducto.TabStop = false;
			this.objZalvovexButtonBuscarProducto.Click += new System.EventHandler(this.objZalvovexButtonBuscarProducto_Click);
			// 
			// objZalvovexTextEditorProductoOrigen
			// 
			this.objZalvovexTextEditorProductoOrigen.AutoSize = false;
			this.objZalvovexTextEditorProductoOrigen.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.objZalvovexTextEditorProductoOrigen.Clave = false;
			this.objZalvovexTextEditorProductoOrigen.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorProductoOrigen.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorProductoOrigen.Location = new System.Drawing.Point(112, 14);
			this.objZalvovexTextEditorProductoOrigen.MaxLength = 10;
			this.objZalvovexTextEditorProductoOrigen.ModificableDiseño = true;
			this.objZalvovexTextEditorProductoOrigen.ModificableHabilitado = true;
			this.objZalvovexTextEditorProductoOrigen.ModificableVisible = false;
			this.objZalvovexTextEditorProductoOrigen.Name = "objZalvovexTextEditorProductoOrigen";
			this.objZalvovexTextEditorProductoOrigen.ZalvovexVisible = true;
			this.objZalvovexTextEditorProductoOrigen.Size = new System.Drawing.Size(80, 20);
			this.objZalvovexTextEditorProductoOrigen.SoloLectura = false;
			this.objZalvovexTextEditorProductoOrigen.TabIndex = 1;
			this.objZalvovexTextEditorProductoOrigen.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorProductoOrigen_ValueChanged);
			// 
			// objZalvovexLabelProductoOrigen
			// 
			this.objZalvovexLabelProductoOrigen.Clave = false;
			this.objZalvovexLabelProductoOrigen.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelProductoOrigen.Location = new System.Drawing.Point(16, 17);
			this.objZalvovexLabelProductoOrigen.ModificableDiseño = true;
			this.objZalvovexLabelProductoOrigen.ModificableHabilitado = true;
			this.objZalvovexLabelProductoOrigen.ModificableVisible = true;
			this.objZalvovexLabelProductoOrigen.Name = "objZalvovexLabelProductoOrigen";
			this.objZalvovexLabelProductoOrigen.ZalvovexVisible = true;
			this.objZalvovexLabelProductoOrigen.Size = new System.Drawing.Size(88, 14);
			this.objZalvovexLabelProductoOrigen.SoloLectura = false;
			this.objZalvovexLabelProductoOrigen.TabIndex = 0;
			this.objZalvovexLabelProductoOrigen.Text = "Producto Origen";
			// 
			// objZalvovexTextEditorProductoNuevo
			// 
			this.objZalvovexTextEditorProductoNuevo.AutoSize = false;
			this.objZalvovexTextEditorProductoNuevo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.objZalvovexTextEditorProductoNuevo.Clave = false;
			this.objZalvovexTextEditorProductoNuevo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorProductoNuevo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorProductoNuevo.Location = new System.Drawing.Point(112, 51);
			this.objZalvovexTextEditorProductoNuevo.MaxLength = 10;
			this.objZalvovexTextEditorProductoNuevo.ModificableDiseño = true;
			this.objZalvovexTextEditorProductoNuevo.ModificableHabilitado = true;
			this.objZalvovexTextEditorProductoNuevo.ModificableVisible = false;
			this.objZalvovexTextEditorProductoNuevo.Name = "objZalvovexTextEditorProductoNuevo";
			this.objZalvovexTextEditorProductoNuevo.ZalvovexVisible = true;
			this.objZalvovexTextEditorProductoNuevo.Size = new System.Drawing.Size(80, 20);
			this.objZalvovexTextEditorProductoNuevo.SoloLectura = false;
			this.objZalvovexTextEditorProductoNuevo.TabIndex = 4;
			this.objZalvovexTextEditorProductoNuevo.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorProductoNuevo_ValueChanged);
			// 
			// objZalvovexLabelProductoNuevo
			// 
			this.objZalvovexLabelProductoNuevo.Clave = false;
			this.objZalvovexLabelProductoNuevo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelProductoNuevo.Location = new System.Drawing.Point(16, 54);
			this.objZalvovexLabelProductoNuevo.ModificableDiseño = true;
			this.objZalvovexLabelProductoNuevo.ModificableHabilitado = true;
			this.objZalvovexLabelProductoNuevo.ModificableVisible = true;
			this.objZalvovexLabelProductoNuevo.Name = "objZalvovexLabelProductoNuevo";
			this.objZalvovexLabelProductoNuevo.ZalvovexVisible = true;
			this.objZalvovexLabelProductoNuevo.Size = new System.Drawing.Size(88, 14);
			this.objZalvovexLabelProductoNuevo.SoloLectura = false;
			this.objZalvovexLabelProductoNuevo.TabIndex = 3;
			this.objZalvovexLabelProductoNuevo.Text = "Producto Nuevo";
			// 
			// objZalvovexButtonDuplicarProducto
			// 
			this.objZalvovexButtonDuplicarProducto.Clave = false;
			this.objZalvovexButtonDuplicarProducto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonDuplicarProducto.Location = new System.Drawing.Point(200, 50);
			this.objZalvovexButtonDuplicarProducto.ModificableDiseño = true;
			this.objZalvovexButtonDuplicarProducto.ModificableHabilitado = true;
			this.objZalvovexButtonDuplicarProducto.ModificableVisible = true;
			this.objZalvovexButtonDuplicarProducto.Name = "objZalvovexButtonDuplicarProducto";
			this.objZalvovexButtonDuplicarProducto.ZalvovexVisible = true;
			this.objZalvovexButtonDuplicarProducto.Size = new System.Drawing.Size(112, 23);
			this.objZalvovexButtonDuplicarProducto.SoloLectura = false;
			this.objZalvovexButtonDuplicarProducto.TabIndex = 5;
			this.objZalvovexButtonDuplicarProducto.TabStop = false;
			this.objZalvovexButtonDuplicarProducto.Text = "Duplicar Producto";
			this.objZalvovexButtonDuplicarProducto.Click += new System.EventHandler(this.objZalvovexButtonDuplicarProducto_Click);
			// 
			// objErrorProviderProductoOrigen
			// 
			this.objErrorProviderProductoOrigen.ContainerControl = this;
			// 
			// objErrorProviderProductoNuevo
			// 
			this.objErrorProviderProductoNuevo.ContainerControl = this;
			// 
			// FormDuplicarProducto
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(336, 101);
			this.Controls.Add(this.objZalvovexButtonDuplicarProducto);
			this.Controls.Add(this.objZalvovexTextEditorProductoNuevo);
			this.Controls.Add(this.objZalvovexLabelProductoNuevo);
			this.Controls.Add(this.objZalvovexButtonBuscarProducto);
			this.Controls.Add(this.objZalvovexTextEditorProductoOrigen);
			this.Controls.Add(this.objZalvovexLabelProductoOrigen);
			this.Name = "FormDuplicarProducto";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Duplicar Producto";
			this.Closed += new System.EventHandler(this.FormDuplicarProducto_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProductoOrigen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProductoNuevo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderProductoOrigen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderProductoNuevo)).EndInit();
			this.ResumeLayout(false);

        }
		#endregion
        #region Métodos
        /// <summary>
        /// InitializeForm()  
        /// Inicializa la pantalla
        /// </summary>
        private void InitializeForm()
        {
            this.objZalvovexButtonBuscarProducto.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();

            // The source error icon appears at the left side of the search button, which sits at
            // x=200, just past the source box that ends at x=192.
            objErrorProviderProductoOrigen.SetIconAlignment(this.objZalvovexButtonBuscarProducto, ErrorIconAlignment.MiddleLeft);
            objErrorProviderProductoOrigen.SetIconPadding(this.objZalvovexButtonBuscarProducto, 2);

            // The new-code error icon appears to the right of its box, toward the duplicate
            // button.
            objErrorProviderProductoNuevo.SetIconAlignment(this.objZalvovexTextEditorProductoNuevo, ErrorIconAlignment.MiddleRight);
            objErrorProviderProductoNuevo.SetIconPadding(this.objZalvovexTextEditorProductoNuevo, 2);

        }
            

        /// <summary>
        /// LimpiarControlError()  
        /// Elimina los errores de la pantalla
        /// </summary>
        private void LimpiarControlError()
        {
            // Setting an empty message is how ErrorProvider hides an icon; this runs only after a
            // successful copy.
            objErrorProviderProductoOrigen.SetError(this.objZalvovexButtonBuscarProducto, "");
            objErrorProviderProductoNuevo.SetError(this.objZalvovexTextEditorProductoNuevo, "");     
            
        }


        /// <summary>
        /// ComprobacionesErrorProvider()  
        /// Comprueba los códigos de producto y marca los errores en la pantalla
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            // Failures are collected instead of returned early, so every problem is marked at
            // once. For example, an empty source and an existing new code show two icons together.
            bool seguimos = true;

            // Emptiness is tested on the raw Text, so a value of only spaces passes this check and
            // reaches the lookup trimmed to "".
            if (this.objZalvovexTextEditorProductoOrigen.Text.Equals(""))
            {
                objErrorProviderProductoOrigen.SetError(this.objZalvovexButtonBuscarProducto, "Ingrese un código de producto");
                seguimos = false;
            }
            // The database lookup runs only for a non-empty source code and uses the trimmed text;
            // the source must exist.
            if (!this.objZalvovexTextEditorProductoOrigen.Text.Equals("") && !Producto.isCodigoProductoEnBBDD(this.objZalvovexTextEditorProductoOrigen.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                objErrorProviderProductoOrigen.SetError(this.objZalvovexButtonBuscarProducto, "El código del producto no existe, verifique");
                seguimos = false;
            }

            if (this.objZalvovexTextEditorProductoNuevo.Text.Equals(""))
            {
                objErrorProviderProductoNuevo.SetError(this.objZalvovexTextEditorProductoNuevo, "Ingrese un código de producto a duplicar");
                seguimos = false;
            }
            // This is the reverse of the source rule: the new code must not exist yet, or the copy
            // is refused.
            if (!this.objZalvovexTextEditorProductoNuevo.Text.Equals("") && Producto.isCodigoProductoEnBBDD(this.objZalvovexTextEditorProductoNuevo .Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                objErrorProviderProductoNuevo.SetError(this.objZalvovexTextEditorProductoNuevo, "El código del producto que intenta duplicar ya existe");
                seguimos = false;
            }



            // Returns true only when none of the four checks failed.
            return seguimos;

        }
        #endregion // 5) Fin Métodos

        #region Eventos
        

        private void objZalvovexButtonBuscarProducto_Click(object sender, System.EventArgs e)
        {

            try
            {
                // Only the first column of the first row is used; an empty table leaves the source
                // box unchanged.
                DataTable dt = Busquedas.Productos();

                if (dt.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorProductoOrigen.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                }
            }
            
            catch (BrariTorException ex)
            {
                // The BrariTorException catch has to come before the general Exception catch,
                // which would otherwise take it; both branches log the exception and show the
                // standard message.
                Log.LogException(ex);
                
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
				
				LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        private void objZalvovexButtonDuplicarProducto_Click(object sender, System.EventArgs e)
        {

            // If validation fails, nothing is copied, and the icons stay until the user edits the
            // matching box.
            if (ComprobacionesErrorProvider())
            {
                try
                {
                    // Both codes are upper-cased and trimmed before the copy; validation trimmed
                    // them but did not upper-case them.
                    Producto.DulicarProducto(this.objZalvovexTextEditorProductoOrigen.Text.ToUpper().Trim(),
                        this.objZalvovexTextEditorProductoNuevo.Text.ToUpper().Trim(), BBDDOrathor.GetConexionPrincipal());

                    // Errors are cleared only after the copy returns without throwing; the boxes
                    // keep their codes for another attempt.
                    this.LimpiarControlError();


                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("la copia del producto se realizó correctamente"),
                        Regionalizar.traducirTexto("Información:"),
                        ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                    
                }
            
                catch (BrariTorException ex)
                {
                    // A failed copy skips the success message and leaves the error icons
                    // untouched.
                    Log.LogException(ex);
                
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
				
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }


            }
        }

		/// <summary>
		/// Evento FormDuplicarProducto_Closed: Borramos la colgada de la lista de referencias
		/// </summary>
		private void FormDuplicarProducto_Closed(object sender, System.EventArgs e)
		{
			Comunicacion.ModuloPromotora.Ficheros.liberarReferencia(this.Name);
		}

        private void objZalvovexTextEditorProductoOrigen_ValueChanged(object sender, EventArgs e)
        {
            // Clears only the source error, which is attached to the search button, whenever the
            // source code changes.
            this.objErrorProviderProductoOrigen.SetError(this.objZalvovexButtonBuscarProducto, "");
        }

        private void objZalvovexTextEditorProductoNuevo_ValueChanged(object sender, EventArgs e)
        {
            // Clears only the new-code error as soon as that box changes.
            this.objErrorProviderProductoNuevo.SetError(this.objZalvovexTextEditorProductoNuevo, "");
        }

        #endregion

        #region IScreenId Members

        public void setScreenId()
        {
            // Uses the same code, 0800016, as the constructor's regionalization call, and appends
            // it to "Duplicar Producto".
            ScreenId objScreenId = new ScreenId("08","0800016");
            this.Text += objScreenId;
        }

        #endregion
    }
}
