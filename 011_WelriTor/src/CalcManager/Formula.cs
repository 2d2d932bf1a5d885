using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinCalcManager;
using Infragistics.Win;
using Infragistics.Win.CalcEngine;

namespace WelriTor.CalcManager
{
    /// <summary>
    /// Clase <c>Formula</c> que representa una fórmula definida por el usuario
    /// </summary>
    public class Formula
    {
        #region Atributos
        /// <summary>
        /// Text as typed, with column and constant references in the bracketed form produced by
        /// ZalvovexCalcManager.Format.
        /// </summary>
        private string sFormulaDeUsuario;
        private string sRepresentacionInterna;
        /// <summary>
        /// Formulas whose internal representation inlines this one; each is refreshed when the user
        /// text changes.
        /// </summary>
        private List<Formula> objListFormulaDePendientes;
        private string sKey;
        private ZalvovexCalcManager objZalvovexCalcManager;
        #endregion

        #region Constructores
        /// <summary>
        /// Constructor por defecto de la clase Formula
        /// </summary>
        public Formula()
        {
            //Establecemos la RepresentacionInterna a vacio
            this.sRepresentacionInterna = String.Empty;
            // Created here so FormulaDeUsuario and AgregarFormulaDependiente can use the list
            // before any dependant exists.
            objListFormulaDePendientes = new List<Formula>();
        }
        #endregion

        #region Métodos
        #region Accesores
        /// <summary>
        /// Obtener o establecer el ZalvovexCalcManager
        /// </summary>
        public ZalvovexCalcManager ZalvovexCalcManagerGestor
        {
            get { return this.objZalvovexCalcManager; }
            set 
            { 
                this.objZalvovexCalcManager = value; 
                // Links both ways: the manager's current Formula becomes this one, so setting the
                // gestor also replaces whatever formula the manager was holding.
                this.objZalvovexCalcManager.Formula = this;
            }
        }

        /// <summary>
        /// Obtener o establecer la fórmula ingresada por el usuario
        /// </summary>
        public String FormulaDeUsuario
        {
            get { return this.sFormulaDeUsuario; }
            set
            {
                String sFormulaDeUsuarioOld = this.sFormulaDeUsuario;
                this.sFormulaDeUsuario = value;
                // && binds tighter than ||, so dependants refresh on the first assignment (old
                // value null) or when the text changes and the list is not empty. Reassigning the
                // same text never refreshes.
                if (sFormulaDeUsuarioOld == null || sFormulaDeUsuario != sFormulaDeUsuarioOld && this.objListFormulaDePendientes.Count > 0)
                {
                    foreach (Formula objChildFormula in objListFormulaDePendientes)
                    {
                        objChildFormula.Refrescar();
                    }
                }
            }
        }

        /// <summary>
        /// Obtener y establecer la clave de la fórmula
        /// </summary>
        internal String Clave
        {
            get { return this.sKey; }
            set { this.sKey = value; }
        }
        #endregion

        #region Otros métodos
        
        /// <summary>
        /// Método que agrega una fórmula que depende de la fórmula
        /// </summary>
        /// <param name="objParamFormula">Fórmula a agregar</param>
        internal void AgregarFormulaDependiente(Formula objParamFormula)
        {
            // Keeps each dependant once, so one change refreshes it only once.
            if (!this.objListFormulaDePendientes.Contains(objParamFormula))
            {
                this.objListFormulaDePendientes.Add(objParamFormula);
            }
        }

        /// <summary>
        /// Método que Quita las fórmulas que están referenciando a la fórmula
        /// </summary>
        /// <param name="objParamFormula">Fórmula a quitar</param>
        internal void QuitarFormulaDependiente(Formula objParamFormula)
        {
            // Removing an absent formula is a no-op.
            if (this.objListFormulaDePendientes.Contains(objParamFormula))
            {
                this.objListFormulaDePendientes.Remove(objParamFormula);
            }
        }

