/*
 * Describes database providers that are set up once from a settings collection and then report
 * whether they are ready. The abstract base exposes its protected fields as read-only properties,
 * so subclasses fill in the name, description and ready flag. The manager hands out a registered
 * provider by the interface it implements.
 */
using System;

namespace ZalmeDor.DatabaseProvider
{
    public interface IDBProvider
    {
        string Name { get; }
        string Description { get; }
        bool IsInitialized { get; }
        void Initialize(ConfigCollection config);
    }

    /// <summary>
    /// SerializableAttribute is not inherited, so each concrete provider needs its own attribute to
    /// be serialized.
    /// </summary>
    [Serializable]
    public abstract class AbstractDBProvider : IDBProvider
    {
        protected string m_Name;
        protected string m_Description;
        /// <summary>
        /// This stays false until a subclass sets it, usually inside its Initialize.
        /// </summary>
        protected bool m_IsInitialized;

        protected AbstractDBProvider()
        {
        }

        public string Name
        {
            get { return m_Name; }
        }

        public string Description
        {
            get { return m_Description; }
        }

        public bool IsInitialized
        {
            get { return m_IsInitialized; }
        }

        public abstract void Initialize(ConfigCollection config);
    }

    /// <summary>
    /// Gives the registered provider that implements the asked interface.
    /// </summary>
    public interface IDBProviderManager
    {
        object GetProvider(Type providerType);
        T GetProvider<T>();
    }
}
