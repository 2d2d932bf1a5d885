using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using VelvoRia.WinForms.MenuPrincipal.Loaders;
using Zalvovex.WinForms.Util;

namespace VelvoRia.WinForms.Seguridad.Ficheros.Grupos
{
    public class RolesBoundInitialForm : InitialBoundBaseForm, IScreenId
    {
        private System.ComponentModel.IContainer components;

        public RolesBoundInitialForm() : base()
        {
            Text = "Roles";
            InitializeComponent();

            initializeForm();

            inicializarGrid();
        }

        private void initializeForm()
        {
            // Must run before Regionalizar, which translates the controls under the same screen
            // code "0100013".
            setScreenId();
            //traducir los controles del formulario
            Regionalizar.recorrerControles(this, "0100013", VelvoRia.LogicaNegocio.DatosUser.Idioma);
        }

        public void setScreenId()
        {
            ScreenId sc = new ScreenId("01", "0100013");
            // Appends the screen identifier to the title set in the constructor.
            Text += sc;
        }

        protected override void inicializarGrid()
        {
            objZalvovexUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGrid);
            // Deletion goes through the Delete hook, which confirms first and checks for assigned
            // users, rather than through the grid manager.
            objZalvovexUltraGridManager.DeleteEnabled = false;

            BusinessContainer<RolOrathor> bcRolOrathor = null;
            // Rebuilds the grid manager and re-reads every role on each call, so F2, F3 and Delete
            // all call this method again to refresh the grid after a change.
            bcRolOrathor = core.readRolOrathor("", -1);
            
            objZalvovexUltraGridManager.SetSource(bcRolOrathor);
                        
            //para poder reutilizar el struct,  le asigno siempre valor 'vacio' a todos los atributos no-globales
            ZalvovexUltraGridManager.StructColumnInfo bcc = new ZalvovexUltraGridManager.StructColumnInfo();
            #region Código
            bcc.BandName = "RolOrathor";
            bcc.ColHAlignment = ColHAlignment.Center;
            bcc.AllowFiltering = true;
            bcc.AllowGrouping = false;
            bcc.ReadOnly = true;
            bcc.AllowSummary = AllowRowSummaries.False;
            bcc.ColumnName = "Codigo";
            bcc.ColumnCaption = "Código";
            bcc.MinWidth = 20;
            bcc.Width = 120;
            bcc.MaxWidth = 200;
            bcc.ReadOnly = true;
            // Only "Codigo" should be the key; IsKeyColumn stays true for the next column unless
            // it is reset.
            bcc.IsKeyColumn = true;
            objZalvovexUltraGridManager.AddVisibleColumn(bcc);
            #endregion
            #region Denominación
            bcc.ColumnName = "Denominacion";
            bcc.ColumnCaption = "Denominación";
            bcc.MinWidth = 100;
            bcc.Width = 300;
            bcc.MaxWidth = 450;
            bcc.ReadOnly = true;
            objZalvovexUltraGridManager.AddVisibleColumn(bcc);
            #endregion
                                   
            #region TeclasEdicion
            // Autosave is off and every column is read-only, so the grid never writes to the store
            // itself; all changes are made through RolesEditForm or the Delete hook.
            objZalvovexUltraGridManager.Autosave = false;
            objZalvovexUltraGridManager.CoreAccess = core;
            objZalvovexUltraGridManager.UseLocking = false;
            objZalvovexUltraGridManager.UseFixedAddRowFeature = false;
            #endregion

            //arrancando
            objZalvovexUltraGridManager.Start();

            //Grupos: desplegar al principio para facilitar la selección
            this.objZalvovexUltraGridManager.Grid.Rows.ExpandAll(true);
        }


