/*
 * Holds a report's page and style settings and moves them to and from a DataRow. The settings are
 * paper kind, orientation, four margins, three body flags, and a font, text colour and background
 * colour for each of column headers, data rows and group headers. The DataRow constructor reads
 * each column and converts it; RellenarDataRowConPropiedades writes the same columns back with
 * matching encodings. Fonts travel as "Name;Sizept;Style" text built by GetCadenaFont and parsed
 * by GetFont. Failures are logged and rethrown as ZalvovexBIRException, whose numeric code indexes
 * a static table of message entries filled in that class's static constructor.
 */
#region Referencias
using System;
using System.Drawing;
using System.Drawing.Printing;

using System.Data;

using System.ComponentModel;

using Zalvovex.TiposDatos;
using GarlaVan;
using BrariTor;
using Zalvovex.Interfaces.Util;

using Orathor.Reports.Interfaz;
#endregion

namespace GeneradorInformes.LogicaNegocio
{
	#region PropiedadesInforme
	/// <summary>
	/// DefaultProperty makes Orientacion the property a PropertyGrid selects first when this object
	/// is shown in it.
	/// </summary>
	[DefaultProperty("Orientacion")]
	public class PropiedadesInforme : Orathor.Reports.Interfaz.GlobalizedObject, ICloneable
	{
		/// <summary>
		/// Persisted as the enum's integer value in the "TipoPapel" column.
		/// </summary>
		private System.Drawing.Printing.PaperKind		ePaperKind;
		/// <summary>
		/// Persisted as text through Enumerados.ToString and read back through
		/// Enumerados.ToOrientacion.
		/// </summary>
		private Enumerados.Orientacion	eOrientacion;

		/// <summary>
		/// The four margins default to 0.75 each. No range check is made anywhere in this class, so
		/// zero or negative values are stored and saved as given.
		/// </summary>
		private float fMargenIzquierdo;
		private float fMargenDerecho;
		private float fMargenSuperior;
		private float fMargenInferior;

		/// <summary>
		/// The three flags are persisted as text through GEnumerados, not as boolean columns.
		/// </summary>
		private Boolean bMostrarCuerpo;
		private Boolean bLineasDivisionH;
		private Boolean bLineasDivisionV;

		/// <summary>
		/// Each of the three sections (headers, data, group header) has a font, a text colour and a
		/// background colour. Fonts are saved as text and colours as 32-bit ARGB integers.
		/// </summary>
		private System.Drawing.Font		objFontEncabezados;
		private System.Drawing.Color	objColorEncabezados;
		private System.Drawing.Color	objColorFondoEncabezados;
		
		private System.Drawing.Font		objFontDatos;
		private System.Drawing.Color	objColorDatos;
		private System.Drawing.Color	objColorFondoDatos;

		private System.Drawing.Font		objFontGroupHeader;
		private System.Drawing.Color	objColorGroupHeader;
		private System.Drawing.Color	objColorFondoGroupHeader;

		

		#region InicializarPropiedades
		/// <summary>
		/// Defaults: A4, Vertical orientation, all flags on. Headers are white on black at 12 pt,
		/// data black on white at 10 pt, and group headers red on white at 12 pt, all in Times New
		/// Roman. Each instance creates its own Font objects.
		/// </summary>
		public PropiedadesInforme()
		{
			this.ePaperKind = System.Drawing.Printing.PaperKind.A4;
			this.eOrientacion = Enumerados.Orientacion.Vertical;

			this.fMargenIzquierdo	= 0.75F;
			this.fMargenDerecho		= 0.75F;
			this.fMargenSuperior	= 0.75F;
			this.fMargenInferior	= 0.75F;

			this.bMostrarCuerpo = true;
			this.bLineasDivisionH = true;
			this.bLineasDivisionV = true;
			
			this.objFontEncabezados 		= new System.Drawing.Font("Times New Roman", Convert.ToSingle(12));
			this.objColorEncabezados 		= Color.White;
			this.objColorFondoEncabezados 	= Color.Black;
			
			this.objFontDatos 			= new System.Drawing.Font("Times New Roman", Convert.ToSingle(10));
			this.objColorDatos 			= Color.Black;
			this.objColorFondoDatos 	= Color.White;

			this.objFontGroupHeader 		= new System.Drawing.Font("Times New Roman", Convert.ToSingle(12));
			this.objColorGroupHeader 		= Color.Red;
			this.objColorFondoGroupHeader 	= Color.White;
		}

