using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace WelriTor
{
	/// <summary>
	/// Descripción breve de UltraComboEditorZalvovex.
	/// </summary>	
	public class ZalvovexComboEditor : UltraComboEditor, ISHMControlPersonalizable
	{ 	
		System.Drawing.Color objColorFondo;
		bool bClave;			
		bool bSoloLectura;
		bool bModificableDiseño = true;
		bool bModificableHabilitado = true;
		bool bModificableVisible = true;
		bool bVisibleDiseño = true;

		/// <summary>
		/// Combo box that implements the personalisation interface; it opens as a drop-down list,
		/// so the user picks from the items and does not type free text.
		/// </summary>
		public ZalvovexComboEditor()
		{
			
			this.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;			
			bModificableDiseño = true;
			bModificableHabilitado = true;
			bSoloLectura = false;
		}

		public bool SoloLectura
		{
			get
			{
				return bSoloLectura;
			}
			set
			{
				bSoloLectura = value;
			}
		}

		public bool Clave
		{
			get
			{
				return bClave;
			}
			set
			{
				bClave = value;
			}
		}

		/// <summary>
		/// The colour is kept separately from BackColor, so the getter returns the last value set
		/// here even if BackColor is changed elsewhere.
		/// </summary>
		public System.Drawing.Color ColorDeFondo
		{
			get
			{
				return objColorFondo;
			}
			set
			{
				this.objColorFondo = value;
				this.BackColor = value;
			}
		}
		

		public bool ModificableDiseño//Indica si los valores de la propiedad Visible y de la propiedad Enabled del control se han modificado en tiempo de diseño
		{
			get
			{
				// A key field never reports itself as modifiable, whatever was stored.
				if(this.Clave)
				{
					return false;
				}
				else
				{
					return this.bModificableDiseño;
				}
			}
			set
			{	
				// This branch is overwritten by the next line, so the stored value always ends up
				// as the one passed in; the getter still returns false while Clave is set.
				if(this.Clave)
				{
					this.bModificableDiseño = false;
				}	
				this.bModificableDiseño = value;
			}
		}

		public bool ModificableHabilitado
		{
			get
			{
				if(this.Clave)
				{
					return false;
				}
				else
				{
					return this.bModificableHabilitado;	
				}				
			}
			set
			{
				
				// While Clave is set the flag is forced to false and the given value is discarded,
				// so clearing Clave later leaves it false.
				if(this.Clave)
				{
					this.bModificableHabilitado = false;
					return;
				}
				this.bModificableHabilitado = value;
			}
		}	
		
		public bool ModificableVisible//Indica si los valores de la propiedad Visible y de la propiedad Enabled del control se han modificado en tiempo de diseño
		{
			get
			{
				if(this.Clave)
				{
					return false;
				}
				else
				{
					return this.bModificableVisible;
				}
			}
			set
			{
				if(this.Clave)
				{					
					this.bModificableVisible = false;
					return;
				}
				
				this.bModificableVisible = value;				
			}
		}

		/// <summary>
		/// Setting this also changes Visible; the getter returns the stored value, not the current
		/// Visible.
		/// </summary>
		public bool ZalvovexVisible
		{
			get
			{
				return this.bVisibleDiseño;					
			}
			set
			{
				this.bVisibleDiseño = value;	
				this.Visible = value;
			}
		}

		
	}
}
