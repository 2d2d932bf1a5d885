using System;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using WelriTor;
using System.Windows.Forms;
using GarlaVan;
using Zalvovex.BasesDatos;

namespace Zalvovex.Interfaces
{
	/// <summary>
	/// Summary description for ZalvovexGridSoloClass.
	/// </summary>
	public class ZalvovexGridSoloClass : ZalvovexGridBaseClass
	{
		//	Atributos


		private String sSelect;
		/// <summary>
		/// Created only by CargarDataSet, so Confirmar needs a prior refresh with a non-empty
		/// select or it has no adapter.
		/// </summary>
		private Adaptador objAdaptador;



		#region Constructor y Constructor de copia

		/// <summary>
		///  Constructor
		/// </summary>
		public ZalvovexGridSoloClass( ref ZalvovexWinGrid objParZalvovexWinGrid, BBDD objBBDDConexion ) : base( ref objParZalvovexWinGrid, objBBDDConexion)
		{
		}

		/// <summary>
		///  Constructor
		/// </summary>
		public ZalvovexGridSoloClass( ref ZalvovexWinGrid objParZalvovexWinGrid, String sSelectIN, ref DataSet objParDataSet, bool bParAutoFitColumns, BBDD objBBDDConexion, params string [] asParNombresTablas) : base( ref objParZalvovexWinGrid, ref objParDataSet, bParAutoFitColumns, objBBDDConexion, asParNombresTablas)
		{
			this.sSelect = sSelectIN;
		}


		public String SelectTxt
		{
			get
			{
				return this.sSelect;
			}
			set
			{
				this.sSelect = value;
			}
		}

		#endregion



		#region Métodos de acceso públicos


		public void RefrescarGrid()
		{
			// With no select text the data set is not reloaded, and the grid is only redrawn from
			// what it already holds.
			if ( this.sSelect != null && this.sSelect.Trim() != String.Empty )
			{
				CargarDataSet();
			}
			base.RefrescarGrid();
		}

		public void Confirmar ()
		{
			// Si tenemos alguna fila en blanco, es necesario eliminarla, porque puede dar lugar a problemas
			// de Not Null.
			EliminarUltimaFilaEnBlanco();

			// The table to save is chosen by the nesting level of the first grid column, so at
			// least one column must be defined.
			string strTabla = asNombresTablas[ ((StructColumnaGrid)objArrayListColumnasGrid[0]).getNivelAnidamiento() ];

			// Cuando la tabla NO comienza por net, se cambian los nulos "normales" por los utilizados por genexus.
			if( ! strTabla.ToUpper( ).StartsWith( "NET" ) )
			{
				// Tables whose name starts with NET, in any case, keep ordinary nulls.
				CambiarNulosNormalesPorNulosGenexus();
			}

			// Key numbers and zeroed times are set before the grid is copied into the data set, so
			// the saved rows carry them.
			ponerAutoNumericos();
			EstablecerHoraEnCero();

			// The command builder must run after the rows are in the data set and before Update.
			GuardarGridEnDataSet();

			// Esto es necesario para que se calcule correctamente el comando para hacer los UPDATE, DELETE e INSERT.
			objAdaptador.CommandBuilder();
			try
			{
				objAdaptador.Update( objDataSet.Tables[strTabla] );

				// Refrescamos el Grid.
				RefrescarGrid();
			}
			catch( DBConcurrencyException )
			{
				// On a concurrency clash the local edits are dropped and the rows are reloaded
				// from the database.
				MessageBox.Show("Alguien ha modificado el registro mientras usted trabajaba con él.\nSe cargarán los datos actualizados.", "Información:", MessageBoxButtons.OK, MessageBoxIcon.Information );
				// Refrescamos el Grid.
				RefrescarGrid();
			}
			catch(BrariTorException eGeneral)
			{
				throw eGeneral;
			}
			catch(Exception e)
			{
				throw e;
			}
		}


		#endregion



		#region Métodos privados

		private void CargarDataSet()
		{
			objDataSet.Clear();
			this.objAdaptador = new Adaptador( this.sSelect, this.ConexionBBDD );
			objAdaptador.CargarDataSet( objDataSet, this.asNombresTablas[0] );
		}

		#endregion
	}
}
