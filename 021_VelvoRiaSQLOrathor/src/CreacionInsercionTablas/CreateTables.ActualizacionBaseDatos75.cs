using System;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Vistas;
using VelvoRia.SQLOrathor.Tablas;
namespace VelvoRia.SQLOrathor.CreacionInsercionTablas
{
    /// <summary>
    /// clase para crear todas la tabla y vistas en tora
    /// </summary>
    public partial class CreateTables
    {
        #region Métodos privados

        #region Actualización 7.5
        /// <summary>
        /// Este metodo creara los objetos y tablas necesarias para la actlización por parte de tigora para esta mejora en caso
        /// de no existir ciertos datos se meteran directamente desde crearlos dentro del mismo metodo sql
        /// por tanto no ya que estamos en tora tenemos que crear los paquetes sql para que esten disponibles en el proyecto de net de esta actualizacion
        /// </summary>
        /// <param name="objBBDD">Objeto de la base de datos de la empresa</param>
        private static void ActualizacionBaseDatos75(BBDD objBBDD)
        {
            // Runs every table and view builder for release 7.5 in a fixed sequence against one
            // company database; the first builder that throws stops the rest, so later objects
            // stay unbuilt.
            try
            {
                // Steps are grouped by area (clients and companies, invoices, currencies, stock
                // items, work reports, workers, sites, suppliers and users, promotions,
                // templates), and each group runs in the order shown.
                TeCli.Construir2(objBBDD);
                Net03ClientesArchivos.Construir1(objBBDD);
                Net14ClientesCab.Construir3(objBBDD);
                Empresas.Construir7(objBBDD);
                Net04EmpresasArchivos.Construir1(objBBDD);

                ImFra.Construir2(objBBDD);
                ImFra1.Construir1(objBBDD);
                ImFra2.Construir1(objBBDD);
                Net06FacturasArchivos.Construir(objBBDD);

                GMonedas.Construir1(objBBDD);
                GMonConf.Construir(objBBDD);
                GTCambio.Construir(objBBDD);

                ContTer.Construir3(objBBDD);

                IntArt.Construir2(objBBDD);
                IntArt1.Construir2(objBBDD);

                Apartra1.Construir1(objBBDD);
                Cosfaol.Construir3(objBBDD);
                CosGioL.Construir(objBBDD);
                PartesI1.Construir2(objBBDD);
                Tablas.Partra.Construir2(objBBDD);

                ParInMo1.Construir(objBBDD);
                Partobr1.Construir1(objBBDD);

                AxAnalC.Construir(objBBDD);
                AxFacCc1.Construir(objBBDD);


                RePolTr1.Construir(objBBDD);
                RePolTr2.Construir(objBBDD);
                Net07TrabajadorArchivos.Construir1(objBBDD);

                Net12ObrasArchivos.Construir3(objBBDD);
                Obra.Construir4(objBBDD);
                ObrConta.Construir(objBBDD);
                TipoPres.Construir(objBBDD);
               
                RePro.Construir4(objBBDD);
                Net03ProveedoresArchivos.Construir1(objBBDD);
                Trabajad.Construir3(objBBDD);
                UserSG.Construir8(objBBDD);
                Vendedor.Construir(objBBDD);

                PromGruV.Construir2(objBBDD);
                Promocio.Construir2(objBBDD);
                PromPlant.Construir(objBBDD);
                PromResp.Construir(objBBDD);

                NetPlantillasWord.Construir2(objBBDD);

                // Views are built last, after every table step above has run, so the tables they
                // read are already updated when each view is created.
                vl_CC_Cobros_Pendientes.Construir(objBBDD);
                vl_CP_Pagos_Pendientes.Construir(objBBDD);
                vl_Estado_Productos_Promotora.Construir3(objBBDD);
                vl_MAT_Empresa.Construir(objBBDD);
            }
            catch (Exception ex)
            {
                // The failure is written to the log before it leaves this method, so it is
                // recorded even if the caller does not handle it.
                BrariTor.Log.LogException(ex, "Error al actualizar las Tablas/Vistas");
                // Rethrowing with "throw ex" resets the stack trace to this line; the logged
                // exception above is the record that keeps the builder where the failure started.
                throw ex;
            }
        }
        #endregion

        #endregion
    }
}
