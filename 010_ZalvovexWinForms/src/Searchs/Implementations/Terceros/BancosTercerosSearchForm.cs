/*
 * Provides a bank search for the third-party area. The constructor sets the captions, getDataList
 * passes the typed text and nroReg to the core's filter query, and getColumnsList defines four
 * columns.
 */
using Zalvovex.WinForms.Searchs.Generic;
using System.ComponentModel;
using System;
using System.Windows.Forms;

namespace Zalvovex.WinForms.Searchs.Implementations.Terceros
{
	/// <summary>
	/// Búsqueda de Bancos en tercero debido a la imposibilidad de utilizar la interfaz IBanco que luego llena la propiedad Banco de la cc bancaria.
	/// </summary>
	public class BancosTercerosSearchForm : SearchForm
	{
		private IContainer components;

		public BancosTercerosSearchForm() : base()
		{
			this.InitializeComponent();

			setCaptionFormSearch("Búsqueda de Bancos");
			setCaptionResultados("Bancos");

			Util.Regionalizar.recorrerControles(this);
		}

		protected override string[][] getDataList(int nroReg)
		{
			string[][] aDatosReply = null;
			try
			{
				aDatosReply = getCore().getBancoTerceroByFilter(this.getSearchText(), nroReg);
			}
			catch (System.Exception e)
			{
				// On any failure, including one from getCore, the exception is shown in a
				// FormException dialog and null is returned.
				Zalvovex.WinForms.Util.FormException formException = new Zalvovex.WinForms.Util.FormException(e);
				formException.ShowDialog();
			}
			return aDatosReply;
		}

		protected override string[][] getColumnsList()
		{
			// Four descriptors of four strings each. The three numeric columns, code, bank and
			// agency, use TYPE_NUMBER with "2" in the third slot, while the name column uses
			// TYPE_STRING with "0".
			string[][] aColumns = new string[4][];

			aColumns[0] = new string[4];
			aColumns[0][0] = "Código";
			aColumns[0][1] = "80";
			aColumns[0][2] = "2";
			aColumns[0][3] = TYPE_NUMBER;

			aColumns[1] = new string[4];
			aColumns[1][0] = "Denominación";
			aColumns[1][1] = "250";
			aColumns[1][2] = "0";
			aColumns[1][3] = TYPE_STRING;

			aColumns[2] = new string[4];
			aColumns[2][0] = "Banco";
			aColumns[2][1] = "80";
			aColumns[2][2] = "2";
			aColumns[2][3] = TYPE_NUMBER;

			aColumns[3] = new string[4];
			aColumns[3][0] = "Agencia";
			aColumns[3][1] = "80";
			aColumns[3][2] = "2";
			aColumns[3][3] = TYPE_NUMBER;

			return aColumns;
		}

		#region Código generado por el Diseñador de Windows Forms
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base disposal runs even when components is null or disposing is false.
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FormBusquedaBancosTerceros";
		}
		#endregion
	}

}
