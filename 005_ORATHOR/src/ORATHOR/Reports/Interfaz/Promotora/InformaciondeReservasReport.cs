using System;
using GeneradorInformes.AccesoDatos;
using BrariTor;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Listados.Promotora.InformacionReserva;
using VelvoRia.WinForms.Util;
using System.Data;
using System.Collections;

namespace Orathor.Reports.Interfaz.Promotora
{
    public partial class InformaciondeReservasReport : GenericReport, Zalvovex.WinForms.Util.IScreenId
    {
        public InformaciondeReservasReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            // Buttons are disabled before the controls are built and re-enabled before F5 runs. F5
            // runs in the constructor, before Load fills the state combo.
            desactivarBotones();
            InitializeComponent();
            this.setScreenId();
            IdScreen = "130083";
            activarBotones();
            F5();
        }

        protected override bool dataOk()
        {
            // No filter check: any combination, including all fields empty, is accepted.
            return true;
        }

        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            return recuperarDatos(connection);
        }

        private DataSet recuperarDatos(BDExterna connection)
        {
            DataSet ds = null;
            try
            {          
                //Datos del Producto
                this.CodProducto = objZalvovexTextEditorCodProducto.Text;
                //Codigo Reserva
                this.CodReserva = objZalvovexTextEditorCodReserva.Text;
                //Estado
                this.Estado = objZalvovexComboEditorEstado.Value == null ? "Todos" : objZalvovexComboEditorEstado.Value.ToString();
                //Código Empresa
                this.CodEmpresa = objZalvovexTextEditorCodEmpresa.Text;
                //Código Promoción
                this.CodPromocion = objZalvovexTextEditorCodPromocion.Text;
			    //Llamo a la sp
                ds = InformaciondeReservas.dsListadoInformaciondeReservas(CodEmpresa, CodProducto, CodReserva, Estado, CodPromocion, connection.GetConexion());
            }
            catch (Exception ex)
            {
                // Errors are only logged; the method then returns null instead of a DataSet.
                Log.LogFormateado(new string[] { "ERROR: " + ex.Message });
            }
            return ds;
        }

        private void InformaciondeReservasReportReport_Load(object sender, EventArgs e)
        {
            objZalvovexComboEditorEstado.Items.Clear();
            objZalvovexComboEditorEstado.Items.Add("Todos", "Todos");
            objZalvovexComboEditorEstado.Items.Add("Activa", "Activa");
            objZalvovexComboEditorEstado.Items.Add("Anulada", "Anulada");
            objZalvovexComboEditorEstado.Items.Add("Contratada", "Contratada");
            objZalvovexComboEditorEstado.Items.Add("Cancelada", "Cancelada");
            objZalvovexComboEditorEstado.Items.Add("Escriturada", "Escriturada");
            objZalvovexComboEditorEstado.Items.Add("Finalizada", "Finalizada");
            objZalvovexComboEditorEstado.Items.Add("Sin Estado", "Sin Estado");            
            objZalvovexComboEditorEstado.SelectedIndex = 0;  
        }

        #region IScreenId
        public void setScreenId()
        {
            // The second argument matches the IdScreen value set in the constructor.
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("13", "130083");
            this.Text += screenId.ToString();
        }
        #endregion
    }
}
