/*
 * Defines the record of report paths for one run, keyed by the tree-node names, and the entry
 * point that shows an introduction form and then the main form. frmMain reads each page's file
 * through GetRequiredOutputFileName.
 */
using System;
using System.Windows.Forms;

namespace STAAD_DesignDataExtractorEuroCode
{
    /// <summary>
    /// Holds the paths of report files written for one run, plus the server's message text. frmMain
    /// keeps one in a field, so assignments there change the form's own value in place.
    /// </summary>
    public struct TEuroReportObj
    {
        public string BeamAstSummaryReport;
        public string BeamForcesSummaryReport;
        public string ColumnAstReport;
        public string ColumnForcesReport;
        public string SortedBeamsReport;
        public string SortedColumnReport;
        public string MissingTrack2BeamsReport;
        public string InfoFromServer;

        /// <summary>
        /// True only when a helper list path is set and that file holds at least one byte.
        /// </summary>
        public bool Showhelper()
        {
            if (string.IsNullOrEmpty(MissingTrack2BeamsReport))
            {
                return false;   // the service sent no helper list
            }
            return System.IO.File.ReadAllBytes(MissingTrack2BeamsReport).Length != 0;
        }

        /// <summary>
        /// The key is upper-cased first, so "beamast" also returns BeamAstSummaryReport. Help keys
        /// return the fixed relative paths below. An unknown key gives null, which GetHelpPath
        /// passes on as null.
        /// </summary>
        public string GetRequiredOutputFileName(string aSelectedString)
        {
            switch (aSelectedString.ToUpper())
            {
                case "BEAMAST":
                    return BeamAstSummaryReport;

                case "COLUMNAST":
                    return ColumnAstReport;

                case "BEAMFORCE":
                    return BeamForcesSummaryReport;

                case "COLUMNFORCE":
                    return ColumnForcesReport;

                case "BEAMRPT":
                    return SortedBeamsReport;

                case "COLUMNRPT":
                    return SortedColumnReport;


                case "BEAMTRACK":
                    return MissingTrack2BeamsReport;

                case "BEAMASTHELP":
                    return HelpBeamAstSummaryReport;

                case "BEAMFORCEHELP":
                    return HelpBeamForcesSummaryReport;

                case "COLUMNASTHELP":
                    return HelpColumnAstReport;

                case "COLUMNFORCEHELP":
                    return HelpColumnForcesReport;

                case "INFO":
                    return InfoFromServer;

                default:
                    return null;
            }
        }


        /// <summary>
        /// Each begins with a backslash so it can be appended straight onto a folder path, as
        /// GetHelpPath does with Application.StartupPath.
        /// </summary>
        public const string HelpBeamAstSummaryReport = "\\HelpFiles\\EURO STAAD Beam Area Summary Extractor.pdf";
        public const string HelpBeamForcesSummaryReport = "\\HelpFiles\\EURO STAAD Beam FORCES Summary Extractor.pdf";
        public const string HelpColumnAstReport = "\\HelpFiles\\EURO STAAD Column Area Summary Extractor.pdf";
        public const string HelpColumnForcesReport = "\\HelpFiles\\EURO STAAD Column FORCES Summary Extractor.pdf";
    }




    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Application.Run returns only when the introduction form closes, and the main form
            // then gets its own message loop.
            Application.Run(new TalvorixES.Introduction.frmIntroduction(true));
            Application.Run(new frmMain());
        }
    }
}
