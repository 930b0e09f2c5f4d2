/*
 * Keeps the process-wide list of services that oXServices.Services looks up by type. AddNewService
 * first initializes a service with the global settings and then registers it. The container puts
 * each new service at the front, so the most recently added match is found first.
 */
using System;
using System.Collections.Generic;

namespace ZalmeDor.Services
{
    /// <summary>
    /// The registered services; GetService returns the first one assignable to the asked type, or
    /// null when there is none.
    /// </summary>
    public static class oXServices
    {
        private static ServiceContainer m_Services = new ServiceContainer();

        public static IServiceProvider Services
        {
            get { return m_Services; }
        }

        /// <summary>
        /// Initializes the service with the global settings and registers it.
        /// </summary>
        public static void AddNewService(AbstractService service)
        {
            // If initialization throws, the service is never added, so a lookup cannot return a
            // service whose initialization failed.
            service.InitializeService(ZalmeDor.Global.BaseGlobal.Global);
            m_Services.Add(service);
        }

        private class ServiceContainer : IServiceProvider
        {
            private List<object> m_List = new List<object>();

            public void Add(object service)
            {
                // Putting the newest service first lets it shadow earlier ones. For example, if
                // two ISecurityService implementations are added, the second one answers.
                m_List.Insert(0, service);
            }

            public object GetService(Type serviceType)
            {
                // IsInstanceOfType also matches interfaces and base classes, so one service can
                // answer several asked types.
                foreach (object service in m_List)
                    if (serviceType.IsInstanceOfType(service))
                        return service;
                return null;
            }
        }
    }

    public abstract class AbstractService
    {
        protected bool m_isInitialize;

        protected AbstractService()
        {
        }

        /// <summary>
        /// The base ignores config and only calls OnInitialize, so an override that skips the base
        /// call also skips OnInitialize.
        /// </summary>
        public virtual void InitializeService(ConfigCollection config)
        {
            OnInitialize();
        }

        protected virtual void OnInitialize()
        {
        }
    }

    public interface ISecurityService
    {
        bool CheckRequestPermission(object obj);
    }

    public interface IMenuService
    {
        void AddMenuCommand(System.Reflection.Assembly assembly);
        void AddMenuCommand(string path, ZalmeDor.Commands.AbstractMenuCommand command);
    }
}
