// Stand-in for the report viewer (Microsoft.Reporting.WinForms), which has no package for this
// machine. It keeps the members the program's report forms call and, when RefreshReport runs,
// shows the rows of each data source in a read-only grid under the source's name; the report
// definition named by ReportEmbeddedResource is not rendered.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode
    {
        FullPage,
        PageWidth,
        Percent
    }

    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class LocalReport
    {
        private ReportDataSourceCollection m_DataSources = new ReportDataSourceCollection();

        public ReportDataSourceCollection DataSources
        {
            get { return m_DataSources; }
        }

        public string ReportEmbeddedResource { get; set; }
    }

    public class ReportViewer : UserControl
    {
        private LocalReport m_LocalReport = new LocalReport();
        private DisplayMode m_DisplayMode = DisplayMode.Normal;

        public ReportViewer()
        {
            this.AutoScroll = true;
        }

        public LocalReport LocalReport
        {
            get { return m_LocalReport; }
        }

        public bool ShowBackButton { get; set; }
        public bool ShowContextMenu { get; set; }
        public bool ShowCredentialPrompts { get; set; }
        public bool ShowDocumentMapButton { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowFindControls { get; set; }
        public bool ShowParameterPrompts { get; set; }
        public bool ShowProgress { get; set; }
        public bool ShowPromptAreaButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowStopButton { get; set; }
        public ZoomMode ZoomMode { get; set; }

        public DisplayMode DisplayMode
        {
            get { return m_DisplayMode; }
        }

        public void SetDisplayMode(DisplayMode mode)
        {
            m_DisplayMode = mode;
        }

        /// <summary>
        /// One grid per data source, in the order the sources were added.
        /// </summary>
        public void RefreshReport()
        {
            this.Controls.Clear();
            for (int i = m_LocalReport.DataSources.Count - 1; i >= 0; i--)
            {
                ReportDataSource source = m_LocalReport.DataSources[i];
                DataGridView grid = new DataGridView();
                grid.Name = source.Name;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.Dock = DockStyle.Top;
                grid.Height = 200;
                grid.DataSource = source.Value;
                Label title = new Label();
                title.Text = source.Name;
                title.Dock = DockStyle.Top;
                this.Controls.Add(grid);
                this.Controls.Add(title);
            }
        }
    }
}