		/// <summary>
		/// Rebuilds the settings from a row written by RellenarDataRowConPropiedades, so the column
		/// names here must match those written there. Any failure is caught below: a missing
		/// column, a DBNull value (Convert.ToInt32 throws InvalidCastException on DBNull), or a bad
		/// font string. That includes the code-18 exception from GetFont, which is logged and
		/// replaced by code 9, so its detail reaches only the log.
		/// </summary>
		public PropiedadesInforme(DataRow objDataRow)
		{
			try
			{
				// The integer is cast straight to PaperKind. The cast does not check that the
				// number names a defined member.
				this.ePaperKind		= (System.Drawing.Printing.PaperKind) Convert.ToInt32(objDataRow["TipoPapel"]);
				// Unlike the paper kind, the remaining values go through the public properties;
				// their setters only assign, so the effect is the same.
				this.Orientacion	= Enumerados.ToOrientacion(Convert.ToString(objDataRow["Orientacion"]));

				this.MargenIzquierdo	= (float) Convert.ToDouble(objDataRow["MargenIzquierdo"]);
				this.MargenDerecho		= (float) Convert.ToDouble(objDataRow["MargenDerecho"]);
				this.MargenSuperior		= (float) Convert.ToDouble(objDataRow["MargenSuperior"]);
				this.MargenInferior		= (float) Convert.ToDouble(objDataRow["MargenInferior"]);

				// The text is turned into a GEnumerados value and then into bool, reversing the
				// conversion done when saving.
				this.MostrarCuerpo		= GEnumerados.ToBool(GEnumerados.ToBooleano(Convert.ToString(objDataRow["MostrarCuerpo"])));
				this.LineasDivisionH	= GEnumerados.ToBool(GEnumerados.ToBooleano(Convert.ToString(objDataRow["LineasDivisionH"])));
				this.LineasDivisionV	= GEnumerados.ToBool(GEnumerados.ToBooleano(Convert.ToString(objDataRow["LineasDivisionV"])));
				
				this.TipoLetraEncabezados 	= this.GetFont(Convert.ToString(objDataRow["TipoLetraEncabezados"]));
				// Color.FromArgb(int) unpacks alpha, red, green and blue from the one integer. For
				// example, -1 is 0xFFFFFFFF, opaque white, which is what Color.White.ToArgb()
				// saved. The result has the same ARGB but is not a named colour.
				int iColor = Convert.ToInt32(objDataRow["ColorEncabezados"]);
				this.ColorEncabezados 		= Color.FromArgb(iColor);
				iColor = Convert.ToInt32(objDataRow["ColorFondoEncabezados"]);
				this.ColorFondoEncabezados 	= Color.FromArgb(iColor);
				
				this.TipoLetraDatos 	= this.GetFont(Convert.ToString(objDataRow["TipoLetraDatos"]));
				iColor = Convert.ToInt32(objDataRow["ColorDatos"]);
				this.ColorDatos 		= Color.FromArgb(iColor);
				iColor = Convert.ToInt32(objDataRow["ColorFondoDatos"]);
				this.ColorFondoDatos 	= Color.FromArgb(iColor);
				
				this.TipoLetraGroupHeader 	= this.GetFont(Convert.ToString(objDataRow["TipoLetraGroupHeader"]));
				iColor = Convert.ToInt32(objDataRow["ColorGroupHeader"]);
				this.ColorGroupHeader 		= Color.FromArgb(iColor);
				iColor = Convert.ToInt32(objDataRow["ColorFondoGroupHeader"]);
				this.ColorFondoGroupHeader 	= Color.FromArgb(iColor);
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
				// Whatever the original error, the caller sees code 9; the original exception is
				// only passed to Log.LogException.
				throw new ZalvovexBIRException(9);
			}
		}


		#endregion

		#region Propiedades
		/// <summary>
		/// Accepts any PaperKind value. Nothing in this class derives a page size from it.
		/// </summary>
		[GlobalizedCategory("1. propiedades globales")]
		[Description("Altura del papel")]
		public System.Drawing.Printing.PaperKind TipoPapel
		{
			get
			{
				return this.ePaperKind;
			}

			set
			{
				this.ePaperKind = value;
			}
		}

