/*
 * Registers the LicaZaRabota workspace entry: the constructor sets its resource ids and path and
 * adds a matching permission, and the window it opens is a pnlLice panel.
 */
using System;
using ZalmeDor;
using ZalmeDor.GUI;
using ZalmeDor.Security;

namespace LicaZaRabota
{
	public class WorkspaceAddin:ZalmeDor.GUI.CWorkSpaceAddin
	{
		#region Constructors...

		public WorkspaceAddin()
			: base()
		{
			m_BMP_ID = "BMP_LicaZaRabota";
			m_STR_ID = "STR_LicaZaRabota";
			m_Path = @"welvaLix\Azuriranja\LicaZaRabota\";
			m_Index = 0;
			PermissionPath = @"welvaLix\Azuriranja\LicaZaRabota\";

			// The permission id is 100 + m_Index, here 100.
			oXSecurity.Permissions.Add(new CPermission(m_STR_ID, PermissionPath, 100 + m_Index));
		}
		#endregion

		#region Methods...

		public override IWindowContent GetWindowContent()
		{
			return new pnlLice();
		}

		public override Type GetGetWindowContentType()
		{
			return typeof(pnlLice);
		}

		#endregion
	}
}
