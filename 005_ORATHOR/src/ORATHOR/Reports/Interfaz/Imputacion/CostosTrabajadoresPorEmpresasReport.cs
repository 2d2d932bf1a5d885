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
	/// Report of workers by company.
	/// </summary>
    public class CostosTrabajadoresPorEmpresasReport : GenericReport, IScreenId
	{
        #region Atributos

        #endregion

        #region Propiedades

        #endregion

        /// <summary>
		/// Initializes a new instance of the <see cref="CostosTrabajadoresPorEmpresasReport"/> class.
		/// </summary>

		/// <param name="codigo">the entity id</param>
		/// <param name="dominio">the br domain</param>
		public CostosTrabajadoresPorEmpresasReport( int codigo, Logica::Enumerados.DominioInformeBIR dominio )
			: base(codigo, dominio)
		{
            // The title and the screen id are set before F5 triggers the first load.
            this.setScreenId();
            IdScreen = "130055";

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
            // This uses the same data class as the time sheet report, but calls its companies
            // listing without any date range.
            DataSet dsResultado = VelvoRia.SQLOrathor.Listados.ImputacionCostos.ModuloImputacionCostos.Trabajador.InformePartesTrabajor.InformePartesTrabajador.dsTrabajadoresPorEmpresas( connection.GetConexion() );
            return dsResultado;
		}

        /// <summary>
        /// Sets the screen id.
        /// </summary>
        public void setScreenId()
        {
            // Appends the screen code to the title. It must match IdScreen above.
            VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("13", ( "130055" ));
            this.Text += objScreenId;
        }

    }
}
