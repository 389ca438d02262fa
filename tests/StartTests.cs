/*
 * Checks start-up. The auto-closing introduction must end its own message loop within ten seconds.
 * The main window must then show its title, the tick states of its six nodes, an expanded help
 * node with four children and the four report pages. The fingerprint must repeat, and FingerPrint
 * must be the lower case of FingerPrintOld.
 */
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using TalvoRix.Authorization.Security;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void IntroductionClosesByItself_ThenMainWindowLoadsItsTreeAndReportPages()
        {
            Ui.Run(main =>
            {
                Stopwatch clock = Stopwatch.StartNew();
                Application.Run(new TalvorixES.Introduction.frmIntroduction(true));
                Assert.True(clock.ElapsedMilliseconds < 10000);

                Assert.Equal("Designo Tools [Euro Code]", main.Text);
                TreeNodeCollection nodes = Ui.Tree(main).Nodes;
                Assert.Equal(new[] { true, true, true, true, false, false }, nodes.Cast<TreeNode>().Select(n => n.Checked));
                Assert.True(nodes[5].IsExpanded);
                Assert.Equal(4, nodes[5].Nodes.Count);
                Assert.Equal(new[] { "BEAM Ast Summary", "BEAM Forces Summary", "COLUMN Ast Summary", "COLUMN Forces Summary" },
                    Ui.Pages(main).Select(p => p.UniqueName));
            });
        }

        [Fact]
        public void FingerPrintIsStableAndTheLowerCaseOfTheOriginal()
        {
            Assert.Equal(TSecurityClass.FingerPrintOld, TSecurityClass.FingerPrintOld);
            Assert.Equal(TSecurityClass.FingerPrintOld.ToLower(), TSecurityClass.FingerPrint);
            // This holds because BitConverter gives upper-case hex; it would fail only for a hash
            // containing no letters A–F.
            Assert.NotEqual(TSecurityClass.FingerPrint, TSecurityClass.FingerPrintOld);
        }
    }
}
