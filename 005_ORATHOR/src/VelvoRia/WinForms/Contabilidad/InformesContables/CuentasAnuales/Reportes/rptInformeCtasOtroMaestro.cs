namespace VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales.Reportes {

	/// <summary>
	/// Listado de las cuentas del informe que no existen en su maestro de cuentas: una linea por cuenta con el
	/// nodo que la usa (tabla "CuentasOtroMaestro" de generarDataSetCtasOtroMaestro).
	/// </summary>
	public class rptInformeCtasOtroMaestro : rptInformeCtasSinConfigurar {

		public rptInformeCtasOtroMaestro() : base("Nodo", "Nodo del informe") {
			sNombreTabla = "CuentasOtroMaestro";
		}
	}
}
