/*
 * Lets the user choose MBox sources (picked .mbox files, a folder searched for .mbox files, or a
 * Thunderbird profile tree at the default AppData path or a chosen folder) and lists what it finds
 * in a grid with a tick box per row. Each handler records the source in CrawlFolder or
 * FileName_local and TypeFile, then starts FillGrid on a fresh background thread. FillGrid resets
 * the grid, walks the source through DirSearch, and routes every grid row and status text back to
 * the UI thread through SetText, SetGrid and the button setters. Continue copies the ticked paths
 * into Program.arrMBox, sets the Program flags and closes the form.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace MBoxToPST
{
    public partial class BrowseForm : Form
    {
        /// <summary>
        /// The single background scan thread, replaced each time a scan starts and aborted before a
        /// new one starts or when the form closes.
        /// </summary>
        Thread THMain = null;
        /// <summary>
        /// Paths found by the latest scan, filled by DirSearch on the scan thread; FillGrid reads
        /// only its count.
        /// </summary>
        ArrayList arrMBoxTemp = new ArrayList();
        string DefaultProfilesPath = String.Empty;
        string CrawlFolder = String.Empty;
        /// <summary>
        /// Files picked in File Mode; DirSearch reads this only when TypeFile is none of the three
        /// folder kinds.
        /// </summary>
        string[] FileName_local;
        /// <summary>
        /// Chooses the scan rule in DirSearch: "MboxFile", "MboxFolder", "DefaultThunderbird" or
        /// "ManuallyThunderbird".
        /// </summary>
        string TypeFile = string.Empty;

        MainForm globalOBJ = null;

        public BrowseForm()
        {
            InitializeComponent();
            Application.DoEvents();
        }

        public BrowseForm(MainForm obj)
        {
            InitializeComponent();
            Application.DoEvents();
            globalOBJ = obj;
        }

       private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // With File Mode unticked, the folder dialog is used, so Folder Mode and a Browse
                // click with neither radio ticked behave alike.
                if (rdFile.Checked)
                {
                    this.arrMBoxTemp.Clear();
                    Program.isFolderType = false;
                    try
                    {
                        DialogResult dr = openFileDialog1.ShowDialog();
                        // A cancelled pick returns before any scan starts, so the grid keeps the
                        // previous results.
                        if (dr == System.Windows.Forms.DialogResult.Cancel) return;
                        FileName_local = openFileDialog1.FileNames;

                        TypeFile = "MboxFile";

                        // Unticking the Thunderbird radios makes btnContinue_Click treat the
                        // result as plain MBox files rather than Thunderbird.
                        rdDefault.Checked = false;
                        rdManually.Checked = false;

                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        arrMBoxTemp.Clear();
                        DialogResult dr = folderBrowserDialog1.ShowDialog();
                        if (dr == System.Windows.Forms.DialogResult.Cancel) return;
                        CrawlFolder = folderBrowserDialog1.SelectedPath;

                        TypeFile = "MboxFolder";
                    }
                    catch { }

                    try
                    {

                        // Reached only after a folder was picked, because a cancel returns from
                        // the whole method inside the try above.
                        Program.isFolderType = true;
                        Program.FolderPATH = folderBrowserDialog1.SelectedPath;

                        rdDefault.Checked = false;
                        rdManually.Checked = false;


                    }
                    catch { }
                }
                

                try
                {
                    THMain.Abort();
                    THMain.Join();
                }
                catch { }


                // Each scan runs on a new thread so the dialog stays responsive. Any earlier scan
                // is aborted and waited for first so two walks never fill the grid and arrMBoxTemp
                // at the same time. The Abort is wrapped because THMain is null before the first scan.
                THMain = new Thread(FillGrid);
                THMain.Start();

            }
            catch { }
        }

        private void rdDefault_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    this.arrMBoxTemp.Clear();

                    // The path is not checked here; if it is missing, Directory.GetFiles throws
                    // inside DirSearch, the error is swallowed, arrMBoxTemp stays empty and
                    // FillGrid shows the not-found message.
                    DefaultProfilesPath = @"C:\Users\" + Environment.UserName + "\\AppData\\Roaming\\Thunderbird\\Profiles";
                    Program.FolderPATH = DefaultProfilesPath;
                    CrawlFolder = DefaultProfilesPath;



                    TypeFile = "DefaultThunderbird";


                    try
                    {
                        THMain.Abort();
                        THMain.Join();
                    }
                    catch { }

                    THMain = new Thread(FillGrid);
                    THMain.Start();
                }
                catch { MessageBox.Show("Unable to find the default thunderbird at this location"
                                + Environment.NewLine + DefaultProfilesPath + Environment.NewLine + 
                                "Please Load Thunderbird Location Manually"); }
            }
            catch { }
        }

        private void rdManually_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dr = folderBrowserDialog1.ShowDialog();
                string FolderPATHm = folderBrowserDialog1.SelectedPath;

                // Returns without scanning when the dialog is cancelled, as the path it gives back
                // then may be an earlier pick, or when it gives back an empty path.
                if (dr == System.Windows.Forms.DialogResult.Cancel || FolderPATHm.Trim() == string.Empty) return;

                string value = FolderPATHm;
                // Drops one trailing forward slash only, so "D:/tb/" becomes "D:/tb"; backslashes
                // are left as they are.
                if (FolderPATHm.EndsWith("/")) value = FolderPATHm.Substring(0, FolderPATHm.Length - 1);

                Program.FolderPATH = value;
                CrawlFolder = value;


                TypeFile = "ManuallyThunderbird";

                try
                {
                    THMain.Abort();
                    THMain.Join();
                }
                catch { }

                THMain = new Thread(FillGrid);
                THMain.Start();
            }
            catch { }

        }

        /// <summary>
        /// One delegate per UI setter, so each setter can call itself again on the UI thread
        /// through Invoke.
        /// </summary>
        delegate void SetTextCallback(string text, bool load);
        delegate void SetGridCallback();
        delegate void EnableButton();
        delegate void DisabledButton();

        /// <summary>
        /// With load true a grid row is added and ticked; with load false the text only replaces
        /// the progress line in lblMess. Invoke blocks the scan thread until the UI thread has run
        /// the call.
        /// </summary>
        private void SetText(string text, bool load)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.dataGridView1.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                this.Invoke(d, new object[] { text, load });
            }
            else
            {
                if (load)
                {
                    // The row count before Add is the new row's index, because AllowUserToAddRows
                    // is false and there is no trailing new-row placeholder.
                    int index = dataGridView1.Rows.Count;
                    dataGridView1.Rows.Add();
                    // Column 1 is FileName only after SetGrid has inserted the tick box column at
                    // index 0.
                    dataGridView1.Rows[index].Cells[1].Value = (text);
                    dataGridView1.Rows[index].Cells[0].Value = (true);
                }
                else
                {
                    this.lblMess.Text  = text;
                }
            }
        }

        private void SetGrid()
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.dataGridView1.InvokeRequired)
            {
                SetGridCallback d = new SetGridCallback(SetGrid);
                this.Invoke(d, new object[] { });
            }
            else
            {
                // Removes the tick box column from an earlier scan. On the first scan there is 1
                // column, nothing is removed and the insert makes 2; on each later scan 2 drops to
                // 1 and goes back to 2.
                if (dataGridView1.Columns.Count > 1) dataGridView1.Columns.RemoveAt(0);
                dataGridView1.Rows.Clear();

                DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();
                checkBoxColumn.Name = "Select";


                dataGridView1.Columns.Insert(0, checkBoxColumn);
                dataGridView1.Columns[0].Width = 50;

                // The loading labels stay visible while the scan runs; SetEnableButton hides them
                // again.
                this.lblLoad.Visible = true;
                this.lblMess.Visible = true;
            }
        }

        private void SetEnableButton()
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.btnContinue.InvokeRequired)
            {
                EnableButton d = new EnableButton(SetEnableButton);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.btnContinue.Enabled = true;

                this.lblLoad.Visible = false;
                this.lblMess.Visible = false;

            }
        }

        private void SetDisabledButton()
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.btnContinue.InvokeRequired)
            {
                DisabledButton d = new DisabledButton(SetDisabledButton);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.btnContinue.Enabled = false;
            }
        }

        private void FillGrid()
        {
            // Continue stays disabled while the scan runs, so a half-filled grid cannot be
            // submitted.
            SetDisabledButton();

            // The root is read once at the start, so this walk begins from one value even if a
            // handler changes CrawlFolder afterwards.
            string StrFolder = CrawlFolder;

            arrMBoxTemp.Clear();
            SetGrid();
            DirSearch(StrFolder);

            SetEnableButton();



            // Only the default Thunderbird path reports an empty result; this message box is shown
            // from the scan thread.
            if (TypeFile == "DefaultThunderbird")
            {
                if (arrMBoxTemp.Count == 0)
                    MessageBox.Show("Unable to load default thunderbird at this location"
                                + Environment.NewLine + DefaultProfilesPath + Environment.NewLine +
                                "Please use Load Thunderbird Location Manually option to load thunderbird");
            }
        }



        /// <summary>
        /// Walks directories recursively. Folder mode keeps names ending in ".mbox" in any case,
        /// and both Thunderbird modes keep names with no dot, so in a folder holding a.mbox, b.msf
        /// and Inbox the first keeps a.mbox and the others keep Inbox. Any exception ends the walk
        /// of that directory and its remaining subfolders, and finds already made are kept.
        /// </summary>
        private void DirSearch(string sDir)
        {

            try
            {
                
                if (TypeFile == "MboxFolder" || TypeFile == "ManuallyThunderbird" || TypeFile == "DefaultThunderbird")
                {
                    // Each file is shown as progress before filtering, and a directory's files are
                    // handled before its subdirectories.
                    foreach (string f in Directory.GetFiles(sDir))
                    {

                        string FileName = Path.GetFileName(f);

                         SetText(f,false);

                        if (TypeFile == "MboxFolder")
                        {

                            if (FileName.ToLower().EndsWith(".mbox"))
                            {
                                SetText(f, true);
                                arrMBoxTemp.Add(f);
                            }

                        }
                        else
                        {
                            if (!FileName.ToLower().Contains("."))
                            {
                                SetText(f, true);
                                arrMBoxTemp.Add(f);
                            }
                        }
                    }
                    foreach (string d in Directory.GetDirectories(sDir))
                    {
                      
                        DirSearch(d);
                    }
                }
                else
                {
                    // File Mode walks no disk and re-filters the picked names by ".mbox". If
                    // nothing was ever picked, FileName_local is null, the foreach throws and the
                    // catch leaves the grid empty.
                    foreach (string f in FileName_local)
                    {
                        SetText(f, false);
                        string FileName = Path.GetFileName(f);
                        if (FileName.ToLower().EndsWith(".mbox"))
                        {
                            SetText(f, true);
                            arrMBoxTemp.Add(f);
                        }
                    }


                }

            }
            catch { }
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            try
            {
                // This checks only that rows exist; if every row is unticked, arrMBox ends empty
                // and the form still closes.
                if (dataGridView1.Rows.Count == 0)
                {
                    MessageBox.Show("Please select mbox files to continue...");
                    return;
                }


                Program.isThunderbird = false;
                // Browse unticks both radios, so a ticked one here means the last source was
                // Thunderbird; that choice overrides isFolderType.
                if (rdDefault.Checked || rdManually.Checked)
                {
                    Program.isThunderbird = true;
                    Program.isFolderType = false;
                }

                
  
                    Program.arrMBox.Clear();
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        // Rows added by SetText start ticked, and an unset cell converts to false,
                        // so it is skipped.
                        if (Convert.ToBoolean(row.Cells[0].Value))
                            Program.arrMBox.Add(row.Cells[1].Value.ToString().Trim());
                    }
                
          


                // Set just before closing so code holding the form can see that a selection was
                // made.
                Program.show = true;
                this.Close();
            }
            catch { }
        }

        private void rdThunderbird_Click(object sender, EventArgs e)
        {

        }

        private void BrowseForm_Load(object sender, EventArgs e)
        {

        }

        // A scan still running when the form closes would go on calling Invoke on it.
        private void BrowseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                THMain.Abort();
                THMain.Join();
            }
            catch { }
        }

        /// <summary>
        /// Clicking a mode radio opens its dialog straight away by reusing the Browse handler,
        /// which ignores sender and arguments.
        /// </summary>
        private void rdFolder_Click(object sender, EventArgs e)
        {
            btnBrowse_Click(null, null);
        }

        private void rdFile_Click(object sender, EventArgs e)
        {
            btnBrowse_Click(null, null);
        }

    }
}
