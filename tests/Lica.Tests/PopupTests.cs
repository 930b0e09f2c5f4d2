/*
 * Builds the persons picker by hand, with a text box as its parent control and a
 * PopupFormControler whose PopupForm is the picker. It opens the picker through the first item of
 * the button's private menu. The rows the picker lists are compared with the provider's list.
 * Enter in its filter box then takes the current row as Current and hides the picker. A person
 * stored after the first open must appear on the next open, so the picker reloads each time.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LicaZaRabota;
using welvaLix.Data;
using Xunit;
using ZalmeDor.Controls;
using static Lica.Tests.LicaFixture;

namespace Lica.Tests
{
    /// <summary>
    /// The persons picker under a box, opened with its popup button's "search all".
    /// </summary>
    [Collection("Lica")]
    public class PopupTests
    {
        private static CLice Store(string lice, string ime)
        {
            CLice person = new CLice();
            person.Lice = lice;
            person.LiceIme = ime;
            // The password is set to the key; the other fields keep their defaults.
            person.Password = lice;
            DB.SnimiLice(person);
            return person;
        }

        private static string[] OpenAll(PopupFormControler button, LicaZaRabotaPopup picker)
        {
            // The button is clicked first, and then the menu's first item, read from the private
            // m_Menu field, is clicked.
            button.PerformClick();
            ContextMenuStrip menu = (ContextMenuStrip)typeof(PopupFormControler)
                .GetField("m_Menu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(button);
            menu.Items[0].PerformClick();
            // Names are read from the CLice bound to each row.
            return picker.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                .Select(r => ((CLice)r.DataBoundItem).LiceIme).ToArray();
        }

        [Fact]
        public void ListsEveryStoredPerson_GivesTheChosenOne_AndReloadsOnEachOpen()
        {
            Store("pick1", "Прво Лице");
            Store("pick2", "Второ Лице");
            using (Form host = new Form())
            {
                TextBox box = new TextBox();
                LicaZaRabotaPopup picker = new LicaZaRabotaPopup();
                picker.ParentControl = box;
                PopupFormControler button = new PopupFormControler();
                button.PopupForm = picker;
                host.Controls.Add(box);
                host.Controls.Add(button);
                host.Show();

                // The names must match the provider's list in the same order.
                Assert.Equal(DB.GetLica().Select(l => l.LiceIme), OpenAll(button, picker));
                DataGridView grid = picker.Controls.OfType<DataGridView>().Single();
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((CLice)r.DataBoundItem).Lice == "pick2").Cells[0];
                TextBox filter = picker.Controls.OfType<TextBox>().Single();
                // OnKeyDown is protected, so Enter is sent by reflection on the filter box.
                typeof(TextBox).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(filter, new object[] { new KeyEventArgs(Keys.Enter) });
                Assert.False(picker.Visible);
                Assert.Equal("pick2", picker.Current.Lice);
                Assert.Equal("Второ Лице", picker.Current.LiceIme);

                Store("pick3", "Трето Лице");
                Assert.Contains("Трето Лице", OpenAll(button, picker));
                // The picker was never added to the host form, so disposing the host does not
                // dispose it.
                picker.Dispose();
            }
        }
    }
}
