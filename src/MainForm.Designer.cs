namespace VN_D5_SwitchScreen
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.SetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDecorder = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFavorite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemLarge = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMiddle = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSmall = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemBtnRow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRow1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRow2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRow3 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRow4 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRow5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemTopMost = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDisp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemVer = new System.Windows.Forms.ToolStripMenuItem();
            this.comboDecorder = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnFavorite20 = new System.Windows.Forms.Button();
            this.btnFavorite16 = new System.Windows.Forms.Button();
            this.btnFavorite12 = new System.Windows.Forms.Button();
            this.btnFavorite08 = new System.Windows.Forms.Button();
            this.btnFavorite19 = new System.Windows.Forms.Button();
            this.btnFavorite15 = new System.Windows.Forms.Button();
            this.btnFavorite11 = new System.Windows.Forms.Button();
            this.btnFavorite07 = new System.Windows.Forms.Button();
            this.btnFavorite18 = new System.Windows.Forms.Button();
            this.btnFavorite14 = new System.Windows.Forms.Button();
            this.btnFavorite10 = new System.Windows.Forms.Button();
            this.btnFavorite06 = new System.Windows.Forms.Button();
            this.btnFavorite17 = new System.Windows.Forms.Button();
            this.btnFavorite13 = new System.Windows.Forms.Button();
            this.btnFavorite09 = new System.Windows.Forms.Button();
            this.btnFavorite05 = new System.Windows.Forms.Button();
            this.btnFavorite04 = new System.Windows.Forms.Button();
            this.btnFavorite03 = new System.Windows.Forms.Button();
            this.btnFavorite02 = new System.Windows.Forms.Button();
            this.btnFavorite01 = new System.Windows.Forms.Button();
            this.comboDirect = new System.Windows.Forms.ComboBox();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SetToolStripMenuItem,
            this.ヘルプToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(714, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // SetToolStripMenuItem
            // 
            this.SetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDecorder,
            this.MenuItemFavorite,
            this.toolStripSeparator1,
            this.MenuItemLarge,
            this.MenuItemMiddle,
            this.MenuItemSmall,
            this.toolStripSeparator2,
            this.MenuItemBtnRow,
            this.toolStripSeparator3,
            this.MenuItemTopMost,
            this.toolStripSeparator5,
            this.MenuItemExit});
            this.SetToolStripMenuItem.Name = "SetToolStripMenuItem";
            this.SetToolStripMenuItem.Size = new System.Drawing.Size(44, 22);
            this.SetToolStripMenuItem.Text = "設定";
            // 
            // MenuItemDecorder
            // 
            this.MenuItemDecorder.Name = "MenuItemDecorder";
            this.MenuItemDecorder.Size = new System.Drawing.Size(164, 22);
            this.MenuItemDecorder.Text = "デコーダー登録";
            this.MenuItemDecorder.Click += new System.EventHandler(this.MenuItemDecorder_Click);
            // 
            // MenuItemFavorite
            // 
            this.MenuItemFavorite.Name = "MenuItemFavorite";
            this.MenuItemFavorite.Size = new System.Drawing.Size(164, 22);
            this.MenuItemFavorite.Text = "お気に入り登録";
            this.MenuItemFavorite.Click += new System.EventHandler(this.MenuItemFavorite_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(161, 6);
            // 
            // MenuItemLarge
            // 
            this.MenuItemLarge.Name = "MenuItemLarge";
            this.MenuItemLarge.ShowShortcutKeys = false;
            this.MenuItemLarge.Size = new System.Drawing.Size(164, 22);
            this.MenuItemLarge.Text = "画面サイズ　大";
            this.MenuItemLarge.Click += new System.EventHandler(this.MenuItemLarge_Click);
            // 
            // MenuItemMiddle
            // 
            this.MenuItemMiddle.Checked = true;
            this.MenuItemMiddle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemMiddle.Name = "MenuItemMiddle";
            this.MenuItemMiddle.ShowShortcutKeys = false;
            this.MenuItemMiddle.Size = new System.Drawing.Size(164, 22);
            this.MenuItemMiddle.Text = "画面サイズ　中";
            this.MenuItemMiddle.Click += new System.EventHandler(this.MenuItemMiddle_Click);
            // 
            // MenuItemSmall
            // 
            this.MenuItemSmall.Name = "MenuItemSmall";
            this.MenuItemSmall.ShowShortcutKeys = false;
            this.MenuItemSmall.Size = new System.Drawing.Size(164, 22);
            this.MenuItemSmall.Text = "画面サイズ　小";
            this.MenuItemSmall.Click += new System.EventHandler(this.MenuItemSmall_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(161, 6);
            // 
            // MenuItemBtnRow
            // 
            this.MenuItemBtnRow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemRow1,
            this.MenuItemRow2,
            this.MenuItemRow3,
            this.MenuItemRow4,
            this.MenuItemRow5});
            this.MenuItemBtnRow.Name = "MenuItemBtnRow";
            this.MenuItemBtnRow.Size = new System.Drawing.Size(164, 22);
            this.MenuItemBtnRow.Text = "ボタン表示行";
            // 
            // MenuItemRow1
            // 
            this.MenuItemRow1.Name = "MenuItemRow1";
            this.MenuItemRow1.Size = new System.Drawing.Size(95, 22);
            this.MenuItemRow1.Text = "1行";
            this.MenuItemRow1.Click += new System.EventHandler(this.MenuItemRow1_Click);
            // 
            // MenuItemRow2
            // 
            this.MenuItemRow2.Name = "MenuItemRow2";
            this.MenuItemRow2.Size = new System.Drawing.Size(95, 22);
            this.MenuItemRow2.Text = "2行";
            this.MenuItemRow2.Click += new System.EventHandler(this.MenuItemRow2_Click);
            // 
            // MenuItemRow3
            // 
            this.MenuItemRow3.Name = "MenuItemRow3";
            this.MenuItemRow3.Size = new System.Drawing.Size(95, 22);
            this.MenuItemRow3.Text = "3行";
            this.MenuItemRow3.Click += new System.EventHandler(this.MenuItemRow3_Click);
            // 
            // MenuItemRow4
            // 
            this.MenuItemRow4.Name = "MenuItemRow4";
            this.MenuItemRow4.Size = new System.Drawing.Size(95, 22);
            this.MenuItemRow4.Text = "4行";
            this.MenuItemRow4.Click += new System.EventHandler(this.MenuItemRow4_Click);
            // 
            // MenuItemRow5
            // 
            this.MenuItemRow5.Checked = true;
            this.MenuItemRow5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemRow5.Name = "MenuItemRow5";
            this.MenuItemRow5.Size = new System.Drawing.Size(95, 22);
            this.MenuItemRow5.Text = "5行";
            this.MenuItemRow5.Click += new System.EventHandler(this.MenuItemRow5_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(161, 6);
            // 
            // MenuItemTopMost
            // 
            this.MenuItemTopMost.Checked = true;
            this.MenuItemTopMost.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemTopMost.Name = "MenuItemTopMost";
            this.MenuItemTopMost.ShowShortcutKeys = false;
            this.MenuItemTopMost.Size = new System.Drawing.Size(164, 22);
            this.MenuItemTopMost.Text = "常に最前面に表示";
            this.MenuItemTopMost.Click += new System.EventHandler(this.MenuItemTopMost_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(161, 6);
            // 
            // MenuItemExit
            // 
            this.MenuItemExit.Name = "MenuItemExit";
            this.MenuItemExit.Size = new System.Drawing.Size(164, 22);
            this.MenuItemExit.Text = "終了";
            this.MenuItemExit.Click += new System.EventHandler(this.MenuItemExit_Click);
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDisp,
            this.toolStripSeparator4,
            this.MenuItemVer});
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(56, 22);
            this.ヘルプToolStripMenuItem.Text = "ヘルプ";
            // 
            // MenuItemDisp
            // 
            this.MenuItemDisp.Name = "MenuItemDisp";
            this.MenuItemDisp.Size = new System.Drawing.Size(160, 22);
            this.MenuItemDisp.Text = "ヘルプの表示";
            this.MenuItemDisp.Click += new System.EventHandler(this.MenuItemDisp_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(157, 6);
            // 
            // MenuItemVer
            // 
            this.MenuItemVer.Name = "MenuItemVer";
            this.MenuItemVer.Size = new System.Drawing.Size(160, 22);
            this.MenuItemVer.Text = "バージョン情報";
            this.MenuItemVer.Click += new System.EventHandler(this.MenuItemVer_Click);
            // 
            // comboDecorder
            // 
            this.comboDecorder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDecorder.FormattingEnabled = true;
            this.comboDecorder.Location = new System.Drawing.Point(23, 48);
            this.comboDecorder.MaxDropDownItems = 16;
            this.comboDecorder.Name = "comboDecorder";
            this.comboDecorder.Size = new System.Drawing.Size(215, 20);
            this.comboDecorder.TabIndex = 2;
            this.comboDecorder.SelectedIndexChanged += new System.EventHandler(this.comboDecorder_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnFavorite20);
            this.groupBox1.Controls.Add(this.btnFavorite16);
            this.groupBox1.Controls.Add(this.btnFavorite12);
            this.groupBox1.Controls.Add(this.btnFavorite08);
            this.groupBox1.Controls.Add(this.btnFavorite19);
            this.groupBox1.Controls.Add(this.btnFavorite15);
            this.groupBox1.Controls.Add(this.btnFavorite11);
            this.groupBox1.Controls.Add(this.btnFavorite07);
            this.groupBox1.Controls.Add(this.btnFavorite18);
            this.groupBox1.Controls.Add(this.btnFavorite14);
            this.groupBox1.Controls.Add(this.btnFavorite10);
            this.groupBox1.Controls.Add(this.btnFavorite06);
            this.groupBox1.Controls.Add(this.btnFavorite17);
            this.groupBox1.Controls.Add(this.btnFavorite13);
            this.groupBox1.Controls.Add(this.btnFavorite09);
            this.groupBox1.Controls.Add(this.btnFavorite05);
            this.groupBox1.Controls.Add(this.btnFavorite04);
            this.groupBox1.Controls.Add(this.btnFavorite03);
            this.groupBox1.Controls.Add(this.btnFavorite02);
            this.groupBox1.Controls.Add(this.btnFavorite01);
            this.groupBox1.Location = new System.Drawing.Point(41, 93);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(632, 424);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // btnFavorite20
            // 
            this.btnFavorite20.Enabled = false;
            this.btnFavorite20.Location = new System.Drawing.Point(480, 344);
            this.btnFavorite20.Name = "btnFavorite20";
            this.btnFavorite20.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite20.TabIndex = 18;
            this.btnFavorite20.UseMnemonic = false;
            this.btnFavorite20.UseVisualStyleBackColor = true;
            this.btnFavorite20.Click += new System.EventHandler(this.btnFavorite20_Click);
            // 
            // btnFavorite16
            // 
            this.btnFavorite16.Enabled = false;
            this.btnFavorite16.Location = new System.Drawing.Point(480, 264);
            this.btnFavorite16.Name = "btnFavorite16";
            this.btnFavorite16.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite16.TabIndex = 17;
            this.btnFavorite16.UseMnemonic = false;
            this.btnFavorite16.UseVisualStyleBackColor = true;
            this.btnFavorite16.Click += new System.EventHandler(this.btnFavorite16_Click);
            // 
            // btnFavorite12
            // 
            this.btnFavorite12.Enabled = false;
            this.btnFavorite12.Location = new System.Drawing.Point(480, 184);
            this.btnFavorite12.Name = "btnFavorite12";
            this.btnFavorite12.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite12.TabIndex = 16;
            this.btnFavorite12.UseMnemonic = false;
            this.btnFavorite12.UseVisualStyleBackColor = true;
            this.btnFavorite12.Click += new System.EventHandler(this.btnFavorite12_Click);
            // 
            // btnFavorite08
            // 
            this.btnFavorite08.Enabled = false;
            this.btnFavorite08.Location = new System.Drawing.Point(480, 104);
            this.btnFavorite08.Name = "btnFavorite08";
            this.btnFavorite08.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite08.TabIndex = 15;
            this.btnFavorite08.UseMnemonic = false;
            this.btnFavorite08.UseVisualStyleBackColor = true;
            this.btnFavorite08.Click += new System.EventHandler(this.btnFavorite08_Click);
            // 
            // btnFavorite19
            // 
            this.btnFavorite19.Enabled = false;
            this.btnFavorite19.Location = new System.Drawing.Point(328, 344);
            this.btnFavorite19.Name = "btnFavorite19";
            this.btnFavorite19.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite19.TabIndex = 14;
            this.btnFavorite19.UseMnemonic = false;
            this.btnFavorite19.UseVisualStyleBackColor = true;
            this.btnFavorite19.Click += new System.EventHandler(this.btnFavorite19_Click);
            // 
            // btnFavorite15
            // 
            this.btnFavorite15.Enabled = false;
            this.btnFavorite15.Location = new System.Drawing.Point(328, 264);
            this.btnFavorite15.Name = "btnFavorite15";
            this.btnFavorite15.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite15.TabIndex = 13;
            this.btnFavorite15.UseMnemonic = false;
            this.btnFavorite15.UseVisualStyleBackColor = true;
            this.btnFavorite15.Click += new System.EventHandler(this.btnFavorite15_Click);
            // 
            // btnFavorite11
            // 
            this.btnFavorite11.Enabled = false;
            this.btnFavorite11.Location = new System.Drawing.Point(328, 184);
            this.btnFavorite11.Name = "btnFavorite11";
            this.btnFavorite11.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite11.TabIndex = 12;
            this.btnFavorite11.UseMnemonic = false;
            this.btnFavorite11.UseVisualStyleBackColor = true;
            this.btnFavorite11.Click += new System.EventHandler(this.btnFavorite11_Click);
            // 
            // btnFavorite07
            // 
            this.btnFavorite07.Enabled = false;
            this.btnFavorite07.Location = new System.Drawing.Point(328, 104);
            this.btnFavorite07.Name = "btnFavorite07";
            this.btnFavorite07.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite07.TabIndex = 11;
            this.btnFavorite07.UseMnemonic = false;
            this.btnFavorite07.UseVisualStyleBackColor = true;
            this.btnFavorite07.Click += new System.EventHandler(this.btnFavorite07_Click);
            // 
            // btnFavorite18
            // 
            this.btnFavorite18.Enabled = false;
            this.btnFavorite18.Location = new System.Drawing.Point(176, 344);
            this.btnFavorite18.Name = "btnFavorite18";
            this.btnFavorite18.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite18.TabIndex = 10;
            this.btnFavorite18.UseMnemonic = false;
            this.btnFavorite18.UseVisualStyleBackColor = true;
            this.btnFavorite18.Click += new System.EventHandler(this.btnFavorite18_Click);
            // 
            // btnFavorite14
            // 
            this.btnFavorite14.Enabled = false;
            this.btnFavorite14.Location = new System.Drawing.Point(176, 264);
            this.btnFavorite14.Name = "btnFavorite14";
            this.btnFavorite14.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite14.TabIndex = 9;
            this.btnFavorite14.UseMnemonic = false;
            this.btnFavorite14.UseVisualStyleBackColor = true;
            this.btnFavorite14.Click += new System.EventHandler(this.btnFavorite14_Click);
            // 
            // btnFavorite10
            // 
            this.btnFavorite10.Enabled = false;
            this.btnFavorite10.Location = new System.Drawing.Point(176, 184);
            this.btnFavorite10.Name = "btnFavorite10";
            this.btnFavorite10.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite10.TabIndex = 8;
            this.btnFavorite10.UseMnemonic = false;
            this.btnFavorite10.UseVisualStyleBackColor = true;
            this.btnFavorite10.Click += new System.EventHandler(this.btnFavorite10_Click);
            // 
            // btnFavorite06
            // 
            this.btnFavorite06.Enabled = false;
            this.btnFavorite06.Location = new System.Drawing.Point(176, 104);
            this.btnFavorite06.Name = "btnFavorite06";
            this.btnFavorite06.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite06.TabIndex = 4;
            this.btnFavorite06.UseMnemonic = false;
            this.btnFavorite06.UseVisualStyleBackColor = true;
            this.btnFavorite06.Click += new System.EventHandler(this.btnFavorite06_Click);
            // 
            // btnFavorite17
            // 
            this.btnFavorite17.Enabled = false;
            this.btnFavorite17.Location = new System.Drawing.Point(24, 344);
            this.btnFavorite17.Name = "btnFavorite17";
            this.btnFavorite17.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite17.TabIndex = 7;
            this.btnFavorite17.UseMnemonic = false;
            this.btnFavorite17.UseVisualStyleBackColor = true;
            this.btnFavorite17.Click += new System.EventHandler(this.btnFavorite17_Click);
            // 
            // btnFavorite13
            // 
            this.btnFavorite13.Enabled = false;
            this.btnFavorite13.Location = new System.Drawing.Point(24, 264);
            this.btnFavorite13.Name = "btnFavorite13";
            this.btnFavorite13.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite13.TabIndex = 6;
            this.btnFavorite13.UseMnemonic = false;
            this.btnFavorite13.UseVisualStyleBackColor = true;
            this.btnFavorite13.Click += new System.EventHandler(this.btnFavorite13_Click);
            // 
            // btnFavorite09
            // 
            this.btnFavorite09.Enabled = false;
            this.btnFavorite09.Location = new System.Drawing.Point(24, 184);
            this.btnFavorite09.Name = "btnFavorite09";
            this.btnFavorite09.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite09.TabIndex = 5;
            this.btnFavorite09.UseMnemonic = false;
            this.btnFavorite09.UseVisualStyleBackColor = true;
            this.btnFavorite09.Click += new System.EventHandler(this.btnFavorite09_Click);
            // 
            // btnFavorite05
            // 
            this.btnFavorite05.Enabled = false;
            this.btnFavorite05.Location = new System.Drawing.Point(24, 104);
            this.btnFavorite05.Name = "btnFavorite05";
            this.btnFavorite05.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite05.TabIndex = 4;
            this.btnFavorite05.UseMnemonic = false;
            this.btnFavorite05.UseVisualStyleBackColor = true;
            this.btnFavorite05.Click += new System.EventHandler(this.btnFavorite05_Click);
            // 
            // btnFavorite04
            // 
            this.btnFavorite04.Enabled = false;
            this.btnFavorite04.Location = new System.Drawing.Point(480, 24);
            this.btnFavorite04.Name = "btnFavorite04";
            this.btnFavorite04.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite04.TabIndex = 3;
            this.btnFavorite04.UseMnemonic = false;
            this.btnFavorite04.UseVisualStyleBackColor = true;
            this.btnFavorite04.Click += new System.EventHandler(this.btnFavorite04_Click);
            // 
            // btnFavorite03
            // 
            this.btnFavorite03.Enabled = false;
            this.btnFavorite03.Location = new System.Drawing.Point(328, 24);
            this.btnFavorite03.Name = "btnFavorite03";
            this.btnFavorite03.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite03.TabIndex = 2;
            this.btnFavorite03.UseMnemonic = false;
            this.btnFavorite03.UseVisualStyleBackColor = true;
            this.btnFavorite03.Click += new System.EventHandler(this.btnFavorite03_Click);
            // 
            // btnFavorite02
            // 
            this.btnFavorite02.Enabled = false;
            this.btnFavorite02.Location = new System.Drawing.Point(176, 24);
            this.btnFavorite02.Name = "btnFavorite02";
            this.btnFavorite02.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite02.TabIndex = 1;
            this.btnFavorite02.UseMnemonic = false;
            this.btnFavorite02.UseVisualStyleBackColor = true;
            this.btnFavorite02.Click += new System.EventHandler(this.btnFavorite02_Click);
            // 
            // btnFavorite01
            // 
            this.btnFavorite01.Enabled = false;
            this.btnFavorite01.Location = new System.Drawing.Point(24, 24);
            this.btnFavorite01.Name = "btnFavorite01";
            this.btnFavorite01.Size = new System.Drawing.Size(128, 64);
            this.btnFavorite01.TabIndex = 0;
            this.btnFavorite01.UseMnemonic = false;
            this.btnFavorite01.UseVisualStyleBackColor = true;
            this.btnFavorite01.Click += new System.EventHandler(this.btnFavorite01_Click);
            // 
            // comboDirect
            // 
            this.comboDirect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDirect.FormattingEnabled = true;
            this.comboDirect.Location = new System.Drawing.Point(248, 48);
            this.comboDirect.MaxDropDownItems = 16;
            this.comboDirect.Name = "comboDirect";
            this.comboDirect.Size = new System.Drawing.Size(215, 20);
            this.comboDirect.TabIndex = 4;
            this.comboDirect.SelectedIndexChanged += new System.EventHandler(this.comboDirect_SelectedIndexChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 532);
            this.Controls.Add(this.comboDirect);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.comboDecorder);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "VN-D5 画面切り替えツール";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Closed);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Resize += new System.EventHandler(this.Form_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem SetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDecorder;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFavorite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemLarge;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMiddle;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSmall;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemTopMost;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem MenuItemExit;
        private System.Windows.Forms.ComboBox comboDecorder;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnFavorite20;
        private System.Windows.Forms.Button btnFavorite16;
        private System.Windows.Forms.Button btnFavorite12;
        private System.Windows.Forms.Button btnFavorite08;
        private System.Windows.Forms.Button btnFavorite19;
        private System.Windows.Forms.Button btnFavorite15;
        private System.Windows.Forms.Button btnFavorite11;
        private System.Windows.Forms.Button btnFavorite07;
        private System.Windows.Forms.Button btnFavorite18;
        private System.Windows.Forms.Button btnFavorite14;
        private System.Windows.Forms.Button btnFavorite10;
        private System.Windows.Forms.Button btnFavorite06;
        private System.Windows.Forms.Button btnFavorite17;
        private System.Windows.Forms.Button btnFavorite13;
        private System.Windows.Forms.Button btnFavorite09;
        private System.Windows.Forms.Button btnFavorite05;
        private System.Windows.Forms.Button btnFavorite04;
        private System.Windows.Forms.Button btnFavorite03;
        private System.Windows.Forms.Button btnFavorite02;
        private System.Windows.Forms.Button btnFavorite01;
        private System.Windows.Forms.ComboBox comboDirect;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDisp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem MenuItemVer;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBtnRow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRow1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRow2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRow3;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRow4;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRow5;
    }
}
