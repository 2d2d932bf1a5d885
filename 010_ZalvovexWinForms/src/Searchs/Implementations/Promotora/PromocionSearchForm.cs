/*
 * Provides the promotion search by setting the captions, asking the core for promotions that match
 * the typed text with the base's nroReg, and defining a code column typed TYPE_NUMBER_STRING and a
 * name column typed TYPE_STRING.
 */
using Zalvovex.WinForms.Searchs.Generic;
using System.ComponentModel;

namespace Zalvovex.WinForms.Searchs.Implementations.Promotora
{
	/// <summary>
	/// Búsqueda de Promociones.
	/// </summary>
	public class PromocionSearchForm : SearchForm
	{
		private IContainer components;

		/// <summary>
		/// constructor.
		/// </summary>
		public PromocionSearchForm() : base()
		{
			this.InitializeComponent();

			setCaptionFormSearch("Búsqueda de Promociones");
			setCaptionResultados("Promociones");

			Util.Regionalizar.recorrerControles(this);
		}

		protected override string[][] getDataList(int nroReg)
		{
			string[][] aDatosReply = null;
			try
			{
				// nroReg is received from the base and passed through unchanged.
				aDatosReply = getCore().getPromocionByDesc(this.getSearchText(), nroReg);
			}
			catch (System.Exception e)
			{
				// Any failure is shown in a modal FormException dialog, and the method then
				// returns null instead of rethrowing.
				Zalvovex.WinForms.Util.FormException formException = new Zalvovex.WinForms.Util.FormException(e);
				formException.ShowDialog();
			}
			return aDatosReply;
		}

		protected override string[][] getColumnsList()
		{
			string[][] aColumns = new string[2][];

			aColumns[0] = new string[4];
			aColumns[0][0] = "Código";
			aColumns[0][1] = "85";
			aColumns[0][2] = "0";
			aColumns[0][3] = TYPE_NUMBER_STRING;

			aColumns[1] = new string[4];
			aColumns[1][0] = "Denominación";
			aColumns[1][1] = "350";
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
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FormBusquedaProveedores";
		}
		#endregion
	}
}
