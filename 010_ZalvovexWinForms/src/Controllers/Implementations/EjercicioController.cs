/*
 * Specialises the fake combo for choosing an ejercicio of an empresa. The empresa code comes from
 * a linked EmpresaController set through setPredecessor, and lookups and searches go through
 * coreFactory and EjercicioSearchForm. An optional ejercicioActivo value filters which records
 * count as valid. The description shown is the record's start and end dates joined by " - ".
 * setPredecessor also decides whether the field must be reset, and leaves it editable only when
 * the empresa is valid and non-empty.
 */
using System;
using System.Windows.Forms;
using Zalvovex.WinForms.Controllers.Generic;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Core;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core.Contabilidad;
using VelvoRia.Utils;
using Zalvovex.WinForms.Util;
using Zalvovex.WinForms.Searchs.Implementations.Contabilidad;


namespace Zalvovex.WinForms.Controllers.Implementations
{
    public class EjercicioController : GenericFakeComboController
    {


		#region atributos

        /// <summary>
        /// Holds the empresa code captured at the last setPredecessor call.
        /// </summary>
        struct FixedPredecessor
        {
            public String empresa;
        }

        private FixedPredecessor fixedPredecessor;
        private EmpresaController predecessor;
        /// <summary>
        /// "Y" accepts only records whose getEjAct is not "N", and "N" accepts only those equal to
        /// "N". Any other value, including the default empty string, applies no filter.
        /// </summary>
        private String ejercicioActivo = "";
        
		#endregion



		#region Contructor
		
        public EjercicioController(ZalvovexFakeCombo fakeCombo, String errorMessage, ICore core) : base(fakeCombo, errorMessage, core) {        }

        public EjercicioController(ZalvovexFakeCombo fakeCombo, ICore core)
            : base(fakeCombo, core)
        {
        }
		#endregion


        #region implementacion a clases abstractas

        #region Acceso a la BBDD
        internal override String readDescription()
        {
            String desc = "";

            try
            {
                // The empresa is read live from the predecessor, so the lookup follows its current
                // selection.
                String empresa = predecessor.getCode();
                Ejercicio ejercicio = coreFactory.readEjercicio(empresa,fakeCombo.Code);
                if (ejercicioActivo.Equals("Y"))
                {
                    if ((object)ejercicio != null && ejercicio.getEjAct().Equals("N"))
                    {
                        ejercicio = null;
                    }
                }
                else if (ejercicioActivo.Equals("N"))
                {
                    if ((object)ejercicio != null && !(ejercicio.getEjAct().Equals("N")))
                    {
                        ejercicio = null;
                    }
                }


                if ((object)ejercicio != null) {
                    desc = DateUtil.getDateRepresentation(ejercicio.getEjFIni(),0) + " - " + DateUtil.getDateRepresentation(ejercicio.getEjFFin(), 0);
                }
                else
                {
                    // Null tells validate the code is invalid. This also happens when the record
                    // exists but the filter rejected it.
                    desc = null;
                }
            }
            catch (Exception ex)
            {
                // On an exception the window is shown and the method returns the initial empty
                // string rather than null, so validate takes the removeError path.
                FormException window = new FormException(ex);
                window.Show();
            }

            return desc;


        }
        #endregion

        #region Ventanas de busqueda y insercion
        protected override Boolean search(Boolean withDescription)
        {
            Boolean haveToFill = false;

            try
            {
                String empresa = predecessor.getCode();
                // The dialog receives the same empresa and ejercicioActivo value that
                // readDescription uses, with the parent form as owner.
                using (EjercicioSearchForm EjercicioSearchFrm = new EjercicioSearchForm(empresa,this.ejercicioActivo))
                {
                    EjercicioSearchFrm.ShowDialog(getParentForm());
                    if (EjercicioSearchFrm.DialogResult == DialogResult.OK)
                    {
                        String[] data = EjercicioSearchFrm.getSelectedRow();
                        if (data != null)
                        {
                            // Columns 1, 3 and 4 of the selected row supply the code and the two
                            // halves of the description.
                            fakeCombo.Code = data[1];
                            this.setDescription(data[3] + " - " + data[4]);
                            haveToFill = true;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                FormException window = new FormException(ex);
                window.Show();
            }

            // Returns true only when a row was chosen and confirmed. Cancel, an empty selection or
            // an exception all give false.
            return haveToFill;
        }

        #endregion

        protected override Boolean showAddForm()
        {
            // Adding records from this field is refused with an information message. Returning
            // false tells callers nothing was added.
            ZalvovexMessageBox.Show("Insertar no esta habilitado para ser usado desde aquí.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);

            return false;
        }
        protected override String getValue()
        {
            return getCode();
        }

        public override string getCode()
        {
            return fakeCombo.Code;
        }

        public override void setCode(string code)
        {
            fakeCombo.Code = code;
        }

        #endregion

        #region getters y setters

        public void setEjercicioActivo(String ejercicioActivo)
        {
            this.ejercicioActivo = ejercicioActivo;
        }


        /**
 * Opcional. 
 * En caso de que se establezca el predecesor, el campo actual solo permitira seleccionar 
 * aquellos items que cuyo predecesor en su registro sea igual al del combobox vinculado como predecesor
 * @param empresaController
 */
        public void setPredecessor(EmpresaController empresaController)
        {
        
            Boolean somethingChange = false;
            // The first link always counts as a change.
            if (!hasPredecessor)
            {
                somethingChange = true;
            }
            else if (predecessor == null)
            {
                // Otherwise a change means the new controller's code differs from the stored one.
                // For example, relinking to a controller that still shows the same empresa keeps
                // the current ejercicio.
                somethingChange = !fixedPredecessor.empresa.Equals(empresaController.getCode());
            }
            else
            {
                somethingChange = !predecessor.getCode().Equals(empresaController.getCode());
            }

            predecessor = empresaController;
            // Both the live reference and the captured code are overwritten on every call.
            fixedPredecessor.empresa = empresaController.getCode();

            hasPredecessor = true;
            empresaController.addChild(this);

            // On a change the field is reset: enable clears it and opens it only when the empresa
            // has no error and is set, otherwise disable clears and locks it.
            if (somethingChange)
            {
                if (empresaController.getError() == null && !empresaController.getCode().Equals(""))
                {
                    enable();
                }
                else
                {
                    disable();
                }
            }
        }


        internal String getEmpresa()
        {
            // Without a predecessor there is no empresa, so the empty string is returned.
            if (!hasPredecessor)
            {
                return String.Empty;
            }
            
            if (predecessor != null)
            {
                return predecessor.getCode();
            }

            return fixedPredecessor.empresa;

        }
        #endregion
    }
}
