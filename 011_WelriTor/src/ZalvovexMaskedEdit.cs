using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Win.UltraWinMaskedEdit;

namespace WelriTor
{
	/// <summary>
	/// Descripción breve de UltraMaskedEditZalvovex.
	/// </summary>	
	public class ZalvovexMaskedEdit : UltraMaskedEdit, ISHMControlPersonalizable
	{ 	
		bool bClave;
		System.Drawing.Color objColorFondo;
		bool bModificableDiseño = true;
		bool bModificableHabilitado = true;
		bool bModificableVisible = true;
		bool bVisibleDiseño = true;

		/// <summary>
		/// Masked editor that implements the personalisation interface. Unlike the combo, date and
		/// numeric editors, this one also returns early in ModificableDiseño.
		/// </summary>
		public ZalvovexMaskedEdit()
		{ 		
			bClave = false;			
			bModificableDiseño = true;
			bModificableHabilitado = true;
		}
		/// <summary>
		/// Maps to ReadOnly, so it reflects the control's actual state.
		/// </summary>
		public bool SoloLectura
		{
			get
			{
				return this.ReadOnly;
			}
			set
			{
				this.ReadOnly = value;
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
		/// The getter returns the stored copy, which can differ from BackColor if that is set
		/// directly.
		/// </summary>
		public System.Drawing.Color ColorDeFondo
		{
			get
			{
				return this.objColorFondo;				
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
				// While Clave is set the flag is forced to false and the value passed in is
				// dropped, so it stays false after Clave is cleared.
				if(this.Clave)
				{
					this.bModificableDiseño = false;
					return;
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
				
				// The same rule: a key field cannot be made enabled-modifiable, and clearing Clave
				// later does not restore it.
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
		/// The setter also changes Visible, but the getter reads only the stored flag.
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
