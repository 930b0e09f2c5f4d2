using System;
using System.Collections.Generic;
using ZalmeDor.Security;

namespace ZalmeDor.GUI
{
    /// <summary>
    /// A screen that the pads list under its Path.
    /// </summary>
    public interface IWorkSpaceAddin : IRequestPermission
    {
        string BMP_ID { get; }
        string STR_ID { get; }
        int Index { get; }
        string Path { get; }
        IWindowContent GetWindowContent();
        Type GetGetWindowContentType();
    }

    public abstract class CWorkSpaceAddin : IWorkSpaceAddin
    {
        protected string m_BMP_ID = string.Empty;
        protected string m_STR_ID = string.Empty;
        protected string m_Path = string.Empty;
        protected int m_Index;

        protected CWorkSpaceAddin()
        {
        }

        public string BMP_ID
        {
            get { return m_BMP_ID; }
        }

        public string STR_ID
        {
            get { return m_STR_ID; }
        }

        public int Index
        {
            get { return m_Index; }
        }

        public string Path
        {
            get { return m_Path; }
        }

        public string PermissionPath { get; set; }

        public abstract IWindowContent GetWindowContent();

        public abstract Type GetGetWindowContentType();
    }

    /// <summary>
    /// Workspace addins looked up by their backslash-ended paths.
    /// </summary>
    public class WorkSpaceAddinCollection : List<IWorkSpaceAddin>
    {
        /// <summary>
        /// An addin whose Path is already present replaces the earlier one.
        /// </summary>
        public new void Add(IWorkSpaceAddin addin)
        {
            int i = FindIndex(a => a.Path == addin.Path);
            if (i >= 0)
                this[i] = addin;
            else
                base.Add(addin);
        }

        public IWorkSpaceAddin FindConfigPadByPath(string path)
        {
            return Find(a => a.Path == path);
        }

        public WorkSpaceAddinCollection FindConfigPadsByParentPath(string path)
        {
            WorkSpaceAddinCollection found = new WorkSpaceAddinCollection();
            foreach (IWorkSpaceAddin addin in this)
                if (addin.Path.Length > path.Length && addin.Path.StartsWith(path))
                    found.Add(addin);
            return found;
        }

        /// <summary>
        /// The next path segment below path of each addin, once each.
        /// </summary>
        public IEnumerable<string> FindAllSubPaths(string path)
        {
            List<string> segments = new List<string>();
            foreach (IWorkSpaceAddin addin in FindConfigPadsByParentPath(path))
            {
                string segment = addin.Path.Substring(path.Length).Split('\\')[0];
                if (!segments.Contains(segment))
                    segments.Add(segment);
            }
            return segments;
        }

        public bool IsEmpty()
        {
            return Count == 0;
        }
    }

    /// <summary>
    /// Drag data that carries a workspace addin.
    /// </summary>
    public class WorkSpaceAddinDrag
    {
        private IWorkSpaceAddin m_Addin;

        public WorkSpaceAddinDrag(IWorkSpaceAddin addin)
        {
            m_Addin = addin;
        }

        public IWorkSpaceAddin Addin
        {
            get { return m_Addin; }
        }
    }

    public abstract class AbstractIDEDialogBuilder
    {
        public abstract IDialogContent Build();
        public abstract IDialogContent Build(object[] constructorValues);
        public abstract string Type { get; }
    }

    /// <summary>
    /// The dialog builders, by the Type name each gives.
    /// </summary>
    public class CIDEDialogFcatory
    {
        private static CIDEDialogFcatory m_Factory = new CIDEDialogFcatory();
        private Dictionary<string, AbstractIDEDialogBuilder> m_Builders = new Dictionary<string, AbstractIDEDialogBuilder>();

        public static CIDEDialogFcatory Factory
        {
            get { return m_Factory; }
        }

        public void AddBuilder(AbstractIDEDialogBuilder builder)
        {
            m_Builders[builder.Type] = builder;
        }

        /// <summary>
        /// The dialog content that the builder registered under type builds from the values; null
        /// when no builder has that type.
        /// </summary>
        public IDialogContent Build(string type, object[] constructorValues)
        {
            AbstractIDEDialogBuilder builder;
            return m_Builders.TryGetValue(type, out builder) ? builder.Build(constructorValues) : null;
        }
    }
}
