using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;

namespace WelriTor
{
	/// <summary>
	/// Descripción breve de UltraDateTimeEditorZalvovex.
	/// </summary>	
	public class ZalvovexDateTimeEditor : UltraDateTimeEditor, ISHMControlPersonalizable
	{ 	
		bool bClave;
		System.Drawing.Color objColorFondo;
		bool bModificableDiseño = true;
		bool bModificableHabilitado = true;
		bool bModificableVisible = true;
		bool bVisibleDiseño = true;
		
		/// <summary>
		/// Date editor that implements the personalisation interface; Clave starts as false.
		/// </summary>
		public ZalvovexDateTimeEditor()//Constructor 
		{
			bClave = false;							
			bModificableDiseño = true;
			bModificableHabilitado = true;
			bModificableVisible = true;
		}
		/// <summary>
		/// Maps directly to the editor's ReadOnly, so it always matches the control's real state.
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
				// This assignment is overwritten straight after, so the value passed in is always
				// kept; while Clave is set the getter still hides it by returning false.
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
				
				// While Clave is set the stored flag becomes false and the value passed in is
				// lost, so it stays false after Clave is cleared.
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
		/// The getter returns the last value set here, which can differ from Visible if Visible is
		/// changed directly.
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
