/*
 * Four cost analysis report forms built on GenericReport. Each maps the base's parameter list onto
 * one listing call, and each constructor adds a screen id to the title, stores it in IdScreen and
 * then calls F5. Three of them read entries by position starting at index 1, never at index 0, and
 * each uses its own order, so the caller has to build the list to match the specific report.
 * PedidosCompraReport ignores the query and parameters and returns the full listing for the
 * connection.
 */
using System;
using System.Collections;
using System.Data;

using VelvoRia.WinForms.Util;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Listados.AnalisisCostos;

using GeneradorInformes.AccesoDatos;
using VelvoRia.SQLOrathor.Listados.ImputacionCostos.ModuloImputacionCostos.ImputacionCostos.PedidosDeCompra;


namespace Orathor.Reports.Interfaz.Costos
{
	public class DesviacionCapitulosReport  : GenericReport, Zalvovex.WinForms.Util.IScreenId
	{
		#region Constructor

		public DesviacionCapitulosReport(int codigo, DominioInformeBIR dominio) : base(codigo, dominio)
		{
			setScreenId ();
			IdScreen = "130024";

			F5();
		}
		#endregion

		#region Implementacion Metodos Abstractos Clase Base
		protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
		{
			// Layout: [1] strEmpCodigoEmp, [2] lngCosIdCosto, [3] strCapitCodigo, [4] and [5] the
			// date range, [6] blnCostoAcum. The ArrayList indexer throws if fewer than seven
			// entries are present. A null entry becomes an empty string, 0, DateTime.MinValue or
			// false through Convert.
			string strEmpCodigoEmp = Convert.ToString (parameters[1]);
			long lngCosIdCosto = Convert.ToInt64(parameters[2]);
			string strCapitCodigo = Convert.ToString (parameters[3]);
			DateTime dtFechaDesde = Convert.ToDateTime (parameters[4]);
			DateTime dtFechaHasta = Convert.ToDateTime (parameters[5]);
			Boolean blnCostoAcum = Convert.ToBoolean (parameters[6]);
			
			return AnalisisCostosGen.dsDesviacionCapitulos (strEmpCodigoEmp, lngCosIdCosto, strCapitCodigo, dtFechaDesde, dtFechaHasta, blnCostoAcum, connection.GetConexion());
		}
		#endregion


		#region Metodos IScreenId
		public void setScreenId()
		{
			ScreenId mScreenId = new ScreenId("13", "130024");

			this.Text = this.Text + mScreenId;
		}
		#endregion
	}
	public class DesviacionDescompuestosReport  : GenericReport, Zalvovex.WinForms.Util.IScreenId
	{
		#region Constructor

		public DesviacionDescompuestosReport(int codigo, DominioInformeBIR dominio) : base(codigo, dominio)
		{
			setScreenId ();
			IdScreen = "130025";

			F5();
		}
		#endregion

		#region Implementacion Metodos Abstractos Clase Base
		protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
		{
			// Same kinds of values as DesviacionCapitulosReport but in another order: the capitulo
			// code is at [2], the cost id at [3], the descompuesto code at [4] and the dates at
			// [5] and [6]. A list built for one report would be misread by the other.
			string strEmpCodigoEmp = Convert.ToString (parameters[1]);
			string strCapitCodigo = Convert.ToString (parameters[2]);
			long lngCosIdCosto = Convert.ToInt64(parameters[3]);
			string strDescompCodigo = Convert.ToString (parameters[4]);
			DateTime dtFechaDesde = Convert.ToDateTime (parameters[5]);
			DateTime dtFechaHasta = Convert.ToDateTime (parameters[6]);
			
			return AnalisisCostosGen.dsDesviacionDescompuestos (strEmpCodigoEmp, 
																strCapitCodigo, 
																lngCosIdCosto, 
																strDescompCodigo , 
																dtFechaDesde,
																dtFechaHasta,
																connection.GetConexion());
		}
		#endregion

		#region Metodos IScreenId
		public void setScreenId()
		{
			ScreenId mScreenId = new ScreenId("13", "130025");

			this.Text = this.Text + mScreenId;
		}
		#endregion
	}
	public class DesviacionObrasReport  : GenericReport, Zalvovex.WinForms.Util.IScreenId
	{
		#region Constructor

		public DesviacionObrasReport(int codigo, DominioInformeBIR dominio) : base(codigo, dominio)
		{
			setScreenId ();
			IdScreen = "130026";

			F5();
		}
		#endregion

		#region Implementacion Metodos Abstractos Clase Base
		protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
		{
			// Here the cost id comes first at [1] and the company code second at [2].
			long lngCosIdCosto = Convert.ToInt64(parameters[1]);
			string strEmpCodigoEmp = Convert.ToString (parameters[2]);
            DateTime dtFechaDesde = Convert.ToDateTime(parameters[3]);
			DateTime dtFechaHasta = Convert.ToDateTime (parameters[4]);
            // This is a direct cast, so [5] must hold a DataTable or null; any other type throws
            // InvalidCastException.
            DataTable dtCapitulos = (DataTable)parameters[5];
			
            return AnalisisCostosGen.dsDesviacionObras(lngCosIdCosto, strEmpCodigoEmp, dtFechaDesde, dtFechaHasta, dtCapitulos, connection.GetConexion());
		}
		#endregion

		#region Metodos IScreenId
		public void setScreenId()
		{
			ScreenId mScreenId = new ScreenId("13", "130026");

			this.Text = this.Text + mScreenId;
		}
		#endregion
	}
    public class PedidosCompraReport : GenericReport, Zalvovex.WinForms.Util.IScreenId
    {
        #region Constructor

        public PedidosCompraReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            setScreenId();
            IdScreen = "130061";

            F5();
        }
        #endregion

        #region Implementacion Metodos Abstractos Clase Base
        /// <summary>
        /// The connection is the only input this report reads.
        /// </summary>
        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            return PedidosDeCompra.dsPedidosDeCompra(connection.GetConexion());
        }
        #endregion

        #region Metodos IScreenId
        public void setScreenId()
        {
            ScreenId mScreenId = new ScreenId("13", "130061");

            this.Text = this.Text + mScreenId;
        }
        #endregion
    }
}
