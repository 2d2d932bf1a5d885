using System;
using System.Data;
using System.Windows.Forms;
using ORATHOR.Comunicacion;
using VelvoRia.LogicaNegocio;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.CostosDelPersonal
{
    /// <summary>
    /// Costos del personal (menu key 0700157): the personnel cost headers of the user's company
    /// (COSGIOC, written by the payroll import FormIngresoCostosNomina), read-only, newest first.
    /// </summary>
    public class FormCostosDelPersonal : Form
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };

        public FormCostosDelPersonal()
        {
            Name = "FormCostosDelPersonal";
            Text = "Costos del personal";
            ClientSize = new System.Drawing.Size(700, 400);
            Controls.Add(grid);
            Load += delegate { Cargar(); };
            FormClosed += delegate { ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(Name); };
        }

        private void Cargar()
        {
            try
            {
                IDbCommand comando = BBDDOrathor.GetConexionPrincipal().GetConexion().CreateCommand();
                comando.Transaction = BBDDOrathor.GetConexionPrincipal().getTransaction();
                comando.CommandText = "SELECT GICont, GIFech, GIUlCont FROM COSGIOC WHERE GIEmp = :empresa ORDER BY GIFech DESC";
                IDbDataParameter empresa = comando.CreateParameter();
                empresa.ParameterName = ":empresa";
                empresa.Value = DatosUser.Empresa;
                comando.Parameters.Add(empresa);
                DataTable costos = new DataTable("COSGIOC");
                using (IDataReader lector = comando.ExecuteReader())
                {
                    costos.Load(lector);
                }
                grid.DataSource = costos;
            }
            catch (Exception ex)
            {
                new Zalvovex.WinForms.Util.FormException(ex).ShowDialog();
            }
        }
    }
}
