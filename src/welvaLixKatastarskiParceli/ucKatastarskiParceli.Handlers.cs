using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ZalmeDor;
using ZalmeDor.Controls.Popup;
using ZalmeDor.GUI;
using welvaLix.Data;
using welvaLix.DatabaseProviders;

namespace welvaLix.KatastarskiParceli
{
    /// <summary>
    /// The handlers that InitializeComponent and InitializeDataBind attach, with their helpers.
    /// </summary>
    public partial class ucKatastarskiParceli : BaseWindowContent
    {
        #region Helpers

        /// <summary>
        /// True while a parcel is being added or edited.
        /// </summary>
        private bool VoIzmena
        {
            get { return m_EditNavigate.IsNew || m_EditNavigate.IsEditMode; }
        }

        /// <summary>
        /// Reloads the grid with the parcels of the chosen municipality and zone (all when neither
        /// is chosen).
        /// </summary>
        private void OsveziLista()
        {
            IDBParceli oProvider = oXDBProviderManager.DBProviders.GetProvider<IDBParceli>();
            m_Lista.Bind(oProvider.GetAllParceliPoKriterium(m_Search), false);
        }

        /// <summary>
        /// Stored picture bytes as an image; none for an empty picture.
        /// </summary>
        private static Image VoSlika(byte[] slika)
        {
            if (slika == null || slika.Length == 0)
                return null;
            return Image.FromStream(new MemoryStream(slika));
        }

        /// <summary>
        /// Koordinati are stored as "x,y;x,y" in image coordinates.
        /// </summary>
        private static Point[] VoTocki(string koordinati)
        {
            if (String.IsNullOrEmpty(koordinati))
                return new Point[0];
            return Array.ConvertAll(koordinati.Split(';'), t =>
            {
                string[] xy = t.Split(',');
                return new Point(int.Parse(xy[0], CultureInfo.InvariantCulture), int.Parse(xy[1], CultureInfo.InvariantCulture));
            });
        }

        private static string VoKoordinati(Point[] tocki)
        {
            return String.Join(";", Array.ConvertAll(tocki, t => String.Format(CultureInfo.InvariantCulture, "{0},{1}", t.X, t.Y)));
        }

        private static Point[] Skaliraj(Point[] tocki, float koeficient)
        {
            return Array.ConvertAll(tocki, t => new Point(Convert.ToInt32(t.X * koeficient), Convert.ToInt32(t.Y * koeficient)));
        }

        /// <summary>
        /// The outline on parcelaBox1 in image coordinates: its points are kept as clicked.
        /// </summary>
        private Point[] SlikaTocki()
        {
            return Skaliraj(parcelaBox1.LinePoints, parcelaBox1.KoeficientZoom);
        }

        /// <summary>
        /// Shows m_originalna (or the initial image) with the outline, both sized to the track
        /// bar's zoom percentage.
        /// </summary>
        private void PrikaziSlika(Point[] tocki)
        {
            float zoom = Math.Max(tBar.Value, 1) / 100f;
            Image slika = m_originalna ?? parcelaBox1.InitialImage;
            parcelaBox1.KoeficientZoom = 1 / zoom;
            parcelaBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            parcelaBox1.Size = new Size(Convert.ToInt32(slika.Width * zoom), Convert.ToInt32(slika.Height * zoom));
            parcelaBox1.SetParcela(m_originalna, Skaliraj(tocki, zoom));
        }

        #endregion

        #region Parcel source and grid

        /// <summary>
        /// Shows what the bound boxes do not: the owners, the ownership type (0 state, 1 private)
        /// and the picture with its outline at 100 %. With no parcel, after a search that was
        /// cancelled or found nothing, the typed search values are put back into their boxes.
        /// </summary>
        void m_ParceliBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            CParcela parcela = m_ParceliBindingSource.Current ?? new CParcela();
            m_SopstveniciBindingSource.Bind(parcela.Sopstvenici, false);
            radPrivatna.Checked = parcela.TipSopstvenost == 1;
            radDrzavna.Checked = !radPrivatna.Checked;

            m_originalna = VoSlika(parcela.Slika);
            OriginalniTocki = VoTocki(parcela.Koordinati);
            tBar.Value = 100;
            PrikaziSlika(OriginalniTocki);

            if (m_ParceliBindingSource.Current == null)
            {
                btxtParcelaBroj.Text = brojParcela;
                btxtImotenList.Text = BrImotenList;
            }
        }

        /// <summary>
        /// Opens the grid's parcel in the screen, while browsing.
        /// </summary>
        void dgParceli_DoubleClick(object sender, EventArgs e)
        {
            if (!VoIzmena && m_Lista.Current != null)
                m_ParceliBindingSource.Bind(new CParcela[] { m_Lista.Current }, false);
        }

