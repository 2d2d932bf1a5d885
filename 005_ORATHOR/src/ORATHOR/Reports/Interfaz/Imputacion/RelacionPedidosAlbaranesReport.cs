namespace Orathor.Reports.Interfaz.Imputacion
{
	#region Using Directives

	using System.Collections;
    using System.Data;
    using Logica = VelvoRia.LogicaNegocio;
	using GeneradorInformes.AccesoDatos;
	using Zalvovex.WinForms.Util;


	#endregion

	/// <summary>
	/// Report relating orders and delivery notes.
	/// </summary>
    public class RelacionPedidosAlbaranesReport : GenericReport, IScreenId
	{

        /// <summary>
		/// Initializes a new instance of the <see cref="RelacionPedidosAlbaranesReport"/> class.
		/// </summary>

		/// <param name="codigo">the entity id</param>
		/// <param name="dominio">the br domain</param>
		public RelacionPedidosAlbaranesReport( int codigo, Logica::Enumerados.DominioInformeBIR dominio )
			: base(codigo, dominio)
		{
            // The title and the screen id are set before F5 triggers the first load.
            this.setScreenId();
            IdScreen = "130059";

            // The data is fetched as soon as the screen is built, since no filters are shown.
            this.F5();
        }

		/// <summary>
		/// Builds the data set to show.
		/// </summary>
        /// <param name="query">The query.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="connection">The connection to the external database.</param>
		protected override DataSet getDataSet( string query, ArrayList parameters, BDExterna connection )
		{
            // The query takes only the connection. The query and parameters passed in are not
            // used.
            DataSet dsResultado = VelvoRia.SQLOrathor.Listados.ImputacionCostos.ModuloImputacionCostos.ImputacionCostos.PedidosAlbaranes.PedidosAlbaranes.dsPedidosAlbaranes(connection.GetConexion());
            
            return dsResultado;
		}

        /// <summary>
        /// Sets the screen id.
        /// </summary>
        public void setScreenId()
        {
            // Appends the screen code to the title. It must match IdScreen above.
            VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("13", ( "130059" ));
            this.Text += objScreenId;
        }    
    } 
}
