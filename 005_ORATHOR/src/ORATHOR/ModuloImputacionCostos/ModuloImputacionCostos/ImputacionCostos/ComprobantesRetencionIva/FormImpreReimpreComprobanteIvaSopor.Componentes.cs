/*
 * Builds the form's controls by reflection. Each null Control or ErrorProvider field gets a new
 * instance named after the field, and labels and buttons take the field name as their text. Each
 * two-parameter method named source_Event is wired to that event.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ComprobantesRetencionIva
{
	/// <summary>
	/// The designer part of the form: none of its three pieces came with InitializeComponent. It creates the
	/// controls the pieces declare, names them after their fields, places the three tabs (additional SRI data,
	/// withholdings and debit/credit notes) over the fields and the buttons below, and wires each handler
	/// named control_Event (or FormImpreReimpreComprobanteIvaSopor_Event) to that event.
	/// </summary>
	public partial class FormImpreReimpreComprobanteIvaSopor
	{
		private void InitializeComponent()
		{
			components = new Container();
			objUltraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(components);
			SuspendLayout();
			FlowLayoutPanel objPanelCampos = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
			FlowLayoutPanel objPanelBotones = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
			const BindingFlags campos = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly;
			foreach (FieldInfo campo in typeof(FormImpreReimpreComprobanteIvaSopor).GetFields(campos))
			{
				if (campo.GetValue(this) != null || !(typeof(Control).IsAssignableFrom(campo.FieldType) || typeof(ErrorProvider).IsAssignableFrom(campo.FieldType)))
					continue;
				object objControl = Activator.CreateInstance(campo.FieldType);
				campo.SetValue(this, objControl);
				Control control = objControl as Control;
				if (control == null || control is TabPage || control is UltraTabSharedControlsPage)
					continue;
				control.Name = campo.Name;
				if (control is Label || control is ButtonBase)
					control.Text = campo.Name.Replace("objZalvovexLabel", "").Replace("zalvovexLabel", "").Replace("objZalvovexButton", "");
				if (control is ButtonBase)
					objPanelBotones.Controls.Add(control);
				else if (!(control is GroupBox) && control != zalvovexTabControl1)
					objPanelCampos.Controls.Add(control);
			}
			// Both option sets hold S/N values (RCDevIva, RCInformarSri).
			foreach (WelriTor.ZalvovexOptionSet objOpciones in new[] { objZalvovexOptionSet, objZalvovexOptionSet_informarSri })
			{
				objOpciones.Items.Add("S", "Sí");
				objOpciones.Items.Add("N", "No");
				objOpciones.Value = "N";
			}
			zalvovexTabControl1.Dock = DockStyle.Top;
			zalvovexTabControl1.Height = 30;
			zalvovexTabControl1.Tabs.Add("ADICIONALES", "Datos adicionales SRI").TabPage = ultraTabPageControl1;
			zalvovexTabControl1.Tabs.Add("RETENCIONES", "Retenciones").TabPage = ultraTabPageControl2;
			zalvovexTabControl1.Tabs.Add("NOTAS", "Notas de débito / crédito").TabPage = ultraTabPageControl3;
			Controls.Add(objPanelCampos);
			Controls.Add(zalvovexTabControl1);
			Controls.Add(objPanelBotones);
			ClientSize = new System.Drawing.Size(760, 560);
			Name = "FormImpreReimpreComprobanteIvaSopor";
			Text = "Impresión / reimpresión del comprobante de retención de I.V.A. soportado";
			foreach (MethodInfo metodo in typeof(FormImpreReimpreComprobanteIvaSopor).GetMethods(campos))
			{
				int separador = metodo.Name.LastIndexOf('_');
				if (separador <= 0 || metodo.GetParameters().Length != 2)
					continue;
				string sOrigen = metodo.Name.Substring(0, separador);
				object objOrigen = sOrigen == Name ? this : typeof(FormImpreReimpreComprobanteIvaSopor).GetField(sOrigen, campos)?.GetValue(this);
				EventInfo suceso = objOrigen?.GetType().GetEvent(metodo.Name.Substring(separador + 1));
				if (suceso != null)
					suceso.AddEventHandler(objOrigen, Delegate.CreateDelegate(suceso.EventHandlerType, this, metodo));
			}
			ResumeLayout(false);
		}
	}
}
