/*
 * Checks fMain's comparison of two history snapshots and its reopening of the last report. Start
 * writes Shift_JIS CSV files for an older and a newer snapshot through Host, and each test then
 * calls the button handlers directly. The assertions read Host's recorded message texts, the
 * result.html file in the history folder, and the path the browser script received.
 */
using System.IO;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace JalraVan.Tests
{
    public class CompareTests
    {
        private const string OLD = "20260201";
        private const string NEW = "20260301";

        /// <summary>
        /// Builds a row with the same 14 fields as Host's CSV header: code, title, five fixed
        /// values and seven empty fields.
        /// </summary>
        private static string Book(string code, string title)
        {
            return code + "," + title + ",著者,出版社,2026,010,○,,,,,,,";
        }

        /// <summary>二つのスナップショットを作って起動する。</summary>
        private static fMain Start(Host host)
        {
            host.History(OLD, NEW);
            host.Csv(OLD, "0201.csv", Book("A001", "古い本"));
            host.Csv(OLD, "0202.csv", Book("M001", "移った本"));
            host.Csv(OLD, "0301.csv", Book("C001", "こどもの本"));
            // Against the older snapshot, 0201.csv gains N001 and also M001, which moves in from
            // 0202; 0202.csv gains P001 and 0301.csv gains C002; the title with angle brackets and
            // an ampersand exercises HTML escaping.
            host.Csv(NEW, "0201.csv", Book("A001", "古い本"), Book("N001", "新しい本 <上> & 下"), Book("M001", "移った本"));
            host.Csv(NEW, "0202.csv", Book("P001", "哲学の新しい本"));
            host.Csv(NEW, "0301.csv", Book("C001", "こどもの本"), Book("C002", "こどもの新しい本"));
            return host.Start();
        }

        [Fact]
        public void Compare_WritesTheNewBooksOfCheckedSubcategoriesAndOpensTheBrowser()
        {
            using (Host host = new Host())
            {
                fMain main = Start(host);
                // Points fMain at Host's script so opening the report can be observed through the
                // file the script writes.
                Host.SetField(main, "mBrowserPath", host.Browser());
                //新しい日付を比較対象１に選んでも古い日付が比較元になる
                Host.Field<ListBox>(main, "lboxHistDir1").SelectedIndex = 1;
                Host.Field<ListBox>(main, "lboxHistDir2").SelectedIndex = 0;

                Host.Click(main, "btnComp_Click");

                string result = Path.Combine(host.Hist, "result.html");
                // Only the confirmation appears, and it is answered Yes by default, so the
                // comparison runs without any error box.
                Assert.Equal(new[] { "更新内容を比較しますか？" }, host.Messages);
                Assert.Equal(result, host.WaitOpened());
                string html = File.ReadAllText(result);
                // A book that moved into a compared file counts as new and links back to its new
                // file's page; unchanged books are left out, and so are the new books in 0202 and
                // 0301, which lie outside the subcategories checked at start.
                Assert.Contains("TosCode=N001&RetPage=0201.html", html);
                Assert.Contains("TosCode=M001&RetPage=0201.html", html);
                Assert.DoesNotContain("A001", html);
                Assert.DoesNotContain("P001", html);
                Assert.DoesNotContain("C002", html);
                Assert.Contains("&lt;", html);
                Assert.Contains("&amp;", html);
                // The title is escaped in the file and decodes back to its original text.
                Assert.Contains(">新しい本 <上> & 下</A>", WebUtility.HtmlDecode(html));
            }
        }

        [Fact]
        public void Compare_EachSelectionCheck_ShowsItsMessageAndComparesNothing()
        {
            using (Host host = new Host())
            {
                host.History(OLD);
                // With a single snapshot the first check fires; that window stays open and a
                // second one is started after NEW is added.
                Host.Click(host.Start(), "btnComp_Click");
                Directory.CreateDirectory(Path.Combine(host.Hist, NEW));
                fMain main = host.Start();
                ListBox side1 = Host.Field<ListBox>(main, "lboxHistDir1");
                ListBox side2 = Host.Field<ListBox>(main, "lboxHistDir2");
                CheckBox adult = Host.Field<CheckBox>(main, "chkClass1_1");
                TabControl tabs = Host.Field<TabControl>(main, "tabClass1");

                side1.SelectedIndex = -1;
                Host.Click(main, "btnComp_Click");
                side1.SelectedIndex = 0;
                side2.SelectedIndex = -1;
                Host.Click(main, "btnComp_Click");
                side2.SelectedIndex = 0;
                Host.Click(main, "btnComp_Click");
                side2.SelectedIndex = 1;
                // Each step corrects the previous selection and breaks the next rule, so every
                // click stops at exactly one message, in the order listed below.
                adult.CheckState = CheckState.Unchecked;
                Host.Click(main, "btnComp_Click");
                adult.CheckState = CheckState.Checked;
                Host.Field<CheckBox>(main, "chkClass1_1_01").Checked = false;
                Host.Field<CheckBox>(main, "chkClass1_2").Checked = true;
                Host.Click(main, "btnComp_Click");
                // A checked category with no checked subcategory gets its tab selected when the
                // check fails.
                Assert.Equal(0, tabs.SelectedIndex);
                //前の種別に分類のチェックがあっても、分類のない後の種別で止まる
                Host.Field<CheckBox>(main, "chkClass1_1_01").Checked = true;
                Host.Field<CheckBox>(main, "chkClass1_2_01").Checked = false;
                Host.Click(main, "btnComp_Click");

                Assert.Equal(new[]
                {
                    "比較するためには比較対象の情報が２つ以上必要です！",
                    "比較対象１を選択してください！",
                    "比較対象２を選択してください！",
                    "比較対象１と比較対象２は別々の日付を選択してください！",
                    "種別を１つ以上チェックしてください！",
                    "種別を１つ以上チェックしてください！",
                    "種別を１つ以上チェックしてください！",
                }, host.Messages);
                Assert.Equal(1, tabs.SelectedIndex);
                Assert.False(File.Exists(Path.Combine(host.Hist, "result.html")));
            }
        }

        [Fact]
        public void Compare_UnreadableSnapshot_StopsWithItsMessageAndNoReport()
        {
            using (Host host = new Host())
            {
                fMain main = Start(host);
                // Overwrites the newer 0202.csv with a row of three fields, fewer than the
                // header's fourteen, so reading it fails.
                host.Csv(NEW, "0202.csv", "P001,項目の足りない行,著者");

                Host.Click(main, "btnComp_Click");
                Directory.Delete(Path.Combine(host.Hist, OLD), true);
                // The second run still asks for confirmation first, then fails because the older
                // snapshot folder is gone.
                Host.Click(main, "btnComp_Click");

                Assert.Equal(new[]
                {
                    "更新内容を比較しますか？",
                    "CSVファイル読込みエラー！(" + Path.Combine(host.Hist, NEW, "0202.csv") + ")",
                    "更新内容を比較しますか？",
                    "比較対象のフォルダが見つかりません！",
                }, host.Messages);
                Assert.False(File.Exists(Path.Combine(host.Hist, "result.html")));
            }
        }

        [Fact]
        public void Result_OpensTheLastReportAfterConfirmation()
        {
            using (Host host = new Host())
            {
                host.History(OLD);
                fMain main = host.Start();
                Host.SetField(main, "mBrowserPath", host.Browser());

                // With no result.html yet, the handler reports it missing without asking for
                // confirmation.
                Host.Click(main, "btnResult_Click");
                File.WriteAllText(Path.Combine(host.Hist, "result.html"), "<HTML></HTML>");
                host.Answer = DialogResult.No;
                Host.Click(main, "btnResult_Click");
                Assert.False(File.Exists(host.Opened));
                host.Answer = DialogResult.Yes;
                Host.Click(main, "btnResult_Click");

                Assert.Equal(new[] { "前回の比較結果が見つかりません！", "前回の比較結果を表示しますか？", "前回の比較結果を表示しますか？" }, host.Messages);
                Assert.Equal(Path.Combine(host.Hist, "result.html"), host.WaitOpened());
            }
        }
    }
}
