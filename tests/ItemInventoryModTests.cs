/*
 * Checks that a FullNameListIDClass placed in a WinForms ListBox with no DisplayMember set shows
 * its FullName as the item text, while the selected object still carries its ListID.
 */
using System.Windows.Forms;
using ItemInventoryMod;
using Xunit;

namespace Tests
{
    public class ItemInventoryModTests
    {
        [Fact]
        public void ListControlShowsFullNameAndKeepsListID()
        {
            using (ListBox list = new ListBox())
            {
                list.Items.Add(new FullNameListIDClass { FullName = "Widgets:Blue", ListID = "80000001-1" });
                list.Items.Add(new FullNameListIDClass { FullName = "Widgets:Red", ListID = "80000002-1" });
                list.SelectedIndex = 1;

                Assert.Equal("Widgets:Red", list.GetItemText(list.SelectedItem));
                Assert.Equal("80000002-1", ((FullNameListIDClass)list.SelectedItem).ListID);
            }
        }
    }
}
