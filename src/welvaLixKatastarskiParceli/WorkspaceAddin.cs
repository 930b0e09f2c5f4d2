/*
 * Registers the cadastral parcels workspace. The constructor sets its bitmap and string ids, its
 * path and its index, and adds a permission. The window methods supply the ucKatastarskiParceli
 * control and its type.
 */
namespace welvaLix.KatastarskiParceli
{
    using System;
    using ZalmeDor.GUI;
    using welvaLix.KatastarskiParceli;

    public class WorkspaceAddin : CWorkSpaceAddin 
    {
        public WorkspaceAddin()
        {
            this.m_BMP_ID = "BMP_KatastarskiParceli";
            this.m_STR_ID = "STR_KatastarskiParceli";

            this.m_Path = "welvaLix\\IndustriskiZoni\\KatastarskiParceli\\";
            this.m_Index = 10;

            this.PermissionPath = this.m_Path;

            // The permission id is 400 plus the index, which gives 410 here, and the permission
            // path is the workspace path.
            ZalmeDor.oXSecurity.Permissions.Add(new ZalmeDor.Security.CPermission("STR_KatastarskiParceli",
                        this.PermissionPath, 400 + this.m_Index));
        }

        public override IWindowContent GetWindowContent()
        {
            // A new control is created on each call.
            return new ucKatastarskiParceli();
        }

        public override Type GetGetWindowContentType()
        {
            return typeof(ucKatastarskiParceli);
        }
    }
}
