using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorvoLia
{
	/// <summary>
	/// A page of a BaseWizard (written from its callers, the QuameTia steps): the wizard shows it in
	/// its step panel, raises ShowStep each time it is shown and ValidateStep before leaving it forward.
	/// NextStep and PreviousStep name the steps the Next and Back buttons go to; IsFinished makes Next
	/// finish the wizard.
	/// </summary>
	public class BaseStep : System.Windows.Forms.UserControl
	{
		protected System.Windows.Forms.Label Description;
		private string nextStep = string.Empty;
		private string previousStep = string.Empty;
		private string stepTitle = string.Empty;
		private string stepDescription = string.Empty;
		private bool isFinished;
		private BaseWizard wizard;

		public event ShowStepEventHandler ShowStep;
		public event CancelEventHandler ValidateStep;

		public BaseStep()
		{
			Description = new System.Windows.Forms.Label();
			Description.Location = new Point(8, 8);
			Description.Size = new Size(400, 40);
			Description.Name = "Description";
			Controls.Add(Description);
		}

		public string NextStep
		{
			get { return nextStep; }
			set { nextStep = value; }
		}

		public string PreviousStep
		{
			get { return previousStep; }
			set { previousStep = value; }
		}

		public string StepTitle
		{
			get { return stepTitle; }
			set { stepTitle = value; }
		}

		public string StepDescription
		{
			get { return stepDescription; }
			set { stepDescription = value; }
		}

		public bool IsFinished
		{
			get { return isFinished; }
			set { isFinished = value; }
		}

		[Browsable(false)]
		public BaseWizard Wizard
		{
			get { return wizard; }
			set { wizard = value; }
		}

		/// <summary>Interior pages show the wizard's title band; exterior pages (welcome, finish) fill the wizard alone.</summary>
		public virtual PageLayout PageLayout
		{
			get { return PageLayout.InteriorPage; }
		}

		internal void RaiseShowStep()
		{
			if (ShowStep != null)
				ShowStep(this, new ShowStepEventArgs());
		}

		internal bool RaiseValidateStep()
		{
			CancelEventArgs e = new CancelEventArgs();
			if (ValidateStep != null)
				ValidateStep(this, e);
			return !e.Cancel;
		}

		internal void Finish()
		{
			OnFinish();
		}

		/// <summary>Runs when Next is pressed on a finished step, after it validated; the wizard then closes with OK.</summary>
		protected virtual void OnFinish()
		{
		}
	}

	/// <summary>A welcome or finish page: shown without the wizard's title band.</summary>
	public class BaseExteriorStep : BaseStep
	{
		public override PageLayout PageLayout
		{
			get { return PageLayout.ExteriorPage; }
		}
	}

	public class ShowStepEventArgs : EventArgs
	{
	}
}
