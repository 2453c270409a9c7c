namespace VN_D5_SwitchScreen
{
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// デコーダー登録Form
    /// </summary>
    public partial class DecorderEntForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.btnCancel = new System.Windows.Forms.Button ();
            this.btnOK = new System.Windows.Forms.Button ();
            this.txtPassword = new System.Windows.Forms.TextBox ();
            this.txtIPAddress = new System.Windows.Forms.TextBox ();
            this.Label4 = new System.Windows.Forms.Label ();
            this.Label3 = new System.Windows.Forms.Label ();
            this.Label2 = new System.Windows.Forms.Label ();
            this.Label1 = new System.Windows.Forms.Label ();
            this.comboUser = new System.Windows.Forms.ComboBox ();
            this.label5 = new System.Windows.Forms.Label ();
            this.txtPortNo = new System.Windows.Forms.TextBox ();
            this.txtDecorderName = new VN_D5_SwitchScreen.MaxByteLengthTextBox ();
            this.SuspendLayout ();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point ( 335 , 94 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size ( 74 , 46 );
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler ( this.btnCancel_Click );
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point ( 335 , 27 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size ( 74 , 46 );
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler ( this.btnOK_Click );
            // 
            // txtPassword
            // 
            this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassword.Location = new System.Drawing.Point ( 107 , 155 );
            this.txtPassword.MaxLength = 32;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size ( 200 , 19 );
            this.txtPassword.TabIndex = 10;
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIPAddress.Location = new System.Drawing.Point ( 107 , 59 );
            this.txtIPAddress.MaxLength = 15;
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size ( 200 , 19 );
            this.txtIPAddress.TabIndex = 4;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point ( 24 , 158 );
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size ( 52 , 12 );
            this.Label4.TabIndex = 9;
            this.Label4.Text = "パスワード";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point ( 24 , 126 );
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size ( 57 , 12 );
            this.Label3.TabIndex = 7;
            this.Label3.Text = "ユーザー名";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point ( 24 , 62 );
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size ( 51 , 12 );
            this.Label2.TabIndex = 3;
            this.Label2.Text = "IPアドレス";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point ( 24 , 30 );
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size ( 64 , 12 );
            this.Label1.TabIndex = 1;
            this.Label1.Text = "デコーダー名";
            // 
            // comboUser
            // 
            this.comboUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUser.FormattingEnabled = true;
            this.comboUser.Location = new System.Drawing.Point ( 107 , 123 );
            this.comboUser.Name = "comboUser";
            this.comboUser.Size = new System.Drawing.Size ( 200 , 20 );
            this.comboUser.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point ( 24 , 94 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size ( 33 , 12 );
            this.label5.TabIndex = 5;
            this.label5.Text = "ポート";
            // 
            // txtPortNo
            // 
            this.txtPortNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPortNo.Location = new System.Drawing.Point ( 107 , 91 );
            this.txtPortNo.MaxLength = 5;
            this.txtPortNo.Name = "txtPortNo";
            this.txtPortNo.Size = new System.Drawing.Size ( 200 , 19 );
            this.txtPortNo.TabIndex = 6;
            // 
            // txtDecorderName
            // 
            this.txtDecorderName.Location = new System.Drawing.Point ( 107 , 27 );
            this.txtDecorderName.MaxByteLength = 32;
            this.txtDecorderName.Name = "txtDecorderName";
            this.txtDecorderName.Size = new System.Drawing.Size ( 200 , 19 );
            this.txtDecorderName.TabIndex = 2;
            // 
            // DecorderEntForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF ( 6F , 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size ( 428 , 192 );
            this.Controls.Add ( this.txtPortNo );
            this.Controls.Add ( this.label5 );
            this.Controls.Add ( this.comboUser );
            this.Controls.Add ( this.txtDecorderName );
            this.Controls.Add ( this.btnCancel );
            this.Controls.Add ( this.btnOK );
            this.Controls.Add ( this.txtPassword );
            this.Controls.Add ( this.txtIPAddress );
            this.Controls.Add ( this.Label4 );
            this.Controls.Add ( this.Label3 );
            this.Controls.Add ( this.Label2 );
            this.Controls.Add ( this.Label1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DecorderEntForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "デコーダー登録設定";
            this.Load += new System.EventHandler ( this.Form_Load );
            this.ResumeLayout ( false );
            this.PerformLayout ();
        }
        #endregion
        internal Button btnCancel;
        internal Button btnOK;
        internal Label Label4;
        internal Label Label3;
        internal Label Label2;
        internal Label Label1;
        private TextBox txtPassword;
        private TextBox txtIPAddress;
        private MaxByteLengthTextBox txtDecorderName;
        private ComboBox comboUser;
        internal Label label5;
        private TextBox txtPortNo;
    }
}
