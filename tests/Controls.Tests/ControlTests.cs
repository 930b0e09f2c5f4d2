/*
 * Exercises ZalmeDor controls bound to an ItemBindingSource. oXDataGrid must build its columns
 * from the property attributes of the type set in BindCollumnAttributeType, and BindTextBox
 * fields, including one bound through a dotted path, must follow an oXEditNavigateEx between
 * read-only browsing and editing. ucCommndButtons must find its buttons by name and drive the
 * navigator. cmdButton must react to keyboard input delivered by a hand-built imitation of the
 * message loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZalmeDor.Controls;
using ZalmeDor.DataBinding;

namespace Controls.Tests
{
    public class ControlTests
    {
        [Fact]
        public void Grid_BuildsColumnsOfExactlyTheAttributeType_OrderedByIndex()
        {
            ItemBindingSource source = new ItemBindingSource();
            source.Bind(new List<Item> { new Item { Ime = "a", Sifra = "1" } }, false);
            using (oXDataGrid grid = new oXDataGrid())
            {
                // The expected order Sifra then Ime, the widths 60 and 150 and the header
                // "STR_Sifra" all come from the attributes on Item's properties, not from the
                // order of the properties.
                grid.BindCollumnAttributeType = typeof(TestColumnAttribute);
                grid.DataSource = source;

                Assert.Equal(new[] { "Sifra", "Ime" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));
                Assert.Equal(new[] { 60, 150 }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Width));
                Assert.Equal("STR_Sifra", grid.Columns[0].HeaderText);

                // Changing the attribute type has to rebuild the columns on its own, without
                // DataSource being set again.
                grid.BindCollumnAttributeType = typeof(OtherColumnAttribute);
                Assert.Equal(new[] { "Sifra", "Opis" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));

                // Only Zona is expected, so properties marked only with the other two attribute
                // types must not be picked up under this one.
                grid.BindCollumnAttributeType = typeof(oXDataGridCollumnAttribute);
                Assert.Equal(new[] { "Zona" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));
            }
        }

        [Fact]
        public void TextBox_FollowsNavigator_AndWritesToCurrentItemThroughDottedPath()
        {
            Item item = new Item { Ime = "old", Zona = new Zona { ZonaIme = "zone" } };
            ItemBindingSource source = new ItemBindingSource();
            source.Bind(new List<Item> { item }, false);
            oXEditNavigateEx navigate = new oXEditNavigateEx();
            navigate.BindingSource = source;
            using (BindTextBox ime = new BindTextBox())
            using (BindTextBox zona = new BindTextBox())
            {
                Bind(ime, source, "Ime", navigate);
                // The dotted path is read through the nested Zona object, so the box shows "zone"
                // right after binding.
                Bind(zona, source, "Zona.ZonaIme", navigate);
                Assert.Equal("zone", zona.Text);
                Assert.True(ime.ReadOnly);

                // Text typed while browsing must not reach the item: after BeginEdit the item
                // still holds "old".
                ime.Text = "browsing";
                navigate.BeginEdit();
                Assert.False(ime.ReadOnly);
                Assert.Equal("old", item.Ime);

                ime.Text = "new name";
                zona.Text = "new zone";
                // EndEdit has to write both boxes back, the second one through the dotted path
                // into item.Zona, and then return the boxes to read-only.
                navigate.EndEdit();

                Assert.True(zona.ReadOnly);
                Assert.Equal("new name", item.Ime);
                Assert.Equal("new zone", item.Zona.ZonaIme);
            }
        }

        private static void Bind(BindTextBox box, BindingSource source, string member, oXEditNavigateEx navigate)
        {
            // The boxes start read-only, matching the browsing state that the navigator is
            // expected to keep them in until BeginEdit.
            box.ReadOnly = true;
            box.iBindingControl.BindingSource = source;
            box.iBindingControl.ValueMember = member;
            box.iBindingControl.EditNavigate = navigate;
        }

        [Fact]
        public void CommandButtons_LoadPlaceholderImages_AndDriveTheNavigator()
        {
            ItemBindingSource source = new ItemBindingSource();
            oXEditNavigateEx navigate = new oXEditNavigateEx();
            navigate.BindingSource = source;
            using (ucCommndButtons buttons = new ucCommndButtons())
            {
                buttons.EditNavigate = navigate;
                cmdButton save = (cmdButton)buttons.GetCommandButton("SAVE");
                cmdButton add = (cmdButton)buttons.GetCommandButton("NEW");
                Assert.Equal(new Size(16, 16), add.Image.Size);
                Assert.False(save.Enabled);

                // The source is empty here, so AddNew is expected to work without any bound rows;
                // afterwards Save must be enabled and New disabled.
                add.PerformClick();

                Assert.True(navigate.IsNew);
                Assert.True(save.Enabled);
                Assert.False(add.Enabled);
            }
        }

        [Fact]
        public void CommandButtons_EditByName_StartsAnEdit()
        {
            ItemBindingSource source = new ItemBindingSource();
            source.Bind(new List<Item> { new Item() }, false);
            oXEditNavigateEx navigate = new oXEditNavigateEx();
            navigate.BindingSource = source;
            using (ucCommndButtons buttons = new ucCommndButtons())
            {
                buttons.EditNavigate = navigate;
                // The name is given in lower case here, unlike "SAVE" and "NEW", so the lookup is
                // expected to ignore case.
                buttons.GetCommandButton("edit").PerformClick();
                Assert.True(navigate.IsEditMode);
            }
        }

        /// <summary>The key pressed and released on the control, handed on as the message loop does.</summary>
        private static int Clicks(Form form, Control control, cmdButton button, Keys key)
        {
            int clicks = 0;
            button.Click += delegate { clicks++; };
            // Showing the form creates the window handles that Message.Create and the key handling
            // below need.
            form.Show();
            // The key is sent as a key-down and then a key-up. Each one is first offered to
            // pre-processing, where dialog keys such as Enter can be handled by the form; only
            // when that does not consume it is it passed to the protected WndProc, which is
            // reached through reflection.
            foreach (int msg in new[] { 0x100, 0x101 })
            {
                Message m = Message.Create(control.Handle, msg, (IntPtr)key, IntPtr.Zero);
                if (control.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed)
                    typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { m });
            }
            return clicks;
        }

        [Fact]
        public void CommandButton_SpaceClicksOnce()
        {
            using (Form form = new Form())
            {
                cmdButton button = new cmdButton();
                form.Controls.Add(button);
                // A full press and release of Space must give exactly one Click, not one for each
                // message.
                Assert.Equal(1, Clicks(form, button, button, Keys.Space));
            }
        }

        [Fact]
        public void CommandButton_DisabledAcceptButton_IsNotClickedByEnter()
        {
            using (Form form = new Form())
            {
                TextBox box = new TextBox();
                cmdButton button = new cmdButton { Enabled = false };
                form.Controls.Add(box);
                form.Controls.Add(button);
                // Enter is pressed in the text box while the form's AcceptButton is the disabled
                // button, so no Click may be raised.
                form.AcceptButton = button;
                Assert.Equal(0, Clicks(form, box, button, Keys.Enter));
            }
        }
    }
}
