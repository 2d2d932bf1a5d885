/*
 * A tree control that implements ISHMControlPersonalizable and makes a left click expand or
 * collapse a node that has children. MouseDown and MouseUp each record the node under the pointer,
 * and MouseDown also records whether the right button was used; the Click handler then toggles the
 * recorded node unless that press was a right-click or the node has no children.
 * SetNodoSeleccionado can replace the recorded node by key, and GetNodoSeleccionado returns it.
 * SetEventoClick detaches or reattaches the Click handler through a stored delegate, so toggling
 * on click can be switched off and back on at run time.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinTree;

namespace WelriTor
{
	/// <summary>
	/// Descripción breve de UltraTreeZalvovex.
	/// </summary>	
	public class ZalvovexUltraTree : UltraTree, ISHMControlPersonalizable
	{ 			
		/// <summary>
		/// Node found by the last MouseDown or MouseUp, or by SetNodoSeleccionado; may be null, in
		/// which case Click does nothing.
		/// </summary>
		private UltraTreeNode objUltraTreeNodeSelec;		
		System.Drawing.Color objColorFondo;
		/// <summary>
		/// Rewritten on every MouseDown: true for the right button, false for any other button.
		/// </summary>
		bool bBotonDerechoPulsado;
        /// <summary>
        /// Holds the exact delegate attached to Click so the same instance can be removed later;
        /// null means no handler is attached.
        /// </summary>
        System.EventHandler objEventHandlerClick;		
		bool bSoloLectura;
		bool bModificableDiseño = true;
		bool bModificableHabilitado = true;
		bool bModificableVisible = true;
		bool bVisibleDiseño = true;

		public ZalvovexUltraTree()
		{ 	
			bBotonDerechoPulsado=false;
            // The handler is attached here, so SetEventoClick(true) has nothing to do until
            // SetEventoClick(false) has been called.
            objEventHandlerClick = new EventHandler(ZalvovexUltraTree_Click);
            this.Click += objEventHandlerClick;
			this.MouseUp+= new MouseEventHandler(ZalvovexUltraTree_MouseUp);//Registro el evento MouseUp
			this.MouseDown += new MouseEventHandler(ZalvovexUltraTree_MouseDown);//Registro el evento MouseDown
			this.objUltraTreeNodeSelec=null;
			bModificableDiseño = true;
			bModificableHabilitado = true;
			bModificableVisible = true;
			bSoloLectura = false;
		}

		public UltraTreeNode GetNodoSeleccionado()
		{
			return this.objUltraTreeNodeSelec;
		}

		public void SetNodoSeleccionado(string sClave)
		{
			// Changes only the recorded node, not the tree's own selection, and the next MouseDown
			// or MouseUp replaces it again.
			this.objUltraTreeNodeSelec=this.GetNodeByKey(sClave);
		}

		public bool BotonDerechoPulsado			
		{
			get
			{
				return this.bBotonDerechoPulsado;
			}
		}
		
		private void ZalvovexUltraTree_Click(object sender, System.EventArgs e)
		{
			if(this.objUltraTreeNodeSelec!=null)
			{
				// Right-button presses and leaf nodes are skipped, so only a non-right click on a
				// node with children changes its expansion.
				if(!this.BotonDerechoPulsado && this.objUltraTreeNodeSelec.HasNodes)
				{
					if(this.objUltraTreeNodeSelec.Expanded)
					{
						this.objUltraTreeNodeSelec.Expanded = false;//Contraemos el nodo
					}
					else
					{
						this.objUltraTreeNodeSelec.Expanded = true;//Expandimos el nodo
					}
				}
			}
		}

		private void ZalvovexUltraTree_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		    // The node is recorded before the button check, so a right-click still updates the
		    // node that GetNodoSeleccionado returns.
		    this.objUltraTreeNodeSelec=this.GetNodeFromPoint(e.X, e.Y);
            if(e.Button==MouseButtons.Right)
			{
				this.bBotonDerechoPulsado=true;
			}
			else
			{
				bBotonDerechoPulsado=false;
			}    
		}

		private void ZalvovexUltraTree_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		    this.objUltraTreeNodeSelec=this.GetNodeFromPoint(e.X, e.Y);
        }

        /// <summary>
        /// Returns true only when it changed the state: after construction, true returns false;
        /// false detaches and returns true; a second false returns false; then true attaches a new
        /// delegate and returns true.
        /// </summary>
        public bool SetEventoClick(bool bActivarEvento)
        {
            if (bActivarEvento == true)//Hay que activar el evento
            {
                if (this.objEventHandlerClick == null)//El evento no ha sido activado
                {
                    objEventHandlerClick = new EventHandler(ZalvovexUltraTree_Click);
                    this.Click += objEventHandlerClick;
                    return true;
                }
                return false;
            }
            else//Hay que desactivar el evento
            {
                if (objEventHandlerClick != null)//El evento esta activado
                {
                    this.Click -= objEventHandlerClick;
                    objEventHandlerClick = null;
                    return true;
                }
                return false;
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
