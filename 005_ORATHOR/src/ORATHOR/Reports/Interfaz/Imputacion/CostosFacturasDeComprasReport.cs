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
	/// Report of costs of purchase invoices.
	/// </summary>
    public class CostosFacturasDeComprasReport : GenericReport, IScreenId
	{
        #region Atributos

        #endregion

        #region Propiedades

        #endregion

        /// <summary>
		/// Initializes a new instance of the <see cref="CostosFacturasDeComprasReport"/> class.
		/// </summary>

		/// <param name="codigo">the entity id</param>
		/// <param name="dominio">the br domain</param>
		public CostosFacturasDeComprasReport( int codigo, Logica::Enumerados.DominioInformeBIR dominio )
			: base(codigo, dominio)
		{
            // The title and the screen id are set before F5, so both are in place when data is
            // first loaded.
            this.setScreenId();
            IdScreen = "130057";

            // The data is fetched as soon as the screen is built. This screen has no filters to
            // wait for.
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
            DataSet dsResultado = VelvoRia.SQLOrathor.Listados.ImputacionCostos.FacturasDeCompras.FacturasDeCompras.dsFacturasDeCompras( connection.GetConexion() );
            return dsResultado;
		}

        /// <summary>
        /// Sets the screen id.
        /// </summary>
        public void setScreenId()
        {
            // Appends the screen code to the title. It must match IdScreen above.
            VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("13", ( "130057" ));
            this.Text += objScreenId;
        }

    }
}
