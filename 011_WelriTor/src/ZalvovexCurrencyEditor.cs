/*
 * A currency editor that also implements ISHMControlPersonalizable by keeping its own flags for
 * whether design-time, enabled and visible settings may be changed, plus a stored background
 * colour and visibility value. The constructor subscribes to Enter and KeyUp: entering the control
 * selects all its text, and releasing the keypad decimal key moves the caret. Clave works as a
 * lock over the three Modificable properties: while it is true, their getters report false and
 * their setters store false instead of the given value. SoloLectura has no field of its own and
 * passes straight through to the base ReadOnly.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;

namespace WelriTor
{
	/// <summary>
	/// Descripción breve de UltraEditorZalvovex.
	/// </summary>	
	public class ZalvovexCurrencyEditor : UltraCurrencyEditor, ISHMControlPersonalizable
	{ 	
		/// <summary>
		/// When true, all three Modificable getters return false and their setters store false,
		/// whatever value is passed.
		/// </summary>
		bool bClave;
		System.Drawing.Color objColorFondo;
		bool bModificableDiseño = true;
		bool bModificableHabilitado = true;
		bool bModificableVisible = true;
		/// <summary>
		/// Value last assigned through ZalvovexVisible; it is kept apart from Visible, so it does
		/// not change if Visible is set directly.
		/// </summary>
		bool bVisibleDiseño = true;

		public ZalvovexCurrencyEditor()//Constructor 
		{
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZalvovexCurrencyEditor_KeyUp);//Bugzilla #8832
			this.Enter += new System.EventHandler(this.ZalvovexCurrencyEditor_Enter);			
			bClave = false;			
			bModificableDiseño = true;
			bModificableHabilitado = true;
			bModificableVisible = true;
		}
		
		private void ZalvovexCurrencyEditor_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)//Bugzilla #8832
		{
			// Keys.Decimal is the numeric keypad decimal key; on its release the caret is placed
			// at position 10 of the text.
			if(e.KeyCode.Equals(Keys.Decimal))
			{
				this.SelectionStart = 10;
			}
		}
		
		private void ZalvovexCurrencyEditor_Enter(object sender, System.EventArgs e)
		{
			// With the whole amount selected on entry, the first key typed replaces it.
			this.SelectAll();
		}

		public bool SoloLectura
		{
			get
			{
				// Read-only state lives in the base editor, so setting ReadOnly directly changes
				// what this returns.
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
