using System;
using System.Collections;
using System.Windows.Forms;
using GarlaVan;

namespace Zalvovex.Interfaces
{
	public class AlnoTraDatosExcepcion : ZalvovexDatosExcepcion
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public AlnoTraDatosExcepcion( string sMensajeExcepcion, MessageBoxIcon objMessageBoxIconTipoExcepcion) : base( sMensajeExcepcion, objMessageBoxIconTipoExcepcion){}
	}

	public class AlnoTraException : ZalvovexException
	{
		/// <summary>
		/// The position in this list is the error code, so new messages must go at the end.
		/// </summary>
		private static ArrayList objArrayListExcepciones;

		/// <summary>
		/// The codes Arbol throws, by the position of their message below.
		/// </summary>
		public const int ArbolNulo = 0;
		public const int ArbolErrorCarga = 1;
		public const int ArbolErrorCargaXml = 2;
		public const int NoCodigoLibre = 3;

		static AlnoTraException()
		{
			// Inicialización de los mensajes de error. Estos deben llevar implícito cierto código. Así el primero de los
			// mensajes será el CERO, el segundo el UNO,...
			objArrayListExcepciones = new ArrayList( 4 );
			// Code 0.
			objArrayListExcepciones.Add( new AlnoTraDatosExcepcion( "Se intentó rellenar un objeto UltraTree nulo", MessageBoxIcon.Warning ) );
			objArrayListExcepciones.Add( new AlnoTraDatosExcepcion( "El fichero que contiene la información del árbol no está ordenado correctamente", MessageBoxIcon.Warning ) );
			objArrayListExcepciones.Add( new AlnoTraDatosExcepcion( "Error al cargar un árbol desde un fichero xml", MessageBoxIcon.Warning ) );
			// Code 3.
			objArrayListExcepciones.Add( new AlnoTraDatosExcepcion( "No se pudo obtener un código para el nuevo elemento a añadir", MessageBoxIcon.Warning ) );
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public AlnoTraException( int iCodigo ) : base( iCodigo )
		{
			// Si el código introducido es superior a los que existen, se intenta lanzar una excepción normal (es un método bastante raro,
			// porque para lanzar una excepción, debes primero lanzar una excepción).
			if( iCodigo >= objArrayListExcepciones.Count )
			{
				// Only codes that are too large are checked; a negative code fails later, at the
				// list lookup.
				throw new Exception( "No existe ninguna excepción con el código " + iCodigo );
			}

			this.iCodigoExcepcion		= iCodigo;
			this.sMensajePersonalizado	= ((AlnoTraDatosExcepcion)objArrayListExcepciones[this.iCodigoExcepcion]).Mensaje;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public AlnoTraException( int iCodigo, string sMensaje ) : base( iCodigo, sMensaje )
		{
			// Si el código introducido es superior a los que existen, se intenta lanzar una excepción normal (es un método bastante raro,
			// porque para lanzar una excepción, debes primero lanzar una excepción).
			if( iCodigo >= objArrayListExcepciones.Count )
			{
				throw new Exception( "No existe ninguna excepción con el código " + iCodigo );
			}

			this.iCodigoExcepcion		= iCodigo;
			// The extra text is added straight after the stored message with no separator.
			this.sMensajePersonalizado	= ((AlnoTraDatosExcepcion)objArrayListExcepciones[iCodigoExcepcion]).Mensaje + sMensaje;
		}


		public override MessageBoxIcon GetTipo()
		{
			// The icon comes from the catalogue entry for the code given when the exception was
			// built.
			return ((AlnoTraDatosExcepcion)objArrayListExcepciones[iCodigoExcepcion]).Tipo;
		}
	}
}
