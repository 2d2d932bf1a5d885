/*
 * Loads the RTF document templates stored under the application's PlantillasRTF folder into the
 * database. CrearPlantillasASPOSE visits five subfolders in a fixed order: budgets, production
 * measurements, certification measurements, sales invoices and purchase orders. For each template
 * it first calls NetPlantillasWord.InsertaNuevaPlantilla with a TipoPlantilla value, a display
 * name and a file name. It then reads the matching file's bytes and passes them to
 * objBBDD.InsertarFichero, together with the code returned by the first call. The key column list
 * and the key value list are built once and reused, and the single value slot is overwritten for
 * every template. A missing folder raises BrariTorException only when the code reaches that
 * folder, so any earlier folders' templates have already been inserted by then.
 */
#region Using

using Zalvovex.BasesDatos;
using GarlaVan;
using BrariTor;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Tablas;


#endregion Using
namespace VelvoRia.SQLOrathor.CreacionInsercionTablas
{
	public partial class CreateTables
	{


		/// <summary>
		/// Inserts 63 templates in total: 15 budget, 12 production-measurement, 15
		/// certification-measurement, 15 sales-invoice and 6 purchase-order templates, with styles
		/// _01 to _03 for each variant. Every call goes through objBBDD. The method has no
		/// try/catch, so an exception from a directory check, InsertaNuevaPlantilla, a file read or
		/// InsertarFichero reaches the caller and skips all remaining templates. Nothing here
		/// undoes the rows already inserted before the failure.
		/// </summary>
		private static void CrearPlantillasASPOSE( BBDD objBBDD )
		{
			// The base path is built from Application.StartupPath, so templates are looked for
			// next to the executable rather than in the current working directory. The verbatim
			// string keeps the backslash literal. For example, the first template read below
			// resolves to <StartupPath>\PlantillasRTF\Presupuestos\PresupBasica_01.rtf.
			string strpathplantillasbase = System.Windows.Forms.Application.StartupPath+ @"\PlantillasRTF";
			string strpathplantillasaspose = strpathplantillasbase+ @"\Presupuestos";
			// All five subfolder paths are built up front, but each one is checked for existence
			// only just before its own group of templates.
			string strpathplantillasproduc = strpathplantillasbase+ @"\MedicionesProduccion";
			string strpathplantillascerti = strpathplantillasbase+ @"\MedicionesCertificacion";
			string strpathplantillasventas = strpathplantillasbase+ @"\FacturasDeVenta";
			string strpathplantillascompras = strpathplantillasbase+ @"\PedidosDeCompra";
			// The base folder is checked first, so a completely missing template tree fails before
			// any row is inserted.
			if( !System.IO.Directory.Exists( strpathplantillasbase ) )
			{
				// The same error code 6 is used for every missing-directory case in this method;
				// only the path in the message tells them apart.
				throw new BrariTorException( 6, "No existe el directorio "+strpathplantillasbase );
			}
			// arrlstcolumnas holds the single key column name "Codigo". It is paired by position
			// with arrlsvalorres, and both lists are passed unchanged to every InsertarFichero
			// call. The capacity argument of 1 is only an initial size, not a limit.
			System.Collections.ArrayList arrlstcolumnas = new System.Collections.ArrayList( 1 );
			arrlstcolumnas.Add( "Codigo" );
			// arrlsvalorres starts empty, with Count 0. The first template fills it with Add, and
			// every later template overwrites index 0. Assigning [0] before that Add would throw
			// ArgumentOutOfRangeException, because the ArrayList indexer accepts only indexes
			// below Count.
			System.Collections.ArrayList arrlsvalorres = new System.Collections.ArrayList( 1 );
			// The budget folder is also checked before the first insert, so the budget group
			// cannot stop partway because its folder is missing.
			if( !System.IO.Directory.Exists( strpathplantillasaspose ) )
			{
				throw new BrariTorException( 6, "No existe el directorio "+strpathplantillasaspose );
			}
			// Holds the whole content of one template file at a time and is reassigned for each
			// template.
			byte[] arrbytesfichero;
			// First instance of the four-step pattern used for every template: create the record,
			// read the file, set the key value, store the bytes. The record is created before the
			// file is read, so a failing read leaves this call's record behind. The third argument
			// is the same file name that the next line reads from disk; keep the two equal when
			// adding or renaming templates.
			long lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.POBasica, "Presupuesto Básico (estilo 01)", "PresupBasica_01.rtf", objBBDD );
			// A new Ficheros object is created for each template on the full path.
			// LeerContenidoFichero supplies the byte array that InsertarFichero stores.
			Ficheros fich = new Ficheros( strpathplantillasaspose+@"\PresupBasica_01.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			// This is the only Add in the method. It sets Count to 1, and every later template
			// relies on that when it assigns index 0.
			arrlsvalorres.Add( lngCodPlantilla );
			// Passes table "NetPlantillasWord", column "Documento", the file bytes, and the key
			// pair "Codigo" = lngCodPlantilla. The key is the code returned by
			// InsertaNuevaPlantilla just above, which ties the stored bytes to the record created
			// for this template.
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			// Each group of three styles shares one TipoPlantilla value. PresupBasica_01, _02 and
			// _03 are all POBasica, so only the display name and file name distinguish the three
			// records.
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.POBasica, "Presupuesto Básico (estilo 02)", "PresupBasica_02.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasaspose+@"\PresupBasica_02.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			// The value is overwritten instead of added. Calling Add again would give
			// arrlsvalorres two values while arrlstcolumnas still has one column, and the
			// column/value pairs would no longer match.
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.POBasica, "Presupuesto Básico (estilo 03)", "PresupBasica_03.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasaspose+@"\PresupBasica_03.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			// Second budget variant: three POCompleta templates, read from PresupCompleta_01 to
			// _03 in the budget folder.
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.POCompleta, "Presupuesto Completo (estilo 01)", "PresupCompleta_01.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasaspose+@"\PresupCompleta_01.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			// Same steps as above. Only the style suffix in the display name and file name changes
			// between the three POCompleta entries.
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.POCompleta, "Presupuesto Completo (estilo 02)", "PresupCompleta_02.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasaspose+@"\PresupCompleta_02.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.POCompleta, "Presupuesto Completo (estilo 03)", "PresupCompleta_03.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasaspose+@"\PresupCompleta_03.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			// Third budget variant: three POConLineasDeMedicion templates, read from
			// PresupConLineas_01 to _03.
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.POConLineasDeMedicion, "Presupuesto con Líneas de Medición (estilo 01)", "PresupConLineas_01.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasaspose+@"\PresupConLineas_01.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.POConLineasDeMedicion, "Presupuesto con Líneas de Medición (estilo 02)", "PresupConLineas_02.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasaspose+@"\PresupConLineas_02.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.POConLineasDeMedicion, "Presupuesto con Líneas de Medición (estilo 03)", "PresupConLineas_03.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasaspose+@"\PresupConLineas_03.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			// Fourth budget variant: three POConDescripcionesLargas templates, read from
			// PresupConDescrip_01 to _03.
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.POConDescripcionesLargas, "Presupuesto con Descripciones Largas (estilo 01)", "PresupConDescrip_01.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasaspose+@"\PresupConDescrip_01.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.POConDescripcionesLargas, "Presupuesto con Descripciones Largas (estilo 02)", "PresupConDescrip_02.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasaspose+@"\PresupConDescrip_02.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.POConDescripcionesLargas, "Presupuesto con Descripciones Largas (estilo 03)", "PresupConDescrip_03.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasaspose+@"\PresupConDescrip_03.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			// Fifth budget variant: three POHojaFinal templates. With these, the budget group
			// reaches 15 templates (five variants times three styles).
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.POHojaFinal, "Presupuesto Hoja Final (estilo 01)", "PresupHojaFinal_01.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasaspose+@"\PresupHojaFinal_01.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.POHojaFinal, "Presupuesto Hoja Final (estilo 02)", "PresupHojaFinal_02.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasaspose+@"\PresupHojaFinal_02.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			// Last budget template. After this line the budget group is complete and arrlsvalorres
			// still holds this template's code until the next assignment.
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.POHojaFinal, "Presupuesto Hoja Final (estilo 03)", "PresupHojaFinal_03.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasaspose+@"\PresupHojaFinal_03.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );
			// The production folder is checked only at this point, after the 15 budget records
			// have been inserted. If it is missing, the exception leaves those records in place
			// and nothing from the later folders is loaded.
			if( !System.IO.Directory.Exists( strpathplantillasproduc ) )
			{
				throw new BrariTorException( 6, "No existe el directorio "+strpathplantillasproduc );
			}
			// Production-measurement group: 12 templates in four variants (MPBasica, MPCompleta,
			// MPConLineasDeMedicion, MPConDescripcionesLargas) with three styles each. Unlike the
			// budget and certification groups, it has no HojaFinal variant. Every file here is
			// read from strpathplantillasproduc, not the budget folder.
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MPBasica, "Medición de Producción Básica (estilo 01)", "MedProduBasica_01.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasproduc+@"\MedProduBasica_01.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MPBasica, "Medición de Producción Básica (estilo 02)", "MedProduBasica_02.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasproduc+@"\MedProduBasica_02.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MPBasica, "Medición de Producción Básica (estilo 03)", "MedProduBasica_03.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasproduc+@"\MedProduBasica_03.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			// Second production variant: three MPCompleta templates, read from MedProduCompleta_01
			// to _03.
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MPCompleta, "Medición de Producción Completa (estilo 01)", "MedProduCompleta_01.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasproduc+@"\MedProduCompleta_01.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MPCompleta, "Medición de Producción Completa (estilo 02)", "MedProduCompleta_02.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasproduc+@"\MedProduCompleta_02.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MPCompleta, "Medición de Producción Completa (estilo 03)", "MedProduCompleta_03.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasproduc+@"\MedProduCompleta_03.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			// Third production variant: three MPConLineasDeMedicion templates, read from
			// MedProduConLineas_01 to _03.
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MPConLineasDeMedicion, "Medición de Producción con Líneas de Medición (estilo 01)", "MedProduConLineas_01.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasproduc+@"\MedProduConLineas_01.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MPConLineasDeMedicion, "Medición de Producción con Líneas de Medición (estilo 02)", "MedProduConLineas_02.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasproduc+@"\MedProduConLineas_02.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MPConLineasDeMedicion, "Medición de Producción con Líneas de Medición (estilo 03)", "MedProduConLineas_03.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasproduc+@"\MedProduConLineas_03.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			// Fourth and last production variant: three MPConDescripcionesLargas templates, read
			// from MedProduConDescrip_01 to _03.
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MPConDescripcionesLargas, "Medición de Producción con Descripciones Largas (estilo 01)", "MedProduConDescrip_01.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasproduc+@"\MedProduConDescrip_01.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MPConDescripcionesLargas, "Medición de Producción con Descripciones Largas (estilo 02)", "MedProduConDescrip_02.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasproduc+@"\MedProduConDescrip_02.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			// Last production template. After it, 27 records exist: 15 budget plus 12 production.
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MPConDescripcionesLargas, "Medición de Producción con Descripciones Largas (estilo 03)", "MedProduConDescrip_03.rtf", objBBDD );
			fich = new Ficheros( strpathplantillasproduc+@"\MedProduConDescrip_03.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );
			// The certification folder check runs after those 27 inserts. A missing folder here
			// stops the method with the budget and production templates already stored.
			if( !System.IO.Directory.Exists( strpathplantillascerti ) )
			{
				throw new BrariTorException( 6, "No existe el directorio "+strpathplantillascerti );
			}
			// Certification-measurement group: 15 templates in the same five variants as the
			// budget group, using MC-prefixed TipoPlantilla values (MCBasica, MCCompleta,
			// MCConLineasDeMedicion, MCConDescripcionesLargas, MCHojaFinal). Files come from
			// strpathplantillascerti.
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MCBasica, "Medición de Certificación Básica (estilo 01)", "MedCertiBasica_01.rtf", objBBDD );
			fich = new Ficheros( strpathplantillascerti+@"\MedCertiBasica_01.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MCBasica, "Medición de Certificación Básica (estilo 02)", "MedCertiBasica_02.rtf", objBBDD );
			fich = new Ficheros( strpathplantillascerti+@"\MedCertiBasica_02.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MCBasica, "Medición de Certificación Básica (estilo 03)", "MedCertiBasica_03.rtf", objBBDD );
			fich = new Ficheros( strpathplantillascerti+@"\MedCertiBasica_03.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			// Second certification variant: three MCCompleta templates, read from
			// MedCertiCompleta_01 to _03.
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MCCompleta, "Medición de Certificación Completa (estilo 01)", "MedCertiCompleta_01.rtf", objBBDD );
			fich = new Ficheros( strpathplantillascerti+@"\MedCertiCompleta_01.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MCCompleta, "Medición de Certificación Completa (estilo 02)", "MedCertiCompleta_02.rtf", objBBDD );
			fich = new Ficheros( strpathplantillascerti+@"\MedCertiCompleta_02.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MCCompleta, "Medición de Certificación Completa (estilo 03)", "MedCertiCompleta_03.rtf", objBBDD );
			fich = new Ficheros( strpathplantillascerti+@"\MedCertiCompleta_03.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			// Third certification variant: three MCConLineasDeMedicion templates, read from
			// MedCertiConLineas_01 to _03.
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MCConLineasDeMedicion, "Medición de Certificación con Líneas de Medición (estilo 01)", "MedCertiConLineas_01.rtf", objBBDD );
			fich = new Ficheros( strpathplantillascerti+@"\MedCertiConLineas_01.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MCConLineasDeMedicion, "Medición de Certificación con Líneas de Medición (estilo 02)", "MedCertiConLineas_02.rtf", objBBDD );
			fich = new Ficheros( strpathplantillascerti+@"\MedCertiConLineas_02.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MCConLineasDeMedicion, "Medición de Certificación con Líneas de Medición (estilo 03)", "MedCertiConLineas_03.rtf", objBBDD );
			fich = new Ficheros( strpathplantillascerti+@"\MedCertiConLineas_03.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			// Fourth certification variant: three MCConDescripcionesLargas templates, read from
			// MedCertiConDescrip_01 to _03.
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MCConDescripcionesLargas, "Medición de Certificación con Descripciones Largas (estilo 01)", "MedCertiConDescrip_01.rtf", objBBDD );
			fich = new Ficheros( strpathplantillascerti+@"\MedCertiConDescrip_01.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MCConDescripcionesLargas, "Medición de Certificación con Descripciones Largas (estilo 02)", "MedCertiConDescrip_02.rtf", objBBDD );
			fich = new Ficheros( strpathplantillascerti+@"\MedCertiConDescrip_02.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MCConDescripcionesLargas, "Medición de Certificación con Descripciones Largas (estilo 03)", "MedCertiConDescrip_03.rtf", objBBDD );
			fich = new Ficheros( strpathplantillascerti+@"\MedCertiConDescrip_03.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			// Fifth certification variant: three MCHojaFinal templates, mirroring the budget
			// group's POHojaFinal entries.
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MCHojaFinal, "Medición de Certificación Hoja Final (estilo 01)", "MedCertiHojaFinal_01.rtf", objBBDD );
			fich = new Ficheros( strpathplantillascerti+@"\MedCertiHojaFinal_01.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MCHojaFinal, "Medición de Certificación Hoja Final (estilo 02)", "MedCertiHojaFinal_02.rtf", objBBDD );
			fich = new Ficheros( strpathplantillascerti+@"\MedCertiHojaFinal_02.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

			// Last certification template. The running total is now 42 records: 15 budget, 12
			// production and 15 certification.
			lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.MCHojaFinal, "Medición de Certificación Hoja Final (estilo 03)", "MedCertiHojaFinal_03.rtf", objBBDD );
			fich = new Ficheros( strpathplantillascerti+@"\MedCertiHojaFinal_03.rtf" );
			arrbytesfichero = fich.LeerContenidoFichero();
			arrlsvalorres[ 0 ] = lngCodPlantilla;
			objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );
// The sales-invoice folder is checked only after those 42 inserts. A missing folder here throws
// with all earlier groups already stored.
if( !System.IO.Directory.Exists( strpathplantillasventas ) )
{
    throw new BrariTorException( 6, "No existe el directorio "+strpathplantillasventas );
}
// Sales-invoice group: 15 templates in five variants of three styles. The variants use the
// TipoPlantilla values Manuales, Certificacion, CentroDeCostos, Letras and Alquileres, which carry
// no group prefix. All files come from strpathplantillasventas.
lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.Manuales, "Factura de Venta – Manual (estilo 01)", "FacVentaManual_01.rtf", objBBDD );
fich = new Ficheros( strpathplantillasventas+@"\FacVentaManual_01.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.Manuales, "Factura de Venta – Manual (estilo 02)", "FacVentaManual_02.rtf", objBBDD );
fich = new Ficheros( strpathplantillasventas+@"\FacVentaManual_02.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

// Third Manuales style. The next line moves straight on to the next variant without a blank
// separator; the steps are unchanged.
lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.Manuales, "Factura de Venta – Manual (estilo 03)", "FacVentaManual_03.rtf", objBBDD );
fich = new Ficheros( strpathplantillasventas+@"\FacVentaManual_03.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );
// Certificacion here is the TipoPlantilla for a sales-invoice template. It is a different value
// from the MC-prefixed certification-measurement types used in the previous group.
lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.Certificacion, "Factura de Venta – Certificación (estilo 01)", "FacVentaCertificacion_01.rtf", objBBDD );
fich = new Ficheros( strpathplantillasventas+@"\FacVentaCertificacion_01.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.Certificacion, "Factura de Venta – Certificación (estilo 02)", "FacVentaCertificacion_02.rtf", objBBDD );
fich = new Ficheros( strpathplantillasventas+@"\FacVentaCertificacion_02.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.Certificacion, "Factura de Venta – Certificación (estilo 03)", "FacVentaCertificacion_03.rtf", objBBDD );
fich = new Ficheros( strpathplantillasventas+@"\FacVentaCertificacion_03.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );
// Third sales variant: three CentroDeCostos templates, read from FacVentaCCostos_01 to _03. The
// file name abbreviates the variant, and the display name spells it out.
lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.CentroDeCostos, "Factura de Venta – Centro de Costos (estilo 01)", "FacVentaCCostos_01.rtf", objBBDD );
fich = new Ficheros( strpathplantillasventas+@"\FacVentaCCostos_01.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.CentroDeCostos, "Factura de Venta – Centro de Costos (estilo 02)", "FacVentaCCostos_02.rtf", objBBDD );
fich = new Ficheros( strpathplantillasventas+@"\FacVentaCCostos_02.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.CentroDeCostos, "Factura de Venta – Centro de Costos (estilo 03)", "FacVentaCCostos_03.rtf", objBBDD );
fich = new Ficheros( strpathplantillasventas+@"\FacVentaCCostos_03.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );
// Fourth sales variant: three Letras templates, read from FacVentaLetras_01 to _03.
lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.Letras, "Factura de Venta – Letras (estilo 01)", "FacVentaLetras_01.rtf", objBBDD );
fich = new Ficheros( strpathplantillasventas+@"\FacVentaLetras_01.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.Letras, "Factura de Venta – Letras (estilo 02)", "FacVentaLetras_02.rtf", objBBDD );
fich = new Ficheros( strpathplantillasventas+@"\FacVentaLetras_02.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.Letras, "Factura de Venta – Letras (estilo 03)", "FacVentaLetras_03.rtf", objBBDD );
fich = new Ficheros( strpathplantillasventas+@"\FacVentaLetras_03.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );
// Fifth sales variant: three Alquileres templates, read from FacVentaAlquiler_01 to _03. These
// complete the 15 sales-invoice records.
lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.Alquileres, "Factura de Venta – Alquiler (estilo 01)", "FacVentaAlquiler_01.rtf", objBBDD );
fich = new Ficheros( strpathplantillasventas+@"\FacVentaAlquiler_01.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.Alquileres, "Factura de Venta – Alquiler (estilo 02)", "FacVentaAlquiler_02.rtf", objBBDD );
fich = new Ficheros( strpathplantillasventas+@"\FacVentaAlquiler_02.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.Alquileres, "Factura de Venta – Alquiler (estilo 03)", "FacVentaAlquiler_03.rtf", objBBDD );
fich = new Ficheros( strpathplantillasventas+@"\FacVentaAlquiler_03.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );
// The purchase-order folder check runs after 57 inserts. It is the last directory check in the
// method.
if( !System.IO.Directory.Exists( strpathplantillascompras ) )
{
    throw new BrariTorException( 6, "No existe el directorio "+strpathplantillascompras );
}
// Purchase-order group: 6 templates, all with TipoPlantilla.PedidosManuales. The three "con
// Precios" and the three "sin Precios" templates share that one type, so only the display name and
// the file name tell the six records apart.
lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.PedidosManuales, "Pedidos de Compra con Precios (estilo 01)", "PedCompraConPrecios_01.rtf", objBBDD );
fich = new Ficheros( strpathplantillascompras+@"\PedCompraConPrecios_01.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.PedidosManuales, "Pedidos de Compra con Precios (estilo 02)", "PedCompraConPrecios_02.rtf", objBBDD );
fich = new Ficheros( strpathplantillascompras+@"\PedCompraConPrecios_02.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.PedidosManuales, "Pedidos de Compra con Precios (estilo 03)", "PedCompraConPrecios_03.rtf", objBBDD );
fich = new Ficheros( strpathplantillascompras+@"\PedCompraConPrecios_03.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );
// The "sin Precios" templates are read from PedCompraSinPrecios_01 to _03 but receive the same
// PedidosManuales type as the priced ones above.
lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.PedidosManuales, "Pedidos de Compra sin Precios (estilo 01)", "PedCompraSinPrecios_01.rtf", objBBDD );
fich = new Ficheros( strpathplantillascompras+@"\PedCompraSinPrecios_01.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.PedidosManuales, "Pedidos de Compra sin Precios (estilo 02)", "PedCompraSinPrecios_02.rtf", objBBDD );
fich = new Ficheros( strpathplantillascompras+@"\PedCompraSinPrecios_02.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );

// Final template, bringing the total to 63 records, each followed by its stored document bytes.
// The method then returns with no return value; all of its results live in the database through
// objBBDD.
lngCodPlantilla = NetPlantillasWord.InsertaNuevaPlantilla( TipoPlantilla.PedidosManuales, "Pedidos de Compra sin Precios (estilo 03)", "PedCompraSinPrecios_03.rtf", objBBDD );
fich = new Ficheros( strpathplantillascompras+@"\PedCompraSinPrecios_03.rtf" );
arrbytesfichero = fich.LeerContenidoFichero();
arrlsvalorres[ 0 ] = lngCodPlantilla;
objBBDD.InsertarFichero( "NetPlantillasWord", "Documento", arrbytesfichero, arrlstcolumnas, arrlsvalorres );
		}
	}
}
