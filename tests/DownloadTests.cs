/*
 * Checks fDownload against a local HTTP server that Host starts on a loopback port, chosen through
 * the LOCALURL command-line switch. FILES lists the 30 names fDownload requests: 0201–0214,
 * 0301–0314 and 0401–0402. Catalogue writes them with different Shift_JIS contents, so a byte
 * comparison can tell each saved file apart.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace JalraVan.Tests
{
    public class DownloadTests
    {
        private static readonly string[] FILES = Enumerable.Range(1, 14).Select(i => string.Format("02{0:00}.csv", i))
            .Concat(Enumerable.Range(1, 14).Select(i => string.Format("03{0:00}.csv", i)))
            .Concat(new[] { "0401.csv", "0402.csv" }).ToArray();

        /// <summary>配信用フォルダに files を Shift_JIS で作る（内容はファイルごとに違う）。</summary>
        private static string Catalogue(Host host, params string[] files)
        {
            string folder = Path.Combine(host.Dir, "catalogue");
            Directory.CreateDirectory(folder);
            foreach (string file in files)
            {
                File.WriteAllBytes(Path.Combine(folder, file), Encoding.GetEncoding("Shift_JIS").GetBytes("コード,書名\r\n" + file + ",本\r\n"));
            }
            return folder;
        }

        [Fact]
        public void Download_SavesTheCataloguesListsAsTodaysSnapshotAndListsIt()
        {
            using (Host host = new Host())
            {
                string folder = Catalogue(host, FILES);
                // The mixed case checks that the switch is matched without regard to case.
                host.Args("LocalUrl", host.Serve(folder));
                host.History("20260101");
                fMain main = host.Start();

                Host.Click(main, "btnDownload_Click");

                string snapshot = Path.Combine(host.Hist, DateTime.Now.ToString("yyyyMMdd"));
                // Exactly the 30 files, and no others, land in today's folder.
                Assert.Equal(FILES, Directory.GetFiles(snapshot).Select(Path.GetFileName).OrderBy(f => f));
                Assert.All(FILES, f => Assert.Equal(File.ReadAllBytes(Path.Combine(folder, f)), File.ReadAllBytes(Path.Combine(snapshot, f))));
                // Today's snapshot is listed after the older one, in the list's year-month-day
                // display format.
                Assert.Equal(DateTime.Now.ToString("yyyy年MM月dd日"), Host.Field<ListBox>(main, "lboxHistDir2").Items[1]);
            }
        }

        [Fact]
        public void Download_FileMissingOnServer_ShowsItAndRemovesTheNewFolder()
        {
            using (Host host = new Host())
            {
                // Taking 29 leaves out 0402.csv, the last file requested, so the server answers
                // 404 only after every other file has been saved.
                host.Args("LOCALURL", host.Serve(Catalogue(host, FILES.Take(29).ToArray())));
                host.History();

                Assert.Equal(DialogResult.Cancel, new fDownload(host.Hist).ShowDialog());
                Assert.Contains("0402.csv", Assert.Single(host.Messages));
                // The folder this run created is deleted, which leaves the history folder empty.
                Assert.Empty(Directory.GetDirectories(host.Hist));
            }
        }

        [Fact]
        public void Download_ServerUnreachable_KeepsTheFolderOfEarlierToday()
        {
            // Port 1 on loopback is expected to refuse, so the very first request, for 0201.csv,
            // fails.
            using (Host host = new Host("LOCALURL", "http://127.0.0.1:1/"))
            {
                string snapshot = Path.Combine(host.Hist, DateTime.Now.ToString("yyyyMMdd"));
                host.History(DateTime.Now.ToString("yyyyMMdd"));
                File.WriteAllText(Path.Combine(snapshot, "0201.csv"), "earlier");

                Assert.Equal(DialogResult.Cancel, new fDownload(host.Hist).ShowDialog());
                Assert.Contains("0201.csv", Assert.Single(host.Messages));
                Assert.True(Directory.Exists(snapshot));
            }
        }
    }
}
