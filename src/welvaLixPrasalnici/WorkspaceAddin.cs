using System;

namespace welvaLix.Prasalnici
{
    /// <summary>
    /// Registers the queries screen under the industrial zones pad; the path is also its
    /// permission path.
    /// </summary>
    public class WorkspaceAddin : ZalmeDor.GUI.CWorkSpaceAddin
    {
        public WorkspaceAddin()
        {
            m_BMP_ID = "BMP_Prasalnici";
            m_STR_ID = "STR_Prasalnik";
            m_Path = "welvaLix\\IndustriskiZoni\\Prasalnici\\";
            m_Index = 12;

            this.PermissionPath = m_Path;
            // The permission number is 400 plus the screen index, here 412.
            ZalmeDor.oXSecurity.Permissions.Add(new ZalmeDor.Security.CPermission("STR_Prasalnik", this.PermissionPath, 400 + m_Index));
        }

        public override ZalmeDor.GUI.IWindowContent GetWindowContent()
        {
            return new ucPrasalnici();
        }

        public override Type GetGetWindowContentType()
        {
            return typeof(ucPrasalnici);
        }
    }
}
