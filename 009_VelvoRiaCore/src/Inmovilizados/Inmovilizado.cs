/*
 * Holds one Inmovilizado record as a BusinessObject: a code that acts as its key, plus family,
 * subfamily, company, description and km/hour control data, and a long series of account codes,
 * each paired with a description or split into four-part fields. Values get in through one of the
 * two constructors or through the properties. Each property setter stores a new value only when it
 * differs from the current one, and then reports the change to the base class through
 * ChangePersistenceState, naming the property. Length and presence rules are declared as
 * validation attributes, not checked in the setters. Equals and GetHashCode both depend on codigo,
 * and Copy overwrites every field from another instance without passing through the setters.
 */
using System;
using EvilAttributes;

namespace VelvoRia.Core.Inmovilizados
{
    /// <summary>
    /// Marked serializable, so each private field below is part of the serialized form. Adding,
    /// removing or renaming a field changes what a stored or transmitted instance contains.
    /// </summary>
    [Serializable]
    public class Inmovilizado : BusinessObject
    {
        #region Campos
        /// <summary>
        /// Identity of the record: Equals and GetHashCode read only this field, and Codigo is the
        /// one property whose setter also raises IsKeyChanged. Every new field added below must
        /// also be added to both constructors, given a property, and copied in Copy, or it will be
        /// left out silently.
        /// </summary>
        private string codigo;
        private string codFamilia;
        private string descFamilia;
        private string codEmpresa;
        private string descripcion;
        private string ctrlKmHora;
        /// <summary>
        /// The only long field. It starts at 0 rather than String.Empty, and its setter compares by
        /// numeric value.
        /// </summary>
        private long kmsHoras;
        private string codCuenta;
        private string descCuenta;
        private string codCtaAmortizacion;
        private string descCtaAmortizacion;
        private string codAmortAcumulada;
        private string descAmortAcumulada;
        private string codCtaResultados;
        private string descCtaResultados;
        private string codCtaSalidas;
        private string descCtaSalidas;
        private string codCtaRPos;
        private string descCtaRPos;
        /// <summary>
        /// result and resul are two separate fields with their own properties, Result and Resul.
        /// Both are limited to 15 characters, and both are stored, copied and reported under their
        /// own names, so editing one never touches the other.
        /// </summary>
        private string result;
        private string stock;
        private string tipoAmortizacion;
        private string estado;
        private string resul;
        /// <summary>
        /// The two int counters start at 0 in the parameterless constructor and are compared by
        /// value in their setters, so assigning 0 to a fresh instance does not mark it modified.
        /// </summary>
        private int lineasComponentes;
        private int lineasAmortizacion;
        private string codTari;
        private string descEmpresa;
        private string promCtaAmort;
        private string preCtaAmort;
        private string parCtaAmort;
        private string subCtaAmort;
        /// <summary>
        /// Each four-field group here (prom, pto or pre, partida or par, sub) is validated at
        /// lengths 4, 10, 10 and 5. For example, PromCtaSalidaPerdidas allows up to 4 characters
        /// and SubPartCtaSalidaPerdidas up to 5.
        /// </summary>
        private string promCtaSalidaPerdidas;
        private string ptoCtaSalidaPerdidas;
        private string partidaCtaSalidaPerdidas;
        private string subPartCtaSalidaPerdidas;
        private string promResultadosExtDebe;
        private string ptoResultadosExtDebe;
        private string partidaResultadosExtDebe;
        private string subPartResultadosExtDebe;
        private string promResultadosExtHaber;
        private string ptoResultadosExtHaber;
        private string partidaResultadosExtHaber;
        private string subParResultadosExtHaber;
        private string codSubFamilia;
        private string descSubFamilia;
        private string ctaReparaciones;
        private string descCtaReparaciones;
        private string promReparaciones;
        private string ptoReparaciones;
        private string parReparaciones;
        private string subReparaciones;
        private string ctaConsumos;
        private string descCtaConsumos;
        private string promConsumos;
        private string preConsumos;
        private string parConsumos;
        private string subConsumos;        
        private string baseDeDatos;
        private string codUnitario;
        #endregion

