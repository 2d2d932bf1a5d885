/*
 * Provides the security role search. Both constructors set the same captions, and one also keeps a
 * role code. getDataList forwards the search text and the base's nroReg to the core, and
 * getColumnsList describes a code column and a name column, both typed as strings.
 */
using Zalvovex.WinForms.Searchs.Generic;
using System.ComponentModel;
using System;
using System.Windows.Forms;

namespace Zalvovex.WinForms.Searchs.Implementations.Seguridad
{
	#region RolesSearchForm

	public class RolesSearchForm : SearchForm
	{
		private IContainer components;
		/// <summary>
		/// Filled only by the constructor that takes a code; otherwise it stays empty.
		/// </summary>
		private string sCodRol = string.Empty;

		//Constructor
		#region RolesSearchForm

		public RolesSearchForm() : base()
		{
			this.InitializeComponent();

			setCaptionFormSearch("Búsqueda de Roles");
			setCaptionResultados("Roles");

			Util.Regionalizar.recorrerControles(this);
		}

		/// <summary>
		/// Same setup as the parameterless constructor, but controls are regionalized before the
		/// captions are set, and codRol is stored in sCodRol.
		/// </summary>
		public RolesSearchForm(string codRol) : base()
		{
			this.InitializeComponent();
			Util.Regionalizar.recorrerControles(this);

			setCaptionFormSearch("Búsqueda de Roles");
			setCaptionResultados("Roles");

			this.sCodRol = codRol;

		}

		#endregion

		// TOOLBAR BUSQUEDA

		protected override string[][] getDataList(int nroReg)
		{
			string[][] aDatosReply = null;
			try
			{
				aDatosReply = getCore().getRolesOrathorByDesc(this.getSearchText(), nroReg);
			}
			catch (System.Exception e)
			{
				// Errors are reported in a modal dialog, and the method returns null in that case.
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
			aColumns[0][1] = "90";
			aColumns[0][2] = "0";
			aColumns[0][3] = TYPE_STRING;

			aColumns[1] = new string[4];
			aColumns[1][0] = "Denominación";
			aColumns[1][1] = "150";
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
			this.Text = "RolesSearchForm";
		}
		#endregion
	}

	#endregion
}