		[global::Orathor.Reports.Interfaz.GlobalizedCategory("1. propiedades globales")]
		[Description("orientación de la página")]
		[TypeConverter(typeof(ComboOrientacion))]
		public Enumerados.Orientacion Orientacion
		{
			get
			{
				return this.eOrientacion;
			}

			set
			{
				this.eOrientacion = value;
			}
		}

		/// <summary>
		/// Plain storage with no validation. The value is saved as a float column and read back
		/// through double.
		/// </summary>
		[Description("Margen izquierdo")]
		[GlobalizedCategory("1. propiedades globales")]
		public float MargenIzquierdo
		{
			get
			{
				return this.fMargenIzquierdo;
			}

			set
			{
				this.fMargenIzquierdo = value;
			}
		}

		[Description("Margen derecho")]
		[GlobalizedCategory("1. propiedades globales")]
		public float MargenDerecho
		{
			get
			{
				return this.fMargenDerecho;
			}

			set
			{
				this.fMargenDerecho = value;
			}
		}

		[GlobalizedCategory("1. propiedades globales")]
		[Description("Margen superior")]
		public float MargenSuperior
		{
			get
			{
				return this.fMargenSuperior;
			}

			set
			{
				this.fMargenSuperior = value;
			}
		}

		[Description("Margen inferior")]
		[GlobalizedCategory("1. propiedades globales")]
		public float MargenInferior
		{
			get
			{
				return this.fMargenInferior;
			}

			set
			{
				this.fMargenInferior = value;
			}
		}

		
		/// <summary>
		/// The three flags are plain booleans here; ComboBool only affects how the property grid
		/// edits them.
		/// </summary>
		[TypeConverter(typeof(ComboBool))]
		[Description("Determina si el cuerpo del informe está visible u oculto")]
		[GlobalizedCategory("2. cuerpo informe")]
		public Boolean MostrarCuerpo
		{
			get
			{
				return this.bMostrarCuerpo;
			}

			set
			{
				this.bMostrarCuerpo = value;
			}
		}

		[Description("Establece líneas de división horizontales entre las filas")]
		[TypeConverter(typeof(ComboBool))]
		[GlobalizedCategory("2. cuerpo informe")]
		public Boolean LineasDivisionH
		{
			get
			{
				return this.bLineasDivisionH;
			}

			set
			{
				this.bLineasDivisionH = value;
			}
		}

		[TypeConverter(typeof(ComboBool))]
		[Description("Establece líneas de división verticales entre las columnas")]
		[GlobalizedCategory("2. cuerpo informe")]
		public Boolean LineasDivisionV
		{
			get
			{
				return this.bLineasDivisionV;
			}

			set
			{
				this.bLineasDivisionV = value;
			}
		}

		/// <summary>
		/// The setter accepts null. GetCadenaFont later reads Name from the font, so saving with a
		/// null font fails and surfaces as code 10.
		/// </summary>
		[Editor(typeof(global::Orathor.Reports.Interfaz.EditorFontName), typeof(System.Drawing.Design.UITypeEditor))]
		[GlobalizedCategory("2. cuerpo informe")]
		[Description("Tipo de letra predeterminada para todos los títulos de columnas")]
		public System.Drawing.Font TipoLetraEncabezados
		{
			get
			{
				return this.objFontEncabezados;
			}

			set
			{
				this.objFontEncabezados = value;
			}
		}

		/// <summary>
		/// Colors are value types, so the getter returns a copy. Color.Empty saves as 0 and reloads
		/// as fully transparent black.
		/// </summary>
		[GlobalizedCategory("2. cuerpo informe")]
		[Description("Color de los encabezados")]
		public System.Drawing.Color ColorEncabezados
		{
			get
			{
				return this.objColorEncabezados;
			}

			set
			{
				this.objColorEncabezados = value;
			}
		}

		[GlobalizedCategory("2. cuerpo informe")]
		[Description("Color de fondo de los encabezados")]
		public System.Drawing.Color ColorFondoEncabezados
		{
			get
			{
				return this.objColorFondoEncabezados;
			}

			set
			{
				this.objColorFondoEncabezados = value;
			}
		}

		/// <summary>
		/// Same storage and save rules as TipoLetraEncabezados; the Font reference is kept as
		/// given, not copied.
		/// </summary>
		[Description("Tipo de letra predeterminada para todos los datos")]
		[Editor(typeof(global::Orathor.Reports.Interfaz.EditorFontName), typeof(System.Drawing.Design.UITypeEditor))]
		[GlobalizedCategory("2. cuerpo informe")]
		public System.Drawing.Font TipoLetraDatos
		{
			get
			{
				return this.objFontDatos;
			}

			set
			{
				this.objFontDatos = value;
			}
		}

