/*
 * Declares P/Invoke bindings for the Windows Service Control Manager and two static helpers built
 * on them. installService opens the local manager with create rights, registers an auto-start,
 * own-process service for the given executable and starts it. unInstallService opens the manager
 * and then the service with delete access, marks the service for deletion and stops it through
 * ServiceController when it can stop. Both helpers return false on a zero handle or a zero Win32
 * result and rethrow any exception.
 */
using System;
using System.Runtime.InteropServices;


namespace VelvoRia.WinForms.Util
{
    public class ZalvovexServiceInstaller
    {
        // constants for manipulating Windows SCM
        private const int SC_MANAGER_CREATE_SERVICE = 0x0002;
        private const int SERVICE_WIN32_OWN_PROCESS = 0x00000010;
        private const int SERVICE_ERROR_NORMAL = 0x00000001;
        private const int STANDARD_RIGHTS_REQUIRED = 0xF0000;
        private const int SERVICE_QUERY_CONFIG = 0x0001;
        private const int SERVICE_CHANGE_CONFIG = 0x0002;
        private const int SERVICE_QUERY_STATUS = 0x0004;
        private const int SERVICE_ENUMERATE_DEPENDENTS = 0x0008;
        private const int SERVICE_START = 0x0010;
        private const int SERVICE_STOP = 0x0020;
        private const int SERVICE_PAUSE_CONTINUE = 0x0040;
        private const int SERVICE_INTERROGATE = 0x0080;
        private const int SERVICE_USER_DEFINED_CONTROL = 0x0100;
        private const int SERVICE_AUTO_START = 0x2;
        private const int SERVICE_ALL_ACCESS = 0xF01FF;
        private const int GENERIC_WRITE = 0x40000000;
        private const int DELETE = 0x00010000;

        /// <summary>
        /// Null machine and database names select the local computer and its active services
        /// database.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "OpenSCManager")]
        public static extern IntPtr OpenSCManager(string lpMachineName, string lpSCDB,
            int scParameter);
        /// <summary>
        /// Null load-order group, dependencies, account and password register a service with no
        /// dependencies that runs as LocalSystem.
        /// </summary>
        [DllImport("Advapi32.dll", EntryPoint = "CreateService")]
        public static extern IntPtr CreateService(IntPtr SC_HANDLE, string lpSvcName,
            string lpDisplayName, int dwDesiredAccess, int dwServiceType,
            int dwStartType, int dwErrorControl, string lpPathName,
            string lpLoadOrderGroup, int lpdwTagId, string lpDependencies,
            string lpServiceStartName, string lpPassword);
        [DllImport("advapi32.dll", EntryPoint = "CloseServiceHandle")]
        public static extern void CloseServiceHandle(IntPtr SCHANDLE);
        /// <summary>
        /// Returns nonzero on success and zero on failure.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "StartService")]
        public static extern int StartService(IntPtr SVHANDLE, int dwNumServiceArgs,
            string lpServiceArgVectors);
        /// <summary>
        /// The third argument is used as the access mask; unInstallService passes DELETE.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern IntPtr OpenService(IntPtr SCHANDLE, string lpSvcName,
            int dwNumServiceArgs);
        /// <summary>
        /// Only marks the service for deletion. Windows removes it once it has stopped and all
        /// handles to it are closed.
        /// </summary>
        [DllImport("advapi32.dll")]
        public static extern int DeleteService(IntPtr SVHANDLE);
        [DllImport("kernel32.dll")]
        public static extern int GetLastError();

        /// <summary>
        /// Returns true only when both the creation and the start succeed. Because of
        /// SERVICE_AUTO_START, the service also starts at each boot.
        /// </summary>
        public static bool installService(string servicePath, string serviceName, string serviceDisplayName)
        {
            try
            {
                IntPtr scman = ZalvovexServiceInstaller.OpenSCManager(null, null,
                    ZalvovexServiceInstaller.SC_MANAGER_CREATE_SERVICE);
                // A zero handle means the manager could not be opened, usually for lack of
                // administrator rights. The handle is compared at its full pointer width.
                if (scman != IntPtr.Zero)
                {
                    // Returns zero when the service cannot be created, for example when a service
                    // with that name already exists.
                    IntPtr scman1 = ZalvovexServiceInstaller.CreateService(scman, serviceName, serviceDisplayName,
                    ZalvovexServiceInstaller.SERVICE_ALL_ACCESS,
                    ZalvovexServiceInstaller.SERVICE_WIN32_OWN_PROCESS, ZalvovexServiceInstaller.SERVICE_AUTO_START,
                    ZalvovexServiceInstaller.SERVICE_ERROR_NORMAL, servicePath, null, 0, null, null, null);
                    if (scman1 == IntPtr.Zero)
                    {
                        ZalvovexServiceInstaller.CloseServiceHandle(scman);
                        return false;
                    }
                    // Starts the service now with no arguments.
                    int strtService = ZalvovexServiceInstaller.StartService(scman1, 0, null);
                    if (strtService == 0)
                    {
                        return false;
                    }

                    ZalvovexServiceInstaller.CloseServiceHandle(scman);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the DeleteService result. The manager is opened with GENERIC_WRITE and the
        /// service with DELETE only.
        /// </summary>
        public static bool unInstallService(string serviceName)
        {
            try
            {
                IntPtr sc_hndl = ZalvovexServiceInstaller.OpenSCManager(null, null, GENERIC_WRITE);
                if (sc_hndl != IntPtr.Zero)
                {
                    IntPtr svc1 = ZalvovexServiceInstaller.OpenService(sc_hndl, serviceName, DELETE);
                    if (svc1 != IntPtr.Zero)
                    {
                        int serv = ZalvovexServiceInstaller.DeleteService(svc1);
                        // Stopping the service after it is marked for deletion lets Windows
                        // complete the removal. CanStop is false for a service that is already
                        // stopped, and Stop does not wait for the service to finish stopping.
                        System.ServiceProcess.ServiceController service = new System.ServiceProcess.ServiceController(serviceName);
                        if ((service.CanStop == true))
                        {
                            service.Stop();
                        }
                        service.Dispose();
                        ZalvovexServiceInstaller.CloseServiceHandle(svc1);
                        ZalvovexServiceInstaller.CloseServiceHandle(sc_hndl);
                        // The stop does not change the result; only the DeleteService call does.
                        if (serv != 0)
                        {
                            return true;
                        }
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
