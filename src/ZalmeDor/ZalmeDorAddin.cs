/*
 * Registers this assembly as an add-in through the assembly-level attribute and defines the
 * commands of a Help menu. When the host calls BildItems, the add-in gets the menu service from
 * the shared service container and passes it this assembly. Each command class carries an
 * oXMenuItem attribute with its menu path and position. Its constructor sets localized text, path
 * and image id, and its Run performs the action.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;

using ZalmeDor.Services;
using ZalmeDor.Commands;
using ZalmeDor.Security;
using ZalmeDor.About;

using ZalmeDor.SendMail;
using ZalmeDor.UpdateNewVersion;

[assembly: ZalmeDor.ZalmeDorAddin]

namespace ZalmeDor
{
	//===========================================
	public class ZalmeDorAddin : AddinAttribute
	{
		public ZalmeDorAddin()
		{		}

		//------------------------------------------------------
		public override void BildItems()
		{
			// The base class builds its own items before this assembly's commands are passed to
			// the menu service.
			base.BildItems ();

			// The cast assumes the container holds an IMenuService.
			IMenuService menuService = (IMenuService)oXServices.Services.GetService(typeof(IMenuService));

			menuService.AddMenuCommand(this.GetType ().Assembly);
		}


	} //END CLASS

	//=====================
	// Help
	//=====================
	[oXMenuItem("welvaLix\\Help\\", 100)]
		public class HelpMeni : AbstractMenuCommand
	{
		public HelpMeni()
			: base()
		{
			// Matches the position given in the oXMenuItem attribute above.
			Index = 100;

			this.Text      = oXMultiLang.Language.GetString("STR_Pomos");
			Path           = "welvaLix\\Help\\";
		}

		/// <summary>
		/// This entry only serves as the parent of the Help submenu, so running it does nothing.
		/// </summary>
		public override object Run()
		{
			return null;
		}

	} //END CLASS

	//=====================
	// Licenci
	//=====================
	[oXMenuItem("welvaLix\\Help\\Licenci\\", 0)]
	  public class HelpMeniLicenci : AbstractMenuCommand
	{
		public HelpMeniLicenci() 
			: base()
		{
			Index = 0;

			this.Text = oXMultiLang.Language.GetString("STR_Licenci");
			Path      = "welvaLix\\Help\\Licenci\\";
			ImageID = "BMP_Licenci";
		}

		/// <summary>
		/// Running this item does nothing and returns null.
		/// </summary>
		public override object Run()
		{
			return null;
		}
	} //END CLASS

	//=====================
	// Za Nas
	//=====================
	[oXMenuItem("welvaLix\\Help\\ZaNas\\", 1)]
	  public class HelpMeniZaNas : AbstractMenuCommand
	{
		public HelpMeniZaNas() 
			: base()
		{
			Index = 1;

			this.Text = oXMultiLang.Language.GetString("STR_ZaNas");
			Path      = "welvaLix\\Help\\ZaNas\\";
			ImageID = "BMP_ZaNas";
		}

		public override object Run()
		{
			// The About form is shown modally, and it is disposed only after the user closes it.
			frmZalmeDorAbout frm=new frmZalmeDorAbout();
			frm.ShowDialog();
			frm.Dispose();

			return null;
		}
	} //END CLASS

	//=========================
	// Upatstvo
	//=========================
	[oXMenuItem("welvaLix\\Help\\Upastvo\\", 4)]
	  public class HelpMeniUpastvo : AbstractMenuCommand
	{
		public HelpMeniUpastvo() 
			: base()
		{
			Index = 3;

			this.Text = oXMultiLang.Language.GetString("STR_Upastvo");
			Path      = "welvaLix\\Help\\Upastvo\\";
			ImageID = "BMP_Upastvo";
		}

		
		//---------------------------
		public override void OnParentPopup()
		{
			base.OnParentPopup ();

			// Builds the manual path from the executable's name, so for App.exe it checks
			// BaseDirectory + "Manual\App.pdf".
			string name = System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath);
			name += ".pdf";
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			string full = dir + @"Manual\" + name;

			// Re-evaluated on every call, so a manual added or removed while running is picked up
			// the next time this method runs.
			IsEnabled = System.IO.File.Exists(full);
		}
		//-----------------------------
		public override object Run()
		{
			// Recomputes the same path as OnParentPopup and does not check it again before
			// starting the process.
			string name = System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath);
			name += ".pdf";
			Process process = new Process();
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			process.StartInfo.FileName = dir + @"Manual\" + name;
			// Starts the process with the PDF as its file name, which relies on the shell opening
			// it with its associated program.
			process.Start();
			return null;
		}
		
	} //END CLASS

	//=========================
	// Komentari
	//=========================
	[oXMenuItem("welvaLix\\Help\\Komentari\\", 4)]
	  public class HelpMeniKometrai : AbstractMenuCommand
	{
		public HelpMeniKometrai() 
			: base()
		{
			Index = 4;

			this.Text = oXMultiLang.Language.GetString("STR_Komentari");
			Path      = "welvaLix\\Help\\Komentari\\";
			ImageID = "BMP_Komentari";
		}
	
		public override object Run()
		{
			// Delegates composing the feedback message to the EMail helper.
			EMail.SendMail ();

			return null;
		}

	} //END CLASS

	//=========================
	// Kalkulator
	//=========================
	[oXMenuItem("welvaLix\\Help\\Kalkulator\\", 6)]
	  public class HelpMeniKalkulator : AbstractMenuCommand
	{
		public HelpMeniKalkulator() 
			: base()
		{
			Index = 5;

			this.Text = oXMultiLang.Language.GetString("STR_Kalkulator");
			Path      = "welvaLix\\Help\\Kalkulator\\";
			ImageID = "BMP_Kalkulator";
		}
	
		public override object Run()
		{
			// Any failure to start the calculator is swallowed, so the command always returns
			// normally.
			try
			{
				Process process = new Process();
				process.StartInfo.FileName = "calc";
				process.Start();
			}
			catch
			{
			}
			return null;
		}

	} //END CLASS

    //=========================
    // Update
    //=========================
    [oXMenuItem("welvaLix\\Help\\Update\\", 2)]
    public class HelpMeniUpdate : AbstractMenuCommand
    {
        public HelpMeniUpdate()
            : base()
        {
            Index = 5;
            this.Text = oXMultiLang.Language.GetString("STR_Update_App");
            Path = "welvaLix\\Help\\Update\\";
            ImageID = "BMP_Update_App";

            PermissionPath = "welvaLix\\Help\\Update\\";
            // The permission id is 1000 plus m_Index, so it depends on the index assigned above.
            oXSecurity.Permissions.Add(new CPermission("STR_Update_App", PermissionPath, 1000 + this.m_Index));
        }

        public override object Run()
        {
            try
            {
                // Any error from the update check is shown to the user.
                oXNewVersion.Get();
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, and the command still returns null.
                MessageBox.Show(ex.Message);
            }
            return null;
        }

    } //END CLASS
}
