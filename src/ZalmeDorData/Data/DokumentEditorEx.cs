/*
 * Concrete editor that shows item dialogs built from the control type TFrmStavka, which needs a
 * public parameterless constructor for Activator. Each Show method creates a fresh control and
 * attaches this editor. It wraps the control in a workspace dialog owned by the active window or
 * else the main form, and prepares it with NewStavka or EditStavka. It returns true only when the
 * dialog ends with OK. The stavka argument is not read; the control works on the editor's current
 * item.
 */
using System;
using ZalmeDor.GUI;
using ZalmeDor.DataBinding ;
using ZalmeDor.Controls;

namespace ZalmeDor.Data
{
	/// <summary>
	/// Summary description for DokumentEditorEx.
	/// </summary>
    public class DokumentEditorEx<TDokument, TStavka, TFrmStavka> : DokumentEditor<TDokument, TStavka>
        where TDokument : IBaseDokumnet<TStavka>
        where TStavka : IDokumetStavka
        where TFrmStavka : BaseStavkaGUI<TDokument, TStavka>
	{
        public DokumentEditorEx()
        {
		}

        public override bool ShowNewStavka(TStavka stavka)
        {
            TFrmStavka frmStavka = Activator.CreateInstance<TFrmStavka>();
            frmStavka.DokumentEditor = this;
            frmStavka.InitializeBinding();

			// The using block disposes the dialog on every path, including the early return on OK.
			using(IWorkspaceDialog dialog = calreNiaSingleton.WorkSpace.CreateDialog(frmStavka))
			{
				System.Windows.Forms.IWin32Window parent = calreNiaSingleton.WorkSpace.MainForm ;
				if (calreNiaSingleton.WorkSpace.ActivWindow != null)
				{
					// If the active window is not an IWin32Window, the as cast leaves the parent
					// null.
					parent = calreNiaSingleton.WorkSpace.ActivWindow as System.Windows.Forms.IWin32Window ;
				}
				// Assigning the same editor again unhooks and rehooks the navigator handlers, so
				// each stays subscribed once, and InitializeBinding runs again.
				frmStavka.DokumentEditor = this;
               	frmStavka.NewStavka();
				if(dialog.ShowWorkspaceDialog(parent) == System.Windows.Forms.DialogResult.OK)
				{
				    return true ;
				}
			}
		
			return false ;
        }

        public override bool ShowEditStavka(TStavka stavka)
			{
            TFrmStavka frmStavka = Activator.CreateInstance<TFrmStavka>();
            frmStavka.DokumentEditor = this;
            frmStavka.InitializeBinding();

				using(IWorkspaceDialog dialog = calreNiaSingleton.WorkSpace.CreateDialog(frmStavka))
				{
					System.Windows.Forms.IWin32Window parent = calreNiaSingleton.WorkSpace.MainForm ;
					if (calreNiaSingleton.WorkSpace.ActivWindow != null)
					{
						parent = calreNiaSingleton.WorkSpace.ActivWindow as System.Windows.Forms.IWin32Window ;
					}
                frmStavka.DokumentEditor = this;
                    // The item's values are recorded before the dialog shows, so a non-OK close
                    // can restore them.
                    frmStavka.EditStavka();
					if(dialog.ShowWorkspaceDialog(parent) == System.Windows.Forms.DialogResult.OK)
					{
						return true ;
					}
				}

				return false ;
		}
	}
}
