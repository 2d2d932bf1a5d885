/*
 * A Windows Forms dialog that writes and sends one e-mail over SMTP, with optional file
 * attachments. The constructors fill in the server, sender and password fields and can preload one
 * attachment. The user then edits the recipient, subject, body and attachment list. Sending, from
 * the button or F2, first runs validateData, which marks empty required fields through the
 * ErrorProvider. It then runs sendMail, which builds a MailMessage from the controls and sends it
 * with SmtpClient. On success the form closes; on failure it shows the exception message and stays
 * open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.Mail;

using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using WelriTor;

namespace VelvoRia.WinForms.Util
{
  /// <summary>
  /// The F2 and Escape overrides below are hooks of FormKey, and the Send and Cancel button
  /// captions are labelled with the same keys.
  /// </summary>
  public class SendEMailForm : FormKey
  {
    private ZalvovexGroupBox zalvovexGroupBox1;
    private ZalvovexTextEditor objZalvovexTextEditorMessage;
    private GroupBox groupBox4;
    private ZalvovexListBox objZalvovexListBoxAttacheds;
    private ZalvovexButton objZalvovexButtonAttach;
    private GroupBox groupBox3;
    private Label label4;
    private ZalvovexTextEditor objZalvovexTextEditorTo;
    private GroupBox groupBox2;
    private ZalvovexTextEditor objZalvovexTextEditorFrom;
    private Label label1;
    private ZalvovexTextEditor objZalvovexTextEditorSmtp;
    private ZalvovexTextEditor objZalvovexTextEditorPass;
    private Label label2;
    private Label label3;
    private ZalvovexButton objZalvovexButtonDelAttached;
    /// <summary>
    /// Holds the per-field error marks that validateData sets and cleanErrors removes.
    /// </summary>
    private ErrorProvider objErrorProvider;
    private GroupBox groupBox1;
    private ZalvovexButton objZalvovexButtonCancelar;
    private ZalvovexButton objZalvovexButtonSend;
    private OpenFileDialog objOpenFileDialog;
    private GroupBox groupBox5;
    private ZalvovexTextEditor objZalvovexTextEditorSubject;
    /// <summary>
    /// When checked, sendMail both turns on SSL and replaces the configured port with 587.
    /// </summary>
    private CheckBox objCheckBoxSSL;
    private IContainer components;

    #region Constructores
    public SendEMailForm()
    {
      // InitializeComponent has to run first, because the localisation and icon steps work on the
      // controls it creates.
      InitializeComponent();

      //Configuración regional de los controles
      Regionalizar.recorrerControles(this);

      setIcons();
    }

    public SendEMailForm(string smtp, string from, string password)
    {
      InitializeComponent();

      //Configuración regional de los controles
      Regionalizar.recorrerControles(this);

      setIcons();

      // setData has to come after InitializeComponent, or the text boxes it writes to would still
      // be null.
      setData(smtp, from, password);
    }

    public SendEMailForm(string sFileAttached, string smtp, string from, string password)
    {
      InitializeComponent();

      //Configuración regional de los controles
      Regionalizar.recorrerControles(this);

      setIcons();

      setData(smtp, from, password);

      // A path is listed only if it exists. When it is listed, Attach is disabled so the list
      // starts with that single file. Selecting the file still enables Delete, so it can be
      // removed.
      if (File.Exists(sFileAttached))
      {
        objZalvovexListBoxAttacheds.Items.Add(sFileAttached);
        objZalvovexButtonAttach.Enabled = false;
      }
    }
    #endregion

    /// <summary>
    /// Copies the values as given, without checking them; empty values are caught later by
    /// validateData.
    /// </summary>
    private void setData(string smtp, string from, string password)
    {
      objZalvovexTextEditorFrom.Text = from;
      objZalvovexTextEditorSmtp.Text = smtp;
      objZalvovexTextEditorPass.Text = password;
    }

    private void setIcons()
    {
      objZalvovexButtonAttach.Appearance.Image = IxraRex.Imagenes.GetImagenClip();
      objZalvovexButtonAttach.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
      objZalvovexButtonAttach.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;

      objZalvovexButtonDelAttached.Appearance.Image = IxraRex.Imagenes.GetImagenMenuDelete();
      objZalvovexButtonDelAttached.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
      objZalvovexButtonDelAttached.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
    }

    private void objZalvovexButtonAttach_Click(object sender, EventArgs e)
    {
      objOpenFileDialog.ShowDialog();

      // Adds every path chosen in the multi-select dialog and skips paths already listed, so
      // choosing the same file twice leaves one entry.
      for (int i = 0; i < objOpenFileDialog.FileNames.Length; i++)
      {
        if (!objZalvovexListBoxAttacheds.Items.Contains(objOpenFileDialog.FileNames[i]))
        {
          objZalvovexListBoxAttacheds.Items.Add(objOpenFileDialog.FileNames[i]);
        }
      }
    }

    private void objZalvovexButtonDelAttached_Click(object sender, EventArgs e)
    {
      // Always removes the first selected item, because each removal shrinks SelectedItems. For
      // example, with A and B selected, the first pass removes A, the second removes B, and the
      // count reaches 0.
      while (objZalvovexListBoxAttacheds.SelectedItems.Count > 0)
      {
        string sItem = (string)objZalvovexListBoxAttacheds.SelectedItems[0];
        objZalvovexListBoxAttacheds.Items.Remove(sItem);
      }
    }

    private void objZalvovexButtonSend_Click(object sender, EventArgs e)
    {
      F2();
    }

    /// <summary>
    /// Valida los datos y envía el correo
    /// </summary>
    /// <returns>true si el correo fue enviado</returns>
    protected override bool F2()
    {
      // Returns true only when validation passes and the send succeeds, and it closes the form
      // before returning. Otherwise the form stays open with every field unchanged.
      if (validateData())
      {
        string sMsgError;
        if (sendMail(out sMsgError))
        {
          ZalvovexMessageBox.Show("El e-mail fue enviado!", "Información",
                      ZalvovexMessageBox.ZalvovexButtons.OKCancel,
                      ZalvovexMessageBox.ZalvovexIcon.Information);

          this.Close();
          return true;
        }
        else
        {
          ZalvovexMessageBox.Show(sMsgError, "Error",
                      ZalvovexMessageBox.ZalvovexButtons.OKCancel,
                      ZalvovexMessageBox.ZalvovexIcon.Error);
        }
      }

      return false;
    }

    private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Tecla Escape pulsada
    /// </summary>
    /// <returns>true si el control ha realizado la acción</returns>
    protected override bool Escape()
    {
      Close();
      return true;
    }

    private void objZalvovexListBoxAttacheds_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Enables Delete on the first selection; nothing in this form disables it again.
      if (objZalvovexListBoxAttacheds.SelectedIndex > -1 && !objZalvovexButtonDelAttached.Enabled)
      {
        objZalvovexButtonDelAttached.Enabled = true;
      }
    }

    /// <summary>
    /// Comprueba los errores en la pantalla
    /// </summary>
    /// <returns>true si esta todo correcto</returns>
    private bool validateData()
    {
      // Checks all four fields without stopping early, so every empty field is marked at once.
      // Subject and body may be empty. Only a truly empty string fails, so a field holding spaces
      // passes.
      bool bCorrecto = true;

      if (objZalvovexTextEditorSmtp.Text.Equals(string.Empty))
      {
        objErrorProvider.SetError(objZalvovexTextEditorSmtp, "Servidor SMTP vacío");
        bCorrecto = false;
      }
      if (objZalvovexTextEditorFrom.Text.Equals(string.Empty))
      {
        objErrorProvider.SetError(objZalvovexTextEditorFrom, "Cuenta de correo vacía");
        bCorrecto = false;
      }
      if (objZalvovexTextEditorPass.Text.Equals(string.Empty))
      {
        objErrorProvider.SetError(objZalvovexTextEditorPass, "Contraseña vacía");
        bCorrecto = false;
      }

      if (objZalvovexTextEditorTo.Text.Equals(string.Empty))
      {
        objErrorProvider.SetError(objZalvovexTextEditorTo, "Cuenta de correo vacía");
        bCorrecto = false;
      }

      return bCorrecto;
    }

    private void objZalvovexTextEditor_ValueChanged(object sender, EventArgs e)
    {
      // An edit to any one of the four validated fields clears the marks on all four.
      cleanErrors();
    }

    private void cleanErrors()
    {
      objErrorProvider.SetError(objZalvovexTextEditorSmtp, string.Empty);
      objErrorProvider.SetError(objZalvovexTextEditorFrom, string.Empty);
      objErrorProvider.SetError(objZalvovexTextEditorPass, string.Empty);
      objErrorProvider.SetError(objZalvovexTextEditorTo, string.Empty);
    }

    /// <summary>
    /// Envía el correo
    /// </summary>
    /// <param name="sErrorMsg">Mensaje de error si la función devuelve false</param>
    /// <returns>true si todo fue correcto</returns>
    private bool sendMail(out string sErrorMsg)
    {
      // Every exception from building or sending the message is caught here, and its text is
      // returned through sErrorMsg. For example, a malformed From address throws in the
      // MailAddress constructor.
      bool bError = false;
      sErrorMsg = string.Empty;

      try
      {
        MailMessage ms = new MailMessage();
        ms.From = new MailAddress(objZalvovexTextEditorFrom.Text);
        // MailAddressCollection.Add parses the text, so several recipients can be given separated
        // by commas.
        ms.To.Add(objZalvovexTextEditorTo.Text);
        ms.Subject = objZalvovexTextEditorSubject.Text;
        ms.Priority = MailPriority.Normal;
        ms.Body = objZalvovexTextEditorMessage.Text;

        for (int i = 0; i < objZalvovexListBoxAttacheds.Items.Count; i++)
        {
          // Each attachment opens its file by path, so a file that has been deleted fails here,
          // before any connection is made.
          Attachment archivo = new Attachment(objZalvovexListBoxAttacheds.Items[i].ToString());
          ms.Attachments.Add(archivo);
        }

        // The port comes from configuration unless SSL is checked. For example, with a configured
        // port of 25, an unchecked box sends on 25 and a checked box sends on 587.
        int iPuerto = VelvoRia.Config.Configuration.ExceptionMailPort;
        if (objCheckBoxSSL.Checked)
        {
          iPuerto = 587;
        }
        SmtpClient server = new SmtpClient(objZalvovexTextEditorSmtp.Text, iPuerto);
        server.EnableSsl = objCheckBoxSSL.Checked;
        // The sender address is also used as the SMTP login user name.
        server.Credentials = new NetworkCredential(objZalvovexTextEditorFrom.Text, objZalvovexTextEditorPass.Text);
        server.Send(ms);
      }
      catch (Exception excep)
      {
        sErrorMsg = excep.Message;
        bError = true;
      }

      return !bError;
    }

    protected override void Dispose(bool disposing)
    {
      // components owns the ErrorProvider, so disposing the form disposes it too.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendEMailForm));
      this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
      this.objZalvovexTextEditorMessage = new WelriTor.ZalvovexTextEditor();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.objZalvovexButtonDelAttached = new WelriTor.ZalvovexButton();
      this.objZalvovexListBoxAttacheds = new WelriTor.ZalvovexListBox();
      this.objZalvovexButtonAttach = new WelriTor.ZalvovexButton();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.label4 = new System.Windows.Forms.Label();
      this.objZalvovexTextEditorTo = new WelriTor.ZalvovexTextEditor();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.objZalvovexTextEditorFrom = new WelriTor.ZalvovexTextEditor();
      this.label1 = new System.Windows.Forms.Label();
      this.objZalvovexTextEditorSmtp = new WelriTor.ZalvovexTextEditor();
      this.objZalvovexTextEditorPass = new WelriTor.ZalvovexTextEditor();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
      this.objZalvovexButtonSend = new WelriTor.ZalvovexButton();
      this.objOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.objZalvovexTextEditorSubject = new WelriTor.ZalvovexTextEditor();
      this.objCheckBoxSSL = new System.Windows.Forms.CheckBox();
      this.zalvovexGroupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMessage)).BeginInit();
      this.groupBox4.SuspendLayout();
      this.groupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTo)).BeginInit();
      this.groupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFrom)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSmtp)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPass)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.groupBox5.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSubject)).BeginInit();
      this.SuspendLayout();
      // 
      // zalvovexGroupBox1
      // 
      this.zalvovexGroupBox1.Clave = false;
      this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
      this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorMessage);
      this.zalvovexGroupBox1.Location = new System.Drawing.Point(8, 284);
      this.zalvovexGroupBox1.ModificableDiseño = true;
      this.zalvovexGroupBox1.ModificableHabilitado = true;
      this.zalvovexGroupBox1.ModificableVisible = true;
      this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
      this.zalvovexGroupBox1.ZalvovexVisible = true;
      this.zalvovexGroupBox1.Size = new System.Drawing.Size(758, 168);
      this.zalvovexGroupBox1.SoloLectura = false;
      this.zalvovexGroupBox1.TabIndex = 4;
      this.zalvovexGroupBox1.TabStop = false;
      this.zalvovexGroupBox1.Text = "Mensaje";
      // 
      // objZalvovexTextEditorMessage
      // 
      this.objZalvovexTextEditorMessage.AutoSize = false;
      this.objZalvovexTextEditorMessage.Clave = false;
      this.objZalvovexTextEditorMessage.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexTextEditorMessage.Location = new System.Drawing.Point(13, 19);
      this.objZalvovexTextEditorMessage.MaxLength = 1000;
      this.objZalvovexTextEditorMessage.ModificableDiseño = true;
      this.objZalvovexTextEditorMessage.ModificableHabilitado = true;
      this.objZalvovexTextEditorMessage.ModificableVisible = true;
      this.objZalvovexTextEditorMessage.Multiline = true;
      this.objZalvovexTextEditorMessage.Name = "objZalvovexTextEditorMessage";
      this.objZalvovexTextEditorMessage.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
      this.objZalvovexTextEditorMessage.ZalvovexVisible = true;
      this.objZalvovexTextEditorMessage.Size = new System.Drawing.Size(732, 135);
      this.objZalvovexTextEditorMessage.SoloLectura = false;
      this.objZalvovexTextEditorMessage.TabIndex = 0;
      // 
      // groupBox4
      // 
      this.groupBox4.Controls.Add(this.objZalvovexButtonDelAttached);
      this.groupBox4.Controls.Add(this.objZalvovexListBoxAttacheds);
      this.groupBox4.Controls.Add(this.objZalvovexButtonAttach);
      this.groupBox4.Location = new System.Drawing.Point(410, 7);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(356, 201);
      this.groupBox4.TabIndex = 2;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = "Archivos Adjuntos";
      // 
      // objZalvovexButtonDelAttached
      // 
      this.objZalvovexButtonDelAttached.Clave = false;
      this.objZalvovexButtonDelAttached.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexButtonDelAttached.Enabled = false;
      this.objZalvovexButtonDelAttached.Location = new System.Drawing.Point(11, 70);
      this.objZalvovexButtonDelAttached.ModificableDiseño = true;
      this.objZalvovexButtonDelAttached.ModificableHabilitado = true;
      this.objZalvovexButtonDelAttached.ModificableVisible = true;
      this.objZalvovexButtonDelAttached.Name = "objZalvovexButtonDelAttached";
      this.objZalvovexButtonDelAttached.ZalvovexVisible = true;
      this.objZalvovexButtonDelAttached.Size = new System.Drawing.Size(22, 42);
      this.objZalvovexButtonDelAttached.SoloLectura = false;
      this.objZalvovexButtonDelAttached.TabIndex = 1;
      this.objZalvovexButtonDelAttached.Click += new System.EventHandler(this.objZalvovexButtonDelAttached_Click);
      // 
      // objZalvovexListBoxAttacheds
      // 
      this.objZalvovexListBoxAttacheds.Clave = false;
      this.objZalvovexListBoxAttacheds.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexListBoxAttacheds.FormattingEnabled = true;
      this.objZalvovexListBoxAttacheds.HorizontalScrollbar = true;
      this.objZalvovexListBoxAttacheds.Location = new System.Drawing.Point(39, 20);
      this.objZalvovexListBoxAttacheds.ModificableDiseño = true;
      this.objZalvovexListBoxAttacheds.ModificableHabilitado = true;
      this.objZalvovexListBoxAttacheds.ModificableVisible = true;
      this.objZalvovexListBoxAttacheds.Name = "objZalvovexListBoxAttacheds";
      this.objZalvovexListBoxAttacheds.ZalvovexVisible = true;
      this.objZalvovexListBoxAttacheds.Size = new System.Drawing.Size(304, 160);
      this.objZalvovexListBoxAttacheds.SoloLectura = false;
      this.objZalvovexListBoxAttacheds.TabIndex = 2;
      this.objZalvovexListBoxAttacheds.SelectedIndexChanged += new System.EventHandler(this.objZalvovexListBoxAttacheds_SelectedIndexChanged);
      // 
      // objZalvovexButtonAttach
      // 
      this.objZalvovexButtonAttach.Clave = false;
      this.objZalvovexButtonAttach.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexButtonAttach.Location = new System.Drawing.Point(11, 22);
      this.objZalvovexButtonAttach.ModificableDiseño = true;
      this.objZalvovexButtonAttach.ModificableHabilitado = true;
      this.objZalvovexButtonAttach.ModificableVisible = true;
      this.objZalvovexButtonAttach.Name = "objZalvovexButtonAttach";
      this.objZalvovexButtonAttach.ZalvovexVisible = true;
      this.objZalvovexButtonAttach.Size = new System.Drawing.Size(22, 42);
      this.objZalvovexButtonAttach.SoloLectura = false;
      this.objZalvovexButtonAttach.TabIndex = 0;
      this.objZalvovexButtonAttach.Click += new System.EventHandler(this.objZalvovexButtonAttach_Click);
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.label4);
      this.groupBox3.Controls.Add(this.objZalvovexTextEditorTo);
      this.groupBox3.Location = new System.Drawing.Point(8, 144);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(396, 64);
      this.groupBox3.TabIndex = 1;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Hacia";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(13, 25);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(41, 13);
      this.label4.TabIndex = 3;
      this.label4.Text = "Cuenta";
      // 
      // objZalvovexTextEditorTo
      // 
      this.objZalvovexTextEditorTo.Clave = false;
      this.objZalvovexTextEditorTo.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexTextEditorTo.Location = new System.Drawing.Point(98, 22);
      this.objZalvovexTextEditorTo.MaxLength = 200;
      this.objZalvovexTextEditorTo.ModificableDiseño = true;
      this.objZalvovexTextEditorTo.ModificableHabilitado = true;
      this.objZalvovexTextEditorTo.ModificableVisible = true;
      this.objZalvovexTextEditorTo.Name = "objZalvovexTextEditorTo";
      this.objZalvovexTextEditorTo.ZalvovexVisible = true;
      this.objZalvovexTextEditorTo.Size = new System.Drawing.Size(286, 21);
      this.objZalvovexTextEditorTo.SoloLectura = false;
      this.objZalvovexTextEditorTo.TabIndex = 0;
      this.objZalvovexTextEditorTo.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_ValueChanged);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.objCheckBoxSSL);
      this.groupBox2.Controls.Add(this.objZalvovexTextEditorFrom);
      this.groupBox2.Controls.Add(this.label1);
      this.groupBox2.Controls.Add(this.objZalvovexTextEditorSmtp);
      this.groupBox2.Controls.Add(this.objZalvovexTextEditorPass);
      this.groupBox2.Controls.Add(this.label2);
      this.groupBox2.Controls.Add(this.label3);
      this.groupBox2.Location = new System.Drawing.Point(8, 7);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(396, 131);
      this.groupBox2.TabIndex = 0;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Desde";
      // 
      // objZalvovexTextEditorFrom
      // 
      this.objZalvovexTextEditorFrom.Clave = false;
      this.objZalvovexTextEditorFrom.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexTextEditorFrom.Location = new System.Drawing.Point(98, 69);
      this.objZalvovexTextEditorFrom.MaxLength = 200;
      this.objZalvovexTextEditorFrom.ModificableDiseño = true;
      this.objZalvovexTextEditorFrom.ModificableHabilitado = true;
      this.objZalvovexTextEditorFrom.ModificableVisible = true;
      this.objZalvovexTextEditorFrom.Name = "objZalvovexTextEditorFrom";
      this.objZalvovexTextEditorFrom.ZalvovexVisible = true;
      this.objZalvovexTextEditorFrom.Size = new System.Drawing.Size(286, 21);
      this.objZalvovexTextEditorFrom.SoloLectura = false;
      this.objZalvovexTextEditorFrom.TabIndex = 2;
      this.objZalvovexTextEditorFrom.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_ValueChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(13, 22);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(79, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Servidor SMTP";
      // 
      // objZalvovexTextEditorSmtp
      // 
      this.objZalvovexTextEditorSmtp.Clave = false;
      this.objZalvovexTextEditorSmtp.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexTextEditorSmtp.Location = new System.Drawing.Point(98, 19);
      this.objZalvovexTextEditorSmtp.MaxLength = 200;
      this.objZalvovexTextEditorSmtp.ModificableDiseño = true;
      this.objZalvovexTextEditorSmtp.ModificableHabilitado = true;
      this.objZalvovexTextEditorSmtp.ModificableVisible = true;
      this.objZalvovexTextEditorSmtp.Name = "objZalvovexTextEditorSmtp";
      this.objZalvovexTextEditorSmtp.ZalvovexVisible = true;
      this.objZalvovexTextEditorSmtp.Size = new System.Drawing.Size(286, 21);
      this.objZalvovexTextEditorSmtp.SoloLectura = false;
      this.objZalvovexTextEditorSmtp.TabIndex = 0;
      this.objZalvovexTextEditorSmtp.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_ValueChanged);
      // 
      // objZalvovexTextEditorPass
      // 
      this.objZalvovexTextEditorPass.Clave = false;
      this.objZalvovexTextEditorPass.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexTextEditorPass.Location = new System.Drawing.Point(98, 96);
      this.objZalvovexTextEditorPass.MaxLength = 200;
      this.objZalvovexTextEditorPass.ModificableDiseño = true;
      this.objZalvovexTextEditorPass.ModificableHabilitado = true;
      this.objZalvovexTextEditorPass.ModificableVisible = true;
      this.objZalvovexTextEditorPass.Name = "objZalvovexTextEditorPass";
      this.objZalvovexTextEditorPass.PasswordChar = '*';
      this.objZalvovexTextEditorPass.ZalvovexVisible = true;
      this.objZalvovexTextEditorPass.Size = new System.Drawing.Size(286, 21);
      this.objZalvovexTextEditorPass.SoloLectura = false;
      this.objZalvovexTextEditorPass.TabIndex = 3;
      this.objZalvovexTextEditorPass.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_ValueChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(13, 72);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(41, 13);
      this.label2.TabIndex = 2;
      this.label2.Text = "Cuenta";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(13, 99);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(61, 13);
      this.label3.TabIndex = 3;
      this.label3.Text = "Contraseña";
      // 
      // objErrorProvider
      // 
      this.objErrorProvider.ContainerControl = this;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.objZalvovexButtonCancelar);
      this.groupBox1.Controls.Add(this.objZalvovexButtonSend);
      this.groupBox1.Location = new System.Drawing.Point(8, 458);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(758, 49);
      this.groupBox1.TabIndex = 5;
      this.groupBox1.TabStop = false;
      // 
      // objZalvovexButtonCancelar
      // 
      this.objZalvovexButtonCancelar.Clave = false;
      this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(651, 15);
      this.objZalvovexButtonCancelar.ModificableDiseño = true;
      this.objZalvovexButtonCancelar.ModificableHabilitado = true;
      this.objZalvovexButtonCancelar.ModificableVisible = true;
      this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
      this.objZalvovexButtonCancelar.ZalvovexVisible = true;
      this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(94, 22);
      this.objZalvovexButtonCancelar.SoloLectura = false;
      this.objZalvovexButtonCancelar.TabIndex = 1;
      this.objZalvovexButtonCancelar.Text = "Cancelar [Esc]";
      this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
      // 
      // objZalvovexButtonSend
      // 
      this.objZalvovexButtonSend.Clave = false;
      this.objZalvovexButtonSend.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexButtonSend.Location = new System.Drawing.Point(547, 15);
      this.objZalvovexButtonSend.ModificableDiseño = true;
      this.objZalvovexButtonSend.ModificableHabilitado = true;
      this.objZalvovexButtonSend.ModificableVisible = true;
      this.objZalvovexButtonSend.Name = "objZalvovexButtonSend";
      this.objZalvovexButtonSend.ZalvovexVisible = true;
      this.objZalvovexButtonSend.Size = new System.Drawing.Size(94, 22);
      this.objZalvovexButtonSend.SoloLectura = false;
      this.objZalvovexButtonSend.TabIndex = 0;
      this.objZalvovexButtonSend.Text = "Enviar [F2]";
      this.objZalvovexButtonSend.Click += new System.EventHandler(this.objZalvovexButtonSend_Click);
      // 
      // objOpenFileDialog
      // 
      this.objOpenFileDialog.Filter = "Todos los archivos (*.*)|*.*";
      this.objOpenFileDialog.Multiselect = true;
      this.objOpenFileDialog.Title = "Selección de archivos";
      // 
      // groupBox5
      // 
      this.groupBox5.Controls.Add(this.objZalvovexTextEditorSubject);
      this.groupBox5.Location = new System.Drawing.Point(8, 214);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.Size = new System.Drawing.Size(758, 64);
      this.groupBox5.TabIndex = 3;
      this.groupBox5.TabStop = false;
      this.groupBox5.Text = "Asunto";
      // 
      // objZalvovexTextEditorSubject
      // 
      this.objZalvovexTextEditorSubject.Clave = false;
      this.objZalvovexTextEditorSubject.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexTextEditorSubject.Location = new System.Drawing.Point(98, 22);
      this.objZalvovexTextEditorSubject.MaxLength = 500;
      this.objZalvovexTextEditorSubject.ModificableDiseño = true;
      this.objZalvovexTextEditorSubject.ModificableHabilitado = true;
      this.objZalvovexTextEditorSubject.ModificableVisible = true;
      this.objZalvovexTextEditorSubject.Name = "objZalvovexTextEditorSubject";
      this.objZalvovexTextEditorSubject.ZalvovexVisible = true;
      this.objZalvovexTextEditorSubject.Size = new System.Drawing.Size(536, 21);
      this.objZalvovexTextEditorSubject.SoloLectura = false;
      this.objZalvovexTextEditorSubject.TabIndex = 0;
      // 
      // objCheckBoxSSL
      // 
      this.objCheckBoxSSL.AutoSize = true;
      this.objCheckBoxSSL.Location = new System.Drawing.Point(98, 46);
      this.objCheckBoxSSL.Name = "objCheckBoxSSL";
      this.objCheckBoxSSL.Size = new System.Drawing.Size(185, 17);
      this.objCheckBoxSSL.TabIndex = 1;
      this.objCheckBoxSSL.Text = "Usar Secure Sockets Layer (SSL)";
      this.objCheckBoxSSL.UseVisualStyleBackColor = true;
      // 
      // SendEMailForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(774, 517);
      this.Controls.Add(this.groupBox5);
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.zalvovexGroupBox1);
      this.Controls.Add(this.groupBox4);
      this.Controls.Add(this.groupBox2);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "SendEMailForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Enviar E-Mail";
      this.zalvovexGroupBox1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMessage)).EndInit();
      this.groupBox4.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTo)).EndInit();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFrom)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSmtp)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPass)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSubject)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
