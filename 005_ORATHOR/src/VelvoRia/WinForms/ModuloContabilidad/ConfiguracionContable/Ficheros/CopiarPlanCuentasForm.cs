/*
 * Four text boxes collect the source and destination company and year, and the Copiar button sends
 * them to the database as one parameterised INSERT ... SELECT. The constructor lays out each box
 * with its label. Copiar checks that every box has text, then opens a transaction on the main
 * connection. It binds the trimmed texts through Parametro, runs the statement and commits. It
 * then stores and shows how many rows were inserted; on any exception it rolls back and shows the
 * error dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ORATHOR.Comunicacion;
using Zalvovex.BasesDatos;

namespace VelvoRia.WinForms.ModuloContabilidad.ConfiguracionContable.Ficheros
{
    /// <summary>
    /// Copiar plan de cuentas (menu key 0400121): copies the chart of accounts (PLANCTAS) of one
    /// company and financial year into another company and year. Accounts the destination already
    /// has are left as they are; the others are added with the source's description and flags, in
    /// one transaction.
    /// </summary>
    public class CopiarPlanCuentasForm : Form
    {
        /// <summary>
        /// Caja places every box at x 140 with the given top, so the four rows sit 30 pixels apart
        /// (10, 40, 70, 100).
        /// </summary>
        private readonly TextBox textBoxEmpresaOrigen = Caja(10);
        private readonly TextBox textBoxEjercicioOrigen = Caja(40);
        private readonly TextBox textBoxEmpresaDestino = Caja(70);
        private readonly TextBox textBoxEjercicioDestino = Caja(100);

        public CopiarPlanCuentasForm()
        {
            Name = "CopiarPlanCuentasForm";
            Text = "Copiar plan de cuentas";
            ClientSize = new System.Drawing.Size(320, 170);
            string[] etiquetas = { "Empresa origen", "Ejercicio origen", "Empresa destino", "Ejercicio destino" };
            TextBox[] cajas = { textBoxEmpresaOrigen, textBoxEjercicioOrigen, textBoxEmpresaDestino, textBoxEjercicioDestino };
            // Labels and boxes are paired by index, so both arrays must keep the same order and
            // length; each label sits 3 pixels below its box's top to line up with the text.
            for (int i = 0; i < cajas.Length; i++)
            {
                Controls.Add(new Label { Text = etiquetas[i], Left = 10, Top = cajas[i].Top + 3, Width = 120 });
                Controls.Add(cajas[i]);
            }
            Button copiar = new Button { Text = "Copiar", Left = 215, Top = 135 };
            copiar.Click += delegate { Copiar(); };
            Controls.Add(copiar);
        }

        private static TextBox Caja(int top) => new TextBox { Left = 140, Top = top, Width = 150 };

        /// <summary>Number of accounts added to the destination plan.</summary>
        public int CuentasCopiadas { get; private set; }

        /// <summary>
        /// A box holding only spaces counts as empty; the method then returns before any connection
        /// or transaction is touched.
        /// </summary>
        private void Copiar()
        {
            foreach (TextBox caja in new[] { textBoxEmpresaOrigen, textBoxEjercicioOrigen, textBoxEmpresaDestino, textBoxEjercicioDestino })
                if (caja.Text.Trim().Length == 0) { Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, "Debe introducir la empresa y el ejercicio de origen y de destino.", Text); return; }
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            try
            {
                // The transaction is opened first because the command must be enlisted in it
                // through getTransaction before it runs.
                objBBDD.beginTransaction();
                IDbCommand comando = objBBDD.GetConexion().CreateCommand();
                comando.Transaction = objBBDD.getTransaction();
                // The destination pair appears twice under different names, so each placeholder
                // gets its own parameter; e.g. 120 source accounts of which 5 codes already exist
                // in the destination give 115 inserted rows.
                comando.CommandText = "INSERT INTO PLANCTAS (EmIBCod, EjCod, CtaCod, CtaDes, CtaAna, CtaPre, CtaCos, CtaITip, CtaTCli, CtaTPro, CtaTBan) " +
                    "SELECT :empDest, :ejDest, CtaCod, CtaDes, CtaAna, CtaPre, CtaCos, CtaITip, CtaTCli, CtaTPro, CtaTBan FROM PLANCTAS " +
                    "WHERE EmIBCod = :empOrig AND EjCod = :ejOrig " +
                    "AND CtaCod NOT IN (SELECT CtaCod FROM PLANCTAS WHERE EmIBCod = :empDest2 AND EjCod = :ejDest2)";
                Parametro(comando, ":empDest", textBoxEmpresaDestino.Text.Trim());
                Parametro(comando, ":ejDest", textBoxEjercicioDestino.Text.Trim());
                Parametro(comando, ":empOrig", textBoxEmpresaOrigen.Text.Trim());
                Parametro(comando, ":ejOrig", textBoxEjercicioOrigen.Text.Trim());
                Parametro(comando, ":empDest2", textBoxEmpresaDestino.Text.Trim());
                Parametro(comando, ":ejDest2", textBoxEjercicioDestino.Text.Trim());
                // ExecuteNonQuery returns the number of rows inserted, which is 0 when the
                // destination already holds every source code.
                CuentasCopiadas = comando.ExecuteNonQuery();
                objBBDD.commitTransaction();
                MessageBox.Show(this, "Se han copiado " + CuentasCopiadas + " cuentas.", Text);
            }
            catch (Exception ex)
            {
                // Rolling back undoes the insert if the failure came after it ran; the error is
                // then shown in the application's exception dialog.
                objBBDD.rollbackTransaction();
                new Zalvovex.WinForms.Util.FormException(ex).ShowDialog();
            }
        }

        /// <summary>
        /// The parameter is created by the command itself so its type fits the connection's
        /// provider; its name keeps the colon exactly as written in the SQL.
        /// </summary>
        private static void Parametro(IDbCommand comando, string nombre, object valor)
        {
            IDbDataParameter parametro = comando.CreateParameter();
            parametro.ParameterName = nombre;
            parametro.Value = valor;
            comando.Parameters.Add(parametro);
        }
    }
}
