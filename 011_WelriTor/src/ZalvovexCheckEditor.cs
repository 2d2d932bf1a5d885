/*
 * Extends the check editor with the personalisation state read through ISHMControlPersonalizable.
 * SoloLectura is only stored and returned here; nothing in this class acts on it, so checking and
 * unchecking still work. ColorDeFondo and ZalvovexVisible keep their own copy of the value and
 * push it into BackColor or Visible.
 */
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;

namespace WelriTor
{
	/// <summary>
	/// Descripción breve de ZalvovexCheckEditor
	/// </summary>
	/// 
	public class ZalvovexCheckEditor : UltraCheckEditor, ISHMControlPersonalizable
	{
		private Color objColorFondo;
		private bool bSoloLectura;
		private bool bModificableDiseño = true;
		private bool bModificableHabilitado = true;
		private bool bModificableVisible = true;
		private bool bVisibleDiseño = true;
		public ZalvovexCheckEditor():base()
		{
			this.bModificableDiseño = true;	
			this.bModificableHabilitado = true;
			this.bModificableVisible = true;
			this.bSoloLectura=false;
		}		

		#region ISHMControlPersonalizable Members
		public bool SoloLectura
		{
			get
			{		
				return this.bSoloLectura;
			}
			set
			{	
				this.bSoloLectura = value;
			}
		}

		/// <summary>
		/// Assignments are ignored and the getter is fixed at false, so the Clave branches in the
		/// permission flags below never run.
		/// </summary>
		public bool Clave
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		/// <summary>
		/// The getter returns the stored copy, not BackColor, so a direct change to BackColor is
		/// not seen here; before any set it is the default Color, Color.Empty.
		/// </summary>
		public Color ColorDeFondo
		{
			get
			{
				return this.objColorFondo;
			}
			set
			{
				this.objColorFondo=value;
				this.BackColor=value;
			}
		}
		public bool ModificableDiseño
		{
			get
			{
				
				return this.bModificableDiseño;
			}
			set
			{
				this.bModificableDiseño=value;
			}
		}
		public bool ModificableHabilitado
		{
			get
			{
				if(Clave)
					return false;
				return this.bModificableHabilitado;
			}
			set
			{
				if (Clave)
				{
					this.bModificableHabilitado=false;
					return;
				}
				this.bModificableHabilitado=value;
			}
		}
		public bool ModificableVisible
		{
			get
			{
				if(Clave)
					return false;
				return this.bModificableVisible;
			}
			set
			{
				if (Clave)
				{
					this.bModificableVisible=false;
					return;
				}
				this.bModificableVisible=value;
			}
		}
		/// <summary>
		/// Returns the requested visibility rather than Visible, which reads false whenever a
		/// parent container is hidden.
		/// </summary>
		public bool ZalvovexVisible
		{
			get
			{
				return this.bVisibleDiseño;
			}
			set
			{
				this.bVisibleDiseño=value;
				this.Visible=value;
			}
		}
		#endregion
	} // Fin de la Clase
} // Fin del Namespace
