using System;
using ZalmeDor.DataBinding;

namespace ZalmeDor.Security
{
    public interface IRequestPermission
    {
        string PermissionPath { get; set; }
    }

    /// <summary>
    /// A permission that a group can be given: its name key, its path and its number.
    /// </summary>
    public class CPermission : IComparable<CPermission>
    {
        private string m_StrID;
        private string m_PermissionPath;
        private int m_ID;

        public CPermission(string strId, string permissionPath, int id)
        {
            m_StrID = strId;
            m_PermissionPath = permissionPath;
            m_ID = id;
        }

        [SecurityEditorCollumn(HeaderText = "STR_Ime", Width = 250, Index = 20)]
        public string Ime
        {
            get { return oXMultiLang.Language.GetString(m_StrID); }
        }

        [SecurityEditorCollumn(HeaderText = "STR_PermissionPath", Width = 300, Index = 30)]
        public string PermissionPath
        {
            get { return m_PermissionPath; }
        }

        [SecurityEditorCollumn(HeaderText = "STR_ID", Width = 60, Index = 10)]
        public int ID
        {
            get { return m_ID; }
        }

        public int CompareTo(CPermission other)
        {
            return m_ID.CompareTo(other.m_ID);
        }
    }

    /// <summary>
    /// Marks the properties shown in the security editor's grids.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SecurityEditorCollumn : oXDataGridCollumnAttribute
    {
        public SecurityEditorCollumn()
        {
        }
    }

    /// <summary>
    /// Marks the properties edited in the security editor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SecurityEditorEditCollumn : oXDataGridCollumnAttribute
    {
        public SecurityEditorEditCollumn()
        {
        }
    }
}
