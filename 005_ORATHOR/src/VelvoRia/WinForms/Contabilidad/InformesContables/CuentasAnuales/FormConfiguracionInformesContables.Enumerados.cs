/*
 * Declares two private enumerations nested in this partial form class: TipoCopia, with Nodo and
 * Rama, and TipoNodo, with Root, Nivel, Detalle and Total.
 */
#region Using's

using System;
using System.Resources;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinTree;
using System.Drawing.Drawing2D;
using TreeNode=Infragistics.Win.UltraWinTree.UltraTreeNode;

using DatoGrid = System.Int32;

#endregion

namespace VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales {
	public partial class FormConfiguracionInformesContables : FormKey, IScreenId {

        #region Private Enum

        private enum TipoCopia { 
            Nodo, 
            Rama
        }

        /// <summary>
        /// Being private and nested, these types can be used only inside
        /// FormConfiguracionInformesContables and its other partial files.
        /// </summary>
        private enum TipoNodo { 
            Root,
            Nivel, 
            Detalle,
            Total
        }

        #endregion Private Enum

    }
}