        /// <summary>
        /// Enter, Up and Down open the row the keyboard is on, after the grid has moved to it.
        /// </summary>
        void dgParceli_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                dgParceli_DoubleClick(sender, e);
        }

        #endregion

        #region Parcel navigator

        /// <summary>
        /// Edit with no current parcel is cancelled; otherwise the drawing and owner commands are
        /// enabled.
        /// </summary>
        void m_EditNavigate_Editing(object sender, EventArgs e)
        {
            IsDirty = true;
            if (m_EditNavigate.IsEditMode && m_ParceliBindingSource.Current == null)
            {
                m_EditNavigate.CancelEdit(true);
                return;
            }
            EnableKomponents();
        }

        /// <summary>
        /// Writes the drawing, the ownership type and the owners into the parcel, checks the rules
        /// and stores it with its owners: a new one with SnimiParcela, an edited one with
        /// UpdateParcela.
        /// </summary>
        void m_EditNavigate_EndingEdit(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
                return;

            CParcela parcela = m_ParceliBindingSource.Current;
            if (parcelaBox1.IsDrawing)
                btnStopIscrtuvawe_Click(this, e);
            // Parcela holds an outline drawn in this edit; none keeps the stored one.
            if (Parcela.Koordinati != "")
                parcela.Koordinati = Parcela.Koordinati;
            parcela.TipSopstvenost = radPrivatna.Checked ? 1 : 0;
            m_EditNavigateSopstvenici.EndEdit();
            if (m_SmenetSopstvenik)
                m_EditNavigateSopstvenici_Deleted(this, e);

            if (m_PareceliRule.CheckRules() == false)
            {
                m_PareceliRule.ShowBrokenRule(this);
                e.Cancel = true;
                return;
            }

            IDBParceli oProvider = oXDBProviderManager.DBProviders.GetProvider<IDBParceli>();
            if (m_EditNavigate.IsNew)
                oProvider.SnimiParcela(parcela);
            else
                oProvider.UpdateParcela(parcela);
            IsDirty = false;
        }

        /// <summary>
        /// After a save the screen browses again as after a cancel, and the list is reloaded.
        /// </summary>
        void m_EditNavigate_EndedEdit(object sender, EventArgs e)
        {
            m_EditNavigate_EditCancel(sender, e);
            OsveziLista();
        }

        /// <summary>
        /// Back to browsing: the owner edit is dropped and the parcel is shown again as it is
        /// stored, read back with its owners (none that is not stored). Also runs during
        /// construction, before the rules and Parcela exist.
        /// </summary>
        void m_EditNavigate_EditCancel(object sender, EventArgs e)
        {
            IsDirty = false;
            m_SmenetSopstvenik = false;
            m_EditNavigateSopstvenici.CancelEdit(true);
            CParcela parcela = m_ParceliBindingSource.Current;
            if (parcela != null)
                m_ParceliBindingSource.Bind(oXDBProviderManager.DBProviders.GetProvider<IDBParceli>().GetAllParceli().FindAll(p => p.ID == parcela.ID), false);
            DisableKompnents();
            m_ParceliBindingSource_CurrentChanged(this, e);
        }

        /// <summary>
        /// Removes the parcel's owners and the parcel from the database before the navigator
        /// drops it from the source.
        /// </summary>
        void m_EditNavigate_Deleting(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
                return;

            CParcela parcela = m_ParceliBindingSource.Current;
            oXDBProviderManager.DBProviders.GetProvider<IDBSopstvenici>().DeleteSopstveniciNaParcela(parcela.ID);
            oXDBProviderManager.DBProviders.GetProvider<IDBParceli>().DeleteParcela(parcela);
            OsveziLista();
        }

        #endregion

        #region Owner navigator

        void m_EditNavigateSopstvenici_Editing(object sender, EventArgs e)
        {
            if (m_EditNavigateSopstvenici.IsEditMode && m_SopstveniciBindingSource.Current == null)
                m_EditNavigateSopstvenici.CancelEdit(true);
        }

        /// <summary>
        /// A saved owner reaches the parcel's Sopstvenici when the parcel is saved.
        /// </summary>
        void m_EditNavigateSopstvenici_EndingEdit(object sender, CancelEventArgs e)
        {
            if (!e.Cancel)
                m_SmenetSopstvenik = true;
        }

        #endregion

        #region Popups

        void m_PopupParceli_Accept(object sender, PopupFormEventArgs e)
        {
            // The popup fills m_ParceliBindingSource itself, whose CurrentChanged shows the parcel.
            cmdParceli.Focus();
        }

        void m_ImotnListPopup_Accept(object sender, PopupFormEventArgs e)
        {
            cmdParceli.Focus();
        }

        /// <summary>
        /// While browsing the municipality filters both parcel searches and the list; while
        /// editing it is the parcel's.
        /// </summary>
        void m_KatastarskaOpstinaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            CKatastarskaOpstina opstina = m_KatastarskaOpstinaPopup.Current;
            btxtKatastarskaOpstina.Text = opstina.Ime;
            if (VoIzmena)
            {
                m_ParceliBindingSource.Current.KatastarskaOpstina = opstina;
                return;
            }
            m_PopupParceli.Opstina = m_ImotnListPopup.Opstina = m_Search.KatastarskaOpstina = opstina.ID;
            OsveziLista();
        }

        /// <summary>
        /// As the municipality, and the zone's picture becomes the background.
        /// </summary>
        void m_ZoniPopup_Accept(object sender, PopupFormEventArgs e)
        {
            CZona zona = m_ZoniPopup.Current;
            btxtZona.Text = zona.ZonaIme;
            m_originalna = VoSlika(zona.Slika);
            if (VoIzmena)
            {
                m_ParceliBindingSource.Current.Zona = zona;
                m_ParceliBindingSource.Current.Slika = zona.Slika;
                PrikaziSlika(SlikaTocki());
                return;
            }
            m_PopupParceli.Zona = m_ImotnListPopup.Zona = m_Search.ZonaID = zona.ZonaID;
            OsveziLista();
            PrikaziSlika(new Point[0]);
        }

        void m_PopupOpfat_Accept(object sender, PopupFormEventArgs e)
        {
            if (VoIzmena)
            {
                m_ParceliBindingSource.Current.Opfat = m_PopupOpfat.Current;
                btxtKlasaOpfat.Text = m_PopupOpfat.Current.Ime;
            }
        }

        void m_KatastarPopup_Accept(object sender, PopupFormEventArgs e)
        {
            if (VoIzmena)
            {
                m_ParceliBindingSource.Current.KatKlasa = m_KatastarPopup.Current;
                btxtKatKlasa.Text = m_KatastarPopup.Current.Ime;
            }
        }

        void m_PatistaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            if (VoIzmena)
            {
                m_ParceliBindingSource.Current.PatKategorijaID = m_PatistaPopup.Current;
                btxtKatPat.Text = m_PatistaPopup.Current.Ime;
            }
        }

        void m_NivoPlanirawePopup_Accept(object sender, PopupFormEventArgs e)
        {
            if (VoIzmena)
            {
                m_ParceliBindingSource.Current.NivoPlanirawe = m_NivoPlanirawePopup.Current;
                btxtNivoPlanirawe.Text = m_NivoPlanirawePopup.Current.Ime;
            }
        }

        #endregion

        #region Key fields

        /// <summary>
        /// Enter searches the typed number while browsing; the popup's button is hidden.
        /// </summary>
        private void btxtParcelaBroj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !VoIzmena)
            {
                brojParcela = btxtParcelaBroj.Text;
                OnKomanda();
            }
        }

        void btxtImotenList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !VoIzmena)
                m_ImotnListPopup.ShowByValueMember();
        }

        /// <summary>
        /// Keeps the property sheet the user types. Like the handlers below it ignores text that
        /// the binding shows, which is set while the box has no focus.
        /// </summary>
        void btxtImotenList_TextChanged(object sender, EventArgs e)
        {
            if (btxtImotenList.Focused)
                BrImotenList = btxtImotenList.Text;
        }

        /// <summary>
        /// An emptied box drops the municipality: from the edited parcel, so the rules catch it,
        /// or from the search filters and the list.
        /// </summary>
        private void btxtKatastarskaOpstina_TextChanged(object sender, EventArgs e)
        {
            if (btxtKatastarskaOpstina.Text != "" || !btxtKatastarskaOpstina.Focused)
                return;
            if (VoIzmena)
            {
                m_ParceliBindingSource.Current.KatastarskaOpstina = new CKatastarskaOpstina();
                return;
            }
            m_PopupParceli.Opstina = m_ImotnListPopup.Opstina = m_Search.KatastarskaOpstina = 0;
            OsveziLista();
        }

        private void btxtZona_TextChanged(object sender, EventArgs e)
        {
            if (btxtZona.Text != "" || !btxtZona.Focused)
                return;
            if (VoIzmena)
            {
                m_ParceliBindingSource.Current.Zona = new CZona();
                return;
            }
            m_PopupParceli.Zona = m_ImotnListPopup.Zona = m_Search.ZonaID = 0;
            OsveziLista();
        }

        #endregion

        #region Picture

        /// <summary>
        /// Zooms the picture and its outline to the track bar's percentage.
        /// </summary>
        private void tBar_Scroll(object sender, EventArgs e)
        {
            PrikaziSlika(SlikaTocki());
        }

        /// <summary>
        /// A new outline replaces the old one; it is clicked point by point on the picture.
        /// </summary>
        private void btnStartSlikawe_Click(object sender, EventArgs e)
        {
            parcelaBox1.StartDrawing();
        }

        /// <summary>
        /// Ends the drawing; its outline goes to the parcel when it is saved.
        /// </summary>
        private void btnStopIscrtuvawe_Click(object sender, EventArgs e)
        {
            parcelaBox1.EndDrawing();
            Parcela.Koordinati = VoKoordinati(SlikaTocki());
            IsDirty = true;
        }

        /// <summary>
        /// A picture file as the background of the edited parcel and its zone.
        /// </summary>
        private void btnVnesiSlikaOdNadvor_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "*.bmp;*.jpg;*.jpeg;*.png;*.gif|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
            if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;

            byte[] slika = File.ReadAllBytes(openFileDialog1.FileName);
            m_ParceliBindingSource.Current.Slika = m_ParceliBindingSource.Current.Zona.Slika = slika;
            m_originalna = VoSlika(slika);
            PrikaziSlika(SlikaTocki());
        }

        #endregion
    }
}
