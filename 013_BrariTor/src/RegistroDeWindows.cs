/*
 * Wraps RegistryKey calls that test for, read, write and delete subkeys and values under a base
 * key passed in by the caller. ExisteSubclave and ExisteValor make the checks that LeerValor,
 * EscribirRegistro and the delete methods run before they act.
 */
using System;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace BrariTor
{
	/// <summary>
	/// Summary description for RegistroDeWindows.
	/// </summary>
	public static class RegistroDeWindows
	{
		#region Métodos
		public static bool ExisteSubclave(RegistryKey objRegistryKeyClaveBase, string sSubclave)
		{
			// OpenSubKey returns null when the subkey does not exist, which gives false.
			RegistryKey objRegistryKey=objRegistryKeyClaveBase.OpenSubKey(sSubclave);
			if (objRegistryKey==null)
			{
				return false;
			}
			else
			{
				return true;
			}
			
		}
		public static bool ExisteValor(RegistryKey objClave, string sNombreValor)
		{
			string[] asValores;
			int iIndiceValor=-1;
			bool bExistente;
		
			asValores=objClave.GetValueNames();
			// Array.IndexOf matches exactly and case-sensitively against the names returned by
			// GetValueNames.
			iIndiceValor=Array.IndexOf(asValores, sNombreValor);
			if (iIndiceValor>-1)
			{
				bExistente=true;
			}
			else
			{
				bExistente=false;
			}
			return bExistente;
		}
		public static bool ExisteValor(RegistryKey objClaveBase, string sSubclave, string sNombreValor)
		{
			RegistryKey objClave;
			objClave=objClaveBase.OpenSubKey(sSubclave);
			if (objClave==null)
			{
				return false;
			}
			return ExisteValor(objClave, sNombreValor);
		}

		/// <summary>
		/// Devuelve el valor de una subclave
		/// </summary>
		public static object LeerValor(RegistryKey objClaveBase, string sSubclave, string sNombreValor)
		{
			object Valor=null;
			// A missing subkey or a missing value raises a plain Exception rather than returning
			// null.
			if (ExisteSubclave(objClaveBase, sSubclave))
			{
				RegistryKey objClave=objClaveBase.OpenSubKey(sSubclave);
				if (ExisteValor(objClave, sNombreValor))
				{
					Valor=objClave.GetValue(sNombreValor);
				}
				else
				{
					throw new Exception("El valor de la clave no existe.");
				}
			}
			else
			{
				throw new Exception("La subclave no existe.");
			}
			return Valor;		
		}
		public static void EscribirRegistro(RegistryKey objClaveBase, string sSubclave, string sNombreValor, object objValor)
		{
			if (ExisteSubclave(objClaveBase, sSubclave))
			{
				// Any existing value is deleted first. CreateSubKey then opens the subkey for
				// writing, creating it if it is missing, and SetValue stores the new value.
				BorrarRegistro(objClaveBase, sSubclave, sNombreValor);
			}
			InsertarSubClave(objClaveBase, sSubclave);
			InsertarValor(objClaveBase.CreateSubKey(sSubclave), sNombreValor, objValor);
		}
		public static void InsertarSubClave(RegistryKey objClaveBase, string sSubclave)
		{
			objClaveBase.CreateSubKey(sSubclave);
		}
		public static void InsertarValor(RegistryKey objClave, string sNombreValor, object objValor)
		{
			objClave.SetValue(sNombreValor, objValor);
		}
		public static void BorrarRegistro(RegistryKey objClaveBase, string sSubclave, string sNombreValor)
		{
			RegistryKey objClave;

			if (ExisteSubclave(objClaveBase, sSubclave))
			{
				// The subkey is opened with write access so DeleteValue can run. Passing false
				// makes a missing value a no-op instead of an error.
				objClave=objClaveBase.OpenSubKey(sSubclave, true);
				objClave.DeleteValue(sNombreValor, false);
			}
			
		}
		public static void BorrarSubclave(RegistryKey objClaveBase, string sSubclave)
		{
			if (ExisteSubclave(objClaveBase, sSubclave))
			{
				// DeleteSubKeyTree removes the subkey together with all its descendants, and a
				// missing subkey is left alone.
				objClaveBase.DeleteSubKeyTree(sSubclave);
			}
		}
		#endregion

	}
}
