/*
 * Drives the decoder list dialog and the entry dialog, both from the main menu and directly. The
 * tests cover adding, editing and deleting decoders, refusing invalid entries, and cutting a
 * pasted name to its byte limit. Ui.Dialogs hands each dialog to the next step in the order the
 * windows open, so every step list follows that order.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace VN_D5_SwitchScreen.Tests
{
    public class DecorderFormTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from freshly copied
        /// shipped settings.
        /// </summary>
        public DecorderFormTests()
        {
            Ui.ShippedSettings();
        }

        [Fact]
        public void AddEditAndDeleteDecodersFromTheMenu()
        {
            MainForm form = Ui.Start();
            XmlReadWrite xml = Ui.Field<XmlReadWrite>(form, "xmlReadWrite");
            Action<Form> decorders = f =>
            {
                ListView list = Ui.Field<ListView>(f, "listDecorder");
                Ui.Click(f, "btnAdd");
                Ui.Click(f, "btnAdd");
                // The favourite is set on the second decoder while the dialog is open, to check
                // that it moves with that decoder when the first is deleted.
                xml.DecorderInf[1].Favorite[0].CamViewSeqNO = "v1";
                list.Items[1].Selected = true;
                Ui.Click(f, "btnEdit");
                list.Items[0].Selected = true;
                // Deleting asks for confirmation, which the last step answers Yes; Gate2 then
                // moves up to row 0.
                Ui.Click(f, "btnDel");
                Assert.Equal("Gate2", list.Items[0].SubItems[1].Text);
                Ui.Click(f, "btnClose");
            };

            // Steps in order: the list dialog, the entries for the two adds, the edit entry, and
            // the delete confirmation. In the edit entry the nulls keep Gate's address and
            // password.
            Ui.Dialogs(() => Ui.Click(form, "MenuItemDecorder"), decorders,
                Entry("Hall", "127.0.0.1", "1", "secret"), Entry("Gate", "127.000.0.02", "2", ""),
                Entry("Gate2", null, "3", null), Ui.Answer(DialogResult.Yes));

            Assert.Equal(1, xml.NumDecorder);
            Assert.Equal(1, xml.SelDecorder);
            Assert.Equal(new object[] { "Gate2" }, Items(Ui.Field<ComboBox>(form, "comboDecorder")));
            DecorderInf gate = xml.DecorderInf[0];
            Assert.Equal(new object[] { "127.0.0.2", 3, "v1" }, new object[] { gate.DecIP, gate.PortNo, gate.Favorite[0].CamViewSeqNO });
            DecorderInf freed = xml.DecorderInf[1];
            // The freed second slot must be cleared to empty strings and port 0, its favourites
            // included.
            Assert.Equal(new object[] { "", "", 0, "", "" }, new object[] { freed.DecName, freed.DecIP, freed.PortNo, freed.Password, freed.Favorite[0].CamViewSeqNO });
            Ui.Exit(form);
        }

        [Theory]
        [InlineData("", "127.0.0.2", "80", "", "デコーダー名未入力")]
        [InlineData("Gate", "224.0.0.1", "80", "", "IPアドレス形式エラー")]
        [InlineData("Gate", "127.0.0.2", "65536", "", "ポート番号範囲外")]
        [InlineData("Gate", "127.0.0.2", "80", "ｐａｓｓ", "パスワード入力エラー")]
        [InlineData("Hall", "127.0.0.2", "80", "", "デコーダー名重複エラー")]
        [InlineData("Gate", "127.0.0.1", "80", "", "IPアドレス重複エラー")]
        public void EntryRefusesWhatItChecks(string name, string ip, string port, string password, string caption)
        {
            XmlReadWrite xml = new XmlReadWrite();
            xml.DecorderInf[0].DecName = "Hall";
            xml.DecorderInf[0].DecIP = "127.0.0.1";
            DecorderForm form = new DecorderForm { NumDecorder = 1, SelDecorder = 1, DecorderInf = xml.DecorderInf };

            // The add button opens the entry dialog modally from within the first step. The entry
            // form gets the second caption and the refusal message box the third. Cancel then
            // leaves the entry, and the list dialog is closed.
            Assert.Equal(new[] { "デコーダー登録", "デコーダー登録設定", caption }, Ui.Dialogs(() => form.ShowDialog(),
                f => { Ui.Click(f, "btnAdd"); f.Close(); },
                f => { Entry(name, ip, port, password)(f); Ui.Click(f, "btnCancel"); },
                Ui.Answer(DialogResult.OK)));
            // Nothing must be added: the count stays 1 and slot 1 keeps an empty name.
            Assert.Equal(1, form.NumDecorder);
            Assert.Equal(string.Empty, xml.DecorderInf[1].DecName);
        }

        [Fact]
        public void APastedNameIsCutToItsByteLimitAtAWholeCharacter()
        {
            using (DecorderEntForm form = new DecorderEntForm())
            {
                MaxByteLengthTextBox name = Ui.Field<MaxByteLengthTextBox>(form, "txtDecorderName");
                // Copied in another program: Mono's own clipboard keeps only ASCII in the Text format.
                ProcessStartInfo copy = new ProcessStartInfo("xclip", "-selection clipboard") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
                using (Process xclip = Process.Start(copy))
                {
                    byte[] text = Encoding.UTF8.GetBytes("ABCあいうえおかきくけこさしすせそ");
                    xclip.StandardInput.BaseStream.Write(text, 0, text.Length);
                    xclip.StandardInput.Close();
                    xclip.WaitForExit();
                }
                // The message is passed straight into the protected WndProc by reflection, so the
                // box's own handling runs on the clipboard text.
                object[] paste = { Message.Create(name.Handle, 0x0302, IntPtr.Zero, IntPtr.Zero) };
                typeof(MaxByteLengthTextBox).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(name, paste);

                // The last kana must be dropped whole rather than cut partway through its bytes.
                Assert.Equal("ABCあいうえおかきくけこさしすせ", name.Text);
            }
        }

        /// <summary>Fills the entry dialog (null keeps a field) and presses OK.</summary>
        private static Action<Form> Entry(string name, string ip, string port, string password)
        {
            return f =>
            {
                string[] values = { name, ip, port, password };
                string[] boxes = { "txtDecorderName", "txtIPAddress", "txtPortNo", "txtPassword" };
                for (int i = 0; i < 4; i++)
                    if (values[i] != null)
                        Ui.Field<TextBox>(f, boxes[i]).Text = values[i];
                // The first user entry is chosen in every case before OK is pressed.
                Ui.Field<ComboBox>(f, "comboUser").SelectedIndex = 0;
                Ui.Click(f, "btnOK");
            };
        }

        private static object[] Items(ComboBox combo)
        {
            // Copies the items into an array so Assert.Equal can compare them.
            object[] items = new object[combo.Items.Count];
            combo.Items.CopyTo(items, 0);
            return items;
        }
    }
}
