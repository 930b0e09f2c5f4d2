/*
 * Turns parcel objects into rows of a DSPrinting dataset and shows them in a modal report window.
 * PrintPodatociParcela fills one dtParcela row and the matching dtSopstvenici owner rows, then
 * opens frmReport. PrintSpisokParceli fills one dtParcela row per parcel and opens frmSpisok. Both
 * methods write the same 23 columns by index, and each disposes its form once the dialog closes.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using welvaLix.Data;

namespace welvaLix.Printing
{
    public class CPrint
    {
        /// <summary>
        /// Builds a dataset for a single parcel, with one dtParcela row plus one dtSopstvenici row
        /// for each owner that passes the null check below, and blocks until the report window
        /// closes.
        /// </summary>
        public void PrintPodatociParcela(CParcela Parcela)
        {
            DataSets.DSPrinting ds = new DataSets.DSPrinting();
            DataSets.DSPrinting.dtParcelaDataTable dtParcela = ds.dtParcela;
            DataRow dr;
            // NewRow gives a row with the table's schema, but the row is not in the table until
            // Rows.Add at the end of the block.
            dr = dtParcela.NewRow();

            // Columns are set by position, so indexes 0 to 22 must follow dtParcela's column order
            // in DSPrinting. PrintSpisokParceli repeats this same mapping, so a change here must
            // be made there too.
            dr[0] = Parcela.BrojNaKP;
            // Zona, PatKategorijaID, KatKlasa and Opfat are dereferenced directly, so a null one
            // throws NullReferenceException before any window is shown.
            dr[1] = Parcela.Zona.ZonaIme;
            // "N2" uses the current culture with two decimals and group separators, so 1234.5
            // becomes "1,234.50" under en-US. The value is stored as text.
            dr[2] = Parcela.Povrsina.ToString("N2");
            dr[3] = Parcela.SeKoristi.ToString();
            dr[4] = Parcela.Vodovod.ToString();
            dr[5] = Parcela.Struja.ToString();
            dr[6] = Parcela.Kanalizacija.ToString();
            dr[7] = Parcela.Telefon.ToString();
            dr[8] = Parcela.VodovodOddalecenost.ToString("N2");
            dr[9] = Parcela.StrujaOddalecenost.ToString("N2");
            dr[10] = Parcela.KanalizacijaOddalecenost.ToString("N2");
            dr[11] = Parcela.TelefonOddalecenost.ToString("N2");
            dr[12] = Parcela.Opis;
            dr[13] = Parcela.Pat.ToString();
            dr[14] = Parcela.PatKategorijaID.Ime;
            dr[15] = Parcela.PatOddalecenost.ToString("N2");
            dr[16] = Parcela.PatGlavenOddalecenost.ToString("N2");
            dr[17] = Parcela.PatGradOddalecenost.ToString("N2");
            dr[18] = Parcela.MisleweSpomenici.ToString();
            dr[19] = Parcela.MisleweHidrosistem.ToString();
            dr[20] = Parcela.MisleweDrugo;
            dr[21] = Parcela.KatKlasa.Ime;
            dr[22] = Parcela.Opfat.Ime;
            dtParcela.Rows.Add(dr);

            DataSets.DSPrinting.dtSopstveniciDataTable dtSopstvenici = ds.dtSopstvenici;
            
            // The owner's Prodazba sets this for each row: exactly true gives "ДА" and anything
            // else gives "НЕ".
            string prodazba = "НЕ";
            foreach (CSopstvenikParcela csp in Parcela.Sopstvenici)
            {
                // An owner row is added only when Prezime, Ime, Adresa and Telefon are non-null; a
                // private person with no Firma, or an owner with no Kontakt, still gets a row.
                if (csp.Prezime!=null && csp.Ime!=null && csp.Adresa!=null && csp.Telefon!=null)
                {
                    dr = dtSopstvenici.NewRow();

                    dr[0] = csp.Prezime;
                    dr[1] = csp.Ime;
                    dr[2] = csp.Adresa;
                    dr[3] = csp.Firma;
                    dr[4] = csp.Telefon;
                    if (csp.Prodazba == true)
                    { prodazba = "ДА"; }
                    else { prodazba = "НЕ"; }
                    dr[5] = prodazba;
                    dr[6] = csp.Kontakt;
                    dtSopstvenici.Rows.Add(dr);
                }
            }
            // The form gets the whole dataset, owners table included. Dispose is needed because a
            // form shown with ShowDialog is not disposed when it closes.
            frmReport frm = new frmReport();
            frm.SetDataSource(ds);
            frm.ShowDialog();
            frm.Dispose();
        }
        /// <summary>
        /// Fills only dtParcela, one row per list item, and leaves dtSopstvenici empty. An empty
        /// list still opens frmSpisok with no rows.
        /// </summary>
        public void PrintSpisokParceli(List<CParcela> Parceli)
        {
            DataSets.DSPrinting ds = new DataSets.DSPrinting();
            DataSets.DSPrinting.dtParcelaDataTable dtParcela = ds.dtParcela;
            DataRow dr;
            foreach (CParcela Parcela in Parceli)
            {
                dr = dtParcela.NewRow();

                dr[0] = Parcela.BrojNaKP;
                dr[1] = Parcela.Zona.ZonaIme;
                dr[2] = Parcela.Povrsina.ToString("N2");
                dr[3] = Parcela.SeKoristi.ToString();
                dr[4] = Parcela.Vodovod.ToString();
                dr[5] = Parcela.Struja.ToString();
                dr[6] = Parcela.Kanalizacija.ToString();
                dr[7] = Parcela.Telefon.ToString();
                dr[8] = Parcela.VodovodOddalecenost.ToString("N2");
                dr[9] = Parcela.StrujaOddalecenost.ToString("N2");
                dr[10] = Parcela.KanalizacijaOddalecenost.ToString("N2");
                dr[11] = Parcela.TelefonOddalecenost.ToString("N2");
                dr[12] = Parcela.Opis;
                dr[13] = Parcela.Pat.ToString();
                dr[14] = Parcela.PatKategorijaID.Ime;
                dr[15] = Parcela.PatOddalecenost.ToString("N2");
                dr[16] = Parcela.PatGlavenOddalecenost.ToString("N2");
                dr[17] = Parcela.PatGradOddalecenost.ToString("N2");
                dr[18] = Parcela.MisleweSpomenici.ToString();
                dr[19] = Parcela.MisleweHidrosistem.ToString();
                dr[20] = Parcela.MisleweDrugo;
                dr[21] = Parcela.KatKlasa.Ime;
                dr[22] = Parcela.Opfat.Ime;
                dtParcela.Rows.Add(dr);
            }

            // Same modal show-then-Dispose sequence as the single-parcel report, but with the list
            // form.
            frmSpisok frm = new frmSpisok();
            frm.SetDataSource(ds);
            frm.ShowDialog();
            frm.Dispose();
            }

    }
}
