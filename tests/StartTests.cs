/*
 * Exercises fMain start-up through a Host fixture, one per test and disposed at the end. The tests
 * cover how history folders, the settings file, an unwritable output folder and command-line mode
 * arguments shape the started form. Each test arranges folders, files or arguments on the host
 * before calling Start, then checks the form's lists, title, recorded messages or the written
 * settings file.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JalraVan.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ListsTheSnapshotFoldersOfTheIniHistoryPath()
        {
            using (Host host = new Host())
            {
                // Folder names are given out of order and include one name that is not a date, so
                // the expected lists check both the ascending sort and that the non-date name is
                // left out.
                host.History("20260301", "20260101", "20260201", "notes");
                fMain main = host.Start();

                ListBox side1 = Host.Field<ListBox>(main, "lboxHistDir1");
                ListBox side2 = Host.Field<ListBox>(main, "lboxHistDir2");
                string[] dates = { "2026年01月01日", "2026年02月01日", "2026年03月01日" };
                Assert.Equal(dates, side1.Items.Cast<string>());
                Assert.Equal(dates, side2.Items.Cast<string>());
                // The first list selects the second-newest snapshot and the second list the
                // newest, which with three dates gives indices 1 and 2.
                Assert.Equal(1, side1.SelectedIndex);
                Assert.Equal(2, side2.SelectedIndex);
            }
        }

        [Fact]
        public void Start_WithoutIni_WritesTheExeFolderAsHistoryPath()
        {
            using (Host host = new Host())
            {
                host.Start();

                Assert.Contains("Path=" + host.Dir, File.ReadAllLines(host.Ini));
                Assert.Equal("[History]", File.ReadAllLines(host.Ini)[0]);
            }
        }

        [Fact]
        public void Start_HistoryFolderCannotBeCreated_ShowsErrorAndEndsWithoutAsking()
        {
            using (Host host = new Host())
            {
                // A plain file at the history path makes the configured subfolder impossible to
                // create, since no folder can be made under a file.
                File.WriteAllText(host.Hist, "");
                File.WriteAllText(host.Ini, "[History]\r\nPath=" + Path.Combine(host.Hist, "sub") + "\r\n");
                fMain main = host.Start();

                Assert.Equal(new[] { "出力先フォルダ[" + Path.Combine(host.Hist, "sub") + "]に書き込めません！" }, host.Messages);
                // Either outcome counts as ending, because the form may be closed or never shown.
                Assert.True(main.IsDisposed || !main.Visible);
            }
        }

        [Fact]
        public void Start_ModeArguments_AreShownInTheTitle()
        {
            using (Host host = new Host("localmode"))
            {
                Assert.EndsWith(" - Local mode", host.Start().Text);
            }
            using (Host host = new Host("LOCALURL", "http://127.0.0.1:1/"))
            {
                Assert.EndsWith(" - Local URL mode", host.Start().Text);
            }
            // With LOCALURL but no URL, the title is expected to end with a closing parenthesis
            // rather than the Local URL suffix.
            using (Host host = new Host("LOCALURL"))
            {
                Assert.EndsWith(")", host.Start().Text);
            }
        }
    }
}