		[Description("Color de los Datos")]
		[GlobalizedCategory("2. cuerpo informe")]
		public System.Drawing.Color ColorDatos
		{
			get
			{
				return this.objColorDatos;
			}

			set
			{
				this.objColorDatos = value;
			}
		}

		[GlobalizedCategory("2. cuerpo informe")]
		[Description("Color de fondo de los Datos")]
		public System.Drawing.Color ColorFondoDatos
		{
			get
			{
				return this.objColorFondoDatos;
			}

			set
			{
				this.objColorFondoDatos = value;
			}
		}

		/// <summary>
		/// Same rules as the other two font properties: stored by reference, and saved through
		/// GetCadenaFont.
		/// </summary>
		[Editor(typeof(global::Orathor.Reports.Interfaz.EditorFontName), typeof(System.Drawing.Design.UITypeEditor))]
		[GlobalizedCategory("2. cuerpo informe")]
		[Description("Tipo de letra predeterminada para el GroupHeader")]
		public System.Drawing.Font TipoLetraGroupHeader
		{
			get
			{
				return this.objFontGroupHeader;
			}

			set
			{
				this.objFontGroupHeader = value;
			}
		}

		[GlobalizedCategory("2. cuerpo informe")]
		[Description("Color de los GroupHeader")]
		public System.Drawing.Color ColorGroupHeader
		{
			get
			{
				return this.objColorGroupHeader;
			}

			set
			{
				this.objColorGroupHeader = value;
			}
		}

		[GlobalizedCategory("2. cuerpo informe")]
		[Description("Color de fondo de los GroupHeader")]
		public System.Drawing.Color ColorFondoGroupHeader
		{
			get
			{
				return this.objColorFondoGroupHeader;
			}

			set
			{
				this.objColorFondoGroupHeader = value;
			}
		}



		#endregion

		#region Métodos

		/// <summary>
		/// Writes every setting into an existing row that must already have all the named columns.
		/// Assigning to a missing column or with an incompatible type throws, and the error becomes
		/// code 10. The ref keyword is not needed for the writes; they go through the row's
		/// indexer.
		/// </summary>
		public void RellenarDataRowConPropiedades(ref DataRow objDataRow)
		{
			try
			{
				// Stored as the enum's integer so that the constructor's Convert.ToInt32 cast
				// restores the same value.
				objDataRow["TipoPapel"] = (int) this.TipoPapel;
				// The text written here must be something Enumerados.ToOrientacion can read back,
				// or a later reload fails with code 9.
				objDataRow["Orientacion"] = Enumerados.ToString(this.Orientacion, false);

				objDataRow["MargenIzquierdo"]	= this.MargenIzquierdo;
				objDataRow["MargenDerecho"]		= this.MargenDerecho;
				objDataRow["MargenSuperior"]	= this.MargenSuperior;
				objDataRow["MargenInferior"]	= this.MargenInferior;

				// Booleans go through GEnumerados into text, the mirror of the
				// GEnumerados.ToBool(ToBooleano(...)) chain in the constructor.
				objDataRow["MostrarCuerpo"]		= GEnumerados.ToString(GEnumerados.ToBooleano(this.MostrarCuerpo));
				objDataRow["LineasDivisionH"]	= GEnumerados.ToString(GEnumerados.ToBooleano(this.LineasDivisionH));
				objDataRow["LineasDivisionV"]	= GEnumerados.ToString(GEnumerados.ToBooleano(this.LineasDivisionV));
				
				// The font becomes text such as "Times New Roman;12pt;", the format GetFont parses
				// on reload.
				objDataRow["TipoLetraEncabezados"] 	= this.GetCadenaFont(this.TipoLetraEncabezados);
				// ToArgb packs the colour into one int, e.g. Color.Black becomes 0xFF000000, which
				// is -16777216 as a signed int.
				objDataRow["ColorEncabezados"] 		= this.ColorEncabezados.ToArgb();
				objDataRow["ColorFondoEncabezados"] = this.ColorFondoEncabezados.ToArgb();
				
				objDataRow["TipoLetraDatos"] 	= this.GetCadenaFont(this.TipoLetraDatos);
				objDataRow["ColorDatos"] 		= this.ColorDatos.ToArgb();
				objDataRow["ColorFondoDatos"] 	= this.ColorFondoDatos.ToArgb();
				
				objDataRow["TipoLetraGroupHeader"] 	= this.GetCadenaFont(this.TipoLetraGroupHeader);
				objDataRow["ColorGroupHeader"] 		= this.ColorGroupHeader.ToArgb();
				objDataRow["ColorFondoGroupHeader"] = this.ColorFondoGroupHeader.ToArgb();
			}
			catch (BrariTorException ex) 
			{
				Log.LogException(ex);
				throw new ZalvovexBIRException(10);
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
				throw new ZalvovexBIRException(10);
			}
		}

