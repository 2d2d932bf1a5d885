/*
 * Shows a title label, a code box, a description box (read-only by default), a search button and
 * an add button (hidden by default) as one composite field, in one row or stacked depending on the
 * chosen layout. Most properties pass straight through to a child control. ControlSize,
 * CodeMaxLength and DescriptionMaxLength go through resize, which sets the box widths from
 * character counts and then calls reOrder. reOrder places every child for the current layout, sets
 * the control's own width and height, and raises SizeChanged. Clicks, key presses and leaving the
 * code box are raised again as this control's own events, with the control as sender.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using IxraRex;
using Imagenes = IxraRex;

namespace Zalvovex.WinForms.Controllers.Controls
{
	public partial class ZalvovexFakeCombo : System.Windows.Forms.UserControl
	{
		#region Fields o atributos
                /// <summary>
                /// The integer value of this enum is used by resize as the pixel width per
                /// character, so changing the enum's numeric values changes both text box widths.
                /// </summary>
                private FixedNumericBox.ControlSizeEnum _controlSize = FixedNumericBox.ControlSizeEnum.STANDARD;
		/// <summary>
		/// Kept in step with codeTextBox.MaxLength only through the CodeMaxLength setter; until
		/// that setter runs, the box's MaxLength is not taken from this field.
		/// </summary>
		private int codeChars = 10;
		/// <summary>
		/// Only sets the description box width in resize; nothing here limits how much text the
		/// description box accepts.
		/// </summary>
		private int descChars = 30;
		/// <summary>
		/// Starts as Layout1, the enum's first member. The designer's Size assignment raises
		/// OnSizeChanged during construction, so Layout1 is already applied by the time the
		/// constructor returns.
		/// </summary>
		private ZalvovexFakeComboLayout layout;
		#endregion

		#region
		
		#region Atributos propios
		
		#region 1. Darle tamaño a la letra de los controles de texto
		[Category("Appearance")]
		[Description("Indica el tamaño del control y su fuente.")]
		[DefaultValue(FixedNumericBox.ControlSizeEnum.STANDARD)]
		public FixedNumericBox.ControlSizeEnum ControlSize 
		{
			get 
			{
				return _controlSize;
			}
			set 
			{
				// Each case rebuilds the five fonts with the same family, style, unit and charset
				// and changes only the size. A value outside the four cases leaves the fonts as
				// they are but still runs resize.
				_controlSize = value;
				switch (value)
				{
					case FixedNumericBox.ControlSizeEnum.SMALL:
						// The point sizes are 6.75 for SMALL, 8.25 for STANDARD, 11.25 for BIG and
						// 14.25 for HUGE.
						codeTextBox.Font = new Font(codeTextBox.Font.FontFamily, 6.75f, codeTextBox.Font.Style, codeTextBox.Font.Unit, codeTextBox.Font.GdiCharSet);
						descriptionTextBox.Font = new Font(descriptionTextBox.Font.FontFamily, 6.75f, descriptionTextBox.Font.Style, descriptionTextBox.Font.Unit, descriptionTextBox.Font.GdiCharSet);
						lblTitle.Font = new Font(lblTitle.Font.FontFamily, 6.75f, lblTitle.Font.Style, lblTitle.Font.Unit, lblTitle.Font.GdiCharSet);
						searchButton.Font = new Font(searchButton.Font.FontFamily, 6.75f, searchButton.Font.Style, searchButton.Font.Unit, searchButton.Font.GdiCharSet);
						addButton2.Font = new Font(addButton2.Font.FontFamily, 6.75f, addButton2.Font.Style, addButton2.Font.Unit, addButton2.Font.GdiCharSet);
						break;

						
					case FixedNumericBox.ControlSizeEnum.STANDARD:
						codeTextBox.Font = new Font(codeTextBox.Font.FontFamily, 8.25f, codeTextBox.Font.Style, codeTextBox.Font.Unit, codeTextBox.Font.GdiCharSet);
						descriptionTextBox.Font = new Font(descriptionTextBox.Font.FontFamily, 8.25f, descriptionTextBox.Font.Style, descriptionTextBox.Font.Unit, descriptionTextBox.Font.GdiCharSet);
						lblTitle.Font = new Font(lblTitle.Font.FontFamily, 8.25f, lblTitle.Font.Style, lblTitle.Font.Unit, lblTitle.Font.GdiCharSet);
						searchButton.Font = new Font(searchButton.Font.FontFamily, 8.25f, searchButton.Font.Style, searchButton.Font.Unit, searchButton.Font.GdiCharSet);
						addButton2.Font = new Font(addButton2.Font.FontFamily, 8.25f, addButton2.Font.Style, addButton2.Font.Unit, addButton2.Font.GdiCharSet);

						break;

						
					case FixedNumericBox.ControlSizeEnum.BIG:
						codeTextBox.Font = new Font(codeTextBox.Font.FontFamily, 11.25f, codeTextBox.Font.Style, codeTextBox.Font.Unit, codeTextBox.Font.GdiCharSet);
						descriptionTextBox.Font = new Font(descriptionTextBox.Font.FontFamily, 11.25f, descriptionTextBox.Font.Style, descriptionTextBox.Font.Unit, descriptionTextBox.Font.GdiCharSet);
						lblTitle.Font = new Font(lblTitle.Font.FontFamily, 11.25f, lblTitle.Font.Style, lblTitle.Font.Unit, lblTitle.Font.GdiCharSet);
						searchButton.Font = new Font(searchButton.Font.FontFamily, 11.25f, searchButton.Font.Style, searchButton.Font.Unit, searchButton.Font.GdiCharSet);
						addButton2.Font = new Font(addButton2.Font.FontFamily, 11.25f, addButton2.Font.Style, addButton2.Font.Unit, addButton2.Font.GdiCharSet);
						break;

						
					case FixedNumericBox.ControlSizeEnum.HUGE:
						codeTextBox.Font = new Font(codeTextBox.Font.FontFamily, 14.25f, codeTextBox.Font.Style, codeTextBox.Font.Unit, codeTextBox.Font.GdiCharSet);
						descriptionTextBox.Font = new Font(descriptionTextBox.Font.FontFamily, 14.25f, descriptionTextBox.Font.Style, descriptionTextBox.Font.Unit, descriptionTextBox.Font.GdiCharSet);
						lblTitle.Font = new Font(lblTitle.Font.FontFamily, 14.25f, lblTitle.Font.Style, lblTitle.Font.Unit, lblTitle.Font.GdiCharSet);							
						searchButton.Font = new Font(searchButton.Font.FontFamily, 14.25f, searchButton.Font.Style, searchButton.Font.Unit, searchButton.Font.GdiCharSet);
						addButton2.Font = new Font(addButton2.Font.FontFamily, 14.25f, addButton2.Font.Style, addButton2.Font.Unit, addButton2.Font.GdiCharSet);
						break;
				} // Fin switch
				// Runs after the font changes because reOrder sizes the buttons and the control
				// from codeTextBox.Height, and resize also applies the new per-character width.
				this.resize();
			}
		}
		#endregion // 1

		#region 2. Darle layout a los controles
		[Category("Layout")]
		[Description("Indica el layout de los componentes del control.")]
		[DefaultValue(ZalvovexFakeComboLayout.Layout1)]
		public ZalvovexFakeComboLayout ControlsLayout {
			get {return layout;}
			set 
			{
				layout = value;
				// Applied at once, so switching layouts moves the children and changes the
				// control's outer size.
				this.reOrder();
			}
		}
		#endregion // 2

		#region 3. Otras propiedades
		#region Nuevos atributos
		[Category("Domain")]
		[DefaultValue("")]
		[Description("Texto mostrado en el area de Titulo.")]
		public string Title 
		{
			get {return lblTitle.Text;}
			set 
			{
				lblTitle.Text = value;
			}
		}
		

		[Category("Domain")]
		[DefaultValue("")]
		[Description("Texto mostrado en el area de código.")]
		public string Code 
		{
			get {return codeTextBox.Text;}
			set 
			{
				codeTextBox.Text = value;
			}
		}

		[Category("Domain")]
		[DefaultValue("")]
		[Description("Texto mostrado en el area de descripción.")]
		public string Description 
		{
			get {return descriptionTextBox.Text;}
			set 
			{
				descriptionTextBox.Text = value;
			}
		}
		
		[Category("Appearance")]
		[DefaultValue(ContentAlignment.MiddleLeft)]
		[Description("Determina la justificación del titulo.")]
		public ContentAlignment TitleAlignment 
		{
			get {return lblTitle.TextAlign;}
			set {lblTitle.TextAlign = value;}
		}

		[DefaultValue(100)]
		[Category("Domain")]
		[Description("Largo en pixeles del area de titulo.")]
		public int TitleWidth 
		{
			get {return lblTitle.Width;}
			set 
			{
				// In Layout1 to Layout3 the code box starts at the title width plus 4, so the
				// layout must be redone. Layout4 and Layout5 put the code box at X 0 under the
				// title instead.
				lblTitle.Width = value;
				this.reOrder();
			}
		}

		[Category("Domain")]
		[DefaultValue(10)]
		[Description("Largo en caracteres del area de código.")]
		public int CodeMaxLength 
		{
			get {return codeChars;}
			set 
			{
				codeChars = value;
				// MaxLength caps how much can be typed, and resize turns the same count into a
				// width. For example, with a per-character value of 7, 10 characters give 10*7+6 =
				// 76 pixels.
				codeTextBox.MaxLength = value;
				this.resize();
			}
		}

		[Category("Domain")]
		[DefaultValue(30)]
		[Description("Largo en caracteres del area de descripción.")]
		public int DescriptionMaxLength 
		{
			get {return descChars;}
			set 
			{
				// Changes only the width of the description box, through resize.
				descChars = value;
				this.resize();
			}
		}

		[Category("Domain")]
		[DefaultValue(false)]
		[Description("Indica si el código es de solo lectura o no.")]
		public bool CodeReadOnly 
		{
			get {return codeTextBox.ReadOnly;}
			set {codeTextBox.ReadOnly = value;}
		}

		[Category("Domain")]
		[DefaultValue(true)]
		[Description("Indica se la descripción es de solo lectura o no.")]
		public bool DescriptionReadOnly 
		{
			get {return descriptionTextBox.ReadOnly;}
			set {descriptionTextBox.ReadOnly = value;}
		}
		
		[Category("Domain")]
		[DefaultValue(false)]
		[Description("Indica si el boton de busqueda esta habilitado o no.")]
		public bool SearchButtonEnabled
		{
			get {return searchButton.Enabled;}
			set {
				// While the code box is read-only the button is forced off whatever value is
				// passed. Making the code read-only afterwards does not disable a button that is
				// already enabled, so set CodeReadOnly first.
				if(this.codeTextBox.ReadOnly)
					this.searchButton.Enabled = false;
				else
					this.searchButton.Enabled = value;
			}
		}

		[Category("Domain")]
		[DefaultValue(true)]
		[Description("Indica si el boton de agregar esta habilitado o no.")]
		public bool AddButtonEnabled
		{
			get {return addButton2.Enabled;}
			set {addButton2.Enabled = value;}
		}

		[Category("Domain")]
		[DefaultValue(false)]
		[Description("Indica si el boton de agregar esta visible o no.")]
		public bool AddButtonVisible
		{
            get { return getAddButtonVisible(); }
			set {this.setAddButtonVisible(value);}
		}
        /// <summary>
        /// Through these delegates the getter and setter call themselves again on the control's UI
        /// thread when used from another thread.
        /// </summary>
        private delegate void SetAddButtonVisible(bool value);
        private delegate bool GetAddButtonVisible();
        private void setAddButtonVisible(bool value)
        {
            // Invoke blocks until the UI thread has run the call, so the value is applied before
            // the setter returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new SetAddButtonVisible(setAddButtonVisible), value);
            }
            else addButton2.Visible = value;
        }
        private bool getAddButtonVisible()
        {
            if (this.InvokeRequired)
            {
                // Passing null supplies no arguments, which matches the parameterless delegate.
                // The boxed result is unboxed to bool.
                return (bool)this.Invoke(new GetAddButtonVisible(getAddButtonVisible), null);
            }
            else return this.addButton2.Visible;
        }

		[Category("Appearance")]
		[Description("Determina la fuente del titulo (Size es ignorado).")]
		public Font FontTitle 
		{
			get {return lblTitle.Font;}
			set
			{
				// Keeps the label's current size, so only ControlSize changes title font size.
				// Family, style, unit and charset come from the value passed in.
				lblTitle.Font = new Font(value.FontFamily, this.lblTitle.Font.Size, value.Style,value.Unit, value.GdiCharSet);
			}
		}

		[Category("Appearance")]
		[Description("Determina la fuente del código (Size es ignorado).")]
		public Font FontCode 
		{
			get {return codeTextBox.Font;}
			set {codeTextBox.Font = new Font(value.FontFamily, this.codeTextBox.Font.Size, value.Style,value.Unit, value.GdiCharSet);}
		}

		[Category("Appearance")]
		[Description("Determina la fuente de la descripción (Size es ignorado).")]
		public Font FontDescription 
		{
			get {return descriptionTextBox.Font;}
			set {descriptionTextBox.Font = new Font(value.FontFamily, this.descriptionTextBox.Font.Size, value.Style,value.Unit, value.GdiCharSet);}
		}

		public override Font Font {
			get { return base.Font; }
			set
			{
				// Like the Font* properties above, this keeps the control's current size and takes
				// the rest from the new font.
				base.Font = new Font(value.FontFamily, this.Font.Size, value.Style,value.Unit, value.GdiCharSet);
			}
		}

		
		#endregion //3
		#endregion
		#endregion //Attributes

		#region Overrides

		#region Text
		public override string Text 
		{
			// Text reads and writes the code box, not the title or the description.
			get { return this.Code; }
			set { this.Code = value;}
		}
		#endregion //Text

		#endregion

		#region Events
		#region SearchButtonClick
		public event EventHandler SearchButtonClick;
		/// <summary>
		/// Raises the event with this control as sender rather than the inner button, so handlers
		/// can read Code or Description from it.
		/// </summary>
		protected void OnSearchButtonClick(EventArgs e)
		{
			if (SearchButtonClick != null)
				SearchButtonClick(this, e);
		}

		private void searchButton_Click(object sender, System.EventArgs e)
		{
			this.OnSearchButtonClick(e);
		}
		#endregion //SearchButtonClick

		#region CodeKeyDown
		public event KeyEventHandler  CodeKeyDown;
		/// <summary>
		/// Passes on the same KeyEventArgs object that the inner box received.
		/// </summary>
		protected void OnCodeKeyDown(KeyEventArgs e)
		{
			if (CodeKeyDown != null)
				CodeKeyDown(this, e);
		}
		private void txtCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.OnCodeKeyDown (e);
		}
		#endregion //CodeKeyDown

		#region CodeLeave
		public event EventHandler CodeLeave;
		protected void OnCodeLeave(EventArgs e)
		{
			if (CodeLeave != null)
				CodeLeave(this, e);
		}
		private void txtCode_Leave(object sender, System.EventArgs e)
		{
			this.OnCodeLeave(e);
		}
		#endregion //CodeLeave

		#region Enter
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			// When the control gets focus, for example by tabbing into it, focus goes straight to
			// the code box.
			codeTextBox.Focus();
		}
		#endregion //Enter

		#region AddButtonClick
		public event EventHandler AddButtonClick;
		protected void OnAddButtonClick(EventArgs e)
		{
			if (AddButtonClick != null)
				AddButtonClick(this, e);
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			this.OnAddButtonClick (e);
		}
		#endregion //AddButtonClick

			#region SizeChanged
		protected override void OnSizeChanged(EventArgs e)
		{
			// base.OnSizeChanged is not called here because reOrder calls it at its end. Setting
			// Width and Height inside reOrder can raise this again, and that pass works out the
			// same positions.
			this.reOrder();
		}
		#endregion //SizeChanged

		#endregion

		#region Functions

		#region resize
		/// <summary>
		/// Each width is characters times (int)_controlSize plus 6; for example, 30 characters at 7
		/// per character give 216. The new widths are then passed on to reOrder.
		/// </summary>
		private void resize() 
		{
			//control Code
			codeTextBox.Width = codeChars * (int)_controlSize + 6;
			//control Description
			descriptionTextBox.Width = descChars * (int)_controlSize + 6;

			this.reOrder();
		}
		#endregion //resize

		#region reOrder
		/// <summary>
		/// In Layout1 everything sits on one row, each part 4 pixels after the one before it and
		/// the buttons 1 pixel lower. With a title width of 100, a code width of 76 and a
		/// description width of 216, the code box is at 104, the description at 184 and the search
		/// button at 404. Buttons are square, 2 pixels shorter than the code box.
		/// </summary>
		private void reOrder() 
		{
			switch(this.layout)
			{
				case ZalvovexFakeComboLayout.Layout1:
					descriptionTextBox.Visible = true;
					codeTextBox.Location = new Point(lblTitle.Width + 4, 0);
					descriptionTextBox.Location = new Point(codeTextBox.Width + codeTextBox.Location.X + 4, 0);
					searchButton.Location = new Point(descriptionTextBox.Width + descriptionTextBox.Location.X + 4, 1);
					addButton2.Location = new Point(searchButton.Width + searchButton.Location.X + 1, 1);
					searchButton.Height = codeTextBox.Height - 2;
					searchButton.Width = searchButton.Height;
					addButton2.Height = codeTextBox.Height - 2;
					addButton2.Width = addButton2.Height;
					// The control's width ends at the add button's right edge, so there is room
					// for the add button even while it is hidden.
					this.Width = addButton2.Location.X + addButton2.Width;
					this.Height = codeTextBox.Height;
					lblTitle.Height = codeTextBox.Height;
					break;
				case ZalvovexFakeComboLayout.Layout2:
					descriptionTextBox.Visible = true;
					codeTextBox.Location = new Point(lblTitle.Width + 4, 0);
					// The description goes directly below the code box, 2 pixels down, lined up
					// with the code box's left edge.
					descriptionTextBox.Location = new Point(lblTitle.Width + 4, codeTextBox.Height + 2);
					searchButton.Height = codeTextBox.Height - 2;
					searchButton.Width = searchButton.Height;
					addButton2.Height = codeTextBox.Height - 2;
					addButton2.Width = addButton2.Height;
					// The add button lines up with the description's right edge, but never so far
					// left that it would overlap the code box. For example, a description at X 104
					// and width 216 with 19-pixel buttons gives 301, compared with 104+76+19+5 =
					// 204, so X is 301 and the search button is at 281.
					addButton2.Location = new Point(Math.Max(descriptionTextBox.Width + descriptionTextBox.Location.X - addButton2.Width, codeTextBox.Location.X + codeTextBox.Width + searchButton.Width + 1 + 4), 1);
					searchButton.Location = new Point(addButton2.Location.X - searchButton.Width - 1, 1);
					this.Width = addButton2.Location.X + addButton2.Width;
					this.Height = descriptionTextBox.Location.Y + descriptionTextBox.Height;
					lblTitle.Height = codeTextBox.Height;
					break;
				case ZalvovexFakeComboLayout.Layout3:
					// The description is only hidden; its text and properties are kept.
					descriptionTextBox.Visible = false;
					codeTextBox.Location = new Point(lblTitle.Width + 4, 0);
					searchButton.Height = codeTextBox.Height - 2;
					searchButton.Width = searchButton.Height;
					addButton2.Height = codeTextBox.Height - 2;
					addButton2.Width = addButton2.Height;
					searchButton.Location = new Point(codeTextBox.Width + codeTextBox.Location.X + 4, 1);
					addButton2.Location = new Point(searchButton.Width + searchButton.Location.X + 1, 1);
					this.Width = addButton2.Location.X + addButton2.Width;
					this.Height = codeTextBox.Height;
					lblTitle.Height = codeTextBox.Height;
					break;
				case ZalvovexFakeComboLayout.Layout4:
					descriptionTextBox.Visible = false;
					lblTitle.Height = codeTextBox.Height;
					// The title sits on its own row and the code box goes below it at X 0. The
					// buttons are 1 pixel lower than the code box's top.
					codeTextBox.Location = new Point(0,lblTitle.Height + 2);
					searchButton.Height = codeTextBox.Height - 2;
					searchButton.Width = searchButton.Height;
					searchButton.Location = new Point(codeTextBox.Width + codeTextBox.Location.X + 4, lblTitle.Height + 3);
					addButton2.Location = new Point(searchButton.Width + searchButton.Location.X + 1, lblTitle.Height + 3);
					this.Width = addButton2.Location.X + addButton2.Width;
					this.Height = codeTextBox.Height + codeTextBox.Location.Y;
					break;
				case ZalvovexFakeComboLayout.Layout5:
					descriptionTextBox.Visible = true;
					lblTitle.Height = codeTextBox.Height;
					codeTextBox.Location = new Point(0,lblTitle.Height + 2);
					// Title, code and description are stacked at X 0, each 2 pixels below the one
					// above. The buttons use the Layout2 right-alignment rule on the code row.
					descriptionTextBox.Location = new Point(0, codeTextBox.Location.Y + codeTextBox.Height + 2);
					searchButton.Height = codeTextBox.Height - 2;
					searchButton.Width = searchButton.Height;
					addButton2.Location = new Point(Math.Max(descriptionTextBox.Width + descriptionTextBox.Location.X - addButton2.Width, codeTextBox.Location.X + codeTextBox.Width + searchButton.Width + 1 + 4), lblTitle.Height + 3);
					searchButton.Location = new Point(addButton2.Location.X - searchButton.Width - 1, lblTitle.Height + 3);
					this.Width = addButton2.Location.X + addButton2.Width;
					this.Height = descriptionTextBox.Height + descriptionTextBox.Location.Y;
					break;
			}
			// Raised after every layout pass, including calls from property setters, even when the
			// outer size did not change.
			base.OnSizeChanged(new EventArgs());
		}
		#endregion //reOrder

		#endregion //Functions
		
		#endregion

		public ZalvovexFakeCombo()
		{
			//
			// Requerido para la compatibilidad con el Diseñador de Windows.Forms
			//
			InitializeComponent();

			// The add button shows its image as a normal image. The search button's image is a
			// background that the designer appearance stretches to fit the button.
			this.addButton2.Appearance.Image = Imagenes.Imagenes.GetImagenAgregar();
			this.searchButton.Appearance.ImageBackground = Imagenes.Imagenes.GetImagenBuscar();
			// Only the search button gets a tooltip, shown as a balloon.
			this.toolTip.SetToolTip(this.searchButton, "Presione aquí para buscar un ítem");
		}


        #region Input handler
        private void codeTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnCodeKeyDown(e);
        }

        private void codeTextBox_Leave(object sender, EventArgs e)
        {
            this.OnCodeLeave(e);
        }
        #endregion

		#region Declaración de enumerados y estructuras
		/// <summary>
		/// Layout1 is value 0 and the default. The alias names share their values, so reOrder
		/// handles them through the Layout5 and Layout2 cases without extra branches.
		/// </summary>
		public enum ZalvovexFakeComboLayout
		{
			Layout1,
			Layout2,
			Layout3,
			Layout4,
			Layout5,
			// The name other callers give to Layout5 (title, code and description stacked).
			VERTICAL = Layout5,
			// The name ExportacionDatosContaplusForm gives to Layout2 (buttons on the top row, description under the code).
			SearchOnTopDoubleField = Layout2,
		}
		#endregion //Enums
	}
}
