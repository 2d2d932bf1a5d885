/*
 * Lets the user choose one of three ways to adjust a whole budget (a percentage over cost, a total
 * sale amount or a total profit amount) and turns that choice into one percentage. The
 * radio-button handlers keep seleccion in step with the checked option. F2 asks for confirmation
 * and closes with OK only when the chosen editor holds a value. The caller then reads
 * getPorcentajeAjuste, which converts the input using the cost total given to the constructor.
 * Exceptions in F2 and in the conversion are shown in a FormException window rather than rethrown.
 */
using IxraRex;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using System;
using System.Drawing;
using System.Windows.Forms;
using WelriTor;

using Imagenes = IxraRex;
namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    public partial class FormAjusteTotalPorcentajePresupuesto : FormKey
    {
        private enum TipoSeleccion
        {
            Porcentaje = 0,
            MontoVenta = 1,
            MontoBeneficio = 2
        }

        /// <summary>
        /// Starts as Porcentaje (0), matching the radio button the designer checks, because that
        /// Checked assignment runs before its CheckedChanged handler is attached.
        /// </summary>
        private TipoSeleccion seleccion;
        /// <summary>
        /// Cost total used as the divisor in the sale and profit branches of getPorcentajeAjuste.
        /// </summary>
        private decimal dCostoTotal;

        public FormAjusteTotalPorcentajePresupuesto(decimal dCostoTotal)
        {
            InitializeComponent();

            Regionalizar.recorrerControles(this);

            this.dCostoTotal = dCostoTotal;
        }

        private void objshmButtonAceptar_Click(object sender, EventArgs e)
        {
            F2();
        }


        protected override bool F2()
        {
            try
            {
                // On Cancel, or when the selected editor is empty (DBNull), DialogResult is left
                // unset, so the form stays open.
                if (ZalvovexMessageBox.Show("Desea continuar?", "Atención", ZalvovexMessageBox.ZalvovexButtons.OKCancel, ZalvovexMessageBox.ZalvovexIcon.Question) == DialogResult.OK)
                {
                    switch (seleccion)
                    {
                        case TipoSeleccion.Porcentaje:

                            if (objZalvovexNumericEditor_porcentaje.Value != DBNull.Value)
                            {
                                DialogResult = DialogResult.OK;
                            }

                            break;

                        case TipoSeleccion.MontoVenta:

                            if (objZalvovexNumericEditor_montoVenta.Value != DBNull.Value)
                            {
                                DialogResult = DialogResult.OK;
                            }


                            break;

                        case TipoSeleccion.MontoBeneficio:

                            if (objZalvovexNumericEditor_montoBeneficio.Value != DBNull.Value)
                            {
                                DialogResult = DialogResult.OK;
                            }

                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                new FormException(ex).Show();
            }

            // Returns true on every path, including cancel and caught exceptions.
            return true;
        }


        private void objshmButtonCancelar_Click(object sender, EventArgs e)
        {
            Escape();
        }

        private void FormAjustePorcentaje_Load(object sender, EventArgs e)
        {
            Icon = Imagenes.Imagenes.GetIconoEjecutable();
            objshmButtonAceptar.Appearance.Image = Imagenes.Imagenes.GetBotonConfirmar();
            objshmButtonCancelar.Appearance.Image = Imagenes.Imagenes.GetBotonSalir();

            Text = Regionalizar.traducirTexto("Ajustar en todo el Presupuesto");

            // Each editor's Enabled property follows its radio button's Checked property, so only
            // the selected mode's editor can be edited.
            objZalvovexNumericEditor_porcentaje.DataBindings.Add("Enabled", objRadioButton_porcentaje, "Checked");
            objZalvovexNumericEditor_montoVenta.DataBindings.Add("Enabled", objRadioButton_montoVenta, "Checked");
            objZalvovexNumericEditor_montoBeneficio.DataBindings.Add("Enabled", objRadioButton_montoBeneficio, "Checked");
        }

        public decimal getPorcentajeAjuste()
        {
            decimal porcentaje = 0;

            try
            {
                // Read this after the dialog closes with OK, because F2 has then checked that the
                // selected editor is not empty.
                switch (seleccion)
                {
                    case TipoSeleccion.Porcentaje:

                        porcentaje = Convert.ToDecimal(objZalvovexNumericEditor_porcentaje.Value);

                        break;

                    case TipoSeleccion.MontoVenta:

                        decimal montoVenta = Convert.ToDecimal(objZalvovexNumericEditor_montoVenta.Value);

                        if (montoVenta > 0)
                        {
                            // Sale amount as a markup over cost; for example, cost 1000 and sale
                            // 1200 give (1.2 - 1) * 100 = 20.
                            porcentaje = (((montoVenta/dCostoTotal) - 1) * 100);
                        }
                        else
                        {
                            // A sale amount of 0, the editor's minimum, returns -1 instead of
                            // running the formula.
                            porcentaje = -1;
                        }

                        break;

                    case TipoSeleccion.MontoBeneficio:

                        decimal montoBeneficio = Convert.ToDecimal(objZalvovexNumericEditor_montoBeneficio.Value);

                        // Profit as a percentage of cost; for example, cost 1000 and profit 150
                        // give 15000 / 1000 = 15.
                        porcentaje = (montoBeneficio * 100) / dCostoTotal;

                        break;

                }
            }
            catch (Exception ex)
            {
                new FormException(ex).Show();
            }

            return porcentaje;
        }

        /// <summary>
        /// Each handler acts only when its button becomes checked, so the unchecked event from the
        /// previous button leaves seleccion unchanged.
        /// </summary>
        private void objRadioButton_porcentaje_CheckedChanged(object sender, EventArgs e)
        {
            if (objRadioButton_porcentaje.Checked)
            {
                seleccion = TipoSeleccion.Porcentaje;
            }
        }

        private void objRadioButton_montoVenta_CheckedChanged(object sender, EventArgs e)
        {
            if (objRadioButton_montoVenta.Checked)
            {
                seleccion = TipoSeleccion.MontoVenta;
            }
        }

        private void objRadioButton_montoBeneficio_CheckedChanged(object sender, EventArgs e)
        {
            if (objRadioButton_montoBeneficio.Checked)
            {
                seleccion = TipoSeleccion.MontoBeneficio;
            }
        }


    }
}
