// Written for the gap ProduccionPorHoraInmovilizado names (no file held it): the level-2 subreport of
// the production-per-hour report, listing the works ("EquiposObras" table) of one equipment and family
// with their hours, production and production per hour.
using System;
using System.Data;

namespace ORATHOR.ModuloPresupuestosObra
{
	public class ProduccionPorHoraInmovlizadoNivel2 : DataDynamics.ActiveReports.ActiveReport3
	{
		private DataDynamics.ActiveReports.Detail Detail;

		/// <summary>
		/// iTipo is the report type (0 by chapter, 1 by decomposed); the works level is the same for both.
		/// </summary>
		public ProduccionPorHoraInmovlizadoNivel2(DataSet objDataSet, string sInmovilizado, string sFamilia, int iTipo)
		{
			this.Detail = new DataDynamics.ActiveReports.Detail();
			this.Detail.Name = "Detail";
			this.Detail.Height = 0.1875F;
			string[] campos = { "Obra", "Descripcion", "TotalHoras", "TotalProduccion", "ProdHora" };
			float[] anchos = { 0.9F, 2.6F, 1.0F, 1.2F, 0.9F };
			float left = 0.3F;
			for (int i = 0; i < campos.Length; i++)
			{
				DataDynamics.ActiveReports.TextBox objTextBox = new DataDynamics.ActiveReports.TextBox();
				objTextBox.Name = "objTextBox" + campos[i];
				objTextBox.DataField = campos[i];
				objTextBox.Left = left;
				objTextBox.Width = anchos[i];
				objTextBox.Height = 0.1875F;
				if (i >= 2) objTextBox.OutputFormat = "#,##0.00";
				this.Detail.Controls.Add(objTextBox);
				left += anchos[i];
			}
			this.Sections.Add(this.Detail);
			DataTable objDataTable = objDataSet.Tables["EquiposObras"];
			if (objDataTable != null)
			{
				DataView objDataView = new DataView(objDataTable);
				objDataView.RowFilter = "Inmovilizado = '" + sInmovilizado.Replace("'", "''") + "' AND Familia = '" + sFamilia.Replace("'", "''") + "'";
				this.DataSource = objDataView;
			}
		}
	}
}
