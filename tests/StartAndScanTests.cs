/*
 * Checks, after the single shared scan, that two of the fixture's films appear as titles in the
 * main window's tree and that the scan wrote at least one file to the SD film cache folder.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MyDuneVideo.Tests
{
    [Collection("Program")]
    public class StartAndScanTests
    {
        readonly ProgramFixture Program;
        public StartAndScanTests(ProgramFixture Program) { this.Program = Program; }

        [Fact]
        public void ScanAddsTheFilmsAndEpisodesToTheTree()
        {
            FrmMain Main = Program.Scanned;
            TreeView Tree = Ui.Field<TreeView>(Main, "treeViewInfo");
            // Only nodes two levels below the roots are gathered, that is the children of each
            // root's children, where the titles are expected.
            var Texts = Tree.Nodes.Cast<TreeNode>().SelectMany(N => N.Nodes.Cast<TreeNode>()).SelectMany(N => N.Nodes.Cast<TreeNode>()).Select(N => N.Text).ToList();
            Assert.Contains("The Lantern Keepers", Texts);
            Assert.Contains("Station 2077", Texts);
            Assert.True(Directory.GetFiles(Init.FolderCacheFilmsSD).Length > 0);
        }
    }
}
