using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinTabControl;

namespace WelriTor
{
	/// <summary>
	/// List box that implements the personalisation interface. It has no key field, so Clave is
	/// always false and the Clave checks below never block a change.
	/// </summary>
	public class ZalvovexListBox : ListBox, ISHMControlPersonalizable
	{ 	
		System.Drawing.Color objColorFondo;
		bool bSoloLectura;
		bool bModificableDiseño = true;
		bool bModificableHabilitado = true;
		bool bModificableVisible = true;
		bool bVisibleDiseño = true;

		public ZalvovexListBox()
		{
			bModificableDiseño = true;
			bModificableHabilitado = true;
			bModificableVisible = true;
			bSoloLectura = false;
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
		/// Only stored; nothing in this class stops selection or editing with it.
		/// </summary>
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
		
		/// <summary>
		/// The getter returns the stored colour, not BackColor, so the two can differ.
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
				
				// Clave is constant false here, so the value passed in is always stored.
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
		/// Sets both the stored flag and Visible; reads return only the stored flag.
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
