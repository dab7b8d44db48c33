/*
 * Main window of a tool that keeps dated snapshot folders under a history folder and compares two
 * of them. It reads the history path from an ini file next to the executable, and on first show
 * creates that folder and lists its snapshot folders. The toolbar starts a download dialog
 * (fDownload), a comparison dialog (fComp), a viewer for the last result.html, or an options
 * dialog (fOption). mHistPath and mBrowserPath are shared across these handlers. Load must run
 * before Shown, because Shown calls HistDirDisplay and that needs mHistDirList to exist.
 */
namespace JalraVan
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    public class fMain : Form
    {
        /// <summary>
        /// File name under mHistPath that btnResult_Click looks for and opens.
        /// </summary>
        private const string RESULT_FILE = "result.html";
        /// <summary>
        /// Program used to open the result page; an empty string means the file path is started on
        /// its own. Load sets it to empty, and only the options dialog changes it.
        /// </summary>
        private string mBrowserPath;
        private IContainer components;
        /// <summary>
        /// When true, FormClosing skips the exit prompt, so the Application.Exit call in
        /// fMain_Shown is not blocked by a question.
        /// </summary>
        private bool mForceExitFlag;
        /// <summary>
        /// Snapshot folder names sorted ascending. Entry i is shown as item i in both list boxes,
        /// so a list box SelectedIndex can be used directly as an index here.
        /// </summary>
        private List<string> mHistDirList;
        /// <summary>
        /// Root of the snapshot folders, read from the ini key History/Path; it defaults to the
        /// executable's folder.
        /// </summary>
        private string mHistPath;
        private Panel panel2;
        private GroupBox grpClass1;
        private Label label3;
        private Label label2;
        private ListBox lboxHistDir2;
        private ListBox lboxHistDir1;
        private ToolStrip toolStrip1;
        private ToolStripButton btnDownload;
        private ToolStripButton btnComp;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnOption;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton btnClose;
        private TabControl tabClass1;
        private TabPage tabClass1_1;
        private TabPage tabClass1_2;
        private TabPage tabClass1_3;
        /// <summary>
        /// Tab icons: image 0 is the off mark and image 1 the on mark, switched by
        /// chkClass1_x_CheckStateChanged.
        /// </summary>
        private ImageList imgListClass1;
        private CheckBox chkClass1_1_14;
        private CheckBox chkClass1_1_13;
        private CheckBox chkClass1_1_12;
        private CheckBox chkClass1_1_11;
        private CheckBox chkClass1_1_10;
        private CheckBox chkClass1_1_09;
        private CheckBox chkClass1_1_08;
        private CheckBox chkClass1_1_07;
        private CheckBox chkClass1_1_06;
        private CheckBox chkClass1_1_05;
        private CheckBox chkClass1_1_04;
        private CheckBox chkClass1_1_03;
        private CheckBox chkClass1_1_02;
        private CheckBox chkClass1_1_01;
        private CheckBox chkClass1_2_14;
        private CheckBox chkClass1_2_13;
        private CheckBox chkClass1_2_12;
        private CheckBox chkClass1_2_11;
        private CheckBox chkClass1_2_10;
        private CheckBox chkClass1_2_09;
        private CheckBox chkClass1_2_08;
        private CheckBox chkClass1_2_07;
        private CheckBox chkClass1_2_06;
        private CheckBox chkClass1_2_05;
        private CheckBox chkClass1_2_04;
        private CheckBox chkClass1_2_03;
        private CheckBox chkClass1_2_02;
        private CheckBox chkClass1_2_01;
        private CheckBox chkClass1_3_02;
        private CheckBox chkClass1_3_01;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton btnResult;
        /// <summary>
        /// Top-level category boxes. Index i of these three matches tab page i and row i of the
        /// sub-category arrays built in the handlers.
        /// </summary>
        private CheckBox chkClass1_1;
        private CheckBox chkClass1_2;
        private CheckBox chkClass1_3;

        public fMain()
        {
            this.InitializeComponent();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        private void btnComp_Click(object sender, EventArgs e)
        {
            // Validation runs before the confirmation prompt, so the user is only asked once the
            // selection is usable.
            if (this.CheckCompSel())
            {
                if (MessageBox.Show("更新内容を比較しますか？", "更新内容比較の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
                {
                    int i;
                    // Valid because HistDirDisplay fills both list boxes from mHistDirList in the
                    // same order.
                    string compDir1 = this.mHistDirList[this.lboxHistDir1.SelectedIndex];
                    string compDir2 = this.mHistDirList[this.lboxHistDir2.SelectedIndex];
                    // Folder names are fixed-width yyyyMMdd digits, so ordinal string order is
                    // date order. For example, "20090110" sorts before "20090201". The swap puts
                    // the older snapshot in compDir1 whatever order the user picked them in.
                    if (compDir1.CompareTo(compDir2) > 0)
                    {
                        string tempDir = compDir1;
                        compDir1 = compDir2;
                        compDir2 = tempDir;
                    }

                    CheckBox[] chkClass1List = new CheckBox[] { this.chkClass1_1, this.chkClass1_2, this.chkClass1_3 };
                    bool[] class1Enabled = new bool[chkClass1List.Length];
                    for (i = 0; i < chkClass1List.Length; i++)
                    {
                        class1Enabled[i] = chkClass1List[i].Checked;
                    }

                    CheckBox[][] chkClass2List = new CheckBox[][] { 
                new CheckBox[] {
                  this.chkClass1_1_01, this.chkClass1_1_02, this.chkClass1_1_03, this.chkClass1_1_04, this.chkClass1_1_05, this.chkClass1_1_06, this.chkClass1_1_07, this.chkClass1_1_08, this.chkClass1_1_09, this.chkClass1_1_10, 
                  this.chkClass1_1_11, this.chkClass1_1_12, this.chkClass1_1_13, this.chkClass1_1_14
                 }, new CheckBox[] { 
                  this.chkClass1_2_01, this.chkClass1_2_02, this.chkClass1_2_03, this.chkClass1_2_04, this.chkClass1_2_05, this.chkClass1_2_06, this.chkClass1_2_07, this.chkClass1_2_08, this.chkClass1_2_09, this.chkClass1_2_10, 
                  this.chkClass1_2_11, this.chkClass1_2_12, this.chkClass1_2_13, this.chkClass1_2_14
                 }, new CheckBox[] { this.chkClass1_3_01, this.chkClass1_3_02 }
             };

                    // Row lengths 14, 14 and 2 must match the rows of chkClass2List. A sub flag is
                    // true only when its parent is also checked, so a ticked chkClass1_2_05 under
                    // an unticked chkClass1_2 gives false.
                    bool[][] class2Enabled = new bool[][] { new bool[14], new bool[14], new bool[2] };
                    for (i = 0; i < chkClass1List.Length; i++)
                    {
                        for (int j = 0; j < class2Enabled[i].Length; j++)
                        {
                            class2Enabled[i][j] = chkClass1List[i].Checked && chkClass2List[i][j].Checked;
                        }
                    }

                    fComp comp = new fComp(this.mHistPath, compDir1, compDir2, this.mBrowserPath, class1Enabled, class2Enabled);
                    // Modal, so the main form waits until the comparison dialog closes.
                    comp.ShowDialog();
                }
            }
        }
        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("新着情報をダウンロードしますか？", "ダウンロード確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
            {
                fDownload download = new fDownload(this.mHistPath);
                // The list is rebuilt only on OK, when a new snapshot folder may exist.
                if (download.ShowDialog() == DialogResult.OK)
                {
                    this.HistDirDisplay();
                }
            }
        }
        private void btnOption_Click(object sender, EventArgs e)
        {
            fOption option = new fOption(this.mHistPath, this.mBrowserPath);
            // Both paths are taken over only on OK; Cancel leaves the current values unchanged.
            if (option.ShowDialog() == DialogResult.OK)
            {
                this.mHistPath = option.HistPath;
                this.mBrowserPath = option.BrowserPath;
            }
        }
        private void btnResult_Click(object sender, EventArgs e)
        {
            string htmlFile = this.mHistPath + Path.DirectorySeparatorChar + RESULT_FILE;
            if (!File.Exists(htmlFile))
            {
                MessageBox.Show("前回の比較結果が見つかりません！", "比較結果のチェック", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (MessageBox.Show("前回の比較結果を表示しますか？", "比較結果表示の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
            {
                if (this.mBrowserPath != "")
                {
                    // The path is wrapped in quotes so a folder name with spaces reaches the
                    // browser as one argument.
                    Process.Start(this.mBrowserPath, "\"" + htmlFile + "\"");
                }
                else
                {
                    Process.Start(htmlFile);
                }
            }
        }
        /// <summary>
        /// Runs its checks in order and stops at the first failure, showing a message and focusing
        /// the control that needs fixing. Returns true only when two different snapshots are picked
        /// and each checked category has at least one ticked sub-category.
        /// </summary>
        private bool CheckCompSel()
        {
            string caption = "比較対象のチェック";
            // Both list boxes hold the same items, so checking the count of one is enough.
            if (this.lboxHistDir1.Items.Count < 2)
            {
                string text = "比較するためには比較対象の情報が２つ以上必要です！";
                MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            int selectedIndex1 = this.lboxHistDir1.SelectedIndex;
            if (selectedIndex1 == -1)
            {
                string text = "比較対象１を選択してください！";
                MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.lboxHistDir1.Focus();
                return false;
            }
            int selectedIndex2 = this.lboxHistDir2.SelectedIndex;
            if (selectedIndex2 == -1)
            {
                string text = "比較対象２を選択してください！";
                MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.lboxHistDir2.Focus();
                return false;
            }
            // Equal indexes mean the same folder, which leaves nothing to compare.
            if (selectedIndex1 == selectedIndex2)
            {
                string text = "比較対象１と比較対象２は別々の日付を選択してください！";
                MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.lboxHistDir2.Focus();
                return false;
            }
            CheckBox[] chkClass1List = new CheckBox[] { this.chkClass1_1, this.chkClass1_2, this.chkClass1_3 };
            bool class1Checked = false;
            foreach (CheckBox box in chkClass1List)
            {
                if (box.Checked)
                {
                    class1Checked = true;
                    break;
                }
            }
            if (!class1Checked)
            {
                string text = "種別を１つ以上チェックしてください！";
                caption = "種別の選択チェック";
                MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.chkClass1_1.Focus();
                return false;
            }
            CheckBox[][] chkClass2List = new CheckBox[][] { 
        new CheckBox[] {
          this.chkClass1_1_01, this.chkClass1_1_02, this.chkClass1_1_03, this.chkClass1_1_04, this.chkClass1_1_05, this.chkClass1_1_06, this.chkClass1_1_07, this.chkClass1_1_08, this.chkClass1_1_09, this.chkClass1_1_10, 
          this.chkClass1_1_11, this.chkClass1_1_12, this.chkClass1_1_13, this.chkClass1_1_14
         }, new CheckBox[] { 
          this.chkClass1_2_01, this.chkClass1_2_02, this.chkClass1_2_03, this.chkClass1_2_04, this.chkClass1_2_05, this.chkClass1_2_06, this.chkClass1_2_07, this.chkClass1_2_08, this.chkClass1_2_09, this.chkClass1_2_10, 
          this.chkClass1_2_11, this.chkClass1_2_12, this.chkClass1_2_13, this.chkClass1_2_14
         }, new CheckBox[] { this.chkClass1_3_01, this.chkClass1_3_02 }
     };
            // Unchecked categories are skipped. For a checked one with no ticked sub-box, its tab
            // is opened; tabClass1_Selecting allows that because the category is checked.
            for (int i = 0; i < chkClass1List.Length; i++)
            {
                if (chkClass1List[i].Checked)
                {
                    bool class2Checked = false;
                    for (int j = 0; j < chkClass2List[i].Length; j++)
                    {
                        if (chkClass2List[i][j].Checked)
                        {
                            class2Checked = true;
                            break;
                        }
                    }
                    if (!class2Checked)
                    {
                        string text = "種別を１つ以上チェックしてください！";
                        caption = "種別の選択チェック";
                        MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.tabClass1.SelectedIndex = i;
                        this.tabClass1.SelectedTab.Focus();
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Shared by all three category boxes. It sets each tab icon from its box, then picks the
        /// tab to show. A box that was just checked selects its own tab. A box that was just
        /// unchecked selects the first category still checked, or -1 if none is. Example:
        /// unchecking chkClass1_1 while only chkClass1_3 is checked gives index 2.
        /// </summary>
        private void chkClass1_x_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            CheckBox[] chkClass1List = new CheckBox[] { this.chkClass1_1, this.chkClass1_2, this.chkClass1_3 };
            int selectedIndex = -1;
            for (int i = 0; i < chkClass1List.Length; i++)
            {
                this.tabClass1.TabPages[i].ImageIndex = chkClass1List[i].Checked ? 1 : 0;
                if (box.Checked)
                {
                    if (chkClass1List[i].Name == box.Name)
                    {
                        selectedIndex = i;
                    }
                }
                else if ((selectedIndex == -1) && chkClass1List[i].Checked)
                {
                    selectedIndex = i;
                }
            }
            // Setting this raises tabClass1_Selecting, which lets the change through because the
            // target category is checked.
            this.tabClass1.SelectedIndex = selectedIndex;
            if (box.Checked)
            {
                CheckBox[][] chkClass2List = new CheckBox[][] { 
          new CheckBox[] {
            this.chkClass1_1_01, this.chkClass1_1_02, this.chkClass1_1_03, this.chkClass1_1_04, this.chkClass1_1_05, this.chkClass1_1_06, this.chkClass1_1_07, this.chkClass1_1_08, this.chkClass1_1_09, this.chkClass1_1_10, 
            this.chkClass1_1_11, this.chkClass1_1_12, this.chkClass1_1_13, this.chkClass1_1_14
           }, new CheckBox[] { 
            this.chkClass1_2_01, this.chkClass1_2_02, this.chkClass1_2_03, this.chkClass1_2_04, this.chkClass1_2_05, this.chkClass1_2_06, this.chkClass1_2_07, this.chkClass1_2_08, this.chkClass1_2_09, this.chkClass1_2_10, 
            this.chkClass1_2_11, this.chkClass1_2_12, this.chkClass1_2_13, this.chkClass1_2_14
           }, new CheckBox[] { this.chkClass1_3_01, this.chkClass1_3_02 }
       };
                // Ticks the first sub-category of the newly checked category so it passes
                // CheckCompSel's sub-category rule at once.
                chkClass2List[selectedIndex][0].Checked = true;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void fMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt is skipped when mForceExitFlag is set; answering No cancels the close.
            if (!this.mForceExitFlag && (MessageBox.Show("終了しますか？", "終了確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Builds the title from product name and version and appends a mode label from the first
        /// command-line argument, compared without regard to case. LOCALURL needs at least one more
        /// argument after it. Then it loads the history path from the ini file.
        /// </summary>
        private void fMain_Load(object sender, EventArgs e)
        {
            base.Text = Application.ProductName + "  (Version " + Application.ProductVersion + ")";
            string[] commandLineArgs = Environment.GetCommandLineArgs();
            if ((commandLineArgs.Length > 1) && (commandLineArgs[1].ToUpper() == "LOCALMODE"))
            {
                this.Text = this.Text + " - Local mode";
            }
            else if ((commandLineArgs.Length > 2) && (commandLineArgs[1].ToUpper() == "LOCALURL"))
            {
                this.Text = this.Text + " - Local URL mode";
            }
            this.lboxHistDir1.Items.Clear();
            this.lboxHistDir2.Items.Clear();
            // The ini file sits beside the executable with only the extension changed, for example
            // app.exe becomes app.ini.
            string lpFileName = Path.ChangeExtension(Application.ExecutablePath, ".ini");
            // 0x200 characters of buffer; its capacity is passed as nSize, so the API truncates a
            // longer stored path to fit.
            StringBuilder lpReturnedString = new StringBuilder(0x200);
            GetPrivateProfileString("History", "Path", "", lpReturnedString, (uint)lpReturnedString.Capacity, lpFileName);
            this.mHistPath = lpReturnedString.ToString();
            // An empty result means the key is missing. The executable's folder is used instead
            // and written back, so later starts read it from the file.
            if ("" == this.mHistPath)
            {
                this.mHistPath = Path.GetDirectoryName(Application.ExecutablePath);
                WritePrivateProfileString("History", "Path", this.mHistPath, lpFileName);
            }
            this.mBrowserPath = "";
            this.mForceExitFlag = false;
            // Created here, because fMain_Shown, which runs after Load, fills it through
            // HistDirDisplay.
            this.mHistDirList = new List<string>();
        }
        private void fMain_Shown(object sender, EventArgs e)
        {
            try
            {
                // Creating a missing folder also checks that the path is usable. Any exception is
                // treated as "cannot write" and closes the application.
                if (!Directory.Exists(this.mHistPath))
                {
                    Directory.CreateDirectory(this.mHistPath);
                }
            }
            catch
            {
                string text = "出力先フォルダ[" + this.mHistPath + "]に書き込めません！";
                MessageBox.Show(text, "履歴フォルダ書き込みエラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.mForceExitFlag = true;
                Application.Exit();
                return;
            }
            this.HistDirDisplay();
        }

        /// <summary>
        /// Win32 profile functions used for reading and writing the ini file.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint="GetPrivateProfileInt")]
        public static extern uint GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);
        [DllImport("KERNEL32.DLL", EntryPoint="GetPrivateProfileString")]
        public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);
        [DllImport("KERNEL32.DLL", EntryPoint="WritePrivateProfileString")]
        public static extern uint WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);
        /// <summary>
        /// Rebuilds both list boxes and mHistDirList from the subfolders of mHistPath. Only names
        /// that are exactly 8 characters long and parse as an int are kept. They are sorted, then
        /// shown in a year/month/day form, and default selections are set.
        /// </summary>
        private void HistDirDisplay()
        {
            this.lboxHistDir1.Items.Clear();
            this.lboxHistDir2.Items.Clear();
            this.mHistDirList.Clear();
            DirectoryInfo histDir = new DirectoryInfo(this.mHistPath);
            DirectoryInfo[] directories = histDir.GetDirectories();
            if (directories.Length != 0)
            {
                foreach (DirectoryInfo dir in directories)
                {
                    int number;
                    string dirName = dir.Name;
                    bool isNumber = int.TryParse(dirName, out number);
                    if (dirName.Length == 8)
                    {
                        if (isNumber)
                        {
                            this.mHistDirList.Add(dirName);
                        }
                        continue;
                    }
                }
                // All kept names have the same length, so sorting puts them in date order.
                this.mHistDirList.Sort();
                foreach (string histDirName in this.mHistDirList)
                {
                    // Characters 0–3, 4–5 and 6–7 become the year, month and day parts, each
                    // followed by its Japanese unit character.
                    string displayDate = histDirName.Substring(0, 4) + "年" + histDirName.Substring(4, 2) + "月" + histDirName.Substring(6, 2) + "日";
                    this.lboxHistDir1.Items.Add(displayDate);
                    this.lboxHistDir2.Items.Add(displayDate);
                }
                if (this.mHistDirList.Count > 0)
                {
                    // List 1 defaults to the second-newest item and list 2 to the newest. With 5
                    // items that gives 3 and 4, with 2 items 0 and 1, and with 1 item both 0,
                    // which CheckCompSel rejects anyway because the count is below 2.
                    this.lboxHistDir1.SelectedIndex = (this.lboxHistDir1.Items.Count > 2) ? (this.lboxHistDir1.Items.Count - 2) : 0;
                    this.lboxHistDir2.SelectedIndex = (this.lboxHistDir2.Items.Count > 1) ? (this.lboxHistDir2.Items.Count - 1) : 0;
                }
            }
        }
        /// <summary>
        /// Designer layout with sizes and positions in hexadecimal. Load clears the design-time
        /// list box items, and Load also replaces the title set here. At start only chkClass1_1 and
        /// chkClass1_1_01 are checked, and most other boxes are disabled. chkClass1_1 raises the
        /// shared handler through CheckStateChanged, while the other two category boxes use
        /// CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(fMain));
            this.panel2 = new Panel();
            this.grpClass1 = new GroupBox();
            this.tabClass1 = new TabControl();
            this.tabClass1_1 = new TabPage();
            this.chkClass1_1_14 = new CheckBox();
            this.chkClass1_1_13 = new CheckBox();
            this.chkClass1_1_12 = new CheckBox();
            this.chkClass1_1_11 = new CheckBox();
            this.chkClass1_1_10 = new CheckBox();
            this.chkClass1_1_09 = new CheckBox();
            this.chkClass1_1_08 = new CheckBox();
            this.chkClass1_1_07 = new CheckBox();
            this.chkClass1_1_06 = new CheckBox();
            this.chkClass1_1_05 = new CheckBox();
            this.chkClass1_1_04 = new CheckBox();
            this.chkClass1_1_03 = new CheckBox();
            this.chkClass1_1_02 = new CheckBox();
            this.chkClass1_1_01 = new CheckBox();
            this.tabClass1_2 = new TabPage();
            this.chkClass1_2_14 = new CheckBox();
            this.chkClass1_2_13 = new CheckBox();
            this.chkClass1_2_12 = new CheckBox();
            this.chkClass1_2_11 = new CheckBox();
            this.chkClass1_2_10 = new CheckBox();
            this.chkClass1_2_09 = new CheckBox();
            this.chkClass1_2_08 = new CheckBox();
            this.chkClass1_2_07 = new CheckBox();
            this.chkClass1_2_06 = new CheckBox();
            this.chkClass1_2_05 = new CheckBox();
            this.chkClass1_2_04 = new CheckBox();
            this.chkClass1_2_03 = new CheckBox();
            this.chkClass1_2_02 = new CheckBox();
            this.chkClass1_2_01 = new CheckBox();
            this.tabClass1_3 = new TabPage();
            this.chkClass1_3_02 = new CheckBox();
            this.chkClass1_3_01 = new CheckBox();
            this.imgListClass1 = new ImageList(this.components);
            this.chkClass1_3 = new CheckBox();
            this.chkClass1_2 = new CheckBox();
            this.chkClass1_1 = new CheckBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.lboxHistDir2 = new ListBox();
            this.lboxHistDir1 = new ListBox();
            this.toolStrip1 = new ToolStrip();
            this.btnDownload = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.btnComp = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.btnResult = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.btnOption = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.btnClose = new ToolStripButton();
            this.panel2.SuspendLayout();
            this.grpClass1.SuspendLayout();
            this.tabClass1.SuspendLayout();
            this.tabClass1_1.SuspendLayout();
            this.tabClass1_2.SuspendLayout();
            this.tabClass1_3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.panel2.Controls.Add(this.grpClass1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lboxHistDir2);
            this.panel2.Controls.Add(this.lboxHistDir1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0x19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x252, 0xef);
            this.panel2.TabIndex = 3;
            this.grpClass1.Controls.Add(this.tabClass1);
            this.grpClass1.Controls.Add(this.chkClass1_3);
            this.grpClass1.Controls.Add(this.chkClass1_2);
            this.grpClass1.Controls.Add(this.chkClass1_1);
            this.grpClass1.Location = new Point(0x10b, 0x1b);
            this.grpClass1.Name = "grpClass1";
            this.grpClass1.Size = new Size(0x13b, 0xc7);
            this.grpClass1.TabIndex = 4;
            this.grpClass1.TabStop = false;
            this.tabClass1.Controls.Add(this.tabClass1_1);
            this.tabClass1.Controls.Add(this.tabClass1_2);
            this.tabClass1.Controls.Add(this.tabClass1_3);
            this.tabClass1.HotTrack = true;
            this.tabClass1.ImageList = this.imgListClass1;
            this.tabClass1.Location = new Point(6, 40);
            this.tabClass1.Name = "tabClass1";
            this.tabClass1.SelectedIndex = 0;
            this.tabClass1.Size = new Size(0x12f, 0x99);
            this.tabClass1.TabIndex = 4;
            this.tabClass1.Selecting += new TabControlCancelEventHandler(this.tabClass1_Selecting);
            this.tabClass1_1.BackColor = Color.Transparent;
            this.tabClass1_1.Controls.Add(this.chkClass1_1_14);
            this.tabClass1_1.Controls.Add(this.chkClass1_1_13);
            this.tabClass1_1.Controls.Add(this.chkClass1_1_12);
            this.tabClass1_1.Controls.Add(this.chkClass1_1_11);
            this.tabClass1_1.Controls.Add(this.chkClass1_1_10);
            this.tabClass1_1.Controls.Add(this.chkClass1_1_09);
            this.tabClass1_1.Controls.Add(this.chkClass1_1_08);
            this.tabClass1_1.Controls.Add(this.chkClass1_1_07);
            this.tabClass1_1.Controls.Add(this.chkClass1_1_06);
            this.tabClass1_1.Controls.Add(this.chkClass1_1_05);
            this.tabClass1_1.Controls.Add(this.chkClass1_1_04);
            this.tabClass1_1.Controls.Add(this.chkClass1_1_03);
            this.tabClass1_1.Controls.Add(this.chkClass1_1_02);
            this.tabClass1_1.Controls.Add(this.chkClass1_1_01);
            this.tabClass1_1.ImageIndex = 1;
            this.tabClass1_1.Location = new Point(4, 0x17);
            this.tabClass1_1.Name = "tabClass1_1";
            this.tabClass1_1.Padding = new Padding(3);
            this.tabClass1_1.Size = new Size(0x127, 0x7e);
            this.tabClass1_1.TabIndex = 0;
            this.tabClass1_1.Text = "おとなの本";
            this.tabClass1_1.UseVisualStyleBackColor = true;
            this.chkClass1_1_14.AutoSize = true;
            this.chkClass1_1_14.Enabled = false;
            this.chkClass1_1_14.Location = new Point(0xab, 0x48);
            this.chkClass1_1_14.Name = "chkClass1_1_14";
            this.chkClass1_1_14.Size = new Size(0x34, 0x10);
            this.chkClass1_1_14.TabIndex = 0x1f;
            this.chkClass1_1_14.Text = "マンガ";
            this.chkClass1_1_14.UseVisualStyleBackColor = true;
            this.chkClass1_1_13.AutoSize = true;
            this.chkClass1_1_13.Enabled = false;
            this.chkClass1_1_13.Location = new Point(0xab, 50);
            this.chkClass1_1_13.Name = "chkClass1_1_13";
            this.chkClass1_1_13.Size = new Size(60, 0x10);
            this.chkClass1_1_13.TabIndex = 30;
            this.chkClass1_1_13.Text = "紙芝居";
            this.chkClass1_1_13.UseVisualStyleBackColor = true;
            this.chkClass1_1_12.AutoSize = true;
            this.chkClass1_1_12.Enabled = false;
            this.chkClass1_1_12.Location = new Point(0xab, 0x1c);
            this.chkClass1_1_12.Name = "chkClass1_1_12";
            this.chkClass1_1_12.Size = new Size(0x30, 0x10);
            this.chkClass1_1_12.TabIndex = 0x1d;
            this.chkClass1_1_12.Text = "絵本";
            this.chkClass1_1_12.UseVisualStyleBackColor = true;
            this.chkClass1_1_11.AutoSize = true;
            this.chkClass1_1_11.Enabled = false;
            this.chkClass1_1_11.Location = new Point(0xab, 6);
            this.chkClass1_1_11.Name = "chkClass1_1_11";
            this.chkClass1_1_11.Size = new Size(0x30, 0x10);
            this.chkClass1_1_11.TabIndex = 0x1c;
            this.chkClass1_1_11.Text = "雑誌";
            this.chkClass1_1_11.UseVisualStyleBackColor = true;
            this.chkClass1_1_10.AutoSize = true;
            this.chkClass1_1_10.Enabled = false;
            this.chkClass1_1_10.Location = new Point(0x59, 0x5e);
            this.chkClass1_1_10.Name = "chkClass1_1_10";
            this.chkClass1_1_10.Size = new Size(0x30, 0x10);
            this.chkClass1_1_10.TabIndex = 0x1b;
            this.chkClass1_1_10.Text = "文学";
            this.chkClass1_1_10.UseVisualStyleBackColor = true;
            this.chkClass1_1_09.AutoSize = true;
            this.chkClass1_1_09.Enabled = false;
            this.chkClass1_1_09.Location = new Point(0x59, 0x48);
            this.chkClass1_1_09.Name = "chkClass1_1_09";
            this.chkClass1_1_09.Size = new Size(0x30, 0x10);
            this.chkClass1_1_09.TabIndex = 0x1a;
            this.chkClass1_1_09.Text = "言語";
            this.chkClass1_1_09.UseVisualStyleBackColor = true;
            this.chkClass1_1_08.AutoSize = true;
            this.chkClass1_1_08.Enabled = false;
            this.chkClass1_1_08.Location = new Point(0x59, 50);
            this.chkClass1_1_08.Name = "chkClass1_1_08";
            this.chkClass1_1_08.Size = new Size(0x4e, 0x10);
            this.chkClass1_1_08.TabIndex = 0x19;
            this.chkClass1_1_08.Text = "芸術・美術";
            this.chkClass1_1_08.UseVisualStyleBackColor = true;
            this.chkClass1_1_07.AutoSize = true;
            this.chkClass1_1_07.Enabled = false;
            this.chkClass1_1_07.Location = new Point(0x59, 0x1c);
            this.chkClass1_1_07.Name = "chkClass1_1_07";
            this.chkClass1_1_07.Size = new Size(0x30, 0x10);
            this.chkClass1_1_07.TabIndex = 0x18;
            this.chkClass1_1_07.Text = "産業";
            this.chkClass1_1_07.UseVisualStyleBackColor = true;
            this.chkClass1_1_06.AutoSize = true;
            this.chkClass1_1_06.Enabled = false;
            this.chkClass1_1_06.Location = new Point(0x59, 6);
            this.chkClass1_1_06.Name = "chkClass1_1_06";
            this.chkClass1_1_06.Size = new Size(0x4e, 0x10);
            this.chkClass1_1_06.TabIndex = 0x17;
            this.chkClass1_1_06.Text = "技術・工業";
            this.chkClass1_1_06.UseVisualStyleBackColor = true;
            this.chkClass1_1_05.AutoSize = true;
            this.chkClass1_1_05.Enabled = false;
            this.chkClass1_1_05.Location = new Point(6, 0x5e);
            this.chkClass1_1_05.Name = "chkClass1_1_05";
            this.chkClass1_1_05.Size = new Size(0x48, 0x10);
            this.chkClass1_1_05.TabIndex = 0x16;
            this.chkClass1_1_05.Text = "自然科学";
            this.chkClass1_1_05.UseVisualStyleBackColor = true;
            this.chkClass1_1_04.AutoSize = true;
            this.chkClass1_1_04.Enabled = false;
            this.chkClass1_1_04.Location = new Point(6, 0x48);
            this.chkClass1_1_04.Name = "chkClass1_1_04";
            this.chkClass1_1_04.Size = new Size(0x48, 0x10);
            this.chkClass1_1_04.TabIndex = 0x15;
            this.chkClass1_1_04.Text = "社会科学";
            this.chkClass1_1_04.UseVisualStyleBackColor = true;
            this.chkClass1_1_03.AutoSize = true;
            this.chkClass1_1_03.Enabled = false;
            this.chkClass1_1_03.Location = new Point(6, 50);
            this.chkClass1_1_03.Name = "chkClass1_1_03";
            this.chkClass1_1_03.Size = new Size(0x30, 0x10);
            this.chkClass1_1_03.TabIndex = 0x14;
            this.chkClass1_1_03.Text = "歴史";
            this.chkClass1_1_03.UseVisualStyleBackColor = true;
            this.chkClass1_1_02.AutoSize = true;
            this.chkClass1_1_02.Enabled = false;
            this.chkClass1_1_02.Location = new Point(6, 0x1c);
            this.chkClass1_1_02.Name = "chkClass1_1_02";
            this.chkClass1_1_02.Size = new Size(0x30, 0x10);
            this.chkClass1_1_02.TabIndex = 0x13;
            this.chkClass1_1_02.Text = "哲学";
            this.chkClass1_1_02.UseVisualStyleBackColor = true;
            this.chkClass1_1_01.AutoSize = true;
            this.chkClass1_1_01.Checked = true;
            this.chkClass1_1_01.CheckState = CheckState.Checked;
            this.chkClass1_1_01.Location = new Point(6, 6);
            this.chkClass1_1_01.Name = "chkClass1_1_01";
            this.chkClass1_1_01.Size = new Size(0x30, 0x10);
            this.chkClass1_1_01.TabIndex = 0x12;
            this.chkClass1_1_01.Text = "総記";
            this.chkClass1_1_01.UseVisualStyleBackColor = true;
            this.tabClass1_2.Controls.Add(this.chkClass1_2_14);
            this.tabClass1_2.Controls.Add(this.chkClass1_2_13);
            this.tabClass1_2.Controls.Add(this.chkClass1_2_12);
            this.tabClass1_2.Controls.Add(this.chkClass1_2_11);
            this.tabClass1_2.Controls.Add(this.chkClass1_2_10);
            this.tabClass1_2.Controls.Add(this.chkClass1_2_09);
            this.tabClass1_2.Controls.Add(this.chkClass1_2_08);
            this.tabClass1_2.Controls.Add(this.chkClass1_2_07);
            this.tabClass1_2.Controls.Add(this.chkClass1_2_06);
            this.tabClass1_2.Controls.Add(this.chkClass1_2_05);
            this.tabClass1_2.Controls.Add(this.chkClass1_2_04);
            this.tabClass1_2.Controls.Add(this.chkClass1_2_03);
            this.tabClass1_2.Controls.Add(this.chkClass1_2_02);
            this.tabClass1_2.Controls.Add(this.chkClass1_2_01);
            this.tabClass1_2.ImageIndex = 0;
            this.tabClass1_2.Location = new Point(4, 0x17);
            this.tabClass1_2.Name = "tabClass1_2";
            this.tabClass1_2.Padding = new Padding(3);
            this.tabClass1_2.Size = new Size(0x127, 0x7e);
            this.tabClass1_2.TabIndex = 1;
            this.tabClass1_2.Text = "こどもの本";
            this.tabClass1_2.UseVisualStyleBackColor = true;
            this.chkClass1_2_14.AutoSize = true;
            this.chkClass1_2_14.Enabled = false;
            this.chkClass1_2_14.Location = new Point(0xab, 0x48);
            this.chkClass1_2_14.Name = "chkClass1_2_14";
            this.chkClass1_2_14.Size = new Size(0x34, 0x10);
            this.chkClass1_2_14.TabIndex = 0x2d;
            this.chkClass1_2_14.Text = "マンガ";
            this.chkClass1_2_14.UseVisualStyleBackColor = true;
            this.chkClass1_2_13.AutoSize = true;
            this.chkClass1_2_13.Enabled = false;
            this.chkClass1_2_13.Location = new Point(0xab, 50);
            this.chkClass1_2_13.Name = "chkClass1_2_13";
            this.chkClass1_2_13.Size = new Size(60, 0x10);
            this.chkClass1_2_13.TabIndex = 0x2c;
            this.chkClass1_2_13.Text = "紙芝居";
            this.chkClass1_2_13.UseVisualStyleBackColor = true;
            this.chkClass1_2_12.AutoSize = true;
            this.chkClass1_2_12.Enabled = false;
            this.chkClass1_2_12.Location = new Point(0xab, 0x1c);
            this.chkClass1_2_12.Name = "chkClass1_2_12";
            this.chkClass1_2_12.Size = new Size(0x30, 0x10);
            this.chkClass1_2_12.TabIndex = 0x2b;
            this.chkClass1_2_12.Text = "絵本";
            this.chkClass1_2_12.UseVisualStyleBackColor = true;
            this.chkClass1_2_11.AutoSize = true;
            this.chkClass1_2_11.Enabled = false;
            this.chkClass1_2_11.Location = new Point(0xab, 6);
            this.chkClass1_2_11.Name = "chkClass1_2_11";
            this.chkClass1_2_11.Size = new Size(0x30, 0x10);
            this.chkClass1_2_11.TabIndex = 0x2a;
            this.chkClass1_2_11.Text = "雑誌";
            this.chkClass1_2_11.UseVisualStyleBackColor = true;
            this.chkClass1_2_10.AutoSize = true;
            this.chkClass1_2_10.Enabled = false;
            this.chkClass1_2_10.Location = new Point(0x59, 0x5e);
            this.chkClass1_2_10.Name = "chkClass1_2_10";
            this.chkClass1_2_10.Size = new Size(0x30, 0x10);
            this.chkClass1_2_10.TabIndex = 0x29;
            this.chkClass1_2_10.Text = "文学";
            this.chkClass1_2_10.UseVisualStyleBackColor = true;
            this.chkClass1_2_09.AutoSize = true;
            this.chkClass1_2_09.Enabled = false;
            this.chkClass1_2_09.Location = new Point(0x59, 0x48);
            this.chkClass1_2_09.Name = "chkClass1_2_09";
            this.chkClass1_2_09.Size = new Size(0x30, 0x10);
            this.chkClass1_2_09.TabIndex = 40;
            this.chkClass1_2_09.Text = "言語";
            this.chkClass1_2_09.UseVisualStyleBackColor = true;
            this.chkClass1_2_08.AutoSize = true;
            this.chkClass1_2_08.Enabled = false;
            this.chkClass1_2_08.Location = new Point(0x59, 50);
            this.chkClass1_2_08.Name = "chkClass1_2_08";
            this.chkClass1_2_08.Size = new Size(0x4e, 0x10);
            this.chkClass1_2_08.TabIndex = 0x27;
            this.chkClass1_2_08.Text = "芸術・美術";
            this.chkClass1_2_08.UseVisualStyleBackColor = true;
            this.chkClass1_2_07.AutoSize = true;
            this.chkClass1_2_07.Enabled = false;
            this.chkClass1_2_07.Location = new Point(0x59, 0x1c);
            this.chkClass1_2_07.Name = "chkClass1_2_07";
            this.chkClass1_2_07.Size = new Size(0x30, 0x10);
            this.chkClass1_2_07.TabIndex = 0x26;
            this.chkClass1_2_07.Text = "産業";
            this.chkClass1_2_07.UseVisualStyleBackColor = true;
            this.chkClass1_2_06.AutoSize = true;
            this.chkClass1_2_06.Enabled = false;
            this.chkClass1_2_06.Location = new Point(0x59, 6);
            this.chkClass1_2_06.Name = "chkClass1_2_06";
            this.chkClass1_2_06.Size = new Size(0x4e, 0x10);
            this.chkClass1_2_06.TabIndex = 0x25;
            this.chkClass1_2_06.Text = "技術・工業";
            this.chkClass1_2_06.UseVisualStyleBackColor = true;
            this.chkClass1_2_05.AutoSize = true;
            this.chkClass1_2_05.Enabled = false;
            this.chkClass1_2_05.Location = new Point(6, 0x5e);
            this.chkClass1_2_05.Name = "chkClass1_2_05";
            this.chkClass1_2_05.Size = new Size(0x48, 0x10);
            this.chkClass1_2_05.TabIndex = 0x24;
            this.chkClass1_2_05.Text = "自然科学";
            this.chkClass1_2_05.UseVisualStyleBackColor = true;
            this.chkClass1_2_04.AutoSize = true;
            this.chkClass1_2_04.Enabled = false;
            this.chkClass1_2_04.Location = new Point(6, 0x48);
            this.chkClass1_2_04.Name = "chkClass1_2_04";
            this.chkClass1_2_04.Size = new Size(0x48, 0x10);
            this.chkClass1_2_04.TabIndex = 0x23;
            this.chkClass1_2_04.Text = "社会科学";
            this.chkClass1_2_04.UseVisualStyleBackColor = true;
            this.chkClass1_2_03.AutoSize = true;
            this.chkClass1_2_03.Enabled = false;
            this.chkClass1_2_03.Location = new Point(6, 50);
            this.chkClass1_2_03.Name = "chkClass1_2_03";
            this.chkClass1_2_03.Size = new Size(0x30, 0x10);
            this.chkClass1_2_03.TabIndex = 0x22;
            this.chkClass1_2_03.Text = "歴史";
            this.chkClass1_2_03.UseVisualStyleBackColor = true;
            this.chkClass1_2_02.AutoSize = true;
            this.chkClass1_2_02.Enabled = false;
            this.chkClass1_2_02.Location = new Point(6, 0x1c);
            this.chkClass1_2_02.Name = "chkClass1_2_02";
            this.chkClass1_2_02.Size = new Size(0x30, 0x10);
            this.chkClass1_2_02.TabIndex = 0x21;
            this.chkClass1_2_02.Text = "哲学";
            this.chkClass1_2_02.UseVisualStyleBackColor = true;
            this.chkClass1_2_01.AutoSize = true;
            this.chkClass1_2_01.Enabled = false;
            this.chkClass1_2_01.Location = new Point(6, 6);
            this.chkClass1_2_01.Name = "chkClass1_2_01";
            this.chkClass1_2_01.Size = new Size(0x30, 0x10);
            this.chkClass1_2_01.TabIndex = 0x20;
            this.chkClass1_2_01.Text = "総記";
            this.chkClass1_2_01.UseVisualStyleBackColor = true;
            this.tabClass1_3.Controls.Add(this.chkClass1_3_02);
            this.tabClass1_3.Controls.Add(this.chkClass1_3_01);
            this.tabClass1_3.ImageIndex = 0;
            this.tabClass1_3.Location = new Point(4, 0x17);
            this.tabClass1_3.Name = "tabClass1_3";
            this.tabClass1_3.Padding = new Padding(3);
            this.tabClass1_3.Size = new Size(0x127, 0x7e);
            this.tabClass1_3.TabIndex = 2;
            this.tabClass1_3.Text = "しらべる本";
            this.tabClass1_3.UseVisualStyleBackColor = true;
            this.chkClass1_3_02.AutoSize = true;
            this.chkClass1_3_02.Enabled = false;
            this.chkClass1_3_02.Location = new Point(6, 0x1c);
            this.chkClass1_3_02.Name = "chkClass1_3_02";
            this.chkClass1_3_02.Size = new Size(0x48, 0x10);
            this.chkClass1_3_02.TabIndex = 0x21;
            this.chkClass1_3_02.Text = "郷土資料";
            this.chkClass1_3_02.UseVisualStyleBackColor = true;
            this.chkClass1_3_01.AutoSize = true;
            this.chkClass1_3_01.Enabled = false;
            this.chkClass1_3_01.Location = new Point(6, 6);
            this.chkClass1_3_01.Name = "chkClass1_3_01";
            this.chkClass1_3_01.Size = new Size(0x48, 0x10);
            this.chkClass1_3_01.TabIndex = 0x20;
            this.chkClass1_3_01.Text = "参考資料";
            this.chkClass1_3_01.UseVisualStyleBackColor = true;
            this.imgListClass1.ImageStream = (ImageListStreamer)manager.GetObject("imgListClass1.ImageStream");
            this.imgListClass1.TransparentColor = Color.Transparent;
            this.imgListClass1.Images.SetKeyName(0, "CheckOff.bmp");
            this.imgListClass1.Images.SetKeyName(1, "CheckOn.bmp");
            this.chkClass1_3.AutoSize = true;
            this.chkClass1_3.Enabled = false;
            this.chkClass1_3.Location = new Point(0xb5, 0x12);
            this.chkClass1_3.Name = "chkClass1_3";
            this.chkClass1_3.Size = new Size(0x48, 0x10);
            this.chkClass1_3.TabIndex = 3;
            this.chkClass1_3.Text = "しらべる本";
            this.chkClass1_3.UseVisualStyleBackColor = true;
            this.chkClass1_3.CheckedChanged += new EventHandler(this.chkClass1_x_CheckStateChanged);
            this.chkClass1_2.AutoSize = true;
            this.chkClass1_2.Enabled = false;
            this.chkClass1_2.Location = new Point(0x63, 0x12);
            this.chkClass1_2.Name = "chkClass1_2";
            this.chkClass1_2.Size = new Size(0x48, 0x10);
            this.chkClass1_2.TabIndex = 2;
            this.chkClass1_2.Text = "こどもの本";
            this.chkClass1_2.UseVisualStyleBackColor = true;
            this.chkClass1_2.CheckedChanged += new EventHandler(this.chkClass1_x_CheckStateChanged);
            this.chkClass1_1.AutoSize = true;
            this.chkClass1_1.Checked = true;
            this.chkClass1_1.CheckState = CheckState.Checked;
            this.chkClass1_1.Location = new Point(14, 0x12);
            this.chkClass1_1.Name = "chkClass1_1";
            this.chkClass1_1.Size = new Size(0x4a, 0x10);
            this.chkClass1_1.TabIndex = 1;
            this.chkClass1_1.Text = "おとなの本";
            this.chkClass1_1.UseVisualStyleBackColor = true;
            this.chkClass1_1.CheckStateChanged += new EventHandler(this.chkClass1_x_CheckStateChanged);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x8b, 12);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x3d, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "比較対象２";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(11, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x3d, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "比較対象１";
            this.lboxHistDir2.FormattingEnabled = true;
            this.lboxHistDir2.ItemHeight = 12;
            this.lboxHistDir2.Items.AddRange(new object[] { "2009年01月01日", "2009年01月10日", "2009年01月20日", "2009年01月30日", "2009年02月01日", "2009年02月15日", "2009年03月01日", "2009年04月01日" });
            this.lboxHistDir2.Location = new Point(0x8d, 30);
            this.lboxHistDir2.Name = "lboxHistDir2";
            this.lboxHistDir2.ScrollAlwaysVisible = true;
            this.lboxHistDir2.Size = new Size(120, 0xc4);
            this.lboxHistDir2.TabIndex = 1;
            this.lboxHistDir1.FormattingEnabled = true;
            this.lboxHistDir1.ItemHeight = 12;
            this.lboxHistDir1.Items.AddRange(new object[] { "2009年01月01日", "2009年01月10日", "2009年01月20日", "2009年01月30日", "2009年02月01日", "2009年02月15日", "2009年03月01日", "2009年04月01日" });
            this.lboxHistDir1.Location = new Point(13, 30);
            this.lboxHistDir1.Name = "lboxHistDir1";
            this.lboxHistDir1.ScrollAlwaysVisible = true;
            this.lboxHistDir1.Size = new Size(120, 0xc4);
            this.lboxHistDir1.TabIndex = 0;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.btnDownload, this.toolStripSeparator2, this.btnComp, this.toolStripSeparator4, this.btnResult, this.toolStripSeparator1, this.btnOption, this.toolStripSeparator3, this.btnClose });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x252, 0x19);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            this.btnDownload.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnDownload.ImageTransparentColor = Color.Magenta;
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new Size(0x79, 0x16);
            this.btnDownload.Text = "新着情報をダウンロード";
            this.btnDownload.Click += new EventHandler(this.btnDownload_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 0x19);
            this.btnComp.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnComp.ImageTransparentColor = Color.Magenta;
            this.btnComp.Name = "btnComp";
            this.btnComp.Size = new Size(90, 0x16);
            this.btnComp.Text = "更新内容を比較";
            this.btnComp.Click += new EventHandler(this.btnComp_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 0x19);
            this.btnResult.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnResult.ImageTransparentColor = Color.Magenta;
            this.btnResult.Name = "btnResult";
            this.btnResult.Size = new Size(0x7c, 0x16);
            this.btnResult.Text = "前回の比較結果を表示";
            this.btnResult.Click += new EventHandler(this.btnResult_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 0x19);
            this.btnOption.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnOption.ImageTransparentColor = Color.Magenta;
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new Size(0x4c, 0x16);
            this.btnOption.Text = "オプション設定";
            this.btnOption.Click += new EventHandler(this.btnOption_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 0x19);
            this.btnClose.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnClose.ImageTransparentColor = Color.Magenta;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x27, 0x16);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x252, 0x108);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.toolStrip1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "fMain";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "あまりぶ   (Ver 0.0.0.0)";
            base.Load += new EventHandler(this.fMain_Load);
            base.Shown += new EventHandler(this.fMain_Shown);
            base.FormClosing += new FormClosingEventHandler(this.fMain_FormClosing);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grpClass1.ResumeLayout(false);
            this.grpClass1.PerformLayout();
            this.tabClass1.ResumeLayout(false);
            this.tabClass1_1.ResumeLayout(false);
            this.tabClass1_1.PerformLayout();
            this.tabClass1_2.ResumeLayout(false);
            this.tabClass1_2.PerformLayout();
            this.tabClass1_3.ResumeLayout(false);
            this.tabClass1_3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        /// <summary>
        /// Blocks switching to a tab whose category box is unchecked, so only enabled categories
        /// can be opened.
        /// </summary>
        private void tabClass1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Skips negative indexes, which would fall outside the three-element array.
            if (e.TabPageIndex >= 0)
            {
                CheckBox[] chkClass1List = new CheckBox[] { this.chkClass1_1, this.chkClass1_2, this.chkClass1_3 };
                if (!chkClass1List[e.TabPageIndex].Checked)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
