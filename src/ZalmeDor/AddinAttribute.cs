using System;
using System.Collections;
using System.Collections.Generic;
using ZalmeDor.DatabaseProvider;
using ZalmeDor.GUI;
using ZalmeDor.Security;
using ZalmeDor.Services;

namespace ZalmeDor
{
    /// <summary>
    /// Applied to an assembly; the program start calls BildItems on it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class AddinAttribute : Attribute
    {
        public AddinAttribute()
        {
        }

        public virtual void BildItems()
        {
        }
    }

    /// <summary>
    /// Process-wide registry of the workspace addins.
    /// </summary>
    public static class calreNiaAddins
    {
        private static WorkSpaceAddinCollection m_Addins = new WorkSpaceAddinCollection();

        public static WorkSpaceAddinCollection Addins
        {
            get { return m_Addins; }
        }

        /// <summary>
        /// An addin whose Path is already registered replaces the earlier one.
        /// </summary>
        public static void AddAddin(IWorkSpaceAddin addin)
        {
            m_Addins.Add(addin);
        }
    }

    /// <summary>
    /// Key/value settings; a missing key reads null.
    /// </summary>
    public class ConfigCollection
    {
        private Hashtable m_Values = new Hashtable();

        public ConfigCollection()
        {
        }

        public object this[string key]
        {
            get { return m_Values[key]; }
            set { m_Values[key] = value; }
        }
    }

    /// <summary>
    /// The registered permissions and the check that the security service answers.
    /// </summary>
    public static class oXSecurity
    {
        private static PermissionCollection m_Permissions = new PermissionCollection();

        public static PermissionCollection Permissions
        {
            get { return m_Permissions; }
        }

        /// <summary>
        /// Asks the registered ISecurityService; with none registered everything is allowed.
        /// </summary>
        public static bool CheckRequestPermission(object obj)
        {
            ISecurityService service = oXServices.Services.GetService(typeof(ISecurityService)) as ISecurityService;
            if (service == null)
                return true;
            return service.CheckRequestPermission(obj);
        }

        public static void Sort()
        {
            List<CPermission> sorted = new List<CPermission>(m_Permissions);
            sorted.Sort();
            m_Permissions.Clear();
            foreach (CPermission p in sorted)
                m_Permissions.Add(p);
        }
    }

    /// <summary>
    /// Constructors that register a permission may run more than once, so a path that is
    /// already listed is not added again.
    /// </summary>
    public class PermissionCollection : System.Collections.ObjectModel.Collection<CPermission>
    {
        protected override void InsertItem(int index, CPermission item)
        {
            foreach (CPermission p in this)
                if (p.PermissionPath == item.PermissionPath)
                    return;
            base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// Holds the one attached database provider manager.
    /// </summary>
    public static class oXDBProviderManager
    {
        private static IDBProviderManager m_Manager;

        public static IDBProviderManager DBProviders
        {
            get { return m_Manager; }
        }

        public static void AttachDBProviderManager(IDBProviderManager manager)
        {
            m_Manager = manager;
        }
    }
}
