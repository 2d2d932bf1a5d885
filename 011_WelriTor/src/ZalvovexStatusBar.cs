/*
 * Extends the status bar with the personalisation state read through ISHMControlPersonalizable.
 * SoloLectura is only stored and returned here. ColorDeFondo and ZalvovexVisible keep their own
 * copy and push it into BackColor or Visible, while the enabling and visibility permissions are
 * gated by Clave, which always reads false.
 */
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;

namespace WelriTor
{
	/// <summary>
	/// Descripción breve de ZalvovexStatusBar
	/// </summary>
	/// 
	public class ZalvovexStatusBar : UltraStatusBar, ISHMControlPersonalizable
	{
		private Color objColorFondo;
		private bool bSoloLectura;
		private bool bModificableDiseño = true;
		private bool bModificableHabilitado = true;
		private bool bModificableVisible = true;
		private bool bVisibleDiseño = true;
		public ZalvovexStatusBar():base()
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
		/// Reading this returns the last colour set here, not the current BackColor; before any set
		/// it is Color.Empty.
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
		/// <summary>
		/// Returns the requested visibility rather than Visible, which reads false whenever a
		/// parent is hidden.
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
		/// <summary>
		/// A true Clave would make this read false and force every assignment to false; with Clave
		/// fixed at false, the assigned value is kept.
		/// </summary>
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
		#endregion
	} // Fin de la Clase
} // Fin del Namespace
