using System;
using System.Runtime.InteropServices;

namespace ZalmeDor.Impersonate
{
    /// <summary>
    /// The Windows sign-in call that LoginUser uses.
    /// </summary>
    public static class ADVAPI32
    {
        public enum Logon32Type
        {
            LOGON32_LOGON_INTERACTIVE = 2
        }

        public enum Logon32Provider
        {
            LOGON32_PROVIDER_DEFAULT = 0
        }

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "LogonUserW")]
        public static extern bool LogonUser(string userName, string domain, string password,
            Logon32Type logonType, Logon32Provider logonProvider, out IntPtr token);

        /// <summary>
        /// The error of the last failed call, as the runtime kept it for that call.
        /// </summary>
        public static ushort GetLastError()
        {
            return (ushort)Marshal.GetLastWin32Error();
        }
    }
}
