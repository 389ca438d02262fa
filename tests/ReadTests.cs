/*
 * Drives the read path end to end. Each test writes STAAD output into a temp folder, reads it
 * through Ui.ReadStaadData against the test service, and checks the single message, the report
 * paths and contents held in the form's reportObj, the navigator pages and the helper page. The
 * cases are a file with beams and columns, one with only a column, one whose beams carry no force
 * lines, and a service that cannot be reached.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using STAAD_DesignDataExtractorEuroCode;
using Xunit;

namespace Tests
{
    public class ReadTests
    {
        private static string InputFile(string aName, string aText)
        {
            // All inputs share one folder, and a file of the same name is overwritten; the reports
            // are expected beside the input with its name as their prefix.
            string folder = Path.Combine(Path.GetTempPath(), "eurocode-tests");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, aName);
            File.WriteAllText(file, aText);
            return file;
        }

        [Fact]
        public void ReadWritesTheReportsAndOpensTheirPages()
        {
            string input = InputFile("frame.anl", File.ReadAllText("example.anl"));
            // ChangeExtension with null strips the extension, so frame.anl gives the prefix
            // …\eurocode-tests\frame that each report name below starts with.
            string name = Path.ChangeExtension(input, null);
            Ui.Run(main =>
            {
                Assert.Contains("Beams: 2\nColumns: 1", Assert.Single(Ui.ReadStaadData(main, input)));

                TEuroReportObj reports = Ui.Field<TEuroReportObj>(main, "reportObj");
                Assert.Equal(name + "_BeamAst.htm", reports.BeamAstSummaryReport);
                Assert.Equal(name + "_ColumnForces.htm", reports.ColumnForcesReport);
                Assert.Contains("452.39 mm2", File.ReadAllText(reports.BeamAstSummaryReport));
                // The beam Ast report must carry only the mm2 lines of each block, so no kN value
                // may appear in it.
                Assert.DoesNotContain("kN", File.ReadAllText(reports.BeamAstSummaryReport));
                Assert.Contains("1250.00 kN", File.ReadAllText(reports.ColumnForcesReport));
                // The helper list written for this file must name beam 13 and nothing else.
                Assert.Equal("13", File.ReadAllText(name + "_Track2.txt").Trim());

                Assert.Equal(new[] { "BEAM Ast Summary", "BEAM Forces Summary", "COLUMN Ast Summary", "COLUMN Forces Summary", "HELPER OUTPUT" },
                    Ui.Pages(main).Select(p => p.UniqueName));
                Assert.Equal(name + "_BeamForces.htm", Ui.Pages(main)[1].ToolTipBody);

                // Selected again, the helper page shows the list once.
                Ui.Tree(main).SelectedNode = Ui.Tree(main).Nodes[4];
                Assert.Equal("13", Ui.Pages(main)[4].Controls[0].Text.Trim());

                // Each read releases its connection, so reading again and again still reaches the service.
                for (int i = 0; i < 3; i++)
                {
                    Assert.Contains("Beams: 2\nColumns: 1", Assert.Single(Ui.ReadStaadData(main, input)));
                }
            });
        }

        [Fact]
        public void FileWithoutBeamsGetsNoHelperListAndStillSucceeds()
        {
            // A file with only a column block: the reply has no helper list, so four pages open,
            // and ticking the helper node shows empty text.
            string input = InputFile("columns.anl", " COLUMN NO. 5\n  AREA = 1608.50 mm2\n  NEd = 1250.00 kN\n");
            Ui.Run(main =>
            {
                Assert.Contains("Beams: 0\nColumns: 1", Assert.Single(Ui.ReadStaadData(main, input)));
                Assert.Equal(4, Ui.Pages(main).Count);
                Assert.Equal(Path.ChangeExtension(input, null) + "_ColumnAst.htm", Ui.Pages(main)[2].ToolTipBody);

                Ui.Tree(main).Nodes[4].Checked = true;
                Assert.Equal("", Ui.Pages(main)[4].Controls[0].Text);
            });
        }

        [Fact]
        public void BeamsWithoutTrack2EndInTheErrorPathWithTheHelperPage()
        {
            // The spaced heading still counts as beam 7, since headings are matched with spaces
            // removed. Neither beam 7 nor beam 8 has a kN line, so every beam lacks forces and the
            // reply is an error.
            string input = InputFile("notrack2.anl", "   B E A M   N O.   7  D E S I G N\n  AREA = 226.19 mm2\n BEAM NO. 8\n");
            Ui.Run(main =>
            {
                string message = Assert.Single(Ui.ReadStaadData(main, input));
                Assert.Contains("TRACK 2", message);

                string helper = HelperPageText(main);
                Assert.StartsWith(message, helper);
                // The helper text is the message followed by one beam number per line, and
                // dropping empty entries from the rest leaves 7 and 8.
                Assert.Equal(new[] { "7", "8" }, helper.Substring(message.Length).Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries));
            });
        }

        [Fact]
        public void UnreachableServiceEndsInTheErrorPath()
        {
            string input = InputFile("unsent.anl", File.ReadAllText("example.anl"));
            Ui.Run(main =>
            {
                // Nothing is expected to listen on loopback port 1, so the message must report the
                // refused connection, and the helper page stays empty.
                Assert.Contains("refused", Assert.Single(Ui.ReadStaadData(main, input, "http://127.0.0.1:1/")));
                Assert.Equal("", HelperPageText(main));
            });
        }

        private static string HelperPageText(frmMain aMain)
        {
            // Assert.Single fails unless the navigator holds exactly one page.
            ComponentFactory.Krypton.Navigator.KryptonPage page = Assert.Single(Ui.Pages(aMain));
            Assert.Equal("HELPER OUTPUT", page.UniqueName);
            return page.Controls[0].Text;
        }
    }
}
