namespace VN_D5_SwitchScreen
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Drawing;
  using System.Reflection;
  using System.Windows.Forms;

  public class VersionForm : Form
  {
    private IContainer components;
    private Button btnOK;
    private Label lblProduct;
    private Label lblVer;
    private PictureBox pictureBox1;
    private Label lblCorp;

    public VersionForm() => this.InitializeComponent();

    private void Form_Load(object sender, EventArgs e)
    {
      this.lblProduct.Text = "VN-D5 画面切り替えツール";
      Version version = Assembly.GetExecutingAssembly().GetName().Version;
      this.lblVer.Text = "SPL3386 Version" + version;
      this.lblCorp.Text = "(C)2018 DORMELIA Public && Industrial Systems Corporation";
      using (Icon icon = Icon.ExtractAssociatedIcon(Process.GetCurrentProcess().MainModule.FileName))
        this.pictureBox1.Image = icon.ToBitmap();
    }

    private void btnOK_Click(object sender, EventArgs e) => this.Close();

    /// <summary>
    /// Frees the designer's component container before the base form is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.btnOK = new Button();
      this.lblProduct = new Label();
      this.lblVer = new Label();
      this.pictureBox1 = new PictureBox();
      this.lblCorp = new Label();
      ((ISupportInitialize) this.pictureBox1).BeginInit();
      this.SuspendLayout();
      this.btnOK.Location = new Point(354, 10);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(71, 35);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      this.lblProduct.AutoSize = true;
      this.lblProduct.Location = new Point(68, 21);
      this.lblProduct.Name = "lblProduct";
      this.lblProduct.Size = new Size(41, 12);
      this.lblProduct.TabIndex = 1;
      this.lblProduct.Text = "製品名";
      this.lblVer.AutoSize = true;
      this.lblVer.Location = new Point(68, 56);
      this.lblVer.Name = "lblVer";
      this.lblVer.Size = new Size(131, 12);
      this.lblVer.TabIndex = 2;
      this.lblVer.Text = "プログラム番号＆バージョン";
      this.pictureBox1.Location = new Point(15, 28);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new Size(32, 32);
      this.pictureBox1.TabIndex = 3;
      this.pictureBox1.TabStop = false;
      this.lblCorp.AutoSize = true;
      this.lblCorp.Location = new Point(68, 91);
      this.lblCorp.Name = "lblCorp";
      this.lblCorp.Size = new Size(41, 12);
      this.lblCorp.TabIndex = 4;
      this.lblCorp.Text = "会社名";
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(437, 120);
      this.Controls.Add(this.lblCorp);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.lblVer);
      this.Controls.Add(this.lblProduct);
      this.Controls.Add(this.btnOK);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (VersionForm);
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "VN-D5 画面切り替えツール";
      this.Load += new EventHandler(this.Form_Load);
      ((ISupportInitialize) this.pictureBox1).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
