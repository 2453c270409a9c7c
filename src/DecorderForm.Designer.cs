namespace VN_D5_SwitchScreen
{
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// デコーダー一覧Form
    /// </summary>
    public partial class DecorderForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースを破棄します。
        /// </summary> 
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定</param> 
        protected override void Dispose ( bool disposing ) {
            if ( disposing && components != null ) {
                components.Dispose ();
            }
            base.Dispose ( disposing );
        }
        #region Windows フォーム デザイナで生成されたコード 
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary> 
        private void InitializeComponent () {
            this.listDecorder = new System.Windows.Forms.ListView ();
            this.colNo = new System.Windows.Forms.ColumnHeader ();
            this.colName = new System.Windows.Forms.ColumnHeader ();
            this.colIPAddress = new System.Windows.Forms.ColumnHeader ();
            this.colPort = new System.Windows.Forms.ColumnHeader ();
            this.btnAdd = new System.Windows.Forms.Button ();
            this.btnEdit = new System.Windows.Forms.Button ();
            this.btnDel = new System.Windows.Forms.Button ();
            this.btnClose = new System.Windows.Forms.Button ();
            this.SuspendLayout ();
            // 
            // listDecorder
            // 
            this.listDecorder.Columns.AddRange ( new System.Windows.Forms.ColumnHeader[] {
            this.colNo,
            this.colName,
            this.colIPAddress,
            this.colPort} );
            this.listDecorder.FullRowSelect = true;
            this.listDecorder.HideSelection = false;
            this.listDecorder.Location = new System.Drawing.Point ( 12 , 12 );
            this.listDecorder.MultiSelect = false;
            this.listDecorder.Name = "listDecorder";
            this.listDecorder.Size = new System.Drawing.Size ( 400 , 300 );
            this.listDecorder.TabIndex = 0;
            this.listDecorder.View = System.Windows.Forms.View.Details;
            this.listDecorder.SelectedIndexChanged += new System.EventHandler ( this.listDecorder_SelectedIndexChanged );
            // 
            // colNo
            // 
            this.colNo.Text = "No.";
            this.colNo.Width = 40;
            // 
            // colName
            // 
            this.colName.Text = "デコーダー名";
            this.colName.Width = 170;
            // 
            // colIPAddress
            // 
            this.colIPAddress.Text = "IPアドレス";
            this.colIPAddress.Width = 120;
            // 
            // colPort
            // 
            this.colPort.Text = "ポート";
            this.colPort.Width = 60;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point ( 427 , 12 );
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size ( 74 , 46 );
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler ( this.btnAdd_Click );
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point ( 427 , 70 );
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size ( 74 , 46 );
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "変更";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler ( this.btnEdit_Click );
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point ( 427 , 128 );
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size ( 74 , 46 );
            this.btnDel.TabIndex = 3;
            this.btnDel.Text = "削除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler ( this.btnDel_Click );
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point ( 427 , 266 );
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size ( 74 , 46 );
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler ( this.btnClose_Click );
            // 
            // DecorderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF ( 6F , 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size ( 513 , 324 );
            this.Controls.Add ( this.btnClose );
            this.Controls.Add ( this.btnDel );
            this.Controls.Add ( this.btnEdit );
            this.Controls.Add ( this.btnAdd );
            this.Controls.Add ( this.listDecorder );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DecorderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "デコーダー登録";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler ( this.Form_Closing );
            this.Load += new System.EventHandler ( this.Form_Load );
            this.ResumeLayout ( false );
        }
        #endregion
        private ListView listDecorder;
        private ColumnHeader colNo;
        private ColumnHeader colName;
        private ColumnHeader colIPAddress;
        private ColumnHeader colPort;
        internal Button btnAdd;
        internal Button btnEdit;
        internal Button btnDel;
        internal Button btnClose;
    }
}
