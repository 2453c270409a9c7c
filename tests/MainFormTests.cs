/*
 * Checks the main window's menus and how settings are saved. The menu checks cover window size,
 * row count, the topmost flag and the version dialog. The save checks cover the round trip of
 * settings through exit and restart, a password that does not appear as plain text in the saved
 * file, and a save that fails without the auth file. The constructor copies the shipped files
 * before every test.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace VN_D5_SwitchScreen.Tests
{
    public class MainFormTests
    {
        public MainFormTests()
        {
            Ui.ShippedSettings();
        }

        [Fact]
        public void MenusSizeTheWindowAndOpenTheVersionDialog()
        {
            MainForm form = Ui.Start();
            Ui.Click(form, "MenuItemLarge");
            // Large and small set fixed sizes, 1080 by 840 and 482 by 375, and their menu items
            // act as exclusive checks.
            Assert.Equal(new[] { 1080, 840 }, new[] { form.Width, form.Height });
            Ui.Click(form, "MenuItemSmall");
            Assert.Equal(new[] { 482, 375 }, new[] { form.Width, form.Height });
            Assert.True(Ui.Field<ToolStripMenuItem>(form, "MenuItemSmall").Checked);
            Assert.False(Ui.Field<ToolStripMenuItem>(form, "MenuItemLarge").Checked);

            Ui.Click(form, "MenuItemMiddle");
            int fiveRows = form.Height;
            Ui.Click(form, "MenuItemRow2");
            int twoRows = form.Height;
            Ui.Click(form, "MenuItemRow1");
            // At the middle size the height grows with the row count: one row is shorter than two,
            // and two shorter than five.
            Assert.True(form.Height < twoRows && twoRows < fiveRows);
            Assert.True(Ui.Field<ToolStripMenuItem>(form, "MenuItemRow1").Checked);
            Ui.Click(form, "MenuItemRow5");
            Ui.Click(form, "MenuItemBtnRow");
            // Five rows followed by MenuItemBtnRow must give back the height measured first in
            // this block.
            Assert.Equal(fiveRows, form.Height);

            // The shipped settings start with the window topmost.
            Assert.True(form.TopMost);
            Ui.Click(form, "MenuItemTopMost");
            Assert.False(form.TopMost);

            // The version dialog is closed by its step; only its caption is checked.
            Assert.Equal(new[] { "VN-D5 画面切り替えツール" }, Ui.Dialogs(() => Ui.Click(form, "MenuItemVer"), f => f.Close()));
            Ui.Exit(form);
        }

        [Fact]
        public void ExitSavesTheSettingsAndTheNextStartShowsThem()
        {
            MainForm form = Ui.Start();
            Ui.Click(form, "MenuItemSmall");
            Ui.Click(form, "MenuItemRow2");
            Ui.Click(form, "MenuItemTopMost");
            XmlReadWrite xml = Ui.Field<XmlReadWrite>(form, "xmlReadWrite");
            xml.NumDecorder = 1;
            xml.DecorderInf[0].DecName = "Hall";
            xml.DecorderInf[0].DecIP = "127.0.0.1";
            xml.DecorderInf[0].PortNo = 8080;
            xml.DecorderInf[0].Password = "secret";
            xml.DecorderInf[0].Favorite[3].CamViewSeqNO = "v2";
            int height = form.Height;
            Ui.Exit(form);

            string key = AuthKey();
            // Exit must write the auth file with a non-empty key.
            Assert.NotEqual(string.Empty, key);
            string saved = File.ReadAllText(Path.Combine(Application.StartupPath, "VN-D5_SwitchScreen.xml"));
            // The password must not appear as plain text in the saved settings.
            Assert.DoesNotContain("secret", saved);

            form = Ui.Start();
            xml = Ui.Field<XmlReadWrite>(form, "xmlReadWrite");
            Assert.Equal("secret", xml.DecorderInf[0].Password);
            Assert.Equal("v2", xml.DecorderInf[0].Favorite[3].CamViewSeqNO);
            Assert.Equal("Hall", Ui.Field<ComboBox>(form, "comboDecorder").Items[0]);
            Assert.True(Ui.Field<ToolStripMenuItem>(form, "MenuItemSmall").Checked);
            Assert.True(Ui.Field<ToolStripMenuItem>(form, "MenuItemRow2").Checked);
            Assert.Equal(height, form.Height);
            Assert.False(form.TopMost);
            Ui.Exit(form);
            // A second exit writes a different key, so the key changes with each save.
            Assert.NotEqual(key, AuthKey());
        }

        [Fact]
        public void WithoutTheAuthFileNothingIsSavedAndTheSavedPasswordStaysReadable()
        {
            XmlReadWrite xml = new XmlReadWrite();
            xml.ReadToolFile();
            xml.NumDecorder = 1;
            xml.DecorderInf[0].DecName = "Hall";
            xml.DecorderInf[0].Password = "secret";
            // The first save succeeds and writes the auth file, which is then removed.
            Assert.True(xml.WriteToolFile());
            string auth = Path.Combine(Application.StartupPath, "VN-D5_Auth.xml");
            string kept = File.ReadAllText(auth);
            File.Delete(auth);
            xml.DecorderInf[0].DecName = "Gate";

            // Without the auth file the save must fail and leave the earlier file alone. Once the
            // auth file is restored, rereading still gives Hall and a readable password.
            Assert.False(xml.WriteToolFile());
            File.WriteAllText(auth, kept);
            xml = new XmlReadWrite();
            xml.ReadToolFile();
            Assert.Equal(new[] { "Hall", "secret" }, new[] { xml.DecorderInf[0].DecName, xml.DecorderInf[0].Password });
        }

        private static string AuthKey()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Application.StartupPath, "VN-D5_Auth.xml"));
            // Returns the text of the first Key element under an Auth element anywhere in the
            // document.
            return doc.SelectSingleNode("//Auth/Key").InnerText;
        }
    }
}
