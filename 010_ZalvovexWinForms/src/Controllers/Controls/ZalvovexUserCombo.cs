/*
 * Wraps a ComboBox and a search Button in one user control and exposes the list, the selection and
 * the button state through members that can be called from any thread. Each of these members
 * checks InvokeRequired and, when called off the UI thread, calls itself again on the UI thread
 * through a matching delegate. Getters use the blocking Invoke so they can return a value, while
 * setters and list changes use BeginInvoke and return before the change is applied. A click on the
 * button is passed on as the control's SearchButtonClick event, and Enter, Tab and Shift+Tab reach
 * KeyDown handlers before normal key processing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariTor;

namespace Zalvovex.WinForms.Controllers.Controls {
    public class ZalvovexUserCombo : UserControl {

        /// <summary>
        /// Window message codes for a left mouse button press and release, used by doDropDown to
        /// build a synthetic click.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;

        /// <summary>
        /// Stays null unless components are added to it; Dispose only disposes it when it is
        /// non-null.
        /// </summary>
        private IContainer components = null;
        private ComboBox combo;
        private Button btnSearch;

        public event EventHandler SearchButtonClick;
        public delegate void ClearItems();
        public delegate void AddItems(object item);
        public delegate int CountItems();

        public ZalvovexUserCombo() {
            InitializeComponent();
        }

        /// <summary>
        /// DefaultValue(true) matches a new Button's Enabled and Visible, so the designer writes
        /// these properties only when they are set to false.
        /// </summary>
        [Description("Indica si el boton de buscar esta habilitado o no.")]
        [Category("Domain")]
        [DefaultValue(true)]
        public bool AddButtonEnabled {
            get { return btnSearch.Enabled; }
            set { btnSearch.Enabled = value; }
        }

        [Description("Indica si el boton de buscar esta visible o no.")]
        [Category("Domain")]
        [DefaultValue(true)]
        public bool AddButtonVisible {
            get {
                return getAddButtonVisible();
            }
            set {
                setAddButtonVisible(value);
            }
        }// AddButtonVisible

        delegate void SetAddButtonVisible(bool value);
        private void setAddButtonVisible(bool value) {
            if (btnSearch.InvokeRequired) {
                SetAddButtonVisible d =
                    new SetAddButtonVisible(setAddButtonVisible);
                btnSearch.Invoke(d, new object[] { value });
            }
            else {
                btnSearch.Visible = value;
            }
        } // setAddButtonVisible

        delegate bool GetAddButtonVisible();
        private bool getAddButtonVisible() {
            if (btnSearch.InvokeRequired) {
                GetAddButtonVisible d =
                    new GetAddButtonVisible(getAddButtonVisible);
                return (Boolean)btnSearch.Invoke(d);
            }
            else {
                return btnSearch.Visible;
            }
        } // getAddButtonVisible

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Enter is raised to KeyDown and then consumed by returning true, so it never reaches
            // base processing, such as a form's accept button.
            if (keyData == Keys.Enter) {
                OnKeyDown(new KeyEventArgs(keyData));
                return true;

            } else if (keyData == Keys.Tab) {
                OnKeyDown(new KeyEventArgs(keyData));
            }

            else if (keyData == (Keys.Shift | Keys.Tab)) {
                OnKeyDown(new KeyEventArgs(keyData));
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Declaraciones y actualizaciones Threading

        public int SelectedIndex {
            get { return getSelectedIndex(); }
            set { setSelectedIndex(value); }
        }

        delegate void SetSelectIndex(int value);
        private void setSelectedIndex(int value) {
            // Checks the user control's own handle, not the combo's; both live on the same thread
            // once created.
            if (InvokeRequired) {
                SetSelectIndex d =
                    new SetSelectIndex(setSelectedIndex);
                BeginInvoke(d, new object[] { value });

            } else {
                // Blanks the text before clearing the selection, so no typed text is left showing
                // when no item is selected.
                if (value == -1) {
                    combo.Text = "";
                }
                combo.SelectedIndex = value;
            }
        }

        delegate int GetSelectIndex();
        private int getSelectedIndex() {
            if (combo.InvokeRequired) {
                GetSelectIndex d =
                    new GetSelectIndex(getSelectedIndex);
                return (int)combo.Invoke(d);

            } else {
                return combo.SelectedIndex;
            }
        }

        public object SelectedItem {
            get { return getSelectedItem(); }
            set { setSelectedItem(value); }
        }

        delegate void SetSelectItem(object value);
        private void setSelectedItem(object value) {
            if (combo.InvokeRequired) {
                SetSelectItem d =
                    new SetSelectItem(setSelectedItem);
                // BeginInvoke returns at once, so a read right after this call from a worker
                // thread may still see the old item.
                BeginInvoke(d, new object[] { value });

            } else {
                 combo.SelectedItem = value;

            }
        }

        delegate object GetSelectItem();
        private object getSelectedItem() {
            if (combo.InvokeRequired) {
                GetSelectItem d =
                    new GetSelectItem(getSelectedItem);
                return combo.Invoke(d);

            } else {
                return combo.SelectedItem;

            }
        }

        protected override void WndProc(ref Message m) {
            base.WndProc(ref m);
        }

        /// <summary>
        /// Packs two 16-bit values into an lParam, with x in the low word and y in the high word.
        /// With Width 218, MakeLParam(214, 4) gives (4 &lt;&lt; 16) | 214 = 262358.
        /// </summary>
        private static IntPtr MakeLParam(int loWord, int hiWord) {
            return (IntPtr)((hiWord << 16) | (loWord & 0xFFFF));
        }

        delegate void DoDropDown();
        /// <summary>
        /// Posts a left-button press and release to this control's own window procedure, 4 pixels
        /// in from the right edge and 4 down from the top, then opens the combo's list. The parent's cursor
        /// is saved first and put back afterwards.
        /// </summary>
        public void doDropDown() {
            if (combo.InvokeRequired) {
                DoDropDown d =
                    new DoDropDown(doDropDown);
                BeginInvoke(d, new object[] { });

            } else {
                // The point is in the control's client coordinates, near its top-right corner,
                // where the search button sits.
                var pos = MakeLParam(Width - 4, 4);
                var csr = combo.Parent.Cursor;
                // A wParam of 1 marks the left button as held during the press.
                var m = Message.Create(Handle, WM_LBUTTONDOWN, (IntPtr) 1, pos);
                WndProc(ref m);
                // Reuses the same message and changes only its code, so the release goes to the
                // same point.
                m.Msg = WM_LBUTTONUP;
                WndProc(ref m);
                combo.DroppedDown = true;
                combo.Parent.Cursor = csr;
            }
        }

        public void clearItems() {
            if (combo.InvokeRequired) {
                ClearItems d =
                    new ClearItems(clearItems);
                BeginInvoke(d, new object[] { });

            } else {
                combo.Items.Clear();
            }
        }

        public void addItems(object item) {
            if (combo.InvokeRequired) {
                AddItems d =
                    new AddItems(addItems);
                // Posts through the combo rather than the control, unlike most other setters; the
                // result is the same UI thread.
                combo.BeginInvoke(d, new object[] { item });

            } else {
                combo.Items.Add(item);
            }
        }

        public int countItems() {
            if (combo.InvokeRequired) {
                CountItems d =
                    new CountItems(countItems);
                return (int)combo.Invoke(d);

            } else {
                return combo.Items.Count;
            }
        }

        /// <summary>
        /// Returns the combo's live collection, so changes made through it change the shown list
        /// directly.
        /// </summary>
        public ComboBox.ObjectCollection Items {
            get {
                return getSelectedItems();
            }
        }

        delegate ComboBox.ObjectCollection GetSelectItems();
        private ComboBox.ObjectCollection getSelectedItems() {
            if (combo.InvokeRequired) {
                GetSelectItems d =
                    new GetSelectItems(getSelectedItems);
                return (ComboBox.ObjectCollection)combo.Invoke(d);

            } else {
                return combo.Items;

            }
        }
        #endregion

        protected void OnSearchButtonClick(EventArgs e) {
            // Skips raising the event when no handler is attached, since invoking a null delegate
            // would throw.
            if (SearchButtonClick != null) {
                SearchButtonClick(this, e);
            }
        }

        #region Estilos
        private void btnSearch_Click(object sender,EventArgs e) {
            OnSearchButtonClick(e);
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo is anchored left and right, so it stretches with the control's width. The
        /// button is anchored top-right, so it keeps its 19-pixel width beside the right edge, from
        /// x 197 to 216 in the 218-wide control.
        /// </summary>
        private void InitializeComponent() {
            this.combo = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // combo
            // 
            this.combo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.combo.FormattingEnabled = true;
            this.combo.Location = new System.Drawing.Point(0, 0);
            this.combo.Name = "combo";
            this.combo.Size = new System.Drawing.Size(196, 21);
            this.combo.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch.Location = new System.Drawing.Point(197, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(19, 18);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // ZalvovexUserCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.combo);
            this.Name = "ZalvovexUserCombo";
            this.Size = new System.Drawing.Size(218, 20);
            this.ResumeLayout(false);
        }
    }
}
