/*
 * A dialog for filling a decoder's 20 favorite slots with cameras, views and sequential patterns.
 * On load it draws a numbered 4x5 slot map, builds a tree of the registered items from the
 * xmlReadWrite tables, fills the grid from decorder.Favorite, and paints red any row whose stored
 * code and name no longer match a tree node. The user puts tree leaves into grid rows by button,
 * double-click or drag-and-drop; each row keeps its code in hidden column 0 and its name in column
 * 2. Only OK writes the rows back to decorder.Favorite, and the read button reloads the decoder's
 * settings and rebuilds the tree.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

namespace VN_D5_SwitchScreen
{
	public class FavoriteForm : Form
	{
		private IContainer components;

		internal Button btnOK;

		internal Button btnDown;

		internal Button btnUp;

		internal Button btnDel;

		internal Button btnEnt;

		private TreeView TreeView1;

		private DataGridView dataGridView1;

		private DataGridViewTextBoxColumn ColCamNo;

		private DataGridViewTextBoxColumn ColNo;

		private DataGridViewTextBoxColumn ColName;

		internal Button btnCancel;

		private Button btnRead;

		private PictureBox pictureBox1;

		/// <summary>
		/// Used only by btnRead_Click to fetch the decoder's settings file before it is parsed.
		/// </summary>
		private SocketCom socketCom;

		/// <summary>
		/// Holds the Camera (256), View (64) and Seq (16) tables that the tree builders and the
		/// registration checks index; whatever instance is held when Load runs is the one the tree
		/// is built from.
		/// </summary>
		private XmlReadWrite xmlReadWrite;

		/// <summary>
		/// Supplies Favorite, DecIP and DecName; Load reads it, so it must be assigned through
		/// Decorder before the form is shown.
		/// </summary>
		private DecorderInf decorder;

		/// <summary>
		/// The tree node highlighted by TreeView1_Leave, so that TreeView1_Enter can undo that
		/// highlight; DispTreeView gives it a first value.
		/// </summary>
		private TreeNode selectNode;

		/// <summary>
		/// Count of registered cameras found by SetNodeCam; zero disables the tree and the register
		/// button and makes ChkFavorite skip its check.
		/// </summary>
		private int numCam;

		private int numView;

		private int numSeq;

		protected override void Dispose(bool disposing)
		{
			checked
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// The grid forbids adding rows, so its rows come only from DispFavorite; ColCamNo is
		/// hidden and holds the item code that btnOK_Click saves, ColName holds the shown name.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			btnOK = new Button();
			btnDown = new Button();
			btnUp = new Button();
			btnDel = new Button();
			btnEnt = new Button();
			TreeView1 = new TreeView();
			dataGridView1 = new DataGridView();
			ColCamNo = new DataGridViewTextBoxColumn();
			ColNo = new DataGridViewTextBoxColumn();
			ColName = new DataGridViewTextBoxColumn();
			btnCancel = new Button();
			btnRead = new Button();
			pictureBox1 = new PictureBox();
			((ISupportInitialize)dataGridView1).BeginInit();
			((ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			btnOK.Location = new Point(686, 12);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(92, 33);
			btnOK.TabIndex = 13;
			btnOK.Text = "OK";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new EventHandler(btnOK_Click);
			btnDown.Location = new Point(614, 590);
			btnDown.Name = "btnDown";
			btnDown.Size = new Size(105, 21);
			btnDown.TabIndex = 15;
			btnDown.Text = "選択項目を下へ";
			btnDown.UseVisualStyleBackColor = true;
			btnDown.Click += new EventHandler(btnDown_Click);
			btnUp.Location = new Point(503, 590);
			btnUp.Name = "btnUp";
			btnUp.Size = new Size(105, 21);
			btnUp.TabIndex = 14;
			btnUp.Text = "選択項目を上へ";
			btnUp.UseVisualStyleBackColor = true;
			btnUp.Click += new EventHandler(btnUp_Click);
			btnDel.Location = new Point(352, 356);
			btnDel.Name = "btnDel";
			btnDel.Size = new Size(75, 30);
			btnDel.TabIndex = 12;
			btnDel.Text = "削除";
			btnDel.UseVisualStyleBackColor = true;
			btnDel.Click += new EventHandler(btnDel_Click);
			btnEnt.Location = new Point(352, 306);
			btnEnt.Name = "btnEnt";
			btnEnt.Size = new Size(75, 30);
			btnEnt.TabIndex = 11;
			btnEnt.Text = "登録 >>";
			btnEnt.UseVisualStyleBackColor = true;
			btnEnt.Click += new EventHandler(btnEnt_Click);
			TreeView1.AllowDrop = true;
			TreeView1.Location = new Point(19, 136);
			TreeView1.Name = "TreeView1";
			TreeView1.Size = new Size(319, 441);
			TreeView1.TabIndex = 10;
			TreeView1.ItemDrag += new ItemDragEventHandler(TreeView1_ItemDrag);
			TreeView1.Enter += new EventHandler(TreeView1_Enter);
			TreeView1.Leave += new EventHandler(TreeView1_Leave);
			TreeView1.MouseDoubleClick += new MouseEventHandler(TreeView1_MouseDoubleClick);
			dataGridView1.AllowDrop = true;
			dataGridView1.AllowUserToAddRows = false;
			dataGridView1.AllowUserToDeleteRows = false;
			dataGridView1.AllowUserToResizeColumns = false;
			dataGridView1.AllowUserToResizeRows = false;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = SystemColors.Control;
			dataGridViewCellStyle.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridView1.Columns.AddRange(ColCamNo, ColNo, ColName);
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
			dataGridView1.Location = new Point(440, 136);
			dataGridView1.MultiSelect = false;
			dataGridView1.Name = "dataGridView1";
			dataGridView1.RowHeadersVisible = false;
			dataGridView1.RowTemplate.Height = 21;
			dataGridView1.ScrollBars = ScrollBars.None;
			dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridView1.Size = new Size(338, 443);
			dataGridView1.TabIndex = 17;
			dataGridView1.TabStop = false;
			dataGridView1.SelectionChanged += new EventHandler(dataGridView1_SelectionChanged);
			dataGridView1.DragDrop += new DragEventHandler(dataGridView1_DragDrop);
			dataGridView1.DragEnter += new DragEventHandler(dataGridView1_DragEnter);
			ColCamNo.HeaderText = "カメラNo.";
			ColCamNo.Name = "ColCamNo";
			ColCamNo.ReadOnly = true;
			ColCamNo.Resizable = DataGridViewTriState.False;
			ColCamNo.SortMode = DataGridViewColumnSortMode.NotSortable;
			ColCamNo.Visible = false;
			ColCamNo.Width = 5;
			ColNo.HeaderText = "No.";
			ColNo.Name = "ColNo";
			ColNo.ReadOnly = true;
			ColNo.SortMode = DataGridViewColumnSortMode.NotSortable;
			ColNo.Width = 35;
			ColName.HeaderText = "登録名";
			ColName.Name = "ColName";
			ColName.ReadOnly = true;
			ColName.Resizable = DataGridViewTriState.False;
			ColName.SortMode = DataGridViewColumnSortMode.NotSortable;
			ColName.Width = 300;
			btnCancel.Location = new Point(686, 51);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(92, 33);
			btnCancel.TabIndex = 18;
			btnCancel.Text = "キャンセル";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new EventHandler(btnCancel_Click);
			btnRead.Location = new Point(19, 589);
			btnRead.Name = "btnRead";
			btnRead.Size = new Size(125, 22);
			btnRead.TabIndex = 19;
			btnRead.Text = "設定データを読み込む";
			btnRead.UseVisualStyleBackColor = true;
			btnRead.Click += new EventHandler(btnRead_Click);
			pictureBox1.Location = new Point(440, 12);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new Size(185, 115);
			pictureBox1.TabIndex = 20;
			pictureBox1.TabStop = false;
			AllowDrop = true;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(799, 625);
			Controls.Add(pictureBox1);
			Controls.Add(btnRead);
			Controls.Add(btnCancel);
			Controls.Add(dataGridView1);
			Controls.Add(btnDown);
			Controls.Add(btnUp);
			Controls.Add(btnOK);
			Controls.Add(btnDel);
			Controls.Add(btnEnt);
			Controls.Add(TreeView1);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FavoriteForm";
			StartPosition = FormStartPosition.CenterParent;
			Text = "お気に入り登録";
			Load += new EventHandler(Form_Load);
			((ISupportInitialize)dataGridView1).EndInit();
			((ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(false);
		}

		public FavoriteForm()
		{
			checked
			{
				InitializeComponent();
				// DispPicBox draws into this bitmap through Graphics.FromImage, so it has to exist
				// before Load.
				pictureBox1.Image = new Bitmap(pictureBox1.Width, pictureBox1.Height);
				socketCom = new SocketCom();
				xmlReadWrite = new XmlReadWrite();
			}
		}

		public DecorderInf Decorder
		{
			get
			{
				return decorder;
			}
			set
			{
				decorder = value;
			}
		}

		/// <summary>
		/// Lets the caller supply already-loaded settings tables in place of the empty instance
		/// made by the constructor.
		/// </summary>
		public XmlReadWrite XmlReadWrite
		{
			get
			{
				return xmlReadWrite;
			}
			set
			{
				xmlReadWrite = value;
			}
		}

		/// <summary>
		/// Order matters: DispTreeView sets numCam and fills the tree that ChkFavorite compares
		/// against, and DispFavorite must add the 20 rows before BtnEnable and ChkFavorite read
		/// them.
		/// </summary>
		private void Form_Load(object sender, EventArgs e)
		{
			DispPicBox();
			DispTreeView();
			DispFavorite();
			BtnEnable();
			ChkFavorite();
		}

		/// <summary>
		/// Copies rows 0 to 19 back in slot order: column 2 becomes FavName and hidden column 0
		/// becomes CamViewSeqNO, so a moved row moves its slot too.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			checked
			{
				for (int i = 0; i < 20; i++)
				{
					decorder.Favorite[i].FavName = (string)dataGridView1.Rows[i].Cells[2].Value;
					decorder.Favorite[i].CamViewSeqNO = (string)dataGridView1.Rows[i].Cells[0].Value;
				}
				base.DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Only a leaf (a node with no children) is registered; group nodes such as the camera root
		/// are ignored. The name is set back to black because the slot now holds a current item,
		/// and focus returns to the grid so the row stays selected.
		/// </summary>
		private void btnEnt_Click(object sender, EventArgs e)
		{
			checked
			{
				if (dataGridView1.SelectedRows.Count > 0 && TreeView1.SelectedNode.FirstNode == null)
				{
					dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[2].Value = TreeView1.SelectedNode.Text;
					dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[2].Style.ForeColor = Color.Black;
					dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[0].Value = TreeView1.SelectedNode.Tag;
					BtnEnable();
				}
				dataGridView1.Select();
			}
		}

		/// <summary>
		/// Clearing the code to an empty string makes the slot free again: the double-click scan
		/// fills empty codes first, and BtnEnable turns off Delete, Up and Down for it.
		/// </summary>
		private void btnDel_Click(object sender, EventArgs e)
		{
			checked
			{
				if (dataGridView1.SelectedRows.Count > 0 && MessageBox.Show("お気に入りを削除しますか？", "確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[2].Value = string.Empty;
					dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[2].Style.ForeColor = Color.Black;
					dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[0].Value = string.Empty;
					BtnEnable();
				}
				dataGridView1.Select();
			}
		}

		/// <summary>
		/// Swaps the selected entry with the one above and moves the selection with it; row 0 has
		/// nothing above and returns.
		/// </summary>
		private void btnUp_Click(object sender, EventArgs e)
		{
			checked
			{
				int index = dataGridView1.SelectedRows[0].Index;
				if (index <= 0)
				{
					return;
				}
				MoveGridView(index, index - 1);
				dataGridView1.Rows[index - 1].Selected = true;
			}
		}

		/// <summary>
		/// Row 19 is the last of the 20 slots, so the entry can only move down from rows 0 to 18.
		/// </summary>
		private void btnDown_Click(object sender, EventArgs e)
		{
			checked
			{
				int index = dataGridView1.SelectedRows[0].Index;
				if (index + 1 >= 20)
				{
					return;
				}
				MoveGridView(index, index + 1);
				dataGridView1.Rows[index + 1].Selected = true;
			}
		}

		/// <summary>
		/// The file name is the default folder, a backslash, the decoder IP and "_VN-D5.xml". A
		/// failed fetch returns without further messages here; a file that fails to parse shows an
		/// error. On success the tree is rebuilt and ChkFavorite re-marks the rows, but the grid
		/// itself is not reloaded, so the user's current entries are kept.
		/// </summary>
		private void btnRead_Click(object sender, EventArgs e)
		{
			checked
			{
				string fileName = CommonClass.StrDefFolder + "\\" + decorder.DecIP + "_VN-D5.xml";
				if (!socketCom.ReadDecorder(decorder, fileName))
				{
					return;
				}
				Cursor.Current = Cursors.WaitCursor;
				bool ret = xmlReadWrite.ReadDecorderFile(fileName);
				Cursor.Current = Cursors.Default;
				if (!ret)
				{
					MessageBox.Show(fileName + "はVN-D5の設定ファイルではありません。", "デコーダー設定ファイルエラー", MessageBoxButtons.OK);
					return;
				}
				MessageBox.Show("読み出しが完了しました。", "確認");
				// DispTreeView adds its three roots with AddRange, so without clearing them the
				// roots would appear twice.
				TreeView1.Nodes.Clear();
				DispTreeView();
				ChkFavorite();
			}
		}

		/// <summary>
		/// A double-clicked leaf goes into the first slot whose code is empty; for example, with
		/// rows 0 to 2 filled it lands in row 3. If all 20 slots hold a code, nothing happens.
		/// </summary>
		private void TreeView1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			checked
			{
				if (TreeView1.SelectedNode.FirstNode == null)
				{
					int emptyRow = -1;
					for (int i = 0; i < 20; i++)
					{
						if (string.IsNullOrEmpty(dataGridView1.Rows[i].Cells[0].Value.ToString()))
						{
							emptyRow = i;
							break;
						}
					}
					if (emptyRow != -1)
					{
						dataGridView1.Rows[emptyRow].Cells[2].Value = TreeView1.SelectedNode.Text;
						dataGridView1.Rows[emptyRow].Cells[0].Value = TreeView1.SelectedNode.Tag;
						dataGridView1.Rows[emptyRow].Cells[2].Style.ForeColor = Color.Black;
						dataGridView1.Rows[emptyRow].Selected = true;
						BtnEnable();
					}
				}
			}
		}

		/// <summary>
		/// Selecting and focusing the dragged node keeps the selection in step with what is
		/// dropped; the TreeNode itself is the drag data that the grid handlers look for.
		/// </summary>
		private void TreeView1_ItemDrag(object sender, ItemDragEventArgs e)
		{
			TreeView treeView = (TreeView)sender;
			treeView.SelectedNode = (TreeNode)e.Item;
			treeView.Focus();
			treeView.DoDragDrop(e.Item, DragDropEffects.All);
		}

		/// <summary>
		/// Only a dragged TreeNode without children is accepted, and only as a copy; any other data
		/// shows the no-drop cursor.
		/// </summary>
		private void dataGridView1_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(TreeNode)))
			{
				TreeNode treeNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
				if (treeNode.FirstNode == null)
				{
					e.Effect = DragDropEffects.Copy;
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// e.X and e.Y are screen coordinates, so they are converted to grid coordinates before
		/// HitTest; HitTest gives -1 outside the rows, and such drops are ignored. A drop
		/// overwrites the target row even if it is already filled.
		/// </summary>
		private void dataGridView1_DragDrop(object sender, DragEventArgs e)
		{
			checked
			{
				if (e.Data.GetDataPresent(typeof(TreeNode)))
				{
					TreeNode treeNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
					if (treeNode.FirstNode == null)
					{
						Point point = dataGridView1.PointToClient(new Point(e.X, e.Y));
						int rowIndex = dataGridView1.HitTest(point.X, point.Y).RowIndex;
						if (rowIndex >= 0 && rowIndex < 20)
						{
							dataGridView1.Rows[rowIndex].Cells[2].Value = treeNode.Text;
							dataGridView1.Rows[rowIndex].Cells[0].Value = treeNode.Tag;
							dataGridView1.Rows[rowIndex].Cells[2].Style.ForeColor = Color.Black;
							dataGridView1.Rows[rowIndex].Selected = true;
							BtnEnable();
						}
					}
				}
			}
		}

		/// <summary>
		/// Paints the selected node in highlight colors so the chosen item stays visible while
		/// focus is on the grid or the buttons, and remembers it for TreeView1_Enter.
		/// </summary>
		private void TreeView1_Leave(object sender, EventArgs e)
		{
			TreeView1.SelectedNode.ForeColor = SystemColors.HighlightText;
			TreeView1.SelectedNode.BackColor = SystemColors.Highlight;
			selectNode = TreeView1.SelectedNode;
		}

		/// <summary>
		/// Color.Empty restores the tree's default colors for the node that was highlighted on
		/// leaving.
		/// </summary>
		private void TreeView1_Enter(object sender, EventArgs e)
		{
			selectNode.ForeColor = Color.Empty;
			selectNode.BackColor = Color.Empty;
		}

		private void dataGridView1_SelectionChanged(object sender, EventArgs e)
		{
			BtnEnable();
		}

		/// <summary>
		/// Draws 20 blue boxes labelled 1 to 20 row by row, the same numbering as the No. column:
		/// four columns 45 pixels apart (x = 10, 55, 100, 145) and five rows 20 pixels apart (y =
		/// 10 to 90), so box 6 is at (55, 30). Invalidate makes the picture box repaint the changed
		/// bitmap.
		/// </summary>
		private void DispPicBox()
		{
			Graphics graphics = Graphics.FromImage(pictureBox1.Image);
			graphics.FillRectangle(Brushes.White, 0, 0, pictureBox1.Width, pictureBox1.Height);
			RectangleF[] rectArray = new RectangleF[]
			{
				new RectangleF(10f, 10f, 30f, 15f),
				new RectangleF(55f, 10f, 30f, 15f),
				new RectangleF(100f, 10f, 30f, 15f),
				new RectangleF(145f, 10f, 30f, 15f),
				new RectangleF(10f, 30f, 30f, 15f),
				new RectangleF(55f, 30f, 30f, 15f),
				new RectangleF(100f, 30f, 30f, 15f),
				new RectangleF(145f, 30f, 30f, 15f),
				new RectangleF(10f, 50f, 30f, 15f),
				new RectangleF(55f, 50f, 30f, 15f),
				new RectangleF(100f, 50f, 30f, 15f),
				new RectangleF(145f, 50f, 30f, 15f),
				new RectangleF(10f, 70f, 30f, 15f),
				new RectangleF(55f, 70f, 30f, 15f),
				new RectangleF(100f, 70f, 30f, 15f),
				new RectangleF(145f, 70f, 30f, 15f),
				new RectangleF(10f, 90f, 30f, 15f),
				new RectangleF(55f, 90f, 30f, 15f),
				new RectangleF(100f, 90f, 30f, 15f),
				new RectangleF(145f, 90f, 30f, 15f)
			};
			Font font = new Font("MS UI Gothic", 9f);
			StringFormat stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment = StringAlignment.Center;
			graphics.DrawRectangles(Pens.Blue, rectArray);
			checked
			{
				for (int i = 0; i < rectArray.Length; i++)
				{
					graphics.DrawString((i + 1).ToString(), font, Brushes.Black, rectArray[i], stringFormat);
				}
				stringFormat.Dispose();
				font.Dispose();
				graphics.Dispose();
				pictureBox1.Invalidate();
			}
		}

		/// <summary>
		/// The tree is built only when at least one camera is registered. The camera root is
		/// selected and stored in selectNode, so the first Enter has a node to reset.
		/// </summary>
		private void DispTreeView()
		{
			TreeNode camNode = new TreeNode("カメラ");
			// SetNodeCam must run before the check below because it is what sets numCam.
			TreeNode[] camNodes = SetNodeCam();
			checked
			{
				if (numCam > 0)
				{
					TreeView1.Enabled = true;
					btnEnt.Enabled = true;
					camNode.Nodes.AddRange(camNodes);
					TreeNode viewNode = new TreeNode("ビュー");
					viewNode.Nodes.AddRange(SetNodeView());
					TreeNode seqNode = new TreeNode("シーケンシャル");
					seqNode.Nodes.AddRange(SetNodeSeq());
					TreeView1.Nodes.AddRange(new TreeNode[]
					{
						camNode,
						viewNode,
						seqNode
					});
					TreeView1.ExpandAll();
					TreeView1.SelectedNode = camNode;
					selectNode = TreeView1.SelectedNode;
					TreeView1.Select();
				}
				else
				{
					MessageBox.Show(decorder.DecName + "にはカメラが1台も登録されていません。お気に入り登録はできません。", "確認");
					TreeView1.Enabled = false;
					btnEnt.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Adds one row per slot 0 to 19 as code, 1-based number, name, then selects row 0; it is
		/// meant to run once, since a second call would add 20 more rows.
		/// </summary>
		private void DispFavorite()
		{
			checked
			{
				for (int i = 0; i < 20; i++)
				{
					dataGridView1.Rows.Add(new object[]
					{
						decorder.Favorite[i].CamViewSeqNO,
						(i + 1).ToString(),
						decorder.Favorite[i].FavName
					});
				}
				dataGridView1.Rows[0].Selected = true;
			}
		}

		/// <summary>
		/// For every row with a code, searches the flattened tree for the first node whose Tag
		/// equals that code. The row counts as valid only if that node's text also equals the
		/// stored name; a renamed item (same code, other text) or a code missing from the tree
		/// paints the name red. One message covers any number of mismatches.
		/// </summary>
		private void ChkFavorite()
		{
			checked
			{
				if (numCam > 0)
				{
					TreeNode[] allNode = GetAllNode(TreeView1.Nodes);
					int numMismatch = 0;
					for (int i = 0; i < 20; i++)
					{
						if (!string.IsNullOrEmpty(dataGridView1.Rows[i].Cells[0].Value.ToString()))
						{
							bool match = false;
							int j = 0;
							for (;;)
							{
								if (j < allNode.Length)
								{
									TreeNode treeNode = allNode[j];
									if ((string)treeNode.Tag == (string)dataGridView1.Rows[i].Cells[0].Value)
									{
										if (!(treeNode.Text == (string)dataGridView1.Rows[i].Cells[2].Value))
										{
											break;
										}
										match = true;
										break;
									}
									else
									{
										j++;
									}
								}
								else
								{
									break;
								}
							}
							if (match)
							{
								dataGridView1.Rows[i].Cells[2].Style.ForeColor = Color.Black;
							}
							else
							{
								numMismatch++;
								dataGridView1.Rows[i].Cells[2].Style.ForeColor = Color.Red;
							}
						}
					}
					if (numMismatch > 0)
					{
						MessageBox.Show("名前が変更、または削除されたカメラ、ビュー、シーケンシャルがあります。" + Environment.NewLine + "お気に入りの再登録を行ってください。", "確認");
					}
				}
			}
		}

		/// <summary>
		/// Swaps name, name color and code between two rows; the No. column is left alone so the
		/// slots stay numbered 1 to 20. Any index outside 0 to 19 makes it do nothing.
		/// </summary>
		private void MoveGridView(int curRow, int moveRow)
		{
			checked
			{
				if (curRow >= 0 && curRow < 20 && moveRow >= 0 && moveRow < 20)
				{
					string name = dataGridView1[2, moveRow].Value.ToString();
					Color foreColor = dataGridView1[2, moveRow].Style.ForeColor;
					string code = dataGridView1[0, moveRow].Value.ToString();
					dataGridView1[2, moveRow].Value = dataGridView1[2, curRow].Value;
					dataGridView1[2, moveRow].Style.ForeColor = dataGridView1[2, curRow].Style.ForeColor;
					dataGridView1[0, moveRow].Value = dataGridView1[0, curRow].Value;
					dataGridView1[2, curRow].Value = name;
					dataGridView1[2, curRow].Style.ForeColor = foreColor;
					dataGridView1[0, curRow].Value = code;
				}
			}
		}

		/// <summary>
		/// Scans all 256 camera entries and makes one leaf per registered camera, tagged with the
		/// code built from kind 1 and its CamID; numCam is reset first, so a rebuild recounts.
		/// </summary>
		private TreeNode[] SetNodeCam()
		{
			List<TreeNode> list = new List<TreeNode>();
			checked
			{
				numCam = 0;
				for (int i = 0; i < 256; i++)
				{
					if (CommonClass.JudgeRegCam(xmlReadWrite.Camera[i]))
					{
						numCam++;
						TreeNode treeNode = new TreeNode(xmlReadWrite.Camera[i].CamName);
						treeNode.Tag = CommonClass.ChgCamViewSeqNo(1, xmlReadWrite.Camera[i].CamID);
						list.Add(treeNode);
					}
				}
				return list.ToArray();
			}
		}

		/// <summary>
		/// The default-view group always comes first, followed by every registered user view tagged
		/// with kind 2 and its ViewNo.
		/// </summary>
		private TreeNode[] SetNodeView()
		{
			List<TreeNode> list = new List<TreeNode>();
			TreeNode defNode = new TreeNode("<デフォルトビュー>");
			defNode.Nodes.AddRange(SetNodeDefView());
			list.Add(defNode);
			checked
			{
				numView = 0;
				for (int i = 0; i < 64; i++)
				{
					if (CommonClass.JudgeRegView(xmlReadWrite.View[i], xmlReadWrite.Camera))
					{
						numView++;
						TreeNode treeNode = new TreeNode(xmlReadWrite.View[i].ViewName);
						treeNode.Tag = CommonClass.ChgCamViewSeqNo(2, xmlReadWrite.View[i].ViewNo);
						list.Add(treeNode);
					}
				}
				return list.ToArray();
			}
		}

		/// <summary>
		/// The default-sequence group comes first; each user entry is checked through its own
		/// SeqNo, which JudgeRegSeq uses as the index into Seq, and tagged with kind 3.
		/// </summary>
		private TreeNode[] SetNodeSeq()
		{
			List<TreeNode> list = new List<TreeNode>();
			TreeNode defNode = new TreeNode("<デフォルトシーケンシャル>");
			defNode.Nodes.AddRange(SetNodeDefSeq());
			list.Add(defNode);
			checked
			{
				numSeq = 0;
				for (int i = 0; i < 16; i++)
				{
					if (JudgeRegSeq(xmlReadWrite.Seq[i].SeqNo))
					{
						numSeq++;
						TreeNode treeNode = new TreeNode(xmlReadWrite.Seq[i].SeqName);
						treeNode.Tag = CommonClass.ChgCamViewSeqNo(3, xmlReadWrite.Seq[i].SeqNo);
						list.Add(treeNode);
					}
				}
				return list.ToArray();
			}
		}

		/// <summary>
		/// Default view numbers are division times 1000 plus a 0-based group. Each group count is
		/// the fewest groups that cover camera indexes 0 to 255 (64 x 4 = 256, 43 x 6 = 258, 29 x 9
		/// = 261, 22 x 12 = 264, 16 x 16 = 256). A group is listed only if one of its cameras is
		/// registered; for example, 4003 covers cameras 12 to 15 and is shown as "Def.Div.4-4".
		/// </summary>
		private TreeNode[] SetNodeDefView()
		{
			TreeNode div4Node = new TreeNode("4(2x2)");
			TreeNode div6Node = new TreeNode("6(3x2)");
			TreeNode div9Node = new TreeNode("9(3x3)");
			TreeNode div12Node = new TreeNode("12(4x3)");
			TreeNode div16Node = new TreeNode("16(4x4)");
			checked
			{
				for (int i = 0; i < 64; i++)
				{
					if (JudgeDefViewExist(4000 + i))
					{
						TreeNode treeNode = new TreeNode("Def.Div.4-" + Convert.ToString(i + 1));
						treeNode.Tag = CommonClass.ChgCamViewSeqNo(2, 4000 + i);
						div4Node.Nodes.Add(treeNode);
					}
				}
				for (int j = 0; j < 43; j++)
				{
					if (JudgeDefViewExist(6000 + j))
					{
						TreeNode treeNode = new TreeNode("Def.Div.6-" + Convert.ToString(j + 1));
						treeNode.Tag = CommonClass.ChgCamViewSeqNo(2, 6000 + j);
						div6Node.Nodes.Add(treeNode);
					}
				}
				for (int k = 0; k < 29; k++)
				{
					if (JudgeDefViewExist(9000 + k))
					{
						TreeNode treeNode = new TreeNode("Def.Div.9-" + Convert.ToString(k + 1));
						treeNode.Tag = CommonClass.ChgCamViewSeqNo(2, 9000 + k);
						div9Node.Nodes.Add(treeNode);
					}
				}
				for (int l = 0; l < 22; l++)
				{
					if (JudgeDefViewExist(12000 + l))
					{
						TreeNode treeNode = new TreeNode("Def.Div.12-" + Convert.ToString(l + 1));
						treeNode.Tag = CommonClass.ChgCamViewSeqNo(2, 12000 + l);
						div12Node.Nodes.Add(treeNode);
					}
				}
				for (int m = 0; m < 16; m++)
				{
					if (JudgeDefViewExist(16000 + m))
					{
						TreeNode treeNode = new TreeNode("Def.Div.16-" + Convert.ToString(m + 1));
						treeNode.Tag = CommonClass.ChgCamViewSeqNo(2, 16000 + m);
						div16Node.Nodes.Add(treeNode);
					}
				}
				return new TreeNode[]
				{
					div4Node,
					div6Node,
					div9Node,
					div12Node,
					div16Node
				};
			}
		}

		/// <summary>
		/// The six default sequences are always listed, without any check against the registered
		/// cameras.
		/// </summary>
		private TreeNode[] SetNodeDefSeq()
		{
			TreeNode camSeqNode = new TreeNode("Def.Seq.camera");
			camSeqNode.Tag = CommonClass.ChgCamViewSeqNo(3, 101);
			TreeNode div4SeqNode = new TreeNode("Def.Seq.Div.4");
			checked
			{
				div4SeqNode.Tag = CommonClass.ChgCamViewSeqNo(3, 104);
				TreeNode div6SeqNode = new TreeNode("Def.Seq.Div.6");
				div6SeqNode.Tag = CommonClass.ChgCamViewSeqNo(3, 106);
				TreeNode div9SeqNode = new TreeNode("Def.Seq.Div.9");
				div9SeqNode.Tag = CommonClass.ChgCamViewSeqNo(3, 109);
				TreeNode div12SeqNode = new TreeNode("Def.Seq.Div.12");
				div12SeqNode.Tag = CommonClass.ChgCamViewSeqNo(3, 112);
				TreeNode div16SeqNode = new TreeNode("Def.Seq.Div.16");
				div16SeqNode.Tag = CommonClass.ChgCamViewSeqNo(3, 116);
				return new TreeNode[]
				{
					camSeqNode,
					div4SeqNode,
					div6SeqNode,
					div9SeqNode,
					div12SeqNode,
					div16SeqNode
				};
			}
		}

		/// <summary>
		/// Flattens the tree depth-first, with each parent placed before its children; a null
		/// collection gives an empty array.
		/// </summary>
		private TreeNode[] GetAllNode(TreeNodeCollection top)
		{
			List<TreeNode> list = new List<TreeNode>();
			if (top == null)
			{
				return list.ToArray();
			}
			else
			{
				checked
				{
					foreach (TreeNode treeNode in top)
					{
						list.Add(treeNode);
						if (treeNode.GetNodeCount(false) > 0)
						{
							list.AddRange(GetAllNode(treeNode.Nodes));
						}
					}
					return list.ToArray();
				}
			}
		}

		/// <summary>
		/// Delete, Up and Down are enabled only when the selected row holds a code; Up is off at
		/// row 0 and Down at row 19.
		/// </summary>
		private void BtnEnable()
		{
			checked
			{
				// Under Mono, SelectionChanged is also raised while no row is selected (a click
				// clears the selection before selecting its row, and so does disposing the grid),
				// and while a row is being added, before its values are set.
				if (dataGridView1.SelectedRows.Count == 0)
				{
					return;
				}
				int index = dataGridView1.SelectedRows[0].Index;
				if (!string.IsNullOrEmpty((string)dataGridView1.Rows[index].Cells[0].Value))
				{
					btnDel.Enabled = true;
					if (index < 1)
					{
						btnUp.Enabled = false;
					}
					else
					{
						btnUp.Enabled = true;
					}
					if (index >= 19)
					{
						btnDown.Enabled = false;
					}
					else
					{
						btnDown.Enabled = true;
					}
				}
				else
				{
					btnDel.Enabled = false;
					btnUp.Enabled = false;
					btnDown.Enabled = false;
				}
			}
		}

		/// <summary>
		/// A sequence counts as registered when its index is 0 to 15, its pattern is 1, 4, 6, 9, 12
		/// or 16, and at least one of its 16 steps, with -1 meaning an empty step, points to
		/// something that exists. For example, pattern 4 with steps {-1, 4003, ...} is registered
		/// if any of cameras 12 to 15 is registered.
		/// </summary>
		private bool JudgeRegSeq(int no)
		{
			checked
			{
				bool result = false;
				if (no >= 0 && no < 16)
				{
					if (xmlReadWrite.Seq[no].Pattern == 1 || xmlReadWrite.Seq[no].Pattern == 4 || xmlReadWrite.Seq[no].Pattern == 6 || xmlReadWrite.Seq[no].Pattern == 9 || xmlReadWrite.Seq[no].Pattern == 12 || xmlReadWrite.Seq[no].Pattern == 16)
					{
						for (int i = 0; i < 16; i++)
						{
							if (xmlReadWrite.Seq[no].CamViewNo[i] != -1)
							{
								// For pattern 1 a step is a camera index from 0 to 255. For the
								// other patterns, a value from 1 to 64 is a user view numbered
								// from 1 (View[value - 1]), and any other value is checked as a
								// default view number such as 4003.
								if (xmlReadWrite.Seq[no].Pattern == 1)
								{
									if (xmlReadWrite.Seq[no].CamViewNo[i] >= 0 && xmlReadWrite.Seq[no].CamViewNo[i] < 256 && CommonClass.JudgeRegCam(xmlReadWrite.Camera[xmlReadWrite.Seq[no].CamViewNo[i]]))
									{
										result = true;
										break;
									}
								}
								else if (xmlReadWrite.Seq[no].CamViewNo[i] > 0 && xmlReadWrite.Seq[no].CamViewNo[i] <= 64)
								{
									if (CommonClass.JudgeRegView(xmlReadWrite.View[xmlReadWrite.Seq[no].CamViewNo[i] - 1], xmlReadWrite.Camera))
									{
										result = true;
										break;
									}
								}
								else if (JudgeDefViewExist(xmlReadWrite.Seq[no].CamViewNo[i]))
								{
									result = true;
									break;
								}
							}
						}
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Splits viewNo into division (viewNo / 1000) and group (viewNo % 1000); any division
		/// other than 4, 6, 9, 12 or 16 gives false. Otherwise the cameras from division * group up
		/// to, but not including, division * (group + 1) are checked, and the result is true if any
		/// one is registered.
		/// </summary>
		private bool JudgeDefViewExist(int viewNo)
		{
			bool result = false;
			checked
			{
				int division = viewNo / 1000;
				switch (division)
				{
				case 4:
				case 6:
				case 9:
				case 12:
				case 16:
				{
					int group = viewNo % 1000;
					if (group < 0)
					{
						return result;
					}
					int firstCam = division * group;
					int endCam = division * (group + 1);
					// Keeps the last group inside the 256 camera entries: 6042 covers 252 to 257,
					// capped to 252 to 255. A group beyond the table, such as 4999, starts past
					// 256, so the loop does not run and the result is false.
					if (endCam > 256)
					{
						endCam = 256;
					}
					for (int i = firstCam; i < endCam; i++)
					{
						if (CommonClass.JudgeRegCam(xmlReadWrite.Camera[i]))
						{
							result = true;
							break;
						}
					}
					break;
				}
				}
				return result;
			}
		}
	}
}
