/*
 * Shows a report form that lists rental income with its products, filtered by company, promotion
 * and product codes and a date range. The base report calls dataOk before querying and getDataSet
 * to load rows, which reads the filters straight from the form controls. The Load handler seeds
 * the dates with the last seven days.
 */
using System;
using System.Collections;
using System.Data;
using VelvoRia.SQLOrathor.Listados.Promotora.Alquileres;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using GeneradorInformes.AccesoDatos;
using BrariTor;
using static VelvoRia.LogicaNegocio.Enumerados;


namespace Orathor.Reports.Interfaz.Productos
{
    /// <summary>
    /// Descripcion: Libro de ingresos de alquiler, listado de alquileres con los productos asociados
    /// </summary>
    public partial class IngresosAlquileresProductoReport : GenericReport, IScreenId
    {
        #region Constructores

        public IngresosAlquileresProductoReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            // Buttons are disabled before the controls are built and re-enabled once the screen id
            // has been set.
            desactivarBotones();
            InitializeComponent();
            setScreenId();
            this.IdScreen = "130079";
            activarBotones();
            F5();
        }

        #endregion

        #region Metodos Publicos

        protected override bool dataOk()
        {            
            this.errorProviderFiltros.SetError(this.objZalvovexDateTimeEditorFechaDesde, string.Empty);
            this.errorProviderFiltros.SetError(this.objZalvovexDateTimeEditorFechaHasta, string.Empty);            

            // A null value on either date stops the query and marks the empty field.
            if (this.objZalvovexDateTimeEditorFechaDesde.Value == null)
            {
                this.errorProvider.SetError(this.objZalvovexDateTimeEditorFechaDesde, "Las fechas no pueden ser nulas");
                return false;
            }
            if (this.objZalvovexDateTimeEditorFechaHasta.Value == null)
            {
                this.errorProvider.SetError(this.objZalvovexDateTimeEditorFechaHasta, "Las fechas no pueden ser nulas");
                return false;
            }
            // Equal dates pass, so one day can be queried; only a start later than the end fails,
            // and the message goes on the end-date field.
            if (this.objZalvovexDateTimeEditorFechaDesde.DateTime > this.objZalvovexDateTimeEditorFechaHasta.DateTime)
            {
                this.errorProvider.SetError(this.objZalvovexDateTimeEditorFechaHasta, "La fecha inicial debe ser menor o igual que la fecha final");
                return false;
            }           

            return true;
        }

        #endregion

        #region Metodos Protegidos

        /// <summary>
        /// The query text and parameters from the base report are ignored; rows come only from the
        /// filter controls through recuperarDatos.
        /// </summary>
        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            return recuperarDatos(connection);            
        }

        #region Metodos Privados

        /// <summary>
        /// A blank or whitespace filter is sent as an empty string. Only the company code is
        /// uppercased, so " ab1 " becomes "AB1", while promotion and product codes are just
        /// trimmed. Any exception is logged and null is returned.
        /// </summary>
        private DataSet recuperarDatos(BDExterna connection)
        {
            DataSet dsTemp = null;
            string codEmp = string.Empty;
            string codPro = string.Empty;
            string codProm = string.Empty;
            DateTime fDesde = this.objZalvovexDateTimeEditorFechaDesde.DateTime;
            DateTime fHasta = this.objZalvovexDateTimeEditorFechaHasta.DateTime;

            try
            {
                if (!this.objZalvovexTextEditorCodEmp.Text.Trim().Equals(string.Empty))
                {
                    codEmp = this.objZalvovexTextEditorCodEmp.Text.Trim().ToUpper();
                }

                if (!this.objZalvovexTextEditorCodProm.Text.Trim().Equals(string.Empty))
                {
                    codProm = this.objZalvovexTextEditorCodProm.Text.Trim();
                }

                if (!this.objZalvovexTextEditorCodPro.Text.Trim().Equals(string.Empty))
                {
                    codPro = this.objZalvovexTextEditorCodPro.Text.Trim();
                }

                dsTemp = IngresosAlquileresProducto.dsListadoIngresosAlquileresProducto(
                    codEmp, codProm, codPro, fDesde, fHasta, connection.GetConexion());
                
            }
            catch (Exception ex)
            {
                Log.LogFormateado("ERROR: " + ex.Message);
            }
            return dsTemp;
        }        

        #endregion

        #endregion

        #region Implementacion de la interfaz IScreenId

        public void setScreenId()
        {
            // Appends the screen id to the form caption, so each call adds it again.
            ScreenId appScreenId = new ScreenId("13", "130079");
            this.Text = this.Text + appScreenId;
        }

        #endregion

        private void IngresosAlquileresProductoReport_Load(object sender, EventArgs e)
        {
            // Both values come from DateTime.Today, so they fall at midnight: a start seven days
            // back and today as the end.
            objZalvovexDateTimeEditorFechaDesde.Value = System.DateTime.Today.AddDays(-7);
            objZalvovexDateTimeEditorFechaHasta.Value = System.DateTime.Today;
        }
    }
}
