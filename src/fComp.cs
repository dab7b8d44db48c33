/*
 * Compares two snapshots of book-list CSV files and reports, as an HTML page opened in a browser,
 * the books that appear in the second snapshot but not in the first. Load builds three identically
 * shaped trees (first-level group, second-level group, book list): one per source folder and one
 * for the result. Shown then runs the whole job on the UI thread, in order: ReadCsv fills source
 * 1, ReadCsv fills source 2, a bucket-by-bucket book-code comparison fills the result tree, and
 * OutputHtml writes the page. The form closes itself at the end whether or not any step succeeded,
 * and a progress bar is split into four equal quarters, one per stage.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace JalraVan
{
    public partial class fComp : Form
    {
        /// <summary>
        /// Written into mHistPath, next to the two comparison folders, and overwritten on every
        /// run.
        /// </summary>
        private const string RESULT_FILE = "result.html";

        /// <summary>
        /// Number of first-level groups. Their indexes 0..2 are stored as group numbers 2..4 in
        /// Load, and those numbers feed the CSV file names and the HTML section titles.
        /// </summary>
        private const int CLASS1_COUNT = 3;
        /// <summary>
        /// Number of second-level groups for each first-level index, giving 14 + 14 + 2 = 30
        /// buckets in all. The enabled-flag arrays passed to the constructor must have at least
        /// this shape, because OutputHtml indexes them with it.
        /// </summary>
        private int[] CLASS2_COUNT = { 14, 14, 2 };

        /// <summary>
        /// Base folder: both comparison folder names are resolved under it, and the result file is
        /// written into it.
        /// </summary>
        private string mHistPath;

        private string mCompDir1;               //比較対象フォルダ1
        private string mCompDir2;               //比較対象フォルダ2
        private string mBrowserPath;            //ブラウザ実行ファイルパス


        private bool[] mClass1Enabled;          //第1階層有効無効フラグ
        private bool[][] mClass2Enabled;        //第2階層有効無効フラグ

        /// <summary>
        /// Both source trees and the result tree always share the same shape. The comparison and
        /// the HTML output walk them with the same indexes and assume each one is present.
        /// </summary>
        private List<sCLASS1_INFO> mSrc1List;   //比較元1データ
        private List<sCLASS1_INFO> mSrc2List;   //比較元2データ
        private List<sCLASS1_INFO> mResultList; //結果データ

        /// <summary>
        /// Number of books added to the result tree. It is reset before each comparison pass.
        /// </summary>
        private int mUpdateCount;               //更新件数

        /// <summary>
        /// Only stores the arguments. All the work starts in the Load and Shown handlers. The flag
        /// arrays are kept by reference, not copied, so changes the caller makes before Shown runs
        /// are still seen.
        /// </summary>
        public fComp(string hist_path, string src1, string src2, string browser_path, bool[] class1_enabled, bool[][] class2_enabled)
        {
            InitializeComponent();

            mHistPath = hist_path;

            mCompDir1 = src1;
            mCompDir2 = src2;
            mBrowserPath = browser_path;

            mClass1Enabled = class1_enabled;
            mClass2Enabled = class2_enabled;
        }

        private void fComp_Load(object sender, EventArgs e)
        {
            // Replaces the designer caption with the product name and version.
            this.Text = Application.ProductName + "  (Version " + Application.ProductVersion + ")";

            //プログレスバーの最大値を設定
            int max_class2 = 0;
            // Counts the buckets (30 with the current tables) so that every stage can add one
            // progress step per bucket.
            for (int class1 = 0; class1 < CLASS1_COUNT; class1++)
            {
                for (int class2 = 0; class2 < CLASS2_COUNT[class1]; class2++)
                {
                    max_class2++;
                }
            }
            // Four stages of 30 steps each give a maximum of 120. The quarter marks 30, 60, 90 and
            // 120 are the values Shown and OutputHtml jump to after each stage.
            progComp.Maximum = max_class2 * 4;

            //データ構造の初期化
            mSrc1List = new List<sCLASS1_INFO>();
            mSrc2List = new List<sCLASS1_INFO>();
            mResultList = new List<sCLASS1_INFO>();

            // Builds the three parallel trees. ReadCsv and the comparison index into them
            // directly, so every bucket must exist even if its CSV file is missing.
            for (int class1 = 0; class1 < CLASS1_COUNT; class1++)
            {
                sCLASS1_INFO src1_info = new sCLASS1_INFO();
                sCLASS1_INFO src2_info = new sCLASS1_INFO();
                sCLASS1_INFO result_info = new sCLASS1_INFO();
                // Index 0 becomes group number 2. ReadCsv uses this number for the first two
                // digits of the file name (e.g. 02xx.csv), and OutputHtml uses it to pick the
                // section title.
                src1_info.mClass1No = class1 + 2;
                src2_info.mClass1No = class1 + 2;
                result_info.mClass1No = class1 + 2;

                src1_info.mClass2List = new List<sCLASS2_INFO>();
                src2_info.mClass2List = new List<sCLASS2_INFO>();
                result_info.mClass2List = new List<sCLASS2_INFO>();

                for (int class2 = 0; class2 < CLASS2_COUNT[class1]; class2++)
                {
                    sCLASS2_INFO src1_class2_info = new sCLASS2_INFO();
                    sCLASS2_INFO src2_class2_info = new sCLASS2_INFO();
                    sCLASS2_INFO result_class2_info = new sCLASS2_INFO();
                    // Second-level numbers start at 1. For example, index 4 in group 2 maps to
                    // file 0205.csv.
                    src1_class2_info.mClass2No = class2 + 1;
                    src2_class2_info.mClass2No = class2 + 1;
                    result_class2_info.mClass2No = class2 + 1;

                    src1_class2_info.mBookInfoList = new List<sBOOK_INFO>();
                    src2_class2_info.mBookInfoList = new List<sBOOK_INFO>();
                    result_class2_info.mBookInfoList = new List<sBOOK_INFO>();

                    // The structs are copied into the lists, but their List fields still refer to
                    // the same lists. Later code can therefore take a struct copy out of a list
                    // and add books through it.
                    src1_info.mClass2List.Add(src1_class2_info);
                    src2_info.mClass2List.Add(src2_class2_info);
                    result_info.mClass2List.Add(result_class2_info);
                }

                mSrc1List.Add(src1_info);
                mSrc2List.Add(src2_info);
                mResultList.Add(result_info);
            }
        }

        /// <summary>
        /// Runs the whole job from the Shown event rather than Load, so the dialog and its progress
        /// bar are already visible while the work runs.
        /// </summary>
        private void fComp_Shown(object sender, EventArgs e)
        {
            // The finally block always closes the form. That includes the cases where a read fails
            // after its error message, where the output fails, and where an exception escapes,
            // which still propagates after the form closes.
            try
            {
                //比較元１を取込み
                if (ReadCsv(mCompDir1, ref mSrc1List))
                {
                    //比較元１を取込み完了（プログレスバーは1/4相当）
                    progComp.Value = progComp.Maximum / 4;
                    //比較元２を取込み
                    if (ReadCsv(mCompDir2, ref mSrc2List))
                    {
                        //比較元２を取込み完了（プログレスバーは1/2相当）
                        progComp.Value = progComp.Maximum / 2;

                        //最新のデータを取得
                        mUpdateCount = 0;
                        // A source-2 book counts as new when no source-1 book in the same bucket
                        // has an equal code. A book whose code only appears in a different bucket
                        // is therefore reported as new.
                        for (int class1 = 0; class1 < CLASS1_COUNT; class1++)
                        {
                            sCLASS1_INFO src2 = mSrc2List[class1];
                            sCLASS1_INFO src1 = mSrc1List[class1];
                            sCLASS1_INFO result = mResultList[class1];

                            // Each of the 30 buckets adds one progress step, taking the bar from
                            // 60 to 90.
                            for (int class2 = 0; class2 < CLASS2_COUNT[class1]; class2++)
                            {
                                sCLASS2_INFO src2_class2 = src2.mClass2List[class2];
                                sCLASS2_INFO src1_class2 = src1.mClass2List[class2];
                                sCLASS2_INFO result_class2 = result.mClass2List[class2];

                                // Linear search: the cost is the size of the source-2 bucket times
                                // the size of the source-1 bucket. Duplicate codes inside source 2
                                // are each added separately.
                                for (int src2_index = 0; src2_index < src2_class2.mBookInfoList.Count; src2_index++)
                                {
                                    sBOOK_INFO src2_book = src2_class2.mBookInfoList[src2_index];
                                    bool exist = false;
                                    // DoEvents sits in this inner loop, so the UI is only pumped
                                    // while there are source-1 books to compare against.
                                    for (int src1_index = 0; src1_index < src1_class2.mBookInfoList.Count; src1_index++)
                                    {
                                        //プレビュー画面表示を中断
                                        Application.DoEvents();

                                        sBOOK_INFO src1_book = src1_class2.mBookInfoList[src1_index];
                                        // Ordinal string equality: "A01" and "a01" are different
                                        // codes, and so are codes that differ only by spaces.
                                        if (src2_book.mBookCode == src1_book.mBookCode)
                                        {
                                            exist = true;
                                            break;
                                        }
                                    }

                                    //比較元１に同じ書籍コードの書籍が存在しない場合
                                    if (!exist)
                                    {
                                        //比較元２の書籍を追加
                                        result_class2.mBookInfoList.Add(src2_book);
                                        // Counts each book added to the result, so for duplicates
                                        // it counts each copy.
                                        mUpdateCount++;
                                    }
                                }


                                //プログレスバーを更新
                                progComp.Value = progComp.Value + 1;
                            }
                        }
                        //比較処理完了（プログレスバー3/4相当）
                        progComp.Value = (int)(progComp.Maximum * 0.75);

                        //HTMLファイルを出力
                        string html_file = mHistPath + Path.DirectorySeparatorChar + RESULT_FILE;
                        // The browser is started only when the page was written. OutputHtml has
                        // already shown its own error message in the failure case.
                        if (OutputHtml(html_file))
                        {
                            //ブラウザを起動
                            if (mBrowserPath != "")
                            {
                                //ブラウザのパスを指定して起動
                                Process.Start(mBrowserPath, "\"" + html_file + "\"");
                            }
                            else
                            {
                                //既定の関連付けされた起動プログラムを起動
                                Process.Start(html_file);
                            }
                        }
                    }
                }
            }
            finally
            {
                //フォームを閉じる
                Close();
            }
        }

        /// <summary>
        /// ＣＳＶファイル読込み
        /// </summary>
        private bool ReadCsv(string comp_dir, ref List<sCLASS1_INFO> src_list)
        {
            //比較元フォルダパスを指定
            string src_dir = mHistPath + Path.DirectorySeparatorChar + comp_dir;

            //比較元フォルダパス存在チェック
            if (!Directory.Exists(src_dir))
            {
                // A missing folder stops the whole run: Shown skips every later stage and closes
                // the form.
                MessageBox.Show("比較対象のフォルダが見つかりません！", "比較対象の読み込み", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Set to false on the first file that fails. The loop conditions then stop all further
            // reading, and the books already read stay in their lists.
            bool can_read = true;

            //第１分類区分でループ
            for (int class1 = 0; class1 < CLASS1_COUNT && can_read != false; class1++)
            {
                // Copying the struct is enough, because class2_info below still reaches the shared
                // book list kept in src_list.
                sCLASS1_INFO class1_info = src_list[class1];

                //第２分類区分でループ
                for (int class2 = 0; class2 < CLASS2_COUNT[class1] && can_read != false; class2++)
                {
                    // A bucket whose file does not exist is skipped without an error. It stays
                    // empty and adds no progress step, so the bar only reaches the next quarter
                    // mark when Shown sets it.
                    sCLASS2_INFO class2_info = class1_info.mClass2List[class2];

                    //書庫リストファイル名
                    string list_file = src_dir + Path.DirectorySeparatorChar +
                        string.Format("{0:00}{1:00}.csv", class1_info.mClass1No, class2_info.mClass2No);

                    //書庫リストファイルが存在する場合
                    if (File.Exists(list_file))
                    {
                        // Declared outside the inner try so that the finally block can close the
                        // file both after a normal read and after a parse error.
                        StreamReader sr = null;
                        try
                        {
                            String stream_line = null;
                            try
                            {
                                // Files are decoded as Shift_JIS, whatever the system code page
                                // is.
                                sr = new StreamReader(list_file, Encoding.GetEncoding("Shift_JIS"));

                                //ヘッダを読込み
                                stream_line = sr.ReadLine();

                                // The first line is treated as a header and discarded. An empty
                                // file leaves the bucket empty but still adds a progress step.
                                while (stream_line != null)
                                {
                                    //１行読込み
                                    stream_line = sr.ReadLine();
                                    //終了
                                    if (stream_line == null) break;

                                    //書庫データを分割化
                                    string[] detail = stream_line.Split(',');

                                    // A plain comma split without quote handling: a comma inside a
                                    // field shifts the columns after it. A line with fewer than 14
                                    // fields, including an empty line, throws here, and the catch
                                    // turns that into a read failure. Fields after the 14th are
                                    // ignored.
                                    sBOOK_INFO book_info = new sBOOK_INFO();
                                    book_info.mBookCode = detail[0];
                                    book_info.mBookName = detail[1];
                                    book_info.mWriter = detail[2];
                                    book_info.mPublish = detail[3];
                                    book_info.mYear = detail[4];
                                    book_info.mClass = detail[5];
                                    book_info.mPlace1 = detail[6];
                                    book_info.mPlace2 = detail[7];
                                    book_info.mPlace3 = detail[8];
                                    book_info.mPlace4 = detail[9];
                                    book_info.mPlace5 = detail[10];
                                    book_info.mPlace6 = detail[11];
                                    book_info.mPlace7 = detail[12];
                                    book_info.mPlace8 = detail[13];
                                    //書庫データ
                                    class2_info.mBookInfoList.Add(book_info);
                                }
                                //プログレスバーを更新
                                progComp.Value = progComp.Value + 1;

                                //プレビュー画面表示を中断
                                Application.DoEvents();

                            }
                            catch
                            {
                                // One message names the failing file. The outer loops then stop at
                                // their next condition check.
                                can_read = false;
                                string msg = string.Format("CSVファイル読込みエラー！({0})", list_file);
                                MessageBox.Show(msg, "CSVファイル読み込み", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        finally
                        {
                            if (sr != null)
                            {
                                sr.Close();
                            }
                        }
                    }
                }
            }

            // True only if the folder exists and every existing bucket file was parsed without an
            // exception.
            return can_read;
        }

        /// <summary>
        /// HTML出力
        /// </summary>
        private bool OutputHtml(string html_file)
        {
            // Deletes any earlier result first. If that fails (for example while the file is held
            // open), nothing is generated.
            bool can_output = true;
            //HTMLファイルが存在する場合
            if (File.Exists(html_file))
            {
                //HTMLファイル削除
                try
                {
                    File.Delete(html_file);
                }
                catch
                {
                    can_output = false;
                }
            }
            if (!can_output)
            {
                MessageBox.Show("比較結果ファイルが他のプロセスで使用中です", "ファイル出力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return can_output;
            }

            // The page is built entirely in memory and written in one go at the end.
            StringBuilder sb_html = new StringBuilder();

            // Per-group buffers: a group's title and details are added to the page only when that
            // group has output and is enabled.
            StringBuilder sb_class1_title = new StringBuilder();
            StringBuilder sb_class2_detail = new StringBuilder();

            sb_html.AppendLine("<HTML>");
            sb_html.AppendLine("\t<HEAD>");
            // The meta tag declares Shift_JIS, while the file itself is written with
            // Encoding.Default.
            sb_html.AppendLine("\t\t<META http-equiv=\"Content-Type\" content=\"text/html; charset=Shift_JIS\">");
            sb_html.AppendLine("\t\t<TITLE>更新情報</TITLE>");
            sb_html.AppendLine("\t</HEAD>");
            sb_html.AppendLine("");
            sb_html.AppendLine("\t<BODY>");
            sb_html.AppendLine("\t\t<CENTER><H3 STYLE=\"BACKGROUND-COLOR: #CCFFFF\"><HR><BR>更新情報<BR><BR><HR></H3></CENTER>");
            sb_html.AppendLine("");

            //第１分類区分でループ
            for (int class1 = 0; class1 < CLASS1_COUNT && can_output != false; class1++)
            {
                //第１分類を文字列として初期化（表示テキストを<>で囲む）
                sb_class1_title.Length = 0;
                // Cleared through Length = 0 for each group and rebuilt, then used only if the
                // group qualifies.
                sb_class1_title.Append("\t\t<CENTER><BR><BR><H3 STYLE=\"BACKGROUND-COLOR: #FFFFCC\"><HR>");
                // A group number other than 2, 3 or 4 leaves the title empty, but still adds the
                // surrounding markup.
                switch (mResultList[class1].mClass1No)
                {
                    case 2:
                        sb_class1_title.Append("おとなの本");
                        break;
                    case 3:
                        sb_class1_title.Append("こどもの本");
                        break;
                    case 4:
                        sb_class1_title.Append("しらべる本");
                        break;
                }
                sb_class1_title.Append("<HR></H3></CENTER>\r\n");

                //第２分類を文字列として初期化
                sb_class2_detail.Length = 0;

                //第２分類区分でループ
                for (int class2 = 0; class2 < CLASS2_COUNT[class1] && can_output != false; class2++)
                {
                    //プレビュー画面表示を中断
                    Application.DoEvents();

                    // Disabled groups still go through this loop and add progress steps; only the
                    // final append below checks the group flag.
                    sCLASS1_INFO class1_info = mResultList[class1];
                    sCLASS2_INFO class2_info = class1_info.mClass2List[class2];

                    //該当書籍が存在し、かつ、第２分類で出力対象になっている場合
                    if (class2_info.mBookInfoList.Count > 0 && mClass2Enabled[class1][class2] == true)
                    {
                        //第２分類文字列を設定（新規追加分のタイトル部分）
                        sb_class2_detail.Append("\t\t<CENTER><B><FONT color=\"#ff0000\">");
                        // Names 3 to 14 only occur for the first two groups, because the third
                        // group has just two buckets.
                        switch (class2_info.mClass2No)
                        {
                            case 1:
                                // Indexes 0 and 1 (groups 2 and 3) use the general subject names
                                // for buckets 1 and 2. Index 2 (group 4) uses the
                                // reference-material names instead.
                                if (class1 < 2)
                                {
                                    sb_class2_detail.Append("総記");
                                }
                                else
                                {
                                    sb_class2_detail.Append("参考資料");
                                }
                                break;
                            case 2:
                                if (class1 < 2)
                                {
                                    sb_class2_detail.Append("哲学");
                                }
                                else
                                {
                                    sb_class2_detail.Append("郷土資料");
                                }
                                break;
                            case 3:
                                sb_class2_detail.Append("歴史");
                                break;
                            case 4:
                                sb_class2_detail.Append("社会科学");
                                break;
                            case 5:
                                sb_class2_detail.Append("自然科学");
                                break;
                            case 6:
                                sb_class2_detail.Append("技術・工業");
                                break;
                            case 7:
                                sb_class2_detail.Append("産業");
                                break;
                            case 8:
                                sb_class2_detail.Append("芸術・美術");
                                break;
                            case 9:
                                sb_class2_detail.Append("言語");
                                break;
                            case 10:
                                sb_class2_detail.Append("文学");
                                break;
                            case 11:
                                sb_class2_detail.Append("雑誌");
                                break;
                            case 12:
                                sb_class2_detail.Append("絵本");
                                break;
                            case 13:
                                sb_class2_detail.Append("紙芝居");
                                break;
                            case 14:
                                sb_class2_detail.Append("マンガ");
                                break;
                        }
                        sb_class2_detail.Append("</FONT><HR></B></CENTER>\r\n");

                        // The 13 header columns match the row cells written below, in the same
                        // order: title, author, publisher, year, class, then the eight place
                        // columns.
                        sb_class2_detail.AppendLine("\t\t<TABLE BORDER=\"1\">");
                        sb_class2_detail.AppendLine("\t\t\t<TR bgcolor=\"#cccccc\">");
                        sb_class2_detail.AppendLine("\t\t\t\t<TH NOWRAP ALIGN=\"CENTER\">書名</TH>");
                        sb_class2_detail.AppendLine("\t\t\t\t<TH NOWRAP ALIGN=\"CENTER\">著者名</TH>");
                        sb_class2_detail.AppendLine("\t\t\t\t<TH NOWRAP ALIGN=\"CENTER\">出版社</TH>");
                        sb_class2_detail.AppendLine("\t\t\t\t<TH NOWRAP ALIGN=\"CENTER\">出版年</TH>");
                        sb_class2_detail.AppendLine("\t\t\t\t<TH NOWRAP ALIGN=\"CENTER\">分類</TH>");
                        sb_class2_detail.AppendLine("\t\t\t\t<TH NOWRAP ALIGN=\"CENTER\">中</TH>");
                        sb_class2_detail.AppendLine("\t\t\t\t<TH NOWRAP ALIGN=\"CENTER\">北</TH>");
                        sb_class2_detail.AppendLine("\t\t\t\t<TH NOWRAP ALIGN=\"CENTER\">小</TH>");
                        sb_class2_detail.AppendLine("\t\t\t\t<TH NOWRAP ALIGN=\"CENTER\">園</TH>");
                        sb_class2_detail.AppendLine("\t\t\t\t<TH NOWRAP ALIGN=\"CENTER\">大</TH>");
                        sb_class2_detail.AppendLine("\t\t\t\t<TH NOWRAP ALIGN=\"CENTER\">立</TH>");
                        sb_class2_detail.AppendLine("\t\t\t\t<TH NOWRAP ALIGN=\"CENTER\">中</TH>");
                        sb_class2_detail.AppendLine("\t\t\t\t<TH NOWRAP ALIGN=\"CENTER\">武</TH>");
                        sb_class2_detail.AppendLine("\t\t\t</TR>");

                        //書庫データでループ
                        for (int book = 0; book < class2_info.mBookInfoList.Count; book++)
                        {
                            sBOOK_INFO book_info = class2_info.mBookInfoList[book];

                            sb_class2_detail.AppendLine("\t\t\t<TR>");
                            // The book code is percent-escaped for the query string and then
                            // HTML-encoded for the attribute; a null code becomes an empty string.
                            // RetPage repeats the file-name digits, e.g. group 2 bucket 5 gives
                            // 0205.html. Only the title is linked.
                            sb_class2_detail.AppendFormat("\t\t\t\t<TD><A HREF=\"http://catalog.example/tosho/Asp/Syousai_w.asp?" +
                                "TosCode={0}&RetPage={1:00}{2:00}.html\" class=\"syomei\">{3}</A></TD>\r\n",
                                WebUtility.HtmlEncode(Uri.EscapeDataString(book_info.mBookCode ?? "")), class1_info.mClass1No, class2_info.mClass2No, WebUtility.HtmlEncode(book_info.mBookName));
                            // Every text field is HTML-encoded, so characters such as < or & in
                            // the CSV data show as text instead of breaking the table.
                            sb_class2_detail.AppendFormat("\t\t\t\t<TD>{0}</TD>\r\n", WebUtility.HtmlEncode(book_info.mWriter));
                            sb_class2_detail.AppendFormat("\t\t\t\t<TD>{0}</TD>\r\n", WebUtility.HtmlEncode(book_info.mPublish));
                            sb_class2_detail.AppendFormat("\t\t\t\t<TD ALIGN=\"CENTER\">{0}</TD>\r\n", WebUtility.HtmlEncode(book_info.mYear));
                            sb_class2_detail.AppendFormat("\t\t\t\t<TD ALIGN=\"CENTER\">{0}</TD>\r\n", WebUtility.HtmlEncode(book_info.mClass));
                            sb_class2_detail.AppendFormat("\t\t\t\t<TD ALIGN=\"CENTER\">{0}</TD>\r\n", WebUtility.HtmlEncode(book_info.mPlace1));
                            sb_class2_detail.AppendFormat("\t\t\t\t<TD ALIGN=\"CENTER\">{0}</TD>\r\n", WebUtility.HtmlEncode(book_info.mPlace2));
                            sb_class2_detail.AppendFormat("\t\t\t\t<TD ALIGN=\"CENTER\">{0}</TD>\r\n", WebUtility.HtmlEncode(book_info.mPlace3));
                            sb_class2_detail.AppendFormat("\t\t\t\t<TD ALIGN=\"CENTER\">{0}</TD>\r\n", WebUtility.HtmlEncode(book_info.mPlace4));
                            sb_class2_detail.AppendFormat("\t\t\t\t<TD ALIGN=\"CENTER\">{0}</TD>\r\n", WebUtility.HtmlEncode(book_info.mPlace5));
                            sb_class2_detail.AppendFormat("\t\t\t\t<TD ALIGN=\"CENTER\">{0}</TD>\r\n", WebUtility.HtmlEncode(book_info.mPlace6));
                            sb_class2_detail.AppendFormat("\t\t\t\t<TD ALIGN=\"CENTER\">{0}</TD>\r\n", WebUtility.HtmlEncode(book_info.mPlace7));
                            sb_class2_detail.AppendFormat("\t\t\t\t<TD ALIGN=\"CENTER\">{0}</TD>\r\n", WebUtility.HtmlEncode(book_info.mPlace8));
                            sb_class2_detail.AppendLine("\t\t\t</TR>");


                            //プレビュー画面表示を中断
                            Application.DoEvents();
                        }
                        // Each non-empty, enabled bucket adds one step. At most 30 steps are added
                        // after the 90 mark, so the bar stays within its 120 maximum.
                        sb_class2_detail.AppendLine("\t\t</TABLE>");
                        sb_class2_detail.AppendLine("");

                        //プログレスバーを更新
                        progComp.Value = progComp.Value + 1;
                    }
                }

                //第１分類に新規追加書籍が存在し、かつ、出力対象になっている場合
                if (sb_class2_detail.Length > 0 && mClass1Enabled[class1] == true)
                {
                    //第１分類タイトル文字列を連結
                    sb_html.Append(sb_class1_title);
                    //第２分類詳細文字列を連結
                    sb_html.Append(sb_class2_detail);
                }
            }

            // If nothing qualified, the page still contains the header banner, just without any
            // sections.
            sb_html.AppendLine("\t</BODY>");
            sb_html.AppendLine("</HTML>");

            // Declared outside the try so that the finally block can close, and so flush, the
            // writer after a write error too.
            StreamWriter sw = null;
            try
            {
                // append = false overwrites the file. Encoding.Default is the system's default
                // encoding.
                sw = new StreamWriter(html_file, false, Encoding.Default);
                sw.Write(sb_html.ToString());
            }
            catch (Exception ex)
            {
                // A write failure shows the exception text as a warning and makes the method
                // return false, so Shown does not start the browser.
                can_output = false;
                MessageBox.Show(ex.Message, "HTML書き込みエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

            //出力に成功した場合
            if (can_output)
            {
                //プログレスバーを１００％にする
                progComp.Value = progComp.Maximum;
            }

            // True only when the old file was removed (or did not exist) and the new file was
            // written.
            return can_output;
        }


        /// <summary>
        /// 書庫情報
        /// </summary>
        public struct sBOOK_INFO
        {
            /// <summary>
            /// The fields are filled from CSV columns 0 to 13, in the order they are declared here.
            /// Every field is kept as a raw string, including the year.
            /// </summary>
            public string mBookCode;    //書庫コード
            public string mBookName;    //書名
            public string mWriter;      //著者名
            public string mPublish;     //発行者名
            public string mYear;        //出版年
            public string mClass;       //分類
            public string mPlace1;      //設置先１
            public string mPlace2;      //設置先２
            public string mPlace3;      //設置先３
            public string mPlace4;      //設置先４
            public string mPlace5;      //設置先５
            public string mPlace6;      //設置先６
            public string mPlace7;      //設置先７
            public string mPlace8;      //設置先８
        }

        /// <summary>
        /// 第１分類情報
        /// </summary>
        public struct sCLASS1_INFO
        {
            /// <summary>
            /// Holds 2, 3 or 4: the first-level index plus 2, as set in Load.
            /// </summary>
            public int mClass1No;                   //分類番号
            public List<sCLASS2_INFO> mClass2List;  //第２分類リスト
        }

        /// <summary>
        /// 第２分類情報
        /// </summary>
        public struct sCLASS2_INFO
        {
            /// <summary>
            /// Holds the second-level index plus 1: 1..14 for the first two groups and 1..2 for the
            /// third.
            /// </summary>
            public int mClass2No;                       //分類番号（１～１４）
            public List<sBOOK_INFO> mBookInfoList;      //書庫情報リスト
        }
    }
}