		/// <summary>
		/// Parses "Name;Sizept;Style" back into a Font. For example, "Arial;10pt;BoldItalic" splits
		/// into "Arial", "10pt" and "BoldItalic"; the size text becomes "10", and both style words
		/// are found, so the result is Arial 10 pt bold italic. Any failure, such as no ';' or no
		/// "pt", is rethrown as code 18 with the input string appended.
		/// </summary>
		private Font GetFont(string sFuente)
		{
			try
			{
				// Split leaves the style in the third piece, which is empty for a regular font
				// because GetCadenaFont always ends the size with ';'.
				string[] asFuente	= sFuente.Split(';');
				string sNombreFuente		= asFuente[0];
				// Removes the first "pt" and the character after it, so "12pt" gives "12". If "pt"
				// is absent, IndexOf returns -1 and Remove throws, which the catch turns into code
				// 18.
				string sTamanyaoFuente		= asFuente[1].Remove(asFuente[1].IndexOf("pt"), 2);

				bool bNegrita	= false;
				bool bCursiva	= false;
			
				// Searches the whole string, not just the style piece. The test is > 0 rather than
				// >= 0, which holds because the name and ';' always come first in a well-formed
				// string.
				if (sFuente.IndexOf("Bold") > 0)	bNegrita	= true;
				if (sFuente.IndexOf("Italic") > 0)	bCursiva	= true;

				// Bold and italic together are tested first so that they combine into one style.
				// Otherwise the bold-only return just below would win.
				if (bNegrita)
				{
					if (bCursiva) return new Font(sNombreFuente, (float) Convert.ToDouble(sTamanyaoFuente), FontStyle.Bold | FontStyle.Italic);
				}

				if (bNegrita) return new Font(sNombreFuente, (float) Convert.ToDouble(sTamanyaoFuente), FontStyle.Bold);
				if (bCursiva) return new Font(sNombreFuente, (float) Convert.ToDouble(sTamanyaoFuente), FontStyle.Italic);

				// No style word was found, so the font uses the constructor's default, regular
				// style.
				return new Font(sNombreFuente, (float) Convert.ToDouble(sTamanyaoFuente));
			}
			catch
			{
				// The message for code 18 is followed by a new line and the offending string, so
				// the log shows exactly what failed to parse.
				throw new ZalvovexBIRException(18, "\r\nCadena: " + sFuente);
			}
		}

		private string GetCadenaFont(Font objFont)
		{
			string sCadena = objFont.Name + ";";
			sCadena += objFont.SizeInPoints.ToString() + "pt;";
			// Bold is appended before Italic, giving "BoldItalic"; GetFont finds each word
			// independently, so the order does not matter on reading.
			if (objFont.Bold)	sCadena += "Bold";
			if (objFont.Italic)	sCadena += "Italic";

			return sCadena;
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// MemberwiseClone makes a shallow copy. Colours and numbers are copied, but the clone and
		/// the original share the same three Font objects.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		#endregion
	}
	#endregion

	#region ZalvovexBIRDatosExcepcion
	/// <summary>
	/// Clase que guarda los datos de una excepcion
	/// </summary>
	public class ZalvovexBIRDatosExcepcion : ZalvovexDatosExcepcion
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ZalvovexBIRDatosExcepcion(string sMensajeExcepcion, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon objMessageBoxIconTipoExcepcion)
			: base(sMensajeExcepcion, System.Windows.Forms.MessageBoxIcon.Hand)
		{
			
		}
	}
	#endregion

