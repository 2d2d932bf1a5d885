/*
 * Shows a read-only search grid of companies (code, tax id, name) loaded from the core service.
 * Each constructor sets the title, runs Regionalizar.recorrerControles on the form, fills
 * bcEmpresa with EmpresaOrathor records, then calls inicializarGrid, which binds bcEmpresa to the
 * grid manager and declares its columns. The bool constructor can turn on multi-selection, which
 * adds an editable selection column, and the string constructor narrows the list to the companies
 * linked to one user.
 */
using System;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using System.Windows.Forms;
using VelvoRia.Core.Comunes;
using VelvoRia.Core;

namespace Zalvovex.WinForms.Util
{
    public class EmpresasSearchBoundForm : SearchBoundBaseForm
    {
        /// <summary>Places of the columns shown (getSelectedRow): code, tax id, name.</summary>
        public enum enumDatosTerceros { codigo_tercero, cif_tercero, nombre_tercero }

        /// <summary>
        /// True only when the bool constructor was given true. inicializarGrid reads it to decide
        /// whether to add the editable Sel column, so it must be set before that call.
        /// </summary>
        private bool seleccion;
        private System.ComponentModel.IContainer components;
        BusinessContainer<Empresa> bcEmpresa = new BusinessContainer<Empresa>();

        public EmpresasSearchBoundForm()
        {
            this.Text = "Búsqueda de Empresas";
            //recorremos los controles
            Regionalizar.recorrerControles(this);

            // Reads with an empty first argument and -1, and adds every returned record without
            // filtering.
            foreach (EmpresaOrathor empresa in getCore().readEmpresaOrathor("",-1))
            {
                    bcEmpresa.Add(empresa);
            }

            inicializarGrid();
        }

        public EmpresasSearchBoundForm(bool seleccionMultiple)
        {
            this.Text = "Búsqueda de Empresas";
            seleccion = seleccionMultiple;
            // setSeleccionMultiple runs before the grid is bound and its columns are built.
            if (seleccion == true)
            {
                setSeleccionMultiple();
            }

            //recorremos los controles
            Regionalizar.recorrerControles(this);

            foreach (EmpresaOrathor empresa in getCore().readEmpresaOrathor("", -1))
            {
                bcEmpresa.Add(empresa);
            }

            inicializarGrid();
        }



        public EmpresasSearchBoundForm(string usuario)
        {
            this.Text = "Búsqueda de Empresas";

            //recorremos los controles
            Regionalizar.recorrerControles(this);

            //buscamos en las empresas del usuario que se nos pasa el codEmpresa
            List<string> codEmpresaList = new List<string>();
            // Gathers the CodEmpresa of each EmpresaBCtl linked to the user. A code repeated here
            // does not repeat rows, since the loop below walks the companies, not this list.
            BusinessContainer<EmpresaBCtl> bcOperaEmpresa = getCore().readEmpresaBCtlByUser(usuario);

            //añadimos sus codEmpresa a la lista
            foreach (EmpresaBCtl operaEmpresa in bcOperaEmpresa)
            {
                codEmpresaList.Add(operaEmpresa.CodEmpresa);
            }

            // With no linked codes the user is not restricted, and all companies are shown as in
            // the parameterless constructor. For example, links to A and C out of A, B and C show
            // A and C, while no links show all three.
            if (codEmpresaList.Count > 0)
            {
                foreach (EmpresaOrathor empresa in getCore().readEmpresaOrathor("", -1))
                {
                    if (codEmpresaList.Contains(empresa.CodEmpresa))
                    {
                        bcEmpresa.Add(empresa);
                    }
                }
            }
            else
            { 
                foreach (EmpresaOrathor empresa in getCore().readEmpresaOrathor("", -1))
                {
                        bcEmpresa.Add(empresa);
                }
            }

            

            inicializarGrid();
        }

        protected override void inicializarGrid()
        {
            // The source is set before the columns are declared and before Start, which runs last.
            objZalvovexUltraGridManager.SetSource(bcEmpresa);

            // One scInf is reused for every column, so a field set for one column carries over to
            // the next unless reassigned. That is why the data columns set ReadOnly back to true
            // after the Sel column made it false.
            ZalvovexUltraGridManager.StructColumnInfo scInf = new ZalvovexUltraGridManager.StructColumnInfo();
            scInf.BandName = "Empresa";
            scInf.ColHAlignment = ColHAlignment.Left;
            scInf.AllowFiltering = true;
            scInf.AllowGrouping = false;
            scInf.ReadOnly = true;

            if (seleccion == true)
            {
                scInf.ColumnName = "Sel";
                scInf.ColumnCaption = "Seleccionar";
                scInf.MinWidth = 30;
                scInf.Width = 70;
                scInf.MaxWidth = 100;
                scInf.ReadOnly = false;
                objZalvovexUltraGridManager.AddVisibleColumn(scInf);
            }

            scInf.ColumnName = "CodEmpresa";
            scInf.ColumnCaption = "Código";
            scInf.MinWidth = 90;
            scInf.Width = 100;
            scInf.MaxWidth = 250;
            scInf.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(scInf);

            scInf.ColumnName = "Cif";
            scInf.ColumnCaption = "C.I.F.";
            scInf.MinWidth = 90;
            scInf.Width = 100;
            scInf.MaxWidth = 200;
            scInf.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(scInf);

            scInf.ColumnName = "Denominacion";
            scInf.ColumnCaption = "Denominación";
            scInf.MinWidth = 90;
            scInf.Width = 270;
            scInf.MaxWidth = 350;
            scInf.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(scInf);

            objZalvovexUltraGridManager.CoreAccess = getCore();
            objZalvovexUltraGridManager.Start();
            // Runs after Start, once the grid holds the data, and opens every row.
            objZalvovexUltraGridManager.Grid.Rows.ExpandAll(true);
        }
        #region Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes components only on explicit disposal and only when it exists, then always
            // passes on to the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
