/*
 * Checks the main window's report tree and navigator pages together with the TEuroReportObj
 * lookups. Ticking the help node ticks its four children and adds four pages whose tooltip bodies
 * are full paths of PDF files. Unticking a node drops its page, and selecting another node selects
 * that node's page. Node names map to report file names, and Showhelper tells an empty helper list
 * from a filled one.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using STAAD_DesignDataExtractorEuroCode;
using Xunit;

namespace Tests
{
    public class PageTests
    {
        [Fact]
        public void HelpTicksItsFourAboutNodesAndOpensTheirPdfs()
        {
            Ui.Run(main =>
            {
                TreeNode help = Ui.Tree(main).Nodes[5];
                help.Checked = true;
                Assert.All(help.Nodes.Cast<TreeNode>(), n => Assert.True(n.Checked));

                string[] pdfs = { TEuroReportObj.HelpBeamAstSummaryReport, TEuroReportObj.HelpBeamForcesSummaryReport,
                    TEuroReportObj.HelpColumnAstReport, TEuroReportObj.HelpColumnForcesReport };
                // Skip(4) passes over the four report pages open at start, leaving only the pages
                // the help node added, in node order.
                var pages = Ui.Pages(main).Skip(4).ToList();
                Assert.Equal(help.Nodes.Cast<TreeNode>().Select(n => n.Text), pages.Select(p => p.UniqueName));
                for (int i = 0; i < 4; i++)
                {
                    // FileInfo.FullName turns StartupPath joined with the help constant into an
                    // absolute, normalized path, which the tooltip body must equal exactly.
                    Assert.Equal(new FileInfo(Application.StartupPath + pdfs[i]).FullName, pages[i].ToolTipBody);
                    // A missing file makes ReadAllText throw, so this also checks that the path
                    // exists and begins with the PDF signature.
                    Assert.StartsWith("%PDF", File.ReadAllText(pages[i].ToolTipBody));
                }
            });
        }

        [Fact]
        public void UntickingARemovesItsPage_SelectingShowsItAgain()
        {
            Ui.Run(main =>
            {
                TreeView tree = Ui.Tree(main);
                tree.Nodes[0].Checked = false;
                Assert.DoesNotContain("BEAM Ast Summary", Ui.Pages(main).Select(p => p.UniqueName));
                // Of the four start pages, only the unticked one is gone, leaving 3.
                Assert.Equal(3, Ui.Pages(main).Count);

                tree.SelectedNode = tree.Nodes[2];
                Assert.Equal("COLUMN Ast Summary", Ui.Navigator(main).SelectedPage.UniqueName);
            });
        }

        [Fact]
        public void ReportObjMapsEachNodeNameToItsFile()
        {
            TEuroReportObj reports = new TEuroReportObj
            {
                BeamAstSummaryReport = "ba", BeamForcesSummaryReport = "bf", ColumnAstReport = "ca",
                ColumnForcesReport = "cf", MissingTrack2BeamsReport = "t2", InfoFromServer = "info"
            };
            // The names are paired with the expected values in order. BEAMAST and beamforce both
            // resolve, so the lookup must accept either case, while Node0 matches no report and
            // must give null.
            Assert.Equal(new[] { "ba", "bf", "ca", "cf", "t2", "info", TEuroReportObj.HelpColumnForcesReport, null },
                new[] { "BEAMAST", "beamforce", "COLUMNAST", "COLUMNFORCE", "BEAMTRACK", "INFO", "COLUMNFORCEHELP", "Node0" }
                    .Select(reports.GetRequiredOutputFileName));
        }

        [Fact]
        public void ShowhelperTellsAnEmptyHelperListFromOneWithBeams()
        {
            // GetTempFileName creates an empty file, so Showhelper first sees an existing list
            // with no beams and must answer false. After one beam number is written, it must
            // answer true.
            string file = Path.GetTempFileName();
            TEuroReportObj reports = new TEuroReportObj { MissingTrack2BeamsReport = file };
            Assert.False(reports.Showhelper());
            File.WriteAllText(file, "13\n");
            Assert.True(reports.Showhelper());
        }
    }
}
