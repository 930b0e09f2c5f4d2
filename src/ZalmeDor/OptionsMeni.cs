/*
 * Defines two commands under the welvaLix Options menu: a parent Options entry whose Run does
 * nothing, and a RunAs entry that opens FrmImpersonateUser as a modal dialog. Each constructor
 * takes its caption from the language resources and registers a CPermission for its
 * PermissionPath, numbered 980 plus the item's index.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ZalmeDor.Commands;
using ZalmeDor.Impersonate;
using System.Security.Principal;
using oXMultiLang;
using ZalmeDor.Security;

namespace ZalmeDor
{
    /// <summary>
    /// Мени Зделни
    /// </summary>
    [oXMenuItem(@"welvaLix\Options\", 99)]
    public class OptionsMeni : AbstractMenuCommand
    {
        public OptionsMeni()
        {
            Index = 99;
            this.Text = oXMultiLang.Language.GetString("STR_Options");
            Path = @"welvaLix\Option\";
            PermissionPath = @"welvaLix\Option\";
            oXSecurity.Permissions.Add(new CPermission("STR_Options", PermissionPath, 980 + this.m_Index));
        }

        public override object Run()
        {
            return null;
        }
    }


    /// <summary>
    /// Мени Зделув со други корисници
    /// </summary>
    [oXMenuItem(@"welvaLix\Options\RunAs\", 0)]
    public class OptionsMeniRunAs : AbstractMenuCommand
    {
        public OptionsMeniRunAs()
        {
            Index = 0;
            this.Text = oXMultiLang.Language.GetString("STR_RunAs");
            Path = @"welvaLix\Option\RunAs";
            ImageID = "BMP_RunAs";
            PermissionPath = @"welvaLix\Option\RunAs";
            oXSecurity.Permissions.Add(new CPermission("STR_RunAs", PermissionPath, 980 + this.m_Index));
        }

        /// <summary>
        /// Runs each time the parent menu opens, so the enabled state is recalculated on every
        /// popup rather than fixed at construction.
        /// </summary>
        public override void OnParentPopup()
        {
            base.OnParentPopup();
            // Reapplies the logged-in principal to the current thread, if one exists, before the
            // menu is shown.
            LoginUser.ImpersonateThread();
            // The test uses WindowsUser, the account that started the process, not the
            // impersonated one, so only a starting user in the Administrators role can open RunAs.
            this.IsEnabled = LoginUser.WindowsUser.IsInRole(WindowsBuiltInRole.Administrator);
        }

        public override object Run()
        {
            FrmImpersonateUser frmImpUser = new FrmImpersonateUser();
            frmImpUser.ShowDialog();
            // ShowDialog does not dispose the form when it closes, so it is released here once the
            // dialog returns.
            frmImpUser.Dispose();
            return null;
        }
    }
}
