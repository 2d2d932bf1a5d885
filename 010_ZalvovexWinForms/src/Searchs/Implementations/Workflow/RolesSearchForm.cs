/*
 * Holds two workflow-area searches built on SearchForm. TareaAdminwSearchForm looks up
 * administrative tasks by the typed text and the base's nroReg. WorkflowSearchForm queries
 * workflow designs the same way but also passes a rolesAsignados flag fixed at construction, so
 * each instance keeps one mode for its whole life. Both describe the same two string columns, code
 * and description, and on any core failure they show a FormException dialog and return null.
 */
using Zalvovex.WinForms.Searchs.Generic;
using System.ComponentModel;
using System;
using System.Windows.Forms;

namespace Zalvovex.WinForms.Searchs.Implementations.Workflow
{
	#region TareaAdminwSearchForm

	/// <summary>
	/// Administrative-task search; its controls are regionalized before the captions are set.
	/// </summary>
	public class TareaAdminwSearchForm : SearchForm
	{
		private IContainer components;

		//Constructor
		#region TareaAdminwSearchForm

		public TareaAdminwSearchForm() : base()
		{
			this.InitializeComponent();
			Util.Regionalizar.recorrerControles(this);	

			setCaptionFormSearch("Búsqueda de Tareas Administrativas");
			setCaptionResultados("Tareas Administrativas");
		}

		#endregion

		// TOOLBAR BUSQUEDA

		protected override string[][] getDataList(int nroReg)
		{
			string[][] aDatosReply = null;
			try
			{
				aDatosReply = getCore().getTareasAdministrativasByDesc(this.getSearchText(), nroReg);
			}
			catch (System.Exception e)
			{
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
			aColumns[0][1] = "130";
			aColumns[0][2] = "0";
			aColumns[0][3] = TYPE_STRING;

			aColumns[1] = new string[4];
			aColumns[1][0] = "Descripción";
			aColumns[1][1] = "320";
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

	#region WorkflowSearchForm

	/// <summary>
	/// Workflow search whose query depends on the rolesAsignados flag chosen by the constructor.
	/// </summary>
	public class WorkflowSearchForm : SearchForm
	{
		private System.ComponentModel.IContainer components;
		private string codWorkflow = string.Empty;
		/// <summary>
		/// Set to false by the two constructors that take no flag, and sent with each query in
		/// getDataList.
		/// </summary>
		private bool rolesAsignados;

		//Constructor
		#region WorkflowSearchForm

		public WorkflowSearchForm() : base()
		{
			this.InitializeComponent();
			setCaptionFormSearch("Búsqueda de Workflows");
			setCaptionResultados("Workflows");

			Util.Regionalizar.recorrerControles(this);	

			this.rolesAsignados = false;
		}

		public WorkflowSearchForm(string codWorkflow) : base()
		{
			this.InitializeComponent();
			Util.Regionalizar.recorrerControles(this);	

			setCaptionFormSearch("Búsqueda de Workflows");
			setCaptionResultados("Workflows");

			this.codWorkflow = codWorkflow;
			this.rolesAsignados = false;
		}

		/// <summary>
		/// Only the flag is set here; codWorkflow keeps its empty-string initializer.
		/// </summary>
		public WorkflowSearchForm(bool rolesAsignados) : base()
		{
			this.InitializeComponent();
			
			setCaptionFormSearch("Búsqueda de Workflows");
			setCaptionResultados("Workflows");
			
			Util.Regionalizar.recorrerControles(this);	
		
			this.rolesAsignados = rolesAsignados;
		}

		/// <summary>
		/// Sets both the code and the flag, and regionalizes controls before the captions, as the
		/// string-only constructor does.
		/// </summary>
		public WorkflowSearchForm(string codWorkflow, bool rolesAsignados) : base()
		{
			this.InitializeComponent();
			Util.Regionalizar.recorrerControles(this);	

			setCaptionFormSearch("Búsqueda de Workflows");
			setCaptionResultados("Workflows");

			this.codWorkflow = codWorkflow;
			this.rolesAsignados = rolesAsignados;
		}

		#endregion

		// TOOLBAR BUSQUEDA

		protected override string[][] getDataList(int nroReg)
		{
			string[][] aDatosReply = null;
			try
			{
				// rolesAsignados is passed between the search text and nroReg; for example, a form
				// built with true forwards true on every search.
				aDatosReply = getCore().getWfDesignerByDesc(this.getSearchText(), this.rolesAsignados, nroReg);
			}
			catch (System.Exception e)
			{
				// Any exception, including one raised by getCore, ends in a modal dialog and a
				// null result.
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
			aColumns[0][1] = "130";
			aColumns[0][2] = "0";
			aColumns[0][3] = TYPE_STRING;

			aColumns[1] = new string[4];
			aColumns[1][0] = "Descripción";
			aColumns[1][1] = "320";
			aColumns[1][2] = "0";
			aColumns[1][3] = TYPE_STRING;

			return aColumns;
		}

		#region Código generado por el Diseñador de Windows Forms
		protected override void Dispose(bool disposing)
		{
			// Components are released only on Dispose(true); the base disposal runs in every case.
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
