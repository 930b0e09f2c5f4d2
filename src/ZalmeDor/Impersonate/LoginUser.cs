using System;
using System.Text;
using System.Security.Principal;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32;



namespace ZalmeDor.Impersonate
{
    /// <summary>
    /// Класата што треба да се искористи за логирање на други корисници, за да се користи
    /// Runas и Impersonate методи.
    /// </summary>
    public class LoginUser
    {

        /// <summary>
        /// Principal of the user from the last successful ImpersonateUser; stays null until one
        /// succeeds.
        /// </summary>
        protected static WindowsPrincipal WindowsPrincipalLogin;
        /// <summary>
        /// Principal of the user the program was started as, cached on first read of WindowsUser.
        /// </summary>
        protected static WindowsPrincipal m_WindowsUser;

        //Registry key values to save username
        public static string STR_Reg_Author = "ZalmeDor";
        public static string STR_Reg_AppName = "welvaLix";
        /// <summary>
        /// Subkey under HKLM\Software that holds the saved login, for example "ZalmeDor\welvaLix"
        /// with the default values.
        /// </summary>
        protected static string STR_Reg_Path
        {
            get { return string.Format("{0}\\{1}", STR_Reg_Author, STR_Reg_AppName); }
        }
        protected static string STR_REG_Username = "Username";
        protected static string STR_REG_Password = "Password";
        protected static string STR_REG_Impersonate = "Impersonate";

        private static WindowsImpersonationContext m_ImpersonationContext;


        /// <summary>
        /// Функцијата што се користи за логирање на другиот корисник.
        /// </summary>
        /// <param name="userName">Име на корисникот кој се логира</param>
        /// <param name="userPassword">Lozinka na korisnikot koj se loogira</param>
        /// <returns></returns>
        public static bool ImpersonateUser(string userName, string userPassword)
        {
            // Reading WindowsUser here also caches the starting identity before any impersonation
            // can change the thread token.
            string currentUser = System.Environment.MachineName + "\\" + userName;
            // Asking to impersonate the starting user does nothing and returns false.
            if (currentUser == WindowsUser.Identity.Name)
                return false;

            IntPtr tokenHandle = System.IntPtr.Zero;
            System.Security.Principal.WindowsIdentity currentWindowsIdentity =WindowsIdentity.GetCurrent();

            bool compleate = false;
            try
            {
                //LOGON32_LOGON_INTERACTIVE – This logon type is intended for users who are interactively using the machine. This logon type allows a user to log on to a 
                //local computer using a terminal server or remote shell such as Telnet

                compleate = ADVAPI32.LogonUser(
                            userName, 
                            System.Environment.UserDomainName,
                            userPassword, 
                            ADVAPI32.Logon32Type.LOGON32_LOGON_INTERACTIVE, 
                            ADVAPI32.Logon32Provider.LOGON32_PROVIDER_DEFAULT,  
                            out tokenHandle);
            }
            catch(Exception ex)
            {
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, ex.ToString(), EventLogEntryType.Error);
                return false;
            }
            // A rejected logon is logged and the program keeps running as the current user.
            if (!compleate)
            {
                ushort errCode = ADVAPI32.GetLastError();
                string str = AppDomain.CurrentDomain.FriendlyName + "\nCan't run with this windows user: " + userName;
                str += "\nApllication will continue to run with this windows user: " + WindowsIdentity.GetCurrent().Name;
                str += "Error code: " + errCode;
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, str);
                return false;
            }

            // The signed-in user is remembered while the program still runs as the user who started it.
            SaveUserToRegisry(userName, userPassword);

