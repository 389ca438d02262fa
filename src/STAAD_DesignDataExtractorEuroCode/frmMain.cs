/*
 * Runs the main window. The user picks a STAAD .anl output file, and its text is sent with machine
 * and user details to a web service. The report files in the reply are written beside the input
 * file, and their paths are stored in reportObj. The tree view handler reads those paths to show
 * each checked report or help file in its own navigator page. Checking a leaf builds or refreshes
 * its page, unchecking removes it, and checking a parent checks all its children.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using TalvoRix.Authorization.Security;

namespace STAAD_DesignDataExtractorEuroCode
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Replaced with a new value at each button press, so paths from an earlier run are
        /// cleared.
        /// </summary>
        private TEuroReportObj reportObj ;

        /// <summary>
        /// Matches UniqueName without regard to case. Returns null when no page has that name,
        /// which tells the handler to build one.
        /// </summary>
        private ComponentFactory.Krypton.Navigator.KryptonPage GetThisPage(string aUniqueName)
        {
            foreach (ComponentFactory.Krypton.Navigator.KryptonPage page in kryptonDockableNavigator1.Pages)
            {
                if (page.UniqueName.ToUpper() == aUniqueName.ToUpper())
                {
                    return page;
                }
            }

            return null;
        }

        /// <summary>
        /// Unchecking nodes 0 to 4 first raises AfterCheck for each, which drops their pages. On
        /// success the four report nodes are checked again, which reloads each page from the new
        /// paths. The helper node is checked only if Showhelper finds a non-empty list. On failure
        /// the helper node is checked so its page is opened.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            string fileName = "";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileName = openFileDialog1.FileName;
                reportObj = new TEuroReportObj();
                for (int iNodeNo = 0; iNodeNo < 5; iNodeNo++)
                {
                    kryptonTreeView1.Nodes[iNodeNo].Checked = false;
                }

                this.Text = string.Format("{0} - [{1}]", Application.ProductName, fileName);
                if (ProcessWebRequest(fileName))
                {
                    // Each of nodes 0 to 3 ends checked. A node that is already checked is toggled
                    // off and on, so AfterCheck runs again and reloads its page.
                    for (int iNodeNo = 0; iNodeNo <= 3; iNodeNo++)
                    {
                        if (kryptonTreeView1.Nodes[iNodeNo].Checked)
                        {
                            kryptonTreeView1.Nodes[iNodeNo].Checked = false;
                            kryptonTreeView1.Nodes[iNodeNo].Checked = true;
                        }
                        else
                        {
                            kryptonTreeView1.Nodes[iNodeNo].Checked = true;
                        }
                    }
                    if (reportObj.Showhelper())
                    {
                        kryptonTreeView1.Nodes[4].Checked = true;
                    }
                }
                else
                {
                    kryptonTreeView1.Nodes[4].Checked = true;
                }


            }
        }

        private void UpdateProcess(string aText)
        {
        }

        /// <summary>
        /// Posts aSentObj to url and returns the object the reply decodes to. The request body is
        /// the BinaryFormatter form of aSentObj inside a GZipStream. The reply is read through a
        /// decompressing GZipStream and may only name TServertoClinetClass, through TReplyBinder.
        /// </summary>
        public EuroCodeTalvorixES.TServertoClinetClass GoToGivenWebsite
                    (string url, EuroCodeTalvorixES.TClienttoServeClass aSentObj)
        {
            UpdateProcess("Initializing the WebRequest..");
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.KeepAlive = true;
            req.Accept = @"text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
            req.Headers.Add("Accept-Encoding", "gzip,deflate");
            req.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

            try
            {
                UpdateProcess("Processing..");
                // The gzip stream is disposed before the request stream, which writes its closing
                // block. The whole body must be written before GetResponse is called below.
                using (Stream sendStream = req.GetRequestStream())
                using (GZipStream zipSendStream = new GZipStream(sendStream, CompressionMode.Compress))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(zipSendStream, aSentObj);
                }
            }
            catch (Exception ex)
            {
                // A failure while sending is shown here and then rethrown, so ProcessWebRequest's
                // outer catch reports it a second time and returns false.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            using (HttpWebResponse webResponse = (HttpWebResponse)req.GetResponse())
            {
                UpdateProcess("Processing Responce..");
                using (Stream stream = GetStreamForResponse(webResponse, 1000000))
                {
                    UpdateProcess("Processing Outputs...");
                    return (EuroCodeTalvorixES.TServertoClinetClass)new BinaryFormatter { Binder = new TReplyBinder() }.Deserialize(stream);
                }
            }
        }

        // The reply may hold the reply class alone: any other type named in it is refused, not built.
        private sealed class TReplyBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Only the type name is compared; the assembly name is not checked.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName != typeof(EuroCodeTalvorixES.TServertoClinetClass).FullName)
                {
                    throw new System.Runtime.Serialization.SerializationException("The reply holds an unexpected type: " + typeName);
                }
                return typeof(EuroCodeTalvorixES.TServertoClinetClass);
            }
        }

        // A report file that the service names is written in the folder of the input file, under its own name.
        private static string KeptBeside(string aInputFile, string aFileName)
        {
            // Example: input D:\jobs\frame.anl and service name out\beam.htm give
            // D:\jobs\beam.htm, because GetFileName drops any folder the service sent. An empty
            // name stays empty, which the callers read as no file.
            return aFileName == "" ? "" : Path.Combine(Path.GetDirectoryName(aInputFile), Path.GetFileName(aFileName));
        }

        /// <summary>
        /// Disposing the returned gzip stream also closes the response stream under it.
        /// </summary>
        private static Stream GetStreamForResponse(HttpWebResponse webResponse, int readTimeOut)
        {
            return new GZipStream(webResponse.GetResponseStream(), CompressionMode.Decompress);
        }

        /// <summary>
        /// Returns true only when the service reports no error, all four reports are written and
        /// reportObj holds their paths. Every failure is shown in a frmMsgInfo dialog and gives
        /// false.
        /// </summary>
        private bool ProcessWebRequest(string fname)
        {
            try
            {
                System.IO.StreamReader objStreamReader = new System.IO.StreamReader(fname);

                EuroCodeTalvorixES.TClienttoServeClass ClientServObj = new EuroCodeTalvorixES.TClienttoServeClass();
                // The whole file is read as text and sent as characters, together with its full
                // path.
                ClientServObj.InputData = objStreamReader.ReadToEnd().ToCharArray();
                objStreamReader.Close();
                ClientServObj.InputFileName = fname;
                ClientServObj.ClientInfo.FingerPrint = TSecurityClass.FingerPrint;
                ClientServObj.ClientInfo.FingerPrint_old = TSecurityClass.FingerPrintOld;
                ClientServObj.ClientInfo.ProgramName = Application.ProductName + Application.ProductVersion;
                ClientServObj.ClientInfo.SysName = System.Environment.MachineName;
                ClientServObj.ClientInfo.UserName = System.Environment.UserName;

                // The service address comes from EUROCODE_SERVICE_URL when that variable is set,
                // else from the built-in default.
                string url = Environment.GetEnvironmentVariable("EUROCODE_SERVICE_URL") ?? "http://designservice.example/EuroCode.aspx";

                EuroCodeTalvorixES.TServertoClinetClass ServToClientObj = GoToGivenWebsite(url, ClientServObj);

                // The reply uses ^ as a line break. If Responce is null, Replace throws and the
                // outer catch shows that exception instead.
                ServToClientObj.Responce = ServToClientObj.Responce.Replace("^", "\n");
                // All returned names are moved beside the input file before any writes, so every
                // later write and every path stored in reportObj uses the rebased names.
                ServToClientObj.BeamAstRetFileName = KeptBeside(fname, ServToClientObj.BeamAstRetFileName);
                ServToClientObj.BeamForcesRetFileName = KeptBeside(fname, ServToClientObj.BeamForcesRetFileName);
                ServToClientObj.ColumnAstRetFileName = KeptBeside(fname, ServToClientObj.ColumnAstRetFileName);
                ServToClientObj.ColumnForcesRetFileName = KeptBeside(fname, ServToClientObj.ColumnForcesRetFileName);
                ServToClientObj.Track2RetFileName = KeptBeside(fname, ServToClientObj.Track2RetFileName);

                // On a service error the report paths in reportObj stay null after the button's
                // reset. Only the message and any helper list are kept, for the helper page to
                // show.
                if (ServToClientObj.IsError)
                {
                    TalvorixES.Introduction.frmMsgInfo aMsgInfo =
                        new TalvorixES.Introduction.frmMsgInfo(false, ServToClientObj.Responce);
                    aMsgInfo.ShowDialog();


                    reportObj.InfoFromServer = ServToClientObj.Responce;
                    if (ServToClientObj.Track2RetFileName != "")
                    {
                        File.WriteAllBytes(ServToClientObj.Track2RetFileName, ServToClientObj.Track2Missing);
                        reportObj.MissingTrack2BeamsReport = ServToClientObj.Track2RetFileName;
                    }


                    return false;
                }
                else
                {
                    UpdateProcess(ServToClientObj.Responce);
                }

                try
                {
                    // Files are written in this order. If one write fails, earlier files stay on
                    // disk but reportObj gets none of the paths, so the report pages open blank.
                    File.WriteAllBytes(ServToClientObj.BeamAstRetFileName, ServToClientObj.BeamAst);
                    File.WriteAllBytes(ServToClientObj.BeamForcesRetFileName, ServToClientObj.BeamForce);
                    File.WriteAllBytes(ServToClientObj.ColumnAstRetFileName, ServToClientObj.ColumnAst);
                    File.WriteAllBytes(ServToClientObj.ColumnForcesRetFileName, ServToClientObj.ColumnForce);
                    if (ServToClientObj.Track2RetFileName != "")
                    {
                        File.WriteAllBytes(ServToClientObj.Track2RetFileName, ServToClientObj.Track2Missing);
                    }
                }
                catch(Exception ex)
                {
                    TalvorixES.Introduction.frmMsgInfo aMsgInfo =    new TalvorixES.Introduction.frmMsgInfo(false, ex.Message);
                    aMsgInfo.ShowDialog();
                    return false;
                }

                // reportObj is a field of struct type, so these assignments change the form's own
                // value.
                reportObj.BeamAstSummaryReport = ServToClientObj.BeamAstRetFileName;
                reportObj.BeamForcesSummaryReport = ServToClientObj.BeamForcesRetFileName;
                reportObj.ColumnAstReport = ServToClientObj.ColumnAstRetFileName;
                reportObj.ColumnForcesReport = ServToClientObj.ColumnForcesRetFileName;
                reportObj.MissingTrack2BeamsReport = ServToClientObj.Track2RetFileName;



                TalvorixES.Introduction.frmMsgInfo aMsgInfo2 =
                    new TalvorixES.Introduction.frmMsgInfo(false, ServToClientObj.Responce);
                aMsgInfo2.ShowDialog();

            }
            catch (Exception ex)
            {
                TalvorixES.Introduction.frmMsgInfo aMsgInfo =
                    new TalvorixES.Introduction.frmMsgInfo(false, ex.Message);
                aMsgInfo.ShowDialog();

                return false;
            }
            return true;
        }

        /// <summary>
        /// Looks for HelpFile as given, then as StartupPath plus HelpFile, then under the folder
        /// two levels above StartupPath. It returns the first full path that exists, or null.
        /// Example: with StartupPath C:\App\bin\Debug, \HelpFiles\A.pdf is tried as
        /// C:\App\bin\Debug\HelpFiles\A.pdf and then as C:\App\HelpFiles\A.pdf.
        /// </summary>
        private string GetHelpPath(string HelpFile)
        {
            if (string.IsNullOrEmpty(HelpFile))
            {
                return null;
            }

            System.IO.FileInfo aFile = new System.IO.FileInfo(HelpFile);

            if (aFile.Exists)
            {
                return aFile.FullName;
            }
            else
            {
                aFile = new System.IO.FileInfo(Application.StartupPath + HelpFile);
                if (aFile.Exists)
                    return aFile.FullName;
                else
                {
                    var items = new System.IO.DirectoryInfo(Application.StartupPath);
                    aFile = new System.IO.FileInfo(items.Parent.Parent.FullName + HelpFile);
                    if (aFile.Exists)
                        return aFile.FullName;
                    else
                        return null;
                }
            }


        }


        /// <summary>
        /// Wired to both AfterCheck and AfterSelect, so a check change or a selection runs it with
        /// the node's current check state. Selecting an unchecked leaf therefore removes its page
        /// too.
        /// </summary>
        private void kryptonTreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Nodes.Count == 0)
            {
                string aSelectedString = e.Node.Text;
                // Pages are found by node Text, but the file is looked up by node Name, which is
                // the key GetRequiredOutputFileName expects.
                ComponentFactory.Krypton.Navigator.KryptonPage aPage = GetThisPage(aSelectedString);

                if (e.Node.Checked)
                {

                    // The helper node gets a read-only RichTextBox showing text. Every other leaf
                    // gets a WebBrowser showing a report or a help PDF.
                    if (e.Node.Text == "HELPER OUTPUT")
                    {
                        System.Windows.Forms.RichTextBox aRichTextBox;

                        if (aPage == null)
                        {
                            aPage = new ComponentFactory.Krypton.Navigator.KryptonPage(aSelectedString, aSelectedString);

                            aRichTextBox = new System.Windows.Forms.RichTextBox();
                            aRichTextBox.Font = new System.Drawing.Font("Tahoma", 12, System.Drawing.FontStyle.Bold);
                            aRichTextBox.ForeColor = Color.BlueViolet;
                            aRichTextBox.ReadOnly = true;
                            aRichTextBox.Dock = DockStyle.Fill;
                            aPage.Controls.Add(aRichTextBox);


                            aPage.ToolTipTitle = Application.ProductName; //Information Page

                            kryptonDockableNavigator1.Pages.Add(aPage);
                        }
                        else
                        {
                            // An existing page is reused, and its first control is the one added
                            // when the page was made.
                            aRichTextBox = (System.Windows.Forms.RichTextBox)(aPage.Controls[0]);
                        }

                        string aFileString = reportObj.GetRequiredOutputFileName(e.Node.Name);

                        aFileString = GetHelpPath(aFileString);
                        if (aFileString != null)
                        {
                            aRichTextBox.Text = "";
                            if (reportObj.InfoFromServer != null)
                            {
                                aRichTextBox.Text = reportObj.InfoFromServer + "\n\n\n";
                            }

                            // Example: a 20-character server message plus three line breaks gives
                            // 23, so the first 23 characters, the message part, are selected.
                            int aInfoLength = aRichTextBox.Text.Length;

                            aRichTextBox.Text += System.IO.File.ReadAllText(aFileString);
                            aPage.ToolTipBody = aFileString;
                            aPage.ToolTipTitle = Application.ProductName; //Report Page
                            aRichTextBox.Select(0, aInfoLength);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.WebBrowser aWB;

                        if (aPage == null)
                        {
                            aPage = new ComponentFactory.Krypton.Navigator.KryptonPage(aSelectedString, aSelectedString);

                            aWB = new System.Windows.Forms.WebBrowser();
                            aWB.Dock = DockStyle.Fill;
                            aPage.Controls.Add(aWB);


                            aPage.ToolTipTitle = Application.ProductName; //Information Page

                            kryptonDockableNavigator1.Pages.Add(aPage);
                        }
                        else
                        {
                            aWB = (System.Windows.Forms.WebBrowser)(aPage.Controls[0]);
                        }

                        string aFileString = reportObj.GetRequiredOutputFileName(e.Node.Name);


                        aFileString = GetHelpPath(aFileString);
                        if (aFileString != null)
                        {
                            aWB.Url = new System.Uri(aFileString);
                            aPage.ToolTipBody = aFileString;
                            aPage.ToolTipTitle = Application.ProductName;  //Report Page
                        }
                        else
                        {
                            // With no file found the browser is cleared, which is how report pages
                            // look before any data is read.
                            aWB.Url = new System.Uri("about:blank");
                        }
                    }
                    kryptonDockableNavigator1.SelectedPage = aPage;
                }
                else
                {
                    if (aPage != null)
                    {
                        if (e.Node.Text != "HELPER OUTPUT")
                        {
                            // The browser is blanked, detached and disposed before the page goes.
                            // The helper page's RichTextBox is only removed along with its page.
                            System.Windows.Forms.WebBrowser aWB = (System.Windows.Forms.WebBrowser)(aPage.Controls[0]);
                            aWB.Url = new System.Uri("about:blank");
                            aPage.Controls.Remove(aWB);
                            aWB.Dispose();
                        }
                        kryptonDockableNavigator1.Pages.Remove(aPage);
                    }
                }
            }
            else
            {
                // A parent passes its check state to each child, and each change raises AfterCheck
                // again, so the HELP node opens or closes all four help pages.
                foreach (TreeNode item in e.Node.Nodes)
                {
                    item.Checked = e.Node.Checked;

                }
            }

        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // At load reportObj has no paths, so these four report pages open blank until the
            // button is used.
            kryptonTreeView1.Nodes[0].Checked = true;  //beamast
            kryptonTreeView1.Nodes[1].Checked = true;//beamforces
            kryptonTreeView1.Nodes[2].Checked = true;//columnast
            kryptonTreeView1.Nodes[3].Checked = true;//columnforces

            // Node 4 has no children. Node 5 is HELP, expanded to show its four help entries.
            kryptonTreeView1.Nodes[4].ExpandAll();
            kryptonTreeView1.Nodes[5].ExpandAll();
        }
    }


}
