/*
 * Drives fMain's category checkboxes, tabs and close button, with Host recording and answering
 * each message box. The assertions pin how the selected tab and the tab icons follow which
 * categories are checked.
 */
using System.Windows.Forms;
using Xunit;

namespace JalraVan.Tests
{
    public class CategoryTests
    {
        [Fact]
        public void Category_CheckingAndUnchecking_MovesTheTabAndItsIcon()
        {
            using (Host host = new Host())
            {
                host.History();
                fMain main = host.Start();
                TabControl tabs = Host.Field<TabControl>(main, "tabClass1");

                Host.Field<CheckBox>(main, "chkClass1_3").Checked = true;
                Assert.Equal(2, tabs.SelectedIndex);
                // Checking a category selects its tab, switches that tab to icon 1 and checks its
                // first subcategory.
                Assert.Equal(1, tabs.TabPages[2].ImageIndex);
                Assert.True(Host.Field<CheckBox>(main, "chkClass1_3_01").Checked);

                Host.Field<CheckBox>(main, "chkClass1_1").CheckState = CheckState.Unchecked;
                Assert.Equal(2, tabs.SelectedIndex);
                Assert.Equal(0, tabs.TabPages[0].ImageIndex);

                // Selecting the tab of an unchecked category is undone, and once no category is
                // checked no tab stays selected.
                tabs.SelectedIndex = 1;
                Assert.Equal(2, tabs.SelectedIndex);
                Host.Field<CheckBox>(main, "chkClass1_3").Checked = false;
                Assert.Equal(-1, tabs.SelectedIndex);
            }
        }

        [Fact]
        public void Close_AsksFirstAndNoKeepsTheWindow()
        {
            using (Host host = new Host())
            {
                host.History();
                fMain main = host.Start();

                host.Answer = DialogResult.No;
                Host.Click(main, "btnClose_Click");
                Assert.True(main.Visible);
                host.Answer = DialogResult.Yes;
                Host.Click(main, "btnClose_Click");

                Assert.Equal(new[] { "終了しますか？", "終了しますか？" }, host.Messages);
                Assert.True(main.IsDisposed);
            }
        }
    }
}
