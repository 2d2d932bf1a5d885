using System.Collections;
using ORATHOR.Comunicacion;
using TipoFichero = VelvoRia.LogicaNegocio.Enumerados.TipoFichero;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    /// <summary>
    /// Files attached to a promotion: the attachments screen over NET08PromocionesArchivos for the
    /// promotion's PromCod and the given file type.
    /// </summary>
    public class FormPromocionesFicherosAdjuntos : Zalvovex.Interfaces.FormFicherosAdjuntos
    {
        public FormPromocionesFicherosAdjuntos(string sPromocion, TipoFichero eTipoFichero)
            : base("PromocionArchivoCodigo", new ArrayList { "PromCod" }, new ArrayList { sPromocion }, "NET08PromocionesArchivos",
                   VelvoRia.SQLOrathor.Tablas.Net08PromocionesArchivos.SelectGetFicherosAdjuntos(sPromocion, eTipoFichero, BBDDOrathor.GetConexionPrincipal()),
                   eTipoFichero, BBDDOrathor.GetConexionPrincipal())
        {
            Name = "FormPromocionesFicherosAdjuntos";
            FormClosed += delegate { Comunicacion.ModuloPromotora.Ficheros.liberarReferencia(Name); };
        }
    }
}
