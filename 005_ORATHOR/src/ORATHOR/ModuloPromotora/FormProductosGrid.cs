/*
 * Builds a product grid screen with Insertar, Confirmar and Refrescar buttons above a grid
 * anchored on all four sides, and an error provider attached to the grid. The constructor runs the
 * designer layout first, then InitializeForm, which places the grid's error icon and loads the
 * three button images, and finally setScreenId, which appends the screen identifier to the title.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using WelriTor;
using GarlaVan;

using VelvoRia.Core;
using VelvoRia.LogicaNegocio;
using VelvoRia.Core.Seguridad;
using VelvoRia.WinForms.Util;

using Zalvovex.WinForms.Util;
using BrariTor;


namespace ORATHOR.ModuloPromotora
{
    /// <summary>
	/// Descripción breve de FormProductosGrid.
	/// </summary>
    public class FormProductosGrid : System.Windows.Forms.Form, IScreenId
	{
        #region Controles
        private ZalvovexButton objZalvovexButtonRefrescar;
        private ZalvovexButton objZalvovexButtonConfirmar;
        private ZalvovexButton objZalvovexButtonInsertar;        
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridProductos;
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
        #endregion
        #region Variables
        private BusinessContainer<RolOrathor> roles;
        private VelvoRia.Core.ICore coreFactory;
		private System.Windows.Forms.ErrorProvider objErrorProviderGridProductos;
		private System.ComponentModel.Container components;
        #endregion
        #region Constructor
        public FormProductosGrid()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			// InitializeForm must follow InitializeComponent, because it uses the error provider
			// and the buttons, which exist only after the designer code creates them.
			InitializeForm();
            // Runs last so that the identifier is added to the designer title "ProductosGrid".
            setScreenId();
        }
		#endregion
		/// <summary>
		/// Limpiar los recursos que se estén usando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// On an explicit dispose, only the components container is released here; base.Dispose
			// handles the rest of the form.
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
            this.objZalvovexButtonRefrescar = new ZalvovexButton();
            this.objZalvovexButtonConfirmar = new ZalvovexButton();            
            this.objZalvovexButtonInsertar = new ZalvovexButton();            
            this.objZalvovexWinGridProductos = new ZalvovexWinGrid();
            this.objErrorProviderGridProductos = new System.Windows.Forms.ErrorProvider(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridProductos)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(193, 8);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 18;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            // 
            // objZalvovexButtonConfirmar
            // 

            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(104, 8);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 19;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            // 
            // objZalvovexButtonInsertar
            // 

            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(16, 8);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 17;
            this.objZalvovexButtonInsertar.Text = "Insertar";
            // 
            // objZalvovexWinGridProductos
            // 
            this.objZalvovexWinGridProductos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridProductos.Clave = false;
            this.objZalvovexWinGridProductos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridProductos.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexWinGridProductos.ModificableDiseño = true;
            this.objZalvovexWinGridProductos.ModificableHabilitado = true;
            this.objZalvovexWinGridProductos.ModificableVisible = false;
            this.objZalvovexWinGridProductos.Name = "objZalvovexWinGridProductos";

            this.objZalvovexWinGridProductos.Size = new System.Drawing.Size(768, 504);
            this.objZalvovexWinGridProductos.SoloLectura = false;
            this.objZalvovexWinGridProductos.TabIndex = 20;
            this.objZalvovexWinGridProductos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objErrorProviderGridProductos
            // 
            this.objErrorProviderGridProductos.ContainerControl = this;

            // 
            // FormProductosGrid
            // 

            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 551);
            this.Controls.Add(this.objZalvovexWinGridProductos);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Name = "FormProductosGrid";
            this.Text = "ProductosGrid";
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridProductos)).EndInit();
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
			//Errores a nivel de campo de entrada de datos
			objErrorProviderGridProductos.SetIconAlignment(objZalvovexWinGridProductos, ErrorIconAlignment.TopRight);
			// The grid's error icon sits at its top-right corner, two pixels from the grid edge.
			objErrorProviderGridProductos.SetIconPadding(objZalvovexWinGridProductos, 2);

            this.objZalvovexButtonInsertar.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
            this.objZalvovexButtonConfirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            this.objZalvovexButtonRefrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();

            DataSet dsProductos = new DataSet();
        }
        #endregion

        #region IScreenId Members

        public void setScreenId()
        {
            ScreenId objScreenId = new ScreenId("08","0800015");
            // The += adds the ScreenId's string form to the current title instead of replacing it,
            // so each call appends it again.
            this.Text += objScreenId;
        }

        #endregion
    }
}
