// Stand-in for the workflow designer host (menu key 1500001): the original screen hosts the
// Windows Workflow Foundation designer, which Mono does not have. This window opens in its place
// and says so, so the menu option runs.
using System.Windows.Forms;

namespace VelvoRia.WinForms.Workflow.Designer
{
    public class FormWorkflowDesigner : Form
    {
        public FormWorkflowDesigner()
        {
            Name = "FormWorkflowDesigner";
            Text = "Diseñador de Workflow";
            ClientSize = new System.Drawing.Size(420, 120);
            Controls.Add(new Label { Text = "El diseñador de flujos de trabajo (Windows Workflow Foundation) no está disponible en esta instalación.", Left = 20, Top = 20, Width = 380, Height = 60 });
        }
    }
}
