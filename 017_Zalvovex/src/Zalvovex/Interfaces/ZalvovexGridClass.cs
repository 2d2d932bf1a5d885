using System;
using Infragistics.Win.UltraWinGrid;
using System.Collections;
using WelriTor;
using Zalvovex.BasesDatos;

namespace Zalvovex.Interfaces
{
	/// <summary>
	/// Summary description for ZalvovexGridClass.
	/// </summary>
	public class ZalvovexGridClass : ZalvovexGridBaseClass
	{
		//	Atributos

		private ArrayList objArrayListClavesEditor = new ArrayList();
		/// <summary>
		/// Read once by inicializarEventos; clearing it afterwards leaves an already attached
		/// handler in place.
		/// </summary>
		private bool		bEventoAfterRowInsert	= true;

		//	Métodos

		#region Constructor y Constructor de copia

		/// <summary>
		///  Constructor
		/// </summary>
		public ZalvovexGridClass( ref ZalvovexWinGrid objParZalvovexWinGrid, BBDD objBBDDConexion ) : base( ref objParZalvovexWinGrid, objBBDDConexion )
		{
		}

		/// <summary>
		///  Constructor
		/// </summary>
		public ZalvovexGridClass( ref ZalvovexWinGrid objParZalvovexWinGrid, ref System.Data.DataSet objParDataSet, bool bParAutoFitColumns, BBDD objBBDDConexion, params string [] asParNombresTablas ) : base( ref objParZalvovexWinGrid, ref objParDataSet, bParAutoFitColumns, objBBDDConexion, asParNombresTablas)
		{
		}

		#endregion



		#region Métodos de acceso públicos

		public void ActualizarClavesGrid( ArrayList objArrayListClavesIN )
		{
			// Keeps the caller's list itself, so later changes to it show up on the next inserted
			// row.
			this.objArrayListClavesEditor = objArrayListClavesIN;
		}

		#endregion



		#region Métodos privados

		/// <summary>
		/// Método al que se llama cuando se produce el evento AfterRowInsert. Este a su vez
		/// llama a AfterRowInsert
		/// </summary>
		private void objZalvovexWinGrid_AfterRowInsert( object sender, RowEventArgs e )
		{
			AfterRowInsert( e );
		}

		#endregion



		#region Métodos de acceso protegidos

		/// <summary>
		/// Este método se llama cada vez que se inserta un nueva fila. Establece los valores iniciales
		/// de los campos de la nueva fila.
		/// </summary>
		public void AfterRowInsert( RowEventArgs e )
		{
			// Each entry must be a StructTextEditor, or the loop throws an InvalidCastException;
			// an empty list leaves the new row untouched.
			foreach( StructTextEditor objStructTextEditor in objArrayListClavesEditor )
			{
				// Entries whose text holds a TO_DATE expression are written with Value() rather
				// than the raw text, since that text is not a cell value.
				if ( objStructTextEditor.Text().IndexOf("TO_DATE") == -1 )
				{
					e.Row.Cells[objStructTextEditor.CampoBD()].Value = objStructTextEditor.Text();
				}
				else
				{
					e.Row.Cells[objStructTextEditor.CampoBD()].Value = objStructTextEditor.Value();
				}
			}
		}

		/// <summary>
		/// Only has an effect when called before inicializarEventos.
		/// </summary>
		public void anularEventoAfterRowInsert()
		{
			this.bEventoAfterRowInsert = false;
		}

		public void inicializarEventos()
		{
			// Inicializamos los eventos que puedan ser necesarios. Ejemplo el AfterRowInsert
			if( bEventoAfterRowInsert )
			{
				// Each call adds another handler, so calling this twice fills the key fields twice
				// per inserted row.
				objZalvovexWinGrid.AfterRowInsert += new RowEventHandler( objZalvovexWinGrid_AfterRowInsert );
			}
		}
		#endregion
	}
}
