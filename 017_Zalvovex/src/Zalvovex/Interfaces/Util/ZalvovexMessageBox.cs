using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using IxraRex;

namespace Zalvovex.Interfaces.Util
{
    /// <summary>
    /// Every Show call builds a new form into the shared static fields below, and all handlers act
    /// on whatever those fields hold at the time. For that reason only one dialog may be open at a
    /// time.
    /// </summary>
    public class ZalvovexMessageBox : System.Windows.Forms.Form
    {
        #region Declaraciones globales

        // Instancia global
        private static ZalvovexMessageBox newMessageBox;

        // Controles globales
        private static Label frmTitle, frmMessage;
        private static PictureBox pIcon;
        private static FlowLayoutPanel flpButtons;

        // Iconos globales
        private static Icon frmIcon;

        // Botones globales
        private static Button btnOK, btnAbort, btnRetry, btnIgnore, btnCancel, btnYes, btnNo;

        // Guarda el boton pulsado (responsable de mostrar el valor de retorno del MessageBox)
        private static DialogResult ZalvovexReturnButton;

        // Controles globales para los clicks y el movimiento del form del ZalvovexMessageBox
        private static Point lastPoint;
        private static bool isMouseDown = false;

        #endregion

        #region UI - GUI - Interfaz
        /// <summary>
        /// Enumeracion para los tipos de botones de la ZalvovexMessageBox
        /// </summary>
        public enum ZalvovexButtons
        {
            AbortRetryIgnore,
            OK,
            OKCancel,
            RetryCancel,
            YesNo,
            YesNoCancel,
            // Other names that callers give to these buttons.
            Ok = OK, Aceptar = OK, Accept = OK, OkCancel = OKCancel, SiNo = YesNo, Yes_No = YesNo, Yes_No_Cancel = YesNoCancel, VerificarAceptarCancelar = OKCancel,
            btnOK = OK, btnOKCancelar = OKCancel, Close = OK, SaveNoCancel = YesNoCancel, SiNoCancelar = YesNoCancel, SaveCancel = YesNoCancel, Button1 = OK
        }

        /// <summary>
        /// Enumeracion para los estilos de color de fondo
        /// </summary>
        public enum ZalvovexStyle
        {
            Defecto,
            Atencion,
            MuchaAtencion,
            Informacion,
            // Other names that callers give to these styles.
            Advertencia = Atencion
        }

        /// <summary>
        /// Enumeracion para los iconos de la ZalvovexMessageBox
        /// </summary>
        public enum ZalvovexIcon
        {
            Error,
            Explorer,
            Find,
            Information,
            Mail,
            Media,
            Print,
            Question,
            RecycleBinEmpty,
            RecycleBinFull,
            Stop,
            User,
            Warning,
            // Other names that callers give to these icons.
            Exclamation = Warning, WavingWarning = Warning, Wait = Information, WavingCheck = Information,
            WavingCross = Error, WavingWarningRed = Error, WavingWarningRedAlterno = Error,
            Info = Information, Informacion = Information, Asterisk = Information, Advertencia = Warning, WARNING = Warning,
            Exclamacion = Warning, Interrogacion = Question, WarningMessage = Warning,
            ERROR = Error, errorGrave = Error, infomativo = Information, INFORMATION = Information, Mensaje = Information,
            Pregunta = Question, interrogante = Question, Aviso = Warning,
            iError = Error, iStop = Stop, iWarning = Warning, iQuestion = Question, Error_ = Error, error = Error,
            ErrorIcon = Error, QuestionIcon = Question, WarningIcon = Warning,
            Asterisco = Information, Waiting = Information, Warning2 = Warning, Grafico = Information,
            // The box always draws an icon: callers asking for none get the information one.
            None = Information
        }

