/*
 * Dialog that edits one slot of a decoder array supplied by the caller. The caller sets
 * DecorderInf, NumDecorder and SelIndex before showing it. Form_Load copies decorder[selIndex]
 * into the controls, and btnOK_Click validates the input and writes it back into that same slot.
 * Checks run in a fixed order (name, IP address, port, password, duplicate name, duplicate IP) and
 * stop at the first failure with a message box and focus on the offending field.
 */
namespace VN_D5_SwitchScreen
{
    using System;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;
    
    /// <summary>
    /// デコーダー登録Form
    /// </summary>
    public partial class DecorderEntForm : System.Windows.Forms.Form
    {
        //デコーダー情報
        private DecorderInf[] decorder = new DecorderInf[16];
        //選択index
        private int selIndex = 0;
        //登録されているデコーダーの数
        private int numDecorder = 0;

        //USER情報
        private string[] user = new string[] { "admin", "operator" };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DecorderEntForm ()
            : base () {
            InitializeComponent ();
        }

        /// <summary>
        /// デコーダー情報
        /// </summary>
        public DecorderInf[] DecorderInf {
            set {
                // The form keeps the caller's array reference, so values stored in btnOK_Click
                // appear in the caller's array without being copied back.
                decorder = value;
            } get {
                return decorder;
            }
        }
        /// <summary>
        /// 選択index
        /// </summary>
        public int SelIndex {
            set {
                // Must be a valid index into the array before the form loads, because Form_Load
                // and btnOK_Click index decorder with it directly.
                selIndex = value;
            } get {
                return selIndex;
            }
        }
        /// <summary>
        /// 登録されているデコーダーの数
        /// </summary>
        public int NumDecorder {
            set {
                numDecorder = value;
            }
            get {
                return numDecorder;
            }
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load ( object sender , EventArgs e ) {
            //USERコンボボックスにアイテムを追加
            for ( int i = 0 ; i < user.GetLength ( 0 ) ; i++ ) {
                // Fills the user list before comboUser.Text is set below, so the stored user name
                // has an item to match.
                comboUser.Items.Add ( user[i] );
            }

            // An empty name marks an unregistered slot, where the IP address may be typed; a slot
            // that already has a name shows its IP address read-only.
            if ( string.IsNullOrEmpty ( decorder[selIndex].DecName ) ) {
                txtIPAddress.ReadOnly = false;
            }
            else {
                txtIPAddress.ReadOnly = true;
            }
            
            txtDecorderName.Text = decorder[selIndex].DecName;
            txtPortNo.Text = decorder[selIndex].PortNo.ToString ();
            txtIPAddress.Text = decorder[selIndex].DecIP;
            comboUser.Text = decorder[selIndex].UserName;
            txtPassword.Text = decorder[selIndex].Password;

        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click ( object sender , EventArgs e ) {
            //デコーダー名未入力チェック
            if ( string.IsNullOrEmpty ( txtDecorderName.Text ) ) {
                MessageBox.Show (
                    "デコーダー名を入力してください。",
                    "デコーダー名未入力" ,
                    MessageBoxButtons.OK );
                txtDecorderName.Focus ();
                return;
            }

            //IPアドレス未入力チェック
            if ( string.IsNullOrEmpty ( txtIPAddress.Text ) ) {
                MessageBox.Show (
                    "IPアドレスを入力してください。" ,
                    "IPアドレス未入力" ,
                    MessageBoxButtons.OK );
                txtIPAddress.Focus ();
                return;
            }
            string strIpAddress = string.Empty;
            strIpAddress = this.ChkIPAddress ( txtIPAddress.Text );
            if ( string.IsNullOrEmpty ( strIpAddress ) ) {
                MessageBox.Show (
                    "IPアドレスは0.0.0.0～223.255.255.255を入力してください。" ,
                    "IPアドレス形式エラー" ,
                    MessageBoxButtons.OK );
                txtIPAddress.SelectAll ();
                txtIPAddress.Focus ();
                return;
            }
            //入力チェックでフォーマットされたIPアドレスを再設定
            txtIPAddress.Text = strIpAddress;
            
            //portNo未入力チェック
            if ( string.IsNullOrEmpty ( txtPortNo.Text ) ) {
                MessageBox.Show (
                    "ポート番号を入力してください。" ,
                    "ポート番号未入力" ,
                    MessageBoxButtons.OK );
                txtPortNo.Focus ();
                return;
            }
            // CheckPort returns -1 for anything unusable and otherwise a value from 1 to 65535, so
            // a negative result is the only failure signal.
            int portNo = this.CheckPort ( txtPortNo.Text );
            if ( 0 > portNo ) {
                MessageBox.Show (
                    "ポート番号は1～65535を入力してください。" ,
                    "ポート番号範囲外" ,
                    MessageBoxButtons.OK );
                txtPortNo.SelectAll ();
                txtPortNo.Focus ();
                return;
            }

            //パスワードチェック
            if ( !string.IsNullOrEmpty ( txtPassword.Text ) ) {
                // An empty password is accepted; only a non-empty one must be made of single-byte
                // characters.
                if ( !this.ChkPassword ( txtPassword.Text ) ) {
                    MessageBox.Show (
                        "パスワードは半角文字を入力してください。" ,
                        "パスワード入力エラー" ,
                        MessageBoxButtons.OK );
                    txtPassword.SelectAll ();
                    txtPassword.Focus ();
                    return;
                }
            }

            //デバイス名重複チェック
            if ( !this.DupDecorderName ( txtDecorderName.Text ) ) {
                // The duplicate checks return true when no other registered entry matches, so
                // false means a clash.
                MessageBox.Show (
                    "同じ名前のデコーダーが既に登録されています。" ,
                    "デコーダー名重複エラー" ,
                    MessageBoxButtons.OK );
                txtDecorderName.SelectAll ();
                txtDecorderName.Focus ();
                return;
            }

            //IPアドレス重複チェック
            if ( !this.DupIPAddress ( txtIPAddress.Text ) ) {
                MessageBox.Show (
                    "同じIPアドレスのデコーダーが既に登録されています" ,
                    "IPアドレス重複エラー" ,
                    MessageBoxButtons.OK );
                txtIPAddress.SelectAll ();
                txtIPAddress.Focus ();
                return;
            }

            //値を格納
            decorder[selIndex].DecName = txtDecorderName.Text;
            // These fields, together with the name written just above, are overwritten only after
            // every check has passed; any earlier return leaves the caller's entry as it was.
            decorder[selIndex].DecIP = txtIPAddress.Text;
            decorder[selIndex].PortNo = portNo;
            decorder[selIndex].UserName = comboUser.Text;
            decorder[selIndex].Password = txtPassword.Text;

            //OKで終了
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close ();
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click ( object sender , EventArgs e ) {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close ();
        }

        /// <summary>
        /// IPアドレスチェック(10バイト目、11バイト目に999や、09,08などの数字があると、inet_addrで落ちていたのを改善)
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        private string ChkIPAddress ( string address ) {
            if ( string.IsNullOrEmpty ( address ) ) {
                return string.Empty;
            }

            //ピリオドで分割
            string[] arrayTmp = address.Split ( '.' );
            // Exactly four dot-separated parts are required, so 1.2.3 or 1.2.3.4.5 yield an empty
            // string.
            if ( arrayTmp.Length != 4 ) {
                //IPアドレスはIPv4を使用
                return string.Empty;
            }

            string retTmp = string.Empty;
            bool bRtn = true;
            int iTmp = 0;
            for ( int i = 0 ; i < 4 ; i++ ) {//4オクテット分
                if ( i > 0 ) {
                    retTmp += ".";
                }

                bRtn = int.TryParse ( arrayTmp[i] , out iTmp );
                if ( !bRtn ) {
                    //数値にできなかったら
                    return string.Empty;
                }

                //値範囲チェック(0～255)
                if ( iTmp < 0 || iTmp > 255 ) {
                    return string.Empty;
                }

                //1オクテットめは223まで有効
                if ( i == 0 && iTmp > 223 ) {
                    return string.Empty;
                }

                //先頭が0を入力されていたらカットするためint型使用
                retTmp += iTmp;
            }

            //10バイト目、11バイト目に999や、09,08などの数字があると、inet_addrで落ちていた
            return retTmp;
        }

        /// <summary>
        /// ポートNOチェック
        /// </summary>
        /// <param name="strPort"></param>
        /// <returns></returns>
        private int CheckPort ( string strPort ) {
            if ( string.IsNullOrEmpty ( strPort ) ) {
                //未入力はエラー
                return -1;
            }

            bool TryParseFlg = false;
            int retPortNo;

            // Non-numeric text, and numbers outside the int range, make TryParse fail and return
            // -1 here.
            TryParseFlg = Int32.TryParse ( strPort , out retPortNo );
            if ( !TryParseFlg ) {
                //数値にできないものは「TryParseFlg = false」
                return -1;
            }

            // Zero is rejected along with values above 65535, matching the 1 to 65535 range in the
            // caller's message.
            if ( ( 1 > retPortNo ) || ( 65535 < retPortNo ) ) {
                return -1;
            }

            return retPortNo;
        }

        /// <summary>
        /// パスワードチェック
        /// </summary>
        /// <param name="strPassword"></param>
        /// <returns></returns>
        private bool ChkPassword ( string strPassword ) {
            bool retFlg = false;
            if ( string.IsNullOrEmpty ( strPassword ) ) {
                return retFlg;
            }

            //入力文字が半角のみか
            Encoding enc = Encoding.GetEncoding ( "Shift_JIS" );
            // Under Shift_JIS a single-byte character counts as one byte and a double-byte one as
            // two, so the byte count equals the length only when every character is single-byte.
            // For example, abc gives 3 bytes for 3 characters and passes, while aあ gives 3 bytes
            // for 2 characters and fails.
            int byte_Size = enc.GetByteCount ( strPassword );
            if ( strPassword.Length == byte_Size ) {
                retFlg = true;
            }

            return retFlg;
        }

        /// <summary>
        /// デコーダー名重複チェック
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        private bool DupDecorderName ( string strName ) {
            if ( string.IsNullOrEmpty ( strName ) ) {
                return false;
            }

            bool retFlg = true;
            // Scans only the registered entries 0 to numDecorder-1 and skips selIndex, so an entry
            // being edited never clashes with its own name. With numDecorder 3 and selIndex 1,
            // entries 0 and 2 are compared. The comparison is ordinal and case-sensitive.
            for ( int i = 0 ; i < numDecorder ; i++ ) {
                if ( i != this.selIndex ) {
                    if ( strName == decorder[i].DecName ) {
                        retFlg = false;
                        break;
                    }
                }
            }

            return retFlg;
        }

        /// <summary>
        /// ＩＰアドレス重複チェック
        /// </summary>
        /// <param name="strIpAddress"></param>
        /// <returns></returns>
        private bool DupIPAddress ( string strIpAddress ) {
            if ( string.IsNullOrEmpty ( strIpAddress ) ) {
                return false;
            }

            bool retFlg = true;
            // Same scan as the name check, compared against the normalised address written back in
            // btnOK_Click. When selIndex is at or beyond numDecorder, every registered entry is
            // compared.
            for ( int i = 0 ; i < numDecorder ; i++ ) {
                if ( i != this.selIndex ) {
                    if ( strIpAddress == decorder[i].DecIP ) {
                        retFlg = false;
                        break;
                    }
                }
            }

            return retFlg;
        }
    }
}