            WindowsIdentity newWindowsIdentity;
            try
            {
                // Impersonate switches only the calling thread's token; the principal lines below
                // cover role checks that go through Thread.CurrentPrincipal.
                newWindowsIdentity = new WindowsIdentity(tokenHandle);
                m_ImpersonationContext = newWindowsIdentity.Impersonate();

                WindowsPrincipal wp = new WindowsPrincipal(newWindowsIdentity);
                // The domain default principal is set before the policy, so threads created later
                // get this principal and not the policy's own choice.
                System.AppDomain.CurrentDomain.SetThreadPrincipal(wp);
                System.Threading.Thread.CurrentPrincipal = wp;

                AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
                // Stored only after all the steps above succeed; ImpersonateThread and
                // WimdowsImpersonateUser read it.
                WindowsPrincipalLogin = wp;
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, ex.ToString());
                return false;
            }
            return true;

        }

        /// <summary>
        /// Функцијата што се користи за логирање на другиот корисник.
        /// </summary>
        /// <returns></returns>
        public static bool ImpersonateUser()
        {
            string userName = string.Empty;
            string userPassword = string.Empty;

            ReadUserFormRegisry(out userName, out userPassword);

            if (userName == string.Empty || userName == null)
            {
                return false;
            }
            
            return ImpersonateUser(userName, userPassword);
        }


        /// <summary>
        /// Useful for setting current thread principal
        /// </summary>
        public static void ImpersonateThread()
        {
            try
            {
                if (WindowsPrincipalLogin != null)
                {
                    Thread.CurrentPrincipal = WindowsPrincipalLogin;
                }
            }
            catch { }
        }


        /// <summary>
        /// /// Читање на информацијата за корисчко име и лозинка од регистрите на машината.
        /// </summary>
        /// <param name="userName">Корисник</param>
        /// <param name="userPassword">Лозинка</param>
        public static void ReadUserFormRegisry(out string userName, out string userPassword)
        {
            string password = string.Empty;
            userName = string.Empty;
            userPassword = string.Empty;
            
            try
            {

                RegistryKey hkml = Registry.LocalMachine;
                hkml = hkml.OpenSubKey("Software");

                RegistryKey gRKey = hkml.OpenSubKey(STR_Reg_Path);
                if (gRKey != null)
                {
                    userName = (string)gRKey.GetValue(STR_REG_Username, string.Empty);
                    password = (string)gRKey.GetValue(STR_REG_Password, string.Empty);
                }
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, ex.ToString());
                userName = string.Empty;
                userPassword = string.Empty;
            }
            try
            {
                // The stored value was XORed on save; XOR with the same key undoes itself, so
                // running Encrypt again gives back the plain password.
                userPassword = Encrypt(password);
            }
            catch (Exception ex1)
            {
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, ex1.ToString());
                userPassword = string.Empty;
            }
        }


        /// <summary>
        /// /// Читање на информацијата за корисчко име и лозинка од регистрите на машината.
        /// </summary>
        /// <param name="MachineName">Име на на машата</param>
        /// <param name="userName">Корисник</param>
        /// <param name="userPassword">Лозинка</param>
        public static void ReadUserFormRegisry(string MachineName, out string userName, out string userPassword)
        {
            string password = string.Empty;
            userName = string.Empty;
            userPassword = string.Empty;

            try
            {
                RegistryKey hkml = null;
                if (MachineName != null)
                {
                    hkml = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, MachineName).OpenSubKey("Software");
                    
                }
                else
                {
                    hkml = Registry.LocalMachine.OpenSubKey("Software");
                }
                RegistryKey gRKey = hkml.OpenSubKey(STR_Reg_Path);
                userName = (string)gRKey.GetValue(STR_REG_Username, string.Empty);
                password = (string)gRKey.GetValue(STR_REG_Password, string.Empty);
                
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, ex.ToString());
                userName = string.Empty;
                userPassword = string.Empty;
                throw ex;
            }
            try
            {
                userPassword = Encrypt(password);
            }
            catch (Exception ex1)
            {
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, ex1.ToString());
                userPassword = string.Empty;
                throw ex1;
            }
        }
        /// <summary>
        /// Funkcija za skluvuvanje na imeto i lozinkata na korisnikot vo registar na masinata
        /// </summary>
        /// <param name="userName">Korisnik</param>
        /// <param name="userPassword">Lozinka</param>
        public static void SaveUserToRegisry(string userName, string userPassword)
        {
            try
            {
                RegistryKey hkml = Registry.LocalMachine;
                RegistryKey gRKey = hkml.CreateSubKey("Software");
                gRKey = gRKey.CreateSubKey(STR_Reg_Path);
                gRKey.SetValue(STR_REG_Username, userName);
                string encryptPass = Encrypt(userPassword);
                gRKey.SetValue(STR_REG_Password, encryptPass);
                gRKey.Flush();
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, ex.ToString());
            }
        }
        /// <summary>
        /// Zacuvuvanje na imeto i lozinka vo registar
        /// </summary>
        /// <param name="machineName">Ime na masina</param>
        /// <param name="userName">Korisnik</param>
        /// <param name="userPassword">Lozinka</param>
        public static void SaveUserToRegisry(string machineName, string userName, string userPassword)
        {
            try
            {
                RegistryKey hkml = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, machineName);
                RegistryKey gRKey = hkml.CreateSubKey("Software");
                gRKey = gRKey.CreateSubKey(STR_Reg_Path);
                gRKey.SetValue(STR_REG_Username, userName);
                string encryptPass = Encrypt(userPassword);
                gRKey.SetValue(STR_REG_Password, encryptPass);

            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, ex.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// Ne odkoduva; sekogas vraka prazen string
        /// </summary>
        /// <param name="s">String za odkoduvanje</param>
        /// <returns>prazen string</returns>
        protected static string Decrypt(string s)
        {
            return string.Empty;
        }

        /// <summary>
        /// Kodiranje na Stringot so uspesna sifra
        /// </summary>
        /// <param name="str">String za kodiranje</param>
        /// <returns>kodiranata lozinka</returns>
        protected static string Encrypt(string str)
        {
            if (string.IsNullOrEmpty(str))
                return string.Empty;

            char[] sourceFile = str.ToCharArray();
            Byte key = 136;
            char[] destinationFile = new char[sourceFile.Length];

            int i = 0;

            foreach (char b in sourceFile)
            {
                destinationFile[i] = ((char)((Byte)b ^ key));
                i++;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(destinationFile);

            return sb.ToString();
        }

        /// <summary>
        /// Records whoever the thread runs as at the first call; later calls keep that value.
        /// </summary>
        protected static void SetWindowsUserPrincipal()
        {
            if (m_WindowsUser == null)
            {
                WindowsIdentity wi = WindowsIdentity.GetCurrent();
                WindowsPrincipal wp = new WindowsPrincipal(wi);
                m_WindowsUser = wp;
            }
        }

        /// <summary>
        /// Vraka Main User za koj se startuvala Appa
        /// </summary>
        public static WindowsPrincipal WindowsUser
        {
            get
            {
                SetWindowsUserPrincipal();
                return m_WindowsUser;
            }

        }

        /// <summary>
        /// Vraka user koj bil login
        /// </summary>
        public static WindowsPrincipal WimdowsImpersonateUser
        {
            
            get
            {
                if (WindowsPrincipalLogin == null)
                    return WindowsUser;
                return WindowsPrincipalLogin;
            }
        }

        /// <summary>
        /// Undo zadadeni impersonate korisnik
        /// </summary>
        public static void UndoInpersonatedUser()
        {
            try
            {
                if (m_ImpersonationContext != null)
                {
                    m_ImpersonationContext.Undo();
                }
            }
            catch { }
        }
    }


}