        /// <summary>
        /// Construimos la ventana ZalvovexMessageBox
        /// </summary>
        /// <param name="title">Titulo de la ZalvovexMessageBox</param>
        private static void BuildMessageBox(string title)
        {
            // Nueva instancia
            newMessageBox = new ZalvovexMessageBox();
            newMessageBox.Text = title;
            newMessageBox.ShowInTaskbar = true;
            newMessageBox.TopMost = true;
            newMessageBox.Size = new Size(400, 200);
            newMessageBox.StartPosition = FormStartPosition.CenterScreen;
            // With no system caption, the title text comes from frmTitle, the bar from the Paint
            // handler, and dragging from the mouse handlers on frmTitle.
            newMessageBox.FormBorderStyle = FormBorderStyle.None;
            newMessageBox.Paint += new PaintEventHandler(newMessageBox_Paint);
            newMessageBox.Load += new EventHandler(newMessageBox_Load);
            // Disposed once its ShowDialog has returned (see the buttons' handlers).
            newMessageBox.Closed += delegate(object sender, EventArgs e) { ((Form)sender).BeginInvoke(new MethodInvoker(((Form)sender).Dispose)); };
            newMessageBox.BackColor = Color.White;
            newMessageBox.Icon = IxraRex.Imagenes.GetIconoEjecutable();

            // Principal
            TableLayoutPanel ZalvovexMessageBoxRoot = new TableLayoutPanel();
            ZalvovexMessageBoxRoot.RowCount = 3;
            ZalvovexMessageBoxRoot.ColumnCount = 0;
            ZalvovexMessageBoxRoot.Dock = DockStyle.Fill;
            // Rows fill in the order the controls are added below: title, body, buttons. With the
            // 200-px window and 5 + 2 px of vertical padding, the message row gets 200 - 7 - 22 -
            // 50 = 121 px.
            ZalvovexMessageBoxRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            ZalvovexMessageBoxRoot.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            ZalvovexMessageBoxRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            ZalvovexMessageBoxRoot.BackColor = Color.Transparent;
            ZalvovexMessageBoxRoot.Padding = new Padding(2, 5, 2, 2);

            // Titulo del mensaje
            frmTitle = new Label();
            frmTitle.Dock = DockStyle.Fill;
            frmTitle.BackColor = Color.Transparent;
            frmTitle.ForeColor = Color.White;
            frmTitle.Font = new Font("Tahoma", 9, FontStyle.Bold);
            // Only the title label drags the window; the message area and the buttons do not.
            frmTitle.MouseDown += new MouseEventHandler(newMessageBox_MouseDown);
            frmTitle.MouseMove += new MouseEventHandler(newMessageBox_MouseMove);
            frmTitle.MouseUp += new MouseEventHandler(newMessageBox_MouseUp);

            // Mensaje
            frmMessage = new Label();
            frmMessage.Dock = DockStyle.Fill;
            frmMessage.BackColor = Color.White;
            frmMessage.Font = new Font("Tahoma", 9, FontStyle.Regular);
            frmMessage.Text = "";

            // Icono del mensaje
            pIcon = new PictureBox();

            // Estilo por defecto
            style = ZalvovexStyle.Defecto;

            // Sin boton pulsado todavia
            ZalvovexReturnButton = DialogResult.None;

            // Botones
            flpButtons = new FlowLayoutPanel();
            // With a right-to-left flow, the first-added button sits at the right edge, 5 px in
            // from the padding.
            flpButtons.FlowDirection = (FlowDirection.RightToLeft);
            flpButtons.Padding = new Padding(0, 5, 5, 0);
            flpButtons.Dock = DockStyle.Fill;
            flpButtons.BackColor = Color.FromArgb(240, 240, 240);

            // Cuerpo
            TableLayoutPanel iconWrapper = new TableLayoutPanel();
            iconWrapper.BackColor = Color.White;
            iconWrapper.Dock = DockStyle.Fill;
            iconWrapper.ColumnCount = 2;
            iconWrapper.RowCount = 0;
            iconWrapper.Padding = new Padding(4, 5, 4, 4);
            iconWrapper.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            iconWrapper.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // Controls are added in column order, so the icon goes into the 50-px column and the
            // message into the rest. The icon column keeps its width even when no icon is set.
            iconWrapper.Controls.Add(pIcon);
            iconWrapper.Controls.Add(frmMessage);

            // Aplicar los controles
            ZalvovexMessageBoxRoot.Controls.Add(frmTitle);
            ZalvovexMessageBoxRoot.Controls.Add(iconWrapper);
            ZalvovexMessageBoxRoot.Controls.Add(flpButtons);
            newMessageBox.Controls.Add(ZalvovexMessageBoxRoot);
        }
        #endregion

