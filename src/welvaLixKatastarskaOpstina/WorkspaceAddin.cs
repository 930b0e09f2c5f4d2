using System;

namespace welvaLix.KatastarskaOpstina
{
    /// <summary>
    /// Registers the screen in the workspace under its own path, which also serves as its
    /// permission path.
    /// </summary>
    public class WorkspaceAddin : ZalmeDor.GUI.CWorkSpaceAddin
    {
        /// <summary>
        /// Konstruktor za statusni tekst addin workspace-a
        /// </summary>
        public WorkspaceAddin()
        {
            m_BMP_ID = "BMP_KatastarskaOpstina";
            m_STR_ID = "STR_KatastarskaOpstina";
            m_Path = "welvaLix\\Azuriranja\\welvaLix.KatastarskaOpstina\\";
            m_Index = 11;

            this.PermissionPath = m_Path;
            // The permission number is 400 plus the screen index, here 411; changing m_Index
            // changes both the position and the permission number.
            ZalmeDor.oXSecurity.Permissions.Add(new ZalmeDor.Security.CPermission("STR_KatastarskaOpstina", this.PermissionPath, 400 + m_Index));
        }

        /// <summary>
        /// Kreiranje instance user control-a koji ce se koristiti u workspace-u
        /// </summary>
        public override ZalmeDor.GUI.IWindowContent GetWindowContent()
        {
            return new ucKatastarskaOpstina();
        }

        /// <summary>
        /// Vraca tip user controla
        /// </summary>
        public override Type GetGetWindowContentType()
        {
            return typeof(ucKatastarskaOpstina);
        }

    }
}
