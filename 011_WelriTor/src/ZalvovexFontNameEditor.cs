using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;

namespace WelriTor
{	
	public class ZalvovexFontNameEditor : UltraFontNameEditor, ISHMControlPersonalizable
	{
		System.Drawing.Color objColorFondo;		
		bool bSoloLectura;
		bool bModificableDiseño = true;
		bool bModificableHabilitado = true;
		bool bModificableVisible = true;
		bool bVisibleDiseño = true;

		/// <summary>
		/// Font name picker that implements the personalisation interface. It has no key field, so
		/// Clave is always false.
		/// </summary>
		public ZalvovexFontNameEditor()
		{ 		
			bModificableDiseño = true;
			bModificableHabilitado = true;
			bModificableVisible = true;
			bSoloLectura = false;
		}

		/// <summary>
		/// Stored only; this class does not stop the user choosing a font.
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
		/// Writes are ignored, so the Clave guards below never block a change.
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
		/// The getter returns the stored copy, not BackColor.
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
