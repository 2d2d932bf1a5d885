/*
 * Names the kinds of template as an enum that data contracts carry as TemplateType.
 */
using System.Runtime.Serialization;

namespace VelvoRia.Core.Comunes
{
	[DataContract(Name = "TemplateType", Namespace = "Core")]
    public enum TipoPlantilla
    {
    	/// <summary>
    	/// Values count up from zero in this order, so inserting a member renumbers the ones after
    	/// it; DatosDeTrabajadores, also named Trabajador, is 11.
    	/// </summary>
    	PeticionPrecioArticulos,
		SuministroArticulos,
		PedidoArticulos,
		PedidosManuales,
		PeticionPrecioDescompuestos,
		GeneracionSubcontratas,
		RetencionDeIVA,
		FacturasDeVentaFacturas,
		FacturasDeVentaAlbaranes,
		DocumentoDeReserva,
		Pagares,
		DatosDeTrabajadores,
		Basica,
		ConDescripcionesLargas,
		ConLineasDeMedicion,
		Completa,
		HojaFinal,
		Certificacion,
		Manuales,
		CentroDeCostos,
		Letras,
		Alquileres,
		CotizacionProducto,

		// Another name the callers give the worker templates.
		Trabajador = DatosDeTrabajadores
    }
}
