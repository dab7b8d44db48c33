/*
 * Downloads every catalogue CSV file into a folder named after today's date under the history
 * folder, in a fixed dialog with a progress bar. The constructor picks the source URL from the
 * command line, and Load sizes the bar. Shown then downloads synchronously and closes the dialog
 * with OK, or with Cancel after an error message.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace JalraVan
{
    public partial class fDownload : Form
    {
        private const int CLASS1_COUNT = 3;
        /// <summary>
        /// Files per first-level category, indexed by the loop counter; the sum, 14 + 14 + 2 = 30,
        /// becomes the progress maximum.
        /// </summary>
        private int[] CLASS2_COUNT = { 14, 14, 2 };

        private string mHistPath;
        private string mBaseUrl;                //書庫リストの取得元URL

        public fDownload(string hist_path)
        {
            InitializeComponent();

            mHistPath = hist_path;

            //起動引数で取得元を切り替え（fMainのタイトルと同じ判定）
            string[] args = Environment.GetCommandLineArgs();
            mBaseUrl = "http://catalog.example/tosho/";
            // args[0] is the program path, so the switch is args[1], compared without case; file
            // names are appended to the URL directly, so a LOCALURL value needs a trailing slash.
            if ((args.Length > 1) && (args[1].ToUpper() == "LOCALMODE"))
            {
                mBaseUrl = "http://localhost/tosho/";
            }
            else if ((args.Length > 2) && (args[1].ToUpper() == "LOCALURL"))
            {
                mBaseUrl = args[2];
            }
        }

        private void fDownload_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName + "  (Version " + Application.ProductVersion + ")";

            //プログレスバーの最大値を設定（ファイル数）
            int max_class2 = 0;
            for (int class1 = 0; class1 < CLASS1_COUNT; class1++)
            {
                max_class2 += CLASS2_COUNT[class1];
            }
            progDownload.Maximum = max_class2;
        }

        private void fDownload_Shown(object sender, EventArgs e)
        {
            //保存先フォルダ（当日の日付）
            string save_dir = mHistPath + Path.DirectorySeparatorChar + DateTime.Now.ToString("yyyyMMdd");
            // Checked before creating, so a failure removes only a folder this run made and keeps
            // one saved earlier today.
            bool created = !Directory.Exists(save_dir);
            string list_url = "";

            try
            {
                Directory.CreateDirectory(save_dir);

                WebClient client = new WebClient();
                //第１分類区分でループ
                for (int class1 = 0; class1 < CLASS1_COUNT; class1++)
                {
                    //第２分類区分でループ
                    for (int class2 = 0; class2 < CLASS2_COUNT[class1]; class2++)
                    {
                        //書庫リストファイル名（fCompが読むファイル名と同じ）
                        string list_file = string.Format("{0:00}{1:00}.csv", class1 + 2, class2 + 1);
                        // Codes are one-based: class1 0 with class2 0 gives 0201.csv, and the last
                        // pass gives 0402.csv; list_url is declared outside the try so the error
                        // message can name the file that failed.
                        list_url = mBaseUrl + list_file;

                        //取得したままのバイト列で保存
                        client.DownloadFile(list_url, save_dir + Path.DirectorySeparatorChar + list_file);

                        //プログレスバーを更新
                        progDownload.Value = progDownload.Value + 1;

                        //プレビュー画面表示を中断
                        Application.DoEvents();
                    }
                }

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                string msg = string.Format("CSVファイルダウンロードエラー！({0})\r\n{1}", list_url, ex.Message);
                MessageBox.Show(msg, "CSVファイルダウンロード", MessageBoxButtons.OK, MessageBoxIcon.Error);

                //今回作成したフォルダは削除（途中までのデータを残さない）
                if (created && Directory.Exists(save_dir))
                {
                    Directory.Delete(save_dir, true);
                }

                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
