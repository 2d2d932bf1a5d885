/*
 * Supplies fixed strings through nested static classes whose members are get-only static
 * properties, each returning a literal with no input, state or side effect. Each class nested
 * directly in a module exposes AString, which returns the group's own name, beside properties for
 * the entries in that group. Values repeat across modules: "Ficheros" appears under two modules
 * and "Listados" under two others. So a value alone does not say which module it belongs to; only
 * the nesting path does.
 */
namespace OpcionesDelMenu
{
	public static class ModuloSeguridad
	{
		public static class Ficheros
		{
			public static string AString
			{
				get
				{
					return "Ficheros";
				}
			}


			public static string Grupos
			{
				get
				{
					return "Grupos";
				}
			}


			public static string Usuarios
			{
				get
				{
					return "Usuarios";
				}
			}

			public static string EcharUsuarios
			{
				get
				{
					return "EcharUsuarios";
				}
			}

		}
	}


	public static class ModuloComunes
	{
		public static class Configuraciones
		{
			public static string AString
			{
				get
				{
					return "Configuraciones";
				}
			}

			public static string PlantillasWord
			{
				get
				{
					return "PlantillasWord";
				}
			}

			public static string SeparadorDecimales
			{
				get
				{
					return "SeparadorDecimales";
				}
			}
		}
		public static class Ficheros
		{
			public static string AString
			{
				get
				{
					return "Ficheros";
				}
			}


			public static string Provincias
			{
				get
				{
					return "Provincias";
				}
			}


			public static string Paises
			{
				get
				{
					return "Paises";
				}
			}


			/// <summary>
			/// Returns "C.Postales" with a dot rather than the property name, so code that builds
			/// the text from the name would not match it.
			/// </summary>
			public static string CPostales
			{
				get
				{
					return "C.Postales";
				}
			}


			public static string Delegaciones
			{
				get
				{
					return "Delegaciones";
				}
			}


			public static string AgenciasBancarias
			{
				get
				{
					return "AgenciasBancarias";
				}
			}


			public static string TiposIVA
			{
				get
				{
					return "TiposIVA";
				}
			}


			public static string TablaTimbres
			{
				get
				{
					return "TablaTimbres";
				}
			}

			public static string FormasPago
			{
				get
				{
					return "FormasPago";
				}
			}

			public static string ModelosImpresion
			{
				get
				{
					return "ModelosImpresion";
				}
			}

			public static string ZonasTributarias
			{
				get
				{
					return "ZonasTributarias";
				}
			}

			public static string Retenciones
			{
				get
				{
					return "Retenciones";
				}
			}

			public static string TablaIPC
			{
				get
				{
					return "TablaIPC";
				}
			}
			/// <summary>
			/// The literal is only "Subvenciones"; the ACM and Alquileres parts of the property
			/// name are not in the value.
			/// </summary>
			public static string ACMSubvencionesAlquileres
			{
				get
				{
					return "Subvenciones";
				}
			}

			public static string CarpetaDomiciliaciones
			{
				get
				{
					return "CarpetaDomiciliaciones";
				}
			}


			/// <summary>
			/// The returned value drops the "Carpeta" prefix, while CarpetaDomiciliaciones keeps it
			/// in its value.
			/// </summary>
			public static string CarpetaTablasCambios
			{
				get
				{
					return "TablasCambios";
				}
			}

			public static string HistoricoDeIntereses
			{
				get
				{
					return "HistoricoDeIntereses";
				}
			}

			/// <summary>
			/// Unlike the classes directly under a module, this one and TablasCambioDeIBIComunidad
			/// have no AString.
			/// </summary>
			public static class Domiciliaciones
			{
				public static string RangosDocumentos
				{
					get
					{
						return "RangosDocumentos";
					}
				}

				/// <summary>
				/// The trailing underscore is required because C# forbids a member named like its
				/// enclosing type; the returned value has no underscore.
				/// </summary>
				public static string Domiciliaciones_
				{
					get
					{
						return "Domiciliaciones";
					}
				}
			}
			public static class TablasCambioDeIBIComunidad
			{
				public static string ACM
				{
					get
					{
						// The value uses slashes, "A/C/M", not the letters of the property name as
						// written.
						return "A/C/M";
					}
				}
			}
		}
		public static class Listados
		{
			public static string AString
			{
				get
				{
					return "Listados";
				}
			}


			/// <summary>
			/// Listing values carry an "L." prefix, so they differ from the file entry of the same
			/// name: Provincias gives "Provincias" under Ficheros and "L.Provincias" here.
			/// </summary>
			public static string Provincias
			{
				get
				{
					return "L.Provincias";
				}
			}


			public static string CodigosPostales
			{
				get
				{
					return "L.C.Postales";
				}
			}


			public static string AgenciasBancarias
			{
				get
				{
					return "L.AgenciasBancarias";
				}
			}


			public static string TiposDeIva
			{
				get
				{
					// The value follows the Ficheros spelling "TiposIVA" rather than this
					// property's name TiposDeIva.
					return "L.TiposIVA";
				}
			}


			public static string Domiciliaciones
			{
				get
				{
					return "L.Domiciliaciones";
				}
			}


			public static string TablaTimbres
			{
				get
				{
					return "L.TablaTimbres";
				}
			}

			public static string FormasPago
			{
				get
				{
					return "L.FormasPago";
				}
			}
		}
	}


	public static class ModuloTerceros
	{
		public static class Terceros
		{
			public static string AString
			{
				get
				{
					return "Terceros";
				}
			}


			public static string Clientes
			{
				get
				{
					return "Clientes";
				}
			}

            /// <summary>
            /// Returns lowercase "clientesshm", spelled unlike the property name, while the next
            /// property returns mixed-case "TiposLicenciasZalvovex".
            /// </summary>
            public static string ClientesZALVOVEX
            {
                get
                {
                    return "clientesshm";
                }
            }

            public static string TiposLicenciasZALVOVEX
            {
                get
                {
                    return "TiposLicenciasZalvovex";
                }
            }

			public static string Proveedores
			{
				get
				{
					return "Proveedores";
				}
			}


			public static string ProveedoresAnterior
			{
				get
				{
					// The value includes the parentheses with no space, "Proveedores(Anterior)".
					return "Proveedores(Anterior)";
				}
			}


			public static string Bancos
			{
				get
				{
					return "Bancos";
				}
			}


			public static string AnalisisCIFNIFErroneos
			{
				get
				{
					// Returns only "Analisis"; the CIF/NIF part of the name is not in the value,
					// and ComprobacionDatos347 likewise drops "347".
					return "Analisis";
				}
			}


			public static string ComprobacionDatos347
			{
				get
				{
					return "ComprobacionDatos";
				}
			}


			public static string TiposCualificacion
			{
				get
				{
					return "TiposCualificacion";
				}
			}
		}
		public static class Listados
		{
			public static string AString
			{
				get
				{
					return "Listados";
				}
			}


			/// <summary>
			/// Same "L." prefix rule as the common-module listings, and this class's AString
			/// returns the same "Listados" as ModuloComunes.Listados.
			/// </summary>
			public static string Clientes
			{
				get
				{
					return "L.Clientes";
				}
			}


			public static string Proveedores
			{
				get
				{
					return "L.Proveedores";
				}
			}


			public static string Bancos
			{
				get
				{
					return "L.Bancos";
				}
			}
		}
	}
}