	#region ZalvovexBIRException
	/// <summary>
	/// Clase base de las excepciones lanzadas por la capa BIR.
	/// </summary>
	public class ZalvovexBIRException : ZalvovexException
	{
		#region Constructores y Variables de miembro
		/// <summary>
		/// The shared table of message entries, indexed by exception code. The position of each
		/// entry is its code, so new entries must be appended at the end to keep existing codes
		/// pointing at the same messages.
		/// </summary>
		private static System.Collections.ArrayList objArrayListExcepciones;
		/// <summary>
		/// Runs once, before the first ZalvovexBIRException is created. It fills entries 0 through
		/// 47, each with its text passed through Regionalizar.traducirTexto at that moment. The 48
		/// passed to the ArrayList is only an initial capacity, not a limit.
		/// </summary>
		static ZalvovexBIRException()
		{
			objArrayListExcepciones = new System.Collections.ArrayList(48);									// <--- "CONTROL" NUM EXCEPCIONES
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto(""), ZalvovexMessageBox.ZalvovexIcon.Error));//0
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error en la inicialización del árbol de informes"), ZalvovexMessageBox.ZalvovexIcon.Information));//1
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se pudo crear la conexión"), ZalvovexMessageBox.ZalvovexIcon.Error));//2
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("ya existe una conexión con ese nombre"), ZalvovexMessageBox.ZalvovexIcon.Error));//3
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("se intentó acceder a una conexión que no existe"), ZalvovexMessageBox.ZalvovexIcon.Error));//4
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("la conexión a base de datos interna no está inicializada"), ZalvovexMessageBox.ZalvovexIcon.Information));//5
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("la conexión a base de datos externa no está inicializada"), ZalvovexMessageBox.ZalvovexIcon.Information));//6
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("árbol de informes no inicializado"), ZalvovexMessageBox.ZalvovexIcon.Information));//7
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se ha encontrado información de la plantilla"), ZalvovexMessageBox.ZalvovexIcon.Error));//8
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se pudo crear un objeto que encapsule las propiedades de la plantilla"), ZalvovexMessageBox.ZalvovexIcon.Error));//9
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se pudo crear un registro adecuado para guardar las propiedades del informe o plantilla"), ZalvovexMessageBox.ZalvovexIcon.Error));//10
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no existe la plantilla predeterminada o existe algún error en ella.Se ha restaurado una para el correcto funcionamiento del programa"), ZalvovexMessageBox.ZalvovexIcon.Error));//11
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no hay ningún informe creado"), ZalvovexMessageBox.ZalvovexIcon.Error));//12
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error al asignar las medidas del informe"), ZalvovexMessageBox.ZalvovexIcon.Error));//13
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error al asignar la imagen del informe"), ZalvovexMessageBox.ZalvovexIcon.Error));//14
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error al asignar la imagen del logotipo"), ZalvovexMessageBox.ZalvovexIcon.Error));//15
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error en las propiedades del encabezado"), ZalvovexMessageBox.ZalvovexIcon.Error));//16
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error en las propiedades de la fuente en el nombre de empresa"), ZalvovexMessageBox.ZalvovexIcon.Error));//17
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se pudo crear una fuente con la cadena utilizada"), ZalvovexMessageBox.ZalvovexIcon.Error));//18 
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se pudo crear la imagen a partir de este archivo"), ZalvovexMessageBox.ZalvovexIcon.Error));//19
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error en el cálculo de dimensiones del logotipo"), ZalvovexMessageBox.ZalvovexIcon.Error));//20
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error en las propiedades del pie de página"), ZalvovexMessageBox.ZalvovexIcon.Error));//21
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error en la construcción del informe"), ZalvovexMessageBox.ZalvovexIcon.Error));//22
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no existe ningún registro informe con estos identificadores"),ZalvovexMessageBox.ZalvovexIcon.Error));//23
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error inesperado al guardar el informe"), ZalvovexMessageBox.ZalvovexIcon.Error));//24
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("se ha detectado un estado de informe no válido"), ZalvovexMessageBox.ZalvovexIcon.Error));//25
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se han podido aplicar los cambios realizados en el Diseñador Profesional"), ZalvovexMessageBox.ZalvovexIcon.Error));//26
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("barra de animación no inicializada"), ZalvovexMessageBox.ZalvovexIcon.Error));//27
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error al construir el cuerpo del informe"), ZalvovexMessageBox.ZalvovexIcon.Error));//28
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error al intentar cargar un informe existente"), ZalvovexMessageBox.ZalvovexIcon.Error));//29
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se encontró el nodo seleccionado en el DataSet del árbol"), ZalvovexMessageBox.ZalvovexIcon.Error));//30
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no existe la conexión"), ZalvovexMessageBox.ZalvovexIcon.Error));//31
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se pudieron obtener los datos del informe"), ZalvovexMessageBox.ZalvovexIcon.Information));//32
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se encuentra el nodo raíz de los informes provenientes de Orathor"), ZalvovexMessageBox.ZalvovexIcon.Information));//33
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no hay ninguna función en VelvoRia con el nombre:"), ZalvovexMessageBox.ZalvovexIcon.Error));//34
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se pudo agregar el nodo al árbol"), ZalvovexMessageBox.ZalvovexIcon.Error));//35
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se encuentra el nodo raíz de los informes personales"), ZalvovexMessageBox.ZalvovexIcon.Information));//36
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se pudo guardar la plantilla"), ZalvovexMessageBox.ZalvovexIcon.Error));//37
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se pudo guardar el árbol de informes"), ZalvovexMessageBox.ZalvovexIcon.Information));//38
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error al guardar los layouts de un informe"), ZalvovexMessageBox.ZalvovexIcon.Information));//39
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error al borrar el objeto"), ZalvovexMessageBox.ZalvovexIcon.Information));//40
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no existe ninguna plantilla con los datos pasados"), ZalvovexMessageBox.ZalvovexIcon.Error));//41
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error al intentar eliminar la plantilla"), ZalvovexMessageBox.ZalvovexIcon.Error));//42
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se pudo abrir la conexión"), ZalvovexMessageBox.ZalvovexIcon.Error));//43
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error al intentar exportar el informe"), ZalvovexMessageBox.ZalvovexIcon.Error));//44
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error al cargar los datos de la combo"), ZalvovexMessageBox.ZalvovexIcon.Error));//45
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se encontró ningún nodo de código:"), ZalvovexMessageBox.ZalvovexIcon.Error));//46
			objArrayListExcepciones.Add(new ZalvovexBIRDatosExcepcion(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se encontró ningún informe asociado a este nodo"), ZalvovexMessageBox.ZalvovexIcon.Error));//47
		}

		/// <summary>
		/// Looks up the message for the code in the static table. iCodigoExcepcion and
		/// sMensajePersonalizado are not declared here, so they are inherited from
		/// ZalvovexException.
		/// </summary>
		public ZalvovexBIRException(int iCodigo)
			: base(iCodigo)
		{
			// A code past the end of the table produces a plain System.Exception instead of this
			// type. A negative code passes this test, and the ArrayList indexer below then throws
			// ArgumentOutOfRangeException.
			if (iCodigo >= objArrayListExcepciones.Count)
			{
				throw new System.Exception("No existe ninguna excepción con el código " + iCodigo.ToString());
			}

			this.iCodigoExcepcion = iCodigo;
			this.sMensajePersonalizado = ((ZalvovexBIRDatosExcepcion) objArrayListExcepciones[this.iCodigoExcepcion]).Mensaje;
		}

		/// <summary>
		/// Same lookup as the one-argument constructor, plus extra text for the message.
		/// </summary>
		public ZalvovexBIRException(int iCodigo, string sMensaje)
			: base(iCodigo, sMensaje)
		{
			if (iCodigo >= objArrayListExcepciones.Count)
			{
				throw new System.Exception("No existe ninguna excepción con el código " + iCodigo.ToString());
			}

			this.iCodigoExcepcion = iCodigo;
			// The extra text is appended with no separator, so callers supply their own. GetFont
			// passes "\r\nCadena: ..." so the string appears on a new line.
			this.sMensajePersonalizado = ((ZalvovexBIRDatosExcepcion) objArrayListExcepciones[this.iCodigoExcepcion]).Mensaje + sMensaje;
		}
		#endregion

		/// <summary>
		/// Devuelve el icono asociado al tipo de error.
		/// </summary>
		public override System.Windows.Forms.MessageBoxIcon GetTipo()
		{
			// Returns the Tipo stored in the table entry for this code. The index is in range
			// because both constructors rejected codes past the end of the table.
			return ((ZalvovexBIRDatosExcepcion) objArrayListExcepciones[iCodigoExcepcion]).Tipo;
		}

	}
	#endregion
}
