using System;
using System.Data;
using Zalvovex;
using VelvoRia;
using VelvoRia.SQLRenrerix;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLRenrerix.ServiciosDeConsulta.ImputacionCostos.GestionDeCompras
{
    /// <summary>
    /// Builds the article and supplier-quote tables for a work order and links them one to many.
    /// </summary>
    public class AsignacionProveedores
    {
        /// <summary>
        /// Método encargado de montar un dataset con una relación de 1:* entre los artículos de una 
        /// obra y los proveedores de estos últimos.
        /// </summary>
        /// <param name="CodigoObra">Código de la obra.</param>
        /// <param name="articulo">Código del artículo; vacío para todos.</param>
        /// <param name="objBBDD">Conexión con la Base de Datos.</param>
        /// <returns>DataSet con los artículos y sus proveedores relacionados.</returns>
        public static DataSet dsAsignacionProveedores(string CodigoObra, string articulo, BBDD objBBDD)
        {
            //Creamos los datatables que contendrán la información de artículos y proveedores.
            DataTable tbArticulos = new DataTable("Articulos");

            //Llenamos los datatables de información.
            string sSC1 = "SELECT G7ProCon.EmIBCod as EmIBCod, G7ProCon.ArtCod as ArtCod, GARTICUL.ARTDES as ArtDes, avg(G7ProCon.Unidades) as Unidades " +
                "FROM (G7ProCon INNER JOIN GARTICUL ON G7ProCon.EmIBCod = GARTICUL.EmIBCod AND G7ProCon.ArtCod = GARTICUL.ArtCod) " +
                "WHERE ObrCod = '" + EscaparCadena(CodigoObra) + "' AND " + objBBDD.SQL.NoNuloFecha("FePetici") + " AND " + objBBDD.SQL.NoNuloFecha("FeRecepc");
            // An empty article code means all articles. A null one throws here.
            if (!articulo.Equals(string.Empty))
            {
                sSC1 = sSC1 + " AND G7ProCon.ArtCod = '" + EscaparCadena(articulo) + "' ";
            }
            sSC1 = sSC1 + "GROUP BY G7ProCon.EmIBCod,G7ProCon.ArtCod,GARTICUL.ArtDes";
            objBBDD.CargarDataTable(tbArticulos, sSC1);

            DataTable tbProveedores = new DataTable("Proveedores");
            // The supplier name is built as company + surname1 + ' ' + surname2 + ', ' + name.
            // Nulls are turned into '' first so one missing part does not blank the whole text.
            string sSCP = "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrREmpr", "") + ")" + objBBDD.SQL.SimboloConcat() + "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrRApe1", "") + ")" + objBBDD.SQL.SimboloConcat() +
                "' '" + objBBDD.SQL.SimboloConcat() + "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrRApe2", "") + ")" + objBBDD.SQL.SimboloConcat()+
                "', '"+objBBDD.SQL.SimboloConcat()+"RTRIM("+objBBDD.SQL.ConvertirNuloA("RePro.PrRNom", "")+")";
            string sSC2 = "SELECT G7ProCon.EmibCod, G7ProCon.ArtCod, G7ProCon.PrRCod, (" + sSCP + ") as PrRDesc, G7ProCon.Precio, G7ProCon.Propuest, " +
                "G7ProCon.Autoriza, G7ProCon.FPCod, G7ProCon.Iva, G7ProCon.Descuent, G7ProCon.Retencio, G7ProCon.AvalAcep, G7ProCon.Aval, " +
                "G7ProCon.DiasEntr, G7ProCon.PosObser " +
                "FROM (G7ProCon INNER JOIN REPRO ON G7ProCon.PrRCod = REPRO.PrRCod) " +
                "WHERE ObrCod = '" + EscaparCadena(CodigoObra) + "' AND " + objBBDD.SQL.NoNuloFecha("FePetici") + " AND " + objBBDD.SQL.NoNuloFecha("FeRecepc");
            if (!articulo.Equals(string.Empty))
            {
                sSC2 = sSC2 + " AND G7ProCon.ArtCod = '" + EscaparCadena(articulo) + "'";
            }
            objBBDD.CargarDataTable(tbProveedores, sSC2);

            DataSet dsAE = new DataSet();
            dsAE.Tables.Add(tbArticulos);
            dsAE.Tables.Add(tbProveedores);


            #region Creamos la relación

            //Preparamos los campos relacionados.

            DataColumn[] dcCampoRelCPadre = new DataColumn[2];
            DataColumn[] dcCampoRelCHijo = new DataColumn[2];

            dcCampoRelCPadre[0] = dsAE.Tables["Articulos"].Columns["EmIBCod"];
            dcCampoRelCPadre[1] = dsAE.Tables["Articulos"].Columns["ArtCod"];
            dcCampoRelCHijo[0] = dsAE.Tables["Proveedores"].Columns["EmIBCod"];
            dcCampoRelCHijo[1] = dsAE.Tables["Proveedores"].Columns["ArtCod"];

            // This relation requires every supplier row to have a matching article by company and
            // article code.
            dsAE.Relations.Add(new DataRelation("Nivel1conNivel2", dcCampoRelCPadre, dcCampoRelCHijo));

            #endregion

            return dsAE;
        }

        // Duplica las comillas simples de un valor que se incluye entre comillas en el SQL
        private static string EscaparCadena(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }
    }
}
