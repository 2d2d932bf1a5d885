using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;

namespace WelriTor
{ 	
	public class ZalvovexColorPicker : UltraColorPicker, ISHMControlPersonalizable
	{
		System.Drawing.Color objColorFondo;		
		bool bSoloLectura;
		bool bModificableDiseño = true;
		bool bModificableHabilitado = true;
		bool bModificableVisible = true;
		bool bVisibleDiseño = true;

		/// <summary>
		/// Colour picker that implements the personalisation interface. It has no key field, so
		/// Clave is always false.
		/// </summary>
		public ZalvovexColorPicker()
		{ 		
			bModificableDiseño = true;
			bModificableHabilitado = true;
			bModificableVisible = true;
			bSoloLectura = false;
		}

		/// <summary>
		/// Stored only; this class does not stop the user picking a colour.
		/// </summary>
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
		/// Writes are ignored, so the Clave branches below are never taken.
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
		/// ColorDeFondo is the control's own background colour, not the picked value.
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
				return this.bModificableDiseño;
			}
			set
			{				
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
		/// The getter returns the stored request, not Visible.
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
