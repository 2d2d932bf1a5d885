/*
 * Two static report queries, each passing a SQL SELECT text to Funciones.GenerarListado and
 * returning the DataSet it builds.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Microsoft.Win32;
using BrariTor;
using Zalvovex.FuncionesOrathor;
using Zalvovex.BaseDatos;
using WelriTor;

namespace BrineVan
{
	public class ImputacionCostos
	{
        public static System.Data.DataSet TrabajadorMedProduccion(string sCodigoObra, DateTime dDesde, DateTime dHasta)
        {
            string sSelect = "XXXXX";
            return Funciones.GenerarListado(sSelect);
        }

        public static System.Data.DataSet TrabajadoresPorEmpresas()
        {
            // Workers are matched to companies through Trabaja1, so a worker linked to several
            // companies appears once per company, and workers with no Trabaja1 row are left out.
            // Rows are ordered by company name only.
            string sSelect = "SELECT " +
                "e.EmIBcod, " +
                "e.EmIBDen," +
                "t.TraOrden," +
                "t.TraPues," +
                "t.TraNom," +
                "t.TraAp1," +
                "t.TraAp2," +
                "t.TraDom," +
                "t.TraCP," +
                "t.Tratel," +
                "t.TraNac," +
                "t.TraDNI," +
                "t.TraSit," +
                "t.PTraCod," +
                "t.PTraCat " +
                "FROM Empresas e, Trabajad t, Trabaja1 t1 " +
                "WHERE t1.TraEmp=e.EmIBCod AND t1.TraOrden=t.TraOrden " +
                "ORDER BY e.EmIBDen";
            return Funciones.GenerarListado(sSelect);
        }
    }

}
