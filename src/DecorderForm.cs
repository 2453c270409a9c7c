/*
 * Lists up to 16 decoders in a list view and lets the user add, edit or delete them, working
 * directly on an array the caller hands in together with a count of filled slots. Filled slots are
 * always the first NumDecorder entries, so adding writes to the first free slot and deleting
 * shifts later entries up. Adding and editing go through DecorderEntForm on the same array; after
 * each change the list is rebuilt and the buttons re-enabled. The caller sets DecorderInf,
 * NumDecorder and SelDecorder before showing the form and reads them back after it closes,
 * SelDecorder being 1-based with 0 for no selection.
 */
namespace VN_D5_SwitchScreen
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// デコーダー一覧Form
    /// </summary>
    public partial class DecorderForm : System.Windows.Forms.Form
    {
        //デコーダー情報
        private DecorderInf[] decorder = new DecorderInf[16];
        //選択中のデコーダー(1始まり、0は未選択)
        private int selDecorder = 0;
        //登録されているデコーダーの数
        private int numDecorder = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DecorderForm ()
            : base () {
            InitializeComponent ();
        }

        /// <summary>
        /// デコーダー情報
        /// </summary>
        public DecorderInf[] DecorderInf {
            set {
                // Keeps the caller's array itself, so additions and deletions made here are
                // visible to the caller without copying back.
                decorder = value;
            } get {
                return decorder;
            }
        }
        /// <summary>
        /// 選択中のデコーダー(1始まり、0は未選択)
        /// </summary>
        public int SelDecorder {
            set {
                selDecorder = value;
            } get {
                return selDecorder;
            }
        }
        /// <summary>
        /// 登録されているデコーダーの数
        /// </summary>
        public int NumDecorder {
            set {
                // Must equal the number of filled leading slots, because adding writes at this
                // index.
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
            // Converts the 1-based selection to a list index; 0 becomes -1, which DispList treats
            // as no selection.
            this.DispList ( selDecorder - 1 );
        }

        /// <summary>
        /// 追加ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click ( object sender , EventArgs e ) {
            //最初の空きに登録
            if ( this.ShowEntForm ( numDecorder ) ) {
                // Counted only after the entry form returns OK, so cancelling leaves the slot
                // unused.
                numDecorder++;
                this.DispList ( numDecorder - 1 );
            }
        }

        /// <summary>
        /// 変更ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click ( object sender , EventArgs e ) {
            int index = this.SelectedIndex ();
            if ( index >= 0 && this.ShowEntForm ( index ) ) {
                this.DispList ( index );
            }
        }

        /// <summary>
        /// 削除ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click ( object sender , EventArgs e ) {
            int index = this.SelectedIndex ();
            if ( index < 0 ) {
                return;
            }
            if ( MessageBox.Show ( decorder[index].DecName + "を削除しますか？" , "確認" , MessageBoxButtons.YesNo ) != DialogResult.Yes ) {
                return;
            }

            // Later decoders move up one slot with their favourites, and the freed last slot is
            // left empty for the next add.
            for ( int i = index ; i < numDecorder - 1 ; i++ ) {
                // Only references move. Example with 3 decoders: deleting index 0 moves 1 to 0 and
                // 2 to 1, then slot 2 is reset.
                decorder[i] = decorder[i + 1];
            }
            // The freed slot gets a new object rather than keeping the moved one, so two slots
            // never share a decoder.
            decorder[numDecorder - 1] = new DecorderInf ();
            for ( int j = 0 ; j < 20 ; j++ ) {
                // The new decoder's 20 favourites are filled in as well, as a freshly created
                // DecorderInf holds an array of nulls.
                decorder[numDecorder - 1].Favorite[j] = new FavoriteInf ();
            }
            numDecorder--;

            // Keeps the same row selected unless it was the last; deleting the only decoder yields
            // -1 and clears the selection.
            this.DispList ( Math.Min ( index , numDecorder - 1 ) );
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click ( object sender , EventArgs e ) {
            this.Close ();
        }

        /// <summary>
        /// 画面を閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Closing ( object sender , FormClosingEventArgs e ) {
            //一覧で選択中の行を選択中のデコーダーとして返す
            selDecorder = this.SelectedIndex () + 1;
        }

        /// <summary>
        /// 一覧の選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listDecorder_SelectedIndexChanged ( object sender , EventArgs e ) {
            this.BtnEnable ();
        }

        /// <summary>
        /// デコーダー登録設定画面を表示
        /// </summary>
        /// <param name="index">登録先index</param>
        /// <returns>OKの場合:true</returns>
        private bool ShowEntForm ( int index ) {
            using ( DecorderEntForm frm = new DecorderEntForm () ) {
                frm.DecorderInf = decorder;
                frm.NumDecorder = numDecorder;
                frm.SelIndex = index;
                // The entry form gets the array itself, the count and the target index, and this
                // returns true only on OK.
                return frm.ShowDialog ( this ) == DialogResult.OK;
            }
        }

        /// <summary>
        /// 一覧表示
        /// </summary>
        /// <param name="index">選択する行(-1は選択なし)</param>
        private void DispList ( int index ) {
            // The whole list is rebuilt from the array each time, with rows numbered from 1.
            listDecorder.Items.Clear ();
            for ( int i = 0 ; i < numDecorder ; i++ ) {
                listDecorder.Items.Add ( new ListViewItem ( new string[] {
                    ( i + 1 ).ToString () ,
                    decorder[i].DecName ,
                    decorder[i].DecIP ,
                    decorder[i].PortNo.ToString () } ) );
            }
            if ( index >= 0 && index < numDecorder ) {
                listDecorder.Items[index].Selected = true;
                listDecorder.Items[index].Focused = true;
            }
            // Called here as well so the buttons match the new count even when no row ends up
            // selected.
            this.BtnEnable ();
        }

        /// <summary>
        /// 一覧で選択中のindex
        /// </summary>
        /// <returns>選択なしの場合:-1</returns>
        private int SelectedIndex () {
            if ( listDecorder.SelectedIndices.Count == 0 ) {
                return -1;
            }
            return listDecorder.SelectedIndices[0];
        }

        /// <summary>
        /// ボタンの有効無効
        /// </summary>
        private void BtnEnable () {
            // Adding stops at 16, the array's fixed size.
            btnAdd.Enabled = numDecorder < 16;
            btnEdit.Enabled = this.SelectedIndex () >= 0;
            btnDel.Enabled = this.SelectedIndex () >= 0;
        }
    }
}
