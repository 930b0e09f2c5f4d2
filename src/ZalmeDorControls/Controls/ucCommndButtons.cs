/*
 * A strip of seven command buttons (new, delete, edit, save, cancel, print preview, print) that
 * turns clicks on them into the control's own events. OnLoad is skipped in the designer. Otherwise
 * it fills in localized captions and tooltips, wires every button in the panel to one click
 * dispatcher, and sets the strip's width to the summed widths of the visible buttons. The Allow
 * properties show or hide single buttons through Visible. Width is computed only in OnLoad, so
 * visibility changed later does not resize the strip. Setting EditNavigate hands these same button
 * instances to that navigator object.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using ZalmeDor.Services;
using ZalmeDor.oXLog;
using ZalmeDor.oXMultiLang;

namespace ZalmeDor.Controls
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner,System.Design", typeof(IDesigner))]
    
    public partial class ucCommndButtons : UserControl, ZalmeDor.GUI.ICommandButtons
    {
        /// <summary>
        /// Stored only by the EditNavigate setter; nothing in the class reads it back.
        /// </summary>
        oXEditNavigateEx m_EditNavigate;

        /// <summary>
        /// Each event is raised by con_Click with this control as sender and EventArgs.Empty, not
        /// with the clicked button.
        /// </summary>
        public event EventHandler CancleButtonClick;
        public event EventHandler DeleteButtonClick;
        public event EventHandler EditButtonClick;
        public event EventHandler NewButtonClick;
        public event EventHandler SaveButtonClick;
        public event EventHandler PrintPreviewButtonClick;
        public event EventHandler PrintButtonClick;

        public ucCommndButtons()
        {
            InitializeComponent();

            Dock = DockStyle.Left;
            // Delete and both print buttons start hidden, so by default only New, Edit, Save and
            // Cancel show.
            AllowDelete = false;
            AllowPrint = false;
            AllowPrintPreview = false;

            // Save and Cancel carry OK and Cancel as their IButtonControl dialog results for
            // whoever reads them.
            lblSave.DialogResult = DialogResult.OK;
            lblCancel.DialogResult = DialogResult.Cancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Returns before any service or string lookup, so the designer shows only the designer
            // setup.
            if (DesignMode)
                return;

            Log.Info("ucCommndButtons 1");

            IResourceService res;
            res = (IResourceService)oXServices.Services.GetService( typeof(IResourceService));
            // When a resource service is registered, all button images are cleared and the buttons
            // show text only.
            if (res != null)
            {
                lblCancel.Image = null;
                lblDelete.Image = null;
                lblEdit.Image = null;
                lblNew.Image = null;
                lblSave.Image = null;
                lblPrintPreview.Image = null;
                lblPrint.Image = null;
                Log.Info("ucCommndButtons 2");
            }
            
            // Captions and tooltips come from language keys looked up at load, not from the
            // designer.
            lblCancel.Text = Language.GetString("btnOtkazi");
            lblDelete.Text = Language.GetString("btnBrisi");
            lblEdit.Text = Language.GetString("btnIzmeni");
            lblNew.Text = Language.GetString("btnDodaj");
            lblSave.Text = Language.GetString("btnSnimi");
            lblPrintPreview.Text = Language.GetString("STR_Pregled");
            lblPrint.Text = Language.GetString("STR_Print");

            m_ToolTip.SetToolTip(lblCancel, Language.GetString("STR_Tooltip_Cancel_Button"));
            m_ToolTip.SetToolTip(lblDelete, Language.GetString("STR_Tooltip_Delete_Button"));
            m_ToolTip.SetToolTip(lblEdit, Language.GetString("STR_Tooltip_Edit_Button"));
            m_ToolTip.SetToolTip(lblNew, Language.GetString("STR_Tooltip_New_Button"));
            m_ToolTip.SetToolTip(lblSave, Language.GetString("STR_Tooltip_Save_Button"));
            m_ToolTip.SetToolTip(lblPrintPreview, Language.GetString("STR_Tooltip_Preview_Button"));
            m_ToolTip.SetToolTip(lblPrint, Language.GetString("STR_Tooltip_Print_Button"));

            Log.Info("ucCommndButtons 3");

            // panel1 holds exactly the seven buttons; focus changes reuse the empty mouse
            // handlers.
            foreach (Control  con in panel1.Controls)
            {
            	con.GotFocus+=new EventHandler(lblNew_MouseEnter);
                con.LostFocus+=new EventHandler(lblNew_MouseLeave);
                con.Click+=new EventHandler(con_Click);
            }
            
           // Subscribed only at load, so a parent change before load does not recolor the buttons.
           this.ParentChanged +=new EventHandler(ucCommndButtons_ParentChanged);
           // calc width
           
           int width = 0;
           // The cast assumes every child of panel1 is a cmdButton. With the defaults, New, Edit,
           // Save and Cancel are visible: 70+70+70+70 gives a width of 280.
           foreach (var item in panel1.Controls)
           {
               if (((cmdButton)item).Visible)
               {
                   width += ((cmdButton)item).Width;
               }

           }
           this.Width = width;
           // Adds 4 pixels above and below the buttons.
           this.Padding = new Padding(0, 4, 0, 4);

        }

        /// <summary>
        /// Finds the clicked button by reference comparison. A sender that matches none does
        /// nothing, and an event with no subscribers is skipped.
        /// </summary>
        void con_Click(object sender, EventArgs e)
        {
            if (sender == lblCancel)
            {
                if (CancleButtonClick != null)
                {
                    CancleButtonClick(this, EventArgs.Empty);
                }
            }
            else if (sender == lblDelete)
            {
                if (DeleteButtonClick != null)
                {
                    DeleteButtonClick(this, EventArgs.Empty);
                }
            }
            else if (sender == lblEdit)
            {
                if (EditButtonClick != null)
                {
                    EditButtonClick(this, EventArgs.Empty);
                }
            }
            else if (sender == lblNew)
            {
                if (NewButtonClick != null)
                {
                    NewButtonClick(this, EventArgs.Empty);
                }
            }
            else if (sender == lblSave)
            {
                if (SaveButtonClick != null)
                {
                    SaveButtonClick(this, EventArgs.Empty);
                }
            }
            else if (sender == lblPrintPreview)
            {
                if (PrintPreviewButtonClick != null)
                {
                    PrintPreviewButtonClick(this, EventArgs.Empty);
                }
            }
            else if (sender == lblPrint)
            {
                if (PrintButtonClick != null)
                {
                    PrintButtonClick(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Each button's ForeColor becomes the parent's BackColor, replacing the colors set in the
        /// designer.
        /// </summary>
        void ucCommndButtons_ParentChanged(object sender, EventArgs e)
        {
            if (Parent != null)
            {
                foreach (var item in panel1.Controls)
                {
                    ((Control )item).ForeColor = Parent.BackColor;
                }
            }
        }

        

        /// <summary>
        /// Write-only. Null is stored and the buttons are left untouched. If the navigator is
        /// already new or editing, Cancel and Save are enabled; otherwise their Enabled state is
        /// left as it was.
        /// </summary>
        public oXEditNavigateEx  EditNavigate
        {
            set
            {
                m_EditNavigate = value;
                if (m_EditNavigate != null )
                {
                    m_EditNavigate.CancelButton = lblCancel;
                    m_EditNavigate.DeleteButton = lblDelete;
                    m_EditNavigate.EditButton = lblEdit;
                    m_EditNavigate.NewButton = lblNew;
                    m_EditNavigate.SaveButton = lblSave;
                    m_EditNavigate.PrintPreviewButton = lblPrintPreview;
                    m_EditNavigate.PrintButton = lblPrint;

                    if (m_EditNavigate.IsNew || m_EditNavigate.IsEditMode)
                    {
                        lblCancel.Enabled = true;
                        lblSave.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Control.Visible reads false while the strip or any parent is not shown, so these getters
        /// can return false even after being set to true.
        /// </summary>
        public bool AllowNew
        {
            get { return lblNew.Visible; }
            set { lblNew.Visible = value; }
        }

        public bool AllowEdit
        {
            get { return lblEdit.Visible; }
            set { lblEdit.Visible = value; }
        }

        public bool AllowDelete
        {
            get { return lblDelete.Visible; }
            set { lblDelete.Visible = value; }
        }

        public bool AllowSave
        {
            get { return lblSave.Visible; }
            set { lblSave.Visible = value; }
        }

        public bool AllowCancel
        {
            get { return lblCancel.Visible; }
            set { lblCancel.Visible = value; }
        }

        public bool AllowPrintPreview
        {
            get { return lblPrintPreview.Visible; }
            set { lblPrintPreview.Visible = value; }
        }

        public bool AllowPrint
        {
            get { return lblPrint.Visible; }
            set { lblPrint.Visible = value; }
        }

        /// <summary>
        /// Empty, though hooked to mouse enter/leave and focus events of every button.
        /// </summary>
        private void lblNew_MouseEnter(object sender, EventArgs e)
        {
        }

        private void lblNew_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Matching ignores case through ToUpper, so "printpreview" returns lblPrintPreview.
        /// Unknown names return null, and a null command throws when ToUpper is called.
        /// </summary>
        public IButtonControl GetCommandButton(string command)
        {
            switch (command.ToUpper())
            {
                case "SAVE":
                    return lblSave;
                case "CANCEL":
                    return lblCancel;
                case "NEW":
                    return lblNew;
                case "EDIT":
                    return lblEdit;
                case "DELETE":
                    return lblDelete;
                case "PRINTPREVIEW":
                    return lblPrintPreview;
                case "PRINT":
                    return lblPrint;
                default:
                    return null;
            }            
        }

        /// <summary>
        /// Write-only, and enables or disables both print buttons together, apart from their
        /// visibility set through AllowPrint and AllowPrintPreview.
        /// </summary>
        public bool EnbalePrinting
        {
            set
            {
                lblPrintPreview.Enabled = value;
                lblPrint.Enabled = value;
            }
        }
    }
}
