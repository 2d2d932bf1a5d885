/*
 * Static installer helpers run in no fixed order by their callers: one puts a folder first in the
 * machine PATH, one starts an installer elevated, one grants Everyone access on the folder above
 * the running program, and one patches one byte of a shared desktop shortcut. Each catches its own
 * exceptions, so a failed step never reaches the caller.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Security.AccessControl;
using System.Security.Principal;


namespace InstallOrathor
{
    public class InstallMethods

    {
        #region Creacion de Paths
        /// <summary>
        /// Metodo para cambiar el Path
        /// </summary>
        public static void createPath(string pathAdd)
                {
            try
            {

                // Machine-level PATH needs administrator rights to write, otherwise the set below
                // throws and the catch handles it.
                string envvar = "PATH";
                EnvironmentVariableTarget target = EnvironmentVariableTarget.Machine;

                string oldPath = Environment.GetEnvironmentVariable(envvar, target);
				
				string finalPath = pathAdd;
				
				// If PATH is unset, oldPath is null and Split throws into the catch. A trailing
				// ';' yields an empty entry, which is kept.
				string[] A = oldPath.Split(';');
				
				// Entries containing the fixed folder prefix, in any case, are dropped and the
				// rest follow pathAdd in order: "C:\Windows;C:\Zalvovex\a" with pathAdd
				// "C:\Zalvovex\b" gives "C:\Zalvovex\b;C:\Windows".
				foreach(String x in A)
				{
					if(!x.ToLower().Contains("c:\\zalvovex\\"))
					{
						//Descomponemos lo que ya estaba en Agregado. Evitamos repetidos.
						finalPath = finalPath + ";" + x;
					}
				}


                Environment.SetEnvironmentVariable(envvar, finalPath, target);
            }
            catch (Exception e)
            {
                Console.Write(e.Message);
                // Blocks until Enter is pressed, so a failure halts the installer for the user to
                // read.
                Console.ReadLine();
                
            }

        }
        #endregion
        #region InstalarODBC
        /// <summary>
        /// Ejecuta como administrador el instalador ODBC indicado.
        /// </summary>
        public static void InstallOdbc(string name)
        {
            try
            {
                ProcessStartInfo p = new ProcessStartInfo();
                // The "runas" verb only works through the shell, so UseShellExecute must be true.
                p.UseShellExecute = true;
                p.FileName = name;
                p.WorkingDirectory = "";
                p.Verb = "runas";
                // Does not wait for the installer to finish; a declined elevation prompt throws
                // and is swallowed below.
                Process.Start(p);
              
               
            }
            catch (Exception)
            {

            }
        }
        #endregion
        #region Asignar Permisos
        /// <summary>
        /// Le da accesso de escitura y Lectura a la carpeta Padre donde esta el instalador y Todas las Subcarpetas. Para que el sistema
        /// corra sin problemas de permisos.
        /// </summary>
        public static void AsignarPermisosEveryone()
        {
            try
            {
                // Takes the folder of the entry executable, then its parent, so an installer in
                // X\setup grants rights on X.
                string cur = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location); 
                DirectoryInfo parent = Directory.GetParent(cur);
                string folderDirectory_Parent = parent.FullName;
                DirectorySecurity sec = Directory.GetAccessControl(folderDirectory_Parent);

                SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                sec.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(
                                        everyone,
                                        FileSystemRights.Modify | 
                                        FileSystemRights.Write |
                                        FileSystemRights.Read |
                                        FileSystemRights.ListDirectory |
                                        FileSystemRights.ReadData |
                                        FileSystemRights.WriteData |
                                        FileSystemRights.AppendData |
                                        FileSystemRights.ReadExtendedAttributes |
                                        FileSystemRights.WriteExtendedAttributes |
                                        FileSystemRights.ExecuteFile |
                                        FileSystemRights.ReadAttributes |
                                        FileSystemRights.WriteAttributes |
                                        FileSystemRights.Delete |
                                        FileSystemRights.ReadPermissions |
                                        FileSystemRights.Synchronize,
                                        InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None,
                                         AccessControlType.Allow
                                        )
                                       );

                // Writing the ACL needs rights to change permissions on that folder; any failure
                // is silently ignored.
                Directory.SetAccessControl(folderDirectory_Parent, sec);
            }
            catch (Exception)
            {


            }
        }
        #endregion


        #region ModificarAccesoDirecto
 #region Modificacion Acceso Directo
        public static void ModifyShortcutToAdmin()
        {
            try
            {

                string commonDestopPath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDesktopDirectory);

                // Targets the all-users desktop, not the current user's.
                string path3 = commonDestopPath + @"\Orathor Oracle Cliente.lnk";

                using (FileStream fs3 = new FileStream(path3, FileMode.Open, FileAccess.ReadWrite))
                {
                    // Overwrites exactly one byte in place at offset 0x15 with 0x22; a missing or
                    // locked file throws into the empty catch.
                    fs3.Seek(0x15, SeekOrigin.Begin);
                    fs3.WriteByte(0x22);
                }
            }
            catch ( Exception )
            {

                //Error al cambiar las propiedades
            }
            #endregion
        }
        #endregion
    }
}
