/*
 * Shows a parcel list report in print layout; SetDataSource hands a DSPrinting set to
 * bindingSource1, which feeds the report's only data source.
 */
using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace welvaLix.Printing
{
    public partial class frmSpisok : Form
    {
        public frmSpisok()
        {
            InitializeComponent();
            this.RaportParceli.SetDisplayMode(DisplayMode.PrintLayout);
        }

        private void frmSpisok_Load(object sender, EventArgs e)
        {
            this.RaportParceli.RefreshReport();
        }

        public void SetDataSource(DataSets.DSPrinting dsPrint)
        {
            // The designer DataMember stays, so the report reads the set's dtParcela table.
            bindingSource1.DataSource = dsPrint;
            RaportParceli.Refresh();
        }
    }
}
