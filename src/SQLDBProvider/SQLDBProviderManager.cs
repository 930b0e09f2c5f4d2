using System;
using System.Collections.Generic;
using ZalmeDor.DatabaseProvider;
using ZalmeDor.Global;

namespace SQLDBProvider
{
    /// <summary>
    /// Holds the SQL Server providers and gives the first one that implements the asked interface
    /// (null when none does).
    /// </summary>
    public class SQLDBProviderManager : IDBProviderManager
    {
        private List<IDBProvider> m_Providers = new List<IDBProvider>();

        /// <summary>
        /// Initializes the provider with the global settings, which hold the open shared
        /// "Connection" and the "ConnectionString", and registers it.
        /// </summary>
        public void AddProvider(IDBProvider provider)
        {
            provider.Initialize(BaseGlobal.Global);
            m_Providers.Add(provider);
        }

        public object GetProvider(Type providerType)
        {
            foreach (IDBProvider provider in m_Providers)
            {
                if (providerType.IsInstanceOfType(provider))
                    return provider;
            }
            return null;
        }

        public T GetProvider<T>()
        {
            return (T)GetProvider(typeof(T));
        }
    }
}
