using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.Ficheros;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.AsignacionProveedores
{
    /// <summary>
    /// Asignación de proveedor a artículos por obra (menu key 0700128, the UTARTPROB program): the
    /// supplier-to-article assignment screen, opened from the purchasing menu under its own name so
    /// it is released on its own.
    /// </summary>
    public class FormAsignacionProveedorObra : FormAsignacionProveedor
    {
        public FormAsignacionProveedorObra()
        {
            Name = "FormAsignacionProveedorObra";
            FormClosed += delegate { ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(Name); };
        }
    }
}
