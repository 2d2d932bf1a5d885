using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.Misc.CommonControls;

namespace WelriTor
{
	/// <summary>
	/// Descripción breve de AnimationControlZalvovex.
	/// </summary>	
	public class ZalvovexAnimationControl : AnimationControl, ISHMControlPersonalizable
	{ 	
		System.Drawing.Color objColorFondo;		
		bool bSoloLectura;
		bool bModificableDiseño = true;
		bool bModificableHabilitado = true;
		bool bModificableVisible = true;
		bool bVisibleDiseño = true;

		/// <summary>
		/// Animation control that implements the personalisation interface. It has no key field, so
		/// Clave is always false.
		/// </summary>
		public ZalvovexAnimationControl()
		{ 		
			bModificableDiseño = true;
			bModificableHabilitado = true;
			bModificableVisible = true;
			bSoloLectura = false;
		}

		/// <summary>
		/// Stored only; nothing in this class acts on it.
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
		/// Writes are ignored, so the Clave guards below never apply.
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
		/// The getter returns the stored colour, not BackColor.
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
		/// The setter also changes Visible; the getter returns only the stored flag.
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
