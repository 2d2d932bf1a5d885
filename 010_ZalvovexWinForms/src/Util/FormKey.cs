/*
 * Routes keystrokes on a Windows Forms window to one overridable method per key or key
 * combination. ProcessCmdKey picks out two message types and matches the full key data, modifiers
 * included, against a fixed switch. Each match calls a protected virtual handler. Most handlers do
 * nothing and return true; Escape and CtrlEscape cancel and close the form. Derived forms override
 * only the handlers they need, and every keystroke still goes on to the base class's command-key
 * processing.
 */
using System.Windows.Forms;

namespace Zalvovex.WinForms.Util
{
	/// <summary>
	/// Meant as a base class for other forms; it adds no controls of its own, so all behavior comes
	/// from the handlers a subclass overrides.
	/// </summary>
	public class FormKey : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components=null;

		public FormKey()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Runs before the focused control sees the key. It dispatches to at most one handler and
		/// ignores that handler's bool result.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Only messages whose Msg equals one of these two values are dispatched; any other
			// message skips the switch and goes straight to the base call.
			if (msg.Msg == 0x0100 || msg.Msg == 0x0104)
			{
				// keyData carries the key code combined with modifier flags, so each case must
				// match exactly: Ctrl+F5 arrives as Keys.Control | Keys.F5 and calls CtrlF5, but
				// Ctrl+Shift+F5 or Alt+F5 match no case and call nothing. Keys.Next and Keys.Prior
				// are the enum's names for PageDown and PageUp.
				switch(keyData)
				{
					case Keys.Escape:
						Escape();
						break;
					case Keys.Enter:
						Enter();
						break;
					case Keys.Next:
						PageDown();
						break;
					case Keys.Prior:
						PageUp();
						break;
					case Keys.F1:
						F1();
						break;
					case Keys.F2:
						F2();
						break;
					case Keys.F3:
						F3();
						break;
					case Keys.F4:
						F4();
						break;
					case Keys.F5:
						F5();
						break;
					case Keys.F6:
						F6();
						break;
					case Keys.F7:
						F7();
						break;
					case Keys.F8:
						F8();
						break;
					case Keys.F9:
						F9();
						break;
					case Keys.F10:
						F10();
						break;
					case Keys.F11:
						F11();
						break;
					case Keys.F12:
						F12();
						break;
					case Keys.Delete:
						Delete();
						break;
					case Keys.Insert:
						Insert();
						break;
					case Keys.Control | Keys.F1:
						CtrlF1();
						break;
					case Keys.Control | Keys.F2:
						CtrlF2();
						break;
					case Keys.Control | Keys.F3:
						CtrlF3();
						break;
					case Keys.Control | Keys.F4:
						CtrlF4();
						break;
					case Keys.Control | Keys.F5:
						CtrlF5();
						break;
					case Keys.Control | Keys.F6:
						CtrlF6();
						break;
					case Keys.Control | Keys.F7:
						CtrlF7();
						break;
					case Keys.Control | Keys.F8:
						CtrlF8();
						break;
					case Keys.Control | Keys.F9:
						CtrlF9();
						break;
					case Keys.Control | Keys.F10:
						CtrlF10();
						break;
					case Keys.Control | Keys.F11:
						CtrlF11();
						break;
					case Keys.Control | Keys.F12:
						CtrlF12();
						break;
					case Keys.Control | Keys.Escape:
						CtrlEscape();
						break;
					case Keys.Control | Keys.Enter:
						CtrlEnter();
						break;
					case Keys.Control | Keys.Next:
						CtrlPageDown();
						break;
					case Keys.Control | Keys.Prior:
						CtrlPageUp();
						break;
					case Keys.Control | Keys.Delete:
						CtrlDelete();
						break;
					case Keys.Control | Keys.Insert:
						CtrlInsert();
						break;
					case Keys.Shift | Keys.F1:
						ShiftF1();
						break;
					case Keys.Shift | Keys.F2:
						ShiftF2();
						break;
					case Keys.Shift | Keys.F3:
						ShiftF3();
						break;
					case Keys.Shift | Keys.F4:
						ShiftF4();
						break;
					case Keys.Shift | Keys.F5:
						ShiftF5();
						break;
					case Keys.Shift | Keys.F6:
						ShiftF6();
						break;
					case Keys.Shift | Keys.F7:
						ShiftF7();
						break;
					case Keys.Shift | Keys.F8:
						ShiftF8();
						break;
					case Keys.Shift | Keys.F9:
						ShiftF9();
						break;
					case Keys.Shift | Keys.F10:
						ShiftF10();
						break;
					case Keys.Shift | Keys.F11:
						ShiftF11();
						break;
					case Keys.Shift | Keys.F12:
						ShiftF12();
						break;
				}
			}
			// Reached on every path, so a handled key is still passed to the base form and its
			// controls; overriding a handler cannot stop that from here.
			return base.ProcessCmdKey(ref msg, keyData);
		}
		/// <summary>
		/// Default for the F-key, navigation, Ctrl and Shift handlers: no action, returns true. A
		/// subclass overrides one to give its key a meaning.
		/// </summary>
		protected virtual bool F1()
		{
			return true;
		}
		protected virtual bool F2()
		{
			return true;
		}
		protected virtual bool F3()
		{
			return true;
		}
		protected virtual bool F4()
		{
			return true;
		}
		protected virtual bool F5()
		{
			return true;
		}
		protected virtual bool F6()
		{
			return true;
		}
		protected virtual bool F7()
		{
			return true;
		}
		protected virtual bool F8()
		{
			return true;
		}
		protected virtual bool F9()
		{
			return true;
		}
		protected virtual bool F10()
		{
			return true;
		}
		protected virtual bool F11()
		{
			return true;
		}
		protected virtual bool F12()
		{
			return true;
		}
		/// <summary>
		/// Setting DialogResult to Cancel before Close lets a caller that opened the form with
		/// ShowDialog see the cancellation. Override this to keep the form open on Escape.
		/// </summary>
		protected virtual bool Escape()
		{
			this.DialogResult = DialogResult.Cancel;
			Close();
			return false;
		}
		/// <summary>
		/// Enter has no default action here, so a form that wants Enter to confirm must override
		/// this.
		/// </summary>
		protected virtual bool Enter()
		{
			return true;
		}
		protected virtual bool PageDown()
		{
			return true;
		}
		protected virtual bool PageUp()
		{
			return true;
		}
		protected virtual bool Delete()
		{
			return true;
		}
		protected virtual bool Insert()
		{
			return true;
		}
		protected virtual bool CtrlF1()
		{
			return true;
		}
		protected virtual bool CtrlF2()
		{
			return true;
		}
		protected virtual bool CtrlF3()
		{
			return true;
		}
		protected virtual bool CtrlF4()
		{
			return true;
		}
		protected virtual bool CtrlF5()
		{
			return true;
		}
		protected virtual bool CtrlF6()
		{
			return true;
		}
		protected virtual bool CtrlF7()
		{
			return true;
		}
		protected virtual bool CtrlF8()
		{
			return true;
		}
		protected virtual bool CtrlF9()
		{
			return true;
		}
		protected virtual bool CtrlF10()
		{
			return true;
		}
		protected virtual bool CtrlF11()
		{
			return true;
		}
		protected virtual bool CtrlF12()
		{
			return true;
		}
		/// <summary>
		/// Ctrl+Escape is matched as its own case, so it does not reach Escape; this duplicates
		/// that behavior so both close the form with Cancel.
		/// </summary>
		protected virtual bool CtrlEscape()
		{
			this.DialogResult = DialogResult.Cancel;
			Close();
			return false;
		}
		protected virtual bool CtrlEnter()
		{
			return true;
		}
		protected virtual bool CtrlPageDown()
		{
			return true;
		}
		protected virtual bool CtrlPageUp()
		{
			return true;
		}
		protected virtual bool CtrlDelete()
		{
			return true;
		}
		protected virtual bool CtrlInsert()
		{
			return true;
		}
		protected virtual bool ShiftF1()
		{
			return true;
		}
		protected virtual bool ShiftF2()
		{
			return true;
		}
		protected virtual bool ShiftF3()
		{
			return true;
		}
		protected virtual bool ShiftF4()
		{
			return true;
		}
		protected virtual bool ShiftF5()
		{
			return true;
		}
		protected virtual bool ShiftF6()
		{
			return true;
		}
		protected virtual bool ShiftF7()
		{
			return true;
		}
		protected virtual bool ShiftF8()
		{
			return true;
		}
		protected virtual bool ShiftF9()
		{
			return true;
		}
		protected virtual bool ShiftF10()
		{
			return true;
		}
		protected virtual bool ShiftF11()
		{
			return true;
		}
		protected virtual bool ShiftF12()
		{
			return true;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only on an explicit Dispose call are the designer's components released; during
			// finalization only the base cleanup runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Called in both cases so the base Form releases its window and resources.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FormKey";
		}
		#endregion
	}
}
