/*
 * A numeric editor that implements ISHMControlPersonalizable, holding flags that say whether its
 * design-time, enabled and visible settings may be changed, along with a stored background colour
 * and visibility value. On construction it hooks Enter, which selects all text, and KeyUp, which
 * moves the caret when the keypad decimal key is released. The Clave flag overrides the
 * Modificable properties: while it is true their getters all return false, and the Habilitado and
 * Visible setters store false and ignore the value passed. SoloLectura reads and writes the base
 * ReadOnly.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;

namespace WelriTor
{
	/// <summary>
	/// Descripción breve de UltraNumericEditorZalvovex.
	/// </summary>	
	public class ZalvovexNumericEditor : UltraNumericEditor, ISHMControlPersonalizable
	{ 	
		/// <summary>
		/// Starts false; while true, ModificableDiseño, ModificableHabilitado and
		/// ModificableVisible all read as false.
		/// </summary>
		bool bClave;
		System.Drawing.Color objColorFondo;
		bool bModificableDiseño = true;
		bool bModificableHabilitado = true;
		bool bModificableVisible = true;
		/// <summary>
		/// Holds the value last given to ZalvovexVisible, independent of later direct changes to
		/// Visible.
		/// </summary>
		bool bVisibleDiseño = true;

		public ZalvovexNumericEditor()//Constructor 
		{ 		
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZalvovexNumericEditor_KeyUp);//Bugzilla #8832
			this.Enter += new System.EventHandler(this.ZalvovexNumericEditor_Enter);		
			bClave = false;			
			bModificableDiseño = true;
			bModificableHabilitado = true;
			bModificableVisible = true;
		}

		private void ZalvovexNumericEditor_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)//Bugzilla #8832
		{
			// Reacts only to the numeric keypad decimal key, putting the caret at position 10.
			if(e.KeyCode.Equals(Keys.Decimal))
			{
				this.SelectionStart = 10;
			}
		}

		private void ZalvovexNumericEditor_Enter(object sender, System.EventArgs e)
		{
			// Selecting everything on entry lets a new number overwrite the old one without
			// clearing it first.
			this.SelectAll();
		}

		public bool SoloLectura
		{
			get
			{
				// No backing field: the result is whatever ReadOnly holds on the base editor.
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
				
				// The early return keeps value from overwriting the forced false.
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
