/*
 * Checks that fMain's option dialog feeds its settings back. OnDialog fills in the dialog's fields
 * and presses its buttons, and the tests then read fMain's private fields or check which path the
 * browser script receives.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace JalraVan.Tests
{
    public class OptionTests
    {
        [Fact]
        public void Option_OK_KeepsTheBrowserThatOpensTheResult()
        {
            using (Host host = new Host())
            {
                host.History();
                Directory.CreateDirectory(host.Hist);
                File.WriteAllText(Path.Combine(host.Hist, "result.html"), "<HTML></HTML>");
                fMain main = host.Start();
                string browser = host.Browser();
                string shown_hist = null;
                // BeginInvoke defers the edits until the dialog's own modal loop is running, so
                // the clicks happen inside the open dialog rather than before ShowDialog starts.
                host.OnDialog = form => form.BeginInvoke(new Action(() =>
                {
                    shown_hist = Host.Field<TextBox>(form, "txtHistPath").Text;
                    Host.Field<TextBox>(form, "txtBrowserPath").Text = browser;
                    Host.Field<Button>(form, "btnOK").PerformClick();
                }));

                Host.Click(main, "btnOption_Click");
                Host.Click(main, "btnResult_Click");

                Assert.Equal(host.Hist, shown_hist);
                // The report opens with the browser path typed into the dialog, which shows that
                // OK kept it.
                Assert.Equal(Path.Combine(host.Hist, "result.html"), host.WaitOpened());
            }
        }

        [Fact]
        public void Option_EmptyHistoryFolder_ShowsMessageAndStaysOpenUntilCancel()
        {
            using (Host host = new Host())
            {
                host.History();
                fMain main = host.Start();
                bool stayed = false;
                host.OnDialog = form => form.BeginInvoke(new Action(() =>
                {
                    Host.Field<TextBox>(form, "txtHistPath").Text = "";
                    Host.Field<TextBox>(form, "txtBrowserPath").Text = "browser";
                    Host.Field<Button>(form, "btnOK").PerformClick();
                    // Captured after the validation box has been answered and before Cancel closes
                    // the dialog.
                    stayed = form.Visible;
                    Host.Field<Button>(form, "btnCancel").PerformClick();
                }));

                Host.Click(main, "btnOption_Click");

                Assert.True(stayed);
                Assert.Equal(new[] { "履歴フォルダを入力してください！" }, host.Messages);
                Assert.Equal(host.Hist, Host.Field<string>(main, "mHistPath"));
                // Cancel leaves both settings as they were loaded from the ini, which names no
                // browser.
                Assert.Equal("", Host.Field<string>(main, "mBrowserPath"));
            }
        }
    }
}