        /// <summary>
        /// Método que entrega la fórmula en su representación interna, que contiene las claves
        ///  de las columnas
        /// </summary>
        /// <returns>Fórmula en representación interna</returns>
        public String RepresentacionInterna()
        {
            // Needs ZalvovexCalcManagerGestor and its Celda set; there is no null check on either.
            String sFormulaUsuario = this.FormulaDeUsuario;
            foreach (NamedReference objNamed in this.ZalvovexCalcManagerGestor.ReferenciasExternas)
            {
                // Each named constant's bracketed key is replaced by its formula text, one
                // reference after another, so an earlier replacement's output can be matched by a
                // later key.
                sRepresentacionInterna = sFormulaUsuario
                    .Replace(ZalvovexCalcManagerGestor.Format(objNamed.Key), objNamed.Formula);
                sFormulaUsuario = sRepresentacionInterna;
            }
            
            // Not reset per column: a tagged column whose key is absent from the text, or which is
            // skipped, reuses the value left by the previous column.
            String sContenidoCelda = String.Empty;
            foreach (UltraGridColumn objColumn in this.ZalvovexCalcManagerGestor.ZalvovexWinGridConFormulas.DisplayLayout.Bands[0].Columns)
            {
                if (this.ZalvovexCalcManagerGestor.Celda.Row.Cells[objColumn].Tag != null)
                {
                    if (this.ZalvovexCalcManagerGestor.Celda.Row.Cells[objColumn].Tag is Formula)
                    {
                        Formula objNewFormula = (Formula)this.ZalvovexCalcManagerGestor.Celda.Row.Cells[objColumn].Tag;
                        // Skipping equal formulas and ones that already depend on this one keeps
                        // the recursion below from cycling forever between two cells.
                        if (!this.EsIgual(objNewFormula) && !objNewFormula.EsDependienteDe(this))
                        {
                            // Plain substring test on the other formula's column key, so a key
                            // contained in a longer name also matches.
                            if (this.FormulaDeUsuario
                                .Contains(objNewFormula.Clave)) 
                            {
                                // Registers this formula so it is refreshed when the inlined one
                                // changes; done before the recursion so the other formula skips
                                // this one when it names it back.
                                objNewFormula.AgregarFormulaDependiente(this);
                                // Parentheses keep the inlined formula's precedence; for example a
                                // key standing for a+b inside x*… becomes x*(a+b).
                                sContenidoCelda = "(" + objNewFormula.RepresentacionInterna() + ")";
                            }
                        }
                    }
                }
                else
                {
                    // Untagged columns map to their own bracketed reference, so the Replace below
                    // leaves them unchanged for CompilarFormula to fill with row values.
                    sContenidoCelda = ZalvovexCalcManagerGestor.Format(objColumn.Key);
                }
                sRepresentacionInterna = sFormulaUsuario
                .Replace(ZalvovexCalcManagerGestor.Format(objColumn.Key), sContenidoCelda);
                sFormulaUsuario = sRepresentacionInterna;
            }
            // If neither loop runs, this is the value from the previous call or the empty string
            // set in the constructor.
            return sRepresentacionInterna;
        }

        /// <summary>
        /// Limpiar y calcular la RepresentacionInterna
        /// </summary>
        public void Refrescar()
        {
            // Cleared first so a failure inside RepresentacionInterna does not leave a stale value
            // behind.
            this.sRepresentacionInterna = String.Empty;
            this.sRepresentacionInterna = this.RepresentacionInterna();
        }

        /// <summary>
        /// Método que determina si una fórmula es igual a otra
        /// </summary>
        /// <param name="objParamFormula">Fórmula que se está comparando</param>
        /// <returns>true si la fórmula son iguales, false si no lo son</returns>
        private bool EsIgual(Formula objParamFormula)
        {
            // Both the column key and the user text must match; two formulas on one column with
            // different text are not equal.
            if (this.Clave == objParamFormula.Clave)
            {
                if (this.FormulaDeUsuario == objParamFormula.FormulaDeUsuario)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Método que determina si la fórmula depende de la fórmula recibida como parámetro
        /// </summary>
        /// <param name="objParamFormula">Fórmula que se está comparando</param>
        /// <returns>true si las fórmulas son dependientes, false si no lo son</returns>
        private bool EsDependienteDe(Formula objParamFormula)
        {
            // Only a direct link is checked, not dependants of dependants.
            if (objParamFormula.objListFormulaDePendientes.Contains(this))
            {
                return true;
            }
            return false;
        }
        #endregion
        #endregion
    }
}
