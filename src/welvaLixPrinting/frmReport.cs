/*
 * Shows a parcel report in print layout; SetDataSource binds a DSPrinting set's tables, and the
 * Load handler renders the report from them.
 */
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace welvaLix.Printing
{
    public partial class frmReport : Form
    {
        public frmReport()
        {
            InitializeComponent();
            this.RaportParceli.SetDisplayMode(DisplayMode.PrintLayout);
        }

        private void frmReport_Load(object sender, System.EventArgs e)
        {
            this.RaportParceli.RefreshReport();
        }

        public void SetDataSource(DataSets.DSPrinting dsPrint)
        {
            dSPrintingBindingSource.DataSource = dsPrint;
            // Each table goes to the report data source of matching name, DSPrinting_dtParcela or
            // DSPrinting_dtSopstvenici.
            dtParcelaBindingSource.DataSource = dsPrint.dtParcela;
            dtSopstveniciBindingSource.DataSource = dsPrint.dtSopstvenici;
        }
    }
}
