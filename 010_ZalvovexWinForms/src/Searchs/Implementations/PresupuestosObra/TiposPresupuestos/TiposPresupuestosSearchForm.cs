/*
 * Provides the budget-type search on top of SearchForm by setting its captions, fetching matches
 * through the core, and describing two string columns, code and description. Unlike the sibling
 * searches, it turns off the row-count filter and asks the core for every match.
 */
using Zalvovex.WinForms.Searchs.Generic;
using System.ComponentModel;

namespace Zalvovex.WinForms.Searchs.Implementations.PresupuestosObra.TiposPresupuestos
{
	/// <summary>
	/// Búsqueda de tipos de presupuestos.
	/// </summary>
	public class TiposPresupuestosSearchForm : SearchForm
	{
		private IContainer components;

		/// <summary>
		/// Constructor.
		/// </summary>
		public TiposPresupuestosSearchForm() : base()
		{
			this.InitializeComponent();

			setCaptionFormSearch("Búsqueda de Tipos de Presupuestos");
			setCaptionResultados("Tipos de Presupuestos");

			Util.Regionalizar.recorrerControles(this);

			// Disabled here because getDataList ignores nroReg and passes -1, so a row limit
			// chosen by the user would not reach the query.
			this.disableFiltroNroRegistros();
		}

		protected override string[][] getDataList(int nroReg)
		{
			string[][] aDatosReply = null;
			try
			{
				aDatosReply = getCore().getTipoPresupuestoByDesc(this.getSearchText(), -1);
				// Feeds the number of rows actually returned back to the filter. A null reply
				// would throw here, inside the try, and end in the same error dialog.
				setFiltroNroRegistros(aDatosReply.Length);
			}
			catch (System.Exception e)
			{
				Zalvovex.WinForms.Util.FormException formException = new Zalvovex.WinForms.Util.FormException(e);
				formException.ShowDialog();
			}
			// Null when the core call or the count failed.
			return aDatosReply;
		}

		protected override string[][] getColumnsList()
		{
			string[][] aColumns = new string[2][];

			aColumns[0] = new string[4];
			aColumns[0][0] = "Código";
			aColumns[0][1] = "80";
			aColumns[0][2] = "0";
			aColumns[0][3] = TYPE_STRING;

			aColumns[1] = new string[4];
			aColumns[1][0] = "Descripción";
			aColumns[1][1] = "250";
			aColumns[1][2] = "0";
			aColumns[1][3] = TYPE_STRING;

			return aColumns;
		}

		#region Código generado por el Diseñador de Windows Forms
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
