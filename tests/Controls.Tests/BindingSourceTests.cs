/*
 * Checks ItemBindingSource: Bind replaces its content with the caller's items, Bind still works
 * when given the source itself, Clear empties the source but not the caller's list, and IsNew is
 * set by AddNew and cleared by a later Bind or Clear.
 */
using System.Collections.Generic;
using Xunit;

namespace Controls.Tests
{
    public class BindingSourceTests
    {
        [Fact]
        public void Bind_ReplacesContentWithCallersItems_AndClearLeavesCallersList()
        {
            Item first = new Item { Sifra = "1" };
            List<Item> items = new List<Item> { first, new Item { Sifra = "2" } };
            ItemBindingSource source = new ItemBindingSource();
            // Content is bound first so that the next Bind has to replace it rather than append to
            // it: a count of two, not three, is expected.
            source.Bind(new List<Item> { new Item() }, false);

            source.Bind(items, false);
            Assert.Equal(2, source.Count);
            Assert.Same(first, source.Current);

            source.Clear();
            Assert.Equal(0, source.Count);
            Assert.Null(source.Current);
            // Clear must not empty the list the caller handed to Bind; both items are still
            // expected there.
            Assert.Equal(2, items.Count);
        }

        [Fact]
        public void Bind_FromItself_KeepsItsItems()
        {
            ItemBindingSource source = new ItemBindingSource();
            source.Bind(new List<Item> { new Item(), new Item() }, false);

            // The source's own items are its new content here, so Bind must not drop them while
            // taking them in.
            source.Bind(source, false);

            Assert.Equal(2, source.Count);
        }

        [Fact]
        public void IsNew_FromAddNewUntilBindOrClear()
        {
            ItemBindingSource source = new ItemBindingSource();
            source.Bind(new List<Item> { new Item() }, false);

            source.AddNew();
            Assert.True(source.IsNew);
            // The item made by AddNew is expected to carry Sifra "new" and to become Current.
            Assert.Equal("new", source.Current.Sifra);

            source.Bind(new List<Item> { new Item() }, false);
            Assert.False(source.IsNew);

            source.AddNew();
            source.Clear();
            Assert.False(source.IsNew);
        }
    }
}
