namespace VelvoRia.WinForms.Terceros
{
    //---------------------------------------------------------------------------
    public partial class ClientesTercerosBoundForm
        : Zalvovex.WinForms.Util.FormKey
        , Zalvovex.WinForms.Util.IScreenId
    {
        #region Métodos auxiliares generados por el asistente de componentes

        private void InitializeComponentPart5()
        {
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 0;
            this.zalvovexLabel4.Text = "Forma Pago";
            this.zalvovexTextEditor8.AutoSize = false;
            this.zalvovexTextEditor8.Clave = false;
            this.zalvovexTextEditor8.ColorDeFondo = global::System.Drawing.Color.Empty;
            this.zalvovexTextEditor8.DisplayStyle = global::Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.zalvovexTextEditor8.Location = new global::System.Drawing.Point(232, 6);
            this.zalvovexTextEditor8.ModificableDiseño = true;
            this.zalvovexTextEditor8.ModificableHabilitado = true;
            this.zalvovexTextEditor8.ModificableVisible = false;
            this.zalvovexTextEditor8.Name = "zalvovexTextEditor8";
            this.zalvovexTextEditor8.ReadOnly = true;
            this.zalvovexTextEditor8.ZalvovexVisible = true;
            this.zalvovexTextEditor8.Size = new global::System.Drawing.Size(280, 20);
            this.zalvovexTextEditor8.SoloLectura = true;
            this.zalvovexTextEditor8.TabIndex = 3;
            this.zalvovexTextEditor8.TabStop = false;
            this.objZalvovexButtonCerrar.Clave = false;
            this.objZalvovexButtonCerrar.ColorDeFondo = global::System.Drawing.Color.Empty;
            this.objZalvovexButtonCerrar.Location = new global::System.Drawing.Point(490, 9);
            this.objZalvovexButtonCerrar.ModificableDiseño = true;
            this.objZalvovexButtonCerrar.ModificableHabilitado = true;
            this.objZalvovexButtonCerrar.ModificableVisible = true;
            this.objZalvovexButtonCerrar.Name = "objZalvovexButtonCerrar";
            this.objZalvovexButtonCerrar.ZalvovexVisible = true;
            this.objZalvovexButtonCerrar.Size = new global::System.Drawing.Size(115, 23);
            this.objZalvovexButtonCerrar.SoloLectura = false;
            this.objZalvovexButtonCerrar.TabIndex = 52;
            this.objZalvovexButtonCerrar.Text = "Cerrar [ESC]";
            this.objZalvovexButtonCerrar.Click += new global::System.EventHandler(this.objZalvovexButtonCerrar_Click);
            // 
            // errorProviderClientes
            // 
            this.errorProviderClientes.ContainerControl = this;
            // 
            // errorProviderCuentas
            // 
            this.errorProviderCuentas.ContainerControl = this;
            // 
            // errorProviderDatosFin
            // 
            this.errorProviderDatosFin.ContainerControl = this;
            // 
            // errorProviderDomicili
            // 
            this.errorProviderDomicili.ContainerControl = this;
            // 
            // errorProviderGestion
            // 
            this.errorProviderGestion.ContainerControl = this;
            // 
            // errorProviderTarifas
            // 
            this.errorProviderTarifas.ContainerControl = this;
            // 
            // errorProviderDirecEntrega
            // 
            this.errorProviderDirecEntrega.ContainerControl = this;
            // 
            // errorProviderApod
            // 
            this.errorProviderApod.ContainerControl = this;
            this.objZalvovexUltraPictureBoxImagenPreliminar.BorderShadowColor = global::System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxImagenPreliminar.BorderStyle = global::Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexUltraPictureBoxImagenPreliminar.Clave = false;
            this.objZalvovexUltraPictureBoxImagenPreliminar.ColorDeFondo = global::System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxImagenPreliminar.Location = new global::System.Drawing.Point(623, 10);
            this.objZalvovexUltraPictureBoxImagenPreliminar.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxImagenPreliminar.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxImagenPreliminar.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxImagenPreliminar.Name = "objZalvovexUltraPictureBoxImagenPreliminar";
            this.objZalvovexUltraPictureBoxImagenPreliminar.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxImagenPreliminar.Size = new global::System.Drawing.Size(101, 72);
            this.objZalvovexUltraPictureBoxImagenPreliminar.SoloLectura = false;
            this.objZalvovexUltraPictureBoxImagenPreliminar.TabIndex = 25;
            // 
            // ClientesTercerosBoundForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(873, 667);
            this.Controls.Add(this.objZalvovexUltraPictureBoxImagenPreliminar);
            this.Controls.Add(this.objZalvovexButtonCerrar);
            this.Controls.Add(this.zalvovexPanel2);
            this.Controls.Add(this.objLabel_Posicion);
            this.Controls.Add(this.objZalvovexTabControlProductos);
            this.Controls.Add(this.objZalvovexButtonRefrescarCliente);
            this.Controls.Add(this.objZalvovexButtonConfirmarCliente);
            this.Name = "ClientesTercerosBoundForm";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ClientesTercerosBoundForm";
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.ClientesTercerosBoundForm_FormClosing);
            this.Load += new global::System.EventHandler(this.ClientesTercerosBoundForm_Load);
            this.objUltraTabPageControlProductos.ResumeLayout(false);
            this.objZalvovexPanelDatosUbicacion.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Mail)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Telefono)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Web)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Fax)).EndInit();
            this.objZalvovexPanelDatosCliente.ResumeLayout(false);
            this.objZalvovexPanelDatosCliente.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoPostal)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objshmTextEditorPais)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Poblacion)).EndInit();
            this.objZalvovexGroupBoxEmpresa.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Empresa)).EndInit();
            this.objZalvovexGroupBoxCliente.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Nombre)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Apellido2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Apellido1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Domicilio)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_CodigoPostal)).EndInit();
            this.objZalvovexPanelCliente.ResumeLayout(false);
            this.objZalvovexPanelCliente.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoIdentificador)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_Codigo)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Dni)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridContactos)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.objZalvovexPanelCuentas.ResumeLayout(false);
            this.objZalvovexPanelCuentas.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ProvinciaRetencion)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Inicio)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_RetIrpf)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_RetGarantia)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoRetencion)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_TipoIva)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_TipoIvaAplicar)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionProvincia)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionRetencion)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionIva)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCuentas)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDomiciliacionBancaria)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPagos)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFinancieros)).EndInit();
            this.objZalvovexPanelFinanciero.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_FormaPago)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPago)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.objZalvovexPanelVarios.ResumeLayout(false);
            this.objZalvovexPanelGestion.ResumeLayout(false);
            this.objZalvovexPanelGestion.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_TipoDto)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_Riesgo)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodZona)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodMoneda)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescZona)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescMoneda)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDelegaciones)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRepresentantes)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPreciosOferta)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTarifas)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDireccionEntrega)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.zalvovexPanel1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Cargo)).EndInit();
            this.objZalvovexPanelNotario.ResumeLayout(false);
            this.objZalvovexPanelNotario.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Notario)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Escritura)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaPoder)).EndInit();
            this.objZalvovexPanelDatosApoderado.ResumeLayout(false);
            this.objZalvovexPanelDatosApoderado.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_PostalApoderado)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_PoblacionApoderado)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DomicilioApoderado)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreApoderado)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ApellidoApoderado)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ApellidoApoderado2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_PostalApoderado)).EndInit();
            this.zalvovexPanel2.ResumeLayout(false);
            this.zalvovexPanel2.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoCliente)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreCliente)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlProductos)).EndInit();
            this.objZalvovexTabControlProductos.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.zalvovexWinGrid1)).EndInit();
            this.zalvovexPanel3.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.zalvovexWinGrid2)).EndInit();
            this.zalvovexPanel4.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor7)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor8)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.errorProviderClientes)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.errorProviderCuentas)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.errorProviderDatosFin)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.errorProviderDomicili)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.errorProviderGestion)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.errorProviderTarifas)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.errorProviderDirecEntrega)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.errorProviderApod)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
