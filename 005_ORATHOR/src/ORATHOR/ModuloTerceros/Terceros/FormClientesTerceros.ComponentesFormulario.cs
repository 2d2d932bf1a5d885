namespace ORATHOR.ModuloTerceros.Terceros
{
    /// <summary>
    /// Clase Partial para diseño del editor de codigo. NO TOCAR!!!
    /// </summary>
    public partial class FormClientesTerceros
    {
        private void InitializeComponentPart5()
        {
            // 
            // objZalvovexPanelCabecera
            // 
            this.objZalvovexPanelCabecera.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexLabelDniNif);
            this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexLabelCodigoCliente);
            this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexTextEditor_DniNif);
            this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexTextEditorCodigoCliente);
            this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexTextEditor_NombreCliente);
            this.objZalvovexPanelCabecera.Controls.Add(this.objLabel_CodigoCliente);
            this.objZalvovexPanelCabecera.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexPanelCabecera.ModificableDiseño = true;
            this.objZalvovexPanelCabecera.ModificableHabilitado = true;
            this.objZalvovexPanelCabecera.ModificableVisible = false;
            this.objZalvovexPanelCabecera.Name = "objZalvovexPanelCabecera";
            this.objZalvovexPanelCabecera.ZalvovexVisible = true;
            this.objZalvovexPanelCabecera.Size = new System.Drawing.Size(736, 32);
            this.objZalvovexPanelCabecera.SoloLectura = false;
            this.objZalvovexPanelCabecera.TabIndex = 16;
            // 
            // objZalvovexLabelDniNif
            // 
            this.objZalvovexLabelDniNif.Clave = false;
            this.objZalvovexLabelDniNif.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDniNif.Location = new System.Drawing.Point(480, 8);
            this.objZalvovexLabelDniNif.ModificableDiseño = true;
            this.objZalvovexLabelDniNif.ModificableHabilitado = true;
            this.objZalvovexLabelDniNif.ModificableVisible = true;
            this.objZalvovexLabelDniNif.Name = "objZalvovexLabelDniNif";
            this.objZalvovexLabelDniNif.ZalvovexVisible = true;
            this.objZalvovexLabelDniNif.Size = new System.Drawing.Size(48, 14);
            this.objZalvovexLabelDniNif.SoloLectura = false;
            this.objZalvovexLabelDniNif.TabIndex = 3;
            this.objZalvovexLabelDniNif.Text = "DNI/NIF";
            // 
            // objZalvovexLabelCodigoCliente
            // 
            this.objZalvovexLabelCodigoCliente.Clave = false;
            this.objZalvovexLabelCodigoCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoCliente.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelCodigoCliente.ModificableDiseño = true;
            this.objZalvovexLabelCodigoCliente.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoCliente.ModificableVisible = true;
            this.objZalvovexLabelCodigoCliente.Name = "objZalvovexLabelCodigoCliente";
            this.objZalvovexLabelCodigoCliente.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoCliente.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexLabelCodigoCliente.SoloLectura = false;
            this.objZalvovexLabelCodigoCliente.TabIndex = 0;
            this.objZalvovexLabelCodigoCliente.Text = "Código Cliente";
            // 
            // objZalvovexTextEditor_DniNif
            // 
            this.objZalvovexTextEditor_DniNif.AutoSize = false;
            this.objZalvovexTextEditor_DniNif.Clave = false;
            this.objZalvovexTextEditor_DniNif.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DniNif.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditor_DniNif.Location = new System.Drawing.Point(536, 5);
            this.objZalvovexTextEditor_DniNif.MaxLength = 5;
            this.objZalvovexTextEditor_DniNif.ModificableDiseño = true;
            this.objZalvovexTextEditor_DniNif.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DniNif.ModificableVisible = false;
            this.objZalvovexTextEditor_DniNif.Name = "objZalvovexTextEditor_DniNif";
            this.objZalvovexTextEditor_DniNif.ReadOnly = true;
            this.objZalvovexTextEditor_DniNif.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DniNif.Size = new System.Drawing.Size(168, 20);
            this.objZalvovexTextEditor_DniNif.SoloLectura = true;
            this.objZalvovexTextEditor_DniNif.TabIndex = 4;
            this.objZalvovexTextEditor_DniNif.TabStop = false;
            // 
            // objZalvovexTextEditorCodigoCliente
            // 
            this.objZalvovexTextEditorCodigoCliente.AutoSize = false;
            this.objZalvovexTextEditorCodigoCliente.Clave = false;
            this.objZalvovexTextEditorCodigoCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoCliente.Location = new System.Drawing.Point(88, 5);
            this.objZalvovexTextEditorCodigoCliente.MaxLength = 5;
            this.objZalvovexTextEditorCodigoCliente.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoCliente.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoCliente.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoCliente.Name = "objZalvovexTextEditorCodigoCliente";
            this.objZalvovexTextEditorCodigoCliente.ReadOnly = true;
            this.objZalvovexTextEditorCodigoCliente.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoCliente.Size = new System.Drawing.Size(69, 20);
            this.objZalvovexTextEditorCodigoCliente.SoloLectura = true;
            this.objZalvovexTextEditorCodigoCliente.TabIndex = 1;
            this.objZalvovexTextEditorCodigoCliente.TabStop = false;
            // 
            // objZalvovexTextEditor_NombreCliente
            // 
            this.objZalvovexTextEditor_NombreCliente.AutoSize = false;
            this.objZalvovexTextEditor_NombreCliente.Clave = false;
            this.objZalvovexTextEditor_NombreCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_NombreCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditor_NombreCliente.Location = new System.Drawing.Point(168, 5);
            this.objZalvovexTextEditor_NombreCliente.MaxLength = 15;
            this.objZalvovexTextEditor_NombreCliente.ModificableDiseño = true;
            this.objZalvovexTextEditor_NombreCliente.ModificableHabilitado = true;
            this.objZalvovexTextEditor_NombreCliente.ModificableVisible = false;
            this.objZalvovexTextEditor_NombreCliente.Name = "objZalvovexTextEditor_NombreCliente";
            this.objZalvovexTextEditor_NombreCliente.ReadOnly = true;
            this.objZalvovexTextEditor_NombreCliente.ZalvovexVisible = true;
            this.objZalvovexTextEditor_NombreCliente.Size = new System.Drawing.Size(296, 20);
            this.objZalvovexTextEditor_NombreCliente.SoloLectura = true;
            this.objZalvovexTextEditor_NombreCliente.TabIndex = 2;
            this.objZalvovexTextEditor_NombreCliente.TabStop = false;
            // 
            // objLabel_CodigoCliente
            // 
            this.objLabel_CodigoCliente.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_CodigoCliente.Location = new System.Drawing.Point(8, 8);
            this.objLabel_CodigoCliente.Name = "objLabel_CodigoCliente";
            this.objLabel_CodigoCliente.Size = new System.Drawing.Size(81, 14);
            this.objLabel_CodigoCliente.TabIndex = 5;

			// 
			// objZalvovexNumericEditor_Inicio
			// 
			this.objZalvovexNumericEditor_Inicio.Clave = false;
			this.objZalvovexNumericEditor_Inicio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditor_Inicio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexNumericEditor_Inicio.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Numeric;
			this.objZalvovexNumericEditor_Inicio.InputMask = "nnnnnnnnnnnnnnn";
			this.objZalvovexNumericEditor_Inicio.Location = new System.Drawing.Point(42, 8);
			this.objZalvovexNumericEditor_Inicio.MaxValue = ((object)(999999999999999L));
			this.objZalvovexNumericEditor_Inicio.MinValue = ((object)(0L));
			this.objZalvovexNumericEditor_Inicio.ModificableDiseño = true;
			this.objZalvovexNumericEditor_Inicio.ModificableHabilitado = true;
			this.objZalvovexNumericEditor_Inicio.ModificableVisible = true;
			this.objZalvovexNumericEditor_Inicio.Name = "objZalvovexNumericEditor_Inicio";
			this.objZalvovexNumericEditor_Inicio.PromptChar = ' ';
			this.objZalvovexNumericEditor_Inicio.ZalvovexVisible = true;
			this.objZalvovexNumericEditor_Inicio.Size = new System.Drawing.Size(104, 20);
			this.objZalvovexNumericEditor_Inicio.SoloLectura = false;
			this.objZalvovexNumericEditor_Inicio.TabIndex = 20;
            //
            // FormClientesTerceros
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(760, 661);
            this.Controls.Add(this.objZalvovexPanelCabecera);
            this.Controls.Add(this.objLabel_Posicion);
            this.Controls.Add(this.objZalvovexTabControlProductos);
            this.Controls.Add(this.objZalvovexButtonEliminarCliente);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexButtonNuevoCliente);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonRefrescarContacto);
            this.Controls.Add(this.objZalvovexButtonConfirmarCliente);
            this.Name = "FormClientesTerceros";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormClientesTerceros";
            this.Load += new System.EventHandler(this.FormClientesTerceros_Load);
            this.Closed += new System.EventHandler(this.FormClientesTerceros_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormClientesTerceros_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormClientesTerceros_KeyDown);
            this.objUltraTabPageControlProductos.ResumeLayout(false);
            this.objZalvovexPanelDatosUbicacion.ResumeLayout(false);
            this.objZalvovexPanelDatosUbicacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Poblacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Mail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Telefono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Web)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Fax)).EndInit();
            this.objZalvovexPanelDatosCliente.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Apellido1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Empresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Domicilio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Nombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Apellido2)).EndInit();
            this.objZalvovexPanelCliente.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridContactos)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistroCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCuentas)).EndInit();
            this.objZalvovexPanelCuentas.ResumeLayout(false);
            this.objZalvovexPanelCuentas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_RetGarantia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_RetIrpf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_ProvinciaRetencion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoRetencion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_TipoIva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_TipoIvaAplicar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionRetencion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionIva)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPagos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFinancieros)).EndInit();
            this.objZalvovexPanelFinanciero.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_FormaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistroFinanciero)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDomiciliacionBancaria)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistroGestion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRepresentante)).EndInit();
            this.objZalvovexPanelVarios.ResumeLayout(false);
            this.objZalvovexPanelGestion.ResumeLayout(false);
            this.objZalvovexPanelGestion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_TipoDescuento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_RiesgoConcedido)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPreciosOferta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTarifas)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDireccionEntrega)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            this.objZalvovexPanelCargo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Cargo)).EndInit();
            this.objZalvovexPanelNotario.ResumeLayout(false);
            this.objZalvovexPanelNotario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Notario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Escritura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaPoder)).EndInit();
            this.objZalvovexPanelDatosApoderado.ResumeLayout(false);
            this.objZalvovexPanelDatosApoderado.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostalApoderado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_PostalApoderado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_PoblacionApoderado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DomicilioApoderado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreApoderado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ApellidoApoderado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ApellidoApoderado2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridContactos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlProductos)).EndInit();
            this.objZalvovexTabControlProductos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridDomiciliacionBancaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFormaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridCuentas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridFinanciero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridFinancieros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridEmpresas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridRepresentante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridTarifas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridPrecios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTipoIva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderRetencion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderRetProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridEntrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabCuentas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabClientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabFinanciero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabDomiciliacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabGestion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabTarifas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabEntrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabApoderado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPostalApoderado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderValidoCif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderValidoNif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDniDoble)).EndInit();
            this.objZalvovexPanelCabecera.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DniNif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreCliente)).EndInit();
            this.ResumeLayout(false);

        }

     }
}
