using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorvoLia.Controls;

namespace DorvoLia
{
	/// <summary>
	/// Wizard form (written from its callers, frmAsistente and the QuameTia steps): a title band with
	/// the step's title and description, the step panel and the Cancel / Back / Next buttons. The steps
	/// are added by name (AddStep) when the form loads, in the LoadSteps event; the first shown is
	/// FirstStepName. Next validates the shown step and goes to its NextStep, or finishes the wizard
	/// (DialogResult OK) when the step IsFinished; Back goes to PreviousStep; Cancel closes with Cancel,
	/// asking first when AllowClose is Ask.
	/// </summary>
	public class BaseWizard : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.Panel wizardTop;
		protected System.Windows.Forms.Panel wizardBottom;
		protected System.Windows.Forms.Panel panelStep;
		protected System.Windows.Forms.Button cancel;
		protected System.Windows.Forms.Button back;
		protected System.Windows.Forms.Button next;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelDescription;
		private EtchedLine etchedLineTop;
		private EtchedLine etchedLineBottom;

		private readonly Dictionary<string, BaseStep> steps = new Dictionary<string, BaseStep>();
		private string firstStepName = string.Empty;
		private AllowClose allowClose = AllowClose.Ask;
		private BaseStep currentStep;

		public event EventHandler LoadSteps;

		public BaseWizard()
		{
			wizardTop = new Panel();
			wizardBottom = new Panel();
			panelStep = new Panel();
			cancel = new Button();
			back = new Button();
			next = new Button();
			labelTitle = new Label();
			labelDescription = new Label();
			etchedLineTop = new EtchedLine();
			etchedLineBottom = new EtchedLine();

			labelTitle.Font = new Font(Font, FontStyle.Bold);
			labelTitle.Location = new Point(8, 4);
			labelTitle.AutoSize = true;
			labelDescription.Location = new Point(24, 22);
			labelDescription.AutoSize = true;
			wizardTop.BackColor = SystemColors.Window;
			wizardTop.Dock = DockStyle.Top;
			wizardTop.Height = 47;
			wizardTop.Controls.Add(labelTitle);
			wizardTop.Controls.Add(labelDescription);
			etchedLineTop.Dock = DockStyle.Top;
			etchedLineBottom.Dock = DockStyle.Bottom;

			cancel.Text = "Cancelar";
			back.Text = "< Atrás";
			next.Text = "Siguiente >";
			cancel.Click += new EventHandler(cancel_Click);
			back.Click += new EventHandler(back_Click);
			next.Click += new EventHandler(next_Click);
			wizardBottom.Dock = DockStyle.Bottom;
			wizardBottom.Height = 40;
			wizardBottom.Controls.AddRange(new Control[] { cancel, back, next });

			panelStep.Dock = DockStyle.Fill;
			Controls.Add(panelStep);
			Controls.Add(etchedLineTop);
			Controls.Add(wizardTop);
			Controls.Add(etchedLineBottom);
			Controls.Add(wizardBottom);
			AcceptButton = next;
			StartPosition = FormStartPosition.CenterParent;
		}

		public string FirstStepName
		{
			get { return firstStepName; }
			set { firstStepName = value; }
		}

		public AllowClose AllowClose
		{
			get { return allowClose; }
			set { allowClose = value; }
		}

		public BaseStep CurrentStep
		{
			get { return currentStep; }
		}

		public void AddStep(string name, BaseStep step)
		{
			step.Wizard = this;
			step.Visible = false;
			step.Dock = DockStyle.Fill;
			steps[name] = step;
			panelStep.Controls.Add(step);
		}

		/// <summary>The step added under the name, or null.</summary>
		public BaseStep GetStep(string name)
		{
			BaseStep step;
			return name != null && steps.TryGetValue(name, out step) ? step : null;
		}

		protected override void OnLoad(EventArgs e)
		{
			if (LoadSteps != null)
				LoadSteps(this, e);
			base.OnLoad(e);
			MoveTo(FirstStepName);
		}

		/// <summary>Shows the named step (the shown one is hidden) and raises its ShowStep.</summary>
		public void MoveTo(string name)
		{
			BaseStep step = GetStep(name);
			if (step == null)
				return;
			if (currentStep != null)
				currentStep.Visible = false;
			currentStep = step;
			bool exterior = step.PageLayout == PageLayout.ExteriorPage;
			wizardTop.Visible = !exterior;
			etchedLineTop.Visible = !exterior;
			labelTitle.Text = step.StepTitle;
			labelDescription.Text = step.StepDescription;
			back.Enabled = GetStep(step.PreviousStep) != null;
			next.Text = step.IsFinished ? "Finalizar" : "Siguiente >";
			step.Visible = true;
			step.RaiseShowStep();
		}

		/// <summary>What the Next button does.</summary>
		public void Next()
		{
			if (currentStep == null || !currentStep.RaiseValidateStep())
				return;
			if (currentStep.IsFinished)
			{
				currentStep.Finish();
				DialogResult = DialogResult.OK;
				Close();
			}
			else
				MoveTo(currentStep.NextStep);
		}

		/// <summary>What the Back button does.</summary>
		public void Back()
		{
			if (currentStep != null)
				MoveTo(currentStep.PreviousStep);
		}

		private void next_Click(object sender, EventArgs e)
		{
			Next();
		}

		private void back_Click(object sender, EventArgs e)
		{
			Back();
		}

		private void cancel_Click(object sender, EventArgs e)
		{
			if (AllowClose != AllowClose.AlwaysAllow
				&& MessageBox.Show(this, "¿Desea salir del asistente?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
