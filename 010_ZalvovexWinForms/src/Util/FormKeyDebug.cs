/*
 * A small dialog lets the user pick one key from a fixed list of function and navigation keys. The
 * constructor builds the controls and fills the list, the OK button closes the dialog with
 * DialogResult.OK, and the caller then reads the choice through getKey.
 */
using System;
using System.Windows.Forms;

namespace Zalvovex.WinForms.Util
{
    public class FormKeyDebug : Form
    {
        #region Class Members
        #region Controls Declaration
        System.ComponentModel.IContainer components;
        ComboBox keysComboBox;
        Button button1;
        #endregion
        #endregion
        #region Constructors
        public FormKeyDebug()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which creates keysComboBox.
            loadCombo();
        }

        #endregion //Constructors

        #region Methods

        void loadCombo()
        {
            keysComboBox.Items.Add(Keys.F1);
            keysComboBox.Items.Add(Keys.F2);
            keysComboBox.Items.Add(Keys.F3);
            keysComboBox.Items.Add(Keys.F4);
            keysComboBox.Items.Add(Keys.F5);
            keysComboBox.Items.Add(Keys.F6);
            keysComboBox.Items.Add(Keys.F7);
            keysComboBox.Items.Add(Keys.F8);
            keysComboBox.Items.Add(Keys.F9);
            keysComboBox.Items.Add(Keys.F10);
            keysComboBox.Items.Add(Keys.F11);
            keysComboBox.Items.Add(Keys.F12);
            keysComboBox.Items.Add(Keys.Escape);
            keysComboBox.Items.Add(Keys.Return);
            keysComboBox.Items.Add(Keys.Next);
            keysComboBox.Items.Add(Keys.Prior);
            keysComboBox.Items.Add(Keys.Delete);
            keysComboBox.Items.Add(Keys.Insert);

            // Preselecting the first entry means the dialog opens with F1 chosen.
            keysComboBox.SelectedIndex = 0;
        }

        void button1_Click(object sender, EventArgs e)
        {
            // Setting DialogResult lets a caller of ShowDialog see that the choice was confirmed.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        public Keys getKey()
        {
            // The cast relies on loadCombo adding only Keys values as items.
            return (Keys)keysComboBox.SelectedItem;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.keysComboBox = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // keysComboBox
            this.keysComboBox.FormattingEnabled = true;
            this.keysComboBox.Location = new System.Drawing.Point(64, 50);
            this.keysComboBox.Name = "keysComboBox";
            this.keysComboBox.Size = new System.Drawing.Size(121, 21);
            this.keysComboBox.TabIndex = 0;

            // button1
            this.button1.Location = new System.Drawing.Point(110, 95);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);

            // form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 145);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.keysComboBox);
            this.Name = "FormKeyDebug";
            this.Text = "Seleccione Tecla";
            this.ResumeLayout(false);
        }
        #endregion //Methods
    }
}
