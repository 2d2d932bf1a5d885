using System.Collections;
using ORATHOR.Comunicacion;
using TipoFichero = VelvoRia.LogicaNegocio.Enumerados.TipoFichero;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.Productos
{
    /// <summary>
    /// Files attached to a product: the attachments screen over NET08ProductosArchivos for the
    /// product's ProdCod and the given file type.
    /// </summary>
    public class FormProductosFicherosAdjuntos : Zalvovex.Interfaces.FormFicherosAdjuntos
    {
        public FormProductosFicherosAdjuntos(string sProducto, TipoFichero eTipoFichero)
            : base("ProductoArchivoCodigo", new ArrayList { "ProdCod" }, new ArrayList { sProducto }, "NET08ProductosArchivos",
                   VelvoRia.SQLOrathor.Tablas.Net08ProductosArchivos.SelectGetFicherosAdjuntos(sProducto, eTipoFichero, BBDDOrathor.GetConexionPrincipal()),
                   eTipoFichero, BBDDOrathor.GetConexionPrincipal())
        {
            Name = "FormProductosFicherosAdjuntos";
            FormClosed += delegate { Comunicacion.ModuloPromotora.Ficheros.liberarReferencia(Name); };
        }
    }
}
