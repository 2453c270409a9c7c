/*
 * Builds settings in memory with one camera and one view registered and four sequences with steps.
 * It then opens the favourites dialog on them and checks which sequences appear under the tree's
 * third top-level node.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VN_D5_SwitchScreen.Tests
{
    public class FavoriteFormTests
    {
        [Fact]
        public void SequencesAreListedWhenAStepShowsARegisteredCameraOrView()
        {
            XmlReadWrite xml = new XmlReadWrite();
            xml.Camera[0].CamIP = "192.0.2.1";
            xml.View[63].Pattern = 4;
            // Each row is a pattern and a first-step value for sequences 0 to 3. Only rows 0 and 2
            // are expected to be listed, and the other twelve sequences have every step -1.
            int[,] sequences = { { 4, 64 }, { 4, 5 }, { 4, 4000 }, { 1, 1 } };
            for (int i = 0; i < 16; i++)
            {
                xml.Seq[i].SeqNo = i;
                xml.Seq[i].SeqName = "Seq" + i;
                xml.Seq[i].CamViewNo = Enumerable.Repeat(-1, 16).ToArray();
                if (i < 4)
                {
                    xml.Seq[i].Pattern = sequences[i, 0];
                    xml.Seq[i].CamViewNo[0] = sequences[i, 1];
                }
            }
            FavoriteForm form = new FavoriteForm { Decorder = xml.DecorderInf[0], XmlReadWrite = xml };
            string[] listed = null;

            Ui.Dialogs(() => form.ShowDialog(), f =>
            {
                // The first child under that node is skipped; only the rest are compared.
                listed = Ui.Field<TreeView>(f, "TreeView1").Nodes[2].Nodes.Cast<TreeNode>().Skip(1).Select(n => n.Text).ToArray();
                Ui.Click(f, "btnCancel");
            });
            Assert.Equal(new[] { "Seq0", "Seq2" }, listed);
        }
    }
}
