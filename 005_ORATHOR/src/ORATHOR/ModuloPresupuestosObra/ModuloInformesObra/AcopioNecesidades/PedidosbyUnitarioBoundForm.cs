// Written for the gap FormAcopioNecesidades names (no file held it): the list of the purchase-order lines
// (PEDILIN) of a needed unit, at the level the needs were gathered at (0 the whole work, 1 its chapter,
// 2 its work unit and contract), the same lines the core adds up into the needs' ordered units.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VelvoRia.Core.PresupuestosObra;
using Zalvovex.BasesDatos;

namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.AcopioNecesidades
{
    public class PedidosbyUnitarioBoundForm : Form
    {
        private readonly DataGridView objDataGridViewPedidos = new DataGridView();
        private readonly AcopiodeNecesidades objAcopNece;
        private readonly string sNivel;

        public PedidosbyUnitarioBoundForm(AcopiodeNecesidades objAcopNece, string sNivel)
        {
            this.objAcopNece = objAcopNece;
            this.sNivel = sNivel;
            this.Text = "Pedidos del unitario " + objAcopNece.AnUniCod + " - " + objAcopNece.DescripcionUnitario;
            this.ClientSize = new Size(760, 360);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.objDataGridViewPedidos.Dock = DockStyle.Fill;
            this.objDataGridViewPedidos.ReadOnly = true;
            this.objDataGridViewPedidos.AllowUserToAddRows = false;
            this.Controls.Add(this.objDataGridViewPedidos);
            this.Load += delegate { this.objDataGridViewPedidos.DataSource = this.LeerPedidos(); };
        }

        /// <summary>The order lines of the unit in the work, narrowed to the chapter (level 1) or to the work unit and contract (level 2).</summary>
        private DataTable LeerPedidos()
        {
            BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            string p = objBBDD.IsOracle() || objBBDD.IsOracleMS() ? ":" : "@";
            IDbCommand objComando = objBBDD.GetConexion().CreateCommand();
            string sSQL = "SELECT * FROM PEDILIN WHERE PELOBRCOD = " + p + "obra AND PELCODUNI = " + p + "unitario";
            Parametro(objComando, p + "obra", this.objAcopNece.ObrCod);
            Parametro(objComando, p + "unitario", this.objAcopNece.AnUniCod);
            if (this.sNivel == "1" || this.sNivel == "2")
            {
                sSQL += " AND PELCAP = " + p + "capitulo";
                Parametro(objComando, p + "capitulo", this.objAcopNece.AnCapCod);
            }
            if (this.sNivel == "2")
            {
                sSQL += " AND PELDES = " + p + "descompuesto AND PELCONTRA = " + p + "contrato";
                Parametro(objComando, p + "descompuesto", this.objAcopNece.AnDesCod);
                Parametro(objComando, p + "contrato", this.objAcopNece.AnDesCon.ToString());
            }
            objComando.CommandText = sSQL;
            DataTable dtPedidos = new DataTable("PEDILIN");
            using (IDataReader objLector = objComando.ExecuteReader()) dtPedidos.Load(objLector);
            return dtPedidos;
        }

        private static void Parametro(IDbCommand objComando, string sNombre, object oValor)
        {
            IDbDataParameter objParametro = objComando.CreateParameter();
            objParametro.ParameterName = sNombre;
            objParametro.Value = oValor ?? (object)DBNull.Value;
            objComando.Parameters.Add(objParametro);
        }
    }
}
