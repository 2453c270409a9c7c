/*
 * Runs the main window: the user picks a registered decoder, then sends a switch command through
 * SocketCom.SwitchLayout, either by choosing a camera or split entry in the second drop-down list
 * or by pressing one of twenty favourite buttons. Tool settings live in one XmlReadWrite instance
 * that Form_Load fills from the tool file and Form_Closed writes back, while choosing a decoder
 * also loads that decoder's own settings file, fetching it over the socket first when it is
 * absent. Scaling uses ratios that GetCtlSizePos takes from the designer layout against a 720×560
 * reference, and Form_Resize multiplies them by the current form size. ChgFormSize and
 * ChgScreenOrientation raise btnResize around their size changes so controls rescale, whereas
 * ChgHeightSize changes only the height without it, so lower button rows are cut off rather than
 * shrunk.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace VN_D5_SwitchScreen
{
    /// <summary>
    ///  [VN-D5画面切り替えツール] - メイン
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// ボタン保持用
        /// </summary>
        private Control[] favBtnCtl = new Control[20];

        /// <summary>
        /// 通信用
        /// </summary>
        private SocketCom socketCom;

        /// <summary>
        /// xml入出力用
        /// </summary>
        private XmlReadWrite xmlReadWrite;

        /// <summary>
        /// カメラ選択肢数
        /// </summary>
        private int numCam;

        /// <summary>
        /// 分割選択肢数
        /// </summary>
        private int numView;

        /// <summary>
        /// ボタンフォント名
        /// </summary>
        private string defFontNameBtn;

        /// <summary>
        /// ボタンフォントサイズ
        /// </summary>
        private double defFontSizeBtn;

        /// <summary>
        /// ボタン幅比率
        /// </summary>
        private double widthRatioBtn;

        /// <summary>
        /// ボタン高さ比率
        /// </summary>
        private double heightRatioBtn;

        /// <summary>
        /// グループボックス幅比率
        /// </summary>
        private double widthRatioGrp;

        /// <summary>
        /// グループボックス高さ比率
        /// </summary>
        private double heightRatioGrp;

        /// <summary>
        /// グループボックスX座標比率
        /// </summary>
        private double xRatioGrp;

        /// <summary>
        /// グループボックスY座標比率
        /// </summary>
        private double yRatioGrp;

        /// <summary>
        /// デコーダー選択コンボボックスX座標比率
        /// </summary>
        private double xRatioDecCmb;

        /// <summary>
        /// デコーダー選択コンボボックスY座標比率
        /// </summary>
        private double yRatioDecCmb;

        /// <summary>
        /// ボタンX座標比率
        /// </summary>
        private double[] xRatioBtn = new double[20];

        /// <summary>
        /// ボタンY座標比率
        /// </summary>
        private double[] yRatioBtn = new double[20];

        /// <summary>
        /// 初期Form幅
        /// </summary>
        private int defFormWidth = 720;

        /// <summary>
        /// 初期Form高さ
        /// </summary>
        private int defFormHeight = 560;

        /// <summary>
        /// 切替先選択済解除
        /// </summary>
        private bool directCmbUnsel;

        /// <summary>
        /// ボタンリサイズ中
        /// </summary>
        private bool btnResize;

        /// <summary>
        /// Form変更前WindowState
        /// </summary>
        private FormWindowState preWindowState;

        /// <summary>
        /// Form変更前ScreenOrientation
        /// </summary>
        private ScreenOrientation preScrOri;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
        {

            // 初期化
            this.InitializeComponent();

            // 画面及び通信に関する初期化
            this.Constructor();
            // 画面表示回転の検知
            SystemEvents.DisplaySettingsChanged += new EventHandler(this.SystemEvents_DisplaySettingsChanged);
        }

        /// <summary>
        /// メインフォームロード
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void Form_Load(object sender, EventArgs e)
        {
            // デフォルトフォルダ名用ドキュメントフォルダ取得
            string strDefFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            // The settings folder under the common documents folder is preferred; when it cannot
            // be created the exe folder is used, and every later file path is built from
            // CommonClass.StrDefFolder.
            if (CommonClass.CreateFolder(strDefFolder + "\\VN-D5_SwitchScreen") == true)
            {
                // 作成成功した場合はデフォルトフォルダ
                CommonClass.StrDefFolder = strDefFolder + "\\VN-D5_SwitchScreen";
            }
            else
            {
                // 作成失敗した場合はexe配置フォルダ
                CommonClass.StrDefFolder = Application.StartupPath;
            }

            // 画面表示回転の検知に用いる変数初期化
            this.preWindowState = this.WindowState;
            // Both saved states feed later comparisons: Form_Resize uses preWindowState to detect
            // a restore from maximized, and the display-settings handler uses preScrOri to react
            // only to a real rotation.
            this.preScrOri = SystemInformation.ScreenOrientation;

            // ボタンサイズ・位置取得
            this.GetCtlSizePos();

            // Xml読込
            if (this.xmlReadWrite.ReadToolFile() == false)
            {
                // On a read failure the rest of Load is skipped, so the decoder list stays empty,
                // the size from the designer is kept and TopMost keeps its designer value of true.
                MessageBox.Show("ツール設定ファイルの読み出しに失敗しました。", "ツール設定ファイルエラー", MessageBoxButtons.OK);
                // Form_Closed still calls WriteToolFile after this early return.
                return;
            }

            // デコーダー選択肢表示
            this.AddDecComboBox();

            // ”画面表示回転の自動回転”がオンの場合は画面表示を横表示にする
            this.ChgScreenOrientation();

            // 画面サイズ変更
            this.ChgFormSize(this.xmlReadWrite.Screen.ScrSize);
            // 最前面表示
            this.DispTopMost();
        }

        #region メニューイベント

        /// <summary>
        /// デコーダー登録
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void MenuItemDecorder_Click(object sender, EventArgs e)
        {
            // The dialog receives the current count, 1-based selection and decoder array, and is
            // shown modally, so everything after ShowDialog runs only once it has closed.
            DecorderForm frm = new DecorderForm();
            frm.NumDecorder = this.xmlReadWrite.NumDecorder;
            frm.SelDecorder = this.xmlReadWrite.SelDecorder;
            frm.DecorderInf = this.xmlReadWrite.DecorderInf;

            // 標準位置で表示
            frm.ShowDialog(this);
            // The selection is copied back first, so the buttons are drawn from it below. The old
            // count is compared before it is copied; after the copy both counts would match and
            // the buttons would never be cleared.
            this.xmlReadWrite.SelDecorder = frm.SelDecorder;
            if ((this.xmlReadWrite.NumDecorder > 0) && (frm.NumDecorder == 0))
            {
                // デコーダーの登録件数が1以上から0になった場合はお気に入りボタンクリア
                this.DrawFavoriteBtn();

                // Clearing the data source empties the switch list, which would otherwise still
                // offer the cameras and views of the decoder that no longer exists.
                this.comboDirect.DataSource = null;
            }

            // The count and array are copied only after the zero check above, which needs the
            // count from before the dialog.
            this.xmlReadWrite.NumDecorder = frm.NumDecorder;
            this.xmlReadWrite.DecorderInf = frm.DecorderInf;

            // Dispose is called explicitly because a form shown with ShowDialog is not disposed
            // when it closes.
            frm.Dispose();

            // The list is emptied before refilling; otherwise AddDecComboBox would append every
            // name a second time. Clearing drops the selection to -1, which
            // comboDecorder_SelectedIndexChanged ignores, and AddDecComboBox then sets the stored
            // selection again, reloading that decoder.
            this.comboDecorder.Items.Clear();

            // デコーダー選択肢表示
            this.AddDecComboBox();
        }

        /// <summary>
        /// お気に入り登録
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void MenuItemFavorite_Click(object sender, EventArgs e)
        {
            // The dialog edits the favourites of the selected decoder only; SelDecorder is
            // 1-based, so SelDecorder 1 addresses DecorderInf[0].
            FavoriteForm frm = new FavoriteForm();
            frm.Decorder = this.xmlReadWrite.DecorderInf[this.xmlReadWrite.SelDecorder - 1];
            // The whole XmlReadWrite object is handed over so the dialog can reach the decoder's
            // camera and view data.
            frm.XmlReadWrite = this.xmlReadWrite;

            // 標準位置で表示
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // Favourites are copied back only when the dialog returns OK, and the buttons are
                // redrawn from them at once.
                this.xmlReadWrite.DecorderInf[this.xmlReadWrite.SelDecorder - 1].Favorite = frm.Decorder.Favorite;
                this.DrawFavoriteBtn();
            }

            // The XmlReadWrite reference is taken back from the dialog whatever the dialog result
            // was.
            this.xmlReadWrite = frm.XmlReadWrite;
            frm.Dispose();

            // The switch list is cleared and rebuilt from the current camera and view data;
            // AddCamViewComboBox raises directCmbUnsel so the rebuild does not send a switch.
            this.comboDirect.DataSource = null;

            // カメラ分割選択肢表示
            this.AddCamViewComboBox();
        }

        /// <summary>
        /// 大を選択
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void MenuItemLarge_Click(object sender, EventArgs e)
        {
            // Size type 1 is the large size, 1.5 times the 720×560 reference in ChgFormSize.
            this.ChgFormSize(1);
        }

        /// <summary>
        /// 中を選択
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void MenuItemMiddle_Click(object sender, EventArgs e)
        {
            // Size type 2 is the reference size itself, factor 1.0.
            this.ChgFormSize(2);
        }

        /// <summary>
        /// 小を選択
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void MenuItemSmall_Click(object sender, EventArgs e)
        {
            // Size type 3 is the small size, factor 0.67.
            this.ChgFormSize(3);
        }

        /// <summary>
        /// 1行を選択
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void MenuItemRow1_Click(object sender, EventArgs e)
        {
            // Each row item passes its row count, 1 to 5, to ChgHeightSize, which ticks the item,
            // sets the form height and stores the count.
            this.ChgHeightSize(1);
        }

        /// <summary>
        /// 2行を選択
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void MenuItemRow2_Click(object sender, EventArgs e)
        {
            // Two rows keep buttons 1 to 8 visible.
            this.ChgHeightSize(2);
        }

        /// <summary>
        /// 3行を選択
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void MenuItemRow3_Click(object sender, EventArgs e)
        {
            // Three rows keep buttons 1 to 12 visible.
            this.ChgHeightSize(3);
        }

        /// <summary>
        /// 4行を選択
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void MenuItemRow4_Click(object sender, EventArgs e)
        {
            // Four rows keep buttons 1 to 16 visible.
            this.ChgHeightSize(4);
        }

        /// <summary>
        /// 5行を選択
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void MenuItemRow5_Click(object sender, EventArgs e)
        {
            // Five rows restore the full height for the current size, so all twenty buttons show.
            this.ChgHeightSize(5);
        }

        /// <summary>
        /// 常に最前面に表示(クリック)
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void MenuItemTopMost_Click(object sender, EventArgs e)
        {
            // TopModal works as a flag where only 1 means on; any other stored value counts as
            // off, so one click sets it to 1.
            if (this.xmlReadWrite.Screen.TopModal == 1)
            {
                // The flag is stored in the Screen settings, so the choice is written out with the
                // tool file on close.
                this.xmlReadWrite.Screen.TopModal = 0;
            }
            else
            {
                // Turning the flag on here takes effect through DispTopMost below.
                this.xmlReadWrite.Screen.TopModal = 1;
            }

            // DispTopMost applies the flag to both the menu tick and the form's TopMost property.
            this.DispTopMost();
        }

        /// <summary>
        /// 終了
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void MenuItemExit_Click(object sender, EventArgs e)
        {
            // Closing the form raises FormClosed, so Form_Closed saves the tool file on this path
            // too.
            this.Close();
        }

        /// <summary>
        /// ヘルプの表示
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void MenuItemDisp_Click(object sender, EventArgs e)
        {
            // The help file is looked up beside the exe, not in the settings folder.
            System.Windows.Forms.Help.ShowHelp(this, Application.StartupPath + "\\VN-D5_SwitchScreen.chm");
        }

        /// <summary>
        /// バージョン情報
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void MenuItemVer_Click(object sender, EventArgs e)
        {
            // The version dialog is shown modally and disposed by hand, since ShowDialog leaves
            // disposal to the caller.
            VersionForm frm = new VersionForm();

            // 標準位置で表示
            frm.ShowDialog(this);
            // Disposing releases the dialog once ShowDialog has returned.
            frm.Dispose();
        }
        #endregion

        /// <summary>
        /// formを閉じられた
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void Form_Closed(object sender, FormClosedEventArgs e)
        {
            // xml出力
            this.xmlReadWrite.WriteToolFile();
            // Application.Exit ends the message loop after the tool file has been written.
            Application.Exit();
        }

        /// <summary>
        /// デコーダー選択変更
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void comboDecorder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 arrives whenever the list is cleared; an index past NumDecorder would fall
            // outside DecorderInf. Both cases are ignored.
            if ((this.comboDecorder.SelectedIndex < 0) || (this.comboDecorder.SelectedIndex >= this.xmlReadWrite.NumDecorder))
            {
                // Returning here leaves SelDecorder, the buttons and the switch list as they were.
                return;
            }

            // The list index is 0-based while SelDecorder is 1-based, with 0 kept for no
            // selection: index 2 stores 3.
            this.xmlReadWrite.SelDecorder = this.comboDecorder.SelectedIndex + 1;

            // The buttons are drawn from the favourites in the tool settings, so they appear even
            // if the decoder file below cannot be read.
            this.DrawFavoriteBtn();

            // 再描画
            this.Refresh();

            // The switch list and both counters are reset before AddCamViewComboBox, which only
            // adds to numCam and numView and never zeroes them.
            this.comboDirect.DataSource = null;
            // numCam and numView together bound the valid index range checked in
            // comboDirect_SelectedIndexChanged.
            this.numCam = 0;
            // The view count restarts at zero along with the camera count.
            this.numView = 0;

            // デコーダーの設定ファイル存在チェック
            // ※toolバージョンで登録時読出ししないため
            string inFile = CommonClass.StrDefFolder + "\\" + this.xmlReadWrite.DecorderInf[this.xmlReadWrite.SelDecorder - 1].DecIP + "_VN-D5.xml";
            // The decoder file is named after the decoder's DecIP plus "_VN-D5.xml" inside the
            // settings folder, the same path AddDecComboBox checks.
            if (File.Exists(inFile) == false)
            {
                // The user is told before the socket read starts, since the read may take a while.
                MessageBox.Show("選択中のデコーダーの設定ファイルが存在しません。" + Environment.NewLine + "デコーダーから設定ファイルを読み出します。", "デコーダー設定ファイルなし", MessageBoxButtons.OK);
                // ReadDecorder writes the fetched settings to inFile; when it fails, favourite
                // editing is disabled and the switch list stays empty.
                if (this.socketCom.ReadDecorder(this.xmlReadWrite.DecorderInf[this.xmlReadWrite.SelDecorder - 1], inFile) == false)
                {
                    // Favourite editing needs the decoder file, so the menu item is disabled until
                    // a later read succeeds.
                    this.MenuItemFavorite.Enabled = false;
                    // Returning here leaves the switch list cleared.
                    return;
                }
            }

            // デコーダーの設定ファイル読出し
            Cursor.Current = Cursors.WaitCursor;
            // The wait cursor is shown only around the file parse and reset right after it, before
            // any message box appears.
            bool ret = this.xmlReadWrite.ReadDecorderFile(inFile);
            // The cursor goes back to default before the result is checked.
            Cursor.Current = Cursors.Default;
            // A false result means inFile could not be taken as a decoder settings file.
            if (ret == false)
            {
                // The message names the full path so the user can find the rejected file.
                MessageBox.Show(inFile + "はVN-D5の設定ファイルではありません。", "デコーダー設定ファイルエラー", MessageBoxButtons.OK);
                // As with a failed fetch, favourite editing stays off and the switch list stays
                // empty.
                this.MenuItemFavorite.Enabled = false;
                // Returning here skips filling the switch list.
                return;
            }
            // Favourite editing is enabled only once the decoder file has been read successfully.
            this.MenuItemFavorite.Enabled = true;

            // カメラ分割選択肢表示
            this.AddCamViewComboBox();
        }

        /// <summary>
        /// 切替先選択変更
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void comboDirect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 選択肢セット直後の場合は切替先の選択済を解除
            if (this.directCmbUnsel == true)
            {
                // Assigning DataSource selects item 0 and raises this event. Setting -1 raises the
                // event once more, nested, while the flag is still true; that nested call sets -1
                // again, clears the flag and returns at the range check. The outer call then
                // returns too, so filling the list never sends a switch.
                this.comboDirect.SelectedIndex = -1;
                // The flag is cleared so the next real choice goes through.
                this.directCmbUnsel = false;
            }

            // 選択肢が適正でない場合
            if ((this.comboDirect.SelectedIndex < 0) || (this.comboDirect.SelectedIndex >= this.numCam + this.numView))
            {
                // Index -1 or an index beyond the listed cameras and views sends nothing.
                return;
            }

            // 切り替える
            this.socketCom.SwitchLayout(this.xmlReadWrite.DecorderInf[this.xmlReadWrite.SelDecorder - 1], (string)this.comboDirect.SelectedValue);
        }

        #region お気に入りボタンイベント

        /// <summary>
        /// ボタン01
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite01_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(0);
        }

        /// <summary>
        /// ボタン02
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite02_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(1);
        }

        /// <summary>
        /// ボタン03
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite03_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(2);
        }

        /// <summary>
        /// ボタン04
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite04_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(3);
        }

        /// <summary>
        /// ボタン05
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite05_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(4);
        }

        /// <summary>
        /// ボタン06
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite06_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(5);
        }

        /// <summary>
        /// ボタン07
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite07_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(6);
        }

        /// <summary>
        /// ボタン08
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite08_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(7);
        }

        /// <summary>
        /// ボタン09
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite09_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(8);
        }

        /// <summary>
        /// ボタン10
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite10_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(9);
        }

        /// <summary>
        /// ボタン11
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite11_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(10);
        }

        /// <summary>
        /// ボタン12
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite12_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(11);
        }

        /// <summary>
        /// ボタン13
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite13_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(12);
        }

        /// <summary>
        /// ボタン14
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite14_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(13);
        }

        /// <summary>
        /// ボタン15
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite15_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(14);
        }

        /// <summary>
        /// ボタン16
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite16_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(15);
        }

        /// <summary>
        /// ボタン17
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite17_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(16);
        }

        /// <summary>
        /// ボタン18
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite18_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(17);
        }

        /// <summary>
        /// ボタン19
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite19_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(18);
        }

        /// <summary>
        /// ボタン20
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void btnFavorite20_Click(object sender, EventArgs e)
        {
            // 切り替える
            this.SwitchCamViewSeq(19);
        }

        #endregion

        /// <summary>
        /// Form再描画
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void Form_Resize(object sender, EventArgs e)
        {
            // 最大化から解除かつ行数が5以外場合はマウス操作のリサイズを防止する
            if ((this.preWindowState == FormWindowState.Maximized) && (this.WindowState == FormWindowState.Normal) && (this.xmlReadWrite.Screen.FavoriteRow != 5))
            {
                // Restoring from maximized with fewer than five rows first puts back the full
                // height for the stored size, so the rescale below starts from the full layout.
                double sizePer = 0.0;
                // The factors match ChgFormSize: 1 is 1.5, 2 is 1.0, 3 is 0.67.
                switch (this.xmlReadWrite.Screen.ScrSize)
                {
                    // Large size, 1.5 times the reference height.
                    case 1:
                        // With factor 1.5 the height becomes 560 × 1.5 = 840.
                        sizePer = 1.5;
                        // Leaves the switch with the large factor.
                        break;

                    // Middle size, the reference height itself.
                    case 2:
                        // With factor 1.0 the height stays 560.
                        sizePer = 1.0;
                        // Leaves the switch with the middle factor.
                        break;

                    // Small size.
                    case 3:
                        // With factor 0.67 the height is 560 × 0.67 = 375.2, truncated to 375.
                        sizePer = 0.67;
                        // Leaves the switch with the small factor.
                        break;

                    // A stored size outside 1 to 3 ends the handler here, so no rescale runs and
                    // preWindowState is not updated.
                    default:
                        // Returning leaves the current layout untouched.
                        return;
                }
                // Only the height is set here; the width the window restores to is kept.
                this.Height = (int)(this.defFormHeight * sizePer);
            }

            // 通常時画面サイズ変更した場合と最大化を行った場合と最大化解除した場合はリサイズ
            if ((this.btnResize == true) || (this.WindowState == FormWindowState.Maximized) || ((this.preWindowState == FormWindowState.Maximized) && (this.WindowState == FormWindowState.Normal)))
            {
                // グループボックスリサイズ
                Point p = new Point();
                // Each size and position is its design value divided by 720 or 560, times the
                // current form size: the group box width is 632 / 720 ≈ 0.878, so at the large
                // width of 1080 it becomes 948.
                this.groupBox1.Width = (int)(this.widthRatioGrp * this.Width);
                // Heights scale with the form height: 424 / 560 ≈ 0.757, so at height 840 the
                // group box is 636 high.
                this.groupBox1.Height = (int)(this.heightRatioGrp * this.Height);
                // The group box left edge scales with the form width, 41 / 720 of it.
                p.X = (int)(this.xRatioGrp * this.Width);
                // The group box top edge scales with the form height, 93 / 560 of it.
                p.Y = (int)(this.yRatioGrp * this.Height);
                // The new location is assigned in one step from the reused Point.
                this.groupBox1.Location = p;

                // デコーダー選択コンボボックスX座標変更
                p.X = (int)(this.xRatioDecCmb * this.Width);
                // The decoder list's position scales the same way; its size is not changed.
                p.Y = (int)(this.yRatioDecCmb * this.Height);
                // The decoder list is moved to the scaled point.
                this.comboDecorder.Location = p;

                // 切り替えコンボボックスX座標変更
                p.X += 225;
                // The switch list takes the shifted point.
                this.comboDirect.Location = p;

                // ボタンリサイズ
                for (int i = 0; i < 20; i++)
                {
                    // All twenty buttons share the size ratios of button 1; 128 / 720 ≈ 0.178
                    // gives a width of 192 at width 1080.
                    this.favBtnCtl[i].Width = (int)(this.widthRatioBtn * this.Width);
                    // Button height is 64 / 560 of the form height, 96 at height 840.
                    this.favBtnCtl[i].Height = (int)(this.heightRatioBtn * this.Height);
                    // Each button has its own position ratios from GetCtlSizePos.
                    p.X = (int)(this.xRatioBtn[i] * this.Width);
                    // Vertical button positions scale with the form height.
                    p.Y = (int)(this.yRatioBtn[i] * this.Height);
                    // The button is moved to its scaled point.
                    this.favBtnCtl[i].Location = p;
                    // The current font is kept so it can be released after the replacement is
                    // assigned.
                    Font oldFont = this.favBtnCtl[i].Font;
                    // The font size follows the width alone: at width 1080 it is 1.5 times the
                    // design size.
                    this.favBtnCtl[i].Font = new Font(this.defFontNameBtn, (float)(this.defFontSizeBtn * ((double)this.Width / this.defFormWidth)), FontStyle.Regular);
                    // Until the first resize the buttons show the form's font, which stays; only
                    // a font made here is released once it is replaced.
                    if (object.ReferenceEquals(oldFont, this.Font) == false)
                    {
                        // Disposing only after the new font is in place keeps the button from
                        // holding a released font.
                        oldFont.Dispose();
                    }
                }
            }

            // A minimized state is never stored, so restoring from minimized back to maximized, or
            // from maximized through minimized to normal, still compares against the last
            // non-minimized state.
            if (this.WindowState != FormWindowState.Minimized)
            {
                // Storing the state here lets the next Resize tell a restore from maximized apart
                // from other changes.
                this.preWindowState = this.WindowState;
            }
        }

        /// <summary>
        /// 画面表示回転
        ///  ※イベントは一回、余計な処理をしない
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">e</param>
        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            // 表示回転が前と異なる場合
            if (SystemInformation.ScreenOrientation != this.preScrOri)
            {
                // The orientation is saved only after ChgScreenOrientation has run, and only when
                // it differs, so repeated display events without a rotation do nothing.
                this.ChgScreenOrientation();

                // ついでに上書き
                this.preScrOri = SystemInformation.ScreenOrientation;
            }
        }

        /// <summary>
        /// ”画面表示回転の自動回転”がオンの場合は画面表示を横表示にする
        /// </summary>
        private void ChgScreenOrientation()
        {
            // A missing AutoRotation key means there is nothing to check, and the method does
            // nothing.
            RegistryKey myReg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\AutoRotation");
            if (myReg == null)
            {
                // No key, no action.
                return;
            }

            // A missing Enable value counts as 0; Convert.ToBoolean turns 0 into false and any
            // other number into true.
            bool rotLock = System.Convert.ToBoolean(myReg.GetValue("Enable", 0));
            // The key is closed as soon as the value has been read.
            myReg.Close();
            // With auto-rotation off the display and form are left alone.
            if (rotLock == false)
            {
                // Returning skips the landscape change and the resize.
                return;
            }

            // CommonClass.ChgScreenLandscape is called before the form is resized.
            CommonClass.ChgScreenLandscape();

            // A maximized form is left at its size, as in ChgFormSize.
            if (this.WindowState == FormWindowState.Maximized)
            {
                // Returning skips the resize while maximized.
                return;
            }

            // btnResize makes Form_Resize rescale the controls for both size assignments below.
            this.btnResize = true;

            // The factor is chosen from the stored size as in ChgFormSize, with no default branch.
            double sizePer = 0.0;
            // The stored ScrSize selects the factor.
            switch (this.xmlReadWrite.Screen.ScrSize)
            {
                // Large size.
                case 1:
                    // Factor 1.5 gives 840 × 1080.
                    sizePer = 1.5;
                    // Leaves the switch with the large factor.
                    break;

                // Middle size.
                case 2:
                    // Factor 1.0 gives the 560 × 720 reference.
                    sizePer = 1.0;
                    // Leaves the switch with the middle factor.
                    break;

                // Small size.
                case 3:
                    // Factor 0.67 gives 375 × 482 after truncation.
                    sizePer = 0.67;
                    // Leaves the switch with the small factor.
                    break;
            }
            // 横に戻す
            this.Height = (int)(this.defFormHeight * sizePer);
            // Height and width are set separately, so Form_Resize runs once per changed value and
            // its first pass scales with the new height and the old width.
            this.Width = (int)(this.defFormWidth * sizePer);

            // The flag is cleared before the row change so ChgHeightSize only shortens the form
            // and does not rescale the buttons.
            this.btnResize = false;

            // ボタンの表示行変更
            if (this.xmlReadWrite.Screen.FavoriteRow != 5)
            {
                // Fewer than five rows are reapplied after the full-size layout, using the button
                // positions just scaled.
                this.ChgHeightSize(this.xmlReadWrite.Screen.FavoriteRow);
            }
        }

        /// <summary>
        /// 画面及び通信に関する初期化
        /// </summary>
        private void Constructor()
        {
            // Both helpers are created before Form_Load, which reads the tool file through
            // xmlReadWrite.
            this.xmlReadWrite = new XmlReadWrite();
            // The socket helper serves all decoder reads and switch commands.
            this.socketCom = new SocketCom();
        }

        /// <summary>
        /// 各ボタンサイズ・位置取得
        /// </summary>
        private void GetCtlSizePos()
        {
            // Form縦横で比率を求める
            this.widthRatioGrp = (double)this.groupBox1.Width / this.defFormWidth;
            // The ratios are always taken against 720×560, not the designer's client size, so
            // Form_Resize reproduces the design layout exactly at the middle size.
            this.heightRatioGrp = (double)this.groupBox1.Height / this.defFormHeight;
            // The group box left edge as a share of the reference width.
            this.xRatioGrp = (double)this.groupBox1.Location.X / this.defFormWidth;
            // The group box top edge as a share of the reference height.
            this.yRatioGrp = (double)this.groupBox1.Location.Y / this.defFormHeight;
            // Only the decoder list's position is recorded; the switch list is placed 225 pixels
            // from it.
            this.xRatioDecCmb = (double)this.comboDecorder.Location.X / this.defFormWidth;
            // The decoder list's top edge as a share of the reference height.
            this.yRatioDecCmb = (double)this.comboDecorder.Location.Y / this.defFormHeight;

            // groupBox1 holds exactly the twenty favourite buttons, so every child gets a slot.
            foreach (Control ctl in this.groupBox1.Controls)
            {
                // The slot comes from the last two characters of the control name: "btnFavorite07"
                // gives 7, stored at index 6, which lines favBtnCtl up with SwitchCamViewSeq's
                // 0-based numbers.
                this.favBtnCtl[Convert.ToInt32(ctl.Name.Substring(ctl.Name.Length - 2)) - 1] = ctl;
            }

            // The base font is read before any resize, so it is the font the buttons have in the
            // designer layout.
            this.defFontNameBtn = this.favBtnCtl[0].Font.Name;
            // Font size is kept as the base for width-based scaling in Form_Resize.
            this.defFontSizeBtn = this.favBtnCtl[0].Font.Size;

            // Width and height ratios come from button 1 only; all buttons share the design size
            // 128 × 64.
            this.widthRatioBtn = (double)this.favBtnCtl[0].Width / this.defFormWidth;
            // Button height as a share of the reference height.
            this.heightRatioBtn = (double)this.favBtnCtl[0].Height / this.defFormHeight;

            // Each button keeps its own position ratios because the grid positions differ.
            for (int i = 0; i < 20; i++)
            {
                // Horizontal position as a share of the reference width.
                this.xRatioBtn[i] = (double)this.favBtnCtl[i].Location.X / this.defFormWidth;
                // Vertical position as a share of the reference height.
                this.yRatioBtn[i] = (double)this.favBtnCtl[i].Location.Y / this.defFormHeight;
            }
        }

        /// <summary>
        /// 常に最前面に表示
        /// </summary>
        private void DispTopMost()
        {
            // 最前面に表示するにした場合
            if (this.xmlReadWrite.Screen.TopModal == 1)
            {
                // The menu tick and the form property are set together so they always agree.
                this.MenuItemTopMost.Checked = true;
                // TopMost keeps the form above other windows.
                this.TopMost = true;
                // Returning skips the off branch.
                return;
            }

            // Any TopModal value other than 1 clears both.
            this.MenuItemTopMost.Checked = false;
            // The form no longer stays above other windows.
            this.TopMost = false;
        }

        /// <summary>
        /// デコーダー選択肢表示
        /// </summary>
        private void AddDecComboBox()
        {
            // Names are appended in DecorderInf order, so list index i maps to DecorderInf[i] and
            // to SelDecorder i + 1.
            for (int ii = 0; ii < this.xmlReadWrite.NumDecorder; ii++)
            {
                // Each decoder's DecName is shown as its list entry.
                this.comboDecorder.Items.Add(this.xmlReadWrite.DecorderInf[ii].DecName);
            }

            // Setting the index raises comboDecorder_SelectedIndexChanged, which loads the chosen
            // decoder; SelDecorder 0 gives -1, no selection, which that handler ignores.
            this.comboDecorder.SelectedIndex = this.xmlReadWrite.SelDecorder - 1;
            // The favourite menu is enabled only for a selected decoder whose settings file
            // already exists at the path comboDecorder_SelectedIndexChanged uses.
            if ((this.xmlReadWrite.SelDecorder > 0) && (File.Exists(CommonClass.StrDefFolder + "\\" + this.xmlReadWrite.DecorderInf[this.xmlReadWrite.SelDecorder - 1].DecIP + "_VN-D5.xml") == true))
            {
                // デコーダーが選択でき、かつデコーダーのファイルがある場合のみ
                this.MenuItemFavorite.Enabled = true;
            }
            else
            {
                // Without a selection or the decoder file, favourite editing stays off.
                this.MenuItemFavorite.Enabled = false;
            }
        }

        /// <summary>
        /// カメラ分割選択肢表示
        /// </summary>
        private void AddCamViewComboBox()
        {
            // Cameras are added before views, so indexes below numCam are cameras and the rest are
            // views.
            List<ItemSet> items = new List<ItemSet>();

            // カメラの登録チェック
            for (int ii = 0; ii < 256; ii++)
            {
                // All 256 camera slots are scanned and only registered ones are listed.
                if (CommonClass.JudgeRegCam(this.xmlReadWrite.Camera[ii]) == true)
                {
                    // Every listed camera raises numCam, which sets the valid range in
                    // comboDirect_SelectedIndexChanged.
                    this.numCam++;
                    // The item value, built by ChgCamViewSeqNo from type 1 and the camera ID, is
                    // what SwitchLayout receives when the entry is chosen.
                    items.Add(new ItemSet(CommonClass.ChgCamViewSeqNo(1, this.xmlReadWrite.Camera[ii].CamID), this.xmlReadWrite.Camera[ii].CamName));
                }
            }

            // 分割の登録チェック
            for (int ii = 0; ii < 64; ii++)
            {
                // All 64 view slots are scanned; the camera array is passed in as well.
                if (CommonClass.JudgeRegView(this.xmlReadWrite.View[ii], this.xmlReadWrite.Camera) == true)
                {
                    // Every listed view raises numView.
                    this.numView++;
                    // View values come from ChgCamViewSeqNo with type 2 and the view number.
                    items.Add(new ItemSet(CommonClass.ChgCamViewSeqNo(2, this.xmlReadWrite.View[ii].ViewNo), this.xmlReadWrite.View[ii].ViewName));
                }
            }

            // 切替先選択肢を成形
            this.comboDirect.DisplayMember = "ItemDisp";
            // DisplayMember and ValueMember are set before DataSource so the list binds to
            // ItemDisp and ItemValue from the first item.
            this.comboDirect.ValueMember = "ItemValue";

            // セットすると自動的に0が選択されるため、解除
            this.directCmbUnsel = true;

            // Assigning the list selects item 0 and raises SelectedIndexChanged, which the flag
            // set above cancels.
            this.comboDirect.DataSource = items;
        }

        /// <summary>
        /// お気に入りボタン重畳
        /// </summary>
        private void DrawFavoriteBtn()
        {
            // ボタン1-20
            for (int ii = 0; ii < 20; ii++)
            {
                // デコーダー選択中
                if (this.xmlReadWrite.SelDecorder > 0)
                {
                    // A favourite counts as set only when CamViewSeqNO is non-empty; the name
                    // alone does not enable a button.
                    if (string.IsNullOrEmpty(this.xmlReadWrite.DecorderInf[this.xmlReadWrite.SelDecorder - 1].Favorite[ii].CamViewSeqNO) == false)
                    {
                        // The FavName becomes the button caption; the buttons have UseMnemonic
                        // off, so an ampersand in a name shows as typed.
                        this.favBtnCtl[ii].Text = this.xmlReadWrite.DecorderInf[this.xmlReadWrite.SelDecorder - 1].Favorite[ii].FavName;
                        // Only buttons with a target can be clicked.
                        this.favBtnCtl[ii].Enabled = true;
                        // The colour follows the kind of target, decided by GetFavoriteColor.
                        this.favBtnCtl[ii].BackColor = this.GetFavoriteColor(this.xmlReadWrite.DecorderInf[this.xmlReadWrite.SelDecorder - 1].Favorite[ii].CamViewSeqNO);
                    }
                    else
                    {
                        // Empty slots are blanked and disabled.
                        this.favBtnCtl[ii].Text = string.Empty;
                        this.favBtnCtl[ii].Enabled = false;
                        // Empty slots return to the default control colour.
                        this.favBtnCtl[ii].BackColor = SystemColors.Control;
                    }
                }
                else
                {
                    // 何も入力されていない場合
                    this.favBtnCtl[ii].Text = string.Empty;
                    // With no decoder selected, all twenty buttons are disabled.
                    this.favBtnCtl[ii].Enabled = false;
                    // Unselected buttons also lose any earlier colour.
                    this.favBtnCtl[ii].BackColor = SystemColors.Control;
                }
            }
        }

        /// <summary>
        /// お気に入りボタン色取得
        /// </summary>
        /// <param name="no">カメラ分割の通し番号</param>
        /// <returns>色</returns>
        private Color GetFavoriteColor(string no)
        {
            // The result defaults to the plain control colour, which is returned for empty or
            // unrecognised values.
            bool ret = true;
            // seq receives the parsed number but only the success flag is used.
            int seq = 0;

            // Any value that matches none of the cases below keeps this colour.
            Color clr = SystemColors.Control;

            // 登録していない場合
            if (string.IsNullOrEmpty(no) == true)
            {
                // Empty or null values get the default colour before any substring is taken.
                return clr;
            }

            // Any string that parses as an int is a camera, so "12" gets the camera colour.
            ret = int.TryParse(no, out seq);
            // 数値の場合はカメラ
            if (ret == true)
            {
                // Camera favourites get this colour.
                clr = Color.FromArgb(237, 197, 143);
            }
            else if (no.Substring(0, 1) == "v")
            {
                // v始まりは分割
                clr = Color.FromArgb(203, 242, 102);
            }
            else if (no.Substring(0, 1) == "s")
            {
                // s始まりはシーケンス
                clr = Color.FromArgb(180, 235, 250);
            }
            else if (no.Substring(0, 1) == "p")
            {
                // p始まりはプリセット
                // *付きプリセットはシーケンス色
                if (no.Substring(no.Length - 1, 1) == "*")
                {
                    // A trailing asterisk decides the preset colour: "p5*" gets the sequence
                    // colour.
                    clr = Color.FromArgb(180, 235, 250);
                }
                else
                {
                    // A preset without the asterisk, such as "p5", shares the split colour.
                    clr = Color.FromArgb(203, 242, 102);
                }
            }

            // The chosen colour is returned; a value starting with any other letter gets the
            // default.
            return clr;
        }

        /// <summary>
        /// 指定番号ボタン切替
        /// </summary>
        ///  <param name="btnNo">ボタン番号</param>
        private void SwitchCamViewSeq(int btnNo)
        {
            // Only 0 to 19 address a favourite slot; the click handlers pass the button number
            // minus one.
            if ((btnNo < 0) || (btnNo >= 20))
            {
                // Out-of-range numbers send nothing.
                return;
            }

            // 切り替える
            this.socketCom.SwitchLayout(this.xmlReadWrite.DecorderInf[this.xmlReadWrite.SelDecorder - 1], this.xmlReadWrite.DecorderInf[this.xmlReadWrite.SelDecorder - 1].Favorite[btnNo].CamViewSeqNO);
        }

        /// <summary>
        /// 画面サイズ変更
        /// </summary>
        /// <param name="sizeType">変更先画面サイズ</param>
        private void ChgFormSize(int sizeType)
        {
            // Only 1 (large), 2 (middle) and 3 (small) are accepted, so a bad ScrSize from the
            // tool file leaves the size alone.
            if ((sizeType != 1) && (sizeType != 2) && (sizeType != 3))
            {
                // Returning here leaves the menu ticks and the stored size unchanged.
                return;
            }

            // Resizing is refused while maximized; the stored size is left unchanged.
            if (this.WindowState == FormWindowState.Maximized)
            {
                // The user is told why nothing happened.
                MessageBox.Show("最大化中は画面サイズの変更はできません。", "確認", MessageBoxButtons.OK);
                // Returning skips the resize and the stored size.
                return;
            }

            // btnResize makes each Resize raised by the two assignments below rescale the
            // controls.
            this.btnResize = true;

            // The factor is filled by the switch below.
            double sizePer = 0.0;

            // Each case ticks exactly one size item and picks its factor.
            switch (sizeType)
            {
                // Large size.
                case 1:
                    // Only the large item is ticked.
                    this.SetChkScr(true, false, false);
                    // Large is 840 × 1080.
                    sizePer = 1.5;
                    // Leaves the switch with the large factor.
                    break;

                // Middle size.
                case 2:
                    // Only the middle item is ticked.
                    this.SetChkScr(false, true, false);
                    // Middle is the 560 × 720 reference.
                    sizePer = 1.0;
                    // Leaves the switch with the middle factor.
                    break;

                // Small size.
                case 3:
                    // Only the small item is ticked.
                    this.SetChkScr(false, false, true);
                    // Small is 560 × 0.67 = 375 high and 720 × 0.67 = 482 wide after truncation.
                    sizePer = 0.67;
                    // Leaves the switch with the small factor.
                    break;
            }
            // The full height is set first so the rescale uses the complete layout before any row
            // trimming.
            this.Height = (int)(this.defFormHeight * sizePer);
            // The width follows, triggering its own rescale pass.
            this.Width = (int)(this.defFormWidth * sizePer);

            // The size is stored only after a successful change, so it is written with the tool
            // file on close.
            this.xmlReadWrite.Screen.ScrSize = sizeType;

            // Cleared before the row change so that change only shortens the form.
            this.btnResize = false;

            // ボタンの表示行変更
            if (this.xmlReadWrite.Screen.FavoriteRow != 5)
            {
                // Row trimming uses the button positions just rescaled, so it fits the new size.
                this.ChgHeightSize(this.xmlReadWrite.Screen.FavoriteRow);
            }
        }

        /// <summary>
        /// チェックをつける画面サイズを選択
        /// </summary>
        /// <param name="large">大</param>
        /// <param name="middle">中</param>
        /// <param name="small">小</param>
        private void SetChkScr(bool large, bool middle, bool small)
        {
            // Exactly one of the three flags is true on every call from ChgFormSize.
            this.MenuItemLarge.Checked = large;
            // The middle item gets its flag.
            this.MenuItemMiddle.Checked = middle;
            // The small item gets its flag.
            this.MenuItemSmall.Checked = small;
        }

        /// <summary>
        /// ボタン表示行サイズ変更
        /// </summary>
        /// <param name="favoriteRow">お気に入りボタンの表示行数</param>
        private void ChgHeightSize(int favoriteRow)
        {
            // Row counts outside 1 to 5 are ignored and the stored value is kept.
            if ((favoriteRow != 1) && (favoriteRow != 2) && (favoriteRow != 3) && (favoriteRow != 4) && (favoriteRow != 5))
            {
                // Returning leaves ticks and height unchanged.
                return;
            }

            // Changing rows is refused while maximized, like the size change.
            if (this.WindowState == FormWindowState.Maximized)
            {
                // The user is told why nothing happened.
                MessageBox.Show("最大化中は表示行数の変更はできません。", "確認", MessageBoxButtons.OK);
                // Returning skips the tick, height and stored count.
                return;
            }

            // Each case ticks exactly one row item.
            switch (favoriteRow)
            {
                // One row.
                case 1:
                    // Only the one-row item is ticked.
                    this.SetChkRow(true, false, false, false, false);
                    // Leaves the switch.
                    break;

                // Two rows.
                case 2:
                    // Only the two-row item is ticked.
                    this.SetChkRow(false, true, false, false, false);
                    // Leaves the switch.
                    break;

                // Three rows.
                case 3:
                    // Only the three-row item is ticked.
                    this.SetChkRow(false, false, true, false, false);
                    // Leaves the switch.
                    break;

                // Four rows.
                case 4:
                    // Only the four-row item is ticked.
                    this.SetChkRow(false, false, false, true, false);
                    // Leaves the switch.
                    break;

                // Five rows.
                case 5:
                    // Only the five-row item is ticked.
                    this.SetChkRow(false, false, false, false, true);
                    // Leaves the switch.
                    break;
            }

            // 各行に応じた表示
            if (favoriteRow == 5)
            {
                // Five rows restore the full height of the stored size; btnResize is off here, so
                // the buttons are not rescaled.
                if (this.xmlReadWrite.Screen.ScrSize == 1)
                {
                    // Large size gives 840.
                    this.Height = (int)(this.defFormHeight * 1.5);
                }
                else if (this.xmlReadWrite.Screen.ScrSize == 2)
                {
                    // Middle size gives 560.
                    this.Height = (int)(this.defFormHeight * 1.0);
                }
                else if (this.xmlReadWrite.Screen.ScrSize == 3)
                {
                    // Small size gives 375.
                    this.Height = (int)(this.defFormHeight * 0.67);
                }
            }
            else
            {
                // The height ends just below the first button of the last kept row, index (rows −
                // 1) × 4. At middle size with two rows that is button 5: 93 + 104 + 64 + caption
                // height + 12 = 273 plus the caption height.
                this.Height = this.groupBox1.Location.Y + this.favBtnCtl[(favoriteRow - 1) * 4].Location.Y + this.favBtnCtl[(favoriteRow - 1) * 4].Size.Height + SystemInformation.CaptionHeight + 12;
            }

            // The row count is stored only after the height has changed, so a refused or invalid
            // request keeps the old value.
            this.xmlReadWrite.Screen.FavoriteRow = favoriteRow;
        }

        /// <summary>
        /// チェックをつける行を選択
        /// </summary>
        /// <param name="one">1行</param>
        /// <param name="two">2行</param>
        /// <param name="three">3行</param>
        /// <param name="four">4行</param>
        /// <param name="five">5行</param>
        private void SetChkRow(bool one, bool two, bool three, bool four, bool five)
        {
            // Exactly one of the five flags is true on every call from ChgHeightSize.
            this.MenuItemRow1.Checked = one;
            // The two-row item gets its flag.
            this.MenuItemRow2.Checked = two;
            // The three-row item gets its flag.
            this.MenuItemRow3.Checked = three;
            // The four-row item gets its flag.
            this.MenuItemRow4.Checked = four;
            // The five-row item gets its flag.
            this.MenuItemRow5.Checked = five;
        }
    }
}
