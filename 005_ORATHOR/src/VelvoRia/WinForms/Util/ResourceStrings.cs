/*
 * Replaces the built-in text of the Infragistics UltraWinGrid with Spanish captions by setting
 * keyed strings on the grid library's resource customizer. The single method only makes
 * assignments, so calling it again just sets the same values. It covers the group-by prompt, the
 * summary dialog and captions, and the row filter drop-downs and dialogs.
 */
using System;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;

namespace VelvoRia.WinForms.Util
{
    public static class ResourceStrings
    {
        public static void SetWinGridStringResources()
        {
            // The customizer is reached through a static property of the grid's Resources class,
            // so the strings are set for the grid library as a whole and not for one grid
            // instance.
            Infragistics.Shared.ResourceCustomizer rc = 
                Infragistics.Win.UltraWinGrid.Resources.Customizer;

            // Each key is a string literal, so the compiler does not check a misspelled key
            // against the library's resource names.
            rc.SetCustomizedString("GroupByBoxDefaultPrompt",
                "Arrastre una columna aquí");

            // Shared so that the summary dialog choices and the summary type captions below show
            // identical words.
            String average = "Promedio";
            String count = "Cantidad";
            String maximum = "Máximo";
            String minimum = "Mínimo";
            String sum = "Suma";

            rc.SetCustomizedString("LDR_SelectSummaries", "Establecer Totales");
            rc.SetCustomizedString("SummaryDialogAverage", average);
            rc.SetCustomizedString("SummaryDialogCount", count);
            rc.SetCustomizedString("SummaryDialogMaximum", maximum);
            rc.SetCustomizedString("SummaryDialogMinimum", minimum);
            rc.SetCustomizedString("SummaryDialogSum", sum);
            rc.SetCustomizedString("SummaryDialog_Button_OK", "Aceptar");
            rc.SetCustomizedString("SummaryDialog_Button_Cancel", "Cancelar");
            rc.SetCustomizedString("SummaryFooterCaption_RootRows", "Totales Generales");
            rc.SetCustomizedString("SummaryTypeAverage", average);
            rc.SetCustomizedString("SummaryTypeCount", count);
            rc.SetCustomizedString("SummaryTypeMaximum", maximum);
            rc.SetCustomizedString("SummaryTypeMinimum", minimum);
            rc.SetCustomizedString("SummaryTypeSum", sum);


            // Captions for the special items and the operator header of the row filter dialog.
            rc.SetCustomizedString("RowFilterDialogBlanksItem", "En blanco");
            rc.SetCustomizedString("RowFilterDialogDBNullItem", "Nulos");
            rc.SetCustomizedString("RowFilterDialogEmptyTextItem", "Texto vacío");
            rc.SetCustomizedString("RowFilterDialogOperatorHeaderCaption", "Operador");
            rc.SetCustomizedString("RowFilterDialogTitlePrefix", "Ingrese los criterios de filtro para");

            // Operator names in the filter drop-down; the RowFilterDropDown keys further down
            // repeat several of these captions, so both sets must change together to stay
            // consistent.
            rc.SetCustomizedString("RowFilterDropDown_Operator_Contains", "Contiene");
            rc.SetCustomizedString("RowFilterDropDown_Operator_DoesNotContain", "No contiene");
            rc.SetCustomizedString("RowFilterDropDown_Operator_DoesNotEndWith", "No termina en");
            rc.SetCustomizedString("RowFilterDropDown_Operator_DoesNotMatch", "No coincide con");
            rc.SetCustomizedString("RowFilterDropDown_Operator_DoesNotStartWith", "No comienza con");
            rc.SetCustomizedString("RowFilterDropDown_Operator_EndsWith", "Termina en");
            rc.SetCustomizedString("RowFilterDropDown_Operator_Equals", "Igual a");
            
            rc.SetCustomizedString("RowFilterDropDown_Operator_GreaterThan", "Mayor que");

            rc.SetCustomizedString("RowFilterDropDown_Operator_GreaterThanOrEqualTo", "Mayor o igual que");
            rc.SetCustomizedString("RowFilterDropDown_Operator_LessThan", "Menor que");
            rc.SetCustomizedString("RowFilterDropDown_Operator_LessThanOrEqualTo", "Menor o igual que");
            // Like is shown as substring matching and Match as "Coincide con", the same pair used
            // at the RowFilterDropDownLike and RowFilterDropDownMatch keys.
            rc.SetCustomizedString("RowFilterDropDown_Operator_Like", "Contiene subcadena");
            rc.SetCustomizedString("RowFilterDropDown_Operator_Match", "Coincide con");
            rc.SetCustomizedString("RowFilterDropDown_Operator_NotEquals", "Distinto de");
            rc.SetCustomizedString("RowFilterDropDown_Operator_NotLike", "No contiene subcadena");
            rc.SetCustomizedString("RowFilterDropDown_Operator_StartsWith", "Comienza con");
            rc.SetCustomizedString("RowFilterDropDownAllItem", "Todos");

            rc.SetCustomizedString("FilterDialogAddConditionButtonText", "Agregar condición");
            // Accessible description, read by assistive tools and not shown as visible text.
            rc.SetCustomizedString("FilterDialogAndRadio_AccessibleDescription", "Relacionar todas los filtros mediante el operador \"Y\" ");

            rc.SetCustomizedString("RowFilterDropDownBlanksItem", "En blanco");
            rc.SetCustomizedString("RowFilterDropDownCustomItem", "Personalizado");
            rc.SetCustomizedString("RowFilterDropDownEquals", "Igual a");
            rc.SetCustomizedString("RowFilterDropDownGreaterThan", "Mayor que");
            rc.SetCustomizedString("RowFilterDropDownGreaterThanOrEqualTo", "Mayor o igual que");
            rc.SetCustomizedString("RowFilterDropDownLessThan", "Menor que");
            rc.SetCustomizedString("RowFilterDropDownLessThanOrEqualTo", "Menor o igual que");
            rc.SetCustomizedString("RowFilterDropDownLike", "Contiene subcadena");
            rc.SetCustomizedString("RowFilterDropDownMatch", "Coincide con");
            // Opposite of the blanks item above, so the two captions are worded as a pair.
            rc.SetCustomizedString("RowFilterDropDownNonBlanksItem", "No esté en blanco");
            rc.SetCustomizedString("RowFilterDropDownNotEquals", "Distinto de");
            // Logical operators are one letter each, matching the "Condiciones Y" and "Condiciones
            // O" radio texts below.
            rc.SetCustomizedString("RowFilterLogicalOperator_And", "Y");
            rc.SetCustomizedString("RowFilterLogicalOperator_Or", "O");

            rc.SetCustomizedString("RowFilterPatternCaption", "Patrón de búsqueda incorrecto");
            // The {0} placeholder is kept so the library can still insert its value when it
            // formats the message.
            rc.SetCustomizedString("RowFilterPatternException", "Patrón de búsqueda incorrecto {0}");

            // The caption and the exception text use the same wording, each with its {0}
            // placeholder.
            rc.SetCustomizedString("RowFilterRegexErrorCaption", "La expresión regular {0} no es correcta");
            rc.SetCustomizedString("RowFilterRegexException", "La expresión regular {0} no es correcta");
            rc.SetCustomizedString("FilterDialogAndRadioText", "Condiciones Y");
            // The ampersand marks the access-key letter, as in WinForms button text, so Alt with
            // that letter can trigger Cancelar or Aceptar.
            rc.SetCustomizedString("FilterDialogCancelButtonText", "&Cancelar");
            rc.SetCustomizedString("FilterDialogDeleteButtonText", "Borrar condición");
            rc.SetCustomizedString("FilterDialogOkButtonNoFiltersText", "Sin filtros");
            rc.SetCustomizedString("FilterDialogOkButtonText", "&Aceptar");
            rc.SetCustomizedString("FilterDialogOrRadioText", "Condiciones O");
        }




    }
}
