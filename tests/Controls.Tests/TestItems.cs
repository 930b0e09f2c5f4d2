/*
 * Test model for the grid and navigator tests. Item marks its properties with two subclasses of
 * oXDataGridCollumnAttribute and with the base attribute itself, so a test can build columns from
 * one attribute type and get different headers, widths and order.
 */
using ZalmeDor.DataBinding;

namespace Controls.Tests
{
    public class TestColumnAttribute : oXDataGridCollumnAttribute
    {
    }

    public class OtherColumnAttribute : oXDataGridCollumnAttribute
    {
    }

    public class Zona
    {
        public string ZonaIme { get; set; }
    }

    public class Item
    {
        public int ID { get; set; }

        [TestColumn(HeaderText = "STR_Ime", Width = 150, Index = 20)]
        public string Ime { get; set; }

        /// <summary>
        /// Sifra has both attributes with different widths and indexes, so it shows up under either
        /// attribute type, with different settings each time.
        /// </summary>
        [TestColumn(HeaderText = "STR_Sifra", Width = 60, Index = 10)]
        [OtherColumn(HeaderText = "STR_Sifra", Width = 70, Index = 1)]
        public string Sifra { get; set; }

        [OtherColumn(HeaderText = "STR_Opis", Width = 200, Index = 2)]
        public string Opis { get; set; }

        /// <summary>
        /// Zona uses the base attribute type and holds a nested object, not a string.
        /// </summary>
        [oXDataGridCollumn(HeaderText = "STR_Zona", Width = 80, Index = 0)]
        public Zona Zona { get; set; }
    }

    /// <summary>
    /// New rows get the code "new" and a zone, so a test can tell them from bound rows.
    /// </summary>
    public class ItemBindingSource : oXBindingSource<Item>
    {
        public override Item CreateBindObject()
        {
            return new Item { Sifra = "new", Zona = new Zona() };
        }
    }
}
