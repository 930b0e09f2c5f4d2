/*
 * Defines the contracts between the main window, its layout, the hosted windows and the content
 * shown in them, and gives base classes for screens and side pads. The one workspace of the
 * process lives in calreNiaSingleton, where commands read it to open or find views. A content and
 * its window refer to each other: ShowView returns the window, and the caller assigns it back to
 * the content's WorkspaceWindow. BaseWindowContent carries out New and Save by searching its child
 * controls for a command bar and clicking the matching button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalmeDor.GUI
{
    /// <summary>
    /// The main window: it holds the pads and the open views, and hands them to its layout.
    /// </summary>
    public interface IWorkspace
    {
        IWorkspaceWindow ActivWindow { get; }
        IEnumerable<IWindowContent> Views { get; }
        IEnumerable<IPadContent> Pads { get; }
        IWorkspaceWindow ShowView(IWindowContent content);
        void CloseView(IWindowContent content);
        void ShowPad(IPadContent pad);
        IWorkspaceDialog CreateDialog(IDialogContent content);
        Form MainForm { get; }
        void Exit();
    }

    public interface IWorkspaceLayout
    {
        void Attach(IWorkspace workspace);
        void Detach();
        IWorkspaceWindow ActivWindow { get; set; }
        void ShowPad(IPadContent padContent);
        void HidePad(IPadContent padContent);
        bool IsPadVisible(IPadContent padContent);
        void RedrawAllComponents();
        IWorkspaceWindow ShowView(IWindowContent windowContent);
        event EventHandler ActivWindowChanged;
        IWorkspaceDialog CreateDialog(IDialogContent dialogContent);
    }

    public interface IWorkspaceWindow
    {
        IWindowContent WindowContent { get; }
        void CloseWindow();
        void SelectWindow();
        string Title { get; set; }
    }

    public interface IWindowContent : IDisposable
    {
        bool IsReadOnly { get; }
        bool IsViewOnly { get; }
        bool IsDirty { get; set; }
        void NewContent();
        void SaveContent();
        IWorkspaceWindow WorkspaceWindow { get; set; }
        bool ShowInNewWindow { get; }
        Control Control { get; }
    }

    /// <summary>
    /// A screen's command bar: its buttons by command name (NEW, SAVE, ...).
    /// </summary>
    public interface ICommandButtons
    {
        IButtonControl GetCommandButton(string command);
    }

    public interface IPadContent
    {
        bool IsInitialize { get; }
        void Initialize();
    }

    public interface IDialogContent
    {
        Control Control { get; }
        IWorkspaceDialog WorkspaceDialog { get; set; }
        Size DialogSize { get; }
    }

    public enum WorkspaceDialogButtons
    {
        OK,
        Close
    }

    /// <summary>
    /// The button a dialog closes with; setting Cancel keeps the dialog open.
    /// </summary>
    public class WorkspaceDialogEventArgs : System.ComponentModel.CancelEventArgs
    {
        private WorkspaceDialogButtons m_Button;

        public WorkspaceDialogEventArgs(WorkspaceDialogButtons button)
        {
            // The button is fixed at construction; the only thing a closing handler can change is
            // Cancel.
            m_Button = button;
        }

        public WorkspaceDialogButtons Button
        {
            get { return m_Button; }
        }
    }

    public delegate void WorkspaceDialogEventHandler(object sender, WorkspaceDialogEventArgs e);

    /// <summary>
    /// A modal dialog that hosts an IDialogContent; it returns OK only when closed with OK.
    /// </summary>
    public interface IWorkspaceDialog : IDisposable
    {
        DialogResult ShowWorkspaceDialog(IWin32Window parent);
        void PreformClick(WorkspaceDialogButtons button);
        event WorkspaceDialogEventHandler WorkspaceDialogClosing;
    }

    public static class calreNiaSingleton
    {
        /// <summary>
        /// Static and settable, so it stays null until something assigns the workspace.
        /// </summary>
        public static IWorkspace WorkSpace { get; set; }
    }

    /// <summary>
    /// A screen that opens in the workspace. With no override it is editable, and New and Save
    /// press the New and Save buttons of its command bar.
    /// </summary>
    public class BaseWindowContent : UserControl, IWindowContent
    {
        /// <summary>
        /// Starts false and changes only through the IsDirty setter; nothing in this class sets it
        /// when the content is edited.
        /// </summary>
        private bool m_IsDirty;
        /// <summary>
        /// Null until the caller of ShowView assigns the window that call returned.
        /// </summary>
        private IWorkspaceWindow m_WorkspaceWindow;

        public BaseWindowContent()
        {
        }

        public virtual bool IsReadOnly
        {
            get { return false; }
        }

        public virtual bool IsViewOnly
        {
            get { return false; }
        }

        public bool IsDirty
        {
            get { return m_IsDirty; }
            set { m_IsDirty = value; }
        }

        public virtual void NewContent()
        {
            // The search result is discarded, so a screen with no bar offering NEW does nothing
            // and reports nothing.
            PressCommandButton(this, "NEW");
        }

        public virtual void SaveContent()
        {
            PressCommandButton(this, "SAVE");
        }

        /// <summary>
        /// Depth-first search in control order: each child is first tested as a command bar, then
        /// its own children are searched before the next sibling is looked at. So if a panel
        /// holding a bar with SAVE comes before a second bar, the panel's bar is the one clicked.
        /// Returns false when no bar anywhere in the tree gives the button.
        /// </summary>
        private static bool PressCommandButton(Control parent, string command)
        {
            foreach (Control child in parent.Controls)
            {
                ICommandButtons bar = child as ICommandButtons;
                // A bar that lacks the command yields null here, and the search still descends
                // into that bar's children.
                IButtonControl button = bar != null ? bar.GetCommandButton(command) : null;
                if (button != null)
                {
                    button.PerformClick();
                    // Returning at the first click means at most one button is pressed per call.
                    return true;
                }
                if (PressCommandButton(child, command))
                    return true;
            }
            return false;
        }

        public IWorkspaceWindow WorkspaceWindow
        {
            get { return m_WorkspaceWindow; }
            set { m_WorkspaceWindow = value; }
        }

        public virtual bool ShowInNewWindow
        {
            get { return false; }
        }

        public Control Control
        {
            // The content is itself the control the workspace displays.
            get { return this; }
        }

        /// <summary>
        /// This hides the non-virtual Component.Dispose so screens can override it; calls made
        /// through IWindowContent or IDisposable reach this method, but a call through a Control or
        /// Component reference runs the base Dispose and skips any override.
        /// </summary>
        public new virtual void Dispose()
        {
            base.Dispose();
        }
    }

    /// <summary>
    /// A side pad: a title key, an image key and an Initialize that runs once.
    /// </summary>
    public class BasePadContent : UserControl, IPadContent
    {
        private bool m_IsInitialize;

        public BasePadContent()
        {
        }

        public string STR_ID { get; set; }

        public string BitmapID { get; set; }

        public bool IsInitialize
        {
            get { return m_IsInitialize; }
        }

        public virtual void Initialize()
        {
            // An override that does not call base.Initialize leaves IsInitialize false.
            m_IsInitialize = true;
        }
    }

    public class wsAddinToolStrip : ToolStrip
    {
        public wsAddinToolStrip()
        {
        }
    }
}
