/*
 * Describes the security editor pad. The constructor sets its bitmap and string IDs, options path
 * and index, and registers a permission for that path whose number is 100 + 14 = 114. The
 * overrides supply a new editor control and its type.
 */
using System;
using ZalmeDor.GUI;
using ZalmeDor.Security;
using ZalmeDor;

namespace SecurityEditor
{
    public class WorkspaceAddin : CWorkSpaceAddin
    {
        public WorkspaceAddin()
        {
            // Standard config
            m_BMP_ID = "BMP_SecurityEditor";
            m_STR_ID = "STR_SecurityEditor";
            m_Path = "welvaLix\\Options\\SecurityEditor\\";
            m_Index = 14;
            PermissionPath = m_Path;
            oXSecurity.Permissions.Add(new CPermission("STR_SecurityEditor", PermissionPath, 100 + m_Index));
        }
        public override IWindowContent GetWindowContent()
        {
            return new ucSecurityEditor();
        }
        public override Type GetGetWindowContentType()
        {
            return typeof(ucSecurityEditor);
        }       
    }
}
