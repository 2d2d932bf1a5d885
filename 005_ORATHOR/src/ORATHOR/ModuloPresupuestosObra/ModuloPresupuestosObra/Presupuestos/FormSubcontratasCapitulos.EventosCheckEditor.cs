/*
 * Handles the four check editors (MAT, MAQ, PAR, TOT) on the subcontract chapters form. When one
 * is ticked, it copies the budget's units, amount and average price into the matching subcontract
 * editors, but only into those that are still empty or zero. Each check editor has a boolean lock
 * flag, and a handler does nothing while its flag is set. The Bloquear/Desbloquear pairs set and
 * clear these flags. The file also receives a message that sets bPermitirExcepciones, releases the
 * form's reference when it closes, and appends a screen id to the title.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using BrariTor;
using GarlaVan;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using ORATHOR.LogicaDeNegocio;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos
{
  public partial class FormSubcontratasCapitulos : Form, IScreenId
  {
    #region Métodos CheckEditor

    /// <summary>
    /// Copies budget values only into blank subcontract fields. For example, if subcontract units
    /// are 0 and budget units are 12, subcontract units become 12; if subcontract units are already
    /// 5, they stay 5. The amount and average price are each checked on their own, so one field can
    /// be filled while another keeps its value.
    /// </summary>
    private void objZalvovexCheckEditorMAT_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        // While bBloqueoCheckEditorMAT is true, changing Checked has no effect, so code that sets
        // Checked itself can avoid triggering the copy.
        if (!bBloqueoCheckEditorMAT)
        {
          // Unticking does nothing, so values copied earlier stay in place. In the units test, the
          // null and DBNull checks must come before Convert.ToDecimal, because converting
          // DBNull.Value throws InvalidCastException.
          if (objZalvovexCheckEditorMAT.Checked)
          {
            //Poner el valor del presupuesto, si está vacío en al celda de material de subcontrata

            if (objZalvovexNumericEditorUnidadesMATSubcontrata.Value == null || objZalvovexNumericEditorUnidadesMATSubcontrata.Value == DBNull.Value || Convert.ToDecimal(objZalvovexNumericEditorUnidadesMATSubcontrata.Value) == 0)
            {
              objZalvovexNumericEditorUnidadesMATSubcontrata.Value = objZalvovexNumericEditorUnidadesMAT.Value;
            }
            // Currency editors are tested only against 0, unlike the units editor, which is also
            // tested for null and DBNull.
            if (objZalvovexCurrencyEditorImporteMATSubcontrata.Value == 0)
            {
              objZalvovexCurrencyEditorImporteMATSubcontrata.Value = objZalvovexCurrencyEditorImporteMAT.Value;
            }
            if (objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.Value == 0)
            {
              objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.Value =
                objZalvovexCurrencyEditorPrecioMedioMAT.Value;
            }
          }
        }
      }
      catch (BrariTorException sgex)
      {
        // The more specific BrariTorException catch must come before the general Exception catch.
        // Both paths log the exception and then show the standard error message, so no exception
        // leaves the event handler.
        BrariTor.Log.LogException(sgex);
        LogicaNegocio.MensajeErrorEstandar(sgex);
      }
      catch (Exception ex)
      {
        Log.LogException(ex);
        LogicaNegocio.MensajeErrorEstandar(ex);
      }
    }

    /// <summary>
    /// Same flow as the MAT handler, applied to the MAQ budget and subcontract editors and guarded
    /// by bBloqueoCheckEditorMAQ.
    /// </summary>
    private void objZalvovexCheckEditorMAQ_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (!bBloqueoCheckEditorMAQ)
        {
          if (objZalvovexCheckEditorMAQ.Checked)
          {
            //Poner el valor del presupuesto, si está vacío en al celda de maquinaria de subcontrata
            if (objZalvovexNumericEditorUnidadesMAQSubcontrata.Value == null || objZalvovexNumericEditorUnidadesMAQSubcontrata.Value == DBNull.Value || Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAQSubcontrata.Value) == 0)
            {
              objZalvovexNumericEditorUnidadesMAQSubcontrata.Value = objZalvovexNumericEditorUnidadesMAQ.Value;
            }

            if (objZalvovexCurrencyEditorImporteMAQSubcontrata.Value == 0)
            {
              objZalvovexCurrencyEditorImporteMAQSubcontrata.Value = objZalvovexCurrencyEditorImporteMAQ.Value;
            }

            if (objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.Value == 0)
            {
              objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.Value = objZalvovexCurrencyEditorPrecioMedioMAQ.Value;
            }
          }

        }

      }
      catch (BrariTorException sgex)
      {
        BrariTor.Log.LogException(sgex);
        LogicaNegocio.MensajeErrorEstandar(sgex);
      }
      catch (Exception ex)
      {
        Log.LogException(ex);
        LogicaNegocio.MensajeErrorEstandar(ex);
      }
    }

    /// <summary>
    /// Same flow as the MAT handler, applied to the PAR editors and guarded by
    /// bBloqueoCheckEditorPAR.
    /// </summary>
    private void objZalvovexCheckEditorPAR_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (!bBloqueoCheckEditorPAR)
        {
          if (objZalvovexCheckEditorPAR.Checked)
          {
            //Poner el valor del presupuesto, si está vacío en al celda de partida de la subcontrata
            if (objZalvovexNumericEditorUnidadesPARSubcontrata.Value == null || objZalvovexNumericEditorUnidadesPARSubcontrata.Value == DBNull.Value || Convert.ToDecimal(objZalvovexNumericEditorUnidadesPARSubcontrata.Value) == 0)
            {
              objZalvovexNumericEditorUnidadesPARSubcontrata.Value = objZalvovexNumericEditorUnidadesPAR.Value;
            }

            if (objZalvovexCurrencyEditorImportePARSubcontrata.Value == 0)
            {
              objZalvovexCurrencyEditorImportePARSubcontrata.Value =
                objZalvovexCurrencyEditorImportePAR.Value;
            }

            if (objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.Value == 0)
            {
              objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.Value =
                objZalvovexCurrencyEditorPrecioMedioPAR.Value;
            }
          }

        }

      }
      catch (BrariTorException sgex)
      {
        BrariTor.Log.LogException(sgex);
        LogicaNegocio.MensajeErrorEstandar(sgex);
      }
      catch (Exception ex)
      {
        Log.LogException(ex);
        LogicaNegocio.MensajeErrorEstandar(ex);
      }
    }

    /// <summary>
    /// Same flow as the MAT handler, applied to the TOT editors and guarded by
    /// bBloqueoCheckEditorTOT.
    /// </summary>
    private void objZalvovexCheckEditorTOT_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (!bBloqueoCheckEditorTOT)
        {
          if (objZalvovexCheckEditorTOT.Checked)
          {
            //Poner el valor del presupuesto, si está vacío en al celda resto de subcontrata
            if (objZalvovexNumericEditorUnidadesTOTSubcontrata.Value == null || objZalvovexNumericEditorUnidadesTOTSubcontrata.Value == DBNull.Value || Convert.ToDecimal(objZalvovexNumericEditorUnidadesTOTSubcontrata.Value) == 0)
            {
              objZalvovexNumericEditorUnidadesTOTSubcontrata.Value = objZalvovexNumericEditorUnidadesTOT.Value;
            }
            if (objZalvovexCurrencyEditorImporteTOTSubcontrata.Value == 0)
            {
              objZalvovexCurrencyEditorImporteTOTSubcontrata.Value = objZalvovexCurrencyEditorImporteTOT.Value;
            }
            if (objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.Value == 0)
            {
              objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.Value =
                objZalvovexCurrencyEditorPrecioMedioTOT.Value;
            }
          }
        }
      }
      catch (BrariTorException sgex)
      {
        BrariTor.Log.LogException(sgex);
        LogicaNegocio.MensajeErrorEstandar(sgex);
      }
      catch (Exception ex)
      {
        Log.LogException(ex);
        LogicaNegocio.MensajeErrorEstandar(ex);
      }
    }

    #endregion

    #region Bloqueo y desbloqueo de check editor

    /// <summary>
    /// Each Bloquear call should be paired with its Desbloquear call. If the unlock is skipped, the
    /// matching handler stays inert until the flag is cleared.
    /// </summary>
    private void BloquearCheckEditorMO()
    {
      bBloqueoCheckEditorMO = true;
    }

    private void DesbloquearCheckEditorMO()
    {
      bBloqueoCheckEditorMO = false;
    }

    private void BloquearCheckEditorMAT()
    {
      bBloqueoCheckEditorMAT = true;
    }

    private void DesbloquearCheckEditorMAT()
    {
      bBloqueoCheckEditorMAT = false;
    }

    private void BloquearCheckEditorMAQ()
    {
      bBloqueoCheckEditorMAQ = true;
    }

    private void DesbloquearCheckEditorMAQ()
    {
      bBloqueoCheckEditorMAQ = false;
    }

    private void BloquearCheckEditorPAR()
    {
      bBloqueoCheckEditorPAR = true;
    }

    private void DesbloquearCheckEditorPAR()
    {
      bBloqueoCheckEditorPAR = false;
    }
    private void BloquearCheckEditorTOT()
    {
      bBloqueoCheckEditorTOT = true;
    }

    private void DesbloquearCheckEditorTOT()
    {
      bBloqueoCheckEditorTOT = false;
    }
    #endregion


    #region Mensaje
    /// <summary>
    /// Element 0 must be a string naming the message, and only "FormIntroducirUsuarioLog" is acted
    /// on; other names are ignored. For that message, element 1 must be a bool, otherwise the cast
    /// throws.
    /// </summary>
    public void Mensaje(ArrayList objArrayListParametros)
    {
      string sMensaje = (string)objArrayListParametros[0];

      if (sMensaje.Equals("FormIntroducirUsuarioLog"))
      {
        bPermitirExcepciones = (bool)objArrayListParametros[1];
      }

    }
    #endregion

    #region FormSubcontratasCapitulos_Closed
    /// <summary>
    /// Passes this form's Name so that the matching reference is released when the form closes.
    /// </summary>
    private void FormSubcontratasCapitulos_Closed(object sender, System.EventArgs e)
    {
      ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.LiberarReferencia(this.Name);
    }
    #endregion

    #region setScreenId
    /// <summary>
    /// Uses += to append the screen id to the existing title, so each call adds it again.
    /// </summary>
    public void setScreenId()
    {
      ScreenId scrId = new ScreenId("12", "1200170");
      this.Text += scrId;
    }
    #endregion
  }
}
