using System;
using System.Windows.Forms;
using VelvoRia.Core;
using Zalvovex.Interfaces;
using Zalvovex.WinForms.Util;

namespace ORATHOR.Pruebas
{
    /// <summary>
    /// Trial of the personalisable screens (menu key "Pruebas" of Seguridad): the third parties'
    /// bank accounts in a grid whose controls the group's personalisation shows, hides or locks.
    /// </summary>
    public class PruebaFormBancosTerceros : ZalvovexFormPersonalizable
    {
        private readonly DataGridView grid = new DataGridView { Name = "gridBancosTerceros", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public PruebaFormBancosTerceros()
        {
            Name = "PruebaFormBancosTerceros";
            Text = "Prueba: bancos de terceros";
            ClientSize = new System.Drawing.Size(640, 380);
            foreach (string columna in new[] { "Código", "Denominación", "Banco", "Agencia" })
            {
                grid.Columns.Add(columna, columna);
            }
            Controls.Add(grid);
            Load += delegate { Cargar(); };
            // Name is read at close time, so it must still match the name set above.
            FormClosed += delegate { ORATHOR.Comunicacion.ModuloSeguridad.LiberarReferencias(Name); };
        }

        private void Cargar()
        {
            ICore core = CoreFactory.createCore();
            try
            {
                // A null result becomes an empty array, leaving the grid with no rows instead of
                // throwing.
                foreach (string[] fila in core.getBancoTerceroByFilter("", 1000) ?? new string[0][])
                {
                    // Values fill the columns in order: Código, Denominación, Banco, Agencia.
                    grid.Rows.Add(fila);
                }
            }
            catch (Exception ex)
            {
                new FormException(ex).ShowDialog();
            }
            finally
            {
                // Disposed in finally, so the core is released even when the query fails and the
                // error dialog is shown.
                core.Dispose();
            }
        }
    }
}
