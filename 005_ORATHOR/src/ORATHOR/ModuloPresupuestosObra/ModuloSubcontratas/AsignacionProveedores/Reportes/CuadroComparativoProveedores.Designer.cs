namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.AsignacionProveedores.Reportes
{
    partial class CuadroComparativoProveedores
    {
        private void InitializeComponentPart4()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CuadroComparativoProveedores));
            this.labelDtpEmp3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelDtpEmp3.Border.LeftColor = System.Drawing.Color.Black;
            this.labelDtpEmp3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelDtpEmp3.Border.RightColor = System.Drawing.Color.Black;
            this.labelDtpEmp3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelDtpEmp3.Border.TopColor = System.Drawing.Color.Black;
            this.labelDtpEmp3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelDtpEmp3.Height = 0.1875F;
            this.labelDtpEmp3.HyperLink = null;
            this.labelDtpEmp3.Left = 8F;
            this.labelDtpEmp3.Name = "labelDtpEmp3";
            this.labelDtpEmp3.Style = "ddo-char-set: 0; text-align: right; font-weight: normal; font-size: 6.75pt; font-f" +
                "amily: Microsoft Sans Serif; ";
            this.labelDtpEmp3.Text = "Dto";
            this.labelDtpEmp3.Top = 0.9375F;
            this.labelDtpEmp3.Width = 0.375F;
            // 
            // labelEmpresa3
            // 
            this.labelEmpresa3.Border.BottomColor = System.Drawing.Color.Black;
            this.labelEmpresa3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelEmpresa3.Border.LeftColor = System.Drawing.Color.Black;
            this.labelEmpresa3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelEmpresa3.Border.RightColor = System.Drawing.Color.Black;
            this.labelEmpresa3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelEmpresa3.Border.TopColor = System.Drawing.Color.Black;
            this.labelEmpresa3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelEmpresa3.Height = 0.1875F;
            this.labelEmpresa3.HyperLink = null;
            this.labelEmpresa3.Left = 7.25F;
            this.labelEmpresa3.Name = "labelEmpresa3";
            this.labelEmpresa3.Style = "ddo-char-set: 0; text-align: left; font-weight: normal; font-size: 6.75pt; font-f" +
                "amily: Microsoft Sans Serif; ";
            this.labelEmpresa3.Text = "Empresa";
            this.labelEmpresa3.Top = 0.1875F;
            this.labelEmpresa3.Width = 0.5625F;
            // 
            // textBoxEmpresa3
            // 
            this.textBoxEmpresa3.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxEmpresa3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxEmpresa3.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxEmpresa3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxEmpresa3.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxEmpresa3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxEmpresa3.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxEmpresa3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxEmpresa3.DataField = "Empresa3";
            this.textBoxEmpresa3.Height = 0.1875F;
            this.textBoxEmpresa3.Left = 7.8125F;
            this.textBoxEmpresa3.Name = "textBoxEmpresa3";
            this.textBoxEmpresa3.Style = "ddo-char-set: 0; font-size: 6.75pt; font-family: Microsoft Sans Serif; ";
            this.textBoxEmpresa3.Text = "Empresa";
            this.textBoxEmpresa3.Top = 0.1875F;
            this.textBoxEmpresa3.Width = 1.3125F;
            // 
            // labelEmpresa4
            // 
            this.labelEmpresa4.Border.BottomColor = System.Drawing.Color.Black;
            this.labelEmpresa4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelEmpresa4.Border.LeftColor = System.Drawing.Color.Black;
            this.labelEmpresa4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelEmpresa4.Border.RightColor = System.Drawing.Color.Black;
            this.labelEmpresa4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelEmpresa4.Border.TopColor = System.Drawing.Color.Black;
            this.labelEmpresa4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelEmpresa4.Height = 0.1875F;
            this.labelEmpresa4.HyperLink = null;
            this.labelEmpresa4.Left = 9.125F;
            this.labelEmpresa4.Name = "labelEmpresa4";
            this.labelEmpresa4.Style = "ddo-char-set: 0; text-align: left; font-weight: normal; font-size: 6.75pt; font-f" +
                "amily: Microsoft Sans Serif; ";
            this.labelEmpresa4.Text = "Empresa";
            this.labelEmpresa4.Top = 0.1875F;
            this.labelEmpresa4.Width = 0.5625F;
            // 
            // labelContacto
            // 
            this.labelContacto.Border.BottomColor = System.Drawing.Color.Black;
            this.labelContacto.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelContacto.Border.LeftColor = System.Drawing.Color.Black;
            this.labelContacto.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelContacto.Border.RightColor = System.Drawing.Color.Black;
            this.labelContacto.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelContacto.Border.TopColor = System.Drawing.Color.Black;
            this.labelContacto.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelContacto.Height = 0.1875F;
            this.labelContacto.HyperLink = null;
            this.labelContacto.Left = 9.125F;
            this.labelContacto.Name = "labelContacto";
            this.labelContacto.Style = "ddo-char-set: 0; text-align: left; font-weight: normal; font-size: 6.75pt; font-f" +
                "amily: Microsoft Sans Serif; ";
            this.labelContacto.Text = "Contacto";
            this.labelContacto.Top = 0.75F;
            this.labelContacto.Width = 0.5625F;
            // 
            // labelFax4
            // 
            this.labelFax4.Border.BottomColor = System.Drawing.Color.Black;
            this.labelFax4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelFax4.Border.LeftColor = System.Drawing.Color.Black;
            this.labelFax4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelFax4.Border.RightColor = System.Drawing.Color.Black;
            this.labelFax4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelFax4.Border.TopColor = System.Drawing.Color.Black;
            this.labelFax4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelFax4.Height = 0.1875F;
            this.labelFax4.HyperLink = null;
            this.labelFax4.Left = 9.125F;
            this.labelFax4.Name = "labelFax4";
            this.labelFax4.Style = "ddo-char-set: 0; text-align: left; font-weight: normal; font-size: 6.75pt; font-f" +
                "amily: Microsoft Sans Serif; ";
            this.labelFax4.Text = "Fax";
            this.labelFax4.Top = 0.5625F;
            this.labelFax4.Width = 0.5625F;
            // 
            // textBoxTelefono4
            // 
            this.textBoxTelefono4.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxTelefono4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxTelefono4.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxTelefono4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxTelefono4.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxTelefono4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxTelefono4.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxTelefono4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxTelefono4.DataField = "Telefono4";
            this.textBoxTelefono4.Height = 0.1875F;
            this.textBoxTelefono4.Left = 9.6875F;
            this.textBoxTelefono4.Name = "textBoxTelefono4";
            this.textBoxTelefono4.Style = "ddo-char-set: 0; font-size: 6.75pt; font-family: Microsoft Sans Serif; ";
            this.textBoxTelefono4.Text = "telefono";
            this.textBoxTelefono4.Top = 0.375F;
            this.textBoxTelefono4.Width = 1.3125F;
            // 
            // textBoxFax4
            // 
            this.textBoxFax4.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxFax4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFax4.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxFax4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFax4.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxFax4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFax4.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxFax4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFax4.DataField = "Fax4";
            this.textBoxFax4.Height = 0.1875F;
            this.textBoxFax4.Left = 9.6875F;
            this.textBoxFax4.Name = "textBoxFax4";
            this.textBoxFax4.Style = "ddo-char-set: 0; font-size: 6.75pt; font-family: Microsoft Sans Serif; ";
            this.textBoxFax4.Text = "fax";
            this.textBoxFax4.Top = 0.5625F;
            this.textBoxFax4.Width = 1.3125F;
            // 
            // textBoxContacto4
            // 
            this.textBoxContacto4.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxContacto4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxContacto4.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxContacto4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxContacto4.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxContacto4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxContacto4.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxContacto4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxContacto4.DataField = "Contacto4";
            this.textBoxContacto4.Height = 0.1875F;
            this.textBoxContacto4.Left = 9.6875F;
            this.textBoxContacto4.Name = "textBoxContacto4";
            this.textBoxContacto4.Style = "ddo-char-set: 0; font-size: 6.75pt; font-family: Microsoft Sans Serif; ";
            this.textBoxContacto4.Text = "Contacto";
            this.textBoxContacto4.Top = 0.75F;
            this.textBoxContacto4.Width = 1.3125F;
            // 
            // labelImporte4
            // 
            this.labelImporte4.Border.BottomColor = System.Drawing.Color.Black;
            this.labelImporte4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelImporte4.Border.LeftColor = System.Drawing.Color.Black;
            this.labelImporte4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelImporte4.Border.RightColor = System.Drawing.Color.Black;
            this.labelImporte4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelImporte4.Border.TopColor = System.Drawing.Color.Black;
            this.labelImporte4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelImporte4.Height = 0.1875F;
            this.labelImporte4.HyperLink = null;
            this.labelImporte4.Left = 10.25F;
            this.labelImporte4.Name = "labelImporte4";
            this.labelImporte4.Style = "ddo-char-set: 0; text-align: right; font-weight: normal; font-size: 6.75pt; font-f" +
                "amily: Microsoft Sans Serif; ";
            this.labelImporte4.Text = "Importe";
            this.labelImporte4.Top = 0.9375F;
            this.labelImporte4.Width = 0.75F;
            // 
            // labelPrecioEmp4
            // 
            this.labelPrecioEmp4.Border.BottomColor = System.Drawing.Color.Black;
            this.labelPrecioEmp4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelPrecioEmp4.Border.LeftColor = System.Drawing.Color.Black;
            this.labelPrecioEmp4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelPrecioEmp4.Border.RightColor = System.Drawing.Color.Black;
            this.labelPrecioEmp4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelPrecioEmp4.Border.TopColor = System.Drawing.Color.Black;
            this.labelPrecioEmp4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelPrecioEmp4.Height = 0.1875F;
            this.labelPrecioEmp4.HyperLink = null;
            this.labelPrecioEmp4.Left = 9.125F;
            this.labelPrecioEmp4.Name = "labelPrecioEmp4";
            this.labelPrecioEmp4.Style = "ddo-char-set: 0; text-align: right; font-weight: normal; font-size: 6.75pt; font-f" +
                "amily: Microsoft Sans Serif; ";
            this.labelPrecioEmp4.Text = "Precio";
            this.labelPrecioEmp4.Top = 0.9375F;
            this.labelPrecioEmp4.Width = 0.75F;
            // 
            // labelDtpEmp4
            // 
            this.labelDtpEmp4.Border.BottomColor = System.Drawing.Color.Black;
            this.labelDtpEmp4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelDtpEmp4.Border.LeftColor = System.Drawing.Color.Black;
            this.labelDtpEmp4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelDtpEmp4.Border.RightColor = System.Drawing.Color.Black;
            this.labelDtpEmp4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelDtpEmp4.Border.TopColor = System.Drawing.Color.Black;
            this.labelDtpEmp4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelDtpEmp4.Height = 0.1875F;
            this.labelDtpEmp4.HyperLink = null;
            this.labelDtpEmp4.Left = 9.875F;
            this.labelDtpEmp4.Name = "labelDtpEmp4";
            this.labelDtpEmp4.Style = "ddo-char-set: 0; text-align: right; font-weight: normal; font-size: 6.75pt; font-f" +
                "amily: Microsoft Sans Serif; ";
            this.labelDtpEmp4.Text = "Dto";
            this.labelDtpEmp4.Top = 0.9375F;
            this.labelDtpEmp4.Width = 0.375F;
            // 
            // labelTelefono4
            // 
            this.labelTelefono4.Border.BottomColor = System.Drawing.Color.Black;
            this.labelTelefono4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelTelefono4.Border.LeftColor = System.Drawing.Color.Black;
            this.labelTelefono4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelTelefono4.Border.RightColor = System.Drawing.Color.Black;
            this.labelTelefono4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelTelefono4.Border.TopColor = System.Drawing.Color.Black;
            this.labelTelefono4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelTelefono4.Height = 0.1875F;
            this.labelTelefono4.HyperLink = null;
            this.labelTelefono4.Left = 9.125F;
            this.labelTelefono4.Name = "labelTelefono4";
            this.labelTelefono4.Style = "ddo-char-set: 0; text-align: left; font-weight: normal; font-size: 6.75pt; font-f" +
                "amily: Microsoft Sans Serif; ";
            this.labelTelefono4.Text = "Tfno";
            this.labelTelefono4.Top = 0.375F;
            this.labelTelefono4.Width = 0.5625F;
            // 
            // textBoxEmpresa4
            // 
            this.textBoxEmpresa4.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxEmpresa4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxEmpresa4.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxEmpresa4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxEmpresa4.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxEmpresa4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxEmpresa4.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxEmpresa4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxEmpresa4.DataField = "Empresa4";
            this.textBoxEmpresa4.Height = 0.1875F;
            this.textBoxEmpresa4.Left = 9.6875F;
            this.textBoxEmpresa4.Name = "textBoxEmpresa4";
            this.textBoxEmpresa4.Style = "ddo-char-set: 0; font-size: 6.75pt; font-family: Microsoft Sans Serif; ";
            this.textBoxEmpresa4.Text = "Empresa";
            this.textBoxEmpresa4.Top = 0.1875F;
            this.textBoxEmpresa4.Width = 1.3125F;
            // 
            // textBoxEmpresa1
            // 
            this.textBoxEmpresa1.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxEmpresa1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxEmpresa1.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxEmpresa1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxEmpresa1.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxEmpresa1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxEmpresa1.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxEmpresa1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxEmpresa1.DataField = "Empresa1";
            this.textBoxEmpresa1.Height = 0.1875F;
            this.textBoxEmpresa1.Left = 4.0625F;
            this.textBoxEmpresa1.Name = "textBoxEmpresa1";
            this.textBoxEmpresa1.Style = "ddo-char-set: 0; font-size: 6.75pt; font-family: Microsoft Sans Serif; ";
            this.textBoxEmpresa1.Text = "Empresa";
            this.textBoxEmpresa1.Top = 0.1875F;
            this.textBoxEmpresa1.Width = 1.3125F;
            // 
            // shape3
            // 
            this.shape3.Border.BottomColor = System.Drawing.Color.Black;
            this.shape3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape3.Border.LeftColor = System.Drawing.Color.Black;
            this.shape3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape3.Border.RightColor = System.Drawing.Color.Black;
            this.shape3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape3.Border.TopColor = System.Drawing.Color.Black;
            this.shape3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape3.Height = 0.75F;
            this.shape3.Left = 5.375F;
            this.shape3.Name = "shape3";
            this.shape3.RoundingRadius = 9.999999F;
            this.shape3.Top = 0.1875F;
            this.shape3.Width = 1.875F;
            // 
            // shape5
            // 
            this.shape5.Border.BottomColor = System.Drawing.Color.Black;
            this.shape5.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape5.Border.LeftColor = System.Drawing.Color.Black;
            this.shape5.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape5.Border.RightColor = System.Drawing.Color.Black;
            this.shape5.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape5.Border.TopColor = System.Drawing.Color.Black;
            this.shape5.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape5.Height = 0.75F;
            this.shape5.Left = 9.125F;
            this.shape5.Name = "shape5";
            this.shape5.RoundingRadius = 9.999999F;
            this.shape5.Top = 0.1875F;
            this.shape5.Width = 1.875F;
            // 
            // shape2
            // 
            this.shape2.Border.BottomColor = System.Drawing.Color.Black;
            this.shape2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape2.Border.LeftColor = System.Drawing.Color.Black;
            this.shape2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape2.Border.RightColor = System.Drawing.Color.Black;
            this.shape2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape2.Border.TopColor = System.Drawing.Color.Black;
            this.shape2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape2.Height = 0.75F;
            this.shape2.Left = 3.5F;
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = 9.999999F;
            this.shape2.Top = 0.1875F;
            this.shape2.Width = 1.875F;
            // 
            // shape4
            // 
            this.shape4.Border.BottomColor = System.Drawing.Color.Black;
            this.shape4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape4.Border.LeftColor = System.Drawing.Color.Black;
            this.shape4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape4.Border.RightColor = System.Drawing.Color.Black;
            this.shape4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape4.Border.TopColor = System.Drawing.Color.Black;
            this.shape4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape4.Height = 0.75F;
            this.shape4.Left = 7.25F;
            this.shape4.Name = "shape4";
            this.shape4.RoundingRadius = 9.999999F;
            this.shape4.Top = 0.1875F;
            this.shape4.Width = 1.875F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.labelIntereses,
            this.labelRetencion,
            this.labelAval,
            this.label1,
            this.textBoxSumImporteEmp4,
            this.textBoxSumImporteEmp3,
            this.textBoxSumImporteEmp2,
            this.textBoxSumImporteEmp1,
            this.textBoxSumaImporteSEE,
            this.labelSumas,
            this.textBoxIntereses1,
            this.label5,
            this.textBoxIntereses2,
            this.textBoxIntereses3,
            this.textBoxIntereses4,
            this.textBoxValRetencion1,
            this.textBoxValRetencion2,
            this.textBoxValRetencion3,
            this.textBoxValRetencion4,
            this.textBoxValAval1,
            this.textBoxValAval4,
            this.textBoxValAval3,
            this.textBoxValAval2,
            this.textBoxTotalP1,
            this.textBoxTotalP4,
            this.textBoxTotalP3,
            this.textBoxTotalP2});
            this.groupFooter1.Height = 1.072917F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
            this.groupFooter1.BeforePrint += new System.EventHandler(this.groupFooter1_BeforePrint);
            // 
            // labelIntereses
            // 
            this.labelIntereses.Border.BottomColor = System.Drawing.Color.Black;
            this.labelIntereses.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelIntereses.Border.LeftColor = System.Drawing.Color.Black;
            this.labelIntereses.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelIntereses.Border.RightColor = System.Drawing.Color.Black;
            this.labelIntereses.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelIntereses.Border.TopColor = System.Drawing.Color.Black;
            this.labelIntereses.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelIntereses.Height = 0.1875F;
            this.labelIntereses.HyperLink = null;
            this.labelIntereses.Left = 0F;
            this.labelIntereses.Name = "labelIntereses";
            this.labelIntereses.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 6.75pt; font" +
                "-family: Microsoft Sans Serif; ";
            this.labelIntereses.Text = "Intereses";
            this.labelIntereses.Top = 0.25F;
            this.labelIntereses.Width = 2F;
            // 
            // labelRetencion
            // 
            this.labelRetencion.Border.BottomColor = System.Drawing.Color.Black;
            this.labelRetencion.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelRetencion.Border.LeftColor = System.Drawing.Color.Black;
            this.labelRetencion.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelRetencion.Border.RightColor = System.Drawing.Color.Black;
            this.labelRetencion.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelRetencion.Border.TopColor = System.Drawing.Color.Black;
            this.labelRetencion.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelRetencion.Height = 0.1875F;
            this.labelRetencion.HyperLink = null;
            this.labelRetencion.Left = 0F;
            this.labelRetencion.Name = "labelRetencion";
            this.labelRetencion.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 6.75pt; font" +
                "-family: Microsoft Sans Serif; ";
            this.labelRetencion.Text = "Retención";
            this.labelRetencion.Top = 0.4375F;
            this.labelRetencion.Width = 2F;
            // 
            // labelAval
            // 
            this.labelAval.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAval.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelAval.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAval.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelAval.Border.RightColor = System.Drawing.Color.Black;
            this.labelAval.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelAval.Border.TopColor = System.Drawing.Color.Black;
            this.labelAval.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelAval.Height = 0.1875F;
            this.labelAval.HyperLink = null;
            this.labelAval.Left = 0F;
            this.labelAval.Name = "labelAval";
            this.labelAval.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 6.75pt; font" +
                "-family: Microsoft Sans Serif; ";
            this.labelAval.Text = "Aval";
            this.labelAval.Top = 0.625F;
            this.labelAval.Width = 2F;
            // 
            // label1
            // 
            this.label1.Border.BottomColor = System.Drawing.Color.Black;
            this.label1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label1.Border.LeftColor = System.Drawing.Color.Black;
            this.label1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label1.Border.RightColor = System.Drawing.Color.Black;
            this.label1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label1.Border.TopColor = System.Drawing.Color.Black;
            this.label1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label1.Height = 0.1875F;
            this.label1.HyperLink = null;
            this.label1.Left = 0F;
            this.label1.Name = "label1";
            this.label1.Style = "ddo-char-set: 0; text-align: center; font-weight: bold; font-size: 6.75pt; font-f" +
                "amily: Microsoft Sans Serif; ";
            this.label1.Text = "Totales";
            this.label1.Top = 0.8125F;
            this.label1.Width = 2F;
            // 
            // textBoxSumImporteEmp4
            // 
            this.textBoxSumImporteEmp4.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxSumImporteEmp4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxSumImporteEmp4.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxSumImporteEmp4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxSumImporteEmp4.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxSumImporteEmp4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxSumImporteEmp4.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxSumImporteEmp4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxSumImporteEmp4.DataField = "ImporteEmp4";
            this.textBoxSumImporteEmp4.Height = 0.1875F;
            this.textBoxSumImporteEmp4.Left = 9.125F;
            this.textBoxSumImporteEmp4.Name = "textBoxSumImporteEmp4";
            this.textBoxSumImporteEmp4.OutputFormat = resources.GetString("textBoxSumImporteEmp4.OutputFormat");
            this.textBoxSumImporteEmp4.Style = "text-align: right; font-size: 7pt; ";
            this.textBoxSumImporteEmp4.Text = "Importe";
            this.textBoxSumImporteEmp4.Top = 0.0625F;
            this.textBoxSumImporteEmp4.Width = 1.875F;
            // 
            // textBoxSumImporteEmp3
            // 
            this.textBoxSumImporteEmp3.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxSumImporteEmp3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxSumImporteEmp3.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxSumImporteEmp3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxSumImporteEmp3.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxSumImporteEmp3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxSumImporteEmp3.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxSumImporteEmp3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxSumImporteEmp3.DataField = "ImporteEmp3";
            this.textBoxSumImporteEmp3.Height = 0.1875F;
            this.textBoxSumImporteEmp3.Left = 7.25F;
            this.textBoxSumImporteEmp3.Name = "textBoxSumImporteEmp3";
            this.textBoxSumImporteEmp3.OutputFormat = resources.GetString("textBoxSumImporteEmp3.OutputFormat");
            this.textBoxSumImporteEmp3.Style = "text-align: right; font-size: 7pt; ";
            this.textBoxSumImporteEmp3.Text = "Importe";
            this.textBoxSumImporteEmp3.Top = 0.0625F;
            this.textBoxSumImporteEmp3.Width = 1.875F;
            // 
            // textBoxSumImporteEmp2
            // 
            this.textBoxSumImporteEmp2.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxSumImporteEmp2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxSumImporteEmp2.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxSumImporteEmp2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxSumImporteEmp2.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxSumImporteEmp2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxSumImporteEmp2.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxSumImporteEmp2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxSumImporteEmp2.DataField = "ImporteEmp2";
            this.textBoxSumImporteEmp2.Height = 0.1875F;
            this.textBoxSumImporteEmp2.Left = 5.375F;
            this.textBoxSumImporteEmp2.Name = "textBoxSumImporteEmp2";
            this.textBoxSumImporteEmp2.OutputFormat = resources.GetString("textBoxSumImporteEmp2.OutputFormat");
            this.textBoxSumImporteEmp2.Style = "text-align: right; font-size: 7pt; ";
            this.textBoxSumImporteEmp2.Text = "Importe";
            this.textBoxSumImporteEmp2.Top = 0.0625F;
            this.textBoxSumImporteEmp2.Width = 1.875F;
            // 
            // textBoxSumImporteEmp1
            // 
            this.textBoxSumImporteEmp1.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxSumImporteEmp1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxSumImporteEmp1.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxSumImporteEmp1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxSumImporteEmp1.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxSumImporteEmp1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxSumImporteEmp1.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxSumImporteEmp1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxSumImporteEmp1.DataField = "ImporteEmp1";
            this.textBoxSumImporteEmp1.Height = 0.1979167F;
            this.textBoxSumImporteEmp1.Left = 3.5F;
            this.textBoxSumImporteEmp1.Name = "textBoxSumImporteEmp1";
            this.textBoxSumImporteEmp1.OutputFormat = resources.GetString("textBoxSumImporteEmp1.OutputFormat");
            this.textBoxSumImporteEmp1.Style = "text-align: right; font-size: 7pt; ";
            this.textBoxSumImporteEmp1.Text = "Importe";
            this.textBoxSumImporteEmp1.Top = 0.0625F;
            this.textBoxSumImporteEmp1.Width = 1.875F;
            // 
            // textBoxSumaImporteSEE
            // 
            this.textBoxSumaImporteSEE.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxSumaImporteSEE.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxSumaImporteSEE.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxSumaImporteSEE.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxSumaImporteSEE.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxSumaImporteSEE.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxSumaImporteSEE.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxSumaImporteSEE.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxSumaImporteSEE.DataField = "Importe";
            this.textBoxSumaImporteSEE.Height = 0.1875F;
            this.textBoxSumaImporteSEE.Left = 2F;
            this.textBoxSumaImporteSEE.Name = "textBoxSumaImporteSEE";
            this.textBoxSumaImporteSEE.OutputFormat = resources.GetString("textBoxSumaImporteSEE.OutputFormat");
            this.textBoxSumaImporteSEE.Style = "text-align: right; font-size: 7pt; ";
            this.textBoxSumaImporteSEE.Text = "Importe";
            this.textBoxSumaImporteSEE.Top = 0.0625F;
            this.textBoxSumaImporteSEE.Width = 1.5F;
            // 
            // labelSumas
            // 
            this.labelSumas.Border.BottomColor = System.Drawing.Color.Black;
            this.labelSumas.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelSumas.Border.LeftColor = System.Drawing.Color.Black;
            this.labelSumas.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelSumas.Border.RightColor = System.Drawing.Color.Black;
            this.labelSumas.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelSumas.Border.TopColor = System.Drawing.Color.Black;
            this.labelSumas.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelSumas.Height = 0.1875F;
            this.labelSumas.HyperLink = null;
            this.labelSumas.Left = 0F;
            this.labelSumas.Name = "labelSumas";
            this.labelSumas.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 6.75pt; font" +
                "-family: Microsoft Sans Serif; ";
            this.labelSumas.Text = "Sumas";
            this.labelSumas.Top = 0.0625F;
            this.labelSumas.Width = 2F;
            // 
            // textBoxIntereses1
            // 
            this.textBoxIntereses1.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxIntereses1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxIntereses1.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxIntereses1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxIntereses1.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxIntereses1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxIntereses1.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxIntereses1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxIntereses1.Height = 0.1979167F;
            this.textBoxIntereses1.Left = 3.5F;
            this.textBoxIntereses1.Name = "textBoxIntereses1";
            this.textBoxIntereses1.OutputFormat = resources.GetString("textBoxIntereses1.OutputFormat");
            this.textBoxIntereses1.Style = "text-align: right; font-size: 7pt; ";
            this.textBoxIntereses1.Text = "Intereses1";
            this.textBoxIntereses1.Top = 0.25F;
            this.textBoxIntereses1.Width = 1.875F;
            // 
            // label5
            // 
            this.label5.Border.BottomColor = System.Drawing.Color.Black;
            this.label5.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label5.Border.LeftColor = System.Drawing.Color.Black;
            this.label5.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label5.Border.RightColor = System.Drawing.Color.Black;
            this.label5.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.label5.Border.TopColor = System.Drawing.Color.Black;
            this.label5.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label5.Height = 0.75F;
            this.label5.HyperLink = null;
            this.label5.Left = 2F;
            this.label5.Name = "label5";
            this.label5.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 6.75pt; font" +
                "-family: Microsoft Sans Serif; ";
            this.label5.Text = "";
            this.label5.Top = 0.25F;
            this.label5.Width = 1.5F;
            // 
            // textBoxIntereses2
            // 
            this.textBoxIntereses2.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxIntereses2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxIntereses2.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxIntereses2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxIntereses2.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxIntereses2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxIntereses2.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxIntereses2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxIntereses2.Height = 0.1979167F;
            this.textBoxIntereses2.Left = 5.375F;
            this.textBoxIntereses2.Name = "textBoxIntereses2";
            this.textBoxIntereses2.OutputFormat = resources.GetString("textBoxIntereses2.OutputFormat");
            this.textBoxIntereses2.Style = "text-align: right; font-size: 7pt; ";
            this.textBoxIntereses2.Text = "Intereses2";
            this.textBoxIntereses2.Top = 0.25F;
            this.textBoxIntereses2.Width = 1.875F;
            // 
            // textBoxIntereses3
            // 
            this.textBoxIntereses3.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxIntereses3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxIntereses3.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxIntereses3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxIntereses3.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxIntereses3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxIntereses3.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxIntereses3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxIntereses3.Height = 0.1979167F;
            this.textBoxIntereses3.Left = 7.25F;
            this.textBoxIntereses3.Name = "textBoxIntereses3";
            this.textBoxIntereses3.OutputFormat = resources.GetString("textBoxIntereses3.OutputFormat");
            this.textBoxIntereses3.Style = "text-align: right; font-size: 7pt; ";
            this.textBoxIntereses3.Text = "Intereses3";
            this.textBoxIntereses3.Top = 0.25F;
            this.textBoxIntereses3.Width = 1.875F;
            // 
            // textBoxIntereses4
            // 
            this.textBoxIntereses4.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxIntereses4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxIntereses4.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxIntereses4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxIntereses4.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxIntereses4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxIntereses4.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxIntereses4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxIntereses4.Height = 0.1875F;
            this.textBoxIntereses4.Left = 9.125F;
            this.textBoxIntereses4.Name = "textBoxIntereses4";
            this.textBoxIntereses4.OutputFormat = resources.GetString("textBoxIntereses4.OutputFormat");
            this.textBoxIntereses4.Style = "text-align: right; font-size: 7pt; ";
            this.textBoxIntereses4.Text = "Intereses4";
            this.textBoxIntereses4.Top = 0.25F;
            this.textBoxIntereses4.Width = 1.875F;
            // 
            // textBoxValRetencion1
            // 
            this.textBoxValRetencion1.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxValRetencion1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxValRetencion1.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxValRetencion1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxValRetencion1.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxValRetencion1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBoxValRetencion1.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxValRetencion1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxValRetencion1.Height = 0.1979167F;
            this.textBoxValRetencion1.Left = 3.5F;
            this.textBoxValRetencion1.Name = "textBoxValRetencion1";
            this.textBoxValRetencion1.OutputFormat = resources.GetString("textBoxValRetencion1.OutputFormat");
            this.textBoxValRetencion1.Style = "text-align: right; font-size: 7pt; ";
            this.textBoxValRetencion1.Text = "Retencion1";
            this.textBoxValRetencion1.Top = 0.4375F;
            this.textBoxValRetencion1.Width = 1.875F;
        }
    }
}
