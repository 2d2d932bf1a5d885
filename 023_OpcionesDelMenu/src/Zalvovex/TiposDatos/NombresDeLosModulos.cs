/*
 * Supplies module display names as get-only static properties, each returning a fixed literal with
 * accents and spaces; the class holds no instance state. Most values read "Módulo" followed by the
 * name, but some drop that prefix.
 */
namespace Zalvovex.TiposDatos
{
	/// <summary>
	/// 	Colección Estática de nombres de los módulos
	/// </summary>
	public class NombresDeLosModulos
	{
		public static string ModuloSeguridad
		{
			get
			{
				return "Módulo seguridad";
			}
		}

		
		public static string ModuloComunes
		{
			get
			{
				return "Módulo comunes";
			}
		}


		public static string ModuloTerceros
		{
			get
			{
				return "Módulo terceros";
			}
		}


		public static string ModuloContabilidad
		{
			get
			{
				return "Módulo contabilidad";
			}
		}


		public static string ModuloCartera
		{
			get
			{
				return "Módulo cartera";
			}
		}


		public static string ModuloFacturacion
		{
			get
			{
				return "Módulo facturación";
			}
		}


		/// <summary>
		/// Returns no "Módulo" prefix, as do ModuloGestionComercial and ModuloPresupuestosDeObra.
		/// So the text cannot be rebuilt from the property name.
		/// </summary>
		public static string ModuloImputacionDeCostos
		{
			get 
			{
				return "Imputación de costos";
			}
		}

		public static string ModuloPromotora
		{
			get
			{
				return "Módulo promotora";
			}
		}

		public static string ModuloPresupuestosPromotora
		{
			get
			{
				return "Módulo presupuestos promotora";
			}
		}

		public static string ModuloGestion
		{
			get
			{
				return "Módulo gestión";
			}
		}


		public static string ModuloGestionComercial
		{
			get
			{
				return "Gestión comercial";
			}
		}


		public static string ModuloPresupuestosDeObra
		{
			get
			{
				return "Presupuestos de obra";
			}
		}


		public static string ModuloInformes
		{
			get
			{
				// "Informes", "CRM" and "Workflow" are capitalised, while the earlier names are
				// lowercase after "Módulo".
				return "Módulo Informes";
			}
		}


		public static string ModuloCRM
		{
			get
			{
				return "Módulo CRM";
			}
		}
		public static string ModuloWorkflow
		{
			get
			{
				return "Módulo Workflow";
			}
		}
	}
}