        #region Animaciones y estilo
        private static ZalvovexStyle style;
        private static LinearGradientBrush frmLGBL, frmLGBR;
        private static Pen frmPen;
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = false)]
        static extern bool MessageBeep(uint type);

        /// <summary>
        /// Evento Load del MessageBox
        /// </summary>
        private static void newMessageBox_Load(object sender, EventArgs e)
        {
            // This runs inside ShowDialog, so it sees the style set by the Show overload after
            // BuildMessageBox. BuildMessageBox resets style to Defecto, so a blink never carries
            // over to the next dialog. Only MuchaAtencion blinks.
            switch (style)
            {
                case ZalvovexStyle.MuchaAtencion:
                    // Efecto blink
                    BlinkEffect(newMessageBox);

                    break;
            }
        }

        /// <summary>
        /// Aplica los esilos de fondo dependiendo del enum ZalvovexStyle
        /// </summary>
        private static void newMessageBox_AplicarEstilo(Rectangle frmTitleL, Rectangle frmTitleR)
        {
            switch (style)
            {
                // Each half fades between the edge colour and the centre colour, so the title bar
                // is lightest in the middle and mirrored, with 164,189,255 at both edges and
                // 210,223,255 at the centre.
                case ZalvovexStyle.Informacion:
                case ZalvovexStyle.Defecto:
                    // Aplicar background al titulo
                    frmLGBL = new LinearGradientBrush(frmTitleL, Color.FromArgb(164, 189, 255),
                                                           Color.FromArgb(210, 223, 255),
                                                           LinearGradientMode.Horizontal);
                    frmLGBR = new LinearGradientBrush(frmTitleR, Color.FromArgb(210, 223, 255),
                                                           Color.FromArgb(164, 189, 255),
                                                           LinearGradientMode.Horizontal);
                    frmPen = new Pen(Color.FromArgb(164, 189, 255), 1);

                    break;

                // MuchaAtencion uses the same red scheme as Atencion and differs only by the blink
                // in Load. The red message text stays for the life of this form.
                case ZalvovexStyle.MuchaAtencion:
                case ZalvovexStyle.Atencion:
                    // Aplicar background al titulo
                    frmLGBL = new LinearGradientBrush(frmTitleL, Color.DarkRed,
                                                               Color.Red,
                                                               LinearGradientMode.Horizontal);
                    frmLGBR = new LinearGradientBrush(frmTitleR, Color.Red,
                                                               Color.DarkRed,
                                                               LinearGradientMode.Horizontal);
                    frmPen = new Pen(Color.DarkRed, 1);

                    // Aplicar color al texto del mensaje
                    frmMessage.ForeColor = Color.DarkRed;

                    break;
            }
        }

        /// <summary>
        /// Efecto blink
        /// </summary>
        /// <param name="form">Form al que aplicar la animacion</param>
        private static void BlinkEffect(Form form)
        {
            // Paso del 10% de la opacidad
            int perc = 10;

            // Each pass fades from above 1 down to about 0 and back up, in steps of 0.1 with a 5
            // ms wait per step. Form.Opacity clamps values outside 0..1. Four passes of roughly
            // two dozen steps block the UI thread for about half a second plus repaint time, all
            // before the dialog takes input. Floating-point steps can change the exact count by
            // one.
            for (int i = 0; i < 4; i++)
            {
                for (double j = 1.1; j > -0.1; j -= (perc * 0.01))
                {
                    form.Opacity = j;
                    form.Refresh();  // Refrescar la imagen
                    System.Threading.Thread.Sleep(5);
                }
                for (double k = 0.0; k < 1.1; k += (perc * 0.01))
                {
                    form.Opacity = k;
                    form.Refresh();  // Refrescar la imagen
                    System.Threading.Thread.Sleep(5);
                }
            }
        }
        #endregion

        #region Show(x) Overloads
        // Tipo .NET
        public static DialogResult Show(string Message)
        {
            // Construimos el ZalvovexMessageBox
            BuildMessageBox("");

            // Mensaje del ZalvovexMessageBox
            frmMessage.Text = Message;

            // Crear el boton por defecto
            ShowOKButton();
            // Overloads without a button set show only Aceptar. No title is passed here, so the
            // title label stays empty and the bar shows only the gradient.
            btnOK.Select();
            btnOK.Focus();

            // Mostrar la instancia
            newMessageBox.ShowDialog();

            // Retorna el valor del boton clickado
            return ZalvovexReturnButton;
        }
        public static DialogResult Show(IWin32Window owner, string Message)
        {
            // Construimos el ZalvovexMessageBox
            BuildMessageBox("");

            // Mensaje del ZalvovexMessageBox
            frmMessage.Text = Message;

            // Crear el boton por defecto
            ShowOKButton();
            btnOK.Select();
            btnOK.Focus();

            // Mostrar la instancia
            newMessageBox.ShowDialog(owner);

            // Retorna el valor del boton clickado
            return ZalvovexReturnButton;
        }
        public static DialogResult Show(string Message, string Title)
        {
            // Construimos el ZalvovexMessageBox
            BuildMessageBox(Title);

            // Titulo del ZalvovexMessageBox
            frmTitle.Text = Title;
            frmMessage.Text = Message;

            // Crear el boton por defecto
            ShowOKButton();
            btnOK.Select();
            btnOK.Focus();

            // Mostrar la instancia
            newMessageBox.ShowDialog();

            // Retorna el valor del boton clickado
            return ZalvovexReturnButton;
        }
        public static DialogResult Show(IWin32Window owner, string Message, string Title)
        {
            // Construimos el ZalvovexMessageBox
            BuildMessageBox(Title);

            // Titulo del ZalvovexMessageBox
            frmTitle.Text = Title;
            frmMessage.Text = Message;

            // Crear el boton por defecto
            ShowOKButton();
            btnOK.Select();
            btnOK.Focus();

            // Mostrar la instancia
            newMessageBox.ShowDialog(owner);

            // Retorna el valor del boton clickado
            return ZalvovexReturnButton;
        }
        public static DialogResult Show(string Message, string Title, ZalvovexButtons MButtons)
        {
            // Construimos el ZalvovexMessageBox
            BuildMessageBox(Title);

            // Titulo del ZalvovexMessageBox
            frmTitle.Text = Title;
            frmMessage.Text = Message;

            // Crear los botones que apareceran en el ZalvovexMessageBox
            ButtonStatements(MButtons);

            // Mostrar la instancia
            newMessageBox.ShowDialog();

            // Retorna el valor del boton clickado
            return ZalvovexReturnButton;
        }
        /// <summary>
        /// Focus is a zero-based position counted from the leftmost button; SetFocus does the
        /// mapping.
        /// </summary>
        public static DialogResult Show(string Message, string Title, ZalvovexButtons MButtons, int Focus)
        {
            // Construimos el ZalvovexMessageBox
            BuildMessageBox(Title);

            // Titulo del ZalvovexMessageBox
            frmTitle.Text = Title;
            frmMessage.Text = Message;

            // Crear los botones que apareceran en el ZalvovexMessageBox
            ButtonStatements(MButtons);

            // Focus
            SetFocus(Focus);

            // Mostrar la instancia
            newMessageBox.ShowDialog();

            // Retorna el valor del boton clickado
            return ZalvovexReturnButton;
        }
        public static DialogResult Show(IWin32Window owner, string Message, string Title, ZalvovexButtons MButtons)
        {
            // Construimos el ZalvovexMessageBox
            BuildMessageBox(Title);

            // Titulo del ZalvovexMessageBox
            frmTitle.Text = Title;
            frmMessage.Text = Message;

            // Crear los botones que apareceran en el ZalvovexMessageBox
            ButtonStatements(MButtons);

            // Mostrar la instancia
            newMessageBox.ShowDialog(owner);

            // Retorna el valor del boton clickado
            return ZalvovexReturnButton;
        }
        public static DialogResult Show(IWin32Window owner, string Message, string Title, ZalvovexButtons MButtons, int Focus)
        {
            // Construimos el ZalvovexMessageBox
            BuildMessageBox(Title);

            // Titulo del ZalvovexMessageBox
            frmTitle.Text = Title;
            frmMessage.Text = Message;

            // Crear los botones que apareceran en el ZalvovexMessageBox
            ButtonStatements(MButtons);

            // Focus
            SetFocus(Focus);

            // Mostrar la instancia
            newMessageBox.ShowDialog(owner);

            // Retorna el valor del boton clickado
            return ZalvovexReturnButton;
        }
        public static DialogResult Show(IWin32Window owner, string Message, string Title, ZalvovexButtons MButtons, ZalvovexIcon MIcon)
        {
            // Construimos el ZalvovexMessageBox
            BuildMessageBox(Title);

            // Titulo del ZalvovexMessageBox
            frmTitle.Text = Title;
            frmMessage.Text = Message;

            // Crear los botones que apareceran en el ZalvovexMessageBox
            ButtonStatements(MButtons);
            // This must run before the scaling below, which reads frmIcon. The icon is scaled to
            // 38×38 to fit the 50-px icon column. The beep also plays here, before the window
            // appears.
            IconStatements(MIcon);

            // Escalar y mostrar el icono
            System.Drawing.Image img = new Bitmap(frmIcon.ToBitmap(), 38, 38);
            pIcon.Image = img;

            // Mostrar la instancia
            newMessageBox.ShowDialog(owner);

            // Retorna el valor del boton clickado
            return ZalvovexReturnButton;
        }
        public static DialogResult Show(IWin32Window owner, string Message, string Title, ZalvovexButtons MButtons, ZalvovexIcon MIcon, int Focus)
        {
            // Construimos el ZalvovexMessageBox
            BuildMessageBox(Title);

            // Titulo del ZalvovexMessageBox
            frmTitle.Text = Title;
            frmMessage.Text = Message;

            // Crear los botones que apareceran en el ZalvovexMessageBox
            ButtonStatements(MButtons);
            IconStatements(MIcon);

            // Escalar y mostrar el icono
            System.Drawing.Image img = new Bitmap(frmIcon.ToBitmap(), 38, 38);
            pIcon.Image = img;

            // Focus
            SetFocus(Focus);

            // Mostrar la instancia
            newMessageBox.ShowDialog(owner);

            // Retorna el valor del boton clickado
            return ZalvovexReturnButton;
        }
        public static DialogResult Show(string Message, string Title, ZalvovexButtons MButtons, ZalvovexIcon MIcon)
        {
            // Construimos el ZalvovexMessageBox
            BuildMessageBox(Title);

            // Titulo del ZalvovexMessageBox
            frmTitle.Text = Title;
            frmMessage.Text = Message;

            // Crear los botones que apareceran en el ZalvovexMessageBox
            ButtonStatements(MButtons);
            IconStatements(MIcon);

            // Escalar y mostrar el icono
            System.Drawing.Image img = new Bitmap(frmIcon.ToBitmap(), 38, 38);
            pIcon.Image = img;

            // Mostrar la instancia
            newMessageBox.ShowDialog();

            // Retorna el valor del boton clickado
            return ZalvovexReturnButton;
        }
        /// <summary>
        /// This is the only overload that takes a style. It must assign style after
        /// BuildMessageBox, because BuildMessageBox resets it to Defecto.
        /// </summary>
        public static DialogResult Show(string Message, string Title, ZalvovexButtons MButtons, ZalvovexIcon MIcon, ZalvovexStyle Style)
        {
            // Construimos el ZalvovexMessageBox
            BuildMessageBox(Title);

            // Aplicamos el estilo
            style = Style;

            // Titulo del ZalvovexMessageBox
            frmTitle.Text = Title;
            frmMessage.Text = Message;

            // Crear los botones que apareceran en el ZalvovexMessageBox
            ButtonStatements(MButtons);
            IconStatements(MIcon);

            // Escalar y mostrar el icono
            System.Drawing.Image img = new Bitmap(frmIcon.ToBitmap(), 38, 38);
            pIcon.Image = img;

            // Mostrar la instancia
            newMessageBox.ShowDialog();

            // Retorna el valor del boton clickado
            return ZalvovexReturnButton;
        }
        public static DialogResult Show(string Message, string Title, ZalvovexButtons MButtons, ZalvovexIcon MIcon, int Focus)
        {
            // Construimos el ZalvovexMessageBox
            BuildMessageBox(Title);

            // Titulo del ZalvovexMessageBox
            frmTitle.Text = Title;
            frmMessage.Text = Message;

            // Crear los botones que apareceran en el ZalvovexMessageBox
            ButtonStatements(MButtons);
            IconStatements(MIcon);

            // Escalar y mostrar el icono
            System.Drawing.Image img = new Bitmap(frmIcon.ToBitmap(), 38, 38);
            pIcon.Image = img;

            // Focus
            SetFocus(Focus);

            // Mostrar la instancia
            newMessageBox.ShowDialog();

            // Retorna el valor del boton clickado
            return ZalvovexReturnButton;
        }
        #endregion

        #region Focus en la instancia
        /// <summary>
        /// Establece el foco en el boton que se le indique
        /// </summary>
        /// <param name="focus"></param>
        private static void SetFocus(int focus)
        {
            // Buttons were added in reverse on a right-to-left flow, so Controls[0] is the
            // rightmost button and focus counts from the left. With Yes, No and Cancel (Controls =
            // Cancel, No, Yes), focus 0 gives idx 2, which is Yes, and focus 2 gives idx 0, which
            // is Cancel. A negative or too-large focus falls outside the range and falls back to
            // idx 0, the rightmost button.
            int idx = flpButtons.Controls.Count - focus - 1;
            if (idx < 0 || idx >= flpButtons.Controls.Count)
                idx = 0;

            flpButtons.Controls[idx].Select();
            flpButtons.Controls[idx].Focus();
        }
        #endregion

        #region Botones
        /// <summary>
        /// Eventos Click de los botones creados para el ZalvovexMessageBox
        /// </summary>
        private static void btnOK_Click(object sender, EventArgs e)
        {
            // Todos comparten la misma estructura, el cierre del objeto
            // ZalvovexMessageBox y la asignacion del resultado de cada uno
            // de ellos a la variable ZalvovexReturnButton

            // OK
            ZalvovexReturnButton = DialogResult.OK;
            // The result is stored, then given as the box's DialogResult, which ends ShowDialog and
            // enables the windows under the box again (also under another modal window, where Mono
            // refuses a Close). The Show method reads the field straight after.
            newMessageBox.DialogResult = ZalvovexReturnButton;
        }
        private static void btnAbort_Click(object sender, EventArgs e)
        {
            // Abort - Anular
            ZalvovexReturnButton = DialogResult.Abort;
            newMessageBox.DialogResult = ZalvovexReturnButton;
        }
        private static void btnRetry_Click(object sender, EventArgs e)
        {
            // Retry - Reintentar
            ZalvovexReturnButton = DialogResult.Retry;
            newMessageBox.DialogResult = ZalvovexReturnButton;
        }
        private static void btnIgnore_Click(object sender, EventArgs e)
        {
            // Ignore - Ignorar
            ZalvovexReturnButton = DialogResult.Ignore;
            newMessageBox.DialogResult = ZalvovexReturnButton;
        }
        private static void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel - Cancelar
            ZalvovexReturnButton = DialogResult.Cancel;
            newMessageBox.DialogResult = ZalvovexReturnButton;
        }
        private static void btnYes_Click(object sender, EventArgs e)
        {
            // Yes - Si
            ZalvovexReturnButton = DialogResult.Yes;
            newMessageBox.DialogResult = ZalvovexReturnButton;
        }
        private static void btnNo_Click(object sender, EventArgs e)
        {
            // No - No
            ZalvovexReturnButton = DialogResult.No;
            newMessageBox.DialogResult = ZalvovexReturnButton;
        }

        /// <summary>
        /// Botonoes de la ZalvovexMessageBox
        /// </summary>
        private static void ShowOKButton()
        {
            btnOK = new Button();
            btnOK.Text = "Aceptar";
            btnOK.Size = new Size(80, 25);
            btnOK.BackColor = Color.FromArgb(255, 255, 255);
            btnOK.Font = new Font("Tahoma", 8, FontStyle.Regular);
            btnOK.Click += new EventHandler(btnOK_Click);
            flpButtons.Controls.Add(btnOK);
        }
        private static void ShowAbortButton()
        {
            btnAbort = new Button();
            btnAbort.Text = "Anular";
            btnAbort.Size = new Size(80, 25);
            btnAbort.BackColor = Color.FromArgb(255, 255, 255);
            btnAbort.Font = new Font("Tahoma", 8, FontStyle.Regular);
            btnAbort.Click += new EventHandler(btnAbort_Click);
            flpButtons.Controls.Add(btnAbort);
        }
        private static void ShowRetryButton()
        {
            btnRetry = new Button();
            btnRetry.Text = "Reintentar";
            btnRetry.Size = new Size(80, 25);
            btnRetry.BackColor = Color.FromArgb(255, 255, 255);
            btnRetry.Font = new Font("Tahoma", 8, FontStyle.Regular);
            btnRetry.Click += new EventHandler(btnRetry_Click);
            flpButtons.Controls.Add(btnRetry);
        }
        private static void ShowIgnoreButton()
        {
            btnIgnore = new Button();
            btnIgnore.Text = "Ignorar";
            btnIgnore.Size = new Size(80, 25);
            btnIgnore.BackColor = Color.FromArgb(255, 255, 255);
            btnIgnore.Font = new Font("Tahoma", 8, FontStyle.Regular);
            btnIgnore.Click += new EventHandler(btnIgnore_Click);
            flpButtons.Controls.Add(btnIgnore);
        }
        private static void ShowCancelButton()
        {
            btnCancel = new Button();
            btnCancel.Text = "Cancelar";
            btnCancel.Size = new Size(80, 25);
            btnCancel.BackColor = Color.FromArgb(255, 255, 255);
            btnCancel.Font = new Font("Tahoma", 8, FontStyle.Regular);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            flpButtons.Controls.Add(btnCancel);
        }
        private static void ShowYesButton()
        {
            btnYes = new Button();
            btnYes.Text = "Si";
            btnYes.Size = new Size(80, 25);
            btnYes.BackColor = Color.FromArgb(255, 255, 255);
            btnYes.Font = new Font("Tahoma", 8, FontStyle.Regular);
            btnYes.Click += new EventHandler(btnYes_Click);
            flpButtons.Controls.Add(btnYes);
        }
        private static void ShowNoButton()
        {
            btnNo = new Button();
            btnNo.Text = "No";
            btnNo.Size = new Size(80, 25);
            btnNo.BackColor = Color.FromArgb(255, 255, 255);
            btnNo.Font = new Font("Tahoma", 8, FontStyle.Regular);
            btnNo.Click += new EventHandler(btnNo_Click);
            flpButtons.Controls.Add(btnNo);
        }

        /// <summary>
        /// Botonoes de la ZalvovexMessageBox Decision
        /// </summary>
        private static void ButtonStatements(ZalvovexButtons MButtons)
        {
            // Buttons are created right to left because flpButtons flows RightToLeft, so on screen
            // they read in the enum's order, e.g. Anular, Reintentar, Ignorar. SetFocus and the
            // tab loop below depend on this reversed order. At most one branch matches, and a
            // value outside the enum adds no button.
            if (MButtons == ZalvovexButtons.AbortRetryIgnore)
            {
                // Crear los 3 botones
                ShowIgnoreButton();
                ShowRetryButton();
                ShowAbortButton();
                btnIgnore.Select();
                btnIgnore.Focus();
            }
            if (MButtons == ZalvovexButtons.OK)
            {
                // Crear el boton
                ShowOKButton();
                btnOK.Select();
                btnOK.Focus();
            }
            if (MButtons == ZalvovexButtons.OKCancel)
            {
                // Crear los 2 botones
                ShowCancelButton();
                ShowOKButton();
                btnCancel.Select();
                btnCancel.Focus();
            }
            if (MButtons == ZalvovexButtons.RetryCancel)
            {
                // Crear los 2 botones
                ShowCancelButton();
                ShowRetryButton();
                btnCancel.Select();
                btnCancel.Focus();
            }
            if (MButtons == ZalvovexButtons.YesNo)
            {
                // Crear los 2 botones
                ShowNoButton();
                ShowYesButton();
                btnNo.Select();
                btnNo.Focus();
            }
            if (MButtons == ZalvovexButtons.YesNoCancel)
            {
                // Crear los 3 botones
                ShowCancelButton();
                ShowNoButton();
                ShowYesButton();
                btnCancel.Select();
                btnCancel.Focus();
            }

            // Sistema de tabindexes y focus inicial
            int tab = flpButtons.Controls.Count;
            // Tab order runs left to right, so the first-added (rightmost) button gets the highest
            // index. With three buttons, Controls[0] gets 3, Controls[1] gets 2 and Controls[2]
            // gets 1.
            for (int i = 0; i < flpButtons.Controls.Count; i++)
            {
                flpButtons.Controls[i].TabIndex = tab;
                tab--;
            }
        }
        #endregion

        #region Iconos
        /// <summary>
        /// Iconos de la ZalvovexMessageBox
        /// </summary>
        private static void IconStatements(ZalvovexIcon MIcon)
        {
            // Error
            if (MIcon == ZalvovexIcon.Error)
            {
                // Error and Warning use this beep value; every other icon passes 0.
                MessageBeep(0x0000001E);
                frmIcon = IxraRex.Imagenes.getIcono("error");
            }
            // Explorer
            if (MIcon == ZalvovexIcon.Explorer)
            {
                MessageBeep(0x00000000);
                frmIcon = IxraRex.Imagenes.getIcono("explorer");
            }
            // Find
            if (MIcon == ZalvovexIcon.Find)
            {
                MessageBeep(0x00000000);
                frmIcon = IxraRex.Imagenes.getIcono("find");
            }
            // Information
            if (MIcon == ZalvovexIcon.Information)
            {
                MessageBeep(0x00000000);
                frmIcon = IxraRex.Imagenes.getIcono("information");
            }
            // Mail
            if (MIcon == ZalvovexIcon.Mail)
            {
                MessageBeep(0x00000000);
                frmIcon = IxraRex.Imagenes.getIcono("mail");
            }
            // Media
            if (MIcon == ZalvovexIcon.Media)
            {
                MessageBeep(0x00000000);
                frmIcon = IxraRex.Imagenes.getIcono("media");
            }
            // Print
            if (MIcon == ZalvovexIcon.Print)
            {
                MessageBeep(0x00000000);
                frmIcon = IxraRex.Imagenes.getIcono("printer");
            }
            // Question
            if (MIcon == ZalvovexIcon.Question)
            {
                MessageBeep(0x00000000);
                frmIcon = IxraRex.Imagenes.getIcono("question");
            }
            // RecycleBinEmpty
            if (MIcon == ZalvovexIcon.RecycleBinEmpty)
            {
                MessageBeep(0x00000000);
                frmIcon = IxraRex.Imagenes.getIcono("recycleBinEmpty");
            }
            // RecycleBinFull
            if (MIcon == ZalvovexIcon.RecycleBinFull)
            {
                MessageBeep(0x00000000);
                frmIcon = IxraRex.Imagenes.getIcono("recycleBinFull");
            }
            // Stop
            if (MIcon == ZalvovexIcon.Stop)
            {
                MessageBeep(0x00000000);
                frmIcon = IxraRex.Imagenes.getIcono("stop1");
            }
            // User
            if (MIcon == ZalvovexIcon.User)
            {
                MessageBeep(0x00000000);
                frmIcon = IxraRex.Imagenes.getIcono("user");
            }
            // Warning
            if (MIcon == ZalvovexIcon.Warning)
            {
                MessageBeep(0x0000001E);
                frmIcon = IxraRex.Imagenes.getIcono("warning");
            }
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Dibujar en el ZalvovexMessageBox
        /// </summary>
        private static void newMessageBox_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // These are the two halves of the 22-px title row, matching the height of the root's
            // first row. The title label and root panel are transparent so this gradient shows
            // behind the title. At the default 400 px width the halves cover 0–199 and 200–399;
            // with an odd width the last column is left unpainted.
            Rectangle frmTitleL = new Rectangle(0, 0, newMessageBox.Width / 2, 22);
            Rectangle frmTitleR = new Rectangle(newMessageBox.Width / 2, 0, newMessageBox.Width / 2, 22);
            // The size is one less because DrawRectangle with a 1-px pen covers width + 1 pixels.
            // For 400×200 it draws 399×199, which keeps the right and bottom edges inside the
            // window.
            Rectangle frmMessageL = new Rectangle(0, 0, newMessageBox.Width - 1, newMessageBox.Height - 1);

            // Aplicar el estilo
            newMessageBox_AplicarEstilo(frmTitleL, frmTitleR);

            // Pintar titulo y borde
            g.FillRectangle(frmLGBL, frmTitleL);
            g.FillRectangle(frmLGBR, frmTitleR);
            g.DrawRectangle(frmPen, frmMessageL);
        }

        /// <summary>
        /// Mouse aplicado al ZalvovexMessageBox
        /// </summary>
        private static void newMessageBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Mover ZalvovexMessageBox
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // This is the grab point inside frmTitle, and it is kept for the whole drag.
                isMouseDown = true;
                lastPoint = new Point(e.X, e.Y);
            }
        }
        private static void newMessageBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Mover ZalvovexMessageBox
            if (isMouseDown)
            {
                // Cambiar de posicion el ZalvovexMessageBox
                newMessageBox.Location = new Point((newMessageBox.Left - (lastPoint.X - e.X)), newMessageBox.Top - (lastPoint.Y - e.Y));

                // Cambiar de aspecto el ZalvovexMessageBox
                newMessageBox.Opacity = .60;
                // MouseUp restores full opacity and the default cursor.
                newMessageBox.Cursor = Cursors.NoMove2D;
            }
        }
        private static void newMessageBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Mover ZalvovexMessageBox
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                isMouseDown = false;

                // Cambiar de aspecto el ZalvovexMessageBox
                newMessageBox.Opacity = 1;
                newMessageBox.Cursor = Cursors.Default;
            }
        }
        #endregion
    }
}
