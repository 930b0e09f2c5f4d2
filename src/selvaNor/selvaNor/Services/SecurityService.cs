/*
 * Decides whether the current user may carry out a request: admin passes everything, objects
 * without a permission path pass, and the rest go to the database security provider, with any
 * failure logged as a denial.
 */
using System;

using ZalmeDor.Security;
using ZalmeDor.Services;
using ZalmeDor;
using welvaLix.DatabaseProviders;
using welvaLix;
using ZalmeDor.oXLog;


namespace selvaNor.Services
{
    public class SecurityService :AbstractService, ISecurityService
    {
        
        #region ISecurityService Members
        public SecurityService():base() 
        {
        }

        public override void InitializeService( ConfigCollection config)
        {
            base.InitializeService(config);
        }
  
        /// <summary>
        /// Declared with new, so a call through a base-class reference runs the base method
        /// instead. A null object or a null user name throws inside the try and returns a logged
        /// false.
        /// </summary>
        public new bool  CheckRequestPermission(object obj)
        {
            //Jas sum admin , mene ne ne interesira nikoja prava
            try
            {
                if (oXGlobal.Lice.Lice.ToLower() == "admin")
                {
                    return true;
                }

                if (obj == null)
                {
                    throw new Exception("oXSecurity : obj is null!");
                }

                // Objects that carry no permission path are allowed rather than denied.
                if (!(obj is IRequestPermission))
                    return true;

                IRequestPermission req = obj as IRequestPermission;
                if (string.IsNullOrEmpty(req.PermissionPath))
                    return true;

                IDBSecurityProvider idbSecurity = (IDBSecurityProvider)(oXDBProviderManager.DBProviders.GetProvider(typeof(IDBSecurityProvider)));
                return idbSecurity.CheckRequestPermission(oXGlobal.Lice.Lice, req.PermissionPath);
                
            }
            catch (Exception ex)
            {
                Log.Fatal("SecurityService.CheckRequestPermission: " + ex.ToString());
            }

            return false;
        }


        #endregion
    }
}
