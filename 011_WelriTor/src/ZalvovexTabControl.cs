using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinTabControl;

namespace WelriTor
{
	/// <summary>
	/// Descripción breve de UltraTabControlZalvovex.
	/// </summary>	
	public class ZalvovexTabControl : UltraTabControl, ISHMControlPersonalizable
	{ 	
		System.Drawing.Color objColorFondo;
		bool bSoloLectura;
		bool bModificableDiseño = true;
		bool bModificableHabilitado = true;
		bool bModificableVisible = true;
		bool bVisibleDiseño = true;

		/// <summary>
		/// Tab control that implements the personalisation interface. It has no key field, so Clave
		/// is always false.
		/// </summary>
		public ZalvovexTabControl()
		{
			bModificableDiseño = true;
			bModificableHabilitado = true;
			bModificableVisible = true;
			bSoloLectura = false;
		}

		/// <summary>
		/// The stored flag is only reported; nothing in this class makes the tabs read-only with
		/// it.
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
		/// Reads always return false and writes are ignored, so the Clave checks below never block
		/// a change here.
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
		/// The stored colour is what the getter returns, even if BackColor is later changed some
		/// other way.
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
		

		/// <summary>
		/// Unlike the editors, this does not consult Clave, which is always false here anyway.
		/// </summary>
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
		/// Writes go to both the stored flag and Visible; reads return only the stored flag.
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
