/*
 * Tests the order of the editing and deleting events of oXEditNavigateEx over an ItemBindingSource
 * that starts with two items coded "1" and "2". Each handler writes the event name and the flags
 * it sees at that moment into m_Log, so one list check covers both the order of the events and the
 * state seen in them. xUnit builds a new instance for each test, so every test starts with a fresh
 * source, navigator and log.
 */
using System.Collections.Generic;
using Xunit;
using ZalmeDor.Controls;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Controls.Tests
{
    public class NavigatorTests
    {
        private readonly ItemBindingSource m_Source = new ItemBindingSource();
        private readonly oXEditNavigateEx m_Navigate = new oXEditNavigateEx();
        private readonly List<string> m_Log = new List<string>();

        public NavigatorTests()
        {
            // The two rows give Delete a next row to move to and give CancelEdit a count to return
            // to.
            m_Source.Bind(new List<Item> { new Item { Sifra = "1" }, new Item { Sifra = "2" } }, false);
            m_Navigate.BindingSource = m_Source;
            // Editing logs the navigator's IsNew and IsEditMode; the later handlers log the
            // source's IsNew or Count next to the navigator's IsNew, so a commit or rollback done
            // before the event shows in the line.
            m_Navigate.Editing += (s, e) => m_Log.Add("Editing " + m_Navigate.IsNew + " " + m_Navigate.IsEditMode);
            m_Navigate.EndingEdit += (s, e) => m_Log.Add("EndingEdit " + m_Navigate.IsNew + " " + m_Source.IsNew);
            m_Navigate.EndedEdit += (s, e) => m_Log.Add("EndedEdit " + m_Navigate.IsNew + " " + m_Source.IsNew);
            m_Navigate.EditCancel += (s, e) => m_Log.Add("EditCancel " + m_Navigate.IsNew + " " + m_Source.Count);
            m_Navigate.Deleting += (s, e) => m_Log.Add("Deleting " + m_Source.Count);
            m_Navigate.Deleted += (s, e) => m_Log.Add("Deleted " + m_Source.Count);
        }

        [Fact]
        public void NewThenSave_RaisesEditingEndingEditEndedEdit_WithNewFlagUntilCommitted()
        {
            // New takes its row from ItemBindingSource.CreateBindObject, so the current row's code
            // is "new" while it is still uncommitted.
            m_Navigate.New();
            Assert.Equal("new", m_Source.Current.Sifra);
            m_Navigate.EndEdit();

            // Traced: Editing is raised while IsNew is True and IsEditMode is still False;
            // EndingEdit sees both new flags True; EndedEdit sees both False after the commit. The
            // count then goes from 2 to 3.
            Assert.Equal(new[] { "Editing True False", "EndingEdit True True", "EndedEdit False False" }, m_Log);
            Assert.Equal(3, m_Source.Count);
        }

        [Fact]
        public void EndingEditCancelled_StaysInEditModeWithoutEndedEdit()
        {
            bool secondSawCancel = false;
            // The handlers run in the order they were added. The second one sees Cancel as True,
            // so every handler gets the same event args object.
            m_Navigate.EndingEdit += (s, e) => e.Cancel = true;
            m_Navigate.EndingEdit += (s, e) => secondSawCancel = e.Cancel;

            m_Navigate.BeginEdit();
            m_Navigate.EndEdit();

            Assert.True(secondSawCancel);
            Assert.True(m_Navigate.IsEditMode);
            Assert.DoesNotContain(m_Log, line => line.StartsWith("EndedEdit"));
        }

        [Fact]
        public void CancelEdit_DropsNewRowBeforeEditCancel_AndOnlyForcedOutsideEditMode()
        {
            m_Navigate.New();
            m_Navigate.CancelEdit();
            m_Navigate.CancelEdit();
            m_Navigate.EndEdit();
            m_Navigate.CancelEdit(true);

            // Traced: New logs Editing. The first CancelEdit drops the new row, so EditCancel sees
            // IsNew False and 2 rows. The second CancelEdit and the EndEdit come outside edit mode
            // and log nothing. CancelEdit(true) forces one more EditCancel.
            Assert.Equal(new[] { "Editing True False", "EditCancel False 2", "EditCancel False 2" }, m_Log);
            Assert.False(m_Source.IsNew);
        }

        [Fact]
        public void Delete_RemovesRowBetweenDeletingAndDeleted_UnlessCancelled()
        {
            m_Navigate.Delete();
            // Deleting sees both rows and Deleted sees one, so the row goes between the two
            // events, and the current row moves on to "2".
            Assert.Equal(new[] { "Deleting 2", "Deleted 1" }, m_Log);
            Assert.Equal("2", m_Source.Current.Sifra);

            m_Navigate.Deleting += (s, e) => e.Cancel = true;
            m_Navigate.Delete();
            Assert.Equal(1, m_Source.Count);
            // The second Delete still logs "Deleting 1", which makes three entries, but because it
            // is cancelled there is no Deleted line and the count stays 1.
            Assert.Equal(3, m_Log.Count);
        }
    }
}
