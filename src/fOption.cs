/*
 * Lets the user edit the history folder and browser path, which the constructor prefills. The
 * caller reads them back through the properties once the dialog returns OK, and the OK button
 * allows that only when a history folder is entered.
 */
using System;
using System.Windows.Forms;

namespace JalraVan
{
    public partial class fOption : Form
    {
        public fOption(string hist_path, string browser_path)
        {
            InitializeComponent();

            txtHistPath.Text = hist_path;
            txtBrowserPath.Text = browser_path;
        }

        /// <summary>
        /// 履歴フォルダパス
        /// </summary>
        public string HistPath
        {
            get { return txtHistPath.Text; }
        }

        /// <summary>
        /// ブラウザ実行ファイルパス（空の場合は関連付けで起動）
        /// </summary>
        public string BrowserPath
        {
            get { return txtBrowserPath.Text; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            //履歴フォルダ未入力チェック
            if (txtHistPath.Text == "")
            {
                MessageBox.Show("履歴フォルダを入力してください！", "オプション設定のチェック", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtHistPath.Focus();
                // Returning without setting DialogResult keeps the dialog open so the user can
                // correct the field.
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
