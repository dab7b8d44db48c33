/*
 * Gives each test a temporary program folder and drives the WinForms app on the test thread; tests
 * run one at a time because argv and the open-form list are process-wide. The constructor sets the
 * process arguments so the app sees a program path inside Dir. A UI timer handles modal windows:
 * message boxes are recorded in Messages and closed with Answer, and other dialogs go to OnDialog.
 * Helpers write the ini and CSV files, start fMain, install a browser script, serve files over
 * HTTP and reach private members by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalraVan.Tests
{
    /// <summary>
    /// テスト用の起動環境（Mono 用）：一時フォルダに置いた exe として起動引数を与え（ini もそこに置かれる）、
    /// 表示されたメッセージボックスを記録して Answer で答える。
    /// </summary>
    internal sealed class Host : IDisposable
    {
        /// <summary>
        /// The __Internal library name binds to a function inside the running Mono runtime, and
        /// setting the main args there changes what Environment.GetCommandLineArgs returns.
        /// </summary>
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        public readonly string Dir = Path.Combine(Path.GetTempPath(), "jalravan-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        public Action<Form> OnDialog;               //メッセージボックス以外のモーダル画面が開いた時
        /// <summary>
        /// A WinForms timer ticks on the UI thread even while a handler called through Click sits
        /// inside ShowDialog or MessageBox.Show, so synchronous clicks still get their dialogs
        /// answered.
        /// </summary>
        private readonly System.Windows.Forms.Timer mTimer = new System.Windows.Forms.Timer { Interval = 20 };
        private readonly List<Form> mForms = new List<Form>();
        private HttpListener mServer;

        public Host(params string[] args)
        {
            Directory.CreateDirectory(Dir);
            Args(args);
            mTimer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // mForms remembers handled forms, so each dialog is recorded and answered once
                    // even though it stays open across several 20 ms ticks.
                    if (!form.Visible || !form.Modal || mForms.Contains(form)) continue;
                    mForms.Add(form);
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        // Reads the message text from a private field of the runtime's message box
                        // form.
                        Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        // Setting DialogResult closes the box, and that value is what its Show
                        // call returns.
                        form.DialogResult = Answer;
                    }
                    else if (OnDialog != null)
                    {
                        OnDialog(form);
                    }
                }
            };
            mTimer.Start();
        }

        /// <summary>Dir の JalraVan.exe が args で起動されたことにする。</summary>
        public void Args(params string[] args)
        {
            // argv[0] is the program path, so the app reads the given args starting at index 1.
            string[] argv = new[] { Path.Combine(Dir, "JalraVan.exe") }.Concat(args).ToArray();
            mono_runtime_set_main_args(argv.Length, argv);
        }

        public string Hist
        {
            get { return Path.Combine(Dir, "History"); }
        }

        public string Ini
        {
            get { return Path.Combine(Dir, "JalraVan.ini"); }
        }

        /// <summary>ini の History/Path を hist にし、その下に snapshots のフォルダを作る。</summary>
        public void History(params string[] snapshots)
        {
            // Hist itself is created only along with a snapshot folder; with no snapshots it is
            // absent, which is why OptionTests creates it by hand.
            File.WriteAllText(Ini, "[History]\r\nPath=" + Hist + "\r\n");
            foreach (string snapshot in snapshots)
            {
                Directory.CreateDirectory(Path.Combine(Hist, snapshot));
            }
        }

        /// <summary>見出し行の後に books の行を並べた Shift_JIS の CSV を書く。</summary>
        public void Csv(string snapshot, string file, params string[] books)
        {
            // The header has 14 columns, and every row, the last one included, ends with CRLF.
            string text = "コード,書名,著者名,出版社,出版年,分類,中,北,小,園,大,立,中,武\r\n" + string.Concat(books.Select(b => b + "\r\n"));
            File.WriteAllBytes(Path.Combine(Hist, snapshot, file), Encoding.GetEncoding("Shift_JIS").GetBytes(text));
        }

        /// <summary>Program と同じく fMain を作って表示し、Shown まで進める。</summary>
        public fMain Start()
        {
            fMain main = new fMain();
            main.Show();
            // Pumping the message queue lets the Shown handler run before the form is returned.
            Pump();
            return main;
        }

        /// <summary>引数をファイルに書くだけの「ブラウザ」を作り、そのパスを返す。</summary>
        public string Browser()
        {
            string browser = Path.Combine(Dir, "browser.sh");
            // The script writes its first argument to Opened, so the launched path can be read
            // back.
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > \"" + Opened + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + browser + "\"").WaitForExit();
            return browser;
        }

        public string Opened
        {
            get { return Path.Combine(Dir, "opened.txt"); }
        }

        /// <summary>ブラウザが受け取ったパス（数秒待っても無ければ null）。</summary>
        public string WaitOpened()
        {
            // Waits up to 100 × 50 ms = 5 s, since the browser runs as a separate process.
            for (int i = 0; i < 100 && !File.Exists(Opened); i++) Thread.Sleep(50);
            return File.Exists(Opened) ? File.ReadAllText(Opened).Trim() : null;
        }

        /// <summary>folder のファイルを 127.0.0.1 で配信し、その URL を返す。</summary>
        public string Serve(string folder)
        {
            // Binding port 0 lets the OS pick a free port; the probe is then stopped so
            // HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            mServer = new HttpListener();
            mServer.Prefixes.Add(url);
            mServer.Start();
            new Thread(() =>
            {
                try
                {
                    // GetContext throws once Dispose closes the listener, which ends this loop
                    // through the catch.
                    while (true)
                    {
                        HttpListenerContext context = mServer.GetContext();
                        string file = Path.Combine(folder, context.Request.Url.AbsolutePath.TrimStart('/'));
                        if (File.Exists(file))
                        {
                            byte[] data = File.ReadAllBytes(file);
                            context.Response.OutputStream.Write(data, 0, data.Length);
                        }
                        else
                        {
                            // A 404 makes WebClient.DownloadFile throw, which sends fDownload into
                            // its error path.
                            context.Response.StatusCode = 404;
                        }
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    //停止
                }
            }) { IsBackground = true }.Start();
            return url;
        }

        public static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Field<T>(object form, string name)
        {
            // GetField returns null for an unknown name, so a misspelled field name fails with a
            // NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void SetField(object form, string name, object value)
        {
            form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        /// <summary>画面のイベントハンドラを呼ぶ（ボタンのクリックなど）。</summary>
        public static void Click(object form, string handler)
        {
            // Runs the handler synchronously, with the form as sender, as if one of its controls
            // had raised the event.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        public void Dispose()
        {
            // Resets Answer so any confirmation shown while the forms close is answered Yes.
            Answer = DialogResult.Yes;
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            mTimer.Stop();
            if (mServer != null) mServer.Close();
            Directory.Delete(Dir, true);
        }
    }
}