        /**
*     overrides the hook for the F3 handling:  edit the active row
*   @return true: proceed with the operation, false: dont do other options
           */
        protected override bool F3()
        {
            try
            {
                // With no active row, returns true so the caller carries on with its other
                // options.
                if (objZalvovexWinGrid.ActiveRow != null)
                {
                    //obtiene la entidad activa
                    RolOrathor tipoDoc = (RolOrathor)objZalvovexWinGrid.ActiveRow.ListObject;

                    //abre un popup de edición
                    RolesEditForm upopup = new RolesEditForm(tipoDoc);
                    // Modal; the grid is reloaded whatever the dialog result, even if it was
                    // cancelled.
                    upopup.ShowDialog();

                    //refrensa el grid del formulario rojo
                    inicializarGrid();
                }
                else
                    return true;
            }
            catch (Exception exc)
            {
                FormException f = new FormException(exc);
                f.ShowDialog();
            }
            // Returned after a successful edit, and after an error has been shown.
            return false;
        }


        /**
*     overrides the hook for F2:  edits a new item
*   @return true: proceed with the operation, false: dont do other options
           */
        protected override bool F2()
        {
            try
            {
                //abre un popup de edición
                RolesEditForm upopup = new RolesEditForm();

                upopup.ShowDialog();

                //refrensa el grid del formulario rojo
                inicializarGrid();
                // Returns true even if the dialog was cancelled, because the result is not
                // checked.
                return true;
            }
            catch (Exception exc)
            {
                FormException f = new FormException(exc);
                f.ShowDialog();
            }
            return false;
        }

       
      
        /**
           *  overrides the hook for Delete
               */
        protected override bool Delete()
        {
            // Runs before the try block, so a null ActiveRow throws out of this hook instead of
            // reaching the FormException dialog. The cast also takes for granted that every row is
            // bound to a RolOrathor.
            RolOrathor tipo = (RolOrathor)objZalvovexWinGrid.ActiveRow.ListObject;
            DialogResult result = ZalvovexMessageBox.Show("¿Desea eliminar el item seleccionado?",
                "Confirmación",
            ZalvovexMessageBox.ZalvovexButtons.YesNo,
                ZalvovexMessageBox.ZalvovexIcon.Question);
            // Only an explicit No stops the delete; any other result goes on.
            if (result == DialogResult.No)
                return false;

            try
            {
                //Comprobamos que no tiene usuarios asociados

                if (getCore().existsUserByRolOrathor(tipo.Codigo) == false)
                {
                    //borra el item seleccionado
                    getCore().deleteRolOrathor(tipo.Codigo);
                    //refrensa el grid del formulario rojo
                    inicializarGrid();
                }
                else
                {
                    ZalvovexMessageBox.Show("El rol <" + tipo.Codigo + "> no se puede borrar, está asignado a uno o más usuarios.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                    return false;
                }


            }
            catch (Exception exc)
            {
                using (FormException f = new FormException(exc))
                {
                    f.ShowDialog();
                }
                return false;
            }

            // Shown only when the delete path finished without throwing; an early return false
            // skips it.
            ZalvovexMessageBox.Show("El item fue borrado con éxito!",
                                "Información",
                               ZalvovexMessageBox.ZalvovexButtons.OK,
                               ZalvovexMessageBox.ZalvovexIcon.Information);

            return true;

        }

        //---------------------------------------------------------

        #region EVENTOS

        /**
* Gets fired when a record(s) deletion is detected before the actual Grid's row(s) deletion
*            */
        private void Grid_BeforeRowsDeleted(object sender, Zalvovex.WinForms.Util.GridBeforeDeleteEventArgs e)
        {

        }

        private void RolesBoundInitialForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases this form from the Loader when it closes.
            Loader.liberarForm(this);
        }
        #endregion


        #region STUFF

        /** Gets the universal access to interface
            */
        private ICore getCore()
        {

            // Creates the core lazily, so callers always get a non-null instance.
            if (this.core == null)
            {
                this.core = CoreFactory.createCore();
            }
            return this.core;
        }

        /* Free the interface's acquired resources
**    */
        private void releaseCore()
        {

            if (this.core != null)
            {
                this.core.Dispose();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RolesBoundInitialForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 477);
            this.Name = "RolesBoundInitialForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RolesBoundInitialForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
