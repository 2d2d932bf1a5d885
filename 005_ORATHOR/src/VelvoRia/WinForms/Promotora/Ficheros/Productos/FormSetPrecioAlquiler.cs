/*
 * Lets the user enter a base rental price, a furniture amount and a purchase-option amount, and
 * keeps a read-only total that equals their sum. The constructor builds the controls, adds the
 * screen id to the title and localizes the form, then loads the product through a core that is
 * created on first use and shows the four stored amounts. Any change in an input editor recomputes
 * the total. Confirm copies the editor values into the backing fields behind the public
 * properties, and Salir calls Escape before disposing the core.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VelvoRia.Core;
using VelvoRia.Core.Promotora;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;
using WelriTor;


namespace VelvoRia.WinForms.Promotora.Ficheros.Productos
{
    public partial class FormSetPrecioAlquiler : FormKey, IScreenId
    {

        #region Variables
        /// <summary>
        /// Created on first use by getCore and disposed by releaseCore when the user leaves with
        /// Salir.
        /// </summary>
        private ICore core;
        private Producto objProducto;
        /// <summary>
        /// Backing fields for the four public properties; they start at zero and setData fills them
        /// from the editors.
        /// </summary>
        private decimal dPrecioaAlquiler, dPrecioBase, dImpMuebles, dImpCompras;
        private string sCodProducto = string.Empty;
        #endregion

        #region Constructores

        public FormSetPrecioAlquiler(string sCodProducto)
        {
            this.sCodProducto = sCodProducto;

            InitializeComponent();

            setScreenId();

            // Uses the same screen id that setScreenId appends to the title.
            Regionalizar.recorrerControles(this, "0800115", DatosUser.Idioma);

            objZalvovexCurrencyEditorPrecioBase.Focus();

            // Runs after InitializeComponent because MostarInfo writes into the editors it
            // creates.
            getData();
        }

        #endregion

        #region Metodos
        //****************************
        // Metodos
        //****************************

        private void setImagenBotones()
        {
            objZalvovexButtonConfirmarProveedor.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objZalvovexButtonSalir.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
        }

        public void MostarInfo()
        {
            // Each of these three assignments can fire that editor's ValueChanged handler, which
            // recomputes the total; the last line then overwrites that sum with the stored
            // PrecioAlquiler.
            objZalvovexCurrencyEditorPrecioBase.Value = this.PrecioBase;
            objZalvovexCurrencyEditorImporteMuebles.Value = this.ImporteMuebles;
            objZalvovexCurrencyEditorImporteCompras.Value = this.ImporteCompras;

            objZalvovexCurrencyEditorTotalAlquiler.Value = this.PrecioAlquiler;
        }

        private void getData()
        {
            try
            {
                // Any failure here, including creating the core, is shown in a FormException
                // window instead of leaving the constructor as an exception.
                objProducto = getCore().readProducto(sCodProducto);

                // A missing product leaves the editors at their designer defaults.
                if (objProducto != null)
                {
                    MostarInfo();
                }
            }
            catch (Exception e)
            {
                FormException objFormException = new FormException(e);
                objFormException.Show();
            }
        }

        private void setSumaTotal()
        {
            // Example: 500 + 120 + 80 puts 700 in the read-only total editor.
            objZalvovexCurrencyEditorTotalAlquiler.Value = objZalvovexCurrencyEditorPrecioBase.Value + objZalvovexCurrencyEditorImporteMuebles.Value + objZalvovexCurrencyEditorImporteCompras.Value;
        }

        private void setData()
        {
            dPrecioBase = objZalvovexCurrencyEditorPrecioBase.Value;
            dImpMuebles = objZalvovexCurrencyEditorImporteMuebles.Value;
            dImpCompras = objZalvovexCurrencyEditorImporteCompras.Value;
            // Recomputed here so the stored total matches the three values just read, even if no
            // ValueChanged event fired.
            setSumaTotal();
            dPrecioaAlquiler = objZalvovexCurrencyEditorTotalAlquiler.Value;
        }

        #endregion

        #region Propiedades
        //****************************
        // Propiedades
        //****************************

        public decimal ImporteCompras
        {
            get { return dImpCompras; }
            set
            {
                // The comparison only skips redundant writes; the setter raises no event and does
                // not update the editors.
                if (value != dImpCompras)
                {
                    dImpCompras = value;
                }
            }
        }

        public decimal PrecioBase
        {
            get { return dPrecioBase; }
            set
            {
                if (value != dPrecioBase)
                {
                    dPrecioBase = value;
                }
            }
        }

        public decimal ImporteMuebles
        {
            get { return dImpMuebles; }
            set
            {
                if (value != dImpMuebles)
                {
                    dImpMuebles = value;
                }
            }
        }

        public decimal PrecioAlquiler
        {
            get { return dPrecioaAlquiler; }
            set
            {
                if (value != dPrecioaAlquiler)
                {
                    dPrecioaAlquiler = value;
                }
            }
        }

        #endregion

        #region Recursos

        /// <summary>
        /// The first call creates the core and later calls reuse the same instance.
        /// </summary>
        private ICore getCore()
        {
            if (core == null)
            {
                core = CoreFactory.createCore();
            }
            return core;
        }

        private void releaseCore()
        {
            if (core != null)
            {
                core.Dispose();
            }
        }


        #endregion

        #region IScreenId Members

        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("08", "0800115");
            // Appends the screen id's string form to the title set by the designer.
            Text += screenId;
        }

        #endregion

        #region Eventos
        //****************************
        // Eventos
        //****************************

        private void objZalvovexButtonConfirmarProveedor_Click(object sender, EventArgs e)
        {
            try
            {
                // Only stores the values; the form is not closed here.
                this.setData();
            }
            catch (Exception exc)
            {
                FormException objFormException = new FormException(exc);
                objFormException.Show();
            }
        }



        private void objZalvovexButtonSalir_Click(object sender, EventArgs e)
        {
            this.Escape();
            // Disposes the core only if one was created.
            releaseCore();
        }

        private void objZalvovexCurrencyEditorPrecioBase_ValueChanged(object sender, EventArgs e)
        {
            // All three input handlers share this recomputation, so the total follows every edit.
            setSumaTotal();
        }

        private void objZalvovexCurrencyEditorImporteMuebles_ValueChanged(object sender, EventArgs e)
        {
            setSumaTotal();
        }

        private void objZalvovexCurrencyEditorImporteCompras_ValueChanged(object sender, EventArgs e)
        {
            setSumaTotal();
        }


        #endregion
    }
}