        #region Constructores
        /// <summary>
        /// Starts every string at String.Empty instead of null, so Equals and GetHashCode can call
        /// methods on codigo without a null check. The same holds for comparisons in the setters,
        /// whose first assignment of an empty string is then treated as no change.
        /// </summary>
        public Inmovilizado()
		{
			// Valores por defecto
			codigo = String.Empty;
			codFamilia = String.Empty;
			descFamilia = String.Empty;
			codEmpresa = String.Empty;
			descripcion = String.Empty;
			ctrlKmHora = String.Empty;
			// The numeric fields start at zero, matching the language default, and are listed so
			// the defaults can be seen in one place.
			kmsHoras = 0;
			codCuenta = String.Empty;
			descCuenta = String.Empty;
			codCtaAmortizacion = String.Empty;
			descCtaAmortizacion = String.Empty;
			codAmortAcumulada = String.Empty;
			descAmortAcumulada = String.Empty;
			codCtaResultados = String.Empty;
			descCtaResultados = String.Empty;
			codCtaSalidas = String.Empty;
			descCtaSalidas = String.Empty;
			codCtaRPos = String.Empty;
			descCtaRPos = String.Empty;
			result = String.Empty;
			stock = String.Empty;
			tipoAmortizacion = String.Empty;
			estado = String.Empty;
			resul = String.Empty;
			lineasComponentes = 0;
			lineasAmortizacion = 0;
			codTari = String.Empty;
			descEmpresa = String.Empty;
			promCtaAmort = String.Empty;
			preCtaAmort = String.Empty;
			parCtaAmort = String.Empty;
			subCtaAmort = String.Empty;
			promCtaSalidaPerdidas = String.Empty;
			ptoCtaSalidaPerdidas = String.Empty;
			partidaCtaSalidaPerdidas = String.Empty;
			subPartCtaSalidaPerdidas = String.Empty;
			promResultadosExtDebe = String.Empty;
			ptoResultadosExtDebe = String.Empty;
			partidaResultadosExtDebe = String.Empty;
			subPartResultadosExtDebe = String.Empty;
			promResultadosExtHaber = String.Empty;
			ptoResultadosExtHaber = String.Empty;
			partidaResultadosExtHaber = String.Empty;
			subParResultadosExtHaber = String.Empty;
			codSubFamilia = String.Empty;
			descSubFamilia = String.Empty;
			ctaReparaciones = String.Empty;
			descCtaReparaciones = String.Empty;
			promReparaciones = String.Empty;
			ptoReparaciones = String.Empty;
			parReparaciones = String.Empty;
			subReparaciones = String.Empty;
			ctaConsumos = String.Empty;
			descCtaConsumos = String.Empty;
			promConsumos = String.Empty;
			preConsumos = String.Empty;
			parConsumos = String.Empty;
			subConsumos = String.Empty;
			baseDeDatos = String.Empty;
			// Last default. Nothing here calls ChangePersistenceState, so building an empty
			// instance does not report any property as modified.
			codUnitario = String.Empty;
		}
        /// <summary>
        /// Takes one argument per field, in the same order as the field declarations. Most of them
        /// are strings, so swapping two string arguments compiles without error and stores the
        /// values in the wrong fields. No argument is checked for null or length, so a null codigo
        /// passed here later breaks Equals and GetHashCode.
        /// </summary>
        public Inmovilizado(
						string codigo,
						string codFamilia,
						string descFamilia,
						string codEmpresa,
						string descripcion,
						string ctrlKmHora,
						long kmsHoras,
						string codCuenta,
						string descCuenta,
						string codCtaAmortizacion,
						string descCtaAmortizacion,
						string codAmortAcumulada,
						string descAmortAcumulada,
						string codCtaResultados,
						string descCtaResultados,
						string codCtaSalidas,
						string descCtaSalidas,
						string codCtaRPos,
						string descCtaRPos,
						string result,
						string stock,
						string tipoAmortizacion,
						string estado,
						string resul,
						int lineasComponentes,
						int lineasAmortizacion,
						string codTari,
						string descEmpresa,
						string promCtaAmort,
						string preCtaAmort,
						string parCtaAmort,
						string subCtaAmort,
						string promCtaSalidaPerdidas,
						string ptoCtaSalidaPerdidas,
						string partidaCtaSalidaPerdidas,
						string subPartCtaSalidaPerdidas,
						string promResultadosExtDebe,
						string ptoResultadosExtDebe,
						string partidaResultadosExtDebe,
						string subPartResultadosExtDebe,
						string promResultadosExtHaber,
						string ptoResultadosExtHaber,
						string partidaResultadosExtHaber,
						string subParResultadosExtHaber,
						string codSubFamilia,
						string descSubFamilia,
						string ctaReparaciones,
						string descCtaReparaciones,
						string promReparaciones,
						string ptoReparaciones,
						string parReparaciones,
						string subReparaciones,
						string ctaConsumos,
						string descCtaConsumos,
						string promConsumos,
						string preConsumos,
						string parConsumos,
						string subConsumos,
						string baseDeDatos,
						string codUnitario)
        {
			// Assigns the fields directly instead of going through the properties. This skips the
			// change checks, the ChangePersistenceState calls and the IsKeyChanged flag, so a
			// freshly built instance carries no per-property change marks from this constructor.
			this.codigo = codigo;
			this.codFamilia = codFamilia;
			this.descFamilia = descFamilia;
			this.codEmpresa = codEmpresa;
			this.descripcion = descripcion;
			this.ctrlKmHora = ctrlKmHora;
			this.kmsHoras = kmsHoras;
			this.codCuenta = codCuenta;
			this.descCuenta = descCuenta;
			this.codCtaAmortizacion = codCtaAmortizacion;
			this.descCtaAmortizacion = descCtaAmortizacion;
			this.codAmortAcumulada = codAmortAcumulada;
			this.descAmortAcumulada = descAmortAcumulada;
			this.codCtaResultados = codCtaResultados;
			this.descCtaResultados = descCtaResultados;
			this.codCtaSalidas = codCtaSalidas;
			this.descCtaSalidas = descCtaSalidas;
			this.codCtaRPos = codCtaRPos;
			this.descCtaRPos = descCtaRPos;
			this.result = result;
			this.stock = stock;
			this.tipoAmortizacion = tipoAmortizacion;
			this.estado = estado;
			this.resul = resul;
			this.lineasComponentes = lineasComponentes;
			this.lineasAmortizacion = lineasAmortizacion;
			this.codTari = codTari;
			this.descEmpresa = descEmpresa;
			this.promCtaAmort = promCtaAmort;
			this.preCtaAmort = preCtaAmort;
			this.parCtaAmort = parCtaAmort;
			this.subCtaAmort = subCtaAmort;
			this.promCtaSalidaPerdidas = promCtaSalidaPerdidas;
			this.ptoCtaSalidaPerdidas = ptoCtaSalidaPerdidas;
			this.partidaCtaSalidaPerdidas = partidaCtaSalidaPerdidas;
			this.subPartCtaSalidaPerdidas = subPartCtaSalidaPerdidas;
			this.promResultadosExtDebe = promResultadosExtDebe;
			this.ptoResultadosExtDebe = ptoResultadosExtDebe;
			this.partidaResultadosExtDebe = partidaResultadosExtDebe;
			this.subPartResultadosExtDebe = subPartResultadosExtDebe;
			this.promResultadosExtHaber = promResultadosExtHaber;
			this.ptoResultadosExtHaber = ptoResultadosExtHaber;
			this.partidaResultadosExtHaber = partidaResultadosExtHaber;
			this.subParResultadosExtHaber = subParResultadosExtHaber;
			this.codSubFamilia = codSubFamilia;
			this.descSubFamilia = descSubFamilia;
			this.ctaReparaciones = ctaReparaciones;
			this.descCtaReparaciones = descCtaReparaciones;
			this.promReparaciones = promReparaciones;
			this.ptoReparaciones = ptoReparaciones;
			this.parReparaciones = parReparaciones;
			this.subReparaciones = subReparaciones;
			this.ctaConsumos = ctaConsumos;
			this.descCtaConsumos = descCtaConsumos;
			this.promConsumos = promConsumos;
			this.preConsumos = preConsumos;
			this.parConsumos = parConsumos;
			this.subConsumos = subConsumos;
			this.baseDeDatos = baseDeDatos;
			// The final assignment. Any field missing from this list keeps the default value of
			// its type, which is null for a string and not String.Empty as in the parameterless
			// constructor.
			this.codUnitario = codUnitario;
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// The only property with three validators: at most 15 characters, a value required, and a
        /// non-blank string. All the other properties declare only a maximum length.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Codigo
        {
            get { return codigo; }
            set
            {
                // String inequality here is ordinal and case-sensitive. Changing "A1" to "a1"
                // counts as a change, while assigning the same text again does nothing and leaves
                // the persistence state untouched.
                if (codigo != value)
                {
                    codigo = value;
                    // Raised before the persistence state changes, and only from this setter.
                    // Because equality and hashing follow codigo, an instance whose Codigo changes
                    // while it sits in a hash-based collection will no longer be found under its
                    // new hash.
                    IsKeyChanged = true;
                    // The second argument is the property name as a literal string. If a property
                    // is renamed, this text must be updated by hand to stay in step with it.
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }
        
		/// <summary>
		/// Family code, at most 5 characters. The matching description below allows up to 30.
		/// </summary>
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string CodFamilia
		{
			get { return codFamilia; }
			set
			{
				if (codFamilia != value)
				{
					codFamilia = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodFamilia");
				}
			}
		}

		[ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
		public string DescFamilia
		{
			get { return descFamilia; }
			set
			{
				if (descFamilia != value)
				{
					descFamilia = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "DescFamilia");
				}
			}
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string CodEmpresa
		{
			get { return codEmpresa; }
			set
			{
				if (codEmpresa != value)
				{
					codEmpresa = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
				}
			}
		}

		[ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
		public string Descripcion
		{
			get { return descripcion; }
			set
			{
				if (descripcion != value)
				{
					descripcion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
				}
			}
		}

		/// <summary>
		/// A single-character field, validated to at most 1 character. Its setter treats an empty
		/// string and a one-character value as different.
		/// </summary>
		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string CtrlKmHora
		{
			get { return ctrlKmHora; }
			set
			{
				if (ctrlKmHora != value)
				{
					ctrlKmHora = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CtrlKmHora");
				}
			}
		}

		/// <summary>
		/// A maximum-length validator is applied here to a long, and its message speaks of digits.
		/// A long can hold values of up to 19 digits, so the 15 declared here is tighter than the
		/// type allows, for example 999,999,999,999,999.
		/// </summary>
		[ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
		public long KmsHoras
		{
			get { return kmsHoras; }
			set
			{
				if (kmsHoras != value)
				{
					kmsHoras = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "KmsHoras");
				}
			}
		}

		/// <summary>
		/// Account codes in this class are limited to 15 characters and their descriptions to 60.
		/// The same pattern is repeated for the amortization, accumulated amortization, results,
		/// exits, RPos, repairs and consumption accounts.
		/// </summary>
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string CodCuenta
		{
			get { return codCuenta; }
			set
			{
				if (codCuenta != value)
				{
					codCuenta = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodCuenta");
				}
			}
		}

		[ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
		public string DescCuenta
		{
			get { return descCuenta; }
			set
			{
				if (descCuenta != value)
				{
					descCuenta = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "DescCuenta");
				}
			}
		}

		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string CodCtaAmortizacion
		{
			get { return codCtaAmortizacion; }
			set
			{
				if (codCtaAmortizacion != value)
				{
					codCtaAmortizacion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodCtaAmortizacion");
				}
			}
		}

		[ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
		public string DescCtaAmortizacion
		{
			get { return descCtaAmortizacion; }
			set
			{
				if (descCtaAmortizacion != value)
				{
					descCtaAmortizacion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "DescCtaAmortizacion");
				}
			}
		}

		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string CodAmortAcumulada
		{
			get { return codAmortAcumulada; }
			set
			{
				if (codAmortAcumulada != value)
				{
					codAmortAcumulada = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodAmortAcumulada");
				}
			}
		}

		[ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
		public string DescAmortAcumulada
		{
			get { return descAmortAcumulada; }
			set
			{
				if (descAmortAcumulada != value)
				{
					descAmortAcumulada = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "DescAmortAcumulada");
				}
			}
		}

		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string CodCtaResultados
		{
			get { return codCtaResultados; }
			set
			{
				if (codCtaResultados != value)
				{
					codCtaResultados = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodCtaResultados");
				}
			}
		}

		[ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
		public string DescCtaResultados
		{
			get { return descCtaResultados; }
			set
			{
				if (descCtaResultados != value)
				{
					descCtaResultados = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "DescCtaResultados");
				}
			}
		}

		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string CodCtaSalidas
		{
			get { return codCtaSalidas; }
			set
			{
				if (codCtaSalidas != value)
				{
					codCtaSalidas = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodCtaSalidas");
				}
			}
		}

		[ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
		public string DescCtaSalidas
		{
			get { return descCtaSalidas; }
			set
			{
				if (descCtaSalidas != value)
				{
					descCtaSalidas = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "DescCtaSalidas");
				}
			}
		}

		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string CodCtaRPos
		{
			get { return codCtaRPos; }
			set
			{
				if (codCtaRPos != value)
				{
					codCtaRPos = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodCtaRPos");
				}
			}
		}

		[ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
		public string DescCtaRPos
		{
			get { return descCtaRPos; }
			set
			{
				if (descCtaRPos != value)
				{
					descCtaRPos = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "DescCtaRPos");
				}
			}
		}

		/// <summary>
		/// Stored separately from Resul below, even though both names are close and both allow 15
		/// characters.
		/// </summary>
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string Result
		{
			get { return result; }
			set
			{
				if (result != value)
				{
					result = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Result");
				}
			}
		}

		/// <summary>
		/// Like CtrlKmHora, limited to one character.
		/// </summary>
		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string Stock
		{
			get { return stock; }
			set
			{
				if (stock != value)
				{
					stock = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Stock");
				}
			}
		}

		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string TipoAmortizacion
		{
			get { return tipoAmortizacion; }
			set
			{
				if (tipoAmortizacion != value)
				{
					tipoAmortizacion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "TipoAmortizacion");
				}
			}
		}

		/// <summary>
		/// Free text of up to 15 characters. The class itself places no restriction on which values
		/// are valid.
		/// </summary>
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string Estado
		{
			get { return estado; }
			set
			{
				if (estado != value)
				{
					estado = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Estado");
				}
			}
		}

		/// <summary>
		/// Reported to ChangePersistenceState as "Resul", separate from "Result", so each one is
		/// tracked on its own.
		/// </summary>
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string Resul
		{
			get { return resul; }
			set
			{
				if (resul != value)
				{
					resul = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Resul");
				}
			}
		}

		/// <summary>
		/// The message speaks of 9 digits. An int reaches 2,147,483,647, which has 10 digits, so
		/// the declared cap of, for example, 999,999,999 is tighter than the type. The same applies
		/// to LineasAmortizacion below.
		/// </summary>
		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int LineasComponentes
		{
			get { return lineasComponentes; }
			set
			{
				if (lineasComponentes != value)
				{
					lineasComponentes = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "LineasComponentes");
				}
			}
		}

		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int LineasAmortizacion
		{
			get { return lineasAmortizacion; }
			set
			{
				if (lineasAmortizacion != value)
				{
					lineasAmortizacion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "LineasAmortizacion");
				}
			}
		}

		/// <summary>
		/// Limited to 4 characters, the same limit as the first field in each four-part group.
		/// </summary>
		[ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		public string CodTari
		{
			get { return codTari; }
			set
			{
				if (codTari != value)
				{
					codTari = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodTari");
				}
			}
		}

		[ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
		public string DescEmpresa
		{
			get { return descEmpresa; }
			set
			{
				if (descEmpresa != value)
				{
					descEmpresa = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "DescEmpresa");
				}
			}
		}

		/// <summary>
		/// First of the four fields for the amortization account, validated at lengths 4, 10, 10
		/// and 5 across PromCtaAmort, PreCtaAmort, ParCtaAmort and SubCtaAmort.
		/// </summary>
		[ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		public string PromCtaAmort
		{
			get { return promCtaAmort; }
			set
			{
				if (promCtaAmort != value)
				{
					promCtaAmort = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PromCtaAmort");
				}
			}
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string PreCtaAmort
		{
			get { return preCtaAmort; }
			set
			{
				if (preCtaAmort != value)
				{
					preCtaAmort = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PreCtaAmort");
				}
			}
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string ParCtaAmort
		{
			get { return parCtaAmort; }
			set
			{
				if (parCtaAmort != value)
				{
					parCtaAmort = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ParCtaAmort");
				}
			}
		}

		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string SubCtaAmort
		{
			get { return subCtaAmort; }
			set
			{
				if (subCtaAmort != value)
				{
					subCtaAmort = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "SubCtaAmort");
				}
			}
		}

		/// <summary>
		/// Starts the four-part group for exits with losses, which uses the pto and partida
		/// prefixes where the amortization group uses pre and par.
		/// </summary>
		[ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		public string PromCtaSalidaPerdidas
		{
			get { return promCtaSalidaPerdidas; }
			set
			{
				if (promCtaSalidaPerdidas != value)
				{
					promCtaSalidaPerdidas = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PromCtaSalidaPerdidas");
				}
			}
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string PtoCtaSalidaPerdidas
		{
			get { return ptoCtaSalidaPerdidas; }
			set
			{
				if (ptoCtaSalidaPerdidas != value)
				{
					ptoCtaSalidaPerdidas = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PtoCtaSalidaPerdidas");
				}
			}
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string PartidaCtaSalidaPerdidas
		{
			get { return partidaCtaSalidaPerdidas; }
			set
			{
				if (partidaCtaSalidaPerdidas != value)
				{
					partidaCtaSalidaPerdidas = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PartidaCtaSalidaPerdidas");
				}
			}
		}

		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string SubPartCtaSalidaPerdidas
		{
			get { return subPartCtaSalidaPerdidas; }
			set
			{
				if (subPartCtaSalidaPerdidas != value)
				{
					subPartCtaSalidaPerdidas = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "SubPartCtaSalidaPerdidas");
				}
			}
		}

		/// <summary>
		/// The debit (Debe) and credit (Haber) groups below have the same lengths, 4, 10, 10 and 5.
		/// Their last members are spelled differently, SubPartResultadosExtDebe and
		/// SubParResultadosExtHaber, and the literal names passed to ChangePersistenceState follow
		/// those spellings exactly.
		/// </summary>
		[ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		public string PromResultadosExtDebe
		{
			get { return promResultadosExtDebe; }
			set
			{
				if (promResultadosExtDebe != value)
				{
					promResultadosExtDebe = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PromResultadosExtDebe");
				}
			}
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string PtoResultadosExtDebe
		{
			get { return ptoResultadosExtDebe; }
			set
			{
				if (ptoResultadosExtDebe != value)
				{
					ptoResultadosExtDebe = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PtoResultadosExtDebe");
				}
			}
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string PartidaResultadosExtDebe
		{
			get { return partidaResultadosExtDebe; }
			set
			{
				if (partidaResultadosExtDebe != value)
				{
					partidaResultadosExtDebe = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PartidaResultadosExtDebe");
				}
			}
		}

		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string SubPartResultadosExtDebe
		{
			get { return subPartResultadosExtDebe; }
			set
			{
				if (subPartResultadosExtDebe != value)
				{
					subPartResultadosExtDebe = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "SubPartResultadosExtDebe");
				}
			}
		}

		[ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		public string PromResultadosExtHaber
		{
			get { return promResultadosExtHaber; }
			set
			{
				if (promResultadosExtHaber != value)
				{
					promResultadosExtHaber = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PromResultadosExtHaber");
				}
			}
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string PtoResultadosExtHaber
		{
			get { return ptoResultadosExtHaber; }
			set
			{
				if (ptoResultadosExtHaber != value)
				{
					ptoResultadosExtHaber = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PtoResultadosExtHaber");
				}
			}
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string PartidaResultadosExtHaber
		{
			get { return partidaResultadosExtHaber; }
			set
			{
				if (partidaResultadosExtHaber != value)
				{
					partidaResultadosExtHaber = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PartidaResultadosExtHaber");
				}
			}
		}

		/// <summary>
		/// The spelling differs from the Debe counterpart. Code or mappings that build property
		/// names from a pattern must use "SubParResultadosExtHaber" as written.
		/// </summary>
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string SubParResultadosExtHaber
		{
			get { return subParResultadosExtHaber; }
			set
			{
				if (subParResultadosExtHaber != value)
				{
					subParResultadosExtHaber = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "SubParResultadosExtHaber");
				}
			}
		}

		/// <summary>
		/// The subfamily code and its description use the same limits as the family pair, 5 and 30.
		/// </summary>
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string CodSubFamilia
		{
			get { return codSubFamilia; }
			set
			{
				if (codSubFamilia != value)
				{
					codSubFamilia = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodSubFamilia");
				}
			}
		}

		[ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
		public string DescSubFamilia
		{
			get { return descSubFamilia; }
			set
			{
				if (descSubFamilia != value)
				{
					descSubFamilia = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "DescSubFamilia");
				}
			}
		}

		/// <summary>
		/// The repairs account has both a 15/60 code-description pair and a four-part group (prom,
		/// pto, par, sub), so a change to the account may need updates in six properties.
		/// </summary>
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string CtaReparaciones
		{
			get { return ctaReparaciones; }
			set
			{
				if (ctaReparaciones != value)
				{
					ctaReparaciones = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CtaReparaciones");
				}
			}
		}

		[ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
		public string DescCtaReparaciones
		{
			get { return descCtaReparaciones; }
			set
			{
				if (descCtaReparaciones != value)
				{
					descCtaReparaciones = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "DescCtaReparaciones");
				}
			}
		}

		[ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		public string PromReparaciones
		{
			get { return promReparaciones; }
			set
			{
				if (promReparaciones != value)
				{
					promReparaciones = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PromReparaciones");
				}
			}
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string PtoReparaciones
		{
			get { return ptoReparaciones; }
			set
			{
				if (ptoReparaciones != value)
				{
					ptoReparaciones = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PtoReparaciones");
				}
			}
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string ParReparaciones
		{
			get { return parReparaciones; }
			set
			{
				if (parReparaciones != value)
				{
					parReparaciones = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ParReparaciones");
				}
			}
		}

		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string SubReparaciones
		{
			get { return subReparaciones; }
			set
			{
				if (subReparaciones != value)
				{
					subReparaciones = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "SubReparaciones");
				}
			}
		}

		/// <summary>
		/// The consumption account follows the same layout as repairs: a code and description, then
		/// a four-part group using the pre prefix.
		/// </summary>
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string CtaConsumos
		{
			get { return ctaConsumos; }
			set
			{
				if (ctaConsumos != value)
				{
					ctaConsumos = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CtaConsumos");
				}
			}
		}

		[ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
		public string DescCtaConsumos
		{
			get { return descCtaConsumos; }
			set
			{
				if (descCtaConsumos != value)
				{
					descCtaConsumos = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "DescCtaConsumos");
				}
			}
		}

		[ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		public string PromConsumos
		{
			get { return promConsumos; }
			set
			{
				if (promConsumos != value)
				{
					promConsumos = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PromConsumos");
				}
			}
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string PreConsumos
		{
			get { return preConsumos; }
			set
			{
				if (preConsumos != value)
				{
					preConsumos = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PreConsumos");
				}
			}
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string ParConsumos
		{
			get { return parConsumos; }
			set
			{
				if (parConsumos != value)
				{
					parConsumos = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ParConsumos");
				}
			}
		}

		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string SubConsumos
		{
			get { return subConsumos; }
			set
			{
				if (subConsumos != value)
				{
					subConsumos = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "SubConsumos");
				}
			}
		}

		/// <summary>
		/// Limited to 15 characters, like the account codes. Its setter follows the same
		/// change-only-on-difference rule as the rest.
		/// </summary>
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string BaseDeDatos
		{
			get { return baseDeDatos; }
			set
			{
				if (baseDeDatos != value)
				{
					baseDeDatos = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "BaseDeDatos");
				}
			}
		}

		/// <summary>
		/// The last property. Its literal name "CodUnitario" passed to ChangePersistenceState must
		/// match the property name.
		/// </summary>
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string CodUnitario
		{
			get { return codUnitario; }
			set
			{
				if (codUnitario != value)
				{
					codUnitario = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodUnitario");
				}
			}
		}

        #endregion

        #region Métodos

        /// <summary>
        /// Two instances are equal when their codes match exactly; no other field takes part. A
        /// null or non-Inmovilizado argument fails the type test and returns false before codigo is
        /// read.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Calls Equals on this instance's codigo, so that field must not be null, a condition
            // the parameterless constructor meets by starting it at String.Empty. The comparison
            // is ordinal: "X1" and "x1" are different records.
            return obj is Inmovilizado && codigo.Equals(((Inmovilizado)obj).codigo);
        }

        /// <summary>
        /// Kept consistent with Equals by hashing the same single field, so equal instances always
        /// give equal hash codes. The same non-null condition on codigo applies here.
        /// </summary>
        public override int GetHashCode()
        {
            return codigo.GetHashCode();
        }
        /// <summary>
        /// Returns the base class GetClone result typed as Inmovilizado. If that result is not an
        /// Inmovilizado, the cast throws InvalidCastException.
        /// </summary>
        public Inmovilizado Clone()
        {
            return (Inmovilizado)GetClone();
        }

        /// <summary>
        /// Overwrites every field of this instance with the values from objBO, in the same order as
        /// the declarations. Any field added later must be appended here too, or it will keep its
        /// old value after a copy.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException when objBO is some other BusinessObject type,
            // and a null objBO makes the first field read throw. Callers must pass an
            // Inmovilizado.
            Inmovilizado aux = (Inmovilizado)objBO;

			// Writing the fields directly skips the setters, so no ChangePersistenceState call is
			// made and IsKeyChanged is not raised, even though codigo may change here. Strings are
			// immutable, so sharing references with aux does not couple the two instances.
			codigo = aux.codigo;
			codFamilia = aux.codFamilia;
			descFamilia = aux.descFamilia;
			codEmpresa = aux.codEmpresa;
			descripcion = aux.descripcion;
			ctrlKmHora = aux.ctrlKmHora;
			kmsHoras = aux.kmsHoras;
			codCuenta = aux.codCuenta;
			descCuenta = aux.descCuenta;
			codCtaAmortizacion = aux.codCtaAmortizacion;
			descCtaAmortizacion = aux.descCtaAmortizacion;
			codAmortAcumulada = aux.codAmortAcumulada;
			descAmortAcumulada = aux.descAmortAcumulada;
			codCtaResultados = aux.codCtaResultados;
			descCtaResultados = aux.descCtaResultados;
			codCtaSalidas = aux.codCtaSalidas;
			descCtaSalidas = aux.descCtaSalidas;
			codCtaRPos = aux.codCtaRPos;
			descCtaRPos = aux.descCtaRPos;
			result = aux.result;
			stock = aux.stock;
			tipoAmortizacion = aux.tipoAmortizacion;
			estado = aux.estado;
			resul = aux.resul;
			lineasComponentes = aux.lineasComponentes;
			lineasAmortizacion = aux.lineasAmortizacion;
			codTari = aux.codTari;
			descEmpresa = aux.descEmpresa;
			promCtaAmort = aux.promCtaAmort;
			preCtaAmort = aux.preCtaAmort;
			parCtaAmort = aux.parCtaAmort;
			subCtaAmort = aux.subCtaAmort;
			promCtaSalidaPerdidas = aux.promCtaSalidaPerdidas;
			ptoCtaSalidaPerdidas = aux.ptoCtaSalidaPerdidas;
			partidaCtaSalidaPerdidas = aux.partidaCtaSalidaPerdidas;
			subPartCtaSalidaPerdidas = aux.subPartCtaSalidaPerdidas;
			promResultadosExtDebe = aux.promResultadosExtDebe;
			ptoResultadosExtDebe = aux.ptoResultadosExtDebe;
			partidaResultadosExtDebe = aux.partidaResultadosExtDebe;
			subPartResultadosExtDebe = aux.subPartResultadosExtDebe;
			promResultadosExtHaber = aux.promResultadosExtHaber;
			ptoResultadosExtHaber = aux.ptoResultadosExtHaber;
			partidaResultadosExtHaber = aux.partidaResultadosExtHaber;
			subParResultadosExtHaber = aux.subParResultadosExtHaber;
			codSubFamilia = aux.codSubFamilia;
			descSubFamilia = aux.descSubFamilia;
			ctaReparaciones = aux.ctaReparaciones;
			descCtaReparaciones = aux.descCtaReparaciones;
			promReparaciones = aux.promReparaciones;
			ptoReparaciones = aux.ptoReparaciones;
			parReparaciones = aux.parReparaciones;
			subReparaciones = aux.subReparaciones;
			ctaConsumos = aux.ctaConsumos;
			descCtaConsumos = aux.descCtaConsumos;
			promConsumos = aux.promConsumos;
			preConsumos = aux.preConsumos;
			parConsumos = aux.parConsumos;
			subConsumos = aux.subConsumos;
			baseDeDatos = aux.baseDeDatos;
			// Last field copied. Only the fields declared in this class are assigned here; nothing
			// in this method touches base-class state.
			codUnitario = aux.codUnitario;
        }
        #endregion
    }
}
