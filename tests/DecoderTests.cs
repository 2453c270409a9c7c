/*
 * Exercises the main window, XmlReadWrite and SocketCom against a decoder program started once on
 * a background thread in this process. That program's console output is captured in Printed, so
 * tests can check which switches it accepted. Before each window is shown, Start rewrites the
 * settings with one decoder pointing at that program's port, and Ui.Dialogs closes or answers
 * every modal box the calls open. Failures are provoked with a port nothing listens on, and with a
 * listener that writes its reply in two timed halves.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VN_D5_SwitchScreen.Tests
{
    /// <summary>
    /// The decoder's jobs, against the stand-in decoder of stubs/ (user admin, password secret),
    /// which prints each switch it accepts.
    /// </summary>
    public class DecoderTests
    {
        /// <summary>
        /// Collects everything the process writes to Console, including the decoder program's
        /// lines. It must be declared before Port, because static initialisers run in textual order
        /// and StartDecoder reads it.
        /// </summary>
        private static readonly StringWriter Printed = new StringWriter();
        /// <summary>
        /// Set once for the class: the decoder program starts on first use and keeps running on its
        /// background thread for every test.
        /// </summary>
        private static readonly int Port = StartDecoder();

        [Fact]
        public void SelectingADecoderFetchesItsSettingsAndListsItsCamerasAndViews()
        {
            MainForm form = Start(0);
            // Removing the saved settings makes selecting the decoder report their absence in a
            // message box, answered OK, and then fetch them from the decoder.
            File.Delete(CommonClass.StrDefFolder + "\\127.0.0.1_VN-D5.xml");

            Assert.Equal(new[] { "デコーダー設定ファイルなし" }, Ui.Dialogs(() => Ui.Field<ComboBox>(form, "comboDecorder").SelectedIndex = 0, Ui.Answer(DialogResult.OK)));
            // Each entry is written as value and display text; the expected list shows cameras by
            // number and views with a v prefix.
            var items = ((System.Collections.Generic.List<ItemSet>)Ui.Field<ComboBox>(form, "comboDirect").DataSource).Select(i => i.ItemValue + " " + i.ItemDisp);
            Assert.Equal(new[] { "0 Entrance", "1 Parking", "2 Lobby", "4 Warehouse", "v0 Entrance+Parking", "v1 All cameras" }, items);
            Assert.True(Ui.Field<ToolStripMenuItem>(form, "MenuItemFavorite").Enabled);
            Ui.Exit(form);
        }

        [Fact]
        public void TheListAndAFavouriteButtonSwitchTheDecoder()
        {
            MainForm form = Start(1);
            ComboBox direct = Ui.Field<ComboBox>(form, "comboDirect");
            // Index 5 is the view v1 of the list checked in the first test. The Lobby favourite
            // written by Start then switches to camera 2, so the two lines appear in that order.
            direct.SelectedIndex = 5;
            Ui.Click(form, "btnFavorite01");
            Assert.Contains("switched to v1" + Environment.NewLine + "switched to 2" + Environment.NewLine, Printed.ToString());
            Ui.Exit(form);
        }

        [Fact]
        public void FavouritesAreRegisteredMovedAndDeletedOntoTheButtons()
        {
            MainForm form = Start(1);
            Action<Form> favorites = f =>
            {
                TreeView tree = Ui.Field<TreeView>(f, "TreeView1");
                DataGridView grid = Ui.Field<DataGridView>(f, "dataGridView1");
                // A double-click on a tree node is simulated by invoking the protected
                // OnMouseDoubleClick on the tree itself.
                MethodInfo doubleClick = typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
                Action<string> select = text => tree.SelectedNode = Nodes(tree.Nodes).First(n => n.Text == text);
                select("Parking");
                Ui.Click(f, "btnEnt");
                foreach (string text in new[] { "Lobby", "Entrance", "All cameras" })
                {
                    select(text);
                    doubleClick.Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
                }
                select("Def.Seq.camera");
                // The sequence is entered at grid row 5 and then moved up one row, which is why it
                // is found below as the fifth button and Favorite[4].
                grid.CurrentCell = grid[1, 5];
                Ui.Click(f, "btnEnt");
                Ui.Click(f, "btnUp");
                // The moves and deletion on row 0 must leave the layout asserted below: no Parking
                // and an empty second button.
                grid.CurrentCell = grid[1, 0];
                Ui.Click(f, "btnDown");
                Ui.Click(f, "btnDel");
                Ui.Click(f, "btnOK");
            };

            // The third step answers Yes to the next dialog that opens after the favourites form.
            Ui.Dialogs(() => Ui.Click(form, "MenuItemFavorite"), favorites, Ui.Answer(DialogResult.Yes));

            string[] buttons = Enumerable.Range(1, 5).Select(i => Ui.Field<Button>(form, "btnFavorite0" + i)).Select(b => b.Text + " " + b.BackColor.ToArgb().ToString("X")).ToArray();
            // Colours are compared as ARGB hex. The two camera favourites share one colour, the
            // view and the sequence each have their own, and an empty button keeps the system
            // control colour.
            Assert.Equal(new[] { "Lobby FFEDC58F", " " + SystemColors.Control.ToArgb().ToString("X"), "Entrance FFEDC58F", "All cameras FFCBF266", "Def.Seq.camera FFB4EBFA" }, buttons);
            Assert.Equal("s101", Ui.Field<XmlReadWrite>(form, "xmlReadWrite").DecorderInf[0].Favorite[4].CamViewSeqNO);
            Ui.Exit(form);
        }

        [Theory]
        [InlineData(true, "4", "secret", null)]
        [InlineData(true, "3", "secret", "応答エラー")]
        [InlineData(true, "4", "wrong", "認証エラー")]
        [InlineData(false, "4", "secret", "接続エラー")]
        public void SwitchLayoutFailsWithTheProgramsOwnMessage(bool running, string code, string password, string caption)
        {
            // When running is false the port comes from FreePort, so nothing answers and only the
            // connection error can occur.
            DecorderInf decorder = new DecorderInf { DecIP = "127.0.0.1", PortNo = running ? Port : FreePort(), UserName = "admin", Password = password };
            bool switched = false;

            // A successful switch must open no dialog; each failure must open exactly one message
            // box with the expected caption.
            Assert.Equal(caption == null ? new string[0] : new[] { caption }, Ui.Dialogs(() => switched = new SocketCom().SwitchLayout(decorder, code), Ui.Answer(DialogResult.OK)));
            Assert.Equal(caption == null, switched);
        }

        [Fact]
        public void SettingsWhoseCharacterIsSplitBetweenTwoReadsAreSavedWhole()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string nl = Environment.NewLine;
            byte[] answer = Encoding.UTF8.GetBytes("HTTP/1.1 200 OK" + nl + nl + "<Name>玄関</Name>" + nl + nl);
            // One byte past the opening tag ends the first write inside the three-byte UTF-8
            // encoding of the first kanji, so the reader receives a split character.
            int split = Encoding.UTF8.GetByteCount("HTTP/1.1 200 OK" + nl + nl + "<Name>") + 1;
            new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    // The request is read once before answering, and the pause between the two
                    // writes makes the client see them as separate reads.
                    stream.Read(new byte[4096], 0, 4096);
                    stream.Write(answer, 0, split);
                    Thread.Sleep(300);
                    stream.Write(answer, split, answer.Length - split);
                }
            }) { IsBackground = true }.Start();
            DecorderInf decorder = new DecorderInf { DecIP = "127.0.0.1", PortNo = ((IPEndPoint)listener.LocalEndpoint).Port, UserName = "admin", Password = "secret" };
            string file = Path.GetTempFileName();

            Assert.True(new SocketCom().ReadDecorder(decorder, file));
            // Only the body is expected in the file; the status line and the blank lines are not
            // saved.
            Assert.Equal("<Name>玄関</Name>", File.ReadAllText(file));
            listener.Stop();
            File.Delete(file);
        }

        /// <summary>
        /// Starts the main window with one decoder registered at the stand-in, selected (1) or not
        /// (0), and one favourite; a selected decoder's settings are fetched if absent.
        /// </summary>
        private static MainForm Start(int select)
        {
            // Resets both settings files, so each start begins from the shipped state before
            // decoder 0 is overwritten.
            Ui.ShippedSettings();
            XmlReadWrite xml = new XmlReadWrite();
            xml.ReadToolFile();
            xml.NumDecorder = 1;
            xml.SelDecorder = select;
            DecorderInf hall = xml.DecorderInf[0];
            hall.DecName = "Hall";
            hall.DecIP = "127.0.0.1";
            hall.PortNo = Port;
            hall.UserName = "admin";
            hall.Password = "secret";
            hall.Favorite[0].FavName = "Lobby";
            hall.Favorite[0].CamViewSeqNO = "2";
            xml.WriteToolFile();
            MainForm form = null;
            // No steps are given, so Dialogs closes any dialog the start opens.
            Ui.Dialogs(() => form = Ui.Start());
            return form;
        }

        private static TreeNode[] Nodes(TreeNodeCollection nodes)
        {
            // Flattens the tree depth-first, each node before its children, so a node at any level
            // can be found by its text.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes))).ToArray();
        }

        private static int FreePort()
        {
            // Binding to port 0 lets the system pick a free port. The listener is stopped at once,
            // so nothing listens on the returned port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static int StartDecoder()
        {
            int port = FreePort();
            // Redirects Console for the whole process; the synchronized wrapper lets the decoder
            // thread write while tests read Printed.
            Console.SetOut(TextWriter.Synchronized(Printed));
            new Thread(() => DecoderStub.Program.Main(new[] { port.ToString(), "admin", "secret" })) { IsBackground = true }.Start();
            // Polls every 50 ms until the decoder program prints that it is listening.
            while (!Printed.ToString().Contains("listening"))
                Thread.Sleep(50);
            return port;
        }
    }
}
