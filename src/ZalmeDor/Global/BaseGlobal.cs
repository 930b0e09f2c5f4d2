/*
 * Holds one process-wide ConfigCollection that is created on the first read of the static Global
 * property. Any subclass uses the same m_Global and lockObj, so every caller gets the same
 * instance.
 */
using System.Security.Principal;
using System.Security.Permissions;

namespace ZalmeDor.Global
{
    /// <summary>
    /// Base class for global settings
    /// </summary>
    public class BaseGlobal
    {
        protected static ConfigCollection m_Global;

        /// <summary>
        /// Protected constructor
        /// </summary>
        protected BaseGlobal()
        {
            
        }

        #region Configuration File Reader

        protected static object lockObj = new object();

        public static ConfigCollection Global
        {
            get
            {
                if (m_Global == null)
                {
                    lock (lockObj)
                    {
                        // This is checked again inside the lock because another thread may have
                        // created the collection while this one waited; without the second check,
                        // two collections could be built and one would replace the other.
                        if (m_Global == null)
                        {
                            m_Global = new ConfigCollection();
                        }
                    }
                }
                return m_Global;
            }
        }
        #endregion

    }
}
